/*
 * Holds one order-list grid's layout per workspace: the workspace id, whether the checkbox column
 * is shown, the displayed column count and the column widths as strings. Nothing ties
 * DisplayColumn to the number of widths in the list.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class OrderListSetting
  {
    private int i_workspaceID;

    private bool is_CheckboxColumn;

    private int i_DisplayColumn;

    private List<string> lst_ColumnWidth;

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

    public bool IsCheckboxColumn
    {
      get
      {
        return this.is_CheckboxColumn;
      }
      set
      {
        this.is_CheckboxColumn = value;
      }
    }

    public int DisplayColumn
    {
      get
      {
        return this.i_DisplayColumn;
      }
      set
      {
        this.i_DisplayColumn = value;
      }
    }

    public List<string> ListColumnWidth
    {
      get
      {
        return this.lst_ColumnWidth;
      }
      set
      {
        this.lst_ColumnWidth = value;
      }
    }

    /// <summary>
    /// The width list starts empty rather than null. Ints start at 0 and the checkbox flag at
    /// false.
    /// </summary>
    public OrderListSetting()
    {
      this.lst_ColumnWidth = new List<string>();
    }
  }
}
