using System;
using System.ComponentModel;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Data.PasswordService;
using Penguin.Languages;

namespace Penguin.Forms
{
    /// <summary>
    /// First registration of the withdrawal PIN, shown after log-in when the server requires a PIN
    /// and none is registered yet. Registering goes on to the trading screen; closing ends the
    /// program.
    /// </summary>
    public class PinRegistration : Dialogs.MasterDialog
    {
        private IContainer components = null;
        private PCButton btnRegist;
        private PCButton btnClose;
        private Panel pnContent;
        private TextBox txtConfirm;
        private TextBox txtNewPIN;
        private Label lblNoticeRule;
        private Label lblNewPinConfirm;
        private Label lblNewPin;
        private Label lblMessage;
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX016000));
        private bool isAgency;
        private const string REGISTSECUREPASSWORD = "RegistSecurePassword";

        public PinRegistration(bool isAgency)
        {
            this.isAgency = isAgency;
            this.InitializeComponent();
            this.setupControlsEN();
            Program.runningForm = Program.MainForm.None;
        }

        protected override void setupControlsEN()
        {
            this.btnRegist.EnableFocus = true;
            this.btnClose.EnableFocus = true;
            this.BackColor = ThemeStore.GetInstance().BackColor;
            this.lblNoticeRule.Text = string.Format(this.rm.GetString(js.bta(53681), this._culInfo), Environment.NewLine);
            this.btnClose.Text = this.rm.GetString(js.bta(53641), this._culInfo);
            this.btnRegist.Text = this.rm.GetString("PinRegistration_Regist", this._culInfo);
            this.lblNewPin.Text = this.rm.GetString(js.bta(54853), this._culInfo);
            this.lblNewPinConfirm.Text = this.rm.GetString(js.bta(54860), this._culInfo);
            this.Text = this.rm.GetString("PinRegistration_Title", this._culInfo);
            this.lblNewPin.ForeColor = ThemeStore.GetInstance().TextColor;
            this.lblNewPinConfirm.ForeColor = ThemeStore.GetInstance().TextColor;
            this.lblNoticeRule.ForeColor = ThemeStore.GetInstance().TextColor;
        }

        /// <summary>
        /// The PIN is sent only after every local check passes; otherwise the first failed check's
        /// message is shown.
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            string message = this.CheckCondition();
            if (message != null)
            {
                this.lblMessage.Text = message;
                return;
            }
            RegistSecurePassword service = new RegistSecurePassword();
            service.SessionId = PDBase.Instance().SessionId;
            service.RegistSecureDto = new RegistSecurePasswordDto { securePasswordNew1 = this.txtNewPIN.Text.Trim() };
            PIXAPIResponse result = new PIXAPI().WebMethod(service.ToJson(true), WebAPI.HTTP_REQUEST + REGISTSECUREPASSWORD);
            if (result.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                this.lblMessage.Text = result.sMessage;
                return;
            }
            Program.runningForm = this.isAgency ? Program.MainForm.TradeAgency : Program.MainForm.Trade;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same rules as the PIN change: both boxes filled, four characters, the same twice.
        /// Returns the message of the first failed check, or null.
        /// </summary>
        private string CheckCondition()
        {
            if (this.txtNewPIN.Text == "")
            {
                return this.rm.GetString(js.bta(51460), this._culInfo);
            }
            if (this.txtConfirm.Text == "")
            {
                return this.rm.GetString(js.bta(52944), this._culInfo);
            }
            if (this.txtNewPIN.Text.Trim().Length < 4)
            {
                return this.rm.GetString(js.bta(52930), this._culInfo);
            }
            if (!this.txtNewPIN.Text.Trim().Equals(this.txtConfirm.Text.Trim()))
            {
                return this.rm.GetString(js.bta(52918), this._culInfo);
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnRegist = new PCButton();
            this.btnClose = new PCButton();
            this.pnContent = new Penguin.Controls.CustomControl.CustomPanel();
            this.txtConfirm = new TextBox();
            this.txtNewPIN = new TextBox();
            this.lblNoticeRule = new Label();
            this.lblNewPinConfirm = new Label();
            this.lblNewPin = new Label();
            this.lblMessage = new Label();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            this.btnRegist.Anchor = AnchorStyles.Bottom;
            this.btnRegist.BackColor = System.Drawing.Color.Transparent;
            this.btnRegist.Location = new System.Drawing.Point(87, 128);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(84, 21);
            this.btnRegist.TabIndex = 3;
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new EventHandler(this.btnRegist_Click);
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(174, 128);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 21);
            this.btnClose.TabIndex = 4;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnContent.Controls.Add(this.txtConfirm);
            this.pnContent.Controls.Add(this.txtNewPIN);
            this.pnContent.Controls.Add(this.lblNoticeRule);
            this.pnContent.Controls.Add(this.lblNewPinConfirm);
            this.pnContent.Controls.Add(this.lblNewPin);
            this.pnContent.Controls.Add(this.lblMessage);
            this.pnContent.Location = new System.Drawing.Point(4, 5);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(337, 119);
            this.pnContent.TabIndex = 0;
            this.txtNewPIN.Anchor = AnchorStyles.Right;
            this.txtNewPIN.Location = new System.Drawing.Point(142, 7);
            this.txtNewPIN.MaxLength = 4;
            this.txtNewPIN.Name = "txtNewPIN";
            this.txtNewPIN.PasswordChar = '*';
            this.txtNewPIN.Size = new System.Drawing.Size(175, 19);
            this.txtNewPIN.TabIndex = 1;
            this.txtConfirm.Anchor = AnchorStyles.Right;
            this.txtConfirm.Location = new System.Drawing.Point(142, 30);
            this.txtConfirm.MaxLength = 4;
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new System.Drawing.Size(175, 19);
            this.txtConfirm.TabIndex = 2;
            this.lblNewPin.AutoSize = true;
            this.lblNewPin.Location = new System.Drawing.Point(4, 10);
            this.lblNewPin.Name = "lblNewPin";
            this.lblNewPin.Size = new System.Drawing.Size(35, 12);
            this.lblNewPinConfirm.AutoSize = true;
            this.lblNewPinConfirm.Location = new System.Drawing.Point(4, 33);
            this.lblNewPinConfirm.Name = "lblNewPinConfirm";
            this.lblNewPinConfirm.Size = new System.Drawing.Size(35, 12);
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(4, 55);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(332, 27);
            this.lblNoticeRule.Anchor = AnchorStyles.Bottom;
            this.lblNoticeRule.Location = new System.Drawing.Point(4, 85);
            this.lblNoticeRule.Name = "lblNoticeRule";
            this.lblNoticeRule.Size = new System.Drawing.Size(332, 29);
            this.AcceptButton = this.btnRegist;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(345, 153);
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRegist);
            this.Name = "PinRegistration";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
