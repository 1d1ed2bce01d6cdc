using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class ListRepeatOrderSetting
  {
    private List<RepeatOrderSetting> lstRepeatOrder;

    public List<RepeatOrderSetting> LstRepeatOrder
    {
      get
      {
        return this.lstRepeatOrder;
      }
      set
      {
        this.lstRepeatOrder = value;
      }
    }

    public ListRepeatOrderSetting()
    {
      this.lstRepeatOrder = new List<RepeatOrderSetting>();
    }
  }
}
