/*
 * Edits the settings of a Fibonacci retracement line: a start and end point (date, hour, minute,
 * second, price), which of ten levels to draw, and whether and where level values are shown.
 * LoadData fills the controls from an existing FiboReTrace, and the Get methods read them back,
 * while IsValidate is meant to run before the time getters because they parse the hour, minute and
 * second boxes. The price boxes are the inner TextBoxes of the two numeric up-downs, and each edit
 * to them is checked against a regular expression: KeyDown saves the text and caret, TextChanged
 * puts them back when the new text fails. InitRetraceRateControl must run before LoadData or any
 * typing, since the pattern comes only from that call.
 */
using System;
using System.Data;
using System.Text;
using System.Resources;
using Penguin.AppCode;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Penguin.AppCode.Data;
using Penguin.AppCode.Chart.Trenline;
using System.Text.RegularExpressions;
using Penguin.Languages;
using Penguin.Controls;

namespace Penguin.Controls.Chart.TrendlineSetting
{
    public partial class FiboRetraceControl : UserControl, Penguin.Forms.TrendLineSetting.IValidate
    {

        #region Private members
        /// <summary>
        /// Edit box inside nudRetraceStartRate, taken in the constructor so this control can hook
        /// its events and write formatted text straight into it.
        /// </summary>
        private TextBox txtRetraceStartRate;
        private TextBox txtRetraceEndRate;
        /// <summary>
        /// Last rate text that matched the pattern. Both rate boxes share it; KeyDown reloads it
        /// from the box being edited.
        /// </summary>
        private string strOldRate;
        /// <summary>
        /// Regular expression every price edit must match; set only by InitRetraceRateControl.
        /// </summary>
        private string strExpRate;
        /// <summary>
        /// Number of decimals for both prices; sets the spin range and step, and the formatting
        /// used by LoadData. Stays 3 until InitRetraceRateControl replaces it.
        /// </summary>
        private int _decimalDigit = 3;
        /// <summary>
        /// Caret position saved by Rate_KeyDown so a rejected edit can put the caret back where it
        /// was.
        /// </summary>
        private int startIndex;
        #endregion

        #region Initialize
        /// <summary>
        /// InitializeComponent must run first so the up-downs and their child controls exist. The
        /// price handlers are attached afterwards, so the values set by the designer never go
        /// through the pattern check.
        /// </summary>
        public FiboRetraceControl()
        {
            InitializeComponent();

            //指定Control
            txtRetraceStartRate = (TextBox)nudRetraceStartRate.Controls[1];
            txtRetraceEndRate = (TextBox)nudRetraceEndRate.Controls[1];

            txtRetraceStartRate.TextChanged += new EventHandler(Rate_TextChanged);
            txtRetraceEndRate.TextChanged += new EventHandler(Rate_TextChanged);
            txtRetraceStartRate.KeyDown += new KeyEventHandler(Rate_KeyDown);
            txtRetraceEndRate.KeyDown += new KeyEventHandler(Rate_KeyDown);
        }

        /// <summary>
        /// Loads captions from the TrendLineSetting resources for the given culture, then applies
        /// the theme color and font. The SetupLanguage name aside, the level check boxes get fixed
        /// text and are not translated.
        /// </summary>
        public void SetupLanguage(CultureInfo _culInfo)
        {
            ResourceManager resManager = new ResourceManager(typeof(TrendLineSetting));

            radRetrace_Opposite.Text = resManager.GetString("Display_Opposite", _culInfo);
            radRetrace_Right.Text = resManager.GetString("Display_Right", _culInfo);
            radRetrace_Left.Text = resManager.GetString("Display_Left", _culInfo);
            lblRetraceDisplaySide.Text = resManager.GetString("Display_Side", _culInfo);
            radRetrace_NoDisplayValue.Text = resManager.GetString("Display_NoDisplay", _culInfo);
            radRetrace_DisplayValue.Text = resManager.GetString("Display_Display", _culInfo);
            lblRetraceDisplayValue.Text = resManager.GetString("Display_Value", _culInfo);
            // Level captions are written as literals, so they read the same in every culture; they
            // also replace the designer text, for example "50.00%" becomes "50.0%".
            chkRetrace_2618.Text = "261.8%";
            chkRetrace_786.Text = "78.6%";
            chkRetrace_382.Text = "38.2%";
            chkRetrace_1618.Text = "161.8%";
            chkRetrace_618.Text = "61.8%";
            chkRetrace_236.Text = "23.6%";
            chkRetrace_4236.Text = "423.6%";
            chkRetrace_1000.Text = "100.0%";
            chkRetrace_500.Text = "50.0%";
            chkRetrace_000.Text = "00.0%";
            chkRetrace_default.Text = resManager.GetString("FibRetrace_Default", _culInfo);
            lblRetraceLevel.Text = resManager.GetString("FibRetrace_Level", _culInfo);
            lblRetraceEndPoint.Text = resManager.GetString("FibRetrace_EndPoint", _culInfo);
            lblRetraceEndRate.Text = resManager.GetString("FibRetrace_Rate", _culInfo);
            lblRetraceEndMin.Text = resManager.GetString("FibRetrace_Min", _culInfo);
            lblRetraceEndHour.Text = resManager.GetString("FibRetrace_Hour", _culInfo);
            lblRetraceEndTime.Text = resManager.GetString("FibRetrace_Time", _culInfo);
            lblRetraceStartPoint.Text = resManager.GetString("FibRetrace_StartPoint", _culInfo);
            lblRetraceStartTime.Text = resManager.GetString("FibRetrace_Time", _culInfo);
            lblRetraceStartRate.Text = resManager.GetString("FibRetrace_Rate", _culInfo);
            lblRetraceStartHour.Text = resManager.GetString("FibRetrace_Hour", _culInfo);
            lblRetraceStartMin.Text = resManager.GetString("FibRetrace_Min", _culInfo);

            lblRetraceStartSec.Text = resManager.GetString("FibRetrace_Sec", _culInfo);
            lblRetraceEndSec.Text = resManager.GetString("FibRetrace_Sec", _culInfo);

            #region Setup Font Color
            // A chained assignment is evaluated from right to left, so every listed control gets
            // the same theme color object.
            lblRetraceStartHour.ForeColor = lblRetraceStartMin.ForeColor = lblRetraceStartSec.ForeColor = lblRetraceEndHour.ForeColor = lblRetraceEndMin.ForeColor = lblRetraceEndSec.ForeColor = lblRetraceStartRate.ForeColor = chkRetrace_000.ForeColor = chkRetrace_1000.ForeColor = chkRetrace_1618.ForeColor = chkRetrace_236.ForeColor = chkRetrace_2618.ForeColor = chkRetrace_382.ForeColor = chkRetrace_4236.ForeColor = chkRetrace_500.ForeColor = chkRetrace_618.ForeColor = chkRetrace_786.ForeColor = chkRetrace_default.ForeColor = lblRetraceDisplaySide.ForeColor = lblRetraceDisplayValue.ForeColor = lblRetraceEndPoint.ForeColor = lblRetraceEndRate.ForeColor = lblRetraceEndTime.ForeColor = lblRetraceLevel.ForeColor = lblRetraceStartPoint.ForeColor = lblRetraceStartTime.ForeColor = radRetrace_DisplayValue.ForeColor = radRetrace_Left.ForeColor = radRetrace_NoDisplayValue.ForeColor = radRetrace_Opposite.ForeColor = radRetrace_Right.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            #endregion

            #region Setup Font Family
            radRetrace_Opposite.Font = radRetrace_Right.Font = radRetrace_Left.Font = lblRetraceStartSec.Font = lblRetraceEndSec.Font = lblRetraceDisplaySide.Font = radRetrace_NoDisplayValue.Font = radRetrace_DisplayValue.Font = lblRetraceDisplayValue.Font = chkRetrace_2618.Font = chkRetrace_786.Font = chkRetrace_382.Font = chkRetrace_1618.Font = chkRetrace_618.Font = chkRetrace_236.Font = chkRetrace_4236.Font = chkRetrace_1000.Font = chkRetrace_500.Font = chkRetrace_000.Font = chkRetrace_default.Font = lblRetraceLevel.Font = lblRetraceEndPoint.Font = lblRetraceEndRate.Font = lblRetraceEndMin.Font = lblRetraceEndHour.Font = lblRetraceEndTime.Font = lblRetraceStartPoint.Font = lblRetraceStartTime.Font = lblRetraceStartRate.Font = lblRetraceStartHour.Font = lblRetraceStartMin.Font = Penguin.AppCode.ThemeManager.GetInstance().Font;
            #endregion

        }
        #endregion

        /// <summary>
        /// 初始化文字框可輸入範圍
        /// </summary>
        /// <param name="decimalDigit"></param>
        public void InitRetraceRateControl(int decimalDigit, string exp)
        {
            // Sets the pattern for price edits and the spin range for both prices. With
            // decimalDigit 2, dec is 100, so Maximum is 9999999999 / 100 = 99999999.99 and
            // Increment is 0.01; with 3 decimals the Maximum is 9999999.999. The total stays at
            // ten digits whatever the number of decimals.
            this.strExpRate = exp;

            //小數位數
            _decimalDigit = decimalDigit;
            decimal dec = (decimal)Math.Pow(10, _decimalDigit);

            nudRetraceStartRate.DecimalPlaceFormat = _decimalDigit;
            nudRetraceStartRate.Maximum = (decimal)9999999999 / dec;
            nudRetraceStartRate.Minimum = 0;
            nudRetraceStartRate.Increment = (decimal)1 / dec;
            nudRetraceStartRate.DecimalPlaces = _decimalDigit;

            nudRetraceEndRate.DecimalPlaceFormat = _decimalDigit;
            nudRetraceEndRate.Maximum = (decimal)9999999999 / dec;
            nudRetraceEndRate.Minimum = 0;
            nudRetraceEndRate.Increment = (decimal)1 / dec;
            nudRetraceEndRate.DecimalPlaces = _decimalDigit;
        }

        #region Constructors

        /// <summary>
        /// Gets the start price.
        /// </summary>
        /// <returns>A double.</returns>
        public double GetStartPrice()
        {
            // The up-down keeps a decimal; callers get it converted to double.
            return (double)(double)nudRetraceStartRate.Value;
        }

        /// <summary>
        /// Gets the end price.
        /// </summary>
        /// <returns>A double.</returns>
        public double GetEndPrice()
        {
            return (double)(double)nudRetraceEndRate.Value;
        }

        /// <summary>
        /// Gets the start time.
        /// </summary>
        /// <returns>A DateTime.</returns>
        public DateTime GetStartTime()
        {
            // Combines the picker's date with the three time boxes. int.Parse throws on an empty
            // box, so IsValidate should pass first; the TextChanged handlers cap hour at 23 and
            // minute and second at 59, which keeps the DateTime arguments in range.
            DateTime startTimeDate = new DateTime(dtRetraceStartDate.SelectedDayValue.Year, dtRetraceStartDate.SelectedDayValue.Month, dtRetraceStartDate.SelectedDayValue.Day, int.Parse(txtRetraceStartHour.Text), int.Parse(txtRetraceStartMin.Text), int.Parse(txtRetraceStartSec.Text));
            return startTimeDate;
        }

        /// <summary>
        /// Gets the end time.
        /// </summary>
        /// <returns>A DateTime.</returns>
        public DateTime GetEndTime()
        {
            // Same construction as GetStartTime, using the end date picker and the end time boxes.
            DateTime endTimeDate = new DateTime(dtRetraceEndDate.SelectedDayValue.Year, dtRetraceEndDate.SelectedDayValue.Month, dtRetraceEndDate.SelectedDayValue.Day, int.Parse(txtRetraceEndHour.Text), int.Parse(txtRetraceEndMin.Text), int.Parse(txtRetraceEndSec.Text));
            return endTimeDate;
        }

        /// <summary>
        /// Index order is 0%, 23.6%, 38.2%, 50%, 61.8%, 78.6%, 100%, 161.8%, 261.8%, 423.6%, the
        /// same indices LoadData reads from DrawnFiboLines; a change to one order must be made in
        /// the other.
        /// </summary>
        public bool[] GetDrawnFiboLines()
        {
            bool[] retDrawnFiboLines = new bool[]
            {
                chkRetrace_000.Checked,
                chkRetrace_236.Checked,
                chkRetrace_382.Checked,
                chkRetrace_500.Checked,
                chkRetrace_618.Checked,
                chkRetrace_786.Checked,
                chkRetrace_1000.Checked,
                chkRetrace_1618.Checked,
                chkRetrace_2618.Checked,
                chkRetrace_4236.Checked
            };

            return retDrawnFiboLines;
        }

        /// <summary>
        /// 是否為預設畫線
        /// </summary>
        /// <returns></returns>
        public bool GetDefaultDraw()
        {
            return chkRetrace_default.Checked;
        }

        /// <summary>
        /// 是否顯示價位
        /// </summary>
        /// <returns></returns>
        public bool GetDisplayRateOrRatio()
        {
            return radRetrace_DisplayValue.Checked;
        }

        /// <summary>
        /// 價位的顯示方法：顯示在左邊、對面或右邊
        /// </summary>
        /// <returns></returns>
        public int GetDisplaySide()
        {
            // Codes are 6 for opposite, 2 for right and 1 for left, matching those tested in
            // LoadData. Left is also the result when no side button is checked. The buttons keep
            // their checked state while disabled, so a side code comes back even when value
            // display is off.
            if (radRetrace_Opposite.Checked)
            {
                return 6;
            }
            else if (radRetrace_Right.Checked)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Text that Common.IsNumber rejects is cleared. A value over 23 becomes "23", for example
        /// "27" turns into "23"; that assignment raises TextChanged again, and the second pass
        /// leaves "23" as it is. With MaxLength 2, "99" is the largest text that can reach the
        /// clamp.
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            else
            {
                if (!string.IsNullOrEmpty(((TextBox)sender).Text))
                {
                    if (int.Parse(((TextBox)sender).Text) > 23)
                    {
                        ((TextBox)sender).Text = "23";
                    }
                }
            }
        }

        /// <summary>
        /// Blocks printable non-digits but lets control characters such as Backspace and Ctrl+V
        /// through; pasted text is then checked by txtHour_TextChanged.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Used by the minute and the second boxes alike, so both are capped at 59 in the same way
        /// the hour box is capped at 23.
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            else
            {
                if (!string.IsNullOrEmpty(((TextBox)sender).Text))
                {
                    if (int.Parse(((TextBox)sender).Text) > 59)
                    {
                        ((TextBox)sender).Text = "59";

                    }
                }

            }

        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void dtVerDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Turning value display off disables the side buttons, and turning it on enables them
        /// again. Their checked state is left alone, so the last chosen side comes back.
        /// </summary>
        private void radRetrace_NoDisplayValue_CheckedChanged(object sender, EventArgs e)
        {
            if (radRetrace_NoDisplayValue.Checked)
            {
                radRetrace_Left.Enabled = false;
                radRetrace_Opposite.Enabled = false;
                radRetrace_Right.Enabled = false;
                return;
            }

            radRetrace_Left.Enabled = true;
            radRetrace_Opposite.Enabled = true;
            radRetrace_Right.Enabled = true;
        }

        /// <summary>
        /// Default checks a fixed set, every level except 23.6% and 78.6%, and locks all ten boxes.
        /// Unchecking Default only unlocks them, and the default set stays checked until the user
        /// changes it.
        /// </summary>
        private void chkRetrace_default_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRetrace_default.Checked)
            {
                chkRetrace_000.Checked = true;
                chkRetrace_236.Checked = false;
                chkRetrace_382.Checked = true;
                chkRetrace_500.Checked = true;
                chkRetrace_618.Checked = true;
                chkRetrace_786.Checked = false;
                chkRetrace_1000.Checked = true;
                chkRetrace_1618.Checked = true;
                chkRetrace_2618.Checked = true;
                chkRetrace_4236.Checked = true;

                chkRetrace_000.Enabled = false;
                chkRetrace_236.Enabled = false;
                chkRetrace_382.Enabled = false;
                chkRetrace_500.Enabled = false;
                chkRetrace_618.Enabled = false;
                chkRetrace_786.Enabled = false;
                chkRetrace_1000.Enabled = false;
                chkRetrace_1618.Enabled = false;
                chkRetrace_2618.Enabled = false;
                chkRetrace_4236.Enabled = false;
                return;
            }

            chkRetrace_000.Enabled = true;
            chkRetrace_236.Enabled = true;
            chkRetrace_382.Enabled = true;
            chkRetrace_500.Enabled = true;
            chkRetrace_618.Enabled = true;
            chkRetrace_786.Enabled = true;
            chkRetrace_1000.Enabled = true;
            chkRetrace_1618.Enabled = true;
            chkRetrace_2618.Enabled = true;
            chkRetrace_4236.Enabled = true;
        }
        #endregion

        #region Methods

        public void LoadData(ObjectBase _selectedTrendLine)
        {
            // The cast throws InvalidCastException for any trendline that is not a FiboReTrace.
            FiboReTrace fiboRaceTrendLine = (FiboReTrace)_selectedTrendLine;


            // Prices go into the inner edit boxes rather than Value, so the text passes through
            // Rate_TextChanged and must match strExpRate.
            txtRetraceStartRate.Text = CommonUtility.FormatDecimalText(_selectedTrendLine.StartPrice.ToString(), _decimalDigit);
            txtRetraceEndRate.Text = CommonUtility.FormatDecimalText(_selectedTrendLine.EndPrice.ToString(), _decimalDigit);

            dtRetraceStartDate.SelectedDayValue = _selectedTrendLine.StartTime;
            // Time parts are written without leading zeros, for example 9:05 gives "9" and "5".
            txtRetraceStartHour.Text = _selectedTrendLine.StartTime.Hour.ToString().ToString();
            txtRetraceStartMin.Text = _selectedTrendLine.StartTime.Minute.ToString().ToString();
            txtRetraceStartSec.Text = _selectedTrendLine.StartTime.Second.ToString().ToString();

            dtRetraceEndDate.SelectedDayValue = _selectedTrendLine.EndTime;
            txtRetraceEndHour.Text = _selectedTrendLine.EndTime.Hour.ToString().ToString();
            txtRetraceEndMin.Text = _selectedTrendLine.EndTime.Minute.ToString().ToString();
            txtRetraceEndSec.Text = _selectedTrendLine.EndTime.Second.ToString().ToString();

            // Setting Checked raises each box's CheckedChanged; only the Default box has a
            // handler, so these assignments have no side effects.
            chkRetrace_000.Checked = fiboRaceTrendLine.DrawnFiboLines[0];
            chkRetrace_236.Checked = fiboRaceTrendLine.DrawnFiboLines[1];
            chkRetrace_382.Checked = fiboRaceTrendLine.DrawnFiboLines[2];
            chkRetrace_500.Checked = fiboRaceTrendLine.DrawnFiboLines[3];
            chkRetrace_618.Checked = fiboRaceTrendLine.DrawnFiboLines[4];
            chkRetrace_786.Checked = fiboRaceTrendLine.DrawnFiboLines[5];
            chkRetrace_1000.Checked = fiboRaceTrendLine.DrawnFiboLines[6];
            chkRetrace_1618.Checked = fiboRaceTrendLine.DrawnFiboLines[7];
            chkRetrace_2618.Checked = fiboRaceTrendLine.DrawnFiboLines[8];
            chkRetrace_4236.Checked = fiboRaceTrendLine.DrawnFiboLines[9];
            // Default is set after the single levels, so when IsDefaultDraw is true its handler
            // replaces the loaded set with the default set and locks it. Its handler runs only
            // when the value changes, so when Default is already checked its lock state stays as
            // it was.
            chkRetrace_default.Checked = fiboRaceTrendLine.IsDefaultDraw;

            // Sets the enabled state directly, the same way
            // radRetrace_NoDisplayValue_CheckedChanged does, so it is correct even if checking the
            // button raises no change event.
            if (fiboRaceTrendLine.IsDisplayRateOrRatio)
            {
                radRetrace_DisplayValue.Checked = true;
                radRetrace_Left.Enabled = true;
                radRetrace_Opposite.Enabled = true;
                radRetrace_Right.Enabled = true;
            }
            else
            {
                radRetrace_NoDisplayValue.Checked = true;
                radRetrace_Left.Enabled = false;
                radRetrace_Opposite.Enabled = false;
                radRetrace_Right.Enabled = false;
            }

            // A DisplaySide other than 6, 2 or 1 leaves the side buttons in whatever state they
            // had before.
            if (_selectedTrendLine.DisplaySide == 6)
            {
                radRetrace_Opposite.Checked = true;
            }
            else if (_selectedTrendLine.DisplaySide == 2)
            {
                radRetrace_Right.Checked = true;
            }
            else if (_selectedTrendLine.DisplaySide == 1)
            {
                radRetrace_Left.Checked = true;
            }
        }

        /// <summary>
        /// Checks only that the six time boxes are not empty; prices and dates are not checked. On
        /// failure it shows the FibRetrace_Error text from the OrderMessages resources in the
        /// workspace culture and returns false.
        /// </summary>
        public bool IsValidate()
        {
            if (string.IsNullOrEmpty(txtRetraceStartMin.Text) || string.IsNullOrEmpty(txtRetraceStartHour.Text) || string.IsNullOrEmpty(txtRetraceEndMin.Text) || string.IsNullOrEmpty(txtRetraceEndHour.Text) || string.IsNullOrEmpty(txtRetraceStartSec.Text) || string.IsNullOrEmpty(txtRetraceEndSec.Text))
            {
                ResourceManager m_resManager;
                m_resManager = new ResourceManager(typeof(OrderMessages));
                CultureInfo CIResource = Penguin.AppCode.Data.Workspace.Parent.Culture;
                string str_ordererrmsg = m_resManager.GetString("FibRetrace_Error", CIResource);
                string str_ordererrcaption = m_resManager.GetString("ERROR", CIResource);
                CommonUtility.ShowMessage(str_ordererrcaption, null, str_ordererrmsg, Penguin.AppCode.Data.Workspace.Parent);
                return false;
            }
            return true;
        }
        #endregion

        private void Rate_TextChanged(object sender, EventArgs e)
        {
            // Skipping text equal to the last accepted value ends the second TextChanged that
            // comes from restoring strOldRate.
            if (((TextBox)sender).Text != this.strOldRate)
            {
                string strfactorInput = ((TextBox)sender).Text;
                // A new Regex is built on every change from strExpRate, so that pattern must
                // already be set by InitRetraceRateControl.
                Regex strbar = new Regex(this.strExpRate);
                bool res = strbar.IsMatch(strfactorInput);
                // A failed edit restores the previous text and the caret saved by Rate_KeyDown, so
                // the keystroke has no effect; a passing edit becomes the new value to return to.
                if (!res)
                {
                    ((TextBox)sender).Text = this.strOldRate;
                    ((TextBox)sender).SelectionStart = startIndex;
                }
                else
                    this.strOldRate = ((TextBox)sender).Text;
            }
        }

        /// <summary>
        /// Runs before the keystroke edits the text, so the caret and the text of the box being
        /// edited are saved and Rate_TextChanged can put them back after a rejected edit.
        /// </summary>
        private void Rate_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = ((TextBox)sender).SelectionStart;
            this.strOldRate = ((TextBox)sender).Text;
        }
    }
}
