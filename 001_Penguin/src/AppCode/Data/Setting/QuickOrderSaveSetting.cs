/*
 * Holds everything saved for one quick-order window: currency pair, cross order and lot, the
 * allowed slip and accepted spread, and the limit, stop and trail pip values, all as text. It also
 * holds check flags for limit, stop, bid/ask stop and trail, plus several confirmation and display
 * flags. The remaining values cover the window's width, height, link index, summary type, rate
 * display mode, bold font and which panels are visible. There is no logic: every property maps
 * straight to its own field. ListQuickOrderSaveSetting stores these in separate lists per layout.
 */
namespace Penguin.AppCode.Data.Setting
{
  public class QuickOrderSaveSetting
  {
    private string str_CurrencyPair;

    private string str_CrossOrder;

    /// <summary>
    /// Lot, slip, spread and the three pip values are kept as text. No numeric parsing or range
    /// check happens here, so an empty or non-numeric entry is stored as given.
    /// </summary>
    private string str_LotNumber;

    private string str_AllowSlip;

    private string str_AcceptSpread;

    /// <summary>
    /// Each check flag has its own field. The class does not keep the flags consistent with the
    /// matching pip-value strings; for example, IsCheckLimit can be false while LimitPipValue still
    /// holds text.
    /// </summary>
    private bool is_CheckLimit;

    private bool is_CheckToplostTrail;

    private bool is_CheckStop;

    private bool is_CheckBidAskStop;

    private bool is_CheckTrail;

    private string str_LimitPipValue;

    private string str_StopPipValue;

    private string str_TrailPipValue;

    /// <summary>
    /// The confirmation, display and remain flags all start false on a new instance, as bools do by
    /// default.
    /// </summary>
    private bool is_ConfirmDialog;

    private bool is_ConfirmDotenDialog;

    private bool is_DisplayDotenFunction;

    private bool is_RemainForm;

    private bool is_ShowPipArea;

    private bool is_ShowAllowSpread;

    private bool is_ShowPossibleLot;

    private bool is_ShowBidAskStop;

    /// <summary>
    /// Plain int with no range check, starting at 0.
    /// </summary>
    private int n_CPLinkIndex;

    /// <summary>
    /// Width and Height are stored separately, with no check against zero or negative values,
    /// unlike the zero-size rule that ListOrderScreenInfoSetting applies to its list-order entry.
    /// </summary>
    private int n_Width;

    private int n_Height;

    private bool isFontBold;

    /// <summary>
    /// SummaryType and DisplayRateMode are bare ints; any value is accepted and stored.
    /// </summary>
    private int summaryType;

    private int iDisplayRateMode;

    /// <summary>
    /// The type is nested in a form class, so this setting depends on Penguin.Forms.HRSFX067001. A
    /// new instance holds that type's default value.
    /// </summary>
    private Penguin.Forms.HRSFX067001.SetVisiblebPanel visibledPanel;

    public int DisplayRateMode
    {
      get
      {
        return this.iDisplayRateMode;
      }
      set
      {
        this.iDisplayRateMode = value;
      }
    }

    public bool IsFontBold
    {
      get
      {
        return this.isFontBold;
      }
      set
      {
        this.isFontBold = value;
      }
    }

    public int SummaryType
    {
      get
      {
        return this.summaryType;
      }
      set
      {
        this.summaryType = value;
      }
    }

    public int Width
    {
      get
      {
        return this.n_Width;
      }
      set
      {
        this.n_Width = value;
      }
    }

    public int Height
    {
      get
      {
        return this.n_Height;
      }
      set
      {
        this.n_Height = value;
      }
    }

    public int CPLinkIndex
    {
      get
      {
        return this.n_CPLinkIndex;
      }
      set
      {
        this.n_CPLinkIndex = value;
      }
    }

    public Penguin.Forms.HRSFX067001.SetVisiblebPanel VisibledPanel
    {
      get
      {
        return this.visibledPanel;
      }
      set
      {
        this.visibledPanel = value;
      }
    }

    public bool Is_ShowAllowSpread
    {
      get
      {
        return this.is_ShowAllowSpread;
      }
      set
      {
        this.is_ShowAllowSpread = value;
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

    public bool Is_ShowBidAskStop
    {
      get
      {
        return this.is_ShowBidAskStop;
      }
      set
      {
        this.is_ShowBidAskStop = value;
      }
    }

    public bool IsRemainForm
    {
      get
      {
        return this.is_RemainForm;
      }
      set
      {
        this.is_RemainForm = value;
      }
    }

    public bool Is_DisplayDotenFunction
    {
      get
      {
        return this.is_DisplayDotenFunction;
      }
      set
      {
        this.is_DisplayDotenFunction = value;
      }
    }

    public bool IsConfirmDialog
    {
      get
      {
        return this.is_ConfirmDialog;
      }
      set
      {
        this.is_ConfirmDialog = value;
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

    public string LotNumber
    {
      get
      {
        return this.str_LotNumber;
      }
      set
      {
        this.str_LotNumber = value;
      }
    }

    public bool IsCheckLimit
    {
      get
      {
        return this.is_CheckLimit;
      }
      set
      {
        this.is_CheckLimit = value;
      }
    }

    public bool IsCheckToplostTrail
    {
      get
      {
        return this.is_CheckToplostTrail;
      }
      set
      {
        this.is_CheckToplostTrail = value;
      }
    }

    public bool IsCheckStop
    {
      get
      {
        return this.is_CheckStop;
      }
      set
      {
        this.is_CheckStop = value;
      }
    }

    public bool IsCheckBidAskStop
    {
      get
      {
        return this.is_CheckBidAskStop;
      }
      set
      {
        this.is_CheckBidAskStop = value;
      }
    }

    public bool IsCheckTrail
    {
      get
      {
        return this.is_CheckTrail;
      }
      set
      {
        this.is_CheckTrail = value;
      }
    }

    public bool Is_ConfirmDotenDialog
    {
      get
      {
        return this.is_ConfirmDotenDialog;
      }
      set
      {
        this.is_ConfirmDotenDialog = value;
      }
    }

    public string AllowSlip
    {
      get
      {
        return this.str_AllowSlip;
      }
      set
      {
        this.str_AllowSlip = value;
      }
    }

    public string AcceptSpread
    {
      get
      {
        return this.str_AcceptSpread;
      }
      set
      {
        this.str_AcceptSpread = value;
      }
    }

    public string LimitPipValue
    {
      get
      {
        return this.str_LimitPipValue;
      }
      set
      {
        this.str_LimitPipValue = value;
      }
    }

    public string StopPipValue
    {
      get
      {
        return this.str_StopPipValue;
      }
      set
      {
        this.str_StopPipValue = value;
      }
    }

    public string TrailPipValue
    {
      get
      {
        return this.str_TrailPipValue;
      }
      set
      {
        this.str_TrailPipValue = value;
      }
    }

    public bool IsShowPipArea
    {
      get
      {
        return this.is_ShowPipArea;
      }
      set
      {
        this.is_ShowPipArea = value;
      }
    }
  }
}
