using Penguin.Forms;

namespace Penguin.Dialogs
{
    /// <summary>
    /// Base of the dialogs and of the order windows. It takes the language, theme and window
    /// state of MasterForm as they are, so a dialog can be passed wherever a MasterForm owner is
    /// expected.
    /// </summary>
    public class MasterDialog : MasterForm
    {
        public MasterDialog()
            : base()
        {
        }
    }
}
