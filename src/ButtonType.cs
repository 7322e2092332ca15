using System.Windows.Forms;

namespace HTMLQuickFormPilot
{
        /// <summary>
    /// Summary description for ButtonType.
    /// </summary>
    public enum ButtonType
    {
        /// <summary>
        /// Names are written verbatim as the PHP button element type.
        /// </summary>
        submit ,
        reset
    }

}
