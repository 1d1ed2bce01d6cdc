/*
 * Shows a read-only confirmation block for one leg of an order change: the side icon, the
 * execution condition, a rate or trail value, and the expiration, each beside a localized title.
 * The constructor keeps the parent dialog and builds the control tree. When the control loads,
 * Init copies values from the first OCO entry in the parent's ChangeOrderParas list into the
 * labels, then applies the current theme's colors and fonts. ApplyLanguage fills only the title
 * labels, from the Order resources for the culture it is given. If the list is missing, is empty
 * or holds no OCO entry, the value labels keep their empty designer text.
 */
using Penguin.AppCode;
using Penguin.Dialogs;
using Penguin.Languages;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using FXLib;
using Penguin.AppCode.Data;

namespace Penguin.Controls.HRSFX061001
{
    /// <summary>
    /// Overrides ControlBase.ApplyLanguage and Dispose. Its size comes from auto-sizing around the
    /// stacked panels built in InitializeComponent.
    /// </summary>
    public class CtrlConfirmIFDONESpecifiedClose : ControlBase
    {
        /// <summary>
        /// Keys of the Languages.Order texts of this confirmation (value = key in Order.resx).
        /// </summary>
        private static class TextKeys
        {
            public const string TrailingBuy = "TrailingBuy";
            public const string TrailingSell = "TrailingSell";
            public const string DetailThresholdOrder_IFDONEThresholdChange = "DetailThresholdOrder_IFDONEThresholdChange";
            public const string HISTORY_SELL_BUY_LABEL = "HISTORY_SELL_BUY_LABEL";
            public const string HISTORY_EXECUTION_COND_LABEL = "HISTORY_EXECUTION_COND_LABEL";
            public const string EXCHANGE_RATE_LIMIT = "EXCHANGE_RATE_LIMIT";
            public const string HISTORY_TRALE = "HISTORY_TRALE";
            public const string HISTORY_TERM_LABEL = "HISTORY_TERM_LABEL";
        }

        /// <summary>
        /// Holds the OCO entry chosen in SetDataForControls. It stays null if the data pass returns
        /// early.
        /// </summary>
        private OrderParas m_DoneParas;
        /// <summary>
        /// Supplies both the order data (ChangeOrderParas) and the culture used for the
        /// trailing-stop text.
        /// </summary>
        private Dialogs.HRSFX061001 _parentForm;
        private IContainer components;
        private Panel panelContainer;
        private Panel panelLimitStopTrail;
        private Label lblRateTitle;
        private Label lblDispRateOrTrail;
        private Panel panelCommon;
        private Label lblExeConditionTitle;
        private Label lblSellBuyTitle;
        private FlowLayoutPanel flPanelContainer;
        private Panel panel_Expiration;
        private Label lblExpirationTitle;
        private Label lblDispExeCondition;
        private Label lblDispExpiration;
        private Label lblTrailTitle;
        private Panel pnlExpireTime;
        private Label lblExpireTime;
        private Panel panelIfTitle;
        private Label labelTitle;
        private PictureBox pictureBoxSellBuy;

        #region init UI
        /// <summary>
        /// Stores the parent before building the controls. Nothing is read from it until the Load
        /// event runs Init.
        /// </summary>
        public CtrlConfirmIFDONESpecifiedClose(Dialogs.HRSFX061001 parentForm)
        {
            this._parentForm = parentForm;
            InitializeComponent();
        }
        /// <summary>
        /// Data is written before themes, so the theme pass styles labels that already hold their
        /// final text and visibility.
        /// </summary>
        private void Init()
        {

            SetDataForControls();
            SetThemes();
        }

        private void SetDataForControls()
        {
            // Each guard returns before any label is touched. The control then shows only its
            // titles with no picture and no values.
            if (_parentForm.ChangeOrderParas == null || _parentForm.ChangeOrderParas.ListOrderParas == null || _parentForm.ChangeOrderParas.ListOrderParas.Count == 0)
            {
                return;
            }
            DateTime lastSessionDateTime = DateTime.Now;
            // Only the first entry whose orderMethod is OCO is shown. Any later OCO entries are
            // ignored.
            int indexComm1 = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == FXLibHRS.OrderMethod.OCO);
            if (indexComm1 == -1)
            {
                return;
            }
            m_DoneParas = _parentForm.ChangeOrderParas.ListOrderParas[indexComm1];
            if (m_DoneParas.sellBuyType == FXLibHRS.SellBuyType.Sell)
            {
                this.pictureBoxSellBuy.Image = AppCode.Data.Setting.ColorSetting.getSellImageDefault();
            }
            else
            {
                this.pictureBoxSellBuy.Image = AppCode.Data.Setting.ColorSetting.getBuyImageDefault();
            }

            //Exe Condition
            String execution = String.Empty;
            // A condition missing from dicOrderType leaves execution empty, so the condition label
            // is cleared.
            if (Common.dicOrderType.ContainsKey(m_DoneParas.executionCondition))
            {
                if (m_DoneParas.executionCondition != FXLibHRS.ExecutionCondition.TrailingStop)
                {
                    execution = Common.dicOrderType[m_DoneParas.executionCondition];
                }
                else
                {
                    // A trailing stop takes its text from the Order resources in the parent's
                    // culture, chosen by side, instead of from dicOrderType.
                    ResourceManager resm = new ResourceManager(typeof(Penguin.Languages.Order));
                    if (m_DoneParas.sellBuyType == FXLibHRS.SellBuyType.Sell)
                    {
                        execution = resm.GetString(TextKeys.TrailingBuy, _parentForm.Culture);
                    }
                    else
                    {
                        execution = resm.GetString(TextKeys.TrailingSell, _parentForm.Culture);
                    }
                }
            }
            this.lblDispExeCondition.Text = execution;

            // Limit, Stop and TrailingStop show specifiedRate under the rate title, while MIT shows
            // the trail value under the trail title. Any other condition leaves the value label empty.
            if (m_DoneParas.executionCondition == FXLibHRS.ExecutionCondition.Limit || m_DoneParas.executionCondition == FXLibHRS.ExecutionCondition.Stop || m_DoneParas.executionCondition == FXLibHRS.ExecutionCondition.TrailingStop)
            {
                this.lblRateTitle.Visible = true;
                this.lblTrailTitle.Visible = false;
                this.lblDispRateOrTrail.Text = m_DoneParas.specifiedRate;
            }
            else if (m_DoneParas.executionCondition == FXLibHRS.ExecutionCondition.MIT)
            {
                this.lblRateTitle.Visible = false;
                this.lblTrailTitle.Visible = true;
                this.lblDispRateOrTrail.Text = m_DoneParas.trail;
            }
            //Expiration
            String expiration = String.Empty;
            // An expiration type missing from dicExpiration leaves the expiration label empty.
            // Types other than GTD and GTT show the dictionary text unchanged.
            if (Common.dicExpiration.ContainsKey(m_DoneParas.expirationType))
            {
                expiration = Common.dicExpiration[m_DoneParas.expirationType];
                if (m_DoneParas.expirationType == FXLibHRS.ExpirationType.GTD)
                {
                    DateTime lastSessionDateTimeGTD = DateTime.Now;
                    // The year format is picked from the length of the text before the first '/':
                    // two characters use the YY pattern and four use the YYYY pattern. Any other
                    // length skips parsing, so the date shown is the current date.
                    if (m_DoneParas.expirationText.Split('/')[0].Length == 2)
                    {
                        lastSessionDateTimeGTD = DateTexts.ParseExact(m_DoneParas.expirationText, Common.FORMAT_DISPLAY_DATE_GTD_YY);
                    }
                    else if (m_DoneParas.expirationText.Split('/')[0].Length == 4)
                    {
                        lastSessionDateTimeGTD = DateTexts.ParseExact(m_DoneParas.expirationText, Common.FORMAT_DISPLAY_DATE_GTD_YYYY);
                    }
                    // Both GTD branches end in the same DATE_FORMAT output, so the displayed date
                    // does not depend on how the year was written in the source text.
                    expiration = string.Format(Common.DATE_FORMAT, lastSessionDateTimeGTD.Year, lastSessionDateTimeGTD.Month, lastSessionDateTimeGTD.Day);
                }
                else if (m_DoneParas.expirationType == FXLibHRS.ExpirationType.GTT)
                {
                    // The time row is shown for every GTT order, even when expirationText is
                    // empty. In that case lblExpireTime keeps its empty text.
                    pnlExpireTime.Visible = true;
                    if (!String.IsNullOrEmpty(m_DoneParas.expirationText))
                    {
                        // GTT text must be "date time" separated by a space. Without a space,
                        // indexing [1] throws IndexOutOfRangeException. The date part is parsed
                        // with the _YYYY format, the year the change screen and the order list
                        // write.
                        String expireDate = m_DoneParas.expirationText.Split(' ')[0];
                        String expireTime = m_DoneParas.expirationText.Split(' ')[1];
                        lastSessionDateTime = DateTexts.ParseExact(expireDate, Common.FORMAT_DISPLAY_DATE_GTD_YYYY);
                        expiration = string.Format(Common.DATE_FORMAT, lastSessionDateTime.Year, lastSessionDateTime.Month, lastSessionDateTime.Day);
                        // The time part is split on ':' and its hour and minute are parsed as
                        // integers before formatting. For example, "09:05" gives 9 and 5, which
                        // are then passed to HOUR_MINUTE_FORMAT. A part without ':' throws here.
                        lblExpireTime.Text = string.Format(Common.HOUR_MINUTE_FORMAT, Int32.Parse(expireTime.Split(':')[0]), Int32.Parse(expireTime.Split(':')[1]));
                    }

                }
            }
            this.lblDispExpiration.Text = expiration;

        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the data and theme pass runs once, when the
        /// control is first shown.
        /// </summary>
        private void CtrlConfirmIFDONESpecifiedClose_Load(object sender, EventArgs e)
        {
            Init();
        }



        #endregion
        #region  SETTING
        /// <summary>
        /// Each assignment reads the current theme again, so calling this later restyles the
        /// control with whichever theme is active at that moment.
        /// </summary>
        public void SetThemes()
        {
            this.BackColor = AppCode.ThemeManager.GetCurrentTheme().BackgroundColor;

            panelContainer.BackColor = AppCode.ThemeManager.GetCurrentTheme().BackgroundColor;

            panelLimitStopTrail.BackColor = AppCode.ThemeManager.GetCurrentTheme().BackgroundColor;

            // The chained assignment gives labelTitle and lblRateTitle the same text color.
            this.labelTitle.ForeColor = lblRateTitle.ForeColor = AppCode.ThemeManager.GetCurrentTheme().TextColor;
            this.lblTrailTitle.ForeColor = AppCode.ThemeManager.GetCurrentTheme().TextColor;
            this.lblDispRateOrTrail.ForeColor = AppCode.ThemeManager.GetCurrentTheme().TextColor;

            this.panelCommon.BackColor = AppCode.ThemeManager.GetCurrentTheme().BackgroundColor;

            this.lblExeConditionTitle.ForeColor = AppCode.ThemeManager.GetCurrentTheme().TextColor;
            this.lblSellBuyTitle.ForeColor = AppCode.ThemeManager.GetCurrentTheme().TextColor;

            this.flPanelContainer.BackColor = AppCode.ThemeManager.GetCurrentTheme().BackgroundColor;
            this.panel_Expiration.BackColor = AppCode.ThemeManager.GetCurrentTheme().BackgroundColor;
            this.lblExpirationTitle.ForeColor = AppCode.ThemeManager.GetCurrentTheme().TextColor;
            this.lblDispExeCondition.ForeColor = AppCode.ThemeManager.GetCurrentTheme().TextColor;
            this.lblDispExpiration.ForeColor = AppCode.ThemeManager.GetCurrentTheme().TextColor;
            this.lblExpireTime.ForeColor = AppCode.ThemeManager.GetCurrentTheme().TextColor;

            this.lblRateTitle.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
            this.lblTrailTitle.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
            this.lblDispRateOrTrail.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
            this.lblExeConditionTitle.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
            this.lblSellBuyTitle.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
            this.lblExpirationTitle.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
            this.lblDispExeCondition.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
            this.lblDispExpiration.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
            this.lblExpireTime.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
            this.labelTitle.Font = AppCode.ThemeManager.GetCurrentTheme().TextFont;
        }

        /// <summary>
        /// Sets only the fixed titles. The condition text built in SetDataForControls uses the
        /// parent's Culture, not the culture passed here.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            ResourceManager resm = new ResourceManager(typeof(Penguin.Languages.Order));
            this.labelTitle.Text = resm.GetString(TextKeys.DetailThresholdOrder_IFDONEThresholdChange, info);
            this.lblSellBuyTitle.Text = resm.GetString(TextKeys.HISTORY_SELL_BUY_LABEL, info);
            this.lblExeConditionTitle.Text = resm.GetString(TextKeys.HISTORY_EXECUTION_COND_LABEL, info);
            this.lblRateTitle.Text = resm.GetString(TextKeys.EXCHANGE_RATE_LIMIT, info);
            this.lblTrailTitle.Text = resm.GetString(TextKeys.HISTORY_TRALE, info);
            this.lblExpirationTitle.Text = resm.GetString(TextKeys.HISTORY_TERM_LABEL, info);
        }
        #endregion

        /// <summary>
        /// Disposes components only when it exists and disposal is explicit. The base call then
        /// handles the child controls.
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
        /// The FlowLayoutPanel stacks its rows top-down in this order: the common block (title,
        /// side and condition), the rate/trail row, the expiration row, and the GTT time row, which
        /// starts hidden. lblRateTitle and lblTrailTitle share nearly the same spot, and
        /// SetDataForControls shows only one of them. Value labels sit at x = 76 so they line up
        /// across rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelContainer = new CustomControl.CustomPanel();
            this.panelLimitStopTrail = new CustomControl.CustomPanel();
            this.lblTrailTitle = new Label();
            this.lblRateTitle = new Label();
            this.lblDispRateOrTrail = new Label();
            this.panelCommon = new CustomControl.CustomPanel();
            this.lblDispExeCondition = new Label();
            this.lblExeConditionTitle = new Label();
            this.lblSellBuyTitle = new Label();
            this.flPanelContainer = new FlowLayoutPanel();
            this.panel_Expiration = new CustomControl.CustomPanel();
            this.lblDispExpiration = new Label();
            this.lblExpirationTitle = new Label();
            this.pnlExpireTime = new CustomControl.CustomPanel();
            this.lblExpireTime = new Label();
            this.panelIfTitle = new CustomControl.CustomPanel();
            this.labelTitle = new Label();
            this.pictureBoxSellBuy = new PictureBox();
            this.panelLimitStopTrail.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.flPanelContainer.SuspendLayout();
            this.panel_Expiration.SuspendLayout();
            this.pnlExpireTime.SuspendLayout();
            this.panelIfTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.AutoSize = true;
            this.panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelContainer.Location = new Point(72, 80);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new Size(0, 0);
            this.panelContainer.TabIndex = 58;
            // 
            // panelLimitStopTrail
            // 
            this.panelLimitStopTrail.Controls.Add(this.lblTrailTitle);
            this.panelLimitStopTrail.Controls.Add(this.lblRateTitle);
            this.panelLimitStopTrail.Controls.Add(this.lblDispRateOrTrail);
            this.panelLimitStopTrail.Location = new Point(0, 78);
            this.panelLimitStopTrail.Margin = new Padding(0);
            this.panelLimitStopTrail.Name = "panelLimitStopTrail";
            this.panelLimitStopTrail.Padding = new Padding(3, 0, 0, 0);
            this.panelLimitStopTrail.Size = new Size(240, 26);
            this.panelLimitStopTrail.TabIndex = 50;
            // 
            // lblTrailTitle
            // 
            this.lblTrailTitle.AutoSize = true;
            this.lblTrailTitle.Location = new Point(1, 4);
            this.lblTrailTitle.Name = "lblTrailTitle";
            this.lblTrailTitle.Size = new Size(27, 13);
            this.lblTrailTitle.TabIndex = 38;
            this.lblTrailTitle.Text = "";
            // 
            // lblRateTitle
            // 
            this.lblRateTitle.AutoSize = true;
            this.lblRateTitle.Location = new Point(0, 4);
            this.lblRateTitle.Name = "lblRateTitle";
            this.lblRateTitle.Size = new Size(30, 13);
            this.lblRateTitle.TabIndex = 37;
            this.lblRateTitle.Text = "";
            // 
            // lblDispRateOrTrail
            // 
            this.lblDispRateOrTrail.AutoSize = true;
            this.lblDispRateOrTrail.Location = new Point(76, 4);
            this.lblDispRateOrTrail.Name = "lblDispRateOrTrail";
            this.lblDispRateOrTrail.Size = new Size(51, 13);
            this.lblDispRateOrTrail.TabIndex = 33;
            this.lblDispRateOrTrail.Text = "";
            // 
            // panelCommon
            // 
            this.panelCommon.Controls.Add(this.pictureBoxSellBuy);
            this.panelCommon.Controls.Add(this.panelIfTitle);
            this.panelCommon.Controls.Add(this.lblDispExeCondition);
            this.panelCommon.Controls.Add(this.lblExeConditionTitle);
            this.panelCommon.Controls.Add(this.lblSellBuyTitle);
            this.panelCommon.Location = new Point(0, 0);
            this.panelCommon.Margin = new Padding(0);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Padding = new Padding(3, 0, 0, 0);
            this.panelCommon.Size = new Size(240, 78);
            this.panelCommon.TabIndex = 53;
            // 
            // lblDispExeCondition
            // 
            this.lblDispExeCondition.AutoSize = true;
            this.lblDispExeCondition.Location = new Point(76, 55);
            this.lblDispExeCondition.Name = "lblDispExeCondition";
            this.lblDispExeCondition.Size = new Size(69, 13);
            this.lblDispExeCondition.TabIndex = 53;
            this.lblDispExeCondition.Text = "";
            // 
            // lblExeConditionTitle
            // 
            this.lblExeConditionTitle.AutoSize = true;
            this.lblExeConditionTitle.Location = new Point(1, 55);
            this.lblExeConditionTitle.Name = "lblExeConditionTitle";
            this.lblExeConditionTitle.Size = new Size(51, 13);
            this.lblExeConditionTitle.TabIndex = 49;
            this.lblExeConditionTitle.Text = "";
            // 
            // lblSellBuyTitle
            // 
            this.lblSellBuyTitle.AutoSize = true;
            this.lblSellBuyTitle.Location = new Point(1, 33);
            this.lblSellBuyTitle.Name = "lblSellBuyTitle";
            this.lblSellBuyTitle.Size = new Size(42, 13);
            this.lblSellBuyTitle.TabIndex = 50;
            this.lblSellBuyTitle.Text = "";
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.panelCommon);
            this.flPanelContainer.Controls.Add(this.panelLimitStopTrail);
            this.flPanelContainer.Controls.Add(this.panel_Expiration);
            this.flPanelContainer.Controls.Add(this.pnlExpireTime);
            this.flPanelContainer.FlowDirection = FlowDirection.TopDown;
            this.flPanelContainer.Location = new Point(6, 0);
            this.flPanelContainer.Margin = new Padding(0, 0, 6, 0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new Size(240, 160);
            this.flPanelContainer.TabIndex = 59;
            // 
            // panel_Expiration
            // 
            this.panel_Expiration.Controls.Add(this.lblDispExpiration);
            this.panel_Expiration.Controls.Add(this.lblExpirationTitle);
            this.panel_Expiration.Location = new Point(0, 104);
            this.panel_Expiration.Margin = new Padding(0);
            this.panel_Expiration.Name = "panel_Expiration";
            this.panel_Expiration.Padding = new Padding(3, 0, 0, 0);
            this.panel_Expiration.Size = new Size(240, 28);
            this.panel_Expiration.TabIndex = 52;
            // 
            // lblDispExpiration
            // 
            this.lblDispExpiration.AutoSize = true;
            this.lblDispExpiration.Location = new Point(76, 5);
            this.lblDispExpiration.Name = "lblDispExpiration";
            this.lblDispExpiration.Size = new Size(53, 13);
            this.lblDispExpiration.TabIndex = 54;
            this.lblDispExpiration.Text = "";
            // 
            // lblExpirationTitle
            // 
            this.lblExpirationTitle.AutoSize = true;
            this.lblExpirationTitle.Location = new Point(1, 5);
            this.lblExpirationTitle.Name = "lblExpirationTitle";
            this.lblExpirationTitle.Size = new Size(53, 13);
            this.lblExpirationTitle.TabIndex = 35;
            this.lblExpirationTitle.Text = "";
            // 
            // pnlExpireTime
            // 
            this.pnlExpireTime.Controls.Add(this.lblExpireTime);
            this.pnlExpireTime.Location = new Point(0, 132);
            this.pnlExpireTime.Margin = new Padding(0);
            this.pnlExpireTime.Name = "pnlExpireTime";
            this.pnlExpireTime.Padding = new Padding(3, 0, 0, 0);
            this.pnlExpireTime.Size = new Size(240, 28);
            this.pnlExpireTime.TabIndex = 55;
            this.pnlExpireTime.Visible = false;
            // 
            // lblExpireTime
            // 
            this.lblExpireTime.AutoSize = true;
            this.lblExpireTime.Location = new Point(76, 3);
            this.lblExpireTime.Name = "lblExpireTime";
            this.lblExpireTime.Size = new Size(53, 13);
            this.lblExpireTime.TabIndex = 54;
            this.lblExpireTime.Text = "";
            // 
            // panelIfTitle
            // 
            this.panelIfTitle.Controls.Add(this.labelTitle);
            this.panelIfTitle.Location = new Point(0, 1);
            this.panelIfTitle.Margin = new Padding(0, 2, 0, 3);
            this.panelIfTitle.Name = "panelIfTitle";
            this.panelIfTitle.Size = new Size(239, 20);
            this.panelIfTitle.TabIndex = 55;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new Point(2, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(55, 13);
            this.labelTitle.TabIndex = 70;
            this.labelTitle.Text = "";
            // 
            // pictureBoxSellBuy
            // 
            this.pictureBoxSellBuy.Location = new Point(79, 28);
            this.pictureBoxSellBuy.Name = "pictureBoxSellBuy";
            this.pictureBoxSellBuy.Size = new Size(22, 22);
            this.pictureBoxSellBuy.TabIndex = 73;
            this.pictureBoxSellBuy.TabStop = false;
            // 
            // CtrlConfirmIFDONESpecifiedClose
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.SteelBlue;
            this.Controls.Add(this.flPanelContainer);
            this.Controls.Add(this.panelContainer);
            this.Margin = new Padding(0);
            this.Name = "CtrlConfirmIFDONESpecifiedClose";
            this.Padding = new Padding(6, 0, 0, 0);
            this.Size = new Size(252, 160);
            this.Load += new EventHandler(this.CtrlConfirmIFDONESpecifiedClose_Load);
            this.panelLimitStopTrail.ResumeLayout(false);
            this.panelLimitStopTrail.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.flPanelContainer.ResumeLayout(false);
            this.panel_Expiration.ResumeLayout(false);
            this.panel_Expiration.PerformLayout();
            this.pnlExpireTime.ResumeLayout(false);
            this.pnlExpireTime.PerformLayout();
            this.panelIfTitle.ResumeLayout(false);
            this.panelIfTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
