/*
 * Handles the chart form's zoom (how many candles are visible), its horizontal scroll range,
 * mouse-wheel zoom, localized tooltips and menu captions, and currency-pair changes. Zoom requests
 * from the buttons, the zoom combo and the mouse wheel all go through DoZoomInStep, DoZoomOutStep
 * or DoChartZoom. DoChartZoom detaches the scroll bar handler, sets the scroll Maximum and Value,
 * stores _viewPortWidth, writes the zoom text and re-renders through HandleDataReturn. After a
 * user-driven change, linked chart forms are told through EventCentral.FireLinkEvent. A
 * currency-pair change resets the price state and restarts the data thread.
 */
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Dialogs;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Media;
using System.Windows.Forms;
using Penguin.Properties;

namespace Penguin.Forms
{
	public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
	{
        /// <summary>
        /// Fills or clears tooltips for the toolbar controls, the context-menu items and the
        /// toolstrip items. Each text comes from the _rm32000 resource manager in the form's
        /// culture _culInfo.
        /// </summary>
        public override void Tooltip(bool enable)
		{
			base.Tooltip(enable);
			ToolTip toolTip = new ToolTip();
			// Records the enable state in isEnableTooltip.
			this.isEnableTooltip = enable;
			toolTip.AutoPopDelay = 5000;
			toolTip.InitialDelay = 1000;
			toolTip.ReshowDelay = TIMER_UPDATE_DATA_FOR_CHART;
			toolTip.ShowAlways = true;
			base.Tooltip(enable);
			// Both tooltip components follow the same enable flag, so disabling stops popups even
			// before the texts below are cleared.
			this.toolTip1.Active = enable;
			this.tipFormChart.Active = enable;
			// The enabled branch looks each text up by resource key, and several controls share a
			// key. For example, the zoom combo and both zoom step buttons all use
			// tooltip_ccp_label_zw.
			if (enable)
			{
				this.tipFormChart.SetToolTip(this.cbbcurrentpair,this._rm32000.GetString("tooltip_ccp_current_currency", this._culInfo));
				this.tipFormChart.SetToolTip(this.cbbtimeunit,this._rm32000.GetString("tooltip_data_candle_unit", this._culInfo));
				this.tipFormChart.SetToolTip(this.cbbtrade,this._rm32000.GetString("tooltip_data_candle_way", this._culInfo));
				this.tipFormChart.SetToolTip(this.dtpdatesel,this._rm32000.GetString("tooltip_data_candle_time", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnuptodate,this._rm32000.GetString("tooltip_ccp_display_lastest", this._culInfo));
				this.tipFormChart.SetToolTip(this.cbCPLink, this._rm32000.GetString("tooltip_ccp_link_currency", this._culInfo));
				this.tipFormChart.SetToolTip(this.cbAshiLink, this._rm32000.GetString("tooltip_ccp_link_time", this._culInfo));
				this.tipFormChart.SetToolTip(this.cbTradeLink, this._rm32000.GetString("tooltip_ccp_link_way", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnacttrend, this._rm32000.GetString("toolStripTrendlineMode", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnactchartsel, this._rm32000.GetString("toolStripTechnicalSetting", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnactdesign, this._rm32000.GetString("toolStripChartDesignSetting", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnacthozunit, this._rm32000.GetString("toolStripPriceScaleSetting", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnactnote, this._rm32000.GetString("button_comment_alert", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnactchartobj, this._rm32000.GetString("toolStripChartDisplaySetting", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnactchartprint, this._rm32000.GetString("button_print_chart", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnactchartcsv, this._rm32000.GetString("button_export_xls", this._culInfo));
				this.tipFormChart.SetToolTip(this.hsbchartmove, this._rm32000.GetString("tooltip_ccp_hozw_scrollbar", this._culInfo));
				this.tipFormChart.SetToolTip(this.cbbchartzoom, this._rm32000.GetString("tooltip_ccp_label_zw", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnchartzoomstepin, this._rm32000.GetString("tooltip_ccp_label_zw", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnchartzoomstepout, this._rm32000.GetString("tooltip_ccp_label_zw", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnChartMoveToOldest,this._rm32000.GetString("tooltip_ccp_label_hozw_init", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnChartMoveToLastScreen, this._rm32000.GetString("tooltip_ccp_label_hozw_last", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnChartMoveToNextScreen, this._rm32000.GetString("tooltip_ccp_label_hozw_next", this._culInfo));
				this.tipFormChart.SetToolTip(this.btnChartMoveToLatest, this._rm32000.GetString("tooltip_ccp_label_hozw_lastest", this._culInfo));
				this.tscmQuickOrder.ToolTipText = this._rm32000.GetString("tooltip_ccp_btn_neworder", this._culInfo);
				this.tscmOrderBuy.ToolTipText = this._rm32000.GetString("tooltip_ccp_btn_neworder_buy", this._culInfo);
				this.tscmOrderSell.ToolTipText = this._rm32000.GetString("tooltip_ccp_new_sell_order", this._culInfo);
				this.tscmOrderSetting.ToolTipText = this._rm32000.GetString("tooltip_ccp_btn_cross_line", this._culInfo);
				this.tscmCrossLine.ToolTipText = this._rm32000.GetString("tooltip_ccp_btn_cross_line", this._culInfo);
				this.tscmTrendlineMode.ToolTipText = this._rm32000.GetString("toolStripTrendlineMode", this._culInfo);
				this.tscmTechnicalSetting.ToolTipText = this._rm32000.GetString("toolStripTechnicalSetting", this._culInfo);
				this.tscmChartDesignSetting.ToolTipText = this._rm32000.GetString("toolStripChartDesignSetting", this._culInfo);
				this.tscmPriceScaleSetting.ToolTipText = this._rm32000.GetString("toolStripPriceScaleSetting", this._culInfo);
				this.tscmChartDisplaySetting.ToolTipText = this._rm32000.GetString("toolStripChartDisplaySetting", this._culInfo);
				this.tscmListCommentAlert.ToolTipText = this._rm32000.GetString("tooltip_ccp_btn_list_alert", this._culInfo);
				this.tscmTrendlineSetting.ToolTipText = this._rm32000.GetString("contextmenu_tmschart_item_options", this._culInfo);
				this.tscmApplyTemplate.ToolTipText = this._rm32000.GetString("contextmenu_chart_item_getsample", this._culInfo);
				this.tscmSaveTemplate.ToolTipText = this._rm32000.GetString("contextmenu_chart_item_savesample", this._culInfo);
				this.tscmPrintChart.ToolTipText = this._rm32000.GetString("contextmenu_chart_item_print", this._culInfo);
				this.tscmExportCSV.ToolTipText = this._rm32000.GetString("contextmenu_chart_item_exporttocsv", this._culInfo);
				this.tscmDuplicateChart.ToolTipText = this._rm32000.GetString("contextmenu_chart_item_newchart", this._culInfo);
				this.tscmDeleteAlert.ToolTipText = this._rm32000.GetString("contextmenu_chart_delete_alert", this._culInfo);
				this.tscmDeleteAllCPAlert.ToolTipText = this._rm32000.GetString("contextmenu_chart_delete_alertallcp", this._culInfo);
				// The lock button's text is picked from isScrollLock as it is at this call, so the
				// wording does not follow later lock changes until Tooltip runs again.
				if (this.isScrollLock)
				{
					this.tipFormChart.SetToolTip(this.btnlockzoom, this._rm32000.GetString("tooltip_ccp_label_zw_lock", this._culInfo));
				}
				else
				{
					this.tipFormChart.SetToolTip(this.btnlockzoom, this._rm32000.GetString("tooltip_ccp_label_zw_unlock", this._culInfo));
				}
				this.tstmCrossLine.ToolTipText = this._rm32000.GetString("tooltip_ccp_btn_cross_line", this._culInfo);
				this.tstmTrendlineMode.ToolTipText = this._rm32000.GetString("toolStripTrendlineMode", this._culInfo);
				this.tstmTechnicalSetting.ToolTipText = this._rm32000.GetString("toolStripTechnicalSetting", this._culInfo);
				this.toolStripMenuItemChartDesignSetting.ToolTipText = this._rm32000.GetString("toolStripChartDesignSetting", this._culInfo);
				this.tstmPriceScaleSetting.ToolTipText = this._rm32000.GetString("toolStripPriceScaleSetting", this._culInfo);
				this.tstmChartDisplaySetting.ToolTipText = this._rm32000.GetString("toolStripChartDisplaySetting", this._culInfo);
				this.tstmListCommentAlert.ToolTipText = this._rm32000.GetString("tooltip_ccp_btn_list_alert", this._culInfo);
				this.tstmTrendlineSetting.ToolTipText = this._rm32000.GetString("contextmenu_tmschart_item_options", this._culInfo);
				this.tstmApplyTemplate.ToolTipText = this._rm32000.GetString("contextmenu_chart_item_getsample", this._culInfo);
				this.tstmSaveTemplate.ToolTipText = this._rm32000.GetString("contextmenu_chart_item_savesample", this._culInfo);
				this.tstmPrintChart.ToolTipText = this._rm32000.GetString("contextmenu_chart_item_print", this._culInfo);
				this.tstmExportCSV.ToolTipText = this._rm32000.GetString("contextmenu_chart_item_exporttocsv", this._culInfo);
				this.itemSettingDipslay.ToolTipText = this._rm32000.GetString("toolStripChartDisplaySetting", this._culInfo);
				this.toolStripMenuItem36.ToolTipText = this._rm32000.GetString("toolStripMenuItem36.ToolTipText", this._culInfo);
				this.toolStripMenuItem37.ToolTipText = this._rm32000.GetString("toolStripMenuItem37.ToolTipText", this._culInfo);
				this.toolStripMenuItem38.ToolTipText = this._rm32000.GetString("toolStripMenuItem38.ToolTipText", this._culInfo);
				this.toolStripMenuItem39.ToolTipText = this._rm32000.GetString("toolStripMenuItem39.ToolTipText", this._culInfo);
				this.toolStripMenuItem40.ToolTipText = this._rm32000.GetString("toolStripMenuItem40.ToolTipText", this._culInfo);
				this.toolStripMenuItem41.ToolTipText = this._rm32000.GetString("toolStripMenuItem41.ToolTipText", this._culInfo);
				this.toolStripMenuItem42.ToolTipText = this._rm32000.GetString("toolStripMenuItem42.ToolTipText", this._culInfo);
				this.toolStripMenuItem43.ToolTipText = this._rm32000.GetString("toolStripMenuItem43.ToolTipText", this._culInfo);
				this.toolStripMenuItem44.ToolTipText = this._rm32000.GetString("toolStripMenuItem44.ToolTipText", this._culInfo);
				this.toolStripMenuItem46.ToolTipText = this._rm32000.GetString("toolStripMenuItem46.ToolTipText", this._culInfo);
				this.toolStripMenuItem47.ToolTipText = this._rm32000.GetString("toolStripMenuItem47.ToolTipText", this._culInfo);
				this.toolStripMenuItem48.ToolTipText = this._rm32000.GetString("toolStripMenuItem48.ToolTipText", this._culInfo);
				this.toolStripMenuItem35.ToolTipText = this._rm32000.GetString("toolStripMenuItem35.ToolTipText", this._culInfo);
				this.toolStripMenuItem45.ToolTipText = this._rm32000.GetString("toolStripMenuItem45.ToolTipText", this._culInfo);
			}
			else
			{
				// The disabled branch assigns empty strings to the tooltips rather than removing
				// them, so the controls stay registered with tipFormChart.
				this.tipFormChart.SetToolTip(this.cbbcurrentpair, "");
				this.tipFormChart.SetToolTip(this.cbbtimeunit, "");
				this.tipFormChart.SetToolTip(this.cbbtrade, "");
				this.tipFormChart.SetToolTip(this.dtpdatesel, "");
				this.tipFormChart.SetToolTip(this.btnuptodate, "");
				this.tipFormChart.SetToolTip(this.cbAshiLink, "");
				this.tipFormChart.SetToolTip(this.cbTradeLink, "");
				this.tipFormChart.SetToolTip(this.cbCPLink, "");
				this.tipFormChart.SetToolTip(this.cbNumberCandleLink, "");
				this.tipFormChart.SetToolTip(this.btnacttrend, "");
				this.tipFormChart.SetToolTip(this.btnactchartsel, "");
				this.tipFormChart.SetToolTip(this.btnactdesign, "");
				this.tipFormChart.SetToolTip(this.btnacthozunit, "");
				this.tipFormChart.SetToolTip(this.btnactnote, "");
				this.tipFormChart.SetToolTip(this.btnactchartobj, "");
				this.tipFormChart.SetToolTip(this.btnactchartprint, "");
				this.tipFormChart.SetToolTip(this.btnactchartcsv, "");
				this.tipFormChart.SetToolTip(this.hsbchartmove, "");
				this.tipFormChart.SetToolTip(this.cbbchartzoom, "");
				this.tipFormChart.SetToolTip(this.btnchartzoomstepin, "");
				this.tipFormChart.SetToolTip(this.btnchartzoomstepout, "");
				this.tipFormChart.SetToolTip(this.btnlockzoom, "");
				this.tipFormChart.SetToolTip(this.btnChartMoveToOldest, "");
				this.tipFormChart.SetToolTip(this.btnChartMoveToLastScreen, "");
				this.tipFormChart.SetToolTip(this.btnChartMoveToNextScreen, "");
				this.tipFormChart.SetToolTip(this.btnChartMoveToLatest, "");
				this.tscmOrderBuy.ToolTipText = "";
				this.tscmOrderSell.ToolTipText = "";
				this.tscmOrderSetting.ToolTipText = "";
				this.tscmCrossLine.ToolTipText = "";
				this.tscmTrendlineMode.ToolTipText = "";
				this.tscmTechnicalSetting.ToolTipText = "";
				this.tscmChartDesignSetting.ToolTipText = "";
				this.tscmPriceScaleSetting.ToolTipText = "";
				this.tscmChartDisplaySetting.ToolTipText = "";
				this.tscmListCommentAlert.ToolTipText = "";
				this.tscmApplyTemplate.ToolTipText = "";
				this.tscmSaveTemplate.ToolTipText = "";
				this.tscmPrintChart.ToolTipText = "";
				this.tscmExportCSV.ToolTipText = "";
				this.tscmDuplicateChart.ToolTipText = "";
				this.tstmCrossLine.ToolTipText = "";
				this.tstmTrendlineMode.ToolTipText = "";
				this.tstmTechnicalSetting.ToolTipText = "";
				this.toolStripMenuItemChartDesignSetting.ToolTipText = "";
				this.tstmPriceScaleSetting.ToolTipText = "";
				this.tstmChartDisplaySetting.ToolTipText = "";
				this.tstmListCommentAlert.ToolTipText = "";
				this.tstmApplyTemplate.ToolTipText = "";
				this.tstmSaveTemplate.ToolTipText = "";
				this.tstmPrintChart.ToolTipText = "";
				this.tstmExportCSV.ToolTipText = "";
				this.itemSettingDipslay.ToolTipText = "";
				this.toolStripMenuItem36.ToolTipText = "";
				this.toolStripMenuItem37.ToolTipText = "";
				this.toolStripMenuItem38.ToolTipText = "";
				this.toolStripMenuItem39.ToolTipText = "";
				this.toolStripMenuItem40.ToolTipText = "";
				this.toolStripMenuItem41.ToolTipText = "";
				this.toolStripMenuItem42.ToolTipText = "";
				this.toolStripMenuItem43.ToolTipText = "";
				this.toolStripMenuItem44.ToolTipText = "";
				this.toolStripMenuItem35.ToolTipText = "";
				this.toolStripMenuItem45.ToolTipText = "";
				this.tscmTrendlineSetting.ToolTipText = "";
				this.tstmTrendlineSetting.ToolTipText = "";
				this.tscmDeleteAlert.ToolTipText = "";
				this.tscmDeleteAllCPAlert.ToolTipText = "";
				this.tscmExportTemplate.ToolTipText = "";
				this.tstmExportTemplate.ToolTipText = "";
				this.tscmImportTemplate.ToolTipText = "";
				this.tstmImportTemplate.ToolTipText = "";
			}
			// Both helpers run in either branch and receive no flag, so whatever they do about the
			// enable state is up to them.
			this.btnactrule_SetToolTip();
			this.btnactmove_SetToolTip();
		}
        /// <summary>
        /// Prepares the toolbar for display. It picks the theme icons, fills the selector lists,
        /// hides the flat button borders and sets the menu captions.
        /// </summary>
        private void InitUI()
        {
            // Creating and disposing a Graphics object makes sure the form's window handle exists
            // before the controls below are filled.
            CreateGraphics().Dispose();
            // Theme 0 selects the blue icon set, and any other theme value selects the white set.
            if (_theme == 0)
            {
                this.btnchartzoomstepin.Image = Resources.chart_plus_blue;
                this.btnchartzoomstepout.Image = Resources.chart_minus_blue;
                this.btnChartMoveToLatest.Image = Resources.chart_move_to_latest_blue;
                this.btnChartMoveToNextScreen.Image = Resources.forward_year_blue;
                this.btnChartMoveToLastScreen.Image = Resources.return_year_blue;
                this.btnChartMoveToOldest.Image = Resources.chart_return_oldest_blue;
            }
            else
            {
                this.btnchartzoomstepin.Image = Resources.chart_plus_white;
                this.btnchartzoomstepout.Image = Resources.chart_minus_white;
                this.btnChartMoveToLatest.Image = Resources.chart_move_to_latest_white;
                this.btnChartMoveToNextScreen.Image = Resources.forward_year_white;
                this.btnChartMoveToLastScreen.Image = Resources.return_year_white;
                this.btnChartMoveToOldest.Image = Resources.chart_return_oldest_white;
            }
            // DropDownList lets the user only pick a listed pair, never type one.
            this.cbbcurrentpair.DropDownStyle = ComboBoxStyle.DropDownList;
            // Loads the currency pairs, time units, trade types, date search and zoom steps. The
            // zoom handlers later parse the value loadzoomstep puts into cbbchartzoom.
            this.loadcurrencypair();
            this.loadtimeunit();
            this.loadtrade();
            this.loadDateTimeSearch();
            this.loadzoomstep();
            // Alpha 0 makes the border colour fully transparent, so these flat buttons draw no
            // visible outline.
            this.btnactrule.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            this.btnacttrend.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            this.btnactchartsel.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            this.btnacthozunit.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            this.btnactnote.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            this.btnactchartobj.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            this.btnactchartprint.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            this.btnactchartcsv.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            setMenuStripText();
        }
        /// <summary>
        /// Sets the display text of the numbered context-menu items from the resource file. Item 36
        /// uses a key named after the control, and the others use contextmenu_* keys.
        /// </summary>
        private void setMenuStripText()
        {
            this.toolStripMenuItem36.Text = this._rm32000.GetString("toolStripMenuItem36.Text", this._culInfo);
            this.toolStripMenuItem37.Text = this._rm32000.GetString("contextmenu_chart_item_takepr", this._culInfo);
            this.toolStripMenuItem38.Text = this._rm32000.GetString("contextmenu_chart_item_renko", this._culInfo);
            this.toolStripMenuItem39.Text = this._rm32000.GetString("contextmenu_chart_item_kagi", this._culInfo);
            this.toolStripMenuItem40.Text = this._rm32000.GetString("contextmenu_tools_item_addpricerate", this._culInfo);
            this.toolStripMenuItem41.Text = this._rm32000.GetString("contextmenu_chart_item_autohighlow", this._culInfo);
            this.toolStripMenuItem42.Text = this._rm32000.GetString("contextmenu_chart_item_fulfillseq", this._culInfo);
            this.toolStripMenuItem43.Text = this._rm32000.GetString("contextmenu_chart_item_chartprop", this._culInfo);
            this.toolStripMenuItem44.Text = this._rm32000.GetString("contextmenu_chart_item_signalline", this._culInfo);
            this.toolStripMenuItem46.Text = this._rm32000.GetString("contextmenu_chart_item_delallalert", this._culInfo);
            this.toolStripMenuItem47.Text = this._rm32000.GetString("contextmenu_chart_item_disableall", this._culInfo);
            this.toolStripMenuItem48.Text = this._rm32000.GetString("contextmenu_chart_item_reenableall", this._culInfo);
        }
        /// <summary>
        /// Marks each key event on the zoom combo as handled, together with KeyPress and KeyUp
        /// below. This keeps keyboard input from being passed on as typed text, so the zoom mainly
        /// changes through list selection, the step buttons or the wheel.
        /// </summary>
        private void cbbchartzoom_KeyDown(object sender, KeyEventArgs e)
		{
			e.Handled = true;
		}

		private void cbbchartzoom_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		private void cbbchartzoom_KeyUp(object sender, KeyEventArgs e)
		{
			e.Handled = true;
		}

		private void cbbchartzoom_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
		}

		/// <summary>
		/// Same zoom step as the single click, but without moving focus. The link broadcast uses
		/// the same conditions as the click handler.
		/// </summary>
		private void btnchartzoomstepin_DoubleClick(object sender, EventArgs e)
		{
			this.DoZoomInStep();
			// A broadcast needs all four conditions. The startup load must be over, and sender
			// must be non-null, so calls passing null zoom only this chart. The link selector
			// index must be above 0, and the selector must be visible.
			if (!this.mIsLoadOnStartup && sender != null && this.cbNumberCandleLink.SelectedIndex > 0 && this.cbNumberCandleLink.Visible)
			{
				// MouseEventArgs is used to carry the message. Clicks=5 marks a zoom link, x is
				// the link group index, and delta is the new zoom value. The value is read after
				// DoChartZoom has updated the combo text.
				EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 5, this.cbNumberCandleLink.SelectedIndex, 0,int.Parse(this.cbbchartzoom.Text)));
			}
		}
		/// <summary>
		/// Adds 10 candles to the current zoom value. For example, "60" requests 70. DoChartZoom
		/// rejects the step if 70 exceeds MAX_CHART_CANDLE. Empty combo text leaves everything
		/// unchanged.
		/// </summary>
		private void DoZoomInStep()
		{
			if (this.cbbchartzoom.Text.Trim().Equals(string.Empty))
			{
				return;
			}
			this.DoChartZoom(int.Parse(this.cbbchartzoom.Text.Trim()) + 10);
		}
		/// <summary>
		/// Removes 10 candles from the current zoom value, so "60" requests 50. From "10" the
		/// request is 0, which DoChartZoom ignores because its narrowing branch needs at least 10.
		/// </summary>
		private void DoZoomOutStep()
		{
			if (this.cbbchartzoom.Text.Trim().Equals(string.Empty))
			{
				return;
			}
			this.DoChartZoom(int.Parse(this.cbbchartzoom.Text.Trim()) - 10);
		}

		private void btnchartzoomstepout_DoubleClick(object sender, EventArgs e)
		{
			this.DoZoomOutStep();
			if (!this.mIsLoadOnStartup && sender != null && this.cbNumberCandleLink.SelectedIndex > 0 && this.cbNumberCandleLink.Visible)
			{
				EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 5, this.cbNumberCandleLink.SelectedIndex, 0,int.Parse(this.cbbchartzoom.Text)));
			}
		}

		/// <summary>
		/// Applies one zoom step, then keeps keyboard focus on the button so repeated clicks or
		/// keys act on it.
		/// </summary>
		private void btnchartzoomstepin_Click(object sender, EventArgs e)
		{
			this.DoZoomInStep();
			this.btnchartzoomstepin.Focus();
			if (!this.mIsLoadOnStartup && sender != null && this.cbNumberCandleLink.SelectedIndex > 0 && this.cbNumberCandleLink.Visible)
			{
				EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 5, this.cbNumberCandleLink.SelectedIndex, 0,int.Parse(this.cbbchartzoom.Text)));
			}
		}

		private void btnchartzoomstepout_Click(object sender, EventArgs e)
		{
			this.DoZoomOutStep();
			this.btnchartzoomstepout.Focus();
			if (!this.mIsLoadOnStartup && sender != null && this.cbNumberCandleLink.SelectedIndex > 0 && this.cbNumberCandleLink.Visible)
			{
				EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 5, this.cbNumberCandleLink.SelectedIndex, 0,int.Parse(this.cbbchartzoom.Text)));
			}
		}
		/// <summary>
		/// Applies the value picked in the zoom combo directly, then broadcasts it to linked charts
		/// under the same conditions as the step buttons.
		/// </summary>
		private void cbbchartzoom_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbbchartzoom.Text.Trim().Equals(string.Empty))
			{
				return;
			}

			this.DoChartZoom(int.Parse(cbbchartzoom.Text.Trim()));
			if (!mIsLoadOnStartup && sender != null && this.cbNumberCandleLink.SelectedIndex > 0 && cbNumberCandleLink.Visible)
			{
				EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 5, this.cbNumberCandleLink.SelectedIndex, 0,int.Parse(this.cbbchartzoom.Text)));
			}
		}

		/// <summary>
		/// The flag makes sure the scroll handler is attached at most once. Attaching it twice
		/// would run hsbchartmove_ValueChanged twice per scroll.
		/// </summary>
		private void AddHsbChartMove_ValueChanged()
		{
			if (!this.isAddHsbChartMoveValueChangedEvent)
			{
				this.hsbchartmove.ValueChanged += new EventHandler(this.hsbchartmove_ValueChanged);
				this.isAddHsbChartMoveValueChangedEvent = true;
			}
		}
		/// <summary>
		/// Detaches the scroll handler only if it is attached, so an unpaired Remove does nothing.
		/// </summary>
		private void RemoveHsbChartMove_ValueChanged()
		{
			if (this.isAddHsbChartMoveValueChangedEvent)
			{
				this.hsbchartmove.ValueChanged -= new EventHandler(this.hsbchartmove_ValueChanged);
				this.isAddHsbChartMoveValueChangedEvent = false;
			}
		}
		/// <summary>
		/// Applies a zoom of zoomValue candles and moves the scroll position so the view shifts by
		/// the change in width. Nothing happens until the form is initialized and _basicChartCalc
		/// exists.
		/// </summary>
		private void DoChartZoom(int zoomValue)
		{
			if (!this._initialized || this._basicChartCalc == null)
			{
				return;
			}
			// Detaching first means setting Maximum and Value below does not run the scroll
			// handler with a half-updated viewport. The handler is reattached at the end in every
			// path after the guard.
			this.RemoveHsbChartMove_ValueChanged();
			this._isZoomStep = true;
			// num - zoomValue equals the original data count minus NUMBER_DISPLAY_CANDLE, because
			// the zoom terms cancel. So the scroll Maximum does not depend on the zoom, and it is
			// floored at 0.
			int num = this._basicChartCalc.m_arrOrgData.Count + (zoomValue - ChartConst.NUMBER_DISPLAY_CANDLE);
			// Widening the view (more candles) is allowed only up to MAX_CHART_CANDLE. Larger
			// requests leave the width, scroll position and text unchanged.
			if (this._viewPortWidth < zoomValue)
			{
				if (zoomValue <= ChartConst.MAX_CHART_CANDLE)
				{
					this.hsbchartmove.Maximum = Math.Max(0, num - zoomValue);
					// When widening, the scroll value moves back by the difference in width. For
					// example, width 60 to 70 with Value 200 gives 190, clamped to the range 0 to
					// Maximum.
					int num2 = this.hsbchartmove.Value - Math.Abs(this._viewPortWidth - zoomValue);
					num2 = Math.Min(this.hsbchartmove.Maximum, num2);
					num2 = Math.Max(0, num2);
					this.hsbchartmove.Value = num2;
					this._viewPortWidth = zoomValue;
					this.SetTextForCBBChartZoom(zoomValue, false);
					this.HandleDataReturn();
				}
			}
			else if (zoomValue >= 10)
			{
				this.hsbchartmove.Maximum = Math.Max(0, num - zoomValue);
				// When narrowing, the scroll value moves forward by the difference. For example,
				// width 70 to 60 with Value 190 gives 200, clamped to the range 0 to Maximum.
				int num3 = this.hsbchartmove.Value + Math.Abs(this._viewPortWidth - zoomValue);
				num3 = Math.Min(this.hsbchartmove.Maximum, num3);
				num3 = Math.Max(0, num3);
				this.hsbchartmove.Value = num3;
				this._viewPortWidth = zoomValue;
				this.SetTextForCBBChartZoom(zoomValue, false);
				this.HandleDataReturn();
			}
			this.AddHsbChartMove_ValueChanged();
		}

		/// <summary>
		/// Zooms by one step when the wheel turns over a chart panel.
		/// </summary>
		private void chartStd_MouseWheel(object sender, MouseEventArgs e)
		{
			// Wheel zoom is ignored until data is loaded, the min/max and calculation objects
			// exist, and the data thread is in the INACTIVE state.
			if (this._dataThread == null || this._dataThread.m_arrData == null || this._dataThread.m_arrData.Count <= 0 || this._stdMinMax == null || this._basicChartCalc == null || this._dataThread.State != CommonValue.RefreshDataStateEnum.INACTIVE)
			{
				return;
			}
			// Scroll lock disables wheel zoom completely.
			if (this.isScrollLock)
			{
				return;
			}
			bool flag = false;
			// The sender is matched by control name to its own inside flag, which this method
			// takes as the sign that the pointer is over that panel. A sender that matches none of
			// the nine charts leaves the flag false and does nothing.
			if (((chart)sender).Name == this.chartStd.Name)
			{
				flag = this._isInSide;
			}
			else if (((chart)sender).Name == this.chartTech1.Name)
			{
				flag = this._isInSideTech1;
			}
			else if (((chart)sender).Name == this.chartTech2.Name)
			{
				flag = this._isInSideTech2;
			}
			else if (((chart)sender).Name == this.chartTech3.Name)
			{
				flag = this._isInSideTech3;
			}
			else if (((chart)sender).Name == this.chartTech4.Name)
			{
				flag = this._isInSideTech4;
			}
			else if (((chart)sender).Name == this.chartTech5.Name)
			{
				flag = this._isInSideTech5;
			}
			else if (((chart)sender).Name == this.chartTech6.Name)
			{
				flag = this._isInSideTech6;
			}
			else if (((chart)sender).Name == this.chartTech7.Name)
			{
				flag = this._isInSideTech7;
			}
			else if (((chart)sender).Name == this.chartTech8.Name)
			{
				flag = this._isInSideTech8;
			}
			if (flag)
			{
				// A positive Delta adds 10 candles. Zero or negative Delta removes 10.
				if (e.Delta > 0)
				{
					this.DoZoomInStep();
				}
				else
				{
					this.DoZoomOutStep();
				}
				// Unlike the button handlers, this broadcast has no sender check, because the
				// sender is always the chart that raised the wheel event.
				if (!this.mIsLoadOnStartup && this.cbNumberCandleLink.SelectedIndex > 0 && this.cbNumberCandleLink.Visible)
				{
					EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 5, this.cbNumberCandleLink.SelectedIndex, 0,int.Parse(this.cbbchartzoom.Text)));
				}
			}
		}

		/// <summary>
		/// Reacts to a new currency pair. It resets move mode, remembers a candle date if that
		/// option is on, broadcasts the change to linked charts, then applies the pair.
		/// </summary>
		private void cbbcurrentpair_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.moveMode == OnOffMode.On && !this.mIsLoadOnStartup)
			{
				// With move mode on, flips the move button's clicked state before ResetMoveMode
				// runs below.
				this.btnactmove.IsClicked = !this.btnactmove.IsClicked;
			}
			if (!this.mIsLoadOnStartup)
			{
				if (this.isKeepCandlePosition)
				{
					// The index below works out to _startViewPort + NUMBER_DISPLAY_CANDLE - 1,
					// because the width terms cancel. For example, start 100 gives index 99 +
					// NUMBER_DISPLAY_CANDLE. That candle's date is saved only when the index is
					// inside the data.
					int num = this._viewPortWidth - ChartConst.NUMBER_DISPLAY_CANDLE;
					if (this._startViewPort + this._viewPortWidth - 1 - num < this._dataThread.m_arrData.Count)
					{
						this.dtKeepCandleDateTime = new DateTime?(((cCandleChartData)this._dataThread.m_arrData[this._startViewPort + this._viewPortWidth - 1 - num]).m_Date);
					}
				}
				this.ResetMoveMode();
			}
			// m_isNotFireLinkEvent lets a pair change skip the rebroadcast. Clicks=0 marks a pair
			// link, and delta carries the new combo index.
			if (!this.mIsLoadOnStartup && sender != null && !this.m_isNotFireLinkEvent && this.cbCPLink.SelectedIndex > 0 && this.cbCPLink.Visible)
			{
				EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 0, this.cbCPLink.SelectedIndex, 0, this.cbbcurrentpair.SelectedIndex));
			}
			this.UpdateValueOfCurrencyPair();
		}
		/// <summary>
		/// Switches the form to the selected pair, unless it is already the stored pair. A null
		/// selectedCurrencyPair on first use always passes.
		/// </summary>
		private void UpdateValueOfCurrencyPair()
		{
			if (this.selectedCurrencyPair != null && this.selectedCurrencyPair.ToString().Equals(this.cbbcurrentpair.SelectedItem.ToString()))
			{
				return;
			}
			this.ResetTrackerPriceAxis();
			this.selectedCurrencyPair = this.cbbcurrentpair.SelectedItem;
		
			// Finds the market condition whose SymbolCode matches the pair text. If none matches,
			// currentCp keeps its previous value.
			foreach(var cp in Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Current)
			{
				if(cp.SymbolCode == this.selectedCurrencyPair.ToString())
				{
					this.currentCp = cp.MarketCondition;
                    break;
				}
			}
			// With no data thread yet, only the pair and market condition are recorded, and
			// m_bIsScroll is left as it was.
			if (this._dataThread == null)
			{
				return;
			}
			// The _selectedIndexChangedEvent flag gates the full reset. The prices go to 0, the
			// data thread restarts and the fixed min/max arrays become two zeros each.
			if (this._selectedIndexChangedEvent)
			{
				this._currencyIndex = this.cbbcurrentpair.SelectedIndex;
				this.UpdateHeaderText();
				this._currentTrendLine = null;
				this._isInitState = true;
				this._openPrice = 0.0;
				this._closePrice = 0.0;
				this._highPrice = 0.0;
				this._lowPrice = 0.0;
				this._chartValue = 0.0;
				this.ReStartDataThread(true);
				this.IsSetMinMax = false;
				this.IsSetPipMinMax = false;
				this.StdFixMinMax = new double[2];
				this.StdFixPipMinMax = new double[2];
				// If the first combo item matches no SymbolText in _displayCurList, the combo list
				// is treated as out of date and reloaded.
				string b = this.cbbcurrentpair.Items[0].ToString();
				bool flag = true;
				foreach (CURRENCYPAIR current in this._displayCurList)
				{
					if (b.Equals(current.SymbolText))
					{
						flag = false;
						break;
					}
				}
				if (flag)
				{
					// The turning points are reset to the extreme double values, so the first new
					// price replaces each of them.
					this.m_newestTurningPointHigh = -1.7976931348623157E+308;
					this.m_newestTurningPointLow = 1.7976931348623157E+308;
					this.lastestCandleEndTime = null;
					string selectedItem = this.cbbcurrentpair.SelectedItem.ToString();
					// The handler is detached while the list is cleared and refilled, so Clear and
					// the reselection do not re-enter this method. The selection is restored by
					// its text.
					this.cbbcurrentpair.SelectedIndexChanged -= new EventHandler(this.cbbcurrentpair_SelectedIndexChanged);
					this.cbbcurrentpair.Items.Clear();
					this.loadcurrencypair();
					this.cbbcurrentpair.SelectedItem = selectedItem;
					this._currencyIndex = this.cbbcurrentpair.SelectedIndex;
					this.cbbcurrentpair.SelectedIndexChanged += new EventHandler(this.cbbcurrentpair_SelectedIndexChanged);
				}
				// Only the form registered as HRSFX033000's active chart pushes its pair name
				// there.
				if (HRSFX033000.Instance().ActiveChartForm == this)
				{
					HRSFX033000.Instance().CurrencyPair = this.cbbcurrentpair.SelectedItem.ToString();
				}
			}
			// Cleared after every pair switch that gets past both early returns.
			this.m_bIsScroll = false;
		}
	}
}
