using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  /// <summary>
  /// The members the economic-indicator window (Forms/EconomicIndicator) saves: its workspace and
  /// its filter (importances, nation mode, information source).
  /// </summary>
  public partial class EconomicIndicatorSetting
  {
    private int workSpaceIndex;
    private List<int> importance = new List<int>();
    private int nationMode;
    private int economicSource;

    /// <summary>
    /// Index of the workspace of the window; -1 for a window copied to another workspace.
    /// </summary>
    public int WorkSpaceIndex
    {
      get { return this.workSpaceIndex; }
      set { this.workSpaceIndex = value; }
    }

    /// <summary>
    /// Importances shown (0: every importance; none saved counts as every importance).
    /// </summary>
    public List<int> Importance
    {
      get { return this.importance; }
      set { this.importance = value; }
    }

    /// <summary>
    /// 0: every currency, 1: the currencies of the traded pairs, 2: the currencies in LstCurrencyCode.
    /// </summary>
    public int NationMode
    {
      get { return this.nationMode; }
      set { this.nationMode = value; }
    }

    /// <summary>
    /// Source of the indicators (EconomicIndicator_Setting.EconomicSource).
    /// </summary>
    public int EconomicSource
    {
      get { return this.economicSource; }
      set { this.economicSource = value; }
    }
  }
}
