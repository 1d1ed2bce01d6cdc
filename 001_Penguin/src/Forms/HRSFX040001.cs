/*
 * Shows a dialog that summarises a transfer (available amount, effective rate, requested amount
 * and registered institution) and can ask for a PIN and a second-factor code before sending an
 * execute-transfer request to the server. The parameterized constructor stores the incoming
 * strings, formats the amounts, wires the input filters and the code-mail button, and sizes the
 * layout by application version. On Load, LoadPinInputLayout hides whichever authentication rows
 * the two flags turn off and prefills the PIN from the login data. Both server calls run on
 * BackgroundWorkers and disable or hide the dialog until their RunWorkerCompleted handlers update
 * it on the UI thread, and the transfer result closes the dialog through DialogResult.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Core.HTTP;
using Penguin.Languages;
using Penguin.Data;
using Penguin.Data.MultiFactorAuthenticationService;
using Penguin.Dialogs;
using System.Text;
using System.ComponentModel;
using HTTP = Penguin.Core.HTTP.PIXAPI;

namespace Penguin.Forms
{
    /// <summary>
    /// Modal dialog built on MasterDialog; only the parameterized constructor supplies values and
    /// wires the input and code-mail handlers.
    /// </summary>
    public class HRSFX040001 : MasterDialog
    {
        private const int m_Margin = 5;
        /// <summary>
        /// Filled from the transfer response and inserted into the completion message.
        /// </summary>
        private string m_CashFlowId = "";
        /// <summary>
        /// Sent in the request and compared with CashFlowType.Receive and Pay string values to
        /// choose the completion message.
        /// </summary>
        private string m_cashFlowType = "";
        /// <summary>
        /// Amounts stay strings: they are parsed only for display, and the transfer amount is sent
        /// to the server unparsed.
        /// </summary>
        private string m_PaymentPossibleAmount;
        private string m_ValidRatio;
        private string m_TransferAmount;
        private string m_RegistFinancial;
        /// <summary>
        /// These two flags drive the layout in LoadPinInputLayout, the checks in isValidatePinInput
        /// and which credentials go into the request.
        /// </summary>
        private bool isDisplayPin;
        private bool isDisplay2Factor;
        /// <summary>
        /// Last accepted text of each input box, restored when the filter rejects a change.
        /// </summary>
        private string strOldText_pin = "";
        private string strOldText_pincode = "";

        /// <summary>
        /// Receives the parsed transfer response; clearMem sets it to null.
        /// </summary>
        ExecuteBondTransfer m_ExecuteBondTransfer = new ExecuteBondTransfer();

        private ResourceManager m_ResourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX040001));

        /// <summary>
        /// init runs setupControlsEN before any field below is assigned, so resource texts are in
        /// place first and the constructor only adds data values on top of them.
        /// </summary>
        public HRSFX040001(string cashFlowType, string paymentPossibleAmount, string validRatio, string transferAmount, string registFinancial, bool isDisplayPinAuthen, bool isDisplay2FactorAuthen)
        {
            this.InitializeComponent();
            this.init();
            m_PaymentPossibleAmount = paymentPossibleAmount;
            m_ValidRatio = validRatio;
            m_TransferAmount = transferAmount;
            m_RegistFinancial = registFinancial;
            m_cashFlowType = cashFlowType;
			isDisplayPin = isDisplayPinAuthen;

			isDisplay2Factor = isDisplay2FactorAuthen;
			txtPinInput.TextChanged += TxtPinInput_TextChanged;
			txt2FactorInput.TextChanged += Txt2FactorInput_TextChanged;
			btnMFARequest.Click += BtnMFARequest_Click;
			
			// If one parse throws, the labels after it keep their earlier text and the catch
			// swallows the error. Example: "1234567.8" is shown as "1,234,568", since "#,##0"
			// rounds away the fraction and adds group separators.
			try
            {
                // 振替可能額
                lblTransferAmountValue.Text = Double.Parse(m_PaymentPossibleAmount).ToString("#,##0", CultureInfo.InvariantCulture);

                // 実効レート
                lblEffectiveRateValue.Text = m_ValidRatio;

                // 振替依頼額
                lblTransferRequestValue.Text = Double.Parse(m_TransferAmount).ToString("#,##0", CultureInfo.InvariantCulture);

                // 登録金融機関
                if (CommonState.g_APCVersion != App.SECURITIES_VERSION)
                {
                    // The securities version keeps the resource text set in setupControlsEN, so
                    // registFinancial is ignored there.
                    lblRegisteredFinanceValue.Text = m_RegistFinancial;
                }
            }
            catch (Exception)
            { }

            // Runs after the designer layout so its sizes replace the designer defaults.
            ReloadUIByVersion();
        }

        /// <summary>
        /// The consumer sizes equal the designer defaults; the securities version is 40 px wider
        /// (gbMain 375 against 335) and any other version 11 px wider (346).
        /// </summary>
        private void ReloadUIByVersion()
        {
            if (CommonState.g_APCVersion == (int)App.CONSUMER_VERSION)
            {
                this.gbMain.Size = new System.Drawing.Size(335, 208);
                this.pnAuthenContainer.Size = new System.Drawing.Size(329, 83);
                this.lblSecureInputNotice.Size = new System.Drawing.Size(320, 27);
                this.ClientSize = new System.Drawing.Size(359, 250);
            }
            else if (CommonState.g_APCVersion == (int)App.SECURITIES_VERSION)
            {
                this.gbMain.Size = new System.Drawing.Size(375, 208);
                this.pnAuthenContainer.Size = new System.Drawing.Size(369, 83);
                this.lblSecureInputNotice.Size = new System.Drawing.Size(369, 27);
                this.ClientSize = new System.Drawing.Size(399, 250);
            }
            else
            {
                this.gbMain.Size = new System.Drawing.Size(346, 208);
                this.pnAuthenContainer.Size = new System.Drawing.Size(340, 83);
                this.lblSecureInputNotice.Size = new System.Drawing.Size(335, 27);
                this.ClientSize = new System.Drawing.Size(370, 250);
            }
        }

        #region event handler

        /// <summary>
        /// All three buttons stay disabled until the completed handler re-enables them, so a second
        /// request, a transfer or a cancel cannot start while the mail request runs.
        /// </summary>
        private void BtnMFARequest_Click(object sender, EventArgs e)
        {
            btnMFARequest.Enabled = false;
			btnCancel.Enabled = false;
			btnTransferExecute.Enabled = false;
			var bgwMFAPinCodeMailRequest = new BackgroundWorker();
			bgwMFAPinCodeMailRequest.DoWork += BgwMFAPinCodeMailRequest_DoWork;
			bgwMFAPinCodeMailRequest.RunWorkerCompleted += BgwMFAPinCodeMailRequest_RunWorkerCompleted;
			bgwMFAPinCodeMailRequest.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on the UI thread. The IsDisposed check stops it from touching controls if the
		/// dialog was disposed while the request was in flight.
		/// </summary>
		private void BgwMFAPinCodeMailRequest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (IsDisposed)
				return;

			Penguin.Core.HTTP.PIXAPIResponse res = e.Result as Penguin.Core.HTTP.PIXAPIResponse;

			// On status 200 the success text uses the same format resource with a version-specific
			// second argument; for a version outside the three listed no message appears, but the
			// buttons are still re-enabled below.
			if (res.sCode == PDBase.Instance().StatusCode200)
			{
                if (CommonState.g_APCVersion == (int)App.CONSUMER_VERSION)
                {
                    CommonUtility.ShowMessage(m_ResourceManager.GetString("NF_SAI_DIGITAL", _culInfo),
                                      null, String.Format(m_ResourceManager.GetString("MSG_CM_SAI_0020_C", _culInfo), Environment.NewLine, m_ResourceManager.GetString("NOR_SAI_TORIHIKI", _culInfo)),
                                      this);
                }
                else if (CommonState.g_APCVersion == (int)App.PRO_VERSION)
                {
                    CommonUtility.ShowMessage(m_ResourceManager.GetString("NF_SAI_DIGITAL", _culInfo),
                                      null, String.Format(m_ResourceManager.GetString("MSG_CM_SAI_0020_P", _culInfo), Environment.NewLine, m_ResourceManager.GetString("REP_SEC_RICH", _culInfo)),
                                      this);
                }
                else if (CommonState.g_APCVersion == (int)App.SECURITIES_VERSION)
                {
                    CommonUtility.ShowMessage(m_ResourceManager.GetString("NF_SAI_DIGITAL", _culInfo),
                                      null, String.Format(m_ResourceManager.GetString("MSG_CM_SAI_0020_C", _culInfo), Environment.NewLine, m_ResourceManager.GetString("NF_104950", _culInfo)),
                                      this);
                }
            }
            else if (res.sCode == PDBase.Instance().StatusCode202)
			{
				// Status 202 goes through the shared response-error display; any other status
				// shows the server's own message.
				CommonUtility.ShowResponseError(_culInfo, res, this);
			}
			else
			{
				CommonUtility.ShowMessage(m_ResourceManager.GetString("NF_SAI_DIGITAL", _culInfo), null, res.sMessage, this);
			}

			btnMFARequest.Enabled = true;
			btnCancel.Enabled = true;
			btnTransferExecute.Enabled = true;
		}

		/// <summary>
		/// Runs on the worker thread and touches no controls: it posts the session id and the
		/// TORIHIKI password type as JSON, and the response reaches the completed handler through
		/// e.Result.
		/// </summary>
		private void BgwMFAPinCodeMailRequest_DoWork(object sender, DoWorkEventArgs e)
		{
			var url = App.HOST_NAME + PDBase.Instance().URL200_CM_SAI_0020_A;
			HTTP http = new HTTP();
			var request = new MFAPinCodeMailRequest();
			request.SessionId = Penguin.Data.PDBase.Instance().SessionId;
			request.MfaSettingDto = new MFASettingDto { passwordType = MFASetting.PSWD_TYPE_TORIHIKI };
			var res = http.WebMethod(request.ToJson(), url);
			e.Result = res;
		}

		/// <summary>
		/// Filters the second-factor box through CheckUtil.checkKeyNumber. A non-empty result
		/// replaces the text, becomes the remembered value and moves the caret to the end. An empty
		/// result restores the last accepted text, and clearing the box resets that memory.
		/// </summary>
		private void Txt2FactorInput_TextChanged(object sender, EventArgs e)
		{
			var inputString  = ((TextBox)sender).Text;
			if(!inputString.Equals(string.Empty))
			{
				var result = CheckUtil.checkKeyNumber(inputString);
				if(result.Length > 0)
				{
					((TextBox)sender).Text = result;
					strOldText_pincode = ((TextBox)sender).Text;
					((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length;
				}
				else
				{
					((TextBox)sender).Text = strOldText_pincode;
				}
			}
			else
				strOldText_pincode = string.Empty;
		}

		/// <summary>
		/// Same filter for the PIN box. Its remembered value is first seeded with the login PIN in
		/// LoadPinInputLayout.
		/// </summary>
		private void TxtPinInput_TextChanged(object sender, EventArgs e)
		{
			var inputString = ((TextBox)sender).Text;
			if(!inputString.Equals(string.Empty))
			{
				var result = CheckUtil.checkKeyNumber(inputString);
				if (result.Length > 0)
				{
					((TextBox)sender).Text = result;
					strOldText_pin = ((TextBox)sender).Text;
					((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length;
				}
				else
				{
					((TextBox)sender).Text = strOldText_pin;
				}
			}
			else
				strOldText_pin = string.Empty;
        }
        #endregion event handler

        /// <summary>
        /// Leaves both flags false and wires no TextChanged or code-mail handlers; OpenForm uses
        /// this constructor.
        /// </summary>
        public HRSFX040001()
        {
            this.InitializeComponent();
            this.init();
        }

        /// <summary>
        /// A new ToolTip is created on each call. The delays are in milliseconds (5000 before
        /// hiding, 1000 before showing, 500 between controls), and disabling sets empty tips rather
        /// than removing the object.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);

            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            if (enable)
            {
                string tooltipTextCancel = m_ResourceManager.GetString("NF_TOOLTIP_300000", _culInfo);
                string tooltipTextInsert = m_ResourceManager.GetString("NF_TOOLTIP_300002", _culInfo);
                toolTip.SetToolTip(btnTransferExecute, tooltipTextInsert);
                toolTip.SetToolTip(this.btnCancel, tooltipTextCancel);
            }
            else
            {
                toolTip.SetToolTip(btnTransferExecute, "");
                toolTip.SetToolTip(this.btnCancel, "");
            }
        }

        /// <summary>
        /// The size argument is not read; every label, button and text box gets the shared
        /// application font.
        /// </summary>
        public override void FontSize(int size)
        {
            Font font = CommonState.GetInstance().applFont;

            lblCurrency.Font               = font;
            lblCurrency1.Font              = font;
            lblCurrency2.Font              = font;
            lblEffectiveRate.Font          = font;
            lblEffectiveRateValue.Font     = font;
            lblRegisteredFinance.Font      = font;
            lblRegisteredFinanceValue.Font = font;
            lblTransferAmount.Font         = font;
            lblTransferAmountValue.Font    = font;
            lblTransferRequest.Font        = font;
            lblTransferRequestValue.Font   = font;

            btnCancel.Font          = font;
            btnTransferExecute.Font = font;

			btnMFARequest.Font = font;
			lbl2FactorInput.Font = font;
			lblPinInput.Font = font;
			lblSecureInputNotice.Font = font;

			txtPinInput.Font = font;
			txt2FactorInput.Font = font;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// Called from init during construction, so the securities value text set here stays,
        /// because the constructor overwrites it only for other versions.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            // The chained assignment gives every listed label the active foreground color in one
            // statement.
            lblTransferRequestValue.ForeColor = lblRegisteredFinanceValue.ForeColor = lblEffectiveRateValue.ForeColor = lblTransferAmountValue.ForeColor = lblCurrency2.ForeColor = lblCurrency1.ForeColor = lblCurrency.ForeColor = lblSecureInputNotice.ForeColor = lblPinInput.ForeColor = lbl2FactorInput.ForeColor = lblRegisteredFinance.ForeColor = lblTransferRequest.ForeColor = lblEffectiveRate.ForeColor = lblTransferAmount.ForeColor = CommonState.GetInstance().ActiveForeColor;

            gbMain.BorderColor = CommonState.GetInstance().ActiveBorderColor;
            lblTransferAmount.Text = m_ResourceManager.GetString("CMN_TRANSFER_AMOUNT", _culInfo);
            lblEffectiveRate.Text = m_ResourceManager.GetString("CMN_EFFECTIVE_RATE", _culInfo);
            lblTransferRequest.Text = m_ResourceManager.GetString("NF_400305", _culInfo);
            // The securities version takes its registered-institution text from resources.
            if (CommonState.g_APCVersion == App.SECURITIES_VERSION)
            {
             lblRegisteredFinance.Text   = m_ResourceManager.GetString("NF_500563", _culInfo);
             lblRegisteredFinanceValue.Text   = m_ResourceManager.GetString("REP_SEC_ALRELIN_SHOGRO_KIN_TAR", _culInfo);
            }
            else
            {
                lblRegisteredFinance.Text = m_ResourceManager.GetString("NF_400115", _culInfo);
            }
            lblCurrency.Text = m_ResourceManager.GetString("NF_400200", _culInfo);
            lblCurrency1.Text = m_ResourceManager.GetString("NF_400200", _culInfo);

            btnTransferExecute.Text = m_ResourceManager.GetString("NF_400002", _culInfo);
            btnCancel.Text = m_ResourceManager.GetString("NF_400001", _culInfo);

            Text = m_ResourceManager.GetString("PAGE_TITLE_HRS_SFX040001", _culInfo);

            btnMFARequest.Text = m_ResourceManager.GetString("NF_MAIL_400200", _culInfo);
            // {0} becomes a line break and {1} a version-specific name; for any other version the
            // notice keeps the designer's empty text.
            if (CommonState.g_APCVersion == (int)App.CONSUMER_VERSION)
            {
                this.lblSecureInputNotice.Text = String.Format(m_ResourceManager.GetString("NF_ANNOUNCEMENT_PIN_300200", _culInfo), Environment.NewLine, m_ResourceManager.GetString("NOR_SAI_TORIHIKI", _culInfo));
            }
            else if (CommonState.g_APCVersion == (int)App.PRO_VERSION)
            {
                this.lblSecureInputNotice.Text = String.Format(m_ResourceManager.GetString("NF_ANNOUNCEMENT_PIN_300200", _culInfo), Environment.NewLine, m_ResourceManager.GetString("REP_SEC_RICH", _culInfo));
            }
            else if (CommonState.g_APCVersion == (int)App.SECURITIES_VERSION)
            {
                this.lblSecureInputNotice.Text = String.Format(m_ResourceManager.GetString("NF_ANNOUNCEMENT_PIN_300200", _culInfo), Environment.NewLine, m_ResourceManager.GetString("MSG_EXPLAIN_56", _culInfo));
            }
            this.lblPinInput.Text = m_ResourceManager.GetString("NF_PIN_300200", _culInfo);
            this.lbl2FactorInput.Text = m_ResourceManager.GetString("NF_400003", _culInfo);
        }

        /// <summary>
        /// Shared by both constructors: back color and resource texts first, then tooltips per the
        /// workspace setting, then focus enabled on the two main buttons.
        /// </summary>
        private void init()
        {
            this.BackColor = CommonState.GetInstance().ActiveFormBackColor;
            setupControlsEN();

            this.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);

            btnCancel.EnableFocus = true;
            btnTransferExecute.EnableFocus = true;
        }


        #region MessageBox

        /// <summary>
        /// Builds the text from the common pattern (line break, form Name, message), centres the
        /// dialog on this form, corrects an off-screen position, and shows it modally over the
        /// top-most form.
        /// </summary>
        private DialogResult showError(String mess)
        {
            String formNamePattern = new ResourceManager(typeof(CMMSG)).GetString("NF_COMMON_300001", _culInfo);
            HRSFX031002 dlg = new HRSFX031002();
            string tmpMess = String.Format(formNamePattern, Environment.NewLine, Name, mess);
            dlg.TextContent = tmpMess;

            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = CommonUtility.GetCenterLocation(this, dlg.Bounds);

            // 画面外にはみ出る場合は位置を補正します
            HRSFX002000.MakeValidFormLocation(dlg);

            return dlg.ShowDialog(CommonUtility.GetTopMostForm(this));
        }
        #endregion

        /// <summary>
        /// Application.Run starts a separate message loop for a parameterless instance and blocks
        /// until that form closes.
        /// </summary>
        private void OpenForm()
        {
            HRSFX040001 am = new HRSFX040001();
            Application.Run(am);
        }
        /// <summary>
        /// Only emptiness is checked, PIN first, so at most one message is shown per click; the
        /// designer limits both boxes to 4 characters.
        /// </summary>
        private bool isValidatePinInput()
        {
            if(isDisplayPin && txtPinInput.Text == "")
            {
                var text = m_ResourceManager.GetString("MSG_CM_VAL_0012", _culInfo);
                CommonUtility.ShowMessage(m_ResourceManager.GetString("NF_VALIDATE_ERROR", _culInfo), 
                                  null,
                                  text, 
                                  this);
                return false;
            }
            else if(isDisplay2Factor && txt2FactorInput.Text == "")
            {
                var text = m_ResourceManager.GetString("MSG_CM_VAL_0011", _culInfo);
				CommonUtility.ShowMessage(m_ResourceManager.GetString("NF_VALIDATE_ERROR", _culInfo),
								  null,
								  text,
								  this);
				return false;
			}
			return true;
		}

		#region Button Event Handlers

		/// <summary>
		/// The request is built on the UI thread and handed to the worker as its argument. Opacity
		/// 0 hides the dialog while the call runs, and the completed handler later either closes it
		/// or sets Opacity back to 1.
		/// </summary>
		private void btnTransferExecute_Click(object sender, EventArgs e)
        {
			if (isValidatePinInput())
			{
				try
				{
					// 振替実行サービス
					var request = new ExecuteBondTransfer();
					request.SessionId = PDBase.Instance().SessionId;
					//証券総合振替のRequestパラメータを設定
					var bondTransferData = new BondTransfer();
					bondTransferData.TransferAmount = m_TransferAmount;
					bondTransferData.CashFlowType = m_cashFlowType;

					// Each credential is included only when its field is displayed, trimmed of
					// surrounding spaces.
					if(isDisplayPin)
						request.SecurePassword = txtPinInput.Text.Trim();
					if(isDisplay2Factor)
						request.PinCode = txt2FactorInput.Text.Trim();

					request.BondTransferDto = bondTransferData;

					var bgwExecuteBondTransferService = new BackgroundWorker();
					bgwExecuteBondTransferService.DoWork += bgwExecuteBondTransferService_DoWork;
					bgwExecuteBondTransferService.RunWorkerCompleted += bgwExecuteBondTransferService_RunWorkerCompleted;
					bgwExecuteBondTransferService.RunWorkerAsync(request);
					Opacity = 0;
				}
				catch (Exception)
				{
					;
				}
			}
        }

		/// <summary>
		/// Worker-thread step: serializes the request and posts it to HOST_NAME +
		/// URL200_CM_SAI_0015_A.
		/// </summary>
		private void bgwExecuteBondTransferService_DoWork(object sender, DoWorkEventArgs e)
		{
			var request = e.Argument as ExecuteBondTransfer;
			var url = App.HOST_NAME + PDBase.Instance().URL200_CM_SAI_0015_A;
			HTTP http = new HTTP();
			string requestString = request.ToJson();
			e.Result = http.WebMethod(requestString, url);
		}

		/// <summary>
		/// On status 200 the response JSON fills m_ExecuteBondTransfer and its cashFlowId goes into
		/// the message. A cash flow type matching neither Receive nor Pay keeps the MSG_CM_VAL_0014
		/// text with an empty title. DialogResult becomes OK whatever button the user pressed, and
		/// memory is cleared only on OK.
		/// </summary>
		private void bgwExecuteBondTransferService_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Penguin.Core.HTTP.PIXAPIResponse res = e.Result as Penguin.Core.HTTP.PIXAPIResponse;
			if (res.sCode == PDBase.Instance().StatusCode200)
			{
				m_ExecuteBondTransfer.ParseJson(res.sRespJson);
				try
				{
					if (null != m_ExecuteBondTransfer)
					{
					    m_CashFlowId = m_ExecuteBondTransfer.BondTransferDto.cashFlowId;
						String transactionName = "";
						String mess = m_ResourceManager.GetString("MSG_CM_VAL_0014", _culInfo);
						if (m_cashFlowType.Equals(CashFlowType.Receive.GetStringValue()))
						{
							transactionName = m_ResourceManager.GetString("NF_SELLING_BONDS", _culInfo);
							mess = String.Format(m_ResourceManager.GetString("MSG_CM_INF_0012", _culInfo), Environment.NewLine, m_CashFlowId);
						}
						else if (m_cashFlowType.Equals(CashFlowType.Pay.GetStringValue()))
						{
							transactionName = m_ResourceManager.GetString("NF_BUYING_BOND", _culInfo);
							mess = String.Format(m_ResourceManager.GetString("MSG_CM_INF_0013", _culInfo), Environment.NewLine, m_CashFlowId);
						}

						if (CommonUtility.ShowMessage(transactionName,
										   m_ResourceManager.GetString("PAGE_TITLE_HRS_SFX040001", _culInfo),
										   mess,
										   this) == DialogResult.OK)
						{
							clearMem();
						}

						DialogResult = DialogResult.OK;
					}
				}
				catch (Exception)
				{
					;
				}
			}
			else
			{
				if (res.sCode == PDBase.Instance().StatusCode202)
				{
					CommonUtility.ShowResponseError(_culInfo, res, this);
				}
				else
				{
                    String caption = m_ResourceManager.GetString("PAGE_TITLE_HRS_SFX040001", _culInfo);
                    // A substring match on the status code switches the caption to the
                    // secure-entry title.
                    if (res.sCode.Contains(PDBase.Instance().CodeMFA3108003))
                    {
                        caption = m_ResourceManager.GetString("NF_SECURE_ENTER", _culInfo);
                    }
                    DialogResult dialogResult = CommonUtility.ShowMessage(caption,
                                    m_ResourceManager.GetString("PAGE_TITLE_HRS_SFX040001", _culInfo),
									res.sMessage,
									this);

					// A PIN security error or code 20001000 makes the hidden dialog visible again
					// so the user can re-enter credentials; for other errors, acknowledging with
					// OK clears memory and closes the dialog.
					if (res.sCode == PDBase.Instance().PIN_SECURITY_ERROR || res.sCode == PDBase.Instance().StatusCode20001000)
					{
						Opacity = 1;
					}
					else if (dialogResult == DialogResult.OK)
					{
						clearMem();
						DialogResult = DialogResult.OK;
					}
                }
            }
        }

		/// <summary>
		/// Looks up the title, header and content in the HRSFX040000 resources instead of this
		/// form's own.
		/// </summary>
		private void showMessage(String textButton, String textContentCode, String titleCode)
        {
            ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX040000));
            CommonUtility.ShowMessage(resourceManager.GetString(titleCode, _culInfo),
                             resourceManager.GetString("COMMON_HEADER", _culInfo),
                             resourceManager.GetString(textContentCode, _culInfo),
                             this);

        }
        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so Esc closes the dialog the same way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        /// <summary>
        /// Controls is not searched recursively and the type test is exact, so only Labels placed
        /// directly on the form change; those inside gbMain or the panel do not.
        /// </summary>
        private void setTextColor(Color color)
        {
            foreach (Control control in Controls)
            {
                if (control.GetType() == typeof(Label))
                {
                    control.ForeColor = color;
                }
            }
        }

        #region Form events

        /// <summary>
        /// Layout is fixed before focusing so that hidden rows are already gone when the dialog
        /// appears.
        /// </summary>
        private void HRSFX040001_Load(object sender, EventArgs e)
        {
            LoadPinInputLayout();
            btnTransferExecute.Focus();
            this.Focus();
            this.Icon = null;
        }

        /// <summary>
        /// With neither field, the panel and mail button are hidden, the buttons move 40 px left
        /// and the height is 204. With the PIN only, the code row, mail button and notice are
        /// hidden and the PIN row moves up by the notice height (27: label Y 37 to 10, box Y 34 to
        /// 7). The panel is set to 80 high and the form shrinks by 22 + 27 = 49. Other combinations
        /// keep the designer layout.
        /// </summary>
        private void LoadPinInputLayout()
		{
            if (!isDisplayPin && !isDisplay2Factor)
            {
				pnAuthenContainer.Visible = false;
				btnMFARequest.Visible = false;
				btnTransferExecute.Location = new System.Drawing.Point(btnTransferExecute.Location.X - 40, btnTransferExecute.Location.Y);
				btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X - 40, btnCancel.Location.Y);
				this.Height = 204;
			}
			else if (isDisplayPin && !isDisplay2Factor)
			{
				lbl2FactorInput.Visible = false;
				txt2FactorInput.Visible = false;
				btnMFARequest.Visible = false;
				lblSecureInputNotice.Visible = false;
				btnTransferExecute.Location = new System.Drawing.Point(btnTransferExecute.Location.X - 40, btnTransferExecute.Location.Y);
				btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X - 40, btnCancel.Location.Y);

				lblPinInput.Location = new System.Drawing.Point(lblPinInput.Location.X, lblPinInput.Location.Y - lblSecureInputNotice.Height);
				txtPinInput.Location = new System.Drawing.Point(txtPinInput.Location.X, txtPinInput.Location.Y - lblSecureInputNotice.Height);
				pnAuthenContainer.Height = 80;
				this.Size = new System.Drawing.Size(this.Width, this.Height - 22 - lblSecureInputNotice.Height);
			}
			// Assigning Text passes the login PIN through TxtPinInput_TextChanged, which the
			// parameterized constructor wired; the line after it stores the raw login PIN as the
			// last accepted text.
			txtPinInput.Text = Penguin.Data.Login.LoginInstance().Pin;
			strOldText_pin = Penguin.Data.Login.LoginInstance().Pin;
		}

        /// <summary>
        /// Drops the parsed response and releases the resource sets cached by m_ResourceManager.
        /// </summary>
        private void clearMem()
        {
            if (null != m_ExecuteBondTransfer)
            {
                m_ExecuteBondTransfer = null;
            }

            if (m_ResourceManager != null)
            {
                m_ResourceManager.ReleaseAllResources();
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer disposal pattern: components is never assigned in this class, so only the base
        /// disposal does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: every text starts empty and is filled by setupControlsEN, and both
        /// input boxes mask with '*' and accept at most 4 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.btnTransferExecute = new Penguin.Controls.Components.PCButton();
            this.lblCurrency1 = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblRegisteredFinanceValue = new System.Windows.Forms.Label();
            this.lblTransferRequestValue = new System.Windows.Forms.Label();
            this.lblEffectiveRateValue = new System.Windows.Forms.Label();
            this.lblTransferAmountValue = new System.Windows.Forms.Label();
            this.lblRegisteredFinance = new System.Windows.Forms.Label();
            this.lblTransferRequest = new System.Windows.Forms.Label();
            this.lblEffectiveRate = new System.Windows.Forms.Label();
            this.lblTransferAmount = new System.Windows.Forms.Label();
            this.lblCurrency2 = new System.Windows.Forms.Label();
            this.gbMain = new Penguin.Controls.CustomGroupBox();
            this.pnAuthenContainer = new System.Windows.Forms.Panel();
            this.txt2FactorInput = new System.Windows.Forms.TextBox();
            this.txtPinInput = new System.Windows.Forms.TextBox();
            this.lbl2FactorInput = new System.Windows.Forms.Label();
            this.lblPinInput = new System.Windows.Forms.Label();
            this.lblSecureInputNotice = new System.Windows.Forms.Label();
            this.btnMFARequest = new Penguin.Controls.Components.PCButton();
            this.gbMain.SuspendLayout();
            this.pnAuthenContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(227, 223);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(79, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTransferExecute
            // 
            this.btnTransferExecute.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnTransferExecute.BackColor = System.Drawing.Color.Transparent;
            this.btnTransferExecute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTransferExecute.FlatAppearance.BorderSize = 0;
            this.btnTransferExecute.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTransferExecute.Location = new System.Drawing.Point(143, 223);
            this.btnTransferExecute.Margin = new System.Windows.Forms.Padding(0);
            this.btnTransferExecute.Name = "btnTransferExecute";
            this.btnTransferExecute.ReadOnly = false;
            this.btnTransferExecute.Size = new System.Drawing.Size(79, 23);
            this.btnTransferExecute.TabIndex = 0;
            this.btnTransferExecute.Text = "";
            this.btnTransferExecute.UseVisualStyleBackColor = false;
            this.btnTransferExecute.Click += new System.EventHandler(this.btnTransferExecute_Click);
            // 
            // lblCurrency1
            // 
            this.lblCurrency1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrency1.AutoSize = true;
            this.lblCurrency1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCurrency1.Location = new System.Drawing.Point(304, 75);
            this.lblCurrency1.Name = "lblCurrency1";
            this.lblCurrency1.Size = new System.Drawing.Size(29, 13);
            this.lblCurrency1.TabIndex = 9;
            this.lblCurrency1.Text = "";
            this.lblCurrency1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(304, 13);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(29, 13);
            this.lblCurrency.TabIndex = 8;
            this.lblCurrency.Text = "";
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRegisteredFinanceValue
            // 
            this.lblRegisteredFinanceValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegisteredFinanceValue.AutoEllipsis = true;
            this.lblRegisteredFinanceValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRegisteredFinanceValue.Location = new System.Drawing.Point(93, 106);
            this.lblRegisteredFinanceValue.Name = "lblRegisteredFinanceValue";
            this.lblRegisteredFinanceValue.Size = new System.Drawing.Size(232, 12);
            this.lblRegisteredFinanceValue.TabIndex = 7;
            this.lblRegisteredFinanceValue.Text = "";
            this.lblRegisteredFinanceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTransferRequestValue
            // 
            this.lblTransferRequestValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransferRequestValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTransferRequestValue.Location = new System.Drawing.Point(127, 75);
            this.lblTransferRequestValue.Name = "lblTransferRequestValue";
            this.lblTransferRequestValue.Size = new System.Drawing.Size(174, 12);
            this.lblTransferRequestValue.TabIndex = 6;
            this.lblTransferRequestValue.Text = "";
            this.lblTransferRequestValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEffectiveRateValue
            // 
            this.lblEffectiveRateValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEffectiveRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEffectiveRateValue.Location = new System.Drawing.Point(125, 44);
            this.lblEffectiveRateValue.Name = "lblEffectiveRateValue";
            this.lblEffectiveRateValue.Size = new System.Drawing.Size(176, 12);
            this.lblEffectiveRateValue.TabIndex = 5;
            this.lblEffectiveRateValue.Text = "";
            this.lblEffectiveRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTransferAmountValue
            // 
            this.lblTransferAmountValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransferAmountValue.Location = new System.Drawing.Point(123, 13);
            this.lblTransferAmountValue.Name = "lblTransferAmountValue";
            this.lblTransferAmountValue.Size = new System.Drawing.Size(178, 12);
            this.lblTransferAmountValue.TabIndex = 4;
            this.lblTransferAmountValue.Text = "";
            this.lblTransferAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRegisteredFinance
            // 
            this.lblRegisteredFinance.AutoSize = true;
            this.lblRegisteredFinance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRegisteredFinance.Location = new System.Drawing.Point(7, 106);
            this.lblRegisteredFinance.Name = "lblRegisteredFinance";
            this.lblRegisteredFinance.Size = new System.Drawing.Size(187, 13);
            this.lblRegisteredFinance.TabIndex = 3;
            this.lblRegisteredFinance.Text = "";
            // 
            // lblTransferRequest
            // 
            this.lblTransferRequest.AutoSize = true;
            this.lblTransferRequest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTransferRequest.Location = new System.Drawing.Point(7, 75);
            this.lblTransferRequest.Name = "lblTransferRequest";
            this.lblTransferRequest.Size = new System.Drawing.Size(164, 13);
            this.lblTransferRequest.TabIndex = 2;
            this.lblTransferRequest.Text = "";
            // 
            // lblEffectiveRate
            // 
            this.lblEffectiveRate.AutoSize = true;
            this.lblEffectiveRate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEffectiveRate.Location = new System.Drawing.Point(7, 44);
            this.lblEffectiveRate.Name = "lblEffectiveRate";
            this.lblEffectiveRate.Size = new System.Drawing.Size(158, 13);
            this.lblEffectiveRate.TabIndex = 1;
            this.lblEffectiveRate.Text = "";
            // 
            // lblTransferAmount
            // 
            this.lblTransferAmount.AutoSize = true;
            this.lblTransferAmount.Location = new System.Drawing.Point(7, 13);
            this.lblTransferAmount.Name = "lblTransferAmount";
            this.lblTransferAmount.Size = new System.Drawing.Size(144, 13);
            this.lblTransferAmount.TabIndex = 0;
            this.lblTransferAmount.Text = "";
            // 
            // lblCurrency2
            // 
            this.lblCurrency2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrency2.AutoSize = true;
            this.lblCurrency2.Location = new System.Drawing.Point(304, 44);
            this.lblCurrency2.Name = "lblCurrency2";
            this.lblCurrency2.Size = new System.Drawing.Size(14, 13);
            this.lblCurrency2.TabIndex = 10;
            this.lblCurrency2.Text = "";
            this.lblCurrency2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbMain
            // 
            this.gbMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.gbMain.BorderColor = System.Drawing.Color.Black;
            this.gbMain.BorderSize = 1;
            this.gbMain.Controls.Add(this.pnAuthenContainer);
            this.gbMain.Controls.Add(this.lblCurrency2);
            this.gbMain.Controls.Add(this.lblCurrency1);
            this.gbMain.Controls.Add(this.lblTransferAmount);
            this.gbMain.Controls.Add(this.lblTransferRequest);
            this.gbMain.Controls.Add(this.lblCurrency);
            this.gbMain.Controls.Add(this.lblTransferRequestValue);
            this.gbMain.Controls.Add(this.lblEffectiveRateValue);
            this.gbMain.Controls.Add(this.lblTransferAmountValue);
            this.gbMain.Controls.Add(this.lblEffectiveRate);
            this.gbMain.Controls.Add(this.lblRegisteredFinanceValue);
            this.gbMain.Controls.Add(this.lblRegisteredFinance);
            this.gbMain.Location = new System.Drawing.Point(12, 10);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(335, 208);
            this.gbMain.TabIndex = 11;
            this.gbMain.TextColor = System.Drawing.Color.Black;
            // 
            // pnAuthenContainer
            // 
            this.pnAuthenContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnAuthenContainer.Controls.Add(this.txt2FactorInput);
            this.pnAuthenContainer.Controls.Add(this.txtPinInput);
            this.pnAuthenContainer.Controls.Add(this.lbl2FactorInput);
            this.pnAuthenContainer.Controls.Add(this.lblPinInput);
            this.pnAuthenContainer.Controls.Add(this.lblSecureInputNotice);
            this.pnAuthenContainer.Location = new System.Drawing.Point(3, 122);
            this.pnAuthenContainer.Name = "pnAuthenContainer";
            this.pnAuthenContainer.Size = new System.Drawing.Size(329, 83);
            this.pnAuthenContainer.TabIndex = 11;
            // 
            // txt2FactorInput
            // 
            this.txt2FactorInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt2FactorInput.Location = new System.Drawing.Point(219, 56);
            this.txt2FactorInput.MaxLength = 4;
            this.txt2FactorInput.Name = "txt2FactorInput";
            this.txt2FactorInput.PasswordChar = '*';
            this.txt2FactorInput.Size = new System.Drawing.Size(100, 19);
            this.txt2FactorInput.TabIndex = 16;
            // 
            // txtPinInput
            // 
            this.txtPinInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPinInput.Location = new System.Drawing.Point(219, 34);
            this.txtPinInput.MaxLength = 4;
            this.txtPinInput.Name = "txtPinInput";
            this.txtPinInput.PasswordChar = '*';
            this.txtPinInput.Size = new System.Drawing.Size(100, 19);
            this.txtPinInput.TabIndex = 15;
            // 
            // lbl2FactorInput
            // 
            this.lbl2FactorInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2FactorInput.AutoSize = true;
            this.lbl2FactorInput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl2FactorInput.Location = new System.Drawing.Point(153, 59);
            this.lbl2FactorInput.Name = "lbl2FactorInput";
            this.lbl2FactorInput.Size = new System.Drawing.Size(58, 13);
            this.lbl2FactorInput.TabIndex = 14;
            this.lbl2FactorInput.Text = "";
            // 
            // lblPinInput
            // 
            this.lblPinInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPinInput.AutoSize = true;
            this.lblPinInput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPinInput.Location = new System.Drawing.Point(153, 37);
            this.lblPinInput.Name = "lblPinInput";
            this.lblPinInput.Size = new System.Drawing.Size(25, 13);
            this.lblPinInput.TabIndex = 13;
            this.lblPinInput.Text = "";
            // 
            // lblSecureInputNotice
            // 
            this.lblSecureInputNotice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSecureInputNotice.Location = new System.Drawing.Point(4, 5);
            this.lblSecureInputNotice.Name = "lblSecureInputNotice";
            this.lblSecureInputNotice.Size = new System.Drawing.Size(320, 27);
            this.lblSecureInputNotice.TabIndex = 12;
            this.lblSecureInputNotice.Text = "";
            // 
            // btnMFARequest
            // 
            this.btnMFARequest.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnMFARequest.BackColor = System.Drawing.Color.Transparent;
            this.btnMFARequest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMFARequest.FlatAppearance.BorderSize = 0;
            this.btnMFARequest.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMFARequest.Location = new System.Drawing.Point(52, 223);
            this.btnMFARequest.Margin = new System.Windows.Forms.Padding(0);
            this.btnMFARequest.Name = "btnMFARequest";
            this.btnMFARequest.ReadOnly = false;
            this.btnMFARequest.Size = new System.Drawing.Size(87, 23);
            this.btnMFARequest.TabIndex = 12;
            this.btnMFARequest.Text = "";
            this.btnMFARequest.UseVisualStyleBackColor = false;
            // 
            // HRSFX040001
            // 
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(359, 250);
            this.Controls.Add(this.btnMFARequest);
            this.Controls.Add(this.gbMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTransferExecute);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(377, 297);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new System.Drawing.Point(19, 19);
            this.Name = "HRSFX040001";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.HRSFX040001_Load);
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.pnAuthenContainer.ResumeLayout(false);
            this.pnAuthenContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        private Penguin.Controls.Components.PCButton btnCancel;
        private Penguin.Controls.Components.PCButton btnTransferExecute;
        private System.Windows.Forms.Label lblRegisteredFinanceValue;
        private System.Windows.Forms.Label lblTransferRequestValue;
        private System.Windows.Forms.Label lblEffectiveRateValue;
        private System.Windows.Forms.Label lblTransferAmountValue;
        private System.Windows.Forms.Label lblRegisteredFinance;
        private System.Windows.Forms.Label lblTransferRequest;
        private System.Windows.Forms.Label lblEffectiveRate;
        private System.Windows.Forms.Label lblTransferAmount;
        private System.Windows.Forms.Label lblCurrency1;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label lblCurrency2;
        /// <summary>
        /// gbMain holds the summary labels and pnAuthenContainer, which holds the notice, PIN and
        /// code rows; ReloadUIByVersion and LoadPinInputLayout resize both.
        /// </summary>
        private Penguin.Controls.CustomGroupBox gbMain;
        private System.Windows.Forms.Panel pnAuthenContainer;
        private System.Windows.Forms.Label lblSecureInputNotice;
        private System.Windows.Forms.TextBox txt2FactorInput;
        private System.Windows.Forms.TextBox txtPinInput;
        private System.Windows.Forms.Label lbl2FactorInput;
        private System.Windows.Forms.Label lblPinInput;
        private Penguin.Controls.Components.PCButton btnMFARequest;

        #endregion

        private delegate void ProgressData(bool _effect);
    }
}
