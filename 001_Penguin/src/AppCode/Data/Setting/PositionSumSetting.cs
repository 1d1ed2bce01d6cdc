/*
 * Holds the layout of one position-summary grid per workspace: hidden and summary-data flags, a
 * displayed column count, and two lists of GridViewColumnSetting for the main and summary columns.
 * XmlSerializer attributes give the lists fixed element names. Both lists are created at field
 * initialization, so even the empty constructor leaves them non-null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Penguin.AppCode.Data.Setting
{
  public class PositionSumSetting
  {
    private int _workSpaceIndex;

    private bool _isHidden;

    private bool _isShowSummaryData;

    private int _displayColumCount;

    /// <summary>
    /// Field initializers run before any constructor body, so this list exists for every instance.
    /// </summary>
    private List<GridViewColumnSetting> _displayColumnList = new List<GridViewColumnSetting>();

    private List<GridViewColumnSetting> _displaySummaryColumnList = new List<GridViewColumnSetting>();

    private int displayCloseButtonMode;

    public PositionSumSetting()
    {
    }

    public int WorkSpaceIndex
    {
      get
      {
        return this._workSpaceIndex;
      }
      set
      {
        this._workSpaceIndex = value;
      }
    }

    public bool IsHidden
    {
      get
      {
        return this._isHidden;
      }
      set
      {
        this._isHidden = value;
      }
    }

    public bool IsShowSummaryData
    {
      get
      {
        return this._isShowSummaryData;
      }
      set
      {
        this._isShowSummaryData = value;
      }
    }

    public int DisplayColumCount
    {
      get
      {
        return this._displayColumCount;
      }
      set
      {
        this._displayColumCount = value;
      }
    }

    /// <summary>
    /// XmlArray names the outer element and XmlArrayItem names each entry, giving
    /// &lt;DisplayColumnList&gt;&lt;DisplayColumn&gt;…&lt;/DisplayColumn&gt;&lt;/DisplayColumnList&gt;.
    /// Renaming either changes the XML layout that gets written and read.
    /// </summary>
    [XmlArrayItem("DisplayColumn", typeof (GridViewColumnSetting))]
    [XmlArray("DisplayColumnList")]
    public List<GridViewColumnSetting> DisplayColumnList
    {
      get
      {
        return this._displayColumnList;
      }
      set
      {
        this._displayColumnList = value;
      }
    }

    /// <summary>
    /// Written as &lt;DisplaySummaryColumnList&gt; with one &lt;DisplaySummaryColumn&gt; per entry,
    /// separate from the main column list.
    /// </summary>
    [XmlArrayItem("DisplaySummaryColumn", typeof (GridViewColumnSetting))]
    [XmlArray("DisplaySummaryColumnList")]
    public List<GridViewColumnSetting> DisplaySummaryColumnList
    {
      get
      {
        return this._displaySummaryColumnList;
      }
      set
      {
        this._displaySummaryColumnList = value;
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
  }
}
