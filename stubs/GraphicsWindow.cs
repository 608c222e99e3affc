// Stands in for the Small Basic runtime's GraphicsWindow and Mouse: a Windows Forms window on its own thread,
// that keeps what is drawn on a white canvas.
namespace Microsoft.SmallBasic.Library
{
    public static class GraphicsWindow
    {
        private static System.Windows.Forms.Form window;
        private static System.Drawing.Bitmap canvas;
        private static System.Drawing.Color penColor = System.Drawing.Color.Black;
        private static float penWidth = 2;
        private static int mouseX;
        private static int mouseY;
        private static readonly System.Random random = new System.Random();

        public static event System.Action MouseDown;
        public static event System.Action MouseMove;

        /// <summary>
        /// Title, Left and Top can only be set in this stub, while Small Basic's GraphicsWindow
        /// lets each of them be read as well.
        /// </summary>
        public static Primitive Title
        {
            set { Run(() => window.Text = value); }
        }

        public static Primitive Left
        {
            set { Run(() => window.Left = (int)value); }
        }

        public static Primitive Top
        {
            set { Run(() => window.Top = (int)value); }
        }

        public static Primitive PenColor
        {
            set
            {
                try
                {
                    penColor = System.Drawing.ColorTranslator.FromHtml(value);
                }
                catch (System.Exception)
                {
                }
            }
        }

        public static Primitive PenWidth
        {
            set { penWidth = (float)value; }
        }

        public static Primitive MouseX
        {
            get { return mouseX; }
        }

        public static Primitive MouseY
        {
            get { return mouseY; }
        }

        public static void DrawLine(Primitive x1, Primitive y1, Primitive x2, Primitive y2)
        {
            using (var pen = new System.Drawing.Pen(penColor, penWidth))
            {
                Draw(graphics => graphics.DrawLine(pen, (float)x1, (float)y1, (float)x2, (float)y2));
            }
        }

        public static void Clear()
        {
            Draw(graphics => graphics.Clear(System.Drawing.Color.White));
        }

        public static Primitive GetRandomColor()
        {
            return string.Format("#{0:X6}", random.Next(0x1000000));
        }

        private static void Draw(System.Action<System.Drawing.Graphics> paint)
        {
            Run(() =>
            {
                using (var graphics = System.Drawing.Graphics.FromImage(canvas))
                {
                    paint(graphics);
                }
                window.Invalidate();
            });
        }

        private static void Run(System.Action action)
        {
            if (window == null)
            {
                var shown = new System.Threading.ManualResetEvent(false);
                new System.Threading.Thread(() =>
                {
                    // The canvas stays 640 by 480 here, unlike Small Basic, whose GraphicsWindow
                    // has Width and Height properties to resize it.
                    canvas = new System.Drawing.Bitmap(640, 480);
                    window = new System.Windows.Forms.Form { ClientSize = canvas.Size, StartPosition = System.Windows.Forms.FormStartPosition.Manual, BackgroundImage = canvas };
                    window.MouseDown += (sender, e) => Raise(MouseDown, e);
                    window.MouseMove += (sender, e) => Raise(MouseMove, e);
                    window.FormClosed += (sender, e) => System.Environment.Exit(0);
                    window.Shown += (sender, e) => shown.Set();
                    System.Windows.Forms.Application.Run(window);
                }).Start();
                shown.WaitOne();
                Clear();
            }
            window.Invoke(action);
        }

        private static void Raise(System.Action handler, System.Windows.Forms.MouseEventArgs e)
        {
            mouseX = e.X;
            mouseY = e.Y;
            if (handler != null)
            {
                handler();
            }
        }
    }

    /// <summary>
    /// Both properties return bool in this stub, while Small Basic's Mouse returns them as
    /// Primitive text, "True" or "False".
    /// </summary>
    public static class Mouse
    {
        public static bool IsLeftButtonDown
        {
            get { return (System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) != 0; }
        }

        public static bool IsRightButtonDown
        {
            get { return (System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Right) != 0; }
        }
    }
}
