
/*
 * Handles the lifecycle and events of a quick-order window. OnLoad fills the controls either from
 * a per-window setting object or from the global quick-order and operation settings. OnShown then
 * attaches the change handlers, fixes the current size as MinimumSize and sets m_isShowComplete,
 * which turns on font and layout scaling in UpdateControlResize. A doten order sent on a
 * BackgroundWorker reports back through bgwDotenOrder_RunWorkerCompleted, which shows messages,
 * stops or starts the margin refresher, and resets _isRunDeleteOrder and inputData. The fields
 * isFontBold, summaryType and m_PreCrossOrder carry state between these handlers, as do the
 * location parked at (-1000,-1000).
 */
using Penguin.AppCode;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using static Penguin.Dialogs.HRSFX031005;
using Penguin.Languages;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public partial class HRSFX067002 : Penguin.Forms.OrderForm, IQuickOrder
    {
        #region Override Method

        #region Method Close All Order

        /// <summary>
        /// Each call creates its own BackgroundWorker and passes sellBuyType as the worker
        /// argument, so the work runs off the UI thread and the completion handler runs after it.
        /// </summary>
        private void MakeAllCloseOrder(string sellBuyType)
        {
            BackgroundWorker bgwDeleteOrder = new BackgroundWorker();
            bgwDeleteOrder.DoWork += new DoWorkEventHandler(bgwDeleteOrder_DoWork);
            bgwDeleteOrder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDeleteOrder_RunWorkerCompleted);
            bgwDeleteOrder.RunWorkerAsync(sellBuyType);
        }

        /// <summary>
        /// Runs on the UI thread after bgwDotenOrder_DoWork; e.Result is the same OrderRequestData
        /// that was sent, so its ERROR, result and orderId fields reflect the server reply written
        /// by SendOrder.
        /// </summary>
        private void bgwDotenOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The server reply decides the path: RESULT_ERROR shows the exception message,
            // RESULT_ACCEPTED either watches the order or reports it, and any other non-empty code
            // shows a message and cleans up. An empty ERROR matches no branch, so the flag,
            // inputData and refresher are left as they are.
            OrderRequestData result = (e.Result as OrderRequestData);
            if (result.ERROR.Equals(OrderRequestData.RESULT_ERROR))
            {
                AppCode.CommonUtility.ShowErrorDialog(_culInfo, result.exMsg, this);
                this._isRunDeleteOrder = false;
                if (result.quickOrderMarginRefresher != null)
                {
                    result.quickOrderMarginRefresher.Stop();
                }
                this.inputData = null;
            }
            else
            {
                // When require_confirm is 0, the result string counts accepted orders. A nonzero
                // require_confirm gets a confirmation message and resets the state at once.
                if (result.ERROR.Equals(OrderRequestData.RESULT_ACCEPTED))
                {
                    if (result.require_confirm == 0)
                    {
                        int acceptOrder = 0;
                        // TryParse leaves 0 for text that is not a number. For example, "abc" or
                        // "0" both give acceptOrder 0 and take the message path, while "2" starts
                        // watching the order.
                        int.TryParse(result.result, out acceptOrder);
                        if (acceptOrder < 1)
                        {
                            if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1 && result.require_confirm == 0)
                            {
                                AppCode.CommonUtility.ShowMessage(rmForm67000.GetString("LBL_TITLE_NORMALFX031003", _culInfo),
                                    rmForm67000.GetString("LBL_DIALOG_TITLE_DETAILFX032002", _culInfo),
                                    string.Format(rmForm67000.GetString("LBL_MSGFX032002_15", _culInfo), Environment.NewLine), this);
                            }
                            _isRunDeleteOrder = false;
                        }
                        else
                        {
                            // The new order id is handed to the margin refresher with 30000 as the
                            // second argument. Here _isRunDeleteOrder and inputData stay set,
                            // unlike in the other branches.
                            result.quickOrderMarginRefresher.Watch(new System.Collections.Generic.List<string> { result.orderId }, 30000);
                        }
                    }
                    else
                    {
                        // The message template's {0} placeholder is filled by Replace rather than
                        // string.Format, so any other braces in the text stay untouched.
                        if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
                        {
                            AppCode.CommonUtility.ShowMessage(rmForm67000.GetString("LBL_TITLE_NORMALFX031003", _culInfo),
                                rmForm67000.GetString("LBL_DIALOG_TITLE_DETAILFX032002", _culInfo),
                                rmForm67000.GetString("LBL_MSGFX032002_09", _culInfo).Replace("{0}", Environment.NewLine), this);
                        }
                        this.inputData = null;
                        _isRunDeleteOrder = false;
                    }
                }
                else if (!string.IsNullOrEmpty(result.ERROR))
                {
                    // A spread rejection shows a dialog with a check box only while the user has
                    // not turned that warning off, and OnCloseDialog receives the close result.
                    if (result.ERROR.Equals(OrderRequestData.RESULT_SPREAD))
                    {
                        if (!PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting)
                        {
                            ResourceManager rm2 = new System.Resources.ResourceManager(typeof(Languages.OrderMessages));
                            AppCode.CommonUtility.ShowCheckMessage(rm2.GetString("LBL_TITLE_NORMALFX031003", _culInfo),
                                                    null,
                                                    rm2.GetString("MSGXXX004021", _culInfo),
                                                    rm2.GetString("BTN_DIALOG_OK", _culInfo), this, new OnCloseDelegateDelegate(OnCloseDialog), false);
                        }
                    }
                    else if (result.require_confirm == 0)
                    {
                        // Without a confirmation step, the server's own exMsg text is shown as is.
                        AppCode.CommonUtility.ShowMessage(rmForm67000.GetString("LBL_TITLE_NORMALFX031003", _culInfo),
                                                    rmForm67000.GetString("LBL_DIALOG_TITLE_DETAILFX032002", _culInfo),
                                                    result.exMsg, this);
                    }
                    else if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
                    {
                        AppCode.CommonUtility.ShowMessage(rmForm67000.GetString("LBL_TITLE_NORMALFX031003", _culInfo),
                                            rmForm67000.GetString("LBL_DIALOG_TITLE_DETAILFX032002", _culInfo),
                                            string.Format(rmForm67000.GetString("LBL_MSGFX032002_11", _culInfo), Environment.NewLine), this);
                    }
                    // This cleanup runs for every non-empty code other than RESULT_ACCEPTED,
                    // including the spread case.
                    if (result.quickOrderMarginRefresher != null) result.quickOrderMarginRefresher.Stop();
                    this.inputData = null;
                    this._isRunDeleteOrder = false;
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls. SendOrder fills the reply fields of the
        /// same object, which is returned as e.Result for the completion handler.
        /// </summary>
        private void bgwDotenOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            OrderRequestData param = (e.Argument as OrderRequestData);
            OrderRequestSender.SendOrder(param);
            e.Result = param;
        }
        #endregion Method Close All Order

        /// <summary>
        /// The base load runs first, then initData, tooltips and the link layout, before saved
        /// values are copied into controls.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            initData();
            SetToolTipForControl();
            UpdateLinkSettingLayout(OperationSetting.Instance().LinkSetting);
            // isLoadSetting selects restoring from the per-window setting object. Otherwise the
            // controls take the global QuickOrderSetting and OperationSetting values.
            if (isLoadSetting)
            {
                // Nothing is restored when either the application's QuickOrderScreen or setting is
                // null, and the controls keep their designer defaults.
                if (PenguinApplicationSetting.Instance().QuickOrderScreen != null && setting != null)
                {
                    //////////////////////////////////////////////////////////////////////////////
                    // cbCurrencyPair
                    try
                    {
                        int index;
                        // A currency pair not found in the combo box (a negative index), or an
                        // exception while selecting it, falls back to the first entry.
                        index = GetIndexOfCurrencyPairCombobox(setting.CurrencyPair);
                        if (index >= 0)
                        {
                            currencyPairComboBox.SelectedIndex = index;
                        }
                        else
                        {
                            currencyPairComboBox.SelectedIndex = 0;
                        }
                    }
                    catch
                    {
                        currencyPairComboBox.SelectedIndex = 0;
                    }
                    //////////////////////////////////////////////////////////////////////////////
                    // crossOrderCheckBox
                    if (setting.CrossOrder.Equals(crossOrderYesRadButton.Text))
                    {
                        // The saved CrossOrder value is compared with the Yes button's display
                        // text. Any other string, including one saved in another language, selects
                        // None.
                        crossOrderYesRadButton.Checked = true;
                    }
                    else
                    {
                        crossOrderNoneRadButton.Checked = true;
                    }
                    //////////////////////////////////////////////////////////////////////////////
                    // CPLink
                    try
                    {
                        // An index outside the combo box range is ignored, leaving the current
                        // link selection.
                        cbCPLinkWithImage.SelectedIndex = setting.CPLinkIndex;
                    }
                    catch
                    { //ignore
                    }
                    //////////////////////////////////////////////////////////////////////////////
                    // txtLotNumber
                    txtLotNumber.Text = setting.LotNumber;
                    txtAllowSlip.Text = setting.AllowSlip;
                    txtAcceptSpread.Text = setting.AcceptSpread;
                    limitCheckBox.Checked = setting.IsCheckLimit;
                    txtTempLimitWidth.Text = setting.LimitPipValue;
                    stop_trailCheckBox.Checked = setting.IsCheckToplostTrail;
                    stopLossRadButton.Checked = setting.IsCheckStop;

                    txtTempStopWidth.Text = setting.StopPipValue;

                    trailRadButton.Checked = setting.IsCheckTrail;

                    txtTempTrailWidth.Text = setting.TrailPipValue;

                    confirmCurrencyDisplayedCheckBox.Checked = setting.IsConfirmDialog;
                    tlAccepSpread.Visible = setting.Is_ShowAllowSpread;
                    radBidAskStop.Visible = setting.Is_ShowBidAskStop;
                    radBidAskStop.Checked = setting.IsCheckBidAskStop;
                    isShowBidAskStop = setting.Is_ShowBidAskStop;
                    isShowAcceptSpread = setting.Is_ShowAllowSpread;
                    isShowPossibleLot = setting.Is_ShowPossibleLot;
                    isFontBold = setting.IsFontBold;
                    summaryType = setting.SummaryType;
                    // Only summaryType 1 shows the header here, while ChangeSummaryType shows it
                    // for any nonzero value.
                    if (summaryType == 1)
                    {
                        lbSummaryWithoutLockHeader.Visible = true;
                    }
                    updateDotenPanel(true);
                }
            }
            else
            {
                // In this branch, font bold and summary type are reset to 0/false and not taken
                // from a saved value.
                confirmCurrencyDisplayedCheckBox.Checked = QuickOrderSetting.Instance().IsOrderConfirmScreen;
                _displayRateMethod = QuickOrderSetting.Instance().QuickOrderRateMethod;
                ctr_Streaming.SetDrawMode(_displayRateMethod, Penguin.AppCode.Common.QuickOrderRateIconMethod.Bottom);
                SetQuickOrderRateMethod();
                limitCheckBox.Checked = QuickOrderSetting.Instance().SettlementPipLarge_Limit;
                updateDotenPanel(false);
                // Mode 0 turns stop/trail off, 1 selects stop loss and 2 selects trail. The
                // chained assignments check both the group box and the radio button, and any other
                // value leaves the designer state.
                switch (QuickOrderSetting.Instance().SettlementPipLarge_TopLossOrTrail)
                {
                    case 0:
                        {
                            stop_trailCheckBox.Checked = false;
                        }
                        break;
                    case 1:
                        {
                            stop_trailCheckBox.Checked = stopLossRadButton.Checked = true;
                        }
                        break;
                    case 2:
                        {
                            stop_trailCheckBox.Checked = trailRadButton.Checked = true;
                        }
                        break;
                }
                bool isAcceptSpread = OperationSetting.Instance().AcceptSpread == 1;
                tlAccepSpread.Visible = isAcceptSpread;
                radBidAskStop.Visible = OperationSetting.Instance().BidAskStop == 1;
                isShowBidAskStop = OperationSetting.Instance().BidAskStop == 1;
                isShowAcceptSpread = isAcceptSpread;
                if (OperationSetting.Instance().ShowPossibleLot == 1)
                {
                    isShowPossibleLot = true;
                }
                else
                {
                    isShowPossibleLot = false;
                }
                isFontBold = false;
                summaryType = 0;
            }
            // Must run after isShowPossibleLot is decided in either branch above.
            LoadPossibleLoadSetting(isShowPossibleLot);
            oldPosition = this.Location;
            // The load-time position is saved and the form is parked off screen. OnShown puts
            // oldPosition back on the non-setting path and skips location validation while the
            // form is still parked.
            this.Location = new Point(-1000, -1000);
            UpdateQuickOrderHeaderText(this, null);

            #region Status Button Close All Order

            // The close-all button is enabled only when SetOrderSubID is 1 and at least one
            // position is stored. InitLayoutBySetting repeats this rule for later refreshes.
            if (QuickOrderSetting.Instance().SetOrderSubID == 1)
            {
                if (lstPositionStore.Count == 0)
                    btnAllSettleOrder.Enabled = false;
                else
                    btnAllSettleOrder.Enabled = true;
            }
            else
            {
                btnAllSettleOrder.Enabled = false;
            }

            #endregion Status Button Close All Order
            mdidlg.SetFontBold(isFontBold);
            mdidlg.SetSummaryType(summaryType);
            mdidlg.Height = 22;
            InitPanel();
        }

        /// <summary>
        /// The explanation label always gets the one-argument LBL_ORDERLBL_4 text with the current
        /// PossibleLotRatio, whether or not the area is shown.
        /// </summary>
        private void LoadPossibleLoadSetting(bool showPossibleLot)
        {
            ResourceManager rm = new System.Resources.ResourceManager(typeof(Languages.Order));
            lblPossibleLotExplain.Text = string.Format(rm.GetString("LBL_ORDERLBL_4", _culInfo), OperationSetting.Instance().PossibleLotRatio);
            if (showPossibleLot)
            {
                UpdatePossibleLotButton();
                tlPossibleLot.Visible = true;
                // The click handler is attached in this method, so the button fills the lot field
                // only after this path has run.
                btnPossibleLot.Click += new EventHandler(BtnPossibleLot_Click);
            }
            else
            {
                // A hidden area still gets the text "0", so anything reading the button sees a
                // number.
                btnPossibleLot.Text = "0";
                tlPossibleLot.Visible = false;
            }
        }

        private void UpdatePossibleLotButton()
        {
            btnPossibleLot.Text = CalculatePosibleLot();
            btnPossibleLot.Invalidate();
        }

        /// <summary>
        /// The layout choice reads the isFontBold field. Bold uses the BREAK template with a line
        /// break as {0}, wider margins and a 60-pixel minimum button width; normal uses the
        /// single-line template.
        /// </summary>
        private void UpdateRatioPossibleLotArea(bool isBold)
        {
            if (isFontBold)
            {
                lblPossibleLotExplain.Margin = new Padding(6, 0, 0, 0);
                btnPossibleLot.MinimumSize = new Size(60, 18);
                ResourceManager rm = new System.Resources.ResourceManager(typeof(Languages.Order));
                lblPossibleLotExplain.Text = string.Format(rm.GetString("LBL_ORDERLBL_4_BREAK", _culInfo), Environment.NewLine, OperationSetting.Instance().PossibleLotRatio);
                tlPossibleLot.ColumnStyles.Clear();
                tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
                tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
                tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46F));
            }
            else
            {
                lblPossibleLotExplain.Margin = new System.Windows.Forms.Padding(1, 6, 3, 3);
                btnPossibleLot.MinimumSize = new Size(50, 18);
                ResourceManager rm = new System.Resources.ResourceManager(typeof(Languages.Order));
                lblPossibleLotExplain.Text = string.Format(rm.GetString("LBL_ORDERLBL_4", _culInfo), OperationSetting.Instance().PossibleLotRatio);
                tlPossibleLot.ColumnStyles.Clear();
                tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
                tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.52941F));
                tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.52941F));
            }
        }

        /// <summary>
        /// Gets the possible order volume for m_SymbolCode and formats it with the price formatter,
        /// so the text may contain thousands separators.
        /// </summary>
        private string CalculatePosibleLot()
        {
            return Penguin.AppCode.CommonUtility.FormatPrice(Penguin.AppCode.CommonUtility.GetPossibleOrderVolume(m_SymbolCode).ToString());
        }

        /// <summary>
        /// Copies the button's number into the lot spinner. Commas are removed first, so "1,500"
        /// becomes 1500.
        /// </summary>
        private void BtnPossibleLot_Click(object sender, EventArgs e)
        {
            int getLotValue = 0;
            int.TryParse(btnPossibleLot.Text.Replace(",", ""), out getLotValue);
            // A parse failure leaves 0, which passes this check and sets the lot to 0. Only
            // negative values are skipped.
            if (getLotValue >= 0)
                lotNumberNUpDown.Value = getLotValue;
        }

        /// <summary>
        /// Public refresh for the ratio label and the button value. It always uses the two-argument
        /// BREAK template, whatever the current bold state.
        /// </summary>
        public void UpdatePossibleLot()
        {
            ResourceManager rm = new System.Resources.ResourceManager(typeof(Languages.Order));
            // The BREAK template takes the line break as argument {0} and the ratio as argument {1}.
            lblPossibleLotExplain.Text = string.Format(rm.GetString("LBL_ORDERLBL_4_BREAK", _culInfo), Environment.NewLine, OperationSetting.Instance().PossibleLotRatio);
            UpdatePossibleLotButton();
        }

        public void InitLayoutBySetting()
        {
            #region Status Button Close All Order

            if (QuickOrderSetting.Instance().SetOrderSubID == 1)
            {
                if (lstPositionStore.Count == 0)
                    btnAllSettleOrder.Enabled = false;
                else
                    btnAllSettleOrder.Enabled = true;
            }
            else
            {
                btnAllSettleOrder.Enabled = false;
            }

            #endregion Status Button Close All Order
        }

        /// <summary>
        /// true reads the per-window setting and false reads the global QuickOrderSetting. In both
        /// cases the doten panel and its confirm check box are shown or hidden together.
        /// </summary>
        private void updateDotenPanel(bool isFromLocalSetting)
        {
            if (isFromLocalSetting)
            {
                // A null setting counts as "do not display", so both controls are hidden.
                if (setting != null && setting.Is_DisplayDotenFunction)
                {
                    tlDoten.Visible = true;
                    chxShowConfirmDoten.Visible = true;
                    chxShowConfirmDoten.Checked = setting.Is_ConfirmDotenDialog;
                    return;
                }
                tlDoten.Visible = false;
                chxShowConfirmDoten.Visible = false;
            }
            else
            {
                if (QuickOrderSetting.Instance().IsViewDotenButton)
                {
                    tlDoten.Visible = true;
                    chxShowConfirmDoten.Visible = true;
                    chxShowConfirmDoten.Checked = QuickOrderSetting.Instance().IsViewConfirmDoten;
                }
                else
                {
                    tlDoten.Visible = false;
                    chxShowConfirmDoten.Visible = false;
                }
            }
        }

        /// <summary>
        /// Does nothing when the value is unchanged, which avoids needless relayout.
        /// </summary>
        public void UpdateFontBold(bool _isFontBold)
        {
            if (isFontBold != _isFontBold)
            {
                // The field must be updated before UpdateRatioPossibleLotArea, because that method
                // reads isFontBold.
                isFontBold = _isFontBold;
                UpdateRatioPossibleLotArea(isFontBold);
                // Calling OnSizeChanged runs UpdateControlResize again, so fonts are rescaled in
                // the new weight at the current height.
                OnSizeChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Only an actual change rebuilds the panel. 0 hides the summary header, and every other
        /// value shows it.
        /// </summary>
        public void ChangeSummaryType(int _summaryType)
        {
            if (summaryType != _summaryType)
            {
                summaryType = _summaryType;
                if (summaryType == 0)
                {
                    lbSummaryWithoutLockHeader.Visible = false;
                }
                else
                {
                    lbSummaryWithoutLockHeader.Visible = true;
                }
                InitPanel();
            }
        }

        /// <summary>
        /// Runs after OnLoad has restored the controls. Handlers are attached here, so restoring
        /// the combo box index and radio buttons in OnLoad did not fire them.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.currencyPairComboBox != null && this.currencyPairComboBox.SelectedValue != null)
            {
                // Saves the symbol code of the pair shown at start, for comparison when the
                // selection changes later.
                strPreCurrencyPair = Penguin.AppCode.Common.getSymbolCode(this.currencyPairComboBox.SelectedValue.ToString());
            }
            // Location is validated only once the form is off the parked (-1000,-1000) point.
            if (Location.X != -1000)
            {
                if (Location.Y != -1000)
                {
                    HRSFX002000.MakeValidFormLocation(this);
                }
            }
            this.closeButton.Focus();

            //add eventhandler
            Penguin.AppCode.Chart.EventCentral.GetInstance().NotifyLinkHandler += new Penguin.AppCode.Chart.CallBackHandle(HRSFX067002_NotifyLinkHandler);

            this.cbCPLinkWithImage.SelectedIndexChanged += new EventHandler(cbCPLinkWithImage_SelectedIndexChanged);
            ExportLogInformation("MSGXXX009081");
            this.confirmCurrencyDisplayedCheckBox.CheckedChanged += new EventHandler(confirmCurrencyDisplayedCheckBox_CheckedChanged);
            this.crossOrderYesRadButton.CheckedChanged += new EventHandler(CrossOrderYesRadButton_CheckedChanged);
            this.crossOrderNoneRadButton.CheckedChanged += new EventHandler(CrossOrderNoneRadButton_CheckedChanged);

            this.tlDoten.MouseMove += new MouseEventHandler(panel_MouseMove);
            this.tlDoten.MouseLeave += new EventHandler(panel_MouseLeave);

            this.tlCloseOrder.MouseMove += new MouseEventHandler(panel_MouseMove);
            this.tlCloseOrder.MouseLeave += new EventHandler(panel_MouseLeave);

            UpdateAnchor();
            ResetLayout();
            InitRatioValue();
            // From here on, UpdateControlResize acts on size changes. Earlier resizes during
            // loading are ignored.
            this.m_isShowComplete = true;
            // The timer is only created and wired here with a 500 ms interval. Nothing in this
            // method starts it.
            changeBackgroundTimer = new System.Windows.Forms.Timer();
            changeBackgroundTimer.Interval = 500;
            changeBackgroundTimer.Tick += new EventHandler(changeBackgroundTimer_Tick);
            // The size at first show becomes the minimum, so the resize ratio is the current
            // height divided by this starting height.
            this.MinimumSize = new Size(this.Width, this.Height);
            // The largest height is the primary screen's working-area height, and the largest
            // width is that height times ratio_form.
            this.MaximumSize = new Size((int)(Screen.PrimaryScreen.WorkingArea.Height * ratio_form), Screen.PrimaryScreen.WorkingArea.Height);

            if (!isLoadSetting)
            {
                LoadLayoutFromSetting();
                // A kept size is applied only when the flag is on and the stored template width
                // and height are both positive. The height is computed from the width, keeping the
                // aspect ratio that matches whether the pip-close area is shown.
                if (QuickOrderSetting.Instance().IsQuickOrderKeepSize && QuickOrderLargeUserTemplateSetting.Instance().Width > 0 && QuickOrderLargeUserTemplateSetting.Instance().Height > 0)
                {
                    if (!QuickOrderSetting.Instance().IsShowQuickOrderSettingLarge)
                    {
                        this.Size = new System.Drawing.Size(QuickOrderLargeUserTemplateSetting.Instance().Width,
                            (int)(QuickOrderLargeUserTemplateSetting.Instance().Width / ratio_form));
                    }
                    else
                    {
                        this.Size = new System.Drawing.Size(QuickOrderLargeUserTemplateSetting.Instance().Width,
                            (int)(QuickOrderLargeUserTemplateSetting.Instance().Width / ratio_form_havePipClose));
                    }
                }
                // Moves the form back from its parked position to where it was at load.
                this.Location = oldPosition;
            }
            else
            {
                // The per-window setting gives the pip area state and the exact size. The client
                // size is then recorded as the constant dimensions.
                tlPipArea.Visible = isShowPipAreaCheckBox.Checked = setting.IsShowPipArea;
                this.Size = new System.Drawing.Size(setting.Width, setting.Height);
                constantHeight = ClientSize.Height;
                constantWidth = ClientSize.Width;
            }
            // One resize pass runs with drawing suspended, so fonts and tables fit the final size
            // before a single refresh repaints the form.
            ControlBase.SuspendDrawing(this);
            ControlBase.LockWindowUpdate(IntPtr.Zero);
            OnSizeChanged(new EventArgs());
            ControlBase.ResumeDrawing(this);
            this.Refresh();
            // Each margin update pushed by AccountInfoWorker recomputes the possible-lot button
            // text.
            AccountInfoWorker.AccountMarginUpdated += new AccountInfoWorker.AccountMarginEventHandler(PushMarginThread_UpdateMargin);
            // Records the starting cross-order value that the None handler compares against.
            m_PreCrossOrder = CrossOrder;
        }

        /// <summary>
        /// Warns only when None becomes checked, the previous value is positive and that value
        /// differs from None's Tag. When the user has turned the warning off, the switch is
        /// accepted at once.
        /// </summary>
        private void CrossOrderNoneRadButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.crossOrderNoneRadButton.Checked && m_PreCrossOrder > 0 && m_PreCrossOrder != (int)crossOrderNoneRadButton.Tag)
            {
                if (!PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting)
                {
                    ResourceManager rm = new System.Resources.ResourceManager(typeof(Languages.OrderSetting));
                    ResourceManager rm1 = new System.Resources.ResourceManager(typeof(Languages.OrderMessages));
                    ResourceManager rm2 = new System.Resources.ResourceManager(typeof(Languages.Order));
                    AppCode.CommonUtility.ShowConfirmMessage(rm.GetString("LBL_TITLE_NORMALFX031006", _culInfo),
                    rm2.GetString("BTN_CROSS_NORMAL_CLOSE", _culInfo),
                        rm2.GetString("LBL_DIALOG_TITLE_QUICKORDERFX033504", _culInfo),
                        rm1.GetString("LBL_DIALOG_MSG000", _culInfo),
                        string.Format(rm.GetString("MSGXXX020084", _culInfo), Environment.NewLine),
                        this, new Penguin.Dialogs.HRSFX031006.OnCloseDelegateDelegate(OnCloseCrossOrderWarningDialog), true);
                }
                else
                {
                    m_PreCrossOrder = (int)crossOrderNoneRadButton.Tag;
                }
            }
        }

        /// <summary>
        /// Selecting Yes always becomes the new baseline, including when the warning dialog
        /// reselects it after a cancel.
        /// </summary>
        private void CrossOrderYesRadButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.crossOrderYesRadButton.Checked)
            {
                m_PreCrossOrder = (int)crossOrderYesRadButton.Tag;
            }
        }

        /// <summary>
        /// OK accepts None as the new baseline and, if requested, saves the setting that skips the
        /// warning. Cancel checks Yes again, which unchecks None and updates the baseline through
        /// the Yes handler.
        /// </summary>
        private void OnCloseCrossOrderWarningDialog(bool isOK, bool isNotShowAgain)
        {
            if (isOK)
            {
                if (isNotShowAgain)
                {
                    Penguin.AppCode.PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting = isNotShowAgain;
                }
                m_PreCrossOrder = (int)crossOrderNoneRadButton.Tag;
            }
            else
            {
                crossOrderYesRadButton.Checked = true;
            }
        }

        private void PushMarginThread_UpdateMargin(object sender, AccountInfoWorker.AccountMarginEventArgs e)
        {
            UpdatePossibleLotButton();
        }

        /// <summary>
        /// Every size change, including the direct calls from UpdateFontBold, OnShown and
        /// OnResizeEnd, passes the form height to the scaling step.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateControlResize(this.Height);
        }

        /// <summary>
        /// Nothing is done before OnShown completes, while isNotChangeSize is set, or while the
        /// form is minimized, when its small height would give a very small ratio.
        /// </summary>
        private void UpdateControlResize(int height)
        {
            if (m_isShowComplete && !isNotChangeSize)
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    return;
                }
                // For example, a minimum height of 300 and a height of 390 give a ratio of 1.3,
                // which is above 1.2, so the fonts get (1.3, 1.38). A height of 330 gives 1.1 and
                // the fonts get (1.1, 1.16).
                var ratio = (float)height / MinimumSize.Height;
                if (ratio > 1.2)
                {
                    ResizeFontForControls(ratio, ratio + 0.08F);
                }
                else
                {
                    ResizeFontForControls(ratio, ratio + 0.06F);
                }

                mdidlg.UpdateFontSize(ratio, isFontBold);
                // The empty limit panel is kept the same size as the stop/trail panel, so both
                // groups line up after rescaling.
                flEmtpLimit.Size = new System.Drawing.Size(flStopTrail.Width,
                    flStopTrail.Height);

                InitTableLayout(ratio);
                // Pending window messages, such as the layout changes from the steps above, are
                // handled before the groups and buttons are invalidated for repaint.
                Application.DoEvents();
                limitGroupBox.Invalidate();
                stop_trailGroupBox.Invalidate();
                limitNumClear.Invalidate();
                flMainContainer.Invalidate();
                closeButton.Invalidate();
                pnCloseButton.Invalidate();
            }
        }

        /// <summary>
        /// Runs the scaling once more when the user finishes dragging the window border.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            OnSizeChanged(new EventArgs());
        }

        #endregion Override Method
    }
}
