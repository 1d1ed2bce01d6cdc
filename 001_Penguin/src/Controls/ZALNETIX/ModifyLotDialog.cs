/*
 * Shows a small modal dialog where the user enters a lot number from 1 to 3000, with all controls
 * built in code by InitScreen. Either constructor takes its caption from the OrderSetting
 * resources. The change constructor stores the previous lot before InitScreen runs, because
 * InitScreen reads it to prefill the text box. A key filter limits typing to digits. The OK
 * handler either stores the spinner value as text in LotNumber and closes with OK, or shows a
 * localized message and leaves the dialog open; Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.Dialogs;
using Penguin.AppCode;


namespace Penguin.Controls.ZALNETIX
{
    public class ModifyLotDialog : MasterDialog
    {
        /// <summary>
        /// Upper limit checked by btnOK_Click. The spinner itself allows up to 999999999, so a
        /// larger number can be entered and is rejected only when OK is pressed.
        /// </summary>
        private const int MAX_LOTNUMBER = 3000;

        public enum TYPEFORM
        {
            ADD,
            CHANGE,
        }

        private PCNumericUpDown numLot;

        private CustomGroupBox gpMain;

        private PCButton btnOK;
        private PCButton btnCancel;
        private Label lblLot;

        /// <summary>
        /// Set only when OK succeeds, so after a cancel it keeps its previous value (empty unless a
        /// caller assigned it).
        /// </summary>
        private string m_strLotNumber = string.Empty;
        public string LotNumber
        {
            get { return m_strLotNumber; }
            set { m_strLotNumber = value; }
        }

        /// <summary>
        /// Previous lot passed to the change constructor. It stays 0 with the parameterless
        /// constructor, which leaves the text box blank.
        /// </summary>
        private int m_iOldLot;


        public ModifyLotDialog()
        {
            System.Resources.ResourceManager resourceMessage = new System.Resources.ResourceManager(typeof(Languages.OrderSetting));

            this.Text = resourceMessage.GetString(ResourceKeys._D012000CaptionAdd, _culInfo);
            InitScreen();
        }
        public ModifyLotDialog(int oldLot)
        {
            System.Resources.ResourceManager resourceMessage = new System.Resources.ResourceManager(typeof(Languages.OrderSetting));

            this.Text = resourceMessage.GetString(ResourceKeys._D012000CaptionChange, _culInfo);
            // This must be assigned before InitScreen, which decides the prefilled text from it.
            m_iOldLot = oldLot;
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
            gpMain.Location = new Point(4, 4);

            lblLot = new Label();
            lblLot.Text = resourceMessage.GetString(ResourceKeys._CounterLot, _culInfo);
            lblLot.ForeColor = ThemeManager.Instance().DialogCaptionForeColor;
            lblLot.Size = new Size(35, 12);
            lblLot.Location = new Point(6, 10);

            numLot = new PCNumericUpDown();
            numLot.Minimum = 0;
            numLot.Maximum = 999999999;
            numLot.Size = new System.Drawing.Size(115, 19);
            ((TextBox)numLot.Controls[1]).MaxLength = 9;

            // Only a positive old lot is shown, so oldLot 12 prefills "12", while 0 or a negative
            // value leaves the box empty.
            if (m_iOldLot > 0)
            {
                ((TextBox)numLot.Controls[1]).Text = m_iOldLot.ToString();
            }
            else
            {                
                ((TextBox)numLot.Controls[1]).Text = string.Empty;
            }
            numLot.Value = 0;
            numLot.Increment = 1;
            numLot.TextAlign = HorizontalAlignment.Right;
            numLot.Location = new Point(50, 5);
            numLot.KeyPress += new KeyPressEventHandler(numLot_KeyPress);
            gpMain.Controls.Add(lblLot);
            gpMain.Controls.Add(numLot);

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

            // Enter runs btnOK_Click and Escape runs btnCancel_Click, the same as clicking the
            // buttons.
            AcceptButton = btnOK;
            CancelButton = btnCancel;

        }


        void numLot_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control characters such as Backspace pass through. Anything else, for
            // example '-' or '.', is swallowed, so a sign or decimal point cannot be typed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (numLot != null)
            {
                // A value from 1 to 3000, say 250, sets LotNumber to "250" and closes with OK. A
                // value of 0 shows the invalid-lot message, and a value above 3000, say 5000,
                // shows the limit message. Neither error branch sets DialogResult, so the dialog
                // stays open for a correction.
                if (numLot.Value != 0 && numLot.Value <= MAX_LOTNUMBER)
                {
                    m_strLotNumber = numLot.Value.ToString();

                    DialogResult = DialogResult.OK;
                }
                else if (numLot.Value == 0)
                {
                    System.Resources.ResourceManager resourceMessage = new System.Resources.ResourceManager(typeof(Languages.OrderSetting));
                    string strTitle = resourceMessage.GetString(ResourceKeys._D012000CaptionAdd, _culInfo);
                    string strMessage = resourceMessage.GetString(ResourceKeys._LotNumberInvalid, _culInfo);

                    CommonUtility.ShowMessage(strTitle, null, strMessage, this);
                }
                else if (numLot.Value > MAX_LOTNUMBER)
                {
                    System.Resources.ResourceManager resourceMessage = new System.Resources.ResourceManager(typeof(Languages.OrderSetting));
                    string strTitle = resourceMessage.GetString(ResourceKeys._D012000CaptionAdd, _culInfo);
                    // The resource text is formatted with two line breaks as its placeholder
                    // arguments.
                    string strMessage = string.Format(resourceMessage.GetString(ResourceKeys._INFORMATION_MSG_13, _culInfo),
                        Environment.NewLine, Environment.NewLine);

                    CommonUtility.ShowMessage(strTitle, null, strMessage, this);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }

}
