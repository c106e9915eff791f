namespace Galnelin
{
	using RT = Galnelin.RTL.RT;
	using ZArrays = Galnelin.RTL.ZArrays;
	
	
	[Galnelin.RTL.GalnelinAttribute("module")]
	public sealed partial class Main
	{
		
		private static UserLibrary.GroupOfPoints _S0003_p1;
		
		private static UserLibrary.GroupOfPoints _S0003_p2;
		
		private static UserLibrary.GroupOfPoints _S0003_p3;
		
		private Main()
		{
		}

		static Main()
		{
		}

		public static int Execute()
		{
			int _returnResult;
			try {
				_body();
				// Zero is returned only when the body completes without a halt.
				_returnResult = 0;
			}
			catch (Galnelin.RTL.Halt _halt) {
				// A halt raised in the body ends the run with its own code instead of zero; other
				// exceptions are not caught here.
				_returnResult = _halt.returnCode;
			}
			return _returnResult;
		}
	}
}
