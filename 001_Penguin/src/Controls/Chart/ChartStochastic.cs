/*
 * A WinForms settings control that edits how a stochastic indicator is drawn. It covers three
 * series (%K, %D and slow %D), each with an on/off box, a period text box, a color, a line style
 * and a line width, and an advanced panel with five scale lines, each with its own box, value,
 * color and style. loadDataFromObject copies a cChartStochastic into the controls and
 * saveDataToObject copies the controls back into it. Every numeric box pairs a TextChanged
 * handler, which keeps the last non-empty, non-zero entry as a fallback and clamps large values,
 * with a Leave handler that puts the fallback back when the box is left empty or zero.
 * ApplyLanguage fills every style and width list, and loading selects items by index, so the lists
 * need their items before any load.
 */
using ColorProfileManager = Penguin.AppCode.ThemeManager;
namespace Penguin.Controls.Chart
{
    using Penguin.AppCode;
    using Penguin.AppCode.Chart;
    using Penguin.Controls.HRSFX070000;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Holds no settings of its own beyond the visibility flag and the text fallbacks; the
    /// cChartStochastic passed to load and save is the storage.
    /// </summary>
    public class ChartStochastic : VirtualChartControl
    {
        /// <summary>
        /// Nothing in this class sets this flag except the property setter; saveDataToObject copies
        /// it to the data object unchanged.
        /// </summary>
        private bool visibleChartStochastic = false;
        /// <summary>
        /// Fallback texts for the three period boxes, written by their TextChanged handlers and
        /// read back by their Leave handlers through the PerK, PerD and PerSlowD properties.
        /// </summary>
        private string perK = "";
        private string perD = "";
        private string perSlowD = "";
        /// <summary>
        /// Only Dispose reads this container, and nothing shown assigns it.
        /// </summary>
        private IContainer components = null;
        private CustomGroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbSlowPercentD;
        private System.Windows.Forms.ComboBox cbPercentD;
        private System.Windows.Forms.ComboBox cbPercentK;
        private ColorPanel colorSlowPercentD;
        private ColorPanel colorPercentD;
        private ColorPanel colorPercentK;
        private HRSFX032002TextBox txtSlowPercentD;
        private HRSFX032002TextBox txtPercentD;
        private HRSFX032002TextBox txtPercentK;
        private CustomCheckbox cbxSlowPercentD;
        private CustomCheckbox cbxPercentD;
        private CustomCheckbox cbxPercentK;
        private Panel pnAdvanceSetting;
        private System.Windows.Forms.ComboBox cb3rdLine;
        private System.Windows.Forms.ComboBox cb2ndLine;
        private HRSFX032002TextBox txtScale3rdLine;
        private System.Windows.Forms.ComboBox cb1stLine;
        private CustomCheckbox chkScale1stLine;
        private ColorPanel cp3rdLine;
        private CustomCheckbox chkScale2ndLine;
        private ColorPanel cp2ndLine;
        private CustomCheckbox chkScale3rdLine;
        private ColorPanel cp1stLine;
        private HRSFX032002TextBox txtScale1stLine;
        private HRSFX032002TextBox txtScale2ndLine;
        private CustomCheckbox chkScale4thLine;
        private CustomCheckbox chkScale5thLine;
        private HRSFX032002TextBox txtScale4thLine;
        private HRSFX032002TextBox txtScale5thLine;
        private ColorPanel cp4thLine;
        private ColorPanel cp5thLine;
        private System.Windows.Forms.ComboBox cb4thLine;
        private System.Windows.Forms.ComboBox cb5thLine;
        private CustomCheckbox chkAdvanceSetting;
        private LineWidthCombobox cbbSlowPercentDLineWidth;
        private LineWidthCombobox cbbPercentDLineWidth;
        private LineWidthCombobox cbbPercentKLineWidth;

        /// <summary>
        /// InitializeComponent must run first, because every later line in the constructor uses the
        /// child controls it creates.
        /// </summary>
        public ChartStochastic(string name)
        {
            this.InitializeComponent();
            // Seeds each period fallback with whatever text the box holds straight after
            // InitializeComponent, which sets no Text on these boxes, so a Leave before any load
            // or entry restores that initial text.
            this.PerD = this.txtPercentD.Text;
            this.PerK = this.txtPercentK.Text;
            this.PerSlowD = this.txtSlowPercentD.Text;
            this.Name = name;
            // The advanced-panel and scale-box handlers are attached here, after the designer
            // code, so none of them runs while InitializeComponent builds and sizes the controls.
            this.chkAdvanceSetting.CheckedChanged += new EventHandler(this.ChkAdvanceSetting_CheckedChanged);
            this.txtScale1stLine.TextChanged += new EventHandler(this.TxtScale1stLine_TextChanged);
            this.txtScale2ndLine.TextChanged += new EventHandler(this.TxtScale2ndLine_TextChanged);
            this.txtScale3rdLine.TextChanged += new EventHandler(this.TxtScale3rdLine_TextChanged);
            this.txtScale4thLine.TextChanged += new EventHandler(this.TxtScale4thLine_TextChanged);
            this.txtScale5thLine.TextChanged += new EventHandler(this.TxtScale5thLine_TextChanged);
            this.txtScale1stLine.Leave += new EventHandler(this.TxtScale1stLine_Leave);
            this.txtScale2ndLine.Leave += new EventHandler(this.TxtScale2ndLine_Leave);
            this.txtScale3rdLine.Leave += new EventHandler(this.TxtScale3rdLine_Leave);
            this.txtScale4thLine.Leave += new EventHandler(this.TxtScale4thLine_Leave);
            this.txtScale5thLine.Leave += new EventHandler(this.TxtScale5thLine_Leave);
            // All five scale boxes share the period boxes' KeyPress handler, so they use the same
            // keystroke filter.
            this.txtScale1stLine.KeyPress += new KeyPressEventHandler(this.txtSlowPercentD_KeyPress);
            this.txtScale2ndLine.KeyPress += new KeyPressEventHandler(this.txtSlowPercentD_KeyPress);
            this.txtScale3rdLine.KeyPress += new KeyPressEventHandler(this.txtSlowPercentD_KeyPress);
            this.txtScale4thLine.KeyPress += new KeyPressEventHandler(this.txtSlowPercentD_KeyPress);
            this.txtScale5thLine.KeyPress += new KeyPressEventHandler(this.txtSlowPercentD_KeyPress);

            //Toggle lineWidth
            this.cbSlowPercentD.SelectedIndexChanged += new EventHandler(this.CbSlowPercentD_SelectedIndexChanged);
            // Each style combo turns its series' width combo on or off, so the width list stays in
            // step with the chosen style, including during loadDataFromObject.
            this.cbPercentD.SelectedIndexChanged += new EventHandler(this.CbPercentD_SelectedIndexChanged);
            this.cbPercentK.SelectedIndexChanged += new EventHandler(this.CbPercentK_SelectedIndexChanged);
        }

        //toggle Linewidth
        private void CbPercentK_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Styles 0 to 2 (solid, dotted and dashed in ApplyLanguage's item order) keep the
            // width combo usable, and 3 to 5 disable it. For example, picking index 4 (dash dot)
            // disables cbbPercentKLineWidth. An index of -1 (no selection) also counts as below 3
            // and enables it.
            if (this.cbPercentK.SelectedIndex < 3)
            {
                this.cbbPercentKLineWidth.Enabled = true;
                return;
            }
            this.cbbPercentKLineWidth.Enabled = false;
            return;
        }

        private void CbPercentD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the %D series: a style index below 3 enables its width combo.
            if (this.cbPercentD.SelectedIndex < 3)
            {
                this.cbbPercentDLineWidth.Enabled = true;
                return;
            }
            this.cbbPercentDLineWidth.Enabled = false;
            return;
        }

        private void CbSlowPercentD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for slow %D: a style index below 3 enables its width combo.
            if (this.cbSlowPercentD.SelectedIndex < 3)
            {
                this.cbbSlowPercentDLineWidth.Enabled = true;
                return;
            }
            this.cbbSlowPercentDLineWidth.Enabled = false;
            return;
        }

        /// <summary>
        /// Records each non-empty, non-zero entry as the value to restore on Leave, then clamps
        /// anything above CommonValue.maxScaleValue. Writing the clamped text raises TextChanged
        /// again, so the stored fallback ends up as the clamped value. The other four scale
        /// handlers follow the same pattern.
        /// </summary>
        private void TxtScale5thLine_TextChanged(object sender, EventArgs e)
        {
            // Both checks use Int32.Parse, so they depend on the text being digits only; the
            // shared KeyPress filter and MaxLength 3 limit what can be typed. A text of "0" or
            // "00" is neither recorded nor clamped, so the earlier fallback survives until Leave
            // restores it.
            if (txtScale5thLine.Text != "" && Int32.Parse(txtScale5thLine.Text) != 0)
            {
                strLine5Param = txtScale5thLine.Text;
            }
            if (txtScale5thLine.Text != "" && Int32.Parse(txtScale5thLine.Text) > CommonValue.maxScaleValue)
            {
                txtScale5thLine.Text = CommonValue.maxScaleValue.ToString();
            }
        }

        private void TxtScale4thLine_TextChanged(object sender, EventArgs e)
        {
            // Same record-then-clamp steps as the fifth scale line, using strLine4Param as the
            // fallback.
            if (this.txtScale4thLine.Text != "" && Int32.Parse(this.txtScale4thLine.Text) != 0)
            {
                this.strLine4Param = this.txtScale4thLine.Text;
            }
            if (this.txtScale4thLine.Text != "" && Int32.Parse(this.txtScale4thLine.Text) > CommonValue.maxScaleValue)
            {
                this.txtScale4thLine.Text = CommonValue.maxScaleValue.ToString();
            }
        }

        private void TxtScale3rdLine_TextChanged(object sender, EventArgs e)
        {
            // Same steps for the third scale line; it compares against CommonValue.maxScaleValue,
            // not the CommonValue.maxValue used by the period boxes.
            if (txtScale3rdLine.Text != "" && Int32.Parse(txtScale3rdLine.Text) != 0)
            {
                strLine3Param = txtScale3rdLine.Text;
            }
            if (txtScale3rdLine.Text != "" && Int32.Parse(txtScale3rdLine.Text) > CommonValue.maxScaleValue)
            {
                txtScale3rdLine.Text = CommonValue.maxScaleValue.ToString();
            }
        }

        private void TxtScale2ndLine_TextChanged(object sender, EventArgs e)
        {
            // Same steps for the second scale line, recording into strLine2Param.
            if (this.txtScale2ndLine.Text != "" && Int32.Parse(this.txtScale2ndLine.Text) != 0)
            {
                this.strLine2Param = this.txtScale2ndLine.Text;
            }
            if (this.txtScale2ndLine.Text != "" && Int32.Parse(this.txtScale2ndLine.Text) > CommonValue.maxScaleValue)
            {
                this.txtScale2ndLine.Text = CommonValue.maxScaleValue.ToString();
            }
        }

        private void TxtScale1stLine_TextChanged(object sender, EventArgs e)
        {
            // Same steps for the first scale line, recording into strLine1Param.
            if (txtScale1stLine.Text != "" && Int32.Parse(txtScale1stLine.Text) != 0)
            {
                strLine1Param = txtScale1stLine.Text;
            }
            if (txtScale1stLine.Text != "" && Int32.Parse(txtScale1stLine.Text) > CommonValue.maxScaleValue)
            {
                txtScale1stLine.Text = CommonValue.maxScaleValue.ToString();
            }
        }

        /// <summary>
        /// Two separate checks: an empty box is refilled first, then the text is parsed, and a
        /// value of zero (for example "00") is also replaced. For example, with strLine5Param at
        /// "80", leaving the box blank or at "0" puts "80" back. Writing the text raises
        /// TextChanged, which records the same value again. The parse needs the fallback to be a
        /// number, which loadDataFromObject ensures by seeding it.
        /// </summary>
        private void TxtScale5thLine_Leave(object sender, EventArgs e)
        {
            if (txtScale5thLine.Text == "")
            {
                txtScale5thLine.Text = strLine5Param;
            }
            if (Int32.Parse(txtScale5thLine.Text) == 0)
            {
                txtScale5thLine.Text = strLine5Param;
            }
        }

        /// <summary>
        /// Same restore rule for the fourth scale line: empty or zero text is replaced by
        /// strLine4Param.
        /// </summary>
        private void TxtScale4thLine_Leave(object sender, EventArgs e)
        {
            if (this.txtScale4thLine.Text == "")
            {
                this.txtScale4thLine.Text = this.strLine4Param;
            }
            if (Int32.Parse(this.txtScale4thLine.Text) == 0)
            {
                this.txtScale4thLine.Text = this.strLine4Param;
            }
        }

        /// <summary>
        /// Same restore rule for the third scale line, using strLine3Param.
        /// </summary>
        private void TxtScale3rdLine_Leave(object sender, EventArgs e)
        {
            if (txtScale3rdLine.Text == "")
            {
                txtScale3rdLine.Text = strLine3Param;
            }
            if (Int32.Parse(txtScale3rdLine.Text) == 0)
            {
                txtScale3rdLine.Text = strLine3Param;
            }
        }

        /// <summary>
        /// Same restore rule for the second scale line, using strLine2Param.
        /// </summary>
        private void TxtScale2ndLine_Leave(object sender, EventArgs e)
        {
            if (this.txtScale2ndLine.Text == "")
            {
                this.txtScale2ndLine.Text = this.strLine2Param;
            }
            if (Int32.Parse(this.txtScale2ndLine.Text) == 0)
            {
                this.txtScale2ndLine.Text = this.strLine2Param;
            }
        }

        /// <summary>
        /// Same restore rule for the first scale line. saveDataToObject also calls this directly
        /// with null arguments, which the handler never reads.
        /// </summary>
        private void TxtScale1stLine_Leave(object sender, EventArgs e)
        {
            if (this.txtScale1stLine.Text == "")
            {
                this.txtScale1stLine.Text = this.strLine1Param;
            }
            if (Int32.Parse(this.txtScale1stLine.Text) == 0)
            {
                this.txtScale1stLine.Text = this.strLine1Param;
            }
        }

        /// <summary>
        /// Grows or shrinks the whole control by the panel's height, for example by 118 pixels with
        /// the designer size, so the group box, which fills the control, makes room for the
        /// advanced rows.
        /// </summary>
        private void ChkAdvanceSetting_CheckedChanged(object sender, EventArgs e)
        {
            // The guard changes the height only when visibility and the check state disagree. A
            // repeat call, such as the direct call at the end of loadDataFromObject, therefore
            // never adds or removes the panel height twice.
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
        /// Sets captions from the language resources and fills every list. AddRange appends to each
        /// list, so the item count grows with each call.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);
            // All five scale checkboxes get the same caption, STR_STOCH_SCALE, so the rows differ
            // only by position.
            this.groupBox1.Text = this.rm.GetString("STR_STOCH_INDIC", info);
            this.cbxPercentK.Text = this.rm.GetString("STR_STOCH_PER_K", info);
            this.cbxPercentD.Text = this.rm.GetString("STR_STOCH_PER_D", info);
            this.cbxSlowPercentD.Text = this.rm.GetString("STR_STOCH_SPER_D", info);
            this.chkAdvanceSetting.Text = this.rm.GetString("STR_COLOR_ADVANCED_SETTING", info);
            this.chkScale1stLine.Text = this.rm.GetString("STR_STOCH_SCALE", info);
            this.chkScale2ndLine.Text = this.rm.GetString("STR_STOCH_SCALE", info);
            this.chkScale3rdLine.Text = this.rm.GetString("STR_STOCH_SCALE", info);
            this.chkScale4thLine.Text = this.rm.GetString("STR_STOCH_SCALE", info);
            this.chkScale5thLine.Text = this.rm.GetString("STR_STOCH_SCALE", info);
            // The order of these six strings sets the style codes: the selected index is saved as
            // LineType, and the width toggle treats indexes 0 to 2 as the styles that accept a
            // width.
            this.cbPercentK.Items.AddRange(new object[] {
                this.rm.GetString("STR_STOCH_SOLID", info),
                this.rm.GetString("STR_STOCH_DOTTED", info),
                this.rm.GetString("STR_STOCH_DASHED", info),
                this.rm.GetString("STR_STOCH_DASH", info),
                this.rm.GetString("STR_STOCH_DASH_DOT", info),
                this.rm.GetString("STR_STOCH_DASH_DOTDOT", info)});
            this.cbPercentD.Items.AddRange(new object[] {
                this.rm.GetString("STR_STOCH_SOLID", info),
                this.rm.GetString("STR_STOCH_DOTTED", info),
                this.rm.GetString("STR_STOCH_DASHED", info),
                this.rm.GetString("STR_STOCH_DASH", info),
                this.rm.GetString("STR_STOCH_DASH_DOT", info),
                this.rm.GetString("STR_STOCH_DASH_DOTDOT", info)});
            this.cbSlowPercentD.Items.AddRange(new object[] {
                this.rm.GetString("STR_STOCH_SOLID", info),
                this.rm.GetString("STR_STOCH_DOTTED", info),
                this.rm.GetString("STR_STOCH_DASHED", info),
                this.rm.GetString("STR_STOCH_DASH", info),
                this.rm.GetString("STR_STOCH_DASH_DOT", info),
                this.rm.GetString("STR_STOCH_DASH_DOTDOT", info)});
            // The scale-line style lists use the same six styles in the same order, so their saved
            // indexes follow the same coding.
            this.cb1stLine.Items.AddRange(new object[] {
                this.rm.GetString("STR_STOCH_SOLID", info),
                this.rm.GetString("STR_STOCH_DOTTED", info),
                this.rm.GetString("STR_STOCH_DASHED", info),
                this.rm.GetString("STR_STOCH_DASH", info),
                this.rm.GetString("STR_STOCH_DASH_DOT", info),
                this.rm.GetString("STR_STOCH_DASH_DOTDOT", info) });
            this.cb2ndLine.Items.AddRange(new object[] {
                this.rm.GetString("STR_STOCH_SOLID", info),
                this.rm.GetString("STR_STOCH_DOTTED", info),
                this.rm.GetString("STR_STOCH_DASHED", info),
                this.rm.GetString("STR_STOCH_DASH", info),
                this.rm.GetString("STR_STOCH_DASH_DOT", info),
                this.rm.GetString("STR_STOCH_DASH_DOTDOT", info) });
            this.cb3rdLine.Items.AddRange(new object[] {
                this.rm.GetString("STR_STOCH_SOLID", info),
                this.rm.GetString("STR_STOCH_DOTTED", info),
                this.rm.GetString("STR_STOCH_DASHED", info),
                this.rm.GetString("STR_STOCH_DASH", info),
                this.rm.GetString("STR_STOCH_DASH_DOT", info),
                this.rm.GetString("STR_STOCH_DASH_DOTDOT", info) });
            this.cb4thLine.Items.AddRange(new object[] {
                this.rm.GetString("STR_STOCH_SOLID", info),
                this.rm.GetString("STR_STOCH_DOTTED", info),
                this.rm.GetString("STR_STOCH_DASHED", info),
                this.rm.GetString("STR_STOCH_DASH", info),
                this.rm.GetString("STR_STOCH_DASH_DOT", info),
                this.rm.GetString("STR_STOCH_DASH_DOTDOT", info) });
            this.cb5thLine.Items.AddRange(new object[] {
                this.rm.GetString("STR_STOCH_SOLID", info),
                this.rm.GetString("STR_STOCH_DOTTED", info),
                this.rm.GetString("STR_STOCH_DASHED", info),
                this.rm.GetString("STR_STOCH_DASH", info),
                this.rm.GetString("STR_STOCH_DASH_DOT", info),
                this.rm.GetString("STR_STOCH_DASH_DOTDOT", info) });

            //lineWidthcombobox
            var items = new[] {
                new LineWidthCombobox.LineWidthComboBoxItem(1),
                new LineWidthCombobox.LineWidthComboBoxItem(2),
                new LineWidthCombobox.LineWidthComboBoxItem(3),
                new LineWidthCombobox.LineWidthComboBoxItem(4),
                new LineWidthCombobox.LineWidthComboBoxItem(5)};
            // One items array is added to all three width combos, so they hold the same item
            // objects. Item i carries width i + 1, which is why loading subtracts 1 and saving
            // reads LineWidth from the item.
            cbbSlowPercentDLineWidth.Items.AddRange(items);
            cbbPercentDLineWidth.Items.AddRange(items);
            cbbPercentKLineWidth.Items.AddRange(items);
        }

        /// <summary>
        /// Reads colors from the theme manager's current profile on each call, so it reflects
        /// whatever profile is active when it is called.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.BackColor = ColorProfileManager.GetProfileManager().CurrentProfile.backgroundColorOfColorBox;
            this.groupBox1.TextColor = ColorProfileManager.GetProfileManager().CurrentProfile.textColorOfColorBox;
            this.cbxPercentD.ForeColor = ColorProfileManager.GetProfileManager().CurrentProfile.textColorOfColorBox;
            this.cbxPercentK.ForeColor = ColorProfileManager.GetProfileManager().CurrentProfile.textColorOfColorBox;
            this.cbxSlowPercentD.ForeColor = ColorProfileManager.GetProfileManager().CurrentProfile.textColorOfColorBox;
            this.groupBox1.BorderColor = ColorProfileManager.GetProfileManager().CurrentProfile.borderColor;
            this.pnAdvanceSetting.ForeColor = ColorProfileManager.GetProfileManager().CurrentProfile.textColorOfColorBox;
            this.chkAdvanceSetting.ForeColor = ColorProfileManager.GetProfileManager().CurrentProfile.textColorOfColorBox;
            // This chained assignment gives the five scale checkboxes and the advanced checkbox
            // the same text color; the advanced box was already set on the line above.
            this.chkScale5thLine.ForeColor = this.chkScale4thLine.ForeColor = this.chkScale3rdLine.ForeColor = this.chkScale2ndLine.ForeColor = this.chkScale1stLine.ForeColor = this.chkAdvanceSetting.ForeColor = ColorProfileManager.GetProfileManager().CurrentProfile.textColorOfColorBox;
        }

        /// <summary>
        /// Handler order matters here. Setting chkAdvanceSetting.Checked below would otherwise
        /// resize the control partway through the load, so the handler is detached first, called
        /// once directly at the end, and then attached again.
        /// </summary>
        public void loadDataFromObject(cChartStochastic objSimple)
        {
            this.chkAdvanceSetting.CheckedChanged -= new EventHandler(this.ChkAdvanceSetting_CheckedChanged);
            //Load for left part
            this.cbxPercentD.Checked = objSimple.TogglePercentD;
            // The on/off state of each series is copied straight into its checkbox.
            this.cbxPercentK.Checked = objSimple.TogglePercentK;
            this.cbxSlowPercentD.Checked = objSimple.ToggleSlowPercentD;
            // Writing the period text raises TextChanged, which records the value as the Leave
            // fallback when it is non-zero and clamps it above CommonValue.maxValue.
            this.txtPercentD.Text = objSimple.ParamPercentD.ToString();
            this.txtPercentK.Text = objSimple.ParamPercentK.ToString();
            this.txtSlowPercentD.Text = objSimple.ParamSlowPercentD.ToString();
            this.colorPercentD.SelectedColor = objSimple.ColorPercentD;
            this.colorPercentK.SelectedColor = objSimple.ColorPercentK;
            this.colorSlowPercentD.SelectedColor = objSimple.ColorSlowPercentD;
            // Setting the style index raises SelectedIndexChanged, so the matching width combo is
            // enabled or disabled as part of the load. The index must fall inside the six items
            // ApplyLanguage added.
            this.cbPercentD.SelectedIndex = objSimple.LineTypePercentD;
            this.cbPercentK.SelectedIndex = objSimple.LineTypePercentK;
            this.cbSlowPercentD.SelectedIndex = objSimple.LineTypeSlowPercentD;
            //Load for right advance button and advance screen
            this.chkAdvanceSetting.Checked = objSimple.Show_advance_setting;
            this.chkScale1stLine.Checked = objSimple.Show_line1;
            this.chkScale2ndLine.Checked = objSimple.Show_line2;
            this.chkScale3rdLine.Checked = objSimple.Show_line3;
            this.chkScale4thLine.Checked = objSimple.Show_line4;
            this.chkScale5thLine.Checked = objSimple.Show_line5;
            // The assignment runs right to left: the fallback field is set first, then the box
            // text. The TextChanged raised by the text then finds a number it can record or clamp.
            this.txtScale1stLine.Text = this.strLine1Param = objSimple.ParamLine1.ToString();
            this.txtScale2ndLine.Text = this.strLine2Param = objSimple.ParamLine2.ToString();
            this.txtScale3rdLine.Text = this.strLine3Param = objSimple.ParamLine3.ToString();
            this.txtScale4thLine.Text = this.strLine4Param = objSimple.ParamLine4.ToString();
            this.txtScale5thLine.Text = this.strLine5Param = objSimple.ParamLine5.ToString();
            // Scale-line colors go through SelectedColor on each color panel.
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
            //Load LineWidht
            this.cbbSlowPercentDLineWidth.SelectedIndex = objSimple.LineWidthSlowPercentD - 1;
            this.cbbPercentDLineWidth.SelectedIndex = objSimple.LineWidthPercentD - 1;
            this.cbbPercentKLineWidth.SelectedIndex = objSimple.LineWidthPercentK - 1;

            // A direct call with null arguments, after all values are in place, syncs the panel
            // visibility and the control height with the loaded checkbox state.
            ChkAdvanceSetting_CheckedChanged(null, null);
            this.chkAdvanceSetting.CheckedChanged += new EventHandler(this.ChkAdvanceSetting_CheckedChanged);
        }

        /// <summary>
        /// Runs the period Leave handlers first, so empty or zero boxes hold their fallback before
        /// they are parsed.
        /// </summary>
        public void saveDataToObject(cChartStochastic objSimple)
        {
            txtPercentD_Leave(null, null);
            txtPercentK_Leave(null, null);
            txtSlowPercentD_Leave(null, null);
            //Save for left part
            objSimple.TogglePercentD = this.cbxPercentD.Checked;
            objSimple.TogglePercentK = this.cbxPercentK.Checked;
            objSimple.ToggleSlowPercentD = this.cbxSlowPercentD.Checked;
            // The period boxes hold digit-only text, and double.Parse turns it into the double
            // parameters of the data object.
            objSimple.ParamPercentD = double.Parse(this.txtPercentD.Text);
            objSimple.ParamPercentK = double.Parse(this.txtPercentK.Text);
            objSimple.ParamSlowPercentD = double.Parse(this.txtSlowPercentD.Text);
            objSimple.ColorPercentD = this.colorPercentD.BackColor;
            objSimple.ColorPercentK = this.colorPercentK.BackColor;
            objSimple.ColorSlowPercentD = this.colorSlowPercentD.BackColor;
            // Style indexes are saved as they stand, so they keep ApplyLanguage's item order.
            objSimple.LineTypePercentD = this.cbPercentD.SelectedIndex;
            objSimple.LineTypePercentK = this.cbPercentK.SelectedIndex;
            objSimple.LineTypeSlowPercentD = this.cbSlowPercentD.SelectedIndex;
            //Save for right advance button and advance screen
            objSimple.Show_advance_setting = this.chkAdvanceSetting.Checked;
            objSimple.Show_line1 = this.chkScale1stLine.Checked;
            objSimple.Show_line2 = this.chkScale2ndLine.Checked;
            objSimple.Show_line3 = this.chkScale3rdLine.Checked;
            objSimple.Show_line4 = this.chkScale4thLine.Checked;
            objSimple.Show_line5 = this.chkScale5thLine.Checked;

            // The scale Leave handlers run first so that empty or zero text is replaced by the
            // last recorded entry before it is parsed below.
            TxtScale1stLine_Leave(null, null);
            TxtScale2ndLine_Leave(null, null);
            TxtScale3rdLine_Leave(null, null);
            TxtScale4thLine_Leave(null, null);
            TxtScale5thLine_Leave(null, null);
            // After the Leave calls above, each scale box holds a non-empty, non-zero number
            // whenever its fallback was seeded.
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

            // Style indexes for the five scale lines, coded in the same six-item order.
            objSimple.LineTypeLine1 = this.cb1stLine.SelectedIndex;
            objSimple.LineTypeLine2 = this.cb2ndLine.SelectedIndex;
            objSimple.LineTypeLine3 = this.cb3rdLine.SelectedIndex;
            objSimple.LineTypeLine4 = this.cb4thLine.SelectedIndex;
            objSimple.LineTypeLine5 = this.cb5thLine.SelectedIndex;
            //Save LineWidth
            objSimple.LineWidthSlowPercentD = ((LineWidthCombobox.LineWidthComboBoxItem)cbbSlowPercentDLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthPercentD = ((LineWidthCombobox.LineWidthComboBoxItem)cbbPercentDLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthPercentK = ((LineWidthCombobox.LineWidthComboBoxItem)cbbPercentKLineWidth.SelectedItem).LineWidth;
            // Copies the flag kept by the VisibleChartStochastic property; no control on the form
            // sets it.
            objSimple.VisibleChartStochastic = this.VisibleChartStochastic;
        }

        /// <summary>
        /// Shared KeyPress handler for the three period boxes and the five scale boxes. Input
        /// filtering is left to CommonAction.insertNumber.
        /// </summary>
        private void txtSlowPercentD_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonAction.insertNumber(sender, e);
        }

        /// <summary>
        /// Selecting the whole text on click means the next digit typed replaces the period instead
        /// of being added to it, within MaxLength 3.
        /// </summary>
        private void txtPercentK_Click(object sender, EventArgs e)
        {
            this.txtPercentK.SelectAll();
        }

        private void txtPercentD_Click(object sender, EventArgs e)
        {
            this.txtPercentD.SelectAll();
        }

        private void txtSlowPercentD_Click(object sender, EventArgs e)
        {
            this.txtSlowPercentD.SelectAll();
        }

        /// <summary>
        /// Same record-then-clamp steps as the scale boxes, but the limit is CommonValue.maxValue.
        /// For example, if "999" is above that limit, the text becomes the limit, and the
        /// TextChanged this raises records the limit in PerK.
        /// </summary>
        private void txtPercentK_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPercentK.Text != "" && int.Parse(this.txtPercentK.Text) != 0)
            {
                this.PerK = this.txtPercentK.Text;
            }
            if (this.txtPercentK.Text != "" && int.Parse(this.txtPercentK.Text) > CommonValue.maxValue)
            {
                this.txtPercentK.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Same steps for %D, recording into PerD.
        /// </summary>
        private void txtPercentD_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPercentD.Text != "" && int.Parse(this.txtPercentD.Text) != 0)
            {
                this.PerD = this.txtPercentD.Text;
            }
            if (this.txtPercentD.Text != "" && int.Parse(this.txtPercentD.Text) > CommonValue.maxValue)
            {
                this.txtPercentD.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Same steps for slow %D, recording into PerSlowD.
        /// </summary>
        private void txtSlowPercentD_TextChanged(object sender, EventArgs e)
        {
            if (this.txtSlowPercentD.Text != "" && int.Parse(this.txtSlowPercentD.Text) != 0)
            {
                this.PerSlowD = this.txtSlowPercentD.Text;
            }
            if (this.txtSlowPercentD.Text != "" && int.Parse(this.txtSlowPercentD.Text) > CommonValue.maxValue)
            {
                this.txtSlowPercentD.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// An empty or zero %K box is refilled from PerK. The parse after the empty check needs
        /// PerK to hold a number.
        /// </summary>
        private void txtPercentK_Leave(object sender, EventArgs e)
        {
            if (this.txtPercentK.Text == "")
            {
                this.txtPercentK.Text = this.PerK;
            }
            if (int.Parse(this.txtPercentK.Text) == 0)
            {
                this.txtPercentK.Text = this.PerK;
            }
        }

        /// <summary>
        /// Same restore rule for %D using PerD; saveDataToObject also calls it with null arguments.
        /// </summary>
        private void txtPercentD_Leave(object sender, EventArgs e)
        {
            if (this.txtPercentD.Text == "")
            {
                this.txtPercentD.Text = this.PerD;
            }
            if (int.Parse(this.txtPercentD.Text) == 0)
            {
                this.txtPercentD.Text = this.PerD;
            }
        }

        /// <summary>
        /// Same restore rule for slow %D using PerSlowD.
        /// </summary>
        private void txtSlowPercentD_Leave(object sender, EventArgs e)
        {
            if (this.txtSlowPercentD.Text == "")
            {
                this.txtSlowPercentD.Text = this.PerSlowD;
            }
            if (int.Parse(this.txtSlowPercentD.Text) == 0)
            {
                this.txtSlowPercentD.Text = this.PerSlowD;
            }
        }

        /// <summary>
        /// Disposes the components container when it exists, then hands off to the base class,
        /// which disposes the child controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The group box fills the control and holds the three series rows at y
        /// 14 to 61, the advanced checkbox at y 84 and the advanced panel at y 106 with height 118,
        /// the amount the advanced toggle adds or removes. All eight numeric boxes have MaxLength
        /// 3, so a typed value has at most three digits before clamping. The scale-box TextChanged
        /// and Leave handlers are not attached here; the constructor attaches them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new CustomGroupBox();
            this.cbSlowPercentD = new System.Windows.Forms.ComboBox();
            this.cbPercentD = new System.Windows.Forms.ComboBox();
            this.cbPercentK = new System.Windows.Forms.ComboBox();
            this.colorSlowPercentD = new ColorPanel();
            this.colorPercentD = new ColorPanel();
            this.colorPercentK = new ColorPanel();
            this.txtSlowPercentD = new HRSFX032002TextBox();
            this.txtPercentD = new HRSFX032002TextBox();
            this.txtPercentK = new HRSFX032002TextBox();
            this.cbxSlowPercentD = new CustomCheckbox();
            this.cbxPercentD = new CustomCheckbox();
            this.cbxPercentK = new CustomCheckbox();
            this.pnAdvanceSetting = new Panel();
            this.chkAdvanceSetting = new CustomCheckbox();
            this.cb5thLine = new System.Windows.Forms.ComboBox();
            this.cb4thLine = new System.Windows.Forms.ComboBox();
            this.cb3rdLine = new System.Windows.Forms.ComboBox();
            this.cb2ndLine = new System.Windows.Forms.ComboBox();
            this.cb1stLine = new System.Windows.Forms.ComboBox();
            this.cp5thLine = new ColorPanel();
            this.cp4thLine = new ColorPanel();
            this.cp3rdLine = new ColorPanel();
            this.cp2ndLine = new ColorPanel();
            this.cp1stLine = new ColorPanel();
            this.txtScale5thLine = new HRSFX032002TextBox();
            this.txtScale4thLine = new HRSFX032002TextBox();
            this.txtScale3rdLine = new HRSFX032002TextBox();
            this.txtScale2ndLine = new HRSFX032002TextBox();
            this.txtScale1stLine = new HRSFX032002TextBox();
            this.chkScale5thLine = new CustomCheckbox();
            this.chkScale4thLine = new CustomCheckbox();
            this.chkScale3rdLine = new CustomCheckbox();
            this.chkScale2ndLine = new CustomCheckbox();
            this.chkScale1stLine = new CustomCheckbox();
            this.cbbSlowPercentDLineWidth = new LineWidthCombobox();
            this.cbbPercentDLineWidth = new LineWidthCombobox();
            this.cbbPercentKLineWidth = new LineWidthCombobox();
            this.groupBox1.SuspendLayout();
            this.pnAdvanceSetting.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.Black;
            this.groupBox1.BorderSize = 1;
            this.groupBox1.Controls.Add(this.pnAdvanceSetting);
            this.groupBox1.Controls.Add(this.chkAdvanceSetting);
            this.groupBox1.Controls.Add(this.cbbPercentKLineWidth);
            this.groupBox1.Controls.Add(this.cbbPercentDLineWidth);
            this.groupBox1.Controls.Add(this.cbbSlowPercentDLineWidth);
            this.groupBox1.Controls.Add(this.cbSlowPercentD);
            this.groupBox1.Controls.Add(this.cbPercentD);
            this.groupBox1.Controls.Add(this.cbPercentK);
            this.groupBox1.Controls.Add(this.colorSlowPercentD);
            this.groupBox1.Controls.Add(this.colorPercentD);
            this.groupBox1.Controls.Add(this.colorPercentK);
            this.groupBox1.Controls.Add(this.txtSlowPercentD);
            this.groupBox1.Controls.Add(this.txtPercentD);
            this.groupBox1.Controls.Add(this.txtPercentK);
            this.groupBox1.Controls.Add(this.cbxSlowPercentD);
            this.groupBox1.Controls.Add(this.cbxPercentD);
            this.groupBox1.Controls.Add(this.cbxPercentK);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 235);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.TextColor = System.Drawing.Color.White;
            // cbbPercentKLineWidth
            this.cbbPercentKLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbPercentKLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPercentKLineWidth.DropDownWidth = 83;
            this.cbbPercentKLineWidth.FormattingEnabled = true;
            this.cbbPercentKLineWidth.Location = new System.Drawing.Point(329, 14);
            this.cbbPercentKLineWidth.Name = "cbbPercentKLineWidth";
            this.cbbPercentKLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbPercentKLineWidth.TabIndex = 9;
            // cbbPercentDLineWidth
            this.cbbPercentDLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbPercentDLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPercentDLineWidth.DropDownWidth = 83;
            this.cbbPercentDLineWidth.FormattingEnabled = true;
            this.cbbPercentDLineWidth.Location = new System.Drawing.Point(329, 36);
            this.cbbPercentDLineWidth.Name = "cbbPercentDLineWidth";
            this.cbbPercentDLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbPercentDLineWidth.TabIndex = 9;
            // cbbSlowPercentDLineWidth
            this.cbbSlowPercentDLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbSlowPercentDLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSlowPercentDLineWidth.DropDownWidth = 83;
            this.cbbSlowPercentDLineWidth.FormattingEnabled = true;
            this.cbbSlowPercentDLineWidth.Location = new System.Drawing.Point(329, 57);
            this.cbbSlowPercentDLineWidth.Name = "cbbSlowPercentDLineWidth";
            this.cbbSlowPercentDLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbSlowPercentDLineWidth.TabIndex = 9;
            // cbSlowPercentD
            this.cbSlowPercentD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSlowPercentD.FormattingEnabled = true;
            this.cbSlowPercentD.Location = new System.Drawing.Point(245, 57);
            this.cbSlowPercentD.Name = "cbSlowPercentD";
            this.cbSlowPercentD.Size = new System.Drawing.Size(83, 24);
            this.cbSlowPercentD.TabIndex = 8;
            // cbPercentD
            this.cbPercentD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPercentD.FormattingEnabled = true;
            this.cbPercentD.Location = new System.Drawing.Point(245, 36);
            this.cbPercentD.Name = "cbPercentD";
            this.cbPercentD.Size = new System.Drawing.Size(83, 24);
            this.cbPercentD.TabIndex = 5;
            // cbPercentK
            this.cbPercentK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPercentK.FormattingEnabled = true;
            this.cbPercentK.Location = new System.Drawing.Point(245, 14);
            this.cbPercentK.Name = "cbPercentK";
            this.cbPercentK.Size = new System.Drawing.Size(83, 24);
            this.cbPercentK.TabIndex = 2;
            // colorSlowPercentD
            this.colorSlowPercentD.BackColor = System.Drawing.Color.Black;
            this.colorSlowPercentD.BorderColor = System.Drawing.Color.Black;
            this.colorSlowPercentD.IsFullOpen = true;
            this.colorSlowPercentD.Location = new System.Drawing.Point(221, 59);
            this.colorSlowPercentD.MaximumSize = new System.Drawing.Size(20, 20);
            this.colorSlowPercentD.Name = "colorSlowPercentD";
            this.colorSlowPercentD.PreventUpdate = false;
            this.colorSlowPercentD.SelectedColor = System.Drawing.Color.Black;
            this.colorSlowPercentD.Size = new System.Drawing.Size(18, 18);
            this.colorSlowPercentD.TabIndex = 2;
            // colorPercentD
            this.colorPercentD.BackColor = System.Drawing.Color.Black;
            this.colorPercentD.BorderColor = System.Drawing.Color.Black;
            this.colorPercentD.IsFullOpen = true;
            this.colorPercentD.Location = new System.Drawing.Point(221, 37);
            this.colorPercentD.MaximumSize = new System.Drawing.Size(20, 20);
            this.colorPercentD.Name = "colorPercentD";
            this.colorPercentD.PreventUpdate = false;
            this.colorPercentD.SelectedColor = System.Drawing.Color.Black;
            this.colorPercentD.Size = new System.Drawing.Size(18, 18);
            this.colorPercentD.TabIndex = 2;
            // colorPercentK
            this.colorPercentK.BackColor = System.Drawing.Color.Black;
            this.colorPercentK.BorderColor = System.Drawing.Color.Black;
            this.colorPercentK.IsFullOpen = true;
            this.colorPercentK.Location = new System.Drawing.Point(221, 15);
            this.colorPercentK.MaximumSize = new System.Drawing.Size(20, 20);
            this.colorPercentK.Name = "colorPercentK";
            this.colorPercentK.PreventUpdate = false;
            this.colorPercentK.SelectedColor = System.Drawing.Color.Black;
            this.colorPercentK.Size = new System.Drawing.Size(18, 18);
            this.colorPercentK.TabIndex = 2;
            // txtSlowPercentD
            this.txtSlowPercentD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSlowPercentD.Location = new System.Drawing.Point(145, 59);
            this.txtSlowPercentD.MaxLength = 3;
            this.txtSlowPercentD.Name = "txtSlowPercentD";
            this.txtSlowPercentD.Size = new System.Drawing.Size(70, 22);
            this.txtSlowPercentD.TabIndex = 7;
            this.txtSlowPercentD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSlowPercentD.Click += new EventHandler(this.txtSlowPercentD_Click);
            this.txtSlowPercentD.TextChanged += new EventHandler(this.txtSlowPercentD_TextChanged);
            this.txtSlowPercentD.KeyPress += new KeyPressEventHandler(this.txtSlowPercentD_KeyPress);
            this.txtSlowPercentD.Leave += new EventHandler(this.txtSlowPercentD_Leave);
            // txtPercentD
            this.txtPercentD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPercentD.Location = new System.Drawing.Point(145, 37);
            this.txtPercentD.MaxLength = 3;
            this.txtPercentD.Name = "txtPercentD";
            this.txtPercentD.Size = new System.Drawing.Size(70, 22);
            this.txtPercentD.TabIndex = 4;
            this.txtPercentD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPercentD.Click += new EventHandler(this.txtPercentD_Click);
            this.txtPercentD.TextChanged += new EventHandler(this.txtPercentD_TextChanged);
            this.txtPercentD.KeyPress += new KeyPressEventHandler(this.txtSlowPercentD_KeyPress);
            this.txtPercentD.Leave += new EventHandler(this.txtPercentD_Leave);
            // txtPercentK
            this.txtPercentK.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPercentK.Location = new System.Drawing.Point(145, 15);
            this.txtPercentK.MaxLength = 3;
            this.txtPercentK.Name = "txtPercentK";
            this.txtPercentK.Size = new System.Drawing.Size(70, 22);
            this.txtPercentK.TabIndex = 1;
            this.txtPercentK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPercentK.Click += new EventHandler(this.txtPercentK_Click);
            this.txtPercentK.TextChanged += new EventHandler(this.txtPercentK_TextChanged);
            this.txtPercentK.KeyPress += new KeyPressEventHandler(this.txtSlowPercentD_KeyPress);
            this.txtPercentK.Leave += new EventHandler(this.txtPercentK_Leave);
            // cbxSlowPercentD
            this.cbxSlowPercentD.AutoSize = true;
            this.cbxSlowPercentD.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.cbxSlowPercentD.ForeColor = System.Drawing.Color.White;
            this.cbxSlowPercentD.Location = new System.Drawing.Point(39, 61);
            this.cbxSlowPercentD.Name = "cbxSlowPercentD";
            this.cbxSlowPercentD.Size = new System.Drawing.Size(88, 21);
            this.cbxSlowPercentD.TabIndex = 6;
            this.cbxSlowPercentD.Text = "Slow %D";
            this.cbxSlowPercentD.UseVisualStyleBackColor = true;
            // cbxPercentD
            this.cbxPercentD.AutoSize = true;
            this.cbxPercentD.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxPercentD.ForeColor = System.Drawing.Color.White;
            this.cbxPercentD.Location = new System.Drawing.Point(39, 39);
            this.cbxPercentD.Name = "cbxPercentD";
            this.cbxPercentD.Size = new System.Drawing.Size(88, 21);
            this.cbxPercentD.TabIndex = 3;
            this.cbxPercentD.Text = "%D";
            this.cbxPercentD.UseVisualStyleBackColor = true;
            // cbxPercentK
            this.cbxPercentK.AutoSize = true;
            this.cbxPercentK.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxPercentK.ForeColor = System.Drawing.Color.White;
            this.cbxPercentK.Location = new System.Drawing.Point(39, 17);
            this.cbxPercentK.Name = "cbxPercentK";
            this.cbxPercentK.Size = new System.Drawing.Size(88, 21);
            this.cbxPercentK.TabIndex = 0;
            this.cbxPercentK.Text = "%K";
            this.cbxPercentK.UseVisualStyleBackColor = true;
            // pnAdvanceSetting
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
            // chkAdvanceSetting
            this.chkAdvanceSetting.AutoSize = true;
            this.chkAdvanceSetting.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.chkAdvanceSetting.ForeColor = System.Drawing.Color.White;
            this.chkAdvanceSetting.Location = new System.Drawing.Point(23, 84);
            this.chkAdvanceSetting.Name = "chkAdvanceSetting";
            this.chkAdvanceSetting.Size = new System.Drawing.Size(91, 21);
            this.chkAdvanceSetting.TabIndex = 10;
            this.chkAdvanceSetting.Text = "Advanced";
            this.chkAdvanceSetting.UseVisualStyleBackColor = true;
            // cb5thLine
            this.cb5thLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb5thLine.FormattingEnabled = true;
            this.cb5thLine.Location = new System.Drawing.Point(242, 85);
            this.cb5thLine.Name = "cb5thLine";
            this.cb5thLine.Size = new System.Drawing.Size(83, 24);
            this.cb5thLine.TabIndex = 22;
            // cb4thLine
            this.cb4thLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb4thLine.FormattingEnabled = true;
            this.cb4thLine.Location = new System.Drawing.Point(242, 64);
            this.cb4thLine.Name = "cb4thLine";
            this.cb4thLine.Size = new System.Drawing.Size(83, 24);
            this.cb4thLine.TabIndex = 22;
            // cb3rdLine
            this.cb3rdLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb3rdLine.FormattingEnabled = true;
            this.cb3rdLine.Location = new System.Drawing.Point(242, 43);
            this.cb3rdLine.Name = "cb3rdLine";
            this.cb3rdLine.Size = new System.Drawing.Size(83, 24);
            this.cb3rdLine.TabIndex = 21;
            // cb2ndLine
            this.cb2ndLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb2ndLine.FormattingEnabled = true;
            this.cb2ndLine.Location = new System.Drawing.Point(242, 22);
            this.cb2ndLine.Name = "cb2ndLine";
            this.cb2ndLine.Size = new System.Drawing.Size(83, 24);
            this.cb2ndLine.TabIndex = 18;
            // cb1stLine
            this.cb1stLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb1stLine.FormattingEnabled = true;
            this.cb1stLine.Location = new System.Drawing.Point(242, 0);
            this.cb1stLine.Name = "cb1stLine";
            this.cb1stLine.Size = new System.Drawing.Size(83, 24);
            this.cb1stLine.TabIndex = 12;
            // cp5thLine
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
            // cp4thLine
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
            // cp3rdLine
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
            // cp2ndLine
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
            // cp1stLine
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
            // txtScale5thLine
            this.txtScale5thLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale5thLine.Location = new System.Drawing.Point(142, 89);
            this.txtScale5thLine.MaxLength = 3;
            this.txtScale5thLine.Name = "txtScale5thLine";
            this.txtScale5thLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale5thLine.TabIndex = 20;
            this.txtScale5thLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // txtScale4thLine
            this.txtScale4thLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale4thLine.Location = new System.Drawing.Point(142, 67);
            this.txtScale4thLine.MaxLength = 3;
            this.txtScale4thLine.Name = "txtScale4thLine";
            this.txtScale4thLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale4thLine.TabIndex = 20;
            this.txtScale4thLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // txtScale3rdLine
            this.txtScale3rdLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale3rdLine.Location = new System.Drawing.Point(142, 45);
            this.txtScale3rdLine.MaxLength = 3;
            this.txtScale3rdLine.Name = "txtScale3rdLine";
            this.txtScale3rdLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale3rdLine.TabIndex = 20;
            this.txtScale3rdLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // txtScale2ndLine
            this.txtScale2ndLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale2ndLine.Location = new System.Drawing.Point(142, 23);
            this.txtScale2ndLine.MaxLength = 3;
            this.txtScale2ndLine.Name = "txtScale2ndLine";
            this.txtScale2ndLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale2ndLine.TabIndex = 17;
            this.txtScale2ndLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // txtScale1stLine
            this.txtScale1stLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScale1stLine.Location = new System.Drawing.Point(142, 1);
            this.txtScale1stLine.MaxLength = 3;
            this.txtScale1stLine.Name = "txtScale1stLine";
            this.txtScale1stLine.Size = new System.Drawing.Size(70, 22);
            this.txtScale1stLine.TabIndex = 11;
            this.txtScale1stLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // chkScale5thLine
            this.chkScale5thLine.AutoSize = true;
            this.chkScale5thLine.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.chkScale5thLine.ForeColor = System.Drawing.Color.White;
            this.chkScale5thLine.Location = new System.Drawing.Point(36, 90);
            this.chkScale5thLine.Name = "chkScale5thLine";
            this.chkScale5thLine.Size = new System.Drawing.Size(91, 21);
            this.chkScale5thLine.TabIndex = 19;
            this.chkScale5thLine.Text = "Advanced";
            this.chkScale5thLine.UseVisualStyleBackColor = true;
            // chkScale4thLine
            this.chkScale4thLine.AutoSize = true;
            this.chkScale4thLine.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.chkScale4thLine.ForeColor = System.Drawing.Color.White;
            this.chkScale4thLine.Location = new System.Drawing.Point(36, 68);
            this.chkScale4thLine.Name = "chkScale4thLine";
            this.chkScale4thLine.Size = new System.Drawing.Size(91, 21);
            this.chkScale4thLine.TabIndex = 19;
            this.chkScale4thLine.Text = "Advanced";
            this.chkScale4thLine.UseVisualStyleBackColor = true;
            // chkScale3rdLine
            this.chkScale3rdLine.AutoSize = true;
            this.chkScale3rdLine.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.chkScale3rdLine.ForeColor = System.Drawing.Color.White;
            this.chkScale3rdLine.Location = new System.Drawing.Point(36, 46);
            this.chkScale3rdLine.Name = "chkScale3rdLine";
            this.chkScale3rdLine.Size = new System.Drawing.Size(91, 21);
            this.chkScale3rdLine.TabIndex = 19;
            this.chkScale3rdLine.Text = "Advanced";
            this.chkScale3rdLine.UseVisualStyleBackColor = true;
            // chkScale2ndLine
            this.chkScale2ndLine.AutoSize = true;
            this.chkScale2ndLine.DisableForeColor = System.Drawing.Color.Empty;
            this.chkScale2ndLine.ForeColor = System.Drawing.Color.White;
            this.chkScale2ndLine.Location = new System.Drawing.Point(36, 24);
            this.chkScale2ndLine.Name = "chkScale2ndLine";
            this.chkScale2ndLine.Size = new System.Drawing.Size(88, 21);
            this.chkScale2ndLine.TabIndex = 16;
            this.chkScale2ndLine.Text = "scaleTitle";
            this.chkScale2ndLine.UseVisualStyleBackColor = true;
            // chkScale1stLine
            this.chkScale1stLine.AutoSize = true;
            this.chkScale1stLine.DisableForeColor = System.Drawing.Color.Empty;
            this.chkScale1stLine.ForeColor = System.Drawing.Color.White;
            this.chkScale1stLine.Location = new System.Drawing.Point(36, 2);
            this.chkScale1stLine.Name = "chkScale1stLine";
            this.chkScale1stLine.Size = new System.Drawing.Size(87, 21);
            this.chkScale1stLine.TabIndex = 10;
            this.chkScale1stLine.Text = "scaleTitle";
            this.chkScale1stLine.UseVisualStyleBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.groupBox1);
            this.Name = "ChartStochastic";
            this.Size = new System.Drawing.Size(420, 225);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnAdvanceSetting.ResumeLayout(false);
            this.pnAdvanceSetting.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// A plain flag with no effect on the form; saveDataToObject copies it into the data
        /// object.
        /// </summary>
        public bool VisibleChartStochastic
        {
            get
            {
                return this.visibleChartStochastic;
            }
            set
            {
                this.visibleChartStochastic = value;
            }
        }

        /// <summary>
        /// A field initializer, so it is ready before the constructor body runs. ApplyLanguage
        /// looks up every caption and style name through it.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032002));
        /// <summary>
        /// Last non-empty, non-zero text per scale line, used to refill the box on Leave.
        /// loadDataFromObject seeds these fields with the stored values.
        /// </summary>
        private string strLine1Param = "";
        private string strLine2Param = "";
        private string strLine3Param = "";
        private string strLine4Param = "";
        private string strLine5Param = "";
        /// <summary>
        /// Public access to the %K fallback; a value set from outside becomes what
        /// txtPercentK_Leave restores for an empty or zero box.
        /// </summary>
        public string PerK
        {
            get
            {
                return this.perK;
            }
            set
            {
                this.perK = value;
            }
        }

        /// <summary>
        /// Public access to the %D fallback read by txtPercentD_Leave.
        /// </summary>
        public string PerD
        {
            get
            {
                return this.perD;
            }
            set
            {
                this.perD = value;
            }
        }

        /// <summary>
        /// Public access to the slow %D fallback read by txtSlowPercentD_Leave.
        /// </summary>
        public string PerSlowD
        {
            get
            {
                return this.perSlowD;
            }
            set
            {
                this.perSlowD = value;
            }
        }
    }
}
