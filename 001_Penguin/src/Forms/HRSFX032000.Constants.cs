using System;
using Penguin.AppCode;

namespace Penguin.Forms
{
    /// <summary>
    /// Resource keys, file-dialog texts and mode values of the chart window's menus (mail alert,
    /// template import/export, move mode, setting pages).
    /// </summary>
    public partial class HRSFX032000
    {
        // Messages of the specified-rate mail alert (Languages/HRSFX014001, the keys the alert
        // dialog HRSFX014001 uses for the same replies).
        private const string ERRORCODE_001 = "messageTitle";
        private const string ERRORCODE_009 = "messageTitle";
        private const string ERRORCODE_056 = "messageTitle";
        private const string ERRORCODE_060 = "messageTitle";
        private const string ERRORCODE_065 = "message";
        private const string ERRORCODE_080 = "messageFullemail";
        private const string ERRORCODE_005 = "mailNotRegistered";

        // Template import and export (Languages/HRSFX031000).
        private const string FILE_DIALOG_FILTER_XML = "FILE_DIALOG_FILTER_XML";
        private const string FILE_DIALOG_FILTER_CSV = "FILE_DIALOG_FILTER_CSV";
        private const string UTMP_WARNING_UNCOMPLETE_TEMPLATE = "UTMP_WARNING_UNCOMPLETE_TEMPLATE";
        private const string EXPORT_TPL_ERROR_OUTPUT_STREAM = "EXPORT_TPL_ERROR_OUTPUT_STREAM";
        private const string FILE_DIALOG_DEFAULT_EXT = "xml";
        private const string SAVE_FILE_NAME_DATE_TIME_FORMAT = "yyyyMMdd,HHmmss";
        private const string COMMA = ",";
        private const string HYPHEN = "-";
        private static readonly string FILE_DIALOG_SAVE_EXPORT_TPL_FOLDER = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>Error code reported when the template list cannot be read at start.</summary>
        private const string LOAD_TEMPLATE_ERROR = "LOAD_TEMPLATE_ERROR";

        /// <summary>Page of the setting dialog (ZALNETIX) with the trend line tool settings.</summary>
        private const int ORDER_SETTING_TRENDLINE_TOOL_INDEX = 11;

        /// <summary>Caption keys of Languages/HRSFX032000 for the position and order tooltips.</summary>
        private static class RSFX032000CaptionConst
        {
            public const string BUYSIDE = "BUYSIDE";
            public const string SELLSIDE = "SELLSIDE";
            public const string PRICE_EXEC = "PRICE_EXEC";
            public const string SIDEBAR_MARKET = "SIDEBAR_MARKET";
            public const string SIDEBAR_LIMIT = "SIDEBAR_LIMIT";
            public const string SIDEBAR_STOP = "SIDEBAR_STOP";
            public const string SIDEBAR_REPAY = "SIDEBAR_REPAY";
            public const string SIDEBAR_SUT = "SIDEBAR_SUT";
            public const string SIDEBAR_CLOSE = "SIDEBAR_CLOSE";
        }

        /// <summary>Caption keys of Languages/HRSFX021001 (the price caption of an order tooltip).</summary>
        private static class ApplicationConstant
        {
            public static class CaptionConst
            {
                public const string PRICE = "price";
            }
        }

        /// <summary>Unit text after the quantity of a position tooltip.</summary>
        private static class FXValue
        {
            public const string VALUE_LOT = "Lot";
        }

        /// <summary>Side codes of positions and orders (Common.SellBuyType).</summary>
        private enum FXAttribSide
        {
            Buy = Common.SellBuyType.Buy,
            Sell = Common.SellBuyType.Sell
        }

        /// <summary>
        /// Order type codes of an order tooltip's second field (cOrderInfo.GetToolTip gives the
        /// order's OrderType, the codes of Common.OrderType): market, limit and stop as they are,
        /// the trail order under the repay caption, loss cut and the bid/ask stop loss under the
        /// stop-loss caption, a streaming (close) order under the close caption.
        /// </summary>
        private static class FXAttribTransaction
        {
            public const string MARKET = "1";
            public const string LIMIT = "2";
            public const string STOP = "3";
            public const string STOP_AND_LIMIT = "9";
            public const string STOP_LOSS = "13";
            public const string STOP_LOSS_POINT = "17";
            public const string CLOSE = "9999";
        }

        /// <summary>OperationSetting.BidAskStop: 1 when the bid/ask stop confirmation is on.</summary>
        private enum CONFIRMFLAG
        {
            UNCHECKED = 0,
            CHECKED = 1
        }

        /// <summary>
        /// Notice codes of EventCentral (MouseEventArgs.Clicks, negated) that HRSFX032000_NotifyHandler
        /// handles: 14 = the detached trend line tool is open (the internal tool panel closes and
        /// the tool button stays pressed).
        /// </summary>
        private enum ToolStripItemIndex
        {
            EXTrendingLine = 14
        }

        /// <summary>Values of moveMode (the move button): 0 off, 1 on.</summary>
        private static class OnOffMode
        {
            public const int Off = 0;
            public const int On = 1;
        }

        /// <summary>
        /// A file-dialog filter from a resource text: the text itself when it holds the
        /// "description|pattern" pairs, otherwise the text as the description of the template files.
        /// </summary>
        private static string DialogFilter(string text)
        {
            if (!string.IsNullOrEmpty(text) && text.Contains("|")) return text;
            return (string.IsNullOrEmpty(text) ? "Template" : text) + " (*." + FILE_DIALOG_DEFAULT_EXT + ")|*." + FILE_DIALOG_DEFAULT_EXT + "|*.*|*.*";
        }

        /// <summary>
        /// The position icon's menu (ctmnPosition): the left items (top, middle, bottom left) put
        /// the position tags on the left of their lines, the right items on the right
        /// (OtherChartSetting.PositionSide 0 or 1), and the chart is redrawn. The other items
        /// leave the setting as it is.
        /// </summary>
        private void ctmnPosition_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            if (OtherChartSetting == null) return;
            int side;
            if (e.ClickedItem == toolStripMenuItem36 || e.ClickedItem == toolStripMenuItem37 || e.ClickedItem == toolStripMenuItem38)
                side = (int)Penguin.AppCode.Chart.CommonConstant.PositionBuySell.Before;
            else if (e.ClickedItem == toolStripMenuItem42 || e.ClickedItem == toolStripMenuItem43 || e.ClickedItem == toolStripMenuItem44)
                side = (int)Penguin.AppCode.Chart.CommonConstant.PositionBuySell.After;
            else
                return;
            OtherChartSetting.PositionSide = side;
            otherChartSettingUpdate();
            DoDrawStdChart();
            DoRefresh();
        }

        /// <summary>Zoom of a chart without a saved zoom (the zoom box's default).</summary>
        private const string DEFAULT_CHART_ZOOM = "100";

        /// <summary>
        /// A template's start date: saved as "yyyy/MM/dd HH:mm:ss.fff" (HRSFX032000.TemplateData.cs); the
        /// shorter forms and the older "M/d/yyyy HH:mm:ss" are read too.
        /// </summary>
        private static DateTime ParseStartDate(string text)
        {
            return DateTime.ParseExact(text.Trim(), new[] { "yyyy/MM/dd HH:mm:ss.fff", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd", "M/d/yyyy HH:mm:ss" },
                DateTexts.Culture, System.Globalization.DateTimeStyles.None);
        }

        /// <summary>
        /// A comment of the pair was shown or hidden (cCommentObj.IsDisplay): the chart showing
        /// that pair redraws its comments. A null pair means any pair.
        /// </summary>
        public void UpdateChecked(string symbolText)
        {
            if (_isClosed || (symbolText != null && symbolText != currentCp.SymbolText)) return;
            DoDrawStdChart();
            DoRefresh();
        }
    }
}
