using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Separators of the saved order screens (the IF-DONE part is "common:type,value,flag", the
    /// flag ",1" for a rate and ",0" for a pip difference, as IFOCO writes it) and the chart's
    /// axis font and line colour of the current theme.
    /// </summary>
    public class Globals
    {
        public const string COLON = ":";
        public const string COMMA = ",";
        public const string COMMAUPPER = ",1";
        public const string COMMALOWER = ",0";

        private static readonly Globals instance = new Globals();

        private Globals()
        {
        }

        public static Globals Instance()
        {
            return instance;
        }

        public Font axisFont => ThemeStore.GetInstance().BaseFont;
        public Color crosslineColor => ThemeStore.GetInstance().BorderColor;
    }
}
