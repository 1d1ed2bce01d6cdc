/*
 * Groups saved screen-layout entries: one for the all-close order screen, lists for the open,
 * repeat and three quick-order screen variants, and one for the list-order screen. The constructor
 * creates every container except the list-order entry, which stays null until assigned.
 * SaveListOrderSetting copies the window state in Workspace.HRSFX068000Info into a new entry and
 * stores it on the application-wide instance. It then asks Workspace.HRSFX68000 to save its own
 * settings when that form exists and is not closed.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class ListOrderScreenInfoSetting
  {
    private OrderScreenInfoSetting allCloseOrder;

    private List<OrderScreenInfoSetting> openOrder;

    private List<OrderScreenInfoSetting> repeatOrder;

    private List<OrderScreenInfoSetting> quickOrder;

    private List<OrderScreenInfoSetting> quickOrderHorizontal;

    private List<OrderScreenInfoSetting> quickOrderLarge;

    private OrderScreenInfoSetting _listOrderSetting;

    public OrderScreenInfoSetting AllCloseOrder
    {
      get
      {
        return this.allCloseOrder;
      }
      set
      {
        this.allCloseOrder = value;
      }
    }

    public List<OrderScreenInfoSetting> OpenOrder
    {
      get
      {
        return this.openOrder;
      }
      set
      {
        this.openOrder = value;
      }
    }

    public List<OrderScreenInfoSetting> RepeatOrder
    {
      get
      {
        return this.repeatOrder;
      }
      set
      {
        this.repeatOrder = value;
      }
    }

    public List<OrderScreenInfoSetting> QuickOrder
    {
      get
      {
        return this.quickOrder;
      }
      set
      {
        this.quickOrder = value;
      }
    }

    public List<OrderScreenInfoSetting> QuickOrderLarge
    {
      get
      {
        return this.quickOrderLarge;
      }
      set
      {
        this.quickOrderLarge = value;
      }
    }

    public List<OrderScreenInfoSetting> QuickOrderHorizontal
    {
      get
      {
        return this.quickOrderHorizontal;
      }
      set
      {
        this.quickOrderHorizontal = value;
      }
    }

    public OrderScreenInfoSetting ListOrderSetting
    {
      get
      {
        return this._listOrderSetting;
      }
      set
      {
        // A zero width or height stores null instead. For example, a Size of 800x0 leaves
        // ListOrderSetting null. The value itself must not be null, because SizeForm is read
        // before the check.
        if (value.SizeForm.Height == 0 || value.SizeForm.Width == 0)
          value = null;
        this._listOrderSetting = value;
      }
    }

    public ListOrderScreenInfoSetting()
    {
      // _listOrderSetting is deliberately not created here. Readers must expect null until the
      // setter has run with a non-zero size.
      this.allCloseOrder = new OrderScreenInfoSetting();
      this.repeatOrder = new List<OrderScreenInfoSetting>();
      this.openOrder = new List<OrderScreenInfoSetting>();
      this.quickOrder = new List<OrderScreenInfoSetting>();
      this.quickOrderLarge = new List<OrderScreenInfoSetting>();
      this.quickOrderHorizontal = new List<OrderScreenInfoSetting>();
    }

    internal void SaveListOrderSetting()
    {
      if (Workspace.HRSFX068000Info != null)
      {
        // Each field of the workspace info is copied into a new object, so later changes to the
        // info do not alter the saved entry.
        OrderScreenInfoSetting screenInfoSetting = new OrderScreenInfoSetting();
        screenInfoSetting.AttachedLocation = Workspace.HRSFX068000Info._attachedLocation;
        screenInfoSetting.DetachedLocation = Workspace.HRSFX068000Info._detachedLocation;
        screenInfoSetting.SizeForm = Workspace.HRSFX068000Info._size;
        screenInfoSetting.VisibleState = Workspace.HRSFX068000Info._visibleState;
        screenInfoSetting.Attached = Workspace.HRSFX068000Info._attached;
        screenInfoSetting.AttachedState = Workspace.HRSFX068000Info._attachedState;
        screenInfoSetting.IsOpen = Workspace.HRSFX068000Info._isOpen;
        screenInfoSetting.FormType = Workspace.HRSFX068000Info._formType;
        screenInfoSetting.Order = Workspace.HRSFX068000Info._order;
        screenInfoSetting.Topmost = Workspace.HRSFX068000Info._topmost;
        screenInfoSetting.SizeDetach = Workspace.HRSFX068000Info._sizeDetach;
        // The entry goes to the instance held by PenguinApplicationSetting, which may not be this
        // object. Going through the setter means the zero-size rule applies.
        PenguinApplicationSetting.Instance().LstOrderScreenInfo.ListOrderSetting = screenInfoSetting;
      }
      // This check runs whether or not the info above existed. A form in the Close state is not
      // asked to save.
      if (Workspace.HRSFX68000 == null || Workspace.HRSFX68000.FormState == Penguin.Forms.FormState.Close)
        return;
      Workspace.HRSFX68000.SaveSetting();
    }
  }
}
