/*
 * Runs _body as the program and turns a Halt thrown from it into the process exit code, while
 * normal completion returns 0.
 */
namespace Galnelin
{
    using Galnelin.RTL;

    public sealed class run
    {
        private static int i1;

        private static long i2;

        private run()
        {
        }

        static run()
        {
        }

        public static void _body()
        {
            // Always throws Halt, so Main takes the catch path and never sets code 0.
            throw new Galnelin.RTL.Halt(14L, 2, 1);
        }

        public static int Main()
        {
            int returnCode;
            try
            {
                _body();
                returnCode = 0;
            }
            catch (Galnelin.RTL.Halt halt)
            {
                returnCode = halt.returnCode;
            }

            return returnCode;
        }
    }
}
