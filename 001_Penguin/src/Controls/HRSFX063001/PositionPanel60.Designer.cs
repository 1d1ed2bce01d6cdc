using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX063001
{
    partial class PositionPanel60
    {
        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDealingPrice = new System.Windows.Forms.Label();
            this.tblPanelRow = new System.Windows.Forms.TableLayoutPanel();
            this.lblClosedLotNumber = new System.Windows.Forms.Label();
            this.lblRemainingLotNumber = new System.Windows.Forms.Label();
            this.lblCurrencyPair = new System.Windows.Forms.Label();
            this.lblPositionNumber = new System.Windows.Forms.Label();
            this.picBoxSellBuy = new System.Windows.Forms.PictureBox();
            this.lblAppraisalProfitLoss = new System.Windows.Forms.Label();
            this.tblPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeaderDealingPrice = new System.Windows.Forms.Label();
            this.lblHeaderClosingLot = new System.Windows.Forms.Label();
            this.lblHeaderRemainingLot = new System.Windows.Forms.Label();
            this.lblHeaderSellBuy = new System.Windows.Forms.Label();
            this.lblHeaderCurrencyPair = new System.Windows.Forms.Label();
            this.lblHeaderPositonNumber = new System.Windows.Forms.Label();
            this.lblHeaderAppraisalProfitLoss = new System.Windows.Forms.Label();
            this.tblPanelRow.SuspendLayout();
            this.tblPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDealingPrice
            // 
            this.lblDealingPrice.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblDealingPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDealingPrice.Location = new System.Drawing.Point(357, 4);
            this.lblDealingPrice.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblDealingPrice.Name = "lblDealingPrice";
            this.lblDealingPrice.Size = new System.Drawing.Size(87, 20);
            this.lblDealingPrice.TabIndex = 6;
            this.lblDealingPrice.Text = "3,514.123";
            this.lblDealingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblPanelRow
            // 
            this.tblPanelRow.AutoSize = true;
            this.tblPanelRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblPanelRow.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tblPanelRow.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblPanelRow.ColumnCount = 7;
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblPanelRow.Controls.Add(this.lblClosedLotNumber, 4, 0);
            this.tblPanelRow.Controls.Add(this.lblDealingPrice, 5, 0);
            this.tblPanelRow.Controls.Add(this.lblRemainingLotNumber, 3, 0);
            this.tblPanelRow.Controls.Add(this.lblCurrencyPair, 1, 0);
            this.tblPanelRow.Controls.Add(this.lblPositionNumber, 0, 0);
            this.tblPanelRow.Controls.Add(this.picBoxSellBuy, 2, 0);
            this.tblPanelRow.Controls.Add(this.lblAppraisalProfitLoss, 6, 0);
            this.tblPanelRow.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblPanelRow.Location = new System.Drawing.Point(0, 25);
            this.tblPanelRow.Margin = new System.Windows.Forms.Padding(0);
            this.tblPanelRow.Name = "tblPanelRow";
            this.tblPanelRow.RowCount = 1;
            this.tblPanelRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblPanelRow.Size = new System.Drawing.Size(527, 28);
            this.tblPanelRow.TabIndex = 11;
            // 
            // lblClosedLotNumber
            // 
            this.lblClosedLotNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblClosedLotNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClosedLotNumber.Location = new System.Drawing.Point(286, 4);
            this.lblClosedLotNumber.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblClosedLotNumber.Name = "lblClosedLotNumber";
            this.lblClosedLotNumber.Size = new System.Drawing.Size(68, 20);
            this.lblClosedLotNumber.TabIndex = 9;
            this.lblClosedLotNumber.Text = "34";
            this.lblClosedLotNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRemainingLotNumber
            // 
            this.lblRemainingLotNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblRemainingLotNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemainingLotNumber.Location = new System.Drawing.Point(225, 4);
            this.lblRemainingLotNumber.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblRemainingLotNumber.Name = "lblRemainingLotNumber";
            this.lblRemainingLotNumber.Size = new System.Drawing.Size(58, 20);
            this.lblRemainingLotNumber.TabIndex = 4;
            this.lblRemainingLotNumber.Text = "1,000,000";
            this.lblRemainingLotNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrencyPair
            // 
            this.lblCurrencyPair.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblCurrencyPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrencyPair.Location = new System.Drawing.Point(113, 4);
            this.lblCurrencyPair.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.lblCurrencyPair.Name = "lblCurrencyPair";
            this.lblCurrencyPair.Size = new System.Drawing.Size(64, 20);
            this.lblCurrencyPair.TabIndex = 2;
            this.lblCurrencyPair.Text = "USD/JPY";
            this.lblCurrencyPair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPositionNumber
            // 
            this.lblPositionNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblPositionNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPositionNumber.Location = new System.Drawing.Point(2, 4);
            this.lblPositionNumber.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.lblPositionNumber.Name = "lblPositionNumber";
            this.lblPositionNumber.Size = new System.Drawing.Size(109, 20);
            this.lblPositionNumber.TabIndex = 1;
            this.lblPositionNumber.Text = "35，464，234";
            this.lblPositionNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBoxSellBuy
            // 
            this.picBoxSellBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxSellBuy.Location = new System.Drawing.Point(179, 2);
            this.picBoxSellBuy.Margin = new System.Windows.Forms.Padding(1);
            this.picBoxSellBuy.Name = "picBoxSellBuy";
            this.picBoxSellBuy.Size = new System.Drawing.Size(43, 24);
            this.picBoxSellBuy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxSellBuy.TabIndex = 8;
            this.picBoxSellBuy.TabStop = false;
            // 
            // lblAppraisalProfitLoss
            // 
            this.lblAppraisalProfitLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAppraisalProfitLoss.Location = new System.Drawing.Point(447, 4);
            this.lblAppraisalProfitLoss.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblAppraisalProfitLoss.Name = "lblAppraisalProfitLoss";
            this.lblAppraisalProfitLoss.Size = new System.Drawing.Size(78, 20);
            this.lblAppraisalProfitLoss.TabIndex = 10;
            this.lblAppraisalProfitLoss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblPanelHeader
            // 
            this.tblPanelHeader.AutoSize = true;
            this.tblPanelHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblPanelHeader.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tblPanelHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblPanelHeader.ColumnCount = 7;
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblPanelHeader.Controls.Add(this.lblHeaderDealingPrice, 5, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderClosingLot, 4, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderRemainingLot, 3, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderSellBuy, 2, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderCurrencyPair, 1, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderPositonNumber, 0, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderAppraisalProfitLoss, 6, 0);
            this.tblPanelHeader.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.tblPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tblPanelHeader.Name = "tblPanelHeader";
            this.tblPanelHeader.RowCount = 1;
            this.tblPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblPanelHeader.Size = new System.Drawing.Size(527, 28);
            this.tblPanelHeader.TabIndex = 9;
            // 
            // lblHeaderDealingPrice
            // 
            this.lblHeaderDealingPrice.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderDealingPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderDealingPrice.Location = new System.Drawing.Point(358, 4);
            this.lblHeaderDealingPrice.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderDealingPrice.Name = "lblHeaderDealingPrice";
            this.lblHeaderDealingPrice.Size = new System.Drawing.Size(87, 20);
            this.lblHeaderDealingPrice.TabIndex = 6;
            this.lblHeaderDealingPrice.Text = "建値";
            this.lblHeaderDealingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderClosingLot
            // 
            this.lblHeaderClosingLot.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderClosingLot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderClosingLot.Location = new System.Drawing.Point(287, 4);
            this.lblHeaderClosingLot.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderClosingLot.Name = "lblHeaderClosingLot";
            this.lblHeaderClosingLot.Size = new System.Drawing.Size(68, 20);
            this.lblHeaderClosingLot.TabIndex = 5;
            this.lblHeaderClosingLot.Text = "決済数量";
            this.lblHeaderClosingLot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderRemainingLot
            // 
            this.lblHeaderRemainingLot.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderRemainingLot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderRemainingLot.Location = new System.Drawing.Point(226, 4);
            this.lblHeaderRemainingLot.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderRemainingLot.Name = "lblHeaderRemainingLot";
            this.lblHeaderRemainingLot.Size = new System.Drawing.Size(58, 20);
            this.lblHeaderRemainingLot.TabIndex = 4;
            this.lblHeaderRemainingLot.Text = "残数量";
            this.lblHeaderRemainingLot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderSellBuy
            // 
            this.lblHeaderSellBuy.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderSellBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderSellBuy.Location = new System.Drawing.Point(180, 4);
            this.lblHeaderSellBuy.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderSellBuy.Name = "lblHeaderSellBuy";
            this.lblHeaderSellBuy.Size = new System.Drawing.Size(43, 20);
            this.lblHeaderSellBuy.TabIndex = 3;
            this.lblHeaderSellBuy.Text = "方向";
            this.lblHeaderSellBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderCurrencyPair
            // 
            this.lblHeaderCurrencyPair.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderCurrencyPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderCurrencyPair.Location = new System.Drawing.Point(114, 4);
            this.lblHeaderCurrencyPair.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderCurrencyPair.Name = "lblHeaderCurrencyPair";
            this.lblHeaderCurrencyPair.Size = new System.Drawing.Size(63, 20);
            this.lblHeaderCurrencyPair.TabIndex = 2;
            this.lblHeaderCurrencyPair.Text = "通貨ペア";
            this.lblHeaderCurrencyPair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderPositonNumber
            // 
            this.lblHeaderPositonNumber.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderPositonNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderPositonNumber.Location = new System.Drawing.Point(3, 4);
            this.lblHeaderPositonNumber.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderPositonNumber.Name = "lblHeaderPositonNumber";
            this.lblHeaderPositonNumber.Size = new System.Drawing.Size(108, 20);
            this.lblHeaderPositonNumber.TabIndex = 1;
            this.lblHeaderPositonNumber.Text = "建玉番号";
            this.lblHeaderPositonNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderAppraisalProfitLoss
            // 
            this.lblHeaderAppraisalProfitLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderAppraisalProfitLoss.Location = new System.Drawing.Point(448, 4);
            this.lblHeaderAppraisalProfitLoss.Margin = new System.Windows.Forms.Padding(2, 3, 1, 3);
            this.lblHeaderAppraisalProfitLoss.Name = "lblHeaderAppraisalProfitLoss";
            this.lblHeaderAppraisalProfitLoss.Size = new System.Drawing.Size(77, 20);
            this.lblHeaderAppraisalProfitLoss.TabIndex = 7;
            this.lblHeaderAppraisalProfitLoss.Text = "評価損益";
            this.lblHeaderAppraisalProfitLoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PositionPanel60
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tblPanelRow);
            this.Controls.Add(this.tblPanelHeader);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PositionPanel60";
            this.Size = new System.Drawing.Size(527, 53);
            this.tblPanelRow.ResumeLayout(false);
            this.tblPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion



        #region Constructer

        /// <summary>
        /// このクラスのインスタンス化する。
        /// </summary>
        public PositionPanel60() : this("", "", 0, 0, 0, decimal.Zero, "")
        {
        }

        /// <summary>
        /// このクラスのインスタンス化する。
        /// </summary>
        /// <param name="positionNumber">建玉番号</param>
        /// <param name="currencyPair">通貨ペア</param>
        /// <param name="sellBuyType">売買区分(売:2/買:1)</param>
        /// <param name="remainingLot">残数量</param>
        /// <param name="closingLot">決済数量</param>
        /// <param name="dealingPrice">建値</param>
        /// <param name="appraisalProfitLoss">評価損益</param>
        public PositionPanel60(string positionNumber, string currencyPair, int sellBuyType,
                                        int remainingLot, int closingLot, decimal dealingPrice, string appraisalProfitLoss)
        {
            this.InitColorSetting();
            this.InitializeComponent();
            this.PositionNumber = positionNumber;
            this.CurrencyPair = currencyPair;
            this.SellBuyType = sellBuyType;
            this.RemainingLotNumber = remainingLot;
            this.ClosingLotNumber = closingLot;
            this.DealingPrice = dealingPrice;
            this.AppraisalProfitLoss = appraisalProfitLoss;
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.SetThemes();
            }
        }

        /// <summary>
        /// 色の設定を行う
        /// </summary>
        private void InitColorSetting()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                this.commonTextColor = Color.FromArgb(255, 255, 255);
                this.currencyPairsTextColor = Color.FromArgb(255, 255, 255);
                return;
            }

            this.commonTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            this.currencyPairsTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }
        #endregion


        #region Methods

        /// <summary>
        /// 各色の設定を行う
        /// </summary>
        private void SetThemes()
        {
            #region タイトル部
            this.lblHeaderAppraisalProfitLoss.BackColor = this.tblPanelHeader.BackColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderClosingLot.BackColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderCurrencyPair.BackColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderDealingPrice.BackColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderPositonNumber.BackColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderRemainingLot.BackColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderSellBuy.BackColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderBackColor;

            this.lblHeaderAppraisalProfitLoss.ForeColor = this.lblHeaderClosingLot.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderForeColor;
            this.lblHeaderCurrencyPair.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderForeColor;
            this.lblHeaderDealingPrice.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderForeColor;
            this.lblHeaderPositonNumber.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderForeColor;
            this.lblHeaderRemainingLot.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderForeColor;
            this.lblHeaderSellBuy.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderForeColor;
            #endregion

            #region グリッド部
            this.lblAppraisalProfitLoss.BackColor = this.tblPanelRow.BackColor = Penguin.AppCode.ThemeManager.GetInstance().GridBackColor;
            this.lblCurrencyPair.BackColor = Penguin.AppCode.ThemeManager.GetInstance().GridBackColor;
            this.lblDealingPrice.BackColor = Penguin.AppCode.ThemeManager.GetInstance().GridBackColor;
            this.lblPositionNumber.BackColor = Penguin.AppCode.ThemeManager.GetInstance().GridBackColor;
            this.lblRemainingLotNumber.BackColor = Penguin.AppCode.ThemeManager.GetInstance().GridBackColor;

            this.lblCurrencyPair.BackColor = Penguin.AppCode.ThemeManager.GetInstance().GridBackColor;
            this.lblRemainingLotNumber.BackColor = Penguin.AppCode.ThemeManager.GetInstance().GridBackColor;
            this.lblClosedLotNumber.BackColor = Penguin.AppCode.ThemeManager.GetInstance().GridBackColor;

            this.lblAppraisalProfitLoss.ForeColor = this.lblDealingPrice.ForeColor = this.commonTextColor;
            this.lblPositionNumber.ForeColor = this.commonTextColor;
            this.lblRemainingLotNumber.ForeColor = this.commonTextColor;
            this.lblCurrencyPair.ForeColor = this.currencyPairsTextColor;
            this.lblRemainingLotNumber.ForeColor = this.commonTextColor;
            this.lblClosedLotNumber.ForeColor = this.commonTextColor;
            #endregion
            #region フォント

            this.lblHeaderAppraisalProfitLoss.Font = this.lblHeaderClosingLot.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;
            this.lblHeaderCurrencyPair.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;
            this.lblHeaderDealingPrice.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;
            this.lblHeaderPositonNumber.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;
            this.lblHeaderRemainingLot.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;
            this.lblHeaderSellBuy.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;

            this.lblAppraisalProfitLoss.Font = this.lblCurrencyPair.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;
            this.lblDealingPrice.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;
            this.lblPositionNumber.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;
            this.lblRemainingLotNumber.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;

            this.lblCurrencyPair.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;
            this.lblClosedLotNumber.Font = Penguin.AppCode.ThemeManager.GetInstance().GridFont;
            #endregion フォント
            //罫線小細工
            this.tblPanelHeader.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            this.tblPanelRow.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;

            this.tblPanelRow.CellPaint += this.tblPanelRow_CellPaint;
            this.tblPanelHeader.CellPaint += this.tblPanelHeader_CellPaint;

        }

        /// <summary>
        /// ヘッダー部の罫線ペイント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tblPanelHeader_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Pen grayPen = new Pen(Penguin.AppCode.ThemeManager.GetInstance().BorderColor);
            Pen whitePen = new Pen(Penguin.AppCode.ThemeManager.GetInstance().HighlightLineColor);
            var Dammy1 = new Pen(Penguin.AppCode.ThemeManager.GetInstance().GridBackColor);
            var Dammy2 = new Pen(Penguin.AppCode.ThemeManager.GetInstance().GridShadowColor);

            Rectangle r = e.CellBounds;
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

            Point topLeft = new Point(r.X + 1, r.Y + 1);
            Point bottomLeft = new Point(r.X + 1, r.Y + r.Height - 3);
            Point topRight = new Point(r.X + r.Width - 1, r.Y + 1);
            Point bottomRight = new Point(r.X + r.Width - 1, r.Y + r.Height - 3);
            if (e.Column == this.tblPanelHeader.ColumnStyles.Count - 1)
            {
                //最右端に影を入れるためにWidthに1ずらして全体を囲む
                g.DrawRectangle(grayPen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 2);
                g.DrawLine(whitePen, topLeft, bottomLeft);
                g.DrawLine(whitePen, topLeft, topRight);
                g.DrawLine(grayPen, topRight, bottomRight);
            }
            else
            {
                g.DrawRectangle(grayPen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height - 2);
                g.DrawLine(whitePen, topLeft, bottomLeft);
                g.DrawLine(whitePen, topLeft, topRight);
            }

        }

        /// <summary>
        /// Grid部の罫線ペイント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tblPanelRow_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Pen grayPen = new Pen(Penguin.AppCode.ThemeManager.GetInstance().BorderColor);
            var Dammy1 = new Pen(Penguin.AppCode.ThemeManager.GetInstance().HighlightLineColor);
            var Dammy2 = new Pen(Penguin.AppCode.ThemeManager.GetInstance().GridBackColor);
            Pen blackPen = new Pen(Penguin.AppCode.ThemeManager.GetInstance().GridShadowColor);
            Rectangle r = e.CellBounds;
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

            Point topLeft = new Point(r.X, r.Y);
            Point bottomLeft = new Point(r.X, r.Y + r.Height - 1);
            Point topRight = new Point(r.X + r.Width, r.Y);
            Point bottomRight = new Point(r.X + r.Width, r.Y + r.Height - 1);
            Point bottomRight2 = new Point(r.X + r.Width, r.Y + r.Height - 2);

            //通常罫線
            g.DrawLine(grayPen, bottomLeft, bottomRight);
            g.DrawLine(blackPen, topRight, bottomRight2);
            // 最外郭枠

            if (e.Column != 0)
            {
                if (e.Column == this.tblPanelHeader.ColumnStyles.Count - 1)
                {
                    Point fieldTopRight = new Point(r.X + r.Width - 1, r.Y);
                    Point fieldBottomRight = new Point(r.X + r.Width - 1, r.Y + r.Height - 1);
                    //最右端
                    g.DrawLine(grayPen, fieldTopRight, fieldBottomRight);
                }
            }
            else
            {
                //最左端
                g.DrawLine(grayPen, topLeft, bottomLeft);
            }

        }
        #endregion



        #region Language
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);

            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(global::Penguin.Languages.Order));
            this.lblHeaderPositonNumber.Text = rm.GetString("kataPositonnumber", info);
            this.lblHeaderCurrencyPair.Text = rm.GetString("kataCurrencyPair", info);
            this.lblHeaderSellBuy.Text = rm.GetString("kataSellBuy", info);
            this.lblHeaderRemainingLot.Text = rm.GetString("kataRemainingLotNumber", info);
            this.lblHeaderClosingLot.Text = rm.GetString("kataClosingLotNumber", info);
            this.lblHeaderDealingPrice.Text = rm.GetString("kataDealingRate", info);
            this.lblHeaderAppraisalProfitLoss.Text = rm.GetString("kataAppraisalProfitLoss", info);
        }
        #endregion

    }
}
