/*
 * Shows a login form that fills its fields from saved data, checks what the user types, builds a
 * login request in the static Login field and then closes. The parameterless constructor reads the
 * "login" file from the app data folder, which CreateLoginFile writes as one AES-encrypted line
 * for the user ID and one for the password. The StringCollection constructor runs that constructor
 * first, then overrides the message, ID and password. Login and Message are static, so other code
 * can read them after the form closes, and UserID and PassWord read through Login.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Core.Security;
using Penguin.Core.HTTP;
using Penguin.Data;

namespace Penguin.Forms
{
    /// <summary>
    /// ログイン画面
    /// </summary>
    public class HRSFX001000 : MasterForm
    {
        #region Public Members
        /// <summary>
        /// 送信するログイン情報。ログインボタン、または自動ログイン(Program)が設定する。
        /// </summary>
        public static Penguin.Data.Login Login;

        /// <summary>
        /// 前回のログインで失敗した時のメッセージ(HRSFX001001が設定する)
        /// </summary>
        public static string Message;
        #endregion

        #region Private Members
        /// <summary>
        /// Keys looked up in rm with _culInfo; LOGINFILE is the file name placed under the app data
        /// folder.
        /// </summary>
        private const string FORMTITLE = "FormTitle";
        private const string USERID = "UserID";
        private const string PASSWORD = "Password";
        private const string LOGIN = "Login";
        private const string CLOSE = "Button_Close";
        private const string ERROR_USERID = "ErrorUserID";
        private const string ERROR_PASSWORD = "ErrorPassword";
        private const string LOGINFILE = "login";

        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX001000));

        private IContainer components;
        private CustomPanel panel1;
        private Label lblUserId;
        private TextBox txtUserId;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblMessage;
        private PCButton btnLogin;
        private PCButton btnClose;
        private PictureBox pictureBox1;
        #endregion

        #region Constructor
        public HRSFX001000()
        {
            // InitializeComponent must come first, because setupControlsEN sets properties on the
            // controls it creates.
            InitializeComponent();
            this.setupControlsEN();
            // Set to None here, so closing with the Close button or Escape leaves None, while a
            // successful login changes it to Progress.
            Program.runningForm = Program.MainForm.None;

            // 前回保存したログイン情報を表示する
            string[] saved = ReadLoginFile();
            // ReadLoginFile returns null for a missing or unreadable file, and the text boxes then
            // stay empty.
            if (saved != null)
            {
                this.txtUserId.Text = saved[0];
                this.txtPassword.Text = saved[1];
            }
        }

        /// <summary>
        /// ログイン失敗後の起動(mess ファイル): 1行目がメッセージ、2行目がユーザID、3行目が暗号化したパスワード
        /// </summary>
        public HRSFX001000(StringCollection sc)
            : this()
        {
            // Each index is checked against Count, so a short collection fills only what it has.
            // For example, with Count 2 the message and ID are set and the password from the saved
            // file is kept.
            if (sc.Count > 0 && !string.IsNullOrEmpty(sc[0]))
            {
                this.lblMessage.Text = sc[0];
            }
            // Only null is skipped here, so an empty second line still clears an ID loaded from
            // the saved file.
            if (sc.Count > 1 && sc[1] != null)
            {
                this.txtUserId.Text = sc[1];
            }
            if (sc.Count > 2 && !string.IsNullOrEmpty(sc[2]))
            {
                this.txtPassword.Text = AesHelper.Decrypt(sc[2]);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// ログイン中のユーザID
        /// </summary>
        public static string UserID
        {
            get { return Login == null ? null : Login.LoginInfoDto.UserId; }
        }

        /// <summary>
        /// ログイン中のパスワード
        /// </summary>
        public static string PassWord
        {
            get { return Login == null ? null : Login.LoginInfoDto.Password; }
        }
        #endregion

        #region Login file
        /// <summary>
        /// 次回のログイン画面に表示するユーザIDとパスワードを暗号化して保存する
        /// </summary>
        public static void CreateLoginFile(string userId, string password)
        {
            // A null ID writes nothing and leaves any earlier file in place, while a null password
            // is saved as an encrypted empty string.
            if (userId == null)
            {
                return;
            }
            string folder = CommonUtility.GetAppDataPath();
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // StreamWriter replaces an existing file, so only the latest ID and password are kept.
            using (TextWriter tw = new StreamWriter(Path.Combine(folder, LOGINFILE)))
            {
                tw.WriteLine(AesHelper.Encrypt(userId));
                tw.WriteLine(AesHelper.Encrypt(password ?? ""));
            }
        }

        /// <summary>
        /// 保存されているユーザIDとパスワード。読めなければnull
        /// </summary>
        private static string[] ReadLoginFile()
        {
            try
            {
                string path = Path.Combine(CommonUtility.GetAppDataPath(), LOGINFILE);
                if (!File.Exists(path))
                {
                    return null;
                }
                // A file with fewer than two lines, or a line that fails to decrypt, throws, and
                // the catch turns that into null.
                string[] lines = File.ReadAllLines(path);
                return new string[] { AesHelper.Decrypt(lines[0]), AesHelper.Decrypt(lines[1]) };
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// 入力をチェックしてログイン情報を作り、起動中画面(HRSFX001001)へ進む
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The ID is trimmed but the password is not, so an ID of only spaces fails the first
            // check while a password of spaces passes. The ID is checked before the password, so
            // only one message shows at a time.
            string userId = this.txtUserId.Text.Trim();
            string password = this.txtPassword.Text;
            if (userId == string.Empty)
            {
                this.lblMessage.Text = rm.GetString(ERROR_USERID, _culInfo);
                this.txtUserId.Focus();
                return;
            }
            if (password == string.Empty)
            {
                this.lblMessage.Text = rm.GetString(ERROR_PASSWORD, _culInfo);
                this.txtPassword.Focus();
                return;
            }

            Penguin.Data.Login login = new Penguin.Data.Login();
            login.LoginInfoDto = new LoginInfo() { UserId = userId, Password = password };
            login.ApiKey = WebAPI.ApiKey;
            login.Channel = HRSFX001001_Resource.CHANNEL;
            login.CompanyId = HRSFX001001_Resource.COMPANY_ID;
            login.Locale = HRSFX001001_Resource.LOCALE;
            login.CheckAppliVer = HRSFX001001.CreateCheckAppVersion();
            // For example, with CheckAppliVer "1.0" the result is "1.0", then PLUS, then the OS
            // version string.
            login.AppliVer = login.CheckAppliVer + HRSFX001001_Resource.PLUS + System.Environment.OSVersion.ToString();
            login.ReLoginFlag = "0";
            // The request is stored in the static field before closing, since the form's own
            // fields are gone once it is disposed.
            HRSFX001000.Login = login;
            HRSFX001000.Message = null;

            // Must be set before Close so that code reading runningForm after the form closes sees
            // Progress.
            Program.runningForm = Program.MainForm.Progress;
            this.Close();
        }

        /// <summary>
        /// btnClose is also the CancelButton, so pressing Escape closes the form the same way.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region override
        /// <summary>
        /// コントロールに言語を設定する(初期設定)
        /// </summary>
        protected override void setupControlsEN()
        {
            pictureBox1.Image = Penguin.Properties.Resources.screen1_icon;
            this.BackgroundImage = Penguin.Properties.Resources.screen1_bg;
            // Each text comes from rm for the current _culInfo, and a missing key leaves the text
            // null.
            this.Text = rm.GetString(FORMTITLE, _culInfo);
            this.lblUserId.Text = rm.GetString(USERID, _culInfo);
            this.lblPassword.Text = rm.GetString(PASSWORD, _culInfo);
            this.btnLogin.Text = rm.GetString(LOGIN, _culInfo);
            this.btnClose.Text = rm.GetString(CLOSE, _culInfo);
            this.btnLogin.EnableFocus = true;
            this.btnClose.EnableFocus = true;
            this.lblUserId.ForeColor = AppInfo.FontColor;
            this.lblPassword.ForeColor = AppInfo.FontColor;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposes the components container when disposing is true.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btnLogin is the AcceptButton, so Enter runs the login check, and both
        /// text boxes accept at most 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new CustomPanel();
            this.lblUserId = new Label();
            this.txtUserId = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.lblMessage = new Label();
            this.btnLogin = new PCButton();
            this.btnClose = new PCButton();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.lblUserId);
            this.panel1.Controls.Add(this.txtUserId);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new Point(230, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(480, 193);
            this.panel1.TabIndex = 0;
            //
            // lblUserId
            //
            this.lblUserId.AutoSize = true;
            this.lblUserId.Location = new Point(59, 42);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new Size(0, 12);
            this.lblUserId.TabIndex = 0;
            //
            // txtUserId
            //
            this.txtUserId.Location = new Point(170, 39);
            this.txtUserId.MaxLength = 20;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new Size(229, 19);
            this.txtUserId.TabIndex = 1;
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(59, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(0, 12);
            this.lblPassword.TabIndex = 2;
            //
            // txtPassword
            //
            this.txtPassword.Location = new Point(170, 72);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(229, 19);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            //
            // lblMessage
            //
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(59, 102);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(340, 36);
            this.lblMessage.TabIndex = 4;
            //
            // btnLogin
            //
            this.btnLogin.BackColor = Color.Transparent;
            this.btnLogin.Location = new Point(229, 146);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(84, 23);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            //
            // btnClose
            //
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(316, 146);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(83, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // pictureBox1
            //
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Margin = new Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(222, 236);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            //
            // HRSFX001000
            //
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(728, 236);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "HRSFX001000";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
