namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Number formats of the Bollinger band setting's deviation boxes (one decimal, e.g. 2.0).
    /// </summary>
    public static class CConstant
    {
        public const string FormatNumberDisPlayChart = "0.0";
        public const string FormatNumberDisPlayChart2 = "0.0";
        public const string FormatNumberDisPlayChart3 = "0.0";
        public const string FormatNumberDisPlayChart5 = "0.0";
    }
}
