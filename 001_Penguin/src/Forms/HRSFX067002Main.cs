/*
 * Lays out, persists and links a quick-order form. InitRatioValue records each panel's height as a
 * fraction of the main container, either with or without the pip area added to the total.
 * InitTableLayout later scales the panels by those fractions, and ResetLayout sets fixed heights
 * from the visibility flags. Saved settings are appended to a shared list by SaveSetting and taken
 * back one entry per form by LoadSetting; LoadSetting sets isLoadSetting, which
 * LoadLayoutFromSetting then reads. Currency-pair linking between forms travels through
 * EventCentral as MouseEventArgs: Clicks is the message kind, X the link group, and Delta the
 * currency-pair index.
 */
using System;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Controls;
using Penguin.Controls.CustomControl;
using Penguin.Controls.HRSFX067000;

using System.Drawing;
using Penguin.Controls.Components;


namespace Penguin.Forms
{
	public partial class HRSFX067002 : OrderForm, IQuickOrder
	{
		/// <summary>
		/// Resizes every row panel to a stored fraction of flMainContainer's height, plus a few
		/// extra pixels (num) when heightRatio is large. For example, a 400px container with
		/// ratio_Currency 0.1 gives tlCurrency 40 + num pixels. Widths are the container width less
		/// a fixed margin of 13, 8, 10 or 5 pixels. It does nothing until flMainContainer exists
		/// and m_isShowComplete is set, so it cannot run during construction.
		/// </summary>
		private void InitTableLayout(float heightRatio)
		{
			if (flMainContainer == null || !m_isShowComplete)
			{
				return;
			}
			// Extra pixels added to each row height; stays 0 unless heightRatio exceeds 1.2.
			int num = 0;
			// Above a 1.2 scale the rows get 2 extra pixels when the pip area is visible and 3
			// when it is hidden.
			if (heightRatio > 1.2)
			{
				if (tlPipArea.Visible)
				{
					if (isShowBidAskStop && tlDoten.Visible)
					{
						num += 2;
					}
					else
					{
						num += 2;
					}
				}
				else
				{
					num += 3;
				}
			}
			// With the pip area shown, the *_havePipClose ratios are used; their denominator also
			// counted the pip area's height, so each row takes a smaller share.
			if (tlPipArea.Visible)
			{
				if (Height - MinimumSize.Height > 20 && !tlPipArea.Visible)
				{
					tlCurrency.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Currency_havePipClose) + num);
					tlLotCross.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_LotCross_havePipClose) + num);
					tlAccepSpread.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_AcceptSpread_havePipClose) + 2 * num);
					tlPossibleLot.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_AcceptSpread_havePipClose) + 2 * num);
					if (isShowBidAskStop)
					{
						tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Streaming_havePipClose) + num);
					}
					else
					{
						tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Streaming_havePipClose) + num);
					}
					tlGrid.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Grid_havePipClose) + num);
					tlEvalutionProfit.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_EvalutionProfit_havePipClose) + num);
					tlDoten.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Doten_havePipClose) + num);
					tlCloseOrder.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_CloseOrder_havePipClose) + num);
					tlPipArea.Size = new Size(flMainContainer.Width - 5, (int)((float)flMainContainer.Height * ratio_PipArea_havePipClose));
				}
				else
				{
					tlCurrency.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Currency_havePipClose) + num);
					tlLotCross.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_LotCross_havePipClose) + num);
					tlAccepSpread.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_AcceptSpread_havePipClose) + num);
					tlPossibleLot.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_AcceptSpread_havePipClose) + num);
					if (isShowBidAskStop)
					{
						tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Streaming_havePipClose) + num);
					}
					else
					{
						tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Streaming_havePipClose) + num);
					}
					tlGrid.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Grid_havePipClose));
					tlEvalutionProfit.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_EvalutionProfit_havePipClose) + num);
					tlDoten.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Doten_havePipClose) + num);
					tlCloseOrder.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_CloseOrder_havePipClose) + num);
					tlPipArea.Size = new Size(flMainContainer.Width - 10, (int)((float)flMainContainer.Height * ratio_PipArea_havePipClose) + num);
				}
			}
			else if (Height - MinimumSize.Height > 20 && !tlPipArea.Visible)
			{
				tlCurrency.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Currency) + num);
				tlLotCross.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_LotCross) + num);
				tlPossibleLot.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_AcceptSpread) + num);
				tlAccepSpread.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_AcceptSpread) + num);
				if (isShowBidAskStop)
				{
					tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Streaming) + num);
				}
				else
				{
					tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Streaming) + num);
				}
				tlGrid.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Grid) + num);
				tlEvalutionProfit.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_EvalutionProfit) + num);
				tlDoten.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Doten) + num);
				tlCloseOrder.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_CloseOrder) + num);
				tlPipArea.Size = new Size(flMainContainer.Width - 10, (int)((float)flMainContainer.Height * ratio_PipArea) + num);
			}
			else
			{
				tlCurrency.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Currency) + num);
				tlLotCross.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_LotCross) + num);
				tlAccepSpread.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_AcceptSpread) + num);
				tlPossibleLot.Size = new Size(flMainContainer.Width - 8, (int)((float)flMainContainer.Height * ratio_AcceptSpread) + num);
				if (isShowBidAskStop)
				{
					tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Streaming) + num);
				}
				else
				{
					tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Streaming) + num);
				}
				tlGrid.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Grid) + num);
				tlEvalutionProfit.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_EvalutionProfit) + num);
				tlDoten.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_Doten) + num);
				tlCloseOrder.Size = new Size(flMainContainer.Width - 13, (int)((float)flMainContainer.Height * ratio_CloseOrder) + num);
				tlPipArea.Size = new Size(flMainContainer.Width - 10, (int)((float)flMainContainer.Height * ratio_PipArea) + num);
			}
			// Without bid/ask stop the limit clear area is the group height minus 50 scaled
			// pixels, e.g. 98 - 50*1.0 - 2 = 46 at scale 1.0.
			if (!isShowBidAskStop)
			{
				flStopTrail.Size = new Size(stop_trailGroupBox.Width - 6, (int)((float)stop_trailGroupBox.Height * ratio_flStopLoss));
				limitNumClear.Height = (int)((float)limitGroupBox.Height - 50f * heightRatio - 2f);
			}
			else
			{
				// With bid/ask stop, 80 scaled pixels are subtracted at any scale, e.g. 126 -
				// 80*1.0 - 2 = 44.
				flStopTrail.Size = new Size(stop_trailGroupBox.Width - 6, (int)((float)stop_trailGroupBox.Height * ratio_flStopLoss) + 2);
				limitNumClear.Height = ((!(heightRatio > 1.15f)) ? ((int)((float)limitGroupBox.Height - 80f * heightRatio - 2f)) : ((int)((float)limitGroupBox.Height - 80f * heightRatio - 2f)));
			}
			limitNumClear.Width = limitGroupBox.Width - 6;
			// The stop/trail controls copy the limit controls' sizes so the two group boxes stay
			// visually matched.
			stopTrailNumClear.Size = new Size(limitNumClear.Size.Width, limitNumClear.Size.Height);
			limitClearButton.Size = new Size(limitNumbericUpDown.Width, limitNumbericUpDown.Height + 2);
			// Both numeric groups get the same size, 6px shorter than the clear area that holds
			// them.
			stopTrailNumGroup.Size = (limitNumGroup.Size = new Size(limitNumGroup.Width, limitNumClear.Height - 6));
			stop_trailClearButton.Size = new Size(limitClearButton.Width, limitClearButton.Height);
			stoplossNumbericUpDown.Width = limitNumbericUpDown.Width;
			trailNumbericUpDown.Width = stoplossNumbericUpDown.Width;
			// The cross-order radio buttons scale with tlCurrency; this holds only because
			// LoadLayoutFromSetting turns their AutoSize off.
			crossOrderYesRadButton.Size = new Size((int)((float)tlCurrency.Width * ratio_crossOrder), (int)((float)tlCurrency.Height * ratio_crossOrder));
			crossOrderNoneRadButton.Size = new Size((int)((float)tlCurrency.Width * ratio_crossOrder), (int)((float)tlCurrency.Height * ratio_crossOrder));
			closeButton.Size = new Size(btnBuySettleOrder.Width, btnAllSettleOrder.Height);
			// Horizontally centres the close button in its panel and keeps its current Y.
			closeButton.Location = new Point(pnCloseButton.Width / 2 - closeButton.Width / 2, closeButton.Location.Y);
			pnCloseButton.Height = closeButton.Height + 6;
			// The chained assignment gives all eight check boxes and radio buttons one height, a
			// fixed fraction of the whole form height.
			confirmCurrencyDisplayedCheckBox.Height = (chxShowConfirmDoten.Height = (stop_trailCheckBox.Height = (radBidAskStop.Height = (trailRadButton.Height = (stopLossRadButton.Height = (limitCheckBox.Height = (isShowPipAreaCheckBox.Height = (int)((float)Height * ratio_isShowPipArea))))))));
			currencyPairComboBox.UpdateDropDownSize(heightRatio);
			cbCPLinkWithImage.UpdateDropDownSize(heightRatio);
		}

		/// <summary>
		/// Prepares the initial layout, then forces a relayout through OnSizeChanged. The
		/// default-size branch is skipped when LoadSetting has already restored a saved entry,
		/// because isLoadSetting is then true.
		/// </summary>
		public void LoadLayoutFromSetting()
		{
			if (!isLoadSetting)
			{
				if (QuickOrderSetting.Instance().IsShowQuickOrderSettingLarge)
				{
					// In this branch the setting is true, so the pip area is shown and its check
					// box ticked.
					isShowPipAreaCheckBox.Checked = (tlPipArea.Visible = QuickOrderSetting.Instance().IsShowQuickOrderSettingLarge);
				}
				else
				{
					// Records the border and title-bar size (outer minus client size) and the
					// starting client size so later resizing can work from them.
					chromeWidth = Width - ClientSize.Width;
					chromeHeight = Height - ClientSize.Height;
					constantHeight = ClientSize.Height;
					constantWidth = ClientSize.Width;
				}
			}
			OnSizeChanged(new EventArgs());
			// AutoSize is turned off so the sizes assigned in InitTableLayout are kept instead of
			// being recomputed from the text.
			crossOrderYesRadButton.AutoSize = false;
			crossOrderNoneRadButton.AutoSize = false;
			flMainContainer.Invalidate();
		}

		/// <summary>
		/// Captures the current designer heights as ratios for InitTableLayout to reuse. Call it
		/// while the controls still have their reference sizes. Heights are cast to float, so a
		/// zero container height gives infinity or NaN rather than an exception.
		/// </summary>
		private void InitRatioValue()
		{
			ratio_Currency = (float)tlCurrency.Height / (float)flMainContainer.Height;
			ratio_LotCross = (float)tlLotCross.Height / (float)flMainContainer.Height;
			ratio_AcceptSpread = (float)tlAccepSpread.Height / (float)flMainContainer.Height;
			ratio_Streaming = (float)tlStreaming.Height / (float)flMainContainer.Height;
			ratio_Grid = (float)tlGrid.Height / (float)flMainContainer.Height;
			ratio_EvalutionProfit = (float)tlEvalutionProfit.Height / (float)flMainContainer.Height;
			ratio_Doten = (float)tlDoten.Height / (float)flMainContainer.Height;
			ratio_CloseOrder = (float)tlCloseOrder.Height / (float)flMainContainer.Height;
			ratio_PipArea = (float)tlPipArea.Height / (float)flMainContainer.Height;
			ratio_form = (float)Width / (float)Height;
			ratio_mainContainer = (float)flMainContainer.Height / (float)Height;
			ratio_flStopLoss = (float)flStopTrail.Height / (float)stop_trailGroupBox.Height;
			ratio_isShowPipArea = (float)isShowPipAreaCheckBox.Height / (float)Height;
			ratio_CloseButton = (float)pnCloseButton.Height / (float)Height;
			ratio_crossOrder = (float)crossOrderNoneRadButton.Height / (float)tlCurrency.Height;
			// num is 0 here, so the *_havePipClose denominators are exactly container height plus
			// pip area height. Example: tlCurrency 40, container 400, pip area 100 gives 0.1 plain
			// and 0.08 with the pip area.
			int num = 0;
			ratio_Currency_havePipClose = (float)tlCurrency.Height / (float)(flMainContainer.Height + tlPipArea.Height + num);
			ratio_LotCross_havePipClose = (float)tlLotCross.Height / (float)(flMainContainer.Height + tlPipArea.Height + num);
			ratio_AcceptSpread_havePipClose = (float)tlAccepSpread.Height / (float)(flMainContainer.Height + tlPipArea.Height + num);
			ratio_Streaming_havePipClose = (float)tlStreaming.Height / (float)(flMainContainer.Height + tlPipArea.Height + num);
			ratio_Grid_havePipClose = (float)tlGrid.Height / (float)(flMainContainer.Height + tlPipArea.Height + num);
			ratio_EvalutionProfit_havePipClose = (float)tlEvalutionProfit.Height / (float)(flMainContainer.Height + tlPipArea.Height + num);
			ratio_Doten_havePipClose = (float)tlDoten.Height / (float)(flMainContainer.Height + tlPipArea.Height + num);
			ratio_CloseOrder_havePipClose = (float)tlCloseOrder.Height / (float)(flMainContainer.Height + tlPipArea.Height + num);
			ratio_PipArea_havePipClose = (float)tlPipArea.Height / (float)(flMainContainer.Height + tlPipArea.Height + num);
			ratio_form_havePipClose = (float)Width / (float)(Height + tlPipArea.Height + num);
			ratio_mainContainer_havePipClose = (float)(flMainContainer.Height + tlPipArea.Height + num) / (float)(Height + tlPipArea.Height + num);
			ratio_flStopLoss_havePipClose = (float)flStopTrail.Height / (float)stop_trailGroupBox.Height;
			ratio_isShowPipArea_havePipClose = (float)isShowPipAreaCheckBox.Height / (float)(Height + tlPipArea.Height + num);
			ratio_CloseButton_havePipClose = (float)pnCloseButton.Height / (float)(Height + tlPipArea.Height + num);
			ratio_crossOrder_havePipClose = (float)crossOrderNoneRadButton.Height / (float)tlCurrency.Height;
		}

		/// <summary>
		/// Anchors each listed control to all four sides of its parent, so it stretches in both
		/// directions when the parent is resized.
		/// </summary>
		private void UpdateAnchor()
		{
			currencyPairComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnSellDoten.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnBuyDoten.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnAllSettleOrder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnBuySettleOrder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnSellSettleOrder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			limitGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			stop_trailGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lotNumberNUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			evaluatedProfitLossPanelBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			totalPanelBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ctr_Streaming.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			limitSubButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			limitAddButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			limitClearButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			limitNumbericUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			stoplossNumbericUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			trailSubButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			trailAddButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			allowedSlipNUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			nudAcceptSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		}

		/// <summary>
		/// Restores fixed default heights. Bid/ask stop adds 28px to the pip area and to both order
		/// group boxes (98 to 126).
		/// </summary>
		private void ResetLayout()
		{
			if (isShowBidAskStop)
			{
				flStopTrail.Height = 45;
				tlPipArea.Height = 130;
				limitGroupBox.Height = 126;
				stop_trailGroupBox.Height = 126;
			}
			else
			{
				flStopTrail.Height = 20;
				tlPipArea.Height = 102;
				limitGroupBox.Height = 98;
				stop_trailGroupBox.Height = 98;
			}
			// The form height depends on three flags. For example, accept spread and Doten both
			// hidden gives 495, and 521 when the possible-lot row is shown; each possible-lot
			// pairing differs by 26px.
			if (!isShowAcceptSpread && !tlDoten.Visible)
			{
				if (!isShowPossibleLot)
				{
					Height = 495;
				}
				else
				{
					Height = 521;
				}
			}
			else if (!isShowAcceptSpread)
			{
				if (!isShowPossibleLot)
				{
					Height = 540;
				}
				else
				{
					Height = 566;
				}
			}
			else if (!tlDoten.Visible)
			{
				if (!isShowPossibleLot)
				{
					Height = 518;
				}
				else
				{
					Height = 544;
				}
			}
			else if (!isShowPossibleLot)
			{
				Height = 570;
			}
			else
			{
				Height = 596;
			}
		}

		/// <summary>
		/// A one-shot timer: stopping it first means the background reset runs once for each Start.
		/// </summary>
		private void changeBackgroundTimer_Tick(object sender, EventArgs e)
		{
			changeBackgroundTimer.Stop();
			UpdateSellBuyLotBackground(false, false);
		}

		/// <summary>
		/// Index 0 means no link group. Any other group broadcasts a Clicks=3 request with the
		/// group index in X, asking linked forms for their currency pair.
		/// </summary>
		private void cbCPLinkWithImage_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbCPLinkWithImage.SelectedIndex > 0)
			{
				EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 3, cbCPLinkWithImage.SelectedIndex, 0, 0));
			}
		}

		/// <summary>
		/// Only value 3 shows the link selector. For any other value it is hidden and reset to 0,
		/// and since index 0 is filtered out in the selection handler, the reset broadcasts
		/// nothing.
		/// </summary>
		public void UpdateLinkSettingLayout(int use)
		{
			if (use == 3)
			{
				cbCPLinkWithImage.Visible = true;
				return;
			}
			cbCPLinkWithImage.Visible = false;
			if (cbCPLinkWithImage.SelectedIndex != 0)
			{
				cbCPLinkWithImage.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Handles link messages from other forms, ignoring its own broadcasts and any group other
		/// than its selected one. Clicks=3 is a request, answered with a Clicks=0 reply that
		/// carries this form's currency-pair index in Delta. Clicks=0 is such a reply and is
		/// applied to this form's combo box.
		/// </summary>
		private void HRSFX067002_NotifyLinkHandler(object sender, EventArgs args)
		{
			MouseEventArgs mouseEventArgs = (MouseEventArgs)args;
			switch (mouseEventArgs.Clicks)
			{
			case 0:
				if (this != sender && cbCPLinkWithImage.SelectedIndex == mouseEventArgs.X)
				{
					// The flag is true only while the selection is assigned, so handlers triggered
					// by that assignment can tell the change came from a link message.
					m_isNotFireLinkEvent = true;
					currencyPairComboBox.SelectedIndex = mouseEventArgs.Delta;
					m_isNotFireLinkEvent = false;
				}
				break;
			case 3:
				if (this != sender && cbCPLinkWithImage.SelectedIndex == mouseEventArgs.X)
				{
					EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 0, cbCPLinkWithImage.SelectedIndex, 0, currencyPairComboBox.SelectedIndex));
				}
				break;
			}
		}

		/// <summary>
		/// Hides any tooltip still shown for a control and forgets that control, so the next hover
		/// starts fresh.
		/// </summary>
		private void panel_MouseLeave(object sender, EventArgs e)
		{
			if (_currentToolTipControl != null)
			{
				toolTip1.Hide(_currentToolTipControl);
			}
			_currentToolTipControl = null;
		}

		/// <summary>
		/// Logs only after the form has finished showing, so check changes made while the form is
		/// initialising are not logged.
		/// </summary>
		private void confirmCurrencyDisplayedCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (m_isShowComplete)
			{
				ExportLogInformation(js.bta(146653));
			}
		}

		/// <summary>
		/// Writes a snapshot of the current order inputs to the theme's log file. The array order
		/// matches the placeholder indices of the localized format string: pair, cross order, lot,
		/// slip, the confirm and pip-area flags, limit, stop/trail, form ID, event text, then
		/// accept spread last. Reordering it would mislabel the log fields.
		/// </summary>
		public void ExportLogInformation(string eventLog)
		{
			CommonUtility.WriteLog(string.Format(rmForm67000.GetString(js.bta(144252), _culInfo), new object[]
			{
				m_CurrencyPair,
				crossOrderYesRadButton.Checked ? crossOrderYesRadButton.Text : crossOrderNoneRadButton.Text,
				lotNumberNUpDown.Value,
				allowedSlipNUpDown.Value,
				confirmCurrencyDisplayedCheckBox.Checked,
				isShowPipAreaCheckBox.Checked,
				limitCheckBox.Checked,
				limitNumbericUpDown.Value,
				stop_trailCheckBox.Checked,
				stopLossRadButton.Checked,
				stoplossNumbericUpDown.Value,
				trailRadButton.Checked,
				trailNumbericUpDown.Value,
				ID,
				eventLog,
				nudAcceptSpread.Value
			}), ThemeStore.GetInstance().LogFilePath);
		}

		/// <summary>
		/// Does the same tooltip cleanup as panel_MouseLeave when the pointer leaves the form
		/// itself.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (_currentToolTipControl != null)
			{
				toolTip1.Hide(_currentToolTipControl);
			}
			_currentToolTipControl = null;
		}

		/// <summary>
		/// Detaches from the position, margin, link and design-setting notifications so the closed
		/// form gets no more callbacks, then disposes the form.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			PositionUpdateManager.PositionListChanged -= PushPositionThread_UpdatePosition;
			PositionUpdateManager.PositionListRefreshed -= PushPositionThread_UpdatePositionRate;
			AccountInfoWorker.AccountMarginUpdated -= PushMarginThread_UpdateMargin;
			EventCentral.GetInstance().NotifyLinkHandler -= HRSFX067002_NotifyLinkHandler;
			ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
			base.Dispose();
		}

		/// <summary>
		/// When keep-size is on, the normal (non-maximized) size is stored in the large template
		/// setting; otherwise 0 is written for both width and height.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			if (QuickOrderSetting.Instance().IsQuickOrderKeepSize)
			{
				Penguin.AppCode.Data.Setting.QuickOrderLargeUserTemplateSetting.Instance().Width = szNormalSize.Width;
				Penguin.AppCode.Data.Setting.QuickOrderLargeUserTemplateSetting.Instance().Height = szNormalSize.Height;
			}
			else
			{
				Penguin.AppCode.Data.Setting.QuickOrderLargeUserTemplateSetting.Instance().Width = 0;
				Penguin.AppCode.Data.Setting.QuickOrderLargeUserTemplateSetting.Instance().Height = 0;
			}
		}

		/// <summary>
		/// Appends one entry per open form to the shared LstQuickOrderLarge list; the
		/// QuickOrderScreen container is created the first time. Entry fields are taken from the
		/// text boxes and current flags, and the size is the normal size rather than the current
		/// one.
		/// </summary>
		public override void SaveSetting()
		{
			QuickOrderSaveSetting quickOrderSaveSetting = new QuickOrderSaveSetting();
			quickOrderSaveSetting.CurrencyPair = Common.getSymbolCode(currencyPairComboBox.SelectedValue.ToString());
			quickOrderSaveSetting.CrossOrder = (crossOrderYesRadButton.Checked ? crossOrderYesRadButton.Text : crossOrderNoneRadButton.Text);
			quickOrderSaveSetting.LotNumber = txtLotNumber.Text;
			quickOrderSaveSetting.AllowSlip = txtAllowSlip.Text;
			quickOrderSaveSetting.AcceptSpread = txtAcceptSpread.Text;
			quickOrderSaveSetting.IsConfirmDialog = confirmCurrencyDisplayedCheckBox.Checked;
			quickOrderSaveSetting.IsShowPipArea = isShowPipAreaCheckBox.Checked;
			quickOrderSaveSetting.IsCheckLimit = limitCheckBox.Checked;
			quickOrderSaveSetting.LimitPipValue = txtTempLimitWidth.Text;
			quickOrderSaveSetting.IsCheckToplostTrail = stop_trailCheckBox.Checked;
			quickOrderSaveSetting.IsCheckStop = stopLossRadButton.Checked;
			quickOrderSaveSetting.IsCheckBidAskStop = radBidAskStop.Checked;
			quickOrderSaveSetting.StopPipValue = txtTempStopWidth.Text;
			quickOrderSaveSetting.IsCheckTrail = trailRadButton.Checked;
			quickOrderSaveSetting.TrailPipValue = txtTempTrailWidth.Text;
			quickOrderSaveSetting.Is_DisplayDotenFunction = tlDoten.Visible;
			quickOrderSaveSetting.Is_ConfirmDotenDialog = chxShowConfirmDoten.Checked;
			quickOrderSaveSetting.Is_ShowAllowSpread = isShowAcceptSpread;
			quickOrderSaveSetting.Is_ShowPossibleLot = isShowPossibleLot;
			quickOrderSaveSetting.Is_ShowBidAskStop = isShowBidAskStop;
			quickOrderSaveSetting.CPLinkIndex = cbCPLinkWithImage.SelectedIndex;
			quickOrderSaveSetting.Width = szNormalSize.Width;
			quickOrderSaveSetting.Height = szNormalSize.Height;
			quickOrderSaveSetting.IsFontBold = isFontBold;
			quickOrderSaveSetting.SummaryType = summaryType;
			quickOrderSaveSetting.DisplayRateMode = _displayRateMethod;
			if (Penguin.AppCode.PenguinApplicationSetting.Instance().QuickOrderScreen == null)
			{
				Penguin.AppCode.PenguinApplicationSetting.Instance().QuickOrderScreen = new ListQuickOrderSaveSetting();
			}
			// Entries are appended in save order; LoadSetting takes them back from the front, so
			// forms are restored in the same order.
			Penguin.AppCode.PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrderLarge.Add(quickOrderSaveSetting);
		}

		/// <summary>
		/// Takes the first saved entry and removes it from the list, so each new form instance
		/// consumes a different entry. If the list is empty, the setting field keeps whatever value
		/// it already held.
		/// </summary>
		public override void LoadSetting()
		{
			if (Penguin.AppCode.PenguinApplicationSetting.Instance().QuickOrderScreen != null)
			{
				if (Penguin.AppCode.PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrderLarge != null && Penguin.AppCode.PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrderLarge.Count > 0)
				{
					setting = Penguin.AppCode.PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrderLarge[0];
					Penguin.AppCode.PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrderLarge.RemoveAt(0);
				}
				if (setting != null)
				{
					// Tells LoadLayoutFromSetting to skip its default-size setup, because a saved
					// layout is in use.
					isLoadSetting = true;
					strPreCurrencyPair = setting.CurrencyPair;
					UpdateRatioPossibleLotArea(setting.IsFontBold);
					_displayRateMethod = setting.DisplayRateMode;
					SetQuickOrderRateMethod();
					ctr_Streaming.SetDrawMode(_displayRateMethod, Common.QuickOrderRateIconMethod.Bottom);
				}
			}
		}

		/// <summary>
		/// Exactly one of the first two sub-items under the first context menu item is checked:
		/// item 0 for the Background mode, item 1 for any other mode.
		/// </summary>
		private void SetQuickOrderRateMethod()
		{
			if (_displayRateMethod == (int)Common.QuickOrderRateMethod.Background)
			{
				((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[0]).DropDownItems[0]).Checked = true;
				((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[0]).DropDownItems[1]).Checked = false;
			}
			else
			{
				((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[0]).DropDownItems[1]).Checked = true;
				((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[0]).DropDownItems[0]).Checked = false;
			}
		}

		/// <summary>
		/// Turns the form's own tooltip on or off along with the base class tooltips.
		/// </summary>
		public override void Tooltip(bool enable)
		{
			base.Tooltip(enable);
			toolTip1.Active = enable;
		}
	}
}
