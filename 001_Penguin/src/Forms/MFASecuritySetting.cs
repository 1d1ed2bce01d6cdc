/*
 * Lets the user turn the withdrawal two-factor flag on or off and confirm the change with a PIN.
 * The constructor localizes the controls, disables input and starts a background worker that
 * fetches the current password settings; when it completes, the checkbox is set from the flag and
 * input is re-enabled. The decide button checks that a PIN was typed, then a second worker posts
 * the checkbox state and the PIN to the update service. Its completion handler closes with OK on
 * success, shows an error, or, on code "3", offers a confirmation that can lead to PIN
 * registration.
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
using Penguin.Core;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Data.MultiFactorAuthenticationService;
using Penguin.Data.PasswordService;
using Penguin.Dialogs;
using Penguin.Languages;
using ActiveFXThemeColor = Penguin.AppCode.ThemeManager;
using HTTPRequest = Penguin.Core.HTTP.PIXAPI;
using HTTPResponse = Penguin.Core.HTTP.PIXAPIResponse;

#region Penguin.Forms

namespace Penguin.Forms
{
    public partial class MFASecuritySetting : MasterDialog
    {
        /// <summary>
        /// Every label, button and message text comes from this resource set, looked up with the
        /// dialog's culture _culInfo.
        /// </summary>
        private System.Resources.ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX016000));
        /// <summary>
        /// Filled together with messageTitle by checkCondition when validation fails, then shown by
        /// BtnDecide_Click.
        /// </summary>
        private string message = "";
        private string messageTitle = "";
        /// <summary>
        /// Last PIN text accepted by TxtPinInput_TextChanged; rejected edits roll back to it, and
        /// it is reset when the box is emptied.
        /// </summary>
        private string oldText = string.Empty;

        public MFASecuritySetting()
        {
            // setupControlsEN writes to the controls, so it must run after InitializeComponent has
            // created them.
            InitializeComponent();
            setupControlsEN();
            pnContent.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel1_Paint);
            btnDecide.Click += new System.EventHandler(this.BtnDecide_Click);
            txtPinInput.TextChanged += new System.EventHandler(this.TxtPinInput_TextChanged);
            // Input stays disabled until the settings fetch completes, so nothing can be submitted
            // before the checkbox shows the server's value.
            ActiveControls(false);

            BackgroundWorker bgwGetPasswordSetting = new BackgroundWorker();
            bgwGetPasswordSetting.DoWork += BgwGetPasswordSetting_DoWork;
            bgwGetPasswordSetting.RunWorkerCompleted += BgwGetPasswordSetting_RunWorkerCompleted;
            bgwGetPasswordSetting.RunWorkerAsync();
        }

        /// <summary>
        /// Switches the PIN box, both buttons and the checkbox together, so they are never in mixed
        /// states.
        /// </summary>
        private void ActiveControls(bool _active)
        {
            txtPinInput.Enabled = _active;
            btnClose.Enabled = _active;
            btnDecide.Enabled = _active;
            chkEnableTwoFactor.Enabled = _active;
        }

        /// <summary>
        /// Only a flag of exactly "0" unchecks the box; any other value checks it. If
        /// PasswordInfoDto has no value, the designer default (checked) stays.
        /// </summary>
        private void LoadData(GetSetting getSetting)
        {
            if (getSetting.PasswordInfoDto.HasValue)
            {
                if (getSetting.PasswordInfoDto.useWithdrawalMfaFlag == "0")
                {
                    chkEnableTwoFactor.Checked = false;
                }
                else
                {
                    chkEnableTwoFactor.Checked = true;
                }
            }
        }

        // Background workder Get data for first time open window
        private void BgwGetPasswordSetting_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // e.Result is the GetSetting that DoWork parsed; loading happens before re-enabling so
            // the user never sees a stale state that can be edited.
            GetSetting getSetting = e.Result as GetSetting;
            LoadData(getSetting);
            ActiveControls(true);
        }

        // BGW
        private void BgwGetPasswordSetting_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread, so error dialogs are posted to the UI thread with
            // BeginInvoke. An sCode of "false" goes to ShowResponseError; any other value except
            // "True" shows a generic error with the server message.
            string strURLAPI = Define.Constants.BASEURL + ApiList.GetPasswordSettingService;
            HTTPRequest httpRequest = new HTTPRequest();
            GetSetting database = new GetSetting();
            database.SessionId = PDBase.Instance().SessionId;
            HTTPResponse respone = httpRequest.WebMethod(database.ToJson(true), strURLAPI);
            if (respone.sCode == "false")
            {
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    CommonUtility.ShowResponseError(_culInfo, respone, this);
                }));
            }
            else if (respone.sCode != "True")
            {
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    CommonUtility.ShowMessage(rm.GetString("PSE-08072-E", _culInfo), null, respone.sMessage, this);
                }));
            }

            // The response is parsed and returned to the completed handler in every branch.
            database.ParseJson(respone.sRespJson);
            e.Result = database;
        }

        private void TxtPinInput_TextChanged(object sender, EventArgs e)
        {
            string strPinText = ((TextBox)sender).Text;
            if (!strPinText.Equals(string.Empty))
            {
                // The text is accepted only when checkKeyNumber returns a nonempty string. That string
                // is written back and becomes the new rollback value.
                string strNumber = CheckUtil.checkKeyNumber(strPinText);
                if (strNumber.Length > 0)
                {
                    ((TextBox)sender).Text = strNumber;
                    // Remember the accepted value for rollback; the caret is then moved to the end
                    // because replacing Text moves it back to the start.
                    oldText = ((TextBox)sender).Text;

                    ((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length;
                }
                else
                {
                    ((TextBox)sender).Text = oldText;
                }
            }
            else
            {
                // With an empty rollback value, an invalid first character typed into an empty box
                // returns the box to empty rather than to an earlier PIN.
                oldText = string.Empty;
            }
        }

        private void BtnDecide_Click(object sender, EventArgs e)
        {
            // The only check is that the PIN is not empty; the designer's MaxLength of 4 caps its
            // length.
            if (checkCondition())
            {
                // call api for save value 
                BackgroundWorker userInforWorker = new BackgroundWorker();
                userInforWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwMFAUpdate_DoWork);
                userInforWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwMFAUpdate_CompletedLd);
                userInforWorker.RunWorkerAsync();
            }
            else
            {
                CommonUtility.ShowMessage(messageTitle, null, message, this);
            }
        }

        // BackgroundWorker for update value
        private void bgwMFAUpdate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Builds the request: flag "1" when checked and "0" otherwise, a fixed passwordType
            // "2", the trimmed PIN and the current session id.
            string strURLAPI = Define.Constants.BASEURL + ApiList.MFAUpdateSettingService;
            HTTPRequest httpRequest = new HTTPRequest();
            MFAUpdateSettingService database = new MFAUpdateSettingService();
            database.SessionId = PDBase.Instance().SessionId;
            MFASettingDto settingDto = new MFASettingDto();
            if (chkEnableTwoFactor.Checked)
            {
                settingDto.useMfaFlag = "1";
            }
            else
            {
                settingDto.useMfaFlag = "0";
            }
            settingDto.passwordType = "2";// This value is fixed
            database.SecurePassword = txtPinInput.Text.Trim();
            database.MfaSettingDto = settingDto;
            HTTPResponse respone2 = httpRequest.WebMethod(database.ToJson(true), strURLAPI);
            // The raw response is handed back; bgwMFAUpdate_CompletedLd decides what it means.
            e.Result = respone2;
        }

        // BGW DONE for Update value
        private void bgwMFAUpdate_CompletedLd(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The worker can finish after the dialog was closed, so a disposed form is left
            // untouched.
            if (IsDisposed) return;
            HTTPResponse responeData = e.Result as HTTPResponse;
            // The comparisons are exact and case-sensitive: success needs sCode to be exactly
            // "true". Setting DialogResult then closes the modal dialog.
            if (responeData.sCode == "true")
            {
                CommonUtility.ShowMessage(rm.GetString("QR002-M-001", _culInfo), null, rm.GetString("QR002-M-001", _culInfo), this);
                DialogResult = DialogResult.OK;
            }
            else if (responeData.sCode == "false")
            {
                CommonUtility.ShowResponseError(_culInfo, responeData, this);
            }
            else if (responeData.sCode == "3")
            {
                // Code "3" shows the server message and status separated by a blank line; only
                // when the user answers OK is the PIN registration dialog opened over the topmost
                // form. This dialog stays open either way.
                HRSFX031003 confirmationDialog = new HRSFX031003();
                confirmationDialog.Text = rm.GetString("QR002-E-057", _culInfo);
                confirmationDialog.StartPosition = FormStartPosition.CenterScreen;
                confirmationDialog.TextContent = responeData.sMessage + "\n" + "\n" + responeData.sStatus;
                confirmationDialog.TextButtonCancel = rm.GetString("QR002-E-065", _culInfo);
                confirmationDialog.TextButtonOK = rm.GetString("QR002-E-049", _culInfo);
                confirmationDialog.StartPosition = FormStartPosition.CenterParent;
                confirmationDialog.SetOKButtonWidth(85);
                confirmationDialog.ShowDialog(CommonUtility.GetTopMostForm(this));
                if (confirmationDialog.DialogResult == DialogResult.OK)
                {
                    PinRegistration_Withdraw pin = new PinRegistration_Withdraw();
                    pin.StartPosition = FormStartPosition.CenterScreen;
                    pin.ShowDialog(CommonUtility.GetTopMostForm(this));
                }
            }
            else
            {
                // Any other code shows a generic error carrying the server message.
                CommonUtility.ShowMessage(rm.GetString("QR002-E-019", _culInfo), null, responeData.sMessage, this);
            }
        }

        #region Common fuctions

        /// <summary>
        /// Wired in the constructor in addition to the designer's panel1_Paint, so both handlers
        /// run on each paint of pnContent.
        /// </summary>
        private void Panel1_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawPanelBorder(sender, e);
        }

        #endregion;

        #region Function for this class : MFA Auth window

        /// <summary>
        /// Sets localized texts and theme colors; the intro string's {0} placeholder receives a
        /// newline to split it over lines. The font is applied last so it reaches every nested
        /// control.
        /// </summary>
        protected override void setupControlsEN()
        {
            //
            // btnDecide
            //
            btnDecide.EnableFocus = true;
            //
            // btnClose
            //
            btnClose.EnableFocus = true;
            this.BackColor = ActiveFXThemeColor.GetInstance().normalBackground;
            btnClose.Text = rm.GetString("QR002-B-002", _culInfo);
            btnDecide.Text = rm.GetString("QR002-B-003", _culInfo);
            //
            // lblIntro
            //
            lblIntro.Text = string.Format(rm.GetString("QR002-I-001", _culInfo), Environment.NewLine);
            //
            // lblEnterMessage
            //
            lblEnterMessage.Text = rm.GetString("QR002-I-02", _culInfo);
            //
            // lblPinTitle
            //
            lblPinTitle.Text = rm.GetString("SFX002I5", _culInfo);
            //
            // MFASecuritySetting
            //
            this.Text = rm.GetString("QR002-L-001", _culInfo);
            chkEnableTwoFactor.Text = rm.GetString("QR002-I-003", _culInfo);
            lblIntro.ForeColor = ActiveFXThemeColor.GetInstance().cmnColorn10;
            lblEnterMessage.ForeColor = ActiveFXThemeColor.GetInstance().cmnColorn10;
            lblPinTitle.ForeColor = ActiveFXThemeColor.GetInstance().cmnColorn10;
            chkEnableTwoFactor.ForeColor = ActiveFXThemeColor.GetInstance().cmnColorn10;

            SetFontType(this, ActiveFXThemeColor.GetInstance().cmnFontNormal);
        }

        // Set font for controls
        private void SetFontType(Control _control, Font font)
        {
            // Depth-first: each control's children get the font before the control itself; the
            // root passed in is not changed.
            List<Control> controls = new List<Control>();
            foreach (Control c in _control.Controls)
            {
                SetFontType(c, font);
                c.Font = font;
            }
        }

        /// <summary>
        /// Draws a solid border in the theme color cmnColorn08 around the panel's client area; the
        /// designer wires this handler.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, pnContent.ClientRectangle,
            ActiveFXThemeColor.GetInstance().cmnColorn08, ButtonBorderStyle.Solid);
            this.Invalidate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns false only for an empty PIN, storing the error text and title for the caller to
        /// show.
        /// </summary>
        private bool checkCondition()
        {
            if (txtPinInput.Text == "")
            {
                message = rm.GetString("QR002-E-006", _culInfo);
                messageTitle = rm.GetString("PSE-08030-E", _culInfo);
                return false;
            }


            return true;
        }

        #endregion
    }
}
#endregion
