/*
 * Shows a small modal dialog where the user enters a signed rate as a plus/minus choice and an
 * unsigned magnitude, with the controls built in code by InitScreen. The caller supplies the
 * caption. The two-argument constructor stores a previous value before InitScreen, so its sign
 * picks the radio button and its absolute value prefills the box. On OK the magnitude is checked
 * against zero and, while IsValidateMax is true, against 9999. An accepted value is stored in
 * Value with a leading '+' or '-' and the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.Dialogs;
using Penguin.AppCode;


namespace Penguin.Controls.ZALNETIX
{
    public class ModifyRateDialog : MasterDialog
    {
        /// <summary>
        /// Limit on the magnitude, applied only while IsValidateMax is true. The spinner itself
        /// allows up to 999999999.
        /// </summary>
        private const int MAX_VALUE = 9999;

        public enum TYPEFORM
        {
            ADD,
            CHANGE,
        }

        private PCNumericUpDown numValue;

        private CustomGroupBox gpMain;

        private PCButton btnOK;
        private PCButton btnCancel;

        /// <summary>
        /// Holds the signed result text, such as "+25" or "-25", and is set only when OK succeeds.
        /// </summary>
        private string m_strValue = string.Empty;
        public string Value
        {
            get { return m_strValue; }
            set { m_strValue = value; }
        }

        /// <summary>
        /// When this is false, btnOK_Click skips the 9999 check and accepts any nonzero magnitude
        /// the spinner holds, so it must be set before the user presses OK.
        /// </summary>
        private bool isValidateMax = true;
        public bool IsValidateMax
        {
            get { return isValidateMax; }
            set { isValidateMax = value; }
        }

        /// <summary>
        /// Previous signed value. It stays 0 with the one-argument constructor, which selects plus
        /// and prefills "0".
        /// </summary>
        private int m_iOldValue;
        private RadioButton rdPlus;
        private RadioButton rdMinus;


        public ModifyRateDialog( string title)
        {
            this.Text = title;
            InitScreen();
        }
        public ModifyRateDialog(int oldValue, string title)
        {
            this.Text = title;
            m_iOldValue = oldValue;
            InitScreen();
        }

        private void InitScreen()
        {
            System.Resources.ResourceManager resourceMessage = new System.Resources.ResourceManager(typeof(Languages.OrderSetting));

            this.Width = 194;
            this.Height = 100;
            this.BackColor = ThemeManager.Instance().DialogBackColor;

            //gpMain
            gpMain = new CustomGroupBox();
            gpMain.Text = string.Empty;
            gpMain.Width = 170;
            gpMain.Height = 30;
            gpMain.BorderColor = ThemeManager.Instance().DialogBorderColor;
            gpMain.TextColor = ThemeManager.Instance().DialogCaptionForeColor;
            gpMain.Location = new Point(4,4);

            rdPlus = new RadioButton();
            rdPlus.Text = resourceMessage.GetString(ResourceKeys._Plus, _culInfo);
            rdPlus.ForeColor = ThemeManager.Instance().DialogCaptionForeColor;
            rdPlus.Size = new Size(30, 15);
            rdPlus.Location = new Point(3, 8);
            rdPlus.Checked = true;

            rdMinus = new RadioButton();
            rdMinus.Text = resourceMessage.GetString(ResourceKeys._Minus, _culInfo);
            rdMinus.ForeColor = ThemeManager.Instance().DialogCaptionForeColor;
            rdMinus.Size = new Size(30, 15);
            rdMinus.Location = new Point(35, 8);
            
            // The sign of the old value selects the radio button: 0 or more selects plus, and a
            // negative value such as -15 selects minus.
            if (m_iOldValue >= 0)
            {
                rdPlus.Checked = true;
                rdMinus.Checked = false;
            }
            else
            {
                rdMinus.Checked = true;
                rdPlus.Checked = false;
            }
            numValue = new PCNumericUpDown();
            numValue.Minimum = 0;
            numValue.Maximum = 999999999;
            numValue.Size = new System.Drawing.Size(95, 19);
            ((TextBox)numValue.Controls[1]).MaxLength = 9;

            if (m_iOldValue >= 0)
            {
                ((TextBox)numValue.Controls[1]).Text = m_iOldValue.ToString();
            }
            else if (m_iOldValue < 0)
            {
                // The box holds only the magnitude, because the key filter blocks '-'. An old
                // value of -15 shows "15" with minus checked.
                int minusval = Math.Abs(m_iOldValue);
                ((TextBox)numValue.Controls[1]).Text = minusval.ToString();
            }
            numValue.Value = 0;
            numValue.Increment = 1;
            numValue.TextAlign = HorizontalAlignment.Right;
            numValue.Location = new Point(70, 5);
            // Uses the same digits-only filter as the lot dialog, under the same handler name.
            numValue.KeyPress += new KeyPressEventHandler(numLot_KeyPress);

            gpMain.Controls.Add(rdPlus);
            gpMain.Controls.Add(rdMinus);
            gpMain.Controls.Add(numValue);

            btnOK = new PCButton();
            btnOK.Text = resourceMessage.GetString(ResourceKeys._F8OK, _culInfo);
            btnOK.Size = new Size(82, 22);
            btnOK.Location = new Point(4, 35);
            btnOK.EnableFocus = true;
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel = new PCButton();
            btnCancel.Text = resourceMessage.GetString(ResourceKeys._F9Cancel, _culInfo);
            btnCancel.Size = new Size(82, 22);
            btnCancel.Location = new Point(92, 35);
            btnCancel.EnableFocus = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);


            this.Controls.Add(gpMain);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }


        void numLot_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the text box; any other
            // character is marked handled and dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (numValue != null)
            {
                // A magnitude from 1 to 9999 is accepted at once. Zero is always rejected. Values
                // above 9999 are rejected only while IsValidateMax is true; otherwise they fall
                // through to the code at the end.
                if (numValue.Value != 0 && numValue.Value <= MAX_VALUE)
                {
                    // The sign comes from the radio buttons, not the number, so minus checked with
                    // 25 gives "-25".
                    m_strValue = rdPlus.Checked ? "+" + numValue.Value.ToString() : "-" + numValue.Value.ToString();

                    DialogResult = DialogResult.OK;
                    return;
                }
                else if (numValue.Value == 0)
                {
                    System.Resources.ResourceManager resourceMessage = new System.Resources.ResourceManager(typeof(Languages.OrderSetting));
                    string strMessage = resourceMessage.GetString("_RateValueInvalid", _culInfo);

                    // The caller's caption in this.Text doubles as the message title.
                    CommonUtility.ShowMessage( this.Text, null, strMessage, this);
                    return;
                }
                else if (numValue.Value > MAX_VALUE && IsValidateMax)
                {
                    System.Resources.ResourceManager resourceMessage = new System.Resources.ResourceManager(typeof(Languages.OrderSetting));
                    string strMessage = string.Format(resourceMessage.GetString("_INFORMATION_MSG_13", _culInfo),
                        Environment.NewLine, Environment.NewLine);

                    CommonUtility.ShowMessage(this.Text, null, strMessage, this);
                    return;
                }

                // Reached only when the magnitude exceeds 9999 and IsValidateMax is false, e.g.
                // 12000 with plus checked gives "+12000".
                m_strValue = rdPlus.Checked ? "+" + numValue.Value.ToString() : "-" + numValue.Value.ToString();
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }

}
