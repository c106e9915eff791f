/*
 * Maintains one log file per run in an "iofiles" folder beside the executing assembly, and turns
 * numbered codes into text lines for it. The static constructor builds the folder path and calls
 * Open, which moves any earlier logFile.txt to lastLogFile.txt and starts a new one; it then fills
 * a 1000-entry message table. Message, WarningMessage and ErrorMessage append to the shared writer
 * and clear the empty flag, and ErrorMessage then prints a notice through Output and calls Halt.
 * Close reads the empty and saved flags to choose its closing report, then closes the writer.
 */
using System;
using System.IO;
using System.Reflection;
using Galnelin.RTL;

namespace Galnelin.Core {
  /// <summary>
  /// Everything here is static and shared by the whole program, so there is one log and one writer
  /// however many callers use it. The static constructor sets all of that state up before any
  /// member is first used.
  /// </summary>
  public sealed class Log {
    // general
    private static Assembly asm;  // .NET system structure
    /// <summary>
    /// dir is the log folder, reused by Open, Close and ErrorMessage to rebuild file paths. loc and
    /// path hold the assembly file and its folder and are only read in the static constructor. Open
    /// declares its own local named path, so it never changes this field.
    /// </summary>
    private static string dir, loc, path;
    /// <summary>
    /// empty stays true until the first Message, WarningMessage or ErrorMessage call, and decides
    /// both the blank-line separator and which report Close prints. saved records whether Open kept
    /// a prior log as lastLogFile.txt. Open does not reset empty.
    /// </summary>
    private static bool empty, saved;
    /// <summary>
    /// Message text indexed by code. Only indices 0 through 999 exist, so every lookup below first
    /// checks the range 1..999 and otherwise falls back to entry 0.
    /// </summary>
    private static string[] errorCode;
    /// <summary>
    /// Set only when the static constructor has to create the folder; otherwise it stays null.
    /// </summary>
    private static DirectoryInfo info;
    /// <summary>
    /// The one writer that every logging method shares. Close closes it but keeps the reference, so
    /// Open must run again before any further writing after Close.
    /// </summary>
    private static StreamWriter sw;
    /// <summary>
    /// Switches logging to logFile.txt in the given folder. Any writer still open is closed first,
    /// so its file handle is released before the file is moved or recreated.
    /// </summary>
    public static void Open(string directory) {
      if ( sw != null)
        sw.Close();
      dir = directory;
      // A local that shadows the static path field; it names the new log file.
      string path = Path.Combine(dir, "logFile.txt");
      if (File.Exists(path)) {
        string path2 = Path.Combine(dir, "lastLogFile.txt");
        // An existing lastLogFile.txt is removed first because File.Move throws when the target
        // file already exists. Only one earlier log is kept, so the one from two runs back is
        // lost.
        if (File.Exists(path2))
          File.Delete(path2);
        File.Move(path, path2);
        saved = true;
      } else {
        saved = false;
      }
      // StreamWriter creates logFile.txt, or overwrites it if it exists. After the move above, it
      // no longer does.
      sw = new StreamWriter(path);
    }
    /// <summary>
    /// Prints a closing report through Output and then closes the writer. While empty is still
    /// true, it reports that nothing was logged. Otherwise it names the log file and, when saved is
    /// true, also the prior log kept by Open.
    /// </summary>
    public static void Close() {
      if (empty) {
        // Reached only when no logging call has run since the static constructor set empty to
        // true.
        Output.writeString("Congradulations!", @in.newline, true);
        Output.writeString("This session produced an empty log file.", @in.newline, true);
        Output.writeString("No warning or error messages were logged.", @in.newline, true);
      } else {
        Output.writeString("Warning messages have been logged to the file:", @in.newline, true);
        Output.writeString("   ", @in.newline, false);
        // The path is rebuilt from dir rather than stored, so it names the folder given to the
        // latest Open.
        Output.writeString(Path.Combine(dir, "logFile.txt"), @in.newline, true);
        if (saved) {
          Output.writeString("The prior log file has been saved at:", @in.newline, true);
          Output.writeString("   ", @in.newline, false);
          Output.writeString(Path.Combine(dir, "lastLogFile.txt"), @in.newline, true);
        }
      }
      // Closing flushes whatever the writer still buffers; sw keeps pointing at the closed writer
      // afterwards.
      sw.Close();
    }
    /// <summary>
    /// Writes a free-text line with no code lookup and no blank separator line before it. It still
    /// clears empty, so the next warning or error entry is preceded by a blank line.
    /// </summary>
    public static void Message(string message) {
      if (empty) {
        empty = false;
      }
      sw.WriteLine(message);
      // Flushing after each line puts the message in the file at once, so it is kept even when the
      // program stops before Close.
      sw.Flush();
    }
    // private utility functions
    private static char NumberToChar(int i) {
      // precondition: i = [0..9]
      char c = '\0';
      // Maps a single decimal digit to its character through an explicit chain. Any i outside 0..9
      // leaves c as the null character, which CodeToString's copy loop treats as the end of its
      // text.
      if (i == 0)
        c = '0';
      else if (i == 1)
        c = '1';
      else if (i == 2)
        c = '2';
      else if (i == 3)
        c = '3';
      else if (i == 4)
        c = '4';
      else if (i == 5)
        c = '5';
      else if (i == 6)
        c = '6';
      else if (i == 7)
        c = '7';
      else if (i == 8)
        c = '8';
      else if (i == 9)
        c = '9';
      return c;
    }
    private static string CodeToString(int errorNumber) {
      // precondition: 0 < errorNumber < 1000
      // convert code to a string for output
      char[] c = new char[6];
      // Builds a three-digit, zero-padded code followed by a colon and a space: 42 gives "042: "
      // and 305 gives "305: ". The buffer has six slots, and slot 5 stays the null character,
      // which stops the copy loop, so valid input always yields five characters.
      int i, j = errorNumber;

      // Hundreds digit: for 305, i = 3 and j drops to 5. For 42 the test fails and a leading '0'
      // is written.
      if (j > 99) {
        i = j / 100;
        j -= i * 100;
        c[0] = NumberToChar(i);
      }
      else
        c[0] = '0';
      // Tens digit: for 42, i = 4 and j drops to 2, giving '4'. For 305 the remaining 5 is below
      // 10, so '0' is written.
      if (j > 9) {
        i = j / 10;
        j -= i * 10;
        c[1] = NumberToChar(i);
      }
      else
        c[1] = '0';
      // Whatever is left in j is now the units digit, 0..9.
      c[2] = NumberToChar(j);
      c[3] = ':';
      c[4] = ' ';
      string cs = "";
      // Copies characters up to the first null character or the end of the array; with the layout
      // above, that stops at slot 5.
      for (i = 0; i < c.Length && c[i] != 0; ++i)
        cs += c[i];
      return cs;
    }
    // error messages and log
    public static void ErrorMessage(int inputErrorCode, int outputErrorCode, string originOfError) {
      // Writes one ERROR entry, then reports through Output and calls Halt. The first entry in the
      // file starts directly; each later entry, including one after a plain Message, is preceded
      // by a blank line.
      if (empty) {
        empty = false;
      } else {
        sw.WriteLine("");
      }
      string s;
      // The output code is kept as given, even outside 1..999, and is passed to Halt at the end.
      int i = outputErrorCode;
      // For an input code in 1..999, its text is written with the ERROR label and number, then a
      // second line for the output code. Example: input 3 and output 9 write "ERROR   003: " plus
      // entry 3, then eight spaces, "009: " and entry 9.
      if ( inputErrorCode > 0 && inputErrorCode < 1000 ) {
        s = errorCode[inputErrorCode];
        // CodeToString supplies "NNN: ", so the table text follows the number directly.
        s = "ERROR   " + CodeToString(inputErrorCode) + s;
        sw.WriteLine(s);
        if ( outputErrorCode > 0 && outputErrorCode < 1000) {
          s = errorCode[outputErrorCode];
          // The eight leading spaces line the second code up under the first, since "ERROR   " and
          // "WARNING " are both eight characters long.
          s = "        " + CodeToString(outputErrorCode) + s;
          sw.WriteLine(s);
        } else if (outputErrorCode == -1) {
          // don't print anything
        } else {
          // Any output code other than -1 that lies outside 1..999, including 0, gives an indented
          // entry-0 line numbered 000.
          s = errorCode[0];
          s = "        " + "000: " + s;
          sw.WriteLine(s);
        }
      } else if (inputErrorCode == -1) {
        // Input -1 means only the output code is reported, and it takes the ERROR label. An output
        // outside 1..999 becomes the 000 line instead.
        if (outputErrorCode > 0 && outputErrorCode < 1000) {
          s = errorCode[outputErrorCode];
          s = "ERROR   " + CodeToString(outputErrorCode) + s;
          sw.WriteLine(s);
        } else {
          s = errorCode[0];
          s = "ERROR   " + "000: " + s;
          sw.WriteLine(s);
        }
      } else {
        // Input 0, any other negative value, or 1000 and above: the entry-0 line is written with
        // the ERROR label, and a valid output code follows on its own line.
        s = errorCode[0];
        s = "ERROR   " + "000: " + s;
        sw.WriteLine(s);
        if (outputErrorCode > 0 && outputErrorCode < 1000) {
          s = errorCode[outputErrorCode];
          // In this branch the output text is indented but carries no number, unlike the first
          // branch.
          s = "        " + s;
          sw.WriteLine(s);
        }
      }
      // Every entry ends with the origin line. It is flushed so the file is complete before Output
      // and Halt run.
      s = "occurred at: " + originOfError + ".";
      sw.WriteLine(s);
      sw.Flush();
      // Tells the user where the log is; the path is rebuilt from dir, so it follows the most
      // recent Open.
      Output.writeString("FATAL ERROR: read the log file:", @in.newline, true);
      Output.writeString("   ", @in.newline, false);
      Output.writeString(Path.Combine(dir, "logFile.txt"), @in.newline, true);
      // Called last, after the entry is flushed and the notice printed. It receives the constant
      // 226, the filesClosed mode and the output code saved above.
      Halt.stopTheProgram(226, stoppingMode.filesClosed, i);
    }
    /// <summary>
    /// Writes one WARNING entry with the same layout, code rules and blank-line separation as
    /// ErrorMessage, but it returns normally: there is no Output notice and no Halt call.
    /// </summary>
    public static void WarningMessage(int inputErrorCode, int outputErrorCode, string originOfError) {
      if (empty) {
        empty = false;
      }
      else {
        sw.WriteLine("");
      }
      string s;
      // Example: input 34 with output -1 writes "WARNING 034: " plus entry 34, no second line,
      // then the origin line.
      if (inputErrorCode > 0 && inputErrorCode < 1000) {
        s = errorCode[inputErrorCode];
        s = "WARNING " + CodeToString(inputErrorCode) + s;
        sw.WriteLine(s);
        if (outputErrorCode > 0 && outputErrorCode < 1000) {
          s = errorCode[outputErrorCode];
          s = "        " + CodeToString(outputErrorCode) + s;
          sw.WriteLine(s);
        }
        else if (outputErrorCode == -1) {
          // don't print anything
        }
        else {
          // Output 0, or any other value outside 1..999 that is not -1, adds the indented 000
          // line.
          s = errorCode[0];
          s = "        " + "000: " + s;
          sw.WriteLine(s);
        }
      }
      else if (inputErrorCode == -1) {
        // Input -1: the output code alone carries the WARNING label and its number.
        if (outputErrorCode > 0 && outputErrorCode < 1000) {
          s = errorCode[outputErrorCode];
          s = "WARNING " + CodeToString(outputErrorCode) + s;
          sw.WriteLine(s);
        }
        else {
          s = errorCode[0];
          s = "WARNING " + "000: " + s;
          sw.WriteLine(s);
        }
      }
      else {
        // Input outside 1..999 and not -1: entry 0 gets the WARNING label, then any valid output
        // text follows indented and without its number.
        s = errorCode[0];
        s = "WARNING " + "000: " + s;
        sw.WriteLine(s);
        if (outputErrorCode > 0 && outputErrorCode < 1000) {
          s = errorCode[outputErrorCode];
          s = "        " + s;
          sw.WriteLine(s);
        }
      }
      s = "occurred at: " + originOfError + ".";
      sw.WriteLine(s);
      // Flushed like every other entry, so the warning is in the file while the program carries
      // on.
      sw.Flush();
    }
    /// <summary>
    /// Private, so no instances can be created.
    /// </summary>
    private Log() {
    }
    /// <summary>
    /// Runs once, before the first use of any static member. errorCode and the flags are set first,
    /// then the folder is found or created so that Open can create the file in it. Only then is the
    /// message table filled; Open writes nothing, so it does not need the table yet.
    /// </summary>
    static Log() {
      // Sized 1000 so that codes 0..999 index it directly.
      errorCode = new string[1000];
      empty = true;
      saved = false;
      // The folder is derived from the assembly's own file location: for an assembly loaded from
      // folder X, the logs go to X/iofiles.
      Log.asm = Assembly.GetExecutingAssembly();
      loc = asm.Location;
      path = Path.GetDirectoryName(loc);
      dir = Path.Combine(path, "iofiles");
      // CreateDirectory is reached only when the folder is missing, so an existing folder and its
      // files are left as they are.
      if (!Directory.Exists(dir)) {
        info = Directory.CreateDirectory(dir);
      }
      Open(dir);
      // the .NET file system
      errorCode[0] = "An invalid error number - valid numbers are in [1..999]";
      // Each index is the code a caller passes. The text is appended unchanged after the "NNN: "
      // prefix, so code 1 is written as "001: " followed by this text.
      errorCode[1] = "The requested binary data file does not exist";
      errorCode[2] = "The requested UTF8 text file does not exist";
      // real valued function errors
      errorCode[3] = "The argument of the function lies outside its domain";
      errorCode[4] = "The argument sent to the function was: positive infinity";
      errorCode[5] = "The argument sent to the function was: negative infinity";
      errorCode[6] = "The argument sent to the function was: not a number";
      errorCode[7] = "The function returned: positive infinity";
      errorCode[8] = "The function returned: negative infinity";
      errorCode[9] = "The function returned: not a number";
      errorCode[10] = "The result is complex: complex numbers are not handled";
      errorCode[11] = "0/0 is undefined, the returned value was: not a number";
      errorCode[12] = "Infinity/infinity is undefined, returning: not a number";
      // validation errors
      errorCode[13] = "An index was out of range";
      // The grouping into families exists only in these comments; lookup is by number alone, so
      // codes must not be renumbered without changing their callers.
      errorCode[14] = "An empty array was returned";
      errorCode[15] = "An empty matrix was returned";
      errorCode[16] = "No array was assigned, the request was ignored";
      errorCode[17] = "No matrix was assigned, the request was ignored";
      errorCode[18] = "Index ranges were not compatible for contraction";
      errorCode[19] = "The requested procedure was not executed";
      errorCode[20] = "The boolean 'false' was returned";
      errorCode[21] = "The boolean 'false' was assigned";
      errorCode[22] = "The matrix was singular; its inverse dosn't exist";
      errorCode[23] = "The matrix must be square, and it was not";
      errorCode[24] = "The matrix does not have full rank";
      errorCode[25] = "Once set, a key cannot be reset";
      // dimensioned number errors
      errorCode[26] = "arithmatic overflow";
      errorCode[27] = "arithmatic underflow";
      // OOP errors
      errorCode[28] = "The object supplied was nil";
      errorCode[29] = "The object supplied was of the wrong type";
      errorCode[30] = "The function returned: a nil object";
      errorCode[31] = "The key supplied is already in use in the data structure";
      // user defined type errors
      errorCode[32] = "The element is not a member of the enumerated type";
      errorCode[33] = "The number sent does not belong to the required subset";
      // spline errors
      errorCode[34] = "There was an extrapolation instead of an interpolation";
      errorCode[35] = "An inconsistent data set was supplied";
      // newton solver error
      errorCode[36] = "Iteration terminated when an upper iterate limit was hit";
      // dimensional analysis errors
      errorCode[37] = "This is a code limitation to be removed someday";
      // The range [-9..9] is stated only in this text; nothing in this class checks exponents.
      errorCode[38] = "The exponent lies outside its range of [-9..9]";
      errorCode[39] = "The returned units were dimensionless";
      errorCode[40] = "The assigned glyph was the unknown character '?'";
      errorCode[41] = "Units were not compatible for arithmatic operation";
      errorCode[42] = "Units were not compatible for assignment";
      errorCode[43] = "The zero vector has no direction";
      errorCode[44] = "The function returned zero";
      errorCode[45] = "A dimensionless zero scalar was returned";
      errorCode[46] = "A supplied argument must be dimensionless, it wasn't";
      errorCode[47] = "A dimensionless zero vector was returned";
      errorCode[48] = "A dimensionless zero tensor was returned";
      errorCode[49] = "A dimensionless zero fourth-order tensor was returned";
      errorCode[50] = "A supplied argument had the wrong units";
      errorCode[51] = "Length of minParameters not equal to that of parameters";
      errorCode[52] = "Length of maxParameters not equal to that of parameters";
      errorCode[53] = "A minParameter was greater than a maxParameter";
      errorCode[54] = "Units were not compatible for boolean arithmetic";
      errorCode[55] = "A nil valued function was supplied";
      errorCode[56] = "The matrix was not positive definite";
      // Entries 57 through 999 are assigned explicitly, so each slot the lookup range 1..999 can
      // reach holds a string. Giving one of these codes a meaning only takes changing its text
      // here.
      errorCode[57] = "";
      errorCode[58] = "";
      errorCode[59] = "";
      errorCode[60] = "";
      errorCode[61] = "";
      errorCode[62] = "";
      errorCode[63] = "";
      errorCode[64] = "";
      errorCode[65] = "";
      errorCode[66] = "";
      errorCode[67] = "";
      errorCode[68] = "";
      errorCode[69] = "";
      errorCode[70] = "";
      errorCode[71] = "";
      errorCode[72] = "";
      errorCode[73] = "";
      errorCode[74] = "";
      errorCode[75] = "";
      errorCode[76] = "";
      errorCode[77] = "";
      errorCode[78] = "";
      errorCode[79] = "";
      errorCode[80] = "";
      errorCode[81] = "";
      errorCode[82] = "";
      errorCode[83] = "";
      errorCode[84] = "";
      errorCode[85] = "";
      errorCode[86] = "";
      errorCode[87] = "";
      errorCode[88] = "";
      errorCode[89] = "";
      errorCode[90] = "";
      errorCode[91] = "";
      errorCode[92] = "";
      errorCode[93] = "";
      errorCode[94] = "";
      errorCode[95] = "";
      errorCode[96] = "";
      errorCode[97] = "";
      errorCode[98] = "";
      errorCode[99] = "";
      errorCode[100] = "";
      errorCode[101] = "";
      errorCode[102] = "";
      errorCode[103] = "";
      errorCode[104] = "";
      errorCode[105] = "";
      errorCode[106] = "";
      errorCode[107] = "";
      errorCode[108] = "";
      errorCode[109] = "";
      errorCode[110] = "";
      errorCode[111] = "";
      errorCode[112] = "";
      errorCode[113] = "";
      errorCode[114] = "";
      errorCode[115] = "";
      errorCode[116] = "";
      errorCode[117] = "";
      errorCode[118] = "";
      errorCode[119] = "";
      errorCode[120] = "";
      errorCode[121] = "";
      errorCode[122] = "";
      errorCode[123] = "";
      errorCode[124] = "";
      errorCode[125] = "";
      errorCode[126] = "";
      errorCode[127] = "";
      errorCode[128] = "";
      errorCode[129] = "";
      errorCode[130] = "";
      errorCode[131] = "";
      errorCode[132] = "";
      errorCode[133] = "";
      errorCode[134] = "";
      errorCode[135] = "";
      errorCode[136] = "";
      errorCode[137] = "";
      errorCode[138] = "";
      errorCode[139] = "";
      errorCode[140] = "";
      errorCode[141] = "";
      errorCode[142] = "";
      errorCode[143] = "";
      errorCode[144] = "";
      errorCode[145] = "";
      errorCode[146] = "";
      errorCode[147] = "";
      errorCode[148] = "";
      errorCode[149] = "";
      errorCode[150] = "";
      errorCode[151] = "";
      errorCode[152] = "";
      errorCode[153] = "";
      errorCode[154] = "";
      errorCode[155] = "";
      errorCode[156] = "";
      errorCode[157] = "";
      errorCode[158] = "";
      errorCode[159] = "";
      errorCode[160] = "";
      errorCode[161] = "";
      errorCode[162] = "";
      errorCode[163] = "";
      errorCode[164] = "";
      errorCode[165] = "";
      errorCode[166] = "";
      errorCode[167] = "";
      errorCode[168] = "";
      errorCode[169] = "";
      errorCode[170] = "";
      errorCode[171] = "";
      errorCode[172] = "";
      errorCode[173] = "";
      errorCode[174] = "";
      errorCode[175] = "";
      errorCode[176] = "";
      errorCode[177] = "";
      errorCode[178] = "";
      errorCode[179] = "";
      errorCode[180] = "";
      errorCode[181] = "";
      errorCode[182] = "";
      errorCode[183] = "";
      errorCode[184] = "";
      errorCode[185] = "";
      errorCode[186] = "";
      errorCode[187] = "";
      errorCode[188] = "";
      errorCode[189] = "";
      errorCode[190] = "";
      errorCode[191] = "";
      errorCode[192] = "";
      errorCode[193] = "";
      errorCode[194] = "";
      errorCode[195] = "";
      errorCode[196] = "";
      errorCode[197] = "";
      errorCode[198] = "";
      errorCode[199] = "";
      errorCode[200] = "";
      errorCode[201] = "";
      errorCode[202] = "";
      errorCode[203] = "";
      errorCode[204] = "";
      errorCode[205] = "";
      errorCode[206] = "";
      errorCode[207] = "";
      errorCode[208] = "";
      errorCode[209] = "";
      errorCode[210] = "";
      errorCode[211] = "";
      errorCode[212] = "";
      errorCode[213] = "";
      errorCode[214] = "";
      errorCode[215] = "";
      errorCode[216] = "";
      errorCode[217] = "";
      errorCode[218] = "";
      errorCode[219] = "";
      errorCode[220] = "";
      errorCode[221] = "";
      errorCode[222] = "";
      errorCode[223] = "";
      errorCode[224] = "";
      errorCode[225] = "";
      errorCode[226] = "";
      errorCode[227] = "";
      errorCode[228] = "";
      errorCode[229] = "";
      errorCode[230] = "";
      errorCode[231] = "";
      errorCode[232] = "";
      errorCode[233] = "";
      errorCode[234] = "";
      errorCode[235] = "";
      errorCode[236] = "";
      errorCode[237] = "";
      errorCode[238] = "";
      errorCode[239] = "";
      errorCode[240] = "";
      errorCode[241] = "";
      errorCode[242] = "";
      errorCode[243] = "";
      errorCode[244] = "";
      errorCode[245] = "";
      errorCode[246] = "";
      errorCode[247] = "";
      errorCode[248] = "";
      errorCode[249] = "";
      errorCode[250] = "";
      errorCode[251] = "";
      errorCode[252] = "";
      errorCode[253] = "";
      errorCode[254] = "";
      errorCode[255] = "";
      errorCode[256] = "";
      errorCode[257] = "";
      errorCode[258] = "";
      errorCode[259] = "";
      errorCode[260] = "";
      errorCode[261] = "";
      errorCode[262] = "";
      errorCode[263] = "";
      errorCode[264] = "";
      errorCode[265] = "";
      errorCode[266] = "";
      errorCode[267] = "";
      errorCode[268] = "";
      errorCode[269] = "";
      errorCode[270] = "";
      errorCode[271] = "";
      errorCode[272] = "";
      errorCode[273] = "";
      errorCode[274] = "";
      errorCode[275] = "";
      errorCode[276] = "";
      errorCode[277] = "";
      errorCode[278] = "";
      errorCode[279] = "";
      errorCode[280] = "";
      errorCode[281] = "";
      errorCode[282] = "";
      errorCode[283] = "";
      errorCode[284] = "";
      errorCode[285] = "";
      errorCode[286] = "";
      errorCode[287] = "";
      errorCode[288] = "";
      errorCode[289] = "";
      errorCode[290] = "";
      errorCode[291] = "";
      errorCode[292] = "";
      errorCode[293] = "";
      errorCode[294] = "";
      errorCode[295] = "";
      errorCode[296] = "";
      errorCode[297] = "";
      errorCode[298] = "";
      errorCode[299] = "";
      errorCode[300] = "";
      errorCode[301] = "";
      errorCode[302] = "";
      errorCode[303] = "";
      errorCode[304] = "";
      errorCode[305] = "";
      errorCode[306] = "";
      errorCode[307] = "";
      errorCode[308] = "";
      errorCode[309] = "";
      errorCode[310] = "";
      errorCode[311] = "";
      errorCode[312] = "";
      errorCode[313] = "";
      errorCode[314] = "";
      errorCode[315] = "";
      errorCode[316] = "";
      errorCode[317] = "";
      errorCode[318] = "";
      errorCode[319] = "";
      errorCode[320] = "";
      errorCode[321] = "";
      errorCode[322] = "";
      errorCode[323] = "";
      errorCode[324] = "";
      errorCode[325] = "";
      errorCode[326] = "";
      errorCode[327] = "";
      errorCode[328] = "";
      errorCode[329] = "";
      errorCode[330] = "";
      errorCode[331] = "";
      errorCode[332] = "";
      errorCode[333] = "";
      errorCode[334] = "";
      errorCode[335] = "";
      errorCode[336] = "";
      errorCode[337] = "";
      errorCode[338] = "";
      errorCode[339] = "";
      errorCode[340] = "";
      errorCode[341] = "";
      errorCode[342] = "";
      errorCode[343] = "";
      errorCode[344] = "";
      errorCode[345] = "";
      errorCode[346] = "";
      errorCode[347] = "";
      errorCode[348] = "";
      errorCode[349] = "";
      errorCode[350] = "";
      errorCode[351] = "";
      errorCode[352] = "";
      errorCode[353] = "";
      errorCode[354] = "";
      errorCode[355] = "";
      errorCode[356] = "";
      errorCode[357] = "";
      errorCode[358] = "";
      errorCode[359] = "";
      errorCode[360] = "";
      errorCode[361] = "";
      errorCode[362] = "";
      errorCode[363] = "";
      errorCode[364] = "";
      errorCode[365] = "";
      errorCode[366] = "";
      errorCode[367] = "";
      errorCode[368] = "";
      errorCode[369] = "";
      errorCode[370] = "";
      errorCode[371] = "";
      errorCode[372] = "";
      errorCode[373] = "";
      errorCode[374] = "";
      errorCode[375] = "";
      errorCode[376] = "";
      errorCode[377] = "";
      errorCode[378] = "";
      errorCode[379] = "";
      errorCode[380] = "";
      errorCode[381] = "";
      errorCode[382] = "";
      errorCode[383] = "";
      errorCode[384] = "";
      errorCode[385] = "";
      errorCode[386] = "";
      errorCode[387] = "";
      errorCode[388] = "";
      errorCode[389] = "";
      errorCode[390] = "";
      errorCode[391] = "";
      errorCode[392] = "";
      errorCode[393] = "";
      errorCode[394] = "";
      errorCode[395] = "";
      errorCode[396] = "";
      errorCode[397] = "";
      errorCode[398] = "";
      errorCode[399] = "";
      errorCode[400] = "";
      errorCode[401] = "";
      errorCode[402] = "";
      errorCode[403] = "";
      errorCode[404] = "";
      errorCode[405] = "";
      errorCode[406] = "";
      errorCode[407] = "";
      errorCode[408] = "";
      errorCode[409] = "";
      errorCode[410] = "";
      errorCode[411] = "";
      errorCode[412] = "";
      errorCode[413] = "";
      errorCode[414] = "";
      errorCode[415] = "";
      errorCode[416] = "";
      errorCode[417] = "";
      errorCode[418] = "";
      errorCode[419] = "";
      errorCode[420] = "";
      errorCode[421] = "";
      errorCode[422] = "";
      errorCode[423] = "";
      errorCode[424] = "";
      errorCode[425] = "";
      errorCode[426] = "";
      errorCode[427] = "";
      errorCode[428] = "";
      errorCode[429] = "";
      errorCode[430] = "";
      errorCode[431] = "";
      errorCode[432] = "";
      errorCode[433] = "";
      errorCode[434] = "";
      errorCode[435] = "";
      errorCode[436] = "";
      errorCode[437] = "";
      errorCode[438] = "";
      errorCode[439] = "";
      errorCode[440] = "";
      errorCode[441] = "";
      errorCode[442] = "";
      errorCode[443] = "";
      errorCode[444] = "";
      errorCode[445] = "";
      errorCode[446] = "";
      errorCode[447] = "";
      errorCode[448] = "";
      errorCode[449] = "";
      errorCode[450] = "";
      errorCode[451] = "";
      errorCode[452] = "";
      errorCode[453] = "";
      errorCode[454] = "";
      errorCode[455] = "";
      errorCode[456] = "";
      errorCode[457] = "";
      errorCode[458] = "";
      errorCode[459] = "";
      errorCode[460] = "";
      errorCode[461] = "";
      errorCode[462] = "";
      errorCode[463] = "";
      errorCode[464] = "";
      errorCode[465] = "";
      errorCode[466] = "";
      errorCode[467] = "";
      errorCode[468] = "";
      errorCode[469] = "";
      errorCode[470] = "";
      errorCode[471] = "";
      errorCode[472] = "";
      errorCode[473] = "";
      errorCode[474] = "";
      errorCode[475] = "";
      errorCode[476] = "";
      errorCode[477] = "";
      errorCode[478] = "";
      errorCode[479] = "";
      errorCode[480] = "";
      errorCode[481] = "";
      errorCode[482] = "";
      errorCode[483] = "";
      errorCode[484] = "";
      errorCode[485] = "";
      errorCode[486] = "";
      errorCode[487] = "";
      errorCode[488] = "";
      errorCode[489] = "";
      errorCode[490] = "";
      errorCode[491] = "";
      errorCode[492] = "";
      errorCode[493] = "";
      errorCode[494] = "";
      errorCode[495] = "";
      errorCode[496] = "";
      errorCode[497] = "";
      errorCode[498] = "";
      errorCode[499] = "";
      errorCode[500] = "";
      errorCode[501] = "";
      errorCode[502] = "";
      errorCode[503] = "";
      errorCode[504] = "";
      errorCode[505] = "";
      errorCode[506] = "";
      errorCode[507] = "";
      errorCode[508] = "";
      errorCode[509] = "";
      errorCode[510] = "";
      errorCode[511] = "";
      errorCode[512] = "";
      errorCode[513] = "";
      errorCode[514] = "";
      errorCode[515] = "";
      errorCode[516] = "";
      errorCode[517] = "";
      errorCode[518] = "";
      errorCode[519] = "";
      errorCode[520] = "";
      errorCode[521] = "";
      errorCode[522] = "";
      errorCode[523] = "";
      errorCode[524] = "";
      errorCode[525] = "";
      errorCode[526] = "";
      errorCode[527] = "";
      errorCode[528] = "";
      errorCode[529] = "";
      errorCode[530] = "";
      errorCode[531] = "";
      errorCode[532] = "";
      errorCode[533] = "";
      errorCode[534] = "";
      errorCode[535] = "";
      errorCode[536] = "";
      errorCode[537] = "";
      errorCode[538] = "";
      errorCode[539] = "";
      errorCode[540] = "";
      errorCode[541] = "";
      errorCode[542] = "";
      errorCode[543] = "";
      errorCode[544] = "";
      errorCode[545] = "";
      errorCode[546] = "";
      errorCode[547] = "";
      errorCode[548] = "";
      errorCode[549] = "";
      errorCode[550] = "";
      errorCode[551] = "";
      errorCode[552] = "";
      errorCode[553] = "";
      errorCode[554] = "";
      errorCode[555] = "";
      errorCode[556] = "";
      errorCode[557] = "";
      errorCode[558] = "";
      errorCode[559] = "";
      errorCode[560] = "";
      errorCode[561] = "";
      errorCode[562] = "";
      errorCode[563] = "";
      errorCode[564] = "";
      errorCode[565] = "";
      errorCode[566] = "";
      errorCode[567] = "";
      errorCode[568] = "";
      errorCode[569] = "";
      errorCode[570] = "";
      errorCode[571] = "";
      errorCode[572] = "";
      errorCode[573] = "";
      errorCode[574] = "";
      errorCode[575] = "";
      errorCode[576] = "";
      errorCode[577] = "";
      errorCode[578] = "";
      errorCode[579] = "";
      errorCode[580] = "";
      errorCode[581] = "";
      errorCode[582] = "";
      errorCode[583] = "";
      errorCode[584] = "";
      errorCode[585] = "";
      errorCode[586] = "";
      errorCode[587] = "";
      errorCode[588] = "";
      errorCode[589] = "";
      errorCode[590] = "";
      errorCode[591] = "";
      errorCode[592] = "";
      errorCode[593] = "";
      errorCode[594] = "";
      errorCode[595] = "";
      errorCode[596] = "";
      errorCode[597] = "";
      errorCode[598] = "";
      errorCode[599] = "";
      errorCode[600] = "";
      errorCode[601] = "";
      errorCode[602] = "";
      errorCode[603] = "";
      errorCode[604] = "";
      errorCode[605] = "";
      errorCode[606] = "";
      errorCode[607] = "";
      errorCode[608] = "";
      errorCode[609] = "";
      errorCode[610] = "";
      errorCode[611] = "";
      errorCode[612] = "";
      errorCode[613] = "";
      errorCode[614] = "";
      errorCode[615] = "";
      errorCode[616] = "";
      errorCode[617] = "";
      errorCode[618] = "";
      errorCode[619] = "";
      errorCode[620] = "";
      errorCode[621] = "";
      errorCode[622] = "";
      errorCode[623] = "";
      errorCode[624] = "";
      errorCode[625] = "";
      errorCode[626] = "";
      errorCode[627] = "";
      errorCode[628] = "";
      errorCode[629] = "";
      errorCode[630] = "";
      errorCode[631] = "";
      errorCode[632] = "";
      errorCode[633] = "";
      errorCode[634] = "";
      errorCode[635] = "";
      errorCode[636] = "";
      errorCode[637] = "";
      errorCode[638] = "";
      errorCode[639] = "";
      errorCode[640] = "";
      errorCode[641] = "";
      errorCode[642] = "";
      errorCode[643] = "";
      errorCode[644] = "";
      errorCode[645] = "";
      errorCode[646] = "";
      errorCode[647] = "";
      errorCode[648] = "";
      errorCode[649] = "";
      errorCode[650] = "";
      errorCode[651] = "";
      errorCode[652] = "";
      errorCode[653] = "";
      errorCode[654] = "";
      errorCode[655] = "";
      errorCode[656] = "";
      errorCode[657] = "";
      errorCode[658] = "";
      errorCode[659] = "";
      errorCode[660] = "";
      errorCode[661] = "";
      errorCode[662] = "";
      errorCode[663] = "";
      errorCode[664] = "";
      errorCode[665] = "";
      errorCode[666] = "";
      errorCode[667] = "";
      errorCode[668] = "";
      errorCode[669] = "";
      errorCode[670] = "";
      errorCode[671] = "";
      errorCode[672] = "";
      errorCode[673] = "";
      errorCode[674] = "";
      errorCode[675] = "";
      errorCode[676] = "";
      errorCode[677] = "";
      errorCode[678] = "";
      errorCode[679] = "";
      errorCode[680] = "";
      errorCode[681] = "";
      errorCode[682] = "";
      errorCode[683] = "";
      errorCode[684] = "";
      errorCode[685] = "";
      errorCode[686] = "";
      errorCode[687] = "";
      errorCode[688] = "";
      errorCode[689] = "";
      errorCode[690] = "";
      errorCode[691] = "";
      errorCode[692] = "";
      errorCode[693] = "";
      errorCode[694] = "";
      errorCode[695] = "";
      errorCode[696] = "";
      errorCode[697] = "";
      errorCode[698] = "";
      errorCode[699] = "";
      errorCode[700] = "";
      errorCode[701] = "";
      errorCode[702] = "";
      errorCode[703] = "";
      errorCode[704] = "";
      errorCode[705] = "";
      errorCode[706] = "";
      errorCode[707] = "";
      errorCode[708] = "";
      errorCode[709] = "";
      errorCode[710] = "";
      errorCode[711] = "";
      errorCode[712] = "";
      errorCode[713] = "";
      errorCode[714] = "";
      errorCode[715] = "";
      errorCode[716] = "";
      errorCode[717] = "";
      errorCode[718] = "";
      errorCode[719] = "";
      errorCode[720] = "";
      errorCode[721] = "";
      errorCode[722] = "";
      errorCode[723] = "";
      errorCode[724] = "";
      errorCode[725] = "";
      errorCode[726] = "";
      errorCode[727] = "";
      errorCode[728] = "";
      errorCode[729] = "";
      errorCode[730] = "";
      errorCode[731] = "";
      errorCode[732] = "";
      errorCode[733] = "";
      errorCode[734] = "";
      errorCode[735] = "";
      errorCode[736] = "";
      errorCode[737] = "";
      errorCode[738] = "";
      errorCode[739] = "";
      errorCode[740] = "";
      errorCode[741] = "";
      errorCode[742] = "";
      errorCode[743] = "";
      errorCode[744] = "";
      errorCode[745] = "";
      errorCode[746] = "";
      errorCode[747] = "";
      errorCode[748] = "";
      errorCode[749] = "";
      errorCode[750] = "";
      errorCode[751] = "";
      errorCode[752] = "";
      errorCode[753] = "";
      errorCode[754] = "";
      errorCode[755] = "";
      errorCode[756] = "";
      errorCode[757] = "";
      errorCode[758] = "";
      errorCode[759] = "";
      errorCode[760] = "";
      errorCode[761] = "";
      errorCode[762] = "";
      errorCode[763] = "";
      errorCode[764] = "";
      errorCode[765] = "";
      errorCode[766] = "";
      errorCode[767] = "";
      errorCode[768] = "";
      errorCode[769] = "";
      errorCode[770] = "";
      errorCode[771] = "";
      errorCode[772] = "";
      errorCode[773] = "";
      errorCode[774] = "";
      errorCode[775] = "";
      errorCode[776] = "";
      errorCode[777] = "";
      errorCode[778] = "";
      errorCode[779] = "";
      errorCode[780] = "";
      errorCode[781] = "";
      errorCode[782] = "";
      errorCode[783] = "";
      errorCode[784] = "";
      errorCode[785] = "";
      errorCode[786] = "";
      errorCode[787] = "";
      errorCode[788] = "";
      errorCode[789] = "";
      errorCode[790] = "";
      errorCode[791] = "";
      errorCode[792] = "";
      errorCode[793] = "";
      errorCode[794] = "";
      errorCode[795] = "";
      errorCode[796] = "";
      errorCode[797] = "";
      errorCode[798] = "";
      errorCode[799] = "";
      errorCode[800] = "";
      errorCode[801] = "";
      errorCode[802] = "";
      errorCode[803] = "";
      errorCode[804] = "";
      errorCode[805] = "";
      errorCode[806] = "";
      errorCode[807] = "";
      errorCode[808] = "";
      errorCode[809] = "";
      errorCode[810] = "";
      errorCode[811] = "";
      errorCode[812] = "";
      errorCode[813] = "";
      errorCode[814] = "";
      errorCode[815] = "";
      errorCode[816] = "";
      errorCode[817] = "";
      errorCode[818] = "";
      errorCode[819] = "";
      errorCode[820] = "";
      errorCode[821] = "";
      errorCode[822] = "";
      errorCode[823] = "";
      errorCode[824] = "";
      errorCode[825] = "";
      errorCode[826] = "";
      errorCode[827] = "";
      errorCode[828] = "";
      errorCode[829] = "";
      errorCode[830] = "";
      errorCode[831] = "";
      errorCode[832] = "";
      errorCode[833] = "";
      errorCode[834] = "";
      errorCode[835] = "";
      errorCode[836] = "";
      errorCode[837] = "";
      errorCode[838] = "";
      errorCode[839] = "";
      errorCode[840] = "";
      errorCode[841] = "";
      errorCode[842] = "";
      errorCode[843] = "";
      errorCode[844] = "";
      errorCode[845] = "";
      errorCode[846] = "";
      errorCode[847] = "";
      errorCode[848] = "";
      errorCode[849] = "";
      errorCode[850] = "";
      errorCode[851] = "";
      errorCode[852] = "";
      errorCode[853] = "";
      errorCode[854] = "";
      errorCode[855] = "";
      errorCode[856] = "";
      errorCode[857] = "";
      errorCode[858] = "";
      errorCode[859] = "";
      errorCode[860] = "";
      errorCode[861] = "";
      errorCode[862] = "";
      errorCode[863] = "";
      errorCode[864] = "";
      errorCode[865] = "";
      errorCode[866] = "";
      errorCode[867] = "";
      errorCode[868] = "";
      errorCode[869] = "";
      errorCode[870] = "";
      errorCode[871] = "";
      errorCode[872] = "";
      errorCode[873] = "";
      errorCode[874] = "";
      errorCode[875] = "";
      errorCode[876] = "";
      errorCode[877] = "";
      errorCode[878] = "";
      errorCode[879] = "";
      errorCode[880] = "";
      errorCode[881] = "";
      errorCode[882] = "";
      errorCode[883] = "";
      errorCode[884] = "";
      errorCode[885] = "";
      errorCode[886] = "";
      errorCode[887] = "";
      errorCode[888] = "";
      errorCode[889] = "";
      errorCode[890] = "";
      errorCode[891] = "";
      errorCode[892] = "";
      errorCode[893] = "";
      errorCode[894] = "";
      errorCode[895] = "";
      errorCode[896] = "";
      errorCode[897] = "";
      errorCode[898] = "";
      errorCode[899] = "";
      errorCode[900] = "";
      errorCode[901] = "";
      errorCode[902] = "";
      errorCode[903] = "";
      errorCode[904] = "";
      errorCode[905] = "";
      errorCode[906] = "";
      errorCode[907] = "";
      errorCode[908] = "";
      errorCode[909] = "";
      errorCode[910] = "";
      errorCode[911] = "";
      errorCode[912] = "";
      errorCode[913] = "";
      errorCode[914] = "";
      errorCode[915] = "";
      errorCode[916] = "";
      errorCode[917] = "";
      errorCode[918] = "";
      errorCode[919] = "";
      errorCode[920] = "";
      errorCode[921] = "";
      errorCode[922] = "";
      errorCode[923] = "";
      errorCode[924] = "";
      errorCode[925] = "";
      errorCode[926] = "";
      errorCode[927] = "";
      errorCode[928] = "";
      errorCode[929] = "";
      errorCode[930] = "";
      errorCode[931] = "";
      errorCode[932] = "";
      errorCode[933] = "";
      errorCode[934] = "";
      errorCode[935] = "";
      errorCode[936] = "";
      errorCode[937] = "";
      errorCode[938] = "";
      errorCode[939] = "";
      errorCode[940] = "";
      errorCode[941] = "";
      errorCode[942] = "";
      errorCode[943] = "";
      errorCode[944] = "";
      errorCode[945] = "";
      errorCode[946] = "";
      errorCode[947] = "";
      errorCode[948] = "";
      errorCode[949] = "";
      errorCode[950] = "";
      errorCode[951] = "";
      errorCode[952] = "";
      errorCode[953] = "";
      errorCode[954] = "";
      errorCode[955] = "";
      errorCode[956] = "";
      errorCode[957] = "";
      errorCode[958] = "";
      errorCode[959] = "";
      errorCode[960] = "";
      errorCode[961] = "";
      errorCode[962] = "";
      errorCode[963] = "";
      errorCode[964] = "";
      errorCode[965] = "";
      errorCode[966] = "";
      errorCode[967] = "";
      errorCode[968] = "";
      errorCode[969] = "";
      errorCode[970] = "";
      errorCode[971] = "";
      errorCode[972] = "";
      errorCode[973] = "";
      errorCode[974] = "";
      errorCode[975] = "";
      errorCode[976] = "";
      errorCode[977] = "";
      errorCode[978] = "";
      errorCode[979] = "";
      errorCode[980] = "";
      errorCode[981] = "";
      errorCode[982] = "";
      errorCode[983] = "";
      errorCode[984] = "";
      errorCode[985] = "";
      errorCode[986] = "";
      errorCode[987] = "";
      errorCode[988] = "";
      errorCode[989] = "";
      errorCode[990] = "";
      errorCode[991] = "";
      errorCode[992] = "";
      errorCode[993] = "";
      errorCode[994] = "";
      errorCode[995] = "";
      errorCode[996] = "";
      errorCode[997] = "";
      errorCode[998] = "";
      // Last slot: the array has exactly 1000 entries, so 999 is the highest code the range checks
      // and CodeToString accept.
      errorCode[999] = "";
    }
    /// <summary>
    /// An empty static method. Calling it forces the static constructor to run, which creates the
    /// folder and opens the log without writing anything.
    /// </summary>
    public static void _empty() {
    }
  }
}
