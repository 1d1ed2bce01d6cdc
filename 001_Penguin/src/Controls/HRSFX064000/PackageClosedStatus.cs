/*
 * Plain data holder for package close settings: check flags, rate and profit/loss strings,
 * condition and expiration codes, optional date, hour/minute text.
 */
namespace Penguin.Controls.HRSFX064000
{
	public class PackageClosedStatus
	{
		public bool RateCheck;

		public bool ExpProfitLossCheck;

		public string RateValue;

		public string ExpProfitLossValue;

		public int ExeCondition;

		public int ExpirationType;

		public System.DateTime? ExpirationDate;

		public string ExpiredHour;

		public string ExpiredMinute;

		public bool IsFromNormalSpcifiedTab;
	}
}
