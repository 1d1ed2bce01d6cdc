/*
 * Wraps a list of RatePanelSetting entries as one setting object. The constructor starts the list
 * empty, but the setter accepts any list, including null.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class ListRatePanelSetting
  {
    private List<RatePanelSetting> lstRatePanel;

    public List<RatePanelSetting> LstRatePanel
    {
      get
      {
        return this.lstRatePanel;
      }
      set
      {
        this.lstRatePanel = value;
      }
    }

    public ListRatePanelSetting()
    {
      this.lstRatePanel = new List<RatePanelSetting>();
    }
  }
}
