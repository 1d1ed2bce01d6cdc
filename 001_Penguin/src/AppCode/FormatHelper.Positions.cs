namespace Penguin.AppCode
{
    public partial class FormatHelper
    {
        /// <summary>
        /// A rate with the decimal digits of the currency pair named by its display text.
        /// </summary>
        public static string FormatRate(string rate, string currencyPairText)
        {
            return rate.ToSeperateCurrencyRateFormat(currencyPairText);
        }

        /// <summary>
        /// An amount grouped by thousands.
        /// </summary>
        public static string FormatAmount(string amount)
        {
            return CommonUtility.FormatPrice(amount);
        }
    }
}
