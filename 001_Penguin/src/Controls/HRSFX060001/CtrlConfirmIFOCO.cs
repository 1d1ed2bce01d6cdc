/*
 * Builds a confirmation view for an IF-OCO order. The IF leg is shown through a CtrlConfirmCommon,
 * and the two OCO legs are shown side by side in label panels. When the control's Load event
 * fires, Init picks the three legs out of the parent dialog's OpenOrderData by sub ID, stores them
 * in fields, and then calls ShowOCOData to fill the OCO labels. ApplyLanguage sets every caption
 * from the Languages.Order resources and reads the same fields, so its rate captions and OCO2
 * expiration text depend on whether Init has already run. Theme colors and fonts are applied once
 * in the constructor, after the designer layout is built.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Setting = Penguin.AppCode.Data.Setting;
using Penguin.Dialogs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX060001
{
    /// <summary>
    /// Hosted by the HRSFX060001 dialog, which supplies both the order list and the culture used
    /// for resource lookups.
    /// </summary>
    public class CtrlConfirmIFOCO : ControlBase
    {
        /// <summary>
        /// Sub IDs 13, 14 and 15 select the IF, first OCO and second OCO legs from the order list;
        /// the other constants are compared against SellBuyType and ExeCondition codes.
        /// </summary>
        private const int SubIdIf = 13;
        private const int SubIdOco1 = 14;
        private const int SubIdOco2 = 15;
        private const int SellBuySell = 2;
        private const int ExeConditionLimit = 3;
        private const int ExeConditionOpenMarket = 17;

        private CtrlConfirmCommon m_CtrlCommon;
        /// <summary>
        /// Each leg field stays null until Init finds a matching sub ID, and ApplyLanguage checks
        /// the OCO fields for null for that reason.
        /// </summary>
        private OrderData m_IfData;
        private OrderData m_OCO1Data;
        private OrderData m_OCO2Data;


        private Penguin.Dialogs.HRSFX060001 _parentForm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flPanelMain;
        private System.Windows.Forms.FlowLayoutPanel flPanelIFDoneContainer;
        private System.Windows.Forms.FlowLayoutPanel flPanelOCOContainer;
        private System.Windows.Forms.Label lblOCO1RateTitle;
        private System.Windows.Forms.Label lblOCO1DispExpiration;
        private System.Windows.Forms.Label lblOCO1ExpirationTitle;
        private System.Windows.Forms.Label lblOCO1DispExeCondition;
        private System.Windows.Forms.Label lblOCO1ExeConditionTitle;
        private System.Windows.Forms.Label lblOCO1SellBuyTitle;
        private System.Windows.Forms.Label lblOCO2TrailTitle;
        private System.Windows.Forms.Label lblOCO2DispExpiration;
        private System.Windows.Forms.Label lblOCO2ExpirationTitle;
        private System.Windows.Forms.Label lblOCO2ExeConditionTitle;
        private System.Windows.Forms.Label lblOCO2SellBuyTitle;
        private System.Windows.Forms.Label lblOCO1DispRate;
        private System.Windows.Forms.Label lblOCO2DispRateOrTrail;
        private System.Windows.Forms.Label lblOCO2DispExeCondition;
        private System.Windows.Forms.Label lblOCO2RateTitle;
        private System.Windows.Forms.Label IFTitleLabel;
        private System.Windows.Forms.Label OCO1TitleLabel;
        private System.Windows.Forms.Label OCO2TitleLabel;
        private System.Windows.Forms.PictureBox sellBuyOCO1Picture;
        private System.Windows.Forms.PictureBox sellBuyOCO2Picture;
        private System.Windows.Forms.Label lblPipOco1;
        private System.Windows.Forms.Label lblPipOco2;
        private Penguin.Controls.CustomControl.CustomPanel panelIfContainer;
        private Penguin.Controls.CustomControl.CustomPanel panelOCO1;
        private Penguin.Controls.CustomControl.CustomPanel panelOCO2;

        /// <summary>
        /// InitializeComponent must run before SetThemes, because SetThemes writes to panels and
        /// labels that only exist once the designer code has created them.
        /// </summary>
        public CtrlConfirmIFOCO(Penguin.Dialogs.HRSFX060001 parentForm)
        {
            this._parentForm = parentForm;
            this.InitializeComponent();
            this.SetThemes();
        }

        // ﾒｿｯﾄﾞ
        private void Init()
        {
            // 自動ｻｲｽﾞ
            this.panelIfContainer.AutoSize = true;
            // GrowAndShrink lets the IF container take whatever size the CtrlConfirmCommon added
            // below needs.
            this.panelIfContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelIfContainer.Controls.Add(this.m_CtrlCommon);

            // OpenOrderData must be set on the parent before Load; a null list only leaves all
            // three legs unset.
            List<OrderData> lstOrderData = this._parentForm.OpenOrderData.LstOrderData;

            if (lstOrderData != null)
            {

                // 注文ﾃﾞｰﾀ1取得
                var index1 = lstOrderData.FindIndex(item => item.OrderSubID == SubIdIf);
                // FindIndex returns the first match, so with duplicate sub IDs the earliest entry
                // wins, and -1 leaves the field null.
                if (index1 >= 0)
                {
                    this.m_IfData = lstOrderData[index1];
                }

                // 注文ﾃﾞｰﾀ2取得
                var index2 = lstOrderData.FindIndex(item => item.OrderSubID == SubIdOco1);
                if (index2 >= 0)
                {
                    this.m_OCO1Data = lstOrderData[index2];
                }

                // 注文ﾃﾞｰﾀ2-1取得
                var index2_1 = lstOrderData.FindIndex(item => item.OrderSubID == SubIdOco2);
                if (index2_1 >= 0)
                {
                    this.m_OCO2Data = lstOrderData[index2_1];
                }
            }

            // The IF summary is built only when an IF leg was found, using the parent dialog's
            // culture.
            if (this.m_IfData != null)
            {
                this.m_CtrlCommon = new CtrlConfirmCommon(this.m_IfData, this._parentForm.Culture);
                this.panelIfContainer.Controls.Add(this.m_CtrlCommon);
            }

            // ShowOCOData reads both legs without null checks, so it runs only when both exist;
            // otherwise the OCO panels keep their designer placeholder text.
            if (this.m_OCO1Data != null && this.m_OCO2Data != null)
            {
                this.ShowOCOData();
            }

        }

        /// <summary>
        /// Fills both OCO panels from m_OCO1Data and m_OCO2Data, which Init has checked are
        /// non-null. Both sell/buy pictures follow OCO1's SellBuyType alone: a value of 2 shows the
        /// sell image on both panels, and any other value shows the buy image.
        /// </summary>
        private void ShowOCOData()
        {
            // 売買区分
            if (this.m_OCO1Data.SellBuyType == SellBuySell)
            {
                // 売／買
                this.sellBuyOCO1Picture.Image = this.sellBuyOCO2Picture.Image = Setting.ColorSetting.getSellImageDefault();
            }
            else
            {
                this.sellBuyOCO1Picture.Image = this.sellBuyOCO2Picture.Image = Setting.ColorSetting.getBuyImageDefault();
            }

            //発注ｺﾝﾄﾛｰﾙの1行目にpip表示「OCO1」
            if (string.IsNullOrEmpty(this.m_OCO1Data.PipSpread))
            {
                this.lblOCO1DispRate.Text = this.m_OCO1Data.Rate;
            }
            else
            {
                this.lblOCO1DispRate.Text = this.m_OCO1Data.PipSpread;
            }

            // Whatever the branch above wrote, this check sets the final OCO1 text. When Rate and
            // Trail are both empty, the PipSpread value is shown under the pip caption; otherwise
            // Rate is shown under the rate caption. For example, Rate "" with Trail "" and
            // PipSpread "5" shows 5 with lblPipOco1 visible.
            if (string.IsNullOrEmpty(this.m_OCO1Data.Rate) && string.IsNullOrEmpty(this.m_OCO1Data.Trail))
            {
                this.lblOCO1DispRate.Text = this.m_OCO1Data.PipSpread;
                this.lblPipOco1.Visible = true;
                this.lblOCO1RateTitle.Visible = false;

            }
            else
            {
                this.lblOCO1DispRate.Text = this.m_OCO1Data.Rate;
                this.lblPipOco1.Visible = false;
                this.lblOCO1RateTitle.Visible = true;
            }






            // 執行条件
            if (this.m_OCO1Data.ExeCondition != ExeConditionOpenMarket)
            {
                // Any condition other than 17 is looked up by code in Common.dicOrderType. Code 17
                // instead takes resource text chosen by sell or buy: a sell leg (2) gets
                // OrderTypeCondition_10, and any other value gets OrderTypeCondition_1, both in
                // the parent's culture.
                this.lblOCO1DispExeCondition.Text = Common.dicOrderType[this.m_OCO1Data.ExeCondition];
            }
            else
            {
                ResourceManager resource = new ResourceManager(typeof(Languages.Order));
                if (this.m_OCO1Data.SellBuyType == SellBuySell)
                {
                    this.lblOCO1DispExeCondition.Text = resource.GetString("OrderTypeCondition_10", this._parentForm.Culture);

                }
                else
                {
                    this.lblOCO1DispExeCondition.Text = resource.GetString("OrderTypeCondition_1", this._parentForm.Culture);

                }
            }

            // 有効期限
            this.lblOCO1DispExpiration.Text = Common.dicExpiration[this.m_OCO1Data.ExpirationType];

            // The OCO2 condition label is written only when its code has an entry in dicOrderType;
            // otherwise it keeps its previous text.
            if (Common.dicOrderType.ContainsKey(this.m_OCO2Data.ExeCondition))
            {
                // 執行条件
                if (this.m_OCO2Data.ExeCondition != ExeConditionOpenMarket)
                {
                    this.lblOCO2DispExeCondition.Text = Common.dicOrderType[this.m_OCO2Data.ExeCondition];
                }
                else
                {
                    ResourceManager resource = new ResourceManager(typeof(Languages.Order));
                    if (this.m_OCO2Data.SellBuyType == SellBuySell)
                    {
                        this.lblOCO2DispExeCondition.Text = resource.GetString("OrderTypeCondition_10", this._parentForm.Culture);

                    }
                    else
                    {
                        this.lblOCO2DispExeCondition.Text = resource.GetString("OrderTypeCondition_1", this._parentForm.Culture);

                    }
                }

            }



            // OCO2
            if (this.m_OCO2Data.ExeCondition == ExeConditionLimit
                                                || this.m_OCO2Data.ExeCondition == ExeConditionOpenMarket)
            {
                // Limit (3) and open-market (17) legs never show a trail. When Rate is empty, the
                // pip caption and PipSpread are shown; otherwise the rate caption and Rate are
                // shown.
                this.lblOCO2RateTitle.Visible = true;
                this.lblOCO2TrailTitle.Visible = false; ;


                if (string.IsNullOrEmpty(this.m_OCO2Data.PipSpread))
                {
                    this.lblOCO2DispRateOrTrail.Text = this.m_OCO2Data.Rate;

                }
                else
                {
                    this.lblOCO2DispRateOrTrail.Text = this.m_OCO2Data.PipSpread;
                }

                if (string.IsNullOrEmpty(this.m_OCO2Data.Rate))
                {
                    this.lblOCO2RateTitle.Visible = false;
                    this.lblOCO2TrailTitle.Visible = false;
                    this.lblPipOco2.Visible = true;
                    this.lblOCO2DispRateOrTrail.Text = this.m_OCO2Data.PipSpread;
                }
                else
                {
                    this.lblOCO2RateTitle.Visible = true;
                    this.lblOCO2TrailTitle.Visible = false;
                    this.lblPipOco2.Visible = false;
                    this.lblOCO2DispRateOrTrail.Text = this.m_OCO2Data.Rate;

                }



            }
            else
            {
                // The trail caption is the starting point here; the checks below settle the final
                // caption and text.
                this.lblOCO2RateTitle.Visible = false;
                this.lblOCO2TrailTitle.Visible = true;

                if (string.IsNullOrEmpty(this.m_OCO2Data.PipSpread))
                {
                    this.lblOCO2DispRateOrTrail.Text = this.m_OCO2Data.Trail;

                }
                else
                {
                    this.lblOCO2DispRateOrTrail.Text = this.m_OCO2Data.PipSpread;
                }

                // Precedence is Trail, then Rate, then PipSpread. For example, with Trail empty
                // and Rate "1.25", the label shows 1.25 under the rate caption, with the trail and
                // pip captions hidden.
                if (!string.IsNullOrEmpty(this.m_OCO2Data.Trail))
                {
                    this.lblOCO2DispRateOrTrail.Text = this.m_OCO2Data.Trail;
                    this.lblOCO2RateTitle.Visible = false;
                    this.lblOCO2TrailTitle.Visible = true;
                    this.lblPipOco2.Visible = false;

                }
                else if (!string.IsNullOrEmpty(this.m_OCO2Data.Rate))
                {
                    this.lblOCO2DispRateOrTrail.Text = this.m_OCO2Data.Rate;
                    this.lblOCO2RateTitle.Visible = true;
                    this.lblOCO2TrailTitle.Visible = false;
                    this.lblPipOco2.Visible = false;

                }
                else
                {
                    this.lblOCO2DispRateOrTrail.Text = this.m_OCO2Data.PipSpread;
                    this.lblOCO2RateTitle.Visible = false;
                    this.lblOCO2TrailTitle.Visible = false;
                    this.lblPipOco2.Visible = true;

                }

            }


            // 有効期限
            this.lblOCO2DispExpiration.Text = Common.dicExpiration[this.m_OCO2Data.ExpirationType];
        }

        //テーマ色フォント設定
        private void SetThemes()
        {
            // ThemeStore is read through its shared instance on each line.
            this.BackColor = ThemeStore.GetInstance().BackColor;//背景色
            // The labels inside the two OCO panels pick up this font and color through WinForms
            // ambient inheritance, since the designer sets neither on them.
            this.panelOCO1.Font = this.panelOCO2.Font = this.IFTitleLabel.Font = ThemeStore.GetInstance().BaseFont;
            this.panelOCO1.ForeColor = this.panelOCO2.ForeColor = this.IFTitleLabel.ForeColor = ThemeStore.GetInstance().TextColor;


        }


        /// <summary>
        /// Captions come from the Languages.Order resources in the given culture. The IF summary,
        /// when it exists, is relocalized through its own ApplyLanguage.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)

        {
            base.ApplyLanguage(info);
            if (this.m_CtrlCommon != null)
            {
                this.m_CtrlCommon.ApplyLanguage(info);
            }
            // A new ResourceManager is created on each call; ShowOCOData also creates its own when
            // it needs open-market text.
            System.Resources.ResourceManager resMan = new System.Resources.ResourceManager(typeof(Languages.Order));
            this.IFTitleLabel.Text = resMan.GetString("OrderItems_IF", info);
            this.OCO1TitleLabel.Text = resMan.GetString("OrderItems_OCO1", info);
            this.OCO2TitleLabel.Text = resMan.GetString("OrderItems_OCO2", info);
            this.lblOCO1SellBuyTitle.Text = resMan.GetString("OrderItem_SellBuy", info);
            this.lblOCO1ExeConditionTitle.Text = resMan.GetString("OrderItem_OrderCondition", info);
            this.lblOCO1RateTitle.Text = resMan.GetString("OrderItem_Rate", info);
            this.lblOCO1ExpirationTitle.Text = resMan.GetString("OrderItem_Expiration", info);
            // Until Init has found an OCO leg, that leg's rate caption is used.
            if (this.m_OCO1Data == null || string.IsNullOrEmpty(this.m_OCO1Data.PipSpread))
            {
                this.lblOCO1RateTitle.Text = resMan.GetString("OrderItem_Rate", info);
            }
            else
            {
                this.lblOCO1RateTitle.Text = resMan.GetString("OrderItem_PipSpread", info);
            }
            this.lblOCO2SellBuyTitle.Text = resMan.GetString("OrderItem_SellBuy", info);
            this.lblOCO2ExeConditionTitle.Text = resMan.GetString("OrderItem_OrderCondition", info);
            this.lblOCO2RateTitle.Text = resMan.GetString("OrderItem_Rate", info);
            this.lblOCO2ExpirationTitle.Text = resMan.GetString("OrderItem_Expiration", info);
            this.lblOCO2TrailTitle.Text = resMan.GetString("OrderItem_OrderCondition_StopTrail", info);
            // The special expiration text appears only while no OCO2 leg is loaded; once one is
            // loaded, the dictionary text written by ShowOCOData is left in place.
            if (this.m_OCO2Data == null)
            {
                this.lblOCO2DispExpiration.Text = resMan.GetString("OrderItem_ExpirationDate_Special", info);
            }
            // Both pip labels share one caption. They sit at the same point as the rate and trail
            // captions, and ShowOCOData's visibility toggles decide which one is seen.
            this.lblPipOco1.Text = resMan.GetString("OrderItem_SpreadStlPrice", info);
            this.lblPipOco2.Text = resMan.GetString("OrderItem_SpreadStlPrice", info);
            // This overrides the caption set a few lines above: when OCO2 carries a PipSpread, its
            // rate caption reads as pip spread instead of rate.
            if (this.m_OCO2Data == null || string.IsNullOrEmpty(this.m_OCO2Data.PipSpread))
            {
                this.lblOCO2RateTitle.Text = resMan.GetString("OrderItem_Rate", info);
            }
            else
            {
                this.lblOCO2RateTitle.Text = resMan.GetString("OrderItem_PipSpread", info);
            }






        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the order list is read the first time the
        /// control is loaded, not in the constructor.
        /// </summary>
        private void IFOCO_Load(object sender, EventArgs e)
        {
            this.Init();
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose; the base call then
        /// releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. flPanelMain stacks the IF container above the OCO container. The OCO
        /// container flows left to right, so panelOCO2 sits at x = 194, which is panelOCO1's 180
        /// width plus its own 14 left margin. The rate caption, trail caption and pip label in each
        /// OCO panel share the point (6, 74), so only their Visible flags decide which caption is
        /// seen.
        /// </summary>
        private void InitializeComponent()
        {
            this.flPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelIFDoneContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.IFTitleLabel = new System.Windows.Forms.Label();
            this.panelIfContainer = new Penguin.Controls.CustomControl.CustomPanel();
            this.flPanelOCOContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO1 = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblPipOco1 = new System.Windows.Forms.Label();
            this.sellBuyOCO1Picture = new System.Windows.Forms.PictureBox();
            this.OCO1TitleLabel = new System.Windows.Forms.Label();
            this.lblOCO1DispRate = new System.Windows.Forms.Label();
            this.lblOCO1RateTitle = new System.Windows.Forms.Label();
            this.lblOCO1DispExpiration = new System.Windows.Forms.Label();
            this.lblOCO1ExpirationTitle = new System.Windows.Forms.Label();
            this.lblOCO1DispExeCondition = new System.Windows.Forms.Label();
            this.lblOCO1ExeConditionTitle = new System.Windows.Forms.Label();
            this.lblOCO1SellBuyTitle = new System.Windows.Forms.Label();
            this.panelOCO2 = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblPipOco2 = new System.Windows.Forms.Label();
            this.sellBuyOCO2Picture = new System.Windows.Forms.PictureBox();
            this.OCO2TitleLabel = new System.Windows.Forms.Label();
            this.lblOCO2RateTitle = new System.Windows.Forms.Label();
            this.lblOCO2DispRateOrTrail = new System.Windows.Forms.Label();
            this.lblOCO2DispExeCondition = new System.Windows.Forms.Label();
            this.lblOCO2TrailTitle = new System.Windows.Forms.Label();
            this.lblOCO2DispExpiration = new System.Windows.Forms.Label();
            this.lblOCO2ExpirationTitle = new System.Windows.Forms.Label();
            this.lblOCO2ExeConditionTitle = new System.Windows.Forms.Label();
            this.lblOCO2SellBuyTitle = new System.Windows.Forms.Label();
            this.flPanelMain.SuspendLayout();
            this.flPanelIFDoneContainer.SuspendLayout();
            this.flPanelOCOContainer.SuspendLayout();
            this.panelOCO1.SuspendLayout();
            this.panelOCO2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flPanelMain
            // 
            this.flPanelMain.AutoSize = true;
            this.flPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelMain.Controls.Add(this.flPanelIFDoneContainer);
            this.flPanelMain.Controls.Add(this.flPanelOCOContainer);
            this.flPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelMain.Location = new System.Drawing.Point(0, 0);
            this.flPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Size = new System.Drawing.Size(380, 200);
            this.flPanelMain.TabIndex = 0;
            // 
            // flPanelIFDoneContainer
            // 
            this.flPanelIFDoneContainer.AutoSize = true;
            this.flPanelIFDoneContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelIFDoneContainer.Controls.Add(this.IFTitleLabel);
            this.flPanelIFDoneContainer.Controls.Add(this.panelIfContainer);
            this.flPanelIFDoneContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelIFDoneContainer.Location = new System.Drawing.Point(0, 0);
            this.flPanelIFDoneContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelIFDoneContainer.Name = "flPanelIFDoneContainer";
            this.flPanelIFDoneContainer.Size = new System.Drawing.Size(180, 81);
            this.flPanelIFDoneContainer.TabIndex = 0;
            // 
            // IFTitleLabel
            // 
            this.IFTitleLabel.AutoSize = true;
            this.IFTitleLabel.Location = new System.Drawing.Point(6, 7);
            this.IFTitleLabel.Margin = new System.Windows.Forms.Padding(6, 7, 3, 7);
            this.IFTitleLabel.Name = "IFTitleLabel";
            this.IFTitleLabel.Size = new System.Drawing.Size(19, 17);
            this.IFTitleLabel.TabIndex = 60;
            this.IFTitleLabel.Text = "IF";
            // 
            // panelIfContainer
            // 
            this.panelIfContainer.Location = new System.Drawing.Point(0, 31);
            this.panelIfContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelIfContainer.Name = "panelIfContainer";
            this.panelIfContainer.Size = new System.Drawing.Size(180, 50);
            this.panelIfContainer.TabIndex = 1;
            // 
            // flPanelOCOContainer
            // 
            this.flPanelOCOContainer.AutoSize = true;
            this.flPanelOCOContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelOCOContainer.Controls.Add(this.panelOCO1);
            this.flPanelOCOContainer.Controls.Add(this.panelOCO2);
            this.flPanelOCOContainer.Location = new System.Drawing.Point(0, 82);
            this.flPanelOCOContainer.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.flPanelOCOContainer.Name = "flPanelOCOContainer";
            this.flPanelOCOContainer.Size = new System.Drawing.Size(380, 118);
            this.flPanelOCOContainer.TabIndex = 2;
            // 
            // panelOCO1
            // 
            this.panelOCO1.Controls.Add(this.lblPipOco1);
            this.panelOCO1.Controls.Add(this.sellBuyOCO1Picture);
            this.panelOCO1.Controls.Add(this.OCO1TitleLabel);
            this.panelOCO1.Controls.Add(this.lblOCO1DispRate);
            this.panelOCO1.Controls.Add(this.lblOCO1RateTitle);
            this.panelOCO1.Controls.Add(this.lblOCO1DispExpiration);
            this.panelOCO1.Controls.Add(this.lblOCO1ExpirationTitle);
            this.panelOCO1.Controls.Add(this.lblOCO1DispExeCondition);
            this.panelOCO1.Controls.Add(this.lblOCO1ExeConditionTitle);
            this.panelOCO1.Controls.Add(this.lblOCO1SellBuyTitle);
            this.panelOCO1.Location = new System.Drawing.Point(0, 0);
            this.panelOCO1.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1.Name = "panelOCO1";
            this.panelOCO1.Size = new System.Drawing.Size(180, 118);
            this.panelOCO1.TabIndex = 2;
            // 
            // lblPipOco1
            // 
            this.lblPipOco1.AutoSize = true;
            this.lblPipOco1.Location = new System.Drawing.Point(6, 74);
            this.lblPipOco1.Name = "lblPipOco1";
            this.lblPipOco1.Size = new System.Drawing.Size(38, 17);
            this.lblPipOco1.TabIndex = 61;
            this.lblPipOco1.Text = "Rate";
            // 
            // sellBuyOCO1Picture
            // 
            this.sellBuyOCO1Picture.Location = new System.Drawing.Point(90, 25);
            this.sellBuyOCO1Picture.Name = "sellBuyOCO1Picture";
            this.sellBuyOCO1Picture.Size = new System.Drawing.Size(22, 22);
            this.sellBuyOCO1Picture.TabIndex = 60;
            this.sellBuyOCO1Picture.TabStop = false;
            // 
            // OCO1TitleLabel
            // 
            this.OCO1TitleLabel.AutoSize = true;
            this.OCO1TitleLabel.Location = new System.Drawing.Point(6, 7);
            this.OCO1TitleLabel.Name = "OCO1TitleLabel";
            this.OCO1TitleLabel.Size = new System.Drawing.Size(47, 17);
            this.OCO1TitleLabel.TabIndex = 59;
            this.OCO1TitleLabel.Text = "OCO1";
            // 
            // lblOCO1DispRate
            // 
            this.lblOCO1DispRate.AutoSize = true;
            this.lblOCO1DispRate.Location = new System.Drawing.Point(85, 74);
            this.lblOCO1DispRate.Name = "lblOCO1DispRate";
            this.lblOCO1DispRate.Size = new System.Drawing.Size(46, 17);
            this.lblOCO1DispRate.TabIndex = 58;
            this.lblOCO1DispRate.Text = "DispRate";
            // 
            // lblOCO1RateTitle
            // 
            this.lblOCO1RateTitle.AutoSize = true;
            this.lblOCO1RateTitle.Location = new System.Drawing.Point(6, 74);
            this.lblOCO1RateTitle.Name = "lblOCO1RateTitle";
            this.lblOCO1RateTitle.Size = new System.Drawing.Size(38, 17);
            this.lblOCO1RateTitle.TabIndex = 57;
            this.lblOCO1RateTitle.Text = "Rate";
            // 
            // lblOCO1DispExpiration
            // 
            this.lblOCO1DispExpiration.AutoSize = true;
            this.lblOCO1DispExpiration.Location = new System.Drawing.Point(85, 96);
            this.lblOCO1DispExpiration.Name = "lblOCO1DispExpiration";
            this.lblOCO1DispExpiration.Size = new System.Drawing.Size(37, 17);
            this.lblOCO1DispExpiration.TabIndex = 36;
            this.lblOCO1DispExpiration.Text = "DispExpiration";
            // 
            // lblOCO1ExpirationTitle
            // 
            this.lblOCO1ExpirationTitle.AutoSize = true;
            this.lblOCO1ExpirationTitle.Location = new System.Drawing.Point(6, 96);
            this.lblOCO1ExpirationTitle.Name = "lblOCO1ExpirationTitle";
            this.lblOCO1ExpirationTitle.Size = new System.Drawing.Size(70, 17);
            this.lblOCO1ExpirationTitle.TabIndex = 35;
            this.lblOCO1ExpirationTitle.Text = "Expiration";
            // 
            // lblOCO1DispExeCondition
            // 
            this.lblOCO1DispExeCondition.AutoSize = true;
            this.lblOCO1DispExeCondition.Location = new System.Drawing.Point(85, 52);
            this.lblOCO1DispExeCondition.Name = "lblOCO1DispExeCondition";
            this.lblOCO1DispExeCondition.Size = new System.Drawing.Size(95, 17);
            this.lblOCO1DispExeCondition.TabIndex = 56;
            this.lblOCO1DispExeCondition.Text = "DispExeCondition";
            // 
            // lblOCO1ExeConditionTitle
            // 
            this.lblOCO1ExeConditionTitle.AutoSize = true;
            this.lblOCO1ExeConditionTitle.Location = new System.Drawing.Point(6, 52);
            this.lblOCO1ExeConditionTitle.Name = "lblOCO1ExeConditionTitle";
            this.lblOCO1ExeConditionTitle.Size = new System.Drawing.Size(67, 17);
            this.lblOCO1ExeConditionTitle.TabIndex = 49;
            this.lblOCO1ExeConditionTitle.Text = "Condition";
            // 
            // lblOCO1SellBuyTitle
            // 
            this.lblOCO1SellBuyTitle.AutoSize = true;
            this.lblOCO1SellBuyTitle.Location = new System.Drawing.Point(6, 30);
            this.lblOCO1SellBuyTitle.Name = "lblOCO1SellBuyTitle";
            this.lblOCO1SellBuyTitle.Size = new System.Drawing.Size(55, 17);
            this.lblOCO1SellBuyTitle.TabIndex = 50;
            this.lblOCO1SellBuyTitle.Text = "Sell/Buy";
            // 
            // panelOCO2
            // 
            this.panelOCO2.Controls.Add(this.lblPipOco2);
            this.panelOCO2.Controls.Add(this.sellBuyOCO2Picture);
            this.panelOCO2.Controls.Add(this.OCO2TitleLabel);
            this.panelOCO2.Controls.Add(this.lblOCO2RateTitle);
            this.panelOCO2.Controls.Add(this.lblOCO2DispRateOrTrail);
            this.panelOCO2.Controls.Add(this.lblOCO2DispExeCondition);
            this.panelOCO2.Controls.Add(this.lblOCO2TrailTitle);
            this.panelOCO2.Controls.Add(this.lblOCO2DispExpiration);
            this.panelOCO2.Controls.Add(this.lblOCO2ExpirationTitle);
            this.panelOCO2.Controls.Add(this.lblOCO2ExeConditionTitle);
            this.panelOCO2.Controls.Add(this.lblOCO2SellBuyTitle);
            this.panelOCO2.Location = new System.Drawing.Point(194, 0);
            this.panelOCO2.Margin = new System.Windows.Forms.Padding(14, 0, 6, 0);
            this.panelOCO2.Name = "panelOCO2";
            this.panelOCO2.Size = new System.Drawing.Size(180, 118);
            this.panelOCO2.TabIndex = 3;
            // 
            // lblPipOco2
            // 
            this.lblPipOco2.AutoSize = true;
            this.lblPipOco2.Location = new System.Drawing.Point(6, 74);
            this.lblPipOco2.Name = "lblPipOco2";
            this.lblPipOco2.Size = new System.Drawing.Size(38, 17);
            this.lblPipOco2.TabIndex = 64;
            this.lblPipOco2.Text = "Rate";
            // 
            // sellBuyOCO2Picture
            // 
            this.sellBuyOCO2Picture.Location = new System.Drawing.Point(90, 25);
            this.sellBuyOCO2Picture.Name = "sellBuyOCO2Picture";
            this.sellBuyOCO2Picture.Size = new System.Drawing.Size(22, 22);
            this.sellBuyOCO2Picture.TabIndex = 63;
            this.sellBuyOCO2Picture.TabStop = false;
            // 
            // OCO2TitleLabel
            // 
            this.OCO2TitleLabel.AutoSize = true;
            this.OCO2TitleLabel.Location = new System.Drawing.Point(6, 7);
            this.OCO2TitleLabel.Name = "OCO2TitleLabel";
            this.OCO2TitleLabel.Size = new System.Drawing.Size(47, 17);
            this.OCO2TitleLabel.TabIndex = 62;
            this.OCO2TitleLabel.Text = "OCO2";
            // 
            // lblOCO2RateTitle
            // 
            this.lblOCO2RateTitle.AutoSize = true;
            this.lblOCO2RateTitle.Location = new System.Drawing.Point(6, 74);
            this.lblOCO2RateTitle.Name = "lblOCO2RateTitle";
            this.lblOCO2RateTitle.Size = new System.Drawing.Size(38, 17);
            this.lblOCO2RateTitle.TabIndex = 59;
            this.lblOCO2RateTitle.Text = "Rate";
            // 
            // lblOCO2DispRateOrTrail
            // 
            this.lblOCO2DispRateOrTrail.AutoSize = true;
            this.lblOCO2DispRateOrTrail.Location = new System.Drawing.Point(85, 74);
            this.lblOCO2DispRateOrTrail.Name = "lblOCO2DispRateOrTrail";
            this.lblOCO2DispRateOrTrail.Size = new System.Drawing.Size(90, 17);
            this.lblOCO2DispRateOrTrail.TabIndex = 61;
            this.lblOCO2DispRateOrTrail.Text = "DispRateOrTrail";
            // 
            // lblOCO2DispExeCondition
            // 
            this.lblOCO2DispExeCondition.AutoSize = true;
            this.lblOCO2DispExeCondition.Location = new System.Drawing.Point(85, 52);
            this.lblOCO2DispExeCondition.Name = "lblOCO2DispExeCondition";
            this.lblOCO2DispExeCondition.Size = new System.Drawing.Size(90, 17);
            this.lblOCO2DispExeCondition.TabIndex = 60;
            this.lblOCO2DispExeCondition.Text = "DispExeCondition";
            // 
            // lblOCO2TrailTitle
            // 
            this.lblOCO2TrailTitle.AutoSize = true;
            this.lblOCO2TrailTitle.Location = new System.Drawing.Point(6, 74);
            this.lblOCO2TrailTitle.Name = "lblOCO2TrailTitle";
            this.lblOCO2TrailTitle.Size = new System.Drawing.Size(36, 17);
            this.lblOCO2TrailTitle.TabIndex = 59;
            this.lblOCO2TrailTitle.Text = "Trail";
            // 
            // lblOCO2DispExpiration
            // 
            this.lblOCO2DispExpiration.AutoSize = true;
            this.lblOCO2DispExpiration.Location = new System.Drawing.Point(85, 96);
            this.lblOCO2DispExpiration.Name = "lblOCO2DispExpiration";
            this.lblOCO2DispExpiration.Size = new System.Drawing.Size(98, 17);
            this.lblOCO2DispExpiration.TabIndex = 36;
            this.lblOCO2DispExpiration.Text = "DispExpiration";
            // 
            // lblOCO2ExpirationTitle
            // 
            this.lblOCO2ExpirationTitle.AutoSize = true;
            this.lblOCO2ExpirationTitle.Location = new System.Drawing.Point(6, 96);
            this.lblOCO2ExpirationTitle.Name = "lblOCO2ExpirationTitle";
            this.lblOCO2ExpirationTitle.Size = new System.Drawing.Size(70, 17);
            this.lblOCO2ExpirationTitle.TabIndex = 35;
            this.lblOCO2ExpirationTitle.Text = "Expiration";
            // 
            // lblOCO2ExeConditionTitle
            // 
            this.lblOCO2ExeConditionTitle.AutoSize = true;
            this.lblOCO2ExeConditionTitle.Location = new System.Drawing.Point(6, 52);
            this.lblOCO2ExeConditionTitle.Name = "lblOCO2ExeConditionTitle";
            this.lblOCO2ExeConditionTitle.Size = new System.Drawing.Size(67, 17);
            this.lblOCO2ExeConditionTitle.TabIndex = 49;
            this.lblOCO2ExeConditionTitle.Text = "Condition";
            // 
            // lblOCO2SellBuyTitle
            // 
            this.lblOCO2SellBuyTitle.AutoSize = true;
            this.lblOCO2SellBuyTitle.Location = new System.Drawing.Point(6, 30);
            this.lblOCO2SellBuyTitle.Name = "lblOCO2SellBuyTitle";
            this.lblOCO2SellBuyTitle.Size = new System.Drawing.Size(55, 17);
            this.lblOCO2SellBuyTitle.TabIndex = 50;
            this.lblOCO2SellBuyTitle.Text = "Sell/Buy";
            // 
            // CtrlConfirmIFOCO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.flPanelMain);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlConfirmIFOCO";
            this.Size = new System.Drawing.Size(380, 200);
            this.Load += new System.EventHandler(this.IFOCO_Load);
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.flPanelIFDoneContainer.ResumeLayout(false);
            this.flPanelIFDoneContainer.PerformLayout();
            this.flPanelOCOContainer.ResumeLayout(false);
            this.panelOCO1.ResumeLayout(false);
            this.panelOCO1.PerformLayout();
            this.panelOCO2.ResumeLayout(false);
            this.panelOCO2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
