// Stand-in for the language runtime Galnelin.RTL, which is not in this repository. It holds only
// the members that the compiled parts call, written from those callers.
// Output.writeString(s, width, newLine) and Output.writeInt(n, width, newLine) write to the
// console; newLine ends the line. The int is the field width that the language's write statement
// passes: a number is right-aligned in it, a string is written as it is.
using System;

namespace Galnelin.RTL
{
	// Marks a module or an object; the kind is only named, nothing reads it.
	public sealed class GalnelinAttribute : Attribute
	{
		public GalnelinAttribute(string kind)
		{
		}
	}

	public static class Output
	{
		public static void writeString(string s, int width, bool newLine)
		{
			Console.Write(s);
			if (newLine) Console.WriteLine();
		}

		public static void writeInt(long n, int width, bool newLine)
		{
			Console.Write(n.ToString().PadLeft(width));
			if (newLine) Console.WriteLine();
		}
	}

	// The width that a caller passes when it has none of its own.
	public static class @in
	{
		public const int newline = 0;
	}

	public enum stoppingMode { filesClosed }

	// Stops the program; the code that catches it returns returnCode as the exit code.
	public sealed class Halt : Exception
	{
		public readonly int returnCode;

		public Halt(long returnCode, int line, int column)
		{
			this.returnCode = (int)returnCode;
		}

		public static void stopTheProgram(int line, stoppingMode mode, int returnCode)
		{
			throw new Halt(returnCode, line, 0);
		}
	}

}
