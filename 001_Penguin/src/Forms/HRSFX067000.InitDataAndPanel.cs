/*
 * Sets up and refreshes a quick-order screen for one currency pair identified by m_SymbolCode.
 * initData wires the input event handlers and fills the order fields from the pair's master record
 * and the lot and cross-order settings. The TextChanged and KeyDown handlers check typed text
 * against patterns built in initData, using the shared startIndex and the last accepted strTemp*
 * values. GetInuputOrderData turns an OrderData into an InputOrder, reading the cross-order radio
 * buttons. InitPanel rebuilds lstPositionStore and the buy/sell summary labels from the stored
 * position list, and UpdatePanelRatePush later refreshes the same labels from pushed positions.
 */
using System;
using System.Windows.Forms;
using Penguin.Data;
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using System.Drawing;
using Penguin.AppCode.Data;
using System.Globalization;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;

namespace Penguin.Forms
{
	/// <summary>
	/// Screen HRSFX067000.
	/// </summary>
	public partial class HRSFX067000 : OrderForm, IQuickOrder
	{
		#region Variables

		#endregion

		#region Initialize Data
		/// <summary>
		/// Fills every order input for the current pair. Handlers are attached before the values
		/// are assigned, so the assignments below already fire them; logging inside those handlers
		/// is held back by m_isShowComplete.
		/// </summary>
		private void initData()
		{
			// Event
			currencyPairComboBox.SelectedIndexChanged += currencyPairComboBox_SelectedIndexChanged;

			// Combobox
			InitDataForCbbCurrencyPair(true);
			// Runs before the pair lookup, so the cross-order radio buttons are set even when no
			// master record matches m_SymbolCode.
			InitDataForCrossOrder();

			// LotNumber
			InitLotData();

			// prefix is substituted into the limit and stop patterns. postfix only changes, and
			// the trail pattern is only built, when a master record is found.
			int prefix = 9;
			int postfix = 7;
			// Rex Expression limit
			this.strExpLimitWidth = js.bta(161826).Replace(js.bta(161795), prefix.ToString());
			// Limit and stop use the same template and the same prefix, so the two patterns are
			// identical strings.
			this.strExpStopWidth = js.bta(161826).Replace(js.bta(161795), prefix.ToString());
			
			// Each of these text handlers sets its numeric control to 0 when the text becomes
			// empty.
			this.txtLotNumber.TextChanged += txtLotNumber_TextChanged;
			this.txtAllowSlip.TextChanged += txtAllowSlip_TextChanged;
			this.txtAcceptSpread.TextChanged += txtAcceptSpread_TextChanged;

			// Rate
			this.txtTempLimitWidth.TextChanged += txtTempLimitWidth_TextChanged;
			// These handlers reject text that fails the pattern; each KeyDown below records the
			// caret first so a rejected edit can put the caret back.
			this.txtTempStopWidth.TextChanged += txtTempStopWidth_TextChanged;
			this.txtTempTrailWidth.TextChanged += txtTempTrailWidth_TextChanged;
			// KeyDown on a numeric control records the caret of its paired temp text box, not of
			// the numeric control itself.
			this.limitNumbericUpDown.KeyDown += nudCloseLimitMargin_KeyDown;
			this.stoplossNumbericUpDown.KeyDown += nudCloseStopLossMargin_KeyDown;
			this.trailNumbericUpDown.KeyDown += nudCloseTrailMargin_KeyDown;

			// All values start at 0, and a failed TryParse also leaves them at 0, so an unparsable
			// setting shows as zero.
			decimal lotNumber = 0;
			decimal allowSlip = 0;
			decimal acceptSpread = 0;
			decimal limitPip = 0;
			decimal stopPip = 0;
			decimal trailPip = 0;

			CURRENCYPAIR currencyPair = null;
			// FindIndex returns -1 when no master entry has this SymbolCode. In that case the
			// whole per-pair block is skipped and only InitDataControl runs.
			int index = CurencyPairs.Instance().Master.FindIndex(curTemp =>
						 curTemp.SymbolCode == this.m_SymbolCode);
			if (index >= 0)
			{
				currencyPair = CurencyPairs.Instance().Master[index];
				// With DecimalEffectiveDigit "3", postfix becomes 7 - 3 = 4. int.Parse throws if
				// the digit string is not numeric.
				postfix = postfix - int.Parse(currencyPair.DecimalEffectiveDigit);
				// Builds the trail pattern from the template by putting postfix and the digit
				// count into its two placeholders.
				strExpTrailWidth = js.bta(161999).Replace(js.bta(161795), postfix.ToString());
				strExpTrailWidth = strExpTrailWidth.Replace(js.bta(163698), currencyPair.DecimalEffectiveDigit);
			}

			// Same condition as index >= 0; currencyPair stays null when nothing matched.
			if (currencyPair != null)
			{
				// A missing lot setting sets the value to 0 and blanks the inner edit box
				// (Controls[1]), so the field looks empty instead of showing 0.
				if (string.IsNullOrEmpty(currencyPair.StardardLotNumber))
				{
					lotNumberNUpDown.Value = 0;
					((TextBox)this.lotNumberNUpDown.Controls[1]).Text = string.Empty;
				}
				else
				{
					// If parsing fails, lotNumber stays 0, and the mirror text box gets "0".
					decimal.TryParse(currencyPair.StardardLotNumber, out lotNumber);
					lotNumberNUpDown.Value = lotNumber;
					txtLotNumber.Text = lotNumber.ToString();
				}

				// Assigning a NumericUpDown Value outside its Minimum..Maximum throws
				// ArgumentOutOfRangeException, so the settings must fit the designer limits.
				decimal.TryParse(currencyPair.AllowedSlip, out allowSlip);
				allowedSlipNUpDown.Value = allowSlip;

				decimal.TryParse(currencyPair.LimitPip, out limitPip);
				decimal.TryParse(currencyPair.StopPip, out stopPip);
				decimal.TryParse(currencyPair.TrailPip, out trailPip);
				decimal.TryParse(currencyPair.AcceptSpread, out acceptSpread);

				// The stop-loss value set here is assigned again, or blanked, by the
				// StopLossMargin check further down.
				limitNumbericUpDown.Value = limitPip;
				stoplossNumbericUpDown.Value = stopPip;

				// Scales the trail control to the pair's precision. With 3 digits: multiplier
				// 1000, Maximum 9999999/1000 = 9999.999, Increment 0.001, and 3 decimal places.
				decimal multiPlier = (decimal)Math.Pow(10, int.Parse(currencyPair.DecimalEffectiveDigit));
				trailNumbericUpDown.Maximum = new decimal(9999999) / multiPlier;

				// Limits are set before the trail value is assigned below, so trailPip is checked
				// against the new range.
				trailNumbericUpDown.Minimum = 0;
				trailNumbericUpDown.Increment = decimal.One / multiPlier;
				trailNumbericUpDown.DecimalPlaces = int.Parse(currencyPair.DecimalEffectiveDigit);
				trailNumbericUpDown.DecimalPlaceFormat = int.Parse(currencyPair.DecimalEffectiveDigit);

				// The empty check uses StopLossMargin, but the value assigned when it is present
				// is stopPip.
				if (string.IsNullOrEmpty(currencyPair.StopLossMargin))
				{
					stoplossNumbericUpDown.Value = 0;
					((TextBox)this.stoplossNumbericUpDown.Controls[1]).Text = string.Empty;
				}
				else
				{
					stoplossNumbericUpDown.Value = stopPip;
				}

				// Same blank-when-missing rule as the lot field, keyed on TrailPip.
				if (string.IsNullOrEmpty(currencyPair.TrailPip))
				{
					trailNumbericUpDown.Value = 0;
					((TextBox)this.trailNumbericUpDown.Controls[1]).Text = string.Empty;
				}
				else
				{
					trailNumbericUpDown.Value = trailPip;
				}

				// AcceptSpread.Trim() throws on a null string, and an out-of-range Value throws.
				// Either exception lands in the catch, which only blanks the displayed text.
				try
				{
					if (string.IsNullOrEmpty(currencyPair.AcceptSpread.Trim()))
					{
						nudAcceptSpread.Value = 0;
						((TextBox)this.nudAcceptSpread.Controls[1]).Text = string.Empty;
					}
					else
					{
						nudAcceptSpread.Value = acceptSpread;
					}
				}
				catch
				{
					((TextBox)this.nudAcceptSpread.Controls[1]).Text = string.Empty;
				}

			}

			// Runs whether or not a master record was found.
			this.InitDataControl();
		}

		/// <summary>
		/// An empty accept-spread text sets the numeric value to 0. After the screen has finished
		/// showing, every change is logged.
		/// </summary>
		private void txtAcceptSpread_TextChanged(object sender, EventArgs e)
		{
			// Assigning string.Empty to a text that is already empty leaves it as it is, so this
			// does not loop.
			if (string.IsNullOrEmpty(txtAcceptSpread.Text))
			{
				nudAcceptSpread.Value = 0;
				txtAcceptSpread.Text = string.Empty;
			}
			// m_isShowComplete keeps the value assignments made in initData from being logged.
			if (m_isShowComplete)
			{
				this.ExportLogInformation(js.bta(163354));
			}
		}
		#endregion

		#region UpdateLinkSettingLayout
		/// <summary>
		/// Only use == 3 shows the link combo box. Any other value hides it and resets it to index
		/// 0, so a hidden combo never keeps a non-default choice.
		/// </summary>
		public void UpdateLinkSettingLayout(int use)
		{
			if (use == 3)
			{
				this.cbCPLinkWithImage.Visible = true;
			}
			else
			{
				this.cbCPLinkWithImage.Visible = false;

				// Assigns only when the index differs, which avoids raising SelectedIndexChanged
				// for no change.
				if (cbCPLinkWithImage.SelectedIndex != 0)
				{
					this.cbCPLinkWithImage.SelectedIndex = 0;
				}
			}
		}
		#endregion

		#region Init Lot Data
		/// <summary>
		/// Spreads the configured lot sizes over the UI. The first goes to lot1Button, the second
		/// to lot2Button, and each later one becomes a context-menu item. Example: 5 settings give
		/// two buttons plus 3 menu items.
		/// </summary>
		public void InitLotData()
		{
			LotNumberSetting lotNumberSetting = LotNumberSetting.Instance();
			// Clears old items and hides all three buttons first, so calling this again after the
			// settings change rebuilds from scratch.
			contextMenuStripLot.Items.Clear();
			this.lot2Button.Visible = this.btnLotChooser.Visible = this.lot1Button.Visible = false;
			// i is declared outside the loop because its final value, the number of settings, is
			// used after the loop.
			int i;
			for (i = 0; i < lotNumberSetting.LstLotSetting.Count; i++)
			{
				switch (i)
				{
					case 0:
						this.lot1Button.Visible = true;
						lot1Button.Text = lotNumberSetting.LstLotSetting[i].ToString();
						break;
					case 1:
						this.lot2Button.Visible = true;
						lot2Button.Text = lotNumberSetting.LstLotSetting[i].ToString();
						break;
					default:
						{
							ToolStripMenuItem item = new ToolStripMenuItem();
							item.Text = lotNumberSetting.LstLotSetting[i].ToString();
							contextMenuStripLot.Items.Add(item);
							break;
						}
				}
			}
			// Only more than two settings produce menu items, so Items[0] exists here. Height =
			// item height times item count plus 5; for example 3 items of 22 px give 71.
			if (i > 2)
			{
				this.btnLotChooser.Visible = true;
				this.contextMenuStripLot.Height = this.contextMenuStripLot.Items[0].Height * this.contextMenuStripLot.Items.Count + 5;
			}
		}
		#endregion

		#region Init Data For Cross Order
		/// <summary>
		/// Inits the data for cross order.
		/// </summary>
		private void InitDataForCrossOrder()
		{
			try
			{
				this.crossOrderNoneRadButton.Text = Common.dicCrossOrder[2];
				// Tags hold the codes 2 (none) and 1 (yes); GetInuputOrderData reads them back as
				// the Straddle value and the order-kind input.
				this.crossOrderNoneRadButton.Tag = 2;

				this.crossOrderYesRadButton.Text = Common.dicCrossOrder[1];
				this.crossOrderYesRadButton.Tag = 1;

				// Only a saved value of 1 selects Yes; any other value selects None.
				if (InitValueSetting.Instance().CrossOrder == 1)
				{
					crossOrderYesRadButton.Checked = true;
				}
				else
				{
					crossOrderNoneRadButton.Checked = true;
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region Text Chanded Event
		/// <summary>
		/// Handles the KeyDown event of the nudCloseTrailMargin control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
		private void nudCloseTrailMargin_KeyDown(object sender, KeyEventArgs e)
		{
			// Saves the caret of txtTempTrailWidth before the key is handled, so
			// txtTempTrailWidth_TextChanged can restore it after rejecting the edit. startIndex is
			// shared by all three KeyDown handlers.
			this.startIndex = this.txtTempTrailWidth.SelectionStart;
		}

		/// <summary>
		/// Handles the KeyDown event of the nudCloseStopLossMargin control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
		private void nudCloseStopLossMargin_KeyDown(object sender, KeyEventArgs e)
		{
			// Same caret capture for the stop-width text box.
			this.startIndex = this.txtTempStopWidth.SelectionStart;
		}

		/// <summary>
		/// Handles the KeyDown event of the nudCloseLimitMargin control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
		private void nudCloseLimitMargin_KeyDown(object sender, KeyEventArgs e)
		{
			// Same caret capture for the limit-width text box.
			this.startIndex = this.txtTempLimitWidth.SelectionStart;
		}

		/// <summary>
		/// Handles the TextChanged event of the txtAllowSlip control.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void txtAllowSlip_TextChanged(object sender, System.EventArgs e)
		{
			// Same empty-to-zero and logging rule as txtAcceptSpread_TextChanged.
			if (string.IsNullOrEmpty(txtAllowSlip.Text))
			{
				allowedSlipNUpDown.Value = 0;

				txtAllowSlip.Text = string.Empty;
			}
			if (m_isShowComplete)
			{
				this.ExportLogInformation(js.bta(163541));
			}
		}

		/// <summary>
		/// Same empty-to-zero rule, applied to the lot number and lotNumberNUpDown, with its own
		/// log text.
		/// </summary>
		private void txtLotNumber_TextChanged(object sender, System.EventArgs e)
		{
			if (string.IsNullOrEmpty(txtLotNumber.Text))
			{
				lotNumberNUpDown.Value = 0;

				txtLotNumber.Text = string.Empty;
			}
			if (m_isShowComplete)
			{
				this.ExportLogInformation(js.bta(159957));
			}
		}

		/// <summary>
		/// Handles the TextChanged event of the txtTempTrailWidth control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
		{
			// strTempTrailWidth holds the last accepted text. Reverting to it raises TextChanged
			// again, and this guard then stops that second call.
			if (txtTempTrailWidth.Text != strTempTrailWidth)
			{
				// The trail text is checked only while its numeric control has focus. Changes made
				// in code while it is unfocused are neither checked nor stored as accepted.
				if (trailNumbericUpDown.Focused)
				{
					// Rex Expression
					string strText = ((TextBox)sender).Text;
					// Builds the Regex from strExpTrailWidth, the pattern set in initData from the
					// pair's decimal digits.
					System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(this.strExpTrailWidth);
					bool ret = reg.IsMatch(strText);
					if (!ret)
					{
						// Rejects the edit by putting back the last accepted text and then the
						// caret saved in KeyDown.
						txtTempTrailWidth.Text = strTempTrailWidth;
						txtTempTrailWidth.SelectionStart = this.startIndex;
					}
					else
					{
						// Stores the matched text as the new accepted value before the empty
						// check, so clearing the field counts as accepted.
						strTempTrailWidth = txtTempTrailWidth.Text;
						if (txtTempTrailWidth.Text == string.Empty)
						{
							// An accepted empty text also resets the numeric value to 0.
							trailNumbericUpDown.Value = 0;
							txtTempTrailWidth.Text = string.Empty;
						}

					}
				}
			}
		}

		/// <summary>
		/// Handles the TextChanged event of the txtTempStopWidth control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void txtTempStopWidth_TextChanged(object sender, EventArgs e)
		{
			// Same accept-or-revert rule as the trail handler, but with no focus condition, so it
			// checks every change to the stop-width text.
			if (txtTempStopWidth.Text != strTempStopWidth)
			{
				// Rex Expression
				string strText = ((TextBox)sender).Text;
				// The pattern was built in initData; if the text changes before initData sets it,
				// Regex throws on a null pattern.
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(this.strExpStopWidth);
				bool ret = reg.IsMatch(strText);
				if (!ret)
				{
					// Reverting raises TextChanged again; the outer inequality check ends that
					// recursion.
					txtTempStopWidth.Text = strTempStopWidth;
					txtTempStopWidth.SelectionStart = this.startIndex;
				}
				else
				{
					// The accepted text is kept as the baseline that later edits revert to.
					strTempStopWidth = txtTempStopWidth.Text;
					if (txtTempStopWidth.Text == string.Empty)
					{
						// An empty accepted text zeroes the stop-loss control.
						stoplossNumbericUpDown.Value = 0;
						txtTempStopWidth.Text = string.Empty;
					}

				}
			}
		}

		/// <summary>
		/// Handles the TextChanged event of the txtTempLimitWidth control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void txtTempLimitWidth_TextChanged(object sender, EventArgs e)
		{
			// Same accept-or-revert rule, applied to the limit width.
			if (txtTempLimitWidth.Text != strTempLimitWidth)
			{
				// Rex Expression
				string strText = ((TextBox)sender).Text;
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(this.strExpLimitWidth);
				bool ret = reg.IsMatch(strText);
				if (!ret)
				{
					// Restores the last accepted limit text and the caret saved by
					// nudCloseLimitMargin_KeyDown.
					txtTempLimitWidth.Text = strTempLimitWidth;
					txtTempLimitWidth.SelectionStart = this.startIndex;
				}
				else
				{
					// A matching text becomes the new accepted baseline.
					strTempLimitWidth = txtTempLimitWidth.Text;
					if (txtTempLimitWidth.Text == string.Empty)
					{
						// An empty accepted text zeroes the limit control.
						limitNumbericUpDown.Value = 0;
						txtTempLimitWidth.Text = string.Empty;
					}
				}
			}
		}
		#endregion
		
		#region Inuput Order Data
		/// <summary>
		/// Gets the inuput order data.
		/// </summary>
		/// <param name="orderData">The order data.</param>
		/// <returns>InputOrder.</returns>
		private InputOrder GetInuputOrderData(OrderData orderData)
		{
			// Order of steps matters here: OrderType is first set from the sub-ID group and may
			// then be overwritten by a positive ExeCondition.
			InputOrder inputOrder = new InputOrder();
			inputOrder.OrderSubId = orderData.OrderSubID.ToString();
			// Straddle is the Tag of the checked radio button, "1" for yes and "2" otherwise.
			inputOrder.Straddle = crossOrderYesRadButton.Checked ? crossOrderYesRadButton.Tag.ToString() : crossOrderNoneRadButton.Tag.ToString();
			inputOrder.SymbolCode = m_SymbolCode;
			inputOrder.OrderQty = orderData.LotNumber.ToString();

			// Sub-IDs 2, 7 and 8 get OrderType "2" together with slippage, accept spread, rate and
			// the client tick id and time.
			if (orderData.OrderSubID == 2 || orderData.OrderSubID == 7 || orderData.OrderSubID == 8)
			{
				inputOrder.OrderType = 2.ToString();
				inputOrder.SlippagePrice = orderData.AllowedSlip;
				inputOrder.AcceptSpread = orderData.AcceptSpread;
				inputOrder.Price = orderData.Rate;
				inputOrder.ClientTickId = orderData.seqNumber;
				inputOrder.ClientTickCalcDateTime = orderData.calcTime;
			}
			// Only sub-IDs 10, 14 and 15 carry PipSpread.
			if (orderData.OrderSubID == 10 || orderData.OrderSubID == 14 || orderData.OrderSubID == 15)
			{
				inputOrder.PipSpread = orderData.PipSpread;
			}

			// Any positive ExeCondition replaces OrderType with its own code. For example, sub-ID
			// 2 with ExeCondition 9 sends "9", not "2".
			if (orderData.ExeCondition > 0)
			{
				inputOrder.OrderType = orderData.ExeCondition.ToString();
			}
			// Conditions 2 and 11 send Rate as Price, except for sub-IDs 14 and 15.
			if (orderData.ExeCondition == 2 || orderData.ExeCondition == 11)
			{
				if (orderData.OrderSubID != 14 && orderData.OrderSubID != 15)
				{
					inputOrder.Price = orderData.Rate; // Logic OrderSubID
				}
			}
			// Conditions 3, 17 and 12 send Rate as TriggerPrice instead.
			if (orderData.ExeCondition == 3 || orderData.ExeCondition == 17 || orderData.ExeCondition == 12)
			{
				inputOrder.TriggerPrice = orderData.Rate; // Logic OrderSubID
			}
			// Condition 9 sends the trail width as AdjPrice.
			if (orderData.ExeCondition == 9)
			{
				inputOrder.AdjPrice = orderData.Trail; // Logic OrderSubID
			}
			// Conditions 2, 3, 17 and 9 carry an expiration type, which sub-ID 15 leaves out.
			// Conditions 10, 11 and 12 instead carry an explicit date and time from SpecTime.
			if (orderData.ExeCondition == 2 || orderData.ExeCondition == 3 || orderData.ExeCondition == 17 || orderData.ExeCondition == 9)
			{
				if (orderData.OrderSubID != 15)
				{
					inputOrder.OrderExpireType = orderData.ExpirationType.ToString(); // Logic OrderSubID
				}
				// Expiration type 8 also needs ExpirationDate. Nullable .Value throws
				// InvalidOperationException if it is null.
				if (orderData.ExpirationType == 8)
				{
					inputOrder.OrderExpireDate = orderData.ExpirationDate.Value.ToString("yyyyMMdd", DateTexts.Culture); // Logic OrderSubID
				}
			}
			else if (orderData.ExeCondition == 10 || orderData.ExeCondition == 11 || orderData.ExeCondition == 12)
			{
				// SpecTime must have a value for conditions 10 to 12, or .Value throws. The date
				// goes out as yyyyMMdd.
				inputOrder.OrderExpireDate = orderData.SpecTime.Value.ToString("yyyyMMdd", DateTexts.Culture); // Logic OrderSubID
				inputOrder.OrderExpireTime = orderData.SpecTime.Value.ToString(js.bta(159890));
			}

			inputOrder.Side = orderData.SellBuyType.ToString(); // Logic OrderSubID
			// The open/close kind comes from CommonUtility.GetOrderKind, using the numeric
			// cross-order tag (1 or 2) and the sub-ID.
			inputOrder.OpenClose = CommonUtility.GetOrderKind(int.Parse(crossOrderYesRadButton.Checked ? crossOrderYesRadButton.Tag.ToString()
																			 : crossOrderNoneRadButton.Tag.ToString()), orderData.OrderSubID).ToString(); // Logic OrderSubID
			return inputOrder;
		}
		#endregion

		#region Init Panel
		/// <summary>
		/// Rebuilds lstPositionStore and the buy/sell summary from the stored position list for
		/// m_SymbolCode. Each side gets a lot total, a lot-weighted average price, pips against the
		/// live rate and a profit/loss total, followed by the total label and the settle buttons.
		/// </summary>
		private void InitPanel()
		{
			// Init Buy-Sell panel
			
			var lstPosition = RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos;
			// Becomes true when at least one position passes the filters; otherwise the labels are
			// blanked and the buttons disabled.
			bool isSetControlValues = false;

			int sellTotalLotNumber = 0;
			double sellAveragePrices = 0;
			int sellTotalOfPip = 0;
			int sellTotalOfProfitAndLoss = 0;
			
			int buyTotalLotNumber = 0;
			int buyTotalOfPip = 0;
			int buyTotalOfProfitAndLoss = 0;
			double buyAveragePrices = 0;

			// When the list is null, the store and labels are left as they are; only the total
			// label below is set, to 0.
			if (lstPosition != null)
			{
				// The store is cleared and refilled with exactly the positions that pass the
				// filters; UpdatePanelRatePush later updates these entries in place.
				lstPositionStore.Clear();
				for (int i = 0; i < lstPosition.Count; i++)
				{
					if (m_SymbolCode == lstPosition[i].SymbolCode)
					{
						// summaryType 0 includes every position of the pair; any other value
						// includes only positions whose PositionLockStatus is "2".
						if (summaryType == 0)
						{
							// All position
							lstPositionStore.Add(lstPosition[i]);
							isSetControlValues = true;
							// Positions whose Side equals this value count as buy; all others
							// count as sell.
							if (lstPosition[i].Side == js.bta(161781))
							{
								// int.Parse and decimal.Parse throw on malformed quantity, pip or
								// profit strings. Each position's pip times quantity is truncated
								// to int before it is added.
								buyTotalLotNumber = buyTotalLotNumber + int.Parse(lstPosition[i].ExitPossibleQty);
								buyTotalOfPip = buyTotalOfPip + (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
								buyTotalOfProfitAndLoss = buyTotalOfProfitAndLoss + int.Parse(lstPosition[i].TotalProfitLoss);
								// Adds price times quantity, so dividing by total lots later gives
								// a lot-weighted average.
								buyAveragePrices = buyAveragePrices + double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
							}
							else
							{
								sellTotalLotNumber = sellTotalLotNumber + int.Parse(lstPosition[i].ExitPossibleQty);
								sellTotalOfPip = sellTotalOfPip + (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
								sellTotalOfProfitAndLoss = sellTotalOfProfitAndLoss + int.Parse(lstPosition[i].TotalProfitLoss);
								sellAveragePrices = sellAveragePrices + double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
							}
						}
						else if (lstPosition[i].PositionLockStatus == 2.ToString())
						{
							lstPositionStore.Add(lstPosition[i]);
							isSetControlValues = true;
							if (lstPosition[i].Side == js.bta(161781))
							{
								buyTotalLotNumber = buyTotalLotNumber + int.Parse(lstPosition[i].ExitPossibleQty);
								buyTotalOfPip = buyTotalOfPip + (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
								buyTotalOfProfitAndLoss = buyTotalOfProfitAndLoss + int.Parse(lstPosition[i].TotalProfitLoss);
								buyAveragePrices = buyAveragePrices + double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
							}
							else
							{
								sellTotalLotNumber = sellTotalLotNumber + int.Parse(lstPosition[i].ExitPossibleQty);
								sellTotalOfPip = sellTotalOfPip + (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
								sellTotalOfProfitAndLoss = sellTotalOfProfitAndLoss + int.Parse(lstPosition[i].TotalProfitLoss);
								sellAveragePrices = sellAveragePrices + double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
							}
						}
					}
				}
				// Divides only when that side has lots, which avoids division by zero; a side with
				// no lots keeps an average of 0.
				if (isSetControlValues)
				{
					if (sellTotalLotNumber > 0)
					{
						// Floor of the weighted pip sum over lots. Example: sum -7 over 2 lots
						// gives -4, not -3.
						sellTotalOfPip = (int)Math.Floor((double)sellTotalOfPip / (double)sellTotalLotNumber);
						sellAveragePrices = sellAveragePrices / (double)sellTotalLotNumber;
						// Example: 2 lots at 1.2345 and 3 at 1.2355 give 6.1755 / 5 = 1.2351. The
						// 1e-08 keeps a value like 1.235099999 from truncating down to 1.2350 at 4
						// digits.
						sellAveragePrices = (Math.Truncate((sellAveragePrices + 1e-08) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit));
					}
					if (buyTotalLotNumber > 0)
					{
						buyTotalOfPip = (int)Math.Floor((double)buyTotalOfPip / (double)buyTotalLotNumber);
						buyAveragePrices = buyAveragePrices / (double)buyTotalLotNumber;
						buyAveragePrices = (Math.Truncate((buyAveragePrices + 1e-08) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit));
					}

					/** Set values for Sell controls*/
					if (sellTotalLotNumber != 0)
					{
						// Nonzero lots go through double and the configured format string with
						// invariant culture; zero stays a plain "0".
						lbSellLot.Text = double.Parse(sellTotalLotNumber.ToString()).ToString(js.bta(161761), CultureInfo.InvariantCulture);
					}
					else
					{
						lbSellLot.Text = sellTotalLotNumber.ToString();
					}
					lbSellAverage.Text = string.Format(m_FormaParser, sellAveragePrices);
					if (sellTotalLotNumber != 0)
					{
						// Without a streaming control the pip label keeps its previous text.
						if (ctr_Streaming != null)
						{
							// For sells, pips = (average - ask) × 10^digits, rounded. Example:
							// average 1.2351, ask 1.2341, 4 digits gives 10.
							double sellPips = Math.Round((sellAveragePrices - ctr_Streaming.AskRate) * Math.Pow(10, m_DecimalDegit));
							lbSellPip.Text = sellPips.ToString().ToNumberFormat();
						}
					}
					else
					{
						lbSellPip.Text = js.bta(161715);
					}
					// The text is parsed back to pick a colour (negative, zero or positive), so
					// the formatted text must still parse as a decimal.
					if (!string.IsNullOrEmpty(lbSellPip.Text))
					{
						decimal sellPip = decimal.Parse(lbSellPip.Text);
						if (sellPip < 0)
						{
							lbSellPip.ForeColor = this.minusValueTextColor;
						}
						else if (sellPip == 0)
						{
							lbSellPip.ForeColor = this.zeroValueTextColor;
						}
						else
						{
							lbSellPip.ForeColor = this.plusValueTextColor;
						}
					}
					// Same formatting rule as the lot label, applied to the sell profit/loss.
					if (sellTotalOfProfitAndLoss != 0)
					{
						lbSellProfitOrLoss.Text = double.Parse(sellTotalOfProfitAndLoss.ToString()).ToString(js.bta(161761), CultureInfo.InvariantCulture);
					}
					else
					{
						lbSellProfitOrLoss.Text = sellTotalOfProfitAndLoss.ToString();
					}
					// The colour rule matches the pip label's.
					if (sellTotalOfProfitAndLoss < 0)
					{
						lbSellProfitOrLoss.ForeColor = this.minusValueTextColor;
					}
					else if (sellTotalOfProfitAndLoss == 0)
					{
						lbSellProfitOrLoss.ForeColor = this.zeroValueTextColor;
					}
					else
					{
						lbSellProfitOrLoss.ForeColor = this.plusValueTextColor;
					}

					/** Set values for Buy controls*/
					if (buyTotalLotNumber != 0)
					{
						// Buy lot label, formatted like the sell side.
						lbBuyLot.Text = double.Parse(buyTotalLotNumber.ToString()).ToString(js.bta(161761), CultureInfo.InvariantCulture);
					}
					else
					{
						lbBuyLot.Text = buyTotalLotNumber.ToString();
					}
					// The buy average is shown with the same m_FormaParser format as the sell
					// average.
					lbBuyAverage.Text = string.Format(m_FormaParser, buyAveragePrices);
					if (buyTotalLotNumber != 0)
					{
						if (ctr_Streaming != null)
						{
							// For buys, pips = (bid - average) × 10^digits, rounded. Example: bid
							// 1.2361, average 1.2351, 4 digits gives 10.
							double buyPips = Math.Round((ctr_Streaming.BidRate - buyAveragePrices) * Math.Pow(10, m_DecimalDegit));
							lbBuyPip.Text = buyPips.ToString().ToNumberFormat();
						}
					}
					else
					{
						lbBuyPip.Text = js.bta(161715);
					}
					// The colour is picked from the parsed buy pip text, the same way as on the
					// sell side.
					if (!string.IsNullOrEmpty(lbBuyPip.Text))
					{
						decimal buyPip = decimal.Parse(lbBuyPip.Text);
						if (buyPip < 0)
						{
							lbBuyPip.ForeColor = this.minusValueTextColor;
						}
						else if (buyPip == 0)
						{
							lbBuyPip.ForeColor = this.zeroValueTextColor;
						}
						else
						{
							lbBuyPip.ForeColor = this.plusValueTextColor;
						}
					}
					// Buy profit/loss uses the same format and colour rules as the sell side.
					if (buyTotalOfProfitAndLoss != 0)
					{
						lbBuyProfitOrLoss.Text = double.Parse(buyTotalOfProfitAndLoss.ToString()).ToString(js.bta(161761), CultureInfo.InvariantCulture);
					}
					else
					{
						lbBuyProfitOrLoss.Text = buyTotalOfProfitAndLoss.ToString();
					}
					if (buyTotalOfProfitAndLoss < 0)
					{
						lbBuyProfitOrLoss.ForeColor = this.minusValueTextColor;
					}
					else if (buyTotalOfProfitAndLoss == 0)
					{
						lbBuyProfitOrLoss.ForeColor = this.zeroValueTextColor;
					}
					else
					{
						lbBuyProfitOrLoss.ForeColor = this.plusValueTextColor;
					}

					// The all-settle button depends only on the QuickOrderSetting value, not on
					// the position totals.
					if (QuickOrderSetting.Instance().SetOrderSubID == 1)
					{
						this.btnAllSettleOrder.Enabled = true;
					}
					else
					{
						this.btnAllSettleOrder.Enabled = false;
					}
					// A side with lots enables its settle and doten buttons and colours doten
					// yellow; a side without lots disables them and colours doten yellow-green.
					if (sellTotalLotNumber > 0)
					{
						this.btnSellSettleOrder.Enabled = true;
						this.btnSellDoten.BackColor = Color.Yellow;
						this.btnSellDoten.Enabled = true;
					}
					else
					{
						this.btnSellSettleOrder.Enabled = false;
						this.btnSellDoten.BackColor = Color.YellowGreen;
						this.btnSellDoten.Enabled = false;
					}
					// The same enable and colour rule for the buy side.
					if (buyTotalLotNumber > 0)
					{
						this.btnBuySettleOrder.Enabled = true;
						this.btnBuyDoten.BackColor = Color.Yellow;
						this.btnBuyDoten.Enabled = true;
					}
					else
					{
						this.btnBuySettleOrder.Enabled = false;
						this.btnBuyDoten.BackColor = Color.YellowGreen;
						this.btnBuyDoten.Enabled = false;
					}
				}
				else
				{
					// Clear data
					lbBuyAverage.Text = "";
					// Reached when positions exist but none match this pair and filter.
					lbBuyLot.Text = "";
					lbBuyPip.Text = "";
					lbBuyProfitOrLoss.Text = "";

					lbSellAverage.Text = "";
					lbSellLot.Text = "";
					lbSellPip.Text = "";
					lbSellProfitOrLoss.Text = "";
					// The button colours are left as they were; only Enabled changes here.
					this.btnAllSettleOrder.Enabled = false;
					this.btnSellSettleOrder.Enabled = false;
					this.btnBuySettleOrder.Enabled = false;
					this.btnSellDoten.Enabled = false;
					this.btnBuyDoten.Enabled = false;
				}
			}

			/** Set total label */
			int totalLoss = sellTotalOfProfitAndLoss + buyTotalOfProfitAndLoss;
			// Runs after the null check, so the total is always refreshed, as 0 when no list
			// exists. The sign picks the colour below.
			totalLabel.Text = string.Format(js.bta(161685), totalLoss);
			if (totalLoss < 0)
			{
				totalLabel.ForeColor = this.minusValueTextColor;
			}
			else if (totalLoss == 0)
			{
				totalLabel.ForeColor = this.zeroValueTextColor;
			}
			else
			{
				totalLabel.ForeColor = this.plusValueTextColor;
			}

		}
		#endregion
		#region updatePanelRatePush
		/// <summary>
		/// Refreshes the summary from pushed position updates. Each pushed entry that matches an
		/// entry in lstPositionStore by PositionId replaces it at the same index. Totals are
		/// computed from the pushed array alone, using the same filters and arithmetic as
		/// InitPanel.
		/// </summary>
		private void UpdatePanelRatePush(PositionSearch[] lstPosition)
		{
			// Init Buy-Sell panel
			bool isSetControlValues = false;

			// When the array is null or nothing matches, no label, button or total is changed, so
			// the previous display stays.
			int sellTotalLotNumber = 0;
			double sellAveragePrices = 0;
			int sellTotalOfPip = 0;
			int sellTotalOfProfitAndLoss = 0;

			int buyTotalLotNumber = 0;
			int buyTotalOfPip = 0;
			int buyTotalOfProfitAndLoss = 0;
			double buyAveragePrices = 0;

			if (lstPosition != null)
			{
				for (int i = 0; i < lstPosition.Length; i++)
				{
					if (m_SymbolCode == lstPosition[i].SymbolCode)
					{
						if (summaryType == 0)
						{
							// All position

							isSetControlValues = true;
							// RemoveAt followed by Insert at the same j keeps the store's order.
							// Pushed positions not already in the store are not added.
							for (int j = 0; j < lstPositionStore.Count; j++)
							{
								if (lstPosition[i].PositionId.Equals(lstPositionStore[j].PositionId))
								{
									lstPositionStore.RemoveAt(j);
									lstPositionStore.Insert(j, lstPosition[i]);
								}
							}
							// Here a buy is a Side of "1"; anything else counts as sell.
							if (lstPosition[i].Side == 1.ToString())
							{
								buyTotalLotNumber = buyTotalLotNumber + int.Parse(lstPosition[i].ExitPossibleQty);
								buyTotalOfPip = buyTotalOfPip + (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
								buyTotalOfProfitAndLoss = buyTotalOfProfitAndLoss + int.Parse(lstPosition[i].TotalProfitLoss);
								buyAveragePrices = buyAveragePrices + double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
							}
							else
							{
								sellTotalLotNumber = sellTotalLotNumber + int.Parse(lstPosition[i].ExitPossibleQty);
								sellTotalOfPip = sellTotalOfPip + (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
								sellTotalOfProfitAndLoss = sellTotalOfProfitAndLoss + int.Parse(lstPosition[i].TotalProfitLoss);
								sellAveragePrices = sellAveragePrices + double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
							}
						}
						else if (lstPosition[i].PositionLockStatus == 2.ToString())
						{
							// The locked-only path (status "2") does the same store replacement
							// and totals.
							isSetControlValues = true;
							for (int j = 0; j < lstPositionStore.Count; j++)
							{
								if (lstPosition[i].PositionId.Equals(lstPositionStore[j].PositionId))
								{
									lstPositionStore.RemoveAt(j);
									lstPositionStore.Insert(j, lstPosition[i]);
								}
							}
							if (lstPosition[i].Side == 1.ToString())
							{
								buyTotalLotNumber = buyTotalLotNumber + int.Parse(lstPosition[i].ExitPossibleQty);
								buyTotalOfPip = buyTotalOfPip + (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
								buyTotalOfProfitAndLoss = buyTotalOfProfitAndLoss + int.Parse(lstPosition[i].TotalProfitLoss);
								buyAveragePrices = buyAveragePrices + double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
							}
							else
							{
								sellTotalLotNumber = sellTotalLotNumber + int.Parse(lstPosition[i].ExitPossibleQty);
								sellTotalOfPip = sellTotalOfPip + (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
								sellTotalOfProfitAndLoss = sellTotalOfProfitAndLoss + int.Parse(lstPosition[i].TotalProfitLoss);
								sellAveragePrices = sellAveragePrices + double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
							}
						}
					}
				}
				// The averages use the same division, truncation and 1e-08 nudge as InitPanel.
				if (isSetControlValues)
				{
					if (sellTotalLotNumber > 0)
					{
						sellTotalOfPip = (int)Math.Floor((double)sellTotalOfPip / (double)sellTotalLotNumber);
						sellAveragePrices = sellAveragePrices / (double)sellTotalLotNumber;
						sellAveragePrices = (Math.Truncate((sellAveragePrices + 1e-08) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit));
					}
					if (buyTotalLotNumber > 0)
					{
						buyTotalOfPip = (int)Math.Floor((double)buyTotalOfPip / (double)buyTotalLotNumber);
						buyAveragePrices = buyAveragePrices / (double)buyTotalLotNumber;
						buyAveragePrices = (Math.Truncate((buyAveragePrices + 1e-08) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit));
					}

					/** Set values for Sell controls*/
					lbSellLot.Text = sellTotalLotNumber != 0 ? sellTotalLotNumber.ToString().ToNumberFormat() : sellTotalLotNumber.ToString();
					// Unlike InitPanel, lot and profit/loss labels are formatted with
					// ToNumberFormat, and zero again stays a plain "0".
					lbSellAverage.Text = string.Format(m_FormaParser, sellAveragePrices);
					// Pips are recomputed against the current ask only when a streaming control is
					// present.
					if (sellTotalLotNumber != 0)
					{
						if (ctr_Streaming != null)
						{
							double sellPips = Math.Round((sellAveragePrices - ctr_Streaming.AskRate) * Math.Pow(10, m_DecimalDegit));
							lbSellPip.Text = sellPips.ToString().ToNumberFormat();
						}
					}
					else
					{
						// A side with no lots gets this fixed text, which is then parsed for its
						// colour.
						lbSellPip.Text = js.bta(157867);
					}
					if (!string.IsNullOrEmpty(lbSellPip.Text))
					{
						decimal sellPip = decimal.Parse(lbSellPip.Text);
						if (sellPip < 0)
						{
							lbSellPip.ForeColor = this.minusValueTextColor;
						}
						else if (sellPip == 0)
						{
							lbSellPip.ForeColor = this.zeroValueTextColor;
						}
						else
						{
							lbSellPip.ForeColor = this.plusValueTextColor;
						}
					}

					// Sell profit/loss colour follows its sign.
					lbSellProfitOrLoss.Text = sellTotalOfProfitAndLoss != 0 ? sellTotalOfProfitAndLoss.ToString().ToNumberFormat() : sellTotalOfProfitAndLoss.ToString();
					if (sellTotalOfProfitAndLoss < 0)
					{
						lbSellProfitOrLoss.ForeColor = this.minusValueTextColor;
					}
					else if (sellTotalOfProfitAndLoss == 0)
					{
						lbSellProfitOrLoss.ForeColor = this.zeroValueTextColor;
					}
					else
					{
						lbSellProfitOrLoss.ForeColor = this.plusValueTextColor;
					}

					/** Set values for Buy controls*/
					lbBuyLot.Text = buyTotalLotNumber != 0 ? buyTotalLotNumber.ToString().ToNumberFormat() : buyTotalLotNumber.ToString();
					// Buy average uses the shared format string.
					lbBuyAverage.Text = string.Format(m_FormaParser, buyAveragePrices);
					if (buyTotalLotNumber != 0)
					{
						if (ctr_Streaming != null)
						{
							// Buy pips = (bid - average) × 10^digits, rounded, as in InitPanel.
							double buyPips = Math.Round((ctr_Streaming.BidRate - buyAveragePrices) * Math.Pow(10, m_DecimalDegit));
							lbBuyPip.Text = buyPips.ToString().ToNumberFormat();
						}
					}
					else
					{
						lbBuyPip.Text = js.bta(157867);
					}
					if (!string.IsNullOrEmpty(lbBuyPip.Text))
					{
						decimal buyPip = decimal.Parse(lbBuyPip.Text);
						if (buyPip < 0)
						{
							lbBuyPip.ForeColor = this.minusValueTextColor;
						}
						else if (buyPip == 0)
						{
							lbBuyPip.ForeColor = this.zeroValueTextColor;
						}
						else
						{
							lbBuyPip.ForeColor = this.plusValueTextColor;
						}
					}
					// Buy profit/loss text and colour follow the same rules as the sell side.
					lbBuyProfitOrLoss.Text = buyTotalOfProfitAndLoss != 0 ? buyTotalOfProfitAndLoss.ToString().ToNumberFormat() : buyTotalOfProfitAndLoss.ToString();
					if (buyTotalOfProfitAndLoss < 0)
					{
						lbBuyProfitOrLoss.ForeColor = this.minusValueTextColor;
					}
					else if (buyTotalOfProfitAndLoss == 0)
					{
						lbBuyProfitOrLoss.ForeColor = this.zeroValueTextColor;
					}
					else
					{
						lbBuyProfitOrLoss.ForeColor = this.plusValueTextColor;
					}

					/** Set total label */
					int totalLoss = sellTotalOfProfitAndLoss + buyTotalOfProfitAndLoss;
					// Unlike InitPanel, the total label here is updated only when at least one
					// pushed position matched.
					totalLabel.Text = string.Format(js.bta(157869), totalLoss);
					if (totalLoss < 0)
					{
						totalLabel.ForeColor = this.minusValueTextColor;
					}
					else if (totalLoss == 0)
					{
						totalLabel.ForeColor = this.zeroValueTextColor;
					}
					else
					{
						totalLabel.ForeColor = this.plusValueTextColor;
					}
				}
			}
		}
		#endregion
	}
}
