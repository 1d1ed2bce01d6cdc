/*
 * Keeps one process-wide pair of dialog flags and converts them to and from a single delimited
 * string through the SettingBase Load and Save overrides. Instance creates the object lazily, with
 * both flags true. Load resets both flags to true when the string splits into fewer than two parts
 * or either part is not a boolean. Save writes the confirm flag, a separator, then the save flag,
 * matching the indices Load reads.
 */
using System;
using System.Text;

namespace Penguin.AppCode.Data.Setting
{
  public class DialogSettings : SettingBase
  {
    private static DialogSettings _dlgSetting;

    private bool _confirmCompleted;

    private bool _saveSetting;

    private DialogSettings()
    {
      this._confirmCompleted = true;
      this._saveSetting = true;
    }

    /// <summary>
    /// Lazy creation on first call. Every caller after that shares the same object.
    /// </summary>
    public static DialogSettings Instance()
    {
      if (DialogSettings._dlgSetting == null)
        DialogSettings._dlgSetting = new DialogSettings();
      return DialogSettings._dlgSetting;
    }

    public bool ConfirmCompletedDialog
    {
      get
      {
        return this._confirmCompleted;
      }
      set
      {
        this._confirmCompleted = value;
      }
    }

    public bool SaveSetting
    {
      get
      {
        return this._saveSetting;
      }
      set
      {
        this._saveSetting = value;
      }
    }

    public override void Load(string value)
    {
      // Each character of the separator string acts as a split point. Parts beyond the second are
      // ignored.
      string[] strArray = value.Split(js.bta(301217).ToCharArray());
      if (strArray.Length < 2)
      {
        this.InitDefaultSetting();
      }
      else
      {
        try
        {
          // If the first parse succeeds and the second throws, InitDefaultSetting also undoes the
          // first. The pair is never left half-loaded.
          this._confirmCompleted = bool.Parse(strArray[0]);
          this._saveSetting = bool.Parse(strArray[1]);
        }
        catch (Exception)
        {
          this.InitDefaultSetting();
        }
      }
    }

    private void InitDefaultSetting()
    {
      this._confirmCompleted = true;
      this._saveSetting = true;
    }

    public override string Save()
    {
      StringBuilder stringBuilder = new StringBuilder();
      // bool.ToString writes "True" or "False", which bool.Parse in Load accepts.
      stringBuilder.Append(this._confirmCompleted.ToString());
      stringBuilder.Append(js.bta(301215));
      stringBuilder.Append(this._saveSetting.ToString());
      return stringBuilder.ToString();
    }
  }
}
