/*
 * Opens, checks and closes binary ".dat" files in an "iofiles" folder beside the executing
 * assembly; the static constructor locates that folder and creates it if missing before any method
 * runs. Writers move an existing file aside as a backup before truncating it.
 */
using System.IO;
using System.Text;
using System.Reflection;

using Galnelin.RTL;

namespace Galnelin.Core
{
	public sealed class DataFiles
	{
		static Assembly asm;
		static string dir, loc, path;
		static DirectoryInfo info;

		public static bool FileExists(string fileName)
		{
			string fName;
			bool b;

			fName = Path.Combine(dir, fileName);
			// ChangeExtension replaces any extension the caller gave, so "save.bin" and "save"
			// both become "save.dat".
			fName = Path.ChangeExtension(fName, ".dat");
			b = File.Exists(fName);
			return b;
		}

		public static void OpenReader(string fileName, ref BinaryReader br)
		{
			string fName;

			fName = Path.Combine(dir, fileName);
			fName = Path.ChangeExtension(fName, ".dat");
			// When the file is missing, only a warning is logged and br keeps whatever value the
			// caller passed in.
			if (File.Exists(fName))
			{
				StreamReader sr;
	
				sr = new StreamReader(fName);
				br = new BinaryReader(sr.BaseStream, Encoding.UTF8);
			}
			else Log.WarningMessage(1, -1, "Core.DataFiles.OpenReader");
		}

		public static void OpenWriter(string fileName, ref BinaryWriter bw)
		{
			string fName, fBak;
			StreamWriter sw;

			fName = Path.Combine(dir, fileName);
			fName = Path.ChangeExtension(fName, ".dat");
			if (File.Exists(fName))
			{
				fBak = Path.ChangeExtension(fName, ".dat.bak");
				// File.Move throws if the destination exists, so the old backup is deleted first
				// and only one generation is kept, e.g. "a.dat" becomes "a.dat.bak".
				if (File.Exists(fBak)) File.Delete(fBak);
				File.Move(fName, fBak);
			}
			sw = new StreamWriter(fName, false, Encoding.UTF8, 1024);
			bw = new BinaryWriter(sw.BaseStream, Encoding.UTF8);
		}

		public static void CloseReader(BinaryReader br)
		{
			br.Close();
		}

		public static void CloseWriter(BinaryWriter bw)
		{
			bw.Close();
		}

		DataFiles()
		{
		}

		static DataFiles()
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
