namespace Penguin.AppCode
{
    /// <summary>
    /// Resource keys of the lot and rate modify dialogs.
    /// The texts are not in the source tree, so each key's value is its own name.
    /// </summary>
    public class ResourceKeys
    {
        public const string _CounterLot = "_CounterLot";
        public const string _D012000CaptionAdd = "_D012000CaptionAdd";
        public const string _D012000CaptionChange = "_D012000CaptionChange";
        public const string _F8OK = "_F8OK";
        public const string _F9Cancel = "_F9Cancel";
        public const string _INFORMATION_MSG_13 = "_INFORMATION_MSG_13";
        public const string _LotNumberInvalid = "_LotNumberInvalid";
        public const string _Minus = "_Minus";
        public const string _Plus = "_Plus";
    }
}
