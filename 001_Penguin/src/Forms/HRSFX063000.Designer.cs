namespace Penguin.Forms
{
    partial class HRSFX063000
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPosition = new System.Windows.Forms.Panel();
            this.panelRate = new System.Windows.Forms.Panel();
            this.panelLot = new System.Windows.Forms.Panel();
            this.lblClosingLot = new System.Windows.Forms.Label();
            this.nudClosingLot = new System.Windows.Forms.NumericUpDown();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.panelTrigger = new System.Windows.Forms.Panel();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.nudTriggerPrice = new System.Windows.Forms.NumericUpDown();
            this.panelConfirm = new System.Windows.Forms.Panel();
            this.chbDisplayConfirm = new Penguin.Controls.CustomCheckbox();
            this.tbpanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.toolTipHRSFX063000 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            this.panelLot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudClosingLot)).BeginInit();
            this.panelTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTriggerPrice)).BeginInit();
            this.panelConfirm.SuspendLayout();
            this.tbpanelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.Controls.Add(this.panelPosition);
            this.panelMain.Controls.Add(this.panelRate);
            this.panelMain.Controls.Add(this.panelLot);
            this.panelMain.Controls.Add(this.panelContainer);
            this.panelMain.Controls.Add(this.panelTrigger);
            this.panelMain.Controls.Add(this.panelConfirm);
            this.panelMain.Controls.Add(this.tbpanelButton);
            this.panelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMain.Location = new System.Drawing.Point(0, 22);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(4);
            this.panelMain.Size = new System.Drawing.Size(400, 440);
            this.panelMain.TabIndex = 0;
            this.panelMain.WrapContents = false;
            // 
            // panelPosition
            // 
            this.panelPosition.AutoSize = true;
            this.panelPosition.Name = "panelPosition";
            this.panelPosition.Size = new System.Drawing.Size(384, 55);
            this.panelPosition.TabIndex = 0;
            // 
            // panelRate
            // 
            this.panelRate.AutoSize = true;
            this.panelRate.Name = "panelRate";
            this.panelRate.Size = new System.Drawing.Size(384, 60);
            this.panelRate.TabIndex = 1;
            // 
            // panelLot
            // 
            this.panelLot.Controls.Add(this.lblClosingLot);
            this.panelLot.Controls.Add(this.nudClosingLot);
            this.panelLot.Name = "panelLot";
            this.panelLot.Size = new System.Drawing.Size(384, 26);
            this.panelLot.TabIndex = 2;
            // 
            // lblClosingLot
            // 
            this.lblClosingLot.Location = new System.Drawing.Point(3, 5);
            this.lblClosingLot.Name = "lblClosingLot";
            this.lblClosingLot.Size = new System.Drawing.Size(120, 16);
            this.lblClosingLot.TabIndex = 0;
            // 
            // nudClosingLot
            // 
            this.nudClosingLot.Location = new System.Drawing.Point(130, 3);
            this.nudClosingLot.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudClosingLot.Name = "nudClosingLot";
            this.nudClosingLot.Size = new System.Drawing.Size(100, 19);
            this.nudClosingLot.TabIndex = 1;
            this.nudClosingLot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudClosingLot.ValueChanged += new System.EventHandler(this.nudClosingLot_ValueChanged);
            // 
            // panelContainer
            // 
            this.panelContainer.AutoSize = true;
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(384, 180);
            this.panelContainer.TabIndex = 3;
            // 
            // panelTrigger
            // 
            this.panelTrigger.Controls.Add(this.lblTriggerPrice);
            this.panelTrigger.Controls.Add(this.nudTriggerPrice);
            this.panelTrigger.Name = "panelTrigger";
            this.panelTrigger.Size = new System.Drawing.Size(384, 26);
            this.panelTrigger.TabIndex = 4;
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.Location = new System.Drawing.Point(3, 5);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(120, 16);
            this.lblTriggerPrice.TabIndex = 0;
            // 
            // nudTriggerPrice
            // 
            this.nudTriggerPrice.DecimalPlaces = 5;
            this.nudTriggerPrice.Enabled = false;
            this.nudTriggerPrice.Location = new System.Drawing.Point(130, 3);
            this.nudTriggerPrice.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudTriggerPrice.Name = "nudTriggerPrice";
            this.nudTriggerPrice.Size = new System.Drawing.Size(100, 19);
            this.nudTriggerPrice.TabIndex = 1;
            this.nudTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelConfirm
            // 
            this.panelConfirm.Controls.Add(this.chbDisplayConfirm);
            this.panelConfirm.Name = "panelConfirm";
            this.panelConfirm.Size = new System.Drawing.Size(384, 24);
            this.panelConfirm.TabIndex = 5;
            // 
            // chbDisplayConfirm
            // 
            this.chbDisplayConfirm.Location = new System.Drawing.Point(3, 3);
            this.chbDisplayConfirm.Name = "chbDisplayConfirm";
            this.chbDisplayConfirm.Size = new System.Drawing.Size(200, 18);
            this.chbDisplayConfirm.TabIndex = 0;
            // 
            // tbpanelButton
            // 
            this.tbpanelButton.ColumnCount = 2;
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpanelButton.Controls.Add(this.btnOrder, 0, 0);
            this.tbpanelButton.Controls.Add(this.btnCancel, 1, 0);
            this.tbpanelButton.Name = "tbpanelButton";
            this.tbpanelButton.RowCount = 1;
            this.tbpanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpanelButton.Size = new System.Drawing.Size(384, 32);
            this.tbpanelButton.TabIndex = 6;
            // 
            // btnOrder
            // 
            this.btnOrder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.ReadOnly = false;
            this.btnOrder.Size = new System.Drawing.Size(110, 25);
            this.btnOrder.TabIndex = 0;
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(110, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // HRSFX063000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(400, 462);
            this.Controls.Add(this.panelMain);
            this.Name = "HRSFX063000";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelLot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudClosingLot)).EndInit();
            this.panelTrigger.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudTriggerPrice)).EndInit();
            this.panelConfirm.ResumeLayout(false);
            this.tbpanelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel panelMain;
        private System.Windows.Forms.Panel panelPosition;
        private System.Windows.Forms.Panel panelRate;
        private System.Windows.Forms.Panel panelLot;
        private System.Windows.Forms.Label lblClosingLot;
        private System.Windows.Forms.NumericUpDown nudClosingLot;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Panel panelTrigger;
        private System.Windows.Forms.Label lblTriggerPrice;
        private System.Windows.Forms.NumericUpDown nudTriggerPrice;
        private System.Windows.Forms.Panel panelConfirm;
        private Penguin.Controls.CustomCheckbox chbDisplayConfirm;
        private System.Windows.Forms.TableLayoutPanel tbpanelButton;
        private Penguin.Controls.Components.PCButton btnOrder;
        private Penguin.Controls.Components.PCButton btnCancel;
        private System.Windows.Forms.ToolTip toolTipHRSFX063000;
    }
}
