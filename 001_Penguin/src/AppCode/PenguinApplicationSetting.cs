/*
 * Holds the application's persisted settings as one object graph, with XML names set by
 * System.Xml.Serialization attributes. Instance loads a shared copy through
 * ApplicationSettingManager on first use and caches it in a static field; ResetData drops that
 * cache so the next Instance call loads again. ClearSetting replaces the screen settings and most
 * lists on the cached copy with new empty ones. The two save methods hand the object back to
 * ApplicationSettingManager for writing. Properties with no attribute are written under their own
 * property name.
 */
using Penguin.AppCode.Chart.Data;
using Penguin.AppCode.Data.Setting;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Penguin.AppCode
{
    public class PenguinApplicationSetting
    {
        private Credentials credential;
        private ChartSettings chart;
        /// <summary>
        /// Fields with an initialiser give a newly constructed object a non-null template, news
        /// telop setting and setting lists. Every other field starts null until a loaded file or a
        /// caller fills it.
        /// </summary>
        private DefaultSettingFormTemplate _defaultSettingFormTemplate = new DefaultSettingFormTemplate();
        private List<RateListSetting> _rateListSettings = new List<RateListSetting>();
        private List<PositionSumSetting> _positionSumSettings = new List<PositionSumSetting>();
        private List<NewsListSetting> _newsListSettings = new List<NewsListSetting>();
        private List<OperationCalendarSetting> _operationCalendarSettings = new List<OperationCalendarSetting>();
        private List<EconomicIndicatorSetting> _economicIndicatorSettings = new List<EconomicIndicatorSetting>();
        private List<TradeConditionSetting> _tradeConditionSettings = new List<TradeConditionSetting>();

        /// <summary>
        /// Screen settings with no initialiser. They stay null unless loaded, assigned through
        /// their property, or, for most of them, replaced by ClearSetting.
        /// </summary>
        ListMarginStatusSetting lstMarginStatus;
        ListOrderListSetting lstOrderList;
        ListPositionListSetting lstPositionList;
        ListRatePanelSetting lstRatePanel;
        ListOpenOrderSetting lstOpenOrder;
        ListRepeatOrderSetting lstRepeatOrder;
        /// <summary>
        /// The dealt, order and receipt history lists all hold HistorySetting. Only their
        /// properties and XML wrapper names keep them apart.
        /// </summary>
        private List<HistorySetting> dealtHistorySettingList = new List<HistorySetting>();
        private List<AutoDealingSetting> _autoDealingSettingList = new List<AutoDealingSetting>();
        ListQuickOrderSaveSetting lstQuickOrder;
        AllCloseOrderSetting allCloseOrder;
        private List<HistorySetting> orderHistorySettingList = new List<HistorySetting>();
        private List<HistorySetting> receiptHistorySettingList = new List<HistorySetting>();
        ListOrderScreenInfoSetting lstOrderInfoSetting;
        private ListOrderSetting _listOrderSetting;
        private ApplicationSetting _applicationSetting;
        private ColorThemeSetting _colorThemeSetting;
        private NewsTelopDetailSetting _newsTelopDetailSetting = new NewsTelopDetailSetting();
        private DealingHistoryUserTemplateSetting _dealingHistoryUserTemplate;
        private OrderHistoryUSerTemplateSetting _orderHistoryUserTemplate;
        private OrderListUSerTemplateSetting _orderListUserTemplate;
        private ReceipTransferHistoryUserTemplateSetting _receipTransferHistoryUserTemplate;
        private AutoDealingHistoryUserTemplateSetting _autoDealingHistoryUserTemplate;
        private PositionListUSerTemplateSetting _positionListUserTemplate;
        private PositionSummaryUSerTemplateSetting _positionSummaryUserTemplate;
        private TargetMailSetting _TargetMailSetting;
        private QuickOrderNormalUserTemplateSetting _quickOrderNormalUserTemplate;
        private QuickOrderLargeUserTemplateSetting _quickOrderLargeUserTemplate;
        private QuickOrderLongUserTemplateSetting _quickOrderLongUserTemplate;

        /// <summary>
        /// Shared copy returned by Instance. Null means it has not been loaded yet or ResetData has
        /// cleared it.
        /// </summary>
        private static PenguinApplicationSetting _instance;


        public static PenguinApplicationSetting Instance()
        {
            // The first call loads from ApplicationSettingManager, and later calls return that
            // same object. Changes made through any reference to it are what a later save of that
            // object writes.
            if (_instance == null)
            {
                _instance = ApplicationSettingManager.Instance().LoadApplicationSetting();
            }
            return _instance;
        }
        /// <summary>
        /// データリセットメソッド
        /// </summary>
        public void ResetData()
        {
            // Clears only the static cache. This object and any references callers hold still
            // work, but the next Instance call loads a fresh object, so edits to the old one are
            // no longer reached through Instance.
            _instance = null;
        }

        public void ClearSetting()
        {
            // Acts on the cached copy, not on this object, so Instance must have loaded it first
            // or this line throws NullReferenceException. Margin status, all-close, order,
            // application, theme, mail and news telop settings, the economic indicator and trade
            // condition lists, templates, credentials and chart are left unchanged.
            _instance.lstPositionList = new ListPositionListSetting();
            _instance.lstOrderList = new ListOrderListSetting();
            _instance.lstOpenOrder = new ListOpenOrderSetting();
            _instance.lstRepeatOrder = new ListRepeatOrderSetting();
            _instance.lstRatePanel = new ListRatePanelSetting();
            _instance.lstQuickOrder = new ListQuickOrderSaveSetting();
            _instance.lstOrderInfoSetting = new ListOrderScreenInfoSetting();
            // New list objects rather than Clear calls. A list a caller fetched earlier keeps its
            // old items and is no longer the one that gets saved.
            _instance.dealtHistorySettingList = new List<HistorySetting>();
            _instance._autoDealingSettingList = new List<AutoDealingSetting>();
            _instance.orderHistorySettingList = new List<HistorySetting>();
            _instance.receiptHistorySettingList = new List<HistorySetting>();
            _instance._rateListSettings = new List<RateListSetting>();
            _instance._positionSumSettings = new List<PositionSumSetting>();
            _instance._newsListSettings = new List<NewsListSetting>();
            _instance._operationCalendarSettings = new List<OperationCalendarSetting>();
        }

        /// <summary>
        /// アプリケーション設定を保存
        /// </summary>
        public bool SaveApplicationSetting()
        {
            // Writes whatever this object holds. That is the shared copy only when the caller got
            // this object from Instance.
            return ApplicationSettingManager.Instance().SaveApplicationSetting(this);
        }

        /// <summary>
        /// アプリケーション設定をローカルディレクトリに保存
        /// </summary>
        public bool SaveBackupApplicationSetting()
        {
            // Same hand-off as SaveApplicationSetting, through the manager's backup save instead.
            return ApplicationSettingManager.Instance().SaveBackupApplicationSetting(this);
        }

        /// <summary>
        ///ログイン認証
        /// </summary>
        [XmlElement("Credentials")]
        public Credentials Credential
        {
            get
            {
                // Created on first read so callers never get null. A null assigned through the
                // setter is replaced by a new empty Credentials on the next read.
                if (credential == null)
                {
                    credential = new Credentials();
                }
                return credential;
            }
            set
            {
                credential = value;
            }
        }

        /// <summary>
        /// チャート
        /// </summary>
        [XmlElement("Chart")]
        public ChartSettings Chart
        {
            get
            {
                // Unlike Credential, there is no default here. It is null until loaded or
                // assigned, so callers must check for null.
                return chart;
            }
            set
            {
                chart = value;
            }
        }

        /// <summary>
        /// 初期設定フォームのテンプレート
        /// </summary>
        [XmlElement("DefaultSettingFormTemplate")]
        public DefaultSettingFormTemplate DefaultSettingFormTemplate
        {
            get
            {
                // Starts as a new instance, but the setter accepts null, and ClearSetting does not
                // restore it.
                return _defaultSettingFormTemplate;
            }
            set
            {
                _defaultSettingFormTemplate = value;
            }
        }

        /// <summary>
        /// レート一覧設定
        /// </summary>
        [XmlArray("RateListSettings")]
        [XmlArrayItem("RateListSetting", typeof(RateListSetting))]
        public List<RateListSetting> RateListSettings
        {
            get
            {
                // XmlArray names the wrapper element and XmlArrayItem names each entry. Changing
                // either string stops files written earlier from filling this list, and the same
                // holds for the other list properties.
                return _rateListSettings;
            }
            set
            {
                _rateListSettings = value;
            }
        }

        /// <summary>
        /// ポジションリストサマリ設定
        /// </summary>
        [XmlArray("PositionSumSettings")]
        [XmlArrayItem("PositionSumSetting", typeof(PositionSumSetting))]
        public List<PositionSumSetting> PositionSumSettings
        {
            get
            {
                return _positionSumSettings;
            }
            set
            {
                _positionSumSettings = value;
            }
        }

        /// <summary>
        /// ニュース設定
        /// </summary>
        [XmlArray("NewsListettings")]
        [XmlArrayItem("NewsListetting", typeof(NewsListSetting))]
        public List<NewsListSetting> NewsListSettings
        {
            get
            {
                // The stored names are NewsListettings and NewsListetting, not the property name.
                // Existing files are matched on those exact strings.
                return _newsListSettings;
            }
            set
            {
                _newsListSettings = value;
            }
        }

        /// <summary>
        /// 執行日時設定
        /// </summary>
        [XmlArray("OperationCalendarSettings")]
        [XmlArrayItem("OperationCalendarSetting", typeof(OperationCalendarSetting))]
        public List<OperationCalendarSetting> OperationCalendarSettings
        {
            get
            {
                return _operationCalendarSettings;
            }
            set
            {
                _operationCalendarSettings = value;
            }
        }

        /// <summary>
        /// 経済指標設定
        /// </summary>
        [XmlArray("EconomicIndicatorSettings")]
        [XmlArrayItem("EconomicIndicatorSetting", typeof(EconomicIndicatorSetting))]
        public List<EconomicIndicatorSetting> EconomicIndicatorSettings
        {
            get
            {
                // Not reset by ClearSetting, so these entries survive it, as do the trade
                // condition settings below.
                return _economicIndicatorSettings;
            }
            set
            {
                _economicIndicatorSettings = value;
            }
        }

        /// <summary>
        /// トレード状況設定
        /// </summary>
        [XmlArray("TradeConditionSettings")]
        [XmlArrayItem("TradeConditionSetting", typeof(TradeConditionSetting))]
        public List<TradeConditionSetting> TradeConditionSettings
        {
            get
            {
                return _tradeConditionSettings;
            }
            set
            {
                _tradeConditionSettings = value;
            }
        }
        /// <summary>
        /// ニューステロップ設定
        /// </summary>
        [XmlElement("NewsTelopSetting", typeof(NewsTelopDetailSetting))]
        public NewsTelopDetailSetting NewsTelopSetting
        {
            get
            {
                // Non-null on a new object because of its field initialiser. It keeps whatever was
                // loaded or assigned, since ClearSetting leaves it alone.
                return _newsTelopDetailSetting;
            }
            set
            {
                _newsTelopDetailSetting = value;
            }
        }
       
        /// <summary>
        /// 注文一覧画面
        /// </summary>
        public ListOrderListSetting OrderListScreen
        {
            get
            {
                // No XML attribute, so this is stored under the element name OrderListScreen. The
                // other screen properties without attributes are likewise stored under their
                // property names.
                return lstOrderList;
            }
            set
            {
                lstOrderList = value;
            }
        }
        /// <summary>
        /// 余力画面
        /// </summary>
        public ListMarginStatusSetting MarginStatusScreen
        {
            get
            {
                // Unlike the neighbouring screen settings, ClearSetting does not replace this one,
                // so it keeps its loaded value or stays null.
                return lstMarginStatus;
            }
            set
            {
                lstMarginStatus = value;
            }
        }

        /// <summary>
        /// ポジション一覧（新規注文画面）
        /// </summary>
        public ListPositionListSetting PositionListScreen
        {
            get
            {
                return lstPositionList;
            }
            set
            {
                lstPositionList = value;
            }
        }
        /// <summary>
        /// レート一覧画面
        /// </summary>
        public ListRatePanelSetting RatePanelScreen
        {
            get
            {
                return lstRatePanel;
            }
            set
            {
                lstRatePanel = value;
            }
        }

        /// <summary>
        /// 新規注文画面
        /// </summary>
        public ListOpenOrderSetting OpenOrderScreen
        {
            get
            {
                return lstOpenOrder;
            }
            set
            {
                lstOpenOrder = value;
            }
        }

        /// <summary>
        /// リピート発注画面
        /// </summary>
        public ListRepeatOrderSetting ListRepeatOrderScreen
        {
            get
            {
                return lstRepeatOrder;
            }
            set
            {
                lstRepeatOrder = value;
            }
        }

        /// <summary>
        ///約定履歴設定
        /// </summary>
        [XmlArray("DealtHistorySettingList")]
        [XmlArrayItem("DealtHistorySetting", typeof(HistorySetting))]
        public List<HistorySetting> DealtHistorySettingList
        {
            get
            {
                // Stored inside the DealtHistorySettingList wrapper. That wrapper name separates
                // these entries from the order and receipt histories that share the HistorySetting
                // type.
                return dealtHistorySettingList;
            }
            set
            {
                dealtHistorySettingList = value;
            }
        }

        /// <summary>
        /// 自動約定設定
        /// </summary>
        [XmlArray("AutoDealingSettingList")]
        [XmlArrayItem("AutoDealingSetting", typeof(AutoDealingSetting))]
        public List<AutoDealingSetting> AutoDealingSettingList
        {
            get
            {
                return _autoDealingSettingList;
            }
            set
            {
                _autoDealingSettingList = value;
            }
        }

        /// <summary>
        /// クイック発注
        /// </summary>
        public ListQuickOrderSaveSetting QuickOrderScreen
        {
            get
            {
                // ClearSetting replaces this with a new empty ListQuickOrderSaveSetting.
                return lstQuickOrder;
            }
            set
            {
                lstQuickOrder = value;
            }
        }

        /// <summary>
        /// 一括返済
        /// </summary>
        public AllCloseOrderSetting AllCloseOrderScreen
        {
            get
            {
                // Null until loaded or assigned, and ClearSetting leaves it untouched.
                return allCloseOrder;
            }
            set
            {
                allCloseOrder = value;
            }
        }

        /// <summary>
        /// 注文画面情報
        /// </summary>
        public ListOrderScreenInfoSetting LstOrderScreenInfo
        {
            get
            {
                return lstOrderInfoSetting;
            }
            set
            {
                lstOrderInfoSetting = value;
            }
        }
        /// <summary>
        /// 注文一覧設定
        /// </summary>
        public ListOrderSetting ListOrderSetting
        {
            get
            {
                // Stored under the element name ListOrderSetting, which is also its type's name.
                // ClearSetting does not reset it.
                return _listOrderSetting;
            }
            set
            {
                _listOrderSetting = value;
            }
        }
        /// <summary>
        /// 通知先メール設定
        /// </summary>
        [XmlElement("TargetMailSetting", typeof(TargetMailSetting))]
        public TargetMailSetting TargetMailSetting
        {
            get
            {
                // No default value, so it is null until a loaded file or a caller supplies one.
                // ClearSetting leaves it unchanged.
                return _TargetMailSetting;
            }
            set
            {
                _TargetMailSetting = value;
            }
        }

        /// <summary>
        ///注文ヒストリー設定
        /// </summary>
        [XmlArray("OrderHistorySettingList")]
        [XmlArrayItem("OrderHistorySetting", typeof(HistorySetting))]
        public List<HistorySetting> OrderHistorySettingList
        {
            get
            {
                // Shares HistorySetting with the dealt and receipt lists. Its wrapper element is
                // OrderHistorySettingList.
                return orderHistorySettingList;
            }
            set
            {
                orderHistorySettingList = value;
            }
        }

        /// <summary>
        ///入出金設定
        /// </summary>
        [XmlArray("ReceiptHistorySettingList")]
        [XmlArrayItem("ReceiptHistorySetting", typeof(HistorySetting))]
        public List<HistorySetting> ReceiptHistorySettingList
        {
            get
            {
                return receiptHistorySettingList;
            }
            set
            {
                receiptHistorySettingList = value;
            }
        }

        /// <summary>
        /// 約定履歴のカスタムパターン
        /// </summary>
        [XmlElement("DealingHistoryUserTemplateSetting")]
        public DealingHistoryUserTemplateSetting DealingHistoryUserTemplate
        {
            get
            {
                // Each user template property holds a single object, not a list. None of them has
                // a default, and ClearSetting changes none of them.
                return _dealingHistoryUserTemplate;
            }
            set
            {
                _dealingHistoryUserTemplate = value;
            }
        }

        /// <summary>
        /// 注文履歴のカスタムパターン
        /// </summary>
        [XmlElement("OrderHistoryUserTemplateSetting")]
        public OrderHistoryUSerTemplateSetting OrderHistoryUserTemplate
        {
            get
            {
                return _orderHistoryUserTemplate;
            }
            set
            {
                _orderHistoryUserTemplate = value;
            }
        }

        /// <summary>
        /// 注文一覧のカスタムパターン
        /// </summary>
        [XmlElement("OrderListUSerTemplateSetting")]
        public OrderListUSerTemplateSetting OrderListUserTemplate
        {
            get
            {
                return _orderListUserTemplate;
            }
            set
            {
                _orderListUserTemplate = value;
            }
        }

        /// <summary>
        /// 入出金履歴のカスタムパターン
        /// </summary>
        [XmlElement("ReceipTransferHistoryUserTemplateSetting")]
        public ReceipTransferHistoryUserTemplateSetting ReceipTransferHistoryUserTemplate
        {
            get
            {
                return _receipTransferHistoryUserTemplate;
            }
            set
            {
                _receipTransferHistoryUserTemplate = value;
            }
        }

        /// <summary>
        /// 自動約定履歴のカスタムパターン
        /// </summary>
        [XmlElement("AutoDealingHistoryUserTemplateSetting")]
        public AutoDealingHistoryUserTemplateSetting AutoDealingHistoryUserTemplate
        {
            get
            {
                return _autoDealingHistoryUserTemplate;
            }
            set
            {
                _autoDealingHistoryUserTemplate = value;
            }
        }

        /// <summary>
        /// ポジション一覧のカスタムパターン
        /// </summary>
        [XmlElement("PositionListUserTemplate")]
        public PositionListUSerTemplateSetting PositionListUserTemplate
        {
            get
            {
                // Stored as PositionListUserTemplate, without the Setting suffix that most other
                // template elements carry. A file must use that exact name.
                return _positionListUserTemplate;
            }
            set
            {
                _positionListUserTemplate = value;
            }
        }

        /// <summary>
        /// ポジションサマリのカスタムパターン
        /// </summary>
        [XmlElement("PositionSummaryUserTemplate")]
        public PositionSummaryUSerTemplateSetting PositionSummaryUserTemplate
        {
            get
            {
                return _positionSummaryUserTemplate;
            }
            set
            {
                _positionSummaryUserTemplate = value;
            }
        }

        /// <summary>
        /// 通常クイック発注のカスタムパターン
        /// </summary>
        [XmlElement("QuickOrderNormalUserTemplateSetting")]
        public QuickOrderNormalUserTemplateSetting QuickOrderNormalUserTemplateSetting
        {
            get
            {
                return _quickOrderNormalUserTemplate;
            }
            set
            {
                _quickOrderNormalUserTemplate = value;
            }
        }

        /// <summary>
        /// 大口クイック発注のカスタムパターン
        /// </summary>
        [XmlElement("QuickOrderLargeUserTemplateSetting")]
        public QuickOrderLargeUserTemplateSetting QuickOrderLargeUserTemplateSetting
        {
            get
            {
                return _quickOrderLargeUserTemplate;
            }
            set
            {
                _quickOrderLargeUserTemplate = value;
            }
        }

        /// <summary>
        /// Stored under QuickOrderLongUserTemplateSetting, matching the naming of the normal and
        /// large quick-order templates.
        /// </summary>
        [XmlElement("QuickOrderLongUserTemplateSetting")]
        public QuickOrderLongUserTemplateSetting QuickOrderLongUserTemplateSetting
        {
            get
            {
                return _quickOrderLongUserTemplate;
            }
            set
            {
                _quickOrderLongUserTemplate = value;
            }
        }

        /// <summary>
        /// アプリケーション設定
        /// </summary>
        public ApplicationSetting AppSetting
        {
            get
            {
                // No attribute, so this is stored as AppSetting. It is null until loaded or
                // assigned, and ClearSetting leaves it alone.
                return _applicationSetting;
            }
            set
            {
                _applicationSetting = value;
            }
        }

        /// <summary>
        /// テーマカラー設定
        /// </summary>
        public ColorThemeSetting ThemeSetting
        {
            get
            {
                // Stored under ThemeSetting. Like AppSetting, it has no default and is not reset
                // by ClearSetting.
                return _colorThemeSetting;
            }
            set
            {
                _colorThemeSetting = value;
            }
        }
    }
}
