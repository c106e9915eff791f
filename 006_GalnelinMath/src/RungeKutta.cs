/*
 * Declares delegate types for functions of x and a scalar, array or matrix y that return the same
 * type as y; the class cannot be instantiated.
 */
using Galnelin.Data;
using Galnelin.Core;
using static Galnelin.Core.Numbers;
using static Galnelin.Core.Arrays;
using static Galnelin.Core.Matrices;
using Galnelin.Math;

namespace Galnelin.Math {

public sealed class RungeKutta {
  public delegate Number F(Number x, Number y);
  public delegate Array FA(Number x, Array y);
  public delegate Matrix FM(Number x, Matrix y);

  private RungeKutta() {
  }

  static RungeKutta() {
  }

  public static void _empty() {
  }
}
}
