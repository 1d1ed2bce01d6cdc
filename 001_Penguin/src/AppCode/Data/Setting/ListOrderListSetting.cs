/*
 * Wraps a list of OrderListSetting entries as one setting object. The constructor starts the list
 * empty, but the setter accepts any list, including null.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class ListOrderListSetting
  {
    private List<OrderListSetting> lst_OrderList;

    public List<OrderListSetting> LstOrderList
    {
      get
      {
        return this.lst_OrderList;
      }
      set
      {
        this.lst_OrderList = value;
      }
    }

    public ListOrderListSetting()
    {
      this.lst_OrderList = new List<OrderListSetting>();
    }
  }
}
