namespace Penguin.Controls.HRSFX061001
{
    partial class CtrlConfirmChangeOrderOCO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelContainer1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO1Title = new Penguin.Controls.CustomControl.CustomPanel();
            this.panelOCO1Container = new Penguin.Controls.CustomControl.CustomPanel();
            this.flPanelContainer2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblOCO2DispExeCondition = new System.Windows.Forms.Label();
            this.lblOCO2DispLotNumber = new System.Windows.Forms.Label();
            this.lblOCO2LotNumberTitle = new System.Windows.Forms.Label();
            this.lblOCO2ExeConditionTitle = new System.Windows.Forms.Label();
            this.lblOCO2SellBuyTitle = new System.Windows.Forms.Label();
            this.panel2 = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblOCO2DispRate = new System.Windows.Forms.Label();
            this.lblOCO2RateTitle = new System.Windows.Forms.Label();
            this.panel4 = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblOCO2DispExpiration = new System.Windows.Forms.Label();
            this.lblOCO2ExpirationTitle = new System.Windows.Forms.Label();
            this.toolTipSell2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBuy2 = new System.Windows.Forms.ToolTip(this.components);
            this.labelTitleOCO1 = new System.Windows.Forms.Label();
            this.panel3 = new Penguin.Controls.CustomControl.CustomPanel();
            this.labelTitleOCO2 = new System.Windows.Forms.Label();
            this.pictureBoxSellBuyOCO2 = new System.Windows.Forms.PictureBox();
            this.flPanelMain.SuspendLayout();
            this.flPanelContainer1.SuspendLayout();
            this.panelOCO1Title.SuspendLayout();
            this.flPanelContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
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
            this.flPanelMain.Size = new System.Drawing.Size(506, 151);
            this.flPanelMain.TabIndex = 0;
            // 
            // flPanelContainer1
            // 
            this.flPanelContainer1.AutoSize = true;
            this.flPanelContainer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer1.Controls.Add(this.panelOCO1Title);
            this.flPanelContainer1.Controls.Add(this.panelOCO1Container);
            this.flPanelContainer1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer1.Location = new System.Drawing.Point(6, 0);
            this.flPanelContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer1.Name = "flPanelContainer1";
            this.flPanelContainer1.Size = new System.Drawing.Size(240, 73);
            this.flPanelContainer1.TabIndex = 57;
            // 
            // panelOCO1Title
            // 
            this.panelOCO1Title.Controls.Add(this.labelTitleOCO1);
            this.panelOCO1Title.Location = new System.Drawing.Point(0, 0);
            this.panelOCO1Title.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelOCO1Title.Name = "panelOCO1Title";
            this.panelOCO1Title.Size = new System.Drawing.Size(240, 20);
            this.panelOCO1Title.TabIndex = 53;
            // 
            // panelOCO1Container
            // 
            this.panelOCO1Container.Location = new System.Drawing.Point(0, 23);
            this.panelOCO1Container.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Container.Name = "panelOCO1Container";
            this.panelOCO1Container.Size = new System.Drawing.Size(240, 50);
            this.panelOCO1Container.TabIndex = 0;
            // 
            // flPanelContainer2
            // 
            this.flPanelContainer2.AutoSize = true;
            this.flPanelContainer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer2.Controls.Add(this.panel1);
            this.flPanelContainer2.Controls.Add(this.panel2);
            this.flPanelContainer2.Controls.Add(this.panel4);
            this.flPanelContainer2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer2.Location = new System.Drawing.Point(260, 0);
            this.flPanelContainer2.Margin = new System.Windows.Forms.Padding(14, 0, 6, 0);
            this.flPanelContainer2.Name = "flPanelContainer2";
            this.flPanelContainer2.Size = new System.Drawing.Size(240, 151);
            this.flPanelContainer2.TabIndex = 59;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxSellBuyOCO2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lblOCO2DispExeCondition);
            this.panel1.Controls.Add(this.lblOCO2DispLotNumber);
            this.panel1.Controls.Add(this.lblOCO2LotNumberTitle);
            this.panel1.Controls.Add(this.lblOCO2ExeConditionTitle);
            this.panel1.Controls.Add(this.lblOCO2SellBuyTitle);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(240, 99);
            this.panel1.TabIndex = 1;
            // 
            // lblOCO2DispExeCondition
            // 
            this.lblOCO2DispExeCondition.AutoSize = true;
            this.lblOCO2DispExeCondition.Location = new System.Drawing.Point(85, 75);
            this.lblOCO2DispExeCondition.Name = "lblOCO2DispExeCondition";
            this.lblOCO2DispExeCondition.Size = new System.Drawing.Size(100, 13);
            this.lblOCO2DispExeCondition.TabIndex = 56;
            this.lblOCO2DispExeCondition.Text = "成行注文（30000枚）";
            // 
            // lblOCO2DispLotNumber
            // 
            this.lblOCO2DispLotNumber.AutoSize = true;
            this.lblOCO2DispLotNumber.Location = new System.Drawing.Point(85, 31);
            this.lblOCO2DispLotNumber.Name = "lblOCO2DispLotNumber";
            this.lblOCO2DispLotNumber.Size = new System.Drawing.Size(43, 13);
            this.lblOCO2DispLotNumber.TabIndex = 55;
            this.lblOCO2DispLotNumber.Text = "30000枚";
            // 
            // lblOCO2LotNumberTitle
            // 
            this.lblOCO2LotNumberTitle.AutoSize = true;
            this.lblOCO2LotNumberTitle.Location = new System.Drawing.Point(1, 31);
            this.lblOCO2LotNumberTitle.Name = "lblOCO2LotNumberTitle";
            this.lblOCO2LotNumberTitle.Size = new System.Drawing.Size(22, 13);
            this.lblOCO2LotNumberTitle.TabIndex = 48;
            this.lblOCO2LotNumberTitle.Text = "注文数";
            // 
            // lblOCO2ExeConditionTitle
            // 
            this.lblOCO2ExeConditionTitle.AutoSize = true;
            this.lblOCO2ExeConditionTitle.Location = new System.Drawing.Point(1, 76);
            this.lblOCO2ExeConditionTitle.Name = "lblOCO2ExeConditionTitle";
            this.lblOCO2ExeConditionTitle.Size = new System.Drawing.Size(51, 13);
            this.lblOCO2ExeConditionTitle.TabIndex = 49;
            this.lblOCO2ExeConditionTitle.Text = "条　　件";
            // 
            // lblOCO2SellBuyTitle
            // 
            this.lblOCO2SellBuyTitle.AutoSize = true;
            this.lblOCO2SellBuyTitle.Location = new System.Drawing.Point(1, 54);
            this.lblOCO2SellBuyTitle.Name = "lblOCO2SellBuyTitle";
            this.lblOCO2SellBuyTitle.Size = new System.Drawing.Size(42, 13);
            this.lblOCO2SellBuyTitle.TabIndex = 50;
            this.lblOCO2SellBuyTitle.Text = "売買";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblOCO2DispRate);
            this.panel2.Controls.Add(this.lblOCO2RateTitle);
            this.panel2.Location = new System.Drawing.Point(0, 99);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(240, 26);
            this.panel2.TabIndex = 2;
            // 
            // lblOCO2DispRate
            // 
            this.lblOCO2DispRate.AutoSize = true;
            this.lblOCO2DispRate.Location = new System.Drawing.Point(85, 7);
            this.lblOCO2DispRate.Name = "lblOCO2DispRate";
            this.lblOCO2DispRate.Size = new System.Drawing.Size(51, 13);
            this.lblOCO2DispRate.TabIndex = 33;
            this.lblOCO2DispRate.Text = "19,800,000,001";
            // 
            // lblOCO2RateTitle
            // 
            this.lblOCO2RateTitle.AutoSize = true;
            this.lblOCO2RateTitle.Location = new System.Drawing.Point(1, 7);
            this.lblOCO2RateTitle.Name = "lblOCO2RateTitle";
            this.lblOCO2RateTitle.Size = new System.Drawing.Size(30, 13);
            this.lblOCO2RateTitle.TabIndex = 34;
            this.lblOCO2RateTitle.Text = "トレール";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblOCO2DispExpiration);
            this.panel4.Controls.Add(this.lblOCO2ExpirationTitle);
            this.panel4.Location = new System.Drawing.Point(0, 125);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel4.Size = new System.Drawing.Size(240, 26);
            this.panel4.TabIndex = 3;
            // 
            // lblOCO2DispExpiration
            // 
            this.lblOCO2DispExpiration.AutoSize = true;
            this.lblOCO2DispExpiration.Location = new System.Drawing.Point(85, 6);
            this.lblOCO2DispExpiration.Name = "lblOCO2DispExpiration";
            this.lblOCO2DispExpiration.Size = new System.Drawing.Size(74, 13);
            this.lblOCO2DispExpiration.TabIndex = 36;
            this.lblOCO2DispExpiration.Text = "2016年10月01日00時";
            // 
            // lblOCO2ExpirationTitle
            // 
            this.lblOCO2ExpirationTitle.AutoSize = true;
            this.lblOCO2ExpirationTitle.Location = new System.Drawing.Point(1, 6);
            this.lblOCO2ExpirationTitle.Name = "lblOCO2ExpirationTitle";
            this.lblOCO2ExpirationTitle.Size = new System.Drawing.Size(53, 13);
            this.lblOCO2ExpirationTitle.TabIndex = 35;
            this.lblOCO2ExpirationTitle.Text = "有効期限";
            // 
            // labelTitleOCO1
            // 
            this.labelTitleOCO1.AutoSize = true;
            this.labelTitleOCO1.Location = new System.Drawing.Point(3, 4);
            this.labelTitleOCO1.Name = "labelTitleOCO1";
            this.labelTitleOCO1.Size = new System.Drawing.Size(78, 13);
            this.labelTitleOCO1.TabIndex = 71;
            this.labelTitleOCO1.Text = "labelTitleOCO1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelTitleOCO2);
            this.panel3.Location = new System.Drawing.Point(1, 2);
            this.panel3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(237, 20);
            this.panel3.TabIndex = 59;
            // 
            // labelTitleOCO2
            // 
            this.labelTitleOCO2.AutoSize = true;
            this.labelTitleOCO2.Location = new System.Drawing.Point(2, 4);
            this.labelTitleOCO2.Name = "labelTitleOCO2";
            this.labelTitleOCO2.Size = new System.Drawing.Size(78, 13);
            this.labelTitleOCO2.TabIndex = 70;
            this.labelTitleOCO2.Text = "labelTitleOCO2";
            // 
            // pictureBoxSellBuyOCO2
            // 
            this.pictureBoxSellBuyOCO2.Location = new System.Drawing.Point(90, 47);
            this.pictureBoxSellBuyOCO2.Name = "pictureBoxSellBuyOCO2";
            this.pictureBoxSellBuyOCO2.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSellBuyOCO2.TabIndex = 74;
            this.pictureBoxSellBuyOCO2.TabStop = false;
            // 
            // CtrlConfirmChangeOrderOCO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelMain);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlConfirmChangeOrderOCO";
            this.Size = new System.Drawing.Size(506, 151);
            this.Load += new System.EventHandler(this.CtrlConfirmChangeOrderOCO_Load);
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.flPanelContainer1.ResumeLayout(false);
            this.panelOCO1Title.ResumeLayout(false);
            this.panelOCO1Title.PerformLayout();
            this.flPanelContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flPanelMain;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer1;
        private System.Windows.Forms.Panel panelOCO1Title;
        private System.Windows.Forms.Panel panelOCO1Container;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblOCO2LotNumberTitle;
        private System.Windows.Forms.Label lblOCO2ExeConditionTitle;
        private System.Windows.Forms.Label lblOCO2SellBuyTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblOCO2DispRate;
        private System.Windows.Forms.Label lblOCO2RateTitle;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblOCO2ExpirationTitle;
        private System.Windows.Forms.Label lblOCO2DispLotNumber;
        private System.Windows.Forms.Label lblOCO2DispExpiration;
        private System.Windows.Forms.Label lblOCO2DispExeCondition;
        private System.Windows.Forms.ToolTip toolTipSell2;
        private System.Windows.Forms.ToolTip toolTipBuy2;
        private System.Windows.Forms.Label labelTitleOCO1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelTitleOCO2;
        private System.Windows.Forms.PictureBox pictureBoxSellBuyOCO2;
    }
}
