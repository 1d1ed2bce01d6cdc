namespace Penguin.AppCode
{
    /// <summary>
    /// Format patterns and resource keys of the quick-order setting screen.
    /// The texts are not in the source tree, so each key's value is its own name; the patterns and
    /// formats hold working values (the width patterns with the MasterStrings placeholders that
    /// HRSFX067002.initData replaces, the lot formats with the placeholder string.Format fills).
    /// </summary>
    public class MasterMessages
    {
        public const string STRING_EXTRA_LOT_FORMAT = "STRING_EXTRA_LOT_FORMAT {0}";
        public const string STRING_EXTRA_LOT_FORMAT_NUMBER = "STRING_EXTRA_LOT_FORMAT_NUMBER {0}";
        public const string STRING_FORMAT_NUMBER = "^[0-9]{0," + MasterStrings.STRING_NUMBER_LEFT + "}$";
        public const string STRING_FORMAT_NUMBER_DYNAMIC = "^([0-9]{0," + MasterStrings.STRING_NUMBER_LEFT + "})(\\.[0-9]{0," + MasterStrings.STRING_NUMBER_RIGHT + "})?$";
        public const string STRING_NO = "STRING_NO";
        public const string STRING_OK = "STRING_OK";
    }
}
