/*
 * Provides a paired input for an order's limit or stop price. The user enters either an absolute
 * rate or a pip count, and Common.CalculateRate or Common.CalculateRatePiP derives the other value
 * from the stored bid or ask rate, sell/buy type, execution condition and decimal places.
 * Initialization or ChangeCurrecyPair supplies that state and calls InitNumericStyle to size the
 * boxes and build the validation patterns, and AddEventOnLoaded then attaches the text handlers.
 * Edits, step buttons and menu items reach Rate_TextChanged or RatePip_TextChanged, which mirror
 * the converted value into the other box and its label and raise
 * RaiseEventUpdateExpectedProfitLoss. Methods that write computed text detach the affected
 * TextChanged handlers first and reattach them afterwards, so one conversion never triggers the
 * reverse one, while the two radio buttons choose which value is the source.
 */
using Penguin.AppCode.Data;
using Penguin.AppCode;
using Penguin.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Penguin.AppCode.Data.Collection;
using System.Resources;
using System.Globalization;
using Penguin.Properties;
using Penguin.Controls.Components;
using Penguin.Controls.SYLENEX060000;
namespace Penguin.Controls.HRSFX060000
{
    /// <summary>
    /// UI state lives in the m_ fields plus the texts of the two inner boxes and two labels; each
    /// label holds the last accepted text of its box and is compared against it so that writes
    /// which change nothing are skipped.
    /// </summary>
    public class RateAndRateDiff : ControlBase
    {
        /// <summary>
        /// Raised after a rate or pip value is set or recomputed; the sender is null except in
        /// Rate_TextChanged, which passes the parsed rate as a decimal.
        /// </summary>
        public event EventHandler RaiseEventUpdateExpectedProfitLoss;

        /// <summary>
        /// Caret position captured on KeyDown in either box; a rejected edit restores this position
        /// after reverting the text.
        /// </summary>
        private int startIndex = 0;

        /// <summary>
        /// Base market rate both conversions start from; replaced by Initialization,
        /// ChangeCurrecyPair and CalculateRateOrRatePip.
        /// </summary>
        private decimal m_bidOrAskRateValue;
        /// <summary>
        /// -1 marks the condition, side and decimal places as not yet supplied: RatePip_TextChanged
        /// does nothing while m_decimalPlaces or m_exeConditionValue is -1, and ChangeExeCondition
        /// and ChangeCurrecyPair treat a condition of 0 or below as unset.
        /// </summary>
        private int m_exeConditionValue = -1;
        /// <summary>
        /// While null or empty, ChangeExeCondition returns without recalculating anything.
        /// </summary>
        private string m_symbolCode;
        private int m_sellBuyType = -1;
        private int m_decimalPlaces = -1;

        // 指値/逆指値ドル円のレートテキストフォーマット用正規表現 (11桁の数字）

        private string expRateString;

        // 指値/逆指値ドル円のレートPip数テキストフォーマット用正規表現 (10桁の数字）
        private string expRateDiff;

        /// <summary>
        /// Stays true until a value has been supplied; while true, ChangeExeCondition fills both
        /// boxes from the currency pair's default margin instead of converting the current input.
        /// </summary>
        private bool isFirstRate = true;
        //起動時はコントロールの動きを止める
        private bool isLoadComplete = false;

        // 画面用カルチャ情報
        // メッセージボックス、数値変換（表示用）で使用する
        private CultureInfo _culInfo;

        /// <summary>
        /// Open/close flags for the context menus, shared by both menus because both Closed events
        /// go to ctmnsRateList_Closed.
        /// </summary>
        private bool m_IsMenuShowed;
        private bool m_IsAutoClose;

        /// <summary>
        /// 相場状況画面が注文ウィンドウに渡すPip数を取得します。
        /// </summary>
        /// <param name="exeConditionValue">ExeConditionTypeEnumの値</param>
        /// <param name="symbolCode">通貨ペアコード</param>
        private string GetRateDiffByCurrency(int exeConditionValue, string symbolCode)
        {
            // An empty result means no default exists; callers run it through decimal.TryParse,
            // which turns empty into 0.
            string rateDiff = string.Empty;
            CURRENCYPAIR currencyPair = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(symbolCode);

            // A symbol the currency pair list doesn't know leaves the result empty.
            if (currencyPair != null)
            {
                // Limit and OCO take the pair's LimitMargin, StopLoss, IfDone and LoseProfit take
                // its StopLossMargin, and every other condition yields the empty string.
                switch (exeConditionValue)
                {
                    case (int)ExeConditionTypeEnum.Limit:
                    case (int)ExeConditionTypeEnum.OCO:
                        rateDiff = currencyPair.LimitMargin;
                        break;
                    case (int)ExeConditionTypeEnum.StopLoss:
                    case (int)ExeConditionTypeEnum.IfDone:
                    case (int)ExeConditionTypeEnum.LoseProfit:
                        rateDiff = currencyPair.StopLossMargin;
                        break;
                    default:
                        break;
                }
            }

            return rateDiff;
        }

        /// <summary>
        /// 書式設定設定
        /// </summary>
        private void InitNumericStyle()
        {
            // Example with m_decimalPlaces = 3: the rate pattern gets 7 for ReplaceToMaxInt and 3
            // for ReplaceToMaxDec, so the two counts always add to 10. Rate_TextChanged does
            // nothing while expRateString is null, so this must run before rate input is
            // validated.
            int limitStartIndex = (10 - m_decimalPlaces);
            expRateString = Common.DecimalExpression;
            expRateString = expRateString.Replace(Common.ReplaceToMaxInt, limitStartIndex.ToString());
            expRateString = expRateString.Replace(Common.ReplaceToMaxDec, m_decimalPlaces.ToString());

            // The pip pattern uses only the integer template with 9 for ReplaceToMaxInt, matching
            // the integer-only pip box configured below.
            limitStartIndex = 9;
            expRateDiff = Common.IntegerExpression;
            expRateDiff = expRateDiff.Replace(Common.ReplaceToMaxInt, limitStartIndex.ToString());

            // 指値/逆指値のレートの書式を設定
            nudSpecRate.DecimalPlaceFormat = m_decimalPlaces;

            // For 3 decimal places rateMaxVal is 1000, giving an Increment of 0.001 and a Maximum
            // of 999999999.9999999999 divided by 1000.
            decimal rateMaxVal = (decimal)Math.Pow(10, m_decimalPlaces);
            // レートの最大数の制限を設定（9桁目―小数第X位まで）
            nudSpecRate.Maximum = (decimal)999999999.9999999999 / rateMaxVal;
            // レートの最小数の制限を設定（0.小数第X位まで）
            nudSpecRate.Minimum = 0.0M;
            // アップ・ダウンボタン区間を設定
            nudSpecRate.Increment = decimal.One / rateMaxVal;
            // 小数の桁数を設定
            nudSpecRate.DecimalPlaces = m_decimalPlaces;

            // 指値/逆指値のPIP数の書式を設定
            // レートPip Pip数の最大数の制限を設定
            nudSpecRatePip.Maximum = 999999999;
            // レートPip Pip数の最小数の制限を設定
            nudSpecRatePip.Minimum = -999999999;
            // アップ・ダウンボタン区間を設定
            nudSpecRatePip.Increment = decimal.One;
            // 小数の桁数を設定
            nudSpecRatePip.DecimalPlaces = 0;
        }

        /// <summary>
        /// 値幅/レートのまま、執行条件を変更する
        /// </summary>
        /// <param name="exeConditionValue">執行条件</param>
        public void ChangeExeCondition(int exeConditionValue)
        {
            // Without a symbol there is no pair to take defaults from, so the condition is not
            // even stored.
            if (string.IsNullOrEmpty(m_symbolCode))
            {
                return;
            }
            // A condition of 0 or below before this call means no order type was active, so the
            // new one starts from defaults again.
            if (m_exeConditionValue <= 0)
            {
                isFirstRate = true;
            }
            m_exeConditionValue = exeConditionValue;
            // ↓↓ 2014.10.14 add ver3.1 仕様変更
            if (isFirstRate)
            {
                // 現在の指値/逆指値なので、注文設定から値幅/レートを計算する
                this.CalcalateRateByOrderSetting();
                // Defaults are applied once; later condition changes keep the user's value and
                // only re-derive the other box from it.
                this.isFirstRate = false;
                return;
            }
            // ↑↑ 2014.10.14 add ver3.1 仕様変更
            //注文設定を変更したら、rate,ratediffのどちらかを基準に計算し直す
            this.CalculateRateOrRatePip(this.m_bidOrAskRateValue, this.m_sellBuyType);
        }

        /// <summary>
        /// 通貨ペアを変換する
        /// </summary>
        /// <param name="decimalPlaces">小数点以下桁数</param>
        /// <param name="symbolCode">通貨ペアコード</param>
        /// <param name="bidOrAskRate">BIDレート</param>
        /// <param name="isRefreshRate">採用するレート(true：指値/逆指値のまま・false：値幅のまま</param>
        public void ChangeCurrecyPair(int decimalPlaces, string symbolCode, decimal bidOrAskRate, bool isRefreshRate)
        {
            try
            {
                // Stored before anything is recomputed so the conversions below use the new base
                // rate and decimal places; the side and condition keep their earlier values.
                m_bidOrAskRateValue = bidOrAskRate;
                m_symbolCode = symbolCode;
                m_decimalPlaces = decimalPlaces;

                ((TextBox)nudSpecRatePip.Controls[1]).TextChanged -= new EventHandler(this.RatePip_TextChanged);
                ((TextBox)nudSpecRate.Controls[1]).TextChanged -= new EventHandler(this.Rate_TextChanged);

                // InitNumericStyle changes Maximum, Increment and DecimalPlaces, which can rewrite
                // the box text; the handlers were detached just above so that rewrite is not taken
                // as user input.
                InitNumericStyle();
                // Without an execution condition there is nothing to convert, so only the handlers
                // are restored.
                if (m_exeConditionValue <= 0)
                {
                    ((TextBox)nudSpecRatePip.Controls[1]).TextChanged += new EventHandler(this.RatePip_TextChanged);
                    ((TextBox)nudSpecRate.Controls[1]).TextChanged += new EventHandler(this.Rate_TextChanged);
                    return;
                }

                // When isRefreshRate is false the boxes keep their current texts and only the
                // formatting rules change.
                if (isRefreshRate)
                {
                    decimal rateDiff = 0m;
                    // Example: a StopLoss order on a pair whose StopLossMargin is 20 puts 20 in
                    // the pip box and label, then converts that into a rate.
                    decimal.TryParse(this.GetRateDiffByCurrency(m_exeConditionValue, m_symbolCode), out rateDiff);

                    // 指値/逆指値のPip数を表示
                    lblDispRateDiff.Text = ((TextBox)nudSpecRatePip.Controls[1]).Text = rateDiff.ToString();

                    // 指値/逆指値のレートを表示
                    decimal limitRateValue = Common.CalculateRate(rateDiff, m_bidOrAskRateValue, m_sellBuyType, m_exeConditionValue, m_decimalPlaces);

                    // A derived rate outside the box range is clamped: below Minimum the value
                    // becomes Minimum with empty text, above Maximum both value and text become
                    // Maximum.
                    if (limitRateValue < nudSpecRate.Minimum)
                    {
                        nudSpecRate.Value = nudSpecRate.Minimum;
                        ((TextBox)nudSpecRate.Controls[1]).Text = lblDispRate.Text = string.Empty;
                    }
                    else if (limitRateValue > nudSpecRate.Maximum)
                    {
                        nudSpecRate.Value = nudSpecRate.Maximum;
                        ((TextBox)nudSpecRate.Controls[1]).Text = lblDispRate.Text = nudSpecRate.Maximum.ToString();
                    }
                    else
                    {
                        nudSpecRate.Value = limitRateValue;
                        ((TextBox)nudSpecRate.Controls[1]).Text = lblDispRate.Text = CommonUtility.FormatDecimalText(limitRateValue.ToString(), m_decimalPlaces);
                    }
                }

                ((TextBox)nudSpecRatePip.Controls[1]).TextChanged += new EventHandler(this.RatePip_TextChanged);
                ((TextBox)nudSpecRate.Controls[1]).TextChanged += new EventHandler(this.Rate_TextChanged);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// レートを表示する
        /// </summary>
        /// <param name="specRate">指値/逆指値のレート</param>
        public void UpdateRate(string specRate)
        {
            // Selecting the rate radio first makes the rate box the source for later
            // recalculations.
            rdSpecRate.Checked = true;
            ((TextBox)nudSpecRate.Controls[1]).TextChanged -= new EventHandler(Rate_TextChanged);
            ((TextBox)nudSpecRate.Controls[1]).Text = specRate;
            // Rate_TextChanged is detached here, so the pip box is not re-derived; only the
            // profit-loss listeners are told.
            this.CallRaiseEventUpdateExpectedProfitLoss();
            ((TextBox)nudSpecRate.Controls[1]).TextChanged += new EventHandler(Rate_TextChanged);

            // Once a rate has been supplied, ChangeExeCondition no longer applies defaults.
            if (this.isFirstRate)
            {
                this.isFirstRate = false;
            }
        }

        /// <summary>
        /// レートPipを表示する
        /// </summary>
        /// <param name="specRateDiff">指値/逆指値のPip数</param>
        public void UpdateRateDiff(string specRateDiff)
        {
            // Selecting the pip radio makes the pip box the source for later recalculations.
            rdSpecRatePip.Checked = true;
            ((TextBox)nudSpecRatePip.Controls[1]).TextChanged -= new EventHandler(this.RatePip_TextChanged);
            ((TextBox)nudSpecRatePip.Controls[1]).Text = specRateDiff;
            // With the rate radio unchecked, CalculateRateOrRatePip takes its pip-to-rate branch,
            // converting this text and raising the profit-loss event.
            this.CalculateRateOrRatePip(m_bidOrAskRateValue,m_sellBuyType );
            ((TextBox)nudSpecRatePip.Controls[1]).TextChanged += new EventHandler(this.RatePip_TextChanged);

            if (this.isFirstRate)
            {
                this.isFirstRate = false;
            }
        }

        /// <summary>
        /// 指値/逆指値を変更したらPip数を、Pip数を変更したら指値/逆指値を計算して吐き出す
        /// </summary>
        /// <param name="bidOrAskRateValue">BIDレート</param>
        /// <param name="sellBuyType">売買区分</param>
        public void CalculateRateOrRatePip(decimal bidOrAskRateValue, int sellBuyType)
        {
            // Stored first so later conversions and step buttons use the new base rate and side
            // even when this call returns early.
            m_bidOrAskRateValue = bidOrAskRateValue;
            m_sellBuyType = sellBuyType;

            try
            {
                // AtMarket, Oneset, SettlementAll and SecificSettlementAll carry no limit or stop
                // price, so nothing is converted.
                switch (this.m_exeConditionValue)
                {
                    case (int)ExeConditionTypeEnum.AtMarket:
                    case (int)ExeConditionTypeEnum.Oneset:
                    case (int)ExeConditionTypeEnum.SettlementAll:
                    case (int)ExeConditionTypeEnum.SecificSettlementAll:
                        return;
                }

                // 指値/逆指値
                if (!rdSpecRate.Checked)
                {
                    ((TextBox)nudSpecRate.Controls[1]).TextChanged -= new EventHandler(Rate_TextChanged);

                    // Rate Pip数
                    decimal rateDiff = 0;
                    // Pip text that fails to parse, such as empty or a lone minus sign, converts
                    // as 0.
                    decimal.TryParse(((TextBox)nudSpecRatePip.Controls[1]).Text, out rateDiff);
                    decimal specRate = Common.CalculateRate(rateDiff, m_bidOrAskRateValue, m_sellBuyType, m_exeConditionValue, m_decimalPlaces);

                    // A negative rate is shown as an empty box with Value 0 rather than as a
                    // number.
                    if (specRate < decimal.Zero)
                    {
                        nudSpecRate.Value = decimal.Zero;
                        ((TextBox)nudSpecRate.Controls[1]).Text = string.Empty;
                        lblDispRate.Text = string.Empty;
                    }
                    else
                    {
                        ((TextBox)nudSpecRate.Controls[1]).Text = CommonUtility.FormatDecimalText(specRate.ToString(), m_decimalPlaces);
                        lblDispRate.Text = CommonUtility.FormatDecimalText(specRate.ToString(), m_decimalPlaces);
                    }

                    // Only this branch notifies listeners; the rate-to-pip branch below changes
                    // only the pip texts and raises nothing.
                    this.CallRaiseEventUpdateExpectedProfitLoss();
                    ((TextBox)nudSpecRate.Controls[1]).TextChanged += new EventHandler(Rate_TextChanged);
                }
                // レートPip数
                else
                {
                    ((TextBox)nudSpecRatePip.Controls[1]).TextChanged -= new EventHandler(RatePip_TextChanged);

                    decimal specRate = 0;
                    // Empty or unparsable rate text converts as 0.
                    decimal.TryParse(((TextBox)nudSpecRate.Controls[1]).Text, out specRate);
                    decimal rateDiff = Common.CalculateRatePiP(specRate, m_bidOrAskRateValue, m_sellBuyType, m_exeConditionValue, m_decimalPlaces);

                    // パース
                    ((TextBox)nudSpecRatePip.Controls[1]).Text = rateDiff.ToString("G29");

                    // G29 drops trailing zeros, so 12.50 is shown as 12.5.
                    lblDispRateDiff.Text = rateDiff.ToString("G29");

                    ((TextBox)nudSpecRatePip.Controls[1]).TextChanged += new EventHandler(RatePip_TextChanged);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 目標値は値幅、損切値はRateを表示する
        /// </summary>
        public void CalcalateRateByOrderSetting()
        {
            // With the rate radio checked, the pip distance comes from the pair's default margin;
            // otherwise the last pip text kept in lblDispRateDiff is reused. Only AtMarket and
            // SettlementAll are skipped below.
            decimal rateDiff = 0m;
            if (rdSpecRate.Checked)
            {
                decimal.TryParse(this.GetRateDiffByCurrency(m_exeConditionValue, m_symbolCode), out rateDiff);
            }
            else
            {
                decimal.TryParse(lblDispRateDiff.Text, out rateDiff);
            }

            // Pip数を指値/逆指値のレートに変換する
            if (m_exeConditionValue != (int)ExeConditionTypeEnum.AtMarket
                && m_exeConditionValue != (int)ExeConditionTypeEnum.SettlementAll)
            {
                ((TextBox)nudSpecRate.Controls[1]).TextChanged -= new EventHandler(Rate_TextChanged);
                ((TextBox)nudSpecRatePip.Controls[1]).TextChanged -= new EventHandler(RatePip_TextChanged);


                // 指値/逆指値のPip数を表示
                lblDispRateDiff.Text = rateDiff.ToString("F");
                ((TextBox)nudSpecRatePip.Controls[1]).Text = rateDiff.ToString("F");

                // 指値/逆指値のレートを表示
                decimal limitRateValue = Common.CalculateRate(rateDiff, m_bidOrAskRateValue, m_sellBuyType, m_exeConditionValue, m_decimalPlaces);

                // The pip texts above use the F format, so 10 shows as 10.00 under a culture with
                // two decimal digits; the derived rate is then clamped to the box range the same
                // way as in ChangeCurrecyPair.
                if (limitRateValue < nudSpecRate.Minimum)
                {
                    lblDispRate.Text = string.Empty;
                    nudSpecRate.Value = nudSpecRate.Minimum;
                    ((TextBox)nudSpecRate.Controls[1]).Text = string.Empty;
                }
                else if (limitRateValue > nudSpecRate.Maximum)
                {
                    lblDispRate.Text = nudSpecRate.Maximum.ToString();
                    nudSpecRate.Value = nudSpecRate.Maximum;
                    ((TextBox)nudSpecRate.Controls[1]).Text = nudSpecRate.Maximum.ToString();
                }
                else
                {
                    lblDispRate.Text = CommonUtility.FormatDecimalText(limitRateValue.ToString(), m_decimalPlaces);
                    nudSpecRate.Value = limitRateValue;
                    ((TextBox)nudSpecRate.Controls[1]).Text = CommonUtility.FormatDecimalText(limitRateValue.ToString(), m_decimalPlaces);
                }

                // Listeners are told while both handlers are still detached, after both boxes and
                // labels hold their final texts.
                this.CallRaiseEventUpdateExpectedProfitLoss();
                ((TextBox)nudSpecRate.Controls[1]).TextChanged += new EventHandler(Rate_TextChanged);
                ((TextBox)nudSpecRatePip.Controls[1]).TextChanged += new EventHandler(RatePip_TextChanged);
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="specRateValue">指定レート</param>
        /// <param name="bidOrAskRate">BIDorASK</param>
        /// <param name="decimalPlaces">小数点以下桁数</param>
        /// <param name="isSpecRateChecked">指定レートが選択されているかどうか</param>
        /// <param name="sellBuyType">selltype</param>
        /// <param name="symbolCode">通貨ペアコード</param>
        /// <param name="executionCondition">執行条件</param>
        public void Initialization(string specRateValue, decimal bidOrAskRate, int decimalPlaces, bool isSpecRateChecked, int sellBuyType, string symbolCode, int executionCondition)
        {
            // Sets every conversion input in one call; unlike ChangeCurrecyPair it writes the
            // boxes without detaching their TextChanged handlers.
            m_symbolCode = symbolCode;
            m_sellBuyType = sellBuyType;
            m_decimalPlaces = decimalPlaces;
            m_bidOrAskRateValue = bidOrAskRate;
            m_exeConditionValue = executionCondition;
            InitNumericStyle();
            // isSpecRateChecked picks which box receives specRateValue; the other box and its
            // label are left as they are.
            if (isSpecRateChecked)
            {
                rdSpecRate.Checked = true;
                // The label of the selected field is hidden, which is the same pairing
                // rdSpecRate_CheckedChanged applies.
                lblDispRate.Visible = false;
                if (!string.IsNullOrEmpty(specRateValue))
                {
                    // specRateValue must be text decimal.Parse accepts under the current culture;
                    // a supplied value clears isFirstRate so ChangeExeCondition keeps it.
                    nudSpecRate.Value = decimal.Parse(specRateValue);
                    lblDispRate.Text = CommonUtility.FormatDecimalText(specRateValue, decimalPlaces);
                    this.isFirstRate = false;
                }
                else
                {
                    ((TextBox)nudSpecRate.Controls[1]).Text = string.Empty;
                }
            }
            else
            {
                rdSpecRatePip.Checked = true;
                lblDispRateDiff.Visible = false;
                if (!string.IsNullOrEmpty(specRateValue))
                {
                    // Same rule for the pip box: the value must parse, and supplying one stops
                    // defaults from being applied.
                    nudSpecRatePip.Value = decimal.Parse(specRateValue);
                    lblDispRateDiff.Text = specRateValue;
                    this.isFirstRate = false;
                }
                else
                {
                    ((TextBox)nudSpecRatePip.Controls[1]).Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 言語を設定する
        /// </summary>
        /// <param name="info">カルチャー情報</param>
        public override void ApplyLanguage(CultureInfo info)
        {
            // カルチャ情報書き換え
            // 父クラスに準備が整ってから処理を行う
            base.ApplyLanguage(info);

            // 共通関数で使用するので、言語設定を保持しておく
            _culInfo = info;

            // 画面に合わせた言語設定を行う
            ResourceManager resMaster = new ResourceManager(typeof(Penguin.Languages.Order));
            // The first step button in each row gets a localized caption, and the click handlers
            // parse captions as steps: if that caption is not an integer, the rate button jumps to
            // the current rate and the pip button resets to 0.
            rdSpecRate.Text = resMaster.GetString(ResourceConstHelper.Instance.btnSpecRate, info);
            rdSpecRatePip.Text = resMaster.GetString(ResourceConstHelper.Instance.btnSpecRatePip, info);
            btnRateDiffValue_1.Text = resMaster.GetString(ResourceConstHelper.Instance.btnProfit, info);
            btnRateValue_1.Text = resMaster.GetString(ResourceConstHelper.Instance.btnStop, info);
        }

        /// <summary>
        /// ProfitLossControlより期待損益計算イベントを呼び出す
        /// </summary>
        private void CallRaiseEventUpdateExpectedProfitLoss()
        {
            // The null check skips raising when nobody has subscribed; the sender from this helper
            // is always null.
            if (this.RaiseEventUpdateExpectedProfitLoss != null)
            {
                this.RaiseEventUpdateExpectedProfitLoss(null, new EventArgs());
            }
        }

        /// <summary>
        /// 読み込み完了後に入力欄とラジオボタンのイベントを登録します。
        /// </summary>
        public void AddEventOnLoaded()
        {
            ((TextBox)nudSpecRate.Controls[1]).TextChanged -= Rate_TextChanged;
            ((TextBox)nudSpecRatePip.Controls[1]).TextChanged -= RatePip_TextChanged;
            ((TextBox)nudSpecRate.Controls[1]).TextChanged += Rate_TextChanged;
            ((TextBox)nudSpecRatePip.Controls[1]).TextChanged += RatePip_TextChanged;
            // rdSpecRatePip_CheckedChanged is attached only here, so the pip radio's TabStop
            // handling starts after load; the removals before the additions just above leave each
            // text box with a single handler.
            rdSpecRatePip.CheckedChanged += new EventHandler(this.rdSpecRatePip_CheckedChanged);
        }

        /// <summary>
        /// 現在のレート値、PIP値を格納したオブジェクトを返す
        /// </summary>
        public RateAndRateDiffInfo GetInfo()
        {
            // Returns the raw box texts, not parsed values, so empty or lone minus sign text is
            // passed through unchanged.
            return new RateAndRateDiffInfo { CheckSpecRateValue = rdSpecRate.Checked, CheckSpecRateDiffValue = rdSpecRatePip.Checked, SpecRate = ((TextBox)nudSpecRate.Controls[1]).Text, SpecRateDiff = ((TextBox)nudSpecRatePip.Controls[1]).Text };
        }


        public RateAndRateDiff()
        {
            // Builds the child controls only; the text handlers stay detached until
            // AddEventOnLoaded.
            InitializeComponent();
        }
        //レートにする

        private void btnRateValue_Click(object sender, EventArgs e)
        {
            Int32 moveValue = 0;
            // The button caption is the step in smallest rate units; a caption parsing to 5 with 3
            // decimal places adds 5 × 0.001 = 0.005, capped at Maximum.
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref moveValue))
            {
                decimal basePipValue = (decimal)Math.Pow(10, -(this.nudSpecRate.DecimalPlaceFormat));
                if (this.nudSpecRate.Maximum < this.nudSpecRate.Value + ((decimal)moveValue * basePipValue))
                {
                    this.nudSpecRate.Value = this.nudSpecRate.Maximum;
                }
                else
                {
                    this.nudSpecRate.Value = this.nudSpecRate.Value + ((decimal)moveValue * basePipValue);
                }
            }
            else
            {
                // A caption that isn't an integer sets the rate to the current base rate.
                this.SetRecentRate();
            }
        }

        private void btnRateDiffValue_Click(object sender, EventArgs e)
        {
            Int32 moveValue = 0;
            // Steps the pip box by the parsed caption in whole pips, capped at the pip Maximum; a
            // non-integer caption sets it to 0.
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref moveValue))
            {
                if (this.nudSpecRatePip.Maximum < this.nudSpecRatePip.Value + (decimal)moveValue)
                {
                    this.nudSpecRatePip.Value = this.nudSpecRatePip.Maximum;
                }
                else
                {
                    this.nudSpecRatePip.Value = this.nudSpecRatePip.Value + (decimal)moveValue;
                }
            }
            else
            {
                this.nudSpecRatePip.Value = decimal.Zero;
            }
        }

        /// <summary>
        /// 値幅のまま、指値/逆指値を現在のレート値とするメソッド
        /// </summary>
        private void SetRecentRate()
        {
            // 指値/逆指値のレートを表示
            this.nudSpecRate.Value = this.m_bidOrAskRateValue;
            // Label and box get the plain ToString form of the base rate, not the
            // FormatDecimalText form used elsewhere.
            this.lblDispRate.Text = ((TextBox)this.nudSpecRate.Controls[1]).Text = this.m_bidOrAskRateValue.ToString();
        }

        /// <summary>
        /// Clicking the read-only pip label selects the pip radio, and rdSpecRate_CheckedChanged
        /// then makes the pip box editable.
        /// </summary>
        private void lblSpecRatePip_Click(object sender, EventArgs e)
        {
            rdSpecRatePip.Checked = true;
        }

        private void nudSpecRate_KeyDown(object sender, KeyEventArgs e)
        {
            // Recorded before the key changes the text so Rate_TextChanged can restore the caret
            // if the result is rejected.
            this.startIndex = ((TextBox)nudSpecRate.Controls[1]).SelectionStart;
        }

        private void nudSpecRatePip_KeyDown(object sender, KeyEventArgs e)
        {
            this.startIndex = ((TextBox)nudSpecRatePip.Controls[1]).SelectionStart;
        }

        /// <summary>
        /// Clicking the read-only rate label selects the rate radio and so makes the rate box
        /// editable.
        /// </summary>
        private void lblSpecRate_Click(object sender, EventArgs e)
        {
            rdSpecRate.Checked = true;
        }

        /// <summary>
        /// InitializeComponent wires the Closed events of both menus to this handler.
        /// </summary>
        private void ctmnsRateList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        private void btnValueExtend_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                // The sender's Name decides which menu opens; it appears 15 pixels right of the
                // click point read from the event args cast to MouseEventArgs.
                if (((PCCircleButton)sender).Name == btnRateValue_Extend.Name)
                {
                    //※基準となるレートの選択
                    ctmnsRateList.Show(btnRateValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                }
                else if (((PCCircleButton)sender).Name == btnRateDiffValue_Extend.Name)
                {
                    //pip数の選択
                    ctmnsRateDiffList.Show(btnRateDiffValue_Extend,((MouseEventArgs)e).X + 15,((MouseEventArgs)e).Y);
                }
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        private void ctmnsRateList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Int32 moveValue = 0;
            // Same step rule as btnRateValue_Click, read from the menu item's text; the menu is
            // closed only after a numeric item.
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref moveValue))
            {
                decimal basePipValue = (decimal)Math.Pow(10, -(this.nudSpecRate.DecimalPlaceFormat));
                if (this.nudSpecRate.Maximum < this.nudSpecRate.Value + ((decimal)moveValue * basePipValue))
                {
                    this.nudSpecRate.Value = this.nudSpecRate.Maximum;
                }
                else
                {
                    this.nudSpecRate.Value = this.nudSpecRate.Value + ((decimal)moveValue * basePipValue);
                }
                ctmnsRateList.Close();
                ctmnsRateList.Visible = false;
            }
            else
            {
                this.SetRecentRate();
            }
        }

        private void ctmnsRateDiffList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Int32 moveValue = 0;

            // Same step rule as btnRateDiffValue_Click, read from the menu item's text; a
            // non-numeric item sets 0 pips.
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref moveValue))
            {
                if (this.nudSpecRatePip.Maximum < this.nudSpecRatePip.Value + (decimal)moveValue)
                {
                    this.nudSpecRatePip.Value = this.nudSpecRatePip.Maximum;
                }
                else
                {
                    this.nudSpecRatePip.Value = this.nudSpecRatePip.Value + (decimal)moveValue;
                }
                ctmnsRateDiffList.Close();
                ctmnsRateDiffList.Visible = false;
            }
            else
            {
                this.nudSpecRatePip.Value = decimal.Zero;
            }
        }

        /// <summary>
        /// レート指定を変更した際に入力ボタンとラベルの活性・非活性を変更する
        /// </summary>
        private void rdSpecRate_CheckedChanged(object sender, EventArgs e)
        {
            // The selected field's box and step buttons become visible and enabled and its label
            // hides; the other field shows only its label as a read-only mirror.
            if (rdSpecRate.Checked)
            {
                this.lblDispRate.Visible = false;;
                this.lblDispRateDiff.Visible = true;
                // Chained assignment: every property in the chain receives the same value.
                btnRateValue_Extend.Enabled = nudSpecRate.Visible = btnRateValue_3.Enabled = btnRateValue_2.Enabled = btnRateValue_1.Enabled = true;
                btnRateDiffValue_Extend.Enabled = nudSpecRatePip.Visible = btnRateDiffValue_3.Enabled = btnRateDiffValue_2.Enabled = btnRateDiffValue_1.Enabled = false;
                nudSpecRate.Focus();
            }
            else
            {
                this.lblDispRate.Visible = true;
                this.lblDispRateDiff.Visible = false;
                btnRateValue_Extend.Enabled = nudSpecRate.Visible = btnRateValue_3.Enabled = btnRateValue_2.Enabled = btnRateValue_1.Enabled = false;
                btnRateDiffValue_Extend.Enabled = nudSpecRatePip.Visible = btnRateDiffValue_3.Enabled = btnRateDiffValue_2.Enabled = btnRateDiffValue_1.Enabled = true;
                nudSpecRatePip.Focus();
            }

            // Keeps the pip radio reachable by Tab after the check changes.
            rdSpecRatePip.TabStop = true;
        }

        public void InitInputSetting()
        {
            // Passes _culInfo, which only ApplyLanguage sets, so ApplyLanguage has to run first
            // for a culture to be passed.
            CommonUtility.SetupRateButtons(btnRateValue_1, btnRateValue_2, btnRateValue_3, btnRateValue_Extend, ctmnsRateList, this._culInfo);
            CommonUtility.SetupTrailButtons(btnRateDiffValue_1, btnRateDiffValue_2, btnRateDiffValue_3, btnRateDiffValue_Extend, ctmnsRateDiffList, this._culInfo);
        }

        /// <summary>
        /// テキストボックスの値が変更した時に発生するイベント。
        /// </summary>
        private void Rate_TextChanged(object sender, EventArgs e)
        {
            // Skips text equal to the mirror label, the last accepted text, and does nothing until
            // InitNumericStyle has built the rate pattern.
            if (((TextBox)nudSpecRate.Controls[1]).Text != lblDispRate.Text && this.expRateString != null)
            {
                ((TextBox)nudSpecRate.Controls[1]).TextChanged -= new EventHandler(this.Rate_TextChanged);

                var inputString = ((TextBox)sender).Text;
                Regex regex = new Regex(expRateString);

                // Rejected input reverts to the label text and puts the caret back where it was
                // before the key press.
                if (!regex.IsMatch(inputString))
                {
                    ((TextBox)nudSpecRate.Controls[1]).Text = lblDispRate.Text;
                    ((TextBox)nudSpecRate.Controls[1]).SelectionStart = this.startIndex;
                    ((TextBox)nudSpecRate.Controls[1]).TextChanged += new EventHandler(this.Rate_TextChanged);
                    return;
                }

                lblDispRate.Text = ((TextBox)nudSpecRate.Controls[1]).Text;

                // Clearing the box zeroes the pip value; the empty text then converts below as
                // rate 0.
                if (((TextBox)nudSpecRate.Controls[1]).Text == string.Empty)
                {
                    nudSpecRatePip.Value = decimal.Zero;
                    ((TextBox)nudSpecRate.Controls[1]).Text = string.Empty;
                }

                decimal inputTextBoxValue = 0;
                decimal.TryParse(inputString, out inputTextBoxValue);

                int exeConditionValue = this.m_exeConditionValue;

                // 変換Pip数
                decimal rateDiff = Common.CalculateRatePiP(inputTextBoxValue, m_bidOrAskRateValue, m_sellBuyType, exeConditionValue, m_decimalPlaces);
                // N adds group separators and the culture's decimal digits, so 1234.5 becomes
                // 1,234.50 under en-US. Writing the pip box here does not recurse, because
                // RatePip_TextChanged acts only while the pip radio is checked.
                lblDispRateDiff.Text = rateDiff.ToString("N");
                ((TextBox)nudSpecRatePip.Controls[1]).Text = rateDiff.ToString("N");

                // The label is rewritten in FormatDecimalText form, which the next comparison at
                // the top of this handler uses.
                lblDispRate.Text = CommonUtility.FormatDecimalText(inputTextBoxValue.ToString(), m_decimalPlaces);

                if(this.RaiseEventUpdateExpectedProfitLoss != null )
                {
                    // Unlike the other notifications, this one passes the parsed rate as the
                    // sender.
                    this.RaiseEventUpdateExpectedProfitLoss(inputTextBoxValue, new EventArgs());
                }

                ((TextBox)nudSpecRate.Controls[1]).TextChanged += new EventHandler(this.Rate_TextChanged);
            }
        }

        /// <summary>
        /// テキストボックスの値が変更した時に発生するイベント。
        /// </summary>
        private void RatePip_TextChanged(object sender, EventArgs e)
        {
            // Nothing can be converted before decimal places and an execution condition have been
            // supplied.
            if (m_decimalPlaces == -1 || m_exeConditionValue == -1)
            {
                return;
            }

            // Acts only while the pip field is the selected source and its text differs from the
            // mirror label holding the last accepted text.
            if (rdSpecRatePip.Checked && ((TextBox)nudSpecRatePip.Controls[1]).Text != lblDispRateDiff.Text)
            {
                ((TextBox)nudSpecRatePip.Controls[1]).TextChanged -= new EventHandler(RatePip_TextChanged);

                var inputString = ((TextBox)sender).Text;
                Regex regex = new Regex(expRateDiff);

                // Rejected input reverts to the label text and restores the caret saved on
                // KeyDown.
                if (!regex.IsMatch(inputString))
                {
                    ((TextBox)nudSpecRatePip.Controls[1]).Text = lblDispRateDiff.Text;
                    ((TextBox)nudSpecRatePip.Controls[1]).SelectionStart = this.startIndex;
                    ((TextBox)nudSpecRatePip.Controls[1]).TextChanged += new EventHandler(RatePip_TextChanged);
                    return;
                }

                ((TextBox)nudSpecRate.Controls[1]).TextChanged -= new EventHandler(Rate_TextChanged);

                if (((TextBox)nudSpecRatePip.Controls[1]).Text == string.Empty)
                {
                    nudSpecRatePip.Value = decimal.Zero;
                    ((TextBox)nudSpecRatePip.Controls[1]).Text = string.Empty;
                    // The label gets a lone dot, which decimal.TryParse rejects, so an empty box
                    // converts as 0 pips.
                    lblDispRateDiff.Text = ".";
                }
                else if (((TextBox)nudSpecRatePip.Controls[1]).Text == "-")
                {
                    // A lone minus sign is kept with the caret after it, so a negative count can
                    // be typed; it also converts as 0.
                    nudSpecRatePip.Value = decimal.Zero;
                    ((TextBox)nudSpecRatePip.Controls[1]).Text = "-";
                    ((TextBox)nudSpecRatePip.Controls[1]).SelectionStart = 1;
                    lblDispRateDiff.Text = ((TextBox)nudSpecRatePip.Controls[1]).Text;
                }
                else
                {
                    lblDispRateDiff.Text = ((TextBox)nudSpecRatePip.Controls[1]).Text;
                }

                decimal rateDiff = 0;
                // Parsed text is normalised back into the label, so 007 becomes 7.
                if (decimal.TryParse(lblDispRateDiff.Text, out rateDiff))
                {
                    lblDispRateDiff.Text = rateDiff.ToString();
                }

                int exeConditionValue = this.m_exeConditionValue;

                // 変換指値・逆指値
                decimal specRate = Common.CalculateRate(rateDiff, m_bidOrAskRateValue, m_sellBuyType, exeConditionValue, m_decimalPlaces);

                // A negative derived rate is shown as an empty box with Value 0.
                if (specRate < decimal.Zero)
                {
                    nudSpecRate.Value = decimal.Zero;
                    lblDispRate.Text = string.Empty;
                    ((TextBox)nudSpecRate.Controls[1]).Text = string.Empty;
                }
                else
                {
                    lblDispRate.Text = CommonUtility.FormatDecimalText(specRate.ToString(), m_decimalPlaces);
                    ((TextBox)nudSpecRate.Controls[1]).Text = CommonUtility.FormatDecimalText(specRate.ToString(), m_decimalPlaces);
                }

                // Listeners are told before the handlers are reattached, once both boxes hold
                // their final texts.
                this.CallRaiseEventUpdateExpectedProfitLoss();
                ((TextBox)nudSpecRate.Controls[1]).TextChanged += new EventHandler(Rate_TextChanged);
                ((TextBox)nudSpecRatePip.Controls[1]).TextChanged += new EventHandler(RatePip_TextChanged);
            }
        }

        private void rdSpecRatePip_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the rate radio reachable by Tab after the pip radio changes.
            rdSpecRate.TabStop = true;
        }

        private void RateAndRateDiff_Load(object sender, EventArgs e)
        {
            // isLoadComplete makes this styling run only once, even if Load is raised again.
            if (!this.isLoadComplete)
            {
                this.isLoadComplete = true;
                lblDispRate.Text = "";
                lblDispRateDiff.Text = "";
                // Starts with the rate field as the source; rdSpecRate_CheckedChanged then sets
                // which box and buttons are shown.
                rdSpecRate.Checked = true;
                rdSpecRate.ForeColor = rdSpecRatePip.ForeColor = lblDispRate.ForeColor = lblDispRateDiff.ForeColor = Config.GetSettingsInfo().FontColor;
                nudSpecRate.Font = nudSpecRatePip.Font = lblDispRateDiff.Font = lblDispRate.Font = rdSpecRatePip.Font = rdSpecRate.Font = Config.GetSettingsInfo().BoldFont;
                // Fixed 70-pixel labels replace auto-size so the mirror texts don't resize the
                // layout.
                lblDispRate.AutoSize = false;
                lblDispRateDiff.AutoSize = false;
                lblDispRate.Width = 70;
                lblDispRateDiff.Width = 70;
                btnRateValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
                btnRateValue_Extend.ImageDisabled = Resources.lot_tri;
                btnRateDiffValue_Extend.Image = Resources.lot_tri;
                btnRateDiffValue_Extend.ImageDisabled = Resources.lot_tri;
            }
        }
        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            // Wired to ratesInputPanel.Paint, so the border is drawn around the radio panel.
            FormHelper.DrawControlBorder(sender, e);
        }


        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;
        private Penguin.Controls.CustomControl.CustomPanel panelLimt_StopLoss;
        private Penguin.Controls.CustomControl.CustomPanel ratesInputPanel;
        /// <summary>
        /// Both boxes are read and written through their inner text box at Controls[1], which this
        /// class casts to TextBox throughout.
        /// </summary>
        private Penguin.Controls.Components.PCNumericUpDown nudSpecRate;
        private Penguin.Controls.Components.PCNumericUpDown nudSpecRatePip;
        private Penguin.Controls.Components.PCButton btnRateDiffValue_1;
        private System.Windows.Forms.Label lblDispRate;
        private Penguin.Controls.Components.PCButton btnRateDiffValue_3;
        private System.Windows.Forms.Label lblDispRateDiff;
        private Penguin.Controls.Components.PCButton btnRateValue_1;
        private Penguin.Controls.Components.PCButton btnRateDiffValue_2;
        private Penguin.Controls.Components.PCButton btnRateValue_3;
        private CustomRadiobutton rdSpecRate;
        private CustomRadiobutton rdSpecRatePip;
        private Penguin.Controls.Components.PCButton btnRateValue_2;
        private Penguin.Controls.Components.PCCircleButton btnRateValue_Extend;
        private Penguin.Controls.Components.PCCircleButton btnRateDiffValue_Extend;
        /// <summary>
        /// Step menus opened by the two extend buttons; their items follow the same parse-or-reset
        /// rule as the step buttons.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctmnsRateList;
        private System.Windows.Forms.ContextMenuStrip ctmnsRateDiffList;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容は
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLimt_StopLoss = new Penguin.Controls.CustomControl.CustomPanel();
            this.nudSpecRate = new Penguin.Controls.Components.PCNumericUpDown();
            this.nudSpecRatePip = new Penguin.Controls.Components.PCNumericUpDown();
            this.btnRateDiffValue_1 = new Penguin.Controls.Components.PCButton();
            this.lblDispRate = new System.Windows.Forms.Label();
            this.btnRateDiffValue_3 = new Penguin.Controls.Components.PCButton();
            this.lblDispRateDiff = new System.Windows.Forms.Label();
            this.btnRateValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnRateDiffValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnRateValue_3 = new Penguin.Controls.Components.PCButton();
            this.ratesInputPanel = new Penguin.Controls.CustomControl.CustomPanel();
            this.rdSpecRate = new CustomRadiobutton();
            this.rdSpecRatePip = new CustomRadiobutton();
            this.btnRateValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnRateValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.btnRateDiffValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.ctmnsRateList = new System.Windows.Forms.ContextMenuStrip();
            this.ctmnsRateDiffList = new System.Windows.Forms.ContextMenuStrip();
            this.panelLimt_StopLoss.SuspendLayout();
            this.ratesInputPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsRateList
            // 
            this.ctmnsRateList.Name = "ctmnsRateList";
            this.ctmnsRateList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsRateList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsRateList_ItemClicked);
            this.ctmnsRateList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsRateList_Closed);
            // 
            // ctmnsRateDiffList
            // 
            this.ctmnsRateDiffList.Name = "ctmnsRateList";
            this.ctmnsRateDiffList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsRateDiffList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsRateDiffList_ItemClicked);
            this.ctmnsRateDiffList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsRateList_Closed);
            // 
            // panelLimt_StopLoss
            // 
            this.panelLimt_StopLoss.Controls.Add(this.nudSpecRate);
            this.panelLimt_StopLoss.Controls.Add(this.nudSpecRatePip);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateDiffValue_1);
            this.panelLimt_StopLoss.Controls.Add(this.lblDispRate);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateDiffValue_3);
            this.panelLimt_StopLoss.Controls.Add(this.lblDispRateDiff);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateValue_1);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateDiffValue_2);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateValue_3);
            this.panelLimt_StopLoss.Controls.Add(this.ratesInputPanel);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateValue_2);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateValue_Extend);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateDiffValue_Extend);
            this.panelLimt_StopLoss.Location = new System.Drawing.Point(0, 0);
            this.panelLimt_StopLoss.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimt_StopLoss.Name = "panelLimt_StopLoss";
            this.panelLimt_StopLoss.Size = new System.Drawing.Size(300, 50);
            this.panelLimt_StopLoss.TabIndex = 5;
            // 
            // nudSpecRate
            // 
            this.nudSpecRate.DecimalPlaceFormat = 0;
            this.nudSpecRate.DecimalPlaces = 3;
            this.nudSpecRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudSpecRate.Location = new System.Drawing.Point(77, 4);
            this.nudSpecRate.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudSpecRate.Name = "nudSpecRate";
            this.nudSpecRate.Size = new System.Drawing.Size(60, 19);
            this.nudSpecRate.TabIndex = 1;
            this.nudSpecRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSpecRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSpecRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudSpecRate_KeyDown);
            // 
            // nudSpecRatePip
            // 
            this.nudSpecRatePip.DecimalPlaceFormat = 0;
            this.nudSpecRatePip.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudSpecRatePip.Location = new System.Drawing.Point(77, 26);
            this.nudSpecRatePip.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudSpecRatePip.Name = "nudSpecRatePip";
            this.nudSpecRatePip.Size = new System.Drawing.Size(60, 19);
            this.nudSpecRatePip.TabIndex = 3;
            this.nudSpecRatePip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSpecRatePip.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSpecRatePip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudSpecRatePip_KeyDown);
            // 
            // btnRateDiffValue_1
            // 
            this.btnRateDiffValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnRateDiffValue_1.Location = new System.Drawing.Point(146, 26);
            this.btnRateDiffValue_1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRateDiffValue_1.Name = "btnRateDiffValue_1";
            this.btnRateDiffValue_1.ReadOnly = false;
            this.btnRateDiffValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnRateDiffValue_1.TabIndex = 35;
            this.btnRateDiffValue_1.Text = "＋1";
            this.btnRateDiffValue_1.UseVisualStyleBackColor = true;
            this.btnRateDiffValue_1.Click += new System.EventHandler(this.btnRateDiffValue_Click);
            // 
            // lblDispRate
            // 
            this.lblDispRate.AutoSize = true;
            this.lblDispRate.Location = new System.Drawing.Point(75, 6);
            this.lblDispRate.Name = "lblDispRate";
            this.lblDispRate.Size = new System.Drawing.Size(66, 12);
            this.lblDispRate.TabIndex = 33;
            this.lblDispRate.Text = "Profit_Rate";
            this.lblDispRate.Click += new System.EventHandler(this.lblSpecRate_Click);
            // 
            // btnRateDiffValue_3
            // 
            this.btnRateDiffValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnRateDiffValue_3.Location = new System.Drawing.Point(234, 26);
            this.btnRateDiffValue_3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRateDiffValue_3.Name = "btnRateDiffValue_3";
            this.btnRateDiffValue_3.ReadOnly = false;
            this.btnRateDiffValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnRateDiffValue_3.TabIndex = 37;
            this.btnRateDiffValue_3.Text = "＋5";
            this.btnRateDiffValue_3.UseVisualStyleBackColor = true;
            this.btnRateDiffValue_3.Click += new System.EventHandler(this.btnRateDiffValue_Click);
            // 
            // btnRateDiffValue_Extend
            // 
            this.btnRateDiffValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnRateDiffValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRateDiffValue_Extend.Location = new System.Drawing.Point(281, 29);
            this.btnRateDiffValue_Extend.Name = "btnRateDiffValue_Extend";
            this.btnRateDiffValue_Extend.ReadOnly = false;
            this.btnRateDiffValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnRateDiffValue_Extend.TabIndex = 112;
            this.btnRateDiffValue_Extend.TabStop = false;
            this.btnRateDiffValue_Extend.Text = null;
            this.btnRateDiffValue_Extend.UseVisualStyleBackColor = false;
            this.btnRateDiffValue_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            // lblDispRateDiff
            // 
            this.lblDispRateDiff.AutoSize = true;
            this.lblDispRateDiff.Location = new System.Drawing.Point(75, 28);
            this.lblDispRateDiff.Name = "lblDispRateDiff";
            this.lblDispRateDiff.Size = new System.Drawing.Size(90, 12);
            this.lblDispRateDiff.TabIndex = 34;
            this.lblDispRateDiff.Text = "Profit_RateMargin";
            this.lblDispRateDiff.Click += new System.EventHandler(this.lblSpecRatePip_Click);
            // 
            // btnRateValue_1
            // 
            this.btnRateValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_1.Location = new System.Drawing.Point(146, 4);
            this.btnRateValue_1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRateValue_1.Name = "btnRateValue_1";
            this.btnRateValue_1.ReadOnly = false;
            this.btnRateValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnRateValue_1.TabIndex = 38;
            this.btnRateValue_1.Text = "＋1";
            this.btnRateValue_1.UseVisualStyleBackColor = true;
            this.btnRateValue_1.Click += new System.EventHandler(this.btnRateValue_Click);
            // 
            // btnRateDiffValue_2
            // 
            this.btnRateDiffValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnRateDiffValue_2.Location = new System.Drawing.Point(190, 26);
            this.btnRateDiffValue_2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRateDiffValue_2.Name = "btnRateDiffValue_2";
            this.btnRateDiffValue_2.ReadOnly = false;
            this.btnRateDiffValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnRateDiffValue_2.TabIndex = 36;
            this.btnRateDiffValue_2.Text = "＋2";
            this.btnRateDiffValue_2.UseVisualStyleBackColor = true;
            this.btnRateDiffValue_2.Click += new System.EventHandler(this.btnRateDiffValue_Click);
            // 
            // btnRateValue_3
            // 
            this.btnRateValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_3.Location = new System.Drawing.Point(234, 4);
            this.btnRateValue_3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRateValue_3.Name = "btnRateValue_3";
            this.btnRateValue_3.ReadOnly = false;
            this.btnRateValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnRateValue_3.TabIndex = 40;
            this.btnRateValue_3.Text = "＋5";
            this.btnRateValue_3.UseVisualStyleBackColor = true;
            this.btnRateValue_3.Click += new System.EventHandler(this.btnRateValue_Click);
            // 
            // btnRateValue_Extend
            // 
            this.btnRateValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRateValue_Extend.Location = new System.Drawing.Point(281, 6);
            this.btnRateValue_Extend.Name = "btnRateValue_Extend";
            this.btnRateValue_Extend.ReadOnly = false;
            this.btnRateValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnRateValue_Extend.TabIndex = 112;
            this.btnRateValue_Extend.TabStop = false;
            this.btnRateValue_Extend.Text = null;
            this.btnRateValue_Extend.UseVisualStyleBackColor = false;
            this.btnRateValue_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            // ratesInputPanel
            // 
            this.ratesInputPanel.AutoSize = true;
            this.ratesInputPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ratesInputPanel.Controls.Add(this.rdSpecRate);
            this.ratesInputPanel.Controls.Add(this.rdSpecRatePip);
            this.ratesInputPanel.Location = new System.Drawing.Point(3, 2);
            this.ratesInputPanel.Name = "ratesInputPanel";
            this.ratesInputPanel.Size = new System.Drawing.Size(69, 44);
            this.ratesInputPanel.TabIndex = 41;
            this.ratesInputPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // rdSpecRate
            // 
            this.rdSpecRate.AutoSize = true;
            this.rdSpecRate.DisableForeColor = System.Drawing.Color.Empty;
            this.rdSpecRate.Location = new System.Drawing.Point(3, 3);
            this.rdSpecRate.Name = "rdSpecRate";
            this.rdSpecRate.Size = new System.Drawing.Size(47, 16);
            this.rdSpecRate.TabIndex = 0;
            this.rdSpecRate.TabStop = true;
            this.rdSpecRate.Text = "Rate";
            this.rdSpecRate.UseVisualStyleBackColor = true;
            this.rdSpecRate.CheckedChanged += new System.EventHandler(this.rdSpecRate_CheckedChanged);
            // 
            // rdSpecRatePip
            // 
            this.rdSpecRatePip.AutoSize = true;
            this.rdSpecRatePip.DisableForeColor = System.Drawing.Color.Empty;
            this.rdSpecRatePip.Location = new System.Drawing.Point(3, 25);
            this.rdSpecRatePip.Name = "rdSpecRatePip";
            this.rdSpecRatePip.Size = new System.Drawing.Size(63, 16);
            this.rdSpecRatePip.TabIndex = 2;
            this.rdSpecRatePip.TabStop = true;
            this.rdSpecRatePip.Text = "PriceDiff";
            this.rdSpecRatePip.UseVisualStyleBackColor = true;
            // 
            // btnRateValue_2
            // 
            this.btnRateValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_2.Location = new System.Drawing.Point(190, 4);
            this.btnRateValue_2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRateValue_2.Name = "btnRateValue_2";
            this.btnRateValue_2.ReadOnly = false;
            this.btnRateValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnRateValue_2.TabIndex = 39;
            this.btnRateValue_2.Text = "＋2";
            this.btnRateValue_2.UseVisualStyleBackColor = true;
            this.btnRateValue_2.Click += new System.EventHandler(this.btnRateValue_Click);
            // 
            // RateAndRateDiff
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelLimt_StopLoss);
            this.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RateAndRateDiff";
            this.Size = new System.Drawing.Size(300, 50);
            this.Load += new System.EventHandler(this.RateAndRateDiff_Load);
            this.panelLimt_StopLoss.ResumeLayout(false);
            this.panelLimt_StopLoss.PerformLayout();
            this.ratesInputPanel.ResumeLayout(false);
            this.ratesInputPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
