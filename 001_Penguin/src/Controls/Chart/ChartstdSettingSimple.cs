/*
 * Provides an editor panel for moving-average line settings: three basic lines (short, mid, long)
 * and five extra lines (A–E) on an advanced panel, plus a price source chosen by four radio
 * buttons. Each line has an enable check box, a period text box, a colour panel, a line pattern
 * list and a width list; the extra lines also have a shift text box. loadDataFromObject copies a
 * cCharttdSettingSimple into the controls, and saveDataToObject validates the text boxes and
 * copies the values back. Each text box keeps its last accepted text in Tag, and its handlers
 * restore that text when the input cannot be used. ApplyLanguage must fill the lists before any
 * load, because the load sets SelectedIndex on them.
 */
using Penguin.AppCode.Chart;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls.HRSFX070000;
using System.Globalization;
using Penguin.Languages;
using System.Resources;

namespace Penguin.Controls.Chart
{
	/// <summary>
	/// Two layouts: collapsed, with only the basic lines shown, and expanded, with pnAdvanceSetting
	/// shown below them. chkAdvanceSetting switches between the two.
	/// </summary>
	public class ChartstdSettingSimple : VirtualChartControl
	{
		/// <summary>
		/// Matches the MaxLength of 4 that the designer gives every shift text box.
		/// shiftTextBox_TextChanged raises the limit to 5 while the text holds a minus sign and
		/// puts it back to this value otherwise.
		/// </summary>
		const int SHIFT_TEXTBOX_MAXLENGTH = 4;
		/// <summary>
		/// Not read by this control itself; saveDataToObject only passes it through to the settings
		/// object.
		/// </summary>
		private bool visibleSimple = false;
		public bool VisibleSimple { get { return visibleSimple; } set { visibleSimple = value; } }

		/// <summary>
		/// Holds the localized captions and pattern names used by ApplyLanguage, looked up per call
		/// with the culture passed in.
		/// </summary>
		private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032002));

		/// <summary>
		/// After the designer builds the controls, every period and shift text box has its current
		/// text stored in Tag. The validation handlers restore that text when input is rejected, so
		/// Tag must be seeded before any typing or loading happens.
		/// </summary>
		public ChartstdSettingSimple()
		{
			InitializeComponent();

			//入力チェック追加
			shortTermPeriodTextBox.Tag = shortTermPeriodTextBox.Text;
			midTermPeriodTextBox.Tag = midTermPeriodTextBox.Text;
			longTermPeriodTextBox.Tag = longTermPeriodTextBox.Text;

			termAPeriodTextBox.Tag = termAPeriodTextBox.Text;
			termBPeriodTextBox.Tag = termBPeriodTextBox.Text;
			termCPeriodTextBox.Tag = termCPeriodTextBox.Text;
			termDPeriodTextBox.Tag = termDPeriodTextBox.Text;
			termEPeriodTextBox.Tag = termEPeriodTextBox.Text;

			termAShiftTextBox.Tag = termAShiftTextBox.Text;
			termBShiftTextBox.Tag = termBShiftTextBox.Text;
			termCShiftTextBox.Tag = termCShiftTextBox.Text;
			termDShiftTextBox.Tag = termDShiftTextBox.Text;
			termEShiftTextBox.Tag = termEShiftTextBox.Text;

			// These handlers are attached here rather than in InitializeComponent.
			// loadDataFromObject detaches and reattaches the advanced-setting handler by this same
			// method reference.
			chkAdvanceSetting.CheckedChanged += ChkAdvanceSetting_CheckedChanged;
			this.comboBox1.SelectedIndexChanged += ComboBox1_SelectedIndexChanged;
			this.comboBox2.SelectedIndexChanged += ComboBox2_SelectedIndexChanged;
			this.comboBox3.SelectedIndexChanged += ComboBox3_SelectedIndexChanged;

			this.termALineTypeDropDownList.SelectedIndexChanged += TermALineTypeDropDownList_SelectedIndexChanged;
			this.termBLineTypeDropDownList.SelectedIndexChanged += TermBLineTypeDropDownList_SelectedIndexChanged;
			this.termCLineTypeDropDownList.SelectedIndexChanged += TermCLineTypeDropDownList_SelectedIndexChanged;
			this.termDLineTypeDropDownList.SelectedIndexChanged += TermDLineTypeDropDownList_SelectedIndexChanged;
			this.termELineTypeDropDownList.SelectedIndexChanged += TermELineTypeDropDownList_SelectedIndexChanged;


		}
		/// <summary>
		/// In the pattern lists filled by ApplyLanguage, indexes 0–2 are the none, solid and dotted
		/// names, and 3–5 are the remaining three. A width only applies to the first three, so
		/// picking index 3 or higher disables the width list. Index -1, meaning no selection, also
		/// enables it. The four other line-type handlers below follow the same rule for their own
		/// rows.
		/// </summary>
		private void TermALineTypeDropDownList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.termALineTypeDropDownList.SelectedIndex < 3)
            {
				this.termALineWidthDropDownList.Enabled = true;
            }
            else
            {
				this.termALineWidthDropDownList.Enabled = false;
			}
		}
		private void TermBLineTypeDropDownList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.termBLineTypeDropDownList.SelectedIndex < 3)
			{
				this.termBLineWidthDropDownList.Enabled = true;
			}
			else
			{
				this.termBLineWidthDropDownList.Enabled = false;
			}
		}

		private void TermCLineTypeDropDownList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.termCLineTypeDropDownList.SelectedIndex < 3)
			{
				this.termCLineWidthDropDownList.Enabled = true;
			}
			else
			{
				this.termCLineWidthDropDownList.Enabled = false;
			}
		}

		private void TermDLineTypeDropDownList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.termDLineTypeDropDownList.SelectedIndex < 3)
			{
				this.termDLineWidthDropDownList.Enabled = true;
			}
			else
			{
				this.termDLineWidthDropDownList.Enabled = false;
			}
		}
		private void TermELineTypeDropDownList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.termELineTypeDropDownList.SelectedIndex < 3)
			{
				this.termELineWidthDropDownList.Enabled = true;
			}
			else
			{
				this.termELineWidthDropDownList.Enabled = false;
			}
		}
		/// <summary>
		/// Applies the same index-below-3 rule to the short-line pattern list; the mid and long
		/// handlers below do the same for their rows.
		/// </summary>
		private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBox1.SelectedIndex < 3)
            {
				this.cbbShortLineWidth.Enabled = true;
            }
            else
            {
				this.cbbShortLineWidth.Enabled = false;
			}

		}

		private void ComboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBox2.SelectedIndex < 3)
			{
				this.cbbMidLineWidth.Enabled = true;
			}
			else
			{
				this.cbbMidLineWidth.Enabled = false;
			}
		}

		private void ComboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBox3.SelectedIndex < 3)
			{
				this.cbbLongLineWidth.Enabled = true;
			}
			else
			{
				this.cbbLongLineWidth.Enabled = false;
			}
		}
		/// <summary>
		/// Shows or hides the advanced panel and resizes the whole control to fit it.
		/// </summary>
		private void ChkAdvanceSetting_CheckedChanged(object sender, EventArgs e)
		{
			// Layout and group-box drawing are held off while visibility and height change
			// together, then resumed in the reverse order. This keeps the intermediate state from
			// being painted.
			this.SuspendLayout();
			ControlBase.SuspendDrawing(this.groupBox1);
			if (chkAdvanceSetting.Checked)
			{
				pnAdvanceSetting.Visible = true;
				// pnAdvanceSetting is docked to the bottom and is 147 high, so at 255 it starts at
				// y 108, just under chkAdvanceSetting (y 86, height 17). At 110 only the basic
				// rows and that check box remain.
				this.Height = 255;
			}
			else
			{
				pnAdvanceSetting.Visible = false;
				this.Height = 110;
			}

			// PerformLayout is needed because ResumeLayout(false) does not run the layout that was
			// held back.
			ControlBase.ResumeDrawing(this.groupBox1);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Rebuilds every caption and list for the given culture. It has to run before
		/// loadDataFromObject, because loading sets SelectedIndex on lists that would otherwise be
		/// empty.
		/// </summary>
		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
			groupBox1.Text = rm.GetString("strSMAParameterSetting", info);
			// The order of these six names fixes the meaning of the pattern index that is stored
			// in the Line* properties and tested against 3 in the line-type handlers.
			string[] s = { rm.GetString("strLinePatternNone", info), rm.GetString("strLinePatternSolid", info), rm.GetString("strLinePatternDotted", info), rm.GetString("strLinePatternDot", info), rm.GetString("strLinePatternLargeDot", info), rm.GetString("strLinePatternFine", info) };
			// Item i carries width i+1, so width 1..5 sits at index 0..4. This is why loading
			// subtracts 1 and saving reads LineWidth from the item instead of using the index.
			LineWidthCombobox.LineWidthComboBoxItem[] item = { new LineWidthCombobox.LineWidthComboBoxItem(1), new LineWidthCombobox.LineWidthComboBoxItem(2), new LineWidthCombobox.LineWidthComboBoxItem(3), new LineWidthCombobox.LineWidthComboBoxItem(4), new LineWidthCombobox.LineWidthComboBoxItem(5) };
			checkBox1.Text = rm.GetString("strShortTerm", info);
			// Each combo box gets its own copy of the names. Items are replaced each time this
			// runs, and the selected index is kept.
			string[] s1 = new String[s.Length];
			s.CopyTo(s1, 0);
			ReplaceItems(comboBox1, s1);
			checkBox2.Text = rm.GetString("strMidTerm", info);
			string[] s2 = new String[s.Length];
			s.CopyTo(s2, 0);
			ReplaceItems(comboBox2, s2);
			checkBox3.Text = rm.GetString("strLongTerm", info);
			string[] s3 = new String[s.Length];
			s.CopyTo(s3, 0);
			ReplaceItems(comboBox3, s3);
			termACheckBox.Text = rm.GetString("strTermA", info);
			termAShiftLabel.Text = rm.GetString("strTermShift", info);
			string[] s4 = new String[s.Length];
			s.CopyTo(s4, 0);
			ReplaceItems(termALineTypeDropDownList, s4);
			termBCheckBox.Text = rm.GetString("strTermB", info);
			termBShiftLabel.Text = rm.GetString("strTermShift", info);
			string[] s5 = new String[s.Length];
			s.CopyTo(s5, 0);
			ReplaceItems(termBLineTypeDropDownList, s5);
			termCCheckBox.Text = rm.GetString("strTermC", info);
			termCShiftLabel.Text = rm.GetString("strTermShift", info);
			string[] s6 = new String[s.Length];
			s.CopyTo(s6, 0);
			ReplaceItems(termCLineTypeDropDownList, s6);
			termDCheckBox.Text = rm.GetString("strTermD", info);
			termDShiftLabel.Text = rm.GetString("strTermShift", info);
			string[] s7 = new String[s.Length];
			s.CopyTo(s7, 0);
			ReplaceItems(termDLineTypeDropDownList, s7);
			termECheckBox.Text = rm.GetString("strTermE", info);
			termEShiftLabel.Text = rm.GetString("strTermShift", info);
			string[] s8 = new String[s.Length];
			s.CopyTo(s8, 0);
			ReplaceItems(termELineTypeDropDownList, s8);
			chkAdvanceSetting.Text = rm.GetString("strAdvancedSetting", info);     // 詳細設定
			lblUsageRate.Text = rm.GetString("strCalcValue", info);
			radClose.Text = rm.GetString("RadioClose", info);
			radOpen.Text = rm.GetString("RadioOpen", info);
			radHigh.Text = rm.GetString("RadioHigh", info);
			radLow.Text = rm.GetString("RadioLow", info);
			// All eight width lists are given the same five item objects; only the lists
			// themselves differ.
			ReplaceItems(cbbShortLineWidth, item);
			ReplaceItems(cbbMidLineWidth, item);
			ReplaceItems(cbbLongLineWidth, item);
			ReplaceItems(termALineWidthDropDownList, item);
		    ReplaceItems(termBLineWidthDropDownList, item);
		    ReplaceItems(termCLineWidthDropDownList, item);
		    ReplaceItems(termDLineWidthDropDownList, item);
		    ReplaceItems(termELineWidthDropDownList, item);

		}


		/// <summary>
		/// Colours come from ThemeManager's current theme; the theme number is only passed on to
		/// the base class.
		/// </summary>
		public override void ApplyTheme(int theme)
		{
			base.ApplyTheme(theme);

			this.BackColor = ThemeManager.GetCurrentTheme().BackgroundColor;
			groupBox1.TextColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			checkBox1.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			checkBox2.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			checkBox3.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			termACheckBox.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			termBCheckBox.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			termCCheckBox.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			termDCheckBox.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			termECheckBox.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;

			termAShiftLabel.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			termBShiftLabel.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			termCShiftLabel.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			termDShiftLabel.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			termEShiftLabel.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			chkAdvanceSetting.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			lblUsageRate.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			radClose.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			radOpen.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			radHigh.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			radLow.ForeColor = ThemeManager.GetCurrentTheme().ForegroundColor;
			groupBox1.BorderColor = ThemeManager.GetCurrentTheme().BorderColor;
		}

		/// <summary>
		/// Copies a stored setting into the controls. Setting Text runs the TextChanged validators,
		/// which also refresh each Tag, and setting a pattern index runs the handlers that enable
		/// or disable the matching width list.
		/// </summary>
		public void loadDataFromObject(cCharttdSettingSimple objSimple)
		{

			checkBox1.Checked = objSimple.ToggShortTerm;
			checkBox2.Checked = objSimple.ToggMidTerm;
			checkBox3.Checked = objSimple.ToggLongTerm;
			termACheckBox.Checked = objSimple.ToggATerm;
			termBCheckBox.Checked = objSimple.ToggBTerm;
			termCCheckBox.Checked = objSimple.ToggCTerm;
			termDCheckBox.Checked = objSimple.ToggDTerm;
			termECheckBox.Checked = objSimple.ToggETerm;

			// A period is a double, but the period validator accepts only whole numbers. For
			// example, 25 becomes "25" and is kept, while a value such as 25.5 gives text that
			// fails int.TryParse, so the box falls back to its Tag.
			shortTermPeriodTextBox.Text = objSimple.ParamShortTerm.ToString();
			midTermPeriodTextBox.Text = objSimple.ParamMidTerm.ToString();
			longTermPeriodTextBox.Text = objSimple.ParamLongTerm.ToString();
			termAPeriodTextBox.Text = objSimple.ParamATerm.ToString();
			termBPeriodTextBox.Text = objSimple.ParamBTerm.ToString();
			termCPeriodTextBox.Text = objSimple.ParamCTerm.ToString();
			termDPeriodTextBox.Text = objSimple.ParamDTerm.ToString();
			termEPeriodTextBox.Text = objSimple.ParamETerm.ToString();

			panel3.SelectedColor = objSimple.ColorShortTerm;
			panel4.SelectedColor = objSimple.ColorMidTerm;
			panel5.SelectedColor = objSimple.ColorLongTerm;
			termAColorPanel.SelectedColor = objSimple.ColorATerm;
			termBColorPanel.SelectedColor = objSimple.ColorBTerm;
			termCColorPanel.SelectedColor = objSimple.ColorCTerm;
			termDColorPanel.SelectedColor = objSimple.ColorDTerm;
			termEColorPanel.SelectedColor = objSimple.ColorETerm;

			// The stored index must be within the six pattern items added by ApplyLanguage.
			// Otherwise setting SelectedIndex throws.
			comboBox1.SelectedIndex = objSimple.LineShortTerm;
			comboBox2.SelectedIndex = objSimple.LineMidTerm;
			comboBox3.SelectedIndex = objSimple.LineLongTerm;
			termALineTypeDropDownList.SelectedIndex = objSimple.LineATerm;
			termBLineTypeDropDownList.SelectedIndex = objSimple.LineBTerm;
			termCLineTypeDropDownList.SelectedIndex = objSimple.LineCTerm;
			termDLineTypeDropDownList.SelectedIndex = objSimple.LineDTerm;
			termELineTypeDropDownList.SelectedIndex = objSimple.LineETerm;

			// Stored widths are 1..5. For example, a width of 3 selects index 2, whose item
			// carries LineWidth 3.
			cbbShortLineWidth.SelectedIndex = objSimple.LineWidthShortTerm - 1;
			cbbMidLineWidth.SelectedIndex = objSimple.LineWidthMidTerm - 1;
			cbbLongLineWidth.SelectedIndex = objSimple.LineWidthLongTerm - 1;


			termALineWidthDropDownList.SelectedIndex = objSimple.LineWidthATerm - 1;
			termBLineWidthDropDownList.SelectedIndex = objSimple.LineWidthBTerm - 1;
			termCLineWidthDropDownList.SelectedIndex = objSimple.LineWidthCTerm - 1;
			termDLineWidthDropDownList.SelectedIndex = objSimple.LineWidthDTerm - 1;
			termELineWidthDropDownList.SelectedIndex = objSimple.LineWidthETerm - 1;

			termAShiftTextBox.Text = objSimple.ParamShiftATerm.ToString();
			termBShiftTextBox.Text = objSimple.ParamShiftBTerm.ToString();
			termCShiftTextBox.Text = objSimple.ParamShiftCTerm.ToString();
			termDShiftTextBox.Text = objSimple.ParamShiftDTerm.ToString();
			termEShiftTextBox.Text = objSimple.ParamShiftETerm.ToString();

			// Only the values 0 to 3 map to a radio button. Any other value leaves the current
			// choice unchanged, which is radClose as set in the designer.
			if (objSimple.UsageRate == 0) radClose.Checked = true;
			else if (objSimple.UsageRate == 1) radOpen.Checked = true;
			else if (objSimple.UsageRate == 2) radHigh.Checked = true;
			else if (objSimple.UsageRate == 3) radLow.Checked = true;

			// CheckedChanged does not fire when Checked already has the loaded value. So the
			// handler is detached, the value is set, and the handler is then called directly,
			// which applies the panel visibility and height exactly once.
			chkAdvanceSetting.CheckedChanged -= ChkAdvanceSetting_CheckedChanged;
			chkAdvanceSetting.Checked = objSimple.IsCheckAdvanceSetting;
			ChkAdvanceSetting_CheckedChanged(null, new EventArgs());
			chkAdvanceSetting.CheckedChanged += ChkAdvanceSetting_CheckedChanged;

		}

		/// <summary>
		/// Writes the control values into the settings object. Every text box must hold parseable
		/// text first, or the double.Parse calls below throw.
		/// </summary>
		public void saveDataToObject(cCharttdSettingSimple objSimple)
		{

			// Running the Leave handlers first replaces empty or zero periods, and shift text that
			// is not a whole number, with the last accepted text in Tag. Each box is then left
			// with text that double.Parse can read.
			periodTextBox_Leave(shortTermPeriodTextBox, null);
			periodTextBox_Leave(midTermPeriodTextBox, null);
			periodTextBox_Leave(longTermPeriodTextBox, null);
			periodTextBox_Leave(termAPeriodTextBox, null);
			periodTextBox_Leave(termBPeriodTextBox, null);
			periodTextBox_Leave(termCPeriodTextBox, null);
			periodTextBox_Leave(termDPeriodTextBox, null);
			periodTextBox_Leave(termEPeriodTextBox, null);

			shiftTextBox_Leave(termAShiftTextBox, null);
			shiftTextBox_Leave(termBShiftTextBox, null);
			shiftTextBox_Leave(termCShiftTextBox, null);
			shiftTextBox_Leave(termDShiftTextBox, null);
			shiftTextBox_Leave(termEShiftTextBox, null);

			objSimple.ToggShortTerm = checkBox1.Checked;
			objSimple.ToggMidTerm = checkBox2.Checked;
			objSimple.ToggLongTerm = checkBox3.Checked;
			objSimple.ToggATerm = termACheckBox.Checked;
			objSimple.ToggBTerm = termBCheckBox.Checked;
			objSimple.ToggCTerm = termCCheckBox.Checked;
			objSimple.ToggDTerm = termDCheckBox.Checked;
			objSimple.ToggETerm = termECheckBox.Checked;

			// Values are stored as doubles even though the period boxes only accept whole numbers.
			objSimple.ParamShortTerm = double.Parse(shortTermPeriodTextBox.Text);
			objSimple.ParamMidTerm = double.Parse(midTermPeriodTextBox.Text);
			objSimple.ParamLongTerm = double.Parse(longTermPeriodTextBox.Text);
			objSimple.ParamATerm = double.Parse(termAPeriodTextBox.Text);
			objSimple.ParamBTerm = double.Parse(termBPeriodTextBox.Text);
			objSimple.ParamCTerm = double.Parse(termCPeriodTextBox.Text);
			objSimple.ParamDTerm = double.Parse(termDPeriodTextBox.Text);
			objSimple.ParamETerm = double.Parse(termEPeriodTextBox.Text);

			// Colours are read from BackColor, while loadDataFromObject writes SelectedColor. A
			// round trip keeps the colour only if the ColorPanel keeps these two properties equal.
			objSimple.ColorShortTerm = panel3.BackColor;
			objSimple.ColorMidTerm = panel4.BackColor;
			objSimple.ColorLongTerm = panel5.BackColor;
			objSimple.ColorATerm = termAColorPanel.BackColor;
			objSimple.ColorBTerm = termBColorPanel.BackColor;
			objSimple.ColorCTerm = termCColorPanel.BackColor;
			objSimple.ColorDTerm = termDColorPanel.BackColor;
			objSimple.ColorETerm = termEColorPanel.BackColor;

			objSimple.LineShortTerm = comboBox1.SelectedIndex;
			objSimple.LineMidTerm = comboBox2.SelectedIndex;
			objSimple.LineLongTerm = comboBox3.SelectedIndex;
			objSimple.LineATerm = termALineTypeDropDownList.SelectedIndex;
			objSimple.LineBTerm = termBLineTypeDropDownList.SelectedIndex;
			objSimple.LineCTerm = termCLineTypeDropDownList.SelectedIndex;
			objSimple.LineDTerm = termDLineTypeDropDownList.SelectedIndex;
			objSimple.LineETerm = termELineTypeDropDownList.SelectedIndex;

			// Each width list needs a selected LineWidthComboBoxItem; with no selection,
			// SelectedItem is null and this line throws.
			objSimple.LineWidthShortTerm = ((LineWidthCombobox.LineWidthComboBoxItem)cbbShortLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthMidTerm = ((LineWidthCombobox.LineWidthComboBoxItem)cbbMidLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthLongTerm = ((LineWidthCombobox.LineWidthComboBoxItem)cbbLongLineWidth.SelectedItem).LineWidth;

			objSimple.LineWidthATerm = ((LineWidthCombobox.LineWidthComboBoxItem)termALineWidthDropDownList.SelectedItem).LineWidth;
			objSimple.LineWidthBTerm = ((LineWidthCombobox.LineWidthComboBoxItem)termBLineWidthDropDownList.SelectedItem).LineWidth;
			objSimple.LineWidthCTerm = ((LineWidthCombobox.LineWidthComboBoxItem)termCLineWidthDropDownList.SelectedItem).LineWidth;
			objSimple.LineWidthDTerm = ((LineWidthCombobox.LineWidthComboBoxItem)termDLineWidthDropDownList.SelectedItem).LineWidth;
			objSimple.LineWidthETerm = ((LineWidthCombobox.LineWidthComboBoxItem)termELineWidthDropDownList.SelectedItem).LineWidth;

			objSimple.ParamShiftATerm = double.Parse(termAShiftTextBox.Text);
			objSimple.ParamShiftBTerm = double.Parse(termBShiftTextBox.Text);
			objSimple.ParamShiftCTerm = double.Parse(termCShiftTextBox.Text);
			objSimple.ParamShiftDTerm = double.Parse(termDShiftTextBox.Text);
			objSimple.ParamShiftETerm = double.Parse(termEShiftTextBox.Text);

			objSimple.IsCheckAdvanceSetting = chkAdvanceSetting.Checked;

			// These codes are the inverse of the mapping in loadDataFromObject. If no radio button
			// is checked, UsageRate keeps its previous value.
			if (radClose.Checked) objSimple.UsageRate = 0;
			else if (radOpen.Checked) objSimple.UsageRate = 1;
			else if (radHigh.Checked) objSimple.UsageRate = 2;
			else if (radLow.Checked) objSimple.UsageRate = 3;

			// Copies the flag held on this control into the settings object unchanged.
			objSimple.VisibleSimple = this.VisibleSimple;

		}

		/// <summary>
		/// Runs on every text change of a period box, including changes made by this handler
		/// itself. When it sets Text, the handler runs again on the corrected value.
		/// </summary>
		private void periodTextBox_TextChanged(object sender, System.EventArgs e)
		{
			var textBox = sender as HRSFX032002TextBox;
			// Only HRSFX032002TextBox senders are validated; any other sender is ignored.
			if (textBox == null)
			{
				return;
			}

			// Empty text is left alone so that the user can clear the box while typing;
			// periodTextBox_Leave deals with it when focus leaves.
			if (textBox.Text != "")
			{
				// Text that is not a whole number, such as pasted text, is replaced by the value
				// kept in Tag.
				int num;
				if (!int.TryParse(textBox.Text, out num))
				{
					textBox.Text = textBox.Tag as string;
					return;
				}

				// MaxLength is 3, so the value here is at most 999; values above
				// CommonValue.maxValue are clamped down.
				if (num > CommonValue.maxValue)
				{
					textBox.Text = CommonValue.maxValue.ToString();
				}

				// Zero stays visible but is not remembered, so Tag keeps the last nonzero value.
				// For example, with Tag "25", typing "0" shows 0, and leaving the box brings back
				// "25".
				if (int.Parse(textBox.Text) != 0)
				{
					textBox.Tag = textBox.Text;
				}
			}

		}

		/// <summary>
		/// Also called directly by saveDataToObject with null EventArgs. TextChanged has already
		/// turned any non-integer text back into the Tag value, so the int.Parse here only sees
		/// digits.
		/// </summary>
		private void periodTextBox_Leave(object sender, System.EventArgs e)
		{
			var textBox = sender as HRSFX032002TextBox;
			if (textBox == null)
			{
				return;
			}

			// Empty text and zero both fall back to the last accepted nonzero value kept in Tag.
			if (textBox.Text == "" || int.Parse(textBox.Text) == 0)
			{
				textBox.Text = textBox.Tag as string;
			}
		}

		/// <summary>
		/// Filters typed keys only. Char.IsDigit also accepts non-ASCII decimal digits, but
		/// int.TryParse in TextChanged then rejects them and the box reverts to its Tag.
		/// </summary>
		private void periodTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			//Control文字と数字のみを入力可能にする
			if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
			{
				//イベントをキャンセルして、テキストボックスに入力されないようにする
				e.Handled = true;
			}
		}

		/// <summary>
		/// Validates a shift box on every change. A lone minus sign is allowed as the start of a
		/// negative number, zero is always shown as "-0", values are clamped to
		/// CommonValue.minValue..maxValue, and the accepted text is stored in Tag.
		/// </summary>
		private void shiftTextBox_TextChanged(object sender, System.EventArgs e)
		{
			TextBox textBox = sender as TextBox;

			// An empty box is neither checked nor stored; shiftTextBox_Leave then restores the Tag
			// when focus leaves.
			if (string.IsNullOrEmpty(textBox.Text)) return;

			// Text that is exactly "-" cannot be parsed yet, so it is treated as zero, and Tag is
			// set to "-0" in the else branch.
			if (textBox.Text != "-")
			{
				//1文字目"-"はなしとして、2文字目以降に"-"が入る場合はMaxLengthを5とする
				if (textBox.MaxLength == SHIFT_TEXTBOX_MAXLENGTH && textBox.Text.Contains("-"))
				{
					textBox.MaxLength = 5;
				}
				else if (!textBox.Text.Contains("-") && textBox.MaxLength != SHIFT_TEXTBOX_MAXLENGTH)
				{
					textBox.MaxLength = SHIFT_TEXTBOX_MAXLENGTH;
				}

				// Parsing uses double.TryParse. Text such as "1-2" fails and is replaced by Tag in
				// the else branch.
				double num;
				if (double.TryParse(textBox.Text, out num))
				{
					// Zero in any form, such as "0", "00" or "-0", is rewritten to "-0", and the
					// caret moves to the end so that typing continues after the zero.
					if (num == 0)
					{
						textBox.Text = "-0";
						textBox.SelectionStart = textBox.Text.Length;
					}
					else if (num > CommonValue.maxValue)
					{
						textBox.Text = CommonValue.maxValue.ToString();
					}
					else if (num < CommonValue.minValue)
					{
						textBox.Text = CommonValue.minValue.ToString();
					}
					else
					{
						int oldLen = textBox.Text.Length;
						int start = textBox.SelectionStart;
						if (textBox.Text.Length == oldLen + 1)
						{
							textBox.SelectionStart = start + 1;
						}
						else
						{
							textBox.SelectionStart = start;
						}
					}

					// Tag takes the text after any clamp or rewrite, so a later revert restores a
					// value that is already in range.
					textBox.Tag = textBox.Text;
				}
				else
				{
					// Unparseable text, for example pasted letters, reverts to the last accepted
					// value.
					textBox.Text = textBox.Tag as string;
				}
			}
			else
			{
				// Sets the fallback so that leaving the box with only "-" in it restores "-0".
				textBox.Tag = "-0";
			}
		}

		/// <summary>
		/// Also called directly by saveDataToObject. Text that is not a whole number is replaced by
		/// Tag; for example, "-" becomes "-0".
		/// </summary>
		private void shiftTextBox_Leave(object sender, System.EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			int num = 0;
			if (!int.TryParse(textBox.Text, out num))
			{
				textBox.Text = textBox.Tag as string;
			}
		}

		/// <summary>
		/// Allows control characters, ASCII digits and the minus sign. Where the minus sign appears
		/// is checked later, by the parse in shiftTextBox_TextChanged.
		/// </summary>
		private void shiftTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			//Control文字と数字
			//と"-"のみを入力可能にする
			if (!Char.IsControl(e.KeyChar) &&
				!(e.KeyChar >= '0' && e.KeyChar <= '9') &&
				!(e.KeyChar == '-'))
			{
				//イベントをキャンセルして、テキストボックスに入力されないようにする
				e.Handled = true;
			}
		}

		/// <summary>
		/// Selecting all text on click lets a new value replace the old one instead of being
		/// inserted into it.
		/// </summary>
		private void periodAndShiftTextBox_Click(object sender, System.EventArgs e)
		{
			(sender as TextBox).SelectAll();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null here and only
			// base.Dispose runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new Penguin.Controls.CustomGroupBox();
			this.pnAdvanceSetting = new System.Windows.Forms.Panel();
			this.termALineTypeDropDownList = new System.Windows.Forms.ComboBox();
			this.termEShiftTextBox = new System.Windows.Forms.TextBox();
			this.termACheckBox = new Penguin.Controls.CustomCheckbox();
			this.termDShiftTextBox = new System.Windows.Forms.TextBox();
			this.termAPeriodTextBox = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.termCShiftTextBox = new System.Windows.Forms.TextBox();
			this.termAColorPanel = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.termBShiftTextBox = new System.Windows.Forms.TextBox();
			this.termBCheckBox = new Penguin.Controls.CustomCheckbox();
			this.termAShiftTextBox = new System.Windows.Forms.TextBox();
			this.termBPeriodTextBox = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.termBColorPanel = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.termBLineTypeDropDownList = new System.Windows.Forms.ComboBox();
			this.termCCheckBox = new Penguin.Controls.CustomCheckbox();
			this.termEShiftLabel = new System.Windows.Forms.Label();
			this.termCPeriodTextBox = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.termDShiftLabel = new System.Windows.Forms.Label();
			this.termCColorPanel = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.termCShiftLabel = new System.Windows.Forms.Label();
			this.termCLineTypeDropDownList = new System.Windows.Forms.ComboBox();
			this.termBShiftLabel = new System.Windows.Forms.Label();
			this.termDCheckBox = new Penguin.Controls.CustomCheckbox();
			this.termAShiftLabel = new System.Windows.Forms.Label();
			this.termDPeriodTextBox = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.termDColorPanel = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.termDLineTypeDropDownList = new System.Windows.Forms.ComboBox();
			this.termECheckBox = new Penguin.Controls.CustomCheckbox();
			this.termELineTypeDropDownList = new System.Windows.Forms.ComboBox();
			this.termEPeriodTextBox = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.termEColorPanel = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.pnCalcMethod = new System.Windows.Forms.Panel();
			this.radLow = new System.Windows.Forms.RadioButton();
			this.radHigh = new System.Windows.Forms.RadioButton();
			this.radOpen = new System.Windows.Forms.RadioButton();
			this.lblUsageRate = new System.Windows.Forms.Label();
			this.radClose = new System.Windows.Forms.RadioButton();
			this.chkAdvanceSetting = new Penguin.Controls.CustomCheckbox();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.panel5 = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.panel4 = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.panel3 = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.longTermPeriodTextBox = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.midTermPeriodTextBox = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.shortTermPeriodTextBox = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.checkBox3 = new Penguin.Controls.CustomCheckbox();
			this.checkBox2 = new Penguin.Controls.CustomCheckbox();
			this.checkBox1 = new Penguin.Controls.CustomCheckbox();
			this.cbbShortLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbMidLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbLongLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.termALineWidthDropDownList = new Penguin.Controls.LineWidthCombobox();
			this.termBLineWidthDropDownList = new Penguin.Controls.LineWidthCombobox();
			this.termCLineWidthDropDownList = new Penguin.Controls.LineWidthCombobox();
			this.termDLineWidthDropDownList = new Penguin.Controls.LineWidthCombobox();
			this.termELineWidthDropDownList = new Penguin.Controls.LineWidthCombobox();
			this.groupBox1.SuspendLayout();
			this.pnAdvanceSetting.SuspendLayout();
			this.pnCalcMethod.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.BorderColor = System.Drawing.Color.Black;
			this.groupBox1.BorderSize = 1;
			this.groupBox1.Controls.Add(this.cbbLongLineWidth);
			this.groupBox1.Controls.Add(this.cbbMidLineWidth);
			this.groupBox1.Controls.Add(this.cbbShortLineWidth);
			this.groupBox1.Controls.Add(this.pnAdvanceSetting);
			this.groupBox1.Controls.Add(this.chkAdvanceSetting);
			this.groupBox1.Controls.Add(this.comboBox3);
			this.groupBox1.Controls.Add(this.comboBox2);
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Controls.Add(this.panel5);
			this.groupBox1.Controls.Add(this.panel4);
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Controls.Add(this.longTermPeriodTextBox);
			this.groupBox1.Controls.Add(this.midTermPeriodTextBox);
			this.groupBox1.Controls.Add(this.shortTermPeriodTextBox);
			this.groupBox1.Controls.Add(this.checkBox3);
			this.groupBox1.Controls.Add(this.checkBox2);
			this.groupBox1.Controls.Add(this.checkBox1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.ForeColor = System.Drawing.Color.White;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(420, 253);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.Text = "[ＳＭＡパラメータ設定]";
			this.groupBox1.TextColor = System.Drawing.Color.White;
			// 
			// pnAdvanceSetting
			// 
			this.pnAdvanceSetting.Controls.Add(this.termELineWidthDropDownList);
			this.pnAdvanceSetting.Controls.Add(this.termDLineWidthDropDownList);
			this.pnAdvanceSetting.Controls.Add(this.termCLineWidthDropDownList);
			this.pnAdvanceSetting.Controls.Add(this.termBLineWidthDropDownList);
			this.pnAdvanceSetting.Controls.Add(this.termALineWidthDropDownList);
			this.pnAdvanceSetting.Controls.Add(this.termALineTypeDropDownList);
			this.pnAdvanceSetting.Controls.Add(this.termEShiftTextBox);
			this.pnAdvanceSetting.Controls.Add(this.termACheckBox);
			this.pnAdvanceSetting.Controls.Add(this.termDShiftTextBox);
			this.pnAdvanceSetting.Controls.Add(this.termAPeriodTextBox);
			this.pnAdvanceSetting.Controls.Add(this.termCShiftTextBox);
			this.pnAdvanceSetting.Controls.Add(this.termAColorPanel);
			this.pnAdvanceSetting.Controls.Add(this.termBShiftTextBox);
			this.pnAdvanceSetting.Controls.Add(this.termBCheckBox);
			this.pnAdvanceSetting.Controls.Add(this.termAShiftTextBox);
			this.pnAdvanceSetting.Controls.Add(this.termBPeriodTextBox);
			this.pnAdvanceSetting.Controls.Add(this.termBColorPanel);
			this.pnAdvanceSetting.Controls.Add(this.termBLineTypeDropDownList);
			this.pnAdvanceSetting.Controls.Add(this.termCCheckBox);
			this.pnAdvanceSetting.Controls.Add(this.termEShiftLabel);
			this.pnAdvanceSetting.Controls.Add(this.termCPeriodTextBox);
			this.pnAdvanceSetting.Controls.Add(this.termDShiftLabel);
			this.pnAdvanceSetting.Controls.Add(this.termCColorPanel);
			this.pnAdvanceSetting.Controls.Add(this.termCShiftLabel);
			this.pnAdvanceSetting.Controls.Add(this.termCLineTypeDropDownList);
			this.pnAdvanceSetting.Controls.Add(this.termBShiftLabel);
			this.pnAdvanceSetting.Controls.Add(this.termDCheckBox);
			this.pnAdvanceSetting.Controls.Add(this.termAShiftLabel);
			this.pnAdvanceSetting.Controls.Add(this.termDPeriodTextBox);
			this.pnAdvanceSetting.Controls.Add(this.termDColorPanel);
			this.pnAdvanceSetting.Controls.Add(this.termDLineTypeDropDownList);
			this.pnAdvanceSetting.Controls.Add(this.termECheckBox);
			this.pnAdvanceSetting.Controls.Add(this.termELineTypeDropDownList);
			this.pnAdvanceSetting.Controls.Add(this.termEPeriodTextBox);
			this.pnAdvanceSetting.Controls.Add(this.termEColorPanel);
			this.pnAdvanceSetting.Controls.Add(this.pnCalcMethod);
			this.pnAdvanceSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnAdvanceSetting.Location = new System.Drawing.Point(0, 106);
			this.pnAdvanceSetting.Name = "pnAdvanceSetting";
			this.pnAdvanceSetting.Size = new System.Drawing.Size(420, 147);
			this.pnAdvanceSetting.TabIndex = 45;
			// 
			// termALineTypeDropDownList
			// 
			this.termALineTypeDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.termALineTypeDropDownList.FormattingEnabled = true;
			this.termALineTypeDropDownList.Location = new System.Drawing.Point(168, 3);
			this.termALineTypeDropDownList.Name = "termALineTypeDropDownList";
			this.termALineTypeDropDownList.Size = new System.Drawing.Size(83, 21);
			this.termALineTypeDropDownList.TabIndex = 12;
			// 
			// termEShiftTextBox
			// 
			this.termEShiftTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.termEShiftTextBox.Location = new System.Drawing.Point(372, 96);
			this.termEShiftTextBox.MaxLength = 4;
			this.termEShiftTextBox.Name = "termEShiftTextBox";
			this.termEShiftTextBox.Size = new System.Drawing.Size(40, 20);
			this.termEShiftTextBox.TabIndex = 44;
			this.termEShiftTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.termEShiftTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.termEShiftTextBox.TextChanged += new System.EventHandler(this.shiftTextBox_TextChanged);
			this.termEShiftTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.shiftTextBox_KeyPress);
			this.termEShiftTextBox.Leave += new System.EventHandler(this.shiftTextBox_Leave);
			// 
			// termACheckBox
			// 
			this.termACheckBox.AutoSize = true;
			this.termACheckBox.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.termACheckBox.ForeColor = System.Drawing.Color.White;
			this.termACheckBox.Location = new System.Drawing.Point(40, 6);
			this.termACheckBox.Name = "termACheckBox";
			this.termACheckBox.Size = new System.Drawing.Size(65, 17);
			this.termACheckBox.TabIndex = 10;
			this.termACheckBox.Text = "長期間";
			this.termACheckBox.UseVisualStyleBackColor = true;
			// 
			// termDShiftTextBox
			// 
			this.termDShiftTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.termDShiftTextBox.Location = new System.Drawing.Point(372, 73);
			this.termDShiftTextBox.MaxLength = 4;
			this.termDShiftTextBox.Name = "termDShiftTextBox";
			this.termDShiftTextBox.Size = new System.Drawing.Size(40, 20);
			this.termDShiftTextBox.TabIndex = 43;
			this.termDShiftTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.termDShiftTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.termDShiftTextBox.TextChanged += new System.EventHandler(this.shiftTextBox_TextChanged);
			this.termDShiftTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.shiftTextBox_KeyPress);
			this.termDShiftTextBox.Leave += new System.EventHandler(this.shiftTextBox_Leave);
			// 
			// termAPeriodTextBox
			// 
			this.termAPeriodTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.termAPeriodTextBox.Location = new System.Drawing.Point(100, 4);
			this.termAPeriodTextBox.MaxLength = 3;
			this.termAPeriodTextBox.Name = "termAPeriodTextBox";
			this.termAPeriodTextBox.ParentControl = null;
			this.termAPeriodTextBox.Size = new System.Drawing.Size(40, 20);
			this.termAPeriodTextBox.TabIndex = 11;
			this.termAPeriodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.termAPeriodTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.termAPeriodTextBox.TextChanged += new System.EventHandler(this.periodTextBox_TextChanged);
			this.termAPeriodTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.periodTextBox_KeyPress);
			this.termAPeriodTextBox.Leave += new System.EventHandler(this.periodTextBox_Leave);
			// 
			// termCShiftTextBox
			// 
			this.termCShiftTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.termCShiftTextBox.Location = new System.Drawing.Point(372, 50);
			this.termCShiftTextBox.MaxLength = 4;
			this.termCShiftTextBox.Name = "termCShiftTextBox";
			this.termCShiftTextBox.Size = new System.Drawing.Size(40, 20);
			this.termCShiftTextBox.TabIndex = 42;
			this.termCShiftTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.termCShiftTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.termCShiftTextBox.TextChanged += new System.EventHandler(this.shiftTextBox_TextChanged);
			this.termCShiftTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.shiftTextBox_KeyPress);
			this.termCShiftTextBox.Leave += new System.EventHandler(this.shiftTextBox_Leave);
			// 
			// termAColorPanel
			// 
			this.termAColorPanel.BackColor = System.Drawing.Color.Black;
			this.termAColorPanel.BorderColor = System.Drawing.Color.Black;
			this.termAColorPanel.IsFullOpen = true;
			this.termAColorPanel.Location = new System.Drawing.Point(144, 4);
			this.termAColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
			this.termAColorPanel.Name = "termAColorPanel";
			this.termAColorPanel.PreventUpdate = false;
			this.termAColorPanel.SelectedColor = System.Drawing.Color.Black;
			this.termAColorPanel.Size = new System.Drawing.Size(18, 20);
			this.termAColorPanel.TabIndex = 9;
			// 
			// termBShiftTextBox
			// 
			this.termBShiftTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.termBShiftTextBox.Location = new System.Drawing.Point(372, 27);
			this.termBShiftTextBox.MaxLength = 4;
			this.termBShiftTextBox.Name = "termBShiftTextBox";
			this.termBShiftTextBox.Size = new System.Drawing.Size(40, 20);
			this.termBShiftTextBox.TabIndex = 41;
			this.termBShiftTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.termBShiftTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.termBShiftTextBox.TextChanged += new System.EventHandler(this.shiftTextBox_TextChanged);
			this.termBShiftTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.shiftTextBox_KeyPress);
			this.termBShiftTextBox.Leave += new System.EventHandler(this.shiftTextBox_Leave);
			// 
			// termBCheckBox
			// 
			this.termBCheckBox.AutoSize = true;
			this.termBCheckBox.DisableForeColor = System.Drawing.Color.Empty;
			this.termBCheckBox.ForeColor = System.Drawing.Color.White;
			this.termBCheckBox.Location = new System.Drawing.Point(40, 29);
			this.termBCheckBox.Name = "termBCheckBox";
			this.termBCheckBox.Size = new System.Drawing.Size(65, 17);
			this.termBCheckBox.TabIndex = 14;
			this.termBCheckBox.Text = "中期間";
			this.termBCheckBox.UseVisualStyleBackColor = true;
			// 
			// termAShiftTextBox
			// 
			this.termAShiftTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.termAShiftTextBox.Location = new System.Drawing.Point(372, 4);
			this.termAShiftTextBox.MaxLength = 4;
			this.termAShiftTextBox.Name = "termAShiftTextBox";
			this.termAShiftTextBox.Size = new System.Drawing.Size(40, 20);
			this.termAShiftTextBox.TabIndex = 40;
			this.termAShiftTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.termAShiftTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.termAShiftTextBox.TextChanged += new System.EventHandler(this.shiftTextBox_TextChanged);
			this.termAShiftTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.shiftTextBox_KeyPress);
			this.termAShiftTextBox.Leave += new System.EventHandler(this.shiftTextBox_Leave);
			// 
			// termBPeriodTextBox
			// 
			this.termBPeriodTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.termBPeriodTextBox.Location = new System.Drawing.Point(100, 27);
			this.termBPeriodTextBox.MaxLength = 3;
			this.termBPeriodTextBox.Name = "termBPeriodTextBox";
			this.termBPeriodTextBox.ParentControl = null;
			this.termBPeriodTextBox.Size = new System.Drawing.Size(40, 20);
			this.termBPeriodTextBox.TabIndex = 15;
			this.termBPeriodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.termBPeriodTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.termBPeriodTextBox.TextChanged += new System.EventHandler(this.periodTextBox_TextChanged);
			this.termBPeriodTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.periodTextBox_KeyPress);
			this.termBPeriodTextBox.Leave += new System.EventHandler(this.periodTextBox_Leave);
			// 
			// termBColorPanel
			// 
			this.termBColorPanel.BackColor = System.Drawing.Color.Black;
			this.termBColorPanel.BorderColor = System.Drawing.Color.Black;
			this.termBColorPanel.IsFullOpen = true;
			this.termBColorPanel.Location = new System.Drawing.Point(144, 27);
			this.termBColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
			this.termBColorPanel.Name = "termBColorPanel";
			this.termBColorPanel.PreventUpdate = false;
			this.termBColorPanel.SelectedColor = System.Drawing.Color.Black;
			this.termBColorPanel.Size = new System.Drawing.Size(18, 20);
			this.termBColorPanel.TabIndex = 13;
			// 
			// termBLineTypeDropDownList
			// 
			this.termBLineTypeDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.termBLineTypeDropDownList.FormattingEnabled = true;
			this.termBLineTypeDropDownList.Location = new System.Drawing.Point(168, 26);
			this.termBLineTypeDropDownList.Name = "termBLineTypeDropDownList";
			this.termBLineTypeDropDownList.Size = new System.Drawing.Size(83, 21);
			this.termBLineTypeDropDownList.TabIndex = 16;
			// 
			// termCCheckBox
			// 
			this.termCCheckBox.AutoSize = true;
			this.termCCheckBox.DisableForeColor = System.Drawing.Color.Empty;
			this.termCCheckBox.ForeColor = System.Drawing.Color.White;
			this.termCCheckBox.Location = new System.Drawing.Point(40, 52);
			this.termCCheckBox.Name = "termCCheckBox";
			this.termCCheckBox.Size = new System.Drawing.Size(65, 17);
			this.termCCheckBox.TabIndex = 18;
			this.termCCheckBox.Text = "短期間";
			this.termCCheckBox.UseVisualStyleBackColor = true;
			// 
			// termEShiftLabel
			// 
			this.termEShiftLabel.AutoSize = true;
			this.termEShiftLabel.Location = new System.Drawing.Point(336, 101);
			this.termEShiftLabel.Name = "termEShiftLabel";
			this.termEShiftLabel.Size = new System.Drawing.Size(35, 13);
			this.termEShiftLabel.TabIndex = 36;
			this.termEShiftLabel.Text = "シフト";
			// 
			// termCPeriodTextBox
			// 
			this.termCPeriodTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.termCPeriodTextBox.Location = new System.Drawing.Point(100, 50);
			this.termCPeriodTextBox.MaxLength = 3;
			this.termCPeriodTextBox.Name = "termCPeriodTextBox";
			this.termCPeriodTextBox.ParentControl = null;
			this.termCPeriodTextBox.Size = new System.Drawing.Size(40, 20);
			this.termCPeriodTextBox.TabIndex = 19;
			this.termCPeriodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.termCPeriodTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.termCPeriodTextBox.TextChanged += new System.EventHandler(this.periodTextBox_TextChanged);
			this.termCPeriodTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.periodTextBox_KeyPress);
			this.termCPeriodTextBox.Leave += new System.EventHandler(this.periodTextBox_Leave);
			// 
			// termDShiftLabel
			// 
			this.termDShiftLabel.AutoSize = true;
			this.termDShiftLabel.Location = new System.Drawing.Point(336, 78);
			this.termDShiftLabel.Name = "termDShiftLabel";
			this.termDShiftLabel.Size = new System.Drawing.Size(35, 13);
			this.termDShiftLabel.TabIndex = 35;
			this.termDShiftLabel.Text = "シフト";
			// 
			// termCColorPanel
			// 
			this.termCColorPanel.BackColor = System.Drawing.Color.Black;
			this.termCColorPanel.BorderColor = System.Drawing.Color.Black;
			this.termCColorPanel.IsFullOpen = true;
			this.termCColorPanel.Location = new System.Drawing.Point(144, 50);
			this.termCColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
			this.termCColorPanel.Name = "termCColorPanel";
			this.termCColorPanel.PreventUpdate = false;
			this.termCColorPanel.SelectedColor = System.Drawing.Color.Black;
			this.termCColorPanel.Size = new System.Drawing.Size(18, 20);
			this.termCColorPanel.TabIndex = 17;
			// 
			// termCShiftLabel
			// 
			this.termCShiftLabel.AutoSize = true;
			this.termCShiftLabel.Location = new System.Drawing.Point(336, 55);
			this.termCShiftLabel.Name = "termCShiftLabel";
			this.termCShiftLabel.Size = new System.Drawing.Size(35, 13);
			this.termCShiftLabel.TabIndex = 34;
			this.termCShiftLabel.Text = "シフト";
			// 
			// termCLineTypeDropDownList
			// 
			this.termCLineTypeDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.termCLineTypeDropDownList.FormattingEnabled = true;
			this.termCLineTypeDropDownList.Location = new System.Drawing.Point(168, 49);
			this.termCLineTypeDropDownList.Name = "termCLineTypeDropDownList";
			this.termCLineTypeDropDownList.Size = new System.Drawing.Size(83, 21);
			this.termCLineTypeDropDownList.TabIndex = 20;
			// 
			// termBShiftLabel
			// 
			this.termBShiftLabel.AutoSize = true;
			this.termBShiftLabel.Location = new System.Drawing.Point(336, 32);
			this.termBShiftLabel.Name = "termBShiftLabel";
			this.termBShiftLabel.Size = new System.Drawing.Size(35, 13);
			this.termBShiftLabel.TabIndex = 33;
			this.termBShiftLabel.Text = "シフト";
			// 
			// termDCheckBox
			// 
			this.termDCheckBox.AutoSize = true;
			this.termDCheckBox.DisableForeColor = System.Drawing.Color.Empty;
			this.termDCheckBox.ForeColor = System.Drawing.Color.White;
			this.termDCheckBox.Location = new System.Drawing.Point(40, 75);
			this.termDCheckBox.Name = "termDCheckBox";
			this.termDCheckBox.Size = new System.Drawing.Size(66, 17);
			this.termDCheckBox.TabIndex = 22;
			this.termDCheckBox.Text = "超短期";
			this.termDCheckBox.UseVisualStyleBackColor = true;
			// 
			// termAShiftLabel
			// 
			this.termAShiftLabel.AutoSize = true;
			this.termAShiftLabel.Location = new System.Drawing.Point(336, 9);
			this.termAShiftLabel.Name = "termAShiftLabel";
			this.termAShiftLabel.Size = new System.Drawing.Size(35, 13);
			this.termAShiftLabel.TabIndex = 32;
			this.termAShiftLabel.Text = "シフト";
			// 
			// termDPeriodTextBox
			// 
			this.termDPeriodTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.termDPeriodTextBox.Location = new System.Drawing.Point(100, 73);
			this.termDPeriodTextBox.MaxLength = 3;
			this.termDPeriodTextBox.Name = "termDPeriodTextBox";
			this.termDPeriodTextBox.ParentControl = null;
			this.termDPeriodTextBox.Size = new System.Drawing.Size(40, 20);
			this.termDPeriodTextBox.TabIndex = 23;
			this.termDPeriodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.termDPeriodTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.termDPeriodTextBox.TextChanged += new System.EventHandler(this.periodTextBox_TextChanged);
			this.termDPeriodTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.periodTextBox_KeyPress);
			this.termDPeriodTextBox.Leave += new System.EventHandler(this.periodTextBox_Leave);
			// 
			// termDColorPanel
			// 
			this.termDColorPanel.BackColor = System.Drawing.Color.Black;
			this.termDColorPanel.BorderColor = System.Drawing.Color.Black;
			this.termDColorPanel.IsFullOpen = true;
			this.termDColorPanel.Location = new System.Drawing.Point(144, 73);
			this.termDColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
			this.termDColorPanel.Name = "termDColorPanel";
			this.termDColorPanel.PreventUpdate = false;
			this.termDColorPanel.SelectedColor = System.Drawing.Color.Black;
			this.termDColorPanel.Size = new System.Drawing.Size(18, 20);
			this.termDColorPanel.TabIndex = 21;
			// 
			// termDLineTypeDropDownList
			// 
			this.termDLineTypeDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.termDLineTypeDropDownList.FormattingEnabled = true;
			this.termDLineTypeDropDownList.Location = new System.Drawing.Point(168, 72);
			this.termDLineTypeDropDownList.Name = "termDLineTypeDropDownList";
			this.termDLineTypeDropDownList.Size = new System.Drawing.Size(83, 21);
			this.termDLineTypeDropDownList.TabIndex = 24;
			// 
			// termECheckBox
			// 
			this.termECheckBox.AutoSize = true;
			this.termECheckBox.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.termECheckBox.ForeColor = System.Drawing.Color.White;
			this.termECheckBox.Location = new System.Drawing.Point(40, 98);
			this.termECheckBox.Name = "termECheckBox";
			this.termECheckBox.Size = new System.Drawing.Size(65, 17);
			this.termECheckBox.TabIndex = 26;
			this.termECheckBox.Text = "一分足";
			this.termECheckBox.UseVisualStyleBackColor = true;
			// 
			// termELineTypeDropDownList
			// 
			this.termELineTypeDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.termELineTypeDropDownList.FormattingEnabled = true;
			this.termELineTypeDropDownList.Location = new System.Drawing.Point(168, 95);
			this.termELineTypeDropDownList.Name = "termELineTypeDropDownList";
			this.termELineTypeDropDownList.Size = new System.Drawing.Size(83, 21);
			this.termELineTypeDropDownList.TabIndex = 28;
			// 
			// termEPeriodTextBox
			// 
			this.termEPeriodTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.termEPeriodTextBox.Location = new System.Drawing.Point(100, 96);
			this.termEPeriodTextBox.MaxLength = 3;
			this.termEPeriodTextBox.Name = "termEPeriodTextBox";
			this.termEPeriodTextBox.ParentControl = null;
			this.termEPeriodTextBox.Size = new System.Drawing.Size(40, 20);
			this.termEPeriodTextBox.TabIndex = 27;
			this.termEPeriodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.termEPeriodTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.termEPeriodTextBox.TextChanged += new System.EventHandler(this.periodTextBox_TextChanged);
			this.termEPeriodTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.periodTextBox_KeyPress);
			this.termEPeriodTextBox.Leave += new System.EventHandler(this.periodTextBox_Leave);
			// 
			// termEColorPanel
			// 
			this.termEColorPanel.BackColor = System.Drawing.Color.Black;
			this.termEColorPanel.BorderColor = System.Drawing.Color.Black;
			this.termEColorPanel.IsFullOpen = true;
			this.termEColorPanel.Location = new System.Drawing.Point(144, 96);
			this.termEColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
			this.termEColorPanel.Name = "termEColorPanel";
			this.termEColorPanel.PreventUpdate = false;
			this.termEColorPanel.SelectedColor = System.Drawing.Color.Black;
			this.termEColorPanel.Size = new System.Drawing.Size(18, 20);
			this.termEColorPanel.TabIndex = 25;
			// 
			// pnCalcMethod
			// 
			this.pnCalcMethod.Controls.Add(this.radLow);
			this.pnCalcMethod.Controls.Add(this.radHigh);
			this.pnCalcMethod.Controls.Add(this.radOpen);
			this.pnCalcMethod.Controls.Add(this.lblUsageRate);
			this.pnCalcMethod.Controls.Add(this.radClose);
			this.pnCalcMethod.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnCalcMethod.Location = new System.Drawing.Point(0, 123);
			this.pnCalcMethod.Name = "pnCalcMethod";
			this.pnCalcMethod.Size = new System.Drawing.Size(407, 24);
			this.pnCalcMethod.TabIndex = 45;
			// 
			// radLow
			// 
			this.radLow.AutoSize = true;
			this.radLow.Location = new System.Drawing.Point(220, 0);
			this.radLow.Name = "radLow";
			this.radLow.Size = new System.Drawing.Size(45, 17);
			this.radLow.TabIndex = 32;
			this.radLow.TabStop = true;
			this.radLow.Text = "安値";
			this.radLow.UseVisualStyleBackColor = true;
			// 
			// radHigh
			// 
			this.radHigh.AutoSize = true;
			this.radHigh.Location = new System.Drawing.Point(158, 0);
			this.radHigh.Name = "radHigh";
			this.radHigh.Size = new System.Drawing.Size(47, 17);
			this.radHigh.TabIndex = 31;
			this.radHigh.TabStop = true;
			this.radHigh.Text = "高値";
			this.radHigh.UseVisualStyleBackColor = true;
			// 
			// radOpen
			// 
			this.radOpen.AutoSize = true;
			this.radOpen.Location = new System.Drawing.Point(97, 0);
			this.radOpen.Name = "radOpen";
			this.radOpen.Size = new System.Drawing.Size(51, 17);
			this.radOpen.TabIndex = 29;
			this.radOpen.TabStop = true;
			this.radOpen.Text = "始値";
			this.radOpen.UseVisualStyleBackColor = true;
			// 
			// lblUsageRate
			// 
			this.lblUsageRate.AutoSize = true;
			this.lblUsageRate.Location = new System.Drawing.Point(13, 2);
			this.lblUsageRate.Name = "lblUsageRate";
			this.lblUsageRate.Size = new System.Drawing.Size(35, 13);
			this.lblUsageRate.TabIndex = 30;
			this.lblUsageRate.Text = "計算値";
			// 
			// radClose
			// 
			this.radClose.AutoSize = true;
			this.radClose.Checked = true;
			this.radClose.Location = new System.Drawing.Point(280, 0);
			this.radClose.Name = "radClose";
			this.radClose.Size = new System.Drawing.Size(51, 17);
			this.radClose.TabIndex = 28;
			this.radClose.TabStop = true;
			this.radClose.Text = "終値";
			this.radClose.UseVisualStyleBackColor = true;
			// 
			// chkAdvanceSetting
			// 
			this.chkAdvanceSetting.AutoSize = true;
			this.chkAdvanceSetting.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.chkAdvanceSetting.ForeColor = System.Drawing.Color.White;
			this.chkAdvanceSetting.Location = new System.Drawing.Point(16, 86);
			this.chkAdvanceSetting.Name = "chkAdvanceSetting";
			this.chkAdvanceSetting.Size = new System.Drawing.Size(105, 17);
			this.chkAdvanceSetting.TabIndex = 46;
			this.chkAdvanceSetting.Text = "詳細設定を表示";
			this.chkAdvanceSetting.UseVisualStyleBackColor = true;
			// 
			// comboBox3
			// 
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Location = new System.Drawing.Point(211, 61);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(83, 21);
			this.comboBox3.TabIndex = 8;
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Location = new System.Drawing.Point(211, 38);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(83, 21);
			this.comboBox2.TabIndex = 5;
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(211, 15);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(83, 21);
			this.comboBox1.TabIndex = 2;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Black;
			this.panel5.BorderColor = System.Drawing.Color.Black;
			this.panel5.IsFullOpen = true;
			this.panel5.Location = new System.Drawing.Point(187, 62);
			this.panel5.MaximumSize = new System.Drawing.Size(20, 22);
			this.panel5.Name = "panel5";
			this.panel5.PreventUpdate = false;
			this.panel5.SelectedColor = System.Drawing.Color.Black;
			this.panel5.Size = new System.Drawing.Size(18, 20);
			this.panel5.TabIndex = 2;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.Black;
			this.panel4.BorderColor = System.Drawing.Color.Black;
			this.panel4.IsFullOpen = true;
			this.panel4.Location = new System.Drawing.Point(187, 39);
			this.panel4.MaximumSize = new System.Drawing.Size(20, 22);
			this.panel4.Name = "panel4";
			this.panel4.PreventUpdate = false;
			this.panel4.SelectedColor = System.Drawing.Color.Black;
			this.panel4.Size = new System.Drawing.Size(18, 20);
			this.panel4.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Black;
			this.panel3.BorderColor = System.Drawing.Color.Black;
			this.panel3.IsFullOpen = true;
			this.panel3.Location = new System.Drawing.Point(187, 16);
			this.panel3.MaximumSize = new System.Drawing.Size(20, 22);
			this.panel3.Name = "panel3";
			this.panel3.PreventUpdate = false;
			this.panel3.SelectedColor = System.Drawing.Color.Black;
			this.panel3.Size = new System.Drawing.Size(18, 20);
			this.panel3.TabIndex = 2;
			// 
			// longTermPeriodTextBox
			// 
			this.longTermPeriodTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.longTermPeriodTextBox.Location = new System.Drawing.Point(103, 62);
			this.longTermPeriodTextBox.MaxLength = 3;
			this.longTermPeriodTextBox.Name = "longTermPeriodTextBox";
			this.longTermPeriodTextBox.ParentControl = null;
			this.longTermPeriodTextBox.Size = new System.Drawing.Size(80, 20);
			this.longTermPeriodTextBox.TabIndex = 7;
			this.longTermPeriodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.longTermPeriodTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.longTermPeriodTextBox.TextChanged += new System.EventHandler(this.periodTextBox_TextChanged);
			this.longTermPeriodTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.periodTextBox_KeyPress);
			this.longTermPeriodTextBox.Leave += new System.EventHandler(this.periodTextBox_Leave);
			// 
			// midTermPeriodTextBox
			// 
			this.midTermPeriodTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.midTermPeriodTextBox.Location = new System.Drawing.Point(103, 39);
			this.midTermPeriodTextBox.MaxLength = 3;
			this.midTermPeriodTextBox.Name = "midTermPeriodTextBox";
			this.midTermPeriodTextBox.ParentControl = null;
			this.midTermPeriodTextBox.Size = new System.Drawing.Size(80, 20);
			this.midTermPeriodTextBox.TabIndex = 4;
			this.midTermPeriodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.midTermPeriodTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.midTermPeriodTextBox.TextChanged += new System.EventHandler(this.periodTextBox_TextChanged);
			this.midTermPeriodTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.periodTextBox_KeyPress);
			this.midTermPeriodTextBox.Leave += new System.EventHandler(this.periodTextBox_Leave);
			// 
			// shortTermPeriodTextBox
			// 
			this.shortTermPeriodTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.shortTermPeriodTextBox.Location = new System.Drawing.Point(103, 16);
			this.shortTermPeriodTextBox.MaxLength = 3;
			this.shortTermPeriodTextBox.Name = "shortTermPeriodTextBox";
			this.shortTermPeriodTextBox.ParentControl = null;
			this.shortTermPeriodTextBox.Size = new System.Drawing.Size(80, 20);
			this.shortTermPeriodTextBox.TabIndex = 1;
			this.shortTermPeriodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.shortTermPeriodTextBox.Click += new System.EventHandler(this.periodAndShiftTextBox_Click);
			this.shortTermPeriodTextBox.TextChanged += new System.EventHandler(this.periodTextBox_TextChanged);
			this.shortTermPeriodTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.periodTextBox_KeyPress);
			this.shortTermPeriodTextBox.Leave += new System.EventHandler(this.periodTextBox_Leave);
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.DisableForeColor = System.Drawing.Color.Empty;
			this.checkBox3.ForeColor = System.Drawing.Color.White;
			this.checkBox3.Location = new System.Drawing.Point(40, 64);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(69, 17);
			this.checkBox3.TabIndex = 6;
			this.checkBox3.Text = "長期線";
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.DisableForeColor = System.Drawing.Color.Empty;
			this.checkBox2.ForeColor = System.Drawing.Color.White;
			this.checkBox2.Location = new System.Drawing.Point(40, 41);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(65, 17);
			this.checkBox2.TabIndex = 3;
			this.checkBox2.Text = "中期線";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.DisableForeColor = System.Drawing.Color.Empty;
			this.checkBox1.ForeColor = System.Drawing.Color.White;
			this.checkBox1.Location = new System.Drawing.Point(40, 18);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(72, 17);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "短期線";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// cbbShortLineWidth
			// 
			this.cbbShortLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbShortLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbShortLineWidth.DropDownWidth = 83;
			this.cbbShortLineWidth.FormattingEnabled = true;
			this.cbbShortLineWidth.Location = new System.Drawing.Point(295, 15);
			this.cbbShortLineWidth.Name = "cbbShortLineWidth";
			this.cbbShortLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbShortLineWidth.TabIndex = 47;
			// 
			// cbbMidLineWidth
			// 
			this.cbbMidLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbMidLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbMidLineWidth.DropDownWidth = 83;
			this.cbbMidLineWidth.FormattingEnabled = true;
			this.cbbMidLineWidth.Location = new System.Drawing.Point(295, 38);
			this.cbbMidLineWidth.Name = "cbbMidLineWidth";
			this.cbbMidLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbMidLineWidth.TabIndex = 48;
			// 
			// cbbLongLineWidth
			// 
			this.cbbLongLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbLongLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbLongLineWidth.DropDownWidth = 83;
			this.cbbLongLineWidth.FormattingEnabled = true;
			this.cbbLongLineWidth.Location = new System.Drawing.Point(295, 61);
			this.cbbLongLineWidth.Name = "cbbLongLineWidth";
			this.cbbLongLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbLongLineWidth.TabIndex = 49;
			// 
			// termALineWidthDropDownList
			// 
			this.termALineWidthDropDownList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.termALineWidthDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.termALineWidthDropDownList.DropDownWidth = 83;
			this.termALineWidthDropDownList.FormattingEnabled = true;
			this.termALineWidthDropDownList.Location = new System.Drawing.Point(252, 3);
			this.termALineWidthDropDownList.Name = "termALineWidthDropDownList";
			this.termALineWidthDropDownList.Size = new System.Drawing.Size(83, 21);
			this.termALineWidthDropDownList.TabIndex = 50;
			// 
			// termBLineWidthDropDownList
			// 
			this.termBLineWidthDropDownList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.termBLineWidthDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.termBLineWidthDropDownList.DropDownWidth = 83;
			this.termBLineWidthDropDownList.FormattingEnabled = true;
			this.termBLineWidthDropDownList.Location = new System.Drawing.Point(252, 26);
			this.termBLineWidthDropDownList.Name = "termBLineWidthDropDownList";
			this.termBLineWidthDropDownList.Size = new System.Drawing.Size(83, 21);
			this.termBLineWidthDropDownList.TabIndex = 51;
			// 
			// termCLineWidthDropDownList
			// 
			this.termCLineWidthDropDownList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.termCLineWidthDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.termCLineWidthDropDownList.DropDownWidth = 83;
			this.termCLineWidthDropDownList.FormattingEnabled = true;
			this.termCLineWidthDropDownList.Location = new System.Drawing.Point(252, 49);
			this.termCLineWidthDropDownList.Name = "termCLineWidthDropDownList";
			this.termCLineWidthDropDownList.Size = new System.Drawing.Size(83, 21);
			this.termCLineWidthDropDownList.TabIndex = 52;
			// 
			// termDLineWidthDropDownList
			// 
			this.termDLineWidthDropDownList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.termDLineWidthDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.termDLineWidthDropDownList.DropDownWidth = 83;
			this.termDLineWidthDropDownList.FormattingEnabled = true;
			this.termDLineWidthDropDownList.Location = new System.Drawing.Point(252, 72);
			this.termDLineWidthDropDownList.Name = "termDLineWidthDropDownList";
			this.termDLineWidthDropDownList.Size = new System.Drawing.Size(83, 21);
			this.termDLineWidthDropDownList.TabIndex = 53;
			// 
			// termELineWidthDropDownList
			// 
			this.termELineWidthDropDownList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.termELineWidthDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.termELineWidthDropDownList.DropDownWidth = 83;
			this.termELineWidthDropDownList.FormattingEnabled = true;
			this.termELineWidthDropDownList.Location = new System.Drawing.Point(252, 95);
			this.termELineWidthDropDownList.Name = "termELineWidthDropDownList";
			this.termELineWidthDropDownList.Size = new System.Drawing.Size(83, 21);
			this.termELineWidthDropDownList.TabIndex = 54;
			// 
			// ChartstdSettingSimple
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.Controls.Add(this.groupBox1);
			this.Name = "ChartstdSettingSimple";
			this.Size = new System.Drawing.Size(420, 253);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pnAdvanceSetting.ResumeLayout(false);
			this.pnAdvanceSetting.PerformLayout();
			this.pnCalcMethod.ResumeLayout(false);
			this.pnCalcMethod.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Docked to fill the control; it contains the basic rows, chkAdvanceSetting and
		/// pnAdvanceSetting.
		/// </summary>
		private Penguin.Controls.CustomGroupBox groupBox1;
		/// <summary>
		/// comboBox1–3 are the pattern lists of the short, mid and long lines, matched to
		/// cbbShortLineWidth, cbbMidLineWidth and cbbLongLineWidth by the handlers above.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// panel3–5 are the colour panels of the short, mid and long lines, in reverse order here:
		/// panel3 is short and panel5 is long.
		/// </summary>
		private Penguin.Controls.HRSFX070000.ColorPanel panel5;
		private Penguin.Controls.HRSFX070000.ColorPanel panel4;
		private Penguin.Controls.HRSFX070000.ColorPanel panel3;
		private Penguin.Controls.Chart.HRSFX032002TextBox longTermPeriodTextBox;
		private Penguin.Controls.Chart.HRSFX032002TextBox midTermPeriodTextBox;
		private Penguin.Controls.Chart.HRSFX032002TextBox shortTermPeriodTextBox;
		/// <summary>
		/// checkBox1–3 turn on the short, mid and long lines and map to ToggShortTerm, ToggMidTerm
		/// and ToggLongTerm.
		/// </summary>
		private Penguin.Controls.CustomCheckbox checkBox3;
		private Penguin.Controls.CustomCheckbox checkBox2;
		private Penguin.Controls.CustomCheckbox checkBox1;
		private System.Windows.Forms.ComboBox termELineTypeDropDownList;
		private Penguin.Controls.HRSFX070000.ColorPanel termEColorPanel;
		private Penguin.Controls.Chart.HRSFX032002TextBox termEPeriodTextBox;
		private Penguin.Controls.CustomCheckbox termECheckBox;
		private System.Windows.Forms.ComboBox termDLineTypeDropDownList;
		private Penguin.Controls.HRSFX070000.ColorPanel termDColorPanel;
		private Penguin.Controls.Chart.HRSFX032002TextBox termDPeriodTextBox;
		private Penguin.Controls.CustomCheckbox termDCheckBox;
		private System.Windows.Forms.ComboBox termCLineTypeDropDownList;
		private Penguin.Controls.HRSFX070000.ColorPanel termCColorPanel;
		private Penguin.Controls.Chart.HRSFX032002TextBox termCPeriodTextBox;
		private Penguin.Controls.CustomCheckbox termCCheckBox;
		private System.Windows.Forms.ComboBox termBLineTypeDropDownList;
		private Penguin.Controls.HRSFX070000.ColorPanel termBColorPanel;
		private Penguin.Controls.Chart.HRSFX032002TextBox termBPeriodTextBox;
		private Penguin.Controls.CustomCheckbox termBCheckBox;
		private System.Windows.Forms.ComboBox termALineTypeDropDownList;
		private Penguin.Controls.HRSFX070000.ColorPanel termAColorPanel;
		private Penguin.Controls.Chart.HRSFX032002TextBox termAPeriodTextBox;
		private Penguin.Controls.CustomCheckbox termACheckBox;
		private System.Windows.Forms.TextBox termEShiftTextBox;
		private System.Windows.Forms.TextBox termDShiftTextBox;
		private System.Windows.Forms.TextBox termCShiftTextBox;
		private System.Windows.Forms.TextBox termBShiftTextBox;
		private System.Windows.Forms.TextBox termAShiftTextBox;
		private System.Windows.Forms.Label termEShiftLabel;
		private System.Windows.Forms.Label termDShiftLabel;
		private System.Windows.Forms.Label termCShiftLabel;
		private System.Windows.Forms.Label termBShiftLabel;
		private System.Windows.Forms.Label termAShiftLabel;
		private Penguin.Controls.CustomCheckbox chkAdvanceSetting;
		/// <summary>
		/// Holds all A–E rows and pnCalcMethod. Its visibility follows chkAdvanceSetting.
		/// </summary>
		private System.Windows.Forms.Panel pnAdvanceSetting;
		/// <summary>
		/// Docked to the bottom of pnAdvanceSetting, so the price source choice is only visible in
		/// the expanded layout.
		/// </summary>
		private System.Windows.Forms.Panel pnCalcMethod;
		/// <summary>
		/// radClose, radOpen, radHigh and radLow map to UsageRate 0, 1, 2 and 3 when loading and
		/// saving.
		/// </summary>
		private System.Windows.Forms.RadioButton radOpen;
		private System.Windows.Forms.Label lblUsageRate;
		private System.Windows.Forms.RadioButton radClose;
		private System.Windows.Forms.RadioButton radLow;
		private System.Windows.Forms.RadioButton radHigh;
		/// <summary>
		/// All eight width lists hold LineWidthComboBoxItem entries for widths 1–5, added by
		/// ApplyLanguage.
		/// </summary>
		private Penguin.Controls.LineWidthCombobox cbbLongLineWidth;
		private Penguin.Controls.LineWidthCombobox cbbMidLineWidth;
		private Penguin.Controls.LineWidthCombobox cbbShortLineWidth;
		private Penguin.Controls.LineWidthCombobox termELineWidthDropDownList;
		private Penguin.Controls.LineWidthCombobox termDLineWidthDropDownList;
		private Penguin.Controls.LineWidthCombobox termCLineWidthDropDownList;
		private Penguin.Controls.LineWidthCombobox termBLineWidthDropDownList;
		private Penguin.Controls.LineWidthCombobox termALineWidthDropDownList;

	}
}
