/*
 * Edits a Fibonacci expansion chart object: a price, date and hour/minute/second for each of its
 * three anchor points (start, end and vertex), which of four levels are drawn, whether values are
 * shown and on which side. InitExpanRateControl sets the decimal places and the regex that rate
 * edits must match, so it has to run before LoadData, whose rate text writes raise
 * Rate_TextChanged. LoadData copies the object into the controls. Key and text handlers then
 * filter input as the user types. Rate_KeyDown and Rate_TextChanged share strOldRate and
 * startIndex to undo rejected rate edits. IsValidate confirms no time box is empty before the
 * getters, which parse those boxes, read the values back.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart.Trenline;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Languages;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CustomRadioButton = Penguin.Controls.CustomRadiobutton;

namespace Penguin.Controls.Chart.TrendlineSetting
{
	/// <summary>
	/// The getters read the controls each time they are called and keep no copy, so each call
	/// returns what is currently entered.
	/// </summary>
	public class FiboExpansionControl : UserControl, Penguin.Forms.TrendLineSetting.IValidate
	{
		/// <summary>
		/// Edit boxes inside the three numeric rate controls, taken in the constructor; the rate
		/// filtering hooks these boxes, not the numeric controls.
		/// </summary>
		private TextBox txtExpanStartRate;

		private TextBox txtExpanEndRate;

		private TextBox txtExpanVertexRate;

		private string strOldRate;

		/// <summary>
		/// Regex pattern that every rate edit must match; only InitExpanRateControl sets it.
		/// </summary>
		private string strExpRate;

		private int startIndex;

		private IContainer components;

		private CustomPanel pnFiboExpansion;

		private Label lblExpanVertexPoint;

		private PCNumericUpDown nudExpanVertexRate;

		private Label lblExpanVertexRate;

		private PDateTimePicker dtExpanVertexDate;

		private TextBox txtExpanVertexHour;

		private Label lblExpanVertexMin;

		private TextBox txtExpanVertexMin;

		private Label lblExpanVertexHour;

		private TextBox txtExpanVertexSec;

		private Label lblExpanVertexSec;

		private Label lblExpanVertexTime;

		private Label lblExpanEndPoint;

		private PCNumericUpDown nudExpanEndRate;

		private Label lblExpanVertexRate1;

		private PDateTimePicker dtExpanEndDate;

		private TextBox txtExpanEndHour;

		private Label lblExpanEndMin;

		private TextBox txtExpanEndMin;

		private Label lblExpanEndSec;

		private TextBox txtExpanEndSec;

		private Label lblExpanEndHour;

		private Label lblExpanEndTime;

		private Label lblExpanStartPoint;

		private PCNumericUpDown nudExpanStartRate;

		private Label lblExpanStartTime;

		private Label lblExpanStartRate;

		private Label lblExpanStartHour;

		private PDateTimePicker dtExpanStartDate;

		private TextBox txtExpanStartMin;

		private TextBox txtExpanStartHour;

		private Label lblExpanStartMin;

		private TextBox txtExpanStartSec;

		private Label lblExpanStartSec;

		private CustomRadioButton radExpan_Opposite;

		private CustomRadioButton radExpan_Right;

		private CustomRadioButton radExpan_Left;

		private Label lblExpanDisplaySide;

		private CustomRadioButton radExpan_NoDisplayValue;

		private CustomRadioButton radExpan_DisplayValue;

		private Label lblExpanDisplayValue;

		private CustomCheckbox chkExpan_1618;

		private CustomCheckbox chkExpan_1000;

		private CustomCheckbox chkExpan_618;

		private CustomCheckbox chkExpan_default;

		private Label lblExpanLevel;

		/// <summary>
		/// Own container for the three side radios, so WinForms treats them as an exclusive group
		/// separate from the show/hide value pair.
		/// </summary>
		private CustomPanel pnExpanDisplaySide;

		private CustomCheckbox chkExpan_2618;

		/// <summary>
		/// Decimal places for the rate text and the numeric controls; LoadData formats with 3
		/// unless InitExpanRateControl has replaced it.
		/// </summary>
		private int _decimalDigit = 3;

		public FiboExpansionControl()
		{
			InitializeComponent();
			// Each Controls[1] is cast to TextBox, so the handlers below depend on that child
			// being the editable text of the numeric control.
			txtExpanStartRate = (TextBox)nudExpanStartRate.Controls[1];
			txtExpanEndRate = (TextBox)nudExpanEndRate.Controls[1];
			txtExpanVertexRate = (TextBox)nudExpanVertexRate.Controls[1];
			txtExpanStartRate.TextChanged += Rate_TextChanged;
			txtExpanEndRate.TextChanged += Rate_TextChanged;
			txtExpanVertexRate.TextChanged += Rate_TextChanged;
			// KeyDown fires before the key changes the text, which lets Rate_KeyDown save the
			// state that Rate_TextChanged restores.
			txtExpanStartRate.KeyDown += Rate_KeyDown;
			txtExpanEndRate.KeyDown += Rate_KeyDown;
			txtExpanVertexRate.KeyDown += Rate_KeyDown;
		}

		public void SetupLanguage(CultureInfo _culInfo)
		{
			// Captions are looked up from the TrendLineSetting resources in _culInfo, one manager
			// serving every caption.
			ResourceManager resourceManager = new ResourceManager(typeof(TrendLineSetting));
			radExpan_Opposite.Text = resourceManager.GetString("STR_TLS_OPPOSITE", _culInfo);
			radExpan_Right.Text = resourceManager.GetString("STR_TLS_RIGHT", _culInfo);
			radExpan_Left.Text = resourceManager.GetString("STR_TLS_LEFT", _culInfo);
			lblExpanDisplaySide.Text = resourceManager.GetString("STR_TLS_DISPLAY_SIDE", _culInfo);
			radExpan_NoDisplayValue.Text = resourceManager.GetString("STR_TLS_NODISPLAYVALUE", _culInfo);
			radExpan_DisplayValue.Text = resourceManager.GetString("STR_TLS_DISPLAYVALUE", _culInfo);
			lblExpanDisplayValue.Text = resourceManager.GetString("STR_TLS_DISPLAY_VALUE", _culInfo);
			// The four level captions are not taken from the resource manager, unlike every other
			// caption here.
			chkExpan_2618.Text = js.bta(298912);
			chkExpan_1618.Text = js.bta(298918);
			chkExpan_618.Text = js.bta(298924);
			chkExpan_1000.Text = js.bta(298897);
			chkExpan_default.Text = resourceManager.GetString("STR_TLS_DEFAULT", _culInfo);
			lblExpanLevel.Text = resourceManager.GetString("STR_TLS_LEVEL", _culInfo);
			lblExpanVertexPoint.Text = resourceManager.GetString("STR_TLS_VERTEXPOINT", _culInfo);
			lblExpanVertexRate.Text = resourceManager.GetString("STR_TLS_RATE", _culInfo);
			lblExpanVertexMin.Text = resourceManager.GetString("STR_TLS_MIN", _culInfo);
			lblExpanVertexHour.Text = resourceManager.GetString("STR_TLS_HOURS", _culInfo);
			lblExpanVertexTime.Text = resourceManager.GetString("STR_TLS_TIME", _culInfo);
			lblExpanEndPoint.Text = resourceManager.GetString("STR_TLS_ENDPOINT", _culInfo);
			lblExpanVertexRate1.Text = resourceManager.GetString("STR_TLS_RATE", _culInfo);
			lblExpanEndMin.Text = resourceManager.GetString("STR_TLS_MIN", _culInfo);
			lblExpanEndHour.Text = resourceManager.GetString("STR_TLS_HOURS", _culInfo);
			lblExpanEndTime.Text = resourceManager.GetString("STR_TLS_TIME", _culInfo);
			lblExpanStartPoint.Text = resourceManager.GetString("STR_TLS_STARTPOINT", _culInfo);
			lblExpanStartTime.Text = resourceManager.GetString("STR_TLS_TIME", _culInfo);
			lblExpanStartRate.Text = resourceManager.GetString("STR_TLS_RATE", _culInfo);
			lblExpanStartHour.Text = resourceManager.GetString("STR_TLS_HOURS", _culInfo);
			lblExpanStartMin.Text = resourceManager.GetString("STR_TLS_MIN", _culInfo);
			lblExpanStartSec.Text = resourceManager.GetString("STR_TLS_SECOND", _culInfo);
			lblExpanEndSec.Text = resourceManager.GetString("STR_TLS_SECOND", _culInfo);
			lblExpanVertexSec.Text = resourceManager.GetString("STR_TLS_SECOND", _culInfo);
			// Colour and font come from the shared theme instance and go to the captions,
			// checkboxes and radios; the text boxes, date pickers and numeric controls keep their
			// own.
			Color foreColor = ThemeStore.GetInstance().TextColor;
			lblExpanStartMin.ForeColor = foreColor;
			lblExpanStartHour.ForeColor = foreColor;
			lblExpanStartRate.ForeColor = foreColor;
			lblExpanStartTime.ForeColor = foreColor;
			lblExpanStartPoint.ForeColor = foreColor;
			lblExpanEndTime.ForeColor = foreColor;
			lblExpanEndHour.ForeColor = foreColor;
			lblExpanEndMin.ForeColor = foreColor;
			lblExpanVertexRate1.ForeColor = foreColor;
			lblExpanEndPoint.ForeColor = foreColor;
			lblExpanVertexTime.ForeColor = foreColor;
			lblExpanVertexHour.ForeColor = foreColor;
			lblExpanVertexMin.ForeColor = foreColor;
			lblExpanVertexRate.ForeColor = foreColor;
			lblExpanVertexPoint.ForeColor = foreColor;
			lblExpanLevel.ForeColor = foreColor;
			chkExpan_default.ForeColor = foreColor;
			chkExpan_1000.ForeColor = foreColor;
			chkExpan_618.ForeColor = foreColor;
			chkExpan_2618.ForeColor = foreColor;
			chkExpan_1618.ForeColor = foreColor;
			lblExpanDisplayValue.ForeColor = foreColor;
			radExpan_DisplayValue.ForeColor = foreColor;
			radExpan_NoDisplayValue.ForeColor = foreColor;
			lblExpanDisplaySide.ForeColor = foreColor;
			radExpan_Left.ForeColor = foreColor;
			radExpan_Right.ForeColor = foreColor;
			lblExpanVertexSec.ForeColor = foreColor;
			lblExpanEndSec.ForeColor = foreColor;
			lblExpanStartSec.ForeColor = foreColor;
			radExpan_Opposite.ForeColor = foreColor;
			Font font = ThemeStore.GetInstance().BaseFont;
			lblExpanStartMin.Font = font;
			lblExpanStartHour.Font = font;
			lblExpanStartRate.Font = font;
			lblExpanStartTime.Font = font;
			lblExpanStartPoint.Font = font;
			lblExpanEndTime.Font = font;
			lblExpanEndHour.Font = font;
			lblExpanEndMin.Font = font;
			lblExpanVertexRate1.Font = font;
			lblExpanEndPoint.Font = font;
			lblExpanVertexTime.Font = font;
			lblExpanVertexHour.Font = font;
			lblExpanVertexMin.Font = font;
			lblExpanVertexRate.Font = font;
			lblExpanVertexPoint.Font = font;
			lblExpanLevel.Font = font;
			chkExpan_default.Font = font;
			chkExpan_1000.Font = font;
			chkExpan_618.Font = font;
			chkExpan_1618.Font = font;
			chkExpan_2618.Font = font;
			lblExpanDisplayValue.Font = font;
			radExpan_DisplayValue.Font = font;
			radExpan_NoDisplayValue.Font = font;
			lblExpanDisplaySide.Font = font;
			radExpan_Left.Font = font;
			radExpan_Right.Font = font;
			lblExpanVertexSec.Font = font;
			lblExpanEndSec.Font = font;
			lblExpanStartSec.Font = font;
			radExpan_Opposite.Font = font;
		}

		public void LoadData(ObjectBase _selectedTrendLine)
		{
			// With zero decimal digits the rates are rounded to whole numbers.
			if (_decimalDigit >= 0)
			{
				// Each price is turned to text and formatted to _decimalDigit places; a negative
				// digit count leaves the rate boxes as they were.
				txtExpanStartRate.Text = CommonUtility.FormatDecimalText(_selectedTrendLine.StartPrice.ToString(), _decimalDigit);
				txtExpanEndRate.Text = CommonUtility.FormatDecimalText(_selectedTrendLine.EndPrice.ToString(), _decimalDigit);
				txtExpanVertexRate.Text = CommonUtility.FormatDecimalText(_selectedTrendLine.VertexPrice.ToString(), _decimalDigit);
			}
			// The pickers take the full timestamp, but only their date part is read back; hour,
			// minute and second are spread over the text boxes.
			dtExpanStartDate.SelectedDayValue = _selectedTrendLine.StartTime;
			txtExpanStartHour.Text = _selectedTrendLine.StartTime.Hour.ToString();
			txtExpanStartMin.Text = _selectedTrendLine.StartTime.Minute.ToString();
			txtExpanStartSec.Text = _selectedTrendLine.StartTime.Second.ToString();
			dtExpanEndDate.SelectedDayValue = _selectedTrendLine.EndTime;
			txtExpanEndHour.Text = _selectedTrendLine.EndTime.Hour.ToString();
			txtExpanEndMin.Text = _selectedTrendLine.EndTime.Minute.ToString();
			txtExpanEndSec.Text = _selectedTrendLine.EndTime.Second.ToString();
			dtExpanVertexDate.SelectedDayValue = _selectedTrendLine.VertexTime;
			txtExpanVertexMin.Text = _selectedTrendLine.VertexTime.Minute.ToString();
			txtExpanVertexHour.Text = _selectedTrendLine.VertexTime.Hour.ToString();
			txtExpanVertexSec.Text = _selectedTrendLine.VertexTime.Second.ToString();
			// Indexes 0 to 3 map to the 618, 1000, 1618 and 2618 boxes, the order
			// GetDrawnFiboLines returns; the cast throws if the object is not a FiboExpansion.
			chkExpan_618.Checked = ((FiboExpansion)_selectedTrendLine).DrawnFiboLines[0];
			chkExpan_1000.Checked = ((FiboExpansion)_selectedTrendLine).DrawnFiboLines[1];
			chkExpan_1618.Checked = ((FiboExpansion)_selectedTrendLine).DrawnFiboLines[2];
			chkExpan_2618.Checked = ((FiboExpansion)_selectedTrendLine).DrawnFiboLines[3];
			// Set after the levels: if this flips the box to checked, its handler replaces the
			// loaded levels with the default set and locks them.
			chkExpan_default.Checked = ((FiboExpansion)_selectedTrendLine).IsDefaultDraw;
			// Enabled is set here as well because the NoDisplayValue handler runs only when its
			// Checked state actually changes.
			if (((FiboExpansion)_selectedTrendLine).IsDisplayRateOrRatio)
			{
				radExpan_DisplayValue.Checked = true;
				radExpan_Left.Enabled = true;
				radExpan_Opposite.Enabled = true;
				radExpan_Right.Enabled = true;
			}
			else
			{
				radExpan_NoDisplayValue.Checked = true;
				radExpan_Left.Enabled = false;
				radExpan_Opposite.Enabled = false;
				radExpan_Right.Enabled = false;
			}
			// 6, 2 and 1 select Opposite, Right and Left, matching GetDisplaySide; any other value
			// leaves the current selection untouched.
			if (_selectedTrendLine.DisplaySide == 6)
			{
				radExpan_Opposite.Checked = true;
			}
			else if (_selectedTrendLine.DisplaySide == 2)
			{
				radExpan_Right.Checked = true;
			}
			else if (_selectedTrendLine.DisplaySide == 1)
			{
				radExpan_Left.Checked = true;
			}
		}

		public double GetStartPrice()
		{
			return (double)nudExpanStartRate.Value;
		}

		public double GetEndPrice()
		{
			return (double)nudExpanEndRate.Value;
		}

		public double GetVertexPrice()
		{
			return (double)nudExpanVertexRate.Value;
		}

		public DateTime GetStartTime()
		{
			// The picked day is combined with the parsed hour, minute and second; for example,
			// "9", "5" and "0" give 09:05:00 on that day. int.Parse throws on an empty box, so
			// IsValidate must pass first.
			return new DateTime(dtExpanStartDate.SelectedDayValue.Year, dtExpanStartDate.SelectedDayValue.Month, dtExpanStartDate.SelectedDayValue.Day, int.Parse(txtExpanStartHour.Text), int.Parse(txtExpanStartMin.Text), int.Parse(txtExpanStartSec.Text));
		}

		public DateTime GetEndTime()
		{
			return new DateTime(dtExpanEndDate.SelectedDayValue.Year, dtExpanEndDate.SelectedDayValue.Month, dtExpanEndDate.SelectedDayValue.Day, int.Parse(txtExpanEndHour.Text), int.Parse(txtExpanEndMin.Text), int.Parse(txtExpanEndSec.Text));
		}

		public DateTime GetVertexTime()
		{
			return new DateTime(dtExpanVertexDate.SelectedDayValue.Year, dtExpanVertexDate.SelectedDayValue.Month, dtExpanVertexDate.SelectedDayValue.Day, int.Parse(txtExpanVertexHour.Text), int.Parse(txtExpanVertexMin.Text), int.Parse(txtExpanVertexSec.Text));
		}

		public bool[] GetDrawnFiboLines()
		{
			// Same order as DrawnFiboLines in LoadData, so a load then save round trip keeps each
			// level on its own box.
			return new bool[4] { chkExpan_618.Checked, chkExpan_1000.Checked, chkExpan_1618.Checked, chkExpan_2618.Checked };
		}

		public bool GetDefaultDraw()
		{
			return chkExpan_default.Checked;
		}

		public bool GetDisplayRateOrRatio()
		{
			return radExpan_DisplayValue.Checked;
		}

		/// <summary>
		/// Returns 1 whenever neither Opposite nor Right is checked, including when no side radio
		/// is selected.
		/// </summary>
		public int GetDisplaySide()
		{
			if (radExpan_Opposite.Checked)
			{
				return 6;
			}
			if (radExpan_Right.Checked)
			{
				return 2;
			}
			return 1;
		}

		/// <summary>
		/// Sets the same bounds on all three rate controls, scaled by 10^decimalDigit. With 3
		/// digits, d is 1000, Maximum is 9999999999/1000 = 9999999.999 and Increment is 0.001; with
		/// 0 digits they are 9999999999 and 1.
		/// </summary>
		public void InitExpanRateControl(int decimalDigit, string exp)
		{
			strExpRate = exp;
			_decimalDigit = decimalDigit;
			decimal d = (decimal)Math.Pow(10.0, _decimalDigit);
			nudExpanStartRate.DecimalPlaceFormat = _decimalDigit;
			nudExpanStartRate.Maximum = new decimal(9999999999L) / d;
			nudExpanStartRate.Minimum = decimal.Zero;
			nudExpanStartRate.Increment = decimal.One / d;
			nudExpanStartRate.DecimalPlaces = _decimalDigit;
			nudExpanEndRate.DecimalPlaceFormat = _decimalDigit;
			nudExpanEndRate.Maximum = new decimal(9999999999L) / d;
			nudExpanEndRate.Minimum = decimal.Zero;
			nudExpanEndRate.Increment = decimal.One / d;
			nudExpanEndRate.DecimalPlaces = _decimalDigit;
			nudExpanVertexRate.DecimalPlaceFormat = _decimalDigit;
			nudExpanVertexRate.Maximum = new decimal(9999999999L) / d;
			nudExpanVertexRate.Minimum = decimal.Zero;
			nudExpanVertexRate.Increment = decimal.One / d;
			nudExpanVertexRate.DecimalPlaces = _decimalDigit;
		}

		private void txtHour_TextChanged(object sender, EventArgs e)
		{
			// Clears text that fails Common.IsNumber and caps values above 23, so "25" becomes
			// "23". Setting Text raises this handler again, and "23" passes, so it stops there.
			// MaxLength 2 keeps int.Parse within range.
			if (!Common.IsNumber(((TextBox)sender).Text))
			{
				((TextBox)sender).Text = "";
			}
			else if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 23)
			{
				((TextBox)sender).Text = "23";
			}
		}

		/// <summary>
		/// Checks only that all nine hour, minute and second boxes hold text; rates and dates are
		/// not checked. On failure it shows a message in the workspace parent's culture and returns
		/// false.
		/// </summary>
		public bool IsValidate()
		{
			if (string.IsNullOrEmpty(txtExpanStartHour.Text) || string.IsNullOrEmpty(txtExpanStartMin.Text) || string.IsNullOrEmpty(txtExpanEndHour.Text) || string.IsNullOrEmpty(txtExpanEndMin.Text) || string.IsNullOrEmpty(txtExpanStartSec.Text) || string.IsNullOrEmpty(txtExpanEndSec.Text) || string.IsNullOrEmpty(txtExpanVertexSec.Text) || string.IsNullOrEmpty(txtExpanVertexHour.Text) || string.IsNullOrEmpty(txtExpanVertexMin.Text))
			{
				ResourceManager resourceManager = new ResourceManager(typeof(OrderMessages));
				CultureInfo culture = AppCode.Data.Workspace.Parent.Culture;
				string message = resourceManager.GetString("STR_ORDER_MESSAGE_INPUT_TIME", culture);
				string title = resourceManager.GetString("STR_ORDER_MESSAGE_CANNOT_PLACE_ORDER", culture);
				CommonUtility.ShowMessage(message, "", title, AppCode.Data.Workspace.Parent);
				return false;
			}
			return true;
		}

		private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Blocks typed characters other than digits and control keys. Ctrl+V arrives as a
			// control character and passes, so pasted text is caught by the TextChanged handlers.
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Also wired to the seconds boxes, so seconds are capped at 59 the same way, for example
		/// "75" becomes "59".
		/// </summary>
		private void txtMinute_TextChanged(object sender, EventArgs e)
		{
			if (!Common.IsNumber(((TextBox)sender).Text))
			{
				((TextBox)sender).Text = "";
			}
			else if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 59)
			{
				((TextBox)sender).Text = "59";
			}
		}

		private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Marks every key press as handled, so no typed character reaches the control this handler
		/// is attached to.
		/// </summary>
		private void dtVerDate_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Raised on both check and uncheck, so this one handler enables or disables the side
		/// radios for either choice in the pair.
		/// </summary>
		private void radExpan_NoDisplayValue_CheckedChanged(object sender, EventArgs e)
		{
			if (radExpan_NoDisplayValue.Checked)
			{
				radExpan_Left.Enabled = false;
				radExpan_Opposite.Enabled = false;
				radExpan_Right.Enabled = false;
			}
			else
			{
				radExpan_Left.Enabled = true;
				radExpan_Opposite.Enabled = true;
				radExpan_Right.Enabled = true;
			}
		}

		/// <summary>
		/// The default set is 618, 1000 and 1618 on with 2618 off, all locked. Unchecking unlocks
		/// the boxes but keeps their current checked states.
		/// </summary>
		private void chkExpan_default_CheckedChanged(object sender, EventArgs e)
		{
			if (chkExpan_default.Checked)
			{
				chkExpan_618.Checked = true;
				chkExpan_1000.Checked = true;
				chkExpan_1618.Checked = true;
				chkExpan_2618.Checked = false;
				chkExpan_618.Enabled = false;
				chkExpan_1000.Enabled = false;
				chkExpan_1618.Enabled = false;
				chkExpan_2618.Enabled = false;
			}
			else
			{
				chkExpan_618.Enabled = true;
				chkExpan_1000.Enabled = true;
				chkExpan_1618.Enabled = true;
				chkExpan_2618.Enabled = true;
			}
		}

		/// <summary>
		/// Reverts the edit to the last accepted text when it fails strExpRate. strOldRate is
		/// shared by all three rate boxes; KeyDown reloads it from the box being edited.
		/// InitExpanRateControl must run before any rate text changes, because a null pattern makes
		/// the Regex constructor throw.
		/// </summary>
		private void Rate_TextChanged(object sender, EventArgs e)
		{
			// Writing strOldRate back raises this event again; the equality test makes that second
			// call do nothing.
			if (((TextBox)sender).Text != strOldRate)
			{
				string input = ((TextBox)sender).Text;
				Regex regex = new Regex(strExpRate);
				if (!regex.IsMatch(input))
				{
					((TextBox)sender).Text = strOldRate;
					((TextBox)sender).SelectionStart = startIndex;
				}
				else
				{
					// The accepted text becomes the new baseline, so later changes that come
					// without a KeyDown are compared against it.
					strOldRate = ((TextBox)sender).Text;
				}
			}
		}

		/// <summary>
		/// Records the caret and the text before the key changes the text, so a rejected edit can
		/// put both back as they were.
		/// </summary>
		private void Rate_KeyDown(object sender, KeyEventArgs e)
		{
			startIndex = ((TextBox)sender).SelectionStart;
			strOldRate = ((TextBox)sender).Text;
		}

		/// <summary>
		/// components is only released when it was created; the child controls are disposed through
		/// the base Control.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the controls and wires the time and display handlers. Captions set
		/// here are placeholders that SetupLanguage overwrites. Layout is suspended while the
		/// controls are added and resumed at the end, so the panels lay out once.
		/// </summary>
		private void InitializeComponent()
		{
			pnFiboExpansion = new CustomPanel();
			pnExpanDisplaySide = new CustomPanel();
			radExpan_Opposite = new CustomRadioButton();
			radExpan_Right = new CustomRadioButton();
			radExpan_Left = new CustomRadioButton();
			lblExpanDisplaySide = new Label();
			radExpan_NoDisplayValue = new CustomRadioButton();
			radExpan_DisplayValue = new CustomRadioButton();
			lblExpanDisplayValue = new Label();
			chkExpan_1618 = new CustomCheckbox();
			chkExpan_1000 = new CustomCheckbox();
			chkExpan_618 = new CustomCheckbox();
			chkExpan_default = new CustomCheckbox();
			lblExpanLevel = new Label();
			lblExpanVertexPoint = new Label();
			nudExpanVertexRate = new PCNumericUpDown();
			lblExpanVertexRate = new Label();
			dtExpanVertexDate = new PDateTimePicker();
			txtExpanVertexHour = new TextBox();
			lblExpanVertexMin = new Label();
			txtExpanVertexSec = new TextBox();
			lblExpanVertexSec = new Label();
			txtExpanVertexMin = new TextBox();
			lblExpanVertexHour = new Label();
			lblExpanVertexTime = new Label();
			lblExpanEndPoint = new Label();
			nudExpanEndRate = new PCNumericUpDown();
			lblExpanVertexRate1 = new Label();
			dtExpanEndDate = new PDateTimePicker();
			txtExpanEndHour = new TextBox();
			lblExpanEndMin = new Label();
			txtExpanEndMin = new TextBox();
			lblExpanEndSec = new Label();
			txtExpanEndSec = new TextBox();
			lblExpanEndHour = new Label();
			lblExpanEndTime = new Label();
			lblExpanStartPoint = new Label();
			nudExpanStartRate = new PCNumericUpDown();
			lblExpanStartTime = new Label();
			lblExpanStartRate = new Label();
			lblExpanStartHour = new Label();
			dtExpanStartDate = new PDateTimePicker();
			txtExpanStartMin = new TextBox();
			txtExpanStartHour = new TextBox();
			lblExpanStartMin = new Label();
			txtExpanStartSec = new TextBox();
			lblExpanStartSec = new Label();
			chkExpan_2618 = new CustomCheckbox();
			pnFiboExpansion.SuspendLayout();
			pnExpanDisplaySide.SuspendLayout();
			SuspendLayout();
			pnFiboExpansion.Controls.Add(chkExpan_2618);
			pnFiboExpansion.Controls.Add(pnExpanDisplaySide);
			pnFiboExpansion.Controls.Add(radExpan_NoDisplayValue);
			pnFiboExpansion.Controls.Add(radExpan_DisplayValue);
			pnFiboExpansion.Controls.Add(lblExpanDisplayValue);
			pnFiboExpansion.Controls.Add(chkExpan_1618);
			pnFiboExpansion.Controls.Add(chkExpan_1000);
			pnFiboExpansion.Controls.Add(chkExpan_618);
			pnFiboExpansion.Controls.Add(chkExpan_default);
			pnFiboExpansion.Controls.Add(lblExpanLevel);
			pnFiboExpansion.Controls.Add(lblExpanVertexPoint);
			pnFiboExpansion.Controls.Add(nudExpanVertexRate);
			pnFiboExpansion.Controls.Add(lblExpanVertexRate);
			pnFiboExpansion.Controls.Add(dtExpanVertexDate);
			pnFiboExpansion.Controls.Add(txtExpanVertexHour);
			pnFiboExpansion.Controls.Add(lblExpanVertexMin);
			pnFiboExpansion.Controls.Add(txtExpanVertexMin);
			pnFiboExpansion.Controls.Add(lblExpanVertexHour);
			pnFiboExpansion.Controls.Add(lblExpanVertexTime);
			pnFiboExpansion.Controls.Add(lblExpanEndPoint);
			pnFiboExpansion.Controls.Add(nudExpanEndRate);
			pnFiboExpansion.Controls.Add(lblExpanVertexRate1);
			pnFiboExpansion.Controls.Add(dtExpanEndDate);
			pnFiboExpansion.Controls.Add(txtExpanEndHour);
			pnFiboExpansion.Controls.Add(lblExpanEndMin);
			pnFiboExpansion.Controls.Add(txtExpanEndMin);
			pnFiboExpansion.Controls.Add(lblExpanEndHour);
			pnFiboExpansion.Controls.Add(lblExpanEndTime);
			pnFiboExpansion.Controls.Add(lblExpanStartPoint);
			pnFiboExpansion.Controls.Add(nudExpanStartRate);
			pnFiboExpansion.Controls.Add(lblExpanStartTime);
			pnFiboExpansion.Controls.Add(lblExpanStartRate);
			pnFiboExpansion.Controls.Add(lblExpanStartHour);
			pnFiboExpansion.Controls.Add(dtExpanStartDate);
			pnFiboExpansion.Controls.Add(txtExpanStartMin);
			pnFiboExpansion.Controls.Add(txtExpanStartHour);
			pnFiboExpansion.Controls.Add(lblExpanStartMin);
			pnFiboExpansion.Controls.Add(txtExpanStartSec);
			pnFiboExpansion.Controls.Add(lblExpanStartSec);
			pnFiboExpansion.Controls.Add(txtExpanEndSec);
			pnFiboExpansion.Controls.Add(lblExpanEndSec);
			pnFiboExpansion.Controls.Add(txtExpanVertexSec);
			pnFiboExpansion.Controls.Add(lblExpanVertexSec);
			pnFiboExpansion.Location = new Point(3, 3);
			pnFiboExpansion.Name = "pnFiboExpansion";
			pnFiboExpansion.Size = new Size(308, 322);
			pnFiboExpansion.TabIndex = 5;
			pnExpanDisplaySide.Controls.Add(radExpan_Opposite);
			pnExpanDisplaySide.Controls.Add(radExpan_Right);
			pnExpanDisplaySide.Controls.Add(radExpan_Left);
			pnExpanDisplaySide.Controls.Add(lblExpanDisplaySide);
			pnExpanDisplaySide.Location = new Point(0, 283);
			pnExpanDisplaySide.Name = "pnExpanDisplaySide";
			pnExpanDisplaySide.Size = new Size(300, 26);
			pnExpanDisplaySide.TabIndex = 4;
			radExpan_Opposite.AutoSize = true;
			radExpan_Opposite.DisableForeColor = Color.FromArgb(153, 153, 153);
			radExpan_Opposite.Location = new Point(210, 3);
			radExpan_Opposite.Name = "radExpan_Opposite";
			radExpan_Opposite.Size = new Size(59, 24);
			radExpan_Opposite.TabIndex = 143;
			radExpan_Opposite.TabStop = true;
			radExpan_Opposite.Text = js.bta(295704);
			radExpan_Opposite.UseVisualStyleBackColor = true;
			radExpan_Right.AutoSize = true;
			radExpan_Right.DisableForeColor = Color.Empty;
			radExpan_Right.Location = new Point(150, 3);
			radExpan_Right.Name = "radExpan_Right";
			radExpan_Right.Size = new Size(59, 24);
			radExpan_Right.TabIndex = 142;
			radExpan_Right.TabStop = true;
			radExpan_Right.Text = js.bta(295704);
			radExpan_Right.UseVisualStyleBackColor = true;
			radExpan_Left.AutoSize = true;
			radExpan_Left.DisableForeColor = Color.Empty;
			radExpan_Left.Location = new Point(96, 3);
			radExpan_Left.Name = "radExpan_Left";
			radExpan_Left.Size = new Size(42, 24);
			radExpan_Left.TabIndex = 141;
			radExpan_Left.TabStop = true;
			radExpan_Left.Text = js.bta(295919);
			radExpan_Left.UseVisualStyleBackColor = true;
			lblExpanDisplaySide.AutoSize = true;
			lblExpanDisplaySide.Location = new Point(0, 8);
			lblExpanDisplaySide.Name = "lblExpanDisplaySide";
			lblExpanDisplaySide.Size = new Size(42, 17);
			lblExpanDisplaySide.TabIndex = 140;
			lblExpanDisplaySide.Text = js.bta(295512);
			radExpan_NoDisplayValue.AutoSize = true;
			radExpan_NoDisplayValue.DisableForeColor = Color.Empty;
			radExpan_NoDisplayValue.Location = new Point(217, 264);
			radExpan_NoDisplayValue.Name = "radExpan_NoDisplayValue";
			radExpan_NoDisplayValue.Size = new Size(59, 24);
			radExpan_NoDisplayValue.TabIndex = 139;
			radExpan_NoDisplayValue.TabStop = true;
			radExpan_NoDisplayValue.Text = js.bta(295704);
			radExpan_NoDisplayValue.UseVisualStyleBackColor = true;
			radExpan_NoDisplayValue.CheckedChanged += radExpan_NoDisplayValue_CheckedChanged;
			radExpan_DisplayValue.AutoSize = true;
			radExpan_DisplayValue.DisableForeColor = Color.Empty;
			radExpan_DisplayValue.Location = new Point(163, 264);
			radExpan_DisplayValue.Name = "radExpan_DisplayValue";
			radExpan_DisplayValue.Size = new Size(42, 24);
			radExpan_DisplayValue.TabIndex = 138;
			radExpan_DisplayValue.TabStop = true;
			radExpan_DisplayValue.Text = js.bta(295919);
			radExpan_DisplayValue.UseVisualStyleBackColor = true;
			lblExpanDisplayValue.AutoSize = true;
			lblExpanDisplayValue.Location = new Point(0, 270);
			lblExpanDisplayValue.Name = "lblExpanDisplayValue";
			lblExpanDisplayValue.Size = new Size(169, 17);
			lblExpanDisplayValue.TabIndex = 137;
			lblExpanDisplayValue.Text = js.bta(295439);
			chkExpan_2618.AutoSize = true;
			chkExpan_2618.BackColor = Color.Transparent;
			chkExpan_2618.DisableForeColor = Color.Empty;
			chkExpan_2618.Location = new Point(245, 243);
			chkExpan_2618.Name = "chkExpan_2618";
			chkExpan_2618.Size = new Size(72, 21);
			chkExpan_2618.TabIndex = 140;
			chkExpan_2618.Text = js.bta(295637);
			chkExpan_2618.UseVisualStyleBackColor = false;
			chkExpan_1618.AutoSize = true;
			chkExpan_1618.BackColor = Color.Transparent;
			chkExpan_1618.DisableForeColor = Color.Empty;
			chkExpan_1618.Location = new Point(161, 243);
			chkExpan_1618.Name = "chkExpan_1618";
			chkExpan_1618.Size = new Size(72, 21);
			chkExpan_1618.TabIndex = 136;
			chkExpan_1618.Text = js.bta(295637);
			chkExpan_1618.UseVisualStyleBackColor = false;
			chkExpan_1000.AutoSize = true;
			chkExpan_1000.BackColor = Color.Transparent;
			chkExpan_1000.DisableForeColor = Color.Empty;
			chkExpan_1000.Location = new Point(77, 243);
			chkExpan_1000.Name = "chkExpan_1000";
			chkExpan_1000.Size = new Size(72, 21);
			chkExpan_1000.TabIndex = 135;
			chkExpan_1000.Text = js.bta(295608);
			chkExpan_1000.UseVisualStyleBackColor = false;
			chkExpan_618.AutoSize = true;
			chkExpan_618.BackColor = Color.Transparent;
			chkExpan_618.DisableForeColor = Color.Empty;
			chkExpan_618.Location = new Point(13, 243);
			chkExpan_618.Name = "chkExpan_618";
			chkExpan_618.Size = new Size(72, 21);
			chkExpan_618.TabIndex = 134;
			chkExpan_618.Text = js.bta(295596);
			chkExpan_618.UseVisualStyleBackColor = false;
			chkExpan_default.AutoSize = true;
			chkExpan_default.BackColor = Color.Transparent;
			chkExpan_default.DisableForeColor = Color.Empty;
			chkExpan_default.Location = new Point(13, 220);
			chkExpan_default.Name = "chkExpan_default";
			chkExpan_default.Size = new Size(56, 21);
			chkExpan_default.TabIndex = 133;
			chkExpan_default.Text = js.bta(295556);
			chkExpan_default.UseVisualStyleBackColor = false;
			chkExpan_default.CheckedChanged += chkExpan_default_CheckedChanged;
			lblExpanLevel.AutoSize = true;
			lblExpanLevel.Location = new Point(2, 200);
			lblExpanLevel.Name = "lblExpanLevel";
			lblExpanLevel.Size = new Size(54, 17);
			lblExpanLevel.TabIndex = 132;
			lblExpanLevel.Text = js.bta(295287);
			lblExpanVertexPoint.AutoSize = true;
			lblExpanVertexPoint.Location = new Point(7, 133);
			lblExpanVertexPoint.Name = "lblExpanVertexPoint";
			lblExpanVertexPoint.Size = new Size(54, 17);
			lblExpanVertexPoint.TabIndex = 131;
			lblExpanVertexPoint.Text = js.bta(295260);
			nudExpanVertexRate.DecimalPlaceFormat = 0;
			nudExpanVertexRate.ImeMode = ImeMode.Disable;
			nudExpanVertexRate.Location = new Point(68, 173);
			nudExpanVertexRate.Name = "nudExpanVertexRate";
			nudExpanVertexRate.NeedToResetValueWhenTextEmpty = true;
			nudExpanVertexRate.Size = new Size(80, 22);
			nudExpanVertexRate.TabIndex = 130;
			nudExpanVertexRate.Value = new decimal(new int[4]);
			lblExpanVertexRate.AutoSize = true;
			lblExpanVertexRate.Location = new Point(23, 175);
			lblExpanVertexRate.Name = "lblExpanVertexRate";
			lblExpanVertexRate.Size = new Size(54, 17);
			lblExpanVertexRate.TabIndex = 129;
			lblExpanVertexRate.Text = js.bta(295215);
			dtExpanVertexDate.BackColor = Color.White;
			dtExpanVertexDate.Enable = true;
			dtExpanVertexDate.EnableHolidays = true;
			dtExpanVertexDate.HolidaysColor = Color.Red;
			dtExpanVertexDate.IsManualGetDate = false;
			dtExpanVertexDate.Location = new Point(68, 149);
			dtExpanVertexDate.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
			dtExpanVertexDate.MaximumSize = new Size(1000, 20);
			dtExpanVertexDate.MinDate = new DateTime(0L);
			dtExpanVertexDate.MinimumSize = new Size(0, 20);
			dtExpanVertexDate.Name = "dtExpanVertexDate";
			dtExpanVertexDate.SelectedDayText = null;
			dtExpanVertexDate.SelectedDayValue = new DateTime(0L);
			dtExpanVertexDate.Size = new Size(100, 20);
			dtExpanVertexDate.TabIndex = 124;
			txtExpanVertexHour.Location = new Point(172, 150);
			txtExpanVertexHour.MaxLength = 2;
			txtExpanVertexHour.Name = "txtExpanVertexHour";
			txtExpanVertexHour.Size = new Size(27, 22);
			txtExpanVertexHour.TabIndex = 126;
			txtExpanVertexHour.TextAlign = HorizontalAlignment.Right;
			txtExpanVertexHour.TextChanged += txtHour_TextChanged;
			txtExpanVertexHour.KeyPress += txtHour_KeyPress;
			lblExpanVertexMin.AutoSize = true;
			lblExpanVertexMin.Location = new Point(247, 153);
			lblExpanVertexMin.Margin = new Padding(3);
			lblExpanVertexMin.Name = "lblExpanVertexMin";
			lblExpanVertexMin.Size = new Size(22, 17);
			lblExpanVertexMin.TabIndex = 127;
			lblExpanVertexMin.Text = js.bta(295406);
			txtExpanVertexMin.Location = new Point(220, 150);
			txtExpanVertexMin.MaxLength = 2;
			txtExpanVertexMin.Name = "txtExpanVertexMin";
			txtExpanVertexMin.Size = new Size(27, 22);
			txtExpanVertexMin.TabIndex = 128;
			txtExpanVertexMin.TextAlign = HorizontalAlignment.Right;
			txtExpanVertexMin.TextChanged += txtMinute_TextChanged;
			txtExpanVertexMin.KeyPress += txtMinute_KeyPress;
			lblExpanVertexSec.AutoSize = true;
			lblExpanVertexSec.Location = new Point(292, 153);
			lblExpanVertexSec.Margin = new Padding(3);
			lblExpanVertexSec.Name = "lblExpanVertexSec";
			lblExpanVertexSec.Size = new Size(22, 17);
			lblExpanVertexSec.TabIndex = 127;
			lblExpanVertexSec.Text = js.bta(295406);
			txtExpanVertexSec.Location = new Point(265, 150);
			txtExpanVertexSec.MaxLength = 2;
			txtExpanVertexSec.Name = "txtExpanVertexSec";
			txtExpanVertexSec.Size = new Size(27, 22);
			txtExpanVertexSec.TabIndex = 128;
			txtExpanVertexSec.TextAlign = HorizontalAlignment.Right;
			txtExpanVertexSec.TextChanged += txtMinute_TextChanged;
			txtExpanVertexSec.KeyPress += txtMinute_KeyPress;
			lblExpanVertexHour.AutoSize = true;
			lblExpanVertexHour.Location = new Point(201, 153);
			lblExpanVertexHour.Margin = new Padding(0);
			lblExpanVertexHour.Name = "lblExpanVertexHour";
			lblExpanVertexHour.Size = new Size(26, 17);
			lblExpanVertexHour.TabIndex = 125;
			lblExpanVertexHour.Text = js.bta(295322);
			lblExpanVertexTime.AutoSize = true;
			lblExpanVertexTime.Location = new Point(23, 154);
			lblExpanVertexTime.Name = "lblExpanVertexTime";
			lblExpanVertexTime.Size = new Size(54, 17);
			lblExpanVertexTime.TabIndex = 123;
			lblExpanVertexTime.Text = js.bta(295026);
			lblExpanEndPoint.AutoSize = true;
			lblExpanEndPoint.Location = new Point(7, 70);
			lblExpanEndPoint.Name = "lblExpanEndPoint";
			lblExpanEndPoint.Size = new Size(54, 17);
			lblExpanEndPoint.TabIndex = 122;
			lblExpanEndPoint.Text = js.bta(295019);
			nudExpanEndRate.DecimalPlaceFormat = 0;
			nudExpanEndRate.ImeMode = ImeMode.Disable;
			nudExpanEndRate.Location = new Point(68, 110);
			nudExpanEndRate.Name = "nudExpanEndRate";
			nudExpanEndRate.NeedToResetValueWhenTextEmpty = true;
			nudExpanEndRate.Size = new Size(80, 22);
			nudExpanEndRate.TabIndex = 121;
			nudExpanEndRate.Value = new decimal(new int[4]);
			lblExpanVertexRate1.AutoSize = true;
			lblExpanVertexRate1.Location = new Point(23, 112);
			lblExpanVertexRate1.Name = "lblExpanVertexRate1";
			lblExpanVertexRate1.Size = new Size(54, 17);
			lblExpanVertexRate1.TabIndex = 120;
			lblExpanVertexRate1.Text = js.bta(294930);
			dtExpanEndDate.BackColor = Color.White;
			dtExpanEndDate.Enable = true;
			dtExpanEndDate.EnableHolidays = true;
			dtExpanEndDate.HolidaysColor = Color.Red;
			dtExpanEndDate.IsManualGetDate = false;
			dtExpanEndDate.Location = new Point(68, 86);
			dtExpanEndDate.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
			dtExpanEndDate.MaximumSize = new Size(1000, 20);
			dtExpanEndDate.MinDate = new DateTime(0L);
			dtExpanEndDate.MinimumSize = new Size(0, 20);
			dtExpanEndDate.Name = "dtExpanEndDate";
			dtExpanEndDate.SelectedDayText = null;
			dtExpanEndDate.SelectedDayValue = new DateTime(0L);
			dtExpanEndDate.Size = new Size(100, 20);
			dtExpanEndDate.TabIndex = 115;
			txtExpanEndHour.Location = new Point(172, 87);
			txtExpanEndHour.MaxLength = 2;
			txtExpanEndHour.Name = "txtExpanEndHour";
			txtExpanEndHour.Size = new Size(27, 22);
			txtExpanEndHour.TabIndex = 117;
			txtExpanEndHour.TextAlign = HorizontalAlignment.Right;
			txtExpanEndHour.TextChanged += txtHour_TextChanged;
			txtExpanEndHour.KeyPress += txtHour_KeyPress;
			lblExpanEndMin.AutoSize = true;
			lblExpanEndMin.Location = new Point(247, 90);
			lblExpanEndMin.Margin = new Padding(3);
			lblExpanEndMin.Name = "lblExpanEndMin";
			lblExpanEndMin.Size = new Size(22, 17);
			lblExpanEndMin.TabIndex = 118;
			lblExpanEndMin.Text = js.bta(295406);
			txtExpanEndMin.Location = new Point(220, 87);
			txtExpanEndMin.MaxLength = 2;
			txtExpanEndMin.Name = "txtExpanEndMin";
			txtExpanEndMin.Size = new Size(27, 22);
			txtExpanEndMin.TabIndex = 119;
			txtExpanEndMin.TextAlign = HorizontalAlignment.Right;
			txtExpanEndMin.TextChanged += txtMinute_TextChanged;
			txtExpanEndMin.KeyPress += txtMinute_KeyPress;
			lblExpanEndSec.AutoSize = true;
			lblExpanEndSec.Location = new Point(292, 90);
			lblExpanEndSec.Margin = new Padding(3);
			lblExpanEndSec.Name = "lblExpanEndSec";
			lblExpanEndSec.Size = new Size(22, 17);
			lblExpanEndSec.TabIndex = 118;
			lblExpanEndSec.Text = js.bta(295406);
			txtExpanEndSec.Location = new Point(265, 87);
			txtExpanEndSec.MaxLength = 2;
			txtExpanEndSec.Name = "txtExpanEndSec";
			txtExpanEndSec.Size = new Size(27, 22);
			txtExpanEndSec.TabIndex = 119;
			txtExpanEndSec.TextAlign = HorizontalAlignment.Right;
			txtExpanEndSec.TextChanged += txtMinute_TextChanged;
			txtExpanEndSec.KeyPress += txtMinute_KeyPress;
			lblExpanEndHour.AutoSize = true;
			lblExpanEndHour.Location = new Point(201, 90);
			lblExpanEndHour.Margin = new Padding(0);
			lblExpanEndHour.Name = "lblExpanEndHour";
			lblExpanEndHour.Size = new Size(26, 17);
			lblExpanEndHour.TabIndex = 116;
			lblExpanEndHour.Text = js.bta(295322);
			lblExpanEndTime.AutoSize = true;
			lblExpanEndTime.Location = new Point(23, 91);
			lblExpanEndTime.Name = "lblExpanEndTime";
			lblExpanEndTime.Size = new Size(54, 17);
			lblExpanEndTime.TabIndex = 114;
			lblExpanEndTime.Text = js.bta(296831);
			lblExpanStartPoint.AutoSize = true;
			lblExpanStartPoint.Location = new Point(7, 5);
			lblExpanStartPoint.Name = "lblExpanStartPoint";
			lblExpanStartPoint.Size = new Size(54, 17);
			lblExpanStartPoint.TabIndex = 113;
			lblExpanStartPoint.Text = js.bta(296794);
			nudExpanStartRate.DecimalPlaceFormat = 0;
			nudExpanStartRate.ImeMode = ImeMode.Disable;
			nudExpanStartRate.Location = new Point(68, 45);
			nudExpanStartRate.Name = "nudExpanStartRate";
			nudExpanStartRate.NeedToResetValueWhenTextEmpty = true;
			nudExpanStartRate.Size = new Size(80, 22);
			nudExpanStartRate.TabIndex = 112;
			nudExpanStartRate.Value = new decimal(new int[4]);
			lblExpanStartTime.AutoSize = true;
			lblExpanStartTime.Location = new Point(23, 26);
			lblExpanStartTime.Name = "lblExpanStartTime";
			lblExpanStartTime.Size = new Size(54, 17);
			lblExpanStartTime.TabIndex = 105;
			lblExpanStartTime.Text = js.bta(296891);
			lblExpanStartRate.AutoSize = true;
			lblExpanStartRate.Location = new Point(23, 47);
			lblExpanStartRate.Name = "lblExpanStartRate";
			lblExpanStartRate.Size = new Size(54, 17);
			lblExpanStartRate.TabIndex = 111;
			lblExpanStartRate.Text = js.bta(296855);
			lblExpanStartHour.AutoSize = true;
			lblExpanStartHour.Location = new Point(201, 25);
			lblExpanStartHour.Margin = new Padding(0);
			lblExpanStartHour.Name = "lblExpanStartHour";
			lblExpanStartHour.Size = new Size(26, 17);
			lblExpanStartHour.TabIndex = 107;
			lblExpanStartHour.Text = js.bta(295322);
			dtExpanStartDate.BackColor = Color.White;
			dtExpanStartDate.Enable = true;
			dtExpanStartDate.EnableHolidays = true;
			dtExpanStartDate.HolidaysColor = Color.Red;
			dtExpanStartDate.IsManualGetDate = false;
			dtExpanStartDate.Location = new Point(68, 21);
			dtExpanStartDate.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
			dtExpanStartDate.MaximumSize = new Size(1000, 20);
			dtExpanStartDate.MinDate = new DateTime(0L);
			dtExpanStartDate.MinimumSize = new Size(0, 20);
			dtExpanStartDate.Name = "dtExpanStartDate";
			dtExpanStartDate.SelectedDayText = null;
			dtExpanStartDate.SelectedDayValue = new DateTime(0L);
			dtExpanStartDate.Size = new Size(100, 20);
			dtExpanStartDate.TabIndex = 106;
			txtExpanStartMin.Location = new Point(220, 22);
			txtExpanStartMin.MaxLength = 2;
			txtExpanStartMin.Name = "txtExpanStartMin";
			txtExpanStartMin.Size = new Size(27, 22);
			txtExpanStartMin.TabIndex = 110;
			txtExpanStartMin.TextAlign = HorizontalAlignment.Right;
			txtExpanStartMin.TextChanged += txtMinute_TextChanged;
			txtExpanStartMin.KeyPress += txtMinute_KeyPress;
			txtExpanStartSec.Location = new Point(265, 22);
			txtExpanStartSec.MaxLength = 2;
			txtExpanStartSec.Name = "txtExpanStartSec";
			txtExpanStartSec.Size = new Size(27, 22);
			txtExpanStartSec.TabIndex = 110;
			txtExpanStartSec.TextAlign = HorizontalAlignment.Right;
			txtExpanStartSec.TextChanged += txtMinute_TextChanged;
			txtExpanStartSec.KeyPress += txtMinute_KeyPress;
			txtExpanStartHour.Location = new Point(172, 22);
			txtExpanStartHour.MaxLength = 2;
			txtExpanStartHour.Name = "txtExpanStartHour";
			txtExpanStartHour.Size = new Size(27, 22);
			txtExpanStartHour.TabIndex = 108;
			txtExpanStartHour.TextAlign = HorizontalAlignment.Right;
			txtExpanStartHour.TextChanged += txtHour_TextChanged;
			txtExpanStartHour.KeyPress += txtHour_KeyPress;
			lblExpanStartMin.AutoSize = true;
			lblExpanStartMin.Location = new Point(247, 25);
			lblExpanStartMin.Margin = new Padding(3);
			lblExpanStartMin.Name = "lblExpanStartMin";
			lblExpanStartMin.Size = new Size(22, 17);
			lblExpanStartMin.TabIndex = 109;
			lblExpanStartMin.Text = js.bta(295406);
			lblExpanStartSec.AutoSize = true;
			lblExpanStartSec.Location = new Point(292, 25);
			lblExpanStartSec.Margin = new Padding(3);
			lblExpanStartSec.Name = "lblExpanStartSec";
			lblExpanStartSec.Size = new Size(22, 17);
			lblExpanStartSec.TabIndex = 109;
			lblExpanStartSec.Text = js.bta(295406);
			AutoScaleMode = AutoScaleMode.Inherit;
			Controls.Add(pnFiboExpansion);
			Name = "FiboExpansionControl";
			Size = new Size(312, 332);
			pnFiboExpansion.ResumeLayout(false);
			pnFiboExpansion.PerformLayout();
			pnExpanDisplaySide.ResumeLayout(false);
			pnExpanDisplaySide.PerformLayout();
			ResumeLayout(false);
		}
	}
}
