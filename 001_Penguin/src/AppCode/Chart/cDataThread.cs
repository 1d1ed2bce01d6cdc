/*
 * Holds one chart feed: it calls the web service asynchronously, lets a subclass parse the reply
 * into cChartData items, and keeps those items newest-first in m_arrData. RefreshData starts the
 * call on a worker thread, and OnDataReceived parses there. It then posts back to the context
 * captured when the refresh began, to set the load state and raise the init event. AddItem stamps
 * each item with the feed's act mode and end time, and has it derive its central values before
 * storing it. The store either merges by date or simply prepends. ProviderCondition bundles the
 * constructor arguments into a value usable as a dictionary key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.ComponentModel;
using System.Windows.Forms;

namespace Penguin.AppCode.Chart
{
    public class cDataThread{

        /// <summary>
        /// Cap on m_arrData; once reached, the oldest (last) item is dropped before a new one is
        /// prepended.
        /// </summary>
        protected static int CHARTDATAPROVIDER_MAX_BUFFER = ChartConst.MAX_CHART_CANDLE;  // max buffer
        protected static int CHARTDATAPROVIDER_GET_MAX = ChartConst.MAX_CHART_CANDLE;  // item count in chart data
               
        protected string m_strLastID;
        public bool m_bAddItemByTime;

        public string m_strKey; // ex: 1_1_1_1_and_12
        protected string m_strComCode;
        private string m_strBid;
        private string m_strAsk;

        protected string m_strInterval;
        private int m_iAct;

        public ArrayList m_arrData;
        public ArrayList m_arrPushDataWhenPulling;
        protected CommonValue.RefreshDataStateEnum state;
        public ProviderCondition providerCondition;

        protected bool m_bExit;

        public delegate void ChartCallBackHandle(int kind);        
        private event ChartCallBackHandle m_NotifyHandler;
        public event ChartCallBackHandle NotifyHandler
        {
            add
            {
                m_NotifyHandler += value;
            }
            remove
            {
                m_NotifyHandler -= value;
            }
        }

        // interval min interval
        private static Dictionary<string, string> LUT_MAP_INTERVAL = null;
        /// <summary>
        /// Lazily builds the table once, then returns the interval's value as text, or null for an
        /// unknown key. AddItem and BarLength parse that text as minutes.
        /// </summary>
        private static string getmapinterval(string _strkey) {                       
            if( LUT_MAP_INTERVAL == null)
            {
                LUT_MAP_INTERVAL = new Dictionary<string, string>();
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_10s, "" + CommonValue.INTERVAL_VAL_10S);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_10s_FX, "" + CommonValue.INTERVAL_VAL_10S);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_1m, "" + CommonValue.INTERVAL_VAL_1M);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_5m, "" + CommonValue.INTERVAL_VAL_5M);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_10m, "" + CommonValue.INTERVAL_VAL_10M);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_15m, "" + CommonValue.INTERVAL_VAL_15M);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_30m, "" + CommonValue.INTERVAL_VAL_30M);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_60m, "" + CommonValue.INTERVAL_VAL_1H);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_120m, "" + CommonValue.INTERVAL_VAL_2H);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_240m, "" + CommonValue.INTERVAL_VAL_4H);
                LUT_MAP_INTERVAL.Add("13", "" + CommonValue.INTERVAL_VAL_8H);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_720m, "" + CommonValue.INTERVAL_VAL_12H);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_1440m, "" + CommonValue.INTERVAL_VAL_1DAY);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_10080m, "" + CommonValue.INTERVAL_VAL_1WEEK);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_43200m, "" + CommonValue.INTERVAL_VAL_1MONTH);

                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_120m_FX, "" + CommonValue.INTERVAL_VAL_2H);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_240m_FX, "" + CommonValue.INTERVAL_VAL_4H);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_480m_FX, "" + CommonValue.INTERVAL_VAL_8H);
                LUT_MAP_INTERVAL.Add("" + CommonValue.INTERVAL_TYPE_720m_FX, "" + CommonValue.INTERVAL_VAL_12H);
            }


            if (LUT_MAP_INTERVAL.ContainsKey(_strkey)) {
                return LUT_MAP_INTERVAL[_strkey];
            }
            return null;       
        }
        
        // map webservice interval code
        private static Dictionary<string, string> LUT_MAP_INTERVALCODE = null;
        /// <summary>
        /// Translates an interval value into the web service's interval code. Unlike
        /// getmapinterval, an unknown key throws KeyNotFoundException from the Dictionary indexer.
        /// </summary>
        private static string setmapintervalcode(string _strkey) {
            if( LUT_MAP_INTERVALCODE == null)
            {
                LUT_MAP_INTERVALCODE = new Dictionary<string, string>();
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_TICK, "" + ChartConst.INTERVALCODE_TICK);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_10S, "" + ChartConst.INTERVALCODE_10S);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_1M, "" + ChartConst.INTERVALCODE_1M);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_5M, "" + ChartConst.INTERVALCODE_5M);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_10M, "" + ChartConst.INTERVALCODE_10M);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_15M, "" + ChartConst.INTERVALCODE_15M);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_30M, "" + ChartConst.INTERVALCODE_30M);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_1H, "" + ChartConst.INTERVALCODE_60M);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_2H, "" + ChartConst.INTERVALCODE_2H);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_4H, "" + ChartConst.INTERVALCODE_4H);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_8H, "" + ChartConst.INTERVALCODE_8H);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_12H, "" + ChartConst.INTERVALCODE_12H);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_1DAY, "" + ChartConst.INTERVALCODE_1D);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_1WEEK, "" + ChartConst.INTERVALCODE_1W);
                LUT_MAP_INTERVALCODE.Add("" + CommonValue.INTERVAL_VAL_1MONTH, "" + ChartConst.INTERVALCODE_1MON);
            }

            return LUT_MAP_INTERVALCODE[_strkey];
        }
        
        // chart making type
        public string getchartmakingtype()
        {
            // Only one field matching ASK_BID_ACT_ASK yields a one-sided type. Both or neither
            // matching give CHARTMAKINGTYPE_BIDASK.
            if (m_strAsk == ChartConst.ASK_BID_ACT_ASK && m_strBid != ChartConst.ASK_BID_ACT_ASK) return "" + ChartConst.CHARTMAKINGTYPE_ASK;
            if (m_strBid == ChartConst.ASK_BID_ACT_ASK && m_strAsk != ChartConst.ASK_BID_ACT_ASK) return "" + ChartConst.CHARTMAKINGTYPE_BID;
            if (m_strBid == ChartConst.ASK_BID_ACT_ASK && m_strAsk == ChartConst.ASK_BID_ACT_ASK) return "" + ChartConst.CHARTMAKINGTYPE_BIDASK;
            return "" + ChartConst.CHARTMAKINGTYPE_BIDASK;
        }

        /// <summary>
        /// m_arrData[0] is the newest item. An item with the same date replaces it (e.g. an updated
        /// bar for 10:05), a later item is prepended, and an earlier item is discarded.
        /// </summary>
        private void AddItemByTime(cChartData _Item)
        {
            // same, chagne prev item           
            if (m_arrData.Count > 0)
            {
                int iDataCount = m_arrData.Count;
                int ret = System.DateTime.Compare(((cChartData)m_arrData[0]).m_Date, _Item.m_Date);
                if (ret == 0) {
                    m_arrData.RemoveAt(0);
                    m_arrData.Insert(0, _Item);
                }
                else if (ret < 0)
                {
                    if (iDataCount >= CHARTDATAPROVIDER_MAX_BUFFER) m_arrData.RemoveAt(iDataCount - 1);
                    m_arrData.Insert(0, _Item);
                }
            }
            else
            {
                m_arrData.Insert(0, _Item);
            }
        }

        /// <summary>
        /// Prepends every item regardless of date, trimming the oldest first when the buffer is
        /// full.
        /// </summary>
        private void AddItemByNumber(cChartData _Item) {
            if (m_arrData.Count > 0)
            {
                int iDataCount = m_arrData.Count;
                if (iDataCount >= CHARTDATAPROVIDER_MAX_BUFFER) {
                    try {
                        m_arrData.RemoveAt(iDataCount-1);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
                m_arrData.Insert(0, _Item);
            }
            else {
                m_arrData.Insert(0, _Item);
            }
        }

        /// <summary>
        /// Length of one bar of the feed's interval (10 seconds for code 15, otherwise the
        /// interval's minutes).
        /// </summary>
        protected TimeSpan BarLength
        {
            get
            {
                // Matches the end-time rule in AddItem: code 15 is a 10-second bar, others use the
                // mapped minutes.
                if (double.Parse(m_strInterval) == 15) return TimeSpan.FromSeconds(10);
                return TimeSpan.FromMinutes(double.Parse(getmapinterval(m_strInterval)));
            }
        }

        /// <summary>
        /// m_iAct must be copied before AdjustData, which reads it to pick bid, ask or their mean.
        /// For interval code 15 the end is 10 seconds after the start; otherwise the mapped minutes
        /// are added, so the code must be a key in getmapinterval's table or double.Parse receives
        /// null.
        /// </summary>
        public void AddItem(cChartData _Item)
        {
            _Item.m_iAct = m_iAct;

            if( double.Parse(m_strInterval) == 15) 
                _Item.m_DateEnd = _Item.m_Date.AddSeconds(10);
            else 
                _Item.m_DateEnd = _Item.m_Date.AddMinutes( double.Parse( getmapinterval(m_strInterval) ) );

            _Item.AdjustData();

            // add item
            if( m_bAddItemByTime )
                AddItemByTime(_Item);
                else AddItemByNumber(_Item);

            // Cleared first so an item without an ID leaves no stale ID from an earlier item.
            m_strLastID = null;
            if (!string.IsNullOrEmpty(_Item.m_lastID)) m_strLastID = _Item.m_lastID;
        }

        // call data provider        
        public delegate string AsyncMethodCaller();

        public virtual string CallWebService(){
            return null;
        }

        public virtual void ParserSeviceResult(string _strWSREsult)
        {            
        }

        /// <summary>
        /// AsyncOperationManager.CreateOperation captures the caller's SynchronizationContext, so
        /// the completion in OnDataReceived runs there (the UI thread when called from a WinForms
        /// thread). BeginInvoke runs the virtual CallWebService on a thread-pool thread.
        /// </summary>
        public void RefreshData()
        {
            AsyncMethodCaller caller = new AsyncMethodCaller(this.CallWebService);
            AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(null);
            try
            {
                state = CommonValue.RefreshDataStateEnum.LOADING;
                IAsyncResult result = caller.BeginInvoke(new AsyncCallback(OnDataReceived), asyncOp);
            }
            catch (WebException){}
        }

        /// <summary>
        /// Runs on the worker thread, so ParserSeviceResult also runs off the UI thread; only the
        /// posted delegate touches state and raises the event on the captured context.
        /// </summary>
        private void OnDataReceived(IAsyncResult ar) {
            string strResult = null;

            AsyncMethodCaller caller = (AsyncMethodCaller)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
            // EndInvoke rethrows any exception from CallWebService here, on the worker thread; it
            // is caught, and the load then ends as a load error.
            try
            {
                strResult = caller.EndInvoke(ar);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                strResult = null;
            }

            // An empty string is still passed to the parser, but the load is then reported as
            // LOADERROR.
            if (strResult != null) ParserSeviceResult(strResult);

            var asyncOp = (AsyncOperation)ar.AsyncState;
            var args = new AsyncCompletedEventArgs(null, false, null);
            // PostOperationCompleted also ends the AsyncOperation, so each refresh gets its own
            // operation from RefreshData.
            asyncOp.PostOperationCompleted(delegate(object e) {
                if (string.IsNullOrEmpty(strResult)) {
                    state = CommonValue.RefreshDataStateEnum.LOADERROR;
                }
                else state = CommonValue.RefreshDataStateEnum.INACTIVE;

                // reset firstitem fixedflag
                {
                    // Only the newest item is reset, after every refresh, whether it succeeded or
                    // not.
                    if( m_arrData.Count > 0)
                        ( (cChartData) m_arrData[0]).m_fixedflag = 0;
                }                

                FireInitEvent();
            }, args);           
        }

        public CommonValue.RefreshDataStateEnum State
        {
            get { return state; }
        }

        public bool IsParsingData=true;

        /// <summary>
        /// The interval argument is first translated to a service code, which throws for unknown
        /// values. A non-empty key without SEPRATOR_KEY_ITEM then replaces that code outright.
        /// Items are merged by time unless m_bAddItemByTime is changed afterwards.
        /// </summary>
        public cDataThread(string _strKey, string _strComCode, string _strCount, string _strBid, string _strAsk, string _strInterval, int _iAct)
        {
            m_strKey = _strKey;
            // When CommonUtility.GetSymbolCodeFromText returns its input unchanged, the company code is cleared to null.
            m_strComCode = CommonUtility.GetSymbolCodeFromText(_strComCode);
            if( m_strComCode == _strComCode) m_strComCode = null;  // original code

            m_strBid = _strBid;
            m_strAsk = _strAsk;
            m_strInterval = setmapintervalcode(_strInterval);
            if( !string.IsNullOrEmpty(_strKey) && !_strKey.Contains(CommonValue.SEPRATOR_KEY_ITEM)) m_strInterval = _strKey;
            m_iAct = _iAct;
            
            m_strLastID = null;

            m_bAddItemByTime = true;

            m_arrData = new ArrayList();
        }

        public virtual void Start() { }

        /// <summary>
        /// After Stop, FireInitEvent and FireEvent return without notifying, including for a
        /// refresh already in flight.
        /// </summary>
        public void Stop() {
            m_bExit = true;
        }
        
        /// <summary>
        /// Signals CHART_EVENT_INIT after a refresh completes; FireEvent below signals
        /// CHART_EVENT_DATA.
        /// </summary>
        public void FireInitEvent()
        {
            if ( m_bExit) return;
            if (m_NotifyHandler != null)
            {
                m_NotifyHandler(CommonValue.CHART_EVENT_INIT);
            }
        }

        public void FireEvent()
        {
            if (m_bExit) return;
            if (m_NotifyHandler != null)
            {
                m_NotifyHandler(CommonValue.CHART_EVENT_DATA);
            }
        }
    }

    /// <summary>
    /// Value type holding the same arguments as the cDataThread constructor; Equals and GetHashCode
    /// are overridden so two conditions with equal fields match as dictionary keys.
    /// </summary>
    public struct ProviderCondition
    {
        // main condition
        public string _strKey;
        public string _strComCode;
        public string _strCount;
        public string _strBid;
        public string _strAsk;
        public string _strInterval;
        public int _iAct;

        public ProviderCondition(string _strKey, string _strComCode, string _strCount, string _strBid, string _strAsk, string _strInterval, int _iAct)
        {
            this._strKey = _strKey;
            this._strComCode = _strComCode;
            this._strCount = _strCount;
            this._strBid = _strBid;
            this._strAsk = _strAsk;
            this._strInterval = _strInterval;
            this._iAct = _iAct;
        }

        /// <summary>
        /// Null fields are skipped rather than hashed, and the 17/23 multiply-add mixes field order
        /// into the result. Conditions equal under Equals always give the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            if (_strKey != null) hash = hash * 23 + _strKey.GetHashCode();
            if (_strComCode != null) hash = hash * 23 + _strComCode.GetHashCode();
            if (_strCount != null) hash = hash * 23 + _strCount.GetHashCode();
            if (_strBid != null) hash = hash * 23 + _strBid.GetHashCode();
            if (_strAsk != null) hash = hash * 23 + _strAsk.GetHashCode();
            if (_strInterval != null) hash = hash * 23 + _strInterval.GetHashCode();
            hash = hash * 23 + _iAct.GetHashCode();
            return hash;
        }

        /// <summary>
        /// String fields compare by value, and two nulls count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ProviderCondition)) return false;

            ProviderCondition other = (ProviderCondition)obj;
            return this._strKey == other._strKey && this._strComCode == other._strComCode && this._strCount == other._strCount
                && this._strBid == other._strBid && this._strAsk == other._strAsk && this._strInterval == other._strInterval
                && this._iAct == other._iAct;
        }
    }
}
