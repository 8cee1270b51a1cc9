/*
 * Filters key presses in numeric input controls and moves focus through the tab order. A KeyDown
 * handler passes its container and sending control to Numeric_KeyDown, which lets editing,
 * navigation and digit keys through, turns Up, Down, Tab and Enter into focus moves, and
 * suppresses the rest.
 */
using System.Windows.Forms;
using bririRo;
using System.Management;
using Microsoft.VisualBasic.FileIO;

namespace ArkFinder
{
    class clsGeneric
    {
        public static void FocusPrevControl(Control container, Control ctrl)
        {
            // Steps backward among tab-stop controls, including nested children, wrapping from the
            // first to the last.
            container.SelectNextControl(ctrl, false, true, true, true);
        }

        public static void FocusNextControl(Control container, Control ctrl)
        {
            container.SelectNextControl(ctrl, true, true, true, true);
        }

        public static void Numeric_KeyDown(object container, object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Back:
                    return;

                case Keys.Up:
                    FocusPrevControl((Control)container, (Control)sender);
                    break;

                case Keys.Down:
                case Keys.Tab:
                case Keys.Enter:
                    FocusNextControl((Control)container, (Control)sender);
                    break;

                case Keys.Left:
                case Keys.Right:
                case Keys.Delete:
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                case Keys.F4:
                    return;

                case Keys.Menu:
                    return;

                default:
                    // Casting the key code to char lets through keys whose code falls in a
                    // control-character range, such as Escape at 27.
                    if (char.IsControl((char)e.KeyValue))
                        return;
                    // The top-row digits 0 to 9 have no case above; with Shift they type symbols.
                    if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && !e.Shift)
                        return;

                    break;
            }

            // Reached only by the focus keys and by keys not let through above, so the control
            // never receives these keystrokes.
            e.SuppressKeyPress = true;
        }
    }
}
