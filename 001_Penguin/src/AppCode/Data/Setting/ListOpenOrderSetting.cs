/*
 * Wraps a list of OpenOrderSetting entries as one setting object. The constructor starts the list
 * empty, but the setter accepts any list, including null.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class ListOpenOrderSetting
  {
    private List<OpenOrderSetting> lstOpenOrder;

    public List<OpenOrderSetting> LstOpenOrder
    {
      get
      {
        return this.lstOpenOrder;
      }
      set
      {
        this.lstOpenOrder = value;
      }
    }

    public ListOpenOrderSetting()
    {
      this.lstOpenOrder = new List<OpenOrderSetting>();
    }
  }
}
