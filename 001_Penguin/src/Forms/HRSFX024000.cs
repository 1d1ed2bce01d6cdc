using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.AppCode.Chart;
using Penguin.Languages;
using Penguin.Properties;
using FxCrDefaultValue = Penguin.AppCode.ThemeManager;



namespace Penguin.Forms
{
	public class HRSFX024000 : MDIForm
	{
		/// <summary>
		/// m_RmFrm24 supplies this form's own strings, while m_RmFrm23 supplies the close-button
		/// location menu texts and the one-click labels from HRSFX023000's resources; FormClosed
		/// releases both and sets them to null, so no text lookup may run after that.
		/// </summary>
		private ResourceManager m_RmFrm24 = new ResourceManager(typeof (Penguin.Languages.HRSFX024000));
		private ResourceManager m_RmFrm23 = new ResourceManager(typeof (Penguin.Languages.HRSFX023000));
		/// <summary>
		/// Stored as an int in displayCloseButtonMode and in the saved settings; Right matches the
		/// designer layout, and Left moves the all-close button below the close button, 23 px
		/// lower.
		/// </summary>
		private enum DisplayCloseButtonMode
		{
			Right = 0,
			Left = 1,
		}

		private delegate void ProgressData(bool _effect);
		
		private const string TITLE = "Title";
		private const string BUTTON_CLOSE_ORDER = "Close Order";
		private const string BUTTON_PACKAGE_SELL_CLOSE_ORDER = "Package Sell Close Order";
		private const string BUTTON_PACKAGE_BUY_CLOSE_ORDER = "Package Buy Close Order";
		private const string BUTTON_ALL_CLOSE_ORDER = "All Close Order";
		private const string COLUMN_NAME = "Position_sumup_";
        private const string BUTTON_ALLCLOSESETTLEMENT = "btnAllCloseSettlement";
		private const string CTX_MENU_ITEM_NAME = "ctxMnuItem";
		private const string TOOLTIP_MENU_ITEM_NAME = "ttCtxMnuItem";
		private const string CTX_MENU_ITEM_DGV_NAME = "mnuStripDGV";
		private const string TOOLTIP_MENU_ITEM_DGV_NAME = "ttMnuStripDGV";
		private const string CLOSE_CANCELOTHERORDER = "0";
		private const string SETTING_DISPLAY_STYLE = "itemSettingDipslay";
		
		private ContextMenuStrip m_ctxMnuStrip;
		private ContextMenuStrip m_ctxMnuStripDGV;
		private CustomDataGridview m_positionSumUp;
		private ToolTip m_Tooltip;
		private Control m_currentToolTipControl;
		/// <summary>
		/// Holds one row per symbol: columns 0 to 13 are strings (pair text, sell exit quantity,
		/// sell price, buy exit quantity, buy price, required margin, profit without swap, swap,
		/// total profit, then sell, buy and total-without-lock figures), column 14 is the symbol
		/// code used as the key, and column 15 is the integer SymbolSequence used for ordering.
		/// </summary>
		private DataTable m_tbData;
		/// <summary>
		/// Rebuilt from scratch as two rows each time InitSummaryGridViewData runs; the summary
		/// grid stays bound to this same instance.
		/// </summary>
		private DataTable m_tbSummaryData;
		private Button m_endBtn;
		private Button m_starBtn;
		/// <summary>
		/// True while the one-click button column sits at the end of the grid's column list;
		/// displayColTableSetting and the drag-drop handler then shift display indexes by one
		/// because that column occupies display slot 0.
		/// </summary>
		private bool m_colOneClickDisplay;
		private StringCollection m_colWith;
		private StringCollection m_colSummaryWith;
		/// <summary>
		/// m_ColListFromTbSetting holds every data column name in the user's order; only its first
		/// m_ColDisPlayCount names are shown, and the rest are kept hidden in that order.
		/// </summary>
		private StringCollection m_PosListSetting;
		private StringCollection m_ColListFromTbSetting;
		/// <summary>
		/// Built on the UI thread just before the background worker starts, and read by
		/// bgwAllCloseOrder_DoWork on the worker thread.
		/// </summary>
		private List<ExitOrder> m_LstExitOrder;
		private bool m_Check = false;
		/// <summary>
		/// Chooses the side for the package context menu m_ctxMnuStrip: true sends side 2 (sell),
		/// false sends side 1 (buy) to sendDataToFrm64.
		/// </summary>
		private bool m_pkSellClicked = false;
		/// <summary>
		/// Set when a one-click request starts and reset in RunWorkerCompleted; while it is true
		/// the one-click cells, the close button, both package buttons and the all-close button do
		/// nothing.
		/// </summary>
		private bool m_iRunningWS = false;
		/// <summary>
		/// True between KeyDown and KeyUp, so SelectionChanged refreshes the buttons only for
		/// keyboard moves; mouse selections are handled in CellMouseDown and CellMouseUp.
		/// </summary>
		private bool m_isKeyPress;
		/// <summary>
		/// Copied from OperationSetting.UsedOneClickClose (0 means off) and set to 1 when the
		/// one-click column is created; it decides whether limitSizeBtn or limitSizeBtnOneClick
		/// places the right-hand buttons.
		/// </summary>
		private int m_isOnClick = 0;
		/// <summary>
		/// Number of leading names in m_ColListFromTbSetting that are visible; defaultColTbSetting
		/// starts it at 11.
		/// </summary>
		private int m_ColDisPlayCount;
        private const int TOTAL_NUMBER_COLUMN = 14;
        private const int TOTAL_SUMMARY_COLUMN = 4;
		/// <summary>
		/// Widths of grid columns 1 to 14 before font scaling, stored as strings; autoRowHeght
		/// multiplies them by fRatio, and the Change lists keep the widths written after scaling so
		/// FontSize can tell which columns the user has resized since.
		/// </summary>
		private ArrayList aLst_ColumnWidthOrigin = new ArrayList();
		private ArrayList aLst_ColumnWidthChange = new ArrayList();
        private ArrayList aLst_SummaryColumnWidthOrigin = new ArrayList();
		private ArrayList aLst_SummaryColumnWidthChange = new ArrayList();
		private Hashtable m_cbState = new Hashtable();
		private bool m_enableToolTip = true;
		/// <summary>
		/// Symbol code of the row last picked by mouse or keyboard; an empty string means none, and
		/// then data updates and removal of the one-click column clear the grid selection.
		/// </summary>
		private string m_idRowSelected="";
		/// <summary>
		/// Width factor of the current font size: 0.86, 1, 1.2, 1.45 or 1.84 for sizes 0 to 4,
		/// starting at 1.
		/// </summary>
		private float fRatio = 1;
		/// <summary>
		/// Symbol code recorded on mouse down over a one-click button cell; mouse up sends a close
		/// only for the same symbol and always clears it.
		/// </summary>
		public string m_symbolCodeMouseDown = "";
		private string m_symbolCodeSelected = "";
		
		private Color minusValueTextColor;
		private Color zeroValueTextColor;
		private Color plusValueTextColor;
		private Color currencyPairsTextColor;
		private Color commonTextColor;
		/// <summary>
		/// _isLoadCompleted turns true in OnShown and gates buttonStatus in OnVisibleChanged;
		/// _isHaveSelect together with m_symbolCodeSelected carries a selected row across attach
		/// and detach.
		/// </summary>
		private bool _isLoadCompleted;
		private bool _isHaveSelect;

		private System.ComponentModel.IContainer components;
		private Panel panel1;
		private FlowLayoutPanel flMainLayout;
		private MDIControlPanel mdiControlPanel1;
		private ContextMenuStrip settingContextMenuStrip;
		private ToolStripMenuItem toolStrip_PrintScreen;
		private PCButton clOrder;
		private PCButton btnclOrder;
		private PCButton allCloseOrder;
		private PCButton pkBuyCloseOrderLeft;
		private PCButton pkBuyCloseOrderRight;
		private PCButton pkSellCloseOrderLeft;
		private PCButton pkSellCloseOrderRight;
		private PCButton closeOder;
		private GridviewCustom gridviewCustom1;
		private GridviewCustom gvDisplaySummary;
		private PCButton btnAllCloseSettlement;
		private CheckBox chkDisplaySummary;

		public HRSFX024000()
		{
			// The colours are read before the grids are set up because InitGridViewComponent
			// copies currencyPairsTextColor into column 1's selection colour.
			InitColorSetting();
			InitializeComponent();
			
			// The grid alias must be taken before setupControlsEN and the Init calls below, all of
			// which work through m_positionSumUp.
			m_positionSumUp = gridviewCustom1.dataGridview;
			gridviewCustom1.dataGridview.ParentForm = this;
			gvDisplaySummary.dataGridview.ParentForm = this;

			setupControlsEN();
			loadMDIPanel();
			InitButton();
			
			// The 15 grid columns must exist before defaultColTbSetting and the width-recording
			// loops below, which index Columns[1] to Columns[14].
			InitGridViewComponent();
			InitSummaryGridViewComponent();
			
			// The button menu and the grid menu must exist before buttonStatus runs, since it
			// enables grid menu items by index.
			InitContextMenuStrip4Button();
			InitContextMenuStrip4DGV();
            CreateCloseButtonLocationToolMenuStrip();

			InitDataTable();
            InitSummaryDataTable();
			
			// processOneClick may create the start and end buttons, which need m_Tooltip from
			// InitButton and allCloseOrder's position.
			processOneClick();
			defaultColTbSetting();
			
			panel1.MouseMove += panel1_MouseMove;
			panel1.MouseLeave += panel1_MouseLeave;
			panel1.DoubleBuffered(true);

            // Widths at this point become the unscaled originals that FontSize multiplies by
            // fRatio; LoadXMLSetting and LoadLayoutFromUserTemplate record them again after
            // applying saved widths.
            aLst_ColumnWidthOrigin.Clear();
            for (int i = 0; i < TOTAL_NUMBER_COLUMN; i++)
            {
                aLst_ColumnWidthOrigin.Add(m_positionSumUp.Columns[i + 1].Width.ToString());
            }

            aLst_SummaryColumnWidthOrigin.Clear();
            for (int i = 0; i < TOTAL_SUMMARY_COLUMN; i++)
            {
                aLst_SummaryColumnWidthOrigin.Add(gvDisplaySummary.dataGridview.Columns[i].Width.ToString());
            }
			
			// Both push subscriptions are removed in OnFormClosing; a refresh only rewrites
			// existing rows, while a change can delete and insert them.
			PositionUpdateManager.PositionSummaryRefreshed += PushPositionThread_UpdatePositionSummaryRate;
			PositionUpdateManager.PositionSummaryChanged += PushPositionThread_UpdatePositionSummary;
			
			ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
            btnAllCloseSettlement.Visible = false;
            // The settlement button and the amount subscription exist only on servers other than
            // PFGOLD, and OnFormClosing unsubscribes under the same test.
            if(CommonValue.g_ByiServer != (int)CommonValue.ServerType.PFGOLD)
            {
                btnAllCloseSettlement.Visible = true;
                PushRateThread.ChangeAmountSpecified += new PushRateThread.PushRateChangedHandler(PushRateThread_ChangeAmountSpecified);
            }
            InitContextMenuOfDisplayStyleButton();
        }
        private ContextMenuStrip contextMenuStripDisplayStyleButton = new ContextMenuStrip();
        private void InitContextMenuOfDisplayStyleButton()
        {
            // Shows the panel's display-style button and gives it a one-entry menu that opens the
            // design setting.
            mdiControlPanel1.IsMenuDisplayStyleButtonVisibile = true;
            mdiControlPanel1.MenuDisplayStyleButton.Click += pictureBoxDisplayStyle_Click;
            //add  items
            ToolStripMenuItem designSetingMenuItem = new ToolStripMenuItem(new ResourceManager(typeof(Penguin.Languages.HRSFX070000)).GetString("DesignSetting", _culInfo));
            designSetingMenuItem.Name = "strip_DesignSetting";
            contextMenuStripDisplayStyleButton.Items.Add(designSetingMenuItem);
            //set event for MenuStrip
            contextMenuStripDisplayStyleButton.ItemClicked += contextMenuStripDisplayStyleButton_ItemClicked;
        }

        private void pictureBoxDisplayStyle_Click(object sender, EventArgs e)
        {
            // The menu is shown just below the display-style button, converting the button's
            // Location through this form's PointToScreen.
            Point point = PointToScreen(mdiControlPanel1.MenuDisplayStyleButton.Location);
            point.Y += mdiControlPanel1.MenuDisplayStyleButton.Height;
            contextMenuStripDisplayStyleButton.Show(point);
        }

        private void contextMenuStripDisplayStyleButton_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the design-setting entry exists; it hands control to the HRSFX002000 instance
            // that is this workspace's parent.
            if (e.ClickedItem.Name == "strip_DesignSetting")
            {
                ((HRSFX002000)Workspace.Parent).DesignSetting(3);
            }
        }

        private void PushRateThread_ChangeAmountSpecified(object sender, EventArgs e)
        {
            // Rebuilds the title the same way setupControlsEN does for non-PFGOLD servers, so the
            // header text follows the changed amount; the control panel shows the same text.
            Text = m_RmFrm24.GetString("FORM_TITLE", _culInfo) + AutoSettlementSetting.Instance().HeaderText;

            mdiControlPanel1.Text = this.Text;
        }

        private void PushPositionThread_UpdatePositionSummaryRate(object sender, PositionUpdateManager.PositionSummaryRefreshEventArgs e)
		{
			// A refresh only rewrites rows already in the table, with no insert or delete, so the
			// scroll position is not saved and restored here.
			UpdatePositionSummary(e.Summaries);
			InitSummaryGridViewData();
		}
		/// <summary>
		/// A server date text ("2024.01.31", "20240131", with or without the time) as the summary
		/// and AutoSettlementSetting's header show it: year, month and day joined by separator, and
		/// with kind other than 2 also the time as HH:mm:ss. A text that holds no date is returned
		/// as it is.
		/// </summary>
		public static string ConfigureDate(string date, int kind, string separator)
		{
			// Null and empty input both give an empty string rather than the input itself.
			if (string.IsNullOrEmpty(date))
			{
				return string.Empty;
			}
			DateTime value;
			try
			{
				value = DateTexts.Parse(date, kind);
			}
			catch (FormatException)
			{
				// A text DateTexts.Parse rejects, or whose parts are out of range, comes back
				// unchanged.
				return date;
			}
			catch (ArgumentOutOfRangeException)
			{
				return date;
			}
			// With separator "/" and a parsed value of year 2030, month 5, day 6, the text so far
			// is "2030/05/06".
			string text = value.ToString("yyyy", DateTexts.Culture) + separator + value.ToString("MM", DateTexts.Culture) + separator + value.ToString("dd", DateTexts.Culture);
			// Kind 2 keeps the date only; any other kind appends the time, e.g. "2030/05/06
			// 07:08:09".
			if (kind != 2)
			{
				text += " " + value.ToString("HH:mm:ss", DateTexts.Culture);
			}
			return text;
		}

		#region ShowOrder

		/// <summary>
		/// Both messages appear only when the deal acceptance setting is 1. They are passed as
		/// callbacks to OrderResultWatcher.
		/// </summary>
		public void ShowOrder(OrderOutcome report)
		{
			if (OperationSetting.Instance().ShowDealAcceptanceMsg != 1) return;
			
			CommonUtility.ShowOrderResult(report, _culInfo, this);
			
		}

		private void ShowSuccessMessage()
		{
			// Same gate as ShowOrder: without the acceptance setting at 1, success passes
			// silently.
			if (OperationSetting.Instance().ShowDealAcceptanceMsg != 1) return;
			
			var orderMsg = new ResourceManager(typeof (Penguin.Languages.OrderMessages));
			CommonUtility.ShowMessage(orderMsg.GetString("order_item_success", _culInfo), null, orderMsg.GetString("title_close_order_dialog", _culInfo), this);
		}
		#endregion

		void SettingsSavingEventHandler(object _sender, EventArgs _event)
		{
			// Re-reads the theme colours and repaints the position grid so its CellFormatting
			// handler applies them.
			InitColorSetting();
			m_positionSumUp.Invalidate();
		}

		private void InitColorSetting()
		{
			minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
			zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
			plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
			commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
			currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
		}
		
		private void PushPositionThread_UpdatePositionSummary(object sender, PositionUpdateManager.PositionSummaryEventArgs e)
		{
			// Scroll positions are saved first because deleting and inserting rows can move the
			// grid's scroll.
			int HorizontalScrollingOffset = m_positionSumUp.HorizontalScrollingOffset;
			int FirstDisplayedScrollingRowIndex = m_positionSumUp.FirstDisplayedScrollingRowIndex;

			try
			{
				// Delete, insert and update run, then the total rows are rebuilt from the account
				// data.
				UpdateData(e.Removed, e.Added, e.Updated);
				InitSummaryGridViewData();
			}
			catch(Exception)
			{
				// On any exception the handler leaves at once, without restoring the scroll or
				// refreshing the buttons.
				return;
			}


			// Each saved position is written back only while it is still in range for the grid's
			// current contents.
			if (HorizontalScrollingOffset >= 0 && m_positionSumUp.Columns.Count > HorizontalScrollingOffset)
			{
				m_positionSumUp.HorizontalScrollingOffset = HorizontalScrollingOffset;
			}
			
			if (FirstDisplayedScrollingRowIndex >=0 && m_positionSumUp.Rows.Count > FirstDisplayedScrollingRowIndex)
			{
				m_positionSumUp.FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex;
			}

			// The selected row's lots may have changed, so the package buttons are re-evaluated.
			buttonStatus();
		}

		private void UpdateData(OtcPositionSummaryDto[] lstDelete, OtcPositionSummaryDto[] lstInsert, OtcPositionSummaryDto[] lstUpdate)
		{
				// Deletes run before inserts and inserts before updates, so a symbol listed in
				// both the insert and update arrays ends with the updated values.
				DeletePositionSummary(lstDelete);
				InsertPositionSymmary(lstInsert);
				UpdatePositionSummary(lstUpdate);
				// With no remembered row, selection is cleared so the rebuilt grid shows nothing
				// chosen.
				if(m_idRowSelected =="")
				{
				    m_positionSumUp.ClearSelection();
				}
		}

		private void DeletePositionSummary(OtcPositionSummaryDto[] lstDelete)
		{
			for (int i = 0; i < lstDelete.Length; i++)
			{
				for (int j = 0; j < m_tbData.Rows.Count; j++)
				{
					// Column 14 holds the symbol code, the key used by delete and update.
					if (m_tbData.Rows[j][TOTAL_NUMBER_COLUMN].ToString().Equals(lstDelete[i].symbolCode))
					{
						// Only the first matching row is removed; the break stops the scan so the
						// loop never reads shifted indexes after the removal.
						m_tbData.Rows.RemoveAt(j);
						
						// If the removed row was the remembered selection, it is forgotten so
						// later refreshes clear the grid selection.
						if(lstDelete[i].symbolCode.Equals(m_idRowSelected))
						{
							m_idRowSelected = "";
							break;
						}
						break;
					}
				}
			}
		}

		private void InsertPositionSymmary(OtcPositionSummaryDto[] lstInsert)
		{

			// INSERT
			if (lstInsert.Length == 0) return ;

			for (int i = 0; i < lstInsert.Length; i++)
			{
				DataRow _newRow = m_tbData.NewRow();
				_newRow[TOTAL_NUMBER_COLUMN] = lstInsert[i].symbolCode;
				// The currency pair master supplies the display text and the sequence; an unknown
				// symbol leaves both of those columns empty.
				CURRENCYPAIR _currencyPair = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(lstInsert[i].symbolCode);
				
				if (_currencyPair != null)
				{
					_newRow[0] = _currencyPair.SymbolText;
					_newRow[15] = _currencyPair.MarketCondition.symbolSequence;
				}
				
				_newRow[1] = lstInsert[i].sellExitPossibleQty;
				_newRow[2] = CommonUtility.FormatPrice(lstInsert[i].sellExecPrice);
				// An empty buy exit quantity is shown as "0", so buttonStatus sees a zero lot and
				// disables the buy package buttons.
				if (!string.IsNullOrEmpty(lstInsert[i].buyExitpossibleQty))
				{
					_newRow[3] = lstInsert[i].buyExitpossibleQty;
				}
				else
				{
                    _newRow[3] = "0";
				}
				_newRow[4] = CommonUtility.FormatPrice(lstInsert[i].buyExecPrice);
				_newRow[5] = CommonUtility.FormatPrice(lstInsert[i].orderRequiredMargin);
				// Column 6 is total minus open swap: total "1200" and swap "300" give "900" before
				// FormatPrice.
				_newRow[6] = CommonUtility.FormatPrice(CalcProfitOrLoss(lstInsert[i].totalPositionProfitLoss, lstInsert[i].totalOpenSwapProfitLoss));
				_newRow[7] = CommonUtility.FormatPrice(lstInsert[i].totalOpenSwapProfitLoss);
				_newRow[8] = CommonUtility.FormatPrice(lstInsert[i].totalPositionProfitLoss);
				// FormatNumber shows "-----" for an empty value instead of a formatted price.
				_newRow[9] = FormatNumber(lstInsert[i].sellPositionProfitLoss);
				_newRow[10] = FormatNumber(lstInsert[i].buyPositionProfitLoss);
				_newRow[11] = CommonUtility.FormatPrice(lstInsert[i].totalPositionProfitLossWithoutLockPosition);
				_newRow[12] = FormatNumber(lstInsert[i].sellPositionProfitLossWithoutLockPosition);
				_newRow[13] = FormatNumber(lstInsert[i].buyPositionProfitLossWithoutLockPosition);
				// Finds the first row whose sequence is not smaller than the new one; with
				// sequences 1, 3, 5 and a new 4, j stops at 2 and the row goes before 5, while an
				// equal sequence goes before the existing row.
				int j = 0;
				for (; j < m_tbData.Rows.Count; j++)
				{
					if (Convert.ToInt32(_newRow[15]) <= Convert.ToInt32(m_tbData.Rows[j][15]))
					{
						break;
					}
				}
				
				// No larger sequence found, so the row is appended at the end.
				if (j == m_tbData.Rows.Count)
				{
					m_tbData.Rows.Add(_newRow);
				}
				else
				{
					m_tbData.Rows.InsertAt(_newRow, j);
				}
			}
		}

		private void UpdatePositionSummary(OtcPositionSummaryDto[] lstUpdate)
		{
			// An empty update array changes nothing.
			if (lstUpdate.Length == 0) return ;
			for (int i = 0; i < lstUpdate.Length; i++)
			{
				// Every row with the symbol code is updated (no break); symbols not in the table
				// are ignored, since updates never add rows.
				for (int j = 0; j < m_tbData.Rows.Count; j++)
				{
					if (m_tbData.Rows[j][TOTAL_NUMBER_COLUMN].ToString().Equals(lstUpdate[i].symbolCode))
					{
						// ElementAt(i) on an array returns the same element as lstUpdate[i].
						m_tbData.Rows[j][1] = lstUpdate.ElementAt(i).sellExitPossibleQty;
						m_tbData.Rows[j][2] = CommonUtility.FormatPrice(lstUpdate.ElementAt(i).sellExecPrice);
						if (!string.IsNullOrEmpty(lstUpdate.ElementAt(i).buyExitpossibleQty))
						{
							m_tbData.Rows[j][3] = lstUpdate.ElementAt(i).buyExitpossibleQty;
						}
						else
						{
							// Same rule as insert: an empty buy quantity is stored as "0".
							m_tbData.Rows[j][3] = "0";
						}
						m_tbData.Rows[j][4] = CommonUtility.FormatPrice(lstUpdate.ElementAt(i).buyExecPrice);
						m_tbData.Rows[j][5] = CommonUtility.FormatPrice(lstUpdate.ElementAt(i).orderRequiredMargin);
						m_tbData.Rows[j][6] = CommonUtility.FormatPrice(CalcProfitOrLoss(lstUpdate.ElementAt(i).totalPositionProfitLoss, lstUpdate.ElementAt(i).totalOpenSwapProfitLoss));
						m_tbData.Rows[j][7] = CommonUtility.FormatPrice(lstUpdate.ElementAt(i).totalOpenSwapProfitLoss);
						m_tbData.Rows[j][8] = CommonUtility.FormatPrice(lstUpdate.ElementAt(i).totalPositionProfitLoss);
						m_tbData.Rows[j][9] = FormatNumber(lstUpdate.ElementAt(i).sellPositionProfitLoss);
						m_tbData.Rows[j][10] = FormatNumber(lstUpdate.ElementAt(i).buyPositionProfitLoss);
						m_tbData.Rows[j][11] = FormatNumber(lstUpdate.ElementAt(i).totalPositionProfitLossWithoutLockPosition);
                        m_tbData.Rows[j][12] = FormatNumber(lstUpdate.ElementAt(i).sellPositionProfitLossWithoutLockPosition);
                        m_tbData.Rows[j][13] = FormatNumber(lstUpdate.ElementAt(i).buyPositionProfitLossWithoutLockPosition);					
                    }
				}
			}
		}
		
		private void panel1_MouseLeave(object sender, EventArgs e)
		{
			// Hides the tool tip that panel1_MouseMove showed by hand for a disabled button.
			if (m_currentToolTipControl != null)
			{
				m_Tooltip.Hide(m_currentToolTipControl);
			}
			m_currentToolTipControl = null;
		}

		private void panel1_MouseMove(object sender, MouseEventArgs e)
		{
			// Disabled controls raise no mouse events and show no tool tips of their own, so the
			// panel looks up the child under the cursor and shows that child's text itself.
			Control displayControl = panel1.GetChildAtPoint(e.Location);
			if (displayControl != null)
			{
				// Shown once per control: m_currentToolTipControl stays set until the cursor
				// leaves the child or the panel.
				if (displayControl.Enabled == false && m_currentToolTipControl == null)
				{
					string text = m_Tooltip.GetToolTip(displayControl);
					int cursorX = Cursor.Current.HotSpot.X;
					int cursorY = Cursor.Current.HotSpot.Y;
					//Display the ToolTip.
					m_Tooltip.Show(text, displayControl, cursorX, cursorY + 25, 5000);
					m_currentToolTipControl = displayControl;
				}
			}
			else
			{
				// Cursor over empty panel area: hide and forget, so the next disabled button can
				// show its text.
				if (m_currentToolTipControl != null)
				{
					m_Tooltip.Hide(m_currentToolTipControl);
				}
				m_currentToolTipControl = null;
			}
		 }

		private void loadMDIPanel()
		{
			// Applies theme and language, attaches the setting menu with its print entry, and
			// records the selection on attach-button presses.
			mdiControlPanel1.ApplyTheme(_theme);
			mdiControlPanel1.AttachButton.MouseDown += AttachButton_MouseDown;
			mdiControlPanel1.ApplyLanguage(_culInfo);
			toolStrip_PrintScreen.Text = m_RmFrm24.GetString("PrintScreen", _culInfo);
			// CreateCloseButtonLocationToolMenuStrip later adds the close-button-location entry to
			// this same strip.
			mdiControlPanel1.MenuStrip = settingContextMenuStrip;
			mdiControlPanel1.MenuButtonVisibile = true;
			mdiControlPanel1.Attached = true;
			mdiControlPanel1.Refresh();
		}

		private void AttachButton_MouseDown(object sender, MouseEventArgs e)
		{
			// Runs before attach or detach; the first selected row is remembered so
			// OnVisibleChanged can select it again.
			_isHaveSelect = false;
			for (int i = 0; i < m_positionSumUp.Rows.Count; i++)
			{
				if (m_positionSumUp.Rows[i].Selected)
				{
					_isHaveSelect = true;
					m_symbolCodeSelected = m_tbData.Rows[i]["currencyPairCode"].ToString();
					return;
				}
			}

		}

		protected override void setupControlsEN()
		{
			base.setupControlsEN();
			
			// Form and check-box colours and font come from the ThemeManager instance.
			BackColor = FxCrDefaultValue.Instance().MainPanelBgColor;
			chkDisplaySummary.ForeColor = FxCrDefaultValue.Instance().FontsColor;
			chkDisplaySummary.Font = FxCrDefaultValue.Instance().MessageFont;
			
			// The column headers take the grid's own font and colours, not the visual style.
			m_positionSumUp.EnableHeadersVisualStyles = false;
			// Summary
			gvDisplaySummary.dataGridview.EnableHeadersVisualStyles = false;
			gridviewCustom1.ApplyTheme(_theme);
			gvDisplaySummary.ApplyTheme(_theme);
			
			// Non-PFGOLD titles carry AutoSettlementSetting's header text, kept current by
			// PushRateThread_ChangeAmountSpecified.
			if(CommonValue.g_ByiServer != (int)CommonValue.ServerType.PFGOLD)
            {
                Text = m_RmFrm24.GetString("FORM_TITLE", _culInfo) + AutoSettlementSetting.Instance().HeaderText;
            }
			else
            {
                Text = m_RmFrm24.GetString("FORM_TITLE", _culInfo);
            }
        }

		private void InitButton()
		{
			// Button texts and tool tips come from this form's resources in the current culture.
			closeOder.Text = m_RmFrm24.GetString("BTN_CLOSE_ORDER", _culInfo);
		pkSellCloseOrderLeft.Text = m_RmFrm24.GetString("BTN_SELL_CODE", _culInfo);
		pkBuyCloseOrderLeft.Text = m_RmFrm24.GetString("BTN_BUY_CODE", _culInfo);
		allCloseOrder.Text = m_RmFrm24.GetString("BTN_ALL_CLOSE", _culInfo);
		btnAllCloseSettlement.Text = m_RmFrm24.GetString("BTN_ALLCLOSESETTLEMENT", _culInfo);
		chkDisplaySummary.Text = m_RmFrm24.GetString("DISPLAYSUMMARY", _culInfo);

			closeOder.EnableFocus = true;
		pkSellCloseOrderLeft.EnableFocus = true;
		pkBuyCloseOrderLeft.EnableFocus = true;
		allCloseOrder.EnableFocus = true;
		btnAllCloseSettlement.EnableFocus = true;
		
			// One ToolTip serves every button, and panel1_MouseMove reads its texts back for
			// disabled buttons.
			m_Tooltip = new ToolTip();
			m_Tooltip.SetToolTip(closeOder, m_RmFrm24.GetString("TOOLTIP_BTN_CLOSE_ORDER", _culInfo));
			m_Tooltip.SetToolTip(pkSellCloseOrderLeft, m_RmFrm24.GetString("TOOLTIP_SELL_BTN_PACKAGE_CLOSE_ORDER", _culInfo));
			m_Tooltip.SetToolTip(pkSellCloseOrderRight, m_RmFrm24.GetString("TOOLTIP_SELL_BTN_PACKAGE_CLOSE_ORDER", _culInfo));
			m_Tooltip.SetToolTip(pkBuyCloseOrderLeft, m_RmFrm24.GetString("TOOLTIP_BUY_BTN_PACKAGE_CLOSE_ORDER", _culInfo));
			m_Tooltip.SetToolTip(pkBuyCloseOrderRight, m_RmFrm24.GetString("TOOLTIP_BUY_BTN_PACKAGE_CLOSE_ORDER", _culInfo));
			m_Tooltip.SetToolTip(allCloseOrder, m_RmFrm24.GetString("TOOLTIP_BTN_ALL_CLOSE_ORDER", _culInfo));
			m_Tooltip.SetToolTip(gridviewCustom1.imagebutton, m_RmFrm24.GetString("TOOLTIP_BTN_ALL_CLOSE_ORDER", _culInfo));
			m_Tooltip.SetToolTip(btnAllCloseSettlement, m_RmFrm24.GetString("BTN_ALLCLOSESETTLEMENT", _culInfo));
			
			// Close and package buttons start disabled; buttonStatus enables them once a row with
			// lots is selected.
			closeOder.Enabled = false;
			pkSellCloseOrderLeft.Enabled = false;
			pkSellCloseOrderRight.Enabled = false;
			pkBuyCloseOrderLeft.Enabled = false;
			pkBuyCloseOrderRight.Enabled = false;
			
			// Theme 0 uses the blue arrow images, any other theme the white ones.
			if (_theme == 0)
			{
				pkSellCloseOrderRight.BackgroundImageNormal = Resources.button_bg_blue;
				pkSellCloseOrderRight.BackgroundImageClick = Resources.buttonClick_bg_blue;
				pkSellCloseOrderRight.Image = Resources.down_blue;
				pkSellCloseOrderRight.ImageDisabled = Resources.down_disable_blue;                
				pkBuyCloseOrderRight.BackgroundImageNormal = Resources.button_bg_blue;
				pkBuyCloseOrderRight.BackgroundImageClick = Resources.buttonClick_bg_blue;
				pkBuyCloseOrderRight.Image = Resources.down_blue;
				pkBuyCloseOrderRight.ImageDisabled = Resources.down_disable_blue;                
			}
			else
			{
                pkSellCloseOrderRight.BackgroundImageNormal = Resources.button_bg_white;
				pkSellCloseOrderRight.BackgroundImageClick = Resources.buttonClick_bg_white;
				pkSellCloseOrderRight.Image = Resources.down_white;
				pkSellCloseOrderRight.ImageDisabled = Resources.down_disable_white;				
				pkBuyCloseOrderRight.BackgroundImageNormal = Resources.button_bg_white;
				pkBuyCloseOrderRight.BackgroundImageClick = Resources.buttonClick_bg_white;
				pkBuyCloseOrderRight.Image = Resources.down_white;
				pkBuyCloseOrderRight.ImageDisabled = Resources.down_disable_white;
			}
			
			// Each package button is a left text half and a right arrow half; dropping the shared
			// border draws them as one split button.
			pkSellCloseOrderRight.BorderColor = FxCrDefaultValue.Instance().BtnBorderColor;
			pkSellCloseOrderRight.NoneBorderLeft = true;				
			pkSellCloseOrderLeft.NoneBorderRight = true;
			pkBuyCloseOrderRight.BorderColor = FxCrDefaultValue.Instance().BtnBorderColor;
			pkBuyCloseOrderRight.NoneBorderLeft = true;				
			pkBuyCloseOrderLeft.NoneBorderRight = true;
		}

		private void InitGridViewComponent()
        {
            // Header texts come from HRSFX021001's resources, keyed by the column name.
            ResourceManager resFrm21 = new ResourceManager(typeof(Penguin.Languages.HRSFX021001));
            m_positionSumUp.AutoGenerateColumns = false;
            // Fifteen columns: column 0 is hidden, columns 1 to 14 show the data.
            m_positionSumUp.ColumnCount = TOTAL_NUMBER_COLUMN + 1;
            m_positionSumUp.Columns[0].HeaderText = string.Empty;
            m_positionSumUp.Columns[0].Visible = false;
            m_positionSumUp.IsUserMultiSelect = false;
            m_positionSumUp.MultiSelect = false;
            for (int i = 1; i <= TOTAL_NUMBER_COLUMN; i++)
            {
                // Column i is named Position_sumup_(i-1), so column 1 is Position_sumup_0 and
                // column 14 is Position_sumup_13.
                string colName = string.Format("{0}{1}", COLUMN_NAME, i - 1);//Position_sumup_0

                m_positionSumUp.Columns[i].Name = colName;
                m_positionSumUp.Columns[i].HeaderText = resFrm21.GetString(colName, _culInfo);
                m_positionSumUp.Columns[i].DataPropertyName = colName;
                m_positionSumUp.Columns[i].ReadOnly = true;
                m_positionSumUp.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                m_positionSumUp.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                m_positionSumUp.Columns[i].MinimumWidth = 15;
            }
            m_positionSumUp.Columns[1].CellTemplate.Style.ForeColor = FxCrDefaultValue.Instance().LSCurrencyColor;
            // On servers other than Standard a selected pair cell keeps the pair colour; on
            // Standard it takes the grid's selected colour.
            m_positionSumUp.Columns[1].CellTemplate.Style.SelectionForeColor = CommonValue.g_ByiServer != (int)CommonValue.ServerType.Standard ? currencyPairsTextColor : FxCrDefaultValue.Instance().GridSelectedForeColor;
            // set alignment of currency pair to center
            m_positionSumUp.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Fixed starting widths; any exception in the next group is swallowed and leaves the
            // remaining columns at their default width.
            m_positionSumUp.Columns[5].Width = 120 + 2;
            m_positionSumUp.Columns[6].Width = 120 + 5;
            m_positionSumUp.Columns[7].Width = 140 + 7;
            m_positionSumUp.Columns[8].Width = 140 + 7;
            try
            {
                m_positionSumUp.Columns[9].Width = 78 + 3;
                m_positionSumUp.Columns[10].Width = 112 + 7;
                m_positionSumUp.Columns[11].Width = 112 + 7;
                m_positionSumUp.Columns[12].Width = 140 + 10;
                m_positionSumUp.Columns[13].Width = 145 + 10;
                m_positionSumUp.Columns[TOTAL_NUMBER_COLUMN].Width = 145 + 10;
            }
            catch { }
            // Columns 1 to 14 get display slots 0 to 13, and the hidden column 0 is moved to the
            // last slot.
            for (int i = 1; i <= TOTAL_NUMBER_COLUMN; i++)
            {
                m_positionSumUp.Columns[i].DisplayIndex = i - 1;
            }
            m_positionSumUp.Columns[0].DisplayIndex = m_positionSumUp.Columns.Count - 1;
            registerEvent();
        }

        private void InitSummaryGridViewComponent()
        {
            ResourceManager resFrm24 = new ResourceManager(typeof(Penguin.Languages.HRSFX024000));
            // Summary
            gvDisplaySummary.dataGridview.AutoGenerateColumns = false;
            // Summary columns cannot be resized by the user, so only font scaling changes their
            // widths.
            gvDisplaySummary.dataGridview.AllowUserToResizeColumns = false;
            gvDisplaySummary.dataGridview.ScrollBars = ScrollBars.Horizontal;
            // Four columns: a row label and three figures.
            gvDisplaySummary.dataGridview.ColumnCount = TOTAL_SUMMARY_COLUMN;
            gvDisplaySummary.dataGridview.IsUserMultiSelect = false;
            gvDisplaySummary.dataGridview.MultiSelect = false;
            gvDisplaySummary.dataGridview.Columns[0].Name = "LSSUMCOLUMN1";
            gvDisplaySummary.dataGridview.Columns[0].HeaderText = resFrm24.GetString("LSSUMCOLUMN1", _culInfo);
            gvDisplaySummary.dataGridview.Columns[0].DataPropertyName = "LSSUMCOLUMN1";
            gvDisplaySummary.dataGridview.Columns[0].ReadOnly = true;
            gvDisplaySummary.dataGridview.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvDisplaySummary.dataGridview.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvDisplaySummary.dataGridview.Columns[0].MinimumWidth = 15;
            // Column 0 is 70 px and column 3 is 80 px; columns 1 and 2 keep the default width
            // until font scaling.
            gvDisplaySummary.dataGridview.Columns[0].Width = 60 + 10;
            gvDisplaySummary.dataGridview.Columns[1].Name = "LSSUMCOLUMN2";
            gvDisplaySummary.dataGridview.Columns[1].HeaderText = resFrm24.GetString("LSSUMCOLUMN2", _culInfo);
            gvDisplaySummary.dataGridview.Columns[1].DataPropertyName = "LSSUMCOLUMN2";
            gvDisplaySummary.dataGridview.Columns[1].ReadOnly = true;
            gvDisplaySummary.dataGridview.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gvDisplaySummary.dataGridview.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvDisplaySummary.dataGridview.Columns[1].MinimumWidth = 15;
            gvDisplaySummary.dataGridview.Columns[2].Name = "LSSUMCOLUMN3";
            gvDisplaySummary.dataGridview.Columns[2].HeaderText = resFrm24.GetString("LSSUMCOLUMN3", _culInfo);
            gvDisplaySummary.dataGridview.Columns[2].DataPropertyName = "LSSUMCOLUMN3";
            gvDisplaySummary.dataGridview.Columns[2].ReadOnly = true;
            gvDisplaySummary.dataGridview.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gvDisplaySummary.dataGridview.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvDisplaySummary.dataGridview.Columns[2].MinimumWidth = 15;
            gvDisplaySummary.dataGridview.Columns[3].Name = "LSSUMCOLUMN4";
            gvDisplaySummary.dataGridview.Columns[3].HeaderText = resFrm24.GetString("LSSUMCOLUMN4", _culInfo);
            gvDisplaySummary.dataGridview.Columns[3].DataPropertyName = "LSSUMCOLUMN4";
            gvDisplaySummary.dataGridview.Columns[3].ReadOnly = true;
            gvDisplaySummary.dataGridview.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gvDisplaySummary.dataGridview.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvDisplaySummary.dataGridview.Columns[3].MinimumWidth = 15;
            gvDisplaySummary.dataGridview.Columns[3].Width = 80;

            // The summary grid colours its figures by sign, like the position grid.
            this.gvDisplaySummary.dataGridview.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gvDisplaySummary_CellFormatting);
        }


        private void gvDisplaySummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int currentColIndex = e.ColumnIndex;

            switch (currentColIndex)
            {
                // Columns 1 to 3 hold figures: a parsable value above zero gets the plus colour,
                // zero the zero colour, below zero the minus colour; "-----" or any unparsable
                // text gets the common colour.
                case 1:
                // Kolom SWAP
                case 2:
                case 3:
                    double d;
                    if (e.Value != null && double.TryParse(e.Value.ToString(), out d))
                    {
                        if (d > 0)
                        {
                            e.CellStyle.ForeColor = plusValueTextColor;
                        }
                        else if (d == 0)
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
                    // On servers other than Standard a selected cell keeps its sign colour instead
                    // of the selection colour.
                    if (CommonValue.g_ByiServer != (int)CommonValue.ServerType.Standard)
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    break;
                default:
                    // The label column always uses the common text colour.
                    e.CellStyle.ForeColor = commonTextColor;
                    if (CommonValue.g_ByiServer != (int)CommonValue.ServerType.Standard)
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    break;
            }
        }

        private void registerEvent()
		{
			// Mouse, key, selection and formatting handlers of the position grid; the image button
			// opens the column chooser.
			m_positionSumUp.CellMouseDown += positionSumUp_CellMouseDown;
			m_positionSumUp.CellMouseUp += positionSumUp_CellMouseUp;
            m_positionSumUp.CellMouseDownForButtonCell += m_positionSumUp_CellMouseDownForButtonCell;


            gridviewCustom1.imagebutton.Click += imagebutton_Click;
			m_positionSumUp.CellFormatting += positionSumUp_CellFormatting;
			m_positionSumUp.UserKeyDown = true;
			m_positionSumUp.RowStateChanged += positionSumUp_RowStateChanged;
			m_positionSumUp.KeyUp += m_positionSumUp_KeyUp;
			m_positionSumUp.KeyDown += m_positionSumUp_KeyDown;
			m_positionSumUp.SelectionChanged += m_positionSumUp_SelectionChanged;
			
		}

		private void m_positionSumUp_SelectionChanged(object sender, EventArgs e)
		{
				// Only a keyboard move with a selected row refreshes the buttons here; mouse
				// selection is handled on mouse down and up.
				if(m_isKeyPress == true && m_positionSumUp.SelectedRows.Count>0)
				{
					buttonStatus();
				}
		}

		private void m_positionSumUp_KeyDown(object sender, KeyEventArgs e)
		{
			// Marks a keyboard move in progress for SelectionChanged.
			m_isKeyPress = true;
		}

		private void m_positionSumUp_KeyUp(object sender, KeyEventArgs e)
		{

			// After a key is released the buttons are refreshed and the current row's symbol code
			// is remembered.
			m_isKeyPress = false;
			buttonStatus();
			if (m_positionSumUp.SelectedRows.Count > 0)
			{
				// CurrentRow.Index is used as the table row index, which holds while the grid rows
				// follow m_tbData's order.
				m_idRowSelected = m_tbData.Rows[m_positionSumUp.CurrentRow.Index][TOTAL_NUMBER_COLUMN].ToString();
			}
			else
			{
				m_idRowSelected = "";
			}
        }

		private void positionSumUp_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			// While the one-click column is shown, each row-state change rewrites every row's last
			// cell with the CLOSE text in a 7-pt font.
			if(m_colOneClickDisplay ==true)
			{
				for (int i = 0; i < m_positionSumUp.Rows.Count; i++)
				{
					m_positionSumUp.Rows[i].Cells[gridviewCustom1.dataGridview.Columns.Count - 1].Value = m_RmFrm23.GetString("CLOSE", _culInfo);
					m_positionSumUp.Rows[i].Cells[m_positionSumUp.Columns.Count - 1].Style.Font = new Font(FxCrDefaultValue.Instance().MessageFont.FontFamily, 7f);
				}
			}
		}

		
		/// <summary>
		/// Runs off the UI thread and reads only the first exit order's symbol code and side.
		/// Results travel back in the OrderInFlight argument, not through form fields.
		/// </summary>
		private void bgwAllCloseOrder_DoWork(object sender, DoWorkEventArgs e)
		{
			OrderInFlight<ExitOrder> _retVal = e.Argument as OrderInFlight<ExitOrder>;
			string _strErrorCode = string.Empty;
			string _strErrorMessage = string.Empty;
			string _pkNo = string.Empty;
			List<string> counters = new List<string>();
			JsonData.PCAPIAllExit(m_LstExitOrder[0].InputOrderDtoOfFirst.SymbolCode, m_LstExitOrder[0].InputOrderDtoOfFirst.Side, out _strErrorCode, out _strErrorMessage, out counters);
			_retVal.ServerErrorCode = _strErrorCode;
			_retVal.ServerMessage = _strErrorMessage;
			_retVal.TransactionID = counters;
			e.Result = _retVal;
		}

		/// <summary>
		/// Runs on the UI thread. The success code "6" hands the order ids to ShowOrder for 3000. "0"
		/// shows the package error, and any other non-empty code shows the data failure message;
		/// those paths then call Stop. m_iRunningWS is reset on every path.
		/// </summary>
		void bgwAllCloseOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			OrderInFlight<ExitOrder> _retVal = e.Result as OrderInFlight<ExitOrder>;
			if (_retVal.ServerErrorCode == ApplicationErrorCode.API_ERROR_CODE_SUCCESS)
			{
				_retVal.resultNotifier.Watch(_retVal.TransactionID, 3000);
			}
			else
			{
				if (_retVal.ServerErrorCode.Equals("0"))
				{
					CommonUtility.ShowErrorDialog(_culInfo, _retVal.ServerMessage, this);
				}
				else if (!string.IsNullOrEmpty(_retVal.ServerErrorCode))
				{
					var orderMsg = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
					CommonUtility.ShowMessage(orderMsg.GetString("get_package_data_fail", _culInfo), null,
						_retVal.ServerMessage, this);
				}
				_retVal.resultNotifier.Stop();
			}
			m_iRunningWS = false;
		}

		private List<ExitOrder> GetListExitOrder(string _symbolCode)
		{
			// Builds one exit order carrying only the symbol code; the second input's fields are
			// all empty strings.
			List<ExitOrder> lst = new List<ExitOrder>();
			ExitOrder exitOrder;
				var symbolCode = _symbolCode;
				exitOrder = new ExitOrder()
				{
					InputOrderDtoOfFirst = new InputOrder()
					{
						SymbolCode = symbolCode
					},
					InputOrderDtoOfSecond = new InputOrder()
					{
						OrderSubId = "",
						OrderQty = "",
						OrderType = "",
						TriggerPrice = "",
						AdjPrice = ""
					}
				};
				lst.Add(exitOrder);
			return lst;
		}

		private string getPositionIdFromPositionListScreen(string cpCode, string sellbuyType)
		{
			// Scans the position search list for the first entry with the given symbol and side.
			List<PositionSearch> lst = RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos;
			for (int i = 0; i < lst.Count; i++)
			{
				string symbolCode = lst[i].SymbolCode;
				string side = lst[i].Side;
				if (symbolCode.Equals(cpCode) && side.Equals(sellbuyType))
				{
					return lst[i].PositionId;
				}
			}
			// No matching position gives null.
			return null;
		}
		
		private void positionSumUp_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			switch (e.ColumnIndex)
			{
				case 1:
					// The pair is looked up in the master by its displayed text.
					CURRENCYPAIR currencyPair = CurencyPairs.Instance().Master.Find(cur => cur.SymbolText == e.Value.ToString());
					FontStyle tempFontStyle = FontStyle.Regular;
					if (currencyPair != null)
					{
						if (currencyPair.IsChangeTextColor)
						{
							// A pair with its own text colour uses it for both normal and selected
							// cells.
							e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor = currencyPair.ColorTextColor;
                        }
						else
						{
							e.CellStyle.ForeColor = currencyPairsTextColor;
                            e.CellStyle.SelectionForeColor = CommonValue.g_ByiServer != (int)CommonValue.ServerType.Standard ? currencyPairsTextColor : FxCrDefaultValue.Instance().GridSelectedForeColor;
                        }
						
						// A custom background is applied only when the pair asks for one.
						if (currencyPair.IsChangeBackgroundColor)
						{
							e.CellStyle.BackColor = currencyPair.ColorBackgroundColor;
						}
						
						// Bold wins over italic; with neither, the cell font is regular.
						if (currencyPair.IsBold)
						{
							tempFontStyle = FontStyle.Bold;
						}
						else if (currencyPair.IsItalic)
						{
							tempFontStyle = FontStyle.Italic;
						}

						// A new Font is built on every format of this cell from the cell's current
						// font and the chosen style.
						e.CellStyle.Font = new Font(e.CellStyle.Font, tempFontStyle);
					}
				
					else
					{
						// A pair missing from the master gets the default pair colours.
						e.CellStyle.ForeColor = currencyPairsTextColor;
                        e.CellStyle.SelectionForeColor = CommonValue.g_ByiServer != (int)CommonValue.ServerType.Standard ? currencyPairsTextColor : FxCrDefaultValue.Instance().GridSelectedForeColor;



                    }
					
					break;
				// Cases 7 to 14 are grid columns Position_sumup_6 to Position_sumup_13, coloured
				// by sign.
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:

					double d;
					// "-350" is below zero and gets the minus colour; "-----" does not parse and
					// gets the common colour.
					if (e.Value != null && double.TryParse(e.Value.ToString(), out d))
					{
						if (d > 0)
						{
							e.CellStyle.ForeColor = plusValueTextColor;
                        }
						else if (d == 0)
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
                    // Non-Standard servers keep the sign colour on selection.
                    if (CommonValue.g_ByiServer != (int)CommonValue.ServerType.Standard)
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    break;
				default:
					// Every other column, quantities and prices included, uses the common text
					// colour.
					e.CellStyle.ForeColor = commonTextColor;
                    if (CommonValue.g_ByiServer != (int)CommonValue.ServerType.Standard)
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    break;
            }
		}


		private void InitGridViewData()
		{
			try
			{
				// Clears the table, refills it from the RawPosition snapshot and binds it; any
				// exception is swallowed and leaves the grid as far as it got.
				m_positionSumUp.EnableHeadersVisualStyles = false;
				m_positionSumUp.Columns[0].Visible = false;
				m_tbData.Clear();
				updateData();
				m_positionSumUp.DataSource = m_tbData;
			}
			catch
			{
			}
		}
		
		private void InitSummaryGridViewData()
		{
			try
			{
				// Two rows are rebuilt each call; an exception from parsing is swallowed and
				// leaves only the rows added before it.
				m_tbSummaryData.Clear();
				DataRow _newRowSum = m_tbSummaryData.NewRow();
				_newRowSum[0] = m_RmFrm24.GetString("SUMROW_MAINTAIN", _culInfo);
                long val = 0;
				// Both account figures must be present; otherwise the first figure is shown as 0.
				if (!string.IsNullOrEmpty(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PositionProfitLoss) && !string.IsNullOrEmpty(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OpenSwapProfitLoss))
				{
                    // Position profit "1500" minus open swap "200" gives 1300; long.Parse accepts
                    // only whole numbers.
                    val = long.Parse(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PositionProfitLoss) - long.Parse(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OpenSwapProfitLoss);
                }
                _newRowSum[1] = FormatNumber(val.ToString());
                _newRowSum[2] = FormatNumber(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OpenSwapProfitLoss);
                _newRowSum[3] = FormatNumber(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PositionProfitLoss);
                m_tbSummaryData.Rows.Add(_newRowSum);

                _newRowSum = m_tbSummaryData.NewRow();
                _newRowSum[0] = m_RmFrm24.GetString("SUMROW_MAINTAIN_WITHOUT_LOCK_POSITION", _culInfo);

                val = 0;
                // The second row repeats the calculation with the without-lock-position figures.
                if (!string.IsNullOrEmpty(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PositionProfitLossWithoutLockPosition) && !string.IsNullOrEmpty(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OpenSwapProfitLossWithoutLockPosition))
                {
                    val = long.Parse(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PositionProfitLossWithoutLockPosition) - long.Parse(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OpenSwapProfitLossWithoutLockPosition);
                }
                _newRowSum[1] = FormatNumber(val.ToString());
                _newRowSum[2] = FormatNumber(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OpenSwapProfitLossWithoutLockPosition);
                _newRowSum[3] = FormatNumber(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PositionProfitLossWithoutLockPosition);
                m_tbSummaryData.Rows.Add(_newRowSum);

                // The table is bound once; later rebuilds change its rows in place.
                if (gvDisplaySummary.dataGridview.DataSource == null)
				{
					gvDisplaySummary.dataGridview.DataSource = m_tbSummaryData;
				}
			}
			catch
			{
			}
		}
		
		private void loadColFromSetting(StringCollection listCol, StringCollection m_colWith)
		{
			// Visibility and order are applied first, then the saved widths.
			if (listCol != null)
			{
					displayColTableSetting(listCol);
			}

			if (m_colWith != null)
			{
					setSize4Col(listCol, m_colWith);
			}
		}

		private void setSize4Col(StringCollection listCol, StringCollection m_colWith)
		{

			// Widths are applied by column name, pairwise with listCol, so m_colWith must not be
			// longer than listCol.
			for (int i = 0; i < m_colWith.Count; i++)
			{
				m_positionSumUp.Columns[listCol[i]].Width = int.Parse(m_colWith[i]);
			}
		}

		private void InitDataTable()
		{
			// Columns 0 to 13 are named column0 to column13 and hold display strings.
			m_tbData = new DataTable();
			for (int i = 0; i < TOTAL_NUMBER_COLUMN; i++)
			{
				m_tbData.Columns.Add("column" + i, typeof(string));
			}
			// The symbol-code key lands at index 14, which is why code reads column
			// TOTAL_NUMBER_COLUMN for it.
			m_tbData.Columns.Add("column" + 0 + "CurrencyPairCode", typeof(string));
			// Typed int so sequence comparisons and sorting are numeric.
			m_tbData.Columns.Add("SymbolSequence", typeof(int));
        }

        private void InitSummaryDataTable()
		{
			//　Summary row
			m_tbSummaryData = new DataTable();
			m_tbSummaryData.Columns.Add("LSSUMCOLUMN1", typeof(string));
			m_tbSummaryData.Columns.Add("LSSUMCOLUMN2", typeof(string));
			m_tbSummaryData.Columns.Add("LSSUMCOLUMN3", typeof(string));
			m_tbSummaryData.Columns.Add("LSSUMCOLUMN4", typeof(string));
		}
		
		// sort to reconfigure m_tbData
		private void SortDataBySymbolSequenceColumn()
		{
				// DataView.ToTable builds a new table sorted by SymbolSequence and the field is
				// pointed at that copy.
				DataView dvData = new DataView(m_tbData);
				dvData.Sort = "SymbolSequence";
				m_tbData = dvData.ToTable();
		}
		
		private void InitContextMenuStrip4Button()
		{
			m_ctxMnuStrip = new ContextMenuStrip(); // Context menu for Close order
			m_ctxMnuStrip.ShowImageMargin = true;

			// Twelve entries named ctxMnuItem1 to ctxMnuItem12; the number becomes the case picked
			// in sendDataToFrm64.
			for (int i = 1; i <= 12; i++)
			{
				ToolStripMenuItem tempMenuItem = new ToolStripMenuItem();
				tempMenuItem.Name = CTX_MENU_ITEM_NAME + i;
				tempMenuItem.Text = m_RmFrm24.GetString(CTX_MENU_ITEM_NAME + i, _culInfo);
				tempMenuItem.ToolTipText = m_RmFrm24.GetString(TOOLTIP_MENU_ITEM_NAME + i, _culInfo);
				m_ctxMnuStrip.Items.Add(tempMenuItem);
			}
			m_ctxMnuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ctxMnuStrip_ItemClicked);
		}
		
		private void ctxMnuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Finds the clicked entry's number; the side comes from which arrow button opened the
			// menu.
			for (int i = 1; i <= 12; i++)
			{
				if (e.ClickedItem.Name.Equals("ctxMnuItem" + i))
				{
					if (m_pkSellClicked == true)
					{
						// HRSFX064000 is single-instance: a new one is shown only if none is open,
						// otherwise the open one is activated.
						if (HRSFX064000.FormInstance == null || HRSFX064000.FormInstance.IsDisposed)
						{
							HRSFX064000 _form = new HRSFX064000(sendDataToFrm64(i, 2));

							// An attached form is owned by the workspace parent, a detached one by
							// this form.
							if (_isAttached)
								_form.Owner = Workspace.Parent;
							else
								_form.Owner = this;

							_form.StartPosition = FormStartPosition.Manual;
							// The form is first placed off-screen, then centred on this form using
							// its Bounds.
							_form.Location = new Point(-1000, -1000);

							_form.ShowInTaskbar = false;
							_form.Location = CommonUtility.GetCenterLocation(this, _form.Bounds);
							HRSFX064000.ShowInstance(_form);
                        }
						else
						{
							HRSFX064000.FormInstance.Activate();
						}
					}
					else
					{
						if (HRSFX064000.FormInstance == null || HRSFX064000.FormInstance.IsDisposed)
						{
							HRSFX064000 _form = new HRSFX064000(sendDataToFrm64(i, 1));

							if (_isAttached)
								_form.Owner = Workspace.Parent;
							else
								_form.Owner = this;

							_form.StartPosition = FormStartPosition.Manual;
							_form.Location = new Point(-1000, -1000);

							_form.ShowInTaskbar = false;
							_form.Location = CommonUtility.GetCenterLocation(this, _form.Bounds);
							HRSFX064000.ShowInstance(_form);
                        }
						else
						{
							HRSFX064000.FormInstance.Activate();
						}
					}
					break;
				}
			}
		}

        private ToolStripMenuItem toolStrip_CloseButtonLocation;
        /// <summary>
        /// Holds a DisplayCloseButtonMode value as an int, 0 for right and 1 for left.
        /// </summary>
        private int displayCloseButtonMode;  // 0: right 1:left
        
        /// <summary>
        /// The location submenu lists Right at index 0 and Left at index 1; OnShown relies on that
        /// order.
        /// </summary>
        private void CreateCloseButtonLocationToolMenuStrip()
		{
			toolStrip_CloseButtonLocation = new ToolStripMenuItem();
			toolStrip_CloseButtonLocation.DisplayStyle = ToolStripItemDisplayStyle.Text;
			toolStrip_CloseButtonLocation.Name = "ToolStrip_CloseButtonLocation";
            toolStrip_CloseButtonLocation.Text = m_RmFrm23.GetString("ToolStrip_CloseButtonLocation", _culInfo);
			toolStrip_CloseButtonLocation.Size = new Size(69, 22);
            
            ToolStripMenuItem toolStrip_Left = new ToolStripMenuItem();
            toolStrip_Left.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStrip_Left.Name = "ToolStrip_Left";
            toolStrip_Left.Text = m_RmFrm23.GetString("ToolStrip_Left", _culInfo);
            toolStrip_Left.Click += ToolStrip_CloseButtonLocation_Left_Click;
            toolStrip_Left.Size = new Size(69, 22);
            
            ToolStripMenuItem toolStrip_Right = new ToolStripMenuItem();
            toolStrip_Right.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStrip_Right.Name = "ToolStrip_Right";
            toolStrip_Right.Text = m_RmFrm23.GetString("ToolStrip_Right", _culInfo);
            toolStrip_Right.Click += ToolStrip_CloseButtonLocation_Right_Click;
            toolStrip_Right.Size = new Size(69, 22);
            // Right is the starting mode, matching the designer layout.
            toolStrip_Right.Checked = true;
            
            displayCloseButtonMode = (int) DisplayCloseButtonMode.Right;
            toolStrip_CloseButtonLocation.DropDownItems.Add(toolStrip_Right);
			toolStrip_CloseButtonLocation.DropDownItems.Add(toolStrip_Left);

			settingContextMenuStrip.Items.Add(toolStrip_CloseButtonLocation);
		}
        
        private void ToolStrip_CloseButtonLocation_Right_Click(object sender, EventArgs e)
		{
			// The layout is changed only on a real mode change, because each call to
			// UpdateLayoutByCloseOrderButtonLocation moves things by another 23 px.
			if (displayCloseButtonMode != (int) DisplayCloseButtonMode.Right)
			{
				displayCloseButtonMode = (int) DisplayCloseButtonMode.Right;
				// Unchecks both entries and checks the clicked one, so the pair behaves like radio
				// buttons.
				foreach (ToolStripMenuItem menuItem in toolStrip_CloseButtonLocation.DropDownItems)
				{
					menuItem.Checked = false;
				}
				((ToolStripMenuItem) sender).Checked = true;
				UpdateLayoutByCloseOrderButtonLocation();
            }
		}
        
        private void ToolStrip_CloseButtonLocation_Left_Click(object sender, EventArgs e)
		{
			// Same guard and radio behaviour as the Right handler.
			if (displayCloseButtonMode != (int) DisplayCloseButtonMode.Left)
			{
				displayCloseButtonMode = (int) DisplayCloseButtonMode.Left;
				foreach (ToolStripMenuItem menuItem in toolStrip_CloseButtonLocation.DropDownItems)
				{
					menuItem.Checked = false;
				}
				((ToolStripMenuItem) sender).Checked = true;
				UpdateLayoutByCloseOrderButtonLocation();
            }
		}
        
        /// <summary>
        /// Height in pixels that the Left layout adds to the button panel and takes from the grid.
        /// </summary>
        private int positionAllCloseHeight = 23;
        private void UpdateLayoutByCloseOrderButtonLocation()
		{
			// Left: the all-close button goes 23 px below the close button, the panel grows by 23
			// and the grid shrinks and moves down by 23; Right reverses each of these.
			if (displayCloseButtonMode == (int) DisplayCloseButtonMode.Left)
			{
				allCloseOrder.Location = new Point(closeOder.Location.X, closeOder.Location.Y + positionAllCloseHeight);
				this.panel1.Height = this.panel1.Height + positionAllCloseHeight;
				
				this.gridviewCustom1.Height = this.gridviewCustom1.Height - positionAllCloseHeight;
				this.gridviewCustom1.Location = new Point(this.gridviewCustom1.Location.X, this.gridviewCustom1.Location.Y + positionAllCloseHeight);
            }
            else
			{
				// Right puts the all-close button back on the close button's row, keeping its X.
				allCloseOrder.Location = new Point(allCloseOrder.Location.X, closeOder.Location.Y);
				this.panel1.Height = this.panel1.Height - positionAllCloseHeight;
				
				this.gridviewCustom1.Height = this.gridviewCustom1.Height + positionAllCloseHeight;
               	this.gridviewCustom1.Location = new Point(this.gridviewCustom1.Location.X, this.gridviewCustom1.Location.Y - positionAllCloseHeight);
            }

			// The horizontal positions then depend on whether one-click buttons are present.
			if (m_isOnClick == 1)
			{
				limitSizeBtnOneClick();
            }
            else
			{
				limitSizeBtn();
            }
        }
        
		private void InitContextMenuStrip4DGV()
		{
			// The grid's own context menu is reused and filled with four entries from resources.
			m_ctxMnuStripDGV = gridviewCustom1.ContextMenuStripCustom;
			m_ctxMnuStripDGV.ShowImageMargin = true;
			
			for (int i = 1; i <= 4; i++)
			{
				string contextMenuText = m_RmFrm24.GetString(CTX_MENU_ITEM_DGV_NAME + i, _culInfo); 
				
				// A resource text of "@" becomes a separator instead of a menu item.
				if (contextMenuText.Equals("@"))
				{
					ToolStripSeparator tempMenuItem_Seuil = new ToolStripSeparator();
					m_ctxMnuStripDGV.Items.Add(tempMenuItem_Seuil);
				}
				else
				{
					ToolStripMenuItem tempMenuItem = new ToolStripMenuItem();
					tempMenuItem.Name = CTX_MENU_ITEM_DGV_NAME + i;
					tempMenuItem.Text = contextMenuText;
					tempMenuItem.ToolTipText = m_RmFrm24.GetString(TOOLTIP_MENU_ITEM_DGV_NAME + i, _culInfo); // tooltip
					// Every entry except the first gets the twelve package sub-entries from
					// creMenuStrip.
					creMenuStrip(ref tempMenuItem);
					m_ctxMnuStripDGV.Items.Add(tempMenuItem);
				}
			}
			m_ctxMnuStripDGV.ItemClicked += new ToolStripItemClickedEventHandler(ctxMnuStripDGV_ItemClicked);
			// Double-click on a row opens the close-order dialog, like the first menu entry.
			gridviewCustom1.dataGridview.CellMouseDoubleClick += dataGridview_CellMouseDoubleClick;
			
		}
		
		private void dataGridview_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Only a plain left double-click on a data row, with no modifier keys held.
			if (e.RowIndex > -1 && e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.None)
			{
				CallMarketClose();
            }
		}
		
		private void ctxMnuStripDGV_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Only the first entry acts here; the package entries act through their sub-entries'
			// Click.
			if (e.ClickedItem.Name.Equals(CTX_MENU_ITEM_DGV_NAME + 1))
			{
				CallMarketClose();
			}
		}
		
		private void CallMarketClose()
		{
			// While an HRSFX063000 form is open, closing is refused with a message.
			if ((HRSFX063000.FormInstance != null) && (!HRSFX063000.FormInstance.IsDisposed))
			{
				ResourceManager msg = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
				CommonUtility.ShowMessage(msg.GetString("pkg_close_not_order", Culture), "", msg.GetString("00B1", Culture), this);
			}
			else
			{
				// An empty parameter list (no selection or no positions) opens nothing.
				List<CloseOrderParas> dataSender = dataSendfrm66();
				if (dataSender.Count > 0)
				{
					// HRSFX066000 is single-instance: shown once, activated afterwards.
					if ((HRSFX066000.FormInstance == null) || (HRSFX066000.FormInstance.IsDisposed))
					{
						HRSFX066000 frm = new HRSFX066000(dataSender);

						if (_isAttached)
							frm.Owner = Workspace.Parent;
						else
							frm.Owner = this;

						frm.StartPosition = FormStartPosition.Manual;
						frm.Location = CommonUtility.GetCenterLocation(this, frm.Bounds);

						frm.ShowInTaskbar = false;
						HRSFX066000.ShowInstance(frm);
					}
					else
					{
						HRSFX066000.FormInstance.Activate();
					}
				}
			}
		}
		
		
        private void creMenuStrip(ref ToolStripMenuItem item)
		{
			// The first entry closes directly and gets no sub-entries.
			if (item.Name.Equals("mnuStripDGV" + 1))
			{
				return;
			}
			
			// The same twelve entries as the package button menu, each wired to mnItem_Click.
			for (int i = 1; i <= 12; i++)
			{
		    	ToolStripMenuItem tempMenuItem = new ToolStripMenuItem();
				tempMenuItem.Name = "ctxMnuItem" + i;
				tempMenuItem.Text = m_RmFrm24.GetString("ctxMnuItem" + i, _culInfo);
				tempMenuItem.ToolTipText = m_RmFrm24.GetString("ttCtxMnuItem" + i, _culInfo);
				tempMenuItem.Click += new EventHandler(mnItem_Click);
				item.DropDownItems.Add(tempMenuItem);
			}
		}
		
		private void mnItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem _controlSender = (ToolStripMenuItem) sender;
			
			for (int i = 1; i <= 12; i++)
			{
				
				if (_controlSender.Name.Equals("ctxMnuItem" + i))
				{
					// Sub-entries under mnuStripDGV3 send side 2 (sell); sub-entries under any
					// other entry send side 1 (buy).
					if (_controlSender.OwnerItem.Name.Equals("mnuStripDGV" + 3))
					{
						if (HRSFX064000.FormInstance == null || HRSFX064000.FormInstance.IsDisposed)
						{
							HRSFX064000 _form = new HRSFX064000(sendDataToFrm64(i, 2));

							if (_isAttached)
								_form.Owner = Workspace.Parent;
							else
								_form.Owner = this;

							_form.StartPosition = FormStartPosition.Manual;
							_form.Location = new Point(-1000, -1000);
							_form.ShowInTaskbar = false;
							_form.Location = CommonUtility.GetCenterLocation(this, _form.Bounds);
							HRSFX064000.ShowInstance(_form);
                        }
						else
						{
							HRSFX064000.FormInstance.Activate();
						}
					}
					else
					{
						if (HRSFX064000.FormInstance == null || HRSFX064000.FormInstance.IsDisposed)
						{
							HRSFX064000 _form = new HRSFX064000(sendDataToFrm64(i, 1));

							if (_isAttached)
								_form.Owner = Workspace.Parent;
							else
								_form.Owner = this;

							_form.StartPosition = FormStartPosition.Manual;
							_form.Location = new Point(-1000, -1000);
							_form.ShowInTaskbar = false;
							_form.Location = CommonUtility.GetCenterLocation(this, _form.Bounds);
							HRSFX064000.ShowInstance(_form);
                       }
						else
						{
							HRSFX064000.FormInstance.Activate();
						}
					}
					break;
				}
			}
		}
		
		private void pkSellCloseOrderRight_Click(object sender, EventArgs e)
		{
			// While a one-click request runs the arrow does nothing; otherwise the shared menu
			// opens below the left half.
			if (m_iRunningWS == false)
			{
				Point newPoint = new Point(0, pkSellCloseOrderLeft.Height);
				newPoint = pkSellCloseOrderLeft.PointToScreen(newPoint);
				m_ctxMnuStrip.Show(newPoint);
				// Show returns at once, so the side flag is set before the user can pick an entry.
				m_pkSellClicked = true;
			}
		}

		private void pkBuyCloseOrderRight_Click(object sender, EventArgs e)
		{
			if (m_iRunningWS == false)
			{
				Point newPoint = new Point(0, pkBuyCloseOrderLeft.Height);
				newPoint = pkBuyCloseOrderLeft.PointToScreen(newPoint);
				m_ctxMnuStrip.Show(newPoint);
				// The buy arrow opens the same menu with the buy side.
				m_pkSellClicked = false;
			}
		}

		private void imagebutton_Click(object sender, EventArgs e)
		{
			// Opens the column chooser modally with this form's visible count and full order, and
			// disposes it when closed.
			Penguin.Dialogs.HRSFX021001 _frm = new Penguin.Dialogs.HRSFX021001(3);
			_frm.PassCtrl = new Penguin.Dialogs.HRSFX021001.PassControl(PassData);
			_frm.StartPosition = FormStartPosition.CenterScreen;
			_frm.updateCols(m_ColDisPlayCount, m_ColListFromTbSetting, false);
			_frm.Tooltip(m_enableToolTip);
			
			_frm.ShowInTaskbar = false;
			_frm.StartPosition = FormStartPosition.Manual;
			_frm.Location = CommonUtility.GetCenterLocation(this, _frm.Bounds);
			_frm.ShowDialog(CommonUtility.GetTopMostForm(this));
			_frm.Dispose();
		}
		
		private void PassData(bool _ischange, int count, object sender, bool _ischeck)
		{
			// Changes apply only when the dialog reports them: the first count names of the new
			// order are displayed.
			if (_ischange == true)
			{
				m_ColListFromTbSetting = (StringCollection) sender;
				m_ColDisPlayCount = count;

				m_Check = _ischeck;
				
				StringCollection ListToDisplay = new StringCollection();
				for (int i = 0; i < count; i++)
				{
					ListToDisplay.Add(m_ColListFromTbSetting[i]);
				}
				displayColTableSetting(ListToDisplay);
			}
		}

		private void displayColTableSetting(StringCollection collection)
		{
			m_positionSumUp.SuspendLayout();
			int offset = 0;
			// With the one-click column present every data column moves one display slot to the
			// right.
			if (m_colOneClickDisplay == true)
			{
				offset = 1;
			}
			if (collection != null)
			{
				// The loop stops before the last column when it is the one-click column, so that
				// column stays at slot 0.
				for (int i = 1; i < m_positionSumUp.Columns.Count - offset; i++)
				{
					if (collection.Contains(m_positionSumUp.Columns[i].Name))
					{
						// With order [Position_sumup_3, Position_sumup_0] and one-click on,
						// Position_sumup_3 gets slot 1 and Position_sumup_0 slot 2; names not in
						// the list are hidden.
						m_positionSumUp.Columns[i].DisplayIndex = collection.IndexOf(m_positionSumUp.Columns[i].Name) + offset;
						m_positionSumUp.Columns[i].Visible = true;
					}
					else
					{
						m_positionSumUp.Columns[i].Visible = false;
					}
				}
			}
			m_positionSumUp.ResumeLayout();
		}
		
		private void positionSumUp_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The menu is placed at the mouse position in grid coordinates.
			Point p = m_positionSumUp.PointToClient(Control.MousePosition);
			// IFX-322
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				  // Right-click on the header row does nothing.
				  if (e.RowIndex == -1)
				  {
					  return;
				  }
				  // Right-click on the one-click button column does nothing.
				  if (m_colOneClickDisplay==true && e.ColumnIndex == m_positionSumUp.Columns.Count-1)
				  {
					  return;
				  }
				  if (e.RowIndex >= 0 && e.ColumnIndex > 0)
				  {
						// With at most one row selected, the clicked row becomes selected before
						// the buttons and menu are refreshed.
						if (m_positionSumUp.SelectedRows.Count <= 1 && m_positionSumUp.SelectedRows.Count >= 0)
						{
							m_positionSumUp.Rows[e.RowIndex].Selected = true;
						}
						buttonStatus();
						m_ctxMnuStripDGV.Show(m_positionSumUp, new Point(p.X, p.Y));
				    }
			}
			// Any mouse button on a data row remembers that row's symbol code.
			if (e.RowIndex >= 0)
			{
				m_idRowSelected = m_tbData.Rows[e.RowIndex][TOTAL_NUMBER_COLUMN].ToString();
			}
		}

        private void m_positionSumUp_CellMouseDownForButtonCell(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A mouse down on a button cell records which symbol the press started on.
            if (e.RowIndex>-1 && m_positionSumUp.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
            {   
                m_symbolCodeMouseDown = m_tbData.Rows[e.RowIndex]["currencyPairCode"].ToString();
            }

        }



		private void positionSumUp_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{

			// A close is sent only if the one-click column is shown, the cell is a button cell,
			// the left button was released, the press started on the same symbol, and no request
			// is running.
			if (e.RowIndex > -1 && m_colOneClickDisplay == true)
			{
                if (m_positionSumUp.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell
                    && e.Button == MouseButtons.Left && m_tbData.Rows[e.RowIndex]["currencyPairCode"].ToString().Equals(m_symbolCodeMouseDown) && m_iRunningWS == false)
                {
                    string symbolCode1 = m_tbData.Rows[e.RowIndex]["column" + 0 + "CurrencyPairCode"].ToString();
                    // The busy flag is set before the worker starts, so further clicks are ignored
                    // until completion.
                    m_iRunningWS = true;
                    // The displayed pair text in the clicked grid row must match a table row
                    // before the exit list is rebuilt.
                    for (int i = 0; i < m_tbData.Rows.Count; i++)
                    {
                        if (m_tbData.Rows[i]["column" + 0].ToString().Equals(m_positionSumUp.Rows[e.RowIndex].Cells["column" + 0].Value.ToString()))
                        {
                            m_LstExitOrder = GetListExitOrder(symbolCode1);
                            break;
                        }
                    }
                    // The in-flight object carries the orders and the result watcher to the worker
                    // and comes back as its result.
                    OrderInFlight<ExitOrder> loopHandler = new OrderInFlight<ExitOrder>();
                    loopHandler.Orders = new List<ExitOrder>(m_LstExitOrder);
                    // The watcher reports through ShowOrder and ShowSuccessMessage and is marked
                    // busy until the result is handled.
                    loopHandler.resultNotifier = new OrderResultWatcher(this, ShowOrder, ShowSuccessMessage);
                    loopHandler.resultNotifier.MarkBusy();
                    // A new worker per click; started from the UI thread, its RunWorkerCompleted
                    // runs back on that thread.
                    BackgroundWorker bgwAllCloseOrder = new BackgroundWorker();
                    bgwAllCloseOrder.DoWork += new DoWorkEventHandler(bgwAllCloseOrder_DoWork);
                    
                    bgwAllCloseOrder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwAllCloseOrder_RunWorkerCompleted);
                    bgwAllCloseOrder.RunWorkerAsync(loopHandler);
                }


			}
            // Buttons are refreshed after every mouse up, whether or not a close was sent.
            buttonStatus();

            // Clearing means the next release needs its own press on the same symbol.
            m_symbolCodeMouseDown = string.Empty;

		}

		private void buttonStatus()
		{
			try
			{
				// With a row selected the close button and the first grid menu entry are enabled,
				// and the package buttons follow the lots.
				if (m_positionSumUp.SelectedRows.Count > 0)
				{
					closeOder.Enabled = true;
					m_ctxMnuStripDGV.Items[0].Enabled = true; //2013.08.22
					
					string sellLot = string.Empty;
					if (m_positionSumUp.SelectedRows[0].Cells["column" + 1] != null)
					{
						// The sell lot is read from the selected row's cell named column1.
						sellLot = m_positionSumUp.SelectedRows[0].Cells["column" + 1].Value.ToString();
					}
					
					if (sellLot != string.Empty)
					{
						// A zero sell lot disables both sell halves and the sell grid entry; a lot
						// that does not parse throws and the catch below leaves the states as set
						// so far.
						if (Double.Parse(sellLot) == 0)
						{
							pkSellCloseOrderLeft.Enabled = false;
							pkSellCloseOrderRight.Enabled = false;
							m_ctxMnuStripDGV.Items[2].Enabled = false;//2013.08.22
							
                            // The sub-entries are hidden too, so the disabled sell entry opens no
                            // choices.
                            for (int i = 0; i < ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[2])).DropDownItems.Count; i++)
                            {
                                ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[2])).DropDownItems[i].Visible = false;//2013.08.22
                            }
							m_pkSellClicked = false;
						}
						else
						{
							pkSellCloseOrderLeft.Enabled = true;
							pkSellCloseOrderRight.Enabled = true;
							m_ctxMnuStripDGV.Items[2].Enabled = true;//2013.08.22
							
                            for (int i = 0; i < ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[2])).DropDownItems.Count; i++)
                            {
                                ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[2])).DropDownItems[i].Visible = true;//2013.08.22
                            }
							m_pkSellClicked = true;
						}
					}
					else
					{
						pkSellCloseOrderLeft.Enabled = false;
						pkSellCloseOrderRight.Enabled = false;
						m_ctxMnuStripDGV.Items[2].Enabled = false;//2013.08.22
						
                        for (int i = 0; i < ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[2])).DropDownItems.Count; i++)
                        {
                            ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[2])).DropDownItems[i].Visible = false;//2013.08.22
                        }
						m_pkSellClicked = false;
					}
					
					string buyLot = string.Empty;
					if (m_positionSumUp.SelectedRows[0].Cells["column" + 3] != null)
					{
						// The buy lot is read from the selected row's cell named column3.
						buyLot = m_positionSumUp.SelectedRows[0].Cells["column" + 3].Value.ToString();
					}
					
					if (buyLot != string.Empty)
					{
						// A zero buy lot disables both buy halves and the buy grid entry, hiding
						// its sub-entries.
						if (Double.Parse(buyLot) == 0)
						{
							pkBuyCloseOrderLeft.Enabled = false;
							pkBuyCloseOrderRight.Enabled = false;
							m_ctxMnuStripDGV.Items[3].Enabled = false;//2013.08.22
							
                            for (int i = 0; i < ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[3])).DropDownItems.Count; i++)
                            {
                                ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[3])).DropDownItems[i].Visible = false;//2013.08.22
                            }
							m_pkSellClicked = true;
						}
						else
						{
							pkBuyCloseOrderLeft.Enabled = true;
							pkBuyCloseOrderRight.Enabled = true;
							m_ctxMnuStripDGV.Items[3].Enabled = true;//2013.08.22
							
                            for (int i = 0; i < ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[3])).DropDownItems.Count; i++)
                            {
                                ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[3])).DropDownItems[i].Visible = true;//2013.08.22
                            }
							m_pkSellClicked = false;
						}
					}
					else
					{
						pkBuyCloseOrderLeft.Enabled = false;
						pkBuyCloseOrderRight.Enabled = false;
						m_ctxMnuStripDGV.Items[3].Enabled = false;//2013.08.22
						
                        for (int i = 0; i < ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[3])).DropDownItems.Count; i++)
                        {
                            ((ToolStripMenuItem)(m_ctxMnuStripDGV.Items[3])).DropDownItems[i].Visible = false;//2013.08.22
                        }
						m_pkSellClicked = true;
					}
					
				}
				else
				{
					// Without a selection every close and package button is disabled; the menu
					// entries are left as they are.
					closeOder.Enabled = false;
					pkSellCloseOrderLeft.Enabled = false;
					pkSellCloseOrderRight.Enabled = false;
					pkBuyCloseOrderLeft.Enabled = false;
					pkBuyCloseOrderRight.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
		}
		
		public void ShowTopMost()
		{
			// Passes the top-most flag to the control panel.
			mdiControlPanel1.IsTopMost = true;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{

			base.OnVisibleChanged(e);
            // The grid is null after FormClosed has released it.
            if (m_positionSumUp == null) return;
            // Visibility changes rewrite the one-click cell texts like a row-state change.
            if (m_colOneClickDisplay == true)
            {
                for (int i = 0; i < m_positionSumUp.Rows.Count; i++)
                {
                    m_positionSumUp.Rows[i].Cells[gridviewCustom1.dataGridview.Columns.Count - 1].Value = m_RmFrm23.GetString("CLOSE", _culInfo);
                    m_positionSumUp.Rows[i].Cells[m_positionSumUp.Columns.Count - 1].Style.Font = new Font(FxCrDefaultValue.Instance().MessageFont.FontFamily, 7f);
                }
            }
            // Selection is cleared, then the row remembered on attach is selected again.
            m_positionSumUp.ClearSelection();
            if (_isHaveSelect)
            {
                for (int index = 0; index < m_positionSumUp.Rows.Count; ++index)
                {
                    if (m_tbData.Rows[index]["currencyPairCode"].ToString() == m_symbolCodeSelected)
                    {
                        m_positionSumUp.Rows[index].Selected = true;
                        break;
                    }

                }
            }
            // Buttons are refreshed only once OnShown has run.
            if (_isLoadCompleted)
            {
                buttonStatus();
            }
		}

		#region  Parameters XML

	    public void LoadXMLSetting(PositionSumSetting settingData)
		{
			// Rebuilds every column list from the saved settings, replacing the current ones.
			StringCollection tempcol = new StringCollection();
			m_colWith = new StringCollection();
            m_colSummaryWith = new StringCollection();
			m_ColListFromTbSetting = new StringCollection();
			
			m_Check = settingData.IsHidden;
			chkDisplaySummary.Checked = settingData.IsShowSummaryData;
			m_ColDisPlayCount = settingData.DisplayColumCount;

	        var columnIndex = 0;
	        foreach (GridViewColumnSetting gridViewColumnSetting in settingData.DisplayColumnList)
	        {
	            // The first DisplayColumCount entries are shown with their saved widths; every
	            // name goes into the full order.
	            if (columnIndex < m_ColDisPlayCount)
	            {
	                tempcol.Add(gridViewColumnSetting.Name);
	                m_colWith.Add(gridViewColumnSetting.Width.ToString());
	            }
	            m_ColListFromTbSetting.Add(gridViewColumnSetting.Name);
	            columnIndex++;
	        }

			// Column names missing from a shorter list are appended in grid order, so the full
			// list always has TOTAL_NUMBER_COLUMN entries to pick from. A legacy list of 12 entries
			// is completed by the insert below instead.
			if (m_ColListFromTbSetting.Count < TOTAL_NUMBER_COLUMN && settingData.DisplayColumnList.Count != 12)
			{
                // Ten saved names, for example, get Position_sumup_10 to Position_sumup_13 (grid
                // columns 11 to 14) appended.
                for (int k = m_ColListFromTbSetting.Count + 1; k <= TOTAL_NUMBER_COLUMN; k++)
				{
					m_ColListFromTbSetting.Add(m_positionSumUp.Columns[k].Name);
				}
			}
			// Update 2012. 07. 30
            foreach (var displaySummaryColumn in settingData.DisplaySummaryColumnList)
            {
                m_colSummaryWith.Add(displaySummaryColumn.Width.ToString());
            }
			
			// A legacy list of exactly 12 names lacks the last two grid columns.
			if (settingData.DisplayColumnList.Count == 12)
			{
                for (int i = 12; i < TOTAL_NUMBER_COLUMN; i++)
                {
                    // The two missing names are inserted right after the visible ones and shown
                    // with their current widths; with 8 visible, they go to positions 8 and 9 and
                    // the count becomes 10.
                    m_ColListFromTbSetting.Insert(m_ColDisPlayCount, m_positionSumUp.Columns[i + 1].Name);
                    tempcol.Add(m_positionSumUp.Columns[i + 1].Name);
                    m_colWith.Add(m_positionSumUp.Columns[i + 1].Width.ToString());
                    m_ColDisPlayCount++;
                }
			}
			
			loadColFromSetting(tempcol, m_colWith);

			// Saved summary widths are applied by position; the loop reads four of them.
			if (m_colSummaryWith != null && m_colSummaryWith.Count > 0)
			{
			    for (int i = 0; i < TOTAL_SUMMARY_COLUMN; i++)
			    {

			        gvDisplaySummary.dataGridview.Columns[i].Width = int.Parse(m_colSummaryWith[i]);
			    }
			}


            // The applied widths become the new unscaled originals for font scaling.
            aLst_ColumnWidthOrigin.Clear();
            for (int i = 0; i < TOTAL_NUMBER_COLUMN; i++)
            {
                aLst_ColumnWidthOrigin.Add(m_positionSumUp.Columns[i + 1].Width.ToString());
            }


            // Only the mode is stored here; OnShown applies the Left layout.
            displayCloseButtonMode = settingData.DisplayCloseButtonMode;
			
			// The applied entry is taken out of the shared list, so a later save for this
			// workspace finds none and adds a fresh one.
			PenguinApplicationSetting.Instance().PositionSumSettings.Remove(settingData);
		}
		
		public void SaveXMLSetting()
		{
			// With no column order there is nothing to save.
			if (m_ColListFromTbSetting == null || m_ColListFromTbSetting.Count == 0)
			{
				return;
			}

		    // Finds this workspace's entry or creates and registers one; an existing entry has its
		    // column list cleared first.
		    var positionSumSetting = GetSettingByWSIndex();
            if (positionSumSetting == null)
			{
			    positionSumSetting = new PositionSumSetting();
				PenguinApplicationSetting.Instance().PositionSumSettings.Add(positionSumSetting);
                positionSumSetting.WorkSpaceIndex = Workspace.Workspaces.IndexOf(Workspace);
			}
			else
			positionSumSetting.DisplayColumnList.Clear();
			positionSumSetting.DisplayCloseButtonMode = displayCloseButtonMode;
			positionSumSetting.IsHidden = m_Check;
			positionSumSetting.IsShowSummaryData = chkDisplaySummary.Checked;
			positionSumSetting.DisplayColumCount = m_ColDisPlayCount;
			
			for (int i = 0; i < m_ColListFromTbSetting.Count; i++)
			{
				// Each name in the full order is stored with the grid's current width for that
				// column.
				positionSumSetting.DisplayColumnList.Add(new GridViewColumnSetting(m_positionSumUp.Columns[m_ColListFromTbSetting[i]].Name, m_positionSumUp.Columns[m_ColListFromTbSetting[i]].Width));
			}

			// Four summary column widths are added to the entry.
			for (int i = 0; i < TOTAL_SUMMARY_COLUMN; i++)
			{
			    positionSumSetting.DisplaySummaryColumnList.Add(new GridViewColumnSetting(gvDisplaySummary.dataGridview.Columns[i].Name, gvDisplaySummary.dataGridview.Columns[i].Width));
			}
		}
		
		public PositionSumSetting GetXMLSetting()
		{
			if (m_ColListFromTbSetting == null || m_ColListFromTbSetting.Count == 0)
			{
				// With no column order a new empty setting is returned without being registered.
				return new PositionSumSetting();
			}

            var positionSumSetting = GetSettingByWSIndex();
			if (positionSumSetting == null)
			{
				positionSumSetting = new PositionSumSetting();
				PenguinApplicationSetting.Instance().PositionSumSettings.Add(positionSumSetting);
                positionSumSetting.WorkSpaceIndex = Workspace.Workspaces.IndexOf(Workspace);
			}
			else
			positionSumSetting.DisplayColumnList.Clear();
			// Unlike SaveXMLSetting, this leaves DisplayCloseButtonMode and the summary column
			// list as they were.
			positionSumSetting.IsHidden = m_Check;
			positionSumSetting.IsShowSummaryData = chkDisplaySummary.Checked;
			positionSumSetting.DisplayColumCount = m_ColDisPlayCount;
			
			for (int i = 0; i < m_ColListFromTbSetting.Count; i++)
			{
				positionSumSetting.DisplayColumnList.Add(new GridViewColumnSetting(m_positionSumUp.Columns[m_ColListFromTbSetting[i]].Name, m_positionSumUp.Columns[m_ColListFromTbSetting[i]].Width));
			}

			return positionSumSetting; 
		}

	    private PositionSumSetting GetSettingByWSIndex()
	    {
            // The first entry whose WorkSpaceIndex equals this form's workspace position wins;
            // null when the list is null or none matches.
            PositionSumSetting positionSumSetting = null;
	        if (PenguinApplicationSetting.Instance().PositionSumSettings != null)
	        {
	            foreach (PositionSumSetting setting in PenguinApplicationSetting.Instance().PositionSumSettings)
	            {
	                if (setting.WorkSpaceIndex == Workspace.Workspaces.IndexOf(Workspace))
	                {
	                    positionSumSetting = setting;
	                    break;
	                }
	            }
	        }
	        return positionSumSetting;
	    }

	    public override void LoadSetting()
		{
            // Without a saved entry the defaults set in the constructor stay.
            PositionSumSetting settingData = GetSettingByWSIndex();
            if (settingData != null)
            {
                LoadXMLSetting(settingData);
            }
        }

		// 初期化 03-Jan
		private void defaultColTbSetting()
		{
			// Default order is grid order, Position_sumup_0 to Position_sumup_13.
			m_ColListFromTbSetting = new StringCollection() {
			 m_positionSumUp.Columns[1].Name, m_positionSumUp.Columns[2].Name, m_positionSumUp.Columns[3].Name, m_positionSumUp.Columns[4].Name,
			 m_positionSumUp.Columns[5].Name, m_positionSumUp.Columns[6].Name, m_positionSumUp.Columns[7].Name, m_positionSumUp.Columns[8].Name,
			 m_positionSumUp.Columns[9].Name, m_positionSumUp.Columns[10].Name, m_positionSumUp.Columns[11].Name,
			 m_positionSumUp.Columns[12].Name, m_positionSumUp.Columns[13].Name, m_positionSumUp.Columns[14].Name
			};
            // Of the fourteen names, the first eleven are visible by default.
            m_ColDisPlayCount = 11;
		}
		#endregion

		#region event change languages
		public override void Tooltip(bool enable)
		{
			base.Tooltip(enable);
			// Remembered so the column chooser dialog gets the same tool tip setting.
			m_enableToolTip = enable;
			if (enable)
			{
				toolStrip_PrintScreen.ToolTipText = m_RmFrm24.GetString("PrintScreen_Tooltip", _culInfo);
				m_Tooltip.Active = true;
			}
			else
			{
				toolStrip_PrintScreen.ToolTipText = string.Empty;
				m_Tooltip.Active = false;
				//disable tooltips of ContextMenuStrip
				disableToolTip4CtxMenuStrip();
			}
		}

		private void disableToolTip4CtxMenuStrip()
		{
			for (int i = 0; i < 9; i++)
			{
				m_ctxMnuStrip.Items[i].ToolTipText = null;
			}
			
			// Entries with sub-entries also stop their drop-down from showing tool tips.
			for (int i = 0; i < 4; i++)
			{
				if (m_ctxMnuStripDGV.Items[i] is ToolStripMenuItem)
				{
					ToolStripMenuItem menuItem = (ToolStripMenuItem) (m_ctxMnuStripDGV.Items[i]);
					
					if (menuItem.HasDropDownItems)
					{
						menuItem.ToolTipText = null;
						menuItem.DropDown.ShowItemToolTips = false;
						menuItem.AutoToolTip = false;
					}
					else
						menuItem.ToolTipText = null;
				}
			}
		}
		#endregion
		// dialog close all
		private void allCloseOrder_Click(object sender, EventArgs e)
		{
            // Ignored while a one-click request runs; otherwise opens the all-close dialog and
            // brings it to the front.
            if (m_iRunningWS == false)
			{
				HRSFX065000 _form = new HRSFX065000();

				if (_isAttached)
					_form.Owner = Workspace.Parent;
				else
					_form.Owner = this;

				_form.StartPosition = FormStartPosition.Manual;
				_form.Location = CommonUtility.GetCenterLocation(this, _form.Bounds);

				_form.ShowInTaskbar = false;
				HRSFX065000.ShowInstance(_form);
				
				HRSFX065000.FormInstance.BringToFront();
			}
		}

        Penguin.Dialogs.HRSFX024001 frm;
        private void btnAllCLoseSettlement_Click(object sender, EventArgs e)
        {
            // The settlement dialog is kept in a field: created and centred the first time,
            // reloaded when reused.
            if(frm == null || frm.IsDisposed)
            {
                frm = new Penguin.Dialogs.HRSFX024001();

                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = CommonUtility.GetCenterLocation(this, frm.Bounds);

                HRSFX002000.MakeValidFormLocation(frm);
            }
            else
            {
                frm.LoadData();
            }
            
            // Shown modally over the top-most form.
            frm.ShowDialog(CommonUtility.GetTopMostForm(this));
        }
        private void closeOder_Click(object sender, EventArgs e)
		{
            if (m_iRunningWS == false)
			{
				// Same rules as CallMarketClose, plus the busy guard.
				if ((HRSFX063000.FormInstance != null) && (!HRSFX063000.FormInstance.IsDisposed))
				{
				ResourceManager msg = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
				CommonUtility.ShowMessage(msg.GetString("pkg_close_not_order", Culture), "", msg.GetString("00B1", Culture), this);
				}
				else
				{
					List<CloseOrderParas> dataSender = dataSendfrm66();
				if (dataSender.Count > 0)
				{
					if ((HRSFX066000.FormInstance == null) || (HRSFX066000.FormInstance.IsDisposed))
					{
						HRSFX066000 frm = new HRSFX066000(dataSender);

						if (_isAttached)
							frm.Owner = Workspace.Parent;
						else
							frm.Owner = this;

						frm.StartPosition = FormStartPosition.Manual;
						frm.Location = CommonUtility.GetCenterLocation(this, frm.Bounds);
						frm.ShowInTaskbar = false;
						HRSFX066000.ShowInstance(frm);
					}
					else
					{
						HRSFX066000.FormInstance.Activate();
					}
				}
				}
			}
		}

		private List<CloseOrderParas> dataSendfrm66()
		{
			RawPosition _rawPos = RawPosition.Instance();
			List<CloseOrderParas> dataSend = new List<CloseOrderParas>();
			if (m_positionSumUp.SelectedRows.Count > 0)
			{
				// The selected row's pair text is matched against column 0 of the table to find
				// its symbol code.
				string currencyPairCode = m_positionSumUp.SelectedRows[0].Cells["column" + 0].Value.ToString();
				for (int i = 0; i < _rawPos.InitPositionSearchService.PositiontSearchDtos.Count; i++)
				{
					string symbolCode = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].SymbolCode;
					string symbolCode1 = null;
					// The symbol code is looked up again for each position; the result is the same
					// on every pass.
					for (int j = 0; j < m_tbData.Rows.Count; j++)
					{
						if (currencyPairCode.Equals(m_tbData.Rows[j]["column" + 0].ToString()))
						{
							symbolCode1 = m_tbData.Rows[j]["column" + 0 + "CurrencyPairCode"].ToString();
							break;
						}
					}
					// Every position of that symbol goes in, both sides, each closed in full
					// (closed lot equals remaining lot).
					if (symbolCode1 != null && symbolCode1.Equals(symbolCode))
					{
						CloseOrderParas item = new CloseOrderParas();
						item.positionID = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].PositionId;
						item.currencyPairText = currencyPairCode;
						item.currencyPairCode = symbolCode1;
						// Side is parsed as an int, so a non-numeric side throws.
						item.orderType = Int32.Parse(_rawPos.InitPositionSearchService.PositiontSearchDtos[i].Side);
						item.remainedLOT = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty;
						item.closedLOT = item.remainedLOT;
						item.dealtPrice = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice;
						item.appraisalProfitLoss = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].TotalProfitLoss;
						item.tradeUnit = "1";
						item.dealingDateTime = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].ExecDateTime;
						// A text of the form yyyy.MM.dd.HH.mm.ss becomes yy/MM/dd HH:mm:ss; the
						// date needs six dot-separated parts and a first part of at least four
						// characters.
						if (item.dealingDateTime != string.Empty)
						{
							string[] date = item.dealingDateTime.Split('.');
							item.dealingDateTime = date[0].Substring(2, 2) + "/" + date[1] + "/" + date[2] + " " + date[3] + ":" + date[4] + ":" + date[5];
						}
						dataSend.Add(item);
					}
				}
			}
			return dataSend;
		}

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
			// Push subscriptions are removed so the closed form gets no more updates.
			PositionUpdateManager.PositionSummaryChanged -= PushPositionThread_UpdatePositionSummary;
			PositionUpdateManager.PositionSummaryRefreshed -= PushPositionThread_UpdatePositionSummaryRate;

			if (CommonValue.g_ByiServer != (int)CommonValue.ServerType.PFGOLD)
            {
                PushRateThread.ChangeAmountSpecified -= PushRateThread_ChangeAmountSpecified;
            }

            // The user template takes the visible count, close-button mode, full column order with
            // widths, summary visibility and the form's location info.
            PositionSummaryUSerTemplateSetting.Instance().ColumnList.Clear();
            PositionSummaryUSerTemplateSetting.Instance().DisplayColumn = m_ColDisPlayCount;
            PositionSummaryUSerTemplateSetting.Instance().DisplayCloseButtonMode = displayCloseButtonMode;
            for (int i = 0; i < m_ColListFromTbSetting.Count; i++)
            {
                PositionSummaryUSerTemplateSetting.Instance().ColumnList.Add(
                    new GridViewColumnSetting(m_positionSumUp.Columns[m_ColListFromTbSetting[i]].Name, m_positionSumUp.Columns[m_ColListFromTbSetting[i]].Width));
            }
            PositionSummaryUSerTemplateSetting.Instance().IsShowSummaryData = chkDisplaySummary.Checked;
            PositionSummaryUSerTemplateSetting.Instance().PositionSummaryFormInfo = Workspace.FormInfo.CreateInfoFromForm(this,
                AttachedInfo._order);
        }

        private void updateData()
        {
            // Reads the position summary snapshot held by RawPosition; a null list leaves the
            // table untouched.
            List<OtcPositionSummaryDto> dto = RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos;
            if (dto == null)
            {
                return;
            }
            // All rows are cleared, then inserted again in symbol-sequence order.
            m_tbData.Rows.Clear();
            InsertPositionSymmary(dto.ToArray());
        }

		private void pkSellCloseOrderLeft_Click(object sender, EventArgs e)
		{
			if (m_iRunningWS == false)
			{

				if (HRSFX064000.FormInstance == null || HRSFX064000.FormInstance.IsDisposed)
				{
					// The sell half sends case 0 with side 2, using the default close method.
					HRSFX064000 _form = new HRSFX064000(sendDataToFrm64(0, 2));

					if (_isAttached)
						_form.Owner = Workspace.Parent;
					else
						_form.Owner = this;

					_form.StartPosition = FormStartPosition.Manual;
					_form.Location = new Point(-1000, -1000);
					_form.ShowInTaskbar = false;
					_form.Location = CommonUtility.GetCenterLocation(this, _form.Bounds);
					HRSFX064000.ShowInstance(_form);
                }
				else
				{
					HRSFX064000.FormInstance.Activate();
				}
			}
		}

		private PackageCloseOrderParas sendDataToFrm64(int sender, int codeSellBuy)
		{
			List<PositionParas> dataSender64 = new List<PositionParas>();
			RawPosition _rawPos = RawPosition.Instance();

			// Expects a selected row; the package buttons and menus that call it are enabled by
			// buttonStatus only when one is selected.
			string currencyPairText = m_positionSumUp.SelectedRows[0].Cells["column" + 0].Value.ToString();
			string symbolCodeOfRow = currencyPairText;
			for (int j = 0; j < m_tbData.Rows.Count; j++)
			{
				if (currencyPairText.Equals(m_tbData.Rows[j]["column" + 0].ToString()))
				{
					symbolCodeOfRow = m_tbData.Rows[j]["column" + 0 + "CurrencyPairCode"].ToString();
					break;
				}
			}
			// The pair's symbol code comes from the table row, falling back to the displayed text
			// when no row matches.
			CURRENCYPAIR currencyPair = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(symbolCodeOfRow);
			if (currencyPair != null)
			{
				int decimalDigit;
				// An unparsable digit count leaves decimalDigit at 0 for price formatting.
				Int32.TryParse(currencyPair.DecimalEffectiveDigit, out decimalDigit);
				for (int i = 0; i < _rawPos.InitPositionSearchService.PositiontSearchDtos.Count; i++)
				{
					// Only positions of this symbol on the requested side are listed, each
					// pre-selected and closed in full.
					if (currencyPair.SymbolCode.Equals(_rawPos.InitPositionSearchService.PositiontSearchDtos[i].SymbolCode) 
					    && codeSellBuy.ToString().Equals(_rawPos.InitPositionSearchService.PositiontSearchDtos[i].Side))
					{
						PositionParas item = new PositionParas();
						item.IsSelected = true;
						item.positionID = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].PositionId;
						item.currencyPairCode = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].SymbolCode;
						item.currencyPair = currencyPairText;
						item.sellBuyType = codeSellBuy;
						item.remainLotNumber = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty;
						item.dealingLotNumber = item.remainLotNumber;
						item.dealingPrice = CommonUtility.FormatDecimalText(_rawPos.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice, decimalDigit);
						item.appraisalRate = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].EvaluationPrice;
						item.pipProfitLoss = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].PipProfitLoss;
						item.positionProfitLoss = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].UnfixedYenProfitLoss;
						item.unrealizedSwap = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].OpenSwapProfitLoss;
						item.appraisalProfitLoss = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].TotalProfitLoss;
						item.dealingDateTime = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].ExecDateTime;
						item.positionLockStatus = _rawPos.InitPositionSearchService.PositiontSearchDtos[i].PositionLockStatus;
						// Same yyyy.MM.dd.HH.mm.ss to yy/MM/dd HH:mm:ss conversion as
						// dataSendfrm66.
						if (item.dealingDateTime != string.Empty)
						{
							string[] date1 = item.dealingDateTime.Split('.');
							item.dealingDateTime = date1[0].Substring(2, 2) + "/" + date1[1] + "/" + date1[2] + " " + date1[3] + ":" + date1[4] + ":" + date1[5];
						}
						dataSender64.Add(item);
					}
				}
			}
			// An unknown symbol still yields a parameter object, with an empty position list.
			var dataSender = new PackageCloseOrderParas();
			dataSender.ListPosition = dataSender64;
			switch(sender)
			{
				case 0:
                    // Case 0 uses the user's default close method, with 7 replaced by 1; the
                    // default execution condition is copied unless it is 9999, in which case none
                    // is set.
                    if (InitValueSetting.Instance().CloseMethod == 7)
                    {
                        dataSender.OrderMethod = 1;
                    }
                    else
                    {
                        dataSender.OrderMethod = InitValueSetting.Instance().CloseMethod;
                    }
                    if (InitValueSetting.Instance().CloseExeCondition != 9999)
                        dataSender.ExeCondition = InitValueSetting.Instance().CloseExeCondition;
					break;
				// Cases 1 to 12 are the twelve menu entries, each with a fixed method and
				// condition; cases 5 and 9 set the method only.
				case 1:
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 1;
					break;
				case 2:
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 2;
					break;
				case 3:
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 3;
					break;
				case 4:
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 9;
					break;
				case 5:
					dataSender.OrderMethod = 5;
					break;
				case 6:
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 10;
					break;
				case 7:
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 11;
					break;
				case 8:
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 12;
					break;
                case 9:
					dataSender.OrderMethod = 2;
					break;
                case 10:
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 14;
					break;
				case 11:
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 15;
					break;
				case 12:
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 16;
					break;
				default:
					// Any other number falls back to method 1 with condition 1.
					dataSender.OrderMethod = 1;
					dataSender.ExeCondition = 1;
					break;
			}
			
			return dataSender;
		}
		
		private void pkBuyCloseOrderLeft_Click(object sender, EventArgs e)
		{
			if (m_iRunningWS == false)
			{

				if (HRSFX064000.FormInstance == null || HRSFX064000.FormInstance.IsDisposed)
				{
					// The buy half sends case 0 with side 1.
					HRSFX064000 _form = new HRSFX064000(sendDataToFrm64(0, 1));

					if (_isAttached)
						_form.Owner = Workspace.Parent;
					else
						_form.Owner = this;

					_form.StartPosition = FormStartPosition.Manual;
					_form.Location = new Point(-1000, -1000);
					_form.ShowInTaskbar = false;
					_form.Location = CommonUtility.GetCenterLocation(this, _form.Bounds);
					HRSFX064000.ShowInstance(_form);
                }
				else
				{
					HRSFX064000.FormInstance.Activate();
				}
			}
		}

		private void HRSFX024000_Load(object sender, EventArgs e)
		{
			
			// Fills both grids from the current snapshot before the saved column layout is
			// applied.
			InitGridViewData();
			InitSummaryGridViewData();
			
			if (m_ColListFromTbSetting != null)
			{
				StringCollection tempcol = new StringCollection();
				// Only the first m_ColDisPlayCount names are displayed, in stored order.
				for (int i = 0; i < m_ColDisPlayCount; i++)
				{
					tempcol.Add(m_ColListFromTbSetting[i]);
				}
				displayColTableSetting(tempcol);
			}
			//Summary
			ChkDisplaySummary_CheckedChanged(chkDisplaySummary, null);

            // The summary grid clears any selection as soon as it appears, so it never shows a
            // selected cell.
            gvDisplaySummary.dataGridview.SelectionChanged += DataGridview_SelectionChanged;
		}

		private void DataGridview_SelectionChanged(object sender, EventArgs e)
		{
            gvDisplaySummary.dataGridview.ClearSelection();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

		    if (m_positionSumUp != null)
		    {
                // Clears the selection that binding leaves on the first row.
                m_positionSumUp.ClearSelection();
            }
			
			// From here OnVisibleChanged may refresh the buttons.
			_isLoadCompleted = true;
			// Column drag-drop is enabled only after showing, and its handler keeps
			// m_ColListFromTbSetting in the dragged order.
			gridviewCustom1.dataGridview.EnableDragDrop();
			gridviewCustom1.dataGridview.AfterChangedColumnByDragDrop += DataGridview_AfterChangedColumnByDragDrop;
			//Summary
			chkDisplaySummary.CheckedChanged += ChkDisplaySummary_CheckedChanged;
			
            // The check marks follow the mode loaded from settings; index 0 is Right and index 1
            // is Left.
            if (displayCloseButtonMode == (int)DisplayCloseButtonMode.Right)
            {
                ((ToolStripMenuItem)toolStrip_CloseButtonLocation.DropDownItems[0]).Checked = true;
                ((ToolStripMenuItem)toolStrip_CloseButtonLocation.DropDownItems[1]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)toolStrip_CloseButtonLocation.DropDownItems[0]).Checked = false;
                ((ToolStripMenuItem)toolStrip_CloseButtonLocation.DropDownItems[1]).Checked = true;
            }
            
            // The designer layout is Right, so a loaded Left mode is applied once here and sizes
            // recomputed.
            if (displayCloseButtonMode == (int) DisplayCloseButtonMode.Left)
            {
                UpdateLayoutByCloseOrderButtonLocation();
                OnResize(null);
            }
		}
		
		private void ChkDisplaySummary_CheckedChanged(object sender, EventArgs e)
		{
			// Shows or hides the summary grid, and OnResize then gives the freed or taken height
			// to the position grid.
			if (chkDisplaySummary.Checked)
			{
				gvDisplaySummary.Visible = true;
			}
			else
			{
				gvDisplaySummary.Visible = false;
			}
			OnResize(null);
		}
		
		private void DataGridview_AfterChangedColumnByDragDrop(int srcIndex, int srcDisplayIndex, int toIndex, int toDisplayIndex)
		{
			
			// Names of the dragged column and of the column it was dropped on.
			string colName = gridviewCustom1.dataGridview.Columns[srcIndex].Name;
			//col名
			string targetColName = gridviewCustom1.dataGridview.Columns[toIndex].Name;

			//muton table tu vi tri ma keo den
			//xoa col tu col name
			m_ColListFromTbSetting.Remove(colName);
			// With the one-click column at slot 0, data display slot n is list position n - 1.
			if (m_colOneClickDisplay)
			{
				// A drop past the end is clamped, so the name is appended.
				if (toDisplayIndex - 1 > m_ColListFromTbSetting.Count)
				{
					toDisplayIndex = m_ColListFromTbSetting.Count + 1;
				}
				m_ColListFromTbSetting.Insert(toDisplayIndex - 1, colName);// chen col name ao vi tri ma neu nha chuot`
			}
			else
			{
				// Without that column, the display slot is the list position; with 13 names left
				// and a drop at slot 20 the name goes to position 13, the end.
				if (toDisplayIndex > m_ColListFromTbSetting.Count)
				{
					toDisplayIndex = m_ColListFromTbSetting.Count;
				}
				m_ColListFromTbSetting.Insert(toDisplayIndex, colName);// chen col name ao vi tri ma neu nha chuot
			}
		}

       protected override void UpdateLayoutAfterCopyMinimize()
        {
            base.UpdateLayoutAfterCopyMinimize();
            // Changing the width by one and back raises two resizes, so the grid lays itself out
            // again at the same final width.
            gridviewCustom1.Width = gridviewCustom1.Width + 1;
            gridviewCustom1.Width = gridviewCustom1.Width - 1;
        }

        public void LoadLayoutFromUserTemplate()
        {
            StringCollection tempcol = new StringCollection();
            m_colWith = new StringCollection();
            m_ColListFromTbSetting = new StringCollection();
            // Same rebuild as LoadXMLSetting, but from the user template, with the same legacy
            // 12-name completion and padding.
            m_ColDisPlayCount = PositionSummaryUSerTemplateSetting.Instance().DisplayColumn;
            var i = 0;
            foreach (GridViewColumnSetting settingData in PositionSummaryUSerTemplateSetting.Instance().ColumnList)
            {
                if (i < m_ColDisPlayCount)
                {
                    tempcol.Add(settingData.Name);
                    m_colWith.Add(settingData.Width.ToString());
                }
                m_ColListFromTbSetting.Add(settingData.Name);
                i++;
            }
            if (PositionSummaryUSerTemplateSetting.Instance().ColumnList.Count == 12)
            {
                for (int u = 12; u < TOTAL_NUMBER_COLUMN; u++)
                {
                    m_ColListFromTbSetting.Insert(m_ColDisPlayCount, m_positionSumUp.Columns[u + 1].Name);

                    tempcol.Add(m_positionSumUp.Columns[u + 1].Name);
                    m_colWith.Add(m_positionSumUp.Columns[u + 1].Width.ToString());

                    m_ColDisPlayCount++;
                }
            }
            // Shorter lists are padded with the remaining grid column names in grid order.
            if (m_ColListFromTbSetting.Count < TOTAL_NUMBER_COLUMN)
            {
                for (int u = m_ColListFromTbSetting.Count + 1; u <= TOTAL_NUMBER_COLUMN; u++)
                {
                    m_ColListFromTbSetting.Add(m_positionSumUp.Columns[u].Name);
                }
            }
            loadColFromSetting(tempcol, m_colWith);
            
            // info 
            aLst_ColumnWidthOrigin.Clear();
            // The applied widths become the unscaled originals for font scaling.
            for (int i1 = 0; i1 < TOTAL_NUMBER_COLUMN; i1++)
            {
                aLst_ColumnWidthOrigin.Add(m_positionSumUp.Columns[i1 + 1].Width.ToString());
            }
            // Applies the template's form state without its location, then marks the panel active.
            UpdateStateWithoutLocation(Workspace.SelecedtIndex, PositionSummaryUSerTemplateSetting.Instance().PositionSummaryFormInfo);
            mdiControlPanel1.Actived = true;
            // The mode and summary visibility are set last; setting Checked runs the summary
            // handler once OnShown has attached it.
            displayCloseButtonMode = PositionSummaryUSerTemplateSetting.Instance().DisplayCloseButtonMode;
            chkDisplaySummary.Checked = PositionSummaryUSerTemplateSetting.Instance().IsShowSummaryData;
        }

        protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			
			// Panel and layout are 16 px narrower than the client area, the grid 21 px narrower.
			panel1.Width = this.DisplayRectangle.Width - 16;
			flMainLayout.Width = this.DisplayRectangle.Width -16;
			flMainLayout.Height = this.DisplayRectangle.Height -30;

			if (this.DisplayRectangle.Width - 15 >= 0)
			{
				gridviewCustom1.Width = this.DisplayRectangle.Width - 21;
			}
			
			// With the summary shown at 75 px and a 300 px client height, the grid gets 300 - 75 -
			// 6 - 69 = 150 px in Right mode, and 23 px less in Left mode.
			if (this.DisplayRectangle.Height - 69 >= 0)
			{
			    if (chkDisplaySummary.Checked)
			    {
			        if (displayCloseButtonMode == (int) DisplayCloseButtonMode.Right)
			        {
			            gridviewCustom1.Height = this.DisplayRectangle.Height - gvDisplaySummary.Height - 6 - 69;
			        }
			        else
			        {
			            gridviewCustom1.Height = this.DisplayRectangle.Height - gvDisplaySummary.Height - 6 - 69 - positionAllCloseHeight;
			        }
			    }
			    else
			    {
			        if (displayCloseButtonMode == (int) DisplayCloseButtonMode.Right)
			        {
			            gridviewCustom1.Height = this.DisplayRectangle.Height - 69;
			        }
			        else
			        {
                        gridviewCustom1.Height = this.DisplayRectangle.Height - 69 - positionAllCloseHeight;
			        }
			    }
			}

			// One-click mode places the extra buttons and returns before Invalidate.
			if (m_isOnClick == 1)
			{
		     	limitSizeBtnOneClick();
		     	return;
			}
			else
			{
				limitSizeBtn();
			}
            

			this.Invalidate();
		}


		private void limitSizeBtn()
		{
			// With the designer sizes the sum is 1 + 110 + 110 + 15 + 15 + 110 + 100 + 80 + 89 +
			// 25 = 655 px, the width needed for every button on one row.
			int LimitSize = closeOder.Location.X + closeOder.Width + pkSellCloseOrderLeft.Width + pkSellCloseOrderRight.Width + pkBuyCloseOrderRight.Width + pkBuyCloseOrderLeft.Width + btnAllCloseSettlement.Width + allCloseOrder.Width + chkDisplaySummary.Width + 3 + 6 + 16;

			if (allCloseOrder != null)
			{
			    if (displayCloseButtonMode == (int) DisplayCloseButtonMode.Right)
			    {
			        // When there is room the all-close button sits at the right edge, 19 px from
			        // it when attached and 35 px when detached.
			        if (this.DisplayRectangle.Width > LimitSize)
			        {
			            if (_isAttached)
			                allCloseOrder.Left = this.Width - allCloseOrder.Width - 19;
			            else
			                allCloseOrder.Left = this.Width - allCloseOrder.Width - 35;
			        }
			        else
			        {
			            // Otherwise it follows directly after the other buttons and the check box.
			            allCloseOrder.Left = closeOder.Location.X + closeOder.Width + pkSellCloseOrderLeft.Width + pkSellCloseOrderRight.Width + pkBuyCloseOrderRight.Width + btnAllCloseSettlement.Width + pkBuyCloseOrderLeft.Width + chkDisplaySummary.Width + 3 + 9;
			        }
			    }
				else
			    {
			        // In Left mode it lines up under the close button.
			        allCloseOrder.Left = closeOder.Left;
			    }
			}
		}

		private void limitSizeBtnOneClick()
		{
			// Same rule as limitSizeBtn, with the start button's width and extra spacing added.
			int LimitSize = closeOder.Location.X + closeOder.Width + pkSellCloseOrderLeft.Width + pkSellCloseOrderRight.Width + pkBuyCloseOrderRight.Width + pkBuyCloseOrderLeft.Width + btnAllCloseSettlement.Width + allCloseOrder.Width + m_starBtn.Width + chkDisplaySummary.Width + 3 + 18 + 2 + 11; 
			if (allCloseOrder != null && m_starBtn != null && m_endBtn != null)
			{
			    if (displayCloseButtonMode == (int) DisplayCloseButtonMode.Right)
			    {
			        if (this.DisplayRectangle.Width > LimitSize)
			        {
			            // With room, the all-close button and the start button share the right
			            // edge with a 2 px gap; the end button takes the start button's place.
			            if (!_isAttached)
			            {
			                allCloseOrder.Left = this.Width - allCloseOrder.Width - m_starBtn.Width - 2 - 20 - 19; // 右
			                m_starBtn.Left = this.Width - m_starBtn.Width - 20 - 19; // 右
			                m_endBtn.Left = m_starBtn.Left;
			            }
			            else
			            {
			                allCloseOrder.Left = this.Width - allCloseOrder.Width - m_starBtn.Width - 2 - 22; // 右
			                m_starBtn.Left = this.Width - m_starBtn.Width - 22; // 右
			                m_endBtn.Left = m_starBtn.Left;
			            }
			        }
			        else
			        {
			            // Without room, they follow the other buttons from the left.
			            allCloseOrder.Left = closeOder.Location.X + closeOder.Width + pkSellCloseOrderLeft.Width + pkSellCloseOrderRight.Width + pkBuyCloseOrderRight.Width + btnAllCloseSettlement.Width + pkBuyCloseOrderLeft.Width + chkDisplaySummary.Width + 3 + 12;
			            m_starBtn.Left = allCloseOrder.Left + allCloseOrder.Width + 2; // 左
			            m_endBtn.Left = m_starBtn.Left;
			        }
				}
                else
			    {
                    //  左
                    m_starBtn.Left = allCloseOrder.Left + allCloseOrder.Width + 2;
			        m_endBtn.Left = m_starBtn.Left;
			    }
				// The one-click buttons share the all-close button's row in either mode.
				m_starBtn.Top = m_endBtn.Top = allCloseOrder.Top;
			}
		}

		public void processOneClick()
		{
			// Setting 0 removes the one-click buttons and column; any other value creates the
			// start and end buttons.
			m_isOnClick = OperationSetting.Instance().UsedOneClickClose;
			if (m_isOnClick == 0)
			{
				removeButtonOneClick();
				limitSizeBtn();
			}
			else
			{
				createButtonOneclick();
			}
		}
		
		public override void FontSize(int size)
		{
			// Before rescaling, a column whose width differs from the width written at the last
			// scaling was resized by the user, so its original is recomputed as current width
			// divided by the old ratio: 180 at ratio 1.2 gives 150.
			if (aLst_ColumnWidthChange.Count  > 0)
			{
				ArrayList aLstColumnWCurrent = new ArrayList();
                for (int i = 0; i < TOTAL_NUMBER_COLUMN; i++)
				{
					aLstColumnWCurrent.Add(gridviewCustom1.dataGridview.Columns[i + 1].Width.ToString());
				}

				for (int i = 0; i < aLst_ColumnWidthChange.Count; i++)
				{
					if (!aLst_ColumnWidthChange[i].ToString().Equals(aLstColumnWCurrent[i].ToString()))
					{
						int r = (int)Math.Round((Int32.Parse(aLstColumnWCurrent[i].ToString()) / fRatio));
						aLst_ColumnWidthOrigin[i] = r.ToString();
					}
				}
			}

            // The summary columns get the same recomputation.
            if (aLst_SummaryColumnWidthChange.Count > 0)
            {
                ArrayList aLstSummaryColumnWCurrent = new ArrayList();
                for (int i = 0; i < TOTAL_SUMMARY_COLUMN; i++)
                {
                    aLstSummaryColumnWCurrent.Add(gvDisplaySummary.dataGridview.Columns[i].Width.ToString());
                }

                for (int i = 0; i < aLst_SummaryColumnWidthChange.Count; i++)
                {
                    if (!aLst_SummaryColumnWidthChange[i].ToString().Equals(aLstSummaryColumnWCurrent[i].ToString()))
                    {
                        int r = (int)Math.Round((Int32.Parse(aLstSummaryColumnWCurrent[i].ToString()) / fRatio));
                        aLst_SummaryColumnWidthOrigin[i] = r.ToString();
                    }
                }
            }
			// Thay đổi Font
			if (size == 0)
			{
                // Both grids take the font matching the size, and fRatio is set for scaling the
                // widths.
                gvDisplaySummary.dataGridview.Font = FxCrDefaultValue.Instance().LetterSizeSmallFont;
                gvDisplaySummary.dataGridview.RowsDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeSmallFont;
                gvDisplaySummary.dataGridview.ColumnHeadersDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeSmallFont;

                m_positionSumUp.Font = FxCrDefaultValue.Instance().LetterSizeSmallFont;
                m_positionSumUp.RowsDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeSmallFont;
                m_positionSumUp.ColumnHeadersDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeSmallFont;

                fRatio = 0.86f;
			}
			else if (size == 1)
			{
                gvDisplaySummary.dataGridview.Font = FxCrDefaultValue.Instance().LetterSizeRegularFont;
                gvDisplaySummary.dataGridview.RowsDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeRegularFont;
                gvDisplaySummary.dataGridview.ColumnHeadersDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeRegularFont;

                m_positionSumUp.Font = FxCrDefaultValue.Instance().LetterSizeRegularFont;
                m_positionSumUp.RowsDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeRegularFont;
                m_positionSumUp.ColumnHeadersDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeRegularFont;

                fRatio = 1;
			}
			else if (size == 2)
			{
                gvDisplaySummary.dataGridview.Font = FxCrDefaultValue.Instance().LetterSizeBigFont;
                gvDisplaySummary.dataGridview.RowsDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeBigFont;
                gvDisplaySummary.dataGridview.ColumnHeadersDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeBigFont;

                m_positionSumUp.Font = FxCrDefaultValue.Instance().LetterSizeBigFont;
                m_positionSumUp.RowsDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeBigFont;
                m_positionSumUp.ColumnHeadersDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeBigFont;

                fRatio = 1.2f;
			}
			else if (size == 3)
			{
                gvDisplaySummary.dataGridview.Font = FxCrDefaultValue.Instance().LetterSizeVeryBigFont;
                gvDisplaySummary.dataGridview.RowsDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeVeryBigFont;
                gvDisplaySummary.dataGridview.ColumnHeadersDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeVeryBigFont;

                m_positionSumUp.Font = FxCrDefaultValue.Instance().LetterSizeVeryBigFont;
                m_positionSumUp.RowsDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeVeryBigFont;
                m_positionSumUp.ColumnHeadersDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeVeryBigFont;

                fRatio = 1.45f;
			}
			else if (size == 4)
			{
                gvDisplaySummary.dataGridview.Font = FxCrDefaultValue.Instance().LetterSizeHugeFont;
                gvDisplaySummary.dataGridview.RowsDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeHugeFont;
                gvDisplaySummary.dataGridview.ColumnHeadersDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeHugeFont;

                m_positionSumUp.Font = FxCrDefaultValue.Instance().LetterSizeHugeFont;
                m_positionSumUp.RowsDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeHugeFont;
                m_positionSumUp.ColumnHeadersDefaultCellStyle.Font = FxCrDefaultValue.Instance().LetterSizeHugeFont;

                fRatio = 1.84f;
			}

			// Row heights follow the new font, then widths are scaled from the originals.
			autoRowsSize(m_positionSumUp);
			autoRowHeght(size);
			
			base.FontSize(size);
		}

		private void autoRowsSize(DataGridView _dgv)
		{
			_dgv.SuspendLayout();
			
			// Rows and headers of both grids get the font height plus 10 px.
			int fontHeight = CommonUtility.GetFontHeight() + 10;
			_dgv.ColumnHeadersHeight =  _dgv.RowTemplate.Height = fontHeight;
			
			for (int i = 0; i < _dgv.Rows.Count; i++)
			{
				_dgv.Rows[i].Height = fontHeight;
			}
			_dgv.ResumeLayout();
			
			// Summary
			gvDisplaySummary.dataGridview.SuspendLayout();
			
			gvDisplaySummary.dataGridview.ColumnHeadersHeight =  gvDisplaySummary.dataGridview.RowTemplate.Height = fontHeight;
			
			for (int i = 0; i < gvDisplaySummary.dataGridview.Rows.Count; i++)
			{
				gvDisplaySummary.dataGridview.Rows[i].Height = fontHeight;
			}
			
			// The summary area fits a header and two rows: a 22 px row height gives 68 px.
			gvDisplaySummary.Height = fontHeight * 3 +  2;
			gvDisplaySummary.dataGridview.ResumeLayout();
		}

		private void autoRowHeght(int size)
        {
			int totalWidth = 0;
            for (int i = 1; i <= TOTAL_NUMBER_COLUMN; i++)
			{
				// Each width is original times ratio, rounded up: 120 at ratio 1.2 gives 144, 125
				// at 1.45 gives 182.
				gridviewCustom1.dataGridview.Columns[i].Width = (int)Math.Ceiling(Int32.Parse(aLst_ColumnWidthOrigin[i - 1].ToString()) * fRatio);
			}

			// The scaled widths are written down so the next FontSize call can spot user resizes.
			aLst_ColumnWidthChange.Clear();
			
            for (int i = 0; i < TOTAL_NUMBER_COLUMN; i++)
			{
				aLst_ColumnWidthChange.Add(gridviewCustom1.dataGridview.Columns[i].Width.ToString());
			}

            for (int i = 0; i < TOTAL_SUMMARY_COLUMN; i++)
            {
                gvDisplaySummary.dataGridview.Columns[i].Width = (int)Math.Ceiling(Int32.Parse(aLst_SummaryColumnWidthOrigin[i].ToString()) * fRatio);
                totalWidth = totalWidth + gvDisplaySummary.dataGridview.Columns[i].Width;
            }
            // The summary grid's width is the sum of its column widths plus 2 px.
            gvDisplaySummary.Width = totalWidth + 2;
        }

        private void createButtonOneclick()
		{
			// Nothing happens when both buttons already exist.
			if (m_starBtn != null && m_endBtn != null)
			{
				return;
			}
			m_starBtn = new PCButton();
			m_starBtn.Size = new System.Drawing.Size(115, 21);
			m_starBtn.Text = m_RmFrm23.GetString("start_1_click_close", _culInfo);
			// The start button starts near the right edge on the all-close button's row;
			// limitSizeBtnOneClick then places it.
			m_starBtn.Location = new Point(this.Width - m_starBtn.Width - 20, allCloseOrder.Location.Y);
			m_starBtn.UseVisualStyleBackColor = true;
			m_starBtn.TabIndex = 0;
			m_starBtn.TabStop = false;
			m_Tooltip.SetToolTip(m_starBtn, m_RmFrm23.GetString("tt_star_1_click_close", _culInfo));
			m_starBtn.Click += star_btn_Click;
			
			m_endBtn = new PCButton();
			m_endBtn.Size = new System.Drawing.Size(115, 21);
			m_endBtn.Text = m_RmFrm23.GetString("end_1_click_close", _culInfo);
			m_endBtn.Location = new Point(this.Width - m_endBtn.Width - 20, allCloseOrder.Location.Y);
			m_endBtn.UseVisualStyleBackColor = true;
			m_endBtn.TabIndex = 0;
			m_endBtn.TabStop = false;
			// The end button stays hidden until the start button is clicked.
			m_endBtn.Visible = false;
			m_Tooltip.SetToolTip(m_endBtn, m_RmFrm23.GetString("tt_end_1_click_close", _culInfo));
			m_endBtn.Click += end_btn_Click;

			if (m_isOnClick == 1)
			{
				limitSizeBtnOneClick();
			}
            // Both buttons join the panel and are brought in front of the other buttons.
            panel1.Controls.Add(m_starBtn);
            panel1.Controls.Add(m_endBtn);
           

			m_starBtn.BringToFront();
			m_endBtn.BringToFront();
		}

		private void removeButtonOneClick()
		{
            // Removes both buttons and the one-click column; the fields become null, so
            // createButtonOneclick builds new ones next time.
            panel1.Controls.Remove(m_starBtn);
            panel1.Controls.Remove(m_endBtn);
            
			removeColumnButtonOneClick();
			
			m_starBtn = null;
			m_endBtn = null;
		}

		private void end_btn_Click(object sender, EventArgs e)
		{
			// Ending one-click mode swaps the buttons back and removes the column.
			m_endBtn.Visible = false;
			m_starBtn.Visible = true;
			// remove column
			removeColumnButtonOneClick();
		}

		private void star_btn_Click(object sender, EventArgs e)
		{
			// Starting one-click mode swaps the buttons and appends the column.
			m_starBtn.Visible = false;
			m_endBtn.Visible = true;
			createColumnButtonOneClick();
		}

		private void createColumnButtonOneClick()
		{
			DataGridViewButtonColumn btnColumn = new DataGridViewButtonColumn();
			// The column uses the themed custom cell, and a selected button cell shows the red
			// colour.
			btnColumn.CellTemplate = new DataGridViewCellCustomLeft(_theme);

			btnColumn.CellTemplate.Style.Padding = new Padding(10);
			btnColumn.CellTemplate.Style.SelectionBackColor = FxCrDefaultValue.Instance().RedColor;

			m_positionSumUp.Columns.Add(btnColumn);
			// The new column is last in the list but first on screen, 50 px wide, fixed in size
			// and frozen so it stays visible while scrolling.
			m_positionSumUp.Columns[m_positionSumUp.Columns.Count - 1].DisplayIndex = 0;
			m_positionSumUp.Columns[m_positionSumUp.Columns.Count - 1].Width = 50;
			m_positionSumUp.Columns[m_positionSumUp.Columns.Count - 1].Resizable = DataGridViewTriState.False;
			m_positionSumUp.Columns[m_positionSumUp.Columns.Count - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			m_positionSumUp.Columns[m_positionSumUp.Columns.Count - 1].Frozen = true;
			gridviewCustom1.dataGridview.Columns[0].HeaderCell = new DataGridViewColumnHeaderCell();

			// From here placement uses limitSizeBtnOneClick.
			m_isOnClick = 1;

			for (int i = 0; i < m_positionSumUp.Rows.Count; i++)
			{
				// Each existing row's button shows the one-click label in a 7-pt font.
				m_positionSumUp.Rows[i].Cells[gridviewCustom1.dataGridview.Columns.Count - 1].Value = m_RmFrm23.GetString("Btn_Text_1_click_close", _culInfo);
				m_positionSumUp.Rows[i].Cells[m_positionSumUp.Columns.Count - 1].Style.Font = new Font(FxCrDefaultValue.Instance().MessageFont.FontFamily, 7f);
			}
			// Set last, so handlers that test the flag see a complete column.
			m_colOneClickDisplay = true;
		}

		private void removeColumnButtonOneClick()
		{
			// Only the appended column is removed, and only if it is there; the flag is cleared
			// first.
			if (m_colOneClickDisplay == true)
			{
				m_colOneClickDisplay = false;
				gridviewCustom1.dataGridview.Columns.RemoveAt(gridviewCustom1.dataGridview.Columns.Count - 1);
				// With no remembered row the grid selection is cleared after the column goes.
				if(m_idRowSelected=="")
				{
				    m_positionSumUp.ClearSelection();
				}
			}
		}
		
		private void closeOder_MouseEnter(object sender, EventArgs e)
		{
			activeToolTip();
		}

		private void pkSellCloseOrderLeft_MouseEnter(object sender, EventArgs e)
		{
			activeToolTip();
		}
		
		private void pkSellCloseOrderRight_MouseEnter(object sender, EventArgs e)
		{
			activeToolTip();
		}

		private void pkBuyCloseOrderLeft_MouseEnter(object sender, EventArgs e)
		{
			activeToolTip();
		}
		
		private void pkBuyCloseOrderRight_MouseEnter(object sender, EventArgs e)
		{
			activeToolTip();
		}
		
		private void allCloseOrder_MouseEnter(object sender, EventArgs e)
		{
			activeToolTip();
		}

		private void activeToolTip()
		{
			// When tool tips are on, turning Active off and on again lets the tool tip show for
			// the button just entered.
			if (m_enableToolTip == true)
			{
				m_Tooltip.Active = false;
				m_Tooltip.Active = true;
			}
		}

		private void HRSFX024000_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Stops theme notifications, then releases resource managers, grid, tool tip, table
			// and lists and sets each field to null.
			ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
			
			if (m_RmFrm23 != null)
			    m_RmFrm23.ReleaseAllResources();
			m_RmFrm23 = null;
			
			if (m_RmFrm24 != null)
			    m_RmFrm24.ReleaseAllResources();
			m_RmFrm24 = null;
			
			if (m_positionSumUp != null)
			    m_positionSumUp.Dispose();
			m_positionSumUp = null;

			if(m_Tooltip != null)
			    m_Tooltip.Dispose();
			m_Tooltip = null;
			
			if(m_currentToolTipControl != null)
			    m_currentToolTipControl.Dispose();
			m_currentToolTipControl = null;
			
			if (m_tbData != null)
			{
				m_tbData.Clear();
				m_tbData.Dispose();
			}
			m_tbData = null;
			
			if(m_cbState != null)
				m_cbState.Clear();
			m_cbState = null;
			
			if (m_colWith != null)
				m_colWith.Clear();
			m_colWith = null;
			
			if (m_PosListSetting != null)
				m_PosListSetting.Clear();
			m_PosListSetting = null;
			
			if (m_ColListFromTbSetting != null)
				m_ColListFromTbSetting.Clear();
			m_ColListFromTbSetting = null;
			
			if (m_LstExitOrder != null)
				m_LstExitOrder.Clear();
			m_LstExitOrder = null;

			// Records in the default template that this form was present, with its attached
			// location; the size is the form's size when attached and the stored attached size
			// otherwise.
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm24000 = true;
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor24000.FormLocation = AttachedLocationMDI;
			if (Attached)
			{
				PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor24000.FormSize = Size;
			}
			else
			{
				PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor24000.FormSize = AttachedInfo._size;
			}
		}

		private string CalcProfitOrLoss(string total, string open)
		{
			try
			{
                // Total minus open, with an empty value counted as 0: "1200" and "300" give "900".
                double result = (string.IsNullOrEmpty(total) ? 0 : double.Parse(total)) - (string.IsNullOrEmpty(open) ? 0 : double.Parse(open));
				return result.ToString();
			}
			catch (Exception)
			{
				// Text that does not parse gives "0".
				return "0";
			}
		}

		private string FormatNumber(string value)
		{
			// Empty values show "-----"; others go through FormatPrice.
			if (!string.IsNullOrEmpty(value))
			{
				return CommonUtility.FormatPrice(value);
			}
			else return "-----";
		}
		
		private void toolStrip_PrintScreen_Click(object sender, EventArgs e)
		{
			int imgWidth = 0, imgHeight = 0;
			int displayWidth = gridviewCustom1.Width, displayHeight = gridviewCustom1.Height;
		
			// The printable size of the grid's contents is measured first.
			Common.CalculatePrintSize(gridviewCustom1.dataGridview, ref imgWidth, ref imgHeight, false);

			// A zero-width grid prints at the form's width; a wider measurement is clipped to the
			// grid's width.
			if (displayWidth == 0)
			{
				imgWidth = this.Width;
			}
			else if (displayWidth < imgWidth)
			{
				imgWidth = displayWidth;
			}

			// When the grid starts below the form's bottom edge nothing of it is printed.
			if (this.Height < gridviewCustom1.Location.Y)
			{
				displayHeight = 0;
			}
			else if (displayHeight < imgHeight)
			{
				imgHeight = displayHeight;
			}

			// The title image carries the form's text followed by " - ".
			Bitmap titleImage = Common.CreateBitmapImageFromString(this.Text + " - ", imgWidth, 0);

			// The grid is drawn to a bitmap, cropped to the measured size and printed under the
			// title; otherwise only the title is printed.
			if (displayWidth > 0 && displayHeight > 0)
			{
				Bitmap bitmapImg = new Bitmap(displayWidth, displayHeight);
				gridviewCustom1.DrawToBitmap(bitmapImg, new Rectangle(0, 0, displayWidth, displayHeight));
				Rectangle sourceRect = new Rectangle(0, 0, imgWidth, imgHeight);
				Bitmap cropImgPart = Common.CropImage(bitmapImg, sourceRect);
				Common.PrintImage(Common.MergeTwoImages(titleImage, cropImgPart));
			}
			else
			{
				Common.PrintImage(titleImage);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer-created components, such as the setting context menu, when
			// disposing.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: flMainLayout stacks panel1 (close, package, settlement and all-close
		/// buttons and the summary check box), then the summary grid, then the position grid, at
		/// the Right close-button positions; the Load and FormClosed handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mdiControlPanel1 = new MDIControlPanel();
			this.settingContextMenuStrip = new ContextMenuStrip(this.components);
			this.toolStrip_PrintScreen = new ToolStripMenuItem();
			this.clOrder = new PCButton();
			this.btnclOrder = new PCButton();
			this.allCloseOrder = new PCButton();
			this.pkBuyCloseOrderLeft = new PCButton();
			this.pkBuyCloseOrderRight = new PCButton();
			this.pkSellCloseOrderLeft = new PCButton();
			this.pkSellCloseOrderRight = new PCButton();
			this.closeOder = new PCButton();
			this.gridviewCustom1 = new GridviewCustom(true, false);
			this.gvDisplaySummary = new GridviewCustom(false, false);
			this.btnAllCloseSettlement = new PCButton();
			this.flMainLayout = new FlowLayoutPanel();
			this.chkDisplaySummary = new CheckBox();
			this.panel1 = new Panel();
			this.settingContextMenuStrip.SuspendLayout();
			this.flMainLayout.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mdiControlPanel1
			// 
			this.mdiControlPanel1.Attached = true;
			this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
			this.mdiControlPanel1.IsDisplayStandardButton = false;
			this.mdiControlPanel1.Location = new System.Drawing.Point(0, 0);
			this.mdiControlPanel1.Name = "mdiControlPanel1";
			this.mdiControlPanel1.PreventUpdate = false;
			this.mdiControlPanel1.Size = new System.Drawing.Size(596, 20);
			this.mdiControlPanel1.TabIndex = 106;
			// 
			// settingContextMenuStrip
			// 
			this.settingContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.settingContextMenuStrip.Items.AddRange(new ToolStripItem[] {
			this.toolStrip_PrintScreen});
			this.settingContextMenuStrip.Name = "settingContextMenuStrip";
			this.settingContextMenuStrip.Size = new System.Drawing.Size(70, 26);
			// 
			// toolStrip_PrintScreen
			// 
			this.toolStrip_PrintScreen.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStrip_PrintScreen.Name = "toolStrip_PrintScreen";
			this.toolStrip_PrintScreen.Size = new System.Drawing.Size(69, 22);
			this.toolStrip_PrintScreen.ToolTipText = "Print screen";
			this.toolStrip_PrintScreen.Click += new EventHandler(this.toolStrip_PrintScreen_Click);
			// 
			// clOrder
			// 
			this.clOrder.BackColor = System.Drawing.Color.Transparent;
			this.clOrder.Location = new System.Drawing.Point(-140, 49);
			this.clOrder.Name = "clOrder";
			this.clOrder.ReadOnly = false;
			this.clOrder.Size = new System.Drawing.Size(79, 21);
			this.clOrder.TabIndex = 104;
			this.clOrder.TabStop = false;
			this.clOrder.Text = null;
			this.clOrder.UseVisualStyleBackColor = false;
			// 
			// btnclOrder
			// 
			this.btnclOrder.BackColor = System.Drawing.Color.Transparent;
			this.btnclOrder.Location = new System.Drawing.Point(-65, 49);
			this.btnclOrder.Name = "btnclOrder";
			this.btnclOrder.ReadOnly = false;
			this.btnclOrder.Size = new System.Drawing.Size(15, 21);
			this.btnclOrder.TabIndex = 103;
			this.btnclOrder.TabStop = false;
			this.btnclOrder.Text = null;
			this.btnclOrder.UseVisualStyleBackColor = false;
			// 
			// allCloseOrder
			// 
			this.allCloseOrder.BackColor = System.Drawing.Color.Transparent;
			this.allCloseOrder.Location = new System.Drawing.Point(570, 4);
			this.allCloseOrder.Name = "allCloseOrder";
			this.allCloseOrder.ReadOnly = false;
			this.allCloseOrder.Size = new System.Drawing.Size(80, 21);
			this.allCloseOrder.TabIndex = 4;
			this.allCloseOrder.TabStop = false;
			this.allCloseOrder.Text = null;
			this.allCloseOrder.UseVisualStyleBackColor = false;
			this.allCloseOrder.Click += new EventHandler(this.allCloseOrder_Click);
			this.allCloseOrder.MouseEnter += new EventHandler(this.allCloseOrder_MouseEnter);
			// 
			// pkBuyCloseOrderLeft
			// 
			this.pkBuyCloseOrderLeft.BackColor = System.Drawing.Color.Transparent;
			this.pkBuyCloseOrderLeft.Location = new System.Drawing.Point(238, 4);
			this.pkBuyCloseOrderLeft.Name = "pkBuyCloseOrderLeft";
			this.pkBuyCloseOrderLeft.ReadOnly = false;
			this.pkBuyCloseOrderLeft.Size = new System.Drawing.Size(110, 21);
			this.pkBuyCloseOrderLeft.TabIndex = 5;
			this.pkBuyCloseOrderLeft.TabStop = false;
			this.pkBuyCloseOrderLeft.Text = null;
			this.pkBuyCloseOrderLeft.UseVisualStyleBackColor = false;
			this.pkBuyCloseOrderLeft.Click += new EventHandler(this.pkBuyCloseOrderLeft_Click);
			this.pkBuyCloseOrderLeft.MouseEnter += new EventHandler(this.pkBuyCloseOrderLeft_MouseEnter);
			// 
			// pkBuyCloseOrderRight
			// 
			this.pkBuyCloseOrderRight.BackColor = System.Drawing.Color.Transparent;
			this.pkBuyCloseOrderRight.Location = new System.Drawing.Point(346, 4);
			this.pkBuyCloseOrderRight.Name = "pkBuyCloseOrderRight";
			this.pkBuyCloseOrderRight.ReadOnly = false;
			this.pkBuyCloseOrderRight.Size = new System.Drawing.Size(15, 21);
			this.pkBuyCloseOrderRight.TabIndex = 6;
			this.pkBuyCloseOrderRight.TabStop = false;
			this.pkBuyCloseOrderRight.Text = null;
			this.pkBuyCloseOrderRight.UseVisualStyleBackColor = false;
			this.pkBuyCloseOrderRight.Click += new EventHandler(this.pkBuyCloseOrderRight_Click);
			this.pkBuyCloseOrderRight.MouseEnter += new EventHandler(this.pkBuyCloseOrderRight_MouseEnter);
			// 
			// pkSellCloseOrderLeft
			// 
			this.pkSellCloseOrderLeft.BackColor = System.Drawing.Color.Transparent;
			this.pkSellCloseOrderLeft.Location = new System.Drawing.Point(113, 4);
			this.pkSellCloseOrderLeft.Name = "pkSellCloseOrderLeft";
			this.pkSellCloseOrderLeft.ReadOnly = false;
			this.pkSellCloseOrderLeft.Size = new System.Drawing.Size(110, 21);
			this.pkSellCloseOrderLeft.TabIndex = 1;
			this.pkSellCloseOrderLeft.TabStop = false;
			this.pkSellCloseOrderLeft.Text = null;
			this.pkSellCloseOrderLeft.UseVisualStyleBackColor = false;
			this.pkSellCloseOrderLeft.Click += new EventHandler(this.pkSellCloseOrderLeft_Click);
			this.pkSellCloseOrderLeft.MouseEnter += new EventHandler(this.pkSellCloseOrderLeft_MouseEnter);
			// 
			// pkSellCloseOrderRight
			// 
			this.pkSellCloseOrderRight.BackColor = System.Drawing.Color.Transparent;
			this.pkSellCloseOrderRight.Location = new System.Drawing.Point(221, 4);
			this.pkSellCloseOrderRight.Name = "pkSellCloseOrderRight";
			this.pkSellCloseOrderRight.ReadOnly = false;
			this.pkSellCloseOrderRight.Size = new System.Drawing.Size(15, 21);
			this.pkSellCloseOrderRight.TabIndex = 2;
			this.pkSellCloseOrderRight.TabStop = false;
			this.pkSellCloseOrderRight.Text = null;
			this.pkSellCloseOrderRight.UseVisualStyleBackColor = false;
			this.pkSellCloseOrderRight.Click += new EventHandler(this.pkSellCloseOrderRight_Click);
			this.pkSellCloseOrderRight.MouseEnter += new EventHandler(this.pkSellCloseOrderRight_MouseEnter);
			// 
			// closeOder
			// 
			this.closeOder.BackColor = System.Drawing.Color.Transparent;
			this.closeOder.Location = new System.Drawing.Point(1, 4);
			this.closeOder.Name = "closeOder";
			this.closeOder.ReadOnly = false;
			this.closeOder.Size = new System.Drawing.Size(110, 21);
			this.closeOder.TabIndex = 3;
			this.closeOder.TabStop = false;
			this.closeOder.Text = null;
			this.closeOder.UseVisualStyleBackColor = false;
			this.closeOder.Click += new EventHandler(this.closeOder_Click);
			this.closeOder.MouseEnter += new EventHandler(this.closeOder_MouseEnter);
			// 
			// gridviewCustom1
			// 
			this.gridviewCustom1.Location = new System.Drawing.Point(3, 123);
			this.gridviewCustom1.Name = "gridviewCustom1";
			this.gridviewCustom1.PreventUpdate = false;
			this.gridviewCustom1.ShowButtonImage = true;
			this.gridviewCustom1.Size = new System.Drawing.Size(580, 146);
			this.gridviewCustom1.SortFlag = 1;
			this.gridviewCustom1.TabIndex = 107;
			// 
			// gvDisplaySummary
			// 
			this.gvDisplaySummary.Location = new System.Drawing.Point(3, 37);
			this.gvDisplaySummary.Name = "gvDisplaySummary";
			this.gvDisplaySummary.PreventUpdate = false;
			this.gvDisplaySummary.ShowButtonImage = false;
			this.gvDisplaySummary.Size = new System.Drawing.Size(410, 75);
			this.gvDisplaySummary.SortFlag = 1;
			this.gvDisplaySummary.TabIndex = 107;
			// 
			// btnAllCloseSettlement
			// 
			this.btnAllCloseSettlement.BackColor = System.Drawing.Color.Transparent;
			this.btnAllCloseSettlement.Location = new System.Drawing.Point(437, 4);
			this.btnAllCloseSettlement.Name = "btnAllCloseSettlement";
			this.btnAllCloseSettlement.ReadOnly = false;
			this.btnAllCloseSettlement.Size = new System.Drawing.Size(100, 21);
			this.btnAllCloseSettlement.TabIndex = 4;
			this.btnAllCloseSettlement.TabStop = false;
			this.btnAllCloseSettlement.Text = null;
			this.btnAllCloseSettlement.UseVisualStyleBackColor = false;
			this.btnAllCloseSettlement.Click += new EventHandler(this.btnAllCLoseSettlement_Click);
			this.btnAllCloseSettlement.MouseEnter += new EventHandler(this.allCloseOrder_MouseEnter);
			// 
			// flMainLayout
			// 
			this.flMainLayout.Controls.Add(this.panel1);
			this.flMainLayout.Controls.Add(this.gvDisplaySummary);
			this.flMainLayout.Controls.Add(this.gridviewCustom1);
			this.flMainLayout.Location = new System.Drawing.Point(7, 27);
			this.flMainLayout.Name = "flMainLayout";
			this.flMainLayout.Size = new System.Drawing.Size(585, 187);
			this.flMainLayout.TabIndex = 108;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chkDisplaySummary);
			this.panel1.Controls.Add(this.btnAllCloseSettlement);
			this.panel1.Controls.Add(this.allCloseOrder);
			this.panel1.Controls.Add(this.pkBuyCloseOrderRight);
			this.panel1.Controls.Add(this.pkBuyCloseOrderLeft);
			this.panel1.Controls.Add(this.pkSellCloseOrderRight);
			this.panel1.Controls.Add(this.pkSellCloseOrderLeft);
			this.panel1.Controls.Add(this.closeOder);
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(583, 28);
			this.panel1.TabIndex = 105;
			// 
			// chkDisplaySummary
			// 
			this.chkDisplaySummary.AutoSize = true;
			this.chkDisplaySummary.Location = new System.Drawing.Point(366, 8);
			this.chkDisplaySummary.Name = "chkDisplaySummary";
			this.chkDisplaySummary.Size = new System.Drawing.Size(89, 17);
			this.chkDisplaySummary.TabIndex = 7;
			this.chkDisplaySummary.Text = "Summary";
			this.chkDisplaySummary.UseVisualStyleBackColor = true;
			// 
			// HRSFX024000
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(596, 217);
			this.Controls.Add(this.flMainLayout);
			this.Controls.Add(this.mdiControlPanel1);
			this.DeattachedLocation = new System.Drawing.Point(15, 15);
			this.DetachedSizeForShowDialog = new System.Drawing.Size(614, 264);
			this.LocationForShowDialog = new System.Drawing.Point(19, 19);
			this.Name = "HRSFX024000";
			this.FormClosed += new FormClosedEventHandler(this.HRSFX024000_FormClosed);
			this.Load += new EventHandler(this.HRSFX024000_Load);
			this.settingContextMenuStrip.ResumeLayout(false);
			this.flMainLayout.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}

}
