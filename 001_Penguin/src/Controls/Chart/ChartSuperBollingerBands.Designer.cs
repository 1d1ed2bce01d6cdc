using Penguin.Controls;
using CustomCheckbox = Penguin.Controls.CustomCheckbox;


namespace Penguin.Controls.Chart
{
    partial class ChartSuperBollingerBands
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxStandardLine = new CustomCheckbox();
            this.cbxChikouSpanLine = new CustomCheckbox();
            this.cbxDeviationAUp = new CustomCheckbox();
            this.cbxDeviationBUp = new CustomCheckbox();
            this.cbxDeviationCUp = new CustomCheckbox();
            this.cbxDeviationADown = new CustomCheckbox();
            this.cbxDeviationBDown = new CustomCheckbox();
            this.cbxDeviationCDown = new CustomCheckbox();
            this.cbxDeviationAUpFill = new CustomCheckbox();
            this.cbxDeviationBUpFill = new CustomCheckbox();
            this.cbxDeviationCUpFill = new CustomCheckbox();
            this.cbxDeviationADownFill = new CustomCheckbox();
            this.cbxDeviationBDownFill = new CustomCheckbox();
            this.cbxDeviationCDownFill = new CustomCheckbox();
            this.txtStandardLine = new HRSFX032002TextBox();
            this.txtChikouSpanLine = new HRSFX032002TextBox();
            this.colorStandardLine = new Controls.HRSFX070000.ColorPanel();
            this.colorChikouSpanLine = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationAUp = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationBUp = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationCUp = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationADown = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationBDown = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationCDown = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationAUpFill = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationBUpFill = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationCUpFill = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationADownFill = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationBDownFill = new Controls.HRSFX070000.ColorPanel();
            this.colorDeviationCDownFill = new Controls.HRSFX070000.ColorPanel();
            this.cbStandardLine = new System.Windows.Forms.ComboBox();
            this.cbChikouSpanLine = new System.Windows.Forms.ComboBox();
            this.cbDeviationAUp = new System.Windows.Forms.ComboBox();
            this.cbDeviationBUp = new System.Windows.Forms.ComboBox();
            this.cbDeviationCUp = new System.Windows.Forms.ComboBox();
            this.cbDeviationADown = new System.Windows.Forms.ComboBox();
            this.cbDeviationBDown = new System.Windows.Forms.ComboBox();
            this.cbDeviationCDown = new System.Windows.Forms.ComboBox();
            this.customGroupBox1 = new CustomGroupBox();
            this.cbbStandardLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbChikouSpanLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbDeviationAUpLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbDeviationBUpLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbDeviationCUpLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbDeviationADownLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbDeviationBDownLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbDeviationCDownLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.customGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxStandardLine
            // 
            this.cbxStandardLine.AutoSize = true;
            this.cbxStandardLine.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.cbxStandardLine.Location = new System.Drawing.Point(34, 84);
            this.cbxStandardLine.Name = "cbxStandardLine";
            this.cbxStandardLine.Size = new System.Drawing.Size(86, 17);
            this.cbxStandardLine.TabIndex = 0;
            this.cbxStandardLine.Text = "標準線：";
            this.cbxStandardLine.UseVisualStyleBackColor = true;
            // 
            // cbxChikouSpanLine
            // 
            this.cbxChikouSpanLine.AutoSize = true;
            this.cbxChikouSpanLine.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxChikouSpanLine.Location = new System.Drawing.Point(34, 172);
            this.cbxChikouSpanLine.Name = "cbxChikouSpanLine";
            this.cbxChikouSpanLine.Size = new System.Drawing.Size(103, 17);
            this.cbxChikouSpanLine.TabIndex = 0;
            this.cbxChikouSpanLine.Text = "遅行スパン線：";
            this.cbxChikouSpanLine.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationAUp
            // 
            this.cbxDeviationAUp.AutoSize = true;
            this.cbxDeviationAUp.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationAUp.Location = new System.Drawing.Point(34, 62);
            this.cbxDeviationAUp.Name = "cbxDeviationAUp";
            this.cbxDeviationAUp.Size = new System.Drawing.Size(93, 17);
            this.cbxDeviationAUp.TabIndex = 3;
            this.cbxDeviationAUp.Text = "偏差A（上）：";
            this.cbxDeviationAUp.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationBUp
            // 
            this.cbxDeviationBUp.AutoSize = true;
            this.cbxDeviationBUp.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationBUp.Location = new System.Drawing.Point(34, 40);
            this.cbxDeviationBUp.Name = "cbxDeviationBUp";
            this.cbxDeviationBUp.Size = new System.Drawing.Size(93, 17);
            this.cbxDeviationBUp.TabIndex = 6;
            this.cbxDeviationBUp.Text = "偏差B（上）：";
            this.cbxDeviationBUp.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationCUp
            // 
            this.cbxDeviationCUp.AutoSize = true;
            this.cbxDeviationCUp.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationCUp.Location = new System.Drawing.Point(34, 18);
            this.cbxDeviationCUp.Name = "cbxDeviationCUp";
            this.cbxDeviationCUp.Size = new System.Drawing.Size(93, 17);
            this.cbxDeviationCUp.TabIndex = 15;
            this.cbxDeviationCUp.Text = "偏差C（上）：";
            this.cbxDeviationCUp.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationADown
            // 
            this.cbxDeviationADown.AutoSize = true;
            this.cbxDeviationADown.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationADown.Location = new System.Drawing.Point(34, 106);
            this.cbxDeviationADown.Name = "cbxDeviationADown";
            this.cbxDeviationADown.Size = new System.Drawing.Size(107, 17);
            this.cbxDeviationADown.TabIndex = 3;
            this.cbxDeviationADown.Text = "偏差A（下）：";
            this.cbxDeviationADown.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationBDown
            // 
            this.cbxDeviationBDown.AutoSize = true;
            this.cbxDeviationBDown.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationBDown.Location = new System.Drawing.Point(34, 128);
            this.cbxDeviationBDown.Name = "cbxDeviationBDown";
            this.cbxDeviationBDown.Size = new System.Drawing.Size(107, 17);
            this.cbxDeviationBDown.TabIndex = 3;
            this.cbxDeviationBDown.Text = "偏差B（下）：";
            this.cbxDeviationBDown.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationCDown
            // 
            this.cbxDeviationCDown.AutoSize = true;
            this.cbxDeviationCDown.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationCDown.Location = new System.Drawing.Point(34, 150);
            this.cbxDeviationCDown.Name = "cbxDeviationCDown";
            this.cbxDeviationCDown.Size = new System.Drawing.Size(107, 17);
            this.cbxDeviationCDown.TabIndex = 3;
            this.cbxDeviationCDown.Text = "偏差C（下）：";
            this.cbxDeviationCDown.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationAUpFill
            // 
            this.cbxDeviationAUpFill.AutoSize = true;
            this.cbxDeviationAUpFill.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationAUpFill.Location = new System.Drawing.Point(34, 217);
            this.cbxDeviationAUpFill.Name = "cbxDeviationAUpFill";
            this.cbxDeviationAUpFill.Size = new System.Drawing.Size(105, 17);
            this.cbxDeviationAUpFill.TabIndex = 10;
            this.cbxDeviationAUpFill.Text = "偏差A上面色：";
            this.cbxDeviationAUpFill.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationBUpFill
            // 
            this.cbxDeviationBUpFill.AutoSize = true;
            this.cbxDeviationBUpFill.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationBUpFill.Location = new System.Drawing.Point(195, 194);
            this.cbxDeviationBUpFill.Name = "cbxDeviationBUpFill";
            this.cbxDeviationBUpFill.Size = new System.Drawing.Size(105, 17);
            this.cbxDeviationBUpFill.TabIndex = 11;
            this.cbxDeviationBUpFill.Text = "偏差B上面色：";
            this.cbxDeviationBUpFill.UseVisualStyleBackColor = false;
            // 
            // cbxDeviationCUpFill
            // 
            this.cbxDeviationCUpFill.AutoSize = true;
            this.cbxDeviationCUpFill.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationCUpFill.Location = new System.Drawing.Point(34, 194);
            this.cbxDeviationCUpFill.Name = "cbxDeviationCUpFill";
            this.cbxDeviationCUpFill.Size = new System.Drawing.Size(105, 17);
            this.cbxDeviationCUpFill.TabIndex = 16;
            this.cbxDeviationCUpFill.Text = "偏差C上面色：";
            this.cbxDeviationCUpFill.UseVisualStyleBackColor = false;
            // 
            // cbxDeviationADownFill
            // 
            this.cbxDeviationADownFill.AutoSize = true;
            this.cbxDeviationADownFill.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationADownFill.Location = new System.Drawing.Point(195, 217);
            this.cbxDeviationADownFill.Name = "cbxDeviationADownFill";
            this.cbxDeviationADownFill.Size = new System.Drawing.Size(119, 17);
            this.cbxDeviationADownFill.TabIndex = 10;
            this.cbxDeviationADownFill.Text = "偏差A下面色：";
            this.cbxDeviationADownFill.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationBDownFill
            // 
            this.cbxDeviationBDownFill.AutoSize = true;
            this.cbxDeviationBDownFill.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationBDownFill.Location = new System.Drawing.Point(34, 240);
            this.cbxDeviationBDownFill.Name = "cbxDeviationBDownFill";
            this.cbxDeviationBDownFill.Size = new System.Drawing.Size(119, 17);
            this.cbxDeviationBDownFill.TabIndex = 10;
            this.cbxDeviationBDownFill.Text = "偏差B下面色：";
            this.cbxDeviationBDownFill.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationCDownFill
            // 
            this.cbxDeviationCDownFill.AutoSize = true;
            this.cbxDeviationCDownFill.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationCDownFill.Location = new System.Drawing.Point(195, 240);
            this.cbxDeviationCDownFill.Name = "cbxDeviationCDownFill";
            this.cbxDeviationCDownFill.Size = new System.Drawing.Size(119, 17);
            this.cbxDeviationCDownFill.TabIndex = 10;
            this.cbxDeviationCDownFill.Text = "偏差C下面色：";
            this.cbxDeviationCDownFill.UseVisualStyleBackColor = true;
            // 
            // txtStandardLine
            // 
            this.txtStandardLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStandardLine.Location = new System.Drawing.Point(137, 82);
            this.txtStandardLine.MaxLength = 3;
            this.txtStandardLine.Name = "txtStandardLine";
            this.txtStandardLine.Size = new System.Drawing.Size(70, 20);
            this.txtStandardLine.TabIndex = 1;
            this.txtStandardLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStandardLine.TextChanged += new System.EventHandler(this.txtStandardLine_TextChanged);
            this.txtStandardLine.Click += new System.EventHandler(this.txtStandardLine_Click);
            this.txtStandardLine.Leave += new System.EventHandler(this.txtStandardLine_Leave);
            this.txtStandardLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStandardLine_KeyPress);
            // 
            // txtChikouSpanLine
            // 
            this.txtChikouSpanLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChikouSpanLine.Location = new System.Drawing.Point(137, 170);
            this.txtChikouSpanLine.MaxLength = 3;
            this.txtChikouSpanLine.Name = "txtChikouSpanLine";
            this.txtChikouSpanLine.Size = new System.Drawing.Size(70, 20);
            this.txtChikouSpanLine.TabIndex = 1;
            this.txtChikouSpanLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChikouSpanLine.TextChanged += new System.EventHandler(this.txtChikouSpanLine_TextChanged);
            this.txtChikouSpanLine.Click += new System.EventHandler(this.txtChikouSpanLine_Click);
            this.txtChikouSpanLine.Leave += new System.EventHandler(this.txtChikouSpanLine_Leave);
            this.txtChikouSpanLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChikouSpanLine_KeyPress);
            // 
            // colorStandardLine
            // 
            this.colorStandardLine.BackColor = System.Drawing.Color.Black;
            this.colorStandardLine.BorderColor = System.Drawing.Color.Black;
            this.colorStandardLine.IsFullOpen = true;
            this.colorStandardLine.Location = new System.Drawing.Point(214, 82);
            this.colorStandardLine.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorStandardLine.Name = "colorStandardLine";
            this.colorStandardLine.PreventUpdate = false;
            this.colorStandardLine.SelectedColor = System.Drawing.Color.Black;
            this.colorStandardLine.Size = new System.Drawing.Size(18, 20);
            this.colorStandardLine.TabIndex = 2;
            // 
            // colorChikouSpanLine
            // 
            this.colorChikouSpanLine.BackColor = System.Drawing.Color.Black;
            this.colorChikouSpanLine.BorderColor = System.Drawing.Color.Black;
            this.colorChikouSpanLine.IsFullOpen = true;
            this.colorChikouSpanLine.Location = new System.Drawing.Point(214, 170);
            this.colorChikouSpanLine.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorChikouSpanLine.Name = "colorChikouSpanLine";
            this.colorChikouSpanLine.PreventUpdate = false;
            this.colorChikouSpanLine.SelectedColor = System.Drawing.Color.Black;
            this.colorChikouSpanLine.Size = new System.Drawing.Size(18, 20);
            this.colorChikouSpanLine.TabIndex = 2;
            // 
            // colorDeviationAUp
            // 
            this.colorDeviationAUp.BackColor = System.Drawing.Color.Black;
            this.colorDeviationAUp.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationAUp.IsFullOpen = true;
            this.colorDeviationAUp.Location = new System.Drawing.Point(214, 60);
            this.colorDeviationAUp.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationAUp.Name = "colorDeviationAUp";
            this.colorDeviationAUp.PreventUpdate = false;
            this.colorDeviationAUp.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationAUp.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationAUp.TabIndex = 2;
            // 
            // colorDeviationBUp
            // 
            this.colorDeviationBUp.BackColor = System.Drawing.Color.Black;
            this.colorDeviationBUp.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationBUp.IsFullOpen = true;
            this.colorDeviationBUp.Location = new System.Drawing.Point(214, 38);
            this.colorDeviationBUp.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationBUp.Name = "colorDeviationBUp";
            this.colorDeviationBUp.PreventUpdate = false;
            this.colorDeviationBUp.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationBUp.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationBUp.TabIndex = 2;
            // 
            // colorDeviationCUp
            // 
            this.colorDeviationCUp.BackColor = System.Drawing.Color.Black;
            this.colorDeviationCUp.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationCUp.IsFullOpen = true;
            this.colorDeviationCUp.Location = new System.Drawing.Point(214, 16);
            this.colorDeviationCUp.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationCUp.Name = "colorDeviationCUp";
            this.colorDeviationCUp.PreventUpdate = false;
            this.colorDeviationCUp.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationCUp.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationCUp.TabIndex = 13;
            // 
            // colorDeviationADown
            // 
            this.colorDeviationADown.BackColor = System.Drawing.Color.Black;
            this.colorDeviationADown.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationADown.IsFullOpen = true;
            this.colorDeviationADown.Location = new System.Drawing.Point(214, 104);
            this.colorDeviationADown.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationADown.Name = "colorDeviationADown";
            this.colorDeviationADown.PreventUpdate = false;
            this.colorDeviationADown.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationADown.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationADown.TabIndex = 13;
            // 
            // colorDeviationBDown
            // 
            this.colorDeviationBDown.BackColor = System.Drawing.Color.Black;
            this.colorDeviationBDown.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationBDown.IsFullOpen = true;
            this.colorDeviationBDown.Location = new System.Drawing.Point(214, 126);
            this.colorDeviationBDown.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationBDown.Name = "colorDeviationBDown";
            this.colorDeviationBDown.PreventUpdate = false;
            this.colorDeviationBDown.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationBDown.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationBDown.TabIndex = 13;
            // 
            // colorDeviationCDown
            // 
            this.colorDeviationCDown.BackColor = System.Drawing.Color.Black;
            this.colorDeviationCDown.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationCDown.IsFullOpen = true;
            this.colorDeviationCDown.Location = new System.Drawing.Point(214, 148);
            this.colorDeviationCDown.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationCDown.Name = "colorDeviationCDown";
            this.colorDeviationCDown.PreventUpdate = false;
            this.colorDeviationCDown.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationCDown.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationCDown.TabIndex = 13;
            // 
            // colorDeviationAUpFill
            // 
            this.colorDeviationAUpFill.BackColor = System.Drawing.Color.Black;
            this.colorDeviationAUpFill.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationAUpFill.IsFullOpen = true;
            this.colorDeviationAUpFill.Location = new System.Drawing.Point(137, 216);
            this.colorDeviationAUpFill.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationAUpFill.Name = "colorDeviationAUpFill";
            this.colorDeviationAUpFill.PreventUpdate = false;
            this.colorDeviationAUpFill.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationAUpFill.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationAUpFill.TabIndex = 13;
            // 
            // colorDeviationBUpFill
            // 
            this.colorDeviationBUpFill.BackColor = System.Drawing.Color.Black;
            this.colorDeviationBUpFill.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationBUpFill.IsFullOpen = true;
            this.colorDeviationBUpFill.Location = new System.Drawing.Point(303, 193);
            this.colorDeviationBUpFill.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationBUpFill.Name = "colorDeviationBUpFill";
            this.colorDeviationBUpFill.PreventUpdate = false;
            this.colorDeviationBUpFill.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationBUpFill.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationBUpFill.TabIndex = 13;
            // 
            // colorDeviationCUpFill
            // 
            this.colorDeviationCUpFill.BackColor = System.Drawing.Color.Black;
            this.colorDeviationCUpFill.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationCUpFill.IsFullOpen = true;
            this.colorDeviationCUpFill.Location = new System.Drawing.Point(137, 193);
            this.colorDeviationCUpFill.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationCUpFill.Name = "colorDeviationCUpFill";
            this.colorDeviationCUpFill.PreventUpdate = false;
            this.colorDeviationCUpFill.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationCUpFill.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationCUpFill.TabIndex = 13;
            // 
            // colorDeviationADownFill
            // 
            this.colorDeviationADownFill.BackColor = System.Drawing.Color.Black;
            this.colorDeviationADownFill.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationADownFill.IsFullOpen = true;
            this.colorDeviationADownFill.Location = new System.Drawing.Point(303, 216);
            this.colorDeviationADownFill.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationADownFill.Name = "colorDeviationADownFill";
            this.colorDeviationADownFill.PreventUpdate = false;
            this.colorDeviationADownFill.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationADownFill.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationADownFill.TabIndex = 13;
            // 
            // colorDeviationBDownFill
            // 
            this.colorDeviationBDownFill.BackColor = System.Drawing.Color.Black;
            this.colorDeviationBDownFill.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationBDownFill.IsFullOpen = true;
            this.colorDeviationBDownFill.Location = new System.Drawing.Point(137, 239);
            this.colorDeviationBDownFill.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationBDownFill.Name = "colorDeviationBDownFill";
            this.colorDeviationBDownFill.PreventUpdate = false;
            this.colorDeviationBDownFill.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationBDownFill.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationBDownFill.TabIndex = 13;
            // 
            // colorDeviationCDownFill
            // 
            this.colorDeviationCDownFill.BackColor = System.Drawing.Color.Black;
            this.colorDeviationCDownFill.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationCDownFill.IsFullOpen = true;
            this.colorDeviationCDownFill.Location = new System.Drawing.Point(303, 239);
            this.colorDeviationCDownFill.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationCDownFill.Name = "colorDeviationCDownFill";
            this.colorDeviationCDownFill.PreventUpdate = false;
            this.colorDeviationCDownFill.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationCDownFill.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationCDownFill.TabIndex = 13;
            // 
            // cbStandardLine
            // 
            this.cbStandardLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandardLine.FormattingEnabled = true;
            this.cbStandardLine.IntegralHeight = false;
            this.cbStandardLine.ItemHeight = 13;
            this.cbStandardLine.Location = new System.Drawing.Point(238, 82);
            this.cbStandardLine.Name = "cbStandardLine";
            this.cbStandardLine.Size = new System.Drawing.Size(83, 21);
            this.cbStandardLine.TabIndex = 2;
            // 
            // cbChikouSpanLine
            // 
            this.cbChikouSpanLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChikouSpanLine.FormattingEnabled = true;
            this.cbChikouSpanLine.IntegralHeight = false;
            this.cbChikouSpanLine.ItemHeight = 13;
            this.cbChikouSpanLine.Location = new System.Drawing.Point(238, 170);
            this.cbChikouSpanLine.Name = "cbChikouSpanLine";
            this.cbChikouSpanLine.Size = new System.Drawing.Size(83, 21);
            this.cbChikouSpanLine.TabIndex = 2;
            // 
            // cbDeviationAUp
            // 
            this.cbDeviationAUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviationAUp.FormattingEnabled = true;
            this.cbDeviationAUp.IntegralHeight = false;
            this.cbDeviationAUp.ItemHeight = 13;
            this.cbDeviationAUp.Location = new System.Drawing.Point(238, 60);
            this.cbDeviationAUp.Name = "cbDeviationAUp";
            this.cbDeviationAUp.Size = new System.Drawing.Size(83, 21);
            this.cbDeviationAUp.TabIndex = 5;
            // 
            // cbDeviationBUp
            // 
            this.cbDeviationBUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviationBUp.FormattingEnabled = true;
            this.cbDeviationBUp.IntegralHeight = false;
            this.cbDeviationBUp.ItemHeight = 13;
            this.cbDeviationBUp.Location = new System.Drawing.Point(238, 38);
            this.cbDeviationBUp.Name = "cbDeviationBUp";
            this.cbDeviationBUp.Size = new System.Drawing.Size(83, 21);
            this.cbDeviationBUp.TabIndex = 8;
            // 
            // cbDeviationCUp
            // 
            this.cbDeviationCUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviationCUp.FormattingEnabled = true;
            this.cbDeviationCUp.IntegralHeight = false;
            this.cbDeviationCUp.ItemHeight = 13;
            this.cbDeviationCUp.Location = new System.Drawing.Point(238, 16);
            this.cbDeviationCUp.Name = "cbDeviationCUp";
            this.cbDeviationCUp.Size = new System.Drawing.Size(83, 21);
            this.cbDeviationCUp.TabIndex = 12;
            // 
            // cbDeviationADown
            // 
            this.cbDeviationADown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviationADown.FormattingEnabled = true;
            this.cbDeviationADown.IntegralHeight = false;
            this.cbDeviationADown.ItemHeight = 13;
            this.cbDeviationADown.Location = new System.Drawing.Point(238, 104);
            this.cbDeviationADown.Name = "cbDeviationADown";
            this.cbDeviationADown.Size = new System.Drawing.Size(83, 21);
            this.cbDeviationADown.TabIndex = 12;
            // 
            // cbDeviationBDown
            // 
            this.cbDeviationBDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviationBDown.FormattingEnabled = true;
            this.cbDeviationBDown.IntegralHeight = false;
            this.cbDeviationBDown.ItemHeight = 13;
            this.cbDeviationBDown.Location = new System.Drawing.Point(238, 126);
            this.cbDeviationBDown.Name = "cbDeviationBDown";
            this.cbDeviationBDown.Size = new System.Drawing.Size(83, 21);
            this.cbDeviationBDown.TabIndex = 12;
            // 
            // cbDeviationCDown
            // 
            this.cbDeviationCDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviationCDown.FormattingEnabled = true;
            this.cbDeviationCDown.IntegralHeight = false;
            this.cbDeviationCDown.ItemHeight = 13;
            this.cbDeviationCDown.Location = new System.Drawing.Point(238, 148);
            this.cbDeviationCDown.Name = "cbDeviationCDown";
            this.cbDeviationCDown.Size = new System.Drawing.Size(83, 21);
            this.cbDeviationCDown.TabIndex = 12;
            // 
            // cbbStandardLineWidth
            // 
            this.cbbStandardLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbStandardLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbStandardLineWidth.DropDownWidth = 83;
            this.cbbStandardLineWidth.FormattingEnabled = true;
            this.cbbStandardLineWidth.Location = new System.Drawing.Point(322, 82);
            this.cbbStandardLineWidth.Name = "cbbStandardLineWidth";
            this.cbbStandardLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbStandardLineWidth.TabIndex = 49;
            // 
            // cbbChikouSpanLineWidth
            // 
            this.cbbChikouSpanLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbChikouSpanLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbChikouSpanLineWidth.DropDownWidth = 83;
            this.cbbChikouSpanLineWidth.FormattingEnabled = true;
            this.cbbChikouSpanLineWidth.Location = new System.Drawing.Point(322, 170);
            this.cbbChikouSpanLineWidth.Name = "cbbChikouSpanLineWidth";
            this.cbbChikouSpanLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbChikouSpanLineWidth.TabIndex = 49;
            // 
            // cbbDeviationAUpLineWidth
            // 
            this.cbbDeviationAUpLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDeviationAUpLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDeviationAUpLineWidth.DropDownWidth = 83;
            this.cbbDeviationAUpLineWidth.FormattingEnabled = true;
            this.cbbDeviationAUpLineWidth.Location = new System.Drawing.Point(322, 60);
            this.cbbDeviationAUpLineWidth.Name = "cbbDeviationAUpLineWidth";
            this.cbbDeviationAUpLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDeviationAUpLineWidth.TabIndex = 49;
            // 
            // cbbDeviationBUpLineWidth
            // 
            this.cbbDeviationBUpLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDeviationBUpLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDeviationBUpLineWidth.DropDownWidth = 83;
            this.cbbDeviationBUpLineWidth.FormattingEnabled = true;
            this.cbbDeviationBUpLineWidth.Location = new System.Drawing.Point(322, 38);
            this.cbbDeviationBUpLineWidth.Name = "cbbDeviationBUpLineWidth";
            this.cbbDeviationBUpLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDeviationBUpLineWidth.TabIndex = 49;
            // 
            // cbbDeviationCUpLineWidth
            // 
            this.cbbDeviationCUpLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDeviationCUpLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDeviationCUpLineWidth.DropDownWidth = 83;
            this.cbbDeviationCUpLineWidth.FormattingEnabled = true;
            this.cbbDeviationCUpLineWidth.Location = new System.Drawing.Point(322, 16);
            this.cbbDeviationCUpLineWidth.Name = "cbbDeviationCUpLineWidth";
            this.cbbDeviationCUpLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDeviationCUpLineWidth.TabIndex = 49;
            // 
            // cbbDeviationADownLineWidth
            // 
            this.cbbDeviationADownLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDeviationADownLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDeviationADownLineWidth.DropDownWidth = 83;
            this.cbbDeviationADownLineWidth.FormattingEnabled = true;
            this.cbbDeviationADownLineWidth.Location = new System.Drawing.Point(322, 104);
            this.cbbDeviationADownLineWidth.Name = "cbbDeviationADownLineWidth";
            this.cbbDeviationADownLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDeviationADownLineWidth.TabIndex = 49;
            // 
            // cbbDeviationBDownLineWidth
            // 
            this.cbbDeviationBDownLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDeviationBDownLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDeviationBDownLineWidth.DropDownWidth = 83;
            this.cbbDeviationBDownLineWidth.FormattingEnabled = true;
            this.cbbDeviationBDownLineWidth.Location = new System.Drawing.Point(322, 126);
            this.cbbDeviationBDownLineWidth.Name = "cbbDeviationBDownLineWidth";
            this.cbbDeviationBDownLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDeviationBDownLineWidth.TabIndex = 49;
            // 
            // cbbDeviationCDownLineWidth
            // 
            this.cbbDeviationCDownLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDeviationCDownLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDeviationCDownLineWidth.DropDownWidth = 83;
            this.cbbDeviationCDownLineWidth.FormattingEnabled = true;
            this.cbbDeviationCDownLineWidth.Location = new System.Drawing.Point(322, 148);
            this.cbbDeviationCDownLineWidth.Name = "cbbDeviationCDownLineWidth";
            this.cbbDeviationCDownLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDeviationCDownLineWidth.TabIndex = 49;
            // 
            // customGroupBox1
            // 
            this.customGroupBox1.BorderColor = System.Drawing.Color.Black;
            this.customGroupBox1.BorderSize = 1;
            this.customGroupBox1.Controls.Add(this.cbbStandardLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbChikouSpanLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbDeviationAUpLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbDeviationBUpLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbDeviationCUpLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbDeviationADownLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbDeviationBDownLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbDeviationCDownLineWidth);
            this.customGroupBox1.Controls.Add(this.cbxStandardLine);
            this.customGroupBox1.Controls.Add(this.cbxChikouSpanLine);
            this.customGroupBox1.Controls.Add(this.cbxDeviationAUp);
            this.customGroupBox1.Controls.Add(this.cbxDeviationBUp);
            this.customGroupBox1.Controls.Add(this.cbxDeviationCUp);
            this.customGroupBox1.Controls.Add(this.cbxDeviationADown);
            this.customGroupBox1.Controls.Add(this.cbxDeviationBDown);
            this.customGroupBox1.Controls.Add(this.cbxDeviationCDown);
            this.customGroupBox1.Controls.Add(this.cbxDeviationAUpFill);
            this.customGroupBox1.Controls.Add(this.cbxDeviationBUpFill);
            this.customGroupBox1.Controls.Add(this.cbxDeviationCUpFill);
            this.customGroupBox1.Controls.Add(this.cbxDeviationADownFill);
            this.customGroupBox1.Controls.Add(this.cbxDeviationBDownFill);
            this.customGroupBox1.Controls.Add(this.cbxDeviationCDownFill);
            this.customGroupBox1.Controls.Add(this.txtStandardLine);
            this.customGroupBox1.Controls.Add(this.txtChikouSpanLine);
            this.customGroupBox1.Controls.Add(this.colorStandardLine);
            this.customGroupBox1.Controls.Add(this.colorChikouSpanLine);
            this.customGroupBox1.Controls.Add(this.colorDeviationAUp);
            this.customGroupBox1.Controls.Add(this.colorDeviationBUp);
            this.customGroupBox1.Controls.Add(this.colorDeviationCUp);
            this.customGroupBox1.Controls.Add(this.colorDeviationADown);
            this.customGroupBox1.Controls.Add(this.colorDeviationBDown);
            this.customGroupBox1.Controls.Add(this.colorDeviationCDown);
            this.customGroupBox1.Controls.Add(this.colorDeviationAUpFill);
            this.customGroupBox1.Controls.Add(this.colorDeviationBUpFill);
            this.customGroupBox1.Controls.Add(this.colorDeviationCUpFill);
            this.customGroupBox1.Controls.Add(this.colorDeviationADownFill);
            this.customGroupBox1.Controls.Add(this.colorDeviationBDownFill);
            this.customGroupBox1.Controls.Add(this.colorDeviationCDownFill);
            this.customGroupBox1.Controls.Add(this.cbStandardLine);
            this.customGroupBox1.Controls.Add(this.cbChikouSpanLine);
            this.customGroupBox1.Controls.Add(this.cbDeviationAUp);
            this.customGroupBox1.Controls.Add(this.cbDeviationBUp);
            this.customGroupBox1.Controls.Add(this.cbDeviationCUp);
            this.customGroupBox1.Controls.Add(this.cbDeviationADown);
            this.customGroupBox1.Controls.Add(this.cbDeviationBDown);
            this.customGroupBox1.Controls.Add(this.cbDeviationCDown);
            this.customGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.Size = new System.Drawing.Size(420, 265);
            this.customGroupBox1.TabIndex = 6;
            this.customGroupBox1.Text = "スーパーボリンジャー設定";
            this.customGroupBox1.TextColor = System.Drawing.Color.White;
            // 
            // ChartSuperBollingerBands
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.customGroupBox1);
            this.Name = "ChartSuperBollingerBands";
            this.Size = new System.Drawing.Size(420, 265);
            this.customGroupBox1.ResumeLayout(false);
            this.customGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomCheckbox cbxStandardLine;
        private CustomCheckbox cbxChikouSpanLine;
        private CustomCheckbox cbxDeviationAUp;
        private CustomCheckbox cbxDeviationBUp;
        private CustomCheckbox cbxDeviationCUp;
        private CustomCheckbox cbxDeviationADown;
        private CustomCheckbox cbxDeviationBDown;
        private CustomCheckbox cbxDeviationCDown;
        private CustomCheckbox cbxDeviationAUpFill;
        private CustomCheckbox cbxDeviationBUpFill;
        private CustomCheckbox cbxDeviationCUpFill;
        private CustomCheckbox cbxDeviationADownFill;
        private CustomCheckbox cbxDeviationBDownFill;
        private CustomCheckbox cbxDeviationCDownFill;
        private HRSFX032002TextBox txtStandardLine;
        private HRSFX032002TextBox txtChikouSpanLine;
        private Controls.HRSFX070000.ColorPanel colorStandardLine;
        private Controls.HRSFX070000.ColorPanel colorChikouSpanLine;
        private Controls.HRSFX070000.ColorPanel colorDeviationAUp;
        private Controls.HRSFX070000.ColorPanel colorDeviationBUp;
        private Controls.HRSFX070000.ColorPanel colorDeviationCUp;
        private Controls.HRSFX070000.ColorPanel colorDeviationADown;
        private Controls.HRSFX070000.ColorPanel colorDeviationBDown;
        private Controls.HRSFX070000.ColorPanel colorDeviationCDown;
        private Controls.HRSFX070000.ColorPanel colorDeviationAUpFill;
        private Controls.HRSFX070000.ColorPanel colorDeviationBUpFill;
        private Controls.HRSFX070000.ColorPanel colorDeviationCUpFill;
        private Controls.HRSFX070000.ColorPanel colorDeviationADownFill;
        private Controls.HRSFX070000.ColorPanel colorDeviationBDownFill;
        private Controls.HRSFX070000.ColorPanel colorDeviationCDownFill;
        private System.Windows.Forms.ComboBox cbStandardLine;
        private System.Windows.Forms.ComboBox cbChikouSpanLine;
        private System.Windows.Forms.ComboBox cbDeviationAUp;
        private System.Windows.Forms.ComboBox cbDeviationBUp;
        private System.Windows.Forms.ComboBox cbDeviationCUp;
        private System.Windows.Forms.ComboBox cbDeviationADown;
        private System.Windows.Forms.ComboBox cbDeviationBDown;
        private System.Windows.Forms.ComboBox cbDeviationCDown;
        private CustomGroupBox customGroupBox1;
        private LineWidthCombobox cbbStandardLineWidth;
        private LineWidthCombobox cbbChikouSpanLineWidth;
        private LineWidthCombobox cbbDeviationAUpLineWidth;
        private LineWidthCombobox cbbDeviationBUpLineWidth;
        private LineWidthCombobox cbbDeviationCUpLineWidth;
        private LineWidthCombobox cbbDeviationADownLineWidth;
        private LineWidthCombobox cbbDeviationBDownLineWidth;
        private LineWidthCombobox cbbDeviationCDownLineWidth;
    }
}
