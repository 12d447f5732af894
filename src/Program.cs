/*
 * Validates the command line and, when there are exactly two arguments and the first names an
 * existing file ending in .brewmp, hands both to the package extractor and returns its exit code;
 * otherwise it writes the validation message to standard error and exits with 3.
 */
using System;

namespace PackageExtractor
{
	class Program
	{
		static int Main(string[] args)
		{
			string errorMessage = "";
			if (ArgumentsAreValid(args, ref errorMessage))
			{
				// args[0] is the package file, checked above for existence and extension; args[1] the
				// output location, checked only for count.
				return PackageExtracter.Extracter.ExtractPackage(args[0], args[1]);
			}
			else
			{
				Console.Error.WriteLine(errorMessage);
				return 3;
			}
		}

		/// <summary>
		/// Reports failure through errorMessage instead of throwing; any exception raised during
		/// the checks is caught, and its message becomes the error text.
		/// </summary>
		private static bool ArgumentsAreValid(string[] args, ref string errorMessage)
		{
			try
			{
				if (args.Length != 2)
				{
					errorMessage = "无效的命令参数数量。";
					return false;
				}

				if (System.IO.File.Exists(args[0]))
				{
					// The extension is lowercased before comparing, so a name such as Game.BREWMP
					// is accepted.
					if (System.IO.Path.GetExtension(args[0]).ToLower() != ".brewmp")
					{
						errorMessage = "参数 1 无效，应指向现有的 brewmp 文件。";
						return false;
					}
				}
				else
				{
					errorMessage = "Argument 1 is invalid, it should point to an existing brewmp file.";
					return false;
				}
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}

			return true;
		}
	}
}
