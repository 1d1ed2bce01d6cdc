/*
 * Holds the saved choices for one open-order screen: order method, currency pair, cross order,
 * setting control and trigger price as text, plus boolean flags for keeping the screen open,
 * showing confirmation, trigger state and two extra displays. There is no logic; every property
 * reads or writes its own backing field. A new instance has null strings and false flags, so
 * callers must supply values or handle nulls.
 */
namespace Penguin.AppCode.Data.Setting
{
  public class OpenOrderSetting
  {
    private string str_OrderMethod;

    private string str_CurrencyPair;

    /// <summary>
    /// Cross order is kept as text here, unlike the integer order values in ForeGroundSetting. It
    /// is not parsed or checked.
    /// </summary>
    private string str_CrossOrder;

    private bool is_RemainOrder;

    private bool is_DisplayConfirm;

    /// <summary>
    /// Free text with no format enforced by this class.
    /// </summary>
    private string str_SettingControl;

    private bool is_Trigger_On;

    private bool is_Trigger_Check;

    /// <summary>
    /// The price is held as text, so a null or malformed value passes through unchanged to whoever
    /// reads it.
    /// </summary>
    private string str_Trigger_Price;

    private bool is_show_BidAskStop;

    private bool is_ShowPossibleLot;

    public bool IsShowBidAskStop
    {
      get
      {
        return this.is_show_BidAskStop;
      }
      set
      {
        this.is_show_BidAskStop = value;
      }
    }

    public bool Is_ShowPossibleLot
    {
      get
      {
        return this.is_ShowPossibleLot;
      }
      set
      {
        this.is_ShowPossibleLot = value;
      }
    }

    public string OrderMethod
    {
      get
      {
        return this.str_OrderMethod;
      }
      set
      {
        this.str_OrderMethod = value;
      }
    }

    public string CurrencyPair
    {
      get
      {
        return this.str_CurrencyPair;
      }
      set
      {
        this.str_CurrencyPair = value;
      }
    }

    public string CrossOrder
    {
      get
      {
        return this.str_CrossOrder;
      }
      set
      {
        this.str_CrossOrder = value;
      }
    }

    public bool IsRemainOrder
    {
      get
      {
        return this.is_RemainOrder;
      }
      set
      {
        this.is_RemainOrder = value;
      }
    }

    public bool IsDisplayConfirm
    {
      get
      {
        return this.is_DisplayConfirm;
      }
      set
      {
        this.is_DisplayConfirm = value;
      }
    }

    public string SettingControl
    {
      get
      {
        return this.str_SettingControl;
      }
      set
      {
        this.str_SettingControl = value;
      }
    }

    public bool IsTriggerOn
    {
      get
      {
        return this.is_Trigger_On;
      }
      set
      {
        this.is_Trigger_On = value;
      }
    }

    public bool IsTriggerCheck
    {
      get
      {
        return this.is_Trigger_Check;
      }
      set
      {
        this.is_Trigger_Check = value;
      }
    }

    public string TriggerPrice
    {
      get
      {
        return this.str_Trigger_Price;
      }
      set
      {
        this.str_Trigger_Price = value;
      }
    }
  }
}
