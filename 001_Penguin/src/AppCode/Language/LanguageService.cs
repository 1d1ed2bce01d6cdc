using System.Globalization;
using System.Resources;

namespace Penguin.AppCode.Language
{
    /// <summary>
    /// Texts of the chart screens by key (the chart's language resource, in the UI culture), with
    /// the caller's default for a key the resource does not hold.
    /// </summary>
    public static class LanguageService
    {
        private static readonly ResourceManager _rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032000));

        public static string Parse(string key, string defaultValue)
        {
            string text = _rm.GetString(key, CultureInfo.CurrentUICulture);
            return string.IsNullOrEmpty(text) ? defaultValue : text;
        }
    }
}
