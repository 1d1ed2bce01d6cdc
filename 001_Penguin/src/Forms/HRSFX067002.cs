/*
 * Quick-order form logic: it picks the currency pair from drag-and-drop, sets up the form's
 * controls, adjusts pip widths from buttons, and sends doten orders. Dropping a Screen18Control or
 * a grid row resolves a symbol and selects the matching currency pair in the combo box. A sell or
 * buy doten click sets _isRunDeleteOrder and may show a confirmation dialog. It then fills
 * iSellBuyLot and m_Side, and MakeDotenOrder builds an OrderRequestData from ctr_Streaming's
 * current market data. That request goes to a new BackgroundWorker. The constructor must run
 * InitializeComponent and setupControlsEN before it reads the inner TextBoxes of the up-down
 * controls, and mdidlg must be set up before the display-mode menu is added to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Dialogs;
using Penguin.Controls.HRSFX067000;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data.Collection;
using Penguin.Data;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Interface;
using Penguin.Controls.CustomControl;

namespace Penguin.Forms
{
	/// <summary>
	/// This form is main form its operate to all action and event of QuicOrder.
	/// </summary>
	public partial class HRSFX067002 : OrderForm, IQuickOrder
	{

		public static int iIndexZero = 0;

		/// <summary>
		/// Parses the Tag of the checked cross-order radio button. The "yes" button is used
		/// whenever "none" is not checked, so the Tag must hold an integer string or int.Parse
		/// throws.
		/// </summary>
		public int CrossOrder
		{
			get { return int.Parse(crossOrderNoneRadButton.Checked ? crossOrderNoneRadButton.Tag.ToString() : crossOrderYesRadButton.Tag.ToString()); }
		}

		/// <summary>
		/// Returns the raw text of the up-down control's second child (cast to TextBox), not its
		/// numeric Value, so callers get whatever text is shown and must parse it themselves.
		/// </summary>
		public string LimitPip
		{
			get { return ((TextBox)limitNumbericUpDown.Controls[1]).Text; }
		}

		/// <summary>
		/// Same approach as LimitPip: the text shown in the stop-loss up-down's inner TextBox.
		/// </summary>
		public string StopLossPip
		{
			get { return ((TextBox)stoplossNumbericUpDown.Controls[1]).Text; }
		}

		/// <summary>
		/// Same approach as LimitPip: the text shown in the trail up-down's inner TextBox.
		/// </summary>
		public string TrailPip
		{
			get { return ((TextBox)trailNumbericUpDown.Controls[1]).Text; }
		}

		List<String> data;

		decimal dRateAtOrder;
		bool m_IsMenuShowed = false;
		QuickOrderSaveSetting setting;
		int startIndex;
		private string strTempLimitWidth = string.Empty;
		private string strTempStopWidth = string.Empty;
		private string strTempTrailWidth;

		/// <summary>
		/// Lot count parsed from the sell or buy lot label by the doten click handlers.
		/// MakeDotenOrder copies it into the request's Lot when buttonType is 0.
		/// </summary>
		private int iSellBuyLot;
		/// <summary>
		/// Set to "1" by the sell doten handler and "2" by the buy doten handler, just before
		/// MakeDotenOrder runs.
		/// </summary>
		private string m_Side;
		/// <summary>
		/// Price, sequence number and calc time are captured by MakeDotenOrder at the moment the
		/// request is built, so they match the values sent.
		/// </summary>
		private string m_PriceForDotenOrder;
		private string m_SeqNumberForDotenOrder;
		private string m_CalcTimeForDotenOrder;
		private Label lbSellLot;
		private Label lbBuyLot;
		private Label lbSellPip;
		private Label lbBuyPip;
		private Label lbSellAverage;
		private Label lbBuyAverage;
		private Label lbSellProfitOrLoss;
		private Label lbBuyProfitOrLoss;
		private Label lbSummaryWithoutLockHeader;
		private TextBox txtLotNumber;
		private TextBox txtAllowSlip;
		private TextBox txtAcceptSpread;
		private TextBox txtTempLimitWidth;
		private TextBox txtTempStopWidth;
		private TextBox txtTempTrailWidth;
		private List<PositionSearch> lstPositionStore;
		private Color minusValueTextColor;
		private Color zeroValueTextColor;
		private Color plusValueTextColor;
		private Color commonTextColor;
		private Control _currentToolTipControl;
		private bool m_IsAutoClose;
		private bool isLoadSetting;
		/// <summary>
		/// Re-entry guard for doten clicks. It becomes true as soon as a click is accepted, so
		/// further clicks do nothing. In this code it is reset only when the confirmation is
		/// cancelled or validation fails.
		/// </summary>
		private bool _isRunDeleteOrder;
		/// <summary>
		/// Request most recently built by MakeDotenOrder. Each call replaces it, and the same
		/// object is passed as the worker's argument.
		/// </summary>
		private Penguin.AppCode.Data.Order.OrderRequestData inputData;
		private bool m_isShowComplete;
		private bool isShowAcceptSpread;
		private bool isShowPossibleLot;
		private bool isShowBidAskStop;
		private bool m_isNotFireLinkEvent;
		/// <summary>
		/// Form name, a hyphen, and a Base64-encoded GUID with '=', '+' and '/' removed; built in
		/// the constructor.
		/// </summary>
		private string ID;
		private float ratio_Currency;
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
		/// <summary>
		/// 0 draws rates by background colour and 1 by icon. It is set by the display-mode menu
		/// handlers and passed to ctr_Streaming.SetDrawMode.
		/// </summary>
		private int _displayRateMethod;
		private ContextMenuStrip contextMenuStripDisplayStyleButton;
		private bool isNotChangeSize;
		private bool isFontBold;
		private System.Windows.Forms.Timer changeBackgroundTimer;
		private Color changeBackgroundColor;
		private Point oldPosition;
		private int summaryType;

		private const int WM_SIZING = 532;
		private const int WMSZ_LEFT = 1;
		private const int WMSZ_RIGHT = 2;
		private const int WMSZ_TOP = 3;
		private const int WMSZ_BOTTOM = 6;
		private const int WM_NCLBUTTONDBLCLK = 163;

		/// <summary>
		/// A null item is ignored. Otherwise the pair code is kept in
		/// selectedSymbolCode_OpenFromChart, and a null or empty lotValue clears the lot text box.
		/// </summary>
		public void ApplyOrderItem(OrderItem item)
		{
			if (item == null) return;

			selectedSymbolCode_OpenFromChart = item.currencyPairCode;
			txtLotNumber.Text = string.IsNullOrEmpty(item.lotValue) ? "" : item.lotValue;
		}

		/// <summary>
		/// Wraps m_CurrencyPair, which HRSFX067000_Click also puts into the alert setting's
		/// RateType.
		/// </summary>
		public string CurrencyPair
		{
			get { return m_CurrencyPair; }
			set { m_CurrencyPair = value; }
		}

		private string m_FormaParser = "M/d/yyyy";
		private string m_CurrencyPair = "901";
		private string m_SymbolCode = "FXUSD";
		private int m_DecimalDegit = 3;
		private int m_defaultValueOfPipLarge = 100;

		private string strPreCurrencyPair = string.Empty;

		private string strCurNotExistSetting = string.Empty;

		/// <summary>
		/// Sources of localized text; every GetString call here passes _culInfo, so the text
		/// follows that culture.
		/// </summary>
		private ResourceManager rmOrder = new ResourceManager(typeof(Penguin.Languages.Order));

		private ResourceManager rmForm67000 = new ResourceManager(typeof(Penguin.Languages.HRSFX067000));

		private ResourceManager rmOrderToolTip = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));

		private int m_PreCrossOrder = -1;

		private string strExpLimitWidth;
		private string strExpStopWidth;
		private string strExpTrailWidth;

		/// <summary>
		/// Pair code received through ApplyOrderItem.
		/// </summary>
		private string selectedSymbolCode_OpenFromChart = "";

		#region "Method for drag & drop"
		/// <summary>
		/// This function firing when currency rate hover
		/// </summary>
		/// <param name="drgevent">event</param>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			base.OnDragOver(drgevent);
			// Only a Screen18Control or a DataGridViewRow is accepted, as a Move. Any other data
			// gets None, so OnDragDrop sees only these two kinds.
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
		/// This function firing when currency rate drop
		/// </summary>
		/// <param name="drgevent"></param>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			// Sets the effect to None first, so both branches end with no drag effect. Lookup
			// exceptions are swallowed, so a failed lookup leaves the current pair selected.
			base.OnDragDrop(drgevent);

			drgevent.Effect = DragDropEffects.None;
			if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
			{
				Screen18Control drgRate = (Screen18Control)drgevent.Data.GetData(typeof(Screen18Control));
				if (drgRate != null)
				{
					try
					{
						// Converts the dragged rate's id to symbol text. FindString does a
						// case-insensitive prefix match and returns -1 when nothing matches, in
						// which case the selection stays as it is.
						String symbol = CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(drgRate.GetRateData().id);
						int findIndex = currencyPairComboBox.FindString(symbol);
						if (findIndex >= 0) currencyPairComboBox.SelectedIndex = findIndex;
					}
					catch
					{
					}

				} // end if (drgRate != null)
			}
			else if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
			{
				DataGridViewRow drgRate = (DataGridViewRow)drgevent.Data.GetData(typeof(DataGridViewRow));
				if (drgRate != null)
				{
					try
					{
						// The row's colCPName cell holds symbol text, which is converted to a code
						// and then to a combo index through GetIndexOfCurrencyPairCombobox.
						String code = CurencyPairs.Instance().GetSysmbolCodeFromTextWithMasterIndexSortedList(drgRate.Cells["colCPName"].Value.ToString());

						// Only the first open HRSFX021000 form gets ReleaseDragResouce; the loop
						// breaks after it.
						for (int i = 0; i < Workspace.Current.OpenForm.Count; i++)
						{
							if (Workspace.Current.OpenForm[i] is HRSFX021000)
							{
								((HRSFX021000)Workspace.Current.OpenForm[i]).ReleaseDragResouce(drgevent);
								break;
							}
						}// end for

						int idx = GetIndexOfCurrencyPairCombobox(code);
						if (idx >= 0)
						{
							currencyPairComboBox.SelectedIndex = idx;
						}
					}
					catch
					{
					}
				} // end if (drgRate != null)
			}
		}
		#endregion

		public HRSFX067002()
		{
			// Reading Handle creates this form's window handle before InitializeComponent runs.
			ControlBase.LockWindowUpdate(this.Handle);

			InitColorSetting();

			InitializeComponent();

			changeBackgroundColor = Color.FromArgb(142, 142, 142);

			lstPositionStore = new List<PositionSearch>();
			setupControlsEN();

			// Caches the inner TextBox (Controls[1]) of each up-down control. This is only valid
			// after InitializeComponent and setupControlsEN have created those controls.
			txtLotNumber = (TextBox)lotNumberNUpDown.Controls[1];
			txtAllowSlip = (TextBox)allowedSlipNUpDown.Controls[1];
			txtAcceptSpread = (TextBox)nudAcceptSpread.Controls[1];
			txtTempLimitWidth = (TextBox)limitNumbericUpDown.Controls[1];
			txtTempStopWidth = (TextBox)stoplossNumbericUpDown.Controls[1];
			txtTempTrailWidth = (TextBox)trailNumbericUpDown.Controls[1];

			// These are static events, so they keep a reference to this form for as long as the
			// handlers stay attached.
			PositionUpdateManager.PositionListRefreshed += new PositionUpdateManager.PositionListRefreshedHandler(PushPositionThread_UpdatePositionRate);
			PositionUpdateManager.PositionListChanged += new PositionUpdateManager.PositionListChangedHandler(PushPositionThread_UpdatePosition);

			ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);

			// add action "click" for button Settle Order
			btnBuySettleOrder.Click += new EventHandler(btnBuySettleOrder_Click);
			btnSellSettleOrder.Click += new EventHandler(btnSellSettleOrder_Click);
			isShowPipAreaCheckBox.Checked = false;

			//reset textbox limit when change control
			limitCheckBox.Click += new EventHandler(UpdateQuickOrderHeaderText);
			stop_trailCheckBox.Click += new EventHandler(UpdateQuickOrderHeaderText);
			limitNumbericUpDown.ValueChanged += new EventHandler(UpdateQuickOrderHeaderText);
			stoplossNumbericUpDown.ValueChanged += new EventHandler(UpdateQuickOrderHeaderText);
			trailNumbericUpDown.ValueChanged += new EventHandler(UpdateQuickOrderHeaderText);
			lotNumberNUpDown.ValueChanged += new EventHandler(LotNumberNUpDown_ValueChanged);

			btnBuyDoten.Click += new EventHandler(btnBuyDoten_Click);
			btnSellDoten.Click += new EventHandler(btnSellDoten_Click);

			// Removing and re-adding moves mdidlg to the end of Controls. WinForms docks the last
			// control in the collection first, so with Dock set to Top below, mdidlg takes the
			// very top edge.
			Controls.Remove(mdidlg);
			Controls.Add(mdidlg);

			mdidlg.IsDisplayStyleButtonVisibile = true;

			mdidlg.attachAlertSetting();
			// The alert-setting item opens the alert dialog through HRSFX067000_Click.
			mdidlg.getAlertSettingToolstrip().Click += new EventHandler(HRSFX067000_Click);

			mdidlg.attachCommentSetting();

			mdidlg.addFontSizeToolStripItems();
			mdidlg.addSummaryWithoutLockSetting();
			mdidlg.Dock = DockStyle.Top;

			// Must run after mdidlg is set up because it adds to mdidlg.DisplayStyleContextMenu.
			// The mode handlers assume the added item is at Items[0].
			InitDisplayMethodRateContextMenu();

			// A GUID is 16 bytes, which is 24 Base64 characters ending in "==". After the two '='
			// and any '+' or '/' are removed, the suffix has at most 22 characters.
			System.Guid guid = System.Guid.NewGuid();
			string encoded = System.Convert.ToBase64String(guid.ToByteArray());
			encoded = encoded.Replace("=", "");
			encoded = encoded.Replace("+", "");
			encoded = encoded.Replace("/", "");
			ID = this.Name + "-" + encoded;
			this.AllowDrop = true;

			// Breaks the flow after trailRadButton, so the controls that follow it start on a new
			// row.
			flStopTrail.SetFlowBreak(trailRadButton, true);

			btnBuySettleOrder.GradientTop = ThemeStore.GetInstance().BuySettleButtonGradientTop;
			btnBuySettleOrder.GradientBottom = ThemeStore.GetInstance().BuySettleButtonGradientBottom;

			btnAllSettleOrder.GradientTop = ThemeStore.GetInstance().AllSettleButtonGradientTop;
			btnAllSettleOrder.GradientBottom = ThemeStore.GetInstance().AllSettleButtonGradientBottom;

			btnSellSettleOrder.GradientTop = ThemeStore.GetInstance().SellSettleButtonGradientTop;
			btnSellSettleOrder.GradientBottom = ThemeStore.GetInstance().SellSettleButtonGradientBottom;

			InitInputSetting();
		}

		/// <summary>
		/// Adds a parent item with two exclusive mode items. Background mode starts checked,
		/// matching the default _displayRateMethod of 0.
		/// </summary>
		private void InitDisplayMethodRateContextMenu()
		{
			ToolStripMenuItem item = new ToolStripMenuItem();
			item.Text = rmForm67000.GetString("DisplayModeText", _culInfo);

			ToolStripMenuItem itemMode1 = new ToolStripMenuItem();
			itemMode1.Name = "DisplayBackgroundColor";
			itemMode1.Text = rmForm67000.GetString("DisplayModeByBackgroundColorText", _culInfo);
			itemMode1.Click += BackgroundMode_Click;
			itemMode1.Checked = true;

			ToolStripMenuItem itemMode2 = new ToolStripMenuItem();
			itemMode2.Name = "DisplayIcon";
			itemMode2.Text = rmForm67000.GetString("DisplayModeByIconText", _culInfo);
			itemMode2.Click += IconMode_Click;

			item.DropDownItems.Add(itemMode1);
			item.DropDownItems.Add(itemMode2);
			mdidlg.DisplayStyleContextMenu.Items.Add(item);
		}

		/// <summary>
		/// Exclusivity is kept by hand: this handler checks the sender and unchecks the background
		/// item at index 0. Clicking the already-checked item leaves it checked.
		/// </summary>
		private void IconMode_Click(object sender, EventArgs e)
		{
			((ToolStripMenuItem)sender).Checked = true;

			_displayRateMethod = 1;
			ctr_Streaming.SetDrawMode(_displayRateMethod, QuickOrderRateIconMethod.Bottom);
			((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[0]).DropDownItems[0]).Checked = false;
		}

		/// <summary>
		/// Mirror of IconMode_Click: it selects mode 0 and unchecks the icon item at index 1.
		/// </summary>
		private void BackgroundMode_Click(object sender, EventArgs e)
		{
			((ToolStripMenuItem)sender).Checked = true;

			_displayRateMethod = 0;

			ctr_Streaming.SetDrawMode(_displayRateMethod, QuickOrderRateIconMethod.Bottom);
			((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[0]).DropDownItems[1]).Checked = false;
		}

		private void LotNumberNUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (ctr_Streaming != null)
			{
				// Casting the decimal to int truncates any fraction; for example, 2.7 becomes 2.
				ctr_Streaming.UpdateLotValue((int)lotNumberNUpDown.Value);
			}
		}

		private float constantWidth = 2f;

		private float constantHeight = 1f;

		private int chromeWidth = 16;

		private int chromeHeight = 39;

		public void InitInputSetting()
		{
			// One array is reused for both button groups. The limit buttons go to CommonUtility.SetupTrailButtonArray first,
			// then the slots are overwritten with the stop/trail buttons for the second call.
			Button[] btns = { limitClearButton, limitAddButton, limitSubButton };
			CommonUtility.SetupTrailButtonArray(btns, _culInfo);
			btns[0] = stop_trailClearButton;
			btns[1] = trailAddButton;
			btns[2] = trailSubButton;
			CommonUtility.SetupTrailButtonArray(btns, _culInfo);
		}

		/// <summary>
		/// Buttons are told apart by Name. A button whose text parses as an int adds that amount,
		/// and a button whose text does not parse resets its field to 0. Only the upper bound is
		/// clamped, for example Maximum 100, value 95 and delta 10 gives 100.
		/// </summary>
		private void btnValue_Click(object sender, EventArgs e)
		{
			if (((ResizablePCButton)sender).Name == limitClearButton.Name || ((ResizablePCButton)sender).Name == limitAddButton.Name || ((ResizablePCButton)sender).Name == limitSubButton.Name)
			{
				int limitResult = 0;
				if (CommonUtility.TryParseInt(((ResizablePCButton)sender).Text, ref limitResult))
				{
					if (limitNumbericUpDown.Maximum < limitNumbericUpDown.Value + limitResult)
					{
						limitNumbericUpDown.Value = limitNumbericUpDown.Maximum;
						return;
					}
					limitNumbericUpDown.Value = limitNumbericUpDown.Value + limitResult;
				}
				else
				{
					limitNumbericUpDown.Value = (decimal)0.0;
					return;
				}
			}
			else
			{
				int valBtn = 0;
				if (CommonUtility.TryParseInt(((ResizablePCButton)sender).Text, ref valBtn))
				{
					if (trailRadButton.Checked)
					{
						// The trail delta is scaled by 10^-DecimalPlaceFormat. With one decimal
						// place a button reading 5 adds 0.5, while stop-loss and limit deltas are
						// added as whole numbers.
						decimal digitVal = (decimal)Math.Pow((double)10, (double)-trailNumbericUpDown.DecimalPlaceFormat);
						if (trailNumbericUpDown.Maximum < trailNumbericUpDown.Value + valBtn * digitVal)
						{
							trailNumbericUpDown.Value = trailNumbericUpDown.Maximum;
							return;
						}
						trailNumbericUpDown.Value = trailNumbericUpDown.Value + valBtn * digitVal;
					}
					else
					{
						if (stoplossNumbericUpDown.Maximum < stoplossNumbericUpDown.Value + valBtn)
						{
							stoplossNumbericUpDown.Value = stoplossNumbericUpDown.Maximum;
							return;
						}
						stoplossNumbericUpDown.Value = stoplossNumbericUpDown.Value + valBtn;
						return;
					}
				}
				else
				{
					// The clear path resets the stop-loss field when either the stop-loss or the
					// bid/ask-stop radio button is checked, and resets the trail field only when
					// trail is checked.
					if (stopLossRadButton.Checked || radBidAskStop.Checked)
					{
						stoplossNumbericUpDown.Value = (decimal)0.0;
						return;
					}
					if (trailRadButton.Checked)
					{
						trailNumbericUpDown.Value = (decimal)0.0;
					}
				}
			}
		}
		/// <summary>
		/// Opens the alert dialog in insert mode, pre-filled with the current pair code, the
		/// current bid rate and "Bid". The dialog is centred on Workspace.Parent, its location is
		/// made valid, it is shown modally and it is disposed once closed.
		/// </summary>
		private void HRSFX067000_Click(object sender, EventArgs e)
		{
			HRSFX032006 frm = new HRSFX032006(this);
			Penguin.AppCode.SettingTemplate.AlertSetting alertSetObj = new Penguin.AppCode.SettingTemplate.AlertSetting();
			alertSetObj.RateType = m_CurrencyPair;
			alertSetObj.RateValue = ctr_Streaming.BidRate.ToString();
			alertSetObj.BidAsk = "Bid";
			frm.AlertSetObj = alertSetObj;
			frm.Mode = HRSFX032006.MODES.Insert;
			frm.StartPosition = FormStartPosition.Manual;
            frm.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(Penguin.AppCode.Data.Workspace.Parent, frm.Bounds);
			HRSFX002000.MakeValidFormLocation(frm);

			frm.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(Penguin.AppCode.Data.Workspace.Parent));
			frm.Dispose();
		}
		
		#region "Button Doten"
		private void btnSellDoten_Click(object sender, EventArgs e)
		{
			// 注文を実行していない場合
			if (!_isRunDeleteOrder)
			{
				// The guard is set before the dialog is shown, so clicks made while the
				// confirmation is open are ignored.
				_isRunDeleteOrder = true;
				if (chxShowConfirmDoten.Checked)
				{
					HRSFX031003 formOrderConfirm = new HRSFX031003();
					formOrderConfirm.Font = ThemeStore.GetInstance().BaseFont;
					formOrderConfirm.Text = rmForm67000.GetString("QO_FirmSellText", _culInfo);
					formOrderConfirm.TextContent = rmForm67000.GetString("QO_FirmSellTextContent", _culInfo).Replace("@#", Environment.NewLine);
					formOrderConfirm.TextButtonOK = rmForm67000.GetString("QO_OrderExecution", _culInfo);
					formOrderConfirm.TextButtonCancel = rmForm67000.GetString("QO_Cancel", _culInfo);
					formOrderConfirm.FocusButton(false);
					formOrderConfirm.StartPosition = FormStartPosition.Manual;
					formOrderConfirm.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, formOrderConfirm.Bounds);
					HRSFX002000.MakeValidFormLocation(formOrderConfirm);

					formOrderConfirm.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(this));

					if (formOrderConfirm.DialogResult == DialogResult.OK)
					{
						if(m_isShowComplete)
						{
							ExportLogInformation("btnDotenSell_Click");
						}

						// The lot is the label text with the localized colLot unit removed. If the
						// label reads 3 followed by that unit, the lot is 3; any other leftover
						// text makes int.Parse throw, and an empty label gives 0.
						if (lbSellLot.Text != "")
						{
							iSellBuyLot = int.Parse(lbSellLot.Text.Replace(rmForm67000.GetString("colLot", _culInfo), ""));
						}
						else
						{
							iSellBuyLot = 0;
						}
						m_Side = 1.ToString();

						// The sell handler passes "2" with buttonType 0, so MakeDotenOrder prices
						// the request from LastAskRate.
						MakeDotenOrder("2", 0);
					}
					else
					{
						_isRunDeleteOrder = false;
					}

					formOrderConfirm.Dispose();
				}
				else
				{
					// Without confirmation the same steps run at once: log, lot parse, side,
					// order.
					if (m_isShowComplete)
					{
						ExportLogInformation("btnDotenSell_Click");
					}

					if (lbSellLot.Text != "")
					{
						iSellBuyLot = int.Parse(lbSellLot.Text.Replace(rmForm67000.GetString("colLot", _culInfo), ""));
					}
					else
					{
						iSellBuyLot = 0;
					}
					m_Side = 1.ToString();

					MakeDotenOrder("2", 0);
				}
			} //end if (!_isRunDeleteOrder)
		}

		private void btnBuyDoten_Click(object sender, EventArgs e)
		{
			// 注文を実行していない場合
			if (!_isRunDeleteOrder)
			{
				// Same guard as the sell handler, set before any dialog is shown.
				_isRunDeleteOrder = true;
				if (chxShowConfirmDoten.Checked)
				{
					HRSFX031003 formOrderConfirm = new HRSFX031003();
					formOrderConfirm.Font = ThemeStore.GetInstance().BaseFont;
					formOrderConfirm.Text = rmForm67000.GetString("QO_FirmBuyText", _culInfo);
					formOrderConfirm.TextContent = rmForm67000.GetString("QO_FirmBuyTextContent", _culInfo).Replace("@#", Environment.NewLine);
					formOrderConfirm.TextButtonOK = rmForm67000.GetString("QO_OrderExecution", _culInfo);
					formOrderConfirm.TextButtonCancel = rmForm67000.GetString("QO_Cancel", _culInfo);
					formOrderConfirm.FocusButton(false);
					formOrderConfirm.StartPosition = FormStartPosition.Manual;
					formOrderConfirm.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, formOrderConfirm.Bounds);
					HRSFX002000.MakeValidFormLocation(formOrderConfirm);

					formOrderConfirm.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(this));

					if (formOrderConfirm.DialogResult == DialogResult.OK)
					{
						if(m_isShowComplete)
						{
							ExportLogInformation("btnDotenBuy_Click");
						}

						// Same parsing rule as the sell handler, applied to lbBuyLot.
						if (lbBuyLot.Text != "")
						{
							iSellBuyLot = int.Parse(lbBuyLot.Text.Replace(rmForm67000.GetString("colLot", _culInfo), ""));
						}
						else
						{
							iSellBuyLot = 0;
						}

						m_Side = 2.ToString();

						// The buy handler passes "1", so MakeDotenOrder prices the request from
						// LastBidRate.
						MakeDotenOrder("1", 0);
					}
					else
					{
						_isRunDeleteOrder = false;
					}
					formOrderConfirm.Dispose();
				}
				else
				{
					if (m_isShowComplete)
					{
						ExportLogInformation("btnDotenBuy_Click");
					}

					if (lbBuyLot.Text != "")
					{
						iSellBuyLot = int.Parse(lbBuyLot.Text.Replace(rmForm67000.GetString("colLot", _culInfo), ""));
					}
					else
					{
						iSellBuyLot = 0;
					}

					m_Side = 2.ToString();

					MakeDotenOrder("1", 0);
				}
			} //end if (!_isRunDeleteOrder)
		}

		/// <summary>
		/// If validation fails, the re-entry guard is cleared so the user can retry. OrderType and
		/// TradeType are always "2" here. A buttonType of 1 sets QuantityType "2" and no Lot; any
		/// other value sets QuantityType "1" with iSellBuyLot as the Lot.
		/// </summary>
		private void MakeDotenOrder(string sellBuyType, int buttonType)
		{
			if (!ValidateInputtedInfor(true))
			{
				_isRunDeleteOrder = false;
				return;
			}

			inputData = new Penguin.AppCode.Data.Order.OrderRequestData();
			inputData.SellBuyType = sellBuyType;
			inputData.SymbolCode = ctr_Streaming.GetMarketCondtion().SymbolCode;
			inputData.OrderType = "2";
			inputData.SequenceNumber = ctr_Streaming.SequenceNumber;
			inputData.CalcTime = ctr_Streaming.CalcTime;
			inputData.TradeType = "2";
			inputData.ButtonType = buttonType;

			if (buttonType == 1)
			{
				inputData.QuantityType = "2";
			}
			else
			{
				inputData.QuantityType = "1";
				inputData.Lot = iSellBuyLot.ToString();
			}

			string symbolText = ctr_Streaming.GetMarketCondtion().SymbolText;
			if (sellBuyType == "1")
			{
				// The price is formatted with the symbol's text so it has the symbol's number
				// format.
				inputData.Price = CommonUtility.FormatBySymbol(ctr_Streaming.LastBidRate, symbolText);
			}
			else
			{
				inputData.Price = CommonUtility.FormatBySymbol(ctr_Streaming.LastAskRate, symbolText);
			}

			inputData.AllowedSlip = allowedSlipNUpDown.Value.ToString();
			// AcceptSpread is sent only when the accept-spread input is shown; otherwise it is
			// null.
			inputData.AcceptSpread = isShowAcceptSpread ? txtAcceptSpread.Text : null;

			m_PriceForDotenOrder = inputData.Price;
			m_SeqNumberForDotenOrder = ctr_Streaming.SequenceNumber;
			m_CalcTimeForDotenOrder = ctr_Streaming.CalcTime;

			// Only buttonType 0, the only value the shown handlers pass, attaches a result watcher
			// with ShowOrder and ShowSuccessMessage. The watcher is marked busy before the worker
			// starts.
			if (buttonType == 0)
			{
				inputData.ExecutionMonitor = new OrderResultWatcher(this, new OrderResultWatcher.ReportHandler(ShowOrder), new OrderResultWatcher.AcceptedHandler(ShowSuccessMessage));
				inputData.ExecutionMonitor.MarkBusy();
			}

			// A new BackgroundWorker is created for each order. DoWork runs on a thread-pool
			// thread with inputData as its argument, and RunWorkerCompleted is raised on the UI
			// thread that started it.
			BackgroundWorker bgwDotenOrder = new BackgroundWorker();
			bgwDotenOrder.DoWork += new DoWorkEventHandler(bgwDotenOrder_DoWork);
			bgwDotenOrder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDotenOrder_RunWorkerCompleted);
			bgwDotenOrder.RunWorkerAsync(inputData);
		}

		#endregion

		private IContainer components;
		private ToolTip toolTip1;
		private ResizablePCButton closeButton;
		private CustomFlowPanel flMainContainer;
		private CustomPanel pnCloseButton;
		private TableLayoutPanel tlCurrency;
		private LinkCombobox cbCPLinkWithImage;
		private Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox currencyPairComboBox;
		private Label lbCrossOrder;
		private Penguin.Controls.CustomRadiobutton crossOrderYesRadButton;
		private Penguin.Controls.CustomRadiobutton crossOrderNoneRadButton;
		private TableLayoutPanel tlLotCross;
		private TableLayoutPanel tlLotLabel;
		private Label lbLotNumber;
		private Label lotUnitLabel;
		/// <summary>
		/// Its ValueChanged pushes the truncated lot to ctr_Streaming through
		/// LotNumberNUpDown_ValueChanged.
		/// </summary>
		private PCNumericUpDown lotNumberNUpDown;
		private PCCircleButton btnLotChooser;
		private ResizablePCButton lot1Button;
		private ResizablePCButton lot2Button;
		private ResizablePCButton lot3Button;
		private ResizablePCButton lot4Button;
		private Label lbPermissible;
		private ResizablePCButton slipAddButton;
		private ResizablePCButton slipSubButton;
		private ResizablePCButton slipClearButton;
		private PCNumericUpDown allowedSlipNUpDown;
		private TableLayoutPanel tlAccepSpread;
		private ResizablePCButton acceptSpreadAddButton;
		private PCNumericUpDown nudAcceptSpread;
		private Label lblAcceptSpread;
		private ResizablePCButton acceptSpreadSubButton;
		private ResizablePCButton acceptSpreadClearButton;
		private CustomPanel tlStreaming;
		private TableLayoutPanel tlGrid;
		private TableLayoutPanel tlEvalutionProfit;
		private Penguin.Controls.MyPanelBar totalPanelBar;
		private Label totalLabel;
		private Penguin.Controls.MyPanelBar evaluatedProfitLossPanelBar;
		private Label evaluatedProfitLossLabel;
		/// <summary>
		/// When checked, both doten handlers show a confirmation dialog before ordering.
		/// </summary>
		private Penguin.Controls.CustomCheckbox chxShowConfirmDoten;
		private TableLayoutPanel tlDoten;
		private CustomButton_Doten btnBuyDoten;
		private CustomButton_Doten btnSellDoten;
		private Penguin.Controls.CustomCheckbox confirmCurrencyDisplayedCheckBox;
		private TableLayoutPanel tlCloseOrder;
		private ResizablePCButton btnBuySettleOrder;
		private ResizablePCButton btnAllSettleOrder;
		private ResizablePCButton btnSellSettleOrder;
		/// <summary>
		/// Unchecked in the constructor.
		/// </summary>
		private Penguin.Controls.CustomCheckbox isShowPipAreaCheckBox;
		private CustomPanel stopTrailNumGroup;
		private CustomPanel limitNumGroup;
		private FlowLayoutPanel limitGroupBox;
		private Penguin.Controls.CustomCheckbox limitCheckBox;
		private TableLayoutPanel limitNumClear;
		private ResizablePCButton limitClearButton;
		private PCNumericUpDown limitNumbericUpDown;
		private TableLayoutPanel tlPipArea;
		private FlowLayoutPanel stop_trailGroupBox;
		private Penguin.Controls.CustomCheckbox stop_trailCheckBox;
		private FlowLayoutPanel flStopTrail;
		private FlowLayoutPanel flEmtpLimit;
		private Penguin.Controls.CustomRadiobutton stopLossRadButton;
		private Penguin.Controls.CustomRadiobutton trailRadButton;
		/// <summary>
		/// Treated like the stop-loss radio button when a non-numeric stop/trail button clears the
		/// field.
		/// </summary>
		private RadioButton radBidAskStop;
		private PCNumericUpDown trailNumbericUpDown;
		private PCNumericUpDown stoplossNumbericUpDown;
		private TableLayoutPanel stopTrailNumClear;
		private ResizablePCButton stop_trailClearButton;
		private ResizablePCButton limitSubButton;
		private ResizablePCButton limitAddButton;
		private ResizablePCButton trailAddButton;
		private ResizablePCButton trailSubButton;
		/// <summary>
		/// Source of the symbol, bid and ask rates, sequence number and calc time used in doten
		/// requests and alert settings; it also receives the draw mode and the lot value.
		/// </summary>
		private StreamingResizable ctr_Streaming;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem toolStripMenuItem8;
		private ToolStripMenuItem toolStripMenuItem9;
		private ToolStripMenuItem toolStripMenuItem10;
		private ToolStripMenuItem toolStripMenuItem11;
		private ToolStripMenuItem toolStripMenuItem12;
		private ContextMenuStrip contextMenuStripLot;
		private Label lblPossibleLotTitle;
		private Label lblPossibleLotExplain;
		private ResizablePCButton btnPossibleLot;
		private TableLayoutPanel tlPossibleLot;
	}
}
