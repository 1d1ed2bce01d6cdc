/*
 * Shows a modal confirmation for logging out or exiting. In it the user chooses whether settings
 * are kept and sets a check box that is stored as ConfirmCompletedDialog. The caller sets Title to
 * pick the Titles.EXIT or Titles.LOGOUT wording, shows the dialog, then reads Selection and
 * Option. setupControlsEN runs from the constructor and seeds the radio buttons from
 * DialogSettings.SaveSetting. button1_Click writes the choices back to DialogSettings, the
 * credential store and AppConfig before closing with OK. Cancel only clears Selection and saves
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.CustomControl;
using Penguin.Controls;
using Penguin.Dialogs;
using Penguin.Languages;
using Penguin.Data;
using Penguin.Controls.Components;

namespace Penguin.Forms
{
    public class HRSFX003000 : MasterDialog
    {
        /// <summary>
        /// True only after the confirm button ran its save path; it starts false and cancel sets it
        /// false again.
        /// </summary>
        private bool _selection;
        private const string TITLELOGOUT = "TitleLogout";
        private const string TITLEEXIT = "TitleExit";
        private const string LOGOUTMESSAGE = "LogoutMessage";
        private const string LOGOUT = "Logout";
        private const string CANCEL = "Button_Cancel";
        private const string SAVESETTING = "SaveSetting";
        private const string NOSAVESETTING = "NoSaveSetting";
        private const string EXITMESSAGE = "ExitMessage";
        private const string EXIT = "Exit";
        private const string EXITSAVESETTING = "ExitSaveSetting";
        private const string EXITNOSAVESETTING = "ExitNoSaveSetting";
        private const string SHOWDIALOG = "ShowDialog";

        private IContainer components;
        private PCButton button1;
        private PCButton button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkShowDialog;

        // Add resourcemanager 
        private ResourceManager rm = new ResourceManager((typeof(Penguin.Languages.HRSFX003000)));
        /// <summary>
        /// Shared string table, used here for the cancel caption; rm above holds this dialog's own
        /// wording.
        /// </summary>
        private ResourceManager rm1 = new ResourceManager(typeof(CMTXT));

        public HRSFX003000()
        {
            // Controls must exist before setupControlsEN touches them. The font pass runs last so
            // it reaches every control created by InitializeComponent.
            InitializeComponent();

            setupControlsEN();
            SetFontType(this, AppSetting.GetInstance().CultureSetting.CurrentFont);
        }

        public bool Selection
        {
            get { return _selection; }
        }

        /// <summary>
        /// Focus starts on the confirm button. The GotFocus hooks attached here work with the
        /// CheckedChanged handlers: whichever radio button becomes active turns tab stop back on
        /// for the other one.
        /// </summary>
        private void Screen3_Load(object sender, EventArgs e)
        {
            button1.Focus();

            //Even 3 - radioButton1 gotfocus
            radioButton1.GotFocus += radioButton1_GotFocus;

            radioButton2.GotFocus += radioButton2_GotFocus;
        }

        /// <summary>
        /// WinForms clears TabStop on the unchecked radio buttons of a group; restoring it on the
        /// sibling keeps both buttons reachable with Tab.
        /// </summary>
        private void radioButton2_GotFocus(object sender, EventArgs e)
        {
            radioButton1.TabStop = true;
        }

        private void radioButton1_GotFocus(object sender, EventArgs e)
        {
            radioButton2.TabStop = true;
        }

        /// <summary>
        /// Recurses depth-first so that nested children, such as those inside panel1, get the font
        /// too. The control passed in is not changed itself, only its descendants.
        /// </summary>
        private void SetFontType(Control _control, Font font)
        {
            List<Control> listControls = new List<Control>();

            foreach (Control control in _control.Controls)
            {
                SetFontType(control, font);
                control.Font = font;
            }
        }

        /// <summary>
        /// Seeds the radio pair from the persisted SaveSetting: true checks radioButton1 (keep) and
        /// false checks radioButton2. This overrides the designer default, where radioButton1 is
        /// checked.
        /// </summary>
        protected override void setupControlsEN()
        {
            this.BackColor = AppSetting.GetInstance().ColorSetting.PaleGray;

            button2.Text = rm1.GetString("PD73904", _culInfo);
            button1.EnableFocus = true;
            button2.EnableFocus = true;
            label1.ForeColor = AppSetting.GetInstance().ColorSetting.BlackishGray;
            radioButton1.ForeColor = AppSetting.GetInstance().ColorSetting.BlackishGray;
            radioButton2.ForeColor = radioButton1.ForeColor = AppSetting.GetInstance().ColorSetting.BlackishGray;
            chkShowDialog.ForeColor = radioButton1.ForeColor = AppSetting.GetInstance().ColorSetting.BlackishGray;

            if (DialogSettings.Instance().SaveSetting)
            {
                radioButton1.Checked = true;
                radioButton2.Checked = false;
            }
            else
            {
                radioButton1.Checked = false;
                radioButton2.Checked = true;
            }
        }

        /// <summary>
        /// Draws a solid border inset inside panel1. For the 277x128 client area the rectangle
        /// becomes 267x123 at (5,5), leaving 5 pixels on the left, top and right and none at the
        /// bottom.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Rectangle myRectangle = panel1.ClientRectangle;
            myRectangle.Height = myRectangle.Height - 5;
            myRectangle.Width = myRectangle.Width - 10;

            int X = myRectangle.Left + 5;
            int Y = myRectangle.Top + 5;
            myRectangle.Location = new Point(X, Y);

            ControlPaint.DrawBorder(e.Graphics, myRectangle,
                AppSetting.GetInstance().ColorSetting.LineGreen,
                ButtonBorderStyle.Solid);
            this.Invalidate();

        }

        /// <summary>
        /// Cancel path. The designer also sets CancelButton to button2, so Esc performs this click
        /// too.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            _selection = false;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The choices are written into the settings objects before anything is persisted. Choosing
        /// "don't save" also turns off AppConfig.DefaultLoading. ConfirmCompletedDialog is stored
        /// as the inverse of the check box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            _selection = true;
            if (radioButton2.Checked)
            {
                AppConfig.Instance.DefaultLoading = false;
                DialogSettings.Instance().SaveSetting = false;
            }
            if (radioButton1.Checked)
            {
                DialogSettings.Instance().SaveSetting = true;
            }

            if (chkShowDialog.Checked)
            {
                DialogSettings.Instance().ConfirmCompletedDialog = false;
            }
            else
            {
                DialogSettings.Instance().ConfirmCompletedDialog = true;
            }


            // The value returned by DialogSettings.Save() is stored on the credential before that
            // credential is saved, so these two lines must stay in this order. AppConfig is
            // written to file afterwards.
            PenguinApplicationSetting.Instance().Credential.QuitCtrl_Setting = DialogSettings.Instance().Save();
            PenguinApplicationSetting.Instance().Credential.SaveCredentialSetting();
            AppConfig.Instance.SaveToFile();
            this.DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// Returns 0 (SAVED) when radioButton1 is checked and otherwise 1 (DONTSAVE). It reads the
        /// live radio state, so it reflects whatever was chosen when the dialog closed.
        /// </summary>
        public int Option
        {
            get
            {
                return (radioButton1.Checked == true) ? (int)Options.SAVED : (int)Options.DONTSAVE;
            }
        }

        /// <summary>
        /// Write-only. A value other than the two enum values leaves the title, label, radio and
        /// confirm captions untouched, but the check box caption is set in every case.
        /// </summary>
        public int Title
        {
            set
            {
                if (value == (int)Titles.EXIT)
                {
                    this.Text = rm.GetString("PD20046", _culInfo);
                    label1.Text = rm.GetString("PD20119", _culInfo);
                    radioButton1.Text = rm.GetString("PD17599", _culInfo);
                    radioButton2.Text = rm.GetString("PD17567", _culInfo);
                    button1.Text = rm.GetString("PD17554", _culInfo);
                }
                if (value == (int)Titles.LOGOUT)
                {
                    this.Text = rm.GetString("PD33255", _culInfo);
                    label1.Text = rm.GetString("PD33476", _culInfo);
                    radioButton1.Text = rm.GetString("PD33469", _culInfo);
                    radioButton2.Text = rm.GetString("PD33443", _culInfo);
                    button1.Text = rm.GetString("PD33431", _culInfo);
                }
                chkShowDialog.Text = rm.GetString("PD33249", _culInfo);
            }
        }

        //Even 3 - radioButton1 Active
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            radioButton2.TabStop = true;
        }

        //Even 4 - radioButton2 Active
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            radioButton1.TabStop = true;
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
        /// Most captions set here are replaced at runtime by setupControlsEN and the Title setter.
        /// AcceptButton and CancelButton map Enter and Esc to the two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            button1 = new Controls.Components.PCButton();
            button2 = new Controls.Components.PCButton();
            panel1 = new Controls.CustomControl.CustomPanel();
            chkShowDialog = new Controls.CustomCheckbox();
            radioButton2 = new Controls.CustomRadiobutton();
            radioButton1 = new Controls.CustomRadiobutton();
            label1 = new Label();
            pictureBox1 = new PictureBox();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // button1
            // 
            button1.BackColor = Color.Transparent;
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(66, 132);
            button1.Name = "button1";
            button1.ReadOnly = false;
            button1.Size = new Size(75, 21);
            button1.TabIndex = 1;
            button1.Text = "確定";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // button2
            // 
            button2.BackColor = Color.Transparent;
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new Point(147, 132);
            button2.Name = "button2";
            button2.ReadOnly = false;
            button2.Size = new Size(75, 21);
            button2.TabIndex = 2;
            button2.Text = "キャンセル";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(chkShowDialog);
            panel1.Controls.Add(radioButton2);
            panel1.Controls.Add(radioButton1);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(pictureBox1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(277, 128);
            panel1.TabIndex = 3;
            panel1.Paint += new PaintEventHandler(panel1_Paint);
            // 
            // chkShowDialog
            // 
            chkShowDialog.AutoSize = true;
            chkShowDialog.Location = new Point(56, 106);
            chkShowDialog.Name = "chkShowDialog";
            chkShowDialog.Size = new Size(80, 16);
            chkShowDialog.TabIndex = 9;
            chkShowDialog.Text = "次回表示なし";
            chkShowDialog.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(61, 77);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(174, 16);
            radioButton2.TabIndex = 7;
            radioButton2.Text = "次回から保存しない";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Location = new Point(61, 57);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(148, 16);
            radioButton1.TabIndex = 6;
            radioButton1.TabStop = true;
            radioButton1.Text = "次回から保存する";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(58, 25);
            label1.Name = "label1";
            label1.Size = new Size(35, 12);
            label1.TabIndex = 5;
            label1.Text = "label1";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.icon_alert;
            pictureBox1.Location = new Point(18, 17);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(33, 32);
            pictureBox1.TabIndex = 8;
            pictureBox1.TabStop = false;
            // 
            // HRSFX003000
            // 
            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = button2;
            ClientSize = new Size(277, 157);
            Controls.Add(panel1);
            Controls.Add(button2);
            Controls.Add(button1);
            Name = "HRSFX003000";
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(Screen3_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Title compares its int value against these after casting: LOGOUT is 0 and EXIT is 1.
        /// </summary>
        public enum Titles
        {
            LOGOUT,
            EXIT
        }

        public enum Options
        {
            SAVED,
            DONTSAVE
        }
    }
}
