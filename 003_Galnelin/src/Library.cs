/*
 * Static operator methods for Point and Point3D add, subtract, assign in place and compare
 * coordinates. Each one first writes a trace string naming the operator, then computes its result.
 * The static constructor prints a one-time message when the class is first used. The nested
 * classes hold int coordinates and print them as a parenthesised tuple.
 */
namespace Galnelin {

  [Galnelin.RTL.Galnelin("module")]
  public sealed class Library {

  public const byte A = 100;
  /// <summary>
  /// Builds a new Point, so neither input changes. The checked sums throw OverflowException, for
  /// example when x is int.MaxValue + 1. A null argument throws NullReferenceException.
  /// </summary>
  public static Galnelin.Library.Point op_Addition(Galnelin.Library.Point a, Galnelin.Library.Point b) {
    // The trace is written while holding the lock on typeof(System.Console). This keeps it from
    // interleaving with other output that takes the same lock.
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString(" (operator \"+\" (a,b:Point):Point;) ", 4, true);
    Galnelin.Library.Point result = new Galnelin.Library.Point();
    result.x = checked(a.x + b.x);
    result.y = checked(a.y + b.y);
    return result;
  }

  /// <summary>
  /// Works like the Point addition, with z added under the same overflow check.
  /// </summary>
  public static Galnelin.Library.Point3D op_Addition(Galnelin.Library.Point3D a, Galnelin.Library.Point3D b) {
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString(" (operator \"+\" (a,b:Point3D):Point3D;) ", 4, true);
    Galnelin.Library.Point3D result = new Galnelin.Library.Point3D();
    result.x = checked(a.x + b.x);
    result.y = checked(a.y + b.y);
    result.z = checked(a.z + b.z);
    return result;
  }

  /// <summary>
  /// Computes a - b per coordinate, not b - a. int.MinValue - 1 throws OverflowException instead of
  /// wrapping.
  /// </summary>
  public static Galnelin.Library.Point op_Subtraction(Galnelin.Library.Point a, Galnelin.Library.Point b) {
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString(" (operator \"-\" (a,b:Point):Point;) ", 4, true);
    Galnelin.Library.Point result = new Galnelin.Library.Point();
    result.x = checked(a.x - b.x);
    result.y = checked(a.y - b.y);
    return result;
  }

  public static Galnelin.Library.Point3D op_Subtraction(Galnelin.Library.Point3D a, Galnelin.Library.Point3D b) {
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString(" (operator \"-\" (a,b:Point3D):Point3D;) ", 4, true);
    Galnelin.Library.Point3D result = new Galnelin.Library.Point3D();
    result.x = checked(a.x - b.x);
    result.y = checked(a.y - b.y);
    result.z = checked(a.z - b.z);
    return result;
  }

  /// <summary>
  /// Copies b's fields into the object a already refers to, so every other reference to that object
  /// sees the new values. Passing the same object as a and b leaves it unchanged.
  /// </summary>
  public static void op_Assign(ref Galnelin.Library.Point a, Galnelin.Library.Point b) {
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString(" (operator \":=\" (var a:Point; b:Point);) ", 4, true);
    a.x = b.x;
    a.y = b.y;
  }

  public static void op_Assign(ref Galnelin.Library.Point3D a, Galnelin.Library.Point3D b) {
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString(" (operator \":=\" (var a:Point3D; b:Point3D);) ", 4, true);
    a.x = b.x;
    a.y = b.y;
    a.z = b.z;
  }

  /// <summary>
  /// Compares coordinates, not references, so two separate Points holding (1,2) are equal.
  /// </summary>
  public static bool op_Equality(Galnelin.Library.Point a, Galnelin.Library.Point b) {
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString(" (operator \"=\" (a,b:Point):boolean;) ", 4, true);
    bool result = (a.x == b.x) && (a.y == b.y);
    return result;
  }

  public static bool op_Equality(Galnelin.Library.Point3D a, Galnelin.Library.Point3D b) {
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString(" (operator \"=\" (a,b:Point3D):boolean;) ", 4, true);
    bool result = ((a.x == b.x) && (a.y == b.y)) && (a.z == b.z);
    return result;
  }

  /// <summary>
  /// Exact negation of the equality test, so "=" and "#" never agree for the same pair.
  /// </summary>
  public static bool op_Inequality(Galnelin.Library.Point a, Galnelin.Library.Point b) {
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString(" (operator \"#\" (a,b:Point):boolean;) ", 4, true);
    bool result = !((a.x == b.x) && (a.y == b.y));
    return result;
  }

  public static bool op_Inequality(Galnelin.Library.Point3D a, Galnelin.Library.Point3D b) {
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString(" (operator \"#\" (a,b:Point3D):boolean;) ", 4, true);
    bool result = !(((a.x == b.x) && (a.y == b.y)) && (a.z == b.z));
    return result;
  }
  /// <summary>
  /// Runs once, before the first static method call or instance creation of Library.
  /// </summary>
  static Library() {
    lock (typeof(System.Console)) Galnelin.RTL.Output.writeString("Module Unit is here!", 4, true);
    return;
  }

  public static void _empty() {}

  [Galnelin.RTL.Galnelin("object")]
    public sealed class Point {

  /// <summary>
  /// Public and unvalidated; a new Point starts at (0,0).
  /// </summary>
  public int x;
  public int y;
  /// <summary>
  /// Writes "(x,y)" with no line break. The whole tuple is written under one lock so its parts stay
  /// together.
  /// </summary>
  public void print() {
    lock (typeof(System.Console)) {
    Galnelin.RTL.Output.writeString("(", 4, false);
    Galnelin.RTL.Output.writeInt(this.x, 3, false);
    Galnelin.RTL.Output.writeString(",", 4, false);
    Galnelin.RTL.Output.writeInt(this.y, 3, false);
    Galnelin.RTL.Output.writeString(")", 4, false);
    return;
    }
  }
  public Point() {}

  }

  [Galnelin.RTL.Galnelin("object")]
    public sealed class Point3D {

  public int x;
  public int y;
  public int z;
  /// <summary>
  /// Writes "(x,y,z)", with no line break, under one lock.
  /// </summary>
  public void print() {
    lock (typeof(System.Console)) {
    Galnelin.RTL.Output.writeString("(", 4, false);
    Galnelin.RTL.Output.writeInt(this.x, 3, false);
    Galnelin.RTL.Output.writeString(",", 4, false);
    Galnelin.RTL.Output.writeInt(this.y, 3, false);
    Galnelin.RTL.Output.writeString(",", 4, false);
    Galnelin.RTL.Output.writeInt(this.z, 3, false);
    Galnelin.RTL.Output.writeString(")", 4, false);
    return;
    }
  }
  public Point3D() {}

  }

  /// <summary>
  /// A private constructor, so Library cannot be instantiated and is used only through its static
  /// members.
  /// </summary>
  Library() {}

}

}
