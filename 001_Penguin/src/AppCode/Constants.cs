using System;

namespace Penguin.AppCode
{
    /// <summary>
    /// Constants shared by the screens: separators, default values, the running variant, resource
    /// keys of the pip setting and the chart periods.
    /// </summary>
    public static class Constants
    {
        #region Separators
        public const string CSVDELIMITER = ",";
        public const string Space = " ";
        public static readonly string NewLine = Environment.NewLine;
        public static readonly string LINE_SEPARATOR = Environment.NewLine;
        /// <summary>
        /// The line of hyphens, with its line break, that closes a heading.
        /// </summary>
        public static readonly string Hyphen = new string('-', 40) + Environment.NewLine;
        /// <summary>
        /// The slash between the two currencies of a pair text ("USD/JPY").
        /// </summary>
        public const string SYMBOL_02 = "/";

        public static class SpliterChar
        {
            public const string MarkLess = "<";
            public const string Dot = ".";
        }

        public static class FormatDateTimeToString
        {
            public const string NoSecond = "{0:yyyy/MM/dd HH:mm}";
        }
        #endregion

        #region Application
        /// <summary>
        /// The running variant (1 to 3), the same number as ProgramVariant.Current.
        /// </summary>
        public static readonly int SITE = ProgramVariant.Current;
        public static readonly int APPLICATION_TYPE = ProgramVariant.Current;

        /// <summary>
        /// MasterForm.FormState of a form that is not shown (the closed state).
        /// </summary>
        public const int Hide = 2;

        /// <summary>
        /// Addresses of the one-time URL requests of the main window: the trading server's base
        /// followed by the name of the request class posted.
        /// </summary>
        public static class Constant
        {
            public static readonly string WebApiFxEsURL = ProgramConstants.TradingServerUrl;
            public const string ROUTING_LINE_PER_WEB = "OneTimeUrlPredictiveChart";
            public const string ROUTING_IV_PER_WEB = "OneTimeUrlSLChart";
            public const string ROUTING_DEPOSIT_OR_WITHDRAW = "OneTimeUrlDeposit";
            public const string ROUTING_DOC_AGREEMENT_LOG = "OneTimeUrlDocAgreementLog";
            public const string ROUTING_BANK_ACCOUNT_INFO = "OneTimeUrlBankAccount";
        }

        /// <summary>
        /// Folders the file dialogs open in.
        /// </summary>
        public static class Settings
        {
            /// <summary>
            /// The user's local application data folder: where the setting and template export
            /// and import dialogs start.
            /// </summary>
            public static string LocalApplicationData
            {
                get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData); }
            }
        }

        /// <summary>
        /// The result text of a successful news request.
        /// </summary>
        public const string Result_Success = "OK";

        /// <summary>
        /// Name of an unset colour (Color.FromArgb(0)), meaning the colour follows the theme.
        /// </summary>
        public const string Theme_System = "0";

        /// <summary>
        /// The pair text of a chart template that applies to every pair.
        /// </summary>
        public const string CBB_ACTIVE_CURRENCY_TEXT = "All";

        public const string C_ERR006 = "C_ERR006 ";
        #endregion

        #region Currency pair defaults
        public const string DEFAULT_1_LOT = Common.DefaultValue.LotNumber;
        public const string DEFAULT_ALLOWEDSLIP = Common.DefaultValue.AllowedSlip;
        public const string DEFAULT_PIPS = Common.DefaultValue.LimitPipMargin;
        #endregion

        #region Pip setting
        /// <summary>
        /// Whole number of up to nine digits.
        /// </summary>
        public const string strNumericInputRegEx_KeDocSx_0_DotSep = "^[0-9]{0,9}$";
        /// <summary>
        /// Decimal number; sPrecision and basePrecision are replaced with the integer and fraction
        /// digit counts.
        /// </summary>
        public const string strNumericInputRegEx_KeDocSx_DotSep = Common.DecimalExpression;
        public const string sPrecision = Common.ReplaceToMaxInt;
        public const string basePrecision = Common.ReplaceToMaxDec;

        // Resource keys of Languages.OrderSetting (the tooltips of Languages.OrderToolTip).
        public const string PIP_SETTING_CURRENCY_PAIR_TEXT = "GVHeaderCurrencyPair";
        public const string PIP_SETTING_LIMIT_PIP_TEXT = "columnLimitPip";
        public const string PIP_SETTING_STOP_PIP_TEXT = "columnStopLossPip";
        public const string PIP_SETTING_TRAIL_PIP_TEXT = "columnTrailPip";
        public const string PIP_SETTING_PIP_SETTING_TEXT = "gbPipDefaultTitle";
        public const string PIP_SETTING_RETURN_DEFAULT_BUTTON_TEXT = "btnReturnDefault";
        public const string PIP_SETTING_CHANGE_PACKAGE_BUTTON_TEXT = "btnChangePackage";
        public const string PIP_SETTING_RETURN_DEFAULT_BUTTON_TOOLTIP_TEXT = "btnReturnDefault";
        public const string PIP_SETTING_CHANGE_PACKAGE_BUTTON_TOOLTIP_TEXT = "btnChangePackage";
        public const string PIP_SETTING_RETURN_DEFAULT_OK_TEXT = "DlgBtnYes";
        public const string PIP_SETTING_RETURN_DEFAULT_CANCEL_TEXT = "DlgBtnNo";
        public const string PIP_SETTING_RETURN_DEFAULT_CONFIRM = "MsgReturnDefaultPip";
        #endregion

        #region Chart
        /// <summary>
        /// Chart periods, with the values of Common.enumIntervalType.
        /// </summary>
        public enum Period
        {
            Tick = 0,
            OneMinute = 1,
            FiveMinutes = 2,
            TenMinutes = 3,
            FifteenMinutes = 4,
            ThirtyMinutes = 5,
            HourDay = 6,
            TwoHours = 7,
            FourHours = 8,
            EightHours = 9,
            DailyChart = 10,
            WeekDay = 11,
            MonthChart = 12,
            TwelveHours = 13
        }

        /// <summary>
        /// Line style of a trend-line extension; Line is the solid line.
        /// </summary>
        public enum LineType
        {
            Line = 0
        }
        #endregion
    }
}
