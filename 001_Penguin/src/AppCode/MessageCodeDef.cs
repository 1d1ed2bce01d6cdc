namespace Penguin.AppCode
{
    /// <summary>
    /// Message codes shown with the streaming order alerts.
    /// The texts are not in the source tree, so each key's value is its own name.
    /// </summary>
    public class MessageCodeDef
    {
        public const string CMM320_TITLE = "CMM320_TITLE";
    }
}
