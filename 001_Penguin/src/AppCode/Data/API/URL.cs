namespace Penguin.AppCode.Data.API
{
    /// <summary>
    /// Paths of the order, position and rate-alert requests, after C2Global.HttpsUrl: the name of the
    /// request class posted.
    /// </summary>
    public static class URL
    {
        public const string GetOderInfo = "GetOrderInfomationByCondition";
        public const string GetPositionInfo = "PositionInfomationByCondition";
        public const string PositionSummary = "PositionSummary";
        public const string GetSpecifiedRateSetting = "SpecifiedRateSettingService";
        public const string CancelSetting = "CancelSetting";
        public const string ConfirmAndUpdate = "ConfirmAndUpdate";
    }
}
