/*
 * Runs the program's entry point in-process and checks its exit codes and extracted files, each
 * test in a fresh temporary directory.
 */
using System.IO;
using System.IO.Compression;
using Xunit;

public class ProgramTests
{
	/// <summary>
	/// The result is whatever the entry point returns, cast to int.
	/// </summary>
	static int Run(params string[] args) => (int)typeof(PackageExtracter.Extracter).Assembly.EntryPoint.Invoke(null, new object[] { args });

	[Fact]
	public void ExtractsPackage()
	{
		var dir = Directory.CreateTempSubdirectory().FullName;
		var package = Path.Combine(dir, "game.BREWMP");
		using (var zip = ZipFile.Open(package, ZipArchiveMode.Create))
		using (var writer = new StreamWriter(zip.CreateEntry("data/a.txt").Open()))
			writer.Write("hello");
		var output = Path.Combine(dir, "out");
		Assert.Equal(0, Run(package, output));
		Assert.Equal("hello", File.ReadAllText(Path.Combine(output, "data", "a.txt")));
	}

	[Fact]
	public void RefusesBadInput()
	{
		var dir = Directory.CreateTempSubdirectory().FullName;
		var text = Path.Combine(dir, "a.txt");
		var notZip = Path.Combine(dir, "a.brewmp");
		File.WriteAllText(text, "x");
		File.WriteAllText(notZip, "x");
		// Exit code 3 is expected for a missing output argument, a missing package, or a
		// non-.brewmp file.
		Assert.Equal(3, Run(notZip));
		Assert.Equal(3, Run(Path.Combine(dir, "missing.brewmp"), dir));
		Assert.Equal(3, Run(text, dir));
		// A correctly named package that is not a zip fails during extraction, giving 1.
		Assert.Equal(1, Run(notZip, dir));
	}
}
