namespace Penguin.AppCode.Data
{
    /// <summary>
    /// Codes of an order being changed (OrderParas) as the change order panels name them: the
    /// order method, the execution condition and the expiration type. The values are those of
    /// Common.OrderMethod, Common.OrderType and Common.Expiration.
    /// </summary>
    public static class OrderParams
    {
        public enum OrderMethod
        {
            Normal = Common.OrderMethod.Normal,
            OCO = Common.OrderMethod.OCO,
            IF_DONE = Common.OrderMethod.IF_DONE,
            IF_OCO = Common.OrderMethod.IF_OCO,
            SpecifiedTime = Common.OrderMethod.NormalSpecifiedTime
        }

        public enum OrderType
        {
            Normal_ASAP = Common.OrderType.Market,
            Normal_SpecifiedRate = Common.OrderType.Limit,
            Normal_StopLoss = Common.OrderType.Stop,
            Normal_Trail = Common.OrderType.Trail,
            SpecifiedTime = Common.OrderType.TimeSpecMakert,
            SpecifiedTime_RateCondition = Common.OrderType.TimeSpecLimit,
            SpecifiedTime_UnCross = Common.OrderType.TimeSpecStopLoss,
            Normal_BidAskStop = Common.OrderType.BIDASKStoploss,
            // The trigger orders: a limit, a stop or a trail that waits for its activation price.
            Trigger = Common.OrderType.TriggerLimit,
            Trigger_While = Common.OrderType.TriggerLimit,
            Trigger_Cross = Common.OrderType.TriggerStop,
            Trigger_UnCross = Common.OrderType.TriggerTrail,
            Trigger_Cross_Up = Common.OrderType.TriggerLimit,
            Trigger_Cross_Down = Common.OrderType.TriggerStop,
            Trigger_Cross_Up_Down = Common.OrderType.TriggerTrail
        }

        public enum ExpirationType
        {
            End_Of_Day = Common.Expiration.Day,
            UNTIL_CANCELED = Common.Expiration.GTC,
            /// <summary>
            /// Until the end of a date.
            /// </summary>
            Specify_Time = Common.Expiration.GTDD,
            /// <summary>
            /// Until a date and time.
            /// </summary>
            Release_Time = Common.Expiration.GTD
        }
    }
}
