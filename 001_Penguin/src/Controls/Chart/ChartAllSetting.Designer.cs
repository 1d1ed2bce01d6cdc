using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.Controls.HRSFX070000;
using ThemeSettings = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.Chart
{

    using ColorPanel = Penguin.Controls.HRSFX070000.ColorPanel;
	public class ChartAllSetting : VirtualChartControl
	{
		public ChartAllSetting()
		{
			this.InitializeComponent();
		}

		public override void ApplyTheme(int theme)
		{
			base.ApplyTheme(theme);
			base.BackColor = ThemeSettings.GetCurrent().ControlBackColor;
			this.customGroupBox1.TextColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.label1.ForeColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.checkBox1.ForeColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.checkBox2.ForeColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.checkBox3.ForeColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.checkBox4.ForeColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.checkBox5.ForeColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.checkBox6.ForeColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.checkBox7.ForeColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.checkBox8.ForeColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.checkBox9.ForeColor = ThemeSettings.GetCurrent().ControlForeColor;
			this.customGroupBox1.BorderColor = ThemeSettings.GetCurrent().BorderColor;
		}

		public override void ApplyLanguage(System.Globalization.CultureInfo info)
		{
			base.ApplyLanguage(info);
			this.customGroupBox1.Text = this.rm.GetString("HRSFX032002000002", info);
			this.label1.Text = this.rm.GetString("HRSFX032002000003", info);
			this.checkBox9.Text = this.rm.GetString("HRSFX032002000004", info);
			this.checkBox8.Text = this.rm.GetString("HRSFX032002000005", info);
			this.checkBox7.Text = this.rm.GetString("HRSFX032002000006", info);
			this.checkBox6.Text = this.rm.GetString("HRSFX032002000007", info);
			this.checkBox5.Text = this.rm.GetString("HRSFX032002000008", info);
			this.checkBox4.Text = this.rm.GetString("HRSFX032002000009", info);
			this.checkBox3.Text = this.rm.GetString("HRSFX032002000010", info);
			this.checkBox2.Text = this.rm.GetString("HRSFX032002000011", info);
			this.checkBox1.Text = this.rm.GetString("HRSFX032002000012", info);
			ReplaceItems(this.comboBox1, new object[]
			{
				this.rm.GetString("HRSFX032002000013", info),
				this.rm.GetString("HRSFX032002000014", info),
				this.rm.GetString("HRSFX032002000015", info),
				this.rm.GetString("HRSFX032002000016", info),
				this.rm.GetString("HRSFX032002000017", info),
				this.rm.GetString("HRSFX032002000018", info)
			});
			ReplaceItems(this.comboBox2, new object[]
			{
				this.rm.GetString("HRSFX032002000013", info),
				this.rm.GetString("HRSFX032002000014", info),
				this.rm.GetString("HRSFX032002000015", info),
				this.rm.GetString("HRSFX032002000016", info),
				this.rm.GetString("HRSFX032002000017", info),
				this.rm.GetString("HRSFX032002000018", info)
			});
			ReplaceItems(this.comboBox3, new object[]
			{
				this.rm.GetString("HRSFX032002000013", info),
				this.rm.GetString("HRSFX032002000014", info),
				this.rm.GetString("HRSFX032002000015", info),
				this.rm.GetString("HRSFX032002000016", info),
				this.rm.GetString("HRSFX032002000017", info),
				this.rm.GetString("HRSFX032002000018", info)
			});
			ReplaceItems(this.comboBox4, new object[]
			{
				this.rm.GetString("HRSFX032002000013", info),
				this.rm.GetString("HRSFX032002000014", info),
				this.rm.GetString("HRSFX032002000015", info),
				this.rm.GetString("HRSFX032002000016", info),
				this.rm.GetString("HRSFX032002000017", info),
				this.rm.GetString("HRSFX032002000018", info)
			});
			ReplaceItems(this.comboBox5, new object[]
			{
				this.rm.GetString("HRSFX032002000013", info),
				this.rm.GetString("HRSFX032002000014", info),
				this.rm.GetString("HRSFX032002000015", info),
				this.rm.GetString("HRSFX032002000016", info),
				this.rm.GetString("HRSFX032002000017", info),
				this.rm.GetString("HRSFX032002000018", info)
			});
			ReplaceItems(this.comboBox6, new object[]
			{
				this.rm.GetString("HRSFX032002000013", info),
				this.rm.GetString("HRSFX032002000014", info),
				this.rm.GetString("HRSFX032002000015", info),
				this.rm.GetString("HRSFX032002000016", info),
				this.rm.GetString("HRSFX032002000017", info),
				this.rm.GetString("HRSFX032002000018", info)
			});
			ReplaceItems(this.comboBox7, new object[]
			{
				this.rm.GetString("HRSFX032002000013", info),
				this.rm.GetString("HRSFX032002000014", info),
				this.rm.GetString("HRSFX032002000015", info),
				this.rm.GetString("HRSFX032002000016", info),
				this.rm.GetString("HRSFX032002000017", info),
				this.rm.GetString("HRSFX032002000018", info)
			});
			ReplaceItems(this.comboBox8, new object[]
			{
				this.rm.GetString("HRSFX032002000013", info),
				this.rm.GetString("HRSFX032002000014", info),
				this.rm.GetString("HRSFX032002000015", info),
				this.rm.GetString("HRSFX032002000016", info),
				this.rm.GetString("HRSFX032002000017", info),
				this.rm.GetString("HRSFX032002000018", info)
			});
			ReplaceItems(this.comboBox9, new object[]
			{
				this.rm.GetString("HRSFX032002000013", info),
				this.rm.GetString("HRSFX032002000014", info),
				this.rm.GetString("HRSFX032002000015", info),
				this.rm.GetString("HRSFX032002000016", info),
				this.rm.GetString("HRSFX032002000017", info),
				this.rm.GetString("HRSFX032002000018", info)
			});
		}

		public void loadDataFromObject(cChartGeneralSetting objGeneral)
		{
			this.panel10.BackColor = objGeneral.ColorBackground;
			this.checkBox9.Checked = objGeneral.ToggleVerticalMin;
			this.checkBox8.Checked = objGeneral.ToggleVertical;
			this.checkBox7.Checked = objGeneral.ToggleVerticalSubsidiary;
			this.checkBox6.Checked = objGeneral.ToggleVerticalCycleLine1;
			this.checkBox5.Checked = objGeneral.ToggleVerticalCycleLine2;
			this.checkBox4.Checked = objGeneral.ToggleVerticalCycleLine3;
			this.checkBox3.Checked = objGeneral.ToggleVerticalCycleLine4;
			this.checkBox2.Checked = objGeneral.ToggleHorizontalMin;
			this.checkBox1.Checked = objGeneral.ToggleHorizontal;
			this.panel9.SelectedColor = objGeneral.ColorVerticalMin;
			this.panel7.SelectedColor = objGeneral.ColorVertical;
			this.panel8.SelectedColor = objGeneral.ColorVerticalSubsidiary;
			this.panel6.SelectedColor = objGeneral.ColorVerticalCycleLine1;
			this.panel5.SelectedColor = objGeneral.ColorVerticalCycleLine2;
			this.panel4.SelectedColor = objGeneral.ColorVerticalCycleLine3;
			this.panel3.SelectedColor = objGeneral.ColorVerticalCycleLine4;
			this.panel2.SelectedColor = objGeneral.ColorHorizontalMin;
			this.panel1.SelectedColor = objGeneral.ColorHorizontal;
			this.comboBox9.SelectedIndex = objGeneral.LineVerticalMin;
			this.comboBox8.SelectedIndex = objGeneral.LineVertical;
			this.comboBox7.SelectedIndex = objGeneral.LineVerticalSubsidiary;
			this.comboBox6.SelectedIndex = objGeneral.LineVerticalCycleLine1;
			this.comboBox5.SelectedIndex = objGeneral.LineVerticalCycleLine2;
			this.comboBox4.SelectedIndex = objGeneral.LineVerticalCycleLine3;
			this.comboBox3.SelectedIndex = objGeneral.LineVerticalCycleLine4;
			this.comboBox2.SelectedIndex = objGeneral.LineHorizontalMin;
			this.comboBox1.SelectedIndex = objGeneral.LineHorizontal;
		}

		public bool EndGeneral
		{
			get
			{
				return this.endGeneral;
			}
			set
			{
				this.endGeneral = value;
			}
		}

		public bool VisibleGeneral
		{
			get
			{
				return this.visibleGeneral;
			}
			set
			{
				this.visibleGeneral = value;
			}
		}

		public void saveDataToObject(cChartGeneralSetting objGeneral)
		{
			objGeneral.ColorBackground = this.panel10.BackColor;
			objGeneral.ToggleVerticalMin = this.checkBox9.Checked;
			objGeneral.ToggleVertical = this.checkBox8.Checked;
			objGeneral.ToggleVerticalSubsidiary = this.checkBox7.Checked;
			objGeneral.ToggleVerticalCycleLine1 = this.checkBox6.Checked;
			objGeneral.ToggleVerticalCycleLine2 = this.checkBox5.Checked;
			objGeneral.ToggleVerticalCycleLine3 = this.checkBox4.Checked;
			objGeneral.ToggleVerticalCycleLine4 = this.checkBox3.Checked;
			objGeneral.ToggleHorizontalMin = this.checkBox2.Checked;
			objGeneral.ToggleHorizontal = this.checkBox1.Checked;
			objGeneral.ColorVerticalMin = this.panel9.BackColor;
			objGeneral.ColorVertical = this.panel7.BackColor;
			objGeneral.ColorVerticalSubsidiary = this.panel8.BackColor;
			objGeneral.ColorVerticalCycleLine1 = this.panel6.BackColor;
			objGeneral.ColorVerticalCycleLine2 = this.panel5.BackColor;
			objGeneral.ColorVerticalCycleLine3 = this.panel4.BackColor;
			objGeneral.ColorVerticalCycleLine4 = this.panel3.BackColor;
			objGeneral.ColorHorizontalMin = this.panel2.BackColor;
			objGeneral.ColorHorizontal = this.panel1.BackColor;
			objGeneral.LineVerticalMin = this.comboBox9.SelectedIndex;
			objGeneral.LineVertical = this.comboBox8.SelectedIndex;
			objGeneral.LineVerticalSubsidiary = this.comboBox7.SelectedIndex;
			objGeneral.LineVerticalCycleLine1 = this.comboBox6.SelectedIndex;
			objGeneral.LineVerticalCycleLine2 = this.comboBox5.SelectedIndex;
			objGeneral.LineVerticalCycleLine3 = this.comboBox4.SelectedIndex;
			objGeneral.LineVerticalCycleLine4 = this.comboBox3.SelectedIndex;
			objGeneral.LineHorizontalMin = this.comboBox2.SelectedIndex;
			objGeneral.LineHorizontal = this.comboBox1.SelectedIndex;
			objGeneral.VisibleGeneral = this.VisibleGeneral;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.customGroupBox1 = new CustomGroupBox();
			this.comboBox1 = new ComboBox();
			this.panel1 = new ColorPanel();
			this.checkBox1 = new CustomCheckbox();
			this.comboBox2 = new ComboBox();
			this.panel2 = new ColorPanel();
			this.checkBox2 = new CustomCheckbox();
			this.comboBox3 = new ComboBox();
			this.comboBox4 = new ComboBox();
			this.comboBox5 = new ComboBox();
			this.comboBox6 = new ComboBox();
			this.comboBox7 = new ComboBox();
			this.comboBox8 = new ComboBox();
			this.comboBox9 = new ComboBox();
			this.panel3 = new ColorPanel();
			this.panel4 = new ColorPanel();
			this.panel5 = new ColorPanel();
			this.panel6 = new ColorPanel();
			this.panel7 = new ColorPanel();
			this.panel8 = new ColorPanel();
			this.panel9 = new ColorPanel();
			this.checkBox3 = new CustomCheckbox();
			this.checkBox4 = new CustomCheckbox();
			this.checkBox5 = new CustomCheckbox();
			this.checkBox6 = new CustomCheckbox();
			this.checkBox7 = new CustomCheckbox();
			this.checkBox8 = new CustomCheckbox();
			this.checkBox9 = new CustomCheckbox();
			this.panel10 = new ColorPanel();
			this.label1 = new Label();
			this.customGroupBox1.SuspendLayout();
			base.SuspendLayout();
			this.customGroupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.customGroupBox1.BorderColor = Color.Black;
			this.customGroupBox1.BorderSize = 1;
			this.customGroupBox1.CausesValidation = false;
			this.customGroupBox1.Controls.Add(this.label1);
			this.customGroupBox1.Controls.Add(this.panel10);
			this.customGroupBox1.Controls.Add(this.checkBox9);
			this.customGroupBox1.Controls.Add(this.panel9);
			this.customGroupBox1.Controls.Add(this.comboBox9);
			this.customGroupBox1.Controls.Add(this.checkBox8);
			this.customGroupBox1.Controls.Add(this.panel8);
			this.customGroupBox1.Controls.Add(this.comboBox8);
			this.customGroupBox1.Controls.Add(this.checkBox7);
			this.customGroupBox1.Controls.Add(this.panel7);
			this.customGroupBox1.Controls.Add(this.comboBox7);
			this.customGroupBox1.Controls.Add(this.checkBox6);
			this.customGroupBox1.Controls.Add(this.panel6);
			this.customGroupBox1.Controls.Add(this.comboBox6);
			this.customGroupBox1.Controls.Add(this.checkBox5);
			this.customGroupBox1.Controls.Add(this.panel5);
			this.customGroupBox1.Controls.Add(this.comboBox5);
			this.customGroupBox1.Controls.Add(this.checkBox4);
			this.customGroupBox1.Controls.Add(this.panel4);
			this.customGroupBox1.Controls.Add(this.comboBox4);
			this.customGroupBox1.Controls.Add(this.checkBox3);
			this.customGroupBox1.Controls.Add(this.panel3);
			this.customGroupBox1.Controls.Add(this.comboBox3);
			this.customGroupBox1.Controls.Add(this.checkBox2);
			this.customGroupBox1.Controls.Add(this.panel2);
			this.customGroupBox1.Controls.Add(this.comboBox2);
			this.customGroupBox1.Controls.Add(this.checkBox1);
			this.customGroupBox1.Controls.Add(this.panel1);
			this.customGroupBox1.Controls.Add(this.comboBox1);
			this.customGroupBox1.Location = new Point(0, 0);
			this.customGroupBox1.Name = "customGroupBox1";
			this.customGroupBox1.Size = new Size(360, 248);
			this.customGroupBox1.TabIndex = 4;
			this.customGroupBox1.Text = "Grid Lines";
			this.customGroupBox1.TextColor = Color.White;
			this.comboBox1.Anchor = AnchorStyles.None;
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.ItemHeight = 13;
			this.comboBox1.Location = new Point(242, 220);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(83, 21);
			this.comboBox1.TabIndex = 17;
			this.panel1.Anchor = AnchorStyles.None;
			this.panel1.BackColor = Color.Black;
			this.panel1.BorderColor = Color.Black;
			this.panel1.IsFullOpen = true;
			this.panel1.Location = new Point(218, 222);
			this.panel1.MaximumSize = new Size(20, 18);
			this.panel1.Name = "panel1";
			this.panel1.PreventUpdate = false;
			this.panel1.SelectedColor = Color.Black;
			this.panel1.Size = new Size(18, 17);
			this.panel1.TabIndex = 28;
			this.checkBox1.Anchor = AnchorStyles.None;
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(61, 222);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(68, 17);
			this.checkBox1.TabIndex = 16;
			this.checkBox1.Text = "Center";
			this.checkBox1.UseVisualStyleBackColor = false;
			this.comboBox2.Anchor = AnchorStyles.None;
			this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.ItemHeight = 13;
			this.comboBox2.Location = new Point(242, 198);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new Size(83, 21);
			this.comboBox2.TabIndex = 15;
			this.panel2.Anchor = AnchorStyles.None;
			this.panel2.BackColor = Color.Black;
			this.panel2.BorderColor = Color.Black;
			this.panel2.IsFullOpen = true;
			this.panel2.Location = new Point(218, 200);
			this.panel2.MaximumSize = new Size(20, 18);
			this.panel2.Name = "panel2";
			this.panel2.PreventUpdate = false;
			this.panel2.SelectedColor = Color.Black;
			this.panel2.Size = new Size(18, 17);
			this.panel2.TabIndex = 25;
			this.checkBox2.Anchor = AnchorStyles.None;
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new Point(61, 200);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new Size(85, 17);
			this.checkBox2.TabIndex = 14;
			this.checkBox2.Text = "Snap Grid";
			this.checkBox2.UseVisualStyleBackColor = false;
			this.comboBox3.Anchor = AnchorStyles.None;
			this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.ItemHeight = 13;
			this.comboBox3.Location = new Point(242, 165);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new Size(83, 21);
			this.comboBox3.TabIndex = 13;
			this.comboBox4.Anchor = AnchorStyles.None;
			this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox4.FormattingEnabled = true;
			this.comboBox4.ItemHeight = 13;
			this.comboBox4.Location = new Point(242, 145);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new Size(83, 21);
			this.comboBox4.TabIndex = 11;
			this.comboBox5.Anchor = AnchorStyles.None;
			this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox5.FormattingEnabled = true;
			this.comboBox5.ItemHeight = 13;
			this.comboBox5.Location = new Point(242, 124);
			this.comboBox5.Name = "comboBox5";
			this.comboBox5.Size = new Size(83, 21);
			this.comboBox5.TabIndex = 9;
			this.comboBox6.Anchor = AnchorStyles.None;
			this.comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox6.FormattingEnabled = true;
			this.comboBox6.ItemHeight = 13;
			this.comboBox6.Location = new Point(242, 104);
			this.comboBox6.Name = "comboBox6";
			this.comboBox6.Size = new Size(83, 21);
			this.comboBox6.TabIndex = 7;
			this.comboBox7.Anchor = AnchorStyles.None;
			this.comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox7.FormattingEnabled = true;
			this.comboBox7.ItemHeight = 13;
			this.comboBox7.Location = new Point(242, 84);
			this.comboBox7.Name = "comboBox7";
			this.comboBox7.Size = new Size(83, 21);
			this.comboBox7.TabIndex = 5;
			this.comboBox8.Anchor = AnchorStyles.None;
			this.comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox8.FlatStyle = FlatStyle.System;
			this.comboBox8.FormattingEnabled = true;
			this.comboBox8.IntegralHeight = false;
			this.comboBox8.ItemHeight = 13;
			this.comboBox8.Location = new Point(242, 64);
			this.comboBox8.Name = "comboBox8";
			this.comboBox8.Size = new Size(83, 21);
			this.comboBox8.TabIndex = 3;
			this.comboBox9.Anchor = AnchorStyles.None;
			this.comboBox9.DropDownHeight = 200;
			this.comboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox9.FlatStyle = FlatStyle.System;
			this.comboBox9.Font = new Font("Yu Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.comboBox9.FormattingEnabled = true;
			this.comboBox9.IntegralHeight = false;
			this.comboBox9.ItemHeight = 12;
			this.comboBox9.Location = new Point(242, 44);
			this.comboBox9.Name = "comboBox9";
			this.comboBox9.Size = new Size(83, 20);
			this.comboBox9.TabIndex = 1;
			this.panel3.Anchor = AnchorStyles.None;
			this.panel3.BackColor = Color.Black;
			this.panel3.BorderColor = Color.Black;
			this.panel3.IsFullOpen = true;
			this.panel3.Location = new Point(218, 167);
			this.panel3.MaximumSize = new Size(20, 18);
			this.panel3.Name = "panel3";
			this.panel3.PreventUpdate = false;
			this.panel3.SelectedColor = Color.Black;
			this.panel3.Size = new Size(18, 17);
			this.panel3.TabIndex = 16;
			this.panel4.Anchor = AnchorStyles.None;
			this.panel4.BackColor = Color.Black;
			this.panel4.BorderColor = Color.Black;
			this.panel4.IsFullOpen = true;
			this.panel4.Location = new Point(218, 147);
			this.panel4.MaximumSize = new Size(20, 18);
			this.panel4.Name = "panel4";
			this.panel4.PreventUpdate = false;
			this.panel4.SelectedColor = Color.Black;
			this.panel4.Size = new Size(18, 17);
			this.panel4.TabIndex = 15;
			this.panel5.Anchor = AnchorStyles.None;
			this.panel5.BackColor = Color.Black;
			this.panel5.BorderColor = Color.Black;
			this.panel5.IsFullOpen = true;
			this.panel5.Location = new Point(218, 126);
			this.panel5.MaximumSize = new Size(20, 18);
			this.panel5.Name = "panel5";
			this.panel5.PreventUpdate = false;
			this.panel5.SelectedColor = Color.Black;
			this.panel5.Size = new Size(18, 17);
			this.panel5.TabIndex = 14;
			this.panel6.Anchor = AnchorStyles.None;
			this.panel6.BackColor = Color.Black;
			this.panel6.BorderColor = Color.Black;
			this.panel6.IsFullOpen = true;
			this.panel6.Location = new Point(218, 106);
			this.panel6.MaximumSize = new Size(20, 18);
			this.panel6.Name = "panel6";
			this.panel6.PreventUpdate = false;
			this.panel6.SelectedColor = Color.Black;
			this.panel6.Size = new Size(18, 17);
			this.panel6.TabIndex = 13;
			this.panel7.Anchor = AnchorStyles.None;
			this.panel7.BackColor = Color.Black;
			this.panel7.BorderColor = Color.Black;
			this.panel7.IsFullOpen = true;
			this.panel7.Location = new Point(218, 66);
			this.panel7.MaximumSize = new Size(20, 18);
			this.panel7.Name = "panel7";
			this.panel7.PreventUpdate = false;
			this.panel7.SelectedColor = Color.Black;
			this.panel7.Size = new Size(18, 17);
			this.panel7.TabIndex = 12;
			this.panel8.Anchor = AnchorStyles.None;
			this.panel8.BackColor = Color.Black;
			this.panel8.BorderColor = Color.Black;
			this.panel8.IsFullOpen = true;
			this.panel8.Location = new Point(218, 86);
			this.panel8.MaximumSize = new Size(20, 18);
			this.panel8.Name = "panel8";
			this.panel8.PreventUpdate = false;
			this.panel8.SelectedColor = Color.Black;
			this.panel8.Size = new Size(18, 17);
			this.panel8.TabIndex = 11;
			this.panel9.Anchor = AnchorStyles.None;
			this.panel9.BackColor = Color.Black;
			this.panel9.BorderColor = Color.Black;
			this.panel9.IsFullOpen = true;
			this.panel9.Location = new Point(218, 46);
			this.panel9.MaximumSize = new Size(20, 18);
			this.panel9.Name = "panel9";
			this.panel9.PreventUpdate = false;
			this.panel9.SelectedColor = Color.Black;
			this.panel9.Size = new Size(18, 17);
			this.panel9.TabIndex = 10;
			this.checkBox3.Anchor = AnchorStyles.None;
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new Point(61, 167);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new Size(92, 17);
			this.checkBox3.TabIndex = 12;
			this.checkBox3.Text = "4preference";
			this.checkBox3.UseVisualStyleBackColor = false;
			this.checkBox4.Anchor = AnchorStyles.None;
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new Point(61, 147);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new Size(92, 17);
			this.checkBox4.TabIndex = 10;
			this.checkBox4.Text = "3preference";
			this.checkBox4.UseVisualStyleBackColor = false;
			this.checkBox5.Anchor = AnchorStyles.None;
			this.checkBox5.AutoSize = true;
			this.checkBox5.Location = new Point(61, 126);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new Size(92, 17);
			this.checkBox5.TabIndex = 8;
			this.checkBox5.Text = "2preference";
			this.checkBox5.UseVisualStyleBackColor = false;
			this.checkBox6.Anchor = AnchorStyles.None;
			this.checkBox6.AutoSize = true;
			this.checkBox6.Location = new Point(61, 106);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new Size(92, 17);
			this.checkBox6.TabIndex = 6;
			this.checkBox6.Text = "1preference";
			this.checkBox6.UseVisualStyleBackColor = false;
			this.checkBox7.Anchor = AnchorStyles.None;
			this.checkBox7.AutoSize = true;
			this.checkBox7.Location = new Point(61, 86);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new Size(106, 17);
			this.checkBox7.TabIndex = 4;
			this.checkBox7.Text = "Subsidiary Line";
			this.checkBox7.UseVisualStyleBackColor = false;
			this.checkBox8.Anchor = AnchorStyles.None;
			this.checkBox8.AutoSize = true;
			this.checkBox8.Location = new Point(61, 66);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Size = new Size(87, 17);
			this.checkBox8.TabIndex = 2;
			this.checkBox8.Text = "Vertical Line";
			this.checkBox8.UseVisualStyleBackColor = false;
			this.checkBox9.Anchor = AnchorStyles.None;
			this.checkBox9.AutoSize = true;
			this.checkBox9.Location = new Point(61, 46);
			this.checkBox9.Name = "checkBox9";
			this.checkBox9.Size = new Size(104, 17);
			this.checkBox9.TabIndex = 0;
			this.checkBox9.Text = "Min Preference";
			this.checkBox9.UseVisualStyleBackColor = false;
			this.panel10.Anchor = AnchorStyles.None;
			this.panel10.BackColor = Color.Black;
			this.panel10.BorderColor = Color.Black;
			this.panel10.IsFullOpen = true;
			this.panel10.Location = new Point(218, 18);
			this.panel10.MaximumSize = new Size(20, 18);
			this.panel10.Name = "panel10";
			this.panel10.PreventUpdate = false;
			this.panel10.SelectedColor = Color.Black;
			this.panel10.Size = new Size(18, 17);
			this.panel10.TabIndex = 1;
			this.label1.Anchor = AnchorStyles.None;
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.ForeColor = Color.White;
			this.label1.Location = new Point(79, 22);
			this.label1.Name = "label1";
			this.label1.Size = new Size(43, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "ColorBG";
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(this.customGroupBox1);
			base.Name = "ChartAllSetting";
			base.Size = new Size(360, 248);
			this.customGroupBox1.ResumeLayout(false);
			this.customGroupBox1.PerformLayout();
			base.ResumeLayout(false);
		}

		private bool endGeneral;

		private bool visibleGeneral;

		private IContainer components;

		private ComboBox comboBox1;

		private ColorPanel panel1;

		private CheckBox checkBox1;

		private ComboBox comboBox2;

		private ColorPanel panel2;

		private CheckBox checkBox2;

		private ComboBox comboBox3;

		private ComboBox comboBox4;

		private ComboBox comboBox5;

		private ComboBox comboBox6;

		private ComboBox comboBox7;

		private ComboBox comboBox8;

		private ComboBox comboBox9;

		private ColorPanel panel3;

		private ColorPanel panel4;

		private ColorPanel panel5;

		private ColorPanel panel6;

		private ColorPanel panel7;

		private ColorPanel panel8;

		private ColorPanel panel9;

		private CheckBox checkBox3;

		private CheckBox checkBox4;

		private CheckBox checkBox5;

		private CheckBox checkBox6;

		private CheckBox checkBox7;

		private CheckBox checkBox8;

		private CheckBox checkBox9;

		private ColorPanel panel10;

		private Label label1;

		private CustomGroupBox customGroupBox1;

		private global::System.Resources.ResourceManager rm = new global::System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032002));
	}
}
