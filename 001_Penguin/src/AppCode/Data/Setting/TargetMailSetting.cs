namespace Penguin.AppCode.Data.Setting
{
  /// <summary>
  /// Last values of the rate-alert mail dialog, offered again the next time it opens.
  /// </summary>
  public class TargetMailSetting
  {
    public int Condition1Mode { get; set; }

    public int Condition2Mode { get; set; }

    public string CurrencyPairCode { get; set; }

    public string DefaultMail { get; set; }

    public string ExpireDate { get; set; }

    public string Price { get; set; }
  }
}
