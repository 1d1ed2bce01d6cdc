/*
 * Shows a dialog that lists positions with their unrealized swap and lets the user tick rows and
 * type a transfer amount per row, bounded between zero and that swap, then posts the ticked rows
 * to the swap-point transfer URL. The constructor builds the DataTable schema and the grid
 * columns, binds them, and subscribes to position pushes and color-setting saves; OnLoad then runs
 * Init, which fills the table from the PositionParas list and seeds the inputValue dictionary of
 * per-position amounts. Pushed deletes and updates are marshalled to the UI thread and edit both
 * the table and the grid cells, and every change to ticks or amounts recomputes the selected-count
 * and total labels. Ordering validates the ticked rows, optionally shows a confirm dialog, hides
 * the form and sends the request on a BackgroundWorker, closing on success and showing the form
 * again on an error code. A static field combined with ShowInstance keeps at most one open
 * instance of the form.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Core.Data;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Languages;
using DesignTheme = Penguin.AppCode.ThemeManager;
using BaseResponse = Penguin.Core.HTTP.PIXAPIResponse;


#endregion

namespace Penguin.Forms
{
	/// <summary>
	/// Swap point transfer form.
	/// </summary>
	public partial class SwapPointTransfer : OrderForm
	{
		#region member

        /// <summary>
        /// The number of text columns generated before the custom columns are inserted
        /// </summary>
        private const int GVPOSITION_TOTAL_COLUMN = 7;
        /// <summary>
        /// Number of rows the grid wrapper is told to show, passed to
        /// gvPosition.SetDisplayRowsNumber in the constructor.
        /// </summary>
        private const int DISPLAY_ROW_NUMBER = 7;

        /// <summary>
        /// Receives the DataPropertyName of the column whose header was last left-clicked, set in
        /// dataGridview_ColumnHeaderMouseClick.
        /// </summary>
        private string strSortColumnName = string.Empty;
        /// <summary>
        /// Transfer amount per position, keyed by the position ID string. InitData seeds it with
        /// the unrealized swap, OnTextTransferAmountChanged overwrites it as the user types,
        /// ProcessUpdate resets it to a newly pushed swap, and ProcessDelete removes it.
        /// SortDatagrid and DataGridView_CellEndEdit read it with the indexer, so every ID shown in
        /// the grid must have an entry or those reads throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, decimal> inputValue = new Dictionary<string,decimal>();
        /// <summary>
        /// Column widths in pixels, indexed by the ColumnIndex values: the eight entries line up
        /// with the eight enum members, e.g. ColumnWidth[(int)ColumnIndex.TransferAmount] is 91.
        /// </summary>
        private List<int> ColumnWidth = new List<int>(new int[] { 25, 105, 85, 40, 75, 100, 91, 110 });
        /// <summary>
        /// Enum for declare Columns
        /// </summary>
        public enum ColumnIndex
        {
            /// <summary>
            /// Ordinals of the visible grid columns as they stand after InitDataGridView inserts
            /// the checkbox at 0, the sell/buy image at 3 and the numeric up-down at 6; the code
            /// casts these to int to index cells, and the two hidden columns sit after them at 8
            /// and 9.
            /// </summary>
            CheckBox,
            PositionID,
            CurrencyPair,
            SellBuy,
            RemainLot,
            OpenSwapProfitLoss,
            /// <summary>
            /// Index 6 is the numeric up-down column whose grid Name is COL_UNREALIZEDSWAP_VALUE,
            /// so lookups by that name and by this index reach the same cell.
            /// </summary>
            TransferAmount,
            DealtDateTime
        }

        #region [Instansial Value]
        /// <summary>
        /// Positions passed to the constructor. InitData walks this list by index, adding one table
        /// row per item, and Init reorders the list by dealingDateTime afterwards, so the reorder
        /// does not change the rows already in the grid.
        /// </summary>
        private List<PositionParas> m_PositionParas;

        /// <summary>
        /// Set by GetCurrencyPairData to the MarketCondition of the master currency pair, and left
        /// unchanged when no master pair is found.
        /// </summary>
        private MarketConditions m_CurrencyPair;
        #endregion

        /// <summary>
        /// The inner DataGridView of gvPosition, cached in the constructor; it is the same object
        /// the code elsewhere reaches through gvPosition.DataGridView.
        /// </summary>
        private DataGridView m_DgvObject;

        /// <summary>
        /// These four price fields are filled by GetCurrencyPairData from the first price entry
        /// whose SymbolCode matches, or set to empty strings when no entry matches.
        /// </summary>
        string strBidRate;
        string strAskRate;
        string strSeqNumber;
        string strCalcTime;

        /// <summary>
        /// The Enabling status of ToolTip
        /// </summary>
        private bool IsEnableToolTip = false;

        /// <summary>
        /// The disabled child control whose tooltip the mouse-move handlers have shown by hand;
        /// null when no such tooltip is showing. Both mouse-leave handlers hide that tooltip and
        /// reset this to null.
        /// </summary>
        private Control _currentToolTipControl = null;
        /// <summary>
        /// Slot for the single open instance; ShowInstance fills it when it is null or holds a form
        /// whose FormState is Closed.
        /// </summary>
        private static SwapPointTransfer formInstance;

        /// <summary>
        /// variable instance uses for saving dataPricerate
        /// </summary>
        private PushRate newRate;
        /// <summary>
        /// Minus Value Order's Text Color
        /// </summary>
        private Color minusValueTextColor;
        /// <summary>
        /// Zero Value Order's Text Color
        /// </summary>
        private Color zeroValueTextColor;
        /// <summary>
        /// Plus Value Order's Text Color
        /// </summary>
        private Color plusValueTextColor;
        /// <summary>
        /// Common Order's Text Color
        /// </summary>
        private Color commonTextColor;
        /// <summary>
        /// Currency Order's Text Color
        /// </summary>
        private Color currencyTextColor;

        /// <summary>
        /// Table bound to the grid; its schema comes from InitDataTable and its rows are added by
        /// InitData and changed by ProcessUpdate and the edit handlers.
        /// </summary>
        private DataTable dtPositionData;

        /// <summary>
        /// These names are shared by the DataTable columns, the grid column Names and the
        /// DataPropertyNames; InitDataTable repeats the same literals, so renaming one constant
        /// without the matching literal breaks the binding between grid and table.
        /// </summary>
        const string COL_CHECKBOX = "checkbox";
        const string COL_POSID = "positionID";
        const string COL_CUR_TEXT = "currencyPair";
        const string COL_CUR_CODE = "currencyPairCode";
        const string COL_SELLBUY_IMAGE = "sellBuyImage";
        const string COL_SELLBUY_TYPE = "sellBuyType";
        const string COL_REMAIN_LOT = "remainLotNumber";
        const string COL_UNREALIZEDSWAP_VALUE = "unrealizedSwap";
        const string COL_UNREALIZEDSWAP_FORMAT = "unrealizedSwapFormat";
        /// <summary>
        /// Written with the same decimal as the unrealizedSwap column by InitData and
        /// ProcessUpdate.
        /// </summary>
        const string COL_UNREALIZEDSWAP_VALUE_SORT = "unrealizedSwapSort";
        const string COL_DEALTDATE = "dealingDateTime";

        /// <summary>
        /// Container for components such as toolTip; disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flPanelPanelMain;
        private Penguin.Controls.PFlowLayoutPanel flPanelTop;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private Penguin.Controls.CustomCheckbox chbDisplayConfirm;
        private System.Windows.Forms.TableLayoutPanel tlPanelButton;
        private Penguin.Controls.Components.PCButton btnOrder;
        private Penguin.Controls.Components.PCButton btnCancel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblDispTransferAmount;
        private System.Windows.Forms.Label lblTransferTotalAmountTitle;
        private System.Windows.Forms.Label lblDispPositionNumber;
        private System.Windows.Forms.Label lblPositionNumberTitle;
        private Penguin.Controls.Components.PCButton btnDeleteAll;
        private Penguin.Controls.Components.PCButton btnSelectAll;
        private Penguin.Controls.UserControl2 userCtrlTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Grid wrapper holding the DataGridView the whole form works on; SetDisplayRowsNumber and
        /// DataGridView are its members used here.
        /// </summary>
        private Penguin.Controls.DataGridViewWithScrollBar gvPosition;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the current form instance.
        /// </summary>
        /// <value>The form instance.</value>
        public static MasterDialog FormInstance
		{
			// Null until ShowInstance has run once, and it may still hold a form that has since
			// closed.
			get { return formInstance; }
		}

        /// <summary>
        /// Enables composited and layered window painting.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base parameters keeps every style the base form sets, and the
                // two extended-style bits are ORed on top of them.
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;
                cp.ExStyle = cp.ExStyle | 0x00080000;
                return cp;
            }
        }

		#endregion

		#region Constructor & destructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public SwapPointTransfer(List<PositionParas> positionParas)
		{
            // The colors must be loaded before InitDataGridView, because the column cell styles
            // built there copy commonTextColor and currencyTextColor.
            InitColorSetting();

            // Only the list is kept here; rows are added later, when OnLoad calls Init and Init
            // calls InitData.
            m_PositionParas = positionParas;

            InitializeComponent();
            // gvPosition exists only after InitializeComponent has run, so the inner grid can be
            // cached no earlier.
            m_DgvObject = gvPosition.DataGridView;
            // Sets the localized texts; at this point the confirm checkbox is still unchecked, so
            // the order button gets its unchecked text until Init loads the saved setting.
            setupControlsEN();

            // The table schema must exist before the grid is bound to it below.
            dtPositionData = InitDataTable();
            DoDoubleBuffered(m_DgvObject, true);

            // Columns are configured with AutoGenerateColumns off before DataSource is set, so
            // binding maps table columns to grid columns by DataPropertyName instead of creating
            // new ones.
            InitDataGridView();

            SetThemes();

            gvPosition.SetDisplayRowsNumber(DISPLAY_ROW_NUMBER);
            // From here each DataRow added to the table appears as a grid row.
            gvPosition.DataGridView.DataSource = dtPositionData;
            
            // Clicks toggle the checkbox and open the transfer editor by hand, and the selection
            // handler clears any highlight straight away.
            m_DgvObject.CellClick += new DataGridViewCellEventHandler(dataGridview_CellClick);
            m_DgvObject.CellDoubleClick += new DataGridViewCellEventHandler(dataGridview_CellDoubleClick);
            m_DgvObject.SelectionChanged += new EventHandler(m_DgvObject_SelectionChanged);
            m_DgvObject.CellFormatting += M_DgvObject_CellFormatting;

            // The event is static, so it keeps a reference to this form until the handler is
            // removed in OnFormClosing or Dispose.
            PositionUpdateManager.PositionListChanged += PushPositionThread_UpdatePosition;
            // A saved color setting reloads the cached text colors through InitColorSetting.
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);

            btnCancel.EnableFocus = true;
            btnOrder.EnableFocus = true;
            btnSelectAll.EnableFocus = true;
            btnDeleteAll.EnableFocus = true;

            gvPosition.DataGridView.DoubleBuffered(true);

            // Keeps panelTop wide enough for the autosized row of count and total labels.
            flowLayoutPanel1.SizeChanged += flowLayoutPanel1_SizeChanged;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns toolTip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Removes the static subscriptions here as well, so a form disposed without passing
            // through OnFormClosing is no longer referenced by them.
            if (disposing)
            {
                PositionUpdateManager.PositionListChanged -= PushPositionThread_UpdatePosition;
                ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Handle raise event CellFormatting on datagridview for change color of the cells.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void M_DgvObject_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Picks colors by the grid column Name: the currency pair text, the formatted swap,
            // and every other column.
            if (gvPosition.DataGridView.Columns[e.ColumnIndex].Name == COL_CUR_TEXT)
            {
				// Finds the master currency pair whose SymbolText equals the cell text with a
				// linear search, run for each formatted cell of this column.
				CURRENCYPAIR curPair = CurencyPairs.Instance().Master.Find(
				delegate(CURRENCYPAIR cur)
				{
					return cur.SymbolText == e.Value.ToString();
				});

				FontStyle fontStyle = FontStyle.Regular;
				if (curPair != null)
				{
					// A pair with its own text color uses it for normal and selected text;
					// otherwise the theme currency color applies, and when AppStatusItem is 2 the
					// selected text uses the theme SelectedCurrencyTextColor instead.
					if (curPair.IsChangeTextColor)
                    {
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor = curPair.ColorTextColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = currencyTextColor;
                        e.CellStyle.SelectionForeColor = AppStatus.AppStatusItem != 2 ? currencyTextColor : DesignTheme.Instance().SelectedCurrencyTextColor;
                    }

					if (curPair.IsChangeBackgroundColor)
					{
						e.CellStyle.BackColor = curPair.ColorBackgroundColor;
					}

					// Bold takes precedence over italic when a pair has both flags; neither flag
					// gives regular style.
					if (curPair.IsBold)
					{
						fontStyle = FontStyle.Bold;
					}
					else if (curPair.IsItalic)
					{
						fontStyle = FontStyle.Italic;
					}
					// A new Font is created from the cell's current font on every formatting pass
					// for this column.
					e.CellStyle.Font = new Font(e.CellStyle.Font, fontStyle);
				}
				else
				{
                    // A symbol not found in the master list gets the theme currency color with the
                    // same selection rule as above.
                    e.CellStyle.ForeColor = currencyTextColor;
                    e.CellStyle.SelectionForeColor = AppStatus.AppStatusItem != 2 ? currencyTextColor : DesignTheme.Instance().SelectedCurrencyTextColor;
                }
			}
			else if (gvPosition.DataGridView.Columns[e.ColumnIndex].Name == COL_UNREALIZEDSWAP_FORMAT)
			{
				double tempOut;
                // The formatted cell holds comma-grouped text, so commas are removed before
                // parsing: "1,250" parses to 1250 and gets the plus color, "-30" the minus color,
                // "0" the zero color, and null or non-numeric text the common color.
                if (e.Value != null &&  double.TryParse(e.Value.ToString().Replace(",",""), out tempOut))
				{
					if (tempOut > 0)
					{
						e.CellStyle.ForeColor = plusValueTextColor;
					}
					else if (tempOut == 0)
					{
						e.CellStyle.ForeColor = zeroValueTextColor;
					}
					else
					{
						e.CellStyle.ForeColor = minusValueTextColor;
					}
				}
				else
				{
					e.CellStyle.ForeColor = commonTextColor;
				}
                // When AppStatusItem is 2 the selection text color is not touched here and keeps
                // whatever the cell style already carries.
                if (AppStatus.AppStatusItem != 2)
                {
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
			}
			else
			{
				// Every other column uses the common text color, with the same selection rule.
				e.CellStyle.ForeColor = commonTextColor;
                if (AppStatus.AppStatusItem != 2)
                {
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
			}
        }
        #region [publish]

        /// <summary>
        /// Initializes the DataTable schema.
        /// </summary>
        /// <returns>A DataTable.</returns>
        private DataTable InitDataTable()
		{
            // Eleven columns, one per COL_ constant; the decimal columns hold numbers for sorting
            // and editing, while the formatted swap string and the currency code are kept as
            // separate text columns.
            DataTable dt = new DataTable()
            {
                Columns =
                {
                    { "checkbox", typeof(Boolean) },
                    { "positionID", typeof(Int64) },
                    { "currencyPair", typeof(String) },
                    { "sellBuyImage", typeof(Bitmap) },
                    { "sellBuyType", typeof(int) },
                    { "remainLotNumber", typeof(String) },
                    { "unrealizedSwap", typeof(decimal) },
                    { "unrealizedSwapFormat", typeof(string) },
                    { "currencyPairCode", typeof(string) },
                    { "dealingDateTime", typeof(String) },
                    { "unrealizedSwapSort", typeof(decimal) }
                }
            };
            return dt;
		}

        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            // Returns early if either control is null.
            if (flowLayoutPanel1 == null || panelTop == null)
            {
                return;
            }

            // Grows panelTop when the label row overflows it and shrinks it back to 672, the width
            // InitializeComponent gives it, once the labels fit: Right 700 with width 672 gives
            // width 701, and a later Right of 500 with width 701 gives 672 again.
            if (flowLayoutPanel1.Right > panelTop.Width)
            {
                panelTop.Width = flowLayoutPanel1.Right + 1;
            }
            else if (flowLayoutPanel1.Right < 672 && panelTop.Width > 672)
            {
                panelTop.Width = 672;
            }
        }

        /// <summary>
        /// Raise SettingColorSave event for save color.
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_event"></param>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            // Only the cached colors change here; cells show them the next time CellFormatting
            // runs, and no repaint is requested.
            InitColorSetting();
        }

        /// <summary>
        /// Initialize value for variables
        /// </summary>
        private void InitColorSetting()
        {
            // The five cached colors are read by CellFormatting and by the cell styles built in
            // InitDataGridView.
            minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            currencyTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }

        /// <summary>
        /// Event turn off highlight selected row.
        /// </summary>
        /// <param name="sender">source is object .</param>
        /// <param name="e">source is EventArgs .</param>
        private void m_DgvObject_SelectionChanged(object sender, EventArgs e)
        {
            // Clears every selection as soon as it happens, so rows never show as highlighted even
            // though the mode is FullRowSelect.
            m_DgvObject.ClearSelection();
        }

        /// <summary>
        /// Update Position
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">pushed position lists</param>
        private void PushPositionThread_UpdatePosition(object sender, PositionUpdateManager.PositionListEventArgs e)
        {
            // Pushes arrive off the UI thread, so the update is queued with BeginInvoke and runs
            // asynchronously on the thread that owns the form; only the removed and updated lists
            // are acted on.
            BeginInvoke(new MethodInvoker(delegate()
            {
                UpdatePosition(e.Removed, e.Added, e.Updated);
            }));
        }

        private void updateDataGridViewColumnWidth()
        {
            for (int i = 0; i < m_DgvObject.Columns.Count; i++)
            {
                m_DgvObject.Columns[i].Width = ColumnWidth[i];
            }
        }
        /// <summary>
        /// Event when push Notify position info
        /// </summary>
        /// <param name="lstDelete">deleted position search item list</param>
        /// <param name="lstInsert">inserted position search item list</param>
        /// <param name="lstUpdate">update position search item list</param>
        private void UpdatePosition(PositionSearch[] lstDelete, PositionSearch[] lstInsert, PositionSearch[] lstUpdate)
        {
            // Deletes run before updates, so an update never touches a row that is being removed;
            // ProcessDelete also recomputes the totals when anything is deleted, so they are
            // recomputed twice in that case.
            ProcessDelete(lstDelete);
            ProcessUpdate(lstUpdate);
            UpdateCurrentTransferAmount();
        }

        private void ProcessDelete(PositionSearch[] lstDelete)
        {
            // An empty delete list returns without recomputing the totals.
            if (lstDelete.Length == 0) return;
            for (int i = 0; i < lstDelete.Length; i++)
            {
                // Scans the grid rows in display order and compares the pushed ID with the
                // position ID cell text; removing the bound grid row deletes its row through the
                // bound view, and the saved amount for that ID is dropped with it.
                for (int j = 0; j < gvPosition.DataGridView.Rows.Count; j++)
                {
                    if (lstDelete[i].PositionId.Equals(gvPosition.DataGridView.Rows[j].Cells[(int)ColumnIndex.PositionID].Value.ToString()))
                    {
                        gvPosition.DataGridView.Rows.RemoveAt(j);
                        inputValue.Remove(lstDelete[i].PositionId);
                        // Stops at the first grid row with the ID and moves on to the next pushed
                        // ID.
                        break;
                    }
                }
            }
            UpdateCurrentTransferAmount();
        }

        private void ProcessUpdate(PositionSearch[] lstUpdate)
        {

            // An empty update list leaves table and grid unchanged.
            if (lstUpdate.Length == 0)
            {
                return;
            }

            for (int i = 0; i < lstUpdate.Length; i++)
            {
                // Searches the table in its own row order, which can differ from the sorted grid
                // order, so the matching grid row is looked up separately below.
                for (int j = 0; j < dtPositionData.Rows.Count; j++)
                {
                    if (dtPositionData.Rows[j][COL_POSID].ToString().Equals(lstUpdate[i].PositionId))
                    {

                        // The remaining lot is refreshed on every update, whether or not the swap
                        // changed.
                        dtPositionData.Rows[j][COL_REMAIN_LOT] = lstUpdate[i].ExitPossibleQty.ToCommaString();

                        // The saved amount is reset to the new swap only when the ID already has
                        // an entry and the text differs; the test compares the stored decimal's
                        // ToString with the pushed string, so equal values written differently,
                        // such as 5 against 5.00, also count as a change.
                        if (inputValue.ContainsKey(lstUpdate[i].PositionId) && dtPositionData.Rows[j][COL_UNREALIZEDSWAP_VALUE].ToString() != lstUpdate[i].OpenSwapProfitLoss)
                        {
                            inputValue[lstUpdate[i].PositionId] = Decimal.Parse(lstUpdate[i].OpenSwapProfitLoss);
                        }

                        dtPositionData.Rows[j][COL_DEALTDATE] = lstUpdate[i].ExecDateTime.ToConvertDateTimeFullString("Hm");


                        // Same text comparison as above: when the swap changed, the numeric, sort
                        // and formatted columns are refreshed and the transfer cell's range and
                        // value are rebuilt.
                        if (dtPositionData.Rows[j][COL_UNREALIZEDSWAP_VALUE].ToString() != lstUpdate[i].OpenSwapProfitLoss)
                        {
                            dtPositionData.Rows[j][COL_UNREALIZEDSWAP_VALUE] = Decimal.Parse(lstUpdate[i].OpenSwapProfitLoss);
                            dtPositionData.Rows[j][COL_UNREALIZEDSWAP_VALUE_SORT] = Decimal.Parse(lstUpdate[i].OpenSwapProfitLoss);
                            dtPositionData.Rows[j][COL_UNREALIZEDSWAP_FORMAT] = lstUpdate[i].OpenSwapProfitLoss.ToCommaString();

                            // Index 6 is the transfer-amount column. The grid row is found by the
                            // position ID in column 1, since the view may be sorted.
                            int k = 0;
                            while (!gvPosition.DataGridView.Rows[k].Cells[(int)ColumnIndex.PositionID].Value.ToString().Equals(lstUpdate[i].PositionId))
                            {
                                k++;
                            }
                            // The range runs from zero to the swap: a swap of 1200 gives 0 to
                            // 1200, and a swap of -350 gives -350 to 0; SetMinimum and SetMaximum
                            // take the grid row index k.
                            CusDataGridViewNumericUpDownCell updCell = (CusDataGridViewNumericUpDownCell)gvPosition.DataGridView[6, k];
                            decimal newValue = Decimal.Parse(lstUpdate[i].OpenSwapProfitLoss);
                            if (newValue > Decimal.Zero)
                            {
                                updCell.SetMinimum(k, 0);
                                updCell.SetMaximum(k, newValue);
                            }
                            else
                            {
                                updCell.SetMinimum(k, newValue);
                                updCell.SetMaximum(k, 0);
                            }
                            // The transfer value is reset to the full new swap, discarding what
                            // the user had typed, in step with the inputValue reset above.
                            updCell.Value = newValue;
                        }

                        break;
                    }
                }
            }

        }
        #endregion

        #region [Methods]

        /// <summary>
        /// Static method that checks if an instance of the class already exists 
        /// and creates a new window if it does not exist.
        /// </summary>
        /// <param name="form">The form.</param>
        public static void ShowInstance(SwapPointTransfer form)
        {
            // isNew marks that the passed form becomes the instance; isResourceID stays true when
            // an open instance already exists.
            bool isNew = false;
            bool isResourceID = true;

            // The slot is reused when it is empty or its form has reached the Closed state.
            if (formInstance == null)
            {
                formInstance = form;
                isNew = true;
                isResourceID = false;
            }
            else if (formInstance.FormState == FormStates.Closed)
            {
                formInstance = form;
                isNew = true;
                isResourceID = false;
            }

            // A new instance has its location corrected and is shown modeless.
            if (isNew)
            {
                HRSFX002000.MakeValidFormLocation(formInstance);
                formInstance.Show();
            }
            else
            {
                // While another instance is open, a message says only one view may be open and the
                // passed form, never shown, is disposed, unless it is the very object already held
                // in the slot.
                if (isResourceID)
                {
                    ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                    Common.ShowMessage(rm.GetString(MessageIds.Error_ChkPosFormShownGctbx, formInstance.Culture),
                                            DialogIds.APP_NAME_TALTABEX_TRADING,
                                            rm.GetString(MessageIds.ERR_ONLY_ONE_VIEW_OPEN, formInstance.Culture),
                                            form);
                    if (form != null && form != formInstance)
                    {
                        form.Dispose();
                    }
                    return;
                }
                formInstance.Activate();
            }
        }

        #endregion

        #region initialize DataGridView


        private void InitDataGridView()
        {
            // The grid wrapper takes the header color and the inner grid the theme background
            // color.
            gvPosition.BackColor = DesignTheme.Instance().GridHeaderBackColor;
            m_DgvObject.BackgroundColor = DesignTheme.Instance().GridBackgroundColor;

			// Users cannot add, delete, reorder or resize rows and columns; all row changes come
			// from the table.
			m_DgvObject.AllowUserToAddRows = false;
			m_DgvObject.AllowUserToDeleteRows = false;
			m_DgvObject.AllowUserToOrderColumns = false;
			m_DgvObject.AllowUserToResizeColumns = false;
			m_DgvObject.AllowUserToResizeRows = false;
			m_DgvObject.RowHeadersVisible = false;
			m_DgvObject.EnableHeadersVisualStyles = false;
			m_DgvObject.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			gvPosition.TabStop = false;
            gvPosition.DataGridView.RowsDefaultCellStyle.BackColor = DesignTheme.Instance().RowBackColor;
            gvPosition.DataGridView.AlternatingRowsDefaultCellStyle.BackColor = DesignTheme.Instance().AlternatingRowBackColor;

			// Rows use the common text color by default; CellFormatting then overrides the colors
			// per cell.
			gvPosition.DataGridView.RowsDefaultCellStyle.ForeColor = commonTextColor;

            // Checkbox toggling in this form is done by dataGridview_CellClick and
            // dataGridview_CellDoubleClick.
            gvPosition.DataGridView.IsAutoCheck = false;
			gvPosition.DataGridView.IsAllowFireCellMouseDownEvent = true;
			gvPosition.DataGridView.IsResizeColumn = false;

			// initialize Columns Description
			gvPosition.DataGridView.ColumnCount = GVPOSITION_TOTAL_COLUMN;
			gvPosition.DataGridView.AutoGenerateColumns = false;

			// The numeric input pattern for the transfer column is built by text replacement in
			// the app-wide pattern and is handed to ExpressionRegular below.
			string regvalue = UIDefine.REG_SET_NUM.Replace("9999999999", 999999999.ToString());

            //initialize header text for column from resoure file 
            ResourceManager rm = new ResourceManager(typeof(Order));
			// Shared style for centered text columns; numericCellStyle right-aligns the lot, swap
			// and transfer columns.
			DataGridViewCellStyle style = new DataGridViewCellStyle()
			{
				Alignment = DataGridViewContentAlignment.MiddleCenter,
                ForeColor = commonTextColor,
                SelectionForeColor = commonTextColor
			};

            DataGridViewCellStyle currencyCodeStyle = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                ForeColor = currencyTextColor
            };

            DataGridViewCellStyle numericCellStyle = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleRight,
                ForeColor = commonTextColor,
                SelectionForeColor = commonTextColor
            };
            
            // initialize Columns-Checkbox
            DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
            column.HeaderText = string.Empty;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = ColumnWidth[(int)ColumnIndex.CheckBox];
            column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.CellTemplate.Style.BackColor = column.CellTemplate.Style.SelectionBackColor = DesignTheme.Instance().GridHeaderBackColor;
            column.DataPropertyName = COL_CHECKBOX;
            column.Name = COL_CHECKBOX;
            gvPosition.DataGridView.Columns.Insert(0, column);

            //POSITION ID
            gvPosition.DataGridView.Columns[(int)ColumnIndex.PositionID].HeaderText = rm.GetString(MessageIds.ID_POSITIONID, _culInfo);
            // Programmatic sort mode keeps the grid from sorting on its own;
            // dataGridview_ColumnHeaderMouseClick sorts the table's DefaultView instead.
            gvPosition.DataGridView.Columns[(int)ColumnIndex.PositionID].SortMode = DataGridViewColumnSortMode.Programmatic;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.PositionID].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.PositionID].Width = ColumnWidth[(int)ColumnIndex.PositionID];
            gvPosition.DataGridView.Columns[(int)ColumnIndex.PositionID].DefaultCellStyle = style;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.PositionID].Name = COL_POSID;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.PositionID].DataPropertyName = COL_POSID;


            //column Name => Symbol Code
            gvPosition.DataGridView.Columns[(int)ColumnIndex.CurrencyPair].HeaderText = rm.GetString(MessageIds.ID_CURRENCYPAIR, _culInfo);
			gvPosition.DataGridView.Columns[(int)ColumnIndex.CurrencyPair].SortMode = DataGridViewColumnSortMode.Programmatic;
			gvPosition.DataGridView.Columns[(int)ColumnIndex.CurrencyPair].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.CurrencyPair].Width = ColumnWidth[(int)ColumnIndex.CurrencyPair];
            gvPosition.DataGridView.Columns[(int)ColumnIndex.CurrencyPair].DataPropertyName = COL_CUR_TEXT;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.CurrencyPair].Name = COL_CUR_TEXT;
            // The currency pair column gets the currency color style on its cell template;
            // CellFormatting then applies the per-pair colors.
            gvPosition.DataGridView.Columns[(int)ColumnIndex.CurrencyPair].CellTemplate.Style = currencyCodeStyle;

            /*Image sell buy*/
            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            imageColumn.HeaderText = rm.GetString(MessageIds.ID_NEWORDER_SB, _culInfo);
            imageColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            imageColumn.Width = ColumnWidth[(int)ColumnIndex.SellBuy];
            imageColumn.ReadOnly = true;
            imageColumn.DataPropertyName = COL_SELLBUY_IMAGE;
            imageColumn.Name = COL_SELLBUY_IMAGE;
            imageColumn.DefaultCellStyle = style;
            // The image column is inserted at 3, which pushes the remaining text columns one place
            // to the right.
            gvPosition.DataGridView.Columns.Insert(3, imageColumn);

            // initialize remain lot of position
            gvPosition.DataGridView.Columns[(int)ColumnIndex.RemainLot].HeaderText = rm.GetString(MessageIds.ID_NEWORDER_LOT, _culInfo);
            gvPosition.DataGridView.Columns[(int)ColumnIndex.RemainLot].SortMode = DataGridViewColumnSortMode.Programmatic;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.RemainLot].Width = ColumnWidth[(int)ColumnIndex.RemainLot];
            gvPosition.DataGridView.Columns[(int)ColumnIndex.RemainLot].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.RemainLot].Name = COL_REMAIN_LOT;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.RemainLot].DataPropertyName = COL_REMAIN_LOT;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.RemainLot].DefaultCellStyle = numericCellStyle;


            gvPosition.DataGridView.Columns[(int)ColumnIndex.OpenSwapProfitLoss].HeaderText = rm.GetString(MessageIds.ID_POSITION_CLOSEPROFITLOSS, _culInfo);
            gvPosition.DataGridView.Columns[(int)ColumnIndex.OpenSwapProfitLoss].Width = ColumnWidth[(int)ColumnIndex.OpenSwapProfitLoss];
            gvPosition.DataGridView.Columns[(int)ColumnIndex.OpenSwapProfitLoss].SortMode = DataGridViewColumnSortMode.Programmatic;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.OpenSwapProfitLoss].ReadOnly = true;
            // The open swap column shows the comma-formatted text, and its Name is also the column
            // a header click sorts by.
            gvPosition.DataGridView.Columns[(int)ColumnIndex.OpenSwapProfitLoss].DataPropertyName = COL_UNREALIZEDSWAP_FORMAT;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.OpenSwapProfitLoss].Name = COL_UNREALIZEDSWAP_FORMAT;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.OpenSwapProfitLoss].DefaultCellStyle = numericCellStyle;



            // The transfer column has no DataPropertyName set here, so its cell values are written
            // by InitData, ProcessUpdate and SortDatagrid. TextChangeProcessMethod runs
            // OnTextTransferAmountChanged as text is typed, to clamp it and refresh the totals.
            CusDataGridViewNumericUpDownColumn updColumn = new CusDataGridViewNumericUpDownColumn();
            updColumn.HeaderText = rm.GetString(MessageIds.ID_NEWORDER_RATENUM, _culInfo);
            updColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            updColumn.Width = ColumnWidth[(int)ColumnIndex.TransferAmount];
            updColumn.DefaultCellStyle = numericCellStyle;
            updColumn.ExpressionRegular = regvalue;
            updColumn.Name = COL_UNREALIZEDSWAP_VALUE;

			updColumn.TextChangeProcessMethod = OnTextTransferAmountChanged;

            // Inserting at 6 makes this column ColumnIndex.TransferAmount and moves the next text
            // column to 7.
            gvPosition.DataGridView.Columns.Insert(6, updColumn);

            // dealing date time
            gvPosition.DataGridView.Columns[(int)ColumnIndex.DealtDateTime].HeaderText = rm.GetString(MessageIds.ID_POSITION_SENDDATE, _culInfo);
            gvPosition.DataGridView.Columns[(int)ColumnIndex.DealtDateTime].SortMode = DataGridViewColumnSortMode.Programmatic;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.DealtDateTime].Name = COL_DEALTDATE;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.DealtDateTime].Width = ColumnWidth[(int)ColumnIndex.DealtDateTime];
            gvPosition.DataGridView.Columns[(int)ColumnIndex.DealtDateTime].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.DealtDateTime].DataPropertyName = COL_DEALTDATE;
            gvPosition.DataGridView.Columns[(int)ColumnIndex.DealtDateTime].DefaultCellStyle = style;

            // hidden currency pair code
            gvPosition.DataGridView.Columns[8].HeaderText = "";
            gvPosition.DataGridView.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[8].Name = COL_CUR_CODE;
            gvPosition.DataGridView.Columns[8].ReadOnly = true;
            gvPosition.DataGridView.Columns[8].DataPropertyName = COL_CUR_CODE;
            gvPosition.DataGridView.Columns[8].DefaultCellStyle = style;
            gvPosition.DataGridView.Columns[8].Visible = false;

            // hidden sell buy type
            gvPosition.DataGridView.Columns[9].HeaderText = "";
            gvPosition.DataGridView.Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[9].Name = COL_SELLBUY_TYPE;
            gvPosition.DataGridView.Columns[9].ReadOnly = true;
            gvPosition.DataGridView.Columns[9].DataPropertyName = COL_SELLBUY_TYPE;
            gvPosition.DataGridView.Columns[9].DefaultCellStyle = style;
            gvPosition.DataGridView.Columns[9].Visible = false;

            // Header style: theme header back color and text color, centered, with 3 px vertical
            // padding inside the 22 px header.
            DataGridViewCellStyle columnHeadersDefaultCellStyle = new DataGridViewCellStyle()
            {
                BackColor = DesignTheme.Instance().GridHeaderBackColor,
                ForeColor = DesignTheme.Instance().TextColor,
                Padding = new Padding(0, 3, 0, 3),
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            m_DgvObject.ColumnHeadersDefaultCellStyle = columnHeadersDefaultCellStyle;
            m_DgvObject.ColumnHeadersHeight = 22;
            m_DgvObject.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            m_DgvObject.RowTemplate.Height = 22;
            gvPosition.DataGridView.DoubleBuffered(true);
            // When an edit ends, the typed amount saved in inputValue is copied into the table.
            gvPosition.DataGridView.CellEndEdit += DataGridView_CellEndEdit;

            // A double click on a header goes to the same handler as a single click.
            gvPosition.DataGridView.ColumnHeaderMouseClick += dataGridview_ColumnHeaderMouseClick;
            gvPosition.DataGridView.ColumnHeaderMouseDoubleClick += dataGridview_ColumnHeaderMouseClick;

        }

        private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The row comes from CurrentRow, not from e.RowIndex; the saved amount for that row's
            // position ID is written to the unrealizedSwap column of the first table row with that
            // ID.
            string id = gvPosition.DataGridView[COL_POSID, gvPosition.DataGridView.CurrentRow.Index].Value.ToString();
            foreach (DataRow dr in dtPositionData.Rows)
            {
                if (dr[COL_POSID].ToString() == id)
                {
                    dr[COL_UNREALIZEDSWAP_VALUE] = inputValue[id];
                    return;
                }
            }
        }

        private void dataGridview_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only left clicks on columns after the checkbox column sort. Both branches pass the
            // column Name, because for the remaining-lot column the Name and the DataPropertyName
            // are the same constant.
            if (e.Button == MouseButtons.Left && e.ColumnIndex > 0)
            {
                strSortColumnName = gvPosition.DataGridView.Columns[e.ColumnIndex].DataPropertyName;
                if (gvPosition.DataGridView.Columns[e.ColumnIndex].DataPropertyName == COL_REMAIN_LOT)
                {
                    SortDatagrid(e.ColumnIndex, COL_REMAIN_LOT);
                }
                else
                {
                    SortDatagrid(e.ColumnIndex, gvPosition.DataGridView.Columns[e.ColumnIndex].Name);
                }
            }
            
        }

        private void InitData()
        {
            // A null or empty list adds no rows.
            if (m_PositionParas == null || m_PositionParas.Count == 0)
            {
                return;
            }

            for (int i = 0; i < m_PositionParas.Count; i++)
            {
                Image sellBuyImage = null;
                
                // Set sell/buy icon instead of sell/buy type
                if (m_PositionParas[i].sellBuyType == 1)
                {
                    sellBuyImage = ColorSetting.getBuyImageDefault();                    
                }
                else
                {
                    sellBuyImage = ColorSetting.getSellImageDefault();
                }

                DataRow dr = dtPositionData.NewRow();

                dr[COL_CHECKBOX] = m_PositionParas[i].IsSelected;
                dr[COL_POSID] = m_PositionParas[i].positionID;
                dr[COL_CUR_TEXT] = m_PositionParas[i].currencyPair;
                dr[COL_CUR_CODE] = m_PositionParas[i].currencyPairCode;
                dr[COL_SELLBUY_TYPE] = m_PositionParas[i].sellBuyType;
                dr[COL_SELLBUY_IMAGE] = sellBuyImage;
                dr[COL_REMAIN_LOT] = m_PositionParas[i].remainLotNumber;
                // The swap text is parsed into the numeric and sort columns, and formatted with
                // commas for the display column.
                dr[COL_UNREALIZEDSWAP_VALUE] = Decimal.Parse(m_PositionParas[i].unrealizedSwap);
                dr[COL_UNREALIZEDSWAP_VALUE_SORT] = Decimal.Parse(m_PositionParas[i].unrealizedSwap);
                dr[COL_UNREALIZEDSWAP_FORMAT] = m_PositionParas[i].unrealizedSwap.ToCommaString();
                dr[COL_DEALTDATE] = m_PositionParas[i].dealingDateTime;

                // Adding the DataRow adds the bound grid row.
                dtPositionData.Rows.Add(dr);

                // The ith added table row is taken to be grid row i, which holds while the table
                // starts empty and no sort is applied.
                CusDataGridViewNumericUpDownCell updCell = (CusDataGridViewNumericUpDownCell)gvPosition.DataGridView.Rows[i].Cells[COL_UNREALIZEDSWAP_VALUE];
                decimal newValue = Decimal.Parse(m_PositionParas[i].unrealizedSwap);
                // The range runs from zero to the swap: 800 gives 0 to 800, -120 gives -120 to 0,
                // and the starting value is the whole swap.
                if (newValue > Decimal.Zero)
                {
                    updCell.SetMinimum(i, 0);
                    updCell.SetMaximum(i, newValue);
                }
                else
                {
                    updCell.SetMinimum(i, newValue);
                    updCell.SetMaximum(i, 0);
                }
                updCell.Value = newValue;
                // When an ID appears twice in the list, the first swap stays in inputValue,
                // although both rows are added.
                if(!inputValue.ContainsKey(m_PositionParas[i].positionID))
                {
                    inputValue.Add(m_PositionParas[i].positionID, newValue);
                }
            }

        }

        private void SortDatagrid(int _index, string _columnName)
        {
            // The direction comes from the grid's SortOrderColumn; Ascending and Descending set
            // the view's Sort expression, and anything else clears it, which restores table order.
            if (gvPosition.DataGridView.SortOrderColumn == SortOrder.Ascending)
            {
                dtPositionData.DefaultView.Sort = _columnName + " ASC";
                gvPosition.DataGridView.ClearSelection();
            }
            else if (gvPosition.DataGridView.SortOrderColumn == SortOrder.Descending)
            {
                dtPositionData.DefaultView.Sort = _columnName + " DESC";
                gvPosition.DataGridView.ClearSelection();
            }
            else
            {
                dtPositionData.DefaultView.Sort = string.Empty;
                gvPosition.DataGridView.ClearSelection();
            }

            // After the view is reordered, each displayed row has its transfer value and range set
            // again from inputValue by its position ID. The range here is built from the saved
            // amount, not the swap: a row whose saved amount is 300 gets 0 to 300.
            for (int i = 0; i < gvPosition.DataGridView.Rows.Count; i++)
            {
                CusDataGridViewNumericUpDownCell updCell = (CusDataGridViewNumericUpDownCell)gvPosition.DataGridView.Rows[i].Cells[COL_UNREALIZEDSWAP_VALUE];
                decimal newValue = inputValue[gvPosition.DataGridView.Rows[i].Cells[(int)ColumnIndex.PositionID].Value.ToString()];
                if (newValue > Decimal.Zero)
                {
                    updCell.SetMinimum(i, 0);
                    updCell.SetMaximum(i, newValue);
                }
                else
                {
                    updCell.SetMinimum(i, newValue);
                    updCell.SetMaximum(i, 0);
                }
                updCell.Value = newValue;
            }
            
        }

        private void Init()
        {
            try
            {
                // if there is no position, nothing is bound
                if (m_PositionParas == null || m_PositionParas == null || m_PositionParas.Count == 0)
                {
                    return;
                }

                InitData();
                if (gvPosition.DataGridView.Rows.Count > 0)
                {
                    // Reorders the input list newest first by dealingDateTime, after the rows have
                    // been added.
                    m_PositionParas = m_PositionParas.OrderByDescending(o => o.dealingDateTime).ToList<PositionParas>();
                }

                // Tooltips are set and switched to the workspace visibility setting before the
                // hover handlers are attached.
                SetToolTipForControls();
                Tooltip(Workspace.TooltipVisible);
                chbDisplayConfirm.MouseEnter += chbDisplayConfirm_MouseEnter;
                btnOrder.MouseEnter += btnOrder_MouseEnter;
                btnCancel.MouseEnter += btnCancel_MouseEnter;
                btnSelectAll.MouseEnter += btnSelectAll_MouseEnter;
                btnDeleteAll.MouseEnter += btnDeleteAll_MouseEnter;
                // The designer border is turned off, and flPanelTop_Paint draws a border in the
                // theme color instead.
                flPanelTop.BorderStyle = BorderStyle.None;

                flPanelTop.Paint += flPanelTop_Paint;

                InitValueSetting.Instance();
                mdidlg.OrderSettingItemOpenIndex = 0;
                OperationSetting operSetting = OperationSetting.Instance();
                // The confirm checkbox follows ShowConfirmOrderScreen, checked only for 1; a
                // change of Checked raises CheckedChanged, which updates the order button text and
                // tooltip.
                chbDisplayConfirm.Checked = (operSetting.ShowConfirmOrderScreen == 1 ? true : false);

                UpdateCurrentTransferAmount();
            }
            catch (Exception ex)
            {
                //write log
                MainFrmRiskMngSys.Instance().LogWriter.WriteException(ex.StackTrace);
                Common.ShowError(_culInfo, this.Name, MessageIds.Error_Exception, this);
                Close();
            }
        }

        private void flPanelTop_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle is one pixel narrower and three pixels shorter than the client area,
            // so its right and bottom edges fall inside the panel.
            Rectangle rect = new Rectangle(new Point(0, 0),
                                                    new Size(flPanelTop.ClientRectangle.Width - 1, flPanelTop.ClientRectangle.Height - 3));
            e.Graphics.DrawRectangle(new System.Drawing.Pen(DesignTheme.Instance().BorderColor), rect);
        }

        private void btnDeleteAll_MouseEnter(object sender, EventArgs e)
        {
            // Each hover handler here sets the tooltip's active state again from IsEnableToolTip.
            Common.ActiveToolTipOnControls(toolTip, IsEnableToolTip);
        }

        private void btnSelectAll_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTip, IsEnableToolTip);
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTip, IsEnableToolTip);
        }

        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTip, IsEnableToolTip);
        }

        private void chbDisplayConfirm_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTip, IsEnableToolTip);
        }

        /// <summary>
        /// Event mouse enter to control chbRemainOrder.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs</param>
        private void chbRemainOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTip, IsEnableToolTip);
        }

        /// <summary>
        /// Event mouse enter to control cbbOrderMethod.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs</param>
        private void cbbOrderMethod_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTip, IsEnableToolTip);
        }

        /// <summary>
        /// Set tooltip for the controls of the screen.
        /// </summary>
        private void SetToolTipForControls()
        {
            ResourceManager rm = new ResourceManager(typeof(OrderToolTip));

            toolTip.SetToolTip(chbDisplayConfirm, rm.GetString(MessageIds.TT_ID_NEWORDER_ORDERCONFIRMEDIT, _culInfo));
            // The order button tooltip follows the current checked state; setTextBtnOrder sets it
            // again whenever that state changes.
            if (chbDisplayConfirm.Checked)
            {
                toolTip.SetToolTip(btnOrder, rm.GetString(MessageIds.TT_ID_ORDER_CONFIRM, _culInfo));
            }
            else
            {
                toolTip.SetToolTip(btnOrder, rm.GetString(MessageIds.TT_ID_ORDER_QUESTION, _culInfo));
            }
            toolTip.SetToolTip(btnCancel, rm.GetString(MessageIds.TT_ID_CANCEL, _culInfo));
            toolTip.SetToolTip(btnSelectAll, rm.GetString(MessageIds.TT_ID_SWAPPOINTTRANSFER_SELECTALL, _culInfo));
            toolTip.SetToolTip(btnDeleteAll, rm.GetString(MessageIds.TT_ID_SWAPPOINTTRANSFER_CLEARALL, _culInfo));
        }

        /// <summary>
        /// Validate Orders
        /// </summary>
        /// <returns>true if the orders is not missing any information , check Min value</returns>
        public bool ValidateInputtedInfor()
        {
            ResourceManager rm = new ResourceManager(typeof(OrderMessages));
            DataGridView dgv = gvPosition.DataGridView;
            
            bool isCheckedRow = false;
            string errCaption = rm.GetString(MessageIds.ERR_CAPTION, _culInfo);
            string errMsg = string.Empty;

			// An empty grid gets the same message as a grid with no ticked row.
			if (dgv.Rows.Count == 0)
			{
				errMsg = rm.GetString(MessageIds.ERR_MSG002, _culInfo);
				Common.ShowMessage(errCaption, DialogIds.APP_NAME_ACTIVEFX, errMsg, this);
				return false;
			}

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Only ticked rows are checked. The amount text is parsed as an int, so 0 is
                // rejected with its own message, and text that int.Parse cannot read, such as
                // 12.5, throws and is logged and reported as an exception.
                if ((bool)dgv[(int)ColumnIndex.CheckBox, i].Value)
                {
                    isCheckedRow = true;
                    try
                    {
                        if (int.Parse(dgv[(int)ColumnIndex.TransferAmount, i].Value.ToString()) == 0)
                        {
							errMsg = rm.GetString(MessageIds.ERR_MSG001, _culInfo);
                            
                            Common.ShowMessage(errCaption, DialogIds.APP_NAME_ACTIVEFX, errMsg, this);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        //write log
                        MainFrmRiskMngSys.Instance().LogWriter.WriteException(ex.StackTrace);
                        Common.ShowError(_culInfo, this.Name, MessageIds.Error_Exception, this);
                        return false;
                    }
                }
            }

            // At least one row must be ticked.
            if (!isCheckedRow)
            {
                errMsg = rm.GetString(MessageIds.ERR_MSG002, _culInfo);
                Common.ShowMessage(errCaption, DialogIds.APP_NAME_ACTIVEFX, errMsg, this);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Exceute A Order
        /// </summary>
        public void ProccessOrder()
        {
            if (!ValidateInputtedInfor())
            {
                return;
            }

            // The send list is built before the confirm dialog opens, from the grid as it is at
            // this moment.
            List<TransferPosition> m_LstTransferPosition = GetListTransferOrder();

            if (chbDisplayConfirm.Checked)
            {
                // The confirm dialog gets its own list of the ticked rows and is placed by
                // centerScreenManual and then corrected by MakeValidFormLocation.
                SwapPointTransferConfirm frmSwapPointTransferConf = new SwapPointTransferConfirm(GetDataTransferForConfirm());
                frmSwapPointTransferConf.StartPosition = FormStartPosition.Manual;
                frmSwapPointTransferConf.Location = centerScreenManual(this, frmSwapPointTransferConf);
                HRSFX002000.MakeValidFormLocation(frmSwapPointTransferConf);
                // Only OK sends; any other result leaves this form open. The dialog is disposed
                // here because a form shown with ShowDialog is not disposed when it closes.
                if (frmSwapPointTransferConf.ShowDialog(MainFrmRiskMngSys.Instance().ShowDialogTarget(this)) == DialogResult.OK)
                {
                    SendOrder(m_LstTransferPosition);
                }
                frmSwapPointTransferConf.Dispose();
            }
            else
            {
                SendOrder(m_LstTransferPosition);
            }
        }

        /// <summary>
        /// get transfer data for confirm dialog
        /// </summary>
        /// <returns>list of PositionParas</returns>
        private List<PositionParas> GetDataTransferForConfirm()
        {
            List<PositionParas> lstConfirmData = new List<PositionParas>();
            DataGridView dgv = gvPosition.DataGridView;

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Builds one PositionParas per ticked row, in display order, reading cells by
                // ColumnIndex or by grid column Name.
                if ((bool)dgv[(int)ColumnIndex.CheckBox, i].Value)
                {
                    PositionParas posPara = null;
                    posPara = new PositionParas();
                    posPara.positionID = dgv[(int)ColumnIndex.PositionID, i].Value.ToString();
                    posPara.currencyPair = dgv[(int)ColumnIndex.CurrencyPair, i].Value.ToString();
                    posPara.currencyPairCode = dgv[COL_CUR_CODE, i].Value.ToString();
                    posPara.sellBuyType = Int32.Parse(dgv[COL_SELLBUY_TYPE, i].Value.ToString());
                    posPara.remainLotNumber = dgv[(int)ColumnIndex.RemainLot, i].Value.ToString();
                    posPara.unrealizedSwap = dgv[COL_UNREALIZEDSWAP_VALUE, i].Value.ToString();
                    posPara.transferAmount = dgv[(int)ColumnIndex.TransferAmount, i].Value.ToString();
                    posPara.dealingDateTime = dgv[COL_DEALTDATE, i].Value.ToString();

                    lstConfirmData.Add(posPara);
                }
            }
            return lstConfirmData;
        }


        /// <summary>
        /// Get Center point for screan mannual
        /// </summary>
        /// <param name="frm">target</param>
        /// <param name="child">child target</param>
        /// <returns>a point</returns>
        private Point centerScreenManual(Form frm, Form child)
        {
            // Centers the child over the parent and moves it 38 px right and down per form the
            // parent already owns: a 600x400 parent at (100,100) with a 300x200 child and no owned
            // forms gives (250,200), and two owned forms give (326,276).
            int ownForm = frm.OwnedForms.Length * 38;
            return new Point(frm.Left + ((frm.Width / 2) - (child.Width / 2) + ownForm),
                            frm.Top + ((frm.Height / 2) - (child.Height / 2) + ownForm));
        }

        private void SendOrder(List<TransferPosition> m_LstTransferPosition)
        {
            // The form is hidden during the request and its owner activated; the completion
            // handler closes it or shows it again.
            this.Hide();
            if (Owner != null) Owner.Activate();

            // DoWork runs on a worker thread with the list as argument, and RunWorkerCompleted
            // runs back on the thread that started it.
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += new DoWorkEventHandler(bgwExecuteSwapTransfer_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwExecuteSwapTransfer_RunWorkerCompleted);
            bgw.RunWorkerAsync(m_LstTransferPosition);
        }
        /// <summary>
        /// Get list transfer order
        /// </summary>
        /// <returns></returns>
        private List<TransferPosition> GetListTransferOrder()
        {
            List<TransferPosition> listTransferPosition = new List<TransferPosition>();

            DataGridView dgv = gvPosition.DataGridView;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Each ticked row gives its position ID and the transfer cell's text as the
                // amount.
                if ((bool)dgv[(int)ColumnIndex.CheckBox, i].Value)
                {
                    TransferPosition transferPosition = new TransferPosition() 
                    {
                        PositionId = dgv[(int)ColumnIndex.PositionID, i].Value.ToString(),
                        swapTransferAmount = dgv[(int)ColumnIndex.TransferAmount, i].Value.ToString()
                    };

                    listTransferPosition.Add(transferPosition);
                }
            }
            return listTransferPosition;
        }

        /// <summary>
        /// Get Currency Pair Data
        /// </summary>
        private void GetCurrencyPairData(string symbolCode)
		{
			try
			{
				//Get m_CurrencyPair
				CURRENCYPAIR MasterCurrencyPair = CurencyPairs.GetMasterCurrencyPair(symbolCode);
				if (MasterCurrencyPair != null)
				{
					m_CurrencyPair = MasterCurrencyPair.MarketCondition;
				}

				// Get Price
				Raw rawData = Raw.Instance();

				int index = rawData.InitPriceListAndSetting.PriceAndQuotationDtos.FindIndex(delegate(PriceAndQuotation price)
				 {
					 return (price.SymbolCode == symbolCode);
				 });
				if (index >= 0)
				{
					PriceAndQuotation _tempPrice = rawData.InitPriceListAndSetting.PriceAndQuotationDtos[index];
					strBidRate = _tempPrice.BidRate;
					strAskRate = _tempPrice.AskRate;
					strSeqNumber = _tempPrice.Seq;
					strCalcTime = _tempPrice.CalcTime;
				}
				else
				{
					strBidRate = string.Empty;
					strAskRate = string.Empty;
					strSeqNumber = string.Empty;
					strCalcTime = string.Empty;
				}
            }
			catch (Exception ex)
			{
                throw ex;
			}
		}

        /// <summary>
        /// Set DoubleBuffer for datagridview
        /// </summary>
        /// <param name="dgv">datagridview target</param>
        /// <param name="setting">setting</param>
        private void DoDoubleBuffered(DataGridView dgv, bool setting) 
        {
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // with NonPublic and Instance binding flags.
            dgv.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, setting, null);
        }

        /// <summary>
        /// Sest Value column Select
        /// </summary>
        /// <param name="isChecked">bool. When true is checkd , false is unchecked</param>
        private void SetValueAllCheckBox(bool isChecked)
        {
            // Writes the boolean to every row's checkbox cell and then recomputes the count and
            // total.
            DataGridView dgv = gvPosition.DataGridView;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].Cells[(int)ColumnIndex.CheckBox].Value = isChecked;
            }

            UpdateCurrentTransferAmount();
        }


        #endregion

        /// <summary>
        /// Enable/Disable Tool tip
        /// </summary>
        /// <param name="enable">When true it will be enabled ,otherwise it will be disabled</param>
        public override void Tooltip(bool enable)
        {
            // Stores the flag that the hover handlers later pass to ActiveToolTipOnControls.
            base.Tooltip(enable);
            toolTip.Active = enable;
            IsEnableToolTip = enable;
        }

        protected override void setupControlsEN()
        {
            // Called from the constructor right after InitializeComponent; every text comes from
            // the Order resources in _culInfo.
            ResourceManager resourceOrder = new ResourceManager(typeof(Order));

            this.Text = resourceOrder.GetString(MessageIds.ID_SWAPPOINTTRANSFER_TITLE, _culInfo);
            userCtrlTitle.Label.Text = resourceOrder.GetString(MessageIds.ID_SWAPPOINTTRANSFER_INQ, _culInfo);
            btnSelectAll.Text = resourceOrder.GetString(MessageIds.ID_SWAPPOINTTRANSFER_ALLSELECT, _culInfo);
            btnDeleteAll.Text = resourceOrder.GetString(MessageIds.ID_SWAPPOINTTRANSFER_ALLCLEAR, _culInfo);
            lblTransferTotalAmountTitle.Text = resourceOrder.GetString(MessageIds.ID_SWAPPOINTTRANSFER_NUMBER, _culInfo);
            lblPositionNumberTitle.Text = resourceOrder.GetString(MessageIds.ID_SWAPPOINTTRANSFER_NUMBER2, _culInfo);
            chbDisplayConfirm.Text = resourceOrder.GetString(MessageIds.ID_SWAPPOINTTRANSFER_ORDERCONFIRMEDIT, _culInfo);

            // Sets the order button text and tooltip from the checkbox state at this point.
            setTextBtnOrder(btnOrder, toolTip, chbDisplayConfirm.Checked, _culInfo);
            btnCancel.Text = resourceOrder.GetString(MessageIds.ID_SWAPPOINTTRANSFER_CANCEL, _culInfo);
        }


        #region INTERFACE TO SET COLORS AND IMAGES FROM MAIN FORM
        /// <summary>
        /// SETTING COLORS OF PANEL FROM SUB MENU BAR
        /// </summary>
        private void SetThemes()
        {
            // Applies the theme's back color, text color and font to the panels, labels, checkbox
            // and buttons.
            this.BackColor = DesignTheme.Instance().FormBackColor;
            flPanelPanelMain.BackColor = DesignTheme.Instance().FormBackColor;
            flPanelTop.BackColor = DesignTheme.Instance().FormBackColor;
            panelTop.BackColor = DesignTheme.Instance().FormBackColor;
            panelBottom.BackColor = DesignTheme.Instance().FormBackColor;
            tlPanelButton.BackColor = DesignTheme.Instance().FormBackColor;
            lblDispTransferAmount.ForeColor = DesignTheme.Instance().TextColor;
            lblTransferTotalAmountTitle.ForeColor = DesignTheme.Instance().TextColor;
            lblDispPositionNumber.ForeColor = DesignTheme.Instance().TextColor;
            lblPositionNumberTitle.ForeColor = DesignTheme.Instance().TextColor;
            flowLayoutPanel1.BackColor = DesignTheme.Instance().FormBackColor;
            chbDisplayConfirm.ForeColor = DesignTheme.Instance().TextColor;
            


            lblDispTransferAmount.Font = DesignTheme.Instance().TextFont;
            lblTransferTotalAmountTitle.Font = DesignTheme.Instance().TextFont;
            lblDispPositionNumber.Font = DesignTheme.Instance().TextFont;
            lblPositionNumberTitle.Font = DesignTheme.Instance().TextFont;
            chbDisplayConfirm.Font = DesignTheme.Instance().TextFont;
            userCtrlTitle.Label.Font = DesignTheme.Instance().TextFont;
            btnSelectAll.Font = DesignTheme.Instance().TextFont;
            btnDeleteAll.Font = DesignTheme.Instance().TextFont;
            btnOrder.Font = DesignTheme.Instance().TextFont;
            btnCancel.Font = DesignTheme.Instance().TextFont;
            userCtrlTitle.Label.Font = DesignTheme.Instance().TextFont;
            // Adds one pixel to the title label height on each call; it is called once, from the
            // constructor.
            userCtrlTitle.Label.Height = userCtrlTitle.Label.Height + 1;
        }

         /// <summary>
        /// Caculate new unrealizedSwap value when input amount on swap transfer screen
        /// </summary>
        /// <param name="positionInfo">PositionInfomationByCondition</param>
        /// <param name="postionID">string postion ID</param>
        /// <param name="closeLot">string closeLot</param>
        /// <returns>unrealizedSwap</returns>
        private string GetExpectedProfitLoss(PositionInfomationByCondition positionInfo, string postionID, string closeLot)
        {
            PositionSearch ps = positionInfo.PositiontSearchDtos.Find(
                delegate(PositionSearch p)
                {
                    return (p.PositionId == postionID);
                });
            try
            {
                int exitPossibleQty = int.Parse(ps.ExitPossibleQty) ;
                ps.UnfixedYenProfitLoss = ((decimal.Parse(ps.UnfixedYenProfitLoss) * (decimal.Parse(closeLot) / (exitPossibleQty > 0 ? exitPossibleQty : 1)))).ToString();
            }
            catch
            {
            }

            return ps.UnfixedYenProfitLoss.ToCommaString();
        }

        private void bgwExecuteSwapTransfer_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread: builds the request with the ticked positions and the
            // session ID, serializes it to JSON, and calls WebMethod synchronously; the response
            // becomes the worker result.
            List<TransferPosition> m_LstTransferPosition = e.Argument as List<TransferPosition>;
            String url = UrlDefine.AP_URI + UrlDefine.SWAPPOINT_TRANSFER_URL;
            ExecuteSwapTransfer tf = new ExecuteSwapTransfer();
            tf.SwapTransferPositionDtos = m_LstTransferPosition;
            tf.SessionId = PDBase.Instance().SessionId;
            string sendData = tf.ToJson(true);

            BaseResponse respBase = new PIXAPI().WebMethod(sendData, url);
            e.Result = respBase;
        }

        private void bgwExecuteSwapTransfer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BaseResponse respBase = e.Result as BaseResponse;

            // A success code closes the form.
            if (respBase.sCode == MetaStatus.Success)
            {
                Close();
            }
            else
            {
                // A session error shows the alert built from the response and brings the form
                // back.
                if (respBase.sCode.Equals(MetaStatus.SessionNG))
                {
                    Common.ShowAlertMessage(_culInfo, respBase, this);
                    Show();
                }
                else if (!String.IsNullOrEmpty(respBase.sCode))
                {
                    // Any other non-empty code shows the server message with no caption and brings
                    // the form back.
                    string caption = null;

                    Common.ShowMessage(caption, null, respBase.sMessage, this);
                    Show();
                }
            }
        }

        #endregion

        /// <summary>
        /// Saves the spread error setting when the dialog is closed.
        /// </summary>
        /// <param name="isShowAgain">whether the dialog is shown again</param>
        private void OnCloseDialog(bool isShowAgain)
        {
            if (isShowAgain)
            {
                PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting = isShowAgain;
            }
        }

		/// <summary>
		/// Check exceptional input of the transfer amount.
		/// </summary>
		/// <param name="sender">the editing text box</param>
		/// <param name="e">EventArgs</param>
		private void OnTextTransferAmountChanged(object sender, EventArgs e)
		{
			// The current row's transfer cell supplies the range the typed text is clamped to.
			string currentStr = (sender as TextBox).Text;
			CusDataGridViewNumericUpDownCell cusCell = (CusDataGridViewNumericUpDownCell)gvPosition.DataGridView[(int) ColumnIndex.TransferAmount, gvPosition.DataGridView.CurrentRow.Index];
			    
			int intChker = 0;
			// Text that does not parse as an int counts as 0 for the range check.
			int.TryParse((sender as TextBox).Text, out intChker);
			// A value above the maximum becomes the maximum, or the minimum when the maximum is
			// not positive: with range 0 to 500, 800 becomes 500, and with range -300 to 0, 800
			// becomes -300. The handler returns before the totals are updated.
			if (intChker >= 0 && intChker > cusCell.Maximum)
			{
				if (cusCell.Maximum > 0)
				{
					(sender as TextBox).Text = cusCell.Maximum.ToString();
				}
				else
				{
					(sender as TextBox).Text = cusCell.Minimum.ToString();
				}
				return;
			}
			else if (intChker < 0 && intChker < cusCell.Minimum)
			{
				if (cusCell.Minimum < 0)
				{
					(sender as TextBox).Text = cusCell.Minimum.ToString();
				}
				else
				{
					(sender as TextBox).Text = cusCell.Maximum.ToString();
				}
				return;
			}

			// The typed text is saved as a decimal under the current row's position ID, and text
			// that does not parse is saved as 0.
			decimal priceVal = 0.0m;
			decimal.TryParse(currentStr, out priceVal);
			string key = gvPosition.DataGridView.Rows[gvPosition.DataGridView.CurrentRow.Index].Cells[COL_POSID].Value.ToString();
			inputValue[key] = priceVal;

			DataGridView dgv = gvPosition.DataGridView;

			// The typed value is used for the current row because its cell has not been committed
			// yet; other ticked rows use their cell values. Ticked rows of 100 and 200 plus a
			// typed 50 give count 3 and total 350.
			decimal total = 0.0m;
			decimal tmpDec = decimal.Zero;
			int selectedPosition = 0;           
			for (int i = 0; i < dgv.Rows.Count; i++)
			{                
				if ((bool)dgv.Rows[i].Cells[COL_CHECKBOX].Value)
				{
					selectedPosition ++;
					if (i != dgv.CurrentCell.RowIndex)
					{
						tmpDec = decimal.Zero;
						decimal.TryParse(dgv.Rows[i].Cells[(int)ColumnIndex.TransferAmount].Value.ToString(), out tmpDec);
						total += tmpDec;
					}
					else
					{
						total += priceVal;
					}
				}
				
			} 
			lblDispPositionNumber.Text = selectedPosition.ToString();
			lblDispTransferAmount.Text = total.ToString();
		}

        /// <summary>
        /// Update current transfer amout for form load action.
        /// </summary>
		private void UpdateCurrentTransferAmount()
		{
			// Sums the committed transfer values of all ticked rows and shows the count and total;
			// any exception is swallowed and leaves the labels as they were.
			try
			{
				DataGridView dgv = gvPosition.DataGridView;

				decimal total = 0.0m;
				decimal tmpDec = decimal.Zero;
				int selectedPosition = 0;           
				for (int i = 0; i < dgv.Rows.Count; i++)
				{                
					if ((bool)dgv.Rows[i].Cells[COL_CHECKBOX].Value)
					{
						selectedPosition ++;
						tmpDec = decimal.Zero;
						decimal.TryParse(dgv.Rows[i].Cells[(int)ColumnIndex.TransferAmount].Value.ToString(), out tmpDec);
						total += tmpDec;
					}
					
				} 
				lblDispPositionNumber.Text = selectedPosition.ToString();
				lblDispTransferAmount.Text = total.ToString();
			}
			catch{}
		}

        #region Event

        /// <summary>
        /// Override OnLoad event
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            // Rows are filled only at load, after the base form's load logic has run.
            base.OnLoad(e);
            Init();
        }

        /// <summary>
        /// Event when click button order
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            ProccessOrder();
        }

        /// <summary>
        /// Event when click button cancel
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Event when click button select all
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SetValueAllCheckBox(true);
        }

        /// <summary>
        /// Event when click button delete all
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            SetValueAllCheckBox(false);
        }

        /// <summary>
        /// Event when check/uncheck display Confirm
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void chbDisplayConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the order button text and tooltip in step with the confirm checkbox.
            setTextBtnOrder(btnOrder, toolTip, chbDisplayConfirm.Checked, _culInfo);
        }

        /// <summary>
        /// Set text for button order.
        /// </summary>
        /// <param name="btnOrder"></param>
        /// <param name="tooltip"></param>
        /// <param name="isCheckedDisplayConfirm"></param>
        /// <param name="_culInfo"></param>
        public void setTextBtnOrder(PCButton btnOrder, ToolTip tooltip, bool isCheckedDisplayConfirm, CultureInfo _culInfo)
        {
             // Confirm mode labels the button with the confirm text, direct mode with the order
             // text, and each gets its own tooltip.
             ResourceManager rm = new ResourceManager(typeof(Order));
             ResourceManager rmToolTip = new ResourceManager(typeof(OrderToolTip));
            if (isCheckedDisplayConfirm)
            {
                btnOrder.Text = rm.GetString(MessageIds.ID_ORDER_CONFIRM, _culInfo);
                tooltip.SetToolTip(btnOrder, rmToolTip.GetString(MessageIds.TT_ID_ORDER_CONFIRM, _culInfo));
            }
            else
            {
                btnOrder.Text = rm.GetString(MessageIds.LBL_ORDERDIALOG_ORDER, _culInfo);
                tooltip.SetToolTip(btnOrder, rmToolTip.GetString(MessageIds.TT_ID_ORDER_QUESTION, _culInfo));
            }
            // Invalidate repaints the button so the new text shows at once.
            btnOrder.Invalidate();

        }

        /// <summary>
        /// Override OnFormClosing event
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Removes the static subscriptions so pushes and color saves stop reaching the closing
            // form.
            base.OnFormClosing(e);
            PositionUpdateManager.PositionListChanged -= PushPositionThread_UpdatePosition;
            ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
        }

        /// <summary>
        /// Event cell double click
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void dataGridview_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Does the same as the single-click handler: flips a checkbox cell and starts editing
            // in the transfer column.
            DataGridView dgv = sender as DataGridView;
            dgv.ClearSelection();
            if (e.ColumnIndex == (int)ColumnIndex.CheckBox && e.RowIndex >= 0)
            {
                // EditedFormattedValue is the state on screen, including an edit not yet
                // committed; the negation is written to the cell and EndEdit commits it before the
                // totals are recomputed.
                bool value = (bool)dgv[(int)ColumnIndex.CheckBox, e.RowIndex].EditedFormattedValue;
                dgv.Rows[e.RowIndex].Cells[(int)ColumnIndex.CheckBox].Value = !value;
                dgv.EndEdit();

                UpdateCurrentTransferAmount();
            }

            if (e.RowIndex >= 0 && e.ColumnIndex == (int)ColumnIndex.TransferAmount)
            {
                dgv.BeginEdit(false);
            }

        }

        /// <summary>
        /// Event cell click
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void dataGridview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            dgv.ClearSelection();

            // Checkbox cells in data rows are flipped by hand; header clicks, with a negative row
            // index, are ignored.
            if (e.ColumnIndex == (int)ColumnIndex.CheckBox && e.RowIndex >= 0)
            {
                bool value = (bool)dgv[(int)ColumnIndex.CheckBox, e.RowIndex].EditedFormattedValue;
                dgv.Rows[e.RowIndex].Cells[(int)ColumnIndex.CheckBox].Value = !value;
                dgv.EndEdit();

                UpdateCurrentTransferAmount();
            }

            // A click in the transfer column opens its editor straight away.
            if (e.RowIndex >= 0 && e.ColumnIndex == (int)ColumnIndex.TransferAmount)
            {
                dgv.BeginEdit(false);
            }

        }

        /// <summary>
        /// Mouse move on panel bottom
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        private void panelBottom_MouseMove(object sender, MouseEventArgs e)
        {
            // Disabled controls do not show their own tooltips, so the panel shows them by hand;
            // only a disabled child under the mouse gets one.
            if (panelBottom.GetChildAtPoint(e.Location) != null)
            {
                Control subControl = null;
                subControl = panelBottom.GetChildAtPoint(e.Location);
                if (subControl != null)
                {
                    // Moving from one shown tooltip to another disabled child hides the old one
                    // and shows the new one for 5000 ms. The position is offset from the child's
                    // top-left by the cursor hotspot plus 20 px down.
                    if (subControl.Enabled == false && (_currentToolTipControl != subControl) && _currentToolTipControl != null)
                    {
                        toolTip.Hide(_currentToolTipControl);

                        String ttip = toolTip.GetToolTip(subControl);
                        int cursorXPos = Cursor.Current.HotSpot.X;
                        int cursorYPos = Cursor.Current.HotSpot.Y;

                        toolTip.Show(ttip, subControl, cursorXPos, cursorYPos + 20, 5000);
                        _currentToolTipControl = subControl;
                    }
                    else if (subControl.Enabled == false && (_currentToolTipControl == null))
                    {
                        String ttip = toolTip.GetToolTip(subControl);
                        int cursorXPos = Cursor.Current.HotSpot.X;
                        int cursorYPos = Cursor.Current.HotSpot.Y;

                        toolTip.Show(ttip, subControl, cursorXPos, cursorYPos + 20);
                        _currentToolTipControl = subControl;
                    }
                }
                else
                {
                    if (_currentToolTipControl != null)
                    {
                        toolTip.Hide(_currentToolTipControl);
                    }
                    _currentToolTipControl = null;
                }
            }
            else
            {
                // The mouse is over no child, so any shown tooltip is hidden and the tracking
                // field cleared.
                if (_currentToolTipControl != null)
                {
                    toolTip.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
            }                
        }

        /// <summary>
        /// Mouse leave on panel bottom
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        private void panelBottom_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the panel hides any tooltip shown by hand and clears the tracking field.
            if (_currentToolTipControl != null)
            {
                toolTip.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }

        /// <summary>
        /// Mouse leave on table layout panel tlPanelButton
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        private void tlPanelButton_MouseLeave(object sender, EventArgs e)
        {
            // Same cleanup as panelBottom_MouseLeave, for the button row.
            if (_currentToolTipControl != null)
            {
                toolTip.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }

        /// <summary>
        /// Mouse move on table layout panel tlPanelButton
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        private void tlPanelButton_MouseMove(object sender, MouseEventArgs e)
        {
            // Only PCButton children count here; a disabled button's tooltip shows for 5000 ms
            // when none is showing. Moving straight to another disabled button keeps the first
            // tooltip, until the mouse passes over a gap or another child type.
            if (tlPanelButton.GetChildAtPoint(e.Location) != null)
            {
                PCButton subControl = null;
                if (tlPanelButton.GetChildAtPoint(e.Location).GetType() == typeof(PCButton))
                {
                    subControl = (PCButton)tlPanelButton.GetChildAtPoint(e.Location);
                }
                if (subControl != null)
                {
                    if (subControl.Enabled == false && _currentToolTipControl == null)
                    {
                        String ttip = toolTip.GetToolTip(subControl);
                        int cursorXPos = Cursor.Current.HotSpot.X;
                        int cursorYPos = Cursor.Current.HotSpot.Y;

                        toolTip.Show(ttip, subControl, cursorXPos, cursorYPos + 20, 5000);
                        _currentToolTipControl = subControl;
                    }
                }
                else
                {
                    if (_currentToolTipControl != null)
                    {
                        toolTip.Hide(_currentToolTipControl);
                    }
                    _currentToolTipControl = null;
                }
            }
            else
            {
                if (_currentToolTipControl != null)
                {
                    toolTip.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
            }         
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwapPointTransfer));
            this.flPanelPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelTop = new Penguin.Controls.PFlowLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.gvPosition = new Penguin.Controls.DataGridViewWithScrollBar(true);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPositionNumberTitle = new System.Windows.Forms.Label();
            this.lblDispPositionNumber = new System.Windows.Forms.Label();
            this.lblTransferTotalAmountTitle = new System.Windows.Forms.Label();
            this.lblDispTransferAmount = new System.Windows.Forms.Label();
            this.userCtrlTitle = new Penguin.Controls.UserControl2();
            this.btnDeleteAll = new Penguin.Controls.Components.PCButton();
            this.btnSelectAll = new Penguin.Controls.Components.PCButton();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.chbDisplayConfirm = new Penguin.Controls.CustomCheckbox();
            this.tlPanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flPanelPanelMain.SuspendLayout();
            this.flPanelTop.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.tlPanelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // mdidlg
            // 
            this.mdidlg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mdidlg.BackgroundImage")));
            this.mdidlg.Size = new System.Drawing.Size(685, 20);
            // 
            // flPanelPanelMain
            // 
            this.flPanelPanelMain.AutoSize = true;
            this.flPanelPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelPanelMain.Controls.Add(this.flPanelTop);
            this.flPanelPanelMain.Controls.Add(this.panelBottom);
            this.flPanelPanelMain.Controls.Add(this.tlPanelButton);
            this.flPanelPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelPanelMain.Location = new System.Drawing.Point(2, 25);
            this.flPanelPanelMain.Name = "flPanelPanelMain";
            this.flPanelPanelMain.Size = new System.Drawing.Size(684, 404);
            this.flPanelPanelMain.TabIndex = 0;
            // 
            // flPanelTop
            // 
            this.flPanelTop.AutoSize = true;
            this.flPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flPanelTop.Controls.Add(this.panelTop);
            this.flPanelTop.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelTop.Location = new System.Drawing.Point(3, 3);
            this.flPanelTop.Name = "flPanelTop";
            this.flPanelTop.Padding = new System.Windows.Forms.Padding(3);
            this.flPanelTop.Size = new System.Drawing.Size(678, 346);
            this.flPanelTop.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.gvPosition);
            this.panelTop.Controls.Add(this.flowLayoutPanel1);
            this.panelTop.Controls.Add(this.userCtrlTitle);
            this.panelTop.Controls.Add(this.btnDeleteAll);
            this.panelTop.Controls.Add(this.btnSelectAll);
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(672, 240);
            this.panelTop.TabIndex = 0;
            // 
            // gvPosition
            // 
            this.gvPosition.Location = new System.Drawing.Point(6, 32);
            this.gvPosition.Margin = new System.Windows.Forms.Padding(0);
            this.gvPosition.Name = "gvPosition";
            this.gvPosition.Size = new System.Drawing.Size(660, 260);
            this.gvPosition.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblPositionNumberTitle);
            this.flowLayoutPanel1.Controls.Add(this.lblDispPositionNumber);
            this.flowLayoutPanel1.Controls.Add(this.lblTransferTotalAmountTitle);
            this.flowLayoutPanel1.Controls.Add(this.lblDispTransferAmount);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(171, 219);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(261, 17);
            this.flowLayoutPanel1.TabIndex = 1013;
            // 
            // lblPositionNumberTitle
            // 
            this.lblPositionNumberTitle.AutoSize = true;
            this.lblPositionNumberTitle.ForeColor = System.Drawing.Color.White;
            this.lblPositionNumberTitle.Location = new System.Drawing.Point(3, 0);
            this.lblPositionNumberTitle.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblPositionNumberTitle.Name = "lblPositionNumberTitle";
            this.lblPositionNumberTitle.Size = new System.Drawing.Size(116, 17);
            this.lblPositionNumberTitle.TabIndex = 0;
            this.lblPositionNumberTitle.Text = "";
            // 
            // lblDispPositionNumber
            // 
            this.lblDispPositionNumber.AutoSize = true;
            this.lblDispPositionNumber.ForeColor = System.Drawing.Color.White;
            this.lblDispPositionNumber.Location = new System.Drawing.Point(119, 0);
            this.lblDispPositionNumber.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblDispPositionNumber.Name = "lblDispPositionNumber";
            this.lblDispPositionNumber.Size = new System.Drawing.Size(16, 17);
            this.lblDispPositionNumber.TabIndex = 1;
            this.lblDispPositionNumber.Text = "";
            this.lblDispPositionNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTransferTotalAmountTitle
            // 
            this.lblTransferTotalAmountTitle.AutoSize = true;
            this.lblTransferTotalAmountTitle.ForeColor = System.Drawing.Color.White;
            this.lblTransferTotalAmountTitle.Location = new System.Drawing.Point(141, 0);
            this.lblTransferTotalAmountTitle.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTransferTotalAmountTitle.Name = "lblTransferTotalAmountTitle";
            this.lblTransferTotalAmountTitle.Size = new System.Drawing.Size(101, 17);
            this.lblTransferTotalAmountTitle.TabIndex = 4;
            this.lblTransferTotalAmountTitle.Text = "";
            // 
            // lblDispTransferAmount
            // 
            this.lblDispTransferAmount.AutoSize = true;
            this.lblDispTransferAmount.ForeColor = System.Drawing.Color.White;
            this.lblDispTransferAmount.Location = new System.Drawing.Point(242, 0);
            this.lblDispTransferAmount.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblDispTransferAmount.Name = "lblDispTransferAmount";
            this.lblDispTransferAmount.Size = new System.Drawing.Size(16, 17);
            this.lblDispTransferAmount.TabIndex = 3;
            this.lblDispTransferAmount.Text = "";
            this.lblDispTransferAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userCtrlTitle
            // 
            this.userCtrlTitle.Location = new System.Drawing.Point(6, 5);
            this.userCtrlTitle.Name = "userCtrlTitle";
            this.userCtrlTitle.Size = new System.Drawing.Size(660, 17);
            this.userCtrlTitle.TabIndex = 1;
            this.userCtrlTitle.TabStop = false;
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteAll.Location = new System.Drawing.Point(87, 215);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.ReadOnly = false;
            this.btnDeleteAll.Size = new System.Drawing.Size(75, 21);
            this.btnDeleteAll.TabIndex = 4;
            this.btnDeleteAll.Text = "";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.Location = new System.Drawing.Point(6, 215);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.ReadOnly = false;
            this.btnSelectAll.Size = new System.Drawing.Size(75, 21);
            this.btnSelectAll.TabIndex = 3;
            this.btnSelectAll.Text = "";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.chbDisplayConfirm);
            this.panelBottom.Location = new System.Drawing.Point(0, 352);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(676, 24);
            this.panelBottom.TabIndex = 1;
            this.panelBottom.MouseLeave += new System.EventHandler(this.panelBottom_MouseLeave);
            this.panelBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBottom_MouseMove);
            // 
            // chbDisplayConfirm
            // 
            this.chbDisplayConfirm.AutoSize = true;
            this.chbDisplayConfirm.DisableForeColor = System.Drawing.Color.Empty;
            this.chbDisplayConfirm.ForeColor = System.Drawing.Color.White;
            this.chbDisplayConfirm.Location = new System.Drawing.Point(3, 3);
            this.chbDisplayConfirm.Name = "chbDisplayConfirm";
            this.chbDisplayConfirm.Size = new System.Drawing.Size(124, 21);
            this.chbDisplayConfirm.TabIndex = 1;
            this.chbDisplayConfirm.Text = "";
            this.chbDisplayConfirm.UseVisualStyleBackColor = true;
            this.chbDisplayConfirm.CheckedChanged += new System.EventHandler(this.chbDisplayConfirm_CheckedChanged);
            // 
            // tlPanelButton
            // 
            this.tlPanelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlPanelButton.ColumnCount = 4;
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPanelButton.Controls.Add(this.btnOrder, 1, 0);
            this.tlPanelButton.Controls.Add(this.btnCancel, 2, 0);
            this.tlPanelButton.Location = new System.Drawing.Point(0, 376);
            this.tlPanelButton.Margin = new System.Windows.Forms.Padding(0);
            this.tlPanelButton.Name = "tlPanelButton";
            this.tlPanelButton.RowCount = 1;
            this.tlPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPanelButton.Size = new System.Drawing.Size(684, 28);
            this.tlPanelButton.TabIndex = 2;
            this.tlPanelButton.MouseLeave += new System.EventHandler(this.tlPanelButton_MouseLeave);
            this.tlPanelButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlPanelButton_MouseMove);
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnOrder.Location = new System.Drawing.Point(264, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.ReadOnly = false;
            this.btnOrder.Size = new System.Drawing.Size(75, 21);
            this.btnOrder.TabIndex = 0;
            this.btnOrder.Text = "";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(345, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SwapPointTransfer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(685, 334);
            this.Controls.Add(this.flPanelPanelMain);
            this.Name = "SwapPointTransfer";
            this.PLocation = new System.Drawing.Point(15, -146);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Controls.SetChildIndex(this.flPanelPanelMain, 0);
            this.Controls.SetChildIndex(this.mdidlg, 0);
            this.flPanelPanelMain.ResumeLayout(false);
            this.flPanelPanelMain.PerformLayout();
            this.flPanelTop.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.tlPanelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}// END OF FILE
