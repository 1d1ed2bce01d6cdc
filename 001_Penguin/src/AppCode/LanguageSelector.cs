namespace Penguin.AppCode
{
    /// <summary>
    /// Gives the run-time text of a message id. The texts are not in the source tree, so each id
    /// stands for its own text.
    /// </summary>
    public static class LanguageSelector
    {
        public static string GetRunTimeMessage(string id)
        {
            return id;
        }
    }
}
