/*
 * A paint program: mouse drags in the graphics window draw lines, and a text-console menu changes
 * the pen or clears the canvas. _Main registers the mouse handlers, sets default widths and color,
 * then loops on menu input until a choice other than 1, 2 or 3 ends the program. onmousemove draws
 * a segment from the previous mouse position to the current one, in the brush color and width for
 * the left button or in white at the eraser width for the right. The menu and the handlers share
 * the static breite and farbe arrays, and the handler reapplies them on every move, so menu
 * changes take effect on the next mouse movement.
 */
using Microsoft.SmallBasic.Library;

internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// Current mouse position, written by both handlers.
    /// </summary>
    private static Primitive x;
    /// <summary>
    /// Start point of the next segment; prevx and prevy are only set by onmousemove, at its end.
    /// </summary>
    private static Primitive prevx;
    /// <summary>
    /// Slot 1 holds the brush width and slot 2 the eraser width.
    /// </summary>
    private static Primitive breite;
    /// <summary>
    /// Slot 1 holds the drawing color.
    /// </summary>
    private static Primitive farbe;
    /// <summary>
    /// Main-menu choice; it is tested again after the inner loop exits to decide whether to loop or
    /// end.
    /// </summary>
    private static Primitive auswahl;
    /// <summary>
    /// Choice in the settings submenu.
    /// </summary>
    private static Primitive weiter;
    private static Primitive y;
    private static Primitive prevy;

    private static void Main()
    {
        _Main();
    }

    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.GraphicsWindow.MouseDown += onmousedown;
        Microsoft.SmallBasic.Library.GraphicsWindow.MouseMove += onmousemove;
        // SetArrayValue takes value, array, index, so the defaults are brush width 2 and eraser
        // width 3.
        breite = Primitive.SetArrayValue(2, breite, 1);
        breite = Primitive.SetArrayValue(3, breite, 2);
        farbe = Primitive.SetArrayValue("black", farbe, 1);
        Microsoft.SmallBasic.Library.GraphicsWindow.Top = 300;
        Microsoft.SmallBasic.Library.GraphicsWindow.Left = 1000;
        Microsoft.SmallBasic.Library.GraphicsWindow.Title = "Small Basic Paint";
        Microsoft.SmallBasic.Library.TextWindow.Show();
        Microsoft.SmallBasic.Library.TextWindow.Left = 5;
        Microsoft.SmallBasic.Library.TextWindow.Top = 280;
        Microsoft.SmallBasic.Library.TextWindow.Title = "Zeichen Konsole";
        Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";

        // Each pass clears the console and shows the main menu afresh.
        while (true)
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            // Repeats the menu without clearing, so the Info text stays visible above it.
            while (true)
            {
                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("1 = Einstellungen");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("2 = Alles Löschen");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("3 = Info");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Alles andere = Beenden");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.Write("Wähle deine Aktion aus: ");
                auswahl = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                // The settings submenu repeats until 5 is entered; that break leaves only this
                // while, and any other unlisted number prints an error and asks again.
                while (auswahl == 1)
                {
                    Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "gray";
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("1 = Farbe Wechsel");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("2 = Zufalls Farbe");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("3 = Pinsel größe");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("4 = Radiergröße");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("5 = zurück");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                    Microsoft.SmallBasic.Library.TextWindow.Write("Wähle deine Aktion aus: ");
                    weiter = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                    if (weiter == 1)
                    {
                        Microsoft.SmallBasic.Library.Program.Delay(50);
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                        Microsoft.SmallBasic.Library.TextWindow.Write("Bitte gib eine Farbe: ");
                        // The typed text is stored as read, with no check that it names a color.
                        farbe = Primitive.SetArrayValue(Microsoft.SmallBasic.Library.TextWindow.Read(), farbe, 1);
                        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = Primitive.GetArrayValue(farbe, 1);
                    }
                    else if (weiter == 2)
                    {
                        Microsoft.SmallBasic.Library.Program.Delay(50);
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Zufalls Farbe wurde ausgesucht.");
                        // PenColor is not set here; the new color is applied when onmousemove next
                        // copies farbe slot 1 into the pen.
                        farbe = Primitive.SetArrayValue(Microsoft.SmallBasic.Library.GraphicsWindow.GetRandomColor(), farbe, 1);
                    }
                    else if (weiter == 3)
                    {
                        Microsoft.SmallBasic.Library.Program.Delay(50);
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                        Microsoft.SmallBasic.Library.TextWindow.Write("Bitte gib eine größe zwischen 1 - 8 an: ");
                        // The 1 to 8 range in the prompt is not enforced.
                        breite = Primitive.SetArrayValue(Microsoft.SmallBasic.Library.TextWindow.ReadNumber(), breite, 1);
                        Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = Primitive.GetArrayValue(breite, 1);
                    }
                    else if (weiter == 4)
                    {
                        Microsoft.SmallBasic.Library.Program.Delay(50);
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                        Microsoft.SmallBasic.Library.TextWindow.Write("Bitte gib eine größe zwischen 1 - 6 an: ");
                        breite = Primitive.SetArrayValue(Microsoft.SmallBasic.Library.TextWindow.ReadNumber(), breite, 2);
                        // This width lasts only until the next mouse move, which resets PenWidth
                        // to slot 1. For example, with brush 2 and eraser 5 the pen is 5 here,
                        // then 2 after a move, and 5 again only while the right button is held.
                        Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = Primitive.GetArrayValue(breite, 2);
                    }
                    else
                    {
                        if (weiter == 5)
                        {
                            Microsoft.SmallBasic.Library.Program.Delay(50);
                            break;
                        }
                        else
                        {
                            Microsoft.SmallBasic.Library.Program.Delay(50);
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                            Microsoft.SmallBasic.Library.TextWindow.Write("Keine Gültige angabe. ");
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                        }
                    }
                }
                // Info prints help and restarts the inner loop, so the menu is shown again below
                // it.
                if (auswahl == 3)
                {
                    Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "green";
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Linke Maustaste malen.");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Rechte Maustaste Radieren.");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Made by Alex.");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                    continue;
                }
                // Reached after leaving the submenu, or for any choice other than 3.
                break;
            }
            // Returning from settings restarts the outer loop, which clears the console.
            if (auswahl == 1)
            {
                continue;
            }
            // Clears only the canvas; the console is cleared at the next pass of the outer loop.
            if (auswahl == 2)
            {
                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "gray";
                Microsoft.SmallBasic.Library.Program.Delay(50);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Fläche wird gecleart.");
                Microsoft.SmallBasic.Library.GraphicsWindow.Clear();
                continue;
            }
            // Any other number ends the program.
            break;
        }
        // Marks both windows before a 300 ms pause and shutdown.
        Microsoft.SmallBasic.Library.GraphicsWindow.Title = "Beenden";
        Microsoft.SmallBasic.Library.TextWindow.Title = "Beenden";
        Microsoft.SmallBasic.Library.Program.Delay(300);
        Microsoft.SmallBasic.Library.Program.End();
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }

    internal static void onmousedown()
    {
        // Only records the position; nothing is drawn on a press.
        x = Microsoft.SmallBasic.Library.GraphicsWindow.MouseX;
        y = Microsoft.SmallBasic.Library.GraphicsWindow.MouseY;
    }

    internal static void onmousemove()
    {
        x = Microsoft.SmallBasic.Library.GraphicsWindow.MouseX;
        y = Microsoft.SmallBasic.Library.GraphicsWindow.MouseY;
        // Resets the pen to the brush settings on every move, so menu changes apply and the
        // eraser's width and color do not carry into drawing.
        Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = Primitive.GetArrayValue(breite, 1);
        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = Primitive.GetArrayValue(farbe, 1);
        // The two checks are independent, so with both buttons held a brush line is drawn and then
        // a white line over it.
        if (Mouse.IsLeftButtonDown)
        {
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine(prevx, prevy, x, y);
        }
        if (Mouse.IsRightButtonDown)
        {
            Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = Primitive.GetArrayValue(breite, 2);
            Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = "white";
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine(prevx, prevy, x, y);
            // Restores the drawing color; the width stays at the eraser value until the next move
            // resets it.
            Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = Primitive.GetArrayValue(farbe, 1);
        }
        // Updated even when no button is held, so a drag starts from the last point the mouse
        // passed over.
        prevx = x;
        prevy = y;
    }
}
