using System.Drawing;
using System.Windows.Forms;
using Penguin.Languages;
using System.Resources;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls.SYLENEX063001;
namespace Penguin.Dialogs
{
    partial class SYLENEX063001 : MasterDialog
    {
        #region Windows Form Designer generated code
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
            this.components = new System.ComponentModel.Container();
            this.flPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblOrderMethod = new System.Windows.Forms.Label();
            this.lblTitleOrderMethod = new System.Windows.Forms.Label();
            this.positionPanel = new Penguin.Controls.HRSFX063001.PositionPanel60();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.tlPanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.toolTipSYLENEX063001 = new System.Windows.Forms.ToolTip(this.components);
            this.flPanelMain.SuspendLayout();
            this.flPanelTop.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.tlPanelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // flPanelMain
            // 
            this.flPanelMain.AutoSize = true;
            this.flPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelMain.BackColor = System.Drawing.Color.SteelBlue;
            this.flPanelMain.Controls.Add(this.flPanelTop);
            this.flPanelMain.Controls.Add(this.tlPanelButton);
            this.flPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelMain.Location = new System.Drawing.Point(3, 1);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Size = new System.Drawing.Size(535, 106);
            this.flPanelMain.TabIndex = 0;
            // 
            // flPanelTop
            // 
            this.flPanelTop.AutoSize = true;
            this.flPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flPanelTop.Controls.Add(this.panelTop);
            this.flPanelTop.Controls.Add(this.panelContainer);
            this.flPanelTop.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelTop.Location = new System.Drawing.Point(0, 0);
            this.flPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelTop.Name = "flPanelTop";
            this.flPanelTop.Padding = new System.Windows.Forms.Padding(2);
            this.flPanelTop.Size = new System.Drawing.Size(535, 78);
            this.flPanelTop.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTop.Controls.Add(this.lblOrderMethod);
            this.panelTop.Controls.Add(this.lblTitleOrderMethod);
            this.panelTop.Controls.Add(this.positionPanel);
            this.panelTop.Location = new System.Drawing.Point(2, 2);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(529, 72);
            this.panelTop.TabIndex = 0;
            // 
            // lblOrderMethod
            // 
            this.lblOrderMethod.AutoSize = true;
            this.lblOrderMethod.Location = new System.Drawing.Point(91, 60);
            this.lblOrderMethod.Name = "lblOrderMethod";
            this.lblOrderMethod.Size = new System.Drawing.Size(93, 12);
            this.lblOrderMethod.TabIndex = 1004;
            this.lblOrderMethod.Text = "lblOrderMethod";
            // 
            // lblTitleOrderMethod
            // 
            this.lblTitleOrderMethod.AutoSize = true;
            this.lblTitleOrderMethod.Location = new System.Drawing.Point(6, 60);
            this.lblTitleOrderMethod.Name = "lblTitleOrderMethod";
            this.lblTitleOrderMethod.Size = new System.Drawing.Size(70, 12);
            this.lblTitleOrderMethod.TabIndex = 1003;
            this.lblTitleOrderMethod.Text = "lblTitleOrder";
            // 
            // positionPanel
            // 
            this.positionPanel.AutoSize = true;
            this.positionPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.positionPanel.ClosingLotNumber = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.positionPanel.CurrencyPair = null;
            this.positionPanel.DealingPrice = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.positionPanel.Location = new System.Drawing.Point(2, 5);
            this.positionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.positionPanel.Name = "positionPanel";
            this.positionPanel.PositionNumber = null;
            this.positionPanel.PreventUpdate = false;
            this.positionPanel.RemainingLotNumber = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.positionPanel.SellBuyType = 0;
            this.positionPanel.Size = new System.Drawing.Size(527, 53);
            this.positionPanel.TabIndex = 0;
            // 
            // panelContainer
            // 
            this.panelContainer.AutoSize = true;
            this.panelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelContainer.Location = new System.Drawing.Point(2, 74);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(0, 0);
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
            this.tlPanelButton.Controls.Add(this.btnCancel, 2, 0);
            this.tlPanelButton.Location = new System.Drawing.Point(0, 78);
            this.tlPanelButton.Margin = new System.Windows.Forms.Padding(0);
            this.tlPanelButton.Name = "tlPanelButton";
            this.tlPanelButton.RowCount = 1;
            this.tlPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPanelButton.Size = new System.Drawing.Size(535, 28);
            this.tlPanelButton.TabIndex = 9;
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnOrder.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOrder.Location = new System.Drawing.Point(189, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.ReadOnly = false;
            this.btnOrder.Size = new System.Drawing.Size(75, 21);
            this.btnOrder.TabIndex = 3;
            this.btnOrder.Text = "pcButton1";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(270, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "pcButton1";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolTipSYLENEX063001
            // 
            this.toolTipSYLENEX063001.ShowAlways = true;
            // 
            // SYLENEX063001
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(542, 114);
            this.Controls.Add(this.flPanelMain);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(548, 142);
            this.KeyPreview = true;
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "SYLENEX063001";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Close Order";
            this.Load += new System.EventHandler(this.SYLENEX063001_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SYLENEX063001_KeyDown);
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.flPanelTop.ResumeLayout(false);
            this.flPanelTop.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tlPanelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
        #endregion

        #region Declare Controls
        private System.Windows.Forms.FlowLayoutPanel flPanelMain;
        private System.Windows.Forms.FlowLayoutPanel flPanelTop;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelContainer;
        private Penguin.Controls.HRSFX063001.PositionPanel60 positionPanel;
        private Label lblOrderMethod;
        private Label lblTitleOrderMethod;
        private TableLayoutPanel tlPanelButton;
        private Controls.Components.PCButton btnOrder;
        private Controls.Components.PCButton btnCancel;
        private ToolTip toolTipSYLENEX063001; 
        #endregion
        #endregion
    }
}
