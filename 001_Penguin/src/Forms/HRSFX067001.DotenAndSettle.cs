/*
 * Handles the quick-order screen's drag-and-drop, alert, doten and settle buttons, and its
 * load-time layout. Each order button sets the _isRunDeleteOrder flag, can show a confirmation
 * dialog, reads the lot from the side label and records m_Side. It then either builds an
 * OrderRequestData in MakeDotenOrder or hands a side code to the delete-order worker in
 * MakeAllCloseOrder. The doten request is sent on a BackgroundWorker, and
 * bgwDotenOrder_RunWorkerCompleted reads its result code back on the UI side to show messages,
 * stop the watcher and clear the flag. OnLoad fills the controls either from the global
 * QuickOrderSetting and OperationSetting values or from the saved per-screen setting, then sizes
 * the possible-lot area and enables the all-settle button.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Web;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;
using Penguin.Dialogs;
using Penguin.Languages;
using Penguin.AppCode.Interface;
using System.Linq;
namespace Penguin.Forms
{
	public partial class HRSFX067001 : OrderForm, IQuickOrder
	{
		/// <summary>
		/// Accepts two kinds of drop payload, a DataGridViewRow or a Screen18Control, and turns
		/// each into a currency pair to select in cbCurrencyPair. The drop effect is forced to None
		/// after the base handler runs. Any exception while reading either payload is swallowed, so
		/// a bad drop leaves the current selection as it was.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			base.OnDragDrop(drgevent);
			drgevent.Effect = DragDropEffects.None;
			if (!(drgevent.Data == null))
			{
				DataGridViewRow dataGridViewRow;
				if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
				{
					dataGridViewRow = (DataGridViewRow)drgevent.Data.GetData(typeof(DataGridViewRow));
					if (dataGridViewRow != null)
					{
						try
						{
							// Cell 2 of the dragged row holds the pair's display text, and this
							// turns it into the symbol code that GetIndexOfCurrencyPairCombobox
							// expects.
							string sysmbolCodeFromTextWithMasterIndexSortedList = CurencyPairs.Instance().GetSysmbolCodeFromTextWithMasterIndexSortedList(dataGridViewRow.Cells[2].Value.ToString());
							// Scans the open forms for the first HRSFX021000 and lets it release
							// its drag resources, then stops. If no such form is open, the loop
							// just runs to the end.
							int m = 0;
							while (m < Workspace.Current.OpenForm.Count)
							{
								if (Workspace.Current.OpenForm[m] as HRSFX021000 == null)
								{
									m++;
								}
								else
								{
									((HRSFX021000)Workspace.Current.OpenForm[m]).ReleaseDragResouce(drgevent);
									break;
								}
							}
							int curencyPairFormWithSortedList = GetIndexOfCurrencyPairCombobox(sysmbolCodeFromTextWithMasterIndexSortedList);
							// A negative index means the pair is not in the combobox, so the
							// selection is left unchanged.
							if (curencyPairFormWithSortedList >= 0)
							{
								cbCurrencyPair.SelectedIndex = curencyPairFormWithSortedList;
							}
						}
						catch
						{
						}
					}
				}
				else if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
				{
					Screen18Control data = (Screen18Control)drgevent.Data.GetData(typeof(Screen18Control));
					if (data != null)
					{
						try
						{
							// This payload carries a symbol code in its rate data id, so it goes
							// the other way, from code to display text. FindString then returns
							// the first item that starts with that text.
							string sysmbolTextFromCodeWithMasterIndexSortedList = CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(data.GetRateData().id);
							int index = cbCurrencyPair.FindString(sysmbolTextFromCodeWithMasterIndexSortedList);
							if (index >= 0)
							{
								cbCurrencyPair.SelectedIndex = index;
							}
						}
						catch
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// When the accept-spread box is cleared, the numeric control is reset to zero. The log
		/// entry is written only once the screen has finished showing, and the quick-order header
		/// text is refreshed on every change.
		/// </summary>
		private void txtAcceptSpread_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtAcceptSpread.Text))
			{
				nudAcceptSpread.Value = decimal.Zero;
				txtAcceptSpread.Text = string.Empty;
			}
			if (m_isShowComplete)
			{
				ExportLogInformation("受渡スプレッド変更");
			}
			UpdateQuickOrderHeaderText(null, null);
		}

		/// <summary>
		/// Opens the alert dialog in insert mode, prefilled with the current pair, the Bid side and
		/// the streaming control's current bid rate. It is centred on the workspace parent and kept
		/// on screen, shown modally over the top-most form, and disposed once it closes.
		/// </summary>
		private void HRSFX067000_Click(object sender, EventArgs e)
		{
			HRSFX032006 alertDialog = new HRSFX032006(this);
			AlertSetting alertSetting = new AlertSetting();
			string rateType = m_CurrencyPair;
			string bidAsk = "Bid";
			string rateValue = ctr_Streaming.BidRate.ToString();
			alertSetting.RateType = rateType;
			alertSetting.RateValue = rateValue;
			alertSetting.BidAsk = bidAsk;
			alertDialog.AlertSetObj = alertSetting;
			alertDialog.Mode = HRSFX032006.MODES.Insert;
			alertDialog.StartPosition = FormStartPosition.Manual;
			alertDialog.Location = CommonUtility.GetCenterLocation(Workspace.Parent, alertDialog.Bounds);
			HRSFX002000.MakeValidFormLocation(alertDialog);
			alertDialog.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
			alertDialog.Dispose();
		}

		/// <summary>
		/// Reverses the position shown in the sell lot label. _isRunDeleteOrder acts as a re-entry
		/// guard: it is set before any dialog opens, so further clicks are ignored until a cancel,
		/// a validation failure or the order result clears it again.
		/// </summary>
		private void btnSellDoten_Click(object sender, EventArgs e)
		{
			if (!this._isRunDeleteOrder)
			{
				this._isRunDeleteOrder = true;
				if (this.IsDotenConfirmScreen)
				{
					// The doten confirmation is shown only when IsDotenConfirmScreen is on.
					// Cancelling clears the guard flag and sends nothing.
					HRSFX031003 confirmDialog = new HRSFX031003()
					{
						Font = ThemeStore.GetInstance().BaseFont
					};
					confirmDialog.Text = this.rmForm67000.GetString("DISPLAYDOTENMESGBOX_HEADERTEXT", this._culInfo);
					confirmDialog.TextContent = this.rmForm67000.GetString("DISPLAYDOTENMESGBOX_MESSAGE", this._culInfo).Replace("\\n", Environment.NewLine);
					confirmDialog.TextButtonOK = this.rmForm67000.GetString("DISPLAYDOTENMESGBOX_OKBTN", this._culInfo);
					confirmDialog.TextButtonCancel = this.rmForm67000.GetString("DISPLAYDOTENMESGBOX_NGBTN", this._culInfo);
					confirmDialog.FocusButton(false);
					confirmDialog.StartPosition = FormStartPosition.Manual;
					confirmDialog.Location = CommonUtility.GetCenterLocation(this, confirmDialog.Bounds);
					HRSFX002000.MakeValidFormLocation(confirmDialog);
					confirmDialog.ShowDialog(CommonUtility.GetTopMostForm(this));
					if (confirmDialog.DialogResult != DialogResult.OK)
					{
						this._isRunDeleteOrder = false;
					}
					else
					{
						if (this.m_isShowComplete)
						{
							this.ExportLogInformation("定値取消し");
						}
						// The label text carries a side marker after the number. It is stripped
						// before parsing, and an empty label gives a lot of 0.
						if (this.lbSellLot.Text != "")
						{
							this.iSellBuyLot = int.Parse(this.lbSellLot.Text.Replace("（売）", ""));
						}
						else
						{
							this.iSellBuyLot = 0;
						}
						// For this button m_Side is "1" and the request's sell/buy type is "2".
						// The buy button uses the opposite pair.
						this.m_Side = "1";
						this.MakeDotenOrder("2", 0);
					}
					confirmDialog.Dispose();
					return;
				}
				// With the confirmation screen off, the same steps run straight away.
				if (this.m_isShowComplete)
				{
					this.ExportLogInformation("定値取消し");
				}
				if (this.lbSellLot.Text != "")
				{
					this.iSellBuyLot = int.Parse(this.lbSellLot.Text.Replace("（売）", ""));
				}
				else
				{
					this.iSellBuyLot = 0;
				}
				this.m_Side = "1";
				this.MakeDotenOrder("2", 0);
			}
		}

		/// <summary>
		/// Mirror of btnSellDoten_Click for the buy lot label: it takes the lot from lbBuyLot with
		/// its side marker stripped, sets m_Side to "2" and sends sell/buy type "1".
		/// </summary>
		private void btnBuyDoten_Click(object sender, EventArgs e)
		{
			if (!this._isRunDeleteOrder)
			{
				this._isRunDeleteOrder = true;
				if (this.IsDotenConfirmScreen)
				{
					HRSFX031003 confirmDialog = new HRSFX031003()
					{
						Font = ThemeStore.GetInstance().BaseFont
					};
					confirmDialog.Text = this.rmForm67000.GetString("DISPLAYDOTENMESGBOX_HEADERTEXT", this._culInfo);
					confirmDialog.TextContent = this.rmForm67000.GetString("DISPLAYDOTENMESGBOX_MESSAGE", this._culInfo).Replace("\\n", Environment.NewLine);
					confirmDialog.TextButtonOK = this.rmForm67000.GetString("DISPLAYDOTENMESGBOX_OKBTN", this._culInfo);
					confirmDialog.TextButtonCancel = this.rmForm67000.GetString("DISPLAYDOTENMESGBOX_NGBTN", this._culInfo);
					confirmDialog.FocusButton(false);
					confirmDialog.StartPosition = FormStartPosition.Manual;
					confirmDialog.Location = CommonUtility.GetCenterLocation(this, confirmDialog.Bounds);
					HRSFX002000.MakeValidFormLocation(confirmDialog);
					confirmDialog.ShowDialog(CommonUtility.GetTopMostForm(this));
					if (confirmDialog.DialogResult != DialogResult.OK)
					{
						this._isRunDeleteOrder = false;
					}
					else
					{
						if (this.m_isShowComplete)
						{
							this.ExportLogInformation("反転売定値取消し");
						}
						if (this.lbBuyLot.Text != "")
						{
							this.iSellBuyLot = int.Parse(this.lbBuyLot.Text.Replace("（買）", ""));
						}
						else
						{
							this.iSellBuyLot = 0;
						}
						this.m_Side = "2";
						this.MakeDotenOrder("1", 0);
					}
					confirmDialog.Dispose();
					return;
				}
				if (this.m_isShowComplete)
				{
					this.ExportLogInformation("反転売定値取消し");
				}
				if (this.lbBuyLot.Text != "")
				{
					this.iSellBuyLot = int.Parse(this.lbBuyLot.Text.Replace("（買）", ""));
				}
				else
				{
					this.iSellBuyLot = 0;
				}
				this.m_Side = "2";
				this.MakeDotenOrder("1", 0);
			}
		}

		/// <summary>
		/// Builds the order request from the streaming control's current market and starts it on a
		/// BackgroundWorker. If ValidateInputtedInfor fails, the guard flag is cleared and nothing
		/// is sent. buttonType 0 is used by the doten buttons and 1 by the settle buttons. It
		/// decides the quantity type, whether a lot is sent and whether a result watcher is
		/// attached.
		/// </summary>
		private void MakeDotenOrder(string sellBuyType, int buttonType)
		{
			if (!this.ValidateInputtedInfor(true))
			{
				this._isRunDeleteOrder = false;
			}
			else
			{
				{
					// A new request object is created on every call and kept in inputData until
					// the completion handler clears it.
					this.inputData = new Penguin.AppCode.Data.Order.OrderRequestData();
					this.inputData.SellBuyType = sellBuyType;
					this.inputData.SymbolCode = ctr_Streaming.GetMarketCondtion().SymbolCode;
					this.inputData.OrderType = "2";
					this.inputData.SequenceNumber = ctr_Streaming.SequenceNumber;
					this.inputData.CalcTime = ctr_Streaming.CalcTime;
					this.inputData.TradeType = "2";
					this.inputData.ButtonType = buttonType;
					// With buttonType 1 the quantity type is "2" and Lot is left unset. Any other
					// value sends quantity type "1" with iSellBuyLot as the lot.
					if (buttonType != 1)
					{
						this.inputData.QuantityType = "1";
						this.inputData.Lot = this.iSellBuyLot.ToString();
					}
					else
					{
						this.inputData.QuantityType = "2";
					}
					// Sell/buy type "1" is priced at the last bid rate and any other value at the
					// last ask rate. The price is formatted for the symbol's text.
					if (sellBuyType != "1")
					{
						this.inputData.Price = CommonUtility.FormatBySymbol(ctr_Streaming.LastAskRate, ctr_Streaming.GetMarketCondtion().SymbolText);
					}
					else
					{
						this.inputData.Price = CommonUtility.FormatBySymbol(ctr_Streaming.LastBidRate, ctr_Streaming.GetMarketCondtion().SymbolText);
					}
					// The price, sequence number and calc time used for this order are copied into
					// the form's fields as well as the request.
					this.m_PriceForDotenOrder = this.inputData.Price;
					this.m_SeqNumberForDotenOrder = ctr_Streaming.SequenceNumber;
					this.m_CalcTimeForDotenOrder = ctr_Streaming.CalcTime;
					this.inputData.AllowedSlip = this.cbAllowedSlip.Value.ToString();
					// The accept-spread text is sent only while its panel is enabled for this
					// screen. Otherwise it is null.
					if (this.isShowAcceptSpread)
					{
						this.inputData.AcceptSpread = this.txtAcceptSpread.Text;
					}
					else
					{
						this.inputData.AcceptSpread = null;
					}

					// Only doten orders (buttonType 0) get an OrderResultWatcher. Its report
					// handler is ShowOrder and its accepted handler is ShowSuccessMessage, and it
					// is marked busy before the request leaves.
					if (buttonType == 0)
					{
						this.inputData.ExecutionMonitor = new OrderResultWatcher(this, new OrderResultWatcher.ReportHandler(this.ShowOrder), new OrderResultWatcher.AcceptedHandler(this.ShowSuccessMessage));
						this.inputData.ExecutionMonitor.MarkBusy();
					}
					BackgroundWorker backgroundWorker = new BackgroundWorker();
					backgroundWorker.DoWork += new DoWorkEventHandler(this.bgwDotenOrder_DoWork);
					backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwDotenOrder_RunWorkerCompleted);
					// The request object itself is the worker argument. DoWork hands it back as
					// e.Result, so the completion handler sees the result fields that were filled
					// in.
					backgroundWorker.RunWorkerAsync(this.inputData);
				}
			}
		}

		/// <summary>
		/// Sends a close-all order by passing only the side code string to the delete-order worker
		/// pair. No request object or watcher is built here.
		/// </summary>
		private void MakeAllCloseOrder(string sellBuyType)
		{
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += new DoWorkEventHandler(this.bgwDeleteOrder_DoWork);
			backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwDeleteOrder_RunWorkerCompleted);
			backgroundWorker.RunWorkerAsync(sellBuyType);
		}

		/// <summary>
		/// Runs after the doten worker finishes, on the thread that started it, so it can show
		/// dialogs. It branches on the result code the sender wrote into the request.
		/// </summary>
		private void bgwDotenOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Penguin.AppCode.Data.Order.OrderRequestData argument = e.Result as Penguin.AppCode.Data.Order.OrderRequestData;
			// Result code "01" shows the result message as an error, clears the guard flag, stops
			// any watcher and drops the request.
			if (argument.ResultCode.Equals("01"))
			{
				CommonUtility.ShowErrorDialog(this._culInfo, argument.ResultMessage, this);
				this._isRunDeleteOrder = false;
				if (argument.ExecutionMonitor != null)
				{
					argument.ExecutionMonitor.Stop();
				}
				this.inputData = null;
			}
			else if (argument.ResultCode.Equals("02"))
			{
				// For settle orders (buttonType 1), "02" shows the doten message only when
				// ShowDealAcceptanceMsg is 1, then clears the request and the flag.
				if (argument.ButtonType != 0)
				{
					if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
					{
						CommonUtility.ShowMessage(rmForm67000.GetString("APP_TITLE_ORDER1", this._culInfo), rmForm67000.GetString("ORDERMESGBOX_HEADERTEXT", this._culInfo), rmForm67000.GetString("DISPLAYDOTENMESSAGE", this._culInfo).Replace("\\n", Environment.NewLine), this);
					}
					this.inputData = null;
					this._isRunDeleteOrder = false;
				}
				else
				{
					// For doten orders, an OrderCount of 1 or more starts the watcher on the
					// returned order number with the argument 30000. In that branch the guard flag
					// is not cleared here. An unparsable or zero count skips the watcher, shows
					// the order message if enabled, and clears the flag.
					int orderCount = 0;
					int.TryParse(argument.OrderCount, out orderCount);
					if (orderCount >= 1)
					{
						argument.ExecutionMonitor.Watch(new System.Collections.Generic.List<string> { argument.OrderNumber }, 30000);
					}
					else
					{
						if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 1 && argument.ButtonType == 0)
						{
							CommonUtility.ShowMessage(rmForm67000.GetString("APP_TITLE_ORDER1", this._culInfo), rmForm67000.GetString("ORDERMESGBOX_HEADERTEXT", this._culInfo), string.Format(rmForm67000.GetString("DISPLAYORDERMESSAGE", this._culInfo), Environment.NewLine), this);
						}
						this._isRunDeleteOrder = false;
					}
				}
			}
			else if (!string.IsNullOrEmpty(argument.ResultCode))
			{
				// Any other non-empty code except "09" shows the server message for doten orders.
				// For settle orders it shows the success message, and only when
				// ShowDealAcceptanceMsg is 1.
				if (!argument.ResultCode.Equals("09"))
				{
					if (argument.ButtonType == 0)
					{
						CommonUtility.ShowMessage(rmForm67000.GetString("APP_TITLE_ORDER1", this._culInfo), rmForm67000.GetString("ORDERMESGBOX_HEADERTEXT", this._culInfo), argument.ResultMessage, this);
					}
					else if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
					{
						CommonUtility.ShowMessage(rmForm67000.GetString("APP_TITLE_ORDER1", this._culInfo), rmForm67000.GetString("ORDERMESGBOX_HEADERTEXT", this._culInfo), string.Format(rmForm67000.GetString("ORDERSUCCESSFULLMESGBOX_MESSAGE", this._culInfo), Environment.NewLine), this);
					}
				}
				else
				{
					// Code "09" shows the spread-error check message, unless
					// ShowSpreadErrorSetting is already true. OnCloseDialog receives the dialog's
					// close callback.
					if (PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting == false)
					{
						ResourceManager resourceManager = new ResourceManager(typeof(OrderMessages));
						CommonUtility.ShowCheckMessage(resourceManager.GetString("DISPLAYSPREADERROR_MESSAGE", this._culInfo), null, resourceManager.GetString("DISPLAYSPREADERROR_CHECKBOXMESSAGE", this._culInfo), resourceManager.GetString("DISPLAYSPREADERROR_OKBTN", this._culInfo), this, new HRSFX031005.OnCloseDelegateDelegate(this.OnCloseDialog), false);
					}
				}
				// Both of these branches end the same way: stop any watcher, drop the request and
				// clear the guard flag.
				if (argument.ExecutionMonitor != null)
				{
					argument.ExecutionMonitor.Stop();
				}
				this.inputData = null;
				this._isRunDeleteOrder = false;
			}
		}

		/// <summary>
		/// This runs on a worker thread, so it must not touch controls. OrderRequestSender.SendOrder fills the
		/// result fields on the same object.
		/// </summary>
		private void bgwDotenOrder_DoWork(object sender, DoWorkEventArgs e)
		{
			Penguin.AppCode.Data.Order.OrderRequestData argument = e.Argument as Penguin.AppCode.Data.Order.OrderRequestData;
			OrderRequestSender.SendOrder(argument);
			e.Result = argument;
		}

		/// <summary>
		/// Settles using the sell lot label. It uses the same guard flag as the doten buttons, and
		/// the confirmation dialog is governed by isConfirmCurrencyDisplayed. The dialog object is
		/// created even when it is not shown, and it is disposed at the end either way.
		/// </summary>
		private void btnSellSettleOrder_Click(object sender, EventArgs e)
		{
			if (!this._isRunDeleteOrder)
			{
				this._isRunDeleteOrder = true;
				HRSFX031003 confirmDialog = new HRSFX031003()
				{
					Font = ThemeStore.GetInstance().BaseFont
				};
				if (this.isConfirmCurrencyDisplayed)
				{
					confirmDialog.Text = this.rmForm67000.GetString("DISPLAYPAIRCURRENCY_HEADERTEXT", this._culInfo);
					confirmDialog.TextContent = this.rmForm67000.GetString("DISPLAYPAIRCURRENCY_MESSAGE", this._culInfo).Replace("\\n", Environment.NewLine);
					confirmDialog.TextButtonOK = this.rmForm67000.GetString("DISPLAYPAIRCURRENCY_OKBTN", this._culInfo);
					confirmDialog.TextButtonCancel = this.rmForm67000.GetString("DISPLAYPAIRCURRENCY_NGBTN", this._culInfo);
					confirmDialog.FocusButton(false);
					confirmDialog.StartPosition = FormStartPosition.Manual;
					confirmDialog.Location = CommonUtility.GetCenterLocation(this, confirmDialog.Bounds);
					HRSFX002000.MakeValidFormLocation(confirmDialog);
					confirmDialog.ShowDialog(CommonUtility.GetTopMostForm(this));
					if (confirmDialog.DialogResult != DialogResult.OK)
					{
						this._isRunDeleteOrder = false;
					}
					else
					{
						if (this.m_isShowComplete)
						{
							this.ExportLogInformation("決済（売）");
						}
						// The lot is reset to 0 first, so an empty label sends 0.
						this.iSellBuyLot = 0;
						if (this.lbSellLot.Text != "")
						{
							this.iSellBuyLot = int.Parse(this.lbSellLot.Text.Replace("（売）", ""));
						}
						this.m_Side = "2";
						// SetOrderSubID picks the route. With 1 it sends a close-all order through
						// MakeAllCloseOrder, and with 2 it sends a settle order through
						// MakeDotenOrder with buttonType 1. Any other value calls neither.
						if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 1)
						{
							this.MakeAllCloseOrder("2");
						}
						else if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 2)
						{
							this.MakeDotenOrder("2", 1);
						}
					}
				}
				else
				{
					if (this.m_isShowComplete)
					{
						this.ExportLogInformation("決済（売）");
					}
					this.iSellBuyLot = 0;
					if (this.lbSellLot.Text != "")
					{
						this.iSellBuyLot = int.Parse(this.lbSellLot.Text.Replace("（売）", ""));
					}
					this.m_Side = "2";
					if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 1)
					{
						this.MakeAllCloseOrder("2");
					}
					else if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 2)
					{
						this.MakeDotenOrder("2", 1);
					}
				}
				confirmDialog.Dispose();
			}
		}

		/// <summary>
		/// Mirror of btnSellSettleOrder_Click for the buy lot label. It uses the offset variants of
		/// the confirmation texts, sets m_Side to "1" and sends side code "1".
		/// </summary>
		private void btnBuySettleOrder_Click(object sender, EventArgs e)
		{
			if (!this._isRunDeleteOrder)
			{
				this._isRunDeleteOrder = true;
				HRSFX031003 confirmDialog = new HRSFX031003()
				{
					Font = ThemeStore.GetInstance().BaseFont
				};
				if (this.isConfirmCurrencyDisplayed)
				{
					confirmDialog.Text = this.rmForm67000.GetString("DISPLAYPAIRCURRENCY_HEADERTEXT_OFFSET", this._culInfo);
					confirmDialog.TextContent = this.rmForm67000.GetString("DISPLAYPAIRCURRENCY_MESSAGE_OFFSET", this._culInfo).Replace("\\n", Environment.NewLine);
					confirmDialog.TextButtonOK = this.rmForm67000.GetString("DISPLAYPAIRCURRENCY_OKBTN_OFFSET", this._culInfo);
					confirmDialog.TextButtonCancel = this.rmForm67000.GetString("DISPLAYPAIRCURRENCY_NGBTN_OFFSET", this._culInfo);
					confirmDialog.FocusButton(false);
					confirmDialog.StartPosition = FormStartPosition.Manual;
					confirmDialog.Location = CommonUtility.GetCenterLocation(this, confirmDialog.Bounds);
					HRSFX002000.MakeValidFormLocation(confirmDialog);
					confirmDialog.ShowDialog(CommonUtility.GetTopMostForm(this));
					if (confirmDialog.DialogResult != DialogResult.OK)
					{
						this._isRunDeleteOrder = false;
					}
					else
					{
						if (this.m_isShowComplete)
						{
							this.ExportLogInformation("反転決済（買）");
						}
						this.iSellBuyLot = 0;
						if (this.lbBuyLot.Text != "")
						{
							this.iSellBuyLot = int.Parse(this.lbBuyLot.Text.Replace("（買）", ""));
						}
						else
						{
							this.iSellBuyLot = 0;
						}
						this.m_Side = "1";
						if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 1)
						{
							this.MakeAllCloseOrder("1");
						}
						else if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 2)
						{
							this.MakeDotenOrder("1", 1);
						}
					}
				}
				else
				{
					if (this.m_isShowComplete)
					{
						this.ExportLogInformation("反転決済（買）");
					}
					this.iSellBuyLot = 0;
					if (this.lbBuyLot.Text != "")
					{
						this.iSellBuyLot = int.Parse(this.lbBuyLot.Text.Replace("（買）", ""));
					}
					else
					{
						this.iSellBuyLot = 0;
					}
					this.m_Side = "1";
					if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 1)
					{
						this.MakeAllCloseOrder("1");
					}
					else if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID == 2)
					{
						this.MakeDotenOrder("1", 1);
					}
				}
				confirmDialog.Dispose();
			}
		}

		/// <summary>
		/// Sets up the screen after the base load. When isLoadSetting is false, the layout and
		/// flags come from the global QuickOrderSetting and OperationSetting values. Otherwise they
		/// are restored from the saved per-screen setting. The steps after that branch run in both
		/// cases.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			initData();
			SetToolTipForControl();
			UpdateLinkSettingLayout(OperationSetting.Instance().LinkSetting);
			if (!this.isLoadSetting)
			{
				this.flCurrencyPair.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea1;
				this.flStreaming.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea2;
				this.tlGridFirst.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea3;
				this.tlGridSecond.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea4;
				this.flCloseOrderButton.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea5;
				this.flPipArea.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea6;
				this.flDoten.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsViewDotenButton;
				this.isDotenConfirmScreen = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsViewConfirmDoten;
				this.IsConfirmCurrencyDisplayed = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsOrderConfirmScreen;
				this.cbSettlementLimit.Checked = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SettlementPipHorizontal_Limit;
                this._displayRateMethod = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().QuickOrderRateMethod;
                ctr_Streaming.SetDrawMode(_displayRateMethod, Penguin.AppCode.Common.QuickOrderRateIconMethod.Top);
                SetQuickOrderRateMethod();
				// Value 0 unchecks the stop/trail box, 1 selects the stop radio and 2 selects the
				// trail radio, each also checking the box. Any other value leaves these controls
				// as they are.
				switch (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SettlementPipHorizontal_TopLossOrTrail)
				{
					case 0:
					{
						this.cbSettlementToplostTrail.Checked = false;
						break;
					}
					case 1:
					{
						this.radioButtonSettlementTopLost.Checked = true;
						this.cbSettlementToplostTrail.Checked = true;
						break;
					}
					case 2:
					{
						this.radioButtonSettlementTrail.Checked = true;
						this.cbSettlementToplostTrail.Checked = true;
						break;
					}
				}
				if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().AcceptSpread == 1)
				{
					this.pnlAcceptSpread.Visible = true;
					this.isShowAcceptSpread = true;
				}
				else
				{
					this.pnlAcceptSpread.Visible = false;
					this.isShowAcceptSpread = false;
				}
				this.radBidAskStop.Visible = Penguin.AppCode.Data.Setting.OperationSetting.Instance().BidAskStop == 1;
				this.isShowBidAskStop = Penguin.AppCode.Data.Setting.OperationSetting.Instance().BidAskStop == 1;
				if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().ShowPossibleLot == 1)
				{
					this.isShowPossibleLot = true;
				}
				else
				{
					this.isShowPossibleLot = false;
				}
				this.isFontBold = false;
				this.summaryType = 0;
				// VisibledPanel is a set of flags, so the doten panel is added with OR and the
				// other bits are kept.
				if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsViewDotenButton)
				{
					this.VisibledPanel |= HRSFX067001.SetVisiblebPanel.PanelDoten;
				}
			}
			else
			{
				// The restore path needs both the saved quick-order screen and this form's
				// setting. If either is null, the controls keep their designer defaults.
				if (PenguinApplicationSetting.Instance().QuickOrderScreen != null && this.setting != null)
				{
					try
					{
						// If the saved pair is not found, or the lookup throws, the first pair in
						// the list is selected.
						int curencyPairFormWithSortedList = this.GetIndexOfCurrencyPairCombobox(this.setting.CurrencyPair);
						if (curencyPairFormWithSortedList >= 0)
						{
							this.cbCurrencyPair.SelectedIndex = curencyPairFormWithSortedList;
						}
						else
						{
							this.cbCurrencyPair.SelectedIndex = 0;
						}
					}
					catch
					{
						this.cbCurrencyPair.SelectedIndex = 0;
					}
					// The saved cross-order value is compared with the Yes radio's display text.
					// Any other value selects No.
					if (!this.setting.CrossOrder.Equals(this.radioButtonCrossOrderYes.Text))
					{
						this.radioButtonCrossOrderNo.Checked = true;
					}
					else
					{
						this.radioButtonCrossOrderYes.Checked = true;
					}
					try
					{
						// An out-of-range saved link index is ignored, and the combobox keeps its
						// current selection.
						this.cbCPLinkWithImage.SelectedIndex = this.setting.CPLinkIndex;
					}
					catch
					{
					}
					this.txtLotNumber.Text = this.setting.LotNumber;
					this.txtAllowSlip.Text = this.setting.AllowSlip;
					this.txtAcceptSpread.Text = this.setting.AcceptSpread;
					this.cbSettlementLimit.Checked = this.setting.IsCheckLimit;
					this.txtTempLimitWidth.Text = this.setting.LimitPipValue;
					this.cbSettlementToplostTrail.Checked = this.setting.IsCheckToplostTrail;
					// Each chained assignment sets the radio's checked state and the matching
					// numeric control's visibility to the same saved flag.
					this.numSettlementToplost.Visible = this.radioButtonSettlementTopLost.Checked = this.setting.IsCheckStop;
					this.txtTempStopWidth.Text = this.setting.StopPipValue;
					this.numSettlementTrail.Visible = this.radioButtonSettlementTrail.Checked = this.setting.IsCheckTrail;
					this.txtTempTrailWidth.Text = this.setting.TrailPipValue;
					this.IsConfirmCurrencyDisplayed = this.setting.IsConfirmDialog;
					// A saved panel mask of 0 falls back to the global area visibility. Any
					// non-zero mask is applied as it is.
					if (this.setting.VisibledPanel == 0)
					{
						this.flCurrencyPair.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea1;
						this.flStreaming.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea2;
						this.tlGridFirst.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea3;
						this.tlGridSecond.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea4;
						this.flCloseOrderButton.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea5;
						this.flPipArea.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsVisibleArea6;
						this.flDoten.Visible = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsViewDotenButton;
						this.isDotenConfirmScreen = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().IsViewConfirmDoten;
					}
					else
					{
						this.VisibledPanel = this.setting.VisibledPanel;
					}
					// This runs after both branches, so the saved doten-confirm flag replaces the
					// global value set above.
					this.isDotenConfirmScreen = this.setting.Is_ConfirmDotenDialog;
					if (this.setting.Is_ShowAllowSpread)
					{
						this.pnlAcceptSpread.Visible = true;
						this.isShowAcceptSpread = true;
					}
					else
					{
						this.pnlAcceptSpread.Visible = false;
						this.isShowAcceptSpread = false;
					}
					this.radBidAskStop.Visible = this.setting.Is_ShowBidAskStop;
					this.radBidAskStop.Checked = this.setting.IsCheckBidAskStop;
					this.isShowBidAskStop = this.setting.Is_ShowBidAskStop;
					this.isShowPossibleLot = this.setting.Is_ShowPossibleLot;
					this.isFontBold = this.setting.IsFontBold;
					this.summaryType = this.setting.SummaryType;
					if (this.summaryType == 1)
					{
                        this.lbSummaryWithoutLockHeader.Visible = true;
					}
				}
			}
			// Both load paths meet here. The possible-lot area is sized from whichever
			// isShowPossibleLot value was just set.
			this.LoadPossibleLoadSetting(this.isShowPossibleLot);
            // The current location is saved in oldPosition before the form is moved far off
            // screen.
            this.oldPosition = base.Location;
            base.Location = new System.Drawing.Point(-1000, -1000);
			// The all-settle button is enabled only when SetOrderSubID is 1 and lstPositionStore
			// holds at least one position.
			if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID != 1)
			{
				this.btnAllSettleOrder.Enabled = false;
			}
			else if (this.lstPositionStore.Count == 0)
			{
				this.btnAllSettleOrder.Enabled = false;
			}
			else
			{
				this.btnAllSettleOrder.Enabled = true;
			}
            // The summary dialog gets the bold and summary-type choices made above, and a fixed
            // height of 22.
            mdidlg.SetFontBold(this.isFontBold);
			mdidlg.SetSummaryType(this.summaryType);
			mdidlg.Height = 22;
			InitPanel();
		}

        /// <summary>
        /// Sets the explanatory label from the resource text and PossibleLotRatio in both cases.
        /// The branch is chosen by the isShowPossibleLot field. When shown, the area is 25 high,
        /// the button shows the computed lot and the click handler is attached. When hidden, the
        /// height is 0 and the button shows "-".
        /// </summary>
        private void LoadPossibleLoadSetting(bool showPossibleLot)
        {
            ResourceManager resourceManager = new ResourceManager(typeof(Order));
            this.lblPossibleLotExplain.Text = string.Format(resourceManager.GetString("DISPLAYPOSSIBLELOT_EXPLAIN", this._culInfo), OperationSetting.Instance().PossibleLotRatio);
            if (this.isShowPossibleLot)
            {
                this.UpdatePossibleLotButton();
                this.iPossibleLotHeight = 25;
                this.tlPossibleLot.Visible = true;
                this.btnPossibleLot.Click += new EventHandler(this.BtnPossibleLot_Click);
                this.ResetFormRatio(this.isShowPossibleLot);
                return;
            }
            this.iPossibleLotHeight = 0;
            this.btnPossibleLot.Text = "-";
            this.tlPossibleLot.Visible = false;
        }

        private void UpdatePossibleLotButton()
        {
            this.btnPossibleLot.Text = this.CalculatePosibleLot();
            this.btnPossibleLot.Invalidate();
        }

        /// <summary>
        /// Gets the possible order volume for m_SymbolCode and formats it with FormatPrice for the
        /// button text.
        /// </summary>
        private string CalculatePosibleLot()
        {
            return CommonUtility.FormatPrice(CommonUtility.GetPossibleOrderVolume(m_SymbolCode).ToString());
        }

        /// <summary>
        /// The fixed ratios are used unless both the possible-lot area and the accept-spread panel
        /// are shown.
        /// </summary>
        private void ResetFormRatio(bool isShowPossibleLot)
        {
            if (!isShowPossibleLot || !this.isShowAcceptSpread)
            {
                this.ratio_form = 7.3125f;
                this.ratio_CP_currency = 0.26667f;
                this.ratio_CP_CrossOrder = 0.22222f;
                this.ratio_CP_AllowSlip = 0.24444f;
                this.ratio_CP_AcceptSpread = 0.24444f;
                this.ratio_CloseButtonHeight = 0.26667f;
                return;
            }
            // In that case each ratio is a control's minimum height divided by its container's
            // minimum height plus iPossibleLotHeight. For example, a control 30 high in a panel 95
            // high plus 25 gives 30 / 120 = 0.25. The float casts keep this from becoming integer
            // division, which would give 0.
            this.ratio_form = 6.1579f;
            this.ratio_CP_currency = (float)this.tbCurrency.MinimumSize.Height / (float)(this.flCurrencyPair.MinimumSize.Height + this.iPossibleLotHeight);
            this.ratio_CP_CrossOrder = (float)this.tbCrossOrder.MinimumSize.Height / (float)(this.flCurrencyPair.MinimumSize.Height + this.iPossibleLotHeight);
            this.ratio_CP_AllowSlip = (float)this.tlAllowedSlip.MinimumSize.Height / (float)(this.flCurrencyPair.MinimumSize.Height + this.iPossibleLotHeight);
            this.ratio_CP_AcceptSpread = (float)this.pnlAcceptSpread.MinimumSize.Height / (float)(this.flCurrencyPair.MinimumSize.Height + this.iPossibleLotHeight);
            this.ratio_CloseButtonHeight = (float)this.btnAllSettleOrder.MinimumSize.Height / (float)(this.flCloseOrderButton.MinimumSize.Height + this.iPossibleLotHeight);
        }

        /// <summary>
        /// Copies the number shown on the button into the lot control. The prefix text is removed
        /// and the rest is parsed with invariant culture allowing thousands separators, so "1,200"
        /// becomes 1200. If parsing fails, TryParse leaves 0, which passes the check and sets the
        /// lot to 0.
        /// </summary>
        private void BtnPossibleLot_Click(object sender, EventArgs e)
        {
            int possibleLot = 0;
            int.TryParse(this.btnPossibleLot.Text.Replace("可能発注数", ""), System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out possibleLot);
            if (possibleLot >= 0)
            {
                this.cbLotNumber.Value = possibleLot;
            }
        }

        /// <summary>
        /// Applies the same all-settle button rule as the end of OnLoad. It lets the button's state
        /// be refreshed after the setting or the position list changes.
        /// </summary>
        public void InitLayoutBySetting()
		{
			if (Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance().SetOrderSubID != 1)
			{
				this.btnAllSettleOrder.Enabled = false;
			}
			else if (this.lstPositionStore.Count == 0)
			{
				this.btnAllSettleOrder.Enabled = false;
			}
			else
			{
				this.btnAllSettleOrder.Enabled = true;
			}
		}
	}
}
