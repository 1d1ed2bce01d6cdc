using System.Windows.Forms;

namespace Penguin.AppCode
{
    /// <summary>
    /// Facts about the machine the report download (HRSFX007001) saves to.
    /// </summary>
    public static class HRSFX_Extension
    {
        /// <summary>
        /// True when the program runs in a remote (virtual) desktop session.
        /// </summary>
        public static bool GetVirtual()
        {
            return SystemInformation.TerminalServerSession;
        }
    }
}
