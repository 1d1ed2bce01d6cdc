namespace Penguin.Forms
{
    public partial class HRSFX066000 : OrderForm
    {
        /// <summary>
        /// Columns of the list of positions to close, in the order InitDataGridViewColumns adds
        /// them and ReadListCloseOrder fills them.
        /// </summary>
        private enum selectedColumn
        {
            column_id_PositionID = 0,
            column_id_CurrencyPairs = 1,
            column_id_SellBuy = 2,
            column_id_RemainLots = 3,
            column_id_CloseLot = 4,
            column_id_DealingPrice = 5,
            column_id_AppraisalProfitLoss = 6,
            column_id_ExpectedProfitLoss = 7,
            column_id_TradeUnit = 8,
            COLUMN_ID_DEALINGDATETIME = 9
        }

        /// <summary>
        /// Keys of the screen's texts in Languages.Order.
        /// </summary>
        private static class ResourceOrder
        {
            public const string CLOSEORDER = "CLOSEORDER";
            public const string CLOSINGOBJPOSITONTITLE = "CLOSINGOBJPOSITONTITLE";
            public const string ORDERCONDITION = "ORDERCONDITION";
            public const string CLOSING_CONDITION = "CLOSING_CONDITION";
            public const string REMAIN_ORDER_CONDITION = "REMAIN_ORDER_CONDITION";
            public const string CHECK_CONDITION = "CHECK_CONDITION";
            public const string CANCEL = "CANCEL";
            public const string POSID = "POSID";
            public const string ISSUE_NAME = "ISSUE_NAME";
            public const string ORDR_SHORTENING_TYPE_LBL = "ORDR_SHORTENING_TYPE_LBL";
            public const string RSLTCONTRACTLOTS = "RSLTCONTRACTLOTS";
            public const string CLOSELOT = "CLOSELOT";
            public const string DEALINGPRICE = "DEALINGPRICE";
            public const string APPRAISEDPROFITLOSS = "APPRAISEDPROFITLOSS";
            public const string EXPECTED_PROFIT_LOSS = "EXPECTED_PROFIT_LOSS";
            public const string COINTYPE = "COINTYPE";
            public const string DateTime = "DateTime";
        }

        /// <summary>
        /// Keys of the screen's messages in Languages.OrderMessages.
        /// </summary>
        private static class ResourceOrderMsg
        {
            public const string CAP_CHK_RESULT = "CAP_CHK_RESULT";
            public const string ERR_ORDER = "ERR_ORDER";
            public const string ERR_QTY = "ERR_QTY";
            public const string ORDER_SUCCESS = "ORDER_SUCCESS";
            public const string DNG_CAP_CONFIRM = "DNG_CAP_CONFIRM";
        }

        /// <summary>
        /// Keys of the screen's tooltips in Languages.OrderToolTip.
        /// </summary>
        private static class ResourceToolTip
        {
            public const string CLOSING_CONDITION = "CLOSING_CONDITION";
            public const string CONFIRM_CONDITION = "CONFIRM_CONDITION";
            public const string CANCEL_INPUT = "CANCEL_INPUT";
        }

        /// <summary>
        /// The close request (its path) and the codes of its reply and of the screen's messages.
        /// </summary>
        private static class SQLStrings
        {
            /// <summary>JsonData.PCAPINormalOrder's CancelOtherOrder: "0" keeps the positions' other orders.</summary>
            public const string CANCEL_OTHER_ORDER = "0";
            /// <summary>The order requests' accepted code (ApplicationErrorCode.API_ERROR_CODE_SUCCESS).</summary>
            public const string USERAPI_RET_CODE_SUCCESSED = "6";
            public const string USERAPI_RET_CODE_ERR_SET_BIZ_MULTIPLE = "401";
            public const string ERR_BIZ = "3004";
            public const string ERR_EXCEPTION = "9999";
        }

        /// <summary>
        /// Values of the on/off settings (OperationSetting).
        /// </summary>
        private enum EDILS_TYPE
        {
            EDILSTYPE_ON = 1,
            EDILSTYPE_OFF = 0
        }

        /// <summary>
        /// Side of a position (CloseOrderParas.orderType), and the order type of a close at market.
        /// </summary>
        private enum DealTypeEnum
        {
            DEALTYPE_SELLBUY = Penguin.AppCode.Common.OrderType.Market,
            DEALTYPE_SELL = Penguin.AppCode.Common.SellBuyType.Sell
        }

        private enum OrderSubTypeEnum
        {
            SUBTYPE_EXIT = Penguin.AppCode.Common.OrderSubID.Normal
        }

        private static class E_FORM_STATE
        {
            public const int FS_CLOSED = Penguin.Forms.FormState.Close;
        }

        /// <summary>
        /// A close request on its way: the request (Parameters) and the reply's code
        /// (MessageDetail) and message (StatusDetail).
        /// </summary>
        private class PackageOrder<T>
        {
            public System.Collections.Generic.List<T> Parameters;
            public string MessageDetail;
            public string StatusDetail;
            public System.Collections.Generic.List<string> OrderIds;
        }

        /// <summary>
        /// Input and display formats of the close-selected screen.
        /// </summary>
        private static class CloseOrderFormat
        {
            /// <summary>Most digits of a close quantity.</summary>
            public const int MAX_ORDER_LOT_DIGIT = 9;
            /// <summary>The dealing time as the position list shows it.</summary>
            public const string TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";
            /// <summary>Text of a converted amount that is removed before the value is read.</summary>
            public const string FXHAR006000_CONVET_STRING_VALUE = "*";
        }
    }
}
