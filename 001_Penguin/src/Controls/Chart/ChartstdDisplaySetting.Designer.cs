namespace Penguin.Controls.Chart
{
    partial class ChartstdDisplaySetting
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.gbChartDisplaySetting = new CustomGroupBox();
            this.pnlPosIconColorBuy = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.pnlPosLineColorBuy = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkPositionLineBuy = new CustomCheckbox();
            this.cbPosLineTypeBuy = new System.Windows.Forms.ComboBox();
            this.chkPositionIconBuy = new CustomCheckbox();
            this.lblPositionBuy = new System.Windows.Forms.Label();
            this.pnlSellPositionInforColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkSellPositionInfoLine = new CustomCheckbox();
            this.cbSellPositionInforLineType = new System.Windows.Forms.ComboBox();
            this.lblSellPositionInfo = new System.Windows.Forms.Label();
            this.pnlBuyPositionInforColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkBuyPositionInfoLine = new CustomCheckbox();
            this.cbBuyPositionInforLineType = new System.Windows.Forms.ComboBox();
            this.lblBuyPositionInfo = new System.Windows.Forms.Label();
            this.pnlTriggerRateLineColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkTriggerRateLine = new CustomCheckbox();
            this.cbTriggerRateLineType = new System.Windows.Forms.ComboBox();
            this.lblTriggerRate = new System.Windows.Forms.Label();
            this.pnlTriggerRateIconColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkTriggerRateIcon = new CustomCheckbox();
            this.pnlCloseOrderTriggerLineColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkCloseOrderTriggerLine = new CustomCheckbox();
            this.cbCloseOrderTriggerLineType = new System.Windows.Forms.ComboBox();
            this.pnlCloseOrderTriggerIconColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkCloseOrderTriggerIcon = new CustomCheckbox();
            this.lblCloseOrderTrigger = new System.Windows.Forms.Label();
            this.pnlCloseOrderLineColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkCloseOrderLine = new CustomCheckbox();
            this.cbCloseOrderLineType = new System.Windows.Forms.ComboBox();
            this.pnlCloseOrderIconColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkCloseOrderIcon = new CustomCheckbox();
            this.lblCloseOrder = new System.Windows.Forms.Label();
            this.pnlNewOrderTriggerLineColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkNewOrderTriggerLine = new CustomCheckbox();
            this.cbNewOrderTriggerLineType = new System.Windows.Forms.ComboBox();
            this.pnlNewOrderTriggerIconColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkNewOrderTriggerIcon = new CustomCheckbox();
            this.lblNewOrderTrigger = new System.Windows.Forms.Label();
            this.pnlNewOrderLineColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkNewOrderLine = new CustomCheckbox();
            this.cbNewOrderLineType = new System.Windows.Forms.ComboBox();
            this.pnlNewOrderIconColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkNewOrderIcon = new CustomCheckbox();
            this.lblNewOrder = new System.Windows.Forms.Label();
            this.pnlPosIconColorSell = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.pnlPosLineColorSell = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkPositionLineSell = new CustomCheckbox();
            this.cbPosLineTypeSell = new System.Windows.Forms.ComboBox();
            this.chkPositionIconSell = new CustomCheckbox();
            this.lblPositionSell = new System.Windows.Forms.Label();
            this.pnlAlertLineColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkAlertLine = new CustomCheckbox();
            this.cbAlertLineType = new System.Windows.Forms.ComboBox();
            this.lblAlert = new System.Windows.Forms.Label();
            this.pnlAlertIconColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.chkAlertIcon = new CustomCheckbox();
            this.gbChartDisplaySetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbChartDisplaySetting
            // 
            this.gbChartDisplaySetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChartDisplaySetting.BorderColor = System.Drawing.Color.Black;
            this.gbChartDisplaySetting.BorderSize = 1;
            this.gbChartDisplaySetting.Controls.Add(this.pnlAlertLineColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkAlertLine);
            this.gbChartDisplaySetting.Controls.Add(this.cbAlertLineType);
            this.gbChartDisplaySetting.Controls.Add(this.lblAlert);
            this.gbChartDisplaySetting.Controls.Add(this.pnlAlertIconColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkAlertIcon);
            this.gbChartDisplaySetting.Controls.Add(this.pnlPosIconColorBuy);
            this.gbChartDisplaySetting.Controls.Add(this.pnlPosLineColorBuy);
            this.gbChartDisplaySetting.Controls.Add(this.chkPositionLineBuy);
            this.gbChartDisplaySetting.Controls.Add(this.cbPosLineTypeBuy);
            this.gbChartDisplaySetting.Controls.Add(this.chkPositionIconBuy);
            this.gbChartDisplaySetting.Controls.Add(this.lblPositionBuy);
            this.gbChartDisplaySetting.Controls.Add(this.pnlSellPositionInforColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkSellPositionInfoLine);
            this.gbChartDisplaySetting.Controls.Add(this.cbSellPositionInforLineType);
            this.gbChartDisplaySetting.Controls.Add(this.lblSellPositionInfo);
            this.gbChartDisplaySetting.Controls.Add(this.pnlBuyPositionInforColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkBuyPositionInfoLine);
            this.gbChartDisplaySetting.Controls.Add(this.cbBuyPositionInforLineType);
            this.gbChartDisplaySetting.Controls.Add(this.lblBuyPositionInfo);
            this.gbChartDisplaySetting.Controls.Add(this.pnlTriggerRateLineColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkTriggerRateLine);
            this.gbChartDisplaySetting.Controls.Add(this.cbTriggerRateLineType);
            this.gbChartDisplaySetting.Controls.Add(this.lblTriggerRate);
            this.gbChartDisplaySetting.Controls.Add(this.pnlTriggerRateIconColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkTriggerRateIcon);
            this.gbChartDisplaySetting.Controls.Add(this.pnlCloseOrderTriggerLineColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkCloseOrderTriggerLine);
            this.gbChartDisplaySetting.Controls.Add(this.cbCloseOrderTriggerLineType);
            this.gbChartDisplaySetting.Controls.Add(this.pnlCloseOrderTriggerIconColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkCloseOrderTriggerIcon);
            this.gbChartDisplaySetting.Controls.Add(this.lblCloseOrderTrigger);
            this.gbChartDisplaySetting.Controls.Add(this.pnlCloseOrderLineColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkCloseOrderLine);
            this.gbChartDisplaySetting.Controls.Add(this.cbCloseOrderLineType);
            this.gbChartDisplaySetting.Controls.Add(this.pnlCloseOrderIconColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkCloseOrderIcon);
            this.gbChartDisplaySetting.Controls.Add(this.lblCloseOrder);
            this.gbChartDisplaySetting.Controls.Add(this.pnlNewOrderTriggerLineColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkNewOrderTriggerLine);
            this.gbChartDisplaySetting.Controls.Add(this.cbNewOrderTriggerLineType);
            this.gbChartDisplaySetting.Controls.Add(this.pnlNewOrderTriggerIconColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkNewOrderTriggerIcon);
            this.gbChartDisplaySetting.Controls.Add(this.lblNewOrderTrigger);
            this.gbChartDisplaySetting.Controls.Add(this.pnlNewOrderLineColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkNewOrderLine);
            this.gbChartDisplaySetting.Controls.Add(this.cbNewOrderLineType);
            this.gbChartDisplaySetting.Controls.Add(this.pnlNewOrderIconColor);
            this.gbChartDisplaySetting.Controls.Add(this.chkNewOrderIcon);
            this.gbChartDisplaySetting.Controls.Add(this.lblNewOrder);
            this.gbChartDisplaySetting.Controls.Add(this.pnlPosIconColorSell);
            this.gbChartDisplaySetting.Controls.Add(this.pnlPosLineColorSell);
            this.gbChartDisplaySetting.Controls.Add(this.chkPositionLineSell);
            this.gbChartDisplaySetting.Controls.Add(this.cbPosLineTypeSell);
            this.gbChartDisplaySetting.Controls.Add(this.chkPositionIconSell);
            this.gbChartDisplaySetting.Controls.Add(this.lblPositionSell);
            this.gbChartDisplaySetting.Location = new System.Drawing.Point(0, 0);
            this.gbChartDisplaySetting.Name = "gbChartDisplaySetting";
            this.gbChartDisplaySetting.Size = new System.Drawing.Size(393, 255);
            this.gbChartDisplaySetting.TabIndex = 3;
            this.gbChartDisplaySetting.Text = "Chart display";
            this.gbChartDisplaySetting.TextColor = System.Drawing.Color.White;
            // 
            // pnlPosIconColorBuy
            // 
            this.pnlPosIconColorBuy.BackColor = System.Drawing.Color.Black;
            this.pnlPosIconColorBuy.BorderColor = System.Drawing.Color.Black;
            this.pnlPosIconColorBuy.IsFullOpen = true;
            this.pnlPosIconColorBuy.Location = new System.Drawing.Point(191, 16);
            this.pnlPosIconColorBuy.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlPosIconColorBuy.Name = "pnlPosIconColorBuy";
            this.pnlPosIconColorBuy.PreventUpdate = false;
            this.pnlPosIconColorBuy.SelectedColor = System.Drawing.Color.Black;
            this.pnlPosIconColorBuy.Size = new System.Drawing.Size(18, 18);
            this.pnlPosIconColorBuy.TabIndex = 60;
            // 
            // pnlPosLineColorBuy
            // 
            this.pnlPosLineColorBuy.BackColor = System.Drawing.Color.Black;
            this.pnlPosLineColorBuy.BorderColor = System.Drawing.Color.Black;
            this.pnlPosLineColorBuy.IsFullOpen = true;
            this.pnlPosLineColorBuy.Location = new System.Drawing.Point(266, 16);
            this.pnlPosLineColorBuy.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlPosLineColorBuy.Name = "pnlPosLineColorBuy";
            this.pnlPosLineColorBuy.PreventUpdate = false;
            this.pnlPosLineColorBuy.SelectedColor = System.Drawing.Color.Black;
            this.pnlPosLineColorBuy.Size = new System.Drawing.Size(18, 18);
            this.pnlPosLineColorBuy.TabIndex = 61;
            // 
            // chkPositionLineBuy
            // 
            this.chkPositionLineBuy.AutoSize = true;
            this.chkPositionLineBuy.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkPositionLineBuy.Location = new System.Drawing.Point(228, 17);
            this.chkPositionLineBuy.Name = "chkPositionLineBuy";
            this.chkPositionLineBuy.Size = new System.Drawing.Size(57, 21);
            this.chkPositionLineBuy.TabIndex = 57;
            this.chkPositionLineBuy.Text = "Line";
            this.chkPositionLineBuy.UseVisualStyleBackColor = true;
            // 
            // cbPosLineTypeBuy
            // 
            this.cbPosLineTypeBuy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPosLineTypeBuy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbPosLineTypeBuy.ForeColor = System.Drawing.Color.Black;
            this.cbPosLineTypeBuy.FormattingEnabled = true;
            this.cbPosLineTypeBuy.IntegralHeight = false;
            this.cbPosLineTypeBuy.ItemHeight = 16;
            this.cbPosLineTypeBuy.Location = new System.Drawing.Point(288, 15);
            this.cbPosLineTypeBuy.Name = "cbPosLineTypeBuy";
            this.cbPosLineTypeBuy.Size = new System.Drawing.Size(83, 24);
            this.cbPosLineTypeBuy.TabIndex = 58;
            // 
            // chkPositionIconBuy
            // 
            this.chkPositionIconBuy.AutoSize = true;
            this.chkPositionIconBuy.DisableForeColor = System.Drawing.Color.Empty;
            this.chkPositionIconBuy.Location = new System.Drawing.Point(142, 17);
            this.chkPositionIconBuy.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkPositionIconBuy.Name = "chkPositionIconBuy";
            this.chkPositionIconBuy.Size = new System.Drawing.Size(56, 21);
            this.chkPositionIconBuy.TabIndex = 56;
            this.chkPositionIconBuy.Text = "Icon";
            this.chkPositionIconBuy.UseVisualStyleBackColor = true;
            // 
            // lblPositionBuy
            // 
            this.lblPositionBuy.AutoSize = true;
            this.lblPositionBuy.Location = new System.Drawing.Point(45, 17);
            this.lblPositionBuy.Name = "lblPositionBuy";
            this.lblPositionBuy.Size = new System.Drawing.Size(95, 17);
            this.lblPositionBuy.TabIndex = 59;
            this.lblPositionBuy.Text = "lblPositionSell";
            // 
            // pnlSellPositionInforColor
            // 
            this.pnlSellPositionInforColor.BackColor = System.Drawing.Color.Black;
            this.pnlSellPositionInforColor.BorderColor = System.Drawing.Color.Black;
            this.pnlSellPositionInforColor.IsFullOpen = true;
            this.pnlSellPositionInforColor.Location = new System.Drawing.Point(266, 208);
            this.pnlSellPositionInforColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlSellPositionInforColor.Name = "pnlSellPositionInforColor";
            this.pnlSellPositionInforColor.PreventUpdate = false;
            this.pnlSellPositionInforColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlSellPositionInforColor.Size = new System.Drawing.Size(18, 18);
            this.pnlSellPositionInforColor.TabIndex = 55;
            // 
            // chkSellPositionInfoLine
            // 
            this.chkSellPositionInfoLine.AutoSize = true;
            this.chkSellPositionInfoLine.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkSellPositionInfoLine.Location = new System.Drawing.Point(228, 209);
            this.chkSellPositionInfoLine.Name = "chkSellPositionInfoLine";
            this.chkSellPositionInfoLine.Size = new System.Drawing.Size(57, 21);
            this.chkSellPositionInfoLine.TabIndex = 51;
            this.chkSellPositionInfoLine.Text = "Line";
            this.chkSellPositionInfoLine.UseVisualStyleBackColor = true;
            // 
            // cbSellPositionInforLineType
            // 
            this.cbSellPositionInforLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellPositionInforLineType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbSellPositionInforLineType.ForeColor = System.Drawing.Color.Black;
            this.cbSellPositionInforLineType.FormattingEnabled = true;
            this.cbSellPositionInforLineType.IntegralHeight = false;
            this.cbSellPositionInforLineType.ItemHeight = 16;
            this.cbSellPositionInforLineType.Location = new System.Drawing.Point(288, 207);
            this.cbSellPositionInforLineType.Name = "cbSellPositionInforLineType";
            this.cbSellPositionInforLineType.Size = new System.Drawing.Size(83, 24);
            this.cbSellPositionInforLineType.TabIndex = 52;
            // 
            // lblSellPositionInfo
            // 
            this.lblSellPositionInfo.AutoSize = true;
            this.lblSellPositionInfo.Location = new System.Drawing.Point(45, 209);
            this.lblSellPositionInfo.Name = "lblSellPositionInfo";
            this.lblSellPositionInfo.Size = new System.Drawing.Size(46, 17);
            this.lblSellPositionInfo.TabIndex = 54;
            this.lblSellPositionInfo.Text = "Label";
            // 
            // pnlBuyPositionInforColor
            // 
            this.pnlBuyPositionInforColor.BackColor = System.Drawing.Color.Black;
            this.pnlBuyPositionInforColor.BorderColor = System.Drawing.Color.Black;
            this.pnlBuyPositionInforColor.IsFullOpen = true;
            this.pnlBuyPositionInforColor.Location = new System.Drawing.Point(266, 184);
            this.pnlBuyPositionInforColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlBuyPositionInforColor.Name = "pnlBuyPositionInforColor";
            this.pnlBuyPositionInforColor.PreventUpdate = false;
            this.pnlBuyPositionInforColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlBuyPositionInforColor.Size = new System.Drawing.Size(18, 18);
            this.pnlBuyPositionInforColor.TabIndex = 49;
            // 
            // chkBuyPositionInfoLine
            // 
            this.chkBuyPositionInfoLine.AutoSize = true;
            this.chkBuyPositionInfoLine.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkBuyPositionInfoLine.Location = new System.Drawing.Point(228, 185);
            this.chkBuyPositionInfoLine.Name = "chkBuyPositionInfoLine";
            this.chkBuyPositionInfoLine.Size = new System.Drawing.Size(57, 21);
            this.chkBuyPositionInfoLine.TabIndex = 45;
            this.chkBuyPositionInfoLine.Text = "Line";
            this.chkBuyPositionInfoLine.UseVisualStyleBackColor = true;
            // 
            // cbBuyPositionInforLineType
            // 
            this.cbBuyPositionInforLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuyPositionInforLineType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbBuyPositionInforLineType.ForeColor = System.Drawing.Color.Black;
            this.cbBuyPositionInforLineType.FormattingEnabled = true;
            this.cbBuyPositionInforLineType.IntegralHeight = false;
            this.cbBuyPositionInforLineType.ItemHeight = 16;
            this.cbBuyPositionInforLineType.Location = new System.Drawing.Point(288, 183);
            this.cbBuyPositionInforLineType.Name = "cbBuyPositionInforLineType";
            this.cbBuyPositionInforLineType.Size = new System.Drawing.Size(83, 24);
            this.cbBuyPositionInforLineType.TabIndex = 46;
            // 
            // lblBuyPositionInfo
            // 
            this.lblBuyPositionInfo.AutoSize = true;
            this.lblBuyPositionInfo.Location = new System.Drawing.Point(45, 185);
            this.lblBuyPositionInfo.Name = "lblBuyPositionInfo";
            this.lblBuyPositionInfo.Size = new System.Drawing.Size(46, 17);
            this.lblBuyPositionInfo.TabIndex = 48;
            this.lblBuyPositionInfo.Text = "Label";
            // 
            // pnlTriggerRateLineColor
            // 
            this.pnlTriggerRateLineColor.BackColor = System.Drawing.Color.Black;
            this.pnlTriggerRateLineColor.BorderColor = System.Drawing.Color.Black;
            this.pnlTriggerRateLineColor.IsFullOpen = true;
            this.pnlTriggerRateLineColor.Location = new System.Drawing.Point(266, 160);
            this.pnlTriggerRateLineColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlTriggerRateLineColor.Name = "pnlTriggerRateLineColor";
            this.pnlTriggerRateLineColor.PreventUpdate = false;
            this.pnlTriggerRateLineColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlTriggerRateLineColor.Size = new System.Drawing.Size(18, 18);
            this.pnlTriggerRateLineColor.TabIndex = 43;
            // 
            // chkTriggerRateLine
            // 
            this.chkTriggerRateLine.AutoSize = true;
            this.chkTriggerRateLine.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkTriggerRateLine.Location = new System.Drawing.Point(228, 161);
            this.chkTriggerRateLine.Name = "chkTriggerRateLine";
            this.chkTriggerRateLine.Size = new System.Drawing.Size(57, 21);
            this.chkTriggerRateLine.TabIndex = 17;
            this.chkTriggerRateLine.Text = "Line";
            this.chkTriggerRateLine.UseVisualStyleBackColor = true;
            // 
            // cbTriggerRateLineType
            // 
            this.cbTriggerRateLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerRateLineType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbTriggerRateLineType.ForeColor = System.Drawing.Color.Black;
            this.cbTriggerRateLineType.FormattingEnabled = true;
            this.cbTriggerRateLineType.IntegralHeight = false;
            this.cbTriggerRateLineType.ItemHeight = 16;
            this.cbTriggerRateLineType.Location = new System.Drawing.Point(288, 159);
            this.cbTriggerRateLineType.Name = "cbTriggerRateLineType";
            this.cbTriggerRateLineType.Size = new System.Drawing.Size(83, 24);
            this.cbTriggerRateLineType.TabIndex = 18;
            // 
            // lblTriggerRate
            // 
            this.lblTriggerRate.AutoSize = true;
            this.lblTriggerRate.Location = new System.Drawing.Point(45, 161);
            this.lblTriggerRate.Name = "lblTriggerRate";
            this.lblTriggerRate.Size = new System.Drawing.Size(46, 17);
            this.lblTriggerRate.TabIndex = 40;
            this.lblTriggerRate.Text = "Label";
            // 
            // pnlTriggerRateIconColor
            // 
            this.pnlTriggerRateIconColor.BackColor = System.Drawing.Color.Black;
            this.pnlTriggerRateIconColor.BorderColor = System.Drawing.Color.Black;
            this.pnlTriggerRateIconColor.IsFullOpen = true;
            this.pnlTriggerRateIconColor.Location = new System.Drawing.Point(191, 160);
            this.pnlTriggerRateIconColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlTriggerRateIconColor.Name = "pnlTriggerRateIconColor";
            this.pnlTriggerRateIconColor.PreventUpdate = false;
            this.pnlTriggerRateIconColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlTriggerRateIconColor.Size = new System.Drawing.Size(18, 18);
            this.pnlTriggerRateIconColor.TabIndex = 39;
            // 
            // chkTriggerRateIcon
            // 
            this.chkTriggerRateIcon.AutoSize = true;
            this.chkTriggerRateIcon.DisableForeColor = System.Drawing.Color.Empty;
            this.chkTriggerRateIcon.Location = new System.Drawing.Point(142, 161);
            this.chkTriggerRateIcon.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkTriggerRateIcon.Name = "chkTriggerRateIcon";
            this.chkTriggerRateIcon.Size = new System.Drawing.Size(56, 21);
            this.chkTriggerRateIcon.TabIndex = 16;
            this.chkTriggerRateIcon.Text = "Icon";
            this.chkTriggerRateIcon.UseVisualStyleBackColor = true;
            // 
            // pnlCloseOrderTriggerLineColor
            // 
            this.pnlCloseOrderTriggerLineColor.BackColor = System.Drawing.Color.Black;
            this.pnlCloseOrderTriggerLineColor.BorderColor = System.Drawing.Color.Black;
            this.pnlCloseOrderTriggerLineColor.IsFullOpen = true;
            this.pnlCloseOrderTriggerLineColor.Location = new System.Drawing.Point(266, 136);
            this.pnlCloseOrderTriggerLineColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlCloseOrderTriggerLineColor.Name = "pnlCloseOrderTriggerLineColor";
            this.pnlCloseOrderTriggerLineColor.PreventUpdate = false;
            this.pnlCloseOrderTriggerLineColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlCloseOrderTriggerLineColor.Size = new System.Drawing.Size(18, 18);
            this.pnlCloseOrderTriggerLineColor.TabIndex = 37;
            // 
            // chkCloseOrderTriggerLine
            // 
            this.chkCloseOrderTriggerLine.AutoSize = true;
            this.chkCloseOrderTriggerLine.DisableForeColor = System.Drawing.Color.Empty;
            this.chkCloseOrderTriggerLine.Location = new System.Drawing.Point(228, 137);
            this.chkCloseOrderTriggerLine.Name = "chkCloseOrderTriggerLine";
            this.chkCloseOrderTriggerLine.Size = new System.Drawing.Size(57, 21);
            this.chkCloseOrderTriggerLine.TabIndex = 14;
            this.chkCloseOrderTriggerLine.Text = "Line";
            this.chkCloseOrderTriggerLine.UseVisualStyleBackColor = true;
            // 
            // cbCloseOrderTriggerLineType
            // 
            this.cbCloseOrderTriggerLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCloseOrderTriggerLineType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCloseOrderTriggerLineType.ForeColor = System.Drawing.Color.Black;
            this.cbCloseOrderTriggerLineType.FormattingEnabled = true;
            this.cbCloseOrderTriggerLineType.IntegralHeight = false;
            this.cbCloseOrderTriggerLineType.ItemHeight = 16;
            this.cbCloseOrderTriggerLineType.Location = new System.Drawing.Point(288, 135);
            this.cbCloseOrderTriggerLineType.Name = "cbCloseOrderTriggerLineType";
            this.cbCloseOrderTriggerLineType.Size = new System.Drawing.Size(83, 24);
            this.cbCloseOrderTriggerLineType.TabIndex = 15;
            // 
            // pnlCloseOrderTriggerIconColor
            // 
            this.pnlCloseOrderTriggerIconColor.BackColor = System.Drawing.Color.Black;
            this.pnlCloseOrderTriggerIconColor.BorderColor = System.Drawing.Color.Black;
            this.pnlCloseOrderTriggerIconColor.IsFullOpen = true;
            this.pnlCloseOrderTriggerIconColor.Location = new System.Drawing.Point(191, 136);
            this.pnlCloseOrderTriggerIconColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlCloseOrderTriggerIconColor.Name = "pnlCloseOrderTriggerIconColor";
            this.pnlCloseOrderTriggerIconColor.PreventUpdate = false;
            this.pnlCloseOrderTriggerIconColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlCloseOrderTriggerIconColor.Size = new System.Drawing.Size(18, 18);
            this.pnlCloseOrderTriggerIconColor.TabIndex = 33;
            // 
            // chkCloseOrderTriggerIcon
            // 
            this.chkCloseOrderTriggerIcon.AutoSize = true;
            this.chkCloseOrderTriggerIcon.DisableForeColor = System.Drawing.Color.Empty;
            this.chkCloseOrderTriggerIcon.Location = new System.Drawing.Point(142, 137);
            this.chkCloseOrderTriggerIcon.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkCloseOrderTriggerIcon.Name = "chkCloseOrderTriggerIcon";
            this.chkCloseOrderTriggerIcon.Size = new System.Drawing.Size(56, 21);
            this.chkCloseOrderTriggerIcon.TabIndex = 13;
            this.chkCloseOrderTriggerIcon.Text = "Icon";
            this.chkCloseOrderTriggerIcon.UseVisualStyleBackColor = true;
            // 
            // lblCloseOrderTrigger
            // 
            this.lblCloseOrderTrigger.AutoSize = true;
            this.lblCloseOrderTrigger.Location = new System.Drawing.Point(45, 137);
            this.lblCloseOrderTrigger.Name = "lblCloseOrderTrigger";
            this.lblCloseOrderTrigger.Size = new System.Drawing.Size(46, 17);
            this.lblCloseOrderTrigger.TabIndex = 34;
            this.lblCloseOrderTrigger.Text = "CloseOrderTrigger";
            // 
            // pnlCloseOrderLineColor
            // 
            this.pnlCloseOrderLineColor.BackColor = System.Drawing.Color.Black;
            this.pnlCloseOrderLineColor.BorderColor = System.Drawing.Color.Black;
            this.pnlCloseOrderLineColor.IsFullOpen = true;
            this.pnlCloseOrderLineColor.Location = new System.Drawing.Point(266, 112);
            this.pnlCloseOrderLineColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlCloseOrderLineColor.Name = "pnlCloseOrderLineColor";
            this.pnlCloseOrderLineColor.PreventUpdate = false;
            this.pnlCloseOrderLineColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlCloseOrderLineColor.Size = new System.Drawing.Size(18, 18);
            this.pnlCloseOrderLineColor.TabIndex = 31;
            // 
            // chkCloseOrderLine
            // 
            this.chkCloseOrderLine.AutoSize = true;
            this.chkCloseOrderLine.DisableForeColor = System.Drawing.Color.Empty;
            this.chkCloseOrderLine.Location = new System.Drawing.Point(228, 113);
            this.chkCloseOrderLine.Name = "chkCloseOrderLine";
            this.chkCloseOrderLine.Size = new System.Drawing.Size(57, 21);
            this.chkCloseOrderLine.TabIndex = 11;
            this.chkCloseOrderLine.Text = "Line";
            this.chkCloseOrderLine.UseVisualStyleBackColor = true;
            // 
            // cbCloseOrderLineType
            // 
            this.cbCloseOrderLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCloseOrderLineType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCloseOrderLineType.ForeColor = System.Drawing.Color.Black;
            this.cbCloseOrderLineType.FormattingEnabled = true;
            this.cbCloseOrderLineType.IntegralHeight = false;
            this.cbCloseOrderLineType.ItemHeight = 16;
            this.cbCloseOrderLineType.Location = new System.Drawing.Point(288, 111);
            this.cbCloseOrderLineType.Name = "cbCloseOrderLineType";
            this.cbCloseOrderLineType.Size = new System.Drawing.Size(83, 24);
            this.cbCloseOrderLineType.TabIndex = 12;
            // 
            // pnlCloseOrderIconColor
            // 
            this.pnlCloseOrderIconColor.BackColor = System.Drawing.Color.Black;
            this.pnlCloseOrderIconColor.BorderColor = System.Drawing.Color.Black;
            this.pnlCloseOrderIconColor.IsFullOpen = true;
            this.pnlCloseOrderIconColor.Location = new System.Drawing.Point(191, 112);
            this.pnlCloseOrderIconColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlCloseOrderIconColor.Name = "pnlCloseOrderIconColor";
            this.pnlCloseOrderIconColor.PreventUpdate = false;
            this.pnlCloseOrderIconColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlCloseOrderIconColor.Size = new System.Drawing.Size(18, 18);
            this.pnlCloseOrderIconColor.TabIndex = 27;
            // 
            // chkCloseOrderIcon
            // 
            this.chkCloseOrderIcon.AutoSize = true;
            this.chkCloseOrderIcon.DisableForeColor = System.Drawing.Color.Empty;
            this.chkCloseOrderIcon.Location = new System.Drawing.Point(142, 113);
            this.chkCloseOrderIcon.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkCloseOrderIcon.Name = "chkCloseOrderIcon";
            this.chkCloseOrderIcon.Size = new System.Drawing.Size(56, 21);
            this.chkCloseOrderIcon.TabIndex = 10;
            this.chkCloseOrderIcon.Text = "Icon";
            this.chkCloseOrderIcon.UseVisualStyleBackColor = true;
            // 
            // lblCloseOrder
            // 
            this.lblCloseOrder.AutoSize = true;
            this.lblCloseOrder.Location = new System.Drawing.Point(45, 113);
            this.lblCloseOrder.Name = "lblCloseOrder";
            this.lblCloseOrder.Size = new System.Drawing.Size(46, 17);
            this.lblCloseOrder.TabIndex = 28;
            this.lblCloseOrder.Text = "CloseOrder";
            // 
            // pnlNewOrderTriggerLineColor
            // 
            this.pnlNewOrderTriggerLineColor.BackColor = System.Drawing.Color.Black;
            this.pnlNewOrderTriggerLineColor.BorderColor = System.Drawing.Color.Black;
            this.pnlNewOrderTriggerLineColor.IsFullOpen = true;
            this.pnlNewOrderTriggerLineColor.Location = new System.Drawing.Point(266, 88);
            this.pnlNewOrderTriggerLineColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlNewOrderTriggerLineColor.Name = "pnlNewOrderTriggerLineColor";
            this.pnlNewOrderTriggerLineColor.PreventUpdate = false;
            this.pnlNewOrderTriggerLineColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlNewOrderTriggerLineColor.Size = new System.Drawing.Size(18, 18);
            this.pnlNewOrderTriggerLineColor.TabIndex = 25;
            // 
            // chkNewOrderTriggerLine
            // 
            this.chkNewOrderTriggerLine.AutoSize = true;
            this.chkNewOrderTriggerLine.DisableForeColor = System.Drawing.Color.Empty;
            this.chkNewOrderTriggerLine.Location = new System.Drawing.Point(228, 89);
            this.chkNewOrderTriggerLine.Name = "chkNewOrderTriggerLine";
            this.chkNewOrderTriggerLine.Size = new System.Drawing.Size(57, 21);
            this.chkNewOrderTriggerLine.TabIndex = 8;
            this.chkNewOrderTriggerLine.Text = "Line";
            this.chkNewOrderTriggerLine.UseVisualStyleBackColor = true;
            // 
            // cbNewOrderTriggerLineType
            // 
            this.cbNewOrderTriggerLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewOrderTriggerLineType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbNewOrderTriggerLineType.ForeColor = System.Drawing.Color.Black;
            this.cbNewOrderTriggerLineType.FormattingEnabled = true;
            this.cbNewOrderTriggerLineType.IntegralHeight = false;
            this.cbNewOrderTriggerLineType.ItemHeight = 16;
            this.cbNewOrderTriggerLineType.Location = new System.Drawing.Point(288, 87);
            this.cbNewOrderTriggerLineType.Name = "cbNewOrderTriggerLineType";
            this.cbNewOrderTriggerLineType.Size = new System.Drawing.Size(83, 24);
            this.cbNewOrderTriggerLineType.TabIndex = 9;
            // 
            // pnlNewOrderTriggerIconColor
            // 
            this.pnlNewOrderTriggerIconColor.BackColor = System.Drawing.Color.Black;
            this.pnlNewOrderTriggerIconColor.BorderColor = System.Drawing.Color.Black;
            this.pnlNewOrderTriggerIconColor.IsFullOpen = true;
            this.pnlNewOrderTriggerIconColor.Location = new System.Drawing.Point(191, 88);
            this.pnlNewOrderTriggerIconColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlNewOrderTriggerIconColor.Name = "pnlNewOrderTriggerIconColor";
            this.pnlNewOrderTriggerIconColor.PreventUpdate = false;
            this.pnlNewOrderTriggerIconColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlNewOrderTriggerIconColor.Size = new System.Drawing.Size(18, 18);
            this.pnlNewOrderTriggerIconColor.TabIndex = 21;
            // 
            // chkNewOrderTriggerIcon
            // 
            this.chkNewOrderTriggerIcon.AutoSize = true;
            this.chkNewOrderTriggerIcon.DisableForeColor = System.Drawing.Color.Empty;
            this.chkNewOrderTriggerIcon.Location = new System.Drawing.Point(142, 88);
            this.chkNewOrderTriggerIcon.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkNewOrderTriggerIcon.Name = "chkNewOrderTriggerIcon";
            this.chkNewOrderTriggerIcon.Size = new System.Drawing.Size(56, 21);
            this.chkNewOrderTriggerIcon.TabIndex = 7;
            this.chkNewOrderTriggerIcon.Text = "Icon";
            this.chkNewOrderTriggerIcon.UseVisualStyleBackColor = true;
            // 
            // lblNewOrderTrigger
            // 
            this.lblNewOrderTrigger.AutoSize = true;
            this.lblNewOrderTrigger.Location = new System.Drawing.Point(45, 89);
            this.lblNewOrderTrigger.Name = "lblNewOrderTrigger";
            this.lblNewOrderTrigger.Size = new System.Drawing.Size(132, 17);
            this.lblNewOrderTrigger.TabIndex = 26;
            this.lblNewOrderTrigger.Text = "lblNewOrderTrigger";
            // 
            // pnlNewOrderLineColor
            // 
            this.pnlNewOrderLineColor.BackColor = System.Drawing.Color.Black;
            this.pnlNewOrderLineColor.BorderColor = System.Drawing.Color.Black;
            this.pnlNewOrderLineColor.IsFullOpen = true;
            this.pnlNewOrderLineColor.Location = new System.Drawing.Point(266, 64);
            this.pnlNewOrderLineColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlNewOrderLineColor.Name = "pnlNewOrderLineColor";
            this.pnlNewOrderLineColor.PreventUpdate = false;
            this.pnlNewOrderLineColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlNewOrderLineColor.Size = new System.Drawing.Size(18, 18);
            this.pnlNewOrderLineColor.TabIndex = 25;
            // 
            // chkNewOrderLine
            // 
            this.chkNewOrderLine.AutoSize = true;
            this.chkNewOrderLine.DisableForeColor = System.Drawing.Color.Empty;
            this.chkNewOrderLine.Location = new System.Drawing.Point(228, 65);
            this.chkNewOrderLine.Name = "chkNewOrderLine";
            this.chkNewOrderLine.Size = new System.Drawing.Size(57, 21);
            this.chkNewOrderLine.TabIndex = 5;
            this.chkNewOrderLine.Text = "Line";
            this.chkNewOrderLine.UseVisualStyleBackColor = true;
            // 
            // cbNewOrderLineType
            // 
            this.cbNewOrderLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewOrderLineType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbNewOrderLineType.ForeColor = System.Drawing.Color.Black;
            this.cbNewOrderLineType.FormattingEnabled = true;
            this.cbNewOrderLineType.IntegralHeight = false;
            this.cbNewOrderLineType.ItemHeight = 16;
            this.cbNewOrderLineType.Location = new System.Drawing.Point(288, 63);
            this.cbNewOrderLineType.Name = "cbNewOrderLineType";
            this.cbNewOrderLineType.Size = new System.Drawing.Size(83, 24);
            this.cbNewOrderLineType.TabIndex = 6;
            // 
            // pnlNewOrderIconColor
            // 
            this.pnlNewOrderIconColor.BackColor = System.Drawing.Color.Black;
            this.pnlNewOrderIconColor.BorderColor = System.Drawing.Color.Black;
            this.pnlNewOrderIconColor.IsFullOpen = true;
            this.pnlNewOrderIconColor.Location = new System.Drawing.Point(191, 64);
            this.pnlNewOrderIconColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlNewOrderIconColor.Name = "pnlNewOrderIconColor";
            this.pnlNewOrderIconColor.PreventUpdate = false;
            this.pnlNewOrderIconColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlNewOrderIconColor.Size = new System.Drawing.Size(18, 18);
            this.pnlNewOrderIconColor.TabIndex = 24;
            // 
            // chkNewOrderIcon
            // 
            this.chkNewOrderIcon.AutoSize = true;
            this.chkNewOrderIcon.DisableForeColor = System.Drawing.Color.Empty;
            this.chkNewOrderIcon.Location = new System.Drawing.Point(142, 65);
            this.chkNewOrderIcon.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkNewOrderIcon.Name = "chkNewOrderIcon";
            this.chkNewOrderIcon.Size = new System.Drawing.Size(56, 21);
            this.chkNewOrderIcon.TabIndex = 4;
            this.chkNewOrderIcon.Text = "Icon";
            this.chkNewOrderIcon.UseVisualStyleBackColor = true;
            // 
            // lblNewOrder
            // 
            this.lblNewOrder.AutoSize = true;
            this.lblNewOrder.Location = new System.Drawing.Point(45, 65);
            this.lblNewOrder.Name = "lblNewOrder";
            this.lblNewOrder.Size = new System.Drawing.Size(86, 17);
            this.lblNewOrder.TabIndex = 23;
            this.lblNewOrder.Text = "lblNewOrder";
            // 
            // pnlPosIconColorSell
            // 
            this.pnlPosIconColorSell.BackColor = System.Drawing.Color.Black;
            this.pnlPosIconColorSell.BorderColor = System.Drawing.Color.Black;
            this.pnlPosIconColorSell.IsFullOpen = true;
            this.pnlPosIconColorSell.Location = new System.Drawing.Point(191, 40);
            this.pnlPosIconColorSell.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlPosIconColorSell.Name = "pnlPosIconColorSell";
            this.pnlPosIconColorSell.PreventUpdate = false;
            this.pnlPosIconColorSell.SelectedColor = System.Drawing.Color.Black;
            this.pnlPosIconColorSell.Size = new System.Drawing.Size(18, 18);
            this.pnlPosIconColorSell.TabIndex = 21;
            // 
            // pnlPosLineColorSell
            // 
            this.pnlPosLineColorSell.BackColor = System.Drawing.Color.Black;
            this.pnlPosLineColorSell.BorderColor = System.Drawing.Color.Black;
            this.pnlPosLineColorSell.IsFullOpen = true;
            this.pnlPosLineColorSell.Location = new System.Drawing.Point(266, 40);
            this.pnlPosLineColorSell.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlPosLineColorSell.Name = "pnlPosLineColorSell";
            this.pnlPosLineColorSell.PreventUpdate = false;
            this.pnlPosLineColorSell.SelectedColor = System.Drawing.Color.Black;
            this.pnlPosLineColorSell.Size = new System.Drawing.Size(18, 18);
            this.pnlPosLineColorSell.TabIndex = 22;
            // 
            // chkPositionLineSell
            // 
            this.chkPositionLineSell.AutoSize = true;
            this.chkPositionLineSell.DisableForeColor = System.Drawing.Color.Empty;
            this.chkPositionLineSell.Location = new System.Drawing.Point(228, 41);
            this.chkPositionLineSell.Name = "chkPositionLineSell";
            this.chkPositionLineSell.Size = new System.Drawing.Size(57, 21);
            this.chkPositionLineSell.TabIndex = 2;
            this.chkPositionLineSell.Text = "Line";
            this.chkPositionLineSell.UseVisualStyleBackColor = true;
            // 
            // cbPosLineTypeSell
            // 
            this.cbPosLineTypeSell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPosLineTypeSell.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbPosLineTypeSell.ForeColor = System.Drawing.Color.Black;
            this.cbPosLineTypeSell.FormattingEnabled = true;
            this.cbPosLineTypeSell.IntegralHeight = false;
            this.cbPosLineTypeSell.ItemHeight = 16;
            this.cbPosLineTypeSell.Location = new System.Drawing.Point(288, 39);
            this.cbPosLineTypeSell.Name = "cbPosLineTypeSell";
            this.cbPosLineTypeSell.Size = new System.Drawing.Size(83, 24);
            this.cbPosLineTypeSell.TabIndex = 3;
            // 
            // chkPositionIconSell
            // 
            this.chkPositionIconSell.AutoSize = true;
            this.chkPositionIconSell.DisableForeColor = System.Drawing.Color.Empty;
            this.chkPositionIconSell.Location = new System.Drawing.Point(142, 41);
            this.chkPositionIconSell.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkPositionIconSell.Name = "chkPositionIconSell";
            this.chkPositionIconSell.Size = new System.Drawing.Size(56, 21);
            this.chkPositionIconSell.TabIndex = 1;
            this.chkPositionIconSell.Text = "Icon";
            this.chkPositionIconSell.UseVisualStyleBackColor = true;
            // 
            // lblPositionSell
            // 
            this.lblPositionSell.AutoSize = true;
            this.lblPositionSell.Location = new System.Drawing.Point(45, 41);
            this.lblPositionSell.Name = "lblPositionSell";
            this.lblPositionSell.Size = new System.Drawing.Size(95, 17);
            this.lblPositionSell.TabIndex = 20;
            this.lblPositionSell.Text = "lblPositionSell";
            // 
            // pnlAlertLineColor
            // 
            this.pnlAlertLineColor.BackColor = System.Drawing.Color.Black;
            this.pnlAlertLineColor.BorderColor = System.Drawing.Color.Black;
            this.pnlAlertLineColor.IsFullOpen = true;
            this.pnlAlertLineColor.Location = new System.Drawing.Point(266, 232);
            this.pnlAlertLineColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlAlertLineColor.Name = "pnlAlertLineColor";
            this.pnlAlertLineColor.PreventUpdate = false;
            this.pnlAlertLineColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlAlertLineColor.Size = new System.Drawing.Size(18, 18);
            this.pnlAlertLineColor.TabIndex = 67;
            // 
            // chkAlertLine
            // 
            this.chkAlertLine.AutoSize = true;
            this.chkAlertLine.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkAlertLine.Location = new System.Drawing.Point(228, 233);
            this.chkAlertLine.Name = "chkAlertLine";
            this.chkAlertLine.Size = new System.Drawing.Size(57, 21);
            this.chkAlertLine.TabIndex = 63;
            this.chkAlertLine.Text = "Line";
            this.chkAlertLine.UseVisualStyleBackColor = true;
            // 
            // cbAlertLineType
            // 
            this.cbAlertLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlertLineType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbAlertLineType.ForeColor = System.Drawing.Color.Black;
            this.cbAlertLineType.FormattingEnabled = true;
            this.cbAlertLineType.IntegralHeight = false;
            this.cbAlertLineType.ItemHeight = 16;
            this.cbAlertLineType.Location = new System.Drawing.Point(288, 231);
            this.cbAlertLineType.Name = "cbAlertLineType";
            this.cbAlertLineType.Size = new System.Drawing.Size(83, 24);
            this.cbAlertLineType.TabIndex = 64;
            // 
            // lblAlert
            // 
            this.lblAlert.AutoSize = true;
            this.lblAlert.Location = new System.Drawing.Point(45, 233);
            this.lblAlert.Name = "lblAlert";
            this.lblAlert.Size = new System.Drawing.Size(46, 17);
            this.lblAlert.TabIndex = 66;
            this.lblAlert.Text = "Label";
            // 
            // pnlAlertIconColor
            // 
            this.pnlAlertIconColor.BackColor = System.Drawing.Color.Black;
            this.pnlAlertIconColor.BorderColor = System.Drawing.Color.Black;
            this.pnlAlertIconColor.IsFullOpen = true;
            this.pnlAlertIconColor.Location = new System.Drawing.Point(191, 232);
            this.pnlAlertIconColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlAlertIconColor.Name = "pnlAlertIconColor";
            this.pnlAlertIconColor.PreventUpdate = false;
            this.pnlAlertIconColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlAlertIconColor.Size = new System.Drawing.Size(18, 18);
            this.pnlAlertIconColor.TabIndex = 65;
            // 
            // chkAlertIcon
            // 
            this.chkAlertIcon.AutoSize = true;
            this.chkAlertIcon.DisableForeColor = System.Drawing.Color.Empty;
            this.chkAlertIcon.Location = new System.Drawing.Point(142, 233);
            this.chkAlertIcon.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkAlertIcon.Name = "chkAlertIcon";
            this.chkAlertIcon.Size = new System.Drawing.Size(56, 21);
            this.chkAlertIcon.TabIndex = 62;
            this.chkAlertIcon.Text = "Icon";
            this.chkAlertIcon.UseVisualStyleBackColor = true;
            // 
            // ChartstdDisplaySetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbChartDisplaySetting);
            this.Name = "ChartstdDisplaySetting";
            this.Size = new System.Drawing.Size(396, 258);
            this.Load += new System.EventHandler(this.ChartstdSettingCommon_Load);
            this.gbChartDisplaySetting.ResumeLayout(false);
            this.gbChartDisplaySetting.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblPositionSell;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlPosIconColorSell;
        private CustomGroupBox gbChartDisplaySetting;
        private CustomCheckbox chkPositionIconSell;
        private CustomCheckbox chkPositionLineSell;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlPosLineColorSell;
        private System.Windows.Forms.ComboBox cbPosLineTypeSell;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlTriggerRateLineColor;
        private CustomCheckbox chkTriggerRateLine;
        private System.Windows.Forms.ComboBox cbTriggerRateLineType;
        private CustomCheckbox chkTriggerRateIcon;
        private System.Windows.Forms.Label lblTriggerRate;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlTriggerRateIconColor;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlCloseOrderTriggerLineColor;
        private CustomCheckbox chkCloseOrderTriggerLine;
        private System.Windows.Forms.ComboBox cbCloseOrderTriggerLineType;
        private CustomCheckbox chkCloseOrderTriggerIcon;
        private System.Windows.Forms.Label lblCloseOrderTrigger;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlCloseOrderTriggerIconColor;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlCloseOrderLineColor;
        private CustomCheckbox chkCloseOrderLine;
        private System.Windows.Forms.ComboBox cbCloseOrderLineType;
        private CustomCheckbox chkCloseOrderIcon;
        private System.Windows.Forms.Label lblCloseOrder;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlCloseOrderIconColor;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlNewOrderTriggerLineColor;
        private CustomCheckbox chkNewOrderTriggerLine;
        private System.Windows.Forms.ComboBox cbNewOrderTriggerLineType;
        private CustomCheckbox chkNewOrderTriggerIcon;
        private System.Windows.Forms.Label lblNewOrderTrigger;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlNewOrderTriggerIconColor;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlNewOrderLineColor;
        private CustomCheckbox chkNewOrderLine;
        private System.Windows.Forms.ComboBox cbNewOrderLineType;
        private CustomCheckbox chkNewOrderIcon;
        private System.Windows.Forms.Label lblNewOrder;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlNewOrderIconColor;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlSellPositionInforColor;
        private CustomCheckbox chkSellPositionInfoLine;
        private System.Windows.Forms.ComboBox cbSellPositionInforLineType;
        private System.Windows.Forms.Label lblSellPositionInfo;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlBuyPositionInforColor;
        private CustomCheckbox chkBuyPositionInfoLine;
        private System.Windows.Forms.ComboBox cbBuyPositionInforLineType;
        private System.Windows.Forms.Label lblBuyPositionInfo;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlPosIconColorBuy;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlPosLineColorBuy;
        private CustomCheckbox chkPositionLineBuy;
        private System.Windows.Forms.ComboBox cbPosLineTypeBuy;
        private CustomCheckbox chkPositionIconBuy;
        private System.Windows.Forms.Label lblPositionBuy;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlAlertLineColor;
        private CustomCheckbox chkAlertLine;
        private System.Windows.Forms.ComboBox cbAlertLineType;
        private System.Windows.Forms.Label lblAlert;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlAlertIconColor;
        private CustomCheckbox chkAlertIcon;
    }
}
