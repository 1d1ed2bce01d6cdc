/*
 * Computes the MACD indicator from the average-close prices of the source bars and draws it as two
 * lines (MACD and signal) over a histogram of their difference, with a header naming the series.
 * Calc must run before DrawOn or drawHeaderText, because both read the per-bar results that Calc
 * stores in m_arrChartCalcData at the same indices as m_arrOrgData. calcMACD treats the highest
 * index as the earliest bar: it seeds each EMA there and walks toward index 0. DrawOn in turn
 * draws the highest visible index at the left edge. PCIData gives a fixed index layout for a
 * 15-slot value array with a 0–100 range.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using Penguin;
using Penguin.Languages;
using System.Resources;
using FontManager = Penguin.AppCode.ThemeManager;

namespace Penguin.AppCode.Chart
{
	public class MACDCalc : cChartCalc
	{
		/// <summary>
		/// Defaults used only when no setting is supplied; Calc overwrites them from the setting's
		/// parameters in the order short, long, signal, which differs from the declaration order
		/// here.
		/// </summary>
		int _shortEma = 12;
		int _signal = 9;
		int _longEma = 26;

		/// <summary>
		/// A null setting leaves m_Setting as the base constructor set it, so Calc then keeps the
		/// 12/26/9 defaults.
		/// </summary>
		public MACDCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval) : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
		{
			if (_Setting != null)
			{
				this.m_Setting = _Setting;
			}

			this.m_bIsTechChart = true;
		}

		public override bool Calc()
		{
			if (this.m_Setting != null)
			{
				//パラメータ設定
				double[] d = new double[this.m_Setting.m_arrParams.Count];
				// Each parameter is truncated by the int cast, so 12.7 becomes 12.
				this.m_Setting.m_arrParams.CopyTo(d);
				_shortEma = (int)d[0];
				_longEma = (int)d[1];
				_signal = (int)d[2];
			}

			// With no source bars nothing is recomputed and the previous m_arrChartCalcData is
			// left in place.
			if (this.m_arrOrgData.Count > 0)
			{
				ArrayList _List = calcMACD(_shortEma, _longEma, _signal);//メソッド呼出
				m_arrChartCalcData = new ArrayList();
				for (int i = 0; i < m_arrOrgData.Count; i++)
				{
					MACDData data = new MACDData();
					cChartData chartdata = (cChartData)this.m_arrOrgData[i];
					// A null placeholder keeps the output list index-aligned with the source,
					// which DrawOn relies on when it indexes both by the same position.
					if (chartdata == null)
					{
						m_arrChartCalcData.Add(null);
						continue;
					}

					data.m_Date = chartdata.m_Date;
					data.m_arrValue[MACDData.BidOpenIndex] = chartdata.m_arrValue[MACDData.BidOpenIndex];
					data.m_arrValue[MACDData.BidHightIndex] = chartdata.m_arrValue[MACDData.BidHightIndex];
					data.m_arrValue[MACDData.BidLowIndex] = chartdata.m_arrValue[MACDData.BidLowIndex];
					data.m_arrValue[MACDData.BidCloseIndex] = chartdata.m_arrValue[MACDData.BidCloseIndex];
					data.m_arrValue[MACDData.AskOpenIndex] = chartdata.m_arrValue[MACDData.AskOpenIndex];
					data.m_arrValue[MACDData.AskHightIndex] = chartdata.m_arrValue[MACDData.AskHightIndex];
					data.m_arrValue[MACDData.AskLowIndex] = chartdata.m_arrValue[MACDData.AskLowIndex];
					data.m_arrValue[MACDData.AskCloseIndex] = chartdata.m_arrValue[MACDData.AskCloseIndex];
					data.m_arrValue[MACDData.AverageOpenIndex] = chartdata.m_arrValue[MACDData.AverageOpenIndex];
					data.m_arrValue[MACDData.AverageHightIndex] = chartdata.m_arrValue[MACDData.AverageHightIndex];
					data.m_arrValue[MACDData.AverageLowIndex] = chartdata.m_arrValue[MACDData.AverageLowIndex];
					data.m_arrValue[MACDData.AverageCloseIndex] = chartdata.m_arrValue[MACDData.AverageCloseIndex];
					// The indices into _List follow the order in which calcMACD adds its arrays:
					// signal, MACD, separation.
					data.m_arrValue[MACDData.SignalValue] = ((double[])_List[0])[i];
					data.m_arrValue[MACDData.MACDValue] = ((double[])_List[1])[i];
					data.m_arrValue[MACDData.SeparationValue] = ((double[])_List[2])[i];

					m_arrChartCalcData.Add(data);
				}
			}

			return true;
		}

		/// <summary>
		/// Returns three arrays indexed like m_arrOrgData. The short and long EMAs are kept in
		/// arrays indexed by step j, so sEmaValue[j - 1] is the previous step's value. MACD, signal
		/// and separation are stored at i - j, so i - j + 1 is the previously processed bar.
		/// </summary>
		private ArrayList calcMACD(int shortEMA, int longEMA, int signal)
		{
			ArrayList retList = new ArrayList();
			int dataCount = m_arrOrgData.Count;
			double[] sEmaValue = new double[dataCount];
			double[] lEmaValue = new double[dataCount];
			double[] signalValue = new double[dataCount];
			double[] macdValue = new double[dataCount];
			double[] separationValue = new double[dataCount];

			// j counts steps from the last index, so j = 0 reads m_arrOrgData[dataCount - 1] and
			// the EMAs build up toward index 0.
			int i = dataCount - 1;
			for (int j = 0; j < dataCount; j++)
			{
				//実データなしの場合
				if (m_arrOrgData[i - j] == null)
				{
					macdValue[i - j] = double.NaN;
					signalValue[i - j] = double.NaN;
					separationValue[i - j] = double.NaN;
					continue;
				}
				double sEMA = 0;
				double lEMA = 0;
				double signal9 = 0;
				double macd = 0;
				double separation = double.NaN;

				//target値
				double sTargetValue = ((cChartData)m_arrOrgData[i - j]).m_arrValue[MACDData.AverageCloseIndex];

				//有効データ件数
				int validDateCount = 0;

				//短期
				if (j >= shortEMA - 1)
				{
					// On the first step where a full window exists, the EMA is seeded with the
					// simple mean of the window's non-null closes, i.e. the N bars already visited
					// from i - j to i - j + N - 1.
					if (j == shortEMA - 1) //N日目
					{
						for (int n = 0; n < shortEMA; n++)
						{
							cChartData chartdata = (cChartData)m_arrOrgData[i - j + n];
							if (chartdata != null)
							{
								validDateCount++;
								sEMA += chartdata.m_arrValue[MACDData.AverageCloseIndex];
							}
						}
						sEMA = sEMA / validDateCount;
					}
					else
					{
						// Standard EMA with weight 2/(N+1): for N = 12, previous 100 and close 113
						// this gives (1100 + 226) / 13 = 102.
						sEMA = (sEmaValue[j - 1] * (shortEMA - 1) + sTargetValue * 2) / (shortEMA + 1);
					}
				}
				else
				{
					sEMA = double.NaN;
				}
				sEmaValue[j] = sEMA;

				//長期
				validDateCount = 0;
				// Same seeding and recurrence as the short EMA, using the long period.
				if (j >= longEMA - 1)
				{
					if (j == longEMA - 1) //N日目
					{
						for (int n = 0; n < longEMA; n++)
						{
							cChartData chartdata = (cChartData)m_arrOrgData[i - j + n];
							if (chartdata != null)
							{
								validDateCount++;
								lEMA += chartdata.m_arrValue[MACDData.AverageCloseIndex];
							}
						}
						lEMA = lEMA / validDateCount;
					}
					else
					{
						lEMA = (lEmaValue[j - 1] * (longEMA - 1) + sTargetValue * 2) / (longEMA + 1);
					}
				}
				else
				{
					lEMA = double.NaN;
				}
				lEmaValue[j] = lEMA;

				//macd
				if (!double.IsNaN(sEMA) && !double.IsNaN(lEMA))
				{
					macd = sEMA - lEMA;
					// The stored MACD is scaled by 100, while the local macd stays unscaled for
					// the separation step below.
					macdValue[i - j] = macd * 100;
				}
				else
				{
					macd = double.NaN;
					macdValue[i - j] = Double.NaN;
				}

				//signal
				validDateCount = 0;
				// The signal starts once signal MACD values exist. The first MACD appears at j =
				// max(long, short) - 1, so with 26/12/9 the seed step is j = 26 + 9 - 2 = 33,
				// which averages the MACD values from steps 25 to 33.
				if (j >= Math.Max(longEMA, shortEMA) + signal - 2)
				{
					if (j == Math.Max(longEMA, shortEMA) + signal - 2)  //N日目
					{
						for (int n = 0; n < signal; n++)
						{
							if (!double.IsNaN(macdValue[i - j + n]))
							{
								signal9 += macdValue[i - j + n];
								validDateCount++;
							}
						}
						// Only non-NaN MACD values count toward the seed mean.
						signal9 = signal9 / validDateCount;
					}
					else if (double.IsNaN(signalValue[i - j + 1]))
					{
						if (!double.IsNaN(macdValue[i - j]))
						{
							// When the previous signal is NaN, the recurrence is applied as if it
							// were 0, leaving only the current MACD's 2/(signal+1) share.
							signal9 = macdValue[i - j] * 2 / (signal + 1);
						}
						else
						{
							signal9 = Double.NaN;
						}
					}
					else if (!double.IsNaN(macdValue[i - j]))
					{
						// Regular EMA step over the scaled MACD: for signal 9, previous 10 and
						// MACD 20, this gives (80 + 40) / 10 = 12.
						signal9 = (signalValue[i - j + 1] * (signal - 1) + macdValue[i - j] * 2) / (signal + 1);
					}
					else
					{
						// With no current MACD, the previous signal only decays by
						// (signal-1)/(signal+1), e.g. 8/10 for a period of 9.
						signal9 = signalValue[i - j + 1] * (signal - 1) / (signal + 1);
					}
				}
				else
				{
					signal9 = Double.NaN;
				}
				signalValue[i - j] = signal9;

				//separation
				if (!double.IsNaN(macd) && !double.IsNaN(signal9))
				{
					// Both terms are in the ×100 scale, so separation equals macdValue minus
					// signal for this bar.
					separation = macd * 100 - signal9;
				}
				separationValue[i - j] = separation;
			}
			// The callers read this list by position, so the order signal, MACD, separation must
			// not change.
			retList.Add(signalValue);
			retList.Add(macdValue);
			retList.Add(separationValue);
			return retList;
		}

		/// <summary>
		/// Draws bars _iStart through _iStart + _iNum - 1 into slots of width _Width / _iNum. The
		/// first branch handles a window that fits inside the data; the second handles a window
		/// running past the last bar.
		/// </summary>
		public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double min, double max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
		{
			if (_iStart + _iNum <= this.m_arrChartCalcData.Count)
			{
				if ((this.m_arrChartCalcData != null) && (this.m_arrChartCalcData.Count > 0))
				{
					double[] minmax = GetValueMinMax(_iStart, _iNum + _iStart - 1);
					double span = _Width / _iNum;

					int iEnd = _iStart + _iNum - 1;

					minmax = GetValueMinMax(_iStart, _iNum + _iStart - 1);

					//UIChartの仕様による対応
					//最大・最小ともに NaN の場合にエラーとなるため
					//暫定的に0を設定
					if (double.IsInfinity(minmax[0]) || double.IsInfinity(minmax[1]))
					{
						// Per the existing note, both bounds are forced to 0 when either is
						// infinite, before they reach MapValueToY.
						minmax[0] = 0;
						minmax[1] = 0;
					}

					//UIChartの仕様による対応
					double py0 = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, 0, true);
					PointF[] MACDpoints = new PointF[_iNum];
					PointF[] SIGNALpoints = new PointF[_iNum];
					// The first line point sits at the centre of the leftmost slot, and each step
					// moves one slot to the right.
					double iX = _X + span / 2;

					//目盛線を描く
					DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, minmax[0], minmax[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 4);

					// The loop walks from the highest visible index down, so pointIndex starts at
					// _iNum - 1. Slot _iNum - pointIndex - 1 then starts at 0, placing the highest
					// index at the left.
					int pointIndex = iEnd - _iStart;
					double prevSeparation = double.NaN;

					while (iEnd >= _iStart)
					{
						MACDData data = (MACDData)m_arrChartCalcData[iEnd];
						if (data != null)
						{
							//UIChartの仕様による対応
							double macdY = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, data.m_arrValue[MACDData.MACDValue], true);
							double signalY = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, data.m_arrValue[MACDData.SignalValue], true);
							double separationY = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, data.m_arrValue[MACDData.SeparationValue], true);
							int compareValue = (int)CompareValue.equal;
							// On the first bar prevSeparation is NaN, so both comparisons are
							// false and the bar stays 'equal'. Otherwise a bar is 'higher' or
							// 'lower' relative to the bar drawn just to its left.
							if (prevSeparation != Double.NaN)
							{
								if (data.m_arrValue[MACDData.SeparationValue] > prevSeparation)
								{
									compareValue = (int)CompareValue.higher;
								}
								else if (data.m_arrValue[MACDData.SeparationValue] < prevSeparation)
								{
									compareValue = (int)CompareValue.lower;
								}
							}

							prevSeparation = data.m_arrValue[MACDData.SeparationValue];
							RectangleF _rect = new RectangleF();
							// Positive bars span from their own Y to the zero line py0; zero or
							// negative bars span from py0 to their Y. A NaN separation makes the
							// height NaN, and drawSEPARATION then skips the bar.
							if (data.m_arrValue[MACDData.SeparationValue] > 0)
							{
								_rect.X = (float)(_X + (span * (_iNum - pointIndex - 1)));
								_rect.Y = (float)(separationY);
								_rect.Width = (float)span;
								_rect.Height = (float)(py0 - separationY);
								drawSEPARATION(_Gd, m_Setting, _rect.X, _rect.Y, _rect.Width, _rect.Height, true, compareValue);
							}
							else
							{
								_rect.X = (float)(_X + (span * (_iNum - pointIndex - 1)));
								_rect.Y = (float)  py0;
								_rect.Width = (float)span;
								_rect.Height = (float)(separationY - py0);
								drawSEPARATION(_Gd, m_Setting, _rect.X, _rect.Y, _rect.Width, _rect.Height, false, compareValue);
							}

							PointF pmacd = new PointF((float)iX, (float)macdY);
							PointF psignal = new PointF((float)iX, (float)signalY);

							MACDpoints[pointIndex] = pmacd;
							SIGNALpoints[pointIndex] = psignal;
						}
						else
						{
							// NaN points mark gaps, which drawLineWithoutNaNValue is given as part
							// of the point array.
							MACDpoints[pointIndex] = new PointF((float)Double.NaN, (float)Double.NaN);
							SIGNALpoints[pointIndex] = new PointF((float)Double.NaN, (float)Double.NaN);
						}
						iX += span;
						iEnd--;
						pointIndex--;
					}
					// The list positions 0 and 1 are matched to toggle and colour entries 0 and 1
					// in drawLines and drawHeaderText.
					ArrayList _Lists = new ArrayList();
					_Lists.Add(MACDpoints);
					_Lists.Add(SIGNALpoints);

					drawLines(_Gd, m_Setting, _Lists);
					drawHeaderText(_Gd, m_Setting, _Lists, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
				}
			}
			else
			{
				if ((this.m_arrChartCalcData != null) && (this.m_arrChartCalcData.Count > 0))
				{
					// The window runs past the data, so the min/max range and the loop stop at the
					// last available index.
					double[] minmax = GetValueMinMax(_iStart, m_arrChartCalcData.Count - 1);
					double span = _Width / _iNum;

					int iEnd = m_arrChartCalcData.Count - 1;

					//UIChartの仕様による対応
					double py0 = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, 0, true);
					PointF[] MACDpoints = new PointF[_iNum];
					PointF[] SIGNALpoints = new PointF[_iNum];
					// Slots beyond the last bar are never written by the loop below, so they are
					// pre-filled with NaN to stay undrawn.
					for (int k = 0; k < _iNum; k++)
					{
						MACDpoints[k] = SIGNALpoints[k] = new PointF(float.NaN, float.NaN);
					}
					double iX = _X + span / 2;

					//目盛線を描く
					DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, minmax[0], minmax[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 4);

					double prevSeparation = double.NaN;
					int pointIndex = iEnd - _iStart;

					while (iEnd >= _iStart)
					{
						MACDData data = (MACDData)m_arrChartCalcData[iEnd];
						if (data != null)
						{
							//UIChartの仕様による対応

							double macdY = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, data.m_arrValue[MACDData.MACDValue], true);
							double signalY = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, data.m_arrValue[MACDData.SignalValue], true);
							double separationY = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, data.m_arrValue[MACDData.SeparationValue], true);
							RectangleF _rect = new RectangleF();
							int compareValue = (int)CompareValue.equal;

							if (prevSeparation != Double.NaN)
							{
								if (data.m_arrValue[MACDData.SeparationValue] > prevSeparation)
								{
									compareValue = (int)CompareValue.higher;
								}
								else if (data.m_arrValue[MACDData.SeparationValue] < prevSeparation)
								{
									compareValue = (int)CompareValue.lower;
								}
							}
							prevSeparation = data.m_arrValue[MACDData.SeparationValue];

							if (data.m_arrValue[MACDData.SeparationValue] > 0)
							{
								// The slot is counted from the last index: Count 100, _iStart 95,
								// pointIndex 4 gives slot 0, the left edge.
								_rect.X = (float)(_X + (span * (m_arrChartCalcData.Count - _iStart - pointIndex - 1)));
								_rect.Y = (float)(separationY);
								_rect.Width = (float)span;
								_rect.Height = (float)(py0 - separationY);
								drawSEPARATION(_Gd, m_Setting, _rect.X, _rect.Y, _rect.Width, _rect.Height, true, compareValue);
							}
							else
							{
								_rect.X = (float)(_X + (span * (m_arrChartCalcData.Count - _iStart - pointIndex - 1)));
								_rect.Y = (float)   py0;
								_rect.Width = (float)span;
								_rect.Height = (float)(separationY - py0);
								drawSEPARATION(_Gd, m_Setting, _rect.X, _rect.Y, _rect.Width, _rect.Height, false, compareValue);
							}

							PointF pmacd = new PointF((float)iX, (float)macdY);
							PointF psignal = new PointF((float)iX, (float)signalY);

							MACDpoints[pointIndex] = pmacd;
							SIGNALpoints[pointIndex] = psignal;
						}
						else
						{
							MACDpoints[pointIndex] = new PointF((float)double.NaN, (float)double.NaN);
							SIGNALpoints[pointIndex] = new PointF((float)double.NaN, (float)double.NaN);
						}
						iX += span;
						iEnd--;
						pointIndex--;
					}

					ArrayList _Lists = new ArrayList();
					_Lists.Add(MACDpoints);
					_Lists.Add(SIGNALpoints);

					drawLines(_Gd, m_Setting, _Lists);
					drawHeaderText(_Gd, m_Setting, _Lists, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
				}
			}
		}

		/// <summary>
		/// The flag is cleared on every move, so it is true only while the pointer is inside the
		/// header hit box.
		/// </summary>
		public override void OnMouseMove(float x, float y)
		{
			base.OnMouseMove(x, y);
			isOnHeaderMouseMove = false;

			// The hit box is 44×15 pixels at x = 0, starting one pixel below the header text's Y.
			SizeF size = new SizeF(44, 15);
			Rectangle rect = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)size.Width, (int)size.Height);

			if (rect.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
			{
				isOnHeaderMouseMove = true;
			}
		}

		/// <summary>
		/// Paints the header background, then the label with an underline, then one text per
		/// toggled series placed side by side. Colours and text size come from the detail setting
		/// at m_arrSetting[30].
		/// </summary>
		public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
		{
			// When the pane is under 10 pixels from the top, only a 4.5-pixel strip is filled and
			// no text is drawn.
			if (_Y < 10)
			{
				_Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), (float)1, (float)0, (float)(_AllWidth - 0.5), (float)4.5);
				return;
			}
			else
			{
				_Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), (float)1, (float)0, (float)(_AllWidth - 0.5), (float)_Y - 1);
			}

			//表示対応
			Font objFont;
			// The font is sized in pixels from the configured size minus one. Size 13 gives 12 ×
			// 1.3333334 ≈ 16 px, and only size 17 is bold, at about 21.3 px.
			if (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize == 17)
			{
				objFont = new Font(FontManager.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
			}
			else
			{
				objFont = new Font(FontManager.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
			}

			// Without the crosshair the values come from the bar at m_ValidID; with it, the
			// m_TechValue fields keep whatever was set elsewhere.
			if (!m_bIsShowCrossLine)
			{
				m_TechValue1 = ((MACDData)m_arrChartCalcData[m_ValidID]).m_arrValue[MACDData.MACDValue];
				m_TechValue2 = ((MACDData)m_arrChartCalcData[m_ValidID]).m_arrValue[MACDData.SignalValue];
				m_TechValue3 = ((MACDData)m_arrChartCalcData[m_ValidID]).m_arrValue[MACDData.SeparationValue];
			}

			//言語リソースクラスの変更
			ResourceManager resultResource = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));
			//テクニカルID: CP_11
			string[] tekString = { "CP_11", "　", resultResource.GetString("CP_12", m_CultureInfo) + "：", resultResource.GetString("CP_13", m_CultureInfo) + "：" };

			if (_setting == null)
			{
				return;
			}
			else
			{
				//表示対応

				_Gd.DrawString(tekString[0], objFont, new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextColor), (float)0, (float)0);
				SizeF szf = _Gd.MeasureString(tekString[0], objFont);

				// Underlines the label, ending 5 pixels short of its measured width.
				_Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextColor)), (float)0, (float)((int)m_HeaderTextPointF.Y + szf.Height - 2), (float)(szf.Width - 5), (float)((int)m_HeaderTextPointF.Y + szf.Height - 2));

				float x = szf.Width;

				ArrayList arrTogg = _setting.m_arrToggles;
				ArrayList arrColul = _setting.m_arrColors;
				// Series k uses format string tekString[k + 1]. A NaN value is shown as "- - -",
				// and any other value with three decimals. x advances by each measured width so
				// the texts do not overlap.
				for (int k = 0; k < arrTogg.Count; k++)
				{
					Pen pen = new Pen(new SolidBrush((Color)arrColul[k]));

					//表示対応
					if ((bool)arrTogg[k])
					{
						string strText = "";
						switch (k)
						{
							case 0:
								//小数点の処理変更対応
								strText = String.Format(tekString[k + 1], _shortEma, _longEma, !double.IsNaN(m_TechValue1) ? m_TechValue1.ToString("F3") : "- - -");
								_Gd.DrawString(strText, objFont, new SolidBrush(pen.Color), x, (float)0);
								szf = _Gd.MeasureString(strText, objFont);
								x += szf.Width;
								break;

							case 1:
								strText = String.Format(tekString[k + 1], _signal, !double.IsNaN(m_TechValue2) ? m_TechValue2.ToString("F3") : "- - -");
								_Gd.DrawString(strText, objFont, new SolidBrush(pen.Color), x, (float)0);
								szf = _Gd.MeasureString(strText, objFont);
								x += szf.Width;
								break;

							case 2:
								strText = String.Format(tekString[k + 1], !double.IsNaN(m_TechValue3) ? m_TechValue3.ToString("F3") : "- - -");
								_Gd.DrawString(strText, objFont, new SolidBrush(pen.Color), x, (float)0);
								szf = _Gd.MeasureString(strText, objFont);
								x += szf.Width;
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws the MACD and signal lines. Only as many toggle and style entries are read as there
		/// are point arrays.
		/// </summary>
		private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
		{
			#region デフォルト色指定ﾙｰﾁﾝ
			// Without a setting, both lines are drawn in fixed red and yellow straight through
			// DrawLines, with no NaN handling.
			if (_setting == null)
			{
				Color[] cArr = new Color[2] { Color.Red, Color.Yellow };
				for (int k = 0; k < _arrayPoints.Count; k++)
				{
					_Gd.DrawLines(new Pen(new SolidBrush(cArr[k])), (PointF[])_arrayPoints[k]);
				}
				return;
			}
			#endregion

			ArrayList arrayToggles = _setting.m_arrToggles;
			ArrayList arrayColors = _setting.m_arrColors;
			ArrayList arrLineStyle = _setting.m_arrLineStyle;
			ArrayList arrLineWidth = _setting.m_arrLineWidth;

			for (int i = 0; i < _arrayPoints.Count; i++)
			{
				Pen pen = new Pen(new SolidBrush(Color.Black));

				//表示対応
				if ((bool)arrayToggles[i])
				{
					PointF[] pTempArray = (PointF[])_arrayPoints[i];
					pen.Color = (Color)arrayColors[i];

					// The three plain styles use the configured width, the THICK styles fix it at
					// 2. DOTTED maps to DashDot, and an unknown style keeps the pen's solid
					// default.
					switch ((int)arrLineStyle[i])
					{
						case (int)ChartConst.LineStyleIndex.NORMAL:
							pen.Width = (int)arrLineWidth[i];
							break;

						case (int)ChartConst.LineStyleIndex.DASH:
							pen.DashStyle = DashStyle.Dash;
							pen.Width = (int)arrLineWidth[i];
							break;

						case (int)ChartConst.LineStyleIndex.DOTTED:
							pen.DashStyle = DashStyle.DashDot;
							pen.Width = (int)arrLineWidth[i];
							break;

						case (int)ChartConst.LineStyleIndex.NORMAL_THICK:
							pen.Width = 2.0f;
							break;

						case (int)ChartConst.LineStyleIndex.DASH_THICK:
							pen.DashStyle = DashStyle.Dash;
							pen.Width = 2.0f;
							break;

						case (int)ChartConst.LineStyleIndex.DOTTED_THICK:
							pen.DashStyle = DashStyle.DashDot;
							pen.Width = 2.0f;
							break;

						default:
							break;
					}
					drawLineWithoutNaNValue(_Gd, pen, pTempArray);
				}
			}
		}

		/// <summary>
		/// Draws one histogram bar. Toggle 2 switches the histogram on. Colours 2 and 4 are the
		/// rising and falling outlines, and colours 3 and 5 are their fills.
		/// </summary>
		private void drawSEPARATION(Graphics _Gd, cChartSetting _setting, float _X, float _Y, float _Width, float _Height, bool _Up, int compareValue)
		{
			// A NaN height comes from a NaN separation and is skipped before the smoothing mode is
			// touched.
			if (double.IsNaN(_Height))
			{
				return;
			}
			ArrayList toggles = _setting.m_arrToggles;
			ArrayList colors = _setting.m_arrColors;
			// Antialiasing is off while the bar is drawn and set back to AntiAlias afterward,
			// regardless of the earlier mode.
			_Gd.SmoothingMode = SmoothingMode.None;
			if ((bool)toggles[2])
			{
				Color cUpColor = (Color)colors[2];
				// Fills use alpha 60 so the bars stay translucent under the lines.
				Color cUpColorIn = Color.FromArgb(60, (Color)colors[3]);
				Color cDownColor = (Color)colors[4];
				Color cDownColorIn = Color.FromArgb(60, (Color)colors[5]);

				// The bar is shifted 2 pixels right and narrowed by 2 to leave a gap between
				// slots, never narrower than 1. A 10-pixel slot gives an 8-pixel bar, and a
				// 2.5-pixel slot gives 1.
				_Width = _Width - 2 < 1 ? 1 : _Width - 2;
				// With m_bBase0, or with no change from the previous bar, the colour follows the
				// sign of the bar. Otherwise it follows the direction of change, so a rising
				// negative bar still gets the up colours.
				if (_setting.m_bBase0 || compareValue == (int)CompareValue.equal)
				{
					if (_Up)
					{
						_Gd.FillRectangle(new SolidBrush(cUpColorIn), _X + 2, _Y, _Width, _Height);
						_Gd.DrawRectangle(new Pen(cUpColor, 0.5f), _X + 2, _Y, _Width, _Height);
					}
					else
					{
						_Gd.FillRectangle(new SolidBrush(cDownColorIn), _X + 2, _Y, _Width, _Height);
						_Gd.DrawRectangle(new Pen(cDownColor, 0.5f), _X + 2, _Y, _Width, _Height);
					}
				}
				else if (compareValue == (int)CompareValue.higher)
				{
					_Gd.FillRectangle(new SolidBrush(cUpColorIn), _X + 2, _Y, _Width, _Height);
					_Gd.DrawRectangle(new Pen(cUpColor, 0.5f), _X + 2, _Y, _Width, _Height);
				}
				else
				{
					_Gd.FillRectangle(new SolidBrush(cDownColorIn), _X + 2, _Y, _Width, _Height);
					_Gd.DrawRectangle(new Pen(cDownColor, 0.5f), _X + 2, _Y, _Width, _Height);
				}
			}
			_Gd.SmoothingMode = SmoothingMode.AntiAlias;
		}

		/// <summary>
		/// equal is the first member and therefore the default; DrawOn starts each bar from it.
		/// </summary>
		private enum CompareValue
		{
			equal,
			higher,
			lower
		}
	}

	/// <summary>
	/// Value holder with a fixed 15-slot layout and a fixed 0–100 range for scaling.
	/// </summary>
	internal class PCIData : cChartCalcData
	{
		public static int MaxRangeValue = 15;
		/// <summary>
		/// Static fields initialise in textual order, so the chain gives BidOpenIndex 0 through
		/// AverageCloseIndex 11, then PointsIndex 12, PercentPointsIndex 13 and
		/// SlowPercentPointsIndex 14. This matches the 15 slots of MaxRangeValue.
		/// </summary>
		public static int DateTimeIndex = -1;
		public static int BidOpenIndex = DateTimeIndex + 1;
		public static int BidHightIndex = BidOpenIndex + 1;
		public static int BidLowIndex = BidHightIndex + 1;
		public static int BidCloseIndex = BidLowIndex + 1;
		public static int AskOpenIndex = BidCloseIndex + 1;
		public static int AskHightIndex = AskOpenIndex + 1;
		public static int AskLowIndex = AskHightIndex + 1;
		public static int AskCloseIndex = AskLowIndex + 1;
		public static int AverageOpenIndex = AskCloseIndex + 1;
		public static int AverageHightIndex = AverageOpenIndex + 1;
		public static int AverageLowIndex = AverageHightIndex + 1;
		public static int AverageCloseIndex = AverageLowIndex + 1;
		public static int PointsIndex = AverageCloseIndex + 1;
		public static int PercentPointsIndex = PointsIndex + 1;
		public static int SlowPercentPointsIndex = PercentPointsIndex + 1;

		public PCIData()
		{
			this.m_arrValue = new double[MaxRangeValue];
		}

		/// <summary>
		/// The range is fixed at 0 to 100, whatever settings are passed in.
		/// </summary>
		public override double[] GetValueMinMax(cChartSetting chartSettings)
		{
			return new double[] { 0 ,100 };
		}
	}
}
