namespace Penguin.Forms
{
    using Penguin.AppCode;
    using Penguin.AppCode.Chart;
    using Penguin.AppCode.SettingTemplate;
    using Penguin.Dialogs;
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// レートアラートの新規登録、更新を行うフォームクラスです。
    /// The pair of the alert is fixed by the caller; the user picks the side (bid or ask) and the
    /// rate. On OK the alert is kept in the chart settings and the charts are told: -2 with the
    /// new AlertSetting, -5 with the changed one.
    /// </summary>
    public class HRSFX032006 : MasterDialog
    {
        public enum MODES
        {
            Insert,
            Update
        }

        private MasterForm _callerForm;
        private AlertSetting m_AlertSetObj = new AlertSetting();
        private MODES m_Mode = MODES.Insert;
        private readonly ResourceManager rm = new ResourceManager("Penguin.Languages.HRSFX032006", typeof(HRSFX032006).Assembly);

        private Label lblCurrencyPair;
        private Label lblCurrencyPairValue;
        private Label lblRate;
        private TextBox txtRate;
        private RadioButton radBid;
        private RadioButton radAsk;
        private CheckBox chkEnable;
        private Penguin.Controls.Components.PCButton btnOK;
        private Penguin.Controls.Components.PCButton btnCancel;

        public MasterForm CallerForm
        {
            get { return _callerForm; }
            set { _callerForm = value; }
        }

        public AlertSetting AlertSetObj
        {
            get { return m_AlertSetObj; }
            set { m_AlertSetObj = value; }
        }

        public MODES Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; }
        }

        public HRSFX032006(MasterForm _parentForm)
        {
            this.InitializeComponent();
            this.CallerForm = _parentForm;
        }

        private void HRSFX032006_Load(object sender, EventArgs e)
        {
            this.setupControlsEN();
            this.lblCurrencyPairValue.Text = this.AlertSetObj.RateType;
            this.txtRate.Text = this.AlertSetObj.RateValue;
            bool isAsk = "Ask".Equals(this.AlertSetObj.BidAsk, StringComparison.OrdinalIgnoreCase) || "False".Equals(this.AlertSetObj.BidAsk);
            this.radAsk.Checked = isAsk;
            this.radBid.Checked = !isAsk;
            this.chkEnable.Checked = this.Mode == MODES.Insert || this.AlertSetObj.Enable;
        }

        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            CultureInfo info = this._culInfo ?? CultureInfo.CurrentUICulture;
            this.Text = this.rm.GetString(this.Mode == MODES.Insert ? "NEWALERT" : "EDITALERT", info);
            this.lblCurrencyPair.Text = this.rm.GetString("CURRENCYPAIR", info);
            this.lblRate.Text = this.rm.GetString("RATE", info);
            this.radBid.Text = this.rm.GetString("BID", info);
            this.radAsk.Text = this.rm.GetString("ASK", info);
            this.chkEnable.Text = this.rm.GetString("ENABLE", info);
            this.btnOK.Text = this.rm.GetString("OK", info);
            this.btnCancel.Text = this.rm.GetString("CANCEL", info);
        }

        /// <summary>
        /// Keeps the alert when the rate is a positive number; otherwise the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            double rate;
            if (!double.TryParse(this.txtRate.Text, out rate) || rate <= 0)
            {
                this.txtRate.Focus();
                this.txtRate.SelectAll();
                return;
            }
            this.AlertSetObj.RateValue = this.txtRate.Text.Trim();
            this.AlertSetObj.BidAsk = this.radAsk.Checked ? "Ask" : "Bid";
            this.AlertSetObj.Enable = this.chkEnable.Checked;
            CommentAlertSettingManager alerts = new CommentAlertSettingManager();
            alerts.EnsureLists();
            if (this.Mode == MODES.Insert)
            {
                if (string.IsNullOrEmpty(this.AlertSetObj.IDAlert))
                {
                    this.AlertSetObj.IDAlert = DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
                }
                alerts.AddAlert(this.AlertSetObj);
                this.DialogResult = DialogResult.OK;
                EventCentral.GetInstance().FireEvent(this.AlertSetObj, new MouseEventArgs(MouseButtons.Left, -2, 0, 0, 0));
            }
            else
            {
                alerts.UpdateAlert(this.AlertSetObj);
                this.DialogResult = DialogResult.OK;
                EventCentral.GetInstance().FireEvent(this.AlertSetObj, new MouseEventArgs(MouseButtons.Left, -5, 0, 0, 0));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonAction.insertNumberWithDot(sender, e);
        }

        private void InitializeComponent()
        {
            this.lblCurrencyPair = new Label();
            this.lblCurrencyPairValue = new Label();
            this.lblRate = new Label();
            this.txtRate = new TextBox();
            this.radBid = new RadioButton();
            this.radAsk = new RadioButton();
            this.chkEnable = new CheckBox();
            this.btnOK = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.SuspendLayout();
            this.lblCurrencyPair.AutoSize = true;
            this.lblCurrencyPair.Location = new Point(8, 12);
            this.lblCurrencyPair.Name = "lblCurrencyPair";
            this.lblCurrencyPairValue.AutoSize = true;
            this.lblCurrencyPairValue.Location = new Point(90, 12);
            this.lblCurrencyPairValue.Name = "lblCurrencyPairValue";
            this.radBid.Location = new Point(90, 36);
            this.radBid.Name = "radBid";
            this.radBid.Size = new Size(60, 20);
            this.radAsk.Location = new Point(155, 36);
            this.radAsk.Name = "radAsk";
            this.radAsk.Size = new Size(60, 20);
            this.lblRate.AutoSize = true;
            this.lblRate.Location = new Point(8, 66);
            this.lblRate.Name = "lblRate";
            this.txtRate.Location = new Point(90, 63);
            this.txtRate.MaxLength = 12;
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new Size(110, 20);
            this.txtRate.KeyPress += new KeyPressEventHandler(this.txtRate_KeyPress);
            this.chkEnable.Location = new Point(90, 92);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new Size(140, 20);
            this.btnOK.Location = new Point(50, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 21);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(135, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 21);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(260, 155);
            this.Controls.AddRange(new Control[] { this.lblCurrencyPair, this.lblCurrencyPairValue, this.radBid, this.radAsk, this.lblRate, this.txtRate, this.chkEnable, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HRSFX032006";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.HRSFX032006_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
