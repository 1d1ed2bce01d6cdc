using System;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Saved state of one operation calendar window, keyed by WorkSpaceIndex: the five column
    /// widths and the selected date (null when no date was saved).
    /// </summary>
    public class OperationCalendarSetting
    {
        private int _workSpaceIndex;
        private int _currencyPairColumnWidth;
        private int _grantedDateColumnWidth;
        private int _swapBuyColumnWidth;
        private int _swapSellColumnWidth;
        private int _nyclColumnWidth;
        private DateTime? _selectedDate;

        #region Property

        public int WorkSpaceIndex
        {
            get { return _workSpaceIndex; }
            set { _workSpaceIndex = value; }
        }

        public int CurrencyPairColumnWidth
        {
            get { return _currencyPairColumnWidth; }
            set { _currencyPairColumnWidth = value; }
        }

        public int GrantedDateColumnWidth
        {
            get { return _grantedDateColumnWidth; }
            set { _grantedDateColumnWidth = value; }
        }

        public int SwapBuyColumnWidth
        {
            get { return _swapBuyColumnWidth; }
            set { _swapBuyColumnWidth = value; }
        }

        public int SwapSellColumnWidth
        {
            get { return _swapSellColumnWidth; }
            set { _swapSellColumnWidth = value; }
        }

        public int NYCLColumnWidth
        {
            get { return _nyclColumnWidth; }
            set { _nyclColumnWidth = value; }
        }

        public DateTime? SelectedDate
        {
            get { return _selectedDate; }
            set { _selectedDate = value; }
        }

        #endregion
    }
}
