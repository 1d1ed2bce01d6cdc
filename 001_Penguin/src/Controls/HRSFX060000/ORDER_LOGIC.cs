namespace Penguin.Controls.HRSFX060000
{
    /// <summary>
    /// Order methods of the single-leg entry panels (Normal and NormalSpecifiedTime), the codes of
    /// Common.OrderMethod that CtrlCommon is built with.
    /// </summary>
    public static class ORDER_LOGIC
    {
        public const int ORDER_DAY = (int)Penguin.AppCode.Common.OrderMethod.Normal;
        public const int ORDER_DAY_LIMIT = (int)Penguin.AppCode.Common.OrderMethod.NormalSpecifiedTime;
    }
}
