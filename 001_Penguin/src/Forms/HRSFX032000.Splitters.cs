/*
 * Lays out and manages up to eight technical chart panes and related UI on the chart form.
 * InitializeSplitters nests eight splitters into a chain and collapses them all at the start.
 * CalcRatioSpliterArray later reads the pane heights back into stored heights and ratios. The
 * other handlers paint borders, size the price strip from the configured text size, run the
 * display-style menu, track the focused control and show date-picker tooltips. OnShown finishes
 * startup: it clears mIsLoadOnStartup, and both the ratio calculation and the font-driven layout
 * check that flag.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Penguin.Controls.Components;
using Penguin.Controls.Chart;
using Penguin.Dialogs;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using System.Text;

namespace Penguin.Forms
{
	/// <summary>
	/// chart form
	/// </summary>
	public partial class HRSFX032000 : MDIForm, Penguin.Controls.Components.IPDateTimePickerDelegate
	{
		private void lineTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			int num = this.lineTypeComboBox.SelectedIndex;
		}

		/// <summary>
		/// Runs when the trend-line settings window closes. It puts the toolbar buttons back into
		/// their "off" images and makes the remembered tool active again.
		/// </summary>
		private void TrendLineSetting_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.btnEditType.BackgroundImage = this.trendlineOn[10];
			// An index below 1 or the Shutoff tool has no button to restore, so the Move tool is
			// used instead.
			if (this.oldTrendLineIndex < 1 || this.oldTrendLineIndex == (int)TrendLineToolType.Shutoff)
			{
				this.oldTrendLineIndex = (int)TrendLineToolType.Move;
			}
			// Tool values are 1-based while the buttons and trendlineOff arrays are 0-based, so
			// each lookup subtracts one.
			this.buttons[this.oldTrendLineIndex - 1].BackgroundImage = this.trendlineOff[this.oldTrendLineIndex - 1];
			this.trendLineIndex = this.oldTrendLineIndex;
			// Tells EventCentral listeners about the change with a made-up left-button mouse event
			// rather than a real click.
			EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -10, 0, 0, 11));
		}

		private void panel2_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			// Draws the theme border colour along the left, right and bottom edges of the sender
			// panel; the top edge is not drawn.
			graphics.DrawLine(new Pen(ThemeStore.GetInstance().BorderColor), new Point(0, 0), new Point(0, ((Panel)sender).Width));
			graphics.DrawLine(new Pen(ThemeStore.GetInstance().BorderColor), new Point(((Panel)sender).Width - 1, 0), new Point(((Panel)sender).Width - 1, ((Panel)sender).Height));
			graphics.DrawLine(new Pen(ThemeStore.GetInstance().BorderColor), new Point(0, ((Panel)sender).Height - 1), new Point(((Panel)sender).Width, ((Panel)sender).Height - 1));
		}

		private void lblCurrentPrice_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			// Draws the top, right and bottom edges of the price label in the theme border colour;
			// the left edge is not drawn.
			graphics.DrawLine(new Pen(ThemeStore.GetInstance().BorderColor), new Point(0, 0), new Point(((Label)sender).Width, 0));
			graphics.DrawLine(new Pen(ThemeStore.GetInstance().BorderColor), new Point(((Label)sender).Width - 1, 0), new Point(((Label)sender).Width - 1, ((Label)sender).Height));
			graphics.DrawLine(new Pen(ThemeStore.GetInstance().BorderColor), new Point(0, ((Label)sender).Height), new Point(((Label)sender).Width - 1, ((Label)sender).Height));
		}

		private void lblCurrentPrice_FontChanged(object sender, EventArgs e)
		{
			// Picks the label and strip heights from the configured bottom value text size. Sizes
			// 13, 15, 16 and any size not listed leave the heights as they are.
			switch ((int)((cChartDetailSetting)this._chartSetting[HRSFX032000.TwoLineHeight30]).BottomLeft4ValueTextSize)
			{
				case 10:
				case 11:
				case 12:
					// The strip height and scroll panel offset change only during startup or when
					// the bottom rate row is displayed. The label height changes in either case.
					if (this.mIsLoadOnStartup || this.OtherChartSetting.IsBottomRateDisplay)
					{
						this.panel2.Height = 35;
						this.pnlScrollZoom.Top = 14;
					}
					this.lblCurrentPrice.Height = 14;
					break;
				case 13:
				case 15:
				case 16:
					break;
				case 14:
					if (this.mIsLoadOnStartup || this.OtherChartSetting.IsBottomRateDisplay)
					{
						this.panel2.Height = 38;
						this.pnlScrollZoom.Top = 17;
					}
					this.lblCurrentPrice.Height = 17;
					break;
				case 17:
					if (this.mIsLoadOnStartup || this.OtherChartSetting.IsBottomRateDisplay)
					{
						this.panel2.Height = 43;
						this.pnlScrollZoom.Top = 22;
					}
					this.lblCurrentPrice.Height = 20;
					break;
				case 22:
					if (this.mIsLoadOnStartup || this.OtherChartSetting.IsBottomRateDisplay)
					{
						this.panel2.Height = 50;
						this.pnlScrollZoom.Top = 29;
					}
					this.lblCurrentPrice.Height = HRSFX032000.TwoLineHeight30;
					break;
			}
			// Once startup is over and the horizontal scrollbar is hidden, the scroll panel's
			// height comes off the strip. For example, size 14 with the rate row shown gives 38
			// minus pnlScrollZoom.Height.
			if (!this.mIsLoadOnStartup && !this.OtherChartSetting.IsHorizontalScrollbarDisplay)
			{
				this.panel2.Height -= this.pnlScrollZoom.Height;
			}
			// Lays the form out again so the panes fill the space left by the new strip height.
			this.resize();
		}

		private void InitContextMenuOfDisplayStyleButton()
		{
			// Shows the display-style button and gives it a context menu with a single
			// design-setting item.
			this.mdiControlPanel1.IsMenuDisplayStyleButtonVisibile = true;
			this.mdiControlPanel1.MenuDisplayStyleButton.Click += new EventHandler(this.pictureBoxDisplayStyle_Click);
			this.itemSettingDipslay = new ToolStripMenuItem(this._rm32000.GetString("str_design_setting", this._culInfo));
			// contextMenuStripDisplayStyleButton_ItemClicked finds the item by this name, so the
			// two strings must stay the same.
			this.itemSettingDipslay.Name = "ItemSettingDipslay";
			this.contextMenuStripDisplayStyleButton.Items.Add(this.itemSettingDipslay);
			this.contextMenuStripDisplayStyleButton.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStripDisplayStyleButton_ItemClicked);
		}

		private void pictureBoxDisplayStyle_Click(object sender, EventArgs e)
		{
			Point p = base.PointToScreen(this.mdiControlPanel1.MenuDisplayStyleButton.Location);
			// Moves the point down by the button's height so the menu opens just below the button.
			p.Y += this.mdiControlPanel1.MenuDisplayStyleButton.Height;
			this.contextMenuStripDisplayStyleButton.Show(p);
		}

		private void contextMenuStripDisplayStyleButton_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Does nothing when the chart setting form is null. In that case the click has no
			// effect.
			if (e.ClickedItem.Name == "ItemSettingDipslay" && null != this._frmChartSetting)
			{
				this._frmChartSetting.ShowDesignSetting(CommonUtility.GetTopMostForm(this), this);
				// Gives focus back to the last control that the GotFocus handlers recorded, since
				// the design dialog took it away.
				if (null != this.mFocusedControl)
				{
					this.mFocusedControl.Focus();
				}
			}
		}

		private void InitialaizeTechnicalCharts()
		{
			// Makes eight parallel calculator arrays and eight visibility arrays, one set per
			// pane, each with a slot for every technical chart type. Every calculator starts null
			// and every flag starts false.
			this._techChartCalc1 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._techChartCalc2 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._techChartCalc3 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._techChartCalc4 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._techChartCalc5 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._techChartCalc6 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._techChartCalc7 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._techChartCalc8 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._showTech1 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._showTech2 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._showTech3 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._showTech4 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._showTech5 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._showTech6 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._showTech7 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			this._showTech8 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
			for (int i = 0; i < CommonValue.TOTAL_TECHNICAL_CHART_NUMBER; i++)
			{
				this._showTech1[i] = false;
				this._showTech2[i] = false;
				this._showTech3[i] = false;
				this._showTech4[i] = false;
				this._showTech5[i] = false;
				this._showTech6[i] = false;
				this._showTech7[i] = false;
				this._showTech8[i] = false;
				this._techChartCalc1[i] = null;
				this._techChartCalc2[i] = null;
				this._techChartCalc3[i] = null;
				this._techChartCalc4[i] = null;
				this._techChartCalc5[i] = null;
				this._techChartCalc6[i] = null;
				this._techChartCalc7[i] = null;
				this._techChartCalc8[i] = null;
			}
		}

		private void InitializeSplitters()
		{
			// Builds eight horizontal splitters with zero minimum sizes, so a pane can shrink to
			// nothing. Layout is suspended while each one's properties are set.
			for (int i = 0; i < 8; i++)
			{
				this.mShowTechArray[i] = false;
				this.mPanelTechChartArray[i] = new chartspliter();
				this.mPanelTechChartArray[i].Panel1.SuspendLayout();
				this.mPanelTechChartArray[i].Panel2.SuspendLayout();
				this.mPanelTechChartArray[i].SuspendLayout();
				this.mPanelTechChartArray[i].BackColor = Color.Transparent;
				this.mPanelTechChartArray[i].Dock = DockStyle.Fill;
				this.mPanelTechChartArray[i].Location = new Point(0, 0);
				this.mPanelTechChartArray[i].Name = "mPanelTechChartArray" + i.ToString();
				this.mPanelTechChartArray[i].Orientation = Orientation.Horizontal;
				this.mPanelTechChartArray[i].Panel1MinSize = 0;
				this.mPanelTechChartArray[i].Panel2MinSize = 0;
				this.mPanelTechChartArray[i].Size = new Size(882, 204);
				this.mPanelTechChartArray[i].SplitterDistance = 100;
				this.mPanelTechChartArray[i].SplitterIncrement = 1;
				this.mPanelTechChartArray[i].TabIndex = 0;
				// Each splitter gets these handlers once here. AddOrRemoveEvent_SplitterMoved adds
				// or removes further copies of the SplitterMoved handler.
				this.mPanelTechChartArray[i].SplitterMoved += new SplitterEventHandler(this.splitContainer_SplitterMoved);
				this.mPanelTechChartArray[i].SplitterMoving += new SplitterCancelEventHandler(this.splitContainer_SplitterMoving);
				this.mPanelTechChartArray[i].MouseUp += new MouseEventHandler(this.splitContainer_MouseUp);
				this.mPanelTechChartArray[i].Panel2.BackColor = Color.Transparent;
				this.mPanelTechChartArray[i].Panel1.ResumeLayout(false);
				this.mPanelTechChartArray[i].Panel2.ResumeLayout(false);
				this.mPanelTechChartArray[i].ResumeLayout(false);
			}
			// Nests the splitters so that each one's Panel2 holds the next one. This makes a
			// single chain from splitter 0 down to splitter 7.
			this.mPanelTechChartArray[0].Panel1.Controls.Clear();
			this.mPanelTechChartArray[0].Panel2.Controls.Clear();
			this.mPanelTechChartArray[0].Panel2.Controls.Add(this.mPanelTechChartArray[1]);
			this.mPanelTechChartArray[1].Panel1.Controls.Clear();
			this.mPanelTechChartArray[1].Panel2.Controls.Clear();
			this.mPanelTechChartArray[1].Panel2.Controls.Add(this.mPanelTechChartArray[2]);
			this.mPanelTechChartArray[2].Panel1.Controls.Clear();
			this.mPanelTechChartArray[2].Panel2.Controls.Clear();
			this.mPanelTechChartArray[2].Panel2.Controls.Add(this.mPanelTechChartArray[3]);
			this.mPanelTechChartArray[3].Panel1.Controls.Clear();
			this.mPanelTechChartArray[3].Panel2.Controls.Clear();
			this.mPanelTechChartArray[3].Panel2.Controls.Add(this.mPanelTechChartArray[4]);
			this.mPanelTechChartArray[4].Panel1.Controls.Clear();
			this.mPanelTechChartArray[4].Panel2.Controls.Clear();
			this.mPanelTechChartArray[4].Panel2.Controls.Add(this.mPanelTechChartArray[5]);
			this.mPanelTechChartArray[5].Panel1.Controls.Clear();
			this.mPanelTechChartArray[5].Panel2.Controls.Clear();
			this.mPanelTechChartArray[5].Panel2.Controls.Add(this.mPanelTechChartArray[6]);
			this.mPanelTechChartArray[6].Panel1.Controls.Clear();
			this.mPanelTechChartArray[6].Panel2.Controls.Clear();
			this.mPanelTechChartArray[6].Panel2.Controls.Add(this.mPanelTechChartArray[7]);
			this.mPanelTechChartArray[7].Panel1.Controls.Clear();
			this.mPanelTechChartArray[7].Panel2.Controls.Clear();
			// Collapses both panels of splitters 7 back to 1, so no technical pane shows at first.
			this.mPanelTechChartArray[7].Panel2Collapsed = true;
			this.mPanelTechChartArray[7].Panel1Collapsed = true;
			this.mPanelTechChartArray[6].Panel2Collapsed = true;
			this.mPanelTechChartArray[6].Panel1Collapsed = true;
			this.mPanelTechChartArray[5].Panel2Collapsed = true;
			this.mPanelTechChartArray[5].Panel1Collapsed = true;
			this.mPanelTechChartArray[4].Panel2Collapsed = true;
			this.mPanelTechChartArray[4].Panel1Collapsed = true;
			this.mPanelTechChartArray[3].Panel2Collapsed = true;
			this.mPanelTechChartArray[3].Panel1Collapsed = true;
			this.mPanelTechChartArray[2].Panel2Collapsed = true;
			this.mPanelTechChartArray[2].Panel1Collapsed = true;
			this.mPanelTechChartArray[1].Panel2Collapsed = true;
			this.mPanelTechChartArray[1].Panel1Collapsed = true;
			// Only Panel2 of the first splitter is collapsed, so its Panel1 takes the whole area.
			this.mPanelTechChartArray[0].Panel2Collapsed = true;
		}

		private void HRSFX032000_Resize(object sender, EventArgs e)
		{
			this.resize();
		}

		private void splitContainer_MouseUp(object sender, MouseEventArgs e)
		{
			// Ends the resize state when the mouse button is released over a splitter.
			// CalcRatioSpliterArray reads this flag to decide whether to record the current
			// heights.
			this._isFormResizing = false;
		}

		private void splitContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
		{
		}

		private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
		{
		}

		/// <summary>
		/// Adds or removes one copy of the SplitterMoved handler on every splitter. Adding when a
		/// handler is already attached makes the handler run twice per move.
		/// </summary>
		private void AddOrRemoveEvent_SplitterMoved(bool isAdded)
		{
			if (isAdded)
			{
				for (int i = 0; i < this.mPanelTechChartArray.Length; i++)
				{
					this.mPanelTechChartArray[i].SplitterMoved += new SplitterEventHandler(this.splitContainer_SplitterMoved);
				}
			}
			else
			{
				for (int j = 0; j < this.mPanelTechChartArray.Length; j++)
				{
					this.mPanelTechChartArray[j].SplitterMoved -= new SplitterEventHandler(this.splitContainer_SplitterMoved);
				}
			}
		}

		private bool CalcRatioSpliterArray()
		{
			bool result = false;
			int numberOfTechChartShowed = this.GetNumberOfTechChartShowed();
			// Returns false without touching any state when no pane is shown, when all panes are
			// hidden, or while the form is still starting up.
			if (numberOfTechChartShowed == 0 || this._isHideAllTechChart || this.mIsLoadOnStartup)
			{
				return false;
			}
			int num = 0;
			// num2 is the base height that every ratio is taken against. It falls back to the
			// height stored at startup when the first splitter has no height yet.
			int num2 = (this.mPanelTechChartArray[0].Height > 0) ? this.mPanelTechChartArray[0].Height : this.mHeightOfPanelChartOnStartUp;
			for (int i = 0; i < this.mRatioSpliterArray.Length; i++)
			{
				if (this.mShowTechArray[i])
				{
					num++;
					// Every shown pane except the last one is measured by the Panel1 of the next
					// splitter in the chain.
					if (num < numberOfTechChartShowed && i < this.mPanelTechChartArray.Length - 1)
					{
						while (true)
						{
							// The ratio is rounded to five decimals. For example, a Panel1 height
							// of 100 over a base of 400 gives 0.25, and 0.1 + 0.25 × 400 = 100.1
							// rounds back to 100, so the check passes.
							double num3 = Math.Round(this.mPanelTechChartArray[i + 1].Panel1.Height / (double)num2 * 100000.0, MidpointRounding.AwayFromZero) / 100000.0;
							if (Math.Round(0.1 + num3 * (double)num2) == (double)this.mPanelTechChartArray[i + 1].Panel1.Height)
							{
								// The ratio is saved only when the stored height still equals the
								// live height. A mismatch makes the method return true to report
								// that the layout changed.
								if (this._chartAreaHeightArray[i] == this.mPanelTechChartArray[i + 1].Panel1.Height)
								{
									this.mRatioSpliterArray[i] = num3;
								}
								else
								{
									result = true;
								}
								// While a resize is in progress, the stored height is left alone
								// so the ratio taken before the drag still applies.
								if (this._isFormResizing)
								{
									break;
								}
								this._chartAreaHeightArray[i] = this.mPanelTechChartArray[i + 1].Panel1.Height;
								break;
							}
							else if (this._chartAreaHeightArray[i] > 2)
							{
								this._chartAreaHeightArray[i]--;
							}
						}
					}
					else
					{
						// The last shown pane is measured by its own splitter's Panel2. The same
						// ratio check is done without the 0.1 offset.
						while (true)
						{
							double num3 = Math.Round(this.mPanelTechChartArray[i].Panel2.Height / (double)num2 * 100000.0, MidpointRounding.AwayFromZero) / 100000.0;
							if (Math.Round(num3 * (double)num2) == (double)this.mPanelTechChartArray[i].Panel2.Height)
							{
								if (this._chartAreaHeightArray[i] == this.mPanelTechChartArray[i].Panel2.Height)
								{
									this.mRatioSpliterArray[i] = num3;
								}
								else
								{
									result = true;
								}
								if (this._isFormResizing)
								{
									return result;
								}
								this._chartAreaHeightArray[i] = this.mPanelTechChartArray[i].Panel2.Height;
								// Returns as soon as the last shown pane is handled. Later entries
								// in the arrays are not visited.
								return result;
							}
							else if (this._chartAreaHeightArray[i] > 2)
							{
								this._chartAreaHeightArray[i]--;
							}
						}
					}
				}
			}
			return result;
		}

		private void cbbtrade_GotFocus(object sender, EventArgs e)
		{
			// These handlers record which control had focus last, so focus can be given back after
			// the design dialog closes.
			this.mFocusedControl = this.cbbtrade;
		}

		private void cbbtimeunit_GotFocus(object sender, EventArgs e)
		{
			this.mFocusedControl = this.cbbtimeunit;
		}

		private void cbbcurrentpair_GotFocus(object sender, EventArgs e)
		{
			this.mFocusedControl = this.cbbcurrentpair;
		}

		private void mdiControlPanel1_GotFocus(object sender, EventArgs e)
		{
			this.mFocusedControl = this.mdiControlPanel1;
		}

		private void chartStd_GotFocus(object sender, EventArgs e)
		{
			this.mFocusedControl = this.chartStd;
		}

		public void ShowToolTipOnDatePicker(PDateTimePicker datePicker)
		{
			Control control = datePicker;
			string toolTip = this.tipFormChart.GetToolTip(control);
			// Shows the picker's existing tooltip text for 5000 ms, 2 pixels below the picker. The
			// horizontal position comes from the current cursor's hotspot.
			int x = Cursor.Current.HotSpot.X;
			int num = datePicker.Height + 2;
			this.tipFormChart.Show(toolTip, control, x, num, 5000);
			this.ctrl_CurrentToolTipControl = control;
		}

		public void HideToolTipOnDatePicker(PDateTimePicker datePicker)
		{
			// The argument is not used. The method hides whatever control ShowToolTipOnDatePicker
			// last remembered and then clears that reference.
			if (this.ctrl_CurrentToolTipControl != null)
			{
				this.tipFormChart.Hide(this.ctrl_CurrentToolTipControl);
			}
			this.ctrl_CurrentToolTipControl = null;
		}

		/// <summary>
		/// Set on the first OnShown call under Mono so that the posted second call goes through to
		/// the normal startup.
		/// </summary>
		private bool _shownPosted;

		protected override void OnShown(EventArgs e)
		{
			// .NET posts Shown after Load, Mono raises it inside Visible = true: post it as .NET
			// does, so that it runs after the caller (ChartAdd) has loaded the template.
			if (Type.GetType("Mono.Runtime") != null && !_shownPosted)
			{
				_shownPosted = true;
				BeginInvoke((Action<EventArgs>)OnShown, e);
				return;
			}
			// Under Mono the first call has already returned above, so the subscriptions below are
			// made only once.
			this._initialized = true;
			this.colorPanel1.Visible = true;
			ChartQucikFunctionKeyChangeEvent += this.HRSFX032000_ChartQucikFunctionKeyChangeEvent;
			ChartCrosslineSynchronizationEvent += this.HRSFX032000_ChartCrosslineSynchronizationEvent;
			this.HandleDataReturn();
			this.SetScrollLockStatus();
			base.OnShown(e);
			this.cbbcurrentpair.Focus();

			cChartDetailSetting cChartDetailSetting;
			if (TrenLineCollection.Instance() != null)
			{
				// Gives the form its own copy of the shared trend-line collection. Horizontal,
				// vertical and the three Fibonacci kinds are then pointed at this chart's detail
				// setting.
				this._trendLineList = TrenLineCollection.copyTrendline(TrenLineCollection.Instance(), this._trendLineList);
				for (int i = 0; i < this._trendLineList.Count; i++)
				{
					if (this._trendLineList[i] is HorizontalLine)
					{
						((HorizontalLine)this._trendLineList[i]).Setting = (cChartDetailSetting)this._chartSetting[HRSFX032000.TwoLineHeight30];
					}
					else if (this._trendLineList[i] is VerticalLine)
					{
						((VerticalLine)this._trendLineList[i]).Setting = (cChartDetailSetting)this._chartSetting[HRSFX032000.TwoLineHeight30];
					}
					else if (this._trendLineList[i] is FiboReTrace)
					{
						((FiboReTrace)this._trendLineList[i]).Setting = (cChartDetailSetting)this._chartSetting[HRSFX032000.TwoLineHeight30];
					}
					else if (this._trendLineList[i] is FiboFan)
					{
						((FiboFan)this._trendLineList[i]).Setting = (cChartDetailSetting)this._chartSetting[HRSFX032000.TwoLineHeight30];
					}
					else if (this._trendLineList[i] is FiboExpansion)
					{
						((FiboExpansion)this._trendLineList[i]).Setting = (cChartDetailSetting)this._chartSetting[HRSFX032000.TwoLineHeight30];
					}
				}
			}
			// If the date picker's Tag holds a non-empty value, the date-based data thread starts.
			// Otherwise the normal data thread starts.
			if (this.dtpdatesel.Tag != null && !string.IsNullOrEmpty(this.dtpdatesel.Tag.ToString()))
			{
				this.RestartDateDataThread(true);
			}
			else
			{
				this.ReStartDataThread(true);
			}
			cChartDetailSetting = (cChartDetailSetting)this._chartSetting[HRSFX032000.TwoLineHeight30];
			if (cChartDetailSetting != null)
			{
				// The font size is the setting minus one, multiplied by 1.3333334 and given in
				// pixels. For example, 14 gives about 17.3 px, and 17 gives a bold font of about
				// 21.3 px. Setting the font raises lblCurrentPrice_FontChanged.
				this.lblCurrentPrice.Font = ((cChartDetailSetting.BottomLeft4ValueTextSize == 17f) ? new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (cChartDetailSetting.BottomLeft4ValueTextSize - 1f) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (cChartDetailSetting.BottomLeft4ValueTextSize - 1f) * 1.3333334f, GraphicsUnit.Pixel));
			}
			cCandleChartCalc.ShowTurningPointEvent += new cCandleChartCalc.ShowTurningPointAlertHandler(this.cCandleChartCalc_ShowTurningPointEvent);
			cHeikinAshinChartCalc.ShowTurningPointEvent += new cHeikinAshinChartCalc.ShowTurningPointAlertHandler(this.cHeikinAshinChartCalc_ShowTurningPointEvent);
			// An attached form hands ownership of the line editor to the workspace parent. A
			// detached form owns the editor itself.
			if (this.IsAttached)
			{
				this.frmEditorLine.Owner = Workspace.Parent;
			}
			else
			{
				this.frmEditorLine.Owner = this;
			}
			HRSFX033000.Instance().CurrencyPair = this.cbbcurrentpair.Text;
			this.cbbchartzoom.DropDown += new EventHandler(this.cbbchartzoom_DropDown);
			this.cbbchartzoom.DropDownClosed += new EventHandler(this.cbbchartzoom_DropDownClosed);
			this.cbbchartzoom.MouseDown += new MouseEventHandler(this.cbbchartzoom_MouseDown);
			// A saved link index is restored only when LinkSetting is not 1 and the combo box has
			// items. It is then reset to -1 so it is not used a second time.
			if(Penguin.AppCode.Data.Setting.OperationSetting.Instance().LinkSetting != 1)
            {
				if (this.cbCPLink.RestoreIndex >= 0 && this.cbCPLink.Items.Count > 0)
				{
					this.cbCPLink.SelectedIndex = this.cbCPLink.RestoreIndex;
					this.cbCPLink.RestoreIndex = -1;
				}
				if (this.cbAshiLink.RestoreIndex >= 0 && this.cbAshiLink.Items.Count > 0)
				{
					this.cbAshiLink.SelectedIndex = this.cbAshiLink.RestoreIndex;
					this.cbAshiLink.RestoreIndex = -1;
				}
				if (this.cbNumberCandleLink.RestoreIndex >= 0 && this.cbNumberCandleLink.Items.Count > 0)
				{
					this.cbNumberCandleLink.SelectedIndex = this.cbNumberCandleLink.RestoreIndex;
					this.cbNumberCandleLink.RestoreIndex = -1;
				}
				if (this.cbTradeLink.RestoreIndex >= 0 && this.cbTradeLink.Items.Count > 0)
				{
					this.cbTradeLink.SelectedIndex = this.cbTradeLink.RestoreIndex;
					this.cbTradeLink.RestoreIndex = -1;
				}
            }
			else
            {
				// With LinkSetting equal to 1, the saved indexes are dropped without being
				// applied.
				this.cbCPLink.RestoreIndex = -1;
				this.cbAshiLink.RestoreIndex = -1;
				this.cbTradeLink.RestoreIndex = -1;
				this.cbNumberCandleLink.RestoreIndex = -1;
			}
			// Clearing this flag before the layout update lets CalcRatioSpliterArray and the
			// font-driven sizing start taking effect.
			this.mIsLoadOnStartup = false;
			this.UpdateLinkSettingLayout(Penguin.AppCode.Data.Setting.OperationSetting.Instance().LinkSetting);
			// The SelectedIndexChanged handlers are attached only after the restore above, so
			// restoring an index does not fire the link handlers.
			this.cbAshiLink.SelectedIndexChanged += new EventHandler(this.cbAshiLink_SelectedIndexChanged);
			this.cbCPLink.SelectedIndexChanged += new EventHandler(this.cbCPLink_SelectedIndexChanged);
			this.cbTradeLink.SelectedIndexChanged += new EventHandler(this.CbTradeLink_SelectedIndexChanged);
			this.cbNumberCandleLink.SelectedIndexChanged += new EventHandler(this.cbNumberCandleLink_SelectedIndexChanged);
			EventCentral.GetInstance().NotifyLinkHandler += new CallBackHandle(this.HRSFX032000_NotifyLinkHandler);
			// The magnet setting is copied only while the HRSFX033000 instance is visible.
			if (HRSFX033000.Instance().Visible)
			{
				this.isMagnet = HRSFX033000.Instance().IsMagnet;
			}
			this.chartTech1.MouseDoubleClick += new MouseEventHandler(this.TechChart_MouseDoubleClick);
			this.chartTech2.MouseDoubleClick += new MouseEventHandler(this.TechChart_MouseDoubleClick);
			this.chartTech3.MouseDoubleClick += new MouseEventHandler(this.TechChart_MouseDoubleClick);
			this.chartTech4.MouseDoubleClick += new MouseEventHandler(this.TechChart_MouseDoubleClick);
			this.chartTech5.MouseDoubleClick += new MouseEventHandler(this.TechChart_MouseDoubleClick);
			this.chartTech6.MouseDoubleClick += new MouseEventHandler(this.TechChart_MouseDoubleClick);
			this.chartTech7.MouseDoubleClick += new MouseEventHandler(this.TechChart_MouseDoubleClick);
			this.chartTech8.MouseDoubleClick += new MouseEventHandler(this.TechChart_MouseDoubleClick);
			this.chartTech1.MouseClick += new MouseEventHandler(this.TechChart_MouseClick);
			this.chartTech2.MouseClick += new MouseEventHandler(this.TechChart_MouseClick);
			this.chartTech3.MouseClick += new MouseEventHandler(this.TechChart_MouseClick);
			this.chartTech4.MouseClick += new MouseEventHandler(this.TechChart_MouseClick);
			this.chartTech5.MouseClick += new MouseEventHandler(this.TechChart_MouseClick);
			this.chartTech6.MouseClick += new MouseEventHandler(this.TechChart_MouseClick);
			this.chartTech7.MouseClick += new MouseEventHandler(this.TechChart_MouseClick);
			this.chartTech8.MouseClick += new MouseEventHandler(this.TechChart_MouseClick);
			this.chartTech1.MouseLeave += new EventHandler(this.TechChart_MouseLeave);
			this.chartTech2.MouseLeave += new EventHandler(this.TechChart_MouseLeave);
			this.chartTech3.MouseLeave += new EventHandler(this.TechChart_MouseLeave);
			this.chartTech4.MouseLeave += new EventHandler(this.TechChart_MouseLeave);
			this.chartTech5.MouseLeave += new EventHandler(this.TechChart_MouseLeave);
			this.chartTech6.MouseLeave += new EventHandler(this.TechChart_MouseLeave);
			this.chartTech7.MouseLeave += new EventHandler(this.TechChart_MouseLeave);
			this.chartTech8.MouseLeave += new EventHandler(this.TechChart_MouseLeave);
			this.chartTech1.MouseDown += new MouseEventHandler(this.TechChart_MouseDown);
			this.chartTech2.MouseDown += new MouseEventHandler(this.TechChart_MouseDown);
			this.chartTech3.MouseDown += new MouseEventHandler(this.TechChart_MouseDown);
			this.chartTech4.MouseDown += new MouseEventHandler(this.TechChart_MouseDown);
			this.chartTech5.MouseDown += new MouseEventHandler(this.TechChart_MouseDown);
			this.chartTech6.MouseDown += new MouseEventHandler(this.TechChart_MouseDown);
			this.chartTech7.MouseDown += new MouseEventHandler(this.TechChart_MouseDown);
			this.chartTech8.MouseDown += new MouseEventHandler(this.TechChart_MouseDown);
			this.chartTech1.MouseUp += new MouseEventHandler(this.TechChart_MouseUp);
			this.chartTech2.MouseUp += new MouseEventHandler(this.TechChart_MouseUp);
			this.chartTech3.MouseUp += new MouseEventHandler(this.TechChart_MouseUp);
			this.chartTech4.MouseUp += new MouseEventHandler(this.TechChart_MouseUp);
			this.chartTech5.MouseUp += new MouseEventHandler(this.TechChart_MouseUp);
			this.chartTech6.MouseUp += new MouseEventHandler(this.TechChart_MouseUp);
			this.chartTech7.MouseUp += new MouseEventHandler(this.TechChart_MouseUp);
			this.chartTech8.MouseUp += new MouseEventHandler(this.TechChart_MouseUp);
			this.chartStd.MouseWheel += new MouseEventHandler(this.chartStd_MouseWheel);
			this.chartTech1.MouseWheel += new MouseEventHandler(this.chartStd_MouseWheel);
			this.chartTech2.MouseWheel += new MouseEventHandler(this.chartStd_MouseWheel);
			this.chartTech3.MouseWheel += new MouseEventHandler(this.chartStd_MouseWheel);
			this.chartTech4.MouseWheel += new MouseEventHandler(this.chartStd_MouseWheel);
			this.chartTech5.MouseWheel += new MouseEventHandler(this.chartStd_MouseWheel);
			this.chartTech6.MouseWheel += new MouseEventHandler(this.chartStd_MouseWheel);
			this.chartTech7.MouseWheel += new MouseEventHandler(this.chartStd_MouseWheel);
			this.chartTech8.MouseWheel += new MouseEventHandler(this.chartStd_MouseWheel);
			if (this.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
			{
				this.isMinimizeWhenShow = true;
			}
			// Lays the form out again only when applying the other chart settings reports a
			// change.
			if (UpdateUIByOtherChartSettingOnShown())
			{
				this.resize();
			}

			this.FastwardBackwardEvent();
			this.ChangeContextMenuDisplaySetting();
		}


	}
}
