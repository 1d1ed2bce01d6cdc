/*
 * Shows a rate grid with one row per currency pair, flashes the bid, ask and change cells as rates
 * are pushed, lets rows be dragged into a new order, and opens or sends orders from clicks on bid
 * and ask cells. Each Raw.UpdateRate push runs LoadData, which sets a +6 or -6 countdown that the
 * animation timer steps back to zero. _CPsList holds the pairs in row order, its first
 * _CPsDisplayCnt entries being the rows, so drags, the search dialog and setting loads keep list
 * and rows aligned. Each display mode keeps its own column list and widths, and the order method
 * is a static code shared by all instances.
 */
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
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;
using Cytara.Controls;
using Penguin.Controls.DragDropLib;
using Penguin.Data;
using Penguin.Dialogs;

namespace Penguin.Forms
{
	/// <summary>
	/// MDI child window for the rate list. All drawing and input go through _dgv, the inner grid of
	/// mainRateListDGV, and order and chart actions are forwarded to the main window, cast to
	/// HRSFX002000.
	/// </summary>
	public class HRSFX021000 : MDIForm
	{
		/// <summary>
		/// Created and started in OnShown with the theme's AnimationInterval, so no flash fading
		/// happens before the form is first shown; stopped and disposed in HRSFX021000_FormClosed.
		/// </summary>
		private Timer _animationTimer;

		/// <summary>
		/// Latest pushed rate, written by Raw_UpdateRate just before LoadData reads it; only one
		/// push is held at a time, so LoadData has to run right after each assignment.
		/// </summary>
		private AppCode.Data.PushRate newRate;

		/// <summary>
		/// Per-row flash countdown for the bid cells, indexed like the grid rows. LoadData sets 6
		/// after a rise and -6 after a fall, and each AnimationAction_Tick moves it one step toward
		/// 0 through ArrowColor; at 0 the cell has its plain row colours. PopulateDataGridViewRow
		/// appends one 0 per row it adds, which keeps the index alignment.
		/// </summary>
		private List<int> arrowBid;

		/// <summary>
		/// Same countdown as arrowBid, for the ask cells in Ratelist_2.
		/// </summary>
		private List<int> arrowAsk;

		/// <summary>
		/// Same countdown as arrowBid, for the change cells in Ratelist_8.
		/// </summary>
		private List<int> arrowRatio;

		/// <summary>
		/// Theme colours copied from ColorSetting.CurrentThemeSetting by initColors; they are read
		/// again whenever a design setting is saved, through SettingsSavingEventHandler.
		/// </summary>
		private Color TextColor;

		private Color ColorBgDown;

		private Color TextColorDown;

		private Color ColorBgUp;

		private Color TextColorUp;

		private Color CPColor;

		private Color TickLineColor;

		/// <summary>
		/// Row background colours from the current theme, set in SetupTheme: even row indexes use
		/// _DefaultCellColor and odd ones _AlternateRowColor, both in Apply and when a flash ends
		/// in ArrowColor.
		/// </summary>
		private Color _DefaultCellColor;

		private Color _AlternateRowColor;

		/// <summary>
		/// Text colours for the percent-change column, picked by UpdatePercentChangeTextColor from
		/// the sign of the value.
		/// </summary>
		private Color MinusPriceTextColor;

		private Color ZeroPriceTextColor;

		private Color PlusPriceTextColor;

		/// <summary>
		/// Set by LoadXMLSetting so that the next ReOrderDGVColumns keeps the widths just loaded
		/// and copies them into the current mode's width array instead of swapping arrays; that
		/// call clears it again.
		/// </summary>
		private bool m_IsLoadSetting;

		/// <summary>
		/// Consulted before each one-click order in _dgv_CellMouseUp: its interval is set from the
		/// lot text, and no order is sent while IsSafety returns false.
		/// </summary>
		private OrderSafetyTimer _orderSafetyTimer = new OrderSafetyTimer();

		/// <summary>
		/// Receives the dealt price out parameter of JsonData.SendOrder; it is written from the
		/// BackgroundWorker thread in bgwOrder_DoWork.
		/// </summary>
		private decimal _dealtPrice = 0.0m;

		private List<int> sCols = new List<int>();

		/// <summary>
		/// Resource manager for this form's strings, always looked up with _culInfo; its resources
		/// are released in HRSFX021000_FormClosed.
		/// </summary>
		private ResourceManager _rm = new ResourceManager(typeof(Languages.HRSFX021000));

		/// <summary>
		/// The fourteen column objects are configured in InitDefaultGridViewLayout and added in
		/// order col0 to col13, so a column's index equals the number in its Ratelist_ name. col3
		/// is the only editable column, holding the lot, and col13 draws the tick line.
		/// </summary>
		private DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();

		private DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();

		private DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();

		private CusDataGridViewNumericUpDownColumn col3 = new CusDataGridViewNumericUpDownColumn();

		private DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();

		private DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();

		private DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();

		private DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();

		private DataGridViewTextBoxColumn col8 = new DataGridViewTextBoxColumn();

		private DataGridViewTextBoxColumn col9 = new DataGridViewTextBoxColumn();

		private DataGridViewTextBoxColumn col10 = new DataGridViewTextBoxColumn();

		private DataGridViewTextBoxColumn col11 = new DataGridViewTextBoxColumn();

		private DataGridViewTextBoxColumn col12 = new DataGridViewTextBoxColumn();

		private Controls.Datagridview.TickRateColumn col13 = new Controls.Datagridview.TickRateColumn();

		private const string NORMAL_ORDER_METHOD = "Normal Order";

		private const string STREAMING_ORDER_METHOD = "Streaming Order";

		private const string ONECLICK_ORDER_METHOD = "OneClick Order";

		private const string SIMPLE_RATE_DISPLAY = "Simple Rate";

		private const string LOT_NO_INPUT_DISPLAY = "Lot No Input";

		private const string DGV_COL0_NAME = "Ratelist_0";

		private const string DGV_COL1_NAME = "Ratelist_1";

		private const string DGV_COL2_NAME = "Ratelist_2";

		private const string DGV_COL3_NAME = "Ratelist_3";

		private const string DGV_COL4_NAME = "Ratelist_4";

		private const string DGV_COL5_NAME = "Ratelist_5";

		private const string DGV_COL6_NAME = "Ratelist_6";

		private const string DGV_COL7_NAME = "Ratelist_7";

		private const string DGV_COL8_NAME = "Ratelist_8";

		private const string DGV_COL9_NAME = "Ratelist_9";

		private const string DGV_COL10_NAME = "Ratelist_10";

		private const string DGV_COL11_NAME = "Ratelist_11";

		private const string DGV_COL12_NAME = "Ratelist_12";

		private const string DGV_COL13_NAME = "Ratelist_13";

		private const int TOTALCOLUMNS = 14;

		/// <summary>
		/// Width scale factors for font sizes 0 to 4; FontSize assigns the same values to fRatio as
		/// literals.
		/// </summary>
		private const float RATIO_FONT_SIZE1 = 0.84f;

		private const float RATIO_FONT_SIZE2 = 1f;

		private const float RATIO_FONT_SIZE3 = 1.2f;

		private const float RATIO_FONT_SIZE4 = 1.42f;

		private const float RATIO_FONT_SIZE5 = 1.84f;

		/// <summary>
		/// Scale currently applied to the column widths; at 1 the grid uses the widths stored in
		/// aLst_ColumnWidthOrigin unchanged.
		/// </summary>
		private float fRatio = 1f;

		/// <summary>
		/// Width of each of the 14 columns, as strings, at scale 1. Filled in the constructor and
		/// corrected by FontSize when the user has resized a column; FontSize multiplies these by
		/// fRatio.
		/// </summary>
		private ArrayList aLst_ColumnWidthOrigin = new ArrayList();

		/// <summary>
		/// Widths that FontSize itself last applied. If a column differs from this at the next
		/// FontSize call, the user changed it, and its baseline in aLst_ColumnWidthOrigin is
		/// recomputed from the current width.
		/// </summary>
		private ArrayList aLst_ColumnWidthChange = new ArrayList();

		/// <summary>
		/// How many leading entries of _simpleColList or _lotColList are visible; the remaining
		/// names keep their order in the list but stay hidden.
		/// </summary>
		private int _SimpleDisplayColCnt;

		private int _LotDisplayColCnt;

		/// <summary>
		/// Cleared by OnLotChanged; while false, the next UpdateLotValue call writes nothing and
		/// only sets it back to true, so exactly one call after a lot edit in this form is skipped.
		/// </summary>
		private bool _canUpdateLotValue = true;

		/// <summary>
		/// Per-mode column widths indexed by column index. ReOrderDGVColumns saves the grid's
		/// current widths into the array of the mode being left and applies the array of the mode
		/// being entered. Both arrays start with the same values.
		/// </summary>
		private int[] ColumnWidthSimple = new int[14]
		{
			85,
			70,
			70,
			86,
			90,
			60,
			145,
			145,
			70,
			60,
			75,
			100,
			70,
			145
		};

		private int[] ColumnWidthLot = new int[14]
		{
			85,
			70,
			70,
			86,
			90,
			60,
			145,
			145,
			70,
			60,
			75,
			100,
			70,
			145
		};

		/// <summary>
		/// Column and row of the cell last reported by CellMouseDown, CellMouseUp or
		/// CellMouseEnter; a row of -1 means a header. The cell context menu handlers and
		/// LoadData's pressed-cell check rely on them.
		/// </summary>
		private int _cellColumnIndex;

		private int _cellRowIndex;

		/// <summary>
		/// Number of leading _CPsList entries shown as grid rows; the rest of _CPsList holds pairs
		/// that are kept for the search dialog and the saved settings but not shown.
		/// </summary>
		private int _CPsDisplayCnt;

		/// <summary>
		/// Values the bid, ask and change cells held before LoadData overwrote them, compared with
		/// the new values to pick the flash direction.
		/// </summary>
		private double oldVal1;

		private double oldVal2;

		private double oldVal8;

		/// <summary>
		/// Drag threshold: a rectangle of SystemInformation.DragSize centred on the left-button
		/// press; Rectangle.Empty means this press can't start a row drag.
		/// </summary>
		private Rectangle dragBoxFromMouseDown;

		/// <summary>
		/// Row pressed at the start of a drag; _dgv_DragDrop uses it as the source index for both
		/// the grid rows and _CPsList.
		/// </summary>
		private int rowIndexFromMouseDown;

		/// <summary>
		/// Row under the pointer at drop time, from a hit test; -1 when the drop lands outside the
		/// rows, which cancels the move.
		/// </summary>
		private int rowIndexOfItemUnderMouseToDrop;

		/// <summary>
		/// Set by _dgv_DragLeave; AnimationAction_Tick uses it to restart the drag once the pointer
		/// comes back over the form with the button still held.
		/// </summary>
		private bool isDragLeave;

		/// <summary>
		/// Drag image: a 20-pixel-high strip of the grid at the dragged row. Non-null only between
		/// the start of a drag and its drop.
		/// </summary>
		private Bitmap gvbmp;

		/// <summary>
		/// Whether tooltips are on, as last set by Tooltip; used for the cell menu tooltips and
		/// passed to the column settings dialog.
		/// </summary>
		private bool _enableTooltip;

		/// <summary>
		/// True in Lot No Input mode, false in Simple Rate mode; selects which column list, count
		/// and width array the other methods use.
		/// </summary>
		private bool _lotInputDisplayMode;

		/// <summary>
		/// Current order method code, written by controlCheckedOrderMethod, ProcessData and the
		/// startup switch: 8 quick, 0 normal, 1 streaming, 2 one-click, 3 to 7 the IfLimit, IfStop,
		/// IfTrail, OCOStop and OCOTrail variants. Being static, it is the same value for every
		/// rate list instance; it is saved with the settings and selects the order legs in
		/// getOrderData.
		/// </summary>
		private static int _registeredOrderMethod;

		/// <summary>
		/// Display mode string, "Simple Rate" or "Lot No Input", saved in settings and compared by
		/// LoadXMLSetting and TBSettingsBtn_Click; the two Process…DisplayMode methods keep it in
		/// step with _lotInputDisplayMode.
		/// </summary>
		private string _registeredDisplayMode;

		/// <summary>
		/// Window titles loaded in SetupLanguage; controlCheckedOrderMethod writes one of them to
		/// Text and to the control panel and then appends the cross and dealt-message suffixes.
		/// </summary>
		private string NORMAL_ORDER_FORM_TITLE;

		private string QUICK_ORDER_FORM_TITLE;

		private string STREAMING_ORDER_FORM_TITLE;

		private string ONECLICK_ORDER_FORM_TITLE;

		private string m_strOneClick_IfLimitTitle;

		private string m_strOneClick_IfStopTitle;

		private string m_strOneClick_IfTrailTitle;

		private string m_strOneClick_OCOStopTitle;

		private string m_strOneClick_OCOTrailTitle;

		/// <summary>
		/// Title suffixes from SetupLanguage: m_HaveCross when the relevant cross-order setting is
		/// 1, otherwise m_NoCross, plus m_DealtMessage when ShowDealAcceptanceMsg is 0.
		/// </summary>
		private string m_HaveCross;

		private string m_NoCross;

		private string m_DealtMessage;

		/// <summary>
		/// Inner grid of mainRateListDGV, assigned in InitObjects; HRSFX021000_FormClosed disposes
		/// it and sets it to null, so nothing may touch it after close.
		/// </summary>
		private CustomDataGridview _dgv;

		/// <summary>
		/// Pair search dialog, created once with argument 1 and reused; each change to the pair
		/// order or count made here is passed to it through updateData. Cleared and disposed on
		/// close.
		/// </summary>
		private HRSFX020001 _hrsfx020001;

		/// <summary>
		/// The pairs in display order; entry i belongs to grid row i for i below _CPsDisplayCnt,
		/// which _dgv_CellFormatting relies on when it styles the pair column.
		/// </summary>
		private List<CURRENCYPAIR> _CPsList;

		/// <summary>
		/// Full ordered column-name list for each mode; entries beyond the mode's display count are
		/// hidden but keep their place so they are saved with their widths.
		/// </summary>
		private StringCollection _simpleColList;

		private StringCollection _lotColList;

		/// <summary>
		/// Visible part of each mode's list: its first _SimpleDisplayColCnt or _LotDisplayColCnt
		/// names, passed to ReOrderDGVColumns on a mode switch.
		/// </summary>
		private StringCollection m_SimpleDisplayCols;

		private StringCollection m_LotDisplayCols;

		private IContainer components;

		private ContextMenuStrip menu_ContextMenuStrip;

		private ToolStripMenuItem toolStrip_CurrencyPairSearch;

		private ToolStripMenuItem toolStrip_OrderMethod;

		private ToolStripMenuItem toolStrip_NormalOrder;

		private ToolStripMenuItem toolStrip_StreamingOrder;

		private ToolStripMenuItem toolStrip_OneClickOrder;

		private ToolStripMenuItem toolStrip_DisplayMode;

		private ToolStripMenuItem toolStrip_SimpleRate;

		private ToolStripMenuItem toolStrip_LotNoInput;

		private ToolTip control_toolTip;

		private ContextMenuStrip cell_contextMenuStrip;

		private ToolStripMenuItem cellToolStripMenuItemQuickOrder;

		private ToolStripMenuItem cellToolStripMenuItemMarket;

		private ToolStripMenuItem cellToolStripMenuItemLimit;

		private ToolStripMenuItem cellToolStripMenuItemStopLoss;

		private ToolStripMenuItem cellToolStripMenuItemTimeMarket;

		private ToolStripMenuItem cellToolStripMenuItemTimeLimit;

		private ToolStripMenuItem cellToolStripMenuItemDisplayChart;

		private ToolStripMenuItem cellToolStripMenuItemCreateAlert;

		private ToolStripMenuItem cellToolStripMenuItemCommentSetting;

		private MDIControlPanel mdiControlPanel1;

		private GridviewCustom mainRateListDGV;

		private ToolStripMenuItem toolStrip_OneClickOrder_IfLimit;

		private ToolStripMenuItem toolStrip_OneClickOrder_IfStop;

		private ToolStripMenuItem toolStrip_OneClickOrder_IfTrail;

		private ToolStripMenuItem toolStrip_OneClickOrder_OCOStop;

		private ToolStripMenuItem toolStrip_OneClickOrder_OCOTrail;

		private ToolStripMenuItem cellToolStripMenuItemTimeStopLoss;

		private ToolStripMenuItem toolStrip_QuickOrder;

		private ContextMenuStrip contextMenuStripDisplayStyle;

		private ToolStripMenuItem toolStripMenuItemDesignSetting;

		private ToolStripMenuItem itemOrderSettingDisplay;

		private ToolStripMenuItem cellToolStripMenuItemTrail;

		private delegate void ProgressData();

		/// <summary>
		/// The build order matters: each step reads what an earlier one set, and the layout step
		/// adds the columns and rows and also applies the stored order method.
		/// </summary>
		public HRSFX021000()
		{
			InitializeComponent();
			// Sets _dgv and fills _CPsList and _CPsDisplayCnt; InitDefaultGridViewLayout below
			// needs all three to add the rows.
			InitObjects();
			initColors();
			// Titles have to be loaded before InitDefaultGridViewLayout, whose order-method switch
			// writes them into Text.
			SetupLanguage();
			// Sets the row background colours before Apply or any flash uses them.
			SetupTheme();
			InitDefaultGridViewLayout();
			// Takes each column's width after the layout step has set it, as the scale-1 baseline
			// for FontSize; the loop expects the 14 columns added there. Example: col6 was set to
			// 105, so its baseline is "105".
			aLst_ColumnWidthOrigin.Clear();
			for (int i = 0; i < 14; i++)
			{
				aLst_ColumnWidthOrigin.Add(_dgv.Columns[i].Width.ToString());
			}
			// Removed again in OnClosed; while registered, saving a design setting recolours this
			// grid.
			ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		/// <summary>
		/// Rate pushes, the flash timer and row dragging are connected only here, after the window
		/// is first shown.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Raw.UpdateRate is a static event; OnClosed removes this handler, otherwise the
			// closed form would keep receiving pushes.
			Raw.UpdateRate += Raw_UpdateRate;
			_animationTimer = new Timer();
			// Each tick steps every flash countdown by one. A flash set to 6 is drawn with the
			// gradients for 6, 5, 4, 3, 2 and 1 on six ticks, and the seventh tick restores the
			// plain colours.
			_animationTimer.Interval = AppCode.ThemeManager.Current().AnimationInterval;
			_animationTimer.Tick += AnimationAction_Tick;
			_animationTimer.Start();
			_dgv.AllowDrop = true;
			_dgv.MouseDown += _dgv_MouseDown;
			_dgv.MouseMove += _dgv_MouseMove;
			_dgv.DragDrop += _dgv_DragDrop;
			_dgv.DragOver += _dgv_DragOver;
			_dgv.DragEnter += _dgv_DragEnter;
			_dgv.DragLeave += _dgv_DragLeave;
		}

		/// <summary>
		/// Tells the shell drop helper the drag left this target, so it hides the drag image, and
		/// records the leave for AnimationAction_Tick.
		/// </summary>
		private void _dgv_DragLeave(object sender, EventArgs e)
		{
			((IDropTargetHelper)new DragDropHelper()).DragLeave();
			isDragLeave = true;
		}

		private void _dgv_DragEnter(object sender, DragEventArgs e)
		{
			// Accepts only drags whose data is a DataGridViewRow, which is what _dgv_MouseMove
			// puts in. For anything else AllowDrop is switched off, and _dgv_MouseDown switches it
			// back on at the next left press. Any exception is swallowed, leaving the drag effect
			// as it was.
			try
			{
				DataGridViewRow dataGridViewRow = (DataGridViewRow)e.Data.GetData(typeof(DataGridViewRow));
				if (dataGridViewRow != null)
				{
					// The shell helper takes a point in client coordinates, so the screen position
					// in the event is converted first.
					Point point = _dgv.PointToClient(new Point(e.X, e.Y));
					e.Effect = DragDropEffects.Move;
					Win32Point pt = default(Win32Point);
					pt.x = point.X;
					pt.y = point.Y;
					((IDropTargetHelper)new DragDropHelper()).DragEnter(Handle, (System.Windows.Forms.DataObject)e.Data, ref pt, (int)e.Effect);
				}
				else
				{
					_dgv.AllowDrop = false;
				}
			}
			catch
			{
			}
		}

		private void _dgv_DragOver(object sender, DragEventArgs e)
		{
			// Keeps reporting Move and feeds the pointer position, relative to the form, to the
			// shell helper so it can move the drag image.
			e.Effect = DragDropEffects.Move;
			Point point = PointToClient(Cursor.Position);
			Win32Point pt = default(Win32Point);
			pt.x = point.X;
			pt.y = point.Y;
			((IDropTargetHelper)new DragDropHelper()).DragOver(ref pt, (int)e.Effect);
		}

		public void ReleaseDragResouce(DragEventArgs e)
		{
			// Public way to end a drag without moving anything: tells the helper the drop happened
			// with effect None, clears the drag image and resets the cursors to the arrow.
			e.Effect = DragDropEffects.None;
			Point point = PointToClient(new Point(e.X, e.Y));
			Win32Point pt = default(Win32Point);
			pt.x = point.X;
			pt.y = point.Y;
			((IDropTargetHelper)new DragDropHelper()).Drop((System.Windows.Forms.DataObject)e.Data, ref pt, (int)e.Effect);
			gvbmp = null;
			Cursor = Cursors.Arrow;
			_dgv.Cursor = Cursors.Arrow;
			Cursor.Current = Cursors.Arrow;
		}

		private void _dgv_DragDrop(object sender, DragEventArgs e)
		{
			// The body is marshalled to the form's thread with Invoke and finishes before the
			// handler returns.
			Invoke(new MethodInvoker(delegate
			{
				// The drag image is dropped and the helper told of the drop before any move, so
				// the image goes away even when no move is made.
				gvbmp = null;
				e.Effect = DragDropEffects.None;
				Point point3 = PointToClient(new Point(e.X, e.Y));
				Win32Point pt2 = default(Win32Point);
				pt2.x = point3.X;
				pt2.y = point3.Y;
				((IDropTargetHelper)new DragDropHelper()).Drop((System.Windows.Forms.DataObject)e.Data, ref pt2, (int)e.Effect);
				// Hit test in grid coordinates; a drop outside the rows gives -1 and no move
				// happens.
				Point pos = _dgv.PointToClient(new Point(e.X, e.Y));
				rowIndexOfItemUnderMouseToDrop = _dgv.HitTest(pos.X, pos.Y).RowIndex;
				DataGridViewRow SRow = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
				if (SRow != null && SRow.Index >= 0 && rowIndexOfItemUnderMouseToDrop >= 0)
				{
					// The row and the matching _CPsList entry are moved the same way, so list
					// index and row index keep matching. Example: dragging row 1 onto row 4
					// removes it first, rows 2 to 4 shift up, and reinserting at 4 leaves it just
					// below the old row 4.
					_dgv.Rows.RemoveAt(rowIndexFromMouseDown);
					_dgv.Rows.Insert(rowIndexOfItemUnderMouseToDrop, SRow);
					CURRENCYPAIR item = _CPsList[rowIndexFromMouseDown];
					_CPsList.RemoveAt(rowIndexFromMouseDown);
					_CPsList.Insert(rowIndexOfItemUnderMouseToDrop, item);
					// The search dialog gets the new order so it lists the same sequence.
					_hrsfx020001.updateData(_CPsDisplayCnt, _CPsList);
				}
				Cursor = Cursors.Arrow;
				_dgv.Cursor = Cursors.Arrow;
				Refresh();
			}));
		}

		private void _dgv_MouseDown(object sender, MouseEventArgs e)
		{
			// Decides whether this left press may start a row drag; the drag itself waits for
			// _dgv_MouseMove.
			if (e.Button == MouseButtons.Left)
			{
				if (!_dgv.AllowDrop)
				{
					// Undoes the AllowDrop = false left behind by _dgv_DragEnter after a drag that
					// carried no row.
					_dgv.AllowDrop = true;
				}
				rowIndexFromMouseDown = _dgv.HitTest(e.X, e.Y).RowIndex;
				int columnIndex = _dgv.HitTest(e.X, e.Y).ColumnIndex;
				// Presses on a header row (index -1) or in the Ratelist_0, Ratelist_6 or
				// Ratelist_7 columns never start a drag.
				if (rowIndexFromMouseDown >= 0 && _dgv.Columns[columnIndex].Name != "Ratelist_0" && _dgv.Columns[columnIndex].Name != "Ratelist_6" && _dgv.Columns[columnIndex].Name != "Ratelist_7")
				{
					Size dragSize = SystemInformation.DragSize;
					// Example: with a 4 by 4 drag size and a press at (100, 50), the box runs from
					// (98, 48) to (102, 52); moving outside it starts the drag.
					dragBoxFromMouseDown = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
				}
				else
				{
					dragBoxFromMouseDown = Rectangle.Empty;
				}
			}
		}

		/// <summary>
		/// The row drag starts only once the pointer leaves dragBoxFromMouseDown with the left
		/// button held, so a click on a bid or ask cell reaches _dgv_CellMouseUp.
		/// </summary>
		private void _dgv_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
				{
					// The whole grid is drawn to a bitmap and a 20-pixel strip starting at the top
					// of the row's first cell is copied out, so the drag image shows the row as it
					// looks on screen.
					Point location = _dgv.GetCellDisplayRectangle(0, rowIndexFromMouseDown, cutOverflow: false).Location;
					Bitmap bitmap = new Bitmap(_dgv.Width, _dgv.Height);
					_dgv.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
					gvbmp = new Bitmap(_dgv.Width, 20);
					Graphics graphics = Graphics.FromImage(gvbmp);
					Rectangle rect = new Rectangle(0, location.Y, _dgv.Width, 20);
					graphics.DrawImage(bitmap, 0, 0, rect, GraphicsUnit.Pixel);
					// Started through the main window's Invoke; DoDragDrop runs a modal loop that
					// returns only when the drag ends.
					Workspace.Parent.Invoke(new MethodInvoker(delegate
					{
						Controls.DragDropLib.DataObject dataObject = new Controls.DragDropLib.DataObject();
						ShDragImage shDragImage = default(ShDragImage);
						Win32Size sizeDragImage = default(Win32Size);
						sizeDragImage.cx = gvbmp.Width;
						sizeDragImage.cy = gvbmp.Height;
						shDragImage.sizeDragImage = sizeDragImage;
						shDragImage.hbmpDragImage = gvbmp.GetHbitmap();
						// Magenta is the colour key, so magenta pixels in the strip are drawn
						// transparent by the shell.
						shDragImage.crColorKey = Color.Magenta.ToArgb();
						((IDragSourceHelper)new DragDropHelper()).InitializeFromBitmap(ref shDragImage, dataObject);
						// The row object itself is the drag data, which is how _dgv_DragEnter and
						// _dgv_DragDrop recognise and retrieve it.
						DoDragDrop(_dgv.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
					}));
				}
			}
		}

		private void AnimationAction_Tick(object sender, EventArgs e)
		{
			// No row was populated, so there are no countdowns to step.
			if (arrowBid.Count == 0)
			{
				return;
			}
			// Assumes arrowBid, arrowAsk and arrowRatio each hold one entry per grid row, as
			// PopulateDataGridViewRow builds them.
			for (int i = 0; i < _dgv.Rows.Count; i++)
			{
				Color backgroundColor = ((i % 2 == 0) ? _DefaultCellColor : _AlternateRowColor);
				// ArrowColor paints the cell for the current count and returns the count moved one
				// step toward zero, which is stored back.
				arrowBid[i] = ArrowColor(arrowBid[i], backgroundColor, _dgv.Rows[i].Cells["Ratelist_1"] as DGVCellMouseEffect);
				arrowAsk[i] = ArrowColor(arrowAsk[i], backgroundColor, _dgv.Rows[i].Cells["Ratelist_2"] as DGVCellMouseEffect);
				arrowRatio[i] = ArrowColor(arrowRatio[i], backgroundColor, _dgv.Rows[i].Cells["Ratelist_8"] as DGVCellMouseEffect);
			}
			// Restarts a drag that left the form: if the drag image still exists, the left button
			// is down, the pointer is inside the client area and a DragLeave happened, the same
			// bitmap and row are dragged again. Clearing isDragLeave first limits this to one
			// restart per leave.
			if (gvbmp != null && Control.MouseButtons == MouseButtons.Left && ClientRectangle.Contains(PointToClient(Control.MousePosition)) && isDragLeave)
			{
				isDragLeave = false;
				Console.WriteLine("Redraw image");
				Workspace.Parent.Invoke(new MethodInvoker(delegate
				{
					Controls.DragDropLib.DataObject dataObject = new Controls.DragDropLib.DataObject();
					ShDragImage shDragImage = default(ShDragImage);
					Win32Size sizeDragImage = default(Win32Size);
					sizeDragImage.cx = gvbmp.Width;
					sizeDragImage.cy = gvbmp.Height;
					shDragImage.sizeDragImage = sizeDragImage;
					shDragImage.hbmpDragImage = gvbmp.GetHbitmap();
					shDragImage.crColorKey = Color.Magenta.ToArgb();
					((IDragSourceHelper)new DragDropHelper()).InitializeFromBitmap(ref shDragImage, dataObject);
					DoDragDrop(_dgv.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
				}));
			}
		}

		public void ShowOrder(OrderOutcome report)
		{
			// Result callback handed to OrderResultWatcher in _dgv_CellMouseUp; the result dialog
			// appears only while ShowDealAcceptanceMsg is 1.
			if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
			{
				CommonUtility.ShowOrderResult(report, _culInfo, this);
			}
		}

		private void ShowSuccessMessage()
		{
			// Second callback for OrderResultWatcher; shows the acceptance message under the same
			// ShowDealAcceptanceMsg check, and skips it if this form has already been disposed.
			if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
			{
				ResourceManager resourceManager = new ResourceManager(typeof(Languages.OrderMessages));
				if (!IsDisposed)
				{
					CommonUtility.ShowMessage(resourceManager.GetString("msg_02_095", _culInfo), null, resourceManager.GetString("msg_02_003", _culInfo), this);
				}
			}
		}

		private void SettingsSavingEventHandler(object _sender, EventArgs _event)
		{
			// Colours are re-read before Apply so Apply paints with the saved values; Invalidate
			// then redraws the whole grid.
			initColors();
			Apply();
			_dgv.Invalidate();
		}

		private void Apply()
		{
			// Cells whose countdown is not 0 keep their flash colours; the animation tick gives
			// them the new plain colours once it reaches 0. The loop reads arrowBid, arrowAsk and
			// arrowRatio by row index, so they must match the row count.
			for (int i = 0; i < _dgv.Rows.Count; i++)
			{
				Color color = ((i % 2 == 0) ? _DefaultCellColor : _AlternateRowColor);
				if (arrowBid[i] == 0)
				{
					_dgv.Rows[i].Cells["Ratelist_1"].Style.BackColor = color;
					_dgv.Rows[i].Cells["Ratelist_1"].Style.ForeColor = TextColor;
				}
				if (arrowAsk[i] == 0)
				{
					_dgv.Rows[i].Cells["Ratelist_2"].Style.BackColor = color;
					_dgv.Rows[i].Cells["Ratelist_2"].Style.ForeColor = TextColor;
				}
				if (arrowRatio[i] == 0)
				{
					_dgv.Rows[i].Cells["Ratelist_8"].Style.BackColor = color;
					_dgv.Rows[i].Cells["Ratelist_8"].Style.ForeColor = TextColor;
				}
				if (_dgv.Rows[i].Cells["Ratelist_11"].Value != null)
				{
					// The percent column's colour depends on its current value, so it is
					// recomputed rather than set to TextColor.
					_dgv.Rows[i].Cells["Ratelist_11"].Style.ForeColor = UpdatePercentChangeTextColor(_dgv.Rows[i].Cells["Ratelist_11"].Value.ToString());
				}
				_dgv.Rows[i].Cells["Ratelist_13"].Style.ForeColor = TickLineColor;
				_dgv.Rows[i].Cells["Ratelist_4"].Style.ForeColor = TextColor;
				_dgv.Rows[i].Cells["Ratelist_4"].Style.ForeColor = TextColor;
				_dgv.Rows[i].Cells["Ratelist_5"].Style.ForeColor = TextColor;
				_dgv.Rows[i].Cells["Ratelist_6"].Style.ForeColor = TextColor;
				_dgv.Rows[i].Cells["Ratelist_7"].Style.ForeColor = TextColor;
				_dgv.Rows[i].Cells["Ratelist_9"].Style.ForeColor = TextColor;
				_dgv.Rows[i].Cells["Ratelist_10"].Style.ForeColor = TextColor;
				_dgv.Rows[i].Cells["Ratelist_12"].Style.ForeColor = TextColor;
				_dgv.Rows[i].Cells["Ratelist_3"].Style.ForeColor = TextColor;
				_dgv.Rows[i].Cells["Ratelist_0"].Style.ForeColor = CPColor;
			}
		}

		private void initColors()
		{
			// A tick colour whose Name is "0" is treated as unset and replaced, in the shared
			// theme setting, by the default colour model for the parent window's theme.
			if (ColorSetting.CurrentThemeSetting.LSTickColor.Name == "0")
			{
				ColorModel colorModel = DefaultColorModels.ForTheme(AppCode.Data.Workspace.Parent.Theme);
				ColorSetting.CurrentThemeSetting.LSTickColor = colorModel.LSTickColor;
			}
			TextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
			ColorBgUp = ColorSetting.CurrentThemeSetting.LSIncreasedValueBackgroundColor;
			TextColorUp = ColorSetting.CurrentThemeSetting.LSIncreasedValueTextColor;
			ColorBgDown = ColorSetting.CurrentThemeSetting.LSDecreasedValueBackgroundColor;
			TextColorDown = ColorSetting.CurrentThemeSetting.LSDecreasedValueTextColor;
			CPColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
			TickLineColor = ColorSetting.CurrentThemeSetting.LSTickColor;
			MinusPriceTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
			ZeroPriceTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
			PlusPriceTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
			// Column templates get the colours too, so rows added later start with them.
			col0.CellTemplate.Style.ForeColor = CPColor;
			col13.DefaultCellStyle.ForeColor = TickLineColor;
			// One chained assignment gives the templates of columns 1 to 12 TextColor.
			col1.CellTemplate.Style.ForeColor = (col2.CellTemplate.Style.ForeColor = (col3.CellTemplate.Style.ForeColor = (col4.CellTemplate.Style.ForeColor = (col5.CellTemplate.Style.ForeColor = (col6.CellTemplate.Style.ForeColor = (col7.CellTemplate.Style.ForeColor = (col8.CellTemplate.Style.ForeColor = (col9.CellTemplate.Style.ForeColor = (col10.CellTemplate.Style.ForeColor = (col11.CellTemplate.Style.ForeColor = (col12.CellTemplate.Style.ForeColor = TextColor)))))))))));
		}

		private void Raw_UpdateRate(object sender, TranferEvent e)
		{
			// Only the latest push is kept; LoadData reads it from the field straight away.
			newRate = e.Current;
			LoadData();
		}

		protected override void OnClosed(EventArgs e)
		{
			// Removes the two registrations made in the constructor and in OnShown, so neither
			// design saves nor rate pushes reach the closed form.
			ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
			Raw.UpdateRate -= Raw_UpdateRate;
			// Before base.OnClosed, as it reads widths and pair order from _dgv and _CPsList: under Mono
			// the main window's MDI client disposes a window of its own (the grid with it) in the Closed
			// event, before FormClosed.
			SaveCurrentFormState();
			base.OnClosed(e);
		}

		/// <summary>
		/// Paints one flash step and returns the next count. For a non-zero count
		/// CommonUtility.GetGradientColor picks the colour from the count, the row background and
		/// the two flash backgrounds, and the count moves one toward 0. Example: 6 paints step 6
		/// and returns 5; -1 paints step -1 and returns 0; 0 restores the row background and
		/// TextColor and returns 0.
		/// </summary>
		private int ArrowColor(int arrow, Color backgroundColor, DGVCellMouseEffect cell)
		{
			if (arrow > 0)
			{
				cell.BackgroundColor = CommonUtility.GetGradientColor(arrow, backgroundColor, ColorBgDown, ColorBgUp);
				arrow--;
			}
			else if (arrow < 0)
			{
				cell.BackgroundColor = CommonUtility.GetGradientColor(arrow, backgroundColor, ColorBgDown, ColorBgUp);
				arrow++;
			}
			else
			{
				cell.BackgroundColor = backgroundColor;
				cell.Style.ForeColor = TextColor;
			}
			return arrow;
		}

		public void UpdateLotValue(CURRENCYPAIR cp)
		{
			// Public entry for lot changes made elsewhere: copies cp's lot into the _CPsList entry
			// with the same SymbolCode, then writes that entry's lot into the grid row showing the
			// same SymbolText and ends editing. When _canUpdateLotValue is false, as OnLotChanged
			// leaves it, the call changes nothing but re-arms the flag.
			if (_canUpdateLotValue)
			{
				for (int i = 0; i < _CPsList.Count; i++)
				{
					if (cp.SymbolCode != null && _CPsList[i].SymbolCode.Equals(cp.SymbolCode))
					{
						_CPsList[i].StardardLotNumber = cp.StardardLotNumber;
						break;
					}
				}
				foreach (DataGridViewRow dataGridViewRow in _dgv.Rows)
				{
					// Rows are matched on the text shown in Ratelist_0, so each row needs a value
					// there.
					if (cp.SymbolText != null && dataGridViewRow.Cells["Ratelist_0"].Value.ToString().Equals(cp.SymbolText))
					{
						foreach (CURRENCYPAIR item in _CPsList)
						{
							if (item.SymbolText.Equals(cp.SymbolText))
							{
								dataGridViewRow.Cells["Ratelist_3"].Value = item.StardardLotNumber;
								_dgv.EndEdit();
								// Returns after the first matching row.
								return;
							}
						}
					}
				}
			}
			else
			{
				_canUpdateLotValue = true;
			}
		}

		private void InitObjects()
		{
			// Wires the control panel and grid, then builds _CPsList from the default rate-list
			// codes followed by the other master pairs.
			mdiControlPanel1.ApplyLanguage(_culInfo);
			mdiControlPanel1.ApplyTheme(_theme);
			mdiControlPanel1.IsMenuDisplayStyleButtonVisibile = true;
			mdiControlPanel1.MenuDisplayStyleButton.Click += pictureBoxDisplayStyle_Click;
			mdiControlPanel1.MenuButtonVisibile = true;
			mdiControlPanel1.Attached = true;
			mdiControlPanel1.Refresh();
			mdiControlPanel1.MenuStrip = menu_ContextMenuStrip;
			mainRateListDGV.imagebutton.TabStop = false;
			// From here on the form works with the inner grid, not the GridviewCustom wrapper.
			_dgv = mainRateListDGV.dataGridview;
			_dgv.StandardTab = true;
			_dgv.TabStop = false;
			_hrsfx020001 = new HRSFX020001(1);
			_CPsList = new List<CURRENCYPAIR>();
			_simpleColList = new StringCollection();
			_lotColList = new StringCollection();
			m_SimpleDisplayCols = new StringCollection();
			m_LotDisplayCols = new StringCollection();
			List<string> lstCurrencyPairDefaultRateList = CurrencyPairDefault.Instance().LstCurrencyPairDefaultRateList;
			for (int i = 0; i < lstCurrencyPairDefaultRateList.Count; i++)
			{
				// Codes with no pair in CurencyPairs' master list give null and are dropped.
				CURRENCYPAIR item = GetItem(lstCurrencyPairDefaultRateList[i]);
				if (item != null)
				{
					_CPsList.Add(item);
				}
			}
			// By default each recognised default pair is shown.
			_CPsDisplayCnt = _CPsList.Count;
			// When some default codes were not recognised, the default list is cleared and
			// refilled from the pairs that were found, each written with its ToString.
			if (_CPsList.Count > 0 && _CPsList.Count < lstCurrencyPairDefaultRateList.Count)
			{
				lstCurrencyPairDefaultRateList.Clear();
				for (int j = 0; j < _CPsList.Count; j++)
				{
					lstCurrencyPairDefaultRateList.Add(_CPsList[j].ToString());
				}
			}
			else if (_CPsList.Count == 0)
			{
				// No default code matched: show the first ten master pairs, or all of them if
				// there are fewer. Example: 25 master pairs give 10 rows, 7 give 7.
				if (CurencyPairs.Instance().Master.Count > 10)
				{
					_CPsDisplayCnt = 10;
				}
				else
				{
					_CPsDisplayCnt = CurencyPairs.Instance().Master.Count;
				}
			}
			// Master pairs whose code is not in the default list are appended after the shown
			// ones, so they can be picked in the search dialog but are not rows yet.
			for (int k = 0; k < CurencyPairs.Instance().Master.Count; k++)
			{
				if (!lstCurrencyPairDefaultRateList.Contains(CurencyPairs.Instance().Master[k].SymbolCode))
				{
					CURRENCYPAIR item = CurencyPairs.Instance().Master[k];
					_CPsList.Add(item);
				}
			}
			// The search dialog starts from the same count and order.
			_hrsfx020001.updateData(_CPsDisplayCnt, _CPsList);
			mdiControlPanel1.AttachButton.Click += AttachButton_Click;
			mainRateListDGV.imagebutton.Click += TBSettingsBtn_Click;
			// Cell handlers are attached here; the drag handlers only in OnShown.
			_dgv.CellMouseDown += _dgv_CellMouseDown;
			_dgv.CellMouseUp += _dgv_CellMouseUp;
			_dgv.CellMouseEnter += _dgv_CellMouseEnter;
			_dgv.CellMouseLeave += _dgv_CellMouseLeave;
			_dgv.CellClick += _dgv_CellClick;
			_dgv.ColumnWidthChanged += _dgv_ColumnWidthChanged;
			_dgv.SelectionChanged += _dgv_SelectionChanged;
			_dgv.CellFormatting += _dgv_CellFormatting;
		}

		private void _dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Styles the pair column from _CPsList[e.RowIndex], which assumes row i shows
			// _CPsList[i]. Per-pair colours replace the defaults when their flags are set, and
			// bold wins over italic when both are set.
			if (_dgv.Columns[e.ColumnIndex].Name == "Ratelist_0")
			{
				CURRENCYPAIR cURRENCYPAIR = _CPsList[e.RowIndex];
				FontStyle fontStyle = FontStyle.Regular;
				if (cURRENCYPAIR.IsChangeTextColor)
				{
					e.CellStyle.ForeColor = cURRENCYPAIR.ColorTextColor;
				}
				if (cURRENCYPAIR.IsChangeBackgroundColor)
				{
					e.CellStyle.BackColor = cURRENCYPAIR.ColorBackgroundColor;
				}
				if (cURRENCYPAIR.IsBold)
				{
					fontStyle = FontStyle.Bold;
				}
				else if (cURRENCYPAIR.IsItalic)
				{
					fontStyle = FontStyle.Italic;
				}
				// A new Font is built from the cell style's font with the chosen style on each
				// formatting call.
				e.CellStyle.Font = new Font(e.CellStyle.Font, fontStyle);
			}
		}

		private void SetupLanguage()
		{
			// Menu and title texts come from this form's resources, except the design-setting and
			// order-setting items, which use the resource sets of other forms.
			toolStripMenuItemDesignSetting.Text = new ResourceManager(typeof(Languages.HRSFX070000)).GetString("fx070000_007", _culInfo);
			itemOrderSettingDisplay.Text = new ResourceManager(typeof(Languages.OrderSetting)).GetString("fx071200_015", _culInfo);
			toolStrip_CurrencyPairSearch.Text = _rm.GetString("fx021000_001", _culInfo);
			toolStrip_OrderMethod.Text = _rm.GetString("fx021000_003", _culInfo);
			toolStrip_DisplayMode.Text = _rm.GetString("fx021000_004", _culInfo);
			toolStrip_NormalOrder.Text = _rm.GetString("fx021000_005", _culInfo);
			toolStrip_QuickOrder.Text = _rm.GetString("fx021000_006", _culInfo);
			toolStrip_StreamingOrder.Text = _rm.GetString("fx021000_007", _culInfo);
			toolStrip_OneClickOrder.Text = _rm.GetString("fx021000_008", _culInfo);
			toolStrip_OneClickOrder_IfLimit.Text = _rm.GetString("fx021000_009", _culInfo);
			toolStrip_OneClickOrder_IfStop.Text = _rm.GetString("fx021000_010", _culInfo);
			toolStrip_OneClickOrder_IfTrail.Text = _rm.GetString("fx021000_011", _culInfo);
			toolStrip_OneClickOrder_OCOStop.Text = _rm.GetString("fx021000_012", _culInfo);
			toolStrip_OneClickOrder_OCOTrail.Text = _rm.GetString("fx021000_013", _culInfo);
			toolStrip_SimpleRate.Text = _rm.GetString("fx021000_014", _culInfo);
			toolStrip_LotNoInput.Text = _rm.GetString("fx021000_015", _culInfo);
			NORMAL_ORDER_FORM_TITLE = _rm.GetString("fx021000_016", _culInfo);
			QUICK_ORDER_FORM_TITLE = _rm.GetString("fx021000_017", _culInfo);
			STREAMING_ORDER_FORM_TITLE = _rm.GetString("fx021000_018", _culInfo);
			ONECLICK_ORDER_FORM_TITLE = _rm.GetString("fx021000_019", _culInfo);
			// Each one-click variant title is keys fx021000_023 and fx021000_020 followed by the
			// same key as the variant's menu item.
			m_strOneClick_IfLimitTitle = _rm.GetString("fx021000_023", _culInfo) + _rm.GetString("fx021000_020", _culInfo) + _rm.GetString("fx021000_009", _culInfo);
			m_strOneClick_IfStopTitle = _rm.GetString("fx021000_023", _culInfo) + _rm.GetString("fx021000_020", _culInfo) + _rm.GetString("fx021000_010", _culInfo);
			m_strOneClick_IfTrailTitle = _rm.GetString("fx021000_023", _culInfo) + _rm.GetString("fx021000_020", _culInfo) + _rm.GetString("fx021000_011", _culInfo);
			m_strOneClick_OCOStopTitle = _rm.GetString("fx021000_023", _culInfo) + _rm.GetString("fx021000_020", _culInfo) + _rm.GetString("fx021000_012", _culInfo);
			m_strOneClick_OCOTrailTitle = _rm.GetString("fx021000_023", _culInfo) + _rm.GetString("fx021000_020", _culInfo) + _rm.GetString("fx021000_013", _culInfo);
			m_NoCross = _rm.GetString("fx021000_021", _culInfo);
			m_HaveCross = _rm.GetString("fx021000_022", _culInfo);
			m_DealtMessage = _rm.GetString("fx021000_027", _culInfo);
			cellToolStripMenuItemQuickOrder.Text = _rm.GetString("fx021000_028", _culInfo);
			cellToolStripMenuItemMarket.Text = _rm.GetString("fx021000_029", _culInfo);
			cellToolStripMenuItemLimit.Text = _rm.GetString("fx021000_030", _culInfo);
			cellToolStripMenuItemStopLoss.Text = _rm.GetString("fx021000_031", _culInfo);
			cellToolStripMenuItemTrail.Text = _rm.GetString("fx021000_036", _culInfo);
			cellToolStripMenuItemTimeMarket.Text = _rm.GetString("fx021000_032", _culInfo);
			cellToolStripMenuItemTimeLimit.Text = _rm.GetString("fx021000_033", _culInfo);
			cellToolStripMenuItemTimeStopLoss.Text = _rm.GetString("fx021000_034", _culInfo);
			cellToolStripMenuItemDisplayChart.Text = _rm.GetString("fx021000_035", _culInfo);
			cellToolStripMenuItemCommentSetting.Text = _rm.GetString("fx021000_037", _culInfo);
			cellToolStripMenuItemCreateAlert.Text = _rm.GetString("fx021000_038", _culInfo);
			cellToolStripMenuItemCommentSetting.ToolTipText = _rm.GetString("tt021000_001", _culInfo);
			cellToolStripMenuItemCreateAlert.ToolTipText = _rm.GetString("tt021000_002", _culInfo);
			cellToolStripMenuItemDisplayChart.ToolTipText = _rm.GetString("tt021000_003", _culInfo);
		}

		private void SetupTheme()
		{
			// Also sets the form background and the two row colours used for even and odd rows.
			mainRateListDGV.ApplyTheme(_theme);
			BackColor = AppCode.ThemeManager.Current().BackgroundColor;
			_DefaultCellColor = AppCode.ThemeManager.Current().DefaultCellColor;
			_AlternateRowColor = AppCode.ThemeManager.Current().AlternateRowColor;
		}

		private void InitDefaultGridViewLayout()
		{
			// The lot column's input pattern is built by a plain text replace of "{0}" with 9, not
			// by string.Format.
			string text = "^[0-9]{{1,{0}}}(\\.[0-9]?)?$|^$";
			string oldValue = "{0}";
			int num = 9;
			string text2 = text.Replace(oldValue, num.ToString());
			_dgv.IsCellMouseEnter = true;
			_dgv.EnableHeadersVisualStyles = false;
			_dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			// One DGVCellMouseEffect instance serves as the template for the bid, ask and change
			// columns; the grid clones the template for each row, which is why LoadData and
			// ArrowColor can cast those cells to DGVCellMouseEffect.
			DGVCellMouseEffect dGVCellMouseEffect = new DGVCellMouseEffect();
			col0.Name = "Ratelist_0";
			col0.HeaderText = _rm.GetString("DGV_CURRENCYPAIR", _culInfo);
			col0.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			col0.SortMode = DataGridViewColumnSortMode.NotSortable;
			col0.Width = 85;
			col0.MinimumWidth = 15;
			col0.ReadOnly = true;
			col1.Name = "Ratelist_1";
			col1.HeaderText = _rm.GetString("DGV_BID", _culInfo);
			col1.CellTemplate = dGVCellMouseEffect;
			col1.SortMode = DataGridViewColumnSortMode.NotSortable;
			col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col1.Width = 70;
			col1.MinimumWidth = 15;
			col1.ReadOnly = true;
			col2.Name = "Ratelist_2";
			col2.HeaderText = _rm.GetString("DGV_ASK", _culInfo);
			col2.CellTemplate = dGVCellMouseEffect;
			col2.SortMode = DataGridViewColumnSortMode.NotSortable;
			col2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col2.Width = 70;
			col2.MinimumWidth = 15;
			col2.ReadOnly = true;
			col3.Name = "Ratelist_3";
			col3.HeaderText = _rm.GetString("DGV_LOT", _culInfo);
			col3.SortMode = DataGridViewColumnSortMode.NotSortable;
			col3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col3.Width = 86;
			col3.MinimumWidth = 15;
			// The lot column is the only editable one: its maximum is 999999999, input is checked
			// against the pattern, and each text change is handled by OnLotChanged.
			col3.ReadOnly = false;
			col3.Maximum = new decimal(999999999);
			col3.ExpressionRegular = text2;
			col3.TextChangeProcessMethod = OnLotChanged;
			col4.Name = "Ratelist_4";
			col4.HeaderText = _rm.GetString("DGV_LOT_AMOUNT_RATELIST", _culInfo);
			col4.SortMode = DataGridViewColumnSortMode.NotSortable;
			col4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col4.Width = 90;
			col4.MinimumWidth = 15;
			col4.ReadOnly = true;
			col5.Name = "Ratelist_5";
			col5.HeaderText = _rm.GetString("DGV_DECIMAL_RATELIST", _culInfo);
			col5.SortMode = DataGridViewColumnSortMode.NotSortable;
			col5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col5.Width = 60;
			col5.MinimumWidth = 15;
			col5.ReadOnly = true;
			col6.Name = "Ratelist_6";
			col6.HeaderText = _rm.GetString("DGV_PRICE", _culInfo);
			col6.SortMode = DataGridViewColumnSortMode.NotSortable;
			col6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col6.Width = 105;
			col6.MinimumWidth = 15;
			col6.ReadOnly = true;
			col7.Name = "Ratelist_7";
			col7.HeaderText = _rm.GetString("DGV_COFFEE", _culInfo);
			col7.SortMode = DataGridViewColumnSortMode.NotSortable;
			col7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col7.Width = 105;
			col7.MinimumWidth = 15;
			col7.ReadOnly = true;
			col8.Name = "Ratelist_8";
			col8.HeaderText = _rm.GetString("DGV_CHANGE", _culInfo);
			col8.CellTemplate = dGVCellMouseEffect;
			col8.SortMode = DataGridViewColumnSortMode.NotSortable;
			col8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col8.Width = 70;
			col8.MinimumWidth = 15;
			col8.ReadOnly = true;
			col9.Name = "Ratelist_9";
			col9.HeaderText = _rm.GetString("DGV_AJUST", _culInfo);
			col9.SortMode = DataGridViewColumnSortMode.NotSortable;
			col9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col9.Width = 60;
			col9.MinimumWidth = 15;
			col9.ReadOnly = true;
			col10.Name = "Ratelist_10";
			col10.HeaderText = _rm.GetString("DGV_TIME", _culInfo);
			col10.SortMode = DataGridViewColumnSortMode.NotSortable;
			col10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col10.Width = 55;
			col10.MinimumWidth = 15;
			col10.ReadOnly = true;
			col11.Name = "Ratelist_11";
			col11.HeaderText = _rm.GetString("DGV_CHANGE_RATE", _culInfo);
			col11.SortMode = DataGridViewColumnSortMode.NotSortable;
			col11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col11.Width = 100;
			col11.MinimumWidth = 15;
			col11.ReadOnly = true;
			col12.Name = "Ratelist_12";
			col12.HeaderText = _rm.GetString("DGV_COFFEE_RATELIST", _culInfo);
			col12.SortMode = DataGridViewColumnSortMode.NotSortable;
			col12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col12.Width = 70;
			col12.MinimumWidth = 15;
			col12.ReadOnly = true;
			Controls.Datagridview.TickRateCell tickRateCell = new Controls.Datagridview.TickRateCell();
			col13.CellTemplate = tickRateCell;
			col13.Name = "Ratelist_13";
			col13.HeaderText = _rm.GetString("DGV_TICK", _culInfo);
			col13.SortMode = DataGridViewColumnSortMode.NotSortable;
			col13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			col13.Width = 145;
			col13.MinimumWidth = 15;
			// The tick column starts hidden; the default Simple Rate list leaves it out, and the
			// default Lot No Input list has it last, beyond the visible count.
			col13.Visible = false;
			col13.ReadOnly = true;
			// Added in index order, so Columns[i] is Ratelist_i.
			_dgv.Columns.AddRange(col0, col1, col2, col3, col4, col5, col6, col7, col8, col9, col10, col11, col12, col13);
			// The flash lists must exist before rows are added, since PopulateDataGridViewRow only
			// appends to them when they are not null.
			arrowAsk = new List<int>();
			arrowBid = new List<int>();
			arrowRatio = new List<int>();
			PopulateDataGridViewRow(_CPsDisplayCnt, _CPsList);
			// Restores the saved order method: 0 quick, 1 normal, 5 streaming, 6 one of the
			// one-click variants, anything else quick. PerformClick runs the menu handler, which
			// also writes the setting back and updates the rate lists in other workspaces.
			num = OrderMethodRateSetting.Instance().RateListOrderMethod;
			switch (num)
			{
			case 0:
				toolStrip_QuickOrder.PerformClick();
				break;
			case 1:
				toolStrip_NormalOrder.PerformClick();
				break;
			case 5:
				toolStrip_StreamingOrder.PerformClick();
				break;
			// The one-click variants are set directly, since their menu handlers ask for
			// confirmation. The three pip flags pick the variant as those handlers write them:
			// none 2, limit 3, stop 4, trail 5, limit and stop 6, limit and trail 7; any other
			// combination matches no branch and leaves the order method as it was.
			case 6:
			{
				OrderMethodRateSetting orderMethodRateSetting = OrderMethodRateSetting.Instance();
				if (!orderMethodRateSetting.IsLimitPip_RateList && !orderMethodRateSetting.IsStopPip_RateList && !orderMethodRateSetting.IsTrailPip_RateList)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: true, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					// Text is reset to the bare title here and SetQuickOrderTitleWhenInit appends
					// the suffixes, replacing the title controlCheckedOrderMethod just built.
					Text = ONECLICK_ORDER_FORM_TITLE;
					mdiControlPanel1.Text = ONECLICK_ORDER_FORM_TITLE;
					_registeredOrderMethod = 2;
					SetQuickOrderTitleWhenInit();
				}
				else if (orderMethodRateSetting.IsLimitPip_RateList && !orderMethodRateSetting.IsStopPip_RateList && !orderMethodRateSetting.IsTrailPip_RateList)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: true, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					Text = m_strOneClick_IfLimitTitle;
					mdiControlPanel1.Text = m_strOneClick_IfLimitTitle;
					_registeredOrderMethod = 3;
					SetQuickOrderTitleWhenInit();
				}
				else if (!orderMethodRateSetting.IsLimitPip_RateList && orderMethodRateSetting.IsStopPip_RateList && !orderMethodRateSetting.IsTrailPip_RateList)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: true, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					Text = m_strOneClick_IfStopTitle;
					mdiControlPanel1.Text = m_strOneClick_IfStopTitle;
					_registeredOrderMethod = 4;
					SetQuickOrderTitleWhenInit();
				}
				else if (!orderMethodRateSetting.IsLimitPip_RateList && !orderMethodRateSetting.IsStopPip_RateList && orderMethodRateSetting.IsTrailPip_RateList)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: true, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					Text = m_strOneClick_IfTrailTitle;
					mdiControlPanel1.Text = m_strOneClick_IfTrailTitle;
					_registeredOrderMethod = 5;
					SetQuickOrderTitleWhenInit();
				}
				else if (orderMethodRateSetting.IsLimitPip_RateList && orderMethodRateSetting.IsStopPip_RateList && !orderMethodRateSetting.IsTrailPip_RateList)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: true, oneClick_OcoTrail: false);
					Text = m_strOneClick_OCOStopTitle;
					mdiControlPanel1.Text = m_strOneClick_OCOStopTitle;
					_registeredOrderMethod = 6;
					SetQuickOrderTitleWhenInit();
				}
				else if (orderMethodRateSetting.IsLimitPip_RateList && !orderMethodRateSetting.IsStopPip_RateList && orderMethodRateSetting.IsTrailPip_RateList)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: true);
					Text = m_strOneClick_OCOTrailTitle;
					mdiControlPanel1.Text = m_strOneClick_OCOTrailTitle;
					_registeredOrderMethod = 7;
					SetQuickOrderTitleWhenInit();
				}
				break;
			}
			default:
				toolStrip_QuickOrder.PerformClick();
				break;
			}
			// Column lists for both modes are built after the rows, and the form starts in Lot No
			// Input mode.
			GetDefaultColsForTwoDisplayModes();
			ProcessLotInputDisplayMode();
		}

		private void SetQuickOrderTitleWhenInit()
		{
			// Adds the same suffixes that controlCheckedOrderMethod gives one-click titles: the
			// cross text from PipCrossOrder, then the dealt-message text when
			// ShowDealAcceptanceMsg is 0.
			if (InitValueSetting.Instance().PipCrossOrder == 1)
			{
				Text += m_HaveCross;
				mdiControlPanel1.Text += m_HaveCross;
			}
			else
			{
				Text += m_NoCross;
				mdiControlPanel1.Text += m_NoCross;
			}
			if (OperationSetting.Instance().ShowDealAcceptanceMsg == 0)
			{
				Text += m_DealtMessage;
				mdiControlPanel1.Text += m_DealtMessage;
			}
		}

		private void GetDisplayColList(bool isChanged, int colCount, StringCollection cols, bool isChecked)
		{
			// Callback from the column settings dialog, set as PassCtrl in TBSettingsBtn_Click; a
			// call with isChanged false changes nothing.
			if (!isChanged)
			{
				return;
			}
			// The new list and count go to the current mode only; the first colCount names become
			// the visible columns, in their list order.
			if (_lotInputDisplayMode)
			{
				_lotColList.Clear();
				_lotColList = cols;
				_LotDisplayColCnt = colCount;
				m_LotDisplayCols.Clear();
				for (int i = 0; i < _LotDisplayColCnt; i++)
				{
					m_LotDisplayCols.Add(_lotColList[i]);
				}
				// Unlike ReOrderDGVColumns, this keeps the current widths.
				ReOrderDGVColumnsWhenChangeTableSetting(m_LotDisplayCols);
			}
			else
			{
				_simpleColList.Clear();
				_SimpleDisplayColCnt = colCount;
				_simpleColList = cols;
				m_SimpleDisplayCols.Clear();
				for (int j = 0; j < _SimpleDisplayColCnt; j++)
				{
					m_SimpleDisplayCols.Add(_simpleColList[j]);
				}
				ReOrderDGVColumnsWhenChangeTableSetting(m_SimpleDisplayCols);
			}
		}

		private void GetDisplayCPList(bool isChange, int displayCnt, List<CURRENCYPAIR> sender)
		{
			// Applies the search dialog's result: _CPsList is refilled in place with the dialog's
			// full list, the shown count replaced, and the rows rebuilt.
			if (isChange)
			{
				if (_CPsList != null)
				{
					_CPsList.Clear();
				}
				_CPsDisplayCnt = displayCnt;
				_CPsList.AddRange(sender);
				ReOrderRows(_CPsList, _CPsDisplayCnt);
			}
		}

		private void GetDefaultColsForTwoDisplayModes()
		{
			// Simple Rate shows all 11 names of its default list.
			_simpleColList = GetRateListDefaultCols(_isLot: false);
			_SimpleDisplayColCnt = _simpleColList.Count;
			m_SimpleDisplayCols.Clear();
			for (int i = 0; i < _SimpleDisplayColCnt; i++)
			{
				m_SimpleDisplayCols.Add(_simpleColList[i]);
			}
			_lotColList = GetRateListDefaultCols(_isLot: true);
			// Lot No Input's default list has all 14 names but shows 13, so Ratelist_13, last in
			// the list, stays hidden.
			_LotDisplayColCnt = _lotColList.Count - 1;
			m_LotDisplayCols.Clear();
			for (int j = 0; j < _LotDisplayColCnt; j++)
			{
				m_LotDisplayCols.Add(_lotColList[j]);
			}
		}

		private void ReOrderDGVColumns(StringCollection colList)
		{
			if (_dgv == null && colList == null)
			{
				return;
			}
			// Used on a mode switch and after settings are loaded; callers set
			// _lotInputDisplayMode to the new mode before calling.
			int count = _dgv.Columns.Count;
			int count2 = colList.Count;
			// Everything is hidden first; only the columns in colList are shown again at the end.
			for (int i = 0; i < count; i++)
			{
				_dgv.Columns[i].Visible = false;
			}
			// Right after a settings load the grid already has the loaded widths, so they are
			// copied into the current mode's array and nothing is swapped.
			if (m_IsLoadSetting)
			{
				if (!_lotInputDisplayMode)
				{
					for (int j = 0; j < _dgv.Columns.Count; j++)
					{
						ColumnWidthSimple[j] = _dgv.Columns[j].Width;
					}
				}
				else
				{
					for (int k = 0; k < _dgv.Columns.Count; k++)
					{
						ColumnWidthLot[k] = _dgv.Columns[k].Width;
					}
				}
				m_IsLoadSetting = false;
			}
			else if (!_lotInputDisplayMode)
			{
				// Switching to Simple Rate: the widths on screen belong to Lot No Input, so they
				// are saved in ColumnWidthLot and the Simple Rate widths applied. The next branch
				// does the reverse.
				for (int l = 0; l < _dgv.Columns.Count; l++)
				{
					ColumnWidthLot[l] = _dgv.Columns[l].Width;
					_dgv.Columns[l].Width = ColumnWidthSimple[l];
				}
			}
			else
			{
				for (int m = 0; m < _dgv.Columns.Count; m++)
				{
					ColumnWidthSimple[m] = _dgv.Columns[m].Width;
					_dgv.Columns[m].Width = ColumnWidthLot[m];
				}
			}
			// Each listed column gets its position in colList as display index.
			for (int n = 0; n < count2; n++)
			{
				_dgv.Columns[colList[n]].DisplayIndex = n;
				_dgv.Columns[colList[n]].Visible = true;
			}
		}

		private void ReOrderDGVColumnsWhenChangeTableSetting(StringCollection colList)
		{
			// Shows exactly the named columns at their position in colList and hides the others,
			// without touching widths.
			if (_dgv != null && colList != null)
			{
				int count = _dgv.Columns.Count;
				for (int i = 0; i < count; i++)
				{
					if (colList.Contains(_dgv.Columns[i].Name))
					{
						_dgv.Columns[i].DisplayIndex = colList.IndexOf(_dgv.Columns[i].Name);
						_dgv.Columns[i].Visible = true;
					}
					else
					{
						_dgv.Columns[i].Visible = false;
					}
				}
			}
		}

		private void ReOrderRows(List<CURRENCYPAIR> CPs, int CPDisplayCount)
		{
			// Rows are rebuilt from scratch, which also resets every flash countdown to 0, then
			// each row gets the font height plus 10 pixels.
			if (_dgv != null && _dgv.Rows.Count > 0)
			{
				_dgv.Rows.Clear();
			}
			PopulateDataGridViewRow(CPDisplayCount, CPs);
			UpdateRowsHeight(CommonUtility.GetFontHeight() + 10);
		}

		/// <summary>
		/// A bid cell gives the sell side and an ask cell the buy side, in the order window's coding
		/// (Common.SELL / Common.BUY). The lot is passed only when the
		/// lot cell has a value. orderMethod is -1 for normal and 5 for streaming.
		/// </summary>
		private void ShowOrderDialog(int ColumnIndex, int RowIndex, int exeCondition)
		{
			OrderItem orderItem = new OrderItem();
			orderItem.currencyPairText = _dgv.Rows[RowIndex].Cells["Ratelist_0"].Value.ToString();
			orderItem.currencyPairCode = _dgv.Rows[RowIndex].Cells["Ratelist_0"].Tag.ToString();
			if (_dgv.Columns[ColumnIndex].Name.Equals("Ratelist_2"))
			{
				if (_dgv.Rows[RowIndex].Cells["Ratelist_3"].Value != null)
				{
					orderItem.lotValue = _dgv.Rows[RowIndex].Cells["Ratelist_3"].Value.ToString();
				}
				if (toolStrip_NormalOrder.Checked)
				{
					orderItem.orderMethod = -1;
				}
				else if (toolStrip_StreamingOrder.Checked)
				{
					orderItem.orderMethod = 5;
				}
				orderItem.orderType = Common.BUY;
			}
			else if (_dgv.Columns[ColumnIndex].Name.Equals("Ratelist_1"))
			{
				if (_dgv.Rows[RowIndex].Cells["Ratelist_3"].Value != null)
				{
					orderItem.lotValue = _dgv.Rows[RowIndex].Cells["Ratelist_3"].Value.ToString();
				}
				if (toolStrip_NormalOrder.Checked)
				{
					orderItem.orderMethod = -1;
				}
				else if (toolStrip_StreamingOrder.Checked)
				{
					orderItem.orderMethod = 5;
				}
				orderItem.orderType = Common.SELL;
			}
			// The dialog is opened by the main window, which must be an HRSFX002000; the cast
			// throws otherwise.
			orderItem.exeCondition = exeCondition;
			((HRSFX002000)Workspace.Parent).OrderBuy(orderItem, this);
		}

		private void ShowQuickOrderDialogWhenRightClick(int ColumnIndex, int RowIndex)
		{
			// Used both by the quick-order context item and by a left click in quick-order mode;
			// the lot cell needs a value, since its ToString is taken directly.
			OrderItem orderItem = new OrderItem();
			orderItem.currencyPairText = _dgv.Rows[RowIndex].Cells["Ratelist_0"].Value.ToString();
			orderItem.currencyPairCode = _dgv.Rows[RowIndex].Cells["Ratelist_0"].Tag.ToString();
			orderItem.lotValue = _dgv.Rows[RowIndex].Cells["Ratelist_3"].Value.ToString();
			((HRSFX002000)Workspace.Parent).OpenQuickOrder(orderItem, this);
		}

		private void ShowOrderDialogWhenRightClick(int ColumnIndex, int RowIndex, int exeCondition)
		{
			// Context-menu variant of ShowOrderDialog; no lot is passed.
			OrderItem orderItem = new OrderItem();
			orderItem.currencyPairText = _dgv.Rows[RowIndex].Cells["Ratelist_0"].Value.ToString();
			orderItem.currencyPairCode = _dgv.Rows[RowIndex].Cells["Ratelist_0"].Tag.ToString();
			// Conditions 10, 11 and 12, from the three Time menu items, use order method 7; all
			// others use 1.
			switch (exeCondition)
			{
			case 10:
			case 11:
			case 12:
				orderItem.orderMethod = 7;
				break;
			default:
				orderItem.orderMethod = 1;
				break;
			}
			// The ask column gives Common.BUY and the bid column Common.SELL, as in
			// ShowOrderDialog.
			if (_dgv.Columns[ColumnIndex].Name.Equals("Ratelist_2"))
			{
				orderItem.orderType = Common.BUY;
			}
			else if (_dgv.Columns[ColumnIndex].Name.Equals("Ratelist_1"))
			{
				orderItem.orderType = Common.SELL;
			}
			orderItem.exeCondition = exeCondition;
			((HRSFX002000)Workspace.Parent).OrderBuy(orderItem, this);
		}

		private void ProcessData(StringCollection param)
		{
			// Applies comma-separated entries laid out like CreateSettingString's output. Only the
			// first entry whose field 0 equals this workspace's index is used, the loop breaking
			// after it, and any parse or lookup error abandons the rest silently.
			try
			{
				foreach (string item in param)
				{
					string[] array = item.Split(',');
					if (int.Parse(array[0]) != Workspace.Workspaces.IndexOf(Workspace))
					{
						continue;
					}
					int num = int.Parse(array[1]);
					// Field 1 uses the _registeredOrderMethod numbering. Codes 8, 0 and 1 go
					// through the menu handlers, which also update the stored setting and other
					// workspaces; 2 to 7 only call controlCheckedOrderMethod.
					switch (num)
					{
					case 8:
						_registeredOrderMethod = 8;
						toolStrip_QuickOrder.PerformClick();
						break;
					case 0:
						_registeredOrderMethod = 0;
						toolStrip_NormalOrder.PerformClick();
						break;
					case 1:
						_registeredOrderMethod = 1;
						toolStrip_StreamingOrder.PerformClick();
						break;
					case 2:
						controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: true, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
						break;
					case 3:
						controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: true, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
						break;
					case 4:
						controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: true, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
						break;
					case 5:
						controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: true, oneClick_OcoStop: false, oneClick_OcoTrail: false);
						break;
					case 6:
						controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: true, oneClick_OcoTrail: false);
						break;
					case 7:
						controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: true);
						break;
					default:
						toolStrip_QuickOrder.PerformClick();
						break;
					}
					foreach (DataGridViewColumn column in _dgv.Columns)
					{
						column.Visible = false;
					}
					int num2 = 0;
					string text = array[2];
					if (text == "Lot No Input")
					{
						ProcessLotInputDisplayMode();
						_LotDisplayColCnt = int.Parse(array[3]);
						if (_lotColList != null)
						{
							_lotColList.Clear();
						}
						else
						{
							_lotColList = new StringCollection();
						}
						m_LotDisplayCols.Clear();
						for (int i = 4; i < 16; i++)
						{
							string text2 = array[i].Split(':')[0];
							int width = int.Parse(array[i].Split(':')[1]);
							_lotColList.Add(text2);
							if (i < _LotDisplayColCnt + 4)
							{
								m_LotDisplayCols.Add(text2);
							}
							_dgv.Columns[text2].DisplayIndex = num2;
							_dgv.Columns[text2].Visible = true;
							_dgv.Columns[text2].Width = width;
							num2++;
						}
						ReOrderDGVColumns(m_LotDisplayCols);
						int num3 = 0;
						_CPsDisplayCnt = int.Parse(array[15]);
						_CPsList.Clear();
						for (int j = 16; j < array.Length; j++)
						{
							if (GetItem(array[j]) != null)
							{
								_CPsList.Add(GetItem(array[j]));
								if (j < _CPsDisplayCnt + 16)
								{
									num3++;
								}
							}
						}
						foreach (CURRENCYPAIR item2 in CurencyPairs.Instance().Master)
						{
							if (!CheckCurrencyPairExistedInSetting(item2.SymbolCode))
							{
								_CPsList.Add(item2);
							}
						}
						// Pairs missing from the master list shrink the shown count to the number
						// found among the first _CPsDisplayCnt codes. Example: count 10 with two
						// unknown codes gives num3 8, and 8 rows are shown when _CPsList holds at
						// least 10 pairs.
						if (num3 != 0 && num3 != _CPsDisplayCnt)
						{
							if (_CPsDisplayCnt <= _CPsList.Count)
							{
								_CPsDisplayCnt = num3;
							}
							else
							{
								_CPsDisplayCnt = _CPsList.Count;
							}
						}
						_hrsfx020001.updateData(_CPsDisplayCnt, _CPsList);
						ReOrderRows(_CPsList, _CPsDisplayCnt);
					}
					else if (text == "Simple Rate")
					{
						ProcessSimpleDisplayMode();
						_SimpleDisplayColCnt = int.Parse(array[3]);
						if (_simpleColList != null)
						{
							_simpleColList.Clear();
						}
						else
						{
							_simpleColList = new StringCollection();
						}
						m_SimpleDisplayCols.Clear();
						for (int k = 4; k < 14; k++)
						{
							string text3 = array[k].Split(':')[0];
							int width2 = int.Parse(array[k].Split(':')[1]);
							_simpleColList.Add(text3);
							if (k < _SimpleDisplayColCnt + 4)
							{
								m_SimpleDisplayCols.Add(text3);
							}
							_dgv.Columns[text3].DisplayIndex = num2;
							_dgv.Columns[text3].Visible = true;
							_dgv.Columns[text3].Width = width2;
							num2++;
						}
						ReOrderDGVColumns(m_SimpleDisplayCols);
						_CPsDisplayCnt = int.Parse(array[13]);
						_CPsList.Clear();
						for (int l = 14; l < array.Length; l++)
						{
							_CPsList.Add(GetItem(array[l]));
						}
						// Simple Rate drops the pairs that CurencyPairs reports as absent from raw
						// data and lowers the shown count by the number dropped.
						List<CURRENCYPAIR> list = new List<CURRENCYPAIR>();
						foreach (CURRENCYPAIR item3 in _CPsList)
						{
							if (!CurencyPairs.Instance().CheckCurrencyPairExistedInRawData(item3.SymbolCode))
							{
								list.Add(item3);
							}
						}
						_CPsDisplayCnt -= list.Count;
						foreach (CURRENCYPAIR item4 in list)
						{
							_CPsList.Remove(item4);
						}
						foreach (CURRENCYPAIR item5 in CurencyPairs.Instance().Master)
						{
							if (!CheckCurrencyPairExistedInSetting(item5.SymbolCode))
							{
								_CPsList.Add(item5);
							}
						}
						_hrsfx020001.updateData(_CPsDisplayCnt, _CPsList);
						ReOrderRows(_CPsList, _CPsDisplayCnt);
					}
					break;
				}
			}
			catch (Exception)
			{
			}
		}

		private void DisplayBidCellTooltip(bool enable)
		{
			// Sets the bid-side tooltip texts of the cell menu; with enable false it clears the
			// tooltip of every item except separators. The cast holds because
			// cell_contextMenuStrip contains only menu items and one separator.
			if (enable)
			{
				cellToolStripMenuItemQuickOrder.ToolTipText = _rm.GetString("tt021000_004", _culInfo);
				cellToolStripMenuItemMarket.ToolTipText = _rm.GetString("tt021000_005", _culInfo);
				cellToolStripMenuItemLimit.ToolTipText = _rm.GetString("tt021000_007", _culInfo);
				cellToolStripMenuItemStopLoss.ToolTipText = _rm.GetString("tt021000_008", _culInfo);
				cellToolStripMenuItemTrail.ToolTipText = _rm.GetString("tt021000_020", _culInfo);
				cellToolStripMenuItemTimeMarket.ToolTipText = _rm.GetString("tt021000_009", _culInfo);
				cellToolStripMenuItemTimeLimit.ToolTipText = _rm.GetString("tt021000_010", _culInfo);
				cellToolStripMenuItemTimeStopLoss.ToolTipText = _rm.GetString("tt021000_011", _culInfo);
				cellToolStripMenuItemCreateAlert.ToolTipText = _rm.GetString("tt021000_002", _culInfo);
				return;
			}
			foreach (object item in cell_contextMenuStrip.Items)
			{
				if (!(item is ToolStripSeparator))
				{
					((ToolStripMenuItem)item).ToolTipText = null;
				}
			}
		}

		private void DisplayAskCellTooltip(bool enable)
		{
			// Ask-side counterpart of DisplayBidCellTooltip, with its own keys except the alert
			// tooltip, which both share.
			if (enable)
			{
				cellToolStripMenuItemQuickOrder.ToolTipText = _rm.GetString("tt021000_012", _culInfo);
				cellToolStripMenuItemMarket.ToolTipText = _rm.GetString("tt021000_013", _culInfo);
				cellToolStripMenuItemLimit.ToolTipText = _rm.GetString("tt021000_015", _culInfo);
				cellToolStripMenuItemStopLoss.ToolTipText = _rm.GetString("tt021000_016", _culInfo);
				cellToolStripMenuItemTrail.ToolTipText = _rm.GetString("tt021000_021", _culInfo);
				cellToolStripMenuItemTimeMarket.ToolTipText = _rm.GetString("tt021000_017", _culInfo);
				cellToolStripMenuItemTimeLimit.ToolTipText = _rm.GetString("tt021000_018", _culInfo);
				cellToolStripMenuItemTimeStopLoss.ToolTipText = _rm.GetString("tt021000_019", _culInfo);
				cellToolStripMenuItemCreateAlert.ToolTipText = _rm.GetString("tt021000_002", _culInfo);
				return;
			}
			foreach (object item in cell_contextMenuStrip.Items)
			{
				if (!(item is ToolStripSeparator))
				{
					((ToolStripMenuItem)item).ToolTipText = null;
				}
			}
		}

		public void controlCheckedOrderMethod(bool quickOrder, bool normal, bool streaming, bool oneClick, bool oneClick_IfLmit, bool oneClick_IfStop, bool oneClick_IfTrail, bool oneClick_OcoStop, bool oneClick_OcoTrail)
		{
			// Sets the nine check marks as given; each call in this file passes exactly one true
			// flag. Other rate list instances call this too, to mirror a change made in one
			// workspace.
			toolStrip_QuickOrder.Checked = quickOrder;
			toolStrip_NormalOrder.Checked = normal;
			toolStrip_StreamingOrder.Checked = streaming;
			toolStrip_OneClickOrder.Checked = oneClick;
			toolStrip_OneClickOrder_IfLimit.Checked = oneClick_IfLmit;
			toolStrip_OneClickOrder_IfStop.Checked = oneClick_IfStop;
			toolStrip_OneClickOrder_IfTrail.Checked = oneClick_IfTrail;
			toolStrip_OneClickOrder_OCOStop.Checked = oneClick_OcoStop;
			toolStrip_OneClickOrder_OCOTrail.Checked = oneClick_OcoTrail;
			// Each true flag writes its title and code; with more than one true the last one
			// checked here wins.
			if (quickOrder)
			{
				Text = QUICK_ORDER_FORM_TITLE;
				mdiControlPanel1.Text = QUICK_ORDER_FORM_TITLE;
				_registeredOrderMethod = 8;
			}
			if (normal)
			{
				Text = NORMAL_ORDER_FORM_TITLE;
				mdiControlPanel1.Text = NORMAL_ORDER_FORM_TITLE;
				_registeredOrderMethod = 0;
			}
			if (streaming)
			{
				Text = STREAMING_ORDER_FORM_TITLE;
				mdiControlPanel1.Text = STREAMING_ORDER_FORM_TITLE;
				_registeredOrderMethod = 1;
			}
			if (oneClick)
			{
				Text = ONECLICK_ORDER_FORM_TITLE;
				mdiControlPanel1.Text = ONECLICK_ORDER_FORM_TITLE;
				_registeredOrderMethod = 2;
			}
			if (oneClick_IfLmit)
			{
				Text = m_strOneClick_IfLimitTitle;
				mdiControlPanel1.Text = m_strOneClick_IfLimitTitle;
				_registeredOrderMethod = 3;
			}
			if (oneClick_IfStop)
			{
				Text = m_strOneClick_IfStopTitle;
				mdiControlPanel1.Text = m_strOneClick_IfStopTitle;
				_registeredOrderMethod = 4;
			}
			if (oneClick_IfTrail)
			{
				Text = m_strOneClick_IfTrailTitle;
				mdiControlPanel1.Text = m_strOneClick_IfTrailTitle;
				_registeredOrderMethod = 5;
			}
			if (oneClick_OcoStop)
			{
				Text = m_strOneClick_OCOStopTitle;
				mdiControlPanel1.Text = m_strOneClick_OCOStopTitle;
				_registeredOrderMethod = 6;
			}
			if (oneClick_OcoTrail)
			{
				Text = m_strOneClick_OCOTrailTitle;
				mdiControlPanel1.Text = m_strOneClick_OCOTrailTitle;
				_registeredOrderMethod = 7;
			}
			// Normal, streaming and quick titles take the cross suffix from CrossOrder; the
			// one-click family below uses PipCrossOrder.
			if (normal | streaming | quickOrder)
			{
				if (InitValueSetting.Instance().CrossOrder == 1)
				{
					Text += m_HaveCross;
					mdiControlPanel1.Text += m_HaveCross;
				}
				else
				{
					Text += m_NoCross;
					mdiControlPanel1.Text += m_NoCross;
				}
			}
			if (oneClick | oneClick_IfLmit | oneClick_IfStop | oneClick_IfTrail | oneClick_OcoStop | oneClick_OcoTrail)
			{
				if (InitValueSetting.Instance().PipCrossOrder == 1)
				{
					Text += m_HaveCross;
					mdiControlPanel1.Text += m_HaveCross;
				}
				else
				{
					Text += m_NoCross;
					mdiControlPanel1.Text += m_NoCross;
				}
			}
			// The dealt-message suffix comes last when ShowDealAcceptanceMsg is 0. Example:
			// streaming with CrossOrder 1 and that setting 0 gives STREAMING_ORDER_FORM_TITLE +
			// m_HaveCross + m_DealtMessage.
			if (OperationSetting.Instance().ShowDealAcceptanceMsg == 0)
			{
				Text += m_DealtMessage;
				mdiControlPanel1.Text += m_DealtMessage;
			}
		}

		private void ProcessSimpleDisplayMode()
		{
			// Only flips the mode flag, the check marks and the saved mode string; callers reorder
			// the columns themselves.
			_lotInputDisplayMode = false;
			toolStrip_LotNoInput.Checked = false;
			toolStrip_SimpleRate.Checked = true;
			_registeredDisplayMode = "Simple Rate";
		}

		private void ProcessLotInputDisplayMode()
		{
			// Lot No Input counterpart of ProcessSimpleDisplayMode, also leaving the columns
			// alone.
			_lotInputDisplayMode = true;
			toolStrip_LotNoInput.Checked = true;
			toolStrip_SimpleRate.Checked = false;
			_registeredDisplayMode = "Lot No Input";
		}

		public void ShowTopMost()
		{
			mdiControlPanel1.IsTopMost = true;
		}

		private void UpdateFont(Font font)
		{
			// Applies the font to the header and to the column defaults listed here; Ratelist_10
			// is also set on each existing row's own style. Bid and ask get a bold version of the
			// font in FontSize.
			_dgv.ColumnHeadersDefaultCellStyle.Font = font;
			_dgv.Columns["Ratelist_3"].DefaultCellStyle.Font = font;
			int count = _dgv.Rows.Count;
			if (count > 0)
			{
				for (int i = 0; i < count; i++)
				{
					_dgv["Ratelist_10", i].Style.Font = font;
				}
			}
			_dgv.Columns["Ratelist_4"].DefaultCellStyle.Font = font;
			_dgv.Columns["Ratelist_6"].DefaultCellStyle.Font = font;
			_dgv.Columns["Ratelist_9"].DefaultCellStyle.Font = font;
			_dgv.Columns["Ratelist_8"].DefaultCellStyle.Font = font;
			_dgv.Columns["Ratelist_7"].DefaultCellStyle.Font = font;
			_dgv.Columns["Ratelist_10"].DefaultCellStyle.Font = font;
			_dgv.Columns["Ratelist_13"].DefaultCellStyle.Font = font;
			_dgv.Columns["Ratelist_12"].DefaultCellStyle.Font = font;
			_dgv.Columns["Ratelist_11"].DefaultCellStyle.Font = font;
		}

		private void UpdateRowsHeight(int delta)
		{
			// Gives every row the same height, taken as an absolute pixel value.
			for (int i = 0; i < _dgv.RowCount; i++)
			{
				_dgv.Rows[i].Height = delta;
			}
		}

		private void PopulateDataGridViewRow(int count, List<CURRENCYPAIR> CP)
		{
			// Nothing to add for a null or empty list; the flash lists are then left as they are.
			if (CP == null || CP.Count <= 0)
			{
				return;
			}
			// The flash lists restart empty and get one 0 per row actually added.
			if (arrowAsk != null)
			{
				arrowAsk.Clear();
				arrowBid.Clear();
				arrowRatio.Clear();
			}
			for (int i = 0; i < count; i++)
			{
				// Each pair is added inside its own try: a pair whose rates don't parse, such as
				// the empty strings GetPriceAndQuotation returns for an unknown code, or an index
				// past the end of CP, adds no row and no flash entries. A count larger than the
				// list therefore just yields fewer rows.
				try
				{
					Data.PriceAndQuotation priceAndQuotation = GetPriceAndQuotation(CP[i].SymbolCode);
					string symbolText = CP[i].SymbolText;
					string bidRate = priceAndQuotation.BidRate;
					string askRate = priceAndQuotation.AskRate;
					string stardardLotNumber = CP[i].StardardLotNumber;
					string lotAmount = CP[i].MarketCondition.LotAmount;
					string openPrice = priceAndQuotation.OpenPrice;
					// High and low cells hold the price and, on a second line, its time.
					string text = priceAndQuotation.HighPrice + CommonHelper.FormatTime(priceAndQuotation.HighTime, true, "false").Insert(0, "\n");
					string text2 = priceAndQuotation.LowPrice + CommonHelper.FormatTime(priceAndQuotation.LowTime, true, "false").Insert(0, "\n");
					string text3 = string.Empty;
					// The change ratio gets a leading + when zero or positive; an empty ratio
					// leaves the cell blank.
					if (!string.IsNullOrEmpty(priceAndQuotation.ChangeRatio) && double.Parse(priceAndQuotation.ChangeRatio) >= 0.0)
					{
						text3 = "+" + CommonUtility.FormatTextBySymbol(priceAndQuotation.ChangeRatio, symbolText);
					}
					else if (!string.IsNullOrEmpty(priceAndQuotation.ChangeRatio) && double.Parse(priceAndQuotation.ChangeRatio) < 0.0)
					{
						text3 = CommonUtility.FormatTextBySymbol(priceAndQuotation.ChangeRatio, symbolText);
					}
					string previousClosePrice = priceAndQuotation.PreviousClosePrice;
					string text4 = CommonHelper.FormatTime(priceAndQuotation.CalcTime, false, "false");
					decimal num = decimal.Parse(priceAndQuotation.BidRate);
					decimal num2 = decimal.Parse(priceAndQuotation.AskRate);
					// Spread in display units: |bid - ask| × 10^(digits - 1). Example: bid 1.2345,
					// ask 1.2347 and DecimalEffectiveDigit 4 give 0.0002 × 1000 = 0.2, shown as
					// "0.20".
					decimal num3 = Math.Abs(num - num2) * (decimal)Math.Pow(10.0, double.Parse(CP[i].DecimalEffectiveDigit) - 1.0);
					string text5 = CalculatePercentChange(priceAndQuotation.ChangeRatio, priceAndQuotation.PreviousClosePrice);
					// Values go in column order 0 to 13; the tick cell starts empty and is seeded
					// with the bid just below.
					int rowIndex = _dgv.Rows.Add(symbolText, bidRate, askRate, stardardLotNumber, lotAmount, num3.ToString("F2"), openPrice, text, text3, text2, text4, text5, previousClosePrice, "");
					((Controls.Datagridview.TickRateCell)_dgv.Rows[rowIndex].Cells["Ratelist_13"]).AddRate(bidRate);
					// The symbol code goes in the pair cell's Tag; LoadData matches pushes on it
					// and the order paths read it from there.
					_dgv.Rows[rowIndex].Cells["Ratelist_0"].Tag = CP[i].SymbolCode;
					_dgv.Rows[rowIndex].Cells["Ratelist_11"].Style.ForeColor = UpdatePercentChangeTextColor(text5);
					if (arrowAsk != null)
					{
						arrowAsk.Add(0);
						arrowBid.Add(0);
						arrowRatio.Add(0);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		private int GetFirstTabIndexContainFormOpen()
		{
			// Index of the first workspace whose Form021000 info is open, or 0 when none is.
			int result = 0;
			for (int i = 0; i < Workspace.Workspaces.Count; i++)
			{
				if (Workspace.Workspaces[i].Form021000._isOpen)
				{
					return i;
				}
			}
			return result;
		}

		private bool CheckCurrencyPairExistedInSetting(string _symbolcode)
		{
			// Linear search of _CPsList by code; the loaders use it to append the master pairs not
			// yet listed.
			foreach (CURRENCYPAIR item in _CPsList)
			{
				if (_symbolcode.Equals(item.SymbolCode))
				{
					return true;
				}
			}
			return false;
		}

		private bool IsBidAskCell()
		{
			// Checks the stored cell, not an event argument; header rows (index -1) never count.
			if (_cellRowIndex > -1 && (_dgv.Columns[_cellColumnIndex].Name.Equals("Ratelist_1") || _dgv.Columns[_cellColumnIndex].Name.Equals("Ratelist_2")))
			{
				return true;
			}
			return false;
		}

		public Data.PriceAndQuotation GetPriceAndQuotation(string symbolCode)
		{
			// Falls back to an entry with empty bid and ask when the code is empty, the snapshot
			// is missing or no entry matches; PopulateDataGridViewRow then fails to parse them and
			// skips the pair.
			Data.PriceAndQuotation result = default(Data.PriceAndQuotation);
			result.BidRate = string.Empty;
			result.AskRate = string.Empty;
			if (string.IsNullOrEmpty(symbolCode))
			{
				return result;
			}
			if (Raw.Instance().InitPriceListAndSetting == null || Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos == null)
			{
				return result;
			}
			// The first entry with the same code wins.
			foreach (Data.PriceAndQuotation priceAndQuotationDto in Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos)
			{
				if (priceAndQuotationDto.SymbolCode.Equals(symbolCode))
				{
					return priceAndQuotationDto;
				}
			}
			return result;
		}

		private string CreateSettingString()
		{
			// Produces the comma-separated form ProcessData reads: workspace index, order method
			// code, display mode, visible column count, one name:width field per column of the
			// current mode's list, the shown pair count, then each pair code in order. Example
			// start: "0,8,Simple Rate,11,Ratelist_0:85,".
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(Workspace.Workspaces.IndexOf(Workspace).ToString());
			stringBuilder.Append("," + _registeredOrderMethod);
			stringBuilder.Append("," + _registeredDisplayMode);
			if (_lotInputDisplayMode)
			{
				stringBuilder.Append("," + _LotDisplayColCnt);
				for (int i = 0; i < _lotColList.Count; i++)
				{
					stringBuilder.Append("," + _lotColList[i] + ":" + _dgv.Columns[_lotColList[i]].Width);
				}
			}
			else
			{
				stringBuilder.Append("," + _SimpleDisplayColCnt);
				for (int j = 0; j < _simpleColList.Count; j++)
				{
					stringBuilder.Append("," + _simpleColList[j] + ":" + _dgv.Columns[_simpleColList[j]].Width);
				}
			}
			stringBuilder.Append("," + _CPsDisplayCnt);
			foreach (CURRENCYPAIR cPs in _CPsList)
			{
				stringBuilder.Append("," + cPs.SymbolCode);
			}
			return stringBuilder.ToString();
		}

		public StringCollection GetRateListDefaultCols(bool _isLot)
		{
			// Lot list: Ratelist_0 to Ratelist_13 in order. Simple list: the same without
			// Ratelist_2, Ratelist_3 and Ratelist_13, leaving 11 names.
			StringCollection stringCollection = new StringCollection();
			string text = "Ratelist_";
			if (_isLot)
			{
				for (int i = 0; i < 14; i++)
				{
					stringCollection.Add(text + i);
				}
			}
			else
			{
				for (int j = 0; j < 14; j++)
				{
					string text2 = text + j;
					if (!text2.Equals("Ratelist_3") && !text2.Equals("Ratelist_2") && !text2.Equals("Ratelist_13"))
					{
						stringCollection.Add(text2);
					}
				}
			}
			return stringCollection;
		}

		private CURRENCYPAIR GetItem(string _symbolcode)
		{
			// First master pair with an equal SymbolCode, or null when no code matches.
			CURRENCYPAIR result = null;
			for (int i = 0; i < CurencyPairs.Instance().Master.Count; i++)
			{
				if (CurencyPairs.Instance().Master[i].SymbolCode.Equals(_symbolcode))
				{
					result = CurencyPairs.Instance().Master[i];
					break;
				}
			}
			return result;
		}

		private List<InputOrder> getOrderData(string symbolCode, string sellBuyType, string price, string lotNumber)
		{
			// Builds the order legs for a one-click order from _registeredOrderMethod. The first
			// leg is the order itself; the extra legs take the opposite side, "1" and "2" being
			// swapped.
			List<InputOrder> list = new List<InputOrder>();
			OrderMethodRateSetting.Instance();
			CURRENCYPAIR cURRENCYPAIR = new CURRENCYPAIR();
			// An unknown code leaves an empty CURRENCYPAIR, whose pip fields then go into the
			// extra legs.
			int num = CurencyPairs.Instance().Master.FindIndex((CURRENCYPAIR curTemp) => curTemp.SymbolCode == symbolCode);
			if (num >= 0)
			{
				cURRENCYPAIR = CurencyPairs.Instance().Master[num];
			}
			// Trail variants 5 and 7 need the pair's TrailPip; an empty one shows CMERR06 and
			// returns null, which _dgv_CellMouseUp treats as nothing to send.
			if (_registeredOrderMethod == 5 || _registeredOrderMethod == 7)
			{
				if (cURRENCYPAIR.TrailPip.Equals(string.Empty))
				{
					CommonUtility.ShowMessage(_rm.GetString("CMERR06", _culInfo), "CMERR06", string.Format(_rm.GetString("DGV_CMERR06", _culInfo), Environment.NewLine), this);
					return null;
				}
			}
			// Base leg: sub id 1, type 1, the lot as quantity and the side passed in.
			InputOrder inputOrder = default(InputOrder);
			inputOrder.OrderSubId = 1.ToString();
			inputOrder.SymbolCode = symbolCode;
			inputOrder.OrderQty = lotNumber;
			inputOrder.OrderType = 1.ToString();
			inputOrder.Side = sellBuyType;
			// OpenClose follows PipCrossOrder: 1 gives "1", 2 gives "3", other values leave it
			// unset. Straddle carries PipCrossOrder as text.
			if (InitValueSetting.Instance().PipCrossOrder == 1)
			{
				inputOrder.OpenClose = 1.ToString();
			}
			else if (InitValueSetting.Instance().PipCrossOrder == 2)
			{
				inputOrder.OpenClose = 3.ToString();
			}
			inputOrder.Straddle = InitValueSetting.Instance().PipCrossOrder.ToString();
			// Method 3: the base leg gets sub id 4, plus a sub id 10 leg of type 2 with OpenClose
			// 2, expire type 3 and the pair's LimitPip as PipSpread. Example: an ask click (side
			// "1") gives legs [sub 4, side 1] and [sub 10, side 2].
			if (_registeredOrderMethod == 3)
			{
				inputOrder.OrderSubId = 4.ToString();
				inputOrder.OrderType = 1.ToString();
				InputOrder inputOrder2 = default(InputOrder);
				inputOrder2.OrderSubId = 10.ToString();
				inputOrder2.OrderType = 2.ToString();
				inputOrder2.OpenClose = 2.ToString();
				inputOrder2.OrderExpireType = 3.ToString();
				inputOrder2.PipSpread = cURRENCYPAIR.LimitPip;
				if (inputOrder.Side.Equals(1.ToString()))
				{
					inputOrder2.Side = 2.ToString();
				}
				else if (inputOrder.Side == 2.ToString())
				{
					inputOrder2.Side = 1.ToString();
				}
				list.Add(inputOrder);
				list.Add(inputOrder2);
			}
			else if (_registeredOrderMethod == 4)
			{
				inputOrder.OrderSubId = 4.ToString();
				inputOrder.OrderType = 1.ToString();
				InputOrder inputOrder3 = default(InputOrder);
				inputOrder3.OrderSubId = 10.ToString();
				inputOrder3.OrderType = 3.ToString();
				inputOrder3.OrderExpireType = 3.ToString();
				inputOrder3.OpenClose = 2.ToString();
				inputOrder3.PipSpread = cURRENCYPAIR.StopPip;
				if (inputOrder.Side.Equals(1.ToString()))
				{
					inputOrder3.Side = 2.ToString();
				}
				else if (inputOrder.Side == 2.ToString())
				{
					inputOrder3.Side = 1.ToString();
				}
				list.Add(inputOrder);
				list.Add(inputOrder3);
			}
			else if (_registeredOrderMethod == 5)
			{
				inputOrder.OrderSubId = 4.ToString();
				inputOrder.OrderType = 1.ToString();
				InputOrder inputOrder4 = default(InputOrder);
				inputOrder4.OrderSubId = 10.ToString();
				inputOrder4.OrderType = 9.ToString();
				inputOrder4.OrderExpireType = 3.ToString();
				inputOrder4.OpenClose = 2.ToString();
				inputOrder4.AdjPrice = cURRENCYPAIR.TrailPip;
				if (inputOrder.Side.Equals(1.ToString()))
				{
					inputOrder4.Side = 2.ToString();
				}
				else if (inputOrder.Side == 2.ToString())
				{
					inputOrder4.Side = 1.ToString();
				}
				list.Add(inputOrder);
				list.Add(inputOrder4);
			}
			else if (_registeredOrderMethod == 6)
			{
				inputOrder.OrderSubId = 13.ToString();
				inputOrder.OrderType = 1.ToString();
				InputOrder inputOrder5 = default(InputOrder);
				inputOrder5.OrderSubId = 14.ToString();
				inputOrder5.OrderType = 2.ToString();
				inputOrder5.OpenClose = 2.ToString();
				inputOrder5.OrderExpireType = 3.ToString();
				inputOrder5.PipSpread = cURRENCYPAIR.LimitPip;
				if (inputOrder.Side.Equals(1.ToString()))
				{
					inputOrder5.Side = 2.ToString();
				}
				else if (inputOrder.Side == 2.ToString())
				{
					inputOrder5.Side = 1.ToString();
				}
				InputOrder inputOrder6 = default(InputOrder);
				inputOrder6.OrderSubId = 15.ToString();
				inputOrder6.OrderType = 3.ToString();
				inputOrder6.OpenClose = 2.ToString();
				inputOrder6.PipSpread = cURRENCYPAIR.StopPip;
				if (inputOrder.Side.Equals(1.ToString()))
				{
					inputOrder6.Side = 2.ToString();
				}
				else if (inputOrder.Side == 2.ToString())
				{
					inputOrder6.Side = 1.ToString();
				}
				list.Add(inputOrder);
				list.Add(inputOrder5);
				list.Add(inputOrder6);
			}
			else if (_registeredOrderMethod == 7)
			{
				inputOrder.OrderSubId = 13.ToString();
				inputOrder.OrderType = 1.ToString();
				InputOrder inputOrder7 = default(InputOrder);
				inputOrder7.OrderSubId = 14.ToString();
				inputOrder7.OrderType = 2.ToString();
				inputOrder7.OpenClose = 2.ToString();
				inputOrder7.OrderExpireType = 3.ToString();
				inputOrder7.PipSpread = cURRENCYPAIR.LimitPip;
				if (inputOrder.Side.Equals(1.ToString()))
				{
					inputOrder7.Side = 2.ToString();
				}
				else if (inputOrder.Side == 2.ToString())
				{
					inputOrder7.Side = 1.ToString();
				}
				InputOrder inputOrder8 = default(InputOrder);
				inputOrder8.OrderSubId = 15.ToString();
				inputOrder8.OrderType = 9.ToString();
				inputOrder8.OpenClose = 2.ToString();
				inputOrder8.AdjPrice = cURRENCYPAIR.TrailPip;
				if (inputOrder.Side.Equals(1.ToString()))
				{
					inputOrder8.Side = 2.ToString();
				}
				else if (inputOrder.Side == 2.ToString())
				{
					inputOrder8.Side = 1.ToString();
				}
				list.Add(inputOrder);
				list.Add(inputOrder7);
				list.Add(inputOrder8);
			}
			// Method 2 and any other code send the single base leg, still with sub id 1.
			if (list.Count == 0)
			{
				list.Add(inputOrder);
			}
			return list;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Tells the grid whether its parent counts as focused, following the attached state on
			// each mouse move over the form.
			if (_isAttached)
			{
				_dgv.IsParentFocus = true;
			}
			else
			{
				_dgv.IsParentFocus = false;
			}
		}

		protected void LoadData()
		{
			// Applies newRate to the row whose Tag holds its symbol code; nothing to do before
			// rows exist.
			if (_dgv == null || _dgv.Rows == null || _dgv.Rows.Count == 0)
			{
				return;
			}
			// num counts rows up to the match, giving the index into the flash lists.
			int num = 0;
			try
			{
				foreach (DataGridViewRow row in _dgv.Rows)
				{
					if (row.Cells["Ratelist_0"].Tag.ToString().Equals(newRate.PriceQuotation.SymbolCode))
					{
						// Previous values are parsed from the cells before they are overwritten;
						// the change cell's text may start with +, which double.Parse accepts.
						oldVal1 = double.Parse(row.Cells["Ratelist_1"].Value.ToString());
						oldVal2 = double.Parse(row.Cells["Ratelist_2"].Value.ToString());
						oldVal8 = double.Parse(row.Cells["Ratelist_8"].Value.ToString());
						string bidRate = newRate.PriceQuotation.BidRate;
						string askRate = newRate.PriceQuotation.AskRate;
						string changeRatio = newRate.PriceQuotation.ChangeRatio;
						DGVCellMouseEffect dGVCellMouseEffect = (DGVCellMouseEffect)row.Cells["Ratelist_1"];
						// While the left button is held on this very cell, the one stored by the
						// last cell mouse event, the value is updated but no flash starts, so the
						// pressed look stays. An unchanged value starts no flash either and leaves
						// the countdown alone.
						if (Control.MouseButtons != MouseButtons.Left || row.Cells["Ratelist_1"].RowIndex != _cellRowIndex || row.Cells["Ratelist_1"].ColumnIndex != _cellColumnIndex)
						{
							double num2 = double.Parse(bidRate);
							dGVCellMouseEffect.Value = bidRate;
							if (oldVal1 < num2)
							{
								// Example: old bid 1.2345, new 1.2347 gives countdown 6 and the
								// rise colours; the timer fades it over the following ticks.
								arrowBid[num] = 6;
								dGVCellMouseEffect.BackgroundColor = ColorBgUp;
								dGVCellMouseEffect.Style.ForeColor = TextColorUp;
							}
							else if (oldVal1 > num2)
							{
								arrowBid[num] = -6;
								dGVCellMouseEffect.BackgroundColor = ColorBgDown;
								dGVCellMouseEffect.Style.ForeColor = TextColorDown;
							}
						}
						else
						{
							dGVCellMouseEffect.Value = bidRate;
						}
						DGVCellMouseEffect dGVCellMouseEffect2 = (DGVCellMouseEffect)row.Cells["Ratelist_2"];
						if (Control.MouseButtons != MouseButtons.Left || row.Cells["Ratelist_2"].RowIndex != _cellRowIndex || row.Cells["Ratelist_2"].ColumnIndex != _cellColumnIndex)
						{
							double num3 = double.Parse(askRate);
							dGVCellMouseEffect2.Value = askRate;
							if (oldVal2 < num3)
							{
								arrowAsk[num] = 6;
								dGVCellMouseEffect2.BackgroundColor = ColorBgUp;
								dGVCellMouseEffect2.Style.ForeColor = TextColorUp;
							}
							else if (oldVal2 > num3)
							{
								arrowAsk[num] = -6;
								dGVCellMouseEffect2.BackgroundColor = ColorBgDown;
								dGVCellMouseEffect2.Style.ForeColor = TextColorDown;
							}
						}
						else
						{
							dGVCellMouseEffect2.Value = askRate;
						}
						DGVCellMouseEffect dGVCellMouseEffect3 = (DGVCellMouseEffect)row.Cells["Ratelist_8"];
						// The change cell is always compared and may flash, with no pressed-cell
						// check.
						double num4 = double.Parse(changeRatio);
						if (num4 >= 0.0)
						{
							dGVCellMouseEffect3.Value = "+" + CommonUtility.FormatTextBySymbol(changeRatio, row.Cells["Ratelist_0"].Value.ToString());
						}
						else
						{
							dGVCellMouseEffect3.Value = CommonUtility.FormatTextBySymbol(changeRatio, row.Cells["Ratelist_0"].Value.ToString());
						}
						if (oldVal8 < num4)
						{
							arrowRatio[num] = 6;
							dGVCellMouseEffect3.BackgroundColor = ColorBgUp;
							dGVCellMouseEffect3.Style.ForeColor = TextColorUp;
						}
						else if (oldVal8 > num4)
						{
							arrowRatio[num] = -6;
							dGVCellMouseEffect3.BackgroundColor = ColorBgDown;
							dGVCellMouseEffect3.Style.ForeColor = TextColorDown;
						}
						row.Cells["Ratelist_4"].Value = newRate.MarketCondition.LotAmount;
						row.Cells["Ratelist_6"].Value = newRate.PriceQuotation.OpenPrice;
						row.Cells["Ratelist_7"].Value = newRate.PriceQuotation.HighPrice + CommonHelper.FormatTime(newRate.PriceQuotation.HighTime, true, "false").Insert(0, "\n");
						row.Cells["Ratelist_9"].Value = newRate.PriceQuotation.LowPrice + CommonHelper.FormatTime(newRate.PriceQuotation.LowTime, true, "false").Insert(0, "\n");
						row.Cells["Ratelist_12"].Value = newRate.PriceQuotation.PreviousClosePrice;
						row.Cells["Ratelist_10"].Value = CommonHelper.FormatTime(newRate.PriceQuotation.CalcTime, false, "false");
						decimal num5 = decimal.Parse(newRate.PriceQuotation.BidRate);
						decimal num6 = decimal.Parse(newRate.PriceQuotation.AskRate);
						// Same spread formula as PopulateDataGridViewRow, with the digit count
						// taken from the push's MarketCondition.
						decimal num7 = Math.Abs(num5 - num6) * (decimal)Math.Pow(10.0, double.Parse(newRate.MarketCondition.DecimalEffectDigit) - 1.0);
						row.Cells["Ratelist_5"].Value = num7.ToString("F2");
						row.Cells["Ratelist_11"].Value = CalculatePercentChange(changeRatio, newRate.PriceQuotation.PreviousClosePrice);
						row.Cells["Ratelist_11"].Style.ForeColor = UpdatePercentChangeTextColor((string)row.Cells["Ratelist_11"].Value);
						((Controls.Datagridview.TickRateCell)row.Cells["Ratelist_13"]).AddRate(bidRate);
						// The tick cell gets the new bid and is invalidated so its line is
						// redrawn.
						_dgv.InvalidateCell(row.Cells["Ratelist_13"]);
						// Only one row is updated per push.
						break;
					}
					num++;
				}
			}
			catch (Exception ex)
			{
				// A parse failure, such as an empty rate, leaves the row partly updated; the stack
				// trace goes to the console.
				Console.WriteLine(ex.StackTrace);
			}
		}

		private string CalculatePercentChange(string Change, string NYCL)
		{
			// Percent change against the previous close, rounded to two places, with + only for
			// positive values. Example: change 0.25 and close 125 give 0.2, shown "+0.20%"; -0.5
			// gives "-0.40%"; 0 gives "0.00%". Either input empty gives an empty string.
			if (!string.IsNullOrEmpty(Change) && !string.IsNullOrEmpty(NYCL))
			{
				double num = Math.Round(100.0 * double.Parse(Change) / double.Parse(NYCL), 2);
				return ((num > 0.0) ? "+" : string.Empty) + num.ToString("N2") + "%";
			}
			return string.Empty;
		}

		private Color UpdatePercentChangeTextColor(string percentChange)
		{
			// Reads the sign of a CalculatePercentChange string: a trailing % is dropped, "+0.20"
			// picks PlusPriceTextColor, "0.00" ZeroPriceTextColor and negatives
			// MinusPriceTextColor; an empty string gives TextColor.
			if (string.IsNullOrEmpty(percentChange))
			{
				return TextColor;
			}
			if (percentChange[percentChange.Length - 1] == '%')
			{
				percentChange = percentChange.Substring(0, percentChange.Length - 1);
			}
			double num = double.Parse(percentChange);
			if (num > 0.0)
			{
				return PlusPriceTextColor;
			}
			if (num == 0.0)
			{
				return ZeroPriceTextColor;
			}
			return MinusPriceTextColor;
		}

		public override void FontSize(int size)
		{
			base.FontSize(size);
			// Any width that differs from what the last call set was resized by the user, and its
			// baseline becomes the current width divided by the old ratio. Example: baseline 100
			// at ratio 1.2 was set to 120; the user drags it to 150, so the baseline becomes 125.
			// The first call finds the list empty and keeps the constructor's baselines.
			if (aLst_ColumnWidthChange.Count > 0)
			{
				ArrayList arrayList = new ArrayList();
				for (int i = 0; i < 14; i++)
				{
					arrayList.Add(_dgv.Columns[i].Width.ToString());
				}
				for (int j = 0; j < aLst_ColumnWidthChange.Count; j++)
				{
					if (!aLst_ColumnWidthChange[j].ToString().Equals(arrayList[j].ToString()))
					{
						int num = (int)Math.Round((double)(int.Parse(arrayList[j].ToString()) / fRatio));
						aLst_ColumnWidthOrigin[j] = num.ToString();
					}
				}
			}
			// Sizes 0 to 4 pick the theme font and ratio, and bid and ask get a bold version of
			// the same font; any other size keeps the previous font and ratio.
			switch (size)
			{
			case 0:
			{
				UpdateFont(AppCode.ThemeManager.Current().FontSmallest);
				_dgv.Columns["Ratelist_1"].DefaultCellStyle.Font = new Font(AppCode.ThemeManager.Current().FontSmallest, FontStyle.Bold);
				_dgv.Columns["Ratelist_2"].DefaultCellStyle.Font = new Font(AppCode.ThemeManager.Current().FontSmallest, FontStyle.Bold);
				fRatio = 0.84f;
				break;
			}
			case 1:
			{
				UpdateFont(AppCode.ThemeManager.Current().FontSmall);
				_dgv.Columns["Ratelist_1"].DefaultCellStyle.Font = new Font(AppCode.ThemeManager.Current().FontSmall, FontStyle.Bold);
				_dgv.Columns["Ratelist_2"].DefaultCellStyle.Font = new Font(AppCode.ThemeManager.Current().FontSmall, FontStyle.Bold);
				fRatio = 1f;
				break;
			}
			case 2:
			{
				UpdateFont(AppCode.ThemeManager.Current().FontMedium);
				_dgv.Columns["Ratelist_1"].DefaultCellStyle.Font = new Font(AppCode.ThemeManager.Current().FontMedium, FontStyle.Bold);
				_dgv.Columns["Ratelist_2"].DefaultCellStyle.Font = new Font(AppCode.ThemeManager.Current().FontMedium, FontStyle.Bold);
				fRatio = 1.2f;
				break;
			}
			case 3:
			{
				UpdateFont(AppCode.ThemeManager.Current().FontLarge);
				_dgv.Columns["Ratelist_1"].DefaultCellStyle.Font = new Font(AppCode.ThemeManager.Current().FontLarge, FontStyle.Bold);
				_dgv.Columns["Ratelist_2"].DefaultCellStyle.Font = new Font(AppCode.ThemeManager.Current().FontLarge, FontStyle.Bold);
				fRatio = 1.42f;
				break;
			}
			case 4:
			{
				UpdateFont(AppCode.ThemeManager.Current().FontLargest);
				_dgv.Columns["Ratelist_1"].DefaultCellStyle.Font = new Font(AppCode.ThemeManager.Current().FontLargest, FontStyle.Bold);
				_dgv.Columns["Ratelist_2"].DefaultCellStyle.Font = new Font(AppCode.ThemeManager.Current().FontLargest, FontStyle.Bold);
				fRatio = 1.84f;
				break;
			}
			}
			// Header and rows both get the font height plus 10 pixels.
			int num2 = (_dgv.ColumnHeadersHeight = CommonUtility.GetFontHeight() + 10);
			UpdateRowsHeight(num2);
			try
			{
				// Each column becomes ceiling(baseline × ratio). Example: baseline 125 at size 1,
				// ratio 1, gives 125. A width below a column's MinimumWidth of 15 makes the setter
				// throw ArgumentOutOfRangeException, which ends the loop at that column.
				for (int k = 0; k < 14; k++)
				{
					_dgv.Columns[k].Width = (int)Math.Ceiling((double)(int.Parse(aLst_ColumnWidthOrigin[k].ToString()) * fRatio));
				}
			}
			catch (ArgumentOutOfRangeException)
			{
			}
			// What was set is recorded for the resize check at the next call.
			aLst_ColumnWidthChange.Clear();
			for (int l = 0; l < 14; l++)
			{
				aLst_ColumnWidthChange.Add(_dgv.Columns[l].Width.ToString());
			}
		}

		public override void Tooltip(bool enable)
		{
			base.Tooltip(enable);
			// Turns the tooltip component and the menu item tooltips on with their texts, or off
			// with the texts cleared, and records the state for the cell menu and the column
			// settings dialog.
			if (enable)
			{
				control_toolTip.Active = true;
				menu_ContextMenuStrip.ShowItemToolTips = true;
				toolStrip_OrderMethod.ToolTipText = _rm.GetString("tt021000_023", _culInfo);
				toolStrip_QuickOrder.ToolTipText = _rm.GetString("tt021000_022", _culInfo);
				toolStrip_CurrencyPairSearch.ToolTipText = _rm.GetString("tt021000_024", _culInfo);
				toolStrip_NormalOrder.ToolTipText = _rm.GetString("tt021000_025", _culInfo);
				toolStrip_StreamingOrder.ToolTipText = _rm.GetString("tt021000_026", _culInfo);
				toolStrip_OneClickOrder.ToolTipText = _rm.GetString("tt021000_027", _culInfo);
				toolStrip_OneClickOrder_IfLimit.ToolTipText = _rm.GetString("tt021000_029", _culInfo);
				toolStrip_OneClickOrder_IfStop.ToolTipText = _rm.GetString("tt021000_030", _culInfo);
				toolStrip_OneClickOrder_IfTrail.ToolTipText = _rm.GetString("tt021000_031", _culInfo);
				toolStrip_OneClickOrder_OCOStop.ToolTipText = _rm.GetString("tt021000_032", _culInfo);
				toolStrip_OneClickOrder_OCOTrail.ToolTipText = _rm.GetString("tt021000_033", _culInfo);
				toolStrip_SimpleRate.ToolTipText = _rm.GetString("tt021000_034", _culInfo);
				toolStrip_LotNoInput.ToolTipText = _rm.GetString("tt021000_035", _culInfo);
				control_toolTip.SetToolTip(mainRateListDGV.imagebutton, new ResourceManager(typeof(Languages.HRSFX050001)).GetString("fx050001_001", _culInfo));
				_enableTooltip = true;
				return;
			}
			menu_ContextMenuStrip.ShowItemToolTips = false;
			control_toolTip.Active = false;
			toolStrip_CurrencyPairSearch.ToolTipText = null;
			toolStrip_NormalOrder.ToolTipText = null;
			toolStrip_StreamingOrder.ToolTipText = null;
			toolStrip_OneClickOrder.ToolTipText = null;
			toolStrip_OneClickOrder_IfLimit.ToolTipText = null;
			toolStrip_OneClickOrder_IfStop.ToolTipText = null;
			toolStrip_OneClickOrder_IfTrail.ToolTipText = null;
			toolStrip_OneClickOrder_OCOStop.ToolTipText = null;
			toolStrip_OneClickOrder_OCOTrail.ToolTipText = null;
			toolStrip_SimpleRate.ToolTipText = null;
			toolStrip_LotNoInput.ToolTipText = null;
			toolStrip_QuickOrder.ToolTipText = null;
			_enableTooltip = false;
		}

		public void LoadXMLSetting(RateListSetting settingData)
		{
			// Marks a settings load so the ReOrderDGVColumns call below keeps the loaded widths.
			m_IsLoadSetting = true;
			foreach (DataGridViewColumn column in _dgv.Columns)
			{
				column.Visible = false;
			}
			// A setting with fewer than 14 columns gets Ratelist_1 and Ratelist_4, and in Lot No
			// Input mode Ratelist_7, added when missing. Example: DisplayColumCount 11 without
			// Ratelist_4 inserts it at position 11 with width 70 and raises the count to 12.
			if (settingData.RateColumnList.Count < 14)
			{
				if (!settingData.RateColumnList.Exists((GridViewColumnSetting e) => e.Name == "Ratelist_1"))
				{
					InsertNewColumnSettingToCurrentSettingData(settingData, "Ratelist_1", 100);
				}
				if (!settingData.RateColumnList.Exists((GridViewColumnSetting e) => e.Name == "Ratelist_4"))
				{
					InsertNewColumnSettingToCurrentSettingData(settingData, "Ratelist_4", 70);
				}
				if (!settingData.RateColumnList.Exists((GridViewColumnSetting e) => e.Name == "Ratelist_7") && settingData.RegisteredDisplayMode == "Lot No Input")
				{
					InsertNewColumnSettingToCurrentSettingData(settingData, "Ratelist_7", 145);
				}
			}
			int num = 0;
			// A mode string other than the two known ones leaves the column and pair lists
			// unchanged.
			switch (settingData.RegisteredDisplayMode)
			{
			case "Lot No Input":
			{
				ProcessLotInputDisplayMode();
				_LotDisplayColCnt = settingData.DisplayColumCount;
				_lotColList = new StringCollection();
				m_LotDisplayCols.Clear();
				foreach (GridViewColumnSetting rateColumn in settingData.RateColumnList)
				{
					_lotColList.Add(rateColumn.Name);
					if (num < _LotDisplayColCnt)
					{
						m_LotDisplayCols.Add(rateColumn.Name);
					}
					// Each listed column is shown with its saved width; ReOrderDGVColumns then
					// hides all and shows again only the first DisplayColumCount.
					_dgv.Columns[rateColumn.Name].DisplayIndex = num;
					_dgv.Columns[rateColumn.Name].Visible = true;
					_dgv.Columns[rateColumn.Name].Width = rateColumn.Width;
					num++;
				}
				ReOrderDGVColumns(m_LotDisplayCols);
				_CPsDisplayCnt = settingData.CPDisplayCount;
				_CPsList.Clear();
				int num2 = 0;
				int num3 = 0;
				foreach (string cP in settingData.CPList)
				{
					// Lot mode skips null codes and codes missing from the master list. num2 counts the
					// pairs kept among the first _CPsDisplayCnt entries, which corrects the shown count.
					if (!(cP == null) && GetItem(cP) != null)
					{
						_CPsList.Add(GetItem(cP));
						if (num3 < _CPsDisplayCnt)
						{
							num2++;
						}
					}
					num3++;
				}
				foreach (CURRENCYPAIR item in CurencyPairs.Instance().Master)
				{
					if (!CheckCurrencyPairExistedInSetting(item.SymbolCode))
					{
						_CPsList.Add(item);
					}
				}
				// Example: CPDisplayCount 10 with two unknown codes among the first ten gives num2
				// 8, so 8 rows are shown when _CPsList has at least 10 entries; otherwise the
				// count becomes the list's length.
				if (num2 != 0 && num2 != _CPsDisplayCnt)
				{
					if (_CPsDisplayCnt <= _CPsList.Count)
					{
						_CPsDisplayCnt = num2;
					}
					else
					{
						_CPsDisplayCnt = _CPsList.Count;
					}
				}
				break;
			}
			case "Simple Rate":
			{
				ProcessSimpleDisplayMode();
				_SimpleDisplayColCnt = settingData.DisplayColumCount;
				_simpleColList = new StringCollection();
				m_SimpleDisplayCols.Clear();
				foreach (GridViewColumnSetting rateColumn2 in settingData.RateColumnList)
				{
					_simpleColList.Add(rateColumn2.Name);
					if (num < _SimpleDisplayColCnt)
					{
						m_SimpleDisplayCols.Add(rateColumn2.Name);
					}
					_dgv.Columns[rateColumn2.Name].DisplayIndex = num;
					_dgv.Columns[rateColumn2.Name].Visible = true;
					_dgv.Columns[rateColumn2.Name].Width = rateColumn2.Width;
					num++;
				}
				ReOrderDGVColumns(m_SimpleDisplayCols);
				_CPsDisplayCnt = settingData.CPDisplayCount;
				_CPsList.Clear();
				// Simple Rate keeps each looked-up entry, then drops pairs CurencyPairs reports as
				// absent from raw data and lowers the shown count by the number dropped.
				foreach (string cP2 in settingData.CPList)
				{
					_CPsList.Add(GetItem(cP2));
				}
				List<CURRENCYPAIR> list = new List<CURRENCYPAIR>();
				foreach (CURRENCYPAIR item2 in _CPsList)
				{
					if (!CurencyPairs.Instance().CheckCurrencyPairExistedInRawData(item2.SymbolCode))
					{
						list.Add(item2);
					}
				}
				_CPsDisplayCnt -= list.Count;
				foreach (CURRENCYPAIR item3 in list)
				{
					_CPsList.Remove(item3);
				}
				foreach (CURRENCYPAIR item4 in CurencyPairs.Instance().Master)
				{
					if (!CheckCurrencyPairExistedInSetting(item4.SymbolCode))
					{
						_CPsList.Add(item4);
					}
				}
				break;
			}
			}
			// The search dialog and the rows are rebuilt from the new list in both modes.
			_hrsfx020001.updateData(_CPsDisplayCnt, _CPsList);
			ReOrderRows(_CPsList, _CPsDisplayCnt);
			// The applied entry is removed from the application settings; the save methods add a
			// new one for this workspace when needed.
			PenguinApplicationSetting.Instance().RateListSettings.Remove(settingData);
		}

		private void InsertNewColumnSettingToCurrentSettingData(RateListSetting settingData, string dgvColumnName, int width)
		{
			GridViewColumnSetting gridViewColumnSetting = new GridViewColumnSetting();
			gridViewColumnSetting.Name = dgvColumnName;
			gridViewColumnSetting.Width = width;
			// The new column goes at the position equal to the visible count, just after the
			// visible ones, and the count grows by one unless the column is Ratelist_13, which
			// stays hidden.
			settingData.RateColumnList.Insert(settingData.DisplayColumCount, gridViewColumnSetting);
			if (dgvColumnName != "Ratelist_13")
			{
				settingData.DisplayColumCount++;
			}
		}

		public void SaveXMLSetting()
		{
			// Reuses this workspace's entry with its lists cleared, or creates and registers one;
			// then writes method, mode, the current mode's columns with their live widths, the
			// shown count and every pair code.
			RateListSetting settingByWSIndex = GetSettingByWSIndex();
			if (settingByWSIndex == null)
			{
				settingByWSIndex = new RateListSetting();
				PenguinApplicationSetting.Instance().RateListSettings.Add(settingByWSIndex);
				settingByWSIndex.WorkSpaceIndex = Workspace.Workspaces.IndexOf(Workspace);
			}
			else
			{
				settingByWSIndex.RateColumnList.Clear();
				settingByWSIndex.CPList.Clear();
			}
			settingByWSIndex.RegisteredOrderMethod = _registeredOrderMethod;
			settingByWSIndex.RegisteredDisplayMode = _registeredDisplayMode;
			if (_lotInputDisplayMode)
			{
				settingByWSIndex.DisplayColumCount = _LotDisplayColCnt;
				for (int i = 0; i < _lotColList.Count; i++)
				{
					settingByWSIndex.RateColumnList.Add(new GridViewColumnSetting(_lotColList[i], _dgv.Columns[_lotColList[i]].Width));
				}
			}
			else
			{
				settingByWSIndex.DisplayColumCount = _SimpleDisplayColCnt;
				for (int j = 0; j < _simpleColList.Count; j++)
				{
					settingByWSIndex.RateColumnList.Add(new GridViewColumnSetting(_simpleColList[j], _dgv.Columns[_simpleColList[j]].Width));
				}
			}
			settingByWSIndex.CPDisplayCount = _CPsDisplayCnt;
			foreach (CURRENCYPAIR cPs in _CPsList)
			{
				settingByWSIndex.CPList.Add(cPs.SymbolCode);
			}
		}

		public RateListSetting GetXMLSetting()
		{
			// Same update as SaveXMLSetting, returning the entry.
			RateListSetting settingByWSIndex = GetSettingByWSIndex();
			if (settingByWSIndex == null)
			{
				settingByWSIndex = new RateListSetting();
				PenguinApplicationSetting.Instance().RateListSettings.Add(settingByWSIndex);
				settingByWSIndex.WorkSpaceIndex = Workspace.Workspaces.IndexOf(Workspace);
			}
			else
			{
				settingByWSIndex.RateColumnList.Clear();
				settingByWSIndex.CPList.Clear();
			}
			settingByWSIndex.RegisteredOrderMethod = _registeredOrderMethod;
			settingByWSIndex.RegisteredDisplayMode = _registeredDisplayMode;
			if (_lotInputDisplayMode)
			{
				settingByWSIndex.DisplayColumCount = _LotDisplayColCnt;
				for (int i = 0; i < _lotColList.Count; i++)
				{
					settingByWSIndex.RateColumnList.Add(new GridViewColumnSetting(_lotColList[i], _dgv.Columns[_lotColList[i]].Width));
				}
			}
			else
			{
				settingByWSIndex.DisplayColumCount = _SimpleDisplayColCnt;
				for (int j = 0; j < _simpleColList.Count; j++)
				{
					settingByWSIndex.RateColumnList.Add(new GridViewColumnSetting(_simpleColList[j], _dgv.Columns[_simpleColList[j]].Width));
				}
			}
			settingByWSIndex.CPDisplayCount = _CPsDisplayCnt;
			foreach (CURRENCYPAIR cPs in _CPsList)
			{
				settingByWSIndex.CPList.Add(cPs.SymbolCode);
			}
			return settingByWSIndex;
		}

		private RateListSetting GetSettingByWSIndex()
		{
			RateListSetting result = null;
			// First entry whose WorkSpaceIndex equals this form's workspace position, or null.
			if (PenguinApplicationSetting.Instance().RateListSettings != null)
			{
				foreach (RateListSetting rateListSetting in PenguinApplicationSetting.Instance().RateListSettings)
				{
					if (rateListSetting.WorkSpaceIndex == Workspace.Workspaces.IndexOf(Workspace))
					{
						return rateListSetting;
					}
				}
			}
			return result;
		}

		public override void LoadSetting()
		{
			// Applies this workspace's saved entry if there is one; LoadXMLSetting then removes it
			// from the list.
			RateListSetting settingByWSIndex = GetSettingByWSIndex();
			if (settingByWSIndex != null)
			{
				LoadXMLSetting(settingByWSIndex);
			}
		}

		private void pictureBoxDisplayStyle_Click(object sender, EventArgs e)
		{
			// Opens the display-style menu just below its button.
			Point point = PointToScreen(mdiControlPanel1.MenuDisplayStyleButton.Location);
			point.Y += mdiControlPanel1.MenuDisplayStyleButton.Height;
			contextMenuStripDisplayStyle.Show(point);
		}

		private void AttachButton_Click(object sender, EventArgs e)
		{
			// Sets the grid's bounds inside the form from _isAttached as it stands when this
			// handler runs.
			if (!_isAttached)
			{
				mainRateListDGV.Location = new Point(5, 28);
				mainRateListDGV.Size = new Size(Width - 24, Height - 71);
			}
			else
			{
				mainRateListDGV.Location = new Point(8, 28);
				mainRateListDGV.Size = new Size(Width - 15, Height - 36);
			}
		}

		private void toolStrip_CurrencyPairSearch_Click(object sender, EventArgs e)
		{
			if (_hrsfx020001 == null)
			{
				return;
			}
			// The dialog is refreshed first, then shown modally, centred on this form;
			// StartPosition ends as Manual so the computed Location is used.
			_hrsfx020001.updateDataAfterChange();
			_hrsfx020001.StartPosition = FormStartPosition.CenterScreen;
			_hrsfx020001.ShowInTaskbar = false;
			_hrsfx020001.StartPosition = FormStartPosition.Manual;
			_hrsfx020001.Location = CommonUtility.GetCenterLocation(this, _hrsfx020001.Bounds);
			// Only OK applies the dialog's count and full list; cancelling leaves the rows and
			// list as they were.
			if (_hrsfx020001.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
			{
				int displayCnt = _hrsfx020001.CurrencyPairDisplayCnt();
				List<CURRENCYPAIR> sender2 = _hrsfx020001.AllCurrencyPair();
				GetDisplayCPList(isChange: true, displayCnt, sender2);
			}
		}

		private void toolStrip_NormalOrder_Click(object sender, EventArgs e)
		{
			// Applies normal order here, stores method 1 with the pip flags cleared, then applies
			// the same check state to the rate lists open in other workspaces; forms in the
			// current workspace are skipped.
			controlCheckedOrderMethod(quickOrder: false, normal: true, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
			OrderMethodRateSetting.Instance().RateListOrderMethod = 1;
			OrderMethodRateSetting.Instance().IsLimitPip_RateList = false;
			OrderMethodRateSetting.Instance().IsStopPip_RateList = false;
			OrderMethodRateSetting.Instance().IsTrailPip_RateList = false;
			if (Workspace.Workspaces == null)
			{
				return;
			}
			for (int i = 0; i < Workspace.Workspaces.Count; i++)
			{
				if (Workspace.Workspaces[i] == Workspace.Current)
				{
					continue;
				}
				for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; j++)
				{
					if (Workspace.Workspaces[i].OpenForm[j] is HRSFX021000)
					{
						((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder: false, normal: true, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					}
				}
			}
		}

		private void toolStrip_StreamingOrder_Click(object sender, EventArgs e)
		{
			// Same as the normal-order handler, storing method 5.
			controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: true, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
			OrderMethodRateSetting.Instance().RateListOrderMethod = 5;
			OrderMethodRateSetting.Instance().IsLimitPip_RateList = false;
			OrderMethodRateSetting.Instance().IsStopPip_RateList = false;
			OrderMethodRateSetting.Instance().IsTrailPip_RateList = false;
			if (Workspace.Workspaces == null)
			{
				return;
			}
			for (int i = 0; i < Workspace.Workspaces.Count; i++)
			{
				if (Workspace.Workspaces[i] == Workspace.Current)
				{
					continue;
				}
				for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; j++)
				{
					if (Workspace.Workspaces[i].OpenForm[j] is HRSFX021000)
					{
						((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: true, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					}
				}
			}
		}

		private void toolStrip_OneClickOrder_Click(object sender, EventArgs e)
		{
			// Asks for confirmation first; only OK switches to one-click and stores method 6 with
			// no pip flag, which the startup switch maps back to code 2.
			using (HRSFX031003 hRSFX031003 = new HRSFX031003())
			{
				hRSFX031003.Text = _rm.GetString("cap_fx031003_001", _culInfo);
				hRSFX031003.TextContent = string.Format(_rm.GetString("fx031003_002", _culInfo), Environment.NewLine);
				hRSFX031003.TextButtonOK = _rm.GetString("fx031003_003", _culInfo);
				hRSFX031003.TextButtonCancel = _rm.GetString("fx031003_004", _culInfo);
				hRSFX031003.StartPosition = FormStartPosition.Manual;
				hRSFX031003.Location = CommonUtility.GetCenterLocation(this, hRSFX031003.Bounds);
				if (hRSFX031003.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: true, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					OrderMethodRateSetting.Instance().RateListOrderMethod = 6;
					OrderMethodRateSetting.Instance().IsLimitPip_RateList = false;
					OrderMethodRateSetting.Instance().IsStopPip_RateList = false;
					OrderMethodRateSetting.Instance().IsTrailPip_RateList = false;
					if (Workspace.Workspaces != null)
					{
						for (int i = 0; i < Workspace.Workspaces.Count; i++)
						{
							if (Workspace.Workspaces[i] == Workspace.Current)
							{
								continue;
							}
							for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; j++)
							{
								if (Workspace.Workspaces[i].OpenForm[j] is HRSFX021000)
								{
									((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: true, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
								}
							}
						}
					}
				}
			}
		}

		private void toolStrip_OneClickOrder_OCOTrail_Click(object sender, EventArgs e)
		{
			// On OK stores method 6 with the limit and trail flags, the pattern the startup switch
			// maps back to code 7.
			using (HRSFX031003 hRSFX031003 = new HRSFX031003())
			{
				hRSFX031003.Text = _rm.GetString("cap_fx031003_002", _culInfo);
				hRSFX031003.TextContent = string.Format(_rm.GetString("fx031003_009", _culInfo), Environment.NewLine);
				hRSFX031003.TextButtonOK = _rm.GetString("fx031003_010", _culInfo);
				hRSFX031003.TextButtonCancel = _rm.GetString("fx031003_011", _culInfo);
				hRSFX031003.StartPosition = FormStartPosition.Manual;
				hRSFX031003.Location = CommonUtility.GetCenterLocation(this, hRSFX031003.Bounds);
				if (hRSFX031003.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: true);
					OrderMethodRateSetting.Instance().RateListOrderMethod = 6;
					OrderMethodRateSetting.Instance().IsLimitPip_RateList = true;
					OrderMethodRateSetting.Instance().IsStopPip_RateList = false;
					OrderMethodRateSetting.Instance().IsTrailPip_RateList = true;
					if (Workspace.Workspaces != null)
					{
						for (int i = 0; i < Workspace.Workspaces.Count; i++)
						{
							if (Workspace.Workspaces[i] == Workspace.Current)
							{
								continue;
							}
							for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; j++)
							{
								if (Workspace.Workspaces[i].OpenForm[j] is HRSFX021000)
								{
									((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: true);
								}
							}
						}
					}
				}
			}
		}

		private void toolStrip_OneClickOrder_OCOStop_Click(object sender, EventArgs e)
		{
			// On OK stores method 6 with the limit and stop flags, mapped back to code 6 at
			// startup.
			using (HRSFX031003 hRSFX031003 = new HRSFX031003())
			{
				hRSFX031003.Text = _rm.GetString("cap_fx031003_003", _culInfo);
				hRSFX031003.TextContent = string.Format(_rm.GetString("fx031003_007", _culInfo), Environment.NewLine);
				hRSFX031003.TextButtonOK = _rm.GetString("fx031003_008", _culInfo);
				hRSFX031003.TextButtonCancel = _rm.GetString("fx031003_013", _culInfo);
				hRSFX031003.StartPosition = FormStartPosition.Manual;
				hRSFX031003.Location = CommonUtility.GetCenterLocation(this, hRSFX031003.Bounds);
				if (hRSFX031003.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: true, oneClick_OcoTrail: false);
					OrderMethodRateSetting.Instance().RateListOrderMethod = 6;
					OrderMethodRateSetting.Instance().IsLimitPip_RateList = true;
					OrderMethodRateSetting.Instance().IsStopPip_RateList = true;
					OrderMethodRateSetting.Instance().IsTrailPip_RateList = false;
					if (Workspace.Workspaces != null)
					{
						for (int i = 0; i < Workspace.Workspaces.Count; i++)
						{
							if (Workspace.Workspaces[i] == Workspace.Current)
							{
								continue;
							}
							for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; j++)
							{
								if (Workspace.Workspaces[i].OpenForm[j] is HRSFX021000)
								{
									((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: true, oneClick_OcoTrail: false);
								}
							}
						}
					}
				}
			}
		}

		private void toolStrip_OneClickOrder_IfTrail_Click(object sender, EventArgs e)
		{
			// On OK stores method 6 with the trail flag only, mapped back to code 5 at startup.
			using (HRSFX031003 hRSFX031003 = new HRSFX031003())
			{
				hRSFX031003.Text = _rm.GetString("cap_fx031003_004", _culInfo);
				hRSFX031003.TextContent = string.Format(_rm.GetString("fx031003_006", _culInfo), Environment.NewLine);
				hRSFX031003.TextButtonOK = _rm.GetString("fx031003_014", _culInfo);
				hRSFX031003.TextButtonCancel = _rm.GetString("fx031003_015", _culInfo);
				hRSFX031003.StartPosition = FormStartPosition.Manual;
				hRSFX031003.Location = CommonUtility.GetCenterLocation(this, hRSFX031003.Bounds);
				if (hRSFX031003.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: true, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					OrderMethodRateSetting.Instance().RateListOrderMethod = 6;
					OrderMethodRateSetting.Instance().IsLimitPip_RateList = false;
					OrderMethodRateSetting.Instance().IsStopPip_RateList = false;
					OrderMethodRateSetting.Instance().IsTrailPip_RateList = true;
					if (Workspace.Workspaces != null)
					{
						for (int i = 0; i < Workspace.Workspaces.Count; i++)
						{
							if (Workspace.Workspaces[i] == Workspace.Current)
							{
								continue;
							}
							for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; j++)
							{
								if (Workspace.Workspaces[i].OpenForm[j] is HRSFX021000)
								{
									((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: true, oneClick_OcoStop: false, oneClick_OcoTrail: false);
								}
							}
						}
					}
				}
			}
		}

		private void toolStrip_OneClickOrder_IfStop_Click(object sender, EventArgs e)
		{
			// On OK stores method 6 with the stop flag only, mapped back to code 4 at startup.
			using (HRSFX031003 hRSFX031003 = new HRSFX031003())
			{
				hRSFX031003.Text = _rm.GetString("cap_fx031003_005", _culInfo);
				hRSFX031003.TextContent = string.Format(_rm.GetString("fx031003_005", _culInfo), Environment.NewLine);
				hRSFX031003.TextButtonOK = _rm.GetString("fx031003_012", _culInfo);
				hRSFX031003.TextButtonCancel = _rm.GetString("fx031003_017", _culInfo);
				hRSFX031003.StartPosition = FormStartPosition.Manual;
				hRSFX031003.Location = CommonUtility.GetCenterLocation(this, hRSFX031003.Bounds);
				if (hRSFX031003.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: true, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					OrderMethodRateSetting.Instance().RateListOrderMethod = 6;
					OrderMethodRateSetting.Instance().IsLimitPip_RateList = false;
					OrderMethodRateSetting.Instance().IsStopPip_RateList = true;
					OrderMethodRateSetting.Instance().IsTrailPip_RateList = false;
					if (Workspace.Workspaces != null)
					{
						for (int i = 0; i < Workspace.Workspaces.Count; i++)
						{
							if (Workspace.Workspaces[i] == Workspace.Current)
							{
								continue;
							}
							for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; j++)
							{
								if (Workspace.Workspaces[i].OpenForm[j] is HRSFX021000)
								{
									((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: true, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
								}
							}
						}
					}
				}
			}
		}

		private void toolStrip_OneClickOrder_IfLimit_Click(object sender, EventArgs e)
		{
			// On OK stores method 6 with the limit flag only, mapped back to code 3 at startup.
			using (HRSFX031003 hRSFX031003 = new HRSFX031003())
			{
				hRSFX031003.Text = _rm.GetString("cap_fx031003_006", _culInfo);
				hRSFX031003.TextContent = string.Format(_rm.GetString("fx031003_004", _culInfo), Environment.NewLine);
				hRSFX031003.TextButtonOK = _rm.GetString("fx031003_016", _culInfo);
				hRSFX031003.TextButtonCancel = _rm.GetString("fx031003_019", _culInfo);
				hRSFX031003.StartPosition = FormStartPosition.Manual;
				hRSFX031003.Location = CommonUtility.GetCenterLocation(this, hRSFX031003.Bounds);
				if (hRSFX031003.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
				{
					controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: true, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					OrderMethodRateSetting.Instance().RateListOrderMethod = 6;
					OrderMethodRateSetting.Instance().IsLimitPip_RateList = true;
					OrderMethodRateSetting.Instance().IsStopPip_RateList = false;
					OrderMethodRateSetting.Instance().IsTrailPip_RateList = false;
					if (Workspace.Workspaces != null)
					{
						for (int i = 0; i < Workspace.Workspaces.Count; i++)
						{
							if (Workspace.Workspaces[i] == Workspace.Current)
							{
								continue;
							}
							for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; j++)
							{
								if (Workspace.Workspaces[i].OpenForm[j] is HRSFX021000)
								{
									((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder: false, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: true, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
								}
							}
						}
					}
				}
			}
		}

		private void toolStrip_SimpleRate_Click(object sender, EventArgs e)
		{
			// Acts only on a real mode change, so a repeated click doesn't swap the width arrays.
			if (_lotInputDisplayMode)
			{
				ProcessSimpleDisplayMode();
				ReOrderDGVColumns(m_SimpleDisplayCols);
			}
		}

		private void toolStrip_LotNoInput_Click(object sender, EventArgs e)
		{
			// Lot No Input counterpart of the Simple Rate handler.
			if (!_lotInputDisplayMode)
			{
				ProcessLotInputDisplayMode();
				ReOrderDGVColumns(m_LotDisplayCols);
			}
		}

		private void cellToolStripMenuItemQuickOrder_Click(object sender, EventArgs e)
		{
			// Context items act on the cell stored by the last mouse event, which _dgv_CellMouseUp
			// set when the menu opened.
			ShowQuickOrderDialogWhenRightClick(_cellColumnIndex, _cellRowIndex);
		}

		private void cellToolStripMenuItemMarket_Click(object sender, EventArgs e)
		{
			// Each order item passes its own execution condition; 10 to 12 also switch the order
			// method in ShowOrderDialogWhenRightClick.
			ShowOrderDialogWhenRightClick(_cellColumnIndex, _cellRowIndex, 1);
		}

		private void cellToolStripMenuItemLimit_Click(object sender, EventArgs e)
		{
			ShowOrderDialogWhenRightClick(_cellColumnIndex, _cellRowIndex, 2);
		}

		private void cellToolStripMenuItemTrail_Click(object sender, EventArgs e)
		{
			ShowOrderDialogWhenRightClick(_cellColumnIndex, _cellRowIndex, 9);
		}

		private void cellToolStripMenuItemStopLoss_Click(object sender, EventArgs e)
		{
			ShowOrderDialogWhenRightClick(_cellColumnIndex, _cellRowIndex, 3);
		}

		private void cellToolStripMenuItemTimeMarket_Click(object sender, EventArgs e)
		{
			ShowOrderDialogWhenRightClick(_cellColumnIndex, _cellRowIndex, 10);
		}

		private void cellToolStripMenuItemTimeLimit_Click(object sender, EventArgs e)
		{
			ShowOrderDialogWhenRightClick(_cellColumnIndex, _cellRowIndex, 11);
		}

		private void cellToolStripMenuItemCreateAlert_Click(object sender, EventArgs e)
		{
			// Prefills an alert with the pair text, Ask for the ask column and Bid otherwise, and
			// the current value of that side.
			HRSFX032006 dialog = new HRSFX032006(this);
			AlertSetting alertSetting = new AlertSetting();
			string rateType = _dgv.Rows[_cellRowIndex].Cells["Ratelist_0"].Value.ToString();
			string text = (_dgv.Columns[_cellColumnIndex].Name.Equals("Ratelist_2") ? "Ask" : "Bid");
			string rateValue = ((text == "Ask") ? _dgv.Rows[_cellRowIndex].Cells["Ratelist_2"].Value.ToString() : _dgv.Rows[_cellRowIndex].Cells["Ratelist_1"].Value.ToString());
			alertSetting.RateType = rateType;
			alertSetting.RateValue = rateValue;
			alertSetting.BidAsk = text;
			dialog.AlertSetObj = alertSetting;
			dialog.Mode = HRSFX032006.MODES.Insert;
			dialog.StartPosition = FormStartPosition.Manual;
			dialog.Location = CommonUtility.GetCenterLocation(this, dialog.Bounds);
			HRSFX002000.MakeValidFormLocation(dialog);
			dialog.ShowDialog(CommonUtility.GetTopMostForm(this));
			dialog.Dispose();
		}

		private void cellToolStripMenuItemDisplayChart_Click(object sender, EventArgs e)
		{
			// Takes the default chart template's settings, sets chart type and pair, and drops
			// min/max and fixed scale width when the pair changes, before asking the main window
			// to add the chart.
			string text = _dgv.Rows[_cellRowIndex].Cells["Ratelist_0"].Value.ToString();
			string text2 = ((!_dgv.Columns[_cellColumnIndex].Name.Equals("Ratelist_2")) ? "Bid" : "Ask");
			string defaultTemplateId = SettingTemplateXMLParsers.GetDefaultTemplateId();
			ChartOtherSetting chartOtherConfig = SettingTemplateXMLParsers.GetTemplateByID(defaultTemplateId).ChartOtherConfig;
			chartOtherConfig.ChartType = text2;
			if (chartOtherConfig.CurrencyPairText != text)
			{
				chartOtherConfig.IsSetMinMax = false;
				chartOtherConfig.IsFixedScaleWidth = false;
			}
			chartOtherConfig.CurrencyPairText = text;
			((HRSFX002000)Workspace.Parent).ChartAddByRateScreen(defaultTemplateId, chartOtherConfig, this);
		}

		private void cellToolStripMenuItemCommentSetting_Click(object sender, EventArgs e)
		{
			// Opens the comment setting dialog with its comment tab and chart button disabled; it
			// is disposed after it closes.
			HRSFX032004 hRSFX = new HRSFX032004();
			hRSFX.DisableCommentTab();
			hRSFX.DisableButtonShowOnChart();
			hRSFX.StartPosition = FormStartPosition.Manual;
			hRSFX.Location = CommonUtility.GetCenterLocation(this, hRSFX.Bounds);
			HRSFX002000.MakeValidFormLocation(hRSFX);
			hRSFX.ShowDialog(CommonUtility.GetTopMostForm(this));
			hRSFX.Dispose();
		}

		private void cellToolStripMenuItemTimeStopLoss_Click(object sender, EventArgs e)
		{
			ShowOrderDialogWhenRightClick(_cellColumnIndex, _cellRowIndex, 12);
		}

		private void HRSFX021000_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs after OnClosed has saved state from _dgv and _CPsList; the timer, search
			// dialog, grid and pair list are released and their fields nulled.
			if (_animationTimer != null)
			{
				_animationTimer.Stop();
				_animationTimer.Dispose();
			}
			if (_hrsfx020001 != null)
			{
				_hrsfx020001.clearData();
				_hrsfx020001.Dispose();
				_hrsfx020001 = null;
			}
			if (_dgv != null)
			{
				if (_dgv.Rows != null && _dgv.Rows.Count > 0)
				{
					_dgv.Rows.Clear();
				}
				_dgv.Dispose();
				_dgv = null;
			}
			if (_CPsList != null)
			{
				_CPsList.Clear();
				_CPsList = null;
			}
			_rm.ReleaseAllResources();
		}

		private void TBSettingsBtn_Click(object sender, EventArgs e)
		{
			// Column settings dialog for the current mode; any changes come back through
			// GetDisplayColList while ShowDialog runs.
			using (HRSFX021001 hRSFX = new HRSFX021001(0))
			{
				hRSFX.Tooltip(_enableTooltip);
				hRSFX.PassCtrl = GetDisplayColList;
				hRSFX.StartPosition = FormStartPosition.Manual;
				// The mode is chosen by the string here, while GetDisplayColList uses
				// _lotInputDisplayMode; the Process…DisplayMode methods keep both in step.
				if (_registeredDisplayMode.Equals("Lot No Input"))
				{
					hRSFX.updateCols(_LotDisplayColCnt, _lotColList, false);
				}
				else
				{
					hRSFX.updateCols(_SimpleDisplayColCnt, _simpleColList, false);
				}
				hRSFX.ShowInTaskbar = false;
				hRSFX.Location = CommonUtility.GetCenterLocation(this, hRSFX.Bounds);
				hRSFX.ShowDialog(CommonUtility.GetTopMostForm(this));
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			mdiControlPanel1.IsCopySSButtonVisibile = false;
			mdiControlPanel1.IsSaveSSButtonVisibile = false;
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			// Recorded so dialogs can be placed relative to this form.
			LocationForShowDialog = new Point(Location.X, Location.Y);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (!IsAttached)
			{
				// Only a detached form's size is recorded for dialogs.
				DetachedSizeForShowDialog = Size;
			}
		}

		private void _dgv_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// A click on a lot cell starts editing at once, without selecting the existing text.
			if (e.RowIndex > -1 && ((DataGridView)sender).Columns[e.ColumnIndex].Name.Equals("Ratelist_3"))
			{
				((DataGridView)sender).BeginEdit(selectAll: false);
			}
		}

		private void _dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Stores the cell for IsBidAskCell and the context items; a left press on bid or ask
			// shows the pressed look.
			_cellColumnIndex = e.ColumnIndex;
			_cellRowIndex = e.RowIndex;
			if (e.Button == MouseButtons.Left && IsBidAskCell())
			{
				((DGVCellMouseEffect)_dgv.Rows[_cellRowIndex].Cells[_cellColumnIndex]).IsMouseDown = true;
			}
		}

		private void _dgv_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Clicks outside bid and ask cells end here.
			_cellColumnIndex = e.ColumnIndex;
			_cellRowIndex = e.RowIndex;
			if (!IsBidAskCell())
			{
				return;
			}
			((DGVCellMouseEffect)_dgv.Rows[_cellRowIndex].Cells[_cellColumnIndex]).IsMouseDown = false;
			// A right click opens the cell menu and sets its tooltips for the bid or ask side.
			if (e.Button == MouseButtons.Right)
			{
				cell_contextMenuStrip.Show(Cursor.Position);
				if (((DataGridView)sender).Columns[e.ColumnIndex].Name.Equals("Ratelist_1"))
				{
					DisplayBidCellTooltip(_enableTooltip);
				}
				else if (((DataGridView)sender).Columns[e.ColumnIndex].Name.Equals("Ratelist_2"))
				{
					DisplayAskCellTooltip(_enableTooltip);
				}
				return;
			}
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			// A left click acts by order method: quick opens the quick order, normal and streaming
			// open the order dialog, and any other method sends a one-click order straight away.
			if (toolStrip_QuickOrder.Checked)
			{
				ShowQuickOrderDialogWhenRightClick(_cellColumnIndex, _cellRowIndex);
			}
			else if (toolStrip_NormalOrder.Checked || toolStrip_StreamingOrder.Checked)
			{
				ShowOrderDialog(_cellColumnIndex, _cellRowIndex, -1);
			}
			else
			{
				// The lot cell needs a value, since ToString is called on it directly.
				string text = _dgv.Rows[e.RowIndex].Cells["Ratelist_3"].Value.ToString();
				int result = -1;
				// int.TryParse sets result to 0 when the text isn't an integer, such as "1.5", so
				// the interval is 0 then.
				int.TryParse(text, out result);
				if (_orderSafetyTimer != null)
				{
					_orderSafetyTimer.SetTimerInterval(result);
				}
				// No order is sent while IsSafety returns false.
				if (!_orderSafetyTimer.IsSafety())
				{
					return;
				}
				bool flag = false;
				// An empty or zero lot, such as "0.0", shows CMERR05 and sends nothing.
				if (text.Equals(""))
				{
					flag = true;
				}
				else if (decimal.Parse(text) == 0m)
				{
					flag = true;
				}
				if (flag)
				{
					CommonUtility.ShowMessage(_rm.GetString("CMERR05", _culInfo), "CMERR05", string.Format(_rm.GetString("DGV_CMERR05", _culInfo), Environment.NewLine), this);
					if (text.Equals(string.Empty))
					{
						_dgv.Rows[e.RowIndex].Cells["Ratelist_3"].Value = string.Empty;
					}
					return;
				}
				OrderInFlight<InputOrder> order = new OrderInFlight<InputOrder>();
				// The bid column sends side "2" and the ask column side "1".
				if (_dgv.Columns[e.ColumnIndex].Name.Equals("Ratelist_1"))
				{
					order.recentOrders = getOrderData(_dgv.Rows[e.RowIndex].Cells["Ratelist_0"].Tag.ToString(), 2.ToString(), _dgv.Rows[e.RowIndex].Cells["Ratelist_1"].Value.ToString(), text);
				}
				else if (_dgv.Columns[e.ColumnIndex].Name.Equals("Ratelist_2"))
				{
					order.recentOrders = getOrderData(_dgv.Rows[e.RowIndex].Cells["Ratelist_0"].Tag.ToString(), 1.ToString(), _dgv.Rows[e.RowIndex].Cells["Ratelist_2"].Value.ToString(), text);
				}
				if (order.recentOrders == null || order.recentOrders.Count <= 0)
				{
					return;
				}
				// A single leg and a multi-leg set go through different JsonData preparations
				// before sending.
				if (order.recentOrders.Count == 1)
				{
					order.recentOrders[0] = JsonData.CheckNewOrderTypeAndSetClientRate(order.recentOrders[0]);
				}
				else
				{
					order.recentOrders = JsonData.MakeInputOrderDtoForIFD(order.recentOrders);
				}
				// The watcher gets this form and the two message callbacks and is marked busy
				// before the worker starts; bgwOrder_RunWorkerCompleted stops it when the order
				// fails.
				order.resultNotifier = new OrderResultWatcher(this, ShowOrder, ShowSuccessMessage);
				order.resultNotifier.MarkBusy();
				// A new worker per click, so the order is sent off the UI thread.
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				backgroundWorker.DoWork += bgwOrder_DoWork;
				backgroundWorker.RunWorkerCompleted += bgwOrder_RunWorkerCompleted;
				backgroundWorker.RunWorkerAsync(order);
			}
		}

		private void bgwOrder_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a worker thread and touches no controls. One leg and several legs use
			// different SendOrder overloads, and an empty list leaves the code empty. Code,
			// message and the extra message string are stored on the order for the completion
			// handler.
			OrderInFlight<InputOrder> order = e.Argument as OrderInFlight<InputOrder>;
			string code = string.Empty;
			string msg = string.Empty;
			string exemessage = string.Empty;
			if (order.recentOrders.Count == 1)
			{
				JsonData.SendOrder(order.recentOrders[0], out code, out msg, out _dealtPrice, out exemessage);
			}
			else if (order.recentOrders.Count > 1)
			{
				JsonData.SendOrder(order.recentOrders, out code, out msg, out _dealtPrice, out exemessage);
			}
			order._errorCode = code;
			order._errMsg = msg;
			order._paramErrors.Add(exemessage);
			e.Result = order;
		}

		private void bgwOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// If the form was disposed while sending, nothing is shown and the watcher is left as
			// it is.
			if (IsDisposed)
			{
				return;
			}
			OrderInFlight<InputOrder> order = e.Result as OrderInFlight<InputOrder>;
			// An accepted order ("6") hands the order id collected in DoWork to the watcher, which
			// shows the execution when the ORD push reports it, and returns at once.
			if (order._errorCode == ApplicationErrorCode.API_ERROR_CODE_SUCCESS)
			{
				order.resultNotifier.Watch(order._paramErrors, 3000);
				return;
			}
			// A refused order ("ERR") shows the server's message in the error dialog. Any other
			// non-empty code is looked up with the same key in both OrderMessages and CMTXT.
			if (order._errorCode.Equals(ApplicationErrorCode.OPERATOR_CANCEL))
			{
				CommonUtility.ShowErrorDialog(_culInfo, order._errMsg, this);
			}
			else if (!string.IsNullOrEmpty(order._errorCode))
			{
				ResourceManager resourceManager = new ResourceManager(typeof(Languages.OrderMessages));
				ResourceManager resourceManager2 = new ResourceManager(typeof(Languages.CMTXT));
				CommonUtility.ShowMessage(resourceManager.GetString(order._errorCode, _culInfo), resourceManager2.GetString(order._errorCode, _culInfo), order._errMsg, this);
			}
			// Reached for each code other than success, including an empty one, which shows
			// nothing before the watcher stops.
			order.resultNotifier.Stop();
		}

		private void _dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Stores the cell; entering a bid or ask cell with the left button down shows the
			// pressed look, otherwise the hover look.
			_cellColumnIndex = e.ColumnIndex;
			_cellRowIndex = e.RowIndex;
			if (IsBidAskCell())
			{
				DGVCellMouseEffect dGVCellMouseEffect = (DGVCellMouseEffect)_dgv.Rows[_cellRowIndex].Cells[_cellColumnIndex];
				if (Control.MouseButtons == MouseButtons.Left)
				{
					dGVCellMouseEffect.IsMouseDown = true;
				}
				else
				{
					dGVCellMouseEffect.IsMouseHover = true;
				}
			}
		}

		private void _dgv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			// The check uses the indexes stored by the last cell mouse event, while the hover flag
			// is cleared on the cell named in this event.
			if (IsBidAskCell())
			{
				((DGVCellMouseEffect)_dgv.Rows[e.RowIndex].Cells[e.ColumnIndex]).IsMouseHover = false;
			}
		}

		private void _dgv_SelectionChanged(object sender, EventArgs e)
		{
			// Selection is cleared at each change, so no cell stays highlighted.
			_dgv.ClearSelection();
		}

		/// <summary>
		/// Commits a pending edit and redraws the resized column.
		/// </summary>
		private void _dgv_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			((DataGridView)sender).EndEdit();
			((DataGridView)sender).InvalidateColumn(e.Column.Index);
		}

		private void OnLotChanged(object sender, EventArgs e)
		{
			// Called by the lot column's editor on each text change. The text is written to the
			// current cell and committed, then stored as the pair's lot in _CPsList and in the
			// master list, where UpdateLotForCurrentData is called with the changed pair.
			string newLotValue = ((TextBox)sender).Text;
			string newSymbolText = _dgv.CurrentRow.Cells["Ratelist_0"].Value.ToString();
			int count = CurencyPairs.Instance().Master.Count;
			_dgv.CurrentCell.Value = newLotValue;
			_dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
			// Set before the master update so the next UpdateLotValue call is skipped.
			_canUpdateLotValue = false;
			for (int i = 0; i < _CPsList.Count; i++)
			{
				string symbolText = _CPsList[i].SymbolText;
				if (symbolText.Equals(newSymbolText))
				{
					_CPsList[i].StardardLotNumber = newLotValue;
					break;
				}
			}
			for (int j = 0; j < count; j++)
			{
				string symbolText2 = CurencyPairs.Instance().Master[j].SymbolText;
				if (newSymbolText.Equals(symbolText2))
				{
					CurencyPairs.Instance().Master[j].StardardLotNumber = newLotValue;
					CurencyPairs.Instance().UpdateLotForCurrentData(CurencyPairs.Instance().Master[j]);
					break;
				}
			}
		}

		public void LoadByFormTemplate()
		{
			// Applies the default template's column and pair settings, then its window info for
			// the selected workspace, and marks the panel active.
			LoadXMLSetting(PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RateListFormSetting);
			Update_Beta(Workspace.SelecedtIndex, PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RateListFormInfo);
			mdiControlPanel1.Actived = true;
		}

		private void toolStrip_SaveAsTemplate_Click(object sender, EventArgs e)
		{
			SaveCurrentFormState();
		}

		private void SaveCurrentFormState()
		{
			// Stores this form's state in the default template: top-most only counts for a
			// detached window, and the settings come from GetCurrentSetting, which reads live
			// widths from _dgv.
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasFormRateListSetting = true;
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.OtherTopMostSettingRateList = mdiControlPanel1.OtherTopMostSetting;
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.IsTopMostRateList = !mdiControlPanel1.Attached && mdiControlPanel1.IsTopMost;
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RateListFormSetting = GetCurrentSetting();
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RateListFormInfo = AppCode.Data.Workspace.FormInfo.CreateInfoFromForm(this, AttachedInfo._order);
		}

		private RateListSetting GetCurrentSetting()
		{
			// Same content as GetXMLSetting, in a new object that is not added to the application
			// settings.
			RateListSetting rateListSetting = new RateListSetting();
			rateListSetting.RegisteredOrderMethod = _registeredOrderMethod;
			rateListSetting.RegisteredDisplayMode = _registeredDisplayMode;
			if (_lotInputDisplayMode)
			{
				rateListSetting.DisplayColumCount = _LotDisplayColCnt;
				for (int i = 0; i < _lotColList.Count; i++)
				{
					rateListSetting.RateColumnList.Add(new GridViewColumnSetting(_lotColList[i], _dgv.Columns[_lotColList[i]].Width));
				}
			}
			else
			{
				rateListSetting.DisplayColumCount = _SimpleDisplayColCnt;
				for (int j = 0; j < _simpleColList.Count; j++)
				{
					rateListSetting.RateColumnList.Add(new GridViewColumnSetting(_simpleColList[j], _dgv.Columns[_simpleColList[j]].Width));
				}
			}
			rateListSetting.CPDisplayCount = _CPsDisplayCnt;
			foreach (CURRENCYPAIR cPs in _CPsList)
			{
				rateListSetting.CPList.Add(cPs.SymbolCode);
			}
			return rateListSetting;
		}

		private AppCode.Data.Workspace.FormInfo GetFormInfo()
		{
			AppCode.Data.Workspace.FormInfo formInfo = new AppCode.Data.Workspace.FormInfo
			{
				_attached = Attached,
				_visibleState = VisibleState,
				_isOpen = (FormState != Penguin.Forms.FormState.Close),
				_topmost = TopMost,
				_formType = ToString()
			};
			// Attached: a minimized or maximized tab keeps its stored attached bounds and other
			// states use the current ones; the detached size falls back to the attached size when
			// none is stored.
			if (Attached)
			{
				formInfo._attachedState = AttachedState;
				formInfo.DetachedState = (int)WindowsState.NORMAL;
				formInfo._detachedLocation = DetachedInfo._detachedLocation;
				formInfo._sizeDetach = (DetachedInfo._size.Equals(new Size(0, 0)) ? AttachedInfo._size : DetachedInfo._size);
				int attachedState = AttachedState;
				if (attachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE || attachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MAXIMIZE)
				{
					formInfo._attachedLocation = AttachedInfo._attachedLocation;
					formInfo._size = AttachedInfo._size;
				}
				else
				{
					formInfo._attachedLocation = Location;
					formInfo._size = Size;
				}
			}
			else
			{
				formInfo._attachedState = AttachedInfo._attachedState;
				formInfo._attachedLocation = AttachedInfo._attachedLocation;
				formInfo._size = AttachedInfo._size;
				// For a minimized or maximized window the restore bounds are stored. DetachedState
				// is MAXIMIZE, MINIMIZE or NORMAL.
				if (WindowState == FormWindowState.Minimized || WindowState == FormWindowState.Maximized)
				{
					formInfo._detachedLocation = RestoreBounds.Location;
					if (WindowState == FormWindowState.Maximized)
					{
						formInfo.DetachedState = (int)WindowsState.MAXIMIZE;
					}
					else
					{
						formInfo.DetachedState = (int)WindowsState.MINIMIZE;
					}
					formInfo._sizeDetach = RestoreBounds.Size;
				}
				else
				{
					formInfo._detachedLocation = Location;
					formInfo.DetachedState = (int)WindowsState.NORMAL;
					formInfo._sizeDetach = Size;
				}
			}
			return formInfo;
		}

		private void SetFormInfo(AppCode.Data.Workspace.FormInfo fInfo)
		{
			// Applies stored bounds: attached windows take the attached location and size,
			// detached ones the detached location and size, and a detached MAXIMIZE state sets
			// DetachedInfo._attachedState to 2.
			if (DetachedInfo == null)
			{
				DetachedInfo = new AppCode.Data.Workspace.FormInfo();
			}
			if (AttachedInfo == null)
			{
				AttachedInfo = new AppCode.Data.Workspace.FormInfo();
			}
			DetachedInfo._detachedLocation = fInfo._detachedLocation;
			AttachedInfo._attachedLocation = fInfo._attachedLocation;
			AttachedInfo._size = fInfo._size;
			DetachedInfo._size = fInfo._sizeDetach;
			Attached = fInfo._attached;
			if (fInfo._attached)
			{
				AttachedState = fInfo._attachedState;
				Location = fInfo._attachedLocation;
				Size = fInfo._size;
				DetachedInfo._attachedState = 0;
				return;
			}
			_attachedState = fInfo._attachedState;
			Location = fInfo._detachedLocation;
			Size = fInfo._sizeDetach;
			if (fInfo.DetachedState == (int)WindowsState.MAXIMIZE)
			{
				DetachedInfo._attachedState = 2;
			}
		}

		private void toolStrip_QuickOrder_Click(object sender, EventArgs e)
		{
			// Stores method 0 with the pip flags cleared and mirrors quick order in the rate lists
			// of other workspaces.
			controlCheckedOrderMethod(quickOrder: true, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
			OrderMethodRateSetting.Instance().RateListOrderMethod = 0;
			OrderMethodRateSetting.Instance().IsLimitPip_RateList = false;
			OrderMethodRateSetting.Instance().IsStopPip_RateList = false;
			OrderMethodRateSetting.Instance().IsTrailPip_RateList = false;
			if (Workspace.Workspaces == null)
			{
				return;
			}
			for (int i = 0; i < Workspace.Workspaces.Count; i++)
			{
				if (Workspace.Workspaces[i] == Workspace.Current)
				{
					continue;
				}
				for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; j++)
				{
					if (Workspace.Workspaces[i].OpenForm[j] is HRSFX021000)
					{
						((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder: true, normal: false, streaming: false, oneClick: false, oneClick_IfLmit: false, oneClick_IfStop: false, oneClick_IfTrail: false, oneClick_OcoStop: false, oneClick_OcoTrail: false);
					}
				}
			}
		}

		private void toolStripMenuItemDesignSetting_Click(object sender, EventArgs e)
		{
			((HRSFX002000)Workspace.Parent).DesignSetting(3);
		}

		private void itemOrderSettingDisplay_Click(object sender, EventArgs e)
		{
			((HRSFX002000)Workspace.Parent).OpenOrderSettingForm(this, 1);
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components container along with the form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the panel menu holds pair search, the nine-item order method submenu,
		/// order setting and comment setting; the cell menu holds the order items, alert and chart;
		/// the display-style menu holds display mode and design setting. FormClosed is wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menu_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStrip_CurrencyPairSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_OrderMethod = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_QuickOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_NormalOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_StreamingOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_OneClickOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_OneClickOrder_IfLimit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_OneClickOrder_IfStop = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_OneClickOrder_IfTrail = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_OneClickOrder_OCOStop = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_OneClickOrder_OCOTrail = new System.Windows.Forms.ToolStripMenuItem();
			this.itemOrderSettingDisplay = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_DisplayMode = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_SimpleRate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_LotNoInput = new System.Windows.Forms.ToolStripMenuItem();
			this.control_toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cell_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cellToolStripMenuItemQuickOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.cellToolStripMenuItemMarket = new System.Windows.Forms.ToolStripMenuItem();
			this.cellToolStripMenuItemLimit = new System.Windows.Forms.ToolStripMenuItem();
			this.cellToolStripMenuItemStopLoss = new System.Windows.Forms.ToolStripMenuItem();
			this.cellToolStripMenuItemTimeMarket = new System.Windows.Forms.ToolStripMenuItem();
			this.cellToolStripMenuItemTimeLimit = new System.Windows.Forms.ToolStripMenuItem();
			this.cellToolStripMenuItemDisplayChart = new System.Windows.Forms.ToolStripMenuItem();
			this.cellToolStripMenuItemCreateAlert = new System.Windows.Forms.ToolStripMenuItem();
			this.cellToolStripMenuItemCommentSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.cellToolStripMenuItemTimeStopLoss = new System.Windows.Forms.ToolStripMenuItem();
			this.mainRateListDGV = new Penguin.Controls.GridviewCustom(true, false);
			this.mdiControlPanel1 = new Penguin.Controls.MDIControlPanel();
			this.contextMenuStripDisplayStyle = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemDesignSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.cellToolStripMenuItemTrail = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_ContextMenuStrip.SuspendLayout();
			this.cell_contextMenuStrip.SuspendLayout();
			this.contextMenuStripDisplayStyle.SuspendLayout();
			base.SuspendLayout();
			this.menu_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[5] { this.toolStrip_CurrencyPairSearch, this.toolStrip_OrderMethod, this.itemOrderSettingDisplay, new System.Windows.Forms.ToolStripSeparator(), this.cellToolStripMenuItemCommentSetting });
			this.menu_ContextMenuStrip.Name = "ModifyFormPropertyContextMenuStrip";
			this.menu_ContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.menu_ContextMenuStrip.Size = new System.Drawing.Size(186, 70);
			this.toolStrip_CurrencyPairSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_CurrencyPairSearch.Name = "toolStrip_CurrencyPairSearch";
			this.toolStrip_CurrencyPairSearch.Size = new System.Drawing.Size(185, 22);
			this.toolStrip_CurrencyPairSearch.Click += new System.EventHandler(toolStrip_CurrencyPairSearch_Click);
			this.toolStrip_OrderMethod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_OrderMethod.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[9] { this.toolStrip_QuickOrder, this.toolStrip_NormalOrder, this.toolStrip_StreamingOrder, this.toolStrip_OneClickOrder, this.toolStrip_OneClickOrder_IfLimit, this.toolStrip_OneClickOrder_IfStop, this.toolStrip_OneClickOrder_IfTrail, this.toolStrip_OneClickOrder_OCOStop, this.toolStrip_OneClickOrder_OCOTrail });
			this.toolStrip_OrderMethod.Name = "toolStrip_OrderMethod";
			this.toolStrip_OrderMethod.Size = new System.Drawing.Size(185, 22);
			this.toolStrip_QuickOrder.Name = "toolStrip_QuickOrder";
			this.toolStrip_QuickOrder.Size = new System.Drawing.Size(257, 22);
			this.toolStrip_QuickOrder.Text = "toolStrip_QuickOrder";
			this.toolStrip_QuickOrder.Click += new System.EventHandler(toolStrip_QuickOrder_Click);
			this.toolStrip_NormalOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_NormalOrder.Name = "toolStrip_NormalOrder";
			this.toolStrip_NormalOrder.Size = new System.Drawing.Size(257, 22);
			this.toolStrip_NormalOrder.Click += new System.EventHandler(toolStrip_NormalOrder_Click);
			this.toolStrip_StreamingOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_StreamingOrder.Name = "toolStrip_StreamingOrder";
			this.toolStrip_StreamingOrder.Size = new System.Drawing.Size(257, 22);
			this.toolStrip_StreamingOrder.Click += new System.EventHandler(toolStrip_StreamingOrder_Click);
			this.toolStrip_OneClickOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_OneClickOrder.Name = "toolStrip_OneClickOrder";
			this.toolStrip_OneClickOrder.Size = new System.Drawing.Size(257, 22);
			this.toolStrip_OneClickOrder.Click += new System.EventHandler(toolStrip_OneClickOrder_Click);
			this.toolStrip_OneClickOrder_IfLimit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_OneClickOrder_IfLimit.Name = "toolStrip_OneClickOrder_IfLimit";
			this.toolStrip_OneClickOrder_IfLimit.Size = new System.Drawing.Size(257, 22);
			this.toolStrip_OneClickOrder_IfLimit.Text = "toolStrip_OneClickOrder_IfLimit";
			this.toolStrip_OneClickOrder_IfLimit.Click += new System.EventHandler(toolStrip_OneClickOrder_IfLimit_Click);
			this.toolStrip_OneClickOrder_IfStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_OneClickOrder_IfStop.Name = "toolStrip_OneClickOrder_IfStop";
			this.toolStrip_OneClickOrder_IfStop.Size = new System.Drawing.Size(257, 22);
			this.toolStrip_OneClickOrder_IfStop.Text = "toolStrip_OneClickOrder_IfStop";
			this.toolStrip_OneClickOrder_IfStop.Click += new System.EventHandler(toolStrip_OneClickOrder_IfStop_Click);
			this.toolStrip_OneClickOrder_IfTrail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_OneClickOrder_IfTrail.Name = "toolStrip_OneClickOrder_IfTrail";
			this.toolStrip_OneClickOrder_IfTrail.Size = new System.Drawing.Size(257, 22);
			this.toolStrip_OneClickOrder_IfTrail.Text = "toolStrip_OneClickOrder_IfTrail";
			this.toolStrip_OneClickOrder_IfTrail.Click += new System.EventHandler(toolStrip_OneClickOrder_IfTrail_Click);
			this.toolStrip_OneClickOrder_OCOStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_OneClickOrder_OCOStop.Name = "toolStrip_OneClickOrder_OCOStop";
			this.toolStrip_OneClickOrder_OCOStop.Size = new System.Drawing.Size(257, 22);
			this.toolStrip_OneClickOrder_OCOStop.Text = "toolStrip_OneClickOrder_OCOStop";
			this.toolStrip_OneClickOrder_OCOStop.Click += new System.EventHandler(toolStrip_OneClickOrder_OCOStop_Click);
			this.toolStrip_OneClickOrder_OCOTrail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_OneClickOrder_OCOTrail.Name = "toolStrip_OneClickOrder_OCOTrail";
			this.toolStrip_OneClickOrder_OCOTrail.Size = new System.Drawing.Size(257, 22);
			this.toolStrip_OneClickOrder_OCOTrail.Text = "toolStrip_OneClickOrder_OCOTrail";
			this.toolStrip_OneClickOrder_OCOTrail.Click += new System.EventHandler(toolStrip_OneClickOrder_OCOTrail_Click);
			this.itemOrderSettingDisplay.Name = "itemOrderSettingDisplay";
			this.itemOrderSettingDisplay.Size = new System.Drawing.Size(185, 22);
			this.itemOrderSettingDisplay.Text = "Order Setting";
			this.itemOrderSettingDisplay.Click += new System.EventHandler(itemOrderSettingDisplay_Click);
			this.toolStrip_DisplayMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_DisplayMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2] { this.toolStrip_SimpleRate, this.toolStrip_LotNoInput });
			this.toolStrip_DisplayMode.Name = "toolStrip_DisplayMode";
			this.toolStrip_DisplayMode.Size = new System.Drawing.Size(147, 22);
			this.toolStrip_SimpleRate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_SimpleRate.Name = "toolStrip_SimpleRate";
			this.toolStrip_SimpleRate.Size = new System.Drawing.Size(67, 22);
			this.toolStrip_SimpleRate.Click += new System.EventHandler(toolStrip_SimpleRate_Click);
			this.toolStrip_LotNoInput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStrip_LotNoInput.Name = "toolStrip_LotNoInput";
			this.toolStrip_LotNoInput.Size = new System.Drawing.Size(67, 22);
			this.toolStrip_LotNoInput.Click += new System.EventHandler(toolStrip_LotNoInput_Click);
			this.control_toolTip.AutomaticDelay = 0;
			this.cell_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[11]
			{
				this.cellToolStripMenuItemQuickOrder,
				this.cellToolStripMenuItemMarket,
				this.cellToolStripMenuItemLimit,
				this.cellToolStripMenuItemStopLoss,
				this.cellToolStripMenuItemTrail,
				this.cellToolStripMenuItemTimeMarket,
				this.cellToolStripMenuItemTimeLimit,
				this.cellToolStripMenuItemTimeStopLoss,
				new System.Windows.Forms.ToolStripSeparator(),
				this.cellToolStripMenuItemCreateAlert,
				this.cellToolStripMenuItemDisplayChart
			});
			this.cell_contextMenuStrip.Name = "cell_contextMenuStrip";
			this.cell_contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.cell_contextMenuStrip.Size = new System.Drawing.Size(173, 180);
			this.cellToolStripMenuItemQuickOrder.BackColor = System.Drawing.SystemColors.Control;
			this.cellToolStripMenuItemQuickOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cellToolStripMenuItemQuickOrder.Name = "cellToolStripMenuItemQuickOrder";
			this.cellToolStripMenuItemQuickOrder.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemQuickOrder.Click += new System.EventHandler(cellToolStripMenuItemQuickOrder_Click);
			this.cellToolStripMenuItemMarket.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cellToolStripMenuItemMarket.Name = "cellToolStripMenuItemMarket";
			this.cellToolStripMenuItemMarket.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemMarket.Click += new System.EventHandler(cellToolStripMenuItemMarket_Click);
			this.cellToolStripMenuItemLimit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cellToolStripMenuItemLimit.Name = "cellToolStripMenuItemLimit";
			this.cellToolStripMenuItemLimit.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemLimit.Click += new System.EventHandler(cellToolStripMenuItemLimit_Click);
			this.cellToolStripMenuItemStopLoss.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cellToolStripMenuItemStopLoss.Name = "cellToolStripMenuItemStopLoss";
			this.cellToolStripMenuItemStopLoss.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemStopLoss.Click += new System.EventHandler(cellToolStripMenuItemStopLoss_Click);
			this.cellToolStripMenuItemTimeMarket.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cellToolStripMenuItemTimeMarket.Name = "cellToolStripMenuItemTimeMarket";
			this.cellToolStripMenuItemTimeMarket.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemTimeMarket.Click += new System.EventHandler(cellToolStripMenuItemTimeMarket_Click);
			this.cellToolStripMenuItemTimeLimit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cellToolStripMenuItemTimeLimit.Name = "cellToolStripMenuItemTimeLimit";
			this.cellToolStripMenuItemTimeLimit.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemTimeLimit.Click += new System.EventHandler(cellToolStripMenuItemTimeLimit_Click);
			this.cellToolStripMenuItemCreateAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cellToolStripMenuItemCreateAlert.Name = "cellToolStripMenuItemCreateAlert";
			this.cellToolStripMenuItemCreateAlert.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemCreateAlert.Click += new System.EventHandler(cellToolStripMenuItemCreateAlert_Click);
			this.cellToolStripMenuItemDisplayChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cellToolStripMenuItemDisplayChart.Name = "cellToolStripMenuItemDisplayChart";
			this.cellToolStripMenuItemDisplayChart.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemDisplayChart.Click += new System.EventHandler(cellToolStripMenuItemDisplayChart_Click);
			this.cellToolStripMenuItemCommentSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cellToolStripMenuItemCommentSetting.Name = "cellToolStripMenuItemCommentSetting";
			this.cellToolStripMenuItemCommentSetting.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemCommentSetting.Click += new System.EventHandler(cellToolStripMenuItemCommentSetting_Click);
			this.cellToolStripMenuItemTimeStopLoss.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cellToolStripMenuItemTimeStopLoss.Name = "cellToolStripMenuItemTimeStopLoss";
			this.cellToolStripMenuItemTimeStopLoss.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemTimeStopLoss.Text = "Time StopLoss";
			this.cellToolStripMenuItemTimeStopLoss.Click += new System.EventHandler(cellToolStripMenuItemTimeStopLoss_Click);
			this.mainRateListDGV.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.mainRateListDGV.Location = new System.Drawing.Point(8, 26);
			this.mainRateListDGV.Name = "mainRateListDGV";
			this.mainRateListDGV.PreventUpdate = false;
			this.mainRateListDGV.Size = new System.Drawing.Size(314, 118);
			this.mainRateListDGV.SortFlag = 1;
			this.mainRateListDGV.TabIndex = 1;
			this.mdiControlPanel1.Attached = true;
			this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
			this.mdiControlPanel1.Location = new System.Drawing.Point(1, 1);
			this.mdiControlPanel1.Name = "mdiControlPanel1";
			this.mdiControlPanel1.PreventUpdate = false;
			this.mdiControlPanel1.Size = new System.Drawing.Size(327, 20);
			this.mdiControlPanel1.TabIndex = 0;
			this.contextMenuStripDisplayStyle.Items.AddRange(new System.Windows.Forms.ToolStripItem[2] { this.toolStrip_DisplayMode, this.toolStripMenuItemDesignSetting });
			this.contextMenuStripDisplayStyle.Name = "ContextMenuStripDisplayStyle";
			this.contextMenuStripDisplayStyle.Size = new System.Drawing.Size(148, 48);
			this.toolStripMenuItemDesignSetting.Name = "toolStripMenuItemDesignSetting";
			this.toolStripMenuItemDesignSetting.Size = new System.Drawing.Size(147, 22);
			this.toolStripMenuItemDesignSetting.Text = "Design Setting";
			this.toolStripMenuItemDesignSetting.Click += new System.EventHandler(toolStripMenuItemDesignSetting_Click);
			this.cellToolStripMenuItemTrail.Name = "cellToolStripMenuItemTrail";
			this.cellToolStripMenuItemTrail.Size = new System.Drawing.Size(155, 22);
			this.cellToolStripMenuItemTrail.Text = "Trail";
			this.cellToolStripMenuItemTrail.Click += new System.EventHandler(cellToolStripMenuItemTrail_Click);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			base.ClientSize = new System.Drawing.Size(329, 151);
			base.Controls.Add(this.mainRateListDGV);
			base.Controls.Add(this.mdiControlPanel1);
			base.DeattachedLocation = new System.Drawing.Point(15, 15);
			base.DetachedSizeForShowDialog = new System.Drawing.Size(345, 190);
			base.LocationForShowDialog = new System.Drawing.Point(15, 15);
			base.Name = "HRSFX021000";
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(HRSFX021000_FormClosed);
			this.menu_ContextMenuStrip.ResumeLayout(false);
			this.cell_contextMenuStrip.ResumeLayout(false);
			this.contextMenuStripDisplayStyle.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
