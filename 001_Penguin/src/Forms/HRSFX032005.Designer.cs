using Penguin.AppCode;
using System;

namespace Penguin.Forms
{
    partial class HRSFX032005
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX037000));

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxDisplayComment = new Penguin.Controls.CustomCheckbox();
            this.cbxDisplayAlert = new Penguin.Controls.CustomCheckbox();
            this.cbxDisplayPosition = new Penguin.Controls.CustomCheckbox();
            this.cbxDisplayOpenOrder = new Penguin.Controls.CustomCheckbox();
            this.cbxDisplayCloseOrder = new Penguin.Controls.CustomCheckbox();
            this.cbxDisplayPriceAtTurningPoint = new Penguin.Controls.CustomCheckbox();
            this.chkKeepTimeAxis = new System.Windows.Forms.CheckBox();
            this.cbxDisplayCurrentRate = new Penguin.Controls.CustomCheckbox();
            this.cbxDisplayPositionInfo = new Penguin.Controls.CustomCheckbox();
            this.gbMainContent = new Penguin.Controls.PFlowLayoutPanel();
            this.pnTopRatePositionSetting = new System.Windows.Forms.Panel();
            this.pnBottomRatePositionSetting = new System.Windows.Forms.Panel();
            this.radTopRateRight = new System.Windows.Forms.RadioButton();
            this.radTopRateLeft = new System.Windows.Forms.RadioButton();
            this.radBottomRateRight = new System.Windows.Forms.RadioButton();
            this.radBottomRateLeft = new System.Windows.Forms.RadioButton();
            this.lblTopRateDisplaySide = new System.Windows.Forms.Label();
            this.lblBottomRateDisplaySide = new System.Windows.Forms.Label();
            this.chkTurningPointAlert = new Penguin.Controls.CustomCheckbox();
            this.pnCurrentRateSetting = new System.Windows.Forms.Panel();
            this.radCurrentRate_IconBIDASKDisplay = new Penguin.Controls.CustomRadiobutton();
            this.radCurrentRate_NormalBIDASKDisplay = new Penguin.Controls.CustomRadiobutton();
            this.radCurrentRate_NormalDisplay = new Penguin.Controls.CustomRadiobutton();
            this.pnDisplayPositionInfo = new System.Windows.Forms.Panel();
            this.radRight = new System.Windows.Forms.RadioButton();
            this.lblDisplaySide = new System.Windows.Forms.Label();
            this.radLeft = new System.Windows.Forms.RadioButton();
            this.chkMenuLine = new Penguin.Controls.CustomCheckbox();
            this.chkDisplayTopRate = new Penguin.Controls.CustomCheckbox();
            this.chkDisplayBottomRate = new Penguin.Controls.CustomCheckbox();
            this.chkDisplayHorizontalScrollbar = new Penguin.Controls.CustomCheckbox();
            this.btnDecide = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.btnApplyToAllDisplayedChart = new Penguin.Controls.Components.PCButton();
            this.gbMainContent.SuspendLayout();
            this.pnCurrentRateSetting.SuspendLayout();
            this.pnDisplayPositionInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxDisplayComment
            // 
            this.cbxDisplayComment.AutoSize = true;
            this.cbxDisplayComment.Checked = true;
            this.cbxDisplayComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDisplayComment.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDisplayComment.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbxDisplayComment.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.cbxDisplayComment.Location = new System.Drawing.Point(12, 3);
            this.cbxDisplayComment.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.cbxDisplayComment.Name = "cbxDisplayComment";
            this.cbxDisplayComment.Size = new System.Drawing.Size(124, 17);
            this.cbxDisplayComment.TabIndex = 0;
            this.cbxDisplayComment.Text = "チャート内に表示する";
            this.cbxDisplayComment.UseVisualStyleBackColor = false;
            this.cbxDisplayComment.Paint += new System.Windows.Forms.PaintEventHandler(this.cbxDisplayComment_Paint);
            this.cbxDisplayComment.Enter += new System.EventHandler(this.cbxDisplayComment_Enter);
            // 
            // cbxDisplayAlert
            // 
            this.cbxDisplayAlert.AutoSize = true;
            this.cbxDisplayAlert.Checked = true;
            this.cbxDisplayAlert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDisplayAlert.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDisplayAlert.Location = new System.Drawing.Point(12, 26);
            this.cbxDisplayAlert.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.cbxDisplayAlert.Name = "cbxDisplayAlert";
            this.cbxDisplayAlert.Size = new System.Drawing.Size(97, 17);
            this.cbxDisplayAlert.TabIndex = 1;
            this.cbxDisplayAlert.Text = "アラート表示";
            this.cbxDisplayAlert.UseVisualStyleBackColor = true;
            this.cbxDisplayAlert.Enter += new System.EventHandler(this.cbxDisplayAlert_Enter);
            // 
            // cbxDisplayPosition
            // 
            this.cbxDisplayPosition.AutoSize = true;
            this.cbxDisplayPosition.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDisplayPosition.Location = new System.Drawing.Point(12, 68);
            this.cbxDisplayPosition.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.cbxDisplayPosition.Name = "cbxDisplayPosition";
            this.cbxDisplayPosition.Size = new System.Drawing.Size(115, 17);
            this.cbxDisplayPosition.TabIndex = 2;
            this.cbxDisplayPosition.Text = "ポジション表示";
            this.cbxDisplayPosition.UseVisualStyleBackColor = true;
            this.cbxDisplayPosition.Enter += new System.EventHandler(this.cbxDisplayPosition_Enter);
            // 
            // cbxDisplayOpenOrder
            // 
            this.cbxDisplayOpenOrder.AutoSize = true;
            this.cbxDisplayOpenOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDisplayOpenOrder.Location = new System.Drawing.Point(12, 91);
            this.cbxDisplayOpenOrder.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.cbxDisplayOpenOrder.Name = "cbxDisplayOpenOrder";
            this.cbxDisplayOpenOrder.Size = new System.Drawing.Size(126, 17);
            this.cbxDisplayOpenOrder.TabIndex = 3;
            this.cbxDisplayOpenOrder.Text = "新規注文を表示";
            this.cbxDisplayOpenOrder.UseVisualStyleBackColor = true;
            this.cbxDisplayOpenOrder.Enter += new System.EventHandler(this.cbxDisplayOpenOrder_Enter);
            // 
            // cbxDisplayCloseOrder
            // 
            this.cbxDisplayCloseOrder.AutoSize = true;
            this.cbxDisplayCloseOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDisplayCloseOrder.Location = new System.Drawing.Point(12, 114);
            this.cbxDisplayCloseOrder.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.cbxDisplayCloseOrder.Name = "cbxDisplayCloseOrder";
            this.cbxDisplayCloseOrder.Size = new System.Drawing.Size(167, 17);
            this.cbxDisplayCloseOrder.TabIndex = 4;
            this.cbxDisplayCloseOrder.Text = "決済注文を表示";
            this.cbxDisplayCloseOrder.UseVisualStyleBackColor = true;
            this.cbxDisplayCloseOrder.Enter += new System.EventHandler(this.cbxDisplayCloseOrder_Enter);
            // 
            // cbxDisplayPriceAtTurningPoint
            // 
            this.cbxDisplayPriceAtTurningPoint.AutoSize = true;
            this.cbxDisplayPriceAtTurningPoint.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDisplayPriceAtTurningPoint.Location = new System.Drawing.Point(12, 137);
            this.cbxDisplayPriceAtTurningPoint.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.cbxDisplayPriceAtTurningPoint.Name = "cbxDisplayPriceAtTurningPoint";
            this.cbxDisplayPriceAtTurningPoint.Size = new System.Drawing.Size(176, 17);
            this.cbxDisplayPriceAtTurningPoint.TabIndex = 5;
            this.cbxDisplayPriceAtTurningPoint.Text = "ラインにレート表示";
            this.cbxDisplayPriceAtTurningPoint.UseVisualStyleBackColor = true;
            this.cbxDisplayPriceAtTurningPoint.Enter += new System.EventHandler(this.cbxDisplayPriceAtTurningPoint_Enter);
            // 
            // cbxDisplayCurrentRate
            // 
            this.cbxDisplayCurrentRate.AutoSize = true;
            this.cbxDisplayCurrentRate.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDisplayCurrentRate.Location = new System.Drawing.Point(12, 183);
            this.cbxDisplayCurrentRate.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.cbxDisplayCurrentRate.Name = "cbxDisplayCurrentRate";
            this.cbxDisplayCurrentRate.Size = new System.Drawing.Size(157, 17);
            this.cbxDisplayCurrentRate.TabIndex = 6;
            this.cbxDisplayCurrentRate.Text = "直近レート表示";
            this.cbxDisplayCurrentRate.UseVisualStyleBackColor = true;
            this.cbxDisplayCurrentRate.Enter += new System.EventHandler(this.cbxDisplayCurrentRate_Enter);
            // 
            // cbxDisplayPositionInfo
            // 
            this.cbxDisplayPositionInfo.AutoSize = true;
            this.cbxDisplayPositionInfo.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDisplayPositionInfo.Location = new System.Drawing.Point(12, 206);
            this.cbxDisplayPositionInfo.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.cbxDisplayPositionInfo.Name = "cbxDisplayPositionInfo";
            this.cbxDisplayPositionInfo.Size = new System.Drawing.Size(106, 17);
            this.cbxDisplayPositionInfo.TabIndex = 8;
            this.cbxDisplayPositionInfo.Text = "ポジション情報";
            this.cbxDisplayPositionInfo.UseVisualStyleBackColor = true;
            // 
            // gbMainContent
            // 
            this.gbMainContent.AutoSize = true;
            this.gbMainContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMainContent.Controls.Add(this.cbxDisplayComment);
            this.gbMainContent.Controls.Add(this.cbxDisplayAlert);
            this.gbMainContent.Controls.Add(this.cbxDisplayPosition);
            this.gbMainContent.Controls.Add(this.cbxDisplayOpenOrder);
            this.gbMainContent.Controls.Add(this.cbxDisplayCloseOrder);
            this.gbMainContent.Controls.Add(this.cbxDisplayPriceAtTurningPoint);
            this.gbMainContent.Controls.Add(this.chkTurningPointAlert);
            this.gbMainContent.Controls.Add(this.cbxDisplayCurrentRate);
            this.gbMainContent.Controls.Add(this.pnCurrentRateSetting);
            this.gbMainContent.Controls.Add(this.cbxDisplayPositionInfo);
            this.gbMainContent.Controls.Add(this.pnDisplayPositionInfo);
            this.gbMainContent.Controls.Add(this.chkMenuLine);
            this.gbMainContent.Controls.Add(this.chkDisplayTopRate);
            this.gbMainContent.Controls.Add(this.pnTopRatePositionSetting);
            this.gbMainContent.Controls.Add(this.chkDisplayBottomRate);
            this.gbMainContent.Controls.Add(this.pnBottomRatePositionSetting);
            this.gbMainContent.Controls.Add(this.chkDisplayHorizontalScrollbar);
            this.gbMainContent.Controls.Add(this.chkKeepTimeAxis);
            this.gbMainContent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.gbMainContent.Location = new System.Drawing.Point(7, 6);
            this.gbMainContent.Name = "gbMainContent";
            this.gbMainContent.Size = new System.Drawing.Size(191, 391);
            this.gbMainContent.TabIndex = 7;
            // 
            // chkKeepTimeAxis
            // 
            this.chkKeepTimeAxis.AutoSize = true;
            this.chkKeepTimeAxis.Location = new System.Drawing.Point(15, 294);
            this.chkKeepTimeAxis.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.chkKeepTimeAxis.Padding = new System.Windows.Forms.Padding(0);
            this.chkKeepTimeAxis.Name = "chkKeepTimeAxis";
            this.chkKeepTimeAxis.Size = new System.Drawing.Size(150, 40);
            this.chkKeepTimeAxis.TabIndex = 16;
            this.chkKeepTimeAxis.Text = "時間軸を固定する";
            this.chkKeepTimeAxis.UseVisualStyleBackColor = true;
            // 
            // pnTopRatePositionSetting
            // 
            this.pnTopRatePositionSetting.Controls.Add(this.radTopRateRight);
            this.pnTopRatePositionSetting.Controls.Add(this.radTopRateLeft);
            this.pnTopRatePositionSetting.Controls.Add(this.lblTopRateDisplaySide);
            this.pnTopRatePositionSetting.Location = new System.Drawing.Point(12, 46);
            this.pnTopRatePositionSetting.Margin = new System.Windows.Forms.Padding(12, 0, 3, 3);
            this.pnTopRatePositionSetting.Name = "pnTopRatePositionSetting";
            this.pnTopRatePositionSetting.Size = new System.Drawing.Size(156, 16);
            this.pnTopRatePositionSetting.TabIndex = 19;
            // 
            // radTopRateRight
            // 
            this.radTopRateRight.AutoSize = true;
            this.radTopRateRight.Checked = true;
            this.radTopRateRight.Location = new System.Drawing.Point(111, 1);
            this.radTopRateRight.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.radTopRateRight.Name = "radTopRateRight";
            this.radTopRateRight.Size = new System.Drawing.Size(36, 17);
            this.radTopRateRight.TabIndex = 18;
            this.radTopRateRight.TabStop = true;
            this.radTopRateRight.Text = "右";
            this.radTopRateRight.UseVisualStyleBackColor = true;
            // 
            // radTopRateLeft
            // 
            this.radTopRateLeft.AutoSize = true;
            this.radTopRateLeft.Location = new System.Drawing.Point(70, 1);
            this.radTopRateLeft.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.radTopRateLeft.Name = "radTopRateLeft";
            this.radTopRateLeft.Size = new System.Drawing.Size(35, 17);
            this.radTopRateLeft.TabIndex = 17;
            this.radTopRateLeft.TabStop = true;
            this.radTopRateLeft.Text = "左";
            this.radTopRateLeft.UseVisualStyleBackColor = true;
            // 
            // lblTopRateDisplaySide
            // 
            this.lblTopRateDisplaySide.AutoSize = true;
            this.lblTopRateDisplaySide.Location = new System.Drawing.Point(15, 3);
            this.lblTopRateDisplaySide.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.lblTopRateDisplaySide.Name = "lblTopRateDisplaySide";
            this.lblTopRateDisplaySide.Size = new System.Drawing.Size(39, 13);
            this.lblTopRateDisplaySide.TabIndex = 16;
            this.lblTopRateDisplaySide.Text = "表示側";
            // 
            // pnBottomRatePositionSetting
            // 
            this.pnBottomRatePositionSetting.Controls.Add(this.radBottomRateRight);
            this.pnBottomRatePositionSetting.Controls.Add(this.radBottomRateLeft);
            this.pnBottomRatePositionSetting.Controls.Add(this.lblBottomRateDisplaySide);
            this.pnBottomRatePositionSetting.Location = new System.Drawing.Point(12, 46);
            this.pnBottomRatePositionSetting.Margin = new System.Windows.Forms.Padding(12, 0, 3, 3);
            this.pnBottomRatePositionSetting.Name = "pnBottomRatePositionSetting";
            this.pnBottomRatePositionSetting.Size = new System.Drawing.Size(156, 16);
            this.pnBottomRatePositionSetting.TabIndex = 19;
            // 
            // radBottomRateRight
            // 
            this.radBottomRateRight.AutoSize = true;
            this.radBottomRateRight.Checked = true;
            this.radBottomRateRight.Location = new System.Drawing.Point(111, 1);
            this.radBottomRateRight.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.radBottomRateRight.Name = "radBottomRateRight";
            this.radBottomRateRight.Size = new System.Drawing.Size(36, 17);
            this.radBottomRateRight.TabIndex = 18;
            this.radBottomRateRight.TabStop = true;
            this.radBottomRateRight.Text = "右";
            this.radBottomRateRight.UseVisualStyleBackColor = true;
            // 
            // radBottomRateLeft
            // 
            this.radBottomRateLeft.AutoSize = true;
            this.radBottomRateLeft.Location = new System.Drawing.Point(70, 1);
            this.radBottomRateLeft.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.radBottomRateLeft.Name = "radBottomRateLeft";
            this.radBottomRateLeft.Size = new System.Drawing.Size(35, 17);
            this.radBottomRateLeft.TabIndex = 17;
            this.radBottomRateLeft.TabStop = true;
            this.radBottomRateLeft.Text = "左";
            this.radBottomRateLeft.UseVisualStyleBackColor = true;
            // 
            // lblBottomRateDisplaySide
            // 
            this.lblBottomRateDisplaySide.AutoSize = true;
            this.lblBottomRateDisplaySide.Location = new System.Drawing.Point(15, 3);
            this.lblBottomRateDisplaySide.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.lblBottomRateDisplaySide.Name = "lblBottomRateDisplaySide";
            this.lblBottomRateDisplaySide.Size = new System.Drawing.Size(39, 13);
            this.lblBottomRateDisplaySide.TabIndex = 16;
            this.lblBottomRateDisplaySide.Text = "表示側";
            // 
            // chkTurningPointAlert
            // 
            this.chkTurningPointAlert.AutoSize = true;
            this.chkTurningPointAlert.DisableForeColor = System.Drawing.Color.Empty;
            this.chkTurningPointAlert.Location = new System.Drawing.Point(12, 160);
            this.chkTurningPointAlert.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.chkTurningPointAlert.Name = "chkTurningPointAlert";
            this.chkTurningPointAlert.Size = new System.Drawing.Size(134, 17);
            this.chkTurningPointAlert.TabIndex = 7;
            this.chkTurningPointAlert.Text = "アラート表示を連動させる";
            this.chkTurningPointAlert.UseVisualStyleBackColor = true;
            this.chkTurningPointAlert.Enter += new System.EventHandler(this.chkTurningPointAlert_Enter);
            // 
            // pnCurrentRateSetting
            // 
            this.pnCurrentRateSetting.Controls.Add(this.radCurrentRate_IconBIDASKDisplay);
            this.pnCurrentRateSetting.Controls.Add(this.radCurrentRate_NormalBIDASKDisplay);
            this.pnCurrentRateSetting.Controls.Add(this.radCurrentRate_NormalDisplay);
            this.pnCurrentRateSetting.Location = new System.Drawing.Point(12, 198);
            this.pnCurrentRateSetting.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.pnCurrentRateSetting.Name = "pnCurrentRateSetting";
            this.pnCurrentRateSetting.Size = new System.Drawing.Size(160, 60);
            this.pnCurrentRateSetting.TabIndex = 21;
            // 
            // radCurrentRate_IconBIDASKDisplay
            // 
            this.radCurrentRate_IconBIDASKDisplay.AutoSize = true;
            this.radCurrentRate_IconBIDASKDisplay.Location = new System.Drawing.Point(16, 42);
            this.radCurrentRate_IconBIDASKDisplay.Name = "radCurrentRate_IconBIDASKDisplay";
            this.radCurrentRate_IconBIDASKDisplay.Size = new System.Drawing.Size(59, 16);
            this.radCurrentRate_IconBIDASKDisplay.TabIndex = 13;
            this.radCurrentRate_IconBIDASKDisplay.TabStop = true;
            this.radCurrentRate_IconBIDASKDisplay.Text = "簡   素";
            this.radCurrentRate_IconBIDASKDisplay.UseVisualStyleBackColor = true;
            // 
            // radCurrentRate_NormalBIDASKDisplay
            // 
            this.radCurrentRate_NormalBIDASKDisplay.AutoSize = true;
            this.radCurrentRate_NormalBIDASKDisplay.Location = new System.Drawing.Point(16, 23);
            this.radCurrentRate_NormalBIDASKDisplay.Name = "radCurrentRate_NormalBIDASKDisplay";
            this.radCurrentRate_NormalBIDASKDisplay.Size = new System.Drawing.Size(59, 16);
            this.radCurrentRate_NormalBIDASKDisplay.TabIndex = 12;
            this.radCurrentRate_NormalBIDASKDisplay.TabStop = true;
            this.radCurrentRate_NormalBIDASKDisplay.Text = "簡   素";
            this.radCurrentRate_NormalBIDASKDisplay.UseVisualStyleBackColor = true;
            // 
            // radCurrentRate_NormalDisplay
            // 
            this.radCurrentRate_NormalDisplay.AutoSize = true;
            this.radCurrentRate_NormalDisplay.Location = new System.Drawing.Point(16, 4);
            this.radCurrentRate_NormalDisplay.Name = "radCurrentRate_NormalDisplay";
            this.radCurrentRate_NormalDisplay.Size = new System.Drawing.Size(59, 16);
            this.radCurrentRate_NormalDisplay.TabIndex = 11;
            this.radCurrentRate_NormalDisplay.TabStop = true;
            this.radCurrentRate_NormalDisplay.Text = "簡   素";
            this.radCurrentRate_NormalDisplay.UseVisualStyleBackColor = true;
            // 
            // pnDisplayPositionInfo
            // 
            this.pnDisplayPositionInfo.Controls.Add(this.radRight);
            this.pnDisplayPositionInfo.Controls.Add(this.lblDisplaySide);
            this.pnDisplayPositionInfo.Controls.Add(this.radLeft);
            this.pnDisplayPositionInfo.Location = new System.Drawing.Point(12, 226);
            this.pnDisplayPositionInfo.Margin = new System.Windows.Forms.Padding(12, 0, 3, 3);
            this.pnDisplayPositionInfo.Name = "pnDisplayPositionInfo";
            this.pnDisplayPositionInfo.Size = new System.Drawing.Size(156, 16);
            this.pnDisplayPositionInfo.TabIndex = 20;
            // 
            // radRight
            // 
            this.radRight.AutoSize = true;
            this.radRight.Location = new System.Drawing.Point(111, 3);
            this.radRight.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.radRight.Name = "radRight";
            this.radRight.Size = new System.Drawing.Size(36, 17);
            this.radRight.TabIndex = 11;
            this.radRight.TabStop = true;
            this.radRight.Text = "右";
            this.radRight.UseVisualStyleBackColor = true;
            // 
            // lblDisplaySide
            // 
            this.lblDisplaySide.AutoSize = true;
            this.lblDisplaySide.Location = new System.Drawing.Point(12, 5);
            this.lblDisplaySide.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.lblDisplaySide.Name = "lblDisplaySide";
            this.lblDisplaySide.Size = new System.Drawing.Size(39, 13);
            this.lblDisplaySide.TabIndex = 9;
            this.lblDisplaySide.Text = "表示側";
            // 
            // radLeft
            // 
            this.radLeft.AutoSize = true;
            this.radLeft.Location = new System.Drawing.Point(70, 3);
            this.radLeft.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.radLeft.Name = "radLeft";
            this.radLeft.Size = new System.Drawing.Size(35, 17);
            this.radLeft.TabIndex = 10;
            this.radLeft.TabStop = true;
            this.radLeft.Text = "左";
            this.radLeft.UseVisualStyleBackColor = true;
            // 
            // chkMenuLine
            // 
            this.chkMenuLine.AutoSize = true;
            this.chkMenuLine.DisableForeColor = System.Drawing.Color.Empty;
            this.chkMenuLine.Location = new System.Drawing.Point(12, 248);
            this.chkMenuLine.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.chkMenuLine.Name = "chkMenuLine";
            this.chkMenuLine.Size = new System.Drawing.Size(60, 17);
            this.chkMenuLine.TabIndex = 15;
            this.chkMenuLine.Text = "メニュー";
            this.chkMenuLine.UseVisualStyleBackColor = true;
            // 
            // chkDisplayTopRate
            // 
            this.chkDisplayTopRate.AutoSize = true;
            this.chkDisplayTopRate.DisableForeColor = System.Drawing.Color.Empty;
            this.chkDisplayTopRate.Location = new System.Drawing.Point(12, 271);
            this.chkDisplayTopRate.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.chkDisplayTopRate.Name = "chkDisplayTopRate";
            this.chkDisplayTopRate.Size = new System.Drawing.Size(80, 17);
            this.chkDisplayTopRate.TabIndex = 12;
            this.chkDisplayTopRate.Text = "レート表示：上";
            this.chkDisplayTopRate.UseVisualStyleBackColor = true;
            // 
            // chkDisplayBottomRate
            // 
            this.chkDisplayBottomRate.AutoSize = true;
            this.chkDisplayBottomRate.DisableForeColor = System.Drawing.Color.Empty;
            this.chkDisplayBottomRate.Location = new System.Drawing.Point(12, 294);
            this.chkDisplayBottomRate.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.chkDisplayBottomRate.Name = "chkDisplayBottomRate";
            this.chkDisplayBottomRate.Size = new System.Drawing.Size(101, 17);
            this.chkDisplayBottomRate.TabIndex = 13;
            this.chkDisplayBottomRate.Text = "レート表示：下";
            this.chkDisplayBottomRate.UseVisualStyleBackColor = true;
            // 
            // chkDisplayHorizontalScrollbar
            // 
            this.chkDisplayHorizontalScrollbar.AutoSize = true;
            this.chkDisplayHorizontalScrollbar.DisableForeColor = System.Drawing.Color.Empty;
            this.chkDisplayHorizontalScrollbar.Location = new System.Drawing.Point(12, 317);
            this.chkDisplayHorizontalScrollbar.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.chkDisplayHorizontalScrollbar.Name = "chkDisplayHorizontalScrollbar";
            this.chkDisplayHorizontalScrollbar.Size = new System.Drawing.Size(140, 17);
            this.chkDisplayHorizontalScrollbar.TabIndex = 14;
            this.chkDisplayHorizontalScrollbar.Text = "水平スクロールバー表示";
            this.chkDisplayHorizontalScrollbar.UseVisualStyleBackColor = true;
            // 
            // btnDecide
            // 
            this.btnDecide.BackColor = System.Drawing.Color.Transparent;
            this.btnDecide.ForeColor = System.Drawing.Color.Black;
            this.btnDecide.Location = new System.Drawing.Point(15, 445);
            this.btnDecide.Name = "btnDecide";
            this.btnDecide.ReadOnly = false;
            this.btnDecide.Size = new System.Drawing.Size(75, 21);
            this.btnDecide.TabIndex = 8;
            this.btnDecide.Text = "決定";
            this.btnDecide.UseVisualStyleBackColor = false;
            this.btnDecide.Click += new System.EventHandler(this.btnDecide_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(96, 445);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApplyToAllDisplayedChart
            // 
            this.btnApplyToAllDisplayedChart.BackColor = System.Drawing.Color.Transparent;
            this.btnApplyToAllDisplayedChart.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApplyToAllDisplayedChart.ForeColor = System.Drawing.Color.Black;
            this.btnApplyToAllDisplayedChart.Location = new System.Drawing.Point(15, 468);
            this.btnApplyToAllDisplayedChart.Name = "btnApplyToAllDisplayedChart";
            this.btnApplyToAllDisplayedChart.ReadOnly = false;
            this.btnApplyToAllDisplayedChart.Size = new System.Drawing.Size(157, 21);
            this.btnApplyToAllDisplayedChart.TabIndex = 9;
            this.btnApplyToAllDisplayedChart.Text = "全チャートに適用";
            this.btnApplyToAllDisplayedChart.UseVisualStyleBackColor = false;
            this.btnApplyToAllDisplayedChart.Click += new System.EventHandler(this.btnApplyToAlldisplayedChart_Click);
            // 
            // HRSFX032005
            // 
            this.AcceptButton = this.btnDecide;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(52,95,130);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(189, 496);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDecide);
            this.Controls.Add(this.btnApplyToAllDisplayedChart);
            this.Controls.Add(this.gbMainContent);
            this.ForeColor = System.Drawing.Color.White; //文字色
            this.Name = "HRSFX032005";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オプション";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HRSFX032005_FormClosed);
            this.Load += new System.EventHandler(this.HRSFX037000_Load);
            this.gbMainContent.ResumeLayout(false);
            this.gbMainContent.PerformLayout();
            this.pnCurrentRateSetting.ResumeLayout(false);
            this.pnCurrentRateSetting.PerformLayout();
            this.pnDisplayPositionInfo.ResumeLayout(false);
            this.pnDisplayPositionInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Penguin.Controls.CustomCheckbox cbxDisplayComment;
        private Penguin.Controls.CustomCheckbox cbxDisplayAlert;
        private Penguin.Controls.CustomCheckbox cbxDisplayPosition;
        private Penguin.Controls.CustomCheckbox cbxDisplayOpenOrder;
        private Penguin.Controls.CustomCheckbox cbxDisplayCloseOrder;
        private Penguin.Controls.CustomCheckbox cbxDisplayPriceAtTurningPoint;
        private Penguin.Controls.CustomCheckbox cbxDisplayCurrentRate;
        private Penguin.Controls.CustomCheckbox cbxDisplayPositionInfo;
        private Penguin.Controls.PFlowLayoutPanel gbMainContent;
        private Penguin.Controls.Components.PCButton btnDecide;
        private Penguin.Controls.Components.PCButton btnCancel;
        private System.Windows.Forms.RadioButton radLeft;
        private System.Windows.Forms.Label lblDisplaySide;
        private System.Windows.Forms.RadioButton radRight;
        private Penguin.Controls.CustomCheckbox chkDisplayHorizontalScrollbar;
        private Penguin.Controls.CustomCheckbox chkDisplayBottomRate;
        private Penguin.Controls.CustomCheckbox chkDisplayTopRate;
        private Penguin.Controls.CustomCheckbox chkMenuLine;
        private Penguin.Controls.Components.PCButton btnApplyToAllDisplayedChart;
        private Penguin.Controls.CustomCheckbox chkTurningPointAlert;
        private System.Windows.Forms.Panel pnDisplayPositionInfo;
        private System.Windows.Forms.Panel pnTopRatePositionSetting;
        private System.Windows.Forms.RadioButton radTopRateLeft;
        private System.Windows.Forms.Label lblTopRateDisplaySide;
        private System.Windows.Forms.RadioButton radTopRateRight;
        private System.Windows.Forms.Panel pnBottomRatePositionSetting;
        private System.Windows.Forms.RadioButton radBottomRateLeft;
        private System.Windows.Forms.Label lblBottomRateDisplaySide;
        private System.Windows.Forms.RadioButton radBottomRateRight;
        private System.Windows.Forms.CheckBox chkKeepTimeAxis;
        private System.Windows.Forms.Panel pnCurrentRateSetting;
        private Controls.CustomRadiobutton radCurrentRate_IconBIDASKDisplay;
        private Controls.CustomRadiobutton radCurrentRate_NormalBIDASKDisplay;
        private Controls.CustomRadiobutton radCurrentRate_NormalDisplay;

        public enum CurrentRateDisplay
        {
            Normal = 1,
            NormalBidAsk = 2,
            IconBidAsk = 3
        }


        //データ
        private System.Drawing.Graphics gr;
        private System.Drawing.Pen borderPen; //長方形の色指定用ペン
        private System.Drawing.Rectangle r2; //長方形の作成
    }
}
