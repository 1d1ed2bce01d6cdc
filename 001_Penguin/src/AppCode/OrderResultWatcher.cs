using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Penguin.Data;

namespace Penguin.AppCode
{
    /// <summary>
    /// Watches the orders an order window has sent until the ORD push reports them finished
    /// (OrderUpdateProcessor.FinishedOrdersReceived), then hands the window the result on its UI
    /// thread: ReportHandler with the report (OrderOutcome) when any order was executed or
    /// finished, AcceptedHandler (the order was accepted) when the time ran out with every order
    /// still live. MarkBusy marks the window busy, Watch names the orders and the time to wait,
    /// Stop stops watching.
    /// </summary>
    public class OrderResultWatcher
    {
        public delegate void ReportHandler(OrderOutcome report);
        public delegate void AcceptedHandler();

        private readonly Control owner;
        private readonly ReportHandler showOrder;
        private readonly AcceptedHandler showSuccess;
        private readonly List<string> orderIds = new List<string>();
        private readonly Dictionary<string, OrderSearch> finished = new Dictionary<string, OrderSearch>();
        private Timer timer;
        private bool watching;

        public OrderResultWatcher(Control owner, ReportHandler showOrder, AcceptedHandler showSuccessMessage)
        {
            this.owner = owner;
            this.showOrder = showOrder;
            this.showSuccess = showSuccessMessage;
        }

        /// <summary>
        /// The orders are being sent: the window shows the wait cursor until Stop.
        /// </summary>
        public void MarkBusy()
        {
            if (owner != null && !owner.IsDisposed)
            {
                owner.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Waits at most timeout ms for the order id (a string) or ids (a list of strings) to be
        /// reported finished; an order that already finished before this call is not seen.
        /// </summary>
        public void Watch(object orders, int timeout)
        {
            Stop();
            orderIds.Clear();
            finished.Clear();
            IEnumerable<string> ids = orders as IEnumerable<string> ?? new[] { orders as string };
            foreach (string id in ids)
            {
                if (!string.IsNullOrEmpty(id) && !orderIds.Contains(id))
                {
                    orderIds.Add(id);
                }
            }
            if (orderIds.Count == 0)
            {
                return;
            }
            watching = true;
            OrderUpdateProcessor.FinishedOrdersReceived += OnFinishedOrders;
            timer = new Timer();
            timer.Interval = Math.Max(1, timeout);
            timer.Tick += OnTimeout;
            timer.Start();
        }

        /// <summary>
        /// Stops watching and gives the window its normal cursor back.
        /// </summary>
        public void Stop()
        {
            watching = false;
            OrderUpdateProcessor.FinishedOrdersReceived -= OnFinishedOrders;
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
            if (owner != null && !owner.IsDisposed)
            {
                owner.Cursor = Cursors.Default;
            }
        }

        private void OnFinishedOrders(object sender, OrderUpdateProcessor.FinishedOrdersEventArgs e)
        {
            foreach (OrderSearch order in e.Orders)
            {
                if (orderIds.Contains(order.OrderId))
                {
                    finished[order.OrderId] = order;
                }
            }
            if (watching && finished.Count == orderIds.Count)
            {
                Report();
            }
        }

        private void OnTimeout(object sender, EventArgs e)
        {
            if (watching)
            {
                Report();
            }
        }

        private void Report()
        {
            OrderOutcome report = new OrderOutcome();
            report.Reported = finished.Count > 0;
            report.OrderCount = orderIds.Count;
            report.LiveCount = orderIds.Count - finished.Count;
            decimal high = 0, low = 0;
            foreach (OrderSearch order in finished.Values)
            {
                decimal price;
                bool executed = order.OrderStatus == ((int)Common.OrderStatus.EstablishedOpen).ToString()
                    || order.OrderStatus == ((int)Common.OrderStatus.EstablishedClose).ToString()
                    || order.OrderStatus == ((int)Common.OrderStatus.EstablishedDoten).ToString();
                if (!executed)
                {
                    continue;
                }
                report.ExecutedCount++;
                if (decimal.TryParse(order.ExecPrice, NumberStyles.Number, CultureInfo.InvariantCulture, out price))
                {
                    if (report.ExecutedCount == 1 || price > high)
                    {
                        high = price;
                        report.ExecutionPrice = order.ExecPrice;
                    }
                    if (report.ExecutedCount == 1 || price < low)
                    {
                        low = price;
                        report.LowestPrice = order.ExecPrice;
                    }
                }
            }
            report.PricesDiffer = report.ExecutedCount > 1 && high != low;
            bool accepted = finished.Count == 0;
            Stop();
            if (owner == null || owner.IsDisposed)
            {
                return;
            }
            if (accepted)
            {
                if (showSuccess != null)
                {
                    showSuccess();
                }
            }
            else if (showOrder != null)
            {
                showOrder(report);
            }
        }
    }
}
