/*
 * Unit tests for the numeric core: Number values with their infinity and NaN rules, elementary and
 * special functions, series, vectors, matrices, LU factorization, Boolean arrays and matrices,
 * data-file round trips, the log and the file helpers. Each test builds its inputs through
 * Support.N and the local V, M and B helpers, calls the library and compares the result with a
 * hand-worked value. A test that expects warnings opens a fresh log before the call under test and
 * reads the log's text back afterwards.
 */
using System;
using System.IO;
using Galnelin.Core;
using Xunit;
using static Galnelin.Tests.Support;
using CMath = Galnelin.Core.Math;
using Number = Galnelin.Core.Numbers.Number;

namespace Galnelin.Tests
{
	// A coefficient source that a caller of Series hands in: c for n = 0, then 1 for every n.
	class Coefficients : EvaluateSeries
	{
		/// <summary>
		/// c0 is returned for term 0 and rest for every later term.
		/// </summary>
		readonly double c0, rest;
		public Coefficients(double c0, double rest) { this.c0 = c0; this.rest = rest; }
		public bool eos { get; set; }
		public Number GetCoef(int n, Number x)
		{
			// Raises eos once n exceeds 500, so a reader of eos sees the source end after term
			// 501.
			if (n > 500) eos = true;
			return N(n == 0 ? c0 : rest);
		}
	}

	public class CoreTests
	{
		/// <summary>
		/// Turns plain doubles into a library vector.
		/// </summary>
		static Arrays.Array V(params double[] x) => Arrays.ArrayReal64ToArray(x);
		/// <summary>
		/// Copies a vector back to doubles; the library indexes from 1, so element i lands at r[i -
		/// 1].
		/// </summary>
		static double[] D(Arrays.Array a)
		{
			var r = new double[a.Length()];
			for (int i = 1; i <= a.Length(); i++) r[i - 1] = a[i].Get();
			return r;
		}

		[Fact]
		public void NumbersConvertParseTypesetAndHoldTheConstants()
		{
			Assert.Equal(42.0, Numbers.Int32ToNumber(42).Get());
			// The test expects the float 0.1f to come through as the double 0.1, not as its
			// widened binary value.
			Assert.Equal(0.1, Numbers.Real32ToNumber(0.1f).Get());
			// Parsing skips leading blanks and stops at the first character that can't belong to
			// the number.
			Assert.Equal(1.5, Numbers.StringToNumber("  1.5 abc").Get());
			Assert.True(Numbers.StringToNumber("-Infinity").IsNegativeInfinity());
			// Typeset gives a sign place, 15 decimals, a three-digit exponent and a trailing
			// blank.
			Assert.Equal(" 1.500000000000000E+000 ", N(1.5).Typeset());
			Assert.Equal("-Infinity ", Numbers.NegativeInfinity.Typeset());
			Assert.Equal(System.Math.Pow(2, -52), Numbers.Epsilon.Get());
			// The largest number is double.MaxValue scaled down by 2^-52, not double.MaxValue
			// itself.
			Assert.Equal(double.MaxValue * System.Math.Pow(2, -52), Numbers.MaximumPositiveNumber.Get());
			Assert.Equal(System.Math.Pow(2, -1022), Numbers.MinimumPositiveNumber.Get());
			Assert.True(Numbers.NaN.IsNaN() && Numbers.PositiveInfinity.IsPositiveInfinity());
		}

		[Fact]
		public void NumberArithmeticAndComparisons()
		{
			Assert.Equal(5.0, Numbers.op_Addition(N(2), N(3)).Get());
			Assert.Equal(-1.0, Numbers.op_Subtraction(N(2), N(3)).Get());
			Assert.Equal(6.0, Numbers.op_Multiply(N(2), N(3)).Get());
			Assert.Equal(0.5, Numbers.op_Division(N(2), N(4)).Get());
			Assert.Equal(8.0, N(2).Power(N(3)).Get());
			Assert.True(Numbers.op_LessThan(N(2), N(3)) && !Numbers.op_GreaterThan(N(2), N(3)));
			Assert.True(Numbers.op_Equality(N(2), 2d));
		}

		[Fact]
		public void InfinityAndNaNRules()
		{
			Number inf = Numbers.PositiveInfinity, ninf = Numbers.NegativeInfinity, nan = Numbers.NaN;
			Assert.True(inf.Add(ninf).IsNaN());
			Assert.True(inf.Subtract(inf).IsNaN());
			Assert.True(N(1).Subtract(inf).IsNegativeInfinity());
			Assert.True(inf.Multiply(N(0)).IsNaN());
			Assert.True(ninf.Multiply(N(-2)).IsPositiveInfinity());
			Assert.True(N(-3).Divide(N(0)).IsNegativeInfinity());
			Assert.True(N(0).Divide(N(0)).IsNaN());
			Assert.True(inf.Divide(ninf).IsNaN());
			// A finite value divided by infinity gives 0.
			Assert.Equal(0.0, N(3).Divide(inf).Get());
			// A negative base gives NaN, even with an integral exponent.
			Assert.True(N(-2).Power(N(2)).IsNaN());
			Assert.True(N(0).Power(N(-1)).IsPositiveInfinity());
			Assert.True(ninf.LessThan(N(1)) && N(1).LessThan(inf) && !ninf.LessThan(ninf));
			Assert.True(inf.GreaterThanOrEqual(inf) && !inf.GreaterThan(inf));
			// NaN makes every comparison false, NotEqual included, so NaN # NaN is false as well.
			Assert.False(nan.Equals(nan) || nan.NotEqual(nan) || nan.LessThan(N(1)) || nan.GreaterThanOrEqual(N(1)));
		}

		[Fact]
		public void ElementaryAndSpecialFunctions()
		{
			Assert.Equal(2.0, CMath.Sqrt(N(4)).Get());
			Assert.Equal(1.0, CMath.Ln(CMath.E).Get(), 15);
			Assert.Equal(2.0, CMath.Log(N(100)).Get(), 15);
			Assert.Equal(1.0, CMath.Exp(N(0)).Get());
			Assert.Equal(1.0, CMath.Sin(Numbers.op_Division(CMath.Pi, 2d)).Get(), 15);
			Assert.Equal(System.Math.Asinh(2.0), CMath.ArcSinh(N(2)).Get(), 14);
			Assert.Equal(System.Math.Atanh(0.5), CMath.ArcTanh(N(0.5)).Get(), 14);
			// Gamma(5) = 4! = 24, Gamma(0.5) = √π and Gamma(-0.5) = -2√π.
			Assert.Equal(24.0, CMath.Gamma(N(5)).Get(), 10);
			Assert.Equal(System.Math.Sqrt(System.Math.PI), CMath.Gamma(N(0.5)).Get(), 10);
			Assert.Equal(-2 * System.Math.Sqrt(System.Math.PI), CMath.Gamma(N(-0.5)).Get(), 10);
			// Beta(2,3) = Γ(2)Γ(3)/Γ(5) = 1·2/24 = 1/12.
			Assert.Equal(1.0 / 12, CMath.Beta(N(2), N(3)).Get(), 12);
			Assert.Equal(3.0, CMath.Max(N(3), N(-1)).Get());
			Assert.Equal(-1.0, CMath.Min(N(3), N(-1)).Get());
			Assert.Equal(2.0, CMath.Round(N(2.4)).Get());
			Assert.Equal(5.0, CMath.Pythag(N(3), N(4)).Get());
		}

		[Fact]
		public void ArcTanhNearZeroGoesThroughTheContinuedFraction()
		{
			// Small arguments take the continued-fraction route; the sign of the argument carries
			// through to the result.
			Assert.Equal(0.0500417292784913, CMath.ArcTanh(N(0.05)).Get(), 15);
			Assert.Equal(-0.0500417292784913, CMath.ArcTanh(N(-0.05)).Get(), 15);
			// At 1 the result is +infinity, and past 1 it is NaN.
			Assert.True(CMath.ArcTanh(N(1)).IsPositiveInfinity());
			Assert.True(CMath.ArcTanh(N(1.5)).IsNaN());
		}

		[Fact]
		public void NonFiniteFunctionResultLogsAWarning()
		{
			// Ln(0) and Max(NaN, 1) give non-finite results and are expected in the log; Sqrt(4)
			// is finite and must leave nothing there.
			string log = OpenLog();
			Assert.True(CMath.Ln(N(0)).IsNegativeInfinity());
			Assert.True(CMath.Max(Numbers.NaN, N(1)).IsNaN());
			CMath.Sqrt(N(4));
			string text = Read(log);
			Assert.Contains("WARNING 008: The function returned: negative infinity\noccurred at: Core.Math.Ln.", text);
			// A NaN argument and the NaN result it causes are both reported in a single entry,
			// under one location.
			Assert.Contains("WARNING 006: The argument sent to the function was: not a number\n        009: The function returned: not a number\noccurred at: Core.Math.Max.", text);
			Assert.DoesNotContain("Sqrt", text);
		}

		[Fact]
		public void SeriesFromCoefficientSourcesAndArrays()
		{
			// Every coefficient is 1, so the sum is 1 + x + x² + … = 1/(1 − x), which is 2 at x =
			// 0.5.
			Assert.Equal(2.0, Series.PowerSeries(new Coefficients(1, 1), N(0.5)).Get(), 14);
			// The numerator sums to 2 as above; the denominator coefficients 4, 0, 0, … sum to 4,
			// giving 2/4 = 0.5.
			Assert.Equal(0.5, Series.RationalSeries(new Coefficients(1, 1), new Coefficients(4, 0), N(0.5)).Get(), 14);
			// The ArcTanh coefficient pair yields atanh(x)/x, which ArcTanh multiplies back by x
			// near zero.
			Assert.Equal(System.Math.Atanh(0.05) / 0.05, Series.ContinuedFraction(new CMath.ArcTanhA(), new CMath.ArcTanhB(), N(0.05)).Get(), 14);
			// A null coefficient source gives NaN, not an exception.
			Assert.True(Series.PowerSeries(null, N(0.5)).IsNaN());
			Number[] a = { N(1), N(2), N(3) };
			// Coefficients 1, 2, 3 at x = 2 give 1 + 2·2 + 3·4 = 17.
			Assert.Equal(17.0, Series.TruncatedPowerSeries(a, N(2)).Get());
			// The denominator is 1 + 1·2 = 3, so the result is 17/3.
			Assert.Equal(17.0 / 3, Series.TruncatedRationalSeries(a, new[] { N(1), N(1) }, N(2)).Get(), 14);
			Assert.Equal(1.5, Series.TruncatedContinuedFraction(new[] { N(0), N(1), N(1) }, new[] { N(1), N(1), N(1) }, N(1)).Get(), 14);
			// Coefficient arrays of different lengths (3 and 1) give NaN.
			Assert.True(Series.TruncatedContinuedFraction(a, new[] { N(1) }, N(1)).IsNaN());
		}

		[Fact]
		public void VectorsConvertIndexComputeAndSort()
		{
			Arrays.Array v = V(3, -4), w = V(1, 2);
			Assert.Equal(-4.0, v[2].Get());
			Assert.Equal(new[] { 4.0, -2.0 }, D(Arrays.op_Addition(v, w)));
			Assert.Equal(new[] { 2.0, -6.0 }, D(Arrays.op_Subtraction(v, w)));
			Assert.Equal(new[] { 6.0, -8.0 }, D(Arrays.op_Multiply(2, v)));
			// 3·1 + (−4)·2 = −5; the norms below are |3| + |−4| = 7, √(9 + 16) = 5 and max(3, 4) =
			// 4.
			Assert.Equal(-5.0, v.Dot(w).Get());
			Assert.Equal(7.0, Arrays.OneNorm(v).Get());
			Assert.Equal(5.0, Arrays.TwoNorm(v).Get());
			Assert.Equal(4.0, Arrays.InfinityNorm(v).Get());
			Arrays.Array n = V(2, -4, 1);
			Number scale = N(0);
			// Normalize divides by the largest magnitude, 4, and hands that divisor back through
			// scale.
			n.Normalize(ref scale);
			Assert.Equal(4.0, scale.Get());
			Assert.Equal(new[] { 0.5, -1, 0.25 }, D(n));
			// GetSubArray(2, 3) takes elements 2 through 3 inclusive.
			Assert.Equal(new[] { -4.0, 1.0 }, D(V(2, -4, 1).GetSubArray(2, 3)));
			// A seeded generator keeps the 40 sort inputs the same on every run; Array.Sort gives
			// the expected order.
			var rnd = new Random(7);
			var x = new double[40];
			for (int i = 0; i < x.Length; i++) x[i] = rnd.Next(-50, 50);
			Arrays.Array s = V(x);
			s.Sort();
			Array.Sort(x);
			Assert.Equal(x, D(s));
		}

		[Fact]
		public void VectorMisuseLogsAndGivesNaNOrEmpty()
		{
			string log = OpenLog();
			Arrays.Array v = V(1, 2);
			// Index 3 on a length-2 vector reads NaN, a length mismatch gives a NaN dot product
			// and an empty sum, and a reversed range gives an empty subarray.
			Assert.True(v[3].IsNaN());
			Assert.True(v.Dot(V(1)).IsNaN());
			Assert.Equal(0, v.Add(V(1, 2, 3)).Length());
			Assert.Equal(0, v.GetSubArray(2, 1).Length());
			// Index 0 is below the 1-based range, so the write is refused and the vector keeps its
			// values.
			v[0] = N(9);
			Assert.Equal(new[] { 1.0, 2.0 }, D(v));
			string text = Read(log);
			Assert.Contains("occurred at: Core.Arrays.Array.Get.", text);
			Assert.Contains("WARNING 018", text);
			Assert.Contains("occurred at: Core.Arrays.Array.Set.", text);
		}

		static Matrices.Matrix M(double[,] x) => Matrices.MatrixReal64ToMatrix(x);

		[Fact]
		public void MatricesConvertSliceComputeAndNormalize()
		{
			Matrices.Matrix a = M(new double[,] { { 1, -2 }, { 3, 4 } });
			// Rows and columns are 1-based: row 2 is (3, 4) and column 2 is (−2, 4).
			Assert.Equal(new[] { 3.0, 4.0 }, D(a.GetRow(2)));
			Assert.Equal(new[] { -2.0, 4.0 }, D(a.GetColumn(2)));
			Assert.Equal(new[] { 1.0, 4.0 }, D(a.GetDiagonal()));
			Assert.True(Matrices.op_Equality(Matrices.op_Addition(a, a), M(new double[,] { { 2, -4 }, { 6, 8 } })));
			// [[1,−2],[3,4]]·[[1,0],[1,1]] = [[1 − 2, −2],[3 + 4, 4]] = [[−1,−2],[7,4]].
			Assert.True(Matrices.op_Equality(a.Dot(M(new double[,] { { 1, 0 }, { 1, 1 } })), M(new double[,] { { -1, -2 }, { 7, 4 } })));
			// (1·1 − 2·2, 3·1 + 4·2) = (−3, 11).
			Assert.Equal(new[] { -3.0, 11.0 }, D(a.Contract(V(1, 2))));
			// The outer product of a length-2 and a length-3 vector is a 2×3 matrix.
			Assert.True(Matrices.op_Equality(Matrices.VectorProduct(V(1, 2), V(3, 4, 5)), M(new double[,] { { 3, 4, 5 }, { 6, 8, 10 } })));
			// Column sums are 4 and 6, so the one-norm is 6; row sums are 3 and 7, so the infinity
			// norm is 7; the squares add to 1 + 4 + 9 + 16 = 30.
			Assert.Equal(6.0, Matrices.OneNorm(a).Get());
			Assert.Equal(7.0, Matrices.InfinityNorm(a).Get());
			Assert.Equal(System.Math.Sqrt(30), Matrices.FrobeniusNorm(a).Get(), 14);
			Matrices.Matrix n = M(new double[,] { { 0.5, -4 } });
			Number scale = N(0);
			// The largest magnitude is 4, so (0.5, −4) becomes (0.125, −1).
			n.Normalize(ref scale);
			Assert.Equal(4.0, scale.Get());
			Assert.True(Matrices.op_Equality(n, M(new double[,] { { 0.125, -1 } })));
			// Tiny entries still scale by their largest: 1e-20 / 1e-17 = 0.001.
			n = M(new double[,] { { 1e-17, 1e-20 } });
			n.Normalize(ref scale);
			Assert.Equal(0.001, n[1, 2].Get(), 15);
			Assert.True(n.IsARowVector() && !n.IsAColumnVector());
		}

		[Fact]
		public void LuSolvesInvertsAndGivesTheDeterminant()
		{
			// det = 2(−12) − 1(8) + 1(28 − 12) = −16, and x = (1, 1, 2) satisfies 2 + 1 + 2 = 5, 4
			// − 6 = −2 and −2 + 7 + 4 = 9.
			Matrices.Matrix a = M(new double[,] { { 2, 1, 1 }, { 4, -6, 0 }, { -2, 7, 2 } });
			var lu = new LinearAlgebra.Lu(0);
			lu.Factorize(a);
			Assert.Equal(3, lu.Rank());
			Assert.Equal(-16.0, lu.Determinant().Get(), 12);
			double[] x = D(lu.Solve(V(5, -2, 9)));
			// Rounding to 12 places absorbs floating error from the elimination.
			Assert.Equal(new[] { 1.0, 1.0, 2.0 }, Array.ConvertAll(x, d => System.Math.Round(d, 12)));
			Matrices.Matrix inv = lu.Inverse();
			// After refinement, A times the inverse must match the identity to 12 places.
			LinearAlgebra.RefineInverse(a, ref inv);
			Matrices.Matrix id = a.Dot(inv);
			for (int i = 1; i <= 3; i++)
				for (int j = 1; j <= 3; j++)
					Assert.Equal(i == j ? 1.0 : 0.0, id[i, j].Get(), 12);
		}

		[Fact]
		public void LuOfASingularOrNonSquareMatrixWarns()
		{
			string log = OpenLog();
			var lu = new LinearAlgebra.Lu(0);
			// The second row is twice the first, so the rank is 1, the determinant 0, Solve
			// returns an empty vector and the inverse holds infinity.
			lu.Factorize(M(new double[,] { { 1, 2 }, { 2, 4 } }));
			Assert.Equal(1, lu.Rank());
			Assert.Equal(0.0, lu.Determinant().Get());
			Assert.Equal(0, lu.Solve(V(1, 1)).Length());
			Assert.True(lu.Inverse()[1, 1].IsPositiveInfinity());
			// A 1×2 matrix is not square; the test expects a warning for this as well.
			lu.Factorize(M(new double[,] { { 1, 2 } }));
			string text = Read(log);
			Assert.Contains("WARNING 022", text);
			Assert.Contains("WARNING 024", text);
			Assert.Contains("WARNING 023", text);
		}

		/// <summary>
		/// Builds a Boolean array through its 1-based indexer.
		/// </summary>
		static Core.Boolean.Array B(params bool[] x)
		{
			var a = new Core.Boolean.Array(0);
			a.Initialize(x.Length);
			for (int i = 0; i < x.Length; i++) a[i + 1] = x[i];
			return a;
		}

		[Fact]
		public void BooleanArraysAndMatrices()
		{
			Core.Boolean.Array p = B(true, true, false), q = B(true, false, false);
			Assert.True(Core.Boolean.op_Equality(Core.Boolean.op_LogicalAnd(p, q), B(true, false, false)));
			Assert.True(Core.Boolean.op_Equality(p.Or(q), B(true, true, false)));
			Assert.True(Core.Boolean.op_Equality(Core.Boolean.op_Negation(p), B(false, false, true)));
			// Arrays of different lengths compare unequal.
			Assert.True(Core.Boolean.op_Inequality(p, q) && !p.Equals(B(true, true)));
			var m = new Core.Boolean.Matrix(0);
			m.Initialize(2, 2);
			m[1, 2] = true;
			var n = m.Not();
			Assert.True(n[1, 1] && !n[1, 2]);
			// De Morgan's law checked on matrices: m or n equals not (m and n).
			Assert.True(Core.Boolean.op_Equality(Core.Boolean.op_LogicalOr(m, n), Core.Boolean.op_Negation(m.And(n))));
			Assert.False(m.Equals(n));
			string log = OpenLog();
			// Index 0 and row 3 are out of range; both writes are dropped and each logs WARNING
			// 013.
			p[0] = true;
			m[3, 1] = true;
			Assert.True(p.Equals(B(true, true, false)) && !m[1, 1]);
			// Splitting on the code gives one more piece than there are occurrences, so the count
			// is 2.
			Assert.Equal(2, Read(log).Split("WARNING 013").Length - 1);
		}

		[Fact]
		public void StoreAndLoadRoundTripThroughDataFiles()
		{
			var bm = new Core.Boolean.Matrix(0);
			bm.Initialize(1, 2);
			bm[1, 2] = true;
			Number x = N(0);
			var v = new Arrays.Array(0);
			var m = new Matrices.Matrix(0);
			var b = new Core.Boolean.Array(0);
			var c = new Core.Boolean.Matrix(0);
			// Values are loaded in the order they were stored; each Load reads back exactly what
			// its matching Store wrote.
			WriteThenRead("core", bw =>
			{
				N(-2.5).Store(bw);
				V(1, 2, 3).Store(bw);
				M(new double[,] { { 1, 2 }, { 3, 4 }, { 5, 6 } }).Store(bw);
				B(true, false).Store(bw);
				bm.Store(bw);
			}, br =>
			{
				x.Load(br);
				v.Load(br);
				m.Load(br);
				b.Load(br);
				c.Load(br);
			});
			Assert.Equal(-2.5, x.Get());
			Assert.Equal(new[] { 1.0, 2, 3 }, D(v));
			Assert.True(Matrices.op_Equality(m, M(new double[,] { { 1, 2 }, { 3, 4 }, { 5, 6 } })));
			Assert.True(b.Equals(B(true, false)));
			Assert.True(c.Equals(bm));
		}

		[Fact]
		public void LogWritesEntriesAndCloseSummarizes()
		{
			string log = OpenLog();
			Log.Message("free text");
			Log.WarningMessage(13, 14, "Here");
			// 5000 is outside 1..999, so the entry becomes 000, and the negative second code adds
			// no line.
			Log.WarningMessage(5000, -1, "There");
			Assert.Equal("free text\n\nWARNING 013: An index was out of range\n        014: An empty array was returned\noccurred at: Here.\n\n"
				+ "WARNING 000: An invalid error number - valid numbers are in [1..999]\noccurred at: There.\n", Read(log));
			// Close reports on the console, so that output is captured to check the summary.
			var console = new StringWriter();
			TextWriter old = Console.Out;
			Console.SetOut(console);
			try { Log.Close(); } finally { Console.SetOut(old); }
			Assert.Contains("Warning messages have been logged to the file:\n   " + log, console.ToString());
			// Opens a fresh log again once Close has run.
			OpenLog();
		}

		[Fact]
		public void ErrorMessageLogsAndHaltsWithItsCode()
		{
			string log = OpenLog();
			var console = new StringWriter();
			TextWriter old = Console.Out;
			Console.SetOut(console);
			RTL.Halt halt;
			// ErrorMessage logs the entry, prints the fatal notice and throws Halt carrying its
			// second code, 19, as the return code.
			try { halt = Assert.Throws<RTL.Halt>(() => Log.ErrorMessage(22, 19, "Solver")); }
			finally { Console.SetOut(old); }
			Assert.Equal(19, halt.returnCode);
			Assert.Contains("ERROR   022: The matrix was singular; its inverse dosn't exist\n        019: The requested procedure was not executed\noccurred at: Solver.", Read(log));
			Assert.StartsWith("FATAL ERROR: read the log file:", console.ToString());
		}

		[Fact]
		public void DataAndTextFilesKeepOneBackupAndWarnOnAMissingFile()
		{
			StreamWriter sw = null;
			// Opening the same name three times leaves "v3" in the file and only the previous
			// contents, "v2", in the backup.
			for (int i = 1; i <= 3; i++)
			{
				TextFiles.OpenWriter("notes.any", ref sw);
				sw.Write("v" + i);
				TextFiles.CloseWriter(sw);
			}
			// The test expects the extension given by the caller to be replaced: "notes.any" is
			// found as "notes" and backed up as notes.txt.bak.
			Assert.True(TextFiles.FileExists("notes"));
			StreamReader sr = null;
			TextFiles.OpenReader("notes", ref sr);
			Assert.Equal("v3", sr.ReadToEnd());
			TextFiles.CloseReader(sr);
			// Files live in an iofiles folder beside the assembly.
			string dir = Path.Combine(Path.GetDirectoryName(typeof(TextFiles).Assembly.Location), "iofiles");
			Assert.Equal("v2", File.ReadAllText(Path.Combine(dir, "notes.txt.bak")));
			BinaryWriter bw = null;
			DataFiles.OpenWriter("twice", ref bw);
			DataFiles.CloseWriter(bw);
			DataFiles.OpenWriter("twice", ref bw);
			DataFiles.CloseWriter(bw);
			// A data file is found under the name "twice.bin" even though it was written under
			// "twice", and its backup is named twice.dat.bak.
			Assert.True(File.Exists(Path.Combine(dir, "twice.dat.bak")) && DataFiles.FileExists("twice.bin"));

			string log = OpenLog();
			BinaryReader br = null;
			Assert.False(DataFiles.FileExists("missing"));
			// Opening a missing file leaves the reader null and logs 001 for data files and 002
			// for text files.
			DataFiles.OpenReader("missing", ref br);
			TextFiles.OpenReader("missing", ref sr);
			Assert.Null(br);
			string text = Read(log);
			Assert.Contains("WARNING 001: The requested binary data file does not exist\noccurred at: Core.DataFiles.OpenReader.", text);
			Assert.Contains("WARNING 002", text);
		}
	}
}
