/*
 * Drives the display and sizing of an order window that links its currency pair with other
 * windows, and saves and restores its settings. Setting m_isShowComplete in OnShown unlocks
 * resizing: OnSizeChanged turns the form size into ratios of MinimumSize, which InitTableLayout
 * uses for panel sizes and ResizeFontForControls uses for fonts. Link groups talk through
 * EventCentral using MouseEventArgs fields as data: Clicks is the message kind, X the link group
 * and Delta a currency pair index. SaveSetting appends a snapshot to a shared list and LoadSetting
 * removes the first entry, so saved windows are restored in saved order; LoadSetting must run
 * before OnShown for the saved size to apply.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using Penguin.AppCode;
using AppConfig = Penguin.AppCode.ThemeManager;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.AppCode.Data.Order;
using Penguin.Controls;
using Penguin.Languages;
using System.Resources;
using static Penguin.AppCode.Common;

namespace Penguin.Forms
{
    public partial class HRSFX067001 : OrderForm, IQuickOrder
    {
		#region Methods

		#region event

		/// <summary>
		/// Runs once the form is first shown, so handlers, layout restore and the first full resize
		/// pass happen only after all child controls exist.
		/// </summary>
		protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
			if (cbCurrencyPair != null && cbCurrencyPair.SelectedValue != null)
			{
				// Records the pair selected at show time, converted by getSymbolCode, as the
				// starting previous pair.
				strPreCurrencyPair = getSymbolCode(cbCurrencyPair.SelectedValue.ToString());
			}
            // The location is checked with MakeValidFormLocation only when neither coordinate is
            // -1000; a form at X = -1000 or Y = -1000 keeps its position as is.
            if (this.Location.X != -1000)
            {
                if (this.Location.Y != -1000)
                {
                    HRSFX002000.MakeValidFormLocation(this);
                }
            }
            // Subscribes to link broadcasts from other windows; SYLENEX067001_NotifyLinkHandler
            // filters them by link group.
            EventCentral.GetInstance().NotifyLinkHandler += new CallBackHandle(SYLENEX067001_NotifyLinkHandler);
			cbCPLinkWithImage.SelectedIndexChanged += new EventHandler(cbCPLinkWithImage_SelectedIndexChanged);
			mdidlg.SetFocusControl();
			// Disabled controls get no mouse messages, so the two button panels track the pointer
			// instead and show tooltips for disabled buttons under it.
			flDoten.MouseMove += panel_MouseMove;
			flDoten.MouseLeave += panel_MouseLeave;
			flCloseOrderButton.MouseMove += panel_MouseMove;
			flCloseOrderButton.MouseLeave += panel_MouseLeave;

			UpdateAnchor();
			ExportLogInformation(rmForm67000.GetString("strOpenQuickOrder", _culInfo));
			// Must be set before the forced OnSizeChanged below, because OnSizeChanged,
			// UpdateControlResize and InitTableLayout all do nothing while it is false.
			m_isShowComplete = true;
			// Aspect ratio at show time, used to derive a height from a kept width; for example
			// 600x200 gives 3, so a saved width of 900 becomes height 300.
			ratio_form = (float)Width / (float)Height;
			// Only when LoadSetting found no saved entry: the template width is applied if size
			// keeping is on and both template dimensions are positive.
			if (!isLoadSetting)
			{
				LoadLayoutFromSetting();
				if (QuickOrderSetting.Instance().IsQuickOrderKeepSize && QuickOrderLongUserTemplateSetting.Instance().Width > 0 && QuickOrderLongUserTemplateSetting.Instance().Height > 0)
				{
					Size = new Size(QuickOrderLongUserTemplateSetting.Instance().Width, (int)(QuickOrderLongUserTemplateSetting.Instance().Width / ratio_form));
				}
				Location = oldPosition;
			}
			// Drawing is suspended while sizes and fonts are recalculated, so the in-between
			// layouts are not painted; after the update lock is released and drawing resumes,
			// Refresh paints once.
			ControlBase.SuspendDrawing(this);
			OnSizeChanged(new EventArgs());
			OnResizeEnd(new EventArgs());
			ControlBase.LockWindowUpdate(IntPtr.Zero);
			ControlBase.ResumeDrawing(this);
			Refresh();

			// Created but not started here; each tick stops the timer before restoring the
			// backgrounds, so once started it fires a single time after 500 ms.
			changeBackgroundTimer = new System.Windows.Forms.Timer();
			changeBackgroundTimer.Interval = 500;
			changeBackgroundTimer.Tick += changeBackgroundTimer_Tick;

			// Each margin update from AccountInfoWorker refreshes the possible-lot button.
			AccountInfoWorker.AccountMarginUpdated += PushMarginThread_UpdateMargin;
			// Stores the current cross order value as the baseline for later comparison.
			m_PreCrossOrder = CrossOrder;
		}
		private void PushMarginThread_UpdateMargin(object sender, AccountInfoWorker.AccountMarginEventArgs e)
		{
			UpdatePossibleLotButton();
		}

		private void changeBackgroundTimer_Tick(object sender, EventArgs e)
		{
			changeBackgroundTimer.Stop();
			UpdateSellBuyLotBackground(false, false);
		}

		public void UpdateFontBold(bool _isFontBold)
		{
			// A change only triggers relayout, because fonts are rebuilt inside the OnSizeChanged
			// pass with the new bold flag.
			if (isFontBold != _isFontBold)
			{
				isFontBold = _isFontBold;
				OnSizeChanged(new EventArgs());
			}
		}

		public void ChangeSummaryType(int _summaryType)
		{
			// Summary type 0 hides the header and any other value shows it; InitPanel runs only
			// when the value really changes.
			if (summaryType != _summaryType)
			{
				summaryType = _summaryType;
				if (summaryType == 0)
				{
					lbSummaryWithoutLockHeader.Visible = false;
				}
				else
				{
					lbSummaryWithoutLockHeader.Visible = true;
				}
				InitPanel();
			}
		}

		/// <summary>
		/// Scales fonts from the theme base sizes by the given ratio. Only MyPanelBar cells that
		/// have children are touched, and their first child's alignment picks the size. For
		/// example, FontMedium 9 pt at ratio 1.2 gives 10.8 pt for right-aligned cells and 10.3 pt
		/// for others in regular mode, and 9.8 pt in bold mode.
		/// </summary>
		private void ResizeFontForControls(float normalControlRation, float SpecialControlRatio)
		{
			if (isFontBold)
			{
				foreach (Control c in tlGridFirst.Controls)
				{
					if (c is MyPanelBar && c.Controls.Count > 0)
					{
						if (((Label)((MyPanelBar)c).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
						{
							c.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation - 1, FontStyle.Bold);
						}
						else
						{
							c.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation - 1, FontStyle.Bold);
						}
					}
				}

				foreach (Control c in tlGridSecond.Controls)
				{
					if (c is MyPanelBar && c.Controls.Count > 0)
					{
						if (((Label)((MyPanelBar)c).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
						{
							c.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation - 1, FontStyle.Bold);
						}
						else
						{
							c.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation - 1, FontStyle.Bold);
						}
					}
				}
				cbCurrencyPair.Font = new System.Drawing.Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation - 1, System.Drawing.FontStyle.Bold);

				btnAllSettleOrder.Font = btnBuyDoten.Font = cbCPLinkWithImage.Font = nudAcceptSpread.Font = cbLotNumber.Font = cbAllowedSlip.Font = numSettlementLimit.Font = numSettlementToplost.Font = numSettlementTrail.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation, FontStyle.Bold);

				lbCrossOrder.Font = lbLotNumber.Font = lbPermissible.Font = btnAllSettleOrder.Font = btnBuySettleOrder.Font = btnSellSettleOrder.Font = btnPossibleLot.Font = lblAcceptSpread.Font = new Font(AppConfig.Instance().FontSmall.FontFamily, AppConfig.Instance().FontSmall.SizeInPoints * normalControlRation - 1, FontStyle.Bold);

				radioButtonCrossOrderYes.Font =  radioButtonSettlementTrail.Font = cbSettlementLimit.Font = cbSettlementToplostTrail.Font = radioButtonSettlementTopLost.Font = radioButtonCrossOrderNo.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation - 1, FontStyle.Bold);
				
				radBidAskStop.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontSmall.SizeInPoints * normalControlRation - 1, FontStyle.Bold);
				lotUnitLabel.Font = new Font(AppConfig.Instance().FontNormal.FontFamily, AppConfig.Instance().FontNormal.SizeInPoints * normalControlRation - 2, FontStyle.Bold);
			}
			else
			{
				// In regular mode, right-aligned cells get the full scaled size and other cells
				// are 0.5 pt smaller.
				foreach (Control c in tlGridFirst.Controls)
				{
					if (c is MyPanelBar && c.Controls.Count > 0)
					{
						if (((Label)((MyPanelBar)c).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
						{
							c.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation);
						}
						else
						{
							c.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation - 0.5f);
						}
					}
				}

				foreach (Control c in tlGridSecond.Controls)
				{
					if (c is MyPanelBar && c.Controls.Count > 0)
					{
						if (((Label)((MyPanelBar)c).Controls[0]).TextAlign == ContentAlignment.MiddleRight)
						{
							c.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation);
						}
						else
						{
							c.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation - 0.5f);
						}
					}
				}
				cbCurrencyPair.Font = new System.Drawing.Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation);
				btnAllSettleOrder.Font = btnBuyDoten.Font = cbCPLinkWithImage.Font = nudAcceptSpread.Font = cbLotNumber.Font = cbAllowedSlip.Font = numSettlementLimit.Font = numSettlementToplost.Font = numSettlementTrail.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation);
				lbCrossOrder.Font = lbLotNumber.Font = lbPermissible.Font = btnAllSettleOrder.Font = btnBuySettleOrder.Font = btnSellSettleOrder.Font = btnPossibleLot.Font = lblAcceptSpread.Font = lblPossibleLotTitle.Font = lblPossibleLotExplain.Font = new Font(AppConfig.Instance().FontSmall.FontFamily, AppConfig.Instance().FontSmall.SizeInPoints * normalControlRation);

				radioButtonCrossOrderYes.Font = radioButtonSettlementTrail.Font = cbSettlementLimit.Font = cbSettlementToplostTrail.Font = radioButtonSettlementTopLost.Font = radioButtonCrossOrderNo.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontMedium.SizeInPoints * normalControlRation - 0.5f);
				radBidAskStop.Font = new Font(AppConfig.Instance().FontMedium.FontFamily, AppConfig.Instance().FontSmall.SizeInPoints * normalControlRation - 0.5f);
				lotUnitLabel.Font = new Font(AppConfig.Instance().FontNormal.FontFamily, AppConfig.Instance().FontNormal.SizeInPoints * normalControlRation - 1);
			}
			// The streaming control gets an extra boost that grows in steps of 0.05 per 0.1 of
			// ratio above 1.1; for example, ratio 1.25 falls in the 1.3 step and becomes 1.45, and
			// anything above 1.7 gets +0.45.
			if (normalControlRation <= 1.1)
			{
				ctr_Streaming.UpdateFontRatio(normalControlRation);
			}
			else if (normalControlRation <= 1.2)
			{
				ctr_Streaming.UpdateFontRatio(normalControlRation + 0.15f);
			}
			else if (normalControlRation <= 1.3)
			{
				ctr_Streaming.UpdateFontRatio(normalControlRation + 0.2f);
			}
			else if (normalControlRation <= 1.4)
			{
				ctr_Streaming.UpdateFontRatio(normalControlRation + 0.25f);
			}
			else if (normalControlRation <= 1.5)
			{
				ctr_Streaming.UpdateFontRatio(normalControlRation + 0.3f);
			}
			else if (normalControlRation <= 1.6)
			{
				ctr_Streaming.UpdateFontRatio(normalControlRation + 0.35f);
			}
			else if (normalControlRation <= 1.7)
			{
				ctr_Streaming.UpdateFontRatio(normalControlRation + 0.4f);
			}
			else
			{
				ctr_Streaming.UpdateFontRatio(normalControlRation + 0.45f);
			}
			btnBuyDoten.UpdateFontRatio(normalControlRation, isFontBold);
			btnSellDoten.UpdateFontRatio(normalControlRation, isFontBold);

			// The drop-down lists of both combo boxes are scaled with the same ratio as their
			// text.
			cbCurrencyPair.UpdateDropDownSize(normalControlRation);
			cbCPLinkWithImage.UpdateDropDownSize(normalControlRation);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// Ratios are measured against MinimumSize; for example, MinimumSize 500x150 and size
			// 750x180 give a width ratio of 1.5 and a height ratio of 1.2. Minimized windows are
			// skipped so their tiny size never shrinks the layout.
			base.OnSizeChanged(e);
			if (m_isShowComplete && !isNotChangeSize && WindowState != FormWindowState.Minimized)
			{
				float heightRatio = (float)Height / (float)MinimumSize.Height;
				float widthRatio = (float)Width / (float)MinimumSize.Width;
				UpdateControlResize(widthRatio, heightRatio);
				flPipArea.Invalidate(true);
				
			}
		}

		/// <summary>
		/// Order matters: the dialog fonts, then the panel sizes, then the control fonts.
		/// Application.DoEvents then processes pending messages, which can run other handlers,
		/// before the panels are invalidated for repaint.
		/// </summary>
		private void UpdateControlResize(float widthRatio, float heightRatio)
		{
			if (m_isShowComplete && !isNotChangeSize && WindowState != FormWindowState.Minimized)
			{
				mdidlg.UpdateFontSize(heightRatio, isFontBold);

				InitTableLayout(widthRatio);
				// Fonts follow the height ratio only, while panel widths follow the width ratio
				// inside InitTableLayout.
				ResizeFontForControls(heightRatio, heightRatio + 0.5f);

				Application.DoEvents();
				tlAllowedSlip.Invalidate();
				tlGridFirst.Invalidate();
				tlGridSecond.Invalidate();
				tlLotNumberTitle.Invalidate(); 
				flPipArea.Invalidate();
				flStreaming.Invalidate();
				flCurrencyPair.Invalidate();
				flCloseOrderButton.Invalidate();
				flDoten.Invalidate();
			}
		}
		/// <summary>
		/// Assigning VisibledPanel to itself reruns its setter; the saved size is applied only when
		/// LoadSetting accepted an entry.
		/// </summary>
		public void LoadLayoutFromSetting()
		{
			VisibledPanel = VisibledPanel;
			if (isLoadSetting)
			{
				Size = new System.Drawing.Size(setting.Width, setting.Height);
			}
		}
		/// <summary>
		/// Each column panel gets ClientSize.Width times its ratio field and a shared height of
		/// container height minus 5. For example, a 150 px container gives 145, and an 800 px
		/// client width with ratio_streaming 0.3 gives 240. The streaming column is also reduced by
		/// 20 px and iPossibleLotHeight.
		/// </summary>
		private void InitTableLayout(float widthRatio)
		{
			if (flMainContainer != null && m_isShowComplete)
			{
			    int tableHeight = flMainContainer.Height - 5;
                flCurrencyPair.Size = new Size((int)(ClientSize.Width * this.ratio_currency), tableHeight);
				flStreaming.Size = new Size((int)(this.ClientSize.Width * this.ratio_streaming), tableHeight - 20 - iPossibleLotHeight);
				tlGridFirst.Size = new Size((int)(this.ClientSize.Width * this.ratio_gridFirst), tableHeight);
				tlGridSecond.Size = new Size((int)(this.ClientSize.Width * this.ratio_gridSecond), tableHeight);
				flDoten.Size = new Size((int)(this.ClientSize.Width * this.ratio_doten), tableHeight);
				flCloseOrderButton.Size = new Size((int)(this.ClientSize.Width * this.ratio_allCloseButton), tableHeight);

				flPipArea.Size = new Size((int)(this.ClientSize.Width * this.ratio_pipArea), tableHeight);
				// Rows inside the columns read the widths and heights just set on flCurrencyPair
				// and flPipArea, so the columns must be sized first; each row is 2 px narrower
				// than its column.
				tbCurrency.Size = new Size(flCurrencyPair.Width - 2,(int)( flCurrencyPair.Height * this.ratio_CP_currency));
				tbCrossOrder.Size = new Size(flCurrencyPair.Width - 2, (int)(flCurrencyPair.Height * this.ratio_CP_CrossOrder));
				tlAllowedSlip.Size = new Size(flCurrencyPair.Width - 2, (int)(flCurrencyPair.Height * this.ratio_CP_AllowSlip));
				pnlAcceptSpread.Size = new Size(flCurrencyPair.Width - 2, (int)(flCurrencyPair.Height * this.ratio_CP_AcceptSpread)); // setting accept spread in panel
				tlPossibleLot.Size = new Size(flCurrencyPair.Width - 2, (int)(flCurrencyPair.Height * this.ratio_CP_AcceptSpread));
				tlPipLimit.Size = new Size(flPipArea.Width - 2, (int)(flCurrencyPair.Height * this.ratio_CP_AcceptSpread));
				tlPipStopTrail.Size = new Size(flPipArea.Width - 2, (int)(flCurrencyPair.Height * this.ratio_CP_AcceptSpread));
				// The stop/trail radio area takes two row heights minus 10 px.
				tlRadStopTrail.Size = new Size(flPipArea.Width - 2, (int)(flCurrencyPair.Height * this.ratio_CP_AcceptSpread * 2 - 10));

				// The three buttons in each button column share one size: 7 px narrower than the
				// column and a ratio_CloseButtonHeight share of its height.
				btnSellSettleOrder.Size = btnAllSettleOrder.Size = btnBuySettleOrder.Size = new Size(flCloseOrderButton.Width - 7, (int)(flCloseOrderButton.Height * this.ratio_CloseButtonHeight));
				btnSellDoten.Size = btnNoneusedDoten.Size = btnBuyDoten.Size = new Size(flDoten.Width - 7, (int)(flDoten.Height * this.ratio_CloseButtonHeight));
				ctr_Streaming.Size = new Size(flStreaming.Width - 1, flStreaming.Height);

				radBidAskStop.Invalidate(true);
				radioButtonSettlementTopLost.Invalidate(true);
				radioButtonSettlementTrail.Invalidate(true); 
				cbSettlementLimit.Invalidate(true);
				cbSettlementToplostTrail.Invalidate(true);
			}
		}

		/// <summary>
		/// Anchoring to all four edges makes these inputs stretch with their table cells as the
		/// layout scales.
		/// </summary>
		private void UpdateAnchor()
		{
			tlLotNumberTitle.Anchor = cbCurrencyPair.Anchor = cbLotNumber.Anchor = nudAcceptSpread.Anchor = cbAllowedSlip.Anchor = btnPossibleLot.Anchor = numSettlementLimit.Anchor = numSettlementToplost.Anchor = numSettlementTrail.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		}

		/// <summary>
		/// Index 0 means no link; any other group broadcasts an open message (Clicks 3) carrying
		/// the group in X.
		/// </summary>
		private void cbCPLinkWithImage_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbCPLinkWithImage.SelectedIndex > 0)
			{
				EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 3, cbCPLinkWithImage.SelectedIndex, 0, 0));
			}
		}

		/// <summary>
		/// On an open message (Clicks 3) from another window in the same group, this window replies
		/// with Clicks 0, its group in X and its pair index in Delta. On a Clicks 0 message,
		/// windows in that group adopt the index if theirs differs. For example, a new group-2
		/// window broadcasts 3, an existing window answers 0 with Delta 4, and the new window
		/// switches to pair index 4. Ignoring its own sender stops a window from reacting to its
		/// own broadcasts.
		/// </summary>
		private void SYLENEX067001_NotifyLinkHandler(object sender, EventArgs args)
		{
			MouseEventArgs eventArgs = (MouseEventArgs)args;
			switch (eventArgs.Clicks)
			{
				case 0: // common update when currency pair selection changed
					if ((this != sender) && (cbCPLinkWithImage.SelectedIndex == eventArgs.X) && (cbCurrencyPair.SelectedIndex != eventArgs.Delta))
					{
						// The flag is raised only while the assignment runs, so code reached
						// through the SelectedIndexChanged it raises can tell the change came from
						// a link message.
						m_isNotFireLinkEvent = true;
						cbCurrencyPair.SelectedIndex = eventArgs.Delta;
						m_isNotFireLinkEvent = false;
					}
					break;
				case 3: // event open quick order
					if ((this != sender) && (cbCPLinkWithImage.SelectedIndex == eventArgs.X))
					{
						EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 0, cbCPLinkWithImage.SelectedIndex, 0, cbCurrencyPair.SelectedIndex));
					}
					break;
				default:
					break;
			}
		}

		public void UpdateLinkSettingLayout(int use)
		{
			// Mode 3 shows the link selector and opens a 25 px column for it. Any other mode
			// collapses the column and resets the group to 0, which the selection handler ignores,
			// so nothing is broadcast.
			if (use == 3)
			{
				cbCPLinkWithImage.Visible = true;
				lbCrossOrder.Location = new Point(45, lbCrossOrder.Location.Y);
				tbCrossOrder.ColumnStyles[0].Width = 25; 
			}
			else
			{ 
				tbCrossOrder.ColumnStyles[0].Width = 0; 
				cbCPLinkWithImage.Visible = false;
				lbCrossOrder.Location = new Point(14, lbCrossOrder.Location.Y);
				if (cbCPLinkWithImage.SelectedIndex != 0) { cbCPLinkWithImage.SelectedIndex = 0; }
			}
		}

		private void panel_MouseMove(object sender, MouseEventArgs e)
		{
			Panel panelControl = (Panel)sender;
			if (panelControl == null)
			{
				return;
			}
			
			// A disabled button's tooltip is shown 5 seconds below it only when the pointer
			// reaches a different button, so moving within one button does not restart it. Moving
			// over empty panel space hides it.
			var childControl = panelControl.GetChildAtPoint(e.Location);
			if (childControl != null)
			{
				if ((childControl is Penguin.Controls.Components.ResizablePCButton || childControl is Penguin.Controls.HRSFX067000.CustomButton_Doten) && !childControl.Enabled && _currentToolTipControl != childControl)
				{
					var strToolTip = ttMain.GetToolTip(childControl);
					ttMain.Show(strToolTip, childControl, 0, childControl.Height, 5 * 1000);
					_currentToolTipControl = childControl;
				}
			}
			else
			{
				if (_currentToolTipControl != null)
					ttMain.Hide(_currentToolTipControl);
				_currentToolTipControl = null;
			}
		}
		/// <summary>
		/// Leaving the panel clears the tracked control, so the same button can show its tooltip
		/// again on return.
		/// </summary>
		private void panel_MouseLeave(object sender, EventArgs e)
		{
			if (_currentToolTipControl != null)
				ttMain.Hide(_currentToolTipControl);
			_currentToolTipControl = null;
		}

		/// <summary>
		/// Writes one line to the control log. Argument order must match the placeholders in the
		/// strQuickOrderScreenInformation resource: the event text is {14} and the accept spread is
		/// {15}.
		/// </summary>
		public void ExportLogInformation(string eventLog)
		{
			CommonUtility.WriteLog(string.Format(rmForm67000.GetString("strQuickOrderScreenInformation", _culInfo),
				m_CurrencyPair,
				(radioButtonCrossOrderYes.Checked ? radioButtonCrossOrderYes.Text : radioButtonCrossOrderNo.Text),
				cbLotNumber.Value,
				cbAllowedSlip.Value,
				isConfirmCurrencyDisplayed,
				flPipArea.Visible,
				cbSettlementLimit.Checked,
				numSettlementLimit.Value,
				cbSettlementToplostTrail.Checked,
				radioButtonSettlementTopLost.Checked,
				numSettlementToplost.Value,
				radioButtonSettlementTrail.Checked,
				numSettlementTrail.Value,
				ID,
				eventLog,
				nudAcceptSpread.Value),
				AppConfig.Instance().ControlLogName);
		}

		/// <summary>
		/// Leaving the whole form also hides any open tooltip, in case the pointer left a panel
		/// without raising its own leave event.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (_currentToolTipControl != null)
				ttMain.Hide(_currentToolTipControl);
			_currentToolTipControl = null;
		}
		#endregion

		/// <summary>
		/// Builds a snapshot of the current inputs and flags and appends it to
		/// LstQuickOrderHorizontal, creating QuickOrderScreen first if it is null. Cross order is
		/// stored as the checked radio button's display text.
		/// </summary>
		public override void SaveSetting()
		{
			QuickOrderSaveSetting setting = new QuickOrderSaveSetting();

			setting.CurrencyPair = getSymbolCode(cbCurrencyPair.SelectedValue.ToString());
			setting.LotNumber = txtLotNumber.Text;
			setting.CrossOrder = (radioButtonCrossOrderYes.Checked ? radioButtonCrossOrderYes.Text : radioButtonCrossOrderNo.Text);
			setting.AllowSlip = txtAllowSlip.Text;
			setting.AcceptSpread = txtAcceptSpread.Text; 

            setting.IsCheckLimit = cbSettlementLimit.Checked;
            setting.LimitPipValue = txtTempLimitWidth.Text;
            setting.IsCheckToplostTrail = cbSettlementToplostTrail.Checked;
            setting.IsCheckStop = radioButtonSettlementTopLost.Checked;
			setting.IsCheckBidAskStop = radBidAskStop.Checked;
            setting.StopPipValue = txtTempStopWidth.Text;
            setting.IsCheckTrail = radioButtonSettlementTrail.Checked;
            setting.TrailPipValue = txtTempTrailWidth.Text;

			setting.IsConfirmDialog = IsConfirmCurrencyDisplayed;
			setting.Is_ConfirmDotenDialog = isDotenConfirmScreen;
			setting.Is_ShowAllowSpread = isShowAcceptSpread;
			setting.Is_ShowBidAskStop = isShowBidAskStop;
			setting.Is_ShowPossibleLot = isShowPossibleLot;
			setting.CPLinkIndex = cbCPLinkWithImage.SelectedIndex; // Link setting

			setting.VisibledPanel =VisibledPanel;  

			// size
			setting.Width = szNormalSize.Width;
			setting.Height = szNormalSize.Height;
			setting.IsFontBold = isFontBold;
			setting.SummaryType = summaryType;

			setting.DisplayRateMode = _displayRateMethod;

			if (PenguinApplicationSetting.Instance().QuickOrderScreen == null)
			{
				PenguinApplicationSetting.Instance().QuickOrderScreen = new ListQuickOrderSaveSetting();
			}

			PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrderHorizontal.Add(setting);
		}

		/// <summary>
		/// Rebuilds the explanation text from the configured possible-lot ratio, then refreshes the
		/// button.
		/// </summary>
		public void UpdatePossibleLot()
		{
			ResourceManager rmOrder = new ResourceManager(typeof(Order));
			lblPossibleLotExplain.Text = String.Format(rmOrder.GetString("strPossibleLotExplain", _culInfo), OperationSetting.Instance().PossibleLotRatio);
			UpdatePossibleLotButton();
		}

		/// <summary>
		/// Takes and removes the first saved entry, so each window restored consumes one entry, in
		/// the order SaveSetting appended them. If the list is empty, setting keeps its earlier
		/// value, and if that is null nothing is applied and isLoadSetting stays false.
		/// </summary>
		public override void LoadSetting()
		{
			if (PenguinApplicationSetting.Instance().QuickOrderScreen != null )
			{
				if (PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrderHorizontal != null && PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrderHorizontal.Count > 0)
				{
					setting = PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrderHorizontal[0];
					PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrderHorizontal.RemoveAt(0);
				}

				if(setting == null) { return; }
				isLoadSetting = true; 

				strPreCurrencyPair = setting.CurrencyPair;
				isShowPossibleLot = setting.Is_ShowPossibleLot;
				// Showing the possible-lot row adds 30 px to the minimum height, which lowers the
				// height ratio used for font scaling.
				if (setting.Is_ShowPossibleLot) { MinimumSize = new Size(MinimumSize.Width, MinimumSize.Height + 30); }

				// The rate display mode is applied to the form, then to the streaming control with
				// the icon drawn at the top.
				_displayRateMethod = setting.DisplayRateMode;
				SetQuickOrderRateMethod();
				ctr_Streaming.SetDrawMode(_displayRateMethod, Common.QuickOrderRateIconMethod.Top);
			}
		}
		#endregion
	}
}
