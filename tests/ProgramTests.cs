/*
 * Starts the built programs as separate dotnet processes. It checks the exit code of each and the
 * printed groups of Main, whose last line is (1,2), (1,2)+(10,20), (50,60,70)−(5,6,7).
 */
using System.Diagnostics;
using Xunit;

namespace Galnelin.Tests
{
	public class ProgramTests
	{
		static (int code, string output) Start(System.Type inProgram)
		{
			// Runs the assembly that holds the given type and captures its standard output.
			var start = new ProcessStartInfo("dotnet", "\"" + inProgram.Assembly.Location + "\"") { RedirectStandardOutput = true };
			using (Process p = Process.Start(start))
			{
				// Reads all the output before WaitForExit, so a full pipe can't block the child.
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return (p.ExitCode, output);
			}
		}

		[Fact]
		public void MainBuildsRunsAndPrintsTheGroups()
		{
			var (code, output) = Start(typeof(Main));
			Assert.Equal(0, code);
			Assert.StartsWith("Module UserLibrary is here!\n", output);
			Assert.Contains(" (operator \"+\" (a,b:Point):Point;) \n", output);
			Assert.EndsWith("[(  1,  2), (  3,  4) at (  5,  6,  7)]\n[( 10, 20), ( 30, 40) at ( 50, 60, 70)]\n[(  1,  2), ( 11, 22) at ( 45, 54, 63)]\n", output);
		}

		[Fact]
		public void RunHaltsWithCode14()
		{
			// The run program must end through Halt with return code 14.
			Assert.Equal(14, Start(typeof(run)).code);
		}
	}
}
