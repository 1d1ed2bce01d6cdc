/*
 * Collects the inputs for a rate-alert mail: a currency pair, a mail address, one of three price
 * modes combined with above or below, an optional typed rate and an expiry day. It then posts them
 * as JSON in the background. The constructor builds and localizes the controls, binds both combo
 * boxes and hooks the text box inside nudRate; the Load event then restores the last saved choices
 * through LoadSetting. Every change handler calls enableDecideButton, which recomputes from
 * scratch whether Decide is enabled. Rate typing is checked against strExpRate, which the currency
 * handler rebuilds, and bad edits revert to strRateString. A successful send saves the choices and
 * closes the dialog with OK.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using HTTPExecution = Penguin.Core.HTTP.PIXAPI;
using HTTPResult = Penguin.Core.HTTP.PIXAPIResponse;
using AppWorkspace = Penguin.AppCode.ThemeManager;

namespace Penguin.Dialogs
{
    public partial class HRSFX014001 : MasterDialog
    {
        /// <summary>
        /// Guards btnDecide_Click against a second send while a request is running; it is cleared
        /// on click and set back only on the failure paths of bgwMail_RunWorkerCompleted, because
        /// success closes the dialog.
        /// </summary>
        private bool isClickable = true;
        /// <summary>
        /// Resource keys looked up in rm, except BTNCANCEL, which is looked up in rm1.
        /// </summary>
        private const string TITLE = "title";
        private const string CONDITION1 = "condition1";
        private const string CONDITION2 = "condition2";
        private const string ASABOVE = "asAbove";
        private const string ASBELOW = "asBelow";
        private const string CURRENCY = "currency";
        private const string HIGHPRICE = "highPrice";
        private const string LOWPRICE = "lowPrice";
        private const string MAILADD = "mailAdd";
        private const string BTNDECIDE = "btnDecide";
        private const string BTNCANCEL = "Button_Cancel";
        private const string LIMITORDER = "limitOrderPrice";
        private const string DECIDETOOLTIP = "decideButtonTooltip";
        private const string CANCELTOOLTIP = "cancelButtonTooltip";
        private const string MESSAGETITLE = "messageTitle";
        private const string MESSAGE = "message";
        private const string MESSAGEFULL = "messageFullemail";
        private const string EXPIRATION = "expiration";
        /// <summary>
        /// Column name in the currency DataTable; it has the same text as the CURRENCY resource key
        /// but serves a different lookup.
        /// </summary>
        private const string CURRENCYNAME = "currency";
        private const string SYMBOLCODE = "symbolCode";
        /// <summary>
        /// Column names of the table built by mailCbbValue; both columns hold the same address
        /// text.
        /// </summary>
        private const string MAILADDCBB = "mailadd";
        private const string MAILVALUE = "mailvalue";
        /// <summary>
        /// Placeholder text for row 0 of the currency table; enableDecideButton treats index 0 as
        /// no pair chosen.
        /// </summary>
        private const string INITCURRENCY = "----";
        /// <summary>
        /// Mirrors the last value passed to Tooltip, so the button MouseEnter handlers only restart
        /// tips while tips are on.
        /// </summary>
        private bool showTooltip;
        /// <summary>
        /// Bid rate of the selected pair, parsed in cbbCurrency_SelectedValueChanged, or 0 when
        /// there is none; it seeds nudRate.Value.
        /// </summary>
        private decimal currentRate;
        private List<CURRENCYPAIR> currencyList = null;
        /// <summary>
        /// The editing TextBox inside nudRate (Controls[1]); its events carry the rate validation.
        /// </summary>
        private TextBox txtRate;
        private Control currentToolTipControl = null;
        /// <summary>
        /// Caret position captured on KeyDown, so a rejected edit can put the caret back where it
        /// was.
        /// </summary>
        private int startIndex;
        /// <summary>
        /// Regex pattern rebuilt by InitNumericUpdown for the current pair's decimal places;
        /// txtRate_TextChanged builds its Regex from it.
        /// </summary>
        private string strExpRate;
        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX014001));
        private ResourceManager rm1 = new ResourceManager(typeof(CMTXT));
        /// <summary>
        /// The count shown after a successful send is this value minus HRSFX014000.RegistedMail;
        /// for example, 19 - 4 gives 15, and a result of 0 picks the full-message text.
        /// </summary>
        private int intSupportRegistedMail_Rest = 19;
        /// <summary>
        /// Last accepted rate text; a rejected edit is reverted to it, and matching it
        /// short-circuits TextChanged.
        /// </summary>
        private string strRateString = string.Empty;

        /// <summary>
        /// InitializeComponent must run first because each later step touches designer controls.
        /// The ValueChanged and GotFocus handlers are attached only after initControlValue, so the
        /// date limits set there do not reach dateTimePicker1_ValueChanged; initControlValue calls
        /// enableDecideButton itself instead.
        /// </summary>
        public HRSFX014001()
        {
            InitializeComponent();
            setupControlsEN();
            initControlValue();
            Tooltip(Workspace.TooltipVisible);
            SetFontType(this, AppWorkspace.GetAppWorkspace().appMinimodalFont);

            dateTimePicker1.ValueChanged += new EventHandler(dateTimePicker1_ValueChanged);
            rdbCondition.GotFocus += new EventHandler(rdbCondition_GotFocus);
            rdbHighPrice.GotFocus += new EventHandler(rdbHighPrice_GotFocus);
            rdbLowPrice.GotFocus += new EventHandler(rdbLowPrice_GotFocus);
            rdbAbove.GotFocus += new EventHandler(rdbAbove_GotFocus);
            rdbBelow.GotFocus += new EventHandler(rdbBelow_GotFocus);
        }

        /// <summary>
        /// The GotFocus handlers set TabStop again on the next radio button in order, so Tab keeps
        /// moving through both groups even after a check clears those stops; here Tab moves on from
        /// panel2's last button to rdbAbove in panel3.
        /// </summary>
        private void rdbLowPrice_GotFocus(object sender, EventArgs e)
        {
            rdbAbove.TabStop = true;
        }

        private void rdbBelow_GotFocus(object sender, EventArgs e)
        {
            // rdbBelow is the last radio button, so this lets the next Tab cycle enter panel2
            // again at rdbCondition.
            rdbCondition.TabStop = true;
        }

        private void rdbAbove_GotFocus(object sender, EventArgs e)
        {
            rdbBelow.TabStop = true;
        }

        private void rdbHighPrice_GotFocus(object sender, EventArgs e)
        {
            rdbLowPrice.TabStop = true;
        }

        private void rdbCondition_GotFocus(object sender, EventArgs e)
        {
            rdbHighPrice.TabStop = true;
            rdbLowPrice.TabStop = true;
        }

        /// <summary>
        /// Stores the flag for the MouseEnter handlers and switches toolTip1 on or off to match.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            this.showTooltip = enable;

            if (enable)
            {
                toolTip1.Active = true;
            }
            else
            {
                toolTip1.Active = false;
            }
        }

        /// <summary>
        /// Creates the empty currencyList and hides the transparentPanel1 overlay, so clicks reach
        /// the controls until Decide shows the overlay again. It then applies localized texts,
        /// tooltips and theme colors to each label, radio button and the date picker.
        /// </summary>
        protected override void setupControlsEN()
        {
            currencyList = new List<CURRENCYPAIR>();
            this.transparentPanel1.Visible = false;
            btnCancel.EnableFocus = true;
            btnDecide.EnableFocus = true;

            BackColor = AppWorkspace.GetAppWorkspace().appTheme.DialogBackColor;
            Text = rm.GetString(TITLE, _culInfo);
            btnDecide.Text = rm.GetString(BTNDECIDE, _culInfo);
            btnCancel.Text = rm1.GetString(BTNCANCEL, _culInfo);
            currency.Text = rm.GetString(CURRENCY, _culInfo);
            mailAdd.Text = rm.GetString(MAILADD, _culInfo);
            condition1.Text = rm.GetString(CONDITION1, _culInfo);
            condition2.Text = rm.GetString(CONDITION2, _culInfo);
            rdbCondition.Text = rm.GetString(LIMITORDER, _culInfo);
            rdbHighPrice.Text = rm.GetString(HIGHPRICE, _culInfo);
            rdbLowPrice.Text = rm.GetString(LOWPRICE, _culInfo);
            rdbBelow.Text = rm.GetString(ASBELOW, _culInfo);
            rdbAbove.Text = rm.GetString(ASABOVE, _culInfo);
            datetime.Text = rm.GetString(EXPIRATION, _culInfo);
            toolTip1.SetToolTip(btnCancel, rm.GetString(CANCELTOOLTIP, _culInfo));
            toolTip1.SetToolTip(btnDecide, rm.GetString(DECIDETOOLTIP, _culInfo));
            condition1.ForeColor = AppWorkspace.GetAppWorkspace().appTheme.DialogTextForeColor;
            condition2.ForeColor = AppWorkspace.GetAppWorkspace().appTheme.DialogTextForeColor;
            mailAdd.ForeColor = AppWorkspace.GetAppWorkspace().appTheme.DialogTextForeColor;
            currency.ForeColor = AppWorkspace.GetAppWorkspace().appTheme.DialogTextForeColor;
            datetime.ForeColor = AppWorkspace.GetAppWorkspace().appTheme.DialogTextForeColor;
            rdbAbove.ForeColor = AppWorkspace.GetAppWorkspace().appTheme.DialogTextForeColor;
            rdbBelow.ForeColor = AppWorkspace.GetAppWorkspace().appTheme.DialogTextForeColor;
            rdbHighPrice.ForeColor = AppWorkspace.GetAppWorkspace().appTheme.DialogTextForeColor;
            rdbLowPrice.ForeColor = AppWorkspace.GetAppWorkspace().appTheme.DialogTextForeColor;
            rdbCondition.ForeColor = AppWorkspace.GetAppWorkspace().appTheme.DialogTextForeColor;
            dateTimePicker1.ApplyLanguage(_culInfo);
            dateTimePicker1.ApplyTheme(_theme);
        }

        /// <summary>
        /// Returns null when there is no MailDelivery; the combo box then has no items, and
        /// enableDecideButton keeps Decide off. Otherwise it adds a row only for each address that
        /// is not "", mailAddress first; for example, with both set the result has two rows.
        /// </summary>
        private DataTable mailCbbValue()
        {
            if (Penguin.AppCode.Data.Collection.MailSetting.Instance().MailDelivery == null)
                return null;

        var mailData = Penguin.AppCode.Data.Collection.MailSetting.Instance().MailDelivery.MailSettingDto;
            DataTable mailvalue = new DataTable();
            mailvalue.Columns.Add(MAILADDCBB);
            mailvalue.Columns.Add(MAILVALUE);
            if (mailData.mailAddress != "")
            {
                DataRow dr = mailvalue.NewRow();
                dr[MAILADDCBB] = mailData.mailAddress;
                dr[MAILVALUE] = mailData.mailAddress;
                mailvalue.Rows.Add(dr);
            }
            if (mailData.mobileMailAddress != "")
            {
                DataRow dr = mailvalue.NewRow();
                dr[MAILADDCBB] = mailData.mobileMailAddress;
                dr[MAILVALUE] = mailData.mobileMailAddress;
                mailvalue.Rows.Add(dr);
            }
            return mailvalue;
        }

        /// <summary>
        /// Replaces currencyList with CurencyPairs.Instance().Master and puts the placeholder row
        /// first; with three pairs the table has four rows and pair i sits at index i + 1.
        /// </summary>
        private DataTable currencyCbbValue()
        {
            currencyList = CurencyPairs.Instance().Master;
            DataTable dt = new DataTable();
            dt.Columns.Add(CURRENCYNAME);
            dt.Columns.Add(SYMBOLCODE);
            DataRow dr = dt.NewRow();
            dr[CURRENCYNAME] = INITCURRENCY;
            dr[SYMBOLCODE] = INITCURRENCY;
            dt.Rows.Add(dr);

            for (int i = 0; i < currencyList.Count; i++)
            {
                dr = dt.NewRow();
                dr[CURRENCYNAME] = currencyList[i].SymbolText;
                dr[SYMBOLCODE] = currencyList[i].SymbolCode;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Linear search of the cached PriceAndQuotationDtos for the first entry with a matching
        /// code. It returns default when the list is null or nothing matches, and callers read
        /// BidRate from the result directly.
        /// </summary>
        private PriceAndQuotation getQuatationFromCode(string symbolCode)
        {
            List<PriceAndQuotation> quotationList = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos;
            if (quotationList != null)
            {
                foreach (var priceandcode in quotationList)
                {
                    if (priceandcode.SymbolCode == symbolCode)
                    {
                        return priceandcode;
                    }
                }
            }
            return default(PriceAndQuotation);
        }

        /// <summary>
        /// Maps the pair of checked radio buttons to a trigger code from 1 to 6; for example,
        /// rdbHighPrice with rdbBelow gives 4. It returns 0 when either group has nothing checked,
        /// a state in which enableDecideButton keeps Decide disabled.
        /// </summary>
        private int getCondition()
        {
            if (rdbCondition.Checked && rdbAbove.Checked)
            {
                return 1;
            }
            if (rdbCondition.Checked && rdbBelow.Checked)
            {
                return 2;
            }
            if (rdbHighPrice.Checked && rdbAbove.Checked)
            {
                return 3;
            }
            if (rdbHighPrice.Checked && rdbBelow.Checked)
            {
                return 4;
            }
            if (rdbLowPrice.Checked && rdbAbove.Checked)
            {
                return 5;
            }
            if (rdbLowPrice.Checked && rdbBelow.Checked)
            {
                return 6;
            }
            return 0;
        }

        /// <summary>
        /// Walks the tree depth-first and sets each descendant's font after its own children; the
        /// control passed in keeps its font.
        /// </summary>
        private void SetFontType(Control control, System.Drawing.Font font)
        {
            foreach (Control childControl in control.Controls)
            {
                SetFontType(childControl, font);
                childControl.Font = font;
            }
        }

        /// <summary>
        /// Draws a solid theme-colored border around panel1's client area on each paint.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.panel1.ClientRectangle, AppWorkspace.GetAppWorkspace().appTheme.DialogBorderColor,
                ButtonBorderStyle.Solid);
            this.Invalidate();
        }

        private void initControlValue()
        {
            // With this flag off, an emptied rate box stays empty instead of being refilled, which
            // enableDecideButton relies on to tell that no rate was typed.
            nudRate.NeedToResetValueWhenTextEmpty = false;
            nudRate.Controls[1].Text = "";
            txtRate = (TextBox)nudRate.Controls[1];
            txtRate.KeyPress += new KeyPressEventHandler(txtRate_KeyPress);
            txtRate.TextChanged += new EventHandler(txtRate_TextChanged);
            txtRate.KeyDown += new KeyEventHandler(txtRate_KeyDown);
            // Decide starts disabled. Binding the currency table with the placeholder selected
            // means no pair is chosen at first, and the expiry range runs from now to today plus
            // 364 days.
            btnDecide.Enabled = false;
            cbbCurrency.DataSource = currencyCbbValue();
            cbbCurrency.DisplayMember = CURRENCYNAME;
            cbbCurrency.ValueMember = SYMBOLCODE;
            cbbCurrency.SelectedValue = INITCURRENCY;
            cbbMailAdd.DataSource = mailCbbValue();
            cbbMailAdd.DisplayMember = MAILADDCBB;
            cbbMailAdd.ValueMember = MAILVALUE;
            dateTimePicker1.MinDate = DateTime.Now;
            dateTimePicker1.MaxDate = DateTime.Today.AddDays(364);
            dateTimePicker1.setEnableWeekend(true);
            // Recomputes Decide once every binding is in place, since the handlers that normally
            // do this may not have run yet.
            enableDecideButton();
        }


        /// <summary>
        /// Runs before the key changes the text, so startIndex holds the caret from before the
        /// edit.
        /// </summary>
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtRate.SelectionStart;
        }
        /// <summary>
        /// TextChanged is detached while Value and Text are set, so these writes skip validation
        /// and do not overwrite strRateString. The ten digits are split between the integer and
        /// decimal parts. For 3 places the pattern becomes ^(\d{0,7}(\.(\d{0,3})?)?)?$, minuScale
        /// is 1000, Maximum is 9999999.999 and Increment is 0.001; "", "12." and "12.345" match,
        /// while "12.3456" does not.
        /// </summary>
        private void InitNumericUpdown(int decimalPlaces, decimal currentRate)
        {
            txtRate.TextChanged -= new EventHandler(txtRate_TextChanged);
            int integerPlaces = 10 - decimalPlaces;
            strExpRate = @"^(\d{0,integer}(\.(\d{0,decimal})?)?)?$";
            strExpRate = strExpRate.Replace("integer", integerPlaces.ToString()); ;
            strExpRate = strExpRate.Replace("decimal", decimalPlaces.ToString());
            decimal minuScale = Convert.ToDecimal(Math.Pow(10, decimalPlaces));
            nudRate.Maximum = 9999999999 / minuScale;
            nudRate.Minimum = 0;
            nudRate.Increment = 1 / minuScale;
            nudRate.DecimalPlaces = decimalPlaces;
            nudRate.Value = currentRate;
            txtRate.Text = String.Empty;
            txtRate.TextChanged += new EventHandler(txtRate_TextChanged);
        }

        /// <summary>
        /// Decide needs a pair other than the placeholder, at least one mail item, a chosen day, an
        /// above or below choice, and a price mode. Only the limit-price mode also needs a
        /// non-empty rate, because the other modes send the bid rate.
        /// </summary>
        private void enableDecideButton()
        {
            bool dateTime = false;
            if (dateTimePicker1.SelectedDayText != null)
                dateTime = true;
            if (cbbCurrency.SelectedIndex != 0 &&
                cbbMailAdd.Items.Count > 0 &&
                ((rdbCondition.Checked && nudRate.Controls[1].Text != "")
                || (rdbHighPrice.Checked || rdbLowPrice.Checked))
                && (rdbAbove.Checked || rdbBelow.Checked)
                && dateTime)
            {
                btnDecide.Enabled = true;
            }
            else
            {
                btnDecide.Enabled = false;
            }
        }

        /// <summary>
        /// The checks run in order, and later ones can override earlier ones. A minus is blocked,
        /// and so is a '.' when the box is empty or already holds a dot; a '.' then returns with
        /// that decision. Backspace (8) always passes. Any remaining character that is not a letter
        /// or digit, is whitespace, or needs more than one UTF-8 byte is blocked, so full-width
        /// digits are refused. ASCII letters pass here and are rejected by the regex in
        /// TextChanged.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == '.')
            {
                e.Handled = false;
            }
            if (e.KeyChar == '-')
            {
                e.Handled = true;
            }
            if ((sender as TextBox).Text.Length <= 0
                && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            String strCharacter = e.KeyChar.ToString();
            Byte[] bteSJIS = Encoding.UTF8.GetBytes(strCharacter);

            if (e.KeyChar == '.')
                return;
            if (e.KeyChar == 8)
                return;
            if ((!char.IsLetterOrDigit(e.KeyChar))
                || Char.IsWhiteSpace(e.KeyChar)
                || bteSJIS.Length > 1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When the text differs from the last accepted text, it must match strExpRate or it
        /// reverts with the caret restored. The revert fires this handler again, but that pass
        /// finds the text equal and only recomputes Decide. Accepted text is stored through
        /// AppUtil.DoubleToString, and emptied text zeroes nudRate while keeping the box empty.
        /// With 2 places, "1.234" fails ^(\d{0,8}(\.(\d{0,2})?)?)?$ and is undone.
        /// </summary>
        private void txtRate_TextChanged(object sender, EventArgs e)
        {
            if (txtRate.Text != strRateString)
            {
                string strRateText = ((TextBox)sender).Text;
                Regex newRegex = new Regex(strExpRate);
                if (!newRegex.IsMatch(strRateText))
                {
                    txtRate.Text = strRateString;
                    txtRate.SelectionStart = startIndex;
                    return;
                }
                strRateString = AppUtil.DoubleToString(txtRate.Text, nudRate.DecimalPlaces);

                if (txtRate.Text == string.Empty)
                {
                    nudRate.Value = Decimal.Zero;
                    txtRate.Text = String.Empty;
                }
            }
            enableDecideButton();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel; //送信キャンセル
        }

        /// <summary>
        /// Value changes from the spin buttons also count toward the Decide rule.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            enableDecideButton();
        }

        /// <summary>
        /// Shows the overlay and clears isClickable first, so the form is covered and repeat clicks
        /// do nothing until the request ends.
        /// </summary>
        private void btnDecide_Click(object sender, EventArgs e)
        {
            if (this.isClickable)
            {
                this.transparentPanel1.Visible = true;
                this.isClickable = false;
                int triggerCondition = getCondition();
                SpecifiedRateSettingDto _specifiedRateSetting = default(SpecifiedRateSettingDto);
                {
                    _specifiedRateSetting.mailAddress = cbbMailAdd.SelectedValue.ToString();
                    _specifiedRateSetting.expireDate = DateTexts.FormatDay(dateTimePicker1.SelectedDayValue); ;
                    _specifiedRateSetting.triggerCondition = triggerCondition.ToString();
                    // Codes 1 and 2 come from the limit-price mode and send the typed rate text;
                    // the other codes send the pair's current BidRate instead.
                    if (triggerCondition == 1 || triggerCondition == 2)
                    {
                        _specifiedRateSetting.settingPrice = nudRate.Controls[1].Text;
                    }
                    else
                    {
                        _specifiedRateSetting.settingPrice = this.getQuatationFromCode(cbbCurrency.SelectedValue.ToString()).BidRate;
                    }
                    _specifiedRateSetting.symbolCode = cbbCurrency.SelectedValue.ToString();
                }
                // Adds the session id to the request, and the JSON is built here on the UI thread
                // because the worker must not read controls.
                ConfirmAndUpdate _confirmAndUpdate = new ConfirmAndUpdate()
                {
                    SessionId = PDBase.Instance().SessionId,
                    SpecifiedRateSetting = _specifiedRateSetting
                };
                string json = _confirmAndUpdate.ToJson(false);
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(bgwMail_DoWork);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMail_RunWorkerCompleted);
                bgw.RunWorkerAsync(json);
            }
        }

        /// <summary>
        /// Runs on a worker thread: it posts the JSON to API_BASE_URL plus
        /// SPECIFIED_RATE_CONFIRM_UPDATE and passes the response to the completion handler through
        /// e.Result.
        /// </summary>
        private void bgwMail_DoWork(object sender, DoWorkEventArgs e)
        {
            string json = e.Argument as string;
            HTTPExecution httpExecuter = new HTTPExecution();
            string requestURL = ActiveFxApi.API_BASE_URL
                                + ActiveFxApi.SPECIFIED_RATE_CONFIRM_UPDATE;
            e.Result = httpExecuter.WebMethod(json, requestURL);
        }

        /// <summary>
        /// Runs back on the UI thread once the post ends. On success the text holds {0} for a line
        /// break and {1} for the remaining count; for example, if RegistedMail is 19 the count is 0
        /// and MESSAGEFULL is used. SaveSetting runs before the dialog closes with OK, so the next
        /// opening restores these choices.
        /// </summary>
        private void bgwMail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HTTPResult executionResult = e.Result as HTTPResult;
            if (executionResult.sCode == ActiveFxApi.SUCCESS_CONNECTION)
            {
                string message = string.Empty;
                string messageFullemail = string.Empty;
                int iRegistedMail = intSupportRegistedMail_Rest - HRSFX014000.RegistedMail;

                if (iRegistedMail == 0)
                {
                    message = rm.GetString(MESSAGEFULL, _culInfo);
                }
                else
                {
                    message = rm.GetString(MESSAGE, _culInfo);
                }

                messageFullemail = string.Format(message, Environment.NewLine, iRegistedMail);
                CommonUtility.ShowMessage(rm.GetString(MESSAGETITLE, _culInfo), null, messageFullemail, this);
                SaveSetting();
                DialogResult = DialogResult.OK;
            }
            else
            {
                // A failure whose code equals the value held in Loading.segno is shown through
                // ShowResponseError; the overlay is removed and Decide re-armed, then it returns
                // without calling Focus.
                if (executionResult.sCode == Encoding.UTF8.GetString(Convert.FromBase64String(Loading.segno)))
                {
                    CommonUtility.ShowResponseError(this._culInfo, executionResult, this);
                    this.transparentPanel1.Visible = false;
                    this.isClickable = true;
                    return;
                }
                // An empty message code on failure shows nothing; the overlay and isClickable are
                // reset either way.
                if (executionResult.sCode != string.Empty)
                {
                    CommonUtility.ShowMessage(rm.GetString(MESSAGETITLE, _culInfo), null, executionResult.sMessage, this);
                }
                this.transparentPanel1.Visible = false;
                this.Focus();
                this.isClickable = true;
            }
        }

        /// <summary>
        /// Only the limit-price mode reads nudRate, so this mode turns rate entry on and the other
        /// two modes' handlers turn it off. The tab stops are set again so both of the other modes
        /// stay reachable.
        /// </summary>
        private void rdbCondition_CheckedChanged(object sender, EventArgs e)
        {
            nudRate.Enabled = true;
            enableDecideButton();
            rdbHighPrice.TabStop = true;
            rdbLowPrice.TabStop = true;
        }

        /// <summary>
        /// Rate entry is disabled because btnDecide_Click sends the bid rate for this mode.
        /// </summary>
        private void rdbHighPrice_CheckedChanged(object sender, EventArgs e)
        {
            nudRate.Enabled = false;
            enableDecideButton();
            rdbLowPrice.TabStop = true;
        }

        private void rdbLowPrice_CheckedChanged(object sender, EventArgs e)
        {
            nudRate.Enabled = false;
            enableDecideButton();
        }

        /// <summary>
        /// Decimal places come from the pair's MarketCondition.DecimalEffectDigit; 3 is used when
        /// the pair is unknown or the placeholder is selected. currentRate is parsed from BidRate,
        /// or is 0 when BidRate is empty. For example, a pair with "2" gets pattern
        /// ^(\d{0,8}(\.(\d{0,2})?)?)?$ and Maximum 99999999.99. The rate box is then cleared, so a
        /// rate typed for one pair is not kept for another.
        /// </summary>
        private void cbbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            int iDecimalPlace = 0;
            if (cbbCurrency.SelectedIndex > 0)
            {
                string price = this.getQuatationFromCode(cbbCurrency.SelectedValue.ToString()).BidRate;
                CURRENCYPAIR _currencypair = CurencyPairs.GetMasterCurrencyPair(cbbCurrency.SelectedValue.ToString());
                if (_currencypair != null)
                {
                    iDecimalPlace = int.Parse(_currencypair.MarketCondition.DecimalEffectDigit);
                }
                else
                {
                    iDecimalPlace = 3;
                }
                if (price != null && price != string.Empty)
                {
                    this.currentRate = decimal.Parse(price);
                }
                else
                {
                    this.currentRate = default(decimal);
                }
            }
            else
            {
                iDecimalPlace = 3;
                this.currentRate = default(decimal);
            }
            this.InitNumericUpdown(iDecimalPlace, currentRate);
            nudRate.Controls[1].Text = "";
            enableDecideButton();
        }

        /// <summary>
        /// A newly chosen day can enable Decide, because the rule needs SelectedDayText.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            enableDecideButton();
        }

        /// <summary>
        /// Also keeps rdbBelow reachable by Tab.
        /// </summary>
        private void rdbAbove_CheckedChanged(object sender, EventArgs e)
        {
            enableDecideButton();
            rdbBelow.TabStop = true;
        }

        private void rdbBelow_CheckedChanged(object sender, EventArgs e)
        {
            enableDecideButton();
        }

        /// <summary>
        /// Member positions (0, 1, 2) are the numbers stored in TargetMailSetting.Condition1Mode,
        /// so reordering the members changes what saved settings mean.
        /// </summary>
        private enum Condition1Type
        {
             Fixed_Price,
             Previous_High_Price,
             Previous_Low_Price,
        }
        
        /// <summary>
        /// Above is 0 and Below is 1, stored in Condition2Mode.
        /// </summary>
        private enum Condition2Type
        {
             Above,
             Below,
        }

        /// <summary>
        /// Disabled controls raise no mouse events, so the form itself finds its direct child under
        /// the pointer and shows that child's tip. The tip appears 25 pixels below the cursor hot
        /// spot for 5000 ms. currentToolTipControl stops the tip from being shown again on every
        /// move and is cleared once the pointer is over no child.
        /// </summary>
        private void HRSFX014001_MouseMove(object sender, MouseEventArgs e)
        {
            Control c = GetChildAtPoint(e.Location);

            if (c != null)
            {
                if (!c.Enabled && this.currentToolTipControl == null)
                {
                    string toolTipText = this.toolTip1.GetToolTip(c);

                    int x = Cursor.Current.HotSpot.X;   // add offsets so tooltip doesn't cover cursor
                    int y = Cursor.Current.HotSpot.Y;

                    this.toolTip1.Show(toolTipText, c, x, y + 25, 5000);

                    this.currentToolTipControl = c;
                }
            }
            else
            {
                if (this.currentToolTipControl != null)
                {
                    this.toolTip1.Hide(this.currentToolTipControl);
                }

                this.currentToolTipControl = null;
            }
        }

        /// <summary>
        /// Hides any tip shown by the MouseMove logic and resets the tracker, so the next hover can
        /// show a tip again.
        /// </summary>
        private void HRSFX014001_MouseLeave(object sender, EventArgs e)
        {
            if (this.currentToolTipControl != null)
            {
                this.toolTip1.Hide(this.currentToolTipControl);
            }

            this.currentToolTipControl = null;
        }

        /// <summary>
        /// Setting Active off and on again resets toolTip1, so the button's tip appears on each
        /// entry; this is skipped when tips are off.
        /// </summary>
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            if (this.showTooltip == true)
            {
                toolTip1.Active = false;
                toolTip1.Active = true;
            }
        }

        private void btnDecide_MouseEnter(object sender, EventArgs e)
        {
            if (this.showTooltip == true)
            {
                toolTip1.Active = false;
                toolTip1.Active = true;
            }
        }

        /// <summary>
        /// Does nothing when no setting is stored. A stored mode value outside the enums leaves
        /// that group unchecked. The price is restored last because selecting the currency reruns
        /// cbbCurrency_SelectedValueChanged, which clears the rate box. The restored price then
        /// goes through TextChanged and must match that pair's pattern. ExpireDate is parsed from
        /// the text that SaveSetting wrote from SelectedDayText.
        /// </summary>
        public override void LoadSetting()
        {
            if (PenguinApplicationSetting.Instance().TargetMailSetting == null)
                return;

            if (PenguinApplicationSetting.Instance().TargetMailSetting.Condition1Mode == (int)Condition1Type.Fixed_Price)
            {
                rdbCondition.Checked = true;
            }
            else if (PenguinApplicationSetting.Instance().TargetMailSetting.Condition1Mode == (int)Condition1Type.Previous_High_Price)
            {
                rdbHighPrice.Checked = true;
            }
            else if (PenguinApplicationSetting.Instance().TargetMailSetting.Condition1Mode == (int)Condition1Type.Previous_Low_Price)
            {
                rdbLowPrice.Checked = true;
            }

            if (PenguinApplicationSetting.Instance().TargetMailSetting.Condition2Mode == (int)Condition2Type.Above)
            {
                rdbAbove.Checked = true;
            }
            else if (PenguinApplicationSetting.Instance().TargetMailSetting.Condition2Mode == (int)Condition2Type.Below)
            {
                rdbBelow.Checked = true;
            }

            if (!String.IsNullOrEmpty(PenguinApplicationSetting.Instance().TargetMailSetting.CurrencyPairCode))
            {
                cbbCurrency.SelectedValue = PenguinApplicationSetting.Instance().TargetMailSetting.CurrencyPairCode;
            }

            if (!String.IsNullOrEmpty(PenguinApplicationSetting.Instance().TargetMailSetting.DefaultMail))
            {
                cbbMailAdd.SelectedValue = PenguinApplicationSetting.Instance().TargetMailSetting.DefaultMail;
            }

            if (!String.IsNullOrEmpty(PenguinApplicationSetting.Instance().TargetMailSetting.ExpireDate))
            {
                dateTimePicker1.SelectedDayValue = DateTime.Parse(PenguinApplicationSetting.Instance().TargetMailSetting.ExpireDate);
            }

            if (!String.IsNullOrEmpty(PenguinApplicationSetting.Instance().TargetMailSetting.Price))
            {
                this.txtRate.Text = PenguinApplicationSetting.Instance().TargetMailSetting.Price;
            }
        }

        /// <summary>
        /// Creates the setting object on first use. A mode group with nothing checked keeps its
        /// previous stored value, while the pair, mail, day text and typed price are always
        /// overwritten.
        /// </summary>
        public override void SaveSetting()
        {
            if (PenguinApplicationSetting.Instance().TargetMailSetting == null)
                PenguinApplicationSetting.Instance().TargetMailSetting = new TargetMailSetting();

            if (rdbCondition.Checked)
            {
                PenguinApplicationSetting.Instance().TargetMailSetting.Condition1Mode = (int)Condition1Type.Fixed_Price;
            }
            else if (rdbHighPrice.Checked)
            {
                PenguinApplicationSetting.Instance().TargetMailSetting.Condition1Mode = (int)Condition1Type.Previous_High_Price;
            }
            else if (rdbLowPrice.Checked)
            {
                PenguinApplicationSetting.Instance().TargetMailSetting.Condition1Mode = (int)Condition1Type.Previous_Low_Price;
            }

            if (rdbAbove.Checked)
            {
                PenguinApplicationSetting.Instance().TargetMailSetting.Condition2Mode = (int)Condition2Type.Above;
            }
            else if (rdbBelow.Checked)
            {
                PenguinApplicationSetting.Instance().TargetMailSetting.Condition2Mode = (int)Condition2Type.Below;
            }

            PenguinApplicationSetting.Instance().TargetMailSetting.CurrencyPairCode = cbbCurrency.SelectedValue.ToString();

            PenguinApplicationSetting.Instance().TargetMailSetting.DefaultMail = cbbMailAdd.SelectedValue.ToString();

            PenguinApplicationSetting.Instance().TargetMailSetting.ExpireDate = dateTimePicker1.SelectedDayText;

            PenguinApplicationSetting.Instance().TargetMailSetting.Price = this.txtRate.Text;
        }

        /// <summary>
        /// Settings are restored here rather than in the constructor, so the restored values pass
        /// through the change handlers already attached; the form's position is then adjusted by
        /// HRSFX002000.MakeValidFormLocation.
        /// </summary>
        private void HRSFX014001_Load(object sender, EventArgs e)
        {
            this.LoadSetting();
            HRSFX002000.MakeValidFormLocation(this);
        }
    }
}
