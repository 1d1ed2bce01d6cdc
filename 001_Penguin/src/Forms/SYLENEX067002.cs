/*
 * Quick-order form logic that sets up the order inputs for the selected currency pair, checks what
 * the user types, turns entered order data into API requests, sends them on a background worker
 * and handles the server reply. initData sets the lot, slip, spread, limit, stop and trail
 * defaults from the pair's master record. It builds the regex patterns and attaches the
 * TextChanged and KeyDown handlers. The KeyDown handlers save the caret position in the shared
 * startIndex, and the width validators use it when they put back the last accepted text, held in
 * the strTemp fields. GetInuputOrderData maps one OrderData to an InputOrder. bgwOrder_DoWork
 * sends the list, and bgwOrder_RunWorkerCompleted either starts watching the returned transaction
 * IDs or shows an error and calls Stop.
 */
using Penguin.AppCode;
using ExpirationType = Penguin.AppCode.Common.Expiration;
using OrderSubID = Penguin.AppCode.Common.OrderSubID;
using ExecutionCondition = Penguin.AppCode.Common.OrderType;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Data;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public partial class HRSFX067002 : OrderForm, IQuickOrder
    {
        /// <summary>
        /// Update color setting
        /// </summary>
        private void updateColorSetting()
        {
            // A parse failure on any label below ends the method early, so the labels after it
            // keep their old colors. The catch only writes the message to the console.
            try
            {
                // The streaming control reloads its default colors and is invalidated so it
                // redraws with them.
                if (ctr_Streaming != null)
                {
                    ctr_Streaming.initDefaultColors();
                    ctr_Streaming.Invalidate();
                }
                // Lot and average labels show no sign, so they always take the common text color.
                if (lbSellLot != null)
                {
                    lbSellLot.ForeColor = commonTextColor;
                }
                if (lbBuyLot != null)
                {
                    lbBuyLot.ForeColor = commonTextColor;
                }
                if (lbSellAverage != null)
                {
                    lbSellAverage.ForeColor = commonTextColor;
                }
                if (lbBuyAverage != null)
                {
                    lbBuyAverage.ForeColor = commonTextColor;
                }

                // Pip text is parsed as decimal and colored by sign: "-0.5" takes the minus color,
                // "0" the zero color, "1.2" the plus color. Empty text is skipped, so the label
                // keeps whatever color it had.
                if (lbSellPip != null && !string.IsNullOrEmpty(lbSellPip.Text))
                {
                    decimal iValue = decimal.Parse(lbSellPip.Text);
                    if (iValue < 0)
                    {
                        lbSellPip.ForeColor = minusValueTextColor;
                    }
                    else if (iValue == 0)
                    {
                        lbSellPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbSellPip.ForeColor = plusValueTextColor;
                    }
                }

                if (lbSellProfitOrLoss != null && !string.IsNullOrEmpty(lbSellProfitOrLoss.Text))
                {
                    // Profit or loss text must be a plain integer. Text such as "12.5" makes
                    // Int32.Parse throw, and the catch then skips the buy-side labels.
                    int iValue = Int32.Parse(lbSellProfitOrLoss.Text);
                    if (iValue < 0)
                    {
                        lbSellProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (iValue == 0)
                    {
                        lbSellProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbSellProfitOrLoss.ForeColor = plusValueTextColor;
                    }
                }

                // The buy-side pip label follows the same decimal sign rule as the sell side.
                if (lbBuyPip != null && !string.IsNullOrEmpty(lbBuyPip.Text))
                {
                    decimal iValue = decimal.Parse(lbBuyPip.Text);
                    if (iValue < 0)
                    {
                        lbBuyPip.ForeColor = minusValueTextColor;
                    }
                    else if (iValue == 0)
                    {
                        lbBuyPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbBuyPip.ForeColor = plusValueTextColor;
                    }
                }

                // The buy-side profit or loss label follows the same integer sign rule as the sell
                // side.
                if (lbBuyProfitOrLoss != null && !string.IsNullOrEmpty(lbBuyProfitOrLoss.Text))
                {
                    int iValue = Int32.Parse(lbBuyProfitOrLoss.Text);
                    if (iValue < 0)
                    {
                        lbBuyProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (iValue == 0)
                    {
                        lbBuyProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbBuyProfitOrLoss.ForeColor = plusValueTextColor;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: Cannot update color form: " + ex.Message);
            }
        }

        /// <summary>
        /// Init combobox control
        /// </summary>
        private void initData()
        {
            // Init combobox
            currencyPairComboBox.SelectedIndexChanged += new EventHandler(currencyPairComboBox_SelectedIndexChanged);
            InitDataForCbbCurrencyPair(true);

            // Init cross order control
            InitDataForCrossOrder();

            // Init Lot data
            InitLotData();

            // Default value for Trailing width
            int iDefaultLeftDecimalPlace = 9;
            // The right-hand default of 7 is reduced below by the pair's effective digits for the
            // trail pattern. The left default of 9 goes into both the limit and stop patterns.
            int iDefaultRightDecimalPlace = 7;
            // The limit and stop patterns do not depend on the pair. The trail pattern is built
            // only when the pair is found in the master list.
            strExpLimitWidth = MasterMessages.STRING_FORMAT_NUMBER.Replace(MasterStrings.STRING_NUMBER_LEFT, iDefaultLeftDecimalPlace.ToString());
            strExpStopWidth = MasterMessages.STRING_FORMAT_NUMBER.Replace(MasterStrings.STRING_NUMBER_LEFT, iDefaultLeftDecimalPlace.ToString());

            // Each of these handlers sets its up-down value to 0 when the text is cleared, and
            // logs the change once m_isShowComplete is true.
            txtLotNumber.TextChanged += new EventHandler(txtLotNumber_TextChanged);
            txtAllowSlip.TextChanged += new EventHandler(txtAllowSlip_TextChanged);
            txtAcceptSpread.TextChanged += new EventHandler(txtAcceptSpread_TextChanged);

            // These validators check typed text against the strExp patterns built above, so they
            // are attached only after those patterns are assigned.
            txtTempLimitWidth.TextChanged += new EventHandler(txtTempLimitWidth_TextChanged);
            txtTempStopWidth.TextChanged += new EventHandler(txtTempStopWidth_TextChanged);
            txtTempTrailWidth.TextChanged += new EventHandler(txtTempTrailWidth_TextChanged);

            // KeyDown runs before the text changes, so the caret position saved here is where the
            // validator puts the caret back when it rejects the new text.
            limitNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseLimitMargin_KeyDown);
            stoplossNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseStopLossMargin_KeyDown);
            trailNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseTrailMargin_KeyDown);


            // These start at 0, and decimal.TryParse leaves 0 when parsing fails or the source is
            // null, so bad or missing settings turn into 0.
            decimal decStardardLotNumber = 0;
            decimal dAllowedSlip = 0;
            decimal dAcceptSpread = 0;
            decimal dLimitPip = 0;
            decimal dStopPip = 0;
            decimal dTrailPip = 0;

            CURRENCYPAIR curTemp = null;
            // The pair is looked up by m_SymbolCode. If it is not found, FindIndex returns -1,
            // curTemp stays null and none of the per-pair defaults below are applied.
            int iPos = CurencyPairs.Instance().Master.FindIndex(cur => cur.SymbolCode == m_SymbolCode);
            if (iPos >= 0)
            {
                curTemp = CurencyPairs.Instance().Master[iPos];
                // DecimalEffectiveDigit must be an integer string, because int.Parse throws
                // otherwise and nothing here catches it. Example: digit "3" gives 7 - 3 = 4, so
                // the trail pattern's left placeholder becomes 4 and its right placeholder 3.
                iDefaultRightDecimalPlace = iDefaultRightDecimalPlace - int.Parse(curTemp.DecimalEffectiveDigit);
                strExpTrailWidth = MasterMessages.STRING_FORMAT_NUMBER_DYNAMIC.Replace(MasterStrings.STRING_NUMBER_LEFT, iDefaultRightDecimalPlace.ToString());
                strExpTrailWidth = strExpTrailWidth.Replace(MasterStrings.STRING_NUMBER_RIGHT, curTemp.DecimalEffectiveDigit);
            }

            // Get order data from file
            if (curTemp != null)
            {
                // Get standard lot number
                if (String.IsNullOrEmpty(curTemp.StardardLotNumber))
                {
                    // An empty standard lot sets the value to 0 and blanks the inner text box, so
                    // the field looks empty instead of showing 0.
                    lotNumberNUpDown.Value = 0;
                    ((TextBox)lotNumberNUpDown.Controls[1]).Text = string.Empty;
                }
                else
                {
                    // A lot string that fails to parse leaves decStardardLotNumber at 0.
                    decimal.TryParse(curTemp.StardardLotNumber, out decStardardLotNumber);
                    lotNumberNUpDown.Value = decStardardLotNumber;
                }
                // Get allowed slip
                decimal.TryParse(curTemp.AllowedSlip, out dAllowedSlip);
                allowedSlipNUpDown.Value = dAllowedSlip;

                // All pip and spread strings are parsed up front, and each one falls back to 0 on
                // failure.
                decimal.TryParse(curTemp.LimitPip, out dLimitPip);
                decimal.TryParse(curTemp.StopPip, out dStopPip);
                decimal.TryParse(curTemp.TrailPip, out dTrailPip);
                decimal.TryParse(curTemp.AcceptSpread, out dAcceptSpread);

                // Get limit pip value
                limitNumbericUpDown.Value = dLimitPip;

                // Get stoploss pip value
                stoplossNumbericUpDown.Value = dStopPip;

                // Set trailing pip range
                decimal decimalION = (decimal)Math.Pow(10, Double.Parse(curTemp.DecimalEffectiveDigit));
                // The range is scaled to the pair's digits. For digit 3, decimalION is 1000, so
                // Maximum is 9999999 / 1000 = 9999.999, Increment is 0.001 and DecimalPlaces is 3.
                // This runs before the trail value is assigned below.
                trailNumbericUpDown.Maximum = new decimal(9999999) / decimalION;
                trailNumbericUpDown.Minimum = 0;
                trailNumbericUpDown.Increment = (decimal)1 / decimalION;
                trailNumbericUpDown.DecimalPlaces = int.Parse(curTemp.DecimalEffectiveDigit);
                trailNumbericUpDown.DecimalPlaceFormat = int.Parse(curTemp.DecimalEffectiveDigit);

                // Get stoploss pip value
                if (String.IsNullOrEmpty(curTemp.StopLossMargin))
                {
                    // Whether the stop-loss field is blanked depends on StopLossMargin, but the
                    // value shown comes from StopPip (dStopPip).
                    stoplossNumbericUpDown.Value = 0;
                    ((TextBox)stoplossNumbericUpDown.Controls[1]).Text = string.Empty;
                }
                else
                {
                    stoplossNumbericUpDown.Value = dStopPip;
                }

                // Get trailing pip value
                if (String.IsNullOrEmpty(curTemp.TrailPip))
                {
                    // An empty TrailPip shows as a blank field with value 0. Otherwise the parsed
                    // value is used within the range set above.
                    trailNumbericUpDown.Value = 0;
                    ((TextBox)trailNumbericUpDown.Controls[1]).Text = string.Empty;
                }
                else
                {
                    trailNumbericUpDown.Value = dTrailPip;
                }

                // Update lot amount unit if Market condition data is not null
                try
                {
                    // When LotAmount parses as an int, it goes through the numeric format.
                    // Otherwise the catch formats the raw string with the plain lot format.
                    lotUnitLabel.Text = string.Format(MasterMessages.STRING_EXTRA_LOT_FORMAT_NUMBER, int.Parse(curTemp.MarketCondition.LotAmount));
                }
                catch
                {
                    lotUnitLabel.Text = String.Format(MasterMessages.STRING_EXTRA_LOT_FORMAT, curTemp.MarketCondition.LotAmount);
                }

                // If AcceptSpread is null, Trim throws, and the catch blanks the spread field
                // instead of failing the whole setup.
                try
                {
                    if (String.IsNullOrEmpty(curTemp.AcceptSpread.Trim()))
                    {
                        nudAcceptSpread.Value = 0;
                        ((TextBox)nudAcceptSpread.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        nudAcceptSpread.Value = dAcceptSpread;
                    }
                }
                catch
                {
                    ((TextBox)nudAcceptSpread.Controls[1]).Text = string.Empty;
                }
            }

            // InitDataControl runs last, after every field value above has been set.
            InitDataControl();
        }

        /// <summary>
        /// nudAcceptSpread TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAcceptSpread_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text sets the value to 0 and then blanks the text again, so the field
            // shows empty rather than the 0 that setting Value would write.
            if (string.IsNullOrEmpty(txtAcceptSpread.Text))
            {
                nudAcceptSpread.Value = 0;
                txtAcceptSpread.Text = string.Empty;
            }
            // Changes are logged only while m_isShowComplete is true, so edits made before then
            // are not written to the log.
            if (m_isShowComplete)
            {
                ExportLogInformation(MasterStrings.STRING_INPUT_CHANGE_ACCEPTSPREAD);
            }
        }

        /// <summary>
        /// Init data lot
        /// </summary>
        public void InitLotData()
        {
            // Add lot number in context menu
            LotNumberSetting lotSetting = LotNumberSetting.Instance();
            // The menu is cleared and the buttons hidden first, so calling this again shows only
            // the current setting list.
            this.contextMenuStripLot.Items.Clear();

            // Init defaut button view
            lot1Button.Visible = lot2Button.Visible = lot3Button.Visible = lot4Button.Visible = btnLotChooser.Visible = false;

            int iPos;
            // The first four lot values go to the four buttons and any further values become menu
            // items. Example: with 6 settings, buttons 1 to 4 show values 0 to 3, and values 4 and
            // 5 become two menu items.
            for (iPos = 0; iPos < lotSetting.LstLotSetting.Count; iPos++)
            {
                switch (iPos)
                {
                    case 0:
                        lot1Button.Visible = true;
                        lot1Button.Text = lotSetting.LstLotSetting[iPos].ToString();
                        break;
                    case 1:
                        lot2Button.Visible = true;
                        lot2Button.Text = lotSetting.LstLotSetting[iPos].ToString();
                        break;
                    case 2:
                        lot3Button.Visible = true;
                        lot3Button.Text = lotSetting.LstLotSetting[iPos].ToString();
                        break;
                    case 3:
                        lot4Button.Visible = true;
                        lot4Button.Text = lotSetting.LstLotSetting[iPos].ToString();
                        break;
                    default:
                        // Add in context data
                        ToolStripMenuItem tItemTemp = new ToolStripMenuItem();
                        tItemTemp.Text = lotSetting.LstLotSetting[iPos].ToString();
                        this.contextMenuStripLot.Items.Add(tItemTemp);
                        break;
                }
            }

            // After the loop iPos equals the list count, so the chooser appears only with 5 or
            // more settings. That also guarantees Items[0] exists below.
            if (iPos > 4)
            {
                // Show more button for lot
                btnLotChooser.Visible = true;
                // The menu height is item height times item count plus 5. For two items 22 pixels
                // high, that is 22 × 2 + 5 = 49.
                this.contextMenuStripLot.Height = contextMenuStripLot.Items[0].Height * contextMenuStripLot.Items.Count + 5;
            }
        }

        /// <summary>
        /// Init data for cross order control
        /// </summary>
        private void InitDataForCrossOrder()
        {
            // Any exception here is swallowed, so a failure part way through leaves the remaining
            // text, tags and check state unset.
            try
            {
                // Two button
                this.crossOrderNoneRadButton.Text = Common.dicCrossOrder[2];
                // The tags (2 for none, 1 for yes) are read later by GetInuputOrderData for both
                // Straddle and the order kind.
                this.crossOrderNoneRadButton.Tag = 2;
                this.crossOrderYesRadButton.Text = Common.dicCrossOrder[1];
                this.crossOrderYesRadButton.Tag = 1;

                // Check which one need to select default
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

        /// <summary>
        /// If you click trail margin numberic up down
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The event arguments</param>
        private void nudCloseTrailMargin_KeyDown(object sender, KeyEventArgs e)
        {
            // startIndex is one field shared by all the width validators, so it holds the caret
            // position from the most recent keystroke on any of them.
            startIndex = txtTempTrailWidth.SelectionStart;
        }

        /// <summary>
        /// If you click stoploss margin numberic up down
        /// </summary>
        /// <param name="sender">The object sender</param>
        /// <param name="e">The event key</param>
        private void nudCloseStopLossMargin_KeyDown(object sender, KeyEventArgs e)
        {
            // Saves the stop width caret for txtTempStopWidth_TextChanged to put back if it
            // rejects the input.
            startIndex = txtTempStopWidth.SelectionStart;
        }

        /// <summary>
        /// If you click limit margin numberic up down
        /// </summary>
        /// <param name="sender">The object sender</param>
        /// <param name="e">The event key</param>
        private void nudCloseLimitMargin_KeyDown(object sender, KeyEventArgs e)
        {
            // Saves the limit width caret for txtTempLimitWidth_TextChanged to put back if it
            // rejects the input.
            startIndex = txtTempLimitWidth.SelectionStart;
        }

        /// <summary>
        /// allowedSlipNUpDown TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAllowSlip_TextChanged(object sender, EventArgs e)
        {
            // An emptied slip field sets the value to 0 and blanks the text again, so the field
            // shows empty.
            if (string.IsNullOrEmpty(txtAllowSlip.Text))
            {
                allowedSlipNUpDown.Value = 0;
                txtAllowSlip.Text = string.Empty;
            }
            if (m_isShowComplete)
            {
                ExportLogInformation(MasterStrings.STRING_INPUTE_CHANGE_ALLOWED_SLIP);
            }
        }

        /// <summary>
        /// acceptSpreadNumericUpDown KeyDown
        /// </summary>
        /// <param name="sender">The object sender</param>
        /// <param name="e">The event key</param>
        private void nudAcceptSpread_KeyDown(object sender, KeyEventArgs e)
        {
            // Saves the accept-spread caret in the shared startIndex.
            startIndex = txtAcceptSpread.SelectionStart;
        }

        /// <summary>
        /// lotNumberNUpDown TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLotNumber_TextChanged(object sender, EventArgs e)
        {
            // An emptied lot field sets the value to 0 and blanks the text again, so the field
            // shows empty.
            if (string.IsNullOrEmpty(txtLotNumber.Text))
            {
                lotNumberNUpDown.Value = 0;
                txtLotNumber.Text = string.Empty;
            }
            if (m_isShowComplete)
            {
                ExportLogInformation(MasterStrings.STRING_INPUT_CHANGE_LOTNUMBER);
            }
        }

        /// <summary>
        /// Validate trailing numberic up down
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The event arguments</param>
        private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            // Comparing against the last accepted text keeps the handler's own revert from being
            // validated again. Only the trail validator also requires focus, so changes made while
            // the control is unfocused skip the check and leave strTempTrailWidth unchanged.
            if (txtTempTrailWidth.Text != strTempTrailWidth && trailNumbericUpDown.Focused)
            {
                string strInput = ((TextBox)sender).Text;
                // The regex is built from strExpTrailWidth on every change, so the pattern set in
                // initData for the current pair applies.
                Regex r = new Regex(strExpTrailWidth);
                if (!r.IsMatch(strInput))
                {
                    // Rejected input is replaced with the last accepted text, and the caret goes
                    // back to where it was before the keystroke.
                    txtTempTrailWidth.Text = this.strTempTrailWidth;
                    txtTempTrailWidth.SelectionStart = startIndex;
                }
                else
                {
                    // Accepted text becomes the new baseline. An empty accepted text also sets the
                    // value to 0 while keeping the field blank.
                    strTempTrailWidth = txtTempTrailWidth.Text;
                    if (txtTempTrailWidth.Text == string.Empty)
                    {
                        trailNumbericUpDown.Value = 0;
                        txtTempTrailWidth.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Validate stoploss numberic up down
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The event arguments</param>
        private void txtTempStopWidth_TextChanged(object sender, EventArgs e)
        {
            // Works like the trail validator but with no focus check, so any change to the text,
            // including one made by code, is checked against strExpStopWidth.
            if (txtTempStopWidth.Text != strTempStopWidth)
            {
                string strInput = ((TextBox)sender).Text;
                Regex r = new Regex(strExpStopWidth);
                if (!r.IsMatch(strInput))
                {
                    txtTempStopWidth.Text = this.strTempStopWidth;
                    txtTempStopWidth.SelectionStart = startIndex;
                }
                else
                {
                    strTempStopWidth = txtTempStopWidth.Text;
                    if (txtTempStopWidth.Text == string.Empty)
                    {
                        stoplossNumbericUpDown.Value = 0;
                        txtTempStopWidth.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Validate limit numberic up down
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The event arguments</param>
        private void txtTempLimitWidth_TextChanged(object sender, EventArgs e)
        {
            // Same as the stop validator, but uses strExpLimitWidth and the limit up-down.
            if (txtTempLimitWidth.Text != strTempLimitWidth)
            {
                string strInput = ((TextBox)sender).Text;
                Regex r = new Regex(strExpLimitWidth);
                if (!r.IsMatch(strInput))
                {
                    txtTempLimitWidth.Text = this.strTempLimitWidth;
                    txtTempLimitWidth.SelectionStart = startIndex;
                }
                else
                {
                    strTempLimitWidth = txtTempLimitWidth.Text;
                    if (txtTempLimitWidth.Text == string.Empty)
                    {
                        limitNumbericUpDown.Value = 0;
                        txtTempLimitWidth.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Do order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread. The argument must be an OrderInFlight<InputOrder>,
            // because `as` yields null otherwise and the next member access throws.
            OrderInFlight<InputOrder> orderParam = e.Argument as OrderInFlight<InputOrder>;

            string strErorCode = string.Empty;
            string strMessage = string.Empty;
            string strTransactionID = string.Empty;

            // Call API process
            if (orderParam.inputList.Count == 1)
            {
                // A single order uses the single-order overload and is logged as a normal order.
                // Several orders go through the list overload and are logged as a composite order.
                // dRateAtOrder is written by this worker thread.
                JsonData.SendOrder(orderParam.inputList[0], out strErorCode, out strMessage, out this.dRateAtOrder, out strTransactionID);
                ExportLogParameter(orderParam.inputList, true);
            }
            else
            {
                JsonData.SendOrder(orderParam.inputList, out strErorCode, out strMessage, out this.dRateAtOrder, out strTransactionID);
                ExportLogParameter(orderParam.inputList, false);
            }

            // The server outcome is stored on the same in-flight object, which becomes e.Result
            // for RunWorkerCompleted. One transaction ID is added per send.
            orderParam.ServerErrorCode = strErorCode;
            orderParam.ServerMessage = strMessage;
            orderParam.TransactionID.Add(strTransactionID);

            e.Result = orderParam;
        }

        /// <summary>
        /// Export log parameter
        /// </summary>
        /// <param name="lstExport">The list of order</param>
        /// <param name="isNormal">Check if order is normal</param>
        private void ExportLogParameter(List<InputOrder> lstExport, bool isNormal)
        {
            try
            {
                // Each log entry is prefixed with this form's ID so it can be traced back to the
                // form.
                string strParam = "FO：" + this.ID + "_ParamToOrder：";
                if (isNormal)
                {
                    // For a normal order, only the first list element is serialized.
                    NormalOrderService normalOrder = new NormalOrderService();
                    normalOrder.InputOrderDto = lstExport[0];
                    strParam += normalOrder.ToJson(true);
                }
                else
                {
                    CompositOrderService compositOrder = new CompositOrderService();
                    // Each of the three composite roles takes the first order whose OrderSubId
                    // matches its group, and a role with no match stays unset. A non-numeric
                    // OrderSubId makes Int32.Parse throw, and then nothing is logged.
                    int iPosOne = lstExport.FindIndex(delegate (InputOrder data) { return Int32.Parse(data.OrderSubId) == (int)OrderSubID.OCO || Int32.Parse(data.OrderSubId) == (int)OrderSubID.IFD || Int32.Parse(data.OrderSubId) == (int)OrderSubID.IFO || Int32.Parse(data.OrderSubId) == (int)OrderSubID.SIFD || Int32.Parse(data.OrderSubId) == (int)OrderSubID.SIFO; });
                    int iPosTwo = lstExport.FindIndex(delegate (InputOrder data) { return Int32.Parse(data.OrderSubId) == (int)OrderSubID.ChildIFD || Int32.Parse(data.OrderSubId) == (int)OrderSubID.ChildIFO || Int32.Parse(data.OrderSubId) == (int)OrderSubID.ThirdIFD; });
                    int iPosThree = lstExport.FindIndex(delegate (InputOrder data) { return Int32.Parse(data.OrderSubId) == (int)OrderSubID.ChildOCO; });
                    if (iPosOne >= 0)
                    {
                        compositOrder.InputOrderDtoOfFirst = lstExport[iPosOne];
                    }
                    if (iPosTwo >= 0)
                    {
                        compositOrder.InputOrderDtoOfSecond = lstExport[iPosTwo];
                    }
                    if (iPosThree >= 0)
                    {
                        compositOrder.InputOrderDtoOfThird = lstExport[iPosThree];
                    }
                    strParam += compositOrder.ToJson(true);
                }

                // The empty catch below means a logging failure never interrupts the order flow.
                CommonUtility.WriteLog(strParam, ThemeStore.GetInstance().LogFilePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Order complete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Show message order result
            OrderInFlight<InputOrder> orderParam = e.Result as OrderInFlight<InputOrder>;
            // On success the transaction IDs are watched, with 30000 passed when HaveError is 0
            // and 3000 otherwise. The early return skips Stop and the _isRunDeleteOrder reset at
            // the end.
            if (orderParam.ServerErrorCode == ApplicationErrorCode.API_ERROR_CODE_SUCCESS)
            {
                if (orderParam.HaveError == 0)
                {
                    orderParam.OrderForm.Watch(orderParam.TransactionID, 30000);
                    return;
                }
                else
                {
                    orderParam.OrderForm.Watch(orderParam.TransactionID, 3000);
                    return;
                }
            }
            else if (orderParam.ServerErrorCode.Equals(ApplicationErrorCode.OPERATOR_CANCEL))
            {
                // An operator cancel shows the server message as an error and stops the streaming
                // control from drawing.
                CommonUtility.ShowErrorDialog(_culInfo, orderParam.ServerMessage, this);
                if (ctr_Streaming != null)
                    ctr_Streaming.IsDraw = false;
            }
            else if (orderParam.ServerErrorCode.Equals(ApplicationErrorCode.CNTL_SERVER_CURRENT_RIMIT_OVER))
            {
                // The spread-limit dialog appears only while ShowSpreadErrorSetting is false.
                // OnCloseDialog sets it to true when it receives true, and later spread errors
                // then skip the dialog.
                if (!PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting)
                {
                    // Show spread dialog
                    ResourceManager rmOrderMessages = new ResourceManager(typeof(OrderMessages));
                    CommonUtility.ShowCheckMessage(rmOrderMessages.GetString(MasterError.ERROR_CODE_SPREAD, _culInfo), null, rmOrderMessages.GetString(MasterMessages.STRING_OK, _culInfo), rmOrderMessages.GetString(MasterMessages.STRING_NO, _culInfo), this, OnCloseDialog, false);
                }
                if (ctr_Streaming != null)
                    ctr_Streaming.IsDraw = false;
            }
            else if (!string.IsNullOrEmpty(orderParam.ServerErrorCode))
            {
                // Any other non-empty error code shows the generic error text with the server
                // message.
                CommonUtility.ShowMessage(new ResourceManager(typeof(OrderMessages)).GetString(MasterError.ERROR_CODE_DEFAULT, _culInfo), null, orderParam.ServerMessage, this);
                if (ctr_Streaming != null)
                    ctr_Streaming.IsDraw = false;
            }

            // Reset state lock control
            orderParam.OrderForm.Stop();
            // Every non-success outcome reaches here, calls Stop on the order form and clears
            // _isRunDeleteOrder.
            _isRunDeleteOrder = false;
        }

        /// <summary>
        /// Close dialog
        /// </summary>
        /// <param name="isShowAgain">Check dialog have show again</param>
        private void OnCloseDialog(bool isShowAgain)
        {
            // This only ever turns the setting on. A false argument leaves it unchanged.
            if (isShowAgain)
            {
                PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting = isShowAgain;
            }
        }

        /// <summary>
        /// Get order data for deal
        /// </summary>
        /// <param name="orderData">The order data</param>
        /// <returns>Return inputOrder </returns>
        private InputOrder GetInuputOrderData(OrderData orderData)
        {
            // Every field is filled as a string. Fields not set by a matching branch below are
            // left as a new InputOrder has them.
            InputOrder inputOrder = new InputOrder();

            inputOrder.OrderSubId = orderData.OrderSubID.ToString();

            // Straddle is the checked radio button's tag, so it is "1" for yes and "2" for none.
            inputOrder.Straddle = crossOrderYesRadButton.Checked ? crossOrderYesRadButton.Tag.ToString() : crossOrderNoneRadButton.Tag.ToString();
            inputOrder.SymbolCode = this.m_SymbolCode;
            inputOrder.OrderQty = orderData.LotNumber.ToString();
            // Market-style sub IDs get the limit execution type, slip, accept spread, rate and the
            // client tick sequence and time. A positive ExeCondition later replaces OrderType.
            if (orderData.OrderSubID == (int)OrderSubID.Market || orderData.OrderSubID == (int)OrderSubID.LAS || orderData.OrderSubID == (int)OrderSubID.NoLAS)
            {
                inputOrder.OrderType = ((int)ExecutionCondition.LimitExe).ToString();
                inputOrder.SlippagePrice = orderData.AllowedSlip;
                inputOrder.AcceptSpread = orderData.AcceptSpread;
                inputOrder.Price = orderData.Rate;
                inputOrder.ClientTickId = orderData.seqNumber;
                inputOrder.ClientTickCalcDateTime = orderData.calcTime;
            }
            // Only the OCO single and OCO child sub IDs carry PipSpread.
            if (orderData.OrderSubID == (int)OrderSubID.OCOSingle || orderData.OrderSubID == (int)OrderSubID.OCOChildLimit || orderData.OrderSubID == (int)OrderSubID.OCOChildStop)
            {
                inputOrder.PipSpread = orderData.PipSpread;
            }

            // Order Type
            if (orderData.ExeCondition > 0)
            {
                // An ExeCondition of 0 or less leaves OrderType as set above, or unset for
                // non-market orders.
                inputOrder.OrderType = orderData.ExeCondition.ToString();
            }

            if (orderData.ExeCondition == (int)ExecutionCondition.LimitExe || orderData.ExeCondition == (int)ExecutionCondition.TimeProvideExe)
            {
                if (orderData.OrderSubID != (int)OrderSubID.OCOChildLimit
                    || orderData.OrderSubID != (int)OrderSubID.OCOChildStop)
                {
                    inputOrder.Price = orderData.Rate;
                }
            }

            // For stop-type conditions the rate is sent as the trigger price.
            if (orderData.ExeCondition == (int)ExecutionCondition.StopExe ||
                orderData.ExeCondition == (int)ExecutionCondition.IFDSTOP ||
                orderData.ExeCondition == (int)ExecutionCondition.IfdocoStop)
            {
                inputOrder.TriggerPrice = orderData.Rate;
            }

            // For trailing orders the trail width is sent as the adjusted price.
            if (orderData.ExeCondition == (int)ExecutionCondition.TrailExe)
            {
                inputOrder.AdjPrice = orderData.Trail;
            }

            if (orderData.ExeCondition == (int)ExecutionCondition.LimitExe || orderData.ExeCondition == (int)ExecutionCondition.StopExe
                || orderData.ExeCondition == (int)ExecutionCondition.IFDSTOP || orderData.ExeCondition == (int)ExecutionCondition.TrailExe)
            {
                // The OCO child stop order is sent without an expiry type.
                if (orderData.OrderSubID != (int)OrderSubID.OCOChildStop)
                {
                    inputOrder.OrderExpireType = orderData.ExpirationType.ToString();
                }

                // For GTD, ExpirationDate must be non-null, because the cast throws otherwise. It
                // is sent as a four-digit year, two-digit month and two-digit day with no
                // separators.
                if (orderData.ExpirationType == (int)ExpirationType.GTD)
                {
                    inputOrder.OrderExpireDate = ((DateTime)orderData.ExpirationDate).Year.ToString("0000") +
                                                 ((DateTime)orderData.ExpirationDate).Month.ToString("00") +
                                                 ((DateTime)orderData.ExpirationDate).Day.ToString("00");
                }
            }
            else if (orderData.ExeCondition == (int)ExecutionCondition.TimeExe
                || orderData.ExeCondition == (int)ExecutionCondition.TimeProvideExe
                || orderData.ExeCondition == (int)ExecutionCondition.IFDTIME
                )
            {
                // For time-based conditions, SpecTime must be non-null. Its date goes in yyyyMMdd
                // form and its time as hours and minutes with seconds forced to 00.
                inputOrder.OrderExpireDate = ((DateTime)orderData.SpecTime).Year.ToString("0000") +
                                              ((DateTime)orderData.SpecTime).Month.ToString("00") +
                                              ((DateTime)orderData.SpecTime).Day.ToString("00");
                inputOrder.OrderExpireTime = ((DateTime)orderData.SpecTime).ToString("HH:mm:00");
            }

            inputOrder.Side = orderData.SellBuyType.ToString();
            // OpenClose comes from the same radio button tag as Straddle, combined with the sub ID
            // by CommonUtility.GetOrderKind.
            inputOrder.OpenClose = CommonUtility.GetOrderKind(int.Parse(crossOrderYesRadButton.Checked ? crossOrderYesRadButton.Tag.ToString() : crossOrderNoneRadButton.Tag.ToString()), orderData.OrderSubID).ToString();

            return inputOrder;
        }
    } // End class
} // End namespace
