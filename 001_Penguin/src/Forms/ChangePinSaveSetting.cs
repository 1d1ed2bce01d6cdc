/*
 * A dialog that turns the login PIN requirement on or off, takes the PIN, and then writes the
 * choice to the shared login object and saves it. On load it copies the current setting from the
 * login singleton into the radio buttons and the text box. The enable radio switches the text box
 * on or off and recolors its notices. As the user types, symbols are filtered out, and oldText
 * holds the last accepted text to restore. The decide button runs checkCondition, then either
 * saves and closes with OK or shows the stored error.
 */
using PCButton = Penguin.Controls.Components.PCButton;
namespace Penguin.Forms {
    using System;
    using System.Text;
    using System.Windows.Forms;
    using System.Drawing;
    using Cytara.Controls;
    using Penguin.Controls.CustomControl;
    using Cytara;

    public class ChangePinSaveSetting : Penguin.Dialogs.MasterDialog {
        private System.ComponentModel.IContainer components = null;
        #region Variables
        private System.Windows.Forms.TextBox textBox_input;
        /// <summary>
        /// Every lookup through this manager passes _culInfo, so the strings follow the culture
        /// held by the base dialog.
        /// </summary>
        private System.Resources.ResourceManager resx = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX016000));
        /// <summary>
        /// Set only by checkCondition when validation fails, then shown by BtnDecide_Click; the
        /// values stay from the last failure.
        /// </summary>
        private string message = "";
        private string message_title = "";
        private PCButton btnDecide;
        private PCButton btnClose;
        private Label lblWarningMessage;
        private Label lblInputNotice;
        private Label lblHeader;
        private CustomPanel pnContent;
        private RadioButton radEnableSetting;
        private RadioButton radDisableSetting;
        /// <summary>
        /// The last text that survived filtering; it is restored when filtering would leave the box
        /// empty.
        /// </summary>
        private string oldText = string.Empty;
        #endregion Variables
        #region Functions
        public ChangePinSaveSetting() {
            this.InitializeComponent();
            this.setupControlsEN();
            // Wired after InitializeComponent, so the designer's initial Checked values do not
            // reach this handler; OnLoad sets the text box state directly instead.
            this.radEnableSetting.CheckedChanged += new EventHandler(this.RadEnableSetting_CheckedChanged);
            // Runs in addition to panel1_Paint, which InitializeComponent wires to the same panel.
            this.pnContent.Paint += new PaintEventHandler(this.Panel1_Paint);
            this.btnDecide.Click += new EventHandler(this.BtnDecide_Click);
            this.textBox_input.TextChanged += new EventHandler(this.TxtPinInput_TextChanged);
        }

        private void TxtPinInput_TextChanged(object sender, EventArgs e)
        {
            string _inputPin = ((TextBox)sender).Text;
            if (!_inputPin.Equals(string.Empty))
            {
                // If StripSymbol leaves any characters, they replace the text and the caret moves
                // to the end. If it leaves none, for example when every typed character is one it
                // removes, the box reverts to oldText. Assigning Text raises this handler again
                // with the new value.
                if (Penguin.AppCode.CommonUtility.StripSymbol(_inputPin).Length > 0)
                {
                    ((TextBox)sender).Text = Penguin.AppCode.CommonUtility.StripSymbol(_inputPin);
                    this.oldText = ((TextBox)sender).Text;
                    ((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length;
                }
                else
                {
                    ((TextBox)sender).Text = this.oldText;
                }
            } else
            {
                // Clearing the box also resets oldText, so a later input that strips to nothing
                // reverts to empty.
                this.oldText = string.Empty;
            }
        }

        private void RadEnableSetting_CheckedChanged(object sender, EventArgs e)
        {
            this.textBox_input.Enabled = this.radEnableSetting.Checked;

            // Not required: the notices are drawn in strong blue. Required: they are drawn in
            // black.
            if (!this.radEnableSetting.Checked){
                this.lblInputNotice.ForeColor = Penguin.AppCode.ThemeManager.Instance().drtStrongBlue;
                this.lblWarningMessage.ForeColor = Penguin.AppCode.ThemeManager.Instance().drtStrongBlue;
            }
            else
            {
                this.lblInputNotice.ForeColor = Penguin.AppCode.ThemeManager.Instance().drtBlack;
                this.lblWarningMessage.ForeColor = Penguin.AppCode.ThemeManager.Instance().drtBlack;
            }
        }

        private void BtnDecide_Click(object sender, EventArgs e)
        {
            if (this.checkCondition())
            {
                // The flag is stored first, and the branch below reads it back from the singleton.
                Data.Login.LoginInstance().IsEnablePin = this.radEnableSetting.Checked;

                if (Data.Login.LoginInstance().IsEnablePin)
                {
                    Data.Login.LoginInstance().Pin = this.textBox_input.Text.Trim();
                    // The trimmed text is stored, which matches the trimmed length that
                    // checkCondition checked.
                    Penguin.AppCode.CommonUtility.SavePinSetting(this.textBox_input.Text.Trim(), this.radEnableSetting.Checked);
                }
                else {
                    Data.Login.LoginInstance().Pin = "";
                    Penguin.AppCode.CommonUtility.SavePinSetting("", this.radEnableSetting.Checked);
                }

                Penguin.AppCode.CommonUtility.ShowMessage(resx.GetString("FXMSG00015", _culInfo), null, resx.GetString("FXINF00002", _culInfo), this);
                // Setting DialogResult closes the modal dialog after the confirmation.
                this.DialogResult = DialogResult.OK;
            }
            else {
                // message and message_title were filled by the checkCondition call that just
                // failed.
                Penguin.AppCode.CommonUtility.ShowMessage(this.message_title, null, this.message, this);
            }
        }

        private void Panel1_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawPanelBorder(sender, e);
        }

        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);
            // Setting the radios here raises RadEnableSetting_CheckedChanged, which recolors the
            // notices; the next line sets the text box state in any case.
            this.LoadDataSetting();
            this.textBox_input.Enabled = this.radEnableSetting.Checked;
        }

        private void LoadDataSetting() {
            this.radEnableSetting.Checked = Data.Login.LoginInstance().IsEnablePin;
            this.radDisableSetting.Checked = !Data.Login.LoginInstance().IsEnablePin;

            if (Data.Login.LoginInstance().IsEnablePin) {
                // Assigning the PIN raises TextChanged, which may change oldText; the line after
                // it then sets oldText to the stored PIN whether or not PINs are enabled.
                this.textBox_input.Text = Data.Login.LoginInstance().Pin;
            }

            this.oldText = Data.Login.LoginInstance().Pin;
        }
        protected override void setupControlsEN()
        {
            //ボタン
            this.btnDecide.EnableFocus = true;
            this.btnClose.EnableFocus = true;

            //前景色、背景色
            this.BackColor = Penguin.AppCode.ThemeManager.Instance().drtWhiteColorOf213231238;

            //ボタン
            this.btnClose.Text = resx.GetString("BTN20020", _culInfo);
            this.btnDecide.Text = resx.GetString("BTN20003", _culInfo);

            //ラベル
            this.lblHeader.Text = resx.GetString("FXLBL02005", _culInfo);
            this.lblInputNotice.Text = resx.GetString("FXLBL00010", _culInfo);
            this.lblWarningMessage.Text = resx.GetString("FXLBL03005", _culInfo);

            //タイトル
            this.Text = resx.GetString("FXHDR02040", _culInfo);

            //ラジオボタン
            this.radEnableSetting.Text = resx.GetString("FXLBL02006", _culInfo);
            this.radDisableSetting.Text = resx.GetString("FXLBL02007", _culInfo);

            //前景色
            lblHeader.ForeColor = Penguin.AppCode.ThemeManager.Instance().drtBlack;
            lblInputNotice.ForeColor = Penguin.AppCode.ThemeManager.Instance().drtBlack;
            lblWarningMessage.ForeColor = Penguin.AppCode.ThemeManager.Instance().drtBlack;


            radEnableSetting.ForeColor = Penguin.AppCode.ThemeManager.Instance().drtBlack;
            radDisableSetting.ForeColor = Penguin.AppCode.ThemeManager.Instance().drtBlack;



            //設定
            this.SetFontType(this, Penguin.AppCode.ThemeManager.Instance().drtMainFont);
        }

        /// <summary>
        /// Recurses depth-first and sets each child's font after its own children; the control
        /// passed in keeps its font.
        /// </summary>
        private void SetFontType(Control _control, Font font)
        {
            foreach (Control control in _control.Controls)
            {
                this.SetFontType(control, font);
                control.Font = font;
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.pnContent.ClientRectangle,
                    Penguin.AppCode.ThemeManager.Instance().drtBorderColor,
                    ButtonBorderStyle.Solid);
            this.Invalidate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Reports OK, the same result as a successful save.
            this.DialogResult = DialogResult.OK;
        }

      
        //chek pin level 4
        private bool checkPIN(string str) {

            // With MaxLength 4 on the text box, typed PINs pass only at exactly four characters:
            // "123" fails and "1234" passes.
            if (str.Length >= 4)
                return true;

            return false;
        }

        //dtr_check_condition Check condition for Save Setting
        private bool checkCondition()
        {

            // When PINs are not required, there is nothing to check and the result is true.
            if (this.radEnableSetting.Checked)
            {
                // The empty case gets its own message before the length check. A value of only
                // spaces gets past this test but fails the trimmed length check.
                if (this.textBox_input.Text == "")
                {
                    message = resx.GetString("FXMSG00023", _culInfo);
                    message_title = resx.GetString("FXCAP00020", _culInfo);
                    return false;
                }

                if (!this.checkPIN(this.textBox_input.Text.Trim()))
                {
                    message = resx.GetString("FXMSG00020", _culInfo);
                    message_title = resx.GetString("FXCAP00020", _culInfo);
                    return false;
                }
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Functions

        /// <summary>
        /// Designer layout: radEnableSetting is checked by default, and the PIN box holds at most
        /// four characters, masked with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDecide = new PCButton();
            this.btnClose = new PCButton();
            this.pnContent = new Penguin.Controls.CustomControl.CustomPanel();
            this.radDisableSetting = new System.Windows.Forms.RadioButton();
            this.textBox_input = new System.Windows.Forms.TextBox();
            this.radEnableSetting = new System.Windows.Forms.RadioButton();
            this.lblWarningMessage = new System.Windows.Forms.Label();
            this.lblInputNotice = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDecide
            // 
            this.btnDecide.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDecide.BackColor = System.Drawing.Color.Transparent;
            this.btnDecide.Location = new System.Drawing.Point(196, 141);
            this.btnDecide.Name = "btnDecide";
            this.btnDecide.ReadOnly = false;
            this.btnDecide.Size = new System.Drawing.Size(84, 21);
            this.btnDecide.TabIndex = 4;
            this.btnDecide.Text = "decideButton";
            this.btnDecide.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(283, 141);
            this.btnClose.Name = "btnClose";
            this.btnClose.ReadOnly = false;
            this.btnClose.Size = new System.Drawing.Size(83, 21);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "pCButton2";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnContent
            // 
            this.pnContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnContent.Controls.Add(this.radDisableSetting);
            this.pnContent.Controls.Add(this.textBox_input);
            this.pnContent.Controls.Add(this.radEnableSetting);
            this.pnContent.Controls.Add(this.lblWarningMessage);
            this.pnContent.Controls.Add(this.lblInputNotice);
            this.pnContent.Controls.Add(this.lblHeader);
            this.pnContent.Location = new System.Drawing.Point(4, 5);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(555, 132);
            this.pnContent.TabIndex = 3;
            this.pnContent.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // radDisableSetting
            // 
            this.radDisableSetting.AutoSize = true;
            this.radDisableSetting.Checked = true;
            this.radDisableSetting.Location = new System.Drawing.Point(19, 108);
            this.radDisableSetting.Name = "radDisableSetting";
            this.radDisableSetting.Size = new System.Drawing.Size(89, 17);
            this.radDisableSetting.TabIndex = 15;
            this.radDisableSetting.TabStop = true;
            this.radDisableSetting.Text = "Not Required";
            this.radDisableSetting.UseVisualStyleBackColor = true;
            // 
            // textBox_input
            // 
            this.textBox_input.Location = new System.Drawing.Point(38, 68);
            this.textBox_input.MaxLength = 4;
            this.textBox_input.Name = "textBox_input";
            this.textBox_input.PasswordChar = '*';
            this.textBox_input.Size = new System.Drawing.Size(172, 19);
            this.textBox_input.TabIndex = 13;
            // 
            // radEnableSetting
            // 
            this.radEnableSetting.AutoSize = true;
            this.radEnableSetting.Checked = true;
            this.radEnableSetting.Location = new System.Drawing.Point(19, 30);
            this.radEnableSetting.Name = "radEnableSetting";
            this.radEnableSetting.Size = new System.Drawing.Size(64, 17);
            this.radEnableSetting.TabIndex = 12;
            this.radEnableSetting.TabStop = true;
            this.radEnableSetting.Text = "Required";
            this.radEnableSetting.UseVisualStyleBackColor = true;
            // 
            // lblWarningMessage
            // 
            this.lblWarningMessage.AutoSize = true;
            this.lblWarningMessage.Location = new System.Drawing.Point(35, 90);
            this.lblWarningMessage.Name = "lblWarningMessage";
            this.lblWarningMessage.Size = new System.Drawing.Size(39, 13);
            this.lblWarningMessage.TabIndex = 11;
            this.lblWarningMessage.Text = "label5";
            // 
            // lblInputNotice
            // 
            this.lblInputNotice.AutoSize = true;
            this.lblInputNotice.Location = new System.Drawing.Point(35, 52);
            this.lblInputNotice.Name = "lblInputNotice";
            this.lblInputNotice.Size = new System.Drawing.Size(76, 13);
            this.lblInputNotice.TabIndex = 9;
            this.lblInputNotice.Text = "Input new PIN";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(4, 10);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(33, 13);
            this.lblHeader.TabIndex = 8;
            this.lblHeader.Text = "label4";
            // 
            // ChangePinSaveSetting
            // 
            this.AcceptButton = this.btnDecide;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(563, 166);
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDecide);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(581, 213);
            this.LocationForShowDialog = new System.Drawing.Point(19, 19);
            this.Name = "ChangePinSaveSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PIN Setting";
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
