namespace Penguin.Controls.SYLENEX063000
{
    partial class CtrlOCOClose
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
            this.flPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO1Common = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblOCO1DispExeCondition = new System.Windows.Forms.Label();
            this.labelOCO1Title = new System.Windows.Forms.Label();
            this.lblExeCondition = new System.Windows.Forms.Label();
            this.panelOCO1Limit_Stop = new Penguin.Controls.CustomControl.CustomPanel();
            this.ctrlOCO1RatePLAndRateDiff = new Penguin.Controls.SYLENEX060000.RatePLAndRateDiff();
            this.panelOCO1Expiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblOCO1Expiration = new System.Windows.Forms.Label();
            this.expirationFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.expire1RadButton = new PCRadioButton();
            this.expire2RadButton = new PCRadioButton();
            this.expire3RadButton = new PCRadioButton();
            this.expire4RadButton = new PCRadioButton();
            this.panelOCO1dtpExpiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.txtExpireMinute = new System.Windows.Forms.TextBox();
            this.dtpOCO1Expiration = new Penguin.Controls.Components.PDateTimePicker();
            this.txtExpireHour = new System.Windows.Forms.TextBox();
            this.lblExpireMinute = new System.Windows.Forms.Label();
            this.lblExpireHour = new System.Windows.Forms.Label();
            this.panelOCO2Common = new System.Windows.Forms.FlowLayoutPanel();
            this.lblExeCondition2 = new System.Windows.Forms.Label();
            this.conditionFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.condition1RadButton = new PCRadioButton();
            this.condition2RadButton = new PCRadioButton();
            this.condition3RadButton = new PCRadioButton();
            this.labelOCO2Title = new System.Windows.Forms.Label();
            this.panelOCO2Limit_Stop = new Penguin.Controls.CustomControl.CustomPanel();
            this.panel0C02TrailWidth = new Penguin.Controls.CustomControl.CustomPanel();
            this.btnTrailValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_3 = new Penguin.Controls.Components.PCButton();
            this.nudOCO2TrailWidth = new Penguin.Controls.Components.PCNumericUpDown();
            this.btnTrailValue_2 = new Penguin.Controls.Components.PCButton();
            this.lblOCO2TrailWidthTitle = new System.Windows.Forms.Label();
            this.toolTipOCOCloseCtrl = new System.Windows.Forms.ToolTip(this.components);
            this.ctrlOCO2RatePLAndRateDiff = new Penguin.Controls.SYLENEX060000.RatePLAndRateDiff();
            this.btnTrailValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
            this.flPanelMain.SuspendLayout();
            this.panelOCO1Common.SuspendLayout();
            this.panelOCO1Limit_Stop.SuspendLayout();
            this.panelOCO1Expiration.SuspendLayout();
            this.expirationFlowPanel.SuspendLayout();
            this.panelOCO1dtpExpiration.SuspendLayout();
            this.panelOCO2Common.SuspendLayout();
            this.conditionFlowPanel.SuspendLayout();
            this.panelOCO2Limit_Stop.SuspendLayout();
            this.panel0C02TrailWidth.SuspendLayout();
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
            this.flPanelMain.Controls.Add(this.panelOCO1Common);
            this.flPanelMain.Controls.Add(this.panelOCO1Limit_Stop);
            this.flPanelMain.Controls.Add(this.panelOCO1Expiration);
            this.flPanelMain.Controls.Add(this.panelOCO1dtpExpiration);
            this.flPanelMain.Controls.Add(this.panelOCO2Common);
            this.flPanelMain.Controls.Add(this.panelOCO2Limit_Stop);
            this.flPanelMain.Controls.Add(this.panel0C02TrailWidth);
            this.flPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelMain.Location = new System.Drawing.Point(0, 0);
            this.flPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Size = new System.Drawing.Size(350, 317);
            this.flPanelMain.TabIndex = 0;
            this.flPanelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.flPanelMain_Paint);
            // 
            // panelOCO1Common
            // 
            this.panelOCO1Common.Controls.Add(this.lblOCO1DispExeCondition);
            this.panelOCO1Common.Controls.Add(this.labelOCO1Title);
            this.panelOCO1Common.Controls.Add(this.lblExeCondition);
            this.panelOCO1Common.Location = new System.Drawing.Point(0, 3);
            this.panelOCO1Common.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelOCO1Common.Name = "panelOCO1Common";
            this.panelOCO1Common.Size = new System.Drawing.Size(350, 45);
            this.panelOCO1Common.TabIndex = 0;
            // 
            // lblOCO1DispExeCondition
            // 
            this.lblOCO1DispExeCondition.AutoSize = true;
            this.lblOCO1DispExeCondition.Location = new System.Drawing.Point(83, 27);
            this.lblOCO1DispExeCondition.Name = "lblOCO1DispExeCondition";
            this.lblOCO1DispExeCondition.Size = new System.Drawing.Size(100, 13);
            this.lblOCO1DispExeCondition.TabIndex = 56;
            this.lblOCO1DispExeCondition.Text = "";
            // 
            // labelOCO1Title
            // 
            this.labelOCO1Title.AutoSize = true;
            this.labelOCO1Title.Location = new System.Drawing.Point(3, 3);
            this.labelOCO1Title.Name = "labelOCO1Title";
            this.labelOCO1Title.Padding = new System.Windows.Forms.Padding(3);
            this.labelOCO1Title.Size = new System.Drawing.Size(84, 19);
            this.labelOCO1Title.TabIndex = 57;
            this.labelOCO1Title.Text = "labelOCO1Title";
            // 
            // lblExeCondition
            // 
            this.lblExeCondition.AutoSize = true;
            this.lblExeCondition.Location = new System.Drawing.Point(3, 24);
            this.lblExeCondition.Name = "lblExeCondition";
            this.lblExeCondition.Padding = new System.Windows.Forms.Padding(3);
            this.lblExeCondition.Size = new System.Drawing.Size(75, 19);
            this.lblExeCondition.TabIndex = 49;
            this.lblExeCondition.Text = "";
            // 
            // panelOCO1Limit_Stop
            // 
            this.panelOCO1Limit_Stop.Controls.Add(this.ctrlOCO1RatePLAndRateDiff);
            this.panelOCO1Limit_Stop.Location = new System.Drawing.Point(0, 48);
            this.panelOCO1Limit_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Limit_Stop.Name = "panelOCO1Limit_Stop";
            this.panelOCO1Limit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Limit_Stop.Size = new System.Drawing.Size(380, 74);
            this.panelOCO1Limit_Stop.TabIndex = 0;
            // 
            // ctrlOCO1RatePLAndRateDiff
            // 
            this.ctrlOCO1RatePLAndRateDiff.AutoSize = true;
            this.ctrlOCO1RatePLAndRateDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlOCO1RatePLAndRateDiff.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlOCO1RatePLAndRateDiff.Location = new System.Drawing.Point(0, 0);
            this.ctrlOCO1RatePLAndRateDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOCO1RatePLAndRateDiff.Name = "ctrlOCO1RatePLAndRateDiff";
            this.ctrlOCO1RatePLAndRateDiff.PreventUpdate = false;
            this.ctrlOCO1RatePLAndRateDiff.Size = new System.Drawing.Size(337, 74);
            this.ctrlOCO1RatePLAndRateDiff.TabIndex = 0;
            // 
            // panelOCO1Expiration
            // 
            this.panelOCO1Expiration.Controls.Add(this.lblOCO1Expiration);
            this.panelOCO1Expiration.Controls.Add(this.expirationFlowPanel);
            this.panelOCO1Expiration.Location = new System.Drawing.Point(0, 122);
            this.panelOCO1Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Expiration.Name = "panelOCO1Expiration";
            this.panelOCO1Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Expiration.Size = new System.Drawing.Size(344, 22);
            this.panelOCO1Expiration.TabIndex = 36;
            // 
            // lblOCO1Expiration
            // 
            this.lblOCO1Expiration.AutoSize = true;
            this.lblOCO1Expiration.Location = new System.Drawing.Point(3, 2);
            this.lblOCO1Expiration.Name = "lblOCO1Expiration";
            this.lblOCO1Expiration.Padding = new System.Windows.Forms.Padding(3);
            this.lblOCO1Expiration.Size = new System.Drawing.Size(59, 19);
            this.lblOCO1Expiration.TabIndex = 35;
            this.lblOCO1Expiration.Text = "";
            this.lblOCO1Expiration.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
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
            this.expirationFlowPanel.Size = new System.Drawing.Size(198, 19);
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
            this.expire1RadButton.Size = new System.Drawing.Size(47, 17);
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
            this.expire2RadButton.Size = new System.Drawing.Size(47, 17);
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
            this.expire3RadButton.Size = new System.Drawing.Size(47, 17);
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
            this.expire4RadButton.Size = new System.Drawing.Size(47, 17);
            this.expire4RadButton.TabIndex = 9;
            this.expire4RadButton.Text = "";
            this.expire4RadButton.UseVisualStyleBackColor = true;
            this.expire4RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // panelOCO1dtpExpiration
            // 
            this.panelOCO1dtpExpiration.Controls.Add(this.txtExpireMinute);
            this.panelOCO1dtpExpiration.Controls.Add(this.dtpOCO1Expiration);
            this.panelOCO1dtpExpiration.Controls.Add(this.txtExpireHour);
            this.panelOCO1dtpExpiration.Controls.Add(this.lblExpireMinute);
            this.panelOCO1dtpExpiration.Controls.Add(this.lblExpireHour);
            this.panelOCO1dtpExpiration.Location = new System.Drawing.Point(0, 144);
            this.panelOCO1dtpExpiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1dtpExpiration.Name = "panelOCO1dtpExpiration";
            this.panelOCO1dtpExpiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1dtpExpiration.Size = new System.Drawing.Size(344, 24);
            this.panelOCO1dtpExpiration.TabIndex = 0;
            // 
            // txtExpireMinute
            // 
            this.txtExpireMinute.Location = new System.Drawing.Point(209, 2);
            this.txtExpireMinute.MaxLength = 2;
            this.txtExpireMinute.Name = "txtExpireMinute";
            this.txtExpireMinute.Size = new System.Drawing.Size(30, 20);
            this.txtExpireMinute.TabIndex = 10;
            this.txtExpireMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtExpireMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            this.txtExpireMinute.EnabledChanged += new System.EventHandler(this.txtExpire_EnabledChanged);
            // 
            // dtpOCO1Expiration
            // 
            this.dtpOCO1Expiration.BackColor = System.Drawing.Color.White;
            this.dtpOCO1Expiration.Enable = true;
            this.dtpOCO1Expiration.EnableHolidays = false;
            this.dtpOCO1Expiration.Holidays = new System.Collections.Generic.List<System.DateTime>();
            this.dtpOCO1Expiration.HolidaysColor = System.Drawing.Color.Red;
            this.dtpOCO1Expiration.IsManualGetDate = false;
            this.dtpOCO1Expiration.Location = new System.Drawing.Point(49, 2);
            this.dtpOCO1Expiration.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpOCO1Expiration.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtpOCO1Expiration.MinDate = System.DateTime.MinValue;
            this.dtpOCO1Expiration.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtpOCO1Expiration.Name = "dtpOCO1Expiration";
            this.dtpOCO1Expiration.SelectedDayText = null;
            this.dtpOCO1Expiration.SelectedDayValue = System.DateTime.MinValue;
            this.dtpOCO1Expiration.Size = new System.Drawing.Size(100, 20);
            this.dtpOCO1Expiration.TabIndex = 7;
            this.dtpOCO1Expiration.ValueChanged += new System.EventHandler(this.dtpOCO1Expiration_ValueChanged);
            // 
            // txtExpireHour
            // 
            this.txtExpireHour.Location = new System.Drawing.Point(155, 2);
            this.txtExpireHour.MaxLength = 2;
            this.txtExpireHour.Name = "txtExpireHour";
            this.txtExpireHour.Size = new System.Drawing.Size(30, 20);
            this.txtExpireHour.TabIndex = 9;
            this.txtExpireHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtExpireHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            this.txtExpireHour.EnabledChanged += new System.EventHandler(this.txtExpire_EnabledChanged);
            // 
            // lblExpireMinute
            // 
            this.lblExpireMinute.AutoSize = true;
            this.lblExpireMinute.Location = new System.Drawing.Point(243, 5);
            this.lblExpireMinute.Name = "lblExpireMinute";
            this.lblExpireMinute.Size = new System.Drawing.Size(39, 13);
            this.lblExpireMinute.TabIndex = 45;
            this.lblExpireMinute.Text = "";
            // 
            // lblExpireHour
            // 
            this.lblExpireHour.Location = new System.Drawing.Point(186, 5);
            this.lblExpireHour.Name = "lblExpireHour";
            this.lblExpireHour.Size = new System.Drawing.Size(22, 13);
            this.lblExpireHour.TabIndex = 44;
            this.lblExpireHour.Text = "";
            // 
            // panelOCO2Common
            // 
            this.panelOCO2Common.AutoSize = true;
            this.panelOCO2Common.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelOCO2Common.Controls.Add(this.labelOCO2Title);
            this.panelOCO2Common.Controls.Add(this.lblExeCondition2);
            this.panelOCO2Common.Controls.Add(this.conditionFlowPanel);
            this.panelOCO2Common.SetFlowBreak(this.labelOCO2Title, true);
            this.panelOCO2Common.Location = new System.Drawing.Point(0, 174);
            this.panelOCO2Common.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panelOCO2Common.Name = "panelOCO2Common";
            this.panelOCO2Common.Size = new System.Drawing.Size(344, 45);
            this.panelOCO2Common.TabIndex = 0;
            // 
            // lblExeCondition2
            // 
            this.lblExeCondition2.AutoSize = true;
            this.lblExeCondition2.Location = new System.Drawing.Point(3, 24);
            this.lblExeCondition2.Name = "lblExeCondition2";
            this.lblExeCondition2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.lblExeCondition2.Padding = new System.Windows.Forms.Padding(3);
            this.lblExeCondition2.Size = new System.Drawing.Size(81, 19);
            this.lblExeCondition2.TabIndex = 49;
            this.lblExeCondition2.Text = "";
            // 
            // conditionFlowPanel
            // 
            this.conditionFlowPanel.AutoSize = true;
            this.conditionFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.conditionFlowPanel.Controls.Add(this.condition1RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition2RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition3RadButton);
            this.conditionFlowPanel.Location = new System.Drawing.Point(83, 24);
            this.conditionFlowPanel.Margin = new System.Windows.Forms.Padding(19, 3, 3, 3);
            this.conditionFlowPanel.MaximumSize = new System.Drawing.Size(200, 99);
            this.conditionFlowPanel.Name = "conditionFlowPanel";
            this.conditionFlowPanel.Size = new System.Drawing.Size(118, 19);
            this.conditionFlowPanel.TabIndex = 104;
            this.conditionFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // condition1RadButton
            // 
            this.condition1RadButton.AutoSize = true;
            this.condition1RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition1RadButton.Location = new System.Drawing.Point(3, 1);
            this.condition1RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.condition1RadButton.Name = "condition1RadButton";
            this.condition1RadButton.Size = new System.Drawing.Size(53, 17);
            this.condition1RadButton.TabIndex = 6;
            this.condition1RadButton.Text = "";
            this.condition1RadButton.UseVisualStyleBackColor = true;
            this.condition1RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition2RadButton
            // 
            this.condition2RadButton.AutoSize = true;
            this.condition2RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition2RadButton.Location = new System.Drawing.Point(62, 1);
            this.condition2RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.condition2RadButton.Name = "condition2RadButton";
            this.condition2RadButton.Size = new System.Drawing.Size(53, 17);
            this.condition2RadButton.TabIndex = 7;
            this.condition2RadButton.Text = "";
            this.condition2RadButton.UseVisualStyleBackColor = true;
            this.condition2RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition3RadButton
            // 
            this.condition3RadButton.AutoSize = true;
            this.condition3RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition3RadButton.Location = new System.Drawing.Point(62, 1);
            this.condition3RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.condition3RadButton.Name = "condition3RadButton";
            this.condition3RadButton.Size = new System.Drawing.Size(53, 17);
            this.condition3RadButton.TabIndex = 7;
            this.condition3RadButton.Text = "";
            this.condition3RadButton.UseVisualStyleBackColor = true;
            this.condition3RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // labelOCO2Title
            // 
            this.labelOCO2Title.AutoSize = true;
            this.labelOCO2Title.Location = new System.Drawing.Point(3, 3);
            this.labelOCO2Title.Name = "labelOCO2Title";
            this.labelOCO2Title.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.labelOCO2Title.Padding = new System.Windows.Forms.Padding(3);
            this.labelOCO2Title.Size = new System.Drawing.Size(84, 19);
            this.labelOCO2Title.TabIndex = 58;
            this.labelOCO2Title.Text = "labelOCO2Title";
            // 
            // panelOCO2Limit_Stop
            // 
            this.panelOCO2Limit_Stop.Controls.Add(this.ctrlOCO2RatePLAndRateDiff);
            this.panelOCO2Limit_Stop.Location = new System.Drawing.Point(0, 219);
            this.panelOCO2Limit_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2Limit_Stop.Name = "panelOCO2Limit_Stop";
            this.panelOCO2Limit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Limit_Stop.Size = new System.Drawing.Size(380, 74);
            this.panelOCO2Limit_Stop.TabIndex = 0;
            // 
            // panel0C02TrailWidth
            // 
            this.panel0C02TrailWidth.Controls.Add(this.btnTrailValue_1);
            this.panel0C02TrailWidth.Controls.Add(this.btnTrailValue_3);
            this.panel0C02TrailWidth.Controls.Add(this.nudOCO2TrailWidth);
            this.panel0C02TrailWidth.Controls.Add(this.btnTrailValue_2);
            this.panel0C02TrailWidth.Controls.Add(this.lblOCO2TrailWidthTitle);
            this.panel0C02TrailWidth.Controls.Add(this.btnTrailValue_Extend);
            this.panel0C02TrailWidth.Location = new System.Drawing.Point(0, 293);
            this.panel0C02TrailWidth.Margin = new System.Windows.Forms.Padding(0);
            this.panel0C02TrailWidth.Name = "panel0C02TrailWidth";
            this.panel0C02TrailWidth.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel0C02TrailWidth.Size = new System.Drawing.Size(344, 24);
            this.panel0C02TrailWidth.TabIndex = 0;
            // 
            // btnTrailValue_1
            // 
            this.btnTrailValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_1.Location = new System.Drawing.Point(187, 2);
            this.btnTrailValue_1.Name = "btnTrailValue_1";
            this.btnTrailValue_1.ReadOnly = false;
            this.btnTrailValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_1.TabIndex = 35;
            this.btnTrailValue_1.Text = "";
            this.btnTrailValue_1.UseVisualStyleBackColor = true;
            this.btnTrailValue_1.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_3
            // 
            this.btnTrailValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_3.Location = new System.Drawing.Point(275, 2);
            this.btnTrailValue_3.Name = "btnTrailValue_3";
            this.btnTrailValue_3.ReadOnly = false;
            this.btnTrailValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_3.TabIndex = 37;
            this.btnTrailValue_3.Text = "";
            this.btnTrailValue_3.UseVisualStyleBackColor = true;
            this.btnTrailValue_3.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_Extend
            // 
            this.btnTrailValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTrailValue_Extend.Location = new System.Drawing.Point(320, 4);
            this.btnTrailValue_Extend.Name = "btnTrailValue_Extend";
            this.btnTrailValue_Extend.ReadOnly = false;
            this.btnTrailValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnTrailValue_Extend.TabIndex = 112;
            this.btnTrailValue_Extend.TabStop = false;
            this.btnTrailValue_Extend.Text = null;
            this.btnTrailValue_Extend.UseVisualStyleBackColor = false;
            this.btnTrailValue_Extend.Click += new System.EventHandler(this.btnTrailValueExtend_Click);
            // 
            // nudOCO2TrailWidth
            // 
            this.nudOCO2TrailWidth.DecimalPlaceFormat = 0;
            this.nudOCO2TrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudOCO2TrailWidth.Location = new System.Drawing.Point(83, 2);
            this.nudOCO2TrailWidth.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudOCO2TrailWidth.Name = "nudOCO2TrailWidth";
            this.nudOCO2TrailWidth.Size = new System.Drawing.Size(100, 20);
            this.nudOCO2TrailWidth.TabIndex = 38;
            this.nudOCO2TrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOCO2TrailWidth.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudOCO2TrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudOCO2TrailWidth_KeyDown);
            // 
            // btnTrailValue_2
            // 
            this.btnTrailValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_2.Location = new System.Drawing.Point(231, 2);
            this.btnTrailValue_2.Name = "btnTrailValue_2";
            this.btnTrailValue_2.ReadOnly = false;
            this.btnTrailValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_2.TabIndex = 36;
            this.btnTrailValue_2.Text = "";
            this.btnTrailValue_2.UseVisualStyleBackColor = true;
            this.btnTrailValue_2.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // lblOCO2TrailWidthTitle
            // 
            this.lblOCO2TrailWidthTitle.AutoSize = true;
            this.lblOCO2TrailWidthTitle.Location = new System.Drawing.Point(3, 2);
            this.lblOCO2TrailWidthTitle.Name = "lblOCO2TrailWidthTitle";
            this.lblOCO2TrailWidthTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblOCO2TrailWidthTitle.Size = new System.Drawing.Size(110, 19);
            this.lblOCO2TrailWidthTitle.TabIndex = 35;
            this.lblOCO2TrailWidthTitle.Text = "";
            this.lblOCO2TrailWidthTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // toolTipOCOCloseCtrl
            // 
            this.toolTipOCOCloseCtrl.ShowAlways = true;
            // 
            // ctrlOCO2RatePLAndRateDiff
            // 
            this.ctrlOCO2RatePLAndRateDiff.AutoSize = true;
            this.ctrlOCO2RatePLAndRateDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlOCO2RatePLAndRateDiff.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlOCO2RatePLAndRateDiff.Location = new System.Drawing.Point(0, 0);
            this.ctrlOCO2RatePLAndRateDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOCO2RatePLAndRateDiff.Name = "ctrlOCO2RatePLAndRateDiff";
            this.ctrlOCO2RatePLAndRateDiff.PreventUpdate = false;
            this.ctrlOCO2RatePLAndRateDiff.Size = new System.Drawing.Size(360, 74);
            this.ctrlOCO2RatePLAndRateDiff.TabIndex = 0;
            // 
            // CtrlOCOClose
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlOCOClose";
            this.Size = new System.Drawing.Size(350, 317);
            this.Load += new System.EventHandler(this.CtrlIFOCOSpecifiedClose_Load);
            this.flPanelMain.ResumeLayout(false);
            this.panelOCO1Common.ResumeLayout(false);
            this.panelOCO1Common.PerformLayout();
            this.panelOCO1Limit_Stop.ResumeLayout(false);
            this.panelOCO1Limit_Stop.PerformLayout();
            this.panelOCO1Expiration.ResumeLayout(false);
            this.panelOCO1Expiration.PerformLayout();
            this.expirationFlowPanel.ResumeLayout(false);
            this.expirationFlowPanel.PerformLayout();
            this.panelOCO1dtpExpiration.ResumeLayout(false);
            this.panelOCO1dtpExpiration.PerformLayout();
            this.panelOCO2Common.ResumeLayout(false);
            this.panelOCO2Common.PerformLayout();
            this.conditionFlowPanel.ResumeLayout(false);
            this.conditionFlowPanel.PerformLayout();
            this.panelOCO2Limit_Stop.ResumeLayout(false);
            this.panelOCO2Limit_Stop.PerformLayout();
            this.panel0C02TrailWidth.ResumeLayout(false);
            this.panel0C02TrailWidth.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flPanelMain;
        private System.Windows.Forms.Label lblOCO1DispExeCondition;
        private System.Windows.Forms.Label lblExeCondition;
        private System.Windows.Forms.Label lblOCO1Expiration;
        private Penguin.Controls.Components.PDateTimePicker dtpOCO1Expiration;
        private Penguin.Controls.Components.PCNumericUpDown nudOCO2TrailWidth;
        private System.Windows.Forms.Label lblOCO2TrailWidthTitle;
        private System.Windows.Forms.ToolTip toolTipOCOCloseCtrl;
        private System.Windows.Forms.TextBox txtExpireMinute;
        private System.Windows.Forms.TextBox txtExpireHour;
        private System.Windows.Forms.Label lblExpireHour;
        private System.Windows.Forms.Label lblExpireMinute;
        private System.Windows.Forms.Label labelOCO1Title;
        private System.Windows.Forms.Label labelOCO2Title;
        private System.Windows.Forms.Label lblExeCondition2;
        private System.Windows.Forms.FlowLayoutPanel expirationFlowPanel;
        private PCRadioButton expire1RadButton;
        private PCRadioButton expire2RadButton;
        private PCRadioButton expire3RadButton;
        private PCRadioButton expire4RadButton;
        private System.Windows.Forms.FlowLayoutPanel conditionFlowPanel;
        private PCRadioButton condition1RadButton;
        private PCRadioButton condition2RadButton;
        private PCRadioButton condition3RadButton;
        private Penguin.Controls.Components.PCButton btnTrailValue_1;
        private Penguin.Controls.Components.PCButton btnTrailValue_3;
        private Penguin.Controls.Components.PCButton btnTrailValue_2;
        private Penguin.Controls.SYLENEX060000.RatePLAndRateDiff ctrlOCO1RatePLAndRateDiff;
        private Penguin.Controls.CustomControl.CustomPanel panelOCO2Limit_Stop;
        private Penguin.Controls.CustomControl.CustomPanel panelOCO1Common;
        private Penguin.Controls.CustomControl.CustomPanel panelOCO1Limit_Stop;
        private Penguin.Controls.CustomControl.CustomPanel panelOCO1dtpExpiration;
        private Penguin.Controls.CustomControl.CustomPanel panel0C02TrailWidth;
        private System.Windows.Forms.FlowLayoutPanel panelOCO2Common;
        private Penguin.Controls.CustomControl.CustomPanel panelOCO1Expiration;
        private Penguin.Controls.SYLENEX060000.RatePLAndRateDiff ctrlOCO2RatePLAndRateDiff;
        private Penguin.Controls.Components.PCCircleButton btnTrailValue_Extend;
        private System.Windows.Forms.ContextMenuStrip ctmnsTrailList;
    }
}
