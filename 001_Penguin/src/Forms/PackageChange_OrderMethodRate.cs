/*
 * Shows a small modal dialog with two digit-only fields, one for a limit pip value and one for a
 * stop pip value, plus OK and Cancel buttons. The constructor stores the starting texts first,
 * then InitScreen builds every control and fills each field's inner text box from those texts.
 * Both fields share one key handler that blocks anything but digits and control keys. OK copies
 * the raw text of both fields back into the values behind LimitPip and StopPip and closes with
 * DialogResult.OK. Cancel keeps the constructor's values, so a caller should check the result
 * before reading the properties.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Data;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Dialogs;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Languages;

namespace Penguin.Forms
{
    /// <summary>
    /// The _culInfo used for every localized string is not declared here, so it comes from
    /// MasterDialog.
    /// </summary>
    public class PackageChange_OrderMethodRate : MasterDialog
    {

        #region member variable

        private PCNumericUpDown nudLimitMargin;
        private PCNumericUpDown nudStopMargin;
        private CustomGroupBox gpMain;
        private PCButton btnOK;
        private PCButton btnCancel;
        private Label lblLimitPip;
        private Label lblStopPip;

        /// <summary>
        /// These hold the constructor's texts until OK is clicked, and the fields' texts after
        /// that.
        /// </summary>
        private string strLimitPip;
        private string strStopPip;
        private string strExpression;

        #endregion

        #region Member Plroperty

        /// <summary>
        /// This is returned as text, not a number, and can be empty when the field was left blank.
        /// </summary>
        public string LimitPip
        {
            get { return strLimitPip; }
            set { strLimitPip = value; }
        }
        public string StopPip
        {
            get { return strStopPip; }
            set { strStopPip = value; }
        }

        #endregion

        public PackageChange_OrderMethodRate(string limitPip, string stopPip)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            strExpression = "^(([0-9]{1}+$)".Replace("9", 9.ToString());

            this.Text = rm.GetString("msgBoxPackageChangeLimitRange", _culInfo);

            // These must be set before InitScreen runs, because InitScreen copies them into the
            // fields.
            strLimitPip = limitPip;
            strStopPip = stopPip;

            InitScreen();

        }

        #region Initial control

        private void InitScreen()
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            this.Width = 273;
            this.Height = 130;
            this.BackColor = Penguin.Dialogs.Settings.BackGroundColor;

            // Groupbox
            gpMain = new CustomGroupBox();
            gpMain.Text = string.Empty;
            gpMain.Width = 243;
            gpMain.Height = 57;
            gpMain.BorderColor = Penguin.Dialogs.Settings.BorderColor;
            gpMain.TextColor = Penguin.Dialogs.Settings.TextFontColor;
            gpMain.Location = new Point(8, 5);

            // Label
            lblLimitPip = new Label();
            lblLimitPip.Text = rm.GetString("lblPackageChangeLimitPip", _culInfo);
            lblLimitPip.ForeColor = Penguin.Dialogs.Settings.TextFontColor;
            lblLimitPip.AutoSize = true;
            lblLimitPip.Size = new Size(50, 12);
            lblLimitPip.Location = new Point(9, 6);

            // Number box(Limit)
            nudLimitMargin = new PCNumericUpDown();
            nudLimitMargin.Minimum = 0;
            // Nine nines is the largest value that fits the nine-character MaxLength set just
            // below, so any value that can be typed is in range.
            nudLimitMargin.Maximum = 999999999;
            nudLimitMargin.Size = new System.Drawing.Size(100, 19);
            ((TextBox)nudLimitMargin.Controls[1]).MaxLength = 9;
            // The text goes straight into the second child control, cast to TextBox, rather than
            // through Value, so the caller's string is shown as given. A null or empty string
            // gives an empty box.
            if (!string.IsNullOrEmpty(strLimitPip))
            {
                ((TextBox)nudLimitMargin.Controls[1]).Text = strLimitPip.ToString();
            }
            else
            {
                ((TextBox)nudLimitMargin.Controls[1]).Text = string.Empty;
            }
            nudLimitMargin.Value = 0;
            nudLimitMargin.Increment = 1;
            nudLimitMargin.TextAlign = HorizontalAlignment.Right;
            nudLimitMargin.Location = new Point(127, 4);
            // Both fields use this same handler, so the digit-only rule applies to each.
            nudLimitMargin.KeyPress += numLot_KeyPress;

            // Label
            lblStopPip = new Label();
            lblStopPip.Text = rm.GetString("lblPackageChangeStopPip", _culInfo);
            lblStopPip.ForeColor = Penguin.Dialogs.Settings.TextFontColor;
            lblStopPip.AutoSize = true;
            lblStopPip.Size = new Size(35, 12);
            lblStopPip.Location = new Point(9, 32);

            // Number box(Stop)
            nudStopMargin = new PCNumericUpDown();
            nudStopMargin.Minimum = 0;
            nudStopMargin.Maximum = 999999999;
            nudStopMargin.Size = new System.Drawing.Size(100, 19);
            ((TextBox)nudStopMargin.Controls[1]).MaxLength = 9;
            if (!string.IsNullOrEmpty(strStopPip))
            {
                ((TextBox)nudStopMargin.Controls[1]).Text = strStopPip;
            }
            else
            {
                ((TextBox)nudStopMargin.Controls[1]).Text = string.Empty;
            }
            nudStopMargin.Value = 0;
            nudStopMargin.Increment = 1;
            nudStopMargin.TextAlign = HorizontalAlignment.Right;
            nudStopMargin.Location = new Point(127, 31);
            nudStopMargin.KeyPress += numLot_KeyPress;

            // Child controls take their positions relative to the group box, not the form.
            gpMain.Controls.Add(lblLimitPip);
            gpMain.Controls.Add(nudLimitMargin);
            gpMain.Controls.Add(lblStopPip);
            gpMain.Controls.Add(nudStopMargin);

            // Button (OK)
            btnOK = new PCButton();
            btnOK.Text = rm.GetString("btnPackageChangeOK", _culInfo);
            btnOK.Size = new Size(75, 21);
            btnOK.Location = new Point(51, 66);
            btnOK.EnableFocus = true;
            btnOK.Click += btnOK_Click;

            // Button (Cancel)
            btnCancel = new PCButton();
            btnCancel.Text = rm.GetString("btnPackageChangeCancel", _culInfo);
            btnCancel.Size = new Size(75, 21);
            btnCancel.Location = new Point(132, 66);
            btnCancel.EnableFocus = true;
            btnCancel.Click += btnCancel_Click;

            this.Controls.Add(gpMain);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // With these set, Enter triggers btnOK_Click and Escape triggers btnCancel_Click.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        #endregion

        #region Event

        /// <summary>
        /// event of numerical entry field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numLot_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check If other than numeric or control key
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar)))
            {
                // Marking the key handled drops it, so letters, signs and decimal points never
                // reach the box. Backspace is a control character, so it still works.
                e.Handled = true;
            }
        }

        /// <summary>
        /// event of OK button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The raw text is read instead of Value, so an empty box gives an empty string rather
            // than 0.
            strLimitPip = ((TextBox)nudLimitMargin.Controls[1]).Text;
            strStopPip = ((TextBox)nudStopMargin.Controls[1]).Text;

            // Setting DialogResult on a form shown with ShowDialog closes it. Because this happens
            // after the two reads, the caller sees the updated strings.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The stored strings are not touched here, so LimitPip and StopPip still return what
            // was passed to the constructor.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion

    }
}
