namespace Penguin.Forms
{
    partial class HRSFX064000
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
            this.dgvPosition = new System.Windows.Forms.DataGridView();
            this.colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPositionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelRate = new System.Windows.Forms.Panel();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.panelConfirm = new System.Windows.Forms.Panel();
            this.chbDisplayConfirm = new Penguin.Controls.CustomCheckbox();
            this.tbpanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.toolTipHRSFX064000 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPosition)).BeginInit();
            this.panelConfirm.SuspendLayout();
            this.tbpanelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.Controls.Add(this.dgvPosition);
            this.panelMain.Controls.Add(this.panelRate);
            this.panelMain.Controls.Add(this.panelContainer);
            this.panelMain.Controls.Add(this.panelConfirm);
            this.panelMain.Controls.Add(this.tbpanelButton);
            this.panelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMain.Location = new System.Drawing.Point(0, 22);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(4);
            this.panelMain.Size = new System.Drawing.Size(420, 520);
            this.panelMain.TabIndex = 0;
            this.panelMain.WrapContents = false;
            // 
            // dgvPosition
            // 
            this.dgvPosition.AllowUserToAddRows = false;
            this.dgvPosition.AllowUserToDeleteRows = false;
            this.dgvPosition.AllowUserToResizeRows = false;
            this.dgvPosition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPosition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelected,
            this.colPositionId,
            this.colLot,
            this.colPrice,
            this.colDateTime});
            this.dgvPosition.Name = "dgvPosition";
            this.dgvPosition.RowHeadersVisible = false;
            this.dgvPosition.Size = new System.Drawing.Size(404, 130);
            this.dgvPosition.TabIndex = 0;
            this.dgvPosition.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPosition_CellValueChanged);
            this.dgvPosition.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPosition_CurrentCellDirtyStateChanged);
            // 
            // colSelected
            // 
            this.colSelected.Name = "colSelected";
            this.colSelected.Width = 30;
            // 
            // colPositionId
            // 
            this.colPositionId.Name = "colPositionId";
            this.colPositionId.ReadOnly = true;
            this.colPositionId.Width = 100;
            // 
            // colLot
            // 
            this.colLot.Name = "colLot";
            this.colLot.ReadOnly = true;
            this.colLot.Width = 70;
            // 
            // colPrice
            // 
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            this.colPrice.Width = 80;
            // 
            // colDateTime
            // 
            this.colDateTime.Name = "colDateTime";
            this.colDateTime.ReadOnly = true;
            this.colDateTime.Width = 120;
            // 
            // panelRate
            // 
            this.panelRate.AutoSize = true;
            this.panelRate.Name = "panelRate";
            this.panelRate.Size = new System.Drawing.Size(404, 60);
            this.panelRate.TabIndex = 1;
            // 
            // panelContainer
            // 
            this.panelContainer.AutoSize = true;
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(404, 180);
            this.panelContainer.TabIndex = 2;
            // 
            // panelConfirm
            // 
            this.panelConfirm.Controls.Add(this.chbDisplayConfirm);
            this.panelConfirm.Name = "panelConfirm";
            this.panelConfirm.Size = new System.Drawing.Size(404, 24);
            this.panelConfirm.TabIndex = 3;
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
            this.tbpanelButton.Size = new System.Drawing.Size(404, 32);
            this.tbpanelButton.TabIndex = 4;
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
            // HRSFX064000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(420, 542);
            this.Controls.Add(this.panelMain);
            this.Name = "HRSFX064000";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPosition)).EndInit();
            this.panelConfirm.ResumeLayout(false);
            this.tbpanelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel panelMain;
        private System.Windows.Forms.DataGridView dgvPosition;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPositionId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLot;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDateTime;
        private System.Windows.Forms.Panel panelRate;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Panel panelConfirm;
        private Penguin.Controls.CustomCheckbox chbDisplayConfirm;
        private System.Windows.Forms.TableLayoutPanel tbpanelButton;
        private Penguin.Controls.Components.PCButton btnOrder;
        private Penguin.Controls.Components.PCButton btnCancel;
        private System.Windows.Forms.ToolTip toolTipHRSFX064000;
    }
}
