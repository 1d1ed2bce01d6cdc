/*
 * Shows the two legs of an OCO order side by side as a read-only confirmation control, with one
 * column per leg. The constructor picks each leg out of the order list by its OrderSubID and
 * builds the controls. When the control loads, Init fills the labels for whichever legs were found
 * and then applies the theme. ApplyLanguage sets the captions and stores the culture that
 * SetDataForOCO2 later uses for the stop-order text, so calling it before Load decides which
 * language that text uses.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls.CustomControl;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using AppTheme = Penguin.AppCode.ThemeManager;
using Penguin.Controls.HRSFX064000;

namespace Penguin.Controls.HRSFX064001
{
    /// <summary>
    /// Left column is filled from the leg with OrderSubID 11 and right column from the leg with
    /// OrderSubID 12; either column keeps its designer placeholder text if its leg is absent.
    /// </summary>
    public class CtrlConfirmPackageCloseOCO : ControlBase
    {
        /// <summary>
        /// Leg with OrderSubID 11, or null when the list lacks it; Init skips its column when null.
        /// </summary>
        private OrderData m_OCO1Data;
        /// <summary>
        /// Leg with OrderSubID 12, or null when the list lacks it.
        /// </summary>
        private OrderData m_OCO2Data;
        /// <summary>
        /// Stays null until ApplyLanguage runs; ResourceManager.GetString with a null culture falls
        /// back to the current UI culture.
        /// </summary>
        private CultureInfo cultureInfo;

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flPanelMain;
        private FlowLayoutPanel flPanelContainer1;
        private FlowLayoutPanel flPanelContainer2;
        private Panel panelOCO2Common;
        private Label lblOCO1DispExeCondition;
        private Label lblOCO2ExeConditionTitle;
        private UserControl2 userOCO2CtrlTitle;
        private Label lblOCO2SellBuyTitle;
        private Panel panelOCO2Limit_Stop;
        private Panel panelOCO2Expiration;
        private Label lblOCO2DispExpiration;
        private Label lblOCO2ExpirationTitle;
        private FlowLayoutPanel flPanelContainer;
        private Panel panelOCO1Common;
        private Label lblOCO1DispSellBuy;
        private UserControl2 userOCO1CtrlTitle;
        private Label lblOCO1ExeConditionTitle;
        private Label lblOCO1SellBuyTitle;
        private Panel panelOCO1Limit_Stop;
        private Label lblOCO1DispRate;
        private Panel panelOCO1Expiration;
        private Label lblOCO1ExpirationTitle;
        private Label lblOCO2DispSellBuy;
        private Label lblOCO2DispRate;
        private Panel panel0C02TrailWidth;
        private Label lblOCO2TrailWidthTitle;
        private ToolTip toolTipOCOCloseCtrl;
        private Label lblOCO1RateTitle;
        private Label lblOCO2RateTitle;
        private Label lblOCO2DispTrail;
        private Label lblOCO1DispExpiration;
        private Label lblOCO2DispExeCondition;
        private Panel pnlExpireTime;
        private Label lblExpireTime;

        /// <summary>
        /// A null or empty list leaves both legs null, so Load fills no data labels and only
        /// applies the theme.
        /// </summary>
        public CtrlConfirmPackageCloseOCO(List<OrderData> lstOrderData)
            : base()
        {
            if (lstOrderData != null)
            {
                // FindIndex returns -1 when nothing matches, and it takes the first match if the
                // list has duplicate sub IDs.
                var index = lstOrderData.FindIndex((OrderData order) => { return order.OrderSubID == 11; });
                if (index >= 0)
                    m_OCO1Data = lstOrderData[index];

                index = lstOrderData.FindIndex((OrderData order) => { return order.OrderSubID == 12; });
                if (index >= 0)
                    m_OCO2Data = lstOrderData[index];
            }

            // Only builds the controls; no order data reaches the labels until the Load event runs
            // Init.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once from the Load handler; data is written before theming, and SetThemes changes
        /// only colours and fonts, never Text.
        /// </summary>
        private void Init()
        {
            if (m_OCO1Data != null)
            {
                SetDataForOCO1();
            }

            if (m_OCO2Data != null)
            {
                SetDataForOCO2();
            }

            SetThemes();
        }
        #region Data Support
        /// <summary>
        /// Set data for OCO1
        /// </summary>
        private void SetDataForOCO1()
        {
            // Display for BUY or SELL
            if (m_OCO1Data.SellBuyType == SELL_BUY_TYPE.SELL)
                lblOCO1DispSellBuy.Text = Common.SellTextValue;
            else
                lblOCO1DispSellBuy.Text = Common.BuyTextValue;

            // Display for execute condition
            if (Common.dicOrderType.ContainsKey(m_OCO1Data.ExeCondition))
                lblOCO1DispExeCondition.Text = Common.dicOrderType[m_OCO1Data.ExeCondition];
            else
                lblOCO1DispExeCondition.Text = string.Empty;

            // Display for Rate
            lblOCO1DispRate.Text = m_OCO1Data.Rate;

            // Date-only expiry shows just the date; pnlExpireTime stays hidden as set in the
            // designer.
            if(m_OCO1Data.ExpirationType == Expiration.YYYYMMDD)
            {
                // For both dated expiry types ExpirationDate must hold a value, since
                // Nullable.Value throws when it is empty.
                lblOCO1DispExpiration.Text = string.Format(Common.DATE_FORMAT, m_OCO1Data.ExpirationDate.Value.Year, m_OCO1Data.ExpirationDate.Value.Month, m_OCO1Data.ExpirationDate.Value.Day);
            }
            else if (m_OCO1Data.ExpirationType == Expiration.YYYYMMDDHHMM)
            {
                // Only this branch reveals the time row; flPanelContainer1 auto-sizes, so the OCO1
                // column grows by the panel's 28 pixels.
                pnlExpireTime.Visible = true;
                lblOCO1DispExpiration.Text = string.Format(Common.DATE_FORMAT, m_OCO1Data.ExpirationDate.Value.Year, m_OCO1Data.ExpirationDate.Value.Month, m_OCO1Data.ExpirationDate.Value.Day);
                // Hour and minute go into a separate label below the date, using
                // HOUR_MINUTE_FORMAT.
                lblExpireTime.Text = string.Format(Common.HOUR_MINUTE_FORMAT, m_OCO1Data.ExpirationDate.Value.Hour, m_OCO1Data.ExpirationDate.Value.Minute);
            }
            else
            {
                // Other expiry types are looked up by name; an unknown type leaves the designer
                // text "DispExpiration" in place.
                if (Common.dicExpiration.ContainsKey(m_OCO1Data.ExpirationType))
                    lblOCO1DispExpiration.Text = Common.dicExpiration[m_OCO1Data.ExpirationType];
            }
        }

        /// <summary>
        /// Set data for OCO2
        /// </summary>
        private void SetDataForOCO2()
        {
            // Display for execute condition
            if (Common.dicOrderType.ContainsKey(m_OCO2Data.ExeCondition))
            {
                // A stop leg gets side-specific wording from the resource file instead of the
                // shared order-type dictionary, and only when the dictionary already knows STOP.
                if (m_OCO2Data.ExeCondition == ORDER_TYPE.STOP)
                {
                    // Get language
                    ResourceManager resourceManager = new ResourceManager(typeof(Languages.Order));
                    // Buy stops use key 175 and every other side uses key 176, both resolved with
                    // the culture stored by ApplyLanguage.
                    if (m_OCO2Data.SellBuyType == SELL_BUY_TYPE.BUY)
                        lblOCO2DispExeCondition.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000175, cultureInfo);
                    else
                        lblOCO2DispExeCondition.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000176, cultureInfo);
                }
                else
                {
                    lblOCO2DispExeCondition.Text = Common.dicOrderType[m_OCO2Data.ExeCondition];
                }
            }
            else
            {
                // An unknown order type clears the label instead of keeping the "ExeCondition"
                // placeholder.
                lblOCO2DispExeCondition.Text = string.Empty;
            }

            // Check execute condition for OCO2
            switch (m_OCO2Data.ExeCondition)
            {
                // These three types share the rate row; the trail row is hidden so the OCO2 column
                // collapses by 26 pixels.
                case ORDER_TYPE.LIMIT: 
                case ORDER_TYPE.STOP:
                case ORDER_TYPE.IFD_OCO:
                    panelOCO2Limit_Stop.Visible = true;
                    panel0C02TrailWidth.Visible = false;
                    lblOCO2DispRate.Text = m_OCO2Data.Rate;
                    break;

                // A trailing leg shows its trail value instead, and the rate row is hidden.
                case ORDER_TYPE.W_TRAILING:
                    panelOCO2Limit_Stop.Visible = false;
                    panel0C02TrailWidth.Visible = true;
                    lblOCO2DispTrail.Text = m_OCO2Data.Trail;
                    break;
                // Any other type leaves both rows visible with their designer placeholder texts,
                // since neither panel is hidden in the designer.
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Wired to Load in InitializeComponent; filling labels here rather than in the constructor
        /// lets ApplyLanguage set cultureInfo first.
        /// </summary>
        private void CtrlIFOCOSpecifiedClose_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Set themes
        /// </summary>
        private void SetThemes()
        {
            // Load Theme
            AppTheme appTheme = ThemeManager.LoadTheme();

            // OCO1 panel
            BackColor = appTheme.DetailBackColor;
            // Every container is repainted with DetailBackColor, replacing the SteelBlue set in
            // the designer.
            flPanelMain.BackColor = appTheme.DetailBackColor;
            flPanelContainer1.BackColor = appTheme.DetailBackColor;
            flPanelContainer2.BackColor = appTheme.DetailBackColor;

            #region 1st panel
            panelOCO2Common.BackColor = appTheme.DetailBackColor;
            lblOCO1DispExeCondition.ForeColor = appTheme.DetailForeColor;
            lblOCO2ExeConditionTitle.ForeColor = appTheme.DetailForeColor;
            lblOCO2SellBuyTitle.ForeColor = appTheme.DetailForeColor;
            panelOCO2Limit_Stop.BackColor = appTheme.DetailBackColor;
            panelOCO2Expiration.BackColor = appTheme.DetailBackColor;
            lblOCO2DispExpiration.ForeColor = appTheme.DetailForeColor;
            lblOCO2ExpirationTitle.ForeColor = appTheme.DetailForeColor;
            #endregion

            #region 2nd paneld
            flPanelContainer.BackColor = appTheme.DetailBackColor;
            panelOCO1Common.BackColor = appTheme.DetailBackColor;
            lblOCO1DispSellBuy.ForeColor = appTheme.DetailForeColor;
            lblOCO1ExeConditionTitle.ForeColor = appTheme.DetailForeColor;
            lblOCO1SellBuyTitle.ForeColor = appTheme.DetailForeColor;
            panelOCO1Limit_Stop.BackColor = appTheme.DetailBackColor;
            lblOCO1DispRate.ForeColor = appTheme.DetailForeColor;
            panelOCO1Expiration.BackColor = appTheme.DetailBackColor;
            lblOCO1ExpirationTitle.ForeColor = appTheme.DetailForeColor;
            #endregion

            #region 3rd panel
            lblOCO2DispSellBuy.ForeColor = appTheme.DetailForeColor;
            lblOCO2DispRate.ForeColor = appTheme.DetailForeColor;
            panel0C02TrailWidth.BackColor = appTheme.DetailBackColor;
            lblOCO2TrailWidthTitle.ForeColor = appTheme.DetailForeColor;
            lblOCO1RateTitle.ForeColor = appTheme.DetailForeColor;
            lblOCO2RateTitle.ForeColor = appTheme.DetailForeColor;
            lblOCO2DispTrail.ForeColor = appTheme.DetailForeColor;
            lblOCO1DispExpiration.ForeColor = appTheme.DetailForeColor;
            lblOCO2DispExeCondition.ForeColor = appTheme.DetailForeColor;
            lblExpireTime.ForeColor = appTheme.DetailForeColor;
            #endregion

            #region 4th font
            // 1st panel
            lblOCO1DispExeCondition.Font = appTheme.DetailFontS;
            lblOCO2ExeConditionTitle.Font = appTheme.DetailFontS;
            lblOCO2SellBuyTitle.Font = appTheme.DetailFontS;
            lblOCO2DispExpiration.Font = appTheme.DetailFontS;
            lblOCO2ExpirationTitle.Font = appTheme.DetailFontS;

            // 2nd font
            lblOCO1DispSellBuy.Font = appTheme.DetailFontS;
            lblOCO1ExeConditionTitle.Font = appTheme.DetailFontS;
            lblOCO1SellBuyTitle.Font = appTheme.DetailFontS;
            lblOCO1DispRate.Font = appTheme.DetailFontS;
            lblOCO1ExpirationTitle.Font = appTheme.DetailFontS;

            // 3rd font
            lblOCO2DispSellBuy.Font = appTheme.DetailFontS;
            lblOCO2DispRate.Font = appTheme.DetailFontS;
            lblOCO2TrailWidthTitle.Font = appTheme.DetailFontS;
            lblOCO1RateTitle.Font = appTheme.DetailFontS;
            lblOCO2RateTitle.Font = appTheme.DetailFontS;
            lblOCO2DispTrail.Font = appTheme.DetailFontS;
            lblOCO1DispExpiration.Font = appTheme.DetailFontS;
            lblOCO2DispExeCondition.Font = appTheme.DetailFontS;
            lblExpireTime.Font = appTheme.DetailFontS;
            #endregion

            #region Tile
            // Only the title fonts change; the title controls keep their Silver background from
            // the designer.
            userOCO1CtrlTitle.Label.Font = appTheme.DetailFontS;
            userOCO2CtrlTitle.Label.Font = appTheme.DetailFontS;
            #endregion
        }

        /// <summary>
        /// Apply language to control
        /// </summary>
        /// <param name="info">Language information.</param>
        public override void ApplyLanguage(CultureInfo info)
        {
            // Base handling runs first, then the culture is kept for SetDataForOCO2.
            base.ApplyLanguage(info);
            
            // Needed later because the STOP wording is looked up at Load time, not here.
            cultureInfo = info;

            // Call function to get language in resource file
            ResourceManager resourceManager = new ResourceManager(typeof(Languages.Order));

            #region Set language to control

            // OCO1 captions; the OCO2 block below reuses keys 162, 158, 171 and 94, so both
            // columns share those captions.
            userOCO1CtrlTitle.Label.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000138, info);
            lblOCO1SellBuyTitle.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000162, info);
            lblOCO1ExeConditionTitle.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000158, info);
            lblOCO1RateTitle.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000171, info);
            lblOCO1ExpirationTitle.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000094, info);

            userOCO2CtrlTitle.Label.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000155, info);
            // SetDataForOCO2 never writes this label or lblOCO2DispExpiration, so both show this
            // fixed resource text (key 173) rather than values from the order.
            lblOCO2DispSellBuy.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000173, info);
            lblOCO2SellBuyTitle.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000162, info);
            lblOCO2ExeConditionTitle.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000158, info);
            lblOCO2RateTitle.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000171, info);
            // Caption for the trail row, which is shown only when OCO2 is a trailing order.
            lblOCO2TrailWidthTitle.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000331, info);
            lblOCO2ExpirationTitle.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000094, info);
            lblOCO2DispExpiration.Text = resourceManager.GetString(Common.KEY_ORDERWINID_0000000173, info);
            #endregion
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases that tooltip along with the
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// flPanelMain lays out two top-down columns. The left one holds common, rate and
        /// expiration panels plus the hidden time row. The right one holds common, rate, trail and
        /// expiration panels, offset by a 14-pixel left margin. Every container uses GrowAndShrink,
        /// so hiding a panel shrinks the whole control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelContainer1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO1Common = new CustomPanel();
            this.lblOCO1DispSellBuy = new System.Windows.Forms.Label();
            this.lblOCO1DispExeCondition = new System.Windows.Forms.Label();
            this.userOCO1CtrlTitle = new UserControl2();
            this.lblOCO1ExeConditionTitle = new System.Windows.Forms.Label();
            this.lblOCO1SellBuyTitle = new System.Windows.Forms.Label();
            this.panelOCO1Limit_Stop = new CustomPanel();
            this.lblOCO1RateTitle = new System.Windows.Forms.Label();
            this.lblOCO1DispRate = new System.Windows.Forms.Label();
            this.panelOCO1Expiration = new CustomPanel();
            this.lblOCO1DispExpiration = new System.Windows.Forms.Label();
            this.lblOCO1ExpirationTitle = new System.Windows.Forms.Label();
            this.pnlExpireTime = new CustomPanel();
            this.lblExpireTime = new System.Windows.Forms.Label();
            this.flPanelContainer2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO2Common = new CustomPanel();
            this.lblOCO2DispExeCondition = new System.Windows.Forms.Label();
            this.lblOCO2DispSellBuy = new System.Windows.Forms.Label();
            this.lblOCO2ExeConditionTitle = new System.Windows.Forms.Label();
            this.userOCO2CtrlTitle = new UserControl2();
            this.lblOCO2SellBuyTitle = new System.Windows.Forms.Label();
            this.panelOCO2Limit_Stop = new CustomPanel();
            this.lblOCO2RateTitle = new System.Windows.Forms.Label();
            this.lblOCO2DispRate = new System.Windows.Forms.Label();
            this.panel0C02TrailWidth = new CustomPanel();
            this.lblOCO2DispTrail = new System.Windows.Forms.Label();
            this.lblOCO2TrailWidthTitle = new System.Windows.Forms.Label();
            this.panelOCO2Expiration = new CustomPanel();
            this.lblOCO2DispExpiration = new System.Windows.Forms.Label();
            this.lblOCO2ExpirationTitle = new System.Windows.Forms.Label();
            this.toolTipOCOCloseCtrl = new System.Windows.Forms.ToolTip(this.components);
            this.flPanelMain.SuspendLayout();
            this.flPanelContainer1.SuspendLayout();
            this.flPanelContainer.SuspendLayout();
            this.panelOCO1Common.SuspendLayout();
            this.panelOCO1Limit_Stop.SuspendLayout();
            this.panelOCO1Expiration.SuspendLayout();
            this.pnlExpireTime.SuspendLayout();
            this.flPanelContainer2.SuspendLayout();
            this.panelOCO2Common.SuspendLayout();
            this.panelOCO2Limit_Stop.SuspendLayout();
            this.panel0C02TrailWidth.SuspendLayout();
            this.panelOCO2Expiration.SuspendLayout();
            this.SuspendLayout();
            // 
            // flPanelMain
            // 
            this.flPanelMain.AutoSize = true;
            this.flPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelMain.BackColor = System.Drawing.Color.SteelBlue;
            this.flPanelMain.Controls.Add(this.flPanelContainer1);
            this.flPanelMain.Controls.Add(this.flPanelContainer2);
            this.flPanelMain.Location = new System.Drawing.Point(0, 0);
            this.flPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.flPanelMain.Size = new System.Drawing.Size(560, 152);
            this.flPanelMain.TabIndex = 0;
            // 
            // flPanelContainer1
            // 
            this.flPanelContainer1.AutoSize = true;
            this.flPanelContainer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer1.Controls.Add(this.flPanelContainer);
            this.flPanelContainer1.Controls.Add(this.pnlExpireTime);
            this.flPanelContainer1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer1.Location = new System.Drawing.Point(6, 0);
            this.flPanelContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer1.Name = "flPanelContainer1";
            this.flPanelContainer1.Size = new System.Drawing.Size(267, 152);
            this.flPanelContainer1.TabIndex = 0;
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.panelOCO1Common);
            this.flPanelContainer.Controls.Add(this.panelOCO1Limit_Stop);
            this.flPanelContainer.Controls.Add(this.panelOCO1Expiration);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(267, 124);
            this.flPanelContainer.TabIndex = 0;
            // 
            // panelOCO1Common
            // 
            this.panelOCO1Common.Controls.Add(this.lblOCO1DispSellBuy);
            this.panelOCO1Common.Controls.Add(this.lblOCO1DispExeCondition);
            this.panelOCO1Common.Controls.Add(this.userOCO1CtrlTitle);
            this.panelOCO1Common.Controls.Add(this.lblOCO1ExeConditionTitle);
            this.panelOCO1Common.Controls.Add(this.lblOCO1SellBuyTitle);
            this.panelOCO1Common.Location = new System.Drawing.Point(0, 0);
            this.panelOCO1Common.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Common.Name = "panelOCO1Common";
            this.panelOCO1Common.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Common.Size = new System.Drawing.Size(267, 72);
            this.panelOCO1Common.TabIndex = 0;
            // 
            // lblOCO1DispSellBuy
            // 
            this.lblOCO1DispSellBuy.AutoSize = true;
            this.lblOCO1DispSellBuy.ForeColor = System.Drawing.Color.White;
            this.lblOCO1DispSellBuy.Location = new System.Drawing.Point(102, 34);
            this.lblOCO1DispSellBuy.Name = "lblOCO1DispSellBuy";
            this.lblOCO1DispSellBuy.Size = new System.Drawing.Size(57, 13);
            this.lblOCO1DispSellBuy.TabIndex = 52;
            this.lblOCO1DispSellBuy.Text = "SellBuy";
            // 
            // lblOCO1DispExeCondition
            // 
            this.lblOCO1DispExeCondition.AutoSize = true;
            this.lblOCO1DispExeCondition.ForeColor = System.Drawing.Color.White;
            this.lblOCO1DispExeCondition.Location = new System.Drawing.Point(102, 55);
            this.lblOCO1DispExeCondition.Name = "lblOCO1DispExeCondition";
            this.lblOCO1DispExeCondition.Size = new System.Drawing.Size(72, 13);
            this.lblOCO1DispExeCondition.TabIndex = 56;
            this.lblOCO1DispExeCondition.Text = "ExeCondition";
            // 
            // userOCO1CtrlTitle
            // 
            this.userOCO1CtrlTitle.BackColor = System.Drawing.Color.Silver;
            this.userOCO1CtrlTitle.Location = new System.Drawing.Point(0, 0);
            this.userOCO1CtrlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.userOCO1CtrlTitle.Name = "userOCO1CtrlTitle";
            this.userOCO1CtrlTitle.Size = new System.Drawing.Size(320, 20);
            this.userOCO1CtrlTitle.TabIndex = 51;
            this.userOCO1CtrlTitle.TabStop = false;
            // 
            // lblOCO1ExeConditionTitle
            // 
            this.lblOCO1ExeConditionTitle.AutoSize = true;
            this.lblOCO1ExeConditionTitle.ForeColor = System.Drawing.Color.White;
            this.lblOCO1ExeConditionTitle.Location = new System.Drawing.Point(1, 55);
            this.lblOCO1ExeConditionTitle.Name = "lblOCO1ExeConditionTitle";
            this.lblOCO1ExeConditionTitle.Size = new System.Drawing.Size(51, 13);
            this.lblOCO1ExeConditionTitle.TabIndex = 49;
            this.lblOCO1ExeConditionTitle.Text = "Condition";
            // 
            // lblOCO1SellBuyTitle
            // 
            this.lblOCO1SellBuyTitle.AutoSize = true;
            this.lblOCO1SellBuyTitle.ForeColor = System.Drawing.Color.White;
            this.lblOCO1SellBuyTitle.Location = new System.Drawing.Point(1, 33);
            this.lblOCO1SellBuyTitle.Name = "lblOCO1SellBuyTitle";
            this.lblOCO1SellBuyTitle.Size = new System.Drawing.Size(42, 13);
            this.lblOCO1SellBuyTitle.TabIndex = 50;
            this.lblOCO1SellBuyTitle.Text = "Side";
            // 
            // panelOCO1Limit_Stop
            // 
            this.panelOCO1Limit_Stop.Controls.Add(this.lblOCO1RateTitle);
            this.panelOCO1Limit_Stop.Controls.Add(this.lblOCO1DispRate);
            this.panelOCO1Limit_Stop.Location = new System.Drawing.Point(0, 72);
            this.panelOCO1Limit_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Limit_Stop.Name = "panelOCO1Limit_Stop";
            this.panelOCO1Limit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Limit_Stop.Size = new System.Drawing.Size(267, 26);
            this.panelOCO1Limit_Stop.TabIndex = 0;
            // 
            // lblOCO1RateTitle
            // 
            this.lblOCO1RateTitle.AutoSize = true;
            this.lblOCO1RateTitle.ForeColor = System.Drawing.Color.White;
            this.lblOCO1RateTitle.Location = new System.Drawing.Point(1, 6);
            this.lblOCO1RateTitle.Name = "lblOCO1RateTitle";
            this.lblOCO1RateTitle.Size = new System.Drawing.Size(30, 13);
            this.lblOCO1RateTitle.TabIndex = 44;
            this.lblOCO1RateTitle.Text = "Rate";
            // 
            // lblOCO1DispRate
            // 
            this.lblOCO1DispRate.AutoSize = true;
            this.lblOCO1DispRate.ForeColor = System.Drawing.Color.White;
            this.lblOCO1DispRate.Location = new System.Drawing.Point(102, 6);
            this.lblOCO1DispRate.Name = "lblOCO1DispRate";
            this.lblOCO1DispRate.Size = new System.Drawing.Size(51, 13);
            this.lblOCO1DispRate.TabIndex = 33;
            this.lblOCO1DispRate.Text = "DispRate";
            // 
            // panelOCO1Expiration
            // 
            this.panelOCO1Expiration.Controls.Add(this.lblOCO1DispExpiration);
            this.panelOCO1Expiration.Controls.Add(this.lblOCO1ExpirationTitle);
            this.panelOCO1Expiration.Location = new System.Drawing.Point(0, 98);
            this.panelOCO1Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Expiration.Name = "panelOCO1Expiration";
            this.panelOCO1Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Expiration.Size = new System.Drawing.Size(267, 26);
            this.panelOCO1Expiration.TabIndex = 0;
            // 
            // lblOCO1DispExpiration
            // 
            this.lblOCO1DispExpiration.AutoSize = true;
            this.lblOCO1DispExpiration.ForeColor = System.Drawing.Color.White;
            this.lblOCO1DispExpiration.Location = new System.Drawing.Point(102, 6);
            this.lblOCO1DispExpiration.Name = "lblOCO1DispExpiration";
            this.lblOCO1DispExpiration.Size = new System.Drawing.Size(74, 13);
            this.lblOCO1DispExpiration.TabIndex = 36;
            this.lblOCO1DispExpiration.Text = "DispExpiration";
            // 
            // lblOCO1ExpirationTitle
            // 
            this.lblOCO1ExpirationTitle.AutoSize = true;
            this.lblOCO1ExpirationTitle.ForeColor = System.Drawing.Color.White;
            this.lblOCO1ExpirationTitle.Location = new System.Drawing.Point(1, 6);
            this.lblOCO1ExpirationTitle.Name = "lblOCO1ExpirationTitle";
            this.lblOCO1ExpirationTitle.Size = new System.Drawing.Size(53, 13);
            this.lblOCO1ExpirationTitle.TabIndex = 35;
            this.lblOCO1ExpirationTitle.Text = "Expiration";
            // 
            // pnlExpireTime
            // 
            this.pnlExpireTime.Controls.Add(this.lblExpireTime);
            this.pnlExpireTime.Location = new System.Drawing.Point(0, 124);
            this.pnlExpireTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpireTime.Name = "pnlExpireTime";
            this.pnlExpireTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlExpireTime.Size = new System.Drawing.Size(267, 28);
            this.pnlExpireTime.TabIndex = 37;
            this.pnlExpireTime.Visible = false;
            // 
            // lblExpireTime
            // 
            this.lblExpireTime.AutoSize = true;
            this.lblExpireTime.ForeColor = System.Drawing.Color.White;
            this.lblExpireTime.Location = new System.Drawing.Point(102, 6);
            this.lblExpireTime.Name = "lblExpireTime";
            this.lblExpireTime.Size = new System.Drawing.Size(74, 13);
            this.lblExpireTime.TabIndex = 36;
            this.lblExpireTime.Text = "DispExpiration";
            // 
            // flPanelContainer2
            // 
            this.flPanelContainer2.AutoSize = true;
            this.flPanelContainer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer2.Controls.Add(this.panelOCO2Common);
            this.flPanelContainer2.Controls.Add(this.panelOCO2Limit_Stop);
            this.flPanelContainer2.Controls.Add(this.panel0C02TrailWidth);
            this.flPanelContainer2.Controls.Add(this.panelOCO2Expiration);
            this.flPanelContainer2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer2.Location = new System.Drawing.Point(287, 0);
            this.flPanelContainer2.Margin = new System.Windows.Forms.Padding(14, 0, 6, 0);
            this.flPanelContainer2.Name = "flPanelContainer2";
            this.flPanelContainer2.Size = new System.Drawing.Size(267, 152);
            this.flPanelContainer2.TabIndex = 0;
            // 
            // panelOCO2Common
            // 
            this.panelOCO2Common.Controls.Add(this.lblOCO2DispExeCondition);
            this.panelOCO2Common.Controls.Add(this.lblOCO2DispSellBuy);
            this.panelOCO2Common.Controls.Add(this.lblOCO2ExeConditionTitle);
            this.panelOCO2Common.Controls.Add(this.userOCO2CtrlTitle);
            this.panelOCO2Common.Controls.Add(this.lblOCO2SellBuyTitle);
            this.panelOCO2Common.Location = new System.Drawing.Point(0, 0);
            this.panelOCO2Common.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2Common.Name = "panelOCO2Common";
            this.panelOCO2Common.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Common.Size = new System.Drawing.Size(267, 72);
            this.panelOCO2Common.TabIndex = 0;
            // 
            // lblOCO2DispExeCondition
            // 
            this.lblOCO2DispExeCondition.AutoSize = true;
            this.lblOCO2DispExeCondition.ForeColor = System.Drawing.Color.White;
            this.lblOCO2DispExeCondition.Location = new System.Drawing.Point(103, 55);
            this.lblOCO2DispExeCondition.Name = "lblOCO2DispExeCondition";
            this.lblOCO2DispExeCondition.Size = new System.Drawing.Size(72, 13);
            this.lblOCO2DispExeCondition.TabIndex = 57;
            this.lblOCO2DispExeCondition.Text = "ExeCondition";
            // 
            // lblOCO2DispSellBuy
            // 
            this.lblOCO2DispSellBuy.AutoSize = true;
            this.lblOCO2DispSellBuy.ForeColor = System.Drawing.Color.White;
            this.lblOCO2DispSellBuy.Location = new System.Drawing.Point(103, 33);
            this.lblOCO2DispSellBuy.Name = "lblOCO2DispSellBuy";
            this.lblOCO2DispSellBuy.Size = new System.Drawing.Size(63, 13);
            this.lblOCO2DispSellBuy.TabIndex = 57;
            this.lblOCO2DispSellBuy.Text = "DispSellBuy";
            // 
            // lblOCO2ExeConditionTitle
            // 
            this.lblOCO2ExeConditionTitle.AutoSize = true;
            this.lblOCO2ExeConditionTitle.ForeColor = System.Drawing.Color.White;
            this.lblOCO2ExeConditionTitle.Location = new System.Drawing.Point(1, 55);
            this.lblOCO2ExeConditionTitle.Name = "lblOCO2ExeConditionTitle";
            this.lblOCO2ExeConditionTitle.Size = new System.Drawing.Size(51, 13);
            this.lblOCO2ExeConditionTitle.TabIndex = 49;
            this.lblOCO2ExeConditionTitle.Text = "Condition";
            // 
            // userOCO2CtrlTitle
            // 
            this.userOCO2CtrlTitle.BackColor = System.Drawing.Color.Silver;
            this.userOCO2CtrlTitle.Location = new System.Drawing.Point(0, 0);
            this.userOCO2CtrlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.userOCO2CtrlTitle.Name = "userOCO2CtrlTitle";
            this.userOCO2CtrlTitle.Size = new System.Drawing.Size(320, 20);
            this.userOCO2CtrlTitle.TabIndex = 27;
            this.userOCO2CtrlTitle.TabStop = false;
            // 
            // lblOCO2SellBuyTitle
            // 
            this.lblOCO2SellBuyTitle.AutoSize = true;
            this.lblOCO2SellBuyTitle.ForeColor = System.Drawing.Color.White;
            this.lblOCO2SellBuyTitle.Location = new System.Drawing.Point(1, 33);
            this.lblOCO2SellBuyTitle.Name = "lblOCO2SellBuyTitle";
            this.lblOCO2SellBuyTitle.Size = new System.Drawing.Size(42, 13);
            this.lblOCO2SellBuyTitle.TabIndex = 50;
            this.lblOCO2SellBuyTitle.Text = "Side";
            // 
            // panelOCO2Limit_Stop
            // 
            this.panelOCO2Limit_Stop.Controls.Add(this.lblOCO2RateTitle);
            this.panelOCO2Limit_Stop.Controls.Add(this.lblOCO2DispRate);
            this.panelOCO2Limit_Stop.Location = new System.Drawing.Point(0, 72);
            this.panelOCO2Limit_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2Limit_Stop.Name = "panelOCO2Limit_Stop";
            this.panelOCO2Limit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Limit_Stop.Size = new System.Drawing.Size(267, 26);
            this.panelOCO2Limit_Stop.TabIndex = 0;
            // 
            // lblOCO2RateTitle
            // 
            this.lblOCO2RateTitle.AutoSize = true;
            this.lblOCO2RateTitle.ForeColor = System.Drawing.Color.White;
            this.lblOCO2RateTitle.Location = new System.Drawing.Point(1, 6);
            this.lblOCO2RateTitle.Name = "lblOCO2RateTitle";
            this.lblOCO2RateTitle.Size = new System.Drawing.Size(30, 13);
            this.lblOCO2RateTitle.TabIndex = 43;
            this.lblOCO2RateTitle.Text = "Rate";
            // 
            // lblOCO2DispRate
            // 
            this.lblOCO2DispRate.AutoSize = true;
            this.lblOCO2DispRate.ForeColor = System.Drawing.Color.White;
            this.lblOCO2DispRate.Location = new System.Drawing.Point(102, 7);
            this.lblOCO2DispRate.Name = "lblOCO2DispRate";
            this.lblOCO2DispRate.Size = new System.Drawing.Size(76, 13);
            this.lblOCO2DispRate.TabIndex = 42;
            this.lblOCO2DispRate.Text = "OCO2DispRate";
            // 
            // panel0C02TrailWidth
            // 
            this.panel0C02TrailWidth.Controls.Add(this.lblOCO2DispTrail);
            this.panel0C02TrailWidth.Controls.Add(this.lblOCO2TrailWidthTitle);
            this.panel0C02TrailWidth.ForeColor = System.Drawing.Color.White;
            this.panel0C02TrailWidth.Location = new System.Drawing.Point(0, 98);
            this.panel0C02TrailWidth.Margin = new System.Windows.Forms.Padding(0);
            this.panel0C02TrailWidth.Name = "panel0C02TrailWidth";
            this.panel0C02TrailWidth.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel0C02TrailWidth.Size = new System.Drawing.Size(267, 26);
            this.panel0C02TrailWidth.TabIndex = 0;
            // 
            // lblOCO2DispTrail
            // 
            this.lblOCO2DispTrail.AutoSize = true;
            this.lblOCO2DispTrail.Location = new System.Drawing.Point(103, 7);
            this.lblOCO2DispTrail.Name = "lblOCO2DispTrail";
            this.lblOCO2DispTrail.Size = new System.Drawing.Size(48, 13);
            this.lblOCO2DispTrail.TabIndex = 43;
            this.lblOCO2DispTrail.Text = "DispTrail";
            // 
            // lblOCO2TrailWidthTitle
            // 
            this.lblOCO2TrailWidthTitle.AutoSize = true;
            this.lblOCO2TrailWidthTitle.Location = new System.Drawing.Point(1, 6);
            this.lblOCO2TrailWidthTitle.Name = "lblOCO2TrailWidthTitle";
            this.lblOCO2TrailWidthTitle.Size = new System.Drawing.Size(27, 13);
            this.lblOCO2TrailWidthTitle.TabIndex = 35;
            this.lblOCO2TrailWidthTitle.Text = "Trail";
            // 
            // panelOCO2Expiration
            // 
            this.panelOCO2Expiration.Controls.Add(this.lblOCO2DispExpiration);
            this.panelOCO2Expiration.Controls.Add(this.lblOCO2ExpirationTitle);
            this.panelOCO2Expiration.Location = new System.Drawing.Point(0, 124);
            this.panelOCO2Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2Expiration.Name = "panelOCO2Expiration";
            this.panelOCO2Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Expiration.Size = new System.Drawing.Size(265, 28);
            this.panelOCO2Expiration.TabIndex = 0;
            // 
            // lblOCO2DispExpiration
            // 
            this.lblOCO2DispExpiration.AutoSize = true;
            this.lblOCO2DispExpiration.ForeColor = System.Drawing.Color.White;
            this.lblOCO2DispExpiration.Location = new System.Drawing.Point(103, 6);
            this.lblOCO2DispExpiration.Name = "lblOCO2DispExpiration";
            this.lblOCO2DispExpiration.Size = new System.Drawing.Size(74, 13);
            this.lblOCO2DispExpiration.TabIndex = 36;
            this.lblOCO2DispExpiration.Text = "DispExpiration";
            // 
            // lblOCO2ExpirationTitle
            // 
            this.lblOCO2ExpirationTitle.AutoSize = true;
            this.lblOCO2ExpirationTitle.ForeColor = System.Drawing.Color.White;
            this.lblOCO2ExpirationTitle.Location = new System.Drawing.Point(1, 6);
            this.lblOCO2ExpirationTitle.Name = "lblOCO2ExpirationTitle";
            this.lblOCO2ExpirationTitle.Size = new System.Drawing.Size(53, 13);
            this.lblOCO2ExpirationTitle.TabIndex = 35;
            this.lblOCO2ExpirationTitle.Text = "Expiration";
            // 
            // toolTipOCOCloseCtrl
            // 
            this.toolTipOCOCloseCtrl.ShowAlways = true;
            // 
            // CtrlConfirmPackageCloseOCO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlConfirmPackageCloseOCO";
            this.Size = new System.Drawing.Size(560, 152);
            this.Load += new System.EventHandler(this.CtrlIFOCOSpecifiedClose_Load);
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.flPanelContainer1.ResumeLayout(false);
            this.flPanelContainer1.PerformLayout();
            this.flPanelContainer.ResumeLayout(false);
            this.panelOCO1Common.ResumeLayout(false);
            this.panelOCO1Common.PerformLayout();
            this.panelOCO1Limit_Stop.ResumeLayout(false);
            this.panelOCO1Limit_Stop.PerformLayout();
            this.panelOCO1Expiration.ResumeLayout(false);
            this.panelOCO1Expiration.PerformLayout();
            this.pnlExpireTime.ResumeLayout(false);
            this.pnlExpireTime.PerformLayout();
            this.flPanelContainer2.ResumeLayout(false);
            this.panelOCO2Common.ResumeLayout(false);
            this.panelOCO2Common.PerformLayout();
            this.panelOCO2Limit_Stop.ResumeLayout(false);
            this.panelOCO2Limit_Stop.PerformLayout();
            this.panel0C02TrailWidth.ResumeLayout(false);
            this.panel0C02TrailWidth.PerformLayout();
            this.panelOCO2Expiration.ResumeLayout(false);
            this.panelOCO2Expiration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
