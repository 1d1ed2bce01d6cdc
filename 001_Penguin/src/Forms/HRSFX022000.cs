/*
 * Builds and runs an order-list window. The constructor fills a DataTable, copies it into dtTemp,
 * binds that copy to a custom grid inside an MDI control panel, and wires up the combo boxes,
 * menus and tooltips. OnShown re-sorts dtTemp by symbol and order number, then reapplies any saved
 * column sort, mapping each display column to the data column that holds its sortable value. Theme
 * saves re-read three text colors and repaint grid cells and buy/sell images in both tables.
 * Pushed order changes go to LoadData, and column drag-drops keep strLst_collection in the grid's
 * display order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;

using Penguin.AppCode.ViewModels.HRSFX022000;

namespace Penguin.Forms
{
	public partial class HRSFX022000 : MDIForm
	{
		/// <summary>
		/// Public and static, so all instances and other classes share one value; each constructor
		/// resets it to 0.
		/// </summary>
		public static int iTabZero;

		/// <summary>
		/// String forms of numeric codes, compared against cell text. The sequence is not
		/// contiguous (the fourth is "9", the fifth "10"), so a code cannot be derived from its
		/// position in the list.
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
		/// As with the execution conditions, list position and code differ: the third method is "4"
		/// and the tenth is "7".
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
		/// Status codes out of numeric order. The ninth is written as the literal "8" but yields
		/// the same kind of string as the ToString calls around it.
		/// </summary>
		private string ORDER_STATUS_1_VALUE = 1.ToString();

		private string ORDER_STATUS_2_VALUE = 3.ToString();

		private string ORDER_STATUS_3_VALUE = 17.ToString();

		private string ORDER_STATUS_4_VALUE = 18.ToString();

		private string ORDER_STATUS_5_VALUE = 19.ToString();

		private string ORDER_STATUS_6_VALUE = 20.ToString();

		private string ORDER_STATUS_7_VALUE = 10.ToString();

		private string ORDER_STATUS_8_VALUE = 9.ToString();

		private string ORDER_STATUS_9_VALUE = "8";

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

		private string EXPIRATION_1_VALUE = 1.ToString();

		private string EXPIRATION_2_VALUE = 3.ToString();

		private string EXPIRATION_3_VALUE = 6.ToString();

		private string EXPIRATION_4_VALUE = 8.ToString();

		/// <summary>
		/// ApplySetting compares a row's sell/buy cell to this value. A match gets the buy image,
		/// and any other value, including an empty one, gets the sell image.
		/// </summary>
		private string SELLBUY_TYPE_1_VALUE = 1.ToString();

		private string SELLBUY_TYPE_2_VALUE = 2.ToString();

		private const string FORM_TITLE = "FormTitle";

		private const string CHECKBOX_HEADER_TOOLTIP = "CheckBoxHeader_ToolTip";

		private const string BUTTON_GRIDVIEW_TOOLTIP = "ButtonGridView_ToolTip";

		private const string CHANGE_ORDER_BUTTON = "ChangeOrderButton";

		private const string CHANGE_ORDER_BUTTON_TOOLTIP = "ChangeOrderButton_ToolTip";

		private const string CANCEL_ORDER_BUTTON_TOOLTIP = "CancelOrderButton_ToolTip";

		private const string CANCEL_ORDER_BUTTON = "CancelOrderButton";

		private const string CANCEL_ORDER_BUTTON_MENU_1 = "CancelOrderButton_contextMenu1";

		private const string CANCEL_ORDER_BUTTON_MENU_2 = "CancelOrderButton_contextMenu2";

		private const string CANCEL_ORDER_BUTTON_MENU_1_TOOLTIP = "CancelOrder_Button1_Tooltip";

		private const string CANCEL_ORDER_BUTTON_MENU_2_TOOLTIP = "CancelOrder_Button2_Tooltip";

		private const string GRIDVIEW_CONTEXT_MENU_1_TOOLTIP = "Gridview_ContextMenu1_Tooltip";

		private const string GRIDVIEW_CONTEXT_MENU_2_TOOLTIP = "Gridview_ContextMenu2_Tooltip";

		private const string DATAGRID_CONTEXT_MENU1 = "DataGridContextMenu1";

		private const string DATAGRID_CONTEXT_MENU2 = "DataGridContextMenu2";

		private const string COMBOBOX_CURRENCY_PAIR = "CurrencyPair_Title";

		private const string COMBOBOX_ORDERTYPE_TITLE = "OrderType_Title";

		private const string COMBOBOX_ORDERTYPE_1 = "OrderType_1";

		private const string COMBOBOX_ORDERTYPE_2 = "OrderType_2";

		private const string COMBOBOX_SELLBUYTYPE_TITLE = "SellBuyType_Title";

		private const string COMBOBOX_SELLBUYTYPE_1 = "SellBuyType_1";

		private const string COMBOBOX_SELLBUYTYPE_2 = "SellBuyType_2";

		private const string COMBOBOX_EXECUTIONCONDITION_TITLE = "ExecutionCondition_Title";

		private const string COMBOBOX_EXECUTIONCONDITION_1 = "ExecutionCondition_1";

		private const string COMBOBOX_EXECUTIONCONDITION_2 = "ExecutionCondition_2";

		private const string COMBOBOX_EXECUTIONCONDITION_3 = "ExecutionCondition_3";

		private const string COMBOBOX_EXECUTIONCONDITION_4 = "ExecutionCondition_4";

		private const string COMBOBOX_EXECUTIONCONDITION_5 = "ExecutionCondition_5";

		private const string COMBOBOX_EXECUTIONCONDITION_6 = "ExecutionCondition_6";

		private const string COMBOBOX_EXECUTIONCONDITION_7 = "ExecutionCondition_7";

		/// <summary>
		/// Grid column names. RestoreSort repeats these strings as literals instead of using the
		/// constants, so renaming a column here also needs the matching literal changed there.
		/// </summary>
		private const string COLUMN_TABLE_ORDERID = "Orderlist_0";

		private const string COLUMN_TABLE_ORDERSTATUS = "Orderlist_1";

		/// <summary>
		/// Columns ending in "_value" or "Value" hold a sortable form of a display column.
		/// RestoreSort sorts "Orderlist_1", for example, by "Orderlist_1_value" instead of by its
		/// shown text.
		/// </summary>
		private const string COLUMN_TABLE_ORDERSTATUS_VALUE = "Orderlist_1_value";

		private const string COLUMN_TABLE_CURRENCYPAIR = "Orderlist_2";

		private const string COLUMN_TABLE_CURRENCYPAIR_VALUE = "Orderlist_2Temp";

		private const string COLUMN_TABLE_ORDERMETHOD = "Orderlist_3";

		private const string COLUMN_TABLE_ORDERMETHOD_VALUE = "Orderlist_3_value";

		private const string COLUMN_TABLE_SELLBUY = "Orderlist_4";

		/// <summary>
		/// The grid shows the sell/buy side in this image column, while strLst_collection and
		/// RestoreSort treat it as the text column "Orderlist_4".
		/// </summary>
		private const string COLUMN_TABLE_SELLBUYIMAGE = "SellBuyImage";

		private const string COLUMN_TABLE_ORDERTYPE = "Orderlist_5";

		private const string COLUMN_TABLE_ORDERTYPE_VALUE = "Orderlist_5_value";

		private const string COLUMN_TABLE_CROSSORDER = "Orderlist_6";

		private const string COLUMN_TABLE_CROSSORDER_VALUE = "Orderlist_6_value";

		private const string COL_FIFO = "col_FIFO";

		private const string COL_FIFO_VALUE = "col_FIFO_value";

		private const string COL_CLOSE_OPTION = "col_closeOption";

		private const string COLUMN_ACTIVATE_PRICE = "col_activatePrice";

		private const string COLUMN_ACTIVATE_PRICE_VALUE = "col_activatePrice_value";

		private const string COLUMN_ACTIVATE_DATETIME = "col_activateDateTime";

		private const string COLUMN_TABLE_EXECUTIONCONDITION = "Orderlist_7";

		private const string COLUMN_TABLE_EXECUTIONCONDITION_VALUE = "Orderlist_7_value";

		private const string COLUMN_TABLE_SPECIFIEDRATE = "Orderlist_8";

		private const string COLUMN_TABLE_TRAIL = "Orderlist_9";

		private const string COLUMN_TABLE_LOTNUMBER = "Orderlist_10";

		private const string COLUMN_TABLE_ORDERMARGINAMOUNT = "Orderlist_11";

		private const string COLUMN_TABLE_ORDERACCEPTANCEDATETIME = "Orderlist_12";

		private const string COLUMN_TABLE_EXPIRATION = "Orderlist_13";

		private const string COLUMN_TABLE_EXPIRATION_VALUE = "Orderlist_13_value";

		private const string COLUMN_TABLE_TIMESPECIFYING = "Orderlist_14";

		private const string COLUMN_TABLE_ALLOWEDSLIP = "Orderlist_15";

		private const string COLUMN_TABLE_ID = "ID_Column";

		private const string COLUMN_TABLE_POSITION_ID = "Position_ID";

		private const string COLUMN_TABLE_LOTNUMBER_VALUE = "LotNumberValue";

		private const string COLUMN_TABLE_ORDERMARGINAMOUNT_VALUE = "MarginAmountValue";

		private const string COLUMN_TABLE_SPECIFIEDRATE_VALUE = "Orderlist_8_Value";

		private const string COLUMN_TABLE_TRAIL_VALUE = "Orderlist_9_Value";

		private const string COLUMN_TABLE_ALLOWEDSLIP_VALUE = "Orderlist_15_Value";

		private const string COLUMN_TABLE_CORRECTABLEFLAG = "CorrectableFlag";

		private const string COLUMN_TABLE_CANCELABLEFLAG = "CancelableFlag";

		private const string COLUMN_TABLE_PIPSPREAD = "Orderlist_16";

		private const string COLUMN_TABLE_PIPSPREAD_VALUE = "Orderlist_16_value";

		private const string COLUMN_TABLE_SYMBOLSEQUENCE = "Orderlist_2Temp_SymbolSequence";

		private const string COLUMN_TABLE_ACCEPT_SPREAD = "Accept_Spread";

		private const string COLUMN_TABLE_ACCEPT_SPREAD_VALUE = "Accept_Spread_Value";

		private const string COLUMN_TABLE_TRIGGER_SYMBOLCODE = "Trigger_SymbolCode";

		private const string COLUMN_TABLE_SYMBOLSEQUENCE_TRIGGER = "SymbolSequenceTrigger";

		private const string COLUMN_ACTIVATE_TARGET_RATE = "Trigger_TargetRate";

		private const string COLUMN_ACTIVATE_TARGET_RATE_VALUE = "Trigger_TargetRate_value";

		private const string COLUMN_REPEAT_INTEVAL = "col_RepeatInteval";

		private const string COLUMN_REPEAT_ENDDATE = "col_RepeatEndDate";

		private const string COMBOBOX_CURRENCYPAIR_TOOLTIPTEXT = "ComboBox_CurrencyPair_ToolTipText";

		private const string COMBOBOX_ORDERTYPE_TOOLTIPTEXT = "ComboBox_OrderType_ToolTipText";

		private const string COMBOBOX_SELLBUYTYPE_TOOLTIPTEXT = "ComboBox_SellBuyType_ToolTipText";

		private const string COMBOBOX_EXECUTIONCONDITION_TOOLTIPTEXT = "ComboBox_ExecutionCondition_ToolTipText";

		private const string EXECUTION_CONDITION_1 = "ExecutionCondition_1";

		private const string EXECUTION_CONDITION_2 = "ExecutionCondition_2";

		private const string EXECUTION_CONDITION_3 = "ExecutionCondition_3";

		private const string EXECUTION_CONDITION_4 = "ExecutionCondition_4";

		private const string EXECUTION_CONDITION_5 = "ExecutionCondition_5";

		private const string EXECUTION_CONDITION_6 = "ExecutionCondition_6";

		private const string EXECUTION_CONDITION_7 = "ExecutionCondition_7";

		private const string EXECUTION_CONDITION_8 = "ExecutionCondition_8";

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

		private const string SEPARATOR = "-";

		private const string CHANGE_COLUMN = "Changed";

		private const int MODE_NEW = 0;

		private const int MODE_GET_SETTING = 1;

		/// <summary>
		/// Equals the last cell index that ApplySetting visits; that loop's bound is the literal
		/// 25.
		/// </summary>
		private const int NUMBER_COLUMN = 25;

		private int iDisplayColumn = 20;

		private int iHScrollOffset = 0;

		private int iVScrollOffset = 0;

		private int iCountRowSelected = 0;

		private int iCurrentCell = -1;

		private int iCurrentRow = 0;

		private int iNotMove = 0;

		private int iFontHeight = 0;

		private int iColumnHeader = 0;

		private int iMouseClick = 0;

		private int iLoadTimeAlert = 0;

		private bool bRowState = false;

		private bool bCheckBoxClickComment = false;

		private bool bClickFilter = false;

		private bool bRight = false;

		private bool bShowToolTip = false;

		private float fRatio = 1f;

		private string strSortColumnName = string.Empty;

		private string strSortOrder = string.Empty;

		private string strCurrentCurrency = string.Empty;

		private string strCurrencyPair = string.Empty;

		private string strOrderType = string.Empty;

		private string strSellType = string.Empty;

		private string strExecutionCondition = string.Empty;

		private string strLoadTime = string.Empty;

		private string strQuery = string.Empty;

		private bool bEnableToolTip = true;

		private bool bCheck = true;

		/// <summary>
		/// Created in the constructor before any caption is read, so every GetString call after
		/// that point can use it.
		/// </summary>
		private ResourceManager rm;

		private DatagridViewCheckBoxHeaderCell cbHeader;

		private ArrayList aLst_ColumnWidthOrigin = new ArrayList();

		private ArrayList aLst_ColumnWidthChange = new ArrayList();

		/// <summary>
		/// Filled in the constructor from GetTable. ApplySetting updates its images as well as
		/// those in dtTemp.
		/// </summary>
		private DataTable dtData;

		/// <summary>
		/// The table bound to the grid. OnShown replaces it with a sorted copy and rebinds, so any
		/// code that kept the old reference would no longer see what the grid shows.
		/// </summary>
		private DataTable dtTemp;

		private DataTable dtCurrencyPair;

		private ArrayList aLst_OrderIDList;

		private ArrayList aLst_OrderIDList_Backup;

		private Hashtable hLst_CurrencyList;

		private List<string> lstCurrencyList;

		private Hashtable hLst_CurrencyList_Old;

		/// <summary>
		/// Obtained once through Instance() when the form is created.
		/// </summary>
		private RawPosition obj_Raw = RawPosition.Instance();

		private RawOrderList obj_RawOrderList = RawOrderList.Instance();

		private Color plusValueTextColor;

		private Color currencyPairsTextColor;

		private Color commonTextColor;

		/// <summary>
		/// Column names in display order, rewritten by DataGridview_AfterChangedColumnByDragDrop,
		/// where display index n maps to position n-1.
		/// </summary>
		private StringCollection strLst_collection;

		private StringCollection strLst_OrderListTableSetting;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem toolStrip_PrintScreen;

		private ToolTip HRSFX022000ToolTip;

		private ContextMenuStrip settingContextMenuStrip;

		/// <summary>
		/// Must match the Name given to the menu item in InitContextMenuOfDisplayStyleButton and
		/// the name checked in its ItemClicked handler; both use the literal.
		/// </summary>
		private const string SETTING_DISPLAY_STYLE = "itemSettingDipslay";

		private Control ctrl_CurrentToolTipControl;

		/// <summary>
		/// Created with the form and filled once by InitContextMenuOfDisplayStyleButton.
		/// </summary>
		private ContextMenuStrip contextMenuStripDisplayStyleButton = new ContextMenuStrip();

		private IContainer components;

		private GridviewCustom gridviewCustom1;

		private MDIControlPanel mdiControlPanel1;

		private Panel panel1;

		private ComboBox cboExecutionCondition;

		private ComboBox cboSellType;

		private ComboBox cboOrderType;

		private MultipleColorTextCombobox cboCurrencyPair;

		private PCButton btnCancelOrder;

		private PCButton btnChangeOrder;

		private PCButton btnArrow;

		/// <summary>
		/// Plain read/write access to bCheckBoxClickComment with no side effects.
		/// </summary>
		public bool CheckBoxClickComment
		{
			get
			{
				return bCheckBoxClickComment;
			}
			set
			{
				bCheckBoxClickComment = value;
			}
		}

		/// <summary>
		/// Plain access to iLoadTimeAlert; the constructor sets it to 1 just before calling
		/// Screen22_Load.
		/// </summary>
		public int LoadTimeAlert
		{
			get
			{
				return iLoadTimeAlert;
			}
			set
			{
				iLoadTimeAlert = value;
			}
		}

		/// <summary>
		/// Builds the form in a fixed order: controls are created before gridviewCustom1 or
		/// mdiControlPanel1 are touched, rm exists before captions are read, and the tables are
		/// built and bound before the combo boxes and the load step run.
		/// </summary>
		public HRSFX022000()
		{
			// Reads the theme colors first, so the three color fields already hold current values
			// when the later setup steps run.
			InitColorSetting();
			InitializeComponent();
			// Possible only after InitializeComponent, which creates gridviewCustom1; it gives the
			// grid a reference back to this form.
			gridviewCustom1.dataGridview.ParentForm = this;
			rm = new ResourceManager(typeof(Penguin.Languages.HRSFX022000));
			setupControlsEN();
			mdiControlPanel1.ApplyLanguage(_culInfo);
			mdiControlPanel1.ApplyTheme(_theme);
			mdiControlPanel1.MenuButtonVisibile = true;
			mdiControlPanel1.Attached = true;
			mdiControlPanel1.Refresh();
			toolStrip_PrintScreen.Text = rm.GetString("ContextMenu_PrintScreen", _culInfo);
			mdiControlPanel1.MenuStrip = settingContextMenuStrip;
			dtData = new DataTable();
			dtData = GetTable();
			// The grid is bound to this copy, not to dtData. DataTable.Copy duplicates structure
			// and rows, so a change to one table does not appear in the other, and ApplySetting
			// therefore updates both.
			dtTemp = dtData.Copy();
			// Right-clicking the arrow button opens contextMenuStrip1.
			btnArrow.ContextMenuStrip = contextMenuStrip1;
			InitButton();
			InitMenuStrip();
			InitGridviewComponent();
			InitContextMenuOfDataGrid();
			gridviewCustom1.dataGridview.DataSource = dtTemp;
			InitExecutionConditionComboBox();
			InitSellBuyTypeComboBox();
			InitOrderTypeComboBox();
			// Both order-ID lists start empty for each new form.
			aLst_OrderIDList = new ArrayList();
			aLst_OrderIDList_Backup = new ArrayList();
			defaultColTbSetting();
			setupControlsEN();
			iTabZero = 0;
			LoadTimeAlert = 1;
			// Runs the load handler directly with empty arguments instead of waiting for a Load
			// event.
			Screen22_Load(this, new EventArgs());
			// Called as a method, so this is an extension helper; it turns on double buffering for
			// panel1 to reduce flicker when it redraws.
			panel1.DoubleBuffered(true);
			// Each later theme save calls SettingsSavingEventHandler, which re-reads the colors
			// and repaints.
			ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
			// Subscribed only after the tables and grid are built, so a pushed change cannot reach
			// LoadData before dtData and dtTemp exist.
			OrderUpdateProcessor.OrderListChanged += PushOrderThread_UpdateOrder;
			InitContextMenuOfDisplayStyleButton();
		}

		/// <summary>
		/// Shows the display-style button on the panel and gives it a one-item menu. The item's
		/// text comes from the HRSFX070000 resource set, not from rm.
		/// </summary>
		private void InitContextMenuOfDisplayStyleButton()
		{
			mdiControlPanel1.IsMenuDisplayStyleButtonVisibile = true;
			mdiControlPanel1.MenuDisplayStyleButton.Click += pictureBoxDisplayStyle_Click;
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(new ResourceManager(typeof(Penguin.Languages.HRSFX070000)).GetString("ToolStrip_ItemDisplaySetting", _culInfo));
			toolStripMenuItem.Name = "itemSettingDipslay";
			contextMenuStripDisplayStyleButton.Items.Add(toolStripMenuItem);
			contextMenuStripDisplayStyleButton.ItemClicked += contextMenuStripDisplayStyleButton_ItemClicked;
		}

		/// <summary>
		/// Opens the menu just below the button: the button's Location is converted with
		/// PointToScreen and its Height is added to Y. If the converted Y is 300 and the button is
		/// 24 high, the menu opens at Y 324.
		/// </summary>
		private void pictureBoxDisplayStyle_Click(object sender, EventArgs e)
		{
			Point location = PointToScreen(mdiControlPanel1.MenuDisplayStyleButton.Location);
			location.Y += mdiControlPanel1.MenuDisplayStyleButton.Height;
			contextMenuStripDisplayStyleButton.Show(location);
		}

		/// <summary>
		/// Reacts only to the item named "itemSettingDipslay". The cast throws InvalidCastException
		/// if Workspace.Parent is not an HRSFX002000.
		/// </summary>
		private void contextMenuStripDisplayStyleButton_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem.Name == "itemSettingDipslay")
			{
				((HRSFX002000)Workspace.Parent).DesignSetting(3);
			}
		}

		/// <summary>
		/// Re-sorts and rebinds the data before raising the Shown event, then moves the current
		/// cell off column 0 and restores the user's saved sort on top of the default order.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			// The default order is symbol text descending, then order number ascending. For
			// example, rows (B,2), (A,1), (B,1) become (B,1), (B,2), (A,1).
			dtTemp.DefaultView.Sort = OrderList_DataGridView_Meta.TR_SYMBOL_TEXT + " DESC," + OrderList_DataGridView_Meta.ORDER_NO + " ASC";
			// ToTable turns the sorted view into a new table in that row order, and the grid is
			// rebound to it on the next line.
			dtTemp = dtTemp.DefaultView.ToTable();
			gridviewCustom1.dataGridview.DataSource = dtTemp;
			base.OnShown(e);
			// If the current cell sits in column 0, it moves to the order-number cell of row 0, or
			// to the symbol cell when the order-number column is hidden, so focus starts on a
			// visible data column.
			if (gridviewCustom1.dataGridview.CurrentCell != null && gridviewCustom1.dataGridview.CurrentCell.ColumnIndex == 0)
			{
				if (gridviewCustom1.dataGridview.Columns[OrderList_DataGridView_Meta.ORDER_NO].Visible)
				{
					gridviewCustom1.dataGridview.CurrentCell = gridviewCustom1.dataGridview.Rows[0].Cells[OrderList_DataGridView_Meta.ORDER_NO];
				}
				else
				{
					gridviewCustom1.dataGridview.CurrentCell = gridviewCustom1.dataGridview.Rows[0].Cells[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT];
				}
			}
			// A saved sort is applied only when the template reports a positive DisplayColumn and
			// a non-negative sorted-column index; a negative index skips the restore.
			if (OrderListUSerTemplateSetting.Instance().DisplayColumn > 0 && OrderListUSerTemplateSetting.Instance().IndexSortedColumn >= 0)
			{
				gridviewCustom1.dataGridview.SortOrderColumn = OrderListUSerTemplateSetting.Instance().SortOrder;
				gridviewCustom1.dataGridview.IndexColumnSort = OrderListUSerTemplateSetting.Instance().IndexSortedColumn;
				// Set before RestoreSort, which picks the data column to sort by from this name.
				strSortColumnName = gridviewCustom1.dataGridview.Columns[OrderListUSerTemplateSetting.Instance().IndexSortedColumn].Name;
				RestoreSort();
			}
			gridviewCustom1.dataGridview.ClearSelection();
			// Lets users move columns by dragging; the handler added on the next line records each
			// move in strLst_collection.
			gridviewCustom1.dataGridview.EnableDragDrop();
			gridviewCustom1.dataGridview.AfterChangedColumnByDragDrop += DataGridview_AfterChangedColumnByDragDrop;
		}

		/// <summary>
		/// Keeps strLst_collection in step with a column move, storing the image column under its
		/// text name "Orderlist_4". The name is removed and reinserted at toDisplayIndex - 1,
		/// capped at the list size. With 10 names, removal leaves 9; a drop at display index 15
		/// gives 14, which is over 9, so the index becomes 10 and the name is inserted at position
		/// 9, the end.
		/// </summary>
		private void DataGridview_AfterChangedColumnByDragDrop(int srcIndex, int srcDisplayIndex, int toIndex, int toDisplayIndex)
		{
			string text = gridviewCustom1.dataGridview.Columns[srcIndex].Name;
			string name = gridviewCustom1.dataGridview.Columns[toIndex].Name;
			if (text.Equals("SellBuyImage"))
			{
				text = "Orderlist_4";
			}
			name.Equals("SellBuyImage");
			strLst_collection.Remove(text);
			// StringCollection.Insert throws ArgumentOutOfRangeException for an index past Count,
			// so the target is capped at Count, which appends.
			if (toDisplayIndex - 1 > strLst_collection.Count)
			{
				toDisplayIndex = strLst_collection.Count + 1;
			}
			strLst_collection.Insert(toDisplayIndex - 1, text);
		}

		/// <summary>
		/// Sorts by the data column that holds each display column's sortable value. Names with no
		/// mapping fall to the last branch and are sorted by their own column, for example
		/// "Orderlist_12".
		/// </summary>
		private void RestoreSort()
		{
			// The order-number column sorts by the ID column.
			if (strSortColumnName == "Orderlist_0")
			{
				if (gridviewCustom1.dataGridview.Rows.Count >= 0)
				{
					SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "ID_Column");
				}
			}
			else if (strSortColumnName == "Orderlist_1")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Orderlist_1_value");
			}
			else if (strSortColumnName == "Orderlist_2")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Orderlist_2Temp");
			}
			else if (strSortColumnName == "Orderlist_3")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Orderlist_3");
			}
			else if (strSortColumnName == "SellBuyImage")
			{
				// The image column cannot be sorted by its picture, so it sorts by the sell/buy
				// text column.
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Orderlist_4");
			}
			else if (strSortColumnName == "Orderlist_5")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Orderlist_5_value");
			}
			else if (strSortColumnName == "Orderlist_6")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Orderlist_6_value");
			}
			else if (strSortColumnName == "Orderlist_7")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Orderlist_7_value");
			}
			else if (strSortColumnName == "Orderlist_8")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Orderlist_8_Value");
			}
			else if (strSortColumnName == "Orderlist_9")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Orderlist_9_Value");
			}
			else if (strSortColumnName == "Orderlist_10")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "LotNumberValue");
			}
			else if (strSortColumnName == "Orderlist_11")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "MarginAmountValue");
			}
			else if (strSortColumnName == "col_FIFO")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "col_FIFO_value");
			}
			else if (strSortColumnName == "Orderlist_13")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Orderlist_13_value");
			}
			else if (strSortColumnName == "col_activatePrice")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "col_activatePrice_value");
			}
			else if (strSortColumnName == "Trigger_TargetRate")
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, "Trigger_TargetRate_value");
			}
			else
			{
				SortDatagrid(gridviewCustom1.dataGridview.IndexColumnSort, strSortColumnName);
			}
		}

		/// <summary>
		/// Colors are re-read before ApplySetting because ApplySetting paints with the color
		/// fields.
		/// </summary>
		private void SettingsSavingEventHandler(object _sender, EventArgs _event)
		{
			InitColorSetting();
			ApplySetting();
		}

		private void InitColorSetting()
		{
			commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
			currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
			plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
		}

		/// <summary>
		/// Repaints after a theme change. Cells 0 to 25 of every row are visited by index, so the
		/// grid needs at least 26 columns. Indexes 3 and 22 are left alone; at index 5 the row's
		/// image cell, found by name, gets a fresh image; index 12 gets the plus-value color; all
		/// others get the common color.
		/// </summary>
		private void ApplySetting()
		{
			gridviewCustom1.dataGridview.RowsDefaultCellStyle.ForeColor = commonTextColor;
			for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
			{
				for (int j = 0; j <= 25; j++)
				{
					switch (j)
					{
					case 3:
						continue;
					case 22:
						continue;
					case 5:
						gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.BUY_SELL_IMG].Value = ((!gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.SELLBUY_TYPE].Value.ToString().Equals(SELLBUY_TYPE_1_VALUE)) ? ColorSetting.getSellImage() : ColorSetting.getBuyImage());
						continue;
					case 12:
						gridviewCustom1.dataGridview.Rows[i].Cells[j].Style.ForeColor = plusValueTextColor;
						// In ProgramVariant.Numbers.Second, selection colors are not touched, so
						// selected cells keep whatever selection color they already had.
						if (AppCode.ProgramVariant.Current != ProgramVariant.Numbers.Second)
						{
							gridviewCustom1.dataGridview.Rows[i].Cells[j].Style.SelectionForeColor = plusValueTextColor;
						}
						continue;
					}
					gridviewCustom1.dataGridview.Rows[i].Cells[j].Style.ForeColor = commonTextColor;
					if (AppCode.ProgramVariant.Current != ProgramVariant.Numbers.Second)
					{
						gridviewCustom1.dataGridview.Rows[i].Cells[j].Style.SelectionForeColor = commonTextColor;
					}
				}
			}
			// Images are also written into dtTemp and dtData, so the stored image values match the
			// new theme, not only the painted cells.
			if (dtTemp != null)
			{
				for (int k = 0; k < dtTemp.Rows.Count; k++)
				{
					if (dtTemp.Rows[k][OrderList_DataGridView_Meta.SELLBUY_TYPE].ToString().Equals(SELLBUY_TYPE_1_VALUE))
					{
						dtTemp.Rows[k][OrderList_DataGridView_Meta.BUY_SELL_IMG] = ColorSetting.getBuyImage();
					}
					else
					{
						dtTemp.Rows[k][OrderList_DataGridView_Meta.BUY_SELL_IMG] = ColorSetting.getSellImage();
					}
				}
			}
			if (dtData != null)
			{
				for (int l = 0; l < dtData.Rows.Count; l++)
				{
					if (dtData.Rows[l][OrderList_DataGridView_Meta.SELLBUY_TYPE].ToString().Equals(SELLBUY_TYPE_1_VALUE))
					{
						dtData.Rows[l][OrderList_DataGridView_Meta.BUY_SELL_IMG] = ColorSetting.getBuyImage();
					}
					else
					{
						dtData.Rows[l][OrderList_DataGridView_Meta.BUY_SELL_IMG] = ColorSetting.getSellImage();
					}
				}
			}
			// Column colors are applied last, and Invalidate forces a repaint with the new styles.
			setColumnColor();
			gridviewCustom1.dataGridview.Invalidate();
		}

		/// <summary>
		/// Handler for pushed order changes (OrderUpdateProcessor, the ORD push): a push with no
		/// removed, added or updated order is ignored, so LoadData only runs when something
		/// changed. LoadData takes them as (delete, update, insert).
		/// </summary>
		private void PushOrderThread_UpdateOrder(object sender, OrderUpdateProcessor.OrderListChangedEventArgs e)
		{
			// A null array from the event becomes an empty one, so the length check and LoadData
			// never receive null.
			Penguin.Data.OrderSearch[] removed = e.Removed ?? new Penguin.Data.OrderSearch[0];
			Penguin.Data.OrderSearch[] added = e.Added ?? new Penguin.Data.OrderSearch[0];
			Penguin.Data.OrderSearch[] updated = e.Updated ?? new Penguin.Data.OrderSearch[0];
			if (added.Length != 0 || updated.Length != 0 || removed.Length != 0)
			{
				LoadData(removed, updated, added);
			}
		}
	}
}
