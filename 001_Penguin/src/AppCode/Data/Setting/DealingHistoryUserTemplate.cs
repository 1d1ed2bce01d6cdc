/*
 * Holds the shared grid layout templates for seven history, order and position screens, each class
 * keeping one process-wide object. Each class creates that object on the first call to Instance()
 * and returns the same object afterwards, so every caller reads and writes one set of column
 * lists, counts, sort state and FormInfo. _instance has no setter, so to load another object's
 * values a caller calls InitInstance on the held object. InitInstance overwrites every listed
 * field, and references obtained earlier from Instance() then see the new values. Column lists get
 * their own List in that copy, while the FormInfo object is shared with the source.
 */
using System.Windows.Forms;

namespace Penguin.AppCode.Data.Setting
{
    // 약정내역 템플릿 공유저장  
    public class DealingHistoryUserTemplateSetting
    {
        /// <summary>
        /// Created lazily by Instance(); the constructor is private, so outside this class
        /// Instance() is the only way to get an object.
        /// </summary>
        private static DealingHistoryUserTemplateSetting _instance = null;		//Singleton
        /// <summary>
        /// Kept apart from columnList; nothing here keeps it equal to columnList.Count, so a caller
        /// that changes the list also has to update this if the two are to agree.
        /// </summary>
        private int totalColumn = 0;
        private System.Collections.Generic.List<GridViewColumnSetting> columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
        /// <summary>
        /// Null only until the constructor replaces it with a new FormInfo, so the object from
        /// Instance() starts non-null; InitInstance can later set it to whatever the source holds,
        /// including null.
        /// </summary>
        private Workspace.FormInfo dealingHistoryFormInfo = null;
        private SortOrder sortOrder = SortOrder.None;
        /// <summary>
        /// -1 pairs with SortOrder.None as the starting state, so at start no column index is
        /// marked as sorted.
        /// </summary>
        private int indexSortedColumn = -1;

        #region getter & setter
        public int TotalColumn
        {
            get { return totalColumn; }
            set { totalColumn = value; }
        }

        /// <summary>
        /// The setter stores the caller's list itself, so later edits to that list show through the
        /// shared template; only InitInstance makes a separate List.
        /// </summary>
        public System.Collections.Generic.List<GridViewColumnSetting> ColumnList
        {
            get { return columnList; }
            set { columnList = value; }
        }

        public Workspace.FormInfo DealingHistoryFormInfo
        {
            get { return dealingHistoryFormInfo; }
            set { dealingHistoryFormInfo = value; }
        }

        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }

        public int IndexSortedColumn
        {
            get { return indexSortedColumn; }
            set { indexSortedColumn = value; }
        }
        #endregion

        /// <summary>
        /// Sets the same starting values the field initializers already give: an empty column list,
        /// a fresh FormInfo, no sort and index -1, with totalColumn left at 0.
        /// </summary>
        private DealingHistoryUserTemplateSetting()
        {
            columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
            dealingHistoryFormInfo = new Workspace.FormInfo();
            sortOrder = SortOrder.None;
            indexSortedColumn = -1;
        }

        /// <summary>
        /// The first call creates the object and later calls return that same reference, so a
        /// change made through any caller's reference is seen by all of them.
        /// </summary>
        public static DealingHistoryUserTemplateSetting Instance()
        {
            if (_instance == null)
            {
                _instance = new DealingHistoryUserTemplateSetting();
            }

            return _instance;
        }

        /// <summary>
        /// Overwrites this object's state from newInstance. columnList becomes a new List with the
        /// same elements, so adding or removing columns on one list does not affect the other. A
        /// null newInstance throws NullReferenceException on the first read, before any field has
        /// changed.
        /// </summary>
        public void InitInstance(DealingHistoryUserTemplateSetting newInstance)
        {
            this.totalColumn = newInstance.totalColumn;
            this.columnList = new System.Collections.Generic.List<GridViewColumnSetting>(newInstance.columnList);
            // Shares rather than copies: later edits to this FormInfo also change the one held by
            // newInstance.
            this.dealingHistoryFormInfo = newInstance.DealingHistoryFormInfo;
            this.indexSortedColumn = newInstance.IndexSortedColumn;
            this.sortOrder = newInstance.SortOrder;
        }
    }


    // 주문내역 템플릿 공유저장  
    public class OrderHistoryUSerTemplateSetting
    {
        /// <summary>
        /// Same lazy single-object pattern as the deal history template, kept as its own class so
        /// the order history grid has separate columns, FormInfo and sort state.
        /// </summary>
        private static OrderHistoryUSerTemplateSetting _instance = null;		//Singleton
        private int totalColumn = 0;
        private System.Collections.Generic.List<GridViewColumnSetting> columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
        private Workspace.FormInfo orderHistoryFormInfo = null;
        private SortOrder sortOrder = SortOrder.None;
        /// <summary>
        /// Starts at -1 with sortOrder None, the same unsorted starting state as the deal history
        /// template.
        /// </summary>
        private int indexSortedColumn = -1;

        #region getter & setter
        public int TotalColumn
        {
            get { return totalColumn; }
            set { totalColumn = value; }
        }

        public System.Collections.Generic.List<GridViewColumnSetting> ColumnList
        {
            get { return columnList; }
            set { columnList = value; }
        }

        public Workspace.FormInfo OrderHistoryFormInfo
        {
            get { return orderHistoryFormInfo; }
            set { orderHistoryFormInfo = value; }
        }

        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }

        public int IndexSortedColumn
        {
            get { return indexSortedColumn; }
            set { indexSortedColumn = value; }
        }
        #endregion

        /// <summary>
        /// Gives the singleton an empty column list, a fresh FormInfo, no sort and index -1;
        /// totalColumn stays 0.
        /// </summary>
        private OrderHistoryUSerTemplateSetting()
        {
            columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
            orderHistoryFormInfo = new Workspace.FormInfo();
            sortOrder = SortOrder.None;
            indexSortedColumn = -1;
        }

        /// <summary>
        /// Creates the order history template on first use and returns that same object on every
        /// later call.
        /// </summary>
        public static OrderHistoryUSerTemplateSetting Instance()
        {
            if (_instance == null)
            {
                _instance = new OrderHistoryUSerTemplateSetting();
            }

            return _instance;
        }

        /// <summary>
        /// Copies the count, a new List of the columns, the sort pair and the FormInfo reference;
        /// after this the template and newInstance share one FormInfo object but not one list.
        /// </summary>
        public void InitInstance(OrderHistoryUSerTemplateSetting newInstance)
        {
            this.totalColumn = newInstance.totalColumn;
            this.columnList = new System.Collections.Generic.List<GridViewColumnSetting>(newInstance.columnList);
            this.orderHistoryFormInfo = newInstance.OrderHistoryFormInfo;
            this.indexSortedColumn = newInstance.IndexSortedColumn;
            this.sortOrder = newInstance.SortOrder;
        }
    }

    // 주문목록 템플릿 공유저장  
    public class OrderListUSerTemplateSetting
    {
        private static OrderListUSerTemplateSetting _instance = null;		//Singleton
        private int displayColumn = 0;
        private System.Collections.Generic.List<GridViewColumnSetting> columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
        /// <summary>
        /// Defaults to true, so a fresh template starts with the checkbox column shown until a
        /// caller or InitInstance sets it otherwise.
        /// </summary>
        private bool isDisplayCheckboxColumn = true;
        private Workspace.FormInfo orderListFormInfo = null;
        private SortOrder sortOrder = SortOrder.None;
        /// <summary>
        /// No initializer and the constructor does not set it, so it starts at 0, not -1 as in the
        /// history templates, even though sortOrder starts as None.
        /// </summary>
        private int indexSortedColumn;

        #region getter & setter
        public int DisplayColumn
        {
            get { return displayColumn; }
            set { displayColumn = value; }
        }

        public System.Collections.Generic.List<GridViewColumnSetting> ColumnList
        {
            get { return columnList; }
            set { columnList = value; }
        }

        public bool IsDisplayCheckboxColumn
        {
            get { return isDisplayCheckboxColumn; }
            set { isDisplayCheckboxColumn = value; }
        }

        public Workspace.FormInfo OrderListFormInfo
        {
            get { return orderListFormInfo; }
            set { orderListFormInfo = value; }
        }

        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }

        public int IndexSortedColumn
        {
            get { return indexSortedColumn; }
            set { indexSortedColumn = value; }
        }
        #endregion

        /// <summary>
        /// Only the list and FormInfo are set here; displayColumn, the checkbox flag and the sort
        /// pair keep their initializer or default values of 0, true, None and 0.
        /// </summary>
        private OrderListUSerTemplateSetting()
        {
            columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
            orderListFormInfo = new Workspace.FormInfo();
        }

        /// <summary>
        /// Returns the shared order list template, creating it on the first call.
        /// </summary>
        public static OrderListUSerTemplateSetting Instance()
        {
            if (_instance == null)
            {
                _instance = new OrderListUSerTemplateSetting();
            }

            return _instance;
        }

        /// <summary>
        /// Copies the checkbox flag, column count and a new copy of the column list, then takes
        /// orderListFormInfo and the sort state as is.
        /// </summary>
        public void InitInstance(OrderListUSerTemplateSetting newInstance)
        {
            this.isDisplayCheckboxColumn = newInstance.isDisplayCheckboxColumn;
            this.displayColumn = newInstance.displayColumn;
            // Because the list is copied, a caller who later edits newInstance.ColumnList does not
            // change the shared template's columns.
            this.columnList = new System.Collections.Generic.List<GridViewColumnSetting>(newInstance.columnList);
            this.orderListFormInfo = newInstance.orderListFormInfo;
            this.sortOrder = newInstance.sortOrder;
            this.indexSortedColumn = newInstance.indexSortedColumn;
        }
    }

    // 포지션요약내역 템플릿 공유저장  
    public class PositionSummaryUSerTemplateSetting
    {
        private static PositionSummaryUSerTemplateSetting _instance = null;		//Singleton
        private int displayColumn = 0;
        private System.Collections.Generic.List<GridViewColumnSetting> columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
        /// <summary>
        /// Second column list for the summary area; it is stored, exposed and copied apart from
        /// columnList, and the two lists may hold different columns and counts.
        /// </summary>
        private System.Collections.Generic.List<GridViewColumnSetting> summarycolumnList = new System.Collections.Generic.List<GridViewColumnSetting>();
        private Workspace.FormInfo positionSummaryFormInfo = null;
        /// <summary>
        /// No initializer and the constructor leaves it alone, so it is false until a caller or
        /// InitInstance sets it.
        /// </summary>
        private bool isShowSummaryData;
        /// <summary>
        /// Plain int starting at 0; this class gives its values no meaning and only stores and
        /// copies it.
        /// </summary>
        private int displayCloseButtonMode = 0;

        #region getter & setter
        public int DisplayColumn
        {
            get { return displayColumn; }
            set { displayColumn = value; }
        }

        public System.Collections.Generic.List<GridViewColumnSetting> ColumnList
        {
            get { return columnList; }
            set { columnList = value; }
        }

        public System.Collections.Generic.List<GridViewColumnSetting> SummaryColumnList
        {
            get { return summarycolumnList; }
            set { summarycolumnList = value; }
        }

        public Workspace.FormInfo PositionSummaryFormInfo
        {
            get { return positionSummaryFormInfo; }
            set { positionSummaryFormInfo = value; }
        }

        public bool IsShowSummaryData
        {
            get { return isShowSummaryData; }
            set { isShowSummaryData = value; }
        }

        public int DisplayCloseButtonMode
        {
            get { return displayCloseButtonMode; }
            set { displayCloseButtonMode = value; }
        }

        #endregion

        /// <summary>
        /// Sets only the two lists and FormInfo; displayColumn, isShowSummaryData and
        /// displayCloseButtonMode keep 0, false and 0. Unlike most templates here there is no sort
        /// state to reset.
        /// </summary>
        private PositionSummaryUSerTemplateSetting()
        {
            columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
            summarycolumnList = new System.Collections.Generic.List<GridViewColumnSetting>();
            positionSummaryFormInfo = new Workspace.FormInfo();
        }

        /// <summary>
        /// Creates the position summary template on first use; every later call gets the same
        /// object.
        /// </summary>
        public static PositionSummaryUSerTemplateSetting Instance()
        {
            if (_instance == null)
            {
                _instance = new PositionSummaryUSerTemplateSetting();
            }

            return _instance;
        }

        /// <summary>
        /// Copies the column count, new copies of both column lists, the FormInfo, the show-summary
        /// flag and the close-button mode from newInstance.
        /// </summary>
        public void InitInstance(PositionSummaryUSerTemplateSetting newInstance)
        {
            this.displayColumn = newInstance.displayColumn;
            this.columnList = new System.Collections.Generic.List<GridViewColumnSetting>(newInstance.columnList);
            // Only this field ends up shared with newInstance; both column lists receive new List
            // objects.
            this.positionSummaryFormInfo = newInstance.positionSummaryFormInfo;
            this.summarycolumnList = new System.Collections.Generic.List<GridViewColumnSetting>(newInstance.summarycolumnList);
            this.isShowSummaryData = newInstance.isShowSummaryData;
            this.displayCloseButtonMode = newInstance.displayCloseButtonMode;
        }
    }

    // 订单和头寸模版保存  
    public class PositionListUSerTemplateSetting
    {
        private static PositionListUSerTemplateSetting _instance = null;		//Singleton
        /// <summary>
        /// Most grid settings here come as a _position and _order pair, one for the position grid
        /// and one for the order grid; each half is read and written independently of the other.
        /// </summary>
        private int displayColumn_position = 0;
        private int displayColumn_order = 0;
        private System.Collections.Generic.List<GridViewColumnSetting> columnList_position = new System.Collections.Generic.List<GridViewColumnSetting>();
        private System.Collections.Generic.List<GridViewColumnSetting> columnList_order = new System.Collections.Generic.List<GridViewColumnSetting>();
        /// <summary>
        /// Both checkbox flags default to true, so both grids start with their checkbox column
        /// shown.
        /// </summary>
        private bool isDisplayCheckboxColumn_position = true;
        private bool isDisplayCheckboxColumn_order = true;
        private bool isDisplayByError;
        /// <summary>
        /// System.Drawing.Point is a struct, so assigning it here or in InitInstance copies the X
        /// and Y values instead of sharing an object.
        /// </summary>
        private System.Drawing.Point locationWhenError;
        /// <summary>
        /// No initializer and the constructor leaves it alone, so it starts false.
        /// </summary>
        private bool isOpenOneClickButton;
        private Workspace.FormInfo positionListFormInfo = null;
        // SortOrder처리. 
        private SortOrder sortOrder_position = SortOrder.None;
        /// <summary>
        /// Like the order list template, no initializer, so both sorted-column indexes start at 0
        /// while both sort orders start as None.
        /// </summary>
        private int indexSortedColumn_position;
        private SortOrder sortOrder_order = SortOrder.None;
        private int indexSortedColumn_order;
        /// <summary>
        /// Plain int starting at 0 that this class only stores and copies.
        /// </summary>
        private int displayCloseButtonMode = 0;

        #region getter & setter
        public int DisplayColumn_Position
        {
            get { return displayColumn_position; }
            set { displayColumn_position = value; }
        }

        public int DisplayColumn_Order
        {
            get { return displayColumn_order; }
            set { displayColumn_order = value; }
        }

        public System.Collections.Generic.List<GridViewColumnSetting> ColumnList_Position
        {
            get { return columnList_position; }
            set { columnList_position = value; }
        }

        public System.Collections.Generic.List<GridViewColumnSetting> ColumnList_Order
        {
            get { return columnList_order; }
            set { columnList_order = value; }
        }


        public bool IsDisplayCheckboxColumn_Position
        {
            get { return isDisplayCheckboxColumn_position; }
            set { isDisplayCheckboxColumn_position = value; }
        }

        public bool IsDisplayCheckboxColumn_Order
        {
            get { return isDisplayCheckboxColumn_order; }
            set { isDisplayCheckboxColumn_order = value; }
        }


        public Workspace.FormInfo PositionListFormInfo
        {
            get { return positionListFormInfo; }
            set { positionListFormInfo = value; }
        }

        public SortOrder SortOrder_Position
        {
            get { return sortOrder_position;  }
            set { sortOrder_position = value; }
        }

        public int IndexSortedColumn_Position
        {
            get { return indexSortedColumn_position; }
            set { indexSortedColumn_position = value; }
        }

        public SortOrder SortOrder_Order
        {
            get { return sortOrder_order; }
            set { sortOrder_order = value; }
        }

        public int IndexSortedColumn_Order
        {
            get { return indexSortedColumn_order; }
            set { indexSortedColumn_order = value; }
        }

        public bool IsDisplayByError
        {
            get { return isDisplayByError; }
            set { isDisplayByError = value; }
        }

        public System.Drawing.Point LocationWhenError
        {
            get { return locationWhenError; }
            set { locationWhenError = value; }
        }

        public bool IsOpenOneClickButton
        {
            get { return isOpenOneClickButton; }
            set { isOpenOneClickButton = value; }
        }

        public int DisplayCloseButtonMode
        {
            get { return displayCloseButtonMode; }
            set { displayCloseButtonMode = value; }
        }
        #endregion

        /// <summary>
        /// Sets the two lists, FormInfo and locationWhenError; new Point(0, 0) is equal to the
        /// default Point, so the field holds (0, 0) either way.
        /// </summary>
        private PositionListUSerTemplateSetting()
        {
            columnList_position = new System.Collections.Generic.List<GridViewColumnSetting>();
            columnList_order = new System.Collections.Generic.List<GridViewColumnSetting>();
            positionListFormInfo = new Workspace.FormInfo();
            locationWhenError = new System.Drawing.Point(0, 0);
        }

        /// <summary>
        /// Returns the one shared position and order template, creating it on the first call.
        /// </summary>
        public static PositionListUSerTemplateSetting Instance()
        {
            if (_instance == null)
            {
                _instance = new PositionListUSerTemplateSetting();
            }

            return _instance;
        }

        /// <summary>
        /// Copies all fifteen instance fields from newInstance: both column lists become new Lists,
        /// locationWhenError is copied as a value, and positionListFormInfo is shared with
        /// newInstance. A null newInstance throws before any field changes.
        /// </summary>
        public void InitInstance(PositionListUSerTemplateSetting newInstance)
        {
            this.isDisplayCheckboxColumn_position = newInstance.isDisplayCheckboxColumn_position;
            this.displayColumn_position = newInstance.displayColumn_position;
            this.columnList_position = new System.Collections.Generic.List<GridViewColumnSetting>(newInstance.columnList_position);
            this.isDisplayCheckboxColumn_order = newInstance.isDisplayCheckboxColumn_order;
            this.displayColumn_order = newInstance.displayColumn_order;
            this.columnList_order = new System.Collections.Generic.List<GridViewColumnSetting>(newInstance.columnList_order);
            this.positionListFormInfo = newInstance.positionListFormInfo;
            this.sortOrder_position = newInstance.sortOrder_position;
            this.indexSortedColumn_position = newInstance.indexSortedColumn_position;
            this.sortOrder_order = newInstance.sortOrder_order;
            this.indexSortedColumn_order = newInstance.indexSortedColumn_order;
            this.isDisplayByError = newInstance.isDisplayByError;
            this.locationWhenError = newInstance.locationWhenError;
            this.isOpenOneClickButton = newInstance.isOpenOneClickButton;
            this.displayCloseButtonMode = newInstance.displayCloseButtonMode;
        }
    }

    // 입출금내역 템플릿 공유저장  
    public class ReceipTransferHistoryUserTemplateSetting
    {
        /// <summary>
        /// Lazily created single object for the deposit and withdrawal history template, built the
        /// same way as the deal history template.
        /// </summary>
        private static ReceipTransferHistoryUserTemplateSetting _instance = null;		//Singleton
        private int totalColumn = 0;
        private System.Collections.Generic.List<GridViewColumnSetting> columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
        /// <summary>
        /// Replaced by a new FormInfo in the constructor, so it is non-null on the object from
        /// Instance() until InitInstance copies a null from the source.
        /// </summary>
        private Workspace.FormInfo receiptTransferHistoryFormInfo = null;
        private SortOrder sortOrder = SortOrder.None;
        /// <summary>
        /// -1 with SortOrder.None is the unsorted starting state, matching the other history
        /// templates.
        /// </summary>
        private int indexSortedColumn = -1;

        #region getter & setter
        public int TotalColumn
        {
            get { return totalColumn; }
            set { totalColumn = value; }
        }

        public System.Collections.Generic.List<GridViewColumnSetting> ColumnList
        {
            get { return columnList; }
            set { columnList = value; }
        }

        public Workspace.FormInfo ReceiptTransferHistoryFormInfo
        {
            get { return receiptTransferHistoryFormInfo; }
            set { receiptTransferHistoryFormInfo = value; }
        }

        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }

        public int IndexSortedColumn
        {
            get { return indexSortedColumn; }
            set { indexSortedColumn = value; }
        }
        #endregion

        /// <summary>
        /// Resets to an empty column list, a fresh FormInfo, no sort and index -1; totalColumn
        /// keeps its initial 0.
        /// </summary>
        private ReceipTransferHistoryUserTemplateSetting()
        {
            columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
            receiptTransferHistoryFormInfo = new Workspace.FormInfo();
            sortOrder = SortOrder.None;
            indexSortedColumn = -1;
        }

        /// <summary>
        /// First call creates the template; later calls return the same reference.
        /// </summary>
        public static ReceipTransferHistoryUserTemplateSetting Instance()
        {
            if (_instance == null)
            {
                _instance = new ReceipTransferHistoryUserTemplateSetting();
            }

            return _instance;
        }

        /// <summary>
        /// Overwrites the count, columns and sort pair and takes newInstance's FormInfo object as
        /// is; the column list alone gets a separate List.
        /// </summary>
        public void InitInstance(ReceipTransferHistoryUserTemplateSetting newInstance)
        {
            this.totalColumn = newInstance.totalColumn;
            this.columnList = new System.Collections.Generic.List<GridViewColumnSetting>(newInstance.columnList);
            this.receiptTransferHistoryFormInfo = newInstance.ReceiptTransferHistoryFormInfo;
            this.indexSortedColumn = newInstance.IndexSortedColumn;
            this.sortOrder = newInstance.SortOrder;
        }
    }

    /// <summary>
    /// Lazy single-object template like the others but with no sort state: only the column count,
    /// the column list and the FormInfo are stored and copied.
    /// </summary>
    public class AutoDealingHistoryUserTemplateSetting
    {
        private static AutoDealingHistoryUserTemplateSetting _instance = null;		//Singleton
        private int totalColumn = 0;
        private System.Collections.Generic.List<GridViewColumnSetting> columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
        private Workspace.FormInfo autoDealingHistoryFormInfo = null;

        #region getter & setter
        public int TotalColumn
        {
            get { return totalColumn; }
            set { totalColumn = value; }
        }

        public System.Collections.Generic.List<GridViewColumnSetting> ColumnList
        {
            get { return columnList; }
            set { columnList = value; }
        }

        public Workspace.FormInfo AutoDealingHistoryFormInfo
        {
            get { return autoDealingHistoryFormInfo; }
            set { autoDealingHistoryFormInfo = value; }
        }
        #endregion

        /// <summary>
        /// Gives the template an empty column list and a fresh FormInfo; totalColumn stays 0.
        /// </summary>
        private AutoDealingHistoryUserTemplateSetting()
        {
            columnList = new System.Collections.Generic.List<GridViewColumnSetting>();
            autoDealingHistoryFormInfo = new Workspace.FormInfo();
        }

        /// <summary>
        /// Creates the auto deal history template on the first call and returns that same object
        /// afterwards.
        /// </summary>
        public static AutoDealingHistoryUserTemplateSetting Instance()
        {
            if (_instance == null)
            {
                _instance = new AutoDealingHistoryUserTemplateSetting();
            }

            return _instance;
        }

        /// <summary>
        /// Copies three fields; since this class keeps no sort fields, no sorting state carries
        /// over from newInstance. The column list becomes a new List while the FormInfo object is
        /// shared.
        /// </summary>
        public void InitInstance(AutoDealingHistoryUserTemplateSetting newInstance)
        {
            this.totalColumn = newInstance.totalColumn;
            this.columnList = new System.Collections.Generic.List<GridViewColumnSetting>(newInstance.columnList);
            this.autoDealingHistoryFormInfo = newInstance.AutoDealingHistoryFormInfo;
        }
    }
}
