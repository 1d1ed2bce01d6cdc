/*
 * Chooses the chart data provider a chart form listens to, draws once its data is ready, and
 * builds the indicator calculators for three technical chart slots. ReStartDataThread (interval
 * charts) and RestartDateDataThread (charts keyed by a selected day) share the same steps. Each
 * detaches OnDataReceived from the old _dataThread, builds a ProviderCondition from the selected
 * pair, time unit and _basicChartIndex, and gets a provider from ChartDataManager. It then
 * reattaches OnDataReceived and calls Start. HandleDataReturn checks the provider state before
 * calling DoDraw, which runs DoCalc and then draws under two nested locks. The shared fields
 * _dataThread, _comCod, IntervalString, _bidString, _askString and _dataType carry the choice from
 * the restart methods to the drawing and calculation code.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Penguin;using Penguin.AppCode;using Penguin.AppCode.Chart;using Penguin.AppCode.Chart.TechChart;
namespace Penguin.Forms{
public partial class HRSFX032000:MDIForm,Penguin.Controls.Components.IPDateTimePickerDelegate{

        /// <summary>
        /// Replaces the current provider with one for the selected pair, time unit and chart index.
        /// For 2, 4, 8 and 12 hour intervals it also makes sure a second provider for the other
        /// start-time setting exists. When isClearScreen is true it shows the waiting screen before
        /// the new provider starts.
        /// </summary>
        public void ReStartDataThread(bool isClearScreen)
        {
            // Detaching first stops the old provider from still calling OnDataReceived after the
            // swap. Without it, both providers would feed this form. A newly created delegate can
            // detach the old one because C# delegates compare equal by target and method.
            if (_dataThread != null)
                _dataThread.NotifyHandler -= new cDataThread.ChartCallBackHandle(OnDataReceived);

            // Reset to the extremes of double so no turning point found on the previous provider's
            // data carries over to the new one.
            m_newestTurningPointHigh = double.MinValue;
            m_newestTurningPointLow = double.MaxValue;
            // Cleared together with the turning points, so nothing tied to the old provider's last
            // candle is kept.
            lastestCandleEndTime = null;

            // Starts at the basic chart socket; only the ask and mid chart indexes below replace
            // it.
            int socketKey = (int)ESocketKEY.ESK_BASIC_CHART;
            // Marks this as an interval chart; RestartDateDataThread sets the flag back to true.
            _isDateChart = false;
            // The pair code is looked up from the text of the combo box item at _currencyIndex, so
            // the combo box text must be a key of CurrentcyLut.
            _comCod = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
            IntervalString = IntervalLut[_timeUnitSelectedKey];
            // Takes the first master pair whose SymbolText matches the combo box text. If none
            // matches, currentCp keeps the value from the previous pair.
            foreach (Penguin.AppCode.Data.Collection.CURRENCYPAIR cp in Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master)
            {
                if (cp.SymbolText == cbbcurrentpair.Items[_currencyIndex].ToString())
                {
                    this.currentCp = cp.MarketCondition;
                    break;
                }
            }
            

            // Positions, orders and alerts are reloaded on every restart, so they follow the pair
            // that was just selected.
            _positionObjectList = loadPositionList();
            _orderListObjects = UpdateOrderList(Penguin.AppCode.Data.Collection.RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.ToArray());
            _alertObjectList = LoadAlert();

            switch (_timeUnitSelectedKey)
            {
                //Tick인 경우는 무조건 Bid, Ask 
                case "0":
                    // For every listed index, both strings get "B" plus the ETK_TICK number, so
                    // only socketKey differs. Index 0 keeps the basic socket, 1 uses the ask
                    // socket and 2 the mid socket. Any other index keeps the strings from the
                    // previous call and the basic socket.
                    switch (_basicChartIndex)
                    {
                        case 0:
                            _bidString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            _askString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            break;
                        case 1:
                            _askString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            _bidString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            socketKey = (int)ESocketKEY.ESK_RT_ASK_CHART;
                            break;
                        case 2:
                            _bidString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            _askString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            socketKey = (int)ESocketKEY.ESK_RT_MID_CHART;
                            break;
                    }
                    // Marks tick data as type 0, and HandleDataReturn reads this value to choose
                    // its drawing rule.
                    _dataType = 0;

                    // Tick charts pass a null key, so they never use the start-time variants that
                    // the other intervals can request.
                    _dataThread = Penguin.AppCode.Chart.ChartDataManager.CreateChartData(new ProviderCondition(null, _comCod, null, _bidString, _askString, IntervalString, socketKey));
                    break;

                default:
                    // Same mapping as the tick case with more indexes: 0, 2 and 5 use the basic
                    // socket, 1, 3 and 6 the ask socket, and 4 the mid socket. Each one sets both
                    // strings to the same tick text.
                    switch (_basicChartIndex)
                    {
                        case 0:
                        case 2:
                        case 5:
                            _bidString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            _askString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            break;
                        case 1:
                        case 3:
                        case 6:
                            _askString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            _bidString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            socketKey = (int)ESocketKEY.ESK_RT_ASK_CHART;
                            break;
                        case 4:
                            _bidString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            _askString = "B" + ((int)ETimeTypeKEY.ETK_TICK).ToString();
                            socketKey = (int)ESocketKEY.ESK_RT_MID_CHART;
                            break;
                    }                 
                    // Any non-tick interval is data type 1, including the 2 to 12 hour ones
                    // handled below.
                    _dataType = 1;
                        //수정 : 일단 두 개 데이터 모두 요청한다.
                    if (IntervalString == ((int)ECHART_KEY.ECK_2_HOUR).ToString() ||
                        IntervalString == ((int)ECHART_KEY.ECK_4_HOUR).ToString() ||
                        IntervalString == ((int)ECHART_KEY.ECK_8_HOUR).ToString() ||
                        IntervalString == ((int)ECHART_KEY.ECK_12_HOUR).ToString())
                    {
                        // For the 2, 4, 8 and 12 hour intervals both start-time variants are
                        // requested. With the opening-time start, the variant keyed by T2H16H,
                        // T4H17H, T8H18H or T12H19H is bound to the chart, and the plain provider
                        // is only made to exist. The else branch does the reverse, so either
                        // setting finds the other provider already loaded.
                        if (Penguin.AppCode.Data.Setting.Chart.ChartStartTimeSetting.Instance().ChartStartTime == (int)Common.ChartStartTimeSetting.OpeningStandard)
                        {
                            // IntervalString is one of the four checked values here, so exactly
                            // one of these branches assigns _dataThread.
                            if (IntervalString == ((int)ECHART_KEY.ECK_2_HOUR).ToString())
                            {
                                this._dataThread = Penguin.AppCode.Chart.ChartDataManager.CreateChartData(new ProviderCondition(((int)ECHART_KEY.T2H16H).ToString(), _comCod, null, _bidString, _askString, IntervalString, socketKey));
                            }
                            else if (IntervalString == ((int)ECHART_KEY.ECK_4_HOUR).ToString())
                            {
                                this._dataThread = Penguin.AppCode.Chart.ChartDataManager.CreateChartData(new ProviderCondition(((int)ECHART_KEY.T4H17H).ToString(), _comCod, null, _bidString, _askString, IntervalString, socketKey));
                            }
                            else if (IntervalString == ((int)ECHART_KEY.ECK_8_HOUR).ToString())
                            {
                                this._dataThread = Penguin.AppCode.Chart.ChartDataManager.CreateChartData(new ProviderCondition(((int)ECHART_KEY.T8H18H).ToString(), _comCod, null, _bidString, _askString, IntervalString, socketKey));
                            }
                            else if (IntervalString == ((int)ECHART_KEY.ECK_12_HOUR).ToString())
                            {
                                this._dataThread = Penguin.AppCode.Chart.ChartDataManager.CreateChartData(new ProviderCondition(((int)ECHART_KEY.T12H19H).ToString(), _comCod, null, _bidString, _askString, IntervalString, socketKey));
                            }
                            // The plain provider, with a null key, is looked up first and created
                            // only if missing. This keeps a second provider for the same condition
                            // from being made on each restart.
                            ProviderCondition pcond = new ProviderCondition(null, _comCod, null, _bidString, _askString, IntervalString, socketKey);
                            if (ChartDataManager.CheckExistProvider(pcond) == false)
                            {
                                ChartDataManager.CreateChartDataWithoutReturnValue(pcond);
                            }
                        }
                        else
                        {
                            // With any other start-time setting, the plain provider is the one the
                            // chart listens to.
                            this._dataThread = Penguin.AppCode.Chart.ChartDataManager.CreateChartData(new ProviderCondition(null, _comCod, null, _bidString, _askString, IntervalString, socketKey));

                            // Example: with a 4 hour interval the plain provider is bound, and the
                            // T4H17H variant is created only if CheckExistProvider finds none.
                            if (IntervalString == ((int)ECHART_KEY.ECK_2_HOUR).ToString())
                            {
                                ProviderCondition pcond = new ProviderCondition(((int)ECHART_KEY.T2H16H).ToString(), _comCod, null, _bidString, _askString, IntervalString, socketKey);
                                if (ChartDataManager.CheckExistProvider(pcond) == false)
                                    ChartDataManager.CreateChartDataWithoutReturnValue(pcond);
                            }
                            else if (IntervalString == ((int)ECHART_KEY.ECK_4_HOUR).ToString())
                            {
                                ProviderCondition pcond = new ProviderCondition(((int)ECHART_KEY.T4H17H).ToString(), _comCod, null, _bidString, _askString, IntervalString, socketKey);
                                if (ChartDataManager.CheckExistProvider(pcond) == false)
                                    ChartDataManager.CreateChartDataWithoutReturnValue(pcond);
                            }
                            else if (IntervalString == ((int)ECHART_KEY.ECK_8_HOUR).ToString())
                            {
                                ProviderCondition pcond = new ProviderCondition(((int)ECHART_KEY.T8H18H).ToString(), _comCod, null, _bidString, _askString, IntervalString, socketKey);
                                if (ChartDataManager.CheckExistProvider(pcond) == false)
                                    ChartDataManager.CreateChartDataWithoutReturnValue(pcond);
                            }
                            else if (IntervalString == ((int)ECHART_KEY.ECK_12_HOUR).ToString())
                            {
                                ProviderCondition pcond = new ProviderCondition(((int)ECHART_KEY.T12H19H).ToString(), _comCod, null, _bidString, _askString, IntervalString, socketKey);
                                if (ChartDataManager.CheckExistProvider(pcond) == false)
                                    ChartDataManager.CreateChartDataWithoutReturnValue(pcond);
                            }
                        }
                    }
                    else
                    {
                        // Intervals other than the four hour-based ones use only the plain
                        // provider with a null key.
                        this._dataThread = Penguin.AppCode.Chart.ChartDataManager.CreateChartData(new ProviderCondition(null, _comCod, null, _bidString, _askString, IntervalString, socketKey));
                    }
                   
             
                    break;
            }

            // The waiting screen is drawn before the new provider is attached and started, so it
            // is on screen before any callback for the new data can draw.
            if(isClearScreen)
                DoDrawWaiting();

            // Attaching before Start means any notification raised once the provider starts
            // reaches OnDataReceived.
            _dataThread.NotifyHandler += new cDataThread.ChartCallBackHandle(OnDataReceived);
            _dataThread.Start();
        }
        /// <summary>
        /// 일봉 Chart 그리기 위한 전용 Method
        /// </summary>
        public void RestartDateDataThread(bool isClearScreen)
        {
            // Does nothing until the form has finished initializing. In that case the current
            // provider and subscription stay as they were.
            if (_initialized == false ) return;
            int socketKey = (int)ESocketKEY.ESK_BASIC_CHART;
            // The picker's day is formatted as an eight-digit year-month-day string with
            // DateTexts.Culture. For non-tick units this string becomes the provider key.
            string strRDate = dtpdatesel.SelectedDayValue.ToString("yyyyMMdd", DateTexts.Culture);
            //수정 : 차트가 갱신되서 새로운 데이터가 오기 전까지 선택일을 담는다.
            if (dtpdatesel.Tag == null || string.IsNullOrEmpty(dtpdatesel.Tag.ToString()))
            {
                // The first call stores the chosen day in the picker's Tag.
                dtpdatesel.Tag = strRDate;
            }
            else
            {
                // Once Tag holds a day, that day wins over the picker's current value. Later calls
                // keep requesting it until Tag is emptied.
                strRDate = dtpdatesel.Tag.ToString();
            }

            {
                // Marks the form as showing a date-keyed chart, the reverse of ReStartDataThread.
                _isDateChart = true;

                // The pair code from before this call is kept so the duplicate check below can
                // tell whether the pair changed.
                string prevComCod = _comCod;
                _comCod = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
                // currentCp is searched only while its SymbolCode is null. Once it is set, this
                // method does not refresh it when the pair changes, unlike ReStartDataThread.
                if (this.currentCp.SymbolCode == null)
                {
                    foreach (Penguin.AppCode.Data.Collection.CURRENCYPAIR cp in Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master)
                    {
                        if (cp.SymbolText == cbbcurrentpair.Items[_currencyIndex].ToString())
                        {
                            this.currentCp = cp.MarketCondition;
                            break;
                        }
                    }                    
                }

                //수정 : 중복된 주기와 심벌, Xa에 대한 데이터인 경우 데이터 목록이 재요청되지 않도록 한다.
                if (_dataThread != null)
                {
                    // If the current provider already has this date as its key for the same pair
                    // and interval, nothing is requested again, and the existing subscription
                    // stays in place.
                    if (_dataThread.m_strKey == strRDate && prevComCod == _comCod && IntervalString == IntervalLut[_timeUnitSelectedKey])
                        return;

                    // Reached only when the day, pair or interval differs, so the old subscription
                    // is dropped just before a new provider replaces it.
                    _dataThread.NotifyHandler -= new cDataThread.ChartCallBackHandle(OnDataReceived);
                }

                // The tick case keeps the previous IntervalString and passes a null key. Only the
                // default case reassigns the interval and keys the provider by the selected day.
                switch (_timeUnitSelectedKey)
                {
                    //Tick인 경우는 무조건 Bid, Ask 
                    case "0":
                        switch (_basicChartIndex)
                        {
                            // For every listed index both strings are "B" plus the ETK_DAY number,
                            // and the index only picks the socket, as in ReStartDataThread.
                            case 0:
                                _bidString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                _askString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                break;
                            case 1:
                                _askString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                _bidString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                socketKey = (int)ESocketKEY.ESK_RT_ASK_CHART;
                                break;
                            case 2:
                                _bidString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                _askString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                socketKey = (int)ESocketKEY.ESK_RT_MID_CHART;
                                break;
                        }
                        // Tick data is type 0 here as well, so HandleDataReturn applies the same
                        // rule to it.
                        _dataType = 0;

                        _dataThread = Penguin.AppCode.Chart.ChartDataManager.CreateChartData(new ProviderCondition(null, _comCod, null, _bidString, _askString, IntervalString, socketKey));
                        break;

                    default:
                        // Indexes 0, 2 and 5 keep the basic socket, 1, 3 and 6 use the ask socket,
                        // and 4 the mid socket. Unlisted indexes keep the previous strings.
                        switch (_basicChartIndex)
                        {
                            case 0:
                            case 2:
                            case 5:
                                _bidString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                _askString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                break;
                            case 1:
                            case 3:
                            case 6:
                                _askString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                _bidString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                socketKey = (int)ESocketKEY.ESK_RT_ASK_CHART;
                                break;
                            case 4:
                                _bidString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                _askString = "B" + ((int)ETimeTypeKEY.ETK_DAY).ToString();
                                socketKey = (int)ESocketKEY.ESK_RT_MID_CHART;
                                break;
                        }
                        // IntervalString is refreshed before the request. The next call compares
                        // it with IntervalLut to detect a changed time unit.
                        IntervalString = IntervalLut[_timeUnitSelectedKey];
                        _dataType = 1;
                        // The day string is passed as the provider key, which is the value the
                        // duplicate check compares with m_strKey on the next call.
                        _dataThread = Penguin.AppCode.Chart.ChartDataManager.CreateChartData(new ProviderCondition(strRDate, _comCod, null, _bidString, _askString, IntervalString, socketKey));
                        break;
                }

                // As in ReStartDataThread, the waiting screen goes up before the new provider is
                // attached and started.
                if(isClearScreen)
                    DoDrawWaiting();

                // Set on every date-chart restart that reaches this point, before the new provider
                // starts.
                _isInitState = true;
                // Attached before Start so no notification from the new provider is missed.
                _dataThread.NotifyHandler += new cDataThread.ChartCallBackHandle(OnDataReceived);
                _dataThread.Start();
            }
        }

        #region "Data 와 Form 에 대한 DoDraw "
        /// <summary>
        /// Decides, after the provider reports back, whether to show a load failure, draw the chart
        /// or wait for a later notification.
        /// </summary>
        public void HandleDataReturn()
        {            
            // Nothing happens while printing, after the form is closed, or while there is no
            // provider or no data list.
            if (_isPrinting || _isClosed || _dataThread==null || _dataThread.m_arrData == null) return;

            // A load error is checked before the data count, so the failure screen appears even
            // when no candles arrived.
            if (_dataThread.State == CommonValue.RefreshDataStateEnum.LOADERROR)
            {
                DoDrawDataLoadingFailed();
            }
            else if (_dataThread.m_arrData.Count > 0)
            {
                //수정 : Date로 요청된 경우 오랜 기간에 걸쳐서 데이터가 넘어와지는 경우 차트 로딩을 중단하지 않는다. 
                //그렇지 않을 경우 10 개월(Outright의 경우) 뒤의 날짜로 데이터를 요청하여 데이터를 수신받을 때 1/12개의 데이터만 차트에 나타나는
                //현상이 발생한다.
                if (_dataType != 0)
                {
                    // For data type 1, drawing waits until the provider state is INACTIVE. Other
                    // states with data draw nothing on this call.
                    if (_dataThread.State == CommonValue.RefreshDataStateEnum.INACTIVE)
                    {
                        DoDraw();
                    }
            
                }
                else if (_dataThread.State == CommonValue.RefreshDataStateEnum.INACTIVE)
                {
                    // Tick data follows the same rule: with data present, DoDraw runs only when
                    // the state is INACTIVE.
                    DoDraw();
                }
            }
        }


        /// <summary>
        /// Recalculates and redraws the standard chart and its technical charts from the current
        /// provider's data. It skips hidden windows and holds the chart locks while drawing.
        /// </summary>
        public void DoDraw()
        {
            // Empty data means no drawing, so the chart keeps whatever was drawn before.
            if (_dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0) return;
            // A closed form is never drawn, even if data is still arriving.
            if (_isClosed) return;

            // Only the active workspace is drawn, and a minimized window is not drawn. An attached
            // window reports minimized through AttachedState MINIMIZE, and a free window uses
            // WindowState.
            if (Attached)
            {
                // An attached window in another workspace is skipped, and so is a minimized tab.
                // Its chart is drawn again on a later call once both checks pass.
                if (Workspace != Penguin.AppCode.Data.Workspace.Current)
                    return;
                if (AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                    return; // Minimized
            }
            else
            {
                if (Workspace != Penguin.AppCode.Data.Workspace.Current)
                    return;
                // A free window uses its own WindowState to report minimized, since it has no tab
                // state.
                if (WindowState == FormWindowState.Minimized)
                    return;
            }

            // Any exception during calculation or drawing is written to the console and swallowed
            // here, so callers such as HandleDataReturn never see it.
            try
            {
                //수정 : Caching으로 인해 엉뚱한 데이터의 최신 날짜가 전달되는 현상으로 인해 일부 Candle이 누락될 수 있으므로. 확인.
                if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0) return;

                // The calculation runs before either lock is taken, so it does not hold up other
                // users of the chart locks.
                DoCalc();

                // The locks are always taken in this order, chartStd first and chartStd.m_Lock
                // second. Other code taking both must use the same order to avoid a deadlock.
                lock (this.chartStd)
                {
                    DoDrawBackGroudLayer();
                    // Anti-aliasing is set on the standard chart and on all eight technical charts
                    // before each draw.
                    chartStd.drawingGraphics.SmoothingMode =
                        System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    chartTech1.drawingGraphics.SmoothingMode =
                        System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    chartTech2.drawingGraphics.SmoothingMode =
                        System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    chartTech3.drawingGraphics.SmoothingMode =
                        System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    chartTech4.drawingGraphics.SmoothingMode =
                        System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    chartTech5.drawingGraphics.SmoothingMode =
                        System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    chartTech6.drawingGraphics.SmoothingMode =
                        System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    chartTech7.drawingGraphics.SmoothingMode =
                        System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    chartTech8.drawingGraphics.SmoothingMode =
                            System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    // Checked again inside the lock, because the restart methods can replace
                    // _dataThread between the earlier check and acquiring the lock.
                    if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0) return;
                    
                    lock (chartStd.m_Lock)
                    {
                        // With no calculated data nothing is drawn, and the scroll bar is left
                        // unchanged.
                        if (_basicChartCalc == null || _basicChartCalc.m_arrChartCalcData.Count <= 0) return;
                        // The scroll bar is reset before drawing and the refresh comes last, so
                        // the charts are drawn against the new scroll range.
                        ResetScrollBar();
                        DoDrawAllCharts();
                        DoRefresh();
                    }
                }//lock

            }//try
            catch (Exception e) { Console.WriteLine(e.Message); }
        }
        #endregion

        #region "Tech Chart Calculation Methods"
        /// <summary>
        /// Builds and runs one indicator calculator for the first technical chart slot and stores
        /// it at _techChartCalc1[index]. index must be 0 to 11, because every case sets techCalc
        /// before UpdateMousePoint uses it.
        /// </summary>
        private void CreateTechChartCalc1(ArrayList data, int dataType, int index)
        {
            cChartCalc techCalc = null;
            // Pair code and interval are read fresh from the current selection, not from _comCod
            // or IntervalString.
            string comCod = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
            string interval = IntervalLut[_timeUnitSelectedKey];

            // Settings for this slot start at 8, so index 0 to 9 reads setting 8 to 17. Example:
            // index 3 reads setting 11 and builds PCICalc.
            int idx = 8 + index;
            switch (index)
            {   
                case 0:
                    techCalc = new StochasticsCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    // Every case sets data type and culture before Calc is called.
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 1:
                    techCalc = new RSICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 2:
                    techCalc = new RODCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 3:
                    techCalc = new PCICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 4:
                    techCalc = new DMICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 5:
                    techCalc = new RCICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 6:
                    techCalc = new ROCCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 7:
                    techCalc = new MACDCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 8:
                    techCalc = new WilliamsRCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 9:
                    techCalc = new UltimateOscillatorCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 11:
                    // Index 11 does not follow the formula: 8 + 11 would be 19, the first setting
                    // of the second slot, so it is pinned to 18.
                    idx = 18;
                    techCalc = new HeikinTechCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 10:
                    // Index 10 reads setting 31 instead of 18, the value the formula would give.
                    idx = 31;
                    techCalc = new RVICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;
            }
            // The new calculator starts from the last mouse position on the technical chart.
            techCalc.UpdateMousePoint(_lastMousePointOnTechChart.X, _lastMousePointOnTechChart.Y);
            // Replaces any calculator previously stored at this index.
            _techChartCalc1[index] = techCalc;

        }

        /// <summary>
        /// Same as CreateTechChartCalc1 for the second technical chart slot: one calculator per
        /// index 0 to 11, stored in _techChartCalc2.
        /// </summary>
        private void CreateTechChartCalc2(ArrayList data, int dataType, int index)
        {
            
            cChartCalc techCalc = null;
            string comCod = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
            string interval = IntervalLut[_timeUnitSelectedKey];

            // Settings for this slot start at 19. Example: index 7 reads setting 26 and builds
            // MACDCalc.
            int idx = 19 + index;
            switch (index)
            {
                case 0://Stochastics
                    techCalc = new StochasticsCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 1:
                    techCalc = new RSICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 2:
                    techCalc = new RODCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 3:
                    techCalc = new PCICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 4:
                    techCalc = new DMICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 5:
                    techCalc = new RCICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 6:
                    techCalc = new ROCCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 7:
                    techCalc = new MACDCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 8:
                    techCalc = new WilliamsRCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 9:
                    techCalc = new UltimateOscillatorCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 11:                    
                    // Index 11 is pinned to 29, one past the last formula setting for index 9
                    // (28).
                    idx = 29;
                    techCalc = new HeikinTechCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 10:
                    // Index 10 reads setting 32, not 29 from the formula.
                    idx = 32;
                    techCalc = new RVICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;
            }
            // Takes the last mouse position on the technical chart, as in the first slot.
            techCalc.UpdateMousePoint(_lastMousePointOnTechChart.X, _lastMousePointOnTechChart.Y);
            // Replaces any calculator previously stored at this index in the second slot.
            _techChartCalc2[index] = techCalc;

        }

        /// <summary>
        /// Same as the two methods above for the third technical chart slot, storing into
        /// _techChartCalc3.
        /// </summary>
        private void CreateTechChartCalc3(ArrayList data, int dataType, int index)
        {

            cChartCalc techCalc = null;
            string comCod = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
            string interval = IntervalLut[_timeUnitSelectedKey];

            // Settings for this slot start at 34. Example: index 5 reads setting 39 and builds
            // RCICalc.
            int idx = 34 + index;
            switch (index)
            {
                case 0:
                    techCalc = new StochasticsCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 1:
                    techCalc = new RSICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 2:
                    techCalc = new RODCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 3:
                    techCalc = new PCICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 4:
                    techCalc = new DMICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 5:
                    techCalc = new RCICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 6:
                    techCalc = new ROCCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 7:
                    techCalc = new MACDCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 8:
                    techCalc = new WilliamsRCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 9:
                    techCalc = new UltimateOscillatorCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 11:
                    // Index 11 is pinned to 44, one past the last formula setting for index 9
                    // (43).
                    idx = 44;
                    techCalc = new HeikinTechCalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;

                case 10:
                    // Index 10 reads setting 45, not 44 from the formula.
                    idx = 45;
                    techCalc = new RVICalc(
                        data, _chartSetting[idx], _chartSetting
                        , comCod, interval);
                    techCalc.m_DataType = dataType;
					techCalc.m_CultureInfo = _culInfo;
					techCalc.Calc();
                    break;
            }
            // As in the other slots, the index must be 0 to 11 so that techCalc is set before this
            // call.
            techCalc.UpdateMousePoint(_lastMousePointOnTechChart.X, _lastMousePointOnTechChart.Y);
            _techChartCalc3[index] = techCalc;
        }
        #endregion  
    }
}
