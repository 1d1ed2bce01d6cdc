/*
 * Hosts a WinForms input panel where an order price is given either as an absolute rate
 * (nudSpecRate) or as a pip distance from a base rate (nudSpecRatePip), chosen by two radio
 * buttons, with an expected profit and loss line under them. The host pushes state in through
 * Initialization and the Update and Set methods, then calls AddEventOnLoaded to attach the text
 * and radio handlers; rate validation stays off until UpdateDecimalPlaces has built its pattern.
 * Each box's inner TextBox is checked by a regular expression on every change, and a paired label
 * keeps the last accepted text, used both for rollback and as the display while that box is
 * hidden. A pip edit flows through CalculateRateByPip to the rate box, while a rate edit flows
 * through CaculateExpectedProfitLoss, which first refreshes the pip box via CalculatePipByRate.
 * Several writes made by code detach the TextChanged handler first so they do not re-enter that
 * validation.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using PCButton = Penguin.Controls.Components.PCButton;
using PCCircleButton = Penguin.Controls.Components.PCCircleButton;
using ConfigurationData = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.SYLENEX060000
{
    /// <summary>
    /// 成行・指値注文 パンチャー用 新規取引画面レートliminel
    /// </summary>
    public class RateAndPipDiff : ControlBase
    {
        /// <summary>
        /// カーソル位置
        /// </summary>
        private int startIndex;
        /// <summary>
        /// カルチャー情報
        /// </summary>
        private CultureInfo culInfo;
        /// <summary>
        /// 売り買い区分
        /// 1:売　2:買
        /// </summary>
        private int sellBuyType;
        /// <summary>
        /// 小数点位置数
        /// </summary>
        private int decimalPlaces;
        /// <summary>
        /// BID/ASKレート
        /// </summary>
        private string bidOrAskRate;
        /// <summary>
        /// 指定可能なレートの修正正規表現
        /// </summary>
        private string expRateString;
        /// <summary>
        /// 指定可能なレート差の入力正規表現
        /// </summary>
        private string expRateDiff;
        /// <summary>
        /// IFレート
        /// </summary>
        private decimal iFR;
        /// <summary>
        /// 執行条件
        /// </summary>
        private int exeCondition;
        /// <summary>
        /// IF執行条件
        /// </summary>
        private int iFExeCondition;
        /// <summary>
        /// 通貨ペアコード
        /// </summary>
        private string m_SymbolCode;
        /// <summary>
        /// 取引数量
        /// </summary>
        private decimal lotNumberValue = 0;
        /// <summary>
        /// 関数実行フラグ
        /// </summary>
        private bool isLoadComplete;
        /// <summary>
        /// メニュー表示フラグ
        /// </summary>
        private bool m_IsMenuShowed;
        /// <summary>
        /// 制御フラグ
        /// </summary>
        private bool m_IsAutoClose;
        /// <summary>
        /// 予想損益表示非表示フラグ
        /// </summary>
        private int showHideExpectedProfitLost;

        /// <summary>
        /// Designer container; Dispose releases it only when disposing and it is not null.
        /// </summary>
        private IContainer components;
        private Penguin.Controls.CustomControl.CustomPanel panelLimt_StopLoss;
        private Penguin.Controls.CustomControl.CustomPanel ratesInputPanel;
        /// <summary>
        /// Absolute rate box; the code reads and writes its text through Controls[1], the inner
        /// edit control cast to TextBox, rather than through Value alone.
        /// </summary>
        private Penguin.Controls.Components.PCNumericUpDown nudSpecRate;
        /// <summary>
        /// Pip distance box, reached through Controls[1] the same way; InitNumericStyle gives it a
        /// range of plus or minus 999999999 in whole steps.
        /// </summary>
        private Penguin.Controls.Components.PCNumericUpDown nudSpecRatePip;
        private Penguin.Controls.Components.PCButton btnPipDiffValue_1;
        /// <summary>
        /// Shows the rate text while nudSpecRate is hidden, and also holds the last accepted rate
        /// text that Rate_TextChanged compares against and restores when input is rejected.
        /// </summary>
        private System.Windows.Forms.Label lblDispRate;
        private Penguin.Controls.Components.PCButton btnPipDiffValue_3;
        /// <summary>
        /// Plays the same role for the pip box: it is the display while nudSpecRatePip is hidden
        /// and the rollback value for RatePip_TextChanged.
        /// </summary>
        private System.Windows.Forms.Label lblDispRatePip;
        private Penguin.Controls.Components.PCButton btnRateValue_1;
        private Penguin.Controls.Components.PCButton btnPipDiffValue_2;
        private Penguin.Controls.Components.PCButton btnRateValue_3;
        /// <summary>
        /// Checked means rate mode and rdSpecRatePip means pip mode; the code keeps the two
        /// opposite.
        /// </summary>
        private CustomRadiobutton rdSpecRate;
        private CustomRadiobutton rdSpecRatePip;
        private Penguin.Controls.Components.PCButton btnRateValue_2;
        private System.Windows.Forms.Label labelUnitDone;
        private System.Windows.Forms.Label labelExpectedProfitAndLossUnitDone;
        private System.Windows.Forms.Label labelPipsDone;
        private System.Windows.Forms.Label labelExpectedProfitAndLossDone;
        private System.Windows.Forms.Label labelExpectedProfitAndLossPipsDone;
        private Penguin.Controls.Components.PCCircleButton btnRateValue_Extend;
        private Penguin.Controls.Components.PCCircleButton btnPipDiffValue_Extend;
        /// <summary>
        /// Step-value lists that btnValueExtend_Click opens beside the extend buttons; both lists
        /// use the same Closed handler.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctmnsRateList;
        private System.Windows.Forms.ContextMenuStrip ctmnsPipDiffList;
        private System.Windows.Forms.Panel pnExpectedArea;

        #region Controls
        /// <summary>
        /// Raised at the end of rdSpecRate_CheckedChanged with the boxed value of
        /// rdSpecRate.Checked as sender, so subscribers read the mode from sender rather than from
        /// a control.
        /// </summary>
        public event EventHandler RaiseEventUpdateRateAndPipDiffCheckedChange;

        public void UpdatePip(string pip)
        {
            // RatePip_TextChanged is detached around the write, so a pushed pip value is neither
            // validated nor used to recalculate the rate; the label and the text end up equal.
            TextBox pnLimitRateDiff = (TextBox)nudSpecRatePip.Controls[1];
            pnLimitRateDiff.TextChanged -= this.RatePip_TextChanged;
            pnLimitRateDiff.Text = lblDispRatePip.Text = pip;
            pnLimitRateDiff.TextChanged += this.RatePip_TextChanged;
        }


        public void AddEventOnLoaded()
        {
            // Each text handler is removed before it is added, so a text box keeps one
            // subscription however often this runs; the two radio handlers are only added.
            TextBox rateNumber = (TextBox)nudSpecRate.Controls[1];
            TextBox ratePip = (TextBox)nudSpecRatePip.Controls[1];

            rateNumber.TextChanged -= this.Rate_TextChanged;
            ratePip.TextChanged -= this.RatePip_TextChanged;

            rateNumber.TextChanged += this.Rate_TextChanged;
            ratePip.TextChanged += this.RatePip_TextChanged;
            rdSpecRatePip.CheckedChanged += this.rdSpecRatePip_CheckedChanged;
            rdSpecRate.CheckedChanged += this.rdSpecRate_CheckedChanged;
        }

        public void ChangeSpecRateChecked(bool isChecked)
        {
            // Both radios are set, so the two modes are opposite after the call whichever one
            // changed.
            rdSpecRate.Checked = isChecked;
            rdSpecRatePip.Checked = !isChecked;
        }

        public void ShowExpectedProfit(int use)
        {
            // Acts only when the setting changes. A value of 1 shows the money figure and any
            // other value hides it; the field starts at 1 to match the label's initial visibility.
            if (use != this.showHideExpectedProfitLost)
            {
                labelExpectedProfitAndLossUnitDone.Visible = use == 1 ? true : false;
                this.showHideExpectedProfitLost = use;
            }
        }

        /// <summary>
        /// 数値フィールドのスタイル初期化
        /// </summary>
        private void InitNumericStyle()
        {
            // Integer digits and decimals together total 10. With decimalPlaces 3 the rate pattern
            // becomes ^([0-9]{1,7}(\.\d{0,3}){0,1})$, so 110.52 passes and 110.5201 fails.
            int IntNumber = 10 - this.decimalPlaces;

            expRateString = @"^([0-9]{1,#}(\.\d{0,@}){0,1})$".Replace("#", IntNumber.ToString());
            expRateString = expRateString.Replace("@", this.decimalPlaces.ToString());

            // Pip text is limited to 1 to 9 digits with no sign or decimal point, matching the
            // 999999999 maximum set below.
            IntNumber = 9;
            expRateDiff = @"^([0-9]{1,#})$".Replace("#", IntNumber.ToString());

            nudSpecRate.DecimalPlaceFormat = this.decimalPlaces;
            // Maximum is ten nines shifted by decimalPlaces: 9999999999 / 1000 = 9999999.999 at 3
            // places, the largest value the rate pattern admits. Increment is one unit in the last
            // place, 0.001.
            decimal decPow = (decimal)Math.Pow(10, this.decimalPlaces);
            nudSpecRate.Maximum = (decimal)9999999999L / decPow;
            nudSpecRate.Minimum = decimal.Zero;
            nudSpecRate.Increment = 1/decPow;
            nudSpecRate.DecimalPlaces = this.decimalPlaces;

            nudSpecRatePip.Maximum = (decimal)999999999;
            nudSpecRatePip.Minimum = (decimal)(-999999999);
            nudSpecRatePip.Increment = 1;
            nudSpecRatePip.DecimalPlaces = 0;
        }

        /// <summary>
        /// 更新小数位数、BIDASK、通貨ペア
        /// </summary>
        /// <param name="_decimalPlaces">小数位数</param>
        /// <param name="_bidOrAskRate">_bidOrAskRate</param>
        /// <param name="_symbolCode">通貨ペアコード</param>
        public void UpdateDecimalPlaces(int _decimalPlaces, string _bidOrAskRate, string _symbolCode)
        {
            // An exception anywhere in the body is caught and dropped, and fields already assigned
            // keep their new values.
            try
            {
                // -1 is the unset value the constructor itself uses, so such a call leaves every
                // field and both number formats unchanged.
                if (_decimalPlaces == -1)
                {
                    return;
                }

                this.bidOrAskRate = _bidOrAskRate;
                this.m_SymbolCode = _symbolCode;
                this.decimalPlaces = _decimalPlaces;

                // Both text handlers are off while InitNumericStyle changes the ranges and decimal
                // places, because those changes can rewrite the box text and would otherwise be
                // checked against the old pattern.
                TextBox ratePip = (TextBox)nudSpecRatePip.Controls[1];
                TextBox rateNumber = (TextBox)nudSpecRate.Controls[1];

                ratePip.TextChanged -= this.RatePip_TextChanged;
                rateNumber.TextChanged -= this.Rate_TextChanged;

                this.InitNumericStyle();

                ratePip.TextChanged += this.RatePip_TextChanged;
                rateNumber.TextChanged += this.Rate_TextChanged;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 取得レートPip
        /// </summary>
        /// <returns>レートPip</returns>
        private string GetPipDiffByCurrency()
        {
            // Returns the pair's LimitPip when exeCondition is 2 and its StopPip for 3 or 17. It
            // returns an empty string for any other condition or when no pair matches
            // m_SymbolCode.
            string retString = string.Empty;
            CURRENCYPAIR currencyPair;
            currencyPair = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(m_SymbolCode);
            if (currencyPair != null)
            {
                switch (exeCondition)
                {
                    case 2:
                        retString = currencyPair.LimitPip;
                        break;
                    case 3:
                    case 17:
                        retString = currencyPair.StopPip;
                        break;
                }
            }

            return retString;
        }

        /// <summary>
        /// IF執行条件更新
        /// </summary>
        /// <param name="ifExeCondition">IF執行条件</param>
        public void ChangeIfExeCondition(int ifExeCondition)
        {
            // The value is only stored. CalculateRateOrRatePip, CaculateExpectedProfitLoss and
            // RatePip_TextChanged read it on their next run.
            this.iFExeCondition = ifExeCondition;
        }

        public void SetValueRate(decimal rateValue)
        {
            // With the rate handler off, the new value skips the regex check. The label is
            // reformatted and profit and loss recomputed explicitly before the handler is
            // reattached.
            TextBox rate = (TextBox)nudSpecRate.Controls[1];
            rate.TextChanged -= this.Rate_TextChanged;
            nudSpecRate.Value = rateValue;
            this.lblDispRate.Text = CommonUtility.FormatDecimalText(rateValue.ToString(), this.decimalPlaces);
            this.CaculateExpectedProfitLoss();
            rate.TextChanged += this.Rate_TextChanged;
        }

        /// <summary>
        /// IF執行条件値により,「指値」ラジオボタンのの表示状態を設定する
        /// 
        /// 項目3（指値）の場合となる
        /// IF条件値＝9（Pip）時は、Pip選択状態とし、レート欄を非表示にし、「指値」ラジオボタンを使用不可とする
        /// IF条件値＝1（マーケット）時は、レート選択状態とし、Pip欄を非表示にし、ラジオボタンのPip使用不可とする
        /// 上記以外の時は、選択制にし、表示されてる状態とする。
        /// </summary>
        /// <param name="ifExeConditionValue"></param>
        public void SetStateRadioButtonByIfExe(int ifExeConditionValue)
        {
            // A value of 9 forces pip mode. If rate mode is on, unchecking it fires
            // CheckedChanged, which rdSpecRate_CheckedChanged handles once AddEventOnLoaded has
            // run. Otherwise that handler is called directly, so the panel layout is refreshed in
            // both cases.
            if (ifExeConditionValue == 9)//Pip setting
            {
                if (rdSpecRate.Checked)
                {
                    rdSpecRate.Checked = false;
                }
                else
                {
                    this.rdSpecRate_CheckedChanged(rdSpecRate,null);
                }
                lblDispRate.Visible = false;
                rdSpecRate.Enabled = false;

                this.rdSpecRatePip.Checked = true;
                this.rdSpecRatePip.Enabled = true;
            }
            else if (ifExeConditionValue == 1)//spec setting
            {
                // A value of 1 forces rate mode and disables pip mode, hiding its label as well.
                rdSpecRate.Checked = true;
                rdSpecRate.Enabled = true;

                this.rdSpecRatePip.Enabled = false;
                lblDispRatePip.Visible = false;
            }
            else
            {
                // Any other value enables both modes. If neither was checked, rate mode is chosen,
                // and the label of whichever mode is unchecked is made visible to show that side's
                // value.
                if (!rdSpecRate.Checked && !rdSpecRatePip.Checked)
                {
                    rdSpecRate.Checked = true;
                }

                rdSpecRate.Enabled = true;
                this.rdSpecRatePip.Enabled = true;
                if (!rdSpecRatePip.Checked)
                {
                    lblDispRatePip.Visible = true;
                }
                if (!rdSpecRate.Checked)
                {
                    lblDispRate.Visible = true;
                }
            }
        }

        public void ShowHideControlChangeOrder()
        {
            // Freezes the current mode: the other radio is disabled and its box and label are
            // hidden, so only the checked side stays usable.
            if (this.rdSpecRate.Checked)
            {
                this.rdSpecRatePip.Enabled = false;
                nudSpecRatePip.Visible = false;
                lblDispRatePip.Visible = false;
            }
            else
            {
                rdSpecRate.Enabled = false;
                nudSpecRate.Visible = false;
                lblDispRate.Visible = false;
            }
        }

        /// <summary>
        /// clear 指定レート
        /// </summary>
        public void ResetRate()
        {
            // Clears only the display label; the rate box keeps its value.
            this.lblDispRate.Text = string.Empty;
        }

        /// <summary>
        /// IFレート更新
        /// </summary>
        /// <param name="ifRate">ifレート</param>
        public void UpdateIfRate(decimal ifRate)
        {
            // The value is only stored. CalculateRateByPip, CalculatePipByRate and
            // CaculateExpectedProfitLoss use it as the base rate on their next run.
            iFR = ifRate;
        }

        /// <summary>
        /// Bid/Askレート更新
        /// </summary>
        /// <param name="bidAskRate">bidAskレート</param>
        public void UpdateBidAskRate(string bidAskRate)
        {
            // The value is only stored. CaculateExpectedProfitLoss uses it as the base when
            // iFExeCondition is 1, and SetRecentRate loads it into the rate box.
            bidOrAskRate = bidAskRate;
        }

        /// <summary>
        /// Pipにより、指定レート算出
        /// </summary>
        public void CalculateRateByPip()
        {
            // Does nothing unless pip mode is on. The rate is iFR moved by the pip count times the
            // pip size; the pip size is 10 to the power -decimalPlaces, formatted to text and
            // parsed back as decimal.
            decimal SpecRatePEdit = nudSpecRatePip.Value;

            if (this.rdSpecRatePip.Checked == true)
            {
                decimal dRate = 0;
                // The direction depends on both codes. For exeCondition 2, side 2 adds and side 1
                // subtracts; for 3 or 17 it is the reverse. With iFR 110.500, 20 pips and a pip
                // size of 0.001, exeCondition 2 on side 2 gives 110.520 and on side 1 gives
                // 110.480. Any other combination leaves dRate at 0.
                if (this.exeCondition == 2) //Stop 逆指値
                {
                    if (this.sellBuyType == 2) //buy
                    {
                        dRate = this.iFR + SpecRatePEdit * decimal.Parse(Math.Pow(10, -this.decimalPlaces).ToString(js.bta(240321) + this.decimalPlaces.ToString()));
                    }
                    else if (this.sellBuyType == 1)
                    {
                        dRate = this.iFR - SpecRatePEdit * decimal.Parse(Math.Pow(10, -this.decimalPlaces).ToString(js.bta(240321) + this.decimalPlaces.ToString()));
                    }
                }
                else if (this.exeCondition == 3 || this.exeCondition == 17) //Hold
                {
                    if (this.sellBuyType == 2)
                    {
                        dRate = this.iFR - SpecRatePEdit * decimal.Parse(Math.Pow(10, -this.decimalPlaces).ToString(js.bta(240321) + this.decimalPlaces.ToString()));
                    }
                    else if (this.sellBuyType == 1)
                    {
                        dRate = this.iFR + SpecRatePEdit * decimal.Parse(Math.Pow(10, -this.decimalPlaces).ToString(js.bta(240321) + this.decimalPlaces.ToString()));
                    }
                }

                // A result above Maximum is pinned to it, and the label shows the maximum without
                // formatting. A result below Minimum, which is 0 after InitNumericStyle, sets the
                // box to 0 and blanks the label. Both cases return before the text box is
                // rewritten.
                if (dRate > nudSpecRate.Maximum)
                {
                    nudSpecRate.Value = nudSpecRate.Maximum;
                    this.lblDispRate.Text = nudSpecRate.Maximum.ToString();
                    return;
                }
                else if (dRate < nudSpecRate.Minimum)
                {
                    nudSpecRate.Value = nudSpecRate.Minimum;
                    this.lblDispRate.Text = string.Empty;
                    return;
                }

                nudSpecRate.Value = dRate;
                // Rate_TextChanged stays attached here, so writing the text can run its regex
                // check and profit and loss recalculation before the next line updates the label.
                TextBox rate = (TextBox)nudSpecRate.Controls[1];
                rate.Text = CommonUtility.FormatDecimalText(dRate.ToString(), this.decimalPlaces);
                this.lblDispRate.Text = CommonUtility.FormatDecimalText(dRate.ToString(), this.decimalPlaces);
            }
        }

        /// <summary>
        /// Calculate指定Pip
        /// </summary>
        /// <param name="bidAskRate">bidaskRate</param>
        /// <param name="sellBuyType">売り買い区分</param>
        /// <param name="decimalPlaces">小数点位置数</param>
        public void CalculateRateOrRatePip(string bidAskRate, int sellBuyType, int decimalPlaces)
        {
            // The side and the reference rate are stored even when the method then returns early.
            this.sellBuyType = sellBuyType;
            this.bidOrAskRate = bidAskRate;
            try
            {
                int ifEc = this.iFExeCondition;
                // No recalculation happens for iFExeCondition -1 (the unset value), 1, 10 or 9.
                if (ifEc == -1 || ifEc == 1 || ifEc == 10 || ifEc == 9)
                {
                    return;
                }

                // In pip mode the rate is derived from the pip text through Common.CalculateRate,
                // with unparsable text counting as 0. In rate mode the pip figure is derived from
                // the rate text through Common.CalculateRatePiP. decimal.Parse throws on an empty
                // or malformed bidAskRate, which ends the method through the catch below.
                if (this.rdSpecRate.Checked == false)
                {
                    decimal rateDiff = 0;
                    decimal.TryParse(((TextBox)nudSpecRatePip.Controls[1]).Text, out rateDiff);

                    decimal price =
                        Common.CalculateRate(rateDiff, decimal.Parse(bidAskRate), this.sellBuyType, ifEc, this.decimalPlaces);
                    // A negative result sets the box to 0 and blanks both texts. The label is
                    // cleared before the text box, so Rate_TextChanged sees equal texts and
                    // returns without doing anything.
                    if (price < decimal.Zero)
                    {
                        nudSpecRate.Value = decimal.Zero;
                        TextBox rate = (TextBox)nudSpecRate.Controls[1];
                        rate.Text = this.lblDispRate.Text = string.Empty;
                    }
                    else
                    {
                        // The text box is assigned before the label, so Rate_TextChanged still
                        // sees the old label and can validate and recalculate. The decimalPlaces
                        // used here is the parameter, and it affects only the formatting.
                        this.lblDispRate.Text = ((TextBox)nudSpecRate.Controls[1]).Text = CommonUtility.FormatDecimalText(price.ToString(), decimalPlaces);
                    }
                }
                else
                {
                    decimal price = 0;
                    decimal.TryParse(((TextBox)nudSpecRate.Controls[1]).Text, out price);

                    // The pip result goes to the text box and then to the label while
                    // RatePip_TextChanged stays attached.
                    decimal getPip = Common.CalculateRatePiP(price, decimal.Parse(bidAskRate), this.sellBuyType, ifEc, this.decimalPlaces);
                    ((TextBox)nudSpecRatePip.Controls[1]).Text = this.lblDispRatePip.Text = getPip.ToString(js.bta(240277));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 指定レートを一括更新する
        /// </summary>
        /// <param name="_specRateValue">指定レート</param>
        /// <param name="_decimalPlaces">小数点位置数</param>
        /// <param name="_bidOrAskRate">参照レート</param>
        /// <param name="_lotNumberValue">ロット数</param>
        /// <param name="_isSpecRateChecked">指定レートタイプ</param>
        /// <param name="_sellBuyType">売り買い区分</param>
        /// <param name="_iFRate">IFレート</param>
        /// <param name="_ifExeCondition">IF執行条件</param>
        /// <param name="_doneExeCondition">執行条件</param>
        public void Initialization(string _specRateValue, int _decimalPlaces,
             string _bidOrAskRate, decimal _lotNumberValue, bool _isSpecRateChecked, int _sellBuyType, decimal _iFRate, int _ifExeCondition, int _doneExeCondition, string _pipSpead)
        {
            // Null becomes empty, so the emptiness test below is the only guard. A non-empty value
            // must parse as decimal, or the exception leaves this method.
            _specRateValue = string.IsNullOrEmpty(_specRateValue) ? string.Empty : _specRateValue;

            // All state is copied before any radio changes. Once AddEventOnLoaded has run,
            // checking a radio runs rdSpecRate_CheckedChanged, which reads these fields.
            this.iFR = _iFRate;
            this.sellBuyType = _sellBuyType;
            this.decimalPlaces = _decimalPlaces;
            this.exeCondition = _doneExeCondition;
            this.iFExeCondition = _ifExeCondition;
            this.lotNumberValue = _lotNumberValue;
            this.bidOrAskRate = _bidOrAskRate;

            // For any iFExeCondition except 9, the flag picks the mode, and the matching label is
            // hidden because its box will be shown. A value of 9 always selects pip mode with rate
            // mode disabled.
            if (iFExeCondition != 9)
            {
                if (_isSpecRateChecked == true)
                {//spec
                    this.rdSpecRate.Checked = true;
                    lblDispRate.Visible = false;
                    if (!string.IsNullOrEmpty(_specRateValue))
                    {
                        this.nudSpecRate.Value = decimal.Parse(_specRateValue);
                        this.lblDispRate.Text = CommonUtility.FormatDecimalText(_specRateValue, this.decimalPlaces);
                    }
                }
                else
                {
                    rdSpecRatePip.Checked = true;
                    this.lblDispRatePip.Visible = false;

                    // The pip value is pushed through UpdatePip, so it bypasses validation.
                    if (!string.IsNullOrEmpty(_pipSpead))
                    {
                        this.UpdatePip(_pipSpead);
                    }
                }
            }
            else
            {
                rdSpecRate.Checked = false;
                this.rdSpecRate.Enabled = false;

                rdSpecRatePip.Checked = true;
                this.rdSpecRatePip.Enabled = true;

                if (!string.IsNullOrEmpty(_pipSpead))
                {
                    this.UpdatePip(_pipSpead);
                }
            }

            // The rate box and rate buttons follow rate mode, and the pip box and pip buttons
            // follow the opposite. The pip label is shown in rate mode except when iFExeCondition
            // is 1.
            nudSpecRate.Visible = rdSpecRate.Checked;
            btnRateValue_1.Enabled = rdSpecRate.Checked;
            btnRateValue_2.Enabled = rdSpecRate.Checked;
            btnRateValue_3.Enabled = rdSpecRate.Checked;
            btnRateValue_Extend.Enabled = rdSpecRate.Checked;
            if (iFExeCondition != 1)
            {
                this.lblDispRatePip.Visible = rdSpecRate.Checked;
            }
            else
            {
                lblDispRatePip.Visible = false;
            }
            nudSpecRatePip.Visible = !rdSpecRate.Checked;
            btnPipDiffValue_1.Enabled = !rdSpecRate.Checked;
            btnPipDiffValue_2.Enabled = !rdSpecRate.Checked;
            btnPipDiffValue_3.Enabled = !rdSpecRate.Checked;
            btnPipDiffValue_Extend.Enabled = !rdSpecRate.Checked;
        }

        /// <summary>
        /// 言語リソースを再設定する
        /// </summary>
        /// <param name="info">カルチャー情報</param>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            // InitInputSetting passes this culture to the button setup helpers, so calling it
            // before ApplyLanguage leaves culInfo unset.
            this.culInfo = info;

            // Only the two radios, the first button of each row and two labels take localized
            // text; the other buttons keep their designer captions.
            ResourceManager r = new ResourceManager(typeof(Penguin.Languages.Order));

            rdSpecRate.Text = r.GetString("Order_lbl_LowerRate_Text", info);
            rdSpecRatePip.Text = r.GetString("Order_lbl_LowerRatePip_Text", info);
            this.btnPipDiffValue_1.Text = r.GetString("Order_lbl_BtnPipDiff1_Text", info);
            this.btnRateValue_1.Text = r.GetString("Order_lbl_BtnSpec1_Text", info);
            labelUnitDone.Text = r.GetString("Order_label_UnitDone_Text", info);
            labelExpectedProfitAndLossDone.Text = r.GetString("Order_label_ExpectedProfitAndLossDone_Text", info);
        }

        /// <summary>
        /// レート情報取得
        /// </summary>
        /// <returns>情報返却</returns>
        public RateAndRateDiffInfo GetInfo()
        {
            // Returns the raw text of both boxes, not their Value, together with both radio
            // states.
            RateAndRateDiffInfo ret = new RateAndRateDiffInfo();

            ret.CheckSpecRateValue = this.rdSpecRate.Checked;
            ret.CheckSpecRateDiffValue = this.rdSpecRatePip.Checked;
            ret.SpecRate = ((TextBox)nudSpecRate.Controls[1]).Text;
            ret.SpecRateDiff = ((TextBox)nudSpecRatePip.Controls[1]).Text;

            return ret;
        }
        #endregion

        private void ctmnsRateList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Resets m_IsAutoClose once a menu opened by btnValueExtend_Click has closed.
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        public void InitInputSetting()
        {
            // Passes each row's three buttons, its extend button and its menu to CommonUtility,
            // together with the culture stored by ApplyLanguage.
            CommonUtility.SetupRateButtons(btnRateValue_1, btnRateValue_2, btnRateValue_3, btnRateValue_Extend, ctmnsRateList, this.culInfo);
            CommonUtility.SetupTrailButtons(btnPipDiffValue_1, btnPipDiffValue_2, btnPipDiffValue_3, btnPipDiffValue_Extend, ctmnsPipDiffList, this.culInfo);
        }

        private void btnValueExtend_Click(object sender, EventArgs e)
        {
            // The cast of e to MouseEventArgs assumes a mouse click. The menu opens beside
            // whichever extend button matches the sender's name, 15 px to the right of the click
            // point.
            if (!m_IsAutoClose)
            {
                PCCircleButton btnSender = (PCCircleButton)sender;

                if (btnSender.Name == btnRateValue_Extend.Name)
                {
                    this.ctmnsRateList.Show(btnRateValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                }
                else if (btnSender.Name == btnPipDiffValue_Extend.Name)
                {
                    this.ctmnsPipDiffList.Show(btnPipDiffValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                }

                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// ContextMenuStripのitemをClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctmnsRateList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int parsedTmp = 0;
            // An item whose text CommonUtility.TryParseInt accepts moves the rate by that many
            // units of the last decimal place; with DecimalPlaceFormat 3, an item of 50 adds
            // 0.050. A sum above Maximum is pinned to it. Any other item loads the stored bid/ask
            // rate instead.
            bool bIsDecimal = CommonUtility.TryParseInt(e.ClickedItem.Text, ref parsedTmp);

            if (bIsDecimal == true)
            {
                decimal step = (decimal)Math.Pow(10, -this.nudSpecRate.DecimalPlaceFormat);
                if (this.nudSpecRate.Maximum < this.nudSpecRate.Value + step * parsedTmp)
                {
                    this.nudSpecRate.Value = this.nudSpecRate.Maximum;
                }
                else
                {
                    this.nudSpecRate.Value
                                    = this.nudSpecRate.Value + step * parsedTmp;
                }
                // The menu is closed and hidden, and the return keeps SetRecentRate from running
                // after a numeric item.
                this.ctmnsRateList.Close();
                this.ctmnsRateList.Visible = false;
                return;
            }

            SetRecentRate();
        }

        /// <summary>
        /// レート差ボタンをClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPipDiffValue_Click(object sender, EventArgs e)
        {
            // An integer caption adds that many pips, pinned to Maximum when the sum exceeds it,
            // and the pip menu is closed. A caption that does not parse resets the pip box to 0.
            int parsedTmp = 0;
            bool bIsDecimal = CommonUtility.TryParseInt(((PCButton)sender).Text, ref parsedTmp);
            if (bIsDecimal == true)
            {
                if (this.nudSpecRatePip.Maximum < this.nudSpecRatePip.Value + (decimal)parsedTmp)
                {
                    this.nudSpecRatePip.Value = this.nudSpecRatePip.Maximum;
                }
                else
                {
                    this.nudSpecRatePip.Value
                                   = this.nudSpecRatePip.Value + (decimal)parsedTmp;
                }
                this.ctmnsPipDiffList.Close();
                this.ctmnsPipDiffList.Visible = false;
            }
            else
            {
                nudSpecRatePip.Value = decimal.Zero;
            }
        }

        /// <summary>
        /// 指定レート差
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRateValue_Click(object sender, EventArgs e)
        {
            // Follows the same step rule as the rate menu: an integer caption adds that many units
            // of the last decimal place, pinned at Maximum. A caption that does not parse loads
            // the stored bid/ask rate.
            int parsedTmp = 0;
            bool bIsDecimal = CommonUtility.TryParseInt(((PCButton)sender).Text, ref parsedTmp);

            if (bIsDecimal)
            {
                decimal step = (decimal)Math.Pow(10, -this.nudSpecRate.DecimalPlaceFormat);
                if (this.nudSpecRate.Maximum < this.nudSpecRate.Value + step * parsedTmp)
                {
                    this.nudSpecRate.Value = this.nudSpecRate.Maximum;
                }
                else
                {
                    this.nudSpecRate.Value = this.nudSpecRate.Value + step * parsedTmp;
                }
            }
            else
            {
                SetRecentRate();
            }
        }

        /// <summary>
        /// 最近のバイド・アスク・レートを取得する処理
        /// </summary>
        private void SetRecentRate()
        {
            // Until a bid/ask rate has been stored (the constructor leaves it empty) there is no
            // rate to load, and the box keeps its value.
            decimal recentBidAskRateValue;
            if (decimal.TryParse(this.bidOrAskRate, out recentBidAskRateValue))
            {
                nudSpecRate.Value = recentBidAskRateValue;
            }
        }

        /// <summary>
        /// レート差 コンボボックスの選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctmnsPipDiffList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Pip menu items follow btnPipDiffValue_Click: an integer adds that many pips up to
            // Maximum and closes the menu, and anything else sets the box to 0.
            int parsedTmp = 0;
            bool bIsDecimal = CommonUtility.TryParseInt(e.ClickedItem.Text, ref parsedTmp);
            if (bIsDecimal == true)
            {
                if (this.nudSpecRatePip.Maximum < this.nudSpecRatePip.Value + (decimal)parsedTmp)
                {
                    this.nudSpecRatePip.Value = this.nudSpecRatePip.Maximum;
                }
                else
                {
                    this.nudSpecRatePip.Value
                                   = this.nudSpecRatePip.Value + (decimal)parsedTmp;
                }
                this.ctmnsPipDiffList.Close();
                this.ctmnsPipDiffList.Visible = false;
                return;
            }

            nudSpecRatePip.Value = decimal.Zero;
        }

        /// <summary>
        /// 売り買い区分
        /// </summary>
        /// <param name="_sellBuyType">売り買い区分</param>
        public void SetSellBuyType(int _sellBuyType)
        {
            // The value is only stored. The rate, pip and profit and loss calculations use it as
            // the side code on their next run.
            sellBuyType = _sellBuyType;
        }

        /// <summary>
        /// 取引数量
        /// </summary>
        /// <param name="_lotNumber">取引数量</param>
        public void UpdateLotNumber(decimal _lotNumber)
        {
            // The value is only stored. It enters the money figure on the next
            // CaculateExpectedProfitLoss.
            this.lotNumberValue = _lotNumber;
        }

        /// <summary>
        /// 更新执行条件
        /// </summary>
        /// <param name="exeCond"></param>
        public void UpdateExecutionCondition(int exeCond)
        {
            // The value is only stored. CalculateRateByPip, CalculatePipByRate and
            // CaculateExpectedProfitLoss branch on it, and a value of 0 or below makes
            // CalculatePipByRate return at once.
            this.exeCondition = exeCond;
        }

        /// <summary>
        /// 予想損益
        /// </summary>
        public void CaculateExpectedProfitLoss()
        {
            // decimalPlaces stays -1 until Initialization or UpdateDecimalPlaces supplies a value,
            // so nothing is calculated before then.
            if (decimalPlaces < 0)
            {
                return;
            }
            // The pip box is refreshed from the rate first, so the pip-based branch below reads
            // current text.
            this.CalculatePipByRate();
            decimal expProfitLoss = 0;
            decimal iFRate = this.iFR;
            decimal rate = 0;
            decimal.TryParse(((TextBox)nudSpecRate.Controls[1]).Text, out rate);
            // For iFExeCondition 9 or 16 the result comes from the pip text alone: the pips times
            // the pip size, positive when exeCondition is 2 and negative otherwise. The pip label
            // is that value scaled back by 10^decimalPlaces and rounded, so 20 pips at 3 places
            // show 20 or -20.
            if (this.iFExeCondition == 9 || this.iFExeCondition == 16)
            {
                decimal ratePip = 0;
                decimal.TryParse(((TextBox)nudSpecRatePip.Controls[1]).Text, out ratePip);

                if (this.exeCondition == 2)
                {
                    expProfitLoss = ratePip * (decimal)Math.Pow(10, -decimalPlaces);

                }
                else
                {
                    expProfitLoss = -ratePip * (decimal)Math.Pow(10, -decimalPlaces);
                }
                labelExpectedProfitAndLossPipsDone.Text
                        = string.Format(js.bta(239880), Math.Round(expProfitLoss * ((decimal)Math.Pow(10, decimalPlaces)), decimalPlaces));

                // The money figure comes from Common.CalculateExpProfitLossByTrail using the lot
                // count, the side and the symbol text looked up from m_SymbolCode, and is rounded
                // to decimalPlaces.
                decimal decExp = Common.CalculateExpProfitLossByTrail(expProfitLoss, this.lotNumberValue,
                                     decimalPlaces, this.sellBuyType,
                                           CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(this.m_SymbolCode));

                this.labelExpectedProfitAndLossUnitDone.Text
                      = string.Format(js.bta(239880), Math.Round(decExp, decimalPlaces));
                return;
            }
            else if (this.iFExeCondition == 1)
            {
                // For iFExeCondition 1 the base is the bid/ask text instead of iFR. TryParse sets
                // iFRate to 0 when that text does not parse.
                decimal.TryParse(bidOrAskRate, out iFRate);
            }

            // In every other case the move is the rate minus the base, negated for side 1. With a
            // rate of 110.520, a base of 110.500 and 3 places, the pip label shows 20, or -20 for
            // side 1. A rate text that does not parse counts as 0.
            expProfitLoss = rate - iFRate;
            if (this.sellBuyType == 1)
            {
                expProfitLoss = -expProfitLoss;
            }
            labelExpectedProfitAndLossPipsDone.Text
                = string.Format(js.bta(239880), Math.Round(expProfitLoss * ((decimal)Math.Pow(10, decimalPlaces)), decimalPlaces));

            // The money figure for this path comes from Common.CalculateExpProfitLossByRate with
            // the same lot, side and symbol inputs.
            var dExp = Common.CalculateExpProfitLossByRate(rate, iFRate, this.lotNumberValue,
                              decimalPlaces, this.sellBuyType,
                                    CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(this.m_SymbolCode));

            labelExpectedProfitAndLossUnitDone.Text
                = string.Format(js.bta(239880), Math.Round(dExp, decimalPlaces));
        }

        public void CalculatePipByRate()
        {
            // Nothing is done for an exeCondition of 0 or below.
            if (this.exeCondition <= 0)
            {
                return;
            }
            // RatePip_TextChanged is detached for the whole method and reattached on both exit
            // paths, so writing the pip text does not recalculate the rate in turn.
            TextBox rateDiff = (TextBox)nudSpecRatePip.Controls[1];
            rateDiff.TextChanged -= this.RatePip_TextChanged;

            var dValue = nudSpecRatePip.Value;
            decimal price = 0;
            // An unparsable rate text leaves the pip box unchanged.
            if (!decimal.TryParse(((TextBox)nudSpecRate.Controls[1]).Text, out price))
            {
                rateDiff.TextChanged += this.RatePip_TextChanged;
                return;
            }

            // Runs only in rate mode. The pip count is the absolute distance between the rate and
            // iFR divided by the pip size; 110.520 against 110.500 with a pip size of 0.001 gives
            // 20. Codes other than 2, 3 and 17, or sides other than 1 and 2, write 0.
            if (this.rdSpecRatePip.Checked == false)
            {
                decimal dRate = 0;
                if (this.exeCondition == 2) // Stop 逆指値
                {
                    if (this.sellBuyType == 2)//buy
                    {
                        dRate = Math.Abs((price - this.iFR) / decimal.Parse(Math.Pow(10, -this.decimalPlaces).ToString(js.bta(240062) + this.decimalPlaces.ToString())));
                    }
                    else if (this.sellBuyType == 1)
                    {
                        dRate = Math.Abs((this.iFR - price) / decimal.Parse(Math.Pow(10, -this.decimalPlaces).ToString(js.bta(240062) + this.decimalPlaces.ToString())));
                    }
                }
                if (this.exeCondition == 3 || this.exeCondition == 17) //Hold
                {
                    if (this.sellBuyType == 2)
                    {
                        dRate = Math.Abs((this.iFR - price) / decimal.Parse(Math.Pow(10, -this.decimalPlaces).ToString(js.bta(240062) + this.decimalPlaces.ToString())));
                    }
                    else if (this.sellBuyType == 1)
                    {
                        dRate = Math.Abs((price - this.iFR) / decimal.Parse(Math.Pow(10, -this.decimalPlaces).ToString(js.bta(240062) + this.decimalPlaces.ToString())));
                    }
                }

                // The text box gets the formatted value, while the label gets the plain ToString
                // form.
                rateDiff.Text = dRate.ToString(js.bta(240038));
                this.lblDispRatePip.Text = dRate.ToString();
            }

            rateDiff.TextChanged += this.RatePip_TextChanged;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RateAndPipDiff()
        {
            // A decimalPlaces of -1 marks the value as unset for CaculateExpectedProfitLoss.
            // bidOrAskRate starts empty, so SetRecentRate does nothing until a rate is stored.
            decimalPlaces = -1;
            bidOrAskRate = string.Empty;
            // The pip pattern is built here so pip validation works from the start. expRateString
            // stays null, so rate validation waits for InitNumericStyle.
            this.expRateDiff = @"^([0-9]{1,#})$".Replace("#", 9.ToString());
            // An iFExeCondition of -1 makes CalculateRateOrRatePip return without work until a
            // real condition is set.
            iFExeCondition = -1;
            this.showHideExpectedProfitLost = 1;

            this.InitializeComponent();
        }

        /// <summary>
        /// KeyDown イベント
        /// </summary>
        /// <param name="sender">押されるコントローラー</param>
        /// <param name="e">KeyEventArgs</param>
        private void nudSpecRatePip_KeyDown(object sender, KeyEventArgs e)
        {
            // HRSFX063000.ProcessKeyDownInRateDiffNumbericUD also writes startIndex. When it
            // returns true, the key is dropped before it reaches the box.
            bool ret = Penguin.Forms.HRSFX063000.ProcessKeyDownInRateDiffNumbericUD((TextBox)nudSpecRatePip.Controls[1], e, out this.startIndex);
            if (ret)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// 「レート差」の選択
        /// </summary>
        /// <param name="sender">押されるコントローラー</param>
        /// <param name="e">イベントパラメータ</param>
        private void lblSpecRatePip_Click(object sender, EventArgs e)
        {
            // Clicking the pip label switches to pip mode.
            rdSpecRatePip.Checked = true;
        }

        /// <summary>
        /// KeyDown イベント
        /// </summary>
        /// <param name="sender">押されるコントローラー</param>
        /// <param name="e">KeyEventArgs</param>
        private void nudSpecRate_KeyDown(object sender, KeyEventArgs e)
        {
            // Records the caret so Rate_TextChanged can put it back after rejecting an edit.
            this.startIndex = ((TextBox)nudSpecRate.Controls[1]).SelectionStart;
        }

        /// <summary>
        /// 「指定レート」の選択
        /// </summary>
        /// <param name="sender">押されるコントローラー</param>
        /// <param name="e">イベントパラメータ</param>
        private void lblSpecRate_Click(object sender, EventArgs e)
        {
            // Clicking the rate label switches to rate mode.
            rdSpecRate.Checked = true;
        }

        /// <summary>
        /// SpecifyRateをチェック
        /// </summary>
        /// <param name="sender">押されるコントローラー</param>
        /// <param name="e">イベントパラメータ</param>
        private void rdSpecRate_CheckedChanged(object sender, EventArgs e)
        {
            // The label takes the box value before visibility flips. If the box is already hidden,
            // the label text is parsed back into the box, and then the rate controls are shown and
            // enabled only in rate mode. SetStateRadioButtonByIfExe also calls this with a null
            // EventArgs.
            this.lblDispRate.Text = this.nudSpecRate.Value.ToString(js.bta(241432) + this.decimalPlaces.ToString());
            this.lblDispRate.Visible = !this.rdSpecRate.Checked;

            decimal resultRate;
            if ((!nudSpecRate.Visible)
                    && decimal.TryParse(this.lblDispRate.Text, out resultRate))
            {
                nudSpecRate.Value = resultRate;
            }

            this.nudSpecRate.Visible = this.rdSpecRate.Checked;
            btnRateValue_1.Enabled = rdSpecRate.Checked;
            btnRateValue_2.Enabled = rdSpecRate.Checked;
            btnRateValue_3.Enabled = rdSpecRate.Checked;
            btnRateValue_Extend.Enabled = rdSpecRate.Checked;

            // The pip side repeats the same sequence with the opposite condition.
            this.lblDispRatePip.Text = this.nudSpecRatePip.Value.ToString();
            this.lblDispRatePip.Visible = this.rdSpecRate.Checked;

            decimal iDispRatePip;
            if ((!nudSpecRatePip.Visible)
                    && decimal.TryParse(this.lblDispRatePip.Text, out iDispRatePip))
            {
                nudSpecRatePip.Value = iDispRatePip;
            }

            nudSpecRatePip.Visible = !rdSpecRate.Checked;
            btnPipDiffValue_1.Enabled = !rdSpecRate.Checked;
            btnPipDiffValue_2.Enabled = !rdSpecRate.Checked;
            btnPipDiffValue_3.Enabled = !rdSpecRate.Checked;
            btnPipDiffValue_Extend.Enabled = !rdSpecRate.Checked;

            // Leaving rate mode derives the rate from the pips. Entering it recomputes profit and
            // loss, which also refreshes the pip figure.
            if (rdSpecRate.Checked == false)
            {
                this.CalculateRateByPip();
            }

            if (rdSpecRate.Checked == true)
            {
                this.CaculateExpectedProfitLoss();
            }

            if (RaiseEventUpdateRateAndPipDiffCheckedChange != null)
            {
                RaiseEventUpdateRateAndPipDiffCheckedChange(rdSpecRate.Checked, new EventArgs());
            }

            // Focus moves to the box of the checked mode; if neither radio is checked, focus stays
            // where it is.
            if (rdSpecRate.Checked)
            {
                this.nudSpecRate.Focus();
            }
            else if (this.rdSpecRatePip.Checked)
            {
                this.nudSpecRatePip.Focus();
            }
        }

        /// <summary>
        /// Limit/上限-最大値値変更
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void Rate_TextChanged(object sender, EventArgs e)
        {
            // Runs only when the text differs from the last accepted label text, which skips
            // writes that set both to the same value. Until InitNumericStyle has built
            // expRateString, nothing is checked and the handler stays attached.
            if (((TextBox)nudSpecRate.Controls[1]).Text != this.lblDispRate.Text)
            {
                if (expRateString == null)
                {
                    return;
                }

                ((TextBox)nudSpecRate.Controls[1]).TextChanged -= this.Rate_TextChanged;

                // The handler was detached on the line above, so the rollback or reformatting
                // below cannot re-enter it; each exit path reattaches it.
                string strInput = ((TextBox)sender).Text;

                System.Text.RegularExpressions.Regex regexObj = new System.Text.RegularExpressions.Regex(expRateString);
                // Rejected input restores the last accepted text and the caret saved in
                // nudSpecRate_KeyDown.
                if (!regexObj.IsMatch(strInput))
                {
                    ((TextBox)nudSpecRate.Controls[1]).Text = this.lblDispRate.Text;
                    ((TextBox)nudSpecRate.Controls[1]).SelectionStart = this.startIndex;
                    ((TextBox)nudSpecRate.Controls[1]).TextChanged += this.Rate_TextChanged;
                    return;
                }

                // The label stores the accepted text formatted to decimalPlaces, so later
                // comparisons are made against the formatted form.
                this.lblDispRate.Text = CommonUtility.FormatDecimalText(((TextBox)nudSpecRate.Controls[1]).Text, this.decimalPlaces);

                // An emptied box sets Value to 0 and then clears the text again, so the box stays
                // blank rather than showing 0.
                if (((TextBox)nudSpecRate.Controls[1]).Text == string.Empty)
                {
                    nudSpecRate.Value = decimal.Zero;
                    ((TextBox)nudSpecRate.Controls[1]).Text = string.Empty;
                }

                // Recomputing profit and loss here also refreshes the pip box from the new rate.
                this.CaculateExpectedProfitLoss();

                ((TextBox)nudSpecRate.Controls[1]).TextChanged += this.Rate_TextChanged;
            }
        }

        /// <summary>
        /// Pip
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void RatePip_TextChanged(object sender, EventArgs e)
        {
            // Uses the same guard and detach pattern as Rate_TextChanged, checked against the pip
            // pattern built in the constructor.
            if (((TextBox)nudSpecRatePip.Controls[1]).Text != this.lblDispRatePip.Text)
            {
                if (expRateDiff == null)
                {
                    return;
                }

                ((TextBox)nudSpecRatePip.Controls[1]).TextChanged -= this.RatePip_TextChanged;

                string strInput = ((TextBox)sender).Text;

                System.Text.RegularExpressions.Regex regexObj = new System.Text.RegularExpressions.Regex(expRateDiff);
                // On rejection the last accepted pip text and the saved caret are restored.
                if (!regexObj.IsMatch(strInput))
                {
                    double tmpNum;
                    if (double.TryParse(((TextBox)nudSpecRatePip.Controls[1]).Text, out tmpNum))
                    {
                        if (tmpNum < 0)
                        {
                            ((TextBox)nudSpecRatePip.Controls[1]).Text = js.bta(241621);
                        }
                    }

                    ((TextBox)nudSpecRatePip.Controls[1]).Text = this.lblDispRatePip.Text;
                    ((TextBox)nudSpecRatePip.Controls[1]).SelectionStart = this.startIndex;
                    ((TextBox)nudSpecRatePip.Controls[1]).TextChanged += this.RatePip_TextChanged;
                    return;
                }

                // Accepted text is stored in the label as is, and CalculateRateByPip derives the
                // rate from it.
                this.lblDispRatePip.Text = ((TextBox)nudSpecRatePip.Controls[1]).Text;

                if (((TextBox)nudSpecRatePip.Controls[1]).Text == string.Empty)
                {
                    nudSpecRatePip.Value = decimal.Zero;
                    ((TextBox)nudSpecRatePip.Controls[1]).Text = string.Empty;
                }

                this.CalculateRateByPip();

                // For iFExeCondition 9 or 16, profit and loss is recomputed here only when the
                // rate box holds 0.
                if (iFExeCondition == 9 || iFExeCondition == 16)
                {
                    if (nudSpecRate.Value == decimal.Zero)
                    {
                        this.CaculateExpectedProfitLoss();
                    }
                }


                ((TextBox)nudSpecRatePip.Controls[1]).TextChanged += this.RatePip_TextChanged;
            }
        }

        private void rdSpecRatePip_CheckedChanged(object sender, EventArgs e)
        {
            // Only returns rdSpecRate to the tab order; all mode handling happens in
            // rdSpecRate_CheckedChanged.
            rdSpecRate.TabStop = true;
        }

        /// <summary>
        /// RateControl_Load
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントパラメータ</param>
        private void RateAndRateDiff_Load(object sender, EventArgs e)
        {
            // isLoadComplete makes the styling run once even if Load is raised again. The block
            // clears the designer placeholder text of both labels, applies the theme colour and
            // font, and sets the extend-button images.
            if (isLoadComplete == false)
            {
                this.isLoadComplete = true;
                this.lblDispRate.Text = "";
                this.lblDispRatePip.Text = "";

                this.rdSpecRate.ForeColor = this.rdSpecRatePip.ForeColor
                  = this.lblDispRate.ForeColor
                  = this.lblDispRatePip.ForeColor
                  = this.labelExpectedProfitAndLossDone.ForeColor
                  = this.labelExpectedProfitAndLossPipsDone.ForeColor
                  = this.labelExpectedProfitAndLossUnitDone.ForeColor
                  = this.labelUnitDone.ForeColor
                  = this.labelPipsDone.ForeColor
                  = ConfigurationData.GetInstance().EntryRateUsed_Color;

                this.rdSpecRate.Font = this.rdSpecRatePip.Font
                  = this.lblDispRate.Font
                  = this.lblDispRatePip.Font
                  = this.nudSpecRate.Font = this.nudSpecRatePip.Font
                  = ConfigurationData.GetInstance().EntryRateUsed_Font;

                // With AutoSize off, both labels stay 70 px wide whatever text the handlers write
                // into them.
                this.lblDispRate.AutoSize = false;
                this.lblDispRatePip.AutoSize = false;
                this.lblDispRate.Width = 70;
                this.lblDispRatePip.Width = 70;

                this.btnRateValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
                this.btnRateValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;

                this.btnPipDiffValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
                this.btnPipDiffValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;
            }
        }

        private void ControlBorder_Paint( object sender, PaintEventArgs e )
        {
            // Paint handler of the radio panel; FormHelper.DrawControlBorder draws the border.
            FormHelper.DrawControlBorder( sender, e );
        }

        #region InitializeComponent
        /// <summary> 
        /// 破棄する。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, before the base
            // class releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 設計者サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLimt_StopLoss = new Penguin.Controls.CustomControl.CustomPanel();
            this.pnExpectedArea = new System.Windows.Forms.Panel();
            this.labelUnitDone = new System.Windows.Forms.Label();
            this.labelExpectedProfitAndLossUnitDone = new System.Windows.Forms.Label();
            this.labelPipsDone = new System.Windows.Forms.Label();
            this.labelExpectedProfitAndLossDone = new System.Windows.Forms.Label();
            this.labelExpectedProfitAndLossPipsDone = new System.Windows.Forms.Label();
            this.nudSpecRate = new Penguin.Controls.Components.PCNumericUpDown();
            this.nudSpecRatePip = new Penguin.Controls.Components.PCNumericUpDown();
            this.btnPipDiffValue_1 = new Penguin.Controls.Components.PCButton();
            this.lblDispRate = new System.Windows.Forms.Label();
            this.btnPipDiffValue_3 = new Penguin.Controls.Components.PCButton();
            this.lblDispRatePip = new System.Windows.Forms.Label();
            this.btnRateValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnPipDiffValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnRateValue_3 = new Penguin.Controls.Components.PCButton();
            this.ratesInputPanel = new Penguin.Controls.CustomControl.CustomPanel();
            this.rdSpecRate = new Penguin.Controls.CustomRadiobutton();
            this.rdSpecRatePip = new Penguin.Controls.CustomRadiobutton();
            this.btnRateValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnRateValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.btnPipDiffValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.ctmnsRateList = new System.Windows.Forms.ContextMenuStrip();
            this.ctmnsPipDiffList = new System.Windows.Forms.ContextMenuStrip();
            this.panelLimt_StopLoss.SuspendLayout();
            this.pnExpectedArea.SuspendLayout();
            this.ratesInputPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsRateList
            // 
            this.ctmnsRateList.Name = "cts4TickAdd";
            this.ctmnsRateList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsRateList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsRateList_ItemClicked);
            this.ctmnsRateList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsRateList_Closed);
            // 
            // ctmnsPipDiffList
            // 
            this.ctmnsPipDiffList.Name = "cts4TickAdd";
            this.ctmnsPipDiffList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsPipDiffList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsPipDiffList_ItemClicked);
            this.ctmnsPipDiffList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsRateList_Closed);
            // 
            // panelLimt_StopLoss
            // 
            this.panelLimt_StopLoss.Controls.Add(this.pnExpectedArea);
            this.panelLimt_StopLoss.Controls.Add(this.nudSpecRate);
            this.panelLimt_StopLoss.Controls.Add(this.nudSpecRatePip);
            this.panelLimt_StopLoss.Controls.Add(this.btnPipDiffValue_1);
            this.panelLimt_StopLoss.Controls.Add(this.lblDispRate);
            this.panelLimt_StopLoss.Controls.Add(this.btnPipDiffValue_3);
            this.panelLimt_StopLoss.Controls.Add(this.lblDispRatePip);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateValue_1);
            this.panelLimt_StopLoss.Controls.Add(this.btnPipDiffValue_2);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateValue_3);
            this.panelLimt_StopLoss.Controls.Add(this.ratesInputPanel);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateValue_2);
            this.panelLimt_StopLoss.Controls.Add(this.btnRateValue_Extend);
            this.panelLimt_StopLoss.Controls.Add(this.btnPipDiffValue_Extend);
            this.panelLimt_StopLoss.Location = new System.Drawing.Point(0, 0);
            this.panelLimt_StopLoss.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimt_StopLoss.Name = "cupPaneLimt_StopLoss";
            this.panelLimt_StopLoss.Size = new System.Drawing.Size(300, 65);
            this.panelLimt_StopLoss.TabIndex = 5;
            // 
            // labelUnitDone
            // 
            this.labelUnitDone.AutoSize = true;
            this.labelUnitDone.Location = new System.Drawing.Point(219, 3);
            this.labelUnitDone.Name = "label_UnitDone";
            this.labelUnitDone.Size = new System.Drawing.Size(26, 12);
            this.labelUnitDone.TabIndex = 69;
            this.labelUnitDone.Text = "pips";
            // 
            // labelExpectedProfitAndLossUnitDone
            // 
            this.labelExpectedProfitAndLossUnitDone.Location = new System.Drawing.Point(161, 3);
            this.labelExpectedProfitAndLossUnitDone.Name = "label_ExpectedProfitAndLossUnitDone";
            this.labelExpectedProfitAndLossUnitDone.Size = new System.Drawing.Size(56, 13);
            this.labelExpectedProfitAndLossUnitDone.TabIndex = 68;
            this.labelExpectedProfitAndLossUnitDone.Text = "0.000";
            this.labelExpectedProfitAndLossUnitDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPipsDone
            // 
            this.labelPipsDone.AutoSize = true;
            this.labelPipsDone.Location = new System.Drawing.Point(111, 3);
            this.labelPipsDone.Name = "label_PipsDone";
            this.labelPipsDone.Size = new System.Drawing.Size(26, 12);
            this.labelPipsDone.TabIndex = 67;
            this.labelPipsDone.Text = "pips";
            // 
            // pnExpectedArea
            // 
            this.pnExpectedArea.Controls.Add(this.labelExpectedProfitAndLossDone);
            this.pnExpectedArea.Controls.Add(this.labelUnitDone);
            this.pnExpectedArea.Controls.Add(this.labelExpectedProfitAndLossPipsDone);
            this.pnExpectedArea.Controls.Add(this.labelExpectedProfitAndLossUnitDone);
            this.pnExpectedArea.Controls.Add(this.labelPipsDone);
            this.pnExpectedArea.Location = new System.Drawing.Point(2, 47);
            this.pnExpectedArea.Name = "pn_Expected";
            this.pnExpectedArea.Size = new System.Drawing.Size(295, 18);
            this.pnExpectedArea.TabIndex = 113;
            // 
            // labelExpectedProfitAndLossDone
            // 
            this.labelExpectedProfitAndLossDone.AutoSize = true;
            this.labelExpectedProfitAndLossDone.Location = new System.Drawing.Point(4, 3);
            this.labelExpectedProfitAndLossDone.Name = "label_ExpectedProfitAndLoss";
            this.labelExpectedProfitAndLossDone.Size = new System.Drawing.Size(52, 12);
            this.labelExpectedProfitAndLossDone.TabIndex = 65;
            this.labelExpectedProfitAndLossDone.Text = "Expected";
            // 
            // labelExpectedProfitAndLossPipsDone
            // 
            this.labelExpectedProfitAndLossPipsDone.Location = new System.Drawing.Point(56, 3);
            this.labelExpectedProfitAndLossPipsDone.Name = "label_ExpectedProfitAndLossPips";
            this.labelExpectedProfitAndLossPipsDone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelExpectedProfitAndLossPipsDone.Size = new System.Drawing.Size(57, 13);
            this.labelExpectedProfitAndLossPipsDone.TabIndex = 66;
            this.labelExpectedProfitAndLossPipsDone.Text = "0.000";
            this.labelExpectedProfitAndLossPipsDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.nudSpecRate.Name = "nupSpecRate";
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
            this.nudSpecRatePip.Name = "cmbLimitRateDiff";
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
            // btnPipDiffValue_1
            // 
            this.btnPipDiffValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnPipDiffValue_1.Location = new System.Drawing.Point(146, 26);
            this.btnPipDiffValue_1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnPipDiffValue_1.Name = "btn_PipDiffValue_1";
            this.btnPipDiffValue_1.ReadOnly = false;
            this.btnPipDiffValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnPipDiffValue_1.TabIndex = 35;
            this.btnPipDiffValue_1.Text = "10";
            this.btnPipDiffValue_1.UseVisualStyleBackColor = true;
            this.btnPipDiffValue_1.Click += new System.EventHandler(this.btnPipDiffValue_Click);
            // 
            // lblDispRate
            // 
            this.lblDispRate.AutoSize = true;
            this.lblDispRate.Location = new System.Drawing.Point(75, 6);
            this.lblDispRate.Name = "lbl_dispRate";
            this.lblDispRate.Size = new System.Drawing.Size(66, 12);
            this.lblDispRate.TabIndex = 33;
            this.lblDispRate.Text = "BIDまたはASK";
            this.lblDispRate.Click += new System.EventHandler(this.lblSpecRate_Click);
            // 
            // btnPipDiffValue_3
            // 
            this.btnPipDiffValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnPipDiffValue_3.Location = new System.Drawing.Point(234, 26);
            this.btnPipDiffValue_3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnPipDiffValue_3.Name = "btn_PipDiffValue_3";
            this.btnPipDiffValue_3.ReadOnly = false;
            this.btnPipDiffValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnPipDiffValue_3.TabIndex = 37;
            this.btnPipDiffValue_3.Text = "100";
            this.btnPipDiffValue_3.UseVisualStyleBackColor = true;
            this.btnPipDiffValue_3.Click += new System.EventHandler(this.btnPipDiffValue_Click);
            // 
            // btnPipDiffValue_Extend
            // 
            this.btnPipDiffValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnPipDiffValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPipDiffValue_Extend.Location = new System.Drawing.Point(281, 29);
            this.btnPipDiffValue_Extend.Name = "image_PipDiffValue_Revolvingbtn";
            this.btnPipDiffValue_Extend.ReadOnly = false;
            this.btnPipDiffValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnPipDiffValue_Extend.TabIndex = 112;
            this.btnPipDiffValue_Extend.TabStop = false;
            this.btnPipDiffValue_Extend.Text = null;
            this.btnPipDiffValue_Extend.UseVisualStyleBackColor = false;
            this.btnPipDiffValue_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            // lblDispRatePip
            // 
            this.lblDispRatePip.AutoSize = true;
            this.lblDispRatePip.Location = new System.Drawing.Point(75, 28);
            this.lblDispRatePip.Name = "lbl_dispRatePip";
            this.lblDispRatePip.Size = new System.Drawing.Size(82, 12);
            this.lblDispRatePip.TabIndex = 34;
            this.lblDispRatePip.Text = "PriceDiffvalue";
            this.lblDispRatePip.Click += new System.EventHandler(this.lblSpecRatePip_Click);
            // 
            // btnRateValue_1
            // 
            this.btnRateValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_1.Location = new System.Drawing.Point(146, 4);
            this.btnRateValue_1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRateValue_1.Name = "btn_RateValue_1";
            this.btnRateValue_1.ReadOnly = false;
            this.btnRateValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnRateValue_1.TabIndex = 38;
            this.btnRateValue_1.Text = "0.01";
            this.btnRateValue_1.UseVisualStyleBackColor = true;
            this.btnRateValue_1.Click += new System.EventHandler(this.btnRateValue_Click);
            // 
            // btnPipDiffValue_2
            // 
            this.btnPipDiffValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnPipDiffValue_2.Location = new System.Drawing.Point(190, 26);
            this.btnPipDiffValue_2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnPipDiffValue_2.Name = "btn_PipDiffValue_2";
            this.btnPipDiffValue_2.ReadOnly = false;
            this.btnPipDiffValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnPipDiffValue_2.TabIndex = 36;
            this.btnPipDiffValue_2.Text = "50";
            this.btnPipDiffValue_2.UseVisualStyleBackColor = true;
            this.btnPipDiffValue_2.Click += new System.EventHandler(this.btnPipDiffValue_Click);
            // 
            // btnRateValue_3
            // 
            this.btnRateValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_3.Location = new System.Drawing.Point(234, 4);
            this.btnRateValue_3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRateValue_3.Name = "btn_RateValue_3";
            this.btnRateValue_3.ReadOnly = false;
            this.btnRateValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnRateValue_3.TabIndex = 40;
            this.btnRateValue_3.Text = "100";
            this.btnRateValue_3.UseVisualStyleBackColor = true;
            this.btnRateValue_3.Click += new System.EventHandler(this.btnRateValue_Click);
            // 
            // btnRateValue_Extend
            // 
            this.btnRateValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRateValue_Extend.Location = new System.Drawing.Point(281, 6);
            this.btnRateValue_Extend.Name = "image_RateValue_Revolvingbtn";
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
            this.ratesInputPanel.Name = "radioLimitStop";
            this.ratesInputPanel.Size = new System.Drawing.Size(69, 44);
            this.ratesInputPanel.TabIndex = 41;
            this.ratesInputPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // rdSpecRate
            // 
            this.rdSpecRate.AutoSize = true;
            this.rdSpecRate.DisableForeColor = System.Drawing.Color.Empty;
            this.rdSpecRate.Location = new System.Drawing.Point(3, 3);
            this.rdSpecRate.Name = "rdLimitRateNew";
            this.rdSpecRate.Size = new System.Drawing.Size(47, 16);
            this.rdSpecRate.TabIndex = 0;
            this.rdSpecRate.TabStop = true;
            this.rdSpecRate.Text = "指値";
            this.rdSpecRate.UseVisualStyleBackColor = true;
            // 
            // rdSpecRatePip
            // 
            this.rdSpecRatePip.AutoSize = true;
            this.rdSpecRatePip.DisableForeColor = System.Drawing.Color.Empty;
            this.rdSpecRatePip.Location = new System.Drawing.Point(3, 25);
            this.rdSpecRatePip.Name = "rdLimitRatePip";
            this.rdSpecRatePip.Size = new System.Drawing.Size(63, 16);
            this.rdSpecRatePip.TabIndex = 2;
            this.rdSpecRatePip.TabStop = true;
            this.rdSpecRatePip.Text = "指値Pip";
            this.rdSpecRatePip.UseVisualStyleBackColor = true;
            // 
            // btnRateValue_2
            // 
            this.btnRateValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_2.Location = new System.Drawing.Point(190, 4);
            this.btnRateValue_2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnRateValue_2.Name = "btn_RateValue_2";
            this.btnRateValue_2.ReadOnly = false;
            this.btnRateValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnRateValue_2.TabIndex = 39;
            this.btnRateValue_2.Text = "50";
            this.btnRateValue_2.UseVisualStyleBackColor = true;
            this.btnRateValue_2.Click += new System.EventHandler(this.btnRateValue_Click);
            // 
            // RateControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelLimt_StopLoss);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCRate";
            this.Size = new System.Drawing.Size(300, 65);
            this.Load +=  new EventHandler(RateAndRateDiff_Load);
            this.panelLimt_StopLoss.ResumeLayout(false);
            this.panelLimt_StopLoss.PerformLayout();
            this.pnExpectedArea.ResumeLayout(false);
            this.pnExpectedArea.PerformLayout();
            this.ratesInputPanel.ResumeLayout(false);
            this.ratesInputPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
