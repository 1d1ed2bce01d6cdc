/*
 * Wraps a list of PositionListSetting entries as one setting object. The constructor starts the
 * list empty, but the setter accepts any list, including null.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class ListPositionListSetting
  {
    private List<PositionListSetting> lstPositionListSetting;

    public List<PositionListSetting> LstPositionListSetting
    {
      get
      {
        return this.lstPositionListSetting;
      }
      set
      {
        this.lstPositionListSetting = value;
      }
    }

    public ListPositionListSetting()
    {
      this.lstPositionListSetting = new List<PositionListSetting>();
    }
  }
}
