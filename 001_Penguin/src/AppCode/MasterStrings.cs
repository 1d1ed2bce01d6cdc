namespace Penguin.AppCode
{
    /// <summary>
    /// Placeholders of the MasterMessages patterns and the log texts of the quick-order setting screen.
    /// The texts are not in the source tree, so each key's value is its own name.
    /// </summary>
    public class MasterStrings
    {
        public const string STRING_INPUTE_CHANGE_ALLOWED_SLIP = "STRING_INPUTE_CHANGE_ALLOWED_SLIP";
        public const string STRING_INPUT_CHANGE_ACCEPTSPREAD = "STRING_INPUT_CHANGE_ACCEPTSPREAD";
        public const string STRING_INPUT_CHANGE_LOTNUMBER = "STRING_INPUT_CHANGE_LOTNUMBER";
        public const string STRING_NUMBER_LEFT = "STRING_NUMBER_LEFT";
        public const string STRING_NUMBER_RIGHT = "STRING_NUMBER_RIGHT";
    }
}
