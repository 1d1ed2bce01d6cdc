/*
 * Runs a modal transfer request: the form stays hidden while a background worker fetches the
 * payable amount and the instant lower and upper limits, and it is shown only when that call
 * returns the expected code. Confirm checks the typed amount against those fields in a fixed order
 * and sets the cash flow type: "25" inside the limits, "4" outside them after an extra yes/no
 * dialog. It then posts a confirm request on a second worker. On success, HRSFX040001 opens,
 * either directly or after an MFA pin-code mail request on a third worker. The m_ fields carry
 * values from one step to the next, and the form hides while each request runs and re-shows itself
 * modally on cancel or error.
 */
namespace Penguin.Forms
{
    using Penguin.AppCode;
    using Penguin.AppCode.Data;
    using Penguin.Controls;
    using Penguin.Controls.Components;
    using Penguin.Core;
    using Penguin.Core.HTTP;
    using Penguin.Data;
    using Penguin.Data.MultiFactorAuthenticationService;
    using Penguin.Dialogs;
    using Penguin.Languages;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.XPath;
    using HTTPHelper = Penguin.Core.HTTP.PIXAPI;
    using HTTPResult = Penguin.Core.HTTP.PIXAPIResponse;

    public class HRSFX040000 : MasterDialog
    {
        /// <summary>
        /// Divisor in calcText, 0x2710 = 10000. Example: 25000 becomes 2.5 plus a suffix. Non-zero
        /// amounts below it are formatted without division or suffix.
        /// </summary>
        private const int UNIT = 0x2710;
        /// <summary>
        /// Used only in OnPaintBackground. The inner box starts at x = 10 and is client width minus
        /// 20 wide, leaving 10 px on each side.
        /// </summary>
        private const int MARGINLEFT = 20;
        /// <summary>
        /// Taken from the confirm response and passed on to HRSFX040001. It stays null until a
        /// confirm succeeds.
        /// </summary>
        private string m_RegistFinancial;
        private System.Resources.ResourceManager m_ResourceManager;
        private System.Resources.ResourceManager m_RmCommon;
        private static HRSFX040000 formInstance;
        private IContainer components;
        private System.Windows.Forms.Label lblCurrency;
        private NumberTextbox txtTransferRequestAmount;
        private Label lblTransferAmountValue;
        private Label lblCurrency1;
        private Label lblTransferAmount;
        private Label lblTransferRequestAmount;
        PCButton btnConfirm;
        PCButton btnCancel;
        private PLabel txtTransferNote1;
        private PLabel txtTransferNote3;
        private PLabel txtTransferNote2;
        /// <summary>
        /// Starts as "25". btnConfirm_Click resets it to "25" or "4" on every confirm, and the
        /// value is sent in the request and handed to HRSFX040001.
        /// </summary>
        private string m_CashFlowType = 25.ToString();
        /// <summary>
        /// Raw digits from the fetch, with no separators, so btnConfirm_Click can long.Parse it.
        /// The fetch fills it before the dialog is first shown.
        /// </summary>
        private string m_PaymentPossibleAmount = "";
        /// <summary>
        /// Filled from the confirm response only, then passed to HRSFX040001.
        /// </summary>
        private string m_ValidRatio = "";
        /// <summary>
        /// Upper and lower bounds as raw digit strings. A request outside them takes the
        /// confirmation path with cash flow type "4".
        /// </summary>
        private string m_InstantlyUpperLimitAmount = "";
        private string m_InstantlyLowerLimitAmount = "";
        /// <summary>
        /// First holds the comma-stripped input. A successful confirm then overwrites it with the
        /// server's transferAmount, which is the value HRSFX040001 receives.
        /// </summary>
        private string m_TransferAmount = "";
        private Color m_BackColor = ThemeStore.GetInstance().WindowBackColor;
        /// <summary>
        /// Filled by ParseJson when the fetch succeeds, and set to null on either failure branch
        /// just before the form closes.
        /// </summary>
        private GetBondTransfer m_GetBondTransfer = new GetBondTransfer();
        /// <summary>
        /// Holds the confirm response. A confirm error replaces it with an empty one, into which
        /// the next confirm's reply is parsed.
        /// </summary>
        private ConfirmBondTransfer m_ConfirmBondTransfer = new ConfirmBondTransfer();

        public HRSFX040000()
        {
            // InitializeComponent must run first: init sets fonts, colours and texts on the
            // controls it creates.
            this.InitializeComponent();
            // Hide keeps the form invisible; it appears only through ShowDialog once the fetch
            // succeeds.
            this.Hide();
            this.init();
        }

        /// <summary>
        /// Only one dialog at a time. While formInstance is set, later calls do nothing and the
        /// passed form is never shown. OnClosing, or a failed load of a form never shown, clears
        /// formInstance so the next call can open one again.
        /// </summary>
        public static void ShowInstance(HRSFX040000 form)
        {
            if (formInstance == null)
            {
                // formInstance is set before the fetch starts, so a second ShowInstance call made
                // while the request is still running is ignored too.
                formInstance = form;
                formInstance.ShowAfterCompleteAPI();
            }
        }

        void bgwGetBondTransfer_DoWork(object sender, DoWorkEventArgs e)
        {
            // The request carries only the session id. No control is touched here, because this
            // runs on a pool thread, and the raw response goes to the completion handler through
            // e.Result.
            GetBondTransfer request = new GetBondTransfer();

            string apiUrl = ProgramConstants.TradingServerUrl + ProgramConstants.GetBondTransferPath;
            HTTPHelper helper = new HTTPHelper();

            request.SessionId = PDBase.Instance().SessionId;
            string requestJson = request.ToJson(true);

            var result = helper.WebMethod(requestJson, apiUrl);
            e.Result = result;
        }

        /// <summary>
        /// RunWorkerCompleted runs on the UI thread because the worker is started from it, so
        /// controls can be updated here. The dialog is shown only on the success code. On "Error"
        /// or any other code, an empty one too, it closes.
        /// </summary>
        void bgwGetBondTransfer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HTTPResult result = e.Result as HTTPResult;
            try
            {
                // Only this code leads to parsing and showing the form. Every other code discards
                // the fetch data and closes the form.
                if (result.sCode == "DBWPF6074")
                {
                    this.m_GetBondTransfer.ParseJson(result.sRespJson);
                    if (this.m_ConfirmBondTransfer != null)
                    {
                        this.m_InstantlyUpperLimitAmount = this.m_GetBondTransfer.BondTransferDto.instantlyUpperLimitAmount;
                        this.m_InstantlyLowerLimitAmount = this.m_GetBondTransfer.BondTransferDto.instantlyLowerLimitAmount;
                        this.m_PaymentPossibleAmount = this.m_GetBondTransfer.BondTransferDto.paymentPossibleAmount;
                        long.Parse(this.m_InstantlyLowerLimitAmount).ToString("#,###.##", CultureInfo.InvariantCulture);
                        long.Parse(this.m_InstantlyUpperLimitAmount).ToString("#,###.##", CultureInfo.InvariantCulture);
                        // Gets the raw digit strings. The converted text stays local to
                        // setTextNote2, so the fields keep plain digits for btnConfirm_Click.
                        this.setTextNote2(this.m_InstantlyLowerLimitAmount, this.m_InstantlyUpperLimitAmount);

                        // 자동이체출금가능금액이 0 일 경우
                        if (m_PaymentPossibleAmount == "0")
                        {
                            // Zero is copied as is because the "#,###.##" format prints 0 as an
                            // empty string and would leave the label blank. Non-zero example:
                            // "1234567" becomes "1,234,567".
                            this.lblTransferAmountValue.Text = this.m_PaymentPossibleAmount;
                        }
                        else
                        {
                            this.lblTransferAmountValue.Text = long.Parse(this.m_PaymentPossibleAmount).ToString("#,###.##", CultureInfo.InvariantCulture);
                        }

                        float len = System.Drawing.Graphics.FromHwnd(IntPtr.Zero).MeasureString(this.lblTransferAmountValue.Text, this.lblTransferAmountValue.Font).Width;
                        // Puts the label's right edge on the textbox's right edge. With the
                        // designer sizes, the textbox spans 250 + 130 = 380 and the label is 130
                        // wide, so x = 250.
                        int x = this.txtTransferRequestAmount.Location.X + this.txtTransferRequestAmount.Width - this.lblTransferAmountValue.Width;
                        this.lblTransferAmountValue.Location = new Point(x, this.lblTransferAmountValue.Location.Y);
                    }
                    // Blocks until the dialog ends. Its owner is the top-most form under
                    // Workspace.Parent.
                    this.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
                }
                else if (result.sCode == "Error")
                {
                    this.m_GetBondTransfer = null;
                    CommonUtility.ShowErrorDialog(this._culInfo, CommonUtility.FormatErrorMessage(result), this);
                    // Never shown, so no closing clears the single instance.
                    formInstance = null;
                    this.Close();
                }
                else
                {
                    this.m_GetBondTransfer = null;
                    CommonUtility.ShowMessage(this.m_ResourceManager.GetString("HRSFX040000.MESSAGEBOX.CAPTION", this._culInfo),
                        this.m_ResourceManager.GetString("HRSFX040000.MESSAGEBOX.TITLE", this._culInfo),
                        result.sMessage, this);
                    formInstance = null;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ShowAfterCompleteAPI()
        {
            // Returns at once. The form becomes visible later, from the completion handler, so
            // callers cannot rely on it being shown when this returns.
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += this.bgwGetBondTransfer_DoWork;
            bgw.RunWorkerCompleted += this.bgwGetBondTransfer_RunWorkerCompleted;
            bgw.RunWorkerAsync();
        }

        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
            // Delays are in milliseconds: 5 s visible, 1 s before the first popup, 0.5 s between
            // popups.
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            if (enable)
            {
                toolTip.SetToolTip(this.btnCancel, this.m_ResourceManager.GetString(js.bta(33326), this._culInfo));
                toolTip.SetToolTip(this.btnConfirm, this.m_ResourceManager.GetString(js.bta(33306), this._culInfo));
                return;
            }
            toolTip.SetToolTip(this.btnCancel, "");
            toolTip.SetToolTip(this.btnConfirm, "");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Rectangle client = this.ClientRectangle;
            // Outer border inset by 5 px. With the 562 x 255 client area it is 552 x 215 and ends
            // at y = 220, just above the buttons at y = 225.
            Rectangle outer = new Rectangle(5, 5, client.Width - 10, client.Height - 40);
            Graphics g = e.Graphics;
            Pen pen = new Pen(ThemeStore.GetInstance().BorderColor, 1f);
            g.DrawRectangle(pen, outer);
            // Inner box at y 10 to 70, around the two amount rows at y 20 and 45.
            Rectangle inner = new Rectangle(10, 10, client.Width - MARGINLEFT, 60);
            g.DrawRectangle(pen, inner);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Cleared first so ShowInstance can open a new dialog. ReleaseAllResources only drops
            // the cached resource sets; later GetString calls load them again.
            formInstance = null;
            base.OnClosing(e);
            if (this.m_ResourceManager != null)
            {
                this.m_ResourceManager.ReleaseAllResources();
            }
            if (this.m_RmCommon != null)
            {
                this.m_RmCommon.ReleaseAllResources();
            }
        }

        private void init()
        {
            // Both managers must exist before any GetString call, and every text lookup in this
            // form goes through them.
            this.m_ResourceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX040000));
            this.m_RmCommon = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));
            this.BackColor = this.m_BackColor;
            this.btnConfirm.Text = this.m_ResourceManager.GetString(js.bta(33449), this._culInfo);
            this.btnCancel.Text = this.m_ResourceManager.GetString(js.bta(33415), this._culInfo);
            // Theme font and colours replace those set in InitializeComponent, so look and feel
            // come from ThemeStore rather than the designer values.
            Font font = ThemeStore.GetInstance().BaseFont;
            this.btnCancel.Font = font;
            this.btnConfirm.Font = font;
            this.lblCurrency.Font = font;
            this.lblCurrency1.Font = font;
            this.lblTransferAmount.Font = font;
            this.lblTransferAmountValue.Font = font;
            this.lblTransferRequestAmount.Font = font;
            this.txtTransferNote1.Font = font;
            this.txtTransferNote2.Font = font;
            this.txtTransferNote3.Font = font;
            this.txtTransferRequestAmount.Font = font;
            this.btnCancel.EnableFocus = true;
            this.btnConfirm.EnableFocus = true;
            this.txtTransferNote1.BackColor = this.m_BackColor;
            this.txtTransferNote2.BackColor = this.m_BackColor;
            this.txtTransferNote3.BackColor = this.m_BackColor;
            this.txtTransferNote1.ForeColor = ThemeStore.GetInstance().NoteTextColor;
            this.txtTransferNote2.ForeColor = ThemeStore.GetInstance().TextColor;
            this.txtTransferNote3.ForeColor = ThemeStore.GetInstance().NoteTextColor;
            // The chained assignment gives all five labels the same theme text colour.
            this.lblTransferAmount.ForeColor = this.lblTransferAmountValue.ForeColor = this.lblCurrency.ForeColor = this.lblCurrency1.ForeColor = this.lblTransferRequestAmount.ForeColor = ThemeStore.GetInstance().TextColor;
            this.txtTransferNote1.SetText(this.m_ResourceManager.GetString(js.bta(34108), this._culInfo).Trim());
            // Note 2 is built from several resource strings with a separator string between lines.
            // setTextNote2 later writes note 2 again, through Text and CustomText, once the limits
            // arrive.
            string note2 = this.m_ResourceManager.GetString(js.bta(34064), this._culInfo);
            note2 += this.m_ResourceManager.GetString(js.bta(34052), this._culInfo);
            note2 += this.m_ResourceManager.GetString(js.bta(34296), this._culInfo);
            note2 = note2 + js.bta(34284) + this.m_ResourceManager.GetString(js.bta(34286), this._culInfo);
            note2 = note2 + js.bta(34284) + this.m_ResourceManager.GetString(js.bta(34241), this._culInfo);
            note2 = note2 + js.bta(34284) + this.m_ResourceManager.GetString(js.bta(34228), this._culInfo);
            this.txtTransferNote2.SetText(note2.Trim());
            string note3 = this.m_ResourceManager.GetString(js.bta(34215), this._culInfo);
            note3 = note3 + js.bta(34284) + this.m_ResourceManager.GetString(js.bta(34202), this._culInfo);
            this.txtTransferNote3.SetText(note3.Trim());
            // Replaces the designer title with the resource string.
            this.Text = this.m_ResourceManager.GetString(js.bta(34189), this._culInfo);
            this.lblTransferAmount.Text = this.m_ResourceManager.GetString(js.bta(33918), this._culInfo);
            this.lblTransferRequestAmount.Text = this.m_ResourceManager.GetString(js.bta(33873), this._culInfo);
            this.lblCurrency.Text = this.m_ResourceManager.GetString(js.bta(48845), this._culInfo);
            this.lblCurrency1.Text = this.m_ResourceManager.GetString(js.bta(48845), this._culInfo);
        }

        /// <summary>
        /// Rewrites value in place. Traces: "5000" is below UNIT and non-zero, so it is only
        /// formatted and gets no suffix. "25000" gives 2.5, whose text "2.5" is shorter than 4
        /// characters and is used as is. "123456" gives 12.3456, which is long and so is formatted.
        /// "0" skips the first branch and becomes "0" plus the suffix. units.ToString() uses the
        /// current culture.
        /// </summary>
        private void calcText(ref string value)
        {
            double amount = double.Parse(value);
            if (amount < UNIT && amount != 0d)
            {
                value = amount.ToString(js.bta(48620), CultureInfo.InvariantCulture);
                return;
            }
            double units = amount / UNIT;
            if (units.ToString().Length < 4)
            {
                value = units.ToString();
            }
            else
            {
                value = units.ToString(js.bta(48620), CultureInfo.InvariantCulture);
            }
            value = value + this.m_ResourceManager.GetString(js.bta(48603), this._culInfo);
        }

        private void setTextNote2(string lowerValue, string upperValue)
        {
            this.calcText(ref lowerValue);
            this.calcText(ref upperValue);
            // Text is cleared before CustomText takes the composed string: prefix, lower, middle
            // text, upper, suffix, then three more resource lines joined by a separator.
            this.txtTransferNote2.Text = "";
            string text = this.m_ResourceManager.GetString(js.bta(48544), this._culInfo);
            text += lowerValue;
            text += this.m_ResourceManager.GetString(js.bta(48543), this._culInfo);
            text += upperValue;
            text += this.m_ResourceManager.GetString(js.bta(48254), this._culInfo);
            text = text + js.bta(48210) + this.m_ResourceManager.GetString(js.bta(48212), this._culInfo);
            text = text + js.bta(48210) + this.m_ResourceManager.GetString(js.bta(48199), this._culInfo);
            text = text + js.bta(48210) + this.m_ResourceManager.GetString(js.bta(48166), this._culInfo);
            this.txtTransferNote2.CustomText = text;
        }

        /// <summary>
        /// The owner is chosen by visibility. The message is parented to this form when it is
        /// shown; otherwise to the owner via CommonUtility.GetTopMostForm, or to Workspace.Parent when there is no owner.
        /// </summary>
        private void showMessage(string textButton, string textContentCode, string titleCode)
        {
            CommonUtility.ShowMessage(this.m_ResourceManager.GetString(titleCode, this._culInfo),
                this.m_ResourceManager.GetString(js.bta(48360), this._culInfo),
                this.m_ResourceManager.GetString(textContentCode, this._culInfo),
                this.Visible ? this : (this.Owner != null ? CommonUtility.GetTopMostForm(this) : Workspace.Parent));
        }

        private void HRSFX040000_Load(object sender, EventArgs e)
        {
            // Runs on every load, so each re-show is moved back to a valid position.
            HRSFX002000.MakeValidFormLocation(this);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Checks run in order: empty, zero, above the payable amount, outside the instant
            // limits, then the in-range case. Example with payable 500000 and limits 10000 to
            // 300000: "600,000" shows a message and clears the field; "400,000" asks for
            // confirmation and sends type "4"; "200,000" sends type "25" at once. Any exception is
            // only written to the console and the form stays as it is.
            try
            {
                string amount = this.txtTransferRequestAmount.Text.Replace(js.bta(48339), "");
                long requestAmount = 0L;
                if (amount != "")
                {
                    requestAmount = long.Parse(amount);
                }
                if (amount == "")
                {
                    this.txtTransferRequestAmount.Text = "";
                    this.showMessage(js.bta(48273), js.bta(45922), js.bta(45873));
                }
                else if ((amount == js.bta(45833)) || (long.Parse(amount) == 0L))
                {
                    this.txtTransferRequestAmount.Text = js.bta(45833);
                    this.showMessage(js.bta(48273), js.bta(45922), js.bta(45873));
                }
                else if (requestAmount > long.Parse(this.m_PaymentPossibleAmount))
                {
                    // The field shows the formatted amount while the modal message is up and is
                    // cleared after it closes.
                    this.txtTransferRequestAmount.Text = double.Parse(amount).ToString(js.bta(45835), CultureInfo.InvariantCulture);
                    this.showMessage(js.bta(48273), js.bta(45839), js.bta(46000));
                    this.txtTransferRequestAmount.Text = string.Empty;
                }
                else if ((requestAmount > long.Parse(this.m_InstantlyUpperLimitAmount)) || (requestAmount < long.Parse(this.m_InstantlyLowerLimitAmount)))
                {
                    // The owner is activated before hiding, so focus has somewhere to go. The
                    // confirmation dialog is then owned by the same owner.
                    this.Owner.Activate();
                    this.Hide();
                    this.m_TransferAmount = amount;
                    this.m_CashFlowType = 4.ToString();
                    this.txtTransferRequestAmount.Text = double.Parse(amount).ToString(js.bta(45835), CultureInfo.InvariantCulture);
                    HRSFX031003 dialog = new HRSFX031003();
                    dialog.TextButtonOK = this.m_ResourceManager.GetString(js.bta(45689), this._culInfo);
                    dialog.TextButtonCancel = this.m_ResourceManager.GetString(js.bta(46967), this._culInfo);
                    dialog.TextContent = string.Format(this.m_ResourceManager.GetString(js.bta(46951), this._culInfo), Environment.NewLine);
                    dialog.Text = this.m_ResourceManager.GetString(js.bta(46943), this._culInfo);
                    dialog.StartPosition = FormStartPosition.Manual;
                    // Centred over this form's bounds, then moved by MakeValidFormLocation if
                    // needed.
                    dialog.Location = CommonUtility.GetCenterLocation(this, dialog.Bounds);
                    HRSFX002000.MakeValidFormLocation(dialog);
                    // OK posts the confirm with type "4". Any other result shows this form again
                    // with base.Show and sends no request.
                    if (dialog.ShowDialog(this.Owner) == DialogResult.OK)
                    {
                        ConfirmBondTransfer request = new ConfirmBondTransfer();
                        request.SessionId = PDBase.Instance().SessionId;
                        BondTransfer transfer = new BondTransfer();
                        transfer.TransferAmount = this.m_TransferAmount;
                        transfer.CashFlowType = this.m_CashFlowType;
                        request.BondTransferDto = transfer;
                        BackgroundWorker bgw = new BackgroundWorker();
                        bgw.DoWork += this.bgwConfirmTransferService_DoWork;
                        bgw.RunWorkerCompleted += this.bgwConfirmTransferService_RunWorkerCompleted;
                        // The request travels as the worker argument. The completion handler
                        // decides whether this form shows again or is disposed.
                        bgw.RunWorkerAsync(request);
                    }
                    else
                    {
                        base.Show();
                    }
                }
                else
                {
                    // In-range amount: no extra confirmation, cash flow type "25", and the form
                    // hides before the request starts.
                    this.m_TransferAmount = amount;
                    this.m_CashFlowType = 25.ToString();
                    this.Hide();
                    ConfirmBondTransfer request = new ConfirmBondTransfer();
                    request.SessionId = PDBase.Instance().SessionId;
                    BondTransfer transfer = new BondTransfer();
                    transfer.TransferAmount = this.m_TransferAmount;
                    transfer.CashFlowType = this.m_CashFlowType;
                    request.BondTransferDto = transfer;
                    BackgroundWorker bgw = new BackgroundWorker();
                    bgw.DoWork += this.bgwConfirmTransferService_DoWork;
                    bgw.RunWorkerCompleted += this.bgwConfirmTransferService_RunWorkerCompleted;
                    bgw.RunWorkerAsync(request);
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
            }
        }

        private void bgwConfirmTransferService_DoWork(object sender, DoWorkEventArgs e)
        {
            // The caller has already filled the session id and transfer data. This only serializes
            // the request and posts it.
            ConfirmBondTransfer request = e.Argument as ConfirmBondTransfer;
            string apiUrl = ProgramConstants.TradingServerUrl + ProgramConstants.ConfirmBondTransferPath;
            HTTPHelper helper = new HTTPHelper();
            string requestJson = request.ToJson(true);
            e.Result = helper.WebMethod(requestJson, apiUrl);
        }

        private void bgwConfirmTransferService_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form can be disposed while the request runs, and calling ShowDialog on a
            // disposed form would throw.
            if (this.IsDisposed)
            {
                return;
            }
            HTTPResult result = e.Result as HTTPResult;
            if (result.sCode == js.bta(41194))
            {
                // Parsing into the existing object keeps any values a later path reads from it.
                this.m_ConfirmBondTransfer.ParseJson(result.sRespJson);
                try
                {
                    if (this.m_ConfirmBondTransfer != null)
                    {
                        this.m_ValidRatio = this.m_ConfirmBondTransfer.BondTransferDto.ValidRatio;
                        this.m_TransferAmount = this.m_ConfirmBondTransfer.BondTransferDto.transferAmount;
                        this.m_RegistFinancial = this.m_ConfirmBondTransfer.BondTransferDto.registFinancial;
                        bool requirePassword = false;
                        bool useMfa = false;
                        // MFA is considered only when the password setting is "1". Setting "1"
                        // with MFA "1" starts the mail request. Setting "1" alone opens
                        // HRSFX040001 with password true and MFA false. Any other setting passes
                        // false for both. Exceptions in this block are swallowed, and the form
                        // then stays hidden.
                        if (this.m_ConfirmBondTransfer.PasswordInfoDto.requireWithdrawalPasswordSetting == 1.ToString())
                        {
                            requirePassword = true;
                            if (this.m_ConfirmBondTransfer.PasswordInfoDto.useWithdrawalMfaFlag == 1.ToString())
                            {
                                useMfa = true;
                            }
                        }
                        if (!useMfa)
                        {
                            // Gets the cash flow type chosen at confirm, the payable amount from
                            // the fetch and the three values from this response.
                            HRSFX040001 form = new HRSFX040001(this.m_CashFlowType, this.m_PaymentPossibleAmount, this.m_ValidRatio, this.m_TransferAmount, this.m_RegistFinancial, requirePassword, useMfa);
                            form.Tooltip(Workspace.TooltipVisible);
                            form.ShowInTaskbar = false;
                            form.StartPosition = FormStartPosition.Manual;
                            form.Location = CommonUtility.GetCenterLocation(this, form.Bounds);
                            HRSFX002000.MakeValidFormLocation(form);
                            form.ShowDialog(CommonUtility.GetTopMostForm(this));
                            // Cancel returns to this dialog with its values kept. Any other result
                            // disposes this form, which ends the flow.
                            if (form.DialogResult == DialogResult.Cancel)
                            {
                                this.ShowDialog(CommonUtility.GetTopMostForm(this));
                            }
                            else
                            {
                                base.Dispose();
                            }
                        }
                        else
                        {
                            // The pin-code mail request runs on its own worker; HRSFX040001 opens
                            // only from its completion.
                            BackgroundWorker bgw = new BackgroundWorker();
                            bgw.DoWork += this.BgwMFAPinCodeMailRequest_DoWork;
                            bgw.RunWorkerCompleted += this.BgwMFAPinCodeMailRequest_RunWorkerCompleted;
                            bgw.RunWorkerAsync();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (result.sCode == js.bta(41125))
            {
                // Shows the formatted error, then re-opens this form modally so the amount can be
                // changed.
                CommonUtility.ShowErrorDialog(this._culInfo, CommonUtility.FormatErrorMessage(result), this);
                this.ShowDialog(CommonUtility.GetTopMostForm(this));
            }
            else
            {
                if (result.sCode == js.bta(41129))
                {
                    // For this code the form closes after the message instead of re-opening.
                    CommonUtility.ShowMessage(this.m_ResourceManager.GetString(js.bta(41115), this._culInfo), this.m_ResourceManager.GetString(js.bta(41194), this._culInfo), result.sMessage, this);
                    this.Close();
                }
                else if (result.sCode == js.bta(41092))
                {
                    // Asks whether to proceed using the server message. OK opens
                    // PinRegistration_Withdraw first. Both choices end with this form shown again.
                    HRSFX031003 dialog = new HRSFX031003();
                    dialog.Text = this.m_ResourceManager.GetString(js.bta(56165), this._culInfo);
                    dialog.StartPosition = FormStartPosition.CenterScreen;
                    dialog.TextContent = result.sMessage;
                    dialog.TextButtonCancel = this.m_ResourceManager.GetString(js.bta(56150), this._culInfo);
                    dialog.TextButtonOK = this.m_ResourceManager.GetString(js.bta(56129), this._culInfo);
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.SetOKButtonWidth(85);
                    dialog.ShowDialog(CommonUtility.GetTopMostForm(this));
                    if (dialog.DialogResult != DialogResult.OK)
                    {
                        this.ShowDialog(CommonUtility.GetTopMostForm(this));
                    }
                    else
                    {
                        new PinRegistration_Withdraw { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(CommonUtility.GetTopMostForm(this));
                        this.ShowDialog(CommonUtility.GetTopMostForm(this));
                    }
                }
                else if (CommonUtility.ShowMessage(this.m_ResourceManager.GetString(js.bta(41115), this._culInfo), this.m_ResourceManager.GetString(js.bta(41194), this._culInfo), result.sMessage, this) == DialogResult.OK)
                {
                    // Other codes re-open the form only when the message returns OK.
                    this.ShowDialog(CommonUtility.GetTopMostForm(this));
                }
                // Cleared after every error code, an empty one too, that does not close the form.
                this.m_ConfirmBondTransfer = new ConfirmBondTransfer();
            }
        }

        /// <summary>
        /// Shared by all MFA paths. On success the notice that is shown depends on ProgramVariant.Current, then
        /// HRSFX040001 opens with password and MFA both set to true. Cancel returns here; any other
        /// result disposes this form. A refused request shows its message, then this form again.
        /// </summary>
        private void BgwMFAPinCodeMailRequest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            HTTPResult result = e.Result as HTTPResult;
            if (result.sCode == js.bta(56214))
            {
                // Only the three checked variant values show a notice. Any other value skips it
                // and still opens HRSFX040001.
                if (ProgramVariant.Current == 1)
                {
                    CommonUtility.ShowMessage(this.m_ResourceManager.GetString(js.bta(55909), this._culInfo), null, string.Format(this.m_ResourceManager.GetString(js.bta(55891), this._culInfo), Environment.NewLine, this.m_ResourceManager.GetString(js.bta(55879), this._culInfo)), this);
                }
                else if (ProgramVariant.Current == ProgramVariant.Numbers.Second)
                {
                    CommonUtility.ShowMessage(this.m_ResourceManager.GetString(js.bta(55909), this._culInfo), null, string.Format(this.m_ResourceManager.GetString(js.bta(55861), this._culInfo), Environment.NewLine, this.m_ResourceManager.GetString(js.bta(55853), this._culInfo)), this);
                }
                else if (ProgramVariant.Current == ProgramVariant.Numbers.Third)
                {
                    CommonUtility.ShowMessage(this.m_ResourceManager.GetString(js.bta(55909), this._culInfo), null, string.Format(this.m_ResourceManager.GetString(js.bta(55891), this._culInfo), Environment.NewLine, this.m_ResourceManager.GetString(js.bta(55838), this._culInfo)), this);
                }
                // Password and MFA are both passed as true, because this handler is reached only
                // from the MFA branch.
                HRSFX040001 form = new HRSFX040001(this.m_CashFlowType, this.m_PaymentPossibleAmount, this.m_ValidRatio, this.m_TransferAmount, this.m_RegistFinancial, true, true);
                form.Tooltip(Workspace.TooltipVisible);
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.Manual;
                form.Location = CommonUtility.GetCenterLocation(this, form.Bounds);
                HRSFX002000.MakeValidFormLocation(form);
                form.ShowDialog(CommonUtility.GetTopMostForm(this));
                if (form.DialogResult == DialogResult.Cancel)
                {
                    this.ShowDialog(CommonUtility.GetTopMostForm(this));
                    return;
                }
                base.Dispose();
                return;
            }
            if (result.sCode == js.bta(55815))
            {
                // Shows the response error, then returns to this form so the user can retry.
                CommonUtility.ShowResponseError(this._culInfo, result, this);
                this.ShowDialog(CommonUtility.GetTopMostForm(this));
                return;
            }
            // Any other code shows the server message, then reopens this form.
            CommonUtility.ShowMessage(this.m_ResourceManager.GetString(js.bta(55909), this._culInfo), null, result.sMessage, this);
            this.ShowDialog(CommonUtility.GetTopMostForm(this));
        }

        private void BgwMFAPinCodeMailRequest_DoWork(object sender, DoWorkEventArgs e)
        {
            // Same server base URL as the other calls. The request carries the session id and a
            // password type.
            string apiUrl = ProgramConstants.TradingServerUrl + js.bta(55988);
            HTTPHelper helper = new HTTPHelper();
            MFAPinCodeMailRequest request = new MFAPinCodeMailRequest();
            request.SessionId = PDBase.Instance().SessionId;
            MFASettingDto setting = new MFASettingDto();
            setting.passwordType = js.bta(55763);
            request.MfaSettingDto = setting;
            HTTPResult result = helper.WebMethod(request.ToJson(true), apiUrl);
            e.Result = result;
        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps only control characters, digits and commas. Each later e.Handled assignment
            // overrides earlier ones, so the last matching rule decides. Past 9 characters left by
            // the Replace, only backspace gets through, unless text is selected, in which case
            // typing replaces it.
            TextBox textBox = sender as TextBox;
            string text = textBox.Text;
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
            if (text.Replace(js.bta(55751), "").Length > 9)
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
                if (textBox.SelectedText.Length > 0)
                {
                    e.Handled = false;
                }
                if (text.Contains(js.bta(55751)) && (text.Length <= 15) && (textBox.SelectionLength == text.Length))
                {
                    e.Handled = false;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtTransferRequestAmount_TextChanged(object sender, EventArgs e)
        {
            // Any character other than a comma or digit clears the whole field, for example pasted
            // "12a". Setting Text raises TextChanged again with "", and the loop then ends at
            // once.
            for (int i = 0; i < this.txtTransferRequestAmount.Text.Length; i++)
            {
                if ((this.txtTransferRequestAmount.Text[i] != ',') && !char.IsDigit(this.txtTransferRequestAmount.Text[i]))
                {
                    this.txtTransferRequestAmount.Text = "";
                    break;
                }
            }
        }

        private void txtTransferRequestAmount_Leave(object sender, EventArgs e)
        {
            // Reformats on leaving the field. "1234567" becomes "1,234,567", "0,000" becomes "0"
            // and "" stays "". Parse failures, such as a value too large for long, are swallowed
            // and leave the text unchanged.
            try
            {
                string s = this.txtTransferRequestAmount.Text.Replace(",", "");
                if (s == "")
                {
                    this.txtTransferRequestAmount.Text = "";
                }
                else if ((s == "0") || (long.Parse(s) == 0L))
                {
                    this.txtTransferRequestAmount.Text = "0";
                }
                else
                {
                    this.txtTransferRequestAmount.Text = double.Parse(s).ToString("#,###.##", CultureInfo.InvariantCulture);
                }
            }
            catch (Exception exception)
            {
            }
        }

        private void txtTransferRequestAmount_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Same formatting as Leave, but on Enter. Because non-empty text is required, the
                // inner empty case is reached only for text made of commas, for example ",," which
                // becomes "".
                if ((e.KeyCode == Keys.Return) && (this.txtTransferRequestAmount.Text != ""))
                {
                    string s = this.txtTransferRequestAmount.Text.Replace(",", "");
                    if (s == "")
                    {
                        this.txtTransferRequestAmount.Text = "";
                    }
                    else if ((s == "0") || (long.Parse(s) == 0L))
                    {
                        this.txtTransferRequestAmount.Text = "0";
                    }
                    else
                    {
                        this.txtTransferRequestAmount.Text = double.Parse(s).ToString("#,###.##", CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is created only when the designer adds components, hence the null check.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The fonts, colours and texts set here are replaced by init.
        /// AcceptButton makes Enter click btnConfirm, and CancelButton with DialogResult.Cancel
        /// makes Escape close through btnCancel_Click. ClientSize is 562 x 255 (0xff) and
        /// DetachedSizeForShowDialog is 568 x 283. NumberLength is 10 on the amount box, whose
        /// TextChanged, Leave, KeyUp and KeyPress handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtTransferRequestAmount = new Penguin.Controls.NumberTextbox();
            this.lblTransferAmountValue = new System.Windows.Forms.Label();
            this.lblCurrency1 = new System.Windows.Forms.Label();
            this.lblTransferAmount = new System.Windows.Forms.Label();
            this.lblTransferRequestAmount = new System.Windows.Forms.Label();
            this.btnConfirm = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.txtTransferNote1 = new Penguin.Controls.Components.PLabel();
            this.txtTransferNote2 = new Penguin.Controls.Components.PLabel();
            this.txtTransferNote3 = new Penguin.Controls.Components.PLabel();
            base.SuspendLayout();
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(385, 20);
            this.lblCurrency.Name = js.bta(55710);
            this.lblCurrency.Size = new System.Drawing.Size(26, 13);
            this.lblCurrency.TabIndex = 5;
            this.lblCurrency.Text = js.bta(55411);
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtTransferRequestAmount
            // 
            this.txtTransferRequestAmount.BackColor = System.Drawing.Color.White;
            this.txtTransferRequestAmount.ForeColor = System.Drawing.Color.Black;
            this.txtTransferRequestAmount.Location = new System.Drawing.Point(250, 45);
            this.txtTransferRequestAmount.Margin = new System.Windows.Forms.Padding(0);
            this.txtTransferRequestAmount.Name = js.bta(55415);
            this.txtTransferRequestAmount.NumberLength = 10;
            this.txtTransferRequestAmount.Size = new System.Drawing.Size(130, 20);
            this.txtTransferRequestAmount.TabIndex = 4;
            this.txtTransferRequestAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransferRequestAmount.TextChanged += new System.EventHandler(this.txtTransferRequestAmount_TextChanged);
            this.txtTransferRequestAmount.Leave += new System.EventHandler(this.txtTransferRequestAmount_Leave);
            this.txtTransferRequestAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTransferRequestAmount_KeyUp);
            this.txtTransferRequestAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // lblTransferAmountValue
            // 
            this.lblTransferAmountValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTransferAmountValue.Location = new System.Drawing.Point(250, 20);
            this.lblTransferAmountValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblTransferAmountValue.Name = js.bta(55379);
            this.lblTransferAmountValue.Size = new System.Drawing.Size(130, 15);
            this.lblTransferAmountValue.TabIndex = 2;
            this.lblTransferAmountValue.Text = js.bta(55370);
            this.lblTransferAmountValue.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblCurrency1
            // 
            this.lblCurrency1.Location = new System.Drawing.Point(385, 45);
            this.lblCurrency1.Name = js.bta(53353);
            this.lblCurrency1.Size = new System.Drawing.Size(24, 19);
            this.lblCurrency1.TabIndex = 3;
            this.lblCurrency1.Text = js.bta(55411);
            this.lblCurrency1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTransferAmount
            // 
            this.lblTransferAmount.AutoSize = true;
            this.lblTransferAmount.Font = new System.Drawing.Font(js.bta(53334), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTransferAmount.Location = new System.Drawing.Point(150, 20);
            this.lblTransferAmount.Name = js.bta(53311);
            this.lblTransferAmount.Size = new System.Drawing.Size(49, 15);
            this.lblTransferAmount.TabIndex = 0;
            this.lblTransferAmount.Text = js.bta(53258);
            this.lblTransferAmount.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTransferRequestAmount
            // 
            this.lblTransferRequestAmount.AutoSize = true;
            this.lblTransferRequestAmount.Font = new System.Drawing.Font(js.bta(53334), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTransferRequestAmount.Location = new System.Drawing.Point(150, 45);
            this.lblTransferRequestAmount.Name = js.bta(53472);
            this.lblTransferRequestAmount.Size = new System.Drawing.Size(49, 15);
            this.lblTransferRequestAmount.TabIndex = 1;
            this.lblTransferRequestAmount.Text = js.bta(53258);
            this.lblTransferRequestAmount.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnConfirm.FlatAppearance.BorderSize = 0;
            this.btnConfirm.Font = new System.Drawing.Font(js.bta(53334), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnConfirm.Location = new System.Drawing.Point(200, 225);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfirm.Name = js.bta(53465);
            this.btnConfirm.ReadOnly = false;
            this.btnConfirm.Size = new System.Drawing.Size(80, 21);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = js.bta(53444);
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Font = new System.Drawing.Font(js.bta(53334), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(285, 225);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = js.bta(53452);
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 21);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = js.bta(53430);
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtTransferNote1
            // 
            this.txtTransferNote1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTransferNote1.CustomText = "";
            this.txtTransferNote1.Font = new System.Drawing.Font(js.bta(53334), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTransferNote1.ForeColor = System.Drawing.Color.Transparent;
            this.txtTransferNote1.Location = new System.Drawing.Point(10, 84);
            this.txtTransferNote1.Margin = new System.Windows.Forms.Padding(6);
            this.txtTransferNote1.Name = js.bta(53437);
            this.txtTransferNote1.Size = new System.Drawing.Size(540, 17);
            this.txtTransferNote1.TabIndex = 8;
            // 
            // txtTransferNote2
            // 
            this.txtTransferNote2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTransferNote2.CustomText = "";
            this.txtTransferNote2.Font = new System.Drawing.Font(js.bta(53334), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTransferNote2.ForeColor = System.Drawing.Color.Black;
            this.txtTransferNote2.Location = new System.Drawing.Point(10, 101);
            this.txtTransferNote2.Margin = new System.Windows.Forms.Padding(6);
            this.txtTransferNote2.Name = js.bta(53422);
            this.txtTransferNote2.Size = new System.Drawing.Size(540, 62);
            this.txtTransferNote2.TabIndex = 5;
            // 
            // txtTransferNote3
            // 
            this.txtTransferNote3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTransferNote3.CustomText = "";
            this.txtTransferNote3.Font = new System.Drawing.Font(js.bta(53334), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTransferNote3.ForeColor = System.Drawing.Color.Transparent;
            this.txtTransferNote3.Location = new System.Drawing.Point(10, 163);
            this.txtTransferNote3.Margin = new System.Windows.Forms.Padding(6);
            this.txtTransferNote3.Name = js.bta(55161);
            this.txtTransferNote3.Size = new System.Drawing.Size(540, 34);
            this.txtTransferNote3.TabIndex = 9;
            // 
            // HRSFX040000
            // 
            base.AcceptButton = this.btnConfirm;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(562, 0xff);
            base.Controls.Add(this.lblTransferAmount);
            base.Controls.Add(this.lblTransferAmountValue);
            base.Controls.Add(this.lblCurrency);
            base.Controls.Add(this.lblTransferRequestAmount);
            base.Controls.Add(this.txtTransferRequestAmount);
            base.Controls.Add(this.lblCurrency1);
            base.Controls.Add(this.txtTransferNote1);
            base.Controls.Add(this.txtTransferNote2);
            base.Controls.Add(this.txtTransferNote3);
            base.Controls.Add(this.btnConfirm);
            base.Controls.Add(this.btnCancel);
            base.DetachedSizeForShowDialog = new System.Drawing.Size(0x238, 0x11b);
            base.DoubleBuffered = true;
            base.LocationForShowDialog = new System.Drawing.Point(15, 15);
            base.Name = "HRSFX040000";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "선물대용(주식담보대출)통장계좌입금신청";
            base.Load += new System.EventHandler(this.HRSFX040000_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
