namespace Penguin.Controls.ZALNETIX
{
    partial class Operation
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbOperation = new CustomGroupBox();
            this.btnResetLot = new Penguin.Controls.Components.PCButton();
            this.lblLotRatioUnit = new System.Windows.Forms.Label();
            this.nudEffectRatio = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblRemainCapacityTitle = new System.Windows.Forms.Label();
            this.cbbPossibleLotOption = new System.Windows.Forms.ComboBox();
            this.lblPossibleLotTitle = new System.Windows.Forms.Label();
            this.cbShowHideExpectedProfitLoss = new System.Windows.Forms.ComboBox();
            this.lblShowExpectedProfitLoss = new System.Windows.Forms.Label();
            this.cbbSwapPointTransfer = new System.Windows.Forms.ComboBox();
            this.lblSwapPointTransfer = new System.Windows.Forms.Label();
            this.cbbBidAskStop = new System.Windows.Forms.ComboBox();
            this.lblBidAskStop = new System.Windows.Forms.Label();
            this.cbbLinkSetting = new System.Windows.Forms.ComboBox();
            this.lblLinkSetting = new System.Windows.Forms.Label();
            this.cbbAcceptSpread = new System.Windows.Forms.ComboBox();
            this.lblAcceptSpread = new System.Windows.Forms.Label();
            this.cbbPositionLockStatus = new System.Windows.Forms.ComboBox();
            this.lblPositionLockStatus = new System.Windows.Forms.Label();
            this.cbbCloseOption = new System.Windows.Forms.ComboBox();
            this.lblCloseOption = new System.Windows.Forms.Label();
            this.cbbFiFo = new System.Windows.Forms.ComboBox();
            this.lblFiFo = new System.Windows.Forms.Label();
            this.cbbDealMessageListOrder = new System.Windows.Forms.ComboBox();
            this.lblDealMessageListOrder = new System.Windows.Forms.Label();
            this.cbbOneClickOpen = new System.Windows.Forms.ComboBox();
            this.cbbOneClickClose = new System.Windows.Forms.ComboBox();
            this.cbbRateDiffStadAmount = new System.Windows.Forms.ComboBox();
            this.cbbDealAcceptanceMsg = new System.Windows.Forms.ComboBox();
            this.cbbConfirmScreenAllClose = new System.Windows.Forms.ComboBox();
            this.cbbConfirmScreenStreamming = new System.Windows.Forms.ComboBox();
            this.cbbConfirmScreen = new System.Windows.Forms.ComboBox();
            this.cbbRemainOrderScreenStreamming = new System.Windows.Forms.ComboBox();
            this.cbbRemainOrderScreen = new System.Windows.Forms.ComboBox();
            this.lblOneClickOpen = new System.Windows.Forms.Label();
            this.lblOneClickClose = new System.Windows.Forms.Label();
            this.lblRateDiffStadAmount = new System.Windows.Forms.Label();
            this.lblDealAcceptanceMsg = new System.Windows.Forms.Label();
            this.lblConfirmScreenAllClose = new System.Windows.Forms.Label();
            this.lblConfirmScreenStreamming = new System.Windows.Forms.Label();
            this.lblConfirmScreen = new System.Windows.Forms.Label();
            this.lblOrderDialogStreamming = new System.Windows.Forms.Label();
            this.lblOrderDialog = new System.Windows.Forms.Label();
            this.toolTipOperationSetting = new System.Windows.Forms.ToolTip(this.components);
            this.cbbNoDoubtMessage = new System.Windows.Forms.ComboBox();
            this.lblNoDoubtMessage = new System.Windows.Forms.Label();
            this.gbOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOperation
            // 
            this.gbOperation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOperation.BorderColor = System.Drawing.Color.Black;
            this.gbOperation.BorderSize = 1;
            this.gbOperation.Controls.Add(this.cbbNoDoubtMessage);
            this.gbOperation.Controls.Add(this.lblNoDoubtMessage);
            this.gbOperation.Controls.Add(this.btnResetLot);
            this.gbOperation.Controls.Add(this.lblLotRatioUnit);
            this.gbOperation.Controls.Add(this.nudEffectRatio);
            this.gbOperation.Controls.Add(this.lblRemainCapacityTitle);
            this.gbOperation.Controls.Add(this.cbbPossibleLotOption);
            this.gbOperation.Controls.Add(this.lblPossibleLotTitle);
            this.gbOperation.Controls.Add(this.cbShowHideExpectedProfitLoss);
            this.gbOperation.Controls.Add(this.lblShowExpectedProfitLoss);
            this.gbOperation.Controls.Add(this.cbbSwapPointTransfer);
            this.gbOperation.Controls.Add(this.lblSwapPointTransfer);
            this.gbOperation.Controls.Add(this.cbbBidAskStop);
            this.gbOperation.Controls.Add(this.lblBidAskStop);
            this.gbOperation.Controls.Add(this.cbbLinkSetting);
            this.gbOperation.Controls.Add(this.lblLinkSetting);
            this.gbOperation.Controls.Add(this.cbbAcceptSpread);
            this.gbOperation.Controls.Add(this.lblAcceptSpread);
            this.gbOperation.Controls.Add(this.cbbPositionLockStatus);
            this.gbOperation.Controls.Add(this.lblPositionLockStatus);
            this.gbOperation.Controls.Add(this.cbbCloseOption);
            this.gbOperation.Controls.Add(this.lblCloseOption);
            this.gbOperation.Controls.Add(this.cbbFiFo);
            this.gbOperation.Controls.Add(this.lblFiFo);
            this.gbOperation.Controls.Add(this.cbbDealMessageListOrder);
            this.gbOperation.Controls.Add(this.lblDealMessageListOrder);
            this.gbOperation.Controls.Add(this.cbbOneClickOpen);
            this.gbOperation.Controls.Add(this.cbbOneClickClose);
            this.gbOperation.Controls.Add(this.cbbRateDiffStadAmount);
            this.gbOperation.Controls.Add(this.cbbDealAcceptanceMsg);
            this.gbOperation.Controls.Add(this.cbbConfirmScreenAllClose);
            this.gbOperation.Controls.Add(this.cbbConfirmScreenStreamming);
            this.gbOperation.Controls.Add(this.cbbConfirmScreen);
            this.gbOperation.Controls.Add(this.cbbRemainOrderScreenStreamming);
            this.gbOperation.Controls.Add(this.cbbRemainOrderScreen);
            this.gbOperation.Controls.Add(this.lblOneClickOpen);
            this.gbOperation.Controls.Add(this.lblOneClickClose);
            this.gbOperation.Controls.Add(this.lblRateDiffStadAmount);
            this.gbOperation.Controls.Add(this.lblDealAcceptanceMsg);
            this.gbOperation.Controls.Add(this.lblConfirmScreenAllClose);
            this.gbOperation.Controls.Add(this.lblConfirmScreenStreamming);
            this.gbOperation.Controls.Add(this.lblConfirmScreen);
            this.gbOperation.Controls.Add(this.lblOrderDialogStreamming);
            this.gbOperation.Controls.Add(this.lblOrderDialog);
            this.gbOperation.ForeColor = System.Drawing.Color.White;
            this.gbOperation.Location = new System.Drawing.Point(0, 0);
            this.gbOperation.Name = "gbOperation";
            this.gbOperation.Size = new System.Drawing.Size(728, 536);
            this.gbOperation.TabIndex = 3;
            this.gbOperation.TextColor = System.Drawing.Color.Black;
            // 
            // btnResetLot
            // 
            this.btnResetLot.BackColor = System.Drawing.Color.Transparent;
            this.btnResetLot.ForeColor = System.Drawing.Color.Black;
            this.btnResetLot.Location = new System.Drawing.Point(622, 481);
            this.btnResetLot.Name = "btnResetLot";
            this.btnResetLot.ReadOnly = false;
            this.btnResetLot.Size = new System.Drawing.Size(85, 23);
            this.btnResetLot.TabIndex = 37;
            this.btnResetLot.UseVisualStyleBackColor = false;
            // 
            // lblLotRatioUnit
            // 
            this.lblLotRatioUnit.AutoSize = true;
            this.lblLotRatioUnit.ForeColor = System.Drawing.Color.Black;
            this.lblLotRatioUnit.Location = new System.Drawing.Point(601, 487);
            this.lblLotRatioUnit.Name = "lblLotRatioUnit";
            this.lblLotRatioUnit.Size = new System.Drawing.Size(15, 13);
            this.lblLotRatioUnit.TabIndex = 36;
            // 
            // nudEffectRatio
            // 
            this.nudEffectRatio.DecimalPlaceFormat = 0;
            this.nudEffectRatio.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudEffectRatio.Location = new System.Drawing.Point(545, 484);
            this.nudEffectRatio.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudEffectRatio.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudEffectRatio.Name = "nudEffectRatio";
            this.nudEffectRatio.NeedToResetValueWhenTextEmpty = true;
            this.nudEffectRatio.Size = new System.Drawing.Size(52, 20);
            this.nudEffectRatio.TabIndex = 35;
            this.nudEffectRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudEffectRatio.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblRemainCapacityTitle
            // 
            this.lblRemainCapacityTitle.AutoSize = true;
            this.lblRemainCapacityTitle.ForeColor = System.Drawing.Color.Black;
            this.lblRemainCapacityTitle.Location = new System.Drawing.Point(441, 487);
            this.lblRemainCapacityTitle.Name = "lblRemainCapacityTitle";
            this.lblRemainCapacityTitle.Size = new System.Drawing.Size(64, 13);
            this.lblRemainCapacityTitle.TabIndex = 34;
            // 
            // cbbPossibleLotOption
            // 
            this.cbbPossibleLotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPossibleLotOption.FormattingEnabled = true;
            this.cbbPossibleLotOption.Location = new System.Drawing.Point(259, 484);
            this.cbbPossibleLotOption.Name = "cbbPossibleLotOption";
            this.cbbPossibleLotOption.Size = new System.Drawing.Size(176, 21);
            this.cbbPossibleLotOption.TabIndex = 32;
            // 
            // lblPossibleLotTitle
            // 
            this.lblPossibleLotTitle.AutoSize = true;
            this.lblPossibleLotTitle.ForeColor = System.Drawing.Color.Black;
            this.lblPossibleLotTitle.Location = new System.Drawing.Point(23, 487);
            this.lblPossibleLotTitle.Name = "lblPossibleLotTitle";
            this.lblPossibleLotTitle.Size = new System.Drawing.Size(64, 13);
            this.lblPossibleLotTitle.TabIndex = 33;
            // 
            // cbShowHideExpectedProfitLoss
            // 
            this.cbShowHideExpectedProfitLoss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShowHideExpectedProfitLoss.FormattingEnabled = true;
            this.cbShowHideExpectedProfitLoss.Location = new System.Drawing.Point(259, 457);
            this.cbShowHideExpectedProfitLoss.Name = "cbShowHideExpectedProfitLoss";
            this.cbShowHideExpectedProfitLoss.Size = new System.Drawing.Size(176, 21);
            this.cbShowHideExpectedProfitLoss.TabIndex = 30;
            // 
            // lblShowExpectedProfitLoss
            // 
            this.lblShowExpectedProfitLoss.AutoSize = true;
            this.lblShowExpectedProfitLoss.ForeColor = System.Drawing.Color.Black;
            this.lblShowExpectedProfitLoss.Location = new System.Drawing.Point(23, 460);
            this.lblShowExpectedProfitLoss.Name = "lblShowExpectedProfitLoss";
            this.lblShowExpectedProfitLoss.Size = new System.Drawing.Size(158, 13);
            this.lblShowExpectedProfitLoss.TabIndex = 31;
            // 
            // cbbSwapPointTransfer
            // 
            this.cbbSwapPointTransfer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSwapPointTransfer.FormattingEnabled = true;
            this.cbbSwapPointTransfer.Location = new System.Drawing.Point(259, 431);
            this.cbbSwapPointTransfer.Name = "cbbSwapPointTransfer";
            this.cbbSwapPointTransfer.Size = new System.Drawing.Size(176, 21);
            this.cbbSwapPointTransfer.TabIndex = 28;
            // 
            // lblSwapPointTransfer
            // 
            this.lblSwapPointTransfer.AutoSize = true;
            this.lblSwapPointTransfer.ForeColor = System.Drawing.Color.Black;
            this.lblSwapPointTransfer.Location = new System.Drawing.Point(23, 434);
            this.lblSwapPointTransfer.Name = "lblSwapPointTransfer";
            this.lblSwapPointTransfer.Size = new System.Drawing.Size(60, 13);
            this.lblSwapPointTransfer.TabIndex = 29;
            // 
            // cbbBidAskStop
            // 
            this.cbbBidAskStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBidAskStop.FormattingEnabled = true;
            this.cbbBidAskStop.Location = new System.Drawing.Point(259, 405);
            this.cbbBidAskStop.Name = "cbbBidAskStop";
            this.cbbBidAskStop.Size = new System.Drawing.Size(176, 21);
            this.cbbBidAskStop.TabIndex = 26;
            // 
            // lblBidAskStop
            // 
            this.lblBidAskStop.AutoSize = true;
            this.lblBidAskStop.ForeColor = System.Drawing.Color.Black;
            this.lblBidAskStop.Location = new System.Drawing.Point(23, 408);
            this.lblBidAskStop.Name = "lblBidAskStop";
            this.lblBidAskStop.Size = new System.Drawing.Size(60, 13);
            this.lblBidAskStop.TabIndex = 27;
            // 
            // cbbLinkSetting
            // 
            this.cbbLinkSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLinkSetting.FormattingEnabled = true;
            this.cbbLinkSetting.Location = new System.Drawing.Point(259, 379);
            this.cbbLinkSetting.Name = "cbbLinkSetting";
            this.cbbLinkSetting.Size = new System.Drawing.Size(176, 21);
            this.cbbLinkSetting.TabIndex = 24;
            // 
            // lblLinkSetting
            // 
            this.lblLinkSetting.AutoSize = true;
            this.lblLinkSetting.ForeColor = System.Drawing.Color.Black;
            this.lblLinkSetting.Location = new System.Drawing.Point(23, 382);
            this.lblLinkSetting.Name = "lblLinkSetting";
            this.lblLinkSetting.Size = new System.Drawing.Size(60, 13);
            this.lblLinkSetting.TabIndex = 25;
            // 
            // cbbAcceptSpread
            // 
            this.cbbAcceptSpread.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAcceptSpread.FormattingEnabled = true;
            this.cbbAcceptSpread.Location = new System.Drawing.Point(259, 353);
            this.cbbAcceptSpread.Name = "cbbAcceptSpread";
            this.cbbAcceptSpread.Size = new System.Drawing.Size(176, 21);
            this.cbbAcceptSpread.TabIndex = 22;
            // 
            // lblAcceptSpread
            // 
            this.lblAcceptSpread.AutoSize = true;
            this.lblAcceptSpread.ForeColor = System.Drawing.Color.Black;
            this.lblAcceptSpread.Location = new System.Drawing.Point(23, 356);
            this.lblAcceptSpread.Name = "lblAcceptSpread";
            this.lblAcceptSpread.Size = new System.Drawing.Size(75, 13);
            this.lblAcceptSpread.TabIndex = 23;
            // 
            // cbbPositionLockStatus
            // 
            this.cbbPositionLockStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPositionLockStatus.FormattingEnabled = true;
            this.cbbPositionLockStatus.Location = new System.Drawing.Point(259, 275);
            this.cbbPositionLockStatus.Name = "cbbPositionLockStatus";
            this.cbbPositionLockStatus.Size = new System.Drawing.Size(176, 21);
            this.cbbPositionLockStatus.TabIndex = 20;
            // 
            // lblPositionLockStatus
            // 
            this.lblPositionLockStatus.AutoSize = true;
            this.lblPositionLockStatus.ForeColor = System.Drawing.Color.Black;
            this.lblPositionLockStatus.Location = new System.Drawing.Point(23, 280);
            this.lblPositionLockStatus.Name = "lblPositionLockStatus";
            this.lblPositionLockStatus.Size = new System.Drawing.Size(73, 13);
            this.lblPositionLockStatus.TabIndex = 21;
            // 
            // cbbCloseOption
            // 
            this.cbbCloseOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCloseOption.FormattingEnabled = true;
            this.cbbCloseOption.Location = new System.Drawing.Point(259, 327);
            this.cbbCloseOption.Name = "cbbCloseOption";
            this.cbbCloseOption.Size = new System.Drawing.Size(331, 21);
            this.cbbCloseOption.TabIndex = 18;
            // 
            // lblCloseOption
            // 
            this.lblCloseOption.AutoSize = true;
            this.lblCloseOption.ForeColor = System.Drawing.Color.Black;
            this.lblCloseOption.Location = new System.Drawing.Point(23, 331);
            this.lblCloseOption.Name = "lblCloseOption";
            this.lblCloseOption.Size = new System.Drawing.Size(73, 13);
            this.lblCloseOption.TabIndex = 19;
            // 
            // cbbFiFo
            // 
            this.cbbFiFo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFiFo.FormattingEnabled = true;
            this.cbbFiFo.Location = new System.Drawing.Point(259, 301);
            this.cbbFiFo.Name = "cbbFiFo";
            this.cbbFiFo.Size = new System.Drawing.Size(176, 21);
            this.cbbFiFo.TabIndex = 18;
            // 
            // lblFiFo
            // 
            this.lblFiFo.AutoSize = true;
            this.lblFiFo.ForeColor = System.Drawing.Color.Black;
            this.lblFiFo.Location = new System.Drawing.Point(23, 306);
            this.lblFiFo.Name = "lblFiFo";
            this.lblFiFo.Size = new System.Drawing.Size(73, 13);
            this.lblFiFo.TabIndex = 19;
            // 
            // cbbDealMessageListOrder
            // 
            this.cbbDealMessageListOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDealMessageListOrder.FormattingEnabled = true;
            this.cbbDealMessageListOrder.Location = new System.Drawing.Point(259, 171);
            this.cbbDealMessageListOrder.Name = "cbbDealMessageListOrder";
            this.cbbDealMessageListOrder.Size = new System.Drawing.Size(176, 21);
            this.cbbDealMessageListOrder.TabIndex = 17;
            // 
            // lblDealMessageListOrder
            // 
            this.lblDealMessageListOrder.AutoSize = true;
            this.lblDealMessageListOrder.ForeColor = System.Drawing.Color.Black;
            this.lblDealMessageListOrder.Location = new System.Drawing.Point(23, 176);
            this.lblDealMessageListOrder.Name = "lblDealMessageListOrder";
            this.lblDealMessageListOrder.Size = new System.Drawing.Size(107, 13);
            this.lblDealMessageListOrder.TabIndex = 16;
            // 
            // cbbOneClickOpen
            // 
            this.cbbOneClickOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOneClickOpen.FormattingEnabled = true;
            this.cbbOneClickOpen.Location = new System.Drawing.Point(259, 249);
            this.cbbOneClickOpen.Name = "cbbOneClickOpen";
            this.cbbOneClickOpen.Size = new System.Drawing.Size(176, 21);
            this.cbbOneClickOpen.TabIndex = 7;
            this.cbbOneClickOpen.SelectedIndexChanged += new System.EventHandler(this.cbbOneClickOpen_SelectedIndexChanged);
            // 
            // cbbOneClickClose
            // 
            this.cbbOneClickClose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOneClickClose.FormattingEnabled = true;
            this.cbbOneClickClose.Location = new System.Drawing.Point(259, 223);
            this.cbbOneClickClose.Name = "cbbOneClickClose";
            this.cbbOneClickClose.Size = new System.Drawing.Size(176, 21);
            this.cbbOneClickClose.TabIndex = 7;
            this.cbbOneClickClose.SelectedIndexChanged += new System.EventHandler(this.cbbOneClickClose_SelectedIndexChanged);
            // 
            // cbbRateDiffStadAmount
            // 
            this.cbbRateDiffStadAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRateDiffStadAmount.FormattingEnabled = true;
            this.cbbRateDiffStadAmount.Location = new System.Drawing.Point(259, 197);
            this.cbbRateDiffStadAmount.Name = "cbbRateDiffStadAmount";
            this.cbbRateDiffStadAmount.Size = new System.Drawing.Size(176, 21);
            this.cbbRateDiffStadAmount.TabIndex = 6;
            // 
            // cbbDealAcceptanceMsg
            // 
            this.cbbDealAcceptanceMsg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDealAcceptanceMsg.FormattingEnabled = true;
            this.cbbDealAcceptanceMsg.Location = new System.Drawing.Point(259, 145);
            this.cbbDealAcceptanceMsg.Name = "cbbDealAcceptanceMsg";
            this.cbbDealAcceptanceMsg.Size = new System.Drawing.Size(176, 21);
            this.cbbDealAcceptanceMsg.TabIndex = 5;
            // 
            // cbbConfirmScreenAllClose
            // 
            this.cbbConfirmScreenAllClose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbConfirmScreenAllClose.FormattingEnabled = true;
            this.cbbConfirmScreenAllClose.Location = new System.Drawing.Point(259, 119);
            this.cbbConfirmScreenAllClose.Name = "cbbConfirmScreenAllClose";
            this.cbbConfirmScreenAllClose.Size = new System.Drawing.Size(176, 21);
            this.cbbConfirmScreenAllClose.TabIndex = 4;
            // 
            // cbbConfirmScreenStreamming
            // 
            this.cbbConfirmScreenStreamming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbConfirmScreenStreamming.Enabled = false;
            this.cbbConfirmScreenStreamming.FormattingEnabled = true;
            this.cbbConfirmScreenStreamming.Location = new System.Drawing.Point(259, 93);
            this.cbbConfirmScreenStreamming.Name = "cbbConfirmScreenStreamming";
            this.cbbConfirmScreenStreamming.Size = new System.Drawing.Size(176, 21);
            this.cbbConfirmScreenStreamming.TabIndex = 3;
            // 
            // cbbConfirmScreen
            // 
            this.cbbConfirmScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbConfirmScreen.FormattingEnabled = true;
            this.cbbConfirmScreen.Location = new System.Drawing.Point(259, 67);
            this.cbbConfirmScreen.Name = "cbbConfirmScreen";
            this.cbbConfirmScreen.Size = new System.Drawing.Size(176, 21);
            this.cbbConfirmScreen.TabIndex = 2;
            // 
            // cbbRemainOrderScreenStreamming
            // 
            this.cbbRemainOrderScreenStreamming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRemainOrderScreenStreamming.FormattingEnabled = true;
            this.cbbRemainOrderScreenStreamming.Location = new System.Drawing.Point(259, 41);
            this.cbbRemainOrderScreenStreamming.Name = "cbbRemainOrderScreenStreamming";
            this.cbbRemainOrderScreenStreamming.Size = new System.Drawing.Size(176, 21);
            this.cbbRemainOrderScreenStreamming.TabIndex = 1;
            // 
            // cbbRemainOrderScreen
            // 
            this.cbbRemainOrderScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRemainOrderScreen.FormattingEnabled = true;
            this.cbbRemainOrderScreen.Location = new System.Drawing.Point(259, 15);
            this.cbbRemainOrderScreen.Name = "cbbRemainOrderScreen";
            this.cbbRemainOrderScreen.Size = new System.Drawing.Size(176, 21);
            this.cbbRemainOrderScreen.TabIndex = 0;
            // 
            // lblOneClickOpen
            // 
            this.lblOneClickOpen.AutoSize = true;
            this.lblOneClickOpen.ForeColor = System.Drawing.Color.Black;
            this.lblOneClickOpen.Location = new System.Drawing.Point(23, 254);
            this.lblOneClickOpen.Name = "lblOneClickOpen";
            this.lblOneClickOpen.Size = new System.Drawing.Size(73, 13);
            this.lblOneClickOpen.TabIndex = 15;
            // 
            // lblOneClickClose
            // 
            this.lblOneClickClose.AutoSize = true;
            this.lblOneClickClose.ForeColor = System.Drawing.Color.Black;
            this.lblOneClickClose.Location = new System.Drawing.Point(23, 228);
            this.lblOneClickClose.Name = "lblOneClickClose";
            this.lblOneClickClose.Size = new System.Drawing.Size(76, 13);
            this.lblOneClickClose.TabIndex = 15;
            // 
            // lblRateDiffStadAmount
            // 
            this.lblRateDiffStadAmount.AutoSize = true;
            this.lblRateDiffStadAmount.ForeColor = System.Drawing.Color.Black;
            this.lblRateDiffStadAmount.Location = new System.Drawing.Point(23, 202);
            this.lblRateDiffStadAmount.Name = "lblRateDiffStadAmount";
            this.lblRateDiffStadAmount.Size = new System.Drawing.Size(104, 13);
            this.lblRateDiffStadAmount.TabIndex = 14;
            // 
            // lblDealAcceptanceMsg
            // 
            this.lblDealAcceptanceMsg.AutoSize = true;
            this.lblDealAcceptanceMsg.ForeColor = System.Drawing.Color.Black;
            this.lblDealAcceptanceMsg.Location = new System.Drawing.Point(23, 150);
            this.lblDealAcceptanceMsg.Name = "lblDealAcceptanceMsg";
            this.lblDealAcceptanceMsg.Size = new System.Drawing.Size(107, 13);
            this.lblDealAcceptanceMsg.TabIndex = 13;
            // 
            // lblConfirmScreenAllClose
            // 
            this.lblConfirmScreenAllClose.AutoSize = true;
            this.lblConfirmScreenAllClose.ForeColor = System.Drawing.Color.Black;
            this.lblConfirmScreenAllClose.Location = new System.Drawing.Point(23, 124);
            this.lblConfirmScreenAllClose.Name = "lblConfirmScreenAllClose";
            this.lblConfirmScreenAllClose.Size = new System.Drawing.Size(113, 13);
            this.lblConfirmScreenAllClose.TabIndex = 12;
            // 
            // lblConfirmScreenStreamming
            // 
            this.lblConfirmScreenStreamming.AutoSize = true;
            this.lblConfirmScreenStreamming.ForeColor = System.Drawing.Color.Black;
            this.lblConfirmScreenStreamming.Location = new System.Drawing.Point(23, 98);
            this.lblConfirmScreenStreamming.Name = "lblConfirmScreenStreamming";
            this.lblConfirmScreenStreamming.Size = new System.Drawing.Size(131, 13);
            this.lblConfirmScreenStreamming.TabIndex = 11;
            // 
            // lblConfirmScreen
            // 
            this.lblConfirmScreen.AutoSize = true;
            this.lblConfirmScreen.ForeColor = System.Drawing.Color.Black;
            this.lblConfirmScreen.Location = new System.Drawing.Point(23, 72);
            this.lblConfirmScreen.Name = "lblConfirmScreen";
            this.lblConfirmScreen.Size = new System.Drawing.Size(76, 13);
            this.lblConfirmScreen.TabIndex = 10;
            // 
            // lblOrderDialogStreamming
            // 
            this.lblOrderDialogStreamming.AutoSize = true;
            this.lblOrderDialogStreamming.ForeColor = System.Drawing.Color.Black;
            this.lblOrderDialogStreamming.Location = new System.Drawing.Point(23, 46);
            this.lblOrderDialogStreamming.Name = "lblOrderDialogStreamming";
            this.lblOrderDialogStreamming.Size = new System.Drawing.Size(118, 13);
            this.lblOrderDialogStreamming.TabIndex = 9;
            // 
            // lblOrderDialog
            // 
            this.lblOrderDialog.AutoSize = true;
            this.lblOrderDialog.ForeColor = System.Drawing.Color.Black;
            this.lblOrderDialog.Location = new System.Drawing.Point(23, 20);
            this.lblOrderDialog.Name = "lblOrderDialog";
            this.lblOrderDialog.Size = new System.Drawing.Size(63, 13);
            this.lblOrderDialog.TabIndex = 8;
            // 
            // cbbNoDoubtMessage
            // 
            this.cbbNoDoubtMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbNoDoubtMessage.FormattingEnabled = true;
            this.cbbNoDoubtMessage.Location = new System.Drawing.Point(259, 510);
            this.cbbNoDoubtMessage.Name = "cbbNoDoubtMessage";
            this.cbbNoDoubtMessage.Size = new System.Drawing.Size(176, 21);
            this.cbbNoDoubtMessage.TabIndex = 38;
            // 
            // lblNoDoubtMessage
            // 
            this.lblNoDoubtMessage.AutoSize = true;
            this.lblNoDoubtMessage.ForeColor = System.Drawing.Color.Black;
            this.lblNoDoubtMessage.Location = new System.Drawing.Point(23, 513);
            this.lblNoDoubtMessage.Name = "lblNoDoubtMessage";
            this.lblNoDoubtMessage.Size = new System.Drawing.Size(96, 13);
            this.lblNoDoubtMessage.TabIndex = 39;
            // 
            // Operation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.gbOperation);
            this.Name = "Operation";
            this.Size = new System.Drawing.Size(733, 540);
            this.gbOperation.ResumeLayout(false);
            this.gbOperation.PerformLayout();
            this.ResumeLayout(false);
        }

        private CustomGroupBox gbOperation;
        private System.Windows.Forms.ComboBox cbbOneClickClose;
        private System.Windows.Forms.ComboBox cbbRateDiffStadAmount;
        private System.Windows.Forms.ComboBox cbbDealAcceptanceMsg;
        private System.Windows.Forms.ComboBox cbbConfirmScreenAllClose;
        private System.Windows.Forms.ComboBox cbbConfirmScreenStreamming;
        private System.Windows.Forms.ComboBox cbbConfirmScreen;
        private System.Windows.Forms.ComboBox cbbRemainOrderScreenStreamming;
        private System.Windows.Forms.ComboBox cbbRemainOrderScreen;
        private System.Windows.Forms.Label lblOneClickClose;
        private System.Windows.Forms.Label lblRateDiffStadAmount;
        private System.Windows.Forms.Label lblDealAcceptanceMsg;
        private System.Windows.Forms.Label lblConfirmScreenAllClose;
        private System.Windows.Forms.Label lblConfirmScreenStreamming;
        private System.Windows.Forms.Label lblConfirmScreen;
        private System.Windows.Forms.Label lblOrderDialogStreamming;
        private System.Windows.Forms.Label lblOrderDialog;
        private System.Windows.Forms.ToolTip toolTipOperationSetting;
        private System.Windows.Forms.ComboBox cbbOneClickOpen;
        private System.Windows.Forms.Label lblOneClickOpen;
        private System.Windows.Forms.ComboBox cbbDealMessageListOrder;
        private System.Windows.Forms.Label lblDealMessageListOrder;
        private System.Windows.Forms.ComboBox cbbFiFo;
        private System.Windows.Forms.Label lblFiFo;
        private System.Windows.Forms.ComboBox cbbCloseOption;
        private System.Windows.Forms.Label lblCloseOption;
        private System.Windows.Forms.ComboBox cbbPositionLockStatus;
        private System.Windows.Forms.Label lblPositionLockStatus;
        private System.Windows.Forms.ComboBox cbbAcceptSpread;
        private System.Windows.Forms.Label lblAcceptSpread;
        private System.Windows.Forms.ComboBox cbbLinkSetting;
        private System.Windows.Forms.Label lblLinkSetting;
        private System.Windows.Forms.ComboBox cbbBidAskStop;
        private System.Windows.Forms.Label lblBidAskStop;
        private System.Windows.Forms.ComboBox cbbSwapPointTransfer;
        private System.Windows.Forms.Label lblSwapPointTransfer;
        private System.Windows.Forms.ComboBox cbShowHideExpectedProfitLoss;
        private System.Windows.Forms.Label lblShowExpectedProfitLoss;
        private Penguin.Controls.Components.PCButton btnResetLot;
        private System.Windows.Forms.Label lblLotRatioUnit;
        private Penguin.Controls.Components.PCNumericUpDown nudEffectRatio;
        private System.Windows.Forms.Label lblRemainCapacityTitle;
        private System.Windows.Forms.ComboBox cbbPossibleLotOption;
        private System.Windows.Forms.Label lblPossibleLotTitle;
        private System.Windows.Forms.ComboBox cbbNoDoubtMessage;
        private System.Windows.Forms.Label lblNoDoubtMessage;
    }
}
