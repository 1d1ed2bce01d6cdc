/*
 * Shows a window of order history: a search condition is posted to the order-information API one
 * 100-row page at a time, and the returned orders become localised rows in a custom grid. Setting
 * SearchPara refreshes the labels and greys the controls; StartService then runs a
 * BackgroundWorker whose completion handler stores the orders and the total, fills the grid
 * through GetTable and Filter, rebuilds the page list and re-enables the controls. Column order
 * and visibility live in strLst_Collection and iDisplayColumn, which the setting load and save
 * paths, drag-drop, the table setting dialog and CSV export all share. FontSize rescales stored
 * base widths.
 */
#region Using Directives

using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Languages;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using FxHttpClient = Penguin.Core.HTTP.PIXAPI;
using HttpResult = Penguin.Core.HTTP.PIXAPIResponse;
using static Penguin.AppCode.Data.Workspace;

#endregion Using Directives

namespace Penguin.Forms
{
	/// <summary>
	/// Overrides the MDIForm hooks LoadSetting, SaveSetting, FontSize, Tooltip and setupControlsEN,
	/// and keeps three static counters that every instance of this form shares for the workspace
	/// save.
	/// </summary>
	public class HRSFX050002 : MDIForm
	{
		#region _stringResources

		#region STRLSTRESOURCE_LABLE

		/// <summary>
		/// Keys into the form's language resources; each one is turned into text by rm.GetString
		/// with _culInfo. ResourceManager.GetString returns null for a key it does not have, so a
		/// mistyped key leaves the caption, label or header empty rather than failing.
		/// </summary>
		private const string FORM_TITLE = "ScreenTitle";
		private const string DURATION_LABEL = "Duration_Label";
		private const string CURRENCY_LABEL = "Currency_Label";
		private const string SELLBUYTYPE_LABEL = "SellBuyType_Label";
		private const string CURRENT_INFO_LABEL = "CurrentInfo_Label";
		private const string UPDATE_BUTTON = "Update_Button";
		private const string CHANGE_HISTORY_BUTTON = "ChangeHistory_Button";
		private const string CHANGE_CONDITION_BUTTON = "ChangeCondition_Button";
		private const string CSV_BUTTON = "CSV_Button";

		/// <summary>
		/// The constants that LoadXMLSetting and LoadLayoutFromUserTemplate use as column names
		/// (COL_FIFO, COL_CLOSE_OPTION, the activate price and time, repeat end date, pip spread,
		/// accept spread, correction flag and allowed slip ones) must equal the Name given to a
		/// grid column in InitGridviewComponent. They index Columns by name, that indexer returns
		/// null for an unknown name, and setting Visible on null throws into the load's catch.
		/// </summary>
		private const string COLUMN_TABLE_ORDERACCEPTANCEDATETIME = "Order_history_0";
		private const string COLUMN_TABLE_ORDERID = "Order_history_1";
		private const string COLUMN_TABLE_CURRENCYPAIR = "Order_history_2";
		private const string COLUMN_TABLE_CURRENCYPAIR_VALUE = "Order_history_2_Value";
		private const string COLUMN_TABLE_ORDERMETHOD = "Order_history_3";
		private const string COLUMN_TABLE_ORDERMETHOD_VALUE = "Order_history_3_Value";
		private const string COLUMN_TABLE_SELLBUY = "Order_history_4";
		private const string COLUMN_TABLE_SELLBUYIMAGE = "SellBuyImage";
		private const string COLUMN_TABLE_ORDERTYPE = "Order_history_5";
		private const string COLUMN_TABLE_ORDERTYPE_VALUE = "Order_history_5_Value";
		private const string COLUMN_TABLE_CROSSORDER = "Order_history_6";
		private const string COLUMN_TABLE_CROSSORDER_VALUE = "Order_history_6_Value";
		private const string COL_FIFO = "col_FIFO";
		private const string COL_CLOSE_OPTION = "col_closeOption";
		private const string COLUMN_ACTIVATE_PRICE = "col_activatePrice";
		private const string COLUMN_ACTIVATE_DATETIME = "col_activateDateTime";
		private const string COLUMN_TABLE_LOTNUMBER = "Order_history_7";
		private const string COLUMN_TABLE_DEALTLOTNUMBER = "Order_history_8";
		private const string COLUMN_TABLE_EXECUTIONCONDITION = "Order_history_9";
		private const string COLUMN_TABLE_EXECUTIONCONDITION_VALUE = "Order_history_9_Value";
		private const string COLUMN_TABLE_SPECIFIEDRATE = "Order_history_10";
		private const string COLUMN_TABLE_TRAIL = "Order_history_11";
		private const string COLUMN_TABLE_DEALT_PRICE = "Order_history_12";
		private const string COLUMN_TABLE_DEALT_CANCELDATE = "Order_history_13";
		private const string COLUMN_TABLE_ORDERSTATUS = "Order_history_14";
		private const string COLUMN_TABLE_EXPIRATION = "Order_history_15";
		private const string COLUMN_TABLE_EXPIRATION_VALUE = "Order_history_15_Value";
		private const string COLUMN_TABLE_TIMESPECIFYING = "Order_history_16";
		private const string COLUMN_TABLE_ALLOWEDSLIP = "Order_history_17";
		private const string COLUMN_TABLE_CORRECTION_FLAG = "CorrectionFlag";
		private const string COLUMN_TABLE_PIPSPREAD = "Order_history_18";
		private const string COLUMN_TABLE_ACCEPT_SPREAD = "Accept_Spread";
		private const string COLUMN_TABLE_TRIGGER_SYMBOLCODE = "Trigger_SymbolCode";
		private const string COLUMN_TABLE_ACTIVE_TARGET_RATE = "Trigger_TargetRate";
		private const string COLUMN_TABLE_REPEAT_INTEVAL = "col_RepeatInteval";
		private const string COLUMN_TABLE_REPEAT_ENDDATE = "col_RepeatEndDate";
		private const string DURATION_TYPE0 = "Duration_Item0";
		private const string DURATION_TYPE1 = "Duration_Item1";
		private const string DURATION_TYPE2 = "Duration_Item2";
		private const string SELL_TEXT = "Sell_Text";
		private const string BUY_TEXT = "Buy_Text";
		private const string UPDATE_TEXT = "Update_Text";
		private const string CHANGE_CONDITION_BUTTON_TOOLTIP = "ChangeConditionButton_ToolTip";
		private const string CHANGE_HISTORY_BUTTON_TOOLTIP = "ChangeHistoryButton_ToolTip";
		private const string UPDATE_BUTTON_TOOLTIP = "UpdateButton_ToolTip";
		private const string TABLE_SETTING_BUTTON_TOOLTIP = "TableSettingButton_ToolTip";
		private const string EXPORTCSV_BUTTON_TOOLTIP = "CSVButton_ToolTip";
		#endregion STRLSTRESOURCE_LABLE

		#region STRLSTRESOURCE_VALUE

		/// <summary>
		/// Keys for the texts of server codes. Their spelling is not uniform, Execution_Condition_
		/// up to 8 and ExecutionCondition_ from 9 on, so each must be kept exactly as the resource
		/// names it.
		/// </summary>
		private const string EXECUTION_CONDITION_1 = "Execution_Condition_1";
		private const string EXECUTION_CONDITION_2 = "Execution_Condition_2";
		private const string EXECUTION_CONDITION_3 = "Execution_Condition_3";
		private const string EXECUTION_CONDITION_4 = "Execution_Condition_4";
		private const string EXECUTION_CONDITION_5 = "Execution_Condition_5";
		private const string EXECUTION_CONDITION_6 = "Execution_Condition_6";
		private const string EXECUTION_CONDITION_7 = "Execution_Condition_7";
		private const string EXECUTION_CONDITION_8 = "Execution_Condition_8";
		private const string EXECUTION_CONDITION_9 = "ExecutionCondition_9";
		private const string EXECUTION_CONDITION_10 = "ExecutionCondition_10";
		private const string EXECUTION_CONDITION_11 = "ExecutionCondition_11";
		private const string EXECUTION_CONDITION_12 = "ExecutionCondition_12";
		private const string EXECUTION_CONDITION_13 = "ExecutionCondition_13";
		private const string ORDER_METHOD_1 = "Order_Method_1";
		private const string ORDER_METHOD_2 = "Order_Method_2";
		private const string ORDER_METHOD_3 = "Order_Method_3";
		private const string ORDER_METHOD_4 = "Order_Method_4";
		private const string ORDER_METHOD_5 = "Order_Method_5";
		private const string ORDER_METHOD_6 = "Order_Method_6";
		private const string ORDER_METHOD_7 = "Order_Method_7";
		private const string ORDER_METHOD_8 = "Order_Method_8";
		private const string ORDER_METHOD_9 = "Order_Method_9";
		private const string ORDER_METHOD_10 = "Order_Method_10";
		private const string ORDER_METHOD_11 = "Order_Method_11";
		private const string ORDER_STATUS_1 = "OrderStatus_1";
		private const string ORDER_STATUS_2 = "OrderStatus_2";
		private const string ORDER_STATUS_3 = "OrderStatus_3";
		private const string ORDER_STATUS_4 = "OrderStatus_4";
		private const string ORDER_STATUS_5 = "OrderStatus_5";
		private const string ORDER_STATUS_6 = "OrderStatus_6";
		private const string ORDER_STATUS_7 = "OrderStatus_7";
		private const string ORDER_STATUS_8 = "OrderStatus_8";
		private const string ORDER_STATUS_9 = "OrderStatus_9";
		private const string ORDER_STATUS_10 = "OrderStatus_10";
		private const string ORDER_STATUS_11 = "OrderStatus_11";
		private const string ORDER_STATUS_12 = "OrderStatus_12";
		private const string ORDER_STATUS_13 = "OrderStatus_13";
		private const string ORDER_TYPE_1 = "OrderType_1";
		private const string ORDER_TYPE_2 = "OrderType_2";
		private const string ORDER_TYPE_3 = "OrderType_3";
		private const string ORDER_TYPE_4 = "OrderType_4";
		private const string CROSS_ORDER_1 = "CrossOrder_1";
		private const string CROSS_ORDER_2 = "CrossOrder_2";
		private const string EXPIRATION_1 = "Expiration_1";
		private const string EXPIRATION_2 = "Expiration_2";
		private const string EXPIRATION_3 = "Expiration_3";
		private const string EXPIRATION_4 = "Expiration_4";
		private const string SPLIT_NUMBER = "SplitNumber";
		private const string NUMBER_UNIT = "NumberUnit";

		#endregion STRLSTRESOURCE_VALUE

		#region stringScreen

		/// <summary>
		/// Server codes, compared as strings with the fields of each OrderSearch in GetTable. They
		/// are instance fields rather than constants because int.ToString is not a constant
		/// expression. The number in a name does not tie a code to the key with the same number:
		/// GetTable shows EXECUTION_CONDITION_4_VALUE, "9", with the EXECUTION_CONDITION_6 text, so
		/// a mapping is changed there and not here.
		/// </summary>
		private string EXECUTION_CONDITION_1_VALUE = 1.ToString();
		private string EXECUTION_CONDITION_2_VALUE = 2.ToString();
		private string EXECUTION_CONDITION_3_VALUE = 3.ToString();
		private string EXECUTION_CONDITION_4_VALUE = 9.ToString();
		private string EXECUTION_CONDITION_5_VALUE = 10.ToString();
		private string EXECUTION_CONDITION_6_VALUE = 11.ToString();
		private string EXECUTION_CONDITION_7_VALUE = 12.ToString();
		private string EXECUTION_CONDITION_8_VALUE = 13.ToString();
		private string EXECUTION_CONDITION_9_VALUE = 14.ToString();
		private string EXECUTION_CONDITION_10_VALUE = 15.ToString();
		private string EXECUTION_CONDITION_11_VALUE = 16.ToString();
		private string EXECUTION_CONDITION_12_VALUE = 17.ToString();
		private string EXECUTION_CONDITION_13_VALUE = 18.ToString();
		/// <summary>
		/// Order method codes. GetTable shows codes 1 and 2 with the ORDER_METHOD_1 text and 4, 7
		/// and 8 with ORDER_METHOD_2, and codes 2, 7 and 8 also force the EXECUTION_CONDITION_5
		/// text into the execution condition column.
		/// </summary>
		private string ORDER_METHOD_1_VALUE = 1.ToString();
		private string ORDER_METHOD_2_VALUE = 2.ToString();
		private string ORDER_METHOD_3_VALUE = 4.ToString();
		private string ORDER_METHOD_4_VALUE = 10.ToString();
		private string ORDER_METHOD_5_VALUE = 11.ToString();
		private string ORDER_METHOD_6_VALUE = 12.ToString();
		private string ORDER_METHOD_7_VALUE = 13.ToString();
		private string ORDER_METHOD_8_VALUE = 14.ToString();
		private string ORDER_METHOD_9_VALUE = 15.ToString();
		private string ORDER_METHOD_10_VALUE = 7.ToString();
		private string ORDER_METHOD_11_VALUE = 8.ToString();
		/// <summary>
		/// Order status codes. Besides the text lookup in GetTable, the raw code goes into the
		/// hidden status code column, which btnChangeHistory_Click hands to the change history
		/// dialog.
		/// </summary>
		private string ORDER_STATUS_1_VALUE = 1.ToString();
		private string ORDER_STATUS_2_VALUE = 3.ToString();
		private string ORDER_STATUS_3_VALUE = 17.ToString();
		private string ORDER_STATUS_4_VALUE = 18.ToString();
		private string ORDER_STATUS_5_VALUE = 19.ToString();
		private string ORDER_STATUS_6_VALUE = 20.ToString();
		private string ORDER_STATUS_7_VALUE = 10.ToString();
		private string ORDER_STATUS_8_VALUE = 9.ToString();
		private string ORDER_STATUS_9_VALUE = Convert.ToString(CommonConstants.ODQ00013_ORDERSTATUS_CANCELED);
		private string ORDER_STATUS_10_VALUE = 23.ToString();
		private string ORDER_STATUS_11_VALUE = 24.ToString();
		private string ORDER_STATUS_12_VALUE = 25.ToString();
		private string ORDER_STATUS_13_VALUE = 26.ToString();
		private string ORDER_TYPE_1_VALUE = 1.ToString();
		private string ORDER_TYPE_2_VALUE = 2.ToString();
		private string ORDER_TYPE_3_VALUE = 3.ToString();
		private string ORDER_TYPE_4_VALUE = 4.ToString();
		private string CROSS_ORDER_1_VALUE = 1.ToString();
		private string CROSS_ORDER_2_VALUE = 2.ToString();
		/// <summary>
		/// Expiration codes, read only in GetTable's time-in-force branch, where codes 6 and 8
		/// print a date instead of a fixed text.
		/// </summary>
		private string EXPIRATION_1_VALUE = 1.ToString();
		private string EXPIRATION_2_VALUE = 3.ToString();
		private string EXPIRATION_3_VALUE = 6.ToString();
		private string EXPIRATION_4_VALUE = 8.ToString();
		/// <summary>
		/// Side codes: "1" selects the buy image and the buy_1 CSV text, "2" the sell image and the
		/// sell_2 text. Any other code leaves the image cell empty and makes the CSV export write
		/// neither text nor comma for that field.
		/// </summary>
		private string SELLBUY_TYPE_1_VALUE = 1.ToString();
		private string SELLBUY_TYPE_2_VALUE = 2.ToString();

		#endregion stringScreen

		#region GridViewColumnIndex

		private const string SORT_ORDER_ASCENDING = "ASC";
		private const string SORT_ORDER_DESCENDING = "DESC";
		/// <summary>
		/// NUMBER_COLUMN is both the count of arrangeable columns (indices 0 to 27) and the index
		/// of the hidden repeat-interval column. Indices 28 to 31 are hidden data columns that
		/// layout saving, width scaling and the default column list never touch.
		/// </summary>
		private const int NUMBER_COLUMN = 28;

		#endregion GridViewColumnIndex

		#region Json Fields

		/// <summary>
		/// Server field names. FIELD_CURRENCY_PAIR, FIELD_PIPSPREAD and FIELD_ACTIVE_TARGET_RATE
		/// are sent as sort names by GetSortCondition; its other sort names are written there as
		/// literals.
		/// </summary>
		private const string FIELD_ORDER_ACCEPTANCE_DATETIME = "orderDateTime";
		private const string FIELD_ORDER_ID = "orderId";
		private const string FIELD_CURRENCY_PAIR = "symbolCode";
		private const string FIELD_ORDER_METHOD = "orderMethod";
		private const string FIELD_SELL_BUY = "side";
		private const string FIELD_ORDER_TYPE = "orderDivision";
		private const string FIELD_CROSS_ORDER = "crossOrderDivision";
		private const string FIELD_LOT_NUMBER = "orderQry";
		private const string FIELD_DEALT_LOT_NUMBER = "ExecQry";
		private const string FIELD_EXECUTE_CONDITION = "orderType";
		private const string FIELD_SPECIFIED_RATE = "price";
		private const string FIELD_TRAIL = "adjPrice";
		private const string FIELD_DEALT_PRICE = "execPrice";
		private const string FIELD_DEALT_CANCEL_DATE = "execCancelDateTime";
		private const string FIELD_ORDER_STATUS = "orderStatus";
		private const string FIELD_EXPIRATION = "timeInForce";
		private const string FIELD_TIME_SPECIFIYING = "startTime";
		private const string FIELD_ALLOWSLIP = "slippagePrice";
		private const string FIELD_ACCEPTSPREAD = "acceptSpread";
		private const string FIELD_PIPSPREAD = "pipSpread";
		private const string FIELD_FIFO = "closeSeq";
		private const string FIELD_CLOSE_OPTION = "closeOption";
		private const string FIELD_ACTIVATE_PRICE = "activatePrice";
		private const string FIELD_ACTIVATE_DATETIME = "activateDateTime";
		private const string FIELD_ACTIVE_SYMBOL_CODE = "activateSymbolCode";
		private const string FIELD_ACTIVE_TARGET_RATE = "activateTargetRate";
		private const string FIELD_REPEAT_INTEVAL = "repeatInteval";
		private const string FIELD_REPEAT_ENDDATE = "repeatEndDate";

		#endregion Json Fields

		/// <summary>
		/// Appended to the formatted server time in InitDefaultModeWhenLoadSettingFailed to form
		/// the From and To values of the fallback condition.
		/// </summary>
		private const string BEGIN_TIME_DOT = "00.00.00";
		private const string END_TIME_DOT = "23.59.59";
		#endregion _stringResources
		#region private Value __________________________________

		/// <summary>
		/// Static, so one value is shared by every instance of this form.
		/// </summary>
		public static int iFormIndex = -1;
		/// <summary>
		/// Counts workspace saves across all instances. GetXMLSetting and SaveXMLSetting raise it
		/// by one per call and set it and iTabZero back to 0 once it equals the number of these
		/// forms listed in all workspaces.
		/// </summary>
		public static int iFormSaveIndex = 0;
		public static int iTabZero = 0;

		/// <summary>
		/// Language resources of this form, created in the constructor before any method that reads
		/// text. InitDefaultModeWhenLoadSettingFailed uses its own local manager for the condition
		/// dialog's texts instead.
		/// </summary>
		private ResourceManager rm;
		/// <summary>
		/// 1 while a setting load is in progress. The column list rebuild inside LoadXMLSetting and
		/// LoadSettingGridView runs only while it is 1, and each sets it back to 0 when done.
		/// </summary>
		private int iLoadSetting = 0;
		/// <summary>
		/// Set to 1 by a left header click that starts a sorted request and back to 0 when any
		/// request completes, so further header clicks do not start more requests in the meantime.
		/// </summary>
		private int iEnterMouseClick = 0;
		/// <summary>
		/// Page list index to select when InitControl rebuilds the page combo; taken from the combo
		/// before a refresh and set to 0 when the condition changes.
		/// </summary>
		private int iComboboxIndex = 0;
		/// <summary>
		/// Row and header heights are set to this value plus 10 pixels wherever they are
		/// recomputed.
		/// </summary>
		private int iFontHeight = 0;
		/// <summary>
		/// Total order count from the last reply's paging result; 0 when that count is empty or the
		/// request failed. InitControl divides it into 100-row pages.
		/// </summary>
		private int iCount = 0;

		/// <summary>
		/// Orders of the page last returned by a successful request. SettingsSavingEventHandler
		/// reads it by grid row index, so it expects one entry per grid row, in the same order.
		/// </summary>
		private List<OrderSearch> m_OrderSearchData;
		/// <summary>
		/// Table built by GetTable and bound as the grid's DataSource by Filter; replaced on every
		/// successful load.
		/// </summary>
		private DataTable m_tbData;
		/// <summary>
		/// Backing field of SearchPara; OnLoad and button4_Click start a request only when it is
		/// not null.
		/// </summary>
		private SearchHistoryParas m_SearchPara;

		/// <summary>
		/// Read only by LoadSettingGridView: entry 1 is parsed as the visible column count, and the
		/// entries after it, up to but not including the last, are split at ':' with the first part
		/// taken as a column name.
		/// </summary>
		private StringCollection strLst_DisplayCollection = null;
		/// <summary>
		/// Column names in display order. The first iDisplayColumn entries are the visible columns,
		/// and the image column named SellBuyImage is held as "col_spreadGroup"; every saver turns
		/// that entry back into SellBuyImage before writing.
		/// </summary>
		private StringCollection strLst_Collection = null;
		private StringCollection strLst_OrderHistoryTableSetting = null;
		/// <summary>
		/// Theme text colours, read by InitColorSetting at construction and again whenever theme
		/// settings are saved.
		/// </summary>
		private Color currencyPairsTextColor;
		private Color commonTextColor;

		private String strCurrencyPair = String.Empty;
		private String strOrderType = String.Empty;
		private String strSellType = String.Empty;
		private String strExecutionCondition = String.Empty;
		/// <summary>
		/// Server field name of the sort column, set by GetSortCondition; DoWork sends it only when
		/// the grid has a sort order text.
		/// </summary>
		private String strSortName = String.Empty;

		/// <summary>
		/// True from a left mouse press below the header row until the button is released; while
		/// true, CellMouseEnter and Scroll move the selection with the pointer.
		/// </summary>
		private bool bRow = false;
		/// <summary>
		/// Set by ClearData during closing; the request completion handler returns at once when it
		/// is set and leaves the grid and lists alone.
		/// </summary>
		private bool bFormClosing = false;
		/// <summary>
		/// Guards the page combo: while it is -1, a SelectedIndexChanged raised by code does not
		/// request a page. Each request path sets it to -1, and the combo handler and the
		/// completion handler set it to 0, so only later changes by the user fetch a page.
		/// </summary>
		private int iPagingFlag = -1;
		/// <summary>
		/// One-based page number sent as PageIndex. After a page pick it equals the combo's
		/// selected index plus one; it is reset to 1 when the condition changes or a page beyond
		/// the first comes back empty.
		/// </summary>
		private int iGetPageIndex = 1;
		/// <summary>
		/// Disabled control whose tooltip the mouse-move handlers are showing by hand, or null; it
		/// keeps the tooltip from being shown again on every move over the same control.
		/// </summary>
		private Control mCtrl_CurrentToolTipControl;
		/// <summary>
		/// Grid column index of the last sort request, set by both GetSortCondition overloads.
		/// </summary>
		private int iColumnIndex = -1;
		/// <summary>
		/// Row index under the pointer during the last drag selection, -1 for the header row;
		/// dataGridview_Scroll uses it to choose which row to select.
		/// </summary>
		private int iRowIndexScroll = -1;
		/// <summary>
		/// Condition dialog while it is open; disposed after it closes and set to null by
		/// ClearData.
		/// </summary>
		private HRSFX050000 dlg050000;
		/// <summary>
		/// How many leading entries of strLst_Collection are visible. The constructor's
		/// defaultColTbSetting call sets it to 28, replacing this initial 23.
		/// </summary>
		private int iDisplayColumn = 23;
		/// <summary>
		/// Width factor of the current font size: 0.86, 1, 1.2, 1.45 or 1.84 for sizes 0 to 4.
		/// FontSize multiplies base widths by it.
		/// </summary>
		private float fRatio = 1;
		/// <summary>
		/// Tooltip switch set by Tooltip(bool); also handed to the table setting dialog.
		/// </summary>
		private bool bEnableToolTip = true;
		/// <summary>
		/// Base widths at factor 1, stored as strings, of columns 0 to 27; first filled in the
		/// constructor and corrected by FontSize when the user has resized a column.
		/// </summary>
		private ArrayList aLst_ColumnWidthOrigin = new ArrayList();
		/// <summary>
		/// Widths FontSize applied last, stored as strings, so the next call can tell which columns
		/// the user has resized since.
		/// </summary>
		private ArrayList aLst_ColumnWidthChange = new ArrayList();

		//paging flag
		private bool bNotPaging = true;

		#endregion private Value __________________________________

		#region Designer Controls

		private IContainer components;
		private MDIControlPanel mdiControlPanel1;
		private ContextMenuStrip settingContextMenuStrip;
		private ToolStripMenuItem toolStrip_PrintScreen;
		private GridviewCustom gridviewCustom1;
		private ToolTip HRSFX050002_ToolTip;
		private SaveFileDialog saveFileDialog1;
		private Panel panel1;
		private ComboBox cboNumberRecord;
		private Label lblCurrentInfo;
		private Label lblTimeNow;
		private Label lblSearchInfo;
		private PCButton btnChangeCondition;
		private PCButton btnChangeHistory;
		private PCButton btnUpdate;
		private PCButton btnExportCSV;

		#endregion Designer Controls

		#region public

		/// <summary>
		/// False while a request runs; AttachButton_Click starts a new request only when it is
		/// true.
		/// </summary>
		private bool _isWSCompleted = true;
		/// <summary>
		/// Per-instance id, built in the constructor from the form name and a new Guid.
		/// </summary>
		private string guid = "";

		public string Guid
		{
			get
			{
				return guid;
			}
		}

		/// <summary>
		/// Setting this resets the page guard and, for a non-null value, rewrites the title and
		/// labels and greys the controls. It does not start a request, so callers follow it with
		/// StartService.
		/// </summary>
		public SearchHistoryParas SearchPara
		{
			get { return m_SearchPara; }
			set
			{
				iPagingFlag = -1;
				m_SearchPara = value;
				if (m_SearchPara != null)
				{
					InitLabelText();
					DeActiveControl();
				}
			}
		}

		/// <summary>
		/// Order matters here: colours are read before the grid columns use them, rm exists before
		/// setupControlsEN and the Init methods fetch texts, and InitGridviewComponent must create
		/// the 32 columns before defaultColTbSetting and the width snapshot index columns 0 to 27.
		/// </summary>
		public HRSFX050002()
		{
			InitColorSetting();
			InitializeComponent();
			gridviewCustom1.dataGridview.ParentForm = this;
			rm = new ResourceManager(typeof(Penguin.Languages.HRSFX050002));
			setupControlsEN();
			mdiControlPanel1.ApplyLanguage(_culInfo);
			mdiControlPanel1.ApplyTheme(_theme);
			mdiControlPanel1.Attached = true;
			toolStrip_PrintScreen.Text = rm.GetString("PrintScreen_Text", _culInfo);
			mdiControlPanel1.MenuStrip = settingContextMenuStrip;
			mdiControlPanel1.MenuButtonVisibile = true;
			mdiControlPanel1.AttachButton.Click += new EventHandler(AttachButton_Click);
			mdiControlPanel1.Refresh();
			m_tbData = new DataTable();
			InitButton();
			InitGridviewComponent();
			InitToolTip();
			defaultColTbSetting();
			CommonUtility.ChangeFont(this, StaticObjects.Instance().CurrentFont);
			ExtensionMethods.DoubleBuffered(panel1, true);
			// Base widths are taken after the font change, so FontSize scales the widths the
			// columns have at this point.
			aLst_ColumnWidthOrigin.Clear();
			for (int ii = 0; ii < NUMBER_COLUMN; ii++)
			{
				aLst_ColumnWidthOrigin.Add(gridviewCustom1.dataGridview.Columns[ii].Width.ToString());
			}
			// Repaints the grid colours when theme settings are saved; OnFormClosed removes this
			// handler again.
			ColorSetting.AddEventDesignSettingSaved(new ColorSettingChangedHandler(SettingsSavingEventHandler));

			// The id is the form Name, an underscore and a Base64 form of a new Guid. A Guid's 16
			// bytes encode to 24 characters ending in "=="; removing '=', '+' and '/' leaves at
			// most 22 letters and digits, so the part after the underscore holds no punctuation.
			System.Guid newGuid = System.Guid.NewGuid();
			string strGuid = Convert.ToBase64String(newGuid.ToByteArray());
			strGuid = strGuid.Replace("=", "");
			strGuid = strGuid.Replace("+", "");
			strGuid = strGuid.Replace("/", "");
			guid = this.Name + "_" + strGuid;
		}

		public void ShowTopMost()
		{
			mdiControlPanel1.IsTopMost = true;
		}

		/// <summary>
		/// Builds the order history setting of this form for the workspace save.
		/// </summary>
		/// <returns></returns>
		public Penguin.AppCode.Data.Setting.HistorySetting GetXMLSetting()
		{
			// Builds the workspace entry for this form, adds it to the application-wide history
			// setting list and also returns it. Unlike SaveXMLSetting it first calls
			// base.SaveSetting and also records the grid's sort column and order, which
			// LoadXMLSetting(HistorySetting) restores.
			base.SaveSetting();

			Penguin.AppCode.Data.Setting.HistorySetting historySetting = new Penguin.AppCode.Data.Setting.HistorySetting();
			// The workspace is stored by its position in Workspaces, and GetSettingByWSIndex
			// matches on the same position, so reordering workspaces between save and load changes
			// which entry a form receives.
			historySetting.WorkspaceID = Workspaces.IndexOf(Workspace);

			//save total columns
			if (this.strLst_Collection != null)
			{
				// Widths are read from the grid by name, so every entry of strLst_Collection must
				// name an existing column, except "col_spreadGroup", which is written back as
				// SellBuyImage so the loader can look it up.
				historySetting.TotalColumn = this.iDisplayColumn;
				for (int ii = 0; ii < strLst_Collection.Count; ii++)
				{
					if (strLst_Collection[ii].ToString() != "col_spreadGroup")
					{
						historySetting.ColumnList.Add(new GridViewColumnSetting(strLst_Collection[ii].ToString(), gridviewCustom1.dataGridview.Columns[strLst_Collection[ii]].Width));
					}
					else
					{
						historySetting.ColumnList.Add(new GridViewColumnSetting("SellBuyImage", gridviewCustom1.dataGridview.Columns["SellBuyImage"].Width));
					}
				}
			}
			else
			{
				// With no column list every one of columns 0 to 27 is written and counted as
				// visible. DataPropertyName equals Name for these columns, so the loader's lookups
				// by name still succeed.
				historySetting.TotalColumn = NUMBER_COLUMN;
				for (int ii = 0; ii < NUMBER_COLUMN; ii++)
				{
					historySetting.ColumnList.Add(new GridViewColumnSetting(gridviewCustom1.dataGridview.Columns[ii].DataPropertyName, gridviewCustom1.dataGridview.Columns[ii].Width));
				}
			}
			historySetting.SearchHistory = this.SearchPara;
			PenguinApplicationSetting.Instance().OrderHistorySettingList.Add(historySetting);

			//save FormCount
			int nMaxFormNumber = 0;
			// Counts this form type across the HistorySearching lists of all workspaces. Example:
			// with three such forms, successive calls raise iFormSaveIndex to 1, 2 and 3, and the
			// third call resets it and iTabZero to 0. If none is listed the count is 0 and the
			// index is never reset here.
			for (int ii = 0; ii < Workspaces.Count; ii++)
			{
				if (Workspaces[ii].HistorySearching != null)
				{
					for (int jj = 0; jj < Workspaces[ii].HistorySearching.Count; jj++)
					{
						if (Workspaces[ii].HistorySearching[jj] is HRSFX050002)
						{
							nMaxFormNumber++;
						}
					}
				}
			}
			HRSFX050002.iFormSaveIndex++;
			if (HRSFX050002.iFormSaveIndex == nMaxFormNumber)
			{
				HRSFX050002.iFormSaveIndex = 0;
				HRSFX050002.iTabZero = 0;
			}
			// IndexSortedColumn is an index into Columns, not a display position; a negative value
			// is read back as no sort.
			historySetting.IndexSortedColumn = this.gridviewCustom1.dataGridview.IndexColumnSort;
			historySetting.SortOrder = this.gridviewCustom1.dataGridview.SortOrderColumn;
			return historySetting;
		}

		/// <summary>
		/// Init default mode when load setting failed
		/// </summary>
		private void InitDefaultModeWhenLoadSettingFailed()
		{
			// Falls back to a condition of all currencies and both sides for the server's current
			// date, with Duration_Code "*" so the label and the CSV print the From and To values.
			// The texts come from the condition dialog's resources through a local manager that
			// hides the field rm.
			ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX050000));
			string strDateTime = DateTexts.FormatDateTime(Login.LoginInstance().ServerDatetime, "yyyy/MM/dd-HH:mm:ss");
			// SearchPara is assigned twice, and each assignment runs the setter's label refresh
			// and greying, first with an empty condition and then with the filled one.
			SearchPara = new SearchHistoryParas();
			SearchHistoryParas obj = new SearchHistoryParas();
			obj.Duration = rm.GetString("Duration_Variable0", _culInfo);
			obj.Duration_Code = "*";
			obj.DateTimeFrom = strDateTime + BEGIN_TIME_DOT;
			obj.DateTimeTo = strDateTime + END_TIME_DOT;
			obj.Currency = rm.GetString("SelectAllItemText", _culInfo);
			obj.Currency_Code = "*";
			obj.SellBuyType = rm.GetString("kindOfSaleAndpurchase_SelectAllItemText", _culInfo);
			obj.SellBuyType_Code = "*";
			SearchPara = obj;
		}

		/// <summary>
		/// Loads the form setting.
		/// </summary>
		public override void LoadSetting()
		{
			// Loads only when the application-wide list holds at least one entry; otherwise the
			// constructor's default columns stay.
			if (PenguinApplicationSetting.Instance().OrderHistorySettingList != null && PenguinApplicationSetting.Instance().OrderHistorySettingList.Count > 0)
			{
				LoadXMLSetting();
			}
		}

		public void LoadXMLSetting()
		{
			// Raised so the column list rebuild further down runs; that block sets it back to 0.
			// The early return for a missing entry leaves it at 1, so a later failed request's
			// LoadSettingGridView still rebuilds the list.
			iLoadSetting = 1;
			try
			{
				if (PenguinApplicationSetting.Instance().OrderHistorySettingList != null)
				{
					// Takes the first entry saved for this form's workspace.
					Penguin.AppCode.Data.Setting.HistorySetting historySetting = GetSettingByWSIndex();

					if (historySetting == null)
						return;

					// A saved currency code of "--" is replaced by the first pair of the current
					// list, code and text together, before the condition is applied.
					if (historySetting.SearchHistory.Currency_Code == "--")
					{
						historySetting.SearchHistory.Currency_Code = CurencyPairs.Instance().Current[0].SymbolCode;
						historySetting.SearchHistory.Currency = CurencyPairs.Instance().Current[0].SymbolText;
					}
					// Applying the condition refreshes the labels and greys the controls; a null
					// condition is then replaced by an empty one so later reads of SearchPara do
					// not meet null.
					SearchPara = historySetting.SearchHistory;
					if (SearchPara == null)
					{
						SearchPara = new SearchHistoryParas();
					}

					// Every column, the four hidden data columns included, is hidden first; only
					// entries of the saved list that fall within the first TotalColumn positions
					// are shown again.
					foreach (DataGridViewColumn col in gridviewCustom1.dataGridview.Columns)
					{
						col.Visible = false;
					}

					// Example: a saved list [A, B, C] with TotalColumn 2 gives A display position
					// 0 and B position 1, both visible, and C position 2 but hidden. A saved name
					// that no column has throws into the catch, with the columns partly applied.
					for (int ii = 0; ii < historySetting.ColumnList.Count; ii++)
					{
						gridviewCustom1.dataGridview.Columns[historySetting.ColumnList[ii].Name].DisplayIndex = ii;
						gridviewCustom1.dataGridview.Columns[historySetting.ColumnList[ii].Name].Width = historySetting.ColumnList[ii].Width;
						if (ii < historySetting.TotalColumn)
							gridviewCustom1.dataGridview.Columns[historySetting.ColumnList[ii].Name].Visible = true;
					}

					// Removing the used entry lets the next form of the same workspace find the
					// following entry, since the lookup takes the first match.
					PenguinApplicationSetting.Instance().OrderHistorySettingList.Remove(historySetting);

					if (iLoadSetting == 1)
					{
						// Rebuilds the shared column list from the saved one, turning SellBuyImage
						// back into "col_spreadGroup".
						strLst_Collection = new StringCollection();
						if (historySetting.ColumnList != null && historySetting.ColumnList.Count != 0)
						{
							for (int ii = 0; ii < historySetting.ColumnList.Count; ii++)
							{
								if (!historySetting.ColumnList[ii].Name.Equals("SellBuyImage"))
								{
									strLst_Collection.Add(historySetting.ColumnList[ii].Name);
								}
								else
								{
									strLst_Collection.Add("col_spreadGroup");
								}
							}
							// Columns missing from an older saved list are added: these four go to
							// the end of the list and stay hidden.
							if (!strLst_Collection.Contains(COL_FIFO))
							{
								strLst_Collection.Add(COL_FIFO);
								gridviewCustom1.dataGridview.Columns[COL_FIFO].Visible = false;
							}

							if (!strLst_Collection.Contains(COL_CLOSE_OPTION))
							{
								strLst_Collection.Add(COL_CLOSE_OPTION);
								gridviewCustom1.dataGridview.Columns[COL_CLOSE_OPTION].Visible = false;
							}
							if (!strLst_Collection.Contains(COLUMN_ACTIVATE_PRICE))
							{
								strLst_Collection.Add(COLUMN_ACTIVATE_PRICE);
								gridviewCustom1.dataGridview.Columns[COLUMN_ACTIVATE_PRICE].Visible = false;
							}
							if (!strLst_Collection.Contains(COLUMN_ACTIVATE_DATETIME))
							{
								strLst_Collection.Add(COLUMN_ACTIVATE_DATETIME);
								gridviewCustom1.dataGridview.Columns[COLUMN_ACTIVATE_DATETIME].Visible = false;
							}
							// These five are inserted at the end of the visible block and shown,
							// moving TotalColumn on each time. Example: with TotalColumn 20 and
							// none of them saved, they take positions 20 to 24 and TotalColumn
							// becomes 25.
							if (!strLst_Collection.Contains(COLUMN_TABLE_REPEAT_ENDDATE))
							{
								strLst_Collection.Insert(historySetting.TotalColumn, COLUMN_TABLE_REPEAT_ENDDATE);
								gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_REPEAT_ENDDATE].Visible = true;
								historySetting.TotalColumn++;
							}
							if (!strLst_Collection.Contains(COLUMN_TABLE_PIPSPREAD))
							{
								strLst_Collection.Insert(historySetting.TotalColumn, COLUMN_TABLE_PIPSPREAD);
								gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_PIPSPREAD].Visible = true;
								historySetting.TotalColumn++;
							}
							if (!strLst_Collection.Contains(COLUMN_TABLE_ACCEPT_SPREAD))
							{
								strLst_Collection.Insert(historySetting.TotalColumn, COLUMN_TABLE_ACCEPT_SPREAD);
								gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_ACCEPT_SPREAD].Visible = true;
								historySetting.TotalColumn++;
							}
							if (!strLst_Collection.Contains(COLUMN_TABLE_CORRECTION_FLAG))
							{
								strLst_Collection.Insert(historySetting.TotalColumn, COLUMN_TABLE_CORRECTION_FLAG);
								gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_CORRECTION_FLAG].Visible = true;
								historySetting.TotalColumn++;
							}
							if (!strLst_Collection.Contains(COLUMN_TABLE_ALLOWEDSLIP))
							{
								strLst_Collection.Insert(historySetting.TotalColumn, COLUMN_TABLE_ALLOWEDSLIP);
								gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_ALLOWEDSLIP].Visible = true;
								historySetting.TotalColumn++;
							}
							// The grown count becomes the visible count used by the savers, CSV
							// export and the table setting dialog.
							iDisplayColumn = historySetting.TotalColumn;
						}
						else
						{
							defaultColTbSetting();
						}
						// Puts the current cell on the first row's image cell when a row exists,
						// then clears the selection highlight.
						if (gridviewCustom1.dataGridview.Rows.Count > 0)
						{
							gridviewCustom1.dataGridview.CurrentCell = gridviewCustom1.dataGridview.Rows[0].Cells["SellBuyImage"];
						}
						gridviewCustom1.dataGridview.ClearSelection();
						iLoadSetting = 0;
					}
				}
			}
			catch (Exception exc)
			{
				// Any failure, such as a saved name that no column has, is logged, the default
				// condition is applied and error E140004 is shown; columns changed before the
				// failure keep their new state.
				CommonUtility.WriteLog(exc.StackTrace, ThemeStore.GetInstance().LogFilePath);
				InitDefaultModeWhenLoadSettingFailed();
				CommonUtility.ShowErrorCodeMessage(_culInfo, Name, "E140004", this);
			}
		}

		/// <summary>
		/// Applies a given history setting instead of looking one up. Unlike the parameterless
		/// overload it calls base.LoadSetting first, restores the saved sort, and does not add
		/// columns that the saved list lacks.
		/// </summary>
		public void LoadXMLSetting(Penguin.AppCode.Data.Setting.HistorySetting obj)
		{
			base.LoadSetting();

			iLoadSetting = 1;
			try
			{
				if (obj != null)
				{
					if (obj.SearchHistory.Currency_Code == "--")
					{
						obj.SearchHistory.Currency_Code = CurencyPairs.Instance().Current[0].SymbolCode;
						obj.SearchHistory.Currency = CurencyPairs.Instance().Current[0].SymbolText;
					}
					SearchPara = obj.SearchHistory;
					if (SearchPara == null)
					{
						SearchPara = new SearchHistoryParas();
					}

					foreach (DataGridViewColumn col in gridviewCustom1.dataGridview.Columns)
					{
						col.Visible = false;
					}

					for (int ii = 0; ii < obj.ColumnList.Count; ii++)
					{
						gridviewCustom1.dataGridview.Columns[obj.ColumnList[ii].Name].DisplayIndex = ii;
						gridviewCustom1.dataGridview.Columns[obj.ColumnList[ii].Name].Width = obj.ColumnList[ii].Width;
						if (ii < obj.TotalColumn)
							gridviewCustom1.dataGridview.Columns[obj.ColumnList[ii].Name].Visible = true;
					}

					// GetSortCondition sets strSortName so the next request asks the server for
					// the same order, while the grid's own Sort reorders the rows already shown. A
					// SortOrder of None restores the index and order but sorts nothing.
					if (obj.IndexSortedColumn >= 0)
					{
						GetSortCondition(obj.IndexSortedColumn);
						gridviewCustom1.dataGridview.IndexColumnSort = obj.IndexSortedColumn;
						gridviewCustom1.dataGridview.SortOrderColumn = obj.SortOrder;
						if (obj.SortOrder == SortOrder.Ascending)
						{
							gridviewCustom1.dataGridview.Sort(gridviewCustom1.dataGridview.Columns[obj.IndexSortedColumn], ListSortDirection.Ascending);
						}
						else if (obj.SortOrder == SortOrder.Descending)
						{
							gridviewCustom1.dataGridview.Sort(gridviewCustom1.dataGridview.Columns[obj.IndexSortedColumn], ListSortDirection.Descending);
						}
					}

					// Removed from the application-wide list as in the parameterless overload.
					PenguinApplicationSetting.Instance().OrderHistorySettingList.Remove(obj);

					if (iLoadSetting == 1)
					{
						strLst_Collection = new StringCollection();
						if (obj.ColumnList != null && obj.ColumnList.Count != 0)
						{
							for (int ii = 0; ii < obj.ColumnList.Count; ii++)
							{
								if (!obj.ColumnList[ii].Name.Equals("SellBuyImage"))
								{
									strLst_Collection.Add(obj.ColumnList[ii].Name);
								}
								else
								{
									strLst_Collection.Add("col_spreadGroup");
								}
							}
							// TotalColumn is used as saved, since no columns are inserted in this
							// overload.
							iDisplayColumn = obj.TotalColumn;
						}
						else
						{
							defaultColTbSetting();
						}
						if (gridviewCustom1.dataGridview.Rows.Count > 0)
						{
							gridviewCustom1.dataGridview.CurrentCell = gridviewCustom1.dataGridview.Rows[0].Cells["SellBuyImage"];
						}
						gridviewCustom1.dataGridview.ClearSelection();
						iLoadSetting = 0;
					}
				}
			}
			catch (Exception exc)
			{
				CommonUtility.WriteLog(exc.StackTrace, ThemeStore.GetInstance().LogFilePath);
				InitDefaultModeWhenLoadSettingFailed();
				CommonUtility.ShowErrorCodeMessage(_culInfo, Name, "E140004", this);
			}
		}

		/// <summary>
		/// Gets the saved history setting of the current workspace.
		/// </summary>
		/// <returns>The setting, or null if none was saved.</returns>
		private HistorySetting GetSettingByWSIndex()
		{
			// Matches on the workspace's position in Workspaces; the first matching entry wins.
			HistorySetting historySetting = null;
			if (PenguinApplicationSetting.Instance().OrderHistorySettingList != null)
			{
				foreach (HistorySetting hsSetting in PenguinApplicationSetting.Instance().OrderHistorySettingList)
				{
					if (hsSetting.WorkspaceID == Workspaces.IndexOf(Workspace))
					{
						historySetting = hsSetting;
						break;
					}
				}
			}

			return historySetting;
		}

		#endregion public

		#region override functions

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Runs after the base close handling. The theme subscription is dropped so the static
			// event no longer reaches this form, and the form's placement is stored as the default
			// for the next form of this kind; the size comes from Size while attached, otherwise
			// from AttachedInfo.
			base.OnFormClosed(e);
			// Unsubscribes to staticObject delegation
			ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm50002 = true;
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50002.FormLocation = AttachedLocationMDI;
			if (Attached)
			{
				PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50002.FormSize = this.Size;
			}
			else
			{
				PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50002.FormSize = AttachedInfo._size;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The container holding the context menu and tooltip is disposed only on an explicit
			// Dispose, when disposing is true.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion override functions

		#region private function ________________________________________________

		#region Delegate Function

		/// <summary>
		/// Runs when theme settings are saved. Reloads the two theme colours and applies them to
		/// the row default, to the pair columns 2 and 24 and to each existing cell, then reassigns
		/// the buy and sell images per row. When IntegrateSetting.IntegrateInfo is 2 the pair
		/// columns' selection text uses CurRePriceSelectRowBackColor and the row default selection
		/// colour is left alone.
		/// </summary>
		private void SettingsSavingEventHandler(object _sender, EventArgs _event)
		{
			//init color again
			InitColorSetting();
			gridviewCustom1.dataGridview.RowsDefaultCellStyle.ForeColor = commonTextColor;
			if (IntegrateSetting.IntegrateInfo != 2)
			{
				gridviewCustom1.dataGridview.RowsDefaultCellStyle.SelectionForeColor = commonTextColor;
			}
			// The cell template only affects rows created later, hence the per-row loop below for
			// the rows already shown.
			gridviewCustom1.dataGridview.Columns[2].CellTemplate.Style.ForeColor = currencyPairsTextColor;
			gridviewCustom1.dataGridview.Columns[2].CellTemplate.Style.SelectionForeColor = (IntegrateSetting.IntegrateInfo != 2) ? currencyPairsTextColor : StaticObjects.Instance().CurRePriceSelectRowBackColor;
			gridviewCustom1.dataGridview.Columns[24].CellTemplate.Style.ForeColor = currencyPairsTextColor;
			gridviewCustom1.dataGridview.Columns[24].CellTemplate.Style.SelectionForeColor = (IntegrateSetting.IntegrateInfo != 2) ? currencyPairsTextColor : StaticObjects.Instance().CurRePriceSelectRowBackColor;

			// Reads m_OrderSearchData by grid row index, so it needs the list to be non-null and
			// at least as long as the row count; with no rows the loop does nothing.
			for (int ii = 0; ii < gridviewCustom1.dataGridview.Rows.Count; ii++)
			{
				gridviewCustom1.dataGridview.Rows[ii].Cells[2].Style.ForeColor = currencyPairsTextColor;
				gridviewCustom1.dataGridview.Rows[ii].Cells[2].Style.SelectionForeColor = (IntegrateSetting.IntegrateInfo != 2) ? currencyPairsTextColor : StaticObjects.Instance().CurRePriceSelectRowBackColor;
				gridviewCustom1.dataGridview.Rows[ii].Cells[24].Style.ForeColor = currencyPairsTextColor;
				gridviewCustom1.dataGridview.Rows[ii].Cells[24].Style.SelectionForeColor = (IntegrateSetting.IntegrateInfo != 2) ? currencyPairsTextColor : StaticObjects.Instance().CurRePriceSelectRowBackColor;
				DataGridViewImageCell cell = gridviewCustom1.dataGridview.Rows[ii].Cells["SellBuyImage"] as DataGridViewImageCell;
				// Only codes "1" and "2" get an image; any other code keeps the cell's current
				// value.
				if (m_OrderSearchData[ii].BuySellType == SELLBUY_TYPE_1_VALUE)
				{
					cell.Value = ColorSetting.getBuyImage();
				}
				else if (m_OrderSearchData[ii].BuySellType == SELLBUY_TYPE_2_VALUE)
				{
					cell.Value = ColorSetting.getSellImage();
				}
			}
		}


		/// <summary>
		/// Reads both text colours from the current theme; called before the grid is built and on
		/// each theme save.
		/// </summary>
		private void InitColorSetting()
		{
			commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
			currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
		}

		#endregion Delegate Function

		#region Pull API

		/// <summary>
		/// Starts one request on a new BackgroundWorker: DoWork runs on a pool thread, and
		/// RunWorkerCompleted is raised back on the UI thread when the worker is started from it.
		/// _isWSCompleted stays false until the completion handler ends.
		/// </summary>
		private void StartService()
		{
			_isWSCompleted = false;
			BackgroundWorker bgw = new BackgroundWorker();

			bgw.DoWork += bgwPullApi_DoWork;
			bgw.RunWorkerCompleted += bgwPullApi_RunWorkerCompleted;

			bgw.RunWorkerAsync();
		}

		/// <summary>
		/// Builds and posts the search request. The date range may be rewritten from the duration
		/// code, order status "--" is sent for all statuses, sort order and name come from the grid
		/// and strSortName, and the page size is fixed at 100 to match InitControl's page ranges.
		/// The response object goes to e.Result unparsed.
		/// </summary>
		private void bgwPullApi_DoWork(object sender, DoWorkEventArgs e)
		{
			string strUrl = PHPConfig.HostURL + PHPConfig.GetOrderInfomationByConditionApi;
			FxHttpClient fxHTTP = new FxHttpClient();
			Penguin.Data.GetOrderInfomationByCondition GOB050011 = new Penguin.Data.GetOrderInfomationByCondition
			{
				SessionId = Penguin.Data.PDBase.Instance().SessionId
			};
			Penguin.Data.OrderSearchCondition osc = new Penguin.Data.OrderSearchCondition();
			// Code "0" (the condition screen's "all") means no filter and is sent as an empty
			// string; any other code is sent as it is.
			if (!SearchPara.Currency_Code.Equals("0"))
			{
				osc.SymbolCode = SearchPara.Currency_Code;
			}
			else
			{
				osc.SymbolCode = string.Empty;
			}

			if (!SearchPara.SellBuyType_Code.Equals("0"))
			{
				osc.Side = SearchPara.SellBuyType_Code;
			}
			else
			{
				osc.Side = string.Empty;
			}

			//calculate date
			string startDateTime = SearchPara.DateTimeFrom;
			string endDateTime = SearchPara.DateTimeTo;
			// Both bounds are passed by ref so the helper can replace them according to
			// Duration_Code before they are sent.
			CommonUtility.GetChartPeriodRange(SearchPara.Duration_Code, ref startDateTime, ref endDateTime);

			osc.OrderReceivedDateTimeFrom = startDateTime;
			osc.OrderReceivedDateTimeTo = endDateTime;
			osc.OrderStatus = "--";
			Penguin.Data.TableResultCondition tableResultCondition = new Penguin.Data.TableResultCondition();
			// The sort name is sent only together with a non-empty order text, so a column chosen
			// without a direction is not sent.
			tableResultCondition.Sortorder = CommonUtility.GetSortOrderText(gridviewCustom1.dataGridview.SortOrderColumn);
			if (tableResultCondition.Sortorder != String.Empty)
			{
				tableResultCondition.Sortname = strSortName;
			}
			// A value of -1 would leave PageIndex unset in the request.
			if (iGetPageIndex != -1)
			{
				tableResultCondition.PageIndex = iGetPageIndex.ToString();
			}
			tableResultCondition.PageRowSize = "100";
			osc.tableResultConditionDto = tableResultCondition;

			GOB050011.OrderSearchConditionDto = osc;
			string strParaJSON = GOB050011.ToJson(true);
			// WebMethod returns the finished result, so the worker thread waits on it; the
			// completion handler branches on the result's sCode.
			HttpResult resultHttp = fxHTTP.WebMethod(strParaJSON, strUrl);
			e.Result = resultHttp;
		}

		/// <summary>
		/// Handles the reply on the UI thread. Status "200" replaces the orders and total; a
		/// non-empty page fills the grid, an empty page beyond the first goes back to page 1 and
		/// requests again, and an empty first page clears the grid and shows "0". Codes 401, 408
		/// and any other non-empty code show their message, then the grid is cleared and the column
		/// list rebuilt if a load is pending.
		/// </summary>
		private void bgwPullApi_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			HttpResult result = e.Result as HttpResult;
			// A reply arriving after closing has started is dropped, because ClearData has already
			// released the data this method writes.
			if (bFormClosing)
			{
				return;
			}
			if (result.sCode.Equals("200"))
			{
				Penguin.Data.GetOrderInfomationByCondition GOB050011 = new Penguin.Data.GetOrderInfomationByCondition();
				GOB050011.ParseJson(result.sRespJson);

				if (GOB050011 != null)
				{
					// The previous page's orders are replaced even when the reply holds none.
					m_OrderSearchData = GOB050011.OrderSearchDtos;

					// An empty or null total counts as 0 orders.
					if (GOB050011.PagingResultDto.TotalCount != null && GOB050011.PagingResultDto.TotalCount != "")
					{
						iCount = Int32.Parse(GOB050011.PagingResultDto.TotalCount);
					}
					else
					{
						iCount = 0;
					}
				}
			}
			else
			{
				iCount = 0;
			}
			if (result.sCode.Equals("200"))
			{
				if (m_OrderSearchData != null)
				{
					if (m_OrderSearchData.Count > 0)
					{
						// GetTable and Filter run before InitControl, which looks at the grid's
						// row count to decide whether to build the page list.
						InitGridViewData();
						// bNotPaging is false only after a page pick from the combo; the page list
						// is then left as it is, so the combo keeps the page the user just picked.
						if (bNotPaging)
						{
							InitControl();
						}
						// Header text colour follows the theme: white for theme 0, black for theme
						// 1; other themes keep the current colour.
						if (_theme == 0)
						{
							gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
						}
						else if (_theme == 1)
						{
							gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
						}
						btnExportCSV.Enabled = true;
						gridviewCustom1.dataGridview.Enable = true;
						ActiveControls("");
						if (iPagingFlag == -1)
						{
							iPagingFlag = 0;
						}
					}
					else if (iGetPageIndex > 1)
					{
						// An empty page past the first, for example page 3 after the total shrank
						// to 150 orders, starts a new request for page 1 from inside this handler.
						iGetPageIndex = 1;
						StartService();
					}
					else if (iGetPageIndex == 1)
					{
						// An empty first page: the binding is dropped, InitControl puts a single
						// "0" item in the disabled page combo, and the grid and CSV button are
						// disabled.
						iPagingFlag = -1;
						gridviewCustom1.dataGridview.DataSource = null;
						InitControl();
						btnExportCSV.Enabled = false;
						gridviewCustom1.dataGridview.Enable = false;
						gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gray;
						ActiveControls("");
						if (iPagingFlag == -1)
						{
							iPagingFlag = 0;
						}
					}
				}
			}
			else
			{
				// 401 shows the server's response error; 408 writes E130007 to lblTimeNow, which
				// ActiveControls("408") then replaces with E130005; any other non-empty code shows
				// E140003 with the reply's message; an empty code shows nothing.
				if (result.sCode.Equals("401"))
				{
					CommonUtility.ShowResponseError(_culInfo, result, this);
					ActiveControls("");
				}
				else if (result.sCode.Equals("408"))
				{
					ResourceManager CMMSGrm = new ResourceManager(typeof(CMMSG));
					lblTimeNow.Text = CMMSGrm.GetString("E130007", _culInfo);
					ActiveControls("408");
				}
				else if (!result.sCode.Equals(""))
				{
					CommonUtility.ShowMessage(new ResourceManager(typeof(CMMSG)).GetString("E140003", _culInfo), "200", result.sMessage, this);
					ActiveControls("");
				}
				// Whatever the error, the grid loses its data, the change history and CSV buttons
				// are disabled and the page combo is rebuilt for zero rows.
				iPagingFlag = -1;
				gridviewCustom1.dataGridview.DataSource = null;
				btnChangeHistory.Enabled = false;
				btnExportCSV.Enabled = false;
				InitControl();
				LoadSettingGridView();
			}
			// Marks the request finished and lets header clicks start sorting again.
			_isWSCompleted = true;
			iEnterMouseClick = 0;
		}

		#endregion Pull API

		#region Control Active / DeActive

		/// <summary>
		/// Puts the controls back after a request. For "408" lblTimeNow shows E130005 and
		/// lblCurrentInfo is hidden; otherwise lblTimeNow shows the current time and lblCurrentInfo
		/// the "loading" resource text. Buttons and the page combo reappear, change condition and
		/// the table setting button are enabled, change history stays disabled until a row allows
		/// it, and heights follow the font height.
		/// </summary>
		private void ActiveControls(string errorCode)
		{
			if (errorCode == "408")
			{
				ResourceManager CMMSGrm = new ResourceManager(typeof(CMMSG));
				lblTimeNow.Text = CMMSGrm.GetString("E130005", _culInfo);
				lblCurrentInfo.Visible = false;
			}
			else
			{
				lblTimeNow.Text = DateTexts.Now();
				lblCurrentInfo.Text = rm.GetString("loading", _culInfo);
				lblCurrentInfo.Visible = true;
			}

			btnUpdate.Visible = true;
			btnChangeHistory.Visible = true;
			btnChangeHistory.Enabled = false;
			btnChangeCondition.Enabled = true;
			btnExportCSV.Visible = true;
			cboNumberRecord.Visible = true;
			gridviewCustom1.imagebutton.Enabled = true;
			iFontHeight = CommonUtility.GetFontHeight();
			if (gridviewCustom1.dataGridview.Rows.Count > 0)
			{
				gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
				for (int ii = 0; ii < gridviewCustom1.dataGridview.Rows.Count; ii++)
				{
					gridviewCustom1.dataGridview.Rows[ii].Height = iFontHeight + 10;
				}
			}
			else
			{
				gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
			}
			this.Refresh();
		}

		/// <summary>
		/// Counterpart of ActiveControls, called before each request: shows the "loading" text and
		/// hides or disables the buttons, the page combo and the grid. The Refresh calls paint the
		/// change at once, since the caller goes straight on to start the request.
		/// </summary>
		private void DeActiveControl()
		{
			lblTimeNow.Text = rm.GetString("loading", _culInfo);
			lblTimeNow.Refresh();
			lblCurrentInfo.Visible = false;
			cboNumberRecord.Visible = false;
			btnUpdate.Visible = false;
			btnChangeHistory.Visible = false;
			btnChangeCondition.Enabled = false;
			btnExportCSV.Visible = false;
			gridviewCustom1.dataGridview.Enable = false;
			gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gray;
			this.Refresh();
		}

		/// <summary>
		/// Rebuilds strLst_Collection from strLst_DisplayCollection after a failed request, but
		/// only while a setting load is pending. Example: with five entries only entries 2 and 3
		/// are read as columns, entry 1 gives iDisplayColumn, and FIFO and close option are
		/// appended when absent. Without a display collection the default 28-column list is used.
		/// </summary>
		private void LoadSettingGridView()
		{
			if (iLoadSetting == 1)
			{
				strLst_Collection = new StringCollection();
				if (strLst_DisplayCollection != null)
				{
					// Starts at entry 2 and stops before the last entry; an entry named
					// SellBuyImage is stored as "col_spreadGroup".
					for (int ii = 2; ii < strLst_DisplayCollection.Count - 1; ii++)
					{
						if (!strLst_DisplayCollection[ii].ToString().Split(':')[0].Equals("SellBuyImage"))
						{
							strLst_Collection.Add(strLst_DisplayCollection[ii].ToString().Split(':')[0]);
						}
						else
						{
							strLst_Collection.Add("col_spreadGroup");
						}
					}
					if (!strLst_Collection.Contains(COL_FIFO))
					{
						strLst_Collection.Add(COL_FIFO);
						gridviewCustom1.dataGridview.Columns[COL_FIFO].Visible = false;
					}
					if (!strLst_Collection.Contains(COL_CLOSE_OPTION))
					{
						strLst_Collection.Add(COL_CLOSE_OPTION);
						gridviewCustom1.dataGridview.Columns[COL_CLOSE_OPTION].Visible = false;
					}

					iDisplayColumn = int.Parse(strLst_DisplayCollection[1]);
				}
				else
				{
					defaultColTbSetting();
				}
				if (gridviewCustom1.dataGridview.Rows.Count > 0)
				{
					gridviewCustom1.dataGridview.CurrentCell = gridviewCustom1.dataGridview.Rows[0].Cells["SellBuyImage"];
				}
				gridviewCustom1.dataGridview.ClearSelection();
				iLoadSetting = 0;
			}
		}

		#endregion Control Active / DeActive

		#region InitFormComponent

		private void InitGridviewTheme()
		{
			gridviewCustom1.ApplyTheme(_theme);
		}

		/// <summary>
		/// Builds all 32 grid columns by code and hooks the grid events; single and double header
		/// clicks both go to the sort handler. Sorting is programmatic, so a header click never
		/// reorders rows locally; the handler asks the server for a sorted page instead.
		/// MultiSelect is on, but RowStateChanged unselects every other row whenever one becomes
		/// selected.
		/// </summary>
		private void InitGridviewComponent()
		{
			this.gridviewCustom1.dataGridview.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridview_ColumnHeaderMouseClick);
			this.gridviewCustom1.dataGridview.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(dataGridview_ColumnHeaderMouseClick);
			this.gridviewCustom1.dataGridview.MouseDown += new MouseEventHandler(dataGridview_MouseDown);
			this.gridviewCustom1.imagebutton.Click += new System.EventHandler(this.btnImageButton_Click);
			this.gridviewCustom1.dataGridview.CellClick += new DataGridViewCellEventHandler(dataGridview_CellClick);
			this.gridviewCustom1.dataGridview.CellMouseEnter += new DataGridViewCellEventHandler(dataGridview_CellMouseEnter);
			this.gridviewCustom1.dataGridview.MouseUp += new MouseEventHandler(dataGridview_MouseUp);
			this.gridviewCustom1.dataGridview.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridview_RowsAdded);
			this.gridviewCustom1.dataGridview.RowStateChanged += new DataGridViewRowStateChangedEventHandler(dataGridview_RowStateChanged);
			this.gridviewCustom1.dataGridview.SelectionChanged += new EventHandler(dataGridview_SelectionChanged);
			this.gridviewCustom1.dataGridview.Scroll += new ScrollEventHandler(dataGridview_Scroll);

			gridviewCustom1.dataGridview.IsCellMouseEnter = true;
			gridviewCustom1.dataGridview.IsUserMultiSelect = false;
			gridviewCustom1.dataGridview.MultiSelect = true;
			gridviewCustom1.dataGridview.EnableHeadersVisualStyles = false;

			// Overrides the SortFlag of 1 set in InitializeComponent, which the constructor runs
			// first.
			gridviewCustom1.SortFlag = 0;

			gridviewCustom1.imagebutton.TabStop = false;

			// Columns are not generated from the DataTable; each grid column binds through its
			// DataPropertyName, and table columns without a matching grid column are not
			// displayed.
			gridviewCustom1.dataGridview.AutoGenerateColumns = false;

			// ColumnCount creates text columns, and column 4 is swapped for an image column below.
			// Indices 0 to 31 are then fixed and are used by number elsewhere, for example 2 and
			// 24 in SettingsSavingEventHandler.
			gridviewCustom1.dataGridview.ColumnCount = 32;

			// With IntegrateInfo 2 the selection text colour of ordinary cells is not set here.
			gridviewCustom1.dataGridview.RowsDefaultCellStyle.ForeColor = commonTextColor;
			if (IntegrateSetting.IntegrateInfo != 2)
			{
				gridviewCustom1.dataGridview.RowsDefaultCellStyle.SelectionForeColor = commonTextColor;
			}
			// ORDER_DATETIME

			gridviewCustom1.dataGridview.Columns[0].DataPropertyName = OrderGridConstants.STR_COLUMN_ACCEPTANCE_DATETIME;
			gridviewCustom1.dataGridview.Columns[0].Name = OrderGridConstants.STR_COLUMN_ACCEPTANCE_DATETIME;
			gridviewCustom1.dataGridview.Columns[0].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ACCEPTANCE_DATETIME, _culInfo);
			// Only some columns get a width here; the rest keep the grid's default, and the
			// constructor later records all of them as base widths.
			gridviewCustom1.dataGridview.Columns[0].Width = 150;
			gridviewCustom1.dataGridview.Columns[0].ReadOnly = true;
			// ORDER_ID

			gridviewCustom1.dataGridview.Columns[1].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ORDER_ID, _culInfo);
			gridviewCustom1.dataGridview.Columns[1].DataPropertyName = OrderGridConstants.STR_COLUMN_ORDER_ID;
			gridviewCustom1.dataGridview.Columns[1].Name = OrderGridConstants.STR_COLUMN_ORDER_ID;
			gridviewCustom1.dataGridview.Columns[1].Width = 130;
			gridviewCustom1.dataGridview.Columns[1].ReadOnly = true;
			// CURRENCY PAIR

			gridviewCustom1.dataGridview.Columns[2].DataPropertyName = OrderGridConstants.STR_COLUMN_SYMBOL_CODE;
			gridviewCustom1.dataGridview.Columns[2].Name = OrderGridConstants.STR_COLUMN_SYMBOL_CODE;
			gridviewCustom1.dataGridview.Columns[2].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_SYMBOL_CODE, _culInfo);
			gridviewCustom1.dataGridview.Columns[2].ReadOnly = true;
			// The chained assignment gives the same colour to the column's default style and to
			// its cell template; SettingsSavingEventHandler later updates the template and each
			// cell.
			gridviewCustom1.dataGridview.Columns[2].DefaultCellStyle.ForeColor = gridviewCustom1.dataGridview.Columns[2].CellTemplate.Style.ForeColor = currencyPairsTextColor;
			gridviewCustom1.dataGridview.Columns[2].DefaultCellStyle.SelectionForeColor = gridviewCustom1.dataGridview.Columns[2].CellTemplate.Style.SelectionForeColor = (IntegrateSetting.IntegrateInfo != 2) ? currencyPairsTextColor : StaticObjects.Instance().CurRePriceSelectRowBackColor;
			// ORDER_METHOD

			gridviewCustom1.dataGridview.Columns[3].DataPropertyName = OrderGridConstants.STR_COLUMN_ORDER_METHOD;
			gridviewCustom1.dataGridview.Columns[3].Name = OrderGridConstants.STR_COLUMN_ORDER_METHOD;
			gridviewCustom1.dataGridview.Columns[3].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ORDER_METHOD, _culInfo);
			gridviewCustom1.dataGridview.Columns[3].Width = 140;
			gridviewCustom1.dataGridview.Columns[3].ReadOnly = true;

			// SELL / BUY IMAGE
			gridviewCustom1.dataGridview.Columns.RemoveAt(4);
			gridviewCustom1.dataGridview.Columns.Insert(4, new DataGridViewImageColumn());

			gridviewCustom1.dataGridview.Columns[4].DataPropertyName = OrderGridConstants.STR_COLUMN_SIDE_IMAGE;
			gridviewCustom1.dataGridview.Columns[4].Width = 50;
			gridviewCustom1.dataGridview.Columns[4].Name = OrderGridConstants.STR_COLUMN_SIDE_IMAGE;
			// The header text comes from COLUMN_SIDE rather than from this column's own name key;
			// COLUMN_SIDE also names hidden column 29.
			gridviewCustom1.dataGridview.Columns[4].HeaderText = rm.GetString(OrderGridConstants.COLUMN_SIDE, _culInfo);

			// SELL / BUY
			gridviewCustom1.dataGridview.Columns[5].DataPropertyName = OrderGridConstants.STR_COLUMN_SIDE;
			gridviewCustom1.dataGridview.Columns[5].Name = OrderGridConstants.STR_COLUMN_SIDE;
			gridviewCustom1.dataGridview.Columns[5].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_SIDE, _culInfo);
			gridviewCustom1.dataGridview.Columns[5].ReadOnly = true;
			// ORDER_TYPE

			gridviewCustom1.dataGridview.Columns[6].DataPropertyName = OrderGridConstants.STR_COLUMN_ORDER_DIVISION;
			gridviewCustom1.dataGridview.Columns[6].Name = OrderGridConstants.STR_COLUMN_ORDER_DIVISION;
			gridviewCustom1.dataGridview.Columns[6].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ORDER_DIVISION, _culInfo);
			gridviewCustom1.dataGridview.Columns[6].Width = 50;
			gridviewCustom1.dataGridview.Columns[6].ReadOnly = true;
			// CROSS ORDER

			gridviewCustom1.dataGridview.Columns[7].DataPropertyName = OrderGridConstants.STR_COLUMN_STRADDLE_DIVISION;
			gridviewCustom1.dataGridview.Columns[7].Name = OrderGridConstants.STR_COLUMN_STRADDLE_DIVISION;
			gridviewCustom1.dataGridview.Columns[7].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_STRADDLE_DIVISION, _culInfo);
			gridviewCustom1.dataGridview.Columns[7].Width = 100;
			gridviewCustom1.dataGridview.Columns[7].ReadOnly = true;
			// FIFO

			gridviewCustom1.dataGridview.Columns[8].DataPropertyName = OrderGridConstants.STR_COLUMN_FIFO;
			gridviewCustom1.dataGridview.Columns[8].Name = OrderGridConstants.STR_COLUMN_FIFO;
			gridviewCustom1.dataGridview.Columns[8].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_FIFO, _culInfo);
			gridviewCustom1.dataGridview.Columns[8].Width = 140;
			gridviewCustom1.dataGridview.Columns[8].ReadOnly = true;
			// LOT NUMBER

			gridviewCustom1.dataGridview.Columns[9].DataPropertyName = OrderGridConstants.STR_COLUMN_ORDER_QTY;
			gridviewCustom1.dataGridview.Columns[9].Name = OrderGridConstants.STR_COLUMN_ORDER_QTY;
			gridviewCustom1.dataGridview.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridviewCustom1.dataGridview.Columns[9].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ORDER_QTY, _culInfo);
			gridviewCustom1.dataGridview.Columns[9].ReadOnly = true;
			// DEALT LOT NUMBER

			gridviewCustom1.dataGridview.Columns[10].DataPropertyName = OrderGridConstants.STR_COLUMN_DEALT_ORDER_QTY;
			gridviewCustom1.dataGridview.Columns[10].Name = OrderGridConstants.STR_COLUMN_DEALT_ORDER_QTY;
			gridviewCustom1.dataGridview.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridviewCustom1.dataGridview.Columns[10].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_DEALT_ORDER_QTY, _culInfo);
			gridviewCustom1.dataGridview.Columns[10].ReadOnly = true;
			// EXECUTED CONDITION

			gridviewCustom1.dataGridview.Columns[11].DataPropertyName = OrderGridConstants.STR_COLUMN_ORDER_TYPE;
			gridviewCustom1.dataGridview.Columns[11].Name = OrderGridConstants.STR_COLUMN_ORDER_TYPE;
			gridviewCustom1.dataGridview.Columns[11].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ORDER_TYPE, _culInfo);
			gridviewCustom1.dataGridview.Columns[11].ReadOnly = true;
			// SPECIFIED RATE

			gridviewCustom1.dataGridview.Columns[12].DataPropertyName = OrderGridConstants.STR_COLUMN_ORDER_PRICE;
			gridviewCustom1.dataGridview.Columns[12].Name = OrderGridConstants.STR_COLUMN_ORDER_PRICE;
			gridviewCustom1.dataGridview.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridviewCustom1.dataGridview.Columns[12].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ORDER_PRICE, _culInfo);
			gridviewCustom1.dataGridview.Columns[12].ReadOnly = true;
			// TRAIL

			gridviewCustom1.dataGridview.Columns[13].DataPropertyName = OrderGridConstants.STR_COLUMN_ADJ_PRICE;
			gridviewCustom1.dataGridview.Columns[13].Name = OrderGridConstants.STR_COLUMN_ADJ_PRICE;
			gridviewCustom1.dataGridview.Columns[13].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ADJ_PRICE, _culInfo);
			gridviewCustom1.dataGridview.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridviewCustom1.dataGridview.Columns[13].ReadOnly = true;
			// DEALT PRICE

			gridviewCustom1.dataGridview.Columns[14].DataPropertyName = OrderGridConstants.STR_COLUMN_EXEC_PRICE;
			gridviewCustom1.dataGridview.Columns[14].Name = OrderGridConstants.STR_COLUMN_EXEC_PRICE;
			gridviewCustom1.dataGridview.Columns[14].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_EXEC_PRICE, _culInfo);
			gridviewCustom1.dataGridview.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridviewCustom1.dataGridview.Columns[14].ReadOnly = true;
			// DEALT/CANCEL DATE

			gridviewCustom1.dataGridview.Columns[15].DataPropertyName = OrderGridConstants.STR_COLUMN_EXEC_CANCEL_DATETIME;
			gridviewCustom1.dataGridview.Columns[15].Name = OrderGridConstants.STR_COLUMN_EXEC_CANCEL_DATETIME;
			gridviewCustom1.dataGridview.Columns[15].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_EXEC_CANCEL_DATETIME, _culInfo);
			gridviewCustom1.dataGridview.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridviewCustom1.dataGridview.Columns[15].ReadOnly = true;
			// ORDER_STATUS

			gridviewCustom1.dataGridview.Columns[16].DataPropertyName = OrderGridConstants.STR_COLUMN_ORDER_STATUS;
			gridviewCustom1.dataGridview.Columns[16].Name = OrderGridConstants.STR_COLUMN_ORDER_STATUS;
			gridviewCustom1.dataGridview.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridviewCustom1.dataGridview.Columns[16].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ORDER_STATUS, _culInfo);
			gridviewCustom1.dataGridview.Columns[16].ReadOnly = true;
			// Expiration & Time specifying

			gridviewCustom1.dataGridview.Columns[17].DataPropertyName = OrderGridConstants.STR_COLUMN_TIME_IN_FORCE;
			gridviewCustom1.dataGridview.Columns[17].Name = OrderGridConstants.STR_COLUMN_TIME_IN_FORCE;
			gridviewCustom1.dataGridview.Columns[17].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_TIME_IN_FORCE, _culInfo);
			gridviewCustom1.dataGridview.Columns[17].Width = 150;
			gridviewCustom1.dataGridview.Columns[17].ReadOnly = true;

			gridviewCustom1.dataGridview.Columns[18].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_START_TIME, _culInfo);
			gridviewCustom1.dataGridview.Columns[18].DataPropertyName = OrderGridConstants.STR_COLUMN_START_TIME;
			gridviewCustom1.dataGridview.Columns[18].Name = OrderGridConstants.STR_COLUMN_START_TIME;
			gridviewCustom1.dataGridview.Columns[18].ReadOnly = true;
			// ALLOWED SLIP
			gridviewCustom1.dataGridview.Columns[19].DataPropertyName = OrderGridConstants.STR_COLUMN_SLIPPAGE;
			gridviewCustom1.dataGridview.Columns[19].Name = OrderGridConstants.STR_COLUMN_SLIPPAGE;
			gridviewCustom1.dataGridview.Columns[19].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_SLIPPAGE, _culInfo);
			gridviewCustom1.dataGridview.Columns[19].Width = 150;
			gridviewCustom1.dataGridview.Columns[19].ReadOnly = true;
			// CORRECTION FLAG
			gridviewCustom1.dataGridview.Columns[20].DataPropertyName = OrderGridConstants.STR_COLUMN_CORECT_DETAIL_FLAG;
			gridviewCustom1.dataGridview.Columns[20].Name = OrderGridConstants.STR_COLUMN_CORECT_DETAIL_FLAG;
			gridviewCustom1.dataGridview.Columns[20].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_CORECT_DETAIL_FLAG, _culInfo);
			gridviewCustom1.dataGridview.Columns[20].ReadOnly = true;

			// PIPSPREAD
			gridviewCustom1.dataGridview.Columns[21].DataPropertyName = OrderGridConstants.STR_COLUMN_PIP_SPREAD;
			gridviewCustom1.dataGridview.Columns[21].Name = OrderGridConstants.STR_COLUMN_PIP_SPREAD;
			gridviewCustom1.dataGridview.Columns[21].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_PIP_SPREAD, _culInfo);
			gridviewCustom1.dataGridview.Columns[21].ReadOnly = true;
			// ACCEPT SPREAD
			gridviewCustom1.dataGridview.Columns[22].DataPropertyName = OrderGridConstants.STR_COLUMN_ACCEPT_SPREAD;
			gridviewCustom1.dataGridview.Columns[22].Name = OrderGridConstants.STR_COLUMN_ACCEPT_SPREAD;
			gridviewCustom1.dataGridview.Columns[22].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ACCEPT_SPREAD, _culInfo);
			gridviewCustom1.dataGridview.Columns[22].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridviewCustom1.dataGridview.Columns[22].ReadOnly = true;
			// ACTIVATE PRICE
			gridviewCustom1.dataGridview.Columns[23].DataPropertyName = OrderGridConstants.STR_COLUMN_ACTIVATE_PRICE;
			gridviewCustom1.dataGridview.Columns[23].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ACTIVATE_PRICE, _culInfo);
			gridviewCustom1.dataGridview.Columns[23].Name = OrderGridConstants.STR_COLUMN_ACTIVATE_PRICE;
			gridviewCustom1.dataGridview.Columns[23].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridviewCustom1.dataGridview.Columns[23].ReadOnly = true;
			gridviewCustom1.dataGridview.Columns[23].Visible = true;
			// TRIGGER CURRENCY PAIR
			gridviewCustom1.dataGridview.Columns[24].DataPropertyName = OrderGridConstants.STR_COLUMN_TRIGGER_SYMBOLCODE;
			gridviewCustom1.dataGridview.Columns[24].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_TRIGGER_SYMBOLCODE, _culInfo);
			gridviewCustom1.dataGridview.Columns[24].Name = OrderGridConstants.STR_COLUMN_TRIGGER_SYMBOLCODE;
			gridviewCustom1.dataGridview.Columns[24].DefaultCellStyle.ForeColor = gridviewCustom1.dataGridview.Columns[24].CellTemplate.Style.ForeColor = currencyPairsTextColor;
			gridviewCustom1.dataGridview.Columns[24].DefaultCellStyle.SelectionForeColor = gridviewCustom1.dataGridview.Columns[24].CellTemplate.Style.SelectionForeColor = (IntegrateSetting.IntegrateInfo != 2) ? currencyPairsTextColor : StaticObjects.Instance().CurRePriceSelectRowBackColor;
			gridviewCustom1.dataGridview.Columns[24].ReadOnly = true;
			gridviewCustom1.dataGridview.Columns[24].Visible = true;
			// TRIGGER TARGET RATE
			gridviewCustom1.dataGridview.Columns[25].DataPropertyName = OrderGridConstants.STR_COLUMN_ACTIVE_TARGET_RATE;
			gridviewCustom1.dataGridview.Columns[25].Name = OrderGridConstants.STR_COLUMN_ACTIVE_TARGET_RATE;
			gridviewCustom1.dataGridview.Columns[25].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ACTIVE_TARGET_RATE, _culInfo);
			gridviewCustom1.dataGridview.Columns[25].ReadOnly = true;
			gridviewCustom1.dataGridview.Columns[25].Width = 120;
			// ACTIVATE DATETIME
			gridviewCustom1.dataGridview.Columns[26].DataPropertyName = OrderGridConstants.STR_COLUMN_ACTIVATE_DATETIME;
			gridviewCustom1.dataGridview.Columns[26].Name = OrderGridConstants.STR_COLUMN_ACTIVATE_DATETIME;
			gridviewCustom1.dataGridview.Columns[26].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_ACTIVATE_DATETIME, _culInfo);
			gridviewCustom1.dataGridview.Columns[26].Visible = true;
			gridviewCustom1.dataGridview.Columns[26].ReadOnly = true;
			// REPEAT END DATE
			gridviewCustom1.dataGridview.Columns[27].DataPropertyName = OrderGridConstants.STR_COLUMN_REPEAT_ENDDATE;
			gridviewCustom1.dataGridview.Columns[27].Name = OrderGridConstants.STR_COLUMN_REPEAT_ENDDATE;
			gridviewCustom1.dataGridview.Columns[27].HeaderText = rm.GetString(OrderGridConstants.STR_COLUMN_REPEAT_ENDDATE, _culInfo);
			gridviewCustom1.dataGridview.Columns[27].Visible = true;
			gridviewCustom1.dataGridview.Columns[27].ReadOnly = true;

			// Columns 28 to 31 stay hidden and lie outside the range that FontSize,
			// defaultColTbSetting and the savers loop over. Column 28 holds the repeat interval.
			gridviewCustom1.dataGridview.Columns[NUMBER_COLUMN].DataPropertyName = OrderGridConstants.STR_COLUMN_REPEAT_INTEVAL;
			gridviewCustom1.dataGridview.Columns[NUMBER_COLUMN].Name = OrderGridConstants.STR_COLUMN_REPEAT_INTEVAL;
			gridviewCustom1.dataGridview.Columns[NUMBER_COLUMN].Visible = false;
			gridviewCustom1.dataGridview.Columns[NUMBER_COLUMN].ReadOnly = true;

			// Hidden column whose cell values the CSV export compares with the side codes to write
			// buy or sell text.
			gridviewCustom1.dataGridview.Columns[29].DataPropertyName = OrderGridConstants.COLUMN_SIDE;
			gridviewCustom1.dataGridview.Columns[29].Name = OrderGridConstants.COLUMN_SIDE;
			gridviewCustom1.dataGridview.Columns[29].Visible = false;
			gridviewCustom1.dataGridview.Columns[29].ReadOnly = true;

			gridviewCustom1.dataGridview.Columns[30].DataPropertyName = OrderGridConstants.STR_COLUMN_CLOSE_OPTION;
			gridviewCustom1.dataGridview.Columns[30].Name = OrderGridConstants.STR_COLUMN_CLOSE_OPTION;
			gridviewCustom1.dataGridview.Columns[30].Visible = false;
			gridviewCustom1.dataGridview.Columns[30].ReadOnly = true;

			// Hidden raw status code that btnChangeHistory_Click passes to the change history
			// dialog.
			gridviewCustom1.dataGridview.Columns[31].DataPropertyName = OrderGridConstants.STR_COLUMN_ORDER_STATUS_CODE;
			gridviewCustom1.dataGridview.Columns[31].Name = OrderGridConstants.STR_COLUMN_ORDER_STATUS_CODE;
			gridviewCustom1.dataGridview.Columns[31].Visible = false;
			gridviewCustom1.dataGridview.Columns[31].ReadOnly = true;

			// Applied to all 32 columns, hidden ones included.
			for (int ii = 0; ii < gridviewCustom1.dataGridview.Columns.Count; ii++)
			{
				gridviewCustom1.dataGridview.Columns[ii].MinimumWidth = 15;

				gridviewCustom1.dataGridview.Columns[ii].SortMode = DataGridViewColumnSortMode.Programmatic;
			}
			// GRID VIEW HIEGHT
			gridviewCustom1.dataGridview.ColumnHeadersHeight = CommonUtility.GetFontHeight() + 10;
		}

		/// <summary>
		/// Sets the four button captions from resources and lets the buttons take focus.
		/// </summary>
		private void InitButton()
		{
			btnExportCSV.Text = rm.GetString(CSV_BUTTON, _culInfo);
			btnExportCSV.EnableFocus = true;
			btnUpdate.Text = rm.GetString(UPDATE_BUTTON, _culInfo);
			btnUpdate.EnableFocus = true;
			btnChangeCondition.Text = rm.GetString(CHANGE_CONDITION_BUTTON, _culInfo);
			btnChangeCondition.EnableFocus = true;
			btnChangeHistory.Text = rm.GetString(CHANGE_HISTORY_BUTTON, _culInfo);
			btnChangeHistory.EnableFocus = true;
		}

		/// <summary>
		/// Registers the tooltip texts of the four buttons and of the table setting image button.
		/// </summary>
		private void InitToolTip()
		{
			HRSFX050002_ToolTip.SetToolTip(btnChangeHistory, rm.GetString(CHANGE_HISTORY_BUTTON_TOOLTIP, _culInfo));
			HRSFX050002_ToolTip.SetToolTip(btnChangeCondition, rm.GetString(CHANGE_CONDITION_BUTTON_TOOLTIP, _culInfo));
			HRSFX050002_ToolTip.SetToolTip(btnUpdate, rm.GetString(UPDATE_BUTTON_TOOLTIP, _culInfo));
			HRSFX050002_ToolTip.SetToolTip(btnExportCSV, rm.GetString(EXPORTCSV_BUTTON_TOOLTIP, _culInfo));
			HRSFX050002_ToolTip.SetToolTip(gridviewCustom1.imagebutton, rm.GetString(TABLE_SETTING_BUTTON_TOOLTIP, _culInfo));
		}

		/// <summary>
		/// Stores the switch for InitToolTipForDisableControl and the table setting dialog, turns
		/// the form's tooltip and the print item's tooltip text on or off, then lets the base class
		/// apply its part.
		/// </summary>
		public override void Tooltip(bool enable)
		{
			bEnableToolTip = enable;
			if (enable)
			{
				toolStrip_PrintScreen.ToolTipText = rm.GetString("PrintScreen_ToolTip", _culInfo);
				HRSFX050002_ToolTip.Active = true;
			}
			else
			{
				toolStrip_PrintScreen.ToolTipText = string.Empty;
				HRSFX050002_ToolTip.Active = false;
			}
			base.Tooltip(enable);
		}

		/// <summary>
		/// Writes the condition into the form title and the panel title as the title key, a colon,
		/// then duration, currency and side separated by " / ", and into lblSearchInfo with their
		/// labels. Only Duration_Code "*" adds the From and To times, joined by the Tilde resource.
		/// lblTimeNow gets the current time.
		/// </summary>
		private void InitLabelText()
		{
			if (SearchPara != null)
			{
				this.Text = rm.GetString(FORM_TITLE, _culInfo) + rm.GetString("Colon", _culInfo) + SearchPara.Duration + " / " + SearchPara.Currency + " / " + SearchPara.SellBuyType;
				mdiControlPanel1.Text = rm.GetString(FORM_TITLE, _culInfo) + rm.GetString("Colon", _culInfo) + SearchPara.Duration + " / " + SearchPara.Currency + " / " + SearchPara.SellBuyType;
				lblSearchInfo.Text = rm.GetString(DURATION_LABEL, _culInfo) + rm.GetString("Colon", _culInfo) + SearchPara.Duration;
				if (SearchPara.Duration_Code == "*")
				{
					string strFrom = DateTexts.FormatDateTime(SearchPara.DateTimeFrom, "yyyy/MM/dd HH:mm:ss");
					string strTo = DateTexts.FormatDateTime(SearchPara.DateTimeTo, "yyyy/MM/dd HH:mm:ss");
					lblSearchInfo.Text = lblSearchInfo.Text + "  " + strFrom + rm.GetString("Tilde", _culInfo) + strTo;
				}
				lblSearchInfo.Text = lblSearchInfo.Text + "  " + rm.GetString(CURRENCY_LABEL, _culInfo) + rm.GetString("Colon", _culInfo) + SearchPara.Currency + "  " + rm.GetString(SELLBUYTYPE_LABEL, _culInfo) + rm.GetString("Colon", _culInfo) + SearchPara.SellBuyType;
				lblTimeNow.Text = DateTexts.Now();
				lblCurrentInfo.Text = rm.GetString(CURRENT_INFO_LABEL, _culInfo);
			}
		}

		/// <summary>
		/// Rebuilds the page combo from iCount in 100-row ranges, each item written as start, the
		/// SplitNumber text, end and the NumberUnit text. Example: 250 orders give items for 1 to
		/// 100, 101 to 200 and 201 to 250, and exactly 200 give two items. An empty grid gives one
		/// "0" item with the combo and CSV button disabled.
		/// </summary>
		private void InitControl()
		{
			// The choice depends on the grid's rows, not on iCount, so this must run after the
			// grid has been bound.
			if (gridviewCustom1.dataGridview.Rows.Count >= 1)
			{
				cboNumberRecord.Enabled = true;
				if (cboNumberRecord != null)
				{
					cboNumberRecord.Items.Clear();
				}
				// Integer division gives the full pages; the remainder, when not zero, makes one
				// shorter last page.
				int iPageCount = iCount / 100;
				int iRemain = iCount % 100;
				for (int ii = 0; ii < iPageCount; ii++)
				{
					string strItem = (ii * 100 + 1).ToString() + rm.GetString(SPLIT_NUMBER, _culInfo) + (ii * 100 + 100).ToString() + rm.GetString(NUMBER_UNIT, _culInfo);
					cboNumberRecord.Items.Add(strItem);
				}
				if (iRemain != 0)
				{
					string strItem = (iPageCount * 100 + 1).ToString() + rm.GetString(SPLIT_NUMBER, _culInfo) + (iPageCount * 100 + iRemain).ToString() + rm.GetString(NUMBER_UNIT, _culInfo);
					cboNumberRecord.Items.Add(strItem);
				}
			}
			else
			{
				cboNumberRecord.Items.Clear();
				cboNumberRecord.Items.Add("0" + rm.GetString(NUMBER_UNIT, _culInfo));
				cboNumberRecord.Enabled = false;
				btnExportCSV.Enabled = false;
			}
			// The saved index is selected while it is still in range, else the first item. Setting
			// SelectedIndex raises SelectedIndexChanged, and the page guard keeps that from
			// requesting a page while it is -1.
			if (cboNumberRecord.Items.Count > 0 && cboNumberRecord.Items.Count > iComboboxIndex)
			{
				cboNumberRecord.SelectedIndex = iComboboxIndex;
			}
			else if (cboNumberRecord.Items.Count > 0 && cboNumberRecord.Items.Count <= iComboboxIndex)
			{
				cboNumberRecord.SelectedIndex = 0;
			}
			btnChangeHistory.Enabled = false;
		}

		/// <summary>
		/// Switching Active off and on again hides any tooltip still shown; done only while
		/// tooltips are enabled.
		/// </summary>
		private void InitToolTipForDisableControl()
		{
			if (bEnableToolTip)
			{
				HRSFX050002_ToolTip.Active = false;
				HRSFX050002_ToolTip.Active = true;
			}
		}

		/// <summary>
		/// Applies the theme: label text white for theme 0 and black for theme 1, other themes keep
		/// their colours; then the back colour, the plain title and the grid theme.
		/// </summary>
		protected override void setupControlsEN()
		{
			if (_theme == 0)
			{
				lblSearchInfo.ForeColor = Color.White;
				lblTimeNow.ForeColor = Color.White;
				lblCurrentInfo.ForeColor = Color.White;
			}
			else if (_theme == 1)
			{
				lblSearchInfo.ForeColor = Color.Black;
				lblTimeNow.ForeColor = Color.Black;
				lblCurrentInfo.ForeColor = Color.Black;
			}
			this.BackColor = StaticObjects.Instance().FormBackColor;
			this.Text = rm.GetString(FORM_TITLE, _culInfo);
			InitGridviewTheme();
		}

		/// <summary>
		/// Default column list: columns 0 to 27 in index order, with the image column held as
		/// "col_spreadGroup", and all 28 counted as visible.
		/// </summary>
		private void defaultColTbSetting()
		{
			strLst_Collection = new StringCollection();
			for (int ii = 0; ii < NUMBER_COLUMN; ii++)
			{
				if (!gridviewCustom1.dataGridview.Columns[ii].Name.Equals("SellBuyImage"))
				{
					strLst_Collection.Add(gridviewCustom1.dataGridview.Columns[ii].Name);
				}
				else
				{
					strLst_Collection.Add("col_spreadGroup");
				}
			}
			iDisplayColumn = strLst_Collection.Count;
		}

		/// <summary>
		/// Only assigns SearchPara, so the setter's label refresh and greying apply but no request
		/// starts.
		/// </summary>
		private void PassData(SearchHistoryParas _passData)
		{
			SearchPara = _passData;
		}

		#endregion InitFormComponent

		#region Table Data Function

		/// <summary>
		/// Builds one row per OrderSearch and turns server codes into localised text. The *_CODE
		/// columns keep the raw codes next to the text but have no grid column, except the status
		/// code's hidden one. If any row throws, the error is logged, I140005 is shown, and the
		/// rows added so far are returned.
		/// </summary>
		private DataTable GetTable()
		{
			DataTable table = new DataTable();
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ACCEPTANCE_DATETIME, typeof(string));
			// The order id is typed long, so the grid sorts it as a number, and an id that does
			// not convert throws and ends the loop through the catch below.
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_ID, typeof(long));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_SYMBOL_TEXT, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_SYMBOL_CODE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_METHOD, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_METHOD_CODE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_SIDE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_SIDE_IMAGE, typeof(Bitmap));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_DIVISION, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_DIVISION_CODE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_STRADDLE_DIVISION, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_SIDE_TEXT, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_FIFO, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_CLOSE_OPTION, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_QTY, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_DEALT_ORDER_QTY, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_TYPE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_TYPE_CODE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_PRICE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_PIP_SPREAD, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ADJ_PRICE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ACTIVATE_PRICE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_EXEC_PRICE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_EXEC_CANCEL_DATETIME, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_STATUS, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ORDER_STATUS_CODE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ACTIVATE_DATETIME, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_TIME_IN_FORCE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_TIME_IN_FORCE_CODE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_START_TIME, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_SLIPPAGE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_CORECT_DETAIL_FLAG, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ACCEPT_SPREAD, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ACTIVE_SYMBOLTEXT, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_ACTIVE_TARGET_RATE, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_REPEAT_INTEVAL, typeof(string));
			table.Columns.Add(OrderGridConstants.STR_COLUMN_REPEAT_ENDDATE, typeof(string));

			try
			{
				if (m_OrderSearchData != null)
				{
					for (int ord = 0; ord < m_OrderSearchData.Count; ord++)
					{
						DataRow row = table.NewRow();

						// Date fields are formatted only when non-empty; otherwise the cell stays
						// DBNull, which shows blank and writes as an empty CSV field.
						if (m_OrderSearchData[ord].OrderReceivedDate != string.Empty)
						{
							row[OrderGridConstants.STR_COLUMN_ACCEPTANCE_DATETIME] = DateTexts.FormatDateTime(m_OrderSearchData[ord].OrderReceivedDate, "yyyy/MM/dd-HH:mm:ss");
						}
						// A status code outside the thirteen listed leaves the text DBNull; the
						// raw code is still stored just after.
						if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_1_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_1, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_2_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_2, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_3_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_3, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_4_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_4, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_5_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_5, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_6_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_6, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_7_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_7, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_8_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_8, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_9_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_9, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_10_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_10, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_11_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_11, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_12_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_12, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderStatus == ORDER_STATUS_13_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_STATUS] = rm.GetString(ORDER_STATUS_13, _culInfo);
						}
						row[OrderGridConstants.STR_COLUMN_ORDER_STATUS_CODE] = m_OrderSearchData[ord].OrderStatus;
						row[OrderGridConstants.STR_COLUMN_CORECT_DETAIL_FLAG] = m_OrderSearchData[ord].CorrectDetailFlag;
						row[OrderGridConstants.STR_COLUMN_ORDER_ID] = m_OrderSearchData[ord].OrderId;
						row[OrderGridConstants.STR_COLUMN_ORDER_METHOD_CODE] = m_OrderSearchData[ord].OrderSubId;
						// Method codes and texts: 1 and 2 show ORDER_METHOD_1; 4, 7 and 8 show
						// ORDER_METHOD_2; 10 to 15 show ORDER_METHOD_3 to ORDER_METHOD_8. Any
						// other code leaves the text empty.
						if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_1_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_1, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_2_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_1, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_3_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_2, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_4_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_3, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_5_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_4, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_6_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_5, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_7_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_6, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_8_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_7, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_9_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_8, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_10_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_2, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_11_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_METHOD] = rm.GetString(ORDER_METHOD_2, _culInfo);
						}

						row[OrderGridConstants.STR_COLUMN_SIDE] = m_OrderSearchData[ord].BuySellType;
						// The raw side code is stored above and the image chosen from it; the same
						// two codes drive SettingsSavingEventHandler.
						if (m_OrderSearchData[ord].BuySellType == SELLBUY_TYPE_1_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_SIDE_IMAGE] = ColorSetting.getBuyImage();
						}
						else if (m_OrderSearchData[ord].BuySellType == SELLBUY_TYPE_2_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_SIDE_IMAGE] = ColorSetting.getSellImage();
						}
						row[OrderGridConstants.STR_COLUMN_ORDER_TYPE_CODE] = m_OrderSearchData[ord].OrderType;
						// Method codes 2, 7 and 8 show the EXECUTION_CONDITION_5 text whatever the
						// order type. Otherwise order types 1 to 3 map to keys 1 to 3, 9 to 12 to
						// keys 6 to 9, 13 to key 4, 14 to key 5, and 15 to 18 to keys 10 to 13.
						if (m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_2_VALUE || m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_10_VALUE || m_OrderSearchData[ord].OrderSubId == ORDER_METHOD_11_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_5, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_1_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_1, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_2_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_2, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_3_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_3, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_4_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_6, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_5_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_7, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_6_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_8, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_7_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_9, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_8_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_4, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_9_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_5, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_10_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_10, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_11_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_11, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_12_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_12, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_13_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_TYPE] = rm.GetString(EXECUTION_CONDITION_13, _culInfo);
						}
						// The pair text is looked up in the master list by code, first match wins.
						// With no match it stays DBNull and later formatting receives an empty
						// text, since DBNull.ToString returns an empty string. It must be filled
						// before the price fields that use it.
						row[OrderGridConstants.STR_COLUMN_SYMBOL_CODE] = m_OrderSearchData[ord].SymbolCode;
						for (int ii = 0; ii < CurencyPairs.Instance().Master.Count; ii++)
						{
							if (m_OrderSearchData[ord].SymbolCode == CurencyPairs.Instance().Master[ii].SymbolCode)
							{
								row[OrderGridConstants.STR_COLUMN_SYMBOL_TEXT] = CurencyPairs.Instance().Master[ii].SymbolText;
								break;
							}
						}
						for (int ii = 0; ii < CurencyPairs.Instance().Master.Count; ii++)
						{
							if (m_OrderSearchData[ord].ActivateSymbolCode == CurencyPairs.Instance().Master[ii].SymbolCode)
							{
								row[OrderGridConstants.STR_COLUMN_ACTIVE_SYMBOLTEXT] = CurencyPairs.Instance().Master[ii].SymbolText;
								break;
							}
						}
						// Order division codes 1 to 4 map to the keys with the same number.
						row[OrderGridConstants.STR_COLUMN_ORDER_DIVISION_CODE] = m_OrderSearchData[ord].OrderDiv;
						if (m_OrderSearchData[ord].OrderDiv == ORDER_TYPE_1_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_DIVISION] = rm.GetString(ORDER_TYPE_1, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderDiv == ORDER_TYPE_2_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_DIVISION] = rm.GetString(ORDER_TYPE_2, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderDiv == ORDER_TYPE_3_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_DIVISION] = rm.GetString(ORDER_TYPE_3, _culInfo);
						}
						else if (m_OrderSearchData[ord].OrderDiv == ORDER_TYPE_4_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_ORDER_DIVISION] = rm.GetString(ORDER_TYPE_4, _culInfo);
						}
						row[OrderGridConstants.STR_COLUMN_ORDER_QTY] = m_OrderSearchData[ord].OrderQty;
						// An empty executed quantity is stored as the text "nullExecQty".
						if (m_OrderSearchData[ord].ExecQty.Equals(string.Empty))
						{
							row[OrderGridConstants.STR_COLUMN_DEALT_ORDER_QTY] = "nullExecQty";
						}
						else
						{
							row[OrderGridConstants.STR_COLUMN_DEALT_ORDER_QTY] = m_OrderSearchData[ord].ExecQty;
						}
						// For order type 9 only the trigger price is shown; for other types the
						// trigger price wins when present and the order price is used otherwise.
						if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_4_VALUE)
						{
							if (m_OrderSearchData[ord].TriggerPrice != null && m_OrderSearchData[ord].TriggerPrice != string.Empty)
							{
								row[OrderGridConstants.STR_COLUMN_ORDER_PRICE] = CommonUtility.FormatPrice(m_OrderSearchData[ord].TriggerPrice);
							}
						}
						else
						{
							if (m_OrderSearchData[ord].TriggerPrice != null && m_OrderSearchData[ord].TriggerPrice != string.Empty)
							{
								row[OrderGridConstants.STR_COLUMN_ORDER_PRICE] = CommonUtility.FormatPrice(m_OrderSearchData[ord].TriggerPrice);
							}
							else if (m_OrderSearchData[ord].OrderPrice != null && m_OrderSearchData[ord].OrderPrice != string.Empty)
							{
								row[OrderGridConstants.STR_COLUMN_ORDER_PRICE] = CommonUtility.FormatPrice(m_OrderSearchData[ord].OrderPrice);
							}
						}
						if (!string.IsNullOrEmpty(m_OrderSearchData[ord].PipSpread))
						{
							row[OrderGridConstants.STR_COLUMN_PIP_SPREAD] = CommonUtility.FormatPrice(m_OrderSearchData[ord].PipSpread);
						}
						// The executed price is shaped by FormatTextBySymbol with the pair text
						// set above, then by FormatPrice.
						row[OrderGridConstants.STR_COLUMN_EXEC_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(m_OrderSearchData[ord].ExecPrice, row[OrderGridConstants.STR_COLUMN_SYMBOL_TEXT].ToString()));
						// The side text column receives the raw cross order code; the localised
						// text goes to the straddle division column.
						row[OrderGridConstants.STR_COLUMN_SIDE_TEXT] = m_OrderSearchData[ord].Straddle;
						if (m_OrderSearchData[ord].Straddle == CROSS_ORDER_1_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_STRADDLE_DIVISION] = rm.GetString(CROSS_ORDER_1, _culInfo);
						}
						else if (m_OrderSearchData[ord].Straddle == CROSS_ORDER_2_VALUE)
						{
							row[OrderGridConstants.STR_COLUMN_STRADDLE_DIVISION] = rm.GetString(CROSS_ORDER_2, _culInfo);
						}
						// EXPIRATION
						row[OrderGridConstants.STR_COLUMN_TIME_IN_FORCE_CODE] = m_OrderSearchData[ord].OrderExpireType;
						// Order types 10, 11 and 12 put the expiry date and time in the start time
						// column and empty the time-in-force text, only when an expiry date
						// exists. Other types empty the start time and show expiry code 1 or 3 as
						// fixed text, code 6 as date and time when both parts are present, and
						// code 8 as a date alone.
						if (m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_5_VALUE || m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_6_VALUE || m_OrderSearchData[ord].OrderType == EXECUTION_CONDITION_7_VALUE)
						{
							if (m_OrderSearchData[ord].OrderExpireDate != null && m_OrderSearchData[ord].OrderExpireDate != string.Empty)
							{
								string strDate = m_OrderSearchData[ord].OrderExpireDate + " " + m_OrderSearchData[ord].OrderExpireTime;
								row[OrderGridConstants.STR_COLUMN_START_TIME] = DateTexts.Format(strDate, 0, "yyyy/MM/dd-HH:mm");
								row[OrderGridConstants.STR_COLUMN_TIME_IN_FORCE] = string.Empty;
							}
						}
						else
						{
							row[OrderGridConstants.STR_COLUMN_START_TIME] = string.Empty;
							if (m_OrderSearchData[ord].OrderExpireType == EXPIRATION_1_VALUE)
							{
								row[OrderGridConstants.STR_COLUMN_TIME_IN_FORCE] = rm.GetString(EXPIRATION_1, _culInfo);
							}
							else if (m_OrderSearchData[ord].OrderExpireType == EXPIRATION_2_VALUE)
							{
								row[OrderGridConstants.STR_COLUMN_TIME_IN_FORCE] = rm.GetString(EXPIRATION_2, _culInfo);
							}
							else if (m_OrderSearchData[ord].OrderExpireType == EXPIRATION_3_VALUE)
							{
								if (m_OrderSearchData[ord].OrderExpireDate != null && m_OrderSearchData[ord].OrderExpireDate != string.Empty && m_OrderSearchData[ord].OrderExpireTime != null && m_OrderSearchData[ord].OrderExpireTime != string.Empty)
								{
									string strDate = m_OrderSearchData[ord].OrderExpireDate + " " + m_OrderSearchData[ord].OrderExpireTime;
									row[OrderGridConstants.STR_COLUMN_TIME_IN_FORCE] = DateTexts.Format(strDate, 0, "yyyy/MM/dd-HH:mm");
								}
							}
							else if (m_OrderSearchData[ord].OrderExpireType == EXPIRATION_4_VALUE)
							{
								if ((m_OrderSearchData[ord].OrderExpireDate != null) && m_OrderSearchData[ord].OrderExpireDate != string.Empty)
								{
									row[OrderGridConstants.STR_COLUMN_TIME_IN_FORCE] = DateTexts.Format(m_OrderSearchData[ord].OrderExpireDate, 2, "yyyy/MM/dd");
								}
							}
						}
						// A cancel time takes precedence over an execution time.
						if (m_OrderSearchData[ord].OrderCancelDateTime != string.Empty)
						{
							row[OrderGridConstants.STR_COLUMN_EXEC_CANCEL_DATETIME] = DateTexts.FormatDateTime(m_OrderSearchData[ord].OrderCancelDateTime, "yyyy/MM/dd-HH:mm:ss");
						}
						else if (m_OrderSearchData[ord].ExecuteDate != string.Empty)
						{
							row[OrderGridConstants.STR_COLUMN_EXEC_CANCEL_DATETIME] = DateTexts.FormatDateTime(m_OrderSearchData[ord].ExecuteDate, "yyyy/MM/dd-HH:mm:ss");
						}
						row[OrderGridConstants.STR_COLUMN_ADJ_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(m_OrderSearchData[ord].AdjPrice, row[OrderGridConstants.STR_COLUMN_SYMBOL_TEXT].ToString()));
						row[OrderGridConstants.STR_COLUMN_SLIPPAGE] = m_OrderSearchData[ord].Slippage;
						row[OrderGridConstants.STR_COLUMN_ACCEPT_SPREAD] = m_OrderSearchData[ord].AcceptSpread;
						if (!string.IsNullOrEmpty(m_OrderSearchData[ord].CloseSeq))
						{
							row[OrderGridConstants.STR_COLUMN_FIFO] = CommonUtility.GetSettlementOrderText(m_OrderSearchData[ord].CloseSeq, rm);
						}
						// Only close option "2" gets a text; other values leave the cell DBNull.
						if (m_OrderSearchData[ord].CloseOption.Equals(2.ToString()))
						{
							row[OrderGridConstants.STR_COLUMN_CLOSE_OPTION] = rm.GetString("lblCloseOption_Value_0", _culInfo);
						}
						// An activate price is formatted with the trigger pair's text when the
						// order has a trigger pair, otherwise with the order's own pair text.
						if (!string.IsNullOrEmpty(m_OrderSearchData[ord].ActivatePrice))
						{
							if (!string.IsNullOrEmpty(m_OrderSearchData[ord].ActivateSymbolCode))
							{
								row[OrderGridConstants.STR_COLUMN_ACTIVATE_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(m_OrderSearchData[ord].ActivatePrice, row[OrderGridConstants.STR_COLUMN_ACTIVE_SYMBOLTEXT].ToString()));
							}
							else
							{
								row[OrderGridConstants.STR_COLUMN_ACTIVATE_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(m_OrderSearchData[ord].ActivatePrice, row[OrderGridConstants.STR_COLUMN_SYMBOL_TEXT].ToString()));
							}
						}
						else
						{
							row[OrderGridConstants.STR_COLUMN_ACTIVATE_PRICE] = string.Empty;
						}
						// Target rate "1" shows the BID enum name and "2" the ASK name; other
						// values show nothing.
						if (m_OrderSearchData[ord].ActivateTargetRate == 1.ToString())
						{
							row[OrderGridConstants.STR_COLUMN_ACTIVE_TARGET_RATE] = Common.ActiveTargetRateType.BID.ToString();
						}
						else if (m_OrderSearchData[ord].ActivateTargetRate == 2.ToString())
						{
							row[OrderGridConstants.STR_COLUMN_ACTIVE_TARGET_RATE] = Common.ActiveTargetRateType.ASK.ToString();
						}
						else
						{
							row[OrderGridConstants.STR_COLUMN_ACTIVE_TARGET_RATE] = string.Empty;
						}

						if (!string.IsNullOrEmpty(m_OrderSearchData[ord].ActivateDateTime))
						{
							row[OrderGridConstants.STR_COLUMN_ACTIVATE_DATETIME] = DateTexts.FormatDateTime(m_OrderSearchData[ord].ActivateDateTime, "yyyy/MM/dd-HH:mm:ss");
						}
						else
						{
							row[OrderGridConstants.STR_COLUMN_ACTIVATE_DATETIME] = string.Empty;
						}
						// The end date is shown only for orders whose repeat flag equals
						// ODQ00025_REPEATINTEVAL_YES; others get an empty interval and end date.
						if (m_OrderSearchData[ord].RepeatInteval == CommonConstants.ODQ00025_REPEATINTEVAL_YES)
						{
							row[OrderGridConstants.STR_COLUMN_REPEAT_INTEVAL] = rm.GetString("REPEATINTEVAL", _culInfo);
							row[OrderGridConstants.STR_COLUMN_REPEAT_ENDDATE] = DateTexts.Format(m_OrderSearchData[ord].RepeatEndDate, 2, "yyyy/MM/dd");
						}
						else
						{
							row[OrderGridConstants.STR_COLUMN_REPEAT_INTEVAL] = string.Empty;
							row[OrderGridConstants.STR_COLUMN_REPEAT_ENDDATE] = string.Empty;
						}
						table.Rows.Add(row);
					}
				}
			}
			catch (Exception exc)
			{
				CommonUtility.WriteLog(exc.StackTrace, ThemeStore.GetInstance().LogFilePath);
				CommonUtility.ShowErrorCodeMessage(_culInfo, Name, "I140005", this);
			}
			// Returned even after a failure, holding the rows added before it.
			return table;
		}

		#endregion Table Data Function

		#region Scale

		/// <summary>
		/// Switches the grid font for sizes 0 to 4 and rescales row heights and the widths of
		/// columns 0 to 27 from their base widths; the base widths first absorb any resize the user
		/// made since the last call.
		/// </summary>
		public override void FontSize(int size)
		{
			base.FontSize(size);
			//store width index before appling new font
			if (aLst_ColumnWidthChange.Count > 0)
			{
				// A width that differs from the one applied last was changed by the user; it is
				// turned back into a base width by dividing by the previous factor. Example: at
				// factor 1.2 a width dragged to 150 becomes base round(150 / 1.2) = 125, and at
				// factor 1 a width dragged to 130 becomes base 130.
				ArrayList aLstTemp = new ArrayList();
				for (int i = 0; i < NUMBER_COLUMN; ++i)
				{
					aLstTemp.Add(gridviewCustom1.dataGridview.Columns[i].Width.ToString());
				}
				for (int i = 0; i < aLst_ColumnWidthChange.Count; ++i)
				{
					if (!aLst_ColumnWidthChange[i].ToString().Equals(aLstTemp[i].ToString()))
					{
						int newSize = (int)Math.Round(int.Parse(aLstTemp[i].ToString()) / fRatio);
						aLst_ColumnWidthOrigin[i] = newSize.ToString();
					}
				}
			}
			// A size outside 0 to 4 keeps the previous font, font height and factor.
			if (size == 0)
			{
				gridviewCustom1.dataGridview.Font = StaticObjects.Instance().SmallFont;
				gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = StaticObjects.Instance().SmallFont;
				gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = StaticObjects.Instance().SmallFont;
				iFontHeight = (int)StaticObjects.Instance().SmallFont.GetHeight();
				fRatio = 0.86f;
			}
			else if (size == 1)
			{
				gridviewCustom1.dataGridview.Font = StaticObjects.Instance().MediumSmallFont;
				gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = StaticObjects.Instance().MediumSmallFont;
				gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = StaticObjects.Instance().MediumSmallFont;
				iFontHeight = (int)StaticObjects.Instance().MediumSmallFont.GetHeight();
				fRatio = 1;
			}
			else if (size == 2)
			{
				gridviewCustom1.dataGridview.Font = StaticObjects.Instance().MediumFont;
				gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = StaticObjects.Instance().MediumFont;
				gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = StaticObjects.Instance().MediumFont;
				iFontHeight = (int)StaticObjects.Instance().MediumFont.GetHeight();
				fRatio = 1.2f;
			}
			else if (size == 3)
			{
				gridviewCustom1.dataGridview.Font = StaticObjects.Instance().MediumLargeFont;
				gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = StaticObjects.Instance().MediumLargeFont;
				gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = StaticObjects.Instance().MediumLargeFont;
				iFontHeight = (int)StaticObjects.Instance().MediumLargeFont.GetHeight();
				fRatio = 1.45f;
			}
			else if (size == 4)
			{
				gridviewCustom1.dataGridview.Font = StaticObjects.Instance().LargeFont;
				gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = StaticObjects.Instance().LargeFont;
				gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = StaticObjects.Instance().LargeFont;
				iFontHeight = (int)StaticObjects.Instance().LargeFont.GetHeight();
				fRatio = 1.84f;
			}
			if (gridviewCustom1.dataGridview.Rows.Count > 0)
			{
				gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
				for (int ii = 0; ii < gridviewCustom1.dataGridview.Rows.Count; ii++)
				{
					gridviewCustom1.dataGridview.Rows[ii].Height = iFontHeight + 10;
				}
			}
			else
			{
				gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
			}
			// An ArgumentOutOfRangeException is ignored; columns from the failing one on keep
			// their current widths.
			try
			{
				for (int ii = 0; ii < NUMBER_COLUMN; ++ii)
				{
					// The new width is the base width times the factor, rounded up; at factor 1 it
					// equals the base width.
					gridviewCustom1.dataGridview.Columns[ii].Width = (int)Math.Ceiling(int.Parse(aLst_ColumnWidthOrigin[ii].ToString()) * fRatio);
				}
			}
			catch (ArgumentOutOfRangeException)
			{
			}

			//re-assign column width index
			aLst_ColumnWidthChange.Clear();
			// Records the widths just applied so the next call can detect user resizing.
			for (int i = 0; i < NUMBER_COLUMN; i++)
			{
				aLst_ColumnWidthChange.Add(gridviewCustom1.dataGridview.Columns[i].Width.ToString());
			}
		}
		#endregion Scale

		#region Pull API
		/// <summary>
		/// Load data form API
		/// </summary>
		private void InitGridViewData()
		{
			// Clears the old table before replacing it with a new one; with rows the new table is
			// bound through Filter, otherwise the binding is dropped and the row-dependent buttons
			// disabled.
			m_tbData.Clear();
			m_tbData = GetTable();
			if (m_tbData != null && m_tbData.Rows.Count > 0)
			{
				Filter();
				return;
			}
			gridviewCustom1.dataGridview.DataSource = null;
			btnChangeHistory.Enabled = false;
			btnExportCSV.Enabled = false;
		}

		/// <summary>
		/// Maps the clicked column's DataPropertyName to the field name the server sorts by and
		/// records the column index. The order method and execution condition columns both map to
		/// "orderType". A column not listed, such as the side image column, leaves strSortName at
		/// its previous value.
		/// </summary>
		private void GetSortCondition(DataGridViewCellMouseEventArgs e)
		{
			iColumnIndex = e.ColumnIndex;

			if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ACCEPTANCE_DATETIME)
			{
				strSortName = "orderReceivedDate";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_STATUS)
			{
				strSortName = "orderStatus";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_ID)
			{
				strSortName = "orderId";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_SYMBOL_CODE)
			{
				strSortName = FIELD_CURRENCY_PAIR;
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_METHOD)
			{
				strSortName = "orderType";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_SIDE)
			{
				strSortName = "side";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_DIVISION)
			{
				strSortName = "orderDivision";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_STRADDLE_DIVISION)
			{
				strSortName = "straddleDivision";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_QTY)
			{
				strSortName = "orderQty";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_DEALT_ORDER_QTY)
			{
				strSortName = "execQty";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_TYPE)
			{
				strSortName = "orderType";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_PRICE)
			{
				strSortName = "orderPrice";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ADJ_PRICE)
			{
				strSortName = "adjPrice";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_EXEC_PRICE)
			{
				strSortName = "execPrice";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_EXEC_CANCEL_DATETIME)
			{
				strSortName = "orderDatetime";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_TIME_IN_FORCE)
			{
				strSortName = "orderExpiereType";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_START_TIME)
			{
				strSortName = "orderExpriereDate";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_SLIPPAGE)
			{
				strSortName = "setSlipData";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_TRIGGER_SYMBOLCODE)
			{
				strSortName = "TriggerSymbolCode";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ACCEPT_SPREAD)
			{
				strSortName = "acceptSpread";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_PIP_SPREAD)
			{
				strSortName = FIELD_PIPSPREAD;
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_FIFO)
			{
				strSortName = "closeSeq";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_CLOSE_OPTION)
			{
				strSortName = "closeOption";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ACTIVATE_PRICE)
			{
				strSortName = "activatePrice";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ACTIVATE_DATETIME)
			{
				strSortName = "activateDateTime";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ACTIVE_TARGET_RATE)
			{
				strSortName = FIELD_ACTIVE_TARGET_RATE;
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_REPEAT_ENDDATE)
			{
				strSortName = "repeatEndDate";
			}
			else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_REPEAT_INTEVAL)
			{
				strSortName = "repeatInteval";
			}
		}

		/// <summary>
		/// Same mapping as the click overload, taking a column index; used when a saved or template
		/// sort is restored.
		/// </summary>
		private void GetSortCondition(int columnIndex)
		{
			iColumnIndex = columnIndex;

			if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ACCEPTANCE_DATETIME)
			{
				strSortName = "orderReceivedDate";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_STATUS)
			{
				strSortName = "orderStatus";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_ID)
			{
				strSortName = "orderId";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_SYMBOL_CODE)
			{
				strSortName = FIELD_CURRENCY_PAIR;
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_METHOD)
			{
				strSortName = "orderType";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_SIDE)
			{
				strSortName = "side";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_DIVISION)
			{
				strSortName = "orderDivision";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_STRADDLE_DIVISION)
			{
				strSortName = "straddleDivision";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_QTY)
			{
				strSortName = "orderQty";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_DEALT_ORDER_QTY)
			{
				strSortName = "execQty";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_TYPE)
			{
				strSortName = "orderType";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ORDER_PRICE)
			{
				strSortName = "orderPrice";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ADJ_PRICE)
			{
				strSortName = "adjPrice";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_EXEC_PRICE)
			{
				strSortName = "execPrice";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_EXEC_CANCEL_DATETIME)
			{
				strSortName = "orderDatetime";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_TIME_IN_FORCE)
			{
				strSortName = "orderExpiereType";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_START_TIME)
			{
				strSortName = "orderExpriereDate";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_SLIPPAGE)
			{
				strSortName = "setSlipData";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_TRIGGER_SYMBOLCODE)
			{
				strSortName = "TriggerSymbolCode";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ACCEPT_SPREAD)
			{
				strSortName = "acceptSpread";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_PIP_SPREAD)
			{
				strSortName = FIELD_PIPSPREAD;
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_FIFO)
			{
				strSortName = "closeSeq";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_CLOSE_OPTION)
			{
				strSortName = "closeOption";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ACTIVATE_PRICE)
			{
				strSortName = "activatePrice";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ACTIVATE_DATETIME)
			{
				strSortName = "activateDateTime";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_ACTIVE_TARGET_RATE)
			{
				strSortName = FIELD_ACTIVE_TARGET_RATE;
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_REPEAT_ENDDATE)
			{
				strSortName = "repeatEndDate";
			}
			else if (gridviewCustom1.dataGridview.Columns[columnIndex].DataPropertyName == OrderGridConstants.STR_COLUMN_REPEAT_INTEVAL)
			{
				strSortName = "repeatInteval";
			}
		}

		#endregion Pull API

		#region form Event Override

		/// <summary>
		/// Requests data only when a condition was set before the form loaded, and lays the
		/// controls out once through OnResize(null).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (m_SearchPara != null)
			{
				StartService();
				OnResize(null);
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			//using drag and drop column functionality.
			gridviewCustom1.dataGridview.EnableDragDrop();
			// Drag-drop is enabled once the form is shown; the handler keeps strLst_Collection in
			// step with the new column order.
			gridviewCustom1.dataGridview.AfterChangedColumnByDragDrop += DataGridview_AfterChangedColumnByDragDrop;
		}

		/// <summary>
		/// Moves the dragged column's entry to its new display position in strLst_Collection,
		/// clamping the target to the list's end. Example: [A, B, C, D] with C dropped at position
		/// 0 becomes [C, A, B, D]. iDisplayColumn is not changed, so the visible count stays the
		/// same.
		/// </summary>
		private void DataGridview_AfterChangedColumnByDragDrop(int srcIndex, int srcDisplayIndex, int toIndex, int toDisplayIndex)
		{
			string srcName = gridviewCustom1.dataGridview.Columns[srcIndex].Name;
			if (srcName.Equals("SellBuyImage"))
			{
				srcName = "col_spreadGroup";
			}
			strLst_Collection.Remove(srcName);
			if (toDisplayIndex > strLst_Collection.Count)
			{
				toDisplayIndex = strLst_Collection.Count;
			}
			strLst_Collection.Insert(toDisplayIndex, srcName);
		}
		#endregion

		#region Save Setting

		/// <summary>
		/// Saves the order history setting of this form for the workspace.
		/// </summary>
		public void SaveXMLSetting()
		{
			// Builds the same entry as GetXMLSetting, without calling base.SaveSetting and without
			// the sort column and order, and only adds it to the application-wide list instead of
			// returning it.
			HistorySetting historySetting = new HistorySetting();
			historySetting.WorkspaceID = Workspaces.IndexOf(Workspace);

			//save total columns
			if (this.strLst_Collection != null)
			{
				historySetting.TotalColumn = this.iDisplayColumn;
				for (int ii = 0; ii < strLst_Collection.Count; ii++)
				{
					if (strLst_Collection[ii].ToString() != "col_spreadGroup")
					{
						historySetting.ColumnList.Add(new GridViewColumnSetting(strLst_Collection[ii].ToString(), gridviewCustom1.dataGridview.Columns[strLst_Collection[ii]].Width));
					}
					else
					{
						historySetting.ColumnList.Add(new GridViewColumnSetting("SellBuyImage", gridviewCustom1.dataGridview.Columns["SellBuyImage"].Width));
					}
				}
			}
			else
			{
				historySetting.TotalColumn = NUMBER_COLUMN;
				for (int ii = 0; ii < NUMBER_COLUMN; ii++)
				{
					historySetting.ColumnList.Add(new GridViewColumnSetting(gridviewCustom1.dataGridview.Columns[ii].DataPropertyName, gridviewCustom1.dataGridview.Columns[ii].Width));
				}
			}
			historySetting.SearchHistory = this.SearchPara;
			PenguinApplicationSetting.Instance().OrderHistorySettingList.Add(historySetting);

			//save FormCount
			int nMaxFormNumber = 0;
			for (int ii = 0; ii < Workspaces.Count; ii++)
			{
				if (Workspaces[ii].HistorySearching != null)
				{
					for (int jj = 0; jj < Workspaces[ii].HistorySearching.Count; jj++)
					{
						if (Workspaces[ii].HistorySearching[jj] is HRSFX050002)
						{
							nMaxFormNumber++;
						}
					}
				}
			}
			// Same save counter and wrap-around as in GetXMLSetting.
			HRSFX050002.iFormSaveIndex++;
			if (HRSFX050002.iFormSaveIndex == nMaxFormNumber)
			{
				HRSFX050002.iFormSaveIndex = 0;
				HRSFX050002.iTabZero = 0;
			}
		}

		/// <summary>
		/// Saves the form setting.
		/// </summary>
		public override void SaveSetting()
		{
			// Saves only when the application setting instance exists.
			if (PenguinApplicationSetting.Instance() != null)
			{
				SaveXMLSetting();
			}
		}
		#endregion Save Setting
		#region AttachButton_Click
		/// <summary>
		/// Refreshes the current page when no request is running; the page index is kept and the
		/// combo selection is remembered for InitControl.
		/// </summary>
		private void AttachButton_Click(object sender, EventArgs e)
		{
			if (_isWSCompleted)
			{
				bNotPaging = true;
				iComboboxIndex = this.cboNumberRecord.SelectedIndex;
				// With nothing selected the remembered index is 0.
				if (iComboboxIndex < 0)
				{
					iComboboxIndex = 0;
				}
				iPagingFlag = -1;
				DeActiveControl();
				StartService();
			}
		}
		#endregion AttachButton_Click

		#region button4_Click
		/// <summary>
		/// Opens the condition dialog. The page index, combo index and page guard are reset before
		/// it shows, so they stay reset even when the dialog is cancelled. On OK the new condition
		/// is applied and a request started.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			bNotPaging = true;
			iPagingFlag = -1;
			iGetPageIndex = 1;
			iComboboxIndex = 0;

			dlg050000 = new HRSFX050000(2);
			dlg050000.SearchPara = this.SearchPara;
			dlg050000.StartPosition = FormStartPosition.Manual;
			dlg050000.ShowInTaskbar = false;
			dlg050000.Location = CommonUtility.GetCenterLocation(this, dlg050000.Bounds);
			dlg050000.ShowDialog(CommonUtility.GetTopMostForm(this));
			if (dlg050000.DialogResult == DialogResult.OK)
			{
				SearchPara = dlg050000.SearchPara;
				if (m_SearchPara != null)
				{
					StartService();
				}
			}
			// The dialog is disposed here, but the field keeps its reference until ClearData.
			dlg050000.Dispose();
		}
		#endregion button4_Click

		#region btnUpdate_Click
		/// <summary>
		/// Refetches the current page with the same condition, greying the controls first.
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			bNotPaging = true;
			iComboboxIndex = this.cboNumberRecord.SelectedIndex;
			iPagingFlag = -1;
			DeActiveControl();
			StartService();
		}
		#endregion btnUpdate_Click

		#region btnImageButton_Click
		/// <summary>
		/// Opens the table setting dialog with the current visible count and column list; changes
		/// come back through PassDataFromTableSetting.
		/// </summary>
		private void btnImageButton_Click(object sender, EventArgs e)
		{
			Penguin.Dialogs.HRSFX021001 dlg021001 = new Penguin.Dialogs.HRSFX021001(6);
			dlg021001.PassCtrl = new Penguin.Dialogs.HRSFX021001.PassControl(PassDataFromTableSetting);
			dlg021001.StartPosition = FormStartPosition.Manual;
			dlg021001.ShowInTaskbar = false;
			dlg021001.Tooltip(bEnableToolTip);
			dlg021001.updateCols(iDisplayColumn, strLst_Collection, true);
			dlg021001.Location = CommonUtility.GetCenterLocation(this, dlg021001.Bounds);
			dlg021001.ShowDialog(CommonUtility.GetTopMostForm(this));
			dlg021001.Dispose();
		}
		#endregion btnImageButton_Click

		#region btnChangeHistory_Click
		/// <summary>
		/// Takes the order id and raw status code from the first selected row and opens the change
		/// history dialog; with no selected row both are empty strings.
		/// </summary>
		private void btnChangeHistory_Click(object sender, EventArgs e)
		{
			string strOrderId = string.Empty;
			string strOrderStatus = string.Empty;
			for (int ii = 0; ii < gridviewCustom1.dataGridview.Rows.Count; ii++)
			{
				if (gridviewCustom1.dataGridview.Rows[ii].Selected)
				{
					strOrderId = gridviewCustom1.dataGridview.Rows[ii].Cells[OrderGridConstants.STR_COLUMN_ORDER_ID].Value.ToString();
					strOrderStatus = gridviewCustom1.dataGridview.Rows[ii].Cells[OrderGridConstants.STR_COLUMN_ORDER_STATUS_CODE].Value.ToString();
					break;
				}
			}
			HRSFX050004 dlg050004 = new HRSFX050004(strOrderId, strOrderStatus);
			dlg050004.StartPosition = FormStartPosition.Manual;
			dlg050004.ShowInTaskbar = false;
			dlg050004.Location = CommonUtility.GetCenterLocation(this, dlg050004.Bounds);
			dlg050004.ShowDialog(CommonUtility.GetTopMostForm(this));
			dlg050004.Dispose();
		}
		#endregion btnChangeHistory_Click

		#region btnExportCSV_Click

		/// <summary>
		/// Only shows the save dialog; the file is written by saveFileDialog1_FileOk when the user
		/// confirms.
		/// </summary>
		private void btnExportCSV_Click(object sender, EventArgs e)
		{
			saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			saveFileDialog1.FileName = "";
			saveFileDialog1.DefaultExt = ".csv";
			saveFileDialog1.Filter = "CSVFile (*.csv)|*.csv";
			saveFileDialog1.ShowDialog();
		}
		#endregion btnExportCSV_Click

		#region btnChangeHistory_MouseEnter
		/// <summary>
		/// The mouse-enter handlers of three buttons share InitToolTipForDisableControl.
		/// </summary>
		private void btnChangeHistory_MouseEnter(object sender, EventArgs e)
		{
			InitToolTipForDisableControl();
		}
		#endregion btnChangeHistory_MouseEnter

		#region btnUpdate_MouseEnter
		private void btnUpdate_MouseEnter(object sender, EventArgs e)
		{
			InitToolTipForDisableControl();
		}
		#endregion btnUpdate_MouseEnter

		#region btnExportCSV_MouseEnter
		private void btnExportCSV_MouseEnter(object sender, EventArgs e)
		{
			InitToolTipForDisableControl();
		}
		#endregion btnExportCSV_MouseEnter

		#region dataGridview_MouseUp
		/// <summary>
		/// Ends a drag selection.
		/// </summary>
		private void dataGridview_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bRow = false;
		}
		#endregion dataGridview_MouseUp

		#region dataGridview_CellMouseEnter
		/// <summary>
		/// While dragging, selects only the row under the pointer and enables change history when
		/// its correction flag is "1". A header row index of -1 is recorded but selects nothing.
		/// </summary>
		private void dataGridview_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (bRow)
			{
				iRowIndexScroll = e.RowIndex;
				if (e.RowIndex > -1)
				{
					if (gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[OrderGridConstants.STR_COLUMN_CORECT_DETAIL_FLAG].Value.ToString().Equals("1"))
					{
						btnChangeHistory.Enabled = true;
					}
					else
					{
						btnChangeHistory.Enabled = false;
					}

					((System.Windows.Forms.DataGridView)sender).ClearSelection();
					((System.Windows.Forms.DataGridView)sender).Rows[e.RowIndex].Selected = true;
				}
			}
		}
		#endregion dataGridview_CellMouseEnter

		#region dataGridview_RowsAdded
		/// <summary>
		/// New rows arrive unselected, so no row looks chosen after a load.
		/// </summary>
		private void dataGridview_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
		{
			//clear selection
			gridviewCustom1.dataGridview.ClearSelection();
		}
		#endregion dataGridview_RowsAdded

		#region dataGridview_MouseDown
		/// <summary>
		/// A left press below the header row, with at least one row present, starts a drag
		/// selection.
		/// </summary>
		private void dataGridview_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Y > ((System.Windows.Forms.DataGridView)sender).ColumnHeadersHeight && e.Button == MouseButtons.Left && ((System.Windows.Forms.DataGridView)sender).RowCount > 0)
			{
				bRow = true;
			}
		}
		#endregion dataGridview_MouseDown

		#region dataGridview_ColumnHeaderMouseClick
		/// <summary>
		/// A left click starts a server-sorted request unless one is pending; GetSortCondition sets
		/// the field name and DoWork reads the direction from the grid. Other clicks, and clicks
		/// while a request is pending, only disable change history.
		/// </summary>
		private void dataGridview_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			if ((iEnterMouseClick == 0) && (e.Button == MouseButtons.Left))
			{
				iComboboxIndex = this.cboNumberRecord.SelectedIndex;
				iPagingFlag = -1;
				iEnterMouseClick = 1;
				DeActiveControl();
				GetSortCondition(e);
				StartService();
			}
			btnChangeHistory.Enabled = false;
		}
		#endregion

		#region dataGridview_CellClick
		/// <summary>
		/// Enables change history only for a row whose correction flag is "1"; header clicks are
		/// ignored.
		/// </summary>
		private void dataGridview_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[OrderGridConstants.STR_COLUMN_CORECT_DETAIL_FLAG].Value.ToString().Equals("1"))
				{
					btnChangeHistory.Enabled = true;
				}
				else
				{
					btnChangeHistory.Enabled = false;
				}
			}
		}
		#endregion dataGridview_CellClick

		#region dataGridview_Scroll
		/// <summary>
		/// While dragging, scrolling selects the last row if the pointer last entered a row,
		/// otherwise the first row shown.
		/// </summary>
		private void dataGridview_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if (bRow)
			{
				((System.Windows.Forms.DataGridView)sender).ClearSelection();
				if (iRowIndexScroll >= 0)
				{
					((System.Windows.Forms.DataGridView)sender).Rows[((System.Windows.Forms.DataGridView)sender).RowCount - 1].Selected = true;
				}
				else
				{
					((System.Windows.Forms.DataGridView)sender).Rows[((System.Windows.Forms.DataGridView)sender).FirstDisplayedScrollingRowIndex].Selected = true;
				}
				gridviewCustom1.dataGridview.Refresh();
			}
		}
		#endregion dataGridview_Scroll

		#region dataGridview_SelectionChanged
		/// <summary>
		/// Enables change history when the selected row's status code cell holds "20", the same
		/// string as ORDER_STATUS_6_VALUE; any exception, such as a missing column, is only written
		/// to the console.
		/// </summary>
		private void dataGridview_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				if (gridviewCustom1.dataGridview.SelectedRows.Count > 0)
				{
					if (gridviewCustom1.dataGridview.SelectedRows[0].Cells[OrderGridConstants.STR_COLUMN_STATUS_CODE].Value.ToString().Equals("20"))
					{
						btnChangeHistory.Enabled = true;
					}
					else
					{
						btnChangeHistory.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				System.Console.WriteLine("Order history edit -- " + ex.Message);
			}
		}
		#endregion dataGridview_SelectionChanged

		#region dataGridview_RowStateChanged
		/// <summary>
		/// Keeps the selection to one row: when a row becomes selected every other row is
		/// unselected.
		/// </summary>
		private void dataGridview_RowStateChanged(object sender, System.Windows.Forms.DataGridViewRowStateChangedEventArgs e)
		{
			if (e.Row.Selected)
			{
				for (int row = 0; row < gridviewCustom1.dataGridview.Rows.Count; row++)
				{
					if (row != e.Row.Index)
					{
						gridviewCustom1.dataGridview.Rows[row].Selected = false;
					}
				}
			}
		}
		#endregion dataGridview_RowStateChanged

		#region HRSFX050002_MouseMove
		/// <summary>
		/// Disabled controls get no mouse events, so the form watches the pointer itself and shows
		/// a disabled child's tooltip for five seconds at the cursor hot spot, once per control;
		/// moving off all children hides it. The grid is also told whether the form is attached
		/// and, when detached and focused, takes focus.
		/// </summary>
		private void HRSFX050002_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Control ctrl = this.GetChildAtPoint(e.Location); // detect the control under the cursor.
			if (ctrl != null)
			{
				if (!ctrl.Enabled && mCtrl_CurrentToolTipControl == null)
				{
					//        Ctrl is found, but it is disabled, we must show a custom tooltip if
					//        there is tooltip associated with it.
					string szTooltip = HRSFX050002_ToolTip.GetToolTip(ctrl);
					int xCursorLocation = Cursor.Current.HotSpot.X;
					int yCursorLocation = Cursor.Current.HotSpot.Y;
					HRSFX050002_ToolTip.Show(szTooltip, ctrl, xCursorLocation, yCursorLocation, 5000);

					mCtrl_CurrentToolTipControl = ctrl;
				}
			}
			else
			{
				if (mCtrl_CurrentToolTipControl != null)
				{
					HRSFX050002_ToolTip.Hide(mCtrl_CurrentToolTipControl);   // destroy the earlier tooltip.
				}
				mCtrl_CurrentToolTipControl = null;
			}
			if (_isAttached)
			{
				gridviewCustom1.dataGridview.IsParentFocus = true;
			}
			else
			{
				gridviewCustom1.dataGridview.IsParentFocus = false;
				if (this.Focused)
				{
					gridviewCustom1.dataGridview.Focus();
				}
			}
		}
		#endregion HRSFX050002_MouseMove

		#region *** OnResize ***
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The panel and grid follow the form width; the grid height leaves 83 pixels for the
			// panel and margins once at least 93 are available.
			panel1.Width = DisplayRectangle.Width - 15;
			if (DisplayRectangle.Width - NUMBER_COLUMN >= 0)
			{
				gridviewCustom1.Width = DisplayRectangle.Width - 24;
			}
			if (DisplayRectangle.Height - 93 >= 0)
			{
				gridviewCustom1.Height = DisplayRectangle.Height - 10 - 73;
			}
			// Room needed to keep the change condition button right of the condition label. With
			// enough width the button sits at the panel's right edge, 7 pixels in; otherwise it
			// follows the label by one pixel.
			int iTemp = lblSearchInfo.DisplayRectangle.Location.X + lblSearchInfo.DisplayRectangle.Width + 20 + btnChangeCondition.DisplayRectangle.Width;
			if (btnChangeCondition != null)
			{
				if (DisplayRectangle.Width > iTemp)
				{
					btnChangeCondition.Left = panel1.DisplayRectangle.Width - btnChangeCondition.DisplayRectangle.Width - 7;
				}
				else
				{
					btnChangeCondition.Left = lblSearchInfo.DisplayRectangle.Location.X + lblSearchInfo.DisplayRectangle.Width + 1;
				}
			}
		}
		#endregion *** OnResize ***

		#region *** OnStyleChanged ***
		/// <summary>
		/// Reapplies header and row heights from the current font height before the base style
		/// handling.
		/// </summary>
		protected override void OnStyleChanged(EventArgs e)
		{
			iFontHeight = CommonUtility.GetFontHeight();

			if (gridviewCustom1.dataGridview.Rows.Count > 0)
			{
				gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
				for (int ii = 0; ii < gridviewCustom1.dataGridview.Rows.Count; ii++)
				{
					gridviewCustom1.dataGridview.Rows[ii].Height = iFontHeight + 10;
				}
			}
			else
			{
				gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
			}
			base.OnStyleChanged(e);
		}
		#endregion *** OnStyleChanged ***

		#region *** OnClosing ***
		/// <summary>
		/// Saves the column layout, form placement and sort into the user template singleton, from
		/// which LoadLayoutFromUserTemplate restores a later form, then releases data through
		/// ClearData. The layout must be taken first, because ClearData nulls strLst_Collection.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			OrderHistoryUSerTemplateSetting.Instance().ColumnList.Clear();
			if (this.strLst_Collection != null)
			{
				OrderHistoryUSerTemplateSetting.Instance().TotalColumn = this.iDisplayColumn;
				for (int ii = 0; ii < strLst_Collection.Count; ii++)
				{
					if (strLst_Collection[ii].ToString() != "col_spreadGroup")
					{
						OrderHistoryUSerTemplateSetting.Instance().ColumnList.Add(new GridViewColumnSetting(strLst_Collection[ii].ToString(), gridviewCustom1.dataGridview.Columns[strLst_Collection[ii]].Width));
					}
					else
					{
						OrderHistoryUSerTemplateSetting.Instance().ColumnList.Add(new GridViewColumnSetting("SellBuyImage", gridviewCustom1.dataGridview.Columns["SellBuyImage"].Width));
					}
				}
			}
			else
			{
				OrderHistoryUSerTemplateSetting.Instance().TotalColumn = NUMBER_COLUMN;
				for (int ii = 0; ii < NUMBER_COLUMN; ii++)
				{
					OrderHistoryUSerTemplateSetting.Instance().ColumnList.Add(new GridViewColumnSetting(gridviewCustom1.dataGridview.Columns[ii].DataPropertyName, gridviewCustom1.dataGridview.Columns[ii].Width));
				}
			}
			OrderHistoryUSerTemplateSetting.Instance().OrderHistoryFormInfo = FormInfo.CreateInfoFromForm(this, AttachedInfo._order);
			OrderHistoryUSerTemplateSetting.Instance().IndexSortedColumn = this.gridviewCustom1.dataGridview.IndexColumnSort;
			OrderHistoryUSerTemplateSetting.Instance().SortOrder = this.gridviewCustom1.dataGridview.SortOrderColumn;
			ClearData();
		}
		#endregion *** OnClosing ***

		#region cboNumberRecord_SelectedIndexChanged
		/// <summary>
		/// A user page pick requests the selected index plus one without rebuilding the combo.
		/// Example: choosing the third item requests page 3. When the guard is -1 the change came
		/// from code, and only the guard is set to 0.
		/// </summary>
		private void cboNumberRecord_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (iPagingFlag == 0)
			{
				bNotPaging = false;
				DeActiveControl();
				iGetPageIndex = (cboNumberRecord.SelectedIndex + 1);
				StartService();
			}
			iPagingFlag = 0;
		}
		#endregion cboNumberRecord_SelectedIndexChanged

		#region panel1
		#region panel1_MouseMove
		/// <summary>
		/// Same disabled-control tooltip logic as the form's handler, for the buttons inside
		/// panel1, with the tooltip placed 5 pixels left and 20 pixels below the hot spot.
		/// </summary>
		private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Control ctrl = panel1.GetChildAtPoint(e.Location); // detect the control under the cursor.
			if (ctrl != null)
			{
				if (!ctrl.Enabled && mCtrl_CurrentToolTipControl == null)
				{
					//        Ctrl is found, but it is disabled, we must show a custom tooltip if
					//        there is tooltip associated with it.
					string szTooltip = HRSFX050002_ToolTip.GetToolTip(ctrl);
					int xCursorLocation = Cursor.Current.HotSpot.X;
					int yCursorLocation = Cursor.Current.HotSpot.Y;
					HRSFX050002_ToolTip.Show(szTooltip, ctrl, xCursorLocation - 5, yCursorLocation + 20, 5000);

					mCtrl_CurrentToolTipControl = ctrl;
				}
			}
			else
			{
				if (mCtrl_CurrentToolTipControl != null)
				{
					HRSFX050002_ToolTip.Hide(mCtrl_CurrentToolTipControl);   // destroy the earlier tooltip.
				}
				mCtrl_CurrentToolTipControl = null;
			}
		}
		#endregion

		#region panel1_MouseLeave
		/// <summary>
		/// Hides the manually shown tooltip when the pointer leaves the panel.
		/// </summary>
		private void panel1_MouseLeave(object sender, EventArgs e)
		{
			if (mCtrl_CurrentToolTipControl != null)
			{
				HRSFX050002_ToolTip.Hide(mCtrl_CurrentToolTipControl);   // destroy the earlier tooltip.
			}
			mCtrl_CurrentToolTipControl = null;
		}
		#endregion
		#endregion

		#region *** saveFileDialog1_FileOk ***
		/// <summary>
		/// Writes the grid to the chosen file in Shift-JIS, replacing any existing file: a caption
		/// line, a condition line, a header line and one line per row, each field followed by a
		/// comma. Columns come from the first iDisplayColumn entries of strLst_Collection, or from
		/// the visible columns when there is no list. Failures are logged and shown as E150005; the
		/// writer is closed in every case.
		/// </summary>
		private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
		{
			string sFileName = saveFileDialog1.FileName;
			System.IO.StreamWriter SWcsvFile = null;
			string strLine = string.Empty;

			try
			{
				SWcsvFile = new System.IO.StreamWriter(sFileName, false, Encoding.GetEncoding("Shift-JIS"));

				// Both branches write the same caption.
				if (SearchPara.Duration_Code.Equals("*"))
				{
					strLine = rm.GetString("SearchedConditions", _culInfo) + "," + rm.GetString("Duration", _culInfo) + "," + rm.GetString("OrderRecieveDatetime", _culInfo);
				}
				else
				{
					strLine = rm.GetString("SearchedConditions", _culInfo) + "," + rm.GetString("Duration", _culInfo) + "," + rm.GetString("OrderRecieveDatetime", _culInfo);
				}
				SWcsvFile.WriteLine(strLine);

				// Duration_Code "*" adds the From and To times, formatted with a 12-hour hh,
				// giving five fields; otherwise the line has three.
				if (SearchPara.Duration_Code.Equals("*"))
				{
					strLine = SearchPara.Duration + "," + DateTexts.FormatDateTime(SearchPara.DateTimeFrom, "yyyy/MM/dd hh:mm:ss") + "," + DateTexts.FormatDateTime(SearchPara.DateTimeTo, "yyyy/MM/dd hh:mm:ss") + "," + SearchPara.Currency + "," + SearchPara.SellBuyType;
				}
				else
				{
					strLine = SearchPara.Duration + "," + SearchPara.Currency + "," + SearchPara.SellBuyType;
				}
				SWcsvFile.WriteLine(strLine);

				string strHeader = string.Empty;
				if (this.strLst_Collection != null)
				{
					for (int ii = 0; ii < iDisplayColumn; ii++)
					{
						if (strLst_Collection[ii] != "col_spreadGroup")
						{
							strHeader += gridviewCustom1.dataGridview.Columns[strLst_Collection[ii]].HeaderText + ",";
						}
						else
						{
							strHeader += gridviewCustom1.dataGridview.Columns["SellBuyImage"].HeaderText + ",";
						}
					}
				}
				else
				{
					for (int ii = 0; ii < gridviewCustom1.dataGridview.Columns.Count; ii++)
					{
						if (gridviewCustom1.dataGridview.Columns[ii].Visible)
						{
							strHeader += gridviewCustom1.dataGridview.Columns[ii].HeaderText + ",";
						}
					}
				}

				SWcsvFile.WriteLine(strHeader);
				string strText = string.Empty;
				for (int row = 0; row < gridviewCustom1.dataGridview.Rows.Count; row++)
				{
					strText = string.Empty;
					if (this.strLst_Collection != null)
					{
						for (int ii = 0; ii < iDisplayColumn; ii++)
						{
							if (strLst_Collection[ii] == "col_spreadGroup")
							{
								// The side column is written as the buy_1 or sell_2 text, chosen
								// by the side code in the COLUMN_SIDE cell.
								if (gridviewCustom1.dataGridview.Rows[row].Cells[OrderGridConstants.COLUMN_SIDE].Value.ToString().Equals(SELLBUY_TYPE_1_VALUE))
								{
									strText += rm.GetString("buy_1", _culInfo) + ",";
								}
								else if (gridviewCustom1.dataGridview.Rows[row].Cells[OrderGridConstants.COLUMN_SIDE].Value.ToString().Equals(SELLBUY_TYPE_2_VALUE))
								{
									strText += rm.GetString("sell_2", _culInfo) + ",";
								}
							}
							else
							{
								// Commas inside a value are removed so each value stays one field;
								// DBNull values write as empty.
								strText += gridviewCustom1.dataGridview.Rows[row].Cells[strLst_Collection[ii]].Value.ToString().Replace(",", "") + ",";
							}
						}
					}
					else
					{
						for (int ii = 0; ii < gridviewCustom1.dataGridview.Columns.Count; ii++)
						{
							if (gridviewCustom1.dataGridview.Columns[ii].Visible)
							{
								if (gridviewCustom1.dataGridview.Columns[ii].DataPropertyName == OrderGridConstants.STR_COLUMN_SIDE_IMAGE)
								{
									if (gridviewCustom1.dataGridview.Rows[row].Cells[OrderGridConstants.COLUMN_SIDE].Value.ToString().Equals(SELLBUY_TYPE_1_VALUE))
									{
										strText += rm.GetString("buy_1", _culInfo) + ",";
									}
									else if (gridviewCustom1.dataGridview.Rows[row].Cells[OrderGridConstants.COLUMN_SIDE].Value.ToString().Equals(SELLBUY_TYPE_2_VALUE))
									{
										strText += rm.GetString("sell_2", _culInfo) + ",";
									}
								}
								else
								{
									strText += gridviewCustom1.dataGridview.Rows[row].Cells[ii].Value.ToString().Replace(",", "") + ",";
								}
							}
						}
					}
					SWcsvFile.WriteLine(strText);
				}
				SWcsvFile.Flush();
				SWcsvFile.Close();
			}
			catch (Exception ex)
			{
				CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
				CommonUtility.ShowErrorCodeMessage(_culInfo, Name, "E150005", this);
			}
			finally
			{
				if (SWcsvFile != null)
				{
					SWcsvFile.Close();
					SWcsvFile = null;
				}
			}
		}
		#endregion *** saveFileDialog1_FileOk ***

		#region LoadLayoutFromUserTemplate
		/// <summary>
		/// Applies the layout saved by OnClosing, only when it has a visible count and columns.
		/// Order, widths and visibility are restored, repeat end date and pip spread are added to
		/// the visible block when missing, the form state is restored for the selected workspace,
		/// and the saved sort is reapplied as in LoadXMLSetting(HistorySetting).
		/// </summary>
		public void LoadLayoutFromUserTemplate()
		{
			//set header and layout
			if (OrderHistoryUSerTemplateSetting.Instance().TotalColumn > 0 && OrderHistoryUSerTemplateSetting.Instance().ColumnList.Count > 0)
			{

				foreach (DataGridViewColumn col in gridviewCustom1.dataGridview.Columns)
				{
					col.Visible = false;
				}

				strLst_Collection = new StringCollection();

				for (int ii = 0; ii < OrderHistoryUSerTemplateSetting.Instance().ColumnList.Count; ii++)
				{
					gridviewCustom1.dataGridview.Columns[OrderHistoryUSerTemplateSetting.Instance().ColumnList[ii].Name].DisplayIndex = ii;
					gridviewCustom1.dataGridview.Columns[OrderHistoryUSerTemplateSetting.Instance().ColumnList[ii].Name].Width = OrderHistoryUSerTemplateSetting.Instance().ColumnList[ii].Width;
					if (ii < OrderHistoryUSerTemplateSetting.Instance().TotalColumn)
						gridviewCustom1.dataGridview.Columns[OrderHistoryUSerTemplateSetting.Instance().ColumnList[ii].Name].Visible = true;
					if (!OrderHistoryUSerTemplateSetting.Instance().ColumnList[ii].Name.Equals("SellBuyImage"))
					{
						strLst_Collection.Add(OrderHistoryUSerTemplateSetting.Instance().ColumnList[ii].Name);
					}
					else
					{
						strLst_Collection.Add("col_spreadGroup");
					}
				}
				iDisplayColumn = OrderHistoryUSerTemplateSetting.Instance().TotalColumn;
				if (!strLst_Collection.Contains(COLUMN_TABLE_REPEAT_ENDDATE))
				{
					strLst_Collection.Insert(iDisplayColumn, COLUMN_TABLE_REPEAT_ENDDATE);
					gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_REPEAT_ENDDATE].Visible = true;
					iDisplayColumn++;
				}
				if (!strLst_Collection.Contains(COLUMN_TABLE_PIPSPREAD))
				{
					strLst_Collection.Insert(iDisplayColumn, COLUMN_TABLE_PIPSPREAD);
					gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_PIPSPREAD].Visible = true;
					iDisplayColumn++;
				}
				UpdateStateWithoutLocation(Penguin.AppCode.Data.Workspace.SelecedtIndex, OrderHistoryUSerTemplateSetting.Instance().OrderHistoryFormInfo);
				if (OrderHistoryUSerTemplateSetting.Instance().IndexSortedColumn >= 0)
				{
					GetSortCondition(OrderHistoryUSerTemplateSetting.Instance().IndexSortedColumn);
					gridviewCustom1.dataGridview.IndexColumnSort = OrderHistoryUSerTemplateSetting.Instance().IndexSortedColumn;
					gridviewCustom1.dataGridview.SortOrderColumn = OrderHistoryUSerTemplateSetting.Instance().SortOrder;
					if (OrderHistoryUSerTemplateSetting.Instance().SortOrder == SortOrder.Ascending)
					{
						gridviewCustom1.dataGridview.Sort(gridviewCustom1.dataGridview.Columns[OrderHistoryUSerTemplateSetting.Instance().IndexSortedColumn], ListSortDirection.Ascending);
					}
					else if (OrderHistoryUSerTemplateSetting.Instance().SortOrder == SortOrder.Descending)
					{
						gridviewCustom1.dataGridview.Sort(gridviewCustom1.dataGridview.Columns[OrderHistoryUSerTemplateSetting.Instance().IndexSortedColumn], ListSortDirection.Descending);
					}
				}
			}
		}
		#endregion LoadLayoutFromUserTemplate

		#region PassDataFromTableSetting
		/// <summary>
		/// Callback of the table setting dialog. When something changed, it adopts the dialog's
		/// count and list object itself, then gives each listed column its display position and
		/// shows only the first _displayCnt. Entries containing "DataGridViewComboBoxColumn"
		/// address the SellBuyImage column; the others are trimmed and looked up by name.
		/// </summary>
		private void PassDataFromTableSetting(bool _isChange, int _displayCnt,
												   StringCollection _sender,
												   bool _isCheck)
		{
			if (_isChange)
			{
				this.iDisplayColumn = _displayCnt;
				this.strLst_Collection = _sender;

				int ii = 0;
				for (int i = 0; i < this.gridviewCustom1.dataGridview.Columns.Count; i++)
				{
					if (i < this.strLst_Collection.Count)
					{
						if (!this.strLst_Collection[i].Contains("DataGridViewComboBoxColumn"))
						{
							this.gridviewCustom1.dataGridview.Columns[strLst_Collection[i].ToString().Trim()].DisplayIndex = ii;
							if (i < this.iDisplayColumn)
							{
								this.gridviewCustom1.dataGridview.Columns[strLst_Collection[i].ToString().Trim()].Visible = true;
							}
							else
							{
								this.gridviewCustom1.dataGridview.Columns[strLst_Collection[i].ToString().Trim()].Visible = false;
							}
						}
						else
						{
							this.gridviewCustom1.dataGridview.Columns["SellBuyImage"].DisplayIndex = ii;
							if (i < this.iDisplayColumn)
							{
								this.gridviewCustom1.dataGridview.Columns["SellBuyImage"].Visible = true;
							}
							else
							{
								this.gridviewCustom1.dataGridview.Columns["SellBuyImage"].Visible = false;
							}
						}
						ii++;
					}
				}
			}
		}
		#endregion PassDataFromTableSetting

		#region Filter
		/// <summary>
		/// Binds m_tbData to the grid when a condition exists; with rows it colours the headers by
		/// theme and sets heights, otherwise it disables the grid and CSV button and greys the
		/// headers.
		/// </summary>
		private void Filter()
		{
			if (SearchPara != null)
			{
				gridviewCustom1.dataGridview.DataSource = m_tbData;
				gridviewCustom1.dataGridview.ClearSelection();

				if (gridviewCustom1.dataGridview.Rows.Count > 0)
				{
					btnExportCSV.Enabled = true;
					if (_theme == 0)
					{
						gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
					}
					else if (_theme == 1)
					{
						gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
					}
					iFontHeight = CommonUtility.GetFontHeight();

					if (gridviewCustom1.dataGridview.Rows.Count > 0)
					{
						gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
						for (int ii = 0; ii < gridviewCustom1.dataGridview.Rows.Count; ii++)
						{
							gridviewCustom1.dataGridview.Rows[ii].Height = iFontHeight + 10;
						}
					}
					else
					{
						gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
					}
				}
				else
				{
					gridviewCustom1.dataGridview.Enable = false;
					btnExportCSV.Enabled = false;
					gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gray;
				}
			}
		}
		#endregion Filter

		#region ClearData
		/// <summary>
		/// Sets bFormClosing first so a reply still in flight is dropped, then empties and releases
		/// the data and lists.
		/// </summary>
		private void ClearData()
		{
			bFormClosing = true;
			if (m_OrderSearchData != null)
			{
				m_OrderSearchData.Clear();
				m_OrderSearchData = null;
			}
			if (m_tbData != null)
			{
				m_tbData.Clear();
				m_tbData = null;
			}
			if (dlg050000 != null)
			{
				dlg050000 = null;
			}
			if (strLst_Collection != null)
			{
				strLst_Collection.Clear();
				strLst_Collection = null;
			}
			if (strLst_DisplayCollection != null)
			{
				strLst_DisplayCollection.Clear();
				strLst_DisplayCollection = null;
			}
			if (strLst_OrderHistoryTableSetting != null)
			{
				strLst_OrderHistoryTableSetting.Clear();
				strLst_OrderHistoryTableSetting = null;
			}
		}
		#endregion

		#region toolStrip_PrintScreen_Click
		/// <summary>
		/// Prints a caption image holding the title, the condition, the time and the page text,
		/// followed by the grid's image. The print size from CalculatePrintSize is clamped to the
		/// grid's size; a zero-width grid, or a form shorter than the grid's top, prints the
		/// caption alone.
		/// </summary>
		private void toolStrip_PrintScreen_Click(object sender, EventArgs e)
		{
			int gridWidth = 0; int gridHeight = 0;
			int totalWidth = gridviewCustom1.dataGridview.Width;
			int totalHeight = gridviewCustom1.dataGridview.Height;
			Common.CalculatePrintSize(this.gridviewCustom1.dataGridview, ref gridWidth, ref gridHeight, false);

			if (totalWidth == 0)
			{
				gridWidth = this.Width;
			}
			else if (totalWidth < gridWidth)
			{
				gridWidth = totalWidth;
			}

			if (this.Height < gridviewCustom1.Location.Y)
			{
				totalHeight = 0;
			}
			else if (totalHeight < gridHeight)
			{
				gridHeight = totalHeight;
			}

			Bitmap titleCaptionImage = Common.CreateBitmapImageFromString(this.Text + "\r\n" + lblSearchInfo.Text + "\r\n" + String.Format("{0}\t{1}", lblTimeNow.Text, cboNumberRecord.Text), gridWidth, 0);

			if (totalWidth > 0 && totalHeight > 0)
			{
				Bitmap gridviewImage = new Bitmap(totalWidth, totalHeight);
				// The whole grid control is drawn at the inner grid's size and then cropped to the
				// computed print area.
				gridviewCustom1.DrawToBitmap(gridviewImage, new Rectangle(0, 0, totalWidth, totalHeight));
				Rectangle dst = new Rectangle(0, 0, gridWidth, gridHeight);
				Bitmap gridviewCaptionImage = Common.CropImage(gridviewImage, dst);
				Common.PrintImage(Common.MergeTwoImages(titleCaptionImage, gridviewCaptionImage));
			}
			else
			{
				Common.PrintImage(titleCaptionImage);
			}
		}
		#endregion toolStrip_PrintScreen_Click

		#endregion private function ________________________________________________

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-built layout. The change condition button's click goes to button4_Click and the
		/// save dialog's FileOk to the CSV writer; the SortFlag set here is replaced later in
		/// InitGridviewComponent.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mdiControlPanel1 = new Penguin.Controls.MDIControlPanel();
			this.settingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStrip_PrintScreen = new System.Windows.Forms.ToolStripMenuItem();
			this.gridviewCustom1 = new Penguin.Controls.GridviewCustom(true, true);
			this.HRSFX050002_ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnExportCSV = new Penguin.Controls.Components.PCButton();
			this.btnUpdate = new Penguin.Controls.Components.PCButton();
			this.btnChangeHistory = new Penguin.Controls.Components.PCButton();
			this.btnChangeCondition = new Penguin.Controls.Components.PCButton();
			this.cboNumberRecord = new System.Windows.Forms.ComboBox();
			this.lblCurrentInfo = new System.Windows.Forms.Label();
			this.lblTimeNow = new System.Windows.Forms.Label();
			this.lblSearchInfo = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mdiControlPanel1
			// 
			this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
			this.mdiControlPanel1.Location = new System.Drawing.Point(1, 1);
			this.mdiControlPanel1.Name = "mdiControlPanel1";
			this.mdiControlPanel1.PreventUpdate = false;
			this.mdiControlPanel1.Size = new System.Drawing.Size(646, 20);
			this.mdiControlPanel1.TabIndex = 0;
			// 
			// settingContextMenuStrip
			// 
			this.settingContextMenuStrip.Name = "settingContextMenuStrip";
			this.settingContextMenuStrip.Size = new System.Drawing.Size(61, 4);
			this.settingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStrip_PrintScreen});
			// 
			// toolStrip_PrintScreen
			// 
			this.toolStrip_PrintScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_PrintScreen.ToolTipText = "PrintScreen";
			this.toolStrip_PrintScreen.Name = "toolStrip_PrintScreen";
			this.toolStrip_PrintScreen.Size = new System.Drawing.Size(100, 22);
			this.toolStrip_PrintScreen.Click += new System.EventHandler(this.toolStrip_PrintScreen_Click);
			// 
			// gridviewCustom1
			// 
			this.gridviewCustom1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridviewCustom1.Location = new System.Drawing.Point(14, 68);
			this.gridviewCustom1.Name = "gridviewCustom1";
			this.gridviewCustom1.PreventUpdate = false;
			this.gridviewCustom1.Size = new System.Drawing.Size(621, 218);
			this.gridviewCustom1.SortFlag = 1;
			this.gridviewCustom1.TabIndex = 12;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnExportCSV);
			this.panel1.Controls.Add(this.btnUpdate);
			this.panel1.Controls.Add(this.btnChangeHistory);
			this.panel1.Controls.Add(this.btnChangeCondition);
			this.panel1.Controls.Add(this.cboNumberRecord);
			this.panel1.Controls.Add(this.lblCurrentInfo);
			this.panel1.Controls.Add(this.lblTimeNow);
			this.panel1.Controls.Add(this.lblSearchInfo);
			this.panel1.Location = new System.Drawing.Point(12, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(623, 40);
			this.panel1.TabIndex = 13;
			this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
			this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
			// 
			// btnExportCSV
			// 
			this.btnExportCSV.BackColor = System.Drawing.Color.Transparent;
			this.btnExportCSV.Location = new System.Drawing.Point(394, 20);
			this.btnExportCSV.Name = "btnExportCSV";
			this.btnExportCSV.ReadOnly = false;
			this.btnExportCSV.Size = new System.Drawing.Size(65, 21);
			this.btnExportCSV.TabIndex = 27;
			this.btnExportCSV.TabStop = false;
			this.btnExportCSV.Text = null;
			this.btnExportCSV.UseVisualStyleBackColor = true;
			this.btnExportCSV.Click += new System.EventHandler(this.btnExportCSV_Click);
			this.btnExportCSV.MouseEnter += new System.EventHandler(this.btnExportCSV_MouseEnter);
			// 
			// btnUpdate
			// 
			this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
			this.btnUpdate.Location = new System.Drawing.Point(351, 20);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.ReadOnly = false;
			this.btnUpdate.Size = new System.Drawing.Size(40, 21);
			this.btnUpdate.TabIndex = 26;
			this.btnUpdate.TabStop = false;
			this.btnUpdate.Text = null;
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			this.btnUpdate.MouseEnter += new System.EventHandler(this.btnUpdate_MouseEnter);
			// 
			// btnChangeHistory
			// 
			this.btnChangeHistory.BackColor = System.Drawing.Color.Transparent;
			this.btnChangeHistory.Location = new System.Drawing.Point(173, 20);
			this.btnChangeHistory.Name = "btnChangeHistory";
			this.btnChangeHistory.ReadOnly = false;
			this.btnChangeHistory.Size = new System.Drawing.Size(65, 21);
			this.btnChangeHistory.TabIndex = 25;
			this.btnChangeHistory.TabStop = false;
			this.btnChangeHistory.Text = "Button";
			this.btnChangeHistory.UseVisualStyleBackColor = true;
			this.btnChangeHistory.Click += new System.EventHandler(this.btnChangeHistory_Click);
			this.btnChangeHistory.MouseEnter += new System.EventHandler(this.btnChangeHistory_MouseEnter);
			// 
			// btnChangeCondition
			// 
			this.btnChangeCondition.BackColor = System.Drawing.Color.Transparent;
			this.btnChangeCondition.Location = new System.Drawing.Point(553, 1);
			this.btnChangeCondition.Name = "btnChangeCondition";
			this.btnChangeCondition.ReadOnly = false;
			this.btnChangeCondition.Size = new System.Drawing.Size(65, 21);
			this.btnChangeCondition.TabIndex = 21;
			this.btnChangeCondition.TabStop = false;
			this.btnChangeCondition.Text = "Button";
			this.btnChangeCondition.UseVisualStyleBackColor = true;
			this.btnChangeCondition.Click += new System.EventHandler(this.button4_Click);
			// 
			// cboNumberRecord
			// 
			this.cboNumberRecord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNumberRecord.FormattingEnabled = true;
			this.cboNumberRecord.Location = new System.Drawing.Point(244, 21);
			this.cboNumberRecord.Name = "cboNumberRecord";
			this.cboNumberRecord.Size = new System.Drawing.Size(105, 20);
			this.cboNumberRecord.TabIndex = 18;
			this.cboNumberRecord.SelectedIndexChanged += new System.EventHandler(this.cboNumberRecord_SelectedIndexChanged);
			// 
			// lblCurrentInfo
			// 
			this.lblCurrentInfo.AutoSize = true;
			this.lblCurrentInfo.Location = new System.Drawing.Point(98, 26);
			this.lblCurrentInfo.Name = "lblCurrentInfo";
			this.lblCurrentInfo.Size = new System.Drawing.Size(74, 12);
			this.lblCurrentInfo.TabIndex = 16;
			this.lblCurrentInfo.Text = "lblCurrentInfo";
			// 
			// lblTimeNow
			// 
			this.lblTimeNow.AutoSize = true;
			this.lblTimeNow.Location = new System.Drawing.Point(0, 26);
			this.lblTimeNow.Name = "lblTimeNow";
			this.lblTimeNow.Size = new System.Drawing.Size(97, 12);
			this.lblTimeNow.TabIndex = 15;
			this.lblTimeNow.Text = "TimeNow";
			// 
			// lblSearchInfo
			// 
			this.lblSearchInfo.AutoSize = true;
			this.lblSearchInfo.Location = new System.Drawing.Point(0, 5);
			this.lblSearchInfo.Name = "lblSearchInfo";
			this.lblSearchInfo.Size = new System.Drawing.Size(71, 12);
			this.lblSearchInfo.TabIndex = 14;
			this.lblSearchInfo.Text = "lblSearchInfo";
			// 
			// HRSFX050002
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(648, 297);
			this.Controls.Add(this.mdiControlPanel1);
			this.Controls.Add(this.gridviewCustom1);
			this.Controls.Add(this.panel1);
			this.DeattachedLocation = new System.Drawing.Point(15, 15);
			this.Name = "HRSFX050002";
			this.Text = "HRSFX050002";
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HRSFX050002_MouseMove);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion Windows Form Designer generated code
	}
}
