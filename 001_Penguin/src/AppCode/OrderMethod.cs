namespace Penguin.AppCode
{
    /// <summary>
    /// Order method codes that the close screens send (PackageCloseOrderParas.OrderMethod, the
    /// values of InitValueSetting.CloseMethod), and the leg codes under which the change screens
    /// keep the legs of a composite order (OrderParas.orderMethod, the Common.OrderSubID values).
    /// </summary>
    public static class OrderMethod
    {
        #region close methods
        /// <summary>
        /// Close at market or at a condition (ExeCondition), position by position.
        /// </summary>
        public const int Package = 1;
        public const int IFD = 2;
        public const int OCO = 5;
        #endregion

        #region legs of a composite order
        public const int IFDONE = (int)Common.OrderMethod.IF_DONE;
        public const int IFDONE_ORDER_IF = (int)Common.OrderSubID.IFD;
        public const int IFDONE_ORDER_DONE = (int)Common.OrderSubID.DONE;
        public const int IF = (int)Common.OrderSubID.IFO;
        public const int OCO1 = (int)Common.OrderSubID.DONE_OCO1;
        public const int OCO2 = (int)Common.OrderSubID.DONE_OCO2;
        #endregion
    }
}
