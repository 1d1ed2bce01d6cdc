/*
 * Holds the layout of one position-list screen per workspace. The screen carries two grids,
 * position and order, each with a checkbox flag, a displayed column count and a list of column
 * widths as strings. There is also a splitter distance and an integer close-button mode. None of
 * the counts is checked against the length of its width list. Both width lists start empty; the
 * other values start at 0 or false.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class PositionListSetting
  {
    private int i_WorkspaceID;

    /// <summary>
    /// Plain int with no range check. A value that is too large for the screen's size is stored as
    /// given.
    /// </summary>
    private int i_SplitterDistance;

    private bool is_Position_IsCheckBox;

    private int i_Position_ColDisPlayCount;

    private List<string> lst_Position_ListColumnWidth;

    private bool is_Order_IsCheckBox;

    private int i_Order_ColDisPlayCount;

    private List<string> lst_Order_ListColumnWidth;

    /// <summary>
    /// No range is enforced; any int is accepted.
    /// </summary>
    private int displayCloseButtonMode;

    public int WorkspaceID
    {
      get
      {
        return this.i_WorkspaceID;
      }
      set
      {
        this.i_WorkspaceID = value;
      }
    }

    public int SplitterDistance
    {
      get
      {
        return this.i_SplitterDistance;
      }
      set
      {
        this.i_SplitterDistance = value;
      }
    }

    public bool Position_IsCheckBox
    {
      get
      {
        return this.is_Position_IsCheckBox;
      }
      set
      {
        this.is_Position_IsCheckBox = value;
      }
    }

    public int Position_ColDisPlayCount
    {
      get
      {
        return this.i_Position_ColDisPlayCount;
      }
      set
      {
        this.i_Position_ColDisPlayCount = value;
      }
    }

    public List<string> Position_ListColumnWidth
    {
      get
      {
        return this.lst_Position_ListColumnWidth;
      }
      set
      {
        this.lst_Position_ListColumnWidth = value;
      }
    }

    public bool Order_IsCheckBox
    {
      get
      {
        return this.is_Order_IsCheckBox;
      }
      set
      {
        this.is_Order_IsCheckBox = value;
      }
    }

    public int Order_ColDisPlayCount
    {
      get
      {
        return this.i_Order_ColDisPlayCount;
      }
      set
      {
        this.i_Order_ColDisPlayCount = value;
      }
    }

    public List<string> Order_ListColumnWidth
    {
      get
      {
        return this.lst_Order_ListColumnWidth;
      }
      set
      {
        this.lst_Order_ListColumnWidth = value;
      }
    }

    public int DisplayCloseButtonMode
    {
      get
      {
        return this.displayCloseButtonMode;
      }
      set
      {
        this.displayCloseButtonMode = value;
      }
    }

    /// <summary>
    /// Only the two width lists need creating, so they are never null on a new instance unless a
    /// setter later assigns null.
    /// </summary>
    public PositionListSetting()
    {
      this.lst_Position_ListColumnWidth = new List<string>();
      this.lst_Order_ListColumnWidth = new List<string>();
    }
  }
}
