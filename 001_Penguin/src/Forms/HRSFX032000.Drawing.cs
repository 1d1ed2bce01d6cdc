using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.Controls.Components;

namespace Penguin.Forms
{
    /// <summary>
    /// The drawing core of the chart window: the visible window of the scroll bar, the panel
    /// margins and header heights, and the drawing of the price chart, its background, its
    /// objects (comments, alerts, orders, positions, trend lines) and the waiting and failure
    /// screens.
    /// </summary>
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        /// <summary>
        /// Margin of the plot under the price chart and to the left of it (MarginBottom), as the
        /// trend line conversions of the mouse handlers name it.
        /// </summary>
        private const int topMargin = MarginBottom;

        /// <summary>
        /// Keys of GetTechChartMargin that the tech chart mouse handlers read.
        /// </summary>
        private const string Constant_MARGINTOP = "MarginTop";
        private const string Constant_MARGINBOTTOM = "MarginButtom";
        private const string Constant_MARGINRIGHT = "MarginRight";

        /// <summary>
        /// Index of the first visible bar in the calculated data, which is newest first: the scroll
        /// bar runs from the oldest data (0) to the newest (Maximum), so moving it right shows
        /// newer bars.
        /// </summary>
        private int _startViewPort
        {
            get { return hsbchartmove.Maximum - hsbchartmove.Value; }
        }

        /// <summary>
        /// Margins of a technical chart panel, under the two sets of names its callers use. The
        /// header band on top is one text line high, or 6 px when the header is collapsed; the
        /// plot starts under it.
        /// </summary>
        private Dictionary<string, int> GetTechChartMargin(bool isColapseHeader)
        {
            int top = isColapseHeader ? 6 : MarginTopTech;
            return new Dictionary<string, int>
            {
                { "MarginLeft", MarginLeft },
                { "MarginRight", _marginRight },
                { "MarginTop", top },
                { "MarginButtom", MarginBottom },
                { "Top4Value", top },
                { "LEFT_WIDTH", MarginLeft },
                { "RIGHT_WIDTH", _marginRight },
                { "TOP_HEIGHT", top },
                { "BOTTOM_HEIGHT", MarginBottom },
            };
        }

        /// <summary>
        /// The price header on top of the price chart is as high as its text, less the 6 px of
        /// empty space a measured line has, and at least one line (OneLineHeight15). Likewise the
        /// header row of each overlay and technical chart.
        /// </summary>
        private void SetHeightTop4PriceAreaByValue(SizeF size)
        {
            Top4PriceArea = Math.Max(OneLineHeight15, (int)size.Height - 6);
        }

        private void SetHeightMarginTopTechAreaByValue(SizeF size)
        {
            MarginTopTech = Math.Max(OneLineHeight15, (int)size.Height - 6);
        }

        /// <summary>
        /// Measures the price header at its configured size (sample text "123.456"; two lines when
        /// bid and ask are shown together).
        /// </summary>
        private void SetHeightForTop4PriceArea()
        {
            float textSize = ((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueTextSize;
            using (Font font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, textSize * 1.3333334f, GraphicsUnit.Pixel))
            {
                SizeF size = chartStd.drawingGraphics.MeasureString("123.456", font);
                if (IsShowBidAndAskPrices())
                {
                    size = new SizeF(size.Width, size.Height * 2);
                }
                SetHeightTop4PriceAreaByValue(size);
            }
        }

        /// <summary>
        /// Bid and ask are shown together on the bid/ask line chart.
        /// </summary>
        private bool IsShowBidAndAskPrices()
        {
            return _basicChartIndex == (int)TradeType.BIDASK;
        }

        /// <summary>
        /// A technical chart panel is drawn when it is shown, not hidden with all the others, and
        /// the price chart has data to align it to.
        /// </summary>
        private bool DoDrawTechChartValidation(bool isShow)
        {
            return isShow && !_isHideAllTechChart && _basicChartCalc != null && _basicChartCalc.m_arrChartCalcData.Count > 0;
        }

        /// <summary>
        /// Draws the price chart and every technical chart for the current scroll position.
        /// </summary>
        public void DoDrawAllCharts()
        {
            DoDrawStdChart();
            DoDrawAllTechCharts();
        }

        /// <summary>
        /// Draws the backgrounds (grid buffers) of the price chart and the shown technical charts.
        /// </summary>
        private void DoDrawBackGroudLayer()
        {
            lock (chartStd.m_Lock)
            {
                DoDrawBackGroudLayerStdChart(chartStd.GridBBGD, chartStd.Width, chartStd.Height);
            }
            foreach (Penguin.Controls.Chart.chart techChart in new[] { chartTech1, chartTech2, chartTech3, chartTech4, chartTech5, chartTech6, chartTech7, chartTech8 })
            {
                lock (techChart.m_Lock)
                {
                    DoDrawBackGroudLayerTechChart(techChart);
                }
            }
        }

        /// <summary>
        /// Draws the price chart: its background, grid and scales, the overlays (3, 5, 7 and 8
        /// under the bars, the others over them), the bars, the price header and the chart
        /// objects, at the visible window and the price range of the scale track bar.
        /// </summary>
        public void DoDrawStdChart()
        {
            if (!ValidateDataToDrawStdChart(true))
            {
                return;
            }
            lock (chartStd.m_Lock)
            {
                Graphics graphics = chartStd.drawingGraphics;
                int width = chartStd.Width;
                int height = chartStd.Height;
                double scaleValue = CalcScaleValue(_stdMinMax);
                double topLimit = _stdMinMax[0] + scaleValue;
                double bottomLimit = _stdMinMax[1] - scaleValue;
                int marginLeft = MarginLeft;
                int marginBottom = MarginBottom;
                int marginRight = _marginRight;
                int marginTop = MarginTopTech * (_numStdVisible - 2) + TimeAxisHeightArea + Top4PriceArea + _collapseAreaHeight;
                int plotWidth = width - (marginRight + marginLeft);
                int plotHeight = height - (marginTop + marginBottom);
                _topLimit = marginTop;

                chartStd.CopyBackGroud();
                _basicChartCalc.m_arrSetting = _chartSetting;
                _basicChartCalc.m_arrOtherChartSetting = OtherChartSetting;
                _basicChartCalc.m_HeaderTextPointF = new PointF(marginLeft, MarginTopTech * (_numStdVisible - 3) + Top4PriceArea + _collapseAreaHeight);
                _basicChartCalc.DrawGrid(graphics, width, height, plotWidth, plotHeight, marginLeft, marginTop, topLimit, bottomLimit, _startViewPort, _viewPortWidth, _decimalEffectiveDigit, false);

                int headerIndex = 0;
                for (int i = 0; i < _showStd.Length; i++)
                {
                    if (_showStd[i] && _stdChartCalc[i] != null)
                    {
                        _stdChartCalc[i].m_HeaderTextPointF = _isColapseChartHeaderTexArray[8]
                            ? new PointF(marginLeft, -1000f)
                            : new PointF(marginLeft, MarginTopTech * headerIndex + Top4PriceArea + _collapseAreaHeight);
                        headerIndex++;
                    }
                }
                graphics.FillRectangle(new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).DisplayTechnicalDetailBackgroundColor),
                    1f, Top4PriceArea, width - 2.5f, MarginTopTech * (_numStdVisible - 2) + 0.5f);

                DrawStdOverlays(graphics, true, width, height, plotWidth, plotHeight, marginLeft, marginTop, topLimit, bottomLimit);
                _basicChartCalc.m_bIsFromTickCall = _isTickCall;
                _basicChartCalc.Top4ValueAreaHeight = MarginTopTech;
                _basicChartCalc.TimeAxisHeight = TimeAxisHeightArea;
                _basicChartCalc.DrawOn(graphics, width, height, plotWidth, plotHeight, marginLeft, marginTop, topLimit, bottomLimit, _startViewPort, _viewPortWidth, _decimalEffectiveDigit);
                DrawStdOverlays(graphics, false, width, height, plotWidth, plotHeight, marginLeft, marginTop, topLimit, bottomLimit);
                DrawStdChartInformaion((cChartDetailSetting)_chartSetting[TwoLineHeight30]);

                chartStd.CopyChart();
                DoCalcObject();
                DoDrawObjects(8, chartStd.ObjectBBGD, width, height, plotWidth, plotHeight, marginLeft, marginTop, topLimit, bottomLimit,
                    _startViewPort, _viewPortWidth, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]);
            }
            CrossLineAction();
        }

        /// <summary>
        /// Overlays 3, 5, 7 and 8 (the filled bands) go under the bars, the lines over them.
        /// </summary>
        private void DrawStdOverlays(Graphics graphics, bool underBars, int width, int height, int plotWidth, int plotHeight, int marginLeft, int marginTop, double topLimit, double bottomLimit)
        {
            for (int i = 0; i < _showStd.Length; i++)
            {
                bool isUnder = i == 3 || i == 5 || i == 7 || i == 8;
                if (_showStd[i] && _stdChartCalc[i] != null && isUnder == underBars)
                {
                    _stdChartCalc[i].m_bIsFromTickCall = _isTickCall;
                    _stdChartCalc[i].m_arrSetting = _chartSetting;
                    _stdChartCalc[i].Top4ValueAreaHeight = MarginTopTech;
                    _stdChartCalc[i].TimeAxisHeight = TimeAxisHeightArea;
                    _stdChartCalc[i].DrawOn(graphics, width, height, plotWidth, plotHeight, marginLeft, marginTop, topLimit, bottomLimit, _startViewPort, _viewPortWidth, _decimalEffectiveDigit);
                }
            }
        }

        /// <summary>
        /// Draws the objects of the chart over the finished chart image: the comments, alerts,
        /// orders and positions the other-setting shows, and the trend lines of the pair that are
        /// shown at this interval.
        /// </summary>
        private void DoDrawObjects(int chartMode, Graphics graphics, double allWidth, double allHeight, double width, double height, double x, double y,
            double min, double max, int start, int num, string currencyPair)
        {
            if (_basicChartCalc == null)
            {
                return;
            }
            ArrayList objects = new ArrayList();
            if (OtherChartSetting == null || OtherChartSetting.IsCommentDisplay)
            {
                if (_commentObjectList != null) objects.AddRange(_commentObjectList);
            }
            if ((OtherChartSetting == null || OtherChartSetting.IsAlertDisplay) && _alertObjectList != null)
            {
                objects.AddRange(_alertObjectList);
            }
            if (OtherChartSetting != null && OtherChartSetting.IsOpenOrderDisplay && _orderListObjects != null)
            {
                objects.AddRange(_orderListObjects);
            }
            if (OtherChartSetting != null && OtherChartSetting.IsPositionDisplay && _positionObjectList != null)
            {
                objects.AddRange(_positionObjectList);
            }
            foreach (cChartObject obj in objects)
            {
                try
                {
                    string pair = obj is cAlertObj ? currentCp.SymbolText : currencyPair;
                    obj.m_frm = this;
                    obj.UpDate(chartMode, _basicChartCalc, allWidth, allHeight, width, height, x, y, min, max, start, num, 0, pair);
                    obj.UpdateStatus(chartMode, DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, DateTime.MaxValue, min, max, 0, 0, 0, 0, pair);
                    obj.OnDraw(chartMode, graphics, allWidth, allHeight, width, height, x, y, min, max, start, num);
                }
                catch (Exception ex)
                {
                    CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                }
            }
            if (_trendLineList == null)
            {
                return;
            }
            int right = (int)(allWidth - (x + width));
            int bottom = (int)(allHeight - (y + height));
            foreach (ObjectBase trendLine in _trendLineList.ToArray())
            {
                if (!trendLine.CurrencyPair.Equals(currencyPair))
                {
                    continue;
                }
                if (_timeUnitSelectedKey != CommonValue.BarTimeType.TICK.ToString() && !trendLine.IsShowAllFootType
                    && trendLine.ShownFootTypes.Count > 0 && (!trendLine.ShownFootTypes.ContainsKey(_timeUnitSelectedKey) || !trendLine.ShownFootTypes[_timeUnitSelectedKey]))
                {
                    continue;
                }
                trendLine.Draw(graphics, allWidth, allHeight, min, max, start, num, (int)x, (int)y, right, bottom, _basicChartCalc);
            }
        }

        /// <summary>
        /// The screen shown while the chart data loads: the background with a note in the middle.
        /// </summary>
        private void DoDrawWaiting()
        {
            DrawNotice(_rm32000.GetString("CHART_LOADING", _culInfo));
        }

        /// <summary>
        /// The screen shown when the chart data could not be loaded.
        /// </summary>
        private void DoDrawDataLoadingFailed()
        {
            DrawNotice(_rm32000.GetString("CHART_LOADING_FAILED", _culInfo));
        }

        private void DrawNotice(string text)
        {
            lock (chartStd.m_Lock)
            {
                Graphics graphics = chartStd.ObjectBBGD;
                if (graphics == null)
                {
                    return;
                }
                Color backColor = ((cChartDetailSetting)_chartSetting[TwoLineHeight30]).PriceAxisAndTimeAxisBackgroundColor;
                graphics.Clear(backColor);
                using (Font font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, 12f, GraphicsUnit.Pixel))
                {
                    SizeF size = graphics.MeasureString(text ?? string.Empty, font);
                    graphics.DrawString(text ?? string.Empty, font, new SolidBrush(ThemeManager.GetInstance().ForeColors),
                        (chartStd.Width - size.Width) / 2, (chartStd.Height - size.Height) / 2);
                }
            }
            chartStd.Invalidate();
        }

        /// <summary>
        /// The objects that live with the window whatever the data: the cross line, first in the
        /// list (the mouse handlers read it as entry 0).
        /// </summary>
        private void loadRunTimeObjects()
        {
            if (_runtimeObjectList != null && _runtimeObjectList.Count > 0)
            {
                return;
            }
            cCrossLineObj crossLine = new cCrossLineObj(RectangleF.Empty, _chartSetting[1] as cCharttdSettingCommon);
            crossLine.m_frm = this;
            crossLine.m_bIsVisible = _isShowCrossLine;
            _runtimeObjectList = new ArrayList();
            _runtimeObjectList.Add(crossLine);
        }

        /// <summary>
        /// The objects of the list that the user can move.
        /// </summary>
        private ArrayList loadMoveableObjects(ArrayList objects)
        {
            ArrayList result = new ArrayList();
            if (objects != null)
            {
                foreach (cChartObject obj in objects)
                {
                    if (obj.m_bIsMoveAble) result.Add(obj);
                }
            }
            return result;
        }

        /// <summary>
        /// One marker per open position of the shown pair.
        /// </summary>
        private ArrayList loadPositionList()
        {
            ArrayList result = new ArrayList();
            var positions = Penguin.AppCode.Data.Collection.RawPosition.Instance().LstPositionSearch_Copy;
            if (positions == null)
            {
                return result;
            }
            foreach (var position in positions)
            {
                if (position.SymbolCode == currentCp.SymbolCode)
                {
                    cPositionObj obj = new cPositionObj();
                    obj.Position = position;
                    obj.m_frm = this;
                    result.Add(obj);
                }
            }
            return result;
        }

        /// <summary>
        /// One marker per rate alert of the shown pair.
        /// </summary>
        private List<cAlertObj> LoadAlert()
        {
            List<cAlertObj> result = new List<cAlertObj>();
            var alerts = PenguinApplicationSetting.Instance().Chart.AlertSettings;
            if (alerts == null)
            {
                return result;
            }
            foreach (var setting in alerts)
            {
                if (setting.RateType == currentCp.SymbolText)
                {
                    cAlertObj obj = new cAlertObj();
                    obj.Setting = setting;
                    obj.m_frm = this;
                    result.Add(obj);
                }
            }
            return result;
        }

        /// <summary>
        /// Applies the other-setting (objects shown, menu line, price strip, scroll bar) to the
        /// chart and its layout.
        /// </summary>
        public void otherChartSettingUpdate()
        {
            if (_basicChartCalc != null)
            {
                _basicChartCalc.m_arrOtherChartSetting = OtherChartSetting;
            }
            if (UpdateUIByOtherChartSetting())
            {
                resize();
            }
        }

        /// <summary>
        /// Shows or hides the menu line, the current price strip and the scroll bar as the
        /// other-setting says; true when the layout changed.
        /// </summary>
        private bool UpdateUIByOtherChartSetting()
        {
            if (OtherChartSetting == null)
            {
                return false;
            }
            bool changed = false;
            int menuHeight = (OtherChartSetting.IsMenuLineDisplay ? 23 : 0) + (trendlinePanel.Visible ? 23 : 0);
            if (TopLineMenu.Height != menuHeight)
            {
                TopLineMenu.Size = new Size(TopLineMenu.Width, menuHeight);
                changed = true;
            }
            if (lblCurrentPrice.Visible != OtherChartSetting.IsBottomRateDisplay)
            {
                lblCurrentPrice.Visible = OtherChartSetting.IsBottomRateDisplay;
                changed = true;
            }
            if (pnlScrollZoom.Visible != OtherChartSetting.IsHorizontalScrollbarDisplay)
            {
                pnlScrollZoom.Visible = OtherChartSetting.IsHorizontalScrollbarDisplay;
                changed = true;
            }
            return changed;
        }

        private bool UpdateUIByOtherChartSettingOnShown()
        {
            return UpdateUIByOtherChartSetting();
        }
    }
}
