/*
 * Holds the window state of one order screen: positions when attached and detached, the form size
 * and detached size, integer visible and attach states, and the open, attached and topmost flags,
 * form type and order. ListOrderScreenInfoSetting fills one from workspace info. When this entry
 * is its list-order entry, it is discarded if SizeForm has a zero width or height.
 */
using System.Drawing;

namespace Penguin.AppCode.Data.Setting
{
  public class OrderScreenInfoSetting
  {
    private Point _attachedLocation;

    private Point _detachedLocation;

    private Size _size;

    private Size _sizeDetach;

    /// <summary>
    /// VisibleState and AttachedState are plain ints with no range enforced here.
    /// </summary>
    private int _visibleState;

    private bool _attached;

    private int _attachedState;

    private bool _isOpen;

    private string _formType;

    private int _order;

    private bool _topmost;

    public Point AttachedLocation
    {
      get
      {
        return this._attachedLocation;
      }
      set
      {
        this._attachedLocation = value;
      }
    }

    public Point DetachedLocation
    {
      get
      {
        return this._detachedLocation;
      }
      set
      {
        this._detachedLocation = value;
      }
    }

    public Size SizeForm
    {
      get
      {
        return this._size;
      }
      set
      {
        this._size = value;
      }
    }

    public Size SizeDetach
    {
      get
      {
        return this._sizeDetach;
      }
      set
      {
        this._sizeDetach = value;
      }
    }

    public int VisibleState
    {
      get
      {
        return this._visibleState;
      }
      set
      {
        this._visibleState = value;
      }
    }

    public bool Attached
    {
      get
      {
        return this._attached;
      }
      set
      {
        this._attached = value;
      }
    }

    public int AttachedState
    {
      get
      {
        return this._attachedState;
      }
      set
      {
        this._attachedState = value;
      }
    }

    public bool IsOpen
    {
      get
      {
        return this._isOpen;
      }
      set
      {
        this._isOpen = value;
      }
    }

    public string FormType
    {
      get
      {
        return this._formType;
      }
      set
      {
        this._formType = value;
      }
    }

    public int Order
    {
      get
      {
        return this._order;
      }
      set
      {
        this._order = value;
      }
    }

    public bool Topmost
    {
      get
      {
        return this._topmost;
      }
      set
      {
        this._topmost = value;
      }
    }

    public OrderScreenInfoSetting()
    {
      // Point and Size are structs, so these are the same (0,0) values the fields already held. A
      // new entry has zero size until SizeForm is set.
      this._attachedLocation = new Point();
      this._detachedLocation = new Point();
      this._size = new Size();
      this._sizeDetach = new Size();
    }
  }
}
