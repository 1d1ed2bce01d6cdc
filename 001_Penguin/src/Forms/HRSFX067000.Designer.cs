namespace Penguin.Forms
{
    public partial class HRSFX067000
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX067000));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flMainContainer = new Penguin.Controls.CustomControl.CustomFlowPanel();
            this.tlCurrency = new System.Windows.Forms.TableLayoutPanel();
            this.tlPossibleLot = new System.Windows.Forms.TableLayoutPanel();
            this.cbCPLinkWithImage = new Penguin.Controls.CustomControl.LinkCombobox();
            this.currencyPairComboBox = new Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox();
            this.lbCrossOrder = new System.Windows.Forms.Label();
            this.crossOrderYesRadButton = new Penguin.Controls.CustomRadiobutton();
            this.crossOrderNoneRadButton = new Penguin.Controls.CustomRadiobutton();
            this.tlLotCross = new System.Windows.Forms.TableLayoutPanel();
            this.btnLotChooser = new Penguin.Controls.Components.PCCircleButton();
            this.lbLotNumber = new System.Windows.Forms.Label();
            this.lbPermissible = new System.Windows.Forms.Label();
            this.allowedSlipNUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.lotNumberNUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ctr_Streaming = new Penguin.Controls.HRSFX067000.StreamingResizable(this);
            this.lot2Button = new Penguin.Controls.Components.ResizablePCButton();
            this.lot1Button = new Penguin.Controls.Components.ResizablePCButton();
            this.slipClearButton = new Penguin.Controls.Components.ResizablePCButton();
            this.tlAccepSpread = new System.Windows.Forms.TableLayoutPanel();
            this.nudAcceptSpread = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblPossibleLotTitle = new System.Windows.Forms.Label();
            this.lblPossibleLotExplain = new System.Windows.Forms.Label();
            this.btnPossibleLot = new Penguin.Controls.Components.ResizablePCButton();
            this.acceptSpreadClearButton = new Penguin.Controls.Components.ResizablePCButton();
            this.lblAcceptSpread = new System.Windows.Forms.Label();
            this.tlStreaming = new Penguin.Controls.CustomControl.CustomPanel();
            this.pnCloseButton = new Penguin.Controls.CustomControl.CustomPanel();
            this.tlGrid = new System.Windows.Forms.TableLayoutPanel();
            this.tlEvalutionProfit = new System.Windows.Forms.TableLayoutPanel();
            this.totalPanelBar = new Penguin.Controls.MyPanelBar();
            this.totalLabel = new System.Windows.Forms.Label();
            this.evaluatedProfitLossPanelBar = new Penguin.Controls.MyPanelBar();
            this.evaluatedProfitLossLabel = new System.Windows.Forms.Label();
            this.chxShowConfirmDoten = new Penguin.Controls.CustomCheckbox();
            this.tlDoten = new System.Windows.Forms.TableLayoutPanel();
            this.btnBuyDoten = new Penguin.Controls.HRSFX067000.CustomButton_Doten();
            this.btnSellDoten = new Penguin.Controls.HRSFX067000.CustomButton_Doten();
            this.confirmCurrencyDisplayedCheckBox = new Penguin.Controls.CustomCheckbox();
            this.tlCloseOrder = new System.Windows.Forms.TableLayoutPanel();
            this.btnBuySettleOrder = new Penguin.Controls.Components.ResizablePCButton();
            this.btnAllSettleOrder = new Penguin.Controls.Components.ResizablePCButton();
            this.btnSellSettleOrder = new Penguin.Controls.Components.ResizablePCButton();
            this.isShowPipAreaCheckBox = new Penguin.Controls.CustomCheckbox();
            this.stopTrailNumGroup = new Penguin.Controls.CustomControl.CustomPanel();
            this.limitNumGroup = new Penguin.Controls.CustomControl.CustomPanel();
            this.trailNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.stoplossNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.limitGroupBox = new System.Windows.Forms.FlowLayoutPanel();
            this.limitCheckBox = new Penguin.Controls.CustomCheckbox();
            this.limitNumClear = new System.Windows.Forms.TableLayoutPanel();
            this.limitClearButton = new Penguin.Controls.Components.ResizablePCButton();
            this.limitNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.tlPipArea = new System.Windows.Forms.TableLayoutPanel();
            this.stop_trailGroupBox = new System.Windows.Forms.FlowLayoutPanel();
            this.stop_trailCheckBox = new Penguin.Controls.CustomCheckbox();
            this.flStopTrail = new System.Windows.Forms.FlowLayoutPanel();
            this.flEmtpLimit = new System.Windows.Forms.FlowLayoutPanel();
            this.stopLossRadButton = new Penguin.Controls.CustomRadiobutton();
            this.trailRadButton = new Penguin.Controls.CustomRadiobutton();
            this.radBidAskStop = new System.Windows.Forms.RadioButton();
            this.stopTrailNumClear = new System.Windows.Forms.TableLayoutPanel();
            this.stop_trailClearButton = new Penguin.Controls.Components.ResizablePCButton();
            this.closeButton = new Penguin.Controls.Components.ResizablePCButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripLot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lotUnitLabel = new System.Windows.Forms.Label();
            this.flMainContainer.SuspendLayout();
            this.tlCurrency.SuspendLayout();
            this.tlPossibleLot.SuspendLayout();
            this.tlLotCross.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tlAccepSpread.SuspendLayout();
            this.tlEvalutionProfit.SuspendLayout();
            this.totalPanelBar.SuspendLayout();
            this.evaluatedProfitLossPanelBar.SuspendLayout();
            this.tlDoten.SuspendLayout();
            this.tlCloseOrder.SuspendLayout();
            this.tlPipArea.SuspendLayout();
            this.contextMenuStripLot.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.25926F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.55556F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.92593F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.03704F));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // flMainContainer
            // 
            this.flMainContainer.AutoSize = false;
            this.flMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flMainContainer.Controls.Add(this.tlCurrency);
            this.flMainContainer.Controls.Add(this.tlPossibleLot);
            this.flMainContainer.Controls.Add(this.tlLotCross);
            this.flMainContainer.Controls.Add(this.tlAccepSpread);
            this.flMainContainer.Controls.Add(this.tlStreaming);
            this.flMainContainer.Controls.Add(this.tlGrid);
            this.flMainContainer.Controls.Add(this.tlEvalutionProfit);
            this.flMainContainer.Controls.Add(this.chxShowConfirmDoten);
            this.flMainContainer.Controls.Add(this.tlDoten);
            this.flMainContainer.Controls.Add(this.confirmCurrencyDisplayedCheckBox);
            this.flMainContainer.Controls.Add(this.tlCloseOrder);
            this.flMainContainer.Controls.Add(this.isShowPipAreaCheckBox);
            this.flMainContainer.Controls.Add(this.tlPipArea);
            this.flMainContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flMainContainer.Location = new System.Drawing.Point(0, 24);
            this.flMainContainer.Name = "flMainContainer";
            this.flMainContainer.Size = new System.Drawing.Size(272, 617);
            this.flMainContainer.TabIndex = 1;
            this.flMainContainer.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.flMainContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.flMainContainer_Paint);
            // 
            // tlCurrency
            // 
            this.tlCurrency.ColumnCount = 5;
            this.tlCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43F));
            this.tlCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tlCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlCurrency.Controls.Add(this.cbCPLinkWithImage, 0, 0);
            this.tlCurrency.Controls.Add(this.currencyPairComboBox, 0, 0);
            this.tlCurrency.Controls.Add(this.lbCrossOrder, 2, 0);
            this.tlCurrency.Controls.Add(this.crossOrderYesRadButton, 3, 0);
            this.tlCurrency.Controls.Add(this.crossOrderNoneRadButton, 4, 0);
            this.tlCurrency.Location = new System.Drawing.Point(1, 1);
            this.tlCurrency.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tlCurrency.MinimumSize = new System.Drawing.Size(255, 25);
            this.tlCurrency.Name = "tlCurrency";
            this.tlCurrency.RowCount = 1;
            this.tlCurrency.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlCurrency.Size = new System.Drawing.Size(255, 25);
            this.tlCurrency.TabIndex = 1;
            // 
            // cbCPLinkWithImage
            // 
            this.cbCPLinkWithImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCPLinkWithImage.FormattingEnabled = true;
            this.cbCPLinkWithImage.IntegralHeight = false;
            this.cbCPLinkWithImage.Location = new System.Drawing.Point(86, 1);
            this.cbCPLinkWithImage.Name = "cbCPLinkWithImage";
            this.cbCPLinkWithImage.Size = new System.Drawing.Size(40, 21);
            this.cbCPLinkWithImage.TabIndex = 0;
            this.cbCPLinkWithImage.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cbCPLinkWithImage.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // currencyPairComboBox
            // 
            this.currencyPairComboBox.AllowResizeDropDown = true;
            this.currencyPairComboBox.ControlSize = new System.Drawing.Size(1, 1);
            this.currencyPairComboBox.DropDownControl = null;
            this.currencyPairComboBox.DropDownHeight = 1;
            this.currencyPairComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.currencyPairComboBox.DropSize = new System.Drawing.Size(181, 106);
            this.currencyPairComboBox.FormattingEnabled = true;
            this.currencyPairComboBox.IntegralHeight = false;
            this.currencyPairComboBox.Location = new System.Drawing.Point(3, 2);
            this.currencyPairComboBox.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.currencyPairComboBox.Name = "currencyPairComboBox";
            this.currencyPairComboBox.Size = new System.Drawing.Size(97, 20);
            this.currencyPairComboBox.TabIndex = 1;
            // 
            // lbCrossOrder
            // 
            this.lbCrossOrder.AutoSize = true;
            this.lbCrossOrder.Location = new System.Drawing.Point(145, 6);
            this.lbCrossOrder.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lbCrossOrder.Name = "lbCrossOrder";
            this.lbCrossOrder.Size = new System.Drawing.Size(30, 13);
            this.lbCrossOrder.TabIndex = 3;
            this.lbCrossOrder.Text = "クロス：";
            // 
            // crossOrderYesRadButton
            // 
            this.crossOrderYesRadButton.AutoSize = true;
            this.crossOrderYesRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.crossOrderYesRadButton.Location = new System.Drawing.Point(188, 0);
            this.crossOrderYesRadButton.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.crossOrderYesRadButton.Name = "crossOrderYesRadButton";
            this.crossOrderYesRadButton.Size = new System.Drawing.Size(39, 13);
            this.crossOrderYesRadButton.MinimumSize = new System.Drawing.Size(39, 13);
            this.crossOrderYesRadButton.TabIndex = 4;
            this.crossOrderYesRadButton.TabStop = true;
            this.crossOrderYesRadButton.Text = "可能";
            this.crossOrderYesRadButton.UseVisualStyleBackColor = true;
            // 
            // crossOrderNoneRadButton
            // 
            this.crossOrderNoneRadButton.AutoSize = true;
            this.crossOrderNoneRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.crossOrderNoneRadButton.Location = new System.Drawing.Point(229, 6);
            this.crossOrderNoneRadButton.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.crossOrderNoneRadButton.Name = "crossOrderNoneRadButton";
            this.crossOrderNoneRadButton.Size = new System.Drawing.Size(39, 13);
            this.crossOrderNoneRadButton.MinimumSize = new System.Drawing.Size(39, 13);
            this.crossOrderNoneRadButton.TabIndex = 5;
            this.crossOrderNoneRadButton.TabStop = true;
            this.crossOrderNoneRadButton.Text = "不可";
            this.crossOrderNoneRadButton.UseVisualStyleBackColor = true;
            // 
            // tlPossibleLot
            // 
            this.tlPossibleLot.ColumnCount = 3;
            this.tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.52941F));
            this.tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.52941F));
            this.tlPossibleLot.Controls.Add(this.lblPossibleLotTitle, 0, 0);
            this.tlPossibleLot.Controls.Add(this.btnPossibleLot, 1, 0);
            this.tlPossibleLot.Controls.Add(this.lblPossibleLotExplain, 2, 0);
            this.tlPossibleLot.Location = new System.Drawing.Point(4, 0);
            this.tlPossibleLot.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tlPossibleLot.Padding = new System.Windows.Forms.Padding(0);
            this.tlPossibleLot.MinimumSize = new System.Drawing.Size(255, 26);
            this.tlPossibleLot.Name = "tlPossibleLot";
            this.tlPossibleLot.RowCount = 1;
            this.tlPossibleLot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPossibleLot.Size = new System.Drawing.Size(255, 26);
            this.tlPossibleLot.TabIndex = 2;
            // 
            // lblPossibleLotTitle
            // 
            this.lblPossibleLotTitle.AutoSize = true;
            this.lblPossibleLotTitle.Location = new System.Drawing.Point(4, 2);
            this.lblPossibleLotTitle.Name = "lblPossibleLotTitle";
            this.lblPossibleLotTitle.Size = new System.Drawing.Size(69, 13);
            this.lblPossibleLotTitle.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.lblPossibleLotTitle.TabIndex = 106;
            this.lblPossibleLotTitle.Text = "成行可能数量";
            // 
            // lblPossibleLotExplain
            // 
            this.lblPossibleLotExplain.AutoSize = true;
            this.lblPossibleLotExplain.Location = new System.Drawing.Point(161, 2);
            this.lblPossibleLotExplain.Name = "lblPossibleLotExplain";
            this.lblPossibleLotExplain.Size = new System.Drawing.Size(100, 13);
            this.lblPossibleLotExplain.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblPossibleLotExplain.TabIndex = 107;
            this.lblPossibleLotExplain.Text = "成行可能数量：";
            // 
            // btnPossibleLot
            // 
            this.btnPossibleLot.BackColor = System.Drawing.Color.Transparent;
            this.btnPossibleLot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnPossibleLot.GradientTop = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btnPossibleLot.GradientBottom = System.Drawing.Color.FromArgb(217, 216, 216);
            this.btnPossibleLot.Location = new System.Drawing.Point(85, 0);
            this.btnPossibleLot.Name = "btnPossibleLot";
            this.btnPossibleLot.Size = new System.Drawing.Size(70, 20);
            this.btnPossibleLot.MinimumSize = new System.Drawing.Size(50, 18);
            this.btnPossibleLot.TabIndex = 109;
            this.btnPossibleLot.Text = "訂正";
            this.btnPossibleLot.UseVisualStyleBackColor = true;
            // 
            // tlLotCross
            // 
            this.tlLotCross.ColumnCount = 4;
            this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.41176F));
            this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.52941F));
            this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.02941F));
            this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.02941F));
            this.tlLotCross.Controls.Add(this.lbPermissible, 0, 1);
            this.tlLotCross.Controls.Add(this.allowedSlipNUpDown, 1, 1);
            this.tlLotCross.Controls.Add(this.lotNumberNUpDown, 1, 0);
            this.tlLotCross.Controls.Add(this.tableLayoutPanel4, 2, 0);
            this.tlLotCross.Controls.Add(this.slipClearButton, 2, 1);
            this.tlLotCross.Controls.Add(this.btnLotChooser, 3, 0);
            this.tlLotCross.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tlLotCross.Location = new System.Drawing.Point(1, 28);
            this.tlLotCross.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tlLotCross.MinimumSize = new System.Drawing.Size(255, 48);
            this.tlLotCross.Name = "tlLotCross";
            this.tlLotCross.RowCount = 2;
            this.tlLotCross.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.09091F));
            this.tlLotCross.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.90909F));
            this.tlLotCross.Size = new System.Drawing.Size(255, 48);
            this.tlLotCross.TabIndex = 2;
            // 
            // btnLotChooser
            // 
            this.btnLotChooser.BackColor = System.Drawing.Color.Transparent;
            this.btnLotChooser.Location = new System.Drawing.Point(0, 9);
            this.btnLotChooser.Margin = new System.Windows.Forms.Padding(0, 7, 3, 3);
            this.btnLotChooser.MinimumSize = new System.Drawing.Size(14, 14);
            this.btnLotChooser.Name = "btnLotChooser";
            this.btnLotChooser.ReadOnly = false;
            this.btnLotChooser.Size = new System.Drawing.Size(14, 14);
            this.btnLotChooser.TabIndex = 20;
            this.btnLotChooser.TabStop = false;
            this.btnLotChooser.Text = null;
            this.btnLotChooser.UseVisualStyleBackColor = true;
            this.btnLotChooser.Click += new System.EventHandler(this.btnLotChooser_Click);
            // 
            // lbLotNumber
            // 
            this.lbLotNumber.AutoSize = true;
            this.lbLotNumber.Location = new System.Drawing.Point(3, 3);
            this.lbLotNumber.Margin = new System.Windows.Forms.Padding(0, 1, 3, 0);
            this.lbLotNumber.Name = "lbLotNumber";
            this.lbLotNumber.Size = new System.Drawing.Size(28, 13);
            this.lbLotNumber.TabIndex = 4;
            this.lbLotNumber.Text = "注文";
            // 
            // lbPermissible
            // 
            this.lbPermissible.AutoSize = true;
            this.lbPermissible.Location = new System.Drawing.Point(3, 0);
            this.lbPermissible.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.lbPermissible.Name = "lbPermissible";
            this.lbPermissible.Size = new System.Drawing.Size(28, 13);
            this.lbPermissible.TabIndex = 5;
            this.lbPermissible.Text = "許容";
            // 
            // allowedSlipNUpDown
            // 
            this.allowedSlipNUpDown.DecimalPlaceFormat = 0;
            this.allowedSlipNUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.allowedSlipNUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.allowedSlipNUpDown.Location = new System.Drawing.Point(82, 38);
            this.allowedSlipNUpDown.Name = "allowedSlipNUpDown";
            this.allowedSlipNUpDown.NeedToResetValueWhenTextEmpty = true;
            this.allowedSlipNUpDown.Size = new System.Drawing.Size(57, 19);
            this.allowedSlipNUpDown.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.allowedSlipNUpDown.TabIndex = 8;
            this.allowedSlipNUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.allowedSlipNUpDown.Enter += new System.EventHandler(this.cbUnknown_Enter);
            this.allowedSlipNUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUnknown_KeyPress);
            // 
            // lotNumberNUpDown
            // 
            this.lotNumberNUpDown.DecimalPlaceFormat = 0;
            this.lotNumberNUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.lotNumberNUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.lotNumberNUpDown.Location = new System.Drawing.Point(82, 8);
            this.lotNumberNUpDown.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.lotNumberNUpDown.Name = "lotNumberNUpDown";
            this.lotNumberNUpDown.NeedToResetValueWhenTextEmpty = true;
            this.lotNumberNUpDown.Size = new System.Drawing.Size(57, 19);
            this.lotNumberNUpDown.TabIndex = 7;
            this.lotNumberNUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lotNumberNUpDown.Enter += new System.EventHandler(this.cbLotNumber_Enter);
            this.lotNumberNUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUnknown_KeyPress);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.lot2Button, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lot1Button, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(142, 5);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tableLayoutPanel4.MinimumSize = new System.Drawing.Size(80, 25);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(80, 25);
            this.tableLayoutPanel4.TabIndex = 19;
            // 
            // lot2Button
            // 
            this.lot2Button.BackColor = System.Drawing.Color.Transparent;
            this.lot2Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.lot2Button.GradientTop = System.Drawing.Color.FromArgb(247, 247, 247);
            this.lot2Button.GradientBottom = System.Drawing.Color.FromArgb(217, 216, 216);
            this.lot2Button.Location = new System.Drawing.Point(0, 3);
            this.lot2Button.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lot2Button.MinimumSize = new System.Drawing.Size(38, 18);
            this.lot2Button.Name = "lot2Button";
            this.lot2Button.Size = new System.Drawing.Size(38, 18);
            this.lot2Button.TabIndex = 9;
            this.lot2Button.Text = "売";
            this.lot2Button.UseVisualStyleBackColor = true;
            this.lot2Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // lot1Button
            // 
            this.lot1Button.BackColor = System.Drawing.Color.Transparent;
            this.lot1Button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lot1Button.GradientTop = System.Drawing.Color.FromArgb(247, 247, 247);
            this.lot1Button.GradientBottom = System.Drawing.Color.FromArgb(217, 216, 216);
            this.lot1Button.Location = new System.Drawing.Point(3, 3);
            this.lot1Button.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lot1Button.MinimumSize = new System.Drawing.Size(38, 18);
            this.lot1Button.Name = "lot1Button";
            this.lot1Button.Size = new System.Drawing.Size(38, 18);
            this.lot1Button.TabIndex = 8;
            this.lot1Button.Text = "買";
            this.lot1Button.UseVisualStyleBackColor = true;
            this.lot1Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // slipClearButton
            // 
            this.slipClearButton.BackColor = System.Drawing.Color.Transparent;
            this.slipClearButton.Location = new System.Drawing.Point(0, 0);
            this.slipClearButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.slipClearButton.GradientTop = System.Drawing.Color.FromArgb(247, 247, 247);
            this.slipClearButton.GradientBottom = System.Drawing.Color.FromArgb(217, 216, 216);
            this.slipClearButton.MinimumSize = new System.Drawing.Size(54, 18);
            this.slipClearButton.Name = "slipClearButton";
            this.slipClearButton.Size = new System.Drawing.Size(54, 18);
            this.slipClearButton.TabIndex = 17;
            this.slipClearButton.Text = "クリア";
            this.slipClearButton.UseVisualStyleBackColor = true;
            this.slipClearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // ctr_Streaming
            // 
            this.ctr_Streaming.IsDraw = false;
            this.ctr_Streaming.Location = new System.Drawing.Point(10, 0);
            this.ctr_Streaming.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ctr_Streaming.Name = "ctr_Streaming";
            this.ctr_Streaming.PreventUpdate = false;
            this.ctr_Streaming.Size = new System.Drawing.Size(246, 56);
            this.ctr_Streaming.TabIndex = 17;
            this.ctr_Streaming.TabStop = false;
            // 
            // tlAccepSpread
            // 
            this.tlAccepSpread.ColumnCount = 4;
            this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.41176F));
            this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.52941F));
            this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.52941F));
            this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.52941F));
            this.tlAccepSpread.Controls.Add(this.lblAcceptSpread, 0, 0);
            this.tlAccepSpread.Controls.Add(this.nudAcceptSpread, 1, 0);
            this.tlAccepSpread.Controls.Add(this.acceptSpreadClearButton, 2, 0);
            this.tlAccepSpread.Location = new System.Drawing.Point(1, 90);
            this.tlAccepSpread.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.tlAccepSpread.MinimumSize = new System.Drawing.Size(255, 26);
            this.tlAccepSpread.Name = "tlAccepSpread";
            this.tlAccepSpread.RowCount = 1;
            this.tlAccepSpread.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlAccepSpread.Size = new System.Drawing.Size(255, 26);
            this.tlAccepSpread.TabIndex = 2;
            // 
            // nudAcceptSpread
            // 
            this.nudAcceptSpread.DecimalPlaceFormat = 0;
            this.nudAcceptSpread.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudAcceptSpread.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudAcceptSpread.Name = "nudAcceptSpread";
            this.nudAcceptSpread.NeedToResetValueWhenTextEmpty = true;
            this.nudAcceptSpread.Size = new System.Drawing.Size(55, 19);
            this.nudAcceptSpread.TabIndex = 68;
            this.nudAcceptSpread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudAcceptSpread
            // 
            this.nudAcceptSpread.Minimum = decimal.One;
            this.nudAcceptSpread.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudAcceptSpread.Location = new System.Drawing.Point(82, 3);
            this.nudAcceptSpread.Name = "nudAcceptSpread";
            this.nudAcceptSpread.NeedToResetValueWhenTextEmpty = true;
            this.nudAcceptSpread.Size = new System.Drawing.Size(57, 19);
            this.nudAcceptSpread.TabIndex = 9;
            this.nudAcceptSpread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAcceptSpread.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.nudAcceptSpread.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUnknown_KeyPress);
            // 
            // acceptSpreadClearButton
            // 
            this.acceptSpreadClearButton.BackColor = System.Drawing.Color.Transparent;
            this.acceptSpreadClearButton.Location = new System.Drawing.Point(145, 1);
            this.acceptSpreadClearButton.GradientTop = System.Drawing.Color.FromArgb(247, 247, 247);
            this.acceptSpreadClearButton.GradientBottom = System.Drawing.Color.FromArgb(217, 216, 216);
            this.acceptSpreadClearButton.Margin = new System.Windows.Forms.Padding(0, -2, 0, 0);
            this.acceptSpreadClearButton.MinimumSize = new System.Drawing.Size(54, 21);
            this.acceptSpreadClearButton.Name = "acceptSpreadClearButton";
            this.acceptSpreadClearButton.Size = new System.Drawing.Size(54, 21);
            this.acceptSpreadClearButton.TabIndex = 18;
            this.acceptSpreadClearButton.Text = "クリア";
            this.acceptSpreadClearButton.UseVisualStyleBackColor = true;
            this.acceptSpreadClearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // lblAcceptSpread
            // 
            this.lblAcceptSpread.AutoSize = true;
            this.lblAcceptSpread.Location = new System.Drawing.Point(3, 3);
            this.lblAcceptSpread.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lblAcceptSpread.Name = "lblAcceptSpread";
            this.lblAcceptSpread.Size = new System.Drawing.Size(28, 11);
            this.lblAcceptSpread.TabIndex = 6;
            this.lblAcceptSpread.Text = "スプレッド";
            // 
            // tlStreaming
            // 
            this.tlStreaming.Controls.Add(this.ctr_Streaming);
            this.tlStreaming.Location = new System.Drawing.Point(1, 118);
            this.tlStreaming.Margin = new System.Windows.Forms.Padding(3, 1, 10, 1);
            this.tlStreaming.MinimumSize = new System.Drawing.Size(260, 60);
            this.tlStreaming.Name = "tlStreaming";
            this.tlStreaming.Size = new System.Drawing.Size(260, 60);
            this.tlStreaming.TabIndex = 4;
            // 
            // pnCloseButton
            // 
            this.pnCloseButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnCloseButton.Controls.Add(this.closeButton);
            this.pnCloseButton.Location = new System.Drawing.Point(1, 118);
            this.pnCloseButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.pnCloseButton.Name = "tlClosebut";
            this.pnCloseButton.Size = new System.Drawing.Size(260, 25);
            this.pnCloseButton.MinimumSize = new System.Drawing.Size(260, 25);
            this.pnCloseButton.TabIndex = 4;
            // 
            // tlGrid
            // 
            this.tlGrid.ColumnCount = 3;
            this.tlGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlGrid.Location = new System.Drawing.Point(1, 185);
            this.tlGrid.Margin = new System.Windows.Forms.Padding(4, 0, 1, 3);
            this.tlGrid.MinimumSize = new System.Drawing.Size(255, 112);
            this.tlGrid.Name = "tlGrid";
            this.tlGrid.RowCount = 5;
            this.tlGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlGrid.Size = new System.Drawing.Size(255, 112);
            this.tlGrid.Padding = new System.Windows.Forms.Padding(1);
            this.tlGrid.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.tlGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.tlGrid_Paint);
            this.tlGrid.TabIndex = 5;
            // 
            // tlEvalutionProfit
            // 
            this.tlEvalutionProfit.ColumnCount = 2;
            this.tlEvalutionProfit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlEvalutionProfit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlEvalutionProfit.Controls.Add(this.totalPanelBar, 1, 0);
            this.tlEvalutionProfit.Controls.Add(this.evaluatedProfitLossPanelBar, 0, 0);
            this.tlEvalutionProfit.Location = new System.Drawing.Point(3, 304);
            this.tlEvalutionProfit.Margin = new System.Windows.Forms.Padding(3, 1, 1, 3);
            this.tlEvalutionProfit.MinimumSize = new System.Drawing.Size(250, 30);
            this.tlEvalutionProfit.Name = "tlEvalutionProfit";
            this.tlEvalutionProfit.RowCount = 1;
            this.tlEvalutionProfit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlEvalutionProfit.Size = new System.Drawing.Size(250, 30);
            this.tlEvalutionProfit.TabIndex = 6;
            // 
            // totalPanelBar
            // 
            this.totalPanelBar.BackColor = System.Drawing.Color.Transparent;
            this.totalPanelBar.Controls.Add(this.totalLabel);
            this.totalPanelBar.Location = new System.Drawing.Point(0, 3);
            this.totalPanelBar.Name = "totalPanelBar";
            this.totalPanelBar.Selected = false;
            this.totalPanelBar.Size = new System.Drawing.Size(145, 27);
            this.totalPanelBar.MinimumSize = new System.Drawing.Size(145, 27);
            this.totalPanelBar.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.totalPanelBar.TabIndex = 6;
            // 
            // totalLabel
            // 
            this.totalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalLabel.Location = new System.Drawing.Point(0, 0);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(128, 24);
            this.totalLabel.TabIndex = 0;
            this.totalLabel.Text = "評価損益計";
            this.totalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // evaluatedProfitLossPanelBar
            // 
            this.evaluatedProfitLossPanelBar.BackColor = System.Drawing.Color.Transparent;
            this.evaluatedProfitLossPanelBar.Controls.Add(this.evaluatedProfitLossLabel);
            this.evaluatedProfitLossPanelBar.Location = new System.Drawing.Point(0, 3);
            this.evaluatedProfitLossPanelBar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.evaluatedProfitLossPanelBar.Name = "evaluatedProfitLossPanelBar";
            this.evaluatedProfitLossPanelBar.Selected = false;
            this.evaluatedProfitLossPanelBar.Size = new System.Drawing.Size(95, 27);
            this.evaluatedProfitLossPanelBar.MinimumSize = new System.Drawing.Size(95, 27);
            this.evaluatedProfitLossPanelBar.TabIndex = 4;
            // 
            // evaluatedProfitLossLabel
            // 
            this.evaluatedProfitLossLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evaluatedProfitLossLabel.Location = new System.Drawing.Point(0, 0);
            this.evaluatedProfitLossLabel.Name = "evaluatedProfitLossLabel";
            this.evaluatedProfitLossLabel.Size = new System.Drawing.Size(86, 24);
            this.evaluatedProfitLossLabel.TabIndex = 0;
            this.evaluatedProfitLossLabel.Text = "評価損益";
            this.evaluatedProfitLossLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chxShowConfirmDoten
            // 
            this.chxShowConfirmDoten.AutoSize = false;
            this.chxShowConfirmDoten.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.chxShowConfirmDoten.Location = new System.Drawing.Point(3, 337);
            this.chxShowConfirmDoten.MinimumSize = new System.Drawing.Size(157, 16);
            this.chxShowConfirmDoten.Name = "chxShowConfirmDoten";
            this.chxShowConfirmDoten.Size = new System.Drawing.Size(157, 16);
            this.chxShowConfirmDoten.TabIndex = 7;
            this.chxShowConfirmDoten.Text = "注文の直前に気配値を表示する";
            this.chxShowConfirmDoten.UseVisualStyleBackColor = true;
            // 
            // tlDoten
            // 
            this.tlDoten.ColumnCount = 2;
            this.tlDoten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlDoten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlDoten.Controls.Add(this.btnBuyDoten, 0, 0);
            this.tlDoten.Controls.Add(this.btnSellDoten, 0, 0);
            this.tlDoten.Location = new System.Drawing.Point(1, 357);
            this.tlDoten.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tlDoten.MinimumSize = new System.Drawing.Size(260, 26);
            this.tlDoten.Name = "tlDoten";
            this.tlDoten.RowCount = 1;
            this.tlDoten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlDoten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlDoten.Size = new System.Drawing.Size(260, 26);
            this.tlDoten.TabIndex = 8;
            // 
            // btnBuyDoten
            // 
            this.btnBuyDoten.BackColor = System.Drawing.Color.Yellow;
            this.btnBuyDoten.Enabled = false;
            this.btnBuyDoten.FlatAppearance.BorderSize = 0;
            this.btnBuyDoten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyDoten.Location = new System.Drawing.Point(138, 1);
            this.btnBuyDoten.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnBuyDoten.MinimumSize = new System.Drawing.Size(122, 21);
            this.btnBuyDoten.Name = "btnBuyDoten";
            this.btnBuyDoten.Size = new System.Drawing.Size(122, 21);
            this.btnBuyDoten.TabIndex = 4;
            this.btnBuyDoten.Text = "買";
            this.btnBuyDoten.UseVisualStyleBackColor = true;
            // 
            // btnSellDoten
            // 
            this.btnSellDoten.BackColor = System.Drawing.Color.Yellow;
            this.btnSellDoten.Enabled = false;
            this.btnSellDoten.FlatAppearance.BorderSize = 0;
            this.btnSellDoten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSellDoten.Location = new System.Drawing.Point(8, 1);
            this.btnSellDoten.Margin = new System.Windows.Forms.Padding(8, 1, 3, 1);
            this.btnSellDoten.MinimumSize = new System.Drawing.Size(122, 21);
            this.btnSellDoten.Name = "btnSellDoten";
            this.btnSellDoten.Size = new System.Drawing.Size(122, 21);
            this.btnSellDoten.TabIndex = 3;
            this.btnSellDoten.Text = "売";
            this.btnSellDoten.UseVisualStyleBackColor = true;
            // 
            // confirmCurrencyDisplayedCheckBox
            // 
            this.confirmCurrencyDisplayedCheckBox.AutoSize = false;
            this.confirmCurrencyDisplayedCheckBox.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.confirmCurrencyDisplayedCheckBox.Location = new System.Drawing.Point(3, 387);
            this.confirmCurrencyDisplayedCheckBox.MinimumSize = new System.Drawing.Size(164, 16);
            this.confirmCurrencyDisplayedCheckBox.Name = "confirmCurrencyDisplayedCheckBox";
            this.confirmCurrencyDisplayedCheckBox.Size = new System.Drawing.Size(164, 16);
            this.confirmCurrencyDisplayedCheckBox.TabIndex = 8;
            this.confirmCurrencyDisplayedCheckBox.Text = "エラーの直前に気配値を表示する";
            this.confirmCurrencyDisplayedCheckBox.UseVisualStyleBackColor = true;
            // 
            // tlCloseOrder
            // 
            this.tlCloseOrder.ColumnCount = 3;
            this.tlCloseOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlCloseOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlCloseOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlCloseOrder.Controls.Add(this.btnBuySettleOrder, 2, 0);
            this.tlCloseOrder.Controls.Add(this.btnAllSettleOrder, 1, 0);
            this.tlCloseOrder.Controls.Add(this.btnSellSettleOrder, 0, 0);
            this.tlCloseOrder.Location = new System.Drawing.Point(1, 407);
            this.tlCloseOrder.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tlCloseOrder.MinimumSize = new System.Drawing.Size(260, 30);
            this.tlCloseOrder.Name = "tlCloseOrder";
            this.tlCloseOrder.RowCount = 1;
            this.tlCloseOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlCloseOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlCloseOrder.Size = new System.Drawing.Size(260, 30);
            this.tlCloseOrder.TabIndex = 9;
            // 
            // btnBuySettleOrder
            // 
            this.btnBuySettleOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBuySettleOrder.Location = new System.Drawing.Point(183, 3);
            this.btnBuySettleOrder.MinimumSize = new System.Drawing.Size(80, 18);
            this.btnBuySettleOrder.Name = "btnBuySettleOrder";
            this.btnBuySettleOrder.Size = new System.Drawing.Size(84, 18);
            this.btnBuySettleOrder.TabIndex = 5;
            this.btnBuySettleOrder.Text = "買決済";
            this.btnBuySettleOrder.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnBuySettleOrder.UseVisualStyleBackColor = true;
            // 
            // btnAllSettleOrder
            // 
            this.btnAllSettleOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllSettleOrder.Location = new System.Drawing.Point(93, 3);
            this.btnAllSettleOrder.MinimumSize = new System.Drawing.Size(80, 18);
            this.btnAllSettleOrder.Name = "btnAllSettleOrder";
            this.btnAllSettleOrder.Size = new System.Drawing.Size(84, 18);
            this.btnAllSettleOrder.TabIndex = 4;
            this.btnAllSettleOrder.Text = "全決済";
            this.btnAllSettleOrder.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnAllSettleOrder.UseVisualStyleBackColor = true;
            this.btnAllSettleOrder.Click += new System.EventHandler(this.btnAllSettleOrder_Click);
            // 
            // btnSellSettleOrder
            // 
            this.btnSellSettleOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSellSettleOrder.Location = new System.Drawing.Point(3, 3);
            this.btnSellSettleOrder.MinimumSize = new System.Drawing.Size(80, 18);
            this.btnSellSettleOrder.Name = "btnSellSettleOrder";
            this.btnSellSettleOrder.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnSellSettleOrder.Size = new System.Drawing.Size(84, 18);
            this.btnSellSettleOrder.TabIndex = 2;
            this.btnSellSettleOrder.Text = "売決済";
            this.btnSellSettleOrder.UseVisualStyleBackColor = true;
            // 
            // isShowPipAreaCheckBox
            // 
            this.isShowPipAreaCheckBox.AutoSize = false;
            this.isShowPipAreaCheckBox.Checked = true;
            this.isShowPipAreaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isShowPipAreaCheckBox.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.isShowPipAreaCheckBox.Location = new System.Drawing.Point(3, 441);
            this.isShowPipAreaCheckBox.MinimumSize = new System.Drawing.Size(203, 16);
            this.isShowPipAreaCheckBox.Name = "isShowPipAreaCheckBox";
            this.isShowPipAreaCheckBox.Size = new System.Drawing.Size(203, 16);
            this.isShowPipAreaCheckBox.TabIndex = 22;
            this.isShowPipAreaCheckBox.Text = "逆指・決済逆指・IFD・OCOを表示する";
            this.isShowPipAreaCheckBox.UseVisualStyleBackColor = true;
            this.isShowPipAreaCheckBox.Margin = new System.Windows.Forms.Padding(3);
            this.isShowPipAreaCheckBox.CheckedChanged += new System.EventHandler(this.isShowPipAreaCheckBox_CheckedChanged);
            // 
            // limitGroupBox
            // 
            this.limitGroupBox.Controls.Add(this.limitCheckBox);
            this.limitGroupBox.Controls.Add(this.flEmtpLimit);
            this.limitGroupBox.Controls.Add(this.limitNumClear);
            this.limitGroupBox.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.limitGroupBox.Location = new System.Drawing.Point(1, 1);
            this.limitGroupBox.Margin = new System.Windows.Forms.Padding(1);
            this.limitGroupBox.MinimumSize = new System.Drawing.Size(120, 65);
            this.limitGroupBox.Name = "limitGroupBox";
            this.limitGroupBox.Size = new System.Drawing.Size(120, 65);
            this.limitGroupBox.TabIndex = 2;
            this.limitGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // limitCheckBox
            // 
            this.limitCheckBox.AutoSize = false;
            this.limitCheckBox.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.limitCheckBox.Location = new System.Drawing.Point(3, 3);
            this.limitCheckBox.Name = "limitCheckBox";
            this.limitCheckBox.Size = new System.Drawing.Size(44, 16);
            this.limitCheckBox.TabIndex = 1;
            this.limitCheckBox.Text = "逆指";
            this.limitCheckBox.UseVisualStyleBackColor = true;
            // 
            // flEmtpLimit
            // 
            this.flEmtpLimit.AutoSize = false;
            this.flStopTrail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flEmtpLimit.Location = new System.Drawing.Point(1, 25);
            this.flEmtpLimit.Margin = new System.Windows.Forms.Padding(1, 1, 3, 0);
            this.flEmtpLimit.Name = "flEmtpLimit";
            this.flEmtpLimit.Size = new System.Drawing.Size(102, 37);
            this.flEmtpLimit.TabIndex = 6;
            // 
            // limitNumClear
            // 
            this.limitNumClear.ColumnCount = 2;
            this.limitNumClear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.limitNumClear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.limitNumClear.Controls.Add(this.limitClearButton, 1, 0);
            this.limitNumClear.Controls.Add(this.limitNumGroup, 0, 0);
            this.limitNumClear.Location = new System.Drawing.Point(3, 1);
            this.limitNumClear.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.limitNumClear.Name = "limitNumClear";
            this.limitNumClear.RowCount = 1;
            this.limitNumClear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.limitNumClear.Size = new System.Drawing.Size(114, 24);
            this.limitNumClear.TabIndex = 2;
            // 
            // limitClearButton
            // 
            this.limitClearButton.BackColor = System.Drawing.Color.Transparent;
            this.limitClearButton.Location = new System.Drawing.Point(59, 1);
            this.limitClearButton.GradientTop = System.Drawing.Color.FromArgb(247, 247, 247);
            this.limitClearButton.GradientBottom = System.Drawing.Color.FromArgb(217, 216, 216);
            this.limitClearButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 1);
            this.limitClearButton.MinimumSize = new System.Drawing.Size(54, 18);
            this.limitClearButton.Name = "limitClearButton";
            this.limitClearButton.Size = new System.Drawing.Size(54, 18);
            this.limitClearButton.TabIndex = 3;
            this.limitClearButton.Text = "クリア";
            this.limitClearButton.UseVisualStyleBackColor = true;
            this.limitClearButton.Click += new System.EventHandler(this.btnValue_Click);
            // 
            // limitNumGroup
            // 
            this.limitNumGroup.Controls.Add(this.limitNumbericUpDown);
            this.limitNumGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.limitNumGroup.Location = new System.Drawing.Point(1, 1);
            this.limitNumGroup.Margin = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.limitNumGroup.MinimumSize = new System.Drawing.Size(55, 22);
            this.limitNumGroup.Name = "limitNumGroup";
            this.limitNumGroup.Size = new System.Drawing.Size(55, 22);
            this.limitNumGroup.TabIndex = 6;
            // 
            // limitNumbericUpDown
            // 
            this.limitNumbericUpDown.AutoSize = false;
            this.limitNumbericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.limitNumbericUpDown.DecimalPlaceFormat = 0;
            this.limitNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.limitNumbericUpDown.Location = new System.Drawing.Point(0, 0);
            this.limitNumbericUpDown.Margin = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.limitNumbericUpDown.MinimumSize = new System.Drawing.Size(55, 24);
            this.limitNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.limitNumbericUpDown.Name = "limitNumbericUpDown";
            this.limitNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.limitNumbericUpDown.Size = new System.Drawing.Size(55, 24);
            this.limitNumbericUpDown.TabIndex = 3;
            this.limitNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tlPipArea
            // 
            this.tlPipArea.ColumnCount = 2;
            this.tlPipArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPipArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPipArea.Controls.Add(this.limitGroupBox, 0, 0);
            this.tlPipArea.Controls.Add(this.stop_trailGroupBox, 1, 0);
            this.tlPipArea.Location = new System.Drawing.Point(0, 0);
            this.tlPipArea.MinimumSize = new System.Drawing.Size(258, 78);
            this.tlPipArea.Name = "tlPipArea";
            this.tlPipArea.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tlPipArea.RowCount = 1;
            this.tlPipArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPipArea.Size = new System.Drawing.Size(258, 78);
            this.tlPipArea.TabIndex = 3;
            // 
            // stop_trailGroupBox
            // 
            this.stop_trailGroupBox.Controls.Add(this.stop_trailCheckBox);
            this.stop_trailGroupBox.Controls.Add(this.flStopTrail);
            this.stop_trailGroupBox.Controls.Add(this.stopTrailNumClear);
            this.stop_trailGroupBox.Location = new System.Drawing.Point(125, 1);
            this.stop_trailGroupBox.Margin = new System.Windows.Forms.Padding(1);
            this.stop_trailGroupBox.MinimumSize = new System.Drawing.Size(120, 65);
            this.stop_trailGroupBox.Name = "stop_trailGroupBox";
            this.stop_trailGroupBox.Size = new System.Drawing.Size(120, 65);
            this.stop_trailGroupBox.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.stop_trailGroupBox.TabIndex = 3;
            this.stop_trailGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // stop_trailCheckBox
            // 
            this.stop_trailCheckBox.AutoSize = false;
            this.stop_trailCheckBox.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.stop_trailCheckBox.Location = new System.Drawing.Point(3, 3);
            this.stop_trailCheckBox.Name = "stop_trailCheckBox";
            this.stop_trailCheckBox.Size = new System.Drawing.Size(105, 16);
            this.stop_trailCheckBox.TabIndex = 1;
            this.stop_trailCheckBox.Text = "StopLoss/Trail";
            this.stop_trailCheckBox.UseVisualStyleBackColor = true;
            // 
            // flStopTrail
            // 
            this.flStopTrail.AutoSize = false;
            this.flStopTrail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flStopTrail.Controls.Add(this.stopLossRadButton);
            this.flStopTrail.Controls.Add(this.trailRadButton);
            this.flStopTrail.Controls.Add(this.radBidAskStop);
            this.flStopTrail.Location = new System.Drawing.Point(1, 25);
            this.flStopTrail.Margin = new System.Windows.Forms.Padding(1, 1, 3, 0);
            this.flStopTrail.Name = "flStopTrail";
            this.flStopTrail.Size = new System.Drawing.Size(102, 37);
            this.flStopTrail.TabIndex = 6;
            // 
            // stopLossRadButton
            // 
            this.stopLossRadButton.AutoSize = true;
            this.stopLossRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.stopLossRadButton.Location = new System.Drawing.Point(3, 0);
            this.stopLossRadButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.stopLossRadButton.Name = "stopLossRadButton";
            this.stopLossRadButton.Size = new System.Drawing.Size(47, 16);
            this.stopLossRadButton.TabIndex = 1;
            this.stopLossRadButton.TabStop = true;
            this.stopLossRadButton.Text = "StopLoss";
            this.stopLossRadButton.UseVisualStyleBackColor = true;
            this.stopLossRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // trailRadButton
            // 
            this.trailRadButton.AutoSize = true;
            this.trailRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.trailRadButton.Location = new System.Drawing.Point(56, 0);
            this.trailRadButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.trailRadButton.Name = "trailRadButton";
            this.trailRadButton.Size = new System.Drawing.Size(46, 16);
            this.trailRadButton.TabIndex = 2;
            this.trailRadButton.TabStop = true;
            this.trailRadButton.Text = "トレード";
            this.trailRadButton.UseVisualStyleBackColor = true;
            this.trailRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // radBidAskStop
            // 
            this.radBidAskStop.AutoSize = true;
            this.radBidAskStop.Location = new System.Drawing.Point(3, 16);
            this.radBidAskStop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.radBidAskStop.Name = "radBidAskStop";
            this.radBidAskStop.Size = new System.Drawing.Size(46, 16);
            this.radBidAskStop.TabIndex = 3;
            this.radBidAskStop.TabStop = true;
            this.radBidAskStop.Text = "トレード";
            this.radBidAskStop.UseVisualStyleBackColor = true;
            this.radBidAskStop.Visible = false;
            this.radBidAskStop.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // stopTrailNumClear
            // 
            this.stopTrailNumClear.ColumnCount = 2;
            this.stopTrailNumClear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.stopTrailNumClear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.stopTrailNumClear.Controls.Add(this.stop_trailClearButton, 1, 0);
            this.stopTrailNumClear.Controls.Add(this.stopTrailNumGroup, 0, 0);
            this.stopTrailNumClear.Location = new System.Drawing.Point(3, 1);
            this.stopTrailNumClear.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.stopTrailNumClear.Name = "stopTrailNumClear";
            this.stopTrailNumClear.RowCount = 1;
            this.stopTrailNumClear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.stopTrailNumClear.Size = new System.Drawing.Size(114, 22);
            this.stopTrailNumClear.TabIndex = 4;
            // 
            // stop_trailClearButton
            // 
            this.stop_trailClearButton.BackColor = System.Drawing.Color.Transparent;
            this.stop_trailClearButton.GradientTop = System.Drawing.Color.FromArgb(247, 247, 247);
            this.stop_trailClearButton.GradientBottom = System.Drawing.Color.FromArgb(217, 216, 216);
            this.stop_trailClearButton.Location = new System.Drawing.Point(59, 2);
            this.stop_trailClearButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 1);
            this.stop_trailClearButton.Name = "stop_trailClearButton";
            this.stop_trailClearButton.Size = new System.Drawing.Size(54, 18);
            this.stop_trailClearButton.TabIndex = 3;
            this.stop_trailClearButton.Text = "クリア";
            this.stop_trailClearButton.UseVisualStyleBackColor = true;
            this.stop_trailClearButton.Click += new System.EventHandler(this.btnValue_Click);
            // 
            // stopTrailNumGroup
            // 
            this.stopTrailNumGroup.Controls.Add(this.stoplossNumbericUpDown);
            this.stopTrailNumGroup.Controls.Add(this.trailNumbericUpDown);
            this.stopTrailNumGroup.Location = new System.Drawing.Point(1, 1);
            this.stopTrailNumGroup.Margin = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.stopTrailNumGroup.MinimumSize = new System.Drawing.Size(55, 22);
            this.stopTrailNumGroup.Name = "stopTrailNumGroup";
            this.stopTrailNumGroup.Size = new System.Drawing.Size(55, 22);
            this.stopTrailNumGroup.TabIndex = 6;
            // 
            // trailNumbericUpDown
            // 
            this.trailNumbericUpDown.AutoSize = false;
            this.trailNumbericUpDown.DecimalPlaceFormat = 0;
            this.trailNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.trailNumbericUpDown.Location = new System.Drawing.Point(0, 0);
            this.trailNumbericUpDown.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.trailNumbericUpDown.MinimumSize = new System.Drawing.Size(55, 24);
            this.trailNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.trailNumbericUpDown.Name = "trailNumbericUpDown";
            this.trailNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.trailNumbericUpDown.Size = new System.Drawing.Size(55, 24);
            this.trailNumbericUpDown.TabIndex = 3;
            this.trailNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.trailNumbericUpDown.Visible = false;
            // 
            // stoplossNumbericUpDown
            // 
            this.stoplossNumbericUpDown.AutoSize = false;
            this.stoplossNumbericUpDown.DecimalPlaceFormat = 0;
            this.stoplossNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.stoplossNumbericUpDown.Location = new System.Drawing.Point(0, 0);
            this.stoplossNumbericUpDown.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.stoplossNumbericUpDown.Name = "stoplossNumbericUpDown";
            this.stoplossNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.stoplossNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.stoplossNumbericUpDown.Size = new System.Drawing.Size(55, 24);
            this.stoplossNumbericUpDown.TabIndex = 3;
            this.stoplossNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.GradientTop = System.Drawing.Color.FromArgb(247, 247, 247);
            this.closeButton.GradientBottom = System.Drawing.Color.FromArgb(217, 216, 216);
            this.closeButton.Location = new System.Drawing.Point(98, 2);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 21);
            this.closeButton.TabIndex = 24;
            this.closeButton.Text = "戻る";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // contextMenuStripLot
            // 
            this.contextMenuStripLot.BackColor = System.Drawing.Color.White;
            this.contextMenuStripLot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.contextMenuStripLot.DropShadowEnabled = false;
            this.contextMenuStripLot.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripLot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12});
            this.contextMenuStripLot.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.contextMenuStripLot.Name = "contextMenuStripLot";
            this.contextMenuStripLot.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStripLot.ShowImageMargin = false;
            this.contextMenuStripLot.Size = new System.Drawing.Size(78, 146);
            this.contextMenuStripLot.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripLot_ItemClicked);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.AutoSize = false;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem7.Text = "訂正";
            this.toolStripMenuItem7.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(77, 24);
            this.toolStripMenuItem8.Text = "1000";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(77, 24);
            this.toolStripMenuItem9.Text = "2000";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(77, 24);
            this.toolStripMenuItem10.Text = "3000";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(77, 24);
            this.toolStripMenuItem11.Text = "買";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(77, 24);
            this.toolStripMenuItem12.Text = "売";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lotUnitLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbLotNumber, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(73, 29);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(73, 29);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tableLayoutPanel1.TabIndex = 21;
            // 
            // lotUnitLabel
            // 
            this.lotUnitLabel.AutoSize = true;
            this.lotUnitLabel.Location = new System.Drawing.Point(3, 14);
            this.lotUnitLabel.Name = "lotUnitLabel";
            this.lotUnitLabel.Size = new System.Drawing.Size(46, 13);
            this.lotUnitLabel.TabIndex = 7;
            this.lotUnitLabel.Text = "通貨(数量)";
            this.lotUnitLabel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            // 
            // HRSFX067000
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(270, 600);
            this.Controls.Add(this.pnCloseButton);
            this.Controls.Add(this.flMainContainer);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(300, 654);
            this.LocationForShowDialog = new System.Drawing.Point(19, 19);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MinimumSize = new System.Drawing.Size(300, 100);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "HRSFX067000";
            this.Text = "HRSFX067000";
            this.flMainContainer.ResumeLayout(false);
            this.flMainContainer.PerformLayout();
            this.tlCurrency.ResumeLayout(false);
            this.tlCurrency.PerformLayout();
            this.tlPossibleLot.ResumeLayout(false);
            this.tlPossibleLot.PerformLayout();
            this.tlLotCross.ResumeLayout(false);
            this.tlLotCross.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tlAccepSpread.ResumeLayout(false);
            this.tlAccepSpread.PerformLayout();
            this.tlEvalutionProfit.ResumeLayout(false);
            this.totalPanelBar.ResumeLayout(false);
            this.evaluatedProfitLossPanelBar.ResumeLayout(false);
            this.tlDoten.ResumeLayout(false);
            this.tlCloseOrder.ResumeLayout(false);
            this.tlPipArea.ResumeLayout(false);
            this.contextMenuStripLot.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
