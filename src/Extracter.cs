using System;
using System.IO.Compression;

namespace PackageExtracter
{
	public static class Extracter
	{
		/// <summary>
		/// Unpacks the brewmp package, a zip archive, into outputLocation; returns 0, or 1 when it fails.
		/// </summary>
		public static int ExtractPackage(string packageFile, string outputLocation)
		{
			try
			{
				ZipFile.ExtractToDirectory(packageFile, outputLocation, true);
				return 0;
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex.Message);
				return 1;
			}
		}
	}
}
