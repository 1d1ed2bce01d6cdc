using Penguin.Controls;
namespace Penguin.Dialogs
{
    /// <summary>
    /// [Designer] 表示設定ダイアログデザイナー
    /// </summary>
    partial class HRSFX067003
    {
        /// <summary>
        /// 画面を構成するオブジェクトのコンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// [Label] 表示設定
        /// </summary>
        private System.Windows.Forms.Label pLabelDisplaySetting;

        /// <summary>
        /// [Label] 確認画面表示設定
        /// </summary>
        private System.Windows.Forms.Label pLabelConfirmScreenDisplaySettings;

        /// <summary>
        /// [Button] ＯＫボタン
        /// </summary>
        private Penguin.Controls.Components.PCButton pcButtonDone;

        /// <summary>
        /// [Button] キャンセルボタン
        /// </summary>
        private Penguin.Controls.Components.PCButton pcButtonCancel;

        /// <summary>
        /// [Panel] チェックパネル
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        private CustomCheckbox chkDotenFunction;
        private CustomCheckbox chkDotenConfirm;
        /// <summary>
        /// [CheckBox] 表示設定エリア１
        /// </summary>
        private CustomCheckbox checkBoxArea1;
        /// <summary>
        /// [CheckBox] 表示設定エリア２
        /// </summary>
        private CustomCheckbox checkBoxArea2;
        /// <summary>
        /// [CheckBox] 表示設定エリア３
        /// </summary>
        private CustomCheckbox checkBoxArea3;
        /// <summary>
        /// [CheckBox] 表示設定エリア４
        /// </summary>
        private CustomCheckbox checkBoxArea4;
        /// <summary>
        /// [CheckBox] 表示設定エリア５
        /// </summary>
        private CustomCheckbox checkBoxArea5;
        /// <summary>
        /// [CheckBox] 表示設定エリア６
        /// </summary>
        private CustomCheckbox checkBoxArea6;
        /// <summary>
        /// [CheckBox] 入力確認画面表示
        /// </summary>
        private CustomCheckbox checkBoxOrderConfirmScreen;

        /// <summary>
        /// リソースの破棄処理を行います。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region [デザイナーにより生成されたコード]
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pLabelDisplaySetting = new System.Windows.Forms.Label();
            this.checkBoxArea1 = new Penguin.Controls.CustomCheckbox();
            this.checkBoxArea2 = new Penguin.Controls.CustomCheckbox();
            this.checkBoxArea3 = new Penguin.Controls.CustomCheckbox();
            this.checkBoxArea4 = new Penguin.Controls.CustomCheckbox();
            this.checkBoxArea5 = new Penguin.Controls.CustomCheckbox();
            this.checkBoxArea6 = new Penguin.Controls.CustomCheckbox();
            this.pLabelConfirmScreenDisplaySettings = new System.Windows.Forms.Label();
            this.checkBoxOrderConfirmScreen = new Penguin.Controls.CustomCheckbox();
            this.pcButtonDone = new Penguin.Controls.Components.PCButton();
            this.pcButtonCancel = new Penguin.Controls.Components.PCButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkDotenConfirm = new Penguin.Controls.CustomCheckbox();
            this.chkDotenFunction = new Penguin.Controls.CustomCheckbox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pLabelDisplaySetting
            // 
            this.pLabelDisplaySetting.AutoSize = true;
            this.pLabelDisplaySetting.Location = new System.Drawing.Point(6, 7);
            this.pLabelDisplaySetting.Name = "pLabelDisplaySetting";
            this.pLabelDisplaySetting.Size = new System.Drawing.Size(96, 13);
            this.pLabelDisplaySetting.TabIndex = 0;
            this.pLabelDisplaySetting.Text = "画面指定設定";
            // 
            // checkBoxArea1
            // 
            this.checkBoxArea1.AutoSize = true;
            
            this.checkBoxArea1.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea1.Location = new System.Drawing.Point(8, 30);
            this.checkBoxArea1.Name = "checkBoxArea1";
            this.checkBoxArea1.Size = new System.Drawing.Size(66, 17);
            this.checkBoxArea1.TabIndex = 1;
            this.checkBoxArea1.Text = "エリア１";
            this.checkBoxArea1.UseVisualStyleBackColor = true;
            // 
            // checkBoxArea2
            // 
            this.checkBoxArea2.AutoSize = true;
            
            this.checkBoxArea2.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea2.Location = new System.Drawing.Point(8, 51);
            this.checkBoxArea2.Name = "checkBoxArea2";
            this.checkBoxArea2.Size = new System.Drawing.Size(66, 17);
            this.checkBoxArea2.TabIndex = 2;
            this.checkBoxArea2.Text = "エリア２";
            this.checkBoxArea2.UseVisualStyleBackColor = true;
            // 
            // checkBoxArea3
            // 
            this.checkBoxArea3.AutoSize = true;
            
            this.checkBoxArea3.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea3.Location = new System.Drawing.Point(8, 72);
            this.checkBoxArea3.Name = "checkBoxArea3";
            this.checkBoxArea3.Size = new System.Drawing.Size(66, 17);
            this.checkBoxArea3.TabIndex = 3;
            this.checkBoxArea3.Text = "エリア３";
            this.checkBoxArea3.UseVisualStyleBackColor = true;
            // 
            // checkBoxArea4
            // 
            this.checkBoxArea4.AutoSize = true;
            
            this.checkBoxArea4.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea4.Location = new System.Drawing.Point(8, 93);
            this.checkBoxArea4.Name = "checkBoxArea4";
            this.checkBoxArea4.Size = new System.Drawing.Size(66, 17);
            this.checkBoxArea4.TabIndex = 4;
            this.checkBoxArea4.Text = "エリア４";
            this.checkBoxArea4.UseVisualStyleBackColor = true;
            // 
            // checkBoxArea5
            // 
            this.checkBoxArea5.AutoSize = true;
            
            this.checkBoxArea5.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea5.Location = new System.Drawing.Point(8, 135);
            this.checkBoxArea5.Name = "checkBoxArea5";
            this.checkBoxArea5.Size = new System.Drawing.Size(66, 17);
            this.checkBoxArea5.TabIndex = 5;
            this.checkBoxArea5.Text = "エリア５";
            this.checkBoxArea5.UseVisualStyleBackColor = true;
            // 
            // checkBoxArea6
            // 
            this.checkBoxArea6.AutoSize = true;
            
            this.checkBoxArea6.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea6.Location = new System.Drawing.Point(8, 156);
            this.checkBoxArea6.Name = "checkBoxArea6";
            this.checkBoxArea6.Size = new System.Drawing.Size(66, 17);
            this.checkBoxArea6.TabIndex = 6;
            this.checkBoxArea6.Text = "精算ｐｉｐ";
            this.checkBoxArea6.UseVisualStyleBackColor = true;
            // 
            // pLabelConfirmScreenDisplaySettings
            // 
            this.pLabelConfirmScreenDisplaySettings.AutoSize = true;
            this.pLabelConfirmScreenDisplaySettings.Location = new System.Drawing.Point(6, 180);
            this.pLabelConfirmScreenDisplaySettings.Name = "pLabelConfirmScreenDisplaySettings";
            this.pLabelConfirmScreenDisplaySettings.Size = new System.Drawing.Size(190, 13);
            this.pLabelConfirmScreenDisplaySettings.TabIndex = 7;
            this.pLabelConfirmScreenDisplaySettings.Text = "確認画面表示設定（新規・ＭＪＳ向け）";
            // 
            // checkBoxOrderConfirmScreen
            // 
            this.checkBoxOrderConfirmScreen.AutoSize = true;
            
            this.checkBoxOrderConfirmScreen.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxOrderConfirmScreen.Location = new System.Drawing.Point(8, 218);
            this.checkBoxOrderConfirmScreen.Name = "checkBoxOrderConfirmScreen";
            this.checkBoxOrderConfirmScreen.Size = new System.Drawing.Size(155, 17);
            this.checkBoxOrderConfirmScreen.TabIndex = 8;
            this.checkBoxOrderConfirmScreen.Text = "入力確認画面表示（未使用）";
            this.checkBoxOrderConfirmScreen.UseVisualStyleBackColor = true;
            // 
            // pcButtonDone
            // 
            this.pcButtonDone.BackColor = System.Drawing.Color.Transparent;
            
            this.pcButtonDone.Location = new System.Drawing.Point(60, 251);
            this.pcButtonDone.Name = "pcButtonDone";
            this.pcButtonDone.ReadOnly = false;
            this.pcButtonDone.Size = new System.Drawing.Size(75, 23);
            this.pcButtonDone.TabIndex = 9;
            this.pcButtonDone.Text = "適用";
            this.pcButtonDone.UseVisualStyleBackColor = true;
            this.pcButtonDone.Click += new System.EventHandler(this.pcButtonDone_Click);
            // 
            // pcButtonCancel
            // 
            this.pcButtonCancel.BackColor = System.Drawing.Color.Transparent;
            
            this.pcButtonCancel.Location = new System.Drawing.Point(149, 251);
            this.pcButtonCancel.Name = "pcButtonCancel";
            this.pcButtonCancel.ReadOnly = false;
            this.pcButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.pcButtonCancel.TabIndex = 10;
            this.pcButtonCancel.Text = "キャンセル";
            this.pcButtonCancel.UseVisualStyleBackColor = true;
            this.pcButtonCancel.Click += new System.EventHandler(this.pcButtonCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkDotenFunction);
            this.panel1.Controls.Add(this.chkDotenConfirm);
            this.panel1.Controls.Add(this.pLabelDisplaySetting);
            this.panel1.Controls.Add(this.checkBoxArea1);
            this.panel1.Controls.Add(this.checkBoxArea2);
            this.panel1.Controls.Add(this.checkBoxOrderConfirmScreen);
            this.panel1.Controls.Add(this.checkBoxArea3);
            this.panel1.Controls.Add(this.pLabelConfirmScreenDisplaySettings);
            this.panel1.Controls.Add(this.checkBoxArea4);
            this.panel1.Controls.Add(this.checkBoxArea6);
            this.panel1.Controls.Add(this.checkBoxArea5);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(275, 241);
            this.panel1.TabIndex = 11;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // chkDotenConfirm
            // 
            this.chkDotenConfirm.AutoSize = true;
            
            this.chkDotenConfirm.DisableForeColor = System.Drawing.Color.Empty;
            this.chkDotenConfirm.Location = new System.Drawing.Point(8, 198);
            this.chkDotenConfirm.Name = "chkDotenConfirm";
            this.chkDotenConfirm.Size = new System.Drawing.Size(157, 17);
            this.chkDotenConfirm.TabIndex = 9;
            this.chkDotenConfirm.Text = "途転・関連訂正確認画面表示";
            this.chkDotenConfirm.UseVisualStyleBackColor = true;
            // 
            // chkDotenFunction
            // 
            this.chkDotenFunction.AutoSize = true;
            
            this.chkDotenFunction.DisableForeColor = System.Drawing.Color.Empty;
            this.chkDotenFunction.Location = new System.Drawing.Point(8, 114);
            this.chkDotenFunction.Name = "chkDotenFunction";
            this.chkDotenFunction.Size = new System.Drawing.Size(63, 17);
            this.chkDotenFunction.TabIndex = 10;
            this.chkDotenFunction.Text = "途転ｐｉｐ";
            this.chkDotenFunction.UseVisualStyleBackColor = true;
            // 
            // SYLENEX067003
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 278);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pcButtonCancel);
            this.Controls.Add(this.pcButtonDone);
            
            this.DetachedSizeForShowDialog = new System.Drawing.Size(290, 313);
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "SYLENEX067003";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SYLENEX067003";
            this.Load += new System.EventHandler(this.SYLENEX067003_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
