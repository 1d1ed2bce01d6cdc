/*
 * Edits the display settings of a chart line set: a standard line and three deviation lines (A, B,
 * C), each with an on/off box, a numeric parameter, a colour, a line style and a line width, plus
 * fill and convergence toggles and an optional shift value. loadDataFromObject copies a
 * cChartBollingerBands into the controls and saveDataToObject copies them back. The style and
 * width combos get their items only in ApplyLanguage, so a load before it would set indexes on
 * empty lists. Each numeric box's TextChanged, KeyPress and Leave handlers share its last accepted
 * text, held in a field or, for the shift box, in Tag, which they use to revert bad input and
 * refill empty boxes.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace Penguin.Controls.Chart
{
    public partial class ChartBollingerBands : VirtualChartControl
    {
        public ChartBollingerBands()
        {
            this.InitializeComponent();
            chkAdvanceSetting.CheckedChanged += new EventHandler(this.ChkAdvanceSetting_CheckedChanged);
            // Runs the handler once by hand: the box starts unchecked, so the shift panel is
            // hidden and the height is set to 220 before any data is loaded.
            ChkAdvanceSetting_CheckedChanged(null, null);

            // These handlers tie each line-width combo to its style combo; they also run when
            // loadDataFromObject changes a SelectedIndex.
            cbStandardLine.SelectedIndexChanged += new EventHandler(CbStandardLine_SelectedIndexChanged);
            cbDeviationA.SelectedIndexChanged += new EventHandler(CbDeviationA_SelectedIndexChanged);
            cbDeviationB.SelectedIndexChanged += new EventHandler(CbDeviationB_SelectedIndexChanged);
            cbDeviationC.SelectedIndexChanged += new EventHandler(CbDeviationC_SelectedIndexChanged);
        }

        /// <summary>
        /// Enables the width picker only for style indexes 0 to 2 of the six styles; indexes 3 to 5
        /// disable it. An empty selection (-1) also counts as below 3 and leaves it enabled.
        /// </summary>
        private void CbDeviationC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDeviationC.SelectedIndex < 3)
            {
                cbbDeviationCLineWidth.Enabled = true;
            }
            else
            {
                cbbDeviationCLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as for line C: a style index below 3 enables the width combo for line B.
        /// </summary>
        private void CbDeviationB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDeviationB.SelectedIndex < 3)
            {
                cbbDeviationBLineWidth.Enabled = true;
            }
            else
            {
                cbbDeviationBLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule for line A: index 0 to 2 enables its width combo, 3 to 5 disables it.
        /// </summary>
        private void CbDeviationA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDeviationA.SelectedIndex < 3)
            {
                cbbDeviationALineWidth.Enabled = true;
            }
            else
            {
                cbbDeviationALineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule for the standard line: index 0 to 2 enables its width combo, 3 to 5 disables
        /// it.
        /// </summary>
        private void CbStandardLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbStandardLine.SelectedIndex < 3)
            {
                cbbStandardLineWidth.Enabled = true;
            }
            else
            {
                cbbStandardLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Shows or hides the shift panel and resizes the control: checked gives 235 pixels,
        /// unchecked 220. The panel sits at y 203 with height 25, so it needs the taller group box
        /// to fit.
        /// </summary>
        private void ChkAdvanceSetting_CheckedChanged(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // SuspendDrawing and ResumeDrawing are called as a pair around the changes; an early
            // exit between them would leave the pair unbalanced.
            ControlBase.SuspendDrawing(customGroupBox1);
            if (chkAdvanceSetting.Checked)
            {
                pnAdvanceSetting.Visible = true;
                this.Height = 235;
            }
            else
            {
                pnAdvanceSetting.Visible = false;
                this.Height = 220;
            }
            // Keeps the group box 5 pixels shorter than the control, e.g. 235 gives 230 and 220
            // gives 215.
            customGroupBox1.Height = this.Height - 5;
            ControlBase.ResumeDrawing(customGroupBox1);
            this.ResumeLayout(true);
            this.Refresh();
        }

        /// <summary>
        /// Resource lookup for every caption and combo entry set in ApplyLanguage; each GetString
        /// passes the requested culture.
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(Languages.HRSFX032002));
        /// <summary>
        /// Each call replaces the style and width lists of each combo and keeps the selected index.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            // Only the advanced checkbox, the shift checkbox and the shift label get the theme
            // font here.
            this.chkAdvanceSetting.Font = Penguin.AppCode.ThemeManager.GetInstance().Font;
            this.chkUseShift.Font = Penguin.AppCode.ThemeManager.GetInstance().Font;
            this.lblShift.Font = Penguin.AppCode.ThemeManager.GetInstance().Font;

            this.customGroupBox1.Text = rm.GetString("HRSFX032002_00001", info);
            this.cbxStandardLine.Text = rm.GetString("HRSFX032002_00005", info);
            this.cbxDeviationA.Text = rm.GetString("HRSFX032002_00014", info);
            this.cbxDeviationB.Text = rm.GetString("HRSFX032002_00020", info);
            this.cbxDeviationC.Text = rm.GetString("HRSFX032002_00026", info);
            this.cbxConvergence.Text = rm.GetString("HRSFX032002_00031", info);
            this.cbxDeviationAFill.Text = rm.GetString("HRSFX032002_00032", info);
            this.cbxDeviationBFill.Text = rm.GetString("HRSFX032002_00038", info);
            this.cbxDeviationCFill.Text = rm.GetString("HRSFX032002_00039", info);

            // The four style combos get the same six captions, so a style index means the same
            // thing on every line and the index-below-3 rule in the SelectedIndexChanged handlers
            // applies to all of them.
            ReplaceItems(cbStandardLine, new object[]
            {
                rm.GetString("HRSFX032002_00044", info),
                rm.GetString("HRSFX032002_00045", info),
                rm.GetString("HRSFX032002_00046", info),
                rm.GetString("HRSFX032002_00047", info),
                rm.GetString("HRSFX032002_00048", info),
                rm.GetString("HRSFX032002_00049", info)
            });
            ReplaceItems(cbDeviationA, new object[]
            {
                rm.GetString("HRSFX032002_00044", info),
                rm.GetString("HRSFX032002_00045", info),
                rm.GetString("HRSFX032002_00046", info),
                rm.GetString("HRSFX032002_00047", info),
                rm.GetString("HRSFX032002_00048", info),
                rm.GetString("HRSFX032002_00049", info)
            });
            ReplaceItems(cbDeviationB, new object[]
            {
                rm.GetString("HRSFX032002_00044", info),
                rm.GetString("HRSFX032002_00045", info),
                rm.GetString("HRSFX032002_00046", info),
                rm.GetString("HRSFX032002_00047", info),
                rm.GetString("HRSFX032002_00048", info),
                rm.GetString("HRSFX032002_00049", info)
            });
            ReplaceItems(cbDeviationC, new object[]
            {
                rm.GetString("HRSFX032002_00044", info),
                rm.GetString("HRSFX032002_00045", info),
                rm.GetString("HRSFX032002_00046", info),
                rm.GetString("HRSFX032002_00047", info),
                rm.GetString("HRSFX032002_00048", info),
                rm.GetString("HRSFX032002_00049", info)
            });

            chkAdvanceSetting.Text = rm.GetString("HRSFX032002_00069", info);
            chkUseShift.Text = rm.GetString("HRSFX032002_00058", info);
            lblShift.Text = rm.GetString("HRSFX032002_00003", info);

            // Widths 1 to 5 sit at indexes 0 to 4, which is why loading subtracts 1 from a stored
            // width. The same item array is passed to all four width combos.
            LineWidthCombobox.LineWidthComboBoxItem[] wayOfCalculator = new LineWidthCombobox.LineWidthComboBoxItem[]
            {
                new LineWidthCombobox.LineWidthComboBoxItem(1),
                new LineWidthCombobox.LineWidthComboBoxItem(2),
                new LineWidthCombobox.LineWidthComboBoxItem(3),
                new LineWidthCombobox.LineWidthComboBoxItem(4),
                new LineWidthCombobox.LineWidthComboBoxItem(5)
            };

            ReplaceItems(cbbStandardLineWidth, wayOfCalculator);
            ReplaceItems(cbbDeviationALineWidth, wayOfCalculator);
            ReplaceItems(cbbDeviationBLineWidth, wayOfCalculator);
            ReplaceItems(cbbDeviationCLineWidth, wayOfCalculator);
        }

        /// <summary>
        /// Reads colours from the ThemeManager singleton: the back colour for the control, the fore
        /// colour for the group title, every checkbox and the shift label, and the border colour
        /// for the group box.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
            this.customGroupBox1.TextColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxStandardLine.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxDeviationA.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxDeviationB.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.chkAdvanceSetting.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.chkUseShift.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.lblShift.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxConvergence.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxDeviationAFill.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxDeviationBFill.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.customGroupBox1.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().ColorBorder;
            this.cbxDeviationC.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxDeviationCFill.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
        }

        /// <summary>
        /// Copies a saved settings object into the controls. When a value differs, setting Text
        /// fires the matching TextChanged handler, which records it as the last accepted text for
        /// the Leave handlers; changing a style SelectedIndex runs the handler that enables or
        /// disables the width combo; changing chkAdvanceSetting.Checked resizes the control.
        /// </summary>
        public void loadDataFromObject(cChartBollingerBands objSimple)
        {
            this.cbxStandardLine.Checked = objSimple.ToggleStandardLine;
            this.cbxDeviationA.Checked = objSimple.ToggleDeviationA;
            this.cbxDeviationB.Checked = objSimple.ToggleDeviationB;
            this.cbxDeviationC.Checked = objSimple.ToggleDeviationC;
            this.cbxConvergence.Checked = objSimple.ToggleConvergence;
            this.cbxDeviationAFill.Checked = objSimple.ToggleDeviationAFill;
            this.cbxDeviationBFill.Checked = objSimple.ToggleDeviationBFill;
            this.cbxDeviationCFill.Checked = objSimple.ToggleDeviationCFill;
            // The standard line is shown with a plain ToString, the three deviations with
            // CConstant.FormatNumberDisPlayChart.
            this.txtStandardLine.Text = objSimple.ParamStandardLine.ToString();
            this.txtDeviationA.Text = objSimple.ParamDeviationA.ToString(CConstant.FormatNumberDisPlayChart);
            this.txtDeviationB.Text = objSimple.ParamDeviationB.ToString(CConstant.FormatNumberDisPlayChart);
            this.txtDeviationC.Text = objSimple.ParamDeviationC.ToString(CConstant.FormatNumberDisPlayChart);
            this.colorStandardLine.SelectedColor = objSimple.ColorStandardLine;
            this.colorDeviationA.SelectedColor = objSimple.ColorDeviationA;
            this.colorDeviationB.SelectedColor = objSimple.ColorDeviationB;
            this.colorDeviationC.SelectedColor = objSimple.ColorDeviationC;
            this.cbStandardLine.SelectedIndex = objSimple.LineTypeStandardLine;
            this.cbDeviationA.SelectedIndex = objSimple.LineTypeDeviationA;
            this.cbDeviationB.SelectedIndex = objSimple.LineTypeDeviationB;
            this.cbDeviationC.SelectedIndex = objSimple.LineTypeDeviationC;

            // Stored widths run 1 to 5 and list indexes 0 to 4: a stored width of 3 selects index
            // 2.
            this.cbbStandardLineWidth.SelectedIndex = objSimple.LineWidthStandardLine - 1;
            this.cbbDeviationALineWidth.SelectedIndex = objSimple.LineWidthDeviationA - 1;
            this.cbbDeviationBLineWidth.SelectedIndex = objSimple.LineWidthDeviationB - 1;
            this.cbbDeviationCLineWidth.SelectedIndex = objSimple.LineWidthDeviationC - 1;
            this.chkAdvanceSetting.Checked = objSimple.IsDisplayAdvanceSetting;
            this.chkUseShift.Checked = objSimple.IsUseShift;
            // Shift is kept as text; assigning it runs shiftTextBox_TextChanged, which clamps it
            // and stores it in Tag. A stored "0" comes back as "-1".
            this.txtShiftValue.Text = objSimple.ShiftValue;
        }

        /// <summary>
        /// Not set by loadDataFromObject; saveDataToObject copies whatever the owner last assigned
        /// into the settings object.
        /// </summary>
        private bool visibleBollinger;
        public bool VisibleBollinger
        {
            get { return visibleBollinger; }
            set { visibleBollinger = value; }
        }

        public void saveDataToObject(cChartBollingerBands objSimple)
        {
            // Runs the Leave handlers first so an empty box, or one holding "0.", is refilled from
            // its last accepted text before double.Parse reads it below.
            txtStandardLine_Leave(null, null);
            txtDeviationA_Leave(null, null);
            txtDeviationB_Leave(null, null);
            txtDeviationC_Leave(null, null);
            objSimple.ToggleStandardLine = cbxStandardLine.Checked;
            objSimple.ToggleDeviationA = cbxDeviationA.Checked;
            objSimple.ToggleDeviationB = cbxDeviationB.Checked;
            objSimple.ToggleDeviationC = cbxDeviationC.Checked;
            objSimple.ToggleConvergence = cbxConvergence.Checked;
            objSimple.ToggleDeviationAFill = cbxDeviationAFill.Checked;
            objSimple.ToggleDeviationBFill = cbxDeviationBFill.Checked;
            objSimple.ToggleDeviationCFill = cbxDeviationCFill.Checked;
            objSimple.ParamStandardLine = double.Parse(txtStandardLine.Text);
            objSimple.ParamDeviationA = double.Parse(txtDeviationA.Text);
            objSimple.ParamDeviationB = double.Parse(txtDeviationB.Text);
            objSimple.ParamDeviationC = double.Parse(txtDeviationC.Text);
            // Colours are read from each colour panel's BackColor property.
            objSimple.ColorStandardLine = colorStandardLine.BackColor;
            objSimple.ColorDeviationA = colorDeviationA.BackColor;
            objSimple.ColorDeviationB = colorDeviationB.BackColor;
            objSimple.ColorDeviationC = colorDeviationC.BackColor;
            objSimple.LineTypeStandardLine = cbStandardLine.SelectedIndex;
            objSimple.LineTypeDeviationA = cbDeviationA.SelectedIndex;
            objSimple.LineTypeDeviationB = cbDeviationB.SelectedIndex;
            objSimple.LineTypeDeviationC = cbDeviationC.SelectedIndex;

            // Widths come from the selected item's LineWidth rather than its index, so index 2
            // saves 3.
            objSimple.LineWidthStandardLine = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbStandardLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthDeviationA = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationALineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthDeviationB = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationBLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthDeviationC = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationCLineWidth.SelectedItem).LineWidth;

            objSimple.VisibleBollinger = this.VisibleBollinger;

            objSimple.IsDisplayAdvanceSetting = chkAdvanceSetting.Checked;
            objSimple.IsUseShift = chkUseShift.Checked;
            // Round-trips the shift text through int.Parse to normalise it, so "-007" is saved as
            // "-7"; an empty box saves "0".
            if (!string.IsNullOrEmpty(txtShiftValue.Text))
            {
                objSimple.ShiftValue = int.Parse(txtShiftValue.Text).ToString();
            }
            else
            {
                objSimple.ShiftValue = "0";
            }
        }

        /// <summary>
        /// Last whole, non-zero period accepted by txtStandardLine; read back when its text is
        /// rejected or when it is left empty or zero.
        /// </summary>
        private string tempTxtStandardLine;
        private void txtStandardLine_TextChanged(object sender, EventArgs e)
        {
            // A lone minus sign, which KeyPress does not let the user type, is replaced by 1.
            if ((sender as TextBox).Text == "-")
            {
                (sender as TextBox).Text = "1";
            }
            // Text that is not a whole number, such as pasted text, brings back the last period.
            int value;
            if (txtStandardLine.Text != "" && !int.TryParse(txtStandardLine.Text, out value))
            {
                txtStandardLine.Text = TempTxtStandardLine;
                return;
            }
            // Zero is not stored as the fallback, so a typed 0 stays on screen until Leave
            // restores the last period.
            if (txtStandardLine.Text != "" && int.Parse(txtStandardLine.Text) != 0)
            {
                TempTxtStandardLine = txtStandardLine.Text;
            }
            // Values above CommonValue.maxValue are clamped; assigning Text re-enters this
            // handler, which then stores the clamped value as the fallback.
            if (txtStandardLine.Text != "" && int.Parse(txtStandardLine.Text) > CommonValue.maxValue)
            {
                txtStandardLine.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Last accepted text of the A box; TextChanged reads it to revert input, and Leave reads
        /// it to refill an empty box or "0.".
        /// </summary>
        private string temptxtDeviationA;
        private void txtDeviationA_TextChanged(object sender, EventArgs e)
        {
            // A lone minus becomes 0.1 here and for C, while B uses 2.0.
            if ((sender as TextBox).Text == "-")
            {
                (sender as TextBox).Text = "0.1";
            }
            // Text that is not a number, such as pasted text, brings back the last accepted value.
            double value;
            // A lone "." is let through as a number still being typed.
            if (txtDeviationA.Text != "" && txtDeviationA.Text != "." && !double.TryParse(txtDeviationA.Text, out value))
            {
                txtDeviationA.Text = TemptxtDeviationA;
                return;
            }
            // More than two digits after the point reverts to the last value and moves the caret
            // to the end: typing 4 into 1.23 gives 1.234, which falls back to 1.23.
            if (txtDeviationA.Text != "" && txtDeviationA.Text.Contains(".") == true && txtDeviationA.Text.Split(new char[] { '.' })[1].Length > 2)
            {
                txtDeviationA.Text = TemptxtDeviationA;
                txtDeviationA.SelectionStart = txtDeviationA.TextLength;
            }
            // The fallback is updated only for text other than empty and ".", so a lone point
            // cannot become the restored value.
            if (txtDeviationA.Text != "" && txtDeviationA.Text != ".")
            {
                TemptxtDeviationA = txtDeviationA.Text;
            }
            // Values above 100 are clamped to 100; text beginning with "." is skipped here, so a
            // lone "." is not parsed.
            if ((txtDeviationA.Text.StartsWith(".")) == false && txtDeviationA.Text != "" && double.Parse(txtDeviationA.Text) > 100)
            {
                txtDeviationA.Text = "100";
            }
        }

        /// <summary>
        /// Last accepted text of the B box, kept the same way as for A.
        /// </summary>
        private string temptxtDeviationB;
        private void txtDeviationB_TextChanged(object sender, EventArgs e)
        {
            // B differs from A only in the text put in place of a lone minus sign, 2.0.
            if ((sender as TextBox).Text == "-")
            {
                (sender as TextBox).Text = "2.0";
            }
            double value;
            if (txtDeviationB.Text != "" && txtDeviationB.Text != "." && !double.TryParse(txtDeviationB.Text, out value))
            {
                txtDeviationB.Text = TemptxtDeviationB;
                return;
            }
            if (txtDeviationB.Text != "" && txtDeviationB.Text.Contains(".") == true && txtDeviationB.Text.Split(new char[] { '.' })[1].Length > 2)
            {
                txtDeviationB.Text = TemptxtDeviationB;
                txtDeviationB.SelectionStart = txtDeviationB.TextLength;
            }
            if (txtDeviationB.Text != "" && txtDeviationB.Text != ".")
            {
                TemptxtDeviationB = txtDeviationB.Text;
            }
            if ((txtDeviationB.Text.StartsWith(".")) == false && txtDeviationB.Text != "" && double.Parse(txtDeviationB.Text) > 100)
            {
                txtDeviationB.Text = "100";
            }
        }

        /// <summary>
        /// Matches the designer's MaxLength of 4 for the shift box; one more character is allowed
        /// while the text holds a minus sign.
        /// </summary>
        private const int SHIFT_TEXTBOX_MAXLENGTH = 4;
        /// <summary>
        /// Validates the shift box as it changes and keeps its last good text in Tag instead of a
        /// field. Empty text is left for Leave, which puts the Tag value back.
        /// </summary>
        private void shiftTextBox_TextChanged(object sender, EventArgs e)
        {
            string inputValue = (sender as TextBox).Text;
            if (string.IsNullOrEmpty(inputValue))
            {
                return;
            }
            // A lone "-" is kept as the start of a negative number and only sets the fallback to
            // "-1", which Leave restores if nothing else is typed.
            if (inputValue != "-")
            {
                TextBox txtBox = sender as TextBox;

                // Raises the limit to 5 when a '-' appears so four digits still fit after the
                // sign, e.g. "-1234", and drops it back to 4 once the sign is gone.
                if (txtBox.MaxLength == SHIFT_TEXTBOX_MAXLENGTH && txtBox.Text.Contains("-"))
                {
                    txtBox.MaxLength = 5;
                }
                else if (txtBox.Text.Contains("-") == false && txtBox.MaxLength != SHIFT_TEXTBOX_MAXLENGTH)
                {
                    txtBox.MaxLength = SHIFT_TEXTBOX_MAXLENGTH;
                }

                double res;
                if (double.TryParse(txtBox.Text, out res))
                {
                    // Zero is not accepted as a shift: "0" or "-0" becomes "-1" with the caret
                    // placed after it.
                    if (res == 0)
                    {
                        txtBox.Text = "-1";
                        txtBox.SelectionStart = txtBox.Text.Length;
                    }
                    else if (res > CommonValue.maxValue)
                    {
                        // Out-of-range values are clamped to CommonValue.maxValue or
                        // CommonValue.minValue; the new Text re-enters this handler, which stores
                        // it in Tag.
                        txtBox.Text = CommonValue.maxValue.ToString();
                    }
                    else if (res < CommonValue.minValue)
                    {
                        txtBox.Text = CommonValue.minValue.ToString();
                    }
                    else
                    {
                        int index = txtBox.Text.Length;
                        int _selectionStart = txtBox.SelectionStart;
                        if (txtBox.Text.Length == index + 1)
                        {
                            txtBox.SelectionStart = _selectionStart + 1;
                        }
                        else
                        {
                            txtBox.SelectionStart = _selectionStart;
                        }
                    }
                    // Any text that parses is recorded in Tag as the fallback, including values
                    // that were just replaced or clamped.
                    txtBox.Tag = txtBox.Text;
                }
                else
                {
                    // Text that does not parse, such as "1-2", reverts to the last good value in
                    // Tag.
                    txtBox.Text = txtBox.Tag as string;
                }
            }
            else
            {
                (sender as TextBox).Tag = "-1";
            }
        }

        /// <summary>
        /// On leaving, text that is not a whole number, such as an empty box or a lone "-", is
        /// replaced by the Tag value; a valid number is rewritten in its plain form, e.g. "-007"
        /// becomes "-7".
        /// </summary>
        private void shiftTextBox_Leave(object sender, EventArgs e)
        {
            TextBox shiftTxtBox = sender as TextBox;
            if (shiftTxtBox == null)
            {
                return;
            }
            int result = 0;
            if (int.TryParse(shiftTxtBox.Text, out result) == false)
            {
                shiftTxtBox.Text = shiftTxtBox.Tag as string;

            }
            else
            {
                shiftTxtBox.Text = result.ToString();
            }
        }

        /// <summary>
        /// Lets through control keys, digits and '-', and drops every other character. Where the
        /// '-' lands is not checked here; TextChanged reverts any text that does not parse.
        /// </summary>
        private void shiftTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) == false)
            {
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {

                }
                else
                {
                    if (e.KeyChar == '-')
                    {

                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only digits and control keys reach the standard line box, so no sign or decimal point
        /// can be typed.
        /// </summary>
        private void txtStandardLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) == false && char.IsDigit(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows digits, control keys and a single '.'. A second '.' is blocked unless the whole
        /// text is selected, in which case typing it replaces the entire value.
        /// </summary>
        private void txtDeviationA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) == false && char.IsDigit(e.KeyChar) == false && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                if ((sender as TextBox).SelectedText == (sender as TextBox).Text)
                {

                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void txtDeviationB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) == false && char.IsDigit(e.KeyChar) == false && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                if ((sender as TextBox).SelectedText == (sender as TextBox).Text)
                {

                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Refills the standard line box from its last accepted period when it is left empty, and
        /// again if it holds 0; saveDataToObject also calls this before parsing.
        /// </summary>
        private void txtStandardLine_Leave(object sender, EventArgs e)
        {
            if (txtStandardLine.Text == "")
            {
                txtStandardLine.Text = TempTxtStandardLine;
            }
            if (int.Parse(txtStandardLine.Text) == 0)
            {
                txtStandardLine.Text = TempTxtStandardLine;
            }
        }

        /// <summary>
        /// Only an empty box or "0." is refilled on leaving, from the last accepted A value
        /// reformatted with CConstant.FormatNumberDisPlayChart2; B uses FormatNumberDisPlayChart3
        /// and C uses FormatNumberDisPlayChart5.
        /// </summary>
        private void txtDeviationA_Leave(object sender, EventArgs e)
        {
            if (txtDeviationA.Text == "" || txtDeviationA.Text == "0.")
            {
                double mm = double.Parse(TemptxtDeviationA);
                txtDeviationA.Text = mm.ToString(CConstant.FormatNumberDisPlayChart2);
            }
        }

        private void txtDeviationB_Leave(object sender, EventArgs e)
        {
            if (txtDeviationB.Text == "" || txtDeviationB.Text == "0.")
            {
                double mm = double.Parse(TemptxtDeviationB);
                txtDeviationB.Text = mm.ToString(CConstant.FormatNumberDisPlayChart3);
            }
        }

        private void txtDeviationC_Leave(object sender, EventArgs e)
        {
            if (txtDeviationC.Text == "" || txtDeviationC.Text == "0.")
            {
                double mm = double.Parse(TemptxtDeviationC);
                txtDeviationC.Text = mm.ToString(CConstant.FormatNumberDisPlayChart5);
            }
        }

        /// <summary>
        /// Public access to the last accepted standard-line period; the handlers read and write it
        /// through this property.
        /// </summary>
        public string TempTxtStandardLine
        {
            get { return tempTxtStandardLine; }
            set { tempTxtStandardLine = value; }
        }

        /// <summary>
        /// Public access to the last accepted A value used by the A box's revert and refill.
        /// </summary>
        public string TemptxtDeviationA
        {
            get { return temptxtDeviationA; }
            set { temptxtDeviationA = value; }
        }

        /// <summary>
        /// Public access to the last accepted B value used by the B box's revert and refill.
        /// </summary>
        public string TemptxtDeviationB
        {
            get { return temptxtDeviationB; }
            set { temptxtDeviationB = value; }
        }

        /// <summary>
        /// Last accepted text of the C box, read by its TextChanged revert and its Leave refill.
        /// </summary>
        private string temptxtDeviationC;
        public string TemptxtDeviationC
        {
            get { return temptxtDeviationC; }
            set { temptxtDeviationC = value; }
        }

        /// <summary>
        /// Selects all text on click so the next keystroke replaces the value; in the deviation
        /// boxes a full selection is also what lets a '.' through when one is already present.
        /// </summary>
        private void txtStandardLine_Click(object sender, EventArgs e)
        {
            this.txtStandardLine.SelectAll();
        }

        private void txtDeviationA_Click(object sender, EventArgs e)
        {
            this.txtDeviationA.SelectAll();
        }

        private void txtDeviationB_Click(object sender, EventArgs e)
        {
            this.txtDeviationB.SelectAll();
        }

        /// <summary>
        /// Same filter as the A and B boxes: digits, control keys and one '.'.
        /// </summary>
        private void txtDeviationC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) == false && char.IsDigit(e.KeyChar) == false && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                if ((sender as TextBox).SelectedText == (sender as TextBox).Text)
                {

                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same rules as the A box: a lone minus becomes 0.1, a lone "." is tolerated, more than
        /// two decimals revert, and values above 100 clamp to 100.
        /// </summary>
        private void txtDeviationC_TextChanged(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == "-")
            {
                (sender as TextBox).Text = "0.1";
            }
            double value;
            if (txtDeviationC.Text != "" && txtDeviationC.Text != "." && !double.TryParse(txtDeviationC.Text, out value))
            {
                txtDeviationC.Text = TemptxtDeviationC;
                return;
            }
            if (txtDeviationC.Text != "" && txtDeviationC.Text.Contains(".") == true && txtDeviationC.Text.Split(new char[] { '.' })[1].Length > 2)
            {
                txtDeviationC.Text = TemptxtDeviationC;
                txtDeviationC.SelectionStart = txtDeviationC.TextLength;
            }
            if (txtDeviationC.Text != "" && txtDeviationC.Text != ".")
            {
                TemptxtDeviationC = txtDeviationC.Text;
            }
            if ((txtDeviationC.Text.StartsWith(".")) == false && txtDeviationC.Text != "" && double.Parse(txtDeviationC.Text) > 100)
            {
                txtDeviationC.Text = "100";
            }
        }

        /// <summary>
        /// Selects the whole value on click, as the other numeric boxes do.
        /// </summary>
        private void txtDeviationC_Click(object sender, EventArgs e)
        {
            this.txtDeviationC.SelectAll();
        }
    }
}
