using System;

namespace Penguin.Controls.Chart
{
    public class ChartWilliam : VirtualChartControl
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbMidTerm = new System.Windows.Forms.ComboBox();
            this.cbShortTerm = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new Penguin.Controls.CustomGroupBox();
            this.cbLongTerm = new System.Windows.Forms.ComboBox();
            this.colorLongTerm = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorMidTerm = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorShortTerm = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.txtLongTerm = new Penguin.Controls.Chart.HRSFX032002TextBox();           
            this.txtMidTerm = new Penguin.Controls.Chart.HRSFX032002TextBox();            
            this.txtShortTerm = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.cbxLongTerm = new Penguin.Controls.CustomCheckbox();
            this.cbxMidTerm = new Penguin.Controls.CustomCheckbox();
            this.cbxShortTerm = new Penguin.Controls.CustomCheckbox();
            this.pnAdvanceSetting = new System.Windows.Forms.Panel();
            this.chkAdvanceSetting = new Penguin.Controls.CustomCheckbox();
            this.cb5thLine = new System.Windows.Forms.ComboBox();
            this.cb4thLine = new System.Windows.Forms.ComboBox();
            this.cb3rdLine = new System.Windows.Forms.ComboBox();
            this.cb2ndLine = new System.Windows.Forms.ComboBox();
            this.cb1stLine = new System.Windows.Forms.ComboBox();
            this.cp5thLine = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.cp4thLine = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.cp3rdLine = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.cp2ndLine = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.cp1stLine = new Penguin.Controls.HRSFX070000.ColorPanel();            
            this.txtScale5thLine = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.txtScale4thLine = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.txtScale3rdLine = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.txtScale2ndLine = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.txtScale1stLine = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.chkScale5thLine = new Penguin.Controls.CustomCheckbox();
            this.chkScale4thLine = new Penguin.Controls.CustomCheckbox();
            this.chkScale3rdLine = new Penguin.Controls.CustomCheckbox();
            this.chkScale2ndLine = new Penguin.Controls.CustomCheckbox();
            this.chkScale1stLine = new Penguin.Controls.CustomCheckbox();
            this.cbbLongLineWidth = new LineWidthCombobox();
            this.cbbMidLineWidth = new LineWidthCombobox();
            this.cbbShortLineWidth = new LineWidthCombobox();
            this.groupBox1.SuspendLayout();
            this.pnAdvanceSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.Black;
            this.groupBox1.BorderSize = 1;
            this.groupBox1.Controls.Add(this.pnAdvanceSetting);
            this.groupBox1.Controls.Add(this.chkAdvanceSetting);
            this.groupBox1.Controls.Add(this.cbbShortLineWidth);
            this.groupBox1.Controls.Add(this.cbbMidLineWidth);
            this.groupBox1.Controls.Add(this.cbbLongLineWidth);
            this.groupBox1.Controls.Add(this.cbLongTerm);
            this.groupBox1.Controls.Add(this.cbMidTerm);
            this.groupBox1.Controls.Add(this.cbShortTerm);
            this.groupBox1.Controls.Add(this.colorLongTerm);
            this.groupBox1.Controls.Add(this.colorMidTerm);
            this.groupBox1.Controls.Add(this.colorShortTerm);
            this.groupBox1.Controls.Add(this.txtLongTerm);
            this.groupBox1.Controls.Add(this.txtMidTerm);
            this.groupBox1.Controls.Add(this.txtShortTerm);
            this.groupBox1.Controls.Add(this.cbxLongTerm);
            this.groupBox1.Controls.Add(this.cbxMidTerm);
            this.groupBox1.Controls.Add(this.cbxShortTerm);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 235);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.Text = "Settings";
            this.groupBox1.TextColor = System.Drawing.Color.White;
            // 
            // cbbShortLineWidth
            // 
            this.cbbShortLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbShortLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShortLineWidth.DropDownWidth = 83;
            this.cbbShortLineWidth.FormattingEnabled = true;
            this.cbbShortLineWidth.Location = new System.Drawing.Point(329, 14);
            this.cbbShortLineWidth.Name = "cbbShortLineWidth";
            this.cbbShortLineWidth.Size = new System.Drawing.Size(83, 21);            
            this.cbbShortLineWidth.TabIndex = 9;
            // 
            // cbbMidLineWidth
            // 
            this.cbbMidLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbMidLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMidLineWidth.DropDownWidth = 83;
            this.cbbMidLineWidth.FormattingEnabled = true;
            this.cbbMidLineWidth.Location = new System.Drawing.Point(329, 36);
            this.cbbMidLineWidth.Name = "cbbMidLineWidth";
            this.cbbMidLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbMidLineWidth.TabIndex = 9;
            // 
            // cbbLongLineWidth
            // 
            this.cbbLongLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbLongLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLongLineWidth.DropDownWidth = 83;
            this.cbbLongLineWidth.FormattingEnabled = true;
            this.cbbLongLineWidth.Location = new System.Drawing.Point(329, 57);
            this.cbbLongLineWidth.Name = "cbbLongLineWidth";
            this.cbbLongLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbLongLineWidth.TabIndex = 9;
            // 
            // cbLongTerm
            // 
            this.cbLongTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLongTerm.FormattingEnabled = true;
            this.cbLongTerm.Location = new System.Drawing.Point(245, 57);
            this.cbLongTerm.Name = "cbLongTerm";
            this.cbLongTerm.Size = new System.Drawing.Size(83, 24);
            this.cbLongTerm.TabIndex = 8;
            // 
            // cbMidTerm
            // 
            this.cbMidTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMidTerm.FormattingEnabled = true;
            this.cbMidTerm.Location = new System.Drawing.Point(245, 36);
            this.cbMidTerm.Name = "cbMidTerm";
            this.cbMidTerm.Size = new System.Drawing.Size(83, 24);
            this.cbMidTerm.TabIndex = 5;
            // 
            // cbShortTerm
            // 
            this.cbShortTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShortTerm.FormattingEnabled = true;
            this.cbShortTerm.Location = new System.Drawing.Point(245, 14);
            this.cbShortTerm.Name = "cbShortTerm";
            this.cbShortTerm.Size = new System.Drawing.Size(83, 24);
            this.cbShortTerm.TabIndex = 2;
            // 
            // colorLongTerm
            // 
            this.colorLongTerm.BackColor = System.Drawing.Color.Black;
            this.colorLongTerm.BorderColor = System.Drawing.Color.Black;
            this.colorLongTerm.IsFullOpen = true;
            this.colorLongTerm.Location = new System.Drawing.Point(221, 59);
            this.colorLongTerm.Size = new System.Drawing.Size(20, 20);
            this.colorLongTerm.Name = "colorLongTerm";
            this.colorLongTerm.PreventUpdate = false;
            this.colorLongTerm.SelectedColor = System.Drawing.Color.Black;
            this.colorLongTerm.Size = new System.Drawing.Size(18, 18);
            this.colorLongTerm.TabIndex = 2;
            // 
            // colorMidTerm
            // 
            this.colorMidTerm.BackColor = System.Drawing.Color.Black;
            this.colorMidTerm.BorderColor = System.Drawing.Color.Black;
            this.colorMidTerm.IsFullOpen = true;
            this.colorMidTerm.Location = new System.Drawing.Point(221, 37);
            this.colorMidTerm.MaximumSize = new System.Drawing.Size(20, 20);
            this.colorMidTerm.Name = "colorMidTerm";
            this.colorMidTerm.PreventUpdate = false;
            this.colorMidTerm.SelectedColor = System.Drawing.Color.Black;
            this.colorMidTerm.Size = new System.Drawing.Size(18, 18);
            this.colorMidTerm.TabIndex = 2;
            // 
            // colorShortTerm
            // 
            this.colorShortTerm.BackColor = System.Drawing.Color.Black;
            this.colorShortTerm.BorderColor = System.Drawing.Color.Black;
            this.colorShortTerm.IsFullOpen = true;
            this.colorShortTerm.Location = new System.Drawing.Point(221, 15);
            this.colorShortTerm.MaximumSize = new System.Drawing.Size(20, 20);
            this.colorShortTerm.Name = "colorShortTerm";
            this.colorShortTerm.PreventUpdate = false;
            this.colorShortTerm.SelectedColor = System.Drawing.Color.Black;
            this.colorShortTerm.Size = new System.Drawing.Size(18, 18);
            this.colorShortTerm.TabIndex = 2;
            // 
            // txtLongTerm
            // 
            this.txtLongTerm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLongTerm.Location = new System.Drawing.Point(145, 59);
            this.txtLongTerm.MaxLength = 3;
            this.txtLongTerm.Name = "txtLongTerm";
            this.txtLongTerm.Size = new System.Drawing.Size(70, 22);
            this.txtLongTerm.TabIndex = 7;
            this.txtLongTerm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLongTerm.TextChanged += new System.EventHandler(this.txtLongTerm_TextChanged);
            this.txtLongTerm.Click += new System.EventHandler(this.txtLongTerm_Click);
            this.txtLongTerm.Leave += new System.EventHandler(this.txtLongTerm_Leave);
            this.txtLongTerm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLongTerm_KeyPress);
            // 
            // txtMidTerm
            // 
            this.txtMidTerm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMidTerm.Location = new System.Drawing.Point(145, 37);
            this.txtMidTerm.MaxLength = 3;
            this.txtMidTerm.Name = "txtMidTerm";
            this.txtMidTerm.Size = new System.Drawing.Size(70, 22);
            this.txtMidTerm.TabIndex = 4;
            this.txtMidTerm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMidTerm.TextChanged += new System.EventHandler(this.txtMidTerm_TextChanged);
            this.txtMidTerm.Click += new System.EventHandler(this.txtMidTerm_Click);
            this.txtMidTerm.Leave += new System.EventHandler(this.txtMidTerm_Leave);
            this.txtMidTerm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLongTerm_KeyPress);
            // 
            // txtShortTerm
            // 
            this.txtShortTerm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtShortTerm.Location = new System.Drawing.Point(145, 15);
            this.txtShortTerm.MaxLength = 3;
            this.txtShortTerm.Name = "txtShortTerm";
            this.txtShortTerm.Size = new System.Drawing.Size(70, 22);
            this.txtShortTerm.TabIndex = 1;
            this.txtShortTerm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShortTerm.TextChanged += new System.EventHandler(this.txtShortTerm_TextChanged);
            this.txtShortTerm.Click += new System.EventHandler(this.txtShortTerm_Click);
            this.txtShortTerm.Leave += new System.EventHandler(this.txtShortTerm_Leave);
            this.txtShortTerm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLongTerm_KeyPress);
            // 
            // cbxLongTerm
            // 
            this.cbxLongTerm.AutoSize = true;
            this.cbxLongTerm.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxLongTerm.ForeColor = System.Drawing.Color.White;
            this.cbxLongTerm.Location = new System.Drawing.Point(39, 61);
            this.cbxLongTerm.Name = "cbxLongTerm";
            this.cbxLongTerm.Size = new System.Drawing.Size(88, 21);
            this.cbxLongTerm.TabIndex = 6;
            this.cbxLongTerm.Text = "Long Term";
            this.cbxLongTerm.UseVisualStyleBackColor = true;
            // 
            // cbxMidTerm
            // 
            this.cbxMidTerm.AutoSize = true;
            this.cbxMidTerm.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxMidTerm.ForeColor = System.Drawing.Color.White;
            this.cbxMidTerm.Location = new System.Drawing.Point(39, 39);
            this.cbxMidTerm.Name = "cbxMidTerm";
            this.cbxMidTerm.Size = new System.Drawing.Size(88, 21);
            this.cbxMidTerm.TabIndex = 3;
            this.cbxMidTerm.Text = "Mid-Term";
            this.cbxMidTerm.UseVisualStyleBackColor = true;
            // 
            // cbxShortTerm
            // 
            this.cbxShortTerm.AutoSize = true;
            this.cbxShortTerm.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxShortTerm.ForeColor = System.Drawing.Color.White;
            this.cbxShortTerm.Location = new System.Drawing.Point(39, 17);
            this.cbxShortTerm.Name = "cbxShortTerm";
            this.cbxShortTerm.Size = new System.Drawing.Size(88, 21);
            this.cbxShortTerm.TabIndex = 0;
            this.cbxShortTerm.Text = "Short Term";
            this.cbxShortTerm.UseVisualStyleBackColor = true;
            // 
            // pnAdvanceSetting
            // 
            this.pnAdvanceSetting.Controls.Add(this.cb5thLine);
            this.pnAdvanceSetting.Controls.Add(this.cb4thLine);
            this.pnAdvanceSetting.Controls.Add(this.cb3rdLine);
            this.pnAdvanceSetting.Controls.Add(this.cb2ndLine);
            this.pnAdvanceSetting.Controls.Add(this.cb1stLine);
            this.pnAdvanceSetting.Controls.Add(this.cp5thLine);
            this.pnAdvanceSetting.Controls.Add(this.cp4thLine);
            this.pnAdvanceSetting.Controls.Add(this.cp3rdLine);
            this.pnAdvanceSetting.Controls.Add(this.cp2ndLine);
            this.pnAdvanceSetting.Controls.Add(this.cp1stLine);
            this.pnAdvanceSetting.Controls.Add(this.chkScale5thLine);
            this.pnAdvanceSetting.Controls.Add(this.chkScale4thLine);
            this.pnAdvanceSetting.Controls.Add(this.chkScale3rdLine);
            this.pnAdvanceSetting.Controls.Add(this.chkScale2ndLine);
            this.pnAdvanceSetting.Controls.Add(this.chkScale1stLine);
            this.pnAdvanceSetting.Controls.Add(this.txtScale5thLine);
            this.pnAdvanceSetting.Controls.Add(this.txtScale4thLine);
            this.pnAdvanceSetting.Controls.Add(this.txtScale3rdLine);
            this.pnAdvanceSetting.Controls.Add(this.txtScale2ndLine);
            this.pnAdvanceSetting.Controls.Add(this.txtScale1stLine);
            this.pnAdvanceSetting.Location = new System.Drawing.Point(3, 106);
            this.pnAdvanceSetting.Name = "pnAdvanceSetting";
            this.pnAdvanceSetting.Size = new System.Drawing.Size(410, 118);
            this.pnAdvanceSetting.TabIndex = 9;
            // 
            // chkAdvanceSetting
            // 
            this.chkAdvanceSetting.AutoSize = true;
            this.chkAdvanceSetting.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkAdvanceSetting.ForeColor = System.Drawing.Color.White;
            this.chkAdvanceSetting.Location = new System.Drawing.Point(23, 84);
            this.chkAdvanceSetting.Name = "chkAdvanceSetting";
            this.chkAdvanceSetting.Size = new System.Drawing.Size(91, 21);
            this.chkAdvanceSetting.TabIndex = 10;
            this.chkAdvanceSetting.Text = "Toggle on/off";
            this.chkAdvanceSetting.UseVisualStyleBackColor = true;
            // 
            // cb5thLine
            // 
            this.cb5thLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb5thLine.FormattingEnabled = true;
            this.cb5thLine.Location = new System.Drawing.Point(242, 85);
            this.cb5thLine.Name = "cb5thLine";
            this.cb5thLine.Size = new System.Drawing.Size(83, 24);
            this.cb5thLine.TabIndex = 22;
            // 
            // cb4thLine
            // 
            this.cb4thLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb4thLine.FormattingEnabled = true;
            this.cb4thLine.Location = new System.Drawing.Point(242, 64);
            this.cb4thLine.Name = "cb4thLine";
            this.cb4thLine.Size = new System.Drawing.Size(83, 24);
            this.cb4thLine.TabIndex = 22;
            // 
            // cb3rdLine
            // 
            this.cb3rdLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb3rdLine.FormattingEnabled = true;
            this.cb3rdLine.Location = new System.Drawing.Point(242, 43);
            this.cb3rdLine.Name = "cb3rdLine";
            this.cb3rdLine.Size = new System.Drawing.Size(83, 24);
            this.cb3rdLine.TabIndex = 21;
            // 
            // cb2ndLine
            // 
            this.cb2ndLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb2ndLine.FormattingEnabled = true;
            this.cb2ndLine.Location = new System.Drawing.Point(242, 22);
            this.cb2ndLine.Name = "cb2ndLine";
            this.cb2ndLine.Size = new System.Drawing.Size(83, 24);
            this.cb2ndLine.TabIndex = 18;
            // 
            // cb1stLine
            // 
            this.cb1stLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb1stLine.FormattingEnabled = true;
            this.cb1stLine.Location = new System.Drawing.Point(242, 0);
            this.cb1stLine.Name = "cb1stLine";
            this.cb1stLine.Size = new System.Drawing.Size(83, 24);
            this.cb1stLine.TabIndex = 12;
            // 
            // cp5thLine
            // 
            this.cp5thLine.BackColor = System.Drawing.Color.Black;
            this.cp5thLine.BorderColor = System.Drawing.Color.Black;
            this.cp5thLine.IsFullOpen = true;
            this.cp5thLine.Location = new System.Drawing.Point(218, 89);
            this.cp5thLine.MaximumSize = new System.Drawing.Size(20, 20);
            this.cp5thLine.Name = "cp5thLine";
            this.cp5thLine.PreventUpdate = false;
            this.cp5thLine.SelectedColor = System.Drawing.Color.Black;
            this.cp5thLine.Size = new System.Drawing.Size(18, 18);
            this.cp5thLine.TabIndex = 13;
            // 
            // cp4thLine
            // 
            this.cp4thLine.BackColor = System.Drawing.Color.Black;
            this.cp4thLine.BorderColor = System.Drawing.Color.Black;
            this.cp4thLine.IsFullOpen = true;
            this.cp4thLine.Location = new System.Drawing.Point(218, 67);
            this.cp4thLine.MaximumSize = new System.Drawing.Size(20, 20);
            this.cp4thLine.Name = "cp4thLine";
            this.cp4thLine.PreventUpdate = false;
            this.cp4thLine.SelectedColor = System.Drawing.Color.Black;
            this.cp4thLine.Size = new System.Drawing.Size(18, 18);
            this.cp4thLine.TabIndex = 13;
            // 
            // cp3rdLine
            // 
            this.cp3rdLine.BackColor = System.Drawing.Color.Black;
            this.cp3rdLine.BorderColor = System.Drawing.Color.Black;
            this.cp3rdLine.IsFullOpen = true;
            this.cp3rdLine.Location = new System.Drawing.Point(218, 45);
            this.cp3rdLine.MaximumSize = new System.Drawing.Size(20, 20);
            this.cp3rdLine.Name = "cp3rdLine";
            this.cp3rdLine.PreventUpdate = false;
            this.cp3rdLine.SelectedColor = System.Drawing.Color.Black;
            this.cp3rdLine.Size = new System.Drawing.Size(18, 18);
            this.cp3rdLine.TabIndex = 13;
            // 
            // cp2ndLine
            // 
            this.cp2ndLine.BackColor = System.Drawing.Color.Black;
            this.cp2ndLine.BorderColor = System.Drawing.Color.Black;
            this.cp2ndLine.IsFullOpen = true;
            this.cp2ndLine.Location = new System.Drawing.Point(218, 23);
            this.cp2ndLine.MaximumSize = new System.Drawing.Size(20, 20);
            this.cp2ndLine.Name = "cp2ndLine";
            this.cp2ndLine.PreventUpdate = false;
            this.cp2ndLine.SelectedColor = System.Drawing.Color.Black;
            this.cp2ndLine.Size = new System.Drawing.Size(18, 18);
            this.cp2ndLine.TabIndex = 14;
            // 
            // cp1stLine
            // 
            this.cp1stLine.BackColor = System.Drawing.Color.Black;
            this.cp1stLine.BorderColor = System.Drawing.Color.Black;
            this.cp1stLine.IsFullOpen = true;
            this.cp1stLine.Location = new System.Drawing.Point(218, 1);
            this.cp1stLine.MaximumSize = new System.Drawing.Size(20, 20);
            this.cp1stLine.Name = "cp1stLine";
            this.cp1stLine.PreventUpdate = false;
            this.cp1stLine.SelectedColor = System.Drawing.Color.Black;
            this.cp1stLine.Size = new System.Drawing.Size(18, 18);
            this.cp1stLine.TabIndex = 15;
            // 
            // txtScale5thLine
            // 
            this.txtScale5thLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale5thLine.Location = new System.Drawing.Point(142, 89);
            this.txtScale5thLine.Name = "txtScale5thLine";
            this.txtScale5thLine.MaxLength = 3;
            this.txtScale5thLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale5thLine.TabIndex = 20;
            this.txtScale5thLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtScale4thLine
            // 
            this.txtScale4thLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale4thLine.Location = new System.Drawing.Point(142, 67);
            this.txtScale4thLine.Name = "txtScale4thLine";
            this.txtScale4thLine.MaxLength = 3;
            this.txtScale4thLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale4thLine.TabIndex = 20;
            this.txtScale4thLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtScale3rdLine
            // 
            this.txtScale3rdLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale3rdLine.Location = new System.Drawing.Point(142, 45);
            this.txtScale3rdLine.Name = "txtScale3rdLine";
            this.txtScale3rdLine.MaxLength = 3;
            this.txtScale3rdLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale3rdLine.TabIndex = 20;
            this.txtScale3rdLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtScale2ndLine
            // 
            this.txtScale2ndLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale2ndLine.Location = new System.Drawing.Point(142, 23);
            this.txtScale2ndLine.Name = "txtScale2ndLine";
            this.txtScale2ndLine.MaxLength = 3;
            this.txtScale2ndLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale2ndLine.TabIndex = 17;
            this.txtScale2ndLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtScale1stLine
            // 
            this.txtScale1stLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale1stLine.Location = new System.Drawing.Point(142, 1);
            this.txtScale1stLine.Name = "txtScale1stLine";
            this.txtScale1stLine.MaxLength = 3;
            this.txtScale1stLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale1stLine.TabIndex = 11;
            this.txtScale1stLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkScale5thLine
            // 
            this.chkScale5thLine.AutoSize = true;
            this.chkScale5thLine.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkScale5thLine.ForeColor = System.Drawing.Color.White;
            this.chkScale5thLine.Location = new System.Drawing.Point(36, 90);
            this.chkScale5thLine.Name = "chkScale5thLine";
            this.chkScale5thLine.Size = new System.Drawing.Size(91, 21);
            this.chkScale5thLine.TabIndex = 19;
            this.chkScale5thLine.Text = "Toggle on/off";
            this.chkScale5thLine.UseVisualStyleBackColor = true;
            // 
            // chkScale4thLine
            // 
            this.chkScale4thLine.AutoSize = true;
            this.chkScale4thLine.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkScale4thLine.ForeColor = System.Drawing.Color.White;
            this.chkScale4thLine.Location = new System.Drawing.Point(36, 68);
            this.chkScale4thLine.Name = "chkScale4thLine";
            this.chkScale4thLine.Size = new System.Drawing.Size(91, 21);
            this.chkScale4thLine.TabIndex = 19;
            this.chkScale4thLine.Text = "Toggle on/off";
            this.chkScale4thLine.UseVisualStyleBackColor = true;
            // 
            // chkScale3rdLine
            // 
            this.chkScale3rdLine.AutoSize = true;
            this.chkScale3rdLine.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkScale3rdLine.ForeColor = System.Drawing.Color.White;
            this.chkScale3rdLine.Location = new System.Drawing.Point(36, 46);
            this.chkScale3rdLine.Name = "chkScale3rdLine";
            this.chkScale3rdLine.Size = new System.Drawing.Size(91, 21);
            this.chkScale3rdLine.TabIndex = 19;
            this.chkScale3rdLine.Text = "Toggle on/off";
            this.chkScale3rdLine.UseVisualStyleBackColor = true;
            // 
            // chkScale2ndLine
            // 
            this.chkScale2ndLine.AutoSize = true;
            this.chkScale2ndLine.DisableForeColor = System.Drawing.Color.Empty;
            this.chkScale2ndLine.ForeColor = System.Drawing.Color.White;
            this.chkScale2ndLine.Location = new System.Drawing.Point(36, 24);
            this.chkScale2ndLine.Name = "chkScale2ndLine";
            this.chkScale2ndLine.Size = new System.Drawing.Size(88, 21);
            this.chkScale2ndLine.TabIndex = 16;
            this.chkScale2ndLine.Text = "2nd Line";
            this.chkScale2ndLine.UseVisualStyleBackColor = true;
            // 
            // chkScale1stLine
            // 
            this.chkScale1stLine.AutoSize = true;
            this.chkScale1stLine.DisableForeColor = System.Drawing.Color.Empty;
            this.chkScale1stLine.ForeColor = System.Drawing.Color.White;
            this.chkScale1stLine.Location = new System.Drawing.Point(36, 2);
            this.chkScale1stLine.Name = "chkScale1stLine";
            this.chkScale1stLine.Size = new System.Drawing.Size(87, 21);
            this.chkScale1stLine.TabIndex = 10;
            this.chkScale1stLine.Text = "1st Line";
            this.chkScale1stLine.UseVisualStyleBackColor = true;
            // 
            // ChartWilliam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.groupBox1);
            this.Name = "ChartWilliam";
            this.Size = new System.Drawing.Size(420, 225);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnAdvanceSetting.ResumeLayout(false);
            this.pnAdvanceSetting.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public bool VisibleChartWilliam
        {
            get { return visibleChartWilliam; }
            set { visibleChartWilliam = value; }
        }

        #region Property & Field

        #region Field

        System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032002));

        private bool visibleChartWilliam;
        private string shortT;
        private string mid;
        private string longT;

        string strLine1Param = "";
        string strLine2Param = "";
        string strLine3Param = "";
        string strLine4Param = "";
        string strLine5Param = "";

        #endregion
        #endregion

        #region Constructure

        public ChartWilliam(string name)
        {
            InitializeComponent();
            this.ShortT = txtShortTerm.Text;
            this.Mid = txtMidTerm.Text;
            this.LongT = txtLongTerm.Text;
            this.Name = name;

            chkAdvanceSetting.CheckedChanged += new EventHandler(ChkAdvanceSetting_CheckedChanged);
            txtScale1stLine.TextChanged += new EventHandler(TxtScale1stLine_TextChanged);
            txtScale2ndLine.TextChanged += new EventHandler(TxtScale2ndLine_TextChanged);
            txtScale3rdLine.TextChanged += new EventHandler(TxtScale3rdLine_TextChanged);
            txtScale4thLine.TextChanged += new EventHandler(TxtScale4thLine_TextChanged);
            txtScale5thLine.TextChanged += new EventHandler(TxtScale5thLine_TextChanged);

            txtScale1stLine.Leave += new EventHandler(TxtScale1stLine_Leave);
            txtScale2ndLine.Leave += new EventHandler(TxtScale2ndLine_Leave);
            txtScale3rdLine.Leave += new EventHandler(TxtScale3rdLine_Leave);
            txtScale4thLine.Leave += new EventHandler(TxtScale4thLine_Leave);
            txtScale5thLine.Leave += new EventHandler(TxtScale5thLine_Leave);
            txtScale1stLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtLongTerm_KeyPress);
            txtScale2ndLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtLongTerm_KeyPress);
            txtScale3rdLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtLongTerm_KeyPress);
            txtScale4thLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtLongTerm_KeyPress);
            txtScale5thLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtLongTerm_KeyPress);

            cbLongTerm.SelectedIndexChanged += CbLongTerm_SelectedIndexChanged;
            cbMidTerm.SelectedIndexChanged += CbMidTerm_SelectedIndexChanged;
            cbShortTerm.SelectedIndexChanged += CbShortTerm_SelectedIndexChanged;
        }

        private void CbLongTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbLongTerm.SelectedIndex < 3)
            {
                this.cbbLongLineWidth.Enabled = true;
            }
            else
            {
                this.cbbLongLineWidth.Enabled = false;
            }
        }

        private void CbMidTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbMidTerm.SelectedIndex < 3)
            {
                this.cbbMidLineWidth.Enabled = true;
            }
            else
            {
                this.cbbMidLineWidth.Enabled = false;
            }
        }

        private void CbShortTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbShortTerm.SelectedIndex < 3)
            {
                this.cbbShortLineWidth.Enabled = true;
            }
            else
            {
                this.cbbShortLineWidth.Enabled = false;
            }
        }

        private void TxtScale5thLine_TextChanged(object sender, EventArgs e)
        {
            if (this.txtScale5thLine.Text != "" && int.Parse(this.txtScale5thLine.Text) != 0)
            {
                strLine5Param = this.txtScale5thLine.Text;
            }
            if ((this.txtScale5thLine.Text != "") && (int.Parse(this.txtScale5thLine.Text) > AppCode.Chart.CommonValue.maxScaleValue))
            {
                this.txtScale5thLine.Text = AppCode.Chart.CommonValue.maxScaleValue.ToString();
            }
        }

        private void TxtScale4thLine_TextChanged(object sender, EventArgs e)
        {
            if (this.txtScale4thLine.Text != "" && int.Parse(this.txtScale4thLine.Text) != 0)
            {
                strLine4Param = this.txtScale4thLine.Text;
            }
            if ((this.txtScale4thLine.Text != "") && (int.Parse(this.txtScale4thLine.Text) > AppCode.Chart.CommonValue.maxScaleValue))
            {
                this.txtScale4thLine.Text = AppCode.Chart.CommonValue.maxScaleValue.ToString();
            }
        }

        private void TxtScale3rdLine_TextChanged(object sender, EventArgs e)
        {
            if (this.txtScale3rdLine.Text != "" && int.Parse(this.txtScale3rdLine.Text) != 0)
            {
                strLine3Param = this.txtScale3rdLine.Text;
            }
            if ((this.txtScale3rdLine.Text != "") && (int.Parse(this.txtScale3rdLine.Text) > AppCode.Chart.CommonValue.maxScaleValue))
            {
                this.txtScale3rdLine.Text = AppCode.Chart.CommonValue.maxScaleValue.ToString();
            }
        }

        private void TxtScale2ndLine_TextChanged(object sender, EventArgs e)
        {
            if (this.txtScale2ndLine.Text != "" && int.Parse(this.txtScale2ndLine.Text) != 0)
            {
                strLine2Param = this.txtScale2ndLine.Text;
            }
            if ((this.txtScale2ndLine.Text != "") && (int.Parse(this.txtScale2ndLine.Text) > AppCode.Chart.CommonValue.maxScaleValue))
            {
                this.txtScale2ndLine.Text = AppCode.Chart.CommonValue.maxScaleValue.ToString();
            }
        }

        private void TxtScale1stLine_TextChanged(object sender, EventArgs e)
        {
            if (this.txtScale1stLine.Text != "" && int.Parse(this.txtScale1stLine.Text) != 0)
            {
                strLine1Param = this.txtScale1stLine.Text;
            }
            if ((this.txtScale1stLine.Text != "") && (int.Parse(this.txtScale1stLine.Text) > AppCode.Chart.CommonValue.maxScaleValue))
            {
                this.txtScale1stLine.Text = AppCode.Chart.CommonValue.maxScaleValue.ToString();
            }
        }

        private void TxtScale5thLine_Leave(object sender, EventArgs e)
        {
            if (this.txtScale5thLine.Text == "")
            {
                this.txtScale5thLine.Text = strLine5Param;
            }
            if (int.Parse(this.txtScale5thLine.Text) == 0)
            {
                this.txtScale5thLine.Text = strLine5Param;
            }
        }

        private void TxtScale4thLine_Leave(object sender, EventArgs e)
        {
            if (this.txtScale4thLine.Text == "")
            {
                this.txtScale4thLine.Text = strLine4Param;
            }
            if (int.Parse(this.txtScale4thLine.Text) == 0)
            {
                this.txtScale4thLine.Text = strLine4Param;
            }
        }

        private void TxtScale3rdLine_Leave(object sender, EventArgs e)
        {
            if (this.txtScale3rdLine.Text == "")
            {
                this.txtScale3rdLine.Text = strLine3Param;
            }
            if (int.Parse(this.txtScale3rdLine.Text) == 0)
            {
                this.txtScale3rdLine.Text = strLine3Param;
            }
        }

        private void TxtScale2ndLine_Leave(object sender, EventArgs e)
        {
            if (this.txtScale2ndLine.Text == "")
            {
                this.txtScale2ndLine.Text = strLine2Param;
            }
            if (int.Parse(this.txtScale2ndLine.Text) == 0)
            {
                this.txtScale2ndLine.Text = strLine2Param;
            }
        }

        private void TxtScale1stLine_Leave(object sender, EventArgs e)
        {
            if (this.txtScale1stLine.Text == "")
            {
                this.txtScale1stLine.Text = strLine1Param;
            }
            if (int.Parse(this.txtScale1stLine.Text) == 0)
            {
                this.txtScale1stLine.Text = strLine1Param;
            }
        }

        private void ChkAdvanceSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (this.pnAdvanceSetting.Visible != chkAdvanceSetting.Checked)
            {
                pnAdvanceSetting.Visible = chkAdvanceSetting.Checked;

                if (chkAdvanceSetting.Checked == true)
                {
                    this.Height += pnAdvanceSetting.Height;
                }
                else
                {
                    this.Height -= pnAdvanceSetting.Height;
                }
            }
        }

        #endregion

        #region Override function
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);

            this.groupBox1.Text = rm.GetString("HRSFX032002_Group_String", info);
            this.cbxShortTerm.Text = rm.GetString("HRSFX032002_ShortTerm_Checkbox_Name", info);
            this.cbxMidTerm.Text = rm.GetString("HRSFX032002_MidTerm_Checkbox_Name", info);
            this.cbxLongTerm.Text = rm.GetString("HRSFX032002_LongTerm_Checkbox_Name", info);

            this.chkAdvanceSetting.Text = rm.GetString("HRSFX032002_Advance_Setting", info);
            this.chkScale1stLine.Text = rm.GetString("HRSFX032002_Scale1_Check", info);
            this.chkScale2ndLine.Text = rm.GetString("HRSFX032002_Scale2_Check", info);
            this.chkScale3rdLine.Text = rm.GetString("HRSFX032002_Scale3_Check", info);
            this.chkScale4thLine.Text = rm.GetString("HRSFX032002_Scale4_Check", info);
            this.chkScale5thLine.Text = rm.GetString("HRSFX032002_Scale5_Check", info);

            this.cbShortTerm.Items.AddRange(new object[] {
            rm.GetString("HRSFX032002_Solid", info),
            rm.GetString("HRSFX032002_Dotted", info),
            rm.GetString("HRSFX032002_Dashed", info),
            rm.GetString("HRSFX032002_DashDot", info),
            rm.GetString("HRSFX032002_DashDotDot", info),
            rm.GetString("HRSFX032002_LineOff", info)});

            this.cbMidTerm.Items.AddRange(new object[] {
            rm.GetString("HRSFX032002_Solid", info),
            rm.GetString("HRSFX032002_Dotted", info),
            rm.GetString("HRSFX032002_Dashed", info),
            rm.GetString("HRSFX032002_DashDot", info),
            rm.GetString("HRSFX032002_DashDotDot", info),
            rm.GetString("HRSFX032002_LineOff", info)});

            this.cbLongTerm.Items.AddRange(new object[] {
            rm.GetString("HRSFX032002_Solid", info),
            rm.GetString("HRSFX032002_Dotted", info),
            rm.GetString("HRSFX032002_Dashed", info),
            rm.GetString("HRSFX032002_DashDot", info),
            rm.GetString("HRSFX032002_DashDotDot", info),
            rm.GetString("HRSFX032002_LineOff", info)});

            this.cb1stLine.Items.AddRange(new object[] {
            rm.GetString("HRSFX032002_Solid", info),
            rm.GetString("HRSFX032002_Dotted", info),
            rm.GetString("HRSFX032002_Dashed", info),
            rm.GetString("HRSFX032002_DashDot", info),
            rm.GetString("HRSFX032002_DashDotDot", info),
            rm.GetString("HRSFX032002_LineOff", info)});

            this.cb2ndLine.Items.AddRange(new object[] {
            rm.GetString("HRSFX032002_Solid", info),
            rm.GetString("HRSFX032002_Dotted", info),
            rm.GetString("HRSFX032002_Dashed", info),
            rm.GetString("HRSFX032002_DashDot", info),
            rm.GetString("HRSFX032002_DashDotDot", info),
            rm.GetString("HRSFX032002_LineOff", info)});

            this.cb3rdLine.Items.AddRange(new object[] {
            rm.GetString("HRSFX032002_Solid", info),
            rm.GetString("HRSFX032002_Dotted", info),
            rm.GetString("HRSFX032002_Dashed", info),
            rm.GetString("HRSFX032002_DashDot", info),
            rm.GetString("HRSFX032002_DashDotDot", info),
            rm.GetString("HRSFX032002_LineOff", info)});

            this.cb4thLine.Items.AddRange(new object[] {
            rm.GetString("HRSFX032002_Solid", info),
            rm.GetString("HRSFX032002_Dotted", info),
            rm.GetString("HRSFX032002_Dashed", info),
            rm.GetString("HRSFX032002_DashDot", info),
            rm.GetString("HRSFX032002_DashDotDot", info),
            rm.GetString("HRSFX032002_LineOff", info)});

            this.cb5thLine.Items.AddRange(new object[] {
            rm.GetString("HRSFX032002_Solid", info),
            rm.GetString("HRSFX032002_Dotted", info),
            rm.GetString("HRSFX032002_Dashed", info),
            rm.GetString("HRSFX032002_DashDot", info),
            rm.GetString("HRSFX032002_DashDotDot", info),
            rm.GetString("HRSFX032002_LineOff", info)});

            LineWidthCombobox.LineWidthComboBoxItem[] items = new LineWidthCombobox.LineWidthComboBoxItem[] {
                new LineWidthCombobox.LineWidthComboBoxItem( 1),
                new LineWidthCombobox.LineWidthComboBoxItem( 2),
                new LineWidthCombobox.LineWidthComboBoxItem( 3),
                new LineWidthCombobox.LineWidthComboBoxItem( 4),
                new LineWidthCombobox.LineWidthComboBoxItem( 5)
            };
            this.cbbLongLineWidth.Items.AddRange(items);
            this.cbbMidLineWidth.Items.AddRange(items);
            this.cbbShortLineWidth.Items.AddRange(items);
        }

        /// <summary>
        /// 테마 선택시, 각 컨트롤별 테마설정을 위한 메서드
        /// </summary>
        /// <param name="theme"></param>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);

            BackColor = Penguin.AppCode.ThemeStore.GetInstance().WindowBackColor;
            groupBox1.TextColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            cbxShortTerm.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            cbxMidTerm.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            cbxLongTerm.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            groupBox1.BorderColor = Penguin.AppCode.ThemeStore.GetInstance().BorderColor;
            pnAdvanceSetting.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            chkAdvanceSetting.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            chkScale5thLine.ForeColor = chkScale4thLine.ForeColor = chkScale3rdLine.ForeColor = chkScale2ndLine.ForeColor = chkScale1stLine.ForeColor = chkAdvanceSetting.ForeColor;
        }

        public void loadDataFromObject(AppCode.Chart.cChartWilliam objSimple)
        {
            this.chkAdvanceSetting.CheckedChanged -= new EventHandler(ChkAdvanceSetting_CheckedChanged);
            this.cbxShortTerm.Checked = objSimple.ToggShortTerm;
            this.cbxMidTerm.Checked = objSimple.ToggMidTerm;
            this.cbxLongTerm.Checked = objSimple.ToggLongTerm;
            this.txtShortTerm.Text = objSimple.ParamShortTerm.ToString();
            this.txtMidTerm.Text = objSimple.ParamMidTerm.ToString();
            this.txtLongTerm.Text = objSimple.ParamLongTerm.ToString();
            this.colorShortTerm.SelectedColor = objSimple.ColorShortTerm;
            this.colorMidTerm.SelectedColor = objSimple.ColorMidTerm;
            this.colorLongTerm.SelectedColor = objSimple.ColorLongTerm;
            this.cbShortTerm.SelectedIndex = objSimple.LineShortTerm;
            this.cbMidTerm.SelectedIndex = objSimple.LineMidTerm;
            this.cbLongTerm.SelectedIndex = objSimple.LineLongTerm;
            this.chkAdvanceSetting.Checked = objSimple.Show_advance_setting;
            this.chkScale1stLine.Checked = objSimple.Show_line1;
            this.chkScale2ndLine.Checked = objSimple.Show_line2;
            this.chkScale3rdLine.Checked = objSimple.Show_line3;
            this.chkScale4thLine.Checked = objSimple.Show_line4;
            this.chkScale5thLine.Checked = objSimple.Show_line5;
            this.txtScale1stLine.Text = strLine1Param = objSimple.ParamLine1.ToString();
            this.txtScale2ndLine.Text = strLine2Param = objSimple.ParamLine2.ToString();
            this.txtScale3rdLine.Text = strLine3Param = objSimple.ParamLine3.ToString();
            this.txtScale4thLine.Text = strLine4Param = objSimple.ParamLine4.ToString();
            this.txtScale5thLine.Text = strLine5Param = objSimple.ParamLine5.ToString();
            this.cp1stLine.SelectedColor = objSimple.ColorLine1;
            this.cp2ndLine.SelectedColor = objSimple.ColorLine2;
            this.cp3rdLine.SelectedColor = objSimple.ColorLine3;
            this.cp4thLine.SelectedColor = objSimple.ColorLine4;
            this.cp5thLine.SelectedColor = objSimple.ColorLine5;
            this.cb1stLine.SelectedIndex = objSimple.LineTypeLine1;
            this.cb2ndLine.SelectedIndex = objSimple.LineTypeLine2;
            this.cb3rdLine.SelectedIndex = objSimple.LineTypeLine3;
            this.cb4thLine.SelectedIndex = objSimple.LineTypeLine4;
            this.cb5thLine.SelectedIndex = objSimple.LineTypeLine5;

            this.cbbLongLineWidth.SelectedIndex = objSimple.LineWidthLongTerm - 1;
            this.cbbMidLineWidth.SelectedIndex = objSimple.LineWidthMidTerm - 1;
            this.cbbShortLineWidth.SelectedIndex = objSimple.LineWidthShortTerm - 1;

            ChkAdvanceSetting_CheckedChanged(null, null);
            this.chkAdvanceSetting.CheckedChanged += new EventHandler(ChkAdvanceSetting_CheckedChanged);
        }

        public void saveDataToObject(AppCode.Chart.cChartWilliam objSimple)
        {
            txtShortTerm_Leave(null, null);
            txtMidTerm_Leave(null, null);
            txtLongTerm_Leave(null, null);
            TxtScale1stLine_Leave(null, null);
            TxtScale2ndLine_Leave(null, null);
            TxtScale3rdLine_Leave(null, null);
            TxtScale4thLine_Leave(null, null);
            TxtScale5thLine_Leave(null, null);
            objSimple.ToggShortTerm = this.cbxShortTerm.Checked;
            objSimple.ToggMidTerm = this.cbxMidTerm.Checked;
            objSimple.ToggLongTerm = this.cbxLongTerm.Checked;
            objSimple.ParamShortTerm = double.Parse(this.txtShortTerm.Text);
            objSimple.ParamMidTerm = double.Parse(this.txtMidTerm.Text);
            objSimple.ParamLongTerm = double.Parse(this.txtLongTerm.Text);
            objSimple.ColorShortTerm = this.colorShortTerm.BackColor;
            objSimple.ColorMidTerm = this.colorMidTerm.BackColor;
            objSimple.ColorLongTerm = this.colorLongTerm.BackColor;
            objSimple.LineShortTerm = this.cbShortTerm.SelectedIndex;
            objSimple.LineMidTerm = this.cbMidTerm.SelectedIndex;
            objSimple.LineLongTerm = this.cbLongTerm.SelectedIndex;
            objSimple.Show_advance_setting = this.chkAdvanceSetting.Checked;
            objSimple.Show_line1 = this.chkScale1stLine.Checked;
            objSimple.Show_line2 = this.chkScale2ndLine.Checked;
            objSimple.Show_line3 = this.chkScale3rdLine.Checked;
            objSimple.Show_line4 = this.chkScale4thLine.Checked;
            objSimple.Show_line5 = this.chkScale5thLine.Checked;
            objSimple.ParamLine1 = int.Parse(this.txtScale1stLine.Text);
            objSimple.ParamLine2 = int.Parse(this.txtScale2ndLine.Text);
            objSimple.ParamLine3 = int.Parse(this.txtScale3rdLine.Text);
            objSimple.ParamLine4 = int.Parse(this.txtScale4thLine.Text);
            objSimple.ParamLine5 = int.Parse(this.txtScale5thLine.Text);
            objSimple.ColorLine1 = this.cp1stLine.SelectedColor;
            objSimple.ColorLine2 = this.cp2ndLine.SelectedColor;
            objSimple.ColorLine3 = this.cp3rdLine.SelectedColor;
            objSimple.ColorLine4 = this.cp4thLine.SelectedColor;
            objSimple.ColorLine5 = this.cp5thLine.SelectedColor;
            objSimple.LineTypeLine1 = this.cb1stLine.SelectedIndex;
            objSimple.LineTypeLine2 = this.cb2ndLine.SelectedIndex;
            objSimple.LineTypeLine3 = this.cb3rdLine.SelectedIndex;
            objSimple.LineTypeLine4 = this.cb4thLine.SelectedIndex;
            objSimple.LineTypeLine5 = this.cb5thLine.SelectedIndex;
            objSimple.LineWidthLongTerm = (this.cbbLongLineWidth.SelectedItem as LineWidthCombobox.LineWidthComboBoxItem).LineWidth;
            objSimple.LineWidthMidTerm = (this.cbbMidLineWidth.SelectedItem as LineWidthCombobox.LineWidthComboBoxItem).LineWidth;
            objSimple.LineWidthShortTerm = (this.cbbShortLineWidth.SelectedItem as LineWidthCombobox.LineWidthComboBoxItem).LineWidth;
            objSimple.VisibleChartWilliam = visibleChartWilliam;
        }
        
        #endregion

        #region Control Event
        private void txtLongTerm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            AppCode.Chart.CommonAction.insertNumber(sender, e);
        }

        public string ShortT
        {
            get { return shortT; }
            set { shortT = value; }
        }

        private void txtShortTerm_Click(object sender, EventArgs e)
        {
            txtShortTerm.SelectAll();
        }

        public string Mid
        {
            get { return mid; }
            set { mid = value; }
        }

        private void txtMidTerm_Click(object sender, EventArgs e)
        {
            txtMidTerm.SelectAll();
        }

        public string LongT
        {
            get { return longT; }
            set { longT = value; }
        }

        private void txtLongTerm_Click(object sender, EventArgs e)
        {
            txtLongTerm.SelectAll();
        }

        private void txtShortTerm_TextChanged(object sender, EventArgs e)
        {
            if (this.txtShortTerm.Text != "" && int.Parse(this.txtShortTerm.Text) != 0)
            {
                ShortT = this.txtShortTerm.Text;
            }
            if ((this.txtShortTerm.Text != "") && (int.Parse(this.txtShortTerm.Text) > AppCode.Chart.CommonValue.maxValue))
            {
                this.txtShortTerm.Text = AppCode.Chart.CommonValue.maxValue.ToString();
            }
        }

        private void txtMidTerm_TextChanged(object sender, EventArgs e)
        {
            if (this.txtMidTerm.Text != "" && int.Parse(this.txtMidTerm.Text) != 0)
            {
                Mid = this.txtMidTerm.Text;
            }
            if ((this.txtMidTerm.Text != "") && (int.Parse(this.txtMidTerm.Text) > AppCode.Chart.CommonValue.maxValue))
            {
                this.txtMidTerm.Text = AppCode.Chart.CommonValue.maxValue.ToString();
            }
        }

        private void txtLongTerm_TextChanged(object sender, EventArgs e)
        {
            if (this.txtLongTerm.Text != "" && int.Parse(this.txtLongTerm.Text) != 0)
            {
                LongT = this.txtLongTerm.Text;
            }
            if ((this.txtLongTerm.Text != "") && (int.Parse(this.txtLongTerm.Text) > AppCode.Chart.CommonValue.maxValue))
            {
                this.txtLongTerm.Text = AppCode.Chart.CommonValue.maxValue.ToString();
            }
        }

        private void txtShortTerm_Leave(object sender, EventArgs e)
        {
            AppCode.Chart.CommonAction.textboxLeave(txtShortTerm, ShortT);
        }

        private void txtMidTerm_Leave(object sender, EventArgs e)
        {
            AppCode.Chart.CommonAction.textboxLeave(txtMidTerm, Mid);
        }

        private void txtLongTerm_Leave(object sender, EventArgs e)
        {
            AppCode.Chart.CommonAction.textboxLeave(txtLongTerm, LongT);
        }

        #endregion

        #region Method


        #endregion

        private Penguin.Controls.HRSFX070000.ColorPanel colorLongTerm, colorMidTerm, colorShortTerm;
        private HRSFX032002TextBox txtLongTerm;
        private HRSFX032002TextBox txtMidTerm;
        private HRSFX032002TextBox txtShortTerm;
        private System.Windows.Forms.ComboBox cbMidTerm;
        private System.Windows.Forms.ComboBox cbShortTerm;

        private Penguin.Controls.CustomGroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbLongTerm;
        private CustomCheckbox cbxLongTerm;
        private CustomCheckbox cbxMidTerm;
        private CustomCheckbox cbxShortTerm;
        private System.Windows.Forms.Panel pnAdvanceSetting;
        private System.Windows.Forms.ComboBox cb3rdLine;
        private System.Windows.Forms.ComboBox cb2ndLine;
        private System.Windows.Forms.ComboBox cb1stLine;
        private CustomCheckbox chkScale1stLine;
        private CustomCheckbox chkScale2ndLine;
        private CustomCheckbox chkScale3rdLine;
        private Penguin.Controls.HRSFX070000.ColorPanel cp3rdLine;
        private Penguin.Controls.HRSFX070000.ColorPanel cp2ndLine;
        private Penguin.Controls.HRSFX070000.ColorPanel cp1stLine;
        private HRSFX032002TextBox txtScale1stLine;
        private HRSFX032002TextBox txtScale2ndLine;
        private HRSFX032002TextBox txtScale3rdLine;
        private CustomCheckbox chkScale4thLine;
        private CustomCheckbox chkScale5thLine;
        private HRSFX032002TextBox txtScale4thLine;
        private HRSFX032002TextBox txtScale5thLine;
        private Penguin.Controls.HRSFX070000.ColorPanel cp4thLine;
        private Penguin.Controls.HRSFX070000.ColorPanel cp5thLine;
        private System.Windows.Forms.ComboBox cb4thLine;
        private System.Windows.Forms.ComboBox cb5thLine;
        private CustomCheckbox chkAdvanceSetting;
        private LineWidthCombobox cbbLongLineWidth;
        private LineWidthCombobox cbbMidLineWidth;
        private LineWidthCombobox cbbShortLineWidth;
    }
}
