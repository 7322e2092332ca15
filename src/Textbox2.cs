using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace HTMLQuickFormPilot
{
    /// <summary>
    /// A text box that ignores messages while a modifier key is held.
    /// </summary>
    public class TextBox2 : TextBox
    {
        /// <summary>
        /// While exactly one of Ctrl, Shift or Alt is held, every message is dropped, paint
        /// included. Combined modifiers such as Ctrl+Shift pass through.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // swallow the message while Ctrl, Shift or Alt is held by not processing it
            if (Control.ModifierKeys.CompareTo(Keys.Control) == 0 ||
                Control.ModifierKeys.CompareTo(Keys.ShiftKey) == 0 ||
                Control.ModifierKeys.CompareTo(Keys.Alt) == 0 ||
                Control.ModifierKeys.CompareTo(Keys.Shift) == 0)
            {
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
