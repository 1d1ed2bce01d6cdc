namespace Penguin.AppCode
{
    /// <summary>
    /// Names shared by the start-up and the update of the program.
    /// </summary>
    public class CommonConst
    {
        /// <summary>
        /// Folder beside the program that holds a newly downloaded copy of the base application.
        /// </summary>
        public const string BASE_APP_NAME_NEW = AutoUpdate.strBaseApp + "_New";
    }
}
