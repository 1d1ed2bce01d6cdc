/*
 * Handles the events of this order form: the result of a background order send, the increment
 * buttons for the limit, stop and trail values, the startup settings and the proportional resizing
 * of the window. OnLoad fills the controls either from a per-window saved setting (when
 * isLoadSetting is true) or from the global quick-order and operation settings, then moves the
 * form off-screen and saves its position in oldPosition. OnShown runs later and attaches most
 * change handlers. It then sets fixed heights in ResetLayout and measures them as ratios in
 * InitRatioValue, which must come after ResetLayout. It sets m_isShowComplete and then forces a
 * resize. UpdateControlResize does nothing until m_isShowComplete is set, and it scales fonts by
 * the current height divided by the MinimumSize height captured in OnShown. The order callbacks
 * share _isRunDeleteOrder and inputData and reset them whenever an order flow ends.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Penguin.AppCode;
using ESummaryType = Penguin.AppCode.Common.SummaryType;
using Penguin.AppCode.Chart;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Controls.Components;

using Penguin.Languages;
using Penguin.Controls;

namespace Penguin.Forms
{
    public partial class HRSFX067000 : OrderForm, IQuickOrder
    {
        #region callback

        /// <summary>
        /// Runs on the UI thread after bgwDotenOrder_DoWork finishes. e.Result is the same
        /// OrderRequestData object that DoWork passed to the sender, so its Command, AcceptResult,
        /// OrderNo and Message carry whatever the send recorded. The handler branches on Command:
        /// first an error command, then a command whose outcome depends on the order number, then
        /// any other non-empty command. An empty Command falls through all branches and leaves the
        /// state untouched.
        /// </summary>
        private void bgwDotenOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OrderRequestData orderResult = e.Result as OrderRequestData;
            // Error case: show the result message, clear the running flag, stop any watcher and
            // drop the pending inputData so a new order can start.
            if (orderResult.Command.Equals(js.bta(131293)))
            {
                CommonUtility.ShowErrorDialog(_culInfo, orderResult.Message, this);
                _isRunDeleteOrder = false;
                if (orderResult.OrderWatcher != null)
                {
                    orderResult.OrderWatcher.Stop();
                }
                inputData = null;
            }
            else if (orderResult.Command.Equals(js.bta(131219)))
            {
                // Accepted. What happens next depends on whether a usable order number came back.
                if (orderResult.AcceptResult == (int)EAcceptResult.Success)
                {
                    int OrderNo = 0;
                    // TryParse leaves OrderNo at 0 when the text is missing or not numeric, so
                    // "abc" and "0" both take the branch below.
                    int.TryParse(orderResult.OrderNo, out OrderNo);
                    if (OrderNo < 1)
                    {
                        // The acceptance message appears only when ShowDealAcceptanceMsg is 1; the
                        // format argument {0} becomes a line break.
                        if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1 && orderResult.AcceptResult == (int)EAcceptResult.Success)
                        {
                            CommonUtility.ShowMessage(
                                rmForm67000.GetString(js.bta(131211), _culInfo),
                                rmForm67000.GetString(js.bta(132989), _culInfo),
                                string.Format(rmForm67000.GetString(js.bta(132532), _culInfo), Environment.NewLine), this);
                        }
                        // Returns with the watcher still running and inputData kept; only the
                        // running flag is cleared.
                        _isRunDeleteOrder = false;
                        return;
                    }
                    // A real order number (1 or more) starts the watcher on this single order id
                    // with 30000 as its second argument. _isRunDeleteOrder stays set in this path.
                    orderResult.OrderWatcher.Watch(new System.Collections.Generic.List<string> { orderResult.OrderId }, 30000);
                }
                else
                {
                    // Rejected. The message is optional, but inputData and the running flag are
                    // always reset.
                    if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
                    {
                        CommonUtility.ShowMessage(
                            rmForm67000.GetString(js.bta(131211), _culInfo),
                            rmForm67000.GetString(js.bta(132989), _culInfo),
                            rmForm67000.GetString(js.bta(132526), _culInfo).Replace(js.bta(132220), Environment.NewLine), this);
                    }
                    inputData = null;
                    _isRunDeleteOrder = false;
                }
            }
            else if (!string.IsNullOrEmpty(orderResult.Command))
            {
                // One specific command opens a check dialog with a do-not-show-again option,
                // unless ShowSpreadErrorSetting is already true. OnCloseDialog receives the user's
                // choice.
                if (orderResult.Command.Equals(js.bta(132179)))
                {
                    if (!PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting)
                    {
                        ResourceManager orderResourceManager = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                        CommonUtility.ShowCheckMessage(
                            orderResourceManager.GetString(js.bta(145854), _culInfo),
                            null,
                            orderResourceManager.GetString(js.bta(145801), _culInfo),
                            orderResourceManager.GetString(js.bta(145508), _culInfo),
                            this,
                            new Penguin.Dialogs.HRSFX031005.OnCloseDelegateDelegate(OnCloseDialog), false);
                    }

                }
                else if (orderResult.AcceptResult == (int)EAcceptResult.Success)
                {
                    CommonUtility.ShowMessage(
                        rmForm67000.GetString(js.bta(131211), _culInfo),
                        rmForm67000.GetString(js.bta(132989), _culInfo), orderResult.Message, this);
                }
                else if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
                {
                    CommonUtility.ShowMessage(
                        rmForm67000.GetString(js.bta(131211), _culInfo),
                        rmForm67000.GetString(js.bta(132989), _culInfo),
                        string.Format(rmForm67000.GetString(js.bta(145499), _culInfo), Environment.NewLine), this);
                }

                // Every command in this branch ends the flow the same way, whatever dialog was
                // shown: stop the watcher if there is one, drop inputData and clear the running
                // flag.
                if (orderResult.OrderWatcher != null)
                    orderResult.OrderWatcher.Stop();
                inputData = null;
                _isRunDeleteOrder = false;
            }
        }

        /// <summary>
        /// Shared click handler for the value buttons. A button whose text parses as an integer
        /// adds that amount to the target box. A button with non-numeric text resets the target to
        /// 0. The clear button of the limit group is recognized by its Name, and every other sender
        /// goes to the stop or trail box.
        /// </summary>
        private void btnValue_Click(object sender, EventArgs e)

        {
            int wValue;

            #region ロス・リミットクリアボタンが押された時
            if (((ResizablePCButton)sender).Name == this.limitClearButton.Name)
            {
                wValue = 0;

                if (CommonUtility.TryParseInt(((ResizablePCButton)sender).Text, ref wValue))
                {
                    // Additions that would pass Maximum clamp to it: with Value 95, Maximum 100
                    // and a button "10", the result is 100, not 105.
                    if (this.limitNumbericUpDown.Maximum < (this.limitNumbericUpDown.Value + wValue))
                    {
                        this.limitNumbericUpDown.Value = this.limitNumbericUpDown.Maximum;

                    }
                    else
                    {
                        this.limitNumbericUpDown.Value += wValue;
                    }
                }
                else
                {
                    this.limitNumbericUpDown.Value = 0;
                }
            }
            #endregion

            #region それ以外のボタンが押された時
            else
            {
                wValue = 0;

                if (CommonUtility.TryParseInt(((ResizablePCButton)sender).Text, ref wValue))
                {

                    // Trail values step in units of the box's last decimal place: with
                    // DecimalPlaceFormat 1 a button "5" adds 5 × 0.1 = 0.5, still clamped to
                    // Maximum.
                    if (this.trailRadButton.Checked)
                    {
                        decimal value = (decimal)Math.Pow(10, -this.trailNumbericUpDown.DecimalPlaceFormat);
                        if (this.trailNumbericUpDown.Maximum < (this.trailNumbericUpDown.Value + (wValue * value)))
                        {
                            this.trailNumbericUpDown.Value = this.trailNumbericUpDown.Maximum;

                        }
                        else
                        {
                            this.trailNumbericUpDown.Value += (wValue * value);
                        }
                    }
                    else
                    {
                        // Stop-loss steps use the raw integer with no decimal scaling.
                        if (this.stoplossNumbericUpDown.Maximum < (this.stoplossNumbericUpDown.Value + wValue))
                        {
                            this.stoplossNumbericUpDown.Value = this.stoplossNumbericUpDown.Maximum;
                        }
                        else
                        {
                            this.stoplossNumbericUpDown.Value += wValue;
                        }
                    }
                }
                else
                {
                    // A clear resets the stop box when stop or bid/ask stop is selected, or the
                    // trail box when trail is selected. With no option selected, nothing changes.
                    if (this.stopLossRadButton.Checked || this.radBidAskStop.Checked)
                    {
                        this.stoplossNumbericUpDown.Value = 0;
                    }
                    else if (this.trailRadButton.Checked)
                    {
                        this.trailNumbericUpDown.Value = 0;
                    }
                }
            }

            #endregion

        }

        /// <summary>
        /// Runs on the background worker thread. SendOrder works on the request object itself, and
        /// that same reference is returned as the result, so everything recorded on it reaches
        /// bgwDotenOrder_RunWorkerCompleted.
        /// </summary>
        private void bgwDotenOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            OrderRequestData _orderResult;
            OrderRequestData _orderData = e.Argument as OrderRequestData;

            OrderRequestSender.SendOrder(_orderData);
            _orderResult = _orderData;
            e.Result = _orderResult;

        }

        /// <summary>
        /// Loads the data, then applies either the saved per-window setting or the global defaults,
        /// then hides the form off-screen until OnShown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            initData();
            SetToolTipForControl();
            // Selects stop-loss as the starting choice; the saved-setting branch below may then
            // overwrite the radio states.
            this.stopLossRadButton.PerformClick();

            this.UpdateLinkSettingLayout(OperationSetting.Instance().LinkSetting);

            btnBuySettleOrder.GradientTop = ThemeStore.GetInstance().BuySettleButtonGradientTop;
            btnBuySettleOrder.GradientBottom = ThemeStore.GetInstance().BuySettleButtonGradientBottom;
            btnAllSettleOrder.GradientTop = ThemeStore.GetInstance().AllSettleButtonGradientTop;
            btnAllSettleOrder.GradientBottom = ThemeStore.GetInstance().AllSettleButtonGradientBottom;
            btnSellSettleOrder.GradientTop = ThemeStore.GetInstance().SellSettleButtonGradientTop;
            btnSellSettleOrder.GradientBottom = ThemeStore.GetInstance().SellSettleButtonGradientBottom;

            // Saved setting restore. It needs both QuickOrderScreen and setting to be non-null; if
            // either is null, neither branch applies any values.
            if (isLoadSetting)
            {
                if (PenguinApplicationSetting.Instance().QuickOrderScreen != null && setting != null)
                {
                    try
                    {
                        // A pair that isn't in the combo (negative index) or a lookup that throws
                        // falls back to the first entry.
                        int selectedIndex = GetIndexOfCurrencyPairCombobox(setting.CurrencyPair);
                        if (selectedIndex >= 0)
                            currencyPairComboBox.SelectedIndex = selectedIndex;
                        else
                            currencyPairComboBox.SelectedIndex = 0;
                    }
                    catch
                    {
                        currencyPairComboBox.SelectedIndex = 0;
                    }

                    // CrossOrder is stored as the Yes button's display text, so any other stored
                    // text selects None.
                    if (setting.CrossOrder.Equals(crossOrderYesRadButton.Text))
                        crossOrderYesRadButton.Checked = true;
                    else
                        crossOrderNoneRadButton.Checked = true;

                    // An index outside the item range throws on SelectedIndex; it is ignored and
                    // the combo keeps its current selection.
                    try
                    {
                        cbCPLinkWithImage.SelectedIndex = setting.CPLinkIndex;
                    }
                    catch { }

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
                    tlPossibleLot.Visible = setting.Is_ShowPossibleLot;
                    this.radBidAskStop.Visible = setting.Is_ShowBidAskStop;
                    this.radBidAskStop.Checked = setting.IsCheckBidAskStop;
                    this.isShowBidAskStop = setting.Is_ShowBidAskStop;
                    this.isShowAcceptSpread = setting.Is_ShowAllowSpread;
                    this.isShowPossibleLot = setting.Is_ShowPossibleLot;
                    this.isFontBold = setting.IsFontBold;
                    // These flags are read later by ResetLayout, LoadPossibleLoadSetting and the
                    // mdidlg calls at the end of OnLoad.
                    this.summaryType = setting.SummaryType;

                    if (summaryType == (int)ESummaryType.TOTAL_WITH_LOCK)
                    {
                        lbSummaryWithoutLockHeader.Visible = true;
                    }
                    // Doten visibility comes from the saved setting in this path.
                    updateDotenPanel(true);
                }
            }
            else
            {
                // No saved setting: use the global quick-order and operation settings.
                confirmCurrencyDisplayedCheckBox.Checked = QuickOrderSetting.Instance().IsOrderConfirmScreen;
                this._displayRateMethod = QuickOrderSetting.Instance().QuickOrderRateMethod;
                ctr_Streaming.SetDrawMode(_displayRateMethod, QuickOrderRateIconMethod.Bottom);
                SetQuickOrderRateMethod();
                limitCheckBox.Checked = QuickOrderSetting.Instance().SettlementPipStandard_Limit;

                updateDotenPanel(false);

                // 0 unchecks stop/trail, 1 checks it with stop-loss selected, 2 checks it with
                // trail selected. Any other value leaves the controls as they are.
                int weight = QuickOrderSetting.Instance().SettlementPipStandard_TopLossOrTrail;
                switch (weight)
                {
                    case 0:
                        stop_trailCheckBox.Checked = false;
                        break;
                    case 1:
                        stop_trailCheckBox.Checked = stopLossRadButton.Checked = true;
                        break;
                    case 2:
                        stop_trailCheckBox.Checked = trailRadButton.Checked = true;
                        break;
                }


                // Each optional area is shown only when its operation flag equals exactly 1.
                if (OperationSetting.Instance().AcceptSpread == 1)
                {
                    this.tlAccepSpread.Visible = true;
                }
                else
                {
                    this.tlAccepSpread.Visible = false;
                }
                if (OperationSetting.Instance().BidAskStop == 1)
                {
                    this.radBidAskStop.Visible = true;
                }
                else
                {
                    this.radBidAskStop.Visible = false;
                }
                this.isShowBidAskStop = OperationSetting.Instance().BidAskStop == 1;
                this.isShowAcceptSpread = this.tlAccepSpread.Visible;
                if (OperationSetting.Instance().ShowPossibleLot == 1)
                {
                    this.isShowPossibleLot = true;

                }
                else
                {
                    this.isShowPossibleLot = false;
                }
                // Defaults in this path are regular font weight and the NET summary.
                this.isFontBold = false;
                this.summaryType = (int)ESummaryType.NET;
            }

            
            this.LoadPossibleLoadSetting(this.isShowPossibleLot);
            this.oldPosition = this.Location;
            // Parks the form at (-1000, -1000) so it isn't seen while being laid out. OnShown
            // checks for this position and, in the non-setting path, moves it back to oldPosition.
            this.Location = new Point(-1000, -1000);
            UpdateQuickOrderHeaderText(this, null);
            InitLayoutBySetting();
            mdidlg.SetFontBold(this.isFontBold);
            mdidlg.SetSummaryType(this.summaryType);
            mdidlg.Height = 22;
            InitPanel();
        }


        /// <summary>
        /// Sets the explanation label: {0} becomes a line break and {1} the possible-lot ratio.
        /// When the area is shown, it fills the button with the computed lot and subscribes its
        /// Click. Each call adds one more subscription.
        /// </summary>
        private void LoadPossibleLoadSetting(bool showPossibleLot)
        {
            System.Resources.ResourceManager durationResourceManager = new System.Resources.ResourceManager(typeof(Order));
            lblPossibleLotExplain.Text = string.Format(durationResourceManager.GetString(js.bta(147261), _culInfo), Environment.NewLine, OperationSetting.Instance().PossibleLotRatio);
            if (showPossibleLot)
            {
                btnPossibleLot.Text = CalculatePosibleLot();
                tlPossibleLot.Visible = true;
                btnPossibleLot.Click += BtnPossibleLot_Click;
            }
            else
            {
                // When the area is hidden, the button gets fixed text and no click handler.
                btnPossibleLot.Text = js.bta(147214);
                tlPossibleLot.Visible = false;
            }
        }

        

        /// <summary>
        /// Recomputes the lot text and forces a repaint. It is also reached from the account margin
        /// event.
        /// </summary>
        private void UpdatePossibleLotButton()
        {
            btnPossibleLot.Text = CalculatePosibleLot();
            btnPossibleLot.Invalidate();

        }

        /// <summary>
        /// Copies the displayed lot into the lot box. After removing a marker, the text is parsed
        /// with the invariant culture and thousands separators allowed, so "1,200" gives 1200. On a
        /// failed parse TryParse yields 0, which passes the check and sets the box to 0.
        /// </summary>
        private void BtnPossibleLot_Click(object sender, EventArgs e)
        {
            int lot = 0;
            int.TryParse(btnPossibleLot.Text.Replace(js.bta(147444), ""), System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out lot);
            if (lot >= 0)
            {
                lotNumberNUpDown.Value = lot;
            }
        }

        /// <summary>
        /// The all-settle button is enabled only when SetOrderSubID is 1 and at least one stored
        /// position exists.
        /// </summary>
        public void InitLayoutBySetting()
        {
            if (QuickOrderSetting.Instance().SetOrderSubID == 1)
            {
                if (lstPositionStore.Count == 0)
                {
                    btnAllSettleOrder.Enabled = false;
                }
                else
                {
                    btnAllSettleOrder.Enabled = true;

                }
            }
            else
            {
                btnAllSettleOrder.Enabled = false;
            }
        }



        /// <summary>
        /// Refreshes the explanation label (with a different resource key from
        /// LoadPossibleLoadSetting) and the button text.
        /// </summary>
        public void UpdatePossibleLot()
        {
            ResourceManager durationResourceManager = new ResourceManager(typeof(Penguin.Languages.Order));
            lblPossibleLotExplain.Text = string.Format(durationResourceManager.GetString(js.bta(147449), _culInfo), Environment.NewLine, OperationSetting.Instance().PossibleLotRatio);
            UpdatePossibleLotButton();
        }

        #region NAW0080 Setting 

        #region  Update Display nudAcceptSpread

        /// <summary>
        /// Saves the caret position of txtAcceptSpread before the key is applied.
        /// </summary>
        private void nudAcceptSpread_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtAcceptSpread.SelectionStart;
        }
        #endregion


        #endregion


        /// <summary>
        /// Shows the doten row and its confirm checkbox together or hides both. The source is the
        /// saved setting (a null setting hides them) or the global QuickOrderSetting, chosen by the
        /// flag.
        /// </summary>
        private void updateDotenPanel(bool isFromLocalSetting)
        {
            if (isFromLocalSetting)
            {
                if (setting == null || !setting.Is_DisplayDotenFunction)
                {
                    tlDoten.Visible = false;
                    chxShowConfirmDoten.Visible = false;
                }
                else
                {
                    tlDoten.Visible = true;
                    chxShowConfirmDoten.Visible = true;
                    chxShowConfirmDoten.Checked = setting.Is_ConfirmDotenDialog;
                }
            }
            else
            {
                if (QuickOrderSetting.Instance().IsViewDotenButton == false)
                {
                    tlDoten.Visible = false;
                    chxShowConfirmDoten.Visible = false;
                }
                else
                {
                    tlDoten.Visible = true;
                    chxShowConfirmDoten.Visible = true;
                    chxShowConfirmDoten.Checked = QuickOrderSetting.Instance().IsViewConfirmDoten;
                }
            }

        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Keeps the symbol code of the pair selected at show time.
            if (currencyPairComboBox != null && currencyPairComboBox.SelectedValue != null)
                strPreCurrencyPair = Common.getSymbolCode(currencyPairComboBox.SelectedValue.ToString());

            // Only when both coordinates differ from the off-screen -1000 set in OnLoad is the
            // position validated.
            if (this.Location.X != -1000)
            {
                if (this.Location.Y != -1000)
                {
                    HRSFX002000.MakeValidFormLocation(this);
                }
            }

            this.closeButton.Focus();

            // These handlers are attached here, after OnLoad has set the controls, so the values
            // assigned during OnLoad don't raise these subscriptions.
            EventCentral.GetInstance().NotifyLinkHandler += new Penguin.AppCode.Chart.CallBackHandle(HRSFX067000_NotifyLinkHandler);
            this.cbCPLinkWithImage.SelectedIndexChanged += new System.EventHandler(this.cbCPLinkWithImage_SelectedIndexChanged);

            ExportLogInformation(js.bta(147407));

            this.confirmCurrencyDisplayedCheckBox.CheckedChanged += new System.EventHandler(this.confirmCurrencyDisplayedCheckBox_CheckedChanged);
            this.crossOrderYesRadButton.CheckedChanged += new System.EventHandler(this.CrossOrderYesRadButton_CheckedChanged);
            this.crossOrderNoneRadButton.CheckedChanged += new EventHandler(this.CrossOrderNoneRadButton_CheckedChanged);

            tlDoten.MouseMove += panel_MouseMove;
            tlDoten.MouseLeave += panel_MouseLeave;
            tlCloseOrder.MouseMove += panel_MouseMove;
            tlCloseOrder.MouseLeave += panel_MouseLeave;

            // Order matters. ResetLayout sets fixed heights, InitRatioValue then turns those
            // heights into ratios, and the resize below uses them.
            UpdateAnchor();
            ResetLayout();
            InitRatioValue();
            // A 500 ms timer that its own Tick handler stops, so each Start gives a single
            // background reset.
            changeBackgroundTimer = new System.Windows.Forms.Timer();
            changeBackgroundTimer.Interval = 500;
            changeBackgroundTimer.Tick += new System.EventHandler(this.changeBackgroundTimer_Tick);

            // Resizing is enabled from here on. The current size becomes the minimum, so the font
            // scale in UpdateControlResize starts at 1.
            m_isShowComplete = true;
            this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);

            // The maximum height is the working area height, and the maximum width keeps the
            // form's width-to-height ratio, e.g. 1000 × 0.6 = 600.
            this.MaximumSize = new System.Drawing.Size((int)(Screen.PrimaryScreen.WorkingArea.Height * ratio_form), Screen.PrimaryScreen.WorkingArea.Height);

            if (!isLoadSetting)
            {
                this.LoadLayoutFromSetting();
                // Keep-size mode restores the template width and derives the height from the
                // stored ratio. For example, width 300 with ratio_form 0.6 gives height 500. The
                // ratio that includes the pip area is used when that area is shown.
                if (QuickOrderSetting.Instance().IsQuickOrderKeepSize)
                {
                    if (QuickOrderNormalUserTemplateSetting.Instance().Width > 0 && QuickOrderNormalUserTemplateSetting.Instance().Height > 0)
                    {
                        if (!QuickOrderSetting.Instance().IsShowQuickOrderSettingMiddle)
                        {
                            this.Size = new System.Drawing.Size(QuickOrderNormalUserTemplateSetting.Instance().Width, (int)(QuickOrderNormalUserTemplateSetting.Instance().Width / ratio_form));
                        }
                        else
                        {
                            this.Size = new System.Drawing.Size(QuickOrderNormalUserTemplateSetting.Instance().Width, (int)(QuickOrderNormalUserTemplateSetting.Instance().Width / ratio_form_havePipClose));
                        }
                    }
                }
                this.Location = this.oldPosition;

            }
            else
            {
                // Setting path: restore pip area visibility and the saved size, and record the
                // client size as the base.
                this.tlPipArea.Visible = this.isShowPipAreaCheckBox.Checked = setting.IsShowPipArea;
                this.Size = new System.Drawing.Size(setting.Width, setting.Height);
                this.constantHeight = ClientSize.Height;
                this.constantWidth = ClientSize.Width;
            }


            // Drawing is suspended while OnSizeChanged rescales everything, then resumed and
            // refreshed once.
            ControlBase.SuspendDrawing(this);
            ControlBase.LockWindowUpdate(IntPtr.Zero);

            OnSizeChanged(new EventArgs());

            ControlBase.ResumeDrawing(this);
            this.Refresh();
            // Each account margin update recomputes the possible-lot button.
            AccountInfoWorker.AccountMarginUpdated += new AccountInfoWorker.AccountMarginEventHandler(PushMarginThread_UpdateMargin);
            // The starting cross-order value, compared by the None handler to detect a real
            // switch.
            m_PreCrossOrder = this.CrossOrder;
        }

        /// <summary>
        /// Switching to None from a different positive value shows a confirmation, unless the
        /// warning was turned off. The Tag values of the radio buttons are the compared integers.
        /// </summary>
        private void CrossOrderNoneRadButton_CheckedChanged(object sender, EventArgs e)
        {
            if (crossOrderNoneRadButton.Checked && m_PreCrossOrder > 0 && m_PreCrossOrder != (int)crossOrderNoneRadButton.Tag)
            {
                if (!PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting)
                {
                    ResourceManager orderSettingResourceManager = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
                    ResourceManager orderMessagesResourceManager = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                    ResourceManager orderResourceManager = new ResourceManager(typeof(Penguin.Languages.Order));
                    CommonUtility.ShowConfirmMessage(
                        orderSettingResourceManager.GetString(js.bta(147125), _culInfo),
                        orderResourceManager.GetString(js.bta(147082), _culInfo),
                        orderResourceManager.GetString(js.bta(146773), _culInfo),
                        orderMessagesResourceManager.GetString(js.bta(146765), _culInfo),
                        string.Format(orderSettingResourceManager.GetString(js.bta(146700), _culInfo), Environment.NewLine),
                        this,
                        new Penguin.Dialogs.HRSFX031006.OnCloseDelegateDelegate(OnCloseCrossOrderWarningDialog),
                        true);
                }
                else
                {
                    // Warning suppressed: accept the switch at once.
                    m_PreCrossOrder = (int)crossOrderNoneRadButton.Tag;
                }
            }
        }

        private void CrossOrderYesRadButton_CheckedChanged(object sender, EventArgs e)
        {
            if (crossOrderYesRadButton.Checked)
            {
                this.m_PreCrossOrder = (int)crossOrderYesRadButton.Tag;
            }
        }

        /// <summary>
        /// Confirmation callback. OK keeps None, optionally saves the do-not-show-again choice, and
        /// records None as the current value. Cancel re-checks Yes, and the Yes handler then stores
        /// its Tag in m_PreCrossOrder.
        /// </summary>
        private void OnCloseCrossOrderWarningDialog(bool isOK, bool isNotShowAgain)
        {
            if (isOK)
            {
                if (isNotShowAgain)
                {
                    PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting = isNotShowAgain;
                }
                m_PreCrossOrder = (int)this.crossOrderNoneRadButton.Tag;
            }
            else
            {
                this.crossOrderYesRadButton.Checked = true;
            }
        }

        private void PushMarginThread_UpdateMargin(object sender, AccountInfoWorker.AccountMarginEventArgs e)
        {
            this.UpdatePossibleLotButton();
        }

        /// <summary>
        /// One-shot: stop first, then reset the sell/buy lot backgrounds.
        /// </summary>
        private void changeBackgroundTimer_Tick(object sender, EventArgs e)
        {
            changeBackgroundTimer.Stop();
            this.UpdateSellBuyLotBackground(false, false);
        }


        /// <summary>
        /// Non-setting path only. When the pip area option is on, it is shown and its checkbox
        /// checked. Otherwise the window frame size (outer minus client) and the client size are
        /// recorded. Both paths then rescale.
        /// </summary>
        public void LoadLayoutFromSetting()
        {

            if (!isLoadSetting)
            {
                if (QuickOrderSetting.Instance().IsShowQuickOrderSettingMiddle)
                {
                    this.isShowPipAreaCheckBox.Checked = this.tlPipArea.Visible = QuickOrderSetting.Instance().IsShowQuickOrderSettingMiddle;
                }
                else
                {
                    // For example, a 320 × 500 window with a 304 × 461 client area gives a chrome
                    // of 16 × 39.
                    chromeWidth = this.Width - this.ClientSize.Width;
                    chromeHeight = this.Height - this.ClientSize.Height;
                    constantHeight = ClientSize.Height;
                    constantWidth = ClientSize.Width;
                }
            }
            OnSizeChanged(new EventArgs());
            crossOrderYesRadButton.AutoSize = false;
            crossOrderNoneRadButton.AutoSize = false;
            flMainContainer.Invalidate();

        }

        /// <summary>
        /// Stores each section's height as a fraction of the main container, plus a second set for
        /// layouts with the pip area shown. There the pip area height and 6 are added to the
        /// denominator: a 400 px container with a 105 px pip area divides by 511.
        /// </summary>
        private void InitRatioValue()
        {
            this.ratio_Currency = (float)tlCurrency.Height / (float)flMainContainer.Height;
            this.ratio_LotCross = (float)tlLotCross.Height / (float)flMainContainer.Height;
            this.ratio_AcceptSpread = (float)tlAccepSpread.Height / (float)flMainContainer.Height;
            this.ratio_Streaming = (float)tlStreaming.Height / (float)flMainContainer.Height;
            this.ratio_Grid = (float)tlGrid.Height / (float)flMainContainer.Height;
            this.ratio_EvalutionProfit = (float)tlEvalutionProfit.Height / (float)flMainContainer.Height;
            this.ratio_Doten = (float)tlDoten.Height / (float)flMainContainer.Height;
            this.ratio_CloseOrder = (float)tlCloseOrder.Height / (float)flMainContainer.Height;
            this.ratio_PipArea = (float)tlPipArea.Height / (float)flMainContainer.Height;
            // Width over height; OnShown uses it for the maximum size and for keep-size heights.
            this.ratio_form = (float)this.Width / (float)this.Height;
            this.ratio_mainContainer = (float)flMainContainer.Height / (float)this.Height;


            this.ratio_flStopLoss = (float)flStopTrail.Height / (float)stop_trailGroupBox.Height;
            this.ratio_isShowPipArea = (float)isShowPipAreaCheckBox.Height / (float)this.Height;
            this.ratio_CloseButton = (float)pnCloseButton.Height / (float)this.Height;
            this.ratio_crossOrder = (float)crossOrderNoneRadButton.Height / (float)tlCurrency.Height;

            this.ratio_Currency_havePipClose = (float)tlCurrency.Height / ((float)flMainContainer.Height + (float)tlPipArea.Height + 6);
            this.ratio_LotCross_havePipClose = (float)tlLotCross.Height / ((float)flMainContainer.Height + (float)tlPipArea.Height + 6);
            this.ratio_AcceptSpread_havePipClose = (float)tlAccepSpread.Height / ((float)flMainContainer.Height + (float)tlPipArea.Height + 6);
            this.ratio_Streaming_havePipClose = (float)tlStreaming.Height / ((float)flMainContainer.Height + (float)tlPipArea.Height + 6);
            this.ratio_Grid_havePipClose = (float)tlGrid.Height / ((float)flMainContainer.Height + (float)tlPipArea.Height + 6);
            this.ratio_EvalutionProfit_havePipClose = (float)tlEvalutionProfit.Height / ((float)flMainContainer.Height + (float)tlPipArea.Height + 6);
            this.ratio_Doten_havePipClose = (float)tlDoten.Height / ((float)flMainContainer.Height + (float)tlPipArea.Height + 6);
            this.ratio_CloseOrder_havePipClose = (float)tlCloseOrder.Height / ((float)flMainContainer.Height + (float)tlPipArea.Height + 6);
            this.ratio_PipArea_havePipClose = (float)tlPipArea.Height / ((float)flMainContainer.Height + (float)tlPipArea.Height + 6);
            this.ratio_form_havePipClose = (float)this.Width / ((float)this.Height + (float)tlPipArea.Height + 6);
            this.ratio_mainContainer_havePipClose = ((float)flMainContainer.Height + (float)tlPipArea.Height + 6) / ((float)this.Height + (float)tlPipArea.Height + 6);

            this.ratio_flStopLoss_havePipClose = (float)flStopTrail.Height / (float)stop_trailGroupBox.Height;
            this.ratio_isShowPipArea_havePipClose = (float)isShowPipAreaCheckBox.Height / ((float)this.Height + (float)tlPipArea.Height + 6);
            this.ratio_CloseButton_havePipClose = (float)pnCloseButton.Height / ((float)this.Height + (float)tlPipArea.Height + 6);
            this.ratio_crossOrder_havePipClose = (float)crossOrderNoneRadButton.Height / (float)tlCurrency.Height;
        }

        /// <summary>
        /// Sets fixed heights from the visibility flags. With bid/ask stop the stop rows are taller
        /// and the pip area is set to 105. The form height has four base values for the spread and
        /// doten rows, and showing the possible lot adds 26 px to each.
        /// </summary>
        private void ResetLayout()
        {
            if (this.isShowBidAskStop)
            {
                this.flStopTrail.Height = 45;
                this.tlPipArea.Height = 105;
                this.limitGroupBox.Height = 93;
                this.stop_trailGroupBox.Height = 93;
            }
            else
            {
                this.flStopTrail.Height = 20;
                this.limitGroupBox.Height = 65;
                this.stop_trailGroupBox.Height = 65;
            }

            // Neither row gives 465, doten only 516, spread only 495, both 545 (plus 26 with
            // possible lot).
            if (!this.isShowAcceptSpread && !this.tlDoten.Visible)
            {
                if (this.isShowPossibleLot)
                {
                    this.Height = 491;
                }
                else
                {
                    this.Height = 465;
                }
            }
            else if (!this.isShowAcceptSpread)
            {
                if (this.isShowPossibleLot)
                {
                    this.Height = 542;
                }
                else
                {
                    this.Height = 516;
                }
            }
            else if (!this.tlDoten.Visible)
            {
                if (this.isShowPossibleLot)
                {
                    this.Height = 521;
                }
                else
                {
                    this.Height = 495;
                }
            }

            else
            {
                if (this.isShowPossibleLot)
                {
                    this.Height = 571;
                }
                else
                {
                    this.Height = 545;
                }
            }
        }

        /// <summary>
        /// Anchoring to all four sides lets these controls stretch with their cells when the form
        /// scales.
        /// </summary>
        private void UpdateAnchor()
        {
            currencyPairComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            btnSellDoten.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            btnBuyDoten.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            btnAllSettleOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            btnBuySettleOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            btnSellSettleOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            limitGroupBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

            stop_trailGroupBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            lotNumberNUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            evaluatedProfitLossPanelBar.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            totalPanelBar.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            ctr_Streaming.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            allowedSlipNUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            nudAcceptSpread.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
        }

        /// <summary>
        /// Every size change, including the forced calls from OnShown and LoadLayoutFromSetting,
        /// goes through UpdateControlResize.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.UpdateControlResize(this.Height);
        }

        /// <summary>
        /// Scales the controls by x = height / MinimumSize.Height. For example, minimum 500 and
        /// height 650 give x = 1.3, which is above 1.2, so fonts get (1.3, 1.38). Height 550 gives
        /// 1.1, so fonts get (1.1, 1.16). It skips the work before OnShown completes, while
        /// isNotChangeSize is set, and while minimized.
        /// </summary>
        private void UpdateControlResize(int height)
        {
            if (m_isShowComplete && !isNotChangeSize && this.WindowState != FormWindowState.Minimized)
            {
                float x = (float)height / (float)this.MinimumSize.Height;
                if (x > 1.2)
                {
                    ResizeFontForControls(x, x + 0.08f);

                }
                else
                {
                    ResizeFontForControls(x, x + 0.06f);
                }
                mdidlg.UpdateFontSize(x, this.isFontBold);
                flEmtpLimit.Size = new Size(flStopTrail.Width, flStopTrail.Height);
                InitTableLayout(x);
                // Processes pending window messages between the layout changes and the
                // invalidations below.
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
        /// After the user finishes dragging, the resize is run once more.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            OnSizeChanged(new EventArgs());
        }

        #endregion
    }
}
