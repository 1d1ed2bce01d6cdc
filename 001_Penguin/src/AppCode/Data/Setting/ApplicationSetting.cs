/*
 * Plain container for the user's application-wide settings, with one field per feature area. Most
 * areas are held as strings whose format belongs to whoever writes them. Sound, chart trendline
 * and trendline tool settings can also be held as objects. The class has no logic.
 * ChartTrendlineSetting.SaveSetting and AlertMethodSetting.SaveSetting write into it through
 * PenguinApplicationSetting.Instance().AppSetting.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
    public class ApplicationSetting
    {
        #region Field
        // Workspace
        int _ActivedWorkspaceIndex;
        /// <summary>
        /// Reference and string fields without an initializer start null, except the currency pair
        /// list and the two link strings. _ActivedWorkspaceIndex above starts at 0.
        /// </summary>
        string _WorkSpaceSetting;
        // Sound
        string _SoundSetting;
        /// <summary>
        /// Object form of the sound settings, held beside the string SoundSetting. Nothing in this
        /// class keeps the two in step.
        /// </summary>
        SoundSetting _NewSoundSetting;
        // Trade
        // - Embeded Chart (Currency Pair)
        List<string> _CurrencyPairSetting = new List<string>();
        // - Trade Order
        string _InitializedValueSetting; // Initialized Value 
        string _OrderMethodSetting;
        string _OperationSetting;
        string _LotNumberSetting;
        string _QuickOrderSetting;




        string _TopMostSetting;

        /// <summary>
        /// Set to an empty string by ChartTrendlineSetting.SaveSetting, which stores the settings
        /// object in ChartTrendlineSetting below instead.
        /// </summary>
        string _TrendlineSetting;


        /// <summary>
        /// After ChartTrendlineSetting.SaveSetting this holds the live instance, not a copy, so
        /// later edits to that instance show here. If that instance's Destroy runs, its nulled
        /// sub-settings are visible through this reference too.
        /// </summary>
        ChartTrendlineSetting _ChartTrendlineSetting;


        /// <summary>
        /// Text written by AlertMethodSetting.SaveSetting in the form method,iconDisplay, for
        /// example "0,1" for the defaults. AlertMethodSetting.Load reads the same form back and
        /// also accepts a single number.
        /// </summary>
        string _AlertSetting;

        // Margin Status Panel
        string _MarginStatusSetting_Blue;
        string _MarginStatusSetting_White;


        #region BaseboardShortcut Setting
        // Baseboard > shortcut panel
        string _ShortcutDisplaySetting;
        #endregion

        #region ContextMenu
        string _ChartContextMenuDisplaySetting;
        string _ChartAshiItemSetting;
        /// <summary>
        /// Unlike the other strings here, the two link strings start with a non-empty value, so
        /// readers get text before any setter runs.
        /// </summary>
        string _Link_AccountTransfer = "www.broker.example";
        string _Link_Login = "www.broker.example";
        string _AllSettlementOrderSetting;
        #endregion

        #region Web browser Setting
        string _WebBrowserSetting;
        #endregion

        #region Notification Setting
        string _NotificationDisplaySetting;
        #endregion

        #region Newstelop Speed setting
        string _NewstelopSpeedSetting;
        #endregion

        #region Chart start time setting
        string _ChartStartTimeSetting;
        #endregion

        #region Spread error setting
        /// <summary>
        /// Defaults to false, as does _notShowCrossOrderWarningSetting below, when nothing assigns
        /// them.
        /// </summary>
        bool _showSpreadErrorSetting;
        #endregion

        #region Cross order warning setting
        bool _notShowCrossOrderWarningSetting;
        #endregion


        #region Trendline tool Setting
        string _TrendlineToolDisplaySetting;
        /// <summary>
        /// Object form beside the string _TrendlineToolDisplaySetting; the class stores the two
        /// independently, so setting one leaves the other unchanged.
        /// </summary>
        TrendlineToolDisplaySetting _TrendlineToolDisplaySetting_Obj;
        #endregion

        #region Trade display user information
        string _TradeDisplayUserInfoSetting;
        #endregion

        #endregion

        #region Property
        public string Link_AccountTransfer
        {
            get { return _Link_AccountTransfer; }
            set { _Link_AccountTransfer = value; }
        }
        public string Link_Login
        {
            get { return _Link_Login; }
            set { _Link_Login = value; }
        }
        public int ActivedWorkspaceIndex
        {
            get { return _ActivedWorkspaceIndex; }
            set { _ActivedWorkspaceIndex = value; }
        }
        public string WorkSpaceSetting
        {
            get { return _WorkSpaceSetting; }
            set { _WorkSpaceSetting = value; }
        }
        public string SoundSetting
        {
            get { return _SoundSetting; }
            set { _SoundSetting = value; }
        }
        public SoundSetting NewSoundSetting
        {
            get { return _NewSoundSetting; }
            set { _NewSoundSetting = value; }
        }
        /// <summary>
        /// The setter accepts any list, including null, and replaces the initial empty one. The
        /// getter returns the list itself, so callers that add to it change this setting.
        /// </summary>
        public List<string> CurrencyPairSetting
        {
            get { return _CurrencyPairSetting; }
            set { _CurrencyPairSetting = value; }
        }
        public string InitializedValueSetting
        {
            get { return _InitializedValueSetting; }
            set { _InitializedValueSetting = value; }
        }
        public string OrderMethodSetting
        {
            get { return _OrderMethodSetting; }
            set { _OrderMethodSetting = value; }
        }
        public string OperationSetting
        {
            get { return _OperationSetting; }
            set { _OperationSetting = value; }
        }
        public string LotNumberSetting
        {
            get { return _LotNumberSetting; }
            set { _LotNumberSetting = value; }
        }
        public string QuickOrderSetting
        {
            get { return _QuickOrderSetting; }
            set { _QuickOrderSetting = value; }
        }
        public string TopMostSetting
        {
            get { return _TopMostSetting; }
            set { _TopMostSetting = value; }
        }
        /// <summary>
        /// Like the other properties here, the accessors do no checking or conversion, so a null or
        /// empty string passes straight through to readers.
        /// </summary>
        public string TrendlineSetting
        {
            get
            {
                return _TrendlineSetting;
            }

            set
            {
                _TrendlineSetting = value;
            }
        }
        public ChartTrendlineSetting ChartTrendlineSetting
        {
            get
            {
                return _ChartTrendlineSetting;
            }

            set
            {
                _ChartTrendlineSetting = value;
            }
        }
        public string AlertSetting
        {
            get
            {
                return _AlertSetting;
            }

            set
            {
                _AlertSetting = value;
            }
        }
        public string MarginStatusSetting_Blue
        {
            get { return _MarginStatusSetting_Blue; }
            set { _MarginStatusSetting_Blue = value; }
        }
        public string ShortcutDisplaySetting
        {
            get { return _ShortcutDisplaySetting; }
            set { _ShortcutDisplaySetting = value; }
        }
        public string ChartContextMenuDisplaySetting
        {
            get { return _ChartContextMenuDisplaySetting; }
            set { _ChartContextMenuDisplaySetting = value; }
        }
        public string ChartAshiItemSetting
        {
            get { return _ChartAshiItemSetting; }
            set { _ChartAshiItemSetting = value; }
        }

        public string AllSettlementOrderSetting
        {
            get { return _AllSettlementOrderSetting; }
            set { _AllSettlementOrderSetting = value; }
        }
        
        public string MarginStatusSetting_White
        {
            get { return _MarginStatusSetting_White; }
            set { _MarginStatusSetting_White = value; }
        }
        public string WebBrowserSetting
        {
            get { return _WebBrowserSetting; }
            set { _WebBrowserSetting = value; }
        }
        public string NotificationDisplaySetting
        {
            get { return _NotificationDisplaySetting; }
            set { _NotificationDisplaySetting = value; }
        }
        public string TradeDisplayUserInfoSetting
        {
            get { return _TradeDisplayUserInfoSetting; }
            set { _TradeDisplayUserInfoSetting = value; }
        }
        public string NewstelopSpeedSetting
        {
            get { return _NewstelopSpeedSetting; }
            set { _NewstelopSpeedSetting = value; }
        }
        public string ChartStartTimeSetting
        {
            get { return _ChartStartTimeSetting; }
            set { _ChartStartTimeSetting = value; }
        }
        public bool ShowSpreadErrorSetting
        {
            get { return _showSpreadErrorSetting; }
            set { _showSpreadErrorSetting = value; }
        }
        public bool NotShowCrossOrderWarningSetting
        {
            get { return _notShowCrossOrderWarningSetting; }
            set { _notShowCrossOrderWarningSetting = value; }
        }
        /// <summary>
        /// Decimal places of the average rates of the standard quick order: "1" one, else two.
        /// </summary>
        public string PriceDecimalDigit { get; set; }
        public string TrendlineToolDisplaySetting
        {
            get { return _TrendlineToolDisplaySetting; }
            set { _TrendlineToolDisplaySetting = value; }
        }
        public TrendlineToolDisplaySetting TrendlineToolDisplaySetting_Obj
        {
            get { return _TrendlineToolDisplaySetting_Obj; }
            set { _TrendlineToolDisplaySetting_Obj = value; }
        }

     

        #endregion
    }
}
