/*
 * Draws and drives up to eight technical-indicator chart panels, keyed by chart control name, that
 * sit alongside the standard chart. Each panel keeps its own calculated series, visibility flags
 * and min/max in separate fields, so switch helpers map a control's Name to the right field.
 * DoDrawTechChart pads every visible series so its indexes line up with _basicChartCalc. It then
 * computes each series' min/max over the viewport and draws all of them onto the panel under the
 * chart's lock. Mouse moves either scroll through the horizontal scrollbar while dragging, or
 * clamp the pointer to the plot area, redraw the panel and the drawing objects, and refresh;
 * double-clicking the header strip toggles its collapsed state.
 */
#region Imports

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Resource = Penguin.Properties.Resources;

using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;

#endregion

namespace Penguin.Forms
{
    // Chart Area
    public partial class HRSFX032000 : MDIForm, Penguin.Controls.Components.IPDateTimePickerDelegate
    {
        #region javascript_convert_functions

        //------------------------------------------
        // Spec No.: APD006
        // Format No.: HFR007000_G001
        // Control ID: 
        // Control Name:  
        // --
        // Screen Name: チャート画面
        // Event Name: 
        // Acceptance Message: 
        // --
        private void DoDrawBackGroudLayerTechChart(Penguin.Controls.Chart.chart chart)
        {
            // GetChartMode returns -1 for a name that is not a tech panel, so this check must come
            // before mShowTechArray is indexed.
            int chartMode = this.GetChartMode(chart.Name);
            if (chartMode == -1 || !mShowTechArray[chartMode])
            {
                return;
            }
            // The margin set depends on whether this panel's header is collapsed; the keys read
            // here are MarginRight, MarginLeft, MarginTop and MarginButtom.
            var margin = GetTechChartMargin(_isColapseChartHeaderTexArray[chartMode]);
            if (_basicChartCalc != null)
            {
                // The plot size is the control size minus the margins, e.g. width 600 with left 5
                // and right 60 gives a 535-pixel plot starting at x = 5.
                _basicChartCalc.DrawBackGroudLayer(chart.GridBBGD, chart.Width, chart.Height, chart.Width - (margin["MarginRight"] + margin["MarginLeft"]), chart.Height - (margin["MarginTop"] + margin["MarginButtom"]), margin["MarginLeft"], margin["MarginTop"], 0, 0, _startViewPort, _viewPortWidth);
            }
        }

        /// <summary>
        /// Returns null for any name other than chartTech1 to chartTech8.
        /// </summary>
        cChartCalc[] GetCalculatedChartData(string chartName)
        {
            switch (chartName)
            {
                case "chartTech1": return _techChartCalc1;
                case "chartTech2": return _techChartCalc2;
                case "chartTech3": return _techChartCalc3;
                case "chartTech4": return _techChartCalc4;
                case "chartTech5": return _techChartCalc5;
                case "chartTech6": return _techChartCalc6;
                case "chartTech7": return _techChartCalc7;
                case "chartTech8": return _techChartCalc8;
            }

            return null;
        }

        /// <summary>
        /// A name outside chartTech1 to chartTech8 matches no case, so no field is changed.
        /// </summary>
        void SetCalculatedChartData(string chartName, cChartCalc[] newData)
        {
            switch (chartName)
            {
                case "chartTech1":
                    {
                        _techChartCalc1 = newData;
                        break;
                    }
                case "chartTech2":
                    {
                        _techChartCalc2 = newData;
                        break;
                    }
                case "chartTech3":
                    {
                        _techChartCalc3 = newData;
                        break;
                    }
                case "chartTech4":
                    {
                        _techChartCalc4 = newData;
                        break;
                    }
                case "chartTech5":
                    {
                        _techChartCalc5 = newData;
                        break;
                    }
                case "chartTech6":
                    {
                        _techChartCalc6 = newData;
                        break;
                    }
                case "chartTech7":
                    {
                        _techChartCalc7 = newData;
                        break;
                    }
                case "chartTech8":
                    {
                        _techChartCalc8 = newData;
                        break;
                    }
            }
        }

        /// <summary>
        /// Same name mapping as GetCalculatedChartData, but for the per-series visibility flags;
        /// null for unknown names.
        /// </summary>
        bool[] GetShowTechChartArray(string chartName)
        {
            switch (chartName)
            {
                case "chartTech1": return _showTech1;
                case "chartTech2": return _showTech2;
                case "chartTech3": return _showTech3;
                case "chartTech4": return _showTech4;
                case "chartTech5": return _showTech5;
                case "chartTech6": return _showTech6;
                case "chartTech7": return _showTech7;
                case "chartTech8": return _showTech8;
            }

            return null;
        }

        /// <summary>
        /// Each panel holds one min/max array, so when several series are drawn in one panel, the
        /// value left here is the one from the last series drawn.
        /// </summary>
        void SetTechChartMinMax(string chartName, double[] techChartMinMax)
        {
            switch (chartName)
            {
                case "chartTech1":
                    {
                        _tech1MinMax = techChartMinMax;
                        break;
                    }
                case "chartTech2":
                    {
                        _tech2MinMax = techChartMinMax;
                        break;
                    }
                case "chartTech3":
                    {
                        _tech3MinMax = techChartMinMax;
                        break;
                    }
                case "chartTech4":
                    {
                        _tech4MinMax = techChartMinMax;
                        break;
                    }
                case "chartTech5":
                    {
                        _tech5MinMax = techChartMinMax;
                        break;
                    }
                case "chartTech6":
                    {
                        _tech6MinMax = techChartMinMax;
                        break;
                    }
                case "chartTech7":
                    {
                        _tech7MinMax = techChartMinMax;
                        break;
                    }
                case "chartTech8":
                    {
                        _tech8MinMax = techChartMinMax;
                        break;
                    }
            }
        }

        //------------------------------------------
        // Spec No.: APD006
        // Format No.: HFR007000_G003
        // Control ID: 
        // Control Name:  
        // --
        // Screen Name: チャート画面
        // Event Name: 
        // Acceptance Message: 
        // --
        private void DoDrawTechChart(Penguin.Controls.Chart.chart chart)
        {
            // The series and flag lookups run before the -1 check; both return null for such
            // names, and nothing uses them once the method returns below.
            int chartMode = this.GetChartMode(chart.Name);
            cChartCalc[] _techChartCalc = GetCalculatedChartData(chart.Name);
            bool[] _showTech = GetShowTechChartArray(chart.Name);

            if (chartMode == -1)
            {
                return;
            }

            // If DoDrawTechChartValidation rejects this panel's show flag, nothing is drawn or
            // copied.
            if (!DoDrawTechChartValidation(mShowTechArray[chartMode]))
            {
                return;
            }

            // Align data between TechCharts with StandardChart
            // otherwise value will misplaced in drawing
            for (int i = 0; i < _showTech.Length; i++)
            {
                // Only visible, non-null series with at least one entry are realigned.
                if (_showTech[i] && _techChartCalc[i] != null && _techChartCalc[i].m_arrChartCalcData.Count > 0)
                {
                    // Leading null entries are removed first, so padding from an earlier call is
                    // not counted twice.
                    while (_techChartCalc[i].m_arrChartCalcData.Count > 0 && _techChartCalc[i].m_arrChartCalcData[0] == null)
                    {
                        _techChartCalc[i].m_arrChartCalcData.RemoveAt(0);
                    }
                    // Example: the basic chart has 100 entries and this series has 3 leading nulls
                    // and 80 values. Stripping leaves 80, n = 20, and 20 nulls are inserted,
                    // giving 100 entries. m_ValidCount becomes 80 and m_ValidID becomes 20, the
                    // index of the first real value. A series longer than the basic chart is left
                    // as it is.
                    if (_basicChartCalc.m_arrChartCalcData.Count > _techChartCalc[i].m_arrChartCalcData.Count)
                    {
                        var n = _basicChartCalc.m_arrChartCalcData.Count - _techChartCalc[i].m_arrChartCalcData.Count;
                        var beforeValidCount = _techChartCalc[i].m_arrChartCalcData.Count;
                        for (int j = 0; j < n; j++)
                        {
                            _techChartCalc[i].m_arrChartCalcData.Insert(0, null);
                        }
                        _techChartCalc[i].m_ValidCount = beforeValidCount;
                        _techChartCalc[i].m_ValidID = n;
                    }
                }
            }
            // Stores the realigned array back in the panel's field.
            SetCalculatedChartData(chart.Name, _techChartCalc);
            // Tracks whether the background has been copied yet, so it is copied only for the
            // first drawn series of this panel.
            bool backgroundCopied = false;
            for (int i = 0; i < _showTech.Length; i++)
            {
                if (_showTech[i] && _techChartCalc[i] != null)
                {
                    var margin = GetTechChartMargin(_isColapseChartHeaderTexArray[chartMode]);
                    // The viewport range is inclusive: start 40 and width 60 give indexes 40 to
                    // 99.
                    var techChartMinMax = _techChartCalc[i].GetValueMinMax(_startViewPort, _viewPortWidth + _startViewPort - 1);
                    SetTechChartMinMax(chart.Name, techChartMinMax);

                    lock (chart.m_Lock)
                    {
                        // Copying the background again for later series would wipe the series
                        // already drawn in this panel, so the copy happens only once.
                        if (!backgroundCopied)
                        {
                            chart.CopyBackGroud();
                            backgroundCopied = true;
                        }

                        // The shared chart settings and this panel's header and time-axis heights
                        // are pushed into the series before it draws.
                        _techChartCalc[i].m_arrSetting = _chartSetting;
                        _techChartCalc[i].Top4ValueAreaHeight = margin["Top4Value"];
                        _techChartCalc[i].TimeAxisHeight = this.TimeAxisHeightArea;
                        // Unlike the background layer, the plot here starts at Top4Value rather
                        // than MarginTop and is 2 pixels narrower.
                        _techChartCalc[i].DrawOn(chart.drawingGraphics, chart.Width, chart.Height, chart.Width - (margin["MarginRight"] + margin["MarginLeft"]) - 2, chart.Height - (margin["Top4Value"] + margin["MarginButtom"]), margin["MarginLeft"], margin["Top4Value"], 0, 0, _startViewPort, _viewPortWidth, _decimalEffectiveDigit);
                    }
                }
            }
            SetCalculatedChartData(chart.Name, _techChartCalc);

            // The composed image is copied only after every series has been drawn, then the cross
            // line is updated to match.
            chart.CopyChart();
            this.CrossLineAction();
        }
        #endregion

        #region Events
        void TechChart_DoubleClick(object sender, EventArgs e)
        {
            Penguin.Controls.Chart.chart chart = (Penguin.Controls.Chart.chart)sender;
            var chartMode = GetChartMode(chart.Name);
            if (chartMode != -1)
            {
                // The header hit strip is MarginTopTech pixels tall when expanded and 6 pixels
                // when collapsed.
                var collapseMargin = MarginTopTech;
                if (_isColapseChartHeaderTexArray[chartMode])
                {
                    collapseMargin = 6;
                }

                RectangleF rect = new RectangleF(1, 1, chart.Width - 2.5f, collapseMargin);
                // The event args are cast to MouseEventArgs to read the click position; only
                // clicks inside the header strip toggle it.
                if (rect.Contains(new Point(((MouseEventArgs)(e)).X, ((MouseEventArgs)(e)).Y)))
                {
                    // The nested assignment just flips the collapsed flag for this panel.
                    _isColapseChartHeaderTexArray[chartMode] = (_isColapseChartHeaderTexArray[chartMode] = !_isColapseChartHeaderTexArray[chartMode]);
                    // HandleDataReturn is called after the toggle so the new header state is used.
                    HandleDataReturn();
                }
            }
        }

        /// <summary>
        /// Move cursor made from the resource icon the first time a drag needs it, then reused.
        /// </summary>
        private Cursor _moveCursor;

        void TechChart_MouseMove(object sender, MouseEventArgs e)
        {
            // Nothing happens until the data provider check passes and the standard chart's
            // min/max exists.
            if (!ValidateChartDataProvider())
                return;
            isOnStandardChart = false;
            if (_stdMinMax == null)
            {
                return;
            }
            Penguin.Controls.Chart.chart chart = (Penguin.Controls.Chart.chart)sender;
            var chartMode = this.GetChartMode(chart.Name);
            var margin = GetTechChartMargin(_isColapseChartHeaderTexArray[chartMode]);
            // The plot area runs from x = 5 to the right margin and from Top4Value to the bottom
            // margin.
            var m_Min4BarWidth = 5;
            var m_MinX4Draw = m_Min4BarWidth;
            var m_MaxX4Draw = chart.Width - margin["MarginRight"];
            var m_MinY4Draw = margin["Top4Value"];
            var m_MaxY4Draw = chart.Height - margin["MarginButtom"];
            if (isMoveTechChart)
            {
                if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
                {
                    // Integer division means a move of 10 pixels gives an offset of 2, while moves
                    // under 4 pixels between events give 0. The down position is reset on each
                    // event.
                    iOffSetX = (e.X - iMouseDownX) / 4; //calculate the offset for moving the chart
                    iOffSetY = e.Y - iMouseDownY;
                    iMouseDownX = e.X;
                    iMouseDownY = e.Y;
                    if (e.X < m_MaxX4Draw)
                    {
                        // The handler is detached so that setting Value does not raise it. It is
                        // then called once directly and attached again, so the chart is redrawn
                        // exactly once per move, even when Value does not change.
                        hsbchartmove.ValueChanged -= new EventHandler(hsbchartmove_ValueChanged);
                        // Value moves opposite to the drag (dragging right lowers it) and changes
                        // only when the result stays within Minimum and Maximum.
                        if (hsbchartmove.Value - iOffSetX <= hsbchartmove.Maximum && hsbchartmove.Value - iOffSetX >= hsbchartmove.Minimum)
                        {
                            hsbchartmove.Value -= iOffSetX;
                        }
                        this.hsbchartmove_ValueChanged(hsbchartmove, null);
                        hsbchartmove.ValueChanged += new EventHandler(hsbchartmove_ValueChanged);

                        return;
                    }
                }
            }


            // When the pointer is outside the plot area, a copy of the event with clamped
            // coordinates is used, e.g. x = -3 becomes 5 and y below the bottom margin becomes the
            // bottom edge.
            bool isInside = this.IsInside(m_MinX4Draw, m_MinY4Draw, m_MaxX4Draw, m_MaxY4Draw, e.X, e.Y);
            MouseEventArgs _e;
            if (!isInside)
            {
                var x = e.X;
                var y = e.Y;
                if (x < m_MinX4Draw) x = m_MinX4Draw;
                if (x > m_MaxX4Draw) x = m_MaxX4Draw;
                if (y < m_MinY4Draw) y = m_MinY4Draw;
                if (y > m_MaxY4Draw) y = m_MaxY4Draw;
                _e = new MouseEventArgs(e.Button, e.Clicks, x, y, e.Delta);
                isOnTechChart = false;
            }
            else
            {
                _e = e;
                isOnTechChart = true;
                isOnHeaderTechChart = false;
            }
            //控制標線的顯示
            this.CopyChart();

            // Only a pointer inside the plot area marks the mouse on this panel and, with the
            // cross line on, computes the values under it.
            if (isInside)
            {
                this.SetMouseOnTechChart(chart.Name, _e);
                if (_isShowCrossLine)
                {
                    this.CalcValueOnChartWhenMouseMove(new PointDouble(_e.X, _e.Y));
                }
            }

            if (_stdMinMax == null)
            {
                return;
            }

            // The price bounds for drawing objects are the standard min/max pulled inward by the
            // scale value from CalcScaleValue.
            var drawObjscale = this.CalcScaleValue(_stdMinMax);
            var drawObjMin4Price = _stdMinMax[0] + drawObjscale;
            var drawObjMax4Price = _stdMinMax[1] - drawObjscale;
            this.CheckMouseMoveTechChart(((Penguin.Controls.Chart.chart)sender).Name, e.X, e.Y, 5, m_MinY4Draw, 5, _marginRight, drawObjMin4Price, drawObjMax4Price);

            // Cursor priority: header hover shows a hand, otherwise the arrow unless dragging, in
            // which case the move cursor is used.
            if (isOnHeaderTechChart)
            {
                this.Cursor = Cursors.Hand;
            }
            else if (!isMoveTechChart)
            {
                this.Cursor = Cursors.Arrow;
            }
            else if (isMoveTechChart)
            {
                if (_moveCursor == null)
                {
                    _moveCursor = new Cursor(Resource.icon_move_normal.GetHicon());
                }
                this.Cursor = _moveCursor;
            }
            // The sender is matched by name to record whether the pointer is inside that panel and
            // to redraw only that panel.
            if (((Penguin.Controls.Chart.chart)sender).Name == this.chartTech1.Name)
            {
                this._isInSideTech1 = isInside;
                this.DoDrawTechChart(this.chartTech1);
            }
            else if (((Penguin.Controls.Chart.chart)sender).Name == this.chartTech2.Name)
            {
                this._isInSideTech2 = isInside;
                this.DoDrawTechChart(this.chartTech2);
            }
            else if (((Penguin.Controls.Chart.chart)sender).Name == this.chartTech3.Name)
            {
                this._isInSideTech3 = isInside;
                this.DoDrawTechChart(this.chartTech3);
            }
            else if (((Penguin.Controls.Chart.chart)sender).Name == this.chartTech4.Name)
            {
                this._isInSideTech4 = isInside;
                this.DoDrawTechChart(this.chartTech4);
            }
            else if (((Penguin.Controls.Chart.chart)sender).Name == this.chartTech5.Name)
            {
                this._isInSideTech5 = isInside;
                this.DoDrawTechChart(this.chartTech5);
            }
            else if (((Penguin.Controls.Chart.chart)sender).Name == this.chartTech6.Name)
            {
                this._isInSideTech6 = isInside;
                this.DoDrawTechChart(this.chartTech6);
            }
            else if (((Penguin.Controls.Chart.chart)sender).Name == this.chartTech7.Name)
            {
                this._isInSideTech7 = isInside;
                this.DoDrawTechChart(this.chartTech7);
            }
            else if (((Penguin.Controls.Chart.chart)sender).Name == this.chartTech8.Name)
            {
                this._isInSideTech8 = isInside;
                this.DoDrawTechChart(this.chartTech8);
            }

            // Drawing objects are drawn on the standard chart's object layer. The top offset is
            // MarginTopTech times (_numStdVisible - 2), plus TimeAxisHeightArea, Top4PriceArea and
            // _collapseAreaHeight, and the height also subtracts 5 more pixels. The currency entry
            // comes from the pair selected at _currencyIndex.
            DoDrawObjects(chartMode, chartStd.ObjectBBGD, chartStd.Width, chartStd.Height, chartStd.Width - (_marginRight + m_Min4BarWidth), chartStd.Height - (this.MarginTopTech * (_numStdVisible - 2) + this.TimeAxisHeightArea + this.Top4PriceArea + _collapseAreaHeight + 5), m_Min4BarWidth, (this.MarginTopTech * (_numStdVisible - 2) + this.TimeAxisHeightArea + this.Top4PriceArea + _collapseAreaHeight), drawObjMin4Price, drawObjMax4Price, _startViewPort, _viewPortWidth, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]);


            this.DoForceRefresh();
        }

        void TechChart_SizeChanged(object sender, EventArgs e)
        {
            Penguin.Controls.Chart.chart chart = (Penguin.Controls.Chart.chart)sender;
            // Resizes before initialization are ignored. Afterwards the background is drawn before
            // the series so they land on the fresh background.
            if (_initialized)
            {
                this.DoDrawBackGroudLayerTechChart(chart);
                this.DoDrawTechChart(chart);
                this.DoRefresh();
            }
        }

        private void toolStripMenuItemQuickOrder_Click(object sender, EventArgs e)
        {
            // A quick order is prefilled with the displayed pair's text and the code looked up for
            // it in the current pair list.
            OrderItem order = new OrderItem();
            order.currencyPairText = this.cbbcurrentpair.Text;
            order.currencyPairCode = Penguin.AppCode.Chart.xutil.findCurCode(order.currencyPairText, Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Current);

            ((HRSFX002000)Workspace.Parent).OpenQuickOrder(order, this);

            // Focus is returned to this chart form after the quick-order window is opened.
            this.Focus();
        }

        #endregion


        /// <summary>
        /// Replaces all four setting objects on the settings form, then pushes the common
        /// standard-chart setting to existing cross-line objects.
        /// </summary>
        public void UpdateFormChartSettingFromChartDesignSetting(cChartGeneralSetting cAllSetting, cCharttdSettingCommon cStdSettingCom, cChartDetailSetting cDetailSetting, cChartstdDisplaySetting cDisplaySetting)
        {
            this._frmChartSetting.cAllSetting = cAllSetting;
            this._frmChartSetting.cStdSettingCom = cStdSettingCom;
            this._frmChartSetting.cDetailSetting = cDetailSetting;
            this._frmChartSetting.cStdDisplaySetting = cDisplaySetting;
            this.UpdateCrossLineStyle();
        }

        private void UpdateCrossLineStyle()
        {
            // Only cross-line objects in the runtime list are updated; other object types keep
            // their settings.
            if (_runtimeObjectList != null && _runtimeObjectList.Count > 0)
            {
                foreach (var item in _runtimeObjectList)
                {
                    if (item is cCrossLineObj)
                    {
                        ((cCrossLineObj)item).UpdateChartSetting(this._frmChartSetting.cStdSettingCom);
                    }
                }
            }
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose and when the container exists;
            // the base form is always disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
