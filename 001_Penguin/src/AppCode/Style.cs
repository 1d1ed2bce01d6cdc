namespace Penguin.AppCode
{
    /// <summary>
    /// Codes of the dealing list of the auto-updating dealing history (HRSFX050005): the order
    /// method (orderSubId, on the codes of Common.OrderSubID) and the execution condition
    /// (orderType, on the codes of Common.OrderType).
    /// </summary>
    public static class Style
    {
        public enum OrderList
        {
            ORDER_TYPE_NORMAL = (int)Common.OrderSubID.Normal,
            ORDER_TYPE_MARGIN_STOPLOSS = (int)Common.OrderSubID.Streamming,
            ORDER_TYPE_IFD = (int)Common.OrderSubID.IFD,
            ORDER_TYPE_MARGIN_STOPLIMIT = (int)Common.OrderSubID.IFD_STR,
            ORDER_TYPE_MARGIN_IFDSTOP = (int)Common.OrderSubID.IFO_STR,
            ORDER_TYPE_MARGIN_IFDLIMIT = (int)Common.OrderSubID.DONE,
            ORDER_TYPE_OCO = (int)Common.OrderSubID.OCO1,
            ORDER_TYPE_OSO = (int)Common.OrderSubID.OCO2,
            ORDER_TYPE_IFO = (int)Common.OrderSubID.IFO,
            ORDER_TYPE_IFDOCO = (int)Common.OrderSubID.DONE_OCO1,
            ORDER_TYPE_MARGIN_IFDOCOSTOP = (int)Common.OrderSubID.DONE_OCO2,

            ORDER_EXECCONDITION_NORMAL = (int)Common.OrderType.Market,
            ORDER_EXECCONDITION_CANCEL_OFD = (int)Common.OrderType.Limit,
            ORDER_EXECCONDITION_NEWONLY = (int)Common.OrderType.Stop,
            ORDER_EXECCONDITION_CLOSEONLY = (int)Common.OrderType.Trail,
            ORDER_EXECCONDITION_FAS = (int)Common.OrderType.TimeSpecMakert,
            ORDER_EXECCONDITION_FAS_IFD = (int)Common.OrderType.TimeSpecLimit,
            ORDER_EXECCONDITION_FAS_OCO = (int)Common.OrderType.TimeSpecStopLoss,
            ORDER_EXECCONDITION_FORCEDLOSSCUT = (int)Common.OrderType.LossCut,
            ORDER_EXECCONDITION_IFD = (int)Common.OrderType.TriggerLimit,
            ORDER_EXECCONDITION_DEADLINEPASSED = (int)Common.OrderType.TriggerStop,
            ORDER_EXECCONDITION_MARGINCALLLOSSCUT = (int)Common.OrderType.BIDASKStoploss,
            ORDER_EXECCONDITION_SWAPSETTLE = (int)Common.OrderType.TriggerTrail,
            ORDER_EXECCONDITION_TOTALFUNDSLIMITATION = (int)Common.OrderType.TriggerSymbolCode,
        }
    }
}
