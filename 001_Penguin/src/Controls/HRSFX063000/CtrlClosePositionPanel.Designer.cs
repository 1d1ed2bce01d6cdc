namespace Penguin.Controls.HRSFX063000
{
    partial class CtrlClosePositionPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDealingPrice = new System.Windows.Forms.Label();
            this.tblPanelRow = new System.Windows.Forms.TableLayoutPanel();
            this.lblPositionNumber = new System.Windows.Forms.Label();
            this.lblCurrencyPair = new System.Windows.Forms.Label();
            this.picBoxSellBuy = new System.Windows.Forms.PictureBox();
            this.lblRemainingLotNumber = new System.Windows.Forms.Label();
            this.lblAppraisalProfitLoss = new System.Windows.Forms.Label();
            this.tblPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeaderPositonNumber = new System.Windows.Forms.Label();
            this.lblHeaderCurrencyPair = new System.Windows.Forms.Label();
            this.lblHeaderSellBuy = new System.Windows.Forms.Label();
            this.lblHeaderRemainingLot = new System.Windows.Forms.Label();
            this.lblHeaderDealingPrice = new System.Windows.Forms.Label();
            this.lblHeaderAppraisalProfitLoss = new System.Windows.Forms.Label();
            this.tblPanelRow.SuspendLayout();
            this.tblPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDealingPrice
            // 
            this.lblDealingPrice.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblDealingPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDealingPrice.Location = new System.Drawing.Point(247, 4);
            this.lblDealingPrice.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblDealingPrice.Name = "lblDealingPrice";
            this.lblDealingPrice.Size = new System.Drawing.Size(53, 20);
            this.lblDealingPrice.TabIndex = 6;
            this.lblDealingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblPanelRow
            // 
            this.tblPanelRow.AutoSize = true;
            this.tblPanelRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblPanelRow.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tblPanelRow.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblPanelRow.ColumnCount = 6;
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblPanelRow.Controls.Add(this.lblPositionNumber, 0, 0);
            this.tblPanelRow.Controls.Add(this.lblCurrencyPair, 1, 0);
            this.tblPanelRow.Controls.Add(this.picBoxSellBuy, 2, 0);
            this.tblPanelRow.Controls.Add(this.lblRemainingLotNumber, 3, 0);
            this.tblPanelRow.Controls.Add(this.lblDealingPrice, 4, 0);
            this.tblPanelRow.Controls.Add(this.lblAppraisalProfitLoss, 5, 0);
            this.tblPanelRow.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblPanelRow.Location = new System.Drawing.Point(0, 25);
            this.tblPanelRow.Margin = new System.Windows.Forms.Padding(0);
            this.tblPanelRow.Name = "tblPanelRow";
            this.tblPanelRow.RowCount = 1;
            this.tblPanelRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblPanelRow.Size = new System.Drawing.Size(382, 28);
            this.tblPanelRow.TabIndex = 0;
            // 
            // lblPositionNumber
            // 
            this.lblPositionNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblPositionNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPositionNumber.Location = new System.Drawing.Point(2, 4);
            this.lblPositionNumber.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.lblPositionNumber.Name = "lblPositionNumber";
            this.lblPositionNumber.Size = new System.Drawing.Size(102, 20);
            this.lblPositionNumber.TabIndex = 1;
            this.lblPositionNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrencyPair
            // 
            this.lblCurrencyPair.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblCurrencyPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrencyPair.Location = new System.Drawing.Point(106, 4);
            this.lblCurrencyPair.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.lblCurrencyPair.Name = "lblCurrencyPair";
            this.lblCurrencyPair.Size = new System.Drawing.Size(58, 20);
            this.lblCurrencyPair.TabIndex = 2;
            this.lblCurrencyPair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBoxSellBuy
            // 
            this.picBoxSellBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxSellBuy.Location = new System.Drawing.Point(166, 2);
            this.picBoxSellBuy.Margin = new System.Windows.Forms.Padding(1);
            this.picBoxSellBuy.Name = "picBoxSellBuy";
            this.picBoxSellBuy.Size = new System.Drawing.Size(29, 24);
            this.picBoxSellBuy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxSellBuy.TabIndex = 8;
            this.picBoxSellBuy.TabStop = false;
            // 
            // lblRemainingLotNumber
            // 
            this.lblRemainingLotNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblRemainingLotNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemainingLotNumber.Location = new System.Drawing.Point(198, 4);
            this.lblRemainingLotNumber.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.lblRemainingLotNumber.Name = "lblRemainingLotNumber";
            this.lblRemainingLotNumber.Size = new System.Drawing.Size(47, 20);
            this.lblRemainingLotNumber.TabIndex = 4;
            this.lblRemainingLotNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAppraisalProfitLoss
            // 
            this.lblAppraisalProfitLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAppraisalProfitLoss.Location = new System.Drawing.Point(303, 4);
            this.lblAppraisalProfitLoss.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblAppraisalProfitLoss.Name = "lblAppraisalProfitLoss";
            this.lblAppraisalProfitLoss.Size = new System.Drawing.Size(77, 20);
            this.lblAppraisalProfitLoss.TabIndex = 9;
            this.lblAppraisalProfitLoss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblPanelHeader
            // 
            this.tblPanelHeader.AutoSize = true;
            this.tblPanelHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblPanelHeader.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tblPanelHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblPanelHeader.ColumnCount = 6;
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblPanelHeader.Controls.Add(this.lblHeaderPositonNumber, 0, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderCurrencyPair, 1, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderSellBuy, 2, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderRemainingLot, 3, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderDealingPrice, 4, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderAppraisalProfitLoss, 5, 0);
            this.tblPanelHeader.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.tblPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tblPanelHeader.Name = "tblPanelHeader";
            this.tblPanelHeader.RowCount = 1;
            this.tblPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblPanelHeader.Size = new System.Drawing.Size(382, 28);
            this.tblPanelHeader.TabIndex = 0;
            // 
            // lblHeaderPositonNumber
            // 
            this.lblHeaderPositonNumber.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderPositonNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderPositonNumber.Location = new System.Drawing.Point(3, 4);
            this.lblHeaderPositonNumber.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderPositonNumber.Name = "lblHeaderPositonNumber";
            this.lblHeaderPositonNumber.Size = new System.Drawing.Size(101, 20);
            this.lblHeaderPositonNumber.TabIndex = 1;
            this.lblHeaderPositonNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderCurrencyPair
            // 
            this.lblHeaderCurrencyPair.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderCurrencyPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderCurrencyPair.Location = new System.Drawing.Point(107, 4);
            this.lblHeaderCurrencyPair.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderCurrencyPair.Name = "lblHeaderCurrencyPair";
            this.lblHeaderCurrencyPair.Size = new System.Drawing.Size(57, 20);
            this.lblHeaderCurrencyPair.TabIndex = 2;
            this.lblHeaderCurrencyPair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderSellBuy
            // 
            this.lblHeaderSellBuy.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderSellBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderSellBuy.Location = new System.Drawing.Point(167, 4);
            this.lblHeaderSellBuy.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderSellBuy.Name = "lblHeaderSellBuy";
            this.lblHeaderSellBuy.Size = new System.Drawing.Size(29, 20);
            this.lblHeaderSellBuy.TabIndex = 3;
            this.lblHeaderSellBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderRemainingLot
            // 
            this.lblHeaderRemainingLot.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderRemainingLot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderRemainingLot.Location = new System.Drawing.Point(199, 4);
            this.lblHeaderRemainingLot.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderRemainingLot.Name = "lblHeaderRemainingLot";
            this.lblHeaderRemainingLot.Size = new System.Drawing.Size(46, 20);
            this.lblHeaderRemainingLot.TabIndex = 4;
            this.lblHeaderRemainingLot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderDealingPrice
            // 
            this.lblHeaderDealingPrice.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderDealingPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderDealingPrice.Location = new System.Drawing.Point(248, 4);
            this.lblHeaderDealingPrice.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderDealingPrice.Name = "lblHeaderDealingPrice";
            this.lblHeaderDealingPrice.Size = new System.Drawing.Size(53, 20);
            this.lblHeaderDealingPrice.TabIndex = 6;
            this.lblHeaderDealingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderAppraisalProfitLoss
            // 
            this.lblHeaderAppraisalProfitLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderAppraisalProfitLoss.Location = new System.Drawing.Point(304, 4);
            this.lblHeaderAppraisalProfitLoss.Margin = new System.Windows.Forms.Padding(2, 3, 1, 3);
            this.lblHeaderAppraisalProfitLoss.Name = "lblHeaderAppraisalProfitLoss";
            this.lblHeaderAppraisalProfitLoss.Size = new System.Drawing.Size(76, 20);
            this.lblHeaderAppraisalProfitLoss.TabIndex = 7;
            this.lblHeaderAppraisalProfitLoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlClosePositionPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tblPanelRow);
            this.Controls.Add(this.tblPanelHeader);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlClosePositionPanel";
            this.Size = new System.Drawing.Size(382, 53);
            this.tblPanelRow.ResumeLayout(false);
            this.tblPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblDealingPrice;
        private System.Windows.Forms.TableLayoutPanel tblPanelRow;
        private System.Windows.Forms.Label lblRemainingLotNumber;
        private System.Windows.Forms.Label lblCurrencyPair;
        private System.Windows.Forms.Label lblPositionNumber;
        private System.Windows.Forms.TableLayoutPanel tblPanelHeader;
        private System.Windows.Forms.Label lblHeaderDealingPrice;
        private System.Windows.Forms.Label lblHeaderRemainingLot;
        private System.Windows.Forms.Label lblHeaderSellBuy;
        private System.Windows.Forms.Label lblHeaderCurrencyPair;
        private System.Windows.Forms.Label lblHeaderPositonNumber;
        private System.Windows.Forms.PictureBox picBoxSellBuy;
        private System.Windows.Forms.Label lblAppraisalProfitLoss;
        private System.Windows.Forms.Label lblHeaderAppraisalProfitLoss;
    }
}
