/*
 * Edits a trend line's start and end points. Each point has a price held in a numeric up-down, a
 * date picker with hour, minute and second text boxes, an extend checkbox and a line-type combo.
 * Callers are expected to run the methods in order: InitLineRateControl sets the rate precision
 * and regex pattern, SetupLanguage fills the combos, LoadData copies a Line into the controls, and
 * the getters read the values back once IsValidate has passed. Both rate boxes share one pair of
 * handlers, so they also share the saved text and caret fields used to undo a rejected edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static Penguin.Forms.TrendLineSetting;
using System.Globalization;
using Penguin.AppCode;
using Penguin.AppCode.Data;

namespace Penguin.Controls.Chart.TrendlineSetting
{
    public partial class LineControl : UserControl, IValidate
    {
        /// <summary>
        /// The edit box inside each up-down, taken from its Controls[1] child; the cast throws
        /// InvalidCastException if that child is not a TextBox.
        /// </summary>
        private TextBox txtLineStartRate;
        private TextBox txtLineEndRate;

        public LineControl()
        {
            InitializeComponent();

            // Init Line start rate TextBox
            this.txtLineStartRate = (TextBox)this.nudLineStartRate.Controls[1];
            this.txtLineEndRate = (TextBox)this.nudLineEndRate.Controls[1];

            // One handler serves both rate boxes, so strOldRate and startIndex always describe
            // whichever box was last typed into.
            this.txtLineStartRate.TextChanged += new EventHandler(Rate_TextChanged);
            this.txtLineEndRate.TextChanged += new EventHandler(Rate_TextChanged);

            // KeyDown fires before the text changes, so the caret and text saved here are what
            // Rate_TextChanged puts back after rejecting an edit.
            this.txtLineStartRate.KeyDown += new KeyEventHandler(Rate_KeyDown);
            this.txtLineEndRate.KeyDown += new KeyEventHandler(Rate_KeyDown);
        }

        /// <summary>
        /// Call InitLineRateControl and SetupLanguage first. Setting the rate text runs
        /// Rate_TextChanged, which needs the pattern. SelectedIndex 0..2 needs the combo items, or
        /// it throws ArgumentOutOfRangeException. When _decimalDigit is 0 the rates are rounded to
        /// whole numbers. The casts throw InvalidCastException unless the object is a Line.
        /// </summary>
        public void LoadData(Penguin.AppCode.Chart.Trenline.ObjectBase _selectedTrendLine)
        {
            // Line
            if (_decimalDigit >= 0)
            {
                // _decimalDigit keeps the designer default of 3 until InitLineRateControl replaces
                // it; a negative value skips both rate boxes.
                txtLineStartRate.Text = CommonUtility.FormatDecimalText(_selectedTrendLine.StartPrice.ToString(), _decimalDigit);
                txtLineEndRate.Text = CommonUtility.FormatDecimalText(_selectedTrendLine.EndPrice.ToString(), _decimalDigit);
            }

            // Setting the hour, minute and second text runs the range handlers, but the parts of a
            // DateTime are already in range, so they pass unchanged; 9:05:00 becomes "9", "5" and
            // "0", with no leading zeros.
            this.dtLineStartDate.SelectedDayValue = _selectedTrendLine.StartTime;
            this.txtLineStartHour.Text = _selectedTrendLine.StartTime.Hour.ToString();
            this.txtLineStartMin.Text = _selectedTrendLine.StartTime.Minute.ToString();
            this.txtLineStartSec.Text = _selectedTrendLine.StartTime.Second.ToString();

            this.dtLineEndDate.SelectedDayValue = _selectedTrendLine.EndTime;
            this.txtLineEndHour.Text = _selectedTrendLine.EndTime.Hour.ToString();
            this.txtLineEndMin.Text = _selectedTrendLine.EndTime.Minute.ToString();
            this.txtLineEndSec.Text = _selectedTrendLine.EndTime.Second.ToString();

            // Only these four values need the Line subtype; prices and times come from the base
            // type.
            this.chkLineStartExtend.Checked = ((AppCode.Chart.Trenline.Line)_selectedTrendLine).IsCheckStartExtendLine;
            this.chkLineEndExtend.Checked = ((AppCode.Chart.Trenline.Line)_selectedTrendLine).IsCheckEndExtendLine;

            // The stored type is used directly as a combo index, so 0, 1 and 2 are the first,
            // second and third items added in SetupLanguage.
            this.cbLineStartType.SelectedIndex = ((AppCode.Chart.Trenline.Line)_selectedTrendLine).StartLineType;
            this.cbLineEndType.SelectedIndex = ((AppCode.Chart.Trenline.Line)_selectedTrendLine).EndLineType;
        }

        public void SetupLanguage(CultureInfo _culInfo)
        {
            System.Resources.ResourceManager res_man = new System.Resources.ResourceManager(typeof(Penguin.Languages.TrendLineSetting));
            
            // Line
            this.chkLineEndExtend.Text = res_man.GetString("chkLineExtend", _culInfo);
            // Both type labels read the same lblStraight key; the designer texts are replaced
            // here.
            this.lblLineEndType.Text = res_man.GetString("lblStraight", _culInfo);
            this.chkLineStartExtend.Text = res_man.GetString("chkLineExtend", _culInfo); 
            this.lblLineEndPoint.Text = res_man.GetString("lblLineEndPoint", _culInfo);
            this.lblLineEndRate.Text = res_man.GetString("lblRate", _culInfo);
            this.lblLineEndMin.Text = res_man.GetString("lblMinute", _culInfo);
            this.lblLineEndHour.Text = res_man.GetString("lblHour", _culInfo);
            this.lblLineEndSec.Text = res_man.GetString("lblSecond", _culInfo);
            this.lblLineEndTime.Text = res_man.GetString("lblTime", _culInfo);
            this.lblLineStartPoint.Text = res_man.GetString("lblLineStartPoint", _culInfo);
            this.lblLineStartRate.Text = res_man.GetString("lblRate", _culInfo);
            this.lblLineStartMin.Text = res_man.GetString("lblMinute", _culInfo);
            this.lblLineStartHour.Text = res_man.GetString("lblHour", _culInfo);
            this.lblLineStartSec.Text = res_man.GetString("lblSecond", _culInfo);
            this.lblLineStartType.Text = res_man.GetString("lblStraight", _culInfo);
            this.lblLineStartTime.Text = res_man.GetString("lblTime", _culInfo);

                // Both combos get the same three texts in the same order (lblCurve, lblSolid,
                // lblDashes), so an index means the same type at either end.
                System.Resources.ResourceManager res_man2 = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032002));
                this.cbLineStartType.Items.AddRange(new string[] { res_man2.GetString("lblCurve", _culInfo), res_man2.GetString("lblSolid", _culInfo), res_man2.GetString("lblDashes", _culInfo) });
                this.cbLineEndType.Items.AddRange(new string[] { res_man2.GetString("lblCurve", _culInfo), res_man2.GetString("lblSolid", _culInfo), res_man2.GetString("lblDashes", _culInfo) });

            // Defaults to the second item (lblSolid) until LoadData sets the stored type.
            this.cbLineStartType.SelectedIndex = 1;
            this.cbLineEndType.SelectedIndex = 1;

            // Theme color and bold font go only to labels and checkboxes; combos, text boxes and
            // up-downs keep their own styling.
            this.chkLineEndExtend.ForeColor = this.lblLineEndType.ForeColor = this.chkLineStartExtend.ForeColor = this.lblLineEndPoint.ForeColor = this.lblLineEndRate.ForeColor = this.lblLineEndMin.ForeColor = this.lblLineEndHour.ForeColor = this.lblLineEndSec.ForeColor = this.lblLineEndTime.ForeColor = this.lblLineStartPoint.ForeColor = this.lblLineStartRate.ForeColor = this.lblLineStartMin.ForeColor = this.lblLineStartHour.ForeColor = this.lblLineStartSec.ForeColor = this.lblLineStartType.ForeColor = this.lblLineStartTime.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.chkLineEndExtend.Font = this.lblLineEndType.Font = this.chkLineStartExtend.Font = this.lblLineEndPoint.Font = this.lblLineEndRate.Font = this.lblLineEndMin.Font = this.lblLineEndHour.Font = this.lblLineEndSec.Font = this.lblLineEndTime.Font = this.lblLineStartPoint.Font = this.lblLineStartRate.Font = this.lblLineStartMin.Font = this.lblLineStartHour.Font = this.lblLineStartSec.Font = this.lblLineStartType.Font = this.lblLineStartTime.Font = Penguin.AppCode.ThemeManager.GetInstance().BoldFont;
        }

        /// <summary>
        /// Reads the up-down's decimal Value, which stays between Minimum and Maximum, and converts
        /// it to double.
        /// </summary>
        public double GetStartPrice()
        {
            return (double)this.nudLineStartRate.Value;
        }

        public double GetEndPrice()
        {
            return (double)this.nudLineEndRate.Value;
        }

        /// <summary>
        /// Only the date part of the picker is used; the time comes from the text boxes. int.Parse
        /// throws FormatException on empty text, so IsValidate must pass first; the TextChanged
        /// clamps keep hours at 23 or less and minutes and seconds at 59 or less.
        /// </summary>
        public DateTime GetStartTime()
        {
            return new DateTime(this.dtLineStartDate.SelectedDayValue.Year, this.dtLineStartDate.SelectedDayValue.Month, this.dtLineStartDate.SelectedDayValue.Day, int.Parse(this.txtLineStartHour.Text), int.Parse(this.txtLineStartMin.Text), int.Parse(this.txtLineStartSec.Text));
        }

        public DateTime GetEndTime()
        {
            return new DateTime(this.dtLineEndDate.SelectedDayValue.Year, this.dtLineEndDate.SelectedDayValue.Month, this.dtLineEndDate.SelectedDayValue.Day, int.Parse(this.txtLineEndHour.Text), int.Parse(this.txtLineEndMin.Text), int.Parse(this.txtLineEndSec.Text));
        }

        #region IValidate メンバ

        /// <summary>
        /// Checks only that all six time boxes are non-empty; rates, dates and start/end order are
        /// not checked. On failure it shows a notice and returns false.
        /// </summary>
        public bool IsValidate()
        {
            if (String.IsNullOrEmpty(this.txtLineStartHour.Text) == true
                || String.IsNullOrEmpty(this.txtLineStartMin.Text) == true
                || String.IsNullOrEmpty(this.txtLineEndHour.Text) == true
                || String.IsNullOrEmpty(this.txtLineEndMin.Text) == true
                || String.IsNullOrEmpty(this.txtLineStartSec.Text) == true
                || String.IsNullOrEmpty(this.txtLineEndSec.Text) == true)
            {
                System.Resources.ResourceManager res_man = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderMessages));
                // The message culture comes from Workspace.Parent, not from the culture passed to
                // SetupLanguage.
                CultureInfo culInfo = Workspace.Parent.Culture;

                // Messages
                string strMessage = res_man.GetString("MessageSeparatePeriod", culInfo);

                // Display message
                string strTitle = "Information";
                string strCaption = res_man.GetString("Notice", culInfo);

                // The title is the fixed string "Information"; only the message and caption are
                // localized.
                CommonUtility.ShowMessage(strMessage, strTitle, strCaption, Workspace.Parent);
                return false;
            }
            return true;
        }

        public bool GetLineStartExtend()
        {
            return this.chkLineStartExtend.Checked;
        }

        public bool GetLineEndExtend()
        {
            return this.chkLineEndExtend.Checked;
        }

        /// <summary>
        /// After SetupLanguage the index is 0..2; before it the combo is empty and WinForms returns
        /// -1.
        /// </summary>
        public int GetLineStartType()
        {
            return this.cbLineStartType.SelectedIndex;
        }

        public int GetLineEndType()
        {
            return this.cbLineEndType.SelectedIndex;
        }
        #endregion

        /// <summary>
        /// Init line rate Control
        /// </summary>
        /// <param name="decimalDigit"></param>
        /// <param name="exp"></param>
        public void InitLineRateControl(int decimalDigit, string exp)
        {
            // Rate
            this.strExpRate = exp;
            // Also changes how LoadData formats prices later.
            this._decimalDigit = decimalDigit;

            this.nudLineStartRate.DecimalPlaceFormat = this._decimalDigit;
            // ten is 10^digits; with 3 digits the Maximum is 9999999999 / 1000 = 9999999.999 and
            // the Increment is 0.001, and with 0 digits they are 9999999999 and 1.
            decimal ten = (decimal)(Math.Pow(10, this._decimalDigit));
            this.nudLineStartRate.Maximum = 9999999999 / ten;
            this.nudLineStartRate.Minimum = 0;
            this.nudLineStartRate.Increment = 1 / ten;
            this.nudLineStartRate.DecimalPlaces = this._decimalDigit; // Without this line, the rate seems to be truncated to integer

            this.nudLineEndRate.DecimalPlaceFormat = this._decimalDigit;
            this.nudLineEndRate.Maximum = 9999999999 / ten;
            this.nudLineEndRate.Minimum = 0;
            this.nudLineEndRate.Increment = 1 / ten;
            this.nudLineEndRate.DecimalPlaces = this._decimalDigit; // Without this line, the rate seems to be truncated to integer
        }

        #region Event handle

        /// <summary>
        /// Clears text that Common.IsNumber rejects and clamps numbers above 23 to "23"; typing "7"
        /// then "8" gives "78", which becomes "23". The replacement text raises the event again,
        /// but it then passes both checks.
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            if (Common.IsNumber(((TextBox)sender).Text) == false)
            {
                ((TextBox)sender).Text = "";
            }
            else
            {
                if ((String.IsNullOrEmpty(((TextBox)sender).Text) == false) && (int.Parse(((TextBox)sender).Text) > 23))
                {
                    ((TextBox)sender).Text = "23";
                }
            }
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace through; Handled = true drops the
        /// character. Pasted text skips this check and is caught by the TextChanged handler.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Char.IsDigit(e.KeyChar) == false) && (Char.IsControl(e.KeyChar) == false))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by the minute and second boxes of both points, so both are capped at 59; "75"
        /// becomes "59".
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (Common.IsNumber(((TextBox)sender).Text) == false)
            {
                ((TextBox)sender).Text = "";
            }
            else
            {
                if ((String.IsNullOrEmpty(((TextBox)sender).Text) == false) && (int.Parse(((TextBox)sender).Text) > 59))
                {
                    ((TextBox)sender).Text = "59";
                }
            }
        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Char.IsDigit(e.KeyChar) == false) && (Char.IsControl(e.KeyChar) == false))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks every key press handled, so no typed character reaches the control it is attached
        /// to.
        /// </summary>
        private void dtVerDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        // The regular expression string
        string strOldRate; // Save the value of Rate to check if text format is valid or not
        /// <summary>
        /// Pattern for a valid rate text, set only by InitLineRateControl; a new Regex is built
        /// from it on each change.
        /// </summary>
        string strExpRate;
        /// <summary>
        /// Accepts the new text when it matches the pattern and saves it as strOldRate. Otherwise
        /// it restores strOldRate and the caret saved by Rate_KeyDown. The revert raises this event
        /// again, and the text-equals-strOldRate guard then ends it at once. For example, if the
        /// pattern rejects a fourth decimal, typing "5" after "1.234" restores "1.234" and puts the
        /// caret back where it was.
        /// </summary>
        private void Rate_TextChanged(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text != this.strOldRate)
            {
                string newText = ((TextBox)sender).Text;

                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(strExpRate);
                if (!r.IsMatch(newText))
                {
                    ((TextBox)sender).Text = this.strOldRate;
                    ((TextBox)sender).SelectionStart = startIndex;
                }
                else
                {
                    this.strOldRate = ((TextBox)sender).Text;
                }
            }
        }

        /// <summary>
        /// Caret position captured just before the last key, used to place the caret after a
        /// revert.
        /// </summary>
        private int startIndex;
        /// <summary>
        /// Text changes made without a key press, such as LoadData setting a price, are compared
        /// with whatever text this last saved.
        /// </summary>
        private void Rate_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = ((TextBox)sender).SelectionStart;
            this.strOldRate = ((TextBox)sender).Text;
        }
        #endregion
    }
}
