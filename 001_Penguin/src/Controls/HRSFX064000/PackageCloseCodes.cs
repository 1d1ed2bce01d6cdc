using Penguin.AppCode;

namespace Penguin.Controls.HRSFX064000
{
    /// <summary>
    /// Expiry codes of the bulk close panels: GTD is until a date, DAY until a date and time
    /// (Common.Expiration GTDD and GTD).
    /// </summary>
    public static class Expiration
    {
        public const int GTD = (int)Common.Expiration.GTDD;
        public const int DAY = (int)Common.Expiration.GTD;
        public const int YYYYMMDD = GTD;
        public const int YYYYMMDDHHMM = DAY;
    }

    /// <summary>
    /// Execution conditions of the OCO legs (Common.OrderType codes): the limit leg, the stop
    /// leg, the trail leg and the bid/ask stop.
    /// </summary>
    public static class OrderCondition
    {
        public const int SellLimit = (int)Common.OrderType.Limit;
        public const int BuyLimit = (int)Common.OrderType.Stop;
        public const int TrailIFree = (int)Common.OrderType.Trail;
        public const int BidAskStop = (int)Common.OrderType.BIDASKStoploss;
    }

    public static class OrderSubID
    {
        public const int OCO1 = (int)Common.OrderSubID.OCO1;
        public const int OCO2 = (int)Common.OrderSubID.OCO2;
    }

    /// <summary>
    /// Order sub id of the one leg of a close that is not an OCO.
    /// </summary>
    public static class ORDER_SUB_TYPE
    {
        public const int PACKAGE_DELETE = (int)Common.OrderSubID.Normal;
    }

    public static class GeneralDivision
    {
        public const int Buy = (int)Common.SellBuyType.Buy;
        public const int Sell = (int)Common.SellBuyType.Sell;
    }

    public static class SELL_BUY_TYPE
    {
        public const int BUY = (int)Common.SellBuyType.Buy;
        public const int SELL = (int)Common.SellBuyType.Sell;
    }

    public static class SELLBUY_TYPE
    {
        public const int BUY_TYPE = (int)Common.SellBuyType.Buy;
        public const int SELL_TYPE = (int)Common.SellBuyType.Sell;
    }

    /// <summary>
    /// OperationSetting.AcceptSpread value that takes the current spread as the accepted one.
    /// </summary>
    public static class ACCEPT_SPREAD
    {
        public const int CURRENT_SPREAD = 1;
    }

    /// <summary>
    /// Fixed texts of the streaming close panel: the input pattern of the slippage and spread
    /// boxes (with a placeholder for the number of digits) and the text of a missing quote.
    /// </summary>
    public static class StringManager
    {
        public const string Common_MaxDigit = "{MAXDIGIT}";
        public const string Common_AllowedSlip_ExpressionTemplate = "^[0-9]{0," + Common_MaxDigit + "}$";
        public const string Common_QuotationNull = "-";
        public const string Common_Error = "Error";
    }

    /// <summary>
    /// Message codes of the close panels; MessageText gives the code itself, which the message
    /// box looks up.
    /// </summary>
    public static class MessageID
    {
        public const string MessageCommon_11 = "MessageCommon_11";
    }

    public static class SystemMessages
    {
        public static string MessageText(string messageId)
        {
            return messageId;
        }
    }
}
