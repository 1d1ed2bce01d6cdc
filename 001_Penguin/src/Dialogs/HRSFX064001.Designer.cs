namespace Penguin.Dialogs
{
    partial class HRSFX064001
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
            this.flPanelPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.gvPosition = new Penguin.Controls.DataGridViewWithScrollBar();
            this.lblDispOrderMethod = new System.Windows.Forms.Label();
            this.userCtrlTitle = new Penguin.Controls.UserControl2();
            this.lblCloseMethodTitle = new System.Windows.Forms.Label();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.tlPanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.btnBack = new Penguin.Controls.Components.PCButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flPanelPanelMain.SuspendLayout();
            this.flPanelTop.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.tlPanelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // flPanelPanelMain
            // 
            this.flPanelPanelMain.AutoSize = true;
            this.flPanelPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelPanelMain.Controls.Add(this.flPanelTop);
            this.flPanelPanelMain.Controls.Add(this.tlPanelButton);
            this.flPanelPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelPanelMain.Location = new System.Drawing.Point(2, 3);
            this.flPanelPanelMain.Name = js.bta(193125);
            this.flPanelPanelMain.Size = new System.Drawing.Size(577, 381);
            this.flPanelPanelMain.TabIndex = 0;
            // 
            // flPanelTop
            // 
            this.flPanelTop.AutoSize = true;
            this.flPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flPanelTop.Controls.Add(this.panelTop);
            this.flPanelTop.Controls.Add(this.panelContainer);
            this.flPanelTop.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelTop.Location = new System.Drawing.Point(3, 3);
            this.flPanelTop.Name = js.bta(193056);
            this.flPanelTop.Padding = new System.Windows.Forms.Padding(3);
            this.flPanelTop.Size = new System.Drawing.Size(571, 347);
            this.flPanelTop.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.gvPosition);
            this.panelTop.Controls.Add(this.lblDispOrderMethod);
            this.panelTop.Controls.Add(this.userCtrlTitle);
            this.panelTop.Controls.Add(this.lblCloseMethodTitle);
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = js.bta(193024);
            this.panelTop.Size = new System.Drawing.Size(563, 232);
            this.panelTop.TabIndex = 0;
            // 
            // gvPosition
            // 
            this.gvPosition.Location = new System.Drawing.Point(6, 30);
            this.gvPosition.Margin = new System.Windows.Forms.Padding(0);
            this.gvPosition.Name = js.bta(192883);
            this.gvPosition.Size = new System.Drawing.Size(550, 18);
            this.gvPosition.TabIndex = 0;
            this.gvPosition.TabStop = false;
            // 
            // lblDispOrderMethod
            // 
            this.lblDispOrderMethod.AutoSize = true;
            this.lblDispOrderMethod.ForeColor = System.Drawing.Color.White;
            this.lblDispOrderMethod.Location = new System.Drawing.Point(78, 210);
            this.lblDispOrderMethod.Name = js.bta(192852);
            this.lblDispOrderMethod.Size = new System.Drawing.Size(70, 12);
            this.lblDispOrderMethod.TabIndex = 1013;
            this.lblDispOrderMethod.Text = js.bta(192961);
            // 
            // userCtrlTitle
            // 
            this.userCtrlTitle.Location = new System.Drawing.Point(6, 6);
            this.userCtrlTitle.Name = js.bta(192973);
            this.userCtrlTitle.Size = new System.Drawing.Size(550, 17);
            this.userCtrlTitle.TabIndex = 1012;
            // 
            // lblCloseMethodTitle
            // 
            this.lblCloseMethodTitle.AutoSize = true;
            this.lblCloseMethodTitle.ForeColor = System.Drawing.Color.White;
            this.lblCloseMethodTitle.Location = new System.Drawing.Point(6, 210);
            this.lblCloseMethodTitle.Name = js.bta(192955);
            this.lblCloseMethodTitle.Size = new System.Drawing.Size(71, 12);
            this.lblCloseMethodTitle.TabIndex = 1002;
            this.lblCloseMethodTitle.Text = js.bta(192943);
            // 
            // panelContainer
            // 
            this.panelContainer.Location = new System.Drawing.Point(3, 235);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelContainer.Name = js.bta(192923);
            this.panelContainer.Size = new System.Drawing.Size(563, 107);
            this.panelContainer.TabIndex = 1;
            // 
            // tlPanelButton
            // 
            this.tlPanelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlPanelButton.ColumnCount = 4;
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPanelButton.Controls.Add(this.btnOrder, 1, 0);
            this.tlPanelButton.Controls.Add(this.btnBack, 2, 0);
            this.tlPanelButton.Location = new System.Drawing.Point(0, 353);
            this.tlPanelButton.Margin = new System.Windows.Forms.Padding(0);
            this.tlPanelButton.Name = js.bta(192906);
            this.tlPanelButton.RowCount = 1;
            this.tlPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPanelButton.Size = new System.Drawing.Size(577, 28);
            this.tlPanelButton.TabIndex = 8;
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnOrder.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOrder.Location = new System.Drawing.Point(210, 3);
            this.btnOrder.Name = js.bta(192632);
            this.btnOrder.Size = new System.Drawing.Size(75, 21);
            this.btnOrder.TabIndex = 4;
            this.btnOrder.Text = js.bta(192609);
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Location = new System.Drawing.Point(291, 3);
            this.btnBack.Name = js.bta(192615);
            this.btnBack.Size = new System.Drawing.Size(75, 21);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = js.bta(192623);
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // HRSFX064001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(576, 384);
            this.Controls.Add(this.flPanelPanelMain);
            this.KeyPreview = true;
            this.Name = js.bta(192596);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = js.bta(192568);
            this.Load += new System.EventHandler(this.HRSFX064001_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HRSFX064001_KeyDown);
            this.flPanelPanelMain.ResumeLayout(false);
            this.flPanelPanelMain.PerformLayout();
            this.flPanelTop.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tlPanelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flPanelPanelMain;
        private System.Windows.Forms.FlowLayoutPanel flPanelTop;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Label lblCloseMethodTitle;
        private System.Windows.Forms.TableLayoutPanel tlPanelButton;
        private Penguin.Controls.Components.PCButton btnOrder;
        private Penguin.Controls.Components.PCButton btnBack;
        private System.Windows.Forms.ToolTip toolTip;
        private Penguin.Controls.UserControl2 userCtrlTitle;
        private System.Windows.Forms.Label lblDispOrderMethod;
        private Penguin.Controls.DataGridViewWithScrollBar gvPosition;
    }
}
