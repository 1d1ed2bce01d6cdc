/*
 * Computes the five Ichimoku series (standard line, turning line, leading spans 1 and 2, and the
 * lagging span) from a list of candles, then draws them onto a GDI+ chart panel with the cloud
 * filled between the two leading spans. Calc must run before drawing. It reads the five periods
 * from the setting, pads a clone of the candles with leading nulls, runs calcIchimoku over that
 * clone, and stores one IchimokuData per padded row in m_arrChartCalcData. DrawOn maps a visible
 * slice of those rows to screen points and hit-tests the stored mouse point against every enabled
 * line and the cloud. It then hands the points to drawLines and drawHeaderText. OnMouseMove only
 * decides whether the cursor is over the header title area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Resources;

using ChartGeometry = Penguin.AppCode.CommonUtility;
namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Works mostly through inherited state. m_Setting, m_arrSetting, m_arrOrgData,
    /// m_arrChartCalcData, pMousePoint, the two hover flags and m_StdValue1 to 5 are all read or
    /// written here.
    /// </summary>
    class IchimokuCalc : cChartCalc
    {
		/// <summary>
		/// Default periods. Calc overwrites all five from m_Setting.m_arrParams, in the order
		/// standard, turning, leading span 1, leading span 2, lagging span, whenever a setting
		/// exists.
		/// </summary>
		private double standardRange = 26d;
        private double turningRange = 9d;
        /// <summary>
        /// 一目均衡計算が有効になるデータ数
		/// 標準線、転換線、先行スパン1の算出に必要
        /// </summary>
        private double preceding1st = 26d;
        /// <summary>
        /// 先行スパン2のデータ数
        /// </summary>
        private double preceding2nd = 52d;
		/// <summary>
		/// 遅行スパンのデータ
		/// </summary>
		private double delayRange = 26d;

        /// <summary>
        /// Set by calcIchimoku to the calcStartDataNum of the last calculation. That is the number
        /// of rows by which the leading spans are written back.
        /// </summary>
        private double m_iexCount;
        /// <summary>
        /// 新しく作成した一目均衡計算用の元データ
        /// </summary>
        private ArrayList m_arrIchimokuOrgData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_arrOrgData"></param>
        /// <param name="_Setting"></param>
        /// <param name="_strCurrencyPairIndex"></param>
        /// <param name="_strInterval"></param>
        public IchimokuCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting,string _strCurrencyPairIndex, string _strInterval)
            : base(_arrOrgData, _Setting, _arrSetting,_strCurrencyPairIndex, _strInterval)
        {

        }

        /// <summary>
        /// Calcメソッドのオーバーライド
        /// </summary>
        /// <returns></returns>
        public override bool Calc()
        {
            // Without a setting, the field defaults 26, 9, 26, 52, 26 stay in use. With one,
            // m_arrParams must hold at least five boxed doubles, because CopyTo into a Double[]
            // needs matching element types and the five reads below need the entries.
            if (m_Setting != null)
            {
                Double[] arrParams = new Double[m_Setting.m_arrParams.Count];
                m_Setting.m_arrParams.CopyTo(arrParams);
                standardRange = arrParams[0];
                turningRange = arrParams[1];
                preceding1st = arrParams[2];
                preceding2nd = arrParams[3];
                delayRange = arrParams[4];
            }
			// count is the minimum candle count for a full calculation: the leading-span period
			// plus the longer of the standard and turning periods, 26 + 26 = 52 with the defaults.
			// With fewer candles, reComputeDataCount reduces the padding below; for example 40
			// candles give 52 - 40 - 2 = 10.
			int count = (int)preceding1st + Math.Max((int)standardRange,(int)turningRange);
			int reComputeDataCount = 0;

			//先行期間が基本線・転換線の計算が計算できる最小データ数より大きい場合
			if (count > m_arrOrgData.Count)
			{
				reComputeDataCount = count - m_arrOrgData.Count-2;
			}

            m_arrIchimokuOrgData = new ArrayList();
            // The padding goes into this shallow clone rather than into m_arrOrgData, so the
            // candle list keeps its own indices. calcIchimoku reads only the padded copy.
            m_arrIchimokuOrgData = (ArrayList)m_arrOrgData.Clone();

			// Inserts preceding1st - 1 - reComputeDataCount nulls at the front: 25 with default
			// periods and enough data, 15 for 40 candles. This equals the calcStartDataNum that
			// calcIchimoku derives with the same formula, so the padded list and the five result
			// arrays come out the same length (125 rows for 100 candles, 55 for 40). A zero or
			// negative count inserts nothing.
			for (int i = 0; i < preceding1st-1 - reComputeDataCount; i++)
				{
					m_arrIchimokuOrgData.Insert(0, null);
				}
            

			// A startIndex of 0 makes result slot i correspond to padded row i. count is the
			// unpadded candle count, and the min and max arguments only seed range values inside
			// calcIchimoku.
			ArrayList arrList = calcIchimoku(0, 0, ChartConst.MAX_CHART_CANDLE, m_arrOrgData.Count, standardRange, turningRange, preceding1st, preceding2nd,delayRange);

            // 計算後のデータを格納するリストを初期化
            m_arrChartCalcData = new ArrayList();
            // One output row per padded row. Rows below m_arrOrgData.Count copy the date and the
            // bid, ask and average OHLC from m_arrOrgData at the same index, not from the padded
            // list. The extra rows at the end carry indicator values only.
            for (int i = 0; i < m_arrIchimokuOrgData.Count; i++)
            {
                IchimokuData pData = new IchimokuData();
                
                if (i < m_arrOrgData.Count)
                {
                    cChartData pOrgData = (cChartData)m_arrOrgData[i];
                    pData.m_Date = pOrgData.m_Date;

                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_BIDOPEN_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_BIDOPEN_INDEX];
                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_BIDHIGHT_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_BIDHIGHT_INDEX];
                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_BIDLOW_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_BIDLOW_INDEX];
                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_BIDCLOSE_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_BIDCLOSE_INDEX];

                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_ASKOPEN_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_ASKOPEN_INDEX];
                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_ASKHIGHT_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_ASKHIGHT_INDEX];
                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_ASKLOW_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_ASKLOW_INDEX];
                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_ASKCLOSE_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_ASKCLOSE_INDEX];

                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_OPEN_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_OPEN_INDEX];
                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_HIGHT_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_HIGHT_INDEX];
                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_LOW_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_LOW_INDEX];
                    pData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_CLOSE_INDEX] = pOrgData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_CLOSE_INDEX];
                }

                // With preceding1st of 1 or more, each result array is at least as long as the
                // padded list, so indexing by i stays in range. Slots that were never computed
                // hold NaN.
                pData.m_arrValue[IchimokuData.ICHIMOKUDATA_STANDARD_POINTS_INDEX] = ((double[])arrList[0])[i];
                pData.m_arrValue[IchimokuData.ICHIMOKUDATA_TURNING_POINTS_INDEX] = ((double[])arrList[1])[i];
                pData.m_arrValue[IchimokuData.ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX] = ((double[])arrList[2])[i];
                pData.m_arrValue[IchimokuData.ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX] = ((double[])arrList[3])[i];
                pData.m_arrValue[IchimokuData.ICHIMOKUDATA_DELAY_POINTS_INDEX] = ((double[])arrList[4])[i];

                m_arrChartCalcData.Add(pData);
            }

			// Calc has no failure return. Bad settings or data surface only as exceptions from the
			// casts and indexing above.
			return true;

        }

        //描画処理
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // Anti-aliasing is on for the whole draw and is reset to None at the end, whatever
            // mode the graphics object came in with.
            _Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Toggles 0 to 4 belong to the five lines and toggle 5 to the cloud. Every one is
            // unboxed to bool, so DrawOn needs a non-null m_Setting with at least six boolean
            // toggles.
            ArrayList arrToggles = m_Setting.m_arrToggles;

            // Cleared on each draw. The hit tests below set it again only when the mouse point
            // lies on an enabled line or inside the cloud.
            isOnMouseMove = false;

            //追加分の値を含めたときに_iNumよりも多くなるなら、_iStartを先に移動させる
            if ((_iNum - ChartConst.NUMBER_DISPLAY_CANDLE) < (m_arrChartCalcData.Count - m_arrOrgData.Count))
            {
                // Applies when the rows past the last candle (m_arrChartCalcData.Count -
                // m_arrOrgData.Count) outnumber the _iNum - NUMBER_DISPLAY_CANDLE spare slots. If
                // there are also more candles than slots, the window start moves forward by the
                // excess. For example, 25 extra rows against 10 spare slots shift _iStart by 15.
                if (m_arrOrgData.Count > _iNum)
                {
                    _iStart = _iStart + (m_arrChartCalcData.Count - m_arrOrgData.Count) - (_iNum - ChartConst.NUMBER_DISPLAY_CANDLE); 
                }
            }

			//一目均衡変換データの長さが短いときは、
			if (_iStart + _iNum > m_arrChartCalcData.Count)
			{
				// This branch handles a window that reaches past the last calculated row. Slots
				// with no row keep the NaN points set below, so nothing is drawn or hit there.
				System.Drawing.Color d = Color.FromArgb(128, Color.Gray); //BarChart用
				double[] arrMaxMin = new double[] { _Min, _Max };
				double wPitch = _Width / _iNum;

				// When _iStart is above zero, this starts beyond the last row, and the first loop
				// pass clamps it to Count - 1. The resulting pointIndex stays below _iNum, because
				// this branch runs only when Count < _iStart + _iNum.
				int index = _iStart + m_arrChartCalcData.Count - 1;

				//PointFのリストを作る
				PointF[] Standard_PointsF = new PointF[_iNum];
				PointF[] Turning_PointsF = new PointF[_iNum];
				PointF[] Precedin1st_PointsF = new PointF[_iNum];
				PointF[] Precedin2nd_PointsF = new PointF[_iNum];
				PointF[] Delay_PointsF = new PointF[_iNum];
				for (int k = 0; k < _iNum; k++)
				{
					// The NaN pre-fill keeps empty slots from acting as PointF's default (0,0). It
					// matters on the first pass, whose hit test reads slot pointIndex + 1, which
					// is one of these empty slots.
					Standard_PointsF[k] = Turning_PointsF[k] = Precedin1st_PointsF[k] = Precedin2nd_PointsF[k] = Delay_PointsF[k] = new PointF(float.NaN, float.NaN);
				}

				//各値を格納するリスト
				ArrayList arrayData = new ArrayList();

				// The first point sits half a pitch in from the left edge. x grows by one pitch
				// per step while index falls, so higher row indices land further left. For
				// example, _Width 500 with _iNum 50 gives a pitch of 10 and a first x of _X + 5.
				double x = _X + wPitch / 2;
				double y1 = _Y;
				double y2 = _Y;
				double y3 = _Y;
				double y4 = _Y;
				double y5 = _Y;
				double max = arrMaxMin[1];
				double min = arrMaxMin[0];

				// pointIndex is the row's slot in the point arrays, i.e. its offset from the
				// window start _iStart.
				int pointIndex = index - _iStart;

				while (index >= _iStart)
				{
					//一目均衡データの長さより長いときは終了
					if (index > m_arrChartCalcData.Count - 1)
					{
						index = m_arrChartCalcData.Count - 1;
						pointIndex = index - _iStart;
						continue;
					}

					IchimokuData pData = (IchimokuData)m_arrChartCalcData[index];
                    if (pData != null)
                    {
                        // Each of the row's five values is mapped into the panel height between
                        // _Min and _Max by MapValueToY, then offset by the panel top _Y.
                        y1 = _Y + xutil.MapValueToY(arrMaxMin[0], arrMaxMin[1], _Height, pData.m_arrValue[IchimokuData.ICHIMOKUDATA_STANDARD_POINTS_INDEX], true);
                        y2 = _Y + xutil.MapValueToY(arrMaxMin[0], arrMaxMin[1], _Height, pData.m_arrValue[IchimokuData.ICHIMOKUDATA_TURNING_POINTS_INDEX], true);
                        y3 = _Y + xutil.MapValueToY(arrMaxMin[0], arrMaxMin[1], _Height, pData.m_arrValue[IchimokuData.ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX], true);
                        y4 = _Y + xutil.MapValueToY(arrMaxMin[0], arrMaxMin[1], _Height, pData.m_arrValue[IchimokuData.ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX], true);
                        y5 = _Y + xutil.MapValueToY(arrMaxMin[0], arrMaxMin[1], _Height, pData.m_arrValue[IchimokuData.ICHIMOKUDATA_DELAY_POINTS_INDEX], true);
                    }
                    else
                    {
                        // A missing row gives NaN coordinates, so drawLines skips the segments and
                        // RemoveNaNAndFillPoligon drops the vertices.
                        y1 = double.NaN;
                        y2 = double.NaN;
                        y3 = double.NaN;
                        y4 = double.NaN;
                        y5 = double.NaN;
                    }
					

					System.Drawing.PointF possition1 = new System.Drawing.PointF((float)x,(float) y1);
					System.Drawing.PointF possition2 = new System.Drawing.PointF((float)x,(float) y2);
					System.Drawing.PointF possition3 = new System.Drawing.PointF((float)x, (float)y3);
					System.Drawing.PointF possition4 = new System.Drawing.PointF((float)x,(float) y4);
					System.Drawing.PointF possition5 = new System.Drawing.PointF((float)x,(float) y5);

					// All five arrays share the same slot and x, so a slot holds one column of the
					// chart across every series.
					Standard_PointsF[pointIndex] = possition1;
					Turning_PointsF[pointIndex] = possition2;
					Precedin1st_PointsF[pointIndex] = possition3;
					Precedin2nd_PointsF[pointIndex] = possition4;
					Delay_PointsF[pointIndex] = possition5;

					// The guard keeps pointIndex + 1 inside the arrays. Each test checks the
					// segment from the point placed on the previous pass (or a NaN slot) to the
					// current point of the same series.
					if (index < _iStart + _iNum - 1)
					{
						bool bRes = false;
						// The standard line is tested first and unconditionally. Inside this loop
						// isOnMouseMove only ever changes from false to true, so a hit found at
						// any slot survives the remaining passes.
						if ((bool)arrToggles[0])
						{
							bRes = ChartGeometry.IsOnLine(Standard_PointsF[pointIndex + 1], possition1, this.pMousePoint);
							if (bRes == true)
							{
								isOnMouseMove = true;
							}
						}
						// Later series are tested only while nothing has matched yet, so the first
						// hit in toggle order ends further testing.
						if ((bool)arrToggles[1])
						{
							bRes = ChartGeometry.IsOnLine(Turning_PointsF[pointIndex + 1], possition2, this.pMousePoint);
							if (isOnMouseMove == false)
							{
								if (bRes == true)
								{
									isOnMouseMove = true;
								}
							}
						}
						if ((bool)arrToggles[2])
						{
							bRes = ChartGeometry.IsOnLine(Precedin1st_PointsF[pointIndex + 1], possition3, this.pMousePoint);
							if (isOnMouseMove == false)
							{
								if (bRes == true)
								{
									isOnMouseMove = true;
								}
							}
						}
						if ((bool)arrToggles[3])
						{
							if (isOnMouseMove == false)
							{
								if (ChartGeometry.IsOnLine(Precedin2nd_PointsF[pointIndex + 1], possition4, this.pMousePoint) == true)
								{
									isOnMouseMove = true;
								}
							}
						}
						if ((bool)arrToggles[4])
						{
							if (isOnMouseMove == false)
							{
								if (ChartGeometry.IsOnLine(Delay_PointsF[pointIndex + 1], possition5, this.pMousePoint) == true)
								{
									isOnMouseMove = true;
								}
							}
						}
					}

					x += wPitch;
					index--;
					pointIndex--;
				}

				//雲のために判定する
				if ((bool)arrToggles[5])
				{
					if (isOnMouseMove == false)
					{
						// The polygon outline runs along leading span 1 in slot order and then
						// back along leading span 2 in reverse, which closes the band between
						// them. NaN slots are passed on to IsInPolygon unchanged.
						ArrayList arr = new ArrayList();
						arr.AddRange(Precedin1st_PointsF);
						for (int i = Precedin2nd_PointsF.Length - 1; i >= 0; i--)
						{
							arr.Add(Precedin2nd_PointsF[i]);
						}
						// The result is assigned directly, but this code runs only when no line
						// has matched, so a line hit is never overwritten.
						isOnMouseMove = ChartGeometry.IsInPolygon(arr, this.pMousePoint);
					}
				}

				// Order matters: drawLines reads index 2 and 3 as the two leading spans, and index
				// i of this list pairs with toggle, colour, style and width i of the setting.
				ArrayList arrPoints = new ArrayList();
				arrPoints.Add(Standard_PointsF);
				arrPoints.Add(Turning_PointsF);
				arrPoints.Add(Precedin1st_PointsF);
				arrPoints.Add(Precedin2nd_PointsF);
				arrPoints.Add(Delay_PointsF);

				drawLines(_Gd, base.m_Setting, arrPoints);
				this.drawHeaderText(_Gd, base.m_Setting, arrPoints, _AllWidth - 2, _Y - 0, _DecimalEffectiveDigit);
			}
			else
			{
				// Here the whole window lies inside the calculated rows. Every slot receives a
				// point, so no NaN pre-fill is needed.
				Color d = Color.FromArgb(128, Color.Gray); //BarChart用
				double[] arrMaxMin = new double[] { _Min, _Max };
				double wPitch = _Width / _iNum;

				// index starts at the window's last row and walks down to _iStart, filling
				// pointIndex from _iNum - 1 down to 0.
				int index = _iStart + _iNum - 1;

				//PointFのリストを作る
				PointF[] Standard_PointsF = new PointF[_iNum];
				PointF[] Turning_PointsF = new PointF[_iNum];
				PointF[] Precedin1st_PointsF = new PointF[_iNum];
				PointF[] Precedin2nd_PointsF = new PointF[_iNum];
				PointF[] Delay_PointsF = new PointF[_iNum];

				//各値を格納するリスト
				ArrayList arrayData = new ArrayList();

				double x = _X + wPitch / 2;
				double y1 = _Y;
				double y2 = _Y;
				double y3 = _Y;
				double y4 = _Y;
				double y5 = _Y;
				double max = arrMaxMin[1];
				double min = arrMaxMin[0];

				int pointIndex = index - _iStart;

				while (index >= _iStart)
				{
					//一目均衡データの長さより長いときは終了
					if (index > m_arrChartCalcData.Count - 1)
					{
						index = m_arrChartCalcData.Count - 1;
						pointIndex = index - _iStart;
						continue;
					}

					// Same per-row mapping as the other branch: a present row yields five screen Y
					// values, and a missing row yields NaN for all five.
					IchimokuData pData = (IchimokuData)m_arrChartCalcData[index];
                    if (pData != null)
                    {
                        y1 = _Y + xutil.MapValueToY(arrMaxMin[0], arrMaxMin[1], _Height, pData.m_arrValue[IchimokuData.ICHIMOKUDATA_STANDARD_POINTS_INDEX], true);
                        y2 = _Y + xutil.MapValueToY(arrMaxMin[0], arrMaxMin[1], _Height, pData.m_arrValue[IchimokuData.ICHIMOKUDATA_TURNING_POINTS_INDEX], true);
                        y3 = _Y + xutil.MapValueToY(arrMaxMin[0], arrMaxMin[1], _Height, pData.m_arrValue[IchimokuData.ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX], true);
                        y4 = _Y + xutil.MapValueToY(arrMaxMin[0], arrMaxMin[1], _Height, pData.m_arrValue[IchimokuData.ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX], true);
                        y5 = _Y + xutil.MapValueToY(arrMaxMin[0], arrMaxMin[1], _Height, pData.m_arrValue[IchimokuData.ICHIMOKUDATA_DELAY_POINTS_INDEX], true);
                    }
                    else
                    {
                        y1 = double.NaN;
                        y2 = double.NaN;
                        y3 = double.NaN;
                        y4 = double.NaN;
                        y5 = double.NaN;
                    }


					System.Drawing.PointF possition1 = new System.Drawing.PointF((float)x, (float)y1);
					System.Drawing.PointF possition2 = new System.Drawing.PointF((float)x, (float)y2);
					System.Drawing.PointF possition3 = new System.Drawing.PointF((float)x, (float)y3);
					System.Drawing.PointF possition4 = new System.Drawing.PointF((float)x, (float)y4);
					System.Drawing.PointF possition5 = new System.Drawing.PointF((float)x, (float)y5);

					Standard_PointsF[pointIndex] = possition1;
					Turning_PointsF[pointIndex] = possition2;
					Precedin1st_PointsF[pointIndex] = possition3;
					Precedin2nd_PointsF[pointIndex] = possition4;
					Delay_PointsF[pointIndex] = possition5;

					//ヘッダーを表示させるためにはあと一回マウスの移動が必要なため、最後の値のときは判定させない。
					if (index < _iStart + _iNum - 1)
					{
						// Same toggle-ordered testing as above: the standard line is checked
						// first, and each later series only while isOnMouseMove is still false.
						if ((bool)arrToggles[0])
						{
							if (ChartGeometry.IsOnLine(Standard_PointsF[pointIndex + 1], possition1, this.pMousePoint) == true)
							{
								isOnMouseMove = true;
							}
						}
						if ((bool)arrToggles[1])
						{
							if (isOnMouseMove == false)
							{
								if (ChartGeometry.IsOnLine(Turning_PointsF[pointIndex + 1], possition2, this.pMousePoint) == true)
								{
									isOnMouseMove = true;
								}
							}
						}
						if ((bool)arrToggles[2])
						{
							if (isOnMouseMove == false)
							{
								if (ChartGeometry.IsOnLine(Precedin1st_PointsF[pointIndex + 1], possition3, this.pMousePoint) == true)
								{
									isOnMouseMove = true;
								}
							}
						}
						if ((bool)arrToggles[3])
						{
							if (isOnMouseMove == false)
							{
								if (ChartGeometry.IsOnLine(Precedin2nd_PointsF[pointIndex + 1], possition4, this.pMousePoint) == true)
								{
									isOnMouseMove = true;
								}
							}
						}
						if ((bool)arrToggles[4])
						{
							if (isOnMouseMove == false)
							{
								if (ChartGeometry.IsOnLine(Delay_PointsF[pointIndex + 1], possition5, this.pMousePoint) == true)
								{
									isOnMouseMove = true;
								}
							}
						}
					}

					x += wPitch;
					index--;
					pointIndex--;
				}

				//雲のために判定する
				if ((bool)arrToggles[5])
				{
					if (isOnMouseMove == false)
					{
						// Same closed outline as in the other branch: span 1 forward, then span 2
						// reversed.
						ArrayList arr = new ArrayList();
						arr.AddRange(Precedin1st_PointsF);
						for (int i = Precedin2nd_PointsF.Length - 1; i >= 0; i--)
						{
							arr.Add(Precedin2nd_PointsF[i]);
						}
						isOnMouseMove = ChartGeometry.IsInPolygon(arr, this.pMousePoint);
					}
				}

				// Same ordering rule as above: the list position matches the setting index used by
				// drawLines and the legend.
				ArrayList arrPoints = new ArrayList();
				arrPoints.Add(Standard_PointsF);
				arrPoints.Add(Turning_PointsF);
				arrPoints.Add(Precedin1st_PointsF);
				arrPoints.Add(Precedin2nd_PointsF);
				arrPoints.Add(Delay_PointsF);

				drawLines(_Gd, base.m_Setting, arrPoints);
				this.drawHeaderText(_Gd, base.m_Setting, arrPoints, _AllWidth - 2, _Y - 0, _DecimalEffectiveDigit);
			}
            _Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
        }

        /// <summary>
        /// Two passes. The first counts points with a NaN coordinate so the compacted array can be
        /// sized exactly. The second copies the remaining points in their original order.
        /// FillPolygon is called only with three or more points, so a run reduced to a line or a
        /// single point draws nothing. For example, 7 points with 3 NaN leave 4, and those are
        /// filled.
        /// </summary>
        private void RemoveNaNAndFillPoligon(Graphics Graphics, PointF[] points, SolidBrush color) 
        {
            int naNCount = 0;
            for (int i = 0; i < points.Length; i++)
            {
                PointF point = points[i];
                if (double.IsNaN(point.X) || double.IsNaN(point.Y))
                {
                    naNCount++;
                }
            }

            PointF[] NewPoints = new PointF[points.Length - naNCount];
            int count = 0;
            for (int i = 0; i < points.Length; i++)
            {
                PointF point = points[i];
                if (double.IsNaN(point.X) == false && double.IsNaN(point.Y) == false)
                {
                    NewPoints[count] = point;
                    count++;
                }
            }
            if (NewPoints.Length > 2)
            {
                Graphics.FillPolygon(color, NewPoints);
            }
        }

		//一目均衡図形作成処理
		private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
		{
			// Without a setting, all five series are drawn with fixed colours and 1-pixel solid
			// pens, and the cloud is always drawn. With a setting, per-series toggles, colours,
			// styles and widths apply, and toggle 5 decides the cloud.
			if (_setting == null)
			{
				Color[] arrColors = new Color[5]
				{
					Color.Purple,
					Color.Green,
					Color.Orange,
					Color.Red,
					Color.White,
				};

				// _arrayPoints holds five arrays, matching the five fixed colours. A segment is
				// drawn only when both of its ends have a non-NaN Y.
				for (int i = 0; i < _arrayPoints.Count; i++)
				{
					PointF[] arrPoints = (PointF[])_arrayPoints[i];

					for (int index = 0; index < arrPoints.Length -1; index++)
					{
                        if (double.IsNaN(arrPoints[index].Y) == false && double.IsNaN(arrPoints[index +1].Y) == false)
                        {
                            _Gd.DrawLine(new Pen(new SolidBrush(arrColors[i])), arrPoints[index], arrPoints[index + 1]);
                        }
					}
				}

				//雲の作成
				PointF[] leftPoints = (PointF[])_arrayPoints[2];
				// The cloud lies between leading span 1 (index 2) and leading span 2 (index 3).
				// bOrder records whether span 1's screen Y is greater than span 2's in the run
				// being collected, starting from slot 0.
				PointF[] rightPoints = (PointF[])_arrayPoints[3];
                //最初の要素の大小関係を見て初めの配色を決める
				bool bOrder = leftPoints[0].Y > rightPoints[0].Y;
				ArrayList selectPointsList = new ArrayList();
				Color upColor = Color.FromArgb(50, Color.Red);
				Color downColor = Color.FromArgb(50, Color.White);
                int firstIndex = 0;
                int cloudIndex = 1;
				// The walk starts at slot 1 and stops at the first slot where either span is NaN.
				// While the relation stays the same, span 1 points are collected.
				for (; cloudIndex < leftPoints.Length; cloudIndex++)
				{
					double leftPoint = leftPoints[cloudIndex].Y;
					double rightPoint = rightPoints[cloudIndex].Y;
                    
                    if (double.IsNaN(leftPoint) || double.IsNaN(rightPoint))
                    {
                        break;
                    }
					if (bOrder == ((leftPoint > rightPoint) ? true : false))
					{
						selectPointsList.Add(leftPoints[cloudIndex]);
						continue;
					}

					// When the relation flips, the vertex added is span 1's point at the current
					// slot. pf is overwritten with leftP1's coordinates after findIntersection
					// returns.
					PointF leftP1 = leftPoints[cloudIndex];
					PointF leftP2 = rightPoints[cloudIndex];
					PointF rightP1 = leftPoints[cloudIndex - 1];
					PointF rightP2 = rightPoints[cloudIndex - 1];
					PointF pf = findIntersection(leftP2, rightP1, leftP1, rightP2);
					pf.X = leftP1.X;
					pf.Y = leftP1.Y;
					selectPointsList.Add(pf);
					// Closes the run by walking span 2 back from the previous slot to the run
					// start firstIndex. The next run then begins at cloudIndex.
					for (int rev = cloudIndex - 1; rev >= firstIndex; rev--)
					{
						selectPointsList.Add(rightPoints[rev]);
					}
					PointF[] PointsInPolygon = new PointF[selectPointsList.Count];
					for (int selectIndex = 0; selectIndex < selectPointsList.Count; selectIndex++)
					{
						PointsInPolygon[selectIndex] = (PointF)selectPointsList[selectIndex];
					}
					selectPointsList.Clear();
                    firstIndex = cloudIndex;
					// bOrder takes the relation at cloudIndex before the colour is picked, so this
					// fill's colour follows the relation of the slot that broke the run.
					bOrder = ((leftPoint > rightPoint) ? true : false);
					if (bOrder)
					{
                        RemoveNaNAndFillPoligon(_Gd, PointsInPolygon,new SolidBrush(upColor));
                    }
					else
					{
                        RemoveNaNAndFillPoligon(_Gd, PointsInPolygon, new SolidBrush(downColor));
                    }
				}

                // After the walk, the last open run is closed by span 2 from cloudIndex - 1 back
                // to firstIndex and painted according to the current bOrder.
                for (int lastIndex = cloudIndex - 1; lastIndex >= firstIndex; lastIndex--)
				{
					selectPointsList.Add(rightPoints[lastIndex]);
				}
				PointF[] PointsInLastPolygon = new PointF[selectPointsList.Count];
				for (int selectIndex = 0; selectIndex < selectPointsList.Count; selectIndex++)
				{
					PointsInLastPolygon[selectIndex] = (PointF)selectPointsList[selectIndex];
				}
				if (bOrder)
				{
                    RemoveNaNAndFillPoligon(_Gd, PointsInLastPolygon, new SolidBrush(upColor));
                }
				else
				{
                    RemoveNaNAndFillPoligon(_Gd, PointsInLastPolygon, new SolidBrush(downColor));
                }
			}
			else
			{
				ArrayList arrToggles = _setting.m_arrToggles;
				ArrayList arrParams = _setting.m_arrParams;
				// Colours, styles and widths are read by series index. For the cloud, arrColors
				// must also hold entries 5 and 6.
				ArrayList arrColors = _setting.m_arrColors;
				ArrayList arrLineStyle = _setting.m_arrLineStyle;
				ArrayList arrLineWidth = _setting.m_arrLineWidth;

				for (int i = 0; i < _arrayPoints.Count; i++)
				{
					Pen pen = new Pen(new SolidBrush(Color.Black));

					// Only series whose toggle is on get a pen. The rest of the loop body is
					// skipped for disabled series.
					if ((bool)arrToggles[i] == true && i != 5)
					{
						// The pen is rebuilt from R, G and B only, so the setting colour's alpha
						// is dropped and lines are drawn opaque.
						pen.Color = Color.FromArgb(((Color)arrColors[i]).R, ((Color)arrColors[i]).G, ((Color)arrColors[i]).B);

						// Styles 0 to 2 use the configured width. Styles 3 to 5 repeat solid, dash
						// and dash-dot at a fixed width of 2. Any other value leaves a solid pen
						// of width 1.
						switch ((int)arrLineStyle[i])
						{
							//1. は　通常の実線、
							case 0:
								pen.Width = (int)arrLineWidth[i];
								break;

							//2. −−− 破線、
							case 1:
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
								pen.Width = (int)arrLineWidth[i];
								break;

							//3. −・− 一点鎖線
							case 2:
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
								pen.Width = (int)arrLineWidth[i];
								break;

							//4. は　通常の実線
							case 3:
								pen.Width = 2;
								break;

							//5. −−− 破線、
							case 4:
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
								pen.Width = 2;
								break;

							//6. −・− 一点鎖線
							case 5:
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
								pen.Width = 2;
								break;
						}

						PointF[] arrPoints = (PointF[])_arrayPoints[i];

						drawLineWithoutNaNValue(_Gd, pen, arrPoints);
					}
				}

				//雲の描写を書く
				if ((bool)arrToggles[5])
				{
					PointF[] leftPoints = (PointF[])_arrayPoints[2];
					PointF[] rightPoints = (PointF[])_arrayPoints[3];
					// bOrder is taken from slot 0. If either value there is NaN, the comparison is
					// false.
					bool bOrder = leftPoints[0].Y > rightPoints[0].Y;
					ArrayList selectPointsList = new ArrayList();
					// Fills use alpha 80 of setting colours 6 and 5. Both inside the loop and for
					// the final run, upColor lands on runs where span 1's screen Y is not greater
					// than span 2's, and downColor on the rest.
					Color upColor = Color.FromArgb(80, (Color)arrColors[6]);
					Color downColor = Color.FromArgb(80, (Color)arrColors[5]);
					int firstIndex = 0;

                    //雲の配色を変更する場合に注意!!予期しない挙動が起こる場合あり。変更時はとりあえずcloudの開始は配列の0番目からに設定してバグを防ぐ

                    int loopCount = 0;   
                
					// firstIndex marks the first slot of the current run. The span 1 side of each
					// polygon is walked back to it.
					for (loopCount = 0; loopCount < rightPoints.Length; loopCount++)
					{
						double leftPoint = leftPoints[loopCount].Y;
						double rightPoint = rightPoints[loopCount].Y;
						// A NaN in only one span ends the cloud. Slots where both spans are NaN
						// are skipped, which lets the cloud begin after a leading gap.
						if (double.IsNaN(leftPoint) || double.IsNaN(rightPoint))
						{
                            if (double.IsNaN(leftPoint) && !double.IsNaN(rightPoint))
                            {
                                break;
                            }
                            else if(double.IsNaN(leftPoint) && double.IsNaN(rightPoint))
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
							
						}

                            // While the relation matches the current run, span 2's point is
                            // collected.
                            if (bOrder == ((leftPoint > rightPoint) ? true : false))
                            {
                                //i番目の大小関係がi-1番目の大小関係と一致する場合
                                //一時的なリストに点を追加
						        selectPointsList.Add(rightPoints[loopCount]);
                                continue;
                            }
                            else if (selectPointsList.Count == 0)
                            {
                                // else if でのブロックによって選択リストをリセットするので、それまでのiをスタートにして選択リストを作成する
                                selectPointsList.Add(rightPoints[loopCount]);
                                // The first valid slot of a run opens the list and fixes the
                                // relation. So a bOrder taken from a NaN slot 0 never produces a
                                // polygon by itself.
                                bOrder = ((leftPoint > rightPoint) ? true : false);
                            }
                            else
                            {
						        // At a crossing between slots loopCount - 1 and loopCount, pf is
						        // where the line through span 2's segment meets the line through
						        // span 1's segment. The polygon is the collected span 2 points,
						        // then pf, then span 1 walked back from the previous slot to
						        // firstIndex.
						        PointF rightP1 = rightPoints[loopCount];
						        PointF rightP2 = leftPoints[loopCount];
						        PointF leftP1 = rightPoints[loopCount-1];
						        PointF leftP2 = leftPoints[loopCount-1];
						        PointF pf = findIntersection2(leftP1, rightP1, rightP2, leftP2);

						        selectPointsList.Add(pf);
						        for (int rev = loopCount-1; rev >= firstIndex; rev--)
						        {
							        selectPointsList.Add(leftPoints[rev]);
						        }
                                PointF[] PointsInPolygon = new PointF[selectPointsList.Count];
						        for (int selectIndex = 0; selectIndex < selectPointsList.Count; selectIndex++)
						        {
							        PointsInPolygon[selectIndex] = (PointF)selectPointsList[selectIndex];
						        }
						        selectPointsList.Clear();
                                // pf also opens the next run, so adjacent fills share the crossing
                                // vertex.
                                selectPointsList.Add(pf);

                                firstIndex = loopCount;
						        bOrder = ((leftPoint > rightPoint) ? true : false);

                                if (bOrder)
                                {
                                    RemoveNaNAndFillPoligon(_Gd, PointsInPolygon, new SolidBrush(upColor));
                                }
                                else
                                {
                                    RemoveNaNAndFillPoligon(_Gd, PointsInPolygon, new SolidBrush(downColor));
                                }
                                // Stepping back makes the next pass re-read this slot under the
                                // new relation, which adds its span 2 point to the new run.
                                --loopCount;
                            }
					}

                    // Closes the final run. loopCount is the slot where the walk stopped, or the
                    // array length if it ran to the end, so span 1 is walked back from the last
                    // slot taken to firstIndex.
                    for (int lastIndex = loopCount - 1; lastIndex >= firstIndex; lastIndex--)
                    {
                        selectPointsList.Add(leftPoints[lastIndex]);
                    }
                    PointF[] PointsInLastPolygon = new PointF[selectPointsList.Count];
                    for (int selectIndex = 0; selectIndex < selectPointsList.Count; selectIndex++)
                    {
                        PointsInLastPolygon[selectIndex] = (PointF)selectPointsList[selectIndex];
                    }
                    if (!bOrder)
                    {
                        // An empty list, as when no slot had data in both spans, is skipped. Below
                        // three points, RemoveNaNAndFillPoligon still draws nothing.
                        if (PointsInLastPolygon.Length != 0)
                        {
                            RemoveNaNAndFillPoligon(_Gd, PointsInLastPolygon, new SolidBrush(upColor));
                        }
                    }
                    else
                    {
                        if (PointsInLastPolygon.Length != 0)
                        {
                            RemoveNaNAndFillPoligon(_Gd, PointsInLastPolygon, new SolidBrush(downColor));
                        }
                    }
				}
			}
		}


        public override void OnMouseMove(float x, float y)
        {
            // The base handler runs first, and the header test below reads pMousePoint.
            base.OnMouseMove(x, y);

            isOnHeaderMouseMove = false;
            Font font;
            ResourceManager o_Res = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032002));

            //表示文字サイズと太字を表示するか表示しないかを判定する。//var.317　表示する
            if (((cChartDetailSetting)m_arrSetting[(int)ChartConst.ChartDetailSettingIndex.TV_DISP_INFO_IT]).DisplayTechnicalTextSize == (float)17)
            {
                // A text size of exactly 17 selects bold. The pixel size is (size - 1) × 4/3, so
                // 17 gives 16 × 1.3333334 ≈ 21.3 pixels.
                font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[(int)ChartConst.ChartDetailSettingIndex.TV_DISP_INFO_IT]).DisplayTechnicalTextSize - 1) * 1.3333334F, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else//318 表示しない
            {
                font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[(int)ChartConst.ChartDetailSettingIndex.TV_DISP_INFO_IT]).DisplayTechnicalTextSize - 1) * 1.3333334F, GraphicsUnit.Pixel);
            }

            string[] arrHeaderText = new string[6]
                {
                    o_Res.GetString("HFXG032002001", m_CultureInfo) + String.Format("({0})", standardRange),
                    o_Res.GetString("HFXG032002002", m_CultureInfo) + "　：",
                    o_Res.GetString("HFXG032002003", m_CultureInfo) + "　：",
                    o_Res.GetString("HFXG032002004", m_CultureInfo) + "　：",
                    o_Res.GetString("HFXG032002006", m_CultureInfo) + "　：",
                    o_Res.GetString("HFXG032002005", m_CultureInfo) + "　："
                };

            // The hover area is a fixed rectangle at the left edge, one pixel below
            // m_HeaderTextPointF.Y, which is where drawHeaderText writes the title. Its width
            // truncates to 75 pixels and its height is 15; the title's measured size is not used
            // here.
            SizeF size = new SizeF(75.87891f, 15);

            Rectangle rect = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)size.Width, (int)size.Height);
			if (rect.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
			{
				isOnHeaderMouseMove = true;
			}
        }

        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            ResourceManager o_Res = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032002));
            //表示文字サイズと太字を表示するか表示しないかを判定する。
            Font font = null;

            //表示文字サイズと太字を表示するか表示しないかを判定する。//var.317　表示する
            if (((cChartDetailSetting)m_arrSetting[(int)ChartConst.ChartDetailSettingIndex.TV_DISP_INFO_IT]).DisplayTechnicalTextSize == (float)17)
            {
                // Same font rule as in OnMouseMove: bold only for text size 17, and a pixel size
                // of (size - 1) × 4/3.
                font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[(int)ChartConst.ChartDetailSettingIndex.TV_DISP_INFO_IT]).DisplayTechnicalTextSize - 1) * 1.3333334F, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else//318 表示しない
            {
                font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[(int)ChartConst.ChartDetailSettingIndex.TV_DISP_INFO_IT]).DisplayTechnicalTextSize - 1) * 1.3333334F, GraphicsUnit.Pixel);
            }


            // マウスの選んでいるメジャーの値を表示
            if (!m_bIsShowCrossLine)
            {
                // With no cross line shown, the legend values come from row m_ValidID +
                // standardRange - 1 if that row exists, otherwise from row m_ValidID. For example,
                // m_ValidID 10 with standardRange 26 reads row 35. With the cross line shown,
                // m_StdValue1 to 5 keep whatever values they already hold.
                if ((int)standardRange - 1 + m_ValidID < m_arrChartCalcData.Count)
                {
                    m_StdValue1 = ((IchimokuData)m_arrChartCalcData[m_ValidID + (int)standardRange - 1]).m_arrValue[IchimokuData.ICHIMOKUDATA_STANDARD_POINTS_INDEX];
                    m_StdValue2 = ((IchimokuData)m_arrChartCalcData[m_ValidID + (int)standardRange - 1]).m_arrValue[IchimokuData.ICHIMOKUDATA_TURNING_POINTS_INDEX];
                    m_StdValue5 = ((IchimokuData)m_arrChartCalcData[m_ValidID + (int)standardRange - 1]).m_arrValue[IchimokuData.ICHIMOKUDATA_DELAY_POINTS_INDEX];
                    m_StdValue3 = ((IchimokuData)m_arrChartCalcData[m_ValidID + (int)standardRange - 1]).m_arrValue[IchimokuData.ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX];
                    m_StdValue4 = ((IchimokuData)m_arrChartCalcData[m_ValidID + (int)standardRange - 1]).m_arrValue[IchimokuData.ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX];
                }

                else
                {
                    m_StdValue1 = ((IchimokuData)m_arrChartCalcData[m_ValidID]).m_arrValue[IchimokuData.ICHIMOKUDATA_STANDARD_POINTS_INDEX];
                    m_StdValue2 = ((IchimokuData)m_arrChartCalcData[m_ValidID]).m_arrValue[IchimokuData.ICHIMOKUDATA_TURNING_POINTS_INDEX];
                    m_StdValue5 = ((IchimokuData)m_arrChartCalcData[m_ValidID]).m_arrValue[IchimokuData.ICHIMOKUDATA_DELAY_POINTS_INDEX];
                    m_StdValue3 = ((IchimokuData)m_arrChartCalcData[m_ValidID]).m_arrValue[IchimokuData.ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX];
                    m_StdValue4 = ((IchimokuData)m_arrChartCalcData[m_ValidID]).m_arrValue[IchimokuData.ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX];
                }
            }

            // Entry 0 is the title. Entries 1 to 5 are passed to string.Format with the period as
            // argument 0 and the formatted value as argument 1.
            string[] arrHeaderText = new string[6]
            {
                o_Res.GetString("HFXG032002022",m_CultureInfo) + "　：",
                o_Res.GetString("HFXG032002002",m_CultureInfo) +"　：",
                o_Res.GetString("HFXG032002003",m_CultureInfo) + "　：",
                o_Res.GetString("HFXG032002004",m_CultureInfo) + "　：",
                o_Res.GetString("HFXG032002005",m_CultureInfo) + "　：",
                o_Res.GetString("HFXG032002006",m_CultureInfo) + "　：",
            };

          
            // Without a setting, nothing is drawn, not even the title.
            if (_setting != null)
            {
                //グラフの上にヘッダー部分の表示をする
                _Gd.DrawString(arrHeaderText[0], font, new SolidBrush(((cChartDetailSetting)m_arrSetting[(int)ChartConst.ChartDetailSettingIndex.TV_DISP_INFO_IT]).DisplayTechnicalTextColor), 0, m_HeaderTextPointF.Y + 1);

                SizeF size = _Gd.MeasureString(arrHeaderText[0], font);
                // Underlines the title two pixels above the bottom of its measured height, from x
                // 0 to five pixels short of its width.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[(int)ChartConst.ChartDetailSettingIndex.TV_DISP_INFO_IT]).DisplayTechnicalTextColor)), 0, (int)m_HeaderTextPointF.Y + size.Height - 2, size.Width - 5, (int)m_HeaderTextPointF.Y + size.Height - 2);
                

                string doubleFormat = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);
                // startPoint advances by each measured string width, so the enabled entries sit
                // side by side after the title.
                float startPoint = size.Width;
                ArrayList arrToggles = _setting.m_arrToggles;
                ArrayList arrParams = _setting.m_arrParams;
                ArrayList arrColors = _setting.m_arrColors;
                ArrayList arrLineStyle = _setting.m_arrLineStyle;

                string text = "";
                // The loop reads arrColors[i] for every toggle, so arrColors needs at least as
                // many entries as arrToggles. Toggle 5 (the cloud) has no case and adds no text.
                for (int i = 0; i < arrToggles.Count; i++)
                {
                    Pen pen = new Pen(new SolidBrush((Color)arrColors[i]));

                    if ((bool)arrToggles[i] == true)
                    {
                        switch (i)
                        {
                            case 0:
                                // NaN values, such as those of padding rows, are shown as "---"
                                // instead of a number.
                                if (!double.IsNaN(m_StdValue1))
                                    text = string.Format(arrHeaderText[1], standardRange, string.Format(doubleFormat, m_StdValue1));
                                else
                                    text = string.Format(arrHeaderText[1], standardRange, "---");
                                _Gd.DrawString(text, font, new SolidBrush(pen.Color), startPoint, m_HeaderTextPointF.Y + 1);

                                size = _Gd.MeasureString(text, font);
                                startPoint += size.Width;
                                break;

                            case 1:
                                if (!double.IsNaN(m_StdValue2))
                                    text = string.Format(arrHeaderText[2], turningRange, string.Format(doubleFormat, m_StdValue2));
                                else
                                    text = string.Format(arrHeaderText[2], turningRange, "---");
                                _Gd.DrawString(text, font, new SolidBrush(pen.Color), startPoint, m_HeaderTextPointF.Y + 1);

                                size = _Gd.MeasureString(text, font);
                                startPoint += size.Width;
                                break;

                            case 2:
                                if (!double.IsNaN(m_StdValue3))
                                    text = string.Format(arrHeaderText[3], preceding1st, string.Format(doubleFormat, m_StdValue3));
                                else
                                    text = string.Format(arrHeaderText[3], preceding1st, "---");
                                _Gd.DrawString(text, font, new SolidBrush(pen.Color), startPoint, m_HeaderTextPointF.Y + 1);

                                size = _Gd.MeasureString(text, font);
                                startPoint += size.Width;
                                break;

                            case 3:
                                if (!double.IsNaN(m_StdValue4))
                                    text = string.Format(arrHeaderText[4], preceding2nd, string.Format(doubleFormat, m_StdValue4));
                                else
                                    text = string.Format(arrHeaderText[4], preceding2nd, "---");
                                _Gd.DrawString(text, font, new SolidBrush(pen.Color), startPoint, m_HeaderTextPointF.Y + 1);

                                size = _Gd.MeasureString(text, font);
                                startPoint += size.Width;
                                break;

							case 4:
								if (!double.IsNaN(m_StdValue5))
									text = string.Format(arrHeaderText[5], delayRange, string.Format(doubleFormat, m_StdValue5));
									else
									text = string.Format(arrHeaderText[5], delayRange, "---");
								_Gd.DrawString(text, font, new SolidBrush(pen.Color), startPoint, m_HeaderTextPointF.Y + 1);

								size = _Gd.MeasureString(text, font);
								startPoint += size.Width;
								break;
						}
                    }

                }
            }
        }

        /// <summary>
        /// 一目均衡チャートの値の計算AND取得処理を行うメソッド
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="count"></param>
        /// <param name="standardRange"></param>
        /// <param name="turningRange"></param>
        /// <param name="preceding1st"></param>
        /// <param name="preceding2nd"></param>
        /// <returns></returns>
		private ArrayList calcIchimoku(int startIndex, int min, int max, int count, double standardRange, double turningRange, double preceding1st, double preceding2nd, double delayRange)
        {
			// Returns five double arrays of length count + calcStartDataNum, in the order
			// standard, turning, leading span 1, leading span 2, lagging span. Every slot not
			// computed stays NaN. Slot i is computed from padded row startIndex + i, so Calc's
			// padding decides which candles each window covers.
			ArrayList arrList = new ArrayList();

			//x軸がピクセルだとおかしくなるので
			double lmax = max;
			double lmin = min;

            // These hold a window's running extremes. Each window resets them to the sentinels
            // afterwards, so the next window starts fresh.
            double tempHight = Double.MinValue;
			double tempLow = Double.MaxValue;

			//計算開始データの数。計算済みのデータの先頭から数えて何データ目までを一度再計算するのかを決めるための変数。
			int calcStartDataNum = (int)preceding1st - 1;
			int reComputeDataCount = 0;

			//先行期間が基本線・転換線の計算が計算できる最小データ数より大きい場合
			if ((int)preceding1st + Math.Max((int)standardRange, (int)turningRange) > count)
			{
				//データの最小数 - 計算が必要なデータ数
				reComputeDataCount = (int)preceding1st + Math.Max((int)standardRange, (int)turningRange) - count-2;
				//引き算によって、再計算データ数が一目均衡の計算開始インデックスよりも小さくなるとき
				if (reComputeDataCount < calcStartDataNum) 
				{ 
					//一目均衡の計算に必要なデータ数のインデックス-再計算数のデータ数で正確な数が参照できる。
					//１目で与えられたデータより先行して始まる一目均衡チャートの計算が可能になる
					calcStartDataNum -= reComputeDataCount;
				}
			}

			// For example, 100 candles give 100 + 25 = 125 slots, and 40 candles give 40 + 15 =
			// 55.
			int len = count + calcStartDataNum; //サーバで使用して正確なデータを返すのに必要ならデータ数カウント
			m_iexCount = calcStartDataNum;      //クライアントで使用して正確なデータを返すのに必要ならデータ数カウント
			//計算の必要があるのはcalcStartDataNumのインデックスから

            // 標準線、転換線、先行スパン1の算出に必要
            double[] PointsBuff_1 = new double[len];  //標準線
            double[] PointsBuff_2 = new double[len];  //転換線
            double[] PointsBuff_3B = new double[len]; //先行スパン1
            double[] PointsBuff_4B = new double[len]; //先行スパン2
            double[] PointsBuff_5B = new double[len]; //遅行スパン

            // i番目のデータの初期化
            for (int i = 0; i < len; i++)
            {
                int index = i + startIndex;
                // Each slot starts as NaN. Rows whose padded entry is null or past the list end
                // compute nothing of their own. Leading-span writes to i - calcStartDataNum only
                // reach slots already initialised, because that index is never ahead of i.
                PointsBuff_1[i] = double.NaN;
                PointsBuff_2[i] = double.NaN;
                PointsBuff_3B[i] = double.NaN;
                PointsBuff_4B[i] = double.NaN;
                PointsBuff_5B[i] = double.NaN;

                //配列が空ではないとき
                if (index < m_arrIchimokuOrgData.Count && m_arrIchimokuOrgData[index] != null)
                {
                    // 標準線
                    // 基準期間の高値の最高値と低値の最安値の平均値
                    if (index + standardRange <= m_arrIchimokuOrgData.Count)
                    {
                        // The window is padded rows index to index + standardRange - 1, kept
                        // inside the list by the guard above. Null padding rows in it are skipped
                        // without counting. With 25 leading nulls and standardRange 26, slot 25
                        // covers original candles 0 to 25.
                        int conutElm = 0;
						for (int j = index; j < index + standardRange; j++)
						{
							if (j < 0 || j >= m_arrIchimokuOrgData.Count)
							{
								++conutElm;
								continue;
							}
							cChartData pSubData = (cChartData)m_arrIchimokuOrgData[j];
							if (pSubData == null)
							{ 
								continue;
							}
							tempHight = Math.Max(tempHight, pSubData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_HIGHT_INDEX]);
							tempLow = Math.Min(tempLow, pSubData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_LOW_INDEX]);
                            conutElm++;
						}
                        
                        // A window with no real candle leaves NaN. Otherwise the value is the
                        // midpoint of the highest average high and the lowest average low; for
                        // example, 1.30 and 1.10 give 1.20.
                        if(conutElm>0)
                        {
						    PointsBuff_1[i] = (tempHight + tempLow) / 2;
						    if (i < count)
						    {
							    lmax = Math.Max(lmax, PointsBuff_1[i]);
							    lmin = Math.Min(lmin, PointsBuff_1[i]);
						    }
                        }

					    tempHight = Double.MinValue;
					    tempLow = Double.MaxValue;
                    }

                    // 転換線
                    // 転換期間の高値の最高値と低値の最安値の平均値
                    if (index + turningRange <= m_arrIchimokuOrgData.Count)
                    {
                        // The turning-line window works the same way with turningRange rows, but
                        // its entries are cast to cCandleChartData.
                        int elmCounter = 0;
						for (int j = index; j < index + turningRange; j++)
						{
							if (j < 0 || j >= m_arrIchimokuOrgData.Count)
							{
								++elmCounter;
								continue;
							}
							cCandleChartData pSubData = (cCandleChartData)m_arrIchimokuOrgData[j];
							if (pSubData == null)
							{
								continue;
							}
							tempHight = Math.Max(tempHight, pSubData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_HIGHT_INDEX]);
							tempLow = Math.Min(tempLow, pSubData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_LOW_INDEX]);
                            ++elmCounter;
						}

                        if (elmCounter > 0)
                        {
                            PointsBuff_2[i] = (tempHight + tempLow) / 2;
                            if (i < count)
                            {
                                lmax = Math.Max(lmax, PointsBuff_2[i]);
                                lmin = Math.Min(lmin, PointsBuff_2[i]);
                            }
                        }

                        tempHight = Double.MinValue;
                        tempLow = Double.MaxValue;
					}

                    // 遅行スパン
                    if (index >= delayRange - 1)
                    {
                        //引く値が実データにあった場合は実データで計算する
						cCandleChartData pOrgDataSubData = (cCandleChartData)m_arrIchimokuOrgData[index - ((int)delayRange-1)];
						// Takes the average close of the padded entry delayRange - 1 rows before
						// index. The guard keeps that position at 0 or above, and a null padding
						// entry leaves NaN. With the defaults, slots 25 to 49 read padding.
						if (pOrgDataSubData != null)
						{
							PointsBuff_5B[i] = pOrgDataSubData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_CLOSE_INDEX];
							if (i < count)
							{
								lmax = Math.Max(lmax, PointsBuff_5B[i]);
								lmin = Math.Min(lmin, PointsBuff_5B[i]);
							}
						}
                     }

                    // 先行スパン1
                    if (i - calcStartDataNum >= 0 && double.IsNaN(PointsBuff_1[i]) == false && double.IsNaN(PointsBuff_2[i]) == false)
                    {
                        // The average of the two lines is stored calcStartDataNum slots earlier;
                        // for example, slot 60 fills slot 35 with the default periods. It needs
                        // both lines computed at this slot.
                        double tempValue = (double)((PointsBuff_1[i] + PointsBuff_2[i]) / 2);
                        PointsBuff_3B[i - calcStartDataNum] = tempValue;
                        lmax = Math.Max(lmax, tempValue);
                        lmin = Math.Min(lmin, tempValue);
                    }

                    // 先行スパン2
                    // 先行スパン2の期間の高値の最高値と低値の最安値の平均値を計算し、それを先に表示
					if (i - calcStartDataNum >= 0 && index + preceding2nd <= m_arrIchimokuOrgData.Count && double.IsNaN(PointsBuff_1[i]) == false && double.IsNaN(PointsBuff_2[i]) == false)
                    {
                        // Runs only where span 1 could also be computed and the preceding2nd
                        // window fits inside the padded list. The result goes to the same earlier
                        // slot as span 1.
                        int elmCounter = 0;
						for (int j = index; j < index + preceding2nd; j++)
						{
							if (j < 0 || j >= m_arrIchimokuOrgData.Count)
							{
								++elmCounter;
                                continue;
							}
							cCandleChartData pSubData = (cCandleChartData)m_arrIchimokuOrgData[j];
							if (pSubData == null)
							{
                                continue;
							}
							tempHight = Math.Max(tempHight, pSubData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_HIGHT_INDEX]);
							tempLow = Math.Min(tempLow, pSubData.m_arrValue[IchimokuData.ICHIMOKUDATA_AVERAGE_LOW_INDEX]);
							++elmCounter;
						}

                        if (elmCounter > 0)
						{
							double tempValue = (double)((tempHight + tempLow) / 2);
							PointsBuff_4B[i - calcStartDataNum] = tempValue;
							lmax = Math.Max(lmax, tempValue);
							lmin = Math.Min(lmin, tempValue);
						}

						tempHight = Double.MinValue;
						tempLow = Double.MaxValue;
					}
                }
            }

            // Calc reads these by position 0 to 4, so the order must stay as added.
            arrList.Add(PointsBuff_1);
            arrList.Add(PointsBuff_2);
            arrList.Add(PointsBuff_3B);
            arrList.Add(PointsBuff_4B);
			arrList.Add(PointsBuff_5B);

			return arrList;
        }

        /// <summary>
        /// 2つの折れ線の交点を求める（現在は空のリストを返す）
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <returns></returns>
        private ArrayList findAllIntersection(PointF[] point1, PointF[] point2)
        {
            ArrayList retArr = new ArrayList();
            for (int index = 0; index < point1.Length-1; index++)
            {
            }
                
            return retArr;
        }

        /// <summary>
        /// 二つの線分の交点を求める
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="point3"></param>
        /// <param name="point4"></param>
        /// <returns></returns>
        private PointF findIntersection(PointF point1, PointF point2, PointF point3, PointF point4)
        {
            PointF retPoint; 
            retPoint = new PointF();

            double t1=0;
            double t2=0;
            double denominator = 0;
            // The denominator is the cross product of the two segment directions. Zero means the
            // segments are parallel.
            denominator = (point4.Y - point3.Y) * (point2.X - point1.X) - (point4.X-point3.X)*(point2.Y-point1.Y);
            t1 = (point4.X - point3.X) * (point1.Y - point3.Y) - (point4.Y - point3.Y) * (point1.X - point3.X);
            t2 = (point2.X - point1.X) * (point1.Y - point3.Y) - (point2.Y - point1.Y) * (point1.X - point3.X);

            //分母が0の場合は２直線が平行な場合なので-1を返す
            if (denominator == 0)
            {
                retPoint.X = -1;
                retPoint.X = -1;
                return retPoint;
            }

            //tの値を求める
            double s = (double)t1 / denominator;
            double t = (double)t2 / denominator;

            if (s >= 0 && s <= 1 && t >= 0 && t <= 1)
            {
                retPoint.X = (float)(point1.X + s * (point2.X - point1.X));
                retPoint.Y = (float)(point1.Y + s * (point2.Y - point1.Y));
            }
            retPoint.X = 50;
            retPoint.Y = 50;
            return retPoint;
        }
        /// <summary>
        /// Returns the intersection of the line through p1 and p2 with the line through p3 and p4,
        /// as a point on the first line. There is no range check, so lines meeting outside the
        /// segments still yield a point. The variable named denominator first holds the numerator
        /// and then the ratio, while t holds the divisor. For example, p1 (0,0), p2 (10,10), p3
        /// (10,0), p4 (0,10) give 100 / 200 = 0.5 and the point (5,5). If t is zero, the double
        /// division yields an infinity or NaN instead of throwing.
        /// </summary>
        private PointF findIntersection2(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            double t = 0;
            double denominator = 0;

            denominator = (p4.X - p3.X) * (p1.Y - p3.Y) - (p4.Y - p3.Y) * (p1.X - p3.X);
            t = (p4.Y - p3.Y) * (p2.X - p1.X) - (p4.X - p3.X) * (p2.Y - p1.Y);
            denominator = denominator / t;

            double y = p1.Y + denominator * (p2.Y - p1.Y);
            double x = p1.X + denominator * (p2.X - p1.X);
            
            return new PointF((float)x, (float)y);
        }
    }
}
