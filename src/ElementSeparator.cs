using System.Windows.Forms;

namespace HTMLQuickFormPilot
{
    /// <summary>
    /// Summary description for ElementSeparator.
    /// </summary>
    public enum ElementSeparator
    {
        /// <summary>
        /// CreateGroup maps these to separator markup; any other value gives none.
        /// </summary>
        br ,
        nbsp
    }
}
