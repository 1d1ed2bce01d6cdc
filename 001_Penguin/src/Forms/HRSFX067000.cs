/*
 * Implements a quick-order form for the currency pair shown in its streaming rate control. Its two
 * "doten" buttons each send one order through the same path: the click handler checks the
 * _isRunDeleteOrder guard, can show a confirmation dialog, reads the lot count from the matching
 * lot label, and sets m_Side. MakeDotenOrder then validates the input, builds an OrderRequestData,
 * records the price, sequence number and calc time, and hands the request to a BackgroundWorker.
 * The constructor subscribes to position-manager and design-setting events and adds alert,
 * comment, font-size and rate-display items to mdidlg. Dropping a rate panel or grid row on the
 * form switches the selected currency pair.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Penguin.AppCode;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Languages;
using static Penguin.AppCode.Data.Collection.CurencyPairs;
using static Penguin.AppCode.Data.Setting.ColorSetting;
using OrderForm = Penguin.Forms.OrderForm;

#endregion

namespace Penguin.Forms
{
	public partial class HRSFX067000 : OrderForm, IQuickOrder
	{
		#region Fields (76) 

		/// <summary>
		/// Concatenating 0 gives the composite format "{0:N0}": a grouped number with zero
		/// decimals, so 1234.5 is written as "1,235" under an invariant-style culture.
		/// </summary>
		private string m_FormaParser = "{0:N" + 0 + "}";
		private string m_CurrencyPair = "";
		private string m_SymbolCode = "";
		/// <summary>
		/// Number of decimal digits; it is 3 until something assigns another value.
		/// </summary>
		private int m_DecimalDegit = 3;
		private string strPreCurrencyPair = string.Empty;
		/// <summary>
		/// Static, so a single value is shared by every instance of this form.
		/// </summary>
		public static int iIndexZero;
		private string strCurNotExistSetting = string.Empty;
		private List<string> data;

		private decimal dRateAtOrder = 0;

		private ResourceManager rmOrder = new ResourceManager(typeof(Penguin.Languages.Order));

		private ResourceManager rmForm67000 = new ResourceManager(typeof(Penguin.Languages.HRSFX067000));

		private ResourceManager rmOrderToolTip =
			new ResourceManager(typeof(Penguin.Languages.OrderToolTip));

		private bool m_IsMenuShowed = false;
		private QuickOrderSaveSetting setting;
		private int startIndex;
		private string selectedSymbolCode_OpenFromChart = "";

		/// <summary>
		/// Starts at -1, which neither cross-order radio tag can be read as until it is set.
		/// </summary>
		private int m_PreCrossOrder = -1;

		private string strTempLimitWidth = "0";
		private string strTempStopWidth = "0";
		private string strTempTrailWidth = "0";
		/// <summary>
		/// Lot count taken from the buy or sell lot label by the doten handlers. MakeDotenOrder
		/// sends it as SetKOK when buttonType is 0.
		/// </summary>
		private int iSellBuyLot = 0;
		/// <summary>
		/// "2" after the buy doten button and "1" after the sell doten button, which is the
		/// opposite of the sellBuyType each of them passes.
		/// </summary>
		private string m_Side = string.Empty;

		/// <summary>
		/// The rate, sequence number and calc time used by the latest MakeDotenOrder call, kept as
		/// strings after the request is sent.
		/// </summary>
		private string m_PriceForDotenOrder = "0";
		private string m_SeqNumberForDotenOrder = "0";
		private string m_CalcTimeForDotenOrder = "0";
		private bool isFontBold;
		private string strExpLimitWidth = "0";
		private string strExpStopWidth = "0";
		private string strExpTrailWidth = "0";
		private System.Windows.Forms.Label lbSellLot;
		private System.Windows.Forms.Label lbBuyLot;
		private Label lbSellPip;
		private Label lbBuyPip;
		private Label lbSellAverage;
		private Label lbBuyAverage;
		private Label lbSellProfitOrLoss;
		private Label lbBuyProfitOrLoss;
		private Label lbSummaryWithoutLockHeader;

		/// <summary>
		/// Inner text boxes of the numeric up-downs, fetched once in the constructor so later code
		/// can read or write the raw text directly.
		/// </summary>
		private TextBox txtLotNumber;
		private TextBox txtAllowSlip;
		private TextBox txtAcceptSpread;
		private TextBox txtTempLimitWidth;
		private TextBox txtTempStopWidth;
		private TextBox txtTempTrailWidth;
		private List<PositionSearch> lstPositionStore;

		//@GUI design color
		private System.Drawing.Color minusValueTextColor;

		private System.Drawing.Color zeroValueTextColor;
		private System.Drawing.Color plusValueTextColor;
		private System.Drawing.Color commonTextColor;
		private System.Drawing.Color changeBackgroundColor;
		private Control _currentToolTipControl;

		/// <summary>
		/// _isRunDeleteOrder blocks a second doten click while one is in progress. It is set on
		/// entry and cleared here only on a validation failure or a cancelled confirmation.
		/// </summary>
		private bool m_IsAutoClose = false;
		private bool isLoadSetting = false;
		private bool _isRunDeleteOrder = false;
		/// <summary>
		/// The most recent request built by MakeDotenOrder; each call replaces it and also passes
		/// it to its background worker.
		/// </summary>
		private OrderRequestData inputData;

		private bool m_isShowComplete = false;
		private bool m_isNotFireLinkEvent = false;

		private bool isShowAcceptSpread = false;
		private bool isShowPossibleLot = false;
		private bool isShowBidAskStop = false;

		// Xu ly resize form cho streaming
		private float ratio_Currency;

		/// <summary>
		/// Scale ratios for each layout section when the form is resized; the _havePipClose set
		/// below applies to pairs that show the extra pip close area.
		/// </summary>
		private float ratio_LotCross;
		private float ratio_AcceptSpread;
		private float ratio_Streaming;
		private float ratio_Grid;
		private float ratio_EvalutionProfit;
		private float ratio_Doten;
		private float ratio_CloseOrder;
		private float ratio_PipArea;
		private float ratio_form;
		private float ratio_mainContainer;
		private float ratio_flStopLoss;
		private float ratio_isShowPipArea;
		private float ratio_CloseButton;
		private float ratio_crossOrder;

		// Xu ly resize form cho streaming (Nhung pair co show them PipClose)
		private float ratio_Currency_havePipClose;

		private float ratio_LotCross_havePipClose;
		private float ratio_AcceptSpread_havePipClose;
		private float ratio_Streaming_havePipClose;
		private float ratio_Grid_havePipClose;
		private float ratio_EvalutionProfit_havePipClose;
		private float ratio_Doten_havePipClose;
		private float ratio_CloseOrder_havePipClose;
		private float ratio_PipArea_havePipClose;
		private float ratio_form_havePipClose;
		private float ratio_mainContainer_havePipClose;
		private float ratio_flStopLoss_havePipClose;
		private float ratio_isShowPipArea_havePipClose;
		private float ratio_CloseButton_havePipClose;
		private float ratio_crossOrder_havePipClose;

		System.Windows.Forms.Timer changeBackgroundTimer;

		private bool isNotChangeSize = false;
		private System.Drawing.Point oldPosition;
		private int summaryType = 0;
		private int _displayRateMethod;

		private System.Windows.Forms.ContextMenuStrip contextMenuStripDisplayStyleButton;

		/// <summary>
		/// Standard Win32 message and sizing-edge values: WM_SIZING is 0x0214, WM_NCLBUTTONDBLCLK
		/// is 0x00A3, and the WMSZ_ values name the edge being dragged.
		/// </summary>
		private const int WM_SIZING = 532;
		private const int WMSZ_LEFT = 1;
		private const int WMSZ_RIGHT = 2;
		private const int WMSZ_TOP = 3;
		private const int WMSZ_BOTTOM = 6;
		private const int WM_NCLBUTTONDBLCLK = 163;

		private float constantWidth = 2f;
		private float constantHeight = 1f;
		private int chromeWidth = 16;
		private int chromeHeight = 39;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private Penguin.Controls.CustomControl.CustomFlowPanel flMainContainer;
		private System.Windows.Forms.TableLayoutPanel tlCurrency;
		private Penguin.Controls.CustomControl.LinkCombobox cbCPLinkWithImage;
		private Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox currencyPairComboBox;
		private System.Windows.Forms.Label lbCrossOrder;
		private Penguin.Controls.CustomRadiobutton crossOrderYesRadButton;
		private Penguin.Controls.CustomRadiobutton crossOrderNoneRadButton;
		private System.Windows.Forms.TableLayoutPanel tlLotCross;
		private System.Windows.Forms.TableLayoutPanel tlAccepSpread;
		private System.Windows.Forms.TableLayoutPanel tlPossibleLot;
		private Penguin.Controls.Components.PCCircleButton btnLotChooser;
		private System.Windows.Forms.Label lblAcceptSpread;
		private System.Windows.Forms.Label lbLotNumber;
		private System.Windows.Forms.Label lbPermissible;
		private Penguin.Controls.Components.PCNumericUpDown allowedSlipNUpDown;
		private Penguin.Controls.Components.PCNumericUpDown nudAcceptSpread;
		private Penguin.Controls.Components.PCNumericUpDown lotNumberNUpDown;
		private Penguin.Controls.Components.ResizablePCButton slipClearButton;
		private Penguin.Controls.Components.ResizablePCButton acceptSpreadClearButton;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private Penguin.Controls.Components.ResizablePCButton lot2Button;
		private Penguin.Controls.Components.ResizablePCButton lot1Button;
		private Penguin.Controls.CustomControl.CustomPanel tlStreaming;
		private System.Windows.Forms.TableLayoutPanel tlGrid;
		private System.Windows.Forms.TableLayoutPanel tlEvalutionProfit;
		private Penguin.Controls.MyPanelBar totalPanelBar;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripLot;
		private System.Windows.Forms.Label totalLabel;
		private Penguin.Controls.MyPanelBar evaluatedProfitLossPanelBar;
		private System.Windows.Forms.Label evaluatedProfitLossLabel;
		private Penguin.Controls.CustomCheckbox chxShowConfirmDoten;
		private System.Windows.Forms.TableLayoutPanel tlDoten;
		private Penguin.Controls.HRSFX067000.CustomButton_Doten btnBuyDoten;
		private Penguin.Controls.HRSFX067000.CustomButton_Doten btnSellDoten;
		private Penguin.Controls.CustomCheckbox confirmCurrencyDisplayedCheckBox;
		private System.Windows.Forms.TableLayoutPanel tlCloseOrder;
		private Penguin.Controls.Components.ResizablePCButton btnBuySettleOrder;
		private Penguin.Controls.Components.ResizablePCButton btnAllSettleOrder;
		private Penguin.Controls.Components.ResizablePCButton btnSellSettleOrder;
		private Penguin.Controls.CustomCheckbox isShowPipAreaCheckBox;
		private Penguin.Controls.CustomControl.CustomPanel stopTrailNumGroup;
		private Penguin.Controls.CustomControl.CustomPanel limitNumGroup;
		private System.Windows.Forms.FlowLayoutPanel limitGroupBox;
		private Penguin.Controls.CustomCheckbox limitCheckBox;
		private System.Windows.Forms.TableLayoutPanel limitNumClear;
		private Penguin.Controls.Components.ResizablePCButton limitClearButton;
		private Penguin.Controls.Components.PCNumericUpDown limitNumbericUpDown;
		private System.Windows.Forms.TableLayoutPanel tlPipArea;
		private System.Windows.Forms.FlowLayoutPanel stop_trailGroupBox;
		private Penguin.Controls.CustomCheckbox stop_trailCheckBox;
		private System.Windows.Forms.FlowLayoutPanel flStopTrail;
		private System.Windows.Forms.FlowLayoutPanel flEmtpLimit;
		private Penguin.Controls.CustomRadiobutton stopLossRadButton;
		private Penguin.Controls.CustomRadiobutton trailRadButton;
		private System.Windows.Forms.RadioButton radBidAskStop;
		private Penguin.Controls.Components.PCNumericUpDown trailNumbericUpDown;
		private Penguin.Controls.Components.ResizablePCButton btnPossibleLot;
		private Penguin.Controls.Components.PCNumericUpDown stoplossNumbericUpDown;
		private System.Windows.Forms.TableLayoutPanel stopTrailNumClear;
		private Penguin.Controls.Components.ResizablePCButton stop_trailClearButton;
		private Penguin.Controls.Components.ResizablePCButton closeButton;
		private Penguin.Controls.HRSFX067000.StreamingResizable ctr_Streaming;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Penguin.Controls.CustomControl.CustomPanel pnCloseButton;
		private System.Windows.Forms.Label lotUnitLabel;
		private System.Windows.Forms.Label lblPossibleLotTitle;
		private System.Windows.Forms.Label lblPossibleLotExplain;

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Reading Handle creates the window handle before any child controls exist, so the update
		/// lock applies to the form while it is being built. InitColorSetting runs before
		/// InitializeComponent.
		/// </summary>
		public HRSFX067000()
		{
			// Our controls will be user painted or inherit the parent's background
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

			//Don't update window while resizing
			ControlBase.LockWindowUpdate(Handle);
			InitColorSetting();

			InitializeComponent();

			lstPositionStore = new List<PositionSearch>();

			changeBackgroundColor = Color.FromArgb(142, 142, 142);

			setupControlsEN();

			#region setupControlsEN

			// The casts assume each up-down's second child control is its text box; any other
			// layout throws InvalidCastException here.
			txtLotNumber = (TextBox)lotNumberNUpDown.Controls[1];
			txtAllowSlip = (TextBox)allowedSlipNUpDown.Controls[1];
			txtAcceptSpread = (TextBox)nudAcceptSpread.Controls[1];
			txtTempLimitWidth = (TextBox)limitNumbericUpDown.Controls[1];
			txtTempStopWidth = (TextBox)stoplossNumbericUpDown.Controls[1];
			txtTempTrailWidth = (TextBox)trailNumbericUpDown.Controls[1];

			// Position list refreshes and changes call back into this form from the position
			// update manager.
			PositionUpdateManager.PositionListRefreshed += new PositionUpdateManager.PositionListRefreshedHandler(PushPositionThread_UpdatePositionRate);
			PositionUpdateManager.PositionListChanged += new PositionUpdateManager.PositionListChangedHandler(PushPositionThread_UpdatePosition);

			ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);

			btnBuySettleOrder.Click += btnBuySettleOrder_Click;
			btnSellSettleOrder.Click += btnSellSettleOrder_Click;

			isShowPipAreaCheckBox.Checked = false;
			// Called once by hand so the header matches the initial checkbox and value state
			// before the change handlers below take over.
			UpdateQuickOrderHeaderText(this, null);
			limitCheckBox.Click += new EventHandler(UpdateQuickOrderHeaderText);
			stop_trailCheckBox.Click += new EventHandler(UpdateQuickOrderHeaderText);
			limitNumbericUpDown.ValueChanged += new EventHandler(UpdateQuickOrderHeaderText);
			stoplossNumbericUpDown.ValueChanged += new EventHandler(UpdateQuickOrderHeaderText);
			trailNumbericUpDown.ValueChanged += new EventHandler(UpdateQuickOrderHeaderText);
			lotNumberNUpDown.ValueChanged += new EventHandler(LotNumberNUpDown_ValueChanged);

			btnSellDoten.Click += new EventHandler(btnSellDoten_Click);
			btnBuyDoten.Click += new EventHandler(btnBuyDoten_Click);

			// Removing and re-adding mdidlg moves it to the end of the Controls collection. This
			// changes its z-order, and with Dock set to Top that decides where it docks relative
			// to sibling docked controls.
			Controls.Remove(mdidlg);
			Controls.Add(mdidlg);

			// Attach - ＋アイコンを表示
			mdidlg.IsDisplayStyleButtonVisibile = true;

			mdidlg.attachAlertSetting();
			mdidlg.getAlertSettingToolstrip().Click += new EventHandler(HRSFX067000_Click);

			mdidlg.attachCommentSetting();

			mdidlg.addFontSizeToolStripItems();

			mdidlg.addSummaryWithoutLockSetting();

			mdidlg.Dock = DockStyle.Top;

			// Must run after mdidlg is set up, because it appends to
			// mdidlg.DisplayStyleContextMenu.
			InitDisplayMethodRateContextMenu();
			
			// Create unique ConnectionID
			Guid g = Guid.NewGuid();
			// 16 GUID bytes become 24 Base64 characters ending in "==". Stripping '=', '+' and '/'
			// leaves at most 22 characters, which are appended to the form Name and "th".
			string temp = Convert.ToBase64String(g.ToByteArray());
			temp = temp.Replace("=", "");
			temp = temp.Replace("+", "");
			temp = temp.Replace("/", "");
			th = this.Name + "th" + temp;

			// 
			// External D&D
			//
			AllowDrop = true;

			// Forces a line break after the trail radio button, so the next control starts a new
			// row.
			flStopTrail.SetFlowBreak(trailRadButton, true);
			
			btnBuySettleOrder.GradientTop =    ThemeStore.GetInstance().BuySettleButtonGradientTop;
			btnBuySettleOrder.GradientBottom = ThemeStore.GetInstance().BuySettleButtonGradientBottom;

			btnAllSettleOrder.GradientTop =    ThemeStore.GetInstance().AllSettleButtonGradientTop;
			btnAllSettleOrder.GradientBottom = ThemeStore.GetInstance().AllSettleButtonGradientBottom;

			btnSellSettleOrder.GradientTop =    ThemeStore.GetInstance().SellSettleButtonGradientTop;
			btnSellSettleOrder.GradientBottom = ThemeStore.GetInstance().SellSettleButtonGradientBottom;

			// Runs last, after InitializeComponent has created the two clear buttons it
			// configures.
			InitInputSetting();
			#endregion
		}

		/// <summary>
		/// Adds a submenu with background and icon modes to the display-style menu. Background mode
		/// starts checked, matching _displayRateMethod's default of 0.
		/// </summary>
		private void InitDisplayMethodRateContextMenu()
		{
			//初期化
			System.Windows.Forms.ToolStripMenuItem ParentToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
			ParentToolStripMenu.Text = rmForm67000.GetString("_DisplayRateMethod", _culInfo);

			var bgModeToolStripMenu = new ToolStripMenuItem();
			bgModeToolStripMenu.Name = "BackgroundDrawMode";
			bgModeToolStripMenu.Text = rmForm67000.GetString("_BackgroundMode", _culInfo);
			bgModeToolStripMenu.Click += BackgroundMode_Click;
			bgModeToolStripMenu.Checked = true;

			var iconModeToolStripMenu = new ToolStripMenuItem();
			iconModeToolStripMenu.Name = "IconDrawMode";
			iconModeToolStripMenu.Text = rmForm67000.GetString("_IconMode", _culInfo);
			iconModeToolStripMenu.Click += IconMode_Click;

			ParentToolStripMenu.DropDownItems.Add(bgModeToolStripMenu);
			ParentToolStripMenu.DropDownItems.Add(iconModeToolStripMenu);
	
			//コンテキストメニュー
			mdidlg.DisplayStyleContextMenu.Items.Add(ParentToolStripMenu);
		}

		/// <summary>
		/// The two mode items act as a radio pair: the clicked item is checked and the other is
		/// unchecked. This assumes the submenu is item 0 of DisplayStyleContextMenu, with
		/// background at index 0 and icon at index 1.
		/// </summary>
		private void IconMode_Click(object sender, EventArgs e)
		{
			(sender as ToolStripMenuItem).Checked = true;
			// 1 selects icon drawing and 0 selects background drawing; both always use the Bottom
			// icon position.
			_displayRateMethod = 1;
			ctr_Streaming.SetDrawMode(_displayRateMethod, QuickOrderRateIconMethod.Bottom);
			((mdidlg.DisplayStyleContextMenu.Items[0] as ToolStripMenuItem).DropDownItems[0] as ToolStripMenuItem).Checked = false;
		}

		private void BackgroundMode_Click(object sender, EventArgs e)
		{
			(sender as ToolStripMenuItem).Checked = true;
			_displayRateMethod = 0;
			ctr_Streaming.SetDrawMode(_displayRateMethod, QuickOrderRateIconMethod.Bottom);
			((mdidlg.DisplayStyleContextMenu.Items[0] as ToolStripMenuItem).DropDownItems[1] as ToolStripMenuItem).Checked = false;
		}

		/// <summary>
		/// Pushes the lot count to the streaming control. The cast truncates toward zero, so a
		/// value of 2.7 is sent as 2.
		/// </summary>
		private void LotNumberNUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (ctr_Streaming != null)
			{
				ctr_Streaming.UpdateLotValue((int)lotNumberNUpDown.Value);
			}
		}

		/// <summary>
		/// Public, so the trail button setup can be rerun after construction. It uses the form's
		/// current culture.
		/// </summary>
		public void InitInputSetting()
		{
			CommonUtility.SetupTrailButtonArray(new Button[] { limitClearButton }, this._culInfo);
			CommonUtility.SetupTrailButtonArray(new Button[] { stop_trailClearButton }, this._culInfo);
		}

		#endregion Constructors 

		#region Properties (2) 

		/// <summary>
		/// Parses the Tag of the None radio when it is checked, and otherwise the Tag of the Yes
		/// radio, even if neither is checked. A tag that is not an integer throws FormatException.
		/// </summary>
		public int CrossOrder
		{
			get
			{
				return int.Parse((crossOrderNoneRadButton.Checked) ? crossOrderNoneRadButton.Tag.ToString() : crossOrderYesRadButton.Tag.ToString());
			}
		}
		/// <summary>
		/// These three properties return the raw text-box text rather than Value, so they show what
		/// is typed even before the up-down commits or clamps it.
		/// </summary>
		public string LimitPip
		{
			get
			{
				return ((TextBox)limitNumbericUpDown.Controls[1]).Text;
			}
		}
		public string StopLossPip
		{
			get
			{
				return ((TextBox)stoplossNumbericUpDown.Controls[1]).Text;
			}
		}
		public string TrailPip
		{
			get
			{
				return ((TextBox)trailNumbericUpDown.Controls[1]).Text;
			}
		}
		public string CurrencyPair
		{
			get
			{
				return m_CurrencyPair;
			}
			set
			{
				m_CurrencyPair = value;
			}

		}


		/// <summary>
		/// A null item is ignored. The pair code is only stored for later use, and the lot text box
		/// is overwritten only when the item carries a non-empty lot.
		/// </summary>
		public void ApplyOrderItem(OrderItem item)
		{
			if (item == null)
			{
				return;
			}

			selectedSymbolCode_OpenFromChart = item.currencyPairCode;

			if (!string.IsNullOrEmpty(item.lotValue))
			{
				txtLotNumber.Text = item.lotValue;
			}
		} //ApplyOrderItem(OrderItem item)
		#endregion Properties 

		#region Methods (60)
		/// <summary>
		/// Only a Screen18Control or a DataGridViewRow payload is accepted, both as Move; every
		/// other payload shows the no-drop cursor.
		/// </summary>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			base.OnDragOver(drgevent);

			if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
			{
				drgevent.Effect = DragDropEffects.Move;
				return;
			}

			if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
			{
				drgevent.Effect = DragDropEffects.Move;
				return;
			}

			drgevent.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// The effect is reset to None first. Any exception while resolving the dropped symbol is
		/// swallowed, so a bad drop leaves the current pair selected.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			base.OnDragDrop(drgevent);
			drgevent.Effect = DragDropEffects.None;

			if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
			{
				Screen18Control rateControl = (Screen18Control)drgevent.Data.GetData(typeof(Screen18Control));
				if (rateControl != null)
				{
					try
					{
						string symbolText = CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(rateControl.GetRateData().id);
						// FindString returns the first item that starts with the text, ignoring
						// case, or -1. The selection changes only when the index is 0 or more.
						int index = currencyPairComboBox.FindString(symbolText);
						if (index >= 0)
						{
							currencyPairComboBox.SelectedIndex = index;
						}
					}
					catch
					{
					}
				}
			}
			else if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
			{
				DataGridViewRow row = (DataGridViewRow)drgevent.Data.GetData(typeof(DataGridViewRow));
				if (row != null)
				{
					try
					{
						// Reads the row's "SymbolText" cell; if the cell is null, ToString throws
						// and the catch ends the drop with no change.
						string symbolCode = CurencyPairs.Instance().GetSysmbolCodeFromTextWithMasterIndexSortedList(row.Cells["SymbolText"].Value.ToString());

						// Only the first open HRSFX021000 form is told to release its drag state,
						// before the pair is looked up.
						for (int i = 0; i < Penguin.AppCode.Data.Workspace.Current.OpenForm.Count; i++)
						{
							if (Penguin.AppCode.Data.Workspace.Current.OpenForm[i] is HRSFX021000)
							{
								((HRSFX021000)Penguin.AppCode.Data.Workspace.Current.OpenForm[i]).ReleaseDragResouce(drgevent);
								break;
							}
						}

						int index = GetIndexOfCurrencyPairCombobox(symbolCode);
						if (index >= 0)
						{
							currencyPairComboBox.SelectedIndex = index;
						}
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Opens the alert dialog in insert mode, prefilled with this form's pair and current bid
		/// rate. It is always on the Bid side, is shown modally, and is disposed once it closes.
		/// </summary>
		private void HRSFX067000_Click(object sender, EventArgs e)
		{
			HRSFX032006 alert = new HRSFX032006(this);
			AlertSetting _alertADDData = new AlertSetting();
			string symbol = CurrencyPair;

			//BID or ASK
			string buyORsell_BidORAsk = "Bid";
			string rateValue = ctr_Streaming.BidRate.ToString();
			_alertADDData.RateType = symbol;
			_alertADDData.RateValue = rateValue;
			_alertADDData.BidAsk = buyORsell_BidORAsk;
			alert.AlertSetObj = _alertADDData;
			alert.Mode = HRSFX032006.MODES.Insert;

			alert.StartPosition = FormStartPosition.Manual;
			alert.Location = CommonUtility.GetCenterLocation(Penguin.AppCode.Data.Workspace.Parent, alert.Bounds);
			Forms.HRSFX002000.MakeValidFormLocation(alert);
			alert.ShowDialog(CommonUtility.GetTopMostForm(AppCode.Data.Workspace.Parent));
			alert.Dispose();
		}

		#region btnBuyDoten_Click

		/// <summary>
		/// The handler of btnBuyDoten_Click
		/// Click BUY DOTEN
		/// </summary>
		private void btnBuyDoten_Click(object sender, EventArgs e)
		{
			// The guard is set before the dialog opens, so further clicks are ignored while the
			// dialog or the order is pending.
			if (_isRunDeleteOrder == false)
			{
				_isRunDeleteOrder = true;

				if (chxShowConfirmDoten.Checked)
				{
					HRSFX031003 confirmForm = new HRSFX031003();
					confirmForm.Font = ThemeStore.GetInstance().BaseFont;
					confirmForm.Text = rmForm67000.GetString("HRSFX067000_107", _culInfo);
					confirmForm.TextContent = rmForm67000.GetString("HRSFX067000_120", _culInfo).Replace("{0}", Environment.NewLine);
					confirmForm.TextButtonOK = rmForm67000.GetString("HRSFX067000_108", _culInfo);
					confirmForm.TextButtonCancel = rmForm67000.GetString("HRSFX067000_109", _culInfo);
					confirmForm.FocusButton(false);
					confirmForm.StartPosition = FormStartPosition.Manual;
					confirmForm.Location = CommonUtility.GetCenterLocation(this, confirmForm.Bounds);
					Forms.HRSFX002000.MakeValidFormLocation(confirmForm);
					confirmForm.ShowDialog(CommonUtility.GetTopMostForm(this));
					// On OK the order is sent; on cancel the guard is cleared so the button works
					// again.
					if (confirmForm.DialogResult == DialogResult.OK)
					{
						if (m_isShowComplete)
						{
							ExportLogInformation("btn_Buy_Doten");
						}

						if (lbBuyLot.Text != "")
						{
							// Thousands separators are removed before parsing, so a label of
							// "1,000" gives 1000. An empty label gives 0.
							iSellBuyLot = int.Parse(lbBuyLot.Text.Replace(",", ""));
						}
						else
						{
							iSellBuyLot = 0;
						}

						m_Side = "2";
						MakeDotenOrder("1", 0);
					}
					else
					{
						_isRunDeleteOrder = false;
					}

					confirmForm.Dispose();

					// Returning here keeps the unconfirmed path below from sending a second order.
					return;
				}

				if (m_isShowComplete)
				{
					ExportLogInformation("btn_Buy_Doten");
				}

				if (lbBuyLot.Text != "")
				{
					iSellBuyLot = int.Parse(lbBuyLot.Text.Replace(",", ""));
				}
				else
				{
					iSellBuyLot = 0;
				}

				m_Side = "2";
				MakeDotenOrder("1", 0);
			}
		} //btnBuyDoten_Click(object sender, EventArgs e)

		#endregion btnBuyDoten_Click

		#region MakeDotenOrder

		/// <summary>
		/// buttonType 0 sends a lot-based order with Type "1" and SetKOK set to iSellBuyLot, and
		/// attaches a result watcher. buttonType 1 sends Type "2" with no lot and no watcher. Both
		/// doten handlers pass 0.
		/// </summary>
		private void MakeDotenOrder(string sellBuyType, int buttonType)
		{
			//Validate input information
			if (!ValidateInputtedInfor(true))
			{
				// A failed validation clears the guard so the doten buttons can be clicked again.
				_isRunDeleteOrder = false;
				return;
			}

			inputData = new OrderRequestData();

			inputData.SellBuyType = sellBuyType;
			// The symbol comes from the streaming control's market condition, not from the combo
			// box.
			inputData.SymbolCode = ctr_Streaming.GetMarketCondtion().SymbolCode;

			inputData.OrderNo = ctr_Streaming.SequenceNumber;
			inputData.CalcTime = ctr_Streaming.CalcTime;

			inputData.Dates = "2";
			inputData.DoGC = "2";
			inputData.OrderClosed = buttonType;
			if (buttonType == 1)
			{
				inputData.Type = "2";
			}
			else
			{
				inputData.Type = "1";
				inputData.SetKOK = iSellBuyLot.ToString();
			}

			// sellBuyType "1" (the buy doten button) prices at the last bid, and any other value
			// prices at the last ask. Each rate is formatted with that symbol's decimal places.
			if (sellBuyType == "1")
			{
				inputData.Rate = CommonUtility.FormatBySymbol(ctr_Streaming.LastBidRate, ctr_Streaming.GetMarketCondtion().SymbolText);
			}
			else
			{
				inputData.Rate = CommonUtility.FormatBySymbol(ctr_Streaming.LastAskRate, ctr_Streaming.GetMarketCondtion().SymbolText);
			}

			// Keeps the rate, sequence number and calc time that were sent, for use after the
			// worker finishes.
			m_PriceForDotenOrder = inputData.Rate;
			m_SeqNumberForDotenOrder = ctr_Streaming.SequenceNumber;
			m_CalcTimeForDotenOrder = ctr_Streaming.CalcTime;

			inputData.Slip = allowedSlipNUpDown.Value.ToString();

			// The accepted spread is sent only when that field is shown; otherwise Sprd is null.
			if (isShowAcceptSpread)
			{
				inputData.Sprd = txtAcceptSpread.Text;
			}
			else
			{
				inputData.Sprd = null;
			}

			if (buttonType == 0)
			{
				// Only lot-based orders get a watcher, which reports through ShowOrder and
				// ShowSuccessMessage; MarkBusy is called before the worker starts.
				inputData.win = new OrderResultWatcher(this, new OrderResultWatcher.ReportHandler(ShowOrder), new OrderResultWatcher.AcceptedHandler(ShowSuccessMessage));
				inputData.win.MarkBusy();
			}

			// A new worker is created per order and receives inputData as its argument, so the
			// request is sent off the UI thread.
			BackgroundWorker backgroundWorker1 = new BackgroundWorker();
			backgroundWorker1.DoWork += new DoWorkEventHandler(bgwDotenOrder_DoWork);
			backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDotenOrder_RunWorkerCompleted);
			backgroundWorker1.RunWorkerAsync(inputData);
		}

		/// <summary>
		/// Passes the side string to a new delete worker, so each call runs on its own
		/// BackgroundWorker.
		/// </summary>
		private void MakeAllCloseOrder(string sellBuyType)
		{
			BackgroundWorker backgroundWorker1 = new BackgroundWorker();

			backgroundWorker1.DoWork += new DoWorkEventHandler(bgwDeleteOrder_DoWork);
			backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDeleteOrder_RunWorkerCompleted);
			backgroundWorker1.RunWorkerAsync(sellBuyType);
		}

		#endregion MakeDotenOrder

		#region btnSellDoten_Click

		/// <summary>
		/// The handler of btnSellDoten_Click
		/// Click SELL DOTEN
		/// </summary>
		private void btnSellDoten_Click(object sender, EventArgs e)
		{
			// Mirrors the buy handler: the sell lot label supplies the count, m_Side becomes "1",
			// and MakeDotenOrder gets sellBuyType "2", so the ask rate is used.
			if (_isRunDeleteOrder == false)
			{
				_isRunDeleteOrder = true;

				if (chxShowConfirmDoten.Checked)
				{
					HRSFX031003 confirmForm = new HRSFX031003();
					confirmForm.Font = ThemeStore.GetInstance().BaseFont;
					confirmForm.Text = rmForm67000.GetString("HRSFX067000_113", _culInfo);
					confirmForm.TextContent = rmForm67000.GetString("HRSFX067000_101", _culInfo).Replace("{0}", Environment.NewLine);
					confirmForm.TextButtonOK = rmForm67000.GetString("HRSFX067000_114", _culInfo);
					confirmForm.TextButtonCancel = rmForm67000.GetString("HRSFX067000_115", _culInfo);
					confirmForm.FocusButton(false);
					confirmForm.StartPosition = FormStartPosition.Manual;
					confirmForm.Location = CommonUtility.GetCenterLocation(this, confirmForm.Bounds);
					Forms.HRSFX002000.MakeValidFormLocation(confirmForm);
					confirmForm.ShowDialog(CommonUtility.GetTopMostForm(this));
					if (confirmForm.DialogResult == DialogResult.OK)
					{
						if (m_isShowComplete)
						{
							ExportLogInformation("btn_Sell_Doten");
						}

						if (lbSellLot.Text != "")
						{
							// "2,500" in the sell lot label becomes 2500; an empty label gives 0.
							iSellBuyLot = int.Parse(lbSellLot.Text.Replace(",", ""));
						}
						else
						{
							iSellBuyLot = 0;
						}

						m_Side = "1";
						MakeDotenOrder("2", 0);
					}
					else
					{
						_isRunDeleteOrder = false;
					}
					confirmForm.Dispose();
					// Returning here keeps the unconfirmed path below from sending a second order.
					return;
				}

				if (m_isShowComplete)
				{
					ExportLogInformation("btn_Sell_Doten");
				}

				if (lbSellLot.Text != "")
				{
					iSellBuyLot = int.Parse(lbSellLot.Text.Replace(",", ""));
				}
				else
				{
					iSellBuyLot = 0;
				}

				m_Side = "1";
				MakeDotenOrder("2", 0);
			}
		} //btnSellDoten_Click(object sender, EventArgs e)
#endregion btnSellDoten_Click
		#endregion Methods 
	}
}
