using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.Data;

namespace Penguin.Forms
{
    /// <summary>
    /// The repeat order window's sending step and the names it reads its settings and look by.
    /// The requests are JsonData's (NormalOrderService / CompositOrderService), the watcher of
    /// the result is OrderResultWatcher.
    /// </summary>
    public partial class HRSFX069000
    {
        /// <summary>The legs to send and what the send returned.</summary>
        private sealed class ActionThread<T>
        {
            public List<T> Parameter = new List<T>();
            public ProgressDialog Progress;
            public string ErrorCode = string.Empty;
            public string ErrorMessage = string.Empty;
            public List<string> ReportMessage = new List<string>();
        }

        /// <summary>
        /// The order-result watcher (OrderResultWatcher) under the window's names: OpenProgress while sending,
        /// CloseSuccessProgress waits for the accepted orders' execution, RespondToOriginWindow
        /// stops watching.
        /// </summary>
        private sealed class ProgressDialog
        {
            public delegate void ProgressReport(OrderOutcome report);
            public delegate void ProgressData();

            private readonly OrderResultWatcher watcher;

            public ProgressDialog(Control owner, ProgressReport showOrder, ProgressData showSuccess)
            {
                watcher = new OrderResultWatcher(owner, new OrderResultWatcher.ReportHandler(showOrder), new OrderResultWatcher.AcceptedHandler(showSuccess));
            }

            public void OpenProgress()
            {
                watcher.MarkBusy();
            }

            public void CloseSuccessProgress(List<string> orderIds, int timeout)
            {
                watcher.Watch(orderIds, timeout);
            }

            public void RespondToOriginWindow()
            {
                watcher.Stop();
            }
        }

        /// <summary>The order requests (JsonData), as the window calls them.</summary>
        internal static class OrderProcess
        {
            /// <summary>One leg: a market leg gets the current rate and the close settings.</summary>
            public static InputOrder SetOrderExpire(InputOrder order)
            {
                return JsonData.CheckNewOrderTypeAndSetClientRate(order);
            }

            /// <summary>The legs of an IFD / IFO order: the first leg gets the current rate.</summary>
            public static List<InputOrder> SetCompositeOrderExpire(List<InputOrder> orders)
            {
                return JsonData.MakeInputOrderDtoForIFD(orders);
            }

            public static void NewOrder(InputOrder order, out string error, out string message, out decimal rate, out string orderId)
            {
                JsonData.SendOrder(order, out error, out message, out rate, out orderId);
            }

            public static void NewCompositeOrder(List<InputOrder> orders, out string error, out string message, out decimal rate, out string orderId)
            {
                JsonData.SendOrder(orders, out error, out message, out rate, out orderId);
            }
        }

        /// <summary>
        /// Result codes of the order requests and the column names of the pair list.
        /// </summary>
        private static class ConstantUtility
        {
            public const string STRING_COMMON_SUCCESS_ERRORCODE = ApplicationErrorCode.API_ERROR_CODE_SUCCESS;
            public const string STRING_COMMON_ERROR_ERRORCODE = ApplicationErrorCode.OPERATOR_CANCEL;
            public const string STRING_COMMON_SPREAD_ERRORCODE = ApplicationErrorCode.CNTL_SERVER_CURRENT_RIMIT_OVER;
            public const string STRING_CBBCURRENCYPAIR_VALUE = "SymbolCode";
            public const string STRING_CBBCURRENCYPAIR_DISPLAY = "SymbolText";
        }

        private static class SystemConfig
        {
            /// <summary>Cross order (straddle) of the order: the values of Common.CrossOrder.</summary>
            public enum CrossOrder
            {
                CROSSORDER = 1,
                NORMAL = 2
            }

            /// <summary>
            /// The pair the window opens with when none was saved: the first pair of the list.
            /// </summary>
            public static string INFORMATION_CURRENCYCODE_CURRENCY1
            {
                get
                {
                    List<CURRENCYPAIR> pairs = CurencyPairs.Instance().Current;
                    CURRENCYPAIR first = pairs == null ? null : pairs.Find(p => p.Visible);
                    return first != null ? first.SymbolCode : string.Empty;
                }
            }
        }

        /// <summary>The look of the window (the current theme).</summary>
        private sealed class ClientCache
        {
            private static readonly ClientCache instance = new ClientCache();

            public static ClientCache Instance()
            {
                return instance;
            }

            public Font PFont8 { get { return ThemeManager.GetInstance().plainFont; } }
            public Font PFont10 { get { return ThemeManager.GetInstance().bigFont; } }
            public Color Alice { get { return ThemeManager.GetInstance().BackgroundColor; } }
            public Color ButtonsTextColor { get { return ThemeManager.GetInstance().TextColor; } }
        }

        /// <summary>Texts of the quick exit (limit / stop / trail) summary in the title.</summary>
        private static class QuickOrderText
        {
            public const string FORMAT = "{0} {1}";
            public const string SEPERATOR = " ";
            public const string NAITVESTRING = "F";
        }

        /// <summary>
        /// First leg code of the order method: the specified-time order is one normal leg, an IFD
        /// starts with its IF leg, an IFO with its IF-OCO leg, an OCO with OCO1.
        /// </summary>
        private static int GetOrderSubID(int orderMethod)
        {
            switch (orderMethod)
            {
                case (int)Common.OrderMethod.IF_DONE:
                    return (int)Common.OrderSubID.IFD;
                case (int)Common.OrderMethod.IF_OCO:
                    return (int)Common.OrderSubID.IFO;
                case (int)Common.OrderMethod.OCO:
                    return (int)Common.OrderSubID.OCO1;
                default:
                    return (int)Common.OrderSubID.Normal;
            }
        }
    }
}
