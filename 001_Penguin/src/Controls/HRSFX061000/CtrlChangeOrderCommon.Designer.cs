using PCCheckBox = Penguin.Controls.CustomCheckbox;
namespace Penguin.Controls.HRSFX061000
{
    partial class CtrlChangeOrderCommon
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipCtrlCommon = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelLimt_StopLoss = new Penguin.Controls.CustomControl.CustomPanel();
            this.ctrlRateAndRateDiff = new Penguin.Controls.HRSFX060000.RateAndRateDiff();
            this.paneldtpExpiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.txtExpireHour = new System.Windows.Forms.TextBox();
            this.txtExpireMinute = new System.Windows.Forms.TextBox();
            this.dtpExpiration = new Penguin.Controls.Components.PDateTimePicker();
            this.lblExpireHour = new System.Windows.Forms.Label();
            this.lblExpireMinute = new System.Windows.Forms.Label();
            this.conditionFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.condition1RadButton = new PCRadioButton();
            this.condition2RadButton = new PCRadioButton();
            this.condition3RadButton = new PCRadioButton();
            this.condition4RadButton = new PCRadioButton();
            this.condition5RadButton = new PCRadioButton();
            this.lblExeCondition = new System.Windows.Forms.Label();
            this.panelCommon = new Penguin.Controls.CustomControl.CustomPanel();
            this.expirationFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.expire1RadButton = new PCRadioButton();
            this.expire2RadButton = new PCRadioButton();
            this.expire3RadButton = new PCRadioButton();
            this.expire4RadButton = new PCRadioButton();
            this.lblExpiration = new System.Windows.Forms.Label();
            this.panel_Expiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.pFlowLayoutPanel1 = new PFlowLayoutPanel();
            this.panel_SpecTime = new Penguin.Controls.CustomControl.CustomPanel();
            this.isShowPipAreaCheckBox = new PCCheckBox();
            this.lblSpecTime = new System.Windows.Forms.Label();
            this.txtMinute = new System.Windows.Forms.TextBox();
            this.lblSpeHour = new System.Windows.Forms.Label();
            this.lblSpecMinute = new System.Windows.Forms.Label();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.dtpSpecTime = new Penguin.Controls.Components.PDateTimePicker();
            this.panelTrail = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblTrailTitle = new System.Windows.Forms.Label();
            this.nudTrailWidth = new Penguin.Controls.Components.PCNumericUpDown();
            this.btnTrailValueNew_1 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValueNew_3 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValueNew_2 = new Penguin.Controls.Components.PCButton();
            this.pnlIFDoneOCO = new System.Windows.Forms.Panel();
            this.limitGroupBox = new CustomGroupBox();
            this.limitCheckBox = new PCCheckBox();
            this.limitNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.limitClearButton = new Penguin.Controls.Components.PCButton();
            this.limitAddButton = new Penguin.Controls.Components.PCButton();
            this.limitSubButton = new Penguin.Controls.Components.PCButton();
            this.stop_trailGroupBox = new CustomGroupBox();
            this.stop_trailCheckBox = new PCCheckBox();
            this.trailRadButton = new PCRadioButton();
            this.btnTrailValue_1 = new Penguin.Controls.Components.PCButton();
            this.stopLossRadButton = new PCRadioButton();
            this.stoplossNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.btnTrailValue_3 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_2 = new Penguin.Controls.Components.PCButton();
            this.trailNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.customPanel1 = new Penguin.Controls.CustomControl.CustomPanel();
            this.flExecutionStopTrail = new System.Windows.Forms.FlowLayoutPanel();
            this.radBidAskStop = new PCRadioButton();
            this.flStopTrail = new System.Windows.Forms.FlowLayoutPanel();
            this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
            this.btnTrailValueNew_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.panelLimt_StopLoss.SuspendLayout();
            this.paneldtpExpiration.SuspendLayout();
            this.conditionFlowPanel.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.expirationFlowPanel.SuspendLayout();
            this.panel_Expiration.SuspendLayout();
            this.pFlowLayoutPanel1.SuspendLayout();
            this.panel_SpecTime.SuspendLayout();
            this.panelTrail.SuspendLayout();
            this.pnlIFDoneOCO.SuspendLayout();
            this.limitGroupBox.SuspendLayout();
            this.stop_trailGroupBox.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.flExecutionStopTrail.SuspendLayout();
            this.flStopTrail.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsTrailList
            // 
            this.ctmnsTrailList.Name = "ctmnsTrailList";
            this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTrailList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
            this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelLimt_StopLoss
            // 
            this.panelLimt_StopLoss.Controls.Add(this.ctrlRateAndRateDiff);
            this.panelLimt_StopLoss.Location = new System.Drawing.Point(0, 22);
            this.panelLimt_StopLoss.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimt_StopLoss.Name = "panelLimt_StopLoss";
            this.panelLimt_StopLoss.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelLimt_StopLoss.Size = new System.Drawing.Size(300, 50);
            this.panelLimt_StopLoss.TabIndex = 58;
            // 
            // ctrlRateAndRateDiff
            // 
            this.ctrlRateAndRateDiff.AutoSize = true;
            this.ctrlRateAndRateDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlRateAndRateDiff.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlRateAndRateDiff.Location = new System.Drawing.Point(0, 0);
            this.ctrlRateAndRateDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlRateAndRateDiff.Name = "ctrlRateAndRateDiff";
            this.ctrlRateAndRateDiff.PreventUpdate = false;
            this.ctrlRateAndRateDiff.Size = new System.Drawing.Size(300, 50);
            this.ctrlRateAndRateDiff.TabIndex = 0;
            // 
            // paneldtpExpiration
            // 
            this.paneldtpExpiration.Controls.Add(this.txtExpireHour);
            this.paneldtpExpiration.Controls.Add(this.txtExpireMinute);
            this.paneldtpExpiration.Controls.Add(this.dtpExpiration);
            this.paneldtpExpiration.Controls.Add(this.lblExpireHour);
            this.paneldtpExpiration.Controls.Add(this.lblExpireMinute);
            this.paneldtpExpiration.Location = new System.Drawing.Point(0, 285);
            this.paneldtpExpiration.Margin = new System.Windows.Forms.Padding(0);
            this.paneldtpExpiration.Name = "paneldtpExpiration";
            this.paneldtpExpiration.Size = new System.Drawing.Size(300, 24);
            this.paneldtpExpiration.TabIndex = 61;
            // 
            // txtExpireHour
            // 
            this.txtExpireHour.Location = new System.Drawing.Point(185, 2);
            this.txtExpireHour.Margin = new System.Windows.Forms.Padding(0);
            this.txtExpireHour.MaxLength = 2;
            this.txtExpireHour.Name = "txtExpireHour";
            this.txtExpireHour.Size = new System.Drawing.Size(27, 19);
            this.txtExpireHour.TabIndex = 1;
            this.txtExpireHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtExpireHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            this.txtExpireHour.EnabledChanged += new System.EventHandler(this.txtHour_EnabledChanged);
            // 
            // txtExpireMinute
            // 
            this.txtExpireMinute.Location = new System.Drawing.Point(233, 2);
            this.txtExpireMinute.Margin = new System.Windows.Forms.Padding(0);
            this.txtExpireMinute.MaxLength = 2;
            this.txtExpireMinute.Name = "txtExpireMinute";
            this.txtExpireMinute.Size = new System.Drawing.Size(27, 19);
            this.txtExpireMinute.TabIndex = 2;
            this.txtExpireMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtExpireMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            this.txtExpireMinute.EnabledChanged += new System.EventHandler(this.txtHour_EnabledChanged);
            // 
            // dtpExpiration
            // 
            this.dtpExpiration.BackColor = System.Drawing.Color.White;
            this.dtpExpiration.Enable = true;
            this.dtpExpiration.EnableHolidays = false;
            this.dtpExpiration.Holidays = new System.Collections.Generic.List<System.DateTime>();
            this.dtpExpiration.HolidaysColor = System.Drawing.Color.Red;
            this.dtpExpiration.IsManualGetDate = false;
            this.dtpExpiration.Location = new System.Drawing.Point(77, 1);
            this.dtpExpiration.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpExpiration.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtpExpiration.MinDate = new System.DateTime(((long)(0)));
            this.dtpExpiration.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtpExpiration.Name = "dtpExpiration";
            this.dtpExpiration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpExpiration.SelectedDayText = null;
            this.dtpExpiration.SelectedDayValue = new System.DateTime(((long)(0)));
            this.dtpExpiration.Size = new System.Drawing.Size(100, 20);
            this.dtpExpiration.TabIndex = 0;
            this.dtpExpiration.ValueChanged += new System.EventHandler(this.dtpExpiration_ValueChanged);
            this.dtpExpiration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpExpiration_KeyPress);
            this.dtpExpiration.MouseEnter += new System.EventHandler(this.dtpExpiration_MouseEnter);
            // 
            // lblExpireHour
            // 
            this.lblExpireHour.AutoSize = true;
            this.lblExpireHour.Location = new System.Drawing.Point(212, 5);
            this.lblExpireHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblExpireHour.Name = "lblExpireHour";
            this.lblExpireHour.Size = new System.Drawing.Size(22, 13);
            this.lblExpireHour.TabIndex = 1;
            this.lblExpireHour.Text = "";
            // 
            // lblExpireMinute
            // 
            this.lblExpireMinute.AutoSize = true;
            this.lblExpireMinute.Location = new System.Drawing.Point(260, 5);
            this.lblExpireMinute.Margin = new System.Windows.Forms.Padding(0);
            this.lblExpireMinute.Name = "lblExpireMinute";
            this.lblExpireMinute.Size = new System.Drawing.Size(20, 13);
            this.lblExpireMinute.TabIndex = 2;
            this.lblExpireMinute.Text = "";
            // 
            // conditionFlowPanel
            // 
            this.conditionFlowPanel.AutoSize = true;
            this.conditionFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.conditionFlowPanel.Controls.Add(this.condition1RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition2RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition3RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition4RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition5RadButton);
            this.conditionFlowPanel.Location = new System.Drawing.Point(77, 2);
            this.conditionFlowPanel.Margin = new System.Windows.Forms.Padding(2);
            this.conditionFlowPanel.Name = "conditionFlowPanel";
            this.conditionFlowPanel.Size = new System.Drawing.Size(301, 18);
            this.conditionFlowPanel.TabIndex = 104;
            this.conditionFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // condition1RadButton
            // 
            this.condition1RadButton.AutoSize = true;
            this.condition1RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition1RadButton.Enabled = false;
            this.condition1RadButton.Location = new System.Drawing.Point(3, 1);
            this.condition1RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.condition1RadButton.Name = "condition1RadButton";
            this.condition1RadButton.Size = new System.Drawing.Size(54, 16);
            this.condition1RadButton.TabIndex = 6;
            this.condition1RadButton.Text = "";
            this.condition1RadButton.UseVisualStyleBackColor = true;
            this.condition1RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition2RadButton
            // 
            this.condition2RadButton.AutoSize = true;
            this.condition2RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition2RadButton.Enabled = false;
            this.condition2RadButton.Location = new System.Drawing.Point(61, 1);
            this.condition2RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.condition2RadButton.Name = "condition2RadButton";
            this.condition2RadButton.Size = new System.Drawing.Size(54, 16);
            this.condition2RadButton.TabIndex = 7;
            this.condition2RadButton.Text = "";
            this.condition2RadButton.UseVisualStyleBackColor = true;
            this.condition2RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition3RadButton
            // 
            this.condition3RadButton.AutoSize = true;
            this.condition3RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition3RadButton.Enabled = false;
            this.condition3RadButton.Location = new System.Drawing.Point(119, 1);
            this.condition3RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.condition3RadButton.Name = "condition3RadButton";
            this.condition3RadButton.Size = new System.Drawing.Size(54, 16);
            this.condition3RadButton.TabIndex = 8;
            this.condition3RadButton.Text = "";
            this.condition3RadButton.UseVisualStyleBackColor = true;
            this.condition3RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition4RadButton
            // 
            this.condition4RadButton.AutoSize = true;
            this.condition4RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition4RadButton.Enabled = false;
            this.condition4RadButton.Location = new System.Drawing.Point(177, 1);
            this.condition4RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.condition4RadButton.Name = "condition4RadButton";
            this.condition4RadButton.Size = new System.Drawing.Size(39, 16);
            this.condition4RadButton.TabIndex = 9;
            this.condition4RadButton.Text = "";
            this.condition4RadButton.UseVisualStyleBackColor = true;
            this.condition4RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition5RadButton
            // 
            this.condition5RadButton.AutoSize = true;
            this.condition5RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition5RadButton.Enabled = false;
            this.condition5RadButton.Location = new System.Drawing.Point(220, 1);
            this.condition5RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.condition5RadButton.Name = "condition5RadButton";
            this.condition5RadButton.Size = new System.Drawing.Size(80, 16);
            this.condition5RadButton.TabIndex = 10;
            this.condition5RadButton.Text = "";
            this.condition5RadButton.UseVisualStyleBackColor = true;
            this.condition5RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // lblExeCondition
            // 
            this.lblExeCondition.AutoSize = true;
            this.lblExeCondition.Location = new System.Drawing.Point(3, 2);
            this.lblExeCondition.Name = "lblExeCondition";
            this.lblExeCondition.Padding = new System.Windows.Forms.Padding(3);
            this.lblExeCondition.Size = new System.Drawing.Size(87, 19);
            this.lblExeCondition.TabIndex = 49;
            this.lblExeCondition.Text = "";
            // 
            // panelCommon
            // 
            this.panelCommon.AutoSize = true;
            this.panelCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCommon.Controls.Add(this.lblExeCondition);
            this.panelCommon.Controls.Add(this.conditionFlowPanel);
            this.panelCommon.Location = new System.Drawing.Point(0, 0);
            this.panelCommon.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Size = new System.Drawing.Size(380, 22);
            this.panelCommon.TabIndex = 57;
            // 
            // expirationFlowPanel
            // 
            this.expirationFlowPanel.AutoSize = true;
            this.expirationFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expirationFlowPanel.Controls.Add(this.expire1RadButton);
            this.expirationFlowPanel.Controls.Add(this.expire2RadButton);
            this.expirationFlowPanel.Controls.Add(this.expire3RadButton);
            this.expirationFlowPanel.Controls.Add(this.expire4RadButton);
            this.expirationFlowPanel.Location = new System.Drawing.Point(50, 2);
            this.expirationFlowPanel.Name = "expirationFlowPanel";
            this.expirationFlowPanel.Size = new System.Drawing.Size(198, 18);
            this.expirationFlowPanel.TabIndex = 105;
            this.expirationFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // expire1RadButton
            // 
            this.expire1RadButton.AutoSize = true;
            this.expire1RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire1RadButton.Location = new System.Drawing.Point(3, 1);
            this.expire1RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.expire1RadButton.Name = "expire1RadButton";
            this.expire1RadButton.Size = new System.Drawing.Size(47, 16);
            this.expire1RadButton.TabIndex = 6;
            this.expire1RadButton.Text = "";
            this.expire1RadButton.UseVisualStyleBackColor = true;
            this.expire1RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire2RadButton
            // 
            this.expire2RadButton.AutoSize = true;
            this.expire2RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire2RadButton.Location = new System.Drawing.Point(52, 1);
            this.expire2RadButton.Margin = new System.Windows.Forms.Padding(1);
            this.expire2RadButton.Name = "expire2RadButton";
            this.expire2RadButton.Size = new System.Drawing.Size(47, 16);
            this.expire2RadButton.TabIndex = 7;
            this.expire2RadButton.Text = "";
            this.expire2RadButton.UseVisualStyleBackColor = true;
            this.expire2RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire3RadButton
            // 
            this.expire3RadButton.AutoSize = true;
            this.expire3RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire3RadButton.Location = new System.Drawing.Point(101, 1);
            this.expire3RadButton.Margin = new System.Windows.Forms.Padding(1);
            this.expire3RadButton.Name = "expire3RadButton";
            this.expire3RadButton.Size = new System.Drawing.Size(47, 16);
            this.expire3RadButton.TabIndex = 8;
            this.expire3RadButton.Text = "";
            this.expire3RadButton.UseVisualStyleBackColor = true;
            this.expire3RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire4RadButton
            // 
            this.expire4RadButton.AutoSize = true;
            this.expire4RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire4RadButton.Location = new System.Drawing.Point(150, 1);
            this.expire4RadButton.Margin = new System.Windows.Forms.Padding(1);
            this.expire4RadButton.Name = "expire4RadButton";
            this.expire4RadButton.Size = new System.Drawing.Size(47, 16);
            this.expire4RadButton.TabIndex = 9;
            this.expire4RadButton.Text = "";
            this.expire4RadButton.UseVisualStyleBackColor = true;
            this.expire4RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // lblExpiration
            // 
            this.lblExpiration.AutoSize = true;
            this.lblExpiration.Location = new System.Drawing.Point(3, 2);
            this.lblExpiration.Name = "lblExpiration";
            this.lblExpiration.Padding = new System.Windows.Forms.Padding(3);
            this.lblExpiration.Size = new System.Drawing.Size(68, 19);
            this.lblExpiration.TabIndex = 35;
            this.lblExpiration.Text = "";
            this.lblExpiration.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // panel_Expiration
            // 
            this.panel_Expiration.Controls.Add(this.lblExpiration);
            this.panel_Expiration.Controls.Add(this.expirationFlowPanel);
            this.panel_Expiration.Location = new System.Drawing.Point(0, 263);
            this.panel_Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Expiration.Name = "panel_Expiration";
            this.panel_Expiration.Size = new System.Drawing.Size(300, 22);
            this.panel_Expiration.TabIndex = 60;
            // 
            // pFlowLayoutPanel1
            // 
            this.pFlowLayoutPanel1.AutoSize = true;
            this.pFlowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pFlowLayoutPanel1.Controls.Add(this.panelCommon);
            this.pFlowLayoutPanel1.Controls.Add(this.panelLimt_StopLoss);
            this.pFlowLayoutPanel1.Controls.Add(this.panel_SpecTime);
            this.pFlowLayoutPanel1.Controls.Add(this.panelTrail);
            this.pFlowLayoutPanel1.Controls.Add(this.pnlIFDoneOCO);
            this.pFlowLayoutPanel1.Controls.Add(this.panel_Expiration);
            this.pFlowLayoutPanel1.Controls.Add(this.paneldtpExpiration);
            this.pFlowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pFlowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.pFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.pFlowLayoutPanel1.Name = "pFlowLayoutPanel1";
            this.pFlowLayoutPanel1.Size = new System.Drawing.Size(380, 309);
            this.pFlowLayoutPanel1.TabIndex = 62;
            // 
            // panel_SpecTime
            // 
            this.panel_SpecTime.Controls.Add(this.isShowPipAreaCheckBox);
            this.panel_SpecTime.Controls.Add(this.lblSpecTime);
            this.panel_SpecTime.Controls.Add(this.txtMinute);
            this.panel_SpecTime.Controls.Add(this.lblSpeHour);
            this.panel_SpecTime.Controls.Add(this.lblSpecMinute);
            this.panel_SpecTime.Controls.Add(this.txtHour);
            this.panel_SpecTime.Controls.Add(this.dtpSpecTime);
            this.panel_SpecTime.Location = new System.Drawing.Point(0, 72);
            this.panel_SpecTime.Margin = new System.Windows.Forms.Padding(0);
            this.panel_SpecTime.Name = "panel_SpecTime";
            this.panel_SpecTime.Size = new System.Drawing.Size(300, 45);
            this.panel_SpecTime.TabIndex = 62;
            // 
            // isShowPipAreaCheckBox
            // 
            this.isShowPipAreaCheckBox.AutoSize = true;
            this.isShowPipAreaCheckBox.Checked = true;
            this.isShowPipAreaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isShowPipAreaCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.isShowPipAreaCheckBox.Enabled = false;
            this.isShowPipAreaCheckBox.Location = new System.Drawing.Point(6, 26);
            this.isShowPipAreaCheckBox.Name = "isShowPipAreaCheckBox";
            this.isShowPipAreaCheckBox.Size = new System.Drawing.Size(182, 16);
            this.isShowPipAreaCheckBox.TabIndex = 74;
            this.isShowPipAreaCheckBox.Text = "";
            this.isShowPipAreaCheckBox.UseVisualStyleBackColor = true;
            this.isShowPipAreaCheckBox.CheckedChanged += new System.EventHandler(this.isShowPipAreaCheckBox_CheckedChanged);
            // 
            // lblSpecTime
            // 
            this.lblSpecTime.AutoSize = true;
            this.lblSpecTime.Location = new System.Drawing.Point(3, 2);
            this.lblSpecTime.Name = "lblSpecTime";
            this.lblSpecTime.Padding = new System.Windows.Forms.Padding(3);
            this.lblSpecTime.Size = new System.Drawing.Size(69, 19);
            this.lblSpecTime.TabIndex = 37;
            this.lblSpecTime.Text = "";
            this.lblSpecTime.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // txtMinute
            // 
            this.txtMinute.Location = new System.Drawing.Point(233, 2);
            this.txtMinute.MaxLength = 2;
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Size = new System.Drawing.Size(27, 19);
            this.txtMinute.TabIndex = 11;
            this.txtMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            this.txtMinute.EnabledChanged += new System.EventHandler(this.txtHour_EnabledChanged);
            // 
            // lblSpeHour
            // 
            this.lblSpeHour.AutoSize = true;
            this.lblSpeHour.Location = new System.Drawing.Point(213, 5);
            this.lblSpeHour.Name = "lblSpeHour";
            this.lblSpeHour.Size = new System.Drawing.Size(22, 13);
            this.lblSpeHour.TabIndex = 1;
            this.lblSpeHour.Text = "";
            // 
            // lblSpecMinute
            // 
            this.lblSpecMinute.AutoSize = true;
            this.lblSpecMinute.Location = new System.Drawing.Point(263, 5);
            this.lblSpecMinute.Name = "lblSpecMinute";
            this.lblSpecMinute.Size = new System.Drawing.Size(20, 13);
            this.lblSpecMinute.TabIndex = 2;
            this.lblSpecMinute.Text = "";
            // 
            // txtHour
            // 
            this.txtHour.Location = new System.Drawing.Point(185, 2);
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(27, 19);
            this.txtHour.TabIndex = 10;
            this.txtHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            this.txtHour.EnabledChanged += new System.EventHandler(this.txtHour_EnabledChanged);
            // 
            // dtpSpecTime
            // 
            this.dtpSpecTime.BackColor = System.Drawing.Color.White;
            this.dtpSpecTime.Enable = true;
            this.dtpSpecTime.EnableHolidays = false;
            this.dtpSpecTime.Holidays = null;
            this.dtpSpecTime.HolidaysColor = System.Drawing.Color.Red;
            this.dtpSpecTime.IsManualGetDate = false;
            this.dtpSpecTime.Location = new System.Drawing.Point(77, 1);
            this.dtpSpecTime.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpSpecTime.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtpSpecTime.MinDate = new System.DateTime(((long)(0)));
            this.dtpSpecTime.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtpSpecTime.Name = "dtpSpecTime";
            this.dtpSpecTime.SelectedDayText = null;
            this.dtpSpecTime.SelectedDayValue = new System.DateTime(((long)(0)));
            this.dtpSpecTime.Size = new System.Drawing.Size(100, 20);
            this.dtpSpecTime.TabIndex = 9;
            this.dtpSpecTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpSpecTime_KeyPress);
            this.dtpSpecTime.MouseEnter += new System.EventHandler(this.dtpSpecTime_MouseEnter);
            // 
            // panelTrail
            // 
            this.panelTrail.Controls.Add(this.lblTrailTitle);
            this.panelTrail.Controls.Add(this.nudTrailWidth);
            this.panelTrail.Controls.Add(this.btnTrailValueNew_1);
            this.panelTrail.Controls.Add(this.btnTrailValueNew_3);
            this.panelTrail.Controls.Add(this.btnTrailValueNew_2);
            this.panelTrail.Controls.Add(this.btnTrailValueNew_Extend);
            this.panelTrail.Location = new System.Drawing.Point(0, 117);
            this.panelTrail.Margin = new System.Windows.Forms.Padding(0);
            this.panelTrail.Name = "panelTrail";
            this.panelTrail.Size = new System.Drawing.Size(300, 26);
            this.panelTrail.TabIndex = 0;
            // 
            // btnTrailValueNew_Extend
            // 
            this.btnTrailValueNew_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValueNew_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTrailValueNew_Extend.Location = new System.Drawing.Point(272, 7);
            this.btnTrailValueNew_Extend.Name = "btnTrailValueNew_Extend";
            this.btnTrailValueNew_Extend.ReadOnly = false;
            this.btnTrailValueNew_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnTrailValueNew_Extend.TabIndex = 112;
            this.btnTrailValueNew_Extend.TabStop = false;
            this.btnTrailValueNew_Extend.Text = null;
            this.btnTrailValueNew_Extend.UseVisualStyleBackColor = false;
            this.btnTrailValueNew_Extend.Click += new System.EventHandler(this.btnTrailValueExtend_Click);
            // 
            // lblTrailTitle
            // 
            this.lblTrailTitle.AutoSize = true;
            this.lblTrailTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTrailTitle.Name = "lblTrailTitle";
            this.lblTrailTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblTrailTitle.Size = new System.Drawing.Size(38, 19);
            this.lblTrailTitle.TabIndex = 67;
            this.lblTrailTitle.Text = "";
            this.lblTrailTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // nudTrailWidth
            // 
            this.nudTrailWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudTrailWidth.DecimalPlaceFormat = 0;
            this.nudTrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudTrailWidth.Location = new System.Drawing.Point(76, 3);
            this.nudTrailWidth.Name = "nudTrailWidth";
            this.nudTrailWidth.NeedToResetValueWhenTextEmpty = true;
            this.nudTrailWidth.Size = new System.Drawing.Size(60, 19);
            this.nudTrailWidth.TabIndex = 1;
            this.nudTrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTrailWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudTrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudTrailWidth_KeyDown);
            // 
            // btnTrailValueNew_1
            // 
            this.btnTrailValueNew_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValueNew_1.Location = new System.Drawing.Point(138, 3);
            this.btnTrailValueNew_1.Name = "btnTrailValueNew_1";
            this.btnTrailValueNew_1.ReadOnly = false;
            this.btnTrailValueNew_1.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValueNew_1.TabIndex = 109;
            this.btnTrailValueNew_1.Text = "";
            this.btnTrailValueNew_1.UseVisualStyleBackColor = true;
            this.btnTrailValueNew_1.Click += new System.EventHandler(this.btnButtonActionValue_Click);
            // 
            // btnTrailValueNew_3
            // 
            this.btnTrailValueNew_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValueNew_3.Location = new System.Drawing.Point(226, 3);
            this.btnTrailValueNew_3.Name = "btnTrailValueNew_3";
            this.btnTrailValueNew_3.ReadOnly = false;
            this.btnTrailValueNew_3.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValueNew_3.TabIndex = 111;
            this.btnTrailValueNew_3.Text = "";
            this.btnTrailValueNew_3.UseVisualStyleBackColor = true;
            this.btnTrailValueNew_3.Click += new System.EventHandler(this.btnButtonActionValue_Click);
            // 
            // btnTrailValueNew_2
            // 
            this.btnTrailValueNew_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValueNew_2.Location = new System.Drawing.Point(182, 3);
            this.btnTrailValueNew_2.Name = "btnTrailValueNew_2";
            this.btnTrailValueNew_2.ReadOnly = false;
            this.btnTrailValueNew_2.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValueNew_2.TabIndex = 110;
            this.btnTrailValueNew_2.Text = "";
            this.btnTrailValueNew_2.UseVisualStyleBackColor = true;
            this.btnTrailValueNew_2.Click += new System.EventHandler(this.btnButtonActionValue_Click);
            // 
            // pnlIFDoneOCO
            // 
            this.pnlIFDoneOCO.AutoSize = true;
            this.pnlIFDoneOCO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlIFDoneOCO.Controls.Add(this.limitGroupBox);
            this.pnlIFDoneOCO.Controls.Add(this.stop_trailGroupBox);
            this.pnlIFDoneOCO.Location = new System.Drawing.Point(3, 146);
            this.pnlIFDoneOCO.Name = "pnlIFDoneOCO";
            this.pnlIFDoneOCO.Size = new System.Drawing.Size(294, 114);
            this.pnlIFDoneOCO.TabIndex = 75;
            // 
            // limitGroupBox
            // 
            this.limitGroupBox.BorderColor = System.Drawing.Color.Black;
            this.limitGroupBox.BorderSize = 1;
            this.limitGroupBox.Controls.Add(this.limitCheckBox);
            this.limitGroupBox.Controls.Add(this.limitNumbericUpDown);
            this.limitGroupBox.Controls.Add(this.limitClearButton);
            this.limitGroupBox.Controls.Add(this.limitAddButton);
            this.limitGroupBox.Controls.Add(this.limitSubButton);
            this.limitGroupBox.Location = new System.Drawing.Point(1, 1);
            this.limitGroupBox.Name = "limitGroupBox";
            this.limitGroupBox.Size = new System.Drawing.Size(143, 110);
            this.limitGroupBox.TabIndex = 0;
            this.limitGroupBox.TextColor = System.Drawing.Color.Black;
            // 
            // limitCheckBox
            // 
            this.limitCheckBox.AutoSize = true;
            this.limitCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.limitCheckBox.Enabled = false;
            this.limitCheckBox.Location = new System.Drawing.Point(5, 3);
            this.limitCheckBox.Name = "limitCheckBox";
            this.limitCheckBox.Size = new System.Drawing.Size(41, 16);
            this.limitCheckBox.TabIndex = 0;
            this.limitCheckBox.Text = "";
            this.limitCheckBox.UseVisualStyleBackColor = true;
            // 
            // limitNumbericUpDown
            // 
            this.limitNumbericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitNumbericUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitNumbericUpDown.DecimalPlaceFormat = 0;
            this.limitNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.limitNumbericUpDown.Location = new System.Drawing.Point(5, 64);
            this.limitNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.limitNumbericUpDown.Name = "limitNumbericUpDown";
            this.limitNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.limitNumbericUpDown.Size = new System.Drawing.Size(66, 19);
            this.limitNumbericUpDown.TabIndex = 1;
            this.limitNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limitNumbericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // limitClearButton
            // 
            this.limitClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitClearButton.BackColor = System.Drawing.Color.Transparent;
            this.limitClearButton.Location = new System.Drawing.Point(73, 63);
            this.limitClearButton.Name = "limitClearButton";
            this.limitClearButton.ReadOnly = false;
            this.limitClearButton.Size = new System.Drawing.Size(66, 21);
            this.limitClearButton.TabIndex = 2;
            this.limitClearButton.Text = "";
            this.limitClearButton.UseVisualStyleBackColor = true;
            this.limitClearButton.Click += new System.EventHandler(this.btnButtonActionValue_Click);
            // 
            // limitAddButton
            // 
            this.limitAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitAddButton.BackColor = System.Drawing.Color.Transparent;
            this.limitAddButton.Location = new System.Drawing.Point(4, 86);
            this.limitAddButton.Name = "limitAddButton";
            this.limitAddButton.ReadOnly = false;
            this.limitAddButton.Size = new System.Drawing.Size(66, 21);
            this.limitAddButton.TabIndex = 3;
            this.limitAddButton.Text = "";
            this.limitAddButton.UseVisualStyleBackColor = true;
            this.limitAddButton.Click += new System.EventHandler(this.btnButtonActionValue_Click);
            // 
            // limitSubButton
            // 
            this.limitSubButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitSubButton.BackColor = System.Drawing.Color.Transparent;
            this.limitSubButton.Location = new System.Drawing.Point(73, 86);
            this.limitSubButton.Name = "limitSubButton";
            this.limitSubButton.ReadOnly = false;
            this.limitSubButton.Size = new System.Drawing.Size(66, 21);
            this.limitSubButton.TabIndex = 4;
            this.limitSubButton.Text = "";
            this.limitSubButton.UseVisualStyleBackColor = true;
            this.limitSubButton.Click += new System.EventHandler(this.btnButtonActionValue_Click);
            // 
            // stop_trailGroupBox
            // 
            this.stop_trailGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stop_trailGroupBox.BorderColor = System.Drawing.Color.Black;
            this.stop_trailGroupBox.BorderSize = 1;
            this.stop_trailGroupBox.Controls.Add(this.flStopTrail);
            this.stop_trailGroupBox.Location = new System.Drawing.Point(150, 1);
            this.stop_trailGroupBox.Name = "stop_trailGroupBox";
            this.stop_trailGroupBox.Size = new System.Drawing.Size(143, 110);
            this.stop_trailGroupBox.TabIndex = 1;
            this.stop_trailGroupBox.TextColor = System.Drawing.Color.Black;
            // 
            // stop_trailCheckBox
            // 
            this.stop_trailCheckBox.AutoSize = true;
            this.stop_trailCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.stop_trailCheckBox.Enabled = false;
            this.stop_trailCheckBox.Location = new System.Drawing.Point(3, 3);
            this.stop_trailCheckBox.Name = "stop_trailCheckBox";
            this.stop_trailCheckBox.Size = new System.Drawing.Size(97, 16);
            this.stop_trailCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 1, 0);
            this.stop_trailCheckBox.TabIndex = 0;
            this.stop_trailCheckBox.Text = "";
            this.stop_trailCheckBox.UseVisualStyleBackColor = true;
            // 
            // trailRadButton
            // 
            this.trailRadButton.AutoSize = true;
            this.trailRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.trailRadButton.Enabled = false;
            this.trailRadButton.Location = new System.Drawing.Point(77, 3);
            this.trailRadButton.Name = "trailRadButton";
            this.trailRadButton.Size = new System.Drawing.Size(42, 16);
            this.trailRadButton.TabIndex = 2;
            this.trailRadButton.Text = "";
            this.trailRadButton.UseVisualStyleBackColor = true;
            this.trailRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // btnTrailValue_1
            // 
            this.btnTrailValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_1.Location = new System.Drawing.Point(70, 1);
            this.btnTrailValue_1.Name = "btnTrailValue_1";
            this.btnTrailValue_1.ReadOnly = false;
            this.btnTrailValue_1.Size = new System.Drawing.Size(66, 21);
            this.btnTrailValue_1.TabIndex = 4;
            this.btnTrailValue_1.Text = "";
            this.btnTrailValue_1.UseVisualStyleBackColor = true;
            this.btnTrailValue_1.Click += new System.EventHandler(this.btnButtonActionValue_Click);
            // 
            // stopLossRadButton
            // 
            this.stopLossRadButton.AutoSize = true;
            this.stopLossRadButton.Checked = true;
            this.stopLossRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.stopLossRadButton.Enabled = false;
            this.stopLossRadButton.Location = new System.Drawing.Point(5, 3);
            this.stopLossRadButton.Name = "stopLossRadButton";
            this.stopLossRadButton.Size = new System.Drawing.Size(68, 16);
            this.stopLossRadButton.TabIndex = 1;
            this.stopLossRadButton.TabStop = true;
            this.stopLossRadButton.Text = "";
            this.stopLossRadButton.UseVisualStyleBackColor = true;
            this.stopLossRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // stoplossNumbericUpDown
            // 
            this.stoplossNumbericUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stoplossNumbericUpDown.DecimalPlaceFormat = 0;
            this.stoplossNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.stoplossNumbericUpDown.Location = new System.Drawing.Point(2, 3);
            this.stoplossNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.stoplossNumbericUpDown.Name = "stoplossNumbericUpDown";
            this.stoplossNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.stoplossNumbericUpDown.Size = new System.Drawing.Size(66, 19);
            this.stoplossNumbericUpDown.TabIndex = 3;
            this.stoplossNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stoplossNumbericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnTrailValue_3
            // 
            this.btnTrailValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_3.Location = new System.Drawing.Point(70, 24);
            this.btnTrailValue_3.Name = "btnTrailValue_3";
            this.btnTrailValue_3.ReadOnly = false;
            this.btnTrailValue_3.Size = new System.Drawing.Size(66, 21);
            this.btnTrailValue_3.TabIndex = 6;
            this.btnTrailValue_3.Text = "";
            this.btnTrailValue_3.UseVisualStyleBackColor = true;
            this.btnTrailValue_3.Click += new System.EventHandler(this.btnButtonActionValue_Click);
            // 
            // btnTrailValue_2
            // 
            this.btnTrailValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_2.Location = new System.Drawing.Point(2, 24);
            this.btnTrailValue_2.Name = "btnTrailValue_2";
            this.btnTrailValue_2.ReadOnly = false;
            this.btnTrailValue_2.Size = new System.Drawing.Size(66, 21);
            this.btnTrailValue_2.TabIndex = 5;
            this.btnTrailValue_2.Text = "";
            this.btnTrailValue_2.UseVisualStyleBackColor = true;
            this.btnTrailValue_2.Click += new System.EventHandler(this.btnButtonActionValue_Click);
            // 
            // trailNumbericUpDown
            // 
            this.trailNumbericUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trailNumbericUpDown.DecimalPlaceFormat = 0;
            this.trailNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.trailNumbericUpDown.Location = new System.Drawing.Point(2, 3);
            this.trailNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.trailNumbericUpDown.Name = "trailNumbericUpDown";
            this.trailNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.trailNumbericUpDown.Size = new System.Drawing.Size(66, 19);
            this.trailNumbericUpDown.TabIndex = 3;
            this.trailNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.trailNumbericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trailNumbericUpDown.Visible = false;
            // 
            // customPanel1
            // 
            this.customPanel1.Controls.Add(this.stoplossNumbericUpDown);
            this.customPanel1.Controls.Add(this.btnTrailValue_2);
            this.customPanel1.Controls.Add(this.btnTrailValue_3);
            this.customPanel1.Controls.Add(this.btnTrailValue_1);
            this.customPanel1.Controls.Add(this.trailNumbericUpDown);
            this.customPanel1.Location = new System.Drawing.Point(3, 53);
            this.customPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(138, 47);
            this.customPanel1.TabIndex = 2;
            // 
            // flExecutionStopTrail
            // 
            this.flExecutionStopTrail.AutoSize = true;
            this.flExecutionStopTrail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flExecutionStopTrail.Controls.Add(this.stopLossRadButton);
            this.flExecutionStopTrail.Controls.Add(this.trailRadButton);
            this.flExecutionStopTrail.Controls.Add(this.radBidAskStop);
            this.flExecutionStopTrail.Location = new System.Drawing.Point(3, 25);
            this.flExecutionStopTrail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flExecutionStopTrail.Name = "flExecutionStopTrail";
            this.flExecutionStopTrail.Size = new System.Drawing.Size(170, 22);
            this.flExecutionStopTrail.TabIndex = 2;
            // 
            // radBidAskStop
            // 
            this.radBidAskStop.AutoSize = true;
            this.radBidAskStop.DisableForeColor = System.Drawing.Color.Empty;
            this.radBidAskStop.Enabled = false;
            this.radBidAskStop.Location = new System.Drawing.Point(125, 3);
            this.radBidAskStop.Name = "radBidAskStop";
            this.radBidAskStop.Size = new System.Drawing.Size(42, 16);
            this.radBidAskStop.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.radBidAskStop.TabIndex = 3;
            this.radBidAskStop.Text = "";
            this.radBidAskStop.UseVisualStyleBackColor = true;
            // 
            // flStopTrail
            // 
            this.flStopTrail.AutoSize = true;
            this.flStopTrail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flStopTrail.Controls.Add(this.stop_trailCheckBox);
            this.flStopTrail.Controls.Add(this.flExecutionStopTrail);
            this.flStopTrail.Controls.Add(this.customPanel1);
            this.flStopTrail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flStopTrail.Location = new System.Drawing.Point(1, 3);
            this.flStopTrail.Margin = new System.Windows.Forms.Padding(1);
            this.flStopTrail.Name = "flStopTrail";
            this.flStopTrail.Size = new System.Drawing.Size(176, 103);
            this.flStopTrail.TabIndex = 2;
            // 
            // CtrlChangeOrderCommon
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pFlowLayoutPanel1);
            this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlChangeOrderCommon";
            this.Size = new System.Drawing.Size(380, 309);
            this.Load += new System.EventHandler(this.CtrlCommon_Load);
            this.panelLimt_StopLoss.ResumeLayout(false);
            this.panelLimt_StopLoss.PerformLayout();
            this.paneldtpExpiration.ResumeLayout(false);
            this.paneldtpExpiration.PerformLayout();
            this.conditionFlowPanel.ResumeLayout(false);
            this.conditionFlowPanel.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.expirationFlowPanel.ResumeLayout(false);
            this.expirationFlowPanel.PerformLayout();
            this.panel_Expiration.ResumeLayout(false);
            this.panel_Expiration.PerformLayout();
            this.pFlowLayoutPanel1.ResumeLayout(false);
            this.pFlowLayoutPanel1.PerformLayout();
            this.panel_SpecTime.ResumeLayout(false);
            this.panel_SpecTime.PerformLayout();
            this.panelTrail.ResumeLayout(false);
            this.panelTrail.PerformLayout();
            this.pnlIFDoneOCO.ResumeLayout(false);
            this.limitGroupBox.ResumeLayout(false);
            this.limitGroupBox.PerformLayout();
            this.stop_trailGroupBox.ResumeLayout(false);
            this.stop_trailGroupBox.PerformLayout();
            this.customPanel1.ResumeLayout(false);
            this.flExecutionStopTrail.ResumeLayout(false);
            this.flExecutionStopTrail.PerformLayout();
            this.flStopTrail.ResumeLayout(false);
            this.flStopTrail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTipCtrlCommon;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox txtExpireHour;
        private System.Windows.Forms.TextBox txtExpireMinute;
        private Penguin.Controls.Components.PDateTimePicker dtpExpiration;
        private System.Windows.Forms.Label lblExpireHour;
        private System.Windows.Forms.Label lblExpireMinute;
        private System.Windows.Forms.FlowLayoutPanel conditionFlowPanel;
        private PCRadioButton condition1RadButton;
        private PCRadioButton condition2RadButton;
        private PCRadioButton condition3RadButton;
        private PCRadioButton condition4RadButton;
        private PCRadioButton condition5RadButton;
        private Penguin.Controls.CustomControl.CustomPanel panelTrail;
        private System.Windows.Forms.Label lblTrailTitle;
        private Penguin.Controls.Components.PCNumericUpDown nudTrailWidth;
        private Penguin.Controls.Components.PCButton btnTrailValueNew_1;
        private Penguin.Controls.Components.PCButton btnTrailValueNew_3;
        private Penguin.Controls.Components.PCButton btnTrailValueNew_2;
        private System.Windows.Forms.Label lblExeCondition;
        private System.Windows.Forms.FlowLayoutPanel expirationFlowPanel;
        private System.Windows.Forms.Label lblExpiration;
        private PFlowLayoutPanel pFlowLayoutPanel1;
        private System.Windows.Forms.TextBox txtMinute;
        private System.Windows.Forms.Label lblSpecTime;
        private System.Windows.Forms.Label lblSpeHour;
        private System.Windows.Forms.Label lblSpecMinute;
        private System.Windows.Forms.TextBox txtHour;
        private Penguin.Controls.Components.PDateTimePicker dtpSpecTime;
        private PCRadioButton expire1RadButton;
        private PCRadioButton expire2RadButton;
        private PCRadioButton expire3RadButton;
        private PCRadioButton expire4RadButton;
        private Penguin.Controls.CustomControl.CustomPanel panelLimt_StopLoss;
        private Penguin.Controls.CustomControl.CustomPanel paneldtpExpiration;
        private Penguin.Controls.CustomControl.CustomPanel panelCommon;
        private Penguin.Controls.CustomControl.CustomPanel panel_Expiration;
        private Penguin.Controls.CustomControl.CustomPanel panel_SpecTime;
        private System.Windows.Forms.Panel pnlIFDoneOCO;
        private CustomGroupBox limitGroupBox;
        private PCCheckBox limitCheckBox;
        private Penguin.Controls.Components.PCNumericUpDown limitNumbericUpDown;
        private Penguin.Controls.Components.PCButton limitClearButton;
        private Penguin.Controls.Components.PCButton limitAddButton;
        private Penguin.Controls.Components.PCButton limitSubButton;
        private CustomGroupBox stop_trailGroupBox;
        private PCCheckBox stop_trailCheckBox;
        private PCRadioButton trailRadButton;
        private Penguin.Controls.Components.PCButton btnTrailValue_1;
        private PCRadioButton stopLossRadButton;
        private Penguin.Controls.Components.PCNumericUpDown stoplossNumbericUpDown;
        private Penguin.Controls.Components.PCButton btnTrailValue_3;
        private Penguin.Controls.Components.PCButton btnTrailValue_2;
        private Penguin.Controls.Components.PCNumericUpDown trailNumbericUpDown;
        private PCCheckBox isShowPipAreaCheckBox;
        private Penguin.Controls.HRSFX060000.RateAndRateDiff ctrlRateAndRateDiff;
        private System.Windows.Forms.FlowLayoutPanel flExecutionStopTrail;
        private Penguin.Controls.CustomControl.CustomPanel customPanel1;
        private PCRadioButton radBidAskStop;
        private System.Windows.Forms.FlowLayoutPanel flStopTrail;
        private System.Windows.Forms.ContextMenuStrip ctmnsTrailList;
        private Penguin.Controls.Components.PCCircleButton btnTrailValueNew_Extend;
    }
}
