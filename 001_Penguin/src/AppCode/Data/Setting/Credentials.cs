/*
 * Holds one user's sign-in values and saved-choice flags, all as strings, and moves them between
 * this object and the application's backup setting. Load fills the fields from the backup setting
 * when the backup file exists, and otherwise falls back to an empty id and password with "False"
 * flags. SaveCredentialSetting reverses the flow: it attaches this object to a freshly loaded
 * backup setting, then writes both the main and the backup setting. SavedId and SavedPass borrow
 * the Saved value the first time they are read while still null.
 */
using System.IO;

namespace Penguin.AppCode.Data.Setting
{
  public class Credentials
  {
    private string _userid;

    private string _pwd;

    private string _saved;

    private string _savedId;

    private string _savedPass;

    private string _QuitCtrl_Setting;

    public Credentials()
    {
    }

    /// <summary>
    /// Passing true fills the instance from Load at once. Passing false leaves every field null,
    /// exactly as the parameterless constructor does.
    /// </summary>
    public Credentials(bool isLoadDefault)
    {
      if (!isLoadDefault)
        return;
      this.Load();
    }

    public void Load()
    {
      // Only the file's presence decides which branch runs. Its contents are read through
      // LoadBackupApplicationSetting, not from this path.
      string path = Path.Combine(ApplicationSettingManager.GetBackupSettingDirectoryPath(), js.bta(301078));
      if (!string.IsNullOrEmpty(path) && File.Exists(path))
      {
        PenguinApplicationSetting applicationSetting = ApplicationSettingManager.Instance().LoadBackupApplicationSetting();
        // If the file exists but the load returns null or has no Credential, no field is touched.
        // The instance keeps its previous values and the defaults below are not applied either.
        if (applicationSetting != null && applicationSetting.Credential != null)
        {
          this._userid = applicationSetting.Credential.UserId;
          this._pwd = applicationSetting.Credential.Password;
          this._saved = applicationSetting.Credential.Saved;
          this._savedId = applicationSetting.Credential.SavedId;
          this._savedPass = applicationSetting.Credential.SavedPass;
          this._QuitCtrl_Setting = applicationSetting.Credential.QuitCtrl_Setting;
        }
      }
      else
      {
        this._userid = "";
        this._pwd = "";
        // Flags are kept as text. false.ToString() gives "False", which bool.Parse reads back as
        // false.
        this._saved = false.ToString();
        this._savedId = false.ToString();
        this._savedPass = false.ToString();
        this._QuitCtrl_Setting = js.bta(301281);
      }
    }

    public void SaveCredentialSetting()
    {
      PenguinApplicationSetting applicationSetting = ApplicationSettingManager.Instance().LoadBackupApplicationSetting();
      if (applicationSetting == null)
        return;
      // Credential is replaced by this object itself, so both writes below serialize the current
      // field values of this instance.
      applicationSetting.Credential = this;
      // The main setting is written first and the backup second. A null backup load above skips
      // both writes.
      applicationSetting.SaveApplicationSetting();
      applicationSetting.SaveBackupApplicationSetting();
    }

    public string UserId
    {
      get
      {
        return this._userid;
      }
      set
      {
        this._userid = value;
      }
    }

    public string Password
    {
      get
      {
        return this._pwd;
      }
      set
      {
        this._pwd = value;
      }
    }

    public string Saved
    {
      get
      {
        return this._saved;
      }
      set
      {
        this._saved = value;
      }
    }

    public string SavedId
    {
      get
      {
        // A null SavedId is replaced by Saved and stored. After the first read it stops following
        // Saved: with Saved "True" and SavedId null, the first read returns "True" and keeps it
        // even if Saved later becomes "False".
        this._savedId = this._savedId == null ? this._saved : this._savedId;
        return this._savedId;
      }
      set
      {
        this._savedId = value;
      }
    }

    public string SavedPass
    {
      get
      {
        // Same fallback as SavedId. A null SavedPass takes and keeps the current Saved value.
        this._savedPass = this._savedPass == null ? this._saved : this._savedPass;
        return this._savedPass;
      }
      set
      {
        this._savedPass = value;
      }
    }

    public string QuitCtrl_Setting
    {
      get
      {
        return this._QuitCtrl_Setting;
      }
      set
      {
        this._QuitCtrl_Setting = value;
      }
    }
  }
}
