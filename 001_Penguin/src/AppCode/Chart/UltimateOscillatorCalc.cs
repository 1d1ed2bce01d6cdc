/*
 * Computes an Ultimate Oscillator series from the candle rows in m_arrOrgData and draws it as one
 * line under a header that shows the three periods and the current value. Calc reads the periods
 * from the settings, calcUO builds buying-pressure and true-range arrays, sums them over three
 * windows and blends the ratios, and Calc then wraps each row with its copied prices and its
 * oscillator value into m_arrChartCalcData. DrawOn reads that list, so Calc must run before
 * drawing; DrawOn maps the values to points and calls DrawGridTime, drawLines and drawHeaderText
 * in that order. OnMouseMove only sets the header-hover flag. The file also declares
 * WilliamsRData, a 15-slot row layout whose vertical scale is fixed at 0 to 100.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Text;

namespace Penguin.AppCode.Chart
{
	/// <summary>
	/// Ultimate Oscillator算出クラス
	/// </summary>
	public class UltimateOscillatorCalc : cChartCalc
	{
		/// <summary>
		/// Default periods 7, 14 and 28; Calc replaces them with the first three setting
		/// parameters, and drawHeaderText prints whatever values they hold.
		/// </summary>
		double _uosi1 = 7;
		double _uosi2 = 14;
		double _uosi3 = 28;
		///***********************************************************
		/// <summary>
		/// UltimateOscillatorCalcクラスのコンストラクタメソッド
		/// </summary>
		public UltimateOscillatorCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval) : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
		{
			// A null setting leaves m_Setting as the base constructor left it, and Calc then keeps
			// the default periods.
			if (_Setting != null)
			{
				m_Setting = _Setting;
			}

			// Marks this calculator as a technical chart rather than a price chart.
			m_bIsTechChart = true;
		}

		///***********************************************************
		/// <summary>
		/// UltimateOscillatorCalcクラスのCalcメソッド
		/// </summary>
		public override bool Calc()
		{
			// 計算を行う
			if (m_Setting != null)
			{
				// m_arrParams must hold at least three entries, or reading ArrayTemp[2] throws
				// IndexOutOfRangeException.
				double[] ArrayTemp = new double[m_Setting.m_arrParams.Count];
				m_Setting.m_arrParams.CopyTo(ArrayTemp);
				_uosi1 = ArrayTemp[0];
				_uosi2 = ArrayTemp[1];
				_uosi3 = ArrayTemp[2];
			}

			// Ultimate Oscillatorの計算
			if (m_arrOrgData.Count > 0)
			{
				// The periods are truncated to int here, so a parameter of 7.9 gives a 7-bar
				// window.
				double[] teichakuActual = calcUO((int)_uosi1, (int)_uosi2, (int)_uosi3);

				// The list is rebuilt only when there is data; with zero rows the previous
				// m_arrChartCalcData stays in place.
				m_arrChartCalcData = new ArrayList();
				for (int i = 0; i < m_arrOrgData.Count; i++)
				{
					// Result row i pairs with source row i, so teichakuActual[i] belongs to the
					// same date as OrgData.
					cChartData OrgData = (cChartData)m_arrOrgData[i];

					UltimateOscillatorData tmpChartCalcData = new UltimateOscillatorData();
					tmpChartCalcData.m_Date = OrgData.m_Date;
					//Bid
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.BidOpenIndex] = OrgData.m_arrValue[UltimateOscillatorData.BidOpenIndex];
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.BidHightIndex] = OrgData.m_arrValue[UltimateOscillatorData.BidHightIndex];
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.BidLowIndex] = OrgData.m_arrValue[UltimateOscillatorData.BidLowIndex];
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.BidCloseIndex] = OrgData.m_arrValue[UltimateOscillatorData.BidCloseIndex];

					//Ask
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.AskOpenIndex] = OrgData.m_arrValue[UltimateOscillatorData.AskOpenIndex];
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.AskHightIndex] = OrgData.m_arrValue[UltimateOscillatorData.AskHightIndex];
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.AskLowIndex] = OrgData.m_arrValue[UltimateOscillatorData.AskLowIndex];
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.AskCloseIndex] = OrgData.m_arrValue[UltimateOscillatorData.AskCloseIndex];

					//Average
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.AverageOpenIndex] = OrgData.m_arrValue[UltimateOscillatorData.AverageOpenIndex];
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.AverageHightIndex] = OrgData.m_arrValue[UltimateOscillatorData.AverageHightIndex];
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.AverageLowIndex] = OrgData.m_arrValue[UltimateOscillatorData.AverageLowIndex];
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.AverageCloseIndex] = OrgData.m_arrValue[UltimateOscillatorData.AverageCloseIndex];

					//Uosi
					tmpChartCalcData.m_arrValue[UltimateOscillatorData.UosiValueIndex] = teichakuActual[i];

					//計算データに保存
					m_arrChartCalcData.Add(tmpChartCalcData);

				}

			}

			// Returns true in every case, including when there is no data.
			return true;

		}

		// Uosi calculation
		private double[] calcUO(int period1, int period2, int period3)
		{
			// Every array has one slot per source row, and UosiArray[i] pairs with
			// m_arrOrgData[i].
			int Length = m_arrOrgData.Count;
			double[] UosiArray = new double[Length];
			double[] arrTR = new double[Length];      // True range
			double[] arrBP = new double[Length];      // buying pressure
			// The window buffers are indexed from 0 up to period-1, so no period may exceed
			// ChartConst.MAX_CHART_CANDLE.
			double[] BufferArrayForPeriod = new double[ChartConst.MAX_CHART_CANDLE];
			double[] BufferArrayForPeriodOfTr = new double[ChartConst.MAX_CHART_CANDLE];

			// Buying Pressure算出
			for (int i = 0; i < Length; i++)
			{
				double dTemp;
				cChartData NowData;
				// Row i+1 supplies the close that is compared with row i; the last row has no such
				// neighbour, so only its own low is used.
				if (i + 1 == Length)
				{
					//最後の項目ならば、今回の最安値だけ
					NowData = (cChartData)m_arrOrgData[i];
					dTemp = NowData.m_arrValue[UltimateOscillatorData.AverageLowIndex];

				}
				else
				{
					//通常なら、min(今回の安値, 前回の終値)の計算を行う
					NowData = (cChartData)m_arrOrgData[i];
					cChartData AfterData = (cChartData)m_arrOrgData[i + 1];
					dTemp = Math.Min(NowData.m_arrValue[UltimateOscillatorData.AverageLowIndex], AfterData.m_arrValue[UltimateOscillatorData.AverageCloseIndex]);
				}
				// Buying pressure is close minus the lower of low and the neighbour's close: close
				// 1.15, low 1.10 and neighbour close 1.12 give 1.15 - 1.10 = 0.05.
				arrBP[i] = (NowData.m_arrValue[UltimateOscillatorData.AverageCloseIndex] - dTemp);
			}


			// True range算出
			for (int i = 0; i < Length; i++)
			{
				cChartData Data;
				// The last row has no neighbour close, so its true range is simply high minus low.
				if (i + 1 == Length)
				{
					//最後の項目ならば、今回の高値 - 今回の安値
					Data = (cChartData)m_arrOrgData[i];
					arrTR[i] = (Data.m_arrValue[UltimateOscillatorData.AverageHightIndex] - Data.m_arrValue[UltimateOscillatorData.AverageLowIndex]);
				}
				else
				{
					//通常なら、max(今回の高値, 前回の終値) - min(前回の終値, 今回の安値)の計算を行う
					Data = (cChartData)m_arrOrgData[i];
					cChartData Data2 = (cChartData)m_arrOrgData[i + 1];
					// With high 1.20, low 1.10 and neighbour close 1.12, the range is max(1.20,
					// 1.12) - min(1.12, 1.10) = 0.10.
					arrTR[i] = Math.Max(Data.m_arrValue[UltimateOscillatorData.AverageHightIndex],
										Data2.m_arrValue[UltimateOscillatorData.AverageCloseIndex]) -
										Math.Min(Data2.m_arrValue[UltimateOscillatorData.AverageCloseIndex],
										Data.m_arrValue[UltimateOscillatorData.AverageLowIndex]);
				}

			}

			// Each window runs from row i toward higher indices, so the oscillator exists only
			// while period3 rows remain: with 100 rows and period3 28, rows 0 to 72 get values and
			// rows 73 to 99 become NaN. With fewer rows than period3, every row becomes NaN.
			for (int i = 0; i < Length; i++)
			{
				// ローソク足の本数がmaxのローソク足本数を超える場合、終了する
				if (i > (Length - period3))
				{
					// その他の場合、データがないを設定
					for (int j = i; j < Length; j++)
					{
						UosiArray[j] = double.NaN;
					}

					// Every later row has already been set to NaN, so the loop can stop.
					break;
				}
				// Now データが無い場合
				if (m_arrOrgData[i] == null)
				{
					// データがないを設定
					UosiArray[i] = double.NaN;
				}
				else
				{
					// 1st Period
					// 計算すべきローソク足の本数がmaxのローソク足本数を超える場合
					for (int j = i; j < i + period1; j++)
					{
						// The j >= Length checks below are what mark slots past the data end; a
						// first or second period longer than period3 can reach them.
						if (j > Length)
						{
							for (int k = j; k < (i + period1); k++)
							{
								BufferArrayForPeriod[k - i] = double.NaN;
								BufferArrayForPeriodOfTr[k - i] = double.NaN;
							}

							break;
						}

						// arrBPはNULLかどうか、arrTrはNULLかどうか
						if (j >= Length)
						{
							// Slots past the end become NaN, and sumOfArray skips them, so a
							// window cut short by the data end sums fewer bars.
							BufferArrayForPeriod[j - i] = double.NaN;
						}
						else if (Double.IsNaN(arrBP[j]))
						{
							BufferArrayForPeriod[j - i] = double.NaN;
						}
						else
						{
							BufferArrayForPeriod[j - i] = arrBP[j];
						}
						if (j >= Length)
						{
							BufferArrayForPeriodOfTr[j - i] = double.NaN;
						}
						else if (Double.IsNaN(arrTR[j]))
						{
							BufferArrayForPeriodOfTr[j - i] = double.NaN;
						}
						else
						{
							BufferArrayForPeriodOfTr[j - i] = arrTR[j];
						}

					}

					// The ratio is summed buying pressure over summed true range; if the
					// true-range sum is 0, double division yields NaN or infinity rather than
					// throwing.
					double avgBp = sumOfArray(BufferArrayForPeriod, period1) / sumOfArray(BufferArrayForPeriodOfTr, period1);

					// 2nd Period
					// 計算すべきローソク足の本数がmaxのローソク足本数を超える場合
					for (int j = i; j < i + period2; j++)
					{
						if (j > Length)
						{
							for (int k = j; k < (i + period2); k++)
							{
								BufferArrayForPeriod[k - i] = double.NaN;
								BufferArrayForPeriodOfTr[k - i] = double.NaN;
							}

							break;
						}

						// arrBPはNULLかどうか、arrTrはNULLかどうか
						if (j >= Length)
						{
							BufferArrayForPeriod[j - i] = double.NaN;
						}
						else if (Double.IsNaN(arrBP[j]))
						{
							BufferArrayForPeriod[j - i] = double.NaN;
						}
						else
						{
							BufferArrayForPeriod[j - i] = arrBP[j];
						}
						if (j >= Length)
						{
							BufferArrayForPeriodOfTr[j - i] = double.NaN;
						}
						else if (Double.IsNaN(arrTR[j]))
						{
							BufferArrayForPeriodOfTr[j - i] = double.NaN;
						}
						else
						{
							BufferArrayForPeriodOfTr[j - i] = arrTR[j];
						}
					}

					// The two buffers are reused for every period; sumOfArray reads only the first
					// period2 slots, so leftovers from the first window have no effect.
					double avgBp2 = sumOfArray(BufferArrayForPeriod, period2) / sumOfArray(BufferArrayForPeriodOfTr, period2);

					// 3rd Period
					// 計算すべきローソク足の本数がmaxのローソク足本数を超える場合
					for (int j = i; j < i + period3; j++)
					{
						if (j > Length)
						{
							for (int k = j; k < (i + period3); k++)
							{
								BufferArrayForPeriod[k - i] = double.NaN;
								BufferArrayForPeriodOfTr[k - i] = double.NaN;
							}

							break;
						}

						// arrBPはNULLかどうか、arrTrはNULLかどうか
						if (j >= Length)
						{
							BufferArrayForPeriod[j - i] = double.NaN;
						}
						else if (Double.IsNaN(arrBP[j]))
						{
							BufferArrayForPeriod[j - i] = double.NaN;
						}
						else
						{
							BufferArrayForPeriod[j - i] = arrBP[j];
						}
						if (j >= Length)
						{
							BufferArrayForPeriodOfTr[j - i] = double.NaN;
						}
						else if (Double.IsNaN(arrTR[j]))
						{
							BufferArrayForPeriodOfTr[j - i] = double.NaN;
						}
						else
						{
							BufferArrayForPeriodOfTr[j - i] = arrTR[j];
						}

					}

					// The three ratios are then blended 4:2:1 and scaled to 0..100: ratios 0.6,
					// 0.5 and 0.4 give (2.4 + 1.0 + 0.4) / 7 * 100 ≈ 54.29.
					double avgBp3 = sumOfArray(BufferArrayForPeriod, period3) / sumOfArray(BufferArrayForPeriodOfTr, period3);

					// UO算出
					UosiArray[i] = (avgBp * 4 + avgBp2 * 2 + avgBp3) / (7) * 100;

				}
			}

			//その他を返す
			return UosiArray;

		}

		// batch sum
		private double sumOfArray(double[] arr, int count)
		{

			// Adds the first count entries of arr and skips NaN entries, so a window with no
			// values sums to 0.
			double Retvalue = 0;

			for (int i = 0; i < count; i++)
			{

				if (!Double.IsNaN(arr[i]))
				{
					Retvalue += arr[i];
				}

			}

			// The caller divides two of these sums, so an all-NaN true-range window gives a zero
			// denominator.
			return Retvalue;
		}

		///***********************************************************
		/// <summary>
		/// UltimateOscillatorCalcクラスの描画メソッド
		/// </summary>
		public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _min, double _max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
		{
			// スクロールなしの場合
			if ((_iStart + _iNum) <= m_arrChartCalcData.Count)
			{
				//任意グラフ描画のＹ方向最小最大値を計算する
				double[] dMaxminyRsi = GetValueMinMax(_iStart, _iNum + _iStart - 1);

				//表示するローソク足必要な幅を取る
				double dWidth = _Width / _iNum;

				// 描画する範囲開始日付のインデックスを求める
				int iTrueIndex = (_iStart + _iNum) - 1;

				// 一炼Index
				int iPointIndex = _iStart + _iNum - 1;

				// The loop below writes every slot, so no slot keeps the default (0,0) point.
				PointF[] arrTempPoints = new PointF[_iNum];

				// 一炼X座標
				double X40 = _X + (dWidth / 2);

				// Index
				int i = iPointIndex - _iStart;

				// The walk runs from the highest index down, while X grows from the left edge:
				// with _iStart 10 and _iNum 5, row 14 goes to slot 4 at the leftmost column and
				// row 10 goes to slot 0 at the rightmost.
				while (iTrueIndex >= _iStart)
				{
					//示するデータを取りだす
					UltimateOscillatorData TargetData = (UltimateOscillatorData)m_arrChartCalcData[iTrueIndex];

					// A missing row still advances X and the slot index, so the later points keep
					// their columns.
					if (TargetData != null)
					{

						//UltimateOscillator値のY座標を求める
						double dY = _Y + xutil.MapValueToY(dMaxminyRsi[0], dMaxminyRsi[1], _Height, TargetData.m_arrValue[UltimateOscillatorData.UosiValueIndex], true);

						//必須オブジェクト作成
						PointF Temp = new PointF((float)X40, (float)dY);

						//新規更新した線の座標Arrayに保存
						arrTempPoints[i] = Temp;
					}
					else
					{
						// NaN points are skipped by drawLineWithoutNaNValue, which leaves a gap in
						// the line.
						arrTempPoints[i] = new PointF(float.NaN, float.NaN);

					}
					// 次の座標を求める
					X40 += dWidth;

					//Index減少
					iTrueIndex--;
					// X and the slot index move in opposite directions, so the array is filled
					// from its end toward slot 0.
					i--;
				}

				//横線と目盛り描画
				DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, dMaxminyRsi[0], dMaxminyRsi[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);

				// UltimateOscillator描画
				ArrayList ArrTemp = new ArrayList();
				// This is the only series, so drawLines and drawHeaderText see it at position 0,
				// which matches the first toggle and colour in the settings.
				ArrTemp.Add(arrTempPoints);
				drawLines(_Gd, m_Setting, ArrTemp);

				// The header is drawn after the line and grid, so its background fill covers
				// anything drawn in the strip above _Y.
				drawHeaderText(_Gd, m_Setting, ArrTemp, _AllWidth - 2, _Y, _DecimalEffectiveDigit);

			}
			else// スクロールありの場合
			{
				//任意グラフ描画のＹ方向最小最大値を計算する
				double[] dMaxminyPRICEOSClongsin = GetValueMinMax(_iStart, m_arrChartCalcData.Count + _iStart - 1);

				//表示するローソク足必要な幅を取る
				double dWidth = _Width / _iNum;

				// 描画する範囲開始日付のインデックスを求める
				int iTrueIndex = m_arrChartCalcData.Count - 1;

				// 一炼Index
				int iPointIndex = m_arrChartCalcData.Count - 1;

				// When scrolled past the end, only Count - _iStart rows exist, so the remaining
				// slots stay NaN and are skipped when drawing.
				PointF[] arrTempPoints = new PointF[_iNum];
				for (int k = 0; k < _iNum; k++) { arrTempPoints[k] = new PointF(float.NaN, float.NaN); }

				// 一炼X座標
				double X40 = _X + (dWidth / 2);

				// Index
				int i = iPointIndex - _iStart;

				// Only rows _iStart through Count-1 exist: with Count 100, _iStart 90 and _iNum
				// 20, rows 99 to 90 fill the ten leftmost columns and the other ten slots stay
				// NaN.
				while (iTrueIndex >= _iStart)
				{
					//示するデータを取りだす
					UltimateOscillatorData TargetData = (UltimateOscillatorData)m_arrChartCalcData[iTrueIndex];

					if (TargetData != null)
					{
						//UltimateOscillator値のY座標を求める
						double dY = _Y + xutil.MapValueToY(dMaxminyPRICEOSClongsin[0], dMaxminyPRICEOSClongsin[1], _Height, TargetData.m_arrValue[UltimateOscillatorData.UosiValueIndex], true);

						//必須オブジェクト作成
						PointF Temp = new PointF((float)X40, (float)dY);

						//新規更新した線の座標Arrayに保存
						arrTempPoints[i] = Temp;
					}
					else
					{
						// A null row keeps its slot NaN and still advances X, as in the first
						// branch.
						arrTempPoints[i] = new PointF(float.NaN, float.NaN);
					}
					// 次の座標を求める
					X40 += dWidth;

					//Index減少
					iTrueIndex--;
					// The loop ends at row _iStart, which leaves slot 0.
					i--;
				}

				//横線と目盛り描画
				DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, dMaxminyPRICEOSClongsin[0], dMaxminyPRICEOSClongsin[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);

				// UltimateOscillator描画
				ArrayList ArrTemp = new ArrayList();
				ArrTemp.Add(arrTempPoints);
				drawLines(_Gd, m_Setting, ArrTemp);

				drawHeaderText(_Gd, m_Setting, ArrTemp, _AllWidth - 2, _Y, _DecimalEffectiveDigit);

			}

		}

		///***********************************************************
		/// <summary>
		/// マウスの動きで呼びだされるメソッド
		/// </summary>
		public override void OnMouseMove(float x, float y)
		{

			//どの判定に来たか判定できなかったらとりあえずfalseにしておく
			base.OnMouseMove((float)x, (float)y);
			// The flag is cleared on every move, so it is true only while the pointer is inside
			// the header box tested below.
			isOnHeaderMouseMove = false;

			Font headerFont;
			// The font size is one less than the setting, times 1.3333334, in pixels; a setting of
			// 17 gives 16 * 1.3333334 ≈ 21.33 px and is the only size drawn bold.
			if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
			{
				headerFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
			}
			else
			{
				headerFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
			}

			//文字列情報
			ResourceManager objResourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
			string[] targetString = { objResourceManager.GetString("HRSFX032000_chartname_RSI", m_CultureInfo) + "(0,0)" };

			// ヘッダー文字列領域かどうかの判定
			SizeF stringSize = new SizeF(157, 15);

			// Y
			Rectangle rectHeaderTextSize = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)stringSize.Width, (int)stringSize.Height);
			// The hit box is fixed at 157 by 15 pixels from x 0, starting one pixel below
			// m_HeaderTextPointF.Y, and it is tested against pMousePoint rather than the x and y
			// arguments.
			if (rectHeaderTextSize.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
			{
				isOnHeaderMouseMove = true;
			}
		}

		///***********************************************************
		/// <summary>
		/// ヘッド描画メソッド
		/// </summary>
		/// <param name="_Gd">グラフィクスオブジェクト</param>
		/// <param name="_setting">チャート設定情報クラス</param>
		/// <param name="_arrayPoints">座標情報配列</param>
		/// <param name="_AllWidth">チャートの幅</param>
		/// <param name="_Y">チャート描画のY位置</param>
		/// <param name="_DecimalEffectiveDigit">小数点有効桁数</param>
		public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
		{
			// When the chart starts less than 10 pixels down, only a 4.5-pixel background strip is
			// painted and no header text is drawn.
			if (_Y < 10)
			{
				_Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1f, 0f, (float)(_AllWidth - 0.5), 4.5f);
				return;
			}

			// The background covers the full width from the top down to one pixel above _Y.
			_Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1f, 0f, (float)(_AllWidth - 0.5), (float)_Y - 1.0f);

			Font headerFont;
			if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
			{
				headerFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
			}
			else
			{
				headerFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
			}


			// While the cross line is shown, m_TechValue1 keeps the value set elsewhere; otherwise
			// the row at m_ValidID is shown.
			if (!m_bIsShowCrossLine)
			{
				// 最新行を取得
				m_TechValue1 = ((UltimateOscillatorData)m_arrChartCalcData[m_ValidID]).m_arrValue[UltimateOscillatorData.UosiValueIndex];
			}
			//文字列情報
			ResourceManager objResourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
			// The second entry takes the three periods and the value, for example "(7,14,28)="
			// followed by the value.
			string[] targetString = { objResourceManager.GetString("HRSFX032000_chartname_RSI", m_CultureInfo) + " ", "({0},{1},{2})={3}" };

			//チャートヘッダーの表示文字列の描画
			if (_setting != null)
			{
				_Gd.DrawString(targetString[0], headerFont, new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 0, 0);
				SizeF stringSize = _Gd.MeasureString(targetString[0], headerFont);
				// The underline sits 2 pixels above the bottom of the label and stops 5 pixels
				// short of its measured width.
				_Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)), 0, ((int)m_HeaderTextPointF.Y) + stringSize.Height - 2, stringSize.Width - 5, ((int)m_HeaderTextPointF.Y) + stringSize.Height - 2);

				float titleValues = stringSize.Width;
				ArrayList arrToggles = _setting.m_arrToggles;
				ArrayList arrColors = _setting.m_arrColors;
				for (int i = 0; i < arrToggles.Count; i++)
				{
					Pen pen = new Pen(new SolidBrush((Color)arrColors[i]));
					string titleValue;
					// Only the first toggle can add text, because the format string exists only
					// for index 0.
					if ((bool)arrToggles[i] && i == 0)
					{
						titleValue = "";
						// The format string shows the three periods and then the value passed as
						// the fourth argument.
						titleValue = string.Format(targetString[1 + i], new object[] { _uosi1, _uosi2, _uosi3, (!double.IsNaN(m_TechValue1)) ? (m_TechValue1).ToString(ChartConst.SHOW_ADJUST) : "NaN" });
						_Gd.DrawString(titleValue, headerFont, new SolidBrush(pen.Color), titleValues, 0);
						stringSize = _Gd.MeasureString(titleValue, headerFont);
						// titleValues advances by the measured width, so any further text would
						// start after this value.
						titleValues = titleValues + stringSize.Width;
					}
				}
			}


		}

		///***********************************************************
		/// <summary>
		/// ラインを描画するメソッド
		/// </summary>
		private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
		{
			// Without settings, each line takes a fixed colour by its position, which allows at
			// most three lines; NaN points are skipped as in the configured path.
			if (_setting == null)
			{
				// These fallback colours are picked by series position.
				Color[] _colors = { Color.Red, Color.Yellow, Color.Green };
				for (int i = 0; i < _arrayPoints.Count; i++)
				{
					drawLineWithoutNaNValue(_Gd, new Pen(new SolidBrush(_colors[i])), (PointF[])_arrayPoints[i]);
				}
			}
			else
			{
				//引いてくる線の情報を取得する
				//表示ﾁｪｯｸ　色　線ｽﾀｲﾙ　線の太さ
				ArrayList arrToggles = _setting.m_arrToggles;
				ArrayList arrColors = _setting.m_arrColors;
				ArrayList arrLineStyle = _setting.m_arrLineStyle;
				ArrayList arrLineWidth = _setting.m_arrLineWidth;

				for (int i = 0; i < _arrayPoints.Count; i++)
				{
					// The pen starts black with the default width of 1; any style code outside 0
					// to 5 leaves it as a solid line of that width, in the configured colour.
					Pen pen = new Pen(new SolidBrush(Color.Black));
					if ((bool)arrToggles[i])
					{
						PointF[] _points = (PointF[])_arrayPoints[i];
						pen.Color = (Color)arrColors[i];
						// Codes 0 to 2 use the configured width with solid, dash or dash-dot
						// lines; codes 3 to 5 use the same styles at a fixed width of 2.
						switch ((int)arrLineStyle[i])
						{
							case 0:									// 実線
								pen.Width = (int)arrLineWidth[i];
								break;
							case 1:									// 点線　
								pen.DashStyle = DashStyle.Dash;
								pen.Width = (int)arrLineWidth[i];
								break;
							case 2:									// 一点鎖線
								pen.DashStyle = DashStyle.DashDot;
								pen.Width = (int)arrLineWidth[i];
								break;
							case 3:									// 太い実線
								pen.Width = 2;
								break;
							case 4:									// 太い点線
								pen.DashStyle = DashStyle.Dash;
								pen.Width = 2;
								break;
							case 5:									// 太い一点鎖線
								pen.DashStyle = DashStyle.DashDot;
								pen.Width = 2;
								break;
						}
						//線を描画する
						drawLineWithoutNaNValue(_Gd, pen, _points);
					}
				}
			}
		}
	}

	/// <summary>
	/// Williams %R データクラス
	/// </summary>
	public class WilliamsRData : cChartCalcData
	{
		// 最大値
		public static int MaxRangeValue = 15;
		// Time_Index
		public static int DateTimeIndex = -1;
		//BidOpen_Index
		public static int BidOpenIndex = DateTimeIndex + 1;
		//BidHight_Index
		public static int BidHightIndex = BidOpenIndex + 1;
		//BidLow_Index
		public static int BidLowIndex = BidHightIndex + 1;
		//BidClose_Index
		public static int BidCloseIndex = BidLowIndex + 1;
		//AskOpen_Index
		public static int AskOpenIndex = BidCloseIndex + 1;
		//AskHight_Index
		public static int AskHightIndex = AskOpenIndex + 1;
		//AskLow_Index
		public static int AskLowIndex = AskHightIndex + 1;
		//AskClose_Index
		public static int AskCloseIndex = AskLowIndex + 1;
		//AverageOpen_Index
		public static int AverageOpenIndex = AskCloseIndex + 1;
		//AverageHight_Index
		public static int AverageHightIndex = AverageOpenIndex + 1;
		//AverageLow_Index
		public static int AverageLowIndex = AverageHightIndex + 1;
		//AverageClose_Index
		public static int AverageCloseIndex = AverageLowIndex + 1;
		//ShortValueIndex
		public static int ShortValueIndex = AverageCloseIndex + 1;
		//MidValueIndex
		public static int MidValueIndex = ShortValueIndex + 1;
		//LongValueIndex
		public static int LongValueIndex = MidValueIndex + 1;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public WilliamsRData()
			: base()
		{
			//配列初期化                
			m_arrValue = new double[MaxRangeValue];
		}

		/// <summary>
		/// 最小最大値を取得する
		/// </summary>
		/// <returns></returns>
		public override double[] GetValueMinMax(cChartSetting chartSettings)
		{
			//yの最大値は100で、最小値は0
			double[] result = { 0, 100 };

			// The range is always 0 to 100, whatever settings are passed. The static indexes start
			// at DateTimeIndex -1, so BidOpen is slot 0 and LongValue is slot 14, which fills the
			// 15 slots set by MaxRangeValue. Because each index is computed from the one declared
			// before it, the fields must stay in that order.
			return result;
		}
	}
}
