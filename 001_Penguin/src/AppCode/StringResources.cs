namespace Penguin.AppCode
{
    /// <summary>
    /// Resource keys of the template-name dialog's messages.
    /// The texts are not in the source tree, so each key's value is its own name.
    /// </summary>
    public class StringResources
    {
        public const string HRSFX031001_006 = "HRSFX031001_006";
        public const string HRSFX031001_009 = "HRSFX031001_009";
        public const string HRSMSG18012 = "HRSMSG18012";
        public const string HRSMSG20062 = "HRSMSG20062";
        public const string MESS18 = "MESS18";
    }
}
