namespace Penguin.Forms
{
    partial class HRSFX069000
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Penguin.Forms.HRSFX069000));
            this.contextMenuStripAlertSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cellToolStripMenuItemCreateAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.lblCrossOrder = new System.Windows.Forms.Label();
            this.cbbCurrencyPair = new Penguin.Controls.CustomControl.MultipleColorTextCombobox();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.chbDisplayConfirm = new Penguin.Controls.CustomCheckbox();
            this.panelCurrencyPairBox = new System.Windows.Forms.Panel();
            this.pnPossibleLot = new System.Windows.Forms.Panel();
            this.lblPossibleLotTitle = new System.Windows.Forms.Label();
            this.lblPossibleLotExplain = new System.Windows.Forms.Label();
            this.btnPossibleLot = new Penguin.Controls.Components.PCButton();
            this.pnCurrencySetting = new System.Windows.Forms.Panel();
            this.flPanelTop = new Penguin.Controls.PFlowLayoutPanel();
            this.panelTop = new Penguin.Controls.PFlowLayoutPanel();
            this.sellBuyPanel = new System.Windows.Forms.Panel();
            this.rdbBuy = new Penguin.Controls.CustomRadiobutton();
            this.rdbSell = new Penguin.Controls.CustomRadiobutton();
            this.crossOrderPanel = new System.Windows.Forms.Panel();
            this.crossOrderNoneRadButton = new Penguin.Controls.CustomRadiobutton();
            this.crossOrderYesRadButton = new Penguin.Controls.CustomRadiobutton();
            this.lotNumberPanel = new System.Windows.Forms.Panel();
            this.lotUnitLabel = new System.Windows.Forms.Label();
            this.lblLotNumber = new System.Windows.Forms.Label();
            this.lot4Button = new Penguin.Controls.Components.PCButton();
            this.nudLotNumber = new Penguin.Controls.Components.PCNumericUpDown();
            this.lot3Button = new Penguin.Controls.Components.PCButton();
            this.btnLotValue = new Penguin.Controls.Components.PCCircleButton();
            this.lot2Button = new Penguin.Controls.Components.PCButton();
            this.lot1Button = new Penguin.Controls.Components.PCButton();
            this.paneldtpExpiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblExecution = new System.Windows.Forms.Label();
            this.lblExecutionTitle = new System.Windows.Forms.Label();
            this.customPanel2 = new Penguin.Controls.CustomControl.CustomPanel();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblTimeTitle = new System.Windows.Forms.Label();
            this.customPanel3 = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblRepeatStartTime = new System.Windows.Forms.Label();
            this.dpRepeatStartTime = new Penguin.Controls.Components.PDateTimePicker();
            this.customPanel4 = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblRepeatEndTime = new System.Windows.Forms.Label();
            this.pnlIFDoneOCO = new System.Windows.Forms.Panel();
            this.limitGroupBox = new Penguin.Controls.CustomGroupBox();
            this.limitCheckBox = new Penguin.Controls.CustomCheckbox();
            this.limitNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.limitClearButton = new Penguin.Controls.Components.PCButton();
            this.limitAddButton = new Penguin.Controls.Components.PCButton();
            this.limitSubButton = new Penguin.Controls.Components.PCButton();
            this.stop_trailGroupBox = new Penguin.Controls.CustomGroupBox();
            this.flStopTrail = new System.Windows.Forms.FlowLayoutPanel();
            this.stop_trailCheckBox = new Penguin.Controls.CustomCheckbox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.stopLossRadButton = new Penguin.Controls.CustomRadiobutton();
            this.trailRadButton = new Penguin.Controls.CustomRadiobutton();
            this.bidAskStopRadButton = new Penguin.Controls.CustomRadiobutton();
            this.customPanel1 = new Penguin.Controls.CustomControl.CustomPanel();
            this.trailSubButton = new Penguin.Controls.Components.PCButton();
            this.trailNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.trailAddButton = new Penguin.Controls.Components.PCButton();
            this.stop_trailClearButton = new Penguin.Controls.Components.PCButton();
            this.stoplossNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.toolTipHRSFX06000 = new System.Windows.Forms.ToolTip(this.components);
            this.ctmnsLotList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dpRepeatEndTime = new Penguin.Controls.Components.PDateTimePicker();
            this.lblinkNote = new System.Windows.Forms.LinkLabel();
            this.contextMenuStripAlertSetting.SuspendLayout();
            this.flPanelTop.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.sellBuyPanel.SuspendLayout();
            this.crossOrderPanel.SuspendLayout();
            this.lotNumberPanel.SuspendLayout();
            this.pnPossibleLot.SuspendLayout();
            this.customPanel2.SuspendLayout();
            this.customPanel3.SuspendLayout();
            this.customPanel4.SuspendLayout();
            this.pnlIFDoneOCO.SuspendLayout();
            this.limitGroupBox.SuspendLayout();
            this.stop_trailGroupBox.SuspendLayout();
            this.flStopTrail.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // mdidlg
            // 
            this.mdidlg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mdidlg.BackgroundImage")));
            this.mdidlg.Size = new System.Drawing.Size(323, 20);
            // 
            // contextMenuStripAlertSetting
            // 
            this.contextMenuStripAlertSetting.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripAlertSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cellToolStripMenuItemCreateAlert});
            this.contextMenuStripAlertSetting.Name = "contextMenuStripAlertSetting";
            this.contextMenuStripAlertSetting.Size = new System.Drawing.Size(221, 28);
            // 
            // cellToolStripMenuItemCreateAlert
            // 
            this.cellToolStripMenuItemCreateAlert.Name = "cellToolStripMenuItemCreateAlert";
            this.cellToolStripMenuItemCreateAlert.Size = new System.Drawing.Size(220, 24);
            this.cellToolStripMenuItemCreateAlert.Text = "ÁætXV";
            this.cellToolStripMenuItemCreateAlert.Click += new System.EventHandler(this.cellToolStripMenuItemCreateAlert_Click);
            // 
            // lblCrossOrder
            // 
            this.lblCrossOrder.AutoSize = true;
            this.lblCrossOrder.Location = new System.Drawing.Point(3, 3);
            this.lblCrossOrder.Name = "lblCrossOrder";
            this.lblCrossOrder.Size = new System.Drawing.Size(81, 17);
            this.lblCrossOrder.TabIndex = 5;
            this.lblCrossOrder.Text = "ώζρ";
            // 
            // cbbCurrencyPair
            // 
            this.cbbCurrencyPair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCurrencyPair.FormattingEnabled = true;
            this.cbbCurrencyPair.Location = new System.Drawing.Point(3, 3);
            this.cbbCurrencyPair.Name = "cbbCurrencyPair";
            this.cbbCurrencyPair.Size = new System.Drawing.Size(106, 24);
            this.cbbCurrencyPair.TabIndex = 1;
            this.cbbCurrencyPair.SelectedIndexChanged += new System.EventHandler(this.cbbCurrencyPair_SelectedIndexChanged);
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnOrder.Location = new System.Drawing.Point(43, 25);
            this.btnOrder.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.ReadOnly = false;
            this.btnOrder.Size = new System.Drawing.Size(100, 23);
            this.btnOrder.TabIndex = 5;
            this.btnOrder.Text = "Î@»";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // chbDisplayConfirm
            // 
            this.chbDisplayConfirm.AutoSize = true;
            this.chbDisplayConfirm.DisableForeColor = System.Drawing.Color.Empty;
            this.chbDisplayConfirm.Location = new System.Drawing.Point(5, 6);
            this.chbDisplayConfirm.Name = "chbDisplayConfirm";
            this.chbDisplayConfirm.Size = new System.Drawing.Size(111, 16);
            this.chbDisplayConfirm.TabIndex = 4;
            this.chbDisplayConfirm.Text = "mFð¦·";
            this.chbDisplayConfirm.UseVisualStyleBackColor = true;
            this.chbDisplayConfirm.CheckedChanged += new System.EventHandler(this.chbDisplayConfirm_CheckedChanged);
            // 
            // lblinkNote
            // 
            this.lblinkNote.AutoSize = true;
            this.lblinkNote.Location = new System.Drawing.Point(220, 6);
            this.lblinkNote.Name = "lblinkNote";
            this.lblinkNote.Size = new System.Drawing.Size(111, 16);
            this.lblinkNote.TabIndex = 4;
            this.lblinkNote.Text = "lblinkNote";
            // 
            // panelCurrencyPairBox
            // 
            this.panelCurrencyPairBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelCurrencyPairBox.Location = new System.Drawing.Point(15, 26);
            this.panelCurrencyPairBox.Margin = new System.Windows.Forms.Padding(0);
            this.panelCurrencyPairBox.Name = "panelCurrencyPairBox";
            this.panelCurrencyPairBox.Size = new System.Drawing.Size(292, 86);
            this.panelCurrencyPairBox.TabIndex = 99;
            // 
            // pnPossibleLot
            // 
            this.pnPossibleLot.Controls.Add(this.lblPossibleLotTitle);
            this.pnPossibleLot.Controls.Add(this.btnPossibleLot);
            this.pnPossibleLot.Controls.Add(this.lblPossibleLotExplain);
            this.pnPossibleLot.Location = new System.Drawing.Point(3, 0);
            this.pnPossibleLot.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnPossibleLot.Name = "pnPossibleLot";
            this.pnPossibleLot.Size = new System.Drawing.Size(286, 22);
            this.pnPossibleLot.TabIndex = 114;
            // 
            // lblPossibleLotTitle
            // 
            this.lblPossibleLotTitle.AutoSize = true;
            this.lblPossibleLotTitle.Location = new System.Drawing.Point(4, 4);
            this.lblPossibleLotTitle.Name = "lblPossibleLotTitle";
            this.lblPossibleLotTitle.Size = new System.Drawing.Size(69, 13);
            this.lblPossibleLotTitle.TabIndex = 106;
            this.lblPossibleLotTitle.Text = "Ås|{";
            // 
            // lblPossibleLotExplain
            // 
            this.lblPossibleLotExplain.AutoSize = true;
            this.lblPossibleLotExplain.Location = new System.Drawing.Point(159, 4);
            this.lblPossibleLotExplain.Name = "lblPossibleLotExplain";
            this.lblPossibleLotExplain.Size = new System.Drawing.Size(100, 13);
            this.lblPossibleLotExplain.TabIndex = 106;
            this.lblPossibleLotExplain.Text = "Ås|{";
            // 
            // btnPossibleLot
            // 
            this.btnPossibleLot.BackColor = System.Drawing.Color.Transparent;
            this.btnPossibleLot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnPossibleLot.Location = new System.Drawing.Point(85, 0);
            this.btnPossibleLot.Name = "btnPossibleLot";
            this.btnPossibleLot.ReadOnly = false;
            this.btnPossibleLot.Size = new System.Drawing.Size(70, 20);
            this.btnPossibleLot.TabIndex = 109;
            this.btnPossibleLot.Text = "võ";
            this.btnPossibleLot.UseVisualStyleBackColor = true;
            // 
            // pnCurrencySetting
            // 
            this.pnCurrencySetting.Controls.Add(this.sellBuyPanel);
            this.pnCurrencySetting.Controls.Add(this.cbbCurrencyPair);
            this.pnCurrencySetting.Controls.Add(this.crossOrderPanel);
            this.pnCurrencySetting.Location = new System.Drawing.Point(2, 2);
            this.pnCurrencySetting.Margin = new System.Windows.Forms.Padding(0);
            this.pnCurrencySetting.Name = "pnCurrencySetting";
            this.pnCurrencySetting.Size = new System.Drawing.Size(305, 25);
            this.pnCurrencySetting.TabIndex = 1;
            // 
            // flPanelTop
            // 
            this.flPanelTop.AutoSize = true;
            this.flPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flPanelTop.Controls.Add(this.panelTop);
            this.flPanelTop.Controls.Add(this.paneldtpExpiration);
            this.flPanelTop.Controls.Add(this.customPanel2);
            this.flPanelTop.Controls.Add(this.customPanel3);
            this.flPanelTop.Controls.Add(this.customPanel4);
            this.flPanelTop.Controls.Add(this.pnlIFDoneOCO);
            this.flPanelTop.Controls.Add(this.panelBottom);
            this.flPanelTop.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelTop.Location = new System.Drawing.Point(3, 114);
            this.flPanelTop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.flPanelTop.Name = "flPanelTop";
            this.flPanelTop.Padding = new System.Windows.Forms.Padding(2);
            this.flPanelTop.Size = new System.Drawing.Size(316, 395);
            this.flPanelTop.TabIndex = 1;
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTop.Controls.Add(this.pnCurrencySetting);
            this.panelTop.Controls.Add(this.pnPossibleLot);
            this.panelTop.Controls.Add(this.lotNumberPanel);
            this.panelTop.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelTop.Location = new System.Drawing.Point(2, 2);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Padding = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(309, 87);
            this.panelTop.TabIndex = 0;
            // 
            // sellBuyPanel
            // 
            this.sellBuyPanel.Controls.Add(this.rdbBuy);
            this.sellBuyPanel.Controls.Add(this.rdbSell);
            this.sellBuyPanel.Location = new System.Drawing.Point(110, 4);
            this.sellBuyPanel.Name = "sellBuyPanel";
            this.sellBuyPanel.Size = new System.Drawing.Size(76, 20);
            this.sellBuyPanel.TabIndex = 108;
            this.sellBuyPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // rdbBuy
            // 
            this.rdbBuy.AutoSize = true;
            this.rdbBuy.DisableForeColor = System.Drawing.Color.Empty;
            this.rdbBuy.Location = new System.Drawing.Point(39, 1);
            this.rdbBuy.Name = "rdbBuy";
            this.rdbBuy.Size = new System.Drawing.Size(43, 16);
            this.rdbBuy.TabIndex = 105;
            this.rdbBuy.TabStop = true;
            this.rdbBuy.Text = "q¨";
            this.rdbBuy.UseVisualStyleBackColor = true;
            // 
            // rdbSell
            // 
            this.rdbSell.AutoSize = true;
            this.rdbSell.DisableForeColor = System.Drawing.Color.Empty;
            this.rdbSell.Location = new System.Drawing.Point(3, 1);
            this.rdbSell.Name = "rdbSell";
            this.rdbSell.Size = new System.Drawing.Size(42, 16);
            this.rdbSell.TabIndex = 104;
            this.rdbSell.TabStop = true;
            this.rdbSell.Text = "c¨";
            this.rdbSell.UseVisualStyleBackColor = true;
            // 
            // crossOrderPanel
            // 
            this.crossOrderPanel.Controls.Add(this.crossOrderNoneRadButton);
            this.crossOrderPanel.Controls.Add(this.crossOrderYesRadButton);
            this.crossOrderPanel.Controls.Add(this.lblCrossOrder);
            this.crossOrderPanel.Location = new System.Drawing.Point(188, 4);
            this.crossOrderPanel.Name = "crossOrderPanel";
            this.crossOrderPanel.Size = new System.Drawing.Size(115, 20);
            this.crossOrderPanel.TabIndex = 101;
            this.crossOrderPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // crossOrderNoneRadButton
            // 
            this.crossOrderNoneRadButton.AutoSize = true;
            this.crossOrderNoneRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.crossOrderNoneRadButton.Location = new System.Drawing.Point(74, 1);
            this.crossOrderNoneRadButton.Name = "crossOrderNoneRadButton";
            this.crossOrderNoneRadButton.Size = new System.Drawing.Size(37, 16);
            this.crossOrderNoneRadButton.TabIndex = 7;
            this.crossOrderNoneRadButton.Text = "Î½";
            this.crossOrderNoneRadButton.UseVisualStyleBackColor = true;
            // 
            // crossOrderYesRadButton
            // 
            this.crossOrderYesRadButton.AutoSize = true;
            this.crossOrderYesRadButton.Checked = true;
            this.crossOrderYesRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.crossOrderYesRadButton.Location = new System.Drawing.Point(33, 1);
            this.crossOrderYesRadButton.Name = "crossOrderYesRadButton";
            this.crossOrderYesRadButton.Size = new System.Drawing.Size(43, 16);
            this.crossOrderYesRadButton.TabIndex = 6;
            this.crossOrderYesRadButton.TabStop = true;
            this.crossOrderYesRadButton.Text = "Î È";
            this.crossOrderYesRadButton.UseVisualStyleBackColor = true;
            // 
            // lotNumberPanel
            // 
            this.lotNumberPanel.Controls.Add(this.lotUnitLabel);
            this.lotNumberPanel.Controls.Add(this.lblLotNumber);
            this.lotNumberPanel.Controls.Add(this.lot4Button);
            this.lotNumberPanel.Controls.Add(this.nudLotNumber);
            this.lotNumberPanel.Controls.Add(this.lot3Button);
            this.lotNumberPanel.Controls.Add(this.btnLotValue);
            this.lotNumberPanel.Controls.Add(this.lot2Button);
            this.lotNumberPanel.Controls.Add(this.lot1Button);
            this.lotNumberPanel.Location = new System.Drawing.Point(3, 28);
            this.lotNumberPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lotNumberPanel.Name = "lotNumberPanel";
            this.lotNumberPanel.Size = new System.Drawing.Size(286, 29);
            this.lotNumberPanel.TabIndex = 0;
            // 
            // lotUnitLabel
            // 
            this.lotUnitLabel.AutoSize = true;
            this.lotUnitLabel.Location = new System.Drawing.Point(4, 14);
            this.lotUnitLabel.Name = "lotUnitLabel";
            this.lotUnitLabel.Size = new System.Drawing.Size(52, 17);
            this.lotUnitLabel.TabIndex = 113;
            this.lotUnitLabel.Text = "0Q";
            // 
            // lblLotNumber
            // 
            this.lblLotNumber.AutoSize = true;
            this.lblLotNumber.Location = new System.Drawing.Point(4, 1);
            this.lblLotNumber.Name = "lblLotNumber";
            this.lblLotNumber.Size = new System.Drawing.Size(78, 17);
            this.lblLotNumber.TabIndex = 106;
            this.lblLotNumber.Text = "Ås|{";
            // 
            // lot4Button
            // 
            this.lot4Button.BackColor = System.Drawing.Color.Transparent;
            this.lot4Button.Location = new System.Drawing.Point(231, 3);
            this.lot4Button.Name = "lot4Button";
            this.lot4Button.ReadOnly = false;
            this.lot4Button.Size = new System.Drawing.Size(36, 20);
            this.lot4Button.TabIndex = 112;
            this.lot4Button.Text = "20.0";
            this.lot4Button.UseVisualStyleBackColor = true;
            this.lot4Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // nudLotNumber
            // 
            this.nudLotNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudLotNumber.DecimalPlaceFormat = 0;
            this.nudLotNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudLotNumber.Location = new System.Drawing.Point(66, 4);
            this.nudLotNumber.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudLotNumber.Name = "nudLotNumber";
            this.nudLotNumber.NeedToResetValueWhenTextEmpty = true;
            this.nudLotNumber.Size = new System.Drawing.Size(56, 22);
            this.nudLotNumber.TabIndex = 102;
            this.nudLotNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLotNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lot3Button
            // 
            this.lot3Button.BackColor = System.Drawing.Color.Transparent;
            this.lot3Button.Location = new System.Drawing.Point(195, 3);
            this.lot3Button.Name = "lot3Button";
            this.lot3Button.ReadOnly = false;
            this.lot3Button.Size = new System.Drawing.Size(36, 20);
            this.lot3Button.TabIndex = 111;
            this.lot3Button.Text = "15.0";
            this.lot3Button.UseVisualStyleBackColor = true;
            this.lot3Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // btnLotValue
            // 
            this.btnLotValue.BackColor = System.Drawing.Color.Transparent;
            this.btnLotValue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLotValue.Location = new System.Drawing.Point(269, 6);
            this.btnLotValue.Name = "btnLotValue";
            this.btnLotValue.ReadOnly = false;
            this.btnLotValue.Size = new System.Drawing.Size(14, 15);
            this.btnLotValue.TabIndex = 103;
            this.btnLotValue.TabStop = false;
            this.btnLotValue.Text = null;
            this.btnLotValue.UseVisualStyleBackColor = false;
            this.btnLotValue.Click += new System.EventHandler(this.btnLotValue_Click);
            // 
            // lot2Button
            // 
            this.lot2Button.BackColor = System.Drawing.Color.Transparent;
            this.lot2Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.lot2Button.Location = new System.Drawing.Point(159, 3);
            this.lot2Button.Name = "lot2Button";
            this.lot2Button.ReadOnly = false;
            this.lot2Button.Size = new System.Drawing.Size(36, 20);
            this.lot2Button.TabIndex = 110;
            this.lot2Button.Text = "10.0";
            this.lot2Button.UseVisualStyleBackColor = true;
            this.lot2Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // lot1Button
            // 
            this.lot1Button.BackColor = System.Drawing.Color.Transparent;
            this.lot1Button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lot1Button.Location = new System.Drawing.Point(123, 3);
            this.lot1Button.Name = "lot1Button";
            this.lot1Button.ReadOnly = false;
            this.lot1Button.Size = new System.Drawing.Size(36, 20);
            this.lot1Button.TabIndex = 109;
            this.lot1Button.Text = "võ";
            this.lot1Button.UseVisualStyleBackColor = true;
            this.lot1Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // paneldtpExpiration
            // 
            this.paneldtpExpiration.Controls.Add(this.lblExecution);
            this.paneldtpExpiration.Controls.Add(this.lblExecutionTitle);
            this.paneldtpExpiration.Location = new System.Drawing.Point(2, 99);
            this.paneldtpExpiration.Margin = new System.Windows.Forms.Padding(0);
            this.paneldtpExpiration.Name = "paneldtpExpiration";
            this.paneldtpExpiration.Size = new System.Drawing.Size(300, 24);
            this.paneldtpExpiration.TabIndex = 1;
            this.paneldtpExpiration.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomPanel_Paint);
            // 
            // lblExecution
            // 
            this.lblExecution.AutoSize = true;
            this.lblExecution.Location = new System.Drawing.Point(104, 3);
            this.lblExecution.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblExecution.Name = "lblExecution";
            this.lblExecution.Padding = new System.Windows.Forms.Padding(3);
            this.lblExecution.Size = new System.Drawing.Size(52, 23);
            this.lblExecution.TabIndex = 4;
            this.lblExecution.Text = "ñü";
            // 
            // lblExecutionTitle
            // 
            this.lblExecutionTitle.AutoSize = true;
            this.lblExecutionTitle.Location = new System.Drawing.Point(7, 3);
            this.lblExecutionTitle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblExecutionTitle.Name = "lblExecutionTitle";
            this.lblExecutionTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblExecutionTitle.Size = new System.Drawing.Size(52, 23);
            this.lblExecutionTitle.TabIndex = 3;
            this.lblExecutionTitle.Text = "ñü";
            // 
            // customPanel2
            // 
            this.customPanel2.Controls.Add(this.txtHour);
            this.customPanel2.Controls.Add(this.txtMin);
            this.customPanel2.Controls.Add(this.lblHour);
            this.customPanel2.Controls.Add(this.lblMin);
            this.customPanel2.Controls.Add(this.lblTimeTitle);
            this.customPanel2.Location = new System.Drawing.Point(2, 123);
            this.customPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel2.Name = "customPanel2";
            this.customPanel2.Size = new System.Drawing.Size(300, 24);
            this.customPanel2.TabIndex = 2;
            // 
            // txtHour
            // 
            this.txtHour.Location = new System.Drawing.Point(107, 1);
            this.txtHour.Margin = new System.Windows.Forms.Padding(0);
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(27, 22);
            this.txtHour.TabIndex = 1;
            this.txtHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(155, 1);
            this.txtMin.Margin = new System.Windows.Forms.Padding(0);
            this.txtMin.MaxLength = 2;
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(27, 22);
            this.txtMin.TabIndex = 2;
            this.txtMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Location = new System.Drawing.Point(136, 4);
            this.lblHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(26, 17);
            this.lblHour.TabIndex = 6;
            this.lblHour.Text = "Ì";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(182, 4);
            this.lblMin.Margin = new System.Windows.Forms.Padding(3);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(22, 17);
            this.lblMin.TabIndex = 8;
            this.lblMin.Text = "ª";
            // 
            // lblTimeTitle
            // 
            this.lblTimeTitle.AutoSize = true;
            this.lblTimeTitle.Location = new System.Drawing.Point(7, 0);
            this.lblTimeTitle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblTimeTitle.Name = "lblTimeTitle";
            this.lblTimeTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblTimeTitle.Size = new System.Drawing.Size(52, 23);
            this.lblTimeTitle.TabIndex = 4;
            this.lblTimeTitle.Text = "ñü";
            // 
            // customPanel3
            // 
            this.customPanel3.Controls.Add(this.lblRepeatStartTime);
            this.customPanel3.Controls.Add(this.dpRepeatStartTime);
            this.customPanel3.Location = new System.Drawing.Point(2, 147);
            this.customPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel3.Name = "customPanel3";
            this.customPanel3.Size = new System.Drawing.Size(300, 24);
            this.customPanel3.TabIndex = 3;
            // 
            // lblRepeatStartTime
            // 
            this.lblRepeatStartTime.AutoSize = true;
            this.lblRepeatStartTime.Location = new System.Drawing.Point(7, 1);
            this.lblRepeatStartTime.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblRepeatStartTime.Name = "lblRepeatStartTime";
            this.lblRepeatStartTime.Padding = new System.Windows.Forms.Padding(3);
            this.lblRepeatStartTime.Size = new System.Drawing.Size(52, 23);
            this.lblRepeatStartTime.TabIndex = 0;
            this.lblRepeatStartTime.Text = "ñü";
            // 
            // dpRepeatStartTime
            // 
            this.dpRepeatStartTime.BackColor = System.Drawing.Color.White;
            this.dpRepeatStartTime.Enable = true;
            this.dpRepeatStartTime.EnableHolidays = false;
            this.dpRepeatStartTime.Holidays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("dpRepeatStartTime.Holidays")));
            this.dpRepeatStartTime.HolidaysColor = System.Drawing.Color.Red;
            this.dpRepeatStartTime.IsManualGetDate = false;
            this.dpRepeatStartTime.Location = new System.Drawing.Point(107, 1);
            this.dpRepeatStartTime.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dpRepeatStartTime.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dpRepeatStartTime.MinDate = new System.DateTime(0L);
            this.dpRepeatStartTime.MinimumSize = new System.Drawing.Size(0, 20);
            this.dpRepeatStartTime.Name = "dpRepeatStartTime";
            this.dpRepeatStartTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dpRepeatStartTime.SelectedDayText = null;
            this.dpRepeatStartTime.SelectedDayValue = new System.DateTime(0L);
            this.dpRepeatStartTime.Size = new System.Drawing.Size(100, 20);
            this.dpRepeatStartTime.TabIndex = 0;
            // 
            // customPanel4
            // 
            this.customPanel4.Controls.Add(this.dpRepeatEndTime);
            this.customPanel4.Controls.Add(this.lblRepeatEndTime);
            this.customPanel4.Location = new System.Drawing.Point(2, 171);
            this.customPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel4.Name = "customPanel4";
            this.customPanel4.Size = new System.Drawing.Size(300, 24);
            this.customPanel4.TabIndex = 4;
            // 
            // lblRepeatEndTime
            // 
            this.lblRepeatEndTime.AutoSize = true;
            this.lblRepeatEndTime.Location = new System.Drawing.Point(7, -1);
            this.lblRepeatEndTime.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblRepeatEndTime.Name = "lblRepeatEndTime";
            this.lblRepeatEndTime.Padding = new System.Windows.Forms.Padding(3);
            this.lblRepeatEndTime.Size = new System.Drawing.Size(52, 23);
            this.lblRepeatEndTime.TabIndex = 0;
            this.lblRepeatEndTime.Text = "ñü";
            // 
            // pnlIFDoneOCO
            // 
            this.pnlIFDoneOCO.AutoSize = true;
            this.pnlIFDoneOCO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlIFDoneOCO.Controls.Add(this.limitGroupBox);
            this.pnlIFDoneOCO.Controls.Add(this.stop_trailGroupBox);
            this.pnlIFDoneOCO.Location = new System.Drawing.Point(5, 198);
            this.pnlIFDoneOCO.Name = "pnlIFDoneOCO";
            this.pnlIFDoneOCO.Size = new System.Drawing.Size(294, 136);
            this.pnlIFDoneOCO.TabIndex = 5;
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
            this.limitGroupBox.Size = new System.Drawing.Size(143, 132);
            this.limitGroupBox.TabIndex = 0;
            this.limitGroupBox.TextColor = System.Drawing.Color.Black;
            // 
            // limitCheckBox
            // 
            this.limitCheckBox.AutoSize = true;
            this.limitCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.limitCheckBox.Location = new System.Drawing.Point(5, 6);
            this.limitCheckBox.Name = "limitCheckBox";
            this.limitCheckBox.Size = new System.Drawing.Size(44, 16);
            this.limitCheckBox.TabIndex = 0;
            this.limitCheckBox.Text = "w";
            this.limitCheckBox.UseVisualStyleBackColor = true;
            // 
            // limitNumbericUpDown
            // 
            this.limitNumbericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitNumbericUpDown.DecimalPlaceFormat = 0;
            this.limitNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.limitNumbericUpDown.Location = new System.Drawing.Point(5, 85);
            this.limitNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.limitNumbericUpDown.Name = "limitNumbericUpDown";
            this.limitNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.limitNumbericUpDown.Size = new System.Drawing.Size(66, 22);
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
            this.limitClearButton.Location = new System.Drawing.Point(73, 85);
            this.limitClearButton.Name = "limitClearButton";
            this.limitClearButton.ReadOnly = false;
            this.limitClearButton.Size = new System.Drawing.Size(66, 21);
            this.limitClearButton.TabIndex = 2;
            this.limitClearButton.Text = "Ná";
            this.limitClearButton.UseVisualStyleBackColor = true;
            this.limitClearButton.Click += new System.EventHandler(this.btnValue_Click);
            // 
            // limitAddButton
            // 
            this.limitAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitAddButton.BackColor = System.Drawing.Color.Transparent;
            this.limitAddButton.Location = new System.Drawing.Point(4, 107);
            this.limitAddButton.Name = "limitAddButton";
            this.limitAddButton.ReadOnly = false;
            this.limitAddButton.Size = new System.Drawing.Size(66, 21);
            this.limitAddButton.TabIndex = 3;
            this.limitAddButton.Text = "+0.1";
            this.limitAddButton.UseVisualStyleBackColor = true;
            this.limitAddButton.Click += new System.EventHandler(this.btnValue_Click);
            // 
            // limitSubButton
            // 
            this.limitSubButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitSubButton.BackColor = System.Drawing.Color.Transparent;
            this.limitSubButton.Location = new System.Drawing.Point(73, 107);
            this.limitSubButton.Name = "limitSubButton";
            this.limitSubButton.ReadOnly = false;
            this.limitSubButton.Size = new System.Drawing.Size(66, 21);
            this.limitSubButton.TabIndex = 4;
            this.limitSubButton.Text = "@0.1";
            this.limitSubButton.UseVisualStyleBackColor = true;
            this.limitSubButton.Click += new System.EventHandler(this.btnValue_Click);
            // 
            // stop_trailGroupBox
            // 
            this.stop_trailGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stop_trailGroupBox.AutoSize = true;
            this.stop_trailGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.stop_trailGroupBox.BorderColor = System.Drawing.Color.Black;
            this.stop_trailGroupBox.BorderSize = 1;
            this.stop_trailGroupBox.Controls.Add(this.flStopTrail);
            this.stop_trailGroupBox.Location = new System.Drawing.Point(143, 1);
            this.stop_trailGroupBox.Name = "stop_trailGroupBox";
            this.stop_trailGroupBox.Size = new System.Drawing.Size(150, 107);
            this.stop_trailGroupBox.TabIndex = 1;
            this.stop_trailGroupBox.TextColor = System.Drawing.Color.Black;
            // 
            // flStopTrail
            // 
            this.flStopTrail.AutoSize = true;
            this.flStopTrail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flStopTrail.Controls.Add(this.stop_trailCheckBox);
            this.flStopTrail.Controls.Add(this.flowLayoutPanel1);
            this.flStopTrail.Controls.Add(this.customPanel1);
            this.flStopTrail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flStopTrail.Location = new System.Drawing.Point(3, 3);
            this.flStopTrail.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.flStopTrail.Name = "flStopTrail";
            this.flStopTrail.Size = new System.Drawing.Size(144, 103);
            this.flStopTrail.TabIndex = 9;
            // 
            // stop_trailCheckBox
            // 
            this.stop_trailCheckBox.AutoSize = true;
            this.stop_trailCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.stop_trailCheckBox.Location = new System.Drawing.Point(3, 0);
            this.stop_trailCheckBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.stop_trailCheckBox.Name = "stop_trailCheckBox";
            this.stop_trailCheckBox.Size = new System.Drawing.Size(105, 16);
            this.stop_trailCheckBox.TabIndex = 0;
            this.stop_trailCheckBox.Text = "Õò V";
            this.stop_trailCheckBox.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.stopLossRadButton);
            this.flowLayoutPanel1.Controls.Add(this.trailRadButton);
            this.flowLayoutPanel1.Controls.Add(this.bidAskStopRadButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(133, 32);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // stopLossRadButton
            // 
            this.stopLossRadButton.AutoSize = true;
            this.stopLossRadButton.Checked = true;
            this.stopLossRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.stopLossRadButton.Location = new System.Drawing.Point(3, 3);
            this.stopLossRadButton.Name = "stopLossRadButton";
            this.stopLossRadButton.Size = new System.Drawing.Size(75, 13);
            this.stopLossRadButton.TabIndex = 1;
            this.stopLossRadButton.TabStop = true;
            this.stopLossRadButton.Text = "víù";
            this.stopLossRadButton.UseVisualStyleBackColor = true;
            this.stopLossRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // trailRadButton
            // 
            this.trailRadButton.AutoSize = true;
            this.trailRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.flowLayoutPanel1.SetFlowBreak(this.trailRadButton, true);
            this.trailRadButton.Location = new System.Drawing.Point(84, 3);
            this.trailRadButton.Name = "trailRadButton";
            this.trailRadButton.Size = new System.Drawing.Size(46, 13);
            this.trailRadButton.TabIndex = 2;
            this.trailRadButton.Text = "ÕÏù";
            this.trailRadButton.UseVisualStyleBackColor = true;
            this.trailRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // bidAskStopRadButton
            // 
            this.bidAskStopRadButton.AutoSize = true;
            this.bidAskStopRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.bidAskStopRadButton.Location = new System.Drawing.Point(3, 19);
            this.bidAskStopRadButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.bidAskStopRadButton.Name = "bidAskStopRadButton";
            this.bidAskStopRadButton.Size = new System.Drawing.Size(89, 13);
            this.bidAskStopRadButton.TabIndex = 3;
            this.bidAskStopRadButton.Text = "oid/aX";
            this.bidAskStopRadButton.UseVisualStyleBackColor = true;
            this.bidAskStopRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // customPanel1
            // 
            this.customPanel1.AutoSize = true;
            this.customPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.customPanel1.Controls.Add(this.trailSubButton);
            this.customPanel1.Controls.Add(this.trailNumbericUpDown);
            this.customPanel1.Controls.Add(this.trailAddButton);
            this.customPanel1.Controls.Add(this.stop_trailClearButton);
            this.customPanel1.Controls.Add(this.stoplossNumbericUpDown);
            this.customPanel1.Location = new System.Drawing.Point(3, 54);
            this.customPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(138, 49);
            this.customPanel1.TabIndex = 7;
            // 
            // trailSubButton
            // 
            this.trailSubButton.BackColor = System.Drawing.Color.Transparent;
            this.trailSubButton.Location = new System.Drawing.Point(69, 25);
            this.trailSubButton.Name = "trailSubButton";
            this.trailSubButton.ReadOnly = false;
            this.trailSubButton.Size = new System.Drawing.Size(66, 21);
            this.trailSubButton.TabIndex = 6;
            this.trailSubButton.Text = "@0.1";
            this.trailSubButton.UseVisualStyleBackColor = true;
            this.trailSubButton.Click += new System.EventHandler(this.btnValue_Click);
            // 
            // trailNumbericUpDown
            // 
            this.trailNumbericUpDown.DecimalPlaceFormat = 0;
            this.trailNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.trailNumbericUpDown.Location = new System.Drawing.Point(1, 4);
            this.trailNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.trailNumbericUpDown.Name = "trailNumbericUpDown";
            this.trailNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.trailNumbericUpDown.Size = new System.Drawing.Size(66, 22);
            this.trailNumbericUpDown.TabIndex = 3;
            this.trailNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.trailNumbericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.trailNumbericUpDown.Visible = false;
            // 
            // trailAddButton
            // 
            this.trailAddButton.BackColor = System.Drawing.Color.Transparent;
            this.trailAddButton.Location = new System.Drawing.Point(1, 25);
            this.trailAddButton.Name = "trailAddButton";
            this.trailAddButton.ReadOnly = false;
            this.trailAddButton.Size = new System.Drawing.Size(66, 21);
            this.trailAddButton.TabIndex = 5;
            this.trailAddButton.Text = "+0.1";
            this.trailAddButton.UseVisualStyleBackColor = true;
            this.trailAddButton.Click += new System.EventHandler(this.btnValue_Click);
            // 
            // stop_trailClearButton
            // 
            this.stop_trailClearButton.BackColor = System.Drawing.Color.Transparent;
            this.stop_trailClearButton.Location = new System.Drawing.Point(69, 2);
            this.stop_trailClearButton.Name = "stop_trailClearButton";
            this.stop_trailClearButton.ReadOnly = false;
            this.stop_trailClearButton.Size = new System.Drawing.Size(66, 21);
            this.stop_trailClearButton.TabIndex = 4;
            this.stop_trailClearButton.Text = "Ná";
            this.stop_trailClearButton.UseVisualStyleBackColor = true;
            this.stop_trailClearButton.Click += new System.EventHandler(this.btnValue_Click);
            // 
            // stoplossNumbericUpDown
            // 
            this.stoplossNumbericUpDown.DecimalPlaceFormat = 0;
            this.stoplossNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.stoplossNumbericUpDown.Location = new System.Drawing.Point(1, 4);
            this.stoplossNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.stoplossNumbericUpDown.Name = "stoplossNumbericUpDown";
            this.stoplossNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.stoplossNumbericUpDown.Size = new System.Drawing.Size(66, 22);
            this.stoplossNumbericUpDown.TabIndex = 3;
            this.stoplossNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stoplossNumbericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelBottom.Controls.Add(this.btnOrder);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.chbDisplayConfirm);
            this.panelBottom.Controls.Add(this.lblinkNote);
            this.panelBottom.Location = new System.Drawing.Point(2, 337);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(312, 56);
            this.panelBottom.TabIndex = 6;
            this.panelBottom.MouseLeave += new System.EventHandler(this.panelBottom_MouseLeave);
            this.panelBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBottom_MouseMove);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(169, 25);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Â|";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolTipHRSFX06000
            // 
            this.toolTipHRSFX06000.ShowAlways = true;
            // 
            // ctmnsLotList
            // 
            this.ctmnsLotList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctmnsLotList.Name = "ctmnsLotList";
            this.ctmnsLotList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsLotList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsLotList_ItemClicked);
            // 
            // dpRepeatEndTime
            // 
            this.dpRepeatEndTime.BackColor = System.Drawing.Color.White;
            this.dpRepeatEndTime.Enable = true;
            this.dpRepeatEndTime.EnableHolidays = false;
            this.dpRepeatEndTime.Holidays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("dpRepeatEndTime.Holidays")));
            this.dpRepeatEndTime.HolidaysColor = System.Drawing.Color.Red;
            this.dpRepeatEndTime.IsManualGetDate = false;
            this.dpRepeatEndTime.Location = new System.Drawing.Point(107, 2);
            this.dpRepeatEndTime.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dpRepeatEndTime.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dpRepeatEndTime.MinDate = new System.DateTime(0L);
            this.dpRepeatEndTime.MinimumSize = new System.Drawing.Size(0, 20);
            this.dpRepeatEndTime.Name = "dpRepeatEndTime";
            this.dpRepeatEndTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dpRepeatEndTime.SelectedDayText = null;
            this.dpRepeatEndTime.SelectedDayValue = new System.DateTime(0L);
            this.dpRepeatEndTime.Size = new System.Drawing.Size(100, 20);
            this.dpRepeatEndTime.TabIndex = 0;
            // 
            // HRSFX069000
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(323, 492);
            this.Controls.Add(this.panelCurrencyPairBox);
            this.Controls.Add(this.flPanelTop);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(313, 301);
            this.DoubleBuffered = true;
            this.Name = "HRSFX069000";
            this.PLocation = new System.Drawing.Point(15, 15);
            this.ShowInTaskbar = false;
            this.Text = "Î@»";
            this.Load += new System.EventHandler(this.HRSFX069000_Load);
            this.Controls.SetChildIndex(this.flPanelTop, 0);
            this.Controls.SetChildIndex(this.panelCurrencyPairBox, 0);
            this.Controls.SetChildIndex(this.mdidlg, 0);
            this.contextMenuStripAlertSetting.ResumeLayout(false);
            this.flPanelTop.ResumeLayout(false);
            this.flPanelTop.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.pnPossibleLot.ResumeLayout(false);
            this.pnPossibleLot.PerformLayout();
            this.sellBuyPanel.ResumeLayout(false);
            this.sellBuyPanel.PerformLayout();
            this.crossOrderPanel.ResumeLayout(false);
            this.crossOrderPanel.PerformLayout();
            this.lotNumberPanel.ResumeLayout(false);
            this.lotNumberPanel.PerformLayout();
            this.paneldtpExpiration.ResumeLayout(false);
            this.paneldtpExpiration.PerformLayout();
            this.customPanel2.ResumeLayout(false);
            this.customPanel2.PerformLayout();
            this.customPanel3.ResumeLayout(false);
            this.customPanel3.PerformLayout();
            this.customPanel4.ResumeLayout(false);
            this.customPanel4.PerformLayout();
            this.pnlIFDoneOCO.ResumeLayout(false);
            this.pnlIFDoneOCO.PerformLayout();
            this.limitGroupBox.ResumeLayout(false);
            this.limitGroupBox.PerformLayout();
            this.stop_trailGroupBox.ResumeLayout(false);
            this.stop_trailGroupBox.PerformLayout();
            this.flStopTrail.ResumeLayout(false);
            this.flStopTrail.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.customPanel1.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        #region Control Variables

        private System.Windows.Forms.Label lblCrossOrder;

        private Penguin.Controls.CustomControl.MultipleColorTextCombobox cbbCurrencyPair;

        private Penguin.Controls.CustomCheckbox chbDisplayConfirm;

        private Penguin.Controls.PFlowLayoutPanel flPanelTop;

        private System.Windows.Forms.Panel panelCurrencyPairBox;

        private Penguin.Controls.Components.PCButton btnOrder;
        private Penguin.Controls.Components.PCButton btnCancel;
        private System.Windows.Forms.ToolTip toolTipHRSFX06000;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel crossOrderPanel;
        private System.Windows.Forms.Label lblLotNumber;
        private Penguin.Controls.Components.PCCircleButton btnLotValue;
        private Penguin.Controls.Components.PCNumericUpDown nudLotNumber;
        private System.Windows.Forms.Panel sellBuyPanel;
        private Penguin.Controls.Components.PCButton lot4Button;
        private Penguin.Controls.Components.PCButton lot3Button;
        private Penguin.Controls.Components.PCButton lot2Button;
        private Penguin.Controls.Components.PCButton lot1Button;
        private System.Windows.Forms.Label lotUnitLabel;
        private System.Windows.Forms.ContextMenuStrip ctmnsLotList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAlertSetting;
        private System.Windows.Forms.Panel lotNumberPanel;
        private Penguin.Controls.PFlowLayoutPanel panelTop;
        private Penguin.Controls.CustomRadiobutton crossOrderNoneRadButton;
        private Penguin.Controls.CustomRadiobutton crossOrderYesRadButton;
        private Penguin.Controls.CustomRadiobutton rdbBuy;
        private Penguin.Controls.CustomRadiobutton rdbSell;
        private System.Windows.Forms.ToolStripMenuItem cellToolStripMenuItemCreateAlert;
        private System.Windows.Forms.Panel pnlIFDoneOCO;
        private Penguin.Controls.CustomGroupBox limitGroupBox;
        private Penguin.Controls.CustomCheckbox limitCheckBox;
        private Penguin.Controls.Components.PCNumericUpDown limitNumbericUpDown;
        private Penguin.Controls.Components.PCButton limitClearButton;
        private Penguin.Controls.Components.PCButton limitAddButton;
        private Penguin.Controls.Components.PCButton limitSubButton;
        private Penguin.Controls.CustomGroupBox stop_trailGroupBox;
        private System.Windows.Forms.FlowLayoutPanel flStopTrail;
        private Penguin.Controls.CustomCheckbox stop_trailCheckBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Penguin.Controls.CustomRadiobutton stopLossRadButton;
        private Penguin.Controls.CustomRadiobutton trailRadButton;
        private Penguin.Controls.CustomRadiobutton bidAskStopRadButton;
        private Penguin.Controls.CustomControl.CustomPanel customPanel1;
        private Penguin.Controls.Components.PCButton trailSubButton;
        private Penguin.Controls.Components.PCNumericUpDown trailNumbericUpDown;
        private Penguin.Controls.Components.PCButton trailAddButton;
        private Penguin.Controls.Components.PCButton stop_trailClearButton;
        private Penguin.Controls.Components.PCNumericUpDown stoplossNumbericUpDown;
        private Penguin.Controls.CustomControl.CustomPanel paneldtpExpiration;
        private Penguin.Controls.CustomControl.CustomPanel customPanel2;
        private Penguin.Controls.CustomControl.CustomPanel customPanel3;
        private Penguin.Controls.Components.PDateTimePicker dpRepeatStartTime;
        private System.Windows.Forms.Label lblExecutionTitle;
        private System.Windows.Forms.Label lblTimeTitle;
        private System.Windows.Forms.Label lblRepeatStartTime;
        private Penguin.Controls.CustomControl.CustomPanel customPanel4;
        private System.Windows.Forms.Label lblRepeatEndTime;
        private System.Windows.Forms.Label lblExecution;
        private System.Windows.Forms.TextBox txtHour;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.LinkLabel lblinkNote;
        private Penguin.Controls.Components.PDateTimePicker dpRepeatEndTime;
        private System.Windows.Forms.Panel pnPossibleLot;
        private System.Windows.Forms.Panel pnCurrencySetting;
        private System.Windows.Forms.Label lblPossibleLotTitle;
        private System.Windows.Forms.Label lblPossibleLotExplain;
        private Penguin.Controls.Components.PCButton btnPossibleLot;
        #endregion //---[[[EndControlVariables]]]---
    }
}
