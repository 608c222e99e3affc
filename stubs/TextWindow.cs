// Stands in for the Small Basic runtime's TextWindow: here the text window is the console the program started in.
namespace Microsoft.SmallBasic.Library
{
    public static class TextWindow
    {
        // A terminal is placed by its user, not by the program: Left and Top are taken and left unused.
        public static Primitive Left
        {
            set { }
        }

        public static Primitive Top
        {
            set { }
        }

        public static Primitive Title
        {
            set { System.Console.Title = value; }
        }

        public static Primitive ForegroundColor
        {
            set { System.Console.ForegroundColor = (System.ConsoleColor)System.Enum.Parse(typeof(System.ConsoleColor), value, true); }
        }

        // The console is open from the start.
        public static void Show()
        {
        }

        public static void Clear()
        {
            System.Console.Clear();
        }

        public static void Write(Primitive text)
        {
            System.Console.Write((string)text);
        }

        public static void WriteLine(Primitive text)
        {
            System.Console.WriteLine((string)text);
        }

        public static Primitive Read()
        {
            return System.Console.ReadLine();
        }

        /// <summary>
        /// Non-numeric input gives 0 here; Small Basic's ReadNumber accepts only numeric keys.
        /// </summary>
        public static Primitive ReadNumber()
        {
            return (double)Read();
        }

        public static void PauseIfVisible()
        {
            System.Console.ReadKey(true);
        }
    }
}
