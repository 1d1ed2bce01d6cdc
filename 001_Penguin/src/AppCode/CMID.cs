namespace Penguin.AppCode
{
    /// <summary>
    /// Resource keys of the common messages (Penguin.Languages.CMMSG) that the news ticker shows.
    /// The texts are not in the source tree, so each key's value is its own name.
    /// </summary>
    public class CMID
    {
        public const string CMF00039 = "CMF00039";
        public const string CMF00084 = "CMF00084";
    }
}
