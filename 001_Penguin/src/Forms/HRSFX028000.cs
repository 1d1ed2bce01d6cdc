/*
 * Queries a server for one selected date and shows the result in a five-column read-only grid: a
 * currency pair text, a day count, buy and sell swap values, and a liquidation price. The
 * constructor builds the columns, applies language and theme, and records the starting column
 * widths. Form load and the search button both disable the date picker and button, then start a
 * BackgroundWorker. Its DoWork posts a JSON request, and its completion handler fills the grid,
 * re-enables the controls and reapplies the font size. FontSize rescales column widths by a ratio
 * per size step while keeping widths the user has dragged. Widths and the selected date are kept
 * per workspace in the application's OperationCalendarSetting list, and closing stores the form's
 * location and size in the default template.
 */
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Data;
using Penguin.Languages;


namespace Penguin.Forms
{
    /// <summary>
    /// MDI child form. Fields set in the constructor and FontSize are shared by the load, search,
    /// print and settings paths below.
    /// </summary>
    public class HRSFX028000 : MDIForm
    {
        /// <summary>
        /// Number of grid columns that the width loops in the constructor and FontSize walk. It
        /// must match the five columns added in setupControlsEN, or those loops index past the
        /// column collection.
        /// </summary>
        private const int NUMBER_COLUMN = 5;

        /// <summary>
        /// Base widths at font ratio 1, applied in setupControlsEN and then recorded by the
        /// constructor as the starting entries of aLst_ColumnWidthOrigin. WIDTH_COL1 is also used
        /// by HRSFX028000_Resize as a height offset of 90 pixels.
        /// </summary>
        private const int WIDTH_COL1 = 90;
        private const int WIDTH_COL2 = 59;
        private const int WIDTH_COL3 = 69;
        private const int WIDTH_COL4 = 69;
        private const int WIDTH_COL5 = 69;

        /// <summary>
        /// _rm supplies this form's texts and header captions; _rm2 supplies the shared message
        /// CMMSG0007 shown for unexpected response codes.
        /// </summary>
        private System.Resources.ResourceManager _rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX028000));
        private System.Resources.ResourceManager _rm2 = new System.Resources.ResourceManager(typeof(CMMSG));
        /// <summary>
        /// Fallback date, used only when the login's server date string is null or empty. Either
        /// way this value becomes the picker's MaxDate and its first selection.
        /// </summary>
        private DateTime m_ServerDate = new DateTime(2012, 9, 19);
        /// <summary>
        /// Current scale factor set by FontSize. It starts at 1, so the base widths equal the
        /// displayed widths until the first FontSize call.
        /// </summary>
        private float fRatio = 1;

        private SecuritiesLiquidationLogService swapPoints;

        /// <summary>
        /// Both lists hold widths as strings, one per column. Origin holds base widths at ratio 1
        /// that FontSize multiplies; Change holds the widths FontSize last applied, so a later call
        /// can tell which columns the user has resized.
        /// </summary>
        private System.Collections.ArrayList aLst_ColumnWidthOrigin = new System.Collections.ArrayList();
        private System.Collections.ArrayList aLst_ColumnWidthChange = new System.Collections.ArrayList();

        private const String OK = "OK";
        private const String ERR = "ERR";

        private Color m_CurrencyPairTextColor;
        private Color m_Row1Color;
        private Color m_Row2Color;
        private Color m_DefaultValueColor;

        /// <summary>
        /// Set in OnFormClosing so a worker that finishes after closing has begun does not touch
        /// the form's controls.
        /// </summary>
        private bool m_IsFormClosing = false;
        private bool m_IsLoadSetting = false;

        
        /// <summary>
        /// Cell text colors read by gridViewOperationCalender_CellFormatting. They are reloaded
        /// from the current theme setting by InitColorSetting whenever color settings are saved.
        /// </summary>
        private Color minusValueTextColor;
        private Color zeroValueTextColor;
        private Color plusValueTextColor;
        private Color currencyPairsTextColor;
        private Color commonTextColor;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbDate;
        private Penguin.Controls.Components.PDateTimePicker dtServerDate;
        private Penguin.Controls.Components.PCButton btnSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private Penguin.Controls.MDIControlPanel mdiControlPanel1;
        private System.Windows.Forms.ContextMenuStrip settingContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStrip_PrintScreen;
        private Penguin.Controls.GridviewCustom gridViewOperationCalender;
        private System.Windows.Forms.ToolTip toolTip1;



        /// <summary>
        /// スワップポイント照会コンストラクタ
        /// </summary>
        public HRSFX028000()
        {
            // カラー情報取得
            InitColorSetting();

            // InitializeComponent must run before setupControlsEN, which adds the five columns.
            // setupControlsEN must run before init, which sets their header texts by index; any
            // other order would index an empty column collection.
            InitializeComponent();
            setupControlsEN();
            init();

            mdiControlPanel1.ApplyLanguage(_culInfo); 
            mdiControlPanel1.ApplyTheme(_theme); 
            mdiControlPanel1.Attached = true;
            mdiControlPanel1.Refresh(); //これを呼ばないとLocationが変更されない

            // フォームコントロールの言語別メッセージ更新処理
            mdiControlPanel1.Text = _rm.GetString("HRS028060", _culInfo);
            mdiControlPanel1.MenuStrip = settingContextMenuStrip;

            dtServerDate.ApplyLanguage(_culInfo);
            mdiControlPanel1.MenuButtonVisibile = true;
            dtServerDate.ApplyTheme(_theme);
            toolStrip_PrintScreen.Text = _rm.GetString("HRS028030", _culInfo);
            mdiControlPanel1.MenuStrip = settingContextMenuStrip;


            // Runs after setupControlsEN has applied the constants, so the list starts as 90, 59,
            // 69, 69, 69. FontSize multiplies these by its ratio.
            aLst_ColumnWidthOrigin.Clear();
            // 初期状態の列幅を保持
            for (int i = 0; i < NUMBER_COLUMN; i++)
            {
                aLst_ColumnWidthOrigin.Add(gridViewOperationCalender.dataGridview.Columns[i].Width.ToString());
            }

            // Subscribes to color-setting saves; OnClosed removes the same handler so the closed
            // form no longer receives the event.
            Penguin.AppCode.Data.Setting.ColorSetting.AddEventDesignSettingSaved(this.SettingsSavingEventHandler);

        }

        /// <summary>
        /// 最前面指定
        /// </summary>
        public void ShowTopMost()
        {
            // Passes the top-most request to the MDI control panel rather than setting it on the
            // form itself.
            mdiControlPanel1.IsTopMost = true;
        }

        /// <summary>
        /// Color設定が保存された際のイベントハンドラメソッドです。
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_event"></param>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            Console.WriteLine("Event [SettingsSavingEventHandler] is raised.");

            // Colors are reloaded first, and Refresh then repaints the grid so CellFormatting runs
            // again with the new values.
            InitColorSetting();
            gridViewOperationCalender.Refresh();
        }

        /// <summary>
        /// カラー情報
        /// </summary>
        private void InitColorSetting()
        {
            // Copies all five LS text colors from the current theme. It is called from the
            // constructor before any cell is formatted, and again after each settings save.
            this.minusValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            this.zeroValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            this.plusValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            this.commonTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            this.currencyPairsTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }


        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The flag is raised before the base call so it is already set while the closing
            // sequence runs.
            m_IsFormClosing = true;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // After the base close, it unsubscribes the color event and records the layout in the
            // default template. The location always comes from AttachedLocationMDI; the size comes
            // from Size when Attached is true, otherwise from AttachedInfo._size.
            base.OnClosed(e);

            Penguin.AppCode.Data.Setting.ColorSetting.RemoveEventDesignSettingSaved(this.SettingsSavingEventHandler);
            //　画面設定の最後の設定を保持しておく
            Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm28000 = true;
            Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor28000.FormLocation = this.AttachedLocationMDI;
            if (Attached)
            {
                Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor28000.FormSize = this.Size;
            }
            else
            {
                Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor28000.FormSize = this.AttachedInfo._size;
            }
        }

        #region 共通処理      

        /// <summary>
        /// ツールチップ表示機能
        /// </summary>
        /// <param name="enable"></param>
        public override void Tooltip(bool enable)
        {
            // Turning tooltips on sets the print menu item's tooltip text; turning them off blanks
            // it, while toolTip1.Active is switched to match.
            base.Tooltip(enable);
            this.toolTip1.Active = enable;
            if (enable)
            {
                this.toolStrip_PrintScreen.ToolTipText = _rm.GetString("HRS028130", _culInfo);
            }
            else
            {
                this.toolStrip_PrintScreen.ToolTipText = string.Empty;
            }
        }
        #endregion

        #region 画面初期表示

        /// <summary>
        /// システム初期表示時の処理
        /// </summary>
        private void init()
        {
            // A null or empty server date string keeps the fallback date in m_ServerDate.
            string tmpServerDate = Login.LoginInstance().ServerDatetime;
            if (tmpServerDate != null && (!tmpServerDate.Equals("")))
            {
                m_ServerDate = Penguin.AppCode.DateTexts.ParseDateTime(tmpServerDate);
            }

            // The selectable range runs from 1998-01-01 to the server date, so a later date cannot
            // be chosen. Text and SelectedDayValue both start at the server date.
            dtServerDate.MinDate = new DateTime(1998, 1, 1);
            dtServerDate.MaxDate = m_ServerDate;
            dtServerDate.Text = m_ServerDate.ToString("yyyy/MM/dd", Penguin.AppCode.DateTexts.Culture);
            dtServerDate.SelectedDayValue = m_ServerDate;
            //サーバー日付で土日も含むように
            dtServerDate.setEnableWeekend(true);
            
            lbDate.Text = _rm.GetString("HRS028080", _culInfo);
            btnSearch.Text = _rm.GetString("HRS028050", _culInfo);

            Text = _rm.GetString("HRS028000", _culInfo);

            // Header texts are assigned by column index, in the order setupControlsEN added the
            // columns: pair, day count, buy, sell, liquidation price.
            gridViewOperationCalender.dataGridview.Columns[0].HeaderText = _rm.GetString("HRS028010", _culInfo);
            gridViewOperationCalender.dataGridview.Columns[1].HeaderText = _rm.GetString("HRS028180", _culInfo);
            gridViewOperationCalender.dataGridview.Columns[2].HeaderText = _rm.GetString("HRS028170", _culInfo);
            gridViewOperationCalender.dataGridview.Columns[3].HeaderText = _rm.GetString("HRS028190", _culInfo);
            gridViewOperationCalender.dataGridview.Columns[4].HeaderText = _rm.GetString("HRS028150", _culInfo);


        }

        /// <summary>
        /// 各コントロールの初期処理
        /// </summary>
        protected override void setupControlsEN()
        {
            

            // 初期化
            gridViewOperationCalender.dataGridview.Columns.Add("1", "");
            // Columns are created in code with the names 1 to 5 and empty headers; init fills in
            // the header texts afterwards.
            gridViewOperationCalender.dataGridview.Columns.Add("2", "");
            gridViewOperationCalender.dataGridview.Columns.Add("3", "");
            gridViewOperationCalender.dataGridview.Columns.Add("4", "");
            gridViewOperationCalender.dataGridview.Columns.Add("5", "");
            gridViewOperationCalender.dataGridview.Columns[0].Width = WIDTH_COL1;
            gridViewOperationCalender.dataGridview.Columns[1].Width = WIDTH_COL2;
            gridViewOperationCalender.dataGridview.Columns[2].Width = WIDTH_COL3;
            gridViewOperationCalender.dataGridview.Columns[3].Width = WIDTH_COL4;
            gridViewOperationCalender.dataGridview.Columns[4].Width = WIDTH_COL5;
            // Every selection change is cleared at once, so the read-only grid never keeps a
            // highlighted cell.
            gridViewOperationCalender.dataGridview.SelectionChanged += (sender, e) => gridViewOperationCalender_SelectionChanged(sender, e);

            // Cell colors are decided at paint time in gridViewOperationCalender_CellFormatting,
            // not stored on the cells.
            gridViewOperationCalender.dataGridview.CellFormatting += (sender, e) => gridViewOperationCalender_CellFormatting(sender, e);
            gridViewOperationCalender.dataGridview.EnableHeadersVisualStyles = false;

            gridViewOperationCalender.ApplyTheme(_theme);
            // Read-only with single selection, so no cell can be edited and no group of cells
            // selected.
            gridViewOperationCalender.dataGridview.ReadOnly = true;
            gridViewOperationCalender.dataGridview.MultiSelect = false;

            lbDate.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;

            BackColor = Penguin.AppCode.ThemeStore.GetInstance().WindowBackColor;

            m_CurrencyPairTextColor = Penguin.AppCode.ThemeStore.GetInstance().CurrencyPairTextColor;
            m_Row1Color = Penguin.AppCode.ThemeStore.GetInstance().RowBackColor;
            m_Row2Color = Penguin.AppCode.ThemeStore.GetInstance().AlternatingRowBackColor;
            m_DefaultValueColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;

            gridViewOperationCalender.dataGridview.EnableHeadersVisualStyles = false;
            // Sorting is disabled on every column, so rows stay in the order the response lists
            // them.
            gridViewOperationCalender.dataGridview.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewOperationCalender.dataGridview.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewOperationCalender.dataGridview.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewOperationCalender.dataGridview.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewOperationCalender.dataGridview.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            // The three numeric columns (buy, sell, liquidation price) are right-aligned; the pair
            // and day-count columns keep the default alignment.
            gridViewOperationCalender.dataGridview.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridViewOperationCalender.dataGridview.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridViewOperationCalender.dataGridview.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridViewOperationCalender.dataGridview.EnableHeadersVisualStyles = false;

            gridViewOperationCalender.dataGridview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            dtServerDate.DoubleBuffered(true);

            
        }

        /// <summary>
        /// The first query runs on load with the picker and button disabled.
        /// CompletedOperationCalenderWS re-enables them unless the form is closing.
        /// </summary>
        private void HRSFX028000_Load(object sender, EventArgs e)
        {
            dtServerDate.Enabled = false;
            btnSearch.Enabled = false;
            
            startOperationCalenderWorker();

        }
        #endregion


        #region 表示処理(明細情報表示テーブル)
        /// <summary>
        /// グリットビューが必要以上に
        /// 選択されないように作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewOperationCalender_SelectionChanged(object sender, EventArgs e)
        {
            // Clears whatever the user clicked, as the summary above describes.
            gridViewOperationCalender.dataGridview.ClearSelection();
        }

        /// <summary>
        /// グリットビューの表示色付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewOperationCalender_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the buy and sell columns are colored by sign. For example, -0.5 gets the minus
            // color, 0 the zero color and 1.2 the plus color. A null value leaves the cell style
            // as it is.
            if(e.ColumnIndex == 2 ||  e.ColumnIndex == 3)
            {
                if (e.Value != null)
                {
                    double value = Convert.ToDouble(e.Value.ToString());
                    if (value < 0)
                    {
                        e.CellStyle.ForeColor = minusValueTextColor;
                    }
                    else if (value == 0)
                    {
                        e.CellStyle.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = plusValueTextColor;
                    }
                }
            }
            else if(e.ColumnIndex == 0)
            {
                e.CellStyle.ForeColor = currencyPairsTextColor;
            }
            else
            {
                e.CellStyle.ForeColor = commonTextColor;                
            }
        }
        #endregion

        #region 表示処理(検索ボタン押下)
        /// <summary>
        /// マウスがボタンの上にあるときにツールチップを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_MouseHover(object sender, EventArgs e)
        {
            // Sets the search button's hint through showToolTip each time the mouse hovers.
            showToolTip(sender, _rm.GetString("HRS028070", _culInfo));
        }

        /// <summary>
        /// [ btnSearch ]：Clickイベント 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The label is greyed and the inputs are disabled while the query runs. The completion
            // handler restores all three, which stops the button from starting a second worker
            // before the first finishes.
            lbDate.ForeColor = Color.Gray;
            dtServerDate.Enabled  = false;
            btnSearch.Enabled = false;
           
            startOperationCalenderWorker();
        }

        /// <summary>
        /// スワップポイント情報取得処理
        /// </summary>
        public void startOperationCalenderWorker()
        {
            // スワップポイント情報取得処理スレッド 
            System.ComponentModel.BackgroundWorker thread = new System.ComponentModel.BackgroundWorker();
            // A new worker is built for each query. DoWork runs off the UI thread, and
            // RunWorkerCompleted returns to the UI thread when the worker is started from it, as
            // both callers here do.
            thread.DoWork += RunOperationCalenderWS;
            thread.RunWorkerCompleted += CompletedOperationCalenderWS;
            thread.RunWorkerAsync();
        }

        /// <summary>
        /// スワップポイント情報取得要求送信処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RunOperationCalenderWS(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Server base URL and service path are joined directly, so the path constant must
            // carry any needed separator.
            String PageURL = Penguin.AppCode.ProgramConstants.TradingServerUrl + Penguin.AppCode.ProgramConstants.SecuritiesLiquidationLogServicePath;

            //入力電文作成
            String InputParametersJson = new SecuritiesLiquidationLogService
            {
                TradeDate = Penguin.AppCode.DateTexts.FormatDay(dtServerDate.SelectedDayValue),
                //ログイン時に設定したセッションID               
                SessionId = PDBase.Instance().SessionId

            }.ToJson(true);

            //(element)Web画面のURL
            //(element)送信するJSON電文
            //(element)Httpステータスコード
            //(element)取得したJSON
            //(element)サーバ（もしくはProxy）から取得したメッセージ
            var data = new Penguin.Core.HTTP.PIXAPI().WebMethod(InputParametersJson, PageURL);

            //レスポンスデータを受け渡す            
            e.Result = data;
        }

        /// <summary>
        /// スワップポイント情報取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CompletedOperationCalenderWS(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A closing form is left alone: controls are not re-enabled and the label color is not
            // restored.
            if (m_IsFormClosing)
            {
                return;
            }

            btnSearch.Enabled = true;
            dtServerDate.Enabled = true;
            //受け取ったデータをキャスト
            var data = e.Result as Penguin.Core.HTTP.PIXAPIResponse;

            //WEB通信が正常に行われたか調べる
            //ここでのステータスは、Httpステータスコードを判定する
            if (data.sCode == "OK")
            {

                var swapPointsService = new SecuritiesLiquidationLogService();
                swapPointsService.ParseJson(data.sRespJson);

                // When the parsed list is null, the previous rows stay on screen and the font size
                // is not reapplied.
                if (swapPointsService != null && swapPointsService.SecurListSearchResultDtos != null)
                {
                    if (swapPointsService.SecurListSearchResultDtos.Count > 0)
                    {
                        // Old rows are cleared before the new ones are added, so each result
                        // replaces the last; an empty list clears the grid through the else
                        // branch.
                        gridViewOperationCalender.dataGridview.Rows.Clear();

                        for (int i = 0; i < swapPointsService.SecurListSearchResultDtos.Count; i++)
                        {
                            // Entries whose symbol code is exactly 999999 are left out of the
                            // grid.
                            if (swapPointsService.SecurListSearchResultDtos[i].symbolCode != "999999")
                            {
                                var rowIndex = gridViewOperationCalender.dataGridview.Rows.Add();
                                var newRow = gridViewOperationCalender.dataGridview.Rows[rowIndex];
                                // A symbol code not found in the currency pair master shows as an
                                // empty cell.
                                newRow.Cells[0].Value = getCurrencyPairTextFromSymbolCode(
                                    swapPointsService.SecurListSearchResultDtos[i].symbolCode
                                    );
                                // The DTO fields go into cells in column order; columns 2 and 3
                                // then get their sign colors from CellFormatting.
                                newRow.Cells[1].Value = swapPointsService.SecurListSearchResultDtos[i].dayCount;
                                newRow.Cells[2].Value = swapPointsService.SecurListSearchResultDtos[i].swapBuy;
                                newRow.Cells[3].Value = swapPointsService.SecurListSearchResultDtos[i].swapSell;
                                newRow.Cells[4].Value = swapPointsService.SecurListSearchResultDtos[i].liquidationPrice;
                            }
                        }
                        gridViewOperationCalender.dataGridview.ClearSelection();
                    }
                    else
                    {
                        gridViewOperationCalender.dataGridview.Rows.Clear();
                    }

                    // Reapplying the workspace font size sets the new rows' heights and the column
                    // widths for the current ratio.
                    FontSize(Penguin.AppCode.Data.Workspace.FontSize);
                    
                }
            }
            else if (data.sCode == "ERR")
            {
                Penguin.AppCode.CommonUtility.ShowResponseError(_culInfo, data, this);
            }
            else if (!(data.sCode.Equals(String.Empty)))
            {
                Penguin.AppCode.CommonUtility.ShowMessage(_rm2.GetString("CMMSG0007", _culInfo), null, data.sMessage, this);
            }

            // Restores the label color greyed by the search button, in every branch that reaches
            // here.
            lbDate.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
        }
        #endregion

        #region 表示処理(印刷メニュー押下)
        /// <summary>
        /// 印刷処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStrip_PrintScreen_Click(object sender, EventArgs e)
        {
            // The grid control's size is the capture area, while CalculatePrintSize gives the
            // content size. Each content dimension is capped at the control's; for example,
            // content 400 wide in a 337-wide control prints 337 wide.
            int imageWidth = 0, imageHeight = 0;

            //印刷イメージの横幅
            int columnWidth = gridViewOperationCalender.Width;
            //印刷イメージの縦幅
            int rowHeight = gridViewOperationCalender.Height;

            //GridViewの元のサイズからイメージの大きさ取得
            Penguin.AppCode.Common.CalculatePrintSize(gridViewOperationCalender.dataGridview, ref imageWidth, ref imageHeight, false);

            //gridviewのサイズが0の時の調整
            if (columnWidth == 0)
            {
                //gridViewOperationCalender.Widthが0で画面上にグリッドが進捗中に表示できない場合があるため、
                //印刷イメージの横幅をフォーム全体に設定したいため
                imageWidth = this.Width;
            }
            else if (columnWidth < imageWidth)
            {
                imageWidth = columnWidth;
            }

            // If the form is shorter than the grid's top edge, rowHeight becomes 0 and only the
            // title image is printed.
            if (this.Height < gridViewOperationCalender.Location.Y)
            {
                rowHeight = 0;
            }
              
            else if (rowHeight < imageHeight)
            {
                imageHeight = rowHeight;
            }

            //フォームのタイトルと条件を印刷イメージに設定
            System.Drawing.Bitmap bitFormTitle =
                Penguin.AppCode.Common.CreateBitmapImageFromString(this.Text + "\n" +
                string.Format(_rm.GetString("HRS028140", _culInfo), lbDate.Text, dtServerDate.SelectedDayText),
                    imageWidth, 0);

            //GridViewから印刷イメージを取り出し,条件と加工
            if (columnWidth > 0 && rowHeight > 0)
            {
                // The whole control is drawn into a bitmap, then cropped from its top-left corner
                // to the capped content size, then stacked under the title before printing.
                System.Drawing.Bitmap flGrid = new System.Drawing.Bitmap(columnWidth, rowHeight);
                gridViewOperationCalender.DrawToBitmap(flGrid, new Rectangle(0, 0, columnWidth, rowHeight));
                Rectangle cropArea = new Rectangle(0, 0, imageWidth, imageHeight);
                Bitmap outputImage = Penguin.AppCode.Common.CropImage(flGrid, cropArea);

                //印刷イメージをプリント
                Penguin.AppCode.Common.PrintImage(Penguin.AppCode.Common.MergeTwoImages(bitFormTitle, outputImage));
            }
            else
            {
                Penguin.AppCode.Common.PrintImage(bitFormTitle);
            }
        }
        #endregion

        /// <summary>
        /// シンボルコードから通貨ペア(ベース)/通貨ペア(反対)を取得する
        /// </summary>
        /// <param name="m_SymbolCode"></param>
        /// <returns></returns>
        private String getCurrencyPairTextFromSymbolCode(String m_SymbolCode)
        {
            // Scans the whole master list without stopping, so if a code occurs more than once the
            // last match wins. No match returns an empty string.
            String currencyPairsText = "";
            foreach (CURRENCYPAIR cur in CurencyPairs.Instance().Master)
            {
                if (m_SymbolCode.Equals(cur.SymbolCode))
                {
                    currencyPairsText = cur.SymbolText;
                }
            }
            return currencyPairsText;
        }

        /// <summary>
        /// ツールチップ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="content"></param>
        private void showToolTip(Object sender, string content)
        {
            // Tooltip timing: it shows after 500 ms, stays 5 s, and reshows after 500 ms, even
            // when the form is inactive.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip((Button)sender, content);
        }

        #region ワークスペース設定

        /// <summary>
        /// ワークスペースに対応する設定の取得
        /// </summary>
        private OperationCalendarSetting GetSettingByWSIndex()
        {
            // Returns the first stored setting whose WorkSpaceIndex equals this form's workspace
            // position in Workspaces. It returns null if the list is null or nothing matches.
            OperationCalendarSetting _setting = null;
            if (Penguin.AppCode.PenguinApplicationSetting.Instance().OperationCalendarSettings != null)
            {
                foreach (OperationCalendarSetting info in Penguin.AppCode.PenguinApplicationSetting.Instance().OperationCalendarSettings)
                {
                    if (info.WorkSpaceIndex == Penguin.AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace))
                    {
                        _setting = info;
                        break;
                    }
                }
            }
            return _setting;
        }

        /// <summary>
        /// Applies the stored widths and date (when present), then removes the entry from the
        /// application list. A later GetSettingByWSIndex then finds nothing, and the save methods
        /// add a fresh entry.
        /// </summary>
        public void LoadXMLSetting(OperationCalendarSetting settingData)
        {
            m_IsLoadSetting = true;

            // These widths survive the next FontSize only if FontSize has already run once: with
            // an empty change list it resets every column from the base widths.
            gridViewOperationCalender.dataGridview.Columns[0].Width = settingData.CurrencyPairColumnWidth;
            gridViewOperationCalender.dataGridview.Columns[1].Width = settingData.GrantedDateColumnWidth;
            gridViewOperationCalender.dataGridview.Columns[2].Width = settingData.SwapBuyColumnWidth;
            gridViewOperationCalender.dataGridview.Columns[3].Width = settingData.SwapSellColumnWidth;
            gridViewOperationCalender.dataGridview.Columns[4].Width = settingData.NYCLColumnWidth;
            if (settingData.SelectedDate != null)
            {
                dtServerDate.SelectedDayValue = settingData.SelectedDate.Value;
            }
                     
            Penguin.AppCode.PenguinApplicationSetting.Instance().OperationCalendarSettings.Remove(settingData);
        }  
      
        /// <summary>
        /// Finds or creates this workspace's entry and copies the five current column widths;
        /// unlike GetXMLSetting it does not store the selected date.
        /// </summary>
        public void SaveXMLSetting()
        {
            OperationCalendarSetting setting = GetSettingByWSIndex();

            if (setting == null)
            {
                setting = new OperationCalendarSetting();
                Penguin.AppCode.PenguinApplicationSetting.Instance().OperationCalendarSettings.Add(setting);
                setting.WorkSpaceIndex = Penguin.AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace);
            }

            //実処理                   
            setting.CurrencyPairColumnWidth = gridViewOperationCalender.dataGridview.Columns[0].Width;
            setting.GrantedDateColumnWidth = gridViewOperationCalender.dataGridview.Columns[1].Width;
            setting.SwapBuyColumnWidth = gridViewOperationCalender.dataGridview.Columns[2].Width;
            setting.SwapSellColumnWidth = gridViewOperationCalender.dataGridview.Columns[3].Width;
            setting.NYCLColumnWidth = gridViewOperationCalender.dataGridview.Columns[4].Width;
        }


        /// <summary>
        /// 設定の復元（状態復元）
        /// </summary>
        public override void LoadSetting()
        {
            // Restores only when an entry exists for this workspace; otherwise the widths from
            // setupControlsEN stay.
            OperationCalendarSetting settingData = GetSettingByWSIndex();
            if (settingData != null)
            {
                LoadXMLSetting(settingData);
            }
        }
        /// <summary>
        /// 設定の保存（状態保存）
        /// </summary>
        public OperationCalendarSetting GetXMLSetting()
        {
            // Same find-or-create and width copy as SaveXMLSetting, but it also records the picked
            // date and returns the entry to the caller.
            OperationCalendarSetting setting = GetSettingByWSIndex();

            if (setting == null)
            {
                setting = new OperationCalendarSetting();
                Penguin.AppCode.PenguinApplicationSetting.Instance().OperationCalendarSettings.Add(setting);
                setting.WorkSpaceIndex = Penguin.AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace);
            }

            //実処理
            setting.CurrencyPairColumnWidth = gridViewOperationCalender.dataGridview.Columns[0].Width;
            setting.GrantedDateColumnWidth = gridViewOperationCalender.dataGridview.Columns[1].Width;
            setting.SwapBuyColumnWidth = gridViewOperationCalender.dataGridview.Columns[2].Width;
            setting.SwapSellColumnWidth = gridViewOperationCalender.dataGridview.Columns[3].Width;
            setting.NYCLColumnWidth = gridViewOperationCalender.dataGridview.Columns[4].Width;
            setting.SelectedDate = this.dtServerDate.SelectedDayValue;
            return setting;
        }

        #endregion

        /// <summary>
        /// フォントサイズ
        /// </summary>
        /// <param name="size"></param>
        public override void FontSize(int size)
        {
            // Widths the user changed since the last call are converted back to ratio 1 before
            // rescaling. For example, column 0 shown at 108 (90 × 1.2) and dragged to 120 gets
            // base round(120 / 1.2) = 100. A switch to ratio 1.45 then gives ceil(100 × 1.45) =
            // 145, while untouched columns scale from their old base.
            if (aLst_ColumnWidthChange.Count > 0)
            {
                // ユーザによって列幅が変更されている場合に、その変更されている傾向を記録するロジック
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                for (int i = 0; i < NUMBER_COLUMN; i++)
                {
                    list.Add(gridViewOperationCalender.dataGridview.Columns[i].Width.ToString());
                }
                for (int i = 0; i < aLst_ColumnWidthChange.Count; i++)
                {
                    if (!aLst_ColumnWidthChange[i].ToString().Equals(list[i].ToString()))
                    {
                        int _tempWidth = (int)Math.Round((int.Parse(list[i].ToString()) / fRatio));
                        aLst_ColumnWidthOrigin[i] = _tempWidth.ToString();
                    }
                }
            }

            System.Drawing.Font font = null;

            // Sizes 0 to 4 select a font and ratio: 0.86, 1, 1.2, 1.45 and 1.84. Any other value
            // leaves font null and keeps the previous ratio.
            if (size == 0)
            {
                font = Penguin.AppCode.ThemeStore.GetInstance().FontXSmall;
                fRatio = (float)0.86;
            }
            if (size == 1)
            {
                font = Penguin.AppCode.ThemeStore.GetInstance().FontSmall;
                fRatio = 1;
            }
            if (size == 2)
            {
                font = Penguin.AppCode.ThemeStore.GetInstance().FontMedium;
                fRatio = (float)1.2;
            }
            if (size == 3)
            {
                font = Penguin.AppCode.ThemeStore.GetInstance().FontLarge;
                fRatio = (float)1.45;
            }
            if (size == 4)
            {
                font = Penguin.AppCode.ThemeStore.GetInstance().FontXLarge;
                fRatio = (float)1.84;
            }

            gridViewOperationCalender.dataGridview.Font = font;

            // Header height is the font height plus 10 pixels in both branches; existing rows get
            // the same height, one by one.
            int maxHeight = Penguin.AppCode.CommonUtility.GetFontHeight();

            if (gridViewOperationCalender.dataGridview.Rows.Count > 0)
            {
                gridViewOperationCalender.dataGridview.ColumnHeadersHeight = maxHeight + 10;
                for (int i = 0; i < gridViewOperationCalender.dataGridview.Rows.Count; i++)
                {
                    gridViewOperationCalender.dataGridview.Rows[i].Height = maxHeight + 10;
                }
            }
            else
            {
                gridViewOperationCalender.dataGridview.ColumnHeadersHeight = maxHeight + 10;
            }

            // If setting a width raises ArgumentOutOfRangeException, the loop stops and the
            // remaining columns keep their current widths.
            try
            {
                for (int i = 0; i < NUMBER_COLUMN; i++)
                {
                    gridViewOperationCalender.dataGridview.Columns[i].Width = (int)Math.Ceiling((double)(int.Parse(aLst_ColumnWidthOrigin[i].ToString()) * fRatio));
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }

            // Records the widths just applied so the next call can spot columns the user has
            // resized in between.
            aLst_ColumnWidthChange.Clear();
            for (int i = 0; i < NUMBER_COLUMN; i++)
            {
                aLst_ColumnWidthChange.Add(gridViewOperationCalender.dataGridview.Columns[i].Width.ToString());
            }
        }
        /// <summary>
        /// Keeps the grid sized to the form. As an MDI child it is 60 pixels shorter and 13
        /// narrower than the form; otherwise 90 (WIDTH_COL1) shorter and 18 narrower.
        /// </summary>
        private void HRSFX028000_Resize(object sender, EventArgs e)
        {
            if (IsMdiChild)
            {
                gridViewOperationCalender.Height = Height - 60;
                gridViewOperationCalender.Width = Width - 13;
            }
            else
            {
                gridViewOperationCalender.Height = Height - WIDTH_COL1;
                gridViewOperationCalender.Width = Width - 18;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns toolTip1 and settingContextMenuStrip,
            // before the base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Creates and places the controls and wires Load, Resize, Click and MouseHover. The grid
        /// gets no columns here; setupControlsEN adds them after this returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX028000));
            this.lbDate = new System.Windows.Forms.Label();
            this.dtServerDate = new Penguin.Controls.Components.PDateTimePicker();
            this.btnSearch = new Penguin.Controls.Components.PCButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mdiControlPanel1 = new Penguin.Controls.MDIControlPanel();
            this.gridViewOperationCalender = new Penguin.Controls.GridviewCustom(false, false);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.settingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStrip_PrintScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.Location = new System.Drawing.Point(4, 37);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(0, 12);
            this.lbDate.TabIndex = 0;
            // 
            // dtServerDate
            // 
            this.dtServerDate.Enable = true;
            this.dtServerDate.EnableHolidays = false;
            this.dtServerDate.Holidays = ((List<DateTime>)(resources.GetObject("dtServerDate.Holidays")));
            this.dtServerDate.HolidaysColor = System.Drawing.Color.Red;
            this.dtServerDate.Location = new System.Drawing.Point(37, 33);
            this.dtServerDate.MaxDate = new System.DateTime(9988, 9, 12, 0, 0, 0, 0);
            this.dtServerDate.MaximumSize = new System.Drawing.Size(1000, 22);
            this.dtServerDate.MinDate = new System.DateTime(1998, 1, 1, 0, 0, 0, 0);
            this.dtServerDate.MinimumSize = new System.Drawing.Size(0, 22);
            this.dtServerDate.Name = "dtServerDate";
            this.dtServerDate.SelectedDayText = null;
            this.dtServerDate.SelectedDayValue = new System.DateTime(((long)(0)));
            this.dtServerDate.Size = new System.Drawing.Size(89, 22);
            this.dtServerDate.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Location = new System.Drawing.Point(132, 32);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.ReadOnly = false;
            this.btnSearch.Size = new System.Drawing.Size(75, 21);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = null;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.MouseHover += new System.EventHandler(this.btnSearch_MouseHover);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = Penguin.Languages.HRSFX051000.btnDisplayProfitLossStatement_ToolTip;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = Penguin.Languages.HRSFX051000.btnDisplayProfitLossStatement_ToolTip;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = Penguin.Languages.HRSFX051000.btnDisplayProfitLossStatement_ToolTip;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = Penguin.Languages.HRSFX051000.btnDisplayProfitLossStatement_ToolTip;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // mdiControlPanel1
            // 
            this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
            this.mdiControlPanel1.Location = new System.Drawing.Point(1, 1);
            this.mdiControlPanel1.Name = "mdiControlPanel1";
            this.mdiControlPanel1.PreventUpdate = false;
            this.mdiControlPanel1.Size = new System.Drawing.Size(350, 20);
            this.mdiControlPanel1.TabIndex = 4;
            // 
            // gridViewOperationCalender
            // 
            this.gridViewOperationCalender.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewOperationCalender.Location = new System.Drawing.Point(7, 55);
            this.gridViewOperationCalender.Name = "gridViewOperationCalender";
            this.gridViewOperationCalender.PreventUpdate = false;
            this.gridViewOperationCalender.Size = new System.Drawing.Size(337, 290);
            this.gridViewOperationCalender.SortFlag = 1;
            this.gridViewOperationCalender.TabIndex = 5;
            // 
            // HRSFX028000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(382, 354);
            this.Controls.Add(this.gridViewOperationCalender);
            this.Controls.Add(this.mdiControlPanel1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dtServerDate);
            this.Controls.Add(this.lbDate);
            this.DeattachedLocation = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX028000";
            this.Load += new System.EventHandler(this.HRSFX028000_Load);
            this.Resize += new System.EventHandler(this.HRSFX028000_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
            // 
            // settingContextMenuStrip
            // 
            this.settingContextMenuStrip.Name = "settingContextMenuStrip";
            this.settingContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.settingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_PrintScreen});
            // 
            // toolStrip_PrintScreen
            // 
            this.toolStrip_PrintScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStrip_PrintScreen.ToolTipText = "";
            this.toolStrip_PrintScreen.Name = "toolStrip_PrintScreen";
            this.toolStrip_PrintScreen.Size = new System.Drawing.Size(100, 22);
            this.toolStrip_PrintScreen.Click += new System.EventHandler(this.toolStrip_PrintScreen_Click);
        }

        #endregion
    }
}
