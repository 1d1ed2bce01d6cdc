/*
 * Declares the constants, fields and constructor of an MDI child form that holds two custom grids
 * in a split container: an upper grid whose column keys start with "Positionlist_upper" and a
 * lower grid whose keys start with "Orderlist". The constructor sets up colour fields and the
 * designer controls, hides the swap-transfer button and shifts its neighbours left, forces custom
 * painting on both split panels, runs the form's setup routines, binds the currency-pair combo
 * box, attaches panel mouse and visibility handlers, and records the starting column widths of
 * both grids. Several steps read state that an earlier step fills, so the order of calls in the
 * constructor matters.
 */
#region using declarations
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using Penguin.AppCode;
using Penguin.Data;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using PCButton = Penguin.Controls.Components.PCButton;
#endregion // using

namespace Penguin.Forms {
    public partial class HRSFX023000 : MDIForm {
        #region constants
        /// <summary>
        /// Every string here is a key, not text shown to the user. Renaming a constant is harmless,
        /// but editing its value changes which entry is looked up.
        /// </summary>
        private const string FORM_TITLE = "Form_Title";
        private const string CLOSEORDER = "CloseOrder";
        private const string PKCLOSEORDER = "PkCloseOrder";
        private const string BTNCSVOUTPUT = "BtnCSVOutput";
        private const string BTNALLCLOSEORDER = "BtnAllCloseOrder";
        private const string BTNCHANGEORDER = "BtnChangeOrder";
        private const string BTNCHANGEORDER1 = "BtnChangeOrder1";

        /// <summary>
        /// The tooltip keys do not all mirror their button keys letter for letter: TT_BTNCSVOUTPUT
        /// is "TT_BtnCSVOutPut" while BTNCSVOUTPUT is "BtnCSVOutput". Any lookup by these strings
        /// must match the exact casing stored here.
        /// </summary>
        private const string TT_CLOSEORDER = "TT_CloseOrder";
        private const string TT_PKCLOSEORDER = "TT_PkCloseOrder";
        private const string TT_BTNCSVOUTPUT = "TT_BtnCSVOutPut";
        private const string TT_BTNALLCLOSEORDER = "TT_BtnAllCloseOrder";
        private const string TT_BTNCHANGEORDER = "TT_BtnChangeOrder";
        private const string TT_BTNCHANGEORDER1 = "TT_BtnChangeOrder1";
        private const string TT_BTNPOSITIONLOCK = "TT_BtnPositionLock";
        private const string TT_LOCKMENUSTRIP = "TT_LockMenuStrip";
        private const string TT_UNLOCKMENUSTRIP = "TT_UnLockMenuStrip";

        private const string ITEMNAME = "itemCloseOrder";
        private const string COMBOBOX_SELLBUYTYPE_TITLE = "SellBuyType_Title";
        private const string COMBOBOX_SELLBUYTYPE_1 = "SellBuyType_1";
        private const string COMBOBOX_SELLBUYTYPE_2 = "SellBuyType_2";

        private const string ORDERLIST = "OrderList";
        private const string CLOSEORDER_ITEM = "CloseOrder_item";
        private const string TT_CLOSEORDER_ITEM = "TT_itemCloseOrder";
        private const string CLOSE_CANCELOTHERORDER = "0";
        private const string TT_BTNDGV1 = "tooltipCbHeader";
        private const string CHANGEORDER_ITEM1 = "ChangeOrder_item1"; //会話仕様時：CR_MK010_020030_注文変更.doc
        private const string CHANGEORDER_ITEM2 = "ChangeOrder_item2";
        private const string TT_CHANGEORDER_ITEM1 = "TT_ChangeOrder_item1";
        private const string TT_CHANGEORDER_ITEM2 = "TT_ChangeOrder_item2";

        private const string CBCURRENTPAIR_ITEM1 = "CbCurrentPair_item1";

        private const string CLOSEORDER_ITEM10 = "Ctmnstrip_btn5_1";
        private const string CLOSEORDER_ITEM11 = "Ctmnstrip_btn5_2";


        //ポジション一覧
        private const string COLUMN_TABLE_CHECKBOX = "Positionlist_upper__";
        /// <summary>
        /// The upper-grid keys run from "Positionlist_upper_0" to "Positionlist_upper_14". The
        /// checkbox key breaks the numbering and ends in a double underscore, so it cannot be built
        /// from the numeric pattern.
        /// </summary>
        private const string COLUMN_TABLE_POSITIONID = "Positionlist_upper_0";


        private const string COLUMN_TABLE_CURRENCYPAIR = "Positionlist_upper_1";
        private const string COLUMN_TABLE_CURRENCYPAIR_VALUE = "Positionlist_upper_1_value";
        private const string COLUMN_TABLE_SELLBUYVALUE = "Positionlist_upper_2";
        /// <summary>
        /// Unlike its neighbours, this key is the literal "Sell Buy" with a space, and no numbered
        /// key is paired with it.
        /// </summary>
        private const string COLUMN_TABLE_SELLBUY = "Sell Buy";
        private const string COLUMN_TABLE_DEALOTNUM = "Positionlist_upper_3";
        private const string COLUMN_TABLE_REMAINLOTNUM = "Positionlist_upper_4";
        private const string COLUMN_TABLE_DEALPRICE = "Positionlist_upper_5";
        private const string COLUMN_TABLE_APPRAISERATE = "Positionlist_upper_6";
        private const string COLUMN_TABLE_PIPPROFITLOASS = "Positionlist_upper_7";
        private const string COLUMN_TABLE_POSITIONPROFITLOSS = "Positionlist_upper_8";
        private const string COLUMN_TABLE_UNREALIZEDSWAP = "Positionlist_upper_9";
        private const string COLUMN_TABLE_APPPROFITLOT = "Positionlist_upper_10";
        private const string COLUMN_TABLE_DEALDATETIME = "Positionlist_upper_11";
        private const string COLUMN_TABLE_CLOSELIMIT = "Positionlist_upper_12";
        private const string COLUMN_TABLE_CLOSESTOPLOSS = "Positionlist_upper_13";
        private const string COLUMN_TABLE_CLOSETRAIL = "Positionlist_upper_14";

        // field for cache DecimalDigitFormat
        private const string COLUMN_TABLE_DECIMALDIGITFORMAT = "DecimalDigitFormat";
        /// <summary>
        /// These three keys are plain names with no "Positionlist_upper" prefix, so they stand
        /// outside the numbered position sequence.
        /// </summary>
        private const string COLUMN_TABLE_LOSS_CUT = "LossCut";
        private const string COLUMN_TABLE_POSITION_LOCK_STATUS = "Position_Lock_Status";
        private const string COLUMN_TABLE_POSITION_LOCK_STATUS_VALUE = "Position_Lock_Status_Value";

        //注文
        private const string COLUMN_TABLE_ORDERID = "Orderlist_0";


        private const string COLUMN_TABLE_ORDERSTATUS = "Orderlist_1";
        private const string COLUMN_TABLE_ORDERSTATUS_VALUE = "Orderlist_1_value";
        /// <summary>
        /// C# identifiers are case-sensitive, so COLUMN_TABLE_CURRENCYpAIR ("Orderlist_2") and
        /// COLUMN_TABLE_CURRENCYPAIR ("Positionlist_upper_1") are different constants. Picking the
        /// wrong one by casing silently targets the other grid's key.
        /// </summary>
        private const string COLUMN_TABLE_CURRENCYpAIR = "Orderlist_2";
        private const string COLUMN_TABLE_CURRENCYpAIR_VALUE = "Orderlist_2_value";
        private const string COLUMN_TABLE_ORDERMETHOD = "Orderlist_3";
        private const string COLUMN_TABLE_ORDERMETHOD_VALUE = "Orderlist_3_value";
        /// <summary>
        /// columimage2 fills the "Orderlist_4" slot between "Orderlist_3" and "Orderlist_5", even
        /// though its name does not follow the COLUMN_TABLE_ pattern.
        /// </summary>
        private const string columimage2 = "Orderlist_4";
        /// <summary>
        /// COLUMN_TABLE_SELLbUY ("SellBuyImage") differs only in the casing of one letter from
        /// COLUMN_TABLE_SELLBUY ("Sell Buy"), yet holds a different key.
        /// </summary>
        private const string COLUMN_TABLE_SELLbUY = "SellBuyImage";
        private const string COLUMN_TABLE_ORDERTYPE = "Orderlist_5";
        private const string COLUMN_TABLE_ORDERTYPE_VALUE = "Orderlist_5_Value";
        private const string COLUMN_TABLE_CROSSORDER = "Orderlist_6";
        private const string COLUMN_TABLE_CROSSORDER_VALUE = "Orderlist_6_value";
        private const string COLUMN_TABLE_EXECONDITION = "Orderlist_7";
        private const string COLUMN_TABLE_EXECUTIONCONDITION_VALUE = "Orderlist_7_value";
        private const string COLUMN_TABLE_SPERATE = "Orderlist_8";
        private const string COLUMN_TABLE_SPERATE_VALUE = "Orderlist_8_value";
        private const string COLUMN_TABLE_TRAIL = "Orderlist_9";
        private const string COLUMN_TABLE_TRAIL_VALUE = "Orderlist_9_value";
        private const string COLUMN_TABLE_LOTNUMBER = "Orderlist_10";
        private const string COLUMN_TABLE_LOTNUMBER_VALUE = "Orderlist_10_value";
        private const string COLUMN_TABLE_ORDERMARGINAMOUT = "Orderlist_11";
        private const string COLUMN_TABLE_ORDERMARGINAMOUT_VALUE = "Orderlist_11_value";
        private const string COLUMN_TABLE_OADATETIME = "Orderlist_12";
        private const string COLUMN_TABLE_EXPIRATION = "Orderlist_13"; //（有効期限）
        private const string COLUMN_TABLE_EXPIRATION_VALUE = "Orderlist_13_value"; //（有効期限）
        private const string COLUMN_TABLE_TIMESPE = "Orderlist_14";
        private const string COLUMN_TABLE_ALLSLIP = "Orderlist_15";
        /// <summary>
        /// These two flag keys and the "_value" variants around them use no "Orderlist_N" number of
        /// their own, so they do not count toward the numbered order columns.
        /// </summary>
        private const string COLUMN_TABLE_CORRECTABLEFLAG = "CorrectableFlag";
        private const string COLUMN_TABLE_CANCELABLEFLAG = "CancelableFlag";
        private const string COLUMN_TABLE_PIPSPREAD = "Orderlist_16"; //Added on 2008/02/21
        private const string COLUMN_TABLE_PIPSPREAD_VALUE = "Orderlist_16_value"; //Added on 2008/02/21
        private const string COLUMN_ACTIVATE_PRICE = "col_activatePrice";
        private const string COLUMN_ACTIVATE_PRICE_VALUE = "col_activatePrice_value";
        private const string COLUMN_ACTIVATE_DATETIME = "col_activateDateTime";
        /// <summary>
        /// This key extends "Orderlist_2" with a suffix, so any prefix match on "Orderlist_2" also
        /// matches it and "Orderlist_2_value".
        /// </summary>
        private const string COLUMN_TABLE_SYMBOLSEQUENCE = "Orderlist_2_symbolSequence";
        private const string COLUMN_TABLE_ACCEPT_SPREAD = "Accept_Spread";
        private const string COLUMN_TABLE_ACCEPT_SPREAD_VALUE = "Accept_Spread_value";

        private const string COLUMN_TABLE_YENCONVERTRATE = "YenConvertRate";

        private const string COMBOBOX_CURRENCY_PAIR = "CurrencyPair_Title";
        private const string DATAGRID_CONTEXT_MENU1 = "DataGridContextMenu1";
        private const string DATAGRID_CONTEXT_MENU2 = "DataGridContextMenu2";




        //for ORDER_METHOD
        private const string ORDER_METHOD_1 = "Order_Method_1";
        private const string ORDER_METHOD_2 = "Order_Method_2";
        private const string ORDER_METHOD_3 = "Order_Method_3";
        private const string ORDER_METHOD_4 = "Order_Method_4";
        private const string ORDER_METHOD_5 = "Order_Method_5";
        private const string ORDER_METHOD_6 = "Order_Method_6";
        private const string ORDER_METHOD_7 = "Order_Method_7";
        private const string ORDER_METHOD_8 = "Order_Method_8";
        private const string ORDER_METHOD_9 = "Order_Method_9";

        /// <summary>
        /// These are instance fields, not const, because int.ToString() is not a constant
        /// expression. Each form therefore holds its own copies, built at construction. Names and
        /// codes pair by suffix, but the codes skip: ORDER_METHOD_3 maps to "4", and ORDER_METHOD_4
        /// jumps to "10". Map a name to its code by matching suffixes, never by list position.
        /// </summary>
        private string ORDER_METHOD_1_VALUE = (1).ToString();
        private string ORDER_METHOD_2_VALUE = (2).ToString();
        private string ORDER_METHOD_3_VALUE = (4).ToString();
        private string ORDER_METHOD_4_VALUE = (10).ToString();
        private string ORDER_METHOD_5_VALUE = (11).ToString();
        private string ORDER_METHOD_6_VALUE = (12).ToString();
        private string ORDER_METHOD_7_VALUE = (13).ToString();
        private string ORDER_METHOD_8_VALUE = (14).ToString();
        private string ORDER_METHOD_9_VALUE = (15).ToString();

        //for ORDER_STATUS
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

        /// <summary>
        /// The status codes are not in ascending order. ORDER_STATUS_7 is "10" while ORDER_STATUS_8
        /// is "9", so sorting the names does not sort the codes. ORDER_STATUS_9 is written as the
        /// literal "21", but it produces the same kind of string as the ToString() calls around it.
        /// </summary>
        private string ORDER_STATUS_1_VALUE = (1).ToString();
        private string ORDER_STATUS_2_VALUE = (3).ToString();
        private string ORDER_STATUS_3_VALUE = (17).ToString();
        private string ORDER_STATUS_4_VALUE = (18).ToString();
        private string ORDER_STATUS_5_VALUE = (19).ToString();
        private string ORDER_STATUS_6_VALUE = (20).ToString();
        private string ORDER_STATUS_7_VALUE = (10).ToString();
        private string ORDER_STATUS_8_VALUE = (9).ToString();
        private string ORDER_STATUS_9_VALUE = "21";
        private string ORDER_STATUS_10_VALUE = (23).ToString();
        private string ORDER_STATUS_11_VALUE = (24).ToString();
        private string ORDER_STATUS_12_VALUE = (25).ToString();
        private string ORDER_STATUS_13_VALUE = (26).ToString();

        //for ORDER_TYPE
        private const string ORDER_TYPE_1 = "OrderType_1";
        private const string ORDER_TYPE_2 = "OrderType_2";
        private const string ORDER_TYPE_3 = "OrderType_3";
        private const string ORDER_TYPE_4 = "OrderType_4";

        /// <summary>
        /// Here the codes are contiguous: the Nth type maps to N as a string. For example,
        /// ORDER_TYPE_3 gives "3".
        /// </summary>
        private string ORDER_TYPE_1_VALUE = (1).ToString();
        private string ORDER_TYPE_2_VALUE = (2).ToString();
        private string ORDER_TYPE_3_VALUE = (3).ToString();
        private string ORDER_TYPE_4_VALUE = (4).ToString();

        //for CROSS_ORDER
        private const string CROSS_ORDER_1 = "CrossOrder_1";
        private const string CROSS_ORDER_2 = "CrossOrder_2";

        /// <summary>
        /// These two codes are also contiguous, so CROSS_ORDER_2 gives "2".
        /// </summary>
        private string CROSS_ORDER_1_VALUE = (1).ToString();
        private string CROSS_ORDER_2_VALUE = (2).ToString();

        //for EXPIRATION
        private const string EXPIRATION_1 = "Expiration_1";
        private const string EXPIRATION_2 = "Expiration_2";
        private const string EXPIRATION_3 = "Expiration_3";
        private const string EXPIRATION_4 = "Expiration_4";

        /// <summary>
        /// The expiration codes are sparse (1, 3, 6, 8), so a code such as "2" or "7" matches none
        /// of these names.
        /// </summary>
        private string EXPIRATION_1_VALUE = (1).ToString();
        private string EXPIRATION_2_VALUE = (3).ToString();
        private string EXPIRATION_3_VALUE = (6).ToString();
        private string EXPIRATION_4_VALUE = (8).ToString();

        //for EXECUTION_CONDITION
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

        /// <summary>
        /// Codes 1 to 3 match their suffixes. After that the list jumps to 9, and from
        /// EXECUTION_CONDITION_4 on each code is the suffix plus 5. For example,
        /// EXECUTION_CONDITION_13 gives 13 + 5 = 18.
        /// </summary>
        private string EXECUTION_CONDITION_1_VALUE = (1).ToString();
        private string EXECUTION_CONDITION_2_VALUE = (2).ToString();
        private string EXECUTION_CONDITION_3_VALUE = (3).ToString();
        private string EXECUTION_CONDITION_4_VALUE = (9).ToString();
        private string EXECUTION_CONDITION_5_VALUE = (10).ToString();
        private string EXECUTION_CONDITION_6_VALUE = (11).ToString();
        private string EXECUTION_CONDITION_7_VALUE = (12).ToString();
        private string EXECUTION_CONDITION_8_VALUE = (13).ToString();
        private string EXECUTION_CONDITION_9_VALUE = (14).ToString();
        private string EXECUTION_CONDITION_10_VALUE = (15).ToString();
        private string EXECUTION_CONDITION_11_VALUE = (16).ToString();
        private string EXECUTION_CONDITION_12_VALUE = (17).ToString();
        private string EXECUTION_CONDITION_13_VALUE = (18).ToString();

        /// <summary>
        /// These ratios are only candidate values. fRatio below starts at 1.0, the same value as
        /// RATIO_FONT_SIZE2, until something assigns one of the others.
        /// </summary>
        private const float RATIO_FONT_SIZE1 = 0.86f; // Normal font resol,small setting
        private const float RATIO_FONT_SIZE2 = 1.0f;    // High or Middle font resolution, large setting
        private const float RATIO_FONT_SIZE3 = 1.2f;  // 120% font size
        private const float RATIO_FONT_SIZE4 = 1.45f;  // 135% font size
        private const float RATIO_FONT_SIZE5 = 1.84f;  // 150% font size

        /// <summary>
        /// The constructor loops from 1 to these counts inclusive, so column 0 is skipped. The
        /// position grid must have at least 18 columns and the order grid at least 20, or
        /// Columns[i] throws ArgumentOutOfRangeException.
        /// </summary>
        private const int NUMBER_COLUMN_POSITION = 17;
        private const int NUMBER_COLUMN_ORDER = 19;
        #endregion

        #region private member
        /// <summary>
        /// m_rm starts as null. The constructor calls m_rm.GetString after setupControlsEN and
        /// init, so one of those calls must assign it, or that line throws NullReferenceException.
        /// </summary>
        private System.Resources.ResourceManager m_rm  = null;
        private System.Resources.ResourceManager m_rm22 = null;
        private System.Windows.Forms.Control m_currentToolTipControl = null;
        private System.Windows.Forms.Control m_currentToolTipControl1 = null;

        /// <summary>
        /// These table and view fields start as null or unassigned, so any method that reads them
        /// must run after they have been filled.
        /// </summary>
        private System.Data.DataTable m_tbData = null;
        private System.Data.DataView m_dtTemp = null;
        private DataTable m_tableDGV2;
        private DataTable m_dtTemp1;

        private DatagridViewCheckBoxHeaderCell m_cbHeader1 = null;
        private DatagridViewCheckBoxHeaderCell m_cbHeader2 = null;

        /// <summary>
        /// All of these collections start as null. Code that adds to or enumerates them before they
        /// are assigned throws NullReferenceException.
        /// </summary>
        private StringCollection m_PosListSettingDown = null;
        private StringCollection m_ColListFromTbSettingDown = null;
        private StringCollection m_PosListSettingUp = null;
        private StringCollection m_ColListFromTbSettingUp = null;
        private StringCollection m_displayColDGV1 = null;
        private StringCollection m_displayColDGV2 = null;
        private StringCollection m_colWithDGV1 = null;
        private StringCollection m_colWithDGV2 = null;

        private DataGridViewCellCustomHeaderLeft _cellCheckBoxHeader = null;

        #endregion

        #region private const

        #endregion
        #region private member UI
        private ContextMenuStrip mnDataGrid_ContextMenu,
            contextMenuStrip1,
            contextMenuStrip2;
        private ToolStripMenuItem
            itemCloseOrder1,
            itemCloseOrder2,
            itemCloseOrder3,
            itemCloseOrder4,
            itemCloseOrder5,
            itemCloseOrder6,
            itemCloseOrder7,
            itemCloseOrder8,
            itemCloseOrder9,
            item1ChangeOrder,
            item2ChangeOrder;

        private ToolStripMenuItem mnDataGrid2_ContextMenu1;
        private ToolStripMenuItem mnDataGrid2_ContextMenu2;

        /// <summary>
        /// Unlike most fields here, this Hashtable is created by a field initializer, so it exists
        /// before the constructor body runs.
        /// </summary>
        private Hashtable m_cbState1 = new Hashtable();

        /// <summary>
        /// Field initializers run before the constructor body, so Instance() is called and its list
        /// wrapped each time a form of this class is created. The constructor later relies on this
        /// object already existing when it sets the "all" item text and binds the combo box.
        /// </summary>
        ComboBoxDataList _CurrencyPairList4Position =
            new ComboBoxDataList(
                Penguin.AppCode.Data.Collection.CurencyPairs.Instance().CurrencyInPositionIndexSList,
                true);

        private bool m_CheckBoxClickComment = false;
        private bool m_CheckBoxClickComment1 = false;

        /// <summary>
        /// This public wrapper lets outside code set m_CheckBoxClickComment1 with no checks. The
        /// similarly named m_CheckBoxClickComment has no such accessor.
        /// </summary>
        public bool CheckBoxClickComment1
        {
            get
            {
                return this.m_CheckBoxClickComment1;
            }

            set
            {
                this.m_CheckBoxClickComment1 = value;
            }
        }
        private bool m_enableTooltip = true;
        #region CheckBox Equity
        private bool m_Check = true;
        private bool m_Check1 = true;
        #endregion

        #region private member
        private bool m_iMouseRight = false;
        private bool m_iRightClick = false;
        private bool m_iRightClick1 = false;
        private string m_strSortColumnName = String.Empty;
        private string m_strSortColumnName1 = String.Empty;
        private string m_strQueryFilter = String.Empty;
        private bool m_bShowToolTip = false;
        private bool m_bShowToolTip1 = false;
        //When set column width and VScroll 
        private bool m_flagShowCtxMnStrip4BtnGDVUp = false;


        private bool m_isBtnClOrderClick = false;

        #region load time alert and one click display
        private int m_LoadTimeAlert = 0;
        /// <summary>
        /// Because this field is public and static, it is one value shared by every instance of
        /// this form and by any other class. Changing it from one form changes what all of them
        /// read.
        /// </summary>
        public static bool m_btnOneClickDisplay = false;
        #endregion
        private int m_ColDisPlayCountUp = 0;
        private int m_splitDistance = -1;
        #endregion
        private int m_ColDisPlayCountDown = 0;

        private int m_iCurrencyPair;

        private int m_isOnClick = 0;
        private int m_iNotMove = 0;
        private int _isOneClickOpen = 0;
        private Penguin.Data.InputOrder _newInputOrder;
        private DataGridViewButtonColumn _dotenColumnButton;
        private DataGridViewButtonColumn _oneClickColumnButton;

        /// <summary>
        /// The ratio starts at 1.0, so layout code that scales by fRatio leaves sizes unchanged
        /// until a different ratio is assigned.
        /// </summary>
        private float fRatio = (float)1.0;

        #region private members reinstate size columns after HideShowButton
        private ButtonCellMousedownInfor _buttonCellMousedownInfor;
        /// <summary>
        /// The Origin lists hold column widths as strings, one per column starting at index 1, and
        /// are filled in the constructor. A reader must parse each entry back to int and map list
        /// entry k to grid column k + 1.
        /// </summary>
        private System.Collections.ArrayList aLst_ColumnWidthOrigin_Position = new System.Collections.ArrayList();
        private System.Collections.ArrayList aLst_ColumnWidthChange_Position = new System.Collections.ArrayList();
        private System.Collections.ArrayList aLst_ColumnWidthOrigin_Order = new System.Collections.ArrayList();
        private System.Collections.ArrayList aLst_ColumnWidthChange_Order = new System.Collections.ArrayList();
        #endregion

        // Color Setting
        private Color minusValueTextColor = Color.Empty;
        /// <summary>
        /// The colour fields start as Color.Empty, which is not a drawable colour. They rely on
        /// InitColorSetting, the constructor's first call, to give them real values before any
        /// painting.
        /// </summary>
        private Color zeroValueTextColor = Color.Empty;
        private Color plusValueTextColor = Color.Empty;
        private Color currencyPairsTextColor = Color.Empty;
        private Color commonTextColor = Color.Empty;

        private bool _isDotenClick = false;

        /// <summary>
        /// The dictionary is null until the constructor creates it. That happens before
        /// setupControlsEN and init, so both of those can use it.
        /// </summary>
        private Dictionary<string, int> lstIndexOriginal;
        private bool isShowDataError;

        private int splitter_distance;
        string _SortString = string.Empty;
        private bool isIgnoredStateChange = false;
        /// <summary>
        /// The counters here start at fixed values: swapPointTransferUsed at 2, iMouseDownIndex at
        /// -1, and positionAllCloseHeight at 23.
        /// </summary>
        private int swapPointTransferUsed = 2;
        #endregion
        private ToolStripMenuItem toolStrip_CloseButtonLocation;
        private int displayCloseButtonMode;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Each form gets its own OrderSafetyTimer from the field initializer, created before the
        /// constructor body runs.
        /// </summary>
        private Penguin.AppCode.OrderSafetyTimer _orderSafetyTimer = new Penguin.AppCode.OrderSafetyTimer();
        private int positionAllCloseHeight = 23;

        /// <summary>
        /// This strip is built in a field initializer, outside InitializeComponent, so it is not
        /// added to the designer's components container.
        /// </summary>
        private ContextMenuStrip contextMenuStripDisplayStyleButton = new ContextMenuStrip();
        private const string SETTING_DISPLAY_STYLE = "itemSettingDipslay";
        private int iMouseDownIndex = -1;
        //registration
        private string _dotenResult = String.Empty;
        private string _dotenMessage = String.Empty;
        private decimal _dotenDealRate = 0.0M;
        private string _dotenOrderID = string.Empty;

        private bool iRunningWS;
        private string m_strOneClickPosition = String.Empty;

        #region designer controls
        /// <summary>
        /// The designer's components container owns the components created with it in
        /// InitializeComponent. Controls built in field initializers, such as
        /// contextMenuStripDisplayStyleButton, are not among them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SaveFileDialog saveFileDialog1;
        private ComboBox cboSellBuy;
        private MultipleColorTextCombobox cbCurrencyPair;
        private ToolTip toolTip1;
        private GridviewCustom gridviewCustom2;
        private GridviewCustom gridviewCustom1;
        private MDIControlPanel mdiControlPanel1;
        private ContextMenuStrip settingContextMenuStrip;
        private ToolStripMenuItem toolStrip_PrintScreen;
        private PCButton btnclOrder;
        private PCButton btnCSVOutput;
        private PCButton pkCloseOrder;
        private PCButton btnAllCloseOrder;
        private PCButton btnChangeOrder1;
        private PCButton btnCancelOrder;
        private PCButton btnChangeOrder;
        private PCButton btnPkCloseOrder;
        private PCButton clOrder;
        private PCButton end_btn;
        private PCButton star_btn;
        private CustomSplitContainer splitContainer1;
        private ToolStripMenuItem itemCloseOrder10;
        private ToolStripMenuItem itemCloseOrder11;
        private ToolStripMenuItem itemCloseOrder12;
        private PCButton btnPositionLockDefault;
        private PCButton btnPositionLockDropDown;
        private ContextMenuStrip positionLockContextMenu;
        private ToolStripMenuItem lockToolStripMenuItem;
        private ToolStripMenuItem unlockToolStripMenuItem;
        private PCButton btnSwapPointTransfer;
        #endregion

        public HRSFX023000() {

            #region Setting color in End hour [2012/12/03]
            // InitColorSetting runs before InitializeComponent, so the colour fields are set
            // before any designer control is created.
            InitColorSetting();
            #endregion

            InitializeComponent();

            // This call must come after InitializeComponent, because it reads btnSwapPointTransfer
            // and the other buttons, which are null until the designer code creates them.
            HideSwapTransferPointControl();

            // Creating the dictionary here, ahead of setupControlsEN and init, means both of those
            // see a non-null, empty dictionary.
            lstIndexOriginal = new Dictionary<string, int>();

            // Control.SetStyle is protected, so it cannot be called from outside the panel.
            // Reflection looks it up as a non-public instance method and invokes it on each panel,
            // turning on user painting, painting only in WM_PAINT, transparent back colours and
            // optimized double buffering together. If the lookup returned null, Invoke would throw
            // NullReferenceException.
            typeof(System.Windows.Forms.Control).GetMethod("SetStyle",
               System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(
               this.splitContainer1.Panel1, new object[] { System.Windows.Forms.ControlStyles.UserPaint |
               System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.SupportsTransparentBackColor |
               System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true });

            typeof(System.Windows.Forms.Control).GetMethod("SetStyle",
               System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(
               this.splitContainer1.Panel2, new object[] { System.Windows.Forms.ControlStyles.UserPaint |
               System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.SupportsTransparentBackColor |
               System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true });


            // setupControlsEN runs before init, and both run before the currency-pair binding
            // below. That binding reads m_rm, so whichever of these two assigns m_rm must do so by
            // this point.
            setupControlsEN();
            init();
            #region parent form of the grids
            // Both grids get this form as their ParentForm only after init has run.
            this.gridviewCustom1.dataGridview.ParentForm = this;
            this.gridviewCustom2.dataGridview.ParentForm = this;
            #endregion


            #region currency pair combobox
            // The text for the combo box's "all" entry comes from m_rm using _culInfo, paired with
            // an empty value string.
            _CurrencyPairList4Position.SetTextForALLItem(String.Empty,
                this.m_rm.GetString(Names.BoxTest4HanVal, _culInfo));
            // ValueMember and DisplayMember are set before DataSource, so the bound list uses
            // these column names from the start.
            cbCurrencyPair.ValueMember = CurrencyPairs.CURRENCYPAIR;
            cbCurrencyPair.DisplayMember = CurrencyPairs.CURRENCYPAIRBYCOMBOBOX;
            cbCurrencyPair.DataSource = _CurrencyPairList4Position.Data;
            // If the bound list is empty, setting SelectedIndex to 0 throws
            // ArgumentOutOfRangeException.
            cbCurrencyPair.SelectedIndex = 0;
            #endregion

            // Each split panel gets its own MouseMove and MouseLeave handler, attached only after
            // the controls and setup routines exist.
            this.splitContainer1.Panel1.MouseMove += new MouseEventHandler(panel1_MouseMove);
            this.splitContainer1.Panel2.MouseMove += new MouseEventHandler(panel2_MouseMove);

            this.splitContainer1.Panel1.MouseLeave += Panel1_MouseLeave;
            this.splitContainer1.Panel2.MouseLeave += Panel2_MouseLeave;

            this.splitContainer1.Panel1.DoubleBuffered(true);
            this.splitContainer1.Panel2.DoubleBuffered(true);

            #region Save recorded data when change skin color
            // Clearing the list first means it holds exactly NUMBER_COLUMN_POSITION entries even
            // if this code runs again. With 17 columns, Columns[1] through Columns[17] are stored,
            // and column 0 is left out.
            aLst_ColumnWidthOrigin_Position.Clear();
            for (int i = 1; i <= NUMBER_COLUMN_POSITION; i++)
            {
                aLst_ColumnWidthOrigin_Position.Add(gridviewCustom1.dataGridview.Columns[i].Width.ToString());
            }
            aLst_ColumnWidthOrigin_Order.Clear();
            // The order grid works the same way: its 19 widths come from Columns[1] through
            // Columns[19], stored as strings in aLst_ColumnWidthOrigin_Order.
            for (int i = 1; i <= NUMBER_COLUMN_ORDER; i++)
            {
                aLst_ColumnWidthOrigin_Order.Add(gridviewCustom2.dataGridview.Columns[i].Width.ToString());
            }

            #endregion
            //current add for Color setting for the channging color of the design setting
            Penguin.AppCode.Data.Setting.ColorSetting.AddEventDesignSettingSaved(new AppCode.Data.Setting.ColorSettingChangedHandler(SettingsSavingEventHandler));

            #region add assigned "EnableFocus" for button controls
            // EnableFocus is set directly on each PCButton here, after InitializeComponent has
            // created them. The swap-transfer button and the other hidden buttons are not in this
            // list.
            clOrder.EnableFocus = true;
            pkCloseOrder.EnableFocus = true;
            btnAllCloseOrder.EnableFocus = true;
            btnChangeOrder.EnableFocus = true;
            btnChangeOrder1.EnableFocus = true;
            btnCSVOutput.EnableFocus = true;
            btnPositionLockDefault.EnableFocus = true;
            btnPositionLockDropDown.EnableFocus = true;
            #endregion

            // reload mark item button color setting when DataBind data on gridview
            gridviewCustom1.dataGridview.DataBindingComplete += dataGridviewPosition_DataBindingComplete;
            // VisibleChanged fires when the form is shown and when it is hidden, so limitSizeBtn
            // runs on both.
            VisibleChanged += HRSFX023000_VisibleChanged;
        }

        private void HRSFX023000_VisibleChanged(object sender, EventArgs e)
        {
            // Because VisibleChanged also fires on hiding, limitSizeBtn runs even when the form
            // becomes invisible.
            limitSizeBtn();
        }

        /// <summary>
        /// Hide SwapPointTransfer control
        /// </summary>
        private void HideSwapTransferPointControl()
        {
            // Hiding the button does not change its Width, so the shifts below still subtract its
            // full width.
            this.btnSwapPointTransfer.Visible = false;

            // Each listed control moves left by the button's width plus 6 pixels. For example,
            // with a width of 80 and btnCSVOutput at X = 500, the new X is 500 - 80 - 6 = 414.
            // Nothing stops a repeat call, and each call shifts the controls again.
            this.btnCSVOutput.Location = new Point(this.btnCSVOutput.Location.X - this.btnSwapPointTransfer.Width - 6,
                this.btnCSVOutput.Location.Y);
            this.cbCurrencyPair.Location =
                new Point(this.cbCurrencyPair.Location.X - this.btnSwapPointTransfer.Width - 6,
                    this.cbCurrencyPair.Location.Y);
            this.cboSellBuy.Location = new Point(this.cboSellBuy.Location.X - this.btnSwapPointTransfer.Width - 6,
                this.cboSellBuy.Location.Y);

            // The two position-lock buttons move by the same amount as the combo boxes, so their
            // spacing relative to each other stays the same.
            this.btnPositionLockDefault.Location =
                new Point(this.btnPositionLockDefault.Location.X - this.btnSwapPointTransfer.Width - 6,
                    this.btnPositionLockDefault.Location.Y);
            this.btnPositionLockDropDown.Location =
                new Point(this.btnPositionLockDropDown.Location.X - this.btnSwapPointTransfer.Width - 6,
                    this.btnPositionLockDropDown.Location.Y);
        }
    }
}
