namespace Penguin.Forms
{
    partial class HRSFX066000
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
            this.components = new System.ComponentModel.Container();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tbpanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.panelConfirm = new System.Windows.Forms.Panel();
            this.chbDisplayConfirm = new Penguin.Controls.CustomCheckbox();
            this.chbRemainOrder = new Penguin.Controls.CustomCheckbox();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.gvPosition = new Penguin.Controls.DataGridViewWithScrollBar();
            this.lblExeCondition = new System.Windows.Forms.Label();
            this.lblTitleExeCondition = new System.Windows.Forms.Label();
            this.lblTitleCloseOrder = new Penguin.Controls.UserControl2();
            this.lblTitleClosingObjPosition = new Penguin.Controls.UserControl2();
            this.toolTipHRSFX066000 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            this.tbpanelButton.SuspendLayout();
            this.panelConfirm.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // mdidlg
            // 
            this.mdidlg.Size = new System.Drawing.Size(764, 20);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tbpanelButton);
            this.panelMain.Controls.Add(this.panelConfirm);
            this.panelMain.Controls.Add(this.panelContainer);
            this.panelMain.Location = new System.Drawing.Point(0, 25);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(764, 288);
            this.panelMain.TabIndex = 0;
            // 
            // tbpanelButton
            // 
            this.tbpanelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbpanelButton.ColumnCount = 4;
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpanelButton.Controls.Add(this.btnOrder, 1, 0);
            this.tbpanelButton.Controls.Add(this.btnCancel, 2, 0);
            this.tbpanelButton.Location = new System.Drawing.Point(7, 256);
            this.tbpanelButton.Margin = new System.Windows.Forms.Padding(0);
            this.tbpanelButton.Name = "tbpanelButton";
            this.tbpanelButton.RowCount = 1;
            this.tbpanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpanelButton.Size = new System.Drawing.Size(748, 28);
            this.tbpanelButton.TabIndex = 2;
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnOrder.Location = new System.Drawing.Point(296, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(75, 21);
            this.btnOrder.TabIndex = 3;
            this.btnOrder.Text = "";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(377, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelConfirm
            // 
            this.panelConfirm.Controls.Add(this.chbDisplayConfirm);
            this.panelConfirm.Controls.Add(this.chbRemainOrder);
            this.panelConfirm.Location = new System.Drawing.Point(7, 235);
            this.panelConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.panelConfirm.Name = "panelConfirm";
            this.panelConfirm.Size = new System.Drawing.Size(748, 21);
            this.panelConfirm.TabIndex = 1;
            this.panelConfirm.MouseLeave += new System.EventHandler(this.panelConfirm_MouseLeave);
            this.panelConfirm.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelConfirm_MouseMove);
            // 
            // chbDisplayConfirm
            // 
            this.chbDisplayConfirm.AutoSize = true;
            this.chbDisplayConfirm.Location = new System.Drawing.Point(135, 3);
            this.chbDisplayConfirm.Name = "chbDisplayConfirm";
            this.chbDisplayConfirm.Size = new System.Drawing.Size(102, 16);
            this.chbDisplayConfirm.TabIndex = 2;
            this.chbDisplayConfirm.Text = "";
            this.chbDisplayConfirm.UseVisualStyleBackColor = true;
            this.chbDisplayConfirm.CheckedChanged += new System.EventHandler(this.chbDisplayConfirm_CheckedChanged);
            // 
            // chbRemainOrder
            // 
            this.chbRemainOrder.AutoSize = true;
            this.chbRemainOrder.Enabled = false;
            this.chbRemainOrder.Location = new System.Drawing.Point(3, 3);
            this.chbRemainOrder.Name = "chbRemainOrder";
            this.chbRemainOrder.Size = new System.Drawing.Size(90, 16);
            this.chbRemainOrder.TabIndex = 1;
            this.chbRemainOrder.TabStop = false;
            this.chbRemainOrder.Text = "";
            this.chbRemainOrder.UseVisualStyleBackColor = true;
            // 
            // panelContainer
            // 
            this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContainer.Controls.Add(this.gvPosition);
            this.panelContainer.Controls.Add(this.lblExeCondition);
            this.panelContainer.Controls.Add(this.lblTitleExeCondition);
            this.panelContainer.Controls.Add(this.lblTitleCloseOrder);
            this.panelContainer.Controls.Add(this.lblTitleClosingObjPosition);
            this.panelContainer.Location = new System.Drawing.Point(3, 0);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(758, 235);
            this.panelContainer.TabIndex = 0;
            // 
            // gvPosition
            // 
            this.gvPosition.Location = new System.Drawing.Point(4, 28);
            this.gvPosition.Margin = new System.Windows.Forms.Padding(0);
            this.gvPosition.Name = "gvPosition";
            this.gvPosition.Size = new System.Drawing.Size(739, 18);
            this.gvPosition.TabIndex = 0;
            // 
            // lblExeCondition
            // 
            this.lblExeCondition.AutoSize = true;
            this.lblExeCondition.Location = new System.Drawing.Point(93, 214);
            this.lblExeCondition.Name = "lblExeCondition";
            this.lblExeCondition.Size = new System.Drawing.Size(82, 12);
            this.lblExeCondition.TabIndex = 4;
            this.lblExeCondition.Text = "";
            // 
            // lblTitleExeCondition
            // 
            this.lblTitleExeCondition.AutoSize = true;
            this.lblTitleExeCondition.Location = new System.Drawing.Point(8, 215);
            this.lblTitleExeCondition.Name = "lblTitleExeCondition";
            this.lblTitleExeCondition.Size = new System.Drawing.Size(72, 12);
            this.lblTitleExeCondition.TabIndex = 3;
            this.lblTitleExeCondition.Text = "";
            // 
            // lblTitleCloseOrder
            // 
            this.lblTitleCloseOrder.Location = new System.Drawing.Point(4, 191);
            this.lblTitleCloseOrder.Name = "lblTitleCloseOrder";
            this.lblTitleCloseOrder.Size = new System.Drawing.Size(739, 17);
            this.lblTitleCloseOrder.TabIndex = 0;
            this.lblTitleCloseOrder.TabStop = false;
            // 
            // lblTitleClosingObjPosition
            // 
            this.lblTitleClosingObjPosition.Location = new System.Drawing.Point(4, 6);
            this.lblTitleClosingObjPosition.Name = "lblTitleClosingObjPosition";
            this.lblTitleClosingObjPosition.Size = new System.Drawing.Size(739, 17);
            this.lblTitleClosingObjPosition.TabIndex = 0;
            this.lblTitleClosingObjPosition.TabStop = false;
            // 
            // toolTipHRSFX066000
            // 
            this.toolTipHRSFX066000.ShowAlways = true;
            // 
            // HRSFX066000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(764, 313);
            this.Controls.Add(this.panelMain);
            this.Name = "HRSFX066000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.Controls.SetChildIndex(this.mdidlg, 0);
            this.panelMain.ResumeLayout(false);
            this.tbpanelButton.ResumeLayout(false);
            this.panelConfirm.ResumeLayout(false);
            this.panelConfirm.PerformLayout();
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelContainer;
        private Penguin.Controls.UserControl2 lblTitleClosingObjPosition;
        private System.Windows.Forms.Label lblExeCondition;
        private System.Windows.Forms.Label lblTitleExeCondition;
        private Penguin.Controls.UserControl2 lblTitleCloseOrder;
        private System.Windows.Forms.Panel panelConfirm;
        private System.Windows.Forms.CheckBox chbDisplayConfirm;
        private Penguin.Controls.CustomCheckbox chbRemainOrder;
        private System.Windows.Forms.TableLayoutPanel tbpanelButton;
        private Penguin.Controls.Components.PCButton btnOrder;
        private Penguin.Controls.Components.PCButton btnCancel;
        private System.Windows.Forms.ToolTip toolTipHRSFX066000;
        private Penguin.Controls.DataGridViewWithScrollBar gvPosition;
    }
}
