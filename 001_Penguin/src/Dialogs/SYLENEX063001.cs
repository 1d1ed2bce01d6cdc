/*
 * Shows a confirmation dialog for closing a position, built from one CloseOrderParas object. The
 * constructor stores those parameters and subscribes to position list refreshes. On Load,
 * ShowConfirmCloseOrder themes the dialog, fills the position panel, and builds either a Normal60
 * or an OCO60 summary control, which it places in panelContainer. The Order and Cancel buttons,
 * Enter and Escape only set DialogResult, which the caller reads. While the dialog is open, pushed
 * position lists update the appraisal profit or loss of the matching position, and the
 * subscription is removed on FormClosed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;
using System.Resources;
using Penguin.Languages;
using Penguin.AppCode;
using Penguin.Controls;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.SYLENEX063001;
using ThemeSetting = Penguin.AppCode.ThemeManager;
using UISettings = Penguin.AppCode.ThemeManager;
using Penguin.Controls.HRSFX063001;

namespace Penguin.Dialogs
{
    public partial class SYLENEX063001 : MasterDialog
    {
        #region Fields

        /// <summary>
        /// Summary controls for the two close order methods. They are null until InitControl
        /// creates them on Load, and at most one of them is added to panelContainer.
        /// </summary>
        public Normal60 normalCtrl;
        public OCO60 ocoCtrl;
        /// <summary>
        /// Parameters this dialog only reads. They must be set before Load, because
        /// ShowConfirmCloseOrder and the push handler read them.
        /// </summary>
        private CloseOrderParas m_CloseOrderParas;
        /// <summary>
        /// Last value passed to Tooltip. The MouseEnter handlers pass it on so the tooltip follows
        /// the workspace setting.
        /// </summary>
        private Boolean m_isEnableToolTip;
        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless constructor for designer use. It passes a fresh CloseOrderParas, so
        /// m_CloseOrderParas is never null when constructed this way.
        /// </summary>
        public SYLENEX063001()
            : this(new CloseOrderParas())
        {
        }

        public SYLENEX063001(CloseOrderParas closeOrder)
        {
            // Stored before InitializeComponent, so the parameters are already present when any
            // later handler runs.
            m_CloseOrderParas = closeOrder;
            InitializeComponent();
            this.FormClosed += new FormClosedEventHandler(SYLENEX063001_FormClosed);
            // This subscribes to a static event, so the event keeps a reference to this dialog.
            // The matching unsubscribe in SYLENEX063001_FormClosed has to stay, or a closed dialog
            // would stay alive and keep receiving profit and loss pushes.
            PositionUpdateManager.PositionListRefreshed += new PositionUpdateManager.PositionListRefreshedHandler(PushPositionThread_UpdatePositionRate);
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Runs once from Load. It has to call InitControl first, because normalCtrl and ocoCtrl do
        /// not exist before that. The order method then chooses the Normal or OCO layout. Any
        /// exception, including a failed lookup in the Common dictionaries, is logged with its
        /// stack trace and reported as an error code message. Settings already applied before the
        /// failure stay in place.
        /// </summary>
        private void ShowConfirmCloseOrder()
        {
            try
            {
                InitControl();
                InitPositionPanel();

                // The order method label is set before the branch. If the method is neither
                // NORMAL, FIXED_TIMING nor OCO, no summary control is added, and panelContainer
                // stays at its designer size of zero.
                this.lblOrderMethod.Text = Common.dicOrderMethod[m_CloseOrderParas.orderMethod];
                ResourceManager rm = new ResourceManager(typeof(Order));
                // The trigger price is hidden by default. Only the ALERT, ALERT_RELOAD and
                // TRAIL_RELOAD cases below show it again.
                normalCtrl.ShowTriggerPrice(false);

                #region Normal
                // FIXED_TIMING uses the same Normal layout as NORMAL. The condition blocks that
                // follow are separate ifs, not else-ifs. Each one sets all five panel
                // visibilities, so if one exeCondition value matched two blocks, the later block's
                // settings would win.
                if ((int)CommonDef.E_CLOSE_ORDER_METHOD.NORMAL == m_CloseOrderParas.orderMethod || (int)CommonDef.E_CLOSE_ORDER_METHOD.FIXED_TIMING == m_CloseOrderParas.orderMethod)
                {

                    normalCtrl.TitleNormal = rm.GetString("A_C_O063001_TITLE_NORMAL", _culInfo);

                    //sell / buy type
                    if ((int)CommonDef.E_ORDER_TYPE.SELL == m_CloseOrderParas.orderType)
                    {
                        normalCtrl.SellBuyType = Common.dicSellBuy[CommonDef.SELL_TYPE];
                        normalCtrl.SellBuyTypeImage = ColorSetting.getBuyImageDefault();
                    }
                    else
                    {
                        normalCtrl.SellBuyType = Common.dicSellBuy[CommonDef.BUY_TYPE];
                        normalCtrl.SellBuyTypeImage = ColorSetting.getSellImageDefault();
                    }

                    //exe condition with special case
                    if ((int)CommonDef.E_ORDER_TYPE.SELL_AND_BUY != m_CloseOrderParas.exeCondition)
                    {
                        // Any exeCondition other than the SELL_AND_BUY value is shown through its
                        // entry in Common.dicOrderType. For SELL_AND_BUY, the label depends on the
                        // side: a sell order shows the stop text, and any other order type shows
                        // the limit text.
                        normalCtrl.ExeCondition = Common.dicOrderType[m_CloseOrderParas.exeCondition];
                    }
                    else
                    {
                        if ((int)CommonDef.E_ORDER_TYPE.SELL == m_CloseOrderParas.orderType)
                        {
                            normalCtrl.ExeCondition = rm.GetString("A_C_O063001_LABEL_STOP", _culInfo);
                        }
                        else
                        {
                            normalCtrl.ExeCondition = rm.GetString("A_C_O063001_LABEL_LIMIT", _culInfo);
                        }
                    }

                    // An immediate condition has no rate, expiration, time or trail margin, so
                    // every optional panel is hidden.
                    if ((int)CommonDef.EXE_CONDITION.IMMEDIATE == m_CloseOrderParas.exeCondition)
                    {
                        normalCtrl.ShowPanelRate(false);
                        normalCtrl.ShowPanelExpiration(false);
                        normalCtrl.ShowPanelSpecTime(false);
                        normalCtrl.ShowPanelTrailMargin(false);
                        normalCtrl.ShowExpireTime(false);
                    }

                    //exe condition relate with specific rate
                    if ((int)CommonDef.EXE_CONDITION.SPECIFIED == m_CloseOrderParas.exeCondition ||
                        (int)CommonDef.EXE_CONDITION.SPEC_SETTLE == m_CloseOrderParas.exeCondition ||
                        (int)CommonDef.E_ORDER_TYPE.SELL_AND_BUY == m_CloseOrderParas.exeCondition ||
                        (int)CommonDef.EXE_CONDITION.ALERT == m_CloseOrderParas.exeCondition ||
                        (int)CommonDef.EXE_CONDITION.ALERT_RELOAD == m_CloseOrderParas.exeCondition)
                    {
                        // The SELL_AND_BUY value also takes this rate path, together with the
                        // specified, settle and alert conditions. The rate and expiration panels
                        // are shown. The expiration time row appears only for DATE_AND_TIME.
                        normalCtrl.Rate = m_CloseOrderParas.specRateValue;
                        normalCtrl.TriggerPrice = m_CloseOrderParas.activePrice;
                        normalCtrl.ShowPanelRate(true);
                        normalCtrl.ShowPanelExpiration(true);
                        normalCtrl.ShowPanelSpecTime(false);
                        normalCtrl.ShowPanelTrailMargin(false);
                        normalCtrl.ShowExpireTime(false);

                        if ((int)CommonDef.EXE_CONDITION.ALERT == m_CloseOrderParas.exeCondition ||
                            (int)CommonDef.EXE_CONDITION.ALERT_RELOAD == m_CloseOrderParas.exeCondition)
                        {
                            normalCtrl.ShowTriggerPrice(true);
                        }

                        if ((int)CommonDef.EXPIRATION.SPECIFIED == m_CloseOrderParas.expiration)
                        {
                            DateTime dtpkExpiration = DateTime.Now;
                            // TryParse always overwrites its out value, so the DateTime.Now start
                            // value never reaches the label. If dtpkExpiration cannot be parsed,
                            // the result is DateTime.MinValue and the label shows year 1, month 1,
                            // day 1.
                            DateTime.TryParse(m_CloseOrderParas.dtpkExpiration, out dtpkExpiration);
                            normalCtrl.Expiration = string.Format(Common.DATE_FORMAT, dtpkExpiration.Year, dtpkExpiration.Month, dtpkExpiration.Day);
                        }
                        else if ((int)CommonDef.EXPIRATION.DATE_AND_TIME == m_CloseOrderParas.expiration)
                        {
                            normalCtrl.ShowExpireTime(true);
                            DateTime dtpkExpiration = DateTime.Now;
                            DateTime.TryParse(m_CloseOrderParas.dtpkExpiration, out dtpkExpiration);
                            normalCtrl.Expiration = string.Format(Common.DATE_FORMAT, dtpkExpiration.Year, dtpkExpiration.Month, dtpkExpiration.Day);
                            // Hour and minute come from separate fields. The date part, taken from
                            // dtpkExpiration, is shown on its own Expiration label.
                            normalCtrl.ExpirationTime = string.Format(Common.HOUR_MINUTE_FORMAT, m_CloseOrderParas.hour, m_CloseOrderParas.minute);
                        }
                        else
                            normalCtrl.Expiration = Common.dicExpiration[m_CloseOrderParas.expiration];
                    }

                    //exe condition relate with trail sense
                    if ((int)CommonDef.EXE_CONDITION.TRAIL_SENSE == m_CloseOrderParas.exeCondition ||
                        (int)CommonDef.EXE_CONDITION.TRAIL_RELOAD == m_CloseOrderParas.exeCondition)
                    {
                        // The trailing conditions show the trail margin and the expiration panels
                        // in place of the rate. The expiration is formatted exactly as in the rate
                        // branch above.
                        normalCtrl.TrailMargin = m_CloseOrderParas.trailMargin;
                        normalCtrl.TriggerPrice = m_CloseOrderParas.activePrice;
                        normalCtrl.ShowPanelRate(false);
                        normalCtrl.ShowPanelExpiration(true);
                        normalCtrl.ShowPanelSpecTime(false);
                        normalCtrl.ShowPanelTrailMargin(true);
                        normalCtrl.ShowExpireTime(false);

                        if ((int)CommonDef.EXE_CONDITION.TRAIL_RELOAD == m_CloseOrderParas.exeCondition)
                        {
                            normalCtrl.ShowTriggerPrice(true);
                        }

                        if ((int)CommonDef.EXPIRATION.SPECIFIED == m_CloseOrderParas.expiration)
                        {
                            DateTime dtpkExpiration = DateTime.Now;
                            DateTime.TryParse(m_CloseOrderParas.dtpkExpiration, out dtpkExpiration);
                            normalCtrl.Expiration = string.Format(Common.DATE_FORMAT, dtpkExpiration.Year, dtpkExpiration.Month, dtpkExpiration.Day);
                        }
                        else if ((int)CommonDef.EXPIRATION.DATE_AND_TIME == m_CloseOrderParas.expiration)
                        {
                            normalCtrl.ShowExpireTime(true);
                            DateTime dtpkExpiration = DateTime.Now;
                            DateTime.TryParse(m_CloseOrderParas.dtpkExpiration, out dtpkExpiration);
                            normalCtrl.Expiration = string.Format(Common.DATE_FORMAT, dtpkExpiration.Year, dtpkExpiration.Month, dtpkExpiration.Day);
                            normalCtrl.ExpirationTime = string.Format(Common.HOUR_MINUTE_FORMAT, m_CloseOrderParas.hour, m_CloseOrderParas.minute);
                        }
                        else
                            normalCtrl.Expiration = Common.dicExpiration[m_CloseOrderParas.expiration];
                    }

                    //exe condition relate with specific time
                    if ((int)CommonDef.EXE_CONDITION.FKR_FIXED_TIME == m_CloseOrderParas.exeCondition)
                    {
                        // This first assignment is replaced below by a value rebuilt from the
                        // parsed date plus hour and minute. Only the date part of specTime
                        // survives.
                        normalCtrl.SpecTime = m_CloseOrderParas.specTime;
                        normalCtrl.ShowPanelRate(false);
                        normalCtrl.ShowPanelExpiration(false);
                        normalCtrl.ShowPanelSpecTime(true);
                        normalCtrl.ShowPanelTrailMargin(false);
                        normalCtrl.ShowExpireTime(false);

                        DateTime dtpkExpiration = DateTime.Now;
                        DateTime.TryParse(m_CloseOrderParas.specTime, out dtpkExpiration);

                        normalCtrl.SpecTime = string.Format(Common.DATE_FORMAT, dtpkExpiration.Year, dtpkExpiration.Month, dtpkExpiration.Day);
                        // The final text is the formatted date, a space, then HOUR_MINUTE_FORMAT
                        // applied to m_CloseOrderParas.hour and minute. If specTime does not
                        // parse, the date part comes from DateTime.MinValue.
                        normalCtrl.SpecTime = normalCtrl.SpecTime + " " + string.Format(Common.HOUR_MINUTE_FORMAT , m_CloseOrderParas.hour, m_CloseOrderParas.minute);

                    }

                    //exe confition relate with specific rate and time exe
                    if ((int)CommonDef.EXE_CONDITION.TIME_FIXED == m_CloseOrderParas.exeCondition ||
                        (int)CommonDef.EXE_CONDITION.TIME_FIXED_RELOAD == m_CloseOrderParas.exeCondition)
                    {
                        // Time-fixed conditions show both the rate and the specified time. The
                        // time is rebuilt in the same way as in the FKR_FIXED_TIME block.
                        normalCtrl.Rate = m_CloseOrderParas.specRateValue;
                        normalCtrl.SpecTime = m_CloseOrderParas.specTime;
                        normalCtrl.ShowPanelRate(true);
                        normalCtrl.ShowPanelExpiration(false);
                        normalCtrl.ShowPanelSpecTime(true);
                        normalCtrl.ShowPanelTrailMargin(false);
                        normalCtrl.ShowExpireTime(false);

                        DateTime dtpkExpiration = DateTime.Now;
                        DateTime.TryParse(m_CloseOrderParas.specTime, out dtpkExpiration);

                        normalCtrl.SpecTime = string.Format(Common.DATE_FORMAT, dtpkExpiration.Year, dtpkExpiration.Month, dtpkExpiration.Day);
                        normalCtrl.SpecTime = normalCtrl.SpecTime + " " + string.Format(Common.HOUR_MINUTE_FORMAT , m_CloseOrderParas.hour, m_CloseOrderParas.minute);
                    }

                    // The control is added after all its values are set, and the language is
                    // applied after it is parented.
                    panelContainer.Controls.Add(normalCtrl);
                    normalCtrl.ApplyLanguage(_culInfo);
                }
                #endregion
                #region OCO
                else if ((int)CommonDef.E_CLOSE_ORDER_METHOD.OCO == m_CloseOrderParas.orderMethod)
                {
                    //title of OCO1 and OCO2
                    ocoCtrl.TitleOCO1 = rm.GetString("A_C_O063001_TITLE_OCO1", _culInfo);
                    // OCO1 always shows the side, the rate and the expiration. OCO2 shows the
                    // execution condition with either a rate or a trail margin.
                    ocoCtrl.TitleOCO2 = rm.GetString("A_C_O063001_TITLE_OCO2", _culInfo);

                    // sell/buy type
                    if ((int)CommonDef.E_ORDER_TYPE.SELL == m_CloseOrderParas.orderType)
                    {
                        ocoCtrl.SellBuyTypeOCO1 = Common.dicSellBuy[CommonDef.SELL_TYPE];
                        ocoCtrl.PicturBoxSellBuyTypeOCO1 = ColorSetting.getBuyImageDefault();
                    }
                    else
                    {
                        ocoCtrl.SellBuyTypeOCO1 = Common.dicSellBuy[CommonDef.BUY_TYPE];
                        ocoCtrl.PicturBoxSellBuyTypeOCO1 = ColorSetting.getSellImageDefault();
                    }

                    //spec rate
                    ocoCtrl.RateOCO1 = m_CloseOrderParas.specRateValue;

                    //expiration
                    ocoCtrl.ExpirationOCO1 = Common.dicExpiration[m_CloseOrderParas.expiration];
                    // The dictionary text set just above is the default. It is replaced by a
                    // formatted date when the expiration is SPECIFIED or DATE_AND_TIME. Because
                    // that lookup runs for every expiration value, a key missing from
                    // dicExpiration aborts the OCO layout even in these two cases.
                    if ((int)CommonDef.EXPIRATION.SPECIFIED == m_CloseOrderParas.expiration)
                    {
                        DateTime dtpkExpiration = DateTime.Now;
                        DateTime.TryParse(m_CloseOrderParas.dtpkExpiration, out dtpkExpiration);
                        ocoCtrl.ExpirationOCO1 = string.Format(Common.DATE_FORMAT, dtpkExpiration.Year, dtpkExpiration.Month, dtpkExpiration.Day);
                    }
                    else if ((int)CommonDef.EXPIRATION.DATE_AND_TIME == m_CloseOrderParas.expiration)
                    {
                        ocoCtrl.ShowExpireTime(true);
                        DateTime dtpkExpiration = DateTime.Now;
                        DateTime.TryParse(m_CloseOrderParas.dtpkExpiration, out dtpkExpiration);
                        ocoCtrl.ExpirationOCO1 = string.Format(Common.DATE_FORMAT, dtpkExpiration.Year, dtpkExpiration.Month, dtpkExpiration.Day);
                        ocoCtrl.ExpirationTime = string.Format(Common.HOUR_MINUTE_FORMAT, m_CloseOrderParas.hour, m_CloseOrderParas.minute);
                    }

                    //exec condition
                    if ((int)CommonDef.E_ORDER_TYPE.SELL_AND_BUY != m_CloseOrderParas.exeCondition)
                    {
                        ocoCtrl.ExeCondtionOCO2 = Common.dicOrderType[m_CloseOrderParas.exeCondition];
                    }
                    else
                    {
                        // This check tests for BUY, while the Normal branch tests for SELL. A buy
                        // order shows the limit text and any other order type shows the stop text,
                        // which is the same result as the Normal branch for plain sell and buy
                        // orders.
                        if ((int)CommonDef.E_ORDER_TYPE.BUY == m_CloseOrderParas.orderType)
                        {
                            ocoCtrl.ExeCondtionOCO2 = rm.GetString("A_C_O063001_LABEL_LIMIT", _culInfo);
                        }
                        else
                        {
                            ocoCtrl.ExeCondtionOCO2 = rm.GetString("A_C_O063001_LABEL_STOP", _culInfo);
                        }
                    }

                    //spec rate OCO2

                    if ((int)CommonDef.EXE_CONDITION.SPEC_SETTLE == m_CloseOrderParas.exeCondition ||
                        (int)CommonDef.E_ORDER_TYPE.SELL_AND_BUY == m_CloseOrderParas.exeCondition)
                    {
                        // OCO2 uses specRateOCO2, not specRateValue, which OCO1 shows.
                        ocoCtrl.RateOCO2 = m_CloseOrderParas.specRateOCO2;
                        ocoCtrl.ShowPanelRateOCO2(true);
                        ocoCtrl.ShowPanelTrailMargin(false);
                    }
                    //trail sense OCO2
                    else if ((int)CommonDef.EXE_CONDITION.TRAIL_SENSE == m_CloseOrderParas.exeCondition)
                    {
                        // For any other exeCondition, neither the OCO2 rate panel nor the trail
                        // margin panel is toggled here, so they keep the OCO60 defaults.
                        ocoCtrl.TrailMarginOCO2 = m_CloseOrderParas.trailMargin;
                        ocoCtrl.ShowPanelRateOCO2(false);
                        ocoCtrl.ShowPanelTrailMargin(true);
                    }

                    panelContainer.Controls.Add(ocoCtrl);
                    ocoCtrl.ApplyLanguage(_culInfo);
                }
                #endregion
            }
            catch (Exception ex)
            {
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "W_C_OSK40_PNL_LOAD_CLOSE_ORDER", this);
            }
        }

        /// <summary>
        /// Copies the position fields into positionPanel and hides the expected profit or loss. The
        /// stored appraisal value is shown until the first matching push arrives. If a parse fails,
        /// the fields after it are left at their designer values, and the error is logged and
        /// shown.
        /// </summary>
        private void InitPositionPanel()
        {
            try
            {
                positionPanel.PositionNumber = m_CloseOrderParas.positionID;
                positionPanel.CurrencyPair = m_CloseOrderParas.currencyPairText;
                positionPanel.SellBuyType = m_CloseOrderParas.orderType;
                // remainedLOT is parsed from a string with the current culture. The closed lot and
                // the dealt price are converted to text and parsed back to decimal.
                positionPanel.RemainingLotNumber = decimal.Parse(m_CloseOrderParas.remainedLOT);
                positionPanel.ClosingLotNumber = decimal.Parse(m_CloseOrderParas.closedLOT.ToString());
                positionPanel.DealingPrice = decimal.Parse(m_CloseOrderParas.dealtPrice.ToString());
                positionPanel.AppraisalProfitLoss = m_CloseOrderParas.appraisalProfitLoss;
                positionPanel.IsShowExpectedProfitLoss = false;
                positionPanel.ApplyLanguage(_culInfo);
            }
            catch (Exception ex)
            {
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "W_C_A006001_INIT_POSITION_PANEL", this);
            }
        }
        
        /// <summary>
        /// Creates new summary controls, so calling this again would discard the previous ones. It
        /// then applies the theme, the language and the workspace tooltip setting.
        /// </summary>
        private void InitControl()
        {
            normalCtrl = new Normal60();
            ocoCtrl = new OCO60();
            setupControlsEN();
            Tooltip(Workspace.TooltipVisible);
            this.btnOrder.EnableFocus = true;
            this.btnCancel.EnableFocus = true;
        }

        /// <summary>
        /// Applies ThemeManager colors and fonts and the Order and OrderToolTip resource strings
        /// for _culInfo. It also subscribes the MouseEnter and Paint handlers, so each call adds
        /// another subscription.
        /// </summary>
        protected override void setupControlsEN()
        {
            // set color for controls

            this.BackColor = ThemeSetting.GetInstance().BackgroundColor;
            this.flPanelMain.BackColor = ThemeSetting.GetInstance().BackgroundColor;
            this.flPanelTop.BackColor = ThemeSetting.GetInstance().BackgroundColor;
            this.panelTop.BackColor = ThemeSetting.GetInstance().BackgroundColor;
            this.panelContainer.BackColor = ThemeSetting.GetInstance().BackgroundColor;

            this.lblOrderMethod.ForeColor = ThemeSetting.GetInstance().LabelForeColor;
            this.lblTitleOrderMethod.ForeColor = ThemeSetting.GetInstance().LabelForeColor;
            this.tlPanelButton.BackColor = ThemeSetting.GetInstance().BackgroundColor;

            // language
            ResourceManager rmOrder = new ResourceManager(typeof(Order));

            this.Text = rmOrder.GetString("A_C_O063001_TITLE", _culInfo);
            lblTitleOrderMethod.Text = rmOrder.GetString("A_C_O063001_LABEL_ORDER_KAKUNIN", _culInfo);
            btnOrder.Text = rmOrder.GetString("A_C_O063001_BTN_ORDER", _culInfo);
            btnCancel.Text = rmOrder.GetString("BTN_CANCEL", _culInfo);

            // The same variable is reused for the separate tooltip resource set.
            rmOrder = new ResourceManager(typeof(OrderToolTip));
            toolTipSYLENEX063001.SetToolTip(this.btnOrder, rmOrder.GetString("T004_C_O063001_BTN_ORDER_OK", _culInfo));
            toolTipSYLENEX063001.SetToolTip(this.btnCancel, rmOrder.GetString("T004_C_O063001_BTN_ORDER_CANCEL", _culInfo));


            // event

            this.btnOrder.MouseEnter += new EventHandler(btnOrder_MouseEnter);
            this.btnCancel.MouseEnter += new EventHandler(btnCancel_MouseEnter);
            // The designer's FixedSingle border is turned off, so the only border is the themed
            // rectangle drawn in flPanelTop_Paint.
            this.flPanelTop.BorderStyle = BorderStyle.None;
            this.flPanelTop.Paint += new PaintEventHandler(flPanelTop_Paint);

            // font
            lblOrderMethod.Font = ThemeSetting.GetInstance().DefaultFont;
            lblTitleOrderMethod.Font = ThemeSetting.GetInstance().DefaultFont;
            btnCancel.Font = ThemeSetting.GetInstance().DefaultFont;
            btnOrder.Font = ThemeSetting.GetInstance().DefaultFont;
        }
        private void flPanelTop_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle starts at the top-left corner and is 2 pixels smaller in each
            // dimension. With a 535x78 client area it spans 533x76, keeping the 1-pixel pen's
            // right and bottom edges inside the panel.
            Rectangle borderRectangle = new Rectangle(new Point(0, 0), new Size(flPanelTop.ClientRectangle.Width - 2, flPanelTop.ClientRectangle.Height - 2));
            e.Graphics.DrawRectangle(new Pen(ThemeSetting.GetInstance().BorderColor), borderRectangle);
        }
        #endregion

        #region Implements

        /// <summary>
        /// Override called from InitControl with Workspace.TooltipVisible. It both activates the
        /// tooltip and stores the flag for the MouseEnter handlers.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            m_isEnableToolTip = enable;
            if (enable)
            {
                toolTipSYLENEX063001.Active = true;
            }
            else
            {
                toolTipSYLENEX063001.Active = false;
            }

        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel. Setting DialogResult on a modal
        /// form closes it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// btnOrder also carries DialogResult.OK from the designer, so the click result is OK
        /// either way. The dialog does not submit the order itself.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// All content is built at Load, not in the constructor, so the theme and culture settings
        /// from MasterDialog are available.
        /// </summary>
        private void SYLENEX063001_Load(object sender, EventArgs e)
        {
            ShowConfirmCloseOrder();
        }

        /// <summary>
        /// Reapplies the stored tooltip flag whenever the pointer enters a button.
        /// </summary>
        void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipSYLENEX063001, m_isEnableToolTip);
        }

        void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipSYLENEX063001, m_isEnableToolTip);
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Escape and Enter before the focused
        /// button does. Escape maps to Cancel and Enter maps to OK. Either one closes a modal
        /// dialog.
        /// </summary>
        private void SYLENEX063001_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if (Keys.Return == e.KeyCode)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Removes the static subscription that the constructor added.
        /// </summary>
        private void SYLENEX063001_FormClosed(object sender, FormClosedEventArgs e)
        {
            PositionUpdateManager.PositionListRefreshed -= PushPositionThread_UpdatePositionRate;
        } 

        /// <summary>
        /// Process update rate after receive from server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PushPositionThread_UpdatePositionRate(object sender, PositionUpdateManager.PositionListRefreshEventArgs e)
        {
            // Returns early with no parameters. Otherwise positionID must be non-null for the
            // Equals call below.
            if (m_CloseOrderParas == null)
                return;

            // Scans the pushed list for the first entry whose PositionId matches this dialog's
            // position. Only its TotalProfitLoss is copied into the panel, and the loop stops at
            // that match. If nothing matches, the panel keeps its last value.
            for (int i = 0; i < e.Positions.Length; i++)
            {
                if (m_CloseOrderParas.positionID.Equals(e.Positions[i].PositionId))
                {
                    positionPanel.AppraisalProfitLoss = e.Positions[i].TotalProfitLoss;
                    break;
                }
            }
        }

        #endregion
    }
}
