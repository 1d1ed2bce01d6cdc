namespace Penguin.Forms
{
    /// <summary>
    /// What the workspace and the main window read of a chart window to name and number it.
    /// </summary>
    public partial class HRSFX032000
    {
        /// <summary>
        /// FormId of the chart windows without their number: the workspace replaces the last one
        /// or two characters by the chart's index (Workspace.FORM032001 ... FORM032020).
        /// </summary>
        public const string HRSFX032000_PRE = "frm032000";

        /// <summary>
        /// The per-instance key made when the window is built; it keeps menu item names unique.
        /// </summary>
        public string GUID
        {
            get { return guid; }
        }
    }
}
