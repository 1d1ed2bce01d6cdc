/*
 * Collects order updates from callers, hands them to a background loop that drains them every 100
 * ms, and applies each batch to the shared order list in RawOrderList inside the
 * BackgroundWorker's progress handler. Enqueue filters and queues orders under a lock.
 * Worker_DoWork takes everything queued as one array and reports it. ApplyOrders sorts each order
 * into added, updated, removed or finished lists, rewrites the stored list, snapshots it into
 * LstOrderSearch_Copy and raises static events through Workspace.Parent.Invoke. The four working
 * lists are instance fields, rebuilt for each batch and read by the raise methods.
 */
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Core;
using Penguin.Core.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Penguin.Data;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Web;
using System.Security.Principal;
using Penguin.Languages;
using StreamRate = Penguin.AppCode.PositionSummaryCalculator;

namespace Penguin.AppCode
{
    public class OrderUpdateProcessor
    {
        /// <summary>
        /// Holds orders from the last batch whose status is CANCEL, SYORIZUMI or KEIKAKU, in
        /// reverse batch order.
        /// </summary>
        public class FinishedOrdersEventArgs : EventArgs
		{
			private Penguin.Data.OrderSearch[] orders;

			public Penguin.Data.OrderSearch[] Orders
			{
				get
				{
					return this.orders;
				}
			}

			public FinishedOrdersEventArgs(Penguin.Data.OrderSearch[] orders)
			{
				this.orders = orders;
			}
		}

		/// <summary>
		/// Describes how one batch changed the stored list. When raised from ApplyOrders, each
		/// array may be empty but is never null.
		/// </summary>
		public class OrderListChangedEventArgs : EventArgs
		{
			private Penguin.Data.OrderSearch[] removed;

			private Penguin.Data.OrderSearch[] added;

			private Penguin.Data.OrderSearch[] updated;

			public Penguin.Data.OrderSearch[] Removed
			{
				get
				{
					return this.removed;
				}
			}

			public Penguin.Data.OrderSearch[] Added
			{
				get
				{
					return this.added;
				}
			}

			public Penguin.Data.OrderSearch[] Updated
			{
				get
				{
					return this.updated;
				}
			}

			public OrderListChangedEventArgs(Penguin.Data.OrderSearch[] removed, Penguin.Data.OrderSearch[] added, Penguin.Data.OrderSearch[] updated)
			{
				this.removed = removed;
				this.added = added;
				this.updated = updated;
			}
		}

		/// <summary>
		/// Carries the whole snapshot held in LstOrderSearch_Copy.
		/// </summary>
		public class OrderListResetEventArgs : EventArgs
		{
			private Penguin.Data.OrderSearch[] orders;

			public Penguin.Data.OrderSearch[] Orders
			{
				get
				{
					return this.orders;
				}
			}

			public OrderListResetEventArgs(Penguin.Data.OrderSearch[] orders)
			{
				this.orders = orders;
			}
		}

		public class OrderEventArgs : EventArgs
		{
			private Penguin.Data.OrderSearch order;

			private bool flag;

			public Penguin.Data.OrderSearch Order
			{
				get
				{
					return this.order;
				}
			}

			public bool Flag
			{
				get
				{
					return this.flag;
				}
			}

			public OrderEventArgs(Penguin.Data.OrderSearch order, bool flag)
			{
				this.order = order;
				this.flag = flag;
			}
		}

		public delegate void FinishedOrdersEventHandler(object sender, OrderUpdateProcessor.FinishedOrdersEventArgs e);

		public delegate void OrderListChangedEventHandler(object sender, OrderUpdateProcessor.OrderListChangedEventArgs e);

		public delegate void OrderListResetEventHandler(object sender, OrderUpdateProcessor.OrderListResetEventArgs e);

		private static OrderUpdateProcessor instance = null;

		/// <summary>
		/// Guards pendingOrders between Enqueue callers and the worker loop.
		/// </summary>
		private object syncRoot = new object();

		private BackgroundWorker worker = null;

		/// <summary>
		/// Orders waiting for the next drain, in arrival order; Enqueue fills the queue and
		/// Worker_DoWork empties it.
		/// </summary>
		private Queue<Penguin.Data.OrderSearch> pendingOrders = null;

		private AutoResetEvent signal;

		/// <summary>
		/// These four lists are replaced at the start of each non-empty ApplyOrders call and read
		/// afterwards by RaiseOrderListChanged and RaiseFinishedOrders, so they describe the batch
		/// just applied.
		/// </summary>
		private List<Penguin.Data.OrderSearch> removedOrders;

		private List<Penguin.Data.OrderSearch> addedOrders;

		private List<Penguin.Data.OrderSearch> updatedOrders;

		private List<Penguin.Data.OrderSearch> finishedOrders;

		/// <summary>
		/// Static backing fields for the three events, updated by the compare-and-swap accessors at
		/// the end of the class.
		/// </summary>
		private static OrderUpdateProcessor.FinishedOrdersEventHandler finishedOrdersHandler;

		private static OrderUpdateProcessor.OrderListChangedEventHandler orderListChangedHandler;

		private static OrderUpdateProcessor.OrderListResetEventHandler orderListResetHandler;

		/// <summary>
		/// Creates the one instance lazily on the first call; the constructor is private.
		/// </summary>
		public static OrderUpdateProcessor Instance()
		{
			if (OrderUpdateProcessor.instance == null)
			{
				OrderUpdateProcessor.instance = new OrderUpdateProcessor();
			}
			return OrderUpdateProcessor.instance;
		}

		private OrderUpdateProcessor()
		{
			this.signal = new AutoResetEvent(true);
			this.pendingOrders = new Queue<Penguin.Data.OrderSearch>();
			this.worker = new BackgroundWorker();
			this.worker.WorkerReportsProgress = true;
			this.worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
			this.worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
			this.worker.WorkerSupportsCancellation = true;
		}

		/// <summary>
		/// Polls every 100 ms, so orders enqueued during a pause are drained together as one batch.
		/// </summary>
		private void Worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
			while (!this.worker.CancellationPending)
			{
				Penguin.Data.OrderSearch[] array = null;
				lock (this.syncRoot)
				{
					// Copying and clearing under the same lock keeps an order enqueued between the
					// two calls from being lost.
					array = this.pendingOrders.ToArray<Penguin.Data.OrderSearch>();
					this.pendingOrders.Clear();
				}
				// Empty drains report nothing, so ApplyOrders is only reached with at least one
				// order.
				if (array != null && array.Length != 0)
				{
					this.worker.ReportProgress(0, array);
				}
				Thread.Sleep(100);
			}
		}

		private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			Penguin.Data.OrderSearch[] orders;
			// Any user state that is not an OrderSearch array is ignored.
			if ((orders = (e.UserState as Penguin.Data.OrderSearch[])) == null)
			{
				return;
			}
			this.ApplyOrders(orders);
		}

		public void Start()
		{
			if (!this.worker.IsBusy)
			{
				this.worker.RunWorkerAsync();
			}
		}

		public bool IsBusy
		{
			get
			{
				return this.worker.IsBusy;
			}
		}

		public void Stop()
		{
			this.worker.CancelAsync();
		}

		/// <summary>
		/// orders must not be null. Entries whose SymbolCode is "102" are dropped here and never
		/// reach the stored list; the rest keep their order.
		/// </summary>
		public void Enqueue(OrderSearch[] orders)
		{
			lock (this.syncRoot)
			{
				foreach (OrderSearch orderSearch in orders)
				{
					if (orderSearch.SymbolCode != "102")
					{
						this.pendingOrders.Enqueue(orderSearch);
					}
				}
			}
			this.signal.Set();
		}

		/// <summary>
		/// Merges one batch into RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos,
		/// matching orders on the combined OrderId + OrderSubId key. The events are then raised
		/// from the lists built here.
		/// </summary>
		private void ApplyOrders(Penguin.Data.OrderSearch[] orders)
		{
            #region データ格納ロジック
            if (orders == null || orders.Length == 0)
            {
                return;
            }
            List<Penguin.Data.OrderSearch> list_order = new List<Penguin.Data.OrderSearch>();
            for (int i = 0; i < orders.Length; i++)
            {
                list_order.Add(orders[i]);
            }
            // An order that has a TriggerPrice shows that price as its OrderPrice. The item is
            // written back so the list holds the changed copy.
            for (int j = 0; j < list_order.Count; j++)
            {
                Penguin.Data.OrderSearch item = list_order[j];
                if (!string.IsNullOrEmpty(item.TriggerPrice))
                {
                    item.OrderPrice = item.TriggerPrice;
                }
                list_order[j] = item;
            }
            this.addedOrders = new List<Penguin.Data.OrderSearch>();
            this.removedOrders = new List<Penguin.Data.OrderSearch>();
            this.updatedOrders = new List<Penguin.Data.OrderSearch>();
            this.finishedOrders = new List<Penguin.Data.OrderSearch>();
            // Orders are applied one by one, so a later entry in the same batch with the same key
            // finds, and then replaces or removes, the entry an earlier one just stored.
            for (int j = 0; j < list_order.Count; j++)
            {
                // Find calls the predicate from index 0 and stops at the first match, so position
                // ends one past the match index. A match at index 2 gives 3, hence the position -
                // 1 used below.
                int position = 0;
                Penguin.Data.OrderSearch existing = RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.Find(delegate (Penguin.Data.OrderSearch e)
                {
                    position++;
                    return e.OrderId + e.OrderSubId == list_order[j].OrderId + list_order[j].OrderSubId;
                });
                // Finished statuses are collected whether or not the order is stored. The branches
                // below still apply, and they remove a stored entry with such a status.
                if (list_order[j].OrderStatus == ((int)OrderStatus.CANCEL).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.SYORIZUMI).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.KEIKAKU).ToString())
                {
                    this.finishedOrders.Insert(0, list_order[j]);
                }
                // When nothing matches, Find yields the default value, whose OrderId is null. A
                // new order is stored only if its status is one of the active ones listed; any
                // other new order is not stored.
                if (existing.OrderId == null)
                {
                    if (list_order[j].OrderStatus == ((int)OrderStatus.KAKUTEI).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.ORDER).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.HENKO_YOYAKU).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.KOSHINZUMI).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.TORIKESI_YOYAKU).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.TORIKESI_ERR).ToString())
                    {
                        // Inserting at index 0 puts the newest first: new orders A then B in one
                        // batch end up as B, A at the top.
                        RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.Insert(0, list_order[j]);
                        this.addedOrders.Insert(0, list_order[j]);
                    }
                }
                else if (list_order[j].OrderStatus == ((int)OrderStatus.ORDER).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.KAKUTEI).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.HENKO_YOYAKU).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.KOSHINZUMI).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.TORIKESI_YOYAKU).ToString() || list_order[j].OrderStatus == ((int)OrderStatus.TORIKESI_ERR).ToString())
                {
                    // A stored order with an active status replaces the entry in place and keeps
                    // its position in the list.
                    RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos[position - 1] = list_order[j];
                    this.updatedOrders.Add(list_order[j]);
                }
                else if (list_order[j].OrderStatus != ((int)OrderStatus.ORDER).ToString() && list_order[j].OrderStatus != ((int)OrderStatus.HENKO_YOYAKU).ToString() && list_order[j].OrderStatus != ((int)OrderStatus.KOSHINZUMI).ToString() && list_order[j].OrderStatus != ((int)OrderStatus.KAKUTEI).ToString() && list_order[j].OrderStatus != ((int)OrderStatus.TORIKESI_YOYAKU).ToString() && list_order[j].OrderStatus != ((int)OrderStatus.TORIKESI_ERR).ToString())
                {
                    // Any other status removes the stored entry. removedOrders receives the
                    // incoming order, not the stored one.
                    RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.Remove(existing);
                    this.removedOrders.Add(list_order[j]);
                }
            }
            // GetRange over the whole list creates a new list holding the same items, so later
            // inserts and removals on OrderSearchDtos do not change this snapshot, which
            // RaiseOrderListReset sends.
            RawOrderList.Instance().LstOrderSearch_Copy = RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.GetRange(0, RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.Count);
            // OrderListChanged is raised before FinishedOrdersReceived, and each Invoke blocks
            // until its handlers return. Rate recalculation with the last pushed rate runs after
            // both.
            this.RaiseOrderListChanged();
            this.RaiseFinishedOrders();
            StreamRate.UpdateRates(new List<Rate>
			{
				PushHandler.LastRate
			});
            #endregion
        }

		/// <summary>
		/// Skipped without notice when Workspace.Parent is null or has no handle, even though the
		/// stored list has already changed by then.
		/// </summary>
		private void RaiseFinishedOrders()
		{
            if (Workspace.Parent != null && Workspace.Parent.IsHandleCreated)
            {
                Workspace.Parent.Invoke((MethodInvoker)delegate
                {
                    if (OrderUpdateProcessor.finishedOrdersHandler != null)
                    {
                        OrderUpdateProcessor.FinishedOrdersEventArgs e = new OrderUpdateProcessor.FinishedOrdersEventArgs(this.finishedOrders.ToArray());
                        OrderUpdateProcessor.finishedOrdersHandler(null, e);
                    }
                });
            }
        }

		/// <summary>
		/// Sends arrays copied from the three working lists, so handlers cannot change the lists
		/// themselves.
		/// </summary>
		private void RaiseOrderListChanged()
		{
            #region 一覧
            if (Workspace.Parent != null && Workspace.Parent.IsHandleCreated)
            {
                Workspace.Parent.Invoke((MethodInvoker)delegate
                {
                    if (OrderUpdateProcessor.orderListChangedHandler != null)
                    {
                        OrderUpdateProcessor.OrderListChangedEventArgs e = new OrderUpdateProcessor.OrderListChangedEventArgs(this.removedOrders.ToArray(), this.addedOrders.ToArray(), this.updatedOrders.ToArray());
                        OrderUpdateProcessor.orderListChangedHandler(null, e);
                    }
                });
            }
            #endregion
        }

		/// <summary>
		/// Public, unlike the other raise methods. It sends the snapshot in LstOrderSearch_Copy,
		/// which ApplyOrders refreshes after each batch.
		/// </summary>
		public void RaiseOrderListReset()
		{
            #region 一覧初期化
            if (Workspace.Parent != null && Workspace.Parent.IsHandleCreated)
            {
                Workspace.Parent.Invoke((MethodInvoker)delegate
                {
                    if (OrderUpdateProcessor.orderListResetHandler != null)
                    {
                        OrderUpdateProcessor.OrderListResetEventArgs e = new OrderUpdateProcessor.OrderListResetEventArgs(RawOrderList.Instance().LstOrderSearch_Copy.ToArray());
                        OrderUpdateProcessor.orderListResetHandler(null, e);
                    }
                });
            }
            #endregion
        }

		/// <summary>
		/// Subscribes and unsubscribes without a lock: each accessor retries its compare-and-swap
		/// until no other thread changed the field between the read and the swap. The two events
		/// below follow the same pattern.
		/// </summary>
		public static event OrderUpdateProcessor.FinishedOrdersEventHandler FinishedOrdersReceived
		{
			add
			{
				OrderUpdateProcessor.FinishedOrdersEventHandler current = OrderUpdateProcessor.finishedOrdersHandler;
				OrderUpdateProcessor.FinishedOrdersEventHandler previous;
				do
				{
					previous = current;
					OrderUpdateProcessor.FinishedOrdersEventHandler combined = (OrderUpdateProcessor.FinishedOrdersEventHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange<OrderUpdateProcessor.FinishedOrdersEventHandler>(ref OrderUpdateProcessor.finishedOrdersHandler, combined, previous);
				}
				while (current != previous);
			}
			remove
			{
				OrderUpdateProcessor.FinishedOrdersEventHandler current = OrderUpdateProcessor.finishedOrdersHandler;
				OrderUpdateProcessor.FinishedOrdersEventHandler previous;
				do
				{
					previous = current;
					OrderUpdateProcessor.FinishedOrdersEventHandler combined = (OrderUpdateProcessor.FinishedOrdersEventHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange<OrderUpdateProcessor.FinishedOrdersEventHandler>(ref OrderUpdateProcessor.finishedOrdersHandler, combined, previous);
				}
				while (current != previous);
			}
		}

		public static event OrderUpdateProcessor.OrderListChangedEventHandler OrderListChanged
		{
			add
			{
				OrderUpdateProcessor.OrderListChangedEventHandler current = OrderUpdateProcessor.orderListChangedHandler;
				OrderUpdateProcessor.OrderListChangedEventHandler previous;
				do
				{
					previous = current;
					OrderUpdateProcessor.OrderListChangedEventHandler combined = (OrderUpdateProcessor.OrderListChangedEventHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange<OrderUpdateProcessor.OrderListChangedEventHandler>(ref OrderUpdateProcessor.orderListChangedHandler, combined, previous);
				}
				while (current != previous);
			}
			remove
			{
				OrderUpdateProcessor.OrderListChangedEventHandler current = OrderUpdateProcessor.orderListChangedHandler;
				OrderUpdateProcessor.OrderListChangedEventHandler previous;
				do
				{
					previous = current;
					OrderUpdateProcessor.OrderListChangedEventHandler combined = (OrderUpdateProcessor.OrderListChangedEventHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange<OrderUpdateProcessor.OrderListChangedEventHandler>(ref OrderUpdateProcessor.orderListChangedHandler, combined, previous);
				}
				while (current != previous);
			}
		}

		public static event OrderUpdateProcessor.OrderListResetEventHandler OrderListReset
		{
			add
			{
				OrderUpdateProcessor.OrderListResetEventHandler current = OrderUpdateProcessor.orderListResetHandler;
				OrderUpdateProcessor.OrderListResetEventHandler previous;
				do
				{
					previous = current;
					OrderUpdateProcessor.OrderListResetEventHandler combined = (OrderUpdateProcessor.OrderListResetEventHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange<OrderUpdateProcessor.OrderListResetEventHandler>(ref OrderUpdateProcessor.orderListResetHandler, combined, previous);
				}
				while (current != previous);
			}
			remove
			{
				OrderUpdateProcessor.OrderListResetEventHandler current = OrderUpdateProcessor.orderListResetHandler;
				OrderUpdateProcessor.OrderListResetEventHandler previous;
				do
				{
					previous = current;
					OrderUpdateProcessor.OrderListResetEventHandler combined = (OrderUpdateProcessor.OrderListResetEventHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange<OrderUpdateProcessor.OrderListResetEventHandler>(ref OrderUpdateProcessor.orderListResetHandler, combined, previous);
				}
				while (current != previous);
			}
		}
	}
}
