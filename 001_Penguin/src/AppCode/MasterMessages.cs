namespace Penguin.AppCode
{
    /// <summary>
    /// Format patterns and resource keys of the quick-order setting screen.
    /// The texts are not in the source tree, so each key's value is its own name.
    /// </summary>
    public class MasterMessages
    {
        public const string STRING_EXTRA_LOT_FORMAT = "STRING_EXTRA_LOT_FORMAT";
        public const string STRING_EXTRA_LOT_FORMAT_NUMBER = "STRING_EXTRA_LOT_FORMAT_NUMBER";
        public const string STRING_FORMAT_NUMBER = "STRING_FORMAT_NUMBER";
        public const string STRING_FORMAT_NUMBER_DYNAMIC = "STRING_FORMAT_NUMBER_DYNAMIC";
        public const string STRING_NO = "STRING_NO";
        public const string STRING_OK = "STRING_OK";
    }
}
