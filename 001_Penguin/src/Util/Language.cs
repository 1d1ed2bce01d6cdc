using System.Globalization;
using System.Resources;

namespace Penguin.Util
{
    /// <summary>
    /// Texts and format pieces by key from the common text resource (CMTXT) in the UI culture. A key
    /// that the resource does not hold gives the key itself.
    /// </summary>
    public static class Language
    {
        private static readonly ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.CMTXT));

        public static string Init(string key)
        {
            string text = rm.GetString(key, CultureInfo.CurrentUICulture);
            return text ?? key;
        }
    }
}
