/*
 * Enumerates three choices numbered 0, 1 and 2 in declared order.
 */
namespace Penguin.Controls.SYLENEX060000
{
    public enum RadioRateCheckEnum
    {
        RadRate = 0,
        RadExpProfitLoss,
        RadRateDiff
    }
}
