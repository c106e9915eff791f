/*
 * Declares a class that cannot be instantiated, with only empty static members.
 */
using System;
using Galnelin.Data;
using Galnelin.Core;
using static Galnelin.Core.Numbers;
using static Galnelin.Core.Arrays;
using static Galnelin.Core.Matrices;
using Galnelin.Math;

namespace Galnelin.Math {

public sealed class Interpolations {
  private Interpolations() {
  }

  static Interpolations() {
  }

  public static void _empty() {
  }
}
}
