/*
 * Runs the module body and maps the outcome to an exit code: 0 when it completes, or the code
 * carried by a Halt.
 */
namespace Galnelin
{
	[Galnelin.RTL.GalnelinAttribute("module")]
	public sealed partial class Main
	{
		
		private static UserLibrary.GroupOfPoints p1;
		
		private static UserLibrary.GroupOfPoints p2;
		
		private static UserLibrary.GroupOfPoints p3;
		
		private Main()
		{
		}

		static Main()
		{
		}

		public static int Execute()
		{
			int returnCode;
			try {
				_body();
				returnCode = 0;
			}
			catch (Galnelin.RTL.Halt halt) {
				// Only Halt is caught; any other exception propagates to the caller.
				returnCode = halt.returnCode;
			}
			return returnCode;
		}
	}
}
