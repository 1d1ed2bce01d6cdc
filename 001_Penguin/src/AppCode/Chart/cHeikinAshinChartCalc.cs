/*
 * Builds smoothed candles from the raw candle list (open = average of the previous smoothed open
 * and close, close = average of the bar's open, high, low and close), marks turning-point peaks
 * and bottoms, and draws both with GDI+. Calc must run before DrawOn and drawHeaderText. It fills
 * m_arrChartCalcData with one entry per source bar, leaving the earliest slot null, and fills the
 * peak and bottom lists that DrawOn reads and temporarily pads. Calc treats index+1 as the bar
 * before index, so index 0 is the latest bar and m_ValidID 0 points at it. Each successful Calc
 * ends by raising the static ShowTurningPointEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using FontManager = Penguin.AppCode.ThemeManager;

namespace Penguin.AppCode.Chart
{

	public class cHeikinAshinChartCalc : cChartCalc
	{
		/// <summary>
		/// Alert signature. tradeType is m_TradeType; high and low are the reference peak and
		/// bottom left by Calc, which stay double.MinValue and double.MaxValue when no turning
		/// point was kept.
		/// </summary>
		public delegate void ShowTurningPointAlertHandler(string currencyPair, string interval, int tradeType, double high,
			double low, DateTime endTimeCandle);

		/// <summary>
		/// One entry per source bar: 0.0 means no peak at that bar, otherwise the bar's high.
		/// </summary>
		private List<double> m_arrPeaks;

		/// <summary>
		/// Parallel to m_arrPeaks: NaN means no bottom, otherwise the bar's low. Calc leaves it at
		/// the length of m_arrOrgData; DrawOn pads it and trims it back.
		/// </summary>
		private List<double> m_arrBottom;

		/// <summary>
		/// The pair and interval are also passed to the base constructor; they are kept here so the
		/// alert can report them.
		/// </summary>
		private string m_CurrencyPair = "";

		private string m_Interval = "";

		/// <summary>
		/// Static, so one subscription receives the alerts of every instance.
		/// </summary>
		public static event ShowTurningPointAlertHandler ShowTurningPointEvent;

		public cHeikinAshinChartCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval) : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
		{
			m_CurrencyPair = _strCurrencyPairIndex;
			m_Interval = _strInterval;
		}

		/// <summary>
		/// Returns false when there are fewer than two source bars, leaving m_arrChartCalcData
		/// empty. Otherwise it rebuilds the candles and the turning points and returns true.
		/// </summary>
		public override bool Calc()
		{
			m_arrChartCalcData = new ArrayList();
			int count = m_arrOrgData.Count;
			m_arrPeaks = new List<double>();
			m_arrBottom = new List<double>();
			for (int i = 0; i < count; i++)
			{
				m_arrBottom.Add(0.0);
				m_arrPeaks.Add(0.0);
			}
			// Source columns used for peak and bottom detection. Trade types 0, 2 and 5 use 1 and
			// 2; types 1, 3 and 6 use 5 and 6; any other type keeps 1 and 2. Detection reads the
			// raw bars, not the smoothed ones.
			int highIndex = 1;
			int lowIndex = 2;
			double lastBottom = double.MaxValue;
			double lastPeak = double.MinValue;
			if (count > 0)
			{
				switch (m_TradeType)
				{
				case 0:
				case 2:
				case 5:
					highIndex = 1;
					lowIndex = 2;
					break;
				case 1:
				case 3:
				case 6:
					highIndex = 5;
					lowIndex = 6;
					break;
				}
			}
			if (count <= 1)
			{
				return false;
			}
			// The last element is the earliest bar and only seeds the chain. Its OHLC average
			// becomes the first smoothed open, while bar count-2 supplies high, low and the close
			// average. Example: OHLC 1.2000, 1.2040, 1.1980, 1.2010 sum to 4.8030, and the average
			// 1.20075 is then passed to PRoundDown with one digit more than GetFixPointNum.
			cChartData lastData = (cChartData)m_arrOrgData[count - 1];
			cCandleChartData candleData = (cCandleChartData)m_arrOrgData[count - 2];
			cChartHeikinAshinCalcData haData = new cChartHeikinAshinCalcData();
			int roundDigits = GetFixPointNum() + 1;
			double high = candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
			double low = candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
			double haOpen = lastData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
			haOpen += lastData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
			haOpen += lastData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
			haOpen += lastData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
			haOpen = xutil.PRoundDown(haOpen / 4.0, roundDigits);
			double haClose = candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
			haClose += candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
			haClose += candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
			haClose += candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
			haClose = xutil.PRoundDown(haClose / 4.0, roundDigits);
			haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX] = haOpen;
			haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX] = high;
			haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX] = low;
			haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX] = haClose;
			haData.m_Date = candleData.m_Date;
			haData.m_iIndex = count - 2;
			// The seed candle takes slot 0 for now and a null is appended for the earliest bar.
			// Every later candle is inserted at 0, so slot i ends up matching source index i and
			// the final slot stays null.
			m_arrChartCalcData.Add(haData);
			m_arrChartCalcData.Add(null);

			double maxHigh = double.MinValue;
			double minLow = double.MaxValue;
			// Walks toward index 0, the later bars. Each smoothed open averages the previous
			// candle's smoothed open and close. Example: a previous open of 1.2000 and close of
			// 1.2010 give 1.2005 before rounding.
			for (int index = count - 3; index >= 0; index--)
			{
				cChartHeikinAshinCalcData prevHaData = haData;
				candleData = (cCandleChartData)m_arrOrgData[index];
				// A missing source bar ends the chain. Null is inserted for it and for every later
				// bar, index+1 entries in all, so the list still holds count entries.
				if (candleData == null)
				{
					while (index >= 0)
					{
						m_arrChartCalcData.Insert(0, null);
						index--;
					}
					break;
				}
				haData = new cChartHeikinAshinCalcData();
				low = candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
				high = candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
				haOpen = prevHaData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
				haOpen += prevHaData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
				haOpen = xutil.PRoundDown(haOpen / 2.0, roundDigits);
				haClose = candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
				haClose += candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
				haClose += candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
				haClose += candleData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
				haClose = xutil.PRoundDown(haClose / 4.0, roundDigits);
				haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX] = haOpen;
				haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX] = high;
				haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX] = low;
				haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX] = haClose;
				haData.m_Date = candleData.m_Date;
				haData.m_DateEnd = candleData.m_DateEnd;
				// Bid and ask columns are copied from the source only when their string form is
				// non-empty. The seed candle gets neither of them and no m_DateEnd.
				if (!candleData.m_arrValue[EMAData.EMADATA_BIDOPEN_INDEX].ToString().Equals(""))
				{
					haData.m_arrValue[EMAData.EMADATA_BIDOPEN_INDEX] = candleData.m_arrValue[EMAData.EMADATA_BIDOPEN_INDEX];
					haData.m_arrValue[EMAData.EMADATA_BIDHIGHT_INDEX] = candleData.m_arrValue[EMAData.EMADATA_BIDHIGHT_INDEX];
					haData.m_arrValue[EMAData.EMADATA_BIDLOW_INDEX] = candleData.m_arrValue[EMAData.EMADATA_BIDLOW_INDEX];
					haData.m_arrValue[EMAData.EMADATA_BIDCLOSE_INDEX] = candleData.m_arrValue[EMAData.EMADATA_BIDCLOSE_INDEX];
				}
				if (!candleData.m_arrValue[EMAData.EMADATA_ASKOPEN_INDEX].ToString().Equals(""))
				{
					haData.m_arrValue[EMAData.EMADATA_ASKOPEN_INDEX] = candleData.m_arrValue[EMAData.EMADATA_ASKOPEN_INDEX];
					haData.m_arrValue[EMAData.EMADATA_ASKHIGHT_INDEX] = candleData.m_arrValue[EMAData.EMADATA_ASKHIGHT_INDEX];
					haData.m_arrValue[EMAData.EMADATA_ASKLOW_INDEX] = candleData.m_arrValue[EMAData.EMADATA_ASKLOW_INDEX];
					haData.m_arrValue[EMAData.EMADATA_ASKCLOSE_INDEX] = candleData.m_arrValue[EMAData.EMADATA_ASKCLOSE_INDEX];
				}
				m_arrChartCalcData.Insert(0, haData);
			}
			// First pass, run for every bar that has 20 earlier bars behind it. It scans the
			// 21-bar window start..start+20. The bar at start is a bottom if its low equals the
			// window minimum, that minimum is nonzero and it differs from the previous window's
			// minimum; peaks follow the same rule with the high. Slots above count-21 keep 0.0 in
			// both lists.
			for (int start = count - 21; start >= 0; start--)
			{
				minLow = double.MaxValue;
				maxHigh = double.MinValue;
				m_arrBottom[start] = double.NaN;
				m_arrPeaks[start] = 0.0;
				for (int k = start + 20; k >= start; k--)
				{
					if (((cChartData)m_arrOrgData[k]).m_arrValue[highIndex] > maxHigh)
					{
						maxHigh = ((cChartData)m_arrOrgData[k]).m_arrValue[highIndex];
					}
					if (((cChartData)m_arrOrgData[k]).m_arrValue[lowIndex] < minLow)
					{
						minLow = ((cChartData)m_arrOrgData[k]).m_arrValue[lowIndex];
					}
				}
				// A minimum already found for the window one bar earlier is not marked again. It
				// becomes NaN, which equals no low, and lastBottom keeps its old value.
				if (lastBottom == minLow)
				{
					minLow = double.NaN;
				}
				else
				{
					lastBottom = minLow;
				}
				if (minLow == ((cChartData)m_arrOrgData[start]).m_arrValue[lowIndex])
				{
					if (minLow != 0.0)
					{
						m_arrBottom[start] = minLow;
					}
					else
					{
						m_arrBottom[start] = double.NaN;
					}
				}
				else
				{
					m_arrBottom[start] = double.NaN;
				}
				// The same rule applies to peaks, with 0.0 as the value that matches nothing.
				if (lastPeak == maxHigh)
				{
					maxHigh = 0.0;
				}
				else
				{
					lastPeak = maxHigh;
				}
				if (maxHigh == ((cChartData)m_arrOrgData[start]).m_arrValue[highIndex])
				{
					m_arrPeaks[start] = maxHigh;
				}
				else
				{
					m_arrPeaks[start] = 0.0;
				}
			}
			// Second pass. A peak survives only if no higher peak sits in its own slot or in the
			// five slots below it (later bars); a bottom survives only if no lower bottom does.
			// Near index 0 the window shrinks to 0..pos, and ties keep the mark. NaN never wins
			// the < test, so an all-NaN window leaves minLow at MaxValue and the slot stays NaN.
			// Because the window only reaches downward and pos descends, every check sees slots
			// not yet changed.
			for (int pos = m_arrPeaks.Count - 1; pos >= 0; pos--)
			{
				maxHigh = double.MinValue;
				minLow = double.MaxValue;
				if (pos - 5 >= 0)
				{
					for (int k = pos; k >= pos - 5; k--)
					{
						if (m_arrPeaks[k] > maxHigh)
						{
							maxHigh = m_arrPeaks[k];
						}
						if (m_arrBottom[k] < minLow)
						{
							minLow = m_arrBottom[k];
						}
					}
					if (maxHigh != m_arrPeaks[pos])
					{
						m_arrPeaks[pos] = 0.0;
					}
					if (minLow != m_arrBottom[pos])
					{
						m_arrBottom[pos] = double.NaN;
					}
				}
				else
				{
					for (int k = pos; k >= 0; k--)
					{
						if (m_arrPeaks[k] > maxHigh)
						{
							maxHigh = m_arrPeaks[k];
						}
						if (m_arrBottom[k] < minLow)
						{
							minLow = m_arrBottom[k];
						}
					}
					if (maxHigh != m_arrPeaks[pos])
					{
						m_arrPeaks[pos] = 0.0;
					}
					if (minLow != m_arrBottom[pos])
					{
						m_arrBottom[pos] = double.NaN;
					}
				}
			}
			// Third pass, from the earliest slot to index 0, makes peaks and bottoms alternate:
			// state 1 follows a peak and state 2 follows a bottom. Within a run only the most
			// extreme mark survives: a higher peak or a lower bottom clears the earlier one, and
			// an equal or lesser one is cleared itself. A mark of the other kind switches state.
			// Example: peaks at 1.25 and then 1.27 with no bottom between leave only 1.27.
			int state = 0;
			lastBottom = double.MaxValue;
			lastPeak = double.MinValue;
			int bottomIndex = 0;
			int peakIndex = 0;
			for (int idx = m_arrBottom.Count - 1; idx >= 0; idx--)
			{
				// Zero bottoms, left in the highest 20 slots by the first pass, become NaN so they
				// are never taken as lows.
				if (m_arrBottom[idx] == 0.0)
				{
					m_arrBottom[idx] = double.NaN;
				}
				switch (state)
				{
				case 0:
					// State 0 acts only while neither reference value is set. The first mark found
					// seeds lastPeak or lastBottom and the state; when a slot has both, the bottom
					// sets the state and both marks are cleared.
					if (!(lastBottom == double.MaxValue) || !(lastPeak == double.MinValue))
					{
						break;
					}
					if (m_arrPeaks[idx] != 0.0)
					{
						state = 1;
						lastPeak = m_arrPeaks[idx];
						peakIndex = idx;
					}
					if (!double.IsNaN(m_arrBottom[idx]))
					{
						state = 2;
						lastBottom = m_arrBottom[idx];
						bottomIndex = idx;
					}
					if (m_arrPeaks[idx] != 0.0 && !double.IsNaN(m_arrBottom[idx]))
					{
						m_arrPeaks[idx] = 0.0;
						m_arrBottom[idx] = double.NaN;
					}
					break;
				case 1:
					if (m_arrPeaks[idx] != 0.0 && m_arrPeaks[idx] > lastPeak && double.IsNaN(m_arrBottom[idx]))
					{
						m_arrPeaks[peakIndex] = 0.0;
						peakIndex = idx;
						lastPeak = m_arrPeaks[idx];
					}
					else if (m_arrPeaks[idx] != 0.0 && m_arrPeaks[idx] <= lastPeak)
					{
						m_arrPeaks[idx] = 0.0;
					}
					if (m_arrPeaks[idx] == 0.0 && !double.IsNaN(m_arrBottom[idx]))
					{
						lastBottom = m_arrBottom[idx];
						bottomIndex = idx;
						state = 2;
					}
					// A slot still holding both marks after the checks above is cleared, though
					// the reference values and the state set from it remain.
					if (m_arrPeaks[idx] != 0.0 && !double.IsNaN(m_arrBottom[idx]))
					{
						m_arrPeaks[idx] = 0.0;
						m_arrBottom[idx] = double.NaN;
					}
					break;
				case 2:
					if (!double.IsNaN(m_arrBottom[idx]) && m_arrBottom[idx] < lastBottom && m_arrPeaks[idx] == 0.0)
					{
						m_arrBottom[bottomIndex] = double.NaN;
						lastBottom = m_arrBottom[idx];
						bottomIndex = idx;
					}
					else if (!double.IsNaN(m_arrBottom[idx]) && m_arrBottom[idx] >= lastBottom)
					{
						m_arrBottom[idx] = double.NaN;
					}
					if (double.IsNaN(m_arrBottom[idx]) && m_arrPeaks[idx] != 0.0)
					{
						lastPeak = m_arrPeaks[idx];
						peakIndex = idx;
						state = 1;
					}
					if (m_arrPeaks[idx] != 0.0 && !double.IsNaN(m_arrBottom[idx]))
					{
						m_arrPeaks[idx] = 0.0;
						m_arrBottom[idx] = double.NaN;
					}
					break;
				}
			}
			// Reports the reference peak and bottom left by the third pass, together with the end
			// date of the last candle built. That is index 0's candle unless a null source bar
			// stopped the chain; with only two source bars it is the seed, whose m_DateEnd was
			// never set.
			if (ShowTurningPointEvent != null)
			{
				ShowTurningPointEvent(m_CurrencyPair, m_Interval, m_TradeType, lastPeak, lastBottom, haData.m_DateEnd);
			}
			// The trailing null slot is left out of the valid count, and m_ValidID 0 is the latest
			// bar.
			m_ValidCount = m_arrChartCalcData.Count - 1;
			m_ValidID = 0;
			return true;
		}

		/// <summary>
		/// Draws the base grid and then the time axis. The decimal digit count is passed for both
		/// of DrawGridTime's last two parameters.
		/// </summary>
		public override void DrawGrid(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit, bool _IsPrint)
		{
			base.DrawGrid(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, _DecimalEffectiveDigit, _IsPrint);
			DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, _DecimalEffectiveDigit);
		}

		/// <summary>
		/// Draws the visible slots _iStart.._iStart+_iNum-1 with the highest index at the left edge
		/// _X, and adds turning-point price labels and current-rate icons. Colours, fill toggles
		/// and line styles come from m_arrSetting[1], and fonts from m_arrSetting[30]. Fixed
		/// defaults apply when m_arrSetting or its element 0 is null.
		/// </summary>
		public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
		{
			Color upLineColor = Color.FromArgb(255, Color.Red);
			Color upFillColor = Color.FromArgb(255, Color.Red);
			Color downLineColor = Color.FromArgb(255, Color.Blue);
			Color downFillColor = Color.FromArgb(255, Color.Blue);
			Color dojiColor = Color.FromArgb(255, Color.Yellow);
			Color.FromArgb(255, Color.Yellow);
			Color line1Color = Color.FromArgb(255, Color.Orange);
			Color line2Color = Color.FromArgb(255, Color.Orange);
			Color line3Color = Color.FromArgb(255, Color.Green);
			Color auxColor = Color.FromArgb(255, Color.Aqua);
			Color extraColor1 = Color.FromArgb(255, Color.Orange);
			Color extraColor2 = Color.FromArgb(255, Color.Green);
			Color extraColor3 = Color.FromArgb(255, Color.Orange);
			Color peakTextColor = Color.Orange;
			Color bottomTextColor = Color.Green;
			Font peakFont = SystemFonts.DefaultFont;
			Font bottomFont = SystemFonts.DefaultFont;
			// Element 30 holds the detail settings. When it is null, the peak and bottom labels
			// keep the system default font; otherwise they use pixel-sized fonts with the
			// configured sizes.
			cChartDetailSetting detailSetting = (cChartDetailSetting)m_arrSetting[30];
			if (detailSetting != null)
			{
				peakFont = new Font(FontManager.GetInstance().DefaultFont.FontFamily, detailSetting.TurningUpPriceTextSize, FontStyle.Regular, GraphicsUnit.Pixel, 128);
				bottomFont = new Font(FontManager.GetInstance().DefaultFont.FontFamily, detailSetting.TurningDownPriceTextSize, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			}
			bool IsPositive = true;
			bool IsNegative = true;
			DashStyle lineStyle1 = DashStyle.Solid;
			DashStyle lineStyle2 = DashStyle.Solid;
			DashStyle lineStyle3 = DashStyle.Solid;
			int lineWidth1 = 1;
			int lineWidth2 = 1;
			int lineWidth3 = 1;
			int idx = 0;
			if (m_arrSetting != null && m_arrSetting[0] != null)
			{
				idx = 0;
				// Colours are read from element 1 in a fixed order: up line, up fill, down line,
				// down fill, doji, three line colours, aux and three extra colours. Slots 9 and 10
				// are read again below as the peak and bottom label colours.
				upLineColor = (Color)m_arrSetting[1].m_arrColors[idx++];
				upFillColor = (Color)m_arrSetting[1].m_arrColors[idx++];
				// In print mode rising bodies get a transparent fill, so only their outline shows.
				if (IsPrintMode)
				{
					upFillColor = Color.Transparent;
				}
				downLineColor = (Color)m_arrSetting[1].m_arrColors[idx++];
				downFillColor = (Color)m_arrSetting[1].m_arrColors[idx++];
				dojiColor = (Color)m_arrSetting[1].m_arrColors[idx++];
				line1Color = (Color)m_arrSetting[1].m_arrColors[idx++];
				line2Color = (Color)m_arrSetting[1].m_arrColors[idx++];
				line3Color = (Color)m_arrSetting[1].m_arrColors[idx++];
				auxColor = (Color)m_arrSetting[1].m_arrColors[idx++];
				auxColor = Color.FromArgb(255, auxColor);
				extraColor1 = (Color)m_arrSetting[1].m_arrColors[idx++];
				extraColor2 = (Color)m_arrSetting[1].m_arrColors[idx++];
				extraColor3 = (Color)m_arrSetting[1].m_arrColors[idx++];
				idx = 0;
				// IsPositive turns on the fill of rising bodies and IsNegative the fill of falling
				// ones; outlines are drawn either way.
				IsPositive = (bool)m_arrSetting[1].m_arrToggles[idx++];
				IsNegative = (bool)m_arrSetting[1].m_arrToggles[idx++];
				idx++;
				idx = 0;
				lineStyle1 = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[idx++]);
				lineStyle2 = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[idx++]);
				lineStyle3 = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[idx++]);
				MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[idx++]);
				idx = 0;
				// Widths come from the same line-style values: (value + 1) / 3 in integer
				// arithmetic. So 0 and 1 give 0, 2 to 4 give 1, and 5 to 7 give 2.
				lineWidth1 = (((int)m_arrSetting[1].m_arrLineStyle[idx++] + 1) / 3);
				lineWidth2 = (((int)m_arrSetting[1].m_arrLineStyle[idx++] + 1) / 3);
				lineWidth3 = (((int)m_arrSetting[1].m_arrLineStyle[idx++] + 1) / 3);
				idx++;
				peakTextColor = (Color)m_arrSetting[1].m_arrColors[9];
				bottomTextColor = (Color)m_arrSetting[1].m_arrColors[10];
			}
			Pen upPen = new Pen(upLineColor);
			Brush upBrush = new SolidBrush(upFillColor);
			Pen downPen = new Pen(downLineColor);
			Brush downBrush = new SolidBrush(downFillColor);
			Pen dojiPen = new Pen(dojiColor, 1f);
			SolidBrush dojiBrush = new SolidBrush(dojiColor);
			Pen linePen1 = new Pen(line1Color);
			Pen linePen2 = new Pen(line2Color);
			Pen linePen3 = new Pen(line3Color);
			SolidBrush auxBrush = new SolidBrush(auxColor);
			linePen1.Width = lineWidth1;
			linePen2.Width = lineWidth2;
			linePen3.Width = lineWidth3;
			linePen1.DashStyle = lineStyle1;
			linePen2.DashStyle = lineStyle2;
			linePen3.DashStyle = lineStyle3;
			SolidBrush extraBrush1 = new SolidBrush(extraColor1);
			SolidBrush extraBrush2 = new SolidBrush(extraColor2);
			Pen extraPen = new Pen(extraColor3);
			int fixPointNum = GetFixPointNum();
			Font defaultFont = SystemFonts.DefaultFont;
			// When the candle list is longer than the marker lists, the markers are padded at the
			// front with empty values (0.0 and NaN) so endIndex addresses all three lists. The end
			// of DrawOn trims them back to the source length.
			if (m_arrBottom.Count < m_arrChartCalcData.Count)
			{
				int missing = m_arrChartCalcData.Count - m_arrBottom.Count;
				for (int i = 0; i < missing; i++)
				{
					m_arrPeaks.Insert(0, 0.0);
					m_arrBottom.Insert(0, double.NaN);
				}
			}
			int startIndex = _iStart;
			int endIndex = _iStart + _iNum - 1;
			string format = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);
			double[] range = new double[2]
			{
				_Min,
				_Max
			};
			// The position info line is drawn here and again after the candles, so it shows both
			// behind and on top of them.
			if (m_arrOtherChartSetting.IsPositionInfoDisplay)
			{
				drawPositionInforLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, range, _X, _Y, m_arrSetting, false, _DecimalEffectiveDigit);
			}
			drawCurrentPriceLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, range, _X, _Y, m_arrSetting, m_TradeType, _DecimalEffectiveDigit);
			xutil.GetUnit(range[0], range[1]);
			// Each bar gets an equal share of the width, with a body of 80% of it. Example: _Width
			// 500 and _iNum 50 give barWidth 10, bodyWidth 8 and margin 1. For an integer barX,
			// bodyLeft is barX+1 and bodyPixelWidth is 7.
			double barWidth = _Width / (double)_iNum;
			double bodyWidth = _Width / (double)_iNum * 0.8;
			double margin = (barWidth - bodyWidth) / 2.0;
			double barX = _X;
			// The end is clamped to the last slot when the visible range runs past the data.
			if (endIndex >= m_arrChartCalcData.Count)
			{
				endIndex = m_arrChartCalcData.Count - 1;
			}
			// Walks from the highest visible index down, moving one bar to the right per step.
			// Null slots still advance barX, which leaves an empty gap.
			while (endIndex >= startIndex)
			{
				cChartHeikinAshinCalcData haData = (cChartHeikinAshinCalcData)m_arrChartCalcData[endIndex];
				if (haData != null)
				{
					double openValue = haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
					double closeValue = haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
					double openY = _Y + xutil.MapValueToY(range[0], range[1], _Height, haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX], true);
					double highY = _Y + xutil.MapValueToY(range[0], range[1], _Height, haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX], true);
					double lowY = _Y + xutil.MapValueToY(range[0], range[1], _Height, haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX], true);
					double closeY = _Y + xutil.MapValueToY(range[0], range[1], _Height, haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX], true);
					float centerX = (float)(barX + Math.Floor(barWidth / 2.0));
					int barRight = (int)Math.Floor(barX + barWidth);
					int bodyLeft = (int)(centerX - Math.Floor(bodyWidth / 2.0));
					bodyLeft = ((bodyLeft > 0) ? bodyLeft : 1);
					int bodyPixelWidth = barRight - bodyLeft - (int)margin - 1;
					bodyPixelWidth = ((bodyPixelWidth > 0) ? bodyPixelWidth : 1);
					// Y grows downward, so openY < closeY means the open is above the close: a
					// falling candle drawn with the down colours. A wick is drawn from the body
					// edge to the high or low only when it extends past the body.
					if (openY < closeY)
					{
						if (openY > highY)
						{
							_Gd.DrawLine(downPen, centerX, (float)openY, centerX, (float)highY);
						}
						if (closeY < lowY)
						{
							_Gd.DrawLine(downPen, centerX, (float)closeY, centerX, (float)lowY);
						}
						if (IsNegative)
						{
							_Gd.FillRectangle(downBrush, (float)bodyLeft, (float)openY, (float)bodyPixelWidth, (float)(closeY - openY));
						}
						_Gd.DrawRectangles(downPen, new RectangleF[]
						{
							new RectangleF((float)bodyLeft, (float)openY, (float)bodyPixelWidth, (float)(closeY - openY))
						});
					}
					else if (openY > closeY)
					{
						// Rising candle: the close lies above the open, so the body runs from
						// closeY down to openY in the up colours.
						if (openY < lowY)
						{
							_Gd.DrawLine(upPen, centerX, (float)openY, centerX, (float)lowY);
						}
						if (closeY > highY)
						{
							_Gd.DrawLine(upPen, centerX, (float)closeY, centerX, (float)highY);
						}
						if (IsPositive)
						{
							_Gd.FillRectangle(upBrush, (float)bodyLeft, (float)closeY, (float)bodyPixelWidth, (float)(openY - closeY));
						}
						_Gd.DrawRectangles(upPen, new RectangleF[]
						{
							new RectangleF((float)bodyLeft, (float)closeY, (float)bodyPixelWidth, (float)(openY - closeY))
						});
					}
					else if ((openY == closeY && openY == _Y) || (openY == closeY && openY == _Height + _Y))
					{
						// Open and close land on the same Y at the top or bottom edge of the plot.
						// Here the values decide the colour instead, and the body has zero height.
						if (openValue < closeValue)
						{
							if (openY < lowY)
							{
								_Gd.DrawLine(upPen, centerX, (float)openY, centerX, (float)lowY);
							}
							if (closeY > highY)
							{
								_Gd.DrawLine(upPen, centerX, (float)closeY, centerX, (float)highY);
							}
							if (IsPositive)
							{
								_Gd.FillRectangle(upBrush, (float)bodyLeft, (float)closeY, (float)bodyPixelWidth, (float)(openY - closeY));
							}
							_Gd.DrawRectangles(upPen, new RectangleF[]
							{
								new RectangleF((float)bodyLeft, (float)closeY, (float)bodyPixelWidth, (float)(openY - closeY))
							});
						}
						else
						{
							if (openY > highY)
							{
								_Gd.DrawLine(downPen, centerX, (float)openY, centerX, (float)highY);
							}
							if (closeY < lowY)
							{
								_Gd.DrawLine(downPen, centerX, (float)closeY, centerX, (float)lowY);
							}
							if (IsNegative)
							{
								_Gd.FillRectangle(downBrush, (float)bodyLeft, (float)openY, (float)bodyPixelWidth, (float)(closeY - openY));
							}
							_Gd.DrawRectangles(downPen, new RectangleF[]
							{
								new RectangleF((float)bodyLeft, (float)openY, (float)bodyPixelWidth, (float)(closeY - openY))
							});
						}
					}
					else
					{
						// Any other case where open and close share a Y is a doji: a horizontal
						// stroke of bodyWidth at the open, plus one line to the low and one to the
						// high.
						_Gd.DrawLine(dojiPen, (float)bodyLeft, (float)openY, (float)((double)bodyLeft + bodyWidth), (float)openY);
						_Gd.DrawLine(dojiPen, centerX, (float)openY, centerX, (float)lowY);
						_Gd.DrawLine(dojiPen, centerX, (float)openY, centerX, (float)highY);
					}
					CalculatePositionMagnet(barX, barWidth, _Y, range, _Height, haData);
					if (m_arrOtherChartSetting.IsPriceAtTurningPointDisplay)
					{
						string text = "";
						// Labels are clipped to the plot area and drawn only when the price lies
						// within _Min.._Max. The peak label sits one font size above the high and
						// the bottom label at the low. Both are shifted left by a quarter of the
						// font size per character to roughly centre them on the body.
						_Gd.SetClip(new RectangleF((float)_X, (float)_Y, (float)_Width, (float)_Height));
						text = string.Format(format, haData.m_arrValue[1]);
						if (endIndex < m_arrPeaks.Count && m_arrPeaks[endIndex] != 0.0)
						{
							text = string.Format(format, m_arrPeaks[endIndex]);
							if (m_arrPeaks[endIndex] >= _Min && m_arrPeaks[endIndex] <= _Max)
							{
								_Gd.DrawString(text, peakFont, new SolidBrush(peakTextColor), (float)(bodyLeft + bodyPixelWidth / 2 - text.Length * (peakFont.Size / 4f)), (float)(highY - (double)peakFont.Size));
							}
						}
						text = string.Format(format, haData.m_arrValue[2]);
						if (endIndex < m_arrBottom.Count && !double.IsNaN(m_arrBottom[endIndex]))
						{
							text = string.Format(format, m_arrBottom[endIndex]);
							if (m_arrBottom[endIndex] >= _Min && m_arrBottom[endIndex] <= _Max)
							{
								_Gd.DrawString(text, bottomFont, new SolidBrush(bottomTextColor), (float)(bodyLeft + bodyPixelWidth / 2 - text.Length * (bottomFont.Size / 4f)), (float)lowY);
							}
						}
						_Gd.ResetClip();
					}
				}
				barX += barWidth;
				endIndex--;
			}
			// The header line is left out in print mode.
			if (!IsPrintMode)
			{
				drawHeaderText(_Gd, null, null, _AllWidth, _Y, _DecimalEffectiveDigit);
			}
			if (m_arrOtherChartSetting.IsPositionInfoDisplay)
			{
				drawPositionInforLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, range, _X, _Y, m_arrSetting, false, _DecimalEffectiveDigit);
			}
			// With current rate type 3, two icons are drawn for the latest candle (m_ValidID).
			// Trade types 0, 2 and 5 get ask then bid, and types 1, 3 and 6 get bid then ask; any
			// other type draws nothing. The ask icon uses the up line colour and the bid icon the
			// down line colour.
			if (m_arrOtherChartSetting.IsCurrentRateDisplay && m_arrOtherChartSetting.CurrentRateType == 3 && detailSetting != null)
			{
				int iconIndex = 0;
				cChartHeikinAshinCalcData currentData = (cChartHeikinAshinCalcData)m_arrChartCalcData[m_ValidID];
				// detailSetting comes from m_arrSetting[30]; the icons are drawn only when it is set.
				Font rateFont = new Font(FontManager.GetInstance().DefaultFont.FontFamily, detailSetting.CurrentRateTextSize, GraphicsUnit.Pixel);
				Color currentPriceTextColor = detailSetting.CurrentRateTextColor;
				do
				{
					switch (m_TradeType)
					{
					case 0:
					case 2:
					case 5:
						if (iconIndex == 0)
						{
							BasicChart.ChartUtils.DrawAskIcon(currentData, _Gd, _AllWidth, range, _Width, _Height, _X, _Y, rateFont.Size, _DecimalEffectiveDigit, (float)bodyWidth, upLineColor, currentPriceTextColor);
						}
						else
						{
							BasicChart.ChartUtils.DrawBidIcon(currentData, _Gd, _AllWidth, range, _Width, _Height, _X, _Y, rateFont.Size, _DecimalEffectiveDigit, (float)bodyWidth, downLineColor, currentPriceTextColor);
						}
						break;
					case 1:
					case 3:
					case 6:
						if (iconIndex == 0)
						{
							BasicChart.ChartUtils.DrawBidIcon(currentData, _Gd, _AllWidth, range, _Width, _Height, _X, _Y, rateFont.Size, _DecimalEffectiveDigit, (float)bodyWidth, downLineColor, currentPriceTextColor);
						}
						else
						{
							BasicChart.ChartUtils.DrawAskIcon(currentData, _Gd, _AllWidth, range, _Width, _Height, _X, _Y, rateFont.Size, _DecimalEffectiveDigit, (float)bodyWidth, upLineColor, currentPriceTextColor);
						}
						break;
					}
					iconIndex++;
				}
				while (iconIndex < 2);
			}
			// Removes the front padding added before drawing, so the marker lists match the source
			// length again for the next Calc or draw.
			if (m_arrBottom.Count > m_arrOrgData.Count)
			{
				int extra = m_arrBottom.Count - m_arrOrgData.Count;
				for (int j = 0; j < extra; j++)
				{
					m_arrPeaks.RemoveAt(0);
					m_arrBottom.RemoveAt(0);
				}
			}
		}

		/// <summary>
		/// Writes the open, high, low and close of the latest candle into a localized header line
		/// at x 0, one pixel below m_HeaderTextPointF.Y. Nothing is drawn unless that Y is
		/// positive. While the cross line is shown, m_StdValue1-4 are left unchanged, so the header
		/// keeps whatever values were last set.
		/// </summary>
		public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
		{
			// Element 30 of m_arrSetting must be set here. The font is one point smaller than the
			// configured technical text size.
			Font font = new Font(FontManager.GetInstance().DefaultFont.FontFamily, ((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f);
			if (!m_bIsShowCrossLine)
			{
				// An empty list or a null latest slot sets all four values to NaN, which the check
				// below turns into dashes.
				if (m_arrChartCalcData.Count < 1 || m_arrChartCalcData[m_ValidID] == null)
				{
					m_StdValue1 = (m_StdValue2 = (m_StdValue3 = (m_StdValue4 = double.NaN)));
				}
				else
				{
					cChartHeikinAshinCalcData haData = m_arrChartCalcData[m_ValidID] as cChartHeikinAshinCalcData;
					m_StdValue1 = haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
					m_StdValue2 = haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
					m_StdValue3 = haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
					m_StdValue4 = haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
				}
			}
			System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
			// The five resource strings, joined with spaces, serve as the format string for the
			// four formatted values.
			string headerFormat = resourceManager.GetString("STR_ID2653", m_CultureInfo) + "  " + resourceManager.GetString("STR_ID2478", m_CultureInfo) + "  " + resourceManager.GetString("STR_ID2481", m_CultureInfo) + " " + resourceManager.GetString("STR_ID2514", m_CultureInfo) + "  " + resourceManager.GetString("STR_ID2518", m_CultureInfo) + "  ";
			// Values are shown with one decimal more than the chart's effective digit count.
			string format = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit + 1);
			string text = string.Format(headerFormat, new object[]
			{
				string.Format(format, m_StdValue1),
				string.Format(format, m_StdValue2),
				string.Format(format, m_StdValue3),
				string.Format(format, m_StdValue4)
			});
			// Only the first value is checked; it is NaN exactly when the NaN branch above set all
			// four.
			if (double.IsNaN(m_StdValue1))
			{
				text = string.Format(headerFormat, new object[]
				{
					"-----",
					"-----",
					"-----",
					"-----"
				});
			}
			if (m_HeaderTextPointF.Y > 0f)
			{
				_Gd.DrawString(text, font, new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 0f, m_HeaderTextPointF.Y + 1f);
			}
		}
	}
}
