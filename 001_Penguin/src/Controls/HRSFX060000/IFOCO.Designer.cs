namespace Penguin.Controls.HRSFX060000
{
    partial class IFOCO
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
            this.components = new System.ComponentModel.Container();
            this.flPanelMain = new Penguin.Controls.PFlowLayoutPanel();
            this.IfTitleLabel = new System.Windows.Forms.Label();
            this.panelIfContainer = new Penguin.Controls.CustomControl.CustomPanel();
            this.panelLimit = new Penguin.Controls.CustomControl.CustomPanel();
            this.ctrlOCO1RateAndPipDiff = new Penguin.Controls.SYLENEX060000.RateAndPipDiff();
            this.pictureBoxSellBuyOCO1 = new System.Windows.Forms.PictureBox();
            this.lblExeConditionTitleOco1 = new System.Windows.Forms.Label();
            this.userCtrlOCO1Title_New = new System.Windows.Forms.Label();
            this.lblOCO1DispExeCondition_New = new System.Windows.Forms.Label();
            this.customPanel4 = new Penguin.Controls.CustomControl.CustomPanel();
            this.userCtrlOCO2Title_New = new System.Windows.Forms.Label();
            this.lblExeConditionTitleOco2 = new System.Windows.Forms.Label();
            this.pictureBoxSellBuyOCO2 = new System.Windows.Forms.PictureBox();
            this.customPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.trailRadButton = new Penguin.Controls.CustomRadiobutton();
            this.stopLossRadButton = new Penguin.Controls.CustomRadiobutton();
            this.bidAskStopRadButton = new Penguin.Controls.CustomRadiobutton();
            this.panelTopLossTrail = new Penguin.Controls.CustomControl.CustomPanel();
            this.pnlTrail = new Penguin.Controls.CustomControl.CustomPanel();
            this.btnTrailValue_3 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_1 = new Penguin.Controls.Components.PCButton();
            this.lblTrailTitile = new System.Windows.Forms.Label();
            this.nudOCO2TrailWidth_New = new Penguin.Controls.Components.PCNumericUpDown();
            this.btnTrailValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.toolTipIFOCO = new System.Windows.Forms.ToolTip(this.components);
            this.ctrlOCO2RateAndPipDiff = new Penguin.Controls.SYLENEX060000.RateAndPipDiff();
            this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
            this.flPanelMain.SuspendLayout();
            this.panelLimit.SuspendLayout();
            this.customPanel4.SuspendLayout();
            this.customPanel2.SuspendLayout();
            this.panelTopLossTrail.SuspendLayout();
            this.pnlTrail.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsTrailList
            // 
            this.ctmnsTrailList.Name = "ctmnsTrailList";
            this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTrailList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
            this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // flPanelMain
            // 
            this.flPanelMain.AutoSize = true;
            this.flPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelMain.Controls.Add(this.IfTitleLabel);
            this.flPanelMain.Controls.Add(this.panelIfContainer);
            this.flPanelMain.Controls.Add(this.panelLimit);
            this.flPanelMain.Controls.Add(this.customPanel4);
            this.flPanelMain.Controls.Add(this.panelTopLossTrail);
            this.flPanelMain.Controls.Add(this.pnlTrail);
            this.flPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelMain.Location = new System.Drawing.Point(0, 0);
            this.flPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Size = new System.Drawing.Size(306, 350);
            this.flPanelMain.TabIndex = 0;
            this.flPanelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.flPanelMain_Paint);
            // 
            // IfTitleLabel
            // 
            this.IfTitleLabel.AutoSize = true;
            this.IfTitleLabel.Location = new System.Drawing.Point(3, 6);
            this.IfTitleLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.IfTitleLabel.Name = "IfTitleLabel";
            this.IfTitleLabel.Padding = new System.Windows.Forms.Padding(3);
            this.IfTitleLabel.Size = new System.Drawing.Size(38, 19);
            this.IfTitleLabel.TabIndex = 59;
            this.IfTitleLabel.Text = "resID";
            // 
            // panelIfContainer
            // 
            this.panelIfContainer.Location = new System.Drawing.Point(0, 28);
            this.panelIfContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelIfContainer.MinimumSize = new System.Drawing.Size(300, 0);
            this.panelIfContainer.Name = "panelIfContainer";
            this.panelIfContainer.Size = new System.Drawing.Size(300, 25);
            this.panelIfContainer.TabIndex = 1;
            // 
            // panelLimit
            // 
            this.panelLimit.AutoSize = true;
            this.panelLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLimit.Controls.Add(this.ctrlOCO1RateAndPipDiff);
            this.panelLimit.Controls.Add(this.pictureBoxSellBuyOCO1);
            this.panelLimit.Controls.Add(this.lblExeConditionTitleOco1);
            this.panelLimit.Controls.Add(this.userCtrlOCO1Title_New);
            this.panelLimit.Controls.Add(this.lblOCO1DispExeCondition_New);
            this.panelLimit.Location = new System.Drawing.Point(3, 56);
            this.panelLimit.Name = "panelLimit";
            this.panelLimit.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelLimit.Size = new System.Drawing.Size(297, 121);
            this.panelLimit.TabIndex = 0;
            this.panelLimit.TabStop = true;
            this.panelLimit.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLimit_Paint);
            // 
            // ctrlOCO1RateAndPipDiff
            // 
            this.ctrlOCO1RateAndPipDiff.AutoSize = true;
            this.ctrlOCO1RateAndPipDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlOCO1RateAndPipDiff.Font = new System.Drawing.Font("MS PGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlOCO1RateAndPipDiff.Location = new System.Drawing.Point(0, 53);
            this.ctrlOCO1RateAndPipDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOCO1RateAndPipDiff.Name = "ctrlOCO1RateAndPipDiff";
            this.ctrlOCO1RateAndPipDiff.PreventUpdate = false;
            this.ctrlOCO1RateAndPipDiff.Size = new System.Drawing.Size(300, 65);
            this.ctrlOCO1RateAndPipDiff.TabIndex = 67;
            // 
            // pictureBoxSellBuyOCO1
            // 
            this.pictureBoxSellBuyOCO1.Location = new System.Drawing.Point(74, 5);
            this.pictureBoxSellBuyOCO1.Name = "pictureBoxSellBuyOCO1";
            this.pictureBoxSellBuyOCO1.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSellBuyOCO1.TabIndex = 66;
            this.pictureBoxSellBuyOCO1.TabStop = false;
            // 
            // lblExeConditionTitleOco1
            // 
            this.lblExeConditionTitleOco1.AutoSize = true;
            this.lblExeConditionTitleOco1.Location = new System.Drawing.Point(3, 31);
            this.lblExeConditionTitleOco1.Name = "lblExeConditionTitleOco1";
            this.lblExeConditionTitleOco1.Size = new System.Drawing.Size(113, 13);
            this.lblExeConditionTitleOco1.TabIndex = 58;
            this.lblExeConditionTitleOco1.Text = "Execution Condition";
            // 
            // userCtrlOCO1Title_New
            // 
            this.userCtrlOCO1Title_New.AutoSize = true;
            this.userCtrlOCO1Title_New.Location = new System.Drawing.Point(3, 8);
            this.userCtrlOCO1Title_New.Name = "userCtrlOCO1Title_New";
            this.userCtrlOCO1Title_New.Size = new System.Drawing.Size(113, 13);
            this.userCtrlOCO1Title_New.TabIndex = 58;
            this.userCtrlOCO1Title_New.Text = "Execution Condition";
            // 
            // lblOCO1DispExeCondition_New
            // 
            this.lblOCO1DispExeCondition_New.AutoSize = true;
            this.lblOCO1DispExeCondition_New.Location = new System.Drawing.Point(74, 30);
            this.lblOCO1DispExeCondition_New.Name = "lblOCO1DispExeCondition_New";
            this.lblOCO1DispExeCondition_New.Size = new System.Drawing.Size(90, 13);
            this.lblOCO1DispExeCondition_New.TabIndex = 56;
            this.lblOCO1DispExeCondition_New.Text = "Exit Condition";
            // 
            // customPanel4
            // 
            this.customPanel4.AutoSize = true;
            this.customPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.customPanel4.Controls.Add(this.userCtrlOCO2Title_New);
            this.customPanel4.Controls.Add(this.lblExeConditionTitleOco2);
            this.customPanel4.Controls.Add(this.pictureBoxSellBuyOCO2);
            this.customPanel4.Controls.Add(this.customPanel2);
            this.customPanel4.Location = new System.Drawing.Point(6, 183);
            this.customPanel4.Name = "customPanel4";
            this.customPanel4.Size = new System.Drawing.Size(300, 57);
            this.customPanel4.TabIndex = 117;
            // 
            // userCtrlOCO2Title_New
            // 
            this.userCtrlOCO2Title_New.AutoSize = true;
            this.userCtrlOCO2Title_New.Location = new System.Drawing.Point(3, 8);
            this.userCtrlOCO2Title_New.Name = "userCtrlOCO2Title_New";
            this.userCtrlOCO2Title_New.Size = new System.Drawing.Size(113, 13);
            this.userCtrlOCO2Title_New.TabIndex = 60;
            this.userCtrlOCO2Title_New.Text = "Execution Condition";
            // 
            // lblExeConditionTitleOco2
            // 
            this.lblExeConditionTitleOco2.AutoSize = true;
            this.lblExeConditionTitleOco2.Location = new System.Drawing.Point(3, 33);
            this.lblExeConditionTitleOco2.Name = "lblExeConditionTitleOco2";
            this.lblExeConditionTitleOco2.Size = new System.Drawing.Size(90, 13);
            this.lblExeConditionTitleOco2.TabIndex = 56;
            this.lblExeConditionTitleOco2.Text = "Exit Condition";
            // 
            // pictureBoxSellBuyOCO2
            // 
            this.pictureBoxSellBuyOCO2.Location = new System.Drawing.Point(74, 6);
            this.pictureBoxSellBuyOCO2.Name = "pictureBoxSellBuyOCO2";
            this.pictureBoxSellBuyOCO2.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSellBuyOCO2.TabIndex = 67;
            this.pictureBoxSellBuyOCO2.TabStop = false;
            // 
            // customPanel2
            // 
            this.customPanel2.AutoSize = true;
            this.customPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.customPanel2.Controls.Add(this.stopLossRadButton);
            this.customPanel2.Controls.Add(this.trailRadButton);
            this.customPanel2.Controls.Add(this.bidAskStopRadButton);
            this.customPanel2.Location = new System.Drawing.Point(74, 28);
            this.customPanel2.Name = "customPanel2";
            this.customPanel2.Size = new System.Drawing.Size(128, 24);
            this.customPanel2.TabIndex = 111;
            this.customPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // trailRadButton
            // 
            this.trailRadButton.AutoSize = true;
            this.trailRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.trailRadButton.Location = new System.Drawing.Point(61, 4);
            this.trailRadButton.Name = "trailRadButton";
            this.trailRadButton.Size = new System.Drawing.Size(41, 17);
            this.trailRadButton.TabIndex = 62;
            this.trailRadButton.TabStop = true;
            this.trailRadButton.Text = "Trail";
            this.trailRadButton.UseVisualStyleBackColor = true;
            this.trailRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // stopLossRadButton
            // 
            this.stopLossRadButton.AutoSize = true;
            this.stopLossRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.stopLossRadButton.Location = new System.Drawing.Point(5, 4);
            this.stopLossRadButton.Name = "stopLossRadButton";
            this.stopLossRadButton.Size = new System.Drawing.Size(66, 17);
            this.stopLossRadButton.TabIndex = 61;
            this.stopLossRadButton.TabStop = true;
            this.stopLossRadButton.Text = "StopLoss";
            this.stopLossRadButton.UseVisualStyleBackColor = true;
            this.stopLossRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // bidAskStopRadButton
            // 
            this.bidAskStopRadButton.AutoSize = true;
            this.bidAskStopRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.bidAskStopRadButton.Location = new System.Drawing.Point(5, 4);
            this.bidAskStopRadButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.bidAskStopRadButton.Name = "bidAskStopRadButton";
            this.bidAskStopRadButton.Size = new System.Drawing.Size(66, 17);
            this.bidAskStopRadButton.TabIndex = 61;
            this.bidAskStopRadButton.TabStop = true;
            this.bidAskStopRadButton.Text = "StopLoss";
            this.bidAskStopRadButton.UseVisualStyleBackColor = true;
            this.bidAskStopRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // panelTopLossTrail
            // 
            this.panelTopLossTrail.AutoSize = true;
            this.panelTopLossTrail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTopLossTrail.Controls.Add(this.ctrlOCO2RateAndPipDiff);
            this.panelTopLossTrail.Location = new System.Drawing.Point(3, 243);
            this.panelTopLossTrail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panelTopLossTrail.Name = "panelTopLossTrail";
            this.panelTopLossTrail.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelTopLossTrail.Size = new System.Drawing.Size(297, 77);
            this.panelTopLossTrail.TabIndex = 3;
            this.panelTopLossTrail.TabStop = true;
            // 
            // pnlTrail
            // 
            this.pnlTrail.Controls.Add(this.btnTrailValue_Extend);
            this.pnlTrail.Controls.Add(this.btnTrailValue_3);
            this.pnlTrail.Controls.Add(this.btnTrailValue_2);
            this.pnlTrail.Controls.Add(this.btnTrailValue_1);
            this.pnlTrail.Controls.Add(this.lblTrailTitile);
            this.pnlTrail.Controls.Add(this.nudOCO2TrailWidth_New);
            this.pnlTrail.Location = new System.Drawing.Point(3, 323);
            this.pnlTrail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlTrail.Name = "pnlTrail";
            this.pnlTrail.Size = new System.Drawing.Size(297, 24);
            this.pnlTrail.TabIndex = 0;
            this.pnlTrail.Visible = false;
            // 
            // btnTrailValue_3
            // 
            this.btnTrailValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_3.Location = new System.Drawing.Point(219, 2);
            this.btnTrailValue_3.Name = "btnTrailValue_3";
            this.btnTrailValue_3.ReadOnly = false;
            this.btnTrailValue_3.Size = new System.Drawing.Size(45, 21);
            this.btnTrailValue_3.TabIndex = 121;
            this.btnTrailValue_3.Text = "+1.000";
            this.btnTrailValue_3.UseVisualStyleBackColor = true;
            this.btnTrailValue_3.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // btnTrailValue_Extend
            // 
            this.btnTrailValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTrailValue_Extend.Location = new System.Drawing.Point(266, 6);
            this.btnTrailValue_Extend.Name = "btnTrailValue_Extend";
            this.btnTrailValue_Extend.ReadOnly = false;
            this.btnTrailValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnTrailValue_Extend.TabIndex = 112;
            this.btnTrailValue_Extend.TabStop = false;
            this.btnTrailValue_Extend.Text = null;
            this.btnTrailValue_Extend.UseVisualStyleBackColor = false;
            this.btnTrailValue_Extend.Click += new System.EventHandler(this.btnTrailValueExtend_Click);
            // 
            // btnTrailValue_2
            // 
            this.btnTrailValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_2.Location = new System.Drawing.Point(174, 2);
            this.btnTrailValue_2.Name = "btnTrailValue_2";
            this.btnTrailValue_2.ReadOnly = false;
            this.btnTrailValue_2.Size = new System.Drawing.Size(44, 21);
            this.btnTrailValue_2.TabIndex = 121;
            this.btnTrailValue_2.Text = "+0.050";
            this.btnTrailValue_2.UseVisualStyleBackColor = true;
            this.btnTrailValue_2.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // btnTrailValue_1
            // 
            this.btnTrailValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_1.Location = new System.Drawing.Point(131, 2);
            this.btnTrailValue_1.Name = "btnTrailValue_1";
            this.btnTrailValue_1.ReadOnly = false;
            this.btnTrailValue_1.Size = new System.Drawing.Size(44, 21);
            this.btnTrailValue_1.TabIndex = 121;
            this.btnTrailValue_1.Text = "+0.010";
            this.btnTrailValue_1.UseVisualStyleBackColor = true;
            this.btnTrailValue_1.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // lblTrailTitile
            // 
            this.lblTrailTitile.AutoSize = true;
            this.lblTrailTitile.Location = new System.Drawing.Point(0, 4);
            this.lblTrailTitile.Name = "lblTrailTitile";
            this.lblTrailTitile.Padding = new System.Windows.Forms.Padding(3);
            this.lblTrailTitile.Size = new System.Drawing.Size(41, 19);
            this.lblTrailTitile.TabIndex = 116;
            this.lblTrailTitile.Text = "Trail:";
            this.lblTrailTitile.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // nudOCO2TrailWidth_New
            // 
            this.nudOCO2TrailWidth_New.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudOCO2TrailWidth_New.DecimalPlaceFormat = 0;
            this.nudOCO2TrailWidth_New.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudOCO2TrailWidth_New.Location = new System.Drawing.Point(69, 4);
            this.nudOCO2TrailWidth_New.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudOCO2TrailWidth_New.Name = "nudOCO2TrailWidth_New";
            this.nudOCO2TrailWidth_New.Size = new System.Drawing.Size(60, 20);
            this.nudOCO2TrailWidth_New.TabIndex = 1;
            this.nudOCO2TrailWidth_New.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOCO2TrailWidth_New.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudOCO2TrailWidth_New.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudTrailWidth_KeyDown);
            // 
            // toolTipIFOCO
            // 
            this.toolTipIFOCO.ShowAlways = true;
            // 
            // ctrlOCO2RateAndPipDiff
            // 
            this.ctrlOCO2RateAndPipDiff.AutoSize = true;
            this.ctrlOCO2RateAndPipDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlOCO2RateAndPipDiff.Font = new System.Drawing.Font("MS PGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlOCO2RateAndPipDiff.Location = new System.Drawing.Point(0, 6);
            this.ctrlOCO2RateAndPipDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOCO2RateAndPipDiff.Name = "ctrlOCO2RateAndPipDiff";
            this.ctrlOCO2RateAndPipDiff.PreventUpdate = false;
            this.ctrlOCO2RateAndPipDiff.Size = new System.Drawing.Size(300, 65);
            this.ctrlOCO2RateAndPipDiff.TabIndex = 0;
            // 
            // IFOCO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelMain);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IFOCO";
            this.Size = new System.Drawing.Size(306, 350);
            this.Load += new System.EventHandler(this.IFOCO_Load);
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.panelLimit.ResumeLayout(false);
            this.panelLimit.PerformLayout();
            this.customPanel4.ResumeLayout(false);
            this.customPanel4.PerformLayout();
            this.customPanel2.ResumeLayout(false);
            this.customPanel2.PerformLayout();
            this.panelTopLossTrail.ResumeLayout(false);
            this.panelTopLossTrail.PerformLayout();
            this.pnlTrail.ResumeLayout(false);
            this.pnlTrail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTipIFOCO;
        private System.Windows.Forms.Label lblOCO1DispExeCondition_New;
        private System.Windows.Forms.Label userCtrlOCO1Title_New;
        private System.Windows.Forms.Label userCtrlOCO2Title_New;
        private System.Windows.Forms.Label IfTitleLabel;
        private PFlowLayoutPanel flPanelMain;
        private System.Windows.Forms.PictureBox pictureBoxSellBuyOCO2;
        private System.Windows.Forms.PictureBox pictureBoxSellBuyOCO1;
        public Penguin.Controls.Components.PCNumericUpDown nudOCO2TrailWidth_New;
        private CustomControl.CustomPanel panelIfContainer;
        private CustomControl.CustomPanel panelLimit;
        private CustomRadiobutton stopLossRadButton;
        private CustomRadiobutton bidAskStopRadButton;
        private CustomRadiobutton trailRadButton;
        private System.Windows.Forms.FlowLayoutPanel customPanel2;
        private System.Windows.Forms.Label lblExeConditionTitleOco2;
        private System.Windows.Forms.Label lblExeConditionTitleOco1;
        private CustomControl.CustomPanel pnlTrail;
        private Penguin.Controls.Components.PCButton btnTrailValue_3;
        private Penguin.Controls.Components.PCButton btnTrailValue_2;
        private Penguin.Controls.Components.PCButton btnTrailValue_1;
        private Penguin.Controls.Components.PCCircleButton btnTrailValue_Extend;
        private System.Windows.Forms.Label lblTrailTitile;
        private CustomControl.CustomPanel customPanel4;
        private SYLENEX060000.RateAndPipDiff ctrlOCO1RateAndPipDiff;
        private CustomControl.CustomPanel panelTopLossTrail;
        private SYLENEX060000.RateAndPipDiff ctrlOCO2RateAndPipDiff;
        private System.Windows.Forms.ContextMenuStrip ctmnsTrailList;
    }
}
