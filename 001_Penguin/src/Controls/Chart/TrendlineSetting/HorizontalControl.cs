/*
 * Edits a horizontal trendline's price and which side its label is drawn on.
 * InitHorizontalRateControl sets the digit count, range and validation pattern for the price box.
 * LoadData fills the fields from stored values, and GetHorPrice and GetDisplaySide read them back
 * with the same side codes. Text typed into the price box is checked against the pattern, and text
 * that fails is undone.
 */
namespace Penguin.Controls.Chart.TrendlineSetting
{
	using System;
	using System.Drawing;
	using System.Globalization;
	using System.Resources;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using Penguin.AppCode;
	using Penguin.Controls.CustomControl;
	using Penguin.Languages;

	public partial class HorizontalControl : UserControl
    {
        private int _decimalDigit = 3;
        #region Constructor

        public HorizontalControl()
        {
            InitializeComponent();
            // Takes the second child control of the up-down box as a TextBox so the handlers below
            // see each keystroke's text.
            txtHorRate = (TextBox)nudHorRate.Controls[1];
            txtHorRate.TextChanged += new EventHandler(Rate_TextChanged);
            txtHorRate.KeyDown += new KeyEventHandler(Rate_KeyDown);
        }

        #endregion

        #region Public Method
        
        /// <summary>
        /// Labels come from the TrendLineSetting resources for the given culture, and colours and
        /// font come from the current theme.
        /// </summary>
        public void SetupLanguage(CultureInfo _culInfo)
        {           
            ResourceManager strRm = new ResourceManager(typeof(TrendLineSetting));
            
            lblHorRate.Text = strRm.GetString(js.bta(316146), _culInfo);
            lblHorDisplayLabel.Text = strRm.GetString(js.bta(316156), _culInfo);
            lblHorPriceAxis.Text = strRm.GetString(js.bta(316141), _culInfo);

            radHorLeft.Text = strRm.GetString(js.bta(316123), _culInfo);
            radHorBoundacy.Text = strRm.GetString(js.bta(316100), _culInfo);
            radHorRight.Text = strRm.GetString(js.bta(316109), _culInfo);
            radHorNone.Text = strRm.GetString(js.bta(316087), _culInfo);
                        
            lblHorRate.ForeColor = lblHorDisplayLabel.ForeColor = lblHorPriceAxis.ForeColor = radHorBoundacy.ForeColor = radHorLeft.ForeColor = radHorNone.ForeColor = radHorRight.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            lblHorRate.Font = lblHorDisplayLabel.Font = lblHorPriceAxis.Font = radHorBoundacy.Font = radHorLeft.Font = radHorNone.Font = radHorRight.Font = Penguin.AppCode.ThemeManager.GetInstance().Font;
        }

        public void LoadData(string rate, int displaySide)
        {
            // Setting the text raises Rate_TextChanged, so loaded rates are checked against the
            // pattern too.
            txtHorRate.Text = rate;

            // Display Side
            if (displaySide == 0)
            {
                radHorNone.Checked = true;
            }
            else if (displaySide == 1)
            {
                radHorLeft.Checked = true;
            }
            else if (displaySide == 3)
            {
                radHorBoundacy.Checked = true;
            }
            else if (displaySide == 2)
            {
                radHorRight.Checked = true;
            }
        }

        public double GetHorPrice()
        {
            // Reads the up-down value, not the raw text, and converts it from decimal to double.
            decimal PriceH1Draw = nudHorRate.Value;
            return (double)PriceH1Draw;
        }

        public int GetDisplaySide()
        {
            // Reverses the codes used in LoadData, and falls back to 0 when no other side is
            // checked.
            if (radHorRight.Checked)
            {
                return 2;
            }
            if (radHorLeft.Checked)
            {
                return 1;
            }
            if (radHorBoundacy.Checked)
            {
                return 3;
            }
            return 0;
        }

        public void InitHorizontalRateControl(int decimalDigit, string exp)
        {
            strExpRate = exp;
            _decimalDigit = decimalDigit;
            // For example, decimalDigit 3 gives max 1000, so the maximum is 9999999.999 and each
            // step is 0.001.
            decimal max = (decimal)Math.Pow(10, _decimalDigit);
            nudHorRate.DecimalPlaceFormat = _decimalDigit;
            nudHorRate.Maximum = new System.Decimal(9999999999) / max;
            nudHorRate.Minimum = System.Decimal.Zero;
            nudHorRate.Increment = decimal.One / max;
            nudHorRate.DecimalPlaces = _decimalDigit;
        }

        #endregion

        #region Private Method
        
        // Rate
        private void Rate_TextChanged(object sender, EventArgs e)
        {
            // Undoing the text raises this event again; the text then equals strOldRate, so this
            // check ends the second call.
            if (((TextBox)sender).Text != strOldRate)
            {
                String strRate = ((TextBox)sender).Text;

                // An empty pattern accepts any text.
                if (strExpRate != "")
                {
                    if (!new Regex(strExpRate).IsMatch(strRate))
                    {
                        ((TextBox)sender).Text = strOldRate;
                        ((TextBox)sender).SelectionStart = startIndex;
                        return;
                    }
                }

                strOldRate = ((TextBox)sender).Text;
            }
        }
        
        private void Rate_KeyDown(object sender, KeyEventArgs e)
        {
            // Keeps the caret position from before the key, so an undone edit can put the caret
            // back there.
            startIndex = ((TextBox)sender).SelectionStart;
        }

		#endregion
	}
}
