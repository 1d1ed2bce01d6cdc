namespace Penguin.Controls.ZALNETIX
{
    partial class ShortcutDisplaySettingControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コードエディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbContent = new CustomGroupBox();
            this.btnDefaultItem = new Penguin.Controls.Components.PCButton();
            this.btnMoveDown = new Penguin.Controls.Components.PCButton();
            this.btnMoveUp = new Penguin.Controls.Components.PCButton();
            this.btnMoveTop = new Penguin.Controls.Components.PCButton();
            this.btnMoveBottom = new Penguin.Controls.Components.PCButton();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.lsDisplayItems = new Penguin.Controls.Components.PListBox();
            this.lblHide = new System.Windows.Forms.Label();
            this.btnHideAll = new Penguin.Controls.Components.PCButton();
            this.btnMoveToHide = new Penguin.Controls.Components.PCButton();
            this.btnMoveToDisplay = new Penguin.Controls.Components.PCButton();
            this.lstHiddenItems = new Penguin.Controls.Components.PListBox();
            this.gbContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbContent
            // 
            this.gbContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gbContent.BorderColor = System.Drawing.Color.Black;
            this.gbContent.BorderSize = 1;
            this.gbContent.Controls.Add(this.btnDefaultItem);
            this.gbContent.Controls.Add(this.btnMoveDown);
            this.gbContent.Controls.Add(this.btnMoveUp);
            this.gbContent.Controls.Add(this.btnMoveTop);
            this.gbContent.Controls.Add(this.btnMoveBottom);
            this.gbContent.Controls.Add(this.lblDisplay);
            this.gbContent.Controls.Add(this.lsDisplayItems);
            this.gbContent.Controls.Add(this.lblHide);
            this.gbContent.Controls.Add(this.btnHideAll);
            this.gbContent.Controls.Add(this.btnMoveToHide);
            this.gbContent.Controls.Add(this.btnMoveToDisplay);
            this.gbContent.Controls.Add(this.lstHiddenItems);
            this.gbContent.Location = new System.Drawing.Point(3, 3);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new System.Drawing.Size(734, 425);
            this.gbContent.TabIndex = 0;
            this.gbContent.TextColor = System.Drawing.Color.Black;
            // 
            // btnDefaultItem
            // 
            this.btnDefaultItem.BackColor = System.Drawing.Color.Transparent;
            this.btnDefaultItem.Location = new System.Drawing.Point(281, 395);
            this.btnDefaultItem.Name = "btnDefaultItem";
            this.btnDefaultItem.ReadOnly = false;
            this.btnDefaultItem.Size = new System.Drawing.Size(103, 23);
            this.btnDefaultItem.TabIndex = 11;
            this.btnDefaultItem.Text = "CTL_HRSFX011000_000016";
            this.btnDefaultItem.UseVisualStyleBackColor = true;
            this.btnDefaultItem.Click += new System.EventHandler(this.btnDefaultItem_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new System.Drawing.Point(316, 337);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.ReadOnly = false;
            this.btnMoveDown.Size = new System.Drawing.Size(68, 23);
            this.btnMoveDown.TabIndex = 10;
            this.btnMoveDown.Text = "CTL_HRSFX011000_000011";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(242, 337);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.ReadOnly = false;
            this.btnMoveUp.Size = new System.Drawing.Size(68, 23);
            this.btnMoveUp.TabIndex = 9;
            this.btnMoveUp.Text = "CTL_HRSFX011000_000010";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveTop
            // 
            this.btnMoveTop.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveTop.Enabled = false;
            this.btnMoveTop.Location = new System.Drawing.Point(242, 366);
            this.btnMoveTop.Name = "btnMoveTop";
            this.btnMoveTop.ReadOnly = false;
            this.btnMoveTop.Size = new System.Drawing.Size(68, 23);
            this.btnMoveTop.TabIndex = 8;
            this.btnMoveTop.Text = "CTL_HRSFX011000_000012";
            this.btnMoveTop.UseVisualStyleBackColor = true;
            this.btnMoveTop.Click += new System.EventHandler(this.btnMoveTop_Click);
            // 
            // btnMoveBottom
            // 
            this.btnMoveBottom.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveBottom.Enabled = false;
            this.btnMoveBottom.Location = new System.Drawing.Point(316, 366);
            this.btnMoveBottom.Name = "btnMoveBottom";
            this.btnMoveBottom.ReadOnly = false;
            this.btnMoveBottom.Size = new System.Drawing.Size(68, 23);
            this.btnMoveBottom.TabIndex = 7;
            this.btnMoveBottom.Text = "CTL_HRSFX011000_000013";
            this.btnMoveBottom.UseVisualStyleBackColor = true;
            this.btnMoveBottom.Click += new System.EventHandler(this.btnMoveBottom_Click);
            // 
            // lblDisplay
            // 
            this.lblDisplay.AutoSize = true;
            this.lblDisplay.Location = new System.Drawing.Point(239, 20);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new System.Drawing.Size(54, 17);
            this.lblDisplay.TabIndex = 6;
            this.lblDisplay.Text = "CTL_RESX000204";
            // 
            // lsDisplayItems
            // 
            this.lsDisplayItems.FormattingEnabled = true;
            this.lsDisplayItems.ItemHeight = 16;
            this.lsDisplayItems.Location = new System.Drawing.Point(242, 39);
            this.lsDisplayItems.Name = "lsDisplayItems";
            this.lsDisplayItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lsDisplayItems.Size = new System.Drawing.Size(140, 292);
            this.lsDisplayItems.TabIndex = 5;
            // 
            // lblHide
            // 
            this.lblHide.AutoSize = true;
            this.lblHide.Location = new System.Drawing.Point(10, 20);
            this.lblHide.Name = "lblHide";
            this.lblHide.Size = new System.Drawing.Size(37, 17);
            this.lblHide.TabIndex = 4;
            this.lblHide.Text = "label1";
            // 
            // btnHideAll
            // 
            this.btnHideAll.BackColor = System.Drawing.Color.Transparent;
            this.btnHideAll.Location = new System.Drawing.Point(157, 199);
            this.btnHideAll.Name = "btnHideAll";
            this.btnHideAll.ReadOnly = false;
            this.btnHideAll.Size = new System.Drawing.Size(75, 23);
            this.btnHideAll.TabIndex = 3;
            this.btnHideAll.Text = "CTL_HRSFX011000_000009";
            this.btnHideAll.UseVisualStyleBackColor = true;
            this.btnHideAll.Click += new System.EventHandler(this.btnHideAll_Click);
            // 
            // btnMoveToHide
            // 
            this.btnMoveToHide.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToHide.Enabled = false;
            this.btnMoveToHide.Location = new System.Drawing.Point(157, 170);
            this.btnMoveToHide.Name = "btnMoveToHide";
            this.btnMoveToHide.ReadOnly = false;
            this.btnMoveToHide.Size = new System.Drawing.Size(75, 23);
            this.btnMoveToHide.TabIndex = 2;
            this.btnMoveToHide.Text = "CTL_HRSFX011000_000015";
            this.btnMoveToHide.UseVisualStyleBackColor = true;
            this.btnMoveToHide.Click += new System.EventHandler(this.btnMoveToHide_Click);
            // 
            // btnMoveToDisplay
            // 
            this.btnMoveToDisplay.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToDisplay.Enabled = false;
            this.btnMoveToDisplay.Location = new System.Drawing.Point(157, 141);
            this.btnMoveToDisplay.Name = "btnMoveToDisplay";
            this.btnMoveToDisplay.ReadOnly = false;
            this.btnMoveToDisplay.Size = new System.Drawing.Size(75, 23);
            this.btnMoveToDisplay.TabIndex = 1;
            this.btnMoveToDisplay.Text = "CTL_HRSFX011000_000014";
            this.btnMoveToDisplay.UseVisualStyleBackColor = true;
            this.btnMoveToDisplay.Click += new System.EventHandler(this.btnMoveToDisplay_Click);
            // 
            // lstHiddenItems
            // 
            this.lstHiddenItems.FormattingEnabled = true;
            this.lstHiddenItems.ItemHeight = 16;
            this.lstHiddenItems.Location = new System.Drawing.Point(10, 39);
            this.lstHiddenItems.Name = "lstHiddenItems";
            this.lstHiddenItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstHiddenItems.Size = new System.Drawing.Size(140, 292);
            this.lstHiddenItems.TabIndex = 0;
            // 
            // ShortcutDisplaySettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbContent);
            this.Name = "ShortcutDisplaySettingControl";
            this.Size = new System.Drawing.Size(740, 433);
            this.gbContent.ResumeLayout(false);
            this.gbContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomGroupBox gbContent;
        private Penguin.Controls.Components.PCButton btnMoveToDisplay;
        private Penguin.Controls.Components.PCButton btnHideAll;
        private Penguin.Controls.Components.PCButton btnMoveToHide;
        private System.Windows.Forms.Label lblHide;
        private System.Windows.Forms.Label lblDisplay;
        private Penguin.Controls.Components.PCButton btnMoveDown;
        private Penguin.Controls.Components.PCButton btnMoveUp;
        private Penguin.Controls.Components.PCButton btnMoveTop;
        private Penguin.Controls.Components.PCButton btnMoveBottom;
        private Penguin.Controls.Components.PCButton btnDefaultItem;
        private Penguin.Controls.Components.PListBox lstHiddenItems;
        private Penguin.Controls.Components.PListBox lsDisplayItems;
        private System.Drawing.Color[] colorDefault = new System.Drawing.Color[]{System.Drawing.Color.Black,System.Drawing.Color.Red,System.Drawing.Color.Black,System.Drawing.Color.Black,System.Drawing.Color.Black,System.Drawing.Color.Black,System.Drawing.Color.Yellow};
        private string[] lstName = new string[]{"TOOLBAR_0", "TOOLBAR_1", "TOOLBAR_2",
                                                "TOOLBAR_3","TOOLBAR_4", "TOOLBAR_5", 
                                                "TOOLBAR_6","TOOLBAR_7", "TOOLBAR_8",
                                                "TOOLBAR_9", "TOOLBAR_10","TOOLBAR_11"};
        private int numberOfControls = 12;
    }
}
