namespace Penguin.Forms
{
    /// <summary>
    /// What the workspace reads of a history window to number it.
    /// </summary>
    public partial class HRSFX050001
    {
        /// <summary>
        /// FormId of the history windows without their number: the workspace replaces the last
        /// character by the window's index (Workspace.FORM050001 is the first).
        /// </summary>
        public const string HRSFX050001_PRE = "frm050000";
    }
}
