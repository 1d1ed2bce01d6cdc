namespace Penguin.AppCode.Data.Collection
{
    /// <summary>
    /// Resource keys (Languages.OrderSetting) of the column headers of the per-pair order setting
    /// grid, one for each CURRENCYPAIR setting shown.
    /// </summary>
    public static class MasterPriceStructCurrencySetting
    {
        public const string COL_NAME_CURRENCY_PAIR = "GVHeaderCurrencyPair";
        public const string COL_NAME_LOT_NUM = "GVHeaderStardardLotNumber";
        public const string COL_NAME_TRAIL_MARGIN = "GVHeaderTrailMargin";
        public const string COL_NAME_ALLOW_SLIP = "GVHeaderAllowedSlip";
        public const string COL_NAME_ACCEPT_SPREAD = "GVHeaderAcceptSpread";
        public const string COL_NAME_LIMIT_MARGIN = "GVHeaderLimitMargin";
        public const string COL_NAME_STOPLOSS_MARGIN = "GVHeaderStopLossMargin";
        public const string COL_NAME_CLOSE_LIMIT_MARGIN = "GVHeaderCloseLimitMargin";
        public const string COL_NAME_CLOSE_STOPLOSS_MARGIN = "GVHeaderCloseStopLossMargin";
    }
}
