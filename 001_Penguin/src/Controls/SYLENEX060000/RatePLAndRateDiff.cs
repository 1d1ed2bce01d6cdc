using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls.Components;
using Penguin.Properties;

namespace Penguin.Controls.SYLENEX060000
{
    /// <summary>
    /// Price input of the settling legs (close orders, the change screen's settling legs): the
    /// price is kept in three linked forms, a rate, a pip distance from the position's dealing
    /// price and the expected profit or loss of the closed lot. The checked radio is the edited
    /// side; the other two are derived (Common.CalculateRateDiffByRate,
    /// Common.CalculateExpProfitLossByRate, Common.CalculateRateByExpProfitLoss,
    /// Common.CalculateRateByRateDiff) and shown in their labels. The sibling RateAndRateDiff
    /// (new orders) has only the rate and the pip distance from the current rate.
    /// </summary>
    public class RatePLAndRateDiff : ControlBase
    {
        /// <summary>SetItemChecked takes the close screens' index (OrderConstant FunctionID).</summary>
        public const int ITEM_RATE = 0;
        public const int ITEM_RATE_DIFF = 1;
        public const int ITEM_EXPECTED_PROFIT_LOSS = 2;

        /// <summary>Raised after the rate side changed (typed, derived or restored).</summary>
        public event EventHandler RaiseEventUpdateExpectedProfitLoss;

        private decimal m_bidOrAskRate;
        private decimal m_dealingPrice;
        private decimal m_closingLot;
        private int m_decimalPlaces = -1;
        private int m_sellBuyType = -1;
        private int m_exeCondition = -1;
        private string m_symbolCode = string.Empty;
        private string expRateString;
        private string expRateDiff;
        private string expProfitLoss;
        private bool isUpdating;
        private bool isLoadComplete;
        private bool m_IsMenuShowed;
        private bool m_IsAutoClose;
        private CultureInfo _culInfo = CultureInfo.CurrentCulture;

        private Penguin.Controls.CustomControl.CustomPanel panelRates;
        private CustomRadiobutton rdSpecRate;
        private CustomRadiobutton rdExpProfitLoss;
        private CustomRadiobutton rdSpecRatePip;
        private PCNumericUpDown nudSpecRate;
        private PCNumericUpDown nudExpProfitLoss;
        private PCNumericUpDown nudSpecRatePip;
        private Label lblDispRate;
        private Label lblDispExpProfitLoss;
        private Label lblDispRateDiff;
        private PCButton btnRateValue_1;
        private PCButton btnRateValue_2;
        private PCButton btnRateValue_3;
        private PCCircleButton btnRateValue_Extend;
        private PCButton btnRateDiffValue_1;
        private PCButton btnRateDiffValue_2;
        private PCButton btnRateDiffValue_3;
        private PCCircleButton btnRateDiffValue_Extend;
        private ContextMenuStrip ctmnsRateList;
        private ContextMenuStrip ctmnsRateDiffList;

        public RatePLAndRateDiff()
        {
            InitializeComponent();
        }

        private TextBox RateBox { get { return (TextBox)nudSpecRate.Controls[1]; } }
        private TextBox PipBox { get { return (TextBox)nudSpecRatePip.Controls[1]; } }
        private TextBox ProfitLossBox { get { return (TextBox)nudExpProfitLoss.Controls[1]; } }

        /// <summary>
        /// The pair text ("USD/JPY") the profit/loss formulas need; the code is taken when the
        /// pair is unknown.
        /// </summary>
        private string CurrencyPairText
        {
            get
            {
                CURRENCYPAIR pair = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(m_symbolCode);
                return pair != null ? pair.SymbolText : (m_symbolCode ?? string.Empty);
            }
        }

        /// <summary>Limit-type conditions (take profit); the others are stop-type.</summary>
        private bool IsLimitCondition
        {
            get
            {
                return m_exeCondition == (int)Common.OrderType.Limit
                    || m_exeCondition == (int)Common.OrderType.TriggerLimit
                    || m_exeCondition == Common.MAX_PROFIT_DIGIT;
            }
        }

        #region public members

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="specRateValue">指定レート (null/empty: nothing entered yet)</param>
        /// <param name="bidOrAskRate">current bid or ask of the settling side</param>
        /// <param name="decimalPlaces">the pair's decimal places</param>
        /// <param name="isSpecRateChecked">true: the rate side is edited</param>
        /// <param name="dealingPrice">the position's dealing price</param>
        /// <param name="closingLot">the lot to close</param>
        /// <param name="symbolCode">通貨ペアコード</param>
        /// <param name="exeCondition">執行条件</param>
        public void Initialization(string specRateValue, decimal bidOrAskRate, int decimalPlaces, bool isSpecRateChecked,
            decimal dealingPrice, decimal closingLot, string symbolCode, int exeCondition)
        {
            m_bidOrAskRate = bidOrAskRate;
            m_decimalPlaces = decimalPlaces;
            m_dealingPrice = dealingPrice;
            m_closingLot = closingLot;
            m_symbolCode = symbolCode ?? string.Empty;
            m_exeCondition = exeCondition;
            InitNumericStyle();

            isUpdating = true;
            try
            {
                if (isSpecRateChecked || string.IsNullOrEmpty(specRateValue))
                {
                    rdSpecRate.Checked = true;
                }
                else
                {
                    rdSpecRatePip.Checked = true;
                }
                decimal rate;
                if (!string.IsNullOrEmpty(specRateValue) && decimal.TryParse(specRateValue, out rate))
                {
                    SetRateText(rate);
                }
                else
                {
                    RateBox.Text = lblDispRate.Text = string.Empty;
                    PipBox.Text = lblDispRateDiff.Text = string.Empty;
                    ProfitLossBox.Text = lblDispExpProfitLoss.Text = string.Empty;
                }
            }
            finally
            {
                isUpdating = false;
            }
            UpdateCheckedState();
        }

        /// <summary>Shows (use = 1) or hides the expected profit/loss row.</summary>
        public void ShowExpectedProfit(int use)
        {
            bool show = use == 1;
            rdExpProfitLoss.Visible = nudExpProfitLoss.Visible = lblDispExpProfitLoss.Visible = show;
            if (!show && rdExpProfitLoss.Checked)
            {
                rdSpecRate.Checked = true;
            }
            UpdateCheckedState();
        }

        /// <summary>Checks the rate (0), pip distance (1) or expected profit/loss (2) side.</summary>
        public void SetItemChecked(int index)
        {
            switch (index)
            {
                case ITEM_RATE_DIFF:
                    rdSpecRatePip.Checked = true;
                    break;
                case ITEM_EXPECTED_PROFIT_LOSS:
                    rdExpProfitLoss.Checked = true;
                    break;
                default:
                    rdSpecRate.Checked = true;
                    break;
            }
            UpdateCheckedState();
        }

        /// <summary>Sets the rate (rate side checked) and derives the other two.</summary>
        public void UpdateRate(string specRate)
        {
            rdSpecRate.Checked = true;
            decimal rate;
            if (decimal.TryParse(specRate, out rate))
            {
                SetRateText(rate);
            }
            else
            {
                ClearValues();
            }
            UpdateCheckedState();
        }

        /// <summary>Sets the pip distance (pip side checked) and derives the rate and profit/loss.</summary>
        public void UpdateRateDiff(string specRateDiff)
        {
            rdSpecRatePip.Checked = true;
            decimal diff;
            if (decimal.TryParse(specRateDiff, out diff))
            {
                SetRateText(Common.CalculateRateByRateDiff(diff, m_dealingPrice, m_decimalPlaces, m_sellBuyType, m_exeCondition));
            }
            else
            {
                ClearValues();
            }
            UpdateCheckedState();
        }

        /// <summary>Sets the expected profit/loss (its side checked) and derives the rate and pips.</summary>
        public void UpdateExpectedPL(string expProfitLossValue)
        {
            rdExpProfitLoss.Checked = true;
            decimal pl;
            if (decimal.TryParse(expProfitLossValue, out pl))
            {
                SetProfitLoss(pl);
            }
            else
            {
                ClearValues();
            }
            UpdateCheckedState();
        }

        /// <summary>
        /// Shows a rate computed by the caller (e.g. from the pair's close margin) and derives the
        /// others. checkedIndex is RateAndRateDiffInfo.CurrentCheckedIndex; the checked side stays.
        /// </summary>
        public void UpdateDispRateText(string rateText, int checkedIndex)
        {
            decimal rate;
            if (decimal.TryParse(rateText, out rate))
            {
                SetRateText(rate);
            }
            if (checkedIndex == (int)RateAndRateDiffInfo.RadioRateCheckEnum.RadExpProfitLoss && rdExpProfitLoss.Visible)
            {
                rdExpProfitLoss.Checked = true;
            }
            else if (checkedIndex == (int)RateAndRateDiffInfo.RadioRateCheckEnum.RadRateDiff)
            {
                rdSpecRatePip.Checked = true;
            }
            else
            {
                rdSpecRate.Checked = true;
            }
            UpdateCheckedState();
        }

        /// <summary>New lot to close: the profit/loss (or, with it checked, the rate) follows.</summary>
        public void UpdateClosingLot(decimal closingLot)
        {
            m_closingLot = closingLot;
            Recalculate();
        }

        /// <summary>New execution condition: the derived sides follow the checked one.</summary>
        public void ChangeExeCondition(int exeCondition)
        {
            m_exeCondition = exeCondition;
            Recalculate();
        }

        /// <summary>
        /// 指値/逆指値、値幅、予想損益のうち選択されている側から残りを計算する
        /// </summary>
        public void CalculateRateOrRateDiff(decimal bidOrAskRate, int sellBuyType, decimal dealingPrice, decimal closingLot)
        {
            m_bidOrAskRate = bidOrAskRate;
            m_sellBuyType = sellBuyType;
            m_dealingPrice = dealingPrice;
            m_closingLot = closingLot;
            Recalculate();
        }

        /// <summary>
        /// 注文設定の決済値幅（指値: CloseLimitMargin / 逆指値: CloseStopLossMargin）からレートを計算する
        /// </summary>
        public void CalcalateRateByOrderSetting(decimal dealingPrice, int sellBuyType)
        {
            m_dealingPrice = dealingPrice;
            m_sellBuyType = sellBuyType;
            decimal diff = GetCloseMargin();
            SetRateText(Common.CalculateRateByRateDiff(diff, m_dealingPrice, m_decimalPlaces, m_sellBuyType, m_exeCondition));
        }

        /// <summary>現在のレート、値幅、予想損益とその選択状態</summary>
        public RateAndRateDiffInfo GetInfo()
        {
            return new RateAndRateDiffInfo
            {
                CheckSpecRateValue = rdSpecRate.Checked,
                CheckSpecRateDiffValue = rdSpecRatePip.Checked,
                CheckExpProfitLossValue = rdExpProfitLoss.Checked,
                SpecRate = RateBox.Text,
                SpecRateDiff = PipBox.Text,
                ExpProfitLoss = ProfitLossBox.Text
            };
        }

        public void InitInputSetting()
        {
            CommonUtility.SetupRateButtons(btnRateValue_1, btnRateValue_2, btnRateValue_3, btnRateValue_Extend, ctmnsRateList, this._culInfo);
            CommonUtility.SetupTrailButtons(btnRateDiffValue_1, btnRateDiffValue_2, btnRateDiffValue_3, btnRateDiffValue_Extend, ctmnsRateDiffList, this._culInfo);
        }

        /// <summary>読み込み完了後に入力欄のイベントを登録します（何度呼んでも一つずつ）。</summary>
        public void AddEventOnLoaded()
        {
            RateBox.TextChanged -= Rate_TextChanged;
            PipBox.TextChanged -= RatePip_TextChanged;
            ProfitLossBox.TextChanged -= ProfitLoss_TextChanged;
            RateBox.TextChanged += Rate_TextChanged;
            PipBox.TextChanged += RatePip_TextChanged;
            ProfitLossBox.TextChanged += ProfitLoss_TextChanged;
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            _culInfo = info;
            ResourceManager resMaster = new ResourceManager(typeof(Penguin.Languages.Order));
            rdSpecRate.Text = resMaster.GetString(ResourceConstHelper.Instance.btnSpecRate, info);
            rdSpecRatePip.Text = resMaster.GetString(ResourceConstHelper.Instance.btnSpecRatePip, info);
            rdExpProfitLoss.Text = resMaster.GetString("Order_ExpectedProfitLoss", info);
        }

        #endregion

        #region calculation

        private void InitNumericStyle()
        {
            int places = m_decimalPlaces < 0 ? 3 : m_decimalPlaces;
            expRateString = Common.DecimalExpression
                .Replace(Common.ReplaceToMaxInt, (10 - places).ToString())
                .Replace(Common.ReplaceToMaxDec, places.ToString());
            expRateDiff = Common.IntegerExpression.Replace(Common.ReplaceToMaxInt, "9");
            expProfitLoss = Common.IntegerExpression.Replace(Common.ReplaceToMaxInt, "12");

            decimal scale = (decimal)Math.Pow(10, places);
            nudSpecRate.DecimalPlaceFormat = places;
            nudSpecRate.DecimalPlaces = places;
            nudSpecRate.Maximum = 999999999.9999999999m / scale;
            nudSpecRate.Minimum = 0m;
            nudSpecRate.Increment = decimal.One / scale;

            nudSpecRatePip.DecimalPlaces = 0;
            nudSpecRatePip.Maximum = 999999999;
            nudSpecRatePip.Minimum = -999999999;
            nudSpecRatePip.Increment = decimal.One;

            nudExpProfitLoss.DecimalPlaces = 0;
            nudExpProfitLoss.Maximum = 999999999999m;
            nudExpProfitLoss.Minimum = -999999999999m;
            nudExpProfitLoss.Increment = decimal.One;
        }

        /// <summary>The pair's close margin (pips) for the current condition ("10pip" → 10).</summary>
        private decimal GetCloseMargin()
        {
            CURRENCYPAIR pair = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(m_symbolCode);
            if (pair == null)
            {
                return 0m;
            }
            string text = IsLimitCondition ? pair.CloseLimitMargin : pair.CloseStopLossMargin;
            decimal value;
            decimal.TryParse(Regex.Replace(text ?? string.Empty, "[^0-9.\\-]", string.Empty), out value);
            return value;
        }

        /// <summary>Derives the two unchecked sides from the checked one.</summary>
        private void Recalculate()
        {
            if (m_decimalPlaces < 0 || isUpdating)
            {
                return;
            }
            decimal value;
            if (rdSpecRatePip.Checked)
            {
                if (decimal.TryParse(PipBox.Text, out value))
                {
                    SetRateText(Common.CalculateRateByRateDiff(value, m_dealingPrice, m_decimalPlaces, m_sellBuyType, m_exeCondition), false);
                }
            }
            else if (rdExpProfitLoss.Checked)
            {
                if (decimal.TryParse(ProfitLossBox.Text, out value))
                {
                    SetProfitLoss(value);
                }
            }
            else if (decimal.TryParse(RateBox.Text, out value))
            {
                SetRateText(value);
            }
        }

        /// <summary>Writes the rate and the two values derived from it.</summary>
        private void SetRateText(decimal rate, bool writePips = true)
        {
            isUpdating = true;
            try
            {
                if (rate <= 0m)
                {
                    RateBox.Text = lblDispRate.Text = string.Empty;
                }
                else
                {
                    RateBox.Text = lblDispRate.Text = CommonUtility.FormatDecimalText(rate.ToString(), m_decimalPlaces);
                }
                if (writePips)
                {
                    decimal diff = Common.CalculateRateDiffByRate(rate, m_dealingPrice, m_decimalPlaces, m_sellBuyType, m_exeCondition);
                    PipBox.Text = lblDispRateDiff.Text = Math.Round(diff, 1).ToString("G29");
                }
                if (m_closingLot > 0m && rate > 0m)
                {
                    decimal pl = Common.CalculateExpProfitLossByRate(rate, m_dealingPrice, m_closingLot, m_decimalPlaces, m_sellBuyType, CurrencyPairText);
                    ProfitLossBox.Text = lblDispExpProfitLoss.Text = Math.Truncate(pl).ToString();
                }
                else
                {
                    ProfitLossBox.Text = lblDispExpProfitLoss.Text = string.Empty;
                }
            }
            finally
            {
                isUpdating = false;
            }
            if (RaiseEventUpdateExpectedProfitLoss != null)
            {
                RaiseEventUpdateExpectedProfitLoss(rate, EventArgs.Empty);
            }
        }

        /// <summary>Writes the profit/loss and the rate and pips derived from it.</summary>
        private void SetProfitLoss(decimal pl)
        {
            decimal rate = m_closingLot > 0m
                ? Common.CalculateRateByExpProfitLoss(pl, m_dealingPrice, m_closingLot, m_decimalPlaces, m_sellBuyType, m_exeCondition, CurrencyPairText)
                : 0m;
            isUpdating = true;
            try
            {
                RateBox.Text = lblDispRate.Text = rate > 0m ? CommonUtility.FormatDecimalText(rate.ToString(), m_decimalPlaces) : string.Empty;
                decimal diff = rate > 0m ? Common.CalculateRateDiffByRate(rate, m_dealingPrice, m_decimalPlaces, m_sellBuyType, m_exeCondition) : 0m;
                PipBox.Text = lblDispRateDiff.Text = rate > 0m ? Math.Round(diff, 1).ToString("G29") : string.Empty;
                if (ProfitLossBox.Text != pl.ToString())
                {
                    ProfitLossBox.Text = pl.ToString();
                }
                lblDispExpProfitLoss.Text = pl.ToString();
            }
            finally
            {
                isUpdating = false;
            }
        }

        private void ClearValues()
        {
            isUpdating = true;
            try
            {
                RateBox.Text = lblDispRate.Text = string.Empty;
                PipBox.Text = lblDispRateDiff.Text = string.Empty;
                ProfitLossBox.Text = lblDispExpProfitLoss.Text = string.Empty;
            }
            finally
            {
                isUpdating = false;
            }
        }

        #endregion

        #region events

        private void Rate_TextChanged(object sender, EventArgs e)
        {
            if (isUpdating || !rdSpecRate.Checked)
            {
                return;
            }
            if (expRateString != null && !Regex.IsMatch(RateBox.Text, expRateString))
            {
                isUpdating = true;
                RateBox.Text = lblDispRate.Text;
                RateBox.SelectionStart = RateBox.Text.Length;
                isUpdating = false;
                return;
            }
            decimal rate;
            if (decimal.TryParse(RateBox.Text, out rate))
            {
                isUpdating = true;
                try
                {
                    lblDispRate.Text = RateBox.Text;
                    decimal diff = Common.CalculateRateDiffByRate(rate, m_dealingPrice, m_decimalPlaces, m_sellBuyType, m_exeCondition);
                    PipBox.Text = lblDispRateDiff.Text = Math.Round(diff, 1).ToString("G29");
                    decimal pl = m_closingLot > 0m
                        ? Common.CalculateExpProfitLossByRate(rate, m_dealingPrice, m_closingLot, m_decimalPlaces, m_sellBuyType, CurrencyPairText)
                        : 0m;
                    ProfitLossBox.Text = lblDispExpProfitLoss.Text = m_closingLot > 0m ? Math.Truncate(pl).ToString() : string.Empty;
                }
                finally
                {
                    isUpdating = false;
                }
                if (RaiseEventUpdateExpectedProfitLoss != null)
                {
                    RaiseEventUpdateExpectedProfitLoss(rate, EventArgs.Empty);
                }
            }
            else
            {
                lblDispRate.Text = RateBox.Text;
            }
        }

        private void RatePip_TextChanged(object sender, EventArgs e)
        {
            if (isUpdating || !rdSpecRatePip.Checked)
            {
                return;
            }
            if (expRateDiff != null && !Regex.IsMatch(PipBox.Text, expRateDiff))
            {
                isUpdating = true;
                PipBox.Text = lblDispRateDiff.Text;
                PipBox.SelectionStart = PipBox.Text.Length;
                isUpdating = false;
                return;
            }
            lblDispRateDiff.Text = PipBox.Text;
            decimal diff;
            if (decimal.TryParse(PipBox.Text, out diff))
            {
                SetRateText(Common.CalculateRateByRateDiff(diff, m_dealingPrice, m_decimalPlaces, m_sellBuyType, m_exeCondition), false);
            }
        }

        private void ProfitLoss_TextChanged(object sender, EventArgs e)
        {
            if (isUpdating || !rdExpProfitLoss.Checked)
            {
                return;
            }
            if (expProfitLoss != null && !Regex.IsMatch(ProfitLossBox.Text, expProfitLoss))
            {
                isUpdating = true;
                ProfitLossBox.Text = lblDispExpProfitLoss.Text;
                ProfitLossBox.SelectionStart = ProfitLossBox.Text.Length;
                isUpdating = false;
                return;
            }
            decimal pl;
            if (decimal.TryParse(ProfitLossBox.Text, out pl))
            {
                SetProfitLoss(pl);
            }
            else
            {
                lblDispExpProfitLoss.Text = ProfitLossBox.Text;
            }
        }

        private void Radio_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }

        /// <summary>Only the checked side's box and buttons are usable; the others show labels.</summary>
        private void UpdateCheckedState()
        {
            bool rate = rdSpecRate.Checked;
            bool pip = rdSpecRatePip.Checked;
            bool pl = rdExpProfitLoss.Checked;
            nudSpecRate.Visible = rate;
            lblDispRate.Visible = !rate;
            nudSpecRatePip.Visible = pip;
            lblDispRateDiff.Visible = !pip;
            bool plRow = rdExpProfitLoss.Visible;
            nudExpProfitLoss.Visible = plRow && pl;
            lblDispExpProfitLoss.Visible = plRow && !pl;
            btnRateValue_1.Enabled = btnRateValue_2.Enabled = btnRateValue_3.Enabled = btnRateValue_Extend.Enabled = rate;
            btnRateDiffValue_1.Enabled = btnRateDiffValue_2.Enabled = btnRateDiffValue_3.Enabled = btnRateDiffValue_Extend.Enabled = pip;
        }

        private void btnRateValue_Click(object sender, EventArgs e)
        {
            int moveValue = 0;
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref moveValue))
            {
                decimal step = (decimal)Math.Pow(10, -(nudSpecRate.DecimalPlaceFormat));
                nudSpecRate.Value = Math.Min(nudSpecRate.Maximum, Math.Max(nudSpecRate.Minimum, nudSpecRate.Value + moveValue * step));
            }
            else
            {
                UpdateRate(m_bidOrAskRate.ToString());
            }
        }

        private void btnRateDiffValue_Click(object sender, EventArgs e)
        {
            int moveValue = 0;
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref moveValue))
            {
                nudSpecRatePip.Value = Math.Min(nudSpecRatePip.Maximum, Math.Max(nudSpecRatePip.Minimum, nudSpecRatePip.Value + moveValue));
            }
            else
            {
                nudSpecRatePip.Value = decimal.Zero;
            }
        }

        private void btnValueExtend_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                if (sender == btnRateValue_Extend)
                {
                    ctmnsRateList.Show(btnRateValue_Extend, 15, 0);
                }
                else
                {
                    ctmnsRateDiffList.Show(btnRateDiffValue_Extend, 15, 0);
                }
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        private void ctmnsList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        private void ctmnsRateList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int moveValue = 0;
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref moveValue))
            {
                decimal step = (decimal)Math.Pow(10, -(nudSpecRate.DecimalPlaceFormat));
                nudSpecRate.Value = Math.Min(nudSpecRate.Maximum, Math.Max(nudSpecRate.Minimum, nudSpecRate.Value + moveValue * step));
            }
            else
            {
                UpdateRate(m_bidOrAskRate.ToString());
            }
            ctmnsRateList.Close();
        }

        private void ctmnsRateDiffList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int moveValue = 0;
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref moveValue))
            {
                nudSpecRatePip.Value = Math.Min(nudSpecRatePip.Maximum, Math.Max(nudSpecRatePip.Minimum, nudSpecRatePip.Value + moveValue));
            }
            else
            {
                nudSpecRatePip.Value = decimal.Zero;
            }
            ctmnsRateDiffList.Close();
        }

        private void RatePLAndRateDiff_Load(object sender, EventArgs e)
        {
            if (isLoadComplete)
            {
                return;
            }
            isLoadComplete = true;
            Color fore = Config.GetSettingsInfo().FontColor;
            Font bold = Config.GetSettingsInfo().BoldFont;
            foreach (Control c in new Control[] { rdSpecRate, rdExpProfitLoss, rdSpecRatePip, lblDispRate, lblDispExpProfitLoss, lblDispRateDiff })
            {
                c.ForeColor = fore;
                c.Font = bold;
            }
            nudSpecRate.Font = nudSpecRatePip.Font = nudExpProfitLoss.Font = bold;
            btnRateValue_Extend.Image = btnRateValue_Extend.ImageDisabled = Resources.lot_tri;
            btnRateDiffValue_Extend.Image = btnRateDiffValue_Extend.ImageDisabled = Resources.lot_tri;
            UpdateCheckedState();
        }

        #endregion

        #region layout

        private PCButton NewStepButton(string name, string text, int x, int y, EventHandler click)
        {
            PCButton b = new PCButton();
            b.BackColor = Color.Transparent;
            b.Location = new Point(x, y);
            b.Margin = new Padding(3, 1, 3, 1);
            b.Name = name;
            b.Size = new Size(44, 20);
            b.Text = text;
            b.UseVisualStyleBackColor = true;
            b.Click += click;
            return b;
        }

        private PCCircleButton NewExtendButton(string name, int x, int y)
        {
            PCCircleButton b = new PCCircleButton();
            b.BackColor = Color.Transparent;
            b.BackgroundImageLayout = ImageLayout.Center;
            b.Location = new Point(x, y);
            b.Name = name;
            b.Size = new Size(14, 15);
            b.TabStop = false;
            b.UseVisualStyleBackColor = false;
            b.Click += btnValueExtend_Click;
            return b;
        }

        private static CustomRadiobutton NewRadio(string name, string text, int y, int tab)
        {
            CustomRadiobutton r = new CustomRadiobutton();
            r.AutoSize = true;
            r.Location = new Point(3, y);
            r.Name = name;
            r.TabIndex = tab;
            r.TabStop = true;
            r.Text = text;
            r.UseVisualStyleBackColor = true;
            return r;
        }

        private static PCNumericUpDown NewNumeric(string name, int y, int tab)
        {
            PCNumericUpDown n = new PCNumericUpDown();
            n.ImeMode = ImeMode.Disable;
            n.Location = new Point(90, y);
            n.Name = name;
            n.Size = new Size(80, 19);
            n.TabIndex = tab;
            n.TextAlign = HorizontalAlignment.Right;
            return n;
        }

        private static Label NewLabel(string name, int y)
        {
            Label l = new Label();
            l.AutoSize = false;
            l.Location = new Point(90, y + 2);
            l.Name = name;
            l.Size = new Size(80, 14);
            l.TextAlign = ContentAlignment.MiddleRight;
            return l;
        }

        private void InitializeComponent()
        {
            this.panelRates = new Penguin.Controls.CustomControl.CustomPanel();
            this.ctmnsRateList = new ContextMenuStrip();
            this.ctmnsRateDiffList = new ContextMenuStrip();
            this.rdSpecRate = NewRadio("rdSpecRate", "Rate", 3, 0);
            this.rdExpProfitLoss = NewRadio("rdExpProfitLoss", "P/L", 27, 2);
            this.rdSpecRatePip = NewRadio("rdSpecRatePip", "PriceDiff", 51, 4);
            this.nudSpecRate = NewNumeric("nudSpecRate", 2, 1);
            this.nudExpProfitLoss = NewNumeric("nudExpProfitLoss", 26, 3);
            this.nudSpecRatePip = NewNumeric("nudSpecRatePip", 50, 5);
            this.lblDispRate = NewLabel("lblDispRate", 2);
            this.lblDispExpProfitLoss = NewLabel("lblDispExpProfitLoss", 26);
            this.lblDispRateDiff = NewLabel("lblDispRateDiff", 50);
            this.btnRateValue_1 = NewStepButton("btnRateValue_1", "＋1", 176, 2, btnRateValue_Click);
            this.btnRateValue_2 = NewStepButton("btnRateValue_2", "＋2", 220, 2, btnRateValue_Click);
            this.btnRateValue_3 = NewStepButton("btnRateValue_3", "＋5", 264, 2, btnRateValue_Click);
            this.btnRateValue_Extend = NewExtendButton("btnRateValue_Extend", 311, 4);
            this.btnRateDiffValue_1 = NewStepButton("btnRateDiffValue_1", "＋1", 176, 50, btnRateDiffValue_Click);
            this.btnRateDiffValue_2 = NewStepButton("btnRateDiffValue_2", "＋2", 220, 50, btnRateDiffValue_Click);
            this.btnRateDiffValue_3 = NewStepButton("btnRateDiffValue_3", "＋5", 264, 50, btnRateDiffValue_Click);
            this.btnRateDiffValue_Extend = NewExtendButton("btnRateDiffValue_Extend", 311, 52);
            this.panelRates.SuspendLayout();
            this.SuspendLayout();

            this.ctmnsRateList.Name = "ctmnsRateList";
            this.ctmnsRateList.ItemClicked += ctmnsRateList_ItemClicked;
            this.ctmnsRateList.Closed += ctmnsList_Closed;
            this.ctmnsRateDiffList.Name = "ctmnsRateDiffList";
            this.ctmnsRateDiffList.ItemClicked += ctmnsRateDiffList_ItemClicked;
            this.ctmnsRateDiffList.Closed += ctmnsList_Closed;

            this.rdSpecRate.CheckedChanged += Radio_CheckedChanged;
            this.rdExpProfitLoss.CheckedChanged += Radio_CheckedChanged;
            this.rdSpecRatePip.CheckedChanged += Radio_CheckedChanged;
            this.lblDispRate.Click += (s, e) => rdSpecRate.Checked = true;
            this.lblDispExpProfitLoss.Click += (s, e) => rdExpProfitLoss.Checked = true;
            this.lblDispRateDiff.Click += (s, e) => rdSpecRatePip.Checked = true;

            this.panelRates.Controls.AddRange(new Control[] {
                rdSpecRate, rdExpProfitLoss, rdSpecRatePip,
                nudSpecRate, nudExpProfitLoss, nudSpecRatePip,
                lblDispRate, lblDispExpProfitLoss, lblDispRateDiff,
                btnRateValue_1, btnRateValue_2, btnRateValue_3, btnRateValue_Extend,
                btnRateDiffValue_1, btnRateDiffValue_2, btnRateDiffValue_3, btnRateDiffValue_Extend });
            this.panelRates.Location = new Point(0, 0);
            this.panelRates.Margin = new Padding(0);
            this.panelRates.Name = "panelRates";
            this.panelRates.Size = new Size(330, 74);

            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelRates);
            this.Margin = new Padding(0);
            this.Name = "RatePLAndRateDiff";
            this.Size = new Size(330, 74);
            this.Load += RatePLAndRateDiff_Load;
            this.rdSpecRate.Checked = true;
            this.panelRates.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
