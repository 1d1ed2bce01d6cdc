using System.Text;

namespace Penguin.AppCode
{
    /// <summary>
    /// Checks of typed input.
    /// </summary>
    public static class CheckUtil
    {
        /// <summary>
        /// The digits of the text, in order; empty when it holds none.
        /// </summary>
        public static string checkKeyNumber(string text)
        {
            StringBuilder digits = new StringBuilder();
            foreach (char c in text)
            {
                if (c >= '0' && c <= '9')
                {
                    digits.Append(c);
                }
            }
            return digits.ToString();
        }
    }
}
