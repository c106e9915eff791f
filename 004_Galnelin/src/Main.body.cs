/*
 * Fills two point groups with fixed coordinates, copies the first into a third, replaces the
 * third's y and p with sums and differences taken from the other two, and prints each group on its
 * own line.
 */
namespace Galnelin
{
	public sealed partial class Main
	{
		private static void _body()
		{
			p1 = new UserLibrary.GroupOfPoints();
			p2 = new UserLibrary.GroupOfPoints();
			p3 = new UserLibrary.GroupOfPoints();
			p1.x.x = 1;
			p1.x.y = 2;
			p1.y.x = 3;
			p1.y.y = 4;
			p1.p.x = 5;
			p1.p.y = 6;
			p1.p.z = 7;
			p2.x.x = 10;
			p2.x.y = 20;
			p2.y.x = 30;
			p2.y.y = 40;
			p2.p.x = 50;
			p2.p.y = 60;
			p2.p.z = 70;
			UserLibrary.op_Assign(ref p3, p1);
			// Here (1,2) + (10,20) gives (11,22).
			Library.op_Assign(ref p3.y, Library.op_Addition(p1.x, p2.x));
			Library.op_Assign(ref p3.p, Library.op_Subtraction(p2.p, p1.p));
			p1.print();
			Galnelin.RTL.Output.writeString("", 4, true);
			p2.print();
			Galnelin.RTL.Output.writeString("", 4, true);
			p3.print();
			Galnelin.RTL.Output.writeString("", 4, true);
		}
	}
}
