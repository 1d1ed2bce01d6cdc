namespace Penguin.Controls.HRSFX061001
{
    partial class CtrConfirmIFOCOSpecifiedClose
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.FlowLayoutPanel flPanelMain;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer1;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer2;
        private System.Windows.Forms.Panel panelOCO2Common;
        private System.Windows.Forms.Label lblOCO1DispExeCondition;
        private System.Windows.Forms.Label lblOCO2ExeConditionTitle;
        private System.Windows.Forms.Label lblOCO2SellBuyTitle;
        private System.Windows.Forms.Panel panelOCO2Expiration;
        private System.Windows.Forms.Label lblOCO2DispExpiration;
        private System.Windows.Forms.Label lblOCO2ExpirationTitle;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer;
        private System.Windows.Forms.Panel panelOCO1Common;
        private System.Windows.Forms.Label lblOCO1ExeConditionTitle;
        private System.Windows.Forms.Label lblOCO1SellBuyTitle;
        private System.Windows.Forms.Panel panelOCO1LimitStop_Trail;
        private System.Windows.Forms.Label lblOCO1DispRate;
        private System.Windows.Forms.Panel panelOCO1Expiration;
        private System.Windows.Forms.Label lblOCO1ExpirationTitle;
        private System.Windows.Forms.Label lblOCO1RateTitle;
        private System.Windows.Forms.Panel panelLimitStop_Trail;
        private System.Windows.Forms.Label lblOCO2RateTitle;
        private System.Windows.Forms.Label lblOCO2DispRateOrTrail;
        private System.Windows.Forms.Label lblOCO1DispExpirationType;
        private System.Windows.Forms.Label lblOCO2DispExeCondition;
        private System.Windows.Forms.Label lblOCO2TrailTitle;
        private System.Windows.Forms.Panel pnlExpireTime;
        private System.Windows.Forms.Label lblExpireTime;
        private System.Windows.Forms.Panel panelTitleOCO1;
        private System.Windows.Forms.Label labelTitleOCO1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTitleOCO2;
        private System.Windows.Forms.PictureBox pictureBoxSellBuyOCO1;
        private System.Windows.Forms.PictureBox pictureBoxSellBuyOCO2;


        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.flPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelContainer1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO1Common = new System.Windows.Forms.Panel();
            this.pictureBoxSellBuyOCO1 = new System.Windows.Forms.PictureBox();
            this.panelTitleOCO1 = new System.Windows.Forms.Panel();
            this.labelTitleOCO1 = new System.Windows.Forms.Label();
            this.lblOCO1DispExeCondition = new System.Windows.Forms.Label();
            this.lblOCO1ExeConditionTitle = new System.Windows.Forms.Label();
            this.lblOCO1SellBuyTitle = new System.Windows.Forms.Label();
            this.panelOCO1LimitStop_Trail = new System.Windows.Forms.Panel();
            this.lblOCO1RateTitle = new System.Windows.Forms.Label();
            this.lblOCO1DispRate = new System.Windows.Forms.Label();
            this.panelOCO1Expiration = new System.Windows.Forms.Panel();
            this.lblOCO1DispExpirationType = new System.Windows.Forms.Label();
            this.lblOCO1ExpirationTitle = new System.Windows.Forms.Label();
            this.pnlExpireTime = new System.Windows.Forms.Panel();
            this.lblExpireTime = new System.Windows.Forms.Label();
            this.flPanelContainer2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO2Common = new System.Windows.Forms.Panel();
            this.pictureBoxSellBuyOCO2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitleOCO2 = new System.Windows.Forms.Label();
            this.lblOCO2DispExeCondition = new System.Windows.Forms.Label();
            this.lblOCO2ExeConditionTitle = new System.Windows.Forms.Label();
            this.lblOCO2SellBuyTitle = new System.Windows.Forms.Label();
            this.panelLimitStop_Trail = new System.Windows.Forms.Panel();
            this.lblOCO2TrailTitle = new System.Windows.Forms.Label();
            this.lblOCO2RateTitle = new System.Windows.Forms.Label();
            this.lblOCO2DispRateOrTrail = new System.Windows.Forms.Label();
            this.panelOCO2Expiration = new System.Windows.Forms.Panel();
            this.lblOCO2DispExpiration = new System.Windows.Forms.Label();
            this.lblOCO2ExpirationTitle = new System.Windows.Forms.Label();
            this.flPanelMain.SuspendLayout();
            this.flPanelContainer1.SuspendLayout();
            this.flPanelContainer.SuspendLayout();
            this.panelOCO1Common.SuspendLayout();
            this.panelTitleOCO1.SuspendLayout();
            this.panelOCO1LimitStop_Trail.SuspendLayout();
            this.panelOCO1Expiration.SuspendLayout();
            this.pnlExpireTime.SuspendLayout();
            this.flPanelContainer2.SuspendLayout();
            this.panelOCO2Common.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelLimitStop_Trail.SuspendLayout();
            this.panelOCO2Expiration.SuspendLayout();
            this.SuspendLayout();
            // 
            // flPanelMain
            // 
            this.flPanelMain.AutoSize = true;
            this.flPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelMain.BackColor = System.Drawing.Color.SteelBlue;
            this.flPanelMain.Controls.Add(this.flPanelContainer1);
            this.flPanelMain.Controls.Add(this.flPanelContainer2);
            this.flPanelMain.Location = new System.Drawing.Point(3, 0);
            this.flPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Size = new System.Drawing.Size(461, 156);
            this.flPanelMain.TabIndex = 1;
            // 
            // flPanelContainer1
            // 
            this.flPanelContainer1.AutoSize = true;
            this.flPanelContainer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer1.Controls.Add(this.flPanelContainer);
            this.flPanelContainer1.Controls.Add(this.pnlExpireTime);
            this.flPanelContainer1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer1.Location = new System.Drawing.Point(0, 0);
            this.flPanelContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer1.Name = "flPanelContainer1";
            this.flPanelContainer1.Size = new System.Drawing.Size(218, 156);
            this.flPanelContainer1.TabIndex = 57;
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.panelOCO1Common);
            this.flPanelContainer.Controls.Add(this.panelOCO1LimitStop_Trail);
            this.flPanelContainer.Controls.Add(this.panelOCO1Expiration);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(218, 130);
            this.flPanelContainer.TabIndex = 61;
            // 
            // panelOCO1Common
            // 
            this.panelOCO1Common.Controls.Add(this.pictureBoxSellBuyOCO1);
            this.panelOCO1Common.Controls.Add(this.panelTitleOCO1);
            this.panelOCO1Common.Controls.Add(this.lblOCO1DispExeCondition);
            this.panelOCO1Common.Controls.Add(this.lblOCO1ExeConditionTitle);
            this.panelOCO1Common.Controls.Add(this.lblOCO1SellBuyTitle);
            this.panelOCO1Common.Location = new System.Drawing.Point(0, 0);
            this.panelOCO1Common.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Common.Name = "panelOCO1Common";
            this.panelOCO1Common.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Common.Size = new System.Drawing.Size(218, 78);
            this.panelOCO1Common.TabIndex = 53;
            // 
            // pictureBoxSellBuyOCO1
            // 
            this.pictureBoxSellBuyOCO1.Location = new System.Drawing.Point(90, 28);
            this.pictureBoxSellBuyOCO1.Name = "pictureBoxSellBuyOCO1";
            this.pictureBoxSellBuyOCO1.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSellBuyOCO1.TabIndex = 73;
            this.pictureBoxSellBuyOCO1.TabStop = false;
            // 
            // panelTitleOCO1
            // 
            this.panelTitleOCO1.Controls.Add(this.labelTitleOCO1);
            this.panelTitleOCO1.Location = new System.Drawing.Point(3, 2);
            this.panelTitleOCO1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 3);
            this.panelTitleOCO1.Name = "panelTitleOCO1";
            this.panelTitleOCO1.Size = new System.Drawing.Size(237, 20);
            this.panelTitleOCO1.TabIndex = 57;
            // 
            // labelTitleOCO1
            // 
            this.labelTitleOCO1.AutoSize = true;
            this.labelTitleOCO1.Location = new System.Drawing.Point(2, 4);
            this.labelTitleOCO1.Name = "labelTitleOCO1";
            this.labelTitleOCO1.Size = new System.Drawing.Size(78, 13);
            this.labelTitleOCO1.TabIndex = 70;
            this.labelTitleOCO1.Text = "labelTitleOCO1";
            // 
            // lblOCO1DispExeCondition
            // 
            this.lblOCO1DispExeCondition.AutoSize = true;
            this.lblOCO1DispExeCondition.Location = new System.Drawing.Point(85, 55);
            this.lblOCO1DispExeCondition.Name = "lblOCO1DispExeCondition";
            this.lblOCO1DispExeCondition.Size = new System.Drawing.Size(100, 13);
            this.lblOCO1DispExeCondition.TabIndex = 56;
            this.lblOCO1DispExeCondition.Text = "注文条件（略語）　";
            // 
            // lblOCO1ExeConditionTitle
            // 
            this.lblOCO1ExeConditionTitle.AutoSize = true;
            this.lblOCO1ExeConditionTitle.Location = new System.Drawing.Point(1, 55);
            this.lblOCO1ExeConditionTitle.Name = "lblOCO1ExeConditionTitle";
            this.lblOCO1ExeConditionTitle.Size = new System.Drawing.Size(51, 13);
            this.lblOCO1ExeConditionTitle.TabIndex = 49;
            this.lblOCO1ExeConditionTitle.Text = "注文条件";
            // 
            // lblOCO1SellBuyTitle
            // 
            this.lblOCO1SellBuyTitle.AutoSize = true;
            this.lblOCO1SellBuyTitle.Location = new System.Drawing.Point(1, 33);
            this.lblOCO1SellBuyTitle.Name = "lblOCO1SellBuyTitle";
            this.lblOCO1SellBuyTitle.Size = new System.Drawing.Size(42, 13);
            this.lblOCO1SellBuyTitle.TabIndex = 50;
            this.lblOCO1SellBuyTitle.Text = "売買区分";
            // 
            // panelOCO1LimitStop_Trail
            // 
            this.panelOCO1LimitStop_Trail.Controls.Add(this.lblOCO1RateTitle);
            this.panelOCO1LimitStop_Trail.Controls.Add(this.lblOCO1DispRate);
            this.panelOCO1LimitStop_Trail.Location = new System.Drawing.Point(0, 78);
            this.panelOCO1LimitStop_Trail.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1LimitStop_Trail.Name = "panelOCO1LimitStop_Trail";
            this.panelOCO1LimitStop_Trail.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1LimitStop_Trail.Size = new System.Drawing.Size(218, 26);
            this.panelOCO1LimitStop_Trail.TabIndex = 50;
            // 
            // lblOCO1RateTitle
            // 
            this.lblOCO1RateTitle.AutoSize = true;
            this.lblOCO1RateTitle.Location = new System.Drawing.Point(1, 4);
            this.lblOCO1RateTitle.Name = "lblOCO1RateTitle";
            this.lblOCO1RateTitle.Size = new System.Drawing.Size(30, 13);
            this.lblOCO1RateTitle.TabIndex = 34;
            this.lblOCO1RateTitle.Text = "価格";
            // 
            // lblOCO1DispRate
            // 
            this.lblOCO1DispRate.AutoSize = true;
            this.lblOCO1DispRate.Location = new System.Drawing.Point(85, 4);
            this.lblOCO1DispRate.Name = "lblOCO1DispRate";
            this.lblOCO1DispRate.Size = new System.Drawing.Size(65, 13);
            this.lblOCO1DispRate.TabIndex = 33;
            this.lblOCO1DispRate.Text = "OCO注文価格";
            // 
            // panelOCO1Expiration
            // 
            this.panelOCO1Expiration.Controls.Add(this.lblOCO1DispExpirationType);
            this.panelOCO1Expiration.Controls.Add(this.lblOCO1ExpirationTitle);
            this.panelOCO1Expiration.Location = new System.Drawing.Point(0, 104);
            this.panelOCO1Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Expiration.Name = "panelOCO1Expiration";
            this.panelOCO1Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Expiration.Size = new System.Drawing.Size(218, 26);
            this.panelOCO1Expiration.TabIndex = 52;
            // 
            // lblOCO1DispExpirationType
            // 
            this.lblOCO1DispExpirationType.AutoSize = true;
            this.lblOCO1DispExpirationType.Location = new System.Drawing.Point(85, 6);
            this.lblOCO1DispExpirationType.Name = "lblOCO1DispExpirationType";
            this.lblOCO1DispExpirationType.Size = new System.Drawing.Size(74, 13);
            this.lblOCO1DispExpirationType.TabIndex = 58;
            this.lblOCO1DispExpirationType.Text = "有効期限　　　";
            // 
            // lblOCO1ExpirationTitle
            // 
            this.lblOCO1ExpirationTitle.AutoSize = true;
            this.lblOCO1ExpirationTitle.Location = new System.Drawing.Point(1, 5);
            this.lblOCO1ExpirationTitle.Name = "lblOCO1ExpirationTitle";
            this.lblOCO1ExpirationTitle.Size = new System.Drawing.Size(53, 13);
            this.lblOCO1ExpirationTitle.TabIndex = 35;
            this.lblOCO1ExpirationTitle.Text = "有効期限";
            // 
            // pnlExpireTime
            // 
            this.pnlExpireTime.Controls.Add(this.lblExpireTime);
            this.pnlExpireTime.Location = new System.Drawing.Point(0, 130);
            this.pnlExpireTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpireTime.Name = "pnlExpireTime";
            this.pnlExpireTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlExpireTime.Size = new System.Drawing.Size(218, 26);
            this.pnlExpireTime.TabIndex = 59;
            this.pnlExpireTime.Visible = false;
            // 
            // lblExpireTime
            // 
            this.lblExpireTime.AutoSize = true;
            this.lblExpireTime.Location = new System.Drawing.Point(85, 1);
            this.lblExpireTime.Name = "lblExpireTime";
            this.lblExpireTime.Size = new System.Drawing.Size(74, 13);
            this.lblExpireTime.TabIndex = 58;
            this.lblExpireTime.Text = "有効期限　　　";
            // 
            // flPanelContainer2
            // 
            this.flPanelContainer2.AutoSize = true;
            this.flPanelContainer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer2.Controls.Add(this.panelOCO2Common);
            this.flPanelContainer2.Controls.Add(this.panelLimitStop_Trail);
            this.flPanelContainer2.Controls.Add(this.panelOCO2Expiration);
            this.flPanelContainer2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer2.Location = new System.Drawing.Point(232, 0);
            this.flPanelContainer2.Margin = new System.Windows.Forms.Padding(14, 0, 6, 0);
            this.flPanelContainer2.Name = "flPanelContainer2";
            this.flPanelContainer2.Size = new System.Drawing.Size(223, 130);
            this.flPanelContainer2.TabIndex = 59;
            // 
            // panelOCO2Common
            // 
            this.panelOCO2Common.Controls.Add(this.pictureBoxSellBuyOCO2);
            this.panelOCO2Common.Controls.Add(this.panel1);
            this.panelOCO2Common.Controls.Add(this.lblOCO2DispExeCondition);
            this.panelOCO2Common.Controls.Add(this.lblOCO2ExeConditionTitle);
            this.panelOCO2Common.Controls.Add(this.lblOCO2SellBuyTitle);
            this.panelOCO2Common.Location = new System.Drawing.Point(0, 0);
            this.panelOCO2Common.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2Common.Name = "panelOCO2Common";
            this.panelOCO2Common.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Common.Size = new System.Drawing.Size(223, 78);
            this.panelOCO2Common.TabIndex = 1;
            // 
            // pictureBoxSellBuyOCO2
            // 
            this.pictureBoxSellBuyOCO2.Location = new System.Drawing.Point(90, 28);
            this.pictureBoxSellBuyOCO2.Name = "pictureBoxSellBuyOCO2";
            this.pictureBoxSellBuyOCO2.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSellBuyOCO2.TabIndex = 73;
            this.pictureBoxSellBuyOCO2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelTitleOCO2);
            this.panel1.Location = new System.Drawing.Point(1, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 20);
            this.panel1.TabIndex = 58;
            // 
            // labelTitleOCO2
            // 
            this.labelTitleOCO2.AutoSize = true;
            this.labelTitleOCO2.Location = new System.Drawing.Point(2, 4);
            this.labelTitleOCO2.Name = "labelTitleOCO2";
            this.labelTitleOCO2.Size = new System.Drawing.Size(78, 13);
            this.labelTitleOCO2.TabIndex = 70;
            this.labelTitleOCO2.Text = "labelTitleOCO2";
            // 
            // lblOCO2DispExeCondition
            // 
            this.lblOCO2DispExeCondition.AutoSize = true;
            this.lblOCO2DispExeCondition.Location = new System.Drawing.Point(85, 55);
            this.lblOCO2DispExeCondition.Name = "lblOCO2DispExeCondition";
            this.lblOCO2DispExeCondition.Size = new System.Drawing.Size(100, 13);
            this.lblOCO2DispExeCondition.TabIndex = 57;
            this.lblOCO2DispExeCondition.Text = "注文条件（略語）　";
            // 
            // lblOCO2ExeConditionTitle
            // 
            this.lblOCO2ExeConditionTitle.AutoSize = true;
            this.lblOCO2ExeConditionTitle.Location = new System.Drawing.Point(0, 55);
            this.lblOCO2ExeConditionTitle.Name = "lblOCO2ExeConditionTitle";
            this.lblOCO2ExeConditionTitle.Size = new System.Drawing.Size(51, 13);
            this.lblOCO2ExeConditionTitle.TabIndex = 49;
            this.lblOCO2ExeConditionTitle.Text = "注文条件";
            // 
            // lblOCO2SellBuyTitle
            // 
            this.lblOCO2SellBuyTitle.AutoSize = true;
            this.lblOCO2SellBuyTitle.Location = new System.Drawing.Point(0, 33);
            this.lblOCO2SellBuyTitle.Name = "lblOCO2SellBuyTitle";
            this.lblOCO2SellBuyTitle.Size = new System.Drawing.Size(42, 13);
            this.lblOCO2SellBuyTitle.TabIndex = 50;
            this.lblOCO2SellBuyTitle.Text = "売買区分";
            // 
            // panelLimitStop_Trail
            // 
            this.panelLimitStop_Trail.Controls.Add(this.lblOCO2TrailTitle);
            this.panelLimitStop_Trail.Controls.Add(this.lblOCO2RateTitle);
            this.panelLimitStop_Trail.Controls.Add(this.lblOCO2DispRateOrTrail);
            this.panelLimitStop_Trail.Location = new System.Drawing.Point(0, 78);
            this.panelLimitStop_Trail.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimitStop_Trail.Name = "panelLimitStop_Trail";
            this.panelLimitStop_Trail.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelLimitStop_Trail.Size = new System.Drawing.Size(223, 26);
            this.panelLimitStop_Trail.TabIndex = 51;
            // 
            // lblOCO2TrailTitle
            // 
            this.lblOCO2TrailTitle.AutoSize = true;
            this.lblOCO2TrailTitle.Location = new System.Drawing.Point(0, 4);
            this.lblOCO2TrailTitle.Name = "lblOCO2TrailTitle";
            this.lblOCO2TrailTitle.Size = new System.Drawing.Size(27, 13);
            this.lblOCO2TrailTitle.TabIndex = 35;
            this.lblOCO2TrailTitle.Text = "値幅";
            // 
            // lblOCO2RateTitle
            // 
            this.lblOCO2RateTitle.AutoSize = true;
            this.lblOCO2RateTitle.Location = new System.Drawing.Point(1, 4);
            this.lblOCO2RateTitle.Name = "lblOCO2RateTitle";
            this.lblOCO2RateTitle.Size = new System.Drawing.Size(30, 13);
            this.lblOCO2RateTitle.TabIndex = 34;
            this.lblOCO2RateTitle.Text = "価格";
            // 
            // lblOCO2DispRateOrTrail
            // 
            this.lblOCO2DispRateOrTrail.AutoSize = true;
            this.lblOCO2DispRateOrTrail.Location = new System.Drawing.Point(85, 4);
            this.lblOCO2DispRateOrTrail.Name = "lblOCO2DispRateOrTrail";
            this.lblOCO2DispRateOrTrail.Size = new System.Drawing.Size(51, 13);
            this.lblOCO2DispRateOrTrail.TabIndex = 33;
            this.lblOCO2DispRateOrTrail.Text = "OCO値幅";
            // 
            // panelOCO2Expiration
            // 
            this.panelOCO2Expiration.Controls.Add(this.lblOCO2DispExpiration);
            this.panelOCO2Expiration.Controls.Add(this.lblOCO2ExpirationTitle);
            this.panelOCO2Expiration.Location = new System.Drawing.Point(0, 104);
            this.panelOCO2Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2Expiration.Name = "panelOCO2Expiration";
            this.panelOCO2Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Expiration.Size = new System.Drawing.Size(221, 26);
            this.panelOCO2Expiration.TabIndex = 3;
            // 
            // lblOCO2DispExpiration
            // 
            this.lblOCO2DispExpiration.AutoSize = true;
            this.lblOCO2DispExpiration.Location = new System.Drawing.Point(85, 6);
            this.lblOCO2DispExpiration.Name = "lblOCO2DispExpiration";
            this.lblOCO2DispExpiration.Size = new System.Drawing.Size(74, 13);
            this.lblOCO2DispExpiration.TabIndex = 36;
            this.lblOCO2DispExpiration.Text = "有効期限　　　";
            // 
            // lblOCO2ExpirationTitle
            // 
            this.lblOCO2ExpirationTitle.AutoSize = true;
            this.lblOCO2ExpirationTitle.Location = new System.Drawing.Point(1, 6);
            this.lblOCO2ExpirationTitle.Name = "lblOCO2ExpirationTitle";
            this.lblOCO2ExpirationTitle.Size = new System.Drawing.Size(53, 13);
            this.lblOCO2ExpirationTitle.TabIndex = 35;
            this.lblOCO2ExpirationTitle.Text = "有効期限";
            // 
            // CtrConfirmIFOCOSpecifiedClose
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelMain);
            this.Name = "CtrConfirmIFOCOSpecifiedClose";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Size = new System.Drawing.Size(464, 156);
            this.Load += new System.EventHandler(this.CtrConfirmIFOCOSpecifiedClose_Load);
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.flPanelContainer1.ResumeLayout(false);
            this.flPanelContainer1.PerformLayout();
            this.flPanelContainer.ResumeLayout(false);
            this.panelOCO1Common.ResumeLayout(false);
            this.panelOCO1Common.PerformLayout();
            this.panelTitleOCO1.ResumeLayout(false);
            this.panelTitleOCO1.PerformLayout();
            this.panelOCO1LimitStop_Trail.ResumeLayout(false);
            this.panelOCO1LimitStop_Trail.PerformLayout();
            this.panelOCO1Expiration.ResumeLayout(false);
            this.panelOCO1Expiration.PerformLayout();
            this.pnlExpireTime.ResumeLayout(false);
            this.pnlExpireTime.PerformLayout();
            this.flPanelContainer2.ResumeLayout(false);
            this.panelOCO2Common.ResumeLayout(false);
            this.panelOCO2Common.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelLimitStop_Trail.ResumeLayout(false);
            this.panelLimitStop_Trail.PerformLayout();
            this.panelOCO2Expiration.ResumeLayout(false);
            this.panelOCO2Expiration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        

    }
}
