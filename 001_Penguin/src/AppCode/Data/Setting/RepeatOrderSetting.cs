namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Saved state of one repeat order window. Empty numeric boxes are not stored, so their
    /// values stay null. SpecDate is "yyyy.MM.dd.HH.mm" and EndDate "yyyy.MM.dd".
    /// </summary>
    public class RepeatOrderSetting
    {
        private string _currencyPair;
        private bool _isCrossOrder;
        private bool _isSell;
        private string _lotValue;
        private string _limitNumericValue;
        private string _stopTrailNumericValue;
        private bool _isLimitCheck;
        private bool _isStopCheck;
        private bool _isStopRadCheck;
        private bool _isBidAskRadCheck;
        private bool _isShowBidAskStop;
        private bool _isShowPossibleLot;
        private string _specDate;
        private string _endDate;
        private bool _isDisplayConfirm;

        #region Property

        public string CurrencyPair
        {
            get { return _currencyPair; }
            set { _currencyPair = value; }
        }

        public bool IsCrossOrder
        {
            get { return _isCrossOrder; }
            set { _isCrossOrder = value; }
        }

        public bool IsSell
        {
            get { return _isSell; }
            set { _isSell = value; }
        }

        public string LotValue
        {
            get { return _lotValue; }
            set { _lotValue = value; }
        }

        public string LimitNumericValue
        {
            get { return _limitNumericValue; }
            set { _limitNumericValue = value; }
        }

        public string StopTrailNumericValue
        {
            get { return _stopTrailNumericValue; }
            set { _stopTrailNumericValue = value; }
        }

        public bool IsLimitCheck
        {
            get { return _isLimitCheck; }
            set { _isLimitCheck = value; }
        }

        public bool IsStopCheck
        {
            get { return _isStopCheck; }
            set { _isStopCheck = value; }
        }

        public bool IsStopRadCheck
        {
            get { return _isStopRadCheck; }
            set { _isStopRadCheck = value; }
        }

        public bool IsBidAskRadCheck
        {
            get { return _isBidAskRadCheck; }
            set { _isBidAskRadCheck = value; }
        }

        public bool IsShowBidAskStop
        {
            get { return _isShowBidAskStop; }
            set { _isShowBidAskStop = value; }
        }

        public bool Is_ShowPossibleLot
        {
            get { return _isShowPossibleLot; }
            set { _isShowPossibleLot = value; }
        }

        public string SpecDate
        {
            get { return _specDate; }
            set { _specDate = value; }
        }

        public string EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        public bool IsDisplayConfirm
        {
            get { return _isDisplayConfirm; }
            set { _isDisplayConfirm = value; }
        }

        #endregion
    }
}
