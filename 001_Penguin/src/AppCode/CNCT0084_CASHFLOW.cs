namespace Penguin.AppCode
{
    /// <summary>
    /// Subject of a cash flow (cashFlowDivision) in the cash-flow history.
    /// </summary>
    public enum CNCT0084_CASHFLOW_DIVISION
    {
        ALLCASH = 1,
        FX = 2,
        OTHER = 3,
        FOREIGN = 4,
        RELATED = 5,
        OTHER_COMPANY = 6,
    }

    /// <summary>
    /// Kind of a cash flow (cashFlowType) in the cash-flow history.
    /// </summary>
    public enum CNCT0084_CASHFLOW_TYPE
    {
        NORMAL_DEPOSIT = 1,
        WITHDRAWAL = 3,
        HK_DEPOSIT = 4,
        SONYBANK_WITHDRAWAL = 9,
        SONYBANK_DEPOSIT = 10,
        GMOTSUBAME_WITHDRAWAL = 21,
        CITY_WITHDRAWAL = 25,
        EXCHANGE_FOREIGN_DEPOSIT = 36,
        EXCHANGE_NATIONAL_DEPOSIT = 37,
        EXCHANGE_NATIONAL_WITHDRAWAL = 38,
        EXCHANGE_FOREIGN_WITHDRAWAL = 39,
    }

    /// <summary>
    /// State of a cash flow (cashFlowStatus) in the cash-flow history.
    /// </summary>
    public enum CNCT0084_CASHFLOW_STATUS
    {
        PRE_RECEIEVED = 1,
        COMPLETED = 4,
        CANCEL = 5,
        REMAINDER = 8,
    }
}
