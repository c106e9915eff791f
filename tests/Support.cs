using System.IO;
using Galnelin.Core;
using Xunit;

// Log is one static writer, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galnelin.Tests
{
	static class Support
	{
		// Starts a fresh log in a folder of the test's own and returns a reader of it.
		public static string OpenLog()
		{
			string dir = Path.Combine(Path.GetTempPath(), "galnelin-tests");
			Directory.CreateDirectory(dir);
			Log.Open(dir);
			return Path.Combine(dir, "logFile.txt");
		}

		public static string Read(string path)
		{
			using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (var sr = new StreamReader(fs))
				return sr.ReadToEnd();
		}

		// Writes a data file through DataFiles, then reads it back.
		public static void WriteThenRead(string name, System.Action<BinaryWriter> write, System.Action<BinaryReader> read)
		{
			BinaryWriter bw = null;
			DataFiles.OpenWriter(name, ref bw);
			write(bw);
			DataFiles.CloseWriter(bw);
			BinaryReader br = null;
			DataFiles.OpenReader(name, ref br);
			read(br);
			DataFiles.CloseReader(br);
		}

		public static Numbers.Number N(double x) => Numbers.Real64ToNumber(x);
	}
}
