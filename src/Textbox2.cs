using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace HTMLQuickFormPilot
{
    /// <summary>
    /// A text box that ignores keyboard and mouse input while a modifier key is held.
    /// </summary>
    public class TextBox2 : TextBox
    {
        private const int WM_KEYFIRST = 0x0100;
        private const int WM_KEYLAST = 0x0109;
        private const int WM_MOUSEFIRST = 0x0200;
        private const int WM_MOUSELAST = 0x020E;

        /// <summary>
        /// While exactly one of Ctrl, Shift or Alt is held, keyboard and mouse messages are
        /// dropped; paint, size and the other messages pass. Combined modifiers such as
        /// Ctrl+Shift pass through.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // swallow keyboard and mouse input while Ctrl, Shift or Alt is held by not processing it
            bool bInput = (m.Msg >= WM_KEYFIRST && m.Msg <= WM_KEYLAST) || (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST);
            if (bInput && (Control.ModifierKeys.CompareTo(Keys.Control) == 0 ||
                Control.ModifierKeys.CompareTo(Keys.ShiftKey) == 0 ||
                Control.ModifierKeys.CompareTo(Keys.Alt) == 0 ||
                Control.ModifierKeys.CompareTo(Keys.Shift) == 0))
            {
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
