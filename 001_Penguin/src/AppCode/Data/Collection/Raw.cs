/*
 * Holds the client's live price list, account margin data and profit/loss period summary in one
 * shared instance, and reacts to each rate pushed by PushHandler. The constructor subscribes
 * updateRate to PushHandler.RateReceived. Until UpdateInitPriceListSetting succeeds, a pushed rate
 * only patches the initial price list. After that, each rate drives chart updates, quotes for
 * related pairs, position and margin recalculation and snapshot copies. Once the push backlog has
 * been replayed, it also raises the UpdateRate event and checks alerts. UpdateAccount,
 * GetPeriodSummary and UpdateInitPriceListSetting each post a JSON request to the trading server
 * and replace cached data only on a success code.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;
using Penguin.Core.Data;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Forms;
using SYLENEX032000 = Penguin.Forms.HRSFX032000;
using OnCloseDelegateDelegate = Penguin.Dialogs.HRSFX031002.OnCloseDelegateDelegate;

namespace Penguin.AppCode.Data.Collection
{
  /// <summary>
  /// Reached only through Instance(), which stays null until CreateRawInstance has run.
  /// </summary>
  public class Raw
  {
    /// <summary>
    /// Set by CreateRawInstance and ReCreateRawInstance; Instance() returns it without creating
    /// one.
    /// </summary>
    private static Raw _raw = null;
    /// <summary>
    /// Taken only by the InitPriceListAndSetting getter, around the read of the _nowprice
    /// reference.
    /// </summary>
    private readonly object priceLock = new object();
    /// <summary>
    /// Static, so these locks are shared by every instance built by CreateRawInstance or
    /// ReCreateRawInstance.
    /// </summary>
    private static readonly object accountlockobj = new object();
    private static readonly object periodSummarylockobj = new object();
    /// <summary>
    /// Volatile because the server calls swap in whole new objects, and other threads read them
    /// through the properties below.
    /// </summary>
    private volatile GetInitPriceListAndSettings _nowprice;
    private volatile AccountReferenceService _accountReferenceService;
    private volatile GetProfitLossPeriodSummary _getProfitLossPeriodSummary;
    private string resultStatus;
    /// <summary>
    /// Stays false until UpdateInitPriceListSetting gets a success code; updateRate uses it to
    /// choose between full processing and only patching the initial list.
    /// </summary>
    private bool initializedPrice;
    /// <summary>
    /// Set by CheckAlertUpdate; its DecimalEffectDigit sets the number format used in alert
    /// dialogs.
    /// </summary>
    private MarketConditions m_CurrentCP;

    public string ResultStatus
    {
      get
      {
        return this.resultStatus;
      }
      set
      {
        this.resultStatus = value;
      }
    }

    /// <summary>
    /// Raised from updateRate with a null sender, only when prices are initialized and
    /// PushHandler.BacklogReplayed is true.
    /// </summary>
    public static event Raw.UpdateRateEventHandler UpdateRate;

    /// <summary>
    /// Starts with an empty quote list, so GetPriceAndQuotation returns blank quotes until entries
    /// are stored.
    /// </summary>
    private Raw()
    {
      PushHandler.RateReceived -= new PushHandler.RateReceivedHandler(this.updateRate);
      this._nowprice = new GetInitPriceListAndSettings();
      this._nowprice.PriceAndQuotationDtos = new List<PriceAndQuotation>();
      this.initializedPrice = false;
      this._accountReferenceService = new AccountReferenceService();
      this._getProfitLossPeriodSummary = new GetProfitLossPeriodSummary();
      PushHandler.RateReceived += new PushHandler.RateReceivedHandler(this.updateRate);
    }

    /// <summary>
    /// Handles one pushed rate, on whichever thread PushHandler raises RateReceived. Current holds
    /// this pair's quote and Related holds the pairs linked to it through the internal-exchange
    /// marker text.
    /// </summary>
    private void updateRate(object sender, PushHandler.RateEventArgs newRate)
    {
      // Rates that arrive while the push handler is inactive are dropped before any state changes.
      if (!PushHandler.Instance().IsActive)
        return;
      PushRate pushRate1 = new PushRate();
      List<PushRate> pushRateList = new List<PushRate>();
      List<PositionSearch> positionSearchList = new List<PositionSearch>();
      List<string> stringList = new List<string>();
      List<OtcPositionSummaryDto> list1 = new List<OtcPositionSummaryDto>();
      Rate newRate1 = newRate.Rate;
      CURRENCYPAIR pairWithMasterIndexSortedList = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(newRate.Rate.symbolCode);
      if (pairWithMasterIndexSortedList != null)
      {
        newRate1.MarketCondition = pairWithMasterIndexSortedList.MarketCondition;
        pushRate1.MarketCondition = pairWithMasterIndexSortedList.MarketCondition;
      }
      else
      {
        // A rate of a pair outside the master list has no market condition: it is passed over,
        // as the alert check passes it over.
        return;
      }
      // Every accepted rate is saved, whether or not the initial price list has been loaded.
      Transfer.SavePriceAndQuotationBasedOnForexPair(newRate.Rate);
      if (this.initializedPrice)
      {
        // Chart updates take a list, so the single rate is wrapped in a one-element list.
        List<Rate> rateCollection = new List<Rate>();
        rateCollection.Add(newRate1);
        Transfer.TransferChartRateData(rateCollection);
        ChartDataManager.UpdateTickChartData(rateCollection);
        ChartDataManager.UpdateRateForCandleChartData();
        pushRate1.PriceQuotation = this.GetPriceAndQuotation(newRate.Rate.symbolCode);
        // A pair whose text contains the marker is internal. Its related pairs are master pairs
        // whose quote currency (after '/') equals this pair's base currency (before '/'). For
        // example, current "A/B" relates to master "X/A". Each text must contain '/', or
        // Split(...)[1] throws.
        if (pushRate1.MarketCondition.SymbolText.Contains(js.bta(300966)))
        {
          pushRate1.IsInternalExchange = true;
          foreach (CURRENCYPAIR master in CurencyPairs.Instance().Master)
          {
            if (master.SymbolText.Split(new char[1]
            {
              '/'
            })[1].Equals(pushRate1.MarketCondition.SymbolText.Split(new char[1]
            {
              '/'
            })[0]))
            {
              PushRate pushRate2 = new PushRate();
              pushRate2.IsInternalExchange = false;
              pushRate2.MarketCondition = master.MarketCondition;
              // Only internal-pair relations add codes to stringList, which later widens the
              // position and order filters.
              stringList.Add(master.SymbolCode);
              pushRateList.Add(pushRate2);
            }
          }
        }
        else
        {
          pushRate1.IsInternalExchange = false;
          foreach (CURRENCYPAIR master in CurencyPairs.Instance().Master)
          {
            // For a non-internal pair, the related pairs are marker pairs whose base currency
            // equals this pair's quote currency. Their codes are not collected, so the filters
            // below match only the current pair.
            if (master.SymbolText.Contains(js.bta(300966)) && master.SymbolText.Split(new char[1]
            {
              '/'
            })[0].Equals(pushRate1.MarketCondition.SymbolText.Split(new char[1]
            {
              '/'
            })[1]))
            {
              PushRate pushRate2 = new PushRate();
              pushRate2.IsInternalExchange = false;
              pushRate2.MarketCondition = master.MarketCondition;
              pushRateList.Add(pushRate2);
            }
          }
        }
        // Related quotes are read after the save above, so they come from the same cached list.
        for (int index = 0; index < pushRateList.Count; ++index)
          pushRateList[index].PriceQuotation = this.GetPriceAndQuotation(pushRateList[index].MarketCondition.SymbolCode);
        // list1 is filled by ref only for pairs that CurencyPairs links to a CPI position.
        if (CurencyPairs.Instance().CheckRelationShipWithCPIPositionByCPText(rateCollection[0].MarketCondition.SymbolText))
          Transfer.RecalculatePositionSearch(rateCollection[0], ref list1);
        // Collects positions of the current pair, plus positions of related pairs when the current
        // pair is internal.
        for (int index = 0; index < RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos.Count; ++index)
        {
          PositionSearch positiontSearchDto = RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos[index];
          if (positiontSearchDto.SymbolCode.Equals(pushRate1.MarketCondition.SymbolCode))
            positionSearchList.Add(positiontSearchDto);
          else if (stringList.Contains(positiontSearchDto.SymbolCode))
            positionSearchList.Add(positiontSearchDto);
        }
        // When the margin system is "2", list1 is cleared and the server margin update replaces
        // it. A failure is logged as a stack trace and does not stop the rate handling.
        if (CurencyPairs.Instance().MarginCalculatingSystem == 2.ToString())
        {
          list1.Clear();
          try
          {
            Transfer.UpdateMarginForServer(stringList, positionSearchList, ref list1);
          }
          catch (Exception ex)
          {
            CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
          }
        }
        // Each collected order is written back over the first live entry whose OrderId +
        // OrderSubId equals its own.
        if (CurencyPairs.Instance().MarginCalculatingSystem == 2.ToString())
        {
          List<OrderSearch> orderSearchList = new List<OrderSearch>();
          for (int index = 0; index < RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.Count; ++index)
          {
            OrderSearch orderSearchDto = RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos[index];
            if (orderSearchDto.SymbolCode.Equals(pushRate1.MarketCondition.SymbolCode))
              orderSearchList.Add(orderSearchDto);
            else if (stringList.Contains(orderSearchDto.SymbolCode))
              orderSearchList.Add(orderSearchDto);
          }
          foreach (OrderSearch orderSearch in orderSearchList)
          {
            for (int index = 0; index < RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.Count; ++index)
            {
              OrderSearch orderSearchDto = RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos[index];
              if (orderSearchDto.OrderId + orderSearchDto.OrderSubId == orderSearch.OrderId + orderSearch.OrderSubId)
              {
                RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos[index] = orderSearch;
                break;
              }
            }
          }
        }
        Transfer.UpdateProfitLossPeriodSummary(rateCollection);
        // GetRange(0, Count) makes shallow copies of the live order, position and summary lists.
        // Later adds or removes on the live lists leave these snapshots unchanged, but the element
        // objects are shared.
        RawOrderList.Instance().LstOrderSearch_Copy = RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.GetRange(0, RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.Count);
        RawPosition.Instance().LstPositionSearch_Copy = RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos.GetRange(0, RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos.Count);
        RawPosition.Instance().LstPositionSummary_Copy = RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.GetRange(0, RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.Count);
        // While the backlog is replaying, state is updated silently: no event, chart mark or
        // alert.
        if (PushHandler.BacklogReplayed)
        {
          TranferEvent tranferEvent = new TranferEvent();
          tranferEvent.Current = pushRate1;
          tranferEvent.Related = pushRateList;
          // Static event with possibly no subscribers, so it is checked for null first.
          if (Raw.UpdateRate != null)
            Raw.UpdateRate(null, tranferEvent);
          string symbolCode = tranferEvent.Current.PriceQuotation.SymbolCode;
          try
          {
            // Marks the symbol for a chart data refresh. Any exception from this check-then-add is
            // swallowed so the alert check still runs.
            if (!SYLENEX032000.SymbolCodesNeedUpdateDataForChart.ContainsKey(symbolCode))
              SYLENEX032000.SymbolCodesNeedUpdateDataForChart.Add(symbolCode, symbolCode);
          }
          catch
          {
          }
          this.CheckAlertUpdate(null, tranferEvent);
        }
      }
      else
        Transfer.UpdateInitPriceListSettingFromRate(newRate.Rate);
    }

    /// <summary>
    /// Fires every enabled alert whose threshold lies between the previously stored price and the
    /// new one, for the side it names. For example, with threshold 150.00, OldBid 149.98 and new
    /// bid 150.01, the test 150.00 &gt; 149.98 &amp;&amp; 150.00 &lt;= 150.01 holds. Each fired
    /// setting is disabled, so it fires once. Every exception is swallowed.
    /// </summary>
    private void CheckAlertUpdate(object sender, TranferEvent e)
    {
      try
      {
        // A pair missing from the master list ends the check.
        CURRENCYPAIR pairWithMasterIndexSortedList = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(e.Current.MarketCondition.SymbolCode);
        if (pairWithMasterIndexSortedList == null)
          return;
        this.m_CurrentCP = pairWithMasterIndexSortedList.MarketCondition;
        List<cAlertObj> cAlertObjList = new List<cAlertObj>();
        // One wrapper is built per configured alert setting; without settings, the loop below does
        // nothing.
        if (PenguinApplicationSetting.Instance().Chart.AlertSettings != null)
        {
          List<AlertSetting> alertSettings = PenguinApplicationSetting.Instance().Chart.AlertSettings;
          for (int index = 0; index < alertSettings.Count; ++index)
          {
            cAlertObj cAlertObj = new cAlertObj();
            cAlertObj.Setting = alertSettings[index];
            cAlertObjList.Add(cAlertObj);
          }
        }
        double num = 0.0;
        if (!string.IsNullOrEmpty(CurencyPairs.Instance().AlertRate))
          num = double.Parse(CurencyPairs.Instance().AlertRate);
        Math.Pow(10.0, double.Parse(this.m_CurrentCP.DecimalEffectDigit) * -1.0);
        double.Parse(e.Current.PriceQuotation.BidRate);
        double.Parse(e.Current.PriceQuotation.AskRate);
        bool flag = false;
        List<AlertSetting> self = new List<AlertSetting>();
        foreach (cAlertObj cAlertObj in cAlertObjList)
        {
          // An alert applies only when its RateType equals this pair's symbol text.
          if (cAlertObj.Setting.RateType.Equals(e.Current.MarketCondition.SymbolText))
          {
            // The cached quote supplies OldBid and OldAsk, the prices before this rate.
            PriceAndQuotation priceAndQuotation = this.GetPriceAndQuotation(e.Current.MarketCondition.SymbolCode);
            // Settings whose BidAsk equals the marker are tested on the bid; all others are tested
            // on the ask.
            if (cAlertObj.Setting.BidAsk == js.bta(300153))
            {
              double baseValue = double.Parse(cAlertObj.Setting.RateValue);
              // The threshold counts as crossed in either direction. It must differ from the old
              // price and may equal the new one.
              if (cAlertObj.Setting.Enable && (baseValue < double.Parse(priceAndQuotation.OldBid) && baseValue >= double.Parse(e.Current.PriceQuotation.BidRate) || baseValue > double.Parse(priceAndQuotation.OldBid) && baseValue <= double.Parse(e.Current.PriceQuotation.BidRate)))
              {
                flag = true;
                cAlertObj.Setting.Enable = false;
                self.Add(cAlertObj.Setting);
              }
            }
            else
            {
              double baseValue = double.Parse(cAlertObj.Setting.RateValue);
              if (cAlertObj.Setting.Enable && (baseValue < double.Parse(priceAndQuotation.OldAsk) && baseValue >= double.Parse(e.Current.PriceQuotation.AskRate) || baseValue > double.Parse(priceAndQuotation.OldAsk) && baseValue <= double.Parse(e.Current.PriceQuotation.AskRate)))
              {
                flag = true;
                cAlertObj.Setting.Enable = false;
                self.Add(cAlertObj.Setting);
              }
            }
          }
        }
        // With nothing fired, there is no sound, log or event.
        if (!flag)
          return;
        // All fired settings share one sound, one log write and one EventCentral event.
        xutil.ChartPlaySound(0);
        AlertLog alertLog = new AlertLog();
        alertLog.Write(self);
        EventCentral.GetInstance().FireEvent(self, new MouseEventArgs(MouseButtons.Left, -5, 0, 0, 0));
        // Dialogs open only when AlertMethod is 0. Each dialog formats prices to the pair's
        // DecimalEffectDigit and stops the alert sound when closed.
        if (Penguin.AppCode.Data.Setting.AlertMethodSetting.Instance().AlertMethod != 0)
          return;
        foreach (AlertSetting alertSetting in self)
          xutil.ShowAlertDialog(alertSetting, new ResourceManager(typeof (Penguin.Languages.SYLENEX032000)), Workspace.Parent.Culture, Workspace.Parent, xutil.doCreateParserFormatDoubleToString(int.Parse(this.m_CurrentCP.DecimalEffectDigit)), new OnCloseDelegateDelegate(this.StopPlayAlert));
      }
      catch
      {
      }
    }

    private void StopPlayAlert()
    {
      PSound.StopAlert();
    }

    /// <summary>
    /// Never creates an instance; it returns null before CreateRawInstance.
    /// </summary>
    public static Raw Instance()
    {
      return Raw._raw;
    }

    /// <summary>
    /// Not locked. Two threads calling this together can each build an instance, and both would
    /// subscribe to PushHandler.
    /// </summary>
    public static void CreateRawInstance()
    {
      if (Raw._raw != null)
        return;
      Raw._raw = new Raw();
    }

    /// <summary>
    /// The old instance is taken off PushHandler.RateReceived first, so only the new one receives
    /// rates.
    /// </summary>
    public static void ReCreateRawInstance()
    {
      // Does nothing if no instance exists yet.
      if (Raw._raw == null)
        return;
      PushHandler.RateReceived -= new PushHandler.RateReceivedHandler(Raw._raw.updateRate);
      Raw._raw = null;
      Raw._raw = new Raw();
    }

    /// <summary>
    /// Only the reference read is locked. Callers then read and change the returned object and its
    /// list without the lock.
    /// </summary>
    public GetInitPriceListAndSettings InitPriceListAndSetting
    {
      get
      {
        lock (this.priceLock)
          return this._nowprice;
      }
    }

    public AccountReferenceService AccountReferenceInfo
    {
      get
      {
        lock (Raw.accountlockobj)
          return this._accountReferenceService;
      }
    }

    public GetProfitLossPeriodSummary GetProfitLossPeriodSummaryInfo
    {
      get
      {
        lock (Raw.periodSummarylockobj)
          return this._getProfitLossPeriodSummary;
      }
    }

    /// <summary>
    /// Posts the session id and, on success, caches the parsed account data with PositionProfitLoss
    /// replaced by position plus open swap P/L. For example, "1200" and "-300" are stored as "900".
    /// Empty values count as 0, and non-integer text makes long.Parse throw. On failure the old
    /// cache stays, and the response code, message and status are returned either way.
    /// </summary>
    public PIXAPIResponse UpdateAccount()
    {
      PIXAPIResponse resultObject = new PIXAPIResponse();
      string url = ProgramConstants.TradingServerUrl + "AccountReferenceService";

      AccountReferenceService rqobj = new AccountReferenceService();
      rqobj.SessionId = PDBase.Instance().SessionId;

      var responseObject = new PIXAPI().WebMethod(rqobj.ToJson(true), url);


      if (responseObject.sCode == HTTPRESULT.SUCCESS_CODE)
      {
        AccountReferenceService obj = rqobj;
        obj.ParseJson(responseObject.sRespJson);
        AccountMarginInfo accountMarginInfoDto = obj.AccountMarginInfoDto;
        long num1 = 0;
        long num2 = 0L;
        long num3 = 0L;
        if (!string.IsNullOrEmpty(obj.AccountMarginInfoDto.PositionProfitLoss))
          num2 = long.Parse(obj.AccountMarginInfoDto.PositionProfitLoss);
        if (!string.IsNullOrEmpty(obj.AccountMarginInfoDto.OpenSwapProfitLoss))
          num3 = long.Parse(obj.AccountMarginInfoDto.OpenSwapProfitLoss);
        long num4 = num2 + num3;
        accountMarginInfoDto.PositionProfitLoss = num4.ToString();
        obj.AccountMarginInfoDto = accountMarginInfoDto;
        this._accountReferenceService = obj;
      }

      resultObject.sCode = responseObject.sCode;
      resultObject.sMessage = responseObject.sMessage;
      resultObject.sStatus = responseObject.sStatus;
      return resultObject;
    }

    /// <summary>
    /// Requests the profit/loss summary from a computed start date up to one hour after local now.
    /// The cache is replaced only on a success code.
    /// </summary>
    public PIXAPIResponse GetPeriodSummary()
    {
      PIXAPIResponse resultObject = new PIXAPIResponse();

      string url = ProgramConstants.TradingServerUrl + "GetProfitLossPeriodSummary";

      ProfitLossSummarySearchConditionDto searchConditionDto = new ProfitLossSummarySearchConditionDto();
      searchConditionDto.sumRange = js.bta(300039);
      searchConditionDto.symbolCode = "";
      searchConditionDto.cashFlowType = "";
      searchConditionDto.cashFlowDivision = "";
      // Parsed from the server date-time with mode 1; this base date decides the start below.
      DateTime beginOfMonth1 = DateTexts.Parse(Login.LoginInstance().ServerDatetime, 1);
      int month = beginOfMonth1.Month;
      int daysInMonth = DateTime.DaysInMonth(beginOfMonth1.Year, beginOfMonth1.Month);
      // Time suffix appended to the start date. It is chosen by the summer-time state only when
      // MarginStatusSetting starts from summer time.
      string str = js.bta(300043);
      bool flag1 = false;
      DateTime now = DateTime.Now;

      if (Penguin.AppCode.Data.Setting.MarginStatusSetting.Instance().IsStartFromSummerTime)
      {
        if (ThemeStore.GetInstance().IsSummerTime)
          str = js.bta(300231);
        else
          str = js.bta(300209);
      }
      // flag1 depends on the local hour: any hour after 0 during summer time, otherwise after 7.
      // For example, at 05:00 it is true in summer time and false outside it.
      if (ThemeStore.GetInstance().IsSummerTime && DateTime.Now.Hour > 0)
        flag1 = true;
      else if (DateTime.Now.Hour > 7)
        flag1 = true;
      // Applies when BusinessDays exists but its first or second entry is empty.
      if (Login.LoginInstance().BusinessDays != null && (string.IsNullOrEmpty(Login.LoginInstance().BusinessDays[0]) || string.IsNullOrEmpty(Login.LoginInstance().BusinessDays[1])))
      {
        // A missing server date-time, or one of 10 characters or fewer, falls back to today's
        // local date.
        if (string.IsNullOrEmpty(Login.LoginInstance().ServerDatetime) || Login.LoginInstance().ServerDatetime.Length <= 10)
          searchConditionDto.dateTimeFrom = DateTexts.FormatDay(now) + str;
        else if (flag1)
          searchConditionDto.dateTimeFrom = beginOfMonth1.ToString(js.bta(299960)) + str;
        else
          searchConditionDto.dateTimeFrom = beginOfMonth1.AddDays(-1.0).ToString(js.bta(299960)) + str;
      }

      else
      {
        // Otherwise the second business day (mode 2) is compared with the base date. An earlier
        // base date is used as is when flag1 is false, or one day before it when flag1 is true.
        // Any other case uses the business day.
        string[] businessDays = Login.LoginInstance().BusinessDays.ToArray();
        DateTime dt = DateTexts.Parse(businessDays[1], 2);
        int num2 = DateTime.Compare(beginOfMonth1, dt);
        if (num2 < 0)
        {
          if (!flag1)
            searchConditionDto.dateTimeFrom = beginOfMonth1.ToString(js.bta(299960)) + str;
          else
            searchConditionDto.dateTimeFrom = beginOfMonth1.AddDays(-1.0).ToString(js.bta(299960)) + str;
        }
        else if (num2 >= 0)
          searchConditionDto.dateTimeFrom = dt.ToString(js.bta(299960)) + str;
      }
      searchConditionDto.dateTimeTo = DateTime.Now.AddHours(1.0).ToString(js.bta(299953));
      GetProfitLossPeriodSummary lossPeriodSummary = new GetProfitLossPeriodSummary();
      lossPeriodSummary.ProfitLossSummarySearchConditionDto = searchConditionDto;
      lossPeriodSummary.SessionId = PDBase.Instance().SessionId;
      var responseObject = new PIXAPI().WebMethod(lossPeriodSummary.ToJson(true), url);


      if (responseObject.sCode == HTTPRESULT.SUCCESS_CODE)
      {
        lossPeriodSummary.ParseJson(responseObject.sRespJson);
        this._getProfitLossPeriodSummary = lossPeriodSummary;

      }
      resultObject.sCode = responseObject.sCode;
      resultObject.sMessage = responseObject.sMessage;
      resultObject.sStatus = responseObject.sStatus;
      return resultObject;
    }

    /// <summary>
    /// Requests quotes for every master symbol and merges them into the cached list by symbol code.
    /// Entries are only replaced, never added, so a returned symbol missing from the cache is
    /// skipped.
    /// </summary>
    public PIXAPIResponse UpdateInitPriceListSetting()
    {
      PIXAPIResponse resultObject = new PIXAPIResponse();
      string url = ProgramConstants.TradingServerUrl + "GetInitPriceListAndSettings";
      List<string> stringList = new List<string>();
      for (int index = 0; index < CurencyPairs.Instance().Master.Count; ++index)
        stringList.Add(CurencyPairs.Instance().Master[index].SymbolCode);

      GetInitPriceListAndSettings req = new GetInitPriceListAndSettings();
      req.SymbolCode = stringList;
      req.CompanyId = Login.LoginInstance().CompanyId;
      req.Locale = Login.LoginInstance().Locale;
      req.Chanel = Login.LoginInstance().Channel;
      req.SessionId = PDBase.Instance().SessionId;
      var responseObject = new PIXAPI().WebMethod(req.ToJson(true), url);
      if (responseObject.sCode == HTTPRESULT.SUCCESS_CODE)
      {
        req.ParseJson(responseObject.sRespJson);
        foreach (PriceAndQuotation priceAndQuotation1 in req.PriceAndQuotationDtos)
        {
          for (int index = 0; index < _nowprice.PriceAndQuotationDtos.Count; index++)
          {
            if (priceAndQuotation1.SymbolCode == _nowprice.PriceAndQuotationDtos[index].SymbolCode)
            {
              // The first matched quote seeds PushHandler.LastRate while it has no symbol code.
              if (string.IsNullOrEmpty(PushHandler.LastRate.symbolCode))
              {
                PushHandler.LastRate.symbolCode = priceAndQuotation1.SymbolCode;
                PushHandler.LastRate.seq = priceAndQuotation1.Seq;
                PushHandler.LastRate.bidRate = priceAndQuotation1.BidRate;
                PushHandler.LastRate.askRate = priceAndQuotation1.AskRate;
                PushHandler.LastRate.calcTime = priceAndQuotation1.CalcTime;
              }
              // The fresh quote becomes the cached entry, but keeps the running extremes. A stored
              // high above the new high is kept with its time, and likewise a stored low below the
              // new low. For example, stored 151.20 against new 151.05 keeps 151.20. An empty new
              // high or low blanks the value and its time.
              PriceAndQuotation priceAndQuotation2 = priceAndQuotation1;
              double high = 0.0;
              double low = 0.0;

              if (!string.IsNullOrEmpty(priceAndQuotation1.HighPrice))
                high = double.Parse(priceAndQuotation1.HighPrice);
              if (!string.IsNullOrEmpty(priceAndQuotation1.LowPrice))
                low = double.Parse(priceAndQuotation1.LowPrice);

              if (!string.IsNullOrEmpty(priceAndQuotation1.HighPrice))
              {

                // A stored HighPrice that is not a number (the reconnection's placeholder) gives
                // way to the new one. The same applies to LowPrice below.
                if (double.TryParse(_nowprice.PriceAndQuotationDtos[index].HighPrice, out double storedHigh) && high < storedHigh)
                {

                  priceAndQuotation2.HighPrice = _nowprice.PriceAndQuotationDtos[index].HighPrice;
                  priceAndQuotation2.HighTime = _nowprice.PriceAndQuotationDtos[index].HighTime;
                }
              }
              else
              {
                priceAndQuotation2.HighPrice = string.Empty;
                priceAndQuotation2.HighTime = string.Empty;
              }
              if (!string.IsNullOrEmpty(priceAndQuotation1.LowPrice))
              {
                if (double.TryParse(_nowprice.PriceAndQuotationDtos[index].LowPrice, out double storedLow) && low > storedLow)
                {
                  priceAndQuotation2.LowPrice = _nowprice.PriceAndQuotationDtos[index].LowPrice;
                  priceAndQuotation2.LowTime = _nowprice.PriceAndQuotationDtos[index].LowTime;
                }
              }
              else
              {
                priceAndQuotation2.LowPrice = string.Empty;
                priceAndQuotation2.LowTime = string.Empty;
              }
              _nowprice.PriceAndQuotationDtos[index] = priceAndQuotation2;
              break;

            }
          }

        }
        // Set only after a successful merge, which switches updateRate to full processing.
        this.initializedPrice = true;
      }
      resultObject.sCode = responseObject.sCode;
      resultObject.sMessage = responseObject.sMessage;
      resultObject.sStatus = responseObject.sStatus;
      // The yen conversion rate is refreshed even when the request failed.
      RawPosition.Instance().UpdateYenConverRate();
      return resultObject;
    }

    /// <summary>
    /// Linear search by symbol code that returns the cached object itself, so changes by callers
    /// change the cache. It reads through Raw.Instance(), not this. A null or empty code, a missing
    /// list or no match gives a new quote with empty bid and ask.
    /// </summary>
    public PriceAndQuotation GetPriceAndQuotation(string symbolCode)
    {
      PriceAndQuotation priceAndQuotation = new PriceAndQuotation();
      priceAndQuotation.BidRate = string.Empty;
      priceAndQuotation.AskRate = string.Empty;
      if (string.IsNullOrEmpty(symbolCode) || Raw.Instance().InitPriceListAndSetting == null || Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos == null)
        return priceAndQuotation;
      for (int index = 0; index < Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Count; ++index)
      {
        PriceAndQuotation quotationDto = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[index];
        if (quotationDto.SymbolCode.Equals(symbolCode))
          return quotationDto;
      }
      return priceAndQuotation;
    }

    public delegate void UpdateRateEventHandler(object sender, TranferEvent e);
  }
}
