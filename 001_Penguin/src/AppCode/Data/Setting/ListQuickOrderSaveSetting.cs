/*
 * Keeps three separate lists of QuickOrderSaveSetting entries, one each for the standard, large
 * and horizontal quick-order layouts. The lists are independent, so an entry saved for one layout
 * is not visible in the others. The constructor creates all three empty. Any setter may later
 * replace a list, including with null.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class ListQuickOrderSaveSetting
  {
    private List<QuickOrderSaveSetting> lstQuickOrder;

    private List<QuickOrderSaveSetting> lstQuickOrderLarge;

    private List<QuickOrderSaveSetting> lstQuickOrderHorizontal;

    public List<QuickOrderSaveSetting> LstQuickOrder
    {
      get
      {
        return this.lstQuickOrder;
      }
      set
      {
        this.lstQuickOrder = value;
      }
    }

    public List<QuickOrderSaveSetting> LstQuickOrderLarge
    {
      get
      {
        return this.lstQuickOrderLarge;
      }
      set
      {
        this.lstQuickOrderLarge = value;
      }
    }

    public List<QuickOrderSaveSetting> LstQuickOrderHorizontal
    {
      get
      {
        return this.lstQuickOrderHorizontal;
      }
      set
      {
        this.lstQuickOrderHorizontal = value;
      }
    }

    /// <summary>
    /// All three lists start non-null, so a freshly built object can be added to without further
    /// checks.
    /// </summary>
    public ListQuickOrderSaveSetting()
    {
      this.lstQuickOrder = new List<QuickOrderSaveSetting>();
      this.lstQuickOrderLarge = new List<QuickOrderSaveSetting>();
      this.lstQuickOrderHorizontal = new List<QuickOrderSaveSetting>();
    }
  }
}
