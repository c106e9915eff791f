/*
 * Provides numeric routines over Numbers.Number. Series evaluates continued fractions, power
 * series and their ratios in two ways: open-ended, through EvaluateSeries objects that supply
 * coefficients by index and raise eos to stop, or truncated, over fixed coefficient arrays. Math
 * wraps System.Math functions and adds overflow-aware inverse hyperbolics and a Lanczos gamma and
 * beta. It logs a warning through LogAWarning whenever a result is not finite. ArcTanh ties the
 * two classes together: for inputs near zero it passes new ArcTanhA and ArcTanhB coefficient
 * objects to Series.ContinuedFraction.
 */
using System;
namespace Galnelin.Core
{
	public sealed class Series
	{
		/// <summary>
		/// Set to Epsilon squared in the static constructor; any intermediate whose magnitude falls
		/// below it is replaced by tiny, so later divisions by it never divide by zero.
		/// </summary>
		private static Numbers.Number tiny;
		/// <summary>
		/// Set to ten times Epsilon; a step factor or term change closer than this counts as
		/// converged.
		/// </summary>
		private static Numbers.Number tolerance;
		/// <summary>
		/// Evaluates b0 + a1/(b1 + a2/(b2 + ...)) by the modified Lentz recurrences, with a
		/// supplying numerators from index 1 and b denominators from index 0. Both objects are cast
		/// to EvaluateSeries, so any other type throws InvalidCastException, while a null object or
		/// a non-finite x returns NaN.
		/// </summary>
		public static Numbers.Number ContinuedFraction(object a, object b, Numbers.Number x)
		{
			Numbers.Number c = new Numbers.Number(0);
			Numbers.Number f = new Numbers.Number(0);
			Numbers.Number g = new Numbers.Number(0);
			Numbers.Number h = new Numbers.Number(0);
			Numbers.Number i = new Numbers.Number(0);
			Numbers.Number j = new Numbers.Number(0);
			Numbers.Number k = new Numbers.Number(0);
			if (a != null && b != null && x.IsFinite())
			{
				int l = 0;
				int m = 0;
				f = ((EvaluateSeries)b).GetCoef(m, x);
				// A zero b0 would make the first c/g undefined, so the start value is clamped to
				// tiny; ArcTanhB returns 0 for index 0, so ArcTanh always starts here with tiny.
				if (Numbers.op_LessThan(f.Magnitude(), tiny))
				{
					k = tiny;
				}
				else
				{
					k = f;
				}
				// g carries the running ratio C and h the reciprocal denominator D; D starts at 0,
				// so the first pass gives D = 1/b1.
				g = k;
				Numbers.op_Assign(ref h, 0d);
				bool n = false;
				bool r;
				do
				{
					l = checked(l + 1);
					c = ((EvaluateSeries)a).GetCoef(l, x);
					m = checked(m + 1);
					f = ((EvaluateSeries)b).GetCoef(m, x);
					g = Numbers.op_Addition(f, Numbers.op_Division(c, g));
					// Any value of smaller magnitude, including a negative one, is replaced with
					// the positive tiny, which keeps the next division finite.
					if (Numbers.op_LessThan(g.Magnitude(), tiny))
					{
						g = tiny;
					}
					h = Numbers.op_Addition(f, Numbers.op_Multiply(c, h));
					if (Numbers.op_LessThan(h.Magnitude(), tiny))
					{
						h = tiny;
					}
					// h now holds D = 1/(b + a*D), and i = C*D is the factor by which this pass
					// changes the estimate k.
					h = Numbers.op_Division(1d, h);
					i = Numbers.op_Multiply(g, h);
					k = Numbers.op_Multiply(i, k);
					// r keeps the previous pass's test, so two consecutive factors within
					// tolerance of 1 are needed; eos from either object or an infinite k also ends
					// the loop, and ArcTanhA/B raise eos at index 1001, bounding it to 1001
					// passes.
					r = n;
					j = Numbers.op_Subtraction(i, 1d);
					n = Numbers.op_LessThan(j.Magnitude(), tolerance);
				}
				while (!((r && n) || ((EvaluateSeries)a).eos || ((EvaluateSeries)b).eos || k.IsInfinite()));
			}
			else
			{
				k = Numbers.NaN;
			}
			return k;
		}
		/// <summary>
		/// Applies the same recurrences as ContinuedFraction to fixed arrays, with each numerator
		/// scaled by x, no clamping inside the loop and no convergence test, so every pair up to
		/// the end is used; unequal lengths or a non-finite x give NaN.
		/// </summary>
		public static Numbers.Number TruncatedContinuedFraction(Numbers.Number[] a, Numbers.Number[] b, Numbers.Number x)
		{
			checked
			{
				int lengthA = a.GetLength(0);
				int lengthB = b.GetLength(0);
				Numbers.Number c = new Numbers.Number(0);
				Numbers.Number d = new Numbers.Number(0);
				Numbers.Number result = new Numbers.Number(0);
				if (lengthA == lengthB && x.IsFinite())
				{
					// A near-zero b[0] is overwritten with tiny in the caller's own array, so the
					// change persists after the call.
					if (Numbers.op_LessThan(b[0].Magnitude(), tiny))
					{
						b[0] = tiny;
					}
					result = b[0];
					c = result;
					Numbers.op_Assign(ref d, 0d);
					int k = 1;
					// The do-while reads index 1 before its test, so both arrays need at least two
					// entries and a[0] is never read. Example a = [_, 1], b = [1, 1], x = 1: c = 1
					// + 1/1 = 2, d = 1/(1 + 0) = 1, result = 1*2*1 = 2, which is 1 + 1/1.
					do
					{
						c = Numbers.op_Addition(b[k], Numbers.op_Division(Numbers.op_Multiply(a[k], x), c));
						d = Numbers.op_Division(1d, Numbers.op_Addition(b[k], Numbers.op_Multiply(Numbers.op_Multiply(a[k], x), d)));
						result = Numbers.op_Multiply(Numbers.op_Multiply(c, d), result);
						k++;
					}
					while (k != lengthA);
				}
				else
				{
					result = Numbers.NaN;
				}
				return result;
			}
		}
		/// <summary>
		/// Sums a0 + a1*x + a2*x^2 + ..., where power holds x^n and each coefficient comes from
		/// GetCoef; it stops after two consecutive terms below tolerance, on eos, or on overflow.
		/// </summary>
		public static Numbers.Number PowerSeries(object a, Numbers.Number x)
		{
			Numbers.Number coef = new Numbers.Number(0);
			Numbers.Number change = new Numbers.Number(0);
			Numbers.Number sum = new Numbers.Number(0);
			Numbers.Number previousSum = new Numbers.Number(0);
			Numbers.Number power = new Numbers.Number(0);
			if (a != null && x.IsFinite())
			{
				int n = 0;
				sum = ((EvaluateSeries)a).GetCoef(n, x);
				Numbers.op_Assign(ref power, 1d);
				bool converged = false;
				bool wasConverged;
				do
				{
					previousSum = sum;
					n = checked(n + 1);
					coef = ((EvaluateSeries)a).GetCoef(n, x);
					// power is multiplied before use, so at step n it holds x^n: n = 1 gives x, n
					// = 2 gives x^2.
					power = Numbers.op_Multiply(x, power);
					sum = Numbers.op_Addition(previousSum, Numbers.op_Multiply(coef, power));
					// The previous test is kept so a single small change, such as from one zero
					// coefficient, does not end the sum early.
					wasConverged = converged;
					change = Numbers.op_Subtraction(sum, previousSum);
					converged = Numbers.op_LessThan(change.Magnitude(), tolerance);
				}
				while (!((wasConverged && converged) || ((EvaluateSeries)a).eos || sum.IsInfinite()));
			}
			else if (x.IsPositiveInfinity())
			{
				// Reached for x = +infinity whatever a holds; a null a with finite x, -infinity
				// and NaN all give NaN.
				sum = Numbers.PositiveInfinity;
			}
			else
			{
				sum = Numbers.NaN;
			}
			return sum;
		}
		/// <summary>
		/// Evaluates a[0] + a[1]*x + ... + a[n-1]*x^(n-1) by Horner's rule from the top coefficient
		/// down. Example a = [1, 2, 3], x = 2: 3*2 = 6, then (2 + 6)*2 = 16, then 1 + 16 = 17 = 1 +
		/// 4 + 12.
		/// </summary>
		public static Numbers.Number TruncatedPowerSeries(Numbers.Number[] a, Numbers.Number x)
		{
			checked
			{
				Numbers.Number result = new Numbers.Number(0);
				if (x.IsFinite())
				{
					int n = a.GetLength(0);
					result = Numbers.op_Multiply(a[n - 1], x);
					for (int k = n - 2; k >= 1; k += -1)
					{
						result = Numbers.op_Multiply(Numbers.op_Addition(a[k], result), x);
					}
					result = Numbers.op_Addition(a[0], result);
				}
				else
				{
					// +infinity maps to +infinity without reading the coefficients; -infinity and
					// NaN give NaN.
					result = x.IsPositiveInfinity() ? Numbers.PositiveInfinity : Numbers.NaN;
				}
				return result;
			}
		}
		/// <summary>
		/// Each PowerSeries call runs to its own convergence or eos. An object whose eos is already
		/// set stops after one step, giving only a0 + a1*x, so each needs eos clear on entry to be
		/// summed further.
		/// </summary>
		public static Numbers.Number RationalSeries(object a, object b, Numbers.Number x)
		{
			Numbers.Number denominator = new Numbers.Number(0);
			Numbers.Number numerator = new Numbers.Number(0);
			Numbers.Number result = new Numbers.Number(0);
			if (a != null && b != null && x.IsFinite())
			{
				numerator = PowerSeries(a, x);
				denominator = PowerSeries(b, x);
				result = Numbers.op_Division(numerator, denominator);
			}
			else
			{
				result = Numbers.NaN;
			}
			return result;
		}
		/// <summary>
		/// Unlike TruncatedPowerSeries, x = +infinity gives NaN here, because the non-finite check
		/// comes first.
		/// </summary>
		public static Numbers.Number TruncatedRationalSeries(Numbers.Number[] a, Numbers.Number[] b, Numbers.Number x)
		{
			Numbers.Number denominator = new Numbers.Number(0);
			Numbers.Number numerator = new Numbers.Number(0);
			Numbers.Number result = new Numbers.Number(0);
			if (x.IsFinite())
			{
				numerator = TruncatedPowerSeries(a, x);
				denominator = TruncatedPowerSeries(b, x);
				result = Numbers.op_Division(numerator, denominator);
			}
			else
			{
				result = Numbers.NaN;
			}
			return result;
		}
		static Series()
		{
			tiny = new Numbers.Number(0);
			tolerance = new Numbers.Number(0);
			// Both values derive from Numbers.Epsilon, so changing it moves every clamp and
			// convergence test in Series.
			tiny = Numbers.op_Multiply(Numbers.Epsilon, Numbers.Epsilon);
			tolerance = Numbers.op_Multiply(10d, Numbers.Epsilon);
		}
		public static void _empty()
		{
		}
		/// <summary>
		/// The private constructor stops callers from creating instances; all members are static.
		/// </summary>
		private Series()
		{
		}
	}
	public sealed class Math
	{
		/// <summary>
		/// Supplies the numerators of 1/(1 - x^2/(3 - 4x^2/(5 - 9x^2/(7 - ...)))), which ArcTanh
		/// multiplies by x. eos starts false and is never cleared, so each instance serves one
		/// evaluation.
		/// </summary>
		public sealed class ArcTanhA : EvaluateSeries
		{
			private bool eos_default;
			public bool eos
			{
				get
				{
					return this.eos_default;
				}
				set
				{
					this.eos_default = value;
				}
			}
			/// <summary>
			/// Numerator coefficients: 1 for n = 1, then -(n - 1)^2 * x^2; once n passes
			/// maxIterations it sets eos, which makes ContinuedFraction stop.
			/// </summary>
			public Numbers.Number GetCoef(int n, Numbers.Number x)
			{
				Numbers.Number result = new Numbers.Number(0);
				// Example n = 3: -(2)*2 = -4, then times x^2 gives -4x^2; n = 1 yields 1 unscaled.
				result.Set((n == 1) ? 1 : checked(-(n - 1) * (n - 1)));
				if (n > 1)
				{
					result = Numbers.op_Multiply(result, Numbers.op_Multiply(x, x));
				}
				if (n > Math.maxIterations)
				{
					this.eos = true;
				}
				return result;
			}
			public ArcTanhA()
			{
				this.eos = false;
			}
		}
		/// <summary>
		/// Supplies the denominators of the same fraction, 2n - 1 for n of 1 or more (1, 3, 5, 7,
		/// ...); index 0 returns 0, so ContinuedFraction starts from tiny.
		/// </summary>
		public sealed class ArcTanhB : EvaluateSeries
		{
			private bool eos_default;
			public bool eos
			{
				get
				{
					return this.eos_default;
				}
				set
				{
					this.eos_default = value;
				}
			}
			public Numbers.Number GetCoef(int n, Numbers.Number x)
			{
				Numbers.Number result = new Numbers.Number(0);
				result.Set((n == 0) ? 0 : checked(2 * n - 1));
				// Uses the same limit as ArcTanhA; ContinuedFraction asks both for index 1001 in
				// the same pass, so both flags rise together.
				if (n > Math.maxIterations)
				{
					this.eos = true;
				}
				return result;
			}
			public ArcTanhB()
			{
				this.eos = false;
			}
		}
		/// <summary>
		/// Eleven coefficients for LnGammaFn, set in the static constructor along with
		/// lanczosGamma, the shift added in its power base.
		/// </summary>
		private static Numbers.Number[] lanczos;
		private static Numbers.Number lanczosGamma;
		/// <summary>
		/// Holds ln(2*sqrt(E/Pi)), the constant term of LnGammaFn.
		/// </summary>
		private static Numbers.Number lnTwoRootEOnPi;
		private static Numbers.Number nearInfinity;
		public static Numbers.Number E;
		public static Numbers.Number Pi;
		/// <summary>
		/// Caps continued-fraction indices; ArcTanhA and ArcTanhB raise eos past it.
		/// </summary>
		private static int maxIterations;
		private static System.Random randomGenerator;
		private static double zero;
		private static double one;
		/// <summary>
		/// Logs only when output is not finite. The first code reflects the input: -1 finite, 4
		/// +infinity, 5 -infinity, 6 anything else such as NaN. The second reflects the output: 7
		/// +infinity, 8 -infinity, 9 otherwise. Example Sqrt(-1): finite input and NaN output give
		/// (-1, 9).
		/// </summary>
		private static void LogAWarning(Numbers.Number input, Numbers.Number output, string function)
		{
			string text = "Core.Math." + function;
			if (!output.IsFinite())
			{
				if (input.IsFinite())
				{
					if (output.IsPositiveInfinity())
					{
						Galnelin.Core.Log.WarningMessage(-1, 7, text);
						return;
					}
					if (output.IsNegativeInfinity())
					{
						Galnelin.Core.Log.WarningMessage(-1, 8, text);
						return;
					}
					Galnelin.Core.Log.WarningMessage(-1, 9, text);
					return;
				}
				else
				{
					if (input.IsPositiveInfinity())
					{
						if (output.IsPositiveInfinity())
						{
							Galnelin.Core.Log.WarningMessage(4, 7, text);
							return;
						}
						if (output.IsNegativeInfinity())
						{
							Galnelin.Core.Log.WarningMessage(4, 8, text);
							return;
						}
						Galnelin.Core.Log.WarningMessage(4, 9, text);
						return;
					}
					else
					{
						if (input.IsNegativeInfinity())
						{
							if (output.IsPositiveInfinity())
							{
								Galnelin.Core.Log.WarningMessage(5, 7, text);
								return;
							}
							if (output.IsNegativeInfinity())
							{
								Galnelin.Core.Log.WarningMessage(5, 8, text);
								return;
							}
							Galnelin.Core.Log.WarningMessage(5, 9, text);
							return;
						}
						else
						{
							if (output.IsPositiveInfinity())
							{
								Galnelin.Core.Log.WarningMessage(6, 7, text);
								return;
							}
							if (output.IsNegativeInfinity())
							{
								Galnelin.Core.Log.WarningMessage(6, 8, text);
								return;
							}
							Galnelin.Core.Log.WarningMessage(6, 9, text);
							return;
						}
					}
				}
			}
		}
		/// <summary>
		/// Runs the single-input check once per argument, so a non-finite result is logged twice,
		/// even when only one input caused it.
		/// </summary>
		private static void LogAWarning2(Numbers.Number input1, Numbers.Number input2, Numbers.Number output, string function)
		{
			Math.LogAWarning(input1, output, function);
			Math.LogAWarning(input2, output, function);
		}
		/// <summary>
		/// Each call draws from the one System.Random created in the static constructor; values lie
		/// in [0, 1).
		/// </summary>
		public static Numbers.Number Random()
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, Math.randomGenerator.NextDouble());
			return result;
		}
		/// <summary>
		/// Returns x only when x &gt; y holds; otherwise it returns y, so ties give y. When the
		/// comparison fails and either input is NaN, the result is NaN.
		/// </summary>
		public static Numbers.Number Max(Numbers.Number x, Numbers.Number y)
		{
			Numbers.Number result = new Numbers.Number(0);
			if (Numbers.op_GreaterThan(x, y))
			{
				result = x;
			}
			else if (!x.IsNaN() && !y.IsNaN())
			{
				result = y;
			}
			else
			{
				result = Numbers.NaN;
			}
			Math.LogAWarning2(x, y, result, "Max");
			return result;
		}
		/// <summary>
		/// Mirrors Max: ties return y, and a failed x &lt; y with either input NaN gives NaN.
		/// </summary>
		public static Numbers.Number Min(Numbers.Number x, Numbers.Number y)
		{
			Numbers.Number result = new Numbers.Number(0);
			if (Numbers.op_LessThan(x, y))
			{
				result = x;
			}
			else if (!x.IsNaN() && !y.IsNaN())
			{
				result = y;
			}
			else
			{
				result = Numbers.NaN;
			}
			Math.LogAWarning2(x, y, result, "Min");
			return result;
		}
		/// <summary>
		/// Infinities pass through unchanged and NaN becomes Numbers.NaN, so only finite values
		/// reach System.Math.Ceiling.
		/// </summary>
		public static Numbers.Number Ceiling(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			if (x.IsFinite())
			{
				Numbers.op_Assign(ref result, System.Math.Ceiling(x.Get()));
			}
			else if (x.IsNaN())
			{
				result = Numbers.NaN;
			}
			else
			{
				result = x;
			}
			Math.LogAWarning(x, result, "Ceiling");
			return result;
		}
		public static Numbers.Number Floor(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			if (x.IsFinite())
			{
				Numbers.op_Assign(ref result, System.Math.Floor(x.Get()));
			}
			else if (x.IsNaN())
			{
				result = Numbers.NaN;
			}
			else
			{
				result = x;
			}
			Math.LogAWarning(x, result, "Floor");
			return result;
		}
		public static Numbers.Number Round(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			if (x.IsFinite())
			{
				// System.Math.Round without a mode rounds midpoints to the even neighbour: 2.5
				// gives 2, 3.5 gives 4, -2.5 gives -2.
				Numbers.op_Assign(ref result, System.Math.Round(x.Get()));
			}
			else if (x.IsNaN())
			{
				result = Numbers.NaN;
			}
			else
			{
				result = x;
			}
			Math.LogAWarning(x, result, "Round");
			return result;
		}
		public static Numbers.Number Abs(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			result = x.Magnitude();
			Math.LogAWarning(x, result, "Abs");
			return result;
		}
		public static Numbers.Number Sign(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			// Both signed zeros fall to 0, because neither > 0 nor < -0 holds; NaN also returns 0.
			// Every result is finite, so LogAWarning never logs here.
			if (x.IsFinite())
			{
				if (Numbers.op_GreaterThan(x, 0d))
				{
					Numbers.op_Assign(ref result, 1);
				}
				else if (Numbers.op_LessThan(x, -0d))
				{
					Numbers.op_Assign(ref result, -1);
				}
				else
				{
					Numbers.op_Assign(ref result, 0);
				}
			}
			else if (x.IsPositiveInfinity())
			{
				Numbers.op_Assign(ref result, 1);
			}
			else if (x.IsNegativeInfinity())
			{
				Numbers.op_Assign(ref result, -1);
			}
			else
			{
				Numbers.op_Assign(ref result, 0);
			}
			Math.LogAWarning(x, result, "Sign");
			return result;
		}
		public static Numbers.Number Sqrt(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			// There is no range check: System.Math.Sqrt returns NaN for negative input, which
			// LogAWarning then reports.
			Numbers.op_Assign(ref result, System.Math.Sqrt(x.Get()));
			Math.LogAWarning(x, result, "Sqrt");
			return result;
		}
		/// <summary>
		/// Computes sqrt(x^2 + y^2) by factoring out the larger magnitude, so the squared ratio
		/// stays at most 1 and large inputs do not overflow. Example x = 3, y = 4: ratio 0.75,
		/// 4*sqrt(1.5625) = 5.
		/// </summary>
		public static Numbers.Number Pythag(Numbers.Number x, Numbers.Number y)
		{
			Numbers.Number absX = new Numbers.Number(0);
			Numbers.Number absY = new Numbers.Number(0);
			Numbers.Number result = new Numbers.Number(0);
			Numbers.Number ratio = new Numbers.Number(0);
			absX = Math.Abs(x);
			absY = Math.Abs(y);
			if (Numbers.op_GreaterThan(absX, absY))
			{
				ratio = Numbers.op_Division(absY, absX);
				result = Numbers.op_Multiply(absX, Math.Sqrt(Numbers.op_Addition(1, Numbers.op_Multiply(ratio, ratio))));
			}
			else if (Numbers.op_Equality(absY, 0))
			{
				// Reaching here means both magnitudes are zero, and returning 0 directly avoids
				// the 0/0 ratio.
				Numbers.op_Assign(ref result, 0);
			}
			else
			{
				// Reached when absX is at most absY and absY is nonzero, so equal magnitudes give
				// absY*sqrt(2).
				ratio = Numbers.op_Division(absX, absY);
				result = Numbers.op_Multiply(absY, Math.Sqrt(Numbers.op_Addition(1, Numbers.op_Multiply(ratio, ratio))));
			}
			Math.LogAWarning2(x, y, result, "Pythag");
			return result;
		}
		public static Numbers.Number Log(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			// Base-10 logarithm; Ln below is the natural one.
			Numbers.op_Assign(ref result, System.Math.Log10(x.Get()));
			Math.LogAWarning(x, result, "Log");
			return result;
		}
		public static Numbers.Number Ln(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Log(x.Get()));
			Math.LogAWarning(x, result, "Ln");
			return result;
		}
		public static Numbers.Number Exp(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Exp(x.Get()));
			Math.LogAWarning(x, result, "Exp");
			return result;
		}
		public static Numbers.Number Sin(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Sin(x.Get()));
			Math.LogAWarning(x, result, "Sin");
			return result;
		}
		public static Numbers.Number Cos(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Cos(x.Get()));
			Math.LogAWarning(x, result, "Cos");
			return result;
		}
		public static Numbers.Number Tan(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Tan(x.Get()));
			Math.LogAWarning(x, result, "Tan");
			return result;
		}
		public static Numbers.Number ArcSin(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Asin(x.Get()));
			Math.LogAWarning(x, result, "ArcSin");
			return result;
		}
		public static Numbers.Number ArcCos(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Acos(x.Get()));
			Math.LogAWarning(x, result, "ArcCos");
			return result;
		}
		public static Numbers.Number ArcTan(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Atan(x.Get()));
			Math.LogAWarning(x, result, "ArcTan");
			return result;
		}
		public static Numbers.Number ArcTan2(Numbers.Number y, Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Atan2(y.Get(), x.Get()));
			// The warning check receives x before y, the reverse of the order passed to Atan2.
			Math.LogAWarning2(x, y, result, "ArcTan2");
			return result;
		}
		public static Numbers.Number Sinh(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Sinh(x.Get()));
			Math.LogAWarning(x, result, "Sinh");
			return result;
		}
		public static Numbers.Number Cosh(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Cosh(x.Get()));
			Math.LogAWarning(x, result, "Cosh");
			return result;
		}
		public static Numbers.Number Tanh(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			Numbers.op_Assign(ref result, System.Math.Tanh(x.Get()));
			Math.LogAWarning(x, result, "Tanh");
			return result;
		}
		public static Numbers.Number ArcSinh(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			if (x.IsFinite())
			{
				if (Numbers.op_LessThan(x, -0d))
				{
					// Uses asinh(-x) = -asinh(x), so the formulas below only see positive x.
					result = Numbers.op_Subtraction(Math.ArcSinh(Numbers.op_Subtraction(x)));
				}
				else if (Numbers.op_LessThanOrEqual(x, 0d))
				{
					// x <= 0 here catches both signed zeros, which return 0.
					Numbers.op_Assign(ref result, 0);
				}
				else if (Numbers.op_LessThan(x, Math.nearInfinity))
				{
					// sqrt(x)*sqrt(x + 1/x) equals sqrt(x^2 + 1) without forming x^2, which
					// overflows near nearInfinity; at or beyond nearInfinity x^2 + 1 is x^2, so
					// the result is ln(x) + ln(2).
					result = Math.Ln(Numbers.op_Addition(x, Numbers.op_Multiply(Math.Sqrt(x), Math.Sqrt(Numbers.op_Addition(x, Numbers.op_Division(1, x))))));
				}
				else
				{
					result = Numbers.op_Addition(Math.Ln(x), Math.Ln(Numbers.Int32ToNumber(2)));
				}
			}
			else if (x.IsPositiveInfinity())
			{
				result = Numbers.PositiveInfinity;
			}
			else if (x.IsNegativeInfinity())
			{
				result = Numbers.NegativeInfinity;
			}
			else
			{
				result = Numbers.NaN;
			}
			Math.LogAWarning(x, result, "ArcSinh");
			return result;
		}
		/// <summary>
		/// Defined for x of 1 or more only. Smaller finite x, -infinity and NaN give NaN, and x = 1
		/// returns exactly 0.
		/// </summary>
		public static Numbers.Number ArcCosh(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			if (x.IsFinite())
			{
				if (Numbers.op_LessThan(x, 1))
				{
					result = Numbers.NaN;
				}
				else if (Numbers.op_Equality(x, 1))
				{
					Numbers.op_Assign(ref result, 0);
				}
				else if (Numbers.op_LessThan(x, Math.nearInfinity))
				{
					// sqrt(x)*sqrt(x - 1/x) equals sqrt(x^2 - 1) without squaring x. Example x =
					// 2: sqrt(2)*sqrt(1.5) = sqrt(3), so ln(2 + 1.732) is about 1.317.
					result = Math.Ln(Numbers.op_Addition(x, Numbers.op_Multiply(Math.Sqrt(x), Math.Sqrt(Numbers.op_Subtraction(x, Numbers.op_Division(1, x))))));
				}
				else
				{
					result = Numbers.op_Addition(Math.Ln(x), Math.Ln(Numbers.Int32ToNumber(2)));
				}
			}
			else if (x.IsPositiveInfinity())
			{
				result = Numbers.PositiveInfinity;
			}
			else
			{
				result = Numbers.NaN;
			}
			Math.LogAWarning(x, result, "ArcCosh");
			return result;
		}
		/// <summary>
		/// Within (-1, 1), it uses 0.5*ln((1 + x)/(1 - x)) when |x| exceeds 0.1. Otherwise it uses
		/// x times a continued fraction, because there the ratio is near 1 and its logarithm loses
		/// digits to cancellation. x = 1 gives +infinity, x = -1 gives -infinity, and values beyond
		/// them or non-finite input give NaN.
		/// </summary>
		public static Numbers.Number ArcTanh(Numbers.Number x)
		{
			Numbers.Number result = new Numbers.Number(0);
			if (x.IsFinite())
			{
				if (Numbers.op_GreaterThan(x, 1))
				{
					result = Numbers.NaN;
				}
				else
				{
					if (Numbers.op_Equality(x, 1))
					{
						result = Numbers.PositiveInfinity;
					}
					else
					{
						// x = 0.1 itself fails this test and goes to the continued fraction, while
						// x = -0.1 takes the log form below.
						if (Numbers.op_GreaterThan(x, 0.1))
						{
							result = Numbers.op_Division(Math.Ln(Numbers.op_Division(Numbers.op_Addition(1, x), Numbers.op_Subtraction(1, x))), 2);
						}
						else
						{
							if (Numbers.op_GreaterThan(x, -0.1))
							{
								// New coefficient objects are needed on each call, because their
								// eos flags are set during evaluation and never cleared.
								Math.ArcTanhA a = new Math.ArcTanhA();
								Math.ArcTanhB b = new Math.ArcTanhB();
								result = Numbers.op_Multiply(x, Series.ContinuedFraction(a, b, x));
							}
							else
							{
								if (Numbers.op_GreaterThan(x, -1))
								{
									result = Numbers.op_Division(Math.Ln(Numbers.op_Division(Numbers.op_Addition(1, x), Numbers.op_Subtraction(1, x))), 2);
								}
								else
								{
									if (Numbers.op_Equality(x, -1))
									{
										result = Numbers.NegativeInfinity;
									}
									else
									{
										result = Numbers.NaN;
									}
								}
							}
						}
					}
				}
			}
			else
			{
				result = Numbers.NaN;
			}
			Math.LogAWarning(x, result, "ArcTanh");
			return result;
		}
		/// <summary>
		/// Takes z + 1 and returns ln(2*sqrt(E/Pi)) + (z + 0.5)*ln((z + 0.5 + lanczosGamma)/E) +
		/// ln(sum), where sum = lanczos[0] plus lanczos[i]/(z + i) for i = 1..10. Gamma uses the
		/// result as ln Gamma(z + 1).
		/// </summary>
		private static Numbers.Number LnGammaFn(Numbers.Number zPlusOne)
		{
			Numbers.Number sum = new Numbers.Number(0);
			Numbers.Number result = new Numbers.Number(0);
			Numbers.Number zPlusHalf = new Numbers.Number(0);
			Numbers.Number powerBase = new Numbers.Number(0);
			zPlusHalf = Numbers.op_Subtraction(zPlusOne, 0.5);
			sum = Math.lanczos[0];
			checked
			{
				for (int i = 1; i <= 10; i++)
				{
					sum = Numbers.op_Addition(sum, Numbers.op_Division(Math.lanczos[i], Numbers.op_Addition(zPlusOne, (double)(i - 1))));
				}
				powerBase = Numbers.op_Division(Numbers.op_Addition(zPlusHalf, Math.lanczosGamma), Math.E);
				result = Numbers.op_Addition(Numbers.op_Addition(Math.lnTwoRootEOnPi, Numbers.op_Multiply(zPlusHalf, Math.Ln(powerBase))), Math.Ln(sum));
				return result;
			}
		}
		public static Numbers.Number Gamma(Numbers.Number x)
		{
			Numbers.Number sine = new Numbers.Number(0);
			Numbers.Number result = new Numbers.Number(0);
			if (x.IsFinite())
			{
				if (Numbers.op_GreaterThan(x, 0d))
				{
					// Shifts with Gamma(x) = Gamma(x + 1)/x, so LnGammaFn gets an argument above
					// 1. Example x = 0.5: Gamma(1.5) is about 0.886, and dividing by 0.5 gives
					// about 1.772.
					result = Numbers.op_Division(Math.Exp(Math.LnGammaFn(Numbers.op_Addition(1, x))), x);
				}
				else
				{
					// For x of 0 or below, the reflection Gamma(x) = Pi/(sin(Pi*x)*Gamma(1 - x))
					// keeps LnGammaFn's argument at 1 or more; x = 0 gives sin(0) = 0 and returns
					// +infinity.
					sine = Math.Sin(Numbers.op_Multiply(Math.Pi, x));
					if (Numbers.op_Equality(sine, 0d))
					{
						result = Numbers.PositiveInfinity;
					}
					else
					{
						if (Numbers.op_Equality(sine, -0d))
						{
							result = Numbers.NegativeInfinity;
						}
						else
						{
							result = Numbers.op_Division(Math.Pi, Numbers.op_Multiply(sine, Math.Exp(Math.LnGammaFn(Numbers.op_Subtraction(1, x)))));
						}
					}
				}
			}
			else
			{
				// +infinity returns +infinity; -infinity and NaN give NaN.
				result = x.IsPositiveInfinity() ? Numbers.PositiveInfinity : Numbers.NaN;
			}
			Math.LogAWarning(x, result, "Gamma");
			return result;
		}
		/// <summary>
		/// Computes exp(ln Gamma(x) + ln Gamma(y) - ln Gamma(x + y)). Ln of a negative Gamma is
		/// NaN, so inputs where any of the three is negative, such as x = -0.5, give NaN.
		/// </summary>
		public static Numbers.Number Beta(Numbers.Number x, Numbers.Number y)
		{
			Numbers.Number result = new Numbers.Number(0);
			result = Math.Exp(Numbers.op_Subtraction(Numbers.op_Addition(Math.Ln(Math.Gamma(x)), Math.Ln(Math.Gamma(y))), Math.Ln(Math.Gamma(Numbers.op_Addition(x, y)))));
			Math.LogAWarning2(x, y, result, "Beta");
			return result;
		}
		static Math()
		{
			Math.lanczos = new Numbers.Number[11];
			Math.lanczosGamma = new Numbers.Number(0);
			Math.lnTwoRootEOnPi = new Numbers.Number(0);
			Math.nearInfinity = new Numbers.Number(0);
			Math.E = new Numbers.Number(0);
			Math.Pi = new Numbers.Number(0);
			// Each slot gets an object first, and all eleven values are replaced at the end of the
			// constructor.
			for (int i = 0; i < 11; i = checked(i + 1))
			{
				Math.lanczos[i] = new Numbers.Number(1);
			}
			// E and Pi are assigned before lnTwoRootEOnPi reads them; placing them after it would
			// compute with the zero values set above.
			Numbers.op_Assign(ref Math.E, System.Math.E);
			Numbers.op_Assign(ref Math.Pi, System.Math.PI);
			Math.zero = double.Parse("0.0E+0");
			Math.one = double.Parse("1.0E+0");
			Math.maxIterations = 1000;
			Math.lnTwoRootEOnPi = Math.Ln(Numbers.op_Multiply(2, Math.Sqrt(Numbers.op_Division(Math.E, Math.Pi))));
			// The square root of the largest number keeps x*x finite; ArcSinh and ArcCosh take
			// ln(x) + ln(2) at or above it.
			Math.nearInfinity = Math.Sqrt(Numbers.MaximumPositiveNumber);
			Math.randomGenerator = new System.Random();
			// lanczosGamma is assigned from a string through an op_Assign overload, while the
			// coefficients below use double literals.
			Numbers.op_Assign(ref Math.lanczosGamma, "1.0900511E+1");
			Numbers.op_Assign(ref Math.lanczos[0], 2.4857408913875359E-05d);
			Numbers.op_Assign(ref Math.lanczos[1], 1.0514237858172201d);
			Numbers.op_Assign(ref Math.lanczos[2], -3.4568709722201619d);
			Numbers.op_Assign(ref Math.lanczos[3], 4.5122770946689482d);
			Numbers.op_Assign(ref Math.lanczos[4], -2.9828522532357669d);
			Numbers.op_Assign(ref Math.lanczos[5], 1.0563971157712669d);
			Numbers.op_Assign(ref Math.lanczos[6], -0.19542877319164589d);
			Numbers.op_Assign(ref Math.lanczos[7], 0.017097054340444119d);
			Numbers.op_Assign(ref Math.lanczos[8], -0.00057192611740430578d);
			Numbers.op_Assign(ref Math.lanczos[9], 4.6339947335990561E-06d);
			Numbers.op_Assign(ref Math.lanczos[10], -2.7199490848860769E-09d);
		}
		public static void _empty()
		{
		}
		private Math()
		{
		}
	}
}
