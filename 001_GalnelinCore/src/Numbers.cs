/*
 * Wraps a double in the Number value type and decides, branch by branch, how NaN and the two
 * infinities behave in comparisons and arithmetic, rather than leaving those cases to plain double
 * operators. The static Numbers class converts each integer width, float, double and text into a
 * Number. Its op_ methods each take one Number and one primitive or string operand, convert the
 * other side to a Number, and pass both to the matching Number instance method. The static
 * constructor parses zero, one and two, measures machine epsilon by halving, and fills the shared
 * constants whose NaN and infinity values the arithmetic methods copy into their results. Number
 * also reads and writes itself through BinaryReader and BinaryWriter, prints itself in
 * space-padded E-notation, and its Parse accepts the NaN and Infinity spellings that its
 * formatting methods produce.
 */
using System;
using System.Globalization;
using System.IO;
using Galnelin.RTL;


namespace Galnelin.Core {
/// <summary>
/// Static holder for the shared constants, the conversions into Number and the mixed-operand
/// operator methods. Number is nested inside it, so Number can read the private zero and one fields
/// directly.
/// </summary>
public sealed class Numbers {
  /// <summary>
  /// Set only by the static constructor, by parsing invariant-culture text. Number.Initialize
  /// copies zero, and every sign test in the arithmetic methods compares against zero or one.
  /// </summary>
  static double zero;
  static double one;
  static double two;

  /// <summary>
  /// Machine epsilon as measured by EvalMachineEpsilon, which is 2^-52 (about 2.22e-16) for IEEE
  /// doubles. Number.Equals does not use it; Equals compares against double.Epsilon instead.
  /// </summary>
  public static Number Epsilon;
  /// <summary>
  /// Set to double.MaxValue scaled down by Epsilon, about 1.8e308 * 2.22e-16 ≈ 3.99e292, so it is
  /// far below the largest representable double.
  /// </summary>
  public static Number MaximumPositiveNumber;
  /// <summary>
  /// Set to double.Epsilon / Epsilon, which is 2^-1074 / 2^-52 = 2^-1022 ≈ 2.225e-308, the smallest
  /// normal double.
  /// </summary>
  public static Number MinimumPositiveNumber;
  /// <summary>
  /// NaN and the two infinities are the values that Magnitude, Negative and the arithmetic methods
  /// copy into their results whenever a special case is chosen.
  /// </summary>
  public static Number NaN;
  public static Number NegativeInfinity;
  public static Number PositiveInfinity;


  public static Number Card8ToNumber(byte x) {
    Number r = new Number(0); r.Set(Convert.ToDouble(x)); return r;  
  }

  public static Number Card16ToNumber(ushort x) {
    Number r = new Number(0); r.Set(Convert.ToDouble(x)); return r;  
  }

  public static Number Card32ToNumber(uint x) {
    Number r = new Number(0); r.Set(Convert.ToDouble(x)); return r;  
  }

  /// <summary>
  /// A ulong above 2^53 cannot be stored exactly and is rounded to the nearest double; for example,
  /// 2^53 + 1 becomes 2^53.
  /// </summary>
  public static Number Card64ToNumber(ulong x) {
    Number r = new Number(0); r.Set(Convert.ToDouble(x)); return r;  
  }

  public static Number Int8ToNumber(sbyte x) {
    Number r = new Number(0); r.Set(Convert.ToDouble(x)); return r;  
  }

  public static Number Int16ToNumber(short x) {
    Number r = new Number(0); r.Set(Convert.ToDouble(x)); return r;  
  }

  public static Number Int32ToNumber(int x) {
    Number r = new Number(0); r.Set(Convert.ToDouble(x)); return r;  
  }

  /// <summary>
  /// The same rounding applies to long values whose magnitude is above 2^53.
  /// </summary>
  public static Number Int64ToNumber(long x) {
    Number r = new Number(0); r.Set(Convert.ToDouble(x)); return r;  
  }

  /// <summary>
  /// Finite floats are passed through their shortest text form and parsed back as a double, so 0.1f
  /// becomes the double 0.1 and not 0.100000001490116. Both the ToString and the Parse call use the
  /// current culture.
  /// </summary>
  public static Number Real32ToNumber(float x) {
    double d; Number r = new Number(0);
    // Infinities and NaN are mapped to their double counterparts directly and never go through
    // text.
    if (!float.IsInfinity(x) && !float.IsNaN(x)) {
      d = double.Parse(x.ToString());
    } else if (float.IsPositiveInfinity(x)) {
      d = double.PositiveInfinity;
    } else if (float.IsNegativeInfinity(x)) {
      d = double.NegativeInfinity;
    } else {
      d = double.NaN;
    }
    r.Set(d); return r;
  }

  public static Number Real64ToNumber(double x) {
    Number r = new Number(0); r.Set(x); return r;
  }

  /// <summary>
  /// Delegates to Number.Parse, so the leading-space skipping, the first-token rule and the
  /// NaN/Infinity spellings described there apply here as well.
  /// </summary>
  public static Number StringToNumber(string x) {
    Number r = new Number(0); r.Parse(x); return r;
  }


  /// <summary>
  /// Each op_Assign overload replaces the referenced Number with a freshly converted one. Nothing
  /// from the old value is kept.
  /// </summary>
  public static void op_Assign(ref Number l, double r) {
    l = Real64ToNumber(r);
  }

  public static void op_Assign(ref Number l, float r) {
    l = Real32ToNumber(r);
  }

  public static void op_Assign(ref Number l, ulong r) {
    l = Card64ToNumber(r);
  }

  public static void op_Assign(ref Number l, uint r) {
    l = Card32ToNumber(r);
  }

  public static void op_Assign(ref Number l, ushort r) {
    l = Card16ToNumber(r);
  }

  public static void op_Assign(ref Number l, byte r) {
    l = Card8ToNumber(r);
  }

  public static void op_Assign(ref Number l, long r) {
    l = Int64ToNumber(r);
  }

  public static void op_Assign(ref Number l, int r) {
    l = Int32ToNumber(r);
  }

  public static void op_Assign(ref Number l, short r) {
    l = Int16ToNumber(r);
  }

  public static void op_Assign(ref Number l, sbyte r) {
    l = Int8ToNumber(r);
  }

  public static void op_Assign(ref Number l, string r) {
    l = StringToNumber(r);
  }


  /// <summary>
  /// With a single argument this is negation, not subtraction. It delegates to Number.Negative,
  /// which maps NaN to NaN and swaps the two infinities.
  /// </summary>
  public static Number op_Subtraction(Number x) {
    Number r = x.Negative(); return r;
  }

  /// <summary>
  /// The equality overloads convert the non-Number operand with the matching ToNumber method and
  /// call Number.Equals. A string operand is parsed again on each call, and a malformed string
  /// makes the comparison throw.
  /// </summary>
  public static bool op_Equality(Number l, Number r) {
    bool c = l.Equals(r); return c;
  }

  public static bool op_Equality(Number l, double r) {
    bool c = l.Equals(Numbers.Real64ToNumber(r)); return c;
  }

  public static bool op_Equality(Number l, float r) {
    bool c = l.Equals(Numbers.Real32ToNumber(r)); return c;
  }

  public static bool op_Equality(Number l, ulong r) {
    bool c = l.Equals(Numbers.Card64ToNumber(r)); return c;
  }

  public static bool op_Equality(Number l, uint r) {
    bool c = l.Equals(Numbers.Card32ToNumber(r)); return c;
  }

  public static bool op_Equality(Number l, ushort r) {
    bool c = l.Equals(Numbers.Card16ToNumber(r)); return c;
  }

  public static bool op_Equality(Number l, byte r) {
    bool c = l.Equals(Numbers.Card8ToNumber(r)); return c;
  }

  public static bool op_Equality(Number l, long r) {
    bool c = l.Equals(Numbers.Int64ToNumber(r)); return c;
  }

  public static bool op_Equality(Number l, int r) {
    bool c = l.Equals(Numbers.Int32ToNumber(r)); return c;
  }

  public static bool op_Equality(Number l, short r) {
    bool c = l.Equals(Numbers.Int16ToNumber(r)); return c;
  }

  public static bool op_Equality(Number l, sbyte r) {
    bool c = l.Equals(Numbers.Int8ToNumber(r)); return c;
  }

  public static bool op_Equality(Number l, string r) {
    bool c = l.Equals(Numbers.StringToNumber(r)); return c;
  }

  /// <summary>
  /// In the left-hand primitive forms, L is first set to zero and then overwritten by the
  /// conversion, so the comparison sees only the converted left value.
  /// </summary>
  public static bool op_Equality(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); bool c = L.Equals(r); return c;
  }

  public static bool op_Equality(float l, Number r) {
    Number L = new Number(0); L = Numbers.Real32ToNumber(l); bool c = L.Equals(r); return c;
  }

  public static bool op_Equality(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); bool c = L.Equals(r); return c;
  }

  public static bool op_Equality(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); bool c = L.Equals(r); return c;
  }

  public static bool op_Equality(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); bool c = L.Equals(r); return c;
  }

  public static bool op_Equality(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); bool c = L.Equals(r); return c;
  }

  public static bool op_Equality(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); bool c = L.Equals(r); return c;
  }

  public static bool op_Equality(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); bool c = L.Equals(r); return c;
  }

  public static bool op_Equality(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); bool c = L.Equals(r); return c;
  }

  public static bool op_Equality(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); bool c = L.Equals(r); return c;
  }

  public static bool op_Equality(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); bool c = L.Equals(r); return c;
  }


  /// <summary>
  /// The inequality overloads call NotEqual. Both Equals and NotEqual return false when either side
  /// is NaN, so for NaN != does not give the opposite of ==.
  /// </summary>
  public static bool op_Inequality(Number l, Number r) {
    bool c = l.NotEqual(r); return c;
  }

  public static bool op_Inequality(Number l, double r) {
    bool c = l.NotEqual(Numbers.Real64ToNumber(r)); return c;
  }

  public static bool op_Inequality(Number l, float r) {
    bool c = l.NotEqual(Numbers.Real32ToNumber(r)); return c;
  }

  public static bool op_Inequality(Number l, ulong r) {
    bool c = l.NotEqual(Numbers.Card64ToNumber(r)); return c;
  }

  public static bool op_Inequality(Number l, uint r) {
    bool c = l.NotEqual(Numbers.Card32ToNumber(r)); return c;
  }

  public static bool op_Inequality(Number l, ushort r) {
    bool c = l.NotEqual(Numbers.Card16ToNumber(r)); return c;
  }

  public static bool op_Inequality(Number l, byte r) {
    bool c = l.NotEqual(Numbers.Card8ToNumber(r)); return c;
  }

  public static bool op_Inequality(Number l, long r) {
    bool c = l.NotEqual(Numbers.Int64ToNumber(r)); return c;
  }

  public static bool op_Inequality(Number l, int r) {
    bool c = l.NotEqual(Numbers.Int32ToNumber(r)); return c;
  }

  public static bool op_Inequality(Number l, short r) {
    bool c = l.NotEqual(Numbers.Int16ToNumber(r)); return c;
  }

  public static bool op_Inequality(Number l, sbyte r) {
    bool c = l.NotEqual(Numbers.Int8ToNumber(r)); return c;
  }

  public static bool op_Inequality(Number l, string r) {
    bool c = l.NotEqual(Numbers.StringToNumber(r)); return c;
  }

  public static bool op_Inequality(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); bool c = L.NotEqual(r); return c;
  }

  public static bool op_Inequality(float l, Number r) {
    Number L = new Number(0); L = Numbers.Real32ToNumber(l); bool c = L.NotEqual(r); return c;
  }

  public static bool op_Inequality(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); bool c = L.NotEqual(r); return c;
  }

  public static bool op_Inequality(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); bool c = L.NotEqual(r); return c;
  }

  public static bool op_Inequality(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); bool c = L.NotEqual(r); return c;
  }

  public static bool op_Inequality(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); bool c = L.NotEqual(r); return c;
  }

  public static bool op_Inequality(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); bool c = L.NotEqual(r); return c;
  }

  public static bool op_Inequality(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); bool c = L.NotEqual(r); return c;
  }

  public static bool op_Inequality(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); bool c = L.NotEqual(r); return c;
  }

  public static bool op_Inequality(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); bool c = L.NotEqual(r); return c;
  }

  public static bool op_Inequality(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); bool c = L.NotEqual(r); return c;
  }


  /// <summary>
  /// The ordering overloads convert the other operand and call Number.LessThan. Any NaN operand
  /// yields false, and the infinities order as described at LessThan.
  /// </summary>
  public static bool op_LessThan(Number l, Number r) {
    bool c = l.LessThan(r); return c;
  }

  public static bool op_LessThan(Number l, double r) {
    bool c = l.LessThan(Numbers.Real64ToNumber(r)); return c;
  }

  public static bool op_LessThan(Number l, float r) {
    bool c = l.LessThan(Numbers.Real32ToNumber(r)); return c;
  }

  public static bool op_LessThan(Number l, ulong r) {
    bool c = l.LessThan(Numbers.Card64ToNumber(r)); return c;
  }

  public static bool op_LessThan(Number l, uint r) {
    bool c = l.LessThan(Numbers.Card32ToNumber(r)); return c;
  }

  public static bool op_LessThan(Number l, ushort r) {
    bool c = l.LessThan(Numbers.Card16ToNumber(r)); return c;
  }

  public static bool op_LessThan(Number l, byte r) {
    bool c = l.LessThan(Numbers.Card8ToNumber(r)); return c;
  }

  public static bool op_LessThan(Number l, long r) {
    bool c = l.LessThan(Numbers.Int64ToNumber(r)); return c;
  }

  public static bool op_LessThan(Number l, int r) {
    bool c = l.LessThan(Numbers.Int32ToNumber(r)); return c;
  }

  public static bool op_LessThan(Number l, short r) {
    bool c = l.LessThan(Numbers.Int16ToNumber(r)); return c;
  }

  public static bool op_LessThan(Number l, sbyte r) {
    bool c = l.LessThan(Numbers.Int8ToNumber(r)); return c;
  }

  public static bool op_LessThan(Number l, string r) {
    bool c = l.LessThan(Numbers.StringToNumber(r)); return c;
  }

  public static bool op_LessThan(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); bool c = L.LessThan(r); return c;
  }

  public static bool op_LessThan(float l, Number r) {
    Number L = new Number(0); L = Numbers.Real32ToNumber(l); bool c = L.LessThan(r); return c;
  }

  public static bool op_LessThan(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); bool c = L.LessThan(r); return c;
  }

  public static bool op_LessThan(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); bool c = L.LessThan(r); return c;
  }

  public static bool op_LessThan(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); bool c = L.LessThan(r); return c;
  }

  public static bool op_LessThan(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); bool c = L.LessThan(r); return c;
  }

  public static bool op_LessThan(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); bool c = L.LessThan(r); return c;
  }

  public static bool op_LessThan(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); bool c = L.LessThan(r); return c;
  }

  public static bool op_LessThan(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); bool c = L.LessThan(r); return c;
  }

  public static bool op_LessThan(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); bool c = L.LessThan(r); return c;
  }

  public static bool op_LessThan(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); bool c = L.LessThan(r); return c;
  }


  /// <summary>
  /// Calls LessThanOrEqual, which returns false for any NaN operand, so it can differ from !(l &gt;
  /// r).
  /// </summary>
  public static bool op_LessThanOrEqual(Number l, Number r) {
    bool c = l.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(Number l, double r) {
    bool c = l.LessThanOrEqual(Numbers.Real64ToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(Number l, float r) {
    bool c = l.LessThanOrEqual(Numbers.Real32ToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(Number l, ulong r) {
    bool c = l.LessThanOrEqual(Numbers.Card64ToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(Number l, uint r) {
    bool c = l.LessThanOrEqual(Numbers.Card32ToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(Number l, ushort r) {
    bool c = l.LessThanOrEqual(Numbers.Card16ToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(Number l, byte r) {
    bool c = l.LessThanOrEqual(Numbers.Card8ToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(Number l, long r) {
    bool c = l.LessThanOrEqual(Numbers.Int64ToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(Number l, int r) {
    bool c = l.LessThanOrEqual(Numbers.Int32ToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(Number l, short r) {
    bool c = l.LessThanOrEqual(Numbers.Int16ToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(Number l, sbyte r) {
    bool c = l.LessThanOrEqual(Numbers.Int8ToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(Number l, string r) {
    bool c = l.LessThanOrEqual(Numbers.StringToNumber(r)); return c;
  }

  public static bool op_LessThanOrEqual(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(float l, Number r) {
    Number L = new Number(0); L = Numbers.Real32ToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }

  public static bool op_LessThanOrEqual(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); bool c = L.LessThanOrEqual(r); return c;
  }


  /// <summary>
  /// Calls GreaterThan. NaN handling and infinity ordering are the mirror image of LessThan.
  /// </summary>
  public static bool op_GreaterThan(Number l, Number r) {
    bool c = l.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(Number l, double r) {
    bool c = l.GreaterThan(Numbers.Real64ToNumber(r)); return c;
  }

  public static bool op_GreaterThan(Number l, float r) {
    bool c = l.GreaterThan(Numbers.Real32ToNumber(r)); return c;
  }

  public static bool op_GreaterThan(Number l, ulong r) {
    bool c = l.GreaterThan(Numbers.Card64ToNumber(r)); return c;
  }

  public static bool op_GreaterThan(Number l, uint r) {
    bool c = l.GreaterThan(Numbers.Card32ToNumber(r)); return c;
  }

  public static bool op_GreaterThan(Number l, ushort r) {
    bool c = l.GreaterThan(Numbers.Card16ToNumber(r)); return c;
  }

  public static bool op_GreaterThan(Number l, byte r) {
    bool c = l.GreaterThan(Numbers.Card8ToNumber(r)); return c;
  }

  public static bool op_GreaterThan(Number l, long r) {
    bool c = l.GreaterThan(Numbers.Int64ToNumber(r)); return c;
  }

  public static bool op_GreaterThan(Number l, int r) {
    bool c = l.GreaterThan(Numbers.Int32ToNumber(r)); return c;
  }

  public static bool op_GreaterThan(Number l, short r) {
    bool c = l.GreaterThan(Numbers.Int16ToNumber(r)); return c;
  }

  public static bool op_GreaterThan(Number l, sbyte r) {
    bool c = l.GreaterThan(Numbers.Int8ToNumber(r)); return c;
  }

  public static bool op_GreaterThan(Number l, string r) {
    bool c = l.GreaterThan(Numbers.StringToNumber(r)); return c;
  }

  public static bool op_GreaterThan(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); bool c = L.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(float l, Number r) {
    Number L = new Number(0); L = Numbers.Real32ToNumber(l); bool c = L.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); bool c = L.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); bool c = L.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); bool c = L.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); bool c = L.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); bool c = L.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); bool c = L.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); bool c = L.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); bool c = L.GreaterThan(r); return c;
  }

  public static bool op_GreaterThan(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); bool c = L.GreaterThan(r); return c;
  }


  /// <summary>
  /// Calls GreaterThanOrEqual. A NaN on either side gives false here too.
  /// </summary>
  public static bool op_GreaterThanOrEqual(Number l, Number r) {
    bool c = l.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, double r) {
    bool c = l.GreaterThanOrEqual(Numbers.Real64ToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, float r) {
    bool c = l.GreaterThanOrEqual(Numbers.Real32ToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, ulong r) {
    bool c = l.GreaterThanOrEqual(Numbers.Card64ToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, uint r) {
    bool c = l.GreaterThanOrEqual(Numbers.Card32ToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, ushort r) {
    bool c = l.GreaterThanOrEqual(Numbers.Card16ToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, byte r) {
    bool c = l.GreaterThanOrEqual(Numbers.Card8ToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, long r) {
    bool c = l.GreaterThanOrEqual(Numbers.Int64ToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, int r) {
    bool c = l.GreaterThanOrEqual(Numbers.Int32ToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, short r) {
    bool c = l.GreaterThanOrEqual(Numbers.Int16ToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, sbyte r) {
    bool c = l.GreaterThanOrEqual(Numbers.Int8ToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(Number l, string r) {
    bool c = l.GreaterThanOrEqual(Numbers.StringToNumber(r)); return c;
  }

  public static bool op_GreaterThanOrEqual(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(float l, Number r) {
    Number L = new Number(0); L = Numbers.Real32ToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }

  public static bool op_GreaterThanOrEqual(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); bool c = L.GreaterThanOrEqual(r); return c;
  }


  /// <summary>
  /// The addition overloads convert the other operand and call Number.Add, whose infinity rules
  /// include +inf + -inf = NaN.
  /// </summary>
  public static Number op_Addition(Number l, Number r) {
    Number s = l.Add(r); return s;
  }

  public static Number op_Addition(Number l, double r) {
    Number s = l.Add(Numbers.Real64ToNumber(r)); return s;
  }

  public static Number op_Addition(Number l, float r) {
    Number s = l.Add(Numbers.Real32ToNumber(r)); return s;
  }

  public static Number op_Addition(Number l, ulong r) {
    Number s = l.Add(Numbers.Card64ToNumber(r)); return s;
  }

  public static Number op_Addition(Number l, uint r) {
    Number s = l.Add(Numbers.Card32ToNumber(r)); return s;
  }

  public static Number op_Addition(Number l, ushort r) {
    Number s = l.Add(Numbers.Card16ToNumber(r)); return s;
  }

  public static Number op_Addition(Number l, byte r) {
    Number s = l.Add(Numbers.Card8ToNumber(r)); return s;
  }

  public static Number op_Addition(Number l, long r) {
    Number s = l.Add(Numbers.Int64ToNumber(r)); return s;
  }

  public static Number op_Addition(Number l, int r) {
    Number s = l.Add(Numbers.Int32ToNumber(r)); return s;
  }

  public static Number op_Addition(Number l, short r) {
    Number s = l.Add(Numbers.Int16ToNumber(r)); return s;
  }

  public static Number op_Addition(Number l, sbyte r) {
    Number s = l.Add(Numbers.Int8ToNumber(r)); return s;
  }

  public static Number op_Addition(Number l, string r) {
    Number s = l.Add(Numbers.StringToNumber(r)); return s;
  }

  public static Number op_Addition(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); Number s = L.Add(r); return s;
  }

  public static Number op_Addition(float l, Number r) {
    Number L = new Number(0); L = Numbers.Real32ToNumber(l); Number s = L.Add(r); return s;
  }

  public static Number op_Addition(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); Number s = L.Add(r); return s;
  }

  public static Number op_Addition(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); Number s = L.Add(r); return s;
  }

  public static Number op_Addition(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); Number s = L.Add(r); return s;
  }

  public static Number op_Addition(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); Number s = L.Add(r); return s;
  }

  public static Number op_Addition(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); Number s = L.Add(r); return s;
  }

  public static Number op_Addition(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); Number s = L.Add(r); return s;
  }

  public static Number op_Addition(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); Number s = L.Add(r); return s;
  }

  public static Number op_Addition(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); Number s = L.Add(r); return s;
  }

  public static Number op_Addition(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); Number s = L.Add(r); return s;
  }


  /// <summary>
  /// The two-argument op_Subtraction overloads are binary subtraction through Number.Subtract. The
  /// overload at the top of this group with one argument is negation.
  /// </summary>
  public static Number op_Subtraction(Number l, Number r) {
    Number s = l.Subtract(r); return s;
  }

  public static Number op_Subtraction(Number l, double r) {
    Number s = l.Subtract(Numbers.Real64ToNumber(r)); return s;
  }

  public static Number op_Subtraction(Number l, float r) {
    Number s = l.Subtract(Numbers.Real32ToNumber(r)); return s;
  }

  public static Number op_Subtraction(Number l, ulong r) {
    Number s = l.Subtract(Numbers.Card64ToNumber(r)); return s;
  }

  public static Number op_Subtraction(Number l, uint r) {
    Number s = l.Subtract(Numbers.Card32ToNumber(r)); return s;
  }

  public static Number op_Subtraction(Number l, ushort r) {
    Number s = l.Subtract(Numbers.Card16ToNumber(r)); return s;
  }

  public static Number op_Subtraction(Number l, byte r) {
    Number s = l.Subtract(Numbers.Card8ToNumber(r)); return s;
  }

  public static Number op_Subtraction(Number l, long r) {
    Number s = l.Subtract(Numbers.Int64ToNumber(r)); return s;
  }

  public static Number op_Subtraction(Number l, int r) {
    Number s = l.Subtract(Numbers.Int32ToNumber(r)); return s;
  }

  public static Number op_Subtraction(Number l, short r) {
    Number s = l.Subtract(Numbers.Int16ToNumber(r)); return s;
  }

  public static Number op_Subtraction(Number l, sbyte r) {
    Number s = l.Subtract(Numbers.Int8ToNumber(r)); return s;
  }

  public static Number op_Subtraction(Number l, string r) {
    Number s = l.Subtract(Numbers.StringToNumber(r)); return s;
  }

  public static Number op_Subtraction(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); Number s = L.Subtract(r); return s;
  }

  public static Number op_Subtraction(float l, Number r) {
    Number L = new Number(0); L = Numbers.Real32ToNumber(l); Number s = L.Subtract(r); return s;
  }

  public static Number op_Subtraction(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); Number s = L.Subtract(r); return s;
  }

  public static Number op_Subtraction(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); Number s = L.Subtract(r); return s;
  }

  public static Number op_Subtraction(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); Number s = L.Subtract(r); return s;
  }

  public static Number op_Subtraction(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); Number s = L.Subtract(r); return s;
  }

  public static Number op_Subtraction(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); Number s = L.Subtract(r); return s;
  }

  public static Number op_Subtraction(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); Number s = L.Subtract(r); return s;
  }

  public static Number op_Subtraction(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); Number s = L.Subtract(r); return s;
  }

  public static Number op_Subtraction(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); Number s = L.Subtract(r); return s;
  }

  public static Number op_Subtraction(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); Number s = L.Subtract(r); return s;
  }


  /// <summary>
  /// The multiplication overloads delegate to Number.Multiply. Infinity times zero gives NaN, and
  /// otherwise the sign of the result follows the signs of the operands.
  /// </summary>
  public static Number op_Multiply(Number l, Number r) {
    Number s = l.Multiply(r); return s;
  }

  public static Number op_Multiply(Number l, double r) {
    Number s = l.Multiply(Numbers.Real64ToNumber(r)); return s;
  }

  public static Number op_Multiply(Number l, float r) {
    Number s = l.Multiply(Numbers.Real32ToNumber(r)); return s;
  }

  public static Number op_Multiply(Number l, ulong r) {
    Number s = l.Multiply(Numbers.Card64ToNumber(r)); return s;
  }

  public static Number op_Multiply(Number l, uint r) {
    Number s = l.Multiply(Numbers.Card32ToNumber(r)); return s;
  }

  public static Number op_Multiply(Number l, ushort r) {
    Number s = l.Multiply(Numbers.Card16ToNumber(r)); return s;
  }

  public static Number op_Multiply(Number l, byte r) {
    Number s = l.Multiply(Numbers.Card8ToNumber(r)); return s;
  }

  public static Number op_Multiply(Number l, long r) {
    Number s = l.Multiply(Numbers.Int64ToNumber(r)); return s;
  }

  public static Number op_Multiply(Number l, int r) {
    Number s = l.Multiply(Numbers.Int32ToNumber(r)); return s;
  }

  public static Number op_Multiply(Number l, short r) {
    Number s = l.Multiply(Numbers.Int16ToNumber(r)); return s;
  }

  public static Number op_Multiply(Number l, sbyte r) {
    Number s = l.Multiply(Numbers.Int8ToNumber(r)); return s;
  }

  public static Number op_Multiply(Number l, string r) {
    Number s = l.Multiply(Numbers.StringToNumber(r)); return s;
  }

  public static Number op_Multiply(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); Number s = L.Multiply(r); return s;
  }

  public static Number op_Multiply(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); Number s = L.Multiply(r); return s;
  }

  public static Number op_Multiply(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); Number s = L.Multiply(r); return s;
  }

  public static Number op_Multiply(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); Number s = L.Multiply(r); return s;
  }

  public static Number op_Multiply(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); Number s = L.Multiply(r); return s;
  }

  public static Number op_Multiply(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); Number s = L.Multiply(r); return s;
  }

  public static Number op_Multiply(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); Number s = L.Multiply(r); return s;
  }

  public static Number op_Multiply(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); Number s = L.Multiply(r); return s;
  }

  public static Number op_Multiply(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); Number s = L.Multiply(r); return s;
  }

  public static Number op_Multiply(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); Number s = L.Multiply(r); return s;
  }


  /// <summary>
  /// The division overloads delegate to Number.Divide. Division by zero is handled by explicit
  /// branches there, not by the hardware: 0/0 gives NaN, and a nonzero value divided by zero gives
  /// an infinity signed like the numerator.
  /// </summary>
  public static Number op_Division(Number l, Number r) {
    Number s = l.Divide(r); return s;
  }

  public static Number op_Division(Number l, double r) {
    Number s = l.Divide(Numbers.Real64ToNumber(r)); return s;
  }

  public static Number op_Division(Number l, float r) {
    Number s = l.Divide(Numbers.Real32ToNumber(r)); return s;
  }

  public static Number op_Division(Number l, ulong r) {
    Number s = l.Divide(Numbers.Card64ToNumber(r)); return s;
  }

  public static Number op_Division(Number l, uint r) {
    Number s = l.Divide(Numbers.Card32ToNumber(r)); return s;
  }

  public static Number op_Division(Number l, ushort r) {
    Number s = l.Divide(Numbers.Card16ToNumber(r)); return s;
  }

  public static Number op_Division(Number l, byte r) {
    Number s = l.Divide(Numbers.Card8ToNumber(r)); return s;
  }

  public static Number op_Division(Number l, long r) {
    Number s = l.Divide(Numbers.Int64ToNumber(r)); return s;
  }

  public static Number op_Division(Number l, int r) {
    Number s = l.Divide(Numbers.Int32ToNumber(r)); return s;
  }

  public static Number op_Division(Number l, short r) {
    Number s = l.Divide(Numbers.Int16ToNumber(r)); return s;
  }

  public static Number op_Division(Number l, sbyte r) {
    Number s = l.Divide(Numbers.Int8ToNumber(r)); return s;
  }

  public static Number op_Division(Number l, string r) {
    Number s = l.Divide(Numbers.StringToNumber(r)); return s;
  }

  public static Number op_Division(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); Number s = L.Divide(r); return s;
  }

  public static Number op_Division(float l, Number r) {
    Number L = new Number(0); L = Numbers.Real32ToNumber(l); Number s = L.Divide(r); return s;
  }

  public static Number op_Division(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); Number s = L.Divide(r); return s;
  }

  public static Number op_Division(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); Number s = L.Divide(r); return s;
  }

  public static Number op_Division(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); Number s = L.Divide(r); return s;
  }

  public static Number op_Division(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); Number s = L.Divide(r); return s;
  }

  public static Number op_Division(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); Number s = L.Divide(r); return s;
  }

  public static Number op_Division(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); Number s = L.Divide(r); return s;
  }

  public static Number op_Division(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); Number s = L.Divide(r); return s;
  }

  public static Number op_Division(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); Number s = L.Divide(r); return s;
  }

  public static Number op_Division(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); Number s = L.Divide(r); return s;
  }


  /// <summary>
  /// The exponentiation overloads delegate to Number.Power. Its rules give NaN for any negative
  /// base, and its rules for zero and infinite operands are listed there.
  /// </summary>
  public static Number op_Exponent(Number l, Number r) {
    Number s = l.Power(r); return s;
  }

  public static Number op_Exponent(Number l, double r) {
    Number s = l.Power(Numbers.Real64ToNumber(r)); return s;
  }

  public static Number op_Exponent(Number l, float r) {
    Number s = l.Power(Numbers.Real32ToNumber(r)); return s;
  }

  public static Number op_Exponent(Number l, ulong r) {
    Number s = l.Power(Numbers.Card64ToNumber(r)); return s;
  }

  public static Number op_Exponent(Number l, uint r) {
    Number s = l.Power(Numbers.Card32ToNumber(r)); return s;
  }

  public static Number op_Exponent(Number l, ushort r) {
    Number s = l.Power(Numbers.Card16ToNumber(r)); return s;
  }

  public static Number op_Exponent(Number l, byte r) {
    Number s = l.Power(Numbers.Card8ToNumber(r)); return s;
  }

  public static Number op_Exponent(Number l, long r) {
    Number s = l.Power(Numbers.Int64ToNumber(r)); return s;
  }

  public static Number op_Exponent(Number l, int r) {
    Number s = l.Power(Numbers.Int32ToNumber(r)); return s;
  }

  public static Number op_Exponent(Number l, short r) {
    Number s = l.Power(Numbers.Int16ToNumber(r)); return s;
  }

  public static Number op_Exponent(Number l, sbyte r) {
    Number s = l.Power(Numbers.Int8ToNumber(r)); return s;
  }

  public static Number op_Exponent(Number l, string r) {
    Number s = l.Power(Numbers.StringToNumber(r)); return s;
  }

  public static Number op_Exponent(double l, Number r) {
    Number L = new Number(0); L = Numbers.Real64ToNumber(l); Number s = L.Power(r); return s;
  }

  public static Number op_Exponent(float l, Number r) {
    Number L = new Number(0); L = Numbers.Real32ToNumber(l); Number s = L.Power(r); return s;
  }

  public static Number op_Exponent(ulong l, Number r) {
    Number L = new Number(0); L = Numbers.Card64ToNumber(l); Number s = L.Power(r); return s;
  }

  public static Number op_Exponent(uint l, Number r) {
    Number L = new Number(0); L = Numbers.Card32ToNumber(l); Number s = L.Power(r); return s;
  }

  public static Number op_Exponent(ushort l, Number r) {
    Number L = new Number(0); L = Numbers.Card16ToNumber(l); Number s = L.Power(r); return s;
  }

  public static Number op_Exponent(byte l, Number r) {
    Number L = new Number(0); L = Numbers.Card8ToNumber(l); Number s = L.Power(r); return s;
  }

  public static Number op_Exponent(long l, Number r) {
    Number L = new Number(0); L = Numbers.Int64ToNumber(l); Number s = L.Power(r); return s;
  }

  public static Number op_Exponent(int l, Number r) {
    Number L = new Number(0); L = Numbers.Int32ToNumber(l); Number s = L.Power(r); return s;
  }

  public static Number op_Exponent(short l, Number r) {
    Number L = new Number(0); L = Numbers.Int16ToNumber(l); Number s = L.Power(r); return s;
  }

  public static Number op_Exponent(sbyte l, Number r) {
    Number L = new Number(0); L = Numbers.Int8ToNumber(l); Number s = L.Power(r); return s;
  }

  public static Number op_Exponent(string l, Number r) {
    Number L = new Number(0); L = Numbers.StringToNumber(l); Number s = L.Power(r); return s;
  }


  /// <summary>
  /// Guards the constant computations: any infinite or NaN intermediate is turned into an
  /// OverflowException, and the static constructor does not finish.
  /// </summary>
  private static double CheckFinite(double v) {
    if (double.IsInfinity(v) || double.IsNaN(v)) {
      throw new OverflowException();
    }
    return v;
  }

  /// <summary>
  /// Finds the gap above 1.0 by halving s until adding it to one no longer changes one. Trace: s
  /// goes 0.5, 0.25, … 2^-52, 2^-53; 1 + 2^-53 rounds back to 1 under round-half-to-even, so the
  /// loop stops with s = 2^-53.
  /// </summary>
  private static double EvalMachineEpsilon() {
    double s = one;
    double sum;
    do {
      s = CheckFinite(s / two);
      sum = one + s;
    } while (sum.CompareTo(one) != 0);
    // The last halving went one step too far, so it is doubled back: 2 * 2^-53 = 2^-52 ≈ 2.22e-16,
    // the smallest s for which one + s still differs from one.
    s = two * s;
    return s;
  }

  /// <summary>
  /// Fills the six public constants in place. It runs only from the static constructor, after one
  /// and two are parsed and the Number fields are created.
  /// </summary>
  private static void SetConstants() {
    double s = EvalMachineEpsilon();
    Epsilon.Set(s);
    // For IEEE doubles this is (2 - 2^-52)·2^1023 · 2^-52 ≈ 2^972 ≈ 3.99e292. It is not passed
    // through CheckFinite because the product can only be smaller than MaxValue.
    double h = double.MaxValue * s;
    MaximumPositiveNumber.Set(h);
    // 2^-1074 / 2^-52 = 2^-1022. CheckFinite throws only if s were zero or the quotient
    // overflowed.
    h = CheckFinite(double.Epsilon / s);
    MinimumPositiveNumber.Set(h);
    // The special values are copied from System.Double so that arithmetic methods can take them
    // from these fields, for example h.x = Numbers.NaN.x.
    h = double.NaN;
    NaN.Set(h);
    h = double.NegativeInfinity;
    NegativeInfinity.Set(h);
    h = double.PositiveInfinity;
    PositiveInfinity.Set(h);
  }

  /// <summary>
  /// The private constructor keeps Numbers from being instantiated. Everything in it is static,
  /// apart from the nested Number.
  /// </summary>
  private Numbers() {
  }

  /// <summary>
  /// Order matters here: the Number fields are created first, then zero, one and two are parsed,
  /// and SetConstants runs last because EvalMachineEpsilon reads one and two and SetConstants
  /// writes into the Number fields.
  /// </summary>
  static Numbers() {
    Epsilon = new Number(0);
    MaximumPositiveNumber = new Number(0);
    MinimumPositiveNumber = new Number(0);
    NaN = new Number(0);
    NegativeInfinity = new Number(0);
    PositiveInfinity = new Number(0);
    // Invariant culture makes these parses independent of the machine's decimal separator. Each
    // string is plain scientific notation for 0, 1 and 2.
    zero = double.Parse("0.0E+0", CultureInfo.InvariantCulture);
    one = double.Parse("1.0E+0", CultureInfo.InvariantCulture);
    two = double.Parse("2.0E+0", CultureInfo.InvariantCulture);
    SetConstants();
  }

  /// <summary>
  /// Has an empty body. Calling it has the side effect of making sure the static constructor has
  /// run.
  /// </summary>
  public static void _empty() {}


/// <summary>
/// Value type holding one double. Copying a Number copies the value, and each arithmetic method
/// returns a new Number and leaves both operands unchanged. Automatic layout lets the runtime place
/// the field.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
public struct Number {
  /// <summary>
  /// The only state: an IEEE double that may also be NaN or either infinity. Every method reads or
  /// writes it directly.
  /// </summary>
  double x;

  /// <summary>
  /// The int argument is ignored; callers pass 0. The result holds Numbers.zero, set through
  /// Initialize.
  /// </summary>
  public Number(int _fict) : this() {
    Initialize();
  }

  public void Initialize() {
    x = Numbers.zero;
  }

  /// <summary>
  /// Same as Initialize: resets the value to zero.
  /// </summary>
  public void Nullify() {
    Initialize();
  }

  /// <summary>
  /// Returns a new zero-valued Number and does not copy x. Copy is the method that duplicates the
  /// value.
  /// </summary>
  public Number Clone() {
    Number y = new Number(0); y.Initialize(); return y;
  }

  /// <summary>
  /// Returns a new Number with the same double, including NaN or infinity.
  /// </summary>
  public Number Copy() {
    Number y = new Number(0); y.x = x; return y;
  }

  /// <summary>
  /// Reads one 8-byte double and is the counterpart of Store. The value is accepted as read,
  /// including NaN and infinities.
  /// </summary>
  public void Load(BinaryReader br) {
    x = br.ReadDouble();
  }

  /// <summary>
  /// Writes the 8-byte double and flushes the writer after each value.
  /// </summary>
  public void Store(BinaryWriter bw) {
    bw.Write(x); bw.Flush();
  }

  /// <summary>
  /// Parses only the first space-delimited token of s: leading spaces are skipped, and copying
  /// stops at the next space or at the end of s. Example: "  -2.5e3 rest" gives the token "-2.5e3",
  /// so x becomes -2500.
  /// </summary>
  public void Parse(String s) {
    // The token is gathered here; it is never longer than s.
    char[] buffer = new char[s.Length+1];
    // A is two chars longer than s, so reading A[n] one position past the last char of s finds the
    // default '\0' and stays inside the array.
    char[] A = new char[s.Length+2];
    if (s.Length<=A.Length)
      for (int i = 0; i<=s.Length-1; i += 1) {
        A[i] = s[i];
      }
    else throw new System.ArgumentOutOfRangeException();
    int n = 0;
    // Only the space character is skipped; tabs and other whitespace stay part of the token.
    while (A[n] == ' ') {
      n += 1;
    }
    int j = 0;
    // The loop copies at least one char before testing, then ends when the next char is a space or
    // n has reached the length of s.
    while (true) {
      buffer[j] = A[n];
      j += 1;
      n += 1;
      if (A[n] == ' ' || n >= s.Length)
      {
        break;
      }
    }
    // Re-creates A with exactly j token chars plus one trailing '\0' slot, so the string-building
    // loop below stops at the end of the token.
    A = new char[j+1];
    for (int i = 0; i<=j-1; i += 1) {
      A[i] = buffer[i];
    }
    String c = "";
    // Builds the token string char by char and stops at the first '\0' or at the end of A.
    for (int i = 0, lim0 = A.Length-1; i<=lim0 && A[i]!=0; i += 1) {
      c += A[i];
    }
    // These three spellings are the same ones Typeset and ToString write, so text written by them
    // parses back to the same special value.
    if (c == "NaN") {
      x = double.NaN;
    } else if (c == "Infinity") {
      x = double.PositiveInfinity;
    } else if (c == "-Infinity") {
      x = double.NegativeInfinity;
    } else {
      // Every other token goes to double.Parse with the current culture, which throws
      // FormatException for text it cannot read.
      x = double.Parse(c);
    }
  }

  /// <summary>
  /// Formats the value for column output. Finite values get E15 notation with a leading space when
  /// non-negative, the special values are spelled out, and every result ends in one space.
  /// </summary>
  public String Typeset() {
    char[] A = {};
    String s = "";
    if (double.IsInfinity(x)) {
      if (double.IsPositiveInfinity(x)) {
        // Nine slots for eight letters; the last slot stays '\0', so the copy loop below stops
        // there. The negative branch follows the same pattern with ten slots.
        A = new char[9];
        A[0] = 'I';
        A[1] = 'n';
        A[2] = 'f';
        A[3] = 'i';
        A[4] = 'n';
        A[5] = 'i';
        A[6] = 't';
        A[7] = 'y';
        
      } else {
        A = new char[10];
        A[0] = '-';
        A[1] = 'I';
        A[2] = 'n';
        A[3] = 'f';
        A[4] = 'i';
        A[5] = 'n';
        A[6] = 'i';
        A[7] = 't';
        A[8] = 'y';
        
      }
      for (int i = 0, lim0 = A.Length-1; i<=lim0 && A[i]!=0; i += 1) {
        s += A[i];
      }
    } else if (double.IsNaN(x)) {
      // Four slots for "NaN", again leaving a trailing '\0' that ends the copy loop.
      A = new char[4];
      A[0] = 'N';
      A[1] = 'a';
      A[2] = 'N';
      
      for (int i = 0, lim0 = A.Length-1; i<=lim0 && A[i]!=0; i += 1) {
        s += A[i];
      }
    } else {
      // E15 gives sixteen significant digits and a three-digit exponent; for example 1.5 becomes
      // "1.500000000000000E+000".
      s = x.ToString("E15");
      // A non-negative number gets a leading space in the place of a minus sign, so positive and
      // negative values line up: 1.5 gives " 1.500000000000000E+000 ".
      if (x.CompareTo(Numbers.zero)>=0) {
        s = " " + s;
      }
    }
    // The trailing space separates consecutive values when results are concatenated.
    s += " ";
    return s;
  }

  /// <summary>
  /// Like Typeset, but the argument chooses the E-format precision, which counts digits after the
  /// decimal point. Values above 15 are treated as 15, and values below 2, including zero and
  /// negatives, are treated as 2.
  /// </summary>
  public String ToString(int significantDigits) {
    char[] A = {};
    String s = "";
    if (double.IsInfinity(x)) {
      if (double.IsPositiveInfinity(x)) {
        A = new char[9];
        A[0] = 'I';
        A[1] = 'n';
        A[2] = 'f';
        A[3] = 'i';
        A[4] = 'n';
        A[5] = 'i';
        A[6] = 't';
        A[7] = 'y';
        
      } else {
        A = new char[10];
        A[0] = '-';
        A[1] = 'I';
        A[2] = 'n';
        A[3] = 'f';
        A[4] = 'i';
        A[5] = 'n';
        A[6] = 'i';
        A[7] = 't';
        A[8] = 'y';
        
      }
      for (int i = 0, lim0 = A.Length-1; i<=lim0 && A[i]!=0; i += 1) {
        s += A[i];
      }
    } else if (double.IsNaN(x)) {
      A = new char[4];
      A[0] = 'N';
      A[1] = 'a';
      A[2] = 'N';
      
      for (int i = 0, lim0 = A.Length-1; i<=lim0 && A[i]!=0; i += 1) {
        s += A[i];
      }
    } else {
      // Examples of the mapping: 20 gives E15, 12 gives E12, 6 gives E6 and 1 gives E2. With 7,
      // the value 1234.5 prints as " 1.2345000E+003 ".
      if (significantDigits>8) {
        if (significantDigits>12) {
          if (significantDigits==13) {
            s = x.ToString("E13");
          } else if (significantDigits==14) {
            s = x.ToString("E14");
          } else s = x.ToString("E15");
        } else if (significantDigits==9) {
          s = x.ToString("E9");
        } else if (significantDigits==10) {
          s = x.ToString("E10");
        } else if (significantDigits==11) {
          s = x.ToString("E11");
        } else s = x.ToString("E12");
      } else if (significantDigits<5) {
        if (significantDigits==4) {
          s = x.ToString("E4");
        } else if (significantDigits==3) {
          s = x.ToString("E3");
        } else s = x.ToString("E2");
      } else if (significantDigits==8) {
        s = x.ToString("E8");
      } else if (significantDigits==7) {
        s = x.ToString("E7");
      } else if (significantDigits==6) {
        s = x.ToString("E6");
      } else s = x.ToString("E5");
      // The same sign padding and trailing space as Typeset, so both methods produce columns of
      // equal width for the same precision.
      if (x.CompareTo(Numbers.zero)>=0) {
        s = " " + s;
      }
    }
    s += " ";
    return s;
  }

  /// <summary>
  /// Returns the raw double unchanged, NaN and infinities included.
  /// </summary>
  public double Get() {
    double r = x; return r;
  }

  /// <summary>
  /// Stores any double as it is, without validation. The constants and converters rely on Set to
  /// store NaN and infinities as well.
  /// </summary>
  public void Set(double r) {
    x = r;
  }

  /// <summary>
  /// True only when x is neither infinite nor NaN. This is the test every comparison and arithmetic
  /// method makes first.
  /// </summary>
  public bool IsFinite() {
    bool c = (double.IsInfinity(x) == false && double.IsNaN(x) == false); return c;
  }

  public bool IsInfinite() {
    bool c = double.IsInfinity(x); return c;
  }

  public bool IsPositiveInfinity() {
    bool c = double.IsPositiveInfinity(x); return c;
  }

  public bool IsNegativeInfinity() {
    bool c = double.IsNegativeInfinity(x); return c;
  }

  public bool IsNaN() {
    bool c = double.IsNaN(x); return c;
  }


  /// <summary>
  /// For two finite values this is exact equality: no nonzero double difference is smaller than
  /// double.Epsilon (about 4.9e-324), so only a difference of zero passes. +0.0 and -0.0 compare
  /// equal.
  /// </summary>
  public bool Equals(Number r) {
    bool c;
    if (IsFinite() && r.IsFinite()) {
      double xy = x-r.x;
      if (xy.CompareTo(Numbers.zero)<0) {
        xy = Numbers.zero - xy;
      }
      if (xy.CompareTo(double.Epsilon)<0) {
        c = true;
      } else c = false;
    } else if (IsNaN() || r.IsNaN()) {
      c = false;
    } else if (IsPositiveInfinity() && r.IsPositiveInfinity()) {
      c = true;
    } else if (IsNegativeInfinity() && r.IsNegativeInfinity()) {
      c = true;
    } else c = false;
    return c;
  }


  /// <summary>
  /// Mirrors Equals for finite values, but NaN on either side also yields false here, as it does in
  /// Equals. Infinities of different signs, or an infinity against a finite value, reach the final
  /// branch and yield true.
  /// </summary>
  public bool NotEqual(Number r) {
    bool c;
    if (IsFinite() && r.IsFinite()) {
      double xy = x-r.x;
      if (xy.CompareTo(Numbers.zero)<0) {
        xy = Numbers.zero - xy;
      }
      if (xy.CompareTo(double.Epsilon)>=0) {
        c = true;
      } else c = false;
    } else if (IsNaN() || r.IsNaN()) {
      c = false;
    } else if (IsPositiveInfinity() && r.IsPositiveInfinity()) {
      c = false;
    } else if (IsNegativeInfinity() && r.IsNegativeInfinity()) {
      c = false;
    } else c = true;
    return c;
  }


  /// <summary>
  /// Once both-finite and NaN cases are handled, at least one side is infinite: a left +inf is
  /// never less, a right -inf is never greater, and every other pair, such as -inf &lt; 5 or 5 &lt;
  /// +inf, is true.
  /// </summary>
  public bool LessThan(Number r) {
    bool c;
    if (IsFinite() && r.IsFinite()) {
      if (x.CompareTo(r.x)<0) {
        c = true;
      } else c = false;
    } else if (IsNaN() || r.IsNaN()) {
      c = false;
    } else if (IsPositiveInfinity()) {
      c = false;
    } else if (r.IsNegativeInfinity()) {
      c = false;
    } else c = true;
    return c;
  }


  /// <summary>
  /// With an infinite side, -inf on the left or +inf on the right gives true, so -inf &lt;= -inf
  /// and +inf &lt;= +inf hold. Other pairs, such as +inf &lt;= 3, give false.
  /// </summary>
  public bool LessThanOrEqual(Number r) {
    bool c;
    if (IsFinite() && r.IsFinite()) {
      if (x.CompareTo(r.x)>0) {
        c = false;
      } else c = true;
    } else if (IsNaN() || r.IsNaN()) {
      c = false;
    } else if (IsNegativeInfinity()) {
      c = true;
    } else if (r.IsPositiveInfinity()) {
      c = true;
    } else c = false;
    return c;
  }


  /// <summary>
  /// A left -inf is never greater and a right +inf is never smaller. All remaining non-NaN pairs
  /// with an infinity, such as +inf &gt; -inf or 7 &gt; -inf, are true.
  /// </summary>
  public bool GreaterThan(Number r) {
    bool c;
    if (IsFinite() && r.IsFinite()) {
      if (x.CompareTo(r.x)>0) {
        c = true;
      } else c = false;
    } else if (IsNaN() || r.IsNaN()) {
      c = false;
    } else if (IsNegativeInfinity()) {
      c = false;
    } else if (r.IsPositiveInfinity()) {
      c = false;
    } else c = true;
    return c;
  }


  /// <summary>
  /// A left +inf or a right -inf gives true, so equal infinities satisfy &gt;=. Remaining pairs,
  /// such as -inf &gt;= 0, give false.
  /// </summary>
  public bool GreaterThanOrEqual(Number r) {
    bool c;
    if (IsFinite() && r.IsFinite()) {
      if (x.CompareTo(r.x)<0) {
        c = false;
      } else c = true;
    } else if (IsNaN() || r.IsNaN()) {
      c = false;
    } else if (IsPositiveInfinity()) {
      c = true;
    } else if (r.IsNegativeInfinity()) {
      c = true;
    } else c = false;
    return c;
  }



  /// <summary>
  /// Absolute value. NaN stays NaN, either infinity becomes +inf, and a negative finite value is
  /// subtracted from zero: -3.5 gives 3.5.
  /// </summary>
  public Number Magnitude() {
    Number h = new Number(0);
    if (IsNaN()) {
      h.x = Numbers.NaN.x;
    } else if (IsInfinite()) {
      h.x = Numbers.PositiveInfinity.x;
    } else if (x.CompareTo(Numbers.zero)<0) {
      h.x = Numbers.zero - x;
    } else h.x = x;
    return h;
  }

  /// <summary>
  /// Finite values are subtracted from zero. NaN stays NaN, and the infinities swap sign.
  /// </summary>
  public Number Negative() {
    Number h = new Number(0);
    if (IsFinite()) {
      h.x = Numbers.zero - x;
    } else if (IsNaN()) {
      h.x = Numbers.NaN.x;
    } else if (IsPositiveInfinity()) {
      h.x = Numbers.NegativeInfinity.x;
    } else h.x = Numbers.PositiveInfinity.x;
    return h;
  }

  /// <summary>
  /// Finite sums use plain double addition, which can itself overflow to an infinity for very large
  /// operands. NaN on either side gives NaN, and opposite infinities also give NaN.
  /// </summary>
  public Number Add(Number r) {
    Number h = new Number(0);
    if (IsFinite() && r.IsFinite()) {
      h.x = x + r.x;
    } else if (IsNaN() || r.IsNaN()) {
      h.x = Numbers.NaN.x;
    } else if (IsPositiveInfinity()) {
      if (r.IsNegativeInfinity()) {
        h.x = Numbers.NaN.x;
      } else h.x = Numbers.PositiveInfinity.x;
    } else if (IsNegativeInfinity()) {
      if (r.IsPositiveInfinity()) {
        h.x = Numbers.NaN.x;
      } else h.x = Numbers.NegativeInfinity.x;
    } else h.x = r.x;
    return h;
  }


  /// <summary>
  /// Same structure as Add, with the sign of the right side flipped: equal infinities give NaN
  /// (+inf - +inf), and an infinite left side absorbs the rest.
  /// </summary>
  public Number Subtract(Number r) {
    Number h = new Number(0);
    if (IsFinite() && r.IsFinite()) {
      h.x = x - r.x;
    } else if (IsNaN() || r.IsNaN()) {
      h.x = Numbers.NaN.x;
    } else if (IsPositiveInfinity()) {
      if (r.IsPositiveInfinity()) {
        h.x = Numbers.NaN.x;
      } else h.x = Numbers.PositiveInfinity.x;
    } else if (IsNegativeInfinity()) {
      if (r.IsNegativeInfinity()) {
        h.x = Numbers.NaN.x;
      } else h.x = Numbers.NegativeInfinity.x;
    } else if (r.IsPositiveInfinity()) {
      h.x = Numbers.NegativeInfinity.x;
    } else h.x = Numbers.PositiveInfinity.x;
    return h;
  }


  /// <summary>
  /// Finite products use plain double multiplication. Each infinite case is decided by comparing
  /// the finite operand with zero, so any infinity times zero is NaN.
  /// </summary>
  public Number Multiply(Number r) {
    Number h = new Number(0);
    if (IsFinite() && r.IsFinite()) {
      h.x = x * r.x;
    } else if (IsNaN() || r.IsNaN()) {
      h.x = Numbers.NaN.x;
    } else if (IsPositiveInfinity()) {
      // +inf times an infinity takes the sign of the right operand: +inf * -inf gives -inf.
      if (r.IsInfinite()) {
        h.x = r.x;
      } else if (Numbers.zero.CompareTo(r.x)==0) {
        h.x = Numbers.NaN.x;
      } else if (Numbers.zero.CompareTo(r.x)<0) {
        h.x = Numbers.PositiveInfinity.x;
      } else h.x = Numbers.NegativeInfinity.x;
    } else if (IsNegativeInfinity()) {
      // -inf * -inf gives +inf. With a finite right operand the sign flips: -inf * -2 gives +inf
      // and -inf * 3 gives -inf.
      if (r.IsNegativeInfinity()) {
        h.x = Numbers.PositiveInfinity.x;
      } else if (r.IsPositiveInfinity()) {
        h.x = Numbers.NegativeInfinity.x;
      } else if (Numbers.zero.CompareTo(r.x)==0) {
        h.x = Numbers.NaN.x;
      } else if (Numbers.zero.CompareTo(r.x)>0) {
        h.x = Numbers.PositiveInfinity.x;
      } else h.x = Numbers.NegativeInfinity.x;
    } else if (r.IsPositiveInfinity()) {
      if (Numbers.zero.CompareTo(x)==0) {
        h.x = Numbers.NaN.x;
      } else if (Numbers.zero.CompareTo(x)<0) {
        h.x = Numbers.PositiveInfinity.x;
      } else h.x = Numbers.NegativeInfinity.x;
    } else if (Numbers.zero.CompareTo(x)==0) {
      h.x = Numbers.NaN.x;
    } else if (Numbers.zero.CompareTo(x)>0) {
      h.x = Numbers.PositiveInfinity.x;
    } else h.x = Numbers.NegativeInfinity.x;
    return h;
  }


  /// <summary>
  /// Finite division never reaches the hardware with a zero divisor, because explicit branches
  /// choose the result first.
  /// </summary>
  public Number Divide(Number r) {
    Number h = new Number(0);
    if (IsFinite() && r.IsFinite()) {
      // A zero numerator gives NaN for 0/0 and +0 for any nonzero divisor, so 0 / -5 yields +0,
      // not -0.
      if (Numbers.zero.CompareTo(x)==0) {
        if (Numbers.zero.CompareTo(r.x)==0) {
          h.x = Numbers.NaN.x;
        } else h.x = Numbers.zero;
      } else if (Numbers.zero.CompareTo(r.x)==0) {
        if (Numbers.zero.CompareTo(x)<0) {
          h.x = Numbers.PositiveInfinity.x;
        } else h.x = Numbers.NegativeInfinity.x;
      } else h.x = x / r.x;
    } else if (IsNaN() || r.IsNaN()) {
      h.x = Numbers.NaN.x;
    } else if (IsPositiveInfinity()) {
      // Infinity divided by infinity is NaN. Infinity divided by a finite value keeps its sign
      // when the divisor is zero or positive and flips it when the divisor is negative: +inf / -2
      // gives -inf.
      if (r.IsInfinite()) {
        h.x = Numbers.NaN.x;
      } else if (Numbers.zero.CompareTo(r.x)>0) {
        h.x = Numbers.NegativeInfinity.x;
      } else h.x = Numbers.PositiveInfinity.x;
    } else if (IsNegativeInfinity()) {
      if (r.IsInfinite()) {
        h.x = Numbers.NaN.x;
      } else if (Numbers.zero.CompareTo(r.x)>0) {
        h.x = Numbers.PositiveInfinity.x;
      } else h.x = Numbers.NegativeInfinity.x;
    } else h.x = Numbers.zero;
    return h;
  }


  /// <summary>
  /// Computes x raised to r. Positive finite bases use Math.Pow, and explicit branches choose the
  /// result for zero bases, negative bases and infinite operands.
  /// </summary>
  public Number Power(Number r) {
    Number h = new Number(0);
    if (IsFinite() && r.IsFinite()) {
      // A positive base with exponent zero gives exactly one; otherwise Math.Pow computes the
      // result, for example 2^0.5 ≈ 1.414.
      if (Numbers.zero.CompareTo(x)<0) {
        if (Numbers.zero.CompareTo(r.x)==0) {
          h.x = Numbers.one;
        } else h.x = System.Math.Pow(x, r.x);
      } else if (Numbers.zero.CompareTo(x)==0) {
        if (Numbers.zero.CompareTo(r.x)<0) {
          h.x = Numbers.zero;
        } else if (Numbers.zero.CompareTo(r.x)>0) {
          h.x = Numbers.PositiveInfinity.x;
        } else h.x = Numbers.NaN.x;
      } else h.x = Numbers.NaN.x;
    } else if (IsNaN() || r.IsNaN()) {
      h.x = Numbers.NaN.x;
    } else if (IsPositiveInfinity()) {
      if (r.IsInfinite()) {
        if (r.IsPositiveInfinity()) {
          h.x = Numbers.PositiveInfinity.x;
        } else h.x = Numbers.NaN.x;
      } else if (Numbers.zero.CompareTo(r.x)<0) {
        h.x = Numbers.PositiveInfinity.x;
      } else if (Numbers.zero.CompareTo(r.x)==0) {
        h.x = Numbers.NaN.x;
      } else h.x = Numbers.zero;
    } else if (IsNegativeInfinity()) {
      // Base -inf gives NaN for every non-NaN exponent.
      h.x = Numbers.NaN.x;
    } else if (r.IsPositiveInfinity()) {
      if (Numbers.one.CompareTo(x)>0 && Numbers.zero.CompareTo(x)<0) {
        h.x = Numbers.zero;
      } else if (Numbers.zero.CompareTo(x)<0) {
        h.x = Numbers.PositiveInfinity.x;
      } else h.x = Numbers.NaN.x;
    } else if (Numbers.one.CompareTo(x)>0 && Numbers.zero.CompareTo(x)<0) {
      h.x = Numbers.PositiveInfinity.x;
    } else if (Numbers.zero.CompareTo(x)<0) {
      h.x = Numbers.zero;
    } else h.x = Numbers.NaN.x;
    return h;
  }
}
}

}
