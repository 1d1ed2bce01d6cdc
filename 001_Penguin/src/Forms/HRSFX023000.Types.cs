using Penguin.AppCode;

namespace Penguin.Forms
{
    public partial class HRSFX023000 : MDIForm
    {
        /// <summary>
        /// Column names of the order table (m_tableDGV2, built in GetTable1) and of the
        /// position table (m_tbData) that the push updates write to.
        /// </summary>
        private static class CN
        {
            // order table (m_tableDGV2)
            public const string ORDER_ID = "orderId";
            public const string ORDER_SUB_ID = "orderSubId";
            public const string SYMBOL_CODE = "symbolCode";
            public const string ORDER_STATUS_CODE = "orderStatusDiv";
            public const string STATUS = "orderStatus";
            public const string ORDER_DIV = "orderDiv";
            public const string ORDER_TYPE_DISPLAY = "orderDivDiv";
            public const string CROSS_ORDER_DIV = "straddle";
            public const string CROSS_ORDER_DIV_DISPLAY = "straddleDiv";
            public const string ORDER_EXPIRE_TYPE = "orderExpireType";
            public const string ORDER_EXPIRE_DATETIME = "orderExpireDate";
            public const string ORDER_EXPIRE_DATETIME_DISPLAY = "orderExpireText";
            public const string EXECUTION_CONDITION = "orderType";
            public const string EXECUTION_CONDITION_DISPLAY = "orderTypeDiv";
            public const string ORDER_PRICE = "orderPrice";
            public const string ORDER_PRICE_SORT = "orderPriceOriginal";
            public const string ADJUSTMENT_PRICE = "adjPrice";
            public const string ADJUSTMENT_PRICE_SORT = "adjPriceOriginal";
            public const string ACTIVATE_PRICE = "activatePrice";
            public const string ACTIVATE_PRICE_SORT = "activatePriceOriginal";
            public const string ORDER_QUANTITY = "orderQty";
            public const string ORDER_QUANTITY_SORT = "orderQtyInt";
            public const string ORDER_RECEIVED_DATE = "orderReceivedDate";
            public const string ACTIVATE_DATE_TIME = "activateDateTime";
            public const string SLIPPAGE = "slippage";
            public const string POSITION_ID = "positionId";
            public const string CANCELABLE_FLAG = "cancelableFlag";
            public const string CORRECTABLE_FLAG = "correctableFlag";
            public const string PIP_SPREAD = "pipSpread";
            public const string PIP_SPREAD_SORT = "pipSpreadDiv";
            public const string ACCEPT_SPREAD = "acceptSpread";
            public const string ACCEPT_SPREAD_SORT = "acceptSpreadSpltVal";

            // position table (m_tbData)
            public const string POSITION_ID1 = "PositionId";
            public const string SETTLE_LIMIT = "SettleLimit";
            public const string SETTLE_STOP_LOSS = "SettleStopLoss";
            public const string SETTLE_TRAIL = "SettleTrail";
            public const string SETTLE_ACTIVE_PRICE = "SettleActivePrice";
        }

        /// <summary>
        /// Column indexes of the position grid (gridviewCustom1, InitGridviewComponent1) for the
        /// close and swap-transfer screens: column 0 is the selection checkbox, and column i + 1
        /// shows column i of the position table (m_tbData, GetTable).
        /// </summary>
        private enum SetHeaderDNamePositionManagement
        {
            positionID = 1,
            currencyPairDisplayed = 2,
            currencyPair = 3,
            sellType = 4,
            quantityForClose = 7,
            avgDealingPrice = 8,
            avgDealingPrice4Display = 8,
            assessmentExchangeRate = 9,
            profitLossPips = 10,
            profitLossOfPosition = 11,
            unrealizedSwap = 12,
            assessmentProfitLoss = 13,
            dealingDateTime = 14,
            closeLimit = 15,
            closeStopLoss = 16,
            closeTrail = 17,
            pipUnit4Display = 21,
            positionStatus = 22,
            positionLockStatus = 26
        }

        private enum SetHeaderDNameSwapTransfer
        {
            positionID = SetHeaderDNamePositionManagement.positionID,
            currencyPairDisplayed = SetHeaderDNamePositionManagement.currencyPairDisplayed,
            currencyPair = SetHeaderDNamePositionManagement.currencyPair,
            sellType = SetHeaderDNamePositionManagement.sellType,
            remainingLot = SetHeaderDNamePositionManagement.quantityForClose,
            unrealizedSwap = SetHeaderDNamePositionManagement.unrealizedSwap,
            dealingDateTime = SetHeaderDNamePositionManagement.dealingDateTime
        }

        /// <summary>
        /// Column indexes of the order grid.
        /// </summary>
        private enum SetHeaderName
        {
            Return = 1
        }

        private enum SetHeaderDNameDW
        {
            orderConditionType = 11
        }

        /// <summary>
        /// Execution condition of an order row: plain, or one that waits for a condition.
        /// </summary>
        private enum StpOrderCondition
        {
            Normal = 1,
            ConditionalOrder = 2
        }

        /// <summary>
        /// Values of the side filter combo box (Filter swaps 1 and 2 into the stored side codes).
        /// </summary>
        private static class StpSellBuyType
        {
            public const int All = 0;
            public const int Sell = 1;
            public const int Buy = 2;
        }

        /// <summary>
        /// Close methods of the settings (InitValueSetting.CloseMethod) that the bulk close screen
        /// does not take as they are.
        /// </summary>
        private enum CloseMethodDefaultValue
        {
            SP = 7
        }

        /// <summary>
        /// Execution conditions of the close menu entries (the codes of CloseExeCondition).
        /// </summary>
        private enum ExecuteCondition
        {
            Market = 1,
            AheadOneTick = 2,
            AheadTwoTick = 3,
            WatchingForOneSec = 9,
            AheadFourTick = 10,
            AheadSevenTick = 11,
            AheadTenTick = 12,
            TouchDone = 14,
            TwotouchDone = 15,
            ThreetouchDone = 16
        }

        /// <summary>
        /// Members of the currency pair combo box items (ComboBoxDataItem).
        /// </summary>
        private static class CurrencyPairs
        {
            public const string CURRENCYPAIR = "Value";
            public const string CURRENCYPAIRBYCOMBOBOX = "Text";
        }

        /// <summary>
        /// Resource keys of the list's own texts.
        /// </summary>
        private static class Names
        {
            public const string BoxTest4HanVal = "BoxTest4HanVal";
        }

        #region sort and layout keys of the order grid
        // pair and side columns of the position grid (the check for a bulk close)
        private const string APRODUCT = "SymbolCode";
        private const string ABSSKBN = "SideKBN";
        // columns sorted by another column of the order table
        private const string AIMDAY = "orderExpireText";
        private const string ASLDOMONITORPRICE = "orderExpireDate ASC";
        private const string AKAISANSUCHI = "orderExpireDate DESC";
        private const string ASLDMEUMONITORPRICE = "orderStatus";
        private const string CUSTOM_COLUMN_INDEX = "orderStatusDiv ASC";
        private const string ASLDOMONITORPRICESORT = "orderStatusDiv DESC";
        private const string ASKALL = "symbolText";
        private const string SJYUNO = "symbolSequence ASC";
        private const string AACPOSITIONEDGE = "symbolSequence DESC";
        private const string ASSETUPTIME = "orderQty";
        private const string AACCOUNT = "orderQtyInt ASC";
        private const string ASKOVERPROFITMONITOR = "orderQtyInt DESC";
        // a column with a partner "<name>Original" holding its raw value sorts by the partner
        private const string ELAPSED = "Original";
        private const string ELAPSED1 = "Original ASC";
        private const string ELAPSED2 = "Original DESC";
        private const string CUSTOM_COLUMN_NAME = "Original ASC";
        private const string AVRGPRC2 = "Original DESC";
        private const string WEIGHT = " ASC";
        private const string ELAPSED3 = " DESC";
        private const string ELAPSED4 = " ASC";
        private const string AVRGPRC = " DESC";
        // column-list entries that are not grid columns
        private const string FIELED_NAME_SYUMOKU = "SYUMOKU";
        private const string FIELED_NAME_SYUMOKU2 = "SYUMOKU2";
        // the order grid's first data column, where a select-all puts the current cell
        private const int CLTBLORDER = 1;
        // fixed names of the button columns
        private const string CLOSE_COLUMN_NAME = "OneClick";
        private const string CANCEL_COLUMN_NAME = "CancelOrder";
        #endregion

        /// <summary>
        /// Kinds of list that sortFirstCol sorts by its newest column.
        /// </summary>
        private static class OrderOperationConst
        {
            public const string ORDERLIST_GRID = "OrderList";
            public const string CLOSEORDERLIST_GRID = "CloseOrderList";
            public const string POSITIONLIST_GRID = "PositionList";
        }

        private const string COL_TIME_RECEIVE_ORDER = CN.ORDER_RECEIVED_DATE;
        private const string COL_REGISTRATION_DATE = CN.ORDER_RECEIVED_DATE;

        /// <summary>
        /// Reply of a lock or unlock request (bgwPositionLock_DoWork), with the status it asked
        /// for ("1" lock, "2" unlock).
        /// </summary>
        private class LockResult
        {
            public string LockType;
            public Penguin.Core.HTTP.PIXAPIResponse Response;
        }

        /// <summary>
        /// Result codes of the order senders (JsonData.SendOrder for a new order,
        /// JsonData.PCAPINormalOrder for a close): 6 accepted, 1 a reply that could not be read.
        /// </summary>
        private enum CommRecvCode
        {
            Success = 6,
            commErrorOrder = 1
        }

        private enum CommRecvCodeEOrderUC
        {
            Success = CommRecvCode.Success,
            commErrorOrder = CommRecvCode.commErrorOrder
        }

        /// <summary>
        /// Order leg of a close (the first, and only, leg of a market close).
        /// </summary>
        private enum OrderSubId
        {
            First = 1
        }

        /// <summary>
        /// Order types (Common.OrderType codes) that the list tests for.
        /// </summary>
        private enum OrderTypeUC
        {
            Marketprice = 1,
            OvernightSettle = 13
        }

        /// <summary>
        /// Sort keys of the position grid's own columns.
        /// </summary>
        private static class StringConstants
        {
            public const string ReorderClickTime = "ReorderClickTime";
            public const string order_ASC = " ASC";
            public const string order_DESC = " DESC";
            public const string strDeOrderBy = ReorderClickTime + order_DESC;
        }

        /// <summary>
        /// Texts of the printed list: the separator after the title and the key of the order
        /// list's heading.
        /// </summary>
        private static class SettingsResources
        {
            public const string STRING1 = " ";
            public const string STRING38 = "STRING38";
        }

        #region codes of the new order of a reverse (doten)
        private enum OrdSubId
        {
            ONE = Common.OrderSubID.Normal
        }

        private enum OrdType
        {
            Normal = Common.OrderType.Market
        }

        private enum Straddle
        {
            SET = Common.CrossOrder.WithCrossOrder
        }

        /// <summary>
        /// Side argument of CommonUtility.GetOrderKind that gives a new (opening) order.
        /// </summary>
        private enum OpenClsType
        {
            CLS = 1
        }

        private enum Side
        {
            BUY = Common.SellBuyType.Buy,
            SELL = Common.SellBuyType.Sell
        }
        #endregion
    }
}
