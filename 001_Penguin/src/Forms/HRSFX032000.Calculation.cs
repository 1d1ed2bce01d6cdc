using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Input;

using System.Windows.Forms;

using Penguin.AppCode.Chart.ChartSetting;

using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.Data;

using Control = System.Windows.Forms.Control;
using System.Configuration;
#if !QADEV
namespace Penguin.Forms
{
	public partial class HRSFX032000: MDIForm, Penguin.Controls.Components.IPDateTimePickerDelegate
	{
		//
		private void DoCalc()
		{
			if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
			{
				return;
			}


			int size = 0;

			_decimalEffectiveDigit = xutil.getDecimalEffectiveDigit(cbbcurrentpair.Items[_currencyIndex].ToString(), false);
			_formatParser = xutil.doCreateParserFormatDoubleToString(_decimalEffectiveDigit);

			// basic chart max, min

            cChartCalc objectBasic = null;
            if (_dataType == 1)
            {
                switch (_basicChartIndex)
                {
                    case (int)TradeType.CANDLE_BID:
                    case (int)TradeType.CANDLE_ASK:
                        objectBasic = new cCandleChartCalc(_dataThread.m_arrData, null, _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                        objectBasic.SetTradeType(_basicChartIndex);
                        objectBasic.m_arrOtherChartSetting = OtherChartSetting;
                        loadRunTimeObjects();
                        objectBasic.m_arrListMoveAbleObjects = this.loadMoveableObjects(this._runtimeObjectList);
                        break;

                    case (int)TradeType.LINE_BID:
                    case (int)TradeType.LINE_ASK:
                        objectBasic = new cChartLineCalc(_dataThread.m_arrData, null, _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                        objectBasic.SetTradeType(_basicChartIndex);
                        objectBasic.m_arrOtherChartSetting = OtherChartSetting;
                        loadRunTimeObjects();
                        objectBasic.m_arrListMoveAbleObjects = this.loadMoveableObjects(this._runtimeObjectList);
                        break;

                    case (int)TradeType.BIDASK:
                        objectBasic = new cChartDLineCalc(_dataThread.m_arrData, null, _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                        objectBasic.SetTradeType(_basicChartIndex);
                        objectBasic.m_arrOtherChartSetting = OtherChartSetting;
                        loadRunTimeObjects();
                        objectBasic.m_arrListMoveAbleObjects = this.loadMoveableObjects(this._runtimeObjectList);
                        break;

                    case (int)TradeType.HEIKIN_BID:
                    case (int)TradeType.HEIKIN_ASK:
                        objectBasic = new cHeikinAshinChartCalc(_dataThread.m_arrData, null, _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                        objectBasic.SetTradeType(_basicChartIndex);
                        objectBasic.m_arrOtherChartSetting = OtherChartSetting;
                        loadRunTimeObjects();
                        objectBasic.m_arrListMoveAbleObjects = this.loadMoveableObjects(this._runtimeObjectList);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (_basicChartIndex)
                {
                    case 0:
                    case 1:
                        objectBasic = new cTickChartCalc(_dataThread.m_arrData, null, _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                        objectBasic.SetTradeType(_basicChartIndex + 2);
                        objectBasic.m_arrOtherChartSetting = OtherChartSetting;
                        break;

                    case 2:
                        objectBasic = new cDTickChartCalc(_dataThread.m_arrData, null, _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                        objectBasic.SetTradeType(_basicChartIndex + 2);
                        objectBasic.m_arrOtherChartSetting = OtherChartSetting;
                        break;
                    default:
                        break;
                }
            }

			objectBasic.m_IsDateChart = this._isDateChart;
			objectBasic.Calc();
            objectBasic.m_CultureInfo = _culInfo;
            this._basicChartCalc = objectBasic;

			size = _basicChartCalc.m_arrChartCalcData.Count;


			//Standard calcs 

			_stdChartCalc = new cChartCalc[CommonValue.TOTAL_STANDARD_CHART_NUMBER];

			int setting_index;
			for (int i=0; i < this._showStd.Length; i++)
			{
				if (this._showStd[i])
				{

					// MinMax for standard
                    switch (i)
                    {
                        case TradeStdIndicators.SMA:
                            setting_index = 2;
                            cChartCalc sma_calc = new SMACalc(_dataThread.m_arrData, _chartSetting[setting_index], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                            sma_calc.Calc();
                            sma_calc.UpdateMousePoint(_lastMousePointOnStdChart.X, _lastMousePointOnStdChart.Y);
                            _stdChartCalc[i] = sma_calc;
                            sma_calc.m_CultureInfo = _culInfo;
                            break;
                        case TradeStdIndicators.EMA:
                            setting_index = 3;
                            cChartCalc ema_calc = new EMACalc(_dataThread.m_arrData, _chartSetting[setting_index], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                            ema_calc.Calc();
                            System.Drawing.Point mousePosition = chartStd.PointToClient(System.Windows.Forms.Cursor.Position);
                            ema_calc.UpdateMousePoint(mousePosition.X, mousePosition.Y); ;
                            _stdChartCalc[i] = ema_calc;
                            ema_calc.m_CultureInfo = _culInfo;
                            break;
                        case TradeStdIndicators.ICHIMOKU:
                            setting_index = 4;
                            cChartCalc ichimoku_calc = new IchimokuCalc(_dataThread.m_arrData, _chartSetting[setting_index],_chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                            ichimoku_calc.Calc();
                            ichimoku_calc.UpdateMousePoint(_lastMousePointOnStdChart.X, _lastMousePointOnStdChart.Y);
                            _stdChartCalc[i] = ichimoku_calc;
                            ichimoku_calc.m_CultureInfo = _culInfo;
                            break;
                        case TradeStdIndicators.BOL:
                            setting_index = 5;
                            cChartCalc bollinger_calc = new BollingerCalc(_dataThread.m_arrData, _chartSetting[setting_index], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                            bollinger_calc.Calc();
                            bollinger_calc.UpdateMousePoint(_lastMousePointOnStdChart.X, _lastMousePointOnStdChart.Y);
                            _stdChartCalc[i] = bollinger_calc;
                            bollinger_calc.m_CultureInfo = _culInfo;
                            break;
                        case TradeStdIndicators.PABOLICSAR:
                            setting_index = 6;
                            cChartCalc paraboliccalc = new ParabolicCalc(_dataThread.m_arrData, _chartSetting[setting_index], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                            paraboliccalc.Calc();
                            paraboliccalc.UpdateMousePoint(_lastMousePointOnStdChart.X, _lastMousePointOnStdChart.Y);
                            _stdChartCalc[i] = paraboliccalc;
                            paraboliccalc.m_CultureInfo = _culInfo;
                            break;
                        case TradeStdIndicators.ENV:
                            setting_index = 7;
                            cChartCalc envelope_calc = new EnvelopeCalc(_dataThread.m_arrData, _chartSetting[setting_index], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                            envelope_calc.Calc();
                            envelope_calc.UpdateMousePoint(_lastMousePointOnStdChart.X, _lastMousePointOnStdChart.Y);
                            _stdChartCalc[i] = envelope_calc;
                            envelope_calc.m_CultureInfo = _culInfo;
                            break;
                        case TradeStdIndicators.GMMA:
                            setting_index = 33;
                            cChartCalc gmma_calc = new GMMACalc(_dataThread.m_arrData, _chartSetting[setting_index], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()], IntervalLut[_timeUnitSelectedKey]);
                            gmma_calc.Calc();
                            gmma_calc.UpdateMousePoint(_lastMousePointOnStdChart.X, _lastMousePointOnStdChart.Y);
                            _stdChartCalc[i] = gmma_calc;
                            gmma_calc.m_CultureInfo = _culInfo;
                            break;
                        case TradeStdIndicators.SPANMODEL:
                            setting_index = 106;
                            cChartCalc spanModel_calc = new SpanModelCalc(_dataThread.m_arrData, 
                                _chartSetting[setting_index], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()],
                                IntervalLut[_timeUnitSelectedKey]);
                            spanModel_calc.Calc();
                            spanModel_calc.UpdateMousePoint(_lastMousePointOnStdChart.X, _lastMousePointOnStdChart.Y);
                            _stdChartCalc[i] = spanModel_calc;
                            spanModel_calc.m_CultureInfo = _culInfo;
                            break;
                        case TradeStdIndicators.SB:
                            setting_index = 107;
                            cChartCalc superBollinger_calc = new SuperBollingerCalc(_dataThread.m_arrData, 
                                _chartSetting[setting_index], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()],
                                IntervalLut[_timeUnitSelectedKey]);
                            superBollinger_calc.Calc();
                            superBollinger_calc.UpdateMousePoint(_lastMousePointOnStdChart.X, _lastMousePointOnStdChart.Y);
                            _stdChartCalc[i] = superBollinger_calc;
                            superBollinger_calc.m_CultureInfo = _culInfo;
                            break;
                        case TradeStdIndicators.HLBAND:
                            setting_index = 109;
                            cChartCalc hlband_calc = new HLBandDataCalc(_dataThread.m_arrData,
                                _chartSetting[setting_index], _chartSetting, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()],
                                IntervalLut[_timeUnitSelectedKey]);
                            hlband_calc.Calc();
                            hlband_calc.UpdateMousePoint(_lastMousePointOnStdChart.X, _lastMousePointOnStdChart.Y);
                            _stdChartCalc[i] = hlband_calc;
                            hlband_calc.m_CultureInfo = _culInfo;
                            break;
                        default:
                            break;
                    }

				}
			}

			//Technical indicator calcs
			_techChartCalc1 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			_techChartCalc2 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			_techChartCalc3 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			_techChartCalc4 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			_techChartCalc5 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			_techChartCalc6 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			_techChartCalc7 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			_techChartCalc8 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
		
            for (int i = 0; i < this._showTech1.Length; i++)
            {
                //Tech area 1
                if (this._showTech1[i])
                {
                    CreateTechChartCalc1(_dataThread.m_arrData, _dataType, i);
                }

                //Tech area 2
                if (this._showTech2[i])
                {
                    CreateTechChartCalc2(_dataThread.m_arrData, _dataType, i);
                }

                //Tech area 3
                if (this._showTech3[i])
                {
                   CreateTechChartCalc3(_dataThread.m_arrData, _dataType, i);
                }

                //Tech area 4
                if (this._showTech4[i])
                {
                    CreateTechChartCalc4(_dataThread.m_arrData, _dataType, i);
                }

                //Tech area 5
                if (this._showTech5[i])
                {
                    CreateTechChartCalc5(_dataThread.m_arrData, _dataType, i);
                }

                //Tech area 6
                if (this._showTech6[i])
                {
                    CreateTechChartCalc6(_dataThread.m_arrData, _dataType, i);
                }

                //Tech area 7
                if (this._showTech7[i])
                {
                    CreateTechChartCalc7(_dataThread.m_arrData, _dataType, i);
                }

                //Tech area 8
                if (this._showTech8[i])
                {
                    CreateTechChartCalc8(_dataThread.m_arrData, _dataType, i);
                }
                
            }

			// Sync chart start

			//#1: Find the max length chart data
			//#1.1: For basic chart
			size = _basicChartCalc.m_arrChartCalcData.Count;
			//#1.2: For standard chart
			for (int i = 0; i < this._showStd.Length; i++)
			{
				if (this._showStd[i] && _stdChartCalc[i] != null)
				{
					if (size < _stdChartCalc[i].m_arrChartCalcData.Count)
					{
						size = _stdChartCalc[i].m_arrChartCalcData.Count;
					}
				}
			}
			
			int empty_length = 0;

			//(#1.2) Extend the length of basic chart
			_maxLength = _basicChartCalc.m_arrChartCalcData.Count + this._viewPortWidth - ChartConst.NUMBER_DISPLAY_CANDLE;
			empty_length = _maxLength - _basicChartCalc.m_arrChartCalcData.Count;
            this._validId = empty_length;
			if (_maxLength > _basicChartCalc.m_arrChartCalcData.Count)
			{
				for (int i = 0; i < empty_length; i++)
				{
					_basicChartCalc.m_arrChartCalcData.Insert(0, null);
				}

				//(#1.3)
				if (empty_length < 0)
				{
					_basicChartCalc.m_ValidID = 0;
				}
				else
				{
					_basicChartCalc.m_ValidID = empty_length;
				}

				_basicChartCalc.m_ValidCount = _basicChartCalc.m_arrChartCalcData.Count;
			}

			//(#1.4) Extend the length of standard charts
			for (int i = 0; i < this._showStd.Length; i++)
			{
				if (this._showStd[i] && _stdChartCalc[i] != null && _maxLength > _stdChartCalc[i].m_arrChartCalcData.Count)
				{
					empty_length = _maxLength - _stdChartCalc[i].m_arrChartCalcData.Count;
					int valid_count = _stdChartCalc[i].m_arrChartCalcData.Count;
					for (int j = 0; j < empty_length; j++)
					{
						_stdChartCalc[i].m_arrChartCalcData.Insert(0, null);
					}
					_stdChartCalc[i].m_ValidCount = valid_count;
					_stdChartCalc[i].m_ValidID = empty_length;
				}
			}

			DoGetAlign(IsSetMinMax, IsSetPipMinMax);
		}

        //
        private void DoGetAlign(bool isSetMinMax, bool isSetPipMinMax)
        {
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0
                || _basicChartCalc == null || _basicChartCalc.m_arrChartCalcData.Count <= 0)
            {
                return;
            }
            // MinMax
            double min = double.MaxValue; 
            double max = double.MinValue; 
            double[] minmax;

            _basicChartCalc.mFixedScaleWidth = IsFixedScaleWidth ? (FixedScaleWidth * 10) * Math.Pow(10, -_decimalEffectiveDigit) : 0;

            if (!IsSetPipMinMax && !isSetMinMax && this.price_offset != 0 && _basicChartCalc.GetPriceOffset() != price_offset)
            {
                _basicChartCalc.SetPriceOffset(price_offset);
            }

            int size = _basicChartCalc.m_arrChartCalcData.Count;

            //(#1) Basic chart data
            minmax = _basicChartCalc.GetValueMinMax(this._startViewPort, this._startViewPort + (_viewPortWidth - 1));
            if (min > minmax[0])
            {
                min = minmax[0];
            }
            if (max < minmax[1])
            {
                max = minmax[1];
            }


            _numStdVisible = 2;

            if (_basicChartIndex == (int)TradeType.HEIKIN_BID || _basicChartIndex == (int)TradeType.HEIKIN_ASK)
            {
                _numStdVisible = _numStdVisible + 1;
            }

            //(#2.2) Max and Min of standard chart area
            for (int i = 0; i < this._showStd.Length; i++)
            {
                if (this._showStd[i] && _stdChartCalc[i] != null)
                {
                    minmax = _stdChartCalc[i].GetValueMinMax(this._startViewPort, this._startViewPort + (_viewPortWidth - 1));

                    if (min > minmax[0])
                    {
                        min = minmax[0];
                    }
                    if (max < minmax[1])
                    {
                        max = minmax[1];
                    }

                    _numStdVisible = _numStdVisible + 1;

                    //(#1.1) Extend the length of standard chard
                    if (size < _stdChartCalc[i].m_arrChartCalcData.Count)
                    {
                        size = _stdChartCalc[i].m_arrChartCalcData.Count;
                    }
                }
            }
            this._maxLength = size;

            if (isSetMinMax)
            {
                if (StdFixMinMax[0] >= 0 && StdFixMinMax[1] > 0)
                {
                    this._stdMinMax = this.StdFixMinMax;
                }
            }
            else if (isSetPipMinMax)
            {
                if (StdFixPipMinMax[0] >= 0 && StdFixPipMinMax[1] >= 0 && _basicChartCalc != null)
                {
                    cCandleChartData ccd = (cCandleChartData)_basicChartCalc.m_arrOrgData[0];

                    this._stdMinMax = new double[2];
                    this._stdMinMax[0] = ccd.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX] - StdFixPipMinMax[0] * Math.Pow(10, -_decimalEffectiveDigit);
                    this._stdMinMax[1] = ccd.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX] + StdFixPipMinMax[1] * Math.Pow(10, -_decimalEffectiveDigit);
                }
            }
            else
            {
                if (max != min)
                {
                    double extra = Math.Abs(max - min) * 0.1;
                    max = max + extra;
                    max = Math.Round(max, _decimalEffectiveDigit);
                    min = min - extra;
                    min = Math.Round(min, _decimalEffectiveDigit);
                }
                else
                {
                    double padding = (2) * Math.Pow(10, -_decimalEffectiveDigit);
                    max += padding;
                    min -= padding;
                }
                this._stdMinMax = new double[] { min, max };
                if (UpdateMinMax != null)
                {
                    UpdateMinMax(this, new double[] { min, max });
                }
            }

            if (this._stdMinMax != null && this._stdMinMax.Length > 1)
            {
                if (this._stdMinMax[0] < 0)
                {
                    this._stdMinMax[0] = 0;
                }
            }

            if (_isColapseChartHeaderTexArray[8])
            {
                if (_numStdVisible > 2)
                {
                    _numStdVisible = 2;
                }
                int total = this._showStd.Length;
                int i = 0;
                for (i = 0; i < total; i++)
                {
                    if (this._showStd[i])
                    {
                        break;
                    }
                }

                if (i == total && _basicChartIndex != (int)TradeType.HEIKIN_BID && _basicChartIndex != (int)TradeType.HEIKIN_ASK)
                {
                    _collapseAreaHeight = 0;
                    _isColapseChartHeaderTexArray[8] = false;
                }
                else
                {
                    _collapseAreaHeight = 4;
                }

            }
            else
            {
                _collapseAreaHeight = 0;
            }

        }
		
		//
		private void DoCalcObject()
		{
			if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
			{
				return;
			}
            // comment object
			if (_commentObjectList == null)
			{
				_commentObjectList = this.loadComment();
			}

			// trend line object
			int i;
			if(_trendLineList != null && _trendLineList.Count <= 0)
			{
				if (true != TrenLineCollection.IsLoaded)
				{
					if (PenguinApplicationSetting.Instance().Chart.TrendlineSettings != null)
					{
						_trendLineList = TrenLineCollection.LoadTrendline();
						TrenLineCollection.copyTrendline(this._trendLineList);
					}
					TrenLineCollection.IsLoaded = true;
				}
				else
				{
					_trendLineList = TrenLineCollection.copyTrendline(TrenLineCollection.Instance(), _trendLineList);
				}

				// backup setting for trend line
				for (i = 0; i < this._trendLineList.Count; i++)
				{
					if (this._trendLineList[i] is HorizontalLine)
					{
						((HorizontalLine)this._trendLineList[i]).Setting = (cChartDetailSetting)_chartSetting[30];
					}
					else if (this._trendLineList[i] is VerticalLine)
					{
						((VerticalLine)this._trendLineList[i]).Setting = (cChartDetailSetting)_chartSetting[30];
					}
					else if (this._trendLineList[i] is FiboReTrace)
					{
						((FiboReTrace)this._trendLineList[i]).Setting = (cChartDetailSetting)_chartSetting[30];
					}
					else if (this._trendLineList[i] is FiboFan)
					{
						((FiboFan)this._trendLineList[i]).Setting = (cChartDetailSetting)_chartSetting[30];
					}
					else if (this._trendLineList[i] is FiboExpansion)
					{
						((FiboExpansion)this._trendLineList[i]).Setting = (cChartDetailSetting)_chartSetting[30];
					}
				}
			}
			
		}

		//
		private ArrayList UpdateOrderList(OrderSearch[] lstOrder)
		{
			if (lstOrder.Length == 0)
			{
				return new ArrayList();
			}

			cChartstdDisplaySetting orderSetting = (cChartstdDisplaySetting)_chartSetting[110];

			ArrayList result = new ArrayList();			
			string cpOrder = lstOrder[0].OrderId;
			cOrderObj order = new cOrderObj();
			int i;
			int totalLength = lstOrder.Length;

		    for (i = 0; i < totalLength; i++)
		    {
                // only add order that belong to current currency pair
                if (lstOrder[i].SymbolCode == currentCp.SymbolCode)
                {
                    // check new order
			        if (cpOrder != lstOrder[i].OrderId)
			        {
				        cpOrder = lstOrder[i].OrderId;
				        if (result.Count == 0)
				        {
					        if(order.m_arrOrderDetail[0] != null)
					        {
						        result.Add(order);
					        }
				        }
				        else 
				        {
					        cOrderObj tmp = (cOrderObj)result[0];
					        if (cpOrder.CompareTo(tmp.m_arrOrderDetail[0].OrderData.OrderId) < 0)
					        {
						        result.Insert(0, order);
					        }
					        else
					        {
						        result.Add(order);
					        }
				        }
				        order = new cOrderObj();
				        // create new order type
				        cOrderInfo newOrder = cOrderInfo.LoadFromXML(lstOrder[i]);
				        order.AddInfo(newOrder);
			        }
                    // just add to current order
			        else
			        {
				        // order exsit so add detail orderrow to the order object
				        cOrderInfo newOrder = cOrderInfo.LoadFromXML(lstOrder[i]);
				        order.AddInfo(newOrder);
                    }
			    }
            
            }
    

            // add the final object
            if (order.m_arrOrderDetail.Length != 0)
            {
			    if (result.Count == 0)
			    {
                    result.Add(order);
                }
                else 
			    {
                    cOrderObj tmp = (cOrderObj)result[0];
				    if (tmp.m_arrOrderDetail[0] != null)
				    {
						if (cpOrder.CompareTo(tmp.m_arrOrderDetail[0].OrderData.OrderId) < 0)
					    {
						    result.Insert(0, order);
					    }
					    else
					    {
						    result.Add(order);
					    }
                    }
                }
            }
            foreach (cOrderObj o in result)
            {
                o.m_frm = this;
            }

			return result;
		}
	}
}
#endif
