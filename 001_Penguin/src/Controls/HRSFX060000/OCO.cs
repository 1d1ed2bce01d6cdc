/*
 * Builds a WinForms panel for an OCO order pair. The first order is edited by an embedded
 * CtrlCommon. The second is edited by side radio buttons, execution-condition radio buttons, a
 * RateAndRateDiff rate editor and a trail-width numeric box. Init runs once from the Load event
 * and sets m_IsLoadComplete. After that, side and condition changes call
 * SetHideShowCtrlsOCO2ByExeCondition, which forces the second order's condition against the
 * first's, and then rates are recalculated from the parent form's bid/ask quotes. Settings
 * round-trip through SettingString and LoadSetting, and callers validate with
 * ValidateInputtedInfor before GetOrderData returns both orders as grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls.Components;
using Penguin.Forms;
using Penguin.Controls.SYLENEX060000;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;
using ThemeProvider = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.HRSFX060000
{
  /// <summary>
  /// OCOコントロール
  /// </summary>
  public class OCO : ControlBase
  {
    /// <summary>
    /// Editor for the first order. It is created in the constructor and placed into
    /// panelOCO1Container by Init.
    /// </summary>
    private CtrlCommon m_CtrlCommon;
    /// <summary>
    /// Symbol copied from the parent form each time UpdateDecimalPlaces runs; empty until then.
    /// </summary>
    private string m_SymBolCode = string.Empty;
    /// <summary>
    /// The inner edit box of nudTrailWidth, taken from its Controls[1]. Typed text is checked here
    /// before it reaches the numeric value.
    /// </summary>
    private TextBox txtTempTrailWidthOCO2;
    /// <summary>
    /// Last trail-width text accepted by the pattern check; rejected input is reverted to it.
    /// </summary>
    private string strTempTrailWidthOCO2 = string.Empty;
    /// <summary>
    /// Trail-width pattern built by UpdateDecimalPlaces. While it is null, the text check is
    /// skipped.
    /// </summary>
    private string strExpTrailWidth;
    /// <summary>
    /// Caret position captured on key down, so a rejected edit can restore the caret where it was.
    /// </summary>
    private int startIndex;
    /// <summary>
    /// Becomes true at the end of Init. Several handlers return early until then, so events fired
    /// while Init sets up controls do no recalculation.
    /// </summary>
    private bool m_IsLoadComplete;
    /// <summary>
    /// Tooltip switch last passed to Tooltip; read on mouse enter to decide whether to re-arm
    /// toolTipOCO.
    /// </summary>
    private bool _enableToolTip;
    private OrderItem m_OrderParas;
    /// <summary>
    /// Host form that supplies side, quotes, decimal places, symbol and culture for every
    /// calculation here.
    /// </summary>
    private Penguin.Forms.HRSFX060000 _parentForm;
    /// <summary>
    /// Set once the trail menu has been shown; ctmnsTrailList_Closed only clears m_IsAutoClose when
    /// this is set.
    /// </summary>
    private bool m_IsMenuShowed;
    /// <summary>
    /// While false, btnTrailValueExtend_Click opens the trail menu; while true, the click only
    /// resets the two flags.
    /// </summary>
    private bool m_IsAutoClose;
    private IContainer components;
    private FlowLayoutPanel flPanelMain;
    private Panel panelOCO1Container;
    private FlowLayoutPanel panelOCO2;
    private Label lblOCO2ExeConditionTitle;
    private Label lblOCO2SellBuyTitle;
    private Panel conditionFlowPanel;
    private FlowLayoutPanel ExeConditionOCO2Panel;
    private Penguin.Controls.CustomControl.CustomPanel panelTrail;
    private Label lblTrailTitle;
    private PCNumericUpDown nudTrailWidth;
    private PCButton btnTrailValue_1;
    private PCButton btnTrailValue_3;
    private PCButton btnTrailValue_2;
    private ToolTip toolTipOCO;
    private PCRadioButton rdOCO2Buy;
    private PCRadioButton rdOCO2Sell;
    private Penguin.Controls.CustomControl.CustomPanel panelLimt_StopLoss;
    private Label labelTitle2;
    private Label labelTitle1;
    private Panel panelSellBuyControls;
    private Panel panelSellBuyRadControls;
    private PCRadioButton conditionLimitRadButton;
    private PCRadioButton conditionStopLossRadButton;
    private PCRadioButton conditionTrailRadButton;
    private PCRadioButton conditionBidAskStopRadButton;
    private RateAndRateDiff ctrlOCO2RateAndRateDiff;
    private PCCircleButton btnTrailValue_Extend;
    private ContextMenuStrip ctmnsTrailList;

    /// <summary>共通コントロール</summary>
    public CtrlCommon ControlCommon
    {
      get
      {
        return this.m_CtrlCommon;
      }
    }

    /// <summary>トレール幅（全角）</summary>
    public decimal TrailWidth
    {
      get
      {
        return this.nudTrailWidth.Value;
      }
    }

    /// <summary>全体で選択中の通貨ペア番号</summary>
    public string SymbolCode
    {
      get
      {
        return this.m_SymBolCode;
      }
    }

    /// <summary>OCO1:執行条件</summary>
    public int OCO1ExeCondition
    {
      get
      {
        // The first order's condition comes straight from the common control.
        return this.ControlCommon.ExeConditionValue;
      }
    }

    /// <summary>OCO2:執行条件</summary>
    public int OCO2ExeCondition
    {
      get
      {
        // Maps the checked condition button to its code: limit 2, stop loss 3, trail 9, bid/ask
        // stop 17. With none checked, the first order's code is returned instead, so callers never
        // see the initial -1.
        int num = -1;
        if (this.conditionLimitRadButton.Checked)
          num = 2;
        else if (this.conditionStopLossRadButton.Checked)
          num = 3;
        else if (this.conditionTrailRadButton.Checked)
          num = 9;
        else if (this.conditionBidAskStopRadButton.Checked)
          num = 17;
        else
          num = this.OCO1ExeCondition;
        return num;
      }
    }

    /// <summary>OCO2:売り（ラジオボタン　True：売り、False：買い）</summary>
    public bool OCO2SellValue
    {
      get
      {
        return this.rdOCO2Sell.Checked;
      }
    }

    /// <summary>OCO2:買い（ラジオボタン　True：買い、False：売り）</summary>
    public bool OCO2BuyValue
    {
      get
      {
        return this.rdOCO2Buy.Checked;
      }
    }

    /// <summary>OCO2:指定レート</summary>
    public decimal OCO2SpecRate
    {
      get
      {
        decimal result = 0M;
        // TryParse leaves 0 in result when the text is empty or not a number, so an unparseable
        // rate reads as 0.
        decimal.TryParse(this.ctrlOCO2RateAndRateDiff.GetInfo().SpecRate, out result);
        return result;
      }
    }

    /// <summary>OCO2:Pips指定（表示使用）</summary>
    public decimal OCO2SpecRatePip
    {
      get
      {
        decimal result = 0M;
        // Same fallback as OCO2SpecRate: unparseable pips text gives 0.
        decimal.TryParse(this.ctrlOCO2RateAndRateDiff.GetInfo().SpecRateDiff, out result);
        return result;
      }
    }

    /// <summary>OCO2:有効期限</summary>
    public int OCO2ExpirationType
    {
      get
      {
        // The second order shares the expiration chosen in the common control.
        return this.ControlCommon.ExpirationTypeValue;
      }
    }

    /// <summary>OCO2:有効期限=日時指定時の日時</summary>
    public DateTime OCO2ExpirateDate
    {
      get
      {
        return this.ControlCommon.ExpirationTimeValue;
      }
    }

    /// <summary>売り買い区分</summary>
    public int OCO2SellBuyType
    {
      get
      {
        // Side code 2 for sell and 1 otherwise, so buy or no selection both give 1.
        if (this.rdOCO2Sell.Checked)
          return 2;
        return 1;
      }
    }

    /// <summary>
    /// OCOコントロールオブジェクト初期化
    /// </summary>
    /// <param name="orderParas">OrderItemクラスのインスタンス</param>
    /// <param name="parentForm">親フォーム</param>
    public OCO(OrderItem orderParas, Penguin.Forms.HRSFX060000 parentForm)
    {
      this._parentForm = parentForm;
      // The common control is built before InitializeComponent and therefore exists when the
      // designer controls are created.
      this.m_CtrlCommon = new CtrlCommon((byte) 2, orderParas, parentForm);
      this.InitializeComponent();
      // Controls[1] of the numeric box is its text box. The cast works because that edit part
      // derives from TextBox.
      this.txtTempTrailWidthOCO2 = (TextBox) this.nudTrailWidth.Controls[1];
      this.SetThemes();
      this.m_OrderParas = orderParas;
      // Handlers are attached only after InitializeComponent and SetThemes, so designer property
      // assignments do not trigger them.
      this.rdOCO2Sell.CheckedChanged += new EventHandler(this.rdOCO2Sell_CheckedChanged);
      // When the first order's condition changes, the second order's allowed conditions are
      // re-derived.
      this.m_CtrlCommon.ExeConditionChanged += new EventHandler(this.conditionRadButtonOCO1_CheckedChanged);
      this.txtTempTrailWidthOCO2.TextChanged += new EventHandler(this.txtTempTrailWidthOCO2_TextChanged);
    }

    /// <summary>
    /// 保存用設定文字列生成
    /// </summary>
    /// <returns>保存用設定文字列</returns>
    public string SettingString()
    {
      // The first order's string comes first and the second's after the separator. LoadSetting
      // takes the two halves as separate arguments.
      return this.m_CtrlCommon.SettingString() + "␣|" + this.OCO2SettingString();
    }

    /// <summary>
    /// OCO2取得設定文字列
    /// </summary>
    /// <returns>OCO2取得設定文字列</returns>
    private string OCO2SettingString()
    {
      // Builds side digit (0 buy, 1 sell, nothing if neither), then a mode digit, a value and the
      // condition code. For example, sell, limit and specified rate 110.5 gives "11,110.5,2". Buy
      // with trail 50 gives "03,50,9".
      string str = string.Empty;
      if (this.rdOCO2Buy.Checked)
        str += "0";
      else if (this.rdOCO2Sell.Checked)
        str += "1";
      // Rate conditions write mode 1 with the specified rate, or mode 0 with the pips difference,
      // depending on which input the rate control marks as active.
      if (this.conditionLimitRadButton.Checked || this.conditionStopLossRadButton.Checked || this.conditionBidAskStopRadButton.Checked)
      {
        if (this.ctrlOCO2RateAndRateDiff.GetInfo().CheckSpecRateValue)
        {
          str += "1";
          str = str + "," + this.ctrlOCO2RateAndRateDiff.GetInfo().SpecRate;
        }
        else
        {
          str += "0";
          str = str + "," + this.ctrlOCO2RateAndRateDiff.GetInfo().SpecRateDiff;
        }
      }
      else if (this.conditionTrailRadButton.Checked)
      {
        // Trail mode writes 3 and the raw text of the numeric box, which may differ from its Value
        // while editing.
        str += "3";
        str = str + "," + ((TextBox) this.nudTrailWidth.Controls[1]).Text;
      }
      // The condition code is appended last; OCO2LoadSetting reads it from the fourth field.
      if (this.conditionLimitRadButton.Checked)
        str = str + "," + 2.ToString();
      else if (this.conditionStopLossRadButton.Checked)
        str = str + "," + 3.ToString();
      else if (this.conditionBidAskStopRadButton.Checked)
        str = str + "," + 17.ToString();
      else if (this.conditionTrailRadButton.Checked)
        str = str + "," + 9.ToString();
      return str;
    }

    /// <summary>
    /// 取得設定文字列読込
    /// </summary>
    /// <param name="strOCO1">OCO1取得設定文字列</param>
    /// <param name="strOCO2">OCO2取得設定文字列</param>
    public void LoadSetting(string strOCO1, string strOCO2)
    {
      // The common control loads first, so the first order's condition is in place before the
      // second order's buttons are set.
      this.m_CtrlCommon.LoadSetting(strOCO1);
      this.OCO2LoadSetting(strOCO2);
    }

    /// <summary>
    /// OCO2取得設定文字列読込
    /// </summary>
    /// <param name="strOCO2">OCO2取得設定文字列</param>
    private void OCO2LoadSetting(string strOCO2)
    {
      string empty = string.Empty;
      bool flag = false;
      char[] chArray = new char[1]{ ',' };
      // Split always returns at least one element, so index 0 exists. A null string throws here.
      // Expected fields are side, rate-mode flag, value and condition code. OCO2SettingString
      // writes the side and mode digits without a comma between them, so they are split here.
      string[] strArray = strOCO2.Split(chArray);
      // A three-field string with a two-character first field is expanded to four fields. For
      // example, "11,110.5,2" becomes ["1","1","110.5","2"].
      if (strArray.Length == 3 && strArray[0].Length == 2)
        strArray = new string[4]{ strArray[0].Substring(0, 1), strArray[0].Substring(1), strArray[1], strArray[2] };
      if (strArray[0].Equals("0"))
        this.rdOCO2Buy.Checked = true;
      else if (strArray[0].Equals("1"))
        this.rdOCO2Sell.Checked = true;
      // A three-field string that was not expanded, for example one written with no side selected,
      // only sets local values here and leaves the controls unchanged.
      if (strArray.Length == 3)
      {
        if (strArray[1].Equals("1"))
          flag = true;
        else if (strArray[1].Equals("0"))
          flag = false;
        empty = strArray[2];
      }
      else
      {
        // Fewer than three fields leaves everything except the side unchanged.
        if (strArray.Length <= 3)
          return;
        // Condition codes are compared as text against the same numbers OCO2SettingString writes.
        if (strArray[3] == 2.ToString() || strArray[3] == 3.ToString() || strArray[3] == 17.ToString())
        {
          if (strArray[3] == 2.ToString())
            this.conditionLimitRadButton.Checked = true;
          else if (strArray[3] == 3.ToString())
            this.conditionStopLossRadButton.Checked = true;
          else if (strArray[3] == 17.ToString())
            this.conditionBidAskStopRadButton.Checked = true;
          if (strArray[1].Equals("1"))
            flag = true;
          else if (strArray[1].Equals("0"))
            flag = false;
          empty = strArray[2];
          // The rate control is re-initialised with the saved value and mode, the current bid or
          // ask for the loaded side, the pair's decimal places and the saved condition code.
          // int.Parse cannot fail here because the code matched a number above.
          this.ctrlOCO2RateAndRateDiff.Initialization(empty, this._parentForm.CtrlCurrencyPairBox.GetBidOrAskRate(this.OCO2SellBuyType), this._parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(), flag, this.OCO2SellBuyType, this._parentForm.SymbolCode, int.Parse(strArray[3]));
        }
        else
        {
          // Any code other than 2, 3, 9 or 17 leaves the condition buttons unchanged.
          if (!(strArray[3] == 9.ToString()))
            return;
          this.conditionTrailRadButton.Checked = true;
          if (!string.IsNullOrEmpty(strArray[2]))
          {
            // The text is set before Value. decimal.Parse throws if the saved trail text is not
            // numeric.
            this.nudTrailWidth.Controls[1].Text = strArray[2];
            this.nudTrailWidth.Value = decimal.Parse(strArray[2]);
          }
          else
            this.nudTrailWidth.Controls[1].Text = string.Empty;
        }
      }
    }

    /// <summary>
    /// レートリセット
    /// </summary>
    public void ResetRate()
    {
      // Returns without effect if the common control is missing.
      if (this.m_CtrlCommon == null)
        return;
      this.m_CtrlCommon.ResetRate();
    }

    /// <summary>
    /// rdOCO2Sell　CheckedChanged
    /// </summary>
    /// <param name="sender">オブジェクト</param>
    /// <param name="e">イベント</param>
    private void rdOCO2Sell_CheckedChanged(object sender, EventArgs e)
    {
      // Checking sell puts buy back into the tab order.
      this.rdOCO2Buy.TabStop = true;
    }

    /// <summary>
    /// 画面初期化
    /// </summary>
    public void Init()
    {
      this.panelOCO1Container.AutoSize = true;
      this.panelOCO1Container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      // The common control is added here rather than in the designer code, so the first order
      // appears only after Load.
      this.panelOCO1Container.Controls.Add(this.m_CtrlCommon);
      // The second order defaults to the side opposite the parent form's side, using the same 1/2
      // coding as OCO2SellBuyType. This fires rdOCO2Buy_CheckedChanged, but m_IsLoadComplete is
      // still false, so only its label and tab updates run.
      if (this._parentForm.SellBuyType == 2)
        this.rdOCO2Buy.Checked = true;
      else
        this.rdOCO2Sell.Checked = true;
      // decimal.Parse throws if the parent form returns a rate that is not numeric.
      decimal spotRate = decimal.Parse(this._parentForm.GetBidAskRate(this.OCO2SellBuyType, this.OCO2ExeCondition));
      // The rate editor starts in specified-rate mode with the value and condition carried in the
      // order parameters.
      this.ctrlOCO2RateAndRateDiff.Initialization(this.m_OrderParas.specRateValue, spotRate, this._parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(), true, this.OCO2SellBuyType, this._parentForm.SymbolCode, this.m_OrderParas.exeCondition);
      // The condition buttons are restricted before the decimal places are applied; the common
      // control is not refreshed here.
      this.SetHideShowCtrlsOCO2ByExeCondition();
      this.UpdateDecimalPlaces(false, false);
      ResourceManager resourceManager = new ResourceManager(typeof (OrderToolTip));
      CultureInfo culture = this._parentForm.Culture;
      this.toolTipOCO.SetToolTip(this.rdOCO2Sell, resourceManager.GetString("IDS_RDOCO2SELL_TOOLTIP", culture));
      this.toolTipOCO.SetToolTip(this.rdOCO2Buy, resourceManager.GetString("IDS_RDOCO2BUY_TOOLTIP", culture));
      this.rdOCO2Sell.MouseEnter += new EventHandler(this.rdOCO2Sell_MouseEnter);
      this.rdOCO2Buy.MouseEnter += new EventHandler(this.rdOCO2Buy_MouseEnter);
      // The flow break after the trail button puts the bid/ask stop button on its own row.
      this.ExeConditionOCO2Panel.SetFlowBreak(this.conditionTrailRadButton, true);
      this.conditionBidAskStopRadButton.Visible = this._parentForm.IsShowBidAskStop;
      // Set last, so every earlier step runs with the load-guarded handlers still inactive.
      this.m_IsLoadComplete = true;
    }

    /// <summary>
    /// Tool Tipが有効化の場合だけ（アクティブ化）にする。
    /// </summary>
    private void ActiveToolTipOnControl()
    {
      // Turning Active off and on again resets the tooltip so it shows again on the next hover.
      if (this._enableToolTip)
      {
        this.toolTipOCO.Active = false;
        this.toolTipOCO.Active = true;
      }
      else
        this.toolTipOCO.Active = false;
    }

    private void rdOCO2Buy_MouseEnter(object sender, EventArgs e)
    {
      this.ActiveToolTipOnControl();
    }

    private void rdOCO2Sell_MouseEnter(object sender, EventArgs e)
    {
      this.ActiveToolTipOnControl();
    }

    /// <summary>
    /// 各イベント生成
    /// </summary>
    private void AddEvent()
    {
      // Event wiring is delegated to the common control; OCO_Load calls this after Init.
      this.m_CtrlCommon.AddEvent();
    }

    /// <summary>
    /// 選択された通貨ペアの小数点以下有効桁数を更新
    /// </summary>
    /// <param name="isUpdateCtrlCommon">共通コントロールの表示を更新するか？</param>
    /// <param name="isRefreshFirstRate">新規or決済レートをリセットするか？</param>
    public void UpdateDecimalPlaces(bool isUpdateCtrlCommon, bool isRefreshFirstRate)
    {
      // The symbol is refreshed even when the currency box is missing, but the trail settings
      // below are then left as they were.
      this.m_SymBolCode = this._parentForm.SymbolCode;
      if (isUpdateCtrlCommon)
        this.ControlCommon.UpdateDecimalPlaces(isRefreshFirstRate);
      int num = 0;
      if (this._parentForm.CtrlCurrencyPairBox != null)
      {
        num = this._parentForm.CtrlCurrencyPairBox.GetDecimalPlaces();
        CURRENCYPAIR masterCurrencyPair = CurencyPairs.GetMasterCurrencyPair(this._parentForm.CurrencyPair.SymbolCode);
        // The rate editor is switched to the new pair only after the parent form has finished
        // loading.
        if (this._parentForm.LoadCompleted)
          this.ctrlOCO2RateAndRateDiff.ChangeCurrecyPair(this._parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(), this._parentForm.CurrencyPair.SymbolCode, decimal.Parse(this._parentForm.GetBidAskRate(this.OCO2SellBuyType, this.OCO2ExeCondition)), true);
        if (masterCurrencyPair != null)
        {
          // The pattern allows 7 minus the pair's decimal places as integer digits, then up to
          // that many decimals. For example, 3 places gives "^([0-9]{0,4})(\.[0-9]{0,3})?$".
          this.strExpTrailWidth = "^([0-9]{0,IDS_INTEGERLENGTH})(\\.[0-9]{0,IDS_DECIMALLENGTH})?$".Replace("IDS_INTEGERLENGTH", (7 - num).ToString()).Replace("IDS_DECIMALLENGTH", num.ToString());
          // Scales the limits to the pair's decimals. With 3 places, Maximum is 9999999 / 1000 =
          // 9999.999 and Increment is 0.001.
          decimal num1 = (decimal) Math.Pow(10.0, (double) num);
          this.nudTrailWidth.Maximum = new decimal(9999999) / num1;
          this.nudTrailWidth.Increment = Decimal.One / num1;
          this.nudTrailWidth.DecimalPlaces = num;
          this.nudTrailWidth.DecimalPlaceFormat = num;
          // The text check is unhooked while the master trail margin is written, so the pattern
          // check does not run on those writes. It is attached again afterwards.
          this.txtTempTrailWidthOCO2.TextChanged -= new EventHandler(this.txtTempTrailWidthOCO2_TextChanged);
          decimal result = 0M;
          // An unparseable TrailMargin gives a width of 0, while the text box still shows the raw
          // TrailMargin text.
          decimal.TryParse(masterCurrencyPair.TrailMargin, out result);
          this.nudTrailWidth.Value = result;
          this.txtTempTrailWidthOCO2.Text = masterCurrencyPair.TrailMargin;
          this.txtTempTrailWidthOCO2.TextChanged += new EventHandler(this.txtTempTrailWidthOCO2_TextChanged);
        }
        else
          this.txtTempTrailWidthOCO2.Text = string.Empty;
      }
    }

    /// <summary>
    /// OCO2にかかわるコントロールの表示状態を更新
    /// </summary>
    public void UpdateStatusOCO2()
    {
      // Does nothing before Init has run.
      if (!this.m_IsLoadComplete)
        return;
      this.SetHideShowCtrlsOCO2ByExeCondition();
      // Conditions are restricted first, so the quote is fetched for the condition that is now
      // checked.
      this.ctrlOCO2RateAndRateDiff.UpdateRate(this._parentForm.GetBidAskRate(this.OCO2SellBuyType, this.OCO2ExeCondition));
      this.CalculateRateOrRatePip();
      CURRENCYPAIR masterCurrencyPair = CurencyPairs.GetMasterCurrencyPair(this._parentForm.SymbolCode);
      // Each call resets the trail width to the pair's master margin. Here TextChanged stays
      // attached, so the pattern check sees the new text.
      if (masterCurrencyPair != null)
      {
        decimal result = 0M;
        decimal.TryParse(masterCurrencyPair.TrailMargin, out result);
        this.nudTrailWidth.Value = result;
        this.txtTempTrailWidthOCO2.Text = masterCurrencyPair.TrailMargin;
      }
      else
        this.txtTempTrailWidthOCO2.Text = string.Empty;
    }

    /// <summary>
    /// レート再描画
    /// </summary>
    public void CalculateRateOrRatePip()
    {
      if (!this.m_IsLoadComplete)
        return;
      // The common control is recalculated even when the currency box is missing; only the second
      // order's recalculation is skipped.
      this.ControlCommon.CalculateRateOrRatePip();
      if (this._parentForm.CtrlCurrencyPairBox == null)
        return;
      this.ctrlOCO2RateAndRateDiff.CalculateRateOrRatePip(decimal.Parse(this._parentForm.GetBidAskRate(this.OCO2SellBuyType, this.OCO2ExeCondition)), this.OCO2SellBuyType);
    }

    /// <summary>
    /// 執行条件によって、コントロール表示規制処理
    /// </summary>
    private void SetHideShowCtrlsOCO2ByExeCondition()
    {
      // True when the second order is on the same side as the parent form (2 sell, 1 buy).
      if (this._parentForm.SellBuyType == 2 && this.rdOCO2Sell.Checked || this._parentForm.SellBuyType == 1 && this.rdOCO2Buy.Checked)
      {
        switch (this.OCO1ExeCondition)
        {
          // On the same side, a limit first order forces a stop-loss second order and disables
          // limit. A stop or trail first order forces limit and disables the rest.
          case 2:
            this.conditionStopLossRadButton.Checked = true;
            this.conditionLimitRadButton.Enabled = false;
            this.conditionStopLossRadButton.Enabled = true;
            this.conditionBidAskStopRadButton.Enabled = true;
            this.conditionTrailRadButton.Enabled = true;
            break;
          case 3:
          case 9:
          case 17:
            this.conditionLimitRadButton.Checked = true;
            this.conditionLimitRadButton.Enabled = true;
            this.conditionStopLossRadButton.Enabled = false;
            this.conditionBidAskStopRadButton.Enabled = false;
            this.conditionTrailRadButton.Enabled = false;
            break;
        }
      }
      else
      {
        // On opposite sides, the rule is mirrored: a limit first order forces limit, and a stop or
        // trail first order forces stop loss. Codes other than 2, 3, 9 and 17 change nothing in
        // either case.
        switch (this.OCO1ExeCondition)
        {
          case 2:
            this.conditionLimitRadButton.Checked = true;
            this.conditionLimitRadButton.Enabled = true;
            this.conditionStopLossRadButton.Enabled = false;
            this.conditionBidAskStopRadButton.Enabled = false;
            this.conditionTrailRadButton.Enabled = false;
            break;
          case 3:
          case 9:
          case 17:
            this.conditionStopLossRadButton.Checked = true;
            this.conditionLimitRadButton.Enabled = false;
            this.conditionStopLossRadButton.Enabled = true;
            this.conditionBidAskStopRadButton.Enabled = true;
            this.conditionTrailRadButton.Enabled = true;
            break;
        }
      }
      // The rate editor is told the resulting condition. With trail checked, or nothing checked,
      // it is left unchanged.
      if (this.conditionLimitRadButton.Checked)
        this.ctrlOCO2RateAndRateDiff.ChangeExeCondition(2);
      else if (this.conditionStopLossRadButton.Checked)
        this.ctrlOCO2RateAndRateDiff.ChangeExeCondition(3);
      else
      {
        if (!this.conditionBidAskStopRadButton.Checked)
          return;
        this.ctrlOCO2RateAndRateDiff.ChangeExeCondition(17);
      }
    }

    /// <summary>
    /// OCOのバリデートチェック
    /// </summary>
    /// <returns>バリデートチェック結果</returns>
    private bool ValidateOCO()
    {
      bool flag = true;
      string str = "";
      ResourceManager resourceManager = new ResourceManager(typeof (OrderMessages));
      CultureInfo culture = this._parentForm.Culture;
      // Trail needs a non-zero width. Every other condition needs a specified rate that is neither
      // empty nor "-".
      if (this.OCO2ExeCondition == 9)
      {
        if (this.TrailWidth == 0M)
        {
          str = resourceManager.GetString("IDS_EXE_CONDITION_TRAIL_ERROR", culture);
          flag = false;
        }
      }
      else if (string.IsNullOrEmpty(this.ctrlOCO2RateAndRateDiff.GetInfo().SpecRate) || this.ctrlOCO2RateAndRateDiff.GetInfo().SpecRate.Equals("-"))
      {
        // Condition 2 gets the limit message; 3 and 17 both get the stop-loss message.
        if (this.OCO2ExeCondition == 2)
          str = resourceManager.GetString("IDS_EXE_CONDITION_LIMIT_ERROR", culture);
        else
          str = resourceManager.GetString("IDS_EXE_CONDITION_STOP_LOSS_BIG_ERROR", culture);
        flag = false;
      }
      // At most one message box is shown, and only on failure.
      if (!flag)
        Penguin.AppCode.CommonUtility.ShowMessage(resourceManager.GetString("IDS_MESSAGE_TITLE", culture), "IDS_INPUT_MESSAGE", str, this._parentForm);
      return flag;
    }

    /// <summary>
    /// 入力された情報のバリデートチェック
    /// </summary>
    /// <returns>バリデートチェック結果</returns>
    public bool ValidateInputtedInfor()
    {
      // The common control is checked first. Because of short-circuiting, a failure there stops
      // the check before any second-order message can appear.
      if (!this.ControlCommon.ValidateInputtedInfor() || !this.ValidateOCO())
        return false;
      return true;
    }

    /// <summary>
    /// グリッズへセットする注文情報リストを取得
    /// </summary>
    /// <returns>OrderDataクラスのリスト</returns>
    public List<OrderData> GetOrderData()
    {
      string formatDecimalPlaces = this._parentForm.FormatDecimalPlaces;
      List<OrderData> orderDataList = new List<OrderData>();
      OrderData orderData1 = this.ControlCommon.GetOrderData();
      OrderData orderData2 = new OrderData();
      // The second row gets sub-ID 12; its side and condition come from this control.
      orderData2.OrderSubID = (byte) 12;
      orderData2.SellBuyType = this.OCO2SellBuyType;
      orderData2.ExeCondition = this.OCO2ExeCondition;
      // Rate conditions take the lot from the parent form and the expiration from the first row.
      // Trail rows carry only the trail width. The ToString calls use the parent's decimal format.
      if (this.OCO2ExeCondition == 2 || this.OCO2ExeCondition == 3 || this.OCO2ExeCondition == 17)
      {
        orderData2.LotNumber = this._parentForm.LotNumberValue.ToString();
        orderData2.Rate = this.OCO2SpecRate.ToString(formatDecimalPlaces);
        orderData2.ExpirationType = orderData1.ExpirationType;
        orderData2.ExpirationDate = orderData1.ExpirationDate;
      }
      else if (this.OCO2ExeCondition == 9)
        orderData2.Trail = this.TrailWidth.ToString(formatDecimalPlaces);
      // The first order always comes before the second in the list.
      orderDataList.Add(orderData1);
      orderDataList.Add(orderData2);
      return orderDataList;
    }

    /// <summary>テーマをセットする</summary>
    private void SetThemes()
    {
      // Applies the current theme's background, text colour and middle font to this control's own
      // labels and buttons.
      this.BackColor = ThemeProvider.GetTheme().pictureBox_color;
      this.flPanelMain.BackColor = ThemeProvider.GetTheme().pictureBox_color;
      this.labelTitle1.ForeColor = ThemeProvider.GetTheme().orderButton_foreColor;
      this.labelTitle2.ForeColor = ThemeProvider.GetTheme().orderButton_foreColor;
      this.lblOCO2SellBuyTitle.ForeColor = ThemeProvider.GetTheme().orderButton_foreColor;
      this.rdOCO2Sell.ForeColor = ThemeProvider.GetTheme().orderButton_foreColor;
      this.rdOCO2Buy.ForeColor = ThemeProvider.GetTheme().orderButton_foreColor;
      this.lblOCO2ExeConditionTitle.ForeColor = ThemeProvider.GetTheme().orderButton_foreColor;
      this.conditionFlowPanel.ForeColor = ThemeProvider.GetTheme().orderButton_foreColor;
      this.lblTrailTitle.ForeColor = ThemeProvider.GetTheme().orderButton_foreColor;
      this.conditionBidAskStopRadButton.ForeColor = ThemeProvider.GetTheme().orderButton_foreColor;
      this.lblOCO2SellBuyTitle.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.rdOCO2Sell.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.rdOCO2Buy.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.lblOCO2ExeConditionTitle.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.conditionFlowPanel.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.conditionLimitRadButton.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.conditionStopLossRadButton.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.conditionTrailRadButton.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.labelTitle1.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.labelTitle2.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.lblTrailTitle.Font = ThemeProvider.GetTheme().orderButton_middleFont;
      this.conditionBidAskStopRadButton.Font = ThemeProvider.GetTheme().orderButton_middleFont;
    }

    /// <summary>
    /// 言語設定
    /// </summary>
    /// <param name="info">言語タイプ</param>
    public override void ApplyLanguage(CultureInfo info)
    {
      base.ApplyLanguage(info);
      // The common control and the rate editor are relabelled first, then the labels owned here.
      if (this.ControlCommon != null)
        this.ControlCommon.ApplyLanguage(info);
      this.ctrlOCO2RateAndRateDiff.ApplyLanguage(info);
      ResourceManager resourceManager = new ResourceManager(typeof (Penguin.Languages.Order));
      this.labelTitle1.Text = resourceManager.GetString("IDS_DISPLAY_ONE", info);
      this.labelTitle2.Text = resourceManager.GetString("IDS_DISPLAY_TWO", info);
      this.lblOCO2SellBuyTitle.Text = resourceManager.GetString("IDS_DISPLAY_SELLBUY", info);
      this.rdOCO2Sell.Text = resourceManager.GetString("IDS_DISPLAY_SELL", info);
      this.rdOCO2Buy.Text = resourceManager.GetString("IDS_DISPLAY_BUY", info);
      this.lblOCO2ExeConditionTitle.Text = resourceManager.GetString("IDS_DISPLAY_EXECONDITION", info);
      // The condition button captions come from the shared order-type table, keyed by the same
      // condition codes.
      this.conditionLimitRadButton.Text = Penguin.AppCode.Common.dicOrderType[(byte) 2];
      this.conditionStopLossRadButton.Text = Penguin.AppCode.Common.dicOrderType[(byte) 3];
      this.conditionTrailRadButton.Text = Penguin.AppCode.Common.dicOrderType[(byte) 9];
      // The bid/ask stop caption follows the parent form's side here. rdOCO2Buy_CheckedChanged
      // later picks it from the second order's side.
      if (this._parentForm.SellBuyType == 1)
        this.conditionBidAskStopRadButton.Text = resourceManager.GetString("IDS_DISPLAY_BIDASK", info);
      else
        this.conditionBidAskStopRadButton.Text = resourceManager.GetString("IDS_DISPLAY_ASKBID", info);
      this.btnTrailValue_1.Text = resourceManager.GetString("BTN_VALUE_10", info);
      this.lblTrailTitle.Text = resourceManager.GetString("IDS_DISPLAY_TRAIL", info);
      // Trail buttons and rate input limits are rebuilt for the new culture.
      this.InitInputSetting();
    }

    /// <summary>
    /// テーマ設定
    /// </summary>
    /// <param name="theme">テーマ</param>
    public override void ApplyTheme(int theme)
    {
      base.ApplyTheme(theme);
      if (this.ControlCommon == null)
        return;
      this.ControlCommon.ApplyTheme(theme);
    }

    /// <summary>
    /// ツールチップ表示有無設定処理
    /// </summary>
    /// <param name="enable">ツールチップ表示可否</param>
    public override void Tooltip(bool enable)
    {
      base.Tooltip(enable);
      this._enableToolTip = enable;
      // Active is set directly here; mouse-enter handlers re-arm it later only while enabled.
      this.toolTipOCO.Active = enable;
      if (this.ControlCommon == null)
        return;
      this.ControlCommon.Tooltip(enable);
    }

    private void txtTempTrailWidthOCO2_TextChanged(object sender, EventArgs e)
    {
      // Skips text it already accepted, including the text it writes back itself, and skips all
      // checking until a pattern exists.
      if (this.txtTempTrailWidthOCO2.Text == this.strTempTrailWidthOCO2 || this.strExpTrailWidth == null)
        return;
      Regex regex = new Regex(this.strExpTrailWidth);
      string input = ((TextBoxBase) sender).Text;
      // Rejected input is replaced by the last accepted text, and the caret returns to where it
      // was before the key press.
      if (!regex.IsMatch(input))
      {
        this.txtTempTrailWidthOCO2.Text = this.strTempTrailWidthOCO2;
        this.txtTempTrailWidthOCO2.SelectionStart = this.startIndex;
      }
      else
      {
        this.strTempTrailWidthOCO2 = this.txtTempTrailWidthOCO2.Text;
        // Accepted non-empty text is left for the numeric box to parse itself.
        if (!(this.txtTempTrailWidthOCO2.Text == string.Empty))
          return;
        // Emptied text sets the value to 0 and clears the box again, so it stays blank after the
        // value reset.
        this.nudTrailWidth.Value = 0M;
        this.txtTempTrailWidthOCO2.Text = string.Empty;
      }
    }

    private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
    {
      // Runs on key down, before the text changes, so the caret position saved is the one from
      // before the edit.
      this.startIndex = this.txtTempTrailWidthOCO2.SelectionStart;
    }

    private void OCO_Load(object sender, EventArgs e)
    {
      // Load can fire again if the control is re-parented; this guard keeps Init and AddEvent to
      // one run.
      if (this.m_IsLoadComplete)
        return;
      this.Init();
      this.AddEvent();
      this.btnTrailValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
      this.btnTrailValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;
    }

    private void rdOCO2Buy_CheckedChanged(object sender, EventArgs e)
    {
      // Condition restriction and rate recalculation run only after Init; the tab-stop and caption
      // updates run every time.
      if (this.m_IsLoadComplete)
      {
        this.SetHideShowCtrlsOCO2ByExeCondition();
        this.CalculateRateOrRatePip();
      }
      this.rdOCO2Sell.TabStop = true;
      ResourceManager resourceManager = new ResourceManager(typeof (Penguin.Languages.Order));
      // Fires for both sides, because buy unchecks when sell checks. The caption is chosen by
      // which side is now selected.
      if (this.rdOCO2Sell.Checked)
        this.conditionBidAskStopRadButton.Text = resourceManager.GetString("IDS_DISPLAY_ASKBID", this._parentForm.Culture);
      else
        this.conditionBidAskStopRadButton.Text = resourceManager.GetString("IDS_DISPLAY_BIDASK", this._parentForm.Culture);
    }

    private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      int result = 0;
      // The item text is read as a count of the smallest step. With DecimalPlaceFormat 3, an item
      // of 10 adds 0.010. The sum is capped at Maximum, and text that does not parse as an integer
      // sets the width to 0.
      if (Penguin.AppCode.CommonUtility.TryParseInt(e.ClickedItem.Text, ref result))
      {
        decimal num = (decimal) Math.Pow(10.0, (double) -this.nudTrailWidth.DecimalPlaceFormat);
        if (this.nudTrailWidth.Maximum < this.nudTrailWidth.Value + (decimal) result * num)
          this.nudTrailWidth.Value = this.nudTrailWidth.Maximum;
        else
          this.nudTrailWidth.Value += (decimal) result * num;
        this.ctmnsTrailList.Close();
        this.ctmnsTrailList.Visible = false;
      }
      else
        this.nudTrailWidth.Value = 0M;
    }

    private void btnTrailValueExtend_Click(object sender, EventArgs e)
    {
      if (!this.m_IsAutoClose)
      {
        // Opens the menu 15 px right of the click point. e is cast to MouseEventArgs.
        this.ctmnsTrailList.Show(this.btnTrailValue_Extend, ((MouseEventArgs) e).X + 15, ((MouseEventArgs) e).Y);
        this.m_IsMenuShowed = true;
      }
      else
      {
        this.m_IsAutoClose = true;
        this.m_IsMenuShowed = false;
      }
    }

    private void btTrailValue_Click(object sender, EventArgs e)
    {
      int result = 0;
      // Same stepping as the menu: the parsed integer times 10 to the minus DecimalPlaceFormat is
      // added, capped at Maximum.
      if (Penguin.AppCode.CommonUtility.TryParseInt(((PCButton) sender).Text, ref result))
      {
        decimal num = (decimal) Math.Pow(10.0, (double) -this.nudTrailWidth.DecimalPlaceFormat);
        if (this.nudTrailWidth.Maximum < this.nudTrailWidth.Value + (decimal) result * num)
          this.nudTrailWidth.Value = this.nudTrailWidth.Maximum;
        else
          this.nudTrailWidth.Value += (decimal) result * num;
      }
      else
      {
        // Button text that does not parse as an integer clears the width to 0 and empties the text
        // box.
        this.nudTrailWidth.Value = 0M;
        this.txtTempTrailWidthOCO2.Text = "";
      }
    }

    private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      // Clears m_IsAutoClose only after a menu has been shown by the extend button.
      if (!this.m_IsMenuShowed)
        return;
      this.m_IsAutoClose = false;
    }

    /// <summary>
    /// 入力制限のあるコントロールの入力設定を初期化
    /// </summary>
    public void InitInputSetting()
    {
      // Trail step buttons and their menu are set up with the parent form's culture.
      Penguin.AppCode.CommonUtility.SetupTrailButtons(this.btnTrailValue_1, this.btnTrailValue_2, this.btnTrailValue_3, this.btnTrailValue_Extend, this.ctmnsTrailList, this._parentForm.Culture);
      // The rate editor may not exist yet, so its input setup is skipped when it is null.
      if (this.ctrlOCO2RateAndRateDiff == null)
        return;
      this.ctrlOCO2RateAndRateDiff.InitInputSetting();
    }

    private void conditionRadButtonOCO1_CheckedChanged(object sender, EventArgs e)
    {
      this.SetHideShowCtrlsOCO2ByExeCondition();
    }

    private void conditionRadButtonOCO2_CheckedChanged(object sender, EventArgs e)
    {
      // A radio button switch raises this event once for the button being unchecked and once for
      // the one being checked; only the checked call does the work.
      if (!(sender as RadioButton).Checked)
        return;
      // Layout is suspended so both panel visibility changes are applied in one relayout.
      this.SuspendLayout();
      // Rate conditions show the rate editor and recalculate its rate; trail hides it. The trail
      // panel is shown only for trail.
      if (this.conditionLimitRadButton.Checked || this.conditionStopLossRadButton.Checked || this.conditionBidAskStopRadButton.Checked)
      {
        this.panelLimt_StopLoss.Visible = true;
        this.CalculateRateOrRatePip();
      }
      else if (this.conditionTrailRadButton.Checked)
        this.panelLimt_StopLoss.Visible = false;
      this.panelTrail.Visible = this.conditionTrailRadButton.Checked;
      this.ResumeLayout();
    }

    private void flPanelContainer1_Paint(object sender, PaintEventArgs e)
    {
      Panel panel = (Panel) sender;
      if (panel == null)
        return;
      Rectangle clientRectangle = panel.ClientRectangle;
      // ClientRectangle.Bottom is one past the last pixel row, so the height is reduced to keep
      // the line inside the panel. The line is inset 6 px at each end.
      --clientRectangle.Height;
      e.Graphics.DrawLine(new Pen(FormHelper.DemoBorderColor), 6, clientRectangle.Bottom, clientRectangle.Right - 6, clientRectangle.Bottom);
    }

    private void ControlBorder_Paint(object sender, PaintEventArgs e)
    {
      FormHelper.DrawControlBorder(sender, e);
    }

    private void flPanelMain_Paint(object sender, PaintEventArgs e)
    {
      // Draws one line near the top and a second one 2 px above the second order's panel,
      // separating the two orders.
      FormHelper.DrawTopLine(this.flPanelMain, e, 1);
      if (this.panelOCO2 == null)
        return;
      FormHelper.DrawTopLine(this.flPanelMain, e, this.panelOCO2.Location.Y - 2);
    }

    /// <summary>グローバル リソースをクリーンアップします。</summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container, which owns toolTipOCO, then lets the base class dispose
      // the child controls.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。</summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.flPanelMain = new FlowLayoutPanel();
      this.labelTitle1 = new Label();
      this.panelOCO1Container = new Panel();
      this.panelOCO2 = new FlowLayoutPanel();
      this.labelTitle2 = new Label();
      this.panelSellBuyControls = new Panel();
      this.lblOCO2SellBuyTitle = new Label();
      this.panelSellBuyRadControls = new Panel();
      this.rdOCO2Sell = new PCRadioButton();
      this.rdOCO2Buy = new PCRadioButton();
      this.conditionFlowPanel = new Panel();
      this.lblOCO2ExeConditionTitle = new Label();
      this.ExeConditionOCO2Panel = new FlowLayoutPanel();
      this.conditionLimitRadButton = new PCRadioButton();
      this.conditionStopLossRadButton = new PCRadioButton();
      this.conditionTrailRadButton = new PCRadioButton();
      this.conditionBidAskStopRadButton = new PCRadioButton();
      this.ctrlOCO2RateAndRateDiff = new RateAndRateDiff();
      this.panelLimt_StopLoss = new Penguin.Controls.CustomControl.CustomPanel();
      this.panelTrail = new Penguin.Controls.CustomControl.CustomPanel();
      this.lblTrailTitle = new Label();
      this.nudTrailWidth = new PCNumericUpDown();
      this.btnTrailValue_1 = new PCButton();
      this.btnTrailValue_3 = new PCButton();
      this.btnTrailValue_2 = new PCButton();
      this.btnTrailValue_Extend = new PCCircleButton();
      this.ctmnsTrailList = new ContextMenuStrip();
      this.toolTipOCO = new ToolTip(this.components);
      this.flPanelMain.SuspendLayout();
      this.panelOCO2.SuspendLayout();
      this.panelSellBuyControls.SuspendLayout();
      this.panelSellBuyRadControls.SuspendLayout();
      this.conditionFlowPanel.SuspendLayout();
      this.ExeConditionOCO2Panel.SuspendLayout();
      this.panelTrail.SuspendLayout();
      this.SuspendLayout();
      this.ctmnsTrailList.Name = "_contextMenuStrip";
      this.ctmnsTrailList.Size = new Size(61, 4);
      this.ctmnsTrailList.ItemClicked += new ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
      this.ctmnsTrailList.Closed += new ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
      this.flPanelMain.AutoSize = true;
      this.flPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.flPanelMain.Controls.Add(this.labelTitle1);
      this.flPanelMain.Controls.Add(this.panelOCO1Container);
      this.flPanelMain.Controls.Add(this.panelOCO2);
      this.flPanelMain.FlowDirection = FlowDirection.TopDown;
      this.flPanelMain.Location = new Point(0, 0);
      this.flPanelMain.Margin = new Padding(0);
      this.flPanelMain.Name = "flPanelMain";
      this.flPanelMain.Size = new Size(303, 205);
      this.flPanelMain.TabIndex = 0;
      this.flPanelMain.Paint += new PaintEventHandler(this.flPanelMain_Paint);
      this.labelTitle1.AutoSize = true;
      this.labelTitle1.BackColor = Color.Transparent;
      this.labelTitle1.Location = new Point(3, 6);
      this.labelTitle1.Margin = new Padding(3, 6, 3, 3);
      this.labelTitle1.Name = "lblTitleOCO1";
      this.labelTitle1.Padding = new Padding(3);
      this.labelTitle1.Size = new Size(74, 19);
      this.labelTitle1.TabIndex = 58;
      this.labelTitle1.Text = "1つ目の注文";
      this.panelOCO1Container.Location = new Point(0, 28);
      this.panelOCO1Container.Margin = new Padding(0);
      this.panelOCO1Container.MinimumSize = new Size(300, 0);
      this.panelOCO1Container.Name = "panelOCO1Container";
      this.panelOCO1Container.Size = new Size(300, 25);
      this.panelOCO1Container.TabIndex = 1;
      this.panelOCO2.AutoSize = true;
      this.panelOCO2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.panelOCO2.Controls.Add(this.labelTitle2);
      this.panelOCO2.Controls.Add(this.panelSellBuyControls);
      this.panelOCO2.Controls.Add(this.conditionFlowPanel);
      this.panelOCO2.Controls.Add(this.panelLimt_StopLoss);
      this.panelOCO2.Controls.Add(this.panelTrail);
      this.panelOCO2.FlowDirection = FlowDirection.TopDown;
      this.panelOCO2.Location = new Point(0, 59);
      this.panelOCO2.Margin = new Padding(0, 6, 0, 0);
      this.panelOCO2.Name = "panelOCO2";
      this.panelOCO2.Padding = new Padding(3, 0, 0, 0);
      this.panelOCO2.Size = new Size(303, 146);
      this.panelOCO2.TabIndex = 1;
      this.labelTitle2.AutoSize = true;
      this.labelTitle2.BackColor = Color.Transparent;
      this.labelTitle2.Location = new Point(6, 3);
      this.labelTitle2.Margin = new Padding(3);
      this.labelTitle2.Name = "lblTitleOCO2";
      this.labelTitle2.Padding = new Padding(3);
      this.labelTitle2.Size = new Size(74, 19);
      this.labelTitle2.TabIndex = 57;
      this.labelTitle2.Text = "2つ目の注文";
      this.panelSellBuyControls.AutoSize = true;
      this.panelSellBuyControls.Controls.Add(this.lblOCO2SellBuyTitle);
      this.panelSellBuyControls.Controls.Add(this.panelSellBuyRadControls);
      this.panelSellBuyControls.Location = new Point(3, 25);
      this.panelSellBuyControls.Margin = new Padding(0);
      this.panelSellBuyControls.Name = "panelSellBuyControls";
      this.panelSellBuyControls.Size = new Size(159, 22);
      this.panelSellBuyControls.TabIndex = 58;
      this.lblOCO2SellBuyTitle.AutoSize = true;
      this.lblOCO2SellBuyTitle.Location = new Point(3, 3);
      this.lblOCO2SellBuyTitle.Margin = new Padding(0);
      this.lblOCO2SellBuyTitle.Name = "lblOCO2SellBuyTitle";
      this.lblOCO2SellBuyTitle.Padding = new Padding(3);
      this.lblOCO2SellBuyTitle.Size = new Size(48, 19);
      this.lblOCO2SellBuyTitle.TabIndex = 50;
      this.lblOCO2SellBuyTitle.Text = "売買区分";
      this.lblOCO2SellBuyTitle.Paint += new PaintEventHandler(this.ControlBorder_Paint);
      this.panelSellBuyRadControls.AutoSize = true;
      this.panelSellBuyRadControls.Controls.Add(this.rdOCO2Sell);
      this.panelSellBuyRadControls.Controls.Add(this.rdOCO2Buy);
      this.panelSellBuyRadControls.Location = new Point(76, 1);
      this.panelSellBuyRadControls.Margin = new Padding(1);
      this.panelSellBuyRadControls.Name = "panelSellBuyRadControls";
      this.panelSellBuyRadControls.Size = new Size(82, 20);
      this.panelSellBuyRadControls.TabIndex = 59;
      this.panelSellBuyRadControls.Paint += new PaintEventHandler(this.ControlBorder_Paint);
      this.rdOCO2Sell.AutoSize = true;
      this.rdOCO2Sell.DisableForeColor = Color.Empty;
      this.rdOCO2Sell.Location = new Point(3, 1);
      this.rdOCO2Sell.Name = "rdOCO2Sell";
      this.rdOCO2Sell.Size = new Size(38, 16);
      this.rdOCO2Sell.TabIndex = 0;
      this.rdOCO2Sell.TabStop = true;
      this.rdOCO2Sell.Text = "売";
      this.rdOCO2Sell.UseVisualStyleBackColor = true;
      this.rdOCO2Buy.AutoSize = true;
      this.rdOCO2Buy.DisableForeColor = Color.Empty;
      this.rdOCO2Buy.Location = new Point(40, 1);
      this.rdOCO2Buy.Name = "rdOCO2Buy";
      this.rdOCO2Buy.Size = new Size(39, 16);
      this.rdOCO2Buy.TabIndex = 1;
      this.rdOCO2Buy.TabStop = true;
      this.rdOCO2Buy.Text = "買";
      this.rdOCO2Buy.UseVisualStyleBackColor = true;
      this.rdOCO2Buy.CheckedChanged += new EventHandler(this.rdOCO2Buy_CheckedChanged);
      this.conditionFlowPanel.AutoSize = true;
      this.conditionFlowPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.conditionFlowPanel.Controls.Add(this.lblOCO2ExeConditionTitle);
      this.conditionFlowPanel.Controls.Add(this.ExeConditionOCO2Panel);
      this.conditionFlowPanel.Location = new Point(3, 47);
      this.conditionFlowPanel.Margin = new Padding(0);
      this.conditionFlowPanel.MaximumSize = new Size(300, 99);
      this.conditionFlowPanel.Name = "conditionFlowPanel";
      this.conditionFlowPanel.Size = new Size(226, 23);
      this.conditionFlowPanel.TabIndex = 104;
      this.lblOCO2ExeConditionTitle.AutoSize = true;
      this.lblOCO2ExeConditionTitle.Location = new Point(3, 1);
      this.lblOCO2ExeConditionTitle.Margin = new Padding(3);
      this.lblOCO2ExeConditionTitle.Name = "lblOCO2ExeConditionTitle";
      this.lblOCO2ExeConditionTitle.Padding = new Padding(3);
      this.lblOCO2ExeConditionTitle.Size = new Size(75, 19);
      this.lblOCO2ExeConditionTitle.TabIndex = 49;
      this.lblOCO2ExeConditionTitle.Text = "EXEcondition";
      this.ExeConditionOCO2Panel.AutoSize = true;
      this.ExeConditionOCO2Panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.ExeConditionOCO2Panel.Controls.Add(this.conditionLimitRadButton);
      this.ExeConditionOCO2Panel.Controls.Add(this.conditionStopLossRadButton);
      this.ExeConditionOCO2Panel.Controls.Add(this.conditionTrailRadButton);
      this.ExeConditionOCO2Panel.Controls.Add(this.conditionBidAskStopRadButton);
      this.ExeConditionOCO2Panel.Location = new Point(76, 3);
      this.ExeConditionOCO2Panel.Margin = new Padding(1);
      this.ExeConditionOCO2Panel.Name = "ExeConditionOCO2Panel";
      this.ExeConditionOCO2Panel.Size = new Size(149, 18);
      this.ExeConditionOCO2Panel.TabIndex = 62;
      this.ExeConditionOCO2Panel.Paint += new PaintEventHandler(this.ControlBorder_Paint);
      this.conditionLimitRadButton.AutoSize = true;
      this.conditionLimitRadButton.DisableForeColor = Color.FromArgb(153, 153, 153);
      this.conditionLimitRadButton.Location = new Point(3, 1);
      this.conditionLimitRadButton.Margin = new Padding(3, 1, 3, 1);
      this.conditionLimitRadButton.Name = "conditionLimitRadButton";
      this.conditionLimitRadButton.Size = new Size(43, 16);
      this.conditionLimitRadButton.TabIndex = 6;
      this.conditionLimitRadButton.Text = "Limit";
      this.conditionLimitRadButton.UseVisualStyleBackColor = true;
      this.conditionLimitRadButton.CheckedChanged += new EventHandler(this.conditionRadButtonOCO2_CheckedChanged);
      this.conditionStopLossRadButton.AutoSize = true;
      this.conditionStopLossRadButton.DisableForeColor = Color.Empty;
      this.conditionStopLossRadButton.Location = new Point(55, 1);
      this.conditionStopLossRadButton.Margin = new Padding(3, 1, 3, 1);
      this.conditionStopLossRadButton.Name = "conditionStopLossRadButton";
      this.conditionStopLossRadButton.Size = new Size(66, 16);
      this.conditionStopLossRadButton.TabIndex = 7;
      this.conditionStopLossRadButton.Text = "StopLoss";
      this.conditionStopLossRadButton.UseVisualStyleBackColor = true;
      this.conditionStopLossRadButton.CheckedChanged += new EventHandler(this.conditionRadButtonOCO2_CheckedChanged);
      this.conditionTrailRadButton.AutoSize = true;
      this.conditionTrailRadButton.DisableForeColor = Color.Empty;
      this.conditionTrailRadButton.Location = new Point(105, 1);
      this.conditionTrailRadButton.Margin = new Padding(3, 1, 3, 1);
      this.conditionTrailRadButton.Name = "conditionTrailRadButton";
      this.conditionTrailRadButton.Size = new Size(41, 16);
      this.conditionTrailRadButton.TabIndex = 8;
      this.conditionTrailRadButton.Text = "Trail";
      this.conditionTrailRadButton.UseVisualStyleBackColor = true;
      this.conditionTrailRadButton.CheckedChanged += new EventHandler(this.conditionRadButtonOCO2_CheckedChanged);
      this.conditionBidAskStopRadButton.AutoSize = true;
      this.conditionBidAskStopRadButton.DisableForeColor = Color.Empty;
      this.conditionBidAskStopRadButton.Location = new Point(105, 1);
      this.conditionBidAskStopRadButton.Margin = new Padding(3, 1, 3, 1);
      this.conditionBidAskStopRadButton.Name = "conditionBidAskStopRadButton";
      this.conditionBidAskStopRadButton.Size = new Size(41, 16);
      this.conditionBidAskStopRadButton.TabIndex = 9;
      this.conditionBidAskStopRadButton.Text = "Stop";
      this.conditionBidAskStopRadButton.UseVisualStyleBackColor = true;
      this.conditionBidAskStopRadButton.CheckedChanged += new EventHandler(this.conditionRadButtonOCO2_CheckedChanged);
      this.panelLimt_StopLoss.AutoSize = true;
      this.panelLimt_StopLoss.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.panelLimt_StopLoss.Controls.Add(this.ctrlOCO2RateAndRateDiff);
      this.panelLimt_StopLoss.Location = new Point(0, 70);
      this.panelLimt_StopLoss.Margin = new Padding(0);
      this.panelLimt_StopLoss.Name = "panelLimt_StopLoss";
      this.panelLimt_StopLoss.Size = new Size(308, 48);
      this.panelLimt_StopLoss.TabIndex = 4;
      this.ctrlOCO2RateAndRateDiff.AutoSize = true;
      this.ctrlOCO2RateAndRateDiff.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.ctrlOCO2RateAndRateDiff.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.ctrlOCO2RateAndRateDiff.Location = new Point(0, 0);
      this.ctrlOCO2RateAndRateDiff.Margin = new Padding(0);
      this.ctrlOCO2RateAndRateDiff.Name = "ctrlOCO2RateAndRateDiff";
      this.ctrlOCO2RateAndRateDiff.PreventUpdate = false;
      this.ctrlOCO2RateAndRateDiff.Size = new Size(300, 50);
      this.ctrlOCO2RateAndRateDiff.TabIndex = 0;
      this.panelTrail.AutoSize = true;
      this.panelTrail.Controls.Add(this.lblTrailTitle);
      this.panelTrail.Controls.Add(this.nudTrailWidth);
      this.panelTrail.Controls.Add(this.btnTrailValue_1);
      this.panelTrail.Controls.Add(this.btnTrailValue_3);
      this.panelTrail.Controls.Add(this.btnTrailValue_2);
      this.panelTrail.Controls.Add(this.btnTrailValue_Extend);
      this.panelTrail.Location = new Point(3, 120);
      this.panelTrail.Margin = new Padding(0);
      this.panelTrail.Name = "panelTrail";
      this.panelTrail.Size = new Size(273, 26);
      this.panelTrail.TabIndex = 0;
      this.lblTrailTitle.AutoSize = true;
      this.lblTrailTitle.Location = new Point(3, 4);
      this.lblTrailTitle.Name = "lblTrail_2";
      this.lblTrailTitle.Padding = new Padding(3);
      this.lblTrailTitle.Size = new Size(33, 19);
      this.lblTrailTitle.TabIndex = 67;
      this.lblTrailTitle.Text = "Trail";
      this.lblTrailTitle.Paint += new PaintEventHandler(this.ControlBorder_Paint);
      this.nudTrailWidth.BorderStyle = BorderStyle.FixedSingle;
      this.nudTrailWidth.DecimalPlaceFormat = 0;
      this.nudTrailWidth.ImeMode = ImeMode.Disable;
      this.nudTrailWidth.Location = new Point(76, 3);
      this.nudTrailWidth.Maximum = new Decimal(new int[4]
      {
        999999999,
         0,
         0,
         0
      });
      this.nudTrailWidth.Name = "nudTrailWidth";
      this.nudTrailWidth.Size = new Size(60, 20);
      this.nudTrailWidth.TabIndex = 1;
      this.nudTrailWidth.TextAlign = HorizontalAlignment.Right;
      this.nudTrailWidth.Value = new Decimal(new int[4]);
      this.nudTrailWidth.KeyDown += new KeyEventHandler(this.nudTrailWidth_KeyDown);
      this.btnTrailValue_1.BackColor = Color.Transparent;
      this.btnTrailValue_1.Location = new Point(138, 3);
      this.btnTrailValue_1.Name = "btnTrailValue_1";
      this.btnTrailValue_1.ReadOnly = false;
      this.btnTrailValue_1.Size = new Size(44, 20);
      this.btnTrailValue_1.TabIndex = 109;
      this.btnTrailValue_1.Text = "+10";
      this.btnTrailValue_1.UseVisualStyleBackColor = true;
      this.btnTrailValue_1.Click += new EventHandler(this.btTrailValue_Click);
      this.btnTrailValue_3.BackColor = Color.Transparent;
      this.btnTrailValue_3.Location = new Point(226, 3);
      this.btnTrailValue_3.Name = "btnTrailValue_3";
      this.btnTrailValue_3.ReadOnly = false;
      this.btnTrailValue_3.Size = new Size(44, 20);
      this.btnTrailValue_3.TabIndex = 111;
      this.btnTrailValue_3.Text = "Clear";
      this.btnTrailValue_3.UseVisualStyleBackColor = true;
      this.btnTrailValue_3.Click += new EventHandler(this.btTrailValue_Click);
      this.btnTrailValue_Extend.BackColor = Color.Transparent;
      this.btnTrailValue_Extend.BackgroundImageLayout = ImageLayout.Center;
      this.btnTrailValue_Extend.Location = new Point(272, 6);
      this.btnTrailValue_Extend.Name = "btnTrailValueExtend";
      this.btnTrailValue_Extend.ReadOnly = false;
      this.btnTrailValue_Extend.Size = new Size(14, 15);
      this.btnTrailValue_Extend.TabIndex = 112;
      this.btnTrailValue_Extend.TabStop = false;
      this.btnTrailValue_Extend.Text = null;
      this.btnTrailValue_Extend.UseVisualStyleBackColor = false;
      this.btnTrailValue_Extend.Click += new EventHandler(this.btnTrailValueExtend_Click);
      this.btnTrailValue_2.BackColor = Color.Transparent;
      this.btnTrailValue_2.Location = new Point(182, 3);
      this.btnTrailValue_2.Name = "btnTrailValue_2";
      this.btnTrailValue_2.ReadOnly = false;
      this.btnTrailValue_2.Size = new Size(44, 20);
      this.btnTrailValue_2.TabIndex = 110;
      this.btnTrailValue_2.Text = "+100";
      this.btnTrailValue_2.UseVisualStyleBackColor = true;
      this.btnTrailValue_2.Click += new EventHandler(this.btTrailValue_Click);
      this.toolTipOCO.ShowAlways = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.AutoSize = true;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.flPanelMain);
      this.DoubleBuffered = true;
      this.Margin = new Padding(0);
      this.Name = "OCOCtrl";
      this.Size = new Size(303, 205);
      this.Load += new EventHandler(this.OCO_Load);
      this.flPanelMain.ResumeLayout(false);
      this.flPanelMain.PerformLayout();
      this.panelOCO2.ResumeLayout(false);
      this.panelOCO2.PerformLayout();
      this.panelSellBuyControls.ResumeLayout(false);
      this.panelSellBuyControls.PerformLayout();
      this.panelSellBuyRadControls.ResumeLayout(false);
      this.panelSellBuyRadControls.PerformLayout();
      this.conditionFlowPanel.ResumeLayout(false);
      this.conditionFlowPanel.PerformLayout();
      this.ExeConditionOCO2Panel.ResumeLayout(false);
      this.ExeConditionOCO2Panel.PerformLayout();
      this.panelTrail.ResumeLayout(false);
      this.panelTrail.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
