/*
 * Holds the state of one rate panel per workspace: display method, order method and display mode
 * as ints, a currency-pair display count, and the list of currency pairs as strings. There is no
 * logic. The count and the list length are stored independently, so a count of 4 with a list of 6
 * pairs is accepted as is.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class RatePanelSetting
  {
    private int i_workspaceID;

    private int i_displayMethod;

    private int i_orderMethod;

    private int i_displayMode;

    private int i_currencyPairDisplayCnt;

    private List<string> lst_currencyPairList;

    public int WorkspaceID
    {
      get
      {
        return this.i_workspaceID;
      }
      set
      {
        this.i_workspaceID = value;
      }
    }

    public int DisplayMethod
    {
      get
      {
        return this.i_displayMethod;
      }
      set
      {
        this.i_displayMethod = value;
      }
    }

    public int OrderMethod
    {
      get
      {
        return this.i_orderMethod;
      }
      set
      {
        this.i_orderMethod = value;
      }
    }

    public int DisplayMode
    {
      get
      {
        return this.i_displayMode;
      }
      set
      {
        this.i_displayMode = value;
      }
    }

    public int CurrencyPairDisplayCnt
    {
      get
      {
        return this.i_currencyPairDisplayCnt;
      }
      set
      {
        this.i_currencyPairDisplayCnt = value;
      }
    }

    public List<string> CurrencyPairList
    {
      get
      {
        return this.lst_currencyPairList;
      }
      set
      {
        this.lst_currencyPairList = value;
      }
    }

    /// <summary>
    /// Only the currency-pair list needs creating. The int settings start at 0.
    /// </summary>
    public RatePanelSetting()
    {
      this.lst_currencyPairList = new List<string>();
    }
  }
}
