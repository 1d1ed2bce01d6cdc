using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  /// <summary>
  /// Saved state of an economic-indicator window. Partial: the window adds the members it saves.
  /// </summary>
  public partial class EconomicIndicatorSetting
  {
    private List<string> lstCurrencyCode = new List<string>();

    /// <summary>
    /// Currency codes whose indicators are shown.
    /// </summary>
    public List<string> LstCurrencyCode
    {
      get
      {
        return this.lstCurrencyCode;
      }
      set
      {
        this.lstCurrencyCode = value;
      }
    }
  }
}
