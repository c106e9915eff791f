/*
 * Holds a GroupOfPoints object made of two Library.Point fields and one Library.Point3D field,
 * with an assignment operator that prints its own signature and then assigns each field through
 * Library.op_Assign. Every write to Output is made under a lock on typeof(Console). The static
 * constructor prints a greeting when the module is first used.
 */
using System;
namespace Galnelin {
  using Galnelin.RTL;
  [Galnelin.RTL.GalnelinAttribute("module")]
  public sealed class UserLibrary {
    public static void op_Assign(ref UserLibrary.GroupOfPoints a, UserLibrary.GroupOfPoints b) {
      lock (typeof(Console))Output.writeString(" (operator \":=\" (var a:GroupOfPoints; b:GroupOfPoints);) ", 4, true);
      Library.op_Assign(ref a.x, b.x);
      Library.op_Assign(ref a.y, b.y);
      Library.op_Assign(ref a.p, b.p);
    }
    private UserLibrary(){}
    static UserLibrary() {
      lock (typeof(Console))Output.writeString("Module UserLibrary is here!", 4, true);
    }
    public static void _empty() {}
    [Galnelin.RTL.GalnelinAttribute("object")]
    public sealed class GroupOfPoints {
      public Library.Point x;
      public Library.Point y;
      public Library.Point3D p;
      /// <summary>
      /// Each field starts as a new object, so a fresh group can be printed at once.
      /// </summary>
      public GroupOfPoints() {
        x=new Library.Point();
        y=new Library.Point();
        p=new Library.Point3D();
      }
      /// <summary>
      /// Writes the group as "[x, y at p]" on one line; the final false argument adds no line
      /// break.
      /// </summary>
      public void print() {
        lock (typeof(Console))Output.writeString("[", 4, false);
        x.print();
        lock (typeof(Console))Output.writeString(", ", 4, false);
        y.print();
        lock (typeof(Console))Output.writeString(" at ", 4, false);
        p.print();
        lock (typeof(Console))Output.writeString("]", 4, false);
      }
    }/*GroupOfPoints*/
  }
}
