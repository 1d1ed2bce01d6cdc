/*
 * Shows a confirmation dialog for cancelling orders. GetTable looks each order ID up in the cached
 * order search list and turns every matching record into a row of display text and raw values,
 * which is bound to the fixed grid columns of InitGridviewComponent. Delete hides the dialog and
 * passes the distinct IDs to a BackgroundWorker: RunLD sends one cancel request and CompletedLD
 * then closes the dialog or shows it again. ShowInstance keeps one shared instance, and an open
 * form recolours its grid when design settings are saved. Each constructor creates the
 * ResourceManager before setupControlsEN, which reads the title from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Data;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using System.Resources;
using Penguin.Languages;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Controls;
using Penguin.Dialogs;
using System.Globalization;
using SYLENEX002000 = Penguin.Forms.HRSFX002000;

namespace Penguin.Forms
{
    /// <summary>
    /// This form is for deleting Order.
    /// </summary>
    public class HRSFX062000 : OrderForm
    {
        #region constants declare
        /// <summary>
        /// Form title name.
        /// </summary>
        private const string FORM_TITLE = "FormTitle";

        /// <summary>
        /// Delete button tooltip.
        /// </summary>
        private const string DELETE_BUTTON_TOOLTIP = "DeleteButtonToolTip";

        /// <summary>
        /// Cancel button tooltip.
        /// </summary>
        private const string CANCEL_BUTTON_TOOLTIP = "CancelButtonToolTip";

        /// <summary>
        /// Delete button text.
        /// </summary>
        private const string DELETE_BUTTON_TEXT = "DeleteButtonText";

        /// <summary>
        /// Cancel button text.
        /// </summary>
        private const string CANCEL_BUTTON_TEXT = "CancelButtonText";
        
        /// <summary>
        /// Label message confirm.
        /// </summary>
        private const string LABEL_MESSAGE_CONFIRM = "LabelMessageConfirm";

        /// <summary>
        /// Dialog text.
        /// </summary>
        private const string DIALOG_TEXT = "Dialog_Text";

        /// <summary>
        /// Dialog title.
        /// </summary>
        private const string DIALOG_TITLE = "Dialog_Title";

        //******************************************************
        // Orderlist const
        //******************************************************

        /// <summary>
        /// Column Table Order ID.
        /// </summary>
        private const string COLUMN_TABLE_ORDERID = "Orderlist_0";

        /// <summary>
        /// Column Table Order Status.
        /// </summary>
        private const string COLUMN_TABLE_ORDERSTATUS = "Orderlist_1";

        /// <summary>
        /// Column Table Currency Pair.
        /// </summary>
        private const string COLUMN_TABLE_CURRENCYPAIR = "Orderlist_2";

        /// <summary>
        /// Column Table Currency Pair Value.
        /// </summary>
        private const string COLUMN_TABLE_CURRENCYPAIR_VALUE = "Orderlist_2Temp";

        /// <summary>
        /// Column Table Order Method.
        /// </summary>
        private const string COLUMN_TABLE_ORDERMETHOD = "Orderlist_3";

        /// <summary>
        /// Column Table Order Method Value.
        /// </summary>
        private const string COLUMN_TABLE_ORDERMETHOD_VALUE = "Orderlist_3_value";

        /// <summary>
        /// Column Table Sell/Buy.
        /// </summary>
        private const string COLUMN_TABLE_SELLBUY = "Orderlist_4";

        /// <summary>
        /// Column SellBuy Image.
        /// </summary>
        private const string COLUMN_TABLE_SELLBUYIMAGE = "SellBuyImage";

        /// <summary>
        /// Column Table Order Type.
        /// </summary>
        private const string COLUMN_TABLE_ORDERTYPE = "Orderlist_5";

        /// <summary>
        /// Column Table Order Type Value.
        /// </summary>
        private const string COLUMN_TABLE_ORDERTYPE_VALUE = "Orderlist_5_value";
        
        /// <summary>
        /// Column Table Cross Order.
        /// </summary>
        private const string COLUMN_TABLE_CROSSORDER = "Orderlist_6";

        /// <summary>
        /// Column Table Cross Order Value.
        /// </summary>
        private const string COLUMN_TABLE_CROSSORDER_VALUE = "Orderlist_6_value";

        /// <summary>
        /// Column Table Fifo.
        /// </summary>
        private const string COL_FIFO = "col_FIFO";

        /// <summary>
        /// Column Table Close Option.
        /// </summary>
        private const string COL_CLOSE_OPTION = "col_closeOption";

        /// <summary>
        /// Column Table Activate Price.
        /// </summary>
        private const string COLUMN_ACTIVATE_PRICE = "col_activatePrice";

        /// <summary>
        /// Column Table Date and Time.
        /// </summary>
        private const string COLUMN_ACTIVATE_DATETIME = "col_activateDateTime";

        /// <summary>
        /// Column Table Interval Repeat.
        /// </summary>
        private const string COLUMN_REPEAT_INTEVAL = "col_RepeatInteval";

        /// <summary>
        /// Column Table Repeat End Date.
        /// </summary>
        private const string COLUMN_REPEAT_ENDDATE = "col_RepeatEndDate";

        /// <summary>
        /// Column Table Execution Condition.
        /// </summary>
        private const string COLUMN_TABLE_EXECUTIONCONDITION = "Orderlist_7";

        /// <summary>
        /// Column Table Execution Condition Value.
        /// </summary>
        private const string COLUMN_TABLE_EXECUTIONCONDITION_VALUE = "Orderlist_7_value";

        /// <summary>
        /// Column Table Order Rate.
        /// </summary>
        private const string COLUMN_TABLE_SPECIFIEDRATE = "Orderlist_8";

        /// <summary>
        /// Column Table Trail.
        /// </summary>
        private const string COLUMN_TABLE_TRAIL = "Orderlist_9";

        /// <summary>
        /// Column Table Lot Number.
        /// </summary>
        private const string COLUMN_TABLE_LOTNUMBER = "Orderlist_10";

        /// <summary>
        /// Column Table Order Margin Amount.
        /// </summary>
        private const string COLUMN_TABLE_ORDERMARGINAMOUNT = "Orderlist_11";

        /// <summary>
        /// Column Table Order Acceptance Datetime.
        /// </summary>
        private const string COLUMN_TABLE_ORDERACCEPTANCEDATETIME = "Orderlist_12";

        /// <summary>
        /// Column Table Expiration.
        /// </summary>
        private const string COLUMN_TABLE_EXPIRATION = "Orderlist_13";

        /// <summary>
        /// Column Table Expiration Value.
        /// </summary>
        private const string COLUMN_TABLE_EXPIRATION_VALUE = "Orderlist_13_value";

        /// <summary>
        /// Column Table Time Specifying.
        /// </summary>
        private const string COLUMN_TABLE_TIMESPECIFYING = "Orderlist_14";
   
        /// <summary>
        /// Column Table AllowedSlip.
        /// </summary>
        private const string COLUMN_TABLE_ALLOWEDSLIP = "Orderlist_15";

        /// <summary>
        /// Column Table ID.
        /// </summary>
        private const string COLUMN_TABLE_ID = COLUMN_TABLE_ORDERID;

        /// <summary>
        /// Column Table Position ID.
        /// </summary>
        private const string COLUMN_TABLE_POSITION_ID = "Position_ID";

        /// <summary>
        /// Column Table LotNumber Value.
        /// </summary>
        private const string COLUMN_TABLE_LOTNUMBER_VALUE = "LotNumberValue";

        /// <summary>
        /// Column Table Order Margin Amount Value.
        /// </summary>
        private const string COLUMN_TABLE_ORDERMARGINAMOUNT_VALUE = "MarginAmountValue";

        /// <summary>
        /// Column Table Specified Rate.
        /// </summary>
        private const string COLUMN_TABLE_SPECIFIEDRATE_VALUE = "Orderlist_8_Value";

        /// <summary>
        /// Column Table Trail.
        /// </summary>
        private const string COLUMN_TABLE_TRAIL_VALUE = "Orderlist_9_Value";

        /// <summary>
        /// Column Table Pip Spread.
        /// </summary>
        private const string COLUMN_TABLE_PIPSPREAD = "Orderlist_16";

        /// <summary>
        /// Order search service.
        /// </summary>
        private const int ORDER_SEARCH_SERVICE = 0;

        /// <summary>
        /// Order delete Service.
        /// </summary>
        private const int ORDER_DELETE_SERVICE = 1;

        //******************************************************
        // Execution condition const
        //******************************************************

        /// <summary>
        /// Execution condition 1.
        /// </summary>
        private const string EXECUTION_CONDITION_1 = "ExecutionCondition_1";

        /// <summary>
        /// Execution condition 2.
        /// </summary>
        private const string EXECUTION_CONDITION_2 = "ExecutionCondition_2";

        /// <summary>
        /// Execution condition 3.
        /// </summary>
        private const string EXECUTION_CONDITION_3 = "ExecutionCondition_3";

        /// <summary>
        /// Execution condition 4.
        /// </summary>
        private const string EXECUTION_CONDITION_4 = "ExecutionCondition_4";

        /// <summary>
        /// Execution condition 5.
        /// </summary>
        private const string EXECUTION_CONDITION_5 = "ExecutionCondition_5";

        /// <summary>
        /// Execution condition 6.
        /// </summary>
        private const string EXECUTION_CONDITION_6 = "ExecutionCondition_6";

        /// <summary>
        /// Execution condition 7.
        /// </summary>
        private const string EXECUTION_CONDITION_7 = "ExecutionCondition_7";

        /// <summary>
        /// Execution condition 8.
        /// </summary>
        private const string EXECUTION_CONDITION_8 = "ExecutionCondition_8";

        /// <summary>
        /// Execution condition 9.
        /// </summary>
        private const string EXECUTION_CONDITION_9 = "ExecutionCondition_9";

        /// <summary>
        /// Execution condition 10.
        /// </summary>
        private const string EXECUTION_CONDITION_10 = "ExecutionCondition_10";

        /// <summary>
        /// Execution condition 11.
        /// </summary>
        private const string EXECUTION_CONDITION_11 = "ExecutionCondition_11";

        /// <summary>
        /// Execution condition 12.
        /// </summary>
        private const string EXECUTION_CONDITION_12 = "ExecutionCondition_12";

        /// <summary>
        /// Execution condition 13.
        /// </summary>
        private const string EXECUTION_CONDITION_13 = "ExecutionCondition_13";

        /// <summary>
        /// Execution condition 1 value.
        /// </summary>
        private const string EXECUTION_CONDITION_1_VALUE = "1";

        /// <summary>
        /// Execution condition 2 value.
        /// </summary>
        private const string EXECUTION_CONDITION_2_VALUE = "2";

        /// <summary>
        /// Execution condition 3 value.
        /// </summary>
        private const string EXECUTION_CONDITION_3_VALUE = "3";

        /// <summary>
        /// Execution condition 4 value.
        /// </summary>
        private const string EXECUTION_CONDITION_4_VALUE = "9";

        /// <summary>
        /// Execution condition 5 value.
        /// </summary>
        private const string EXECUTION_CONDITION_5_VALUE = "10";

        /// <summary>
        /// Execution condition 6 value.
        /// </summary>
        private const string EXECUTION_CONDITION_6_VALUE = "11";

        /// <summary>
        /// Execution condition 7 value.
        /// </summary>
        private const string EXECUTION_CONDITION_7_VALUE = "12";

        /// <summary>
        /// Execution condition 8 value.
        /// </summary>
        private const string EXECUTION_CONDITION_8_VALUE = "13";

        /// <summary>
        /// Execution condition 9 value.
        /// </summary>
        private const string EXECUTION_CONDITION_9_VALUE = "14";

        /// <summary>
        /// Execution condition 10 value.
        /// </summary>
        private const string EXECUTION_CONDITION_10_VALUE = "15";

        /// <summary>
        /// Execution condition 11 value.
        /// </summary>
        private const string EXECUTION_CONDITION_11_VALUE = "16";

        /// <summary>
        /// Execution condition 12 value.
        /// </summary>
        private const string EXECUTION_CONDITION_12_VALUE = "17";

        /// <summary>
        /// Execution condition 13 value.
        /// </summary>
        private const string EXECUTION_CONDITION_13_VALUE = "18";

        //******************************************************
        // Order method const
        //******************************************************

        /// <summary>
        /// Order method 1.
        /// </summary>
        private const string ORDER_METHOD_1 = "Order_Method_1";

        /// <summary>
        /// Order method 2.
        /// </summary>
        private const string ORDER_METHOD_2 = "Order_Method_2";

        /// <summary>
        /// Order method 3.
        /// </summary>
        private const string ORDER_METHOD_3 = "Order_Method_3";

        /// <summary>
        /// Order method 4.
        /// </summary>
        private const string ORDER_METHOD_4 = "Order_Method_4";

        /// <summary>
        /// Order method 5.
        /// </summary>
        private const string ORDER_METHOD_5 = "Order_Method_5";

        /// <summary>
        /// Order method 6.
        /// </summary>
        private const string ORDER_METHOD_6 = "Order_Method_6";

        /// <summary>
        /// Order method 7.
        /// </summary>
        private const string ORDER_METHOD_7 = "Order_Method_7";

        /// <summary>
        /// Order method 8.
        /// </summary>
        private const string ORDER_METHOD_8 = "Order_Method_8";

        /// <summary>
        /// Order method 9.
        /// </summary>
        private const string ORDER_METHOD_9 = "Order_Method_9";

        /// <summary>
        /// Order method 1 value.
        /// </summary>
        private const string ORDER_METHOD_1_VALUE = "1";

        /// <summary>
        /// Order method 2 value.
        /// </summary>
        private const string ORDER_METHOD_2_VALUE = "2";

        /// <summary>
        /// Order method 3 value.
        /// </summary>
        private const string ORDER_METHOD_3_VALUE = "4";

        /// <summary>
        /// Order method 4 value.
        /// </summary>
        private const string ORDER_METHOD_4_VALUE = "10";

        /// <summary>
        /// Order method 5 value.
        /// </summary>
        private const string ORDER_METHOD_5_VALUE = "11";

        /// <summary>
        /// Order method 6 value.
        /// </summary>
        private const string ORDER_METHOD_6_VALUE = "12";

        /// <summary>
        /// Order method 7 value.
        /// </summary>
        private const string ORDER_METHOD_7_VALUE = "13";

        /// <summary>
        /// Order method 8 value.
        /// </summary>
        private const string ORDER_METHOD_8_VALUE = "14";

        /// <summary>
        /// Order method 9 value.
        /// </summary>
        private const string ORDER_METHOD_9_VALUE = "15";

        //******************************************************
        // Order status const
        //******************************************************

        /// <summary>
        /// Order status 1.
        /// </summary>
        private const string ORDER_STATUS_1 = "OrderStatus_1";

        /// <summary>
        /// Order status 2.
        /// </summary>
        private const string ORDER_STATUS_2 = "OrderStatus_2";

        /// <summary>
        /// Order status 3.
        /// </summary>
        private const string ORDER_STATUS_3 = "OrderStatus_3";

        /// <summary>
        /// Order status 4.
        /// </summary>
        private const string ORDER_STATUS_4 = "OrderStatus_4";

        /// <summary>
        /// Order status 5.
        /// </summary>
        private const string ORDER_STATUS_5 = "OrderStatus_5";

        /// <summary>
        /// Order status 6.
        /// </summary>
        private const string ORDER_STATUS_6 = "OrderStatus_6";

        /// <summary>
        /// Order status 7.
        /// </summary>
        private const string ORDER_STATUS_7 = "OrderStatus_7";

        /// <summary>
        /// Order status 8.
        /// </summary>
        private const string ORDER_STATUS_8 = "OrderStatus_8";

        /// <summary>
        /// Order status 9.
        /// </summary>
        private const string ORDER_STATUS_9 = "OrderStatus_9";

        /// <summary>
        /// Order status 10.
        /// </summary>
        private const string ORDER_STATUS_10 = "OrderStatus_10";

        /// <summary>
        /// Order status 11.
        /// </summary>
        private const string ORDER_STATUS_11 = "OrderStatus_11";

        /// <summary>
        /// Order status 12.
        /// </summary>
        private const string ORDER_STATUS_12 = "OrderStatus_12";

        /// <summary>
        /// Order status 1 value.
        /// </summary>
        private const string ORDER_STATUS_1_VALUE = "1";

        /// <summary>
        /// Order status 2 value.
        /// </summary>
        private const string ORDER_STATUS_2_VALUE = "3";

        /// <summary>
        /// Order status 3 value.
        /// </summary>
        private const string ORDER_STATUS_3_VALUE = "17";

        /// <summary>
        /// Order status 4 value.
        /// </summary>
        private const string ORDER_STATUS_4_VALUE = "18";

        /// <summary>
        /// Order status 5 value.
        /// </summary>
        private const string ORDER_STATUS_5_VALUE = "19";

        /// <summary>
        /// Order status 6 value.
        /// </summary>
        private const string ORDER_STATUS_6_VALUE = "20";

        /// <summary>
        /// Order status 7 value.
        /// </summary>
        private const string ORDER_STATUS_7_VALUE = "10";

        /// <summary>
        /// Order status 8 value.
        /// </summary>
        private const string ORDER_STATUS_8_VALUE = "9";

        /// <summary>
        /// Order status 9 value.
        /// </summary>
        private const string ORDER_STATUS_9_VALUE = "8";

        /// <summary>
        /// Order status 10 value.
        /// </summary>
        private const string ORDER_STATUS_10_VALUE = "23";

        /// <summary>
        /// Order status 11 value.
        /// </summary>
        private const string ORDER_STATUS_11_VALUE = "24";

        /// <summary>
        /// Order status 12 value.
        /// </summary>
        private const string ORDER_STATUS_12_VALUE = "26";

        //******************************************************
        // Order type const
        //******************************************************

        /// <summary>
        /// Order type 1.
        /// </summary>
        private const string ORDER_TYPE_1 = "OrderType_1";

        /// <summary>
        /// Order type 2.
        /// </summary>
        private const string ORDER_TYPE_2 = "OrderType_2";

        /// <summary>
        /// Order type 3.
        /// </summary>
        private const string ORDER_TYPE_3 = "OrderType_3";

        /// <summary>
        /// Order type 1 value.
        /// </summary>
        private const string ORDER_TYPE_1_VALUE = "1";

        /// <summary>
        /// Order type 2 value.
        /// </summary>
        private const string ORDER_TYPE_2_VALUE = "2";

        /// <summary>
        /// Order type 3 value.
        /// </summary>
        private const string ORDER_TYPE_3_VALUE = "3";

        //******************************************************
        // CROSS ORDER const
        //******************************************************

        /// <summary>
        /// Cross Order 1.
        /// </summary>
        private const string CROSS_ORDER_1 = "CrossOrder_1";

        /// <summary>
        /// Cross Order 2.
        /// </summary>
        private const string CROSS_ORDER_2 = "CrossOrder_2";

        /// <summary>
        /// Cross Order 1 value.
        /// </summary>
        private const string CROSS_ORDER_1_VALUE = "1";

        /// <summary>
        /// Cross Order 2 value.
        /// </summary>
        private const string CROSS_ORDER_2_VALUE = "2";

        //******************************************************
        // Expiration const
        //******************************************************

        /// <summary>
        /// Expiration 1.
        /// </summary>
        private const string EXPIRATION_1 = "Expiration_1";

        /// <summary>
        /// Expiration 2.
        /// </summary>
        private const string EXPIRATION_2 = "Expiration_2";

        /// <summary>
        /// Expiration 3.
        /// </summary>
        private const string EXPIRATION_3 = "Expiration_3";

        /// <summary>
        /// Expiration 4.
        /// </summary>
        private const string EXPIRATION_4 = "Expiration_4";

        /// <summary>
        /// Expiration 1 vlaue.
        /// </summary>
        private const string EXPIRATION_1_VALUE = "1";

        /// <summary>
        /// Expiration 2 vlaue.
        /// </summary>
        private const string EXPIRATION_2_VALUE = "3";

        /// <summary>
        /// Expiration 3 vlaue.
        /// </summary>
        private const string EXPIRATION_3_VALUE = "6";

        /// <summary>
        /// Expiration 4 vlaue.
        /// </summary>
        private const string EXPIRATION_4_VALUE = "8";

        /// <summary>
        /// SellBuy type 1 value.
        /// </summary>
        private const string SELLBUY_TYPE_1_VALUE = "1";

        /// <summary>
        /// SellBuy type 2 value.
        /// </summary>
        private const string SELLBUY_TYPE_2_VALUE = "2";
        #endregion

        #region private fields
        /// <summary>
        /// Object Language class.
        /// </summary>
        private ResourceManager rm;
   
        /// <summary>
        /// Table order data.
        /// </summary>
        private DataTable dtData;

        /// <summary>
        /// Form order delete instance.
        /// </summary>
        private static HRSFX062000 formInstance;

        /// <summary>
        /// Minus value (red) of exchange rate
        /// </summary>
        private Color minusValueTextColor;

        /// <summary>
        /// zero value of exchange rate
        /// </summary>
        private Color zeroValueTextColor;

        /// <summary>
        /// Plus value (blue) of exchange rate
        /// </summary>
        private Color plusValueTextColor;

        /// <summary>
        /// Currency pair color
        /// </summary>
        private Color currencyPairsTextColor;

        /// <summary>
        /// other text color
        /// </summary>
        private Color commonTextColor;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Group box around the grid and message.
        /// </summary>
        private CustomGroupBox panel1;

        /// <summary>
        /// Confirm message label.
        /// </summary>
        private Label lblConfirmMessage;

        /// <summary>
        /// Order grid.
        /// </summary>
        private GridviewCustom gridviewCustom1;

        /// <summary>
        /// Form tooltip.
        /// </summary>
        private ToolTip SYLENEX062000_ToolTip;

        /// <summary>
        /// Delete button.
        /// </summary>
        private PCButton btnDelete;

        /// <summary>
        /// Cancel button.
        /// </summary>
        private PCButton btnCancel;
        #endregion

        #region public Property

        /// <summary>
        /// Gets the form instance.
        /// </summary>
        public static MasterDialog FormInstance
        {
            // Returns the form last stored by ShowInstance, or null before its first call. The
            // stored form may already be closed, because ShowInstance replaces it only when the
            // next form arrives. The value is exposed through the MasterDialog type.
            get { return HRSFX062000.formInstance; }
        }

        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the HRSFX062000 class.
        /// </summary>
        public HRSFX062000()
        {
            // Theme colours are read into fields before any control exists. setupControlsEN later
            // reaches InitGridviewTheme, which applies commonTextColor, so that field must already
            // be filled when it runs.
            this.InitColorSetting();

            // Creates every control and the components container. All the caption, theme and
            // tooltip steps below write to these controls, so they can only run after this call.
            this.InitializeComponent();

            //Load language message from resource file
            this.rm = new ResourceManager(typeof(Penguin.Languages.SYLENEX062000));

            //load theme setting
            setupControlsEN();

            //setup size font
            SetFontType(this, ThemeManager.GetInstance().Font);

            // All captions are loaded from the SYLENEX062000 resources in the form's culture.
            this.Text = this.rm.GetString(FORM_TITLE, _culInfo);

            // The title, message and button captions are set here and again in SYLENEX062000_Load
            // with the same resource keys and the form's _culInfo culture. Load runs later, so its
            // values are the ones finally shown.
            this.lblConfirmMessage.Text = this.rm.GetString(LABEL_MESSAGE_CONFIRM, _culInfo);

            this.btnCancel.Text = this.rm.GetString(CANCEL_BUTTON_TEXT, _culInfo);

            this.btnDelete.Text = this.rm.GetString(DELETE_BUTTON_TEXT, _culInfo);
            // This constructor neither calls InitGridviewComponent nor assigns dtData, so dtData
            // stays null. The null checks on dtData in InitLayoutColor and
            // SettingsSavingEventHandler then skip their row loops.
            this.SYLENEX062000_ToolTip.SetToolTip(this.btnCancel, this.rm.GetString(CANCEL_BUTTON_TOOLTIP, _culInfo));

            // Both tooltips belong to SYLENEX062000_ToolTip, whose Active flag the Tooltip
            // override switches at the end of the constructor.
            this.SYLENEX062000_ToolTip.SetToolTip(this.btnDelete, this.rm.GetString(DELETE_BUTTON_TOOLTIP, _culInfo));//削除ボタン、マウスオーバー

            // Subscribes to the design-settings-saved notification. OnClosed removes the same
            // handler, so a closed dialog is no longer called back when a theme is saved later.
            ColorSetting.AddEventDesignSettingSaved(this.SettingsSavingEventHandler);

            // Applies the workspace-wide tooltip flag through the override below, which passes it
            // to the base form first and then sets this form's own tooltip.
            this.Tooltip(AppCode.Data.Workspace.TooltipVisible);
        }

        /// <summary>
        /// Initializes a new instance of the HRSFX062000 class.
        /// </summary>
        /// <param name="sOrderID">Order ID</param>
        public HRSFX062000(string sOrderID)
        {
            // Colours come first because setupControlsEN reaches InitGridviewTheme, which uses
            // commonTextColor. The colour fields are also read below for the column cell
            // templates.
            this.InitColorSetting();

            // Controls must exist before the grid is configured and bound further down.
            this.InitializeComponent();

            // GetTable runs before rm is created. This works because GetTable reads its status
            // texts through its own ResourceManager. It returns a table with the full column set
            // even when no cached order matches sOrderID, so the binding below always finds its
            // columns. An ID matched by two cached records yields two rows.
            this.dtData = this.GetTable(sOrderID);
   
            //Load language message from resource file
            this.rm = new ResourceManager(typeof(Penguin.Languages.SYLENEX062000));

            //load theme setting
            this.setupControlsEN();

            //init gridview
            this.InitGridviewComponent();

            // Binding a DataTable shows its DefaultView, so this sort orders the grid. The ID
            // column is Int64, so IDs sort by value: 9 comes before 10, not after it as text
            // would.
            this.dtData.DefaultView.Sort = COLUMN_TABLE_ID;

            // Bind data to the gridview.  
            this.gridviewCustom1.dataGridview.DataSource = this.dtData;

            // The column is found by the Name set in InitGridviewComponent, so a grid column
            // renamed there breaks this lookup. The currency pair column gets its theme colour
            // through the cell template.
            this.gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_CURRENCYPAIR].CellTemplate.Style.ForeColor = this.currencyPairsTextColor;//通貨ペア表示テキスト

            // The specified-rate column always takes plusValueTextColor, whatever the sign of the
            // rate. InitLayoutColor and SettingsSavingEventHandler colour the same two columns
            // cell by cell after a theme change.
            this.gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_SPECIFIEDRATE].CellTemplate.Style.ForeColor = this.plusValueTextColor;//指定レート

            // EnableFocus is set on both buttons only in the two data constructors, not in the
            // parameterless one.
            this.btnCancel.EnableFocus = true;
            this.btnDelete.EnableFocus = true;
            // Same subscription as in the other constructors. The handler rebinds dtData, which
            // this constructor has just filled.
            ColorSetting.AddEventDesignSettingSaved(this.SettingsSavingEventHandler);

            this.Tooltip(AppCode.Data.Workspace.TooltipVisible);
        }

        /// <summary>
        /// Initializes a new instance of the HRSFX062000 class.
        /// </summary>
        /// <param name="dtTemp">DataTable</param>
        public HRSFX062000(DataTable dtTemp)
        {
            // Colours first and then controls, in the same order as the other constructors,
            // because setupControlsEN and the column styles below depend on both.
            this.InitColorSetting();

            this.InitializeComponent();

            // The caller's rows give the orders to cancel by their order ID, column 0 as
            // btnDelete_Click reads it (the order list passes its own table). Each order is shown
            // as GetTable builds it, so both constructors show the same columns.
            this.dtData = null;
            foreach (DataRow row in dtTemp.Rows)
            {
                // Column 0 is read by position, so the caller's first column must hold the order
                // ID whatever its name. ToString turns a numeric ID into text for the exact string
                // match inside GetTable.
                DataTable orderTable = this.GetTable(row[0].ToString());
                if (this.dtData == null)
                {
                    // The first lookup becomes dtData even when it is empty, so its schema is the
                    // one that later tables merge into. Example: for caller IDs 100 and 200 with
                    // 100 not cached, dtData starts as an empty table and the row for 200 is
                    // merged in on the next pass.
                    this.dtData = orderTable;
                }
                else if (this.dtData.Select(COLUMN_TABLE_ORDERID + " = " + row[0]).Length == 0)
                {
                    // The Select filter skips IDs that dtData already holds, so a caller table
                    // that lists 100 twice shows its rows only once. Merge appends the new rows
                    // into the same column set, which GetTable builds identically on every call.
                    this.dtData.Merge(orderTable);
                }
            }
            if (this.dtData == null)
            {
                // With no caller rows the loop never runs. GetTable is still called so that dtData
                // carries every column the grid binds to, and the Columns lookups below succeed.
                this.dtData = this.GetTable(string.Empty);
            }
   
            //Load language message from resource file
            this.rm = new ResourceManager(typeof(Penguin.Languages.SYLENEX062000));

            //load theme setting
            this.setupControlsEN();

            //init gridview
            this.InitGridviewComponent();

            // Same ID sort as the single-order constructor. For merged tables it also puts the
            // rows of several orders in numeric ID order, whatever order the caller used.
            this.dtData.DefaultView.Sort = COLUMN_TABLE_ID;

            if (this.dtData != null)
            {
                // Each row's image is set again from its Sell/Buy code: "1" takes the buy image
                // and "2" the sell image. Any other code, or DBNull when the record had none,
                // keeps whatever GetTable stored.
                for (int iCount = 0; iCount < this.dtData.Rows.Count; iCount++)
                {
                    if (this.dtData.Rows[iCount][COLUMN_TABLE_SELLBUY].Equals("1"))
                    {
                        this.dtData.Rows[iCount][COLUMN_TABLE_SELLBUYIMAGE] = ColorSetting.getBuyImageDefault();
                    }
                    else if (this.dtData.Rows[iCount][COLUMN_TABLE_SELLBUY].Equals("2"))
                    {
                        this.dtData.Rows[iCount][COLUMN_TABLE_SELLBUYIMAGE] = ColorSetting.getSellImageDefault();
                    }
                }
            }

            // Only this constructor hides the settings button of mdidlg, the base form's bar that
            // InitializeComponent sizes.
            this.mdidlg.IsSettingButtonVisibile = false;

            // Bind data to the gridview.  
            this.gridviewCustom1.dataGridview.DataSource = this.dtData;

            this.gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_CURRENCYPAIR].CellTemplate.Style.ForeColor = this.currencyPairsTextColor;//通貨ペア表示テキスト

            this.gridviewCustom1.dataGridview.Columns[COLUMN_TABLE_SPECIFIEDRATE].CellTemplate.Style.ForeColor = this.plusValueTextColor;//指定レート

            this.btnCancel.EnableFocus = true;
            this.btnDelete.EnableFocus = true;
            ColorSetting.AddEventDesignSettingSaved(this.SettingsSavingEventHandler);

            this.Tooltip(AppCode.Data.Workspace.TooltipVisible);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Init Layout Color
        /// </summary>
        private void InitLayoutColor()
        {
            // The theme colours are re-read first, so every style below uses the current theme
            // values.
            this.InitColorSetting();

            // The common colour becomes the default for every row. The per-cell colours below then
            // override it for the currency pair and specified-rate columns only.
            this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.ForeColor = this.commonTextColor;//gridview共通の文字色
            for (int iRowsCnt = 0; iRowsCnt < this.gridviewCustom1.dataGridview.Rows.Count; iRowsCnt++)
            {
                this.gridviewCustom1.dataGridview.Rows[iRowsCnt].Cells[COLUMN_TABLE_CURRENCYPAIR].Style.ForeColor = this.currencyPairsTextColor;//通貨ペア表示テキスト
                this.gridviewCustom1.dataGridview.Rows[iRowsCnt].Cells[COLUMN_TABLE_SPECIFIEDRATE].Style.ForeColor = this.plusValueTextColor;//指定レート
                // The Sell/Buy cell is fetched by the image column's Name. The as cast yields the
                // DataGridViewImageCell of the column that InitGridviewComponent inserted at index
                // 4.
                DataGridViewImageCell cellIamgeB = this.gridviewCustom1.dataGridview.Rows[iRowsCnt].Cells[COLUMN_TABLE_SELLBUYIMAGE] as DataGridViewImageCell;
                if (this.dtData != null)
                {
                    // Rows are matched by order ID rather than by index, because the grid shows
                    // the DefaultView sorted by ID while dtData.Rows keeps insertion order.
                    // Example: dtData rows 200 then 100 appear in the grid as 100 then 200, so
                    // grid row 0 matches data row 1.
                    for (int iRowCnt = 0; iRowCnt < this.dtData.Rows.Count; iRowCnt++)
                    {
                        // Only the first data row whose order ID matches is used.
                        // The loop stops at that row even when its SellBuyType is neither "1" nor
                        // "2".
                        if (this.dtData.Rows[iRowCnt][COLUMN_TABLE_ORDERID].ToString().Equals(this.gridviewCustom1.dataGridview.Rows[iRowsCnt].Cells[COLUMN_TABLE_ORDERID].Value.ToString()))
                        {
                            // The Int64 ID is compared as text on both sides, so 100 gives "100"
                            // against "100". When several rows share an ID, the first one's code
                            // decides the image.
                            if (this.dtData.Rows[iRowCnt][COLUMN_TABLE_SELLBUY].Equals("1"))
                            {
                                cellIamgeB.Value = ColorSetting.getBuyImageDefault();
                                break;
                            }
                            else if (this.dtData.Rows[iRowCnt][COLUMN_TABLE_SELLBUY].Equals("2"))
                            {
                                cellIamgeB.Value = ColorSetting.getSellImageDefault();
                                break;
                            }

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setting save handler
        /// </summary>
        /// <param name="_sender">sender</param>
        /// <param name="_event">event</param>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            System.Console.WriteLine("Callback !");

            // Runs when design settings are saved. The colour fields are refreshed before any
            // restyling so that the new theme's values are used.
            this.InitColorSetting();

            // Resets the default text colour for all rows before the per-cell colours are applied
            // again.
            this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.ForeColor = this.commonTextColor;//全体の文字色

            if (this.dtData != null)
            {
                // Images are fetched again from ColorSetting for every row with code "1" or "2",
                // so rows pick up the images it returns now. Rows with other codes keep their
                // image.
                for (int iCount = 0; iCount < this.dtData.Rows.Count; iCount++)
                {
                    if (this.dtData.Rows[iCount][COLUMN_TABLE_SELLBUY].Equals("1"))
                    {
                        this.dtData.Rows[iCount][COLUMN_TABLE_SELLBUYIMAGE] = ColorSetting.getBuyImageDefault();
                    }
                    else if (this.dtData.Rows[iCount][COLUMN_TABLE_SELLBUY].Equals("2"))
                    {
                        this.dtData.Rows[iCount][COLUMN_TABLE_SELLBUYIMAGE] = ColorSetting.getSellImageDefault();
                    }
                }
            }

            // Bind data to the gridview.
            this.gridviewCustom1.dataGridview.DataSource = this.dtData;

            // Per-cell colours are applied after the DataSource assignment, so they land on the
            // rows the grid holds once it is bound. With zero rows the loop does nothing.
            for (int iRowsCnt = 0; iRowsCnt < this.gridviewCustom1.dataGridview.Rows.Count; iRowsCnt++)
            {
                this.gridviewCustom1.dataGridview.Rows[iRowsCnt].Cells[COLUMN_TABLE_CURRENCYPAIR].Style.ForeColor = this.currencyPairsTextColor;//通貨ペア表示テキスト
                this.gridviewCustom1.dataGridview.Rows[iRowsCnt].Cells[COLUMN_TABLE_SPECIFIEDRATE].Style.ForeColor = this.plusValueTextColor;//指定レート
            }
        }

        /// <summary>
        /// Init color setting.
        /// </summary>
        private void InitColorSetting()
        {
            //Minus value (red) of exchange rate
            this.minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;

            //zero value of exchange rate
            this.zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;

            //Plus value (blue) of exchange rate
            this.plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;

            //Common text color
            this.commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;

            //Currency pair color
            this.currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }

        /// <summary>
        /// This method raise when form close
        /// </summary>
        /// <param name="e">Event</param>
        protected override void OnClosed(EventArgs e)
        {
            // The handler is removed before the base close logic runs, so ColorSetting no longer
            // calls into this form. A new instance registers its own handler in its constructor.
            ColorSetting.RemoveEventDesignSettingSaved(this.SettingsSavingEventHandler);
            base.OnClosed(e);
        }
        
        /// <summary>
        /// This method use for cancel button
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event args</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing runs OnClosed, which ends the theme subscription. No cancel request is sent
            // on this path.
            this.Close();
        }
        
        /// <summary>
        /// This method raise when form load
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event args</param>
        private void SYLENEX062000_Load(object sender, EventArgs e)
        {
            // The literal keys here are the same strings as FORM_TITLE, LABEL_MESSAGE_CONFIRM and
            // the four button constants. A key renamed in the resources must be changed both here
            // and in the constants.
            this.Text = this.rm.GetString("FormTitle", this._culInfo);
            this.lblConfirmMessage.Text = this.rm.GetString("LabelMessageConfirm", this._culInfo);
            this.btnCancel.Text = this.rm.GetString("CancelButtonText", this._culInfo);
            this.btnDelete.Text = this.rm.GetString("DeleteButtonText", this._culInfo);
            this.SYLENEX062000_ToolTip.SetToolTip(this.btnCancel, this.rm.GetString("CancelButtonToolTip", this._culInfo));
            this.SYLENEX062000_ToolTip.SetToolTip(this.btnDelete, this.rm.GetString("DeleteButtonToolTip", this._culInfo));

            // Load runs before the form first appears. The location helper of HRSFX002000, used
            // here under the alias SYLENEX002000, is applied here and also by ShowInstance before
            // Show.
            SYLENEX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// Order list deletion method.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event args</param>
        public void RunLD(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread with the distinct order ID list btnDelete_Click passed to
            // RunWorkerAsync. The order-cancel request (OrderDeleteService) answers "6" when the
            // orders were cancelled; the status is turned into this form's codes
            // (ORDER_DELETE_SERVICE / ORDER_SEARCH_SERVICE / the server's code) so CompletedLD
            // reads one result on the UI thread.
            string returnCode;
            string message;
            // The out parameters receive the server result code and message. This method runs on
            // the worker thread, so it reads only the ID list passed in e.Argument and touches no
            // control.
            JsonData.PCAPISingleOrderDelete(e.Argument as List<string>, out returnCode, out message);
            // Example: a returned code "6" is stored as status "1", an empty or null code as "0",
            // and any other code as itself. The message travels with the status and is empty when
            // null.
            e.Result = new DeleteResult(ToDeleteStatus(returnCode), message);
        }

        /// <summary>
        /// Result of the cancel request as CompletedLD reads it.
        /// </summary>
        internal sealed class DeleteResult
        {
            /// <summary>
            /// Null inputs become empty strings, so CompletedLD can call Equals on AppStatus and
            /// show Message without null checks.
            /// </summary>
            public DeleteResult(string appStatus, string message)
            {
                AppStatus = appStatus ?? string.Empty;
                Message = message ?? string.Empty;
            }

            /// <summary>
            /// The setters are private, so only the constructor sets the values that RunLD hands
            /// over to CompletedLD.
            /// </summary>
            public string AppStatus { get; private set; }
            public string Message { get; private set; }
        }

        /// <summary>
        /// The cancel request's result code as this form's status: "6" (accepted) =
        /// ORDER_DELETE_SERVICE; no code at all = ORDER_SEARCH_SERVICE (connection error); any
        /// other code, "ERR" included, is kept and shown as an error with the server's message.
        /// </summary>
        internal static string ToDeleteStatus(string returnCode)
        {
            // Example: "6" returns "1", the text of ORDER_DELETE_SERVICE, which CompletedLD treats
            // as success.
            if (returnCode == ORDER_ACCEPTED_CODE)
            {
                return ORDER_DELETE_SERVICE.ToString();
            }
            // Both null and "" count as no code and return "0", which leads to the
            // connection-error branch of CompletedLD.
            if (string.IsNullOrEmpty(returnCode))
            {
                return ORDER_SEARCH_SERVICE.ToString();
            }
            // Any other code is returned unchanged and is non-empty here, so CompletedLD reaches
            // its third branch and shows it together with the server's message.
            return returnCode;
        }

        /// <summary>Result code of an accepted order request (JsonData).</summary>
        private const string ORDER_ACCEPTED_CODE = "6";


        /// <summary>
        /// This method use for show instance
        /// </summary>
        /// <param name="form">form type</param>
        public static void ShowInstance(HRSFX062000 form)
        {
            // isNewValue records whether the passed form was stored, so the location helper and
            // Show run only for a form that became the shared instance.
            bool isNewValue = false;

            // The single shared instance is replaced only when none is stored yet or the stored
            // one reports FormState.Close. Otherwise the passed form is neither stored nor
            // shown, and the existing dialog stays as it is.
            if (HRSFX062000.formInstance == null)
            {
                // First call: the passed form becomes the shared instance.
                HRSFX062000.formInstance = form;
                isNewValue = true;
            }
            else if (HRSFX062000.formInstance.FormState == Penguin.Forms.FormState.Close)
            {
                // A closed instance is replaced, and the static field no longer refers to the old
                // object.
                HRSFX062000.formInstance = form;
                isNewValue = true;
            }

            if (isNewValue)
            {
                // The location helper runs before Show. SYLENEX062000_Load applies it again when
                // the new form loads.
                SYLENEX002000.MakeValidFormLocation(HRSFX062000.formInstance);
                // Show opens the dialog modeless, so ShowInstance returns while the dialog stays
                // open.
                HRSFX062000.formInstance.Show();
            }
        }

        /// <summary>
        /// Order list delacation completed method.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event args</param>
        public void CompletedLD(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker was started from the UI thread in btnDelete_Click, so RunWorkerCompleted
            // is raised back on that thread and the controls may be used in this method.
            DeleteResult inputOrd = e.Result as DeleteResult;
            // Status "1" means success: the optional acceptance message is shown and the dialog
            // closes, which also ends its theme subscription in OnClosed.
            if (inputOrd.AppStatus.Equals(ORDER_DELETE_SERVICE.ToString()))
            {
                this.ShowSuccessMessage();

                this.Close();
            }
            else if (inputOrd.AppStatus.Equals(ORDER_SEARCH_SERVICE.ToString()))
            {
                // call function goto login
                CommonUtility.ShowErrorDialog(this._culInfo, inputOrd.Message, this);
                // btnDelete_Click hid the dialog before sending, so Show brings it back with the
                // same orders after the error dialog.
                this.Show();
            }
            else if (!string.IsNullOrEmpty(inputOrd.AppStatus))
            {
                // A server error code: the DIALOG_TEXT resource and the server's message are
                // passed to ShowMessage along with "1". The dialog then appears again with the
                // same orders.
                CommonUtility.ShowMessage(this.rm.GetString(DIALOG_TEXT, this._culInfo), ORDER_DELETE_SERVICE.ToString(), inputOrd.Message, this);
                this.Show();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Show success message.
        /// </summary>
        private void ShowSuccessMessage()
        {
            // The acceptance message appears only when ShowDealAcceptanceMsg equals 1. With any
            // other value the dialog closes without a message.
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
            {
                // Load language message from resource file
                ResourceManager message = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                // Both texts come from the OrderMessages resources rather than this form's rm, in
                // the form's culture.
                CommonUtility.ShowMessage(message.GetString("HPW_ORDERMSG_0041", this._culInfo), null, message.GetString("GFW_FORMTITLE_0002", this._culInfo), this);
            }
        }

        /// <summary>
        /// This method use for set enable or disable tooltip
        /// </summary>
        /// <param name="enable">Tooltip enable/disable</param>
        public override void Tooltip(bool enable)
        {
            // Passes the flag to the base form first, then sets this form's own tooltip Active to
            // the same value, so both follow one setting.
            base.Tooltip(enable);

            if (enable)
            {
                this.SYLENEX062000_ToolTip.Active = true;
            }
            else
            {
                this.SYLENEX062000_ToolTip.Active = false;
            }
        }

        /// <summary>
        /// Sets the font type.
        /// </summary>
        /// <param name="_control">Control.</param>
        /// <param name="font">Font.</param>
        private void SetFontType(Control _control, Font font)
        {
            // Walks only the direct children of _control. A child that passes the type test is
            // recursed into and then given the font; any other child, with everything inside it,
            // keeps its current font.
            foreach (Control control in _control.Controls)
            {
                if (control is PCButton && control is Label)
                {
                    this.SetFontType(control, font);
                    control.Font = font;
                }
            }
        }

        /// <summary>
        /// Init gridview theme
        /// </summary>
        private void InitGridviewTheme()
        {
            // Header visual styles are turned off, so the grid uses its own header styles instead
            // of the system visual style, and ApplyTheme then applies the form's theme.
            this.gridviewCustom1.dataGridview.EnableHeadersVisualStyles = false;
            this.gridviewCustom1.ApplyTheme(this._theme);
            // The common text colour is set after ApplyTheme, so it is the last row colour
            // applied.
            this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.ForeColor = this.commonTextColor;
        }

        /// <summary>
        /// Setups the controls e n.
        /// </summary>
        protected override void setupControlsEN()
        {
            // The back and text colours come from the current theme when the form is built. Later
            // theme saves are handled by SettingsSavingEventHandler.
            this.BackColor = ThemeManager.GetInstance().DialogBackColor;
            this.lblConfirmMessage.ForeColor = ThemeManager.GetInstance().TextColor;
            this.panel1.BorderColor = ThemeStore.GetInstance().BorderColor;
            this.gridviewCustom1.dataGridview.EnableHeadersVisualStyles = false;
            // Reads through this.rm, so rm must already exist. Every constructor creates rm before
            // calling this method.
            this.Text = this.rm.GetString("FormTitle", this._culInfo);
            // Grid theming runs last and uses commonTextColor, which InitColorSetting filled at
            // the start of each constructor.
            this.InitGridviewTheme();
        }
        #endregion

        #region private event methods
        /// <summary>
        /// Init gridview component.
        /// </summary>
        private void InitGridviewComponent()
        {
            // The image column is created up front and swapped in at index 4 further down to show
            // the Sell/Buy icon.
            DataGridViewImageColumn colSellBuyImage = new DataGridViewImageColumn();

            // With auto-generation off, only the 21 columns defined here are shown. The table's
            // other columns, such as the raw-value, sub-ID, position and activate-time columns,
            // stay in dtData without a grid column.
            this.gridviewCustom1.dataGridview.AutoGenerateColumns = false;

            // ColumnCount creates 21 plain columns, indexes 0 to 20, which the blocks below
            // configure by index. Adding a column means raising this count and configuring the new
            // index.
            this.gridviewCustom1.dataGridview.ColumnCount = 21;

            // DataPropertyName binds a grid column to the DataTable column of that name. Name is
            // the key used by Columns[...] and Cells[...] lookups elsewhere; here both use the
            // same constant.
            this.gridviewCustom1.dataGridview.Columns[0].DataPropertyName = COLUMN_TABLE_ORDERID;
            this.gridviewCustom1.dataGridview.Columns[0].Name = COLUMN_TABLE_ORDERID;
            // Header texts come from this form's resources, keyed by the same constant as the
            // column.
            this.gridviewCustom1.dataGridview.Columns[0].HeaderText = this.rm.GetString(COLUMN_TABLE_ORDERID, this._culInfo);//注文ＩＤ
            this.gridviewCustom1.dataGridview.Columns[0].Width = 130;
            this.gridviewCustom1.dataGridview.Columns[0].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[1].HeaderText = this.rm.GetString(COLUMN_TABLE_ORDERSTATUS, this._culInfo);//注文状態
            this.gridviewCustom1.dataGridview.Columns[1].DataPropertyName = COLUMN_TABLE_ORDERSTATUS;
            this.gridviewCustom1.dataGridview.Columns[1].Name = COLUMN_TABLE_ORDERSTATUS;
            this.gridviewCustom1.dataGridview.Columns[1].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[2].DataPropertyName = COLUMN_TABLE_CURRENCYPAIR;
            this.gridviewCustom1.dataGridview.Columns[2].Name = COLUMN_TABLE_CURRENCYPAIR;
            this.gridviewCustom1.dataGridview.Columns[2].HeaderText = this.rm.GetString(COLUMN_TABLE_CURRENCYPAIR, this._culInfo);//通貨
            this.gridviewCustom1.dataGridview.Columns[2].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[3].DataPropertyName = COLUMN_TABLE_ORDERMETHOD;
            this.gridviewCustom1.dataGridview.Columns[3].Name = COLUMN_TABLE_ORDERMETHOD;
            this.gridviewCustom1.dataGridview.Columns[3].HeaderText = this.rm.GetString(COLUMN_TABLE_ORDERMETHOD, this._culInfo);//発注区分
            this.gridviewCustom1.dataGridview.Columns[3].ReadOnly = true;
            this.gridviewCustom1.dataGridview.Columns[3].Width = 125;

            // The plain column at index 4 is removed and the image column is inserted in its
            // place, so indexes 5 to 20 keep their meaning.
            this.gridviewCustom1.dataGridview.Columns.RemoveAt(4);

            this.gridviewCustom1.dataGridview.Columns.Insert(4, colSellBuyImage);

            // This column is bound to the Bitmap column SellBuyImage rather than to the Sell/Buy
            // code, while its header still uses the Orderlist_4 caption key.
            this.gridviewCustom1.dataGridview.Columns[4].DataPropertyName = COLUMN_TABLE_SELLBUYIMAGE;
            this.gridviewCustom1.dataGridview.Columns[4].Name = COLUMN_TABLE_SELLBUYIMAGE;
            this.gridviewCustom1.dataGridview.Columns[4].HeaderText = this.rm.GetString(COLUMN_TABLE_SELLBUY, this._culInfo);//Sell/Buy

            this.gridviewCustom1.dataGridview.Columns[5].DataPropertyName = COLUMN_TABLE_ORDERTYPE;
            this.gridviewCustom1.dataGridview.Columns[5].Name = COLUMN_TABLE_ORDERTYPE;
            this.gridviewCustom1.dataGridview.Columns[5].HeaderText = this.rm.GetString(COLUMN_TABLE_ORDERTYPE, this._culInfo);//取引種別
            this.gridviewCustom1.dataGridview.Columns[5].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[6].DataPropertyName = COLUMN_TABLE_CROSSORDER;
            this.gridviewCustom1.dataGridview.Columns[6].Name = COLUMN_TABLE_CROSSORDER;
            this.gridviewCustom1.dataGridview.Columns[6].HeaderText = this.rm.GetString(COLUMN_TABLE_CROSSORDER, this._culInfo);//クロス注文
            this.gridviewCustom1.dataGridview.Columns[6].ReadOnly = true;

            // Column 7 is bound to col_FIFO, which GetTable fills from CloseOption. Column 18 is
            // bound to col_closeOption, which GetTable fills from CloseSeq.
            this.gridviewCustom1.dataGridview.Columns[7].DataPropertyName = COL_FIFO;
            this.gridviewCustom1.dataGridview.Columns[7].Name = COL_FIFO;
            this.gridviewCustom1.dataGridview.Columns[7].HeaderText = this.rm.GetString(COL_FIFO, this._culInfo);//決済順序
            this.gridviewCustom1.dataGridview.Columns[7].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[8].DataPropertyName = COLUMN_ACTIVATE_PRICE;
            this.gridviewCustom1.dataGridview.Columns[8].Name = COLUMN_ACTIVATE_PRICE;
            this.gridviewCustom1.dataGridview.Columns[8].HeaderText = this.rm.GetString(COLUMN_ACTIVATE_PRICE, this._culInfo);
            this.gridviewCustom1.dataGridview.Columns[8].ReadOnly = true;
            this.gridviewCustom1.dataGridview.Columns[8].Width = 140;

            this.gridviewCustom1.dataGridview.Columns[9].DataPropertyName = COLUMN_TABLE_EXECUTIONCONDITION;
            this.gridviewCustom1.dataGridview.Columns[9].Name = COLUMN_TABLE_EXECUTIONCONDITION;
            this.gridviewCustom1.dataGridview.Columns[9].HeaderText = this.rm.GetString(COLUMN_TABLE_EXECUTIONCONDITION, this._culInfo);//執行条件
            this.gridviewCustom1.dataGridview.Columns[9].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[10].DataPropertyName = COLUMN_TABLE_SPECIFIEDRATE;
            this.gridviewCustom1.dataGridview.Columns[10].Name = COLUMN_TABLE_SPECIFIEDRATE;
            this.gridviewCustom1.dataGridview.Columns[10].HeaderText = this.rm.GetString(COLUMN_TABLE_SPECIFIEDRATE, this._culInfo);
            // The rate, trail, lot, margin and acceptance-time columns (indexes 10 to 14) are
            // right-aligned.
            this.gridviewCustom1.dataGridview.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridviewCustom1.dataGridview.Columns[10].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[11].DataPropertyName = COLUMN_TABLE_TRAIL;
            this.gridviewCustom1.dataGridview.Columns[11].Name = COLUMN_TABLE_TRAIL;
            this.gridviewCustom1.dataGridview.Columns[11].HeaderText = this.rm.GetString(COLUMN_TABLE_TRAIL, this._culInfo);//トレール
            this.gridviewCustom1.dataGridview.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridviewCustom1.dataGridview.Columns[11].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[12].DataPropertyName = COLUMN_TABLE_LOTNUMBER;
            this.gridviewCustom1.dataGridview.Columns[12].Name = COLUMN_TABLE_LOTNUMBER;
            this.gridviewCustom1.dataGridview.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridviewCustom1.dataGridview.Columns[12].HeaderText = this.rm.GetString(COLUMN_TABLE_LOTNUMBER, this._culInfo);//ロット数（千通貨単位）
            this.gridviewCustom1.dataGridview.Columns[12].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[13].DataPropertyName = COLUMN_TABLE_ORDERMARGINAMOUNT;
            this.gridviewCustom1.dataGridview.Columns[13].Name = COLUMN_TABLE_ORDERMARGINAMOUNT;
            this.gridviewCustom1.dataGridview.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridviewCustom1.dataGridview.Columns[13].HeaderText = this.rm.GetString(COLUMN_TABLE_ORDERMARGINAMOUNT, this._culInfo);//証拠金総額
            this.gridviewCustom1.dataGridview.Columns[13].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[14].DataPropertyName = COLUMN_TABLE_ORDERACCEPTANCEDATETIME;
            this.gridviewCustom1.dataGridview.Columns[14].Name = COLUMN_TABLE_ORDERACCEPTANCEDATETIME;
            this.gridviewCustom1.dataGridview.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridviewCustom1.dataGridview.Columns[14].HeaderText = this.rm.GetString(COLUMN_TABLE_ORDERACCEPTANCEDATETIME, this._culInfo);//受付日時
            this.gridviewCustom1.dataGridview.Columns[14].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[15].DataPropertyName = COLUMN_TABLE_EXPIRATION;
            this.gridviewCustom1.dataGridview.Columns[15].Name = COLUMN_TABLE_EXPIRATION;
            this.gridviewCustom1.dataGridview.Columns[15].HeaderText = this.rm.GetString(COLUMN_TABLE_EXPIRATION, this._culInfo);//注文有効
            this.gridviewCustom1.dataGridview.Columns[15].ReadOnly = true;
            // The expiration and time-specifying columns get 150 pixels. Columns without an
            // explicit Width keep the grid's default width.
            this.gridviewCustom1.dataGridview.Columns[15].Width = 150;

            this.gridviewCustom1.dataGridview.Columns[16].DataPropertyName = COLUMN_TABLE_TIMESPECIFYING;
            this.gridviewCustom1.dataGridview.Columns[16].Name = COLUMN_TABLE_TIMESPECIFYING;
            this.gridviewCustom1.dataGridview.Columns[16].HeaderText = this.rm.GetString(COLUMN_TABLE_TIMESPECIFYING, this._culInfo);//指定日時
            this.gridviewCustom1.dataGridview.Columns[16].ReadOnly = true;
            this.gridviewCustom1.dataGridview.Columns[16].Width = 150;

            this.gridviewCustom1.dataGridview.Columns[17].DataPropertyName = COLUMN_TABLE_ALLOWEDSLIP;
            this.gridviewCustom1.dataGridview.Columns[17].Name = COLUMN_TABLE_ALLOWEDSLIP;
            this.gridviewCustom1.dataGridview.Columns[17].HeaderText = this.rm.GetString(COLUMN_TABLE_ALLOWEDSLIP, this._culInfo);//許容スリップ値（ｐｔｓ）
            this.gridviewCustom1.dataGridview.Columns[17].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[18].DataPropertyName = COL_CLOSE_OPTION;
            this.gridviewCustom1.dataGridview.Columns[18].Name = COL_CLOSE_OPTION;
            this.gridviewCustom1.dataGridview.Columns[18].HeaderText = this.rm.GetString(COL_CLOSE_OPTION, this._culInfo);//オプション
            this.gridviewCustom1.dataGridview.Columns[18].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[19].DataPropertyName = COLUMN_REPEAT_INTEVAL;
            this.gridviewCustom1.dataGridview.Columns[19].Name = COLUMN_REPEAT_INTEVAL;
            this.gridviewCustom1.dataGridview.Columns[19].HeaderText = this.rm.GetString(COLUMN_REPEAT_INTEVAL, this._culInfo);//繰り返し
            this.gridviewCustom1.dataGridview.Columns[19].ReadOnly = true;

            this.gridviewCustom1.dataGridview.Columns[20].DataPropertyName = COLUMN_REPEAT_ENDDATE;
            this.gridviewCustom1.dataGridview.Columns[20].Name = COLUMN_REPEAT_ENDDATE;
            this.gridviewCustom1.dataGridview.Columns[20].HeaderText = this.rm.GetString(COLUMN_REPEAT_ENDDATE, this._culInfo);//終了日
            this.gridviewCustom1.dataGridview.Columns[20].ReadOnly = true;

            // Sorting and resizing are disabled on every column, so the DefaultView sort by order
            // ID set in the constructors stays the only row order.
            foreach (DataGridViewColumn col in this.gridviewCustom1.dataGridview.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Resizable = DataGridViewTriState.False;
            }

            this.gridviewCustom1.dataGridview.IsResizeColumn = false;
            // The selection is cleared whenever it changes, so no row stays highlighted in the
            // confirmation list.
            this.gridviewCustom1.dataGridview.SelectionChanged += new EventHandler(this.dataGridview_SelectionChanged);
        }

        /// <summary>
        /// DataGridView1 Selection Changed event.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event args</param>
        private void dataGridview_SelectionChanged(object sender, EventArgs e)
        {
            // Clear the selection.
            this.gridviewCustom1.dataGridview.ClearSelection();
        }

        /// <summary>
        /// This method use for delete button.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event args</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The dialog is hidden, not closed, so CompletedLD can show it again on failure.
            // Closing here would also end the theme subscription and dispose the form.
            this.Hide();

            // Activation goes back to the owner while the request runs. Without an owner this step
            // is skipped.
            if (this.Owner != null)
            {
                this.Owner.Activate();
            }

            // Collects each order ID once from column 0 of dtData. Example: rows with IDs 100, 100
            // and 200, the first two from two cached records for 100, give the list ["100",
            // "200"].
            List<string> orderIDList = new List<string>();

            for (int iCount = 0; iCount < this.dtData.Rows.Count; iCount++)
            {
                if (!orderIDList.Contains(this.dtData.Rows[iCount][0].ToString()))
                {
                    orderIDList.Add(this.dtData.Rows[iCount][0].ToString());
                }
            }
   
            // A new worker is created for each click. RunLD does the request on a thread-pool
            // thread, and CompletedLD handles the result back on the UI thread.
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(this.RunLD);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompletedLD);
            // The list is handed over as the worker argument, and this method does not use it
            // again, so only the worker thread reads it.
            backgroundWorker.RunWorkerAsync(orderIDList);
        }
        #endregion

        #region public methods
        /// <summary>
        /// Get Table
        /// </summary>
        /// <param name="sOrderID">Order ID</param>
        /// <returns>DataTable</returns>
        public DataTable GetTable(string sOrderID)
        {
            // Load language message from resource file
            ResourceManager objLg = new ResourceManager(typeof(Penguin.Languages.SYLENEX022000));

            // Init Order data from InitOrderSearchService
            RawOrderList ordlis = RawOrderList.Instance();
            // The table is built fresh on every call. The columns added below form the schema that
            // every caller relies on, both for binding and for Merge in the DataTable constructor.
            DataTable myDataTable = new DataTable();
   
            // The ID column is Int64, so the string OrderId assigned below is converted on
            // assignment, for example "1234" to 1234. Sorting and Select filters then compare
            // numbers.
            myDataTable.Columns.Add(COLUMN_TABLE_ORDERID, System.Type.GetType("System.Int64"));
            myDataTable.Columns.Add(COLUMN_TABLE_ORDERSTATUS, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_CURRENCYPAIR, typeof(string));
            // Several shown fields have a raw partner: the value columns hold codes or parsed
            // numbers, while the plain columns hold resource texts or formatted strings.
            myDataTable.Columns.Add(COLUMN_TABLE_CURRENCYPAIR_VALUE, typeof(int));
            myDataTable.Columns.Add(COLUMN_TABLE_ORDERMETHOD, typeof(string));
            myDataTable.Columns.Add("OrderSubID", typeof(int));
            myDataTable.Columns.Add(COLUMN_TABLE_SELLBUY, typeof(string));
            // Bitmap column for the Sell/Buy icon, which the image column at grid index 4
            // displays.
            myDataTable.Columns.Add(COLUMN_TABLE_SELLBUYIMAGE, typeof(System.Drawing.Bitmap));
            myDataTable.Columns.Add(COLUMN_TABLE_ORDERTYPE, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_ORDERMETHOD_VALUE, typeof(int));
            myDataTable.Columns.Add(COLUMN_TABLE_CROSSORDER, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_CROSSORDER_VALUE, typeof(int));
            myDataTable.Columns.Add(COL_CLOSE_OPTION, typeof(string));
            myDataTable.Columns.Add(COL_FIFO, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_EXECUTIONCONDITION, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_EXECUTIONCONDITION_VALUE, typeof(int));
            myDataTable.Columns.Add(COLUMN_TABLE_SPECIFIEDRATE, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_TRAIL, typeof(string));
            myDataTable.Columns.Add(COLUMN_ACTIVATE_PRICE, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_LOTNUMBER, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_ORDERMARGINAMOUNT, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_ORDERACCEPTANCEDATETIME, typeof(string));
            myDataTable.Columns.Add(COLUMN_ACTIVATE_DATETIME, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_EXPIRATION, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_EXPIRATION_VALUE, typeof(int));
            myDataTable.Columns.Add(COLUMN_TABLE_TIMESPECIFYING, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_ALLOWEDSLIP, typeof(string));
            myDataTable.Columns.Add("OrderIDSubID", typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_POSITION_ID, typeof(string));
            myDataTable.Columns.Add(COLUMN_TABLE_LOTNUMBER_VALUE, typeof(int));
            myDataTable.Columns.Add(COLUMN_TABLE_SPECIFIEDRATE_VALUE, typeof(float));
            myDataTable.Columns.Add(COLUMN_TABLE_TRAIL_VALUE, typeof(float));
            myDataTable.Columns.Add(COLUMN_TABLE_ORDERMARGINAMOUNT_VALUE, typeof(long));
            myDataTable.Columns.Add(COLUMN_TABLE_PIPSPREAD, typeof(long));

            // Without a cached search list the loop is skipped, and an empty table with the full
            // schema is returned.
            if (ordlis.InitOrderSearchService.OrderSearchDtos != null)
            {
                for (int iCount = 0; iCount < ordlis.InitOrderSearchService.OrderSearchDtos.Count; iCount++)
                {
                    // Exact, case-sensitive string match against every cached record. Every match
                    // is added, so one ID can give several rows and an unknown ID gives none.
                    if (sOrderID.Equals(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderId))
                    {
                        // A new row starts with every column DBNull. Any field not assigned below
                        // stays DBNull and shows blank in the grid.
                        DataRow dtRowHeart = myDataTable.NewRow();
                        dtRowHeart[COLUMN_TABLE_ORDERID] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderId;

                        // The status code selects a resource key from the SYLENEX022000 resources
                        // in objLg, not from this form's rm. Codes 1, 3, 17, 18, 19, 20, 10, 9, 8,
                        // 23, 24 and 26 are handled; any other code leaves the status cell DBNull.
                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("1"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("SYLENEX062000_1", this._culInfo);//"注文中"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("3"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("GENERAL_STR_ALLOW_SLIP", this._culInfo);//"訂正中"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("17"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("GENERAL_STR_ACCEPTING", this._culInfo);//"受付中"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("18"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("GENERAL_STR_POSITION", this._culInfo);//"発注中"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("19"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("SYLENEX062000_5", this._culInfo);//"取消中"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("20"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("GENERAL_STR_DELETING", this._culInfo);//"削除中"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("10"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("SYLENEX062000_6", this._culInfo);//"期限切れ"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("9"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("GENERAL_EXCUTION_STIP", this._culInfo);//"一部約定"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("8"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("SYLENEX062000_8", this._culInfo);//"取消"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("23"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("GENERAL_STR_ORDER_STATUS_23", this._culInfo);
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("24"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("GENERAL_STR_ORDER_STATUS_24", this._culInfo);
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderStatus.Equals("26"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERSTATUS] = objLg.GetString("GENERAL_STR_ORDER_STATUS_26", this._culInfo);
                        }

                        // The code is stored only when non-empty; otherwise the Sell/Buy cell
                        // stays DBNull.
                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].BuySellType))
                        {
                            dtRowHeart[COLUMN_TABLE_SELLBUY] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].BuySellType;
                        }

                        // "1" takes the buy image and "2" the sell image. The constructor loop and
                        // SettingsSavingEventHandler fetch these same images again later.
                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].BuySellType.Equals("1"))
                        {
                            dtRowHeart[COLUMN_TABLE_SELLBUYIMAGE] = ColorSetting.getBuyImageDefault();
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].BuySellType.Equals("2"))
                        {
                            dtRowHeart[COLUMN_TABLE_SELLBUYIMAGE] = ColorSetting.getSellImageDefault();
                        }

                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].SymbolCode))
                        {
                            // SymbolCode is stored in an int column, so the text is converted on
                            // assignment, for example "3" to 3.
                            dtRowHeart[COLUMN_TABLE_CURRENCYPAIR_VALUE] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].SymbolCode;
                        }

                        // Linear search of the currency pair master by SymbolCode; the first match
                        // supplies the display text. With no match the display cell stays DBNull,
                        // and its ToString() gives an empty string to the price formatting below.
                        for (int iSymbolCount = 0; iSymbolCount < CurencyPairs.Instance().Master.Count; iSymbolCount++)
                        {
                            if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].SymbolCode == CurencyPairs.Instance().Master[iSymbolCount].SymbolCode)
                            {
                                dtRowHeart[COLUMN_TABLE_CURRENCYPAIR] = CurencyPairs.Instance().Master[iSymbolCount].SymbolText;
                                break;
                            }
                        }

                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId))
                        {
                            // OrderSubId is also stored in an int column. The mapping below reads
                            // the original string.
                            dtRowHeart["OrderSubID"] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId;
                        }

                        // The order method text is chosen from OrderSubId. Codes 1, 2, 4 and 10 to
                        // 15 are handled; any other code leaves the cell DBNull.
                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId.Equals("1"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERMETHOD] = objLg.GetString("SYLENEX062000_10", this._culInfo);//"買"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId.Equals("2"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERMETHOD] = objLg.GetString("SYLENEX062000_9", this._culInfo);//"売"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId.Equals("4"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERMETHOD] = objLg.GetString("GENERAL_STR_REPAIR", this._culInfo);//"訂正"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId.Equals("10"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERMETHOD] = objLg.GetString("GENERAL_STR_TWO_END_ORDER", this._culInfo);//"新規反対"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId.Equals("11"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERMETHOD] = objLg.GetString("PROGRAM_ORDER_TRAIL", this._culInfo);//"トレール"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId.Equals("12"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERMETHOD] = objLg.GetString("GENERAL_STR_ONE_END_ORDER", this._culInfo);//"建玉決済"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId.Equals("13"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERMETHOD] = objLg.GetString("GENERAL_STR_POSITION_EXE_CLOSE", this._culInfo);//"建玉決済"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId.Equals("14"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERMETHOD] = objLg.GetString("GENERAL_STR_ONE_EXCUTE", this._culInfo);//"建玉決済"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId.Equals("15"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERMETHOD] = objLg.GetString("GENERAL_STR_INTERVAL", this._culInfo);//"繰返し発注"
                        }

                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderDiv))
                        {
                            // OrderDiv is stored as the order method value, while the text derived
                            // from OrderDiv goes to the order type column below.
                            dtRowHeart[COLUMN_TABLE_ORDERMETHOD_VALUE] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderDiv;
                        }

                        // OrderDiv 1, 2 or 3 selects the order type text; other values leave it
                        // DBNull.
                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderDiv.Equals("1"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERTYPE] = objLg.GetString("GENERAL_STR_NEWS_ORDER", this._culInfo);//"新規発注"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderDiv.Equals("2"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERTYPE] = objLg.GetString("GENERAL_STR_CROSS_ORDER", this._culInfo);//"クロス注文"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderDiv.Equals("3"))
                        {
                            dtRowHeart[COLUMN_TABLE_ORDERTYPE] = objLg.GetString("STR_CROSS_ORDER_URA", this._culInfo);//"クロス注文裏"
                        }

                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].Straddle))
                        {
                            // The Straddle code is kept in the int cross-order value column when
                            // it is present.
                            dtRowHeart[COLUMN_TABLE_CROSSORDER_VALUE] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].Straddle;
                        }

                        // Straddle "1" or "2" selects the cross-order text; other values leave it
                        // DBNull.
                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].Straddle.Equals("1"))
                        {
                            dtRowHeart[COLUMN_TABLE_CROSSORDER] = objLg.GetString("GENERAL_STR_RESIDUAL", this._culInfo);//"残り"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].Straddle.Equals("2"))
                        {
                            dtRowHeart[COLUMN_TABLE_CROSSORDER] = objLg.GetString("GENERAL_STR_ALL", this._culInfo);//"全部"
                        }

                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireType))
                        {
                            // OrderExpireType is stored in an int column when present. Which
                            // expiry text is shown depends on OrderType below.
                            dtRowHeart[COLUMN_TABLE_EXPIRATION_VALUE] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireType;
                        }

                        // For OrderType 10, 11 and 12 the expiry goes to the time-specifying
                        // column as date plus time, and the expiration cell is emptied. If the
                        // expire date is null or empty, both cells stay DBNull.
                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "10"
                            || ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "11"
                            || ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "12")
                        {
                            if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireDate != null && ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireDate != string.Empty)
                            {
                                // Date and time are joined with one space, then reformatted with
                                // the pattern, which puts two spaces between date and time.
                                dtRowHeart[COLUMN_TABLE_TIMESPECIFYING] = AppCode.DateTexts.FormatDateTime(string.Format("{0} {1}", ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireDate, ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireTime), "yyyy/MM/dd  HH:mm:ss");
                                dtRowHeart[COLUMN_TABLE_EXPIRATION] = string.Empty;
                            }
                        }
                        else
                        {
                            // For every other order type the time-specifying cell is emptied, and
                            // the expiration text follows OrderExpireType.
                            dtRowHeart[COLUMN_TABLE_TIMESPECIFYING] = string.Empty;
                            switch (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireType)
                            {
                                // Types 1 and 3 map to fixed resource texts. Type 6 shows date and
                                // time only when both are present, and type 8 shows only the date.
                                // Any other type, or missing parts, leaves the cell DBNull.
                                case "1":
                                    dtRowHeart[COLUMN_TABLE_EXPIRATION] = objLg.GetString("GENERAL_EXPIRATION_LIMIT_TYPE_TODAY", this._culInfo);//"今日中"
                                    break;
                                case "3":
                                    dtRowHeart[COLUMN_TABLE_EXPIRATION] = objLg.GetString("GENERAL_EXPIRATION_LIMIT_TYPE_END_OF_THIS_MONTH", this._culInfo);//"今月末"
                                    break;
                                case "6":
                                    if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireDate) && !string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireTime))
                                    {
                                        dtRowHeart[COLUMN_TABLE_EXPIRATION] = AppCode.DateTexts.FormatDateTime(string.Format("{0} {1}", ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireDate, ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireTime), "yyyy/MM/dd  HH:mm:ss");
                                    }

                                    break;
                                case "8":
                                    if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireDate))
                                    {
                                        dtRowHeart[COLUMN_TABLE_EXPIRATION] = AppCode.DateTexts.FormatDateTime(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderExpireDate, "yyyy/MM/dd");
                                    }

                                    break;
                            }
                        }

                        // OrderType is kept raw in the execution-condition value column and also
                        // selects the text shown below.
                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType))
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION_VALUE] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType;
                        }

                        // Codes 1, 2, 3 and 9 to 18 are handled; any other code leaves the
                        // execution-condition text DBNull.
                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "1")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("GENERAL_STR_SATUSUTE", this._culInfo);//"成行"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "2")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("GENERAL_STR_LIMIT_ORDER", this._culInfo);//"指値"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "3")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("ORDER_STOP", this._culInfo);//"逆指値"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "9")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("SYLENEX062000_31", this._culInfo);//"ストレート"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "10")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("SYLENEX062000_22", this._culInfo);//"ストレート"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "11")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("GENERAL_STR_TRAIL", this._culInfo);//"トレ－ル"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "12")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("GENERAL_STR_STRADDLE", this._culInfo);//"両建て"
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "13")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("GENERAL_STR_ORDER_TYPE_13", this._culInfo);
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "14")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("GENERAL_STR_ORDER_TYPE_14", this._culInfo);
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "15")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("GENERAL_STR_ORDER_TYPE_15", this._culInfo);
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "16")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("GENERAL_STR_ORDER_TYPE_16", this._culInfo);
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "17")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("GENERAL_STR_ORDER_TYPE_17", this._culInfo);
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderType == "18")
                        {
                            dtRowHeart[COLUMN_TABLE_EXECUTIONCONDITION] = objLg.GetString("GENERAL_STR_ORDER_TYPE_18", this._culInfo);
                        }

                        // The trigger price takes precedence over the order price. When both are
                        // null or empty, the text is empty and the value is 0. Prices are
                        // formatted against the currency pair's display text, so the pair lookup
                        // above must run first.
                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].TriggerPrice != null && ordlis.InitOrderSearchService.OrderSearchDtos[iCount].TriggerPrice != string.Empty)
                        {
                            dtRowHeart[COLUMN_TABLE_SPECIFIEDRATE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].TriggerPrice, dtRowHeart[COLUMN_TABLE_CURRENCYPAIR].ToString()));
                            // The raw value is parsed with float.Parse, which follows the current
                            // culture's number format.
                            dtRowHeart[COLUMN_TABLE_SPECIFIEDRATE_VALUE] = float.Parse(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].TriggerPrice);
                        }
                        else if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderPrice != null && ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderPrice != string.Empty)
                        {
                            dtRowHeart[COLUMN_TABLE_SPECIFIEDRATE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderPrice, dtRowHeart[COLUMN_TABLE_CURRENCYPAIR].ToString()));
                            dtRowHeart[COLUMN_TABLE_SPECIFIEDRATE_VALUE] = float.Parse(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderPrice);
                        }
                        else
                        {
                            dtRowHeart[COLUMN_TABLE_SPECIFIEDRATE] = string.Empty;
                            dtRowHeart[COLUMN_TABLE_SPECIFIEDRATE_VALUE] = 0f;
                        }

                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].AdjPrice))
                        {
                            // The trail from AdjPrice uses the same formatting as the rate.
                            // Without it both trail cells stay DBNull.
                            dtRowHeart[COLUMN_TABLE_TRAIL] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].AdjPrice, dtRowHeart[COLUMN_TABLE_CURRENCYPAIR].ToString()));
                            dtRowHeart[COLUMN_TABLE_TRAIL_VALUE] = float.Parse(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].AdjPrice);
                        }

                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderQty != null && ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderQty != string.Empty)
                        {
                            dtRowHeart[COLUMN_TABLE_LOTNUMBER] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderQty;
                            // The displayed lot keeps the server text, while the value strips
                            // commas before parsing: "1,000" becomes 1000.
                            dtRowHeart[COLUMN_TABLE_LOTNUMBER_VALUE] = int.Parse(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderQty.Replace(",", ""));
                        }

                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderRequiredMargin != null && ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderRequiredMargin != string.Empty)
                        {
                            // The margin is parsed after commas are removed and shown with
                            // invariant thousands separators and no decimals, for example
                            // "12345.6" as "12,346".
                            dtRowHeart[COLUMN_TABLE_ORDERMARGINAMOUNT] = double.Parse(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderRequiredMargin.Replace(",", "")).ToString("#,0", CultureInfo.InvariantCulture);
                            dtRowHeart[COLUMN_TABLE_ORDERMARGINAMOUNT_VALUE] = double.Parse(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderRequiredMargin.Replace(",", ""));
                        }

                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderReceivedDate != null && ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderReceivedDate != string.Empty)
                        {
                            // The acceptance time is reformatted with the same two-space date and
                            // time pattern as the other timestamps.
                            dtRowHeart[COLUMN_TABLE_ORDERACCEPTANCEDATETIME] = AppCode.DateTexts.FormatDateTime(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderReceivedDate, "yyyy/MM/dd  HH:mm:ss");
                        }

                        dtRowHeart[COLUMN_TABLE_ALLOWEDSLIP] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].Slippage;

                        dtRowHeart[COLUMN_TABLE_POSITION_ID] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].PositionId;

                        // Order ID and sub ID are joined without a separator: "100" and "1" give
                        // "1001".
                        dtRowHeart["OrderIDSubID"] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderId + ordlis.InitOrderSearchService.OrderSearchDtos[iCount].OrderSubId;

                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].PipSpread))
                        {
                            // PipSpread text goes into a long column and is converted on
                            // assignment.
                            dtRowHeart[COLUMN_TABLE_PIPSPREAD] = ordlis.InitOrderSearchService.OrderSearchDtos[iCount].PipSpread;
                        }

                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].CloseSeq))
                        {
                            // The close-option column takes the settlement-order text built from
                            // CloseSeq, using objLg for its wording.
                            dtRowHeart[COL_CLOSE_OPTION] = CommonUtility.GetSettlementOrderText(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].CloseSeq, objLg);
                        }

                        // CloseOption "2" puts the FIFO text into col_FIFO; other values leave it
                        // DBNull.
                        if (ordlis.InitOrderSearchService.OrderSearchDtos[iCount].CloseOption.Equals(2.ToString()))
                        {
                            dtRowHeart[COL_FIFO] = objLg.GetString("RSOP_POSITION_FIFO", this._culInfo); //FIFO
                        }

                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].ActivatePrice))
                        {
                            // The activate price uses the same symbol-based formatting as the
                            // rate. Without one the cell holds an empty string rather than DBNull.
                            dtRowHeart[COLUMN_ACTIVATE_PRICE] = CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].ActivatePrice, dtRowHeart[COLUMN_TABLE_CURRENCYPAIR].ToString()));
                        }
                        else
                        {
                            dtRowHeart[COLUMN_ACTIVATE_PRICE] = string.Empty;
                        }

                        if (!string.IsNullOrEmpty(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].ActivateDateTime))
                        {
                            // The activate time is stored in the same two-space format. It has a
                            // table column but no grid column.
                            dtRowHeart[COLUMN_ACTIVATE_DATETIME] = AppCode.DateTexts.FormatDateTime(ordlis.InitOrderSearchService.OrderSearchDtos[iCount].ActivateDateTime, "yyyy/MM/dd  HH:mm:ss");
                        }
                        else
                        {
                            dtRowHeart[COLUMN_ACTIVATE_DATETIME] = string.Empty;
                        }

                        // The row is added only after all fields are set, so an exception earlier
                        // in this block leaves no partial row in the table.
                        myDataTable.Rows.Add(dtRowHeart);
                    }
                }
            }

            // The returned table may have zero rows. Callers bind or merge it either way.
            return myDataTable;
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip, before the base form
            // disposes the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Penguin.Controls.CustomGroupBox();
            this.gridviewCustom1 = new Penguin.Controls.GridviewCustom(false, false);
            this.lblConfirmMessage = new System.Windows.Forms.Label();
            this.SYLENEX062000_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnDelete = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mdidlg
            // 
            this.mdidlg.Size = new System.Drawing.Size(1010, 20);
            // 
            // panel1
            // 
            this.panel1.BorderColor = System.Drawing.Color.Black;
            this.panel1.BorderSize = 1;
            this.panel1.Controls.Add(this.gridviewCustom1);
            this.panel1.Controls.Add(this.lblConfirmMessage);
            this.panel1.Location = new System.Drawing.Point(3, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1003, 203);
            this.panel1.TabIndex = 0;
            this.panel1.TabStop = false;
            this.panel1.TextColor = System.Drawing.Color.Black;
            // 
            // gridviewCustom1
            // 
            this.gridviewCustom1.Location = new System.Drawing.Point(19, 45);
            this.gridviewCustom1.Name = "gridviewCustom1";
            this.gridviewCustom1.PreventUpdate = false;
            this.gridviewCustom1.Size = new System.Drawing.Size(965, 151);
            this.gridviewCustom1.SortFlag = 1;
            this.gridviewCustom1.TabIndex = 1;
            // 
            // lblConfirmMessage
            // 
            this.lblConfirmMessage.AutoSize = true;
            this.lblConfirmMessage.Location = new System.Drawing.Point(16, 11);
            this.lblConfirmMessage.Name = "lblConfirmMessage";
            this.lblConfirmMessage.Size = new System.Drawing.Size(0, 12);
            this.lblConfirmMessage.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Location = new System.Drawing.Point(401, 234);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(101, 21);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = string.Empty;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(508, 234);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 21);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = string.Empty;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SYLENEX062000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1010, 258);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.panel1);
            this.Name = "SYLENEX062000";
            this.Text = "SYLENEX062000";
            this.Load += new System.EventHandler(this.SYLENEX062000_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.mdidlg, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
