/*
 * Holds the layout of one rate-list grid per workspace: registered order method and display mode,
 * a displayed column count, a currency-pair display count, the grid's columns and the currency
 * pairs as strings. XmlSerializer attributes fix the element names of both lists. Both lists are
 * created at field initialization, so they are non-null even with the empty constructor.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Penguin.AppCode.Data.Setting
{
  public class RateListSetting
  {
    private int _workSpaceIndex;

    private int _registeredOrderMethod;

    /// <summary>
    /// Kept as text, while RatePanelSetting stores its display mode as an int.
    /// </summary>
    private string _registeredDisplayMode;

    private int _displayColumCount;

    /// <summary>
    /// Nothing here ties this count to the number of entries in CPList.
    /// </summary>
    private int _cpDisplayCount;

    private List<GridViewColumnSetting> _rateColumnList = new List<GridViewColumnSetting>();

    private List<string> _cpList = new List<string>();

    public RateListSetting()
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

    public int RegisteredOrderMethod
    {
      get
      {
        return this._registeredOrderMethod;
      }
      set
      {
        this._registeredOrderMethod = value;
      }
    }

    public string RegisteredDisplayMode
    {
      get
      {
        return this._registeredDisplayMode;
      }
      set
      {
        this._registeredDisplayMode = value;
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
    /// Written as &lt;RateColumnList&gt; with one &lt;RateColumn&gt; per GridViewColumnSetting.
    /// </summary>
    [XmlArrayItem("RateColumn", typeof (GridViewColumnSetting))]
    [XmlArray("RateColumnList")]
    public List<GridViewColumnSetting> RateColumnList
    {
      get
      {
        return this._rateColumnList;
      }
      set
      {
        this._rateColumnList = value;
      }
    }

    public int CPDisplayCount
    {
      get
      {
        return this._cpDisplayCount;
      }
      set
      {
        this._cpDisplayCount = value;
      }
    }

    /// <summary>
    /// Written as &lt;CPList&gt;&lt;CurrencyPair&gt;…&lt;/CurrencyPair&gt;…&lt;/CPList&gt;, one
    /// element per string, in list order.
    /// </summary>
    [XmlArrayItem("CurrencyPair", typeof (string))]
    [XmlArray("CPList")]
    public List<string> CPList
    {
      get
      {
        return this._cpList;
      }
      set
      {
        this._cpList = value;
      }
    }
  }
}
