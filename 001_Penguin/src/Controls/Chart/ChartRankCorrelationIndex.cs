/*
 * Edits the settings of a rank correlation index chart in a WinForms user control. There are three
 * term rows, each with an on/off box, a period, a color, a line style and a line width, plus an
 * optional advanced panel of five scale lines with their own on/off, value, color and style.
 * loadDataFromObject copies a cChartRCI into the controls and saveDataToObject copies the controls
 * back into one. The style and width combo boxes get their items only through ReplaceItems in
 * ApplyLanguage, so it has to run before loadDataFromObject assigns their SelectedIndex values.
 * The five scale text boxes share three handlers: KeyPress filters keys, TextChanged clamps the
 * value and remembers the last accepted text in Tag, and Leave restores that text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.Languages;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// Inherits ApplyLanguage, ApplyTheme and ReplaceItems from VirtualChartControl and overrides
    /// the first two.
    /// </summary>
    public class ChartRankCorrelationIndex : VirtualChartControl
    {
        /// <summary>
        /// Never changed by any control here; saveDataToObject copies it into
        /// cChartRCI.VisibleChartRCI, and loadDataFromObject does not read it back.
        /// </summary>
        private bool visibleChartRankCorrelationIndex = false;
        public bool VisibleChartRankCorrelationIndex
        {
            get { return visibleChartRankCorrelationIndex; }
            set
            {
                visibleChartRankCorrelationIndex = value;
            }
        }

        /// <summary>
        /// Base character limit for the scale text boxes, matching their designer MaxLength of 4;
        /// shiftTextBox_TextChanged raises it to 5 while the text holds a "-".
        /// </summary>
        private const int SHIFT_TEXTBOX_MAXLENGTH = 4;
        /// <summary>
        /// The last nonzero period text typed into each term box, used as the fallback the Leave
        /// handlers pass to CommonAction.textboxLeave.
        /// </summary>
        private string shortTerm;
        private string mid;
        private string longTerm;
        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so Dispose skips the
        /// components.Dispose call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CustomGroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbLongTerm;
        private System.Windows.Forms.ComboBox cbMidTerm;
        private System.Windows.Forms.ComboBox cbShortTerm;
        private Penguin.Controls.HRSFX070000.ColorPanel colorLongTerm;
        private Penguin.Controls.HRSFX070000.ColorPanel colorMidTerm;
        private Penguin.Controls.HRSFX070000.ColorPanel colorShortTerm;
        private HRSFX032002TextBox txtLongTerm;
        private HRSFX032002TextBox txtMidTerm;
        private HRSFX032002TextBox txtShortTerm;
        private System.Windows.Forms.CheckBox cbxLongTerm;
        private System.Windows.Forms.CheckBox cbxMidTerm;
        private System.Windows.Forms.CheckBox cbxShortTerm;
        private System.Windows.Forms.Panel pnAdvanceSetting;
        private System.Windows.Forms.ComboBox cb5thLine;
        private System.Windows.Forms.ComboBox cb4thLine;
        private System.Windows.Forms.ComboBox cb3rdLine;
        private System.Windows.Forms.ComboBox cb2ndLine;
        private System.Windows.Forms.ComboBox cb1stLine;
        private Penguin.Controls.HRSFX070000.ColorPanel cp5thLine;
        private Penguin.Controls.HRSFX070000.ColorPanel cp4thLine;
        private Penguin.Controls.HRSFX070000.ColorPanel cp3rdLine;
        private Penguin.Controls.HRSFX070000.ColorPanel cp2ndLine;
        private Penguin.Controls.HRSFX070000.ColorPanel cp1stLine;
        private CustomCheckbox chkScale1stLine;
        private CustomCheckbox chkScale2ndLine;
        private CustomCheckbox chkScale3rdLine;
        private CustomCheckbox chkScale4thLine;
        private CustomCheckbox chkScale5thLine;
        private System.Windows.Forms.TextBox txtScale1stLine;
        private System.Windows.Forms.TextBox txtScale2ndLine;
        private System.Windows.Forms.TextBox txtScale5thLine;
        private System.Windows.Forms.TextBox txtScale4thLine;
        private System.Windows.Forms.TextBox txtScale3rdLine;
        private CustomCheckbox chkAdvanceSetting;
        private LineWidthCombobox cbbLongLineWidth;
        private LineWidthCombobox cbbMidLineWidth;
        private LineWidthCombobox cbbShortLineWidth;

        /// <summary>
        /// Looks up every localized label and line-style name for ApplyLanguage by resource key and
        /// culture.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(HRSFX032002));
        /// <summary>
        /// InitializeComponent must run first because every later line uses controls it creates.
        /// The scale-box handlers are attached here, while the term-box handlers are wired inside
        /// InitializeComponent.
        /// </summary>
        public ChartRankCorrelationIndex(string name)
        {
            InitializeComponent();

            this.txtScale1stLine.TextChanged += this.shiftTextBox_TextChanged;
            this.txtScale2ndLine.TextChanged += this.shiftTextBox_TextChanged;
            this.txtScale3rdLine.TextChanged += this.shiftTextBox_TextChanged;
            this.txtScale4thLine.TextChanged += this.shiftTextBox_TextChanged;
            this.txtScale5thLine.TextChanged += this.shiftTextBox_TextChanged;

            this.txtScale1stLine.Leave += this.shiftTextBox_Leave;
            this.txtScale2ndLine.Leave += this.shiftTextBox_Leave;
            this.txtScale3rdLine.Leave += this.shiftTextBox_Leave;
            this.txtScale4thLine.Leave += this.shiftTextBox_Leave;
            this.txtScale5thLine.Leave += this.shiftTextBox_Leave;

            this.txtScale1stLine.KeyPress += this.shiftTextBox_KeyPress;
            this.txtScale2ndLine.KeyPress += this.shiftTextBox_KeyPress;
            this.txtScale3rdLine.KeyPress += this.shiftTextBox_KeyPress;
            this.txtScale4thLine.KeyPress += this.shiftTextBox_KeyPress;
            this.txtScale5thLine.KeyPress += this.shiftTextBox_KeyPress;

            // The designer sets no Text on the term boxes, so these fallbacks start as empty
            // strings until the TextChanged handlers record a nonzero value.
            this.ShortTerm = txtShortTerm.Text;
            this.Mid = txtMidTerm.Text;
            this.LongTerm = txtLongTerm.Text;
            this.Name = name;

            // Seeds Tag, which shiftTextBox_TextChanged and shiftTextBox_Leave read back as the
            // text to restore.
            this.txtScale4thLine.Tag = this.txtScale4thLine.Text;
            this.txtScale5thLine.Tag = this.txtScale4thLine.Text;
            // Toggling this box shows or hides the advanced panel and resizes the control.
            this.chkAdvanceSetting.CheckedChanged += this.ChkAdvanceSetting_CheckedChanged;
            this.cbLongTerm.SelectedIndexChanged += CbLongTerm_SelectedIndexChanged;
            this.cbMidTerm.SelectedIndexChanged += CbMidTerm_SelectedIndexChanged;
            this.cbShortTerm.SelectedIndexChanged += CbShortTerm_SelectedIndexChanged;
        }

        /// <summary>
        /// The width combo is enabled only for style indexes 0 to 2, which ApplyLanguage fills as
        /// dashed, solid and dot. For example, picking index 3 (LongDashedDotDot) disables
        /// cbbLongLineWidth.
        /// </summary>
        private void CbLongTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbLongTerm.SelectedIndex < 3)
            {
                cbbLongLineWidth.Enabled = true;
            }
            else
            {
                cbbLongLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as the long-term handler, applied to the mid-term width combo.
        /// </summary>
        private void CbMidTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMidTerm.SelectedIndex < 3)
            {
                cbbMidLineWidth.Enabled = true;
            }
            else
            {
                cbbMidLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as the long-term handler, applied to the short-term width combo.
        /// </summary>
        private void CbShortTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbShortTerm.SelectedIndex < 3)
            {
                cbbShortLineWidth.Enabled = true;
            }
            else
            {
                cbbShortLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Resets all visible text for the given culture and refills the combo boxes. The order of
        /// the style items defines the meaning of the indexes stored in cChartRCI (LineShortTerm,
        /// LineTypeLine1 and so on), so reordering them would change how saved settings are read.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);
            this.groupBox1.Text = rm.GetString("rciBase", info);
            cbxShortTerm.Text = rm.GetString("rciShortTerm", info);
            cbxMidTerm.Text = rm.GetString("rciMidTerm", info);
            cbxLongTerm.Text = rm.GetString("rciLongTerm", info);
            chkScale1stLine.Text = rm.GetString("rciScale1", info);
            chkScale2ndLine.Text = rm.GetString("rciScale2", info);
            chkScale3rdLine.Text = rm.GetString("rciScale3", info);
            chkScale4thLine.Text = rm.GetString("rciScale4", info);
            chkScale5thLine.Text = rm.GetString("rciScale5", info);
            chkAdvanceSetting.Text = rm.GetString("rciAdvanceSetting", info);
            ReplaceItems(cbShortTerm, new object[] {
                                                                rm.GetString("DashedLine", info),
                                                                rm.GetString("SolidLine", info),
                                                                rm.GetString("DotLine", info),
                                                                rm.GetString("LongDashedDotDot", info),
                                                                rm.GetString("LongDashedDot", info),
                                                                rm.GetString("ShortDash", info)});

            ReplaceItems(cbMidTerm, new object[] {
                                                                rm.GetString("DashedLine", info),
                                                                rm.GetString("SolidLine", info),
                                                                rm.GetString("DotLine", info),
                                                                rm.GetString("LongDashedDotDot", info),
                                                                rm.GetString("LongDashedDot", info),
                                                                rm.GetString("ShortDash", info)});

            ReplaceItems(cbLongTerm, new object[] {
                                                                rm.GetString("DashedLine", info),
                                                                rm.GetString("SolidLine", info),
                                                                rm.GetString("DotLine", info),
                                                                rm.GetString("LongDashedDotDot", info),
                                                                rm.GetString("LongDashedDot", info),
                                                                rm.GetString("ShortDash", info)});

            ReplaceItems(cb1stLine, new object[] {
                                                                rm.GetString("DashedLine", info),
                                                                rm.GetString("SolidLine", info),
                                                                rm.GetString("DotLine", info),
                                                                rm.GetString("LongDashedDotDot", info),
                                                                rm.GetString("LongDashedDot", info),
                                                                rm.GetString("ShortDash", info)});

            ReplaceItems(cb2ndLine, new object[] {
                                                                rm.GetString("DashedLine", info),
                                                                rm.GetString("SolidLine", info),
                                                                rm.GetString("DotLine", info),
                                                                rm.GetString("LongDashedDotDot", info),
                                                                rm.GetString("LongDashedDot", info),
                                                                rm.GetString("ShortDash", info)});

            ReplaceItems(cb3rdLine, new object[] {
                                                               rm.GetString("DashedLine", info),
                                                                rm.GetString("SolidLine", info),
                                                                rm.GetString("DotLine", info),
                                                                rm.GetString("LongDashedDotDot", info),
                                                                rm.GetString("LongDashedDot", info),
                                                                rm.GetString("ShortDash", info)});

            ReplaceItems(cb4thLine, new object[] {
                                                                rm.GetString("DashedLine", info),
                                                                rm.GetString("SolidLine", info),
                                                                rm.GetString("DotLine", info),
                                                                rm.GetString("LongDashedDotDot", info),
                                                                rm.GetString("LongDashedDot", info),
                                                                rm.GetString("ShortDash", info)});

            ReplaceItems(cb5thLine, new object[] {
                                                                rm.GetString("DashedLine", info),
                                                                rm.GetString("SolidLine", info),
                                                                rm.GetString("DotLine", info),
                                                                rm.GetString("LongDashedDotDot", info),
                                                                rm.GetString("LongDashedDot", info),
                                                                rm.GetString("ShortDash", info)});

            // Widths 1 to 5 sit at indexes 0 to 4. loadDataFromObject relies on this by selecting
            // index width − 1, so a saved width of 3 selects index 2.
            ReplaceItems(this.cbbLongLineWidth, new LineWidthCombobox.LineWidthComboBoxItem[] {
                                                                new LineWidthCombobox.LineWidthComboBoxItem(1),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(2),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(3),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(4),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(5),});
            ReplaceItems(this.cbbMidLineWidth, new LineWidthCombobox.LineWidthComboBoxItem[] {
                                                                new LineWidthCombobox.LineWidthComboBoxItem(1),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(2),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(3),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(4),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(5),});
            ReplaceItems(this.cbbShortLineWidth, new LineWidthCombobox.LineWidthComboBoxItem[] {
                                                                new LineWidthCombobox.LineWidthComboBoxItem(1),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(2),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(3),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(4),
                                                                new LineWidthCombobox.LineWidthComboBoxItem(5),});
        }

        /// <summary>
        /// Handles the five scale boxes. Empty text is ignored and Tag keeps its old value. A lone
        /// "-" is left on screen while Tag becomes "-0". Any other text is parsed as a Double and
        /// either clamped to CommonValue.minScaleValue..maxScaleValue and stored in Tag, or, if it
        /// does not parse, replaced by the previous Tag text. For example, "12-" fails to parse and
        /// reverts to the last accepted text.
        /// </summary>
        private void shiftTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (String.IsNullOrEmpty(textBox.Text))
                return;
            else if (textBox.Text != "-")
            {
                // While the text contains "-", the limit is raised by
                // one so that marker does not use up one of the SHIFT_TEXTBOX_MAXLENGTH
                // characters. The next branch lowers it again once the marker is gone.
                if (textBox.MaxLength == SHIFT_TEXTBOX_MAXLENGTH &&
                    textBox.Text.Contains("-"))
                {
                    // With the marker counted separately, "-123" (4 characters) can still grow to
                    // "-1234" under a limit of 5.
                    textBox.MaxLength = SHIFT_TEXTBOX_MAXLENGTH + 1;
                }
                else if (!textBox.Text.Contains("-") &&
                         textBox.MaxLength != SHIFT_TEXTBOX_MAXLENGTH)
                {
                    textBox.MaxLength = SHIFT_TEXTBOX_MAXLENGTH;
                }
                Double enterValue;
                if (Double.TryParse(textBox.Text, out enterValue))
                {
                    // A zero is replaced with "-0" rather than
                    // kept as typed. The caret is moved to the end so further typing appends after
                    // it.
                    if (enterValue == 0)
                    {
                        textBox.Text = "-0";
                        textBox.SelectionStart = textBox.Text.Length;
                    }
                    else if (enterValue > CommonValue.maxScaleValue)
                    {
                        // Values above the range are replaced by the upper bound's string, and Tag
                        // records that bound as the accepted text.
                        textBox.Text = CommonValue.maxScaleValue.ToString();
                    }
                    else if (enterValue < CommonValue.minScaleValue)
                    {
                        textBox.Text = CommonValue.minScaleValue.ToString();
                    }
                    else
                    {
                        int lastTextLength = textBox.Text.Length;
                        int selectionStart = textBox.SelectionStart;
                        if (textBox.Text.Length == lastTextLength + 1)
                        {
                            textBox.SelectionStart = selectionStart + 1;
                        }
                        else
                        {
                            textBox.SelectionStart = selectionStart;
                        }
                    }
                    textBox.Tag = textBox.Text;
                }
                else
                {
                    // Reverts to the last accepted text. This also undoes pasted text, which the
                    // KeyPress filter does not see.
                    textBox.Text = textBox.Tag as string;
                }
            }
            else
            {
                // Records "-0" as the accepted value for a lone minus sign, so shiftTextBox_Leave
                // can replace the "-" with "-0" when focus leaves.
                textBox.Tag = "-0";
            }
        }

        /// <summary>
        /// Runs on focus loss and demands a whole Int32, which is stricter than the Double check in
        /// TextChanged. Text that fails, such as the lone "-", is replaced with the Tag text.
        /// </summary>
        private void shiftTextBox_Leave(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
                return;
            int validData = 0;
            if (!Int32.TryParse(textBox.Text, out validData))
            {
                textBox.Text = textBox.Tag as string;
            }
        }

        /// <summary>
        /// Lets control characters (such as backspace), the digits 0 to 9 and '-' through. Any
        /// other key is swallowed by setting Handled, so it never reaches the text.
        /// </summary>
        private void shiftTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar))
            {
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                {
                    if (e.KeyChar != '-')
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the panel's visibility differs from the check state. This keeps repeated
        /// calls from adding or removing the panel height twice. Each real change grows or shrinks
        /// the control by pnAdvanceSetting.Height, which is 110 from the designer.
        /// </summary>
        private void ChkAdvanceSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (this.pnAdvanceSetting.Visible != this.chkAdvanceSetting.Checked)
            {
                this.pnAdvanceSetting.Visible = this.chkAdvanceSetting.Checked;
                if (this.chkAdvanceSetting.Checked)
                {
                    this.Height += this.pnAdvanceSetting.Height;
                }
                else
                {
                    this.Height -= this.pnAdvanceSetting.Height;
                }
            }
        }

        /// <summary>
        /// Takes all colors from the ThemeManager singleton after the base class has applied its
        /// own theme changes.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
            this.groupBox1.TextColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxShortTerm.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxMidTerm.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxLongTerm.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.groupBox1.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().ColorBorder;
            this.pnAdvanceSetting.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.chkAdvanceSetting.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.chkScale1stLine.ForeColor = this.chkScale2ndLine.ForeColor = this.chkScale3rdLine.ForeColor = this.chkScale4thLine.ForeColor = this.chkScale5thLine.ForeColor
                = this.chkAdvanceSetting.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
        }

        /// <summary>
        /// The CheckedChanged handler is detached first, so setting chkAdvanceSetting.Checked does
        /// not resize the control partway through the load. At the end the handler is called once
        /// directly and then reattached. Assigning the scale texts fires shiftTextBox_TextChanged,
        /// so out-of-range stored values are clamped and their Tag values updated.
        /// </summary>
        public void loadDataFromObject(cChartRCI objSimple)
        {
            chkAdvanceSetting.CheckedChanged -= ChkAdvanceSetting_CheckedChanged;
            cbxShortTerm.Checked = objSimple.ToggShortTerm;
            cbxMidTerm.Checked = objSimple.ToggMidTerm;
            cbxLongTerm.Checked = objSimple.ToggLongTerm;
            txtShortTerm.Text = objSimple.ParamShortTerm.ToString();
            txtMidTerm.Text = objSimple.ParamMidTerm.ToString();
            txtLongTerm.Text = objSimple.ParamLongTerm.ToString();
            colorShortTerm.SelectedColor = objSimple.ColorShortTerm;
            colorMidTerm.SelectedColor = objSimple.ColorMidTerm;
            colorLongTerm.SelectedColor = objSimple.ColorLongTerm;
            // Setting these indexes fires the SelectedIndexChanged handlers, which also update
            // whether each width combo is enabled.
            cbShortTerm.SelectedIndex = objSimple.LineShortTerm;
            cbMidTerm.SelectedIndex = objSimple.LineMidTerm;
            cbLongTerm.SelectedIndex = objSimple.LineLongTerm;
            chkAdvanceSetting.Checked = objSimple.Show_advance_setting;
            chkScale1stLine.Checked = objSimple.Show_line1;
            chkScale2ndLine.Checked = objSimple.Show_line2;
            chkScale3rdLine.Checked = objSimple.Show_line3;
            chkScale4thLine.Checked = objSimple.Show_line4;
            chkScale5thLine.Checked = objSimple.Show_line5;
            txtScale1stLine.Text = objSimple.ParamLine1.ToString();
            txtScale2ndLine.Text = objSimple.ParamLine2.ToString();
            txtScale3rdLine.Text = objSimple.ParamLine3.ToString();
            txtScale4thLine.Text = objSimple.ParamLine4.ToString();
            txtScale5thLine.Text = objSimple.ParamLine5.ToString();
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

            // Converts the stored 1-based width into the 0-based item index; a width of 1 selects
            // index 0.
            cbbLongLineWidth.SelectedIndex = objSimple.LineWidthLongTerm - 1;
            cbbMidLineWidth.SelectedIndex = objSimple.LineWidthMidTerm - 1;
            cbbShortLineWidth.SelectedIndex = objSimple.LineWidthShortTerm - 1;

            // Applies the loaded check state to the panel's visibility and to the control height,
            // using the same comparison as a user toggle.
            ChkAdvanceSetting_CheckedChanged(null, null);
            chkAdvanceSetting.CheckedChanged += ChkAdvanceSetting_CheckedChanged;
        }

        /// <summary>
        /// Reads every control back into the object. The three term Leave handlers run first so
        /// each period box goes through CommonAction.textboxLeave with its remembered fallback
        /// before being parsed. Double.Parse and Int32.Parse throw if a box still holds text they
        /// cannot parse, for example a scale box left at "-".
        /// </summary>
        public void saveDataToObject(cChartRCI objSimple)
        {
            txtShortTerm_Leave(null, null);
            txtMidTerm_Leave(null, null);
            txtLongTerm_Leave(null, null);
            objSimple.ToggShortTerm = cbxShortTerm.Checked;
            objSimple.ToggMidTerm = cbxMidTerm.Checked;
            objSimple.ToggLongTerm = cbxLongTerm.Checked;
            objSimple.ParamShortTerm = Double.Parse(txtShortTerm.Text);
            objSimple.ParamMidTerm = Double.Parse(txtMidTerm.Text);
            objSimple.ParamLongTerm = Double.Parse(txtLongTerm.Text);
            // The term colors are read from BackColor, whereas the scale-line colors are read from
            // SelectedColor.
            objSimple.ColorShortTerm = colorShortTerm.BackColor;
            objSimple.ColorMidTerm = colorMidTerm.BackColor;
            objSimple.ColorLongTerm = colorLongTerm.BackColor;
            objSimple.LineShortTerm = cbShortTerm.SelectedIndex;
            objSimple.LineMidTerm = cbMidTerm.SelectedIndex;
            objSimple.LineLongTerm = cbLongTerm.SelectedIndex;
            objSimple.Show_advance_setting = chkAdvanceSetting.Checked;
            objSimple.Show_line1 = chkScale1stLine.Checked;
            objSimple.Show_line2 = chkScale2ndLine.Checked;
            objSimple.Show_line3 = chkScale3rdLine.Checked;
            objSimple.Show_line4 = chkScale4thLine.Checked;
            objSimple.Show_line5 = chkScale5thLine.Checked;
            objSimple.ParamLine1 = Int32.Parse(txtScale1stLine.Text);
            objSimple.ParamLine2 = Int32.Parse(txtScale2ndLine.Text);
            objSimple.ParamLine3 = Int32.Parse(txtScale3rdLine.Text);
            objSimple.ParamLine4 = Int32.Parse(txtScale4thLine.Text);
            objSimple.ParamLine5 = Int32.Parse(txtScale5thLine.Text);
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
            // Stores the width value carried by the selected item, so index 2 saves width 3. This
            // throws if no item is selected.
            objSimple.LineWidthLongTerm = ((LineWidthCombobox.LineWidthComboBoxItem)cbbLongLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthMidTerm = ((LineWidthCombobox.LineWidthComboBoxItem)cbbMidLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthShortTerm = ((LineWidthCombobox.LineWidthComboBoxItem)cbbShortLineWidth.SelectedItem).LineWidth;

            objSimple.VisibleChartRCI = VisibleChartRankCorrelationIndex;
        }

        /// <summary>
        /// Key filtering for all three term boxes. The designer wires txtShortTerm and txtMidTerm
        /// to this handler as well, and the work is delegated to CommonAction.insertNumber.
        /// </summary>
        private void txtLongTerm_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonAction.insertNumber(sender, e);
        }

        /// <summary>
        /// Fallback text for txtShortTerm, set by txtShortTerm_TextChanged and passed to
        /// CommonAction.textboxLeave on leave.
        /// </summary>
        public string ShortTerm
        {
            get { return this.shortTerm; }
            set { this.shortTerm = value; }
        }
        /// <summary>
        /// Selects the whole period on click so a new value replaces it.
        /// </summary>
        private void txtShortTerm_Click(object sender, EventArgs e)
        {
            this.txtShortTerm.SelectAll();
        }

        public string Mid
        {
            get { return this.mid; }
            set { this.mid = value; }
        }
        private void txtMidTerm_Click(object sender, EventArgs e)
        {
            this.txtMidTerm.SelectAll();
        }

        public string LongTerm
        {
            get { return this.longTerm; }
            set { this.longTerm = value; }
        }
        private void txtLongTerm_Click(object sender, EventArgs e)
        {
            this.txtLongTerm.SelectAll();
        }

        /// <summary>
        /// A nonzero entry becomes the new fallback, while zero is never recorded, so leaving the
        /// box can restore the previous value. Text above CommonValue.maxValue is replaced with
        /// that maximum. Setting Text re-enters this handler, which then records the maximum as the
        /// fallback.
        /// </summary>
        private void txtShortTerm_TextChanged(object sender, EventArgs e)
        {
            if (txtShortTerm.Text != "" && int.Parse(txtShortTerm.Text) != 0)
            {
                this.ShortTerm = txtShortTerm.Text;
            }

            if (txtShortTerm.Text != "" && int.Parse(txtShortTerm.Text) > CommonValue.maxValue)
            {
                txtShortTerm.Text = CommonValue.maxValue.ToString();
            }
        }
        /// <summary>
        /// Same recording and clamping as txtShortTerm_TextChanged, applied to the mid-term box.
        /// </summary>
        private void txtMidTerm_TextChanged(object sender, EventArgs e)
        {
            if (txtMidTerm.Text != "" && int.Parse(txtMidTerm.Text) != 0)
            {
                this.Mid = txtMidTerm.Text;
            }

            if (txtMidTerm.Text != "" && int.Parse(txtMidTerm.Text) > CommonValue.maxValue)
            {
                txtMidTerm.Text = CommonValue.maxValue.ToString();
            }
        }
        /// <summary>
        /// Same recording and clamping as txtShortTerm_TextChanged, applied to the long-term box.
        /// </summary>
        private void txtLongTerm_TextChanged(object sender, EventArgs e)
        {
            if (txtLongTerm.Text != "" && int.Parse(txtLongTerm.Text) != 0)
            {
                this.LongTerm = txtLongTerm.Text;
            }

            if (txtLongTerm.Text != "" && int.Parse(txtLongTerm.Text) > CommonValue.maxValue)
            {
                txtLongTerm.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// saveDataToObject also calls these three handlers with null arguments, so they must not
        /// depend on sender or e.
        /// </summary>
        private void txtShortTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(this.txtShortTerm, this.ShortTerm);
        }
        private void txtMidTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(this.txtMidTerm, this.Mid);
        }
        private void txtLongTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(this.txtLongTerm, this.LongTerm);
        }

        /// <summary>
        /// Disposes the components container when one exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The term boxes allow 3 characters and the scale boxes 4. The advanced
        /// panel sits at y 106 inside groupBox1 with a height of 110, which
        /// ChkAdvanceSetting_CheckedChanged adds to or removes from the control's 420×225 size.
        /// None of the combo boxes receive items here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new Penguin.Controls.CustomGroupBox();
            this.cbLongTerm = new System.Windows.Forms.ComboBox();
            this.cbMidTerm = new System.Windows.Forms.ComboBox();
            this.cbShortTerm = new System.Windows.Forms.ComboBox();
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
            this.txtScale5thLine = new System.Windows.Forms.TextBox();
            this.txtScale4thLine = new System.Windows.Forms.TextBox();
            this.txtScale3rdLine = new System.Windows.Forms.TextBox();
            this.txtScale2ndLine = new System.Windows.Forms.TextBox();
            this.txtScale1stLine = new System.Windows.Forms.TextBox();
            this.chkScale5thLine = new Penguin.Controls.CustomCheckbox();
            this.chkScale4thLine = new Penguin.Controls.CustomCheckbox();
            this.chkScale3rdLine = new Penguin.Controls.CustomCheckbox();
            this.chkScale2ndLine = new Penguin.Controls.CustomCheckbox();
            this.chkScale1stLine = new Penguin.Controls.CustomCheckbox();
            this.cbbLongLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbMidLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbShortLineWidth = new Penguin.Controls.LineWidthCombobox();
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
            this.groupBox1.Size = new System.Drawing.Size(420, 130);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "言語未設定";
            this.groupBox1.TextColor = System.Drawing.Color.White;
            // 
            // cbbShortLineWidth
            // 
            this.cbbShortLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbShortLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShortLineWidth.DropDownWidth = 83;
            this.cbbShortLineWidth.FormattingEnabled = true;
            this.cbbShortLineWidth.Location = new System.Drawing.Point(330, 14);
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
            this.cbbMidLineWidth.Location = new System.Drawing.Point(330, 35);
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
            this.cbbLongLineWidth.Location = new System.Drawing.Point(330, 56);
            this.cbbLongLineWidth.Name = "cbbLongLineWidth";
            this.cbbLongLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbLongLineWidth.TabIndex = 9;
            // 
            // cbLongTerm
            // 
            this.cbLongTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLongTerm.FormattingEnabled = true;
            this.cbLongTerm.Location = new System.Drawing.Point(246, 56);
            this.cbLongTerm.Name = "cbLongTerm";
            this.cbLongTerm.Size = new System.Drawing.Size(83, 20);
            this.cbLongTerm.TabIndex = 8;
            // 
            // cbMidTerm
            // 
            this.cbMidTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMidTerm.FormattingEnabled = true;
            this.cbMidTerm.Location = new System.Drawing.Point(246, 35);
            this.cbMidTerm.Name = "cbMidTerm";
            this.cbMidTerm.Size = new System.Drawing.Size(83, 20);
            this.cbMidTerm.TabIndex = 5;
            // 
            // cbShortTerm
            // 
            this.cbShortTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShortTerm.FormattingEnabled = true;
            this.cbShortTerm.Location = new System.Drawing.Point(246, 14);
            this.cbShortTerm.Name = "cbShortTerm";
            this.cbShortTerm.Size = new System.Drawing.Size(83, 20);
            this.cbShortTerm.TabIndex = 2;
            // 
            // colorLongTerm
            // 
            this.colorLongTerm.BackColor = System.Drawing.Color.Black;
            this.colorLongTerm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLongTerm.Location = new System.Drawing.Point(222, 58);
            this.colorLongTerm.Name = "colorLongTerm";
            this.colorLongTerm.Size = new System.Drawing.Size(18, 18);
            this.colorLongTerm.TabIndex = 2;
            // 
            // colorMidTerm
            // 
            this.colorMidTerm.BackColor = System.Drawing.Color.Black;
            this.colorMidTerm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorMidTerm.Location = new System.Drawing.Point(222, 36);
            this.colorMidTerm.Name = "colorMidTerm";
            this.colorMidTerm.Size = new System.Drawing.Size(18, 18);
            this.colorMidTerm.TabIndex = 2;
            // 
            // colorShortTerm
            // 
            this.colorShortTerm.BackColor = System.Drawing.Color.Black;
            this.colorShortTerm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorShortTerm.Location = new System.Drawing.Point(222, 15);
            this.colorShortTerm.Name = "colorShortTerm";
            this.colorShortTerm.Size = new System.Drawing.Size(18, 18);
            this.colorShortTerm.TabIndex = 2;
            // 
            // txtLongTerm
            // 
            this.txtLongTerm.Location = new System.Drawing.Point(146, 58);
            this.txtLongTerm.MaxLength = 3;
            this.txtLongTerm.Name = "txtLongTerm";
            this.txtLongTerm.Size = new System.Drawing.Size(70, 19);
            this.txtLongTerm.TabIndex = 7;
            this.txtLongTerm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLongTerm.TextChanged += new System.EventHandler(this.txtLongTerm_TextChanged);
            this.txtLongTerm.Click += new System.EventHandler(this.txtLongTerm_Click);
            this.txtLongTerm.Leave += new System.EventHandler(this.txtLongTerm_Leave);
            this.txtLongTerm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLongTerm_KeyPress);
            // 
            // txtMidTerm
            // 
            this.txtMidTerm.Location = new System.Drawing.Point(146, 36);
            this.txtMidTerm.MaxLength = 3;
            this.txtMidTerm.Name = "txtMidTerm";
            this.txtMidTerm.Size = new System.Drawing.Size(70, 19);
            this.txtMidTerm.TabIndex = 4;
            this.txtMidTerm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMidTerm.TextChanged += new System.EventHandler(this.txtMidTerm_TextChanged);
            this.txtMidTerm.Click += new System.EventHandler(this.txtMidTerm_Click);
            this.txtMidTerm.Leave += new System.EventHandler(this.txtMidTerm_Leave);
            this.txtMidTerm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLongTerm_KeyPress);
            // 
            // txtShortTerm
            // 
            this.txtShortTerm.Location = new System.Drawing.Point(146, 15);
            this.txtShortTerm.MaxLength = 3;
            this.txtShortTerm.Name = "txtShortTerm";
            this.txtShortTerm.Size = new System.Drawing.Size(70, 19);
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
            this.cbxLongTerm.ForeColor = System.Drawing.Color.White;
            this.cbxLongTerm.Location = new System.Drawing.Point(40, 61);
            this.cbxLongTerm.Name = "cbxLongTerm";
            this.cbxLongTerm.Size = new System.Drawing.Size(72, 16);
            this.cbxLongTerm.TabIndex = 6;
            this.cbxLongTerm.Text = "長期足：";
            this.cbxLongTerm.UseVisualStyleBackColor = true;
            // 
            // cbxMidTerm
            // 
            this.cbxMidTerm.AutoSize = true;
            this.cbxMidTerm.ForeColor = System.Drawing.Color.White;
            this.cbxMidTerm.Location = new System.Drawing.Point(40, 39);
            this.cbxMidTerm.Name = "cbxMidTerm";
            this.cbxMidTerm.Size = new System.Drawing.Size(69, 16);
            this.cbxMidTerm.TabIndex = 3;
            this.cbxMidTerm.Text = "中期足：";
            this.cbxMidTerm.UseVisualStyleBackColor = true;
            // 
            // cbxShortTerm
            // 
            this.cbxShortTerm.AutoSize = true;
            this.cbxShortTerm.ForeColor = System.Drawing.Color.White;
            this.cbxShortTerm.Location = new System.Drawing.Point(40, 17);
            this.cbxShortTerm.Name = "cbxShortTerm";
            this.cbxShortTerm.Size = new System.Drawing.Size(77, 16);
            this.cbxShortTerm.TabIndex = 0;
            this.cbxShortTerm.Text = "短期足：";
            this.cbxShortTerm.UseVisualStyleBackColor = true;
            // 
            // pnAdvanceSetting
            // 
            this.pnAdvanceSetting.Controls.Add(this.cb3rdLine);
            this.pnAdvanceSetting.Controls.Add(this.cb2ndLine);
            this.pnAdvanceSetting.Controls.Add(this.txtScale3rdLine);
            this.pnAdvanceSetting.Controls.Add(this.cb1stLine);
            this.pnAdvanceSetting.Controls.Add(this.chkScale1stLine);
            this.pnAdvanceSetting.Controls.Add(this.cp3rdLine);
            this.pnAdvanceSetting.Controls.Add(this.chkScale2ndLine);
            this.pnAdvanceSetting.Controls.Add(this.cp2ndLine);
            this.pnAdvanceSetting.Controls.Add(this.chkScale3rdLine);
            this.pnAdvanceSetting.Controls.Add(this.cp1stLine);
            this.pnAdvanceSetting.Controls.Add(this.cb4thLine);
            this.pnAdvanceSetting.Controls.Add(this.cb5thLine);
            this.pnAdvanceSetting.Controls.Add(this.chkScale4thLine);
            this.pnAdvanceSetting.Controls.Add(this.chkScale5thLine);
            this.pnAdvanceSetting.Controls.Add(this.cp4thLine);
            this.pnAdvanceSetting.Controls.Add(this.cp5thLine);
            this.pnAdvanceSetting.Controls.Add(this.txtScale4thLine);
            this.pnAdvanceSetting.Controls.Add(this.txtScale5thLine);
            this.pnAdvanceSetting.Controls.Add(this.txtScale1stLine);
            this.pnAdvanceSetting.Controls.Add(this.txtScale2ndLine);
            this.pnAdvanceSetting.Location = new System.Drawing.Point(3, 106);
            this.pnAdvanceSetting.Name = "pnAdvanceSetting";
            this.pnAdvanceSetting.Size = new System.Drawing.Size(410, 110);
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
            this.chkAdvanceSetting.Text = "customCheckBox1";
            this.chkAdvanceSetting.UseVisualStyleBackColor = true;
            // 
            // cb5thLine
            // 
            this.cb5thLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb5thLine.FormattingEnabled = true;
            this.cb5thLine.Location = new System.Drawing.Point(242, 87);
            this.cb5thLine.Name = "cb5thLine";
            this.cb5thLine.Size = new System.Drawing.Size(83, 24);
            this.cb5thLine.TabIndex = 21;
            // 
            // cb4thLine
            // 
            this.cb4thLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb4thLine.FormattingEnabled = true;
            this.cb4thLine.Location = new System.Drawing.Point(242, 65);
            this.cb4thLine.Name = "cb4thLine";
            this.cb4thLine.Size = new System.Drawing.Size(83, 24);
            this.cb4thLine.TabIndex = 21;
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
            this.txtScale5thLine.MaxLength = 4;
            this.txtScale5thLine.Name = "txtScale5thLine";
            this.txtScale5thLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale5thLine.TabIndex = 20;
            this.txtScale5thLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtScale4thLine
            // 
            this.txtScale4thLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale4thLine.Location = new System.Drawing.Point(142, 67);
            this.txtScale4thLine.MaxLength = 4;
            this.txtScale4thLine.Name = "txtScale4thLine";
            this.txtScale4thLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale4thLine.TabIndex = 20;
            this.txtScale4thLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtScale3rdLine
            // 
            this.txtScale3rdLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale3rdLine.Location = new System.Drawing.Point(142, 45);
            this.txtScale3rdLine.MaxLength = 4;
            this.txtScale3rdLine.Name = "txtScale3rdLine";
            this.txtScale3rdLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale3rdLine.TabIndex = 20;
            this.txtScale3rdLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtScale2ndLine
            // 
            this.txtScale2ndLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale2ndLine.Location = new System.Drawing.Point(142, 23);
            this.txtScale2ndLine.MaxLength = 4;
            this.txtScale2ndLine.Name = "txtScale2ndLine";
            this.txtScale2ndLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale2ndLine.TabIndex = 17;
            this.txtScale2ndLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtScale1stLine
            // 
            this.txtScale1stLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale1stLine.Location = new System.Drawing.Point(142, 1);
            this.txtScale1stLine.MaxLength = 4;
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
            this.chkScale5thLine.Text = "customCheckBox1";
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
            this.chkScale4thLine.Text = "customCheckBox1";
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
            this.chkScale3rdLine.Text = "customCheckBox1";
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
            this.chkScale2ndLine.Text = "customCheckBox1";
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
            this.chkScale1stLine.Text = "customCheckBox1";
            this.chkScale1stLine.UseVisualStyleBackColor = true;
            // 
            // ChartRankCorrelationIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.groupBox1);
            this.Name = "ChartRankCorrelationIndex";
            this.Size = new System.Drawing.Size(420, 225);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnAdvanceSetting.ResumeLayout(false);
            this.pnAdvanceSetting.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
