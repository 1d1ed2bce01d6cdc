/*
 * Provides the settings panel for an RVI line and its signal line, with a checkbox, color panel,
 * line style combo and line width combo for each, plus a period box for the RVI line.
 * loadDataFromObject copies a cChartRVI into the controls, and saveDataToObject copies them back
 * after committing the period box. The period box is kept to whole numbers by a key filter and by
 * the TextChanged handler, which share the last good value through RVIT. ApplyLanguage fills every
 * combo box, so it must run before loading, because setting SelectedIndex to 0 or more on an empty
 * combo throws.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.Languages;

namespace Penguin.Controls.Chart
{

    using SYLENEX032002TextBox = Penguin.Controls.Chart.HRSFX032002TextBox;

    using SYLENEX070000 = Penguin.Controls.HRSFX070000;
	public class ChartRVI : VirtualChartControl
	{
		/// <summary>
		/// Only passed through to the saved object; nothing in this panel reads it for display.
		/// </summary>
		private bool visibleChartRVI;

		/// <summary>
		/// Backs RVIT, which holds the last period text that parsed as a non-zero whole number.
		/// </summary>
		private string shortT;

		private string mid;

		private string longT;

		private IContainer components;

		private ComboBox cbSignalTerm;

		private ComboBox cbRVITerm;

		private CustomGroupBox groupBox1;

		private SYLENEX070000.ColorPanel colorSignalTerm;

		private SYLENEX070000.ColorPanel colorRVITerm;

		private SYLENEX032002TextBox txtRVITerm;

		private CheckBox cbxSignalTerm;

		private CheckBox cbxRVITerm;

		private LineWidthCombobox cbbSignalLineWidth;

		private LineWidthCombobox cbbRVILineWidth;

		public bool VisibleChartRVI
		{
			get
			{
				return this.visibleChartRVI;
			}
			set
			{
				this.visibleChartRVI = value;
			}
		}

		private ResourceManager rm = new ResourceManager(typeof(SYLENEX032002));

		public ChartRVI(string name)
		{
			// This call must come first, because RVIT is seeded from the period box's starting
			// text and the handlers are attached to combos that it creates.
			this.InitializeComponent();
			this.RVIT = this.txtRVITerm.Text;
			this.Name = name;
			this.cbRVITerm.SelectedIndexChanged += new EventHandler(this.CbRVITerm_SelectedIndexChanged);
			this.cbSignalTerm.SelectedIndexChanged += new EventHandler(this.CbSignalTerm_SelectedIndexChanged);
		}

		private void CbSignalTerm_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only the first three style entries allow a width choice. Indexes 3 to 5 disable the
			// width combo, while -1 (no selection) leaves it enabled.
			if (this.cbSignalTerm.SelectedIndex < 3)
			{
				this.cbbSignalLineWidth.Enabled = true;
			}
			else
			{
				this.cbbSignalLineWidth.Enabled = false;
			}
		}

		private void CbRVITerm_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbRVITerm.SelectedIndex < 3)
			{
				this.cbbRVILineWidth.Enabled = true;
			}
			else
			{
				this.cbbRVILineWidth.Enabled = false;
			}
		}

		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
			this.groupBox1.Text = this.rm.GetString("G11", info);
			this.cbxRVITerm.Text = this.rm.GetString("G11", info);
			this.cbxSignalTerm.Text = this.rm.GetString("CB_G13", info);
			// Both style combos get the same six entries in the same order, so a stored index
			// means the same entry in either combo.
			this.cbRVITerm.Items.AddRange(new object[]
			{
				this.rm.GetString("P1M", info),
				this.rm.GetString("P1Q", info),
				this.rm.GetString("P30", info),
				this.rm.GetString("P60", info),
				this.rm.GetString("P120", info),
				this.rm.GetString("P240", info)
			});
			this.cbSignalTerm.Items.AddRange(new object[]
			{
				this.rm.GetString("P1M", info),
				this.rm.GetString("P1Q", info),
				this.rm.GetString("P30", info),
				this.rm.GetString("P60", info),
				this.rm.GetString("P120", info),
				this.rm.GetString("P240", info)
			});
			// Widths 1 to 5 go in at indexes 0 to 4. That is why loading subtracts 1 and saving
			// reads LineWidth from the selected item rather than using the index.
			LineWidthCombobox.LineWidthComboBoxItem[] items = new LineWidthCombobox.LineWidthComboBoxItem[]
			{
				new LineWidthCombobox.LineWidthComboBoxItem(1),
				new LineWidthCombobox.LineWidthComboBoxItem(2),
				new LineWidthCombobox.LineWidthComboBoxItem(3),
				new LineWidthCombobox.LineWidthComboBoxItem(4),
				new LineWidthCombobox.LineWidthComboBoxItem(5)
			};
			this.cbbRVILineWidth.Items.AddRange(items);
			this.cbbSignalLineWidth.Items.AddRange(items);
		}

		public override void ApplyTheme(int theme)
		{
			base.ApplyTheme(theme);
			// Colors come from the shared ThemeManager instance after the base class has applied
			// its own theme.
			this.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
			this.groupBox1.TextColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
			this.cbxRVITerm.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
			this.cbxSignalTerm.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
			this.groupBox1.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().ColorBorder;
		}

		public void loadDataFromObject(cChartRVI objSimple)
		{
			this.cbxRVITerm.Checked = objSimple.ToggRVITerm;
			this.cbxSignalTerm.Checked = objSimple.ToggSignalTerm;
			this.txtRVITerm.Text = objSimple.ParamRVITerm.ToString();
			this.colorRVITerm.SelectedColor = objSimple.ColorRVITerm;
			this.colorSignalTerm.SelectedColor = objSimple.ColorSignalTerm;
			// Setting these indexes raises SelectedIndexChanged, so the width combos are enabled
			// or disabled to match the loaded style.
			this.cbRVITerm.SelectedIndex = objSimple.LineRVITerm;
			this.cbSignalTerm.SelectedIndex = objSimple.LineSignalTerm;
			// Stored widths start at 1, so a stored width of 3 selects index 2.
			this.cbbRVILineWidth.SelectedIndex = objSimple.LineWidthRVITerm - 1;
			this.cbbSignalLineWidth.SelectedIndex = objSimple.LineWidthSignalTerm - 1;
		}

		public void saveDataToObject(cChartRVI objSimple)
		{
			// Runs the leave step with the remembered RVIT before the text is parsed, so text
			// still being edited is handled the same way as when focus leaves the box.
			this.txtRVITerm_Leave(null, null);
			objSimple.ToggRVITerm = this.cbxRVITerm.Checked;
			objSimple.ToggSignalTerm = this.cbxSignalTerm.Checked;
			objSimple.ParamRVITerm = double.Parse(this.txtRVITerm.Text);
			objSimple.ColorRVITerm = this.colorRVITerm.BackColor;
			objSimple.ColorSignalTerm = this.colorSignalTerm.BackColor;
			objSimple.LineRVITerm = this.cbRVITerm.SelectedIndex;
			objSimple.LineSignalTerm = this.cbSignalTerm.SelectedIndex;
			objSimple.LineWidthRVITerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbRVILineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthSignalTerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbSignalLineWidth.SelectedItem).LineWidth;
			objSimple.VisibleChartRVI = this.VisibleChartRVI;
		}

		private void txtLongTerm_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Attached to the period box's KeyPress in InitializeComponent.
			CommonAction.insertNumber(sender, e);
		}

		public string RVIT
		{
			get
			{
				return this.shortT;
			}
			set
			{
				this.shortT = value;
			}
		}

		private void txtRVITerm_Click(object sender, EventArgs e)
		{
			this.txtRVITerm.SelectAll();
		}

		public string Signal
		{
			get
			{
				return this.mid;
			}
			set
			{
				this.mid = value;
			}
		}

		public string LongT
		{
			get
			{
				return this.longT;
			}
			set
			{
				this.longT = value;
			}
		}

		private void txtRVITerm_TextChanged(object sender, EventArgs e)
		{
			// RVIT remembers the last non-empty, non-zero period, and the Leave handler passes it
			// to textboxLeave. Text that is not a whole number, such as pasted text, which the key
			// filter does not see, is replaced by RVIT.
			int term;
			bool isNumber = int.TryParse(this.txtRVITerm.Text, out term);
			if (!isNumber && this.txtRVITerm.Text != "")
			{
				// Setting Text here raises TextChanged again, which then runs on the remembered
				// RVIT text.
				this.txtRVITerm.Text = this.RVIT;
				return;
			}
			// A value of 0 parses but is not remembered. For example, if the user types 14 and
			// then changes it to 0, RVIT stays "14".
			if (isNumber && term != 0)
			{
				this.RVIT = this.txtRVITerm.Text;
			}
			// A value above CommonValue.maxValue first becomes RVIT, then is clamped to the
			// maximum. The reassignment fires TextChanged again, which records the clamped text as
			// RVIT when it is non-zero.
			if (isNumber && term > CommonValue.maxValue)
			{
				this.txtRVITerm.Text = CommonValue.maxValue.ToString();
			}
		}

		private void txtRVITerm_Leave(object sender, EventArgs e)
		{
			CommonAction.textboxLeave(this.txtRVITerm, this.RVIT);
		}

		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on explicit disposal and only when the container
			// exists.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the group box that fills the 420 by 68 panel, with the RVI row near y 15 and the
		/// signal row near y 38. It sets both style combos to drop-down lists, limits the period
		/// box to three characters, and hooks the period box's TextChanged, Click, Leave and
		/// KeyPress handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbSignalTerm = new ComboBox();
			this.cbRVITerm = new ComboBox();
			this.groupBox1 = new CustomGroupBox();
			this.colorSignalTerm = new SYLENEX070000.ColorPanel();
			this.colorRVITerm = new SYLENEX070000.ColorPanel();
			this.txtRVITerm = new SYLENEX032002TextBox();
			this.cbxSignalTerm = new CustomCheckbox();
			this.cbxRVITerm = new CustomCheckbox();
			this.cbbSignalLineWidth = new LineWidthCombobox();
			this.cbbRVILineWidth = new LineWidthCombobox();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.cbSignalTerm.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbSignalTerm.FormattingEnabled = true;
			this.cbSignalTerm.Location = new System.Drawing.Point(246, 38);
			this.cbSignalTerm.Name = "cbSignalTerm";
			this.cbSignalTerm.Size = new System.Drawing.Size(83, 21);
			this.cbSignalTerm.TabIndex = 5;
			this.cbbSignalLineWidth.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbbSignalLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbSignalLineWidth.DropDownWidth = 83;
			this.cbbSignalLineWidth.FormattingEnabled = true;
			this.cbbSignalLineWidth.Location = new System.Drawing.Point(330, 38);
			this.cbbSignalLineWidth.Name = "cbbSignalLineWidth";
			this.cbbSignalLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbSignalLineWidth.TabIndex = 9;
			this.cbRVITerm.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbRVITerm.FormattingEnabled = true;
			this.cbRVITerm.Location = new System.Drawing.Point(246, 15);
			this.cbRVITerm.Name = "cbRVITerm";
			this.cbRVITerm.Size = new System.Drawing.Size(83, 21);
			this.cbRVITerm.TabIndex = 2;
			this.cbbRVILineWidth.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbbRVILineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbRVILineWidth.DropDownWidth = 83;
			this.cbbRVILineWidth.FormattingEnabled = true;
			this.cbbRVILineWidth.Location = new System.Drawing.Point(330, 15);
			this.cbbRVILineWidth.Name = "cbbRVILineWidth";
			this.cbbRVILineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbRVILineWidth.TabIndex = 9;
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.BorderColor = System.Drawing.Color.Black;
			this.groupBox1.BorderSize = 1;
			this.groupBox1.Controls.Add(this.cbbSignalLineWidth);
			this.groupBox1.Controls.Add(this.cbbRVILineWidth);
			this.groupBox1.Controls.Add(this.cbSignalTerm);
			this.groupBox1.Controls.Add(this.cbRVITerm);
			this.groupBox1.Controls.Add(this.colorSignalTerm);
			this.groupBox1.Controls.Add(this.colorRVITerm);
			this.groupBox1.Controls.Add(this.txtRVITerm);
			this.groupBox1.Controls.Add(this.cbxSignalTerm);
			this.groupBox1.Controls.Add(this.cbxRVITerm);
			this.groupBox1.Dock = DockStyle.Fill;
			this.groupBox1.ForeColor = System.Drawing.Color.White;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(420, 68);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "RVI";
			this.groupBox1.TextColor = System.Drawing.Color.White;
			this.colorSignalTerm.BackColor = System.Drawing.Color.Black;
			this.colorSignalTerm.BorderColor = System.Drawing.Color.Black;
			this.colorSignalTerm.Location = new System.Drawing.Point(222, 39);
			this.colorSignalTerm.MaximumSize = new System.Drawing.Size(20, 22);
			this.colorSignalTerm.Name = "colorSignalTerm";
			this.colorSignalTerm.PreventUpdate = false;
			this.colorSignalTerm.SelectedColor = System.Drawing.Color.Black;
			this.colorSignalTerm.Size = new System.Drawing.Size(18, 20);
			this.colorSignalTerm.TabIndex = 2;
			this.colorRVITerm.BackColor = System.Drawing.Color.Black;
			this.colorRVITerm.BorderColor = System.Drawing.Color.Black;
			this.colorRVITerm.Location = new System.Drawing.Point(222, 16);
			this.colorRVITerm.MaximumSize = new System.Drawing.Size(20, 22);
			this.colorRVITerm.Name = "colorRVITerm";
			this.colorRVITerm.PreventUpdate = false;
			this.colorRVITerm.SelectedColor = System.Drawing.Color.Black;
			this.colorRVITerm.Size = new System.Drawing.Size(18, 20);
			this.colorRVITerm.TabIndex = 2;
			this.txtRVITerm.ImeMode = ImeMode.Disable;
			this.txtRVITerm.Location = new System.Drawing.Point(146, 16);
			this.txtRVITerm.MaxLength = 3;
			this.txtRVITerm.Name = "txtRVITerm";
			this.txtRVITerm.Size = new System.Drawing.Size(70, 20);
			this.txtRVITerm.TabIndex = 1;
			this.txtRVITerm.TextAlign = HorizontalAlignment.Right;
			this.txtRVITerm.TextChanged += new EventHandler(this.txtRVITerm_TextChanged);
			this.txtRVITerm.Click += new EventHandler(this.txtRVITerm_Click);
			this.txtRVITerm.Leave += new EventHandler(this.txtRVITerm_Leave);
			this.txtRVITerm.KeyPress += new KeyPressEventHandler(this.txtLongTerm_KeyPress);
			this.cbxSignalTerm.AutoSize = true;
			this.cbxSignalTerm.ForeColor = System.Drawing.Color.White;
			this.cbxSignalTerm.Location = new System.Drawing.Point(40, 42);
			this.cbxSignalTerm.Name = "cbxSignalTerm";
			this.cbxSignalTerm.Size = new System.Drawing.Size(65, 17);
			this.cbxSignalTerm.TabIndex = 3;
			this.cbxSignalTerm.Text = "Signal";
			this.cbxSignalTerm.UseVisualStyleBackColor = true;
			this.cbxRVITerm.AutoSize = true;
			this.cbxRVITerm.ForeColor = System.Drawing.Color.White;
			this.cbxRVITerm.Location = new System.Drawing.Point(40, 18);
			this.cbxRVITerm.Name = "cbxRVITerm";
			this.cbxRVITerm.Size = new System.Drawing.Size(72, 17);
			this.cbxRVITerm.TabIndex = 0;
			this.cbxRVITerm.Text = "R.V.I";
			this.cbxRVITerm.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.SteelBlue;
			base.Controls.Add(this.groupBox1);
			base.Name = "ChartRVI";
			base.Size = new System.Drawing.Size(420, 68);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
