using Galnelin.Data;
using Galnelin.Core;
using static Galnelin.Core.Numbers;
using static Galnelin.Core.Arrays;
using static Galnelin.Core.Matrices;
using Galnelin.Math;

namespace Galnelin.Math {

/// <summary>
/// Delegates take the independent variable first and the state second, as a scalar, array or
/// matrix.
/// </summary>
public sealed class RungeKutta {
  public delegate Number F(Number _p01, Number _p11);
  public delegate Array FA(Number _p01, Array _p11);
  public delegate Matrix FM(Number _p01, Matrix _p11);

  private RungeKutta() {
  }

  static RungeKutta() {
  }

  public static void _empty() {
  }
}
}
