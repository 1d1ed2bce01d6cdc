/*
 * Edits a cChartPsychologicalLine settings object through a WinForms panel. The panel has three
 * main lines, PCI, PCI percent and PCI percent slow, and each has an on/off check, a numeric
 * period, a colour, a line type and a line width. Five optional scale lines sit in a collapsible
 * advanced panel. loadDataFromObject pushes an object's values into the controls, and
 * saveDataToObject runs the text boxes through their Leave logic and reads everything back. Text
 * box handlers cache each box's last non-zero entry in a string field, clamp values above a
 * maximum, and restore the cache when a box is left empty or zero. ApplyLanguage fills the combos,
 * and loading selects their items by index, so ApplyLanguage must run first.
 */
#region

using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.Controls.HRSFX070000;
using Penguin.Languages;

#endregion

namespace Penguin.Controls.Chart
{
	/// <summary>
	///     Summary description for ChartPsychological.
	/// </summary>
	public class ChartPsychological : VirtualChartControl
	{
		/// <summary>
		/// Hold the last non-zero text of txtPCI, txtPCIPercent and txtPCIPercentSlow. They are
		/// updated through the Pci properties and handed to CommonAction.textboxLeave as the
		/// fallback value.
		/// </summary>
		string pci;
		string pciPercent;
		string pciPercentSlow;

		/// <summary>
		/// Not changed by the control itself: it is set from outside through
		/// VisibleChartPsychological and copied into the saved object by saveDataToObject.
		/// </summary>
		private bool visibleChartPsychological;

		private IContainer components;
		private CustomGroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbPCIPercentSlow;
		private System.Windows.Forms.ComboBox cbPCIPercent;
		private System.Windows.Forms.ComboBox cbPCI;
		private Penguin.Controls.HRSFX070000.ColorPanel colorPCIPercentSlow;
		private Penguin.Controls.HRSFX070000.ColorPanel colorPCIPercent;
		private Penguin.Controls.HRSFX070000.ColorPanel colorPCI;
		private HRSFX032002TextBox txtPCIPercentSlow;
		private HRSFX032002TextBox txtPCIPercent;
		private HRSFX032002TextBox txtPCI;
		private System.Windows.Forms.CheckBox cbxPCIPercentSlow;
		private System.Windows.Forms.CheckBox cbxPCIPercent;
		private System.Windows.Forms.CheckBox cbxPCI;
		/// <summary>
		/// Holds the five scale-line rows. Its height is added to or taken from this control's
		/// Height whenever it is shown or hidden.
		/// </summary>
		private System.Windows.Forms.Panel pnAdvanceSetting;
		private System.Windows.Forms.ComboBox cb3rdLine;
		private System.Windows.Forms.ComboBox cb2ndLine;
		private HRSFX032002TextBox txtScale3rdLine;
		private System.Windows.Forms.ComboBox cb1stLine;
		private CustomCheckbox chkScale1stLine;
		private Penguin.Controls.HRSFX070000.ColorPanel cp3rdLine;
		private CustomCheckbox chkScale2ndLine;
		private Penguin.Controls.HRSFX070000.ColorPanel cp2ndLine;
		private CustomCheckbox chkScale3rdLine;
		private Penguin.Controls.HRSFX070000.ColorPanel cp1stLine;
		private HRSFX032002TextBox txtScale1stLine;
		private HRSFX032002TextBox txtScale2ndLine;
		private CustomCheckbox chkScale4thLine;
		private CustomCheckbox chkScale5thLine;
		private HRSFX032002TextBox txtScale4thLine;
		private HRSFX032002TextBox txtScale5thLine;
		private Penguin.Controls.HRSFX070000.ColorPanel cp4thLine;
		private Penguin.Controls.HRSFX070000.ColorPanel cp5thLine;
		private System.Windows.Forms.ComboBox cb4thLine;
		private System.Windows.Forms.ComboBox cb5thLine;
		private CustomCheckbox chkAdvanceSetting;
		/// <summary>
		/// Filled with widths 1 to 5 in ApplyLanguage. Each one is enabled only while its row's
		/// line type index is below 3.
		/// </summary>
		private LineWidthCombobox cbbPCIPercentSlowLineWidth;
		private LineWidthCombobox cbbPCIPercentLineWidth;
		private LineWidthCombobox cbbPCILineWidth;

		public bool VisibleChartPsychological
		{
			get => visibleChartPsychological;
	        set => visibleChartPsychological = value;
        }

		/// <summary>
		/// Looks up captions and line-type names for the culture given to ApplyLanguage, from the
		/// resource set of HRSFX032002.
		/// </summary>
		private ResourceManager rm = new ResourceManager(typeof(HRSFX032002));

		/// <summary>
		/// Per scale box cache of the last non-zero text. TextChanged and loadDataFromObject set
		/// it, and the Leave handlers write it back into the box. It starts empty until a value is
		/// loaded or typed.
		/// </summary>
		private string strLine1Param = "";
		private string strLine2Param = "";
		private string strLine3Param = "";
		private string strLine4Param = "";
		private string strLine5Param = "";

		public ChartPsychological(string name)
		{ 
			// Must run first, since the lines below read the created text boxes and attach
			// handlers to them.
			InitializeComponent();

			// Seeds the PCI fallbacks from whatever text the boxes hold once construction is done.
			pci = txtPCI.Text;
			pciPercent = txtPCIPercent.Text;
			pciPercentSlow = txtPCIPercentSlow.Text;
			Name = name;
			// These handlers are attached after InitializeComponent, so the designer's property
			// settings do not trigger them. All eight numeric boxes share one KeyPress filter.
			this.chkAdvanceSetting.CheckedChanged += new EventHandler(ChkAdvanceSetting_CheckedChanged);
			this.txtScale1stLine.TextChanged += new EventHandler(TxtScale1stLine_TextChanged);
			this.txtScale2ndLine.TextChanged += new EventHandler(TxtScale2ndLine_TextChanged);
			this.txtScale3rdLine.TextChanged += new EventHandler(TxtScale3rdLine_TextChanged);
			this.txtScale4thLine.TextChanged += new EventHandler(TxtScale4thLine_TextChanged);
			this.txtScale5thLine.TextChanged += new EventHandler(TxtScale5thLine_TextChanged);
			this.txtScale1stLine.Leave += new EventHandler(TxtScale1stLine_Leave);
			this.txtScale2ndLine.Leave += new EventHandler(TxtScale2ndLine_Leave);
			this.txtScale3rdLine.Leave += new EventHandler(TxtScale3rdLine_Leave);
			this.txtScale4thLine.Leave += new EventHandler(TxtScale4thLine_Leave);
			this.txtScale5thLine.Leave += new EventHandler(TxtScale5thLine_Leave);
			this.txtScale1stLine.KeyPress += new KeyPressEventHandler(txtPCIPercentSlow_KeyPress);
			this.txtScale2ndLine.KeyPress += new KeyPressEventHandler(txtPCIPercentSlow_KeyPress);
			this.txtScale3rdLine.KeyPress += new KeyPressEventHandler(txtPCIPercentSlow_KeyPress);
			this.txtScale4thLine.KeyPress += new KeyPressEventHandler(txtPCIPercentSlow_KeyPress);
			this.txtScale5thLine.KeyPress += new KeyPressEventHandler(txtPCIPercentSlow_KeyPress);
			// Each line-type combo toggles its row's line-width combo.
			this.cbPCI.SelectedIndexChanged += new EventHandler(CbPCI_SelectedIndexChanged);
			this.cbPCIPercent.SelectedIndexChanged += new EventHandler(CbPCIPercent_SelectedIndexChanged);
			this.cbPCIPercentSlow.SelectedIndexChanged += new EventHandler(CbPCIPercentSlow_SelectedIndexChanged);
		}

		/// <summary>
		/// Enables the width picker only for the first three line types in the order ApplyLanguage
		/// adds them. Indexes 0, 1 and 2 enable it, and 3, 4 and 5 disable it. An index of -1,
		/// meaning no selection, is also below 3 and enables it. Example: choosing the fourth item,
		/// index 3, greys out cbbPCILineWidth.
		/// </summary>
		private void CbPCI_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbPCI.SelectedIndex < 3)
			{
				cbbPCILineWidth.Enabled = true;
			}
			else
			{
				cbbPCILineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule as the PCI row, applied to the PCI percent row.
		/// </summary>
		private void CbPCIPercent_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbPCIPercent.SelectedIndex < 3)
			{
				cbbPCIPercentLineWidth.Enabled = true;
			}
			else
			{
				cbbPCIPercentLineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule as the PCI row, applied to the PCI percent slow row.
		/// </summary>
		private void CbPCIPercentSlow_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbPCIPercentSlow.SelectedIndex < 3)
			{
				cbbPCIPercentSlowLineWidth.Enabled = true;
			}
			else
			{
				cbbPCIPercentSlowLineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Each non-empty, non-zero text is stored as the fallback that Leave restores. A value
		/// above CommonValue.maxScaleValue is replaced by the maximum. Setting Text raises this handler
		/// again with the clamped value, which is then stored instead. int.Parse assumes the box
		/// holds digits only.
		/// </summary>
		private void TxtScale5thLine_TextChanged(object sender, EventArgs e)
		{
			if (txtScale5thLine.Text != "" && int.Parse(txtScale5thLine.Text) != 0)
			{
		        strLine5Param = txtScale5thLine.Text;
			}

			if (txtScale5thLine.Text != "")
			{
				if (int.Parse(txtScale5thLine.Text) > CommonValue.maxScaleValue)
				{
					txtScale5thLine.Text = CommonValue.maxScaleValue.ToString();
				}
			}
		}

		/// <summary>
		/// Same caching and clamping as the fifth line handler, for the fourth box.
		/// </summary>
		private void TxtScale4thLine_TextChanged(object sender, EventArgs e)
		{
			if (txtScale4thLine.Text != "" && int.Parse(txtScale4thLine.Text) != 0)
			{
		        strLine4Param = txtScale4thLine.Text;
			}

			if (txtScale4thLine.Text != "")
			{
				if (int.Parse(txtScale4thLine.Text) > CommonValue.maxScaleValue)
				{
					txtScale4thLine.Text = CommonValue.maxScaleValue.ToString();
				}
			}
		}

		/// <summary>
		/// Same caching and clamping as the fifth line handler, for the third box.
		/// </summary>
		private void TxtScale3rdLine_TextChanged(object sender, EventArgs e)
		{
			if (txtScale3rdLine.Text != "" && int.Parse(txtScale3rdLine.Text) != 0)
			{
		        strLine3Param = txtScale3rdLine.Text;
			}

			if (txtScale3rdLine.Text != "")
			{
				if (int.Parse(txtScale3rdLine.Text) > CommonValue.maxScaleValue)
				{
					txtScale3rdLine.Text = CommonValue.maxScaleValue.ToString();
				}
			}
		}

		/// <summary>
		/// Same caching and clamping as the fifth line handler, for the second box.
		/// </summary>
		private void TxtScale2ndLine_TextChanged(object sender, EventArgs e)
		{
			if (txtScale2ndLine.Text != "" && int.Parse(txtScale2ndLine.Text) != 0)
			{
				strLine2Param = txtScale2ndLine.Text;
			}

			if (txtScale2ndLine.Text != "")
			{
				if (int.Parse(txtScale2ndLine.Text) > CommonValue.maxScaleValue)
				{
					txtScale2ndLine.Text = CommonValue.maxScaleValue.ToString();
				}
			}
		}

		/// <summary>
		/// Example: with the cache at "20", typing "0" stores nothing, so "20" stays the fallback.
		/// Typing "35" replaces the cache with "35".
		/// </summary>
		private void TxtScale1stLine_TextChanged(object sender, EventArgs e)
		{
			if (txtScale1stLine.Text != "" && int.Parse(txtScale1stLine.Text) != 0)
			{
				strLine1Param = txtScale1stLine.Text;
			}

			if (txtScale1stLine.Text != "")
			{
				if (int.Parse(txtScale1stLine.Text) > CommonValue.maxScaleValue)
				{
					txtScale1stLine.Text = CommonValue.maxScaleValue.ToString();
				}
			}
		}

		/// <summary>
		/// An empty box is first refilled from the cached value. A zero is then replaced by the
		/// same cached value, which TextChanged never sets to zero.
		/// </summary>
		private void TxtScale5thLine_Leave(object sender, EventArgs e)
		{
			if (txtScale5thLine.Text == "")
			{
				txtScale5thLine.Text = strLine5Param;
			}

			if (int.Parse(txtScale5thLine.Text) == 0)
			{
				txtScale5thLine.Text = strLine5Param;
			}
		}

		/// <summary>
		/// Same restore rule as the fifth line, for the fourth box.
		/// </summary>
		private void TxtScale4thLine_Leave(object sender, EventArgs e)
		{
			if (txtScale4thLine.Text == "")
			{
				txtScale4thLine.Text = strLine4Param;
			}

			if (int.Parse(txtScale4thLine.Text) == 0)
			{
				txtScale4thLine.Text = strLine4Param;
			}
		}

		/// <summary>
		/// Same restore rule as the fifth line, for the third box.
		/// </summary>
		private void TxtScale3rdLine_Leave(object sender, EventArgs e)
		{
			if (txtScale3rdLine.Text == "")
			{
				txtScale3rdLine.Text = strLine3Param;
			}

			if (int.Parse(txtScale3rdLine.Text) == 0)
			{
				txtScale3rdLine.Text = strLine3Param;
			}
		}

		/// <summary>
		/// Same restore rule as the fifth line, for the second box.
		/// </summary>
		private void TxtScale2ndLine_Leave(object sender, EventArgs e)
		{
			if (txtScale2ndLine.Text == "")
			{
				txtScale2ndLine.Text = strLine2Param;
			}

			if (int.Parse(txtScale2ndLine.Text) == 0)
			{
				txtScale2ndLine.Text = strLine2Param;
			}
		}

		/// <summary>
		/// Example: with the cache at "25", clearing the box makes the first step write "25", which
		/// parses as non-zero, so the second step leaves it alone. A box holding "0" is set to "25"
		/// by the second step.
		/// </summary>
		private void TxtScale1stLine_Leave(object sender, EventArgs e)
		{
			if (txtScale1stLine.Text == "")
			{
				txtScale1stLine.Text = strLine1Param;
			}

			if (int.Parse(txtScale1stLine.Text) == 0)
			{
				txtScale1stLine.Text = strLine1Param;
			}
		}

		/// <summary>
		/// Shows or hides the advanced panel to match the check box and resizes the control by the
		/// panel's height. The Visible comparison pairs every grow with a shrink, so a repeated
		/// call in the same state leaves Height alone. Example: a control 225 high with a 118-high
		/// panel grows to 343 when checked and returns to 225 when unchecked. It ignores sender and
		/// e because loadDataFromObject calls it directly with nulls.
		/// </summary>
		private void ChkAdvanceSetting_CheckedChanged(object sender, EventArgs e)
		{
			if (pnAdvanceSetting.Visible != chkAdvanceSetting.Checked)
			{
				pnAdvanceSetting.Visible = chkAdvanceSetting.Checked;

				if (chkAdvanceSetting.Checked)
				{
					Height += pnAdvanceSetting.Height;
				}
				else
				{
					Height -= pnAdvanceSetting.Height;
				}
			}
		}

		/// <summary>
		/// Sets every caption from rm for the given culture, then appends the combo items. The six
		/// line-type names go in the same fixed order in every combo. The stored LineType indexes
		/// and the below-3 width rule both refer to that order.
		/// </summary>
		public override void ApplyLanguage(System.Globalization.CultureInfo info)
		{
			base.ApplyLanguage(info);

			groupBox1.Text = rm.GetString("PSYCHOLOGICAL_LINE", info);
			cbxPCI.Text = rm.GetString("PCI", info);
			cbxPCIPercent.Text = rm.GetString("PCI_PERCENT", info);
			cbxPCIPercentSlow.Text = rm.GetString("PCI_PERCENT_SLOW", info);

			chkAdvanceSetting.Text = rm.GetString("ADVANCE_SETTING", info);
			chkScale1stLine.Text = rm.GetString("CCI_FORMULA_EXTENTION_LINE1", info);
			chkScale2ndLine.Text = rm.GetString("CCI_FORMULA_EXTENTION_LINE2", info);
			chkScale3rdLine.Text = rm.GetString("CCI_FORMULA_EXTENTION_LINE3", info);
			chkScale4thLine.Text = rm.GetString("SCALE4th", info);
			chkScale5thLine.Text = rm.GetString("SCALE5th", info);

			// Index 0 to 5 of every line-type combo maps to these six keys in this order.
			this.cbPCI.Items.AddRange(new object[] {
													   rm.GetString("LINE_TYPE_SIMPLE", info),
													   rm.GetString("LINE_TYPE_DISCONNECT_LINE", info),
													   rm.GetString("LINE_TYPE_CONTINUE_LINE", info),
													   rm.GetString("LINE_TYPE_BAR_LINE", info),
													   rm.GetString("LINE_TYPE_CLOSED_LINE", info),
													   rm.GetString("LINE_TYPE_BALANCE_LINE", info)});
			this.cbPCIPercent.Items.AddRange(new object[] {
															  rm.GetString("LINE_TYPE_SIMPLE", info),
															  rm.GetString("LINE_TYPE_DISCONNECT_LINE", info),
															  rm.GetString("LINE_TYPE_CONTINUE_LINE", info),
															  rm.GetString("LINE_TYPE_BAR_LINE", info),
															  rm.GetString("LINE_TYPE_CLOSED_LINE", info),
															  rm.GetString("LINE_TYPE_BALANCE_LINE", info)});
			this.cbPCIPercentSlow.Items.AddRange(new object[] {
																  rm.GetString("LINE_TYPE_SIMPLE", info),
																  rm.GetString("LINE_TYPE_DISCONNECT_LINE", info),
																  rm.GetString("LINE_TYPE_CONTINUE_LINE", info),
																  rm.GetString("LINE_TYPE_BAR_LINE", info),
																  rm.GetString("LINE_TYPE_CLOSED_LINE", info),
																  rm.GetString("LINE_TYPE_BALANCE_LINE", info)});

			this.cb1stLine.Items.AddRange(new object[] {
														   rm.GetString("LINE_TYPE_SIMPLE", info),
														   rm.GetString("LINE_TYPE_DISCONNECT_LINE", info),
														   rm.GetString("LINE_TYPE_CONTINUE_LINE", info),
														   rm.GetString("LINE_TYPE_BAR_LINE", info),
														   rm.GetString("LINE_TYPE_CLOSED_LINE", info),
														   rm.GetString("LINE_TYPE_BALANCE_LINE", info)});
			this.cb2ndLine.Items.AddRange(new object[] {
														   rm.GetString("LINE_TYPE_SIMPLE", info),
														   rm.GetString("LINE_TYPE_DISCONNECT_LINE", info),
														   rm.GetString("LINE_TYPE_CONTINUE_LINE", info),
														   rm.GetString("LINE_TYPE_BAR_LINE", info),
														   rm.GetString("LINE_TYPE_CLOSED_LINE", info),
														   rm.GetString("LINE_TYPE_BALANCE_LINE", info)});
			this.cb3rdLine.Items.AddRange(new object[] {
														   rm.GetString("LINE_TYPE_SIMPLE", info),
														   rm.GetString("LINE_TYPE_DISCONNECT_LINE", info),
														   rm.GetString("LINE_TYPE_CONTINUE_LINE", info),
														   rm.GetString("LINE_TYPE_BAR_LINE", info),
														   rm.GetString("LINE_TYPE_CLOSED_LINE", info),
														   rm.GetString("LINE_TYPE_BALANCE_LINE", info)});
			this.cb4thLine.Items.AddRange(new object[] {
														   rm.GetString("LINE_TYPE_SIMPLE", info),
														   rm.GetString("LINE_TYPE_DISCONNECT_LINE", info),
														   rm.GetString("LINE_TYPE_CONTINUE_LINE", info),
														   rm.GetString("LINE_TYPE_BAR_LINE", info),
														   rm.GetString("LINE_TYPE_CLOSED_LINE", info),
														   rm.GetString("LINE_TYPE_BALANCE_LINE", info)});
			this.cb5thLine.Items.AddRange(new object[] {
														   rm.GetString("LINE_TYPE_SIMPLE", info),
														   rm.GetString("LINE_TYPE_DISCONNECT_LINE", info),
														   rm.GetString("LINE_TYPE_CONTINUE_LINE", info),
														   rm.GetString("LINE_TYPE_BAR_LINE", info),
														   rm.GetString("LINE_TYPE_CLOSED_LINE", info),
														   rm.GetString("LINE_TYPE_BALANCE_LINE", info)});

            // Widths 1 to 5 sit at indexes 0 to 4, so index equals width minus 1, which
            // loadDataFromObject relies on. The same item instances are added to all three width
            // combos.
            LineWidthCombobox.LineWidthComboBoxItem[] lineWidthItems = new LineWidthCombobox.LineWidthComboBoxItem[] {
                new LineWidthCombobox.LineWidthComboBoxItem(1),
                new LineWidthCombobox.LineWidthComboBoxItem(2),
                new LineWidthCombobox.LineWidthComboBoxItem(3),
                new LineWidthCombobox.LineWidthComboBoxItem(4),
                new LineWidthCombobox.LineWidthComboBoxItem(5)};

            this.cbbPCILineWidth.Items.AddRange(lineWidthItems);

            this.cbbPCIPercentLineWidth.Items.AddRange(lineWidthItems);

            this.cbbPCIPercentSlowLineWidth.Items.AddRange(lineWidthItems);

        }

		/// <summary>
		/// Runs the base theme first, then applies the current ThemeManager background, caption,
		/// border and text colours to this panel's controls.
		/// </summary>
		public override void ApplyTheme(int theme)
		{
			base.ApplyTheme(theme);

            BackColor = ThemeManager.Theme.ChartWindowBackground;

            groupBox1.TextColor = ThemeManager.Theme.BasicTextColor0;

            cbxPCI.ForeColor = ThemeManager.Theme.BasicTextColor0;
			cbxPCIPercent.ForeColor = ThemeManager.Theme.BasicTextColor0;
			cbxPCIPercentSlow.ForeColor = ThemeManager.Theme.BasicTextColor0;
			groupBox1.BorderColor = ThemeManager.Theme.GroupBoxBorderColor;

			pnAdvanceSetting.ForeColor = ThemeManager.Theme.BasicTextColor0;
			chkAdvanceSetting.ForeColor = ThemeManager.Theme.BasicTextColor0;
			chkScale5thLine.ForeColor = chkScale4thLine.ForeColor = chkScale3rdLine.ForeColor = chkScale2ndLine.ForeColor = chkScale1stLine.ForeColor = ThemeManager.Theme.BasicTextColor0;
        }

		/// <summary>
		/// Fills the controls from objSimple. The advance-setting handler is detached while Checked
		/// is set, so the height change happens once, through the direct call near the end, before
		/// the handler is reattached. Assigning the text boxes raises their TextChanged handlers.
		/// Assigning the line-type indexes raises the width-enable handlers, so the enabled states
		/// follow the loaded line types.
		/// </summary>
		public void loadDataFromObject(cChartPsychologicalLine objSimple)
		{
			chkAdvanceSetting.CheckedChanged -= new EventHandler(this.ChkAdvanceSetting_CheckedChanged);

			cbxPCI.Checked = objSimple.TogglePCI;
			cbxPCIPercent.Checked = objSimple.TogglePCIPercent;
			cbxPCIPercentSlow.Checked = objSimple.TogglePCIPercentSlow;
			this.txtPCI.Text = objSimple.ParamPCI.ToString();
			this.txtPCIPercent.Text = objSimple.ParamPCIPercent.ToString();
			this.txtPCIPercentSlow.Text = objSimple.ParamPCIPercentSlow.ToString();
			colorPCI.SelectedColor = objSimple.ColorPCI;
			colorPCIPercent.SelectedColor = objSimple.ColorPCIPercent;
			colorPCIPercentSlow.SelectedColor = objSimple.ColorPCIPercentSlow;
			cbPCI.SelectedIndex = objSimple.LineTypePCI;
			cbPCIPercent.SelectedIndex = objSimple.LineTypePCIPercent;
			cbPCIPercentSlow.SelectedIndex = objSimple.LineTypePCIPercentSlow;

			chkAdvanceSetting.Checked = objSimple.Show_advance_setting;
			chkScale1stLine.Checked = objSimple.Show_line1;
			chkScale2ndLine.Checked = objSimple.Show_line2;
			chkScale3rdLine.Checked = objSimple.Show_line3;
			chkScale4thLine.Checked = objSimple.Show_line4;
			chkScale5thLine.Checked = objSimple.Show_line5;
			// The cache is assigned before Text, so the fallback equals the loaded value even
			// where TextChanged would decline to store it.
			txtScale1stLine.Text = strLine1Param = objSimple.ParamLine1.ToString();
			txtScale2ndLine.Text = strLine2Param = objSimple.ParamLine2.ToString();
			txtScale3rdLine.Text = strLine3Param = objSimple.ParamLine3.ToString();
			txtScale4thLine.Text = strLine4Param = objSimple.ParamLine4.ToString();
			txtScale5thLine.Text = strLine5Param = objSimple.ParamLine5.ToString();
			cp1stLine.SelectedColor = objSimple.ColorLine1;
			cp2ndLine.SelectedColor = objSimple.ColorLine2;
			cp3rdLine.SelectedColor = objSimple.ColorLine3;
			cp4thLine.SelectedColor = objSimple.ColorLine4;
			cp5thLine.SelectedColor = objSimple.ColorLine5;
			cb1stLine.SelectedIndex = objSimple.LineTypeLine1;
			cb2ndLine.SelectedIndex = objSimple.LineTypeLine2;
			cb3rdLine.SelectedIndex = objSimple.LineTypeLine3;
			cb4thLine.SelectedIndex = objSimple.LineTypeLine4;
			cb5thLine.SelectedIndex = objSimple.LineTypeLine5;

            // Stored widths are 1-based. Example: LineWidthPCI 3 selects index 2, which is the
            // item built with width 3.
            this.cbbPCILineWidth.SelectedIndex = objSimple.LineWidthPCI - 1;
            this.cbbPCIPercentLineWidth.SelectedIndex = objSimple.LineWidthPCIPercent - 1;
            this.cbbPCIPercentSlowLineWidth.SelectedIndex = objSimple.LineWidthPCIPercentSlow - 1;

            // Syncs the panel's visibility and this control's Height with the loaded Checked state
            // while the event is still detached.
            ChkAdvanceSetting_CheckedChanged(null, null);

			chkAdvanceSetting.CheckedChanged += new EventHandler(this.ChkAdvanceSetting_CheckedChanged);
		}


		/// <summary>
		/// Copies the control state into objSimple. The PCI boxes first go through the same Leave
		/// handling they get on focus loss, so the parsed text has had the same fallback applied.
		/// </summary>
		public void saveDataToObject(cChartPsychologicalLine objSimple)
		{
			txtPCI_Leave(null, null);
			txtPCIPercent_Leave(null, null);
			txtPCIPercentSlow_Leave(null, null);
	        
			objSimple.TogglePCI = cbxPCI.Checked;
			objSimple.TogglePCIPercent = cbxPCIPercent.Checked;
			objSimple.TogglePCIPercentSlow = cbxPCIPercentSlow.Checked;
			objSimple.ParamPCI = double.Parse(txtPCI.Text);
			objSimple.ParamPCIPercent = double.Parse(txtPCIPercent.Text);
			objSimple.ParamPCIPercentSlow = double.Parse(txtPCIPercentSlow.Text);
			objSimple.ColorPCI = colorPCI.BackColor;
			objSimple.ColorPCIPercent = colorPCIPercent.BackColor;
			objSimple.ColorPCIPercentSlow = colorPCIPercentSlow.BackColor;
			objSimple.LineTypePCI = cbPCI.SelectedIndex;
			objSimple.LineTypePCIPercent = cbPCIPercent.SelectedIndex;
			objSimple.LineTypePCIPercentSlow = cbPCIPercentSlow.SelectedIndex;
			objSimple.Show_advance_setting = chkAdvanceSetting.Checked;
			objSimple.Show_line1 = chkScale1stLine.Checked;
			objSimple.Show_line2 = chkScale2ndLine.Checked;
			objSimple.Show_line3 = chkScale3rdLine.Checked;
			objSimple.Show_line4 = chkScale4thLine.Checked;
			objSimple.Show_line5 = chkScale5thLine.Checked;
			// The scale boxes are passed through their Leave handlers here, so an empty entry is
			// replaced by the cached value before parsing.
			TxtScale1stLine_Leave(null, null);
			TxtScale2ndLine_Leave(null, null);
			TxtScale3rdLine_Leave(null, null);
			TxtScale4thLine_Leave(null, null);
			TxtScale5thLine_Leave(null, null);
			objSimple.ParamLine1 = int.Parse(txtScale1stLine.Text);
			objSimple.ParamLine2 = int.Parse(txtScale2ndLine.Text);
			objSimple.ParamLine3 = int.Parse(txtScale3rdLine.Text);
			objSimple.ParamLine4 = int.Parse(txtScale4thLine.Text);
			objSimple.ParamLine5 = int.Parse(txtScale5thLine.Text);
			objSimple.ColorLine1 = cp1stLine.SelectedColor;
			objSimple.ColorLine2 = cp2ndLine.SelectedColor;
			objSimple.ColorLine3 = cp3rdLine.SelectedColor;
			objSimple.ColorLine4 = cp4thLine.SelectedColor;
			objSimple.ColorLine5 = cp5thLine.SelectedColor;
			objSimple.LineTypeLine1 = cb1stLine.SelectedIndex;
			objSimple.LineTypeLine2 = cb2ndLine.SelectedIndex;
			objSimple.LineTypeLine3 = cb3rdLine.SelectedIndex;
			objSimple.LineTypeLine4 = cb4thLine.SelectedIndex;
			objSimple.LineTypeLine5 = cb5thLine.SelectedIndex;

            // Reads the width back from the selected item rather than the index. Each width combo
            // needs a selection here, such as the one loadDataFromObject sets.
            objSimple.LineWidthPCI = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbPCILineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthPCIPercent = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbPCIPercentLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthPCIPercentSlow = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbPCIPercentSlowLineWidth.SelectedItem).LineWidth;

            // Copies the externally set visibility flag into the saved object.
            objSimple.VisibleChartPsychologicalLine = VisibleChartPsychological;
		}


		/// <summary>
		/// Shared by the three period boxes and the five scale boxes; insertNumber filters the key press.
		/// </summary>
		private void txtPCIPercentSlow_KeyPress(object sender, KeyPressEventArgs e)
		{
			CommonAction.insertNumber(sender, e);
		}

		/// <summary>
		/// Written by txtPCI_TextChanged with each non-zero entry and read by txtPCI_Leave as the
		/// fallback.
		/// </summary>
		public string Pci
		{
			get => pci;
	        set => pci = value;
        }

		/// <summary>
		/// Selects all the text on click, so a typed value replaces the old one.
		/// </summary>
		private void txtPCI_Click(object sender, EventArgs e)
		{
			this.txtPCI.SelectAll();
		}

		public string PciPercent
		{
			get => pciPercent;
	        set => pciPercent = value;
        }

		private void txtPCIPercent_Click(object sender, EventArgs e)
		{
			this.txtPCIPercent.SelectAll();
		}

		public string PciPercentSlow
		{
			get => pciPercentSlow;
	        set => pciPercentSlow = value;
        }

		private void txtPCIPercentSlow_Click(object sender, EventArgs e)
		{
			this.txtPCIPercentSlow.SelectAll();
		}

		/// <summary>
		/// Caches non-zero entries in Pci and clamps values above CommonValue.maxValue, whereas the
		/// scale boxes clamp to maxScaleValue. Writing the maximum back into Text raises this
		/// handler again, which then caches the maximum.
		/// </summary>
		private void txtPCI_TextChanged(object sender, EventArgs e)
		{
			if (txtPCI.Text != "" && int.Parse(txtPCI.Text) != 0)
			{
				Pci = txtPCI.Text;
			}

			if (txtPCI.Text != "")
			{
				if (int.Parse(txtPCI.Text) > CommonValue.maxValue)
				{
					txtPCI.Text = CommonValue.maxValue.ToString();
				}
			}
		}

		/// <summary>
		/// Same caching and clamping as txtPCI, stored in PciPercent.
		/// </summary>
		private void txtPCIPercent_TextChanged(object sender, EventArgs e)
		{
			if (txtPCIPercent.Text != "" && int.Parse(txtPCIPercent.Text) != 0)
			{
				PciPercent = txtPCIPercent.Text;
			}

			if (txtPCIPercent.Text != "")
			{
				if (int.Parse(txtPCIPercent.Text) > CommonValue.maxValue)
				{
					txtPCIPercent.Text = CommonValue.maxValue.ToString();
				}
			}
		}

		/// <summary>
		/// Same caching and clamping as txtPCI, stored in PciPercentSlow.
		/// </summary>
		private void txtPCIPercentSlow_TextChanged(object sender, EventArgs e)
		{
			if (txtPCIPercentSlow.Text != "" && int.Parse(txtPCIPercentSlow.Text) != 0)
			{
				PciPercentSlow = txtPCIPercentSlow.Text;
			}

			if (txtPCIPercentSlow.Text != "")
			{
				if (int.Parse(txtPCIPercentSlow.Text) > CommonValue.maxValue)
				{
					txtPCIPercentSlow.Text = CommonValue.maxValue.ToString();
				}
			}
		}

		/// <summary>
		/// Hands the box and its cached text to CommonAction.textboxLeave. saveDataToObject also
		/// calls it, with null arguments.
		/// </summary>
		private void txtPCI_Leave(object sender, EventArgs e)
		{
			CommonAction.textboxLeave(txtPCI, Pci);
		}

		private void txtPCIPercent_Leave(object sender, EventArgs e)
		{
			CommonAction.textboxLeave(txtPCIPercent, PciPercent);
		}

		private void txtPCIPercentSlow_Leave(object sender, EventArgs e)
		{
			CommonAction.textboxLeave(txtPCIPercentSlow, PciPercentSlow);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the components container only on explicit disposal. The base disposal runs
			// in both cases.
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new Penguin.Controls.CustomGroupBox();
			this.pnAdvanceSetting = new System.Windows.Forms.Panel();
			this.chkAdvanceSetting = new Penguin.Controls.CustomCheckbox();
			this.cbbPCIPercentSlowLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbPCIPercentLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbPCILineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbPCIPercentSlow = new System.Windows.Forms.ComboBox();
			this.cbPCIPercent = new System.Windows.Forms.ComboBox();
			this.cbPCI = new System.Windows.Forms.ComboBox();
			this.colorPCIPercentSlow = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.colorPCIPercent = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.colorPCI = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.txtPCIPercentSlow = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.txtPCIPercent = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.txtPCI = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.cbxPCIPercentSlow = new Penguin.Controls.CustomCheckbox();
			this.cbxPCIPercent = new Penguin.Controls.CustomCheckbox();
			this.cbxPCI = new Penguin.Controls.CustomCheckbox();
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
			this.groupBox1.Controls.Add(this.cbbPCIPercentSlowLineWidth);
			this.groupBox1.Controls.Add(this.cbbPCIPercentLineWidth);
			this.groupBox1.Controls.Add(this.cbbPCILineWidth);
			this.groupBox1.Controls.Add(this.cbPCIPercentSlow);
			this.groupBox1.Controls.Add(this.cbPCIPercent);
			this.groupBox1.Controls.Add(this.cbPCI);
			this.groupBox1.Controls.Add(this.colorPCIPercentSlow);
			this.groupBox1.Controls.Add(this.colorPCIPercent);
			this.groupBox1.Controls.Add(this.colorPCI);
			this.groupBox1.Controls.Add(this.txtPCIPercentSlow);
			this.groupBox1.Controls.Add(this.txtPCIPercent);
			this.groupBox1.Controls.Add(this.txtPCI);
			this.groupBox1.Controls.Add(this.cbxPCIPercentSlow);
			this.groupBox1.Controls.Add(this.cbxPCIPercent);
			this.groupBox1.Controls.Add(this.cbxPCI);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.ForeColor = System.Drawing.Color.White;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(420, 235);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Psychological Line";
			this.groupBox1.TextColor = System.Drawing.Color.White;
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
			this.chkAdvanceSetting.Text = "advanceSetting";
			this.chkAdvanceSetting.UseVisualStyleBackColor = true;
			// 
			// cbbPCIPercentSlowLineWidth
			// 
			this.cbbPCIPercentSlowLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbPCIPercentSlowLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbPCIPercentSlowLineWidth.DropDownWidth = 83;
			this.cbbPCIPercentSlowLineWidth.FormattingEnabled = true;
			this.cbbPCIPercentSlowLineWidth.Location = new System.Drawing.Point(329, 57);
			this.cbbPCIPercentSlowLineWidth.Name = "cbbPCIPercentSlowLineWidth";
			this.cbbPCIPercentSlowLineWidth.Size = new System.Drawing.Size(83, 21);
			// 
			// cbbPCIPercentLineWidth
			// 
			this.cbbPCIPercentLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbPCIPercentLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbPCIPercentLineWidth.DropDownWidth = 83;
			this.cbbPCIPercentLineWidth.FormattingEnabled = true;
			this.cbbPCIPercentLineWidth.Location = new System.Drawing.Point(329, 36);
			this.cbbPCIPercentLineWidth.Name = "cbbPCIPercentLineWidth";
			this.cbbPCIPercentLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbPCIPercentLineWidth.TabIndex = 9;
			// 
			// cbbPCILineWidth
			// 
			this.cbbPCILineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbPCILineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbPCILineWidth.DropDownWidth = 83;
			this.cbbPCILineWidth.FormattingEnabled = true;
			this.cbbPCILineWidth.Location = new System.Drawing.Point(329, 14);
			this.cbbPCILineWidth.Name = "cbbPCILineWidth";
			this.cbbPCILineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbPCILineWidth.TabIndex = 9;
			// 
			// cbPCIPercentSlow
			// 
			this.cbPCIPercentSlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPCIPercentSlow.FormattingEnabled = true;
			this.cbPCIPercentSlow.Location = new System.Drawing.Point(245, 57);
			this.cbPCIPercentSlow.Name = "cbPCIPercentSlow";
			this.cbPCIPercentSlow.Size = new System.Drawing.Size(83, 24);
			this.cbPCIPercentSlow.TabIndex = 8;
			// 
			// cbPCIPercent
			// 
			this.cbPCIPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPCIPercent.FormattingEnabled = true;
			this.cbPCIPercent.Location = new System.Drawing.Point(245, 36);
			this.cbPCIPercent.Name = "cbPCIPercent";
			this.cbPCIPercent.Size = new System.Drawing.Size(83, 24);
			this.cbPCIPercent.TabIndex = 5;
			// 
			// cbPCI
			// 
			this.cbPCI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPCI.FormattingEnabled = true;
			this.cbPCI.Location = new System.Drawing.Point(245, 14);
			this.cbPCI.Name = "cbPCI";
			this.cbPCI.Size = new System.Drawing.Size(83, 24);
			this.cbPCI.TabIndex = 2;
			// 
			// colorPCIPercentSlow
			// 
			this.colorPCIPercentSlow.BackColor = System.Drawing.Color.Black;
			this.colorPCIPercentSlow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.colorPCIPercentSlow.Location = new System.Drawing.Point(221, 59);
			this.colorPCIPercentSlow.Name = "colorPCIPercentSlow";
			this.colorPCIPercentSlow.Size = new System.Drawing.Size(18, 18);
			this.colorPCIPercentSlow.TabIndex = 2;
			// 
			// colorPCIPercent
			// 
			this.colorPCIPercent.BackColor = System.Drawing.Color.Black;
			this.colorPCIPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.colorPCIPercent.Location = new System.Drawing.Point(221, 37);
			this.colorPCIPercent.Name = "colorPCIPercent";
			this.colorPCIPercent.Size = new System.Drawing.Size(18, 18);
			this.colorPCIPercent.TabIndex = 2;
			// 
			// colorPCI
			// 
			this.colorPCI.BackColor = System.Drawing.Color.Black;
			this.colorPCI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.colorPCI.Location = new System.Drawing.Point(221, 15);
			this.colorPCI.Name = "colorPCI";
			this.colorPCI.Size = new System.Drawing.Size(18, 18);
			this.colorPCI.TabIndex = 2;
			// 
			// txtPCIPercentSlow
			// 
			this.txtPCIPercentSlow.Location = new System.Drawing.Point(145, 59);
			this.txtPCIPercentSlow.MaxLength = 3;
			this.txtPCIPercentSlow.Name = "txtPCIPercentSlow";
			this.txtPCIPercentSlow.Size = new System.Drawing.Size(70, 22);
			this.txtPCIPercentSlow.TabIndex = 7;
			this.txtPCIPercentSlow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPCIPercentSlow.TextChanged += new System.EventHandler(this.txtPCIPercentSlow_TextChanged);
			this.txtPCIPercentSlow.Click += new System.EventHandler(this.txtPCIPercentSlow_Click);
			this.txtPCIPercentSlow.Leave += new System.EventHandler(this.txtPCIPercentSlow_Leave);
			this.txtPCIPercentSlow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPCIPercentSlow_KeyPress);
			// 
			// txtPCIPercent
			// 
			this.txtPCIPercent.Location = new System.Drawing.Point(145, 37);
			this.txtPCIPercent.MaxLength = 3;
			this.txtPCIPercent.Name = "txtPCIPercent";
			this.txtPCIPercent.Size = new System.Drawing.Size(70, 22);
			this.txtPCIPercent.TabIndex = 4;
			this.txtPCIPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPCIPercent.TextChanged += new System.EventHandler(this.txtPCIPercent_TextChanged);
			this.txtPCIPercent.Click += new System.EventHandler(this.txtPCIPercent_Click);
			this.txtPCIPercent.Leave += new System.EventHandler(this.txtPCIPercent_Leave);
			this.txtPCIPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPCIPercentSlow_KeyPress);
			// 
			// txtPCI
			// 
			this.txtPCI.Location = new System.Drawing.Point(145, 15);
			this.txtPCI.MaxLength = 3;
			this.txtPCI.Name = "txtPCI";
			this.txtPCI.Size = new System.Drawing.Size(70, 22);
			this.txtPCI.TabIndex = 1;
			this.txtPCI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPCI.TextChanged += new System.EventHandler(this.txtPCI_TextChanged);
			this.txtPCI.Click += new System.EventHandler(this.txtPCI_Click);
			this.txtPCI.Leave += new System.EventHandler(this.txtPCI_Leave);
			this.txtPCI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPCIPercentSlow_KeyPress);
			// 
			// cbxPCIPercentSlow
			// 
			this.cbxPCIPercentSlow.AutoSize = true;
			this.cbxPCIPercentSlow.ForeColor = System.Drawing.Color.White;
			this.cbxPCIPercentSlow.Location = new System.Drawing.Point(39, 60);
			this.cbxPCIPercentSlow.Name = "cbxPCIPercentSlow";
			this.cbxPCIPercentSlow.Size = new System.Drawing.Size(88, 21);
			this.cbxPCIPercentSlow.TabIndex = 6;
			this.cbxPCIPercentSlow.Text = "PCI_PERCENT_SLOW";
			this.cbxPCIPercentSlow.UseVisualStyleBackColor = true;
			// 
			// cbxPCIPercent
			// 
			this.cbxPCIPercent.AutoSize = true;
			this.cbxPCIPercent.ForeColor = System.Drawing.Color.White;
			this.cbxPCIPercent.Location = new System.Drawing.Point(39, 38);
			this.cbxPCIPercent.Name = "cbxPCIPercent";
			this.cbxPCIPercent.Size = new System.Drawing.Size(88, 21);
			this.cbxPCIPercent.TabIndex = 3;
			this.cbxPCIPercent.Text = "PCI_PERCENT";
			this.cbxPCIPercent.UseVisualStyleBackColor = true;
			// 
			// cbxPCI
			// 
			this.cbxPCI.AutoSize = true;
			this.cbxPCI.ForeColor = System.Drawing.Color.White;
			this.cbxPCI.Location = new System.Drawing.Point(39, 16);
			this.cbxPCI.Name = "cbxPCI";
			this.cbxPCI.Size = new System.Drawing.Size(88, 21);
			this.cbxPCI.TabIndex = 0;
			this.cbxPCI.Text = "TreadEnvelope";
			this.cbxPCI.UseVisualStyleBackColor = true;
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
			this.txtScale5thLine.MaxLength = 3;
			this.txtScale5thLine.Name = "txtScale5thLine";
			this.txtScale5thLine.Size = new System.Drawing.Size(70, 22);
			this.txtScale5thLine.TabIndex = 20;
			this.txtScale5thLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtScale4thLine
			// 
			this.txtScale4thLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtScale4thLine.Location = new System.Drawing.Point(142, 67);
			this.txtScale4thLine.MaxLength = 3;
			this.txtScale4thLine.Name = "txtScale4thLine";
			this.txtScale4thLine.Size = new System.Drawing.Size(70, 22);
			this.txtScale4thLine.TabIndex = 20;
			this.txtScale4thLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtScale3rdLine
			// 
			this.txtScale3rdLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtScale3rdLine.Location = new System.Drawing.Point(142, 45);
			this.txtScale3rdLine.MaxLength = 3;
			this.txtScale3rdLine.Name = "txtScale3rdLine";
			this.txtScale3rdLine.Size = new System.Drawing.Size(70, 22);
			this.txtScale3rdLine.TabIndex = 20;
			this.txtScale3rdLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtScale2ndLine
			// 
			this.txtScale2ndLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtScale2ndLine.Location = new System.Drawing.Point(142, 23);
			this.txtScale2ndLine.MaxLength = 3;
			this.txtScale2ndLine.Name = "txtScale2ndLine";
			this.txtScale2ndLine.Size = new System.Drawing.Size(70, 22);
			this.txtScale2ndLine.TabIndex = 17;
			this.txtScale2ndLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtScale1stLine
			// 
			this.txtScale1stLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtScale1stLine.Location = new System.Drawing.Point(142, 1);
			this.txtScale1stLine.MaxLength = 3;
			this.txtScale1stLine.Name = "txtScale1stLine";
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
			this.chkScale5thLine.Text = "advanceSetting";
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
			this.chkScale4thLine.Text = "advanceSetting";
			this.chkScale4thLine.UseVisualStyleBackColor = true;
			// 
			// chkScale3rdLine
			// 
			this.chkScale3rdLine.AutoSize = true;
			this.chkScale3rdLine.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.chkScale3rdLine.ForeColor = System.Drawing.Color.White;
			this.chkScale3rdLine.Location = new System.Drawing.Point(36, 47);
			this.chkScale3rdLine.Name = "chkScale3rdLine";
			this.chkScale3rdLine.Size = new System.Drawing.Size(91, 21);
			this.chkScale3rdLine.TabIndex = 19;
			this.chkScale3rdLine.Text = "advanceSetting";
			this.chkScale3rdLine.UseVisualStyleBackColor = true;
			// 
			// chkScale2ndLine
			// 
			this.chkScale2ndLine.AutoSize = true;
			this.chkScale2ndLine.DisableForeColor = System.Drawing.Color.Empty;
			this.chkScale2ndLine.ForeColor = System.Drawing.Color.White;
			this.chkScale2ndLine.Location = new System.Drawing.Point(36, 25);
			this.chkScale2ndLine.Name = "chkScale2ndLine";
			this.chkScale2ndLine.Size = new System.Drawing.Size(88, 21);
			this.chkScale2ndLine.TabIndex = 16;
			this.chkScale2ndLine.Text = "RelativeStr";
			this.chkScale2ndLine.UseVisualStyleBackColor = true;
			// 
			// chkScale1stLine
			// 
			this.chkScale1stLine.AutoSize = true;
			this.chkScale1stLine.DisableForeColor = System.Drawing.Color.Empty;
			this.chkScale1stLine.ForeColor = System.Drawing.Color.White;
			this.chkScale1stLine.Location = new System.Drawing.Point(36, 3);
			this.chkScale1stLine.Name = "chkScale1stLine";
			this.chkScale1stLine.Size = new System.Drawing.Size(87, 21);
			this.chkScale1stLine.TabIndex = 10;
			this.chkScale1stLine.Text = "PriceRange";
			this.chkScale1stLine.UseVisualStyleBackColor = true;
			// 
			// ChartPsychological
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.groupBox1);
			this.Name = "ChartPsychological";
			this.Size = new System.Drawing.Size(420, 225);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pnAdvanceSetting.ResumeLayout(false);
			this.pnAdvanceSetting.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
