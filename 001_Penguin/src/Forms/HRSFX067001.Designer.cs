using System;
using System.Windows.Forms;
using Penguin.Controls.Components;

namespace Penguin.Forms {
    public partial class HRSFX067001 : OrderForm, AppCode.Interface.IQuickOrder {
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX067001));
            flMainContainer = new System.Windows.Forms.FlowLayoutPanel();
            flCurrencyPair = new System.Windows.Forms.FlowLayoutPanel();
            tbCurrency = new System.Windows.Forms.TableLayoutPanel();
            tlPossibleLot = new System.Windows.Forms.TableLayoutPanel();
            tlLotNumberTitle = new System.Windows.Forms.TableLayoutPanel();
            lotUnitLabel = new System.Windows.Forms.Label();
            lbLotNumber = new System.Windows.Forms.Label();
            cbLotNumber = new PCNumericUpDown();
            cbCurrencyPair = new Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox();
            tbCrossOrder = new System.Windows.Forms.TableLayoutPanel();
            cbCPLinkWithImage = new Penguin.Controls.CustomControl.LinkCombobox();
            lbCrossOrder = new System.Windows.Forms.Label();
            radioButtonCrossOrderNo = new System.Windows.Forms.RadioButton();
            radioButtonCrossOrderYes = new System.Windows.Forms.RadioButton();
            tlAllowedSlip = new System.Windows.Forms.TableLayoutPanel();
            cbAllowedSlip = new PCNumericUpDown();
            lbPermissible = new System.Windows.Forms.Label();
            pnlAcceptSpread = new System.Windows.Forms.TableLayoutPanel();
            nudAcceptSpread = new PCNumericUpDown();
            lblAcceptSpread = new System.Windows.Forms.Label();
            lblPossibleLotTitle = new System.Windows.Forms.Label();
            lblPossibleLotExplain = new System.Windows.Forms.Label();
            btnPossibleLot = new Penguin.Controls.Components.ResizablePCButton();
            flStreaming = new System.Windows.Forms.FlowLayoutPanel();
            tlGridFirst = new System.Windows.Forms.TableLayoutPanel();
            tlGridSecond = new System.Windows.Forms.TableLayoutPanel();
            flDoten = new System.Windows.Forms.FlowLayoutPanel();
            btnSellDoten = new Penguin.Controls.HRSFX067000.CustomButton_Doten();
            btnBuyDoten = new Penguin.Controls.HRSFX067000.CustomButton_Doten();
            btnNoneusedDoten = new System.Windows.Forms.Panel();
            flCloseOrderButton = new System.Windows.Forms.FlowLayoutPanel();
            btnAllSettleOrder = new Penguin.Controls.Components.ResizablePCButton();
            btnSellSettleOrder = new Penguin.Controls.Components.ResizablePCButton();
            btnBuySettleOrder = new Penguin.Controls.Components.ResizablePCButton();
            flPipArea = new System.Windows.Forms.FlowLayoutPanel();
            tlPipLimit = new System.Windows.Forms.TableLayoutPanel();
            numSettlementLimit = new PCNumericUpDown();
            cbSettlementLimit = new System.Windows.Forms.CheckBox();
            tlPipStopTrail = new System.Windows.Forms.TableLayoutPanel();
            numSettlementToplost = new PCNumericUpDown();
            numSettlementTrail = new PCNumericUpDown();
            cbSettlementToplostTrail = new System.Windows.Forms.CheckBox();
            tlRadStopTrail = new System.Windows.Forms.TableLayoutPanel();
            radioButtonSettlementTrail = new System.Windows.Forms.RadioButton();
            radioButtonSettlementTopLost = new System.Windows.Forms.RadioButton();
            radBidAskStop = new System.Windows.Forms.RadioButton();
            ctr_Streaming = new Penguin.Controls.HRSFX067000.StreamingResizable(this);
            this.flMainContainer.SuspendLayout();
            this.flCurrencyPair.SuspendLayout();
            this.tbCurrency.SuspendLayout();
            this.tlPossibleLot.SuspendLayout();
            this.tlLotNumberTitle.SuspendLayout();
            this.tbCrossOrder.SuspendLayout();
            this.tlAllowedSlip.SuspendLayout();
            this.pnlAcceptSpread.SuspendLayout();
            this.flDoten.SuspendLayout();
            this.flCloseOrderButton.SuspendLayout();
            this.flPipArea.SuspendLayout();
            this.tlPipLimit.SuspendLayout();
            this.tlPipStopTrail.SuspendLayout();
            this.tlRadStopTrail.SuspendLayout();
            this.SuspendLayout();
            // 
            // _flMainContainer
            // 
            this.flMainContainer.Controls.Add(this.flCurrencyPair);
            this.flMainContainer.Controls.Add(this.flStreaming);
            this.flMainContainer.Controls.Add(this.tlGridFirst);
            this.flMainContainer.Controls.Add(this.tlGridSecond);
            this.flMainContainer.Controls.Add(this.flDoten);
            this.flMainContainer.Controls.Add(this.flCloseOrderButton);
            this.flMainContainer.Controls.Add(this.flPipArea);
            this.flMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flMainContainer.Location = new System.Drawing.Point(0, 0);
            this.flMainContainer.Name = "_flMainContainer";
            this.flMainContainer.Size = new System.Drawing.Size(1190, 96);
            this.flMainContainer.TabIndex = 0;
            // 
            // _flCurrencyPair
            // 
            this.flCurrencyPair.Controls.Add(this.tbCurrency);
            this.flCurrencyPair.Controls.Add(this.tlPossibleLot);
            this.flCurrencyPair.Controls.Add(this.tbCrossOrder);
            this.flCurrencyPair.Controls.Add(this.tlAllowedSlip);
            this.flCurrencyPair.Controls.Add(this.pnlAcceptSpread);
            this.flCurrencyPair.Location = new System.Drawing.Point(3, 0);
            this.flCurrencyPair.Name = "_flCurrencyPair";
            this.flCurrencyPair.Size = new System.Drawing.Size(220, 90);
            this.flCurrencyPair.MinimumSize = new System.Drawing.Size(220, 90);
            this.flCurrencyPair.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flCurrencyPair.TabIndex = 0;
            // 
            // _TableLayoutPanel1
            // 
            this.tbCurrency.ColumnCount = 3;
            this.tbCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tbCurrency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.tbCurrency.Controls.Add(this.cbLotNumber, 2, 0);
            this.tbCurrency.Controls.Add(this.tlLotNumberTitle, 1, 0);
            this.tbCurrency.Controls.Add(this.cbCurrencyPair, 0, 0);
            this.tbCurrency.Location = new System.Drawing.Point(0, 0);
            this.tbCurrency.Margin = new System.Windows.Forms.Padding(0);
            this.tbCurrency.Name = "_TableLayoutPanel1";
            this.tbCurrency.RowCount = 1;
            this.tbCurrency.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbCurrency.Size = new System.Drawing.Size(210, 24);
            this.tbCurrency.MinimumSize = new System.Drawing.Size(210, 24);
            this.tbCurrency.TabIndex = 0;
            // 
            // _TableLayoutPanel9
            // 
            this.tlLotNumberTitle.ColumnCount = 1;
            this.tlLotNumberTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlLotNumberTitle.Controls.Add(this.lotUnitLabel, 0, 1);
            this.tlLotNumberTitle.Controls.Add(this.lbLotNumber, 0, 0);
            this.tlLotNumberTitle.Location = new System.Drawing.Point(78, 0);
            this.tlLotNumberTitle.Margin = new System.Windows.Forms.Padding(0);
            this.tlLotNumberTitle.Name = "_TableLayoutPanel9";
            this.tlLotNumberTitle.RowCount = 2;
            this.tlLotNumberTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlLotNumberTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlLotNumberTitle.Size = new System.Drawing.Size(63, 28);
            this.tlLotNumberTitle.MinimumSize = new System.Drawing.Size(63, 28);
            this.tlLotNumberTitle.TabIndex = 0;
            // 
            // _Label126
            // 
            this.lotUnitLabel.AutoSize = true;
            this.lotUnitLabel.Location = new System.Drawing.Point(0, 14);
            this.lotUnitLabel.Name = "_Label126";
            this.lotUnitLabel.Size = new System.Drawing.Size(52, 14);
            this.lotUnitLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lotUnitLabel.TabIndex = 3;
            this.lotUnitLabel.Text = "unitlabel";
            // 
            // _Label58
            // 
            this.lbLotNumber.AutoSize = true;
            this.lbLotNumber.Location = new System.Drawing.Point(0, 0);
            this.lbLotNumber.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lbLotNumber.Name = "_Label58";
            this.lbLotNumber.Size = new System.Drawing.Size(53, 14);
            this.lbLotNumber.TabIndex = 2;
            this.lbLotNumber.Text = "取引枚数";
            // 
            // _cbLotNumber
            // 
            this.cbLotNumber.DecimalPlaceFormat = 0;
            this.cbLotNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cbLotNumber.Location = new System.Drawing.Point(0, 3);
            this.cbLotNumber.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.cbLotNumber.Name = "_cbLotNumber";
            this.cbLotNumber.NeedToResetValueWhenTextEmpty = true;
            this.cbLotNumber.Size = new System.Drawing.Size(66, 22);
            this.cbLotNumber.TabIndex = 0;
            this.cbLotNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cbLotNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbLotNumber_KeyPress);
            this.cbLotNumber.Enter += new EventHandler(this.cbLotNumber_Enter);


            // 
            // _cbCurrencyPair
            // 
            this.cbCurrencyPair.AllowResizeDropDown = true;
            this.cbCurrencyPair.ControlSize = new System.Drawing.Size(1, 1);
            this.cbCurrencyPair.DropDownControl = null;
            this.cbCurrencyPair.DropDownHeight = 1;
            this.cbCurrencyPair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrencyPair.DropSize = new System.Drawing.Size(121, 106);
            this.cbCurrencyPair.FormattingEnabled = true;
            this.cbCurrencyPair.IntegralHeight = false;
            this.cbCurrencyPair.Location = new System.Drawing.Point(1, 1);
            this.cbCurrencyPair.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.cbCurrencyPair.Name = "_cbCurrencyPair";
            this.cbCurrencyPair.Size = new System.Drawing.Size(97, 24);
            this.cbCurrencyPair.TabIndex = 1;
            this.cbCurrencyPair.MouseHover += new EventHandler(this.cbCurrencyPair_MouseHover);
            // 
            // _TableLayoutPanel4
            // 
            this.tlPossibleLot.ColumnCount = 3;
            this.tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlPossibleLot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlPossibleLot.Controls.Add(this.lblPossibleLotTitle, 0, 0);
            this.tlPossibleLot.Controls.Add(this.btnPossibleLot, 1, 0);
            this.tlPossibleLot.Controls.Add(this.lblPossibleLotExplain, 2, 0);
            this.tlPossibleLot.Location = new System.Drawing.Point(4, 0);
            this.tlPossibleLot.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tlPossibleLot.Padding = new System.Windows.Forms.Padding(0);
            this.tlPossibleLot.MinimumSize = new System.Drawing.Size(255, 26);
            this.tlPossibleLot.Name = "_TableLayoutPanel4";
            this.tlPossibleLot.RowCount = 1;
            this.tlPossibleLot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPossibleLot.Size = new System.Drawing.Size(255, 26);
            this.tlPossibleLot.TabIndex = 2;
            // 
            // _Label165
            // 
            this.lblPossibleLotTitle.AutoSize = true;
            this.lblPossibleLotTitle.Location = new System.Drawing.Point(4, 2);
            this.lblPossibleLotTitle.Name = "_Label165";
            this.lblPossibleLotTitle.Size = new System.Drawing.Size(69, 13);
            this.lblPossibleLotTitle.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblPossibleLotTitle.TabIndex = 106;
            this.lblPossibleLotTitle.Text = "取引可能枚数";
            // 
            // _Label167
            // 
            this.lblPossibleLotExplain.AutoSize = true;
            this.lblPossibleLotExplain.Location = new System.Drawing.Point(170, 2);
            this.lblPossibleLotExplain.Name = "_Label167";
            this.lblPossibleLotExplain.Size = new System.Drawing.Size(100, 13);
            this.lblPossibleLotExplain.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblPossibleLotExplain.TabIndex = 107;
            this.lblPossibleLotExplain.Text = "取引可能枚数";
            // 
            // _btnPossibleLot
            // 
            this.btnPossibleLot.BackColor = System.Drawing.Color.Transparent;
            this.btnPossibleLot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnPossibleLot.GradientTop = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btnPossibleLot.GradientBottom = System.Drawing.Color.FromArgb(217, 216, 216);
            this.btnPossibleLot.Location = new System.Drawing.Point(80, 0);
            this.btnPossibleLot.Name = "_btnPossibleLot";
            this.btnPossibleLot.Size = new System.Drawing.Size(40, 20);
            this.btnPossibleLot.MinimumSize = new System.Drawing.Size(70, 18);
            this.btnPossibleLot.TabIndex = 109;
            this.btnPossibleLot.Text = "更新";
            this.btnPossibleLot.UseVisualStyleBackColor = true;
            // 
            // _TableLayoutPanel2
            // 
            this.tbCrossOrder.ColumnCount = 4;
            this.tbCrossOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tbCrossOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbCrossOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tbCrossOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tbCrossOrder.Controls.Add(this.cbCPLinkWithImage, 0, 0);
            this.tbCrossOrder.Controls.Add(this.lbCrossOrder, 1, 0);
            this.tbCrossOrder.Controls.Add(this.radioButtonCrossOrderNo, 3, 0);
            this.tbCrossOrder.Controls.Add(this.radioButtonCrossOrderYes, 2, 0);
            this.tbCrossOrder.Location = new System.Drawing.Point(0, 31);
            this.tbCrossOrder.Margin = new System.Windows.Forms.Padding(0);
            this.tbCrossOrder.Name = "_TableLayoutPanel2";
            this.tbCrossOrder.RowCount = 1;
            this.tbCrossOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbCrossOrder.Size = new System.Drawing.Size(171, 20);
            this.tbCrossOrder.MinimumSize = new System.Drawing.Size(171, 20);
            this.tbCrossOrder.TabIndex = 1;
            // 
            // _cbCPLinkWithImage
            // 
            this.cbCPLinkWithImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCPLinkWithImage.FormattingEnabled = true;
            this.cbCPLinkWithImage.IntegralHeight = false;
            this.cbCPLinkWithImage.Location = new System.Drawing.Point(86, 1);
            this.cbCPLinkWithImage.Name = "_cbCPLinkWithImage";
            this.cbCPLinkWithImage.Size = new System.Drawing.Size(40, 21);
            this.cbCPLinkWithImage.TabIndex = 0;
            this.cbCPLinkWithImage.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.cbCPLinkWithImage.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // _Label57
            // 
            this.lbCrossOrder.AutoSize = true;
            this.lbCrossOrder.Location = new System.Drawing.Point(3, 2);
            this.lbCrossOrder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lbCrossOrder.Name = "_Label57";
            this.lbCrossOrder.Size = new System.Drawing.Size(45, 24);
            this.lbCrossOrder.TabIndex = 4;
            this.lbCrossOrder.Text = "クロス\r\n注文";
            // 
            // _RadioButton3
            // 
            this.radioButtonCrossOrderNo.AutoSize = true;
            this.radioButtonCrossOrderNo.Checked = true;
            this.radioButtonCrossOrderNo.Location = new System.Drawing.Point(159, 3);
            this.radioButtonCrossOrderNo.Name = "_RadioButton3";
            this.radioButtonCrossOrderNo.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioButtonCrossOrderNo.Size = new System.Drawing.Size(37, 16);
            this.radioButtonCrossOrderNo.TabIndex = 6;
            this.radioButtonCrossOrderNo.TabStop = true;
            this.radioButtonCrossOrderNo.Text = "無";
            this.radioButtonCrossOrderNo.UseVisualStyleBackColor = true;
            // 
            // _RadioButton2
            // 
            this.radioButtonCrossOrderYes.AutoSize = true;
            this.radioButtonCrossOrderYes.Location = new System.Drawing.Point(107, 3);
            this.radioButtonCrossOrderYes.Name = "_RadioButton2";
            this.radioButtonCrossOrderYes.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioButtonCrossOrderYes.Size = new System.Drawing.Size(43, 16);
            this.radioButtonCrossOrderYes.TabIndex = 5;
            this.radioButtonCrossOrderYes.Text = "有り";
            this.radioButtonCrossOrderYes.UseVisualStyleBackColor = true;
            // 
            // _TableLayoutPanel3
            // 
            this.tlAllowedSlip.ColumnCount = 3;
            this.tlAllowedSlip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43F));
            this.tlAllowedSlip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlAllowedSlip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.tlAllowedSlip.Controls.Add(this.cbAllowedSlip, 2, 0);
            this.tlAllowedSlip.Controls.Add(this.lbPermissible, 0, 0);
            this.tlAllowedSlip.Location = new System.Drawing.Point(0, 3);
            this.tlAllowedSlip.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlAllowedSlip.Name = "_TableLayoutPanel3";
            this.tlAllowedSlip.RowCount = 1;
            this.tlAllowedSlip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlAllowedSlip.Size = new System.Drawing.Size(190, 22);
            this.tlAllowedSlip.MinimumSize = new System.Drawing.Size(190, 22);
            this.tlAllowedSlip.TabIndex = 2;
            // 
            // _cbAllowedSlip
            // 
            this.cbAllowedSlip.DecimalPlaceFormat = 0;
            this.cbAllowedSlip.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cbAllowedSlip.Location = new System.Drawing.Point(0, 0);
            this.cbAllowedSlip.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.cbAllowedSlip.Name = "_cbAllowedSlip";
            this.cbAllowedSlip.NeedToResetValueWhenTextEmpty = true;
            this.cbAllowedSlip.Size = new System.Drawing.Size(66, 22);
            this.cbAllowedSlip.TabIndex = 8;
            this.cbAllowedSlip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cbAllowedSlip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUnknown_KeyPress);
            this.cbAllowedSlip.Enter += new EventHandler(this.cbUnknown_Enter);
            this.cbAllowedSlip.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // 
            // _Label66
            // 
            this.lbPermissible.AutoSize = true;
            this.lbPermissible.Location = new System.Drawing.Point(3, 2);
            this.lbPermissible.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbPermissible.Name = "_Label66";
            this.lbPermissible.Size = new System.Drawing.Size(80, 17);
            this.lbPermissible.TabIndex = 7;
            this.lbPermissible.Text = "許容スリップ";
            // 
            // _TableLayoutPanel8
            // 
            this.pnlAcceptSpread.ColumnCount = 3;
            this.pnlAcceptSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.pnlAcceptSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.pnlAcceptSpread.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.pnlAcceptSpread.Controls.Add(this.nudAcceptSpread, 2, 0);
            this.pnlAcceptSpread.Controls.Add(this.lblAcceptSpread, 0, 0);
            this.pnlAcceptSpread.Location = new System.Drawing.Point(0, 0);
            this.pnlAcceptSpread.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAcceptSpread.Name = "_TableLayoutPanel8";
            this.pnlAcceptSpread.RowCount = 1;
            this.pnlAcceptSpread.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlAcceptSpread.Size = new System.Drawing.Size(190, 22);
            this.pnlAcceptSpread.MinimumSize = new System.Drawing.Size(190, 22);
            this.pnlAcceptSpread.TabIndex = 3;
            // 
            // _nudAcceptSpread
            // 
            this.nudAcceptSpread.DecimalPlaceFormat = 0;
            this.nudAcceptSpread.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudAcceptSpread.Location = new System.Drawing.Point(105, 0);
            this.nudAcceptSpread.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudAcceptSpread.Name = "_nudAcceptSpread";
            this.nudAcceptSpread.NeedToResetValueWhenTextEmpty = true;
            this.nudAcceptSpread.Size = new System.Drawing.Size(66, 22);
            this.nudAcceptSpread.TabIndex = 71;
            this.nudAcceptSpread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAcceptSpread.Minimum = decimal.One;
            this.nudAcceptSpread.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.nudAcceptSpread.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudAcceptSpread.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUnknown_KeyPress);
            // 
            // _Label86
            // 
            this.lblAcceptSpread.AutoSize = true;
            this.lblAcceptSpread.Location = new System.Drawing.Point(3, 2);
            this.lblAcceptSpread.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.lblAcceptSpread.Name = "_Label86";
            this.lblAcceptSpread.Size = new System.Drawing.Size(55, 22);
            this.lblAcceptSpread.TabIndex = 70;
            this.lblAcceptSpread.Text = "受入Sp";
            // 
            // _flStreaming
            // 
            this.flStreaming.Location = new System.Drawing.Point(0, 3);
            this.flStreaming.Name = "_flStreaming";
            this.flStreaming.Controls.Add(this.ctr_Streaming);
            this.flStreaming.Size = new System.Drawing.Size(230, 60);
            this.flStreaming.MinimumSize = new System.Drawing.Size(230, 60);
            this.flStreaming.Margin = new System.Windows.Forms.Padding(0, 3, 0, 1);
            this.flStreaming.TabIndex = 1;
            // 
            // ctr_Streaming
            // 
            this.ctr_Streaming.IsDraw = false;
            this.ctr_Streaming.Location = new System.Drawing.Point(0, 9);
            this.ctr_Streaming.Name = "ctr_Streaming";
            this.ctr_Streaming.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ctr_Streaming.PreventUpdate = false;
            this.ctr_Streaming.Size = new System.Drawing.Size(225, 60);
            this.ctr_Streaming.MinimumSize = new System.Drawing.Size(225, 60);
            this.ctr_Streaming.TabIndex = 0;
            this.ctr_Streaming.TabStop = false;
            // 
            // _TableLayoutPanel5
            // 
            this.tlGridFirst.ColumnCount = 4;
            this.tlGridFirst.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.tlGridFirst.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tlGridFirst.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31F));
            this.tlGridFirst.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tlGridFirst.Location = new System.Drawing.Point(1, 1);
            this.tlGridFirst.MinimumSize = new System.Drawing.Size(220, 78);
            this.tlGridFirst.Name = "_TableLayoutPanel5";
            this.tlGridFirst.RowCount = 3;
            this.tlGridFirst.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlGridFirst.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlGridFirst.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlGridFirst.Size = new System.Drawing.Size(220, 78);
            this.tlGridFirst.Padding = new System.Windows.Forms.Padding(1);
            this.tlGridFirst.Margin = new System.Windows.Forms.Padding(1, 3, 0, 0);
            this.tlGridFirst.Paint += new PaintEventHandler(this.tlGrid_Paint);
            this.tlGridFirst.TabIndex = 2;
            // 
            // _TableLayoutPanel6
            // 
            this.tlGridSecond.ColumnCount = 2;
            this.tlGridSecond.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlGridSecond.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlGridSecond.Location = new System.Drawing.Point(1, 1);
            this.tlGridSecond.MinimumSize = new System.Drawing.Size(120, 78);
            this.tlGridSecond.Name = "_TableLayoutPanel6";
            this.tlGridSecond.RowCount = 3;
            this.tlGridSecond.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlGridSecond.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlGridSecond.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlGridSecond.Size = new System.Drawing.Size(120, 78);
            this.tlGridSecond.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.tlGridSecond.Margin = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.tlGridSecond.Paint += new PaintEventHandler(this.tlGrid_Paint);
            this.tlGridSecond.TabIndex = 3;
            // 
            // flDoten
            // 
            this.flDoten.Controls.Add(this.btnNoneusedDoten);
            this.flDoten.Controls.Add(this.btnSellDoten);
            this.flDoten.Controls.Add(this.btnBuyDoten);
            this.flDoten.Location = new System.Drawing.Point(3, 3);
            this.flDoten.Name = "_flDoten";
            this.flDoten.Size = new System.Drawing.Size(90, 90);
            this.flDoten.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.flDoten.MinimumSize = new System.Drawing.Size(90, 90);
            this.flDoten.TabIndex = 4;
            // 
            // btnNoneusedDoten
            // 
            this.btnNoneusedDoten.BackColor = System.Drawing.Color.Transparent;
            this.btnNoneusedDoten.Location = new System.Drawing.Point(3, 3);
            this.btnNoneusedDoten.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btnNoneusedDoten.Name = "_btnNoneusedDoten";
            this.btnNoneusedDoten.Size = new System.Drawing.Size(94, 21);
            this.btnNoneusedDoten.TabIndex = 0;
            // 
            // btnSellDoten
            // 
            this.btnSellDoten.BackColor = System.Drawing.Color.Yellow;
            this.btnSellDoten.Enabled = false;
            this.btnSellDoten.FlatAppearance.BorderSize = 0;
            this.btnSellDoten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSellDoten.Location = new System.Drawing.Point(3, 3);
            this.btnSellDoten.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btnSellDoten.Name = "_btnNoneusedDoten";
            this.btnSellDoten.Size = new System.Drawing.Size(94, 21);
            this.btnSellDoten.TabIndex = 1;
            this.btnSellDoten.Text = "Doten";
            this.btnSellDoten.UseVisualStyleBackColor = true;
            // 
            // btnBuyDoten
            // 
            this.btnBuyDoten.BackColor = System.Drawing.Color.Yellow;
            this.btnBuyDoten.Enabled = false;
            this.btnBuyDoten.FlatAppearance.BorderSize = 0;
            this.btnBuyDoten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyDoten.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btnBuyDoten.Location = new System.Drawing.Point(3, 27);
            this.btnBuyDoten.Name = "_btnNoneusedDoten";
            this.btnBuyDoten.Size = new System.Drawing.Size(94, 21);
            this.btnBuyDoten.TabIndex = 2;
            this.btnBuyDoten.Text = "Doten";
            this.btnBuyDoten.UseVisualStyleBackColor = true;
            // 
            // flCloseOrderButton
            // 
            this.flCloseOrderButton.Controls.Add(this.btnAllSettleOrder);
            this.flCloseOrderButton.Controls.Add(this.btnSellSettleOrder);
            this.flCloseOrderButton.Controls.Add(this.btnBuySettleOrder);
            this.flCloseOrderButton.Location = new System.Drawing.Point(3, 3);
            this.flCloseOrderButton.Name = "_flCloseOrderButton";
            this.flCloseOrderButton.Size = new System.Drawing.Size(97, 90);
            this.flCloseOrderButton.Margin = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.flCloseOrderButton.MinimumSize = new System.Drawing.Size(97, 90);
            this.flCloseOrderButton.TabIndex = 5;
            // 
            // _btnAllSettleOrder
            // 
            this.btnAllSettleOrder.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnAllSettleOrder.GradientTop = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btnAllSettleOrder.GradientBottom = System.Drawing.Color.FromArgb(217, 216, 216);
            this.btnAllSettleOrder.Location = new System.Drawing.Point(0, 8);
            this.btnAllSettleOrder.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btnAllSettleOrder.Name = "_btnAllSettleOrder";
            this.btnAllSettleOrder.MinimumSize = new System.Drawing.Size(90, 24);
            this.btnAllSettleOrder.Size = new System.Drawing.Size(90, 24);
            this.btnAllSettleOrder.TabIndex = 3;
            this.btnAllSettleOrder.Text = "全決済";
            this.btnAllSettleOrder.UseVisualStyleBackColor = true;
            this.btnAllSettleOrder.Click += new System.EventHandler(this.btnAllSettleOrder_Click);
            // 
            // btnSellSettleOrder
            // 
            this.btnSellSettleOrder.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnSellSettleOrder.GradientTop = System.Drawing.Color.FromArgb(17, 57, 228);
            this.btnSellSettleOrder.GradientBottom = System.Drawing.Color.FromArgb(10, 33, 176);
            this.btnSellSettleOrder.Location = new System.Drawing.Point(0, 32);
            this.btnSellSettleOrder.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btnSellSettleOrder.Name = "_btnSellSettleOrder";
            this.btnSellSettleOrder.MinimumSize = new System.Drawing.Size(90, 24);
            this.btnSellSettleOrder.Size = new System.Drawing.Size(90, 24);
            this.btnSellSettleOrder.TabIndex = 4;
            this.btnSellSettleOrder.Text = "売決済";
            this.btnSellSettleOrder.UseVisualStyleBackColor = false;
            // 
            // _btnBuySettleOrder
            // 
            this.btnBuySettleOrder.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnBuySettleOrder.GradientTop = System.Drawing.Color.FromArgb(227, 17, 68);
            this.btnBuySettleOrder.GradientBottom = System.Drawing.Color.FromArgb(195, 22, 43);
            this.btnBuySettleOrder.Location = new System.Drawing.Point(0, 57);
            this.btnBuySettleOrder.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btnBuySettleOrder.Name = "_btnBuySettleOrder";
            this.btnBuySettleOrder.Size = new System.Drawing.Size(90, 20);
            this.btnBuySettleOrder.MinimumSize = new System.Drawing.Size(90, 20);
            this.btnBuySettleOrder.TabIndex = 5;
            this.btnBuySettleOrder.Text = "買決済";
            this.btnBuySettleOrder.UseVisualStyleBackColor = true;
            // 
            // _FlowLayoutPanel1
            // 
            this.flPipArea.Controls.Add(this.tlPipLimit);
            this.flPipArea.Controls.Add(this.tlPipStopTrail);
            this.flPipArea.Controls.Add(this.tlRadStopTrail);
            this.flPipArea.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPipArea.Location = new System.Drawing.Point(0, 1);
            this.flPipArea.Name = "_FlowLayoutPanel1";
            this.flPipArea.Size = new System.Drawing.Size(185, 93);
            this.flPipArea.MinimumSize = new System.Drawing.Size(185, 93);
            this.flPipArea.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.flPipArea.TabIndex = 6;
            // 
            // _tlPipLimit
            // 
            this.tlPipLimit.ColumnCount = 2;
            this.tlPipLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63F));
            this.tlPipLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tlPipLimit.Controls.Add(this.cbSettlementLimit, 0, 0);
            this.tlPipLimit.Controls.Add(this.numSettlementLimit, 1, 0);
            this.tlPipLimit.Location = new System.Drawing.Point(0, 0);
            this.tlPipLimit.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlPipLimit.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlPipLimit.Name = "tlPipLimit";
            this.tlPipLimit.RowCount = 1;
            this.tlPipLimit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPipLimit.Size = new System.Drawing.Size(180, 25);
            this.tlPipLimit.MinimumSize = new System.Drawing.Size(180, 25);
            this.tlPipLimit.TabIndex = 0;
            // 
            // _nudSettleLimit
            // 
            this.numSettlementLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numSettlementLimit.DecimalPlaceFormat = 0;
            this.numSettlementLimit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numSettlementLimit.Location = new System.Drawing.Point(92, 3);
            this.numSettlementLimit.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numSettlementLimit.Name = "_nudSettleLimit";
            this.numSettlementLimit.NeedToResetValueWhenTextEmpty = true;
            this.numSettlementLimit.Size = new System.Drawing.Size(60, 22);
            this.numSettlementLimit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.numSettlementLimit.TabIndex = 2;
            this.numSettlementLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _cbSettleLimit
            // 
            this.cbSettlementLimit.AutoSize = true;
            this.cbSettlementLimit.Location = new System.Drawing.Point(3, 3);
            this.cbSettlementLimit.Name = "_cbSettleLimit";
            this.cbSettlementLimit.Size = new System.Drawing.Size(106, 16);
            this.cbSettlementLimit.TabIndex = 1;
            this.cbSettlementLimit.Text = "レートで指値決済";
            this.cbSettlementLimit.Margin = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.cbSettlementLimit.UseVisualStyleBackColor = true;
            this.cbSettlementToplostTrail.MouseHover += new System.EventHandler(this.cbSettlementReverse_MouseHover);
            // 
            // _TableLayoutPanel11
            // 
            this.tlPipStopTrail.ColumnCount = 2;
            this.tlPipStopTrail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63F));
            this.tlPipStopTrail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tlPipStopTrail.Controls.Add(this.numSettlementTrail, 1, 0);
            this.tlPipStopTrail.Controls.Add(this.cbSettlementToplostTrail, 0, 0);
            this.tlPipStopTrail.Controls.Add(this.numSettlementToplost, 1, 0);
            this.tlPipStopTrail.Location = new System.Drawing.Point(0, 26);
            this.tlPipStopTrail.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlPipStopTrail.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlPipStopTrail.Name = "_TableLayoutPanel11";
            this.tlPipStopTrail.RowCount = 1;
            this.tlPipStopTrail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPipStopTrail.Size = new System.Drawing.Size(180, 25);
            this.tlPipStopTrail.MinimumSize = new System.Drawing.Size(180, 25);
            this.tlPipStopTrail.TabIndex = 1;
            // 
            // _numSettleToplost
            // 
            this.numSettlementToplost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numSettlementToplost.DecimalPlaceFormat = 0;
            this.numSettlementToplost.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numSettlementToplost.Location = new System.Drawing.Point(92, 3);
            this.numSettlementToplost.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numSettlementToplost.Name = "_numSettleToplost";
            this.numSettlementToplost.NeedToResetValueWhenTextEmpty = true;
            this.numSettlementToplost.Size = new System.Drawing.Size(60, 22);
            this.numSettlementToplost.TabIndex = 4;
            this.numSettlementToplost.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numSettlementToplost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _numSettleToplost
            // 
            this.numSettlementTrail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numSettlementTrail.DecimalPlaceFormat = 0;
            this.numSettlementTrail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numSettlementTrail.Location = new System.Drawing.Point(92, 3);
            this.numSettlementTrail.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numSettlementTrail.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numSettlementTrail.Name = "_numSettleToplost";
            this.numSettlementTrail.Visible = false;
            this.numSettlementTrail.NeedToResetValueWhenTextEmpty = true;
            this.numSettlementTrail.Size = new System.Drawing.Size(60, 22);
            this.numSettlementTrail.TabIndex = 4;
            this.numSettlementTrail.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _cbSettleToplostTrail
            // 
            this.cbSettlementToplostTrail.AutoSize = true;
            this.cbSettlementToplostTrail.Location = new System.Drawing.Point(0, 3);
            this.cbSettlementToplostTrail.Name = "_cbSettleToplostTrail";
            this.cbSettlementToplostTrail.Size = new System.Drawing.Size(94, 16);
            this.cbSettlementToplostTrail.TabIndex = 3;
            this.cbSettlementToplostTrail.Text = "P指値決済";
            this.cbSettlementToplostTrail.UseVisualStyleBackColor = true;
            this.cbSettlementToplostTrail.Margin = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.cbSettlementToplostTrail.Padding = new System.Windows.Forms.Padding(0);
            this.cbSettlementToplostTrail.MouseHover += new System.EventHandler(this.cbSettlementReverse_MouseHover);
            // 
            // _TableLayoutPanel12
            // 
            this.tlRadStopTrail.ColumnCount = 2;
            this.tlRadStopTrail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlRadStopTrail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlRadStopTrail.Controls.Add(this.radioButtonSettlementTrail, 0, 0);
            this.tlRadStopTrail.Controls.Add(this.radioButtonSettlementTopLost, 0, 0);
            this.tlRadStopTrail.Controls.Add(this.radBidAskStop, 0, 1);
            this.tlRadStopTrail.Location = new System.Drawing.Point(0, 0);
            this.tlRadStopTrail.Margin = new System.Windows.Forms.Padding(1, 1, 0, 3);
            this.tlRadStopTrail.Name = "_TableLayoutPanel12";
            this.tlRadStopTrail.RowCount = 2;
            this.tlRadStopTrail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlRadStopTrail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlRadStopTrail.SetColumnSpan(this.radBidAskStop, 2);
            this.tlRadStopTrail.Size = new System.Drawing.Size(180, 50);
            this.tlRadStopTrail.MinimumSize = new System.Drawing.Size(180, 50);
            this.tlRadStopTrail.TabIndex = 1;
            // 
            // _RadioButton5
            // 
            this.radioButtonSettlementTrail.AutoSize = true;
            this.radioButtonSettlementTrail.Margin = new System.Windows.Forms.Padding(0, 2, 1, 0);
            this.radioButtonSettlementTrail.Location = new System.Drawing.Point(92, 0);
            this.radioButtonSettlementTrail.Name = "_RadioButton5";
            this.radioButtonSettlementTrail.Size = new System.Drawing.Size(46, 16);
            this.radioButtonSettlementTrail.TabIndex = 7;
            this.radioButtonSettlementTrail.Text = "トレール";
            this.radioButtonSettlementTrail.UseVisualStyleBackColor = true;
            // 
            // _RadioButton4
            // 
            this.radioButtonSettlementTopLost.AutoSize = true;
            this.radioButtonSettlementTopLost.Checked = true;
            this.radioButtonSettlementTopLost.Margin = new System.Windows.Forms.Padding(0, 2, 1, 0);
            this.radioButtonSettlementTopLost.Location = new System.Drawing.Point(0, 0);
            this.radioButtonSettlementTopLost.Name = "_RadioButton4";
            this.radioButtonSettlementTopLost.Size = new System.Drawing.Size(64, 16);
            this.radioButtonSettlementTopLost.TabIndex = 6;
            this.radioButtonSettlementTopLost.TabStop = true;
            this.radioButtonSettlementTopLost.Text = "逆指値決済";
            this.radioButtonSettlementTopLost.UseVisualStyleBackColor = true;
            this.radioButtonSettlementTopLost.CheckedChanged += new System.EventHandler(this.radioButtonSettlementTopLostOrTrail_CheckedChanged);
            // 
            // _radBidAskStop
            // 
            this.radBidAskStop.AutoSize = true;
            this.radBidAskStop.Location = new System.Drawing.Point(0, 0);
            this.radBidAskStop.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.radBidAskStop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.radBidAskStop.Name = "BID/ASK STOP";
            this.radBidAskStop.Size = new System.Drawing.Size(110, 21);
            this.radBidAskStop.TabIndex = 2;
            this.radBidAskStop.TabStop = true;
            this.radBidAskStop.Text = "BID/ASK STOP";
            this.radBidAskStop.UseVisualStyleBackColor = true;
            this.radBidAskStop.CheckedChanged += new System.EventHandler(this.radioButtonSettlementTopLostOrTrail_CheckedChanged);
            // 
            // _HRSFX067001
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Size = new System.Drawing.Size(1170, 190);
            this.Controls.Add(this.flMainContainer);
            this.Name = "_HRSFX067001";
            this.Text = "_HRSFX067001";
            this.MinimumSize = new System.Drawing.Size(1170, 160);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.flMainContainer.ResumeLayout(false);
            this.flCurrencyPair.ResumeLayout(false);
            this.tbCurrency.ResumeLayout(false);
            this.tlPossibleLot.ResumeLayout(false);
            this.tlPossibleLot.PerformLayout();
            this.tlLotNumberTitle.ResumeLayout(false);
            this.tlLotNumberTitle.PerformLayout();
            this.tbCrossOrder.ResumeLayout(false);
            this.tbCrossOrder.PerformLayout();
            this.tlAllowedSlip.ResumeLayout(false);
            this.tlAllowedSlip.PerformLayout();
            this.pnlAcceptSpread.ResumeLayout(false);
            this.pnlAcceptSpread.PerformLayout();
            this.flDoten.ResumeLayout(false);
            this.flCloseOrderButton.ResumeLayout(false);
            this.flPipArea.ResumeLayout(false);
            this.flPipArea.PerformLayout();
            this.tlPipLimit.ResumeLayout(false);
            this.tlPipLimit.PerformLayout();
            this.tlPipStopTrail.ResumeLayout(false);
            this.tlPipStopTrail.PerformLayout();
            this.tlRadStopTrail.ResumeLayout(false);
            this.tlRadStopTrail.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
