using System.ComponentModel;
namespace Penguin.Forms
{
    partial class HRSFX050005
    { // NOTE: The following procedure is required by the Windows Form Designer
      // It can be modified using the Windows Form Designer.
      // Do not modify it using the code editor.
        #region Windows Form Designer generated code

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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnMain = new System.Windows.Forms.Panel();
            this.customDataGrid = new Penguin.Controls.GridviewCustom(true, false);
            this.pnTop = new System.Windows.Forms.Panel();
            this.lblBeginTime = new System.Windows.Forms.Label();
            this.chkDisplaySummary = new System.Windows.Forms.CheckBox();
            this.radTimeSummer = new System.Windows.Forms.RadioButton();
            this.radTimeDefault = new System.Windows.Forms.RadioButton();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.pnSummary = new System.Windows.Forms.Panel();
            this.pnTodayTotalProfitLossValue = new System.Windows.Forms.Panel();
            this.lblTodayTotalProfitLossValue = new System.Windows.Forms.Label();
            this.pnTotalCloseProfitLossValue = new System.Windows.Forms.Panel();
            this.lblTotalCloseProfitLossValue = new System.Windows.Forms.Label();
            this.pnTotalPipProfitLossValue = new System.Windows.Forms.Panel();
            this.lblTotalPipProfitLossValue = new System.Windows.Forms.Label();
            this.pnTotalSwapProfitlossValue = new System.Windows.Forms.Panel();
            this.lblTotalSwapProfitlossValue = new System.Windows.Forms.Label();
            this.pnTotalCloseLotValue = new System.Windows.Forms.Panel();
            this.lblTotalCloseLotValue = new System.Windows.Forms.Label();
            this.pnTotalNewLotValue = new System.Windows.Forms.Panel();
            this.lblTotalNewLotValue = new System.Windows.Forms.Label();
            this.lblTodayTotalProfitLoss = new System.Windows.Forms.Label();
            this.lblTotalCloseProfitLoss = new System.Windows.Forms.Label();
            this.lblTotalSwapProfitloss = new System.Windows.Forms.Label();
            this.lblTotalPipProfitLoss = new System.Windows.Forms.Label();
            this.lblTotalCloseLot = new System.Windows.Forms.Label();
            this.lblTotalNewLot = new System.Windows.Forms.Label();
            this.periodLb = new System.Windows.Forms.Label();
            this.currentInfoLb = new System.Windows.Forms.Label();
            this.mdiControlPanel1 = new Penguin.Controls.MDIControlPanel();
            this.settingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStrip_PrintScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDataCondition = new System.Windows.Forms.Label();
            this.cbDisplayCondition = new System.Windows.Forms.ComboBox();
            this.pnMain.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.pnSummary.SuspendLayout();
            this.pnTodayTotalProfitLossValue.SuspendLayout();
            this.pnTotalCloseProfitLossValue.SuspendLayout();
            this.pnTotalPipProfitLossValue.SuspendLayout();
            this.pnTotalSwapProfitlossValue.SuspendLayout();
            this.pnTotalCloseLotValue.SuspendLayout();
            this.pnTotalNewLotValue.SuspendLayout();
            this.settingContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.customDataGrid);
            this.pnMain.Controls.Add(this.pnTop);
            this.pnMain.Controls.Add(this.pnSummary);
            this.pnMain.Controls.Add(this.periodLb);
            this.pnMain.Controls.Add(this.currentInfoLb);
            this.pnMain.Location = new System.Drawing.Point(3, 24);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(650, 305);
            this.pnMain.TabIndex = 0;
            this.pnMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // customDataGrid
            // 
            this.customDataGrid.Location = new System.Drawing.Point(4, 84);
            this.customDataGrid.Name = "customDataGrid";
            this.customDataGrid.PreventUpdate = false;
            this.customDataGrid.ShowButtonImage = true;
            this.customDataGrid.Size = new System.Drawing.Size(643, 217);
            this.customDataGrid.SortFlag = 1;
            this.customDataGrid.TabIndex = 1;
            // 
            // pnTop
            // 
            this.pnTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnTop.Controls.Add(this.cbDisplayCondition);
            this.pnTop.Controls.Add(this.lblDataCondition);
            this.pnTop.Controls.Add(this.lblBeginTime);
            this.pnTop.Controls.Add(this.chkDisplaySummary);
            this.pnTop.Controls.Add(this.radTimeSummer);
            this.pnTop.Controls.Add(this.radTimeDefault);
            this.pnTop.Controls.Add(this.lblSubTitle);
            this.pnTop.Location = new System.Drawing.Point(4, 3);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(640, 25);
            this.pnTop.TabIndex = 8;
            // 
            // lblBeginTime
            // 
            this.lblBeginTime.AutoSize = true;
            this.lblBeginTime.Location = new System.Drawing.Point(187, 4);
            this.lblBeginTime.Name = "lblBeginTime";
            this.lblBeginTime.Size = new System.Drawing.Size(39, 13);
            this.lblBeginTime.TabIndex = 10;
            this.lblBeginTime.Text = "label1";
            // 
            // chkDisplaySummary
            // 
            this.chkDisplaySummary.AutoSize = true;
            this.chkDisplaySummary.Location = new System.Drawing.Point(428, 3);
            this.chkDisplaySummary.Name = "chkDisplaySummary";
            this.chkDisplaySummary.Size = new System.Drawing.Size(91, 17);
            this.chkDisplaySummary.TabIndex = 9;
            this.chkDisplaySummary.Text = "checkBox1";
            this.chkDisplaySummary.UseVisualStyleBackColor = true;
            // 
            // radTimeSummer
            // 
            this.radTimeSummer.AutoSize = true;
            this.radTimeSummer.Location = new System.Drawing.Point(345, 2);
            this.radTimeSummer.Name = "radTimeSummer";
            this.radTimeSummer.Size = new System.Drawing.Size(101, 17);
            this.radTimeSummer.TabIndex = 8;
            this.radTimeSummer.TabStop = true;
            this.radTimeSummer.Text = "22:00";
            this.radTimeSummer.UseVisualStyleBackColor = true;
            // 
            // radTimeDefault
            // 
            this.radTimeDefault.AutoSize = true;
            this.radTimeDefault.Checked = true;
            this.radTimeDefault.Location = new System.Drawing.Point(280, 2);
            this.radTimeDefault.Name = "radTimeDefault";
            this.radTimeDefault.Size = new System.Drawing.Size(101, 17);
            this.radTimeDefault.TabIndex = 7;
            this.radTimeDefault.TabStop = true;
            this.radTimeDefault.Text = "21:00";
            this.radTimeDefault.UseVisualStyleBackColor = true;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.Location = new System.Drawing.Point(4, 4);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(39, 13);
            this.lblSubTitle.TabIndex = 6;
            this.lblSubTitle.Text = "label2";
            // 
            // pnSummary
            // 
            this.pnSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnSummary.Controls.Add(this.pnTodayTotalProfitLossValue);
            this.pnSummary.Controls.Add(this.pnTotalCloseProfitLossValue);
            this.pnSummary.Controls.Add(this.pnTotalPipProfitLossValue);
            this.pnSummary.Controls.Add(this.pnTotalSwapProfitlossValue);
            this.pnSummary.Controls.Add(this.pnTotalCloseLotValue);
            this.pnSummary.Controls.Add(this.pnTotalNewLotValue);
            this.pnSummary.Controls.Add(this.lblTodayTotalProfitLoss);
            this.pnSummary.Controls.Add(this.lblTotalCloseProfitLoss);
            this.pnSummary.Controls.Add(this.lblTotalSwapProfitloss);
            this.pnSummary.Controls.Add(this.lblTotalPipProfitLoss);
            this.pnSummary.Controls.Add(this.lblTotalCloseLot);
            this.pnSummary.Controls.Add(this.lblTotalNewLot);
            this.pnSummary.Location = new System.Drawing.Point(4, 28);
            this.pnSummary.Name = "pnSummary";
            this.pnSummary.Size = new System.Drawing.Size(640, 51);
            this.pnSummary.TabIndex = 7;
            this.pnSummary.Visible = false;
            // 
            // pnTodayTotalProfitLossValue
            // 
            this.pnTodayTotalProfitLossValue.BackColor = System.Drawing.Color.White;
            this.pnTodayTotalProfitLossValue.Controls.Add(this.lblTodayTotalProfitLossValue);
            this.pnTodayTotalProfitLossValue.Location = new System.Drawing.Point(370, 26);
            this.pnTodayTotalProfitLossValue.Name = "pnTodayTotalProfitLossValue";
            this.pnTodayTotalProfitLossValue.Size = new System.Drawing.Size(95, 22);
            this.pnTodayTotalProfitLossValue.TabIndex = 23;
            // 
            // lblTodayTotalProfitLossValue
            // 
            this.lblTodayTotalProfitLossValue.Location = new System.Drawing.Point(16, 4);
            this.lblTodayTotalProfitLossValue.Name = "lblTodayTotalProfitLossValue";
            this.lblTodayTotalProfitLossValue.Size = new System.Drawing.Size(76, 13);
            this.lblTodayTotalProfitLossValue.TabIndex = 20;
            this.lblTodayTotalProfitLossValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnTotalCloseProfitLossValue
            // 
            this.pnTotalCloseProfitLossValue.BackColor = System.Drawing.Color.White;
            this.pnTotalCloseProfitLossValue.Controls.Add(this.lblTotalCloseProfitLossValue);
            this.pnTotalCloseProfitLossValue.Location = new System.Drawing.Point(571, 26);
            this.pnTotalCloseProfitLossValue.Name = "pnTotalCloseProfitLossValue";
            this.pnTotalCloseProfitLossValue.Size = new System.Drawing.Size(95, 22);
            this.pnTotalCloseProfitLossValue.TabIndex = 21;
            // 
            // lblTotalCloseProfitLossValue
            // 
            this.lblTotalCloseProfitLossValue.Location = new System.Drawing.Point(3, 4);
            this.lblTotalCloseProfitLossValue.Name = "lblTotalCloseProfitLossValue";
            this.lblTotalCloseProfitLossValue.Size = new System.Drawing.Size(88, 13);
            this.lblTotalCloseProfitLossValue.TabIndex = 20;
            this.lblTotalCloseProfitLossValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnTotalPipProfitLossValue
            // 
            this.pnTotalPipProfitLossValue.BackColor = System.Drawing.Color.White;
            this.pnTotalPipProfitLossValue.Controls.Add(this.lblTotalPipProfitLossValue);
            this.pnTotalPipProfitLossValue.Location = new System.Drawing.Point(571, 2);
            this.pnTotalPipProfitLossValue.Name = "pnTotalPipProfitLossValue";
            this.pnTotalPipProfitLossValue.Size = new System.Drawing.Size(95, 22);
            this.pnTotalPipProfitLossValue.TabIndex = 22;
            // 
            // lblTotalPipProfitLossValue
            // 
            this.lblTotalPipProfitLossValue.Location = new System.Drawing.Point(16, 5);
            this.lblTotalPipProfitLossValue.Name = "lblTotalPipProfitLossValue";
            this.lblTotalPipProfitLossValue.Size = new System.Drawing.Size(76, 13);
            this.lblTotalPipProfitLossValue.TabIndex = 19;
            this.lblTotalPipProfitLossValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnTotalSwapProfitlossValue
            // 
            this.pnTotalSwapProfitlossValue.BackColor = System.Drawing.Color.White;
            this.pnTotalSwapProfitlossValue.Controls.Add(this.lblTotalSwapProfitlossValue);
            this.pnTotalSwapProfitlossValue.Location = new System.Drawing.Point(145, 26);
            this.pnTotalSwapProfitlossValue.Name = "pnTotalSwapProfitlossValue";
            this.pnTotalSwapProfitlossValue.Size = new System.Drawing.Size(95, 22);
            this.pnTotalSwapProfitlossValue.TabIndex = 16;
            // 
            // lblTotalSwapProfitlossValue
            // 
            this.lblTotalSwapProfitlossValue.Location = new System.Drawing.Point(2, 4);
            this.lblTotalSwapProfitlossValue.Name = "lblTotalSwapProfitlossValue";
            this.lblTotalSwapProfitlossValue.Size = new System.Drawing.Size(89, 13);
            this.lblTotalSwapProfitlossValue.TabIndex = 20;
            this.lblTotalSwapProfitlossValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnTotalCloseLotValue
            // 
            this.pnTotalCloseLotValue.BackColor = System.Drawing.Color.White;
            this.pnTotalCloseLotValue.Controls.Add(this.lblTotalCloseLotValue);
            this.pnTotalCloseLotValue.Location = new System.Drawing.Point(370, 2);
            this.pnTotalCloseLotValue.Name = "pnTotalCloseLotValue";
            this.pnTotalCloseLotValue.Size = new System.Drawing.Size(95, 22);
            this.pnTotalCloseLotValue.TabIndex = 20;
            // 
            // lblTotalCloseLotValue
            // 
            this.lblTotalCloseLotValue.Location = new System.Drawing.Point(3, 5);
            this.lblTotalCloseLotValue.Name = "lblTotalCloseLotValue";
            this.lblTotalCloseLotValue.Size = new System.Drawing.Size(89, 13);
            this.lblTotalCloseLotValue.TabIndex = 19;
            this.lblTotalCloseLotValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnTotalNewLotValue
            // 
            this.pnTotalNewLotValue.BackColor = System.Drawing.Color.White;
            this.pnTotalNewLotValue.Controls.Add(this.lblTotalNewLotValue);
            this.pnTotalNewLotValue.Location = new System.Drawing.Point(145, 2);
            this.pnTotalNewLotValue.Name = "pnTotalNewLotValue";
            this.pnTotalNewLotValue.Size = new System.Drawing.Size(95, 22);
            this.pnTotalNewLotValue.TabIndex = 13;
            // 
            // lblTotalNewLotValue
            // 
            this.lblTotalNewLotValue.Location = new System.Drawing.Point(4, 5);
            this.lblTotalNewLotValue.Name = "lblTotalNewLotValue";
            this.lblTotalNewLotValue.Size = new System.Drawing.Size(87, 13);
            this.lblTotalNewLotValue.TabIndex = 19;
            this.lblTotalNewLotValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTodayTotalProfitLoss
            // 
            this.lblTodayTotalProfitLoss.AutoSize = true;
            this.lblTodayTotalProfitLoss.Location = new System.Drawing.Point(245, 31);
            this.lblTodayTotalProfitLoss.Name = "lblTodayTotalProfitLoss";
            this.lblTodayTotalProfitLoss.Size = new System.Drawing.Size(39, 13);
            this.lblTodayTotalProfitLoss.TabIndex = 12;
            this.lblTodayTotalProfitLoss.Text = "label3";
            // 
            // lblTotalCloseProfitLoss
            // 
            this.lblTotalCloseProfitLoss.AutoSize = true;
            this.lblTotalCloseProfitLoss.Location = new System.Drawing.Point(469, 31);
            this.lblTotalCloseProfitLoss.Name = "lblTotalCloseProfitLoss";
            this.lblTotalCloseProfitLoss.Size = new System.Drawing.Size(39, 13);
            this.lblTotalCloseProfitLoss.TabIndex = 11;
            this.lblTotalCloseProfitLoss.Text = "label3";
            // 
            // lblTotalSwapProfitloss
            // 
            this.lblTotalSwapProfitloss.AutoSize = true;
            this.lblTotalSwapProfitloss.Location = new System.Drawing.Point(18, 31);
            this.lblTotalSwapProfitloss.Name = "lblTotalSwapProfitloss";
            this.lblTotalSwapProfitloss.Size = new System.Drawing.Size(39, 13);
            this.lblTotalSwapProfitloss.TabIndex = 10;
            this.lblTotalSwapProfitloss.Text = "label4";
            // 
            // lblTotalPipProfitLoss
            // 
            this.lblTotalPipProfitLoss.AutoSize = true;
            this.lblTotalPipProfitLoss.Location = new System.Drawing.Point(468, 8);
            this.lblTotalPipProfitLoss.Name = "lblTotalPipProfitLoss";
            this.lblTotalPipProfitLoss.Size = new System.Drawing.Size(39, 13);
            this.lblTotalPipProfitLoss.TabIndex = 9;
            this.lblTotalPipProfitLoss.Text = "label3";
            // 
            // lblTotalCloseLot
            // 
            this.lblTotalCloseLot.AutoSize = true;
            this.lblTotalCloseLot.Location = new System.Drawing.Point(244, 8);
            this.lblTotalCloseLot.Name = "lblTotalCloseLot";
            this.lblTotalCloseLot.Size = new System.Drawing.Size(39, 13);
            this.lblTotalCloseLot.TabIndex = 8;
            this.lblTotalCloseLot.Text = "label2";
            // 
            // lblTotalNewLot
            // 
            this.lblTotalNewLot.AutoSize = true;
            this.lblTotalNewLot.Location = new System.Drawing.Point(17, 8);
            this.lblTotalNewLot.Name = "lblTotalNewLot";
            this.lblTotalNewLot.Size = new System.Drawing.Size(39, 13);
            this.lblTotalNewLot.TabIndex = 7;
            this.lblTotalNewLot.Text = "label1";
            // 
            // periodLb
            // 
            this.periodLb.AutoSize = true;
            this.periodLb.Location = new System.Drawing.Point(4, 7);
            this.periodLb.Name = "periodLb";
            this.periodLb.Size = new System.Drawing.Size(0, 13);
            this.periodLb.TabIndex = 4;
            // 
            // currentInfoLb
            // 
            this.currentInfoLb.AutoSize = true;
            this.currentInfoLb.Location = new System.Drawing.Point(4, 29);
            this.currentInfoLb.Name = "currentInfoLb";
            this.currentInfoLb.Size = new System.Drawing.Size(0, 13);
            this.currentInfoLb.TabIndex = 5;
            // 
            // mdiControlPanel1
            // 
            this.mdiControlPanel1.Attached = true;
            this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
            this.mdiControlPanel1.IsDisplayStandardButton = false;
            this.mdiControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.mdiControlPanel1.Name = "mdiControlPanel1";
            this.mdiControlPanel1.PreventUpdate = false;
            this.mdiControlPanel1.Size = new System.Drawing.Size(650, 20);
            this.mdiControlPanel1.TabIndex = 0;
            // 
            // settingContextMenuStrip
            // 
            this.settingContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.settingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_PrintScreen});
            this.settingContextMenuStrip.Name = "settingContextMenuStrip";
            this.settingContextMenuStrip.Size = new System.Drawing.Size(70, 26);
            // 
            // toolStrip_PrintScreen
            // 
            this.toolStrip_PrintScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStrip_PrintScreen.Name = "toolStrip_PrintScreen";
            this.toolStrip_PrintScreen.Size = new System.Drawing.Size(69, 22);
            this.toolStrip_PrintScreen.ToolTipText = "print";
            this.toolStrip_PrintScreen.Click += new System.EventHandler(this.toolStrip_PrintScreen_Click);
            // 
            // lblDataCondition
            // 
            this.lblDataCondition.AutoSize = true;
            this.lblDataCondition.Location = new System.Drawing.Point(530, 4);
            this.lblDataCondition.Name = "lblDataCondition";
            this.lblDataCondition.Size = new System.Drawing.Size(39, 13);
            this.lblDataCondition.TabIndex = 11;
            this.lblDataCondition.Text = "label1";
            // 
            // cbDisplayCondition
            // 
            this.cbDisplayCondition.FormattingEnabled = true;
            this.cbDisplayCondition.Location = new System.Drawing.Point(585, -1);
            this.cbDisplayCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDisplayCondition.Name = "cbDisplayCondition";
            this.cbDisplayCondition.Size = new System.Drawing.Size(80, 20);
            this.cbDisplayCondition.TabIndex = 12;
            // 
            // HRSFX050005
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(656, 332);
            this.Controls.Add(this.pnMain);
            this.Controls.Add(this.mdiControlPanel1);
            this.DeattachedLocation = new System.Drawing.Point(15, 15);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(674, 379);
            this.DoubleBuffered = true;
            this.LocationForShowDialog = new System.Drawing.Point(19, 19);
            this.Name = "HRSFX050005";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HRSFX050005_FormClosed);
            this.pnMain.ResumeLayout(false);
            this.pnMain.PerformLayout();
            this.pnTop.ResumeLayout(false);
            this.pnTop.PerformLayout();
            this.pnSummary.ResumeLayout(false);
            this.pnSummary.PerformLayout();
            this.pnTodayTotalProfitLossValue.ResumeLayout(false);
            this.pnTotalCloseProfitLossValue.ResumeLayout(false);
            this.pnTotalPipProfitLossValue.ResumeLayout(false);
            this.pnTotalSwapProfitlossValue.ResumeLayout(false);
            this.pnTotalCloseLotValue.ResumeLayout(false);
            this.pnTotalNewLotValue.ResumeLayout(false);
            this.settingContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Penguin.Controls.MDIControlPanel mdiControlPanel1;

        private System.Windows.Forms.ContextMenuStrip settingContextMenuStrip;

        private System.Windows.Forms.ToolStripMenuItem toolStrip_PrintScreen;

        private System.Windows.Forms.Panel pnMain;

        private System.Windows.Forms.Label periodLb;

        private System.Windows.Forms.Label currentInfoLb;

        private Penguin.Controls.GridviewCustom customDataGrid;

        private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.Label lblSubTitle;

        private System.Windows.Forms.Panel pnTop;

        private System.Windows.Forms.Panel pnSummary;

        private System.Windows.Forms.Label lblTotalNewLot;

        private System.Windows.Forms.CheckBox chkDisplaySummary;

        private System.Windows.Forms.RadioButton radTimeSummer;

        private System.Windows.Forms.RadioButton radTimeDefault;

        private System.Windows.Forms.Label lblBeginTime;

        private System.Windows.Forms.Label lblTodayTotalProfitLoss;

        private System.Windows.Forms.Label lblTotalCloseProfitLoss;

        private System.Windows.Forms.Label lblTotalSwapProfitloss;

        private System.Windows.Forms.Label lblTotalPipProfitLoss;

        private System.Windows.Forms.Label lblTotalCloseLot;

        //   for Summary

        private System.Windows.Forms.Panel pnTotalSwapProfitlossValue;

        private System.Windows.Forms.Panel pnTotalNewLotValue;

        private System.Windows.Forms.Panel pnTodayTotalProfitLossValue;

        private System.Windows.Forms.Label lblTodayTotalProfitLossValue;

        private System.Windows.Forms.Panel pnTotalCloseProfitLossValue;

        private System.Windows.Forms.Label lblTotalCloseProfitLossValue;

        private System.Windows.Forms.Panel pnTotalPipProfitLossValue;

        private System.Windows.Forms.Label lblTotalPipProfitLossValue;

        private System.Windows.Forms.Label lblTotalSwapProfitlossValue;

        private System.Windows.Forms.Panel pnTotalCloseLotValue;

        private System.Windows.Forms.Label lblTotalCloseLotValue;

        private System.Windows.Forms.Label lblTotalNewLotValue;

        /// <summary>
        /// Determines whether [is summary panel open].
        /// </summary>
        public bool IsSummaryPanelOpen
            => chkDisplaySummary.Checked;
        private System.Windows.Forms.Label lblDataCondition;
        private System.Windows.Forms.ComboBox cbDisplayCondition;
    }
}
