/*
 * Runs the quick-order window: it loads the selected pair's price and master settings into the
 * controls, sends orders and close-all requests on background workers, reports their results,
 * builds the summary title and keeps the window's resize ratio. Changing the currency pair drives
 * most of the flow. cbCurrencyPair_SelectedIndexChanged refreshes m_CurrencyPair, m_SymbolCode and
 * the digit settings, then calls InitDataControl and InitPanel before it fills the limit, stop,
 * trail and spread inputs. Order submission runs in bgwOrder_DoWork, which packs the result,
 * message and session id into the OrderInFlight object that bgwOrder_RunWorkerCompleted reads
 * back. The _isRunDeleteOrder flag is set when a close-all starts and is cleared by the completion
 * handlers or by a cancelled confirmation.
 */
using Penguin.AppCode;
using CTest = Penguin.AppCode.ApplicationErrorCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using Penguin.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Penguin.Forms
{
    /// <summary>
    /// CLASSNAME   :   HRSFX067001
    /// </summary>
    public partial class HRSFX067001 : OrderForm, IQuickOrder
    {
        /// <summary>
        /// InitDataControl
        /// </summary>
        private void InitDataControl()
        {
            // No need to load dtata then skip this funtion
            if (string.IsNullOrEmpty(m_CurrencyPair))
            {
                // Without a selected pair name there is nothing to load, so the streaming control
                // and the mdidlg settings index are left untouched.
                return;
            }
            // The master record supplies the streaming control's market condition; when the symbol
            // is not in the master, the control keeps whatever condition it already had.
            CURRENCYPAIR curPair = CurencyPairs.GetMasterCurrencyPair(m_SymbolCode);
            if (curPair != null)
            {
                ctr_Streaming.SetMarketCondition(curPair.MarketCondition);
            }

            // Reads the initial price snapshot held by the Raw singleton; this method only looks
            // entries up and does not change the list.
            GetInitPriceListAndSettings initPrice = Raw.Instance().InitPriceListAndSetting;
            // default(PriceAndQuotation) is only a placeholder; isPriceFound, not this value,
            // decides whether rates are applied.
            PriceAndQuotation priceAndQuotation = default(PriceAndQuotation);
            bool isPriceFound = false;
            // set latest price
            List<PriceAndQuotation> priceAndQuotationDtos = initPrice.PriceAndQuotationDtos;
            // If the symbol is missing from the list, priceAndQuotation keeps its default value
            // and no rates are set.
            if (priceAndQuotationDtos != null &&
                priceAndQuotationDtos.Count > 0)
            {
                // Linear search for the first entry whose SymbolCode equals m_SymbolCode; the
                // break means any later duplicate for the same symbol is ignored.
                for (int i = 0; i < priceAndQuotationDtos.Count; i++)
                {
                    if (m_SymbolCode.Equals(priceAndQuotationDtos[i].SymbolCode))
                    {
                        priceAndQuotation = priceAndQuotationDtos[i];
                        isPriceFound = true;
                        break;
                    }
                }
                double dBidRate, dAskRate;
                // The format string is built from the pair's effective decimal digits, so rates
                // are shown at that pair's precision; it is stored in the m_FormaParser field.
                m_FormaParser = xutil.doCreateParserFormatDoubleToString(xutil.getDecimalEffectiveDigit(m_CurrencyPair, false));
                if (isPriceFound)
                {
                    // Rates arrive as text, so they are parsed to double and reformatted with
                    // m_FormaParser before being handed to the streaming control with the quote's
                    // sequence number and calculation time.
                    dBidRate = Double.Parse(priceAndQuotation.BidRate);
                    dAskRate = Double.Parse(priceAndQuotation.AskRate);
                    ctr_Streaming.SetAskBidRate(string.Format(m_FormaParser, dBidRate), string.Format(m_FormaParser, dAskRate),
                      priceAndQuotation.Seq, priceAndQuotation.CalcTime);
                }
                // InitControl runs whenever the price list is non-empty, even when this symbol had
                // no entry, so in that case the control is initialised without new rates.
                ctr_Streaming.InitControl();
            }

            // Set only when a non-empty pair name got past the early return.
            mdidlg.OrderSettingItemOpenIndex = 7;
        }

        /// <summary>
        /// Worker-thread side of order submission: a single order and a composite order go through
        /// different SendOrder overloads, and the outcome is written back into the same in-flight
        /// object, which is returned as e.Result for the completion handler.
        /// </summary>
        private void bgwOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            OrderInFlight<InputOrder> input_order = e.Argument as OrderInFlight<InputOrder>;
            string result = string.Empty;
            string message = string.Empty;
            string trade_session_id = string.Empty;
            // Exactly one entry is sent as a normal order; any other count, including zero, goes
            // to the list overload and is logged with isNormal false.
            if (input_order.listInputOrderDto.Count == 1)
            {
                // Besides result, message and session id, SendOrder writes the form field
                // dRateAtOrder directly from this worker thread.
                JsonData.SendOrder(input_order.listInputOrderDto[0], out result, out message, out dRateAtOrder, out trade_session_id);
                // The log is written after the send, whatever the result was, and
                // ExportLogParameter swallows its own exceptions so logging cannot fail the
                // worker.
                ExportLogParameter(input_order.listInputOrderDto, true);
            }
            else
            {
                JsonData.SendOrder(input_order.listInputOrderDto, out result, out message, out dRateAtOrder, out trade_session_id);
                ExportLogParameter(input_order.listInputOrderDto, false);
            }

            input_order.result = result;
            input_order.message = message;
            // The session id is appended rather than assigned, so lstTrdSessId collects ids if the
            // same in-flight object is sent more than once.
            input_order.lstTrdSessId.Add(trade_session_id);

            e.Result = input_order;
        }


        /// <summary>
        /// Runs on the UI thread after the worker. Success starts watching the trade session ids,
        /// while ERROR, SPREADERROR and other non-empty results show a message and stop the
        /// streaming control drawing; all non-success paths then stop the in-flight form and
        /// release _isRunDeleteOrder.
        /// </summary>
        private void bgwOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OrderInFlight<InputOrder> input_order = e.Result as OrderInFlight<InputOrder>;

            // The success branch returns early, so form.Stop() and the _isRunDeleteOrder reset at
            // the end are not reached on this path.
            if (input_order.result == CTest.Result.SUCCESS)
            {
                // Watch is given 30000 when HaveError is DoneProcess.None and 3000 otherwise.
                if (input_order.HaveError == DoneProcess.None)
                {
                    //SetInputOrder
                    input_order.form.Watch(input_order.lstTrdSessId, 30000);
                }
                else
                {
                    input_order.form.Watch(input_order.lstTrdSessId, 3000);
                }
                return;
            }
            else if (input_order.result.Equals(CTest.Result.ERROR))
            {
                // ERROR shows the service message in an error dialog.
                CommonUtility.ShowErrorDialog(_culInfo, input_order.message, this);
                if (ctr_Streaming != null)
                {
                    // Each branch that shows a failure message also turns off IsDraw, guarded
                    // against a null streaming control.
                    this.ctr_Streaming.IsDraw = false;
                }
            }
            else if (input_order.result.Equals(CTest.Result.SPREADERROR))
            {
                // The spread dialog appears only while ShowSpreadErrorSetting is false;
                // OnCloseDialog sets it to true when its callback argument is true, which
                // suppresses this dialog from then on.
                if (!PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting)
                {
                    ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                    CommonUtility.ShowCheckMessage(resource.GetString(this._strNM, this._culInfo), null, resource.GetString(this._strASP, this._culInfo),
                                                                       resource.GetString(this._strOPL, this._culInfo), this, new HRSFX031005.OnCloseDelegateDelegate(OnCloseDialog), false);

                }
                if (ctr_Streaming != null)
                {
                    this.ctr_Streaming.IsDraw = false;
                }
            }
            else
            {
                // An empty result string shows nothing and leaves IsDraw alone, but Stop and the
                // flag reset below still run.
                if (!String.IsNullOrEmpty(input_order.result))
                {
                    CommonUtility.ShowMessage(new ResourceManager(typeof(Penguin.Languages.OrderMessages)).GetString(this._strYRMOCTB, this._culInfo), null, input_order.message, this);
                    if (ctr_Streaming != null)
                    {
                        this.ctr_Streaming.IsDraw = false;
                    }
                }
            }
            // Reached by every non-success outcome, so the in-flight form is stopped and
            // btnAllSettleOrder_Click can start another close-all.
            input_order.form.Stop();
            _isRunDeleteOrder = false;
        }

        /// <summary>
        /// Close callback of the spread-error check dialog; only a true argument is written, so a
        /// false value never clears a setting that is already true.
        /// </summary>
        private void OnCloseDialog(bool isShowAgain)
        {
            if (isShowAgain)
            {
                PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting = isShowAgain;
            }
        }

        /// <summary>
        /// Export log param for order
        /// </summary>
        /// <param name="lstExport"></param>
        /// <param name="isNormal"></param>
        private void ExportLogParameter(List<InputOrder> lstExport, bool isNormal)
        {
            // Logging is best-effort: any exception inside, such as an empty list or a non-numeric
            // OrderSubId, is caught and dropped so the order path continues.
            try
            {
                // Each log line starts with the form's ID and class name, followed by the order
                // serialised as JSON.
                string strMessage = @"ID From SO =" + ID + @": HRSFX067001- Order with Param= ";
                if (isNormal)
                {
                    //Normal
                    NormalOrderService inputOrder = new NormalOrderService()
                    {
                        InputOrderDto = lstExport[0]
                    };
                    // A normal order logs the single InputOrder wrapped in NormalOrderService.
                    strMessage += inputOrder.ToJson(true);
                }
                else
                {
                    // Composite orders are split into up to three legs by OrderSubId: the first
                    // entry with 11, 4, 13, 7 or 8 becomes the first leg, 12, 10 or 14 the second,
                    // and 15 the third; for example sub ids 11 and 12 fill the first two legs and
                    // leave the third unset.
                    int iFirstIndex = lstExport.FindIndex(data =>
                    {
                        return (int.Parse(data.OrderSubId) == 11 || int.Parse(data.OrderSubId) == 4 || int.Parse(data.OrderSubId) == 13 || int.Parse(data.OrderSubId) == 7 || int.Parse(data.OrderSubId) == 8);
                    });
                    // FindIndex returns only the first match, so a second entry from the same
                    // group is not logged; -1 means that leg has no entry.
                    int iSencondIndex = lstExport.FindIndex(data =>
                    {
                        return (int.Parse(data.OrderSubId) == 12 || int.Parse(data.OrderSubId) == 10 || int.Parse(data.OrderSubId) == 14);
                    });
                    int iThirdIndex = lstExport.FindIndex(data =>
                    {
                        return (int.Parse(data.OrderSubId) == 15);
                    });

                    // A leg with no matching entry keeps whatever default CompositOrderService
                    // gives it.
                    CompositOrderService inputOrder = new CompositOrderService();
                    if (iFirstIndex >= 0)
                    {
                        inputOrder.InputOrderDtoOfFirst = lstExport[iFirstIndex];
                    }
                    if (iSencondIndex >= 0)
                    {
                        inputOrder.InputOrderDtoOfSecond = lstExport[iSencondIndex];
                    }
                    if (iThirdIndex >= 0)
                    {
                        inputOrder.InputOrderDtoOfThird = lstExport[iThirdIndex];
                    }

                    strMessage += inputOrder.ToJson(true);

                }

                // Written to the log file path held by the ThemeStore singleton.
                CommonUtility.WriteLog(strMessage, ThemeStore.GetInstance().LogFilePath);
            }
            catch { }
        }

        /// <summary>
        /// Show tooltip for control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="content"></param>
        private void showToolTip(Control sender, string content)
        {
            // SetToolTip replaces any tooltip already set on that control.
            ttMain.SetToolTip(sender, content);
        }

        /// <summary>
        /// Set tooltip string for each control
        /// </summary>
        private void SetToolTipForControl()
        {
            // Initial tooltips; cbCurrencyPair_MouseHover later replaces the pair combo's text
            // using a different resource key.
            ttMain.SetToolTip(cbCurrencyPair, rmForm67000.GetString(this._strMNPJM, this._culInfo));
            ttMain.SetToolTip(cbCPLinkWithImage, rmForm67000.GetString(this._strMRPPJM, this._culInfo));
            // The close-all button reuses the pair combo's key, and the sell and buy settle
            // buttons share one key.
            ttMain.SetToolTip(btnAllSettleOrder, rmForm67000.GetString(this._strMNPJM, this._culInfo));
            ttMain.SetToolTip(btnSellSettleOrder, rmForm67000.GetString(this._strASOV, this._culInfo));
            ttMain.SetToolTip(btnBuySettleOrder, rmForm67000.GetString(this._strASOV, this._culInfo));

            // Settlement and possible-lot tooltips come from rmOrderToolTip rather than the form's
            // own rmForm67000 resources.
            ttMain.SetToolTip(cbSettlementLimit, rmOrderToolTip.GetString(this._strSTOPOL, this._culInfo));
            ttMain.SetToolTip(radioButtonSettlementTopLost, rmOrderToolTip.GetString(this._strSTOPTL, this._culInfo));
            ttMain.SetToolTip(radioButtonSettlementTrail, rmOrderToolTip.GetString(this._strSTOPTR, this._culInfo));
            ttMain.SetToolTip(btnPossibleLot, rmOrderToolTip.GetString(this._strSTOPSPL, this._culInfo));
        }

        #region Event

        private void cbCurrencyPair_MouseHover(object sender, EventArgs e)
        {
            showToolTip(cbCurrencyPair, rmForm67000.GetString(this._strMNPJMP, this._culInfo));
        }

        /// <summary>
        /// m_IsMenuShowed and m_IsAutoClose together track the lot-chooser menu: closing it after
        /// it was shown marks it as not auto-closed, which btnLotChooser_Click reads on the next
        /// click.
        /// </summary>
        private void contextMenuStripArea_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        /// <summary>
        /// When the menu was not auto-closed, the click only marks it as shown; otherwise both
        /// flags are reset to auto-close true and shown false.
        /// </summary>
        private void btnLotChooser_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// Reselecting the pair already loaded does nothing. Otherwise the pair name, menu
        /// captions, decimal digits and symbol code are refreshed first, because InitDataControl
        /// and the control setup that follows read m_CurrencyPair and m_SymbolCode.
        /// </summary>
        private void cbCurrencyPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compared with SelectedValue, while m_SymbolCode itself is derived below from the
            // combo text through Common.getSymbolCode.
            if (m_SymbolCode.Equals(cbCurrencyPair.SelectedValue))
            {
                return;
            }
            CURRENCYPAIR curPair = null;
            m_CurrencyPair = cbCurrencyPair.Text;
            if (MenuItem != null)
            {
                // The menu item and the window-management item both show the form title with the
                // pair in brackets.
                MenuItem.Text = this.Text + "【" + m_CurrencyPair + "】";
                this.MenuItemWindowManagement.Text = this.Text + "【" + m_CurrencyPair + "】";
            }

            m_DecimalDegit = xutil.getDecimalEffectiveDigit(m_CurrencyPair, false);
            m_SymbolCode = Common.getSymbolCode(m_CurrencyPair);

            if (!string.IsNullOrEmpty(m_SymbolCode))
            {
                curPair = CurencyPairs.GetMasterCurrencyPair(m_SymbolCode);
            }

            // strPreCurrencyPair stores the symbol code, not the display text.
            strPreCurrencyPair = m_SymbolCode;

            if (!string.IsNullOrEmpty(m_CurrencyPair))
            {
                // The trail width starts at 7 and is reduced by the pair's effective digit count;
                // for example 3 digits gives 4.
                int iTrailWidth = 7;
                // The DecimalEffectiveDigit must be an integer string for any pair in the master.
                int iAcceptSpread = 0;
                if (curPair != null)
                {
                    // The parsed digit count is also used below as the trail field's decimal
                    // places and step size.
                    iAcceptSpread = int.Parse(curPair.DecimalEffectiveDigit);

                    iTrailWidth -= iAcceptSpread;

                    strExpTrailWidth = @"#,##0".Replace(@"0", iTrailWidth.ToString());
                    strExpTrailWidth = strExpTrailWidth.Replace(@".", curPair.DecimalEffectiveDigit); // from MasterDB
                }

                // Price and streaming state for the new pair are loaded before the panel and the
                // inputs are rebuilt.
                InitDataControl();

                InitPanel();

                // Every master value is read with TryParse, so an empty or malformed field leaves
                // that value at 0 instead of throwing.
                decimal dStardardLotNumber, dAllowedSlip, dStopPip, dLimitPip, dTrailPip, dAcceptSpread;
                dStardardLotNumber = 0;
                dAllowedSlip = 0;
                dStopPip = 0;
                dLimitPip = 0;
                dTrailPip = 0;
                dAcceptSpread = 0;
                if (curPair != null)
                {
                    decimal.TryParse(curPair.StardardLotNumber, out dStardardLotNumber);
                    decimal.TryParse(curPair.AllowedSlip, out dAllowedSlip);
                    decimal.TryParse(curPair.LimitPip, out dLimitPip);
                    decimal.TryParse(curPair.StopPip, out dStopPip);
                    decimal.TryParse(curPair.TrailPip, out dTrailPip);
                    decimal.TryParse(curPair.AcceptSpread, out dAcceptSpread);

                    //set default limit, stop, allow slip
                    numSettlementLimit.Value = dLimitPip;
                    numSettlementToplost.Value = dStopPip;
                    cbAllowedSlip.Value = dAllowedSlip;

                    // avg is 10 to the power of the digit count; with 3 digits it is 1000, so the
                    // trail field runs from 0 to 9999.999 in steps of 0.001 with three decimal
                    // places.
                    decimal avg = (decimal)Math.Pow((double)10, (double)iAcceptSpread);
                    numSettlementTrail.Maximum = new decimal(9999999) / avg;
                    numSettlementTrail.Minimum = System.Decimal.Zero;
                    numSettlementTrail.Increment = System.Decimal.One / avg;
                    numSettlementTrail.DecimalPlaces = iAcceptSpread;
                    numSettlementTrail.DecimalPlaceFormat = iAcceptSpread;

                    // An empty TrailPip sets the value to 0 and writes the inner text box,
                    // Controls[1], directly so the field shows blank text rather than 0.
                    if (String.IsNullOrEmpty(curPair.TrailPip))
                    {
                        numSettlementTrail.Value = System.Decimal.Zero;
                        ((System.Windows.Forms.TextBox)numSettlementTrail.Controls[1]).Text = String.Empty;

                    }
                    else
                    {
                        numSettlementTrail.Value = dTrailPip;
                        ((System.Windows.Forms.TextBox)numSettlementTrail.Controls[1]).Text = dTrailPip.ToString();
                    }

                    // AcceptSpread is trimmed before the empty check, so a value made only of
                    // spaces also gives a blank field.
                    if (string.IsNullOrEmpty(curPair.AcceptSpread.Trim()))
                    {
                        nudAcceptSpread.Value = System.Decimal.Zero;
                        ((System.Windows.Forms.TextBox)nudAcceptSpread.Controls[1]).Text = String.Empty;

                    }
                    else
                    {
                        nudAcceptSpread.Value = dAcceptSpread;
                        ((System.Windows.Forms.TextBox)nudAcceptSpread.Controls[1]).Text = dAcceptSpread.ToString();
                    }


                    // Set Unit label
                    try
                    {
                        // When LotAmount parses as an integer it is formatted with the _strCLU
                        // pattern; otherwise the raw string goes into the _strJLU pattern.
                        lotUnitLabel.Text = string.Format(this._strCLU, int.Parse(curPair.MarketCondition.LotAmount));
                    }
                    catch
                    {
                        lotUnitLabel.Text = string.Format(this._strJLU, curPair.MarketCondition.LotAmount);
                    }
                }
            }
            // Called with a null sender, so the title is rebuilt but no input-change log entry is
            // written.
            UpdateQuickOrderHeaderText(null, null);
            // The link event fires only once the form has finished showing, for a non-null sender,
            // when m_isNotFireLinkEvent is off and a link entry other than index 0 is selected;
            // the link index travels in the X field and the pair index in the Delta field of the
            // MouseEventArgs.
            if (m_isShowComplete && sender != null && !m_isNotFireLinkEvent && cbCPLinkWithImage.SelectedIndex > 0)
            {
                EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 0, cbCPLinkWithImage.SelectedIndex, 0, cbCurrencyPair.SelectedIndex));
            }

            // When strCurNotExistSetting is set and differs from the new symbol, the combo data is
            // reinitialised with false.
            if (m_SymbolCode != strCurNotExistSetting && !string.IsNullOrEmpty(strCurNotExistSetting))
            {
                InitDataForCbbCurrencyPair(false);
            }

            // The possible-lot button update and the change log run for every change that passes
            // the early return, even when the pair name is empty.
            UpdatePossibleLotButton();
            if (m_isShowComplete)
            {
                ExportLogInformation(FormEvent.CURRENCY_PAIR);
            }
        }

        /// <summary>
        /// When the args are not MouseEventArgs, the whole value text is selected, so typed digits
        /// replace it.
        /// </summary>
        private void cbLotNumber_Enter(object sender, EventArgs e)
        {
            if (!(e is MouseEventArgs))
            {
                //select all number in numeric textbox.
                cbLotNumber.Select(0, cbLotNumber.Value.ToString().Length);
            }
        }

        /// <summary>
        /// Same whole-value selection for the allowed-slip field.
        /// </summary>
        private void cbUnknown_Enter(object sender, EventArgs e)
        {
            if (!(e is MouseEventArgs))
            {
                //select all number in numeric textbox.
                cbAllowedSlip.Select(0, cbAllowedSlip.Value.ToString().Length);
            }
        }

        /// <summary>
        /// Only digits and control keys such as Backspace are accepted; any other key is marked
        /// handled and is not logged.
        /// </summary>
        private void cbLotNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                    && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            if (m_isShowComplete)
            {
                ExportLogInformation(FormEvent.LOT_NUMBER);
            }
        }

        /// <summary>
        /// Same key filter for the allowed-slip field, logged under its own event.
        /// </summary>
        private void cbUnknown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            if (m_isShowComplete)
            {
                ExportLogInformation(FormEvent.ALLOWED_SLIP_RANGE);
            }
        }

        /// <summary>
        /// _isRunDeleteOrder blocks re-entry while a close-all is running. With the confirmation
        /// setting on, the dialog is shown first and Cancel clears the flag; with it off, the same
        /// lot calculation and close-all run at once.
        /// </summary>
        private void btnAllSettleOrder_Click(object sender, EventArgs e)
        {
            if (!_isRunDeleteOrder)
            {
                _isRunDeleteOrder = true;

                var form = new HRSFX031003();
                form.Font = ThemeStore.GetInstance().BaseFont;
                if (isConfirmCurrencyDisplayed)
                {
                    form.Text = rmForm67000.GetString(this._strACO, this._culInfo);
                    form.TextContent = rmForm67000.GetString(this._strEDCFOAO, this._culInfo).Replace("<br />", System.Environment.NewLine);
                    form.TextButtonOK = rmForm67000.GetString(this._strOB, this._culInfo);
                    form.TextButtonCancel = rmForm67000.GetString(this._strCB, this._culInfo);
                    form.FocusButton(false);
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = CommonUtility.GetCenterLocation(this, form.Bounds);
                    HRSFX002000.MakeValidFormLocation(form);
                    form.ShowDialog(CommonUtility.GetTopMostForm(this));
                    if (form.DialogResult == DialogResult.OK)
                    {
                        int sell_order_lot, buying_order_lot;

                        if (m_isShowComplete)
                        {
                            ExportLogInformation(FormEvent.INP_CONF_OPEN);
                        }

                        sell_order_lot = 0;
                        buying_order_lot = 0;

                        if (lbSellLot.Text != @"")
                        {
                            // The lot labels carry a fixed text suffix that is stripped before
                            // int.Parse; an empty label counts as 0.
                            sell_order_lot = int.Parse(lbSellLot.Text.Replace(@"万通", ""));
                        }
                        if (lbBuyLot.Text != @"")
                        {
                            buying_order_lot = int.Parse(lbBuyLot.Text.Replace(@"万通", ""));
                        }

                        // The larger of the sell and buy lots goes into iSellBuyLot; for example
                        // sell 3 and buy 5 gives 5, and a tie stores the shared value.
                        if (sell_order_lot > buying_order_lot)
                        {
                            iSellBuyLot = sell_order_lot;
                        }
                        else
                        {
                            iSellBuyLot = buying_order_lot;
                        }

                        MakeAllCloseOrder(string.Empty);
                    }
                    else
                    {
                        // Cancelling releases the flag here because no close-all was started.
                        _isRunDeleteOrder = false;
                    }
                }
                else
                {
                    int sell_order_lot, buying_order_lot;

                    if (m_isShowComplete)
                    {
                        ExportLogInformation(FormEvent.INP_CONF_OPEN);
                    }

                    sell_order_lot = 0;
                    buying_order_lot = 0;

                    if (lbSellLot.Text != @"")
                    {
                        sell_order_lot = int.Parse(lbSellLot.Text.Replace(@"万通", ""));
                    }
                    if (lbBuyLot.Text != @"")
                    {
                        buying_order_lot = int.Parse(lbBuyLot.Text.Replace(@"万通", ""));
                    }

                    if (sell_order_lot > buying_order_lot)
                    {
                        iSellBuyLot = sell_order_lot;
                    }
                    else
                    {
                        iSellBuyLot = buying_order_lot;
                    }

                    MakeAllCloseOrder(string.Empty);
                }
                // The dialog is created on both paths, so it is disposed whether or not it was
                // shown.
                form.Dispose();
            }
        }

        /// <summary>
        /// Worker side of close-all: the argument is a side classification string that is passed
        /// straight to PCAPIAllExit together with the current symbol code.
        /// </summary>
        private void bgwDeleteOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            string side_classification = e.Argument as string;

            ResultWS webservice_result = new ResultWS();

            string result = string.Empty;
            string message = string.Empty;
            List<string> lstTrdSessId = new List<string>();

            //Call webservice
            JsonData.PCAPIAllExit(m_SymbolCode, side_classification, out result, out message, out lstTrdSessId);

            // Only the result and message travel back through e.Result, wrapped in a ResultWS.
            webservice_result.Result = result;
            webservice_result.Message = message;

            e.Result = webservice_result;
        }

        /// <summary>
        /// ERROR shows an error dialog; SUCCESS shows an acceptance message only when
        /// ShowDealAcceptanceMsg is 1; any other non-empty result shows the service message under
        /// the same title. The flag is released in every case.
        /// </summary>
        private void bgwDeleteOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ResultWS result_webservice = e.Result as ResultWS;

            if (result_webservice.Result.Equals(CTest.Result.ERROR))
            {
                CommonUtility.ShowErrorDialog(_culInfo, result_webservice.Message, this);
            }
            else if (result_webservice.Result.Equals(CTest.Result.SUCCESS))
            {
                if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
                {
                    CommonUtility.ShowMessage(rmForm67000.GetString(this._strOTA, this._culInfo), rmForm67000.GetString(this._strCBCTB, this._culInfo), rmForm67000.GetString(this._strODRTAY, this._culInfo).Replace(@"<br />", System.Environment.NewLine), this);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(result_webservice.Result))
                {
                    CommonUtility.ShowMessage(rmForm67000.GetString(this._strOTA, this._culInfo), rmForm67000.GetString(this._strCBCTB, this._culInfo), result_webservice.Message, this);
                }
            }
            _isRunDeleteOrder = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pnGrid_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// The hover handlers use keys that differ from those assigned in SetToolTipForControl, so
        /// the tooltip text changes after the first hover.
        /// </summary>
        private void cbSettlementLimit_MouseHover(object sender, EventArgs e)
        {
            showToolTip((CheckBox)sender, rmOrderToolTip.GetString(this._strSTOPOLP, this._culInfo));
        }

        private void cbSettlementReverse_MouseHover(object sender, EventArgs e)
        {
            showToolTip((CheckBox)sender, rmOrderToolTip.GetString(this._strSTOPD, this._culInfo));
        }

        private void cbSettlementTrail_MouseHover(object sender, EventArgs e)
        {
            showToolTip((CheckBox)sender, rmOrderToolTip.GetString(this._strSTOPTRP, this._culInfo));
        }

        /// <summary>
        /// Both stop-type radios show the stop field and hide the trail field while checked, and
        /// swap them when unchecked; checking the trail radio here only hides the stop field.
        /// </summary>
        private void radioButtonSettlementTopLostOrTrail_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton == null)
            {
                return;
            }
            if (radioButton.Name.Equals(this.radioButtonSettlementTopLost.Name) || radioButton.Name.Equals(this.radBidAskStop.Name))
            {
                numSettlementToplost.Visible = radioButton.Checked;
                numSettlementTrail.Visible = !radioButton.Checked;
            }
            else if (radioButton.Name.Equals(this.radioButtonSettlementTrail.Name))
            {
                numSettlementToplost.Visible = false;
            }

            if (m_isShowComplete)
            {
                ExportLogInformation(FormEvent.STR_TAB);
            }
        }

        /// <summary>
        /// UpdateQuickOrderHeaderText
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateQuickOrderHeaderText(Object sender, EventArgs e)
        {
            // When the lot field raised the event, the streaming control's lot is updated first;
            // the cast to int drops any fraction.
            if (sender is PCNumericUpDown && ((Control)sender).Name == this.cbLotNumber.Name && ctr_Streaming != null)
            {
                this.ctr_Streaming.UpdateLotValue((int)this.cbLotNumber.Value);
            }
            // Builds a comma-separated summary for mdidlg.LabelTitle: cross-order yes or no, pair,
            // lot, slip, optional accept spread, then the limit and stop or trail settings, each
            // ending in ", "; the order-type text comes first only when the confirmation setting
            // is off.
            string strFormat = "";
            if (!isConfirmCurrencyDisplayed)
            {
                strFormat = rmForm67000.GetString(this._strOTH, this._culInfo) + ", ";
            }
            strFormat += (radioButtonCrossOrderYes.Checked ? rmForm67000.GetString(this._strYOW, this._culInfo) : rmForm67000.GetString(this._strNOW, this._culInfo)) + ", ";
            strFormat += cbCurrencyPair.Text + ", ";
            strFormat += String.Format(@"{0} {1}, ", lbLotNumber.Text, cbLotNumber.Value);
            strFormat += String.Format(@"{0} {1}, ", lbPermissible.Text, cbAllowedSlip.Value);
            if (OperationSetting.Instance().AcceptSpread == 1)
            {
                // Accept spread is listed only when the operation setting is 1; an empty
                // txtAcceptSpread leaves nothing after the label.
                strFormat += String.Format(@"{0} {1}, ", lblAcceptSpread.Text, (txtAcceptSpread.Text == String.Empty ? "" : nudAcceptSpread.Value.ToString()));
            }

            // With neither settlement box checked, a single text covers both; otherwise limit and
            // stop or trail are reported separately.
            if (!cbSettlementLimit.Checked && !cbSettlementToplostTrail.Checked)
            {
                strFormat += rmForm67000.GetString(this._strNOSO, this._culInfo) + ", ";
            }
            else
            {
                if (!cbSettlementLimit.Checked)
                {
                    strFormat += rmForm67000.GetString(this._strNOLS, this._culInfo) + ", ";
                }
                else
                {
                    strFormat += string.Format("{0} {1}, ", cbSettlementLimit.Text, numSettlementLimit.Value);
                }
                if (!cbSettlementToplostTrail.Checked)
                {
                    strFormat += rmForm67000.GetString(this._strNORS, this._culInfo) + ", ";
                }
                else if (radioButtonSettlementTopLost.Checked)
                {
                    strFormat += string.Format("{0} {1}, ", radioButtonSettlementTopLost.Text, numSettlementToplost.Value);
                }
                else if (radBidAskStop.Checked)
                {
                    strFormat += string.Format("{0} {1}, ", radBidAskStop.Text, numSettlementToplost.Value);
                }
                else
                {
                    strFormat += radioButtonSettlementTrail.Text + " " + numSettlementTrail.Value.ToString("#,##0." + numSettlementTrail.DecimalPlaceFormat.ToString()) + ", ";
                }
            }
            mdidlg.LabelTitle = strFormat;

            // Logs only after the form is shown: checking a box logs its name plus CHECK,
            // unchecking logs nothing, and numeric fields log their name plus ONCHANGE_.
            if (m_isShowComplete)
            {
                if (sender is CheckBox)
                {
                    if (((CheckBox)sender).Checked)
                    {
                        ExportLogInformation(((CheckBox)sender).Name + @"CHECK");
                    }
                }
                else if (sender is CheckBox)
                {
                    if (((CheckBox)sender).Checked)
                    {
                        ExportLogInformation(((CheckBox)sender).Name + @"CHECK");
                    }
                }
                else if (sender is PCNumericUpDown)
                {
#pragma warning disable HAA0601
                    ExportLogInformation(((PCNumericUpDown)sender).Name + @"ONCHANGE_");
#pragma warning restore HAA0601
                }
            }
        }

        /// <summary>
        /// Returns the position of the pair's display text in data, or -1 when data is null or
        /// holds no match; the first match wins.
        /// </summary>
        private int GetIndexOfCurrencyPairCombobox(string currency_pair_code)
        {
            string currency_pair = Common.GetSymbolText(currency_pair_code);
            if (data == null)
            {
                return -1;
            }
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].Equals(currency_pair))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Hides the base member with new and runs ValidateInputtedInfor(false) each time it is
        /// read.
        /// </summary>
        public new bool IsCheckValidation { get { return ValidateInputtedInfor(false); } }

        private void panelArea_Paint(object sender, PaintEventArgs e)
        {
            // Draws the border in the theme's shadow colour around the clip rectangle, which is
            // only the area being repainted, with the width-2 and height-2 offsets pulling the
            // right and bottom edges inward.
            e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().ShadowLineColor), e.ClipRectangle.Left, e.ClipRectangle.Top, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2);
            base.OnPaint(e);
        }
        #endregion Event

        /// <summary>
        /// Keeps a fixed aspect ratio while a border is dragged: the WM_SIZING LParam points to the
        /// proposed rectangle, which is adjusted and written back before the default handling runs.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SIZING)
            {
                RECT rect = (RECT)Marshal.PtrToStructure(m.LParam, typeof(RECT));

                // The chrome sizes are subtracted so the ratio applies to the client part only.
                int curWidth = rect.Right - rect.Left - this.chromeWidth;
                int curHeight = rect.Bottom - rect.Top - this.chromeHeight;
                switch (m.WParam.ToInt32())
                {
                    case 1: // left
                    case 2: // right
                        // Dragging a side edge sets the height from the width; for example with
                        // constants 400 by 300, no chrome and a client 600 wide, the bottom goes
                        // to top plus 450 minus 1.
                        rect.Bottom = rect.Top + this.chromeHeight + (int)(this.constantHeight * curWidth / this.constantWidth) - 1;
                        break;
                    case 3: // top
                    case 6: // bottom
                        // Dragging the top or bottom edge sets the width from the height instead.
                        rect.Right = rect.Left + this.chromeWidth + (int)(this.constantWidth * curHeight / this.constantHeight);
                        break;
                    case 4: // top left
                        // Top corners move the top edge so the bottom stays put, and bottom
                        // corners move the bottom edge; in all corner cases the height follows the
                        // width.
                        rect.Top = rect.Bottom - this.chromeHeight - (int)(this.constantHeight * curWidth / this.constantWidth);
                        break;
                    case 7: // bottom left
                        rect.Bottom = rect.Top + this.chromeHeight + (int)(this.constantHeight * curWidth / this.constantWidth) - 1;
                        break;
                    case 5: // top right
                        rect.Top = rect.Bottom - this.chromeHeight - (int)(this.constantHeight * curWidth / this.constantWidth);
                        break;
                    case 8: // bottom right
                        rect.Bottom = rect.Top + this.chromeHeight + (int)(this.constantHeight * curWidth / this.constantWidth) - 1;
                        break;
                }
                // Writing the rectangle back to LParam is what makes Windows use the corrected
                // size.
                Marshal.StructureToPtr(rect, m.LParam, true);
            }
            else if (m.Msg == WM_NCLBUTTONDBLCLK) //Prevent window from maximizing on double-click of caption
            {
                // A zero result and an early return skip base.WndProc for this message.
                m.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }

        // CreateParams
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED has Windows paint the window and its children bottom to top
                // with double buffering, which reduces flicker.
                cp.ExStyle |= WS_EX_COMPOSITED;
                cp.ExStyle |= 0x00080000;
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, not from a finalizer,
            // before base cleanup.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
