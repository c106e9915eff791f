/*
 * Does for UTF-8 ".txt" files what DataFiles does for binary files, in the same "iofiles" folder
 * that the static constructor resolves and creates. Readers open only existing files, and writers
 * back up an existing file to ".txt.bak" before truncating it.
 */
using System.IO;
using System.Text;
using System.Reflection;

using Galnelin.RTL;

namespace Galnelin.Core
{
	public sealed class TextFiles
	{
		static Assembly asm;
		static string dir, loc, path;
		static DirectoryInfo info;

		public static bool FileExists(string fileName)
		{
			string fName;
			bool b;

			fName = Path.Combine(dir, fileName);
			fName = Path.ChangeExtension(fName, ".txt");
			b = File.Exists(fName);
			return b;
		}

		public static void OpenReader(string fileName, ref StreamReader sr)
		{
			string fName;

			fName = Path.Combine(dir, fileName);
			fName = Path.ChangeExtension(fName, ".txt");
			// A missing file only logs warning code 2 and leaves sr unchanged, so CloseReader
			// would then act on the caller's original value.
			if (File.Exists(fName)) sr = new StreamReader(fName, Encoding.UTF8);
			else Log.WarningMessage(2, -1, "Core.TextFiles.OpenReader");
		}

		public static void OpenWriter(string fileName, ref StreamWriter sw)
		{
			string fName, fBak;

			fName = Path.Combine(dir, fileName);
			fName = Path.ChangeExtension(fName, ".txt");
			if (File.Exists(fName))
			{
				fBak = Path.ChangeExtension(fName, ".txt.bak");
				if (File.Exists(fBak)) File.Delete(fBak);
				File.Move(fName, fBak);
			}
			// Passing false overwrites rather than appends, and 1024 is the buffer size in bytes.
			sw = new StreamWriter(fName, false, Encoding.UTF8, 1024);
		}

		public static void CloseReader(StreamReader sr)
		{
			sr.Close();
		}

		public static void CloseWriter(StreamWriter sw)
		{
			// Closing flushes buffered text, so output may not reach the file until this call
			// runs.
			sw.Close();
		}

		TextFiles()
		{
		}

		static TextFiles()
		{
			asm = Assembly.GetExecutingAssembly();
			loc = asm.Location;
			path = Path.GetDirectoryName(loc);
			dir = Path.Combine(path, "iofiles");
			if (!Directory.Exists(dir)) info = Directory.CreateDirectory(dir);
		}

		public static void _empty() { }
	}
}
