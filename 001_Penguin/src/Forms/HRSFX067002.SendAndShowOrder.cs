/*
 * Checks the quick-order inputs, turns them into a list of OrderData, and sends that list to the
 * server on a BackgroundWorker. A main order can carry limit, stop or trail follow-up orders.
 * OrderResultWatcher calls ShowOrder when the result is reported and ShowSuccessMessage when the
 * order is accepted. The two handlers share inputData, _isRunDeleteOrder and ctr_Streaming.IsDraw
 * with the send path. When a close (inputData.RequestData) succeeds with ButtonType 0, ShowOrder
 * builds a second order through the parameterized GetOrderData and sends it with SendOrder(list).
 * InitDataForCbbCurrencyPair refills the currency pair combo box, and InitColorSetting loads the
 * theme colours.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.HRSFX067000;
using Penguin.Data;
using static Penguin.Dialogs.HRSFX031005;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;

namespace Penguin.Forms
{
	public partial class HRSFX067002 : OrderForm, IQuickOrder
	{
		/// <summary>
		/// Runs its checks in a fixed order and stops at the first failure, which shows a message
		/// and returns false. It returns true only when every check passes. When isDoten is true,
		/// the lot spinner is not checked; iSellBuyLot is compared with the maximum lot instead.
		/// </summary>
		public bool ValidateInputtedInfor(bool isDoten)
		{
			ResourceManager manager = new ResourceManager(typeof(OrderMessages));
			CultureInfo culture = Culture;
			string str = manager.GetString("ERR_00074", culture);
			string empty = "";
			if (!isDoten)
			{
				// The spinner's text box (Controls[1]) is read instead of Value because a cleared
				// box still keeps its last Value. An empty box and the text "0" are both rejected
				// here.
				if (((TextBox)this.lotNumberNUpDown.Controls[1]).Text.Equals(string.Empty) || ((TextBox)this.lotNumberNUpDown.Controls[1]).Text.Equals("0"))
				{
					empty = manager.GetString("M0055", culture);
					CommonUtility.ShowMessage(str, "M0048", empty, this);
					return false;
				}
			}
			// Stays 0 when m_SymbolCode is not in the master list, so any positive lot then fails
			// the maximum check below. int.Parse throws if OrderMaxlot is not integer text.
			int orderMaxlot = 0;
			for (int i = 0; i < CurencyPairs.Instance().Master.Count; i++)
			{
				if (this.m_SymbolCode.Equals(CurencyPairs.Instance().Master[i].SymbolCode))
				{
					orderMaxlot = int.Parse(CurencyPairs.Instance().Master[i].MarketCondition.OrderMaxlot);
					break;
				}
			}
			if (!isDoten)
			{
				// Example: OrderMaxlot "100" and a spinner value of 150 show M0058 with 100 in it.
				// A value equal to the maximum passes.
				if (this.lotNumberNUpDown.Value > orderMaxlot)
				{
					empty = string.Format(manager.GetString("M0058", culture), orderMaxlot, Environment.NewLine);
					CommonUtility.ShowMessage(str, "M0048", empty, this);
					return false;
				}
			}
			else if (this.iSellBuyLot > orderMaxlot)
			{
				// On this path the lot comes from iSellBuyLot, not from the spinner, and a
				// different message (M0194) is used.
				string caption = manager.GetString("ERR_00074", Culture);
				string message = string.Format(manager.GetString("M0194", Culture), orderMaxlot);
				CommonUtility.ShowMessage(caption, "M0048", message, this);
				return false;
			}
			// Only an empty slip box is rejected; unlike the lot box, "0" is accepted here.
			if (string.IsNullOrEmpty(((TextBox)this.allowedSlipNUpDown.Controls[1]).Text))
			{
				empty = manager.GetString("M0184", culture);
				CommonUtility.ShowMessage(str, "M0048", empty, this);
				return false;
			}
			// The slip is capped at 999, and the cap is also passed into the M0166 text.
			if (this.allowedSlipNUpDown.Value > 999)
			{
				empty = string.Format(manager.GetString("M0166", culture), 999, Environment.NewLine);
				CommonUtility.ShowMessage(str, "M0048", empty, this);
				return false;
			}
			// The accept-spread checks run only while the accept-spread input is shown
			// (isShowAcceptSpread).
			if (this.isShowAcceptSpread)
			{
				if (this.nudAcceptSpread.Value > 999)
				{
					empty = manager.GetString("M0156", culture);
					CommonUtility.ShowMessage(str, "M0048", empty, this);
					return false;
				}
				// The comparison with the live spread runs only when txtAcceptSpread has text.
				if (this.txtAcceptSpread.Text != string.Empty)
				{
					// Turns the live spread into points: |Ask − Bid| × 10^m_DecimalDegit. Example:
					// ask 110.125, bid 110.120 and 3 digits give 0.005 × 1000 = 5.
					decimal num3 = Math.Abs((decimal)this.ctr_Streaming.AskRate - (decimal)this.ctr_Streaming.BidRate) * ((decimal)Math.Pow(10.0, (double)this.m_DecimalDegit));
					// With the example spread of 5, an accepted spread of 4 fails. The check
					// dialog gets OnCloseDialog as its close callback. When ShowSpreadErrorSetting
					// is true, this check is skipped.
					if ((this.nudAcceptSpread.Value < num3) && (!PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting))
					{
						CommonUtility.ShowCheckMessage(manager.GetString("M0154", culture), null, manager.GetString("M0153", culture), manager.GetString("M0151", culture), this, new OnCloseDelegateDelegate(this.OnCloseDialog), false);
						return false;
					}
				}
			}
			// The limit check runs only when limitCheckBox is checked.
			if (this.limitCheckBox.Checked)
			{
				if (((TextBox)this.limitNumbericUpDown.Controls[1]).Text.Equals(string.Empty))
				{
					empty = manager.GetString("M0057", culture);
					CommonUtility.ShowMessage(str, "M0048", empty, this);
					return false;
				}
				// Default minimum distance of 30. It is used when the pair is not in the master
				// list or its effectiveCloseLimitRange is empty.
				decimal num4 = new decimal(30);
				CURRENCYPAIR masterCurrencyPair = CurencyPairs.GetMasterCurrencyPair(this.m_SymbolCode);
				if ((masterCurrencyPair != null) && !string.IsNullOrEmpty(masterCurrencyPair.MarketCondition.effectiveCloseLimitRange))
				{
					num4 = decimal.Parse(masterCurrencyPair.MarketCondition.effectiveCloseLimitRange);
				}
				// The limit must be at least the minimum; equal passes. Example: range "50" and a
				// limit of 40 show M0203 with 50.
				if (num4 > this.limitNumbericUpDown.Value)
				{
					empty = string.Format(manager.GetString("M0203", culture), num4);
					CommonUtility.ShowMessage(str, "M0048", empty, this);
					return false;
				}
			}
			if (this.stop_trailCheckBox.Checked)
			{
				// Both stop radio buttons share one check: the box must not be empty and the value
				// must meet the same minimum as the limit.
				if (this.stopLossRadButton.Checked || this.radBidAskStop.Checked)
				{
					if (((TextBox)this.stoplossNumbericUpDown.Controls[1]).Text.Equals(string.Empty))
					{
						empty = manager.GetString("M0171", culture);
						CommonUtility.ShowMessage(str, "M0048", empty, this);
						return false;
					}
					decimal num5 = new decimal(30);
					CURRENCYPAIR masterCurrencyPair = CurencyPairs.GetMasterCurrencyPair(this.m_SymbolCode);
					if ((masterCurrencyPair != null) && !string.IsNullOrEmpty(masterCurrencyPair.MarketCondition.effectiveCloseLimitRange))
					{
						num5 = decimal.Parse(masterCurrencyPair.MarketCondition.effectiveCloseLimitRange);
					}
					if (num5 > this.stoplossNumbericUpDown.Value)
					{
						empty = string.Format(manager.GetString("M0203", culture), num5);
						CommonUtility.ShowMessage(str, "M0048", empty, this);
						return false;
					}
				}
				// The trail check compares in price units, not points.
				if (this.trailRadButton.Checked)
				{
					if (((TextBox)this.trailNumbericUpDown.Controls[1]).Text.Equals(string.Empty))
					{
						empty = manager.GetString("M0124", culture);
						CommonUtility.ShowMessage(str, "M0048", empty, this);
						return false;
					}
					decimal num6;
					CURRENCYPAIR masterCurrencyPair = CurencyPairs.GetMasterCurrencyPair(this.m_SymbolCode);
					if ((masterCurrencyPair != null) && !string.IsNullOrEmpty(masterCurrencyPair.MarketCondition.effectiveCloseLimitRange))
					{
						// Scales the range down by 10^−m_DecimalDegit. Example: range 30 and 3
						// digits give 30 × 0.001 = 0.030 as the smallest trail allowed.
						num6 = decimal.Parse(masterCurrencyPair.MarketCondition.effectiveCloseLimitRange) * ((decimal)Math.Pow(10.0, (double)-this.m_DecimalDegit));
					}
					else
					{
						num6 = new decimal(30) * ((decimal)Math.Pow(10.0, (double)-this.m_DecimalDegit));
					}
					// Both branches reject the value. M0239 is used when no limit is set and M0192
					// when a limit is set, each with the minimum in the text.
					if (num6 > this.trailNumbericUpDown.Value)
					{
						if (!this.limitCheckBox.Checked)
						{
							empty = string.Format(manager.GetString("M0239", culture), num6);
							CommonUtility.ShowMessage(str, "M0048", empty, this);
							return false;
						}
						empty = string.Format(manager.GetString("M0192", culture), num6);
						CommonUtility.ShowMessage(str, "M0048", empty, this);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the combo box list from the visible pairs and then restores a selection. The
		/// pair requested from the chart comes first; failing that, strPreCurrencyPair is used.
		/// When called from startup the SelectedIndexChanged handler is neither detached nor
		/// reattached.
		/// </summary>
		public void InitDataForCbbCurrencyPair(bool isFromStartup = false)
		{
			// Detaching the handler stops the DataSource and SelectedIndex changes below from
			// firing currencyPairComboBox_SelectedIndexChanged.
			if (!isFromStartup)
			{
				this.currencyPairComboBox.SelectedIndexChanged -= new EventHandler(this.currencyPairComboBox_SelectedIndexChanged);
			}
			try
			{
				DataTable table = new DataTable();
				table.Columns.Add("SYMBOL_TEXT");
				table.Columns.Add("SYMBOL_CODE");
				DataRow row = null;
				this.data = new List<string>();
				if (!string.IsNullOrEmpty(this.strPreCurrencyPair))
				{
					// A negative index means the earlier pair is missing or hidden. It is then
					// added at the top of the list and kept in strCurNotExistSetting, so it can
					// still be selected.
					if (CurencyPairs.Instance().Current.FindIndex(cur => (cur.SymbolCode == this.strPreCurrencyPair) && cur.Visible) < 0)
					{
						this.strCurNotExistSetting = this.strPreCurrencyPair;
						row = table.NewRow();
						row["SYMBOL_CODE"] = this.strPreCurrencyPair;
						row["SYMBOL_TEXT"] = Common.GetSymbolText(this.strPreCurrencyPair);
						table.Rows.Add(row);
						this.data.Add(Common.GetSymbolText(this.strPreCurrencyPair));
					}
					else
					{
						this.strCurNotExistSetting = string.Empty;
					}
				}
				// Visible pairs follow in their Current order. this.data holds their display
				// texts, and those texts feed the drop-down.
				foreach (CURRENCYPAIR currencypair in CurencyPairs.Instance().Current.FindAll(cur => cur.Visible))
				{
					row = table.NewRow();
					row["SYMBOL_CODE"] = currencypair.SymbolCode;
					row["SYMBOL_TEXT"] = currencypair.SymbolText;
					table.Rows.Add(row);
					this.data.Add(currencypair.SymbolText);
				}
				// The first call creates the drop-down control. Later calls give the new list to
				// the existing control and resize the combo box to fit it.
				if (this.currencyPairComboBox.DropDownControl == null)
				{
					MyDropDownControl control = new MyDropDownControl(this.data);
					control.Parent = this.currencyPairComboBox.DropDownControl;
					this.currencyPairComboBox.AllowResizeDropDown = false;
					this.currencyPairComboBox.DropDownSizeMode = Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox.SizeMode.UseControlSize;
					this.currencyPairComboBox.DropDownControl = control;
					this.currencyPairComboBox.DataSource = this.data;
				}
				else
				{
					((MyDropDownControl)this.currencyPairComboBox.DropDownControl).SetData(this.data);
					this.currencyPairComboBox.DataSource = this.data;
					this.currencyPairComboBox.ResizeControlByMyDropDownControl(this.currencyPairComboBox.DropDownControl);
				}
				// The chart-requested symbol is used once and then cleared, so later refreshes
				// fall back to strPreCurrencyPair. A negative index leaves the selection as it
				// was.
				if (!string.IsNullOrEmpty(this.selectedSymbolCode_OpenFromChart))
				{
					int indexOfCurrencyPairCombobox = this.GetIndexOfCurrencyPairCombobox(this.selectedSymbolCode_OpenFromChart);
					if (indexOfCurrencyPairCombobox >= 0)
					{
						this.currencyPairComboBox.SelectedIndex = indexOfCurrencyPairCombobox;
					}
					this.selectedSymbolCode_OpenFromChart = "";
				}
				else if (!string.IsNullOrEmpty(this.strPreCurrencyPair))
				{
					int num3 = this.GetIndexOfCurrencyPairCombobox(this.strPreCurrencyPair);
					if (num3 >= 0)
					{
						this.currencyPairComboBox.SelectedIndex = num3;
					}
				}
				if (this.m_isShowComplete)
				{
					// Zoom is the current height over the minimum height. Example: 300 / 200 gives
					// 1.5. It is applied only after the form has finished showing.
					float zoom = ((float)this.Height) / this.MinimumSize.Height;
					this.currencyPairComboBox.UpdateDropDownSize(zoom);
				}
			}
			catch (Exception)
			{
			}
			// The handler is reattached after the try/catch, so it comes back even when an
			// exception was swallowed.
			if (!isFromStartup)
			{
				this.currencyPairComboBox.SelectedIndexChanged += new EventHandler(this.currencyPairComboBox_SelectedIndexChanged);
			}
		}

		/// <summary>
		/// Item 0 is the main order, built from the streaming control's side, price, sequence
		/// number and calc time and from the lot, slip and spread inputs. Depending on the check
		/// boxes, its OrderSubID changes from 2 and one or two follow-up items are added.
		/// </summary>
		public List<OrderData> GetOrderData()
		{
			List<OrderData> list = new List<OrderData>();
			list.Add(new OrderData
			{
				OrderSubID = 2,
				SellBuyType = this.ctr_Streaming.m_OrderSellBuy,
				Rate = this.ctr_Streaming.m_OrderPrice.ToString() ?? "",
				seqNumber = this.ctr_Streaming.m_SeqNumber,
				calcTime = this.ctr_Streaming.m_CalcTime,
				LotNumber = this.lotNumberNUpDown.Value.ToString(),
				AllowedSlip = this.allowedSlipNUpDown.Value.ToString(),
				AcceptSpread = this.isShowAcceptSpread ? this.txtAcceptSpread.Text : null
			});
			// Limit only: the main item becomes 7 and one follow-up is added (OrderSubID 10,
			// ExeCondition 2, LimitPip).
			if (this.limitCheckBox.Checked && !this.stop_trailCheckBox.Checked)
			{
				list[0].OrderSubID = 7;
				OrderData item = new OrderData
				{
					OrderSubID = 10,
					ExeCondition = 2,
					ExpirationType = 3,
					PipSpread = this.LimitPip.ToString()
				};
				// Each follow-up takes the opposite SellBuyType value from the main order: 1
				// becomes 2 and 2 becomes 1. Any other value leaves it unset.
				if (this.ctr_Streaming.m_OrderSellBuy == 1)
				{
					item.SellBuyType = 2;
				}
				else if (this.ctr_Streaming.m_OrderSellBuy == 2)
				{
					item.SellBuyType = 1;
				}
				list.Add(item);
				return list;
			}
			// True in every case except "stop_trail checked, limit unchecked, stop or bid/ask stop
			// chosen". That case goes to the else branch below.
			if (this.limitCheckBox.Checked || !this.stop_trailCheckBox.Checked || !(this.stopLossRadButton.Checked || this.radBidAskStop.Checked))
			{
				// Trail only: the main item becomes 7 and one follow-up is added (OrderSubID 10,
				// ExeCondition 9, TrailPip).
				if (!this.limitCheckBox.Checked && this.stop_trailCheckBox.Checked && this.trailRadButton.Checked)
				{
					list[0].OrderSubID = 7;
					OrderData data2 = new OrderData
					{
						OrderSubID = 10,
						ExeCondition = 9,
						ExpirationType = 3,
						Trail = this.TrailPip.ToString()
					};
					if (this.ctr_Streaming.m_OrderSellBuy == 1)
					{
						data2.SellBuyType = 2;
					}
					else if (this.ctr_Streaming.m_OrderSellBuy == 2)
					{
						data2.SellBuyType = 1;
					}
					list.Add(data2);
					return list;
				}
				// Limit plus stop: the main item becomes 8 and two follow-ups are added. The limit
				// leg is 14, and the stop leg is 15 with ExeCondition 3 or 17. The 15 item gets no
				// ExpirationType here.
				if (this.limitCheckBox.Checked && this.stop_trailCheckBox.Checked)
				{
					if (this.stopLossRadButton.Checked || this.radBidAskStop.Checked)
					{
						list[0].OrderSubID = 8;
						OrderData data3 = new OrderData
						{
							OrderSubID = 14,
							ExeCondition = 2,
							ExpirationType = 3,
							PipSpread = this.LimitPip.ToString()
						};
						if (this.ctr_Streaming.m_OrderSellBuy == 1)
						{
							data3.SellBuyType = 2;
						}
						else if (this.ctr_Streaming.m_OrderSellBuy == 2)
						{
							data3.SellBuyType = 1;
						}
						OrderData data4 = new OrderData
						{
							OrderSubID = 15
						};
						if (this.stopLossRadButton.Checked)
						{
							data4.ExeCondition = 3;
						}
						else if (this.radBidAskStop.Checked)
						{
							data4.ExeCondition = 17;
						}
						data4.PipSpread = this.StopLossPip.ToString();
						if (this.ctr_Streaming.m_OrderSellBuy == 1)
						{
							data4.SellBuyType = 2;
						}
						else if (this.ctr_Streaming.m_OrderSellBuy == 2)
						{
							data4.SellBuyType = 1;
						}
						list.Add(data3);
						list.Add(data4);
						return list;
					}
					// Limit plus trail: the main item becomes 8, with a 14 limit leg and a 15
					// trail leg (ExeCondition 9).
					if (this.limitCheckBox.Checked && (this.stop_trailCheckBox.Checked && this.trailRadButton.Checked))
					{
						list[0].OrderSubID = 8;
						OrderData data5 = new OrderData
						{
							OrderSubID = 14,
							ExeCondition = 2,
							ExpirationType = 3,
							PipSpread = this.LimitPip.ToString()
						};
						if (this.ctr_Streaming.m_OrderSellBuy == 1)
						{
							data5.SellBuyType = 2;
						}
						else if (this.ctr_Streaming.m_OrderSellBuy == 2)
						{
							data5.SellBuyType = 1;
						}
						OrderData data6 = new OrderData
						{
							OrderSubID = 15,
							ExeCondition = 9,
							Trail = this.TrailPip.ToString()
						};
						if (this.ctr_Streaming.m_OrderSellBuy == 1)
						{
							data6.SellBuyType = 2;
						}
						else if (this.ctr_Streaming.m_OrderSellBuy == 2)
						{
							data6.SellBuyType = 1;
						}
						list.Add(data5);
						list.Add(data6);
						return list;
					}
				}
			}
			else if (this.stopLossRadButton.Checked || this.radBidAskStop.Checked)
			{
				// Stop only: the main item becomes 7 and one follow-up is added (OrderSubID 10,
				// ExeCondition 3 for stop loss or 17 for bid/ask stop, StopLossPip).
				list[0].OrderSubID = 7;
				OrderData data7 = new OrderData
				{
					OrderSubID = 10
				};
				if (this.stopLossRadButton.Checked)
				{
					data7.ExeCondition = 3;
				}
				else if (this.radBidAskStop.Checked)
				{
					data7.ExeCondition = 17;
				}
				data7.ExpirationType = 3;
				data7.PipSpread = this.StopLossPip.ToString();
				if (this.ctr_Streaming.m_OrderSellBuy == 1)
				{
					data7.SellBuyType = 2;
				}
				else if (this.ctr_Streaming.m_OrderSellBuy == 2)
				{
					data7.SellBuyType = 1;
				}
				list.Add(data7);
			}
			// Reached with just the main item (OrderSubID 2) when nothing is checked. The same
			// happens when stop_trail is checked but no stop or trail radio button is.
			return list;
		}

		/// <summary>
		/// Uses the same branching as GetOrderData(). Side, lot, rate, sequence number and calc
		/// time come from the arguments rather than the streaming control. ShowOrder calls it to
		/// build the second order after a close.
		/// </summary>
		public List<OrderData> GetOrderData(int sellBuyType, int lotNumber, string price, string seqNumber, string calcTime)
		{
			List<OrderData> list = new List<OrderData>();
			list.Add(new OrderData
			{
				OrderSubID = 2,
				SellBuyType = sellBuyType,
				Rate = price,
				seqNumber = seqNumber,
				calcTime = calcTime,
				LotNumber = lotNumber.ToString(),
				AllowedSlip = this.allowedSlipNUpDown.Value.ToString(),
				AcceptSpread = this.isShowAcceptSpread ? this.txtAcceptSpread.Text : null
			});
			// The follow-ups flip the sellBuyType argument, not the streaming control's side.
			if (this.limitCheckBox.Checked && !this.stop_trailCheckBox.Checked)
			{
				list[0].OrderSubID = 7;
				OrderData item = new OrderData
				{
					OrderSubID = 10,
					ExeCondition = 2,
					ExpirationType = 3,
					PipSpread = this.LimitPip.ToString()
				};
				if (sellBuyType == 1)
				{
					item.SellBuyType = 2;
				}
				else if (sellBuyType == 2)
				{
					item.SellBuyType = 1;
				}
				list.Add(item);
				return list;
			}
			if (this.limitCheckBox.Checked || !this.stop_trailCheckBox.Checked || !(this.stopLossRadButton.Checked || this.radBidAskStop.Checked))
			{
				if (!this.limitCheckBox.Checked && this.stop_trailCheckBox.Checked && this.trailRadButton.Checked)
				{
					list[0].OrderSubID = 7;
					OrderData data2 = new OrderData
					{
						OrderSubID = 10,
						ExeCondition = 9,
						ExpirationType = 3,
						Trail = this.TrailPip.ToString()
					};
					if (sellBuyType == 1)
					{
						data2.SellBuyType = 2;
					}
					else if (sellBuyType == 2)
					{
						data2.SellBuyType = 1;
					}
					list.Add(data2);
					return list;
				}
				if (this.limitCheckBox.Checked && this.stop_trailCheckBox.Checked)
				{
					if (this.stopLossRadButton.Checked || this.radBidAskStop.Checked)
					{
						list[0].OrderSubID = 8;
						OrderData data3 = new OrderData
						{
							OrderSubID = 14,
							ExeCondition = 2,
							ExpirationType = 3,
							PipSpread = this.LimitPip.ToString()
						};
						if (sellBuyType == 1)
						{
							data3.SellBuyType = 2;
						}
						else if (sellBuyType == 2)
						{
							data3.SellBuyType = 1;
						}
						OrderData data4 = new OrderData
						{
							OrderSubID = 15
						};
						if (this.stopLossRadButton.Checked)
						{
							data4.ExeCondition = 3;
						}
						else if (this.radBidAskStop.Checked)
						{
							data4.ExeCondition = 17;
						}
						data4.PipSpread = this.StopLossPip.ToString();
						if (sellBuyType == 1)
						{
							data4.SellBuyType = 2;
						}
						else if (sellBuyType == 2)
						{
							data4.SellBuyType = 1;
						}
						list.Add(data3);
						list.Add(data4);
						return list;
					}
					if (this.limitCheckBox.Checked && (this.stop_trailCheckBox.Checked && this.trailRadButton.Checked))
					{
						list[0].OrderSubID = 8;
						OrderData data5 = new OrderData
						{
							OrderSubID = 14,
							ExeCondition = 2,
							ExpirationType = 3,
							PipSpread = this.LimitPip.ToString()
						};
						if (sellBuyType == 1)
						{
							data5.SellBuyType = 2;
						}
						else if (sellBuyType == 2)
						{
							data5.SellBuyType = 1;
						}
						OrderData data6 = new OrderData
						{
							OrderSubID = 15,
							ExeCondition = 9,
							Trail = this.TrailPip.ToString()
						};
						if (sellBuyType == 1)
						{
							data6.SellBuyType = 2;
						}
						else if (sellBuyType == 2)
						{
							data6.SellBuyType = 1;
						}
						list.Add(data5);
						list.Add(data6);
						return list;
					}
				}
			}
			else if (this.stopLossRadButton.Checked || this.radBidAskStop.Checked)
			{
				list[0].OrderSubID = 7;
				OrderData data7 = new OrderData
				{
					OrderSubID = 10
				};
				if (this.stopLossRadButton.Checked)
				{
					data7.ExeCondition = 3;
				}
				else if (this.radBidAskStop.Checked)
				{
					data7.ExeCondition = 17;
				}
				data7.ExpirationType = 3;
				data7.PipSpread = this.StopLossPip.ToString();
				if (sellBuyType == 1)
				{
					data7.SellBuyType = 2;
				}
				else if (sellBuyType == 2)
				{
					data7.SellBuyType = 1;
				}
				list.Add(data7);
			}
			return list;
		}

		/// <summary>
		/// Does nothing while _isRunDeleteOrder is set. That flag is cleared only by the result
		/// handlers.
		/// </summary>
		public void SendOrder()
		{
			if (!this._isRunDeleteOrder)
			{
				OrderInFlight<InputOrder> eventData = new OrderInFlight<InputOrder>();
				List<OrderData> orderData = this.GetOrderData();
				eventData.Orders = new List<InputOrder>();
				// Each OrderData becomes one InputOrder, in the same order, so the main order
				// stays first.
				for (int i = 0; i < orderData.Count; i++)
				{
					eventData.Orders.Add(this.GetInuputOrderData(orderData[i]));
				}
				// A single order goes through CheckNewOrderTypeAndSetClientRate. Several orders
				// are replaced by the list from MakeInputOrderDtoForIFD.
				if (eventData.Orders.Count == 1)
				{
					eventData.Orders[0] = JsonData.CheckNewOrderTypeAndSetClientRate(eventData.Orders[0]);
				}
				else
				{
					eventData.Orders = JsonData.MakeInputOrderDtoForIFD(eventData.Orders);
				}
				// The watcher calls ShowOrder on a reported result and ShowSuccessMessage on
				// acceptance. It is marked busy before the worker starts.
				eventData.resultNotifier = new OrderResultWatcher(this, new OrderResultWatcher.ReportHandler(this.ShowOrder), new OrderResultWatcher.AcceptedHandler(this.ShowSuccessMessage));
				eventData.resultNotifier.MarkBusy();
				BackgroundWorker worker = new BackgroundWorker();
				worker.DoWork += new DoWorkEventHandler(this.bgwOrder_DoWork);
				worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwOrder_RunWorkerCompleted);
				// eventData is passed as the worker's argument to bgwOrder_DoWork.
				worker.RunWorkerAsync(eventData);
			}
		}

		/// <summary>
		/// Works like SendOrder() but takes a ready list and does not check _isRunDeleteOrder, so
		/// ShowOrder can send the second order while the flag is still set. An empty list goes to
		/// MakeInputOrderDtoForIFD.
		/// </summary>
		public void SendOrder(List<OrderData> lstOrderData)
		{
			OrderInFlight<InputOrder> eventData = new OrderInFlight<InputOrder>();
			eventData.Orders = new List<InputOrder>();
			eventData.HaveError = 0;
			int num = 0;
			// The loop converts each item and then, once all are added, does the same packaging
			// and worker start as SendOrder().
			while (true)
			{
				if (num >= lstOrderData.Count)
				{
					if (eventData.Orders.Count == 1)
					{
						eventData.Orders[0] = JsonData.CheckNewOrderTypeAndSetClientRate(eventData.Orders[0]);
					}
					else
					{
						eventData.Orders = JsonData.MakeInputOrderDtoForIFD(eventData.Orders);
					}
					eventData.resultNotifier = new OrderResultWatcher(this, new OrderResultWatcher.ReportHandler(this.ShowOrder), new OrderResultWatcher.AcceptedHandler(this.ShowSuccessMessage));
					eventData.resultNotifier.MarkBusy();
					BackgroundWorker worker = new BackgroundWorker();
					worker.DoWork += new DoWorkEventHandler(this.bgwOrder_DoWork);
					worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwOrder_RunWorkerCompleted);
					worker.RunWorkerAsync(eventData);
					break;
				}
				eventData.Orders.Add(this.GetInuputOrderData(lstOrderData[num]));
				num++;
			}
		}

		/// <summary>
		/// Handles the order result. When a close was running (RequestData set) and it succeeded, orderKind
		/// 0 goes on to send the reverse order. Otherwise the pending state is cleared and the
		/// acceptance message is shown if enabled.
		/// </summary>
		public void ShowOrder(OrderOutcome report)
		{
			if ((this.inputData != null) && (this.inputData.RequestData != null))
			{
				// ButtonType is read here, and 0 selects the follow-on order path.
				int orderKind = this.inputData.ButtonType;
				if (this.inputData.ExecutionMonitor != null)
				{
					this.inputData.ExecutionMonitor.Stop();
				}
				// RequestData is cleared before the reverse order is sent, so a second report for the same
				// close cannot send it again.
				this.inputData.RequestData = null;
				bool flag = true;
				// For a reported result, a single item counts as successful only if ExecutionPrice is not
				// empty. With several items, a ExecutedCount of 0 counts as a failure.
				if (report.Reported)
				{
					if (report.OrderCount == 1)
					{
						flag = !string.IsNullOrEmpty(report.ExecutionPrice);
					}
					else if ((report.OrderCount > 1) && (report.ExecutedCount == 0))
					{
						flag = false;
					}
				}
				if (flag)
				{
					// Example: m_Side "1" sends SellBuyType 1 with iSellBuyLot, the stored price
					// (formatted for the symbol), sequence number and calc time. _isRunDeleteOrder
					// stays set, and the second order's result comes back through the else branch
					// at the end, which clears it.
					if (orderKind == 0)
					{
						List<OrderData> orderData;
						if (this.m_Side == 1.ToString())
						{
							orderData = this.GetOrderData(1, this.iSellBuyLot, CommonUtility.FormatTextBySymbol(this.m_PriceForDotenOrder, this.ctr_Streaming.GetMarketCondtion().SymbolText), this.m_SeqNumberForDotenOrder, this.m_CalcTimeForDotenOrder);
						}
						else
						{
							orderData = this.GetOrderData(2, this.iSellBuyLot, CommonUtility.FormatTextBySymbol(this.m_PriceForDotenOrder, this.ctr_Streaming.GetMarketCondtion().SymbolText), this.m_SeqNumberForDotenOrder, this.m_CalcTimeForDotenOrder);
						}
						if (orderData != null)
						{
							this.SendOrder(orderData);
						}
					}
					else
					{
						// A successful close with a non-zero ButtonType ends the sequence here.
						this._isRunDeleteOrder = false;
						if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 1 && !this.IsDisposed)
						{
							CommonUtility.ShowMessage(this.rmForm67000.GetString("M0032", this._culInfo), this.rmForm67000.GetString("M0039", this._culInfo), this.rmForm67000.GetString("M0025", this._culInfo).Replace("\r\n", Environment.NewLine), this);
						}
					}
				}
				else
				{
					// On failure the message depends on ButtonType: M0027 for 0, M0024 otherwise.
					// The flag is cleared even when messages are turned off.
					if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 1 && !this.IsDisposed)
					{
						if (orderKind == 0)
						{
							CommonUtility.ShowMessage(this.rmForm67000.GetString("M0032", this._culInfo), this.rmForm67000.GetString("M0039", this._culInfo), string.Format(this.rmForm67000.GetString("M0027", this._culInfo), Environment.NewLine), this);
						}
						else
						{
							CommonUtility.ShowMessage(this.rmForm67000.GetString("M0032", this._culInfo), this.rmForm67000.GetString("M0039", this._culInfo), string.Format(this.rmForm67000.GetString("M0024", this._culInfo), Environment.NewLine), this);
						}
					}
					this._isRunDeleteOrder = false;
				}
			}
			else
			{
				// When no close is pending, the report is shown as it is. This is also the path
				// for the second order sent after a close.
				if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 1 && !this.IsDisposed)
				{
					CommonUtility.ShowOrderResult(report, this._culInfo, this);
				}
				this._isRunDeleteOrder = false;
			}
			if (this.ctr_Streaming != null)
			{
				// Every path ends with IsDraw cleared on the streaming control.
				this.ctr_Streaming.IsDraw = false;
			}
		}

		/// <summary>
		/// Called when the order is accepted. It clears inputData, picks the acceptance text from
		/// ButtonType, then clears _isRunDeleteOrder and IsDraw.
		/// </summary>
		private void ShowSuccessMessage()
		{
			if (this.inputData != null)
			{
				int orderKind = this.inputData.ButtonType;
				if (this.inputData.RequestData != null)
				{
					// With a close pending, the message respects ShowDealAcceptanceMsg: M0211 for
					// a non-zero ButtonType, M0210 for 0.
					this.inputData = null;
					if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
					{
						if (orderKind != 0)
						{
							if (!this.IsDisposed)
							{
								CommonUtility.ShowMessage(this.rmForm67000.GetString("M0206", this._culInfo), this.rmForm67000.GetString("M0208", this._culInfo), string.Format(this.rmForm67000.GetString("M0211", this._culInfo), Environment.NewLine), this);
							}
						}
						else
						{
							CommonUtility.ShowMessage(this.rmForm67000.GetString("M0206", this._culInfo), this.rmForm67000.GetString("M0208", this._culInfo), string.Format(this.rmForm67000.GetString("M0210", this._culInfo), Environment.NewLine), this);
						}
					}
				}
				else
				{
					// Without RequestData, M0210 is shown whatever ShowDealAcceptanceMsg is.
					this.inputData = null;
					CommonUtility.ShowMessage(this.rmForm67000.GetString("M0206", this._culInfo), this.rmForm67000.GetString("M0208", this._culInfo), string.Format(this.rmForm67000.GetString("M0210", this._culInfo), Environment.NewLine), this);
				}
			}
			else if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
			{
				// With no inputData, a generic acceptance message from OrderMessages is shown if
				// messages are turned on.
				ResourceManager manager = new ResourceManager(typeof(OrderMessages));
				if (!this.IsDisposed)
				{
					CommonUtility.ShowMessage(manager.GetString("ERR_00052", this._culInfo), null, manager.GetString("M0023", this._culInfo), this);
				}
			}
			this._isRunDeleteOrder = false;
			if (this.ctr_Streaming != null)
			{
				this.ctr_Streaming.IsDraw = false;
			}
		}

		/// <summary>
		/// Copies the current theme's minus, zero, plus and common text colours into the form's
		/// fields.
		/// </summary>
		private void InitColorSetting()
		{
			this.minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
			this.zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
			this.plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
			this.commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
		}
	}
}
