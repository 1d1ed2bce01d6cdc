/*
 * Shows a read-only summary of one order: a sell or buy icon, the execution-condition text, and
 * then only those detail rows (rate or trail, trigger price, specified time or repeat range,
 * expiration date and time) that apply to that condition. The constructors store the order and an
 * optional culture and then build the child controls. The Load event runs Init, which sets sizing,
 * applies the theme and calls ShowData. ShowData picks the icon and condition text and hands off
 * to ShowHideCtrlsByExeCondition, which toggles panels inside a top-down FlowLayoutPanel so that
 * hidden rows take no space. ApplyLanguage fills the title labels from the Order resources and
 * reads the same order data.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using ThemeSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.HRSFX060001
{
    /// <summary>
    /// The host must supply an OrderData at construction; nothing is drawn from the order until the
    /// Load event fires.
    /// </summary>
    public class CtrlConfirmCommon : ControlBase
    {
        /// <summary>
        /// This is read by ShowData, ShowHideCtrlsByExeCondition and ApplyLanguage with no null
        /// check, so a null order throws on load or on a language change.
        /// </summary>
        private OrderData m_OrderData;
        /// <summary>
        /// Only the second constructor sets this, and only the OCO label lookup uses it; after the
        /// first constructor it stays null, and ResourceManager.GetString then falls back to the
        /// current UI culture.
        /// </summary>
        private CultureInfo culInfo;
        private System.ComponentModel.IContainer components;
        private Label lblExeConditionTitle;
        private Label lblSellBuyTitle;
        private FlowLayoutPanel flPanelContainer;
        private Label lblDispRate;
        private Label lblRateTitle;
        private Label lblSpecTimeTitle;
        private Label lblExpirationTitle;
        private Label lblDispExeCondition;
        private Label lblDispTime;
        private Label lblDispDate;
        private Label lblDispExpiration;
        private Label lblExpirationTime;
        private PictureBox sellBuyPicture;
        private Penguin.Controls.CustomControl.CustomPanel pnlTriggerPrice;
        private Label lblTriggerPriceValue;
        private Label lblTriggerPriceTitle;
        private Controls.CustomControl.CustomPanel panelCommon;
        private Controls.CustomControl.CustomPanel panelLimt_StopLoss;
        private Controls.CustomControl.CustomPanel panel_SpecTime;
        private Controls.CustomControl.CustomPanel panel_Expiration;
        private Controls.CustomControl.CustomPanel sellBuyPanel;
        private Controls.CustomControl.CustomPanel pnlExpirationTime;
        private Controls.CustomControl.CustomPanel pnRepeatTime;
        private Label lblRepeatTime;
        private Label lblRepeatTimeTitle;
        private Label lblRepeatEnd;
        private Label lblRepeatEndTitle;
        private Label lblRepeatStart;
        private Label lblRepeatStartTitle;

        /// <summary>
        /// The order is stored before InitializeComponent, but it is only read later, from the Load
        /// handler and ApplyLanguage.
        /// </summary>
        public CtrlConfirmCommon(OrderData orderData)
        {
            this.m_OrderData = orderData;
            InitializeComponent();
        }

        /// <summary>
        /// This overload also fixes the culture for the OCO condition text, which ShowData looks up
        /// itself rather than through ApplyLanguage.
        /// </summary>
        public CtrlConfirmCommon(OrderData orderData, CultureInfo info)
        {
            this.m_OrderData = orderData;
            this.culInfo = info;
            InitializeComponent();
        }

        /// <summary>
        /// Because this runs from the Load handler, every control already exists. GrowAndShrink
        /// lets the control shrink to fit whichever panels ShowData leaves visible.
        /// </summary>
        private void Init()
        {
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The theme is applied before data is shown. Fonts set here affect the AutoSize label
            // widths that the layout uses afterwards.
            this.ApplyThemes();
            ShowData();
        }

        private void ShowData()
        {
            // Any SellBuyType other than the sell constant gets the buy image.
            if (m_OrderData.SellBuyType == Common.BUYSELLTYPE_SELL)
            {
                sellBuyPicture.Image = ColorSetting.getSellImageDefault();
            }
            else
            {
                sellBuyPicture.Image = ColorSetting.getBuyImageDefault();

            }
            // If the condition is not in dicOrderType, lblDispExeCondition keeps its designer
            // placeholder text, but the panel visibility step below still runs.
            if (Common.dicOrderType.ContainsKey(m_OrderData.ExeCondition))
            {
                // OCO text depends on the order side, so it comes from the Order resources instead
                // of the shared dictionary.
                if (m_OrderData.ExeCondition != Common.NARIKAKU_OCO)
                {
                    lblDispExeCondition.Text = Common.dicOrderType[m_OrderData.ExeCondition];
                }
                else
                {
                    ResourceManager res = new ResourceManager(typeof(Penguin.Languages.Order));
                    if (m_OrderData.SellBuyType == Common.BUYSELLTYPE_SELL)
                    {
                        lblDispExeCondition.Text = res.GetString("OrderOCOSell", culInfo);
                    }
                    else
                    {
                        lblDispExeCondition.Text = res.GetString("OrderOCOBuy", culInfo);
                    }
                }
            }
            // This must run after the icon and text are set. It is the only place where the detail
            // rows' visibility and values are decided.
            ShowHideCtrlsByExeCondition(m_OrderData.ExeCondition);
        }

        /// <summary>
        /// The repeat and trigger rows are hidden first, and each case opts back in. A condition
        /// matching no case leaves the other panels at their designer visibility, which is visible
        /// for every panel except the trigger one. The sell/buy and condition panels are never
        /// touched here.
        /// </summary>
        private void ShowHideCtrlsByExeCondition(int exeCondition)
        {
            pnRepeatTime.Visible = false;
            pnlTriggerPrice.Visible = false;
            switch (exeCondition)
            {
                //指値
                case Common.NARI_SASHINE:
                    panelLimt_StopLoss.Visible = false;
                    panel_SpecTime.Visible = false;
                    panel_Expiration.Visible = false;
                    pnlExpirationTime.Visible = false;
                    break;
                //指定時刻
                case Common.NARIKAKU_SPECIAL:
                    panelLimt_StopLoss.Visible = false;
                    panel_SpecTime.Visible = true;
                    panel_Expiration.Visible = false;
                    pnlExpirationTime.Visible = false;
                    // A non-null RepeatEndTime selects the repeat layout. SpecTime.Value is read
                    // unchecked in both branches, so this condition needs SpecTime set.
                    if (m_OrderData.RepeatEndTime != null)
                    {
                        lblRepeatStart.Text = String.Format(Common.DATE_FORMAT, m_OrderData.SpecTime.Value.Year, m_OrderData.SpecTime.Value.Month, m_OrderData.SpecTime.Value.Day);
                        lblRepeatEnd.Text = String.Format(Common.DATE_FORMAT, m_OrderData.RepeatEndTime.Value.Year, m_OrderData.RepeatEndTime.Value.Month, m_OrderData.RepeatEndTime.Value.Day);
                        lblRepeatTime.Text = String.Format(Common.HOUR_MINUTE_FORMAT, m_OrderData.SpecTime.Value.Hour, m_OrderData.SpecTime.Value.Minute);
                    }
                    else
                    {
                        lblDispDate.Text = String.Format(Common.DATE_FORMAT, m_OrderData.SpecTime.Value.Year, m_OrderData.SpecTime.Value.Month, m_OrderData.SpecTime.Value.Day);
                        lblDispTime.Text = String.Format(Common.HOUR_MINUTE_FORMAT, m_OrderData.SpecTime.Value.Hour, m_OrderData.SpecTime.Value.Minute);
                    }
                    // This overrides the panel_SpecTime visibility set at the top of the case.
                    // With RepeatEndTime null, the single date and time row shows. Otherwise
                    // pnRepeatTime shows the start date from SpecTime, the end date from
                    // RepeatEndTime and the time from SpecTime.
                    if (m_OrderData.RepeatEndTime == null)
                    {
                        panel_SpecTime.Visible = true;
                        pnRepeatTime.Visible = false;
                    }
                    else
                    {
                        panel_SpecTime.Visible = false;
                        pnRepeatTime.Visible = true;
                    }
                    break;
                // Conditions 11 and 12 show the rate together with a specified date and time taken
                // from SpecTime, which must be non-null, and hide both expiration rows.
                case 11:
                case 12:
                    panelLimt_StopLoss.Visible = true;
                    panel_SpecTime.Visible = true;
                    panel_Expiration.Visible = false;
                    pnlExpirationTime.Visible = false;
                    lblDispRate.Text = m_OrderData.Rate;
                    lblDispDate.Text = String.Format(Common.DATE_FORMAT, m_OrderData.SpecTime.Value.Year, m_OrderData.SpecTime.Value.Month, m_OrderData.SpecTime.Value.Day);
                    lblDispTime.Text = String.Format(Common.HOUR_MINUTE_FORMAT, m_OrderData.SpecTime.Value.Hour, m_OrderData.SpecTime.Value.Minute);
                    break;
                //トレール指値
                case Common.NARI_TRAILLIMITORDER:
                case Common.NARI_TRACKINGSTOP:
                    // Only the tracking-stop condition adds the trigger-price row, showing
                    // activatePrice.
                    if (exeCondition == Common.NARI_TRACKINGSTOP)
                    {
                        pnlTriggerPrice.Visible = true;
                        lblTriggerPriceValue.Text = m_OrderData.activatePrice.ToString();
                    }
                    panel_SpecTime.Visible = false;
                    panel_Expiration.Visible = true;
                    pnlExpirationTime.Visible = false;
                    lblDispRate.Text = m_OrderData.Trail;
                    // Expiration type picks the display. A week limit shows the date only. A date
                    // limit also shows pnlExpirationTime with the hour and minute. Any other type
                    // uses the dicExpiration text, and a type not in that dictionary leaves the
                    // placeholder. A null ExpirationDate leaves the date labels unchanged.
                    if (m_OrderData.ExpirationType == Common.WEEK_LIMIT_ORDER)
                    {
                        panel_Expiration.Visible = true;
                        if (m_OrderData.ExpirationDate != null)
                        {
                            lblDispExpiration.Text = string.Format(Common.DATE_FORMAT, m_OrderData.ExpirationDate.Value.Year, m_OrderData.ExpirationDate.Value.Month, m_OrderData.ExpirationDate.Value.Day);
                        }
                    }
                    else if (m_OrderData.ExpirationType == Common.DATE_LIMIT_ORDER)
                    {
                        panel_Expiration.Visible = true;
                        pnlExpirationTime.Visible = true;
                        if (m_OrderData.ExpirationDate != null)
                        {
                            lblDispExpiration.Text = string.Format(Common.DATE_FORMAT, m_OrderData.ExpirationDate.Value.Year, m_OrderData.ExpirationDate.Value.Month, m_OrderData.ExpirationDate.Value.Day);
                            lblExpirationTime.Text = string.Format(Common.HOUR_MINUTE_FORMAT, m_OrderData.ExpirationDate.Value.Hour, m_OrderData.ExpirationDate.Value.Minute);
                        }
                    }
                    else if (Common.dicExpiration.ContainsKey(m_OrderData.ExpirationType))
                    {
                        lblDispExpiration.Text = Common.dicExpiration[m_OrderData.ExpirationType];
                    }
                    break;
                // Conditions 14, 15, 2, 3 and OCO share one layout: the rate row plus an
                // expiration row, with no specified time.
                case 14:
                case 15:
                case 2:
                case 3:
                case Common.NARIKAKU_OCO:
                    // Only 14 and 15 add the trigger-price row; the other conditions in this group
                    // keep it hidden from the reset at the top.
                    if (exeCondition == 14 || exeCondition == 15)
                    {
                        pnlTriggerPrice.Visible = true;
                        lblTriggerPriceValue.Text = m_OrderData.activatePrice.ToString();
                    }
                    panelLimt_StopLoss.Visible = true;
                    panel_SpecTime.Visible = false;
                    pnlExpirationTime.Visible = false;
                    panel_Expiration.Visible = true;

                    lblDispRate.Text = m_OrderData.Rate;
                    // This is the same expiration branching as the trailing case. For example, a
                    // DATE_LIMIT_ORDER whose ExpirationDate has hour 15 and minute 0 fills the
                    // date row through DATE_FORMAT and the time row through HOUR_MINUTE_FORMAT,
                    // and also makes pnlExpirationTime visible.
                    if (m_OrderData.ExpirationType == Common.WEEK_LIMIT_ORDER)
                    {
                        if (m_OrderData.ExpirationDate != null)
                        {
                            lblDispExpiration.Text = string.Format(Common.DATE_FORMAT, m_OrderData.ExpirationDate.Value.Year, m_OrderData.ExpirationDate.Value.Month, m_OrderData.ExpirationDate.Value.Day);
                        }
                    }
                    else if (m_OrderData.ExpirationType == Common.DATE_LIMIT_ORDER)
                    {
                        pnlExpirationTime.Visible = true;
                        if (m_OrderData.ExpirationDate != null)
                        {
                            lblDispExpiration.Text = string.Format(Common.DATE_FORMAT, m_OrderData.ExpirationDate.Value.Year, m_OrderData.ExpirationDate.Value.Month, m_OrderData.ExpirationDate.Value.Day);
                            lblExpirationTime.Text = string.Format(Common.HOUR_MINUTE_FORMAT, m_OrderData.ExpirationDate.Value.Hour, m_OrderData.ExpirationDate.Value.Minute);
                        }
                    }
                    else if (Common.dicExpiration.ContainsKey(m_OrderData.ExpirationType))
                    {
                        lblDispExpiration.Text = Common.dicExpiration[m_OrderData.ExpirationType];
                    }
                    break;
            }
        }
        /// <summary>
        /// The theme values are read fresh on each call, so calling this again picks up a changed
        /// theme. The control background is set from the dialog border colour, and every title and
        /// value label gets the same font and text colour.
        /// </summary>
        public void ApplyThemes()
        {
            this.BackColor = ThemeSetting.getThemeSetting().DialogControl_BorderColor;

            lblSellBuyTitle.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblExeConditionTitle.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblRateTitle.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblExpirationTitle.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblSpecTimeTitle.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblDispExeCondition.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblDispDate.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblDispTime.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblDispExpiration.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblDispRate.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblExpirationTime.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblSellBuyTitle.Font = ThemeSetting.getThemeSetting().Label3;
            lblExeConditionTitle.Font = ThemeSetting.getThemeSetting().Label3;
            lblRateTitle.Font = ThemeSetting.getThemeSetting().Label3;
            lblExpirationTitle.Font = ThemeSetting.getThemeSetting().Label3;
            lblSpecTimeTitle.Font = ThemeSetting.getThemeSetting().Label3;
            lblDispExeCondition.Font = ThemeSetting.getThemeSetting().Label3;
            lblDispDate.Font = ThemeSetting.getThemeSetting().Label3;
            lblDispTime.Font = ThemeSetting.getThemeSetting().Label3;
            lblDispExpiration.Font = ThemeSetting.getThemeSetting().Label3;
            lblDispRate.Font = ThemeSetting.getThemeSetting().Label3;
            lblRepeatTimeTitle.Font = ThemeSetting.getThemeSetting().Label3;
            lblRepeatStartTitle.Font = ThemeSetting.getThemeSetting().Label3;
            lblRepeatEndTitle.Font = ThemeSetting.getThemeSetting().Label3;
            lblRepeatTime.Font = ThemeSetting.getThemeSetting().Label3;
            lblRepeatStart.Font = ThemeSetting.getThemeSetting().Label3;
            lblRepeatEnd.Font = ThemeSetting.getThemeSetting().Label3;
            lblExpirationTime.Font = ThemeSetting.getThemeSetting().Label3;
            lblTriggerPriceValue.Font = ThemeSetting.getThemeSetting().Label3;
            lblTriggerPriceValue.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblTriggerPriceTitle.Font = ThemeSetting.getThemeSetting().Label3;
            lblTriggerPriceTitle.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblRepeatTimeTitle.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblRepeatStartTitle.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblRepeatEndTitle.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblRepeatTime.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblRepeatStart.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
            lblRepeatEnd.ForeColor = ThemeSetting.getThemeSetting().Font_01Color;
        }

        /// <summary>
        /// The base is called first, and the titles are then set from the Order resources for the
        /// given culture. This reads m_OrderData, so the order must already be set, which both
        /// constructors guarantee.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            ResourceManager res = new ResourceManager(typeof(Penguin.Languages.Order));
            lblSellBuyTitle.Text = res.GetString("SellBuySign", info);
            lblExeConditionTitle.Text = res.GetString("ExeCondition", info);
            // The rate row's title follows the same condition split as
            // ShowHideCtrlsByExeCondition, so the "Trail" title appears exactly when the row holds
            // the Trail value.
            if (this.m_OrderData.ExeCondition == Common.NARI_TRAILLIMITORDER || this.m_OrderData.ExeCondition == Common.NARI_TRACKINGSTOP)
            {
                lblRateTitle.Text = res.GetString("Trail", info);
            }
            else
            {
                lblRateTitle.Text = res.GetString("Rate", info);
            }
            lblSpecTimeTitle.Text = res.GetString("SpecTime", info);
            // The repeat layout reuses the SpecTime title for its time row, and it has separate
            // start and end titles.
            lblRepeatTimeTitle.Text = res.GetString("SpecTime", info);
            lblRepeatStartTitle.Text = res.GetString("StartDate", info);
            lblRepeatEndTitle.Text = res.GetString("EndWeek", info);

            lblExpirationTitle.Text = res.GetString("Expiration", info);
            lblTriggerPriceTitle.Text = res.GetString("TriggerPrice", info);
        }

        /// <summary>
        /// This property is write-only. Hiding the sell/buy panel removes its row from the flow,
        /// and the AutoSize container then shrinks by that height.
        /// </summary>
        public bool IsShowSellBuyIcon { set { this.sellBuyPanel.Visible = value; } }

        /// <summary>
        /// The designer wires this to Load, so data display waits until the control is first shown.
        /// </summary>
        private void CtrlCommon_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Only the designer components container is disposed here; child controls are released by
        /// the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panels are added to the flow in display order: sell/buy, condition, trigger price,
        /// rate, specified time, expiration, expiration time, repeat. Designer texts are
        /// placeholders that ShowData and ApplyLanguage overwrite, and the trigger panel starts
        /// hidden.
        /// </summary>
        private void InitializeComponent() {
            this.lblExeConditionTitle = new System.Windows.Forms.Label();
            this.lblSellBuyTitle = new System.Windows.Forms.Label();
            this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.sellBuyPanel = new Penguin.Controls.CustomControl.CustomPanel();
            this.sellBuyPicture = new System.Windows.Forms.PictureBox();
            this.panelCommon = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDispExeCondition = new System.Windows.Forms.Label();
            this.pnlTriggerPrice = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblTriggerPriceValue = new System.Windows.Forms.Label();
            this.lblTriggerPriceTitle = new System.Windows.Forms.Label();
            this.panelLimt_StopLoss = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDispRate = new System.Windows.Forms.Label();
            this.lblRateTitle = new System.Windows.Forms.Label();
            this.panel_SpecTime = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDispTime = new System.Windows.Forms.Label();
            this.lblDispDate = new System.Windows.Forms.Label();
            this.lblSpecTimeTitle = new System.Windows.Forms.Label();
            this.panel_Expiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDispExpiration = new System.Windows.Forms.Label();
            this.lblExpirationTitle = new System.Windows.Forms.Label();
            this.pnlExpirationTime = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblExpirationTime = new System.Windows.Forms.Label();
            this.pnRepeatTime = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblRepeatTime = new System.Windows.Forms.Label();
            this.lblRepeatTimeTitle = new System.Windows.Forms.Label();
            this.lblRepeatStart = new System.Windows.Forms.Label();
            this.lblRepeatStartTitle = new System.Windows.Forms.Label();
            this.lblRepeatEnd = new System.Windows.Forms.Label();
            this.lblRepeatEndTitle = new System.Windows.Forms.Label();
            this.flPanelContainer.SuspendLayout();
            this.sellBuyPanel.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.pnlTriggerPrice.SuspendLayout();
            this.panelLimt_StopLoss.SuspendLayout();
            this.panel_SpecTime.SuspendLayout();
            this.panel_Expiration.SuspendLayout();
            this.pnlExpirationTime.SuspendLayout();
            this.pnRepeatTime.SuspendLayout();
            this.SuspendLayout();
            //
            // lblExeConditionTitle
            //
            this.lblExeConditionTitle.AutoSize = true;
            this.lblExeConditionTitle.Location = new System.Drawing.Point(6, 5);
            this.lblExeConditionTitle.Name = "lblExeConditionTitle";
            this.lblExeConditionTitle.Size = new System.Drawing.Size(51, 13);
            this.lblExeConditionTitle.TabIndex = 49;
            this.lblExeConditionTitle.Text = "トリガ価格";
            //
            // lblSellBuyTitle
            //
            this.lblSellBuyTitle.AutoSize = true;
            this.lblSellBuyTitle.Location = new System.Drawing.Point(6, 5);
            this.lblSellBuyTitle.Name = "lblSellBuyTitle";
            this.lblSellBuyTitle.Size = new System.Drawing.Size(42, 13);
            this.lblSellBuyTitle.TabIndex = 50;
            this.lblSellBuyTitle.Text = "区　　分";
            //
            // flPanelContainer
            //
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.sellBuyPanel);
            this.flPanelContainer.Controls.Add(this.panelCommon);
            this.flPanelContainer.Controls.Add(this.pnlTriggerPrice);
            this.flPanelContainer.Controls.Add(this.panelLimt_StopLoss);
            this.flPanelContainer.Controls.Add(this.panel_SpecTime);
            this.flPanelContainer.Controls.Add(this.panel_Expiration);
            this.flPanelContainer.Controls.Add(this.pnlExpirationTime);
            this.flPanelContainer.Controls.Add(this.pnRepeatTime);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(180, 252);
            this.flPanelContainer.TabIndex = 0;
            //
            // sellBuyPanel
            //
            this.sellBuyPanel.Controls.Add(this.lblSellBuyTitle);
            this.sellBuyPanel.Controls.Add(this.sellBuyPicture);
            this.sellBuyPanel.Location = new System.Drawing.Point(0, 0);
            this.sellBuyPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sellBuyPanel.Name = "sellBuyPanel";
            this.sellBuyPanel.Size = new System.Drawing.Size(180, 22);
            this.sellBuyPanel.TabIndex = 56;
            //
            // sellBuyPicture
            //
            this.sellBuyPicture.Location = new System.Drawing.Point(90, 0);
            this.sellBuyPicture.Name = "sellBuyPicture";
            this.sellBuyPicture.Size = new System.Drawing.Size(22, 22);
            this.sellBuyPicture.TabIndex = 54;
            this.sellBuyPicture.TabStop = false;
            //
            // panelCommon
            //
            this.panelCommon.Controls.Add(this.lblDispExeCondition);
            this.panelCommon.Controls.Add(this.lblExeConditionTitle);
            this.panelCommon.Location = new System.Drawing.Point(0, 22);
            this.panelCommon.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelCommon.Size = new System.Drawing.Size(180, 24);
            this.panelCommon.TabIndex = 0;
            //
            // lblDispExeCondition
            //
            this.lblDispExeCondition.AutoSize = true;
            this.lblDispExeCondition.Location = new System.Drawing.Point(85, 5);
            this.lblDispExeCondition.Name = "lblDispExeCondition";
            this.lblDispExeCondition.Size = new System.Drawing.Size(90, 17);
            this.lblDispExeCondition.TabIndex = 53;
            this.lblDispExeCondition.Text = "売建/買/指値";
            //
            // pnlTriggerPrice
            //
            this.pnlTriggerPrice.Controls.Add(this.lblTriggerPriceValue);
            this.pnlTriggerPrice.Controls.Add(this.lblTriggerPriceTitle);
            this.pnlTriggerPrice.Location = new System.Drawing.Point(0, 46);
            this.pnlTriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTriggerPrice.Name = "pnlTriggerPrice";
            this.pnlTriggerPrice.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlTriggerPrice.Size = new System.Drawing.Size(180, 27);
            this.pnlTriggerPrice.TabIndex = 54;
            this.pnlTriggerPrice.Visible = false;
            //
            // lblTriggerPriceValue
            //
            this.lblTriggerPriceValue.AutoSize = true;
            this.lblTriggerPriceValue.Location = new System.Drawing.Point(85, 7);
            this.lblTriggerPriceValue.Name = "lblTriggerPriceValue";
            this.lblTriggerPriceValue.Size = new System.Drawing.Size(90, 17);
            this.lblTriggerPriceValue.TabIndex = 55;
            this.lblTriggerPriceValue.Text = "売建/買/指値";
            //
            // lblTriggerPriceTitle
            //
            this.lblTriggerPriceTitle.AutoSize = true;
            this.lblTriggerPriceTitle.Location = new System.Drawing.Point(6, 7);
            this.lblTriggerPriceTitle.Name = "lblTriggerPriceTitle";
            this.lblTriggerPriceTitle.Size = new System.Drawing.Size(67, 17);
            this.lblTriggerPriceTitle.TabIndex = 54;
            this.lblTriggerPriceTitle.Text = "トリガ価格";
            //
            // panelLimt_StopLoss
            //
            this.panelLimt_StopLoss.Controls.Add(this.lblDispRate);
            this.panelLimt_StopLoss.Controls.Add(this.lblRateTitle);
            this.panelLimt_StopLoss.Location = new System.Drawing.Point(0, 73);
            this.panelLimt_StopLoss.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimt_StopLoss.Name = "panelLimt_StopLoss";
            this.panelLimt_StopLoss.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelLimt_StopLoss.Size = new System.Drawing.Size(180, 22);
            this.panelLimt_StopLoss.TabIndex = 1;
            //
            // lblDispRate
            //
            this.lblDispRate.AutoSize = true;
            this.lblDispRate.Location = new System.Drawing.Point(85, 5);
            this.lblDispRate.Name = "lblDispRate";
            this.lblDispRate.Size = new System.Drawing.Size(84, 17);
            this.lblDispRate.TabIndex = 33;
            this.lblDispRate.Text = "92.86(93.65)";
            //
            // lblRateTitle
            //
            this.lblRateTitle.AutoSize = true;
            this.lblRateTitle.Location = new System.Drawing.Point(6, 5);
            this.lblRateTitle.Name = "lblRateTitle";
            this.lblRateTitle.Size = new System.Drawing.Size(38, 17);
            this.lblRateTitle.TabIndex = 34;
            this.lblRateTitle.Text = "指値";
            //
            // panel_SpecTime
            //
            this.panel_SpecTime.Controls.Add(this.lblDispTime);
            this.panel_SpecTime.Controls.Add(this.lblDispDate);
            this.panel_SpecTime.Controls.Add(this.lblSpecTimeTitle);
            this.panel_SpecTime.Location = new System.Drawing.Point(0, 95);
            this.panel_SpecTime.Margin = new System.Windows.Forms.Padding(0);
            this.panel_SpecTime.Name = "panel_SpecTime";
            this.panel_SpecTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel_SpecTime.Size = new System.Drawing.Size(180, 44);
            this.panel_SpecTime.TabIndex = 2;
            //
            // lblDispTime
            //
            this.lblDispTime.AutoSize = true;
            this.lblDispTime.Location = new System.Drawing.Point(85, 26);
            this.lblDispTime.Name = "lblDispTime";
            this.lblDispTime.Size = new System.Drawing.Size(39, 17);
            this.lblDispTime.TabIndex = 38;
            this.lblDispTime.Text = "00:00";
            //
            // lblDispDate
            //
            this.lblDispDate.AutoSize = true;
            this.lblDispDate.Location = new System.Drawing.Point(85, 5);
            this.lblDispDate.Name = "lblDispDate";
            this.lblDispDate.Size = new System.Drawing.Size(38, 17);
            this.lblDispDate.TabIndex = 35;
            this.lblDispDate.Text = "0000:00:00";
            //
            // lblSpecTimeTitle
            //
            this.lblSpecTimeTitle.AutoSize = true;
            this.lblSpecTimeTitle.Location = new System.Drawing.Point(6, 5);
            this.lblSpecTimeTitle.Name = "lblSpecTimeTitle";
            this.lblSpecTimeTitle.Size = new System.Drawing.Size(71, 17);
            this.lblSpecTimeTitle.TabIndex = 37;
            this.lblSpecTimeTitle.Text = "指定時刻";
            //
            // panel_Expiration
            //
            this.panel_Expiration.Controls.Add(this.lblDispExpiration);
            this.panel_Expiration.Controls.Add(this.lblExpirationTitle);
            this.panel_Expiration.Location = new System.Drawing.Point(0, 139);
            this.panel_Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Expiration.Name = "panel_Expiration";
            this.panel_Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel_Expiration.Size = new System.Drawing.Size(180, 22);
            this.panel_Expiration.TabIndex = 3;
            //
            // lblDispExpiration
            //
            this.lblDispExpiration.AutoSize = true;
            this.lblDispExpiration.Location = new System.Drawing.Point(85, 5);
            this.lblDispExpiration.Name = "lblDispExpiration";
            this.lblDispExpiration.Size = new System.Drawing.Size(70, 17);
            this.lblDispExpiration.TabIndex = 39;
            this.lblDispExpiration.Text = "情報提供";
            //
            // lblExpirationTitle
            //
            this.lblExpirationTitle.AutoSize = true;
            this.lblExpirationTitle.Location = new System.Drawing.Point(6, 5);
            this.lblExpirationTitle.Name = "lblExpirationTitle";
            this.lblExpirationTitle.Size = new System.Drawing.Size(70, 17);
            this.lblExpirationTitle.TabIndex = 35;
            this.lblExpirationTitle.Text = "情報提供";
            //
            // pnlExpirationTime
            //
            this.pnlExpirationTime.Controls.Add(this.lblExpirationTime);
            this.pnlExpirationTime.Location = new System.Drawing.Point(0, 161);
            this.pnlExpirationTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpirationTime.Name = "pnlExpirationTime";
            this.pnlExpirationTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlExpirationTime.Size = new System.Drawing.Size(180, 22);
            this.pnlExpirationTime.TabIndex = 39;
            //
            // lblExpirationTime
            //
            this.lblExpirationTime.AutoSize = true;
            this.lblExpirationTime.Location = new System.Drawing.Point(85, 5);
            this.lblExpirationTime.Name = "lblExpirationTime";
            this.lblExpirationTime.Size = new System.Drawing.Size(39, 17);
            this.lblExpirationTime.TabIndex = 35;
            this.lblExpirationTime.Text = "00:00";
            //
            // pnRepeatTime
            //
            this.pnRepeatTime.Controls.Add(this.lblRepeatEnd);
            this.pnRepeatTime.Controls.Add(this.lblRepeatEndTitle);
            this.pnRepeatTime.Controls.Add(this.lblRepeatStart);
            this.pnRepeatTime.Controls.Add(this.lblRepeatStartTitle);
            this.pnRepeatTime.Controls.Add(this.lblRepeatTime);
            this.pnRepeatTime.Controls.Add(this.lblRepeatTimeTitle);
            this.pnRepeatTime.Location = new System.Drawing.Point(0, 183);
            this.pnRepeatTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnRepeatTime.Name = "pnRepeatTime";
            this.pnRepeatTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnRepeatTime.Size = new System.Drawing.Size(180, 69);
            this.pnRepeatTime.TabIndex = 39;
            //
            // lblRepeatTime
            //
            this.lblRepeatTime.AutoSize = true;
            this.lblRepeatTime.Location = new System.Drawing.Point(85, 5);
            this.lblRepeatTime.Name = "lblRepeatTime";
            this.lblRepeatTime.Size = new System.Drawing.Size(38, 17);
            this.lblRepeatTime.TabIndex = 35;
            this.lblRepeatTime.Text = "0000:00:00";
            //
            // lblRepeatTimeTitle
            //
            this.lblRepeatTimeTitle.AutoSize = true;
            this.lblRepeatTimeTitle.Location = new System.Drawing.Point(6, 5);
            this.lblRepeatTimeTitle.Name = "lblRepeatTimeTitle";
            this.lblRepeatTimeTitle.Size = new System.Drawing.Size(71, 17);
            this.lblRepeatTimeTitle.TabIndex = 37;
            this.lblRepeatTimeTitle.Text = "指定時刻";
            //
            // lblRepeatStart
            //
            this.lblRepeatStart.AutoSize = true;
            this.lblRepeatStart.Location = new System.Drawing.Point(85, 26);
            this.lblRepeatStart.Name = "lblRepeatStart";
            this.lblRepeatStart.Size = new System.Drawing.Size(38, 17);
            this.lblRepeatStart.TabIndex = 38;
            this.lblRepeatStart.Text = "0000:00:00";
            //
            // lblRepeatStartTitle
            //
            this.lblRepeatStartTitle.AutoSize = true;
            this.lblRepeatStartTitle.Location = new System.Drawing.Point(6, 26);
            this.lblRepeatStartTitle.Name = "lblRepeatStartTitle";
            this.lblRepeatStartTitle.Size = new System.Drawing.Size(71, 17);
            this.lblRepeatStartTitle.TabIndex = 39;
            this.lblRepeatStartTitle.Text = "指定時刻";
            //
            // lblRepeatEnd
            //
            this.lblRepeatEnd.AutoSize = true;
            this.lblRepeatEnd.Location = new System.Drawing.Point(85, 47);
            this.lblRepeatEnd.Name = "lblRepeatEnd";
            this.lblRepeatEnd.Size = new System.Drawing.Size(38, 17);
            this.lblRepeatEnd.TabIndex = 40;
            this.lblRepeatEnd.Text = "0000:00:00";
            //
            // lblRepeatEndTitle
            //
            this.lblRepeatEndTitle.AutoSize = true;
            this.lblRepeatEndTitle.Location = new System.Drawing.Point(6, 47);
            this.lblRepeatEndTitle.Name = "lblRepeatEndTitle";
            this.lblRepeatEndTitle.Size = new System.Drawing.Size(71, 17);
            this.lblRepeatEndTitle.TabIndex = 41;
            this.lblRepeatEndTitle.Text = "指定時刻";
            //
            // CtrlConfirmCommon
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.flPanelContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlConfirmCommon";
            this.Size = new System.Drawing.Size(180, 252);
            this.Load += new System.EventHandler(this.CtrlCommon_Load);
            this.flPanelContainer.ResumeLayout(false);
            this.sellBuyPanel.ResumeLayout(false);
            this.sellBuyPanel.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.pnlTriggerPrice.ResumeLayout(false);
            this.pnlTriggerPrice.PerformLayout();
            this.panelLimt_StopLoss.ResumeLayout(false);
            this.panelLimt_StopLoss.PerformLayout();
            this.panel_SpecTime.ResumeLayout(false);
            this.panel_SpecTime.PerformLayout();
            this.panel_Expiration.ResumeLayout(false);
            this.panel_Expiration.PerformLayout();
            this.pnlExpirationTime.ResumeLayout(false);
            this.pnlExpirationTime.PerformLayout();
            this.pnRepeatTime.ResumeLayout(false);
            this.pnRepeatTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
