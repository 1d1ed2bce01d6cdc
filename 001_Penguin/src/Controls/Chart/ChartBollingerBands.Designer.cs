namespace Penguin.Controls.Chart
{
    partial class ChartBollingerBands
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.customGroupBox1 = new CustomGroupBox();
            this.chkAdvanceSetting = new CustomCheckbox();
            this.pnAdvanceSetting = new System.Windows.Forms.Panel();
            this.chkUseShift = new CustomCheckbox();
            this.txtShiftValue = new System.Windows.Forms.TextBox();
            this.lblShift = new System.Windows.Forms.Label();
            this.cbxDeviationCFill = new CustomCheckbox();
            this.cbxDeviationC = new CustomCheckbox();
            this.txtDeviationC = new HRSFX032002TextBox();
            this.colorDeviationC = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.cbDeviationC = new System.Windows.Forms.ComboBox();
            this.cbxDeviationBFill = new CustomCheckbox();
            this.cbxDeviationAFill = new CustomCheckbox();
            this.cbxConvergence = new CustomCheckbox();
            this.cbDeviationB = new System.Windows.Forms.ComboBox();
            this.cbDeviationA = new System.Windows.Forms.ComboBox();
            this.cbStandardLine = new System.Windows.Forms.ComboBox();
            this.colorDeviationB = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorDeviationA = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorStandardLine = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.txtDeviationB = new HRSFX032002TextBox();
            this.txtDeviationA = new HRSFX032002TextBox();
            this.txtStandardLine = new HRSFX032002TextBox();
            this.cbxDeviationB = new CustomCheckbox();
            this.cbxDeviationA = new CustomCheckbox();
            this.cbxStandardLine = new CustomCheckbox();
            this.cbbStandardLineWidth = new LineWidthCombobox();
            this.cbbDeviationALineWidth = new LineWidthCombobox();
            this.cbbDeviationBLineWidth = new LineWidthCombobox();
            this.cbbDeviationCLineWidth = new LineWidthCombobox();
            this.customGroupBox1.SuspendLayout();
            this.pnAdvanceSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // customGroupBox1
            // 
            this.customGroupBox1.BorderColor = System.Drawing.Color.Black;
            this.customGroupBox1.BorderSize = 1;
            this.customGroupBox1.Controls.Add(this.chkAdvanceSetting);
            this.customGroupBox1.Controls.Add(this.pnAdvanceSetting);
            this.customGroupBox1.Controls.Add(this.cbxDeviationCFill);
            this.customGroupBox1.Controls.Add(this.cbxDeviationC);
            this.customGroupBox1.Controls.Add(this.cbbStandardLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbDeviationALineWidth);
            this.customGroupBox1.Controls.Add(this.cbbDeviationBLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbDeviationCLineWidth);
            this.customGroupBox1.Controls.Add(this.txtDeviationC);
            this.customGroupBox1.Controls.Add(this.colorDeviationC);
            this.customGroupBox1.Controls.Add(this.cbDeviationC);
            this.customGroupBox1.Controls.Add(this.cbxDeviationBFill);
            this.customGroupBox1.Controls.Add(this.cbxDeviationAFill);
            this.customGroupBox1.Controls.Add(this.cbxConvergence);
            this.customGroupBox1.Controls.Add(this.cbDeviationB);
            this.customGroupBox1.Controls.Add(this.cbDeviationA);
            this.customGroupBox1.Controls.Add(this.cbStandardLine);
            this.customGroupBox1.Controls.Add(this.colorDeviationB);
            this.customGroupBox1.Controls.Add(this.colorDeviationA);
            this.customGroupBox1.Controls.Add(this.colorStandardLine);
            this.customGroupBox1.Controls.Add(this.txtDeviationB);
            this.customGroupBox1.Controls.Add(this.txtDeviationA);
            this.customGroupBox1.Controls.Add(this.txtStandardLine);
            this.customGroupBox1.Controls.Add(this.cbxDeviationB);
            this.customGroupBox1.Controls.Add(this.cbxDeviationA);
            this.customGroupBox1.Controls.Add(this.cbxStandardLine);
            this.customGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.Size = new System.Drawing.Size(420, 280);
            this.customGroupBox1.TabIndex = 6;
            this.customGroupBox1.Text = "";
            this.customGroupBox1.TextColor = System.Drawing.Color.White;
            // 
            // chkAdvanceSetting
            // 
            this.chkAdvanceSetting.AutoSize = true;
            this.chkAdvanceSetting.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.chkAdvanceSetting.ForeColor = System.Drawing.Color.White;
            this.chkAdvanceSetting.Location = new System.Drawing.Point(7, 189);
            this.chkAdvanceSetting.Name = "chkAdvanceSetting";
            this.chkAdvanceSetting.Size = new System.Drawing.Size(105, 17);
            this.chkAdvanceSetting.TabIndex = 48;
            this.chkAdvanceSetting.Text = "";
            this.chkAdvanceSetting.UseVisualStyleBackColor = false;
            // 
            // pnAdvanceSetting
            // 
            this.pnAdvanceSetting.Controls.Add(this.chkUseShift);
            this.pnAdvanceSetting.Controls.Add(this.txtShiftValue);
            this.pnAdvanceSetting.Controls.Add(this.lblShift);
            this.pnAdvanceSetting.Location = new System.Drawing.Point(1, 203);
            this.pnAdvanceSetting.Name = "pnAdvanceSetting";
            this.pnAdvanceSetting.Size = new System.Drawing.Size(336, 25);
            this.pnAdvanceSetting.TabIndex = 47;
            // 
            // chkUseShift
            // 
            this.chkUseShift.AutoSize = true;
            this.chkUseShift.DisableForeColor = System.Drawing.Color.Empty;
            this.chkUseShift.ForeColor = System.Drawing.Color.Black;
            this.chkUseShift.Location = new System.Drawing.Point(34, 5);
            this.chkUseShift.Name = "chkUseShift";
            this.chkUseShift.Size = new System.Drawing.Size(65, 17);
            this.chkUseShift.TabIndex = 10;
            this.chkUseShift.Text = "";
            this.chkUseShift.UseVisualStyleBackColor = true;
            // 
            // txtShiftValue
            // 
            this.txtShiftValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtShiftValue.Location = new System.Drawing.Point(281, 4);
            this.txtShiftValue.MaxLength = 4;
            this.txtShiftValue.Name = "txtShiftValue";
            this.txtShiftValue.Size = new System.Drawing.Size(40, 20);
            this.txtShiftValue.TabIndex = 40;
            this.txtShiftValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShiftValue.TextChanged += new System.EventHandler(this.shiftTextBox_TextChanged);
            this.txtShiftValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.shiftTextBox_KeyPress);
            this.txtShiftValue.Leave += new System.EventHandler(this.shiftTextBox_Leave);
            // 
            // lblShift
            // 
            this.lblShift.AutoSize = true;
            this.lblShift.Location = new System.Drawing.Point(245, 6);
            this.lblShift.Name = "lblShift";
            this.lblShift.Size = new System.Drawing.Size(35, 13);
            this.lblShift.TabIndex = 32;
            this.lblShift.Text = "";
            // 
            // cbxDeviationCFill
            // 
            this.cbxDeviationCFill.AutoSize = true;
            this.cbxDeviationCFill.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationCFill.Location = new System.Drawing.Point(34, 169);
            this.cbxDeviationCFill.Name = "cbxDeviationCFill";
            this.cbxDeviationCFill.Size = new System.Drawing.Size(90, 17);
            this.cbxDeviationCFill.TabIndex = 16;
            this.cbxDeviationCFill.Text = "";
            this.cbxDeviationCFill.UseVisualStyleBackColor = false;
            // 
            // cbxDeviationC
            // 
            this.cbxDeviationC.AutoSize = true;
            this.cbxDeviationC.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationC.Location = new System.Drawing.Point(34, 84);
            this.cbxDeviationC.Name = "cbxDeviationC";
            this.cbxDeviationC.Size = new System.Drawing.Size(78, 17);
            this.cbxDeviationC.TabIndex = 15;
            this.cbxDeviationC.Text = "";
            this.cbxDeviationC.UseVisualStyleBackColor = true;
            // 
            // txtDeviationC
            // 
            this.txtDeviationC.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDeviationC.Location = new System.Drawing.Point(137, 82);
            this.txtDeviationC.Name = "txtDeviationC";
            this.txtDeviationC.Size = new System.Drawing.Size(70, 20);
            this.txtDeviationC.TabIndex = 14;
            this.txtDeviationC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeviationC.Click += new System.EventHandler(this.txtDeviationC_Click);
            this.txtDeviationC.TextChanged += new System.EventHandler(this.txtDeviationC_TextChanged);
            this.txtDeviationC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviationC_KeyPress);
            this.txtDeviationC.Leave += new System.EventHandler(this.txtDeviationC_Leave);
            // 
            // colorDeviationC
            // 
            this.colorDeviationC.BackColor = System.Drawing.Color.Black;
            this.colorDeviationC.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationC.IsFullOpen = true;
            this.colorDeviationC.Location = new System.Drawing.Point(214, 82);
            this.colorDeviationC.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationC.Name = "colorDeviationC";
            this.colorDeviationC.PreventUpdate = false;
            this.colorDeviationC.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationC.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationC.TabIndex = 13;
            // 
            // cbDeviationC
            // 
            this.cbDeviationC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviationC.FormattingEnabled = true;
            this.cbDeviationC.IntegralHeight = false;
            this.cbDeviationC.ItemHeight = 13;
            this.cbDeviationC.Location = new System.Drawing.Point(238, 82);
            this.cbDeviationC.Name = "cbDeviationC";
            this.cbDeviationC.Size = new System.Drawing.Size(83, 21);
            this.cbDeviationC.TabIndex = 12;
            // 
            // cbxDeviationBFill
            // 
            this.cbxDeviationBFill.AutoSize = true;
            this.cbxDeviationBFill.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationBFill.Location = new System.Drawing.Point(34, 148);
            this.cbxDeviationBFill.Name = "cbxDeviationBFill";
            this.cbxDeviationBFill.Size = new System.Drawing.Size(90, 17);
            this.cbxDeviationBFill.TabIndex = 11;
            this.cbxDeviationBFill.Text = "";
            this.cbxDeviationBFill.UseVisualStyleBackColor = false;
            // 
            // cbxDeviationAFill
            // 
            this.cbxDeviationAFill.AutoSize = true;
            this.cbxDeviationAFill.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationAFill.Location = new System.Drawing.Point(34, 127);
            this.cbxDeviationAFill.Name = "cbxDeviationAFill";
            this.cbxDeviationAFill.Size = new System.Drawing.Size(90, 17);
            this.cbxDeviationAFill.TabIndex = 10;
            this.cbxDeviationAFill.Text = "";
            this.cbxDeviationAFill.UseVisualStyleBackColor = true;
            // 
            // cbxConvergence
            // 
            this.cbxConvergence.AutoSize = true;
            this.cbxConvergence.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxConvergence.Location = new System.Drawing.Point(34, 106);
            this.cbxConvergence.Name = "cbxConvergence";
            this.cbxConvergence.Size = new System.Drawing.Size(89, 17);
            this.cbxConvergence.TabIndex = 9;
            this.cbxConvergence.Text = "";
            this.cbxConvergence.UseVisualStyleBackColor = true;
            // 
            // cbDeviationB
            // 
            this.cbDeviationB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviationB.FormattingEnabled = true;
            this.cbDeviationB.IntegralHeight = false;
            this.cbDeviationB.ItemHeight = 13;
            this.cbDeviationB.Location = new System.Drawing.Point(238, 60);
            this.cbDeviationB.Name = "cbDeviationB";
            this.cbDeviationB.Size = new System.Drawing.Size(83, 21);
            this.cbDeviationB.TabIndex = 8;
            // 
            // cbDeviationA
            // 
            this.cbDeviationA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviationA.FormattingEnabled = true;
            this.cbDeviationA.IntegralHeight = false;
            this.cbDeviationA.ItemHeight = 13;
            this.cbDeviationA.Location = new System.Drawing.Point(238, 38);
            this.cbDeviationA.Name = "cbDeviationA";
            this.cbDeviationA.Size = new System.Drawing.Size(83, 21);
            this.cbDeviationA.TabIndex = 5;
            // 
            // cbStandardLine
            // 
            this.cbStandardLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandardLine.FormattingEnabled = true;
            this.cbStandardLine.IntegralHeight = false;
            this.cbStandardLine.ItemHeight = 13;
            this.cbStandardLine.Location = new System.Drawing.Point(238, 16);
            this.cbStandardLine.Name = "cbStandardLine";
            this.cbStandardLine.Size = new System.Drawing.Size(83, 21);
            this.cbStandardLine.TabIndex = 2;
            // 
            // colorDeviationB
            // 
            this.colorDeviationB.BackColor = System.Drawing.Color.Black;
            this.colorDeviationB.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationB.IsFullOpen = true;
            this.colorDeviationB.Location = new System.Drawing.Point(214, 60);
            this.colorDeviationB.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationB.Name = "colorDeviationB";
            this.colorDeviationB.PreventUpdate = false;
            this.colorDeviationB.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationB.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationB.TabIndex = 2;
            // 
            // colorDeviationA
            // 
            this.colorDeviationA.BackColor = System.Drawing.Color.Black;
            this.colorDeviationA.BorderColor = System.Drawing.Color.Black;
            this.colorDeviationA.IsFullOpen = true;
            this.colorDeviationA.Location = new System.Drawing.Point(214, 38);
            this.colorDeviationA.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorDeviationA.Name = "colorDeviationA";
            this.colorDeviationA.PreventUpdate = false;
            this.colorDeviationA.SelectedColor = System.Drawing.Color.Black;
            this.colorDeviationA.Size = new System.Drawing.Size(18, 20);
            this.colorDeviationA.TabIndex = 2;
            // 
            // colorStandardLine
            // 
            this.colorStandardLine.BackColor = System.Drawing.Color.Black;
            this.colorStandardLine.BorderColor = System.Drawing.Color.Black;
            this.colorStandardLine.IsFullOpen = true;
            this.colorStandardLine.Location = new System.Drawing.Point(214, 16);
            this.colorStandardLine.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorStandardLine.Name = "colorStandardLine";
            this.colorStandardLine.PreventUpdate = false;
            this.colorStandardLine.SelectedColor = System.Drawing.Color.Black;
            this.colorStandardLine.Size = new System.Drawing.Size(18, 20);
            this.colorStandardLine.TabIndex = 2;
            // 
            // txtDeviationB
            // 
            this.txtDeviationB.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDeviationB.Location = new System.Drawing.Point(137, 60);
            this.txtDeviationB.Name = "txtDeviationB";
            this.txtDeviationB.Size = new System.Drawing.Size(70, 20);
            this.txtDeviationB.TabIndex = 7;
            this.txtDeviationB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeviationB.Click += new System.EventHandler(this.txtDeviationB_Click);
            this.txtDeviationB.TextChanged += new System.EventHandler(this.txtDeviationB_TextChanged);
            this.txtDeviationB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviationB_KeyPress);
            this.txtDeviationB.Leave += new System.EventHandler(this.txtDeviationB_Leave);
            // 
            // txtDeviationA
            // 
            this.txtDeviationA.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDeviationA.Location = new System.Drawing.Point(137, 38);
            this.txtDeviationA.Name = "txtDeviationA";
            this.txtDeviationA.Size = new System.Drawing.Size(70, 20);
            this.txtDeviationA.TabIndex = 4;
            this.txtDeviationA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeviationA.Click += new System.EventHandler(this.txtDeviationA_Click);
            this.txtDeviationA.TextChanged += new System.EventHandler(this.txtDeviationA_TextChanged);
            this.txtDeviationA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviationA_KeyPress);
            this.txtDeviationA.Leave += new System.EventHandler(this.txtDeviationA_Leave);
            // 
            // txtStandardLine
            // 
            this.txtStandardLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStandardLine.Location = new System.Drawing.Point(137, 16);
            this.txtStandardLine.MaxLength = 3;
            this.txtStandardLine.Name = "txtStandardLine";
            this.txtStandardLine.Size = new System.Drawing.Size(70, 20);
            this.txtStandardLine.TabIndex = 1;
            this.txtStandardLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStandardLine.Click += new System.EventHandler(this.txtStandardLine_Click);
            this.txtStandardLine.TextChanged += new System.EventHandler(this.txtStandardLine_TextChanged);
            this.txtStandardLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStandardLine_KeyPress);
            this.txtStandardLine.Leave += new System.EventHandler(this.txtStandardLine_Leave);
            // 
            // cbxDeviationB
            // 
            this.cbxDeviationB.AutoSize = true;
            this.cbxDeviationB.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationB.Location = new System.Drawing.Point(34, 62);
            this.cbxDeviationB.Name = "cbxDeviationB";
            this.cbxDeviationB.Size = new System.Drawing.Size(78, 17);
            this.cbxDeviationB.TabIndex = 6;
            this.cbxDeviationB.Text = "";
            this.cbxDeviationB.UseVisualStyleBackColor = true;
            // 
            // cbxDeviationA
            // 
            this.cbxDeviationA.AutoSize = true;
            this.cbxDeviationA.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDeviationA.Location = new System.Drawing.Point(34, 40);
            this.cbxDeviationA.Name = "cbxDeviationA";
            this.cbxDeviationA.Size = new System.Drawing.Size(78, 17);
            this.cbxDeviationA.TabIndex = 3;
            this.cbxDeviationA.Text = "";
            this.cbxDeviationA.UseVisualStyleBackColor = true;
            // 
            // cbxStandardLine
            // 
            this.cbxStandardLine.AutoSize = true;
            this.cbxStandardLine.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxStandardLine.Location = new System.Drawing.Point(34, 18);
            this.cbxStandardLine.Name = "cbxStandardLine";
            this.cbxStandardLine.Size = new System.Drawing.Size(86, 17);
            this.cbxStandardLine.TabIndex = 0;
            this.cbxStandardLine.Text = "";
            this.cbxStandardLine.UseVisualStyleBackColor = true;
            // 
            // cbbStandardLineWidth
            // 
            this.cbbStandardLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbStandardLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbStandardLineWidth.DropDownWidth = 83;
            this.cbbStandardLineWidth.FormattingEnabled = true;
            this.cbbStandardLineWidth.Location = new System.Drawing.Point(322, 16);
            this.cbbStandardLineWidth.Name = "cbbStandardLineWidth";
            this.cbbStandardLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbStandardLineWidth.TabIndex = 47;
            // 
            // cbbDeviationALineWidth
            // 
            this.cbbDeviationALineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDeviationALineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDeviationALineWidth.DropDownWidth = 83;
            this.cbbDeviationALineWidth.FormattingEnabled = true;
            this.cbbDeviationALineWidth.Location = new System.Drawing.Point(322, 38);
            this.cbbDeviationALineWidth.Name = "cbbDeviationALineWidth";
            this.cbbDeviationALineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDeviationALineWidth.TabIndex = 47;
            // 
            // cbbDeviationBLineWidth
            // 
            this.cbbDeviationBLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDeviationBLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDeviationBLineWidth.DropDownWidth = 83;
            this.cbbDeviationBLineWidth.FormattingEnabled = true;
            this.cbbDeviationBLineWidth.Location = new System.Drawing.Point(322, 60);
            this.cbbDeviationBLineWidth.Name = "cbbDeviationBLineWidth";
            this.cbbDeviationBLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDeviationBLineWidth.TabIndex = 47;
            // 
            // cbbDeviationCLineWidth
            // 
            this.cbbDeviationCLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDeviationCLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDeviationCLineWidth.DropDownWidth = 83;
            this.cbbDeviationCLineWidth.FormattingEnabled = true;
            this.cbbDeviationCLineWidth.Location = new System.Drawing.Point(322, 82);
            this.cbbDeviationCLineWidth.Name = "cbbDeviationCLineWidth";
            this.cbbDeviationCLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDeviationCLineWidth.TabIndex = 47;
            // 
            // ChartBollingerBands
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.customGroupBox1);
            this.Name = "ChartBollingerBands";
            this.Size = new System.Drawing.Size(420, 280);
            this.pnAdvanceSetting.ResumeLayout(false);
            this.pnAdvanceSetting.PerformLayout();
            this.customGroupBox1.ResumeLayout(false);
            this.customGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private CustomGroupBox customGroupBox1;
        private System.Windows.Forms.ComboBox cbDeviationB;
        private System.Windows.Forms.ComboBox cbDeviationA;
        private Penguin.Controls.HRSFX070000.ColorPanel colorDeviationB;
        private Penguin.Controls.HRSFX070000.ColorPanel colorDeviationA;
        private Penguin.Controls.HRSFX070000.ColorPanel colorStandardLine;
        private HRSFX032002TextBox txtDeviationB;
        private HRSFX032002TextBox txtDeviationA;
        private HRSFX032002TextBox txtStandardLine;
        private System.Windows.Forms.ComboBox cbStandardLine;
        private System.Windows.Forms.ComboBox cbDeviationC;
        private HRSFX032002TextBox txtDeviationC;
        private Penguin.Controls.HRSFX070000.ColorPanel colorDeviationC;
        private CustomCheckbox chkAdvanceSetting;
        private System.Windows.Forms.Panel pnAdvanceSetting;
        private CustomCheckbox chkUseShift;
        private System.Windows.Forms.TextBox txtShiftValue;
        private CustomCheckbox cbxDeviationAFill;
        private CustomCheckbox cbxConvergence;
        private CustomCheckbox cbxDeviationB;
        private CustomCheckbox cbxDeviationA;
        private CustomCheckbox cbxStandardLine;
        private CustomCheckbox cbxDeviationBFill;
        private CustomCheckbox cbxDeviationC;
        private CustomCheckbox cbxDeviationCFill;
        private System.Windows.Forms.Label lblShift;
        private LineWidthCombobox cbbStandardLineWidth;
        private LineWidthCombobox cbbDeviationALineWidth;
        private LineWidthCombobox cbbDeviationBLineWidth;
        private LineWidthCombobox cbbDeviationCLineWidth;
    }
}
