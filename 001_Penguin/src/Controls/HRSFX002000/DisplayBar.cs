/*
 * Shows a strip of up to six account figures, such as margin, cash and profit or loss, in the
 * order given by MarginStatusSetting.LstMarginSetting. Values come from the Raw data snapshot at
 * load and then from the AccountInfoWorker margin and period-summary events. They are stored as
 * strings in dicMarginValue, keyed by item name, and UpdateValue formats and colours each slot
 * from that dictionary. Each slot is a panel holding a caption label and a value panel with a
 * value label. Pressing on a slot starts a drag, and dropping it on another visible slot reorders
 * the setting list and redraws captions and values. A double-click, or two presses within one 100
 * ms window, opens the order setting form with argument 14.
 */
using Penguin.AppCode;
using static Penguin.AppCode.Common;
using Penguin.Controls.DragDropLib;
using PTransparent = Penguin.Controls.TransparentPanel;
using ViewMemory = Penguin.AppCode.ThemeManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
namespace Penguin.Controls.HRSFX002000
{
	using Data = Penguin.AppCode.Data;

	public class DisplayBar : ControlBase
	{
		/// <summary>
		/// The four arrays below are parallel: index i is one slot, counted from the left, and it
		/// shows entry i of LstMarginSetting.
		/// </summary>
		private Label[] lblSecInfo;
		private Label[] lblSec;
		private PTransparent[] plSecInfo;
		private PTransparent[] pnDisplayItems;
		/// <summary>
		/// Number of slots. The loops and array sizes below use the literal 6 rather than this
		/// constant, so both have to change together.
		/// </summary>
		private const int MAXCONTROLSNUM = 6;
		private Color borderColor;
		private double[] oldValue;
		/// <summary>
		/// Index of the slot under the pointer when a drag began; -1 means no slot. A drop resets
		/// it to -1.
		/// </summary>
		private int dragItemIndex = -1;
		/// <summary>
		/// ResizeControls writes these widths and the 18 px text height as literal numbers instead
		/// of using these constants.
		/// </summary>
		private const int MINVALUEWITH = 52;
		private const int MINTEXTWIDTH = 15;
		private const int TEXTHEIGHT = 18;
		private const int ROUND = 1;
		/// <summary>
		/// Last theme number passed to ApplyTheme.
		/// </summary>
		private int _theme;
		/// <summary>
		/// Every name here is added to dicMarginValue with an empty value. Reading the dictionary
		/// with a key that is neither in this list nor written by one of the update methods throws
		/// KeyNotFoundException, so each LstMarginSetting entry's string form has to be one of the
		/// keys present.
		/// </summary>
		private string[] lstName = new string[]
		{
			"NewLot",
			"CloseLot",
			"TotalPipProfitLoss",
			"TotalSwapProfitloss",
			"TotalCloseProfitLoss",
			"TodayTotalProfitLoss",
			"CashAmount",
			"ReceivedMargin",
			"MarginMaintenanceRatio",
			"NowLeverage",
			"OrderCapacity",
			"PaymentPossibleAmount",
			"PaymentScheduledAmount",
			"OrderRequiredMargin",
			"OnOrderRequirdMargin",
			"TotalProfitLoss",
			"PositionProfitLoss",
			"OpenSwapProfitLoss",
			"AlarmBaseAmount",
			"LossCutBaseAmount",
			"TotalProfitLoss_NotIncludeLock"
		};
		/// <summary>
		/// Latest raw text for each item, keyed by item name. An item stays "" until data for it
		/// arrives, and UpdateValue shows "" as a blank value.
		/// </summary>
		private Dictionary<string, string> dicMarginValue;
		/// <summary>
		/// Culture set by ApplyLanguage. While it is null, ResourceManager.GetString uses the
		/// current UI culture.
		/// </summary>
		private CultureInfo m_CultureInfo;
		/// <summary>
		/// Snapshot of the slot being dragged. The poll timer treats a non-null value as a drag in
		/// progress.
		/// </summary>
		private Bitmap dragImage;
		/// <summary>
		/// 100 ms poll that OnMouseDown creates. It watches whether the pointer leaves the bar or
		/// comes back while the left button is held.
		/// </summary>
		private Timer dragChartTimer;
		/// <summary>
		/// True once the pointer has left the bar with the left button still down. On re-entry the
		/// poll timer starts DoDragDrop again and clears this flag.
		/// </summary>
		private bool isDragLeave;
		/// <summary>
		/// Slot panel passed as the drag data. The drop handler finds the source slot by comparing
		/// references with this panel.
		/// </summary>
		private PTransparent dragControl;
		/// <summary>
		/// One-shot 100 ms window in which presses are counted to detect a double-click on child
		/// controls.
		/// </summary>
		private Timer tmDrag;
		private int numberOfMouseDown;
		private IContainer components = null;
		/// <summary>
		/// The dictionary has to be seeded before InitControls runs, because InitControls ends in
		/// InitValueOnLoad and UpdateValue, which read it.
		/// </summary>
		public DisplayBar()
		{
			this.InitializeComponent();
			this.dicMarginValue = new Dictionary<string, string>();
			for (int i = 0; i < this.lstName.Length; i++)
			{
				this.dicMarginValue.Add(this.lstName[i], "");
			}
			this.InitControls();
			// Both AccountInfoWorker events are static, so each DisplayBar instance receives every
			// margin and period-summary update.
			AccountInfoWorker.AccountMarginUpdated += new AccountInfoWorker.AccountMarginEventHandler(this.UpdateMargin);
			AccountInfoWorker.ProfitLossUpdated += new AccountInfoWorker.ProfitLossSummaryEventHandler(this.PushMarginThread_UpdatePeriodSummary);
			this.MouseDoubleClick += new MouseEventHandler(this.DisplayBar_MouseDoubleClick);
			// The six slot panels cover most of the bar, and presses on them do not reach the
			// bar's own mouse events. MouseDown is therefore hooked on every descendant; controls
			// added later are not hooked.
			if (this.HasChildren)
			{
				this.AddOnMouseClickHandlerRecursive(this.Controls);
			}
		}
		private void DisplayBar_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// The workspace parent must be the main window (HRSFX002000), or this cast throws.
			Forms.HRSFX002000 syleNex = (Forms.HRSFX002000)Data.Workspace.Parent;
			syleNex.OpenOrderSettingForm(syleNex, 14);
		}
		/// <summary>
		/// Replaces only the six period-summary entries and reformats all slots. Margin entries
		/// keep their previous values.
		/// </summary>
		private void PushMarginThread_UpdatePeriodSummary(object sender, AccountInfoWorker.ProfitLossSummaryEventArgs e)
		{
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TotalNewLot.ToString()] = e.Summary.entryExecQty;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TotalCloseLot.ToString()] = e.Summary.exitExecQty;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TotalPipProfitLoss.ToString()] = e.Summary.pipProfitLoss;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TotalSwapProfitloss.ToString()] = e.Summary.swapProfitLoss;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TotalCloseProfitLoss.ToString()] = e.Summary.totalSettledProfitLoss;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TodayTotalProfitLoss.ToString()] = e.Summary.transactionProfitLoss;
			this.UpdateValue();
		}
		/// <summary>
		/// Walks the whole control tree depth-first, so labels nested two levels down inside the
		/// value panels are included.
		/// </summary>
		private void AddOnMouseClickHandlerRecursive(Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				control.MouseDown += new MouseEventHandler(this.Control_MouseDown);
				if (control.HasChildren)
				{
					this.AddOnMouseClickHandlerRecursive(control.Controls);
				}
			}
		}
		/// <summary>
		/// Cancels an open counting window and resets the press count.
		/// </summary>
		private void Control_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.tmDrag != null)
			{
				this.tmDrag.Tick -= new EventHandler(this.TmDrag_Tick);
				this.tmDrag.Stop();
				this.tmDrag = null;
			}
			this.numberOfMouseDown = 0;
		}
		/// <summary>
		/// OnMouseDown runs first and, when the pointer is over a slot, blocks inside DoDragDrop
		/// until the drag ends. The press is counted only after that. The first press opens the 100
		/// ms window, and later presses just add to the count.
		/// </summary>
		private void Control_MouseDown(object sender, MouseEventArgs e)
		{
			this.OnMouseDown();
			this.numberOfMouseDown++;
			if (this.tmDrag == null)
			{
				this.tmDrag = new Timer();
				this.tmDrag.Tick += new EventHandler(this.TmDrag_Tick);
				this.tmDrag.Interval = 100;
				this.tmDrag.Start();
			}
		}
		/// <summary>
		/// Detaches and stops itself before checking the count, so the next MouseDown opens a fresh
		/// window. For example, two presses in the window give a count of 2 and open the form; one
		/// or three presses do nothing.
		/// </summary>
		private void TmDrag_Tick(object sender, EventArgs e)
		{
			this.tmDrag.Tick -= new EventHandler(this.TmDrag_Tick);
			this.tmDrag.Stop();
			this.tmDrag = null;
			if (this.numberOfMouseDown == 2)
			{
				// This cast has the same precondition as the one in DisplayBar_MouseDoubleClick.
				Forms.HRSFX002000 syleNex = (Forms.HRSFX002000)Data.Workspace.Parent;
				syleNex.OpenOrderSettingForm(syleNex, 14);
			}
			this.numberOfMouseDown = 0;
		}
		/// <summary>
		/// Always builds six slots, whatever the setting count, and hides those with no setting
		/// entry. The bar width is divided by 12 because each slot has a caption half and a value
		/// half; with the designer width of 874, each half is 72 px until ResizeControls runs.
		/// </summary>
		public void InitControls()
		{
			this.lblSec = new Label[6];
			this.lblSecInfo = new Label[6];
			this.plSecInfo = new PTransparent[6];
			this.oldValue = new double[6];
			this.pnDisplayItems = new PTransparent[6];
			int num = this.Width / 12;
			for (int i = 0; i < 6; i++)
			{
				this.lblSec[i] = new Label();
				this.lblSec[i].BackColor = Color.Transparent;
				// Placeholder caption. InitControlByChangingSetting and ApplyLanguage replace it
				// with the localized name for slots that have a setting entry.
				this.lblSec[i].Text = "bt_sec_0" + i.ToString();
				this.lblSec[i].TextAlign = ContentAlignment.TopCenter;
				this.lblSec[i].AutoEllipsis = true;
				this.lblSec[i].Width = num;
				this.lblSec[i].Font = ViewMemory.Instance().font_10_arial;
				this.plSecInfo[i] = new PTransparent();
				// White is the default value background. UpdateValue may recolour it only for the
				// maintenance-ratio item.
				this.plSecInfo[i].BackColor = Color.White;
				this.plSecInfo[i].Visible = true;
				this.lblSecInfo[i] = new Label();
				this.lblSecInfo[i].Font = ViewMemory.Instance().font_10_arial;
				this.lblSecInfo[i].ForeColor = Color.Black;
				this.lblSecInfo[i].AutoEllipsis = true;
				this.lblSecInfo[i].Width = num;
				this.lblSecInfo[i].BackColor = Color.Transparent;
				this.lblSecInfo[i].Top = 10;
				this.lblSecInfo[i].TextAlign = ContentAlignment.TopCenter;
				// Nesting: the value label sits in the value panel, and the caption label and
				// value panel sit in the slot panel. The slot panel is added to the bar.
				this.plSecInfo[i].Controls.Add(this.lblSecInfo[i]);
				this.pnDisplayItems[i] = new PTransparent();
				this.pnDisplayItems[i].BackColor = Color.Transparent;
				this.pnDisplayItems[i].Name = "pnDisplayItem" + i.ToString();
				this.pnDisplayItems[i].Visible = true;
				this.pnDisplayItems[i].Top = 10;
				this.pnDisplayItems[i].Controls.Add(this.lblSec[i]);
				this.pnDisplayItems[i].Controls.Add(this.plSecInfo[i]);
				base.Controls.Add(this.pnDisplayItems[i]);
				// A slot is visible only if its index is below the count of configured items; for
				// example, four items leave slots 4 and 5 hidden.
				if (i < Data.Setting.MarginStatusSetting.Instance().LstMarginSetting.Count)
				{
					this.pnDisplayItems[i].Visible = true;
				}
				else
				{
					this.pnDisplayItems[i].Visible = false;
				}
			}
			this.borderColor = default(Color);
			// Needs the label arrays above, because UpdateValue writes into lblSecInfo.
			this.InitValueOnLoad();
			// The bar acts as its own drop target, so slots can only be reordered within this
			// control.
			base.AllowDrop = true;
			base.DragOver += new DragEventHandler(this.displaybar_DragOver);
			base.DragDrop += new DragEventHandler(this.displaybar_DragDrop);
			base.DragEnter += new DragEventHandler(this.displayBar_DragEnter);
			base.DragLeave += new EventHandler(this.DisplayBar_DragLeave);
		}
		/// <summary>
		/// Tells the shell drag-image helper that the pointer left, so it hides the image. Any
		/// failure only loses the image feedback.
		/// </summary>
		private void DisplayBar_DragLeave(object sender, EventArgs e)
		{
			try
			{
				IDropTargetHelper dropTargetHelper = (IDropTargetHelper)new DragDropHelper();
				dropTargetHelper.DragLeave();
			}
			catch
			{
			}
		}
		/// <summary>
		/// e.X and e.Y are screen coordinates. Errors in the helper, including the cast of e.Data,
		/// are swallowed so the move still proceeds without the image.
		/// </summary>
		private void displayBar_DragEnter(object sender, DragEventArgs e)
		{
			Point pt = base.PointToClient(new Point(e.X, e.Y));
			e.Effect = DragDropEffects.Move;
			Point point = base.PointToClient(pt);
			Win32Point win32Point;
			win32Point.x = point.X;
			win32Point.y = point.Y;
			try
			{
				IDropTargetHelper dropTargetHelper = (IDropTargetHelper)new DragDropHelper();
				dropTargetHelper.DragEnter(base.Handle, (System.Windows.Forms.DataObject)e.Data, ref win32Point, (int)e.Effect);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Clears the drag state first, so the poll timer no longer treats the drag as active, and
		/// then passes the drop to the shell helper.
		/// </summary>
		private void displaybar_DragDrop(object sender, DragEventArgs e)
		{
			this.dragImage = null;
			this.dragControl = null;
			this.dragItemIndex = -1;
			this.isDragLeave = false;
			e.Effect = DragDropEffects.None;
			Point pt = base.PointToClient(new Point(e.X, e.Y));
			Win32Point pt2;
			pt2.x = pt.X;
			pt2.y = pt.Y;
			IDropTargetHelper dropTargetHelper = (IDropTargetHelper)new DragDropHelper();
			dropTargetHelper.Drop((System.Windows.Forms.DataObject)e.Data, ref pt2, (int)e.Effect);
			if (e.Data.GetData(typeof(PTransparent)) != null)
			{
				PTransparent pTransparent = (PTransparent)e.Data.GetData(typeof(PTransparent));
				if (pTransparent != null)
				{
					int num = -1;
					int num2 = -1;
					// Finds the target slot by the drop point and the source slot by reference
					// equality with the dragged panel.
					for (int i = 0; i < this.pnDisplayItems.Length; i++)
					{
						if (this.pnDisplayItems[i].Bounds.Contains(base.PointToClient(new Point(e.X, e.Y))))
						{
							num2 = i;
						}
						if (pTransparent == this.pnDisplayItems[i])
						{
							num = i;
						}
					}
					// Requiring a visible target keeps the target index below the item count, so
					// the Insert after RemoveAt stays in range.
					if (num2 >= 0 && num >= 0 && num != num2 && this.pnDisplayItems[num2].Visible)
					{
						// Moves the entry with remove-then-insert, shifting the items in between.
						// For [A,B,C,D], dragging slot 0 onto slot 2 gives [B,C,A,D], and dragging
						// slot 3 onto slot 1 gives [A,D,B,C]. The entry is put back in its string
						// form; this class compares entries only through ToString.
						string value = Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[num].ToString();
						Data.Setting.MarginStatusSetting.Instance().LstMarginSetting.RemoveAt(num);
						Data.Setting.MarginStatusSetting.Instance().LstMarginSetting.Insert(num2, value);
						// Rewrites captions and values for the new order.
						this.InitControlByChangingSetting();
					}
				}
			}
			this.DestroyDragTimer();
		}
		/// <summary>
		/// Swaps the array entries of two slots and moves the width difference with them. If the
		/// source value panel is 80 wide and the target's is 60, the difference is 20: the panel
		/// now at the source grows from 60 to 80, and the one now at the target shrinks from 80 to
		/// 60. Only array entries change; each control stays in the parent panel it was added to.
		/// </summary>
		private void ChangeControlAfterDragDrop(int srcIndex, int toIndex)
		{
			Label label = this.lblSecInfo[srcIndex];
			Label label2 = this.lblSecInfo[toIndex];
			Label label3 = this.lblSec[srcIndex];
			Label label4 = this.lblSec[toIndex];
			PTransparent pTransparent = this.plSecInfo[srcIndex];
			PTransparent pTransparent2 = this.plSecInfo[toIndex];
			int num = this.plSecInfo[srcIndex].Width - this.plSecInfo[toIndex].Width;
			this.lblSecInfo[srcIndex] = label2;
			this.lblSecInfo[toIndex] = label;
			this.lblSec[srcIndex] = label4;
			this.lblSec[toIndex] = label3;
			this.plSecInfo[srcIndex] = pTransparent2;
			this.plSecInfo[toIndex] = pTransparent;
			this.plSecInfo[srcIndex].Width += num;
			this.pnDisplayItems[srcIndex].Width += num;
			this.plSecInfo[toIndex].Width -= num;
			this.pnDisplayItems[toIndex].Width -= num;
		}
		/// <summary>
		/// Always offers Move and reports the current cursor position to the shell helper so it can
		/// draw the drag image.
		/// </summary>
		private void displaybar_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
			Point pt = base.PointToClient(Cursor.Position);
			Win32Point pt2;
			pt2.x = pt.X;
			pt2.y = pt.Y;
			try
			{
				IDropTargetHelper dropTargetHelper = (IDropTargetHelper)new DragDropHelper();
				dropTargetHelper.DragOver(ref pt2, (int)e.Effect);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Builds a snapshot of the slot under the cursor with DrawToBitmap and gives it to the
		/// shell drag-image helper. It then starts DoDragDrop with the slot panel as data, which
		/// the drop handler reads back with GetData(typeof(PTransparent)).
		/// </summary>
		public void OnMouseDown()
		{
			this.dragChartTimer = new Timer();
			this.dragChartTimer.Interval = 100;
			this.dragChartTimer.Tick += new EventHandler(this.dragChartTimer_Tick);
			this.dragChartTimer.Enabled = true;
			PTransparent pTransparent = null;
			for (int i = 0; i < this.pnDisplayItems.Length; i++)
			{
				if (this.pnDisplayItems[i].Bounds.Contains(base.PointToClient(Cursor.Position)))
				{
					this.dragItemIndex = i;
					break;
				}
			}
			if (this.dragItemIndex >= 0)
			{
				pTransparent = this.pnDisplayItems[this.dragItemIndex];
			}
			if (pTransparent == null)
			{
				return;
			}
			this.dragControl = pTransparent;
			this.dragImage = new Bitmap(pTransparent.Width, pTransparent.Height);
			pTransparent.DrawToBitmap(this.dragImage, new Rectangle(Point.Empty, this.dragImage.Size));
			// Control.Invoke runs the delegate synchronously on the workspace parent's thread, so
			// this method does not return until DoDragDrop finishes.
			Data.Workspace.Parent.Invoke(new MethodInvoker(delegate
			{
				DragDropLib.DataObject dataObject = new DragDropLib.DataObject();
				ShDragImage dragImage = default(ShDragImage);
				dragImage.sizeDragImage.cx = this.dragImage.Width;
				dragImage.sizeDragImage.cy = this.dragImage.Height;
				Point point = base.PointToClient(Cursor.Position);
				Win32Point ptCursor;
				ptCursor.x = point.X;
				ptCursor.y = point.Y;
				dragImage.hbmpDragImage = this.dragImage.GetHbitmap();
				// Pixels of this colour in the bitmap are drawn transparent by the shell helper.
				dragImage.crColorKey = Color.Magenta.ToArgb();
				IDragSourceHelper dragSourceHelper = (IDragSourceHelper)new DragDropHelper();
				dragSourceHelper.InitializeFromBitmap(ref dragImage, dataObject);
				base.DoDragDrop(pTransparent, DragDropEffects.Move);
			}));
		}
		/// <summary>
		/// Four cases: outside the bar with the button up stops polling; outside with the button
		/// held marks the drag as having left; back inside with a drag active after leaving starts
		/// DoDragDrop again with the same snapshot; inside with the button up stops polling.
		/// </summary>
		private void dragChartTimer_Tick(object sender, EventArgs e)
		{
			if (!this.ClientRectangle.Contains(base.PointToClient(Cursor.Position)))
			{
				if (Control.MouseButtons != MouseButtons.Left)
				{
					this.DestroyDragTimer();
					this.isDragLeave = false;
					return;
				}
				this.isDragLeave = true;
				return;
			}
			if (this.dragImage != null && this.dragItemIndex >= 0 && Control.MouseButtons == MouseButtons.Left)
			{
				if (this.ClientRectangle.Contains(base.PointToClient(Control.MousePosition)) && this.isDragLeave)
				{
					this.isDragLeave = false;
					Data.Workspace.Parent.Invoke(new MethodInvoker(delegate
					{
						DragDropLib.DataObject dataObject = new DragDropLib.DataObject();
						ShDragImage dragImage = default(ShDragImage);
						dragImage.sizeDragImage.cx = this.dragImage.Width;
						dragImage.sizeDragImage.cy = this.dragImage.Height;
						dragImage.hbmpDragImage = this.dragImage.GetHbitmap();
						dragImage.crColorKey = Color.Magenta.ToArgb();
						IDragSourceHelper dragSourceHelper = (IDragSourceHelper)new DragDropHelper();
						dragSourceHelper.InitializeFromBitmap(ref dragImage, dataObject);
						base.DoDragDrop(this.dragControl, DragDropEffects.Move);
					}));
					return;
				}
			}
			if (this.ClientRectangle.Contains(base.PointToClient(Cursor.Position)) && Control.MouseButtons != MouseButtons.Left)
			{
				this.DestroyDragTimer();
				this.isDragLeave = false;
			}
		}
		/// <summary>
		/// Safe to call repeatedly; it does nothing once the timer reference is null.
		/// </summary>
		private void DestroyDragTimer()
		{
			if (this.dragChartTimer != null)
			{
				this.dragChartTimer.Stop();
				this.dragChartTimer.Tick -= new EventHandler(this.dragChartTimer_Tick);
				this.dragChartTimer = null;
			}
		}
		/// <summary>
		/// Each caption is looked up in the language resources, using the item name as the key. The
		/// value label first gets the raw dictionary text, and UpdateValue then formats and colours
		/// it.
		/// </summary>
		public void InitControlByChangingSetting()
		{
			ResourceManager resourceManager = new ResourceManager(typeof(Languages.SYLENEX002000));
			for (int i = 0; i < 6; i++)
			{
				if (i < Data.Setting.MarginStatusSetting.Instance().LstMarginSetting.Count)
				{
					this.lblSec[i].Text = resourceManager.GetString(Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString(), this.m_CultureInfo);
					this.pnDisplayItems[i].Visible = true;
					this.plSecInfo[i].BackColor = Color.White;
					this.lblSecInfo[i].Text = this.dicMarginValue[Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString()];
				}
				else
				{
					this.pnDisplayItems[i].Visible = false;
				}
			}
			this.UpdateValue();
		}
		/// <summary>
		/// Fills the dictionary from the Raw data snapshot so the bar shows values before any
		/// worker event arrives. It covers the same margin items as UpdateMargin plus the six
		/// period-summary items.
		/// </summary>
		private void InitValueOnLoad()
		{
			this.dicMarginValue[MarginSetting.marginsetting_CashAmount.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.CashAmount;
			this.dicMarginValue[MarginSetting.marginsetting_ReceivedMargin.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.ReceivedMargin;
			this.dicMarginValue[MarginSetting.marginsetting_OrderCapacity.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OrderCapacity;
			this.dicMarginValue[MarginSetting.marginsetting_PaymentPossibleAmount.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PaymentPossibleAmount;
			this.dicMarginValue[MarginSetting.marginsetting_PaymentScheduledAmount.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PaymentScheduledAmount;
			this.dicMarginValue[MarginSetting.marginsetting_MarginMaintenanceRatio.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.MarginMaintenanceRatio;
			this.dicMarginValue[MarginSetting.marginsetting_OrderRequiredMargin.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OrderRequiredMargin;
			this.dicMarginValue[MarginSetting.marginsetting_OnOrderRequirdMargin.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OnOrderRequirdMargin;
			this.dicMarginValue[MarginSetting.marginsetting_TotalProfitLoss.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PositionProfitLoss;
			// The position figure is profit or loss with open swap removed. For example, "15000"
			// and "2500" give 12500. If either string is empty the result is "0", and long.Parse
			// throws on text with a decimal point.
			long num = 0L;
			if (!string.IsNullOrEmpty(Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PositionProfitLoss) && !string.IsNullOrEmpty(Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OpenSwapProfitLoss))
			{
				num = long.Parse(Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PositionProfitLoss) - long.Parse(Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OpenSwapProfitLoss);
			}
			this.dicMarginValue[MarginSetting.marginsetting_PositionProfitLoss.ToString()] = num.ToString();
			this.dicMarginValue[MarginSetting.marginsetting_OpenSwapProfitLoss.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.OpenSwapProfitLoss;
			this.dicMarginValue[MarginSetting.marginsetting_AlarmBaseAmount.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.AlarmBaseAmount;
			this.dicMarginValue[MarginSetting.marginsetting_LossCutBaseAmount.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.LossCutBaseAmount;
			this.dicMarginValue[MarginSetting.marginsetting_NowLeverage.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.NowLeverage;
			this.dicMarginValue[MarginSetting.marginsetting_TotalProfitLoss_NotIncludeLock.ToString()] = Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.PositionProfitLossWithoutLockPosition;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TotalNewLot.ToString()] = Data.Collection.Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto.entryExecQty;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TotalCloseLot.ToString()] = Data.Collection.Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto.exitExecQty;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TotalPipProfitLoss.ToString()] = Data.Collection.Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto.pipProfitLoss;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TotalSwapProfitloss.ToString()] = Data.Collection.Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto.swapProfitLoss;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TotalCloseProfitLoss.ToString()] = Data.Collection.Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto.totalSettledProfitLoss;
			this.dicMarginValue[MarginSetting.marginsetting_PeriodSummary_TodayTotalProfitLoss.ToString()] = Data.Collection.Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto.transactionProfitLoss;
			this.UpdateValue();
		}
		/// <summary>
		/// Same mapping as the margin part of InitValueOnLoad, so the two methods have to be
		/// changed together. Period-summary entries are left as they are.
		/// </summary>
		private void UpdateMargin(object sender, AccountInfoWorker.AccountMarginEventArgs e)
		{
			this.dicMarginValue[MarginSetting.marginsetting_CashAmount.ToString()] = e.MarginInfo.CashAmount;
			this.dicMarginValue[MarginSetting.marginsetting_ReceivedMargin.ToString()] = e.MarginInfo.ReceivedMargin;
			this.dicMarginValue[MarginSetting.marginsetting_OrderCapacity.ToString()] = e.MarginInfo.OrderCapacity;
			this.dicMarginValue[MarginSetting.marginsetting_PaymentPossibleAmount.ToString()] = e.MarginInfo.PaymentPossibleAmount;
			this.dicMarginValue[MarginSetting.marginsetting_PaymentScheduledAmount.ToString()] = e.MarginInfo.PaymentScheduledAmount;
			this.dicMarginValue[MarginSetting.marginsetting_MarginMaintenanceRatio.ToString()] = e.MarginInfo.MarginMaintenanceRatio;
			this.dicMarginValue[MarginSetting.marginsetting_OrderRequiredMargin.ToString()] = e.MarginInfo.OrderRequiredMargin;
			this.dicMarginValue[MarginSetting.marginsetting_OnOrderRequirdMargin.ToString()] = e.MarginInfo.OnOrderRequirdMargin;
			this.dicMarginValue[MarginSetting.marginsetting_TotalProfitLoss.ToString()] = e.MarginInfo.PositionProfitLoss;
			long num = 0L;
			if (!string.IsNullOrEmpty(e.MarginInfo.PositionProfitLoss) && !string.IsNullOrEmpty(e.MarginInfo.OpenSwapProfitLoss))
			{
				num = long.Parse(e.MarginInfo.PositionProfitLoss) - long.Parse(e.MarginInfo.OpenSwapProfitLoss);
			}
			this.dicMarginValue[MarginSetting.marginsetting_PositionProfitLoss.ToString()] = num.ToString();
			this.dicMarginValue[MarginSetting.marginsetting_OpenSwapProfitLoss.ToString()] = e.MarginInfo.OpenSwapProfitLoss;
			this.dicMarginValue[MarginSetting.marginsetting_AlarmBaseAmount.ToString()] = e.MarginInfo.AlarmBaseAmount;
			this.dicMarginValue[MarginSetting.marginsetting_LossCutBaseAmount.ToString()] = e.MarginInfo.LossCutBaseAmount;
			this.dicMarginValue[MarginSetting.marginsetting_NowLeverage.ToString()] = e.MarginInfo.NowLeverage;
			this.dicMarginValue[MarginSetting.marginsetting_TotalProfitLoss_NotIncludeLock.ToString()] = e.MarginInfo.PositionProfitLossWithoutLockPosition;
			this.UpdateValue();
		}
		/// <summary>
		/// Formats slot i from the dictionary entry for LstMarginSetting[i]. The list must hold at
		/// most six entries, because lblSecInfo has six. Colour settings are "r,g,b" strings, and
		/// each needs at least three integer parts.
		/// </summary>
		public void UpdateValue()
		{
			if (Data.Setting.MarginStatusSetting.Instance().LstMarginSetting != null && Data.Setting.MarginStatusSetting.Instance().LstMarginSetting.Count > 0)
			{
				for (int i = 0; i < Data.Setting.MarginStatusSetting.Instance().LstMarginSetting.Count; i++)
				{
					if (Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_CashAmount.ToString())
					{
						string cashText = this.dicMarginValue[Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString()];
						// An empty value stays empty and "--" is shown as "0". Any other value is
						// grouped with invariant separators, so "1234567.8" shows as "1,234,568".
						this.lblSecInfo[i].Text = (cashText == "" || cashText == "--") ? cashText : double.Parse(cashText).ToString("N0", CultureInfo.InvariantCulture);
						if (this.lblSecInfo[i].Text == "--")
						{
							this.lblSecInfo[i].Text = "0";
						}
						string[] array = Data.Setting.MarginStatusSetting.Instance().BasicColorSetting.Split(',');
						this.lblSecInfo[i].ForeColor = Color.FromArgb(int.Parse(array[0]), int.Parse(array[1]), int.Parse(array[2]));
					}
					else if (Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_ReceivedMargin.ToString())
					{
						string receivedText = this.dicMarginValue[Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString()];
						// Empty stays empty; any other value is shown as a whole number with
						// invariant grouping.
						double num = receivedText == "" ? 0.0 : double.Parse(receivedText);
						this.lblSecInfo[i].Text = receivedText == "" ? "" : num.ToString("N0", CultureInfo.InvariantCulture);
						string[] array2 = Data.Setting.MarginStatusSetting.Instance().BasicColorSetting.Split(',');
						this.lblSecInfo[i].ForeColor = Color.FromArgb(int.Parse(array2[0]), int.Parse(array2[1]), int.Parse(array2[2]));
					}
					else if (Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_MarginMaintenanceRatio.ToString())
					{
						// Resets the background first, so a ratio that has recovered returns to
						// white.
						this.plSecInfo[i].BackColor = Color.White;
						if (this.dicMarginValue[Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString()] == "")
						{
							this.lblSecInfo[i].Text = "";
						}
						else
						{
							double num2 = double.Parse(this.dicMarginValue[Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString()]) / 1.0;
							// Formatted with the current culture and a percent sign; for example,
							// 245.6 shows as "246%".
							this.lblSecInfo[i].Text = num2.ToString("N0") + "%";
							string[] array3 = new string[0];
							string[] array4 = new string[0];
							// The text colour changes at 200: values up to and including 200 use
							// the LessThan200 colour, and values above it use the MoreThan200
							// colour.
							if (num2 <= 200.0)
							{
								array3 = Data.Setting.MarginStatusSetting.Instance().LessThan200ColorSetting.Split(',');
							}
							else if (num2 > 200.0)
							{
								array3 = Data.Setting.MarginStatusSetting.Instance().MoreThan200ColorSetting.Split(',');
							}
							this.lblSecInfo[i].ForeColor = Color.FromArgb(int.Parse(array3[0]), int.Parse(array3[1]), int.Parse(array3[2]));
							// The background is set from received margin compared with the
							// loss-cut and alarm amounts in the Raw snapshot, not in the
							// dictionary. With a loss-cut of 100000 and an alarm of 200000, a
							// received margin of 90000 gives red, 150000 gives the configured
							// warning colour, and 250000 stays white.
							double num3 = double.Parse(this.dicMarginValue[MarginSetting.marginsetting_ReceivedMargin.ToString()]) / 1.0;
							if (num3 < double.Parse(Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.LossCutBaseAmount))
							{
								this.plSecInfo[i].BackColor = ViewMemory.Instance().RedColor;
							}
							else if (num3 < double.Parse(Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.AlarmBaseAmount))
							{
								array4 = Data.Setting.MarginStatusSetting.Instance().LessThan200BackColorSetting.Split(',');
								this.plSecInfo[i].BackColor = Color.FromArgb(int.Parse(array4[0]), int.Parse(array4[1]), int.Parse(array4[2]));
							}
						}
					}
					else if (this.dicMarginValue[Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString()] == "")
					{
						this.lblSecInfo[i].Text = "";
					}
					else
					{
						double num4 = 0.0;
						// If TryParse fails the value stays 0, so unparsable text shows as "0".
						double.TryParse(this.dicMarginValue[Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString()], out num4);
						// Leverage is formatted with the current culture; all other items use
						// invariant separators.
						if (Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_NowLeverage.ToString())
						{
							this.lblSecInfo[i].Text = num4.ToString("N0");
						}
						else
						{
							this.lblSecInfo[i].Text = num4.ToString("N0", CultureInfo.InvariantCulture);
						}
						string[] array5;
						// Profit-and-loss items are coloured by sign, using the negative, zero or
						// plus setting. For example, "-1500" shows as "-1,500" in the negative
						// colour. All other items use the basic colour.
						if (Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_PositionProfitLoss.ToString() || Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_TotalProfitLoss.ToString() || Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_TotalProfitLoss_NotIncludeLock.ToString() || Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_OpenSwapProfitLoss.ToString() || Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_PeriodSummary_TotalPipProfitLoss.ToString() || Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_PeriodSummary_TotalSwapProfitloss.ToString() || Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_PeriodSummary_TotalCloseProfitLoss.ToString() || Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString() == MarginSetting.marginsetting_PeriodSummary_TodayTotalProfitLoss.ToString())
						{
							if (num4 < 0.0)
							{
								array5 = Data.Setting.MarginStatusSetting.Instance().NegativeColorSetting.Split(',');
							}
							else if (num4 == 0.0)
							{
								array5 = Data.Setting.MarginStatusSetting.Instance().ZeroColorSetting.Split(',');
							}
							else
							{
								array5 = Data.Setting.MarginStatusSetting.Instance().PlusColorSetting.Split(',');
							}
						}
						else
						{
							array5 = Data.Setting.MarginStatusSetting.Instance().BasicColorSetting.Split(',');
						}
						this.lblSecInfo[i].ForeColor = Color.FromArgb(int.Parse(array5[0]), int.Parse(array5[1]), int.Parse(array5[2]));
					}
				}
			}
		}
		/// <summary>
		/// Theme 0 gives a blue background with white captions, and theme 1 a white background with
		/// black captions. Each sets the bar height to the height of its background image. Any
		/// other number is only stored and passed to the base class.
		/// </summary>
		public override void ApplyTheme(int theme)
		{
			if (theme == 0)
			{
				base.BackgroundImage = Properties.Resources.bt_bg_blue;
				this.borderColor = Color.FromArgb(0, 43, 67);
				if (this.lblSec.Length > 0)
				{
					for (int i = 0; i < 6; i++)
					{
						this.lblSec[i].ForeColor = Color.White;
					}
				}
				base.Height = Properties.Resources.bt_bg_blue.Height;
			}
			if (theme == 1)
			{
				base.BackgroundImage = Properties.Resources.bt_bg_white;
				this.borderColor = Color.FromArgb(0, 43, 67);
				if (this.lblSec.Length > 0)
				{
					for (int j = 0; j < 6; j++)
					{
						this.lblSec[j].ForeColor = Color.Black;
					}
				}
				base.Height = Properties.Resources.bt_bg_white.Height;
			}
			this._theme = theme;
			base.ApplyTheme(theme);
		}
		/// <summary>
		/// The culture is stored so that later calls to InitControlByChangingSetting use it. Only
		/// slots with a setting entry get new captions.
		/// </summary>
		public override void ApplyLanguage(CultureInfo info)
		{
			this.m_CultureInfo = info;
			if (this.lblSec != null)
			{
				ResourceManager resourceManager = new ResourceManager(typeof(Languages.SYLENEX002000));
				for (int i = 0; i < Data.Setting.MarginStatusSetting.Instance().LstMarginSetting.Count; i++)
				{
					this.lblSec[i].Text = resourceManager.GetString(Data.Setting.MarginStatusSetting.Instance().LstMarginSetting[i].ToString(), info);
				}
			}
		}
		/// <summary>
		/// Uses one of two layouts. If six copies of the widest value text, plus 10 px padding
		/// each, exceed half the parent width, a compact layout gives captions what is left.
		/// Otherwise every half slot is parentWidth/12 wide. In both cases the last slot is then
		/// stretched to the right edge.
		/// </summary>
		public void ResizeControls(int parentWidth)
		{
			this.SuspendLayout();
			if (this.lblSec == null)
			{
				return;
			}
			int width = parentWidth / 12;
			// Top offset that centres an 18 px text line vertically; with a bar height of 20 it is
			// 2.
			int num = (base.Height - 18) / 2 + 1;
			// Picks the longest value text by character count, not by measured width.
			string text = this.lblSecInfo[0].Text;
			string text2 = text;
			text = this.lblSecInfo[1].Text;
			if (text.Length > text2.Length)
			{
				text2 = text;
			}
			text = this.lblSecInfo[2].Text;
			if (text.Length > text2.Length)
			{
				text2 = text;
			}
			text = this.lblSecInfo[3].Text;
			if (text.Length > text2.Length)
			{
				text2 = text;
			}
			text = this.lblSecInfo[4].Text;
			if (text.Length > text2.Length)
			{
				text2 = text;
			}
			text = this.lblSecInfo[5].Text;
			if (text.Length > text2.Length)
			{
				text2 = text;
			}
			// Needed value width: the measured text plus 10 px.
			float num2 = CreateGraphics().MeasureString(text2, this.lblSecInfo[0].Font).Width;
			num2 += 10f;
			float num3 = (float)parentWidth;
			float num4 = num2 * 6f;
			string text3 = "New0";
			// Minimum caption width: the measured width of this sample text plus 10 px.
			float num5 = CreateGraphics().MeasureString(text3, this.lblSecInfo[0].Font).Width;
			num5 += 10f;
			if (num3 / 2f < num4)
			{
				// Compact case: with a parent width of 900 and a measured longest text of 120, the
				// value width is 130 and six values take 780. 450 < 780, so captions get (900 -
				// 780) / 6 = 20. If the minimum caption width is 40, the caption is raised to 40
				// and the value becomes 150 - 40 = 110. If that value width were not above the
				// minimum, both halves would fall back to parentWidth/12.
				float num6 = (num3 - num4) / 6f;
				int height = this.lblSec[0].Height;
				float height2 = num2;
				if (num6 < num5)
				{
					num6 = num5;
					height2 = num3 / 6f - num5;
					if (height2 <= num5)
					{
						height2 = (num6 = num3 / 12f);
					}
				}
				this.lblSec[0].Size = new Size((int)num6, height);
				this.lblSec[1].Size = new Size((int)num6, height);
				this.lblSec[2].Size = new Size((int)num6, height);
				this.lblSec[3].Size = new Size((int)num6, height);
				this.lblSec[4].Size = new Size((int)num6, height);
				this.lblSec[5].Size = new Size((int)num6, height);
				this.lblSecInfo[0].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.lblSecInfo[1].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.lblSecInfo[2].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.lblSecInfo[3].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.lblSecInfo[4].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.lblSecInfo[5].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.plSecInfo[0].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.plSecInfo[1].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.plSecInfo[2].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.plSecInfo[3].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.plSecInfo[4].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.plSecInfo[5].Size = new Size((int)height2, this.plSecInfo[0].Height);
				this.pnDisplayItems[0].Size = new Size(this.lblSec[0].Size.Width + this.plSecInfo[0].Width, base.Height);
				this.pnDisplayItems[1].Size = new Size(this.lblSec[1].Size.Width + this.plSecInfo[1].Width, base.Height);
				this.pnDisplayItems[2].Size = new Size(this.lblSec[2].Size.Width + this.plSecInfo[2].Width, base.Height);
				this.pnDisplayItems[3].Size = new Size(this.lblSec[3].Size.Width + this.plSecInfo[3].Width, base.Height);
				this.pnDisplayItems[4].Size = new Size(this.lblSec[4].Size.Width + this.plSecInfo[4].Width, base.Height);
				this.pnDisplayItems[5].Size = new Size(this.lblSec[5].Size.Width + this.plSecInfo[5].Width, base.Height);
				this.lblSec[0].Location = new Point(0, num + 2);
				this.lblSec[1].Location = new Point(0, num + 2);
				this.lblSec[2].Location = new Point(0, num + 2);
				this.lblSec[3].Location = new Point(0, num + 2);
				this.lblSec[4].Location = new Point(0, num + 2);
				this.lblSec[5].Location = new Point(0, num + 2);
				this.plSecInfo[0].Location = new Point((int)num6, 0);
				this.plSecInfo[1].Location = new Point((int)num6, 0);
				this.plSecInfo[2].Location = new Point((int)num6, 0);
				this.plSecInfo[3].Location = new Point((int)num6, 0);
				this.plSecInfo[4].Location = new Point((int)num6, 0);
				this.plSecInfo[5].Location = new Point((int)num6, 0);
				this.pnDisplayItems[0].Location = new Point(0, 1);
				// Each slot starts 1 px left of where the previous one ends, so neighbouring
				// borders overlap.
				this.pnDisplayItems[1].Location = new Point(this.pnDisplayItems[0].Location.X + this.pnDisplayItems[0].Width - 1, 1);
				this.pnDisplayItems[2].Location = new Point(this.pnDisplayItems[1].Location.X + this.pnDisplayItems[1].Width - 1, 1);
				this.pnDisplayItems[3].Location = new Point(this.pnDisplayItems[2].Location.X + this.pnDisplayItems[2].Width - 1, 1);
				this.pnDisplayItems[4].Location = new Point(this.pnDisplayItems[3].Location.X + this.pnDisplayItems[3].Width - 1, 1);
				this.pnDisplayItems[5].Location = new Point(this.pnDisplayItems[4].Location.X + this.pnDisplayItems[4].Width - 1, 1);
			}
			else
			{
				for (int i = 0; i < 6; i++)
				{
					int num7 = parentWidth / 15;
					int num8 = parentWidth / 10;
					if (num7 <= 52)
					{
						num8 -= num7;
						if (num8 > 15)
						{
							num7 = 52;
							num8 = parentWidth / 6 - num7;
						}
						else
						{
							num8 = 15;
							num7 = parentWidth / 6 - num8;
						}
					}
					this.lblSec[i].AutoSize = false;
					this.lblSec[i].Size = new Size(width, 18);
					this.lblSec[i].Location = new Point(0, num + 3);
					this.lblSecInfo[i].AutoSize = false;
					this.lblSecInfo[i].Size = new Size(width, 18);
					this.lblSecInfo[i].Top = num + 2;
					this.plSecInfo[i].Size = new Size(width, base.Height);
					this.plSecInfo[i].Location = new Point(this.lblSec[i].Width, 0);
					this.pnDisplayItems[i].Size = new Size(2 * width, base.Height);
					// Even case: with a parent width of 1200, each half is 100, slots are 200 wide
					// and start at 0, 199, 398, 597, 796 and 995, again overlapping by 1 px.
					this.pnDisplayItems[i].Location = new Point(2 * i * width - i, 1);
				}
			}
			// Whatever width is left after the last slot is added to it; in the 1200 example the
			// last slot ends at 1195, so it grows by 5.
			int num9 = parentWidth - this.pnDisplayItems[5].Location.X - this.pnDisplayItems[5].Width;
			if (num9 > 0)
			{
				this.plSecInfo[5].Width += num9;
				this.pnDisplayItems[5].Width += num9;
			}
			// The false argument skips an immediate layout pass; every position has already been
			// set explicitly.
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Draws a two-pixel top edge: the theme border line at y 0 and the shadow line under it.
		/// The width is reduced by one so the line ends on the last pixel column; a width of 874
		/// gives a line from 0 to 873.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Rectangle displayRectangle = base.DisplayRectangle;
			displayRectangle.Width--;
			displayRectangle.Height--;
			graphics.DrawLine(new Pen(ViewMemory.Instance().borderColor, 1f), new Point(0, 0), new Point(displayRectangle.Width, 0));
			graphics.DrawLine(new Pen(ViewMemory.Instance().shadowColor, 1f), new Point(0, 1), new Point(displayRectangle.Width, 1));
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Sets the initial size of 874 by 20. InitControls divides this width by 12, giving 72 px
		/// per half, before ResizeControls sets the final layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Name = "DisplayBar";
			base.Size = new Size(874, 20);
			this.ResumeLayout(false);
		}
	}
}
