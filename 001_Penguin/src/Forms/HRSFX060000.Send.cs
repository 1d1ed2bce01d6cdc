using System;
using System.Collections.Generic;
using Penguin.AppCode;
using Penguin.Data;

namespace Penguin.Forms
{
    /// <summary>
    /// The new order window's sending step under the names the window calls it by. The requests
    /// themselves are JsonData's (NormalOrderService for one leg, CompositOrderService for the
    /// IFD / IFO / OCO legs); the watcher of the result is OrderResultWatcher.
    /// </summary>
    public partial class HRSFX060000
    {
        /// <summary>
        /// Result codes of JsonData's order requests as this window compares them.
        /// </summary>
        internal static class A000000
        {
            /// <summary>The order was accepted: wait for its execution.</summary>
            public const string A000000_STRING = ApplicationErrorCode.API_ERROR_CODE_SUCCESS;
        }

        internal static class A000020
        {
            /// <summary>The order was refused; the message says why (the server's failure code).</summary>
            public const string A000020_STRING = ApplicationErrorCode.OPERATOR_CANCEL;
        }

        internal static class AP9333
        {
            /// <summary>The order was refused because the spread is wider than accepted.</summary>
            public const string AP9333_STRING = ApplicationErrorCode.CNTL_SERVER_CURRENT_RIMIT_OVER;
        }

        /// <summary>
        /// Formats of the order request (as the other order windows send them).
        /// </summary>
        internal static class PenguinFormat
        {
            /// <summary>orderExpireTime: hour and minute.</summary>
            public const string TIME_FORMAT_PUSH = "HHmm";
            /// <summary>Price shown on screen: padded with '0' to the pair's decimals.</summary>
            public const string PRICE_ON_SCREEN_FORMAT_DEFAULT = "0.";
        }

        /// <summary>
        /// The window's order steps: prepare the legs, send them, and the open/close and date
        /// values of a leg.
        /// </summary>
        internal static class OrderHelper
        {
            /// <summary>orderExpireDate of a request.</summary>
            public static string FormatDateToDB(DateTime date)
            {
                return date.ToString("yyyyMMdd", DateTexts.Culture);
            }

            /// <summary>
            /// openClose of a leg (CommonUtility.GetOrderKind): the settling legs (10, 14, 15)
            /// 2; the others 1 with a cross order (straddle 1), else 3 (settle the opposite
            /// positions first, then open the rest).
            /// </summary>
            public static int CheckDealKind(int straddle, int orderSubId)
            {
                return CommonUtility.GetOrderKind(straddle, orderSubId);
            }

            /// <summary>
            /// A one-leg order (normal, specified time, one-leg streaming): a market leg gets the
            /// current rate and the close sequence of the settings (JsonData).
            /// </summary>
            public static InputOrder ConvertSpecifiedTimeSendDataToNormal(InputOrder order)
            {
                return JsonData.CheckNewOrderTypeAndSetClientRate(order);
            }

            /// <summary>The legs of an IFD / IFO / OCO order: the first leg gets the current rate.</summary>
            public static List<InputOrder> ConvertSpecifiedTimeSendDataToIF(List<InputOrder> orders)
            {
                return JsonData.MakeInputOrderDtoForIFD(orders);
            }

            /// <summary>
            /// Sends a one-leg order. err is the result code (A000000 accepted), executionQty the
            /// order id the watcher waits for.
            /// </summary>
            public static void GetErrConditionFromInputOrder(InputOrder order, out string err, out string errMsg, out decimal rateAtOrder, out string executionQty)
            {
                JsonData.SendOrder(order, out err, out errMsg, out rateAtOrder, out executionQty);
                if (err == A000000.A000000_STRING)
                {
                    errMsg = string.Empty;
                }
            }

            /// <summary>Sends the legs of a composite order (one order id for all legs).</summary>
            public static void GetErrConditionFromInputOrderIFDone_OCO(List<InputOrder> orders, out string err, out string errMsg, out decimal rateAtOrder, out string executionQty)
            {
                JsonData.SendOrder(orders, out err, out errMsg, out rateAtOrder, out executionQty);
                if (err == A000000.A000000_STRING)
                {
                    errMsg = string.Empty;
                }
            }
        }
    }
}
