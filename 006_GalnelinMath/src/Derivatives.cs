/*
 * Keeps three shared Number values set to -1, 0 and +1, plus delegate types for functions between
 * numbers, arrays and matrices. The class itself cannot be instantiated.
 */
using Galnelin.Data;
using Galnelin.Core;
using static Galnelin.Core.Numbers;
using static Galnelin.Core.Arrays;
using static Galnelin.Core.Matrices;
using Galnelin.Math;


namespace Galnelin.Math {

public sealed class Derivatives {
  private static void DoNothing(Number n) {
  }

  private Derivatives() {
  }

  /// <summary>
  /// Each Number is allocated before Set is called on it, because Set needs an existing instance.
  /// </summary>
  static Derivatives() {
    forward = new Number(0);
    central = new Number(0);
    backward = new Number(0);
    backward.Set(-1);
    central.Set(0);
    forward.Set(1);
  }

  public static void _empty() {
  }

  public static Number forward;
  public static Number central;
  public static Number backward;
  public delegate Array ArrArr(Array x);
  public delegate Number ArrNbr(Array x);
  public delegate Number MtxNbr(Matrix x);
  public delegate Array NbrArr(Number x);
  public delegate Matrix NbrMtx(Number x);
  public delegate Number NbrNbr(Number x);
}
}
