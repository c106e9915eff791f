/*
 * Holds the node and weight tables for numerical integration and the records that carry its inputs
 * and results. Initialize picks one of three table sets by accuracy and points the working fields
 * node, wgtGauss, wgtKronrod and nodes at it. Datum, DatumArray and DatumMatrix each hold bounds a
 * and b with error and soln, as a Number, Array or Matrix to match the integrand delegates F, FA
 * and FM. All three read and write their fields in the same order.
 */
using Galnelin.Data;
using Galnelin.Core;
using static Galnelin.Core.Numbers;
using static Galnelin.Core.Arrays;
using static Galnelin.Core.Matrices;
using Galnelin.Math;

namespace Galnelin.Math {

public sealed class Integrals {
  private static Number maxKey;
  private static Number tolerance;
  /// <summary>
  /// Node count of the selected table set: 8, 16 or 31 after Initialize.
  /// </summary>
  private static int nodes;
  private static Array node;
  private static Array wgtGauss;
  private static Array wgtKronrod;
  private static Array node8;
  private static Array wgtGauss4;
  private static Array wgtKronrod8;
  private static Array node16;
  private static Array wgtGauss8;
  private static Array wgtKronrod16;
  private static Array node31;
  private static Array wgtGauss15;
  private static Array wgtKronrod31;

  /// <summary>
  /// Coarse picks the 8-node tables and fine the 31-node tables; medium, and any other value, falls
  /// through to the 16-node tables. The count and the three tables change together, so later reads
  /// see one matching set.
  /// </summary>
  private static void Initialize (Accuracy acc) {
    if (acc == Accuracy.coarse) {
      nodes = 8;
      Arrays.op_Assign(ref node, node8);
      Arrays.op_Assign(ref wgtGauss, wgtGauss4);
      Arrays.op_Assign(ref wgtKronrod, wgtKronrod8);
    } else if (acc == Accuracy.fine) {
      nodes = 31;
      Arrays.op_Assign(ref node, node31);
      Arrays.op_Assign(ref wgtGauss, wgtGauss15);
      Arrays.op_Assign(ref wgtKronrod, wgtKronrod31);
    } else {
      nodes = 16;
      Arrays.op_Assign(ref node, node16);
      Arrays.op_Assign(ref wgtGauss, wgtGauss8);
      Arrays.op_Assign(ref wgtKronrod, wgtKronrod16);
    }
  }

  private Integrals() {
  }

  public static void _empty() {
  }

  public enum Accuracy {
    coarse,
    medium,
    fine
  }
  /// <summary>
  /// These integrand shapes return a scalar, an array or a matrix for one x, matching the soln
  /// types of Datum, DatumArray and DatumMatrix.
  /// </summary>
  public delegate Number F(Number x);
  public delegate Array FA(Number x);
  public delegate Matrix FM(Number x);

  public sealed class Datum:Galnelin.Data.Datum, Galnelin.Data.Object {
    /// <summary>
    /// Clone calls Clone on every field and Copy calls Copy, so the result shares no Number object
    /// with this one.
    /// </summary>
    public object Clone() {
      Datum d0 = new Datum();
      d0.a = a.Clone();
      d0.b = b.Clone();
      d0.error = error.Clone();
      d0.soln = soln.Clone();
      return d0;
    }

    public object Copy() {
      Datum d0 = new Datum();
      d0.a = a.Copy();
      d0.b = b.Copy();
      d0.error = error.Copy();
      d0.soln = soln.Copy();
      return d0;
    }

    public Number a;
    public Number b;
    public Number error;
    public Number soln;
    /// <summary>
    /// The fields are allocated before Initialize, because Initialize calls Set on existing
    /// instances and would fail on null fields.
    /// </summary>
    public Datum() {
      a = new Number(0);
      b = new Number(0);
      error = new Number(0);
      soln = new Number(0);
      Initialize();
    }

    public void Initialize() {
      a.Set(0);
      b.Set(0);
      error.Set(0);
      soln.Set(0);
    }

    public void Nullify() {
    }

    /// <summary>
    /// The read order a, b, error, soln must match Store's write order, or values land in the wrong
    /// fields.
    /// </summary>
    public void Load(System.IO.BinaryReader br) {
      a.Load(br);
      b.Load(br);
      error.Load(br);
      soln.Load(br);
    }

    public void Store(System.IO.BinaryWriter bw) {
      a.Store(bw);
      b.Store(bw);
      error.Store(bw);
      soln.Store(bw);
    }
  }

  public sealed class DatumArray:Galnelin.Data.Datum, Galnelin.Data.Object {
    /// <summary>
    /// The bounds are copied by value with Set(Get()) into the new object's own Numbers, while
    /// error and soln are replaced with clones.
    /// </summary>
    public object Clone() {
      DatumArray d0 = new DatumArray();
      d0.a.Set(a.Get());
      d0.b.Set(b.Get());
      Arrays.op_Assign(ref d0.error, error.Clone());
      Arrays.op_Assign(ref d0.soln, soln.Clone());
      return d0;
    }

    /// <summary>
    /// Same as Clone, except the arrays are copied with the deepCopy option.
    /// </summary>
    public object Copy() {
      DatumArray d0 = new DatumArray();
      d0.a.Set(a.Get());
      d0.b.Set(b.Get());
      Arrays.op_Assign(ref d0.error, error.Copy(Arrays.deepCopy));
      Arrays.op_Assign(ref d0.soln, soln.Copy(Arrays.deepCopy));
      return d0;
    }

    public Number a;
    public Number b;
    public Array error;
    public Array soln;
    public DatumArray() {
      a = new Number(0);
      b = new Number(0);
      error = new Array(0);
      soln = new Array(0);
      Initialize();
    }

    /// <summary>
    /// Bounds go back to zero, but the arrays are nullified rather than filled with values.
    /// </summary>
    public void Initialize() {
      a.Set(0);
      b.Set(0);
      error.Nullify();
      soln.Nullify();
    }

    public void Nullify() {
      error.Nullify();
      soln.Nullify();
    }

    public void Load(System.IO.BinaryReader br) {
      a.Load(br);
      b.Load(br);
      error.Load(br);
      soln.Load(br);
    }

    public void Store(System.IO.BinaryWriter bw) {
      a.Store(bw);
      b.Store(bw);
      error.Store(bw);
      soln.Store(bw);
    }
  }

  /// <summary>
  /// Mirrors DatumArray, with Matrix fields and the Matrices helpers.
  /// </summary>
  public sealed class DatumMatrix:Galnelin.Data.Datum, Galnelin.Data.Object {
    public object Clone() {
      DatumMatrix d0 = new DatumMatrix();
      d0.a.Set(a.Get());
      d0.b.Set(b.Get());
      Matrices.op_Assign(ref d0.error, error.Clone());
      Matrices.op_Assign(ref d0.soln, soln.Clone());
      return d0;
    }

    public object Copy() {
      DatumMatrix d0 = new DatumMatrix();
      d0.a.Set(a.Get());
      d0.b.Set(b.Get());
      Matrices.op_Assign(ref d0.error, error.Copy(Matrices.deepCopy));
      Matrices.op_Assign(ref d0.soln, soln.Copy(Matrices.deepCopy));
      return d0;
    }

    public Number a;
    public Number b;
    public Matrix error;
    public Matrix soln;
    public DatumMatrix() {
      a = new Number(0);
      b = new Number(0);
      error = new Matrix(0);
      soln = new Matrix(0);
      Initialize();
    }

    public void Initialize() {
      a.Set(0);
      b.Set(0);
      error.Nullify();
      soln.Nullify();
    }

    public void Nullify() {
      error.Nullify();
      soln.Nullify();
    }

    public void Load(System.IO.BinaryReader br) {
      a.Load(br);
      b.Load(br);
      error.Load(br);
      soln.Load(br);
    }

    public void Store(System.IO.BinaryWriter bw) {
      a.Store(bw);
      b.Store(bw);
      error.Store(bw);
      soln.Store(bw);
    }
  }

  public enum Status {
    okay,
    maxSubDivReached
  }
}
}
