/*
 * Lets the user switch login two-factor authentication on or off, saving each change at once. The
 * constructor sets the checkbox from the passed settings before subscribing to CheckedChanged, so
 * the initial value triggers no save. Checking the box calls the update service directly;
 * unchecking first asks for confirmation and puts the check back on Cancel. On a successful
 * update, the QR code and secret key from the response are kept in public fields and the dialog
 * closes with OK so the caller can read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Data.MultiFactorAuthenticationService;
using Penguin.Data.PasswordService;
using Penguin.Dialogs;
using Penguin.Languages;
using ActiveFXThemeColor = Penguin.AppCode.ThemeManager;
using HTTPRequest = Penguin.Core.HTTP.PIXAPI;
using HTTPResponse = Penguin.Core.HTTP.PIXAPIResponse;

namespace Penguin.Forms
{
    public partial class TwoFactorAuthenSetting : MasterDialog
    {
        private System.Resources.ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX016000));
        private string message = "";
        private string messageTitle = "";
        /// <summary>
        /// Set together with SecretKey only when an update succeeds with a nonempty QR code; read
        /// by the caller after DialogResult is OK.
        /// </summary>
        public string QRCode = "";
        public string SecretKey = "";

        public TwoFactorAuthenSetting(GetSetting setting)
        {
            InitializeComponent();
            setupControlsEN();
            // Only a login flag of exactly "1" checks the box; any other value leaves it
            // unchecked.
            if(setting.PasswordInfoDto.useLoginMfaFlag == "1")
            {
                chkEnableTwoFactor.Checked = true;
            }
            else
            {
                chkEnableTwoFactor.Checked = false;
            }
            // Subscribed last so that assigning the initial value above does not call the update
            // service.
            chkEnableTwoFactor.CheckedChanged += new System.EventHandler(this.ChkEnableTwoFactor_CheckedChanged);
        }

        private void ChkEnableTwoFactor_CheckedChanged(object sender, EventArgs e)
        {

            if (chkEnableTwoFactor.Checked)
            {
                CallUpdateAPI();
            }
            else
            {
                // Unchecking needs explicit confirmation; Cancel restores the check, while any
                // other result sends the disabled flag.
                HRSFX031003 confirmationDialog = new HRSFX031003();
                confirmationDialog.TextButtonOK = rm.GetString("QR012-B-001", _culInfo);
                confirmationDialog.TextButtonCancel = rm.GetString("QR012-B-002", _culInfo);
                confirmationDialog.TextContent = string.Format(rm.GetString("QR012-I-003", _culInfo), Environment.NewLine);
                confirmationDialog.Text = rm.GetString("QR012-L-002", _culInfo);
                confirmationDialog.ShowDialog(this);
                confirmationDialog.Dispose();
                if(confirmationDialog.DialogResult == DialogResult.Cancel)
                {
                    // The handler is detached while the check is restored, since otherwise this
                    // assignment would re-enter the handler and call CallUpdateAPI.
                    chkEnableTwoFactor.CheckedChanged -= ChkEnableTwoFactor_CheckedChanged;
                    chkEnableTwoFactor.Checked = true;
                    chkEnableTwoFactor.CheckedChanged += ChkEnableTwoFactor_CheckedChanged;
                }
                else
                {
                    CallUpdateAPI();
                }
              
            }
        }

        /// <summary>
        /// A new worker is created per change; the checkbox state is read when DoWork runs, not
        /// when the change was made.
        /// </summary>
        private void CallUpdateAPI()
        {
            // call api for save value 
            BackgroundWorker userInforWorker = new BackgroundWorker();
            userInforWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwMFAUpdate_DoWork);
            userInforWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwMFAUpdate_CompletedLd);
            userInforWorker.RunWorkerAsync();
        }

        // BackgroundWorker for update value
        private void bgwMFAUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sends flag "1" or "0" from the checkbox with a fixed authenticationCodeType "2";
            // unlike the withdrawal setting, no PIN is sent.
            string strURLAPI = Define.Constants.BASEURL + ApiList.MFAUpdateSettingForLoginService;
            HTTPRequest httpRequest = new HTTPRequest();

            MFAUpdateSettingForLoginService database = new MFAUpdateSettingForLoginService();
            database.SessionId = PDBase.Instance().SessionId;
            MFASettingForLoginDto settingDto = new MFASettingForLoginDto();
            if (chkEnableTwoFactor.Checked)
            {
                settingDto.useMfaForLoginFlag = "1";
            }
            else
            {
                settingDto.useMfaForLoginFlag = "0";
            }
            settingDto.authenticationCodeType = "2";// This value is fixed
            database.MfaSettingForLoginDto = settingDto;
            HTTPResponse respone2 = httpRequest.WebMethod(database.ToJson(true), strURLAPI);
            e.Result = respone2;
        }

        // BGW DONE for Update value
        private void bgwMFAUpdate_CompletedLd(object sender, RunWorkerCompletedEventArgs e)
        {
            // Skips all handling if the dialog was disposed before the worker finished.
            if (IsDisposed) return;
            HTTPResponse responeData = e.Result as HTTPResponse;
            // Success here is exactly "True". An empty QR code in a successful response is still
            // treated as a failure: an error is shown and the dialog closes with Cancel.
            if (responeData.sCode == "True")
            {
                MFAUpdateSettingForLoginService loginService = new MFAUpdateSettingForLoginService();
                loginService.ParseJson(responeData.sRespJson);
                if (loginService.QRCode == "")
                {
                    CommonUtility.ShowMessage(rm.GetString("SFX012-E-004", _culInfo), null, rm.GetString("SFX012-E-004", _culInfo), this);
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                QRCode = loginService.QRCode;
                SecretKey = loginService.SecretKey;
                DialogResult = DialogResult.OK;
            }
            else if (responeData.sCode == "False")
            {
                CommonUtility.ShowResponseError(_culInfo, responeData, this);
            }
            else
            {
                // Any code other than "True" or "False" shows a generic error with the server
                // message.
                CommonUtility.ShowMessage(rm.GetString("SFX012-E-008", _culInfo), null, responeData.sMessage, this);
            }
        }

        #region Common fuctions

        private void Panel1_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawPanelBorder(sender, e);
        }

        #endregion;

        #region Function for this class : MFA Auth window

        /// <summary>
        /// Fills texts from resources, inserting a newline for {0} in the intro string, applies
        /// theme colors, then sets the font on all nested controls.
        /// </summary>
        protected override void setupControlsEN()
        {
            //
            // btnClose
            //
            btnClose.EnableFocus = true;
            this.BackColor = ActiveFXThemeColor.GetInstance().normalBackground;
            btnClose.Text = rm.GetString("SFX012-B-001", _culInfo);
            lblIntro.Text = string.Format(rm.GetString("SFX012-I-001",_culInfo), Environment.NewLine);
            this.Text = rm.GetString("SFX012-L-001", _culInfo);
            chkEnableTwoFactor.Text = rm.GetString("SFX012-I-002", _culInfo);
            lblIntro.ForeColor = ActiveFXThemeColor.GetInstance().cmnColorn10;
            chkEnableTwoFactor.ForeColor = ActiveFXThemeColor.GetInstance().cmnColorn10;
            SetFontType(this, ActiveFXThemeColor.GetInstance().cmnFontNormal);
        }

        // Set font for controls
        private void SetFontType(Control _control, Font font)
        {
            // Recurses depth-first, giving each control's children the font before the control
            // itself.
            List<Control> controls = new List<Control>();
            foreach (Control c in _control.Controls)
            {
                SetFontType(c, font);
                c.Font = font;
            }
        }

        /// <summary>
        /// Draws the panel border in theme color cmnColorn08; the designer wires this handler to
        /// pnContent.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, pnContent.ClientRectangle,
            ActiveFXThemeColor.GetInstance().cmnColorn08, ButtonBorderStyle.Solid);
            this.Invalidate();
        }

        /// <summary>
        /// Closing reports Cancel, so QRCode and SecretKey are read only after a successful update.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion;
    }
}
