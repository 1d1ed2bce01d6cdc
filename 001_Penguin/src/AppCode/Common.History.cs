using System;
using System.Globalization;

namespace Penguin.AppCode
{
    /// <summary>
    /// Codes and texts of the history screens (dealing history HRSFX050001/050005, withdrawal
    /// HRSFX040001): the codes of a dealing's side, cross order, order method and execution
    /// condition as the server sends them, and the dates and numbers of the history grids.
    /// </summary>
    public partial class Common
    {
        #region Dealing codes

        /// <summary>
        /// Side of a dealing (side).
        /// </summary>
        public enum SideType
        {
            BUY = (int)SellBuyType.Buy,
            SELL = (int)SellBuyType.Sell,
        }

        /// <summary>
        /// Cross order of a dealing (straddle): a crossing new order, or a normal one.
        /// </summary>
        public enum CrossOrderType
        {
            CROSS = (int)CrossOrder.WithCrossOrder,
            NORMAL = (int)CrossOrder.WithoutCrossOrder,
        }

        /// <summary>
        /// Order method of a dealing (orderSubId), on the codes of OrderSubID.
        /// </summary>
        public enum DisplayOrderType
        {
            RATE = (int)OrderSubID.Normal,
            MARKET = (int)OrderSubID.Streamming,
            IFDEREVATIOVE = (int)OrderSubID.IFD,
            POSITION_CONFIRMATION_DEALING_ORDER = (int)OrderSubID.IFD_STR,
            MULTI_POSITION_CONFIRMATION_FIX = (int)OrderSubID.IFO_STR,
            SETTLEMENT = (int)OrderSubID.DONE,
            ALLWAYS = (int)OrderSubID.OCO1,
            SPECIFIED = (int)OrderSubID.OCO2,
            JUMP_ODER = (int)OrderSubID.IFO,
            TWO_PHASE_LINE_ORDER = (int)OrderSubID.DONE_OCO1,
            THREE_PHASE_LINE_ORDER = (int)OrderSubID.DONE_OCO2,
        }

        /// <summary>
        /// Execution condition of a dealing (orderType), on the codes of OrderType.
        /// </summary>
        public enum ExecutionType
        {
            NEW_DEALING = (int)OrderType.Market,
            IFD_OCO = (int)OrderType.Limit,
            IFD_OCO_LIQUIDATION = (int)OrderType.Stop,
            ORDER_FOR_SB_LIQUIDATION = (int)OrderType.Trail,
            ORDER_FOR_SM_LIQUIDATION = (int)OrderType.TimeSpecMakert,
            JUMP_LIQUIDATION = (int)OrderType.TimeSpecLimit,
            TWO_PHASE_LINE_LIQUIDATION = (int)OrderType.TimeSpecStopLoss,
            THREE_PHASE_LIQUIDATION = (int)OrderType.LossCut,
            IFDNORMAL = (int)OrderType.TriggerLimit,
            CONFIRMATIONOFCLOSED = (int)OrderType.TriggerStop,
            CONFIRMATIONOFUNCONFIRMED = (int)OrderType.TriggerTrail,
            CONFIRMATIONOFCONFIRMED = (int)OrderType.BIDASKStoploss,
            RESERVATION_CANCELLATIONIFDOCO = (int)OrderType.TriggerSymbolCode,
        }

        #endregion

        #region Dates and numbers

        /// <summary>
        /// A server date and time as yyyy/MM/dd HH:mm:ss; an empty text stays empty.
        /// </summary>
        public static string ConvertDateTimeToString(string serverDateTime)
        {
            if (string.IsNullOrEmpty(serverDateTime))
            {
                return string.Empty;
            }
            return DateTexts.FormatDateTime(serverDateTime, "yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// A server date and time moved by the given number of hours, as yyyy/MM/dd HH:mm; an
        /// empty text stays empty.
        /// </summary>
        public static string ConvertDateTimeAddMinusByOffSet(string serverDateTime, string offsetHours)
        {
            if (string.IsNullOrEmpty(serverDateTime))
            {
                return string.Empty;
            }
            return DateTexts.ParseDateTime(serverDateTime).AddHours(int.Parse(offsetHours, CultureInfo.InvariantCulture)).ToString("yyyy/MM/dd HH:mm", DateTexts.Culture);
        }

        /// <summary>
        /// The day (yyyy-MM-dd) on whose evening the trading day of a time began, the trading day
        /// changing at 21:00: before 21:00 it is the day before.
        /// </summary>
        public static string CutOff21hours(DateTime time)
        {
            DateTime day = time.Hour >= 21 ? time.Date : time.Date.AddDays(-1);
            return day.ToString("yyyy-MM-dd", DateTexts.Culture);
        }

        /// <summary>
        /// A number from the server with its integer part grouped by thousands ("-1234.5" gives
        /// "-1,234.5"); a text that is not a number is returned as it is.
        /// </summary>
        public static string ConvertNumberToString(string value)
        {
            decimal number;
            if (string.IsNullOrEmpty(value) || !decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return value;
            }
            return number.ToString("#,0.##########", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
