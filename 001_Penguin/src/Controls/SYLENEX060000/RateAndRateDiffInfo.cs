/*
 * Keeps three check flags with their text values and derives from them the selected option index
 * and the specified rate as a decimal.
 */
using System;

namespace Penguin.Controls.SYLENEX060000
{
    public class RateAndRateDiffInfo
    {
        public enum RadioRateCheckEnum
        {
            RadRate,
            RadExpProfitLoss,
            RadRateDiff
        }

        /// <summary>
        /// SpecRate takes priority over ExpProfitLoss, so both flags true gives 0. If neither is
        /// set, 2 (RadRateDiff) is returned even when CheckSpecRateDiffValue is false.
        /// </summary>
        public int CurrentCheckedIndex
        {
            get
            {
                if (CheckSpecRateValue) return (int)RadioRateCheckEnum.RadRate;
                if (CheckExpProfitLossValue) return (int)RadioRateCheckEnum.RadExpProfitLoss;
                return (int)RadioRateCheckEnum.RadRateDiff;
            }
        }
        public bool CheckExpProfitLossValue;
        public string ExpProfitLoss;

        public bool CheckSpecRateDiffValue;
        public string SpecRateDiff;

        public bool CheckSpecRateValue;
        public string SpecRate;

        public decimal SpecRateValue
        {
            get
            {
                try
                {
                    decimal specRateValue = 0;
                    // A null, empty or unparsable SpecRate leaves 0; parsing uses the current
                    // culture.
                    decimal.TryParse(SpecRate, out specRateValue);
                    return specRateValue;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
    }
}
