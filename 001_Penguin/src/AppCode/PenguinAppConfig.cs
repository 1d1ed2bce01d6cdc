using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Settings of the auto-updating dealing history (HRSFX050005): the market the program serves
    /// (the Japanese trading day begins at 21:00 in summer and 22:00 in winter), the fonts and
    /// colours of the current theme and window size, the log file, and the requests of its lists
    /// on the trading server of App.config.
    /// </summary>
    public class PenguinAppConfig
    {
        private static PenguinAppConfig _instance;

        /// <summary>Window font sizes (Workspace.FontSize).</summary>
        public const int FONT_SMALLEST = 0;
        public const int FONT_SMALL = 1;
        public const int FONT_NORMAL = 2;
        public const int FONT_LARGE = 3;
        public const int FONT_LARGEST = 4;

        public static PenguinAppConfig Instance()
        {
            if (_instance == null)
            {
                _instance = new PenguinAppConfig();
            }
            return _instance;
        }

        /// <summary>
        /// True when the program runs for the Japanese market (its culture is ja-JP).
        /// </summary>
        public bool IsUsedInJapan => System.Threading.Thread.CurrentThread.CurrentCulture.Name == "ja-JP";

        public Font FontSize => ThemeStore.GetInstance().BaseFont;
        public Font FONT_SETTING_SMALLEST => ThemeStore.GetInstance().FontXSmall;
        public Font FONT_SETTING_SMALL => ThemeStore.GetInstance().FontSmall;
        public Font FONT_SETTING_NORMAL => ThemeStore.GetInstance().FontMedium;
        public Font FONT_SETTING_LARGE => ThemeStore.GetInstance().FontLarge;
        public Font FONT_SETTING_LARGEST => ThemeStore.GetInstance().FontXLarge;

        public Color COLOR_SETTING_BACKGROUND => ThemeStore.GetInstance().BackColor;
        public Color COLOR_SETTING_NORMALTEXT => ThemeStore.GetInstance().TextColor;

        /// <summary>
        /// The log file of the errors.
        /// </summary>
        public string COLORERR => ThemeStore.GetInstance().LogFilePath;

        /// <summary>
        /// Height of the text of the current window size.
        /// </summary>
        public int CurrentFontSize()
        {
            return CommonUtility.GetFontHeight();
        }

        /// <summary>Base of the requests: the trading server of App.config.</summary>
        public string HTTP_SERVICE_ADDRESS => ProgramConstants.TradingServerUrl;

        /// <summary>Profit and loss of the period (GetProfitLossPeriodSummary).</summary>
        public string LEVERAGENEPO_HTTP_SERVICE_PATH => "HRSFX050005/GetProfitLossPeriodSummary";

        /// <summary>The dealings (ContractSearchService).</summary>
        public string HTTP_SERVICE_PATH_BUSINESS => "HRSFX050005/ContractSearchService";
    }
}
