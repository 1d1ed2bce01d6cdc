/*
 * Shows the registration dialog for an authenticator app. It has a QR image built locally from the
 * passed key URI, the secret key in a read-only box with a copy button, and a box for the code the
 * app produces. Typing in that box is filtered through CheckUtil.checkKeyNumber, and oldText holds
 * the last accepted value. Pressing decide with a non-empty code starts a BackgroundWorker that
 * posts the code and the session id to the verification endpoint. Its completion handler runs back
 * on the UI thread and reads the response code. It either confirms and closes with OK, or shows an
 * error and keeps the dialog open for another try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using System.Resources;
using Penguin.Languages;
using Penguin.Core.HTTP;
using Penguin.AppCode;
using Penguin.Data.MultiFactorAuthenticationService;
using Penguin.Data;
using ProjectColor = Penguin.AppCode.ThemeManager;
using HTTP = Penguin.Core.HTTP.PIXAPI;

namespace Penguin.Forms
{
    public class TwoFactorQRCodeAuthen : Dialogs.MasterDialog
    {
        private System.ComponentModel.IContainer components;
        private PCButton btnDecide;
        private PCButton btnClose;
        private Label lblRegistrationTitle;
        private Label lblIntroMessage;
        private Label lblPinCode;
        private CustomPanel pnContent;
        private TextBox txtSecretKey;
        private Label lblSecretKey;
        private PictureBox picQRCode;
        private MDIButton picCopyButton;
        private TextBox txtAuthenKeyInput;

        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX016000));
        /// <summary>
        /// message and messageTitle are written by checkCondition only when its check fails and are
        /// shown by BtnDecide_Click.
        /// </summary>
        private string message = "";
        private string messageTitle = "";
        /// <summary>
        /// Last input accepted by TxtAuthenKeyInput_TextChanged, restored when checkKeyNumber
        /// rejects an edit.
        /// </summary>
        private string oldText = string.Empty;
        /// <summary>
        /// qrCode is the key URI to show as a QR code and may be null or empty, in which case no
        /// image is shown.
        /// </summary>
        public TwoFactorQRCodeAuthen(string qrCode, string secretKey)
        {
            InitializeComponent();
            setupControlsEN();
            pnContent.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel1_Paint);
            this.btnDecide.Click += new System.EventHandler(this.BtnDecide_Click);

            // StretchImage scales the generated bitmap into the fixed 130 by 130 box. The bitmap's
            // pixel size depends on how many modules the QR code has.
            this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
            LoadData(qrCode, secretKey);

            this.txtAuthenKeyInput.TextChanged += new System.EventHandler(this.TxtAuthenKeyInput_TextChanged);
            this.picCopyButton.Click += new System.EventHandler(PicCopyButton_Click);
            // A ReadOnly TextBox is painted with the system control color by default; setting it
            // to white makes the secret key box match an editable one.
            this.txtSecretKey.BackColor = Color.White;
            this.txtAuthenKeyInput.Focus();
        }

        private void PicCopyButton_Click(object sender, EventArgs e)
        {
            // Puts the trimmed secret key on the clipboard, replacing its previous contents.
            Clipboard.SetText(this.txtSecretKey.Text.Trim());
        }

        #region load data
        /// <summary>
        /// qrCode is the key URI of the authenticator app (otpauth://...); the picture is its QR
        /// code, drawn with QRCoder.
        /// </summary>
        private void LoadData(string qrCode, string secretKey)
        {
            // The secret key is shown even when qrCode is null or empty and no image is produced.
            this.txtSecretKey.Text = secretKey;

            if (!string.IsNullOrEmpty(qrCode))
            {
                // Error correction level Q lets a reader recover the code with roughly a quarter
                // of it damaged. GetGraphic(4) draws 4 pixels per module before the PictureBox
                // scales the result.
                byte[] png = new QRCoder.PngByteQRCode(new QRCoder.QRCodeGenerator().CreateQrCode(qrCode, QRCoder.QRCodeGenerator.ECCLevel.Q)).GetGraphic(4);
                // GDI+ keeps reading from the stream a Bitmap was created from, so this stream has
                // to stay open for as long as the image is in use.
                picQRCode.Image = new Bitmap(new System.IO.MemoryStream(png));
            }
        }

        private void ActiveControls(bool _active)
        {
            this.txtSecretKey.Enabled = _active;
            this.btnClose.Enabled = _active;
            this.btnDecide.Enabled = _active;
        }

        private void TxtAuthenKeyInput_TextChanged(object sender, EventArgs e)
        {
            string text = ((TextBox)sender).Text;
            if (!text.Equals(string.Empty))
            {
                // A non-empty result from checkKeyNumber replaces the typed text; an empty one
                // rejects the edit. Assigning Text can raise TextChanged again, and that call runs
                // with the new text.
                string result = CheckUtil.checkKeyNumber(text);
                if (result.Length > 0)
                {
                    ((TextBox)sender).Text = result;
                    // Stores the accepted value and puts the caret back at the end, because
                    // assigning Text resets the caret to the start.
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
                // Clearing the box clears the stored value too, so a later rejected edit restores
                // an empty box.
                this.oldText = string.Empty;
            }
        }

        private bool checkCondition()
        {
            // Only emptiness is tested here. On failure it fills the message fields for
            // BtnDecide_Click to show, with this dialog as the owner.
            if (txtAuthenKeyInput.Text == "")
            {
                message = rm.GetString("HRSFX016000_007", _culInfo);
                messageTitle = rm.GetString("HRSFX016000_004", _culInfo);
                return false;
            }
            return true;
        }
        #endregion

        #region  Verify authentication code
        private void BtnDecide_Click(object sender, EventArgs e)
        {
            if (checkCondition())
            {
                // A new worker per click keeps the HTTP call off the UI thread. Because it is
                // started from the UI thread, its completed handler runs back on that thread.
                BackgroundWorker bgw = new BackgroundWorker();

                bgw.DoWork += new DoWorkEventHandler(bgwVerifyAuthen_DoWork);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                        bgwVerifyAuthen_CompletedLd);

                bgw.RunWorkerAsync();
            }
            else
            {
                //Has error
                CommonUtility.ShowMessage(messageTitle, null, message, this);
            }
        }

        private void bgwVerifyAuthen_DoWork(object sender, DoWorkEventArgs e)
        {
            string subURL = FxConfigurationUtil.rootURL0 + "api/MultiFactorAuthentication/VerifyAuthenticationCode/";
            HTTP http = new HTTP();

            MFAVerifyAuthenticationCode mfaVerifyAuthenticationCode = new MFAVerifyAuthenticationCode();
            mfaVerifyAuthenticationCode.SessionId = PDBase.Instance().SessionId;
            // The code goes out as typed, without trimming, and is labeled with the type
            // TIMER_BASED. The response is passed on unparsed, and every decision about it is made
            // in bgwVerifyAuthen_CompletedLd.
            mfaVerifyAuthenticationCode.MfaSettingForVerifyDto = new MFASettingForVerifyDto
            {
                authenticationCode = this.txtAuthenKeyInput.Text,
                authenticationCodeType = "TIMER_BASED"
            };

            Penguin.Core.HTTP.PIXAPIResponse httpResult = http.WebMethod(mfaVerifyAuthenticationCode.ToJson(true), subURL);
            e.Result = httpResult;
        }

        private void bgwVerifyAuthen_CompletedLd(object sender, RunWorkerCompletedEventArgs e)
        {
            // The dialog can be closed with Cancel or Escape while the request is still running.
            // Returning here keeps a disposed form from being given messages or a DialogResult.
            if (this.IsDisposed)
            {
                return;
            }

            Penguin.Core.HTTP.PIXAPIResponse httpResult = e.Result as Penguin.Core.HTTP.PIXAPIResponse;
            // Only RFS2001 is treated as success: a confirmation is shown with this dialog as
            // owner, and then DialogResult OK closes it.
            if (httpResult.sCode == "RFS2001")
            {
                CommonUtility.ShowMessage(rm.GetString("HRSFX016000_011", _culInfo), null, rm.GetString("HRSFX016000_027", _culInfo), this);

                DialogResult = DialogResult.OK;
                return;
            }
            else if (httpResult.sCode == "AFI5007")
            {
                // The whole response object is passed to CommonUtility.ShowResponseError for this
                // code.
                CommonUtility.ShowResponseError(_culInfo, httpResult, this);
                return;
            }
            else
            {
                // For any other code, the server's own sMessage is shown under a localized title.
                // The dialog stays open in both error branches, so the user can type the code
                // again.
                CommonUtility.ShowMessage(rm.GetString("HRSFX016000_005", _culInfo), null, httpResult.sMessage, this);
                return;
            }
        }
        #endregion

        private void Panel1_Paint(object sender, PaintEventArgs e)
        {
            // Border drawing is delegated to FormHelper, with the panel passed as sender.
            FormHelper.DrawPanelBorder(sender, e);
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

            btnClose.Text = rm.GetString("HRSFX016000_022", _culInfo);
            btnDecide.Text = rm.GetString("HRSFX016000_023", _culInfo);
            this.Text = rm.GetString("HRSFX016000_001", _culInfo);
            lblRegistrationTitle.Text = rm.GetString("HRSFX016000_002", _culInfo);
            lblIntroMessage.Text = rm.GetString("HRSFX016000_003", _culInfo);
            lblSecretKey.Text = rm.GetString("HRSFX016000_017", _culInfo);
            lblPinCode.Text = rm.GetString("HRSFX016000_018", _culInfo);
            lblRegistrationTitle.ForeColor = ProjectColor.getColorPack().backModalButton;
            lblIntroMessage.ForeColor = ProjectColor.getColorPack().backModalButton;
            lblSecretKey.ForeColor = ProjectColor.getColorPack().backModalButton;
            lblPinCode.ForeColor = ProjectColor.getColorPack().backModalButton;
            SetFontType(this, ProjectColor.getColorPack().fontTypeThree);
            // When _theme is 0 the blue copy icons are used; any other value selects the white
            // ones. Each set has a separate image for the pressed state.
            if (_theme == 0)
            {
                picCopyButton.ImageNormal = Penguin.Properties.Resources.copy_screenshot_blue;
                picCopyButton.ImageClick = Penguin.Properties.Resources.copy_screenshot_click_blue;
            }
            else
            {
                picCopyButton.ImageNormal = Penguin.Properties.Resources.copy_screenshot_white;
                picCopyButton.ImageClick = Penguin.Properties.Resources.copy_screenshot_click_white;
            }
        }
        private void SetFontType(Control _control, Font font)
        {
            // Recurses before assigning, so every nested control gets the font while the form
            // itself keeps its own.
            foreach (Control child in _control.Controls)
            {
                SetFontType(child, font);
                child.Font = font;
            }
        }
        #endregion
        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose also has DialogResult.Cancel set in InitializeComponent and is the
            // CancelButton, so Escape closes the dialog the same way.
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
        /// Captions are left empty for setupControlsEN to fill, and picQRCode has no image until
        /// LoadData runs, so the constructor calls both after this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDecide = new PCButton();
            this.btnClose = new PCButton();
            this.pnContent = new CustomPanel();
            this.txtSecretKey = new TextBox();
            this.lblRegistrationTitle = new Label();
            this.lblIntroMessage = new Label();
            this.lblSecretKey = new Label();
            this.lblPinCode = new Label();
            this.picQRCode = new PictureBox();
            this.picCopyButton = new MDIButton();
            this.txtAuthenKeyInput = new TextBox();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDecide
            // 
            this.btnDecide.Anchor = AnchorStyles.Bottom;
            this.btnDecide.BackColor = Color.Transparent;
            this.btnDecide.Location = new Point(120, 324);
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
            this.btnClose.Location = new Point(207, 324);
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
            this.pnContent.Controls.Add(this.picCopyButton);
            this.pnContent.Controls.Add(this.txtAuthenKeyInput);
            this.pnContent.Controls.Add(this.lblPinCode);
            this.pnContent.Controls.Add(this.picQRCode);
            this.pnContent.Controls.Add(this.lblSecretKey);
            this.pnContent.Controls.Add(this.txtSecretKey);
            this.pnContent.Controls.Add(this.lblRegistrationTitle);
            this.pnContent.Controls.Add(this.lblIntroMessage);
            this.pnContent.Location = new Point(4, 5);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new Size(403, 315);
            this.pnContent.TabIndex = 3;
            // 
            // txtSecretKey
            // 
            this.txtSecretKey.Location = new Point(132, 189);
            this.txtSecretKey.Name = "txtSecretKey";
            this.txtSecretKey.ReadOnly = true;
            this.txtSecretKey.Size = new Size(139, 22);
            this.txtSecretKey.TabIndex = 4;
            // 
            // lblRegistrationTitle
            // 
            this.lblRegistrationTitle.AutoSize = true;
            this.lblRegistrationTitle.Location = new Point(165, 4);
            this.lblRegistrationTitle.Name = "lblRegistrationTitle";
            this.lblRegistrationTitle.Size = new Size(44, 16);
            this.lblRegistrationTitle.TabIndex = 11;
            this.lblRegistrationTitle.Text = string.Empty;
            // 
            // lblIntroMessage
            // 
            this.lblIntroMessage.Location = new Point(7, 223);
            this.lblIntroMessage.Name = "lblIntroMessage";
            this.lblIntroMessage.Size = new Size(391, 52);
            this.lblIntroMessage.TabIndex = 10;
            this.lblIntroMessage.Text = string.Empty;
            // 
            // lblSecretKey
            // 
            this.lblSecretKey.AutoSize = true;
            this.lblSecretKey.Location = new Point(179, 165);
            this.lblSecretKey.Name = "lblSecretKey";
            this.lblSecretKey.Size = new Size(44, 16);
            this.lblSecretKey.TabIndex = 12;
            this.lblSecretKey.Text = string.Empty;
            // 
            // picQRCode
            // 
            this.picQRCode.Location = new Point(136, 23);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new Size(130, 130);
            this.picQRCode.TabIndex = 13;
            this.picQRCode.TabStop = false;
            // 
            // lblPinCode
            // 
            this.lblPinCode.AutoSize = true;
            this.lblPinCode.Location = new Point(200, 287);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new Size(44, 16);
            this.lblPinCode.TabIndex = 11;
            this.lblPinCode.Text = string.Empty;
            // 
            // txtAuthenKeyInput
            // 
            this.txtAuthenKeyInput.Location = new Point(256, 283);
            this.txtAuthenKeyInput.Name = "txtAuthenKeyInput";
            this.txtAuthenKeyInput.Size = new Size(139, 22);
            this.txtAuthenKeyInput.TabIndex = 14;
            // 
            // picCopyButton
            // 
            this.picCopyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picCopyButton.BackgroundImageLayout = ImageLayout.None;
            this.picCopyButton.Location = new Point(272, 187);
            this.picCopyButton.Name = "picCopyButton";
            this.picCopyButton.Padding = new Padding(1, 2, 3, 0);
            this.picCopyButton.Size = new Size(21, 21);
            this.picCopyButton.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picCopyButton.TabIndex = 5;
            this.picCopyButton.TabStop = false;
            // 
            // TwoFactorQRCodeAuthen
            // 
            this.AcceptButton = this.btnDecide;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(411, 349);
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDecide);
            this.Name = "TwoFactorQRCodeAuthen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TwoFactorQRCodeAuthen";
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
