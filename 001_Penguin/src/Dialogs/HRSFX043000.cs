using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Data;

namespace Penguin.Dialogs
{
    /// <summary>
    /// Confirmation of the cancel of a transfer request, opened from the transfer list
    /// (HRSFX041000) with the texts of the selected row. Confirm closes with OK, which sends the
    /// cancel; without a selected request it is refused with its message. Cancel closes with
    /// Cancel.
    /// </summary>
    public class HRSFX043000 : MasterDialog
    {
        private IContainer components = null;
        private Label lblAcceptId;
        private Label lblAcceptIdValue;
        private Label lblType;
        private Label lblTypeValue;
        private Label lblRequestedDateTime;
        private Label lblRequestedDateTimeValue;
        private Label lblTransferRequestAmount;
        private Label lblTransferRequestAmountValue;
        private Label lblStatus;
        private Label lblStatusValue;
        private PCButton btnConfirm;
        private PCButton btnCancel;
        private ToolTip toolTip1;

        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX043000));
        private CashFlowHistoryDto cancelPayment;

        public HRSFX043000(CashFlowHistoryDto cancelPayment)
        {
            this.cancelPayment = cancelPayment;
            InitializeComponent();
            setupControlsEN();
            this.lblAcceptIdValue.Text = cancelPayment.cashFlowID;
            this.lblTypeValue.Text = cancelPayment.cashFlowDivision;
            this.lblRequestedDateTimeValue.Text = cancelPayment.cashFlowAcceptDateTime;
            this.lblTransferRequestAmountValue.Text = cancelPayment.bookDepositAmount + rm.GetString(js.bta(23061), _culInfo);
            this.lblStatusValue.Text = cancelPayment.cashFlowStatus;
        }

        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            this.btnConfirm.EnableFocus = true;
            this.btnCancel.EnableFocus = true;
            this.BackColor = ThemeStore.GetInstance().BackColor;
            this.Text = rm.GetString(js.bta(23232), _culInfo);
            this.lblAcceptId.Text = rm.GetString(js.bta(23160), _culInfo);
            this.lblType.Text = rm.GetString(js.bta(22940), _culInfo);
            this.lblRequestedDateTime.Text = rm.GetString(js.bta(23293), _culInfo);
            this.lblTransferRequestAmount.Text = rm.GetString(js.bta(22965), _culInfo);
            this.lblStatus.Text = rm.GetString(js.bta(22824), _culInfo);
            this.btnConfirm.Text = rm.GetString(js.bta(23090), _culInfo);
            this.btnCancel.Text = rm.GetString(js.bta(23127), _culInfo);
            this.toolTip1.SetToolTip(this.btnConfirm, rm.GetString(js.bta(23021), _culInfo));
            this.toolTip1.SetToolTip(this.btnCancel, rm.GetString(js.bta(22786), _culInfo));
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

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.cancelPayment.cashFlowID))
            {
                CommonUtility.ShowMessage(rm.GetString(js.bta(21345), _culInfo), null, rm.GetString(js.bta(22640), _culInfo), this);
                return;
            }
            this.DialogResult = DialogResult.OK;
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
            this.lblAcceptId = new Label();
            this.lblAcceptIdValue = new Label();
            this.lblType = new Label();
            this.lblTypeValue = new Label();
            this.lblRequestedDateTime = new Label();
            this.lblRequestedDateTimeValue = new Label();
            this.lblTransferRequestAmount = new Label();
            this.lblTransferRequestAmountValue = new Label();
            this.lblStatus = new Label();
            this.lblStatusValue = new Label();
            this.btnConfirm = new PCButton();
            this.btnCancel = new PCButton();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            int y = 15;
            foreach (Label[] row in new Label[][] {
                new Label[] { this.lblAcceptId, this.lblAcceptIdValue },
                new Label[] { this.lblType, this.lblTypeValue },
                new Label[] { this.lblRequestedDateTime, this.lblRequestedDateTimeValue },
                new Label[] { this.lblTransferRequestAmount, this.lblTransferRequestAmountValue },
                new Label[] { this.lblStatus, this.lblStatusValue } })
            {
                row[0].AutoSize = true;
                row[0].Location = new Point(12, y);
                row[1].Location = new Point(150, y);
                row[1].Size = new Size(170, 15);
                row[1].TextAlign = ContentAlignment.BottomRight;
                this.Controls.Add(row[0]);
                this.Controls.Add(row[1]);
                y += 25;
            }
            this.lblAcceptId.Name = "lblAcceptId";
            this.lblAcceptIdValue.Name = "lblAcceptIdValue";
            this.lblType.Name = "lblType";
            this.lblTypeValue.Name = "lblTypeValue";
            this.lblRequestedDateTime.Name = "lblRequestedDateTime";
            this.lblRequestedDateTimeValue.Name = "lblRequestedDateTimeValue";
            this.lblTransferRequestAmount.Name = "lblTransferRequestAmount";
            this.lblTransferRequestAmountValue.Name = "lblTransferRequestAmountValue";
            this.lblStatus.Name = "lblStatus";
            this.lblStatusValue.Name = "lblStatusValue";
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = Color.Transparent;
            this.btnConfirm.Location = new Point(90, 145);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.ReadOnly = false;
            this.btnConfirm.Size = new Size(75, 21);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(171, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new Size(75, 21);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // HRSFX043000
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(336, 178);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Name = "HRSFX043000";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
