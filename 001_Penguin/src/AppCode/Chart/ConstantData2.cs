namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Texts and offsets of the exponential moving average header: the resource keys of its labels
    /// (HRSFX032000CSV), the "(period) value" format after each label, the text of a missing value
    /// and the pixel offsets of the header.
    /// </summary>
    public static class ConstantData2
    {
        public const string cswidgetlang_dett_031176 = "cswidgetlang_dett_031176";
        public const string cswidgetlang_dett_031200 = "cswidgetlang_dett_031200";
        public const string cswidgetlang_dett_031207 = "cswidgetlang_dett_031207";
        public const string cswidgetlang_dett_031210 = "cswidgetlang_dett_031210";
        public const string cswidgetlang_dett_031215 = "cswidgetlang_dett_031215";
        public const string cswidgetlang_dett_031221 = "cswidgetlang_dett_031221";
        public const string cswidgetlang_dett_031222 = "cswidgetlang_dett_031222";
        public const string cswidgetlang_dett_031223 = "cswidgetlang_dett_031223";

        public const string csdettEMAprefix = " ";
        public const string csdettEMAposfix1 = " ";
        public const string csdettEMAposfix2 = "({0}) {1}  ";
        public const string csdettEMAposfix3 = "({0}) {1}  ";
        public const string csstrnonewithdash = "---";

        public const float csfontsize_15 = 15f;
        public const float csposfix_1 = 1f;
        public const int cslocation_0 = 0;
        public const int cslocation_2 = 2;
        public const int cslocation_5 = 5;
    }
}
