namespace Penguin.Data
{
    /// <summary>
    /// The auto-settlement (loss-cut) setting, as the setting requests (Core.Data.GetSetting,
    /// UpdateSetting) and the autoSetting push event carry it. All values are strings.
    /// </summary>
    public struct AutoSettlementSettingSearchDto
    {
        public string autoSettlementFlg;
        public string upperBaseAmount;
        public string lowerBaseAmount;
        public string autoSettlementCriterion;
        public string orderDeleteFlg;
        public string timeAutoSettlementFlg;
        public string specifiedSettlementDate;
        public string specifiedSettlementTime;
        public string timeOrderDeleteFlg;
        public string includeLockPositionFlg;
        public string timeOrderRepeatInterval;
        public string timeOrderRepeatEndDate;
    }
}
