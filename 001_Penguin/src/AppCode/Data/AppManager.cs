namespace Penguin.AppCode.Data
{
    /// <summary>
    /// Application-wide values read by the data classes: the running variant and a message box
    /// for errors found outside any screen.
    /// </summary>
    public static class AppManager
    {
        /// <summary>
        /// The running variant (1 to 3), the same number as ProgramVariant.Current.
        /// </summary>
        public static int Variant
        {
            get { return ProgramVariant.Current; }
        }

        /// <summary>
        /// Shows the text in the program's message dialog, centred on the screen.
        /// </summary>
        public static void ShowAlertBox(string text, string title)
        {
            CommonUtility.ShowMessage(title, null, text, null);
        }
    }
}
