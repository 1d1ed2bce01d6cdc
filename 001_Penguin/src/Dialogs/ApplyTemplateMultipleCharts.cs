/*
 * Lets the user pick, from the chart windows that are open and not minimized, which ones to
 * target, and returns their GuidID values in ListSelectedGuidID with an OK result. OnLoad wires
 * the events, builds the grid columns, binds a DataTable built from Workspace.Current's chart
 * collection, records the base column widths and then applies the workspace font size. That order
 * matters because width scaling reads the recorded widths. Row selection is the only state the
 * user changes: the check-box column, the select-all box and the Apply button are all refreshed
 * from RowStateChanged, while select-all and invert only set Selected. Hovering a row shows that
 * chart's full symbol, AshiText, trade, zoom and technical text as a tooltip when tooltips are
 * enabled.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Forms;
using Penguin.Languages;
using SYLENEX032000 = Penguin.Forms.HRSFX032000;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using CommonStyle = Penguin.AppCode.ThemeManager;

namespace Penguin.Dialogs
{
    public partial class ApplyTemplateMultipleCharts : MasterDialog
    {
        #region Property
        /// <summary>
        /// Null until Apply is clicked; Apply then fills it with the GuidID of every selected row,
        /// in grid order.
        /// </summary>
        public List<string> ListSelectedGuidID { get; set; }
        /// <summary>Base height of the grid's header and rows (each gets 10 px more).</summary>
        private const int GRID_CELL_HEIGHT = 12;

        /// <summary>
        /// Grid font picked by FontSize; it starts as the normal 13 font.
        /// </summary>
        Font FontSizeGV = CommonStyle.GetInstance().HiragiFontNormal13;
        /// <summary>
        /// Base (unscaled) widths of grid columns 1 to the last, stored as strings; entry i belongs
        /// to column i+1, and changeFontSizeGridview multiplies each by fRatio.
        /// </summary>
        ArrayList aLst_ColumnWidthOrigin = new ArrayList();
        /// <summary>
        /// Widths of columns 1 to 3 right after the last scaling, as strings; an empty list means
        /// no scaling has run yet, and a later difference means the user resized that column.
        /// </summary>
        ArrayList aLst_ColumnWidthChange = new ArrayList();
        /// <summary>
        /// Width scale factor for the current font size, from 0.86 to 1.84; it keeps its previous
        /// value when FontSize gets a size outside 0 to 4.
        /// </summary>
        float fRatio = 1f;
        #endregion

        #region Private Field
        /// <summary>
        /// Theme colour for symbol cells whose currency pair has no custom text colour, read once
        /// in the constructor.
        /// </summary>
        private Color currencyPairsTextColor;
        private Color commonTextColor;
        private ToolTip toolTip;
        /// <summary>
        /// Set by Tooltip; while false CellMouseMove shows no tooltip.
        /// </summary>
        private bool isEnableTooltip;
        /// <summary>
        /// True while a cell tooltip is up, so mouse moves inside cells do not re-show it on every
        /// event.
        /// </summary>
        private bool isShowTooltip;
        #endregion

        #region Public Method
        public ApplyTemplateMultipleCharts()
        {
            // InitColorSetting only reads theme colours into fields. setupControlsEN runs after
            // InitializeComponent so the localized texts replace the designer's placeholder texts.
            // Columns and data are added later, in OnLoad.
            InitColorSetting();
            InitializeComponent();
            this.gvData.DoubleBuffered(true);
            this.toolTip = new ToolTip();
            // ShowAlways lets the tooltip appear even when the dialog is not the active window.
            this.toolTip.ShowAlways = true;
            InitGridviewTheme();
            setupControlsEN();
            SetTextStyle();
        }

        public override void Tooltip(bool enable)
        {
            // Keeps the flag so grid cell tooltips follow the same on/off switch as the base
            // dialog.
            base.Tooltip(enable);
            isEnableTooltip = enable;
        }
        #endregion

        #region Event
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Tooltip(Workspace.TooltipVisible);
            // With the designer's 422 x 281 client area the panel becomes 412 x 241 and the grid
            // 402 x 211, leaving room below for Apply and Cancel.
            pnMain.Size = new Size(this.ClientSize.Width - 10, this.ClientSize.Height - 40);
            gvData.Size = new Size(pnMain.Width - 10, pnMain.Height - 30);
            pnMain.Paint += PnMain_Paint;
            btnCancel.Click += BtnCancel_Click;
            btnApply.Click += BtnApply_Click;
            chkSelectAll.CheckedChanged += ChkSelectAll_CheckedChanged;
            btnInvertSelection.Click += BtnInvertSelection_Click;
            // Columns must exist before the table is bound, because automatic column generation is
            // turned off and only DataPropertyName links grid columns to table columns.
            InitGridviewStyles();
            InitGridviewData();
            // Records the base widths of every column after the check-box column, before FontSize
            // reads them; with the columns built above the list holds "120", "70" and "187".
            aLst_ColumnWidthOrigin.Clear();
            for (int j = 1; j < gvData.dataGridview.Columns.Count; j++)
                aLst_ColumnWidthOrigin.Add(gvData.dataGridview.Columns[j].Width.ToString());
            FontSize(Workspace.FontSize);
        }

        /// <summary>
        /// Toggles each row's Selected flag. Each change raises RowStateChanged, which updates that
        /// row's check box, the select-all box and Apply.
        /// </summary>
        private void BtnInvertSelection_Click(object sender, EventArgs e)
        {
            DataGridView dgv1 = gvData.dataGridview;
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                dgv1.Rows[i].Selected = !dgv1.Rows[i].Selected;
            }
        }

        private void ChkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only for changes made by the user, since SetSelectAllCheckboxStatus detaches
            // this handler while it sets Checked itself.
            SetValueAllCheckBox(chkSelectAll.Checked);
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            // A fresh list on each click, so a second Apply does not keep GuidIDs from the first.
            ListSelectedGuidID = new List<string>();
            var dtbl = gvData.dataGridview.DataSource as System.Data.DataTable;
            for (int pos = 0; pos < gvData.dataGridview.Rows.Count; pos++)
            {
                if (gvData.dataGridview.Rows[pos].Selected)
                {
                    // Reads the bound table by the grid row's index. This matches because the text
                    // columns are NotSortable, so rows stay in table order.
                    ListSelectedGuidID.Add(dtbl.Rows[pos]["GuidID"].ToString());
                }
            }
            // Setting DialogResult closes a dialog shown with ShowDialog and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void PnMain_Paint(object sender, PaintEventArgs e)
        {
            // Draws a solid border in DrkAccountColor around the panel on each repaint.
            ControlPaint.DrawBorder(e.Graphics, ((Panel)sender).ClientRectangle,
                    CommonStyle.GetInstance().DrkAccountColor,
                    ButtonBorderStyle.Solid);
        }

        /// Init color setting.
        private void InitColorSetting()
        {
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }

        private void InitGridviewTheme()
        {
            // Header visual styles are turned off so the theme's header colours take effect.
            this.gvData.dataGridview.EnableHeadersVisualStyles = false;
            this.gvData.ApplyTheme(_theme);
            // Both branches give the header GRID_CELL_HEIGHT + 10 = 22 pixels; any existing rows
            // get the same height.
            int cellHeight = GRID_CELL_HEIGHT;
            if (gvData.dataGridview.Rows.Count > 0)
            {
                this.gvData.dataGridview.ColumnHeadersHeight = cellHeight + 10;
                for (int j = 0; j < gvData.dataGridview.Rows.Count; j++)
                {
                    gvData.dataGridview.Rows[j].Height = cellHeight + 10;
                }
            }
            else
            {
                this.gvData.dataGridview.ColumnHeadersHeight = cellHeight + 10;
            }
            this.gvData.dataGridview.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            this.gvData.dataGridview.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            this.gvData.dataGridview.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            this.gvData.dataGridview.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
        }
        private void InitGridviewStyles()
        {
            // Clicking any cell selects the whole row, and the handlers treat a selected row as a
            // ticked chart.
            gvData.dataGridview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gvData.dataGridview.BackgroundColor = CommonStyle.GetInstance().TabSelectedBgColor;
            gvData.dataGridview.RowStateChanged += DataGridview_RowStateChanged;
            gvData.dataGridview.CellFormatting += DataGridview_CellFormatting;
            gvData.dataGridview.CellMouseMove += DataGridview_CellMouseMove;
            gvData.dataGridview.CellMouseLeave += DataGridview_CellMouseLeave;
            // Column headers come from the SYLENEX032008 resources for the current culture.
            var resourceManager = new ResourceManager(typeof(SYLENEX032008));
            try
            {

                String strSymbol = resourceManager.GetString("cStringSymbol", _culInfo);
                String strAshi = resourceManager.GetString("cStringAshi", _culInfo);
                String strNotApplyTechnical = resourceManager.GetString("cStringNotApplyTechnical", _culInfo);

                // The table's Ashi, ApplyTechnicalText and GuidID columns get no grid column, but
                // they stay reachable through DataSource for the tooltip and for Apply.
                gvData.dataGridview.AutoGenerateColumns = false;
                var checkboxColumn = new DataGridViewCheckBoxColumn();
                checkboxColumn.HeaderText = "";
                checkboxColumn.Name = "";
                checkboxColumn.FlatStyle = FlatStyle.Standard;
                checkboxColumn.Width = 20;
                checkboxColumn.Resizable = DataGridViewTriState.False;
                checkboxColumn.ThreeState = false;
                checkboxColumn.CellTemplate = new DataGridViewCheckBoxCell();
                checkboxColumn.CellTemplate.Style.BackColor = gvData.dataGridview.ColumnHeadersDefaultCellStyle.BackColor;
                checkboxColumn.CellTemplate.Style.SelectionBackColor = gvData.dataGridview.ColumnHeadersDefaultCellStyle.BackColor;
                checkboxColumn.CellTemplate = new DataGridViewCheckBoxCell();
                if (_theme == 0)
                {
                    checkboxColumn.CellTemplate.Style.BackColor = CommonStyle.GetInstance().OneClickDeposBgColor;
                }
                else
                {
                    checkboxColumn.CellTemplate.Style.BackColor = CommonStyle.GetInstance().OneClickDeposBgColor;
                }
                // The check box becomes column 0, so the symbol is column 1, AshiText column 2 and
                // AppliedTechnical column 3; CellFormatting, OnShown and the width code all rely
                // on these indexes.
                gvData.dataGridview.Columns.Add(checkboxColumn);

                var txtColumn = new DataGridViewTextBoxColumn();
                txtColumn.HeaderText = strSymbol;
                txtColumn.Name = "SymbolText";
                txtColumn.DataPropertyName = "SymbolText";
                txtColumn.Width = 120;
                txtColumn.ReadOnly = true;
                txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

                var txt2Column = new DataGridViewTextBoxColumn();
                txt2Column.HeaderText = strAshi;
                txt2Column.Name = "AshiText";
                txt2Column.DataPropertyName = "AshiText";
                txt2Column.Width = 70;
                txt2Column.ReadOnly = true;
                txt2Column.SortMode = DataGridViewColumnSortMode.NotSortable;

                var txt3Column = new DataGridViewTextBoxColumn();
                txt3Column.HeaderText = strNotApplyTechnical;
                // The grid shows the shortened TechnicalArray text; the full text only appears in
                // the tooltip.
                txt3Column.DataPropertyName = "TechnicalArray";
                txt3Column.Name = "AppliedTechnical";
                txt3Column.Width = 187;
                txt3Column.ReadOnly = true;
                txt3Column.SortMode = DataGridViewColumnSortMode.NotSortable;

                gvData.dataGridview.Columns.Add(txtColumn);
                gvData.dataGridview.Columns.Add(txt2Column);
                gvData.dataGridview.Columns.Add(txt3Column);
                // A frozen column stays visible when the grid scrolls sideways.
                gvData.dataGridview.Columns[0].Frozen = true;
                for (int j = 0; j < gvData.dataGridview.Columns.Count; j++)
                    gvData.dataGridview.Columns[j].MinimumWidth = 15;
            }
            catch (System.Exception exception)
            {
                // Any failure while building columns is logged and reported with this dialog's
                // error code. Columns added before the failure stay in the grid.
                CommonUtility.WriteLog(exception.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "HRSFX032008", this);
            }
        }

        private void DataGridview_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a cell clears the flag, so the next cell entered shows its own row's text.
            toolTip.Hide(gvData.dataGridview);
            isShowTooltip = false;
        }

        private void DataGridview_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row index -1 is the header and column 0 holds the check boxes; neither shows a
            // tooltip.
            if (e.RowIndex >= 0 && e.ColumnIndex > 0 && isEnableTooltip)
            {
                var applyTechnicalText = (gvData.dataGridview.DataSource as System.Data.DataTable).Rows[e.RowIndex]["ApplyTechnicalText"].ToString();
                var x = gvData.PointToClient(Cursor.Position).X;
                var y = gvData.PointToClient(Cursor.Position).Y;
                if (!isShowTooltip)
                {
                    // Shown 10 px below the cursor for 5000 ms, once per cell visit, because
                    // isShowTooltip blocks repeats until the mouse leaves the cell.
                    toolTip.Show(applyTechnicalText, gvData.dataGridview, x, y + 10, 5000);
                    isShowTooltip = true;
                }
            }
            else
            {
                toolTip.Hide(gvData.dataGridview);
                isShowTooltip = false;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A non-null current cell means row 0 exists. The current cell moves off the check box
            // onto the symbol cell.
            if (gvData.dataGridview.CurrentCell != null && gvData.dataGridview.CurrentCell.ColumnIndex == 0)
            {
                gvData.dataGridview.CurrentCell = gvData.dataGridview.Rows[0].Cells[1];
            }
            // The dialog opens with no chart chosen. Any row this deselects raises
            // RowStateChanged, which unticks its box and updates Apply.
            gvData.dataGridview.ClearSelection();
        }

        private void SetValueAllCheckBox(bool isChecked)
        {
            DataGridView dgv1 = gvData.dataGridview;
            // Example with three rows when the box is checked: after rows 0 and 1 the status
            // routine counts 1 and then 2 of 3 and unchecks the box with its handler detached;
            // after row 2 it counts 3 of 3 and checks it again, so the final state matches.
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                dgv1.Rows[i].Selected = isChecked;
            }
        }

        private void DataGridview_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 1 is SymbolText. Its currency pair is looked up in the master list by exact
            // text.
            if (e.ColumnIndex == 1)
            {
                CURRENCYPAIR cur = CurencyPairs.Instance().Master.Find(pair => pair.SymbolText == e.Value.ToString());
                FontStyle fontStyle = FontStyle.Regular;
                if (cur != null)
                {
                    if (cur.IsChangeTextColor)
                    {
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor = cur.ColorTextColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = currencyPairsTextColor;
                        // In ProgramVariant Second, selected symbol cells use BlkBgColor text
                        // unless the pair has its own colour.
                        e.CellStyle.SelectionForeColor = ProgramVariant.Current != ProgramVariant.Numbers.Second ? currencyPairsTextColor : CommonStyle.GetInstance().BlkBgColor;
                    }
                    if (cur.IsChangeBackgroundColor)
                    {
                        e.CellStyle.BackColor = cur.ColorBackgroundColor;
                    }
                    // Bold wins when both bold and italic are set. A new Font is built on every
                    // formatting call from the cell's current font.
                    if (cur.IsBold)
                    {
                        fontStyle = FontStyle.Bold;
                    }
                    else if (cur.IsItalic)
                    {
                        fontStyle = FontStyle.Italic;
                    }
                    e.CellStyle.Font = new Font(e.CellStyle.Font, fontStyle);
                }
                else
                {
                    e.CellStyle.ForeColor = currencyPairsTextColor;
                    e.CellStyle.SelectionForeColor = ProgramVariant.Current != ProgramVariant.Numbers.Second ? currencyPairsTextColor : CommonStyle.GetInstance().BlkBgColor;
                }
            }
            else
            {
                e.CellStyle.ForeColor = commonTextColor;
                // Outside the Second variant the selection text colour follows the normal colour.
                // In Second the grid's own selection colour stays.
                if (ProgramVariant.Current != ProgramVariant.Numbers.Second)
                {
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }
        }

        private void DataGridview_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Cell 0 is rewritten to mirror Selected on any row state change. The check box
            // therefore shows the selection and holds no state of its own.
            e.Row.Cells[0].Value = e.Row.Selected;
            SetSelectAllCheckboxStatus();
        }
        private void SetSelectAllCheckboxStatus()
        {
            // Detached so that setting Checked below does not run SetValueAllCheckBox; otherwise
            // deselecting one of four selected rows would uncheck the box and then deselect the
            // other three.
            this.chkSelectAll.CheckedChanged -= ChkSelectAll_CheckedChanged;
            int selectedRowCount = 0;
            // Counts over every row on each call, so one loop over n rows in SetValueAllCheckBox
            // costs n full passes.
            for (int pos = 0; pos < gvData.dataGridview.Rows.Count; pos++)
            {
                if (gvData.dataGridview.Rows[pos].Selected)
                {
                    selectedRowCount++;
                }
            }
            // enable the Apply button only when a row is selected
            if (selectedRowCount == 0)
            {
                btnApply.Enabled = false;
                chkSelectAll.Checked = false;
            }
            else
            {
                btnApply.Enabled = true;
                // rule: if all the rows are selected -> check the check box
                if (selectedRowCount < gvData.dataGridview.Rows.Count)
                {
                    chkSelectAll.Checked = false;
                }
                else
                {
                    chkSelectAll.Checked = true;
                }
            }
            this.chkSelectAll.CheckedChanged += ChkSelectAll_CheckedChanged;
        }

        private void InitGridviewData()
        {
            // One row per chart window in Workspace.Current's collection that is non-null, open
            // and not minimized; a null or empty collection gives an empty table and an empty
            // grid.
            var tbl = new System.Data.DataTable();
            tbl.Columns.Add("SymbolText");
            tbl.Columns.Add("Ashi");
            tbl.Columns.Add("AshiText");
            tbl.Columns.Add("TechnicalArray");
            tbl.Columns.Add("ApplyTechnicalText");
            tbl.Columns.Add("GuidID");
            var Mworkspace = Workspace.Current;
            // load the collection chart form
            if (Mworkspace.HRSFX032000Collection != null && Mworkspace.HRSFX032000Collection.Count > 0)
            {
                foreach (SYLENEX032000 charForm in Mworkspace.HRSFX032000Collection)
                {
                    if (charForm != null && IsChartFormOpeningAndNotAttachedMinimized(charForm))
                    {
                        var chartForInformation = charForm.GetTemplateInformation();
                        var row = tbl.NewRow();
                        row["SymbolText"] = chartForInformation.SymbolText;
                        row["AshiText"] = chartForInformation.AshiText;
                        // The five parts are joined with ", " to form the tooltip text.
                        row["ApplyTechnicalText"] = string.Format("{0}, {1}, {2}, {3}, {4}",
                                                                chartForInformation.SymbolText,
                                                                chartForInformation.AshiText,
                                                                chartForInformation.TradeText,
                                                                chartForInformation.ChartZoomText,
                                                                chartForInformation.TechnicalText);
                        // Keeps at most the first two technical entries for the grid column.
                        row["TechnicalArray"] = ExtractTechnicalText(chartForInformation.TechnicalText);
                        // GuidID is the value Apply returns for each selected row.
                        row["GuidID"] = chartForInformation.Guid_id;
                        tbl.Rows.Add(row);
                    }
                }
            }
            gvData.dataGridview.DataSource = tbl;
        }
        /// <summary>
        /// Any FormState other than Open gives false. Attached windows are judged by their tab
        /// state against TabMDI's MINIMIZE, and detached ones by WindowState.
        /// </summary>
        private bool IsChartFormOpeningAndNotAttachedMinimized(SYLENEX032000 chartForm)
        {
            // only show open and not attached, attached restored or attached maximized form
            if (chartForm.FormState == Penguin.Forms.FormState.Open)
            {
                // window is attached and not minimized
                if (chartForm.IsAttached && chartForm.AttachedState != (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                {
                    return true;
                }
                // window is not attached and not minimized
                if (!chartForm.IsAttached && chartForm.WindowState != FormWindowState.Minimized)
                {
                    return true;
                }
            }
            return false;
        }
        private string ExtractTechnicalText(string technicalText)
        {
            // Splits on commas and drops empty pieces without trimming, so "A, B" gives "A" and "
            // B", which become "A ,  B".
            var technicalArray = technicalText.Split(',').ToList().Where(item => !string.IsNullOrEmpty(item)).ToList();
            string resultString = "";
            int iCount = 0;
            // With three or more entries the result ends in " ...". For example "A,B,,C" gives A,
            // B, C, which becomes "A , B ...". "A" stays "A" and "" stays "".
            var hasDot = technicalArray.Count >= 3;
            foreach (var item in technicalArray)
            {
                if (resultString == "")
                {
                    resultString = item;
                }
                else
                {
                    resultString += string.Format(" , {0}", item);
                }
                iCount += 1;
                // Stops after the second entry. hasDot decides whether the ellipsis is added.
                if (iCount == 2)
                {
                    if (!hasDot)
                    {
                        break;
                    }
                    resultString += " ...";
                    break;
                }
            }
            return resultString;
        }
        #endregion
        #region Language
        /// <summary>
        /// Sets the control EN.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            // Replaces the designer texts with strings from the SYLENEX032008 resources for
            // _culInfo.
            ResourceManager resourceManager = new ResourceManager(typeof(SYLENEX032008));
            this.btnInvertSelection.Text = resourceManager.GetString("lbl_InvertSelection", _culInfo);
            this.btnApply.Text = resourceManager.GetString("btn_Apply", _culInfo);
            this.btnCancel.Text = resourceManager.GetString("btnCancel", _culInfo);
            this.chkSelectAll.Text = resourceManager.GetString("chk_SelectAll", _culInfo);
            this.Text = resourceManager.GetString("wnd_Text", _culInfo);
        }
        #endregion

        #region Display
        /// <summary>
        /// Fonts the size.
        /// </summary>
        /// <param name="size">The size.</param>
        public override void FontSize(int size)
        {
            // Starts from the normal 13 font, so a size outside 0 to 4 keeps that font along with
            // the previous fRatio. Size 3, for example, gives the ExtraLarge font and 1.45, so the
            // 120 px symbol column becomes 174 px.
            this.FontSizeGV = CommonStyle.GetInstance().HiragiFontNormal13;
            if (size == 0)
            {
                FontSizeGV = CommonStyle.GetInstance().HiragiFontSmall;
                fRatio = 0.86f;
            }
            else if (size == 1)
            {
                FontSizeGV = CommonStyle.GetInstance().HiragiFontMedium;
                fRatio = 1f;
            }
            else if (size == 2)
            {
                FontSizeGV = CommonStyle.GetInstance().HiragiFontLarge;
                fRatio = 1.2f;
            }
            else if (size == 3)
            {
                FontSizeGV = CommonStyle.GetInstance().HiragiFontExtraLarge;
                fRatio = 1.45f;
            }
            else if (size == 4)
            {
                FontSizeGV = CommonStyle.GetInstance().HiragiFontExtraExtraLarge;
                fRatio = 1.84f;
            }
            changeFontSizeGridview(FontSizeGV);
        }

        /// <summary>
        /// Changes the size of the font size gridview.
        /// </summary>
        /// <param name="fontSize">Size of the font.</param>
        private void changeFontSizeGridview(Font fontSize)
        {
            // Does nothing until the columns exist.
            if (gvData.dataGridview.Columns.Count > 0)
            {
                // Detects columns the user resized. For example, column 1 was 120 after the last
                // scaling and the user dragged it to 150. When size 2 is chosen, FontSize has
                // already set fRatio to 1.2, so its base becomes round(150 / 1.2) = 125 and it
                // comes back below as ceil(125 * 1.2) = 150. Unchanged columns are rescaled from
                // their recorded bases.
                if (aLst_ColumnWidthChange.Count > 0)
                {
                    ArrayList aListWidth = new ArrayList();
                    // Assumes at least four columns, the check box plus the three text columns.
                    for (int i = 1; i <= 3; i++)
                        aListWidth.Add(gvData.dataGridview.Columns[i].Width.ToString());
                    for (int i = 0; i < aLst_ColumnWidthChange.Count; i++)
                    {
                        if (!aLst_ColumnWidthChange[i].ToString().Equals(aListWidth[i].ToString()))
                        {
                            var widthCal = (int)Math.Round(Int32.Parse(aListWidth[i].ToString()) / fRatio);
                            aLst_ColumnWidthOrigin[i] = widthCal.ToString();
                        }
                    }
                }
                gvData.dataGridview.Font = fontSize;
                gvData.dataGridview.RowsDefaultCellStyle.Font = fontSize;
                // Header and row heights stay 22 px for every font size; only the widths scale.
                int cellHeight = GRID_CELL_HEIGHT;
                if (gvData.dataGridview.Rows.Count > 0)
                {
                    this.gvData.dataGridview.ColumnHeadersHeight = cellHeight + 10;
                    for (int j = 0; j < gvData.dataGridview.Rows.Count; j++)
                    {
                        gvData.dataGridview.Rows[j].Height = cellHeight + 10;
                    }
                }
                else
                {
                    this.gvData.dataGridview.ColumnHeadersHeight = cellHeight + 10;
                }
                try
                {
                    // Widths are rounded up: the Ashi column's 70 at 0.86 is 60.2, which becomes
                    // 61. If the base list is shorter than the column list, the indexer throws
                    // ArgumentOutOfRangeException, which is swallowed and leaves that column and
                    // later ones at their old widths.
                    for (int i = 1; i < gvData.dataGridview.Columns.Count; i++)
                        if (!(gvData.dataGridview.Columns[i] is DataGridViewCheckBoxColumn))
                            gvData.dataGridview.Columns[i].Width = (int)(Math.Ceiling(Int32.Parse(aLst_ColumnWidthOrigin[i - 1].ToString()) * fRatio));
                }
                catch (ArgumentOutOfRangeException) { }
                // The widths after scaling are recorded so the next call can spot columns resized
                // in between.
                aLst_ColumnWidthChange.Clear();
                for (int i = 1; i <= 3; i++)
                    aLst_ColumnWidthChange.Add(gvData.dataGridview.Columns[i].Width.ToString());
            }
        }
        #endregion
        #region Text Style
        /// <summary>
        /// Sets the text style.
        /// </summary>
        private void SetTextStyle()
        {
            // Applies theme colours and the normal 13 font to the form, buttons and select-all
            // box; the grid's font is handled by FontSize.
            this.BackColor = CommonStyle.GetInstance().Form_Background;
            Font fontNormal13 = CommonStyle.GetInstance().HiragiFontNormal13;
            this.chkSelectAll.ForeColor = CommonStyle.GetInstance().CnAccuracyAvailableMaxLevellblColor;
            this.btnApply.Font = fontNormal13;
            this.btnCancel.Font = fontNormal13;
            this.btnInvertSelection.Font = fontNormal13;
            this.chkSelectAll.Font = fontNormal13;
            this.btnApply.EnableFocus = true;
            this.btnCancel.EnableFocus = true;
            this.btnInvertSelection.EnableFocus = true;

        }
        #endregion
    }
}
