using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls;
using Penguin.Controls.Components;

namespace Penguin.Dialogs
{
    /// <summary>
    /// Amount input of a new transfer, opened from the transfer list (HRSFX041000). It shows the
    /// transferable amount and takes the amount to transfer; Confirm closes with OK only for a
    /// whole amount from 1 up to the transferable amount, which the caller then reads from
    /// ValueTextBox. Cancel closes with Cancel.
    /// </summary>
    public class HRSFX042000 : MasterDialog
    {
        private IContainer components = null;
        private Label lblTransferableAmount;
        private Label lblTransferableAmountValue;
        private Label lblCurrency1;
        private Label lblRequestAmount;
        private NumberTextbox txtRequestAmount;
        private Label lblCurrency2;
        private PCButton btnConfirm;
        private PCButton btnCancel;
        private ToolTip toolTip1;

        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX042000));

        /// <summary>
        /// Transferable amount (yen), the upper bound of the amount.
        /// </summary>
        private long paymentPossibleAmount;

        /// <param name="paymentPossibleAmount">the transferable amount</param>
        /// <param name="priceValue">the amount shown at first; empty for a new transfer</param>
        public HRSFX042000(long paymentPossibleAmount, string priceValue)
        {
            this.paymentPossibleAmount = paymentPossibleAmount;
            InitializeComponent();
            setupControlsEN();
            this.lblTransferableAmountValue.Text = paymentPossibleAmount.ToString("#,0", CultureInfo.InvariantCulture);
            this.txtRequestAmount.Text = priceValue;
        }

        /// <summary>
        /// The amount typed, without separators.
        /// </summary>
        public string ValueTextBox
        {
            get { return this.txtRequestAmount.Text.Replace(",", "").Trim(); }
        }

        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            this.btnConfirm.EnableFocus = true;
            this.btnCancel.EnableFocus = true;
            this.BackColor = ThemeStore.GetInstance().BackColor;
            this.Text = rm.GetString(js.bta(9254), _culInfo);
            this.lblTransferableAmount.Text = rm.GetString(js.bta(9405), _culInfo);
            this.lblRequestAmount.Text = rm.GetString(js.bta(9284), _culInfo);
            this.lblCurrency1.Text = rm.GetString(js.bta(9339), _culInfo);
            this.lblCurrency2.Text = rm.GetString(js.bta(9339), _culInfo);
            this.btnConfirm.Text = rm.GetString(js.bta(9617), _culInfo);
            this.btnCancel.Text = rm.GetString(js.bta(9678), _culInfo);
            this.toolTip1.SetToolTip(this.btnConfirm, rm.GetString(js.bta(9425), _culInfo));
            this.toolTip1.SetToolTip(this.btnCancel, rm.GetString(js.bta(9221), _culInfo));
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
        /// Checks in order: an amount is typed, it is a whole number above zero, it is not above
        /// the transferable amount. The first failed check shows its message and the dialog stays
        /// open.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            long amount;
            if (this.ValueTextBox == string.Empty)
            {
                CommonUtility.ShowMessage(rm.GetString(js.bta(23300), _culInfo), null, rm.GetString(js.bta(9345), _culInfo), this);
            }
            else if (!long.TryParse(this.ValueTextBox, NumberStyles.None, CultureInfo.InvariantCulture, out amount) || amount <= 0)
            {
                CommonUtility.ShowMessage(rm.GetString(js.bta(23505), _culInfo), null, rm.GetString(js.bta(23391), _culInfo), this);
            }
            else if (amount > this.paymentPossibleAmount)
            {
                CommonUtility.ShowMessage(rm.GetString(js.bta(23500), _culInfo), null, rm.GetString(js.bta(23328), _culInfo), this);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
            this.lblCurrency1 = new Label();
            this.lblRequestAmount = new Label();
            this.txtRequestAmount = new NumberTextbox();
            this.lblCurrency2 = new Label();
            this.btnConfirm = new PCButton();
            this.btnCancel = new PCButton();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblTransferableAmount
            // 
            this.lblTransferableAmount.AutoSize = true;
            this.lblTransferableAmount.Location = new Point(12, 20);
            this.lblTransferableAmount.Name = "lblTransferableAmount";
            this.lblTransferableAmount.TabIndex = 0;
            // 
            // lblTransferableAmountValue
            // 
            this.lblTransferableAmountValue.Location = new Point(150, 20);
            this.lblTransferableAmountValue.Name = "lblTransferableAmountValue";
            this.lblTransferableAmountValue.Size = new Size(130, 15);
            this.lblTransferableAmountValue.TabIndex = 1;
            this.lblTransferableAmountValue.TextAlign = ContentAlignment.BottomRight;
            // 
            // lblCurrency1
            // 
            this.lblCurrency1.AutoSize = true;
            this.lblCurrency1.Location = new Point(285, 20);
            this.lblCurrency1.Name = "lblCurrency1";
            this.lblCurrency1.TabIndex = 2;
            // 
            // lblRequestAmount
            // 
            this.lblRequestAmount.AutoSize = true;
            this.lblRequestAmount.Location = new Point(12, 48);
            this.lblRequestAmount.Name = "lblRequestAmount";
            this.lblRequestAmount.TabIndex = 3;
            // 
            // txtRequestAmount
            // 
            this.txtRequestAmount.BackColor = Color.White;
            this.txtRequestAmount.ForeColor = Color.Black;
            this.txtRequestAmount.Location = new Point(150, 45);
            this.txtRequestAmount.Name = "txtRequestAmount";
            this.txtRequestAmount.NumberLength = 10;
            this.txtRequestAmount.Size = new Size(130, 20);
            this.txtRequestAmount.TabIndex = 4;
            this.txtRequestAmount.TextAlign = HorizontalAlignment.Right;
            // 
            // lblCurrency2
            // 
            this.lblCurrency2.AutoSize = true;
            this.lblCurrency2.Location = new Point(285, 48);
            this.lblCurrency2.Name = "lblCurrency2";
            this.lblCurrency2.TabIndex = 5;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = Color.Transparent;
            this.btnConfirm.Location = new Point(84, 85);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.ReadOnly = false;
            this.btnConfirm.Size = new Size(75, 21);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(165, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new Size(75, 21);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // HRSFX042000
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(324, 118);
            this.Controls.Add(this.lblTransferableAmount);
            this.Controls.Add(this.lblTransferableAmountValue);
            this.Controls.Add(this.lblCurrency1);
            this.Controls.Add(this.lblRequestAmount);
            this.Controls.Add(this.txtRequestAmount);
            this.Controls.Add(this.lblCurrency2);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Name = "HRSFX042000";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
