/*
 * Static helpers shared by the chart code: choosing an axis step, counting decimals, turning
 * values into pixel Y and back, rounding and formatting rates, finding a pair's code or decimal
 * digits, drawing a pointer-shaped label, playing alert sounds, showing alert dialogs and counting
 * trend lines per pair. The step, decimal and rounding helpers index POW10_LUT, the powers of ten
 * from 1 to 10^10, and several fall back to index 3 when a count runs past its end. With Up true,
 * Y 0 is the top of the area and the largest value maps there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Xml.Serialization;
using System.Windows.Forms;
using Penguin.AppCode.Data;
using Penguin.AppCode.SettingTemplate;
using Penguin.Forms;
using SYLENEX031002 = Penguin.Dialogs.HRSFX031002;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// General utility for chart calculation and draw
    /// </summary>
    public class xutil
    {
        #region INTERNAL FUNCTION
        /// <summary>
        /// Picks a grid step for a value range. Example: min 1.2 and max 1.5 give a range near 0.3
        /// with integer part 0; the first power of ten that makes the fraction's digit nonzero is
        /// 10, so the step is 0.1, and 0.3 / 0.1 = 3 keeps it.
        /// </summary>
        public static double GetUnit(double _dfMin, double _dfMax)
        {
            double dfUnit = 0.0;

            double dfRange = _dfMax - _dfMin;
            int iPart = (int)(dfRange);
            double dfFractionalPart = ((dfRange)) - iPart;

            if (iPart == 0)
            {
                int n = 1;
                for (n = 1; n < POW10_LUT.Length; n++)
                {
                    if ((int)(dfFractionalPart * POW10_LUT[n]) > 0)
                        break;
                }
                // When there is no nonzero digit within ten places, as for a range of exactly 0,
                // the step falls back to 0.001, and the halving below then gives 0.0005.
                if (n >= POW10_LUT.Length)
                    n = 3;

                dfUnit = 1.00 / POW10_LUT[n];
            }
            else
            {
                int n2 = 1;
                for (n2 = 1; n2 < POW10_LUT.Length; n2++)
                {
                    // For a range of 37, 37 / 10 is 3 and 37 / 100 is 0, so the loop stops at
                    // index 2 and the decrement leaves 10, the largest power not above the integer
                    // part.
                    if (iPart / POW10_LUT[n2] == 0)
                        break;
                }
                n2--;
                if (n2 < 0)
                    n2 = 3;
                dfUnit = POW10_LUT[n2];
            }

            // Keeps between 2 and 5 steps in the range: a range of 70 with step 10 has 7 steps, so
            // the step doubles to 20.
            if ((dfRange / dfUnit) > 5)
                dfUnit = dfUnit * 2;
            if ((dfRange / dfUnit) < 2)
                dfUnit = dfUnit / 2;

            return dfUnit;
        }

        /// <summary>
        /// Counts decimal places by shifting the fraction left in decimal arithmetic; the count
        /// stops at the length of POW10_LUT.
        /// </summary>
        public static int GetFixPointNumber(double _dfValue)
        {
            int iPart = (int)_dfValue;
            // Working in decimal avoids binary fractions that never reach zero; the conversion
            // keeps at most 15 significant digits. Example: 1.25 leaves 0.25, then 2.5 leaves 0.5,
            // then 5 leaves 0, so n ends at 3 and 2 is returned; the result is at most 10.
            decimal dfFractionalPart = ((decimal)_dfValue) - iPart;
            int n = 1;
            while (dfFractionalPart != 0 && n < POW10_LUT.Length)
            {
                // Multiplies by 10, so each pass shifts by one digit.
                dfFractionalPart = dfFractionalPart * 10;
                iPart = (int)dfFractionalPart;
                dfFractionalPart = dfFractionalPart - iPart;
                n++;
            }
            return n - 1;
        }

        /// <summary>
        /// Find currency code by text
        /// </summary>
        /// <param name="curText">currency text</param>
        /// <param name="lstCur">List currency</param>
        /// <returns>currency code, or empty string</returns>
        public static String findCurCode(string curText, List<AppCode.Data.Collection.CURRENCYPAIR> lstCur)
        {
            // A null list or a text with no match gives the empty string; the first matching pair
            // wins.
            if (lstCur != null)
            {
                foreach (AppCode.Data.Collection.CURRENCYPAIR cur in lstCur)
                {
                    if (cur.SymbolText == curText)
                    {
                        return cur.SymbolCode;
                    }
                }
            }
            return "";
        }
        //transform coordinate from device coordinates to the screen 
        public static double MapValueToY(double _dfMin, double _dfMax, double ScrHeight, double _dfValue)
        {
            if (double.IsNaN(_dfValue) == true)
                return double.NaN;

            // No clamping: min maps to ScrHeight and max to 0. Example: min 100, max 110, height
            // 200 and value 105 give 100. Values outside the range fall outside the area, and min
            // equal to max gives an infinite or NaN result.
            return ((ScrHeight - (((_dfValue - _dfMin) / (_dfMax - _dfMin)) * ScrHeight)));

        }

        public static double MapValueToY(double _dfMin, double _dfMax, double ScrHeight, double _dfValue, Boolean Up)
        {
            double Y = 0;
            if (double.IsNaN(_dfValue) == true)
                return double.NaN;

            // Inside the range, Up true measures from the bottom; a value below min is pinned to
            // ScrHeight and one above max to 0.
            if (_dfValue >= _dfMin && _dfValue <= _dfMax)
            {
                Y = (((_dfValue - _dfMin) / (_dfMax - _dfMin)) * ScrHeight);
                if (Up == true)
                    Y = ScrHeight - Y;
            }
            else if (_dfValue < _dfMin)
            {
                Y = ScrHeight;
            }
            else if (_dfValue > _dfMax)
            {
                Y = 0;
            }
            return Y;

        }

        public static double MapValueToY_Trenline(double _dfMin, double _dfMax, double ScrHeight, double _dfValue, Boolean Up)
        {
            double Y = 0;
            if (double.IsNaN(_dfValue) == true)
                return double.NaN;

            // The clamped overload's formula without the clamp, so a trend line's end can map
            // above or below the area.
            Y = (((_dfValue - _dfMin) / (_dfMax - _dfMin)) * ScrHeight);
            if (Up == true)
                Y = ScrHeight - Y;

            return Y;

        }

        public static double MapYToValue(double _dfMin, double _dfMax, double ScrHeight, double _Y, Boolean Up, int RoundTo)
        {
            // Inverse of MapValueToY. Example: min 100, max 110, height 200 and Y 50 with Up give
            // 10 × 50 / 200 = 2.5 below the top, so 107.5, then rounded down to RoundTo digits; a
            // RoundTo of 11 or more becomes 3.
            double fMultiply = (_dfMax - _dfMin) * _Y / ScrHeight;
            if (Up == true)
                fMultiply = _dfMax - fMultiply;
            else
                fMultiply = _dfMin + fMultiply;

            if (RoundTo >= POW10_LUT.Length)
                RoundTo = 3;

            return xutil.PRoundDown(fMultiply, RoundTo);

        }

        public static double MapYToValueTechnical(double _dfMin, double _dfMax, double ScrHeight, double _Y, Boolean Up, int RoundTo)
        {
            double fMultiply = 0;
            // Divides by ScrHeight / _Y, so a _Y of 0 gives an infinite divisor and a zero offset,
            // and the result is _dfMax with Up. With RoundTo above 0 the value goes through
            // ChartHelper.RoundUp on its text; with 0 it is rounded up to a whole number.
            fMultiply = (_dfMax - _dfMin) / (ScrHeight / _Y);
            if (Up == true)
                fMultiply = _dfMax - fMultiply;
            else
                fMultiply = _dfMin + fMultiply;

            if (RoundTo >= POW10_LUT.Length)
                RoundTo = 3;
            if (RoundTo > 0)
                return double.Parse(ChartHelper.RoundUp(fMultiply.ToString(), RoundTo));

            return Math.Ceiling(fMultiply);
        }

        /// <summary>
        /// Create a currency parser
        /// </summary>
        /// <param name="decimalCount">decimal parase count</param>
        /// <returns>format string</returns>
        public static String doCreateParserFormatDoubleToString(int decimalCount)
        {
            // Example: a count of 3 gives "{0:0.000;-}", with which string.Format turns 1.23456
            // into "1.235".
            String stringParser = "{0:0.";
            for (int decimalPosition = 0; decimalPosition < decimalCount; decimalPosition++)
                stringParser += "0";
            // A composite format for string.Format; its ";-" section formats negative numbers as a plain "-".
            stringParser += ";-}";
            return stringParser;
        }
        /// <summary>
        /// Get effective decimal degit 
        /// </summary>
        /// <param name="currencyPairText"></param>
        /// <param name="isSlash"></param>
        /// <returns></returns>
        public static int getDecimalEffectiveDigit(string currencyPairText, Boolean isSlash)
        {
            // Walks the master pair list in order and returns the first match's
            // DecimalEffectiveDigit; int.Parse throws if that text is not a number. With isSlash,
            // the text is compared first with the pair text without "/" (so "USDJPY" matches
            // "USD/JPY") and then with the pair text as is. Without isSlash, only an exact match
            // counts. No match gives 3.
            foreach (AppCode.Data.Collection.CURRENCYPAIR cur in AppCode.Data.Collection.CurencyPairs.Instance().Master)
            {
                if (isSlash)
                {
                    if (currencyPairText.Equals(cur.SymbolText.Replace("/", "")))
                    {
                        return int.Parse(cur.DecimalEffectiveDigit);
                    }
                    else
                    {
                        if (currencyPairText.Equals(cur.SymbolText))
                        {
                            return int.Parse(cur.DecimalEffectiveDigit);
                        }
                    }
                }
                else
                {
                    if (currencyPairText.Equals(cur.SymbolText))
                    {
                        return int.Parse(cur.DecimalEffectiveDigit);
                    }
                }
            }
            return 3;
        }

        public static int getDecimalCount(double dVal, string sVal, string culture)
        {
            CultureInfo ci = CultureInfo.GetCultureInfo(culture);
            // Throws FormatException when sVal is not a number in that culture, before any
            // counting.
            double result = Convert.ToDouble(sVal, ci);
            char[] sepDec = ci.NumberFormat.NumberDecimalSeparator.ToCharArray();
            string[] sSplit = sVal.Split(sepDec);
            // Counts the digits after the culture's decimal separator: "1.2345" in en-US gives 4,
            // and text with no separator, or with more than one, gives 0.
            switch (sSplit.Length)
            {
                case 1:
                    return 0;
                case 2:
                    return sSplit[1].Length;
                default:
                    return 0;
            }
        }

        //draw rounded rectangle which attach to mouse cursor
        public static void DrawRoundedRectangle(Graphics gfx, RectangleF Bounds, PointF _PFar,
            int CornerRadius, Pen DrawPen, Color FillColor)
        {
            // Shrinks the box by the pen width rounded up, so the stroke stays inside Bounds; the
            // caps are set on the caller's pen and stay set after return.
            int strokeOffset = Convert.ToInt32(Math.Ceiling(DrawPen.Width));
            Bounds = RectangleF.Inflate(Bounds, -strokeOffset, -strokeOffset);
            DrawPen.StartCap = DrawPen.EndCap = LineCap.Round;

            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            float _x, _y, _ex, _ey;
            // The pointer leaves the top edge one eighth of the way across and returns 15 px
            // further on, or a quarter of the width further when that quarter is 10 or less; for a
            // width of 80 at X 0 it runs from 10 to _PFar and back to 25.
            _x = Bounds.X + (Bounds.Width / 8);
            _y = Bounds.Y;
            if (Bounds.Width / 4 > 10)
            {
                _ex = Bounds.X + (Bounds.Width / 8) + 15;
            }
            else
            {
                _ex = Bounds.X + (Bounds.Width / 8) + (Bounds.Width / 4);
            }
            _ey = Bounds.Y;

            gp.AddArc(Bounds.X, Bounds.Y, CornerRadius, CornerRadius, 180, 90);
            gp.AddLine(new PointF(_x, _y), _PFar);
            gp.AddLine(_PFar, new PointF(_ex, _ey));
            gp.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y, CornerRadius, CornerRadius, 270, 90);
            gp.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 0, 90);
            gp.AddArc(Bounds.X, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 90, 90);
            gp.CloseAllFigures();
            gfx.FillPath(new SolidBrush(FillColor), gp);
            gfx.DrawPath(DrawPen, gp);
        }

        public static void ChartPlaySound(int alertType)
        {
            try
            {
                // With turning-point sounds off, every alert type plays the general sound. With
                // them on, 0 plays the general sound, 1 the up sound and 2 the down sound, and any
                // other type plays nothing. A failure is logged with its stack trace and not
                // rethrown.
                if (PSound.IsSetTurningPointAlertSound == false)
                {
                    PSound.PlayAlert();
                }
                else
                {
                    if (alertType == 0)
                    {
                        PSound.PlayAlert();
                    }
                    else if (alertType == 1)
                    {
                        PSound.PlayAlertUp();
                    }
                    else if (alertType == 2)
                    {
                        PSound.PlayAlertDown();
                    }
                }
                
            }
            catch (Exception ex)
            {
                //To write log when raise exception
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
            }
        }

        public static void ShowAlertDialog(AlertSetting alertSetting, ResourceManager rm, CultureInfo _culInfo, MasterForm _parent, String _formatDecimal, SYLENEX031002.OnCloseDelegateDelegate onCloseAlert = null)
        {
            String currencyText = alertSetting.RateType;
            // BidAsk is text, and only "True" means Bid. RateValue is parsed in the current
            // culture and formatted with _formatDecimal, such as one from
            // doCreateParserFormatDoubleToString. The three resource texts joined below take the
            // currency, side and rate as placeholders 0 to 2.
            String bidAskText = alertSetting.BidAsk == "True" ? "Bid" : "Ask";
            String rateText = String.Format(_formatDecimal, double.Parse(alertSetting.RateValue));
            String _alertMessage = String.Format(rm.GetString("margincall1", _culInfo)
                + " "
                + rm.GetString("AlertSetting", _culInfo) + " " + rm.GetString("ConfirmChangeAlertSetting", _culInfo)
                , currencyText, bidAskText, rateText);
            CommonUtility.ShowNoticeMessage(rm.GetString("ErrorTitle", _culInfo), rm.GetString("MenuItem1", _culInfo), _alertMessage + rm.GetString("YouWantChangeCurrentAlertSetting", _culInfo), _parent, 0, onCloseAlert);

        }

        public static void ShowTurningPointAlertDialog(ResourceManager rm, CultureInfo _culInfo, MasterForm _parent, String _formatDecimal, String currencyText, String interval, Double rate, Boolean isHigh)
        {
            
            // Placeholders: 0 is the currency, 1 the interval, 2 the formatted rate and 3 the high
            // or low text.
            String _alertMessage = String.Format(rm.GetString("TurningPointMessage", _culInfo), new object[] { currencyText, interval, String.Format(_formatDecimal, rate), isHigh ? rm.GetString("TurningPointMessageHigh", _culInfo) : rm.GetString("TurningPointMessageLow", _culInfo) });
            CommonUtility.ShowNoticeMessage(rm.GetString("TurningPointTitle", _culInfo), rm.GetString("TurningPointMessageTitle", _culInfo), _alertMessage + rm.GetString("TurningPointMessageNote", _culInfo), _parent, 1);

        }
        /// <summary>
        /// Do transform from value to device coordinagte
        /// </summary>
        /// <param name="_dfMin"></param>
        /// <param name="_dfMax"></param>
        /// <param name="ScrHeight"></param>
        /// <param name="_dfValue"></param>
        /// <param name="Up"></param>
        /// <returns></returns>
        public static double TrendMapValueToY(double _dfMin, double _dfMax, double ScrHeight, double _dfValue, Boolean Up)
        {
            double Y = 0;
            if (double.IsNaN(_dfValue) == true)
                return double.NaN;
            double d = _dfMax - _dfMin;
            Y = (((_dfValue - _dfMin) / d) * ScrHeight);
            if (Up == true)
                Y = ScrHeight - Y;

            return Y;

        }
        public static double TredMapYToValue(double _dfMin, double _dfMax, double ScrHeight, double _Y, Boolean Up, int RoundTo)
        {
            double fMultiply = 0;
            fMultiply = (_dfMax - _dfMin) / (ScrHeight / _Y);
            if (Up == true)
                fMultiply = _dfMax - fMultiply;
            else
                fMultiply = _dfMin + fMultiply;

            // Rounds up at RoundTo digits, which must be 0 to 10 since it indexes POW10_LUT
            // directly. Example: 107.51234 at 2 digits gives 10751.234, truncated to 10751 and
            // raised to 10752, so 107.52. For negatives, truncation already rounds up, so -1.234
            // gives -1.23.
            double fMultiply2 = fMultiply * POW10_LUT[RoundTo];
            long Result = (long)fMultiply2;
            if (fMultiply2 - Result > 0d)
            {
                Result++;
            }
            return (double)Result / POW10_LUT[RoundTo];
        }
        public static double PRoundDown(double a, int decimalDegit)
        {
            // The 1e-10 nudge keeps representation error from losing a digit: 0.29 × 100 is
            // 28.999999999999996 in double and floors to 28, but with the nudge it floors to 29,
            // giving 0.29. Negative values floor toward minus infinity.
            return Math.Floor((a + Math.Pow(10, -10)) * Math.Pow(10, decimalDegit)) / (Math.Pow(10, decimalDegit));
        }

        /// <summary>
        /// Using for count number of trenline by currency pair
        /// </summary>
        /// <param name="list"></param>
        /// <param name="strCur"></param>
        /// <returns></returns>
        public static int CountTrendlineByCurrencyPairText(List<AppCode.Chart.Trenline.ObjectBase> list, String strCur)
        {
            int count = 0;
            foreach (Trenline.ObjectBase obj in list)
            {
                // Hyphens are removed from strCur before comparing, so "EUR-USD" counts objects
                // whose pair is "EURUSD".
                if (obj.CurrencyPair == strCur.Replace("-", ""))
                    count++;
            }
            return count;
        }

        #endregion

        #region INTERNAL VAR
        /// <summary>
        /// Eleven powers of ten, 10^0 to 10^10; the type is long because 10^10 does not fit in int.
        /// </summary>
        public static long[] POW10_LUT = {
		1,
		10,
		100,
		1000,
		10000,
		100000,
		1000000,
		10000000,
		100000000,
		1000000000,
		10000000000
	};


        #endregion
    }
}
