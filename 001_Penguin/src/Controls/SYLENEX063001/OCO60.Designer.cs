namespace Penguin.Controls.SYLENEX063001
{
    partial class OCO60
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelOCO1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1OCO1 = new System.Windows.Forms.Panel();
            this.lblExpirationOCO1 = new System.Windows.Forms.Label();
            this.lblRateOCO1 = new System.Windows.Forms.Label();
            this.lblTittleRate = new System.Windows.Forms.Label();
            this.lblExeConditionOCO1 = new System.Windows.Forms.Label();
            this.lblTitleExpirationOCO1 = new System.Windows.Forms.Label();
            this.lblTittleExeConditionOCO1 = new System.Windows.Forms.Label();
            this.lblSellBuyTypeOCO1 = new System.Windows.Forms.Label();
            this.lblTittleSellBuyOCO1 = new System.Windows.Forms.Label();
            this.pnlExpireTime = new System.Windows.Forms.Panel();
            this.lblExpireTime = new System.Windows.Forms.Label();
            this.flPanelOCO2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1OCO2 = new System.Windows.Forms.Panel();
            this.lblSellBuyTypeOCO2 = new System.Windows.Forms.Label();
            this.lblExeConditionOCO2 = new System.Windows.Forms.Label();
            this.lblTittleSellBuyOCO2 = new System.Windows.Forms.Label();
            this.lblTitleExeConditionOCO2 = new System.Windows.Forms.Label();
            this.panelRateOCO2 = new System.Windows.Forms.Panel();
            this.lblRateOCO2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelTrailMarginOCO2 = new System.Windows.Forms.Panel();
            this.lblTrailMarginOCO2 = new System.Windows.Forms.Label();
            this.lblTittleTrailMarginOCO2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblExpirationOCO2 = new System.Windows.Forms.Label();
            this.lblTittleExpirationOCO2 = new System.Windows.Forms.Label();
            this.pictureBoxSellBuyOCO1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSellBuyOCO2 = new System.Windows.Forms.PictureBox();
            this.lblTitleOCO1 = new System.Windows.Forms.Label();
            this.lblTitleOCO2 = new System.Windows.Forms.Label();
            this.flpanelMain.SuspendLayout();
            this.flPanelOCO1.SuspendLayout();
            this.panel1OCO1.SuspendLayout();
            this.pnlExpireTime.SuspendLayout();
            this.flPanelOCO2.SuspendLayout();
            this.panel1OCO2.SuspendLayout();
            this.panelRateOCO2.SuspendLayout();
            this.panelTrailMarginOCO2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpanelMain
            // 
            this.flpanelMain.AutoSize = true;
            this.flpanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpanelMain.BackColor = System.Drawing.Color.SteelBlue;
            this.flpanelMain.Controls.Add(this.flPanelOCO1);
            this.flpanelMain.Controls.Add(this.flPanelOCO2);
            this.flpanelMain.Location = new System.Drawing.Point(0, 0);
            this.flpanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.flpanelMain.Name = "flpanelMain";
            this.flpanelMain.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.flpanelMain.Size = new System.Drawing.Size(445, 145);
            this.flpanelMain.TabIndex = 1;
            // 
            // flPanelOCO1
            // 
            this.flPanelOCO1.AutoSize = true;
            this.flPanelOCO1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelOCO1.Controls.Add(this.panel1OCO1);
            this.flPanelOCO1.Controls.Add(this.pnlExpireTime);
            this.flPanelOCO1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelOCO1.Location = new System.Drawing.Point(6, 0);
            this.flPanelOCO1.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelOCO1.Name = "flPanelOCO1";
            this.flPanelOCO1.Size = new System.Drawing.Size(207, 145);
            this.flPanelOCO1.TabIndex = 0;
            // 
            // panel1OCO1
            // 
            this.panel1OCO1.Controls.Add(this.lblTitleOCO1);
            this.panel1OCO1.Controls.Add(this.pictureBoxSellBuyOCO1);
            this.panel1OCO1.Controls.Add(this.lblExpirationOCO1);
            this.panel1OCO1.Controls.Add(this.lblRateOCO1);
            this.panel1OCO1.Controls.Add(this.lblTittleRate);
            this.panel1OCO1.Controls.Add(this.lblExeConditionOCO1);
            this.panel1OCO1.Controls.Add(this.lblTitleExpirationOCO1);
            this.panel1OCO1.Controls.Add(this.lblTittleExeConditionOCO1);
            this.panel1OCO1.Controls.Add(this.lblSellBuyTypeOCO1);
            this.panel1OCO1.Controls.Add(this.lblTittleSellBuyOCO1);
            this.panel1OCO1.Location = new System.Drawing.Point(0, 0);
            this.panel1OCO1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1OCO1.Name = "panel1OCO1";
            this.panel1OCO1.Size = new System.Drawing.Size(207, 118);
            this.panel1OCO1.TabIndex = 0;
            // 
            // lblExpirationOCO1
            // 
            this.lblExpirationOCO1.AutoSize = true;
            this.lblExpirationOCO1.Location = new System.Drawing.Point(98, 100);
            this.lblExpirationOCO1.Name = "lblExpirationOCO1";
            this.lblExpirationOCO1.Size = new System.Drawing.Size(92, 13);
            this.lblExpirationOCO1.TabIndex = 76;
            this.lblExpirationOCO1.Text = "lblExpirationOCO1";
            // 
            // lblRateOCO1
            // 
            this.lblRateOCO1.AutoSize = true;
            this.lblRateOCO1.Location = new System.Drawing.Point(98, 75);
            this.lblRateOCO1.Name = "lblRateOCO1";
            this.lblRateOCO1.Size = new System.Drawing.Size(40, 13);
            this.lblRateOCO1.TabIndex = 75;
            this.lblRateOCO1.Text = "Rate1";
            // 
            // lblTittleRate
            // 
            this.lblTittleRate.AutoSize = true;
            this.lblTittleRate.Location = new System.Drawing.Point(3, 75);
            this.lblTittleRate.Name = "lblTittleRate";
            this.lblTittleRate.Size = new System.Drawing.Size(63, 13);
            this.lblTittleRate.TabIndex = 74;
            this.lblTittleRate.Text = "lblTittleRate";
            // 
            // lblExeConditionOCO1
            // 
            this.lblExeConditionOCO1.AutoSize = true;
            this.lblExeConditionOCO1.Location = new System.Drawing.Point(98, 50);
            this.lblExeConditionOCO1.Name = "lblExeConditionOCO1";
            this.lblExeConditionOCO1.Size = new System.Drawing.Size(108, 13);
            this.lblExeConditionOCO1.TabIndex = 73;
            this.lblExeConditionOCO1.Text = "lblExeConditionOCO1";
            // 
            // lblTitleExpirationOCO1
            // 
            this.lblTitleExpirationOCO1.AutoSize = true;
            this.lblTitleExpirationOCO1.Location = new System.Drawing.Point(3, 100);
            this.lblTitleExpirationOCO1.Name = "lblTitleExpirationOCO1";
            this.lblTitleExpirationOCO1.Size = new System.Drawing.Size(112, 13);
            this.lblTitleExpirationOCO1.TabIndex = 72;
            this.lblTitleExpirationOCO1.Text = "lblTitleExpirationOCO1";
            // 
            // lblTittleExeConditionOCO1
            // 
            this.lblTittleExeConditionOCO1.AutoSize = true;
            this.lblTittleExeConditionOCO1.Location = new System.Drawing.Point(3, 50);
            this.lblTittleExeConditionOCO1.Name = "lblTittleExeConditionOCO1";
            this.lblTittleExeConditionOCO1.Size = new System.Drawing.Size(131, 13);
            this.lblTittleExeConditionOCO1.TabIndex = 61;
            this.lblTittleExeConditionOCO1.Text = "lblTittleExeConditionOCO1";
            // 
            // lblSellBuyTypeOCO1
            // 
            this.lblSellBuyTypeOCO1.AutoSize = true;
            this.lblSellBuyTypeOCO1.Location = new System.Drawing.Point(98, 25);
            this.lblSellBuyTypeOCO1.Name = "lblSellBuyTypeOCO1";
            this.lblSellBuyTypeOCO1.Size = new System.Drawing.Size(105, 13);
            this.lblSellBuyTypeOCO1.TabIndex = 59;
            this.lblSellBuyTypeOCO1.Text = "lblSellBuyTypeOCO1";
            this.lblSellBuyTypeOCO1.Visible = false;
            // 
            // lblTittleSellBuyOCO1
            // 
            this.lblTittleSellBuyOCO1.AutoSize = true;
            this.lblTittleSellBuyOCO1.Location = new System.Drawing.Point(3, 25);
            this.lblTittleSellBuyOCO1.Name = "lblTittleSellBuyOCO1";
            this.lblTittleSellBuyOCO1.Size = new System.Drawing.Size(104, 13);
            this.lblTittleSellBuyOCO1.TabIndex = 58;
            this.lblTittleSellBuyOCO1.Text = "lblTittleSellBuyOCO1";
            // 
            // pnlExpireTime
            // 
            this.pnlExpireTime.Controls.Add(this.lblExpireTime);
            this.pnlExpireTime.Location = new System.Drawing.Point(0, 118);
            this.pnlExpireTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpireTime.Name = "pnlExpireTime";
            this.pnlExpireTime.Size = new System.Drawing.Size(207, 27);
            this.pnlExpireTime.TabIndex = 76;
            this.pnlExpireTime.Visible = false;
            // 
            // lblExpireTime
            // 
            this.lblExpireTime.AutoSize = true;
            this.lblExpireTime.Location = new System.Drawing.Point(98, 3);
            this.lblExpireTime.Name = "lblExpireTime";
            this.lblExpireTime.Size = new System.Drawing.Size(69, 13);
            this.lblExpireTime.TabIndex = 75;
            this.lblExpireTime.Text = "lblExpireTime";
            // 
            // flPanelOCO2
            // 
            this.flPanelOCO2.AutoSize = true;
            this.flPanelOCO2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelOCO2.Controls.Add(this.panel1OCO2);
            this.flPanelOCO2.Controls.Add(this.panelRateOCO2);
            this.flPanelOCO2.Controls.Add(this.panelTrailMarginOCO2);
            this.flPanelOCO2.Controls.Add(this.panel1);
            this.flPanelOCO2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelOCO2.Location = new System.Drawing.Point(232, 0);
            this.flPanelOCO2.Margin = new System.Windows.Forms.Padding(19, 0, 6, 0);
            this.flPanelOCO2.Name = "flPanelOCO2";
            this.flPanelOCO2.Size = new System.Drawing.Size(207, 145);
            this.flPanelOCO2.TabIndex = 1;
            // 
            // panel1OCO2
            // 
            this.panel1OCO2.Controls.Add(this.lblTitleOCO2);
            this.panel1OCO2.Controls.Add(this.pictureBoxSellBuyOCO2);
            this.panel1OCO2.Controls.Add(this.lblSellBuyTypeOCO2);
            this.panel1OCO2.Controls.Add(this.lblExeConditionOCO2);
            this.panel1OCO2.Controls.Add(this.lblTittleSellBuyOCO2);
            this.panel1OCO2.Controls.Add(this.lblTitleExeConditionOCO2);
            this.panel1OCO2.Location = new System.Drawing.Point(0, 0);
            this.panel1OCO2.Margin = new System.Windows.Forms.Padding(0);
            this.panel1OCO2.Name = "panel1OCO2";
            this.panel1OCO2.Size = new System.Drawing.Size(207, 65);
            this.panel1OCO2.TabIndex = 0;
            // 
            // lblSellBuyTypeOCO2
            // 
            this.lblSellBuyTypeOCO2.AutoSize = true;
            this.lblSellBuyTypeOCO2.Location = new System.Drawing.Point(100, 25);
            this.lblSellBuyTypeOCO2.Name = "lblSellBuyTypeOCO2";
            this.lblSellBuyTypeOCO2.Size = new System.Drawing.Size(105, 13);
            this.lblSellBuyTypeOCO2.TabIndex = 62;
            this.lblSellBuyTypeOCO2.Text = "lblSellBuyTypeOCO2";
            this.lblSellBuyTypeOCO2.Visible = false;
            // 
            // lblExeConditionOCO2
            // 
            this.lblExeConditionOCO2.AutoSize = true;
            this.lblExeConditionOCO2.Location = new System.Drawing.Point(100, 48);
            this.lblExeConditionOCO2.Name = "lblExeConditionOCO2";
            this.lblExeConditionOCO2.Size = new System.Drawing.Size(108, 13);
            this.lblExeConditionOCO2.TabIndex = 74;
            this.lblExeConditionOCO2.Text = "lblExeConditionOCO2";
            // 
            // lblTittleSellBuyOCO2
            // 
            this.lblTittleSellBuyOCO2.AutoSize = true;
            this.lblTittleSellBuyOCO2.Location = new System.Drawing.Point(3, 25);
            this.lblTittleSellBuyOCO2.Name = "lblTittleSellBuyOCO2";
            this.lblTittleSellBuyOCO2.Size = new System.Drawing.Size(104, 13);
            this.lblTittleSellBuyOCO2.TabIndex = 73;
            this.lblTittleSellBuyOCO2.Text = "lblTittleSellBuyOCO2";
            // 
            // lblTitleExeConditionOCO2
            // 
            this.lblTitleExeConditionOCO2.AutoSize = true;
            this.lblTitleExeConditionOCO2.Location = new System.Drawing.Point(3, 48);
            this.lblTitleExeConditionOCO2.Name = "lblTitleExeConditionOCO2";
            this.lblTitleExeConditionOCO2.Size = new System.Drawing.Size(128, 13);
            this.lblTitleExeConditionOCO2.TabIndex = 63;
            this.lblTitleExeConditionOCO2.Text = "lblTitleExeConditionOCO2";
            // 
            // panelRateOCO2
            // 
            this.panelRateOCO2.Controls.Add(this.lblRateOCO2);
            this.panelRateOCO2.Controls.Add(this.label2);
            this.panelRateOCO2.Location = new System.Drawing.Point(0, 65);
            this.panelRateOCO2.Margin = new System.Windows.Forms.Padding(0);
            this.panelRateOCO2.Name = "panelRateOCO2";
            this.panelRateOCO2.Size = new System.Drawing.Size(207, 25);
            this.panelRateOCO2.TabIndex = 1;
            // 
            // lblRateOCO2
            // 
            this.lblRateOCO2.AutoSize = true;
            this.lblRateOCO2.Location = new System.Drawing.Point(100, 5);
            this.lblRateOCO2.Name = "lblRateOCO2";
            this.lblRateOCO2.Size = new System.Drawing.Size(40, 13);
            this.lblRateOCO2.TabIndex = 77;
            this.lblRateOCO2.Text = "Rate1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 76;
            this.label2.Text = "label2";
            // 
            // panelTrailMarginOCO2
            // 
            this.panelTrailMarginOCO2.Controls.Add(this.lblTrailMarginOCO2);
            this.panelTrailMarginOCO2.Controls.Add(this.lblTittleTrailMarginOCO2);
            this.panelTrailMarginOCO2.Location = new System.Drawing.Point(0, 90);
            this.panelTrailMarginOCO2.Margin = new System.Windows.Forms.Padding(0);
            this.panelTrailMarginOCO2.Name = "panelTrailMarginOCO2";
            this.panelTrailMarginOCO2.Size = new System.Drawing.Size(207, 28);
            this.panelTrailMarginOCO2.TabIndex = 2;
            // 
            // lblTrailMarginOCO2
            // 
            this.lblTrailMarginOCO2.AutoSize = true;
            this.lblTrailMarginOCO2.Location = new System.Drawing.Point(100, 10);
            this.lblTrailMarginOCO2.Name = "lblTrailMarginOCO2";
            this.lblTrailMarginOCO2.Size = new System.Drawing.Size(98, 13);
            this.lblTrailMarginOCO2.TabIndex = 78;
            this.lblTrailMarginOCO2.Text = "lblTrailMarginOCO2";
            // 
            // lblTittleTrailMarginOCO2
            // 
            this.lblTittleTrailMarginOCO2.AutoSize = true;
            this.lblTittleTrailMarginOCO2.Location = new System.Drawing.Point(3, 10);
            this.lblTittleTrailMarginOCO2.Name = "lblTittleTrailMarginOCO2";
            this.lblTittleTrailMarginOCO2.Size = new System.Drawing.Size(121, 13);
            this.lblTittleTrailMarginOCO2.TabIndex = 64;
            this.lblTittleTrailMarginOCO2.Text = "lblTittleTrailMarginOCO2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblExpirationOCO2);
            this.panel1.Controls.Add(this.lblTittleExpirationOCO2);
            this.panel1.Location = new System.Drawing.Point(0, 118);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(207, 27);
            this.panel1.TabIndex = 3;
            // 
            // lblExpirationOCO2
            // 
            this.lblExpirationOCO2.AutoSize = true;
            this.lblExpirationOCO2.Location = new System.Drawing.Point(100, 7);
            this.lblExpirationOCO2.Name = "lblExpirationOCO2";
            this.lblExpirationOCO2.Size = new System.Drawing.Size(92, 13);
            this.lblExpirationOCO2.TabIndex = 75;
            this.lblExpirationOCO2.Text = "lblExpirationOCO2";
            // 
            // lblTittleExpirationOCO2
            // 
            this.lblTittleExpirationOCO2.AutoSize = true;
            this.lblTittleExpirationOCO2.Location = new System.Drawing.Point(4, 7);
            this.lblTittleExpirationOCO2.Name = "lblTittleExpirationOCO2";
            this.lblTittleExpirationOCO2.Size = new System.Drawing.Size(115, 13);
            this.lblTittleExpirationOCO2.TabIndex = 74;
            this.lblTittleExpirationOCO2.Text = "lblTittleExpirationOCO2";
            // 
            // pictureBoxSellBuyOCO1
            // 
            this.pictureBoxSellBuyOCO1.Location = new System.Drawing.Point(101, 21);
            this.pictureBoxSellBuyOCO1.Name = "pictureBoxSellBuyOCO1";
            this.pictureBoxSellBuyOCO1.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSellBuyOCO1.TabIndex = 77;
            this.pictureBoxSellBuyOCO1.TabStop = false;
            // 
            // pictureBoxSellBuyOCO2
            // 
            this.pictureBoxSellBuyOCO2.Location = new System.Drawing.Point(102, 21);
            this.pictureBoxSellBuyOCO2.Name = "pictureBoxSellBuyOCO2";
            this.pictureBoxSellBuyOCO2.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSellBuyOCO2.TabIndex = 78;
            this.pictureBoxSellBuyOCO2.TabStop = false;
            // 
            // lblTitleOCO1
            // 
            this.lblTitleOCO1.AutoSize = true;
            this.lblTitleOCO1.Location = new System.Drawing.Point(3, 3);
            this.lblTitleOCO1.Name = "lblTitleOCO1";
            this.lblTitleOCO1.Size = new System.Drawing.Size(66, 13);
            this.lblTitleOCO1.TabIndex = 78;
            this.lblTitleOCO1.Text = "lblTitleOCO1";
            // 
            // lblTitleOCO2
            // 
            this.lblTitleOCO2.AutoSize = true;
            this.lblTitleOCO2.Location = new System.Drawing.Point(3, 3);
            this.lblTitleOCO2.Name = "lblTitleOCO2";
            this.lblTitleOCO2.Size = new System.Drawing.Size(66, 13);
            this.lblTitleOCO2.TabIndex = 79;
            this.lblTitleOCO2.Text = "lblTitleOCO2";
            // 
            // OCO60
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flpanelMain);
            this.Name = "OCO60";
            this.Size = new System.Drawing.Size(445, 145);
            this.Load += new System.EventHandler(this.OCO60_Load);
            this.flpanelMain.ResumeLayout(false);
            this.flpanelMain.PerformLayout();
            this.flPanelOCO1.ResumeLayout(false);
            this.panel1OCO1.ResumeLayout(false);
            this.panel1OCO1.PerformLayout();
            this.pnlExpireTime.ResumeLayout(false);
            this.pnlExpireTime.PerformLayout();
            this.flPanelOCO2.ResumeLayout(false);
            this.panel1OCO2.ResumeLayout(false);
            this.panel1OCO2.PerformLayout();
            this.panelRateOCO2.ResumeLayout(false);
            this.panelRateOCO2.PerformLayout();
            this.panelTrailMarginOCO2.ResumeLayout(false);
            this.panelTrailMarginOCO2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpanelMain;
        private System.Windows.Forms.FlowLayoutPanel flPanelOCO1;
        private System.Windows.Forms.Panel panel1OCO1;
        private System.Windows.Forms.Label lblExeConditionOCO1;
        private System.Windows.Forms.Label lblTitleExpirationOCO1;
        private System.Windows.Forms.Label lblTittleExeConditionOCO1;
        private System.Windows.Forms.Label lblSellBuyTypeOCO1;
        private System.Windows.Forms.Label lblTittleSellBuyOCO1;
        private System.Windows.Forms.FlowLayoutPanel flPanelOCO2;
        private System.Windows.Forms.Panel panel1OCO2;
        private System.Windows.Forms.Label lblTittleSellBuyOCO2;
        private System.Windows.Forms.Label lblTitleExeConditionOCO2;
        private System.Windows.Forms.Label lblSellBuyTypeOCO2;
        private System.Windows.Forms.Panel panelRateOCO2;
        private System.Windows.Forms.Panel panelTrailMarginOCO2;
        private System.Windows.Forms.Label lblTittleTrailMarginOCO2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblExpirationOCO2;
        private System.Windows.Forms.Label lblTittleExpirationOCO2;
        private System.Windows.Forms.Label lblRateOCO1;
        private System.Windows.Forms.Label lblTittleRate;
        private System.Windows.Forms.Label lblExpirationOCO1;
        private System.Windows.Forms.Label lblExeConditionOCO2;
        private System.Windows.Forms.Label lblRateOCO2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTrailMarginOCO2;
        private System.Windows.Forms.Panel pnlExpireTime;
        private System.Windows.Forms.Label lblExpireTime;
        private System.Windows.Forms.PictureBox pictureBoxSellBuyOCO1;
        private System.Windows.Forms.PictureBox pictureBoxSellBuyOCO2;
        private System.Windows.Forms.Label lblTitleOCO1;
        private System.Windows.Forms.Label lblTitleOCO2;
    }
}
