/*
 * Shows a read-only summary of one order, the first in the list it is given, in a WinForms
 * control. The constructor keeps that order and builds the designer controls. Init then fills the
 * sell/buy and execution-condition labels, chooses which detail panels appear with a switch on the
 * execution-condition code, and applies theme colours and fonts. ApplyLanguage sets the localized
 * title texts, and for condition 17 it also sets the execution-condition text, which Init leaves
 * blank. The detail panels are stacked in a top-down FlowLayoutPanel, so hidden panels take no
 * space and the panels below them move up.
 */
namespace Penguin.Controls.HRSFX064001
{
    #region
    public class CtrlConfirmPackageCloseNormal : ControlBase
    {
        /// <summary>
        /// インターネット通常注文クラス
        /// </summary>
        private Penguin.AppCode.Data.OrderData m_NormalData;

        /// <summary>
        /// デザイナー用の変数
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTrailTitle;
        private System.Windows.Forms.Label lblDispRate;
        /// <summary>
        /// Set by Init from the shared sell or buy text. A SellBuyType of 2 gives the sell text,
        /// and any other value gives the buy text.
        /// </summary>
        private System.Windows.Forms.Label lblDispSellBuy;
        /// <summary>
        /// Title bar whose inner Label gets its text in ApplyLanguage and its font in SetThemes.
        /// </summary>
        private UserControl2 userCtrlTitle;
        private System.Windows.Forms.Label lblExeConditionTitle;
        private System.Windows.Forms.Label lblSellBuyTitle;
        /// <summary>
        /// Top-down flow container holding the common, trigger, rate, trail, spec-time, expiration
        /// and expire-time panels in that order, so a hidden panel's row closes up.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer;
        private System.Windows.Forms.Label lblExpirationTitle;
        private System.Windows.Forms.Label lblSpecTimeTitle;
        private System.Windows.Forms.ToolTip toolTipCtrlNormalClose;
        private System.Windows.Forms.Label lblDispTrail;
        private System.Windows.Forms.Label lblRateTitle;
        /// <summary>
        /// Hour and minute of SpecTime, written only for execution conditions 10, 11 and 12.
        /// </summary>
        private System.Windows.Forms.Label lblDispTime;
        private System.Windows.Forms.Label lblDispDate;
        private System.Windows.Forms.Label lblDispExpiration;
        /// <summary>
        /// Starts empty because the designer gives it no text. It is filled from dicOrderType in
        /// Init, or from resources in ApplyLanguage when the condition is 17.
        /// </summary>
        private System.Windows.Forms.Label lblDispExeCondition;

        /// <summary>
        /// Only element 0 of the list is used. A null or empty list leaves m_NormalData null, so
        /// the control shows only themed titles and the designer's sample texts.
        /// </summary>
        public CtrlConfirmPackageCloseNormal(System.Collections.Generic.List<Penguin.AppCode.Data.OrderData> listOrderData)
        {
            if (listOrderData != null && listOrderData.Count > 0)
            {
                m_NormalData = listOrderData[0];
            }

            // Must run before Init, because Init and SetThemes write to the controls created here.
            InitializeComponent();

            //初期化実行
            Init();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            // With no order, the switch is skipped and every panel keeps its designer visibility.
            // Only the theme is applied.
            if (m_NormalData != null)
            {
                ///売買区分
                ///2022.05.26 表示指定変更
                if (2 == m_NormalData.SellBuyType)
                {
                    //売
                    lblDispSellBuy.Text = Penguin.AppCode.Common.SellTextValue;
                }
                else
                {
                    //買
                    lblDispSellBuy.Text = Penguin.AppCode.Common.BuyTextValue;
                }

                ///執行条件
                if (true == AppCode.Common.dicOrderType.ContainsKey(m_NormalData.ExeCondition) && 17 != m_NormalData.ExeCondition)
                {
                    // Runs only for codes found in dicOrderType and only when the code is not 17.
                    // For any other code the label stays empty.
                    lblDispExeCondition.Text = AppCode.Common.dicOrderType[m_NormalData.ExeCondition];
                }

                //執行条件ごとの表示非表示を設定する
                this.ShowHideControlByExeCondition(m_NormalData.ExeCondition);
            }

            // Runs whether or not an order was supplied.
            this.SetThemes();
        }

        /// <summary>
        /// 執行条件ごとに表示非表示を設定する
        /// </summary>
        /// <param name="exeCondition"></param>
        private void ShowHideControlByExeCondition(int exeCondition)
        {
            // The trigger-price panel is hidden first, and only cases 14, 15 and 16 show it again.
            // Every other listed case sets the five remaining panels itself.
            pnlTriggerPrice.Visible = false;
            switch (exeCondition)    // 注文 執行条件
            {
                // Condition 1 hides every detail panel, so only the common sell/buy and
                // execution-condition block remains.
                case 1:
                    panelLimit_Stop.Visible = false;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = false;
                    panelExpiration.Visible = false;
                    pnlExpireTime.Visible = false;
                    break;
                case 14:
                case 15:
                case 2:
                case 3:   //逆指値
                case 17:
                    // Codes 14 and 15 use the same rate and expiration layout as 2, 3 and 17, and
                    // also show the trigger price taken from activatePrice.
                    if (14 == exeCondition || 15 == exeCondition)
                    {
                        pnlTriggerPrice.Visible = true;
                        lblTriggerPrice.Text = m_NormalData.activatePrice;
                    }

                    panelLimit_Stop.Visible = true;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = false;
                    panelExpiration.Visible = true;
                    pnlExpireTime.Visible = false;

                    // Rate is a string and is shown without any formatting.
                    lblDispRate.Text = m_NormalData.Rate;

                    // Expiration type 8 shows only the date. Type 6 shows the date and also
                    // reveals the time panel. Types listed in dicExpiration show their mapped
                    // text. Any other type leaves the designer sample date. Types 8 and 6 expect
                    // ExpirationDate to hold a value.
                    if (8 == m_NormalData.ExpirationType)   //指定日
                    {
                        lblDispExpiration.Text = string.Format(AppCode.Common.DATE_FORMAT, m_NormalData.ExpirationDate.Value.Year, m_NormalData.ExpirationDate.Value.Month, m_NormalData.ExpirationDate.Value.Day);
                    }
                    else if (6 == m_NormalData.ExpirationType)  //指定日時
                    {
                        // The time goes in its own panel, which the flow layout places directly
                        // under panelExpiration.
                        pnlExpireTime.Visible = true;

                        lblDispExpiration.Text = string.Format(AppCode.Common.DATE_FORMAT, m_NormalData.ExpirationDate.Value.Year, m_NormalData.ExpirationDate.Value.Month, m_NormalData.ExpirationDate.Value.Day);
                        lblExpireTime.Text = string.Format(AppCode.Common.HOUR_MINUTE_FORMAT, m_NormalData.ExpirationDate.Value.Hour, m_NormalData.ExpirationDate.Value.Minute);
                    }
                    else if (AppCode.Common.dicExpiration.ContainsKey(m_NormalData.ExpirationType))
                    {
                        // Runs only when types 8 and 6 did not match and the type has an entry in
                        // the dictionary.
                        lblDispExpiration.Text = AppCode.Common.dicExpiration[m_NormalData.ExpirationType];
                    }
                    break;
                // Codes 16 and 9 show the trail width instead of the rate. Code 16 also shows the
                // trigger price.
                case 16:  //OSO
                case 9:
                    if (16 == exeCondition)
                    {
                        pnlTriggerPrice.Visible = true;
                        lblTriggerPrice.Text = m_NormalData.activatePrice;
                    }

                    panelLimit_Stop.Visible = false;
                    panelTrailWidth.Visible = true;
                    panelSpecTime.Visible = false;
                    panelExpiration.Visible = true;
                    pnlExpireTime.Visible = false;

                    // Trail is shown as stored, without added units or formatting.
                    lblDispTrail.Text = m_NormalData.Trail;

                    // Same expiration logic as in the rate branch above, so a change to either
                    // copy should be made in both.
                    if (8 == m_NormalData.ExpirationType)   //指定日
                    {
                        lblDispExpiration.Text = string.Format(AppCode.Common.DATE_FORMAT, m_NormalData.ExpirationDate.Value.Year, m_NormalData.ExpirationDate.Value.Month, m_NormalData.ExpirationDate.Value.Day);
                    }
                    else if (6 == m_NormalData.ExpirationType)  //指定日時
                    {
                        pnlExpireTime.Visible = true;

                        lblDispExpiration.Text = string.Format(AppCode.Common.DATE_FORMAT, m_NormalData.ExpirationDate.Value.Year, m_NormalData.ExpirationDate.Value.Month, m_NormalData.ExpirationDate.Value.Day);
                        lblExpireTime.Text = string.Format(AppCode.Common.HOUR_MINUTE_FORMAT, m_NormalData.ExpirationDate.Value.Hour, m_NormalData.ExpirationDate.Value.Minute);
                    }
                    else if (AppCode.Common.dicExpiration.ContainsKey(m_NormalData.ExpirationType))
                    {
                        lblDispExpiration.Text = AppCode.Common.dicExpiration[m_NormalData.ExpirationType];
                    }
                    break;
                // Condition 10 shows only the specified date and time, with no rate and no
                // expiration. It expects SpecTime to hold a value.
                case 10:  //指定日
                    panelLimit_Stop.Visible = false;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = true;
                    panelExpiration.Visible = false;
                    pnlExpireTime.Visible = false;
                    lblDispDate.Text = string.Format(AppCode.Common.DATE_FORMAT,
                                                 m_NormalData.SpecTime.Value.Year,
                                                 m_NormalData.SpecTime.Value.Month,
                                                 m_NormalData.SpecTime.Value.Day);
                    lblDispTime.Text = string.Format(AppCode.Common.HOUR_MINUTE_FORMAT,
                                                 m_NormalData.SpecTime.Value.Hour,
                                                 m_NormalData.SpecTime.Value.Minute);
                    break;
                // Codes 11 and 12 show the rate together with the specified date and time, and
                // hide the expiration panels.
                case 11:
                case 12:
                    #region <= >=
                    panelLimit_Stop.Visible = true;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = true;
                    panelExpiration.Visible = false;
                    pnlExpireTime.Visible = false;

                    lblDispRate.Text = m_NormalData.Rate;

                    lblDispDate.Text = string.Format(AppCode.Common.DATE_FORMAT,
                                                     m_NormalData.SpecTime.Value.Year,
                                                     m_NormalData.SpecTime.Value.Month,
                                                     m_NormalData.SpecTime.Value.Day);
                    lblDispTime.Text = string.Format(AppCode.Common.HOUR_MINUTE_FORMAT,
                                                     m_NormalData.SpecTime.Value.Hour,
                                                     m_NormalData.SpecTime.Value.Minute);
                    #endregion
                    break;
                // These codes, and any code not listed, leave the five detail panels as they were.
                // Only the trigger panel has already been hidden.
                case 13:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    break;
            }
        }

        /// <summary>
        /// テーマ設定
        /// </summary>
        private void SetThemes()
        {
            // Every colour and font comes from the ThemeManager singleton, read again for each
            // assignment. These values replace the designer's SteelBlue background and White text.
            this.BackColor = AppCode.ThemeManager.GetInstance().BackColor;
            panelContainer.BackColor = AppCode.ThemeManager.GetInstance().BackColor;

            panelTrailWidth.BackColor = AppCode.ThemeManager.GetInstance().BackColor;
            lblTrailTitle.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;

            panelLimit_Stop.BackColor = AppCode.ThemeManager.GetInstance().BackColor;
            lblDispRate.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;

            panelCommon.BackColor = AppCode.ThemeManager.GetInstance().BackColor;
            lblDispSellBuy.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
            lblExeConditionTitle.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
            lblSellBuyTitle.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;

            flPanelContainer.BackColor = AppCode.ThemeManager.GetInstance().BackColor;

            panelExpiration.BackColor = AppCode.ThemeManager.GetInstance().BackColor;
            lblExpirationTitle.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;

            panelSpecTime.BackColor = AppCode.ThemeManager.GetInstance().BackColor;
            lblSpecTimeTitle.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;

            lblDispTrail.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
            lblRateTitle.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
            lblDispTime.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
            lblDispDate.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
            lblDispExpiration.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
            lblDispExeCondition.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
            lblTrailTitle.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
            lblTriggerPrice.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;

            // The title and value labels of the trigger-price panel get the same theme colour and
            // font as the other rows.
            lblTrailTitle.Font = AppCode.ThemeManager.GetInstance().Font;
            lblTriggerPrice.Font = AppCode.ThemeManager.GetInstance().Font;
            lblTriggerPriceTitle.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
            lblTriggerPriceTitle.Font = AppCode.ThemeManager.GetInstance().Font;
            ///Font
            lblTrailTitle.Font = AppCode.ThemeManager.GetInstance().Font;
            lblDispRate.Font = AppCode.ThemeManager.GetInstance().Font;
            lblDispSellBuy.Font = AppCode.ThemeManager.GetInstance().Font;
            lblExeConditionTitle.Font = AppCode.ThemeManager.GetInstance().Font;
            lblSellBuyTitle.Font = AppCode.ThemeManager.GetInstance().Font;
            lblExpirationTitle.Font = AppCode.ThemeManager.GetInstance().Font;
            lblSpecTimeTitle.Font = AppCode.ThemeManager.GetInstance().Font;
            lblDispTrail.Font = AppCode.ThemeManager.GetInstance().Font;
            lblRateTitle.Font = AppCode.ThemeManager.GetInstance().Font;
            lblDispTime.Font = AppCode.ThemeManager.GetInstance().Font;
            lblDispDate.Font = AppCode.ThemeManager.GetInstance().Font;
            lblDispExpiration.Font = AppCode.ThemeManager.GetInstance().Font;
            lblDispExeCondition.Font = AppCode.ThemeManager.GetInstance().Font;
            // The title text sits in UserControl2's Label, so its font is set through that Label
            // rather than through userCtrlTitle.
            userCtrlTitle.Label.Font = AppCode.ThemeManager.GetInstance().Font;
            lblExpireTime.Font = AppCode.ThemeManager.GetInstance().Font;
            lblExpireTime.ForeColor = AppCode.ThemeManager.GetInstance().ForeColor;
        }

        /// <summary>
        /// 画面表示言語を設定する。
        /// </summary>
        /// <param name="info">言語</param>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            // The base class runs first, then this control's own texts are loaded.
            base.ApplyLanguage(info);

            // Reads strings from the Order resource set. GetString with info picks the entry for
            // that culture.
            System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));

            // These calls replace the designer's Japanese placeholder titles. After the last
            // title, condition 17 gets its execution-condition text from resources here.
            // SellBuyType 1 picks the buy key, and any other value picks the sell key.
            this.userCtrlTitle.Label.Text = res.GetString("SCR_FX_SC_059000_TITLE", info);
            this.lblSellBuyTitle.Text = res.GetString("SCR_FX_SC_059000_SELL_BUY", info);
            this.lblExeConditionTitle.Text = res.GetString("SCR_FX_SC_059000_EXE_CONDITION", info);
            this.lblRateTitle.Text = res.GetString("SCR_FX_SC_059000_RATE", info);
            this.lblTrailTitle.Text = res.GetString("SCR_FX_SC_059000_TRAIL", info);
            this.lblSpecTimeTitle.Text = res.GetString("SCR_FX_SC_059000_SPEC_TIME", info);
            this.lblExpirationTitle.Text = res.GetString("SCR_FX_SC_059000_EXPIRATION", info);
            // The trigger-price title uses a key from another screen's group, unlike the titles
            // above it.
            this.lblTriggerPriceTitle.Text = res.GetString("SCR_FX_SC_060100_TRIGER_PRICE", info);
            ///2022.05.26 コントロール構造変更
            if (null != m_NormalData && 17 == m_NormalData.ExeCondition)
            {
                //OCO（成行ファスター）
                if (m_NormalData.SellBuyType == 1)
                {
                    //買
                    this.lblDispExeCondition.Text = res.GetString("SCR_FX_SC_060100_OCO_BUY_FATSER", info);
                }
                else
                {
                    //売
                    this.lblDispExeCondition.Text = res.GetString("SCR_FX_SC_060100_OCO_SELL_FATSER", info);
                }
            }
        }

        /// <summary> 使用されているすべてのリソースをクリーンアップします。</summary>
        /// <param name="disposing"> マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the tooltip, so disposing the container also disposes
            // the tooltip before the base control is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// Shows the expiry hour and minute, filled only when ExpirationType is 6.
        /// </summary>
        private System.Windows.Forms.Label lblExpireTime;

        #region 改善作業（パネルには”Panel”の接頭詞を統一）
        /// <summary>
        /// Hidden at the start of ShowHideControlByExeCondition and shown only for codes 14, 15 and
        /// 16.
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel pnlTriggerPrice;
        private System.Windows.Forms.Label lblTriggerPriceTitle;
        private System.Windows.Forms.Label lblTriggerPrice;
        /// <summary>
        /// 一覧のレイアウトが格納されてるよパネル
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel panelContainer;
        /// <summary>
        /// トレール幅パネル
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel panelTrailWidth;
        /// <summary>
        /// LimitStopパネル
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel panelLimit_Stop;
        /// <summary>
        /// CommonEditパネル
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel panelCommon;
        /// <summary>
        /// 有効期限パネル
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel panelExpiration;
        /// <summary>
        /// 時間指定パネル
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel panelSpecTime;
        /// <summary>
        /// Shown only for expiration type 6, under panelExpiration.
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel pnlExpireTime;
        #endregion

        /// <summary>
        /// Designer サポートに必要なメソッドです。このメソッドの内容を変更しないでください
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelContainer = new Penguin.Controls.CustomControl.CustomPanel();
            this.panelTrailWidth = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDispTrail = new System.Windows.Forms.Label();
            this.lblTrailTitle = new System.Windows.Forms.Label();
            this.panelLimit_Stop = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblRateTitle = new System.Windows.Forms.Label();
            this.lblDispRate = new System.Windows.Forms.Label();
            this.panelCommon = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDispExeCondition = new System.Windows.Forms.Label();
            this.lblDispSellBuy = new System.Windows.Forms.Label();
            this.userCtrlTitle = new Penguin.Controls.UserControl2();
            this.lblExeConditionTitle = new System.Windows.Forms.Label();
            this.lblSellBuyTitle = new System.Windows.Forms.Label();
            this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSpecTime = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDispTime = new System.Windows.Forms.Label();
            this.lblDispDate = new System.Windows.Forms.Label();
            this.lblSpecTimeTitle = new System.Windows.Forms.Label();
            this.panelExpiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDispExpiration = new System.Windows.Forms.Label();
            this.lblExpirationTitle = new System.Windows.Forms.Label();
            this.pnlExpireTime = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblExpireTime = new System.Windows.Forms.Label();
            this.toolTipCtrlNormalClose = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTriggerPrice = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblTriggerPriceTitle = new System.Windows.Forms.Label();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.panelTrailWidth.SuspendLayout();
            this.panelLimit_Stop.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.flPanelContainer.SuspendLayout();
            this.panelSpecTime.SuspendLayout();
            this.panelExpiration.SuspendLayout();
            this.pnlExpireTime.SuspendLayout();
            this.pnlTriggerPrice.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.AutoSize = true;
            this.panelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelContainer.Location = new System.Drawing.Point(72, 80);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(0, 0);
            this.panelContainer.TabIndex = 0;
            // 
            // panelTrailWidth
            // 
            this.panelTrailWidth.Controls.Add(this.lblDispTrail);
            this.panelTrailWidth.Controls.Add(this.lblTrailTitle);
            this.panelTrailWidth.Location = new System.Drawing.Point(0, 127);
            this.panelTrailWidth.Margin = new System.Windows.Forms.Padding(0);
            this.panelTrailWidth.Name = "panelTrailWidth";
            this.panelTrailWidth.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelTrailWidth.Size = new System.Drawing.Size(265, 26);
            this.panelTrailWidth.TabIndex = 0;
            // 
            // lblDispTrail
            // 
            this.lblDispTrail.AutoSize = true;
            this.lblDispTrail.ForeColor = System.Drawing.Color.White;
            this.lblDispTrail.Location = new System.Drawing.Point(102, 7);
            this.lblDispTrail.Name = "lblDispTrail";
            this.lblDispTrail.Size = new System.Drawing.Size(48, 13);
            this.lblDispTrail.TabIndex = 35;
            this.lblDispTrail.Text = "50 pips";
            // 
            // lblTrailTitle
            // 
            this.lblTrailTitle.AutoSize = true;
            this.lblTrailTitle.ForeColor = System.Drawing.Color.White;
            this.lblTrailTitle.Location = new System.Drawing.Point(1, 7);
            this.lblTrailTitle.Name = "lblTrailTitle";
            this.lblTrailTitle.Size = new System.Drawing.Size(27, 13);
            this.lblTrailTitle.TabIndex = 35;
            this.lblTrailTitle.Text = "トレール幅";
            // 
            // panelLimit_Stop
            // 
            this.panelLimit_Stop.Controls.Add(this.lblRateTitle);
            this.panelLimit_Stop.Controls.Add(this.lblDispRate);
            this.panelLimit_Stop.Location = new System.Drawing.Point(0, 98);
            this.panelLimit_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimit_Stop.Name = "panelLimit_Stop";
            this.panelLimit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelLimit_Stop.Size = new System.Drawing.Size(265, 29);
            this.panelLimit_Stop.TabIndex = 0;
            // 
            // lblRateTitle
            // 
            this.lblRateTitle.AutoSize = true;
            this.lblRateTitle.ForeColor = System.Drawing.Color.White;
            this.lblRateTitle.Location = new System.Drawing.Point(1, 7);
            this.lblRateTitle.Name = "lblRateTitle";
            this.lblRateTitle.Size = new System.Drawing.Size(30, 13);
            this.lblRateTitle.TabIndex = 34;
            this.lblRateTitle.Text = "レート";
            // 
            // lblDispRate
            // 
            this.lblDispRate.AutoSize = true;
            this.lblDispRate.ForeColor = System.Drawing.Color.White;
            this.lblDispRate.Location = new System.Drawing.Point(102, 7);
            this.lblDispRate.Name = "lblDispRate";
            this.lblDispRate.Size = new System.Drawing.Size(51, 13);
            this.lblDispRate.TabIndex = 33;
            this.lblDispRate.Text = "123.123";
            // 
            // panelCommon
            // 
            this.panelCommon.Controls.Add(this.lblDispExeCondition);
            this.panelCommon.Controls.Add(this.lblDispSellBuy);
            this.panelCommon.Controls.Add(this.userCtrlTitle);
            this.panelCommon.Controls.Add(this.lblExeConditionTitle);
            this.panelCommon.Controls.Add(this.lblSellBuyTitle);
            this.panelCommon.Location = new System.Drawing.Point(0, 0);
            this.panelCommon.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelCommon.Size = new System.Drawing.Size(265, 72);
            this.panelCommon.TabIndex = 0;
            // 
            // lblDispExeCondition
            // 
            this.lblDispExeCondition.AutoSize = true;
            this.lblDispExeCondition.ForeColor = System.Drawing.Color.White;
            this.lblDispExeCondition.Location = new System.Drawing.Point(102, 55);
            this.lblDispExeCondition.Name = "lblDispExeCondition";
            this.lblDispExeCondition.Size = new System.Drawing.Size(0, 13);
            this.lblDispExeCondition.TabIndex = 53;
            // 
            // lblDispSellBuy
            // 
            this.lblDispSellBuy.AutoSize = true;
            this.lblDispSellBuy.ForeColor = System.Drawing.Color.White;
            this.lblDispSellBuy.Location = new System.Drawing.Point(102, 33);
            this.lblDispSellBuy.Name = "lblDispSellBuy";
            this.lblDispSellBuy.Size = new System.Drawing.Size(0, 13);
            this.lblDispSellBuy.TabIndex = 52;
            // 
            // userCtrlTitle
            // 
            this.userCtrlTitle.BackColor = System.Drawing.Color.Silver;
            this.userCtrlTitle.Location = new System.Drawing.Point(0, 0);
            this.userCtrlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.userCtrlTitle.Name = "userCtrlTitle";
            this.userCtrlTitle.Size = new System.Drawing.Size(320, 20);
            this.userCtrlTitle.TabIndex = 51;
            this.userCtrlTitle.TabStop = false;
            // 
            // lblExeConditionTitle
            // 
            this.lblExeConditionTitle.AutoSize = true;
            this.lblExeConditionTitle.ForeColor = System.Drawing.Color.White;
            this.lblExeConditionTitle.Location = new System.Drawing.Point(1, 55);
            this.lblExeConditionTitle.Name = "lblExeConditionTitle";
            this.lblExeConditionTitle.Size = new System.Drawing.Size(51, 13);
            this.lblExeConditionTitle.TabIndex = 49;
            this.lblExeConditionTitle.Text = "執行条件";
            // 
            // lblSellBuyTitle
            // 
            this.lblSellBuyTitle.AutoSize = true;
            this.lblSellBuyTitle.ForeColor = System.Drawing.Color.White;
            this.lblSellBuyTitle.Location = new System.Drawing.Point(1, 33);
            this.lblSellBuyTitle.Name = "lblSellBuyTitle";
            this.lblSellBuyTitle.Size = new System.Drawing.Size(42, 13);
            this.lblSellBuyTitle.TabIndex = 50;
            this.lblSellBuyTitle.Text = "売・買";
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.panelCommon);
            this.flPanelContainer.Controls.Add(this.pnlTriggerPrice);
            this.flPanelContainer.Controls.Add(this.panelLimit_Stop);
            this.flPanelContainer.Controls.Add(this.panelTrailWidth);
            this.flPanelContainer.Controls.Add(this.panelSpecTime);
            this.flPanelContainer.Controls.Add(this.panelExpiration);
            this.flPanelContainer.Controls.Add(this.pnlExpireTime);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(6, 0);
            this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(265, 253);
            this.flPanelContainer.TabIndex = 0;
            // 
            // panelSpecTime
            // 
            this.panelSpecTime.Controls.Add(this.lblDispTime);
            this.panelSpecTime.Controls.Add(this.lblDispDate);
            this.panelSpecTime.Controls.Add(this.lblSpecTimeTitle);
            this.panelSpecTime.Location = new System.Drawing.Point(0, 153);
            this.panelSpecTime.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpecTime.Name = "panelSpecTime";
            this.panelSpecTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelSpecTime.Size = new System.Drawing.Size(265, 48);
            this.panelSpecTime.TabIndex = 0;
            // 
            // lblDispTime
            // 
            this.lblDispTime.AutoSize = true;
            this.lblDispTime.ForeColor = System.Drawing.Color.White;
            this.lblDispTime.Location = new System.Drawing.Point(102, 30);
            this.lblDispTime.Name = "lblDispTime";
            this.lblDispTime.Size = new System.Drawing.Size(30, 13);
            this.lblDispTime.TabIndex = 47;
            this.lblDispTime.Text = "2009";
            // 
            // lblDispDate
            // 
            this.lblDispDate.AutoSize = true;
            this.lblDispDate.ForeColor = System.Drawing.Color.White;
            this.lblDispDate.Location = new System.Drawing.Point(102, 7);
            this.lblDispDate.Name = "lblDispDate";
            this.lblDispDate.Size = new System.Drawing.Size(30, 13);
            this.lblDispDate.TabIndex = 36;
            this.lblDispDate.Text = "2009";
            // 
            // lblSpecTimeTitle
            // 
            this.lblSpecTimeTitle.AutoSize = true;
            this.lblSpecTimeTitle.ForeColor = System.Drawing.Color.White;
            this.lblSpecTimeTitle.Location = new System.Drawing.Point(1, 7);
            this.lblSpecTimeTitle.Name = "lblSpecTimeTitle";
            this.lblSpecTimeTitle.Size = new System.Drawing.Size(55, 13);
            this.lblSpecTimeTitle.TabIndex = 46;
            this.lblSpecTimeTitle.Text = "指定日時";
            // 
            // panelExpiration
            // 
            this.panelExpiration.Controls.Add(this.lblDispExpiration);
            this.panelExpiration.Controls.Add(this.lblExpirationTitle);
            this.panelExpiration.Location = new System.Drawing.Point(0, 201);
            this.panelExpiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelExpiration.Name = "panelExpiration";
            this.panelExpiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelExpiration.Size = new System.Drawing.Size(265, 26);
            this.panelExpiration.TabIndex = 0;
            // 
            // lblDispExpiration
            // 
            this.lblDispExpiration.AutoSize = true;
            this.lblDispExpiration.ForeColor = System.Drawing.Color.White;
            this.lblDispExpiration.Location = new System.Drawing.Point(102, 7);
            this.lblDispExpiration.Name = "lblDispExpiration";
            this.lblDispExpiration.Size = new System.Drawing.Size(74, 13);
            this.lblDispExpiration.TabIndex = 48;
            this.lblDispExpiration.Text = "2009/07/19";
            // 
            // lblExpirationTitle
            // 
            this.lblExpirationTitle.AutoSize = true;
            this.lblExpirationTitle.ForeColor = System.Drawing.Color.White;
            this.lblExpirationTitle.Location = new System.Drawing.Point(1, 7);
            this.lblExpirationTitle.Name = "lblExpirationTitle";
            this.lblExpirationTitle.Size = new System.Drawing.Size(53, 13);
            this.lblExpirationTitle.TabIndex = 35;
            this.lblExpirationTitle.Text = "有効期限";
            // 
            // pnlExpireTime
            // 
            this.pnlExpireTime.Controls.Add(this.lblExpireTime);
            this.pnlExpireTime.Location = new System.Drawing.Point(0, 227);
            this.pnlExpireTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpireTime.Name = "pnlExpireTime";
            this.pnlExpireTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlExpireTime.Size = new System.Drawing.Size(265, 26);
            this.pnlExpireTime.TabIndex = 49;
            // 
            // lblExpireTime
            // 
            this.lblExpireTime.AutoSize = true;
            this.lblExpireTime.ForeColor = System.Drawing.Color.White;
            this.lblExpireTime.Location = new System.Drawing.Point(102, 3);
            this.lblExpireTime.Name = "lblExpireTime";
            this.lblExpireTime.Size = new System.Drawing.Size(74, 13);
            this.lblExpireTime.TabIndex = 48;
            this.lblExpireTime.Text = "2009/07/19";
            // 
            // pnlTriggerPrice
            // 
            this.pnlTriggerPrice.Controls.Add(this.lblTriggerPriceTitle);
            this.pnlTriggerPrice.Controls.Add(this.lblTriggerPrice);
            this.pnlTriggerPrice.Location = new System.Drawing.Point(0, 72);
            this.pnlTriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTriggerPrice.Name = "pnlTriggerPrice";
            this.pnlTriggerPrice.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlTriggerPrice.Size = new System.Drawing.Size(265, 26);
            this.pnlTriggerPrice.TabIndex = 35;
            // 
            // lblTriggerPriceTitle
            // 
            this.lblTriggerPriceTitle.AutoSize = true;
            this.lblTriggerPriceTitle.ForeColor = System.Drawing.Color.White;
            this.lblTriggerPriceTitle.Location = new System.Drawing.Point(1, 7);
            this.lblTriggerPriceTitle.Name = "lblTriggerPriceTitle";
            this.lblTriggerPriceTitle.Size = new System.Drawing.Size(30, 13);
            this.lblTriggerPriceTitle.TabIndex = 34;
            this.lblTriggerPriceTitle.Text = "レート";
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.AutoSize = true;
            this.lblTriggerPrice.ForeColor = System.Drawing.Color.White;
            this.lblTriggerPrice.Location = new System.Drawing.Point(102, 7);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(51, 13);
            this.lblTriggerPrice.TabIndex = 33;
            this.lblTriggerPrice.Text = "123.123";
            // 
            // CtrlConfirmPackageCloseNormal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.flPanelContainer);
            this.Controls.Add(this.panelContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlConfirmPackageCloseNormal";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.Size = new System.Drawing.Size(277, 253);
            this.panelTrailWidth.ResumeLayout(false);
            this.panelTrailWidth.PerformLayout();
            this.panelLimit_Stop.ResumeLayout(false);
            this.panelLimit_Stop.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.flPanelContainer.ResumeLayout(false);
            this.panelSpecTime.ResumeLayout(false);
            this.panelSpecTime.PerformLayout();
            this.panelExpiration.ResumeLayout(false);
            this.panelExpiration.PerformLayout();
            this.pnlExpireTime.ResumeLayout(false);
            this.pnlExpireTime.PerformLayout();
            this.pnlTriggerPrice.ResumeLayout(false);
            this.pnlTriggerPrice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}
