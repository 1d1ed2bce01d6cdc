using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.ChartSetting;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using System.Drawing.Printing;
using System.Resources;
using Penguin.Languages;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        #region "Methods"

        #region "Product Chart(Std Chart) and Product Technical Chart(Tech Chart) draw methods"

        public void DoDrawTechChart(Graphics graphics, Bitmap chart, string chartName)
        {
            int nChartMode = GetChartMode(chartName);
            cChartCalc[] pValChartCalcArray = GetCalculatedChartData(chartName);
            bool[] pValShowTechChartArray = GetShowTechChartArray(chartName);
            if (!mShowTechArray[nChartMode])
            {
                return;
            }
            for (int i = 0; i < pValShowTechChartArray.Length; i++)
            {
                if (pValShowTechChartArray[i])
                {
                    if (pValChartCalcArray[i] != null)
                    {
                        if (_maxLength > pValChartCalcArray[i].m_arrChartCalcData.Count)
                        {
                            int count2 = _maxLength - pValChartCalcArray[i].m_arrChartCalcData.Count;
                            int count = pValChartCalcArray[i].m_arrChartCalcData.Count;
                            for (int j = 0; j < count2; j++)
                            {
                                pValChartCalcArray[i].m_arrChartCalcData.Insert(0, null);
                            }
                            pValChartCalcArray[i].m_ValidCount = count;
                            pValChartCalcArray[i].m_ValidID = count2;
                        }
                    }
                }
            }

            SetCalculatedChartData(chartName, pValChartCalcArray);

            for (int i = 0; i < pValShowTechChartArray.Length; i++)
            {
                if (pValShowTechChartArray[i])
                {
                    if (pValChartCalcArray[i] != null)
                    {
                        Dictionary<string, int> techChartMargin = GetTechChartMargin(_isColapseChartHeaderTexArray[nChartMode]);

                        double[] valueMinMax = pValChartCalcArray[i].GetValueMinMax(_startViewPort, _viewPortWidth + _startViewPort - 1);
                        SetTechChartMinMax(chartName, valueMinMax);

                        pValChartCalcArray[i].IsPrintMode = _isPrintBlackWhiteMode;
                        pValChartCalcArray[i].m_arrSetting = _chartSetting;
                        pValChartCalcArray[i].Top4ValueAreaHeight = MarginTopTech;
                        pValChartCalcArray[i].TimeAxisHeight = TimeAxisHeightArea;
                        int mod = 0;
                        pValChartCalcArray[i].DrawOn(graphics, chart.Width, chart.Height, chart.Width - (techChartMargin["RIGHT_WIDTH"] + techChartMargin["LEFT_WIDTH"]), chart.Height - (techChartMargin["TOP_HEIGHT"] + techChartMargin["BOTTOM_HEIGHT"]), techChartMargin["LEFT_WIDTH"], techChartMargin["TOP_HEIGHT"], 0, mod, this._startViewPort, _viewPortWidth, this._decimalEffectiveDigit);
                    }
                }
            }
            SetCalculatedChartData(chartName, pValChartCalcArray);
        }

        public void DoDrawBackGroudLayerStdChart(Graphics graphics, int width, int height)
        {
            int nUpperMarginHeight = 5;
            int nLowerMarginHeight = MarginTopTech * ((_numStdVisible - 2)) + TimeAxisHeightArea + Top4PriceArea + _collapseAreaHeight;
            int nLeftMarginWidth = 5;
            int nRightMarginWidth = _marginRight;
            if (_basicChartCalc != null)
            {
                _basicChartCalc.DrawBackGroudLayer(graphics, width, height, (width - (nRightMarginWidth + nLeftMarginWidth)), (height - (nLowerMarginHeight + nUpperMarginHeight)), nLeftMarginWidth, nLowerMarginHeight, 0, 0, _startViewPort, _viewPortWidth);
            }
        }

        public void DoDrawBackGroudLayerTechChart(Graphics graphics, Bitmap techChart, string chartName)
        {
            int nChartMode = GetChartMode(chartName);
            if (!mShowTechArray[nChartMode])
            {
                return;
            }
            Dictionary<string, int> techChartMargin = GetTechChartMargin(_isColapseChartHeaderTexArray[nChartMode]);
            if (_basicChartCalc != null)
            {
                _basicChartCalc.DrawBackGroudLayer(graphics, techChart.Width, techChart.Height, (techChart.Width - (techChartMargin["RIGHT_WIDTH"] + techChartMargin["LEFT_WIDTH"])), (techChart.Height - (techChartMargin["TOP_HEIGHT"] + techChartMargin["BOTTOM_HEIGHT"])), techChartMargin["LEFT_WIDTH"], techChartMargin["TOP_HEIGHT"], 0, 0, _startViewPort, _viewPortWidth);
            }
        }

        private void toolStripMenuItem33_Click(object sender, EventArgs e) // PChart Print menu 
        {
            if (!ValidateChartDataProvider()) return;
            
            pdlgChart.Document = prtDocChart;

            if (pdlgChart.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    prtDocChart.Print();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("(w32500.toolStripMenuItem33_Click) Fail to show dialog");
                    Console.WriteLine(ex.Message);
                }
            }
        }
        private void toolStripMenuItem23_Click(object sender, EventArgs e) // Context menu print
        {
            if (!ValidateChartDataProvider()) return;

            pdlgChart.Document = prtDocChart;

            if (pdlgChart.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    prtDocChart.Print();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("(w32500.toolStripMenuItem23_Click) Fail to show dialog");
                    Console.WriteLine(ex.Message);
                }
            }
        }

        private void btnactchartprint_Click(object sender, EventArgs e) // Real Print button
        {

            if (!ValidateChartDataProvider()) return;

            pdlgChart.Document = prtDocChart;
            btnactchartprint.IsClicked = true;
            btnactchartprint.Refresh();

            if (pdlgChart.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    prtDocChart.Print();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("(w32500.btnactchartprint_Click) Fail to show dialog");
                    Console.WriteLine(ex.Message);
                }
            }

            if (this.mFocusedControl != null)
            {
                this.mFocusedControl.Focus();
            }
        }

        #region Chart Background draw

        private void CopyBackGroud(chart chart)
        {
            try
            {
                lock (chart.m_Lock)
                {
                    if (!chart.isDisposing && chart.GridBB != null)
                    {
                        chart.GridBB.Render(chart.drawingGraphics);
                    }
                }
            }
            catch
            {
            }
        }

        private void CopyChart(chart chart)
        {
            try
            {
                lock (chart.m_Lock)
                {
                    if (!chart.isDisposing && chart.ObjectBB != null)
                    {
                        chart.backbufferGraphics.Render(chart.ObjectBBGD);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region "Product Chart layed Object : crossline etc"
        //*************************** Cross Line Start ********************************

        private void onOffCrossline()
        {

            if (_runtimeObjectList.Count > 0)
            {
                cChartObject chObj = (cChartObject)_runtimeObjectList[0];
                if (chObj != null)
                {
                    if (_isShowCrossLine)
                    {
                        _isShowCrossLine = chObj.m_bIsVisible = false;
                    }
                    else
                    {
                        _isShowCrossLine = chObj.m_bIsVisible = true;
                    }

                    item1Check = chObj.m_bIsVisible;
                    tscmCrossLine.Checked = chObj.m_bIsVisible;
                    tstmCrossLine.Checked = chObj.m_bIsVisible;

                    try
                    {
                        DoDrawStdChart();
                        DoDrawAllTechCharts();
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        private void DoDrawAllTechCharts()
        {
            DoDrawTechChart(chartTech1);
            DoDrawTechChart(chartTech2);
            DoDrawTechChart(chartTech3);
            DoDrawTechChart(chartTech4);
            DoDrawTechChart(chartTech5);
            DoDrawTechChart(chartTech6);
            DoDrawTechChart(chartTech7);
            DoDrawTechChart(chartTech8);
        }

        private void drawHeaderOnChart(Graphics graphics, int chartMode, double allWidth, double y)
        {
            int nUpperMarginHeight = MarginTopTech;
            int nLeftMarginWidth = MarginTopTech;
            int nRightMarginWidth = _marginRight;

            int i = 0;
            switch (chartMode)
            {
                case (int)CommonValue.ChartModeEnum.Standard:
                    i = 2;
                    Font font = null;
                    if (((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueTextSize != 17f)
                    {
                        font = new Font(Globals.Instance().axisFont.FontFamily, (((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueTextSize - 1f) * 1.333333333f, GraphicsUnit.Pixel);
                    }
                    else
                    {
                        font = new Font(Globals.Instance().axisFont.FontFamily, (((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueTextSize - 1f) * 1.333333333f, FontStyle.Bold, GraphicsUnit.Pixel);
                    }

                    string rateString = "";
                    string rateString5line = "";
                    string rateString1line = "";
                    String btnRateDatetime = "";
                    if (_isShowCrossLine)
                    {
                        DateTime time;
                        if (_openPrice.Equals(0.0) && _highPrice.Equals(0.0) && _lowPrice.Equals(0.0) && _closePrice.Equals(0.0) && _bidOpenPrice.Equals(0.0) && _bidHighPrice.Equals(0.0) && _bidLowPrice.Equals(0.0) && _bidClosePrice.Equals(0.0) && _askOpenPrice.Equals(0.0) && _askHighPrice.Equals(0.0) && _askLowPrice.Equals(0.0) && _askClosePrice.Equals(0.0) || (IsShowBidAndAskPrices() && (_askOpenPrice < 0 || _askHighPrice < 0 || _askLowPrice < 0 || _askClosePrice < 0)))
                        {
                            if (_dataThread.m_arrData != null && _dataThread.m_arrData.Count > 0)
                            {
                                cCandleChartData candleData = (cCandleChartData)_dataThread.m_arrData[0];
                                _chartDateValue = candleData.m_Date;
                                SetOHLCPrices(candleData);
                            }
                        }

                        time = _chartDateValue;
                        if (time == DateTime.MaxValue && _dataThread.m_arrData != null && _dataThread.m_arrData.Count > 0)
                        {
                            cCandleChartData candleData = (cCandleChartData)_dataThread.m_arrData[0];
                            time = candleData.m_Date;
                            SetOHLCPrices(candleData);
                        }

                        if (_dataThread.m_arrData != null && _dataThread.m_arrData.Count > 0 && _chartDateValue.CompareTo(((cCandleChartData)_dataThread.m_arrData[0]).m_Date) == 0)
                        {
                            SetOHLCPrices((cCandleChartData)_dataThread.m_arrData[0]);
                        }

                        if (IsShowBidAndAskPrices())
                        {
                            btnRateDatetime = String.Format(_dateTimeFormatBasicChartHeader, time);
                            rateString5line = String.Format(_dateTimeFormatBasicChartHeader + str_open + "={1}, " + str_hight + "={2}, " + str_low + "={3}, " + str_close + "={4})   ", time, String.Format(this.FormatParserBasicChartOnHeader, _bidOpenPrice), String.Format(this.FormatParserBasicChartOnHeader, _bidHighPrice), String.Format(this.FormatParserBasicChartOnHeader, _bidLowPrice), String.Format(this.FormatParserBasicChartOnHeader, _bidClosePrice));
                            rateString1line = String.Format("   " + str_open + "={0}, " + str_hight + "={1}, " + str_low + "={2}, " + str_close + "={3}", String.Format(this.FormatParserBasicChartOnHeader, _askOpenPrice), String.Format(this.FormatParserBasicChartOnHeader, _askHighPrice), String.Format(this.FormatParserBasicChartOnHeader, _askLowPrice), String.Format(this.FormatParserBasicChartOnHeader, _askClosePrice));
                        }
                        else
                        {
                            rateString = String.Format(_dateTimeFormatBasicChartHeader + str_open + "={1}, " + str_hight + "={2}, " + str_low + "={3}, " + str_close + "={4})   ", time, String.Format(this.FormatParserBasicChart, _openPrice), String.Format(this.FormatParserBasicChart, _highPrice), String.Format(this.FormatParserBasicChart, _lowPrice), String.Format(this.FormatParserBasicChart, _closePrice));
                        }
                    }
                    else
                    {
                        DateTime time = DateTime.Now;
                        if (_dataThread.m_arrData.Count > 0)
                        {
                            cCandleChartData candleData = (cCandleChartData)_dataThread.m_arrData[0];
                            time = candleData.m_Date;
                            SetOHLCPrices(candleData);
                        }
                        if (IsShowBidAndAskPrices())
                        {
                            btnRateDatetime = String.Format(_dateTimeFormatBasicChartHeader, time);
                            rateString5line = String.Format(_dateTimeFormatBasicChartHeader + str_open + "={1}, " + str_hight + "={2}, " + str_low + "={3}, " + str_close + "={4})   ", time, String.Format(this.FormatParserBasicChartOnHeader, _bidOpenPrice), String.Format(this.FormatParserBasicChartOnHeader, _bidHighPrice), String.Format(this.FormatParserBasicChartOnHeader, _bidLowPrice), String.Format(this.FormatParserBasicChartOnHeader, _bidClosePrice));
                            rateString1line = String.Format("   " + str_open + "={0}, " + str_hight + "={1}, " + str_low + "={2}, " + str_close + "={3}", String.Format(this.FormatParserBasicChartOnHeader, _askOpenPrice), String.Format(this.FormatParserBasicChartOnHeader, _askHighPrice), String.Format(this.FormatParserBasicChartOnHeader, _askLowPrice), String.Format(this.FormatParserBasicChartOnHeader, _askClosePrice));
                        }
                        else
                        {
                            rateString = String.Format(_dateTimeFormatBasicChartHeader + str_open + "={1}, " + str_hight + "={2}, " + str_low + "={3}, " + str_close + "={4})   ", time, String.Format(this.FormatParserBasicChart, _openPrice), String.Format(this.FormatParserBasicChart, _highPrice), String.Format(this.FormatParserBasicChart, _lowPrice), String.Format(this.FormatParserBasicChart, _closePrice));
                        }
                    }

                    if (Top4PriceArea != 0)
                    {
                        if (IsShowBidAndAskPrices())
                        {
                            SizeF size20 = chartStd.drawingGraphics.MeasureString(btnRateDatetime, font);
                            SizeF size51 = chartStd.drawingGraphics.MeasureString(rateString5line, font);
                            SizeF size12 = chartStd.drawingGraphics.MeasureString(rateString1line, font);
                            SizeF size80 = new SizeF(size51.Width, size51.Height + size12.Height);
                            float x = GetTopRateStartPosition(size80);

                            SetHeightTop4PriceAreaByValue(size80);

                            graphics.FillRectangle(
                                new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueBackgroundColor),
                                1,
                                1,
                                (float)allWidth - 3,
                                this.Top4PriceArea - 2);
                            graphics.FillRectangle(
                                new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).DisplayTechnicalDetailBackgroundColor),
                                1,
                                this.Top4PriceArea,
                                (float)allWidth - 2.5f,
                                MarginTopTech * ((_numStdVisible - 2)) + _collapseAreaHeight - 0.5f);

                            graphics.DrawString(
                                rateString5line,
                                font,
                                new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueTextColor),
                                (float)x,
                                1);
                            graphics.DrawString(
                                rateString1line,
                                font,
                                new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueTextColor),
                                (float)(x + size20.Width),
                                Top4PriceArea / 2);
                        }
                        else
                        {
                            SizeF size50 = chartStd.drawingGraphics.MeasureString(rateString, font);

                            SetHeightTop4PriceAreaByValue(size50);
                            float x = GetTopRateStartPosition(size50);

                            graphics.FillRectangle(
                                new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueBackgroundColor),
                                1,
                                1,
                                (float)allWidth - 3,
                                this.Top4PriceArea - 2);
                            graphics.FillRectangle(
                                new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).DisplayTechnicalDetailBackgroundColor),
                                1,
                                this.Top4PriceArea,
                                (float)allWidth - 2.5f,
                                MarginTopTech * ((_numStdVisible - 2)) + _collapseAreaHeight - 0.5f);

                            graphics.DrawString(
                                rateString,
                                font,
                                new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueTextColor),
                                (float)x,
                                1);
                        }
                    }
                    else
                    {
                        graphics.FillRectangle(
                            new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueBackgroundColor),
                            1,
                            1,
                            (float)allWidth - 3,
                            this.Top4PriceArea - 2);
                        graphics.FillRectangle(
                            new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).DisplayTechnicalDetailBackgroundColor),
                            1,
                            this.Top4PriceArea,
                            (float)allWidth - 2.5f,
                            MarginTopTech * ((_numStdVisible - 2)) + _collapseAreaHeight - 0.5f);
                    }

                    if (this._basicChartCalc != null && this._basicChartCalc.GetType().Name.Equals("cChartSettingCandle") && !_isColapseChartHeaderTexArray[(int)CommonValue.ChartModeEnum.Standard])
                    {
                        this._basicChartCalc.drawHeaderText(graphics, null, null, (double)allWidth, y, this._decimalEffectiveDigit);
                    }

                    if (_stdChartCalc != null && (_stdChartCalc.Length > 0))
                    {
                        #region line
                        graphics.DrawLine(new Pen(new SolidBrush(Globals.Instance().crosslineColor)),
                            0, Top4PriceArea, chartStd.Width, Top4PriceArea);
                        #endregion 
                        for (int j = 0; j < _stdChartCalc.Length; j++)
                        {
                            if (_stdChartCalc[j] != null)
                            {
                                cChartCalc pValChartCalc = _stdChartCalc[j];
                                if (j == 6)
                                {
                                    i = 33;
                                }

                                if (j == 7)
                                {
                                    i = 106;
                                }

                                if (j == 8)
                                {
                                    i = 107;
                                }

                                if (j == 9)
                                {
                                    i = 109;
                                }

                                pValChartCalc.drawHeaderText(graphics, _chartSetting[i], null, (double)allWidth - 2, y, this._decimalEffectiveDigit);
                            }
                            i++;
                        }
                    }
                    break;
                case (int)CommonValue.ChartModeEnum.TechChart1:
                    i = (int)8;
                    if (_techChartCalc1 != null && (_techChartCalc1.Length > 0))
                    {
                        for (int j = 0; j < _techChartCalc1.Length; j++)
                        {
                            if (_techChartCalc1[j] != null)
                            {
                                cChartCalc pValChartCalc = _techChartCalc1[j];
                                if (j == 10)
                                {
                                    i = 31;
                                }
                                pValChartCalc.drawHeaderText(graphics, _chartSetting[i], null, (double)allWidth, y, this._decimalEffectiveDigit);
                                break;
                            }
                            i++;
                        }
                    }
                    break;
                case (int)CommonValue.ChartModeEnum.TechChart2:
                    i = 19;
                    if (_techChartCalc2 != null && (_techChartCalc2.Length > 0))
                    {
                        for (int j = 0; j < _techChartCalc2.Length; j++)
                        {
                            if (_techChartCalc2[j] != null)
                            {
                                cChartCalc pValChartCalc = _techChartCalc2[j];
                                if (j == 10)
                                {
                                    i = 32;
                                }
                                pValChartCalc.drawHeaderText(graphics, _chartSetting[i], null, (double)allWidth, y, this._decimalEffectiveDigit);
                                break;
                            }
                            i++;
                        }
                    }
                    break;
                case (int)CommonValue.ChartModeEnum.TechChart3:
                    i = (int)34;
                    if (_techChartCalc3 != null && (_techChartCalc3.Length > 0))
                    {
                        for (int j = 0; j < _techChartCalc3.Length; j++)
                        {
                            if (_techChartCalc3[j] != null)
                            {
                                cChartCalc pValChartCalc = _techChartCalc3[j];
                                if (j == 10)
                                {
                                    i = 45;
                                }
                                pValChartCalc.drawHeaderText(graphics, _chartSetting[i], null, (double)allWidth, y, this._decimalEffectiveDigit);
                                break;
                            }
                            i++;
                        }
                    }
                    break;
                case (int)CommonValue.ChartModeEnum.TechChart4:
                    i = 46;
                    if (_techChartCalc4 != null && (_techChartCalc4.Length > 0))
                    {
                        for (int j = 0; j < _techChartCalc4.Length; j++)
                        {
                            if (_techChartCalc4[j] != null)
                            {
                                cChartCalc pValChartCalc = _techChartCalc4[j];
                                if (j == 10)
                                {
                                    i = 57;
                                }
                                pValChartCalc.drawHeaderText(graphics, _chartSetting[i], null, (double)allWidth, y, this._decimalEffectiveDigit);
                                break;
                            }
                            i++;
                        }
                    }
                    break;
                case (int)CommonValue.ChartModeEnum.TechChart5:
                    i = 58;
                    if (_techChartCalc5 != null && (_techChartCalc5.Length > 0))
                    {
                        for (int j = 0; j < _techChartCalc5.Length; j++)
                        {
                            if (_techChartCalc5[j] != null)
                            {
                                cChartCalc pValChartCalc = _techChartCalc5[j];
                                if (j == 10)
                                {
                                    i = 69;
                                }
                                pValChartCalc.drawHeaderText(graphics, _chartSetting[i], null, (double)allWidth, y, this._decimalEffectiveDigit);
                                break;
                            }
                            i++;
                        }
                    }
                    break;
                case (int)CommonValue.ChartModeEnum.TechChart6:
                    i = 70;
                    if (_techChartCalc6 != null && (_techChartCalc6.Length > 0))
                    {
                        for (int j = 0; j < _techChartCalc6.Length; j++)
                        {
                            if (_techChartCalc6[j] != null)
                            {
                                cChartCalc pValChartCalc = _techChartCalc6[j];
                                if (j == 10)
                                {
                                    i = 81;
                                }
                                pValChartCalc.drawHeaderText(graphics, _chartSetting[i], null, (double)allWidth, y, this._decimalEffectiveDigit);
                                break;
                            }
                            i++;
                        }
                    }
                    break;
                case (int)CommonValue.ChartModeEnum.TechChart7:
                    i = 82;
                    if (_techChartCalc7 != null && (_techChartCalc7.Length > 0))
                    {
                        for (int j = 0; j < _techChartCalc7.Length; j++)
                        {
                            if (_techChartCalc7[j] != null)
                            {
                                cChartCalc pValChartCalc = _techChartCalc7[j];
                                if (j == 10)
                                {
                                    i = 93;
                                }
                                pValChartCalc.drawHeaderText(graphics, _chartSetting[i], null, (double)allWidth, y, this._decimalEffectiveDigit);
                                break;
                            }
                            i++;
                        }
                    }
                    break;
                case (int)CommonValue.ChartModeEnum.TechChart8:
                    i = 94;
                    if (_techChartCalc8 != null && (_techChartCalc8.Length > 0))
                    {
                        for (int j = 0; j < _techChartCalc8.Length; j++)
                        {
                            if (_techChartCalc8[j] != null)
                            {
                                cChartCalc pValChartCalc = _techChartCalc8[j];
                                if (j == 10)
                                {
                                    i = 105;
                                }
                                pValChartCalc.drawHeaderText(graphics, _chartSetting[i], null, (double)allWidth, y, this._decimalEffectiveDigit);
                                break;
                            }
                            i++;
                        }
                    }
                    break;
            }
        }

        public void UpdateHeaderText()
        {
            String strTitle = _rm32000.GetString("006700028", _culInfo) + " " + _colonChar + " " + this.cbbcurrentpair.Text + " " + this.cbbtimeunit.Text;
            if (!this.OtherChartSetting.IsMenuLineDisplay)
            {
                strTitle += space + this.cbbtrade.Text;
            }

            if (strTitle != mdiControlPanel1.Text)
            {
                mdiControlPanel1.Text = strTitle;
            }

            if (_dataThread != null && _dataThread.m_strKey != null &&
                (_dataThread.m_strKey.Contains("COMMODITYREPORT")))
            {
                mdiControlPanel1.Text += " " + _colonChar + " " + this.dtpdatesel.SelectedDayText;
            }

            this.Text = mdiControlPanel1.Text;
        }
        #endregion

        #region "Base Order"

        private void ctmnOrder_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            cOrderObj selectedOrderObj = (cOrderObj)ctmnOrder.Tag;
            ChangeOrderParas cp = selectedOrderObj.GetChangeOrderParas();

            if (e.ClickedItem.Name == "TSMIChangeOrder")
            {
                bool isChecked = false;
                // To find out ExecutionCondition set to Next, NextPlus, NextMinus
                if (cp != null)
                {
                    for (int i = 0; i < cp.ListOrderParas.Count; i++)
                        if (cp.ListOrderParas[i].executionCondition == 17)
                        {
                            isChecked = true;
                            break;
                        }
                }

                if (isChecked && OperationSetting.Instance().BidAskStop == (int)CONFIRMFLAG.CHECKED)
                {
                    ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                    CommonUtility.ShowMessage(rm.GetString("007400078", Culture),
                        "007700008",
                        String.Format(rm.GetString("007400061", Culture), Environment.NewLine), this);
                }
                else if (cp != null)
                {
                    var varsfm = new HRSFX061000(cp);
                    varsfm.Owner = Attached ? (Form)(HRSFX002000)Workspace.Parent : this;

                    HRSFX061000.ShowInstance(varsfm);
                    this.Focus();
                }
            }

            if (e.ClickedItem.Name == "TSMIOrderlist")
            {
                if (cp != null)
                {
                    var varsfm = new HRSFX062000(selectedOrderObj.m_arrOrderDetail[0].OrderData.OrderId);
                    varsfm.Owner = _isAttached ? (Form)Workspace.Parent : this;

                    varsfm.StartPosition = FormStartPosition.Manual;
                    varsfm.Location = CommonUtility.GetCenterLocation(this, varsfm.Bounds);

                    HRSFX062000.ShowInstance(varsfm);
                    this.Focus();
                }
            }
        }

        private string getSymbolText(string symCode)
        {
            for (int i = 0; i < cpList.Count; ++i)
            {
                if (cpList[i].SymbolCode.Equals(symCode))
                    return cpList[i].SymbolText;
            }

            return null;
        }
        #endregion

        #region "Button change depending on the theme"

        private void setButtonImage(Button b, Bitmap silver, Bitmap blue)
        {
            if (_theme == 1)
            {
                b.Image = blue;
            }
            else if (_theme == ThemeManager.SILVER)
            {
                b.Image = silver;
            }
            else
            {
                b.Image = silver;
            }
        }
        #endregion
        #endregion

        #endregion

        private void loadCrossLineIcon()
        {
        }
    }
}
