/*
 * Loads and saves the per-feature setting singletons from the strings and objects held in
 * PenguinApplicationSetting.Instance().AppSetting, plus one entry kept in its Credential.
 * LoadSetting reads each stored entry and passes the non-empty ones to the matching singleton's
 * Load or UpdateSetting. SaveSetting calls each singleton's SaveSetting, which writes its string
 * back into AppSetting, then stores DialogSettings in the credential and calls
 * SaveCredentialSetting. ClearSetting destroys the singletons and nulls the stored entries.
 * Instance() runs LoadSetting once, when it first creates the object.
 */
using Penguin.AppCode.Data.Setting;

namespace Penguin.AppCode.Data.Setting
{
    public class OrderSetting
    {
        /// <summary>
        /// Order division (orderDiv) codes of the order data: a new order, a close order and a
        /// forced close.
        /// </summary>
        public enum FORDERDIV
        {
            OPEN = 1,
            CLOSE = 2,
            FORCECLOSE = 3
        }

        /// <summary>
        /// Order type (orderType) of the IFD order that the chart's order markers cannot move
        /// vertically: the trigger limit leg.
        /// </summary>
        public enum FORDERTYPE
        {
            IFD = (int)Common.OrderType.TriggerLimit
        }

        /// <summary>
        /// Order sub-ids (orderSubId) of the take-profit and stop legs of an OCO order, alone and
        /// after an IFD (Common.OrderSubID OCO1/OCO2, DONE_OCO1/DONE_OCO2).
        /// </summary>
        public enum FORDERSUBID
        {
            TAKE_PROFIT_ORDER = (int)Common.OrderSubID.OCO1,
            STOP_ORDER = (int)Common.OrderSubID.OCO2,
            TAKE_PROFIT_ORDER2 = (int)Common.OrderSubID.DONE_OCO1,
            STOP_ORDER2 = (int)Common.OrderSubID.DONE_OCO2
        }

        /// <summary>
        /// Holds no data of its own. Being non-null only means Instance() has already run
        /// LoadSetting, and ClearSetting replaces it without loading.
        /// </summary>
        private static OrderSetting m_OrderSetting;

        /// <summary>
        /// Only the first call loads. Later calls return the same object even if AppSetting has
        /// changed, so a reload needs LoadSetting called directly.
        /// </summary>
        public static OrderSetting Instance()
        {
                if (m_OrderSetting == null)
                {
                    m_OrderSetting = new OrderSetting();
                    LoadSetting();
                }
                return m_OrderSetting;
        }

        private OrderSetting()
        {
        }

        /// <summary>
        /// Every step sits in one try whose catch does nothing, so the first exception silently
        /// stops all later loads while earlier ones stay applied. The order of the blocks below
        /// therefore decides what survives a bad entry.
        /// </summary>
        public static void LoadSetting()
        {
            try
            {
                var appSetting = PenguinApplicationSetting.Instance().AppSetting;
                var loadInitValueSetting = appSetting.InitializedValueSetting;
                var loadOrderMethod = appSetting.OrderMethodSetting;
                var loadOperationSetting = appSetting.OperationSetting;
                var loadLotSetting = appSetting.LotNumberSetting;
                var loadQuickOrder = appSetting.QuickOrderSetting;
                var loadTopmost = appSetting.TopMostSetting;
                var trendLine = appSetting.TrendlineSetting;
                // The object form of the chart trendline setting wins over the comma string in
                // TrendlineSetting, which is read only when the object is null. The string needs
                // three boolean fields, and fewer fields or an unparsable one throws and ends the
                // whole load here.
                if (appSetting.ChartTrendlineSetting != null)
                {
                    ChartTrendlineSetting.Instance().UpdateSetting(appSetting.ChartTrendlineSetting);
                }
                else if (!string.IsNullOrEmpty(trendLine))
                {
                    var trendLineArr = trendLine.Split(',');
                    ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderDraw = bool.Parse(trendLineArr[0]);
                    ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderPast = bool.Parse(trendLineArr[1]);
                    ChartTrendlineSetting.Instance().DeleteTrendline.IsNothingDone = bool.Parse(trendLineArr[2]);
                }

                // Stays empty unless the credential holds a QuitCtrl_Setting, in which case
                // DialogSettings loads that value.
                var quitCtrlPgSetting = string.Empty;
                var loadAlert = appSetting.AlertSetting;
                var loadWebBrowserSetting = appSetting.WebBrowserSetting;
                var loadChartStartTime = appSetting.ChartStartTimeSetting;
                var loadPositionMargin = appSetting.MarginStatusSetting_Blue;
                var loadShortcutDisplay = appSetting.ShortcutDisplaySetting;
                var loadChartContextMenu = appSetting.ChartContextMenuDisplaySetting;
                var loadAshiItem = appSetting.ChartAshiItemSetting;
                // The ?? "" means the else branch below always calls Load with a string, even when
                // neither the object nor the string is stored.
                var loadTrendlineToolDisplay = appSetting.TrendlineToolDisplaySetting ?? "";
                var loadNewsTelopSpeed = appSetting.NewstelopSpeedSetting;
                var loadNotificationDisplay = appSetting.NotificationDisplaySetting;
                var loadTradeDisplayUserInfoSetting = appSetting.TradeDisplayUserInfoSetting;
                var loadAllSettlementOrderSetting = appSetting.AllSettlementOrderSetting;
                
                // When AppTheme is 1, the margin status comes from the white entry instead of the
                // blue one.
                if (AppConfig.Instance.AppTheme == 1)
                {
                    loadPositionMargin = appSetting.MarginStatusSetting_White;
                }

                // Each entry below is loaded only when non-empty, so a missing entry does not
                // touch that singleton at all.
                if (!string.IsNullOrEmpty(loadInitValueSetting))
                {
                    InitValueSetting.Instance().Load(loadInitValueSetting);
                }

                if (!string.IsNullOrEmpty(loadOrderMethod))
                {
                    OrderMethodRateSetting.Instance().Load(loadOrderMethod);
                }

                if (!string.IsNullOrEmpty(loadOperationSetting))
                {
                    OperationSetting.Instance().Load(loadOperationSetting);
                }

                if (!string.IsNullOrEmpty(loadLotSetting))
                {
                    LotNumberSetting.Instance().Load(loadLotSetting);
                }

                if (!string.IsNullOrEmpty(loadQuickOrder))
                {
                    QuickOrderSetting.Instance().Load(loadQuickOrder);
                }

                if (!string.IsNullOrEmpty(loadTopmost))
                {
                    TopMostSettings.Instance().Load(loadTopmost);
                }

                if (!string.IsNullOrEmpty(loadAlert))
                {
                    AlertMethodSetting.Instance().Load(loadAlert);
                }

                if (!string.IsNullOrEmpty(loadPositionMargin))
                {
                    MarginStatusSetting.Instance().Load(loadPositionMargin);
                }

                // This is only a null check, so unlike the other entries an empty string still
                // reaches ShortcutDisplaySetting.Load.
                if (loadShortcutDisplay != null)
                {
                    ShortcutDisplaySetting.Instance().Load(loadShortcutDisplay);
                }

                // Uses the same precedence as the chart trendline: the stored object when present,
                // otherwise the string form, which may be empty.
                if (appSetting.TrendlineToolDisplaySetting_Obj != null)
                {
                    TrendlineToolDisplaySetting.Instance().UpdateSetting(appSetting.TrendlineToolDisplaySetting_Obj);
                }
                else
                {
                    TrendlineToolDisplaySetting.Instance().Load(loadTrendlineToolDisplay);
                }
                

                // This entry lives on the credential, not on AppSetting, and SaveSetting writes it
                // back to the same place.
                if (!string.IsNullOrEmpty(PenguinApplicationSetting.Instance().Credential.QuitCtrl_Setting))
                {
                    quitCtrlPgSetting = PenguinApplicationSetting.Instance().Credential.QuitCtrl_Setting;
                    DialogSettings.Instance().Load(quitCtrlPgSetting);
                }

                if (!string.IsNullOrEmpty(loadWebBrowserSetting))
                {
                    WebBrowserSetting.Instance().Load(loadWebBrowserSetting);
                }

                if (!string.IsNullOrEmpty(loadChartStartTime))
                {
                    Penguin.AppCode.Data.Setting.Chart.ChartStartTimeSetting.Instance().Load(loadChartStartTime);
                }

                if (!string.IsNullOrEmpty(loadChartContextMenu))
                {
                    Penguin.AppCode.Data.Setting.Chart.ChartContextMenuDisplaySetting.Instance().Load(loadChartContextMenu);
                }

                if (!string.IsNullOrEmpty(loadAshiItem))
                {
                    Penguin.AppCode.Data.Setting.Chart.ChartAshiItemSetting.Instance().Load(loadAshiItem);
                }

                if (!string.IsNullOrEmpty(loadNewsTelopSpeed))
                {
                    NewstelopSpeedSetting.Instance().Load(loadNewsTelopSpeed);
                }

                if (!string.IsNullOrEmpty(loadNotificationDisplay))
                {
                    NotificationDisplaySetting.Instance().Load(loadNotificationDisplay);
                }

                if(!string.IsNullOrEmpty(loadTradeDisplayUserInfoSetting))
				{
					TradeSetting.Instance().Load(loadTradeDisplayUserInfoSetting);
				}

                if (!string.IsNullOrEmpty(loadAllSettlementOrderSetting))
                {
                    AllSettlementOrderSetting.Instance().Load(loadAllSettlementOrderSetting);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Each SaveSetting call writes that singleton's string into AppSetting, as
        /// OrderMethodRateSetting and QuickOrderSetting show. Instance() first recreates any
        /// destroyed singleton, so its defaults are what get stored.
        /// </summary>
        public static void SaveSetting()
        {
            try
            {
                InitValueSetting.Instance().SaveSetting();
                OrderMethodRateSetting.Instance().SaveSetting();
                OperationSetting.Instance().SaveSetting();
                LotNumberSetting.Instance().SaveSetting();
                QuickOrderSetting.Instance().SaveSetting();
                ChartTrendlineSetting.Instance().SaveSetting();
                TopMostSettings.Instance().SaveSetting();
                AlertMethodSetting.Instance().SaveSetting();
                WebBrowserSetting.Instance().SaveSetting();
                Penguin.AppCode.Data.Setting.Chart.ChartStartTimeSetting.Instance().SaveSetting();
                MarginStatusSetting.Instance().SaveSetting();
                ShortcutDisplaySetting.Instance().SaveSetting();
                TrendlineToolDisplaySetting.Instance().SaveSetting();
                NewstelopSpeedSetting.Instance().SaveSetting();
                NotificationDisplaySetting.Instance().SaveSetting();
				TradeSetting.Instance().SaveSetting();
                Penguin.AppCode.Data.Setting.Chart.ChartContextMenuDisplaySetting.Instance().SaveSetting();
                Penguin.AppCode.Data.Setting.Chart.ChartAshiItemSetting.Instance().SaveSetting();
                AllSettlementOrderSetting.Instance().SaveSetting();
                // DialogSettings is saved straight into the credential instead of through a
                // SaveSetting call, and it must come before SaveCredentialSetting so the new value
                // is included.
                PenguinApplicationSetting.Instance().Credential.QuitCtrl_Setting = DialogSettings.Instance().Save();

                // Runs last, and the empty catch below means an exception from any earlier call
                // skips it.
                PenguinApplicationSetting.Instance().Credential.SaveCredentialSetting();
            }
            catch (System.Exception)
            {
	            // ignored
            }
        }

        /// <summary>
        /// Destroys each singleton and nulls the stored strings, so later Instance() calls start
        /// from defaults. The ChartTrendlineSetting and TrendlineToolDisplaySetting objects are
        /// nulled too, so the next load does not pick them up. NewstelopSpeedSetting and
        /// NotificationDisplaySetting are not destroyed here, and any in-memory values they hold
        /// stay until restart.
        /// </summary>
        public static void ClearSetting()
        {
            // Instance() creates any singleton that does not exist yet just so it can be
            // destroyed. Unlike LoadSetting and SaveSetting there is no try here, so an exception
            // from any Destroy reaches the caller and stops the rest.
            InitValueSetting.Instance().Destroy();
            OrderMethodRateSetting.Instance().Destroy();
            OperationSetting.Instance().Destroy();
            QuickOrderSetting.Instance().Destroy();
            LotNumberSetting.Instance().Destroy();
		    DialogSettings.Instance().Destroy();
            TopMostSettings.Instance().Destroy();
            ChartTrendlineSetting.Instance().Destroy();
            AlertMethodSetting.Instance().Destroy();
            MarginStatusSetting.Instance().Destroy();
            ShortcutDisplaySetting.Instance().Destroy();
            TrendlineToolDisplaySetting.Instance().Destroy();
            WebBrowserSetting.Instance().Destroy();
            Penguin.AppCode.Data.Setting.Chart.ChartStartTimeSetting.Instance().Destroy();
            TradeSetting.Instance().Destroy();
            Penguin.AppCode.Data.Setting.Chart.ChartContextMenuDisplaySetting.Instance().Destroy();
            Penguin.AppCode.Data.Setting.Chart.ChartAshiItemSetting.Instance().Destroy();
            AllSettlementOrderSetting.Instance().Destroy();
            // This creates a new OrderSetting without calling LoadSetting, so a later Instance()
            // returns it and does not reload.
            m_OrderSetting = new OrderSetting();

            var appSetting = PenguinApplicationSetting.Instance().AppSetting;
            // CurrencyPairSetting is cleared too, although no singleton in this class reads it.
            appSetting.CurrencyPairSetting = null;
            appSetting.InitializedValueSetting = null;
            appSetting.OrderMethodSetting = null;
            appSetting.OperationSetting = null;
            appSetting.LotNumberSetting = null;
            appSetting.QuickOrderSetting = null;
            appSetting.TopMostSetting = null;
            appSetting.TrendlineSetting = null;
            appSetting.ChartTrendlineSetting = null;
            appSetting.AlertSetting = null;
            appSetting.MarginStatusSetting_Blue = null;
            appSetting.MarginStatusSetting_White = null;
            appSetting.ShortcutDisplaySetting = null;
            appSetting.TrendlineToolDisplaySetting = null;
            appSetting.TrendlineToolDisplaySetting_Obj = null;
            appSetting.WebBrowserSetting = null;
            appSetting.ChartStartTimeSetting = null;
            appSetting.NewstelopSpeedSetting = null;
            appSetting.NotificationDisplaySetting = null;
            appSetting.TradeDisplayUserInfoSetting = null;
            appSetting.ChartContextMenuDisplaySetting = null;
            appSetting.ChartAshiItemSetting = null;
            appSetting.AllSettlementOrderSetting = null;
            // The quit-control entry is set to a fixed three-field value rather than null, and the
            // credential is written at once, unlike the AppSetting entries above, which this
            // method does not write out itself.
            PenguinApplicationSetting.Instance().Credential.QuitCtrl_Setting = "0,0,0";
            PenguinApplicationSetting.Instance().Credential.SaveCredentialSetting();

        }
    }
}
