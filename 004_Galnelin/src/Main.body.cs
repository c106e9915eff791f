namespace Galnelin
{
	public sealed partial class Main
	{
		private static void _body()
		{
			_S0003_p1 = new UserLibrary.GroupOfPoints();
			_S0003_p2 = new UserLibrary.GroupOfPoints();
			_S0003_p3 = new UserLibrary.GroupOfPoints();
			_S0003_p1.x.x = 1;
			_S0003_p1.x.y = 2;
			_S0003_p1.y.x = 3;
			_S0003_p1.y.y = 4;
			_S0003_p1.p.x = 5;
			_S0003_p1.p.y = 6;
			_S0003_p1.p.z = 7;
			_S0003_p2.x.x = 10;
			_S0003_p2.x.y = 20;
			_S0003_p2.y.x = 30;
			_S0003_p2.y.y = 40;
			_S0003_p2.p.x = 50;
			_S0003_p2.p.y = 60;
			_S0003_p2.p.z = 70;
			UserLibrary.op_Assign(ref _S0003_p3, _S0003_p1);
			Library.op_Assign(ref _S0003_p3.y, Library.op_Addition(_S0003_p1.x, _S0003_p2.x));
			Library.op_Assign(ref _S0003_p3.p, Library.op_Subtraction(_S0003_p2.p, _S0003_p1.p));
			_S0003_p1.print();
			Galnelin.RTL.Output.writeString("", 4, true);
			_S0003_p2.print();
			Galnelin.RTL.Output.writeString("", 4, true);
			_S0003_p3.print();
			Galnelin.RTL.Output.writeString("", 4, true);
		}
	}
}
