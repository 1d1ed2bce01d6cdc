/*
 * Computes a smoothed range-ratio indicator and a signal line from each bar's average OHLC values,
 * then draws both as lines with a header strip in a chart pane. Calc reads the term from the
 * settings and calls CalcRVI, which returns the two series. Calc then stores them with copies of
 * the source bars in m_arrChartCalcData. DrawOn maps the visible slice of that list to screen
 * points and passes them to drawLines and drawHeaderText. OnMouseMove checks whether the pointer
 * is over a fixed-size area at the header's left edge.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Text;

namespace Penguin.AppCode.Chart.TechChart
{
	public class RVICalc : cChartCalc
	{
		/// <summary>
		/// Number of smoothed bars summed per RVI value; Calc replaces it with the first setting
		/// parameter when settings exist.
		/// </summary>
		private int _rviTerm = 10;

		public RVICalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval) : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
		{
			if (_Setting != null)
            {
				m_Setting = _Setting;
			}
			m_bIsTechChart = true;
		}

		/// <summary>
		/// Each output row copies the bid, ask and average OHLC of the source bar at the same index
		/// and adds the RVI and signal values for that index. Rows therefore line up one-to-one
		/// with m_arrOrgData.
		/// </summary>
		public override bool Calc()
		{
			if (m_Setting != null)
			{
				double[] array = new double[m_Setting.m_arrParams.Count];
				m_Setting.m_arrParams.CopyTo(array);
				// Only the first parameter is used; it is cast from double to int, so a setting of
				// 10.7 gives a term of 10.
				_rviTerm = (int)array[0];
			}
			if (m_arrOrgData.Count > 0)
			{
				// The result list holds the RVI array at position 0 and the signal array at
				// position 1, each with one entry per source bar.
				ArrayList arrayList = CalcRVI(_rviTerm, 0, m_arrOrgData.Count);
				m_arrChartCalcData = new ArrayList();
				for (int j = 0; j < m_arrOrgData.Count; j++)
				{
					RVIData rVIData = new RVIData();
					cChartData cChartData = (cChartData)m_arrOrgData[j];
					rVIData.m_Date = cChartData.m_Date;
					rVIData.m_arrValue[RVIData.BidOpenIndex] = cChartData.m_arrValue[RVIData.BidOpenIndex];
					rVIData.m_arrValue[RVIData.BidHightIndex] = cChartData.m_arrValue[RVIData.BidHightIndex];
					rVIData.m_arrValue[RVIData.BidLowIndex] = cChartData.m_arrValue[RVIData.BidLowIndex];
					rVIData.m_arrValue[RVIData.BidCloseIndex] = cChartData.m_arrValue[RVIData.BidCloseIndex];
					rVIData.m_arrValue[RVIData.AskOpenIndex] = cChartData.m_arrValue[RVIData.AskOpenIndex];
					rVIData.m_arrValue[RVIData.AskHightIndex] = cChartData.m_arrValue[RVIData.AskHightIndex];
					rVIData.m_arrValue[RVIData.AskLowIndex] = cChartData.m_arrValue[RVIData.AskLowIndex];
					rVIData.m_arrValue[RVIData.AskCloseIndex] = cChartData.m_arrValue[RVIData.AskCloseIndex];
					rVIData.m_arrValue[RVIData.AverageOpenIndex] = cChartData.m_arrValue[RVIData.AverageOpenIndex];
					rVIData.m_arrValue[RVIData.AverageHightIndex] = cChartData.m_arrValue[RVIData.AverageHightIndex];
					rVIData.m_arrValue[RVIData.AverageLowIndex] = cChartData.m_arrValue[RVIData.AverageLowIndex];
					rVIData.m_arrValue[RVIData.AverageCloseIndex] = cChartData.m_arrValue[RVIData.AverageCloseIndex];
					rVIData.m_arrValue[RVIData.PointsIndex] = ((double[])arrayList[0])[j];
					rVIData.m_arrValue[RVIData.SignalPointsIndex] = ((double[])arrayList[1])[j];
					m_arrChartCalcData.Add(rVIData);
				}
			}
			return true;
		}

		/// <summary>
		/// The loop runs from the last index down to 0 because each value at num reads values at
		/// num+1 to num+3, which must already be filled. Each smoothing step weights a value and
		/// the three after it as 1,2,2,1 over 6. With period 10 and count 100, the smoothed arrays
		/// are valid for 0..96, RVI for 0..87 and the signal for 0..84. Later indices are NaN.
		/// </summary>
		private ArrayList CalcRVI(int period, int start, int count)
		{
			ArrayList arrayList = new ArrayList();
			double[] array = new double[count];
			double[] array2 = new double[count];
			double[] array3 = new double[count];
			double[] array4 = new double[count];
			double[] array5 = new double[count];
			double[] array6 = new double[count];
			int fixPointNum = GetFixPointNum();
			for (int num = count - 1; num >= 0; num--)
			{
				cChartData cChartData = (cChartData)m_arrOrgData[num];
				// Per-bar body (close minus open) and range (high minus low), both from the
				// average price fields.
				array3[num] = cChartData.m_arrValue[RVIData.AverageCloseIndex] - cChartData.m_arrValue[RVIData.AverageOpenIndex];
				array4[num] = cChartData.m_arrValue[RVIData.AverageHightIndex] - cChartData.m_arrValue[RVIData.AverageLowIndex];
				if (num < count - 3)
				{
					// Example: bodies 1,2,3,4 give (1 + 4 + 6 + 4) / 6 = 2.5.
					array5[num] = (array3[num] + 2.0 * array3[num + 1] + 2.0 * array3[num + 2] + array3[num + 3]) / 6.0;
					array6[num] = (array4[num] + 2.0 * array4[num + 1] + 2.0 * array4[num + 2] + array4[num + 3]) / 6.0;
				}
				else
				{
					array5[num] = double.NaN;
					array6[num] = double.NaN;
				}
				// The condition keeps num+period-1 inside the range where the smoothed arrays are
				// valid, so the sum never includes a NaN.
				if (num < count - (period - 1) - 3)
				{
					double num2 = 0.0;
					double num3 = 0.0;
					for (int i = num; i < num + period; i++)
					{
						num2 += array5[i];
						num3 += array6[i];
					}
					// RVI is the ratio of the summed smoothed bodies to the summed smoothed ranges
					// over the term.
					array[num] = num2 / num3;
				}
				else
				{
					array[num] = double.NaN;
				}
				if (num < count - (period - 1) - 3 - 3)
				{
					// The signal uses unrounded RVI values, because RVI is only rounded after this
					// loop ends.
					array2[num] = (array[num] + 2.0 * array[num + 1] + 2.0 * array[num + 2] + array[num + 3]) / 6.0;
					array2[num] = Math.Round(array2[num], fixPointNum);
				}
				else
				{
					array2[num] = double.NaN;
				}
			}
			// RVI is rounded here, after the signal has been computed, to the digit count from
			// GetFixPointNum.
			for (int j = 0; j < array.Length; j++)
			{
				if (!double.IsNaN(array[j]))
				{
					array[j] = Math.Round(array[j], fixPointNum);
				}
			}
			arrayList.Add(array);
			arrayList.Add(array2);
			return arrayList;
		}

		public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double min, double max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
		{
			_Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// The first branch is for a visible window fully covered by data. The second handles a
			// window extending past the data, drawing only the bars that exist and leaving the
			// rest of the point arrays NaN, so they are skipped.
			if (_iStart + _iNum <= m_arrChartCalcData.Count)
            {
				double[] valueMinMax = GetValueMinMax(_iStart, _iNum + _iStart - 1);
				// Horizontal step per bar. Example: _Width 200 and _iNum 20 give 10, so the first
				// point is at _X + 5 and each later point is 10 further right.
				double num = _Width / (double)_iNum;
				int num2 = _iStart + _iNum - 1;
				PointF[] array = new PointF[_iNum];
				PointF[] array2 = new PointF[_iNum];
				double num3 = _X + num / 2.0;
				// The highest visible index goes into the last array slot and gets the leftmost x;
				// each step moves one slot down and one step right.
				int num4 = num2 - _iStart;
				while (num2 >= _iStart)
				{
					RVIData rVIData = (RVIData)m_arrChartCalcData[num2];
					if (rVIData != null)
					{
						float num5 = (float)(_Y + xutil.MapValueToY(valueMinMax[0], valueMinMax[1], _Height, rVIData.m_arrValue[RVIData.PointsIndex], true));
						float num6 = (float)(_Y + xutil.MapValueToY(valueMinMax[0], valueMinMax[1], _Height, rVIData.m_arrValue[RVIData.SignalPointsIndex], true));
						PointF pointF = new PointF((float)num3, num5);
						PointF pointF2 = new PointF((float)num3, num6);
						array[num4] = pointF;
						array2[num4] = pointF2;
					}
					else
					{
						array[num4] = new PointF(float.NaN, float.NaN);
						array2[num4] = new PointF(float.NaN, float.NaN);
					}
					num3 += num;
					num2--;
					num4--;
				}
				// This branch passes 3 as the digit argument, while the partial-window branch
				// passes _DecimalEffectiveDigit.
				DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, valueMinMax[0], valueMinMax[1], _iStart, _iNum, m_arrSetting, 3, 3);
				ArrayList arrayList = new ArrayList();
				arrayList.Add(array);
				arrayList.Add(array2);
				drawLines(_Gd, m_Setting, arrayList);
				drawHeaderText(_Gd, m_Setting, arrayList, _AllWidth - 2.0, _Y, _DecimalEffectiveDigit);
				_Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
				return;
			}
			// The value range is taken only from _iStart to the last existing row.
			double[] valueMinMax2 = GetValueMinMax(_iStart, m_arrChartCalcData.Count - 1);
			double num7 = _Width / (double)_iNum;
			int num8 = m_arrChartCalcData.Count - 1;
			PointF[] array3 = new PointF[_iNum];
			PointF[] array4 = new PointF[_iNum];
			for (int k = 0; k < _iNum; k++) { array3[k] = array4[k] = new PointF(float.NaN, float.NaN); }
			double num9 = _X + num7 / 2.0;
			// Slots are filled from Count-1-_iStart down to 0. Slots above that keep the NaN set
			// by the prefill.
			int num10 = num8 - _iStart;
			while (num8 >= _iStart)
			{
				RVIData rVIData2 = (RVIData)m_arrChartCalcData[num8];
				if (rVIData2 != null)
				{
					float num11 = (float)(_Y + xutil.MapValueToY(valueMinMax2[0], valueMinMax2[1], _Height, rVIData2.m_arrValue[RVIData.PointsIndex], true));
					float num12 = (float)(_Y + xutil.MapValueToY(valueMinMax2[0], valueMinMax2[1], _Height, rVIData2.m_arrValue[RVIData.SignalPointsIndex], true));
					PointF pointF3 = new PointF((float)num9, num11);
					PointF pointF4 = new PointF((float)num9, num12);
					array3[num10] = pointF3;
					array4[num10] = pointF4;
				}
				else
				{
					array3[num10] = new PointF(float.NaN, float.NaN);
					array4[num10] = new PointF(float.NaN, float.NaN);
				}
				num9 += num7;
				num8--;
				num10--;
			}
			DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, valueMinMax2[0], valueMinMax2[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 3);
			ArrayList arrayList2 = new ArrayList();
			arrayList2.Add(array3);
			arrayList2.Add(array4);
			drawLines(_Gd, m_Setting, arrayList2);
			drawHeaderText(_Gd, m_Setting, arrayList2, _AllWidth, _Y, _DecimalEffectiveDigit);
			_Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
		}

		/// <summary>
		/// Array position i in _arrayPoints selects the toggle, colour, style and width at index i
		/// in the settings, so the point arrays must follow that order.
		/// </summary>
		private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
		{
			if (_setting == null)
            {
				// Without settings, series are coloured by position: RVI in red and the signal in
				// yellow. With only two series, green is not reached.
				Color[] array = new Color[]
				{
					Color.Red,
					Color.Yellow,
					Color.Green
				};
				for (int i = 0; i < _arrayPoints.Count; i++)
				{
					drawLineWithoutNaNValue(_Gd, new Pen(new SolidBrush(array[i])), (PointF[])_arrayPoints[i]);
				}
				return;
			}
			ArrayList arrToggles = _setting.m_arrToggles;
			ArrayList arrColors = _setting.m_arrColors;
			ArrayList arrLineStyle = _setting.m_arrLineStyle;
			var lineWidth = _setting.m_arrLineWidth;
			for (int j = 0; j < _arrayPoints.Count; j++)
			{
				// Line style codes 0 to 2 use the configured width with solid, dash or dash-dot
				// lines. Codes 3 to 5 use the same three patterns at a fixed width of 2. Any other
				// code leaves a solid black-brush pen at the default width with the colour already
				// set.
				Pen pen = new Pen(new SolidBrush(Color.Black));
				if ((bool)arrToggles[j])
				{
					PointF[] array2 = (PointF[])_arrayPoints[j];
					pen.Color = (Color)arrColors[j];
					switch ((int)arrLineStyle[j])
					{
					case 0:
						pen.Width = (int)lineWidth[j];
						break;
					case 1:
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
						pen.Width = (int)lineWidth[j];
						break;
					case 2:
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
						pen.Width = (int)lineWidth[j];
						break;
					case 3:
						pen.Width = 2f;
						break;
					case 4:
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
						pen.Width = 2f;
						break;
					case 5:
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
						pen.Width = 2f;
						break;
					}
					drawLineWithoutNaNValue(_Gd, pen, array2);
				}
			}
		}

		public override void OnMouseMove(float x, float y)
		{
			base.OnMouseMove(x, y);
			isOnHeaderMouseMove = false;
			new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * (4f / 3f), (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17f) ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
			ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
			string[] array = new string[]
			{
				resourceManager.GetString("CHART_RVIINFO_RVI", m_CultureInfo) + "(ranking number:RVI)",
				"ranking number",
				"Signal"
			};
			// The hit area is fixed rather than measured. Its width 27.93 is truncated to 27 when
			// the rectangle is built, and it starts at x = 0 one pixel below the header's y.
			SizeF sizeF = new SizeF(27.934027f, 15f);
			Rectangle rectangle = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)sizeF.Width, (int)sizeF.Height);
			Point point = new Point((int)pMousePoint.X, (int)pMousePoint.Y);
			if (rectangle.Contains(point))
            {
				isOnHeaderMouseMove = true;
			}
		}

		/// <summary>
		/// When _Y is under 10, only a 4.5-pixel strip is filled and no text is drawn. Otherwise
		/// the band above _Y is filled, then the label, its underline and one entry per toggled
		/// series are drawn left to right.
		/// </summary>
		public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
		{
			if (_Y < 10.0)
			{
				_Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1f, 0f, (float)(_AllWidth - 0.5), 4.5f);
			}
			else
			{
				_Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1f, 0f, (float)(_AllWidth - 0.5), (float)_Y - 1f);
				Font font;
				// Font size is (text size - 1) × 4/3 pixels, so a setting of 13 gives 16 pixels,
				// and bold is used only when the setting is exactly 17.
				if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
                {
					font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * (4f / 3f), FontStyle.Bold, GraphicsUnit.Pixel);
				}
				else
				{
					font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * (4f / 3f), GraphicsUnit.Pixel);
				}
				// Without the cross line, the shown values come from row m_ValidID. With it,
				// m_TechValue1 and m_TechValue2 keep whatever values were already set.
				if (!m_bIsShowCrossLine)
				{
					m_TechValue1 = ((RVIData)m_arrChartCalcData[m_ValidID]).m_arrValue[RVIData.PointsIndex];
					m_TechValue2 = ((RVIData)m_arrChartCalcData[m_ValidID]).m_arrValue[RVIData.SignalPointsIndex];
				}
				ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
				string[] array = new string[]
				{
					resourceManager.GetString("CHART_RVIINFO_RVI", m_CultureInfo) + "(",
					"ranking number",
					":RVI)"
				};
				if (_setting != null)
				{
					_Gd.DrawString(array[0], font, new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 1f, 0f);
					SizeF sizeF = _Gd.MeasureString(array[0], font);
					// The underline runs from x = 0 to 5 pixels short of the label's measured
					// width, 2 pixels above the bottom of the label's height.
					_Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)), 0f, (int)m_HeaderTextPointF.Y + sizeF.Height - 2f, sizeF.Width - 5f, (int)m_HeaderTextPointF.Y + sizeF.Height - 2f);
					// num is the running x position; each drawn entry moves it right by that
					// entry's measured width so entries sit side by side.
					float num = sizeF.Width;
					ArrayList arrToggles = _setting.m_arrToggles;
					ArrayList arrColors = _setting.m_arrColors;
					// Only toggle indexes 0 and 1 draw text, each using the string after the label
					// in the array. Further toggles are skipped by the switch.
					for (int i = 0; i < arrToggles.Count; i++)
					{
						Pen pen = new Pen(new SolidBrush((Color)arrColors[i]));
						if ((bool)arrToggles[i])
						{
							string text;
							switch (i)
							{
							case 0:
								text = string.Format(array[i + 1], _rviTerm, (!double.IsNaN(m_TechValue1)) ? m_TechValue1.ToString("0." + new string('0', _DecimalEffectiveDigit)) : "-");
								_Gd.DrawString(text, font, new SolidBrush(pen.Color), num, 0f);
								sizeF = _Gd.MeasureString(text, font);
								num += sizeF.Width;
								break;
							case 1:
								text = string.Format(array[i + 1], _rviTerm, (!double.IsNaN(m_TechValue2)) ? m_TechValue2.ToString("0." + new string('0', _DecimalEffectiveDigit)) : "-");
								_Gd.DrawString(text, font, new SolidBrush(pen.Color), num, 0f);
								sizeF = _Gd.MeasureString(text, font);
								num += sizeF.Width;
								break;
							}
						}
					}
				}
			}
		}
	}
}
