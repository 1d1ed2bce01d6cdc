namespace Penguin.Dialogs
{
    partial class HRSFX066001
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblExeCondition = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tbpanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.btnBack = new Penguin.Controls.Components.PCButton();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.gvPosition = new Penguin.Controls.DataGridViewWithScrollBar();
            this.lblTitleExeCondition = new System.Windows.Forms.Label();
            this.lblTitleCloseOrder = new Penguin.Controls.UserControl2();
            this.lblTitleClosingObjPosition = new Penguin.Controls.UserControl2();
            this.toolTipHRSFX066001 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            this.tbpanelButton.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExeCondition
            // 
            this.lblExeCondition.AutoSize = true;
            this.lblExeCondition.Location = new System.Drawing.Point(95, 226);
            this.lblExeCondition.Name = "";
            this.lblExeCondition.Size = new System.Drawing.Size(76, 13);
            this.lblExeCondition.TabIndex = 4;
            this.lblExeCondition.Text = "";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tbpanelButton);
            this.panelMain.Controls.Add(this.panelContainer);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "";
            this.panelMain.Size = new System.Drawing.Size(673, 288);
            this.panelMain.TabIndex = 1;
            // 
            // tbpanelButton
            // 
            this.tbpanelButton.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbpanelButton.ColumnCount = 4;
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpanelButton.Controls.Add(this.btnOrder, 1, 0);
            this.tbpanelButton.Controls.Add(this.btnBack, 2, 0);
            this.tbpanelButton.Location = new System.Drawing.Point(7, 256);
            this.tbpanelButton.Margin = new System.Windows.Forms.Padding(0);
            this.tbpanelButton.Name = "";
            this.tbpanelButton.RowCount = 1;
            this.tbpanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpanelButton.Size = new System.Drawing.Size(659, 30);
            this.tbpanelButton.TabIndex = 2;
            // 
            // btnOrder
            // 
            this.btnOrder.Location = new System.Drawing.Point(251, 3);
            this.btnOrder.Name = "";
            this.btnOrder.Size = new System.Drawing.Size(75, 21);
            this.btnOrder.TabIndex = 1;
            this.btnOrder.Text = "";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(332, 3);
            this.btnBack.Name = "";
            this.btnBack.Size = new System.Drawing.Size(75, 21);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // panelContainer
            // 
            this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContainer.Controls.Add(this.gvPosition);
            this.panelContainer.Controls.Add(this.lblExeCondition);
            this.panelContainer.Controls.Add(this.lblTitleExeCondition);
            this.panelContainer.Controls.Add(this.lblTitleCloseOrder);
            this.panelContainer.Controls.Add(this.lblTitleClosingObjPosition);
            this.panelContainer.Location = new System.Drawing.Point(7, 8);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelContainer.Name = "";
            this.panelContainer.Size = new System.Drawing.Size(659, 246);
            this.panelContainer.TabIndex = 0;
            // 
            // gvPosition
            // 
            this.gvPosition.Location = new System.Drawing.Point(4, 32);
            this.gvPosition.Margin = new System.Windows.Forms.Padding(0);
            this.gvPosition.Name = "";
            this.gvPosition.Size = new System.Drawing.Size(648, 18);
            this.gvPosition.TabIndex = 0;
            this.gvPosition.TabStop = false;
            // 
            // lblTitleExeCondition
            // 
            this.lblTitleExeCondition.AutoSize = true;
            this.lblTitleExeCondition.Location = new System.Drawing.Point(8, 226);
            this.lblTitleExeCondition.Name = "";
            this.lblTitleExeCondition.Size = new System.Drawing.Size(51, 13);
            this.lblTitleExeCondition.TabIndex = 3;
            this.lblTitleExeCondition.Text = "";
            // 
            // lblTitleCloseOrder
            // 
            this.lblTitleCloseOrder.BackColor = System.Drawing.Color.Silver;
            this.lblTitleCloseOrder.Location = new System.Drawing.Point(4, 200);
            this.lblTitleCloseOrder.Name = "";
            this.lblTitleCloseOrder.Size = new System.Drawing.Size(648, 18);
            this.lblTitleCloseOrder.TabIndex = 2;
            this.lblTitleCloseOrder.TabStop = false;
            // 
            // lblTitleClosingObjPosition
            // 
            this.lblTitleClosingObjPosition.BackColor = System.Drawing.Color.Silver;
            this.lblTitleClosingObjPosition.Location = new System.Drawing.Point(5, 3);
            this.lblTitleClosingObjPosition.Name = "";
            this.lblTitleClosingObjPosition.Size = new System.Drawing.Size(647, 18);
            this.lblTitleClosingObjPosition.TabIndex = 0;
            this.lblTitleClosingObjPosition.TabStop = false;
            // 
            // toolTipHRSFX066001
            // 
            this.toolTipHRSFX066001.ShowAlways = true;
            // 
            // HRSFX066001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(673, 288);
            this.Controls.Add(this.panelMain);
            this.KeyPreview = true;
            this.Name = "";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.HRSFX066001_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HRSFX066001_KeyDown);
            this.panelMain.ResumeLayout(false);
            this.tbpanelButton.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblExeCondition;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.TableLayoutPanel tbpanelButton;
        private Penguin.Controls.Components.PCButton btnOrder;
        private Penguin.Controls.Components.PCButton btnBack;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Label lblTitleExeCondition;
        private Penguin.Controls.UserControl2 lblTitleCloseOrder;
        private Penguin.Controls.UserControl2 lblTitleClosingObjPosition;
        private System.Windows.Forms.ToolTip toolTipHRSFX066001;
        private Penguin.Controls.DataGridViewWithScrollBar gvPosition;
    }
}
