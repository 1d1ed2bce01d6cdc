using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Data.PasswordService;
using Penguin.Dialogs;

namespace Penguin.Forms
{
    /// <summary>
    /// Dialog for changing the login password. The new password is checked locally (filled in,
    /// half-width letters and digits only, the same twice, and different from the current one when
    /// the server asked for the change), and only the current and new password are sent.
    /// </summary>
    public class HRSFX016000 : MasterDialog
    {
        private const string PASSWORDCHANGESERVICE = "PasswordChangeService";

        private IContainer components = null;
        private PCButton btnChange;
        private PCButton btnClose;
        private Panel pnContent;
        private TextBox txtConfirm;
        private TextBox txtNewPassword;
        private TextBox txtOldPassword;
        private Label lblNoticeRule;
        private Label lblNewPasswordConfirm;
        private Label lblNewPassword;
        private Label lblCurrentPassword;
        private string message = "";
        private string messageTitle = "";
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX016000));

        /// <summary>
        /// Set when the server asked for a new password at log-in: the new one must then differ
        /// from the current one.
        /// </summary>
        private bool mustDifferFromCurrent;

        public HRSFX016000()
        {
            this.InitializeComponent();
            this.setupControlsEN();
            this.pnContent.Paint += new PaintEventHandler(this.Panel1_Paint);
        }

        /// <summary>
        /// The change was asked for at log-in: the new password must differ from the current one.
        /// </summary>
        public void SetNewPasswordRuleWhenOKChangeRequest()
        {
            this.mustDifferFromCurrent = true;
        }

        private void Panel1_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawPanelBorder(sender, e);
        }

        protected override void setupControlsEN()
        {
            this.btnChange.EnableFocus = true;
            this.btnClose.EnableFocus = true;
            this.BackColor = ThemeStore.GetInstance().BackColor;
            this.lblNoticeRule.Text = string.Format(this.rm.GetString("PasswordChange_Rule", this._culInfo), Environment.NewLine);
            this.btnClose.Text = this.rm.GetString("PasswordChange_Close", this._culInfo);
            this.btnChange.Text = this.rm.GetString("PasswordChange_Change", this._culInfo);
            this.lblCurrentPassword.Text = this.rm.GetString("PasswordChange_Current", this._culInfo);
            this.lblNewPassword.Text = this.rm.GetString("PasswordChange_New", this._culInfo);
            this.lblNewPasswordConfirm.Text = this.rm.GetString("PasswordChange_Confirm", this._culInfo);
            this.Text = this.rm.GetString("PasswordChange_Title", this._culInfo);
            this.lblCurrentPassword.ForeColor = ThemeStore.GetInstance().TextColor;
            this.lblNewPassword.ForeColor = ThemeStore.GetInstance().TextColor;
            this.lblNewPasswordConfirm.ForeColor = ThemeStore.GetInstance().TextColor;
            this.lblNoticeRule.ForeColor = ThemeStore.GetInstance().TextColor;
            foreach (Control control in this.pnContent.Controls)
            {
                control.Font = ThemeStore.GetInstance().BaseFont;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The request is sent only after every local check passes; otherwise the message of the
        /// first failed check is shown.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (this.checkCondition())
            {
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(this.RunLD);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompletedLd);
                bw.RunWorkerAsync();
            }
            else
            {
                CommonUtility.ShowMessage(this.messageTitle, null, this.message, this);
            }
        }

        /// <summary>
        /// Runs on the worker thread; the reply goes to CompletedLd through e.Result.
        /// </summary>
        private void RunLD(object sender, DoWorkEventArgs e)
        {
            PasswordChangeService service = new PasswordChangeService();
            service.SessionId = PDBase.Instance().SessionId;
            service.PasswordChangeDto = new PasswordChangeDto
            {
                loginPasswordOld = this.txtOldPassword.Text,
                loginPasswordNew1 = this.txtNewPassword.Text
            };
            e.Result = new PIXAPI().WebMethod(service.ToJson(true), WebAPI.HTTP_REQUEST + PASSWORDCHANGESERVICE);
        }

        /// <summary>
        /// Success closes the dialog after its message; a refused change shows the server's
        /// message and leaves the dialog open for another try.
        /// </summary>
        private void CompletedLd(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            PIXAPIResponse result = e.Result as PIXAPIResponse;
            if (result.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                CommonUtility.ShowMessage(this.rm.GetString("PasswordChange_DoneTitle", this._culInfo), null, this.rm.GetString("PasswordChange_Done", this._culInfo), this);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                CommonUtility.ShowMessage(this.rm.GetString("PasswordChange_ErrTitle", this._culInfo), null, result.sMessage, this);
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which sets message and messageTitle.
        /// </summary>
        private bool checkCondition()
        {
            this.messageTitle = this.rm.GetString("PasswordChange_ErrTitle", this._culInfo);
            string key = null;
            if (this.txtOldPassword.Text == "")
            {
                key = "PasswordChange_ErrCurrentEmpty";
            }
            else if (this.txtNewPassword.Text == "")
            {
                key = "PasswordChange_ErrNewEmpty";
            }
            else if (this.txtConfirm.Text == "")
            {
                key = "PasswordChange_ErrConfirmEmpty";
            }
            else if (!Regex.IsMatch(this.txtNewPassword.Text, "^[0-9A-Za-z]+$"))
            {
                key = "PasswordChange_ErrFormat";
            }
            else if (!this.txtNewPassword.Text.Equals(this.txtConfirm.Text))
            {
                key = "PasswordChange_ErrMismatch";
            }
            else if (this.mustDifferFromCurrent && this.txtNewPassword.Text.Equals(this.txtOldPassword.Text))
            {
                key = "PasswordChange_ErrSame";
            }
            if (key == null)
            {
                return true;
            }
            this.message = this.rm.GetString(key, this._culInfo);
            return false;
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
            this.btnChange = new PCButton();
            this.btnClose = new PCButton();
            this.pnContent = new Penguin.Controls.CustomControl.CustomPanel();
            this.txtConfirm = new TextBox();
            this.txtNewPassword = new TextBox();
            this.txtOldPassword = new TextBox();
            this.lblNoticeRule = new Label();
            this.lblNewPasswordConfirm = new Label();
            this.lblNewPassword = new Label();
            this.lblCurrentPassword = new Label();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnChange
            // 
            this.btnChange.Anchor = AnchorStyles.Bottom;
            this.btnChange.BackColor = System.Drawing.Color.Transparent;
            this.btnChange.Location = new System.Drawing.Point(87, 128);
            this.btnChange.Name = "btnChange";
            this.btnChange.ReadOnly = false;
            this.btnChange.Size = new System.Drawing.Size(84, 21);
            this.btnChange.TabIndex = 4;
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(174, 128);
            this.btnClose.Name = "btnClose";
            this.btnClose.ReadOnly = false;
            this.btnClose.Size = new System.Drawing.Size(83, 21);
            this.btnClose.TabIndex = 5;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // pnContent
            // 
            this.pnContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnContent.Controls.Add(this.txtConfirm);
            this.pnContent.Controls.Add(this.txtNewPassword);
            this.pnContent.Controls.Add(this.txtOldPassword);
            this.pnContent.Controls.Add(this.lblNoticeRule);
            this.pnContent.Controls.Add(this.lblNewPasswordConfirm);
            this.pnContent.Controls.Add(this.lblNewPassword);
            this.pnContent.Controls.Add(this.lblCurrentPassword);
            this.pnContent.Location = new System.Drawing.Point(4, 5);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(337, 119);
            this.pnContent.TabIndex = 3;
            // 
            // txtConfirm
            // 
            this.txtConfirm.Anchor = AnchorStyles.Right;
            this.txtConfirm.Location = new System.Drawing.Point(142, 54);
            this.txtConfirm.MaxLength = 20;
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new System.Drawing.Size(175, 19);
            this.txtConfirm.TabIndex = 3;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Anchor = AnchorStyles.Right;
            this.txtNewPassword.Location = new System.Drawing.Point(142, 30);
            this.txtNewPassword.MaxLength = 20;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(175, 19);
            this.txtNewPassword.TabIndex = 2;
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Anchor = AnchorStyles.Right;
            this.txtOldPassword.Location = new System.Drawing.Point(142, 7);
            this.txtOldPassword.MaxLength = 20;
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.Size = new System.Drawing.Size(175, 19);
            this.txtOldPassword.TabIndex = 1;
            // 
            // lblNoticeRule
            // 
            this.lblNoticeRule.Anchor = AnchorStyles.Bottom;
            this.lblNoticeRule.Location = new System.Drawing.Point(4, 85);
            this.lblNoticeRule.Name = "lblNoticeRule";
            this.lblNoticeRule.Size = new System.Drawing.Size(332, 29);
            this.lblNoticeRule.TabIndex = 11;
            // 
            // lblNewPasswordConfirm
            // 
            this.lblNewPasswordConfirm.AutoSize = true;
            this.lblNewPasswordConfirm.Location = new System.Drawing.Point(4, 57);
            this.lblNewPasswordConfirm.Name = "lblNewPasswordConfirm";
            this.lblNewPasswordConfirm.TabIndex = 10;
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Location = new System.Drawing.Point(4, 33);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.TabIndex = 9;
            // 
            // lblCurrentPassword
            // 
            this.lblCurrentPassword.AutoSize = true;
            this.lblCurrentPassword.Location = new System.Drawing.Point(4, 10);
            this.lblCurrentPassword.Name = "lblCurrentPassword";
            this.lblCurrentPassword.TabIndex = 8;
            // 
            // HRSFX016000
            // 
            this.AcceptButton = this.btnChange;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(345, 153);
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnChange);
            this.Name = "HRSFX016000";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
