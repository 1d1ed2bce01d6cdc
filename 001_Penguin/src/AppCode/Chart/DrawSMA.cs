/*
 * Computes eight simple moving averages over the rows of m_arrOrgData, stores them per row in
 * SMAData, and draws them as price lines with a header of current values. Calc overwrites
 * _PeriodTerm and _ShiftTerm from the setting's parameters, runs CalcSMA once per period, and
 * builds m_arrChartCalcData index-aligned with m_arrOrgData. DrawOn, CalculateDataAtX and
 * drawHeaderText all read that list, so Calc has to run first. CalculateDataAtX and drawHeaderText
 * write m_StdValue1-3 and m_StdLetterTermValues, which drawHeaderText then prints. Line j
 * everywhere uses period j, shift j, toggle j, colour j and value column 12+j.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using Penguin.Languages;

using ChartHitTest = Penguin.AppCode.CommonUtility;
namespace Penguin.AppCode.Chart
{
	/// <summary>
	/// One chart row: the twelve price columns copied from the source row plus the eight
	/// moving-average values.
	/// </summary>
	public class SMAData : cChartCalcData
	{
		/// <summary>
		/// Twenty slots: twelve price columns (0-11) followed by the eight averages (12-19).
		/// </summary>
		public static int SMADATA_MAX_RANGE_VALUE = 20;

		/// <summary>
		/// Starting at -1 makes BIDOPEN 0, so bid OHLC are 0-3, ask OHLC 4-7, average OHLC 8-11,
		/// and SHORT, MID, LONG are 12, 13, 14.
		/// </summary>
		public static int SMADATA_DATETIME_INDEX = -1;
		public static int SMADATA_BIDOPEN_INDEX = SMADATA_DATETIME_INDEX + 1;
		public static int SMADATA_BIDHIGHT_INDEX = SMADATA_BIDOPEN_INDEX + 1;
		public static int SMADATA_BIDLOW_INDEX = SMADATA_BIDHIGHT_INDEX + 1;
		public static int SMADATA_BIDCLOSE_INDEX = SMADATA_BIDLOW_INDEX + 1;
		public static int SMADATA_ASKOPEN_INDEX = SMADATA_BIDCLOSE_INDEX + 1;
		public static int SMADATA_ASKHIGHT_INDEX = SMADATA_ASKOPEN_INDEX + 1;
		public static int SMADATA_ASKLOW_INDEX = SMADATA_ASKHIGHT_INDEX + 1;
		public static int SMADATA_ASKCLOSE_INDEX = SMADATA_ASKLOW_INDEX + 1;
		public static int SMADATA_AVERAGE_OPEN_INDEX = SMADATA_ASKCLOSE_INDEX + 1;
		public static int SMADATA_AVERAGE_HIGH_INDEX = SMADATA_AVERAGE_OPEN_INDEX + 1;
		public static int SMADATA_AVERAGE_LOW_INDEX = SMADATA_AVERAGE_HIGH_INDEX + 1;
		public static int SMADATA_AVERAGE_CLOSE_INDEX = SMADATA_AVERAGE_LOW_INDEX + 1;

		public static int SMADATA_SHORT_POINTS_INDEX = SMADATA_AVERAGE_CLOSE_INDEX + 1;
		public static int SMADATA_MID_POINTS_INDEX = SMADATA_SHORT_POINTS_INDEX + 1;
		public static int SMADATA_LONG_POINTS_INDEX = SMADATA_MID_POINTS_INDEX + 1;
		/// <summary>
		/// The five lettered averages take columns 15 to 19, right after the three main lines.
		/// </summary>
		public static int SMADATA_TERMA_POINTS_INDEX = (SMADATA_LONG_POINTS_INDEX + 1);
		public static int SMADATA_TERMB_POINTS_INDEX = (SMADATA_LONG_POINTS_INDEX + 2);
		public static int SMADATA_TERMC_POINTS_INDEX = (SMADATA_LONG_POINTS_INDEX + 3);
		public static int SMADATA_TERMD_POINTS_INDEX = (SMADATA_LONG_POINTS_INDEX + 4);
		public static int SMADATA_TERME_POINTS_INDEX = (SMADATA_LONG_POINTS_INDEX + 5);
		public SMAData()
			: base()
		{
			m_arrValue = new double[SMADATA_MAX_RANGE_VALUE];
		}
		/// <summary>
		/// A toggled-on NaN value never wins a comparison once min holds a number. If every toggled
		/// value is NaN, or no line is on, both bounds come back NaN.
		/// </summary>
		public override double[] GetValueMinMax(cChartSetting chartSettings)
		{
			double[] SMAValue = {m_arrValue[SMADATA_SHORT_POINTS_INDEX],m_arrValue[SMADATA_MID_POINTS_INDEX],m_arrValue[SMADATA_LONG_POINTS_INDEX],m_arrValue[SMADATA_TERMA_POINTS_INDEX],
			m_arrValue[SMADATA_TERMB_POINTS_INDEX],m_arrValue[SMADATA_TERMC_POINTS_INDEX],m_arrValue[SMADATA_TERMD_POINTS_INDEX],m_arrValue[SMADATA_TERME_POINTS_INDEX]};
			double min = double.NaN;
			double max = double.NaN;

			ArrayList arrToggles = chartSettings.m_arrToggles;
			for (int i = 0; i < SMAValue.Length; i++)
			{
				// Toggle i must line up with SMAValue[i], so m_arrToggles needs at least eight
				// entries in the same order as the periods. min and max start from the first value
				// of a line that is toggled on.
				if ((bool)arrToggles[i])
				{
					if (double.IsNaN(min) || min > SMAValue[i]) min = SMAValue[i];
					if (double.IsNaN(max) || max < SMAValue[i]) max = SMAValue[i];
				}
			}
			return new double[] { min, max };
		}
	}

	public class SMACalc : cChartCalc
	{
		/// <summary>
		/// Default periods in bars, one per line; Calc replaces them whenever a setting is present.
		/// </summary>
		int[] _PeriodTerm = { 5, 13, 21, 75, 200, 3, 7, 25 };
		/// <summary>
		/// Number of rows each line is shifted when drawn and read; 0 means no shift.
		/// </summary>
		int[] _ShiftTerm = { 0, 0, 0, 0, 0, 3, 5, 5 };
		/// <summary>
		/// Chooses the averaged price column in CalcSMA: 1 open, 2 high, 3 low, anything else
		/// close. It is read only once, in the constructor.
		/// </summary>
		private int usageRage;

		public SMACalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval) : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
		{
			if (_Setting != null)
			{
				m_Setting = _Setting;
			}
			usageRage = ((cCharttdSettingSimple)(object)_Setting).UsageRate;
		}

		public override bool Calc()
		{
			if (m_arrOrgData.Count > 0)
			{
				if (m_Setting != null)
				{
					// m_arrParams must hold at least sixteen numbers: the eight periods first,
					// then the eight shifts. The values are truncated to int.
					double[] para = new double[m_Setting.m_arrParams.Count];
					m_Setting.m_arrParams.CopyTo(para);

					for (int i = 0; i < _PeriodTerm.Length; i++)
					{
						_PeriodTerm[i] = (int)para[i];
					}
					for (int i = 0; i < _ShiftTerm.Length; i++)
					{
						_ShiftTerm[i] = (int)para[i + _PeriodTerm.Length];
					}
				}
				// Each result array has one entry per source row, so _arrResult[j][i] is line j's
				// value for row i.
				double[][] _arrResult = new double[_PeriodTerm.Length][];
				for (int i = 0; i < _PeriodTerm.Length; i++)
				{
					_arrResult[i] = CalcSMA(_PeriodTerm[i], 0, m_arrOrgData.Count);
				}
				m_arrChartCalcData = new ArrayList();
				for (int i = 0; i < m_arrOrgData.Count; i++)
				{
					SMAData smaData = new SMAData();
					cChartData cData = (cChartData)m_arrOrgData[i];
					// Null source rows stay as null entries, which keeps indices aligned with
					// m_arrOrgData. Later readers check for null.
					if (cData == null)
					{
						m_arrChartCalcData.Add(null);
						continue;
					}
					smaData.m_Date = cData.m_Date;
					// Copies columns 0 to 11 (bid, ask and average OHLC) unchanged.
					for (int j = SMAData.SMADATA_BIDOPEN_INDEX; j < SMAData.SMADATA_SHORT_POINTS_INDEX; j++)
					{
						smaData.m_arrValue[j] = cData.m_arrValue[j];
					}
					// Puts line j into column 12+j, the same order that GetValueMinMax and the
					// drawing code read.
					int k = SMAData.SMADATA_SHORT_POINTS_INDEX;
					for (int j = 0; j < _arrResult.Length; j++)
					{
						smaData.m_arrValue[k] = _arrResult[j][i];
						k++;
					}
					m_arrChartCalcData.Add(smaData);
				}
			}
			// Returns true even when there is no data; in that case m_arrChartCalcData is left as
			// it was.
			return true;
		}

		/// <summary>
		/// Returns one value per row. The value for row i averages the chosen column over rows
		/// i+start to i+start+period-1. DrawOn draws higher indices further left, so this window
		/// covers row i and the period-1 rows before it in time.
		/// </summary>
		private double[] CalcSMA(int period, int start, int count)
		{
			double[] _arrSMA = new double[count];
			double min = double.MaxValue;
			double max = double.MinValue;
			for (int i = 0; i < count; i++)
			{
				// Once the window would run past the data, this row and all later ones are NaN.
				// Example: 10 rows and period 5 give values for i = 0 to 5 and NaN for i = 6 to 9.
				if (i + start + period > m_arrOrgData.Count)
				{
					for (; i < count; i++)
					{
						_arrSMA[i] = double.NaN;
					}
					break;
				}
				// A null row has no value of its own, even if its neighbours exist.
				if (m_arrOrgData[i + start] == null)
                {
					_arrSMA[i] = double.NaN;
                }
                else
                {
					double _SMA = 0;
					double cnt = 0;
					// Null rows inside the window are skipped, and cnt counts only the rows that
					// were added. So the result is the mean of the rows present, not a division by
					// the full period.
					for (int j = i + start; j < i + start + period; j++)
					{
						cChartData cData = (cChartData)m_arrOrgData[j];
						if (cData != null)
						{
							if (usageRage == 1)
							{
								_SMA += cData.m_arrValue[SMAData.SMADATA_AVERAGE_OPEN_INDEX];
							}
							else if (usageRage == 2)
							{
								_SMA += cData.m_arrValue[SMAData.SMADATA_AVERAGE_HIGH_INDEX];
							}
							else if (usageRage == 3)
							{
								_SMA += cData.m_arrValue[SMAData.SMADATA_AVERAGE_LOW_INDEX];
							}
							else
							{
								_SMA += cData.m_arrValue[SMAData.SMADATA_AVERAGE_CLOSE_INDEX];
							}
							cnt++;
						}
					}
					// Row i itself is non-null, so cnt is at least 1 for a positive period. A
					// period of 0 gives 0/0, which is NaN.
					_SMA = _SMA / cnt;
					_arrSMA[i] = _SMA;
					if (min > _arrSMA[i]) min = _arrSMA[i];
					if (max < _arrSMA[i]) max = _arrSMA[i];
				}
			}
			return _arrSMA;
		}

		/// <summary>
		/// Fills the current-value fields for the bar under horizontal position _X. It maps _X to a
		/// bar slot and adds each line's shift. It uses the same leftmost-is-highest-index layout
		/// as DrawOn.
		/// </summary>
		public void CalculateDataAtX(double _X, double _Width, int _iStart, int _iNum)
		{
			// When the computed list has more rows than the source by more than _iNum -
			// NUMBER_DISPLAY_CANDLE, the start moves forward by that excess. Right after Calc the
			// two counts are equal and nothing moves.
			if (_iNum - ChartConst.NUMBER_DISPLAY_CANDLE < m_arrChartCalcData.Count - m_arrOrgData.Count && m_arrOrgData.Count > _iNum)
			{
				_iStart += (m_arrChartCalcData.Count - m_arrOrgData.Count) - ((_iNum - ChartConst.NUMBER_DISPLAY_CANDLE));
			}

			int checkIStart = _iStart;
			int target;
			// target is the 1-based slot counted from the left. Example: _Width 500 and _iNum 50
			// give _Border 10, so _X 25 is slot 3. With _iStart 0 and no shift, that reads row 0 +
			// (50 - 3) = 47. Slot 1 maps to row 49 and slot 50 to row 0.
			double _Border = (double)_Width / _iNum;
			target = (int)Math.Ceiling(_X / _Border);
			// When there are fewer rows than slots, the row count replaces _iNum in the mapping,
			// matching how DrawOn starts at the last row.
			if (m_arrChartCalcData.Count >= _iNum)
			{
				for (int i = 0; i < _ShiftTerm.Length; i++)
				{
					int _paramShiftTerm = _ShiftTerm[i];
					int _TargetIdx = checkIStart + (_iNum - target) + _paramShiftTerm;
					if (_TargetIdx >= 0 && _TargetIdx < m_arrChartCalcData.Count)
					{
						if (m_arrChartCalcData[_TargetIdx] != null)
						{
							if (i == 0)
							{
								this.m_StdValue1 = ((SMAData)m_arrChartCalcData[_TargetIdx]).m_arrValue[SMAData.SMADATA_SHORT_POINTS_INDEX];
							}
							else if (i == 1)
							{
								this.m_StdValue2 = ((SMAData)m_arrChartCalcData[_TargetIdx]).m_arrValue[SMAData.SMADATA_MID_POINTS_INDEX];
							}
							else if (i == 2)
							{
								this.m_StdValue3 = ((SMAData)m_arrChartCalcData[_TargetIdx]).m_arrValue[SMAData.SMADATA_LONG_POINTS_INDEX];
							}
							else
							{
								// Each lettered pass rewrites entries from i-3 to the end. Slot j
								// is therefore last written on pass i = j+3 and ends with the
								// value at term j+3's own shift.
								for (int j = i - 3; j < this.m_StdLetterTermValues.Length; j++)
								{
									this.m_StdLetterTermValues[j] = ((SMAData)m_arrChartCalcData[_TargetIdx]).m_arrValue[SMAData.SMADATA_LONG_POINTS_INDEX + j + 1];
								}
							}
						}
						else
                        {
							if (i == 0)
							{
								this.m_StdValue1 = double.NaN;
							}
							else if (i == 1)
							{
								this.m_StdValue2 = double.NaN;
							}
							else if (i == 2)
							{
								this.m_StdValue3 = double.NaN;
							}
							else
							{
								for (int j = i - 3; j < this.m_StdLetterTermValues.Length; j++)
								{
									this.m_StdLetterTermValues[j] = double.NaN;
								}
							}
						}
					}
					else
					{
						// A shifted index outside the list gives NaN, and the header shows it as
						// blank.
						if (i == 0)
						{
							this.m_StdValue1 = double.NaN;
						}
						else if (i == 1)
						{
							this.m_StdValue2 = double.NaN;
						}
						else if (i == 2)
						{
							this.m_StdValue3 = double.NaN;
						}
						else
						{
							for (int j = i - 3; j < this.m_StdLetterTermValues.Length; j++)
							{
								this.m_StdLetterTermValues[j] = double.NaN;
							}
						}
					}
				}
			}
			else
			{
				for (int i = 0; i < _ShiftTerm.Length; i++)
				{
					int _paramShiftTerm = _ShiftTerm[i];
					// Same mapping as above, but counted from the number of rows present instead
					// of _iNum.
					int _TargetIdx = checkIStart + (m_arrChartCalcData.Count - target) + _paramShiftTerm;
					if (_TargetIdx >= 0 && _TargetIdx < m_arrChartCalcData.Count)
					{
						if (m_arrChartCalcData[_TargetIdx] != null)
                        {
							if (i == 0)
							{
								this.m_StdValue1 = ((SMAData)m_arrChartCalcData[_TargetIdx]).m_arrValue[SMAData.SMADATA_SHORT_POINTS_INDEX];
							}
							else if (i == 1)
							{
								this.m_StdValue2 = ((SMAData)m_arrChartCalcData[_TargetIdx]).m_arrValue[SMAData.SMADATA_MID_POINTS_INDEX];
							}
							else if (i == 2)
							{
								this.m_StdValue3 = ((SMAData)m_arrChartCalcData[_TargetIdx]).m_arrValue[SMAData.SMADATA_LONG_POINTS_INDEX];
							}
							else
							{
								for (int j = i - 3; j < this.m_StdLetterTermValues.Length; j++)
								{
									this.m_StdLetterTermValues[j] = ((SMAData)m_arrChartCalcData[_TargetIdx]).m_arrValue[SMAData.SMADATA_LONG_POINTS_INDEX + j + 1];
								}
							}
						}
						else
                        {
							if (i == 0)
							{
								this.m_StdValue1 = double.NaN;
							}
							else if (i == 1)
							{
								this.m_StdValue2 = double.NaN;
							}
							else if (i == 2)
							{
								this.m_StdValue3 = double.NaN;
							}
							else
							{
								for (int j = i - 3; j < this.m_StdLetterTermValues.Length; j++)
								{
									this.m_StdLetterTermValues[j] = double.NaN;
								}
							}
						}
					}
					else
					{
						if (i == 0)
						{
							this.m_StdValue1 = double.NaN;
						}
						else if (i == 1)
						{
							this.m_StdValue2 = double.NaN;
						}
						else if (i == 2)
						{
							this.m_StdValue3 = double.NaN;
						}
						else
						{
							for (int j = i - 3; j < this.m_StdLetterTermValues.Length; j++)
							{
								this.m_StdLetterTermValues[j] = double.NaN;
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Builds one point array per line across the visible bars, hit-tests the mouse against the
		/// enabled segments, then draws the lines and the header. Anti-aliasing is on only for the
		/// duration of this call.
		/// </summary>
		public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double min, double max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
		{
			_Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			ArrayList arrToggles = m_Setting.m_arrToggles;
			this.isOnMouseMove = false;
			double[] bounds = new double[] { min, max };

			// _Border is the width of one bar. _MX starts at the centre of the leftmost bar and
			// moves right one bar per row.
			double _Border = (double)_Width / _iNum;
			double _MX = _X + _Border / 2;
			double _MClose1;
			PointF p1;

			SMAData smaData = null;
			// Every slot starts as NaN, so bars with no data produce no point.
			PointF[][] _arrRenderPoits = new PointF[_PeriodTerm.Length][];
			int i;
			for (i = 0; i < _PeriodTerm.Length; i++)
			{
				_arrRenderPoits[i] = new PointF[_iNum];
				for (int k = 0; k < _iNum; k++)
				{
					_arrRenderPoits[i][k] = new PointF(float.NaN, float.NaN);
				}
			}
			// Walks from the highest visible index down to _iStart, left to right on screen.
			// index2 is the array slot, so slot _iNum-1 is the leftmost point.
			i = _iStart + _iNum <= m_arrChartCalcData.Count ? _iStart + _iNum - 1 : _iStart + m_arrChartCalcData.Count - 1;
			int index2 = i - _iStart;
			while (i >= _iStart)
			{
				// Happens when _iStart + _iNum exceeds the row count and _iStart > 0. Example: 100
				// rows, _iStart 10 and _iNum 100 give i 109, clamped to 99 with slot 89. _MX is
				// not advanced here.
				if (i > m_arrChartCalcData.Count - 1)
				{
					i = m_arrChartCalcData.Count - 1;
					index2 = i - _iStart;
					continue;
				}

				smaData = null;
				// Line j reads column 12+j, so this advances with j even when a point is skipped.
				int chartPoint = SMAData.SMADATA_SHORT_POINTS_INDEX;
				for (int j = 0; j < _PeriodTerm.Length; j++)
				{
					// A shift reads the value from a later row, so the line appears moved to the
					// left by that many bars. Rows outside the data leave the point NaN, so it is not
					// drawn.
					int _currntIdx = i + _ShiftTerm[j];
					if (_currntIdx < this.m_arrChartCalcData.Count && _currntIdx >= 0)
					{
						smaData = (SMAData)m_arrChartCalcData[i + _ShiftTerm[j]];
						if (smaData != null)
						{
							// Maps the value between the min and max bounds onto the panel height,
							// offset by the panel top _Y.
							_MClose1 = _Y + xutil.MapValueToY(bounds[0], bounds[1], _Height, smaData.m_arrValue[chartPoint], true);
							p1 = new PointF((float)_MX, (float)_MClose1);
							_arrRenderPoits[j][index2] = p1;
							// The neighbour in slot index2+1 is the point just to the left,
							// already placed. The first row is skipped because it has no left
							// neighbour. Only lines that are toggled on can set isOnMouseMove.
							if (i < _iStart + _iNum - 1 && ((bool)arrToggles[j]))
							{
								if (ChartHitTest.IsOnLine(_arrRenderPoits[j][index2 + 1], _arrRenderPoits[j][index2], this.pMousePoint))
								{
									this.isOnMouseMove = true;
								}
							}
						}
						else
						{
							_arrRenderPoits[j][index2] = new PointF(float.NaN, float.NaN);
						}
					}
					chartPoint++;
				}
				_MX += _Border;
				i--;
				index2--;
			}
			ArrayList arrPoints = new ArrayList();
			for (i = 0; i < _PeriodTerm.Length; i++)
			{
				arrPoints.Add(_arrRenderPoits[i]);
			}
			// Header text is drawn after the lines, so it sits on top of them.
			drawLines(_Gd, m_Setting, arrPoints);
			drawHeaderText(_Gd, m_Setting, arrPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
			_Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
		}

		/// <summary>
		/// Draws each point array with a pen taken from the setting. When the setting is null it
		/// uses a fixed three-colour palette indexed by line number.
		/// </summary>
		private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
		{
			if (_setting == null)
			{
				Color[] colors = { Color.Red, Color.Yellow, Color.Green };
				for (int i = 0; i < _arrayPoints.Count; i++)
				{
					_Gd.DrawLines(new Pen(new SolidBrush(colors[i])), (PointF[])_arrayPoints[i]);
				}
			}
			else
			{
				ArrayList arrToggles = _setting.m_arrToggles;
				ArrayList arrParams = _setting.m_arrParams;
				ArrayList arrColors = _setting.m_arrColors;
				ArrayList arrLineStyle = _setting.m_arrLineStyle;
				ArrayList arrLineWidth = _setting.m_arrLineWidth;
				for (int i = 0; i < _arrayPoints.Count; i++)
				{
					Pen pen = new Pen(new SolidBrush(Color.Black));
					if ((bool)arrToggles[i])
					{
						PointF[] points = (PointF[])_arrayPoints[i];
						// Only RGB is copied, so the line is drawn opaque whatever alpha the
						// setting holds.
						pen.Color = Color.FromArgb(((Color)arrColors[i]).R, ((Color)arrColors[i]).G, ((Color)arrColors[i]).B);
						// Styles 0-2 are solid, dash and dash-dot at the configured width. Styles
						// 3-5 are the same patterns at width 2. Any other code leaves a solid pen
						// of default width 1.
						switch ((int)arrLineStyle[i])
						{
							case 0:
								pen.Width = (int)arrLineWidth[i];
								break;
							case 1:
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
								pen.Width = (int)arrLineWidth[i];
								break;
							case 2:
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
								pen.Width = (int)arrLineWidth[i];
								break;
							case 3:
								pen.Width = 2;
								break;
							case 4:
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
								pen.Width = 2;
								break;
							case 5:
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
								pen.Width = 2;
								break;
						}
						// The point arrays can contain NaN slots for bars without a value.
						drawLineWithoutNaNValue(_Gd, pen, points);
					}
				}
			}
		}

		/// <summary>
		/// Sets isOnHeaderMouseMove when pMousePoint falls inside a fixed box at the start of the
		/// header row.
		/// </summary>
		public override void OnMouseMove(float x, float y)
		{
			base.OnMouseMove(x, y);
			this.isOnHeaderMouseMove = false;
			Font font_Small;
			// m_arrSetting[30] is used as the detail setting. A text size of 17 gives bold, and
			// the pixel size is (size-1)*1.3333334, so 17 gives about 21.3 px.
			if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17)
			{
				font_Small = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
			}
			else
			{
				font_Small = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
			}
			ResourceManager res = new ResourceManager(typeof(HRSFX032000CSV));

			string[] strHeaderTexts = new string[]
				{
					res.GetString("FOHTSFX032001", m_CultureInfo) + ChartConst.TECHNICAL_STAN_MA,
					res.GetString("FOHTSFX032033", m_CultureInfo) + ChartConst.TECHNICAL_SYMBOLMAPlus,
					res.GetString("FOHTSFX032034", m_CultureInfo) + ChartConst.TECHNICAL_SYMBOLMAPlus,
					res.GetString("FOHTSFX032035", m_CultureInfo) + ChartConst.TECHNICAL_SYMBOLMAPlus,
					res.GetString("FOHTSFX032036", m_CultureInfo) + ChartConst.TECHNICAL_SYMBOLMAPlus,
					res.GetString("FOHTSFX032037", m_CultureInfo) + ChartConst.TECHNICAL_SYMBOLMAPlus,
					res.GetString("FOHTSFX032038", m_CultureInfo) + ChartConst.TECHNICAL_SYMBOLMAPlus,
					res.GetString("FOHTSFX032039", m_CultureInfo) + ChartConst.TECHNICAL_SYMBOLMAPlus,
					res.GetString("FOHTSFX032040", m_CultureInfo) + ChartConst.TECHNICAL_SYMBOLMAPlus
				};

			SizeF _size;
			// The box is a fixed size rather than the measured title. After the int cast it covers
			// x 0 to 89 and 15 px down from the header row.
			_size = new SizeF(89.609375f, 15);
			Rectangle rect = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)_size.Width, (int)_size.Height);
			if (rect.Contains(new Point((int)this.pMousePoint.X, (int)this.pMousePoint.Y)))
			{
				this.isOnHeaderMouseMove = true;
			}
		}

		/// <summary>
		/// Prints an underlined title, then one coloured "period, shift, value" entry per enabled
		/// line. Each entry is placed right after the previous one using its measured width.
		/// </summary>
		public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
		{
			Font font_Small = null;
			if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17)
			{
				font_Small = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
			}
			else
			{
				font_Small = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
			}
			if (!m_bIsShowCrossLine)
			{
				// With no crosshair, the header shows the values at m_ValidID. The first three
				// reads check the shift bound but not a null row, unlike the lettered terms
				// below.
				if (m_arrChartCalcData[m_ValidID] != null)
				{
					this.m_StdValue1 = m_ValidID + _ShiftTerm[0] < m_arrChartCalcData.Count ? ((SMAData)m_arrChartCalcData[m_ValidID + _ShiftTerm[0]]).m_arrValue[SMAData.SMADATA_SHORT_POINTS_INDEX] : double.NaN;
					this.m_StdValue2 = m_ValidID + _ShiftTerm[1] < m_arrChartCalcData.Count ? ((SMAData)m_arrChartCalcData[m_ValidID + _ShiftTerm[1]]).m_arrValue[SMAData.SMADATA_MID_POINTS_INDEX] : double.NaN;
					this.m_StdValue3 = m_ValidID + _ShiftTerm[2] < m_arrChartCalcData.Count ? ((SMAData)m_arrChartCalcData[m_ValidID + _ShiftTerm[2]]).m_arrValue[SMAData.SMADATA_LONG_POINTS_INDEX] : double.NaN;
					for (int j = 0; j < this.m_StdLetterTermValues.Length; j++)
					{
						if (m_ValidID + _ShiftTerm[3 + j] < m_arrChartCalcData.Count)
						{
							if ((SMAData)m_arrChartCalcData[m_ValidID + _ShiftTerm[3 + j]] != null)
							{
								this.m_StdLetterTermValues[j] = ((SMAData)m_arrChartCalcData[m_ValidID + _ShiftTerm[3 + j]]).m_arrValue[SMAData.SMADATA_LONG_POINTS_INDEX + j + 1];
							}
							else
							{
								this.m_StdLetterTermValues[j] = double.NaN;
							}
						}
						else
						{
							this.m_StdLetterTermValues[j] = double.NaN;
						}
					}
				}
			}

			ResourceManager res = new ResourceManager(typeof(HRSFX032000CSV));
			string[] strHeaderTexts = new string[]
				{
					res.GetString("FOHTSFX032051",m_CultureInfo)+ChartConst.TECHNICAL_SYMBOLASKCanWrite,
					res.GetString("FOHTSFX032004",m_CultureInfo)+ChartConst.TECHNICAL_STAN_TE,
					res.GetString("FOHTSFX032015",m_CultureInfo)+ChartConst.TECHNICAL_STAN_TE,
					res.GetString("FOHTSFX032017",m_CultureInfo)+ChartConst.TECHNICAL_STAN_TE,
					res.GetString("FOHTSFX032008",m_CultureInfo)+ChartConst.TECHNICAL_STAN_TE,
					res.GetString("FOHTSFX032010",m_CultureInfo)+ChartConst.TECHNICAL_STAN_TE,
					res.GetString("FOHTSFX032012",m_CultureInfo)+ChartConst.TECHNICAL_STAN_TE,
					res.GetString("FOHTSFX032014",m_CultureInfo)+ChartConst.TECHNICAL_STAN_TE,
					res.GetString("avgStart",m_CultureInfo)+ChartConst.TECHNICAL_STAN_TE
				};
			if (_setting != null)
			{
				// Despite its name, _X holds the vertical position of the header row. All strings
				// start at x 0 or at the running textwidth.
				float _X = m_HeaderTextPointF.Y + 1;
				_Gd.DrawString(strHeaderTexts[0], font_Small, new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 0, _X);
				SizeF _size = _Gd.MeasureString(strHeaderTexts[0], font_Small);
				// The underline spans the title's measured width minus 5 px, 2 px above the text's
				// bottom edge.
				_Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)), 0, (int)m_HeaderTextPointF.Y + _size.Height - 2, _size.Width - 5, (int)m_HeaderTextPointF.Y + _size.Height - 2);
				string format = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);
				float textwidth = _size.Width;
				ArrayList arrToggles = _setting.m_arrToggles;
				ArrayList arrParams = _setting.m_arrParams;
				ArrayList arrColors = _setting.m_arrColors;
				ArrayList arrLineStyle = _setting.m_arrLineStyle;
				string s = "";
				// The format strings are indexed by line: entry i+1 is line i's format. It
				// receives the period, the shift text and the formatted value, or the blank marker
				// when the value is NaN.
				for (int i = 0; i < arrToggles.Count; i++)
				{
					// Unlike drawLines, this keeps the setting colour's alpha.
					Pen pen = new Pen(new SolidBrush((Color)arrColors[i]));
					string shiftTermString = "";
					// Shift text appears only for shifted lines, so an unshifted line gets an
					// empty string.
					if(_ShiftTerm[i] != 0)
                    {
						shiftTermString = string.Format(ChartConst.TECHNICAL_STAN_OPEN, _ShiftTerm[i]);
					}
					if ((bool)arrToggles[i])
					{
						if (i == 0)
						{
							if (!double.IsNaN(this.m_StdValue1))
							{
								s = string.Format(strHeaderTexts[1], _PeriodTerm[i], shiftTermString, string.Format(format, this.m_StdValue1));
							} else
							{
								s = string.Format(strHeaderTexts[1], _PeriodTerm[i], shiftTermString, ChartConst.TECHNICAL_DEFAULT_BLANCK);
							}
						} else if (i == 1)
						{
							if (!double.IsNaN(this.m_StdValue2))
							{
								s = String.Format(strHeaderTexts[2], _PeriodTerm[i], shiftTermString, String.Format(format, this.m_StdValue2));
							} else
							{
								s = string.Format(strHeaderTexts[2], _PeriodTerm[i], shiftTermString, ChartConst.TECHNICAL_DEFAULT_BLANCK);
							}
						} else if (i == 2)
						{
							if (!double.IsNaN(this.m_StdValue3))
							{
								s = String.Format(strHeaderTexts[3], _PeriodTerm[i], shiftTermString, String.Format(format, this.m_StdValue3));
							} else
							{
								s = string.Format(strHeaderTexts[3], _PeriodTerm[i], shiftTermString, ChartConst.TECHNICAL_DEFAULT_BLANCK);
							}
						} else
						{
							// Lettered line i shows m_StdLetterTermValues[i-3], which was filled
							// at that line's own shift.
							int j = i - 3;
							if (j >= 0 && (!double.IsNaN(this.m_StdLetterTermValues[j])))
							{
								s = string.Format(strHeaderTexts[i + 1], _PeriodTerm[i], shiftTermString, string.Format(format, this.m_StdLetterTermValues[j]));
							}
							else
							{
								s = string.Format(strHeaderTexts[i + 1], _PeriodTerm[i], shiftTermString, ChartConst.TECHNICAL_DEFAULT_BLANCK);
							}
						}
						// Only enabled lines advance textwidth, so disabled lines leave no gap.
						_Gd.DrawString(s, font_Small, new SolidBrush(pen.Color), textwidth, _X);
						_size = _Gd.MeasureString(s, font_Small);
						textwidth += _size.Width;
					}
				}
			}
		}
	}
}
