/*
 * A quick-order panel that streams live bid and ask prices for one currency pair into two
 * clickable price controls, and collects lot, allowed slip, accepted spread and optional limit,
 * stop or trail pips for the order. The constructor wires events, subscribes to the static
 * Raw.UpdateRate feed and starts a fade timer; the first Load builds the lot buttons and runs
 * Init, which reads pair defaults and seeds the rates. Each tick for the matching symbol goes
 * through OnTickData, which compares it with the stored last rates and sets a six-step fade
 * counter that AnimationAction_Tick then winds down. Clicking a price records side, price,
 * sequence and time and calls the parent form's ProccessOrder, while ValidateInputtedInfor and
 * GetOrderData read the same fields. SettingString and LoadSetting save and restore the inputs as
 * one comma-separated string with a fixed field order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Text.RegularExpressions;

using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using Penguin.Forms;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;
using PCCheckBox = Penguin.Controls.CustomCheckbox;
using ThemeColor = Penguin.AppCode.ThemeManager;


namespace Penguin.Controls.HRSFX060000
{
    /// <summary>
    /// Builds on ControlOrder, which supplies m_MarketCondition and the OnTickData,
    /// ResetAskBidRate, ApplyLanguage and Tooltip members overridden below.
    /// </summary>
    public class Streamming : ControlOrder
    {
        #region Variables Declear of TextBox
        /// <summary>
        /// Each of these six is the inner TextBox of a numeric up-down, taken from its Controls[1]
        /// in the constructor, so its TextChanged handler sees every edit before the up-down
        /// commits a value.
        /// </summary>
        private TextBox txtTempLotNumber;
        private TextBox txtTempAllowedSplit;
        private TextBox txtTempAcceptSpread;
        private TextBox txtTempLimitWidth;
        private TextBox txtTempStopWidth;
        private TextBox txtTempTrailWidth;
        /// <summary>
        /// Each strTemp field holds the last text its validator accepted; when a new text fails its
        /// pattern, the box is reset to this value.
        /// </summary>
        private string strTempLotNumber;
        private string strTempAllowedSplit;
        private string strTempAcceptSpread;
        /// <summary>
        /// Regex patterns for the validators; Init assigns them before it attaches the TextChanged
        /// handlers, and UpdateByCurrencyPair rebuilds the trail pattern.
        /// </summary>
        private string strExpLotNumber;
        private string strExpAllowedSplip;
        private string strExpAcceptSpread;
        /// <summary>
        /// Caret position saved by the limit, stop and trail KeyDown handlers; every validator uses
        /// it to put the caret back after reverting rejected text, so the lot, slip and spread
        /// boxes reuse whatever position was saved last.
        /// </summary>
        private int startIndex = 0;
        private string strTempLimitWidth;
        private string strTempStopWidth;
        private string strTempTrailWidth;
        private string strExpLimitWidth;
        private string strExpStopWidth;
        private string strExpTrailWidth;
        /// <summary>
        /// Step for the large limit and stop add and subtract buttons. For trail it is scaled by 10
        /// to the power of minus DecimalPlaceFormat; with 3 decimals the step is 100 × 0.001 = 0.1.
        /// </summary>
        private int m_defaultValueOfPipLarge = 100;
        #endregion

        #region Variables
        /// <summary>
        /// Current sell (bid) and buy (ask) values, refreshed in Init, UpdateBidAskRate and
        /// OnTickData.
        /// </summary>
        private decimal m_ValueSellNow = 0;
        private decimal m_ValueBuyNow = 0;
        /// <summary>
        /// Order parameters from the caller; when its lotValue is not empty, Init uses it as the
        /// starting lot instead of the pair's standard lot.
        /// </summary>
        private OrderItem m_OrderParas = null;
        /// <summary>
        /// Side of the main order: the sell click sets 2 and the buy click sets 1. GetOrderData
        /// gives the extra legs the other value, and leaves their side unset while this is still 0.
        /// </summary>
        private int m_OrderSellBuy = 0;
        /// <summary>
        /// Price, sequence number and calc time are copied from the clicked price control's TagInfo
        /// just before the parent form processes the order.
        /// </summary>
        private decimal m_OrderPrice = 0;
        private string m_SeqNumber;
        private string m_CalcTime;
        /// <summary>
        /// Theme colors are loaded by initDefaultColors; the Bg and Text Up/Down pairs colour price
        /// changes, and ColorBackground with TextColor is the resting state.
        /// </summary>
        private Color ColorBgDown;
        private Color ColorBgUp;
        private Color TextColorDown;
        private Color TextColorUp;
        private Color ColorBackground;
        private Color TextColor;
        /// <summary>
        /// Fade counters for the sell and buy controls: OnTickData sets them to +6 or -6, and each
        /// timer tick moves them one step toward 0. The sign picks the up or down text colour.
        /// </summary>
        private int arrowBid = 0;
        private int arrowAsk = 0;
        /// <summary>
        /// Last parsed rates. OnTickData compares each new tick with these, and
        /// ValidateInputtedInfor takes their difference as the live spread.
        /// </summary>
        private decimal m_lastBidRate = decimal.Zero;
        private decimal m_lastAskRate = decimal.Zero;
        /// <summary>
        /// Timer that drives the price-change fade; it is stopped and disposed in
        /// Streamming_Disposed.
        /// </summary>
        private Timer _animationTimer;
        /// <summary>
        /// Set at the end of Init; Streamming_Load runs InitLotList and Init only while this is
        /// false.
        /// </summary>
        private bool m_IsLoadComplete = false;
        /// <summary>
        /// Flags used by btnLotChooser_Click and the menu's Closed handler to decide whether a
        /// click opens the extra-lot menu.
        /// </summary>
        private bool m_IsAutoClose = false;
        private bool m_IsMenuShowed = false;
        private System.Globalization.CultureInfo _culInfo; //just used by this class for get currency culture info 
        private string m_SymBolCode = string.Empty;
        private bool m_IsDraw = false;
        /// <summary>
        /// Stays empty until UpdateByCurrencyPair copies the symbol code from m_MarketCondition.
        /// </summary>
        public string SymbolCode
        {
            get
            {
                return m_SymBolCode;
            }
        }
        /// <summary>
        /// Setting this also sets IsDraw on both price controls, so all three stay in step.
        /// </summary>
        public bool IsDraw
        {
            get
            {
                return m_IsDraw;
            }
            set
            {
                m_IsDraw = value;
                currencyCtrlBuy.IsDraw = value;
                currencyCtrlSell.IsDraw = value;
            }
        }

        /// <summary>
        /// Setting the lot raises the up-down's ValueChanged, which forwards the lot to the
        /// parent's OrderSafety timer interval.
        /// </summary>
        public decimal LotNumber
        {
            set
            {
                lotNumberNUpDown.Value = value;
            }
            get
            {
                return lotNumberNUpDown.Value;
            }
        }
        /// <summary>
        /// The numeric value, read when GetOrderData fills AllowedSlip.
        /// </summary>
        public decimal AllowedSlip
        {
            get
            {
                return allowedSlipNUpDown.Value;
            }
        }
        /// <summary>
        /// Returns the inner box text rather than the numeric value, so a blanked box gives an
        /// empty string; GetOrderData passes it on only while the accept-spread panel is shown.
        /// </summary>
        public string AcceptSpread
        {
            get
            {
                return txtTempAcceptSpread.Text;
            }
        }
        /// <summary>
        /// Price captured from the TagInfo of the clicked price control; it stays 0 until the first
        /// click.
        /// </summary>
        public decimal OrderPrice
        {
            get
            {
                return m_OrderPrice;
            }
        }
        /// <summary>
        /// Pip values read straight from the limit, stop-loss and trail up-downs when GetOrderData
        /// builds the extra legs.
        /// </summary>
        public decimal LimitPip
        {
            get
            {
                return limitNumbericUpDown.Value;
            }
        }
        public decimal StopLossPip
        {
            get
            {
                return stoplossNumbericUpDown.Value;
            }
        }
        public decimal TrailPip
        {
            get
            {
                return trailNumbericUpDown.Value;
            }
        }

        /// <summary>
        /// Parent order form: it supplies OrderSafety, culture, the max lot box, IsShowBidAskStop
        /// and header text, and receives ProccessOrder calls.
        /// </summary>
        private Penguin.Forms.HRSFX060000 _parentForm;
        /// <summary>
        /// Set by LoadSetting; when true, Init keeps the accept-spread panel visibility from the
        /// loaded string instead of reading OperationSetting.
        /// </summary>
        private bool isLoadSetting;
        /// <summary>
        /// Mirrors pnlAcceptSpread.Visible. It gates the spread checks in ValidateInputtedInfor and
        /// the AcceptSpread value in GetOrderData, and is saved as settings field 10.
        /// </summary>
        private bool isShowAcceptSpread;
        /// <summary>
        /// Resource set used for the stop, trail, pip-area and clear captions, the pip-area tooltip
        /// and the header texts.
        /// </summary>
        private ResourceManager rmForm67000 = new ResourceManager(typeof(Penguin.Languages.HRSFX067000));
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private ContextMenuStrip contextMenuStripLot;
        private CtrlCurrency currencyCtrlBuy;
        private CtrlCurrency currencyCtrlSell;
        private ToolTip toolTipStreaming;
        private Panel panel3;
        private CustomGroupBox stop_trailGroupBox;
        private PCCheckBox stop_trailCheckBox;
        private PCRadioButton trailRadButton;
        private PCButton stop_trailClearButton;
        private PCRadioButton stopLossRadButton;
        private PCNumericUpDown stoplossNumbericUpDown;
        private PCButton trailSubButton;
        private PCButton trailAddButton;
        private PCNumericUpDown trailNumbericUpDown;
        private CustomGroupBox limitGroupBox;
        private PCCheckBox limitCheckBox;
        private PCNumericUpDown limitNumbericUpDown;
        private PCButton limitClearButton;
        private PCButton limitAddButton;
        private PCButton limitSubButton;
        private PCCheckBox isShowPipAreaCheckBox;
        private PCButton slipClearButton;
        private PCButton slipSubButton;
        private PCButton slipAddButton;
        private PCNumericUpDown allowedSlipNUpDown;
        private Label lblAllowedSlip;
        private PCButton lot4Button;
        private PCButton lot3Button;
        private PCButton lot2Button;
        private PCButton lot1Button;
        private PCCircleButton btnLotChooser;
        private PCNumericUpDown lotNumberNUpDown;
        private Label lblLotNumber;
        private FlowLayoutPanel flowLayoutPanel2;
        private Panel panel1;
        private Panel pnlAcceptSpread;
        private Label lblAcceptSpread;
        private PCButton acceptSpreadSubButton;
        private PCButton acceptSpreadClearButton;
        private PCButton acceptSpreadAddButton;
        private PCNumericUpDown acceptSpreadNUpDown;
        private Panel panel4;
        private Panel panel5;
        private FlowLayoutPanel flStopTrail;
        private CustomPanel customPanel2;
        private FlowLayoutPanel customPanel1;
        private RadioButton radBidAskStop;
        #endregion

        #region public
        /// <summary>
        /// constructor
        /// </summary>
        public Streamming(OrderItem orderParas, Penguin.Forms.HRSFX060000 parentForm)
        {
            // The order here matters: InitializeComponent creates the child controls,
            // initDefaultColors reads theme colours and touches the price controls, and SetThemes
            // then uses ColorBackground set by initDefaultColors.
            _parentForm = parentForm;
            m_OrderParas = orderParas;
            this.InitializeComponent();
            this.initDefaultColors();
            SetThemes();
            // Every lot change is passed on to the parent's OrderSafety timer.
            lotNumberNUpDown.ValueChanged += new EventHandler(LotNumberNUpDown_ValueChanged);

            //init some textbox which displayed when add n subtract
            this.txtTempLotNumber = (TextBox)lotNumberNUpDown.Controls[1];
            // Controls[1] of each up-down is cast to TextBox here, and that index is relied on
            // again in Init, UpdateByCurrencyPair and item_Click.
            this.txtTempAllowedSplit = (TextBox)allowedSlipNUpDown.Controls[1];
            this.txtTempAcceptSpread = (TextBox)acceptSpreadNUpDown.Controls[1];
            this.txtTempLimitWidth = (TextBox)limitNumbericUpDown.Controls[1];
            this.txtTempStopWidth = (TextBox)stoplossNumbericUpDown.Controls[1];
            this.txtTempTrailWidth = (TextBox)trailNumbericUpDown.Controls[1];

            // Raw.UpdateRate is a static event, so the subscription keeps this control referenced
            // until Streamming_Disposed removes it.
            Raw.UpdateRate += new Raw.UpdateRateEventHandler(Raw_UpdateRate);
            _animationTimer = new Timer();
            // The tick interval comes from the theme's Speed, so a full fade lasts six intervals.
            _animationTimer.Interval = ThemeColor.Instance().Speed;
            _animationTimer.Tick += new EventHandler(AnimationAction_Tick);
            _animationTimer.Start();

            // Streamming_Disposed handles the timer and the static rate event, which the Dispose
            // override does not touch.
            this.Disposed += new EventHandler(Streamming_Disposed);
            // The header is rebuilt when either checkbox is clicked or any pip value changes;
            // radio changes reach it through stopLoss_TrailRadioButton_CheckedChanged.
            limitCheckBox.Click += UpdateQuickOrderHeaderText;
            stop_trailCheckBox.Click += UpdateQuickOrderHeaderText;
            limitNumbericUpDown.ValueChanged += UpdateQuickOrderHeaderText;
            stoplossNumbericUpDown.ValueChanged += UpdateQuickOrderHeaderText;
            trailNumbericUpDown.ValueChanged += UpdateQuickOrderHeaderText;
            // Sets the limit group height to 120 or 94 now; Init later sets it to 125 or 97 for
            // the same flag.
            UpdateLayoutBidAskStop();
        }

        private void LotNumberNUpDown_ValueChanged(object sender, EventArgs e)
        {
            // OrderSafety may not exist yet when the designer or Init sets the lot, hence the null
            // check.
            if (_parentForm.OrderSafety != null)
            {
                // The cast to int drops any fraction of the lot, so 2.7 gives an interval argument
                // of 2.
                _parentForm.OrderSafety.SetTimerInterval((int)lotNumberNUpDown.Value);
            }
        }

        /// <summary>
        /// Called at the end of ApplyLanguage, after _culInfo has been set to the new culture.
        /// </summary>
        public void InitInputSetting()
        {
            PCButton[] btnInputControls = {
                                            this.limitClearButton
                                            ,this.limitAddButton
                                            ,this.limitSubButton

                                        };
            // The same three-slot array goes to CommonUtility.SetupTrailButtonArray twice: first
            // with the limit buttons, then overwritten with the stop/trail buttons, keeping the
            // clear, add, subtract order in both passes.
            CommonUtility.SetupTrailButtonArray(btnInputControls, _culInfo);

            btnInputControls[0] = this.stop_trailClearButton;
            btnInputControls[1] = this.trailAddButton;
            btnInputControls[2] = this.trailSubButton;
            CommonUtility.SetupTrailButtonArray(btnInputControls, _culInfo);
        }

        /// <summary>
        /// Setting the value raises ValueChanged, which also updates the OrderSafety interval.
        /// </summary>
        public void UpdatePossibleLotNumber(int lot)
        {
            lotNumberNUpDown.Value = lot;
        }

        /// <summary>
        /// Event handle for add n subtract impact on NumericUpDown
        /// </summary>
        private void btnIFValue_Click(object sender, EventArgs e)
        {
            // Wired to the limit clear/add/sub and stop_trail clear plus trail add/sub buttons.
            // The step comes from parsing the button caption: a caption CommonUtility.TryParseInt
            // accepts is added to the value, and any other caption, such as the shared clear text,
            // zeroes it.
            int addValue;
            //Handle Limit only
            if (((PCButton)sender).Name == this.limitClearButton.Name || ((PCButton)sender).Name == this.limitAddButton.Name || ((PCButton)sender).Name == this.limitSubButton.Name)
            {
                addValue = 0;
                // Limit branch: value 950 with caption 100 becomes 1050, and any sum above Maximum
                // is pinned to Maximum.
                if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref addValue))
                {
                    if (this.limitNumbericUpDown.Maximum < this.limitNumbericUpDown.Value + addValue)
                    {
                        this.limitNumbericUpDown.Value = limitNumbericUpDown.Maximum;
                    }
                    else
                    {
                        this.limitNumbericUpDown.Value = this.limitNumbericUpDown.Value + addValue;
                    }
                }
                else
                {
                    this.limitNumbericUpDown.Value = decimal.Zero;
                }
                return;
            }
            //Handle Stop + Add
            int addValue1 = 0;
            // Stop/trail branch: the trail radio decides which up-down changes; otherwise the
            // stop-loss box changes, which covers both the stop-loss and bid/ask-stop radios.
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref addValue1))
            {
                if (this.trailRadButton.Checked)                                        //Check to get Decimal place for Trail
                {
                    // The caption counts in units of the last decimal place: with
                    // DecimalPlaceFormat 3, caption 100 adds 0.1. DecimalPlaceFormat stays 0 from
                    // the designer until UpdateByCurrencyPair sets it, giving a step of 100.
                    decimal decimalPlace = (decimal)Math.Pow(10, -this.trailNumbericUpDown.DecimalPlaceFormat);
                    if (this.trailNumbericUpDown.Maximum < this.trailNumbericUpDown.Value + addValue1 * decimalPlace)
                    {
                        this.trailNumbericUpDown.Value = trailNumbericUpDown.Maximum;
                    }
                    else
                    {

                        this.trailNumbericUpDown.Value = this.trailNumbericUpDown.Value + addValue1 * decimalPlace;
                    }
                }
                else
                {
                    // Same cap-at-Maximum rule as the limit branch, in whole units.
                    if (this.stoplossNumbericUpDown.Maximum < this.stoplossNumbericUpDown.Value + addValue1)
                    {
                        this.stoplossNumbericUpDown.Value = this.stoplossNumbericUpDown.Maximum;
                    }
                    else
                    {

                        this.stoplossNumbericUpDown.Value = this.stoplossNumbericUpDown.Value + addValue1;
                    }
                }

            }
            else
            {
                //When clear, set 0 to the checked one
                if (this.stopLossRadButton.Checked || radBidAskStop.Checked)
                {
                    this.stoplossNumbericUpDown.Value = 0;
                }
                else if (this.trailRadButton.Checked)
                {
                    this.trailNumbericUpDown.Value = 0;
                }
            }
        }

        /// <summary>
        /// The timer is stopped before it is disposed so no further tick runs against disposed
        /// children.
        /// </summary>
        private void Streamming_Disposed(object sender, EventArgs e)
        {
            if (_animationTimer != null)
            {
                _animationTimer.Stop();
                _animationTimer.Dispose();
            }
            //remove event when form is closed
            Raw.UpdateRate -= Raw_UpdateRate;
        }

        /// <summary>
        /// Each tick asks ArrowColor for the gradient and the next counter value for both sides. A
        /// non-zero counter repaints that side with the gradient and the up or down text colour,
        /// and zero restores the theme colours.
        /// </summary>
        private void AnimationAction_Tick(object sender, EventArgs e)
        {
            try
            {
                Color sellBackground = Color.Transparent;
                // ArrowColor computes the colour from the old counter and returns the stepped one,
                // so a counter of 6 paints step 6 and stores 5.
                arrowBid = this.ArrowColor(arrowBid, this.ColorBackground, out sellBackground);
                if (arrowBid != 0)
                {
                    // The reset branch is cheap once colours match, because ResetCurrencySellColor
                    // and ResetCurrencyBuyColor only repaint on a real change.
                    UpdateCurrencySellColor(sellBackground, arrowBid > 0 ? TextColorUp : TextColorDown);
                }
                else if (arrowBid == 0)
                {
                    ResetCurrencySellColor();
                }

                Color buyBackground = Color.Transparent;
                arrowAsk = this.ArrowColor(arrowAsk, this.ColorBackground, out buyBackground);
                if (arrowAsk != 0)
                {
                    UpdateCurrencyBuyColor(buyBackground, arrowAsk > 0 ? TextColorUp : TextColorDown);
                }
                else if (arrowAsk == 0)
                {
                    ResetCurrencyBuyColor();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// get setting string
        /// </summary>
        /// <returns>streamming stting string</returns>
        public string SettingString()
        {
            // Builds 13 comma-separated fields: 0 lot text, 1 slip text, 2 limit checked, 3 limit
            // text, 4 stop radio, 5 stop text, 6 trail radio, 7 trail text, 8 pip area, 9
            // stop/trail checked, 10 accept spread shown, 11 spread text, 12 bid/ask-stop radio.
            // LoadSetting reads these indices, so the order must not change.
            string strSetting = string.Empty;
            strSetting += txtTempLotNumber.Text;
            strSetting += "," + txtTempAllowedSplit.Text;
            // Booleans are written as True or False so that bool.Parse in LoadSetting reads them
            // back.
            if (this.limitCheckBox.Checked)
            {
                strSetting += ",True";
            }
            else
            {
                strSetting += ",False";
            }
            strSetting += "," + txtTempLimitWidth.Text;
            if (this.stopLossRadButton.Checked)
            {
                strSetting += ",True";
            }
            else
            {
                strSetting += ",False";
            }
            strSetting += "," + txtTempStopWidth.Text;
            if (this.trailRadButton.Checked)
            {
                strSetting += ",True";
            }
            else
            {
                strSetting += ",False";
            }
            strSetting += "," + txtTempTrailWidth.Text;
            // Checked.ToString() also gives True or False, matching the literal fields.
            strSetting += "," + this.isShowPipAreaCheckBox.Checked.ToString();
            strSetting += "," + this.stop_trailCheckBox.Checked.ToString();
            strSetting += "," + isShowAcceptSpread.ToString();
            strSetting += "," + txtTempAcceptSpread.Text;
            if (this.radBidAskStop.Checked)
            {
                strSetting += ",True";
            }
            else
            {
                strSetting += ",False";
            }
            return strSetting;
        }

        public void LoadSetting(string strStreamingSetting)
        {
            // Fields 0 to 7 are read without a length check, so a string with fewer than eight
            // fields raises IndexOutOfRangeException, and a boolean field other than True or False
            // makes bool.Parse throw.
            string[] settings = strStreamingSetting.Split(',');
            // An empty numeric field blanks the inner text and leaves the up-down value unchanged,
            // so a saved blank stays blank.
            if (!string.IsNullOrEmpty(settings[0]))
            {
                lotNumberNUpDown.Value = decimal.Parse(settings[0]);
            }
            else
            {
                txtTempLotNumber.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(settings[1]))
            {
                allowedSlipNUpDown.Value = decimal.Parse(settings[1]);
            }
            else
            {
                txtTempAllowedSplit.Text = string.Empty;
            }
            // Fields 2, 4 and 6 restore the limit checkbox and the stop and trail radios.
            limitCheckBox.Checked = bool.Parse(settings[2]);
            if (!string.IsNullOrEmpty(settings[3]))
            {
                this.limitNumbericUpDown.Value = decimal.Parse(settings[3]);
            }
            else
            {
                this.txtTempLimitWidth.Text = string.Empty;
            }
            this.stopLossRadButton.Checked = bool.Parse(settings[4]);
            if (!string.IsNullOrEmpty(settings[5]))
            {
                this.stoplossNumbericUpDown.Value = decimal.Parse(settings[5]);
            }
            else
            {
                this.txtTempStopWidth.Text = string.Empty;
            }
            this.trailRadButton.Checked = bool.Parse(settings[6]);
            if (!string.IsNullOrEmpty(settings[7]))
            {
                this.trailNumbericUpDown.Value = decimal.Parse(settings[7]);
                // After the value is set, the trail text is rewritten with the stored string as
                // saved.
                this.txtTempTrailWidth.Text = settings[7];
            }
            else
            {
                this.txtTempTrailWidth.Text = string.Empty;
            }
            // Shorter strings skip fields 8 and 9 and just uncheck the pip-area box; once the
            // length passes 8, both field 8 and field 9 are read.
            if (settings.Length > 8)
            {
                this.panel3.Visible = this.isShowPipAreaCheckBox.Checked = bool.Parse(settings[8]);
                stop_trailCheckBox.Checked = bool.Parse(settings[9]);
            }
            else
            {
                this.isShowPipAreaCheckBox.Checked = false;
            }
            // Fields 10 and 11 are read together, only when the string has both.
            if (settings.Length > 11)
            {
                this.pnlAcceptSpread.Visible = bool.Parse(settings[10]);
                // The flag follows the restored panel visibility, so validation and GetOrderData
                // match the loaded state.
                isShowAcceptSpread = this.pnlAcceptSpread.Visible;
                if (!string.IsNullOrEmpty(settings[11]))
                {
                    acceptSpreadNUpDown.Value = decimal.Parse(settings[11]);
                    txtTempAcceptSpread.Text = settings[11];
                }
                else
                {
                    // An empty spread field sets the value to zero and the text to blank.
                    acceptSpreadNUpDown.Value = decimal.Zero;
                    txtTempAcceptSpread.Text = string.Empty;
                }
            }
            // Field 12 restores the bid/ask-stop radio; strings without it leave the radio as it
            // is.
            if (settings.Length > 12)
            {
                radBidAskStop.Checked = bool.Parse(settings[12]);
            }
            // Only the accept-spread visibility in Init looks at this flag; when Init runs
            // afterwards it still sets the pip-area checkbox unchecked.
            this.isLoadSetting = true;
        }

        /// <summary>
        /// initial some color used for streaming streaming control
        /// </summary>
        public void initDefaultColors()
        {
            // Copies six colours from the current theme; OnTickData, the timer tick and the reset
            // methods compare against and paint with these.
            this.ColorBgUp = ColorSetting.CurrentThemeSetting.SOIncreasedValueBackgroundColor;
            this.ColorBgDown = ColorSetting.CurrentThemeSetting.SODecreasedValueBackgroundColor;
            this.TextColorDown = ColorSetting.CurrentThemeSetting.SODecreasedValueTextColor;
            this.TextColorUp = ColorSetting.CurrentThemeSetting.SOIncreasedValueTextColor;
            this.ColorBackground = ColorSetting.CurrentThemeSetting.SOGeneralBackgroundColor;
            this.TextColor = ColorSetting.CurrentThemeSetting.SOGeneralTextColor;

            // The price controls load their own defaults and are invalidated so they repaint at
            // once.
            currencyCtrlBuy.initDefaultColors();
            currencyCtrlBuy.Invalidate();
            currencyCtrlSell.initDefaultColors();
            currencyCtrlSell.Invalidate();
        }

        //Update Ask n Bid rate on correct currencyPair
        private void Raw_UpdateRate(object sender, TranferEvent e)
        {
            // The feed carries every symbol; only ticks for this control's m_MarketCondition
            // symbol reach OnTickData.
            if (e.Current.MarketCondition.SymbolCode.Equals(m_MarketCondition.SymbolCode))
            {
                OnTickData(
                    e.Current.PriceQuotation.BidRate,
                    e.Current.PriceQuotation.AskRate,
                    e.Current.PriceQuotation.Seq,
                    e.Current.PriceQuotation.CalcTime
                );
            }
        }

        /// <summary>
        /// animation effect for background when price tick changed
        /// </summary>
        private int ArrowColor(int arrow, Color backgroundColor, out Color color)
        {
            // Returns the counter moved one step toward zero and outputs the gradient for its
            // value before the step; e.g. -6 gives the gradient at -6 and returns -5. At 0 it
            // outputs the default Color and returns 0.
            color = new Color();
            if (arrow <= 0)
            {
                if (arrow < 0)
                {
                    color = CommonUtility.GetGradientColor(arrow, backgroundColor, (ColorBgDown), (ColorBgUp));
                    arrow++;
                }
            }
            else
            {
                color = CommonUtility.GetGradientColor(arrow, backgroundColor, (ColorBgDown), (ColorBgUp));
                arrow--;
            }
            return arrow;
        }
        /// <summary>
        /// prevent show context menu again, when it has already viewed
        /// </summary>
        private void contextMenuStripLot_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Clears the auto-close flag after a menu that was opened closes, so the next chooser
            // click opens it again.
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        #endregion

        #region Protected
        protected override void Dispose(bool disposing)
        {
            // Designer dispose of the component container; the timer and the static rate event are
            // released in Streamming_Disposed instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: a top-down flow panel holds the lot/slip panel, the accept-spread
        /// panel, the sell and buy price controls, the pip-area checkbox and panel3 with the limit
        /// and stop/trail group boxes. The stop-loss and trail up-downs share one spot, trail
        /// starting hidden. Designer defaults are lot 1, slip 50 and spread 50 with a minimum of 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CtrlCurrency.TagInfo tagInfo1 = new CtrlCurrency.TagInfo();
            CtrlCurrency.TagInfo tagInfo2 = new CtrlCurrency.TagInfo();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAllowedSlip = new System.Windows.Forms.Label();
            this.lotNumberNUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.slipSubButton = new Penguin.Controls.Components.PCButton();
            this.slipClearButton = new Penguin.Controls.Components.PCButton();
            this.lblLotNumber = new System.Windows.Forms.Label();
            this.slipAddButton = new Penguin.Controls.Components.PCButton();
            this.lot1Button = new Penguin.Controls.Components.PCButton();
            this.btnLotChooser = new Penguin.Controls.Components.PCCircleButton();
            this.lot4Button = new Penguin.Controls.Components.PCButton();
            this.lot2Button = new Penguin.Controls.Components.PCButton();
            this.allowedSlipNUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.lot3Button = new Penguin.Controls.Components.PCButton();
            this.pnlAcceptSpread = new System.Windows.Forms.Panel();
            this.lblAcceptSpread = new System.Windows.Forms.Label();
            this.acceptSpreadSubButton = new Penguin.Controls.Components.PCButton();
            this.acceptSpreadClearButton = new Penguin.Controls.Components.PCButton();
            this.acceptSpreadAddButton = new Penguin.Controls.Components.PCButton();
            this.acceptSpreadNUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.panel4 = new System.Windows.Forms.Panel();
            this.currencyCtrlSell = new CtrlCurrency();
            this.currencyCtrlBuy = new CtrlCurrency();
            this.panel5 = new System.Windows.Forms.Panel();
            this.isShowPipAreaCheckBox = new PCCheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.limitGroupBox = new CustomGroupBox();
            this.limitCheckBox = new PCCheckBox();
            this.limitNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.limitClearButton = new Penguin.Controls.Components.PCButton();
            this.limitAddButton = new Penguin.Controls.Components.PCButton();
            this.limitSubButton = new Penguin.Controls.Components.PCButton();
            this.stop_trailGroupBox = new CustomGroupBox();
            this.flStopTrail = new System.Windows.Forms.FlowLayoutPanel();
            this.stop_trailCheckBox = new PCCheckBox();
            this.customPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.stopLossRadButton = new PCRadioButton();
            this.trailRadButton = new PCRadioButton();
            this.radBidAskStop = new System.Windows.Forms.RadioButton();
            this.customPanel2 = new Penguin.Controls.CustomControl.CustomPanel();
            this.trailAddButton = new Penguin.Controls.Components.PCButton();
            this.stop_trailClearButton = new Penguin.Controls.Components.PCButton();
            this.trailNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.stoplossNumbericUpDown = new Penguin.Controls.Components.PCNumericUpDown();
            this.trailSubButton = new Penguin.Controls.Components.PCButton();
            this.contextMenuStripLot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTipStreaming = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlAcceptSpread.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.limitGroupBox.SuspendLayout();
            this.stop_trailGroupBox.SuspendLayout();
            this.flStopTrail.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.customPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(303, 314);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.panel1);
            this.flowLayoutPanel2.Controls.Add(this.pnlAcceptSpread);
            this.flowLayoutPanel2.Controls.Add(this.panel4);
            this.flowLayoutPanel2.Controls.Add(this.panel5);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(297, 174);
            this.flowLayoutPanel2.TabIndex = 86;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAllowedSlip);
            this.panel1.Controls.Add(this.lotNumberNUpDown);
            this.panel1.Controls.Add(this.slipSubButton);
            this.panel1.Controls.Add(this.slipClearButton);
            this.panel1.Controls.Add(this.lblLotNumber);
            this.panel1.Controls.Add(this.slipAddButton);
            this.panel1.Controls.Add(this.lot1Button);
            this.panel1.Controls.Add(this.btnLotChooser);
            this.panel1.Controls.Add(this.lot4Button);
            this.panel1.Controls.Add(this.lot2Button);
            this.panel1.Controls.Add(this.allowedSlipNUpDown);
            this.panel1.Controls.Add(this.lot3Button);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(297, 54);
            this.panel1.TabIndex = 0;
            // 
            // lblAllowedSlip
            // 
            this.lblAllowedSlip.AutoSize = true;
            this.lblAllowedSlip.Location = new System.Drawing.Point(2, 32);
            this.lblAllowedSlip.Name = "lblAllowedSlip";
            this.lblAllowedSlip.Size = new System.Drawing.Size(80, 17);
            this.lblAllowedSlip.TabIndex = 81;
            // 
            // lotNumberNUpDown
            // 
            this.lotNumberNUpDown.DecimalPlaceFormat = 0;
            this.lotNumberNUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.lotNumberNUpDown.Location = new System.Drawing.Point(44, 4);
            this.lotNumberNUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.lotNumberNUpDown.Name = "lotNumberNUpDown";
            this.lotNumberNUpDown.NeedToResetValueWhenTextEmpty = true;
            this.lotNumberNUpDown.Size = new System.Drawing.Size(66, 22);
            this.lotNumberNUpDown.TabIndex = 75;
            this.lotNumberNUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lotNumberNUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.lotNumberNUpDown.Enter += new System.EventHandler(this.cbLotNumber_Enter);
            // 
            // slipSubButton
            // 
            this.slipSubButton.BackColor = System.Drawing.Color.Transparent;
            this.slipSubButton.Location = new System.Drawing.Point(193, 29);
            this.slipSubButton.Name = "slipSubButton";
            this.slipSubButton.ReadOnly = false;
            this.slipSubButton.Size = new System.Drawing.Size(40, 20);
            this.slipSubButton.TabIndex = 84;
            this.slipSubButton.UseVisualStyleBackColor = true;
            this.slipSubButton.Click += new System.EventHandler(this.sub100Button_Click);
            // 
            // slipClearButton
            // 
            this.slipClearButton.BackColor = System.Drawing.Color.Transparent;
            this.slipClearButton.Location = new System.Drawing.Point(234, 29);
            this.slipClearButton.Name = "slipClearButton";
            this.slipClearButton.ReadOnly = false;
            this.slipClearButton.Size = new System.Drawing.Size(45, 20);
            this.slipClearButton.TabIndex = 85;
            this.slipClearButton.UseVisualStyleBackColor = true;
            this.slipClearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // lblLotNumber
            // 
            this.lblLotNumber.AutoSize = true;
            this.lblLotNumber.Location = new System.Drawing.Point(2, 7);
            this.lblLotNumber.Name = "lblLotNumber";
            this.lblLotNumber.Size = new System.Drawing.Size(82, 17);
            this.lblLotNumber.TabIndex = 74;
            // 
            // slipAddButton
            // 
            this.slipAddButton.BackColor = System.Drawing.Color.Transparent;
            this.slipAddButton.Location = new System.Drawing.Point(152, 29);
            this.slipAddButton.Name = "slipAddButton";
            this.slipAddButton.ReadOnly = false;
            this.slipAddButton.Size = new System.Drawing.Size(40, 20);
            this.slipAddButton.TabIndex = 83;
            this.slipAddButton.UseVisualStyleBackColor = true;
            this.slipAddButton.Click += new System.EventHandler(this.add100Button_Click);
            // 
            // lot1Button
            // 
            this.lot1Button.BackColor = System.Drawing.Color.Transparent;
            this.lot1Button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lot1Button.Location = new System.Drawing.Point(111, 3);
            this.lot1Button.Name = "lot1Button";
            this.lot1Button.ReadOnly = false;
            this.lot1Button.Size = new System.Drawing.Size(40, 20);
            this.lot1Button.TabIndex = 76;
            this.lot1Button.UseVisualStyleBackColor = true;
            this.lot1Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // btnLotChooser
            // 
            this.btnLotChooser.BackColor = System.Drawing.Color.Transparent;
            this.btnLotChooser.Location = new System.Drawing.Point(281, 7);
            this.btnLotChooser.Name = "btnLotChooser";
            this.btnLotChooser.ReadOnly = false;
            this.btnLotChooser.Size = new System.Drawing.Size(14, 13);
            this.btnLotChooser.TabIndex = 80;
            this.btnLotChooser.TabStop = false;
            this.btnLotChooser.Text = null;
            this.btnLotChooser.UseVisualStyleBackColor = true;
            this.btnLotChooser.Click += new System.EventHandler(this.btnLotChooser_Click);
            // 
            // lot4Button
            // 
            this.lot4Button.BackColor = System.Drawing.Color.Transparent;
            this.lot4Button.Location = new System.Drawing.Point(234, 3);
            this.lot4Button.Name = "lot4Button";
            this.lot4Button.ReadOnly = false;
            this.lot4Button.Size = new System.Drawing.Size(45, 20);
            this.lot4Button.TabIndex = 79;
            this.lot4Button.UseVisualStyleBackColor = true;
            this.lot4Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // lot2Button
            // 
            this.lot2Button.BackColor = System.Drawing.Color.Transparent;
            this.lot2Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.lot2Button.Location = new System.Drawing.Point(152, 3);
            this.lot2Button.Name = "lot2Button";
            this.lot2Button.ReadOnly = false;
            this.lot2Button.Size = new System.Drawing.Size(40, 20);
            this.lot2Button.TabIndex = 77;
            this.lot2Button.UseVisualStyleBackColor = true;
            this.lot2Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // allowedSlipNUpDown
            // 
            this.allowedSlipNUpDown.DecimalPlaceFormat = 0;
            this.allowedSlipNUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.allowedSlipNUpDown.Location = new System.Drawing.Point(85, 30);
            this.allowedSlipNUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.allowedSlipNUpDown.Name = "allowedSlipNUpDown";
            this.allowedSlipNUpDown.NeedToResetValueWhenTextEmpty = true;
            this.allowedSlipNUpDown.Size = new System.Drawing.Size(66, 22);
            this.allowedSlipNUpDown.TabIndex = 82;
            this.allowedSlipNUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.allowedSlipNUpDown.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.allowedSlipNUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUnknown_KeyPress);
            this.allowedSlipNUpDown.Enter += new System.EventHandler(this.cbUnknown_Enter);
            // 
            // lot3Button
            // 
            this.lot3Button.BackColor = System.Drawing.Color.Transparent;
            this.lot3Button.Location = new System.Drawing.Point(193, 3);
            this.lot3Button.Name = "lot3Button";
            this.lot3Button.ReadOnly = false;
            this.lot3Button.Size = new System.Drawing.Size(40, 20);
            this.lot3Button.TabIndex = 78;
            this.lot3Button.UseVisualStyleBackColor = true;
            this.lot3Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // pnlAcceptSpread
            // 
            this.pnlAcceptSpread.Controls.Add(this.lblAcceptSpread);
            this.pnlAcceptSpread.Controls.Add(this.acceptSpreadSubButton);
            this.pnlAcceptSpread.Controls.Add(this.acceptSpreadClearButton);
            this.pnlAcceptSpread.Controls.Add(this.acceptSpreadAddButton);
            this.pnlAcceptSpread.Controls.Add(this.acceptSpreadNUpDown);
            this.pnlAcceptSpread.Location = new System.Drawing.Point(0, 54);
            this.pnlAcceptSpread.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAcceptSpread.Name = "pnlAcceptSpread";
            this.pnlAcceptSpread.Size = new System.Drawing.Size(297, 26);
            this.pnlAcceptSpread.TabIndex = 1;
            // 
            // lblAcceptSpread
            // 
            this.lblAcceptSpread.AutoSize = true;
            this.lblAcceptSpread.Location = new System.Drawing.Point(2, 4);
            this.lblAcceptSpread.Name = "lblAcceptSpread";
            this.lblAcceptSpread.Size = new System.Drawing.Size(97, 17);
            this.lblAcceptSpread.TabIndex = 86;
            // 
            // acceptSpreadSubButton
            // 
            this.acceptSpreadSubButton.BackColor = System.Drawing.Color.Transparent;
            this.acceptSpreadSubButton.Location = new System.Drawing.Point(193, 1);
            this.acceptSpreadSubButton.Name = "acceptSpreadSubButton";
            this.acceptSpreadSubButton.ReadOnly = false;
            this.acceptSpreadSubButton.Size = new System.Drawing.Size(40, 20);
            this.acceptSpreadSubButton.TabIndex = 89;
            this.acceptSpreadSubButton.UseVisualStyleBackColor = true;
            this.acceptSpreadSubButton.Click += new System.EventHandler(this.sub100Button_Click);
            // 
            // acceptSpreadClearButton
            // 
            this.acceptSpreadClearButton.BackColor = System.Drawing.Color.Transparent;
            this.acceptSpreadClearButton.Location = new System.Drawing.Point(234, 1);
            this.acceptSpreadClearButton.Name = "acceptSpreadClearButton";
            this.acceptSpreadClearButton.ReadOnly = false;
            this.acceptSpreadClearButton.Size = new System.Drawing.Size(45, 20);
            this.acceptSpreadClearButton.TabIndex = 90;
            this.acceptSpreadClearButton.UseVisualStyleBackColor = true;
            this.acceptSpreadClearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // acceptSpreadAddButton
            // 
            this.acceptSpreadAddButton.BackColor = System.Drawing.Color.Transparent;
            this.acceptSpreadAddButton.Location = new System.Drawing.Point(152, 1);
            this.acceptSpreadAddButton.Name = "acceptSpreadAddButton";
            this.acceptSpreadAddButton.ReadOnly = false;
            this.acceptSpreadAddButton.Size = new System.Drawing.Size(40, 20);
            this.acceptSpreadAddButton.TabIndex = 88;
            this.acceptSpreadAddButton.UseVisualStyleBackColor = true;
            this.acceptSpreadAddButton.Click += new System.EventHandler(this.add100Button_Click);
            // 
            // acceptSpreadNUpDown
            // 
            this.acceptSpreadNUpDown.DecimalPlaceFormat = 0;
            this.acceptSpreadNUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.acceptSpreadNUpDown.Location = new System.Drawing.Point(85, 2);
            this.acceptSpreadNUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.acceptSpreadNUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.acceptSpreadNUpDown.Name = "acceptSpreadNUpDown";
            this.acceptSpreadNUpDown.NeedToResetValueWhenTextEmpty = true;
            this.acceptSpreadNUpDown.Size = new System.Drawing.Size(66, 22);
            this.acceptSpreadNUpDown.TabIndex = 87;
            this.acceptSpreadNUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.acceptSpreadNUpDown.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.acceptSpreadNUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.acceptSpreadNUpDown_KeyPress);
            this.acceptSpreadNUpDown.Enter += new System.EventHandler(this.acceptSpreadNUpDown_Enter);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.currencyCtrlSell);
            this.panel4.Controls.Add(this.currencyCtrlBuy);
            this.panel4.Location = new System.Drawing.Point(0, 80);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(297, 69);
            this.panel4.TabIndex = 87;
            // 
            // currencyCtrlSell
            // 
            this.currencyCtrlSell.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.currencyCtrlSell.BackColor = System.Drawing.Color.Transparent;
            this.currencyCtrlSell.BackGroundColor = System.Drawing.Color.Empty;
            this.currencyCtrlSell.CalcTime = null;
            this.currencyCtrlSell.IsDraw = false;
            this.currencyCtrlSell.LblCurrencyName = Penguin.Languages.HRSFX051000.btnClose_ToolTip;
            this.currencyCtrlSell.Location = new System.Drawing.Point(61, 5);
            this.currencyCtrlSell.Name = "currencyCtrlSell";
            this.currencyCtrlSell.PreventUpdate = false;
            this.currencyCtrlSell.SequenceNumber = null;
            this.currencyCtrlSell.Size = new System.Drawing.Size(97, 59);
            this.currencyCtrlSell.TabIndex = 3;
            this.currencyCtrlSell.TabStop = false;
            tagInfo1.CalcTime = null;
            tagInfo1.SeqNumber = null;
            this.currencyCtrlSell.Tag = tagInfo1;
            this.currencyCtrlSell.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.currencyCtrlSell.Click += new System.EventHandler(this.currencyControl1_Click);
            // 
            // currencyCtrlBuy
            // 
            this.currencyCtrlBuy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.currencyCtrlBuy.BackColor = System.Drawing.Color.Transparent;
            this.currencyCtrlBuy.BackGroundColor = System.Drawing.Color.Empty;
            this.currencyCtrlBuy.CalcTime = null;
            this.currencyCtrlBuy.IsDraw = false;
            this.currencyCtrlBuy.LblCurrencyName = Penguin.Languages.HRSFX051000.btnClose_ToolTip;
            this.currencyCtrlBuy.Location = new System.Drawing.Point(164, 5);
            this.currencyCtrlBuy.Name = "currencyCtrlBuy";
            this.currencyCtrlBuy.PreventUpdate = false;
            this.currencyCtrlBuy.SequenceNumber = null;
            this.currencyCtrlBuy.Size = new System.Drawing.Size(97, 59);
            this.currencyCtrlBuy.TabIndex = 4;
            this.currencyCtrlBuy.TabStop = false;
            tagInfo2.CalcTime = null;
            tagInfo2.SeqNumber = null;
            this.currencyCtrlBuy.Tag = tagInfo2;
            this.currencyCtrlBuy.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.currencyCtrlBuy.Click += new System.EventHandler(this.currencyControl2_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.isShowPipAreaCheckBox);
            this.panel5.Location = new System.Drawing.Point(0, 149);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(297, 25);
            this.panel5.TabIndex = 88;
            // 
            // isShowPipAreaCheckBox
            // 
            this.isShowPipAreaCheckBox.AutoSize = true;
            this.isShowPipAreaCheckBox.Checked = true;
            this.isShowPipAreaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isShowPipAreaCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.isShowPipAreaCheckBox.Location = new System.Drawing.Point(2, 3);
            this.isShowPipAreaCheckBox.Name = "isShowPipAreaCheckBox";
            this.isShowPipAreaCheckBox.Size = new System.Drawing.Size(203, 17);
            this.isShowPipAreaCheckBox.TabIndex = 72;
            this.isShowPipAreaCheckBox.UseVisualStyleBackColor = true;
            this.isShowPipAreaCheckBox.CheckedChanged += new System.EventHandler(this.isShowPipAreaCheckBox_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.limitGroupBox);
            this.panel3.Controls.Add(this.stop_trailGroupBox);
            this.panel3.Location = new System.Drawing.Point(3, 183);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(294, 128);
            this.panel3.TabIndex = 73;
            // 
            // limitGroupBox
            // 
            this.limitGroupBox.BorderColor = System.Drawing.Color.Black;
            this.limitGroupBox.BorderSize = 1;
            this.limitGroupBox.Controls.Add(this.limitCheckBox);
            this.limitGroupBox.Controls.Add(this.limitNumbericUpDown);
            this.limitGroupBox.Controls.Add(this.limitClearButton);
            this.limitGroupBox.Controls.Add(this.limitAddButton);
            this.limitGroupBox.Controls.Add(this.limitSubButton);
            this.limitGroupBox.Location = new System.Drawing.Point(1, 3);
            this.limitGroupBox.Name = "limitGroupBox";
            this.limitGroupBox.Size = new System.Drawing.Size(143, 119);
            this.limitGroupBox.TabIndex = 0;
            this.limitGroupBox.TextColor = System.Drawing.Color.Black;
            // 
            // limitCheckBox
            // 
            this.limitCheckBox.AutoSize = true;
            this.limitCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.limitCheckBox.Location = new System.Drawing.Point(5, 3);
            this.limitCheckBox.Name = "limitCheckBox";
            this.limitCheckBox.Size = new System.Drawing.Size(44, 17);
            this.limitCheckBox.TabIndex = 0;
            this.limitCheckBox.UseVisualStyleBackColor = true;
            // 
            // limitNumbericUpDown
            // 
            this.limitNumbericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitNumbericUpDown.DecimalPlaceFormat = 0;
            this.limitNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.limitNumbericUpDown.Location = new System.Drawing.Point(4, 67);
            this.limitNumbericUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.limitNumbericUpDown.Name = "limitNumbericUpDown";
            this.limitNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.limitNumbericUpDown.Size = new System.Drawing.Size(66, 22);
            this.limitNumbericUpDown.TabIndex = 1;
            this.limitNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limitNumbericUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // limitClearButton
            // 
            this.limitClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitClearButton.BackColor = System.Drawing.Color.Transparent;
            this.limitClearButton.Location = new System.Drawing.Point(72, 66);
            this.limitClearButton.Name = "limitClearButton";
            this.limitClearButton.ReadOnly = false;
            this.limitClearButton.Size = new System.Drawing.Size(66, 21);
            this.limitClearButton.TabIndex = 2;
            this.limitClearButton.UseVisualStyleBackColor = true;
            this.limitClearButton.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // limitAddButton
            // 
            this.limitAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitAddButton.BackColor = System.Drawing.Color.Transparent;
            this.limitAddButton.Location = new System.Drawing.Point(3, 90);
            this.limitAddButton.Name = "limitAddButton";
            this.limitAddButton.ReadOnly = false;
            this.limitAddButton.Size = new System.Drawing.Size(66, 21);
            this.limitAddButton.TabIndex = 3;
            this.limitAddButton.UseVisualStyleBackColor = true;
            this.limitAddButton.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // limitSubButton
            // 
            this.limitSubButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limitSubButton.BackColor = System.Drawing.Color.Transparent;
            this.limitSubButton.Location = new System.Drawing.Point(72, 90);
            this.limitSubButton.Name = "limitSubButton";
            this.limitSubButton.ReadOnly = false;
            this.limitSubButton.Size = new System.Drawing.Size(66, 21);
            this.limitSubButton.TabIndex = 4;
            this.limitSubButton.UseVisualStyleBackColor = true;
            this.limitSubButton.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // stop_trailGroupBox
            // 
            this.stop_trailGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stop_trailGroupBox.AutoSize = true;
            this.stop_trailGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.stop_trailGroupBox.BorderColor = System.Drawing.Color.Black;
            this.stop_trailGroupBox.BorderSize = 1;
            this.stop_trailGroupBox.Controls.Add(this.flStopTrail);
            this.stop_trailGroupBox.Location = new System.Drawing.Point(145, 3);
            this.stop_trailGroupBox.Name = "stop_trailGroupBox";
            this.stop_trailGroupBox.Size = new System.Drawing.Size(148, 122);
            this.stop_trailGroupBox.TabIndex = 1;
            this.stop_trailGroupBox.TextColor = System.Drawing.Color.Black;
            // 
            // flStopTrail
            // 
            this.flStopTrail.AutoSize = true;
            this.flStopTrail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flStopTrail.Controls.Add(this.stop_trailCheckBox);
            this.flStopTrail.Controls.Add(this.customPanel1);
            this.flStopTrail.Controls.Add(this.customPanel2);
            this.flStopTrail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flStopTrail.Location = new System.Drawing.Point(2, 2);
            this.flStopTrail.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.flStopTrail.Name = "flStopTrail";
            this.flStopTrail.Size = new System.Drawing.Size(145, 118);
            this.flStopTrail.TabIndex = 7;
            // 
            // stop_trailCheckBox
            // 
            this.stop_trailCheckBox.AutoSize = true;
            this.stop_trailCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.stop_trailCheckBox.Location = new System.Drawing.Point(3, 1);
            this.stop_trailCheckBox.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.stop_trailCheckBox.Name = "stop_trailCheckBox";
            this.stop_trailCheckBox.Size = new System.Drawing.Size(105, 17);
            this.stop_trailCheckBox.TabIndex = 0;
            this.stop_trailCheckBox.UseVisualStyleBackColor = true;
            // 
            // customPanel1
            // 
            this.customPanel1.AutoSize = true;
            this.customPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.customPanel1.Controls.Add(this.stopLossRadButton);
            this.customPanel1.Controls.Add(this.trailRadButton);
            this.customPanel1.Controls.Add(this.radBidAskStop);
            this.customPanel1.SetFlowBreak(this.trailRadButton, true);
            this.customPanel1.Location = new System.Drawing.Point(1, 18);
            this.customPanel1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(119, 20);
            this.customPanel1.TabIndex = 2;
            // 
            // stopLossRadButton
            // 
            this.stopLossRadButton.AutoSize = true;
            this.stopLossRadButton.Checked = true;
            this.stopLossRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.stopLossRadButton.Location = new System.Drawing.Point(8, 1);
            this.stopLossRadButton.Margin = new System.Windows.Forms.Padding(9, 3, 0, 0);
            this.stopLossRadButton.Name = "stopLossRadButton";
            this.stopLossRadButton.Size = new System.Drawing.Size(75, 16);
            this.stopLossRadButton.TabIndex = 1;
            this.stopLossRadButton.TabStop = true;
            this.stopLossRadButton.UseVisualStyleBackColor = true;
            this.stopLossRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // trailRadButton
            // 
            this.trailRadButton.AutoSize = true;
            this.trailRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.trailRadButton.Location = new System.Drawing.Point(70, 1);
            this.trailRadButton.Name = "trailRadButton";
            this.trailRadButton.Size = new System.Drawing.Size(46, 16);
            this.trailRadButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.trailRadButton.TabIndex = 2;
            this.trailRadButton.UseVisualStyleBackColor = true;
            this.trailRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // radBidAskStop
            // 
            this.radBidAskStop.AutoSize = true;
            this.radBidAskStop.Location = new System.Drawing.Point(8, 38);
            this.radBidAskStop.Margin = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.radBidAskStop.Name = "radBidAskStop";
            this.radBidAskStop.Size = new System.Drawing.Size(57, 21);
            this.radBidAskStop.TabIndex = 3;
            this.radBidAskStop.UseVisualStyleBackColor = true;
            this.radBidAskStop.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // customPanel2
            // 
            this.customPanel2.Controls.Add(this.trailAddButton);
            this.customPanel2.Controls.Add(this.stop_trailClearButton);
            this.customPanel2.Controls.Add(this.trailNumbericUpDown);
            this.customPanel2.Controls.Add(this.stoplossNumbericUpDown);
            this.customPanel2.Controls.Add(this.trailSubButton);
            this.customPanel2.Location = new System.Drawing.Point(3, 60);
            this.customPanel2.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.customPanel2.Name = "customPanel2";
            this.customPanel2.Size = new System.Drawing.Size(139, 53);
            this.customPanel2.TabIndex = 2;
            // 
            // trailAddButton
            // 
            this.trailAddButton.BackColor = System.Drawing.Color.Transparent;
            this.trailAddButton.Location = new System.Drawing.Point(3, 27);
            this.trailAddButton.Name = "trailAddButton";
            this.trailAddButton.ReadOnly = false;
            this.trailAddButton.Size = new System.Drawing.Size(66, 21);
            this.trailAddButton.TabIndex = 5;
            this.trailAddButton.UseVisualStyleBackColor = true;
            this.trailAddButton.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // stop_trailClearButton
            // 
            this.stop_trailClearButton.BackColor = System.Drawing.Color.Transparent;
            this.stop_trailClearButton.Location = new System.Drawing.Point(71, 3);
            this.stop_trailClearButton.Name = "stop_trailClearButton";
            this.stop_trailClearButton.ReadOnly = false;
            this.stop_trailClearButton.Size = new System.Drawing.Size(66, 21);
            this.stop_trailClearButton.TabIndex = 4;
            this.stop_trailClearButton.UseVisualStyleBackColor = true;
            this.stop_trailClearButton.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // trailNumbericUpDown
            // 
            this.trailNumbericUpDown.DecimalPlaceFormat = 0;
            this.trailNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.trailNumbericUpDown.Location = new System.Drawing.Point(3, 5);
            this.trailNumbericUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.trailNumbericUpDown.Name = "trailNumbericUpDown";
            this.trailNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.trailNumbericUpDown.Size = new System.Drawing.Size(66, 22);
            this.trailNumbericUpDown.TabIndex = 3;
            this.trailNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.trailNumbericUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.trailNumbericUpDown.Visible = false;
            // 
            // stoplossNumbericUpDown
            // 
            this.stoplossNumbericUpDown.DecimalPlaceFormat = 0;
            this.stoplossNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.stoplossNumbericUpDown.Location = new System.Drawing.Point(3, 5);
            this.stoplossNumbericUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.stoplossNumbericUpDown.Name = "stoplossNumbericUpDown";
            this.stoplossNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.stoplossNumbericUpDown.Size = new System.Drawing.Size(66, 22);
            this.stoplossNumbericUpDown.TabIndex = 3;
            this.stoplossNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stoplossNumbericUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // trailSubButton
            // 
            this.trailSubButton.BackColor = System.Drawing.Color.Transparent;
            this.trailSubButton.Location = new System.Drawing.Point(71, 27);
            this.trailSubButton.Name = "trailSubButton";
            this.trailSubButton.ReadOnly = false;
            this.trailSubButton.Size = new System.Drawing.Size(66, 21);
            this.trailSubButton.TabIndex = 6;
            this.trailSubButton.UseVisualStyleBackColor = true;
            this.trailSubButton.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // contextMenuStripLot
            // 
            this.contextMenuStripLot.Name = "contextMenuStripLot";
            this.contextMenuStripLot.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStripLot.ShowImageMargin = false;
            this.contextMenuStripLot.Size = new System.Drawing.Size(36, 4);
            this.contextMenuStripLot.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripLot_ItemClicked);
            // 
            // Streamming
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Streamming";
            this.Size = new System.Drawing.Size(303, 314);
            this.Load += new System.EventHandler(this.Streamming_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlAcceptSpread.ResumeLayout(false);
            this.pnlAcceptSpread.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.limitGroupBox.ResumeLayout(false);
            this.limitGroupBox.PerformLayout();
            this.stop_trailGroupBox.ResumeLayout(false);
            this.stop_trailGroupBox.PerformLayout();
            this.flStopTrail.ResumeLayout(false);
            this.flStopTrail.PerformLayout();
            this.customPanel1.ResumeLayout(false);
            this.customPanel1.PerformLayout();
            this.customPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Private
        /// <summary>
        /// initial some validation expression
        /// </summary>
        public void Init()
        {
            //get the format for the textbox(quantity)
            //prevent the user's input over the integer range
            int intLeng = 9;
            // floatLeng starts at 7 and has the pair's decimal digit count subtracted to give the
            // integer digits allowed for trail; 3 decimals leaves 4.
            int floatLeng = 7;
            //the digit number of integer is 9
            strExpLotNumber = @"^(-)?([0-9]{1," + intLeng + "})?(\\.[0-9]*)?$";
            // Each of these patterns allows an optional minus, up to 9 integer digits and an
            // optional dot with any digits; "", "-" and "12.5" match, while a ten-digit number
            // fails.
            strExpLimitWidth = @"^(-)?([0-9]{1," + intLeng + "})?(\\.[0-9]*)?$";
            strExpStopWidth = @"^(-)?([0-9]{1," + intLeng + "})?(\\.[0-9]*)?$";
            // intLeng is still 9 here, so the slip and spread patterns are the same as those
            // above.
            intLeng = 9;
            strExpAllowedSplip = @"^(-)?([0-9]{1," + intLeng + "})?(\\.[0-9]*)?$";
            strExpAcceptSpread = @"^(-)?([0-9]{1," + intLeng + "})?(\\.[0-9]*)?$";
            // Handlers are attached only after every pattern exists; Streamming_Load calls Init
            // only while m_IsLoadComplete is false.
            this.txtTempLotNumber.TextChanged += new EventHandler(LotNumber_TextChanged);
            this.txtTempAllowedSplit.TextChanged += new EventHandler(AllowedSplit_TextChanged);
            this.txtTempAcceptSpread.TextChanged += new EventHandler(txtTempAcceptSpread_TextChanged);
            this.txtTempLimitWidth.TextChanged += new EventHandler(txtTempLimitWidth_TextChanged);
            this.txtTempStopWidth.TextChanged += new EventHandler(txtTempStopWidth_TextChanged);
            this.txtTempTrailWidth.TextChanged += new EventHandler(txtTempTrailWidth_TextChanged);
            // KeyDown saves the caret before the keystroke changes the text, so a rejected edit
            // can put the caret back where it was.
            limitNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseLimitMargin_KeyDown);
            stoplossNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseStopLossMargin_KeyDown);
            trailNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseTrailMargin_KeyDown);
            // The Closed handler resets m_IsAutoClose for the lot chooser.
            this.contextMenuStripLot.Closed += contextMenuStripLot_Closed;

            // Set Focus Enable For Custom Button.
            this.limitClearButton.EnableFocus = this.limitAddButton.EnableFocus = this.limitSubButton.EnableFocus = true;
            this.stop_trailClearButton.EnableFocus = this.trailAddButton.EnableFocus = this.trailSubButton.EnableFocus = true;


            // Both group boxes take their border colour from FormHelper.DemoBorderColor.
            this.limitGroupBox.BorderColor = this.stop_trailGroupBox.BorderColor = FormHelper.DemoBorderColor;

            //get some values
            decimal defaultLotNumbValue = 0;
            decimal defaultLimitValue = 0;
            decimal defaultStopLossValue = 0;
            decimal defaultTrailValue = 0;
            // Stays null when the symbol is not in the master list, and then every pair-based
            // default below is skipped.
            CURRENCYPAIR curPairTemp = null;
            string symbolCode = m_MarketCondition.SymbolCode;
            // Looks the symbol up in the master currency-pair list by exact SymbolCode match.
            int indx = CurencyPairs.Instance().Master.FindIndex(curTemp => curTemp.SymbolCode == symbolCode);
            if (indx >= 0)
            {
                curPairTemp = CurencyPairs.Instance().Master[indx];
                // int.Parse throws if DecimalEffectiveDigit is not an integer string.
                floatLeng = floatLeng - int.Parse(curPairTemp.DecimalEffectiveDigit);

                // The trail pattern is built from the pair's decimal digit count and floatLeng and
                // kept in strExpTrailWidth; UpdateByCurrencyPair rebuilds it the same way.
                strExpTrailWidth = @"(^(-)?([0-9]{1," + floatLeng + "})?(\\.[0-9]{0,}" + curPairTemp.DecimalEffectiveDigit + ")?)?$";
                strExpTrailWidth = strExpTrailWidth.Replace(@"}?(\", @"}{0,}" + curPairTemp.DecimalEffectiveDigit + @")?(\");
            }

            //lot number or lot pip were not setting
            if (m_OrderParas == null || string.IsNullOrEmpty(m_OrderParas.lotValue))
            {
                // No lot was passed in, so the lot comes from the pair's standard lot and the
                // limit, stop and trail pips from the pair; a field TryParse cannot read leaves 0.
                if (curPairTemp != null)
                {
                    decimal.TryParse(curPairTemp.StardardLotNumber, out defaultLotNumbValue);
                    lotNumberNUpDown.Value = defaultLotNumbValue;
                    // An empty standard lot leaves the value 0 but blanks the text, and
                    // ValidateInputtedInfor later rejects a zero lot.
                    if (curPairTemp.StardardLotNumber == string.Empty)
                    {
                        this.txtTempLotNumber.Text = string.Empty;
                    }
                    decimal.TryParse(curPairTemp.LimitPip, out defaultLimitValue);
                    decimal.TryParse(curPairTemp.StopPip, out defaultStopLossValue);
                    decimal.TryParse(curPairTemp.TrailPip, out defaultTrailValue);

                    this.limitNumbericUpDown.Value = defaultLimitValue;

                    this.stoplossNumbericUpDown.Value = defaultStopLossValue;

                    #region Setting for Trail by Custom Decimal Place
                    // by is 10 to the power of the decimal digits; for 3 digits by = 1000, Maximum
                    // = 9999999 / 1000 = 9999.999, Increment = 0.001 and DecimalPlaces = 3.
                    decimal by = (decimal)Math.Pow(10, int.Parse(curPairTemp.DecimalEffectiveDigit));

                    this.trailNumbericUpDown.Maximum = (decimal)9999999 / by;

                    this.trailNumbericUpDown.Minimum = 0;

                    this.trailNumbericUpDown.Increment = (decimal)1 / by;

                    this.trailNumbericUpDown.DecimalPlaces = int.Parse(curPairTemp.DecimalEffectiveDigit);

                    // An empty trail pip blanks the trail text instead of showing 0.
                    if (string.IsNullOrEmpty(curPairTemp.TrailPip))

                    {
                        ((TextBox)this.trailNumbericUpDown.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        this.trailNumbericUpDown.Value = defaultTrailValue;
                    }
                    #endregion


                }
            }
            else
            {
                // A lot was passed in, so it wins over the standard lot; the pip defaults still
                // come from the pair.
                decimal.TryParse(m_OrderParas.lotValue, out defaultLotNumbValue);
                lotNumberNUpDown.Value = defaultLotNumbValue;
                if (m_OrderParas.lotValue == string.Empty)
                {
                    this.txtTempLotNumber.Text = string.Empty;
                }
                // The pair-based pip and trail setup here repeats the branch above.
                if (curPairTemp != null)
                {
                    decimal.TryParse(curPairTemp.LimitPip, out defaultLimitValue);
                    decimal.TryParse(curPairTemp.StopPip, out defaultStopLossValue);
                    decimal.TryParse(curPairTemp.TrailPip, out defaultTrailValue);

                    this.limitNumbericUpDown.Value = defaultLimitValue;

                    this.stoplossNumbericUpDown.Value = defaultStopLossValue;

                    #region Setting for Trail by Custom Decimal Place
                    decimal by = (decimal)Math.Pow(10, int.Parse(curPairTemp.DecimalEffectiveDigit));

                    this.trailNumbericUpDown.Maximum = (decimal)9999999 / by;

                    this.trailNumbericUpDown.Minimum = 0;

                    this.trailNumbericUpDown.Increment = (decimal)1 / by;

                    this.trailNumbericUpDown.DecimalPlaces = int.Parse(curPairTemp.DecimalEffectiveDigit);

                    if (string.IsNullOrEmpty(curPairTemp.TrailPip))

                    {
                        ((TextBox)this.trailNumbericUpDown.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        this.trailNumbericUpDown.Value = defaultTrailValue;
                    }
                    #endregion
                }
            }

            decimal defaultAllowedSplipe = 0;
            if (curPairTemp != null)
            {
                // Allowed slip comes from the pair; an unreadable value leaves 0.
                decimal.TryParse(curPairTemp.AllowedSlip, out defaultAllowedSplipe);
                allowedSlipNUpDown.Value = defaultAllowedSplipe;
                // An empty pair value blanks the box while the value stays 0.
                if (curPairTemp.AllowedSlip == string.Empty)
                {
                    this.txtTempAllowedSplit.Text = string.Empty;
                }
                // strTempAllowedSplit gets the numeric string; ValidateInputtedInfor rejects an
                // empty baseline, and the slip validator compares new text with it.
                strTempAllowedSplit = defaultAllowedSplipe.ToString();
            }
            decimal defaultAcceptSpread = 0;
            if (curPairTemp != null)
            {
                // Accept spread follows the same pattern as allowed slip, with strTempAcceptSpread
                // as its baseline.
                decimal.TryParse(curPairTemp.AcceptSpread, out defaultAcceptSpread);
                acceptSpreadNUpDown.Value = defaultAcceptSpread;
                if (curPairTemp.AcceptSpread == string.Empty)
                {
                    this.txtTempAcceptSpread.Text = string.Empty;
                }
                strTempAcceptSpread = defaultAcceptSpread.ToString();
            }

            // Takes the current quotation for the symbol so that the first tick in OnTickData is
            // compared with real rates rather than 0.
            PriceAndQuotation priceAndQuotation = Raw.Instance().GetPriceAndQuotation(symbolCode);
            string strBidRate = priceAndQuotation.BidRate;
            string strAskRate = priceAndQuotation.AskRate;
            //format value of sell on SellBuy Control.CtrlCurrency

            decimal.TryParse(strBidRate, out this.m_ValueSellNow);
            decimal.TryParse(strAskRate, out this.m_ValueBuyNow);
            //get last rate to check status change (up or down)
            decimal.TryParse(strBidRate, out this.m_lastBidRate);
            // Unreadable rate strings leave the last rates at 0.
            decimal.TryParse(strAskRate, out this.m_lastAskRate);
            this.SetAskBidRate(strBidRate, strAskRate, priceAndQuotation.Seq, priceAndQuotation.CalcTime);

            ((TextBox)lotNumberNUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)allowedSlipNUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)acceptSpreadNUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)limitNumbericUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)trailNumbericUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)stoplossNumbericUpDown.Controls[1]).MaxLength = 9;

            //Set Thumbnail for Button
            btnLotChooser.Image = Penguin.Properties.Resources.lot_tri;
            // The designer starts this box checked, so unchecking it raises CheckedChanged, which
            // hides panel3 and warns if a limit or stop/trail is already checked.
            this.isShowPipAreaCheckBox.Checked = false;
            // Without loaded settings, the spread panel shows only when
            // OperationSetting.AcceptSpread is 1.
            if (!isLoadSetting)
            {
                if (OperationSetting.Instance().AcceptSpread == 1)
                {
                    this.pnlAcceptSpread.Visible = true;
                }
                else
                {
                    this.pnlAcceptSpread.Visible = false;
                }
                isShowAcceptSpread = this.pnlAcceptSpread.Visible;
            }
            // The bid/ask-stop radio and the limit group height (125 or 97) follow the parent
            // form's IsShowBidAskStop.
            radBidAskStop.Visible = _parentForm.IsShowBidAskStop;
            if (_parentForm.IsShowBidAskStop)
            {
                limitGroupBox.Height = 125;
            }
            else
            {
                limitGroupBox.Height = 97;
            }
            // From here on Streamming_Load skips InitLotList and Init.
            m_IsLoadComplete = true;
        }

        private void txtTempAcceptSpread_TextChanged(object sender, EventArgs e)
        {
            // The guard skips text equal to the last accepted value, which also stops re-entry
            // when the handler itself writes the old text back. Failing text is reverted with the
            // caret restored; passing text becomes the new baseline.
            if (txtTempAcceptSpread.Text != strTempAcceptSpread)
            {
                string strTempText = ((TextBox)(sender)).Text;
                Regex r = new Regex(strExpAcceptSpread);
                if (!r.IsMatch(strTempText))
                {
                    // Writing the old text raises this handler again, but it now equals
                    // strTempAcceptSpread and falls through.
                    txtTempAcceptSpread.Text = strTempAcceptSpread;
                    txtTempAcceptSpread.SelectionStart = startIndex;
                }
                else
                {
                    strTempAcceptSpread = txtTempAcceptSpread.Text;
                    if (txtTempAcceptSpread.Text == string.Empty)
                    {
                        // An accepted empty text sets the value to zero, and the next line blanks
                        // the box again in case setting the value rewrote it.
                        acceptSpreadNUpDown.Value = decimal.Zero;
                        txtTempAcceptSpread.Text = string.Empty;
                    }
                }
            }
        }

        private void nudCloseTrailMargin_KeyDown(object sender, KeyEventArgs e)
        {
            // The trail, stop and limit KeyDown handlers each save only their own box's caret into
            // the shared startIndex.
            startIndex = txtTempTrailWidth.SelectionStart;
        }

        private void nudCloseStopLossMargin_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempStopWidth.SelectionStart;
        }

        private void nudCloseLimitMargin_KeyDown(object sender, KeyEventArgs e)
        {
            this.startIndex = this.txtTempLimitWidth.SelectionStart;
        }

        private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            if (this.txtTempTrailWidth.Text != this.strTempTrailWidth)
            {
                // Trail text is checked only while its up-down has focus, so text written by code,
                // such as UpdateByCurrencyPair or LoadSetting, is neither checked nor stored as
                // the baseline.
                if (trailNumbericUpDown.Focused)
                {
                    string strTempText = ((TextBox)(sender)).Text;
                    Regex r = new Regex(this.strExpTrailWidth);
                    if (!r.IsMatch(strTempText))
                    {
                        // Same revert-and-restore-caret step as the other validators, using the
                        // trail pattern.
                        this.txtTempTrailWidth.Text = this.strTempTrailWidth;
                        this.txtTempTrailWidth.SelectionStart = this.startIndex;
                    }
                    else
                    {
                        this.strTempTrailWidth = this.txtTempTrailWidth.Text;
                        if (this.txtTempTrailWidth.Text == string.Empty)
                        {
                            this.trailNumbericUpDown.Value = 0;
                            this.txtTempTrailWidth.Text = string.Empty;
                        }
                    }
                }

            }
        }

        private void txtTempStopWidth_TextChanged(object sender, EventArgs e)
        {
            if (this.txtTempStopWidth.Text != this.strTempStopWidth)
            {
                // Same validation as the spread box, using the stop pattern and strTempStopWidth.
                string strTempText = ((TextBox)(sender)).Text;
                Regex r = new Regex(this.strExpStopWidth);
                if (!r.IsMatch(strTempText))
                {
                    this.txtTempStopWidth.Text = this.strTempStopWidth;
                    this.txtTempStopWidth.SelectionStart = this.startIndex;
                }
                else
                {
                    this.strTempStopWidth = this.txtTempStopWidth.Text;
                    if (this.txtTempStopWidth.Text == string.Empty)
                    {
                        this.stoplossNumbericUpDown.Value = decimal.Zero;
                        this.txtTempStopWidth.Text = string.Empty;
                    }
                }
            }
        }

        private void txtTempLimitWidth_TextChanged(object sender, EventArgs e)
        {
            if (this.txtTempLimitWidth.Text != this.strTempLimitWidth)
            {
                // Same validation again for the limit box, with strTempLimitWidth as baseline.
                string strTempText = ((TextBox)(sender)).Text;
                Regex r = new Regex(this.strExpLimitWidth);
                if (!r.IsMatch(strTempText))
                {
                    this.txtTempLimitWidth.Text = this.strTempLimitWidth;
                    this.txtTempLimitWidth.SelectionStart = this.startIndex;
                }
                else
                {
                    this.strTempLimitWidth = this.txtTempLimitWidth.Text;
                    if (this.txtTempLimitWidth.Text == string.Empty)
                    {
                        this.limitNumbericUpDown.Value = decimal.Zero;
                        this.txtTempLimitWidth.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// init list of lot number
        /// </summary>
        private void InitLotList()
        {
            // Lot presets from LotNumberSetting: the first four go to the four lot buttons and the
            // rest become items of the chooser menu; e.g. six presets give four buttons and two
            // menu items.
            LotNumberSetting setting = LotNumberSetting.Instance();

            this.contextMenuStripLot.Items.Clear();
            PCButton btnTemp = this.lot1Button;
            PCButton btnTemp1 = this.lot2Button;
            PCButton btnTemp2 = this.lot3Button;
            // All buttons and the chooser are hidden first so that with fewer presets the spare
            // ones stay hidden.
            lot4Button.Visible = this.btnLotChooser.Visible = false;
            btnTemp2.Visible = btnTemp1.Visible = btnTemp.Visible = false;
            int count;
            // count is declared outside the loop because the check below uses its final value,
            // which equals the number of presets.
            for (count = 0; count < setting.LstLotSetting.Count; count++)
            {
                switch (count)
                {
                    case 0:
                        this.lot1Button.Visible = true;
                        this.lot1Button.Text = setting.LstLotSetting[count].ToString();
                        break;
                    case 1:
                        this.lot2Button.Visible = true;
                        this.lot2Button.Text = setting.LstLotSetting[count].ToString();
                        break;
                    case 2:
                        this.lot3Button.Visible = true;
                        this.lot3Button.Text = setting.LstLotSetting[count].ToString();
                        break;
                    case 3:
                        this.lot4Button.Visible = true;
                        this.lot4Button.Text = setting.LstLotSetting[count].ToString();
                        break;
                    default:
                        {
                            ToolStripMenuItem item = new ToolStripMenuItem();
                            item.Text = setting.LstLotSetting[count].ToString();

                            contextMenuStripLot.Items.Add(item);
                        }
                        break;
                }
            }
            // The chooser appears only when there are more than four presets, which guarantees
            // Items[0] exists for the height sum.
            if (count > 4)
            {
                this.btnLotChooser.Visible = true;
                // Height is the first item's height times the item count plus 5; e.g. 2 items of
                // 22 give 49.
                this.contextMenuStripLot.Height = this.contextMenuStripLot.Items[0].Height * this.contextMenuStripLot.Items.Count + 5;
            }
        }

        /// <summary>
        /// cllick event for combobox item
        /// </summary>
        /// 
        private void item_Click(object sender, EventArgs e)
        {
            // Writing the item text into the lot box sends it through LotNumber_TextChanged like
            // typed input.
            string item = ((ToolStripMenuItem)sender).Text.ToString();
            if (item != null)
                ((TextBox)lotNumberNUpDown.Controls[1]).Text = item;
        }
        #endregion

        #region ControlOrder Member

        // Update for updaing BidAskRate when fxSelected changed
        public void UpdateByCurrencyPair(string bidRate, string askRate, string seqNumber, string calcTime)
        {
            // Both price controls take the new sequence and calc time before the rates are
            // redrawn.
            this.currencyCtrlSell.SequenceNumber = seqNumber;
            this.currencyCtrlSell.CalcTime = calcTime;
            this.currencyCtrlBuy.SequenceNumber = seqNumber;
            this.currencyCtrlBuy.CalcTime = calcTime;
            //StreamingCtrl Setting Digit Similar to AutoMtcCtrl digit
            // Get DigitEffective from CurrencyPair instead of FXSelecteItem of fxSelectBoxService
            m_SymBolCode = this.m_MarketCondition.SymbolCode;
            // The pair is read straight from the master list, and its fields are used before the
            // null check further down.
            CURRENCYPAIR curPairTemp = CurencyPairs.GetMasterCurrencyPair(m_SymBolCode);
            int floatLeng = 7;
            floatLeng = floatLeng - int.Parse(curPairTemp.DecimalEffectiveDigit);
            // The trail pattern is rebuilt for the new pair's decimal digits, as in Init.
            strExpTrailWidth = @"^(-)?([0-9]{1," + floatLeng + "})?(\\.[0-9]{0,}" + curPairTemp.DecimalEffectiveDigit + ")?$";
            strExpTrailWidth = strExpTrailWidth.Replace(@"}?(\", @"}{0,}" + curPairTemp.DecimalEffectiveDigit + @")?(\");

            // Set up the buttons by default setting when currencypair first changed
            if (string.IsNullOrEmpty(this.txtTempAllowedSplit.Text))
            {
                if (curPairTemp != null)
                {
                    // The slip default is filled in only while the slip box is empty, so a slip
                    // the user entered survives a pair change.
                    this.txtTempAllowedSplit.Text = curPairTemp.AllowedSlip;
                    if (curPairTemp.AllowedSlip == string.Empty)
                    {
                        this.allowedSlipNUpDown.Value = decimal.Zero;
                        this.txtTempAllowedSplit.Text = string.Empty;
                    }
                }
            }

            // UpdateBidAskRate also resets the last rates, so the next tick compares against the
            // new pair, not the old one.
            UpdateBidAskRate(bidRate, askRate);

            decimal defaultLimitValue = 0;
            decimal defaultStopLossValue = 0;
            decimal defaultTrailValue = 0;
            decimal defaultAcceptSpread = 0;

            // Unlike slip, limit, stop, trail and spread are reset to the pair's defaults on every
            // call.
            decimal.TryParse(curPairTemp.LimitPip, out defaultLimitValue);
            decimal.TryParse(curPairTemp.StopPip, out defaultStopLossValue);
            decimal.TryParse(curPairTemp.TrailPip, out defaultTrailValue);
            decimal.TryParse(curPairTemp.AcceptSpread, out defaultAcceptSpread);

            this.limitNumbericUpDown.Value = defaultLimitValue;

            this.stoplossNumbericUpDown.Value = defaultStopLossValue;

            #region Setting for Trail by Custom Decimal Place
            // Same trail scaling as Init, e.g. 3 digits gives Maximum 9999.999 and Increment
            // 0.001.
            decimal by = (decimal)Math.Pow(10, int.Parse(curPairTemp.DecimalEffectiveDigit));

            this.trailNumbericUpDown.Maximum = (decimal)9999999 / by;

            this.trailNumbericUpDown.Minimum = 0;

            this.trailNumbericUpDown.Increment = (decimal)1 / by;

            this.trailNumbericUpDown.DecimalPlaces = int.Parse(curPairTemp.DecimalEffectiveDigit);

            // DecimalPlaceFormat is set only here; btnIFValue_Click, the add and subtract handlers
            // and the header use it to scale and format trail values.
            this.trailNumbericUpDown.DecimalPlaceFormat = int.Parse(curPairTemp.DecimalEffectiveDigit);

            // An empty trail default sets the value to 0 and blanks the text; otherwise the text
            // is written as the default's string.
            if (string.IsNullOrEmpty(curPairTemp.TrailPip))

            {
                this.trailNumbericUpDown.Value = 0;
                ((TextBox)this.trailNumbericUpDown.Controls[1]).Text = string.Empty;
            }
            else
            {
                this.trailNumbericUpDown.Value = defaultTrailValue;
                ((TextBox)this.trailNumbericUpDown.Controls[1])
                    .Text = defaultTrailValue.ToString();
            }
            #endregion
            try
            {
                // Trim throws if AcceptSpread is null, and the catch below then blanks the spread
                // text.
                if (string.IsNullOrEmpty(curPairTemp.AcceptSpread.Trim()))
                {
                    this.acceptSpreadNUpDown.Value = decimal.Zero;
                    ((TextBox)this.acceptSpreadNUpDown.Controls[1]).Text = string.Empty;
                }
                else
                {
                    // In both branches the value is set to zero first; only the text differs.
                    this.acceptSpreadNUpDown.Value = decimal.Zero;
                    ((TextBox)this.acceptSpreadNUpDown.Controls[1]).Text = defaultAcceptSpread.ToString();
                }
            }
            catch
            {
                ((TextBox)this.acceptSpreadNUpDown.Controls[1]).Text = string.Empty;
            }

        }

        /// <summary>
        /// update data on control
        /// </summary>
        private void UpdateBidAskRate(string strBidRate, string strAskRate)
        {
            // A string that does not parse as a decimal, such as the placeholder, leaves the
            // last rate at 0.
            decimal.TryParse(strBidRate, out m_lastBidRate);
            // Also sets m_lastAskRate, so the two last rates always come from the same call.
            decimal.TryParse(strAskRate, out m_lastAskRate);

            // A rate is split across three labels: the last character, the two before it, and the
            // rest. E.g. "110.123" gives "110.", "12" and "3". A rate shorter than 5 characters or
            // equal to "---.--" shows "---.--" in the first label and blanks the other two.
            string strRate = strBidRate;
            if (strRate.Equals("---.--") || strRate.Length < 5)
            {
                currencyCtrlSell.LblValueCurrency3 = "";
                currencyCtrlSell.LblValueCurrency2 = "";
                currencyCtrlSell.LblValueCurrency1 = "---.--";
            }
            else
            {
                currencyCtrlSell.LblValueCurrency3 = strRate.Substring(strRate.Length - 1, 1);
                currencyCtrlSell.LblValueCurrency2 = strRate.Substring(strRate.Length - 3, 2);
                currencyCtrlSell.LblValueCurrency1 = strRate.Substring(0, strRate.Length - 3);
            }

            // The current values take the parsed rates, or 0 when parsing fails.
            this.m_ValueSellNow = m_lastBidRate;

            strRate = strAskRate;
            if (strRate.Equals("---.--") || strRate.Length < 5)
            {
                currencyCtrlBuy.LblValueCurrency3 = "";
                currencyCtrlBuy.LblValueCurrency2 = "";
                currencyCtrlBuy.LblValueCurrency1 = "---.--";
            }
            else
            {
                currencyCtrlBuy.LblValueCurrency3 = strRate.Substring(strRate.Length - 1, 1);
                currencyCtrlBuy.LblValueCurrency2 = strRate.Substring(strRate.Length - 3, 2);
                currencyCtrlBuy.LblValueCurrency1 = strRate.Substring(0, strRate.Length - 3);
            }

            this.m_ValueBuyNow = m_lastAskRate;
        }

        public override void OnTickData(string strBidRate, string strAskRate, string strSeqNumber, string strCalcTime)
        {
            // TryParse gives 0 for unreadable text; these values are stored and displayed after
            // the comparisons.
            decimal dBidRate = 0;
            decimal dAskRate = 0;
            //get last rate to check status change (up or down)
            decimal.TryParse(strBidRate, out dBidRate);
            decimal.TryParse(strAskRate, out dAskRate);
            //New bid rate is greater than old bid rate
            if (!string.IsNullOrEmpty(strBidRate))
            {
                // Unlike the TryParse above, decimal.Parse throws on non-empty text that is not a
                // number. A rise sets the counter to 6 and paints the sell control with ColorBgUp
                // and TextColorDown, a fall sets -6 with ColorBgDown and TextColorUp, and an equal
                // rate leaves the counter alone.
                if (this.m_lastBidRate < decimal.Parse(strBidRate))
                {
                    //startup animation effect for sell area
                    arrowBid = 6;
                    this.UpdateCurrencySellColor(ColorBgUp, TextColorDown);
                }
                    //New bid rate is less than old bid rate
                else if (this.m_lastBidRate > decimal.Parse(strBidRate))
                {
                    //startup animation effect for sell area
                    arrowBid = -6;
                    this.UpdateCurrencySellColor(ColorBgDown, TextColorUp);
                }
            }

            //new ask rate is greater than old ask rate
            if (!string.IsNullOrEmpty(strAskRate))
            {
                if (this.m_lastAskRate < decimal.Parse(strAskRate))
                {
                    //startup animation effect for buy area
                    arrowAsk = 6;
                    this.UpdateCurrencyBuyColor(ColorBgUp, TextColorDown);
                }
                    //new ask rate is less than old ask rate
                else if (this.m_lastAskRate > decimal.Parse(strAskRate))
                {
                    //startup animation effect for buy area
                    arrowAsk = -6;
                    this.UpdateCurrencyBuyColor(ColorBgDown, TextColorUp);
                }
            }
            //format value of sell on SellBuy Control.CtrlCurrency
            m_lastBidRate = dBidRate;
            // The last rates are replaced only after both comparisons, so each tick is compared
            // with the one before it.
            m_lastAskRate = dAskRate;
            // The text is rebuilt from the parsed decimal, which keeps its scale, so "110.120"
            // still splits into "110.", "12" and "0". A rate that failed to parse becomes 0, whose
            // text "0" is shorter than 5 and shows the placeholder.
            string strTemp = dBidRate.ToString();
            if (strTemp.Equals("---.--") || strTemp.Length < 5)
            {
                currencyCtrlSell.LblValueCurrency3 = "";
                currencyCtrlSell.LblValueCurrency2 = "";
                currencyCtrlSell.LblValueCurrency1 = "---.--";
            }
            else
            {
                currencyCtrlSell.LblValueCurrency3 = strTemp.Substring(strTemp.Length - 1, 1);
                currencyCtrlSell.LblValueCurrency2 = strTemp.Substring(strTemp.Length - 3, 2);
                currencyCtrlSell.LblValueCurrency1 = strTemp.Substring(0, strTemp.Length - 3);
            }
            //format value of buy  Control.CtrlCurrency

            strTemp = dAskRate.ToString();
            if (strTemp.Equals("---.--") || strTemp.Length < 5)
            {
                currencyCtrlBuy.LblValueCurrency3 = "";
                currencyCtrlBuy.LblValueCurrency2 = "";
                currencyCtrlBuy.LblValueCurrency1 = "---.--";
            }
            else
            {
                currencyCtrlBuy.LblValueCurrency3 = strTemp.Substring(strTemp.Length - 1, 1);
                currencyCtrlBuy.LblValueCurrency2 = strTemp.Substring(strTemp.Length - 3, 2);
                currencyCtrlBuy.LblValueCurrency1 = strTemp.Substring(0, strTemp.Length - 3);
            }
            // Sequence and calc time go to both controls so that either click captures the latest
            // tick.
            this.currencyCtrlSell.SequenceNumber = strSeqNumber;
            this.currencyCtrlSell.CalcTime = strCalcTime;
            this.currencyCtrlBuy.SequenceNumber = strSeqNumber;
            this.currencyCtrlBuy.CalcTime = strCalcTime;
            this.m_ValueSellNow = dBidRate;
            this.m_ValueBuyNow = dAskRate;
            // The raw strings are then passed on to SetAskBidRate from the base class.
            SetAskBidRate(strBidRate, strAskRate, strSeqNumber, strCalcTime);
        }

        /// <summary>
        /// function to validate inputted value by user
        /// </summary>
        public bool ValidateInputtedInfor()
        {
            // Checks run in a fixed order and the first failure shows its message and returns
            // false: zero lot, lot above the pair box's max, slip below zero or its baseline
            // empty, slip above 999, then the spread checks when the spread panel shows, then
            // empty limit, stop or trail text for checked options.
            ResourceManager rmOrderMessage = new ResourceManager(typeof(OrderMessages));
            System.Globalization.CultureInfo currCulture = _parentForm.Culture;
            string strDialogTitle = rmOrderMessage.GetString("wd_Order_Title", currCulture);
            string strMessageText = "";

            // Check Lotnumber insane?
            if (lotNumberNUpDown.Value == decimal.Zero)
            {
                strMessageText = rmOrderMessage.GetString("lbMsgNoInputLot", currCulture);
                CommonUtility.ShowMessage(strDialogTitle, MessageCodeDef.CMM320_TITLE, strMessageText, _parentForm);
                return false;
            }
            //check max order kind 
            int iMax = _parentForm.CtrlCurrencyPairBox.GetOrderMaxLot();
            // The maximum comes from the parent's currency pair box and is inserted into the
            // message.
            if (lotNumberNUpDown.Value > iMax)
            {
                strMessageText = string.Format(rmOrderMessage.GetString("ORD020_MSG02", currCulture), iMax, System.Environment.NewLine);
                CommonUtility.ShowMessage(strDialogTitle, MessageCodeDef.CMM320_TITLE, strMessageText, _parentForm);
                return false;
            }

            // Check Allowed Split insane?
            if (allowedSlipNUpDown.Value < decimal.Zero || string.IsNullOrEmpty(strTempAllowedSplit))
            {
                // strTempAllowedSplit is empty after the user blanks the slip box, so a blank slip
                // fails here even though its value is 0.
                strMessageText = rmOrderMessage.GetString("lbMsgErrorAllowedSlip", currCulture);
                CommonUtility.ShowMessage(strDialogTitle, MessageCodeDef.CMM320_TITLE, strMessageText, _parentForm);
                return false;
            }
            else if (allowedSlipNUpDown.Value > 999m)
            {
                strMessageText = string.Format(rmOrderMessage.GetString("lbMsgMaxValueAllowedSlip", currCulture), 999m, System.Environment.NewLine);
                CommonUtility.ShowMessage(strDialogTitle, MessageCodeDef.CMM320_TITLE, strMessageText, _parentForm);
                return false;
            }

            // The spread checks run only while the spread panel is shown, which is what
            // isShowAcceptSpread mirrors.
            if (isShowAcceptSpread)
            {
                if (acceptSpreadNUpDown.Value > 999m)
                {
                    strMessageText = rmOrderMessage.GetString("ORD001_MSG09", currCulture);
                    CommonUtility.ShowMessage(strDialogTitle, MessageCodeDef.CMM320_TITLE, strMessageText, _parentForm);
                    return false;
                }

                // A blank spread box skips the live-spread comparison.
                if (!string.Empty.Equals(txtTempAcceptSpread.Text))
                {
                    // The live spread in points: ask 110.125 and bid 110.120 with 3 digits gives
                    // 0.005 × 1000 = 5, so an accepted spread of 3 fails.
                    decimal lastRate = Math.Abs(m_lastAskRate - m_lastBidRate) * (decimal)Math.Pow(10, int.Parse(m_MarketCondition.DecimalEffectDigit));
                    if (acceptSpreadNUpDown.Value < lastRate)
                    {
                        // Once ShowSpreadErrorSetting is true, a too-small accepted spread no
                        // longer blocks validation.
                        if (!PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting)
                        {
                            // The dialog's check answer comes back through OnCloseDialog, and this
                            // call returns false whatever the user picks.
                            CommonUtility.ShowCheckMessage(
                                 rmOrderMessage.GetString("ORD020_MSG05", _culInfo),
                                 null,
                                 rmOrderMessage.GetString("ORD020_MSG06", _culInfo),
                                 rmOrderMessage.GetString("ORD020_MSG07", _culInfo), _parentForm, OnCloseDialog, false);
                            return false;
                        }
                    }
                }
            }

            // Check empty input string
            if (this.limitCheckBox.Checked)
            {
                // Reads the up-down's own text, which is empty when the user has cleared the box.
                if (limitNumbericUpDown.Text.Equals(string.Empty))
                {
                    strMessageText = rmOrderMessage.GetString("ORDER_MSG005", currCulture);
                    CommonUtility.ShowMessage(strDialogTitle, MessageCodeDef.CMM320_TITLE, strMessageText, _parentForm);
                    return false;
                }
            }
            if (this.stop_trailCheckBox.Checked)
            {
                // Stop-loss and bid/ask-stop both use the stop-loss box; trail uses its own.
                if (this.stopLossRadButton.Checked || this.radBidAskStop.Checked)
                {
                    if (stoplossNumbericUpDown.Text.Equals(string.Empty))
                    {
                        strMessageText = rmOrderMessage.GetString("ORDER_MSG004", currCulture);
                        CommonUtility.ShowMessage(strDialogTitle, MessageCodeDef.CMM320_TITLE, strMessageText, _parentForm);
                        return false;
                    }
                }
                else if (this.trailRadButton.Checked)
                {
                    if (trailNumbericUpDown.Text.Equals(string.Empty))
                    {
                        strMessageText = rmOrderMessage.GetString("ORDER_MSG003", currCulture);
                        CommonUtility.ShowMessage(strDialogTitle, MessageCodeDef.CMM320_TITLE, strMessageText, _parentForm);
                        return false;
                    }
                }
            }
            // Every check passed.
            return true;
        }

        private void OnCloseDialog(bool isShowAgain)
        {
            // Only a true answer is stored, after which later spread failures pass; a false answer
            // leaves the setting as it was.
            if (isShowAgain)
            {
                PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting = isShowAgain;
            }
        }

        /// <summary>
        /// return color of control when the data isnt changed 
        /// </summary>
        public override void ResetAskBidRate()
        {
            // Compares and sets BackColor, while the four color methods below use BackGroundColor.
            if (currencyCtrlSell.BackColor != this.ColorBackground || currencyCtrlBuy.BackColor != this.ColorBackground
                || currencyCtrlBuy.TextColor != this.TextColor || currencyCtrlSell.TextColor != this.TextColor)
            {
                currencyCtrlSell.BackColor = this.ColorBackground;
                currencyCtrlBuy.BackColor = this.ColorBackground;
                currencyCtrlBuy.TextColor = this.TextColor;
                currencyCtrlSell.TextColor = this.TextColor;
            }
        }

        /// <summary>
        ///  Update quotation change to currency control
        /// </summary>
        public void ResetCurrencySellColor()
        {
            // Colours are assigned and the control invalidated only on a change, so a resting
            // control is not repainted on every timer tick.
            if (currencyCtrlSell.TextColor != this.TextColor || currencyCtrlSell.BackGroundColor != this.ColorBackground)
            {
                currencyCtrlSell.TextColor = this.TextColor;
                this.currencyCtrlSell.BackGroundColor = this.ColorBackground;
                currencyCtrlSell.Invalidate();
            }
        }
        public void ResetCurrencyBuyColor()
        {
            if (currencyCtrlBuy.TextColor != this.TextColor || currencyCtrlBuy.BackGroundColor != this.ColorBackground)
            {
                currencyCtrlBuy.TextColor = this.TextColor;
                currencyCtrlBuy.BackGroundColor = this.ColorBackground;
                currencyCtrlBuy.Invalidate();
            }
        }
        public void UpdateCurrencySellColor(Color bgColor, Color fgColor)
        {
            // Same change-only rule for the fade colours, which the timer sends on every tick
            // while a counter is non-zero.
            if (currencyCtrlSell.BackGroundColor != bgColor
                || currencyCtrlSell.TextColor != fgColor)
            {
                currencyCtrlSell.BackGroundColor = bgColor;
                currencyCtrlSell.TextColor = fgColor;
                currencyCtrlSell.Invalidate();
            }
        }
        public void UpdateCurrencyBuyColor(Color bgColor, Color fgColor)
        {
            if (currencyCtrlBuy.BackGroundColor != bgColor
                || currencyCtrlBuy.TextColor != fgColor)
            {
                currencyCtrlBuy.BackGroundColor = bgColor;
                currencyCtrlBuy.TextColor = fgColor;
                currencyCtrlBuy.Invalidate();
            }
        }

        public List<OrderData> GetOrderData()
        {
            // The first entry is always the main order with the clicked price, sequence and time,
            // sub ID 2 when no extra legs are added. With the stop/trail box checked but no radio
            // selected, no branch matches and only this entry is returned.
            List<OrderData> lstPutOrder = new List<OrderData>();
            OrderData pData = new OrderData();
            //normal order
            pData.OrderSubID = 2;
            // Every extra leg below reverses this side: 1 gives 2, 2 gives 1.
            pData.SellBuyType = this.m_OrderSellBuy;
            pData.Rate = this.m_OrderPrice.ToString();
            pData.LotNumber = LotNumber.ToString();
            pData.AllowedSlip = this.AllowedSlip.ToString();
            pData.seqNumber = m_SeqNumber;
            pData.calcTime = m_CalcTime;
            // AcceptSpread is sent only while the spread panel shows; otherwise it is null.
            if (isShowAcceptSpread)
            {
                pData.AcceptSpread = AcceptSpread;
            }
            else
            {
                pData.AcceptSpread = null;
            }
            // Added before the branches because every branch changes lstPutOrder[0].OrderSubID.
            lstPutOrder.Add(pData);
            //only limit order kind
            if (this.limitCheckBox.Checked && !this.stop_trailCheckBox.Checked)
            {
                // Limit only: main sub ID becomes 7, with one leg of sub ID 10, ExeCondition 2,
                // ExpirationType 3 and the limit pips.
                lstPutOrder[0].OrderSubID = 7;
                OrderData limit = new OrderData();
                limit.OrderSubID = 10;
                limit.ExeCondition = 2;
                limit.ExpirationType = 3;
                limit.PipSpread = this.LimitPip.ToString();
                // The leg takes the other side; when m_OrderSellBuy is neither 1 nor 2, its
                // SellBuyType is left unset.
                if (m_OrderSellBuy == 1)
                {
                    limit.SellBuyType = 2;
                }
                else if (m_OrderSellBuy == 2)
                {
                    limit.SellBuyType = 1;
                }
                lstPutOrder.Add(limit);
            }
            //only stoploss kind
            else if (!this.limitCheckBox.Checked && this.stop_trailCheckBox.Checked && (this.stopLossRadButton.Checked || this.radBidAskStop.Checked))
            {

                // Stop only: main 7 and one leg of sub ID 10 with ExeCondition 3 for the stop-loss
                // radio or 17 for bid/ask-stop.
                lstPutOrder[0].OrderSubID = 7;
                OrderData stoploss = new OrderData();
                stoploss.OrderSubID = 10;
                // The next branch, trail only, adds a leg of sub ID 10 with ExeCondition 9 and the
                // trail value in Trail instead of PipSpread.
                if (this.stopLossRadButton.Checked)
                {
                    stoploss.ExeCondition = 3;
                }
                else if (this.radBidAskStop.Checked)
                {
                    stoploss.ExeCondition = 17;
                }
                stoploss.ExpirationType = 3;
                stoploss.PipSpread = this.StopLossPip.ToString();
                if (m_OrderSellBuy == 1)
                {
                    stoploss.SellBuyType = 2;
                }
                else if (m_OrderSellBuy == 2)
                {
                    stoploss.SellBuyType = 1;
                }
                lstPutOrder.Add(stoploss);
            }
                //only trail kind
            else if (!this.limitCheckBox.Checked && this.stop_trailCheckBox.Checked && this.trailRadButton.Checked)
            {
                lstPutOrder[0].OrderSubID = 7;
                OrderData trail = new OrderData();
                trail.OrderSubID = 10;
                trail.ExeCondition = 9;
                trail.ExpirationType = 3;
                trail.Trail = this.TrailPip.ToString();
                if (m_OrderSellBuy == 1)
                {
                    trail.SellBuyType = 2;
                }
                else if (m_OrderSellBuy == 2)
                {
                    trail.SellBuyType = 1;
                }
                lstPutOrder.Add(trail);
            }
                //only both limit and stoploss order kind
            else if (this.limitCheckBox.Checked && this.stop_trailCheckBox.Checked && (this.stopLossRadButton.Checked || this.radBidAskStop.Checked))
            {
                // Limit plus stop: main 8, a limit leg of sub ID 14 and a stop leg of sub ID 15,
                // added in that order.
                lstPutOrder[0].OrderSubID = 8;
                OrderData limit = new OrderData();
                limit.OrderSubID = 14;
                limit.ExeCondition = 2;
                limit.ExpirationType = 3;
                limit.PipSpread = this.LimitPip.ToString();
                if (m_OrderSellBuy == 1)
                {
                    limit.SellBuyType = 2;
                }
                else if (m_OrderSellBuy == 2)
                {
                    limit.SellBuyType = 1;
                }

                OrderData stoploss = new OrderData();
                stoploss.OrderSubID = 15;
                if (this.stopLossRadButton.Checked)
                {
                    stoploss.ExeCondition = 3;
                }
                else if (this.radBidAskStop.Checked)
                {
                    stoploss.ExeCondition = 17;
                }
                stoploss.PipSpread = this.StopLossPip.ToString();
                if (m_OrderSellBuy == 1)
                {
                    stoploss.SellBuyType = 2;
                }
                else if (m_OrderSellBuy == 2)
                {
                    stoploss.SellBuyType = 1;
                }
                lstPutOrder.Add(limit);
                lstPutOrder.Add(stoploss);
            }
                //only both limit and trail order kind
            else if (this.limitCheckBox.Checked && this.stop_trailCheckBox.Checked && this.trailRadButton.Checked)
            {
                // Limit plus trail: main 8, a limit leg 14 and a trail leg 15 with ExeCondition 9.
                lstPutOrder[0].OrderSubID = 8;
                OrderData limit = new OrderData();
                limit.OrderSubID = 14;
                limit.ExeCondition = 2;
                limit.ExpirationType = 3;
                limit.PipSpread = this.LimitPip.ToString();
                if (m_OrderSellBuy == 1)
                {
                    limit.SellBuyType = 2;
                }
                else if (m_OrderSellBuy == 2)
                {
                    limit.SellBuyType = 1;
                }

                OrderData trail = new OrderData();
                trail.OrderSubID = 15;
                trail.ExeCondition = 9;
                trail.Trail = this.TrailPip.ToString();
                if (m_OrderSellBuy == 1)
                {
                    trail.SellBuyType = 2;
                }
                else if (m_OrderSellBuy == 2)
                {
                    trail.SellBuyType = 1;
                }
                lstPutOrder.Add(limit);
                lstPutOrder.Add(trail);
            }
            // One, two or three entries, the main order always first.
            return lstPutOrder;
        }

        /// <summary>
        /// set control style following theme
        /// </summary>
        private void SetThemes()
        {
            //set background color for Control
            this.BackColor = ThemeColor.Instance().SOBackgroundColor;

            //SO
            currencyCtrlSell.BackGroundColor = this.ColorBackground;
            // ColorBackground is already set because initDefaultColors runs before SetThemes in
            // the constructor.
            currencyCtrlBuy.BackGroundColor = this.ColorBackground;

            //set background color for child panels
            flowLayoutPanel1.BackColor = this.BackColor;
            // The two flow panels take the control's theme background so no gaps show through.
            flowLayoutPanel2.BackColor = this.BackColor;

            //Set Color and Backgroun add new label and button to theme color
            lblLotNumber.ForeColor = ThemeColor.Instance().SOLotFontTextColor;
            // Labels, checkboxes and radios share the lot font colour, and the
            // GetFont_GenerateCtrl2 font is applied below.
            lblAllowedSlip.ForeColor = ThemeColor.Instance().SOLotFontTextColor;
            lblAcceptSpread.ForeColor = ThemeColor.Instance().SOLotFontTextColor;
            limitCheckBox.ForeColor = ThemeColor.Instance().SOLotFontTextColor;
            stopLossRadButton.ForeColor = ThemeColor.Instance().SOLotFontTextColor;
            trailRadButton.ForeColor = ThemeColor.Instance().SOLotFontTextColor;
            radBidAskStop.ForeColor = ThemeColor.Instance().SOLotFontTextColor;
            this.isShowPipAreaCheckBox.ForeColor = this.stop_trailCheckBox.ForeColor = ThemeColor.Instance().SOLotFontTextColor;

            lblLotNumber.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            lblAllowedSlip.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            lblAcceptSpread.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            lotNumberNUpDown.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            allowedSlipNUpDown.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            limitCheckBox.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            stopLossRadButton.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            trailRadButton.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            limitNumbericUpDown.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            stoplossNumbericUpDown.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            trailNumbericUpDown.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            acceptSpreadNUpDown.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            this.stop_trailCheckBox.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
            radBidAskStop.Font = ThemeColor.Instance().GetFont_GenerateCtrl2;
        }
        /// <summary>
        /// change langage text
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);

            this._culInfo = info; //used for update culture if user changes language _culInfo is
            //available in this control, through this variable we can access to application
            //language pack
            ResourceManager rmForm64000 = new ResourceManager(typeof(Order));
            // Captions come from the Order resource set for the given culture.
            lblLotNumber.Text = rmForm64000.GetString("CMDTYPE_LBL_LOT", info);
            lblAllowedSlip.Text = rmForm64000.GetString("CMDTYPE_LBL_ALLOWEDSLIP", info);
            lblAcceptSpread.Text = rmForm64000.GetString("PUT_ORDER_TRADE_PIPS", info);
            // The bid/ask-stop caption is shown on two lines.
            radBidAskStop.Text = rmForm64000.GetString("PUT_ORDER_TRADE_BIDASK", info) + Environment.NewLine + rmForm64000.GetString("PUT_ORDER_TRADE_PIP", info);
            currencyCtrlSell.LblCurrencyName = rmForm64000.GetString("CMDTYPE_CTRL_LBL", info);
            currencyCtrlBuy.LblCurrencyName = rmForm64000.GetString("CMDTYPE_CTRL_LBH", info);
            limitCheckBox.Text = rmForm64000.GetString("tbpCloseLimitLabel.Text", info);
            stopLossRadButton.Text = rmForm67000.GetString("CHART_DRAW_STOP_LOSS", info);
            trailRadButton.Text = rmForm67000.GetString("CMDTYPE_RDO_LBL_TRAIL", info);
            isShowPipAreaCheckBox.Text = rmForm67000.GetString("CMDTYPE_LBL_PIPAREA", info);
            this.stop_trailCheckBox.Text = rmForm64000.GetString("PUT_ORDER_STOP_LOSS", info);

            // One clear caption goes to all four clear buttons; btnIFValue_Click treats any
            // caption TryParseInt rejects as a clear.
            limitClearButton.Text
                    =  stop_trailClearButton.Text
                    = this.slipClearButton.Text
                    = this.acceptSpreadClearButton.Text
                    = rmForm67000.GetString("CMD_CLEAR", info);
            this.SetToolTipForControls(info);
            // InitInputSetting runs last because it reads the _culInfo stored above.
            InitInputSetting();
        }

        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            // Only this control's tooltip set is switched, after the base class applies its own.
            if (enable)
            {
                this.toolTipStreaming.Active = true;
            }
            else
            {
                this.toolTipStreaming.Active = false;
            }
        }

        private void SetToolTipForControls(System.Globalization.CultureInfo _culInfo)
        {
            // The parameter hides the field of the same name, so the tooltips use the culture
            // passed in.
            ResourceManager rmTooltip = new ResourceManager(typeof(OrderToolTip));
            toolTipStreaming.SetToolTip(limitCheckBox, rmTooltip.GetString("CLOSE_Control_ToolTip", _culInfo));
            toolTipStreaming.SetToolTip(stopLossRadButton, rmTooltip.GetString("NOR_STOP_PIP_ToolTip", _culInfo));
            toolTipStreaming.SetToolTip(trailRadButton, rmTooltip.GetString("NOR_TRAIL_PIP_ToolTip", _culInfo));
            toolTipStreaming.SetToolTip(isShowPipAreaCheckBox, rmForm67000.GetString("CMD_ToolTip", _culInfo));
        }

        #region Event
        #region Event MouseClick on SellBuy currency Control

        /// <summary>
        /// Event Mouse Click on currency sell control to run order
        /// </summary>
        private void currencyControl1_Click(object sender, EventArgs e)
        {
            // Left clicks that OrderSafety.IsSafety() allows start a sell, and IsSafety is not
            // consulted for other buttons.
            if (((MouseEventArgs)e).Button == MouseButtons.Left && _parentForm.OrderSafety.IsSafety())
            {
                // 2 marks the sell side; GetOrderData gives the extra legs 1.
                m_OrderSellBuy = 2;
                CtrlCurrency.TagInfo tagInfo = (CtrlCurrency.TagInfo)currencyCtrlSell.Tag;
                // decimal.Parse throws if the TagInfo price is null or not a number.
                this.m_OrderPrice = decimal.Parse(tagInfo.Price);
                m_SeqNumber = tagInfo.SeqNumber;
                m_CalcTime = tagInfo.CalcTime;
                // Side, price, sequence and time are stored before ProccessOrder so the parent can
                // read them through OrderPrice and GetOrderData.
                _parentForm.ProccessOrder();
            }
        }
        /// <summary>
        /// change order parameter when buy control is clicked
        /// </summary>
        private void currencyControl2_Click(object sender, EventArgs e)
        {
            // Same flow as the sell click but with side 1 and the buy control's TagInfo.
            if (((MouseEventArgs)e).Button == MouseButtons.Left && _parentForm.OrderSafety.IsSafety())
            {
                m_OrderSellBuy = 1;
                CtrlCurrency.TagInfo tagInfo = (CtrlCurrency.TagInfo)currencyCtrlBuy.Tag;
                this.m_OrderPrice = decimal.Parse(tagInfo.Price);
                m_SeqNumber = tagInfo.SeqNumber;
                m_CalcTime = tagInfo.CalcTime;
                _parentForm.ProccessOrder();
            }
        }
        #endregion

        /// <summary>
        /// AllowedSplit TextBox event check if the AllowedSplit value has changed.
        /// </summary>
        private void AllowedSplit_TextChanged(object sender, EventArgs e)
        {
            // Same revert-or-accept validation as the spread box, using the slip pattern and
            // strTempAllowedSplit.
            if (this.txtTempAllowedSplit.Text != this.strTempAllowedSplit)
            {
                string strTempText = ((TextBox)(sender)).Text;
                Regex r = new Regex(this.strExpAllowedSplip);
                if (!r.IsMatch(strTempText))
                {
                    this.txtTempAllowedSplit.Text = this.strTempAllowedSplit;
                    this.txtTempAllowedSplit.SelectionStart = this.startIndex;
                }
                else
                {
                    this.strTempAllowedSplit = this.txtTempAllowedSplit.Text;
                    if (this.txtTempAllowedSplit.Text == string.Empty)
                    {
                        this.allowedSlipNUpDown.Value = decimal.Zero;
                        this.txtTempAllowedSplit.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// User can input value into AddQuantity TextBox.
        /// </summary>
        private void LotNumber_TextChanged(object sender, EventArgs e)
        {
            // Same validation for the lot box; a blank that passes sets the lot to zero, which
            // ValidateInputtedInfor later rejects.
            if (this.txtTempLotNumber.Text != this.strTempLotNumber)
            {
                string strTempText = ((TextBox)(sender)).Text;
                Regex r = new Regex(this.strExpLotNumber);
                if (!r.IsMatch(strTempText))
                {
                    this.txtTempLotNumber.Text = this.strTempLotNumber;
                    this.txtTempLotNumber.SelectionStart = this.startIndex;
                }
                else
                {
                    this.strTempLotNumber = this.txtTempLotNumber.Text;
                    if (this.txtTempLotNumber.Text == string.Empty)
                    {
                        this.lotNumberNUpDown.Value = decimal.Zero;
                        this.txtTempLotNumber.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// load the form
        /// </summary>
        private void Streamming_Load(object sender, EventArgs e)
        {
            // Load can run more than once, so the lot buttons and Init are set up only the first
            // time.
            if (!m_IsLoadComplete)
            {
                this.InitLotList();
                this.Init();
            }
            // The header is refreshed on every load so the parent shows the current limit and stop
            // text.
            UpdateQuickOrderHeaderText(this, null);
        }

        private void UpdateLayoutBidAskStop()
        {
            // Heights here are 120 or 94; Init later applies 125 or 97.
            if (_parentForm.IsShowBidAskStop)
            {
                limitGroupBox.Height = 120;
            }
            else
            {
                limitGroupBox.Height = 94;
            }
        }

        public void SetHeaderParent()
        {
            UpdateQuickOrderHeaderText(this, null);
        }
        private void UpdateQuickOrderHeaderText(object sender, EventArgs e)
        {
            // With neither option checked the header is empty. Otherwise it appends the limit text
            // or a "none" phrase, then the stop, bid/ask-stop or trail value or a second phrase;
            // trail is formatted "F" plus DecimalPlaceFormat, so 1.5 with 3 places reads 1.500.
            string header = "";
            if (!limitCheckBox.Checked && !stop_trailCheckBox.Checked)
            {
                header = string.Empty;
            }
            else
            {
                //append limit text
                header += limitCheckBox.Checked ?
                    string.Format("{0} : {1}", limitCheckBox.Text, limitNumbericUpDown.Value) :
                    rmForm67000.GetString("LBL_TO_NOR_1", _culInfo) + " " + rmForm67000.GetString("NIL", _culInfo);

                //append stoploss & trailing text
                header += stop_trailCheckBox.Checked ?
                    (
                        stopLossRadButton.Checked ?
                        string.Format("{0} : {1}", stopLossRadButton.Text, stoplossNumbericUpDown.Value) :
                        radBidAskStop.Checked ?
                        string.Format("{0} : {1}", stopLossRadButton.Text, stoplossNumbericUpDown.Value) :
                        trailRadButton.Text + " : " + trailNumbericUpDown.Value.ToString("F" + trailNumbericUpDown.DecimalPlaceFormat)
                    ) :
                    rmForm67000.GetString("LBL_TO_NOR_2", _culInfo);
            }
            // The parent form displays the result.
            this._parentForm.SetHeaderText(header);
        }

        private void chkCloseStopLoss_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecks trail when stop-loss becomes checked.
            if (this.stopLossRadButton.Checked)
            {
                this.trailRadButton.Checked = false;
            }
        }

        private void chkCloseTrail_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecks stop-loss when trail becomes checked.
            if (this.trailRadButton.Checked)
            {
                this.stopLossRadButton.Checked = false;
            }
        }

        private void nudCloseLimitMargin_ValueChanged(object sender, EventArgs e)
        {
        }

        private void btnLotChooser_Click(object sender, EventArgs e)
        {
            // While m_IsAutoClose is false the menu opens 15 px right of the click point, and
            // m_IsMenuShowed lets the Closed handler reset the flag.
            if (!m_IsAutoClose)
            {
                contextMenuStripLot.Show(btnLotChooser, ((MouseEventArgs)(e)).X + 15, ((MouseEventArgs)(e)).Y);
                this.m_IsMenuShowed = true;
            }
            else
            {
                // Otherwise the flags are set so that this click opens nothing.
                m_IsAutoClose = true;
                this.m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// press button to control fix lot quantity
        /// </summary>
        private void lotButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A caption that fails to parse or does not fit the up-down range is swallowed,
                // leaving the lot unchanged.
                lotNumberNUpDown.Value = decimal.Parse(((PCButton)sender).Text);
            }
            catch
            {
            }
        }

        private void cbLotNumber_Enter(object sender, EventArgs e)
        {
            // Entry without mouse arguments selects the digits of the current value so typing
            // replaces it.
            if (!(e is MouseEventArgs))
            {
                this.lotNumberNUpDown.Select(0, this.lotNumberNUpDown.Value.ToString().Length);
            }
        }

        private void contextMenuStripLot_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The item text becomes the lot, and the menu is closed and hidden straight away.
            lotNumberNUpDown.Value = decimal.Parse(e.ClickedItem.Text);
            contextMenuStripLot.Close();
            contextMenuStripLot.Visible = false;
        }

        private void cbUnknown_Enter(object sender, EventArgs e)
        {
            // Same keyboard-entry selection for the slip box.
            if (!(e is MouseEventArgs))
            {
                this.allowedSlipNUpDown.Select(0, this.allowedSlipNUpDown.Value.ToString().Length);
            }
        }

        #region Accept Spread Handle
        private void acceptSpreadNUpDown_Enter(object sender, EventArgs e)
        {
            if (!(e is MouseEventArgs))
            {
                this.acceptSpreadNUpDown.Select(0, this.acceptSpreadNUpDown.Value.ToString().Length);
            }
        }
        private void cbUnknown_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys pass, so no minus sign or decimal point can be typed
            // even though the slip pattern would accept them.
            if (!Char.IsControl(e.KeyChar)   //Allow CTRL + C ..
               && !Char.IsDigit(e.KeyChar))  //Don't allow another key-in.
            {
                e.Handled = true;
            }
        }

        private void acceptSpreadNUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar)   //Allow CTRL + C ..
               && !Char.IsDigit(e.KeyChar))  //Don't allow another key-in.
            {
                e.Handled = true;
            }
        }

        private void add100Button_Click(object sender, EventArgs e)
        {
            PCButton clickedButton = (PCButton)sender;
            if (clickedButton != null)
            {
                // Slip and spread step by 10 and cap at Maximum: slip 999999995 plus 10 becomes
                // 999999999.
                if (clickedButton.Name.Equals(this.slipAddButton.Name))
                {
                    if (this.allowedSlipNUpDown.Maximum < this.allowedSlipNUpDown.Value + 10)
                    {
                        this.allowedSlipNUpDown.Value = this.allowedSlipNUpDown.Maximum;
                    }
                    else
                    {
                        this.allowedSlipNUpDown.Value += 10;
                    }
                }
                // The spread add button steps the spread the same way.
                if (clickedButton.Name.Equals(this.acceptSpreadAddButton.Name))
                {
                    if (acceptSpreadNUpDown.Maximum < acceptSpreadNUpDown.Value + 10)
                    {
                        acceptSpreadNUpDown.Value = acceptSpreadNUpDown.Maximum;
                    }
                    else
                    {
                        // A blank spread box starts at 10 instead of adding to its numeric value.
                        if (this.txtTempAcceptSpread.Text == "")
                        {
                            acceptSpreadNUpDown.Value = 10;
                        }
                        else
                        {
                            acceptSpreadNUpDown.Value += 10;
                        }


                    }
                }
                // Limit steps by m_defaultValueOfPipLarge, 100, with the same cap.
                if (clickedButton.Name.Equals(this.limitAddButton.Name))
                {
                    if (this.limitNumbericUpDown.Maximum < this.limitNumbericUpDown.Value + m_defaultValueOfPipLarge)
                    {
                        this.limitNumbericUpDown.Value = limitNumbericUpDown.Maximum;
                    }
                    else
                    {

                        this.limitNumbericUpDown.Value = this.limitNumbericUpDown.Value + m_defaultValueOfPipLarge;
                    }

                }
                if (clickedButton.Name.Equals(this.trailAddButton.Name))
                {
                    // The visible box decides the target: the stop-loss box when shown, otherwise
                    // the trail box with the step scaled to its decimals.
                    if (this.stoplossNumbericUpDown.Visible)
                    {

                        if (this.stoplossNumbericUpDown.Maximum < this.stoplossNumbericUpDown.Value + m_defaultValueOfPipLarge)
                        {
                            this.stoplossNumbericUpDown.Value = this.stoplossNumbericUpDown.Maximum;
                        }
                        else
                        {

                            this.stoplossNumbericUpDown.Value = this.stoplossNumbericUpDown.Value + m_defaultValueOfPipLarge;
                        }
                    }
                    else
                    {
                        // With DecimalPlaceFormat 3, the trail step is 100 × 0.001 = 0.1.
                        decimal decimalPlace = (decimal)Math.Pow(10, -this.trailNumbericUpDown.DecimalPlaceFormat);
                        if (this.trailNumbericUpDown.Maximum < this.trailNumbericUpDown.Value + m_defaultValueOfPipLarge * decimalPlace)
                        {
                            this.trailNumbericUpDown.Value = this.trailNumbericUpDown.Maximum;
                        }
                        else
                        {

                            this.trailNumbericUpDown.Value = this.trailNumbericUpDown.Value + m_defaultValueOfPipLarge * decimalPlace;
                        }

                    }
                }
            }

        }

        private void sub100Button_Click(object sender, EventArgs e)
        {
            PCButton clickedButton = (PCButton)sender;
            if (clickedButton != null)
            {
                if (clickedButton.Name.Equals(this.slipSubButton.Name))
                {
                    // Subtracts the smaller of the value and 10, so the value never drops below
                    // zero: 7 becomes 0 and 25 becomes 15.
                    this.allowedSlipNUpDown.Value -= this.allowedSlipNUpDown.Value < 10 ? this.allowedSlipNUpDown.Value : 10;
                }
                if (clickedButton.Name.Equals(this.acceptSpreadSubButton.Name))
                {
                    // The same lower bound applies to the spread step of 10.
                    this.acceptSpreadNUpDown.Value -= this.acceptSpreadNUpDown.Value < 10 ? this.acceptSpreadNUpDown.Value : 10;
                }
                if (clickedButton.Name.Equals(this.limitSubButton.Name))
                {
                    // Limit subtracts the smaller of its value and 100, again stopping at zero.
                    this.limitNumbericUpDown.Value -= this.limitNumbericUpDown.Value < m_defaultValueOfPipLarge ? this.limitNumbericUpDown.Value : m_defaultValueOfPipLarge;
                }
                if (clickedButton.Name.Equals(this.trailSubButton.Name))
                {
                    if (this.stoplossNumbericUpDown.Visible)
                    {

                        // Stop-loss uses the same rule with the step of 100.
                        this.stoplossNumbericUpDown.Value -= this.stoplossNumbericUpDown.Value < m_defaultValueOfPipLarge ? this.stoplossNumbericUpDown.Value : m_defaultValueOfPipLarge;
                    }
                    else
                    {
                        decimal decimalPlace = (decimal)Math.Pow(10, -this.trailNumbericUpDown.DecimalPlaceFormat);
                        // Trail uses the scaled step: with 3 decimals, 0.05 becomes 0 and 0.35
                        // becomes 0.25.
                        this.trailNumbericUpDown.Value -= this.trailNumbericUpDown.Value < m_defaultValueOfPipLarge * decimalPlace ? this.trailNumbericUpDown.Value : m_defaultValueOfPipLarge * decimalPlace;

                    }
                }
            }
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            // Each clear button zeroes its own field; the spread clear also blanks the text.
            PCButton clickedButton = (PCButton)sender;
            if (clickedButton != null)
            {
                if (clickedButton.Name.Equals(this.slipClearButton.Name))
                {
                    this.allowedSlipNUpDown.Value = decimal.Zero;
                }
                if (clickedButton.Name.Equals(this.acceptSpreadClearButton.Name))
                {
                    this.acceptSpreadNUpDown.Value = decimal.Zero;
                    this.txtTempAcceptSpread.Text = "";
                }
                if (clickedButton.Name.Equals(this.limitClearButton.Name))
                {
                    this.limitNumbericUpDown.Value = decimal.Zero;
                }
                if (clickedButton.Name.Equals(this.stop_trailClearButton.Name))
                {
                    // Clear acts on the box for the selected radio; bid/ask-stop shares the
                    // stop-loss box.
                    if (this.stopLossRadButton.Checked || radBidAskStop.Checked)
                    {
                        this.stoplossNumbericUpDown.Value = decimal.Zero;
                    }
                    else if (this.trailRadButton.Checked)
                    {
                        this.trailNumbericUpDown.Value = decimal.Zero;
                    }
                }
            }
        }
        #endregion

        private void isShowPipAreaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // panel3 holds both pip group boxes, so this shows or hides the whole pip area.
            this.panel3.Visible = this.isShowPipAreaCheckBox.Checked;
            // Warns only when hiding; checked options stay checked.
            ShowWarningWhenHidePipArea();

        }

        private void ShowWarningWhenHidePipArea()
        {
            // GetOrderData does not look at panel3 visibility, so checked limit or stop/trail legs
            // are still sent while the area is hidden.
            if (!this.isShowPipAreaCheckBox.Checked)
            {
                if (this.limitCheckBox.Checked || this.stop_trailCheckBox.Checked)
                {
                    ResourceManager rmCommon = new ResourceManager(typeof(CMMSG));

                    System.Globalization.CultureInfo currCulture = this._parentForm.Culture;
                    // The disposed guard avoids showing a dialog for a control that is being torn
                    // down; the top-level control is cast to the parent form type.
                    if (!IsDisposed)
                    {
                        CommonUtility.ShowMessage(rmCommon.GetString("CMM051", currCulture), null, rmCommon.GetString("CMM051_MSG", currCulture), (Penguin.Forms.HRSFX060000)this.TopLevelControl);
                    }
                }
            }
        }

        #region StopLoss_Trail RadButtons event handle

        private void stopLoss_TrailRadioButton_CheckedChanged(object sender, EventArgs e)
        {

            // Fires for radios being unchecked as well as checked; the sender's name, not its
            // Checked state, decides which box is shown.
            RadioButton clickedRadioButton = (RadioButton)sender;
            if (clickedRadioButton != null)
            {
                // Stop-loss and bid/ask-stop show the stop-loss box, and trail hides it.
                if (clickedRadioButton.Name.Equals(this.stopLossRadButton.Name) || clickedRadioButton.Name.Equals(this.radBidAskStop.Name))
                {
                    this.stoplossNumbericUpDown.Visible = true;
                }
                else if (clickedRadioButton.Name.Equals(this.trailRadButton.Name))
                {
                    this.stoplossNumbericUpDown.Visible = false;
                }
                // The trail box always takes the opposite visibility, so exactly one of the two is
                // shown.
                this.trailNumbericUpDown.Visible = !this.stoplossNumbericUpDown.Visible;
            }
            // The header is refreshed after every radio change.
            UpdateQuickOrderHeaderText(sender, e);
        }
        #endregion
        #endregion
        #endregion
    }
}
