// Stands in for the Small Basic runtime's Program and Internal.SmallBasicApplication.
namespace Microsoft.SmallBasic.Library
{
    public static class Program
    {
        public static void Delay(Primitive milliseconds)
        {
            System.Threading.Thread.Sleep((int)milliseconds);
        }

        public static void End()
        {
            System.Environment.Exit(0);
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
        }

        public static void EndProgram()
        {
        }
    }
}
