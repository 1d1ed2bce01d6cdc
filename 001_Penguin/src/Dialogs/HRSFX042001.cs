using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Data;

namespace Penguin.Dialogs
{
    /// <summary>
    /// Confirmation of a new transfer, opened from the transfer list (HRSFX041000) with the
    /// amounts that the confirm request returned. When the server asks for them it also takes the
    /// PIN and the code sent by mail. Transfer closes the dialog and raises CallWebAPIEvent, Back
    /// (or closing) raises CancelEvent; both are raised after the dialog has closed, so the list
    /// can open the next dialog or show this one again.
    /// </summary>
    public class HRSFX042001 : MasterDialog
    {
        public delegate void CallWebAPI();
        public delegate void CancelHandler();

        /// <summary>Transfer was pressed with the inputs filled in.</summary>
        public event CallWebAPI CallWebAPIEvent;

        /// <summary>The dialog was left without transferring.</summary>
        public event CancelHandler CancelEvent;

        private IContainer components = null;
        private Label lblTransferableAmount;
        private Label lblTransferableAmountValue;
        private Label lblTransferRequestAmount;
        private Label lblTransferRequestAmountValue;
        private Label lblEffectiveRate;
        private Label lblEffectiveRateValue;
        private Label lblRegisteredFinancial;
        private Label lblRegisteredFinancialValue;
        private Label lblPin;
        private TextBox txtPin;
        private Label lblPinCode;
        private TextBox txtPinCode;
        private PCButton btnTransfer;
        private PCButton btnBack;
        private ToolTip toolTip1;

        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX042001));
        private bool isDisplayPinAuthen;
        private bool isDisplay2FactorAuthen;

        public HRSFX042001(BondTransfer bondTransfer, bool isDisplayPinAuthen, bool isDisplay2FactorAuthen)
        {
            this.isDisplayPinAuthen = isDisplayPinAuthen;
            this.isDisplay2FactorAuthen = isDisplay2FactorAuthen;
            InitializeComponent();
            setupControlsEN();
            string yen = rm.GetString(js.bta(23483), _culInfo);
            this.lblTransferableAmountValue.Text = FormatAmount(bondTransfer.PaymentPossibleAmount) + yen;
            this.lblTransferRequestAmountValue.Text = FormatAmount(bondTransfer.TransferAmount) + yen;
            this.lblEffectiveRateValue.Text = bondTransfer.validRatio + rm.GetString(js.bta(22884), _culInfo);
            this.lblRegisteredFinancialValue.Text = bondTransfer.registFinancial;
            this.lblPin.Visible = this.txtPin.Visible = isDisplayPinAuthen;
            this.lblPinCode.Visible = this.txtPinCode.Visible = isDisplay2FactorAuthen;
            this.FormClosed += new FormClosedEventHandler(this.HRSFX042001_FormClosed);
        }

        /// <summary>The PIN typed.</summary>
        public string SecurePassword
        {
            get { return this.txtPin.Text.Trim(); }
        }

        /// <summary>The code from the mail typed.</summary>
        public string PinCode
        {
            get { return this.txtPinCode.Text.Trim(); }
        }

        private static string FormatAmount(string amount)
        {
            long value;
            if (long.TryParse((amount ?? "").Replace(",", ""), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
            {
                return value.ToString("#,0", CultureInfo.InvariantCulture);
            }
            return amount;
        }

        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            this.btnTransfer.EnableFocus = true;
            this.btnBack.EnableFocus = true;
            this.BackColor = ThemeStore.GetInstance().BackColor;
            this.Text = rm.GetString(js.bta(23109), _culInfo);
            this.lblTransferableAmount.Text = rm.GetString(js.bta(23194), _culInfo);
            this.lblTransferRequestAmount.Text = rm.GetString(js.bta(23245), _culInfo);
            this.lblEffectiveRate.Text = rm.GetString(js.bta(23433), _culInfo);
            this.lblRegisteredFinancial.Text = rm.GetString(js.bta(23138), _culInfo);
            this.lblPin.Text = rm.GetString(js.bta(22855), _culInfo);
            this.lblPinCode.Text = rm.GetString(js.bta(23570), _culInfo);
            this.btnTransfer.Text = rm.GetString(js.bta(23248), _culInfo);
            this.btnBack.Text = rm.GetString(js.bta(23488), _culInfo);
            this.toolTip1.SetToolTip(this.btnTransfer, rm.GetString(js.bta(23045), _culInfo));
            this.toolTip1.SetToolTip(this.btnBack, rm.GetString(js.bta(23073), _culInfo));
            foreach (Control control in this.Controls)
            {
                control.Font = ThemeStore.GetInstance().BaseFont;
                if (control is Label)
                {
                    control.ForeColor = ThemeStore.GetInstance().TextColor;
                }
            }
        }

        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            this.toolTip1.Active = enable;
        }

        /// <summary>
        /// An asked-for PIN or code that is empty is refused with its message; the dialog stays
        /// open. Otherwise the dialog closes with OK and the transfer is sent.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            if (this.isDisplayPinAuthen && this.SecurePassword == string.Empty)
            {
                CommonUtility.ShowMessage(rm.GetString(js.bta(23563), _culInfo), null, rm.GetString(js.bta(22855), _culInfo), this);
                return;
            }
            if (this.isDisplay2FactorAuthen && this.PinCode == string.Empty)
            {
                CommonUtility.ShowMessage(rm.GetString(js.bta(23563), _culInfo), null, rm.GetString(js.bta(23570), _culInfo), this);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The list's handlers open other dialogs or dispose this one, so they run on the owner
        /// once this dialog's modal loop has ended.
        /// </summary>
        private void HRSFX042001_FormClosed(object sender, FormClosedEventArgs e)
        {
            Control owner = this.Owner != null ? (Control)this.Owner : this;
            if (this.DialogResult == DialogResult.OK)
            {
                if (this.CallWebAPIEvent != null)
                {
                    owner.BeginInvoke(this.CallWebAPIEvent);
                }
            }
            else if (this.CancelEvent != null)
            {
                owner.BeginInvoke(this.CancelEvent);
            }
        }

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
            this.components = new Container();
            this.lblTransferableAmount = new Label();
            this.lblTransferableAmountValue = new Label();
            this.lblTransferRequestAmount = new Label();
            this.lblTransferRequestAmountValue = new Label();
            this.lblEffectiveRate = new Label();
            this.lblEffectiveRateValue = new Label();
            this.lblRegisteredFinancial = new Label();
            this.lblRegisteredFinancialValue = new Label();
            this.lblPin = new Label();
            this.txtPin = new TextBox();
            this.lblPinCode = new Label();
            this.txtPinCode = new TextBox();
            this.btnTransfer = new PCButton();
            this.btnBack = new PCButton();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            int y = 15;
            foreach (Label[] row in new Label[][] {
                new Label[] { this.lblTransferableAmount, this.lblTransferableAmountValue },
                new Label[] { this.lblTransferRequestAmount, this.lblTransferRequestAmountValue },
                new Label[] { this.lblEffectiveRate, this.lblEffectiveRateValue },
                new Label[] { this.lblRegisteredFinancial, this.lblRegisteredFinancialValue } })
            {
                row[0].AutoSize = true;
                row[0].Location = new Point(12, y);
                row[1].Location = new Point(150, y);
                row[1].Size = new Size(190, 15);
                row[1].TextAlign = ContentAlignment.BottomRight;
                this.Controls.Add(row[0]);
                this.Controls.Add(row[1]);
                y += 25;
            }
            this.lblTransferableAmount.Name = "lblTransferableAmount";
            this.lblTransferableAmountValue.Name = "lblTransferableAmountValue";
            this.lblTransferRequestAmount.Name = "lblTransferRequestAmount";
            this.lblTransferRequestAmountValue.Name = "lblTransferRequestAmountValue";
            this.lblEffectiveRate.Name = "lblEffectiveRate";
            this.lblEffectiveRateValue.Name = "lblEffectiveRateValue";
            this.lblRegisteredFinancial.Name = "lblRegisteredFinancial";
            this.lblRegisteredFinancialValue.Name = "lblRegisteredFinancialValue";
            // 
            // lblPin, txtPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.Location = new Point(12, 118);
            this.lblPin.Name = "lblPin";
            this.txtPin.Location = new Point(150, 115);
            this.txtPin.MaxLength = 4;
            this.txtPin.Name = "txtPin";
            this.txtPin.PasswordChar = '*';
            this.txtPin.Size = new Size(190, 19);
            this.txtPin.TabIndex = 0;
            // 
            // lblPinCode, txtPinCode
            // 
            this.lblPinCode.AutoSize = true;
            this.lblPinCode.Location = new Point(12, 143);
            this.lblPinCode.Name = "lblPinCode";
            this.txtPinCode.Location = new Point(150, 140);
            this.txtPinCode.MaxLength = 6;
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.Size = new Size(190, 19);
            this.txtPinCode.TabIndex = 1;
            // 
            // btnTransfer
            // 
            this.btnTransfer.BackColor = Color.Transparent;
            this.btnTransfer.Location = new Point(100, 175);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.ReadOnly = false;
            this.btnTransfer.Size = new Size(75, 21);
            this.btnTransfer.TabIndex = 2;
            this.btnTransfer.UseVisualStyleBackColor = true;
            this.btnTransfer.Click += new EventHandler(this.btnTransfer_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = Color.Transparent;
            this.btnBack.Location = new Point(181, 175);
            this.btnBack.Name = "btnBack";
            this.btnBack.ReadOnly = false;
            this.btnBack.Size = new Size(75, 21);
            this.btnBack.TabIndex = 3;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // HRSFX042001
            // 
            this.AcceptButton = this.btnTransfer;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.btnBack;
            this.ClientSize = new Size(356, 208);
            this.Controls.Add(this.lblPin);
            this.Controls.Add(this.txtPin);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.txtPinCode);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.btnBack);
            this.Name = "HRSFX042001";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
