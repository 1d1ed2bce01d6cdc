/*
 * Wires up the controls of an order form that takes a currency pair, lot, slip, accepted spread
 * and limit, stop or trail distances. Choosing a pair in the combo box resets the form: it
 * refreshes the pair's streaming rates from the shared price list in `InitDataControl`, then loads
 * that pair's default settings into the up-down controls. The add, subtract and clear buttons
 * share three handlers, which tell buttons apart by `Name` and move values in fixed steps without
 * passing zero or the control's maximum. Showing or hiding the pip area resizes the form and
 * recomputes `constantWidth` and `constantHeight`, which `WndProc` then uses to keep the window's
 * aspect ratio while it is dragged. An order delete runs on a background worker, and its result
 * code is shown to the user when the worker completes.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Penguin.Controls;
using Penguin.Controls.CustomControl;
using Penguin.Controls.Components;
using Penguin.Controls.HRSFX067000;
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data.Order;
using System.Runtime.InteropServices;
using js = Penguin.js;
using Penguin.AppCode.Data;
using Penguin.Data;

#endregion


namespace Penguin.Forms
{
	public partial class HRSFX067002 : OrderForm,Penguin.AppCode.Interface.IQuickOrder
    {      
        /// <summary>   Initializes the data control. </summary>
        private void InitDataControl()
        {

            // With no pair text there is nothing to look up, so the streaming control keeps
            // whatever it showed before.
            if (string.IsNullOrEmpty(m_CurrencyPair))
                return;

            CURRENCYPAIR cp = CurencyPairs.GetMasterCurrencyPair(m_SymbolCode);
            
            if(cp != null)
                ctr_Streaming.SetMarketCondition(cp.MarketCondition);

            // The price list comes from the shared `Raw` singleton, so every form reads the same
            // snapshot rather than querying the server per pair.
            GetInitPriceListAndSettings om_iPriceList = Raw.Instance().InitPriceListAndSetting;
            PriceAndQuotation price = new PriceAndQuotation();
            bool isPriceFound = false;

            if (om_iPriceList.PriceAndQuotationDtos != null && om_iPriceList.PriceAndQuotationDtos.Count > 0)
            {
                List<PriceAndQuotation> lstPriceAndQuotation = om_iPriceList.PriceAndQuotationDtos;

                // This picks the first entry for the current symbol. With no match, no rates are
                // set.
                for (int i = 0; i < lstPriceAndQuotation.Count; i++)
                {
                    if (m_SymbolCode.Equals(lstPriceAndQuotation[i].SymbolCode))
                    {
                        price = lstPriceAndQuotation[i];
                        isPriceFound = true;
                        break;
                    }
                }

                // The format string is built from the pair's effective digit count, so rates are
                // shown with the precision that pair uses.
                m_FormaParser = xutil.doCreateParserFormatDoubleToString(xutil.getDecimalEffectiveDigit(m_CurrencyPair, false));                

                // The string rates are parsed and then reformatted so that both sides show the
                // same number of decimals, whatever the server sent.
                if (isPriceFound)
                {
                    double rateBid = double.Parse(price.BidRate);
                    double rateAsk = double.Parse(price.AskRate);
                    ctr_Streaming.SetAskBidRate(string.Format(m_FormaParser, rateBid), string.Format(m_FormaParser, rateAsk), price.Seq, price.CalcTime);
                }
                // `InitControl` runs only when the price list has entries, even if no entry
                // matched the symbol; with an empty list the streaming control is not initialised
                // here.
                ctr_Streaming.InitControl();
            }
            mdidlg.OrderSettingItemOpenIndex = 7;
        }

        /// <summary>
        /// Runs on the background worker thread: it calls the API with the form's current symbol
        /// and the order number passed as the worker argument, and hands the code and message to
        /// the completion handler through `e.Result`.
        /// </summary>
        private void bgwDeleteOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            string orderNo = e.Argument as string;

            ResultWS resulf = new ResultWS();
            string result = string.Empty;
            string resulfMessage = string.Empty;
            List<string> lstNextparam = new List<string>();
            JsonData.PCAPIAllExit(m_SymbolCode, orderNo,out result,out resulfMessage,out lstNextparam);

            resulf.Result = result;
            resulf.Message = resulfMessage;

            e.Result = resulf;           
        }

        /// <summary>
        /// Runs back on the UI thread and chooses the dialog from the result code: "202" gives an
        /// error dialog, "201" gives the acceptance message only when the deal acceptance setting
        /// is 1, and any other non-empty code shows the server's message. An empty code shows
        /// nothing.
        /// </summary>
        private void bgwDeleteOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ResultWS result = e.Result as ResultWS;

            if (result.Result.Equals("202"))
            {
                CommonUtility.ShowErrorDialog(this._culInfo, result.Message, this);
            }
            else if (result.Result.Equals("201"))
            {
                if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
                {
                    // In the body resource text, "@" marks a line break and is replaced with the
                    // platform newline.
                    CommonUtility.ShowMessage(rmForm67000.GetString("FmSSFX_CapAcceptOrder", this._culInfo), rmForm67000.GetString("FmSSFX_InfoAcceptOrder", this._culInfo), rmForm67000.GetString("FmSSFX_InfoBodyAcceptOrder", this._culInfo).Replace("@", Environment.NewLine), this);
                }

            }
            else if (!string.IsNullOrEmpty(result.Result))
            {
                CommonUtility.ShowMessage(rmForm67000.GetString("FmSSFX_CapAcceptOrder", this._culInfo),rmForm67000.GetString("FmSSFX_InfoAcceptOrder", this._culInfo), result.Message,this);
            }

            // The flag is cleared whatever the outcome, so another delete request can be started
            // afterwards.
            _isRunDeleteOrder = false;
        }

        private void showToolTip(Control sender, String content)
        {
            toolTip1.SetToolTip(sender, content);
        }

        /// <summary>
        /// Each tooltip text is read from a resource manager for the form's current culture; the
        /// last four come from the order tooltip resources rather than the form's own.
        /// </summary>
        private void SetToolTipForControl()
        {
            toolTip1.SetToolTip(this.currencyPairComboBox, this.rmForm67000.GetString("OT67000_ComboBoxButtonToolTip", this._culInfo));
            toolTip1.SetToolTip(this.cbCPLinkWithImage, this.rmForm67000.GetString("OTSFX_LinkWithChart", this._culInfo));
            toolTip1.SetToolTip(this.btnAllSettleOrder, this.rmForm67000.GetString("OTSFX_OrderListView_SelectWithBuyOrder", this._culInfo));
            toolTip1.SetToolTip(this.btnSellSettleOrder, this.rmForm67000.GetString("OTSFX_OrderListView_SelectWithSellOrder", this._culInfo));
            toolTip1.SetToolTip(this.btnBuySettleOrder, this.rmForm67000.GetString("OTSFX_OrderListView_SelectWithCommonLabelButton", this._culInfo));
            toolTip1.SetToolTip(this.isShowPipAreaCheckBox, this.rmForm67000.GetString("OT_67000_IsShowPipAreaButton", this._culInfo));
            toolTip1.SetToolTip(this.confirmCurrencyDisplayedCheckBox, this.rmForm67000.GetString("OTSFX_ControlButtonXIsCityConfirmedText", this._culInfo));
            toolTip1.SetToolTip(this.limitCheckBox, this.rmOrderToolTip.GetString("OTSFX_RalisClearLimitConfirmCheckBoxButtonExplanation", this._culInfo));
            toolTip1.SetToolTip(this.stopLossRadButton, this.rmOrderToolTip.GetString("OTSFX_RalisClearStopRadioButtonExplanation", this._culInfo));
            toolTip1.SetToolTip(this.trailRadButton, this.rmOrderToolTip.GetString("OTSFX_RalisClearTrailRadioButtonExplanation", this._culInfo));
            toolTip1.SetToolTip(this.btnPossibleLot, this.rmOrderToolTip.GetString("OTSFX_PossibleLotDisplayButtonExplanation", this._culInfo));
        }

        /// <summary>
        /// WinForms does not show a `ToolTip` for a disabled control, so the parent panel tracks
        /// the mouse and shows the text of a disabled button itself.
        /// </summary>
        private void panel_MouseMove(object sender, MouseEventArgs e)
        {

            Panel panel = (Panel)sender;
            if (panel == null)
                return;

            Control control = panel.GetChildAtPoint(e.Location);

            if (control != null)
            {
                if ((control is ResizablePCButton || control is CustomButton_Doten) && control.Enabled == false)
                {
                    // Comparing with the last control shown stops the tooltip from being reopened
                    // and its timer restarted on every mouse move over the same button.
                    if (_currentToolTipControl != control)
                    {   
                        String toolTip = toolTip1.GetToolTip(control);
                        // The tooltip opens just below the button and closes itself after 5000 ms.
                        toolTip1.Show(toolTip, control, 0, control.Height, 5000);
                        _currentToolTipControl = control;
                    }
                }
            }
            else
            {
                // When the pointer is over empty panel space, the tooltip for the last disabled
                // button is hidden and tracking is reset, so re-entering that button shows it
                // again.
                if (_currentToolTipControl != null)
                {
                    toolTip1.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
            }
        }

        /// <summary>
        /// Once a menu that was shown has closed, `m_IsAutoClose` is cleared, so the next button
        /// click opens the menu again.
        /// </summary>
        private void contextMenuStripLot_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed == true)
            {
                m_IsAutoClose = false;
            }
        }

        private void btnLotChooser_Click(object sender, EventArgs e)
        {
            // The button acts as a toggle driven by `m_IsAutoClose` and `m_IsMenuShowed`: it shows
            // the menu while `m_IsAutoClose` is false, and otherwise marks the menu as not shown.
            if (!m_IsAutoClose)
            {
                // A mouse click opens the menu at the click point; keyboard activation opens it
                // at the button's corner.
                MouseEventArgs me = e as MouseEventArgs;
                // The 15-pixel offset to the right keeps the menu from opening directly under the
                // pointer.
                contextMenuStripLot.Show(btnLotChooser, (me != null ? me.X : 0) + 15, me != null ? me.Y : 0);
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        private void contextMenuStripLot_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu item text is taken as the lot value, so each item's text must be a decimal
            // within the up-down's range.
            this.lotNumberNUpDown.Value = decimal.Parse(e.ClickedItem.Text);
            this.contextMenuStripLot.Close();
            // Setting `Visible` to false after `Close` makes sure the dropdown is hidden even when
            // the close is handled on a later message.
            this.contextMenuStripLot.Visible = false;
        }

        private void currencyPairComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reselecting the pair that is already active does nothing, which avoids a full reload
            // and a duplicate link event.
            if (m_SymbolCode.Equals(currencyPairComboBox.SelectedValue))
            {
                return;
            }

            CURRENCYPAIR cp = null;

            m_CurrencyPair = currencyPairComboBox.Text;
            if (MenuItem != null)
            {
                // The window menu entries show the form title, a full-width space and the pair, so
                // they follow the selection.
                MenuItem.Text = this.Text + m_SpaceCharacterFullSize + m_CurrencyPair;
                MenuItemWindowManagement.Text = this.Text + m_SpaceCharacterFullSize + m_CurrencyPair;
            }

            m_DecimalDegit = xutil.getDecimalEffectiveDigit(m_CurrencyPair, false);
            // `m_SymbolCode` must be updated before `InitDataControl` runs, because that method
            // looks up both the master pair and the price list by this symbol.
            m_SymbolCode = Common.getSymbolCode(m_CurrencyPair);

            if (!string.IsNullOrEmpty(m_SymbolCode))
            {
                cp = CurencyPairs.GetMasterCurrencyPair(m_SymbolCode);
            }
            strPreCurrencyPair = m_SymbolCode;

            if (!string.IsNullOrEmpty(m_CurrencyPair))
            {
                int expectIndent = 7;
                // The pair's digit count sets the trail label indent: with 3 digits, expectIndent
                // is 7 - 3 = 4.
                int decimalEffectiveDigit = 0;
                if (cp != null)
                {
                    decimalEffectiveDigit = int.Parse(cp.DecimalEffectiveDigit);
                    // The indent value replaces "_" in the trail label resource, and the digit
                    // count replaces "〇".
                    expectIndent = expectIndent - decimalEffectiveDigit;

                    strExpTrailWidth = rmForm67000.GetString("OTSFX_TrailPip", this._culInfo).Replace("_", expectIndent.ToString());
                    strExpTrailWidth = strExpTrailWidth.Replace("〇", cp.DecimalEffectiveDigit);
                }

                // Rates and the panel layout are rebuilt for the new pair before its default
                // values are loaded below.
                this.InitDataControl();
                this.InitPanel();

                decimal valLot;
                decimal valSlip;
                decimal valAcceptSpread;
                decimal valLimitPip;
                decimal valStopPip;
                decimal valTrailPip;

                // Each value starts at zero, so a setting that `TryParse` cannot read loads as
                // zero instead of keeping the previous pair's value.
                valLot = decimal.Zero;
                valSlip = decimal.Zero;
                valAcceptSpread = decimal.Zero;
                valLimitPip = decimal.Zero;
                valStopPip = decimal.Zero;
                valTrailPip = decimal.Zero;

                if (cp != null)
                {
                    decimal.TryParse(cp.StardardLotNumber, out valLot);
                    decimal.TryParse(cp.AllowedSlip, out valSlip);
                    decimal.TryParse(cp.AcceptSpread, out valAcceptSpread);
                    decimal.TryParse(cp.LimitPip, out valLimitPip);
                    decimal.TryParse(cp.StopPip, out valStopPip);
                    decimal.TryParse(cp.TrailPip, out valTrailPip);

                    limitNumbericUpDown.Value = valLimitPip;
                    stoplossNumbericUpDown.Value = valStopPip;
                    allowedSlipNUpDown.Value = valSlip;

                    // The trail box works in price units, not pips: with 3 digits, `val` is 1000,
                    // so the increment is 0.001, three decimals are shown, and the maximum is the
                    // constant divided by 1000.
                    decimal val = (decimal)Math.Pow(10, decimalEffectiveDigit);

                    trailNumbericUpDown.Maximum = (decimal)0x98967F / val;
                    trailNumbericUpDown.Minimum = decimal.Zero;
                    trailNumbericUpDown.Increment = decimal.One / val;
                    trailNumbericUpDown.DecimalPlaces = decimalEffectiveDigit;
                    trailNumbericUpDown.DecimalPlaceFormat = decimalEffectiveDigit;
                    // An empty trail setting leaves `Value` at zero but blanks the up-down's inner
                    // edit box (child index 1), so the box shows no value rather than 0.
                    if (string.IsNullOrEmpty(cp.TrailPip))
                    {
                        trailNumbericUpDown.Value = decimal.Zero;
                        ((TextBox)trailNumbericUpDown.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        trailNumbericUpDown.Value = valTrailPip;
                        ((TextBox)trailNumbericUpDown.Controls[1]).Text = valTrailPip.ToString();
                    }

                    try
                    {
                        // The unit label prefers the lot amount as an integer in the QuoteUnit30
                        // text; if that parse throws, the QuoteUnit40 text is used with the raw
                        // string instead.
                        lotUnitLabel.Text = String.Format(m_SpaceCharacterFullSize + rmForm67000.GetString("OTSFX_QuoteUnit30", _culInfo) + m_SpaceCharacterFullSize, int.Parse(cp.MarketCondition.LotAmount));
                    }
                    catch
                    {

                        lotUnitLabel.Text = String.Format(m_SpaceCharacterFullSize + rmForm67000.GetString("OTSFX_QuoteUnit40", _culInfo), cp.MarketCondition.LotAmount);
                    }

                    // A blank accepted spread is shown as an empty box over a zero value, in the
                    // same way as the trail setting above.
                    if (string.IsNullOrEmpty(cp.AcceptSpread.Trim()))
                    {
                        nudAcceptSpread.Value = decimal.Zero;
                        ((TextBox)nudAcceptSpread.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        nudAcceptSpread.Value = valAcceptSpread;
                    }
                }
            }

            
            // The link event fires only after the form has finished showing, only for a real event
            // (`sender` not null), only when it is not suppressed, and only when a link group is
            // selected (index above 0). The `MouseEventArgs` carries the link index in its click
            // count and the combo index in `Y`.
            if (m_isShowComplete 
                && sender != null && !m_isNotFireLinkEvent 
                && cbCPLinkWithImage.SelectedIndex > 0)
            {
                EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 0, cbCPLinkWithImage.SelectedIndex, 0, currencyPairComboBox.SelectedIndex));
            }

            // If a pending unsupported-pair marker is set and the new symbol differs from it, the
            // combo box list is rebuilt.
            if (m_SymbolCode != strCurNotExistSetting && string.IsNullOrEmpty(this.strCurNotExistSetting) == false)
            {
                InitDataForCbbCurrencyPair(false);
            }

            UpdatePossibleLotButton();

            if (m_isShowComplete)
            {
                ExportLogInformation("006-C001-C19-D35");
            }
        }

        /// <summary>
        /// On keyboard entry only, the whole number is selected so the next key typed replaces it;
        /// a mouse click keeps the caret where the user clicked.
        /// </summary>
        private void cbLotNumber_Enter(object sender, EventArgs e)
        {
            if (!(e is MouseEventArgs))
            {
                lotNumberNUpDown.Select(0, lotNumberNUpDown.Value.ToString().Length);
            }
        }

        private void cbUnknown_Enter(object sender, EventArgs e)
        {
            if (!(e is MouseEventArgs))
            {
                allowedSlipNUpDown.Select(0, allowedSlipNUpDown.Value.ToString().Length);
            }
        }

        /// <summary>
        /// Only digits and control keys such as Backspace get through, so a decimal point or minus
        /// sign can never be typed into the lot box.
        /// </summary>
        private void cbLotNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void cbUnknown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The border is drawn 2 pixels inside the clip rectangle so that its right and bottom
        /// edges stay visible.
        /// </summary>
        private void pnGrid_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().ShadowLineColor), e.ClipRectangle.Left, e.ClipRectangle.Top,
                e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2);

            base.OnPaint(e);
        }

        private void isShowPipAreaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // When `m_isShowComplete` is false, only the visibility and the size constants below
            // are updated; the form height is left to the initial layout.
            this.tlPipArea.Visible = this.isShowPipAreaCheckBox.Checked;
            int heightDif = 0;
            int heightMinD = 0;
            if (m_isShowComplete)
            {
                // `isNotChangeSize` is held true while `Height` and `MinimumSize` are changed, so
                // size handlers triggered by these changes can tell that the code is resizing the
                // form.
                isNotChangeSize = true;
                if (isShowBidAskStop)
                {
                    // Extra padding depends on the bid/ask stop row: it is 6 when neither the
                    // accepted-spread row nor the Doten row is shown, otherwise 10, and the
                    // minimum height gets 20 more on top.
                    if (!isShowAcceptSpread && !tlDoten.Visible)
                    {
                        heightDif = 6;
                    }
                    else
                    {
                        heightDif = 10;
                    }
                    heightMinD = 20;
                }

                if (isShowPipAreaCheckBox.Checked)
                {
                    if (this.Height + this.tlPipArea.Height > Screen.PrimaryScreen.WorkingArea.Height)
                    {
                        // Example: with a 100-pixel pip area, a 90-pixel pip minimum and heightDif
                        // 6, the form grows by 106 and its minimum height by 90 + 6 + 20 = 116.
                        this.Height = this.Height + this.tlPipArea.Height+ heightDif;
                        this.MinimumSize = new Size(this.MinimumSize.Width, this.MinimumSize.Height + this.tlPipArea.MinimumSize.Height + heightDif + heightMinD);
                        isNotChangeSize = false;
                        // `OnSizeChanged` is raised at once only when the new height would be
                        // taller than the screen's working area.
                        OnSizeChanged(new EventArgs());
                    }
                    else
                    {
                        this.Height = this.Height + this.tlPipArea.Height + heightDif;
                        this.MinimumSize = new Size(this.MinimumSize.Width, this.MinimumSize.Height + this.tlPipArea.MinimumSize.Height + heightDif + heightMinD);
                        isNotChangeSize = false;
                    }
                    this.MaximumSize = new Size((int)(Screen.PrimaryScreen.WorkingArea.Height * ratio_form_havePipClose), Screen.PrimaryScreen.WorkingArea.Height);

                }
                else
                {
                    // When shrinking, the minimum is lowered before the height, because a new
                    // height below the old minimum would be clamped back up.
                    this.MinimumSize = new Size(this.MinimumSize.Width, this.MinimumSize.Height - this.tlPipArea.MinimumSize.Height - heightDif - heightMinD);
                    this.Height = this.Height - this.tlPipArea.Height - heightDif;
                    isNotChangeSize = false;
                    this.MaximumSize = new Size((int)(Screen.PrimaryScreen.WorkingArea.Height * ratio_form), Screen.PrimaryScreen.WorkingArea.Height);
                }
            }
            
            // These client-area minimums are the reference ratio that `WndProc` uses to hold the
            // aspect ratio while the user drags an edge.
            constantWidth = this.MinimumSize.Width - chromeWidth;
            constantHeight = this.MinimumSize.Height - chromeHeight;

            this.flMainContainer.Refresh();
            OnSizeChanged(new EventArgs());
            ShowWarningWhenHidePipArea();

            if (m_isShowComplete)
            {
                ExportLogInformation("006-C001-C18-D05");
            }
        }

        /// <summary>
        /// Hiding the pip area while a limit or stop/trail is still checked gives a warning, since
        /// those values stay active but can no longer be seen; no warning is shown once the form is
        /// disposed.
        /// </summary>
        private void ShowWarningWhenHidePipArea()
        {
            if (!isShowPipAreaCheckBox.Checked)
            {
                if (limitCheckBox.Checked || stop_trailCheckBox.Checked)
                {
                    if (IsDisposed == false)
                    {
                        CommonUtility.ShowMessage(this.rmForm67000.GetString("OT67000_WarningOccurredText", this._culInfo), null, this.rmForm67000.GetString("OTSFX_WarningWhenNotDisplayPipArea", this._culInfo), this);
                    }
                }
            }
        }

        private void flMainContainer_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Control panel = (Control)sender;

            if (panel != null)
            {
                Rectangle rect;

                // The outer border encloses the pip area when it is shown, and otherwise stops at
                // the bottom of the checkbox that toggles it.
                if (isShowPipAreaCheckBox.Checked == true)
                {
                    rect = new Rectangle(2, 2, panel.Width - 6, this.tlPipArea.Bottom - 1);
                    e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor), rect);
                }
                else
                {
                    rect = new Rectangle(2, 2, panel.Width - 6, this.isShowPipAreaCheckBox.Bottom);
                    e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor), rect);
                }
            }
        }

        /// <summary>
        /// One handler serves every add button; each `if` matches the sender's `Name`, and any
        /// result that would pass `Maximum` is set to `Maximum`.
        /// </summary>
        private void add100Button_Click(object sender, EventArgs e)
        {
            ResizablePCButton button = (ResizablePCButton)sender;
            if (button != null)
            {
                if (button.Name.Equals(this.slipAddButton.Name))
                {
                    if (allowedSlipNUpDown.Maximum < allowedSlipNUpDown.Value + 10)
                    {
                        allowedSlipNUpDown.Value = allowedSlipNUpDown.Maximum;
                    }
                    else
                    {
                        allowedSlipNUpDown.Value += 10;
                    }
                }

                if (button.Name.Equals(this.acceptSpreadAddButton.Name))
                {
                    if (nudAcceptSpread.Maximum < nudAcceptSpread.Value + 10)
                    {
                        nudAcceptSpread.Value = nudAcceptSpread.Maximum;
                    }
                    else
                    {
                        // If the accepted-spread text box is blank, the first press sets exactly
                        // 10 rather than adding to the hidden zero value.
                        if (txtAcceptSpread.Text == "")
                        {
                            nudAcceptSpread.Value = 10;
                        }
                        else
                            nudAcceptSpread.Value += 10;
                    }
                }

                if (button.Name.Equals(this.limitAddButton.Name))
                {
                    if (limitNumbericUpDown.Maximum < limitNumbericUpDown.Value + m_defaultValueOfPipLarge)
                    {
                        limitNumbericUpDown.Value = limitNumbericUpDown.Maximum;
                    }
                    else
                    {
                        limitNumbericUpDown.Value += m_defaultValueOfPipLarge;
                    }
                }

                // The trail add button steps whichever box is visible: the stop-loss box in pips,
                // or the trail box in price units.
                if (button.Name.Equals(this.trailAddButton.Name))
                {
                    if (stoplossNumbericUpDown.Visible)
                    {

                        if (stoplossNumbericUpDown.Maximum < stoplossNumbericUpDown.Value + m_defaultValueOfPipLarge)
                        {
                            stoplossNumbericUpDown.Value = stoplossNumbericUpDown.Maximum;
                        }
                        else
                        {
                            stoplossNumbericUpDown.Value += m_defaultValueOfPipLarge;
                        }
                    }
                    else
                    {
                        // The pip step is scaled to price units: with 3 digits and a step of 10,
                        // the trail box moves by 10 × 0.001 = 0.01.
                        decimal val = (decimal)Math.Pow(10, -m_DecimalDegit);
                        if (trailNumbericUpDown.Maximum < trailNumbericUpDown.Value + m_defaultValueOfPipLarge * val)
                        {
                            trailNumbericUpDown.Value = trailNumbericUpDown.Maximum;
                        }
                        else
                        {
                            trailNumbericUpDown.Value += m_defaultValueOfPipLarge * val;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each subtraction takes the smaller of the step and the current value, so a value of 7
        /// with a step of 10 goes to 0, never below it.
        /// </summary>
        private void sub100Button_Click(object sender, EventArgs e)
        {
            ResizablePCButton button = (ResizablePCButton)sender;
            if (button != null)
            {
                if (button.Name.Equals(this.slipSubButton.Name))
                {
                    allowedSlipNUpDown.Value -= allowedSlipNUpDown.Value < 10 ? allowedSlipNUpDown.Value : 10;
                }

                if (button.Name.Equals(this.acceptSpreadSubButton.Name))
                {
                    nudAcceptSpread.Value -= nudAcceptSpread.Value < 10 ? nudAcceptSpread.Value : 10;
                }

                if (button.Name.Equals(this.limitSubButton.Name))
                {
                    limitNumbericUpDown.Value -= limitNumbericUpDown.Value < m_defaultValueOfPipLarge ? limitNumbericUpDown.Value : m_defaultValueOfPipLarge;
                }

                if (button.Name.Equals(this.trailSubButton.Name))
                {
                    if (stoplossNumbericUpDown.Visible)
                    {
                        stoplossNumbericUpDown.Value -= stoplossNumbericUpDown.Value < m_defaultValueOfPipLarge ? stoplossNumbericUpDown.Value : m_defaultValueOfPipLarge;
                    }
                    else
                    {
                        // The same price-unit scaling as in the add handler keeps both buttons
                        // moving by equal amounts.
                        decimal val = (decimal)Math.Pow(10, -m_DecimalDegit);
                        trailNumbericUpDown.Value -= trailNumbericUpDown.Value < m_defaultValueOfPipLarge * val ? trailNumbericUpDown.Value : m_defaultValueOfPipLarge * val;
                    }
                }
            }
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            ResizablePCButton button = (ResizablePCButton)sender;
            if (button != null)
            {
                if (button.Name.Equals(this.slipClearButton.Name))
                {
                    allowedSlipNUpDown.Value = decimal.Zero;
                }

                if (button.Name.Equals(this.acceptSpreadClearButton.Name))
                {
                    // The text box is blanked as well, so the accepted spread shows as unset
                    // rather than as 0.
                    nudAcceptSpread.Value = decimal.Zero;
                    txtAcceptSpread.Text = "";
                }

                if (button.Name.Equals(this.limitClearButton.Name))
                {
                    limitNumbericUpDown.Value = decimal.Zero;
                }

                if (button.Name.Equals(this.stop_trailClearButton.Name))
                {
                    // The stop/trail clear zeroes the box for the checked radio: stop-loss and
                    // bid/ask stop share the stop-loss box, and trail uses its own.
                    if (stopLossRadButton.Checked || radBidAskStop.Checked)
                        stoplossNumbericUpDown.Value = decimal.Zero;
                    else if (trailRadButton.Checked)
                    {
                        trailNumbericUpDown.Value = decimal.Zero;
                    }
                }
            }
        }

        private void lotButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Button text that is not a number, or a value the up-down rejects, throws here
                // and is swallowed, leaving the lot unchanged.
                lotNumberNUpDown.Value = decimal.Parse(((ResizablePCButton)sender).Text);
            }
            catch
            { }
        }

        /// <summary>
        /// Stop-loss and bid/ask stop both show the stop-loss box; trail shows the trail box, and
        /// the two boxes are never visible together.
        /// </summary>
        private void stopLoss_TrailRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioBtn = (RadioButton)sender;
            if (radioBtn != null)
            {
                if (radioBtn.Name.Equals(this.stopLossRadButton.Name) || radioBtn.Name.Equals(this.radBidAskStop.Name))
                {
                    this.stoplossNumbericUpDown.Visible = true;
                }
                else if (radioBtn.Name.Equals(this.trailRadButton.Name))
                {
                    this.stoplossNumbericUpDown.Visible = false;
                }

                this.trailNumbericUpDown.Visible = !this.stoplossNumbericUpDown.Visible;
            }

            // The header is rebuilt on each change, since it shows which stop type is active and
            // its value.
            UpdateQuickOrderHeaderText(sender, e);
        }

        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawPanelBorder(sender, e);
        }
        /// <summary>
        /// A linear search of `data` for the display text of the given code returns its index, or
        /// -1 when there is no list or no match.
        /// </summary>
        private int GetIndexOfCurrencyPairCombobox(string currency_pair_code)
        {
            string symbol_text = Common.GetSymbolText(currency_pair_code);
            if (data == null)
            {
                return -1;
            }
            for (int i = 0; i <= (data.Count - 1); i++)
            {
                if (data[i].Equals(symbol_text))
                {
                    return i;
                }
            }
            return -1;
        }
        private void UpdateQuickOrderHeaderText(object sender, EventArgs e)
        {
            string headerText = "";

            // With neither limit nor stop/trail enabled, the header shows a single not-displayed
            // text; otherwise it joins a limit part and a stop part.
            if (this.limitCheckBox.Checked == false && this.stop_trailCheckBox.Checked == false)
            {
                headerText = this.rmForm67000.GetString("OTSFX_NotDisplayPip", this._culInfo);
            }
            else
            {
                headerText += this.limitCheckBox.Checked == true ? string.Format(js.bta(166934), limitCheckBox.Text, limitNumbericUpDown.Value) : this.rmForm67000.GetString("OTSFX_NotDisplayLimit", this._culInfo) + m_SpaceCharacterFullSize;
                headerText += stop_trailCheckBox.Checked == true ? (stopLossRadButton.Checked == true ? string.Format(js.bta(167117), stopLossRadButton.Text, stoplossNumbericUpDown.Value) :
                   (radBidAskStop.Checked == true ? string.Format(js.bta(167143), radBidAskStop.Text, stoplossNumbericUpDown.Value)
                   : trailRadButton.Text + "：" + trailNumbericUpDown.Value.ToString("F" + trailNumbericUpDown.DecimalPlaceFormat.ToString())))
                    : this.rmForm67000.GetString("OTSFX_NotDisplayStopLoss", this._culInfo);
            }

            this.mdidlg.LabelTitle = headerText;
            
            if (m_isShowComplete)
            {
                // For checkboxes and radio buttons, only the control being checked is logged, so
                // the unchecking side of a radio pair adds no entry; up-down changes are always
                // logged. The control name is prefixed to the log code.
                if (sender is Penguin.Controls.CustomCheckbox)
                {
                    if (((CustomCheckbox)sender).Checked)
                    {
                        ExportLogInformation(((CustomCheckbox)sender).Name + "006-C001-C23-D11");
                    }
                }
                else if (sender is Penguin.Controls.CustomRadiobutton)
                {
                    if (((CustomRadiobutton)sender).Checked)
                    {
                        ExportLogInformation(((CustomRadiobutton)sender).Name + "006-C001-C23-D11");
                    }
                }
                else if (sender is PCNumericUpDown)
                {
                    ExportLogInformation(((PCNumericUpDown)sender).Name +"006-C001-C23-D04");
                }
            }

        }

        public bool IsCheckValidation
        {
            get
            {
                // Validation runs again on every read, with `false` passed to
                // `ValidateInputtedInfor`.
                return ValidateInputtedInfor(false);
            }
        }

        #region WM_SIZING
        /// <summary>
        /// These are the `WM_SIZING` `wParam` values for the four corners the user can drag.
        /// </summary>
        const int WMSZ_TOPLEFT = 4;
        const int WMSZ_TOPRIGHT = 5;
        const int WMSZ_BOTTOMLEFT = 7;
        const int WMSZ_BOTTOMRIGHT = 8;
        /// <summary>
        /// `WS_EX_COMPOSITED` has Windows paint the form and all its children in one
        /// double-buffered pass, which reduces flicker while resizing.
        /// </summary>
        const int WS_EX_COMPOSITED = 0x02000000;
        const int WS_EX_LAYERED = 0x00080000;
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SIZING)
            {
                // For `WM_SIZING`, `lParam` points to the proposed window rectangle; changing it
                // and writing it back makes Windows use the adjusted size.
                RECT dragRect = (RECT)Marshal.PtrToStructure(m.LParam, typeof(RECT));
                int good_width = dragRect.Right - dragRect.Left - this.chromeWidth;
                int good_height = dragRect.Bottom - dragRect.Top - this.chromeHeight;
                switch (m.WParam.ToInt32())
                {
                    case WMSZ_LEFT:
                    case WMSZ_RIGHT:
                        // A side edge sets the width, and the height follows the reference ratio.
                        // Example: with constants 300 × 400 and a new client width of 330, the
                        // client height becomes 400 × 330 / 300 = 440, using integer division.
                        dragRect.Bottom = dragRect.Top + this.chromeHeight + (int)(this.constantHeight * good_width / this.constantWidth) - 1;
                        break;
                    case WMSZ_TOP:
                    case WMSZ_BOTTOM:
                        // A top or bottom edge sets the height, and the width follows by the
                        // inverse ratio while the left edge stays fixed.
                        dragRect.Right = dragRect.Left + this.chromeWidth + (int)(this.constantWidth * good_height / this.constantHeight);
                        break;
                    case WMSZ_TOPLEFT:
                    case WMSZ_BOTTOMLEFT:
                        // Left corners keep the right edge fixed and move the left edge, so the
                        // width follows the dragged height.
                        dragRect.Left = dragRect.Right - this.chromeWidth - (int)(this.constantWidth * good_height / this.constantHeight);
                        break;
                    case WMSZ_TOPRIGHT:
                        // The top-right corner keeps the bottom fixed and moves the top, so the
                        // height follows the dragged width.
                        dragRect.Top = dragRect.Bottom - this.chromeHeight - (int)(this.constantHeight * good_width / this.constantWidth);
                        break;
                    case WMSZ_BOTTOMRIGHT:
                        dragRect.Bottom = dragRect.Top + this.chromeHeight + (int)(this.constantHeight * good_width / this.constantWidth) - 1;
                        break;
                    default:
                        break;
                }
                Marshal.StructureToPtr(dragRect, m.LParam, true);
            }
            else if (m.Msg == WM_NCLBUTTONDBLCLK)
            {
                // Swallowing a double-click on the non-client area stops the title bar
                // double-click from maximizing or restoring the form, which would bypass the ratio
                // above.
                m.Result = System.IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The extended styles are added to the base window parameters when the window
                // handle is created.
                cp.ExStyle |= WS_EX_COMPOSITED;
                cp.ExStyle |= WS_EX_LAYERED;
                return cp;
            }
        }
        #endregion

        /// <summary>   Clean up any resources being used. </summary>
        ///
        /// <param name="disposing">    If true, managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            // `components` holds designer-created components such as the tooltip; they are
            // released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
