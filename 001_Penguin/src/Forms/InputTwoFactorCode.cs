/*
 * Shows a small modal dialog that asks for a two-factor code and returns the trimmed entry through
 * AuthenCode. The constructor first builds the controls and then applies the localized text and
 * theme colors. After that it hooks the handlers and applies any colorType 2 overrides. Each edit
 * in the input box passes through CheckUtil.checkKeyNumber, and oldText holds the last accepted
 * value. checkCondition fills message and messageTitle for BtnDecide_Click to show. The decide
 * path only checks that the box is not empty and closes with OK; the code is not sent anywhere
 * from there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using System.Resources;
using Penguin.Languages;
using Penguin.Core.HTTP;
using Penguin.AppCode;
using Penguin.Data.PasswordService;
using Penguin.Data;
using ProjectColor = Penguin.AppCode.ThemeManager;
using HTTP = Penguin.Core.HTTP.PIXAPI;

namespace Penguin.Forms
{
    public class InputTwoFactorCode : Dialogs.MasterDialog
    {
        private System.ComponentModel.IContainer components;
        private PCButton btnDecide;
        private PCButton btnClose;
        private Label lblIntroMessage;
        private CustomPanel pnContent;
        private TextBox txtAuthenKeyInput;

        /// <summary>
        /// Returns the box text with surrounding whitespace removed, for reading after the dialog
        /// has closed with OK.
        /// </summary>
        public string AuthenCode
        {
            get
            {
                return txtAuthenKeyInput.Text.Trim();
            }
        }

        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX016000));
        /// <summary>
        /// message and messageTitle are written by checkCondition only when its check fails, so
        /// they hold useful text only right after a failed check.
        /// </summary>
        private string message = "";
        private string messageTitle = "";
        /// <summary>
        /// Last text accepted by TxtAuthenKeyInput_TextChanged; a rejected edit puts the box back
        /// to this value.
        /// </summary>
        private string oldText = string.Empty;


        public InputTwoFactorCode()
        {
            InitializeComponent();
            setupControlsEN();
            pnContent.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel1_Paint);
            this.btnDecide.Click += new System.EventHandler(this.BtnDecide_Click);
            this.txtAuthenKeyInput.TextChanged += new System.EventHandler(this.TxtAuthenKeyInput_TextChanged);
            btnClose.EnableFocus = true;
            btnDecide.EnableFocus = true;
            btnDecide.BorderColor = FixInfos.activeColor;
            btnDecide.BackgroundButton = FixInfos.backActiveColor;
            btnDecide.BorderFocusColor = FixInfos.focusColor;
            btnClose.BorderColor = FixInfos.activeColor;
            btnClose.BackgroundButton = FixInfos.backActiveColor;
            btnClose.BorderFocusColor = FixInfos.focusColor;
            // Runs after setupControlsEN so these colors replace the color-pack background and
            // label color it just set; moved above that call, they would be overwritten.
            if (FixInfos.colorType == 2)
            {
                this.BackColor = Color.FromArgb(38, 38, 38);
                lblIntroMessage.ForeColor = Color.White;
            }
        }

        #region Connect to the Server
        private void BgwGetPasswordSetting_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void BgwGetPasswordSetting_DoWork(object sender, DoWorkEventArgs e)
        {

            // Builds a request holding the session id and posts it as JSON to the setting
            // endpoint, then parses the response JSON back into the same object and hands that
            // object on as the worker result.
            GetSetting getUserUpdateRequestDto = new GetSetting();
            getUserUpdateRequestDto.SessionId = PDBase.Instance().SessionId;
            string subURL = FxConfigurationUtil.rootURL0 + "api/FAuthenticationSetting/Get/";
            HTTP http = new HTTP();
            Penguin.Core.HTTP.PIXAPIResponse httpResult = http.WebMethod(getUserUpdateRequestDto.ToJson(true), subURL);
            if (httpResult.sCode == "AFI5007")
            {
                BeginInvoke((MethodInvoker)delegate ()
                {
                });
            }
            else if (httpResult.sCode != "RFS2001")
            {
                BeginInvoke((MethodInvoker)delegate ()
                {
                });
            }
            getUserUpdateRequestDto.ParseJson(httpResult.sRespJson);
            e.Result = getUserUpdateRequestDto;
        }
        #endregion

        private void TxtAuthenKeyInput_TextChanged(object sender, EventArgs e)
        {
            string text = ((TextBox)sender).Text;
            if (!text.Equals(string.Empty))
            {
                // checkKeyNumber decides what survives: a non-empty result replaces the typed
                // text, while an empty result rejects the edit and brings back the last accepted
                // text. Assigning Text here can raise TextChanged again, and that call runs with
                // the replaced text.
                string result = CheckUtil.checkKeyNumber(text);
                if (result.Length > 0)
                {
                    ((TextBox)sender).Text = result;
                    // Stores the accepted value, then moves the caret back to the end, because
                    // assigning Text resets it to the start and later keystrokes would otherwise
                    // go in front.
                    this.oldText = ((TextBox)sender).Text;
                    ((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length;
                }
                else
                {
                    ((TextBox)sender).Text = this.oldText;
                }
            }
            else
            {
                // Clearing the box also clears the stored value, so a rejected edit after that
                // restores an empty box rather than an earlier code.
                this.oldText = string.Empty;
            }
        }

        private bool checkCondition()
        {
            // Only emptiness is tested here; any filtering of the content happens as the user
            // types.
            if (txtAuthenKeyInput.Text == "")
            {
                message = rm.GetString("HRSFX016000_020", _culInfo);
                messageTitle = rm.GetString("HRSFX016000_011", _culInfo);
                return false;
            }
            return true;
        }

        #region  Decide
        private void BtnDecide_Click(object sender, EventArgs e)
        {
            if (checkCondition())
            {
                // Setting DialogResult closes the modal dialog. Enter also reaches this handler
                // because btnDecide is the AcceptButton.
                DialogResult = DialogResult.OK;
                return;
            }
            //Has error
            CommonUtility.ShowMessage(messageTitle, null, message, null);
        }

        #endregion
        private void Panel1_Paint(object sender, PaintEventArgs e)
        {
            if (FixInfos.colorType == 2)
            {
                // Uses the same colorType 2 test as the constructor's darker background: a black
                // border in that case, light gray otherwise.
                ControlPaint.DrawBorder(e.Graphics, pnContent.ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
            }
            else
            {
                ControlPaint.DrawBorder(e.Graphics, pnContent.ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
            }
        }

        #region    Set up controls
        /* ************************************************************
        /  Function name:   setupControlsEN
        /  Function purpose: set controls text
        /  Parameter description: null
        /  Return value explanation: null
        * *********************************************************** */
        protected override void setupControlsEN()
        {
            btnDecide.EnableFocus = true;
            btnClose.EnableFocus = true;
            this.BackColor = ProjectColor.getColorPack().backGround;

            btnClose.Text = rm.GetString("HRSFX016000_013", _culInfo);
            btnDecide.Text = rm.GetString("HRSFX016000_010", _culInfo);
            ResourceManager commonRm = new System.Resources.ResourceManager(typeof(CMMSG));
            // The window title is one localized format string filled with a second string chosen
            // by colorType: 1, 2, or any other value.
            if (FixInfos.colorType == 1)
            {
                this.Text = string.Format(rm.GetString("HRSFX016000_015", _culInfo), commonRm.GetString("CF16009_013", _culInfo));
            }
            else if (FixInfos.colorType == 2)
            {
                this.Text = string.Format(rm.GetString("HRSFX016000_015", _culInfo), commonRm.GetString("CF16009_002", _culInfo));
            }
            else
            {
                this.Text = string.Format(rm.GetString("HRSFX016000_015", _culInfo), commonRm.GetString("CF16009_DEFAULT", _culInfo));
            }
            lblIntroMessage.Text = rm.GetString("HRSFX016000_021", _culInfo);
            lblIntroMessage.ForeColor = ProjectColor.getColorPack().backModalButton;
            SetFontType(this, ProjectColor.getColorPack().fontTypeThree);
        }
        private void SetFontType(Control _control, Font font)
        {
            // Recurses before assigning, so every nested control gets the font; the control passed
            // in, here the form itself, keeps its own font.
            foreach (Control child in _control.Controls)
            {
                SetFontType(child, font);
                child.Font = font;
            }
        }
        #endregion
        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose also carries DialogResult.Cancel from InitializeComponent and is the
            // CancelButton, so Escape ends the dialog the same way.
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Leaves every caption empty. setupControlsEN fills them in, so it must run after this
        /// method, as the constructor does.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDecide = new PCButton();
            this.btnClose = new PCButton();
            this.pnContent = new CustomPanel();
            this.txtAuthenKeyInput = new TextBox();
            this.lblIntroMessage = new Label();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDecide
            // 
            this.btnDecide.Anchor = AnchorStyles.Bottom;
            this.btnDecide.BackColor = Color.Transparent;
            this.btnDecide.Location = new Point(95, 71);
            this.btnDecide.Name = "btnDecide";
            this.btnDecide.ReadOnly = false;
            this.btnDecide.Size = new Size(84, 21);
            this.btnDecide.TabIndex = 4;
            this.btnDecide.Text = string.Empty;
            this.btnDecide.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(182, 71);
            this.btnClose.Name = "btnClose";
            this.btnClose.ReadOnly = false;
            this.btnClose.Size = new Size(83, 21);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = string.Empty;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnContent
            // 
            this.pnContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnContent.Controls.Add(this.txtAuthenKeyInput);
            this.pnContent.Controls.Add(this.lblIntroMessage);
            this.pnContent.EnableAutoScrollVertical = true;
            this.pnContent.Location = new Point(4, 5);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new Size(353, 62);
            this.pnContent.TabIndex = 3;
            // 
            // txtAuthenKeyInput
            // 
            this.txtAuthenKeyInput.Location = new Point(206, 26);
            this.txtAuthenKeyInput.Name = "txtAuthenKeyInput";
            this.txtAuthenKeyInput.Size = new Size(139, 22);
            this.txtAuthenKeyInput.TabIndex = 14;
            // 
            // lblIntroMessage
            // 
            this.lblIntroMessage.Location = new Point(7, 6);
            this.lblIntroMessage.Name = "lblIntroMessage";
            this.lblIntroMessage.Size = new Size(341, 52);
            this.lblIntroMessage.TabIndex = 10;
            this.lblIntroMessage.Text = string.Empty;
            // 
            // InputTwoFactorCode
            // 
            this.AcceptButton = this.btnDecide;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(361, 96);
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDecide);
            this.Name = "InputTwoFactorCode";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "InputTwoFactorCode";
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
