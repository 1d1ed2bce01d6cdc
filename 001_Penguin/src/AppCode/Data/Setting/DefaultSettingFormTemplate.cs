using FormInfo = Penguin.AppCode.Data.Workspace.FormInfo;
using FormInforAnchor = Penguin.AppCode.Data.Workspace.FormInforAnchor;

namespace Penguin.AppCode.Data.Setting
{
  /// <summary>
  /// The layout saved as "default" for new windows: for each kind of window whether one was
  /// saved (HasFormNNNNN) and where and how large it was (InforAnchorNNNNN); for the rate list
  /// and the rate panel also their settings.
  /// </summary>
  public class DefaultSettingFormTemplate
  {
    public bool HasForm22000 { get; set; }

    public FormInforAnchor InforAnchor22000 { get; set; } = new FormInforAnchor();

    public bool HasForm23000 { get; set; }

    public FormInforAnchor InforAnchor23000 { get; set; } = new FormInforAnchor();

    public bool HasForm24000 { get; set; }

    public FormInforAnchor InforAnchor24000 { get; set; } = new FormInforAnchor();

    public bool HasForm25000 { get; set; }

    public FormInforAnchor InforAnchor25000 { get; set; } = new FormInforAnchor();

    public bool HasForm26000 { get; set; }

    public FormInforAnchor InforAnchor26000 { get; set; } = new FormInforAnchor();

    public bool HasForm28000 { get; set; }

    public FormInforAnchor InforAnchor28000 { get; set; } = new FormInforAnchor();

    public bool HasForm29000 { get; set; }

    public FormInforAnchor InforAnchor29000 { get; set; } = new FormInforAnchor();

    public bool HasForm32000 { get; set; }

    public FormInforAnchor InforAnchor32000 { get; set; } = new FormInforAnchor();

    public bool HasForm50001 { get; set; }

    public FormInforAnchor InforAnchor50001 { get; set; } = new FormInforAnchor();

    public bool HasForm50002 { get; set; }

    public FormInforAnchor InforAnchor50002 { get; set; } = new FormInforAnchor();

    public bool HasForm50003 { get; set; }

    public FormInforAnchor InforAnchor50003 { get; set; } = new FormInforAnchor();

    public bool HasForm50005 { get; set; }

    public FormInforAnchor InforAnchor50005 { get; set; } = new FormInforAnchor();

    public bool HasFormRateListSetting { get; set; }

    public bool IsTopMostRateList { get; set; }

    public bool OtherTopMostSettingRateList { get; set; }

    public FormInfo RateListFormInfo { get; set; }

    public bool HasFormRatePanelSetting { get; set; }

    public bool IsTopMostRatePanel { get; set; }

    public bool OtherTopMostSettingRatePanel { get; set; }

    public FormInfo RatePanelFormInfo { get; set; }

    /// <summary>
    /// Never null: the setting dialog (ZALNETIX) stores the default order method of new rate
    /// lists and rate panels here whether or not a window was saved as the default.
    /// </summary>
    public RateListSetting RateListFormSetting { get; set; } = new RateListSetting();

    public RatePanelSetting RatePanelFormSetting { get; set; } = new RatePanelSetting();
  }
}
