/*
 * Shows a read-only summary of the close order inside an order change held by the parent dialog.
 * On Load, Init finds the first entry in the parent's ChangeOrderParas.ListOrderParas whose
 * orderMethod is NORMAL_b and keeps it in m_DoneParas. SetDataForControls then fills the labels
 * and shows or hides panels according to that entry's execution condition, and SetThemes applies
 * colours and fonts. The panels sit in a top-down FlowLayoutPanel, so a hidden panel leaves no
 * gap. ApplyLanguage sets the caption labels on its own, apart from Load. ChangeOrderParas must be
 * filled before the control loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Penguin.AppCode;
using Penguin.Controls.CustomControl;
using Penguin.Dialogs;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;

namespace Penguin.Controls.SYLENEX061001
{
    public class CtrlConfirmNormalSpecifiedClose : ControlBase
    {
        #region field
        /// <summary>
        /// The order entry picked by SetDataForControls and read only there. It stays null when no
        /// NORMAL_b entry exists, and the labels then keep their designer values.
        /// </summary>
        private OrderParas m_DoneParas;

        /// <summary>
        /// Supplies ChangeOrderParas and Culture when the control loads. It is dereferenced without
        /// a null check, so the constructor argument must not be null.
        /// </summary>
        private Penguin.Dialogs.HRSFX061001 _parentForm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblRateTitle;
        private System.Windows.Forms.Label lblDispRateOrTrail;
        private System.Windows.Forms.Label lblExeConditionTitle;
        private System.Windows.Forms.Label lblSellBuyTitle;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer;
        private System.Windows.Forms.Label lblExpirationTitle;
        private System.Windows.Forms.Label lblDispExeCondition;
        private System.Windows.Forms.Label lblDispExpiration;
        private System.Windows.Forms.Label lblTrailTitle;
        private System.Windows.Forms.Label lblDispDate;
        private System.Windows.Forms.Label lblDispHourMinute;
        private System.Windows.Forms.Label lblSpecTimeTitle;
        private System.Windows.Forms.Label lblExpireTime;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.PictureBox pictureBoxSellBuy;
        private CustomPanel pnlTriggerPrice;
        private System.Windows.Forms.Label lblTriggerPriceTitle;
        private System.Windows.Forms.Label lblTriggerPriceValue;
        private CustomPanel panelContainer;
        private CustomPanel panelLimitStopTrail;
        private CustomPanel panelCommon;
        private CustomPanel panel_Expiration;
        private CustomPanel panel_SpecTime;
        private CustomPanel pnlExpireTime;
        private CustomPanel panelIfTitle;
        #endregion field

        #region constructor
        /// <summary>
        /// Keeps the parent only; no order data is read until the Load event runs Init.
        /// </summary>
        public CtrlConfirmNormalSpecifiedClose(Penguin.Dialogs.HRSFX061001 parentForm)
        {
            _parentForm = parentForm;
            InitializeComponent();
        }
        #endregion constructor

        #region method
        /// <summary>
        /// 画面表示情報の初期化
        /// </summary>
        private void Init()
        {
            //コントロールへのデータ設定
            this.SetDataForControls();

            //テーマ設定
            SetThemes();
        }

        /// <summary>
        /// コントロールへのデータ設定
        /// </summary>
        private void SetDataForControls()
        {
            // Scratch value shared by the date branches below. Each branch that displays it first
            // overwrites it with a parsed value, so its starting value of Now is never shown.
            DateTime specifyingTime = DateTime.Now;

            // A missing or empty list returns at once. Every panel then keeps its designer
            // visibility, and only pnlTriggerPrice starts hidden.
            if (_parentForm.ChangeOrderParas == null || _parentForm.ChangeOrderParas.ListOrderParas == null || _parentForm.ChangeOrderParas.ListOrderParas.Count == 0)
                return;

            // FindIndex returns the first match, so later NORMAL_b entries are ignored. For
            // entries [other, NORMAL_b, NORMAL_b] the index is 1.
            int index = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == EnumOrder.OrderMethod.NORMAL_b);

            if (index == -1)
                return;

            m_DoneParas = _parentForm.ChangeOrderParas.ListOrderParas[index];

            //売り、買い区分
            if (m_DoneParas.sellBuyType == EnumOrder.SellBuyType.SELL)
                pictureBoxSellBuy.Image = ColorSetting.getSellImageDefault();
            else
                pictureBoxSellBuy.Image = ColorSetting.getBuyImageDefault();

            //約定条件
            string exeCondition = string.Empty;
            // An execution condition missing from dicOrderType leaves the label empty. STOP_b is
            // the one condition whose text comes from resources instead of the dictionary.
            if (Common.dicOrderType.ContainsKey(m_DoneParas.executionCondition))
            {
                if (m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.STOP_b)
                {
                    // The STOP_b wording depends on the side: SELL reads N15 and anything else
                    // reads N14, both in the parent form's Culture.
                    ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.Order));
                    if (m_DoneParas.sellBuyType == EnumOrder.SellBuyType.SELL) //売り
                    {
                        exeCondition = rm.GetString("SYLENEX061001_N15", _parentForm.Culture);
                    }
                    else  //買い
                    {
                        exeCondition = rm.GetString("SYLENEX061001_N14", _parentForm.Culture);
                    }
                }
                else
                {
                    exeCondition = Common.dicOrderType[m_DoneParas.executionCondition];
                }
            }

            lblDispExeCondition.Text = exeCondition;

            //レート指定
            if (m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.TARGET_RATE_b ||
                m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.STOP_RATE_b ||
                m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.STOP_b ||
                m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.STOP_ENTRY_b ||
                m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.LIMIT_ENTRY_b)
            {
                // The rate and trail titles share panelLimitStopTrail, and only the one that
                // matches the value in lblDispRateOrTrail is shown. pnlExpireTime is hidden here
                // and shown again only for SPECIFY_DATE.
                lblRateTitle.Visible = true;
                lblTrailTitle.Visible = false;
                panel_SpecTime.Visible = false;
                pnlExpireTime.Visible = false;

                //約定価格
                lblDispRateOrTrail.Text = m_DoneParas.specifiedRate;

                //有効期限
                string strExpirateText = string.Empty;
                // The dictionary label is the default expiration text; only SPECIFY_TIME and
                // SPECIFY_DATE replace it with a formatted date. An expiration type not in the
                // dictionary gives an empty label.
                if (Common.dicExpiration.ContainsKey(m_DoneParas.expirationType))
                {
                    strExpirateText = Common.dicExpiration[m_DoneParas.expirationType];
                    if (m_DoneParas.expirationType == EnumOrder.ExpirationType.SPECIFY_TIME)
                    {
                        DateTime executionTime = DateTime.Now;
                        // The length of the part before the first '/' picks the parse format: 2
                        // characters use strExpirateDateFormat1 and 4 use strExpirateDateFormat2.
                        // Any other length leaves executionTime at Now, so today's date is shown.
                        if (m_DoneParas.expirationText.Split('/')[0].Length == 2)
                        {
                            executionTime = DateTexts.ParseExact(m_DoneParas.expirationText, Const.strExpirateDateFormat1);
                        }
                        else if (m_DoneParas.expirationText.Split('/')[0].Length == 4)
                        {
                            executionTime = DateTexts.ParseExact(m_DoneParas.expirationText, Const.strExpirateDateFormat2);
                        }

                        // Only year, month and day are kept; any time part parsed from the text is
                        // dropped.
                        strExpirateText = string.Format(Common.DATE_FORMAT, executionTime.Year, executionTime.Month, executionTime.Day);

                    }
                    else if (m_DoneParas.expirationType == EnumOrder.ExpirationType.SPECIFY_DATE)
                    {
                        pnlExpireTime.Visible = true;

                        if (!string.IsNullOrEmpty(m_DoneParas.expirationText))
                        {
                            // Expects the text as a date and a time separated by a space, with the
                            // time written as hours:minutes. The date part is parsed with
                            // strExpirateDateFormat1.
                            string[] strSplitSpecifyDatetime = m_DoneParas.expirationText.Split(' ');

                            string strDate = strSplitSpecifyDatetime[0];
                            string strTime = strSplitSpecifyDatetime[1];

                            specifyingTime = DateTexts.ParseExact(strDate, Const.strExpirateDateFormat1);
                            strExpirateText = string.Format(Common.DATE_FORMAT, specifyingTime.Year, specifyingTime.Month, specifyingTime.Day);
                            // Each time component is parsed to an int before HOUR_MINUTE_FORMAT
                            // rebuilds it, so the layout comes from the format and not from the
                            // input. For example, "09:05" becomes 9 and 5.
                            lblExpireTime.Text = string.Format(Common.HOUR_MINUTE_FORMAT, int.Parse(strTime.Split(':')[0]), int.Parse(strTime.Split(':')[1]));
                        }
                    }
                }

                // Written even when empty, so a stale value never stays behind.
                lblDispExpiration.Text = strExpirateText;

            }
            //トレール
            else if (m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.LIMIT_b ||
                     m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.LIMIT_ENTRY_C)
            {
                // LIMIT_b and LIMIT_ENTRY_C put the trail amount, not a rate, in the shared value
                // label, and the trail title replaces the rate title.
                panel_SpecTime.Visible = false;

                lblRateTitle.Visible = false;
                lblTrailTitle.Visible = true;
                lblDispRateOrTrail.Text = m_DoneParas.trail;
                pnlExpireTime.Visible = false;
                //有効期限
                string strExpirateText = string.Empty;
                if (Common.dicExpiration.ContainsKey(m_DoneParas.expirationType))
                {
                    strExpirateText = Common.dicExpiration[m_DoneParas.expirationType];
                    if (m_DoneParas.expirationType == EnumOrder.ExpirationType.SPECIFY_TIME)
                    {
                        DateTime executionTime = DateTime.Now;
                        // Unlike the rate branch, this path always parses with
                        // strExpirateDateFormat2 and does not check the length of the first
                        // segment.
                        executionTime = DateTexts.ParseExact(m_DoneParas.expirationText, Const.strExpirateDateFormat2);
                        strExpirateText = string.Format(Common.DATE_FORMAT, executionTime.Year, executionTime.Month, executionTime.Day);
                    }
                    else if (m_DoneParas.expirationType == EnumOrder.ExpirationType.SPECIFY_DATE)
                    {
                        // Same date-and-time handling as the rate branch: the date goes into the
                        // expiration label and the time into lblExpireTime.
                        pnlExpireTime.Visible = true;
                        if (!string.IsNullOrEmpty(m_DoneParas.expirationText))
                        {
                            string[] strSplitSpecifyDatetime = m_DoneParas.expirationText.Split(' ');

                            string strDate = strSplitSpecifyDatetime[0];
                            string strTime = strSplitSpecifyDatetime[1];

                            specifyingTime = DateTexts.ParseExact(strDate, Const.strExpirateDateFormat1);
                            strExpirateText = string.Format(Common.DATE_FORMAT, specifyingTime.Year, specifyingTime.Month, specifyingTime.Day);
                            lblExpireTime.Text = string.Format(Common.HOUR_MINUTE_FORMAT, int.Parse(strTime.Split(':')[0]), int.Parse(strTime.Split(':')[1]));
                        }
                    }
                }

                lblDispExpiration.Text = strExpirateText;
            }
            //指定時刻成行
            else if (m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.TIME_SPECIFED_b)
            {
                // A market order at a specified time has neither a rate nor an expiration, so
                // those panels are hidden and only the date and time panel is shown.
                panel_Expiration.Visible = false;
                panelLimitStopTrail.Visible = false;

                panel_SpecTime.Visible = true;
                pnlExpireTime.Visible = false;

                if (!string.IsNullOrEmpty(m_DoneParas.specifyingTime))
                {
                    // One parsed value fills two labels: the date label gets year, month and day,
                    // and lblDispHourMinute gets hour and minute.
                    specifyingTime = DateTexts.ParseExact(m_DoneParas.specifyingTime, Const.strSpecifyDateFormat);
                    lblDispDate.Text = string.Format(Common.DATE_FORMAT, specifyingTime.Year, specifyingTime.Month, specifyingTime.Day);
                    lblDispHourMinute.Text = string.Format(Common.HOUR_MINUTE_FORMAT, specifyingTime.Hour, specifyingTime.Minute);
                }
            }
            //指定時刻指値,指定時刻逆指値
            else if (m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.TIME_SPECIFED_LIMIT_b ||
                     m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.TIME_SPECIFED_STOP_b)
            {

                // Specified-time limit and stop orders show both the rate and the specified time,
                // and hide the expiration. A condition that matches none of these branches leaves
                // the panels as the designer set them.
                panel_SpecTime.Visible = true;
                panelLimitStopTrail.Visible = true;

                panel_Expiration.Visible = false;
                lblTrailTitle.Visible = false;
                lblRateTitle.Visible = true;
                pnlExpireTime.Visible = false;

                // Like the rate branch, this shows specifiedRate, and lblRateTitle is made visible
                // to match.
                lblDispRateOrTrail.Text = m_DoneParas.specifiedRate;

                if (!string.IsNullOrEmpty(m_DoneParas.specifyingTime))
                {
                    specifyingTime = DateTexts.ParseExact(m_DoneParas.specifyingTime, Const.strSpecifyDateFormat);
                    lblDispDate.Text = string.Format(Common.DATE_FORMAT, specifyingTime.Year, specifyingTime.Month, specifyingTime.Day);
                    lblDispHourMinute.Text = string.Format(Common.HOUR_MINUTE_FORMAT, specifyingTime.Hour, specifyingTime.Minute);
                }
            }

            //トリガー条件
            if (m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.LIMIT_ENTRY_b
                || m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.STOP_ENTRY_b
                || m_DoneParas.executionCondition == EnumOrder.ExecutionCondition.LIMIT_ENTRY_C)
            {
                // Shown only for the three entry conditions. LIMIT_ENTRY_b and STOP_ENTRY_b also
                // pass through the rate branch above, and LIMIT_ENTRY_C through the trail branch,
                // so these orders show both a trigger price and a rate or trail.
                pnlTriggerPrice.Visible = true;
                lblTriggerPriceValue.Text = m_DoneParas.activePrice;
            }
        }
        #endregion method

        #region event
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlConfirmNormalSpecifiedClose_Load(object sender, EventArgs e)
        {
            // Data binding happens when the control first loads, not when it is constructed, so
            // the parent's order data can still be set after construction.
            Init();
        }
        #endregion event

        #region テーマ関連
        /// <summary>
        /// テーマ設定
        /// </summary>
        public void SetThemes()
        {
            //BackGroundColor
            this.BackColor = ThemeManager.GetTheme().clrBackColor;
            // SetThemes changes only colours and fonts, never text or visibility, so it does not
            // undo what SetDataForControls decided. Each line fetches the theme again through
            // ThemeManager.GetTheme().
            panelContainer.BackColor = ThemeManager.GetTheme().clrBackColor;
            panelLimitStopTrail.BackColor = ThemeManager.GetTheme().clrBackColor;

            //ForeColor
            labelTitle.ForeColor = lblRateTitle.ForeColor = ThemeManager.GetTheme().clrForeColor;
            // The same foreground colour goes to both titles, so whichever one SetDataForControls
            // leaves visible looks the same.
            lblTrailTitle.ForeColor = ThemeManager.GetTheme().clrForeColor;
            lblDispRateOrTrail.ForeColor = ThemeManager.GetTheme().clrForeColor;

            //BackGroundColor
            panelCommon.BackColor = ThemeManager.GetTheme().clrBackColor;

            //ForeColor
            lblExeConditionTitle.ForeColor = ThemeManager.GetTheme().clrForeColor;
            // pictureBoxSellBuy gets no theme colour; its look comes from the sell or buy image
            // set in SetDataForControls.
            lblSellBuyTitle.ForeColor = ThemeManager.GetTheme().clrForeColor;

            //BackGroundColor
            flPanelContainer.BackColor = ThemeManager.GetTheme().clrBackColor;
            // These background colours replace the SteelBlue that InitializeComponent gives the
            // control itself.
            panel_Expiration.BackColor = ThemeManager.GetTheme().clrBackColor;

            //ForeColor
            lblExpirationTitle.ForeColor = ThemeManager.GetTheme().clrForeColor;
            lblDispExeCondition.ForeColor = ThemeManager.GetTheme().clrForeColor;
            lblDispExpiration.ForeColor = ThemeManager.GetTheme().clrForeColor;
            lblDispDate.ForeColor = ThemeManager.GetTheme().clrForeColor;
            lblDispHourMinute.ForeColor = ThemeManager.GetTheme().clrForeColor;
            lblSpecTimeTitle.ForeColor = ThemeManager.GetTheme().clrForeColor;
            lblExpireTime.ForeColor = ThemeManager.GetTheme().clrForeColor;
            lblTriggerPriceTitle.ForeColor = ThemeManager.GetTheme().clrForeColor;
            // The trigger-price labels are themed even while their panel is hidden, so they
            // already match when the panel is shown.
            lblTriggerPriceValue.ForeColor = ThemeManager.GetTheme().clrForeColor;

            //FontSetting
            lblRateTitle.Font = ThemeManager.GetTheme().fontControlLabel;
            lblTrailTitle.Font = ThemeManager.GetTheme().fontControlLabel;
            // Every text label uses the single fontControlLabel font.
            lblDispRateOrTrail.Font = ThemeManager.GetTheme().fontControlLabel;

            lblExeConditionTitle.Font = ThemeManager.GetTheme().fontControlLabel;
            lblSellBuyTitle.Font = ThemeManager.GetTheme().fontControlLabel;

            lblExpirationTitle.Font = ThemeManager.GetTheme().fontControlLabel;
            lblDispExeCondition.Font = ThemeManager.GetTheme().fontControlLabel;
            lblDispExpiration.Font = ThemeManager.GetTheme().fontControlLabel;
            lblDispDate.Font = ThemeManager.GetTheme().fontControlLabel;
            lblDispHourMinute.Font = ThemeManager.GetTheme().fontControlLabel;
            lblSpecTimeTitle.Font = ThemeManager.GetTheme().fontControlLabel;
            lblExpireTime.Font = ThemeManager.GetTheme().fontControlLabel;
            labelTitle.Font = ThemeManager.GetTheme().fontControlLabel;

            lblTriggerPriceTitle.Font = ThemeManager.GetTheme().fontControlLabel;
            // A label added to the designer needs its own colour and font lines here, or it keeps
            // the designer defaults.
            lblTriggerPriceValue.Font = ThemeManager.GetTheme().fontControlLabel;
        }
        #endregion

        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            // The base class runs first, and then the captions of this control are set from the
            // Order resource set in the given culture.
            base.ApplyLanguage(info);
            ResourceManager lang = new ResourceManager(typeof(Penguin.Languages.Order));
            // The title labels start empty in the designer, so they show no caption until
            // ApplyLanguage is called. Values written by SetDataForControls, such as the STOP_b
            // text, use the parent's Culture and not this argument.
            labelTitle.Text = lang.GetString("SYLENEX0610_WS-RO-044", info);
            lblSellBuyTitle.Text = lang.GetString("SYLENEX0610_WS-RO-008", info);
            lblExeConditionTitle.Text = lang.GetString("SYLENEX0610_WS-RO-003", info);
            lblRateTitle.Text = lang.GetString("SYLENEX0610_WS-RO-004", info);
            // The trail title reads a key from a different screen's resource group than the other
            // captions here.
            lblTrailTitle.Text = lang.GetString("SYLENEX0611_WS-RO-009", info);
            lblExpirationTitle.Text = lang.GetString("SYLENEX0610_WS-RO-007", info);
            lblSpecTimeTitle.Text = lang.GetString("SYLENEX0610_WS-RO-006", info);
            lblTriggerPriceTitle.Text = lang.GetString("SYLENEX0610_WS-RO-042", info);
        }

        #region designer
        /// <summary>
        /// Releases the components container when it exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended, so adding controls does not trigger a
        /// layout pass each time. The order of the flPanelContainer.Controls.Add calls sets the
        /// top-to-bottom display order: common, trigger price, rate or trail, specified time,
        /// expiration, expire time. It also wires the Load event that starts data binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelContainer = new CustomPanel();
            this.panelLimitStopTrail = new CustomPanel();
            this.lblTrailTitle = new System.Windows.Forms.Label();
            this.lblRateTitle = new System.Windows.Forms.Label();
            this.lblDispRateOrTrail = new System.Windows.Forms.Label();
            this.panelCommon = new CustomPanel();
            this.pictureBoxSellBuy = new System.Windows.Forms.PictureBox();
            this.panelIfTitle = new CustomPanel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.lblDispExeCondition = new System.Windows.Forms.Label();
            this.lblExeConditionTitle = new System.Windows.Forms.Label();
            this.lblSellBuyTitle = new System.Windows.Forms.Label();
            this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTriggerPrice = new CustomPanel();
            this.lblTriggerPriceTitle = new System.Windows.Forms.Label();
            this.lblTriggerPriceValue = new System.Windows.Forms.Label();
            this.panel_SpecTime = new CustomPanel();
            this.lblDispDate = new System.Windows.Forms.Label();
            this.lblDispHourMinute = new System.Windows.Forms.Label();
            this.lblSpecTimeTitle = new System.Windows.Forms.Label();
            this.panel_Expiration = new CustomPanel();
            this.lblDispExpiration = new System.Windows.Forms.Label();
            this.lblExpirationTitle = new System.Windows.Forms.Label();
            this.pnlExpireTime = new CustomPanel();
            this.lblExpireTime = new System.Windows.Forms.Label();
            this.panelLimitStopTrail.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.panelIfTitle.SuspendLayout();
            this.flPanelContainer.SuspendLayout();
            this.pnlTriggerPrice.SuspendLayout();
            this.panel_SpecTime.SuspendLayout();
            this.panel_Expiration.SuspendLayout();
            this.pnlExpireTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.AutoSize = true;
            this.panelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelContainer.Location = new System.Drawing.Point(72, 80);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(0, 0);
            this.panelContainer.TabIndex = 58;
            // 
            // panelLimitStopTrail
            // 
            this.panelLimitStopTrail.Controls.Add(this.lblTrailTitle);
            this.panelLimitStopTrail.Controls.Add(this.lblRateTitle);
            this.panelLimitStopTrail.Controls.Add(this.lblDispRateOrTrail);
            this.panelLimitStopTrail.Location = new System.Drawing.Point(0, 104);
            this.panelLimitStopTrail.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimitStopTrail.Name = "panelLimitStopTrail";
            this.panelLimitStopTrail.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelLimitStopTrail.Size = new System.Drawing.Size(240, 26);
            this.panelLimitStopTrail.TabIndex = 50;
            // 
            // lblTrailTitle
            // 
            this.lblTrailTitle.AutoSize = true;
            this.lblTrailTitle.Location = new System.Drawing.Point(1, 6);
            this.lblTrailTitle.Name = "lblTrailTitle";
            this.lblTrailTitle.Size = new System.Drawing.Size(27, 13);
            this.lblTrailTitle.TabIndex = 38;
            this.lblTrailTitle.Text = string.Empty;
            // 
            // lblRateTitle
            // 
            this.lblRateTitle.AutoSize = true;
            this.lblRateTitle.Location = new System.Drawing.Point(0, 4);
            this.lblRateTitle.Name = "lblRateTitle";
            this.lblRateTitle.Size = new System.Drawing.Size(30, 13);
            this.lblRateTitle.TabIndex = 37;
            this.lblRateTitle.Text = string.Empty;
            // 
            // lblDispRateOrTrail
            // 
            this.lblDispRateOrTrail.AutoSize = true;
            this.lblDispRateOrTrail.Location = new System.Drawing.Point(76, 4);
            this.lblDispRateOrTrail.Name = "lblDispRateOrTrail";
            this.lblDispRateOrTrail.Size = new System.Drawing.Size(51, 13);
            this.lblDispRateOrTrail.TabIndex = 33;
            this.lblDispRateOrTrail.Text = string.Empty;
            // 
            // panelCommon
            // 
            this.panelCommon.Controls.Add(this.pictureBoxSellBuy);
            this.panelCommon.Controls.Add(this.panelIfTitle);
            this.panelCommon.Controls.Add(this.lblDispExeCondition);
            this.panelCommon.Controls.Add(this.lblExeConditionTitle);
            this.panelCommon.Controls.Add(this.lblSellBuyTitle);
            this.panelCommon.Location = new System.Drawing.Point(0, 0);
            this.panelCommon.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelCommon.Size = new System.Drawing.Size(240, 78);
            this.panelCommon.TabIndex = 53;
            // 
            // pictureBoxSellBuy
            // 
            this.pictureBoxSellBuy.Location = new System.Drawing.Point(79, 28);
            this.pictureBoxSellBuy.Name = "pictureBoxSellBuy";
            this.pictureBoxSellBuy.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSellBuy.TabIndex = 72;
            this.pictureBoxSellBuy.TabStop = false;
            // 
            // panelIfTitle
            // 
            this.panelIfTitle.Controls.Add(this.labelTitle);
            this.panelIfTitle.Location = new System.Drawing.Point(1, 2);
            this.panelIfTitle.Margin = new System.Windows.Forms.Padding(0, 2, 0, 3);
            this.panelIfTitle.Name = "panelIfTitle";
            this.panelIfTitle.Size = new System.Drawing.Size(239, 20);
            this.panelIfTitle.TabIndex = 54;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(2, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(49, 13);
            this.labelTitle.TabIndex = 70;
            this.labelTitle.Text = "labelTitle";
            // 
            // lblDispExeCondition
            // 
            this.lblDispExeCondition.AutoSize = true;
            this.lblDispExeCondition.Location = new System.Drawing.Point(76, 55);
            this.lblDispExeCondition.Name = "lblDispExeCondition";
            this.lblDispExeCondition.Size = new System.Drawing.Size(69, 13);
            this.lblDispExeCondition.TabIndex = 53;
            this.lblDispExeCondition.Text = string.Empty;
            // 
            // lblExeConditionTitle
            // 
            this.lblExeConditionTitle.AutoSize = true;
            this.lblExeConditionTitle.Location = new System.Drawing.Point(1, 55);
            this.lblExeConditionTitle.Name = "lblExeConditionTitle";
            this.lblExeConditionTitle.Size = new System.Drawing.Size(51, 13);
            this.lblExeConditionTitle.TabIndex = 49;
            this.lblExeConditionTitle.Text = string.Empty;
            // 
            // lblSellBuyTitle
            // 
            this.lblSellBuyTitle.AutoSize = true;
            this.lblSellBuyTitle.Location = new System.Drawing.Point(1, 33);
            this.lblSellBuyTitle.Name = "lblSellBuyTitle";
            this.lblSellBuyTitle.Size = new System.Drawing.Size(42, 13);
            this.lblSellBuyTitle.TabIndex = 50;
            this.lblSellBuyTitle.Text = string.Empty;
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.panelCommon);
            this.flPanelContainer.Controls.Add(this.pnlTriggerPrice);
            this.flPanelContainer.Controls.Add(this.panelLimitStopTrail);
            this.flPanelContainer.Controls.Add(this.panel_SpecTime);
            this.flPanelContainer.Controls.Add(this.panel_Expiration);
            this.flPanelContainer.Controls.Add(this.pnlExpireTime);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(6, 0);
            this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(240, 215);
            this.flPanelContainer.TabIndex = 59;
            // 
            // pnlTriggerPrice
            // 
            this.pnlTriggerPrice.Controls.Add(this.lblTriggerPriceTitle);
            this.pnlTriggerPrice.Controls.Add(this.lblTriggerPriceValue);
            this.pnlTriggerPrice.Location = new System.Drawing.Point(0, 78);
            this.pnlTriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTriggerPrice.Name = "pnlTriggerPrice";
            this.pnlTriggerPrice.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlTriggerPrice.Size = new System.Drawing.Size(240, 26);
            this.pnlTriggerPrice.TabIndex = 50;
            this.pnlTriggerPrice.Visible = false;
            // 
            // lblTriggerPriceTitle
            // 
            this.lblTriggerPriceTitle.AutoSize = true;
            this.lblTriggerPriceTitle.Location = new System.Drawing.Point(1, 4);
            this.lblTriggerPriceTitle.Name = "lblTriggerPriceTitle";
            this.lblTriggerPriceTitle.Size = new System.Drawing.Size(27, 13);
            this.lblTriggerPriceTitle.TabIndex = 38;
            this.lblTriggerPriceTitle.Text = string.Empty;
            // 
            // lblTriggerPriceValue
            // 
            this.lblTriggerPriceValue.AutoSize = true;
            this.lblTriggerPriceValue.Location = new System.Drawing.Point(76, 4);
            this.lblTriggerPriceValue.Name = "lblTriggerPriceValue";
            this.lblTriggerPriceValue.Size = new System.Drawing.Size(51, 13);
            this.lblTriggerPriceValue.TabIndex = 33;
            this.lblTriggerPriceValue.Text = string.Empty;
            // 
            // panel_SpecTime
            // 
            this.panel_SpecTime.Controls.Add(this.lblDispDate);
            this.panel_SpecTime.Controls.Add(this.lblDispHourMinute);
            this.panel_SpecTime.Controls.Add(this.lblSpecTimeTitle);
            this.panel_SpecTime.Location = new System.Drawing.Point(0, 130);
            this.panel_SpecTime.Margin = new System.Windows.Forms.Padding(0);
            this.panel_SpecTime.Name = "panel_SpecTime";
            this.panel_SpecTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel_SpecTime.Size = new System.Drawing.Size(240, 43);
            this.panel_SpecTime.TabIndex = 54;
            // 
            // lblDispDate
            // 
            this.lblDispDate.AutoSize = true;
            this.lblDispDate.Location = new System.Drawing.Point(78, 6);
            this.lblDispDate.Name = "lblDispDate";
            this.lblDispDate.Size = new System.Drawing.Size(69, 13);
            this.lblDispDate.TabIndex = 45;
            this.lblDispDate.Text = string.Empty;
            // 
            // lblDispHourMinute
            // 
            this.lblDispHourMinute.AutoSize = true;
            this.lblDispHourMinute.Location = new System.Drawing.Point(79, 25);
            this.lblDispHourMinute.Name = "lblDispHourMinute";
            this.lblDispHourMinute.Size = new System.Drawing.Size(62, 13);
            this.lblDispHourMinute.TabIndex = 43;
            this.lblDispHourMinute.Text = string.Empty;
            // 
            // lblSpecTimeTitle
            // 
            this.lblSpecTimeTitle.AutoSize = true;
            this.lblSpecTimeTitle.Location = new System.Drawing.Point(1, 6);
            this.lblSpecTimeTitle.Name = "lblSpecTimeTitle";
            this.lblSpecTimeTitle.Size = new System.Drawing.Size(55, 13);
            this.lblSpecTimeTitle.TabIndex = 37;
            this.lblSpecTimeTitle.Text = string.Empty;
            // 
            // panel_Expiration
            // 
            this.panel_Expiration.Controls.Add(this.lblDispExpiration);
            this.panel_Expiration.Controls.Add(this.lblExpirationTitle);
            this.panel_Expiration.Location = new System.Drawing.Point(0, 173);
            this.panel_Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Expiration.Name = "panel_Expiration";
            this.panel_Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel_Expiration.Size = new System.Drawing.Size(240, 20);
            this.panel_Expiration.TabIndex = 52;
            // 
            // lblDispExpiration
            // 
            this.lblDispExpiration.AutoSize = true;
            this.lblDispExpiration.Location = new System.Drawing.Point(76, 5);
            this.lblDispExpiration.Name = "lblDispExpiration";
            this.lblDispExpiration.Size = new System.Drawing.Size(53, 13);
            this.lblDispExpiration.TabIndex = 54;
            this.lblDispExpiration.Text = string.Empty;
            // 
            // lblExpirationTitle
            // 
            this.lblExpirationTitle.AutoSize = true;
            this.lblExpirationTitle.Location = new System.Drawing.Point(1, 5);
            this.lblExpirationTitle.Name = "lblExpirationTitle";
            this.lblExpirationTitle.Size = new System.Drawing.Size(53, 13);
            this.lblExpirationTitle.TabIndex = 35;
            this.lblExpirationTitle.Text = string.Empty;
            // 
            // pnlExpireTime
            // 
            this.pnlExpireTime.Controls.Add(this.lblExpireTime);
            this.pnlExpireTime.Location = new System.Drawing.Point(0, 193);
            this.pnlExpireTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpireTime.Name = "pnlExpireTime";
            this.pnlExpireTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlExpireTime.Size = new System.Drawing.Size(240, 22);
            this.pnlExpireTime.TabIndex = 55;
            // 
            // lblExpireTime
            // 
            this.lblExpireTime.AutoSize = true;
            this.lblExpireTime.Location = new System.Drawing.Point(76, 4);
            this.lblExpireTime.Name = "lblExpireTime";
            this.lblExpireTime.Size = new System.Drawing.Size(76, 13);
            this.lblExpireTime.TabIndex = 54;
            this.lblExpireTime.Text = string.Empty;
            // 
            // CtrlConfirmNormalSpecifiedClose
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.flPanelContainer);
            this.Controls.Add(this.panelContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlConfirmNormalSpecifiedClose";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.Size = new System.Drawing.Size(252, 215);
            this.Load += new System.EventHandler(this.CtrlConfirmNormalSpecifiedClose_Load);
            this.panelLimitStopTrail.ResumeLayout(false);
            this.panelLimitStopTrail.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.panelIfTitle.ResumeLayout(false);
            this.panelIfTitle.PerformLayout();
            this.flPanelContainer.ResumeLayout(false);
            this.pnlTriggerPrice.ResumeLayout(false);
            this.pnlTriggerPrice.PerformLayout();
            this.panel_SpecTime.ResumeLayout(false);
            this.panel_SpecTime.PerformLayout();
            this.panel_Expiration.ResumeLayout(false);
            this.panel_Expiration.PerformLayout();
            this.pnlExpireTime.ResumeLayout(false);
            this.pnlExpireTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion designer
    }
}
