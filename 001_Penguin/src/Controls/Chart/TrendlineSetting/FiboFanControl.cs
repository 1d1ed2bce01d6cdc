/*
 * A user control for editing a Fibonacci fan trendline: a start and an end point (price, date, and
 * hour/minute/second boxes), six level checkboxes with a "default" option, and a display yes/no
 * choice. LoadData copies a FiboFan object into the controls, and the Get* methods read the edited
 * values back out; IsValidate guards the time boxes before GetStartTime and GetEndTime parse them.
 * InitFanRateControl stores the decimal digits and the regex pattern that Rate_TextChanged checks
 * every edit of the two rate boxes against. It should run before LoadData, because setting the
 * rate text raises TextChanged, which builds a Regex from that stored pattern.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart.Trenline;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Text.RegularExpressions;
using Penguin.Controls.CustomControl;
using Penguin.AppCode.Data;
using Penguin.Languages;
using static Penguin.Forms.TrendLineSetting;

namespace Penguin.Controls.Chart.TrendlineSetting
{
    public partial class FiboFanControl : UserControl, IValidate
    {
        #region Fields
        /// <summary>
        /// Inner editable TextBox of nudFanStartRate, fetched in the constructor so rate typing can
        /// be checked keystroke by keystroke.
        /// </summary>
        private TextBox txtFanStartRate = null;
        private TextBox txtFanEndRate = null;

        /// <summary>
        /// Digits after the decimal point for both rates; stays 3 until InitFanRateControl replaces
        /// it.
        /// </summary>
        private int _decimalDigit = 3;

        /// <summary>
        /// Last start-rate text that matched strExpRate; a rejected edit is rolled back to it. Null
        /// until the first match.
        /// </summary>
        private string strOldRate;
        /// <summary>
        /// Same as strOldRate, but for the end-rate box.
        /// </summary>
        private string strOldEndRate;
        /// <summary>
        /// Regex pattern a rate text must match; set only by InitFanRateControl.
        /// </summary>
        private string strExpRate;
        /// <summary>
        /// Caret position saved by Rate_KeyDown before a keystroke changes the text; shared by both
        /// rate boxes and restored when an edit is rejected.
        /// </summary>
        private int startIndex = 0;
        #endregion
        public FiboFanControl()
        {
            InitializeComponent();

            // Controls[1] is taken to be the edit box inside PCNumericUpDown; the cast throws
            // InvalidCastException if that child is not a TextBox.
            txtFanStartRate = (TextBox)nudFanStartRate.Controls[1];
            txtFanEndRate = (TextBox)nudFanEndRate.Controls[1];

            // Hooking the inner TextBox rather than the numeric control lets each typed character
            // be checked before the value is committed.
            this.txtFanStartRate.TextChanged += new System.EventHandler(Rate_TextChanged);
            this.txtFanEndRate.TextChanged += new System.EventHandler(Rate_TextChanged);

            this.txtFanStartRate.KeyDown += new System.Windows.Forms.KeyEventHandler(Rate_KeyDown);
            this.txtFanEndRate.KeyDown += new System.Windows.Forms.KeyEventHandler(Rate_KeyDown);
        }

        /// <summary>
        /// Loads captions for the given culture from the TrendLineSetting resources, then applies
        /// the theme's fore color and font to the labels, checkboxes and radio buttons.
        /// </summary>
        public void SetupLanguage(CultureInfo _culInfo)
        {
            ResourceManager rm = new ResourceManager(typeof(Languages.TrendLineSetting));

            //Panel Fibo Fan
            radFanDisplay_No.Text = rm.GetString("valNotUse", _culInfo);
            radFanDisplay_Yes.Text = rm.GetString("valUse", _culInfo);
            lblFanDisplayValue.Text = rm.GetString("textDisplayValue", _culInfo);
            lblFanFiboLevel.Text = rm.GetString("textFiboLevel", _culInfo);
            // Percentage captions are fixed text, the same in every culture.
            chkFan_100.Text = "100%";
            chkFan_50.Text = "50%";
            chkFan_786.Text = "78.6%";
            chkFan_382.Text = "38.2%";
            chkFan_618.Text = "61.8%";
            chkFan_236.Text = "23.6%";
            chkFan_default.Text = rm.GetString("optionDefault", _culInfo);

            //End date
            lblFanEndPoint.Text = rm.GetString("EndPoint_", _culInfo);
            lblFanEndRate.Text = rm.GetString("textRateD", _culInfo);
            lblFanEndMin.Text = rm.GetString("textMin", _culInfo);
            lblFanEndHour.Text = rm.GetString("textHour", _culInfo);
            lblFanEndTime.Text = rm.GetString("textTime", _culInfo);
            lblFanStartPoint.Text = rm.GetString("textStart", _culInfo);
            lblFanStartRate.Text = rm.GetString("textRateD", _culInfo);
            lblFanStartMin.Text = rm.GetString("textMin", _culInfo);
            lblFanStartHour.Text = rm.GetString("textHour", _culInfo);
            lblFanStartTime.Text = rm.GetString("textTime", _culInfo);
            lblFanStartSec.Text = rm.GetString("textSec", _culInfo);
            lblFanEndSec.Text = rm.GetString("textSec", _culInfo);

            Color lblForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.radFanDisplay_No.ForeColor = lblForeColor;
            this.radFanDisplay_Yes.ForeColor = lblForeColor;
            this.lblFanDisplayValue.ForeColor = lblForeColor;
            this.lblFanStartSec.ForeColor = lblForeColor;
            this.lblFanEndSec.ForeColor = lblForeColor;
            this.lblFanFiboLevel.ForeColor = lblForeColor;
            this.chkFan_100.ForeColor = lblForeColor;
            this.chkFan_50.ForeColor = lblForeColor;
            this.chkFan_786.ForeColor = lblForeColor;
            this.chkFan_382.ForeColor = lblForeColor;
            this.chkFan_618.ForeColor = lblForeColor;
            this.chkFan_236.ForeColor = lblForeColor;
            this.chkFan_default.ForeColor = lblForeColor;
            this.lblFanEndPoint.ForeColor = lblForeColor;
            this.lblFanEndRate.ForeColor = lblForeColor;
            this.lblFanEndMin.ForeColor = lblForeColor;
            this.lblFanEndHour.ForeColor = lblForeColor;
            this.lblFanEndTime.ForeColor = lblForeColor;
            this.lblFanStartPoint.ForeColor = lblForeColor;
            this.lblFanStartTime.ForeColor = lblForeColor;
            this.lblFanStartRate.ForeColor = lblForeColor;
            // Chained assignment gives both labels the theme color in one statement.
            this.lblFanStartHour.ForeColor = lblFanStartMin.ForeColor = lblForeColor;
            // The theme font is set once here, then copied from lblFanStartHour to the other
            // captions below.
            lblFanStartHour.Font = lblFanStartMin.Font = Penguin.AppCode.ThemeManager.GetInstance().Font;
            this.lblFanStartRate.Font = lblFanStartHour.Font;
            this.lblFanStartTime.Font = lblFanStartHour.Font;
            this.lblFanStartPoint.Font = lblFanStartHour.Font;
            this.lblFanEndTime.Font = lblFanStartHour.Font;
            this.lblFanEndHour.Font = lblFanStartHour.Font;
            this.lblFanEndMin.Font = lblFanStartHour.Font;
            this.lblFanEndRate.Font = lblFanStartHour.Font;
            this.lblFanEndPoint.Font = lblFanStartHour.Font;
            this.chkFan_default.Font = lblFanStartHour.Font;
            this.chkFan_236.Font = lblFanStartHour.Font;
            this.chkFan_618.Font = lblFanStartHour.Font;
            this.chkFan_382.Font = lblFanStartHour.Font;
            this.chkFan_786.Font = lblFanStartHour.Font;
            this.chkFan_50.Font = lblFanStartHour.Font;
            this.chkFan_100.Font = lblFanStartHour.Font;
            this.lblFanEndSec.Font = lblFanStartHour.Font;
            this.lblFanStartSec.Font = lblFanStartHour.Font;
            this.lblFanFiboLevel.Font = lblFanStartHour.Font;
            this.lblFanDisplayValue.Font = lblFanStartHour.Font;
            this.radFanDisplay_Yes.Font = lblFanStartHour.Font;
            this.radFanDisplay_No.Font = lblFanStartHour.Font;

        }


        public void LoadData(ObjectBase _selectedTrendLine)
        {
            // Until InitFanRateControl runs, _decimalDigit stays 3. With 0 digits the rates are
            // rounded to whole numbers.
            if(_decimalDigit >= 0)
            {
                // The price is formatted to _decimalDigit places; this assignment raises
                // Rate_TextChanged, so the result must match strExpRate or the box falls back to
                // its previous accepted text.
                this.txtFanStartRate.Text = CommonUtility.FormatDecimalText(_selectedTrendLine.StartPrice.ToString(), _decimalDigit);
                this.txtFanEndRate.Text = CommonUtility.FormatDecimalText(_selectedTrendLine.EndPrice.ToString(), _decimalDigit);
            }

            // The picker gets the whole DateTime, while the time parts go into the text boxes as
            // unpadded numbers; 09:05:00 becomes "9", "5" and "0", all of which pass the range
            // checks in the TextChanged handlers.
            this.dtFanStartDate.SelectedDayValue = _selectedTrendLine.StartTime;
            this.txtFanStartHour.Text = _selectedTrendLine.StartTime.Hour.ToString();
            this.txtFanStartMin.Text = _selectedTrendLine.StartTime.Minute.ToString();
            this.txtFanStartSec.Text = _selectedTrendLine.StartTime.Second.ToString();

            this.dtFanEndDate.SelectedDayValue = _selectedTrendLine.EndTime;
            this.txtFanEndHour.Text = _selectedTrendLine.EndTime.Hour.ToString();
            this.txtFanEndMin.Text = _selectedTrendLine.EndTime.Minute.ToString();
            this.txtFanEndSec.Text = _selectedTrendLine.EndTime.Second.ToString();

            // Throws InvalidCastException unless the object is a FiboFan. Indexes 0 to 5 map to
            // 23.6, 38.2, 50, 61.8, 78.6 and 100 percent, the same order GetDrawnFiboLines
            // returns.
            this.chkFan_236.Checked = ((FiboFan)_selectedTrendLine).DrawnFiboLines[0];
            this.chkFan_382.Checked = ((FiboFan)_selectedTrendLine).DrawnFiboLines[1];
            this.chkFan_50.Checked = ((FiboFan)_selectedTrendLine).DrawnFiboLines[2];
            this.chkFan_618.Checked = ((FiboFan)_selectedTrendLine).DrawnFiboLines[3];
            this.chkFan_786.Checked = ((FiboFan)_selectedTrendLine).DrawnFiboLines[4];
            this.chkFan_100.Checked = ((FiboFan)_selectedTrendLine).DrawnFiboLines[5];
            // Set after the six levels: if this turns the box from unchecked to checked,
            // chkFan_default_CheckedChanged overwrites the levels just loaded with the default set
            // and disables them.
            this.chkFan_default.Checked = ((FiboFan)_selectedTrendLine).IsDefaultDraw;

            if (((FiboFan)_selectedTrendLine).IsDisplayRateOrRatio)
            {
                this.radFanDisplay_Yes.Checked = true;
            }
            else
            {
                this.radFanDisplay_No.Checked = true;
            }


        }

        /// <summary>
        /// Reads the numeric control's decimal Value, not the text in its edit box, and converts it
        /// to double.
        /// </summary>
        public double GetStartPrice()
        {
            return (double)this.nudFanStartRate.Value;
        }

        public double GetEndPrice()
        {
            return (double)this.nudFanEndRate.Value;
        }

        /// <summary>
        /// Combines the picker's date with the three time boxes; int.Parse throws FormatException
        /// on an empty box, which is why IsValidate checks them first.
        /// </summary>
        public DateTime GetStartTime()
        {
            return new DateTime(this.dtFanStartDate.SelectedDayValue.Year, this.dtFanStartDate.SelectedDayValue.Month, this.dtFanStartDate.SelectedDayValue.Day,
                        int.Parse(this.txtFanStartHour.Text), int.Parse(this.txtFanStartMin.Text), int.Parse(this.txtFanStartSec.Text));
        }

        public DateTime GetEndTime()
        {
            return new DateTime(this.dtFanEndDate.SelectedDayValue.Year, this.dtFanEndDate.SelectedDayValue.Month, this.dtFanEndDate.SelectedDayValue.Day,
                        int.Parse(this.txtFanEndHour.Text), int.Parse(this.txtFanEndMin.Text), int.Parse(this.txtFanEndSec.Text));
        }

        /// <summary>
        /// Order matches the DrawnFiboLines indexes read in LoadData, so the array can be stored
        /// back unchanged.
        /// </summary>
        public bool[] GetDrawnFiboLines()
        {
            bool[] val = {
                           this.chkFan_236.Checked,
                           this.chkFan_382.Checked,
                           this.chkFan_50.Checked,
                           this.chkFan_618.Checked,
                           this.chkFan_786.Checked,
                           this.chkFan_100.Checked               
            };

            return val;
        }

        public bool GetDefaultDraw()
        {
            return this.chkFan_default.Checked;
        }


        /// <summary>
        /// True only when the Yes button is checked; false if No is checked or neither is.
        /// </summary>
        public bool GetDisplayRateOrRatio()
        {
            return this.radFanDisplay_Yes.Checked;
        }
        #region InitFanRateControl
        /// <summary>
        /// InitFanRateControl
        /// </summary>
        public void InitFanRateControl(int decimalDigit, string exp)
        {
            strExpRate = exp;
            _decimalDigit = decimalDigit;

            //Start Rate
            decimal powVal = (decimal)Math.Pow(10, _decimalDigit);
            // With decimalDigit 3, powVal is 1000, giving Maximum 9999999999 / 1000 = 9999999.999
            // and Increment 0.001. With 0 digits, the maximum is 9999999999 and the step is 1. The
            // double-to-decimal cast overflows for digit counts above 28.
            this.nudFanStartRate.DecimalPlaceFormat = _decimalDigit;
            this.nudFanStartRate.Maximum = new decimal(9999999999) / powVal;
            this.nudFanStartRate.Minimum = 0;
            this.nudFanStartRate.Increment = 1 / powVal;
            this.nudFanStartRate.DecimalPlaces = _decimalDigit;

            //End Rate
            this.nudFanEndRate.DecimalPlaceFormat = _decimalDigit;
            // The end rate gets exactly the same range and precision as the start rate.
            this.nudFanEndRate.Maximum = new decimal(9999999999) / powVal;
            this.nudFanEndRate.Minimum = 0;
            this.nudFanEndRate.Increment = 1 / powVal;
            this.nudFanEndRate.DecimalPlaces = _decimalDigit;
            
        }
        #endregion //InitFanRateControl
        #region TEXT_CHANGE_EVENT
        /// <summary>
        /// Clears text that Common.IsNumber rejects and resets any hour above 23 to "0"; for
        /// example, "24" becomes "0". Setting Text raises this handler again on the new value.
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
            }
            else
            {
                // The IsNullOrEmpty guard keeps int.Parse from running on an empty box.
                if (!String.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 23)
                {
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every typed character except digits and control keys such as Backspace.
            // Pasted text does not go through KeyPress, so the TextChanged handler is the check
            // that still applies to it.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only checks that all six time boxes are non-empty. When one is empty, it shows the
        /// localized MSG_INPUT_DATE message with Workspace.Parent's culture and returns false.
        /// Rates and the order of start and end are not checked here.
        /// </summary>
        public bool IsValidate()
        {
            if (string.IsNullOrEmpty(this.txtFanStartHour.Text) || string.IsNullOrEmpty(this.txtFanStartMin.Text) ||
                string.IsNullOrEmpty(this.txtFanEndHour.Text) || string.IsNullOrEmpty(this.txtFanEndMin.Text) ||
                string.IsNullOrEmpty(this.txtFanStartSec.Text) || string.IsNullOrEmpty(this.txtFanEndSec.Text))
            {
                
                ResourceManager resLangSetting = new ResourceManager(typeof(OrderMessages));
                CultureInfo culInfo = Workspace.Parent.Culture;
                string messageContent = resLangSetting.GetString("MSG_INPUT_DATE", culInfo);
                string strButtonCloseText = resLangSetting.GetString("MSG_BUTTON_CLOSE", culInfo);
                CommonUtility.ShowMessage("", strButtonCloseText, messageContent, Workspace.Parent);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Shared by the minute and second boxes (the designer wires both to it), so both are
        /// limited to 0 to 59; "75" becomes "0" and non-numeric text is cleared.
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
            }
            else
            {
                if (!String.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 59)
                {
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void dtVerDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key as handled, so no typed character reaches the control it is attached
            // to.
            e.Handled = true;
        }

        /// <summary>
        /// Checking "default" forces 38.2, 50 and 61.8 on, forces the other three levels off, and
        /// locks all six. Unchecking only unlocks them and leaves their current checked states as
        /// they are.
        /// </summary>
        private void chkFan_default_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFan_default.Checked)
            {
                this.chkFan_236.Checked = false;
                this.chkFan_382.Checked = true;
                this.chkFan_50.Checked = true;
                this.chkFan_618.Checked = true;
                this.chkFan_786.Checked = false;
                this.chkFan_100.Checked = false;
                this.chkFan_236.Enabled = false;
                this.chkFan_382.Enabled = false;
                this.chkFan_50.Enabled = false;
                this.chkFan_618.Enabled = false;
                this.chkFan_786.Enabled = false;
                this.chkFan_100.Enabled = false;
            }
            else
            {
                this.chkFan_236.Enabled = true;
                this.chkFan_382.Enabled = true;
                this.chkFan_50.Enabled = true;
                this.chkFan_618.Enabled = true;
                this.chkFan_786.Enabled = true;
                this.chkFan_100.Enabled = true;
            }
        }
        #endregion TEXT_CHANGE_EVENT
        #region RATE_TEXTBOX_EVENT
        /// <summary>
        /// Each rate box is compared with its own last accepted text. A change is tested against
        /// strExpRate: a match becomes the new fallback, and a mismatch is rolled back. For
        /// example, if the pattern allows three decimals, typing a fourth digit after "1.234"
        /// restores "1.234" and puts the caret back where it was.
        /// </summary>
        private void Rate_TextChanged(object sender, EventArgs e)
        {
            // Restoring the old rate below raises TextChanged again. This check makes that second
            // call return at once instead of testing the pattern twice.
            string strOldBoxRate = sender == this.txtFanEndRate ? this.strOldEndRate : this.strOldRate;
            if (((TextBox)sender).Text != strOldBoxRate)
            {
                string strRate = ((TextBox)sender).Text;
                //regex string 
                Regex myRegex = new Regex(strExpRate); 
                // The caret is restored to the position Rate_KeyDown saved before the rejected
                // keystroke, so the cursor does not jump to the start of the box.
                if (!myRegex.IsMatch(strRate))
                {
                    ((TextBox)sender).Text = strOldBoxRate;

                    ((TextBox)sender).SelectionStart = this.startIndex;
                }
                else
                {
                    // Only text that matches the pattern becomes the value to fall back to. Each
                    // rate box keeps its own value.
                    if (sender == this.txtFanEndRate)
                        this.strOldEndRate = ((TextBox)sender).Text;
                    else
                        this.strOldRate = ((TextBox)sender).Text;
                }
            }
        }


        /// <summary>
        /// KeyDown fires before the text changes, so this stores the caret position from before the
        /// edit for Rate_TextChanged to restore.
        /// </summary>
        private void Rate_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = ((TextBox)sender).SelectionStart;
        }

        #endregion //RATE_TEXTBOX_EVENT
    }
}
