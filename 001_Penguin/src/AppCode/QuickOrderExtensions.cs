namespace Penguin.AppCode
{
    /// <summary>
    /// The amount format of the quick orders' summary labels (lots, pips, profit), which the
    /// three windows call under their own names; each is CommonUtility.FormatAmount.
    /// </summary>
    public static class QuickOrderExtensions
    {
        public static string ToCalculate(this string amount)
        {
            return CommonUtility.FormatAmount(amount);
        }

        public static string ToNumberFormat(this string amount)
        {
            return CommonUtility.FormatAmount(amount);
        }

        public static string ExGetCoraTempFJ(this string amount)
        {
            return CommonUtility.FormatAmount(amount);
        }
    }
}
