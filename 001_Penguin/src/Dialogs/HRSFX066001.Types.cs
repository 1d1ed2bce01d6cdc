namespace Penguin.Dialogs
{
    public partial class HRSFX066001 : MasterDialog
    {
        /// <summary>
        /// The dialog's result codes (Result) and the format of a position's execution date and
        /// time as the position list passes it (CloseOrderParas.dealingDateTime).
        /// </summary>
        private static class DEFINE
        {
            public const int NUM_0 = 0;
            public const int NUM_1 = 1;
            public const string DEFAULT_DATETIME_INPUT_FORMAT_TO_SERVER = "yyyy/MM/dd HH:mm:ss";
        }

        /// <summary>
        /// Error code shown when a position's execution date cannot be read (its value is its
        /// name, as the message keys whose texts are not in the source tree).
        /// </summary>
        private static class Consts
        {
            public const string MESSAGE_INVALID_TIME_CHANGE = "MESSAGE_INVALID_TIME_CHANGE";
        }

        /// <summary>
        /// Side of a position (CloseOrderParas.orderType).
        /// </summary>
        private static class ORDER_BUY_SELL_TYPE
        {
            public const int BUY = (int)Penguin.AppCode.Common.SellBuyType.Buy;
            public const int SELL = (int)Penguin.AppCode.Common.SellBuyType.Sell;
        }
    }
}
