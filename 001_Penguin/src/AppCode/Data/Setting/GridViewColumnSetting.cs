namespace Penguin.AppCode.Data.Setting
{
  /// <summary>
  /// Saved layout of one grid column: the column's Name and its width in pixels. The list
  /// settings keep these in display order.
  /// </summary>
  public class GridViewColumnSetting
  {
    private string _name;

    private int _width;

    public GridViewColumnSetting()
    {
    }

    public GridViewColumnSetting(string name, int width)
    {
      this._name = name;
      this._width = width;
    }

    public string Name
    {
      get
      {
        return this._name;
      }
      set
      {
        this._name = value;
      }
    }

    public int Width
    {
      get
      {
        return this._width;
      }
      set
      {
        this._width = value;
      }
    }
  }
}
