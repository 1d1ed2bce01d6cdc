using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Core.HTTP;
using Penguin.Data;

namespace Penguin.Forms
{
    /// <summary>
    /// 規約同意画面
    /// </summary>
    public class HRSFX001002 : MasterForm
    {
        #region Public Members
        /// <summary>
        /// 同意の期限前(deadlineFlag 2)なら、同意せずに進むことができる
        /// </summary>
        public static bool RegisterLater;
        #endregion

        #region Private Members
        private const string FORMTITLE = "AgreementTitle";
        private const string AGREE = "Button_Agree";
        private const string LATER = "Button_Later";
        private const string CLOSE = "Button_Close";
        private const string DEADLINE = "AgreementDeadline";
        private const string AGREEMENTSERVICE = "AgreementService";

        private bool isAgency;
        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX001000));

        private IContainer components;
        private CustomPanel panel1;
        private Label lblMessage;
        private LinkLabel lnkDocument;
        private Label lblResult;
        private PCButton btnAgree;
        private PCButton btnLater;
        private PCButton btnClose;
        private PictureBox pictureBox1;
        #endregion

        #region Constructor
        public HRSFX001002(bool isAgency)
        {
            this.isAgency = isAgency;
            InitializeComponent();
            this.setupControlsEN();
            Program.runningForm = Program.MainForm.None;

            Agreement agreement = Login.LoginInstance().AgreementDto;
            this.lblMessage.Text = agreement.CanAgreementMsg;
            if (!string.IsNullOrEmpty(agreement.DeadlineDate))
            {
                this.lblMessage.Text += Environment.NewLine + string.Format(rm.GetString(DEADLINE, _culInfo), agreement.DeadlineDate);
            }
            this.lnkDocument.Text = agreement.DocumentUrl;
            this.lnkDocument.Visible = !string.IsNullOrEmpty(agreement.DocumentUrl);
            this.btnLater.Visible = RegisterLater;
        }
        #endregion

        #region Event
        /// <summary>
        /// 同意を送信し、成功すれば次の画面へ進む
        /// </summary>
        private void btnAgree_Click(object sender, EventArgs e)
        {
            AgreementService agreementService = new AgreementService();
            agreementService.SessionId = PDBase.Instance().SessionId;
            agreementService.ConsentDocumentId = Login.LoginInstance().AgreementDto.ConsentDocumentId;
            PIXAPIResponse result = new PIXAPI().WebMethod(agreementService.ToJson(true), WebAPI.HTTP_REQUEST + AGREEMENTSERVICE);
            if (result.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                this.lblResult.Text = result.sMessage;
                return;
            }
            OpenNextForm();
        }

        private void btnLater_Click(object sender, EventArgs e)
        {
            OpenNextForm();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lnkDocument_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(this.lnkDocument.Text);
        }

        /// <summary>
        /// 暗証番号の登録が要るなら登録画面、要らなければ取引画面
        /// </summary>
        private void OpenNextForm()
        {
            if (CommonUtility.LoadPinSetting(int.Parse(Login.LoginInstance().PasswordInfoDto.requireWithdrawalPasswordSetting),
                int.Parse(Login.LoginInstance().PasswordInfoDto.withdrawalPasswordRegistStatus)))
            {
                Program.runningForm = isAgency ? Program.MainForm.PIN_Agency : Program.MainForm.PIN;
            }
            else
            {
                Program.runningForm = isAgency ? Program.MainForm.TradeAgency : Program.MainForm.Trade;
            }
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
            this.Text = rm.GetString(FORMTITLE, _culInfo);
            this.btnAgree.Text = rm.GetString(AGREE, _culInfo);
            this.btnLater.Text = rm.GetString(LATER, _culInfo);
            this.btnClose.Text = rm.GetString(CLOSE, _culInfo);
            this.btnAgree.EnableFocus = true;
            this.btnLater.EnableFocus = true;
            this.btnClose.EnableFocus = true;
            this.lblMessage.ForeColor = AppInfo.FontColor;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new CustomPanel();
            this.lblMessage = new Label();
            this.lnkDocument = new LinkLabel();
            this.lblResult = new Label();
            this.btnAgree = new PCButton();
            this.btnLater = new PCButton();
            this.btnClose = new PCButton();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Controls.Add(this.lnkDocument);
            this.panel1.Controls.Add(this.lblResult);
            this.panel1.Controls.Add(this.btnAgree);
            this.panel1.Controls.Add(this.btnLater);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new Point(230, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(480, 193);
            this.panel1.TabIndex = 0;
            //
            // lblMessage
            //
            this.lblMessage.Location = new Point(59, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(340, 60);
            this.lblMessage.TabIndex = 0;
            //
            // lnkDocument
            //
            this.lnkDocument.Location = new Point(59, 84);
            this.lnkDocument.Name = "lnkDocument";
            this.lnkDocument.Size = new Size(340, 15);
            this.lnkDocument.TabIndex = 1;
            this.lnkDocument.TabStop = true;
            this.lnkDocument.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkDocument_LinkClicked);
            //
            // lblResult
            //
            this.lblResult.ForeColor = Color.Red;
            this.lblResult.Location = new Point(59, 104);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(340, 36);
            this.lblResult.TabIndex = 2;
            //
            // btnAgree
            //
            this.btnAgree.BackColor = Color.Transparent;
            this.btnAgree.Location = new Point(142, 146);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new Size(84, 23);
            this.btnAgree.TabIndex = 3;
            this.btnAgree.UseVisualStyleBackColor = true;
            this.btnAgree.Click += new EventHandler(this.btnAgree_Click);
            //
            // btnLater
            //
            this.btnLater.BackColor = Color.Transparent;
            this.btnLater.Location = new Point(229, 146);
            this.btnLater.Name = "btnLater";
            this.btnLater.Size = new Size(84, 23);
            this.btnLater.TabIndex = 4;
            this.btnLater.UseVisualStyleBackColor = true;
            this.btnLater.Click += new EventHandler(this.btnLater_Click);
            //
            // btnClose
            //
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(316, 146);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(83, 23);
            this.btnClose.TabIndex = 5;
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
            // HRSFX001002
            //
            this.AcceptButton = this.btnAgree;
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
            this.Name = "HRSFX001002";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
