namespace Penguin.Forms
{
	public partial class HRSFX067002 : OrderForm, Penguin.AppCode.Interface.IQuickOrder
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX067002));
			this.flMainContainer = new Penguin.Controls.CustomControl.CustomFlowPanel();
			this.tlCurrency = new System.Windows.Forms.TableLayoutPanel();
			this.cbCPLinkWithImage = new Penguin.Controls.CustomControl.LinkCombobox();
			this.currencyPairComboBox = new Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox();
			this.lbCrossOrder = new System.Windows.Forms.Label();
			this.crossOrderYesRadButton = new Penguin.Controls.CustomRadiobutton();
			this.crossOrderNoneRadButton = new Penguin.Controls.CustomRadiobutton();
			this.tlPossibleLot = new System.Windows.Forms.TableLayoutPanel();
			this.lblPossibleLotTitle = new System.Windows.Forms.Label();
			this.lblPossibleLotExplain = new System.Windows.Forms.Label();
			this.btnPossibleLot = new Penguin.Controls.Components.ResizablePCButton();
			this.tlLotCross = new System.Windows.Forms.TableLayoutPanel();
			this.lbPermissible = new System.Windows.Forms.Label();
			this.tlLotLabel = new System.Windows.Forms.TableLayoutPanel();
			this.lotUnitLabel = new System.Windows.Forms.Label();
			this.lbLotNumber = new System.Windows.Forms.Label();
			this.btnLotChooser = new Penguin.Controls.Components.PCCircleButton();
			this.lotNumberNUpDown = new Penguin.Controls.Components.PCNumericUpDown();
			this.lot1Button = new Penguin.Controls.Components.ResizablePCButton();
			this.lot2Button = new Penguin.Controls.Components.ResizablePCButton();
			this.lot3Button = new Penguin.Controls.Components.ResizablePCButton();
			this.lot4Button = new Penguin.Controls.Components.ResizablePCButton();
			this.slipAddButton = new Penguin.Controls.Components.ResizablePCButton();
			this.slipSubButton = new Penguin.Controls.Components.ResizablePCButton();
			this.slipClearButton = new Penguin.Controls.Components.ResizablePCButton();
			this.allowedSlipNUpDown = new Penguin.Controls.Components.PCNumericUpDown();
			this.tlAccepSpread = new System.Windows.Forms.TableLayoutPanel();
			this.nudAcceptSpread = new Penguin.Controls.Components.PCNumericUpDown();
			this.lblAcceptSpread = new System.Windows.Forms.Label();
			this.acceptSpreadAddButton = new Penguin.Controls.Components.ResizablePCButton();
			this.acceptSpreadSubButton = new Penguin.Controls.Components.ResizablePCButton();
			this.acceptSpreadClearButton = new Penguin.Controls.Components.ResizablePCButton();
			this.tlStreaming = new Penguin.Controls.CustomControl.CustomPanel();
			this.ctr_Streaming = new Penguin.Controls.HRSFX067000.StreamingResizable(this);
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
			this.btnSellSettleOrder = new Penguin.Controls.Components.ResizablePCButton();
			this.btnAllSettleOrder = new Penguin.Controls.Components.ResizablePCButton();
			this.isShowPipAreaCheckBox = new Penguin.Controls.CustomCheckbox();
			this.tlPipArea = new System.Windows.Forms.TableLayoutPanel();
			this.limitGroupBox = new System.Windows.Forms.FlowLayoutPanel();
			this.limitCheckBox = new Penguin.Controls.CustomCheckbox();
			this.flEmtpLimit = new System.Windows.Forms.FlowLayoutPanel();
			this.limitNumClear = new System.Windows.Forms.TableLayoutPanel();
			this.limitClearButton = new Penguin.Controls.Components.ResizablePCButton();
			this.limitNumGroup = new Penguin.Controls.CustomControl.CustomPanel();
			this.limitNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
			this.stop_trailGroupBox = new System.Windows.Forms.FlowLayoutPanel();
			this.stop_trailCheckBox = new Penguin.Controls.CustomCheckbox();
			this.flStopTrail = new System.Windows.Forms.FlowLayoutPanel();
			this.stopLossRadButton = new Penguin.Controls.CustomRadiobutton();
			this.trailRadButton = new Penguin.Controls.CustomRadiobutton();
			this.radBidAskStop = new System.Windows.Forms.RadioButton();
			this.stopTrailNumClear = new System.Windows.Forms.TableLayoutPanel();
			this.stop_trailClearButton = new Penguin.Controls.Components.ResizablePCButton();
			this.stopTrailNumGroup = new Penguin.Controls.CustomControl.CustomPanel();
			this.stoplossNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
			this.trailNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
			this.pnCloseButton = new Penguin.Controls.CustomControl.CustomPanel();
			this.closeButton = new Penguin.Controls.Components.ResizablePCButton();
			this.limitAddButton = new Penguin.Controls.Components.ResizablePCButton();
			this.limitSubButton = new Penguin.Controls.Components.ResizablePCButton();
			this.trailAddButton = new Penguin.Controls.Components.ResizablePCButton();
			this.trailSubButton = new Penguin.Controls.Components.ResizablePCButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenuStripLot = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
			this.flMainContainer.SuspendLayout();
			this.tlCurrency.SuspendLayout();
			this.tlPossibleLot.SuspendLayout();
			this.tlLotCross.SuspendLayout();
			this.tlLotLabel.SuspendLayout();
			this.tlAccepSpread.SuspendLayout();
			this.tlEvalutionProfit.SuspendLayout();
			this.totalPanelBar.SuspendLayout();
			this.evaluatedProfitLossPanelBar.SuspendLayout();
			this.tlDoten.SuspendLayout();
			this.tlCloseOrder.SuspendLayout();
			this.tlPipArea.SuspendLayout();
			this.limitGroupBox.SuspendLayout();
			this.limitNumClear.SuspendLayout();
			this.limitNumGroup.SuspendLayout();
			this.stop_trailGroupBox.SuspendLayout();
			this.flStopTrail.SuspendLayout();
			this.stopTrailNumClear.SuspendLayout();
			this.stopTrailNumGroup.SuspendLayout();
			this.pnCloseButton.SuspendLayout();
			this.SuspendLayout();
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
			this.contextMenuStripLot.Name = "contextMenuStrip1";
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
			this.toolStripMenuItem7.Text = "-";
			this.toolStripMenuItem7.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;

			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(77, 24);
			this.toolStripMenuItem8.Text = "0.01";
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(77, 24);
			this.toolStripMenuItem9.Text = "0.1";
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(77, 24);
			this.toolStripMenuItem10.Text = "10";
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(77, 24);
			this.toolStripMenuItem11.Text = "100";
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(77, 24);
			this.toolStripMenuItem12.Text = "1000";
			// 
			// flMainContainer
			// 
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
			this.flMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flMainContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flMainContainer.Location = new System.Drawing.Point(0, 0);
			this.flMainContainer.Name = "flMainContainer";
			this.flMainContainer.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.flMainContainer.Size = new System.Drawing.Size(305, 686);
			this.flMainContainer.TabIndex = 1;
			this.flMainContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.flMainContainer_Paint);
			// 
			// tlCurrency
			// 
			this.tlCurrency.ColumnCount = 5;
			this.tlCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
			this.tlCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlCurrency.Controls.Add(this.cbCPLinkWithImage, 0, 0);
			this.tlCurrency.Controls.Add(this.currencyPairComboBox, 0, 0);
			this.tlCurrency.Controls.Add(this.lbCrossOrder, 2, 0);
			this.tlCurrency.Controls.Add(this.crossOrderYesRadButton, 3, 0);
			this.tlCurrency.Controls.Add(this.crossOrderNoneRadButton, 4, 0);
			this.tlCurrency.Location = new System.Drawing.Point(3, 3);
			this.tlCurrency.Margin = new System.Windows.Forms.Padding(0);
			this.tlCurrency.MinimumSize = new System.Drawing.Size(292, 26);
			this.tlCurrency.Name = "tlCurrency";
			this.tlCurrency.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.tlCurrency.RowCount = 1;
			this.tlCurrency.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlCurrency.Size = new System.Drawing.Size(292, 26);
			this.tlCurrency.TabIndex = 0;
			// 
			// cbCPLinkWithImage
			// 
			this.cbCPLinkWithImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCPLinkWithImage.FormattingEnabled = true;
			this.cbCPLinkWithImage.IntegralHeight = false;
			this.cbCPLinkWithImage.Location = new System.Drawing.Point(1, 1);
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
			this.currencyPairComboBox.DropSize = new System.Drawing.Size(121, 106);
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
			this.lbCrossOrder.Location = new System.Drawing.Point(162, 6);
			this.lbCrossOrder.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
			this.lbCrossOrder.Name = "lbCrossOrder";
			this.lbCrossOrder.Size = new System.Drawing.Size(30, 17);
			this.lbCrossOrder.TabIndex = 3;
			this.lbCrossOrder.Text = "総当";
			// 
			// crossOrderYesRadButton
			// 
			this.crossOrderYesRadButton.AutoSize = true;
			this.crossOrderYesRadButton.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.crossOrderYesRadButton.Location = new System.Drawing.Point(209, 6);
			this.crossOrderYesRadButton.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
			this.crossOrderYesRadButton.MinimumSize = new System.Drawing.Size(39, 13);
			this.crossOrderYesRadButton.Name = "crossOrderYesRadButton";
			this.crossOrderYesRadButton.Size = new System.Drawing.Size(43, 13);
			this.crossOrderYesRadButton.TabIndex = 4;
			this.crossOrderYesRadButton.TabStop = true;
			this.crossOrderYesRadButton.Text = "無制限";
			this.crossOrderYesRadButton.UseVisualStyleBackColor = true;
			// 
			// crossOrderNoneRadButton
			// 
			this.crossOrderNoneRadButton.AutoSize = true;
			this.crossOrderNoneRadButton.DisableForeColor = System.Drawing.Color.Empty;
			this.crossOrderNoneRadButton.Location = new System.Drawing.Point(257, 6);
			this.crossOrderNoneRadButton.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
			this.crossOrderNoneRadButton.Name = "crossOrderNoneRadButton";
			this.crossOrderNoneRadButton.Size = new System.Drawing.Size(37, 13);
			this.crossOrderNoneRadButton.TabIndex = 5;
			this.crossOrderNoneRadButton.TabStop = true;
			this.crossOrderNoneRadButton.Text = "不可";
			this.crossOrderNoneRadButton.UseVisualStyleBackColor = true;
			// 
			// tlPossibleLot
			// 
			this.tlPossibleLot.ColumnCount = 3;
			this.tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
			this.tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.52941F));
			this.tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.52941F));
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
			this.lblPossibleLotTitle.Text = "発注可能ﾛｯﾄ";
			// 
			// lblPossibleLotExplain
			// 
			this.lblPossibleLotExplain.AutoSize = true;
			this.lblPossibleLotExplain.Location = new System.Drawing.Point(165, 2);
			this.lblPossibleLotExplain.Margin = new System.Windows.Forms.Padding(1, 6, 0, 3);
			this.lblPossibleLotExplain.Name = "lblPossibleLotExplain";
			this.lblPossibleLotExplain.Size = new System.Drawing.Size(100, 13);
			this.lblPossibleLotExplain.TabIndex = 107;
			this.lblPossibleLotExplain.Text = "発注可能ﾛｯﾄ";
			this.btnPossibleLot.BackColor = System.Drawing.Color.Transparent;
			this.btnPossibleLot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.btnPossibleLot.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.btnPossibleLot.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.btnPossibleLot.Location = new System.Drawing.Point(70, 0);
			this.btnPossibleLot.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.btnPossibleLot.Name = "btnPossibleLot";
			this.btnPossibleLot.Size = new System.Drawing.Size(70, 20);
			this.btnPossibleLot.MinimumSize = new System.Drawing.Size(50, 18);
			this.btnPossibleLot.TabIndex = 109;
			this.btnPossibleLot.Text = "-";
			this.btnPossibleLot.UseVisualStyleBackColor = true;
			// 
			// tlLotCross
			//
			this.tlLotCross.ColumnCount = 7;
			this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.07358F));
			this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.70234F));
			this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.82908F));
			this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49206F));
			this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.82908F));
			this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.17718F));
			this.tlLotCross.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.740491F));
			this.tlLotCross.Controls.Add(this.lbPermissible, 0, 1);
			this.tlLotCross.Controls.Add(this.tlLotLabel, 0, 0);
			this.tlLotCross.Controls.Add(this.btnLotChooser, 6, 0);
			this.tlLotCross.Controls.Add(this.lotNumberNUpDown, 1, 0);
			this.tlLotCross.Controls.Add(this.lot1Button, 2, 0);
			this.tlLotCross.Controls.Add(this.lot2Button, 3, 0);
			this.tlLotCross.Controls.Add(this.lot3Button, 4, 0);
			this.tlLotCross.Controls.Add(this.lot4Button, 5, 0);
			this.tlLotCross.Controls.Add(this.slipAddButton, 3, 1);
			this.tlLotCross.Controls.Add(this.slipSubButton, 4, 1);
			this.tlLotCross.Controls.Add(this.slipClearButton, 5, 1);
			this.tlLotCross.Controls.Add(this.allowedSlipNUpDown, 1, 1);
			this.tlLotCross.Location = new System.Drawing.Point(3, 3);
			this.tlLotCross.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.tlLotCross.SetColumnSpan(this.slipClearButton, 2);
			this.tlLotCross.Padding = new System.Windows.Forms.Padding(0);
			this.tlLotCross.Name = "tlLotCross";
			this.tlLotCross.RowCount = 2;
			this.tlLotCross.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlLotCross.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlLotCross.Size = new System.Drawing.Size(299, 50);
			this.tlLotCross.TabIndex = 1;
			// lbPermissible
			//  
			this.lbPermissible.AutoSize = true;
			this.lbPermissible.Location = new System.Drawing.Point(3, 29);
			this.lbPermissible.Name = "lbPermissible";
			this.lbPermissible.Size = new System.Drawing.Size(58, 30);
			this.lbPermissible.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.lbPermissible.TabIndex = 27;
			this.lbPermissible.Text = "スリッページ:";
			// 
			// tlLotLabel
			// 
			this.tlLotLabel.ColumnCount = 1;
			this.tlLotLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlLotLabel.Controls.Add(this.lotUnitLabel, 0, 1);
			this.tlLotLabel.Controls.Add(this.lbLotNumber, 0, 0);
			this.tlLotLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlLotLabel.Location = new System.Drawing.Point(3, 0);
			this.tlLotLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.tlLotLabel.MinimumSize = new System.Drawing.Size(50, 29);
			this.tlLotLabel.Name = "tlLotLabel";
			this.tlLotLabel.RowCount = 2;
			this.tlLotLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlLotLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlLotLabel.Size = new System.Drawing.Size(60, 29);
			this.tlLotLabel.TabIndex = 21;
			// 
			// lotUnitLabel
			// 
			this.lotUnitLabel.AutoSize = true;
			this.lotUnitLabel.Location = new System.Drawing.Point(0, 15);
			this.lotUnitLabel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.lotUnitLabel.Name = "lotUnitLabel";
			this.lotUnitLabel.Size = new System.Drawing.Size(52, 14);
			this.lotUnitLabel.TabIndex = 7;
			this.lotUnitLabel.Text = "singleLot";
			// 
			// lbLotNumber
			// 
			this.lbLotNumber.AutoSize = true;
			this.lbLotNumber.Location = new System.Drawing.Point(0, 1);
			this.lbLotNumber.Margin = new System.Windows.Forms.Padding(0, 1, 3, 0);
			this.lbLotNumber.Name = "lbLotNumber";
			this.lbLotNumber.Size = new System.Drawing.Size(28, 13);
			this.lbLotNumber.TabIndex = 4;
			this.lbLotNumber.Text = "ﾛｯﾄ数";
			// 
			// btnLotChooser
			// 
			this.btnLotChooser.BackColor = System.Drawing.Color.Transparent;
			this.btnLotChooser.Location = new System.Drawing.Point(280, 3);
			this.btnLotChooser.Name = "btnLotChooser";
			this.btnLotChooser.Size = new System.Drawing.Size(14, 13);
			this.btnLotChooser.MinimumSize = new System.Drawing.Size(14, 13);
			this.btnLotChooser.Margin = new System.Windows.Forms.Padding(2, 4, 0, 0);
			this.btnLotChooser.TabIndex = 26;
			this.btnLotChooser.TabStop = false;
			this.btnLotChooser.Text = null;
			this.btnLotChooser.UseVisualStyleBackColor = true;
			this.btnLotChooser.Click += new System.EventHandler(this.btnLotChooser_Click);
			// 
			// lotNumberNUpDown
			// 
			this.lotNumberNUpDown.DecimalPlaceFormat = 0;
			this.lotNumberNUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.lotNumberNUpDown.Location = new System.Drawing.Point(69, 3);
			this.lotNumberNUpDown.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lotNumberNUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.lotNumberNUpDown.Name = "lotNumberNUpDown";
			this.lotNumberNUpDown.NeedToResetValueWhenTextEmpty = true;
			this.lotNumberNUpDown.Size = new System.Drawing.Size(70, 22);
			this.lotNumberNUpDown.TabIndex = 6;
			this.lotNumberNUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.lotNumberNUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.lotNumberNUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbLotNumber_KeyPress);
			this.lotNumberNUpDown.Enter += new System.EventHandler(this.cbLotNumber_Enter);
			// 
			// lot1Button
			// 
			this.lot1Button.BackColor = System.Drawing.Color.Transparent;
			this.lot1Button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lot1Button.Location = new System.Drawing.Point(0, 3);
			this.lot1Button.Name = "lot1Button";
			this.lot1Button.Size = new System.Drawing.Size(35, 20);
			this.lot1Button.MinimumSize = new System.Drawing.Size(35, 20);
			this.lot1Button.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.lot1Button.TabIndex = 22;
			this.lot1Button.Text = "-";
			this.lot1Button.UseVisualStyleBackColor = true;
			this.lot1Button.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.lot1Button.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.lot1Button.Click += new System.EventHandler(this.lotButton_Click);
			// 
			// lot2Button
			// 
			this.lot2Button.BackColor = System.Drawing.Color.Transparent;
			this.lot2Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.lot2Button.Location = new System.Drawing.Point(0, 3);
			this.lot2Button.MinimumSize = new System.Drawing.Size(35, 20);
			this.lot2Button.Name = "lot2Button";
			this.lot2Button.Size = new System.Drawing.Size(35, 20);
			this.lot2Button.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.lot2Button.TabIndex = 23;
			this.lot2Button.Text = "100";
			this.lot2Button.UseVisualStyleBackColor = true;
			this.lot2Button.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.lot2Button.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.lot2Button.Click += new System.EventHandler(this.lotButton_Click);
			// 
			// lot3Button
			// 
			this.lot3Button.BackColor = System.Drawing.Color.Transparent;
			this.lot3Button.Location = new System.Drawing.Point(3, 3);
			this.lot3Button.MinimumSize = new System.Drawing.Size(35, 20);
			this.lot3Button.Name = "lot3Button";
			this.lot3Button.Size = new System.Drawing.Size(35, 20);
			this.lot3Button.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.lot3Button.TabIndex = 24;
			this.lot3Button.Text = "1000";
			this.lot3Button.UseVisualStyleBackColor = true;
			this.lot3Button.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.lot3Button.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.lot3Button.Click += new System.EventHandler(this.lotButton_Click);
			// 
			// lot4Button
			// 
			this.lot4Button.BackColor = System.Drawing.Color.Transparent;
			this.lot4Button.Location = new System.Drawing.Point(0, 3);
			this.lot4Button.Name = "lot4Button";
			this.lot4Button.Size = new System.Drawing.Size(35, 20);
			this.lot4Button.MinimumSize = new System.Drawing.Size(35, 20);
			this.lot4Button.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.lot4Button.TabIndex = 25;
			this.lot4Button.Text = "建玉量";
			this.lot4Button.UseVisualStyleBackColor = true;
			this.lot4Button.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.lot4Button.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.lot4Button.Click += new System.EventHandler(this.lotButton_Click);
			// 
			// slipAddButton
			// 
			this.slipAddButton.BackColor = System.Drawing.Color.Transparent;
			this.slipAddButton.Location = new System.Drawing.Point(145, 32);
			this.slipAddButton.Name = "slipAddButton";
			this.slipAddButton.Size = new System.Drawing.Size(35, 20);
			this.slipAddButton.MinimumSize = new System.Drawing.Size(35, 20);
			this.slipAddButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.slipAddButton.TabIndex = 29;
			this.slipAddButton.Text = "+";
			this.slipAddButton.UseVisualStyleBackColor = true;
			this.slipAddButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.slipAddButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.slipAddButton.Click += new System.EventHandler(this.add100Button_Click);
			// 
			// slipSubButton
			// 
			this.slipSubButton.BackColor = System.Drawing.Color.Transparent;
			this.slipSubButton.Location = new System.Drawing.Point(188, 32);
			this.slipSubButton.Name = "slipSubButton";
			this.slipSubButton.Size = new System.Drawing.Size(35, 20);
			this.slipSubButton.MinimumSize = new System.Drawing.Size(35, 20);
			this.slipSubButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.slipSubButton.TabIndex = 30;
			this.slipSubButton.Text = "-";
			this.slipSubButton.UseVisualStyleBackColor = true;
			this.slipSubButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.slipSubButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.slipSubButton.Click += new System.EventHandler(this.sub100Button_Click);
			// 
			// slipClearButton
			// 
			this.slipClearButton.BackColor = System.Drawing.Color.Transparent;
			this.slipClearButton.Location = new System.Drawing.Point(232, 32);
			this.slipClearButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.slipClearButton.Name = "slipClearButton";
			this.slipClearButton.Size = new System.Drawing.Size(48, 20);
			this.slipClearButton.MinimumSize = new System.Drawing.Size(48, 20);
			this.slipClearButton.TabIndex = 31;
			this.slipClearButton.Text = null;
			this.slipClearButton.UseVisualStyleBackColor = true;
			this.slipClearButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.slipClearButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.slipClearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// allowedSlipNUpDown
			//
			this.tlLotCross.SetColumnSpan(this.allowedSlipNUpDown, 2);
			this.allowedSlipNUpDown.DecimalPlaceFormat = 0;
			this.allowedSlipNUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.allowedSlipNUpDown.Location = new System.Drawing.Point(69, 32);
			this.allowedSlipNUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.allowedSlipNUpDown.Name = "allowedSlipNUpDown";
			this.allowedSlipNUpDown.NeedToResetValueWhenTextEmpty = true;
			this.allowedSlipNUpDown.Size = new System.Drawing.Size(65, 22);
			this.allowedSlipNUpDown.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
			this.allowedSlipNUpDown.TabIndex = 28;
			this.allowedSlipNUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.allowedSlipNUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.allowedSlipNUpDown.Enter += new System.EventHandler(this.cbUnknown_Enter);
			this.allowedSlipNUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUnknown_KeyPress);
			// 
			// tlAccepSpread
			// 
			this.tlAccepSpread.ColumnCount = 7;
			this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.07358F));
			this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.70234F));
			this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.82908F));
			this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49206F));
			this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.82908F));
			this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.17718F));
			this.tlAccepSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.740491F));
			this.tlAccepSpread.Controls.Add(this.nudAcceptSpread, 1, 0);
			this.tlAccepSpread.Controls.Add(this.lblAcceptSpread, 0, 0);
			this.tlAccepSpread.Controls.Add(this.acceptSpreadAddButton, 3, 0);
			this.tlAccepSpread.Controls.Add(this.acceptSpreadSubButton, 4, 0);
			this.tlAccepSpread.Controls.Add(this.acceptSpreadClearButton, 5, 0);
			this.tlAccepSpread.Location = new System.Drawing.Point(3, 90);
			this.tlAccepSpread.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.tlAccepSpread.Name = "tlAccepSpread";
			this.tlAccepSpread.RowCount = 1;
			this.tlAccepSpread.SetColumnSpan(this.nudAcceptSpread, 2);
			this.tlAccepSpread.SetColumnSpan(this.acceptSpreadClearButton, 2);
			this.tlAccepSpread.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlAccepSpread.Size = new System.Drawing.Size(299, 22);
			this.tlAccepSpread.TabIndex = 2;
			// 
			// nudAcceptSpread
			// 
			this.nudAcceptSpread.DecimalPlaceFormat = 0;
			this.nudAcceptSpread.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.nudAcceptSpread.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
			this.nudAcceptSpread.Location = new System.Drawing.Point(69, 3);
			this.nudAcceptSpread.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nudAcceptSpread.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudAcceptSpread.Name = "nudAcceptSpread";
			this.nudAcceptSpread.NeedToResetValueWhenTextEmpty = true;
			this.nudAcceptSpread.Size = new System.Drawing.Size(65, 22);
			this.nudAcceptSpread.TabIndex = 71;
			this.nudAcceptSpread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudAcceptSpread.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudAcceptSpread.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUnknown_KeyPress);
			// 
			// lblAcceptSpread
			// 
			this.lblAcceptSpread.AutoSize = true;
			this.lblAcceptSpread.Location = new System.Drawing.Point(3, 0);
			this.lblAcceptSpread.Name = "lblAcceptSpread";
			this.lblAcceptSpread.Size = new System.Drawing.Size(70, 26);
			this.lblAcceptSpread.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.lblAcceptSpread.TabIndex = 70;
			this.lblAcceptSpread.Text = "許容スプレッド";
			// 
			// acceptSpreadAddButton
			// 
			this.acceptSpreadAddButton.BackColor = System.Drawing.Color.Transparent;
			this.acceptSpreadAddButton.Location = new System.Drawing.Point(145, 0);
			this.acceptSpreadAddButton.Name = "acceptSpreadAddButton";
			this.acceptSpreadAddButton.Size = new System.Drawing.Size(35, 20);
			this.acceptSpreadAddButton.MinimumSize = new System.Drawing.Size(35, 20);
			this.acceptSpreadAddButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.acceptSpreadAddButton.TabIndex = 72;
			this.acceptSpreadAddButton.Text = "+";
			this.acceptSpreadAddButton.UseVisualStyleBackColor = true;
			this.acceptSpreadAddButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.acceptSpreadAddButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.acceptSpreadAddButton.Click += new System.EventHandler(this.add100Button_Click);
			// 
			// acceptSpreadSubButton
			// 
			this.acceptSpreadSubButton.BackColor = System.Drawing.Color.Transparent;
			this.acceptSpreadSubButton.Location = new System.Drawing.Point(189, 0);
			this.acceptSpreadSubButton.Name = "acceptSpreadSubButton";
			this.acceptSpreadSubButton.Size = new System.Drawing.Size(35, 20);
			this.acceptSpreadSubButton.MinimumSize = new System.Drawing.Size(35, 20);
			this.acceptSpreadSubButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.acceptSpreadSubButton.TabIndex = 73;
			this.acceptSpreadSubButton.Text = "-";
			this.acceptSpreadSubButton.UseVisualStyleBackColor = true;
			this.acceptSpreadSubButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.acceptSpreadSubButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.acceptSpreadSubButton.Click += new System.EventHandler(this.sub100Button_Click);
			// 
			// acceptSpreadClearButton
			// 
			this.acceptSpreadClearButton.BackColor = System.Drawing.Color.Transparent;
			this.acceptSpreadClearButton.Location = new System.Drawing.Point(233, 0);
			this.acceptSpreadClearButton.Name = "acceptSpreadClearButton";
			this.acceptSpreadClearButton.Size = new System.Drawing.Size(42, 20);
			this.acceptSpreadClearButton.MinimumSize = new System.Drawing.Size(42, 20);
			this.acceptSpreadClearButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.acceptSpreadClearButton.TabIndex = 74;
			this.acceptSpreadClearButton.Text = null;
			this.acceptSpreadClearButton.UseVisualStyleBackColor = true;
			this.acceptSpreadClearButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.acceptSpreadClearButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.acceptSpreadClearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// tlStreaming
			// 
			this.tlStreaming.Location = new System.Drawing.Point(3, 0);
			this.tlStreaming.Controls.Add(this.ctr_Streaming);
			this.tlStreaming.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
			this.tlStreaming.MinimumSize = new System.Drawing.Size(296, 60);
			this.tlStreaming.Name = "tlStreaming";
			this.tlStreaming.Size = new System.Drawing.Size(296, 60);
			this.tlStreaming.TabIndex = 4;
			// 
			// ctr_Streaming
			// 
			this.ctr_Streaming.IsDraw = false;
			this.ctr_Streaming.Location = new System.Drawing.Point(25, 0);
			this.ctr_Streaming.Name = "ctr_Streaming";
			this.ctr_Streaming.PreventUpdate = false;
			this.ctr_Streaming.Size = new System.Drawing.Size(246, 56);
			this.ctr_Streaming.TabIndex = 17;
			this.ctr_Streaming.TabStop = false;
			// 
			// tlGrid
			// 
			this.tlGrid.ColumnCount = 3;
			this.tlGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlGrid.Location = new System.Drawing.Point(4, 180);
			this.tlGrid.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.tlGrid.MinimumSize = new System.Drawing.Size(298, 123);
			this.tlGrid.Name = "tlGrid";
			this.tlGrid.Padding = new System.Windows.Forms.Padding(1);
			this.tlGrid.RowCount = 5;
			this.tlGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlGrid.Size = new System.Drawing.Size(298, 123);
			this.tlGrid.TabIndex = 5;
			this.tlGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.pnGrid_Paint);
			// 
			// tlEvalutionProfit
			// 
			this.tlEvalutionProfit.ColumnCount = 2;
			this.tlEvalutionProfit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tlEvalutionProfit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tlEvalutionProfit.Controls.Add(this.totalPanelBar, 1, 0);
			this.tlEvalutionProfit.Controls.Add(this.evaluatedProfitLossPanelBar, 0, 0);
			this.tlEvalutionProfit.Location = new System.Drawing.Point(4, 294);
			this.tlEvalutionProfit.Margin = new System.Windows.Forms.Padding(1);
			this.tlEvalutionProfit.MinimumSize = new System.Drawing.Size(298, 30);
			this.tlEvalutionProfit.Name = "tlEvalutionProfit";
			this.tlEvalutionProfit.RowCount = 1;
			this.tlEvalutionProfit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlEvalutionProfit.Size = new System.Drawing.Size(298, 30);
			this.tlEvalutionProfit.TabIndex = 6;
			// 
			// totalPanelBar
			// 
			this.totalPanelBar.BackColor = System.Drawing.Color.Transparent;
			this.totalPanelBar.Controls.Add(this.totalLabel);
			this.totalPanelBar.Location = new System.Drawing.Point(120, 3);
			this.totalPanelBar.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
			this.totalPanelBar.MinimumSize = new System.Drawing.Size(170, 27);
			this.totalPanelBar.Name = "totalPanelBar";
			this.totalPanelBar.Selected = false;
			this.totalPanelBar.Size = new System.Drawing.Size(170, 27);
			this.totalPanelBar.TabIndex = 6;
			// 
			// totalLabel
			// 
			this.totalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.totalLabel.Location = new System.Drawing.Point(0, 0);
			this.totalLabel.Name = "totalLabel";
			this.totalLabel.Size = new System.Drawing.Size(145, 27);
			this.totalLabel.TabIndex = 0;
			this.totalLabel.Text = "デモ口座　-48,994,622,894.963円";
			this.totalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// evaluatedProfitLossPanelBar
			// 
			this.evaluatedProfitLossPanelBar.BackColor = System.Drawing.Color.Transparent;
			this.evaluatedProfitLossPanelBar.Controls.Add(this.evaluatedProfitLossLabel);
			this.evaluatedProfitLossPanelBar.Location = new System.Drawing.Point(3, 3);
			this.evaluatedProfitLossPanelBar.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
			this.evaluatedProfitLossPanelBar.MinimumSize = new System.Drawing.Size(112, 27);
			this.evaluatedProfitLossPanelBar.Name = "evaluatedProfitLossPanelBar";
			this.evaluatedProfitLossPanelBar.Selected = false;
			this.evaluatedProfitLossPanelBar.Size = new System.Drawing.Size(112, 27);
			this.evaluatedProfitLossPanelBar.TabIndex = 4;
			// 
			// evaluatedProfitLossLabel
			// 
			this.evaluatedProfitLossLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.evaluatedProfitLossLabel.Location = new System.Drawing.Point(0, 0);
			this.evaluatedProfitLossLabel.Name = "evaluatedProfitLossLabel";
			this.evaluatedProfitLossLabel.Size = new System.Drawing.Size(95, 27);
			this.evaluatedProfitLossLabel.TabIndex = 0;
			this.evaluatedProfitLossLabel.Text = "評価損益";
			this.evaluatedProfitLossLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chxShowConfirmDoten
			// 
			this.chxShowConfirmDoten.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.chxShowConfirmDoten.Location = new System.Drawing.Point(6, 328);
			this.chxShowConfirmDoten.MinimumSize = new System.Drawing.Size(157, 16);
			this.chxShowConfirmDoten.Name = "chxShowConfirmDoten";
			this.chxShowConfirmDoten.Size = new System.Drawing.Size(157, 16);
			this.chxShowConfirmDoten.TabIndex = 7;
			this.chxShowConfirmDoten.Text = "chxShowConfirmDoten";
			this.chxShowConfirmDoten.UseVisualStyleBackColor = true;
			// 
			// tlDoten
			// 
			this.tlDoten.ColumnCount = 2;
			this.tlDoten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlDoten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlDoten.Controls.Add(this.btnBuyDoten, 0, 0);
			this.tlDoten.Controls.Add(this.btnSellDoten, 0, 0);
			this.tlDoten.Location = new System.Drawing.Point(4, 348);
			this.tlDoten.Margin = new System.Windows.Forms.Padding(1, 1, 3, 1);
			this.tlDoten.MinimumSize = new System.Drawing.Size(298, 26);
			this.tlDoten.Name = "tlDoten";
			this.tlDoten.RowCount = 1;
			this.tlDoten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlDoten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlDoten.Size = new System.Drawing.Size(298, 26);
			this.tlDoten.TabIndex = 8;
			// 
			// btnBuyDoten
			// 
			this.btnBuyDoten.BackColor = System.Drawing.Color.Yellow;
			this.btnBuyDoten.Enabled = false;
			this.btnBuyDoten.FlatAppearance.BorderSize = 0;
			this.btnBuyDoten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBuyDoten.Location = new System.Drawing.Point(152, 1);
			this.btnBuyDoten.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.btnBuyDoten.MinimumSize = new System.Drawing.Size(144, 21);
			this.btnBuyDoten.Name = "btnBuyDoten";
			this.btnBuyDoten.Size = new System.Drawing.Size(144, 21);
			this.btnBuyDoten.TabIndex = 4;
			this.btnBuyDoten.Text = "Buy Dot";
			this.btnBuyDoten.UseVisualStyleBackColor = true;
			// 
			// btnSellDoten
			// 
			this.btnSellDoten.BackColor = System.Drawing.Color.Yellow;
			this.btnSellDoten.Enabled = false;
			this.btnSellDoten.FlatAppearance.BorderSize = 0;
			this.btnSellDoten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSellDoten.Location = new System.Drawing.Point(8, 1);
			this.btnSellDoten.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.btnSellDoten.MinimumSize = new System.Drawing.Size(144, 21);
			this.btnSellDoten.Name = "btnSellDoten";
			this.btnSellDoten.Size = new System.Drawing.Size(144, 21);
			this.btnSellDoten.TabIndex = 3;
			this.btnSellDoten.Text = "Sell Dot";
			this.btnSellDoten.UseVisualStyleBackColor = true;
			// 
			// confirmCurrencyDisplayedCheckBox
			// 
			this.confirmCurrencyDisplayedCheckBox.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.confirmCurrencyDisplayedCheckBox.Location = new System.Drawing.Point(6, 378);
			this.confirmCurrencyDisplayedCheckBox.MinimumSize = new System.Drawing.Size(164, 16);
			this.confirmCurrencyDisplayedCheckBox.Name = "confirmCurrencyDisplayedCheckBox";
			this.confirmCurrencyDisplayedCheckBox.Size = new System.Drawing.Size(164, 16);
			this.confirmCurrencyDisplayedCheckBox.TabIndex = 8;
			this.confirmCurrencyDisplayedCheckBox.Text = "ｶｽﾀﾑ表示中に売買おK";
			this.confirmCurrencyDisplayedCheckBox.UseVisualStyleBackColor = true;
			// 
			// tlCloseOrder
			// 
			this.tlCloseOrder.ColumnCount = 2;
			this.tlCloseOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlCloseOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlCloseOrder.Controls.Add(this.btnBuySettleOrder, 1, 0);
			this.tlCloseOrder.Controls.Add(this.btnSellSettleOrder, 0, 0);
			this.tlCloseOrder.Controls.Add(this.btnAllSettleOrder, 0, 1);
			this.tlCloseOrder.Location = new System.Drawing.Point(4, 398);
			this.tlCloseOrder.Margin = new System.Windows.Forms.Padding(1);
			this.tlCloseOrder.MinimumSize = new System.Drawing.Size(298, 54);
			this.tlCloseOrder.Name = "tlCloseOrder";
			this.tlCloseOrder.SetColumnSpan(this.btnAllSettleOrder, 2);
			this.tlCloseOrder.RowCount = 2;
			this.tlCloseOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlCloseOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlCloseOrder.Size = new System.Drawing.Size(298, 54);
			this.tlCloseOrder.TabIndex = 9;
			// 
			// btnBuySettleOrder
			// 
			this.btnBuySettleOrder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnBuySettleOrder.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(22)))), ((int)(((byte)(43)))));
			this.btnBuySettleOrder.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(17)))), ((int)(((byte)(68)))));
			this.btnBuySettleOrder.Location = new System.Drawing.Point(150, 3);
			this.btnBuySettleOrder.Margin = new System.Windows.Forms.Padding(1, 1, 1, 3);
			this.btnBuySettleOrder.MinimumSize = new System.Drawing.Size(80, 21);
			this.btnBuySettleOrder.Name = "btnBuySettleOrder";
			this.btnBuySettleOrder.Size = new System.Drawing.Size(147, 21);
			this.btnBuySettleOrder.TabIndex = 5;
			this.btnBuySettleOrder.Text = "クローズオーダー 買";
			this.btnBuySettleOrder.UseVisualStyleBackColor = true;
			// 
			// btnSellSettleOrder
			// 
			this.btnSellSettleOrder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnSellSettleOrder.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(33)))), ((int)(((byte)(176)))));
			this.btnSellSettleOrder.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(57)))), ((int)(((byte)(228)))));
			this.btnSellSettleOrder.Location = new System.Drawing.Point(1, 3);
			this.btnSellSettleOrder.Margin = new System.Windows.Forms.Padding(1, 1, 1, 3);
			this.btnSellSettleOrder.MinimumSize = new System.Drawing.Size(80, 21);
			this.btnSellSettleOrder.Name = "btnSellSettleOrder";
			this.btnSellSettleOrder.Size = new System.Drawing.Size(147, 21);
			this.btnSellSettleOrder.TabIndex = 2;
			this.btnSellSettleOrder.Text = "クローズオーダー 売";
			this.btnSellSettleOrder.UseVisualStyleBackColor = true;
			// 
			// btnAllSettleOrder
			// 
			this.btnAllSettleOrder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnAllSettleOrder.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.btnAllSettleOrder.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.btnAllSettleOrder.Location = new System.Drawing.Point(1, 35);
			this.btnAllSettleOrder.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
			this.btnAllSettleOrder.MinimumSize = new System.Drawing.Size(296, 21);
			this.btnAllSettleOrder.Name = "btnAllSettleOrder";
			this.btnAllSettleOrder.Size = new System.Drawing.Size(296, 21);
			this.btnAllSettleOrder.TabIndex = 4;
			this.btnAllSettleOrder.Text = "クローズオーダー 全";
			this.btnAllSettleOrder.UseVisualStyleBackColor = true;
			this.btnAllSettleOrder.Click += new System.EventHandler(this.btnAllSettleOrder_Click);
			// 
			// isShowPipAreaCheckBox
			// 
			this.isShowPipAreaCheckBox.AutoSize = false;
			this.isShowPipAreaCheckBox.DisableForeColor = System.Drawing.Color.Empty;
			this.isShowPipAreaCheckBox.Checked = true;
			this.isShowPipAreaCheckBox.Location = new System.Drawing.Point(6, 464);
			this.isShowPipAreaCheckBox.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.isShowPipAreaCheckBox.Name = "isShowPipAreaCheckBox";
			this.isShowPipAreaCheckBox.MinimumSize = new System.Drawing.Size(203, 16);
			this.isShowPipAreaCheckBox.Size = new System.Drawing.Size(203, 16);
			this.isShowPipAreaCheckBox.TabIndex = 10;
			this.isShowPipAreaCheckBox.Text = "isShowPipAreaCheckBox";
			this.isShowPipAreaCheckBox.CheckedChanged += new System.EventHandler(this.isShowPipAreaCheckBox_CheckedChanged);
			// 
			// tlPipArea
			// 
			this.tlPipArea.ColumnCount = 2;
			this.tlPipArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlPipArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlPipArea.Controls.Add(this.limitGroupBox, 0, 0);
			this.tlPipArea.Controls.Add(this.stop_trailGroupBox, 1, 0);
			this.tlPipArea.Location = new System.Drawing.Point(6, 491);
			this.tlPipArea.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tlPipArea.MinimumSize = new System.Drawing.Size(296, 102);
			this.tlPipArea.Name = "tlPipArea";
			this.tlPipArea.RowCount = 1;
			this.tlPipArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlPipArea.Size = new System.Drawing.Size(296, 130);
			this.tlPipArea.TabIndex = 3;
			// 
			// limitGroupBox
			// 
			this.limitGroupBox.Controls.Add(this.limitCheckBox);
			this.limitGroupBox.Controls.Add(this.flEmtpLimit);
			this.limitGroupBox.Controls.Add(this.limitNumClear);
			this.limitGroupBox.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.limitGroupBox.Location = new System.Drawing.Point(1, 1);
			this.limitGroupBox.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.limitGroupBox.MinimumSize = new System.Drawing.Size(146, 98);
			this.limitGroupBox.Name = "limitGroupBox";
			this.limitGroupBox.Size = new System.Drawing.Size(146, 126);
			this.limitGroupBox.TabIndex = 2;
			this.limitGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
			// 
			// limitCheckBox
			// 
			this.limitCheckBox.AutoSize = false;
			this.limitCheckBox.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.limitCheckBox.Location = new System.Drawing.Point(3, 3);
			this.limitCheckBox.Name = "limitCheckBox";
			this.limitCheckBox.Size = new System.Drawing.Size(44, 16);
			this.limitCheckBox.TabIndex = 1;
			this.limitCheckBox.Text = "リミット";
			this.limitCheckBox.UseVisualStyleBackColor = true;
			//  
			// flEmtpLimit
			// 
			this.flEmtpLimit.Location = new System.Drawing.Point(1, 23);
			this.flEmtpLimit.Margin = new System.Windows.Forms.Padding(1, 1, 3, 0);
			this.flEmtpLimit.Name = "flEmtpLimit";
			this.flEmtpLimit.Size = new System.Drawing.Size(141, 45);
			this.flEmtpLimit.TabIndex = 6;
			// 
			// limitNumClear
			// 
			this.limitNumClear.ColumnCount = 2;
			this.limitNumClear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.48201F));
			this.limitNumClear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.51799F));
			this.limitNumClear.Controls.Add(this.limitClearButton, 1, 0);
			this.limitNumClear.Controls.Add(this.limitNumGroup, 0, 0);
			this.limitNumClear.Controls.Add(this.limitSubButton, 1, 1);
			this.limitNumClear.Controls.Add(this.limitAddButton, 0, 1);
			this.limitNumClear.Location = new System.Drawing.Point(3, 3);
			this.limitNumClear.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
			this.limitNumClear.Name = "limitNumClear";
			this.limitNumClear.RowCount = 2;
			this.limitNumClear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.limitNumClear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.limitNumClear.Size = new System.Drawing.Size(139, 50);
			this.limitNumClear.MinimumSize = new System.Drawing.Size(139, 50);
			this.limitNumClear.TabIndex = 2;
			// 
			// limitClearButton
			// 
			this.limitClearButton.BackColor = System.Drawing.Color.Transparent;
			this.limitClearButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.limitClearButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.limitClearButton.Location = new System.Drawing.Point(67, 1);
			this.limitClearButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 1);
			this.limitClearButton.MinimumSize = new System.Drawing.Size(66, 21);
			this.limitClearButton.Name = "limitClearButton";
			this.limitClearButton.Size = new System.Drawing.Size(66, 21);
			this.limitClearButton.TabIndex = 3;
			this.limitClearButton.Text = "クリア";
			this.limitClearButton.UseVisualStyleBackColor = true;
			this.limitClearButton.Click += new System.EventHandler(this.btnValue_Click);
			// 
			// limitNumGroup
			// 
			this.limitNumGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.limitNumGroup.Controls.Add(this.limitNumbericUpDown);
			this.limitNumGroup.Location = new System.Drawing.Point(2, 3);
			this.limitNumGroup.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.limitNumGroup.MinimumSize = new System.Drawing.Size(66, 22);
			this.limitNumGroup.Name = "limitNumGroup";
			this.limitNumGroup.Size = new System.Drawing.Size(66, 22);
			this.limitNumGroup.TabIndex = 6;
			// 
			// limitNumbericUpDown
			// 
			this.limitNumbericUpDown.DecimalPlaceFormat = 0;
			this.limitNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.limitNumbericUpDown.Location = new System.Drawing.Point(0, 0);
			this.limitNumbericUpDown.Margin = new System.Windows.Forms.Padding(3, 5, 0, 0);
			this.limitNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.limitNumbericUpDown.MinimumSize = new System.Drawing.Size(66, 22);
			this.limitNumbericUpDown.Name = "limitNumbericUpDown";
			this.limitNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
			this.limitNumbericUpDown.Size = new System.Drawing.Size(66, 22);
			this.limitNumbericUpDown.TabIndex = 3;
			this.limitNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.limitNumbericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// stop_trailGroupBox
			// 
			this.stop_trailGroupBox.Controls.Add(this.stop_trailCheckBox);
			this.stop_trailGroupBox.Controls.Add(this.flStopTrail);
			this.stop_trailGroupBox.Controls.Add(this.stopTrailNumClear);
			this.stop_trailGroupBox.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.stop_trailGroupBox.Location = new System.Drawing.Point(1, 1);
			this.stop_trailGroupBox.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.stop_trailGroupBox.MinimumSize = new System.Drawing.Size(146, 98);
			this.stop_trailGroupBox.Name = "stop_trailGroupBox";
			this.stop_trailGroupBox.Size = new System.Drawing.Size(146, 126);
			this.stop_trailGroupBox.TabIndex = 3;
			this.stop_trailGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
			// 
			// stop_trailCheckBox
			// 
			this.stop_trailCheckBox.AutoSize = false;
			this.stop_trailCheckBox.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.stop_trailCheckBox.Location = new System.Drawing.Point(3, 3);
			this.stop_trailCheckBox.Name = "stop_trailCheckBox";
			this.stop_trailCheckBox.Size = new System.Drawing.Size(105, 16);
			this.stop_trailCheckBox.TabIndex = 1;
			this.stop_trailCheckBox.Text = "ストップ/トレール";
			this.stop_trailCheckBox.UseVisualStyleBackColor = true;
			// 
			// flStopTrail
			// 
			this.flStopTrail.AutoSize = false;
			this.flStopTrail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flStopTrail.Controls.Add(this.stopLossRadButton);
			this.flStopTrail.Controls.Add(this.trailRadButton);
			this.flStopTrail.Controls.Add(this.radBidAskStop);
			this.flStopTrail.Location = new System.Drawing.Point(1, 23);
			this.flStopTrail.Margin = new System.Windows.Forms.Padding(1, 1, 3, 0);
			this.flStopTrail.Name = "flStopTrail";
			this.flStopTrail.Size = new System.Drawing.Size(141, 45);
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
			this.stopLossRadButton.Text = "ストップ";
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
			this.trailRadButton.Text = "トレール";
			this.trailRadButton.UseVisualStyleBackColor = true;
			this.trailRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
			// 
			// radBidAskStop
			// 
			this.radBidAskStop.AutoSize = true;
			this.radBidAskStop.Location = new System.Drawing.Point(3, 16);
			this.radBidAskStop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.radBidAskStop.Name = "radBidAskStop";
			this.radBidAskStop.Size = new System.Drawing.Size(57, 21);
			this.radBidAskStop.TabIndex = 3;
			this.radBidAskStop.TabStop = true;
			this.radBidAskStop.Text = "トレール";
			this.radBidAskStop.UseVisualStyleBackColor = true;
			this.radBidAskStop.Visible = false;
			this.radBidAskStop.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
			// 
			// stopTrailNumClear
			// 
			this.stopTrailNumClear.ColumnCount = 2;
			this.stopTrailNumClear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.stopTrailNumClear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.stopTrailNumClear.Controls.Add(this.trailAddButton, 0, 1);
			this.stopTrailNumClear.Controls.Add(this.stop_trailClearButton, 1, 0);
			this.stopTrailNumClear.Controls.Add(this.stopTrailNumGroup, 0, 0);
			this.stopTrailNumClear.Controls.Add(this.trailSubButton, 1, 1);
			this.stopTrailNumClear.Location = new System.Drawing.Point(3, 62);
			this.stopTrailNumClear.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
			this.stopTrailNumClear.Name = "stopTrailNumClear";
			this.stopTrailNumClear.RowCount = 2;
			this.stopTrailNumClear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.stopTrailNumClear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.stopTrailNumClear.Size = new System.Drawing.Size(139, 55);
			this.stopTrailNumClear.TabIndex = 4;
			// 
			// stop_trailClearButton
			// 
			this.stop_trailClearButton.BackColor = System.Drawing.Color.Transparent;
			this.stop_trailClearButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.stop_trailClearButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.stop_trailClearButton.Location = new System.Drawing.Point(71, 1);
			this.stop_trailClearButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 1);
			this.stop_trailClearButton.Name = "stop_trailClearButton";
			this.stop_trailClearButton.Size = new System.Drawing.Size(66, 21);
			this.stop_trailClearButton.TabIndex = 3;
			this.stop_trailClearButton.Text = "クリア";
			this.stop_trailClearButton.UseVisualStyleBackColor = true;
			this.stop_trailClearButton.Click += new System.EventHandler(this.btnValue_Click);
			// 
			// stopTrailNumGroup
			// 
			this.stopTrailNumGroup.Controls.Add(this.stoplossNumbericUpDown);
			this.stopTrailNumGroup.Controls.Add(this.trailNumbericUpDown);
			this.stopTrailNumGroup.Location = new System.Drawing.Point(2, 3);
			this.stopTrailNumGroup.Margin = new System.Windows.Forms.Padding(2, 3, 0, 0);
			this.stopTrailNumGroup.MinimumSize = new System.Drawing.Size(66, 22);
			this.stopTrailNumGroup.Name = "stopTrailNumGroup";
			this.stopTrailNumGroup.Size = new System.Drawing.Size(66, 22);
			this.stopTrailNumGroup.TabIndex = 6;
			// 
			// stoplossNumbericUpDown
			// 
			this.stoplossNumbericUpDown.DecimalPlaceFormat = 0;
			this.stoplossNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.stoplossNumbericUpDown.Location = new System.Drawing.Point(0, 0);
			this.stoplossNumbericUpDown.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
			this.stoplossNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.stoplossNumbericUpDown.Name = "stoplossNumbericUpDown";
			this.stoplossNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
			this.stoplossNumbericUpDown.Size = new System.Drawing.Size(66, 22);
			this.stoplossNumbericUpDown.MinimumSize = new System.Drawing.Size(66, 22);
			this.stoplossNumbericUpDown.TabIndex = 3;
			this.stoplossNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.stoplossNumbericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// trailNumbericUpDown
			// 
			this.trailNumbericUpDown.DecimalPlaceFormat = 0;
			this.trailNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.trailNumbericUpDown.Location = new System.Drawing.Point(0, 0);
			this.trailNumbericUpDown.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
			this.trailNumbericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.trailNumbericUpDown.MinimumSize = new System.Drawing.Size(55, 0);
			this.trailNumbericUpDown.Name = "trailNumbericUpDown";
			this.trailNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
			this.trailNumbericUpDown.Size = new System.Drawing.Size(55, 22);
			this.trailNumbericUpDown.TabIndex = 3;
			this.trailNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.trailNumbericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.trailNumbericUpDown.Visible = false;
			// 
			// pnCloseButton
			// 
			this.pnCloseButton.Controls.Add(this.closeButton);
			this.pnCloseButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnCloseButton.Location = new System.Drawing.Point(0, 630);
			this.pnCloseButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 1);
			this.pnCloseButton.MinimumSize = new System.Drawing.Size(260, 25);
			this.pnCloseButton.Name = "pnCloseButton";
			this.pnCloseButton.Size = new System.Drawing.Size(305, 30);
			this.pnCloseButton.TabIndex = 4;
			// 
			// closeButton
			// 
			this.closeButton.BackColor = System.Drawing.Color.Transparent;
			this.closeButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.closeButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.closeButton.Location = new System.Drawing.Point(115, 1);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 26);
			this.closeButton.TabIndex = 24;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// limitAddButton
			// 
			this.limitAddButton.BackColor = System.Drawing.Color.Transparent;
			this.limitAddButton.Location = new System.Drawing.Point(3, 31);
			this.limitAddButton.Name = "limitAddButton";
			this.limitAddButton.Size = new System.Drawing.Size(66, 21);
			this.limitAddButton.TabIndex = 7;
			this.limitAddButton.Text = "+";
			this.limitAddButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 1);
			this.limitAddButton.UseVisualStyleBackColor = true;
			this.limitAddButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.limitAddButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.limitAddButton.Click += new System.EventHandler(this.btnValue_Click);
			// 
			// limitSubButton
			// 
			this.limitSubButton.BackColor = System.Drawing.Color.Transparent;
			this.limitSubButton.Location = new System.Drawing.Point(68, 31);
			this.limitSubButton.Name = "limitSubButton";
			this.limitSubButton.Size = new System.Drawing.Size(66, 21);
			this.limitSubButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 1);
			this.limitSubButton.TabIndex = 8;
			this.limitSubButton.Text = "-";
			this.limitSubButton.UseVisualStyleBackColor = true;
			this.limitSubButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.limitSubButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.limitSubButton.Click += new System.EventHandler(this.btnValue_Click);
			// 
			// trailAddButton
			//
			this.trailAddButton.BackColor = System.Drawing.Color.Transparent;
			this.trailAddButton.Location = new System.Drawing.Point(3, 29);
			this.trailAddButton.Name = "trailAddButton";
			this.trailAddButton.Size = new System.Drawing.Size(66, 21);
			this.trailAddButton.TabIndex = 7;
			this.trailAddButton.Text = "+";
			this.trailAddButton.UseVisualStyleBackColor = true;
			this.trailAddButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.trailAddButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.trailAddButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 1);
			this.trailAddButton.Click += new System.EventHandler(this.btnValue_Click);
			// 
			// trailSubButton
			// 
			this.trailSubButton.BackColor = System.Drawing.Color.Transparent;
			this.trailSubButton.Location = new System.Drawing.Point(72, 29);
			this.trailSubButton.Name = "trailSubButton";
			this.trailSubButton.Size = new System.Drawing.Size(66, 21);
			this.trailSubButton.TabIndex = 8;
			this.trailSubButton.Text = "-";
			this.trailSubButton.UseVisualStyleBackColor = true;
			this.trailSubButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 1);
			this.trailSubButton.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.trailSubButton.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.trailSubButton.Click += new System.EventHandler(this.btnValue_Click);
			// 
			// SYLENEX067002
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(308, 681);
			this.Controls.Add(this.pnCloseButton);
			this.Controls.Add(this.flMainContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Name = "SYLENEX067002";
			this.Text = "SYLENEX067002";
			this.flMainContainer.ResumeLayout(false);
			this.tlCurrency.ResumeLayout(false);
			this.tlCurrency.PerformLayout();
			this.tlPossibleLot.ResumeLayout(false);
			this.tlPossibleLot.PerformLayout();
			this.tlLotCross.ResumeLayout(false);
			this.tlLotCross.PerformLayout();
			this.tlLotLabel.ResumeLayout(false);
			this.tlLotLabel.PerformLayout();
			this.tlAccepSpread.ResumeLayout(false);
			this.tlAccepSpread.PerformLayout();
			this.tlEvalutionProfit.ResumeLayout(false);
			this.totalPanelBar.ResumeLayout(false);
			this.evaluatedProfitLossPanelBar.ResumeLayout(false);
			this.tlDoten.ResumeLayout(false);
			this.tlCloseOrder.ResumeLayout(false);
			this.tlPipArea.ResumeLayout(false);
			this.limitGroupBox.ResumeLayout(false);
			this.limitNumClear.ResumeLayout(false);
			this.limitNumGroup.ResumeLayout(false);
			this.stop_trailGroupBox.ResumeLayout(false);
			this.flStopTrail.ResumeLayout(false);
			this.flStopTrail.PerformLayout();
			this.stopTrailNumClear.ResumeLayout(false);
			this.stopTrailNumGroup.ResumeLayout(false);
			this.pnCloseButton.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
