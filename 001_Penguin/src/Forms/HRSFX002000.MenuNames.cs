namespace Penguin.Forms
{
    public partial class HRSFX002000 : MasterForm
    {
        #region Menu item names
        // The names mnuItem_Click compares a clicked item's Name with. A menu item is named by
        // the key of its menu array (CreateMenu), so an item is named here by its place in that
        // array where the window itself fixes what the place holds: a position is an item's
        // index in its menu's drop-down, and the array holds the menu's own key first, hence the
        // "+ 1". An item whose place the code does not fix keeps its constant's own name, which no
        // item of the menus carries: its branch is reached through nothing in the menu bar.

        /// <summary>
        /// The display menu (mnuBar.Items[1], lst2Menu): setupControlsEN ticks its positions 0 to
        /// 4, 9 and 10 from the font size, tooltip, display bar, toolbar, news ticker, magnet and
        /// anchor settings. Position 0 opens the font-size choices, named MN_FONT_SIZE + "_" + size.
        /// </summary>
        private string MN_FONT_SIZE => lst2Menu[0 + 1].Split(',')[0];
        private string MN_TOOLTIP => lst2Menu[1 + 1];
        private string MN_DISPLAY_BAR => lst2Menu[2 + 1];
        private string MN_TOOLBAR => lst2Menu[3 + 1];
        private string MN_AVENA => lst2Menu[4 + 1];
        private string MN_MAGNET => lst2Menu[9 + 1];
        private string MN_ANCHOR => lst2Menu[10 + 1];
        private const string MN_AUTO_ARRANGE = "MN_AUTO_ARRANGE";

        /// <summary>
        /// "Tile vertically" of the sub-menu that CreateSubFormMenu gives each window: its branch
        /// tiles the windows of the workspace side by side.
        /// </summary>
        private static readonly string MN_TILE_VERTICAL = js.bta(121992);

        /// <summary>
        /// The information menu (mnuBar.Items[2], lst3Menu): ValidInformationMenu ticks the
        /// position of each screen (InformaionScreenIndex) while it is open, and each branch opens
        /// the screen of its position.
        /// </summary>
        private string MN_RATE_LIST => lst3Menu[(int)InformaionScreenIndex.RatePanel + 1];
        private string MN_RATE => lst3Menu[(int)InformaionScreenIndex.RateList + 1];
        private string MN_ORDER_LIST => lst3Menu[(int)InformaionScreenIndex.OrderList + 1];
        private string MN_POSITION_LIST => lst3Menu[(int)InformaionScreenIndex.PositionList + 1];
        private string MN_POSITION_EVALUATION => lst3Menu[(int)InformaionScreenIndex.PositionSummary + 1];
        private string MN_MARGIN_STATUS => lst3Menu[(int)InformaionScreenIndex.MarginInquiry + 1];
        private string MN_NEWS => lst3Menu[(int)InformaionScreenIndex.News + 1];
        private string MN_DEALING_CALENDAR => lst3Menu[(int)InformaionScreenIndex.OperationCalendar + 1];
        private string MN_FINANCIAL_CALENDAR => lst3Menu[(int)InformaionScreenIndex.TradeCondition + 1];

        /// <summary>
        /// The quick-order menu (mnuBar.Items[3], lst4Menu): its three items come before the
        /// windows added to it (QuickOrder_MouseDown), in the order of the toolbar's quick-order
        /// menu: large, standard, horizontal.
        /// </summary>
        private string MN_QUICK_ORDER_LARGE => lst4Menu[0 + 1];
        private string MN_QUICK_ORDER => lst4Menu[1 + 1];
        private string MN_QUICK_ORDER_HORIZONTAL => lst4Menu[2 + 1];

        /// <summary>
        /// The history menu (mnuBar.Items[7], lst8Menu): position 2 holds the auto-update dealing
        /// history window (AddSubMenuInfor(13), itemHistory_MouseDown), which this branch opens.
        /// </summary>
        private string MN_BO_HISTORY_DEALING => lst8Menu[2 + 1];

        /// <summary>
        /// Start of the names of the window commands ProcessSubmenuForm carries out (SYLENEX00204
        /// to SYLENEX00211, SYLENEX00337).
        /// </summary>
        private const string MN_SUB_MENU_ = "SYLENEX00";

        private const string MN_ORDER_SETTING = "MN_ORDER_SETTING";
        private const string MN_DESIGN_SETTING = "MN_DESIGN_SETTING";
        private const string MN_INQ_APP_SETTING = "MN_INQ_APP_SETTING";
        private const string MN_MY_SETTING = "MN_MY_SETTING";
        private const string MN_SAVE_SETTING = "MN_SAVE_SETTING";
        private const string MN_INQ_SERVER_SETTING = "MN_INQ_SERVER_SETTING";
        private const string MN_TASKLIST = "MN_TASKLIST";
        private const string MN_ALERT_SETTING = "MN_ALERT_SETTING";
        private const string MN_CHG_PASSWORD_LOGIN = "MN_CHG_PASSWORD_LOGIN";
        private const string MN_SOUND_SETTING = "MN_SOUND_SETTING";
        private const string MN_RESET_SETTING = "MN_RESET_SETTING";
        private const string MN_EXIT = "MN_EXIT";
        private const string MN_VERSION = "MN_VERSION";
        private const string MN_CLOSE = "MN_CLOSE";
        private const string MN_EXPORT_SETTING = "MN_EXPORT_SETTING";
        private const string MN_IMPORT_SETTING = "MN_IMPORT_SETTING";
        private const string MN_CHG_PIN = "MN_CHG_PIN";
        private const string MN_SAVED_PIN_SETTING = "MN_SAVED_PIN_SETTING";
        private const string MN_MFA_PIN_SETTING = "MN_MFA_PIN_SETTING";
        private const string MN_TWO_FACTOR_AUTHEN_SETTING = "MN_TWO_FACTOR_AUTHEN_SETTING";
        private const string MN_DAILY = "MN_DAILY";
        private const string MN_BANK_ACCOUNT = "MN_BANK_ACCOUNT";
        private const string MN_ADD_CHART = "MN_ADD_CHART";
        private const string MN_ADD_EDIT_DEFAULT_SETTING_CHART = "MN_ADD_EDIT_DEFAULT_SETTING_CHART";
        private const string MN_SETTING_CHART = "MN_SETTING_CHART";
        private const string MN_RTIT_REQ = "MN_RTIT_REQ";
        private const string MN_BO_UPDATE_INFO = "MN_BO_UPDATE_INFO";
        private const string MN_BO_LOGIN = "MN_BO_LOGIN";
        private const string MN_BO_TRANSFER = "MN_BO_TRANSFER";
        private const string MN_BO_HISTORY_SEARCH = "MN_BO_HISTORY_SEARCH";
        private const string MN_BO_CALENDAR = "MN_BO_CALENDAR";
        private const string MN_DOWNLOAD_DEALING_HISTORY = "MN_DOWNLOAD_DEALING_HISTORY";
        private const string MN_DOC_AGREEMENT_LOG = "MN_DOC_AGREEMENT_LOG";
        private const string MN_BO_DASHBOARD = "MN_BO_DASHBOARD";
        private const string MN_BO_PROFILE = "MN_BO_PROFILE";
        private const string MN_BO_WITHDRAWAL = "MN_BO_WITHDRAWAL";
        private const string MN_BO_DEPOSIT = "MN_BO_DEPOSIT";
        private const string MN_BO_RULE = "MN_BO_RULE";
        private const string MN_SMART_ORDER_LIST = "MN_SMART_ORDER_LIST";
        private const string MN_AVENA_45313 = "MN_AVENA_45313";
        private const string MN_AVENA_40046 = "MN_AVENA_40046";
        private const string MN_AVENA_38560 = "MN_AVENA_38560";
        private const string MN_AVENA_36182 = "MN_AVENA_36182";
        private const string MN_AVENA_32927 = "MN_AVENA_32927";
        private const string MN_AVENA_31711 = "MN_AVENA_31711";
        private const string MN_AVENA_31412 = "MN_AVENA_31412";
        private const string MN_AVENA_31253 = "MN_AVENA_31253";
        private const string MN_AVENA_31233 = "MN_AVENA_31233";
        private const string MN_AVENA_31199 = "MN_AVENA_31199";
        private const string MN_AVENA_31175 = "MN_AVENA_31175";
        private const string MN_AVENA_31122 = "MN_AVENA_31122";
        private const string MN_AVENA_18593 = "MN_AVENA_18593";
        private const string MN_AVENA_14483 = "MN_AVENA_14483";
        private const string MN_AVENA_13794 = "MN_AVENA_13794";
        private const string MN_AVENA_13419 = "MN_AVENA_13419";
        private const string MN_AVENA_12761 = "MN_AVENA_12761";
        #endregion
    }
}
