/*
 * Builds and wires a chart window. The constructor sizes the chart setting and calculator arrays
 * and hosts the standard chart inside the first technical-chart splitter. It subscribes the form
 * to a private event hub, the shared event hub, order and position updates and the UpdateRate500MS
 * event. Link combo boxes let several chart windows share currency pair, interval, trade type or
 * zoom: UpdateLinkSettingLayout shows or hides those boxes and repacks the toolbar, while the link
 * handler answers and applies broadcasts carried in MouseEventArgs fields. Drag and drop switches
 * the currency pair, and owner bookkeeping keeps the line editor and a shared dialog parented to a
 * live window as windows close or separate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data.Setting.Chart;
using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.Dialogs;
using Penguin.Languages;
using HRSFX021001 = Penguin.Dialogs.HRSFX021001;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.Controls.Components;
using Exception = System.Exception;
using Point = System.Drawing.Point;

namespace Penguin.Forms {
    /// <summary>
    /// チャート
    /// </summary>
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate {
        //---サブデータセット変換するためのDict
        /// <summary>
        ///    Dictionary for display interval type
        /// </summary>
        private Dictionary<int, int> dictionaryIntervalType = new Dictionary<int, int>();

        /// <summary>
        /// Call order matters here: InitializeComponent must run first because every later step
        /// touches designer controls, and _paramList is created before the settings dialog receives
        /// it.
        /// </summary>
        public HRSFX032000() {
            this.InitializeComponent();
            this.InitTrendlineTool();
            this.InitContextMenuOfDisplayStyleButton();

            _paramList = new ArrayList();
            _isClosed = false;

            // The setting array holds 2 + the standard chart count + eight times the technical
            // chart count + 3 slots, so with a standard count of 3 and a technical count of 10 it
            // would have 2 + 3 + 80 + 3 = 88 entries.
            _chartSetting = new Penguin.AppCode.Chart.cChartSetting[2 + CommonValue.TOTAL_STANDARD_CHART_NUMBER + CommonValue.TOTAL_TECHNICAL_CHART_NUMBER + CommonValue.TOTAL_TECHNICAL_CHART_NUMBER + 1 + CommonValue.TOTAL_TECHNICAL_CHART_NUMBER + CommonValue.TOTAL_TECHNICAL_CHART_NUMBER + CommonValue.TOTAL_TECHNICAL_CHART_NUMBER + CommonValue.TOTAL_TECHNICAL_CHART_NUMBER + CommonValue.TOTAL_TECHNICAL_CHART_NUMBER + CommonValue.TOTAL_TECHNICAL_CHART_NUMBER + 1 + 1];
            _stdChartCalc = new Penguin.AppCode.Chart.cChartCalc[CommonValue.TOTAL_STANDARD_CHART_NUMBER];
            _showStd = new bool[CommonValue.TOTAL_STANDARD_CHART_NUMBER];
            // Each standard chart slot starts hidden and without a calculator.
            for (int i = 0; i < CommonValue.TOTAL_STANDARD_CHART_NUMBER; i++) {
                _showStd[i] = false;
                _stdChartCalc[i] = null;
            }

            this.InitialaizeTechnicalCharts();

            this.InitializeSplitters();

            _viewPortWidth = 100; //Default value

            _dataThread = null; //Init

            // _eventCentral is a hub private to this window, distinct from the process-wide
            // EventCentral.GetInstance(); the settings dialog built below receives this private
            // hub and the same _paramList list object.
            _eventCentral = new EventCentral();
            _eventCentral.NotifyHandlerLast += new CallBackHandle(this.m_eventHandle_NotifyHandlerLast);
            EventCentral.GetInstance().NotifyHandler += new CallBackHandle(this.HRSFX032000_NotifyHandler);

            _frmChartSetting = new HRSFX032002(_eventCentral, _paramList);

            // The splitter in slot 0 hosts the standard chart in its first panel; the array field
            // starts with null elements, so this must follow the technical-chart initialization
            // call above.
            this.pnlchart.Controls.Add(mPanelTechChartArray[0]);
            this.mPanelTechChartArray[0].Panel1.Controls.Add(this.chartStd);

            this.mdiControlPanel1.MenuButtonVisibile = true;
            this.mdiControlPanel1.ApplyLanguage(_culInfo);

            this.mdiControlPanel1.ApplyTheme(_theme);

            this.mdiControlPanel1.Attached = true;
            this.mdiControlPanel1.MenuStrip = this.contextMenuStrip2;
            this.mdiControlPanel1.Refresh();

            // AfterSeparate is a static event, so every open chart window receives it whenever any
            // panel separates; the handler re-checks this window's own state.
            MDIControlPanel.AfterSeparate += new MDIControlPanel.AfterSeparateHandler(this.MDIControlPanel_AfterSeparate);
            this.AttachedState = (int)Penguin.Controls.TabMDI.TAB_STATE.NORMAL;

            // Font and SelectRegion are static on ObjectBase, so each newly constructed chart
            // window overwrites them for trend-line objects everywhere.
            Penguin.AppCode.Chart.Trenline.ObjectBase.Font = this.Font;
            Penguin.AppCode.Chart.Trenline.ObjectBase.SelectRegion = 4;

            dtpdatesel.ValueChanged += new EventHandler(this.dtpdatesel_ValueChanged);
            dtpdatesel.KeyPress += new KeyPressEventHandler(this.dtpdatesel_KeyPress);

            this.setupControlsEN();

            _currentOrderHighLightFromPositionObjects = new List<Penguin.AppCode.Chart.cOrderObj>();
            _trendLineList = new List<Penguin.AppCode.Chart.Trenline.ObjectBase>();

            //---타이틀 언어 결정

            System.Resources.ResourceManager _rm32000004 = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            // _colonChar is readonly, but assignment is still allowed in the constructor; the
            // resource string replaces the field initializer's value and comes from the
            // HRSFX002000 resources rather than this form's own.
            _colonChar = _rm32000004.GetString("msHR032002131", _culInfo);

            // _rm32000 is set by a field initializer, which C# runs before the constructor body,
            // so it is ready for the title lookup here.
            this.mdiControlPanel1.Text = _rm32000.GetString("msHR032000253", _culInfo);
            this.Text = _rm32000.GetString("msHR032000253", _culInfo);
            
            // After these subscriptions the static OrderUpdateProcessor and PositionUpdateManager
            // events hold a reference to this form until the handlers are removed.
            UpdateRate500MS += new UpdateChartEventHandler(this.UpdateChart);
            Penguin.AppCode.OrderUpdateProcessor.OrderListChanged += OrderUpdateProcessor_OrderListChanged;
            Penguin.AppCode.OrderUpdateProcessor.OrderListReset += OrderUpdateProcessor_OrderListReset;
            Penguin.AppCode.PositionUpdateManager.PositionListChanged += PositionUpdateManager_PositionListChanged;
            Penguin.AppCode.PositionUpdateManager.PositionListRefreshed += PositionUpdateManager_PositionListRefreshed;

            chartStd.GotFocus += new System.EventHandler(chartStd_GotFocus);
            mdiControlPanel1.GotFocus += new System.EventHandler(mdiControlPanel1_GotFocus);
            cbbcurrentpair.GotFocus += new System.EventHandler(cbbcurrentpair_GotFocus);
            cbbtimeunit.GotFocus += new System.EventHandler(cbbtimeunit_GotFocus);
            cbbtrade.GotFocus += new System.EventHandler(cbbtrade_GotFocus);
            // The date picker calls back into this form through the IPDateTimePickerDelegate
            // interface the class implements.
            dtpdatesel.Delegate = this;

            this.Resize += new System.EventHandler(this.HRSFX032000_Resize);

            lblCurrentPrice.FontChanged += new System.EventHandler(lblCurrentPrice_FontChanged);
            lblCurrentPrice.Paint += new PaintEventHandler(lblCurrentPrice_Paint);

            panel2.Paint += new PaintEventHandler(panel2_Paint);

            // Requires cbbtimeunit to already have a selected item backed by a DataRowView with an
            // IntervalTypeDescription column; otherwise SelectedValue or the cast throws, and the
            // exception escapes the constructor.
            _timeUnitSelectedKey = cbbtimeunit.SelectedValue.ToString();
            _timeUnitSelectedText = ((DataRowView)cbbtimeunit.SelectedItem).Row["IntervalTypeDescription"].ToString();
            //---End

            _Sfont = new Font("ＭＳ ゴシック", 10, FontStyle.Bold, GraphicsUnit.Pixel, 128);

            // One trend-line editor is created per window and reused; its owner is assigned only
            // when it becomes visible, and its FormClosing is routed to
            // TrendLineSetting_FormClosing.
            frmEditorLine = new TrendLineSetting();
            frmEditorLine.Size = new Size(310, 190);
            frmEditorLine.VisibleChanged += new EventHandler(this.frmEditorLine_VisibleChanged);

            frmEditorLine.FormClosing += new FormClosingEventHandler(this.TrendLineSetting_FormClosing);
            this.AllowDrop = true;

            // Builds a per-window key. Sixteen GUID bytes encode to 24 Base64 characters ending in
            // two '=' padding marks, so stripping '=', '+' and '/' leaves at most 22 letters and
            // digits. The key joins the form Name, a fixed brace literal and that text.
            Guid g = Guid.NewGuid();
            string sGUIDType = Convert.ToBase64String(g.ToByteArray());
            sGUIDType = sGUIDType.Replace("=", "");
            sGUIDType = sGUIDType.Replace("+", "");
            sGUIDType = sGUIDType.Replace("/", "");
            guid = this.Name + "{e554ed11-21f9-42ca-8f62-625aa95ff5e6}" + sGUIDType;
            // Context menu items in display order, separators included, kept together in one list.
            lstDisplayContextMenu = new ArrayList() { tscmQuickOrder, tscmOrderBuy, tscmOrderSell, tscmSeparator1, tscmOrderBuyAtRate, tscmOrderSellAtRate, tscmSeparator2, tscmTargetMailSetting, tsmnAlertAtRate, tscmAddBidAlert, tscmAddAskAlert, tscmDeleteAlert, tscmDeleteAllCPAlert, tscmSeparator3, tscmInputComment, tscmSeparator4, tscmOrderSetting, tscmSeparator5, tscmCrossLine, tscmTrendlineMode, tscmTechnicalSetting, tscmChartDesignSetting, tscmPriceScaleSetting, tscmChartDisplaySetting, tscmListCommentAlert, tscmTrendlineSetting, tscmTrendLineToolSetting, tscmSeparator6, tscmSyncCrossLine, tscmSeparator7, tscmApplyTemplate, tscmSaveTemplate, tscmExportTemplate, tscmImportTemplate, tscmDuplicateChart, tscmPrintChart, tscmExportCSV };
        }

        /// <summary>
        /// -1 means no startup height has been recorded yet.
        /// </summary>
        private int mHeightOfPanelChartOnStartUp = -1;

        /// <summary>
        /// base.OnFormClosing runs first, so FormClosing subscribers see the event before the
        /// handover below. If the shared HRSFX033000 dialog is owned by this window, ownership
        /// moves away, because WinForms closes owned forms along with their owner. It goes to the
        /// workspace parent, or to the first other chart window in the collection that is neither
        /// disposed nor attached. The dialog is then activated.
        /// </summary>
        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (Dialogs.HRSFX033000.Instance().Visible && Dialogs.HRSFX033000.Instance().Owner == this)
            {
                Dialogs.HRSFX033000.Instance().Owner = AppCode.Data.Workspace.Parent;
                for (int i = 0; i < AppCode.Data.Workspace.Current.HRSFX032000Collection.Count; ++i)
                {
                    if (AppCode.Data.Workspace.Current.HRSFX032000Collection[i] != this && !AppCode.Data.Workspace.Current.HRSFX032000Collection[i].IsDisposed && !AppCode.Data.Workspace.Current.HRSFX032000Collection[i].Attached)
                    {
                        Dialogs.HRSFX033000.Instance().Owner = AppCode.Data.Workspace.Current.HRSFX032000Collection[i];
                        break;
                    }
                }
                Dialogs.HRSFX033000.Instance().Activate();
            }
        }

        /// <summary>
        /// Runs on every visibility change but acts only when the editor is shown with no owner: a
        /// detached window owns it directly, while an attached one gives it to the workspace
        /// parent. Once an owner is set, later changes happen in MDIControlPanel_AfterSeparate.
        /// </summary>
        private void frmEditorLine_VisibleChanged(object sender, EventArgs e)
        {
            if (this.frmEditorLine.Visible && this.frmEditorLine.Owner == null)
            {
                if (!this.IsAttached)
                {
                    this.frmEditorLine.Owner = this;
                }
                else
                {
                    this.frmEditorLine.Owner = AppCode.Data.Workspace.Parent;
                }
            }
        }

        /// <summary>
        /// Only a dragged Screen18Control or DataGridViewRow is accepted, both as a move; anything
        /// else gets DragDropEffects.None, the no-drop cursor.
        /// </summary>
        protected override void OnDragOver(System.Windows.Forms.DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);

            if (drgevent.Data.GetDataPresent(typeof(Penguin.Controls.Screen18Control)))
            {
                drgevent.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
            else if (drgevent.Data.GetDataPresent(typeof(System.Windows.Forms.DataGridViewRow)))
            {
                drgevent.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
            else
            {
                drgevent.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        /// <summary>
        /// Effect is reset to None before handling. A Screen18Control supplies a rate id that is
        /// mapped to a currency pair symbol; a grid row supplies the text of its cl_5 cell. Every
        /// exception in either path is caught and ignored, so a failed drop leaves the chart
        /// unchanged.
        /// </summary>
        protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            drgevent.Effect = System.Windows.Forms.DragDropEffects.None;
            if (drgevent.Data.GetDataPresent(typeof(Penguin.Controls.Screen18Control)))
            {
                Penguin.Controls.Screen18Control tmpS18Control = (Penguin.Controls.Screen18Control)drgevent.Data.GetData(typeof(Penguin.Controls.Screen18Control));
                if (tmpS18Control != null)
                {
                    try
                    {
                        string strCurrencyPair = AppCode.Data.Collection.CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(tmpS18Control.GetRateData().id);

                        try
                        {
                            // FindString returns the first item that begins with the symbol,
                            // ignoring case, or -1, in which case the selection stays as it is.
                            int indexOfCurrencyPair = cbbcurrentpair.FindString(strCurrencyPair);
                            if (indexOfCurrencyPair >= 0)
                            {
                                cbbcurrentpair.SelectedIndex = indexOfCurrencyPair;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else if (drgevent.Data.GetDataPresent(typeof(System.Windows.Forms.DataGridViewRow)))
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)drgevent.Data.GetData(typeof(DataGridViewRow));
                if (dataGridViewRow != null)
                {
                    try
                    {
                        // A null cell value makes ToString throw; the catch below absorbs it and
                        // the drop is ignored.
                        string strCurrencyPair = dataGridViewRow.Cells["cl_5"].Value.ToString();

                        //パフォーマンスチャートから来た場合は、ドラッグ＆ドロップの際の重複処理を一時的にOFFにしておく
                        for (int i = 0; i < Penguin.AppCode.Data.Workspace.Current.OpenForm.Count; i++)
                        {
                            // Only the first open HRSFX021000 found is told to release its drag
                            // resource.
                            if (Penguin.AppCode.Data.Workspace.Current.OpenForm[i] is HRSFX021000)
                            {
                                ((HRSFX021000)Penguin.AppCode.Data.Workspace.Current.OpenForm[i]).ReleaseDragResouce(drgevent);
                                break;
                            }
                        }

                        int indexOfCurrencyPair = cbbcurrentpair.FindString(strCurrencyPair);
                        if (indexOfCurrencyPair >= 0)
                        {
                            cbbcurrentpair.SelectedIndex = indexOfCurrencyPair;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// Link broadcasts reuse MouseEventArgs: Clicks carries the command code, X the link group
        /// taken from the combo's SelectedIndex, and Delta a value. Index 0 fires nothing; code 6
        /// asks other windows in the group for their zoom.
        /// </summary>
        private void cbNumberCandleLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbNumberCandleLink.SelectedIndex > 0)
            {
                EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 6, cbNumberCandleLink.SelectedIndex, 0, 0));
            }
        }

        /// <summary>
        /// Code 3 asks windows in the same group to reply with their currency pair index.
        /// </summary>
        private void cbCPLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCPLink.SelectedIndex > 0)
            {
                EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 3, cbCPLink.SelectedIndex, 0, 0));
            }
        }

        /// <summary>
        /// Code 4 asks windows in the same group to reply with their interval index.
        /// </summary>
        private void cbAshiLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAshiLink.SelectedIndex > 0)
            {
                EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 4, cbAshiLink.SelectedIndex, 0, 0));
            }
        }


        /// <summary>
        /// use 1 hides the four link combos, packs the toolbar without them and resets each to
        /// index 0. 2 or 3 shows them and repacks only when coming from mode 1, so switching
        /// between 2 and 3 changes nothing but currentLinkMode. Any other value only updates
        /// currentLinkMode. During startup loading the call returns early and currentLinkMode keeps
        /// its old value.
        /// </summary>
        public void UpdateLinkSettingLayout(int use)
        {
            if (mIsLoadOnStartup)
            {
                return;
            }
            if (use == 2 || use == 3)
            {
                if (currentLinkMode != use)
                {
                    if (currentLinkMode == 1)
                    {
                        cbCPLink.Visible = true;
                        cbAshiLink.Visible = true;
                        cbTradeLink.Visible = true;
                        cbNumberCandleLink.Visible = true;

                        // 切り取り分は算出前にして、ローカル変数で保持したものを組み込ませる
                        cbbtimeunit.Location = new System.Drawing.Point((cbCPLink.Right + 2), cbbtimeunit.Location.Y);
                        // Left-hand controls are chained left to right with 2-pixel gaps: if
                        // cbCPLink ends at x 100, the interval box starts at 102, and with a width
                        // of 80 it ends at 182, so the next link box starts at 184.
                        cbAshiLink.Location = new System.Drawing.Point((cbbtimeunit.Right + 2), cbAshiLink.Location.Y);
                        cbbtrade.Location = new System.Drawing.Point((cbAshiLink.Right + 2), cbbtrade.Location.Y);
                        cbTradeLink.Location = new System.Drawing.Point((cbbtrade.Right + 2), cbbtrade.Location.Y);
                        dtpdatesel.Location = new System.Drawing.Point((cbTradeLink.Right + 2), dtpdatesel.Location.Y);
                        btnuptodate.Location = new System.Drawing.Point((dtpdatesel.Right + 2), btnuptodate.Location.Y);
                        // Right-hand controls are chained leftward from btnlockzoom, each 1 pixel
                        // left of the one before; the scroll bar's width then becomes the
                        // oldest-button's left edge minus 2.
                        cbNumberCandleLink.Left = (btnlockzoom.Left - cbNumberCandleLink.Width - 1);
                        btnchartzoomstepout.Left = (cbNumberCandleLink.Left - btnchartzoomstepout.Width - 1);
                        btnchartzoomstepin.Left = (btnchartzoomstepout.Left - btnchartzoomstepin.Width - 1);
                        cbbchartzoom.Left = (btnchartzoomstepin.Left - cbbchartzoom.Width - 1);
                        btnChartMoveToLatest.Left = (cbbchartzoom.Left - btnChartMoveToLatest.Width - 1);
                        btnChartMoveToNextScreen.Left = (btnChartMoveToLatest.Left - btnChartMoveToNextScreen.Width - 1);
                        btnChartMoveToLastScreen.Left = (btnChartMoveToNextScreen.Left - btnChartMoveToLastScreen.Width - 1);
                        btnChartMoveToOldest.Left = (btnChartMoveToLastScreen.Left - btnChartMoveToOldest.Width - 1);
                        hsbchartmove.Width = (btnChartMoveToOldest.Left - 2);
                    }
                }
            }
            else if (use == 1)
            {
                // Repacks when the link combos are still visible or the mode actually changes.
                if (cbCPLink.Visible || currentLinkMode != use)
                {
                    cbCPLink.Visible = false;
                    cbAshiLink.Visible = false;
                    cbTradeLink.Visible = false;
                    cbNumberCandleLink.Visible = false;

                    // 切り取り分は算出前にして、ローカル変数で保持したものを組み込ませる
                    cbbtimeunit.Location = new System.Drawing.Point(cbCPLink.Location.X, cbbtimeunit.Location.Y);
                    // Without the link boxes, the interval box takes cbCPLink's position and the
                    // rest follow with the same 2-pixel gaps.
                    cbbtrade.Location = new System.Drawing.Point((cbbtimeunit.Right + 2), cbbtrade.Location.Y);
                    dtpdatesel.Location = new System.Drawing.Point((cbbtrade.Right + 2), dtpdatesel.Location.Y);
                    btnuptodate.Location = new System.Drawing.Point((dtpdatesel.Right + 2), btnuptodate.Location.Y);
                    btnchartzoomstepout.Left = (btnlockzoom.Left - btnchartzoomstepout.Width - 1);
                    btnchartzoomstepin.Left = (btnchartzoomstepout.Left - btnchartzoomstepin.Width - 1);
                    cbbchartzoom.Left = (btnchartzoomstepin.Left - cbbchartzoom.Width - 1);
                    btnChartMoveToLatest.Left = (cbbchartzoom.Left - btnChartMoveToLatest.Width - 1);
                    btnChartMoveToNextScreen.Left = (btnChartMoveToLatest.Left - btnChartMoveToNextScreen.Width - 1);
                    btnChartMoveToLastScreen.Left = (btnChartMoveToNextScreen.Left - btnChartMoveToLastScreen.Width - 1);
                    btnChartMoveToOldest.Left = (btnChartMoveToLastScreen.Left - btnChartMoveToOldest.Width - 1);
                    hsbchartmove.Width = (btnChartMoveToOldest.Left - 2);
                }

                // Index 0 means no group. The handlers above for cbCPLink, cbAshiLink and
                // cbNumberCandleLink broadcast only for indexes above 0, so these resets send
                // nothing from them.
                if (cbCPLink.SelectedIndex != 0)
                {
                    cbCPLink.SelectedIndex = 0;
                }
                if (cbAshiLink.SelectedIndex != 0)
                {
                    cbAshiLink.SelectedIndex = 0;
                }
                if (cbNumberCandleLink.SelectedIndex != 0)
                {
                    cbNumberCandleLink.SelectedIndex = 0;
                }
                if (cbTradeLink.SelectedIndex != 0)
                {
                    cbTradeLink.SelectedIndex = 0;
                }
            }

            currentLinkMode = use;
        }

        /// <summary>
        /// Acts only while the workspace is activated and outside startup loading, and only for
        /// messages from another window whose group (X) matches this window's link combo. Request
        /// codes 3, 4, 7 and 6 are answered with 0, 1, 2 and 5, carrying this window's pair index,
        /// interval index, trade index or zoom in Delta. Codes 0, 1, 2 and 5 apply that Delta here
        /// when it differs. A window that joins a group therefore takes on the values of windows
        /// already in it.
        /// </summary>
        private void HRSFX032000_NotifyLinkHandler(object sender, EventArgs args)
        {
            // The cast throws if a broadcast arrives with any other EventArgs type.
            MouseEventArgs mouseEvent = (MouseEventArgs)args;
            if (Workspace.isActivated && !mIsLoadOnStartup)
            {
                switch (mouseEvent.Clicks)
                {
                    case 0:
                        // m_isNotFireLinkEvent is true only while the pair index is assigned, so
                        // code running during that change can tell it came from a link.
                        if (this != sender && cbCPLink.SelectedIndex == mouseEvent.X && cbbcurrentpair.SelectedIndex != mouseEvent.Delta)
                        {
                            m_isNotFireLinkEvent = true;
                            cbbcurrentpair.SelectedIndex = mouseEvent.Delta;
                            m_isNotFireLinkEvent = false;
                        }
                        break;
                    case 3:
                        if (this != sender && cbCPLink.SelectedIndex == mouseEvent.X)
                        {
                            EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 0, cbCPLink.SelectedIndex, 0, cbbcurrentpair.SelectedIndex));
                        }
                        break;
                    case 1:
                        if (this != sender && cbAshiLink.SelectedIndex == mouseEvent.X && cbbtimeunit.SelectedIndex != mouseEvent.Delta)
                        {
                            // The handler is detached, the index set, the handler called once by
                            // hand with null arguments and then reattached, so it runs exactly
                            // once. Removing a newly created delegate works because delegates
                            // compare equal by target and method.
                            cbbtimeunit.SelectedIndexChanged -= new EventHandler(this.cbbtimeunit_SelectedIndexChanged);
                            cbbtimeunit.SelectedIndex = mouseEvent.Delta;
                            cbbtimeunit_SelectedIndexChanged(null, null);
                            cbbtimeunit.SelectedIndexChanged += new EventHandler(this.cbbtimeunit_SelectedIndexChanged);
                        }
                        break;
                    case 4:
                        if (this != sender && cbAshiLink.SelectedIndex == mouseEvent.X)
                        {
                            EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 1, cbAshiLink.SelectedIndex, 0, cbbtimeunit.SelectedIndex));
                        }
                        break;
                    case 2:
                        if (this != sender && cbTradeLink.SelectedIndex == mouseEvent.X && cbbtrade.SelectedIndex != mouseEvent.Delta)
                        {
                            cbbtrade.SelectedIndexChanged -= new EventHandler(this.cbbtrade_SelectedIndexChanged);
                            cbbtrade.SelectedIndex = mouseEvent.Delta;
                            cbbtrade_SelectedIndexChanged(null, null);
                            cbbtrade.SelectedIndexChanged += new EventHandler(this.cbbtrade_SelectedIndexChanged);
                        }
                        break;
                    case 7:
                        if (this != sender && cbTradeLink.SelectedIndex == mouseEvent.X)
                        {
                            EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 2, cbTradeLink.SelectedIndex, 0, cbbtrade.SelectedIndex));
                        }
                        break;
                    case 5:
                        if (this != sender && cbNumberCandleLink.SelectedIndex == mouseEvent.X && cbbchartzoom.SelectedIndex != mouseEvent.Delta)
                        {
                            cbbchartzoom.SelectedIndexChanged -= new EventHandler(this.cbbchartzoom_SelectedIndexChanged);
                            // Zoom is applied through the combo text, not an index: a Delta of 120
                            // becomes the text "120" and then DoChartZoom(120).
                            cbbchartzoom.Text = mouseEvent.Delta.ToString();
                            this.DoChartZoom(int.Parse(cbbchartzoom.Text.Trim()));
                            cbbchartzoom.SelectedIndexChanged += new EventHandler(this.cbbchartzoom_SelectedIndexChanged);
                        }
                        break;
                    case 6:
                        if(this != sender && cbNumberCandleLink.SelectedIndex == mouseEvent.X)
                        {
                            EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 5, cbNumberCandleLink.SelectedIndex, 0, int.Parse(cbbchartzoom.Text)));
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Raised for every window when any panel separates. When this window is visible and its
        /// line editor still exists, Invoke clears the owner and reassigns it on the thread that
        /// owns the form. The new owner is the workspace parent if this window is attached,
        /// otherwise this window, and a visible editor is reactivated. ActiveExternalTrendline runs
        /// in every case.
        /// </summary>
        private void MDIControlPanel_AfterSeparate()
        {
            if (this.frmEditorLine != null && !this.frmEditorLine.IsDisposed && this.Visible)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    this.frmEditorLine.Owner = null;
                    if (this.IsAttached)
                    {
                        this.frmEditorLine.Owner = AppCode.Data.Workspace.Parent;
                    }
                    else
                    {
                        this.frmEditorLine.Owner = this;
                    }
                    if (this.frmEditorLine.Visible)
                    {
                        this.frmEditorLine.Activate();
                    }
                }));

            }
            this.ActiveExternalTrendline();
        }

        /// <summary>
        /// Per-instance identifier, separate from the guid string built in the constructor.
        /// </summary>
        private Guid _id = Guid.NewGuid();

        /** <summary>常時更新用Threadによる 表示更新範囲</summary> */
        private int _scrollTimeValue = -1;

        /** <summary> チャートclickpoint アンカラチャートの線を書き込むのために</summary> */
        private PointDouble _lastMousePointDoubleOnChart = PointDouble.Empty;

        /** <summary> チャートclickpoint 標準チャートの線を書き込むのために</summary> */
        private PointF _lastMousePointOnStdChart = PointF.Empty;

        /** <summary> チャートclickpoint 追加指標チャートの線を書き込むのために</summary> */
        /// <summary>
        /// Last mouse position over the tech chart. It stays (0, 0) until something assigns it, and
        /// every newly built calculator is seeded with it.
        /// </summary>
        private PointF _lastMousePointOnTechChart = PointF.Empty;

        private bool _isUpToDateTooltip = true;

        /// <summary>
        /// Header date pattern: year, month and day separated by slashes.
        /// </summary>
        private String _dateTimeFormatBasicChartHeader = "yyyy/MM/dd";
        private String _bidString = "ＢＩＤ";
        private String _askString = "ＢＩＤ";
        private readonly String _colonChar = "：";
        /// <summary>
        /// IntervalString and _formatParser are volatile, so reads on other threads see the latest
        /// assigned string reference.
        /// </summary>
        public volatile String IntervalString = "";
        private String _comCod = "0";

        public int MarginTopTech = 15;
        public int TimeAxisHeightArea = 15;
        public int Top4PriceArea = 15;
        private int _marginRight = 62;
        /// <summary>
        /// Read once from ChartStartTimeSetting when the form is created.
        /// </summary>
        private int numberOfMarginCandel = ChartStartTimeSetting.Instance().ChartMarginValue;
        /// <summary>
        /// Starts at 1, the unlinked mode of UpdateLinkSettingLayout, so the first call with 2 or 3
        /// shows and repacks the link boxes.
        /// </summary>
        private int currentLinkMode = 1;

        private List<Penguin.AppCode.Data.Collection.CURRENCYPAIR> cpList = CurencyPairs.Instance().Master;
        private int minWidthForm = 180;
        private int _decimalEffectiveDigit = 3;
        /// <summary>
        /// The default format gives three decimals to match _decimalEffectiveDigit, turning 1.5
        /// into "1.500".
        /// </summary>
        public volatile String _formatParser = "{0:0.000}";
        private DateTime _chartDateValue = System.DateTime.Now;
        private int _stdChartCountDecimal = 3;

        //---Discon時にLINEの移動幅をcalchartdata
        public double[] StdFixMinMax = new double[2];

        /// <summary>
        /// Both fixed min/max arrays have two entries and start at zero.
        /// </summary>
        public double[] StdFixPipMinMax = new double[2];

        //--表示中の通貨ペアリスト 
        private ArrayList _displayCurList = new ArrayList();
        //---マウスポインタ
        private PointF _mousePointChartStd = Point.Empty;
        private Point _mousePointTechChart1 = Point.Empty;
        private Point _mousePointTechChart2 = Point.Empty;
        private Point _mousePointTechChart3 = Point.Empty;
        private Point _mousePointTechChart4 = Point.Empty;
        private Point _mousePointTechChart5 = Point.Empty;
        private Point _mousePointTechChart6 = Point.Empty;
        private Point _mousePointTechChart7 = Point.Empty;
        private Point _mousePointTechChart8 = Point.Empty;

        //---ディスプレイ・スタイル・ボタン
        private Button btnVertical = new Button();
        private Button btnHorizontal = new Button();
        private Button btnMagnet = new Button();
        private Button btnCopy = new Button();
        //---ディスプレイ・ツールボタン
        private Button btnStraigh = new Button();
        private Button btnFibo = new Button();
        private Button btnFibo2 = new Button();
        private Button btnFiboExpansion = new Button();
        //---ディスプレイ・エディット・ボタン
        private Button btnMode = new Button();
        private Button btnCancel = new Button();
        private Button btnEditType = new Button();
        private Button btnDeleteAll = new Button();
        private Button btnSeparate = new Button();
        /// <summary>
        /// buttonNames and tooltips each hold twelve entries.
        /// </summary>
        private string[] buttonNames = { "btnVertical", "btnHorizontal", "btnMagnet", "btnCopy", "btnStraigh", "btnFibo", "btnFibo2", "btnFiboExpansion", "btnMode", "btnCancel", "btnEditType", "btnSeparate" };
        private string[] tooltips = { "LineSaveAndPropertyButton", "LineSaveButton", "MagnetLineButton", "CopyButton", "FiboButton", "FiboButton2", "FiboExpansionButton", "fiboButton", "EditButton", "CancelButton", "LineSupProButton", "SeparateButton" };
        /// <summary>
        /// The high starts at double.MinValue and the low at double.MaxValue, so any real price
        /// compared against them as a maximum or minimum replaces them.
        /// </summary>
        private double m_newestTurningPointHigh = double.MinValue;
        private double m_newestTurningPointLow = double.MaxValue;
        private string m_strCurrencyPairForDeleteAll = "";

        /// <summary>
        /// -1 means no previous tool; the active tool starts as TrendLineToolType.Move.
        /// </summary>
        private int oldTrendLineIndex = -1;
        private int trendLineIndex = (int)TrendLineToolType.Move;
        private string _timeUnitSelectedKey = "";
        private string _timeUnitSelectedText = "";
        private bool _selectedIndexChangedEvent = true;
        private string _templateID = "";
        /// <summary>
        /// Filled by the constructor with the per-window key.
        /// </summary>
        private string guid = "";

        private ContextMenuStrip contextMenuStripDisplayStyleButton = new ContextMenuStrip();

        private int selectingIndex = -1;

        private string space = "";

        #region "　チャート用オブジェクト"

        /** <summary> チャートオブジェクト:テクニカル・チャート配列 </summary> */
        private bool[] mShowTechArray = new bool[8];

        /** <summary> チャートオブジェクト:スプリッター・チャート配列 </summary> */
        private Penguin.Controls.Chart.chartspliter[] mPanelTechChartArray = new Penguin.Controls.Chart.chartspliter[8];

        /** <summary> テクニカル・チャート比率配列 </summary> */
        //    Tỷ lệ chiều cao của chart Bollinger Bands trên panel cha. Dùng để tính và cập nhật tỷ lệ chiều cao giữa 2 chart
        //    Std và chart tech.
        private double[] mRatioSpliterArray = new double[8];

        /// <summary>
        ///    Mảng chứa tỷ lệ chiều cao của các chart DRAD, SRAD, MACD,....
        /// </summary>
        //---ソースNO1761
        private int[] _chartAreaHeightArray = new int[8];

        /// <summary>
        ///    Mảng lưu trữ trạng thái ẩn/hiện phần text trong chart.
        /// Nine entries: the standard chart plus the eight technical charts.
        /// </summary>
        private bool[] _isColapseChartHeaderTexArray = new bool[9];

        #endregion "　チャート用オブジェクト"

        private bool isEnableTooltip = true;

        /** <summary> チャートオブジェクト:テクニカル・チャート配列の表示更新用パラメータのハンドラーを追加したかどうか</summary> */
        bool isAddHsbChartMoveValueChangedEvent = true;

        /// <summary>
        /// 直近のローソクへ移動禁止用モードOn/Off用のフラグ
        /// </summary>
        private bool isKeepCandlePosition = true;

        // 発注・約定表示用の”コメント”表示　Ver2
        private int selectedIndexFontSizeOfComment = 5;

        private System.Collections.ArrayList _colorPrintArrayList = new ArrayList();

        private global::System.Resources.ResourceManager _rm32000 = new global::System.Resources.ResourceManager(typeof(global::Penguin.Languages.HRSFX032000));
        private global::System.Resources.ResourceManager _rm21001 = new global::System.Resources.ResourceManager(typeof(global::Penguin.Languages.HRSFX021001));
    }
}
