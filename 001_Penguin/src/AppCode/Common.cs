/*
 * Shared constants, resource-key tables and enums of Common, plus the static state its other parts
 * fill and read. The nested classes of string constants hold resource names: each string is the
 * key passed to a ResourceManager, and where it differs from the constant's name, the string is
 * what gets looked up. The combobox dictionaries start empty and are filled by LoadData. _outImage
 * carries a bitmap from PrintImage to its print handler. Most enums fix the numeric codes, and
 * several add alias names that share the value of an earlier member, so an alias and its original
 * are the same value at run time.
 */
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Penguin.Controls.Components;

namespace Penguin.AppCode
{
    /// <summary>
    /// App chung, cac ham su dung chung
    /// </summary>
    public partial class Common
    {
        #region Constants
        /// <summary>
        /// Timeout (milisecond)
        /// </summary>
        public const int ORDER_TIME_OUT = 3000;

        //Format Date Time
        public const string SPECIFY_DATE_FORMAT = "yy/MM/dd HH:mm";
        /// <summary>
        /// Custom .NET date patterns: yyyy is the four-digit year, yy two digits, MM the month and
        /// HH the 24-hour hour. An unescaped slash is replaced by the culture's date separator when
        /// formatting.
        /// </summary>
        public const string YYYYMMDD_FORMAT = "yyyy/MM/dd";
        public const string YYMMDD_FORMAT = "yy/MM/dd";
        public const string EMPTY_DATE_FORMAT = "        /    /    ";

        //keyvalue combobox
        public const string ComboboxItemText = "Text";
        public const string ComboboxItemValue = "Value";

        //Number Format
        public const string FORMAT_THOUSAND = "#,0";
        /// <summary>
        /// Numeric format strings: "#,0" adds group separators and no decimals, so 1234567 prints
        /// as 1,234,567 in a culture that groups with commas. "0" gives a plain integer; both round
        /// any fraction.
        /// </summary>
        public const string FORMAT_INTEGER = "0";

        //Time Format
        public const string MIN_TIME_SATURDAY = "04:00";
        /// <summary>
        /// Times kept as "HH:mm" text. With two-digit fields, ordinal string comparison orders them
        /// the same way as the times, e.g. "04:00" before "23:59".
        /// </summary>
        public const string MAX_TIME_SATURDAY = "23:59";
        public const string MIN_TIME_MONDAY = "00:00";
        public const string MAX_TIME_MONDAY = "07:30";

        /// <summary>
        /// Marker texts that appear verbatim in the three expressions below; replacing them with
        /// digit counts gives a complete pattern. With [MaxInt] = 3 and [MaxDec] = 2,
        /// DecimalExpression becomes ^[0-9]{0,3}(\.[0-9]{0,2})?$. That pattern accepts "123.45",
        /// "12." and the empty string, but rejects "1234" and "1.234".
        /// </summary>
        public const string ReplaceToMaxInt = "[MaxInt]";
        public const string ReplaceToMaxDec = "[MaxDec]";
        public const string DecimalExpression = "^[0-9]{0,[MaxInt]}(\\.[0-9]{0,[MaxDec]})?$";
        /// <summary>
        /// IntegerExpression allows one optional leading minus; PosIntegerExpression allows digits
        /// only. Both are anchored at both ends and accept the empty string, because the digit
        /// count may be 0.
        /// </summary>
        public const string IntegerExpression = "^(-{0,1})?[0-9]{0,[MaxInt]}$";
        public const string PosIntegerExpression = "^[0-9]{0,[MaxInt]}$";

        //Common
        public const int MAX_PROFIT_DIGIT = 11;
        /// <summary>
        /// Digit limits. MAX_RATE_DIGIT, MAX_RATEPIP_DIGIT, MAX_LOT_DIGIT and MAX_TRAIL_DIGIT equal
        /// the number of nines in MAX_SPEC_RATE, MAX_SPEC_RATEPIP, MAX_LOT_NUMBER and
        /// MAX_TRAIL_WIDTH. MAX_PROFIT_DIGIT (11, declared just above) is also compared with
        /// order-type codes in the rate calculations.
        /// </summary>
        public const int MAX_RATE_DIGIT = 10;
        public const int MAX_TRIGGER_DIGIT = 6;
        public const int MAX_TRAIL_DIGIT = 7;
        public const int MAX_RATEPIP_DIGIT = 9;
        public const int MAX_LOT_DIGIT = 9;
        public const int MAX_ALLOWED_SPLIT_DIGIT = 9;

        /// <summary>
        /// IntervalTimerToolTip is a timer interval in milliseconds, while SecondStopToolTip counts
        /// seconds, so the two use different units.
        /// </summary>
        public const int IntervalTimerToolTip = 1000; // check 1s
        public const int SecondStopToolTip = 3;	// Xoa tool tip sau 3s

        /// <summary>
        /// The same three letters the profit and loss methods search for with Contains to decide
        /// that a pair is yen-quoted.
        /// </summary>
        public const string InternalExchange = "JPY";

        /// <summary>
        /// The same magnitude as the 0.00000001 decimal nudge applied before truncating in
        /// CalculateExpProfitLossByRate, but typed double.
        /// </summary>
        public const double ShiftValueForDoubleError = 0.00000001;
        public const double CANDLE_WIDTH_RATIO = 0.8;

        #region Lot Default Name
        /// <summary>
        /// Default input texts, all strings. Trail, AcceptSpread and TrailPipMargin are empty, and
        /// every margin default is "500".
        /// </summary>
        public class DefaultValue
        {
            public const string LotNumber = "1";
            public const string Trail = "";
            public const string AllowedSlip = "50";
            public const string AcceptSpread = "";

            public const string LimitMargin = "500";
            public const string StopLossMargin = "500";
            public const string CloseLimitMargin = "500";
            public const string CloseStopLossMargin = "500";

            public const string LimitPipMargin = "500";
            public const string StopLossPipMargin = "500";
            public const string TrailPipMargin = "";

        }
        #endregion

        #region Button defined texts
        public class ButtonTexts
        {
            public const string OK = "OK";
        }
        #endregion

        #region Form Order Text


        #region Cac ID Labels tren form Order
        /// <summary>
        /// text title form
        /// </summary>
        public class OrderText
        {
            /// <summary>
            /// Keys into the Order resources; setTextBtnOrder reads BtnOrder and BtnConfirm from
            /// here. Each value equals its constant's name except lblPipDiff, whose key is
            /// "PipDiff".
            /// </summary>
            public const string AllCloseOrderMessage = "AllCloseOrderMessage";
            public const string AllCloseOrderTitle = "AllCloseOrderTitle";
            public const string AllowedSlip = "AllowedSlip";
            public const string AcceptSpread = "AcceptSpread";
            public const string AppraisalProfitLoss = "AppraisalProfitLoss";
            public const string AvgDealtPrice = "AvgDealtPrice";
            public const string BtnBack = "BtnBack";
            public const string BtnCancel = "BtnCancel";//backup
            public const string BtnDeleteAll = "BtnDeleteAll";
            public const string BtnOrder = "BtnOrder";
            public const string BtnSelectedAll = "BtnSelectedAll";
            public const string Buy = "Buy";
            public const string ChangeOrderTitle = "ChangeOrderTitle";
            public const string CloseLot = "CloseLot";
            public const string CloseNormalTitle = "CloseNormalTitle";
            public const string CloseOCO1Title = "CloseOCO1Title";
            public const string CloseOCO2Title = "CloseOCO2Title";
            public const string CloseOrderMethod = "CloseOrderMethod";
            public const string CloseOrderTitle = "CloseOrderTitle";
            public const string CloseStreammingTitle = "CloseStreammingTitle";
            public const string ConfirmAllCloseOrder = "ConfirmAllCloseOrder";
            public const string ConfirmCloseOrder = "ConfirmCloseOrder";
            public const string ConfirmChangeOrderTitle = "ConfirmChangeOrderTitle";
            public const string ConfirmOpenOrderTitle = "ConfirmOpenOrderTitle";
            public const string ConfirmPackageCloseTitle = "ConfirmPackageCloseTitle";
            public const string CrossOrder = "CrossOrder";
            public const string CurrencyPair = "CurrencyPair";
            public const string DealtDateTime = "DealtDateTime";
            public const string DealtPrice = "DealtPrice";
            public const string DoneTitle = "DoneTitle";
            public const string EstProfitLoss = "EstProfitLoss";
            public const string ExpProsFixLossPackage = "ExpProsFixLossPackage";
            public const string ExeCondition = "ExeCondition";
            public const string Expiration = "Expiration";
            public const string ExpProfitLoss = "ExpProfitLoss";
            public const string Hour = "Hour";
            public const string IfTitle = "IfTitle";
            public const string lblTitleAllClosePosition = "lblTitleAllClosePosition";
            public const string lblTitleClosingObjPosition = "lblTitleClosingObjPosition";
            public const string LotNumber = "LotNumber";
            public const string LotTotal = "LotTotal";
            public const string Minute = "Minute";
            public const string NormalTitle = "NormalTitle";
            public const string OCO1Title = "OCO1Title";
            public const string OCO2Title = "OCO2Title";
            public const string OpenOrderTitle = "OpenOrderTitle";
            public const string OrderMethod = "OrderMethod";
            public const string PackageCloseMessage = "PackageCloseMessage";
            public const string PackageCloseNormalTitle = "PackageCloseNormalTitle";
            public const string PackageCloseOCO1Title = "PackageCloseOCO1Title";
            public const string PackageCloseOCO2Title = "PackageCloseOCO2Title";
            public const string PackageCloseStreammingTitle = "PackageCloseStreammingTitle";
            public const string PackageCloseTitle = "PackageCloseTitle";
            public const string PositionID = "PositionID";
            public const string PositionTotal = "PositionTotal";
            public const string Rate = "Rate";
            public const string RatePip = "RatePip";
            public const string RemainLot = "RemainLot";
            public const string RemainScreen = "RemainScreen";
            public const string SameLeft = "SameLeft";
            public const string Sell = "Sell";
            public const string SellBuy = "SellBuy";
            public const string ShowConfirm = "ShowConfirm";
            public const string SpecTime = "SpecTime";
            public const string StreammingTitle = "StreammingTitle";
            public const string TradeUnit = "TradeUnit";
            public const string Trail = "Trail";
            public const string UnitExpProfitLoss = "UnitExpProfitLoss";
            public const string MarketCondition = "MarketCondition";
            public const string MsgConfirmAllCloseOrder = "MsgConfirmAllCloseOrder";
            public const string LimitCondition = "LimitCondition";
            public const string SellOrder = "SellOrder";
            public const string BuyOrder = "BuyOrder";
            public const string chkCloseLimitText = "chkCloseLimitText";
            public const string chkCloseStopLossText = "chkCloseStopLossText";
            public const string chkCloseTrailText = "chkCloseTrailText";
            public const string lblCloseLimitMarginText = "lblCloseLimitMarginText";
            public const string lblCloseStopLossMarginText = "lblCloseStopLossMarginText";
            public const string lblCloseTrailMarginText = "lblCloseTrailMarginText";
            public const string lblPipDiff = "PipDiff";
            public const string BtnConfirm = "BtnConfirm";
        }

        /// <summary>
        /// Keys for messages and errors. Each value equals its constant's name. LotNumber, Rate and
        /// SpecTime have the same strings as the OrderText constants of those names.
        /// </summary>
        public class OrderMessagesText
        {
            //Messages
            public const string ConfirmTittle = "ConfirmTittle";
            public const string InputErrorTitle = "InputErrorTitle";
            public const string FailureCloseOrder = "FailureCloseOrder";
            public const string IfRateGreaterDoneRate = "IfRateGreaterDoneRate";
            public const string IfRateGreaterOCO1Rate = "IfRateGreaterOCO1Rate";
            public const string IfRateGreaterOCO2Rate = "IfRateGreaterOCO2Rate";
            public const string IfRateLessDoneRate = "IfRateLessDoneRate";
            public const string IfRateLessOCO1Rate = "IfRateLessOCO1Rate";
            public const string IfRateLessOCO2Rate = "IfRateLessOCO2Rate";
            public const string LotClosingGreaterRemainingLot = "LotClosingGreaterRemainingLot";
            public const string NoRecord = "NoRecord";
            public const string LotMoreThanZero = "LotMoreThanZero";
            public const string LotNumber = "LotNumber";
            public const string LotNumberMax = "LotNumberMax";
            public const string LotNumberMax_Doten = "LotNumberMax_Doten";
            public const string NoChangeData = "NoChangeData";
            public const string NoChangeDataTitle = "NoChangeDataTitle";
            public const string OCO2LimitRate = "OCO2LimitRate";
            public const string OCO2StopRate = "OCO2StopRate";
            public const string OpenForm2Times = "OpenForm2Times";
            public const string OrderResultTitle = "OrderResultTitle";
            public const string Rate = "Rate";
            public const string RateNormalCloseOrder = "RateNormalCloseOrder";
            public const string EmptyTriggerPrice = "EmptyTriggerPrice";
            public const string SelectedPosition = "SelectedPosition";
            public const string SpecDate = "SpecDate";
            public const string TrailWidth = "TrailWidth";
            public const string MondayMsg = "MondayMsg";
            public const string SaturdayMsg = "SaturdayMsg";
            public const string SundayMsg = "SundayMsg";
            public const string AcceptChangeOrder = "AcceptChangeOrder";
            public const string AcceptMarketOrStreamingOrder = "AcceptMarketOrStreamingOrder";
            public const string SpecTime = "SpecTime";

            //Errors
            public const string EnterLimitPip = "EnterLimitPip";
            public const string EnterStopPip = "EnterStopPip";
            public const string EnterTrailPip = "EnterTrailPip";
            public const string EnterLimitStopPip_MoreThan = "EnterLimitStopPip_MoreThan";
            public const string EnterTrailDone_MoreThan = "EnterTrailDone_MoreThan";
            public const string EnterTrailOCO_MoreThan = "EnterTrailOCO_MoreThan";
            public const string EnterAllowedSlip = "EnterAllowedSlip";
            public const string AllowedSlipMax = "AllowedSlipMax";
            public const string AcceptSpreadInputRangeErr = "AcceptSpreadInputRangeErr";
            public const string AcceptSpreadErrTitle = "AcceptSpreadErrTitle";
            public const string AcceptSpreadErrContent = "AcceptSpreadErrContent";
            public const string OrderNotEstablished = "OrderNotEstablished";
            public const string OrderDotenNotEstablished = "OrderDotenNotEstablished";
            public const string AcceptAllCloseOrder = "AcceptAllCloseOrder";
            public const string AcceptMarketOrStreamingPackageOrder = "AcceptMarketOrStreamingPackageOrder";
            public const string MultiOrder_DiffPrice = "MultiOrder_DiffPrice";
            public const string MultiOrder_LackDealt_SamePrice = "MultiOrder_LackDealt_SamePrice";//ProrossDoneMsg
            public const string MultiOrder_LackDealt_DiffPrice = "MultiOrder_LackDealt_DiffPrice";//ProcDoneortDifferentMsg
        }

        #region Cac ID Tooltip tren form Order
        /// <summary>
        /// Tooltip cua cac control tren form order
        /// </summary>
        public class OrderTooltipText
        {
            /// <summary>
            /// Keys into the OrderToolTip resources; setTextBtnOrder reads btnOrder and btnConfirm.
            /// Values match the names except settingSettlementOrderType, whose key is
            /// "settlementOrderTypeTooltip".
            /// </summary>
            public const string btnBack = "btnBack";
            public const string btnCancel = "btnCancel";
            public const string btnDeleteAll = "btnDeleteAll";
            public const string btnOrder = "btnOrder";
            public const string btnConfirm = "btnConfirm";
            public const string btnSelectAll = "btnSelectAll";
            public const string cbbCloseOrderMethod = "cbbCloseOrderMethod";
            public const string cbbCrossOrder = "cbbCrossOrder";
            public const string cbbIFCrossOrder = "cbbIFCrossOrder";
            public const string cbbCurrencyPair = "cbbCurrencyPair";
            public const string cbbExeCondition = "cbbExeCondition";
            public const string cbbExpiration = "cbbExpiration";
            public const string cbbExpirationCloseOrder = "cbbExpirationCloseOrder";
            public const string cbbOrderMethod = "cbbOrderMethod";
            public const string cbbOrderMethodChangeClose = "cbbOrderMethodChangeClose";
            public const string chbDisplayConfirm = "chbDisplayConfirm";
            public const string chbRemainOrder = "chbRemainOrder";
            public const string dtpExpiration = "dtpExpiration";
            public const string dtpSpecTime = "dtpSpecTime";
            public const string rdbBuy = "rdbBuy";
            public const string rdbSell = "rdbSell";
            public const string settingChangePackage = "settingChangePackage";//backup
            public const string settingChangePackagePip = "settingChangePackagePip";
            public const string settingCloseExeCondition = "settingCloseExeCondition";
            public const string settingConfirmScreen = "settingConfirmScreen";
            public const string settingConfirmScreenAllClose = "settingConfirmScreenAllClose";
            public const string settingConfirmScreenStreamming = "settingConfirmScreenStreamming";
            public const string settingCrossOrder = "settingCrossOrder";
            public const string settingIFCrossOrder = "settingIFCrossOrder";
            public const string settingPipCrossOrder = "settingPipCrossOrder";
            public const string settingDealAcceptanceMsg = "settingDealAcceptanceMsg";
            public const string settingExpiration = "settingExpiration";
            public const string settingQuickOrder = "settingQuickOrder";
            public const string settingQuickOrderTooltip = "settingQuickOrderTooltip";
            public const string TooltipGearButton_Order = "TooltipGearButton_Order";
            public const string TooltipGearButton_Chart = "TooltipGearButton_Chart";
            public const string TooltipGearButton_Form22000 = "TooltipGearButton_Form22000";
            public const string TooltipGearButton_Form23000 = "TooltipGearButton_Form23000";
            public const string TooltipGearButton_Form24000 = "TooltipGearButton_Form24000";
            public const string TooltipGearButton_Form25000 = "TooltipGearButton_Form25000";
            public const string TooltipGearButton_Form28000 = "TooltipGearButton_Form28000";
            public const string TooltipGearButton_Form29000 = "TooltipGearButton_Form29000";
            public const string TooltipGearButton_Form50001 = "TooltipGearButton_Form50001";
            public const string TooltipGearButton_Form50002 = "TooltipGearButton_Form50002";
            public const string TooltipGearButton_Form50003 = "TooltipGearButton_Form50003";
            public const string TooltipGearButton_Form50005 = "TooltipGearButton_Form50005";
            public const string TooltipPalletButton_Order = "TooltipPalletButton_Order";
            public const string TooltipSeparate = "TooltipSeparate";
            public const string TooltipTurnback = "TooltipTurnback";
            public const string TooltipTopMost = "TooltipTopMost";
            public const string TooltipTopMostDisable = "TooltipTopMostDisable";
            public const string settingNormalOrder = "settingNormalOrder";
            public const string settingOneClickClose = "settingOneClickClose";
            public const string settingSettlementOrderType = "settlementOrderTypeTooltip";
            public const string settingCloseOption = "settingCloseOption";
            public const string linkSettingMenuToolTip = "linkSettingMenuToolTip";
            public const string settingOneClickOrder = "settingOneClickOrder";
            public const string settingOpenExeCondition = "settingOpenExeCondition";
            public const string settingOrderDialog = "settingOrderDialog";
            public const string settingOrderDialogStreamming = "settingOrderDialogStreamming";
            public const string settingRateDiffStandAmount = "settingRateDiffStandAmount";
            public const string settingReturnDefault = "settingReturnDefault";
            public const string settingReturnDefaultPip = "settingReturnDefaultPip";
            public const string settingStreammingOrder = "settingStreammingOrder";
            public const string ToolTip_QuickOrder_OrderDialog = "ToolTip_QuickOrder_OrderDialog";
            public const string ToolTip_QuickOrder_ConfirmScreen = "ToolTip_QuickOrder_ConfirmScreen";
            public const string ToolTip_QuickOrder_ConfirmAllScreen = "ToolTip_QuickOrder_ConfirmAllScreen";
            public const string cbbOrderScreen_ForeGround = "cbbOrderScreen_ForeGround";
            public const string cbbOtherScreen_ForeGround = "cbbOtherScreen_ForeGround";
            public const string cbbConfirmQuit_QuitSetting = "cbbConfirmQuit_QuitSetting";
            public const string cbbSaveSetting_QuitSetting = "cbbSaveSetting_QuitSetting";
            public const string cbbOpenMethod = "cbbOpenMethod";
            public const string cbbCloseMethod = "cbbCloseMethod";
            public const string chkLimitPip = "chkLimitPip";
            public const string chkStopLossPip = "chkStopLossPip";
            public const string chkTrailPip = "chkTrailPip";
            public const string settingLotDefault_Add = "settingLotDefault_Add";
            public const string settingLotDefault_Edit = "settingLotDefault_Edit";
            public const string settingLotDefault_Delete = "settingLotDefault_Delete";
            public const string settingLotDefault_Up = "settingLotDefault_Up";
            public const string settingLotDefault_Down = "settingLotDefault_Down";

        }
        #endregion

        #region OrderDataText
        /// <summary>
        /// Data text trong file OrderData.vi.resx
        /// </summary>
        public class OrderDataText
        {
            /// <summary>
            /// Keys into the OrderData resources that LoadData reads. Expiration_GTD and
            /// Expiration_GTDD are separate keys for separate Expiration values. There is no
            /// constant for the BIDASKStoploss condition, which LoadData passes as a literal.
            /// </summary>
            public const string Expiration_Day = "Expiration_Day";
            public const string Expiration_GTC = "Expiration_GTC";
            public const string Expiration_GTD = "Expiration_GTD";
            public const string Expiration_GTDD = "Expiration_GTDD";
            public const string ExeCondition_Market = "ExeCondition_Market";
            public const string ExeCondition_Limit = "ExeCondition_Limit";
            public const string ExeCondition_Stop = "ExeCondition_Stop";
            public const string ExeCondition_Trail = "ExeCondition_Trail";
            public const string ExeCondition_Streamming = "ExeCondition_Streamming";
            public const string ExeCondition_TimeSpecMakert = "ExeCondition_TimeSpecMakert";
            public const string ExeCondition_TimeSpecLimit = "ExeCondition_TimeSpecLimit";
            public const string ExeCondition_TimeSpecStop = "ExeCondition_TimeSpecStop";
            public const string ExeCondition_TriggerLimit = "ExeCondition_TriggerLimit";
            public const string ExeCondition_TriggerStop = "ExeCondition_TriggerStop";
            public const string ExeCondition_TriggerTrail = "ExeCondition_TriggerTrail";
            public const string OrderMethod_Normal = "OrderMethod_Normal";
            public const string OrderMethod_NormalSpecifiedTime = "OrderMethod_NormalSpecifiedTime";
            public const string OrderMethod_OCO = "OrderMethod_OCO";
            public const string OrderMethod_IFDONE = "OrderMethod_IFDONE";
            public const string OrderMethod_IFOCO = "OrderMethod_IFOCO";
            public const string OrderMethod_Streamming = "OrderMethod_Streamming";
            public const string SellBuy_Sell = "SellBuy_Sell";
            public const string SellBuy_Buy = "SellBuy_Buy";
            public const string CrossOrder_Yes = "CrossOrder_Yes";
            public const string CrossOrder_No = "CrossOrder_No";
            public const string RemainScreen_No = "RemainScreen_No";
            public const string RemainScreen_Yes = "RemainScreen_Yes";
            public const string ShowScreen_Yes = "ShowScreen_Yes";
            public const string ShowScreen_No = "ShowScreen_No";
            public const string RateDiffStandAmount_CurrentRate = "RateDiffStandAmount_CurrentRate";
            public const string RateDiffStandAmount_ExecutionPrice = "RateDiffStandAmount_ExecutionPrice";
            public const string OnClickClose_Used = "OnClickClose_Used";
            public const string OnClickClose_NotUsed = "OnClickClose_NotUsed";
            public const string YYMMDD_Format = "YYMMDD_Format";
            public const string HHMM_Format = "HHMM_Format";
            public const string AlertMethod_SoundAndMessage = "AlertMethod_SoundAndMessage";
            public const string AlertMethod_SoundOnly = "AlertMethod_SoundOnly";
            public const string LinkSetting_ChartOnly = "LinkSetting_ChartOnly";
            public const string LinkSetting_ChartAndQuickOrder = "LinkSetting_ChartAndQuickOrder";
        }
        #endregion OrderData 

        #region OrderSetting Text
        /// <summary>
        /// OrderSetting Text
        /// </summary>
        public class OrderSettingText
        {
            /// <summary>
            /// Keys for the settings screens. The keys that differ from their names are
            /// AlertSettingTitle, AlertSetting_tooltip, CommentSettingTitle and
            /// CommentSetting_tooltip, which point at menu and tooltip keys. The two
            /// Gridcolorpicker keys also differ, since they begin with a lower-case g.
            /// </summary>
            public const string btnCancel = "btnCancel";
            public const string lblDealMessageListOrder = "lblDealMessageListOrder";
            public const string lblFiFo = "lblFiFo";
            public const string btnChangePackage = "btnChangePackage";
            public const string btnAddLot = "btnAddLot";
            public const string btnChangeLot = "btnChangeLot";
            public const string btnDeleteLot = "btnDeleteLot";
            public const string btnUp = "btnUp";
            public const string btnDown = "btnDown";
            public const string btnDecide = "btnDecide";
            public const string btnPackageChange = "btnPackageChange";
            public const string btnReturnDefault = "btnReturnDefault";
            public const string gbInitValueTitle = "gbInitValueTitle";
            public const string gbOperationTitle = "gbOperationTitle";
            public const string gbLotNumberTitle = "gbLotNumberTitle";
            public const string gbOrderMethodRatePanelTitle = "gbOrderMethodRatePanelTitle";
            public const string gbOrderMethodRateListTitle = "gbOrderMethodRateListTitle";
            public const string gbPipDefaultTitle = "gbPipDefaultTitle";
            /// <summary>
            /// Allowed slip
            /// </summary>
            public const string GVHeaderAllowedSlip = "GVHeaderAllowedSlip";
            /// <summary>
            /// AcceptSpread
            /// </summary>           
            public const string GVHeaderAcceptSpread = "GVHeaderAcceptSpread";
            /// <summary>
            /// As with every key here, the string must match the resource name exactly, since
            /// ResourceManager compares names case-sensitively unless IgnoreCase is set. Renaming a
            /// constant leaves lookups unchanged, but changing its string does not.
            /// </summary>
            public const string GVHeaderCloseLimitMargin = "GVHeaderCloseLimitMargin";
            public const string GVHeaderCloseStopLossMargin = "GVHeaderCloseStopLossMargin";
            public const string GVHeaderCurrencyPair = "GVHeaderCurrencyPair";
            public const string GVHeaderLimitMargin = "GVHeaderLimitMargin";
            public const string GVHeaderStardardLotNumber = "GVHeaderStardardLotNumber";
            public const string GVHeaderStopLossMargin = "GVHeaderStopLossMargin";
            public const string GVHeaderTrailMargin = "GVHeaderTrailMargin";

            public const string lblCloseExeCondition = "lblCloseExeCondition";
            public const string lblConfirmScreen = "lblConfirmScreen";
            public const string lblConfirmScreenAllClose = "lblConfirmScreenAllClose";
            public const string lblConfirmScreenStreamming = "lblConfirmScreenStreamming";
            public const string lblCrossOrder = "lblCrossOrder";
            public const string lblIFCrossOrder = "lblIFCrossOrder";
            public const string lblPipCrossOrder = "lblPipCrossOrder";
            public const string lblDealAcceptanceMsg = "lblDealAcceptanceMsg";
            public const string lblExpiration = "lblExpiration";
            public const string lblInitValueOfCurrencyPair = "lblInitValueOfCurrencyPair";
            public const string lblOneClickClose = "lblOneClickClose";
            public const string lblOpenExeCondition = "lblOpenExeCondition";
            public const string lblOrderDialog = "lblOrderDialog";
            public const string lblOrderDialogStreamming = "lblOrderDialogStreamming";
            public const string lblRateDiffStadAmount = "lblRateDiffStadAmount";
            public const string lblLotLabel = "lblLotLabel";
            public const string OrderSettingTitle = "OrderSettingTitle";
            public const string lblPositionLockStatus = "lblPositionLockStatus";
            public const string AlertSettingTitle = "CreateAlertContextMenu_tooltip";
            public const string AlertSetting_tooltip = "CreateAlertTooltip";
            public const string CommentSettingTitle = "CommentSettingMenu_tooltip";
            public const string CommentSetting_tooltip = "CommentSettingTooltip";
            public const string PackageChangeTitle = "PackageChangeTitle";
            public const string rdQuickOrder = "rdQuickOrder";
            public const string rdNormalOrder = "rdNormalOrder";
            public const string rdOneClickOrder = "rdOneClickOrder";
            public const string rdStreammingOrder = "rdStreammingOrder";
            public const string MsgCrossOrderTitle = "MsgCrossOrderTitle";
            public const string MsgIFCrossOrderTitle = "MsgIFCrossOrderTitle";
            public const string MsgPipCrossOrderTitle = "MsgPipCrossOrderTitle";
            public const string MsgCrossOrder = "MsgCrossOrder";
            public const string MsgIFCrossOrder = "MsgIFCrossOrder";
            public const string MsgPipCrossOrder = "MsgPipCrossOrder";
            public const string MsgOrderMethodFromRatePanelTitle = "MsgOrderMethodFromRatePanelTitle";
            public const string MsgOrderMethodFromRateListTitle = "MsgOrderMethodFromRateListTitle";
            public const string MsgOrderMethodFromRatePanel = "MsgOrderMethodFromRatePanel";
            public const string MsgOrderMethodFromRateList = "MsgOrderMethodFromRateList";
            public const string MsgOneClickCloseOrderTitle = "MsgOneClickCloseOrderTitle";
            public const string MsgPositionLockTitle = "MsgPositionLockTitle";
            public const string MsgOneClickOpenOrderMessage = "MsgOneClickOpenOrderMessage";
            public const string MsgOneClickOpenOrderTitle = "MsgOneClickOpenOrderTitle";
            public const string MsgAcceptSpread = "MsgAcceptSpread";
            public const string MsgAcceptSpreadTitle = "MsgAcceptSpreadTitle";
            public const string MsgLinkSetting_OnlyChart = "MsgLinkSetting_OnlyChart";
            public const string MsgLinkSetting_ChartAndQuickOrder = "MsgLinkSetting_ChartAndQuickOrder";
            public const string MsgLinkSettingTitle = "MsgLinkSettingTitle";
            public const string MsgBidAskStop = "MsgBidAskStop";
            public const string MsgBidAskStopTitle = "MsgBidAskStopTitle";
            public const string ShowDotenConfirmTitle = "ShowDotenConfirmTitle";
            public const string ShowDotenConfirmMessage = "ShowDotenConfirmMessage";
            public const string QuickOrderSetting_AlertStreaming_Title = "QuickOrderSetting_AlertStreaming_Title";
            public const string QuickOrderSetting_AlertStreaming_Text = "QuickOrderSetting_AlertStreaming_Text";
            public const string MsgOneClickCloseOrder = "MsgOneClickCloseOrder"; //backup
            public const string MsgPositionLockStatus = "MsgPositionLockStatus";
            public const string MsgReturnDefaultTitle = "MsgReturnDefaultTitle";
            public const string MsgReturnDefault = "MsgReturnDefault";
            public const string MsgReturnDefaultPip = "MsgReturnDefaultPip";
            public const string DlgBtnOK = "DlgBtnOK";
            public const string DlgBtnYes = "DlgBtnYes";
            public const string DlgBtnNo = "DlgBtnNo";

            public const string LotNumberAddTitle = "LotNumberAddTitle";
            public const string LotNumberChangeTitle = "LotNumberChangeTitle";
            public const string ErrorLotDialogTitle = "ErrorLotDialogTitle";
            public const string MsgErrorLotZeroDialog = "MsgErrorLotZeroDialog";
            public const string MsgErrorLotLargeDialog = "MsgErrorLotLargeDialog";
            public const string gbQuickOrderTitle = "gbQuickOrderTitle";
            public const string lblAllClose_QuickOrder = "lblAllClose_QuickOrder";
            public const string gbForeGroundSettingTitle = "gbForeGroundSettingTitle";
            public const string lblOrderScreen_ForeGround = "lblOrderScreen_ForeGround";
            public const string lblOtherScreen_ForeGround = "lblOtherScreen_ForeGround";
            public const string lblTrendlineToolSettings = "lblTrendlineToolSettings";
            public const string gbQuitSettingTitle = "gbQuitSettingTitle";
            public const string gbChartTrendlineSettingTitle = "gbChartTrendlineSettingTitle";
            public const string lblConfirmQuit_QuitSetting = "lblConfirmQuit_QuitSetting";
            public const string lblSaveSetting_QuitSetting = "lblSaveSetting_QuitSetting";
            public const string saveSetting_item1 = "saveSetting_item1";
            public const string saveSetting_item2 = "saveSetting_item2";
            public const string lblOpenMethod = "lblOpenMethod";
            public const string lblCloseMethod = "lblCloseMethod";
            public const string chkLimitPipSetting = "chkLimitPipSetting";
            public const string chkStopLossPipSetting = "chkStopLossPipSetting";
            public const string chkTrailPipSetting = "chkTrailPipSetting";
            public const string lblPipDefaultValue = "lblPipDefaultValue";
            public const string columnLimitPip = "columnLimitPip";
            public const string columnStopLossPip = "columnStopLossPip";
            public const string columnTrailPip = "columnTrailPip";
            public const string rdDeleteOlderDraw = "rdDeleteOlderDraw";
            public const string rdDeleteOlderPast = "rdDeleteOlderPast";
            public const string rdNone = "rdNone";
            public const string lblOneClickOpen = "lblOneClickOpen";
            public const string lblCloseOption = "lblCloseOption";
            public const string gbAlertSettingTitle = "gbAlertSettingTitle";
            public const string gbMarginStatusSettingTitle = "gbMarginStatusSettingTitle";
            public const string MarginSetting_BasicTextColor = "MarginSetting_BasicTextColor";
            public const string MarginSetting_LessThan200Color = "MarginSetting_LessThan200Color";
            public const string MarginSetting_LessThan200BackColor = "MarginSetting_LessThan200BackColor";
            public const string MarginSetting_MoreThan200Color = "MarginSetting_MoreThan200Color";
            public const string MarginSetting_MoreThan300Color = "MarginSetting_MoreThan300Color";
            public const string MarginSetting_NegativeColor = "MarginSetting_NegativeColor";
            public const string MarginSetting_PlusColor = "MarginSetting_PlusColor";
            public const string MarginSetting_ZeroColor = "MarginSetting_ZeroColor"; 
            public const string Gridcolorpicker_titleheader = "gridcolorpicker_titleheader";
            public const string Gridcolorpicker_valueheader = "gridcolorpicker_valueheader";
            public const string lblAlertMethod = "lblAlertMethod";
            public const string MsgDisplayConfirm = "MsgDisplayConfirm";
            public const string TitleConfirm = "TitleConfirm";
            public const string gbWebBrowserSetting = "gbWebBrowserSetting";
            public const string lblWebBrowser = "lblWebBrowser";
            public const string rdWebBrowser_Default = "rdWebBrowser_Default";
            public const string rdWebBrowser_IE = "rdWebBrowser_IE";
            public const string lblLinkSetting = "lblLinkSetting";
            public const string lblBidAskSetting = "lblBidAskSetting";
        }
        #endregion

        #region Common Text
        /// <summary>
        /// Common Text 
        /// </summary>
        public class CommonText
        {
            /// <summary>
            /// Common texts. WebExMessage and AccountWebExMessage point to keys with an ERR_
            /// prefix, and lblPairSymbol points to "PairSymbol".
            /// </summary>
            public const string AmountSpecifiedAllCloseHeader = "AmountSpecifiedAllCloseHeader";
            public const string UpperText = "UpperText";
            public const string LowerText = "LowerText";
            public const string YenText = "YenText";
            public const string ERR = "ERR";
            public const string WRMA_INTERCEPTOR_0012 = "WRMA_INTERCEPTOR_0012";
            public const string OK = "OK";
            public const string WebExMessage = "ERR_WebExMessage";
            public const string AccountWebExMessage = "ERR_AccountWebExMessage";
            public const string lblPairSymbol = "PairSymbol";
            public const string WCDA_ORDER_0084 = "WCDA_ORDER_0084";
        }
        #endregion CommonText File

        #region HRSFX24001Text
        /// <summary>
        /// Keys for the HRSFX24001 dialog. Unlike the other tables, most values differ from the
        /// constant names (FORMTITLE is "SetAmountDialogHeader", BUTTON_DECIDE is "btnDecide"), so
        /// search by value when tracing a text back to its constant.
        /// </summary>
        public class HRSFX24001Text
        {
            public const string FORMTITLE = "SetAmountDialogHeader";
            public const string BUTTON_DECIDE = "btnDecide";
            public const string BUTTON_CANCEL = "btnCancel";
            public const string LABEL_LOWER = "lblLowerText";
            public const string LABEL_UPPER = "lblUpperText";
            public const string LABEL_CONTENT_EFFECTMARGIN = "SetAmountContentEffectMargin";
            public const string LABEL_CONTENT_EVALUTIONPROFITLOSS = "SetAmountContentEvalutionProfitLoss";
            public const string CHECKBOX_TEXT = "chkSetText";
            public const string YENUNIT_TEXT = "YenText";
            public const string CHK_DIALOGCONFIRM = "chkDialogConfirm";
            public const string CONFIRM_MESSAGE = "DialogConfirmMessage";
            public const string CONFIRM_HEADER_MESSAGE = "SetAmountDialogConfirmHeader";
            public const string lblCANCELLATION_OPTION = "lblCancellationOption";
            public const string strHEADERDELETEFLAG = "strHeaderDeleteFlag";
            public const string lblCANCELLATION_OPTION_ENABLE = "lblCancellationOptionEnable";
            public const string lblCANCELLATION_OPTION_DISABLE = "lblCancellationOptionDisable";
            public const string GROUPBOX_SETLIMITAMOUNT = "gb_SetAmountTitle";
            public const string GROUPBOX_SETSPECIFIEDTIME = "gb_SetSpecifiedTimeTitle";
            public const string lblSetSpecifiedContent = "SetSpecifedTimeContent";
            public const string lblInstructionContent = "InstructionContent";
            public const string lblSpecifiedTime = "lblSpecifiedTime";
            public const string chkSetTimeText = "chkSetTimeText";
            public const string chkSetCancelOrderText = "chkSetCancelOrderText";
            public const string lblHourText = "lblHour";
            public const string lblMinuteText = "lblMinute";
            public const string setting_NotSet = "setting_NotSet";
            public const string confirm_TimeSet = "confirm_TimeSet";
            public const string HasTimeOrderDeleteSetting = "HasTimeOrderDeleteSetting";

            #region HRSFX24001Text Mode Sell
            /// <summary>
            /// Keys for the sell mode of the same dialog, again with values that differ from the
            /// names.
            /// </summary>
            public const string lblALLSUPORT = "AllSuport";
            public const string lblEFFECTMARGIN = "Effectmargin";
            public const string lblEVALUATIONPROFITANDLOSS = "Evaluationprofitandloss";
            #endregion
        }
        #endregion
        #endregion

        #endregion



        #region Data Variables
        /// <summary>
        /// Allowed Slip no require
        /// </summary>
        public const decimal DIFF_YEN = 1;

        /// <summary>
        /// Allowed Slip max
        /// </summary>
        public const decimal ALLOWED_SLIP_MAX = 999;

        /// <summary>
        /// Accept Spread Min
        /// </summary>
        public const decimal ACCEPT_SPREAD_MIN = 1;

        /// <summary>
        /// Start as "" and are replaced by LoadData with the culture's YYMMDD_Format and
        /// HHMM_Format texts.
        /// </summary>
        public static string DATE_FORMAT = "";
        public static string HOUR_MINUTE_FORMAT = "";

        /// <summary>
        /// Set by LoadData from the OrderData sell/buy texts in the chosen culture.
        /// </summary>
        public static string SellTextValue = "";

        public static string BuyTextValue = "";

        #region Dic
        //data for combobox (key: value, value: text)
        public static readonly Dictionary<int, string> dicExpiration = new Dictionary<int, string>();

        //data for combobox (key: value, value: text)
        public static readonly Dictionary<int, string> dicOrderType = new Dictionary<int, string>();

        //data for combobox (key: value, value: text)
        public static readonly Dictionary<int, string> dicOrderMethod = new Dictionary<int, string>();

        //data for combobox (key: value, value: text)
        public static readonly Dictionary<int, string> dicSellBuy = new Dictionary<int, string>();

        //data for combobox (key: value, value: text)
        public static readonly Dictionary<int, string> dicCrossOrder = new Dictionary<int, string>();

        //data for combobox (key: value, value: text)
        public static readonly Dictionary<int, string> dicRemainScreen = new Dictionary<int, string>();

        //data for combobox (key: value, value: text)
        public static readonly Dictionary<int, string> dicShowScreen = new Dictionary<int, string>();

        //data for combobox (key: value, value: text)
        public static readonly Dictionary<int, string> dicRateDiffStandAmount = new Dictionary<int, string>();

        //data for combobox (key: value, value: text)
        public static readonly Dictionary<int, string> dicOnClickClose = new Dictionary<int, string>();

        // data for combobox position lock
        public static readonly Dictionary<int, string> dicPositionLockStatus = new Dictionary<int, string>();

        // data for combobox position lock
        public static readonly Dictionary<int, string> dicAcceptSpread = new Dictionary<int, string>();

        //data for combobox link setting
        public static readonly Dictionary<int, string> dicLinkSetting = new Dictionary<int, string>();

        //data for Show Expected Profit Loss
        public static readonly Dictionary<int, string> dicShowExpectedProfitLoss = new Dictionary<int, string>();

        //data for Show Alert Method
        public static readonly Dictionary<int, string> dicAlertMethod = new Dictionary<int, string>();

        #endregion Dic


        #region Order Setting
        /// <summary>
        /// Shared by PrintImage, which stores the bitmap, and printDoc_PrintPage, which draws it.
        /// Being static, the field holds one bitmap for the whole process.
        /// </summary>
        private static Image _outImage = null;

        #endregion Order Setting
        #endregion Data Varibale

        #region Chart Setting
        /// <summary>
        /// Upper limits as decimals, each written as all nines: MAX_SPEC_RATE has ten,
        /// MAX_SPEC_RATEPIP and MAX_LOT_NUMBER nine, MAX_PROFIT_LOSS twelve, and MAX_TRAIL_WIDTH
        /// and MAX_ALLOWED_SPLIT seven.
        /// </summary>
        public const decimal MAX_SPEC_RATE = 9999999999;
        public const decimal MAX_SPEC_RATEPIP = 999999999;
        public const decimal MAX_LOT_NUMBER = 999999999;

        public const decimal MAX_PROFIT_LOSS = 999999999999;
        public const decimal MAX_TRAIL_WIDTH = 9999999;
        public const decimal MAX_ALLOWED_SPLIT = 9999999;
        #endregion

        #region News Setting 
        /// <summary>
        /// The values are not contiguous: after ALL (0) come 1, 2, 6, 7 and 8.
        /// </summary>
        public enum VendorId // this values must be map with value setting in Vendor Control
        {
            ALL = 0,
            KLUG = 1,
            REUTER = 2,
            GI = 6,
            FXWAVE = 7,
            DOW_JONES = 8
        }
        #endregion News Setting

        #region Home Setting
        /// <summary>
        /// Values start at 1 and no member is 0, so default(VERSION) is 0 and matches no name.
        /// </summary>
        public enum VERSION
        {
            LION_FX = 1,
            MATRIX = 2,
            ACTIVE_FX = 3
        }
        #endregion

        #region Trendline Setting
        /// <summary>
        /// CopyLine is 1 and each following member counts up from it, so Line is 2 and Edit is 11;
        /// inserting a member shifts every later value.
        /// </summary>
        public enum TrendlineType
        {
            CopyLine = 1
            , Line
            , HorizontalLine
            , VerticalLine
            , FiboLine
            , FiboExpansion
            , FiboLine2
            , Mode
            , Cancel
            , DeleteAll
            , Edit
        }
        #endregion

      
        #endregion

        #region Exchange Rate
        /// <summary>
        /// Values follow declaration order from JPY = 0 to ILS = 26; for example USD is 3 and EUR
        /// is 9. Inserting or reordering members changes the numbers.
        /// </summary>
        public enum giCurrencyCode
        {
            JPY = 0,
            INR,
            HKD,
            USD,
            NOK,
            CNY,
            GBP,
            KRW,
            ZAR,
            EUR,
            PLN,
            RUB,
            GER,
            CAD,
            SEK,
            FRA,
            AUD,
            MXN,
            CHF,
            NZD,
            TRY,
            BRL,
            SGD,
            HUF,
            CZK,
            THB,
            ILS
        }
        #endregion



        #region AppCode
        /// <summary>
        /// These values are the dicAcceptSpread keys that LoadData fills: 1 with the Used text and
        /// 2 with NotUsed.
        /// </summary>
        public enum AcceptSpread
        {
            Used = 1,
            NotUsed = 2,
        }
        /// <summary>
        /// NoAccount is 0 although declared second, so default(AccountStatus) is NoAccount.
        /// </summary>
        public enum AccountStatus
        {
            HasAccount = 1,
            NoAccount = 0,
            ReConnect = 2,
        }

        public enum ActiveTargetRateType
        {
            BID = 1,
            ASK = 2,
        }

        /// <summary>
        /// These are the dicAlertMethod keys. SoundAndMessage is 0, so it is also
        /// default(AlertMethod).
        /// </summary>
        public enum AlertMethod
        {
            SoundAndMessage = 0,
            SoundOnly = 1,
        }

        public enum AlertSetting_IconPosition
        {
            Left = 0,
            Right = 1,
        }

        public enum AlertType
        {
            OtherAlert = 0,
            TurningPoint = 1,
        }

        public enum AutoSettlementCriterion
        {
            EvalutionProfitLoss = 1,
            EffectMargin = 2,
        }

        public enum AutoSettlementFlag
        {
            Use = 1,
            NotUse = 2,
        }

        public enum CancelabelFlag
        {
            NoCancel = 0,
            Cancel = 1,
        }

        public enum ChangeOrderType
        {
            SellBuy = 1,
            Liquidation = 2,
            Close = 3,
            SearchingClose = 4,
        }

        /// <summary>
        /// Whether the order being changed opens or closes a position, as the openClose code of
        /// the order data.
        /// </summary>
        public enum CHANGE_ORDER_TYPE
        {
            /// <summary>
            /// Open is 1 and close is 2, the same numbers as the first two members of DealingType
            /// and TradeType.
            /// </summary>
            CHANGE_OPEN = 1,
            CHANGE_CLOSE = 2
        }

        /// <summary>
        /// Explicit codes with gaps: no member is 10, 16 or 17.
        /// </summary>
        public enum Channel
        {
            Web = 1,
            Rich = 2,
            Mobile = 3,
            Alternative = 4,
            System = 5,
            Losscut = 6,
            Batch = 7,
            Iphone = 8,
            Android = 9,
            ChartExpandingApp = 11,
            RichMac = 12,
            Flash = 13,
            IApp = 14,
            SApp = 15,
            RichJava = 18,
            RichWin = 19,
            RichAppletMac = 20,
            Ipad = 21
        }

        /// <summary>
        /// With no explicit values, members count from 0 in order, separators included:
        /// tscmSeparator1 is 3 and tscmExportCSV is 36. Moving an item renumbers everything after
        /// it.
        /// </summary>
        public enum ChartContextMenuSetting
        {
            tscmQuickOrder,
            tscmOrderBuy,
            tscmOrderSell,
            tscmSeparator1,
            tscmOrderBuyAtRate,
            tscmOrderSellAtRate,
            tscmSeparator2,
            tscmTargetMailSetting,
            tsmnAlertAtRate,
            tscmAddBidAlert,
            tscmAddAskAlert,
            tscmDeleteAlert,
            tscmDeleteAllCPAlert,
            tscmSeparator3,
            tscmInputComment,
            tscmSeparator4,
            tscmOrderSetting,
            tscmSeparator5,
            tscmCrossLine,
            tscmTrendlineMode,
            tscmTechnicalSetting,
            tscmChartDesignSetting,
            tscmPriceScaleSetting,
            tscmChartDisplaySetting,
            tscmListCommentAlert,
            tscmTrendlineSetting,
            tscmTrendLineToolSetting,
            tscmSeparator6,
            tscmSyncCrossLine,
            tscmSeparator7,
            tscmApplyTemplate,
            tscmSaveTemplate,
            tscmExportTemplate,
            tscmImportTemplate,
            tscmDuplicateChart,
            tscmPrintChart,
            tscmExportCSV,

        }

        /// <summary>
        /// TimeBase0 is 0, and OpeningStandard is another name for OpeningTime (1).
        /// </summary>
        public enum ChartStartTimeSetting
        {
            TimeBase0,
            OpeningTime,
            // The name of the chart page of the setting dialog (ChartStartTime).
            OpeningStandard = OpeningTime
        }

        /// <summary>
        /// Values are not in declaration order: TenMinuteInterval (10) sits between 3 and 4. The
        /// two-, four-, eight- and twelve-hour intervals are 11 to 14, and their opening-based
        /// variants 16 to 19.
        /// </summary>
        public enum ChartType
        {
            Tick = 1,
            OneMinuteInterval = 2,
            FiveMinuteInterval = 3,
            TenMinuteInterval = 10,
            FifteenMinuteInterval = 4,
            ThirtyMinuteInterval = 5,
            SixtyMinuteInterval = 6,
            TwohourInterval = 11,
            FourHourInterval = 12,
            EightHourInterval = 13,
            TwelveHourInterval = 14,
            Day = 7,
            Week = 8,
            Month = 9,
            TenSeconds = 15,
            TwohourIntervalOpening = 16,
            FourHourIntervalOpening = 17,
            EightHourIntervalOpening = 18,
            TwelveHourIntervalOpening = 19
        }

        /// <summary>
        /// Interval lengths in minutes: Day is 1440, Week is 1440 x 7 = 10080 and Month is a fixed
        /// 30 days, 43200. Tick (0) and Ten_sec (-1) are outside that minute scale.
        /// </summary>
        public enum ChartTypeValue
        {
            Ten_sec = -1,
            Tick = 0,
            One_min = 1,
            Five_min = 5,
            Ten_min = 10,
            Fifteen_min = 15,
            Thirty_min = 30,
            One_hour = 60,
            Two_hour = 120,
            Four_hour = 240,
            Eight_hour = 480,
            Twelve_hour = 720,
            Day = 1440,
            Week = 1440 * 7,
            Month = 1440 * 30
        }

        public enum CloseOptionType
        {
            CLOSE = 1,
            NOTCLOSE = 2
        }

        public enum CompanyCode
        {
            EldanorTranding = 1,
            EVTATEC = 2,
            PhoenixSecurities = 3,
            SyriviaOnline = 4,
        }

        public enum CorrectableFlag
        {
            NotCorrect = 0,
            Correct = 1,
        }

        public enum CreatingType
        {

            Ask = 4,
            Bid = 5,
            AskAndBid = 9
        }

        /// <summary>
        /// Values 1 and 2 match the dicCrossOrder keys that LoadData fills with the Yes and No
        /// texts.
        /// </summary>
        public enum CrossOrder : int
        {
            WithCrossOrder = 1,
            WithoutCrossOrder = 2,
        }

        /// <summary>
        /// This nested enum has the same name as System.Drawing.Drawing2D.DashStyle, which this
        /// file imports. Inside Common the simple name DashStyle means this enum, so code here that
        /// needs the drawing type must qualify it.
        /// </summary>
        public enum DashStyle
        {
            Solid = 0,
            Dash = 1,
            DashDot = 2,
            SolidDouble = 3,
            DashDouble = 4,
            DashDotDouble = 5
        }

        public enum DealingType  // using from 53008
        {
            Open = 1,
            Close = 2,
        }

        public enum DeliverySetting
        {
            Set = 1,
            NotSet = 2,
        }

        /// <summary>
        /// Doten is 0 and so the default value.
        /// </summary>
        public enum Doten_FromButton
        {
            Doten = 0,
            Close = 1
        }

        /// <summary>
        /// All is 0 and the rest count up: Heat 1, Hot 2, SuperHot 3.
        /// </summary>
        public enum EconomicImportance
        {
            All = 0,
            Heat,
            Hot,
            SuperHot

        }

        /// <summary>
        /// All is 0, MapMyCurrency 1 and Selection 2.
        /// </summary>
        public enum EconomicNation
        {
            All = 0,
            MapMyCurrency,
            Selection
        }

        /// <summary>
        /// Values jump from 2 to 9.
        /// </summary>
        public enum EventType
        {
            Order_Deal = 1,
            ReceiptTransfer = 2,
            OnlineStatus = 9,
            MarketStatus = 10
        }

        /// <summary>
        /// Execution condition codes as the order screens send them; the number in each name is
        /// its value, the same codes as OrderType. _None means no condition was chosen.
        /// </summary>
        public enum ExeCondition
        {
            /// <summary>
            /// _12SpecTimeStopLoss and _17BidAskStop equal OrderType.TimeSpecStopLoss and
            /// OrderType.BIDASKStoploss, which the rate calculations put in the stop group.
            /// </summary>
            _None = 0,
            _1Normal = 1,
            _2OpenPositionHigher = 2,
            _3OpenPositionLower = 3,
            _9Trail = 9,
            _10SpecTimeLimit = 10,
            _11SpecTimeMarket = 11,
            _12SpecTimeStopLoss = 12,
            _17BidAskStop = 17
        }

        public enum Expiration
        {
            /// <summary>
            /// Each underscore name is an alias of a base member with the same value, so _3DAY is
            /// GTC (3). LoadData keys dicExpiration by the four base values 1, 3, 6 and 8.
            /// </summary>
            Day = 1,
            GTC = 3,
            GTD = 6,
            GTDD = 8,
            // The names the order entry panels use: the number is the value.
            _1DAY = Day,
            _3DAY = GTC,
            _6TimesPeriod = GTD,
            _8Day = GTDD
        }

        public enum History_DurationCode
        {
            /// <summary>
            /// Codes run from 0 to 11, each set explicitly.
            /// </summary>
            Specified_period = 0
            ,
            This_Month_Only = 1
            ,
            Today_Only = 2
            ,
            This_Month_NYCL = 3
            ,
            Today_NYCL = 4
            ,
            Yesterday_NYCL = 5
            ,
            Before_Biz_day_NYCL = 6
            ,
            Last_Month_NYCL = 7
            ,
            This_Year_NYCL = 8
            ,
            Last_Year_NYCL = 9
            ,
            This_Week_NYCL = 10
            ,
            Last_Week_NYCL = 11
        }

       
        public enum IncludeLockPositionFlg
        {
            Include = 1,
            NotInclude = 2,
        }

        public enum InformationVender
        {
            Klug = 1,
            Gnews = 6,
            TAndC = 7
        }

        /// <summary>
        /// Hide is 0 and Display is 1, the opposite of TradeScreen_UserInfoDisplaySetting, where
        /// Display is 0.
        /// </summary>
        public enum LineChart_TurningPointSetting
        {
            Hide = 0,
            Display = 1
        }
        public enum LinkColor
        {
            Gray = 0,
            Red = 1,
            Blue = 2,
            Yellow = 3,
            Black = 4
        }

        /// <summary>
        /// These are the dicLinkSetting keys. NotUsed (1) is shown with the OnClickClose NotUsed
        /// text.
        /// </summary>
        public enum LinkSettingType
        {
            NotUsed = 1,
            OnlyChart = 2,
            ChartAndQuickOrder = 3
        }
        public enum Locale
        {
            Japanese = 1
        }

        public enum MarginCalculatingSystem
        {
            FixedAmountSystem = 1,
            FixedRateSystem = 2
        }

        /// <summary>
        /// Implicit values 0 to 20 in declaration order: marginsetting_CashAmount is 0 and
        /// marginsetting_PeriodSummary_TotalCloseProfitLoss is 20.
        /// </summary>
        public enum MarginSetting
        {
            marginsetting_CashAmount
            , marginsetting_ReceivedMargin
            , marginsetting_OrderCapacity
            , marginsetting_PaymentPossibleAmount
            , marginsetting_PaymentScheduledAmount
            , marginsetting_MarginMaintenanceRatio
            , marginsetting_OrderRequiredMargin
            , marginsetting_OnOrderRequirdMargin
            , marginsetting_TotalProfitLoss
            , marginsetting_PositionProfitLoss
            , marginsetting_OpenSwapProfitLoss
            , marginsetting_AlarmBaseAmount
            , marginsetting_LossCutBaseAmount
            , marginsetting_NowLeverage
            , marginsetting_TotalProfitLoss_NotIncludeLock
            , marginsetting_PeriodSummary_TotalNewLot
            , marginsetting_PeriodSummary_TotalCloseLot
            , marginsetting_PeriodSummary_TotalPipProfitLoss
            , marginsetting_PeriodSummary_TotalSwapProfitloss
            , marginsetting_PeriodSummary_TodayTotalProfitLoss
            , marginsetting_PeriodSummary_TotalCloseProfitLoss
        }

        /// <summary>
        /// Open is 2 and Close is 3; no member is 0 or 1.
        /// </summary>
        public enum MarketStatus
        {
            Open = 2,
            Close = 3
        }

        public enum NewstelopSpeedSetting
        {
            Fast = 0,
            Normal = 1,
            Slow = 2
        }

        public enum NotificationDisplaySetting
        {
            Blink = 0,
            LightUp = 1
        }

        /// <summary>
        /// Every value is negative, from -1 to -16, each set explicitly.
        /// </summary>
        public enum NotifyHandlerEnum
        {
            InputComment = -1,
            InputAlert = -2,
            DeleteComment = -3,
            DeleteAlert = -4,
            UpdateAlert = -5,
            EnableAlert = -6,
            ChangeMinMax = -7,
            SelectedTrendLine = -8,
            UpdateTrendline = -9,
            ChangeTrendline = -10,
            RedrawChart = -11,
            DisableAlert = -12,
            EnableMagnet = -13,
            HideInternalTrendTool = -14,
            CloseTrendlineTool = -15,
            ChangeTrendlineAllChart = -16
        }

        /// <summary>
        /// Implicit values 0 to 7 in declaration order.
        /// </summary>
        public enum NotifyLinkTypeEnum
        {
            Currency,
            Ashi,
            Trade,
            LinkCurrency,
            LinkAshi,
            NumberCandle,
            LinkNumberCandle,
            LinkTrade
        }

        /// <summary>
        /// Used is 1 and NotUsed is 0, unlike AcceptSpread and PositionLockUse, where NotUsed is 2.
        /// LoadData keys dicOnClickClose by these values.
        /// </summary>
        public enum OnClickClose
        {
            Used = 1,
            NotUsed = 0,
        }

        public enum OnlineStatus
        {
            Offline = 1,
            Online = 2
        }

        public enum OrderDeleteFlag
        {
            Cancel = 1,
            DoNotCancel = 2,
        }

        /// <summary>
        /// The alias names at the end share values with the main members: Order_IFD_OCO is 2 (OCO),
        /// Order_IFDOCO is 3 (IF_DONE) and Order_IFD is 4 (IF_OCO). When values are shared,
        /// Enum.ToString may return any of the names for that value, so compare numbers rather than
        /// names.
        /// </summary>
        public enum OrderMethod
        {
            QuickOrder = 0,
            Normal = 1,
            OCO = 2,
            IF_DONE = 3,
            IF_OCO = 4,
            Streamming = 5,
            OneClick = 6,
            NormalSpecifiedTime = 7,
            // The names of the order entry panel (CtrlCommon), one for each tab it serves.
            Order_Normal = Normal,
            Order_Special_time = NormalSpecifiedTime,
            Order_IFD_OCO = OCO,
            Order_IFDOCO = IF_DONE,
            Order_IFD = IF_OCO,
        }

        /// <summary>
        /// The order methods of the order change screen, with the values of OrderMethod;
        /// DIFFCUSTODY is the order at a specified time (NormalSpecifiedTime).
        /// </summary>
        public enum ORDER_METHODS
        {
            /// <summary>
            /// Each value copies an OrderMethod value, so a cast between the two enums keeps the
            /// method; for example IFO is 4, like IF_OCO.
            /// </summary>
            NORMAL = OrderMethod.Normal,
            OCO = OrderMethod.OCO,
            IFD = OrderMethod.IF_DONE,
            IFO = OrderMethod.IF_OCO,
            STRIMMING = OrderMethod.Streamming,
            DIFFCUSTODY = OrderMethod.NormalSpecifiedTime
        }

        /// <summary>
        /// Implicit values 0 to 8; QuickOrder is 8.
        /// </summary>
        public enum OrderMethodRateEnum
        {
            Normal,
            Streaming,
            OneClick,
            OneClick_IFLimit,
            OneClick_IFStop,
            OneClick_IFTrail,
            OneClick_OCOStop,
            OneClick_OCOTrail,
            QuickOrder
        }

        /// <summary>
        /// NONE is -1 and the next member restarts at 0, so INIT_VALUE_SETTING is 0 and
        /// ALL_SETTLEMENT_ORDER_SETTING is 19.
        /// </summary>
        public enum OrderSettingItemEnum
        {
            NONE = -1,
            INIT_VALUE_SETTING,
            ORDER_METHOD_RATE_LIST_SETTING,
            ORDER_METHOD_RATE_PANEL_SETTING,
            OPERATION_SETTING,
            CURRENCY_PAIR_GRIDVIEW_SETTING,
            PIP_SETTING,
            LOT_NUMBER_SETTING,
            QUICK_ORDER_SETTING,
            FOREGROUND_SETTING,
            CHART_START_TIME_SETTING,
            CHART_TRENDLINE_SETTING,
            CHART_TRENDLINE_TOOL_SETTING,
            QUIT_SETTING,
            ALERT_SETTING,
            MARGIN_SETTING,
            SHORTCUT_SETTING,
            WEBBROWSER_SETTING,
            NEWSTELOPSPEED_SETTING,
            TRADE_SCREEN_SETTING,
            ALL_SETTLEMENT_ORDER_SETTING,
        }
        /// <summary>
        /// Members are not declared in value order; the codes run from 1 to 26 with gaps.
        /// </summary>
        public enum OrderStatus
        {
            ValidOrder = 1,
            BeingOrdered = 3,
            EstablishedOpen = 17,
            EstablishedClose = 18,
            EstablishedDoten = 19,
            Expired = 20,
            Unestablished = 10,
            Standby = 9,
            BeingAccepted = 23,
            StandbyChange = 24,
            Delete = 8,
            WaitRateDeli = 25,
            WaitRateDeliChange = 26
        }

        /// <summary>
        /// The base members carry the codes and the aliases below share them. LIMIT, IFD_SETTLE,
        /// ChildIFD and OCOSingle are all 10 (DONE), and NORMAL, Market, LAS and NoLAS are all 2
        /// (Streamming). ChangeOrderSubIDToOrderMethod maps by value, so an alias maps like its
        /// base member, and codes 7 and 8 map to -1.
        /// </summary>
        public enum OrderSubID
        {
            Normal = 1,
            Streamming = 2,
            IFD = 4,
            IFD_STR = 7,
            IFO_STR = 8,
            DONE = 10,
            OCO1 = 11,
            OCO2 = 12,
            IFO = 13,
            DONE_OCO1 = 14,
            DONE_OCO2 = 15,
            // The legs of a specified-time order sent as IFD or IFO.
            IFD_NORMAL = IFD,
            IFD_CONTINGENT = DONE,
            IFD_OCO = IFO,
            IFD_OCO_CONTINGENT1 = DONE_OCO1,
            IFD_OCO_CONTINGENT2 = DONE_OCO2,
            // The legs of the quick orders: the streaming order (NORMAL, Market, LAS, NoLAS), its
            // IFD (NORMAL_IFD, SIFD) and IFO (NORMAL_OCO, SIFO) forms and their settling legs, and
            // the IFD, IFO and OCO orders they are logged with.
            NORMAL = Streamming,
            Market = Streamming,
            LAS = Streamming,
            NoLAS = Streamming,
            NORMAL_IFD = IFD_STR,
            SIFD = IFD_STR,
            NORMAL_OCO = IFO_STR,
            SIFO = IFO_STR,
            LIMIT = DONE,
            IFD_SETTLE = DONE,
            ChildIFD = DONE,
            OCOSingle = DONE,
            LIMIT_OCO = DONE_OCO1,
            ChildIFO = DONE_OCO1,
            OCOChildLimit = DONE_OCO1,
            STOP_OCO = DONE_OCO2,
            ChildOCO = DONE_OCO2,
            OCOChildStop = DONE_OCO2,
            ThirdIFD = OCO2,
            OCO = OCO1,
            IFDOCO = IFO
        }

        /// <summary>
        /// The rate calculations group Limit (2) and TriggerLimit (14) as limits. They group Stop
        /// (3), TimeSpecStopLoss (12), TriggerStop (15) and BIDASKStoploss (17) as stops, and other
        /// codes give 0 there. Streamming is 9999, outside byte range. The aliases share values,
        /// e.g. IFDSTOP and BIDASK are both 17.
        /// </summary>
        public enum OrderType
        {
            Market = 1,
            Limit = 2,
            Stop = 3,
            Streamming = 9999,
            Trail = 9,
            TimeSpecMakert = 10,
            TimeSpecLimit = 11,
            TimeSpecStopLoss = 12,
            LossCut = 13,
            TriggerLimit = 14,
            TriggerStop = 15,
            TriggerTrail = 16,
            BIDASKStoploss = 17,
            TriggerSymbolCode = 18,
            // The execution conditions as the quick orders name them.
            LIMIT = Limit,
            STOP_LOSS = Stop,
            TRAIL = Trail,
            BIDASK = BIDASKStoploss,
            LimitExe = Limit,
            StopExe = Stop,
            TrailExe = Trail,
            TimeExe = TimeSpecMakert,
            TimeProvideExe = TimeSpecLimit,
            IFDTIME = TimeSpecStopLoss,
            IfdocoStop = TimeSpecStopLoss,
            IFDSTOP = BIDASKStoploss
        }

        public enum OrderTypeOfList
        {
            Delete = 0,
            Close = 1,
            None = 2
        }

        /// <summary>
        /// NONE is -1, the next four members take 0 to 3, and AUTO_DEALING is set to 7.
        /// </summary>
        public enum PanelDesignSettingEnum
        {
            NONE = -1,
            RATE_PANEL,
            ORDER_RATE,
            STREAMING_ORDER,
            LIST_SCREEN,
            AUTO_DEALING = 7,
        }

        /// <summary>
        /// CanSettleAndRetransact has the same value as Lock (1). LoadData keys
        /// dicPositionLockStatus by Lock and UnLock.
        /// </summary>
        public enum PositionLockStatus
        {
            Lock = 1,
            UnLock = 2,
            // A locked position that can be settled and traded again (horizontal quick order).
            CanSettleAndRetransact = Lock
        }

        public enum PositionLockUse
        {
            Used = 1,
            NotUsed = 2,
        }

        public enum QuickOrderRateIconMethod
        {
            Top = 0,
            Bottom = 1
        }

        public enum QuickOrderRateMethod
        {
            Background = 0,
            Icon = 1
        }

        /// <summary>
        /// Values taken from OrderSubID: Market is 1 (Normal) and Streaming is 2 (Streamming).
        /// </summary>
        public enum QuickOrder_Doten_OrderSubID
        {
            Market = (int)Common.OrderSubID.Normal,
            Streaming = (int)Common.OrderSubID.Streamming
        }

        /// <summary>
        /// UnChanged is 0 and so the default value.
        /// </summary>
        public enum RateChangeEnum
        {
            UnChanged = 0,
            ChangedUp = 1,
            ChangedDown = 2
        }

        /// <summary>
        /// These are the dicRateDiffStandAmount keys: 0 for the current rate and 1 for the
        /// execution price.
        /// </summary>
        public enum RateDiffStandAmount
        {
            CurrentRate = 0,
            ExecutionPrice = 1
        }

        public enum RateInput : int
        {
            CurrentRate = 0,
            CurrentDealtPrice = 1,
            AverageDealtPrice = 2,
            Clear = 3
        }

        /// <summary>
        /// Codes with gaps: 1, 4, 5 and 8.
        /// </summary>
        public enum ReceipTransferStatus
        {
            BeingAccepted = 1,
            Established = 4,
            Cancel = 5,
            Correct = 8
        }

        public enum ReceiptTransferSubject
        {
            DepositAmount = 1,
            CommissionCompensatoryAmount = 2,
            TransferAmount = 3,
            ExchangeAdjustmentMoney = 4,
            SwapAdjustmentMoney = 5,
            Campain = 6
        }

        /// <summary>
        /// Values are explicit and not always in order: TransferWithdrawCFD (37) is declared before
        /// TransferDepositCFD (36), and 39 before 38.
        /// </summary>
        public enum ReceiptTransferType
        {
            OnlineReceipt = 1,
            ForceReceiptAmount = 2,
            ForceTransferAmount = 3,
            Transfer = 4,
            TransferReceiptAmount = 9,
            TransferredTransferAmount = 10,
            Receipt = 21,
            RealtimeTransferAmount = 25,
            TransferWithdrawCFD = 37,
            TransferDepositCFD = 36,
            TransferWithdrawProductCFD = 39,
            TransferDepositCommodityCFD = 38
        }

        /// <summary>
        /// Matches the literal keys 0 and 1 that LoadData puts in dicRemainScreen.
        /// </summary>
        public enum RemainScreen
        {
            No = 0,
            Yes = 1,
        }

        public enum RequireWithdrawalPasswordSetting
        {
            NotRequire = 0,
            Require = 1
        }

        /// <summary>
        /// These are the dicShowExpectedProfitLoss keys, and BUY and SELL below are aliases with
        /// the same values 1 and 2.
        /// </summary>
        public enum SellBuyType
        {
            /// <summary>
            /// OrderMethod_ChangeClose and Show Expected Profit/Loss in Setting Screen
            /// </summary>
            Buy = 1,
            /// <summary>
            /// OrderMethod_ChangeClose and Show Expected Profit/Loss in Setting Screen
            /// </summary>
            Sell = 2,
            // The names of the quick order windows, which read this enum as SIDE, eSide,
            // SideType or SellBuyCondition.
            BUY = Buy,
            SELL = Sell,
        }

        public enum SettleTimeOrderRepeat
        {
            None = 0,
            Daily = 1,
            Weekly = 2
        }

        /// <summary>
        /// Values run from 1 to 6, and each ascending/descending pair sits next to the other.
        /// </summary>
        public enum SettlementOrderType
        {
            FIFO = 1,
            LIFO = 2,
            ProfitlossAscOrder = 3,
            ProfitlossDesOrder = 4,
            PipProfitlossAscOrder = 5,
            PipProfitlossDesOrder = 6
        }

        /// <summary>
        /// From ToolbarItem11 on, the number in a name is not its value: ToolbarItem11 is 4, which
        /// pushes ToolbarItem4 to 5 and so on up to ToolbarItem10 at 11.
        /// </summary>
        public enum ShortcutSetting
        {
            ToolbarItem0 = 0
            ,
            ToolbarItem1 = 1
            ,
            ToolbarItem2 = 2
            ,
            ToolbarItem3 = 3
            ,
            ToolbarItem11 = 4
            ,
            ToolbarItem4 = 5
            ,
            ToolbarItem5 = 6
            ,
            ToolbarItem6 = 7
            ,
            ToolbarItem7 = 8
            ,
            ToolbarItem8 = 9
            ,
            ToolbarItem9 = 10
            ,
            ToolbarItem10 = 11
        }

        /// <summary>
        /// Hide and Show are aliases of No (0) and Yes (1). LoadData uses the same literal keys for
        /// dicShowScreen.
        /// </summary>
        public enum ShowScreen
        {
            No = 0,
            Yes = 1,
            // The names of the quick-order setting page (ShowScreenFlag).
            Hide = No,
            Show = Yes,
        }

        public enum SoundSettingEnum
        {
            STANDARD,
            SOUND_1,
            SOUND_2,
            SOUND_3,
            SOUND_4,
            SPECIFY
        }

        /// <summary>
        /// AllPosition and TOTAL_WITH_LOCK are 0 like All, and NET is 1 like WithoutLock.
        /// </summary>
        public enum SummaryType
        {
            All = 0,
            WithoutLock = 1,
            // The names of the standard quick order.
            AllPosition = All,
            TOTAL_WITH_LOCK = All,
            NET = WithoutLock,
        }

        /// <summary>
        /// Delete is 1 and NotDelete is 2, the same numbers as Cancel and DoNotCancel in
        /// OrderDeleteFlag.
        /// </summary>
        public enum TimeOrderDeteleFlag
        {
            Delete = 1,
            NotDelete = 2
        }

        /// <summary>
        /// Display is 0, so default(TradeScreen_UserInfoDisplaySetting) is Display.
        /// </summary>
        public enum TradeScreen_UserInfoDisplaySetting : int
        {
            Display = 0,
            Hide = 1,
        }

        public enum TradeType
        {
            Open = 1,
            Close = 2,
            FIFO = 3
        }

        /// <summary>
        /// Implicit values 0 to 15 in declaration order.
        /// </summary>
        public enum TrendlineToolSetting
        {
            TrendlineTool_MagnetMode,
            TrendlineTool_CopyInParallel,
            TrendlineTool_StraightLine,
            TrendlineTool_Horizon,
            TrendlineTool_VerticalLine,
            TrendlineTool_FibonacciRetracement,
            TrendlineTool_FibonacciExpansion,
            TrendlineTool_FibonacciFan,
            TrendlineTool_SelectionMode,
            TrendlineTool_EraseMode,
            TrendlineTool_DeleteAll,
            TrendlineTool_TrendLineSetting,
            TrendlineTool_ColorPalette,
            TrendlineTool_Thickness,
            TrendlineTool_LineType,
            TrendlineTool_Separation
        }

        public enum TrendLineDisplaySetting
        {
            AllAshi = 0,
            OnlyDrawn = 1,
            AllUnderDrawn = 2
        }

        /// <summary>
        /// Explicit values from None (0) to Opposite (6).
        /// </summary>
        public enum TrendLine_DisplaySide
        {
            None = 0,
            Left = 1,
            Right = 2,
            Boundary = 3,
            Top = 4,
            Bottom = 5,
            Opposite = 6
        }

        /// <summary>
        /// MoreThan and LessThan are set to 1 and 2, and the four previous-day conditions follow
        /// implicitly as 3 to 6.
        /// </summary>
        public enum TriggerCondition
        {
            MoreThan = 1,
            LessThan = 2,
            MoreThanHighPriceOnThePreviousDay,
            LessThanHighPriceOnThePreviousDay,
            MoreThanLowPriceOnThePreviousDay,
            LessThanLowPriceOnThePreviousDay
        }

        public enum TypeOfLink
        {
            Red = 0,
            Green = 1
        }

        /// <summary>
        /// Checked is an alias of Use (1).
        /// </summary>
        public enum UseFunction
        {
            Use = 1,
            NotUse = 2,
            // A setting check box ticked, as the standard quick order names it.
            Checked = Use,
        }

        /// <summary>
        /// NotUse is 0 here but 2 in UseFunction, so values of the two enums don't carry over.
        /// </summary>
        public enum UseWithdrawalMfaFlag
        {
            NotUse = 0,
            Use = 1
        }

        /// <summary>
        /// IE is 0 and so the default value.
        /// </summary>
        public enum WebBrowserSetting
        {
            IE = 0,
            Default = 1
        }

        public enum WithdrawalPasswordRegistStatus
        {
            Not_Registered = 0,
            Registered = 1,
            Being_Blocked = 2,
            Password_Expire = 3
        }

        /// <summary>
        /// Numbered separately from ChartType: Day is 10 here but 7 in ChartType, so values can't
        /// be cast across. Hour_12 (13) comes after Month (12), no member is 14, and Second_10 is
        /// 15.
        /// </summary>
        public enum enumIntervalType
        {
            Tick = 0,
            Minute_1 = 1,
            Minute_5 = 2,
            Minute_10 = 3,
            Minute_15 = 4,
            Minute_30 = 5,
            Minute_60 = 6,
            Hour_2 = 7,
            Hour_4 = 8,
            Hour_8 = 9,
            Day = 10,
            Week = 11,
            Month = 12,
            Hour_12 = 13,
            Second_10 = 15
        }

        #endregion
    }
}
