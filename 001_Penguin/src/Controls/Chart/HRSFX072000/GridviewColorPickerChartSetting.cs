/*
 * Shows a three-column grid of chart display settings, one row per item: a localized title, a
 * color picker cell and a font size drop-down. It copies these values to and from
 * cChartDetailSetting and cCharttdSettingCommon objects. The constructor builds the container
 * controls and the grid but leaves the grid with no rows. ApplyLanguage creates the 25 rows and
 * sets their titles, so it must run before loadDataFromObject, saveDataToObject or the
 * TurningPoint properties touch a row. Row positions are shared by ColorKeys, the
 * CHART_SETTING_ITEMS enum and the literal indexes in each method, so all three must keep the same
 * order. Entering a size cell rebinds every size list and opens that cell's drop-down at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Penguin.AppCode.Chart;
using Penguin.AppCode;
using Penguin.Controls.CustomControl;
using Penguin.Controls.HRSFX060000;
using Penguin.Controls.HRSFX070000;

namespace Penguin.Controls.Chart.HRSFX072000
{
    public class GridviewColorPickerChartSetting : VirtualChartControl
    {
        /// <summary>
        /// Height in pixels of each row that ApplyLanguage adds.
        /// </summary>
        private const int HEIGHT_ROW = 23;
        /// <summary>
        /// Number of grid rows. It equals the 25 entries of ColorKeys and of CHART_SETTING_ITEMS,
        /// and both ApplyLanguage and loadDataFromObject walk rows 0 to ROWS - 1.
        /// </summary>
        private const int ROWS = 25;
        /// <summary>
        /// Same boundary as the literal 20 in loadDataFromObject: from row index 20 on, the color
        /// cell is hidden and only a size is kept.
        /// </summary>
        private const int HIDE_COLOR_FROM_INDEX = 20;

        #region # MEMBERS #

        /// <summary>
        /// Content title keys
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX072000));
        /// <summary>
        /// Resource keys for the row titles, indexed by row: entry i titles row i, in the same
        /// order as CHART_SETTING_ITEMS. Inserting a key means moving the enum member and every
        /// literal row index with it.
        /// </summary>
        private string[] ColorKeys = {
            "HRSFX072000_divPriceAxisText",
            "HRSFX072000_divPriceAndTimeAxisBG",
            "HRSFX072000_divPriceCrosslineBorder",
            "HRSFX072000_divPriceCrosslineBG",
            "HRSFX072000_divPriceCrosslineText",
            "HRSFX072000_divTimeCrosslineBorder",
            "HRSFX072000_divTimeCrosslineBG",
            "HRSFX072000_divTimeCrosslineText",
            "HRSFX072000_divTimeAxisText",
            "HRSFX072000_divCurrentRateBorder",
            "HRSFX072000_divCurrentRateBG",
            "HRSFX072000_divCurrentRateText",
            "HRSFX072000_divDisplayTechnicalDetailBG",
            "HRSFX072000_divDisplayTechnicalText",
            "HRSFX072000_divTopLeft4ValueBG",
            "HRSFX072000_divTopLeft4ValueText",
            "HRSFX072000_divBottomLeft4ValueBG",
            "HRSFX072000_divBottomLeft4ValueText",
            "HRSFX072000_divTurningUpPriceText",
            "HRSFX072000_divTurningDownPriceText",
            "HRSFX072000_divHorizontalLine",
            "HRSFX072000_divVerticalLine",
            "HRSFX072000_divFiboRetraceValue",
            "HRSFX072000_divFiboFanValue",
            "HRSFX072000_divFiboExpanValue"
        };

        /// <summary>
        /// Reads or writes the color cell (column 1) of row 18, the same cell saveDataToObject
        /// copies to ColorPointMountain. The row must already exist, so ApplyLanguage must have
        /// run.
        /// </summary>
        public System.Drawing.Color TurningPointUp
        {
            get { return ((DataGridviewColoPickerCell)dgvMain.Rows[(int)CHART_SETTING_ITEMS.TURNING_UP_TEXT_COLOR].Cells[1]).ForeColor; }
            set { ((DataGridviewColoPickerCell)dgvMain.Rows[(int)CHART_SETTING_ITEMS.TURNING_UP_TEXT_COLOR].Cells[1]).ForeColor = value; }
        }
        /// <summary>
        /// Same as TurningPointUp, but for row 19, whose color is saved to ColorPointValley.
        /// </summary>
        public System.Drawing.Color TurningPointDown
        {
            get { return ((DataGridviewColoPickerCell)dgvMain.Rows[(int)CHART_SETTING_ITEMS.TURNING_DOWN_TEXT_COLOR].Cells[1]).ForeColor; }
            set { ((DataGridviewColoPickerCell)dgvMain.Rows[(int)CHART_SETTING_ITEMS.TURNING_DOWN_TEXT_COLOR].Cells[1]).ForeColor = value; }
        }

        /// <summary>
        /// Names each grid row index. The implicit values run from 0 to 24, so member order is row
        /// order. loadDataFromObject switches on these values, while saveDataToObject,
        /// UpdateGridDataSource and SetZiseValue use the matching literal indexes.
        /// </summary>
        enum CHART_SETTING_ITEMS
        {
            PRICE_AXIS_TEXT_COLOR,
            PRICE_AND_TIME_AXIS_BG_COLOR,

            BORDER_OF_PRICE_CROSSLINE_COLOR,
            PRICE_CROSSLINE_BG_COLOR,
            PRICE_CROSSLINE_TEXT_COLOR,

            BORDER_OF_TIME_CROSSLINE_COLOR,
            TIME_CROSSLINE_BG_COLOR,
            TIME_CROSSLINE_TEXT_COLOR,

            TIME_AXIS_TEXT_COLOR,

            CURRENT_RATE_BORDER_COLOR,
            CURRENT_RATE_BG_COLOR,
            CURRENT_RATE_TEXT_COLOR,

            DISPLAY_TECHNICAL_DETAIL_BG_COLOR,
            DISPLAY_TECHNICAL_TEXT_COLOR,
            TOP_LEFT_4VALUE_BG_COLOR,
            TOP_LEFT_4VALUE_TEXT_COLOR,
            BOTTOM_LEFT_4VALUE_BG_COLOR,
            BOTTOM_LEFT_4VALUE_TEXT_COLOR,
            /// <summary>
            /// Rows 18 and 19 (this member and the next) take their size list from
            /// CreateDataForColumnSizeTurningUpDown.
            /// </summary>
            TURNING_UP_TEXT_COLOR,
            TURNING_DOWN_TEXT_COLOR,

            /// <summary>
            /// Rows 20 and 21 take their size list from CreateDataForColumnSizeHorVerLine. From row
            /// 20 on, the color cell is hidden.
            /// </summary>
            HORIZONTAL_LINE_TEXT_COLOR,
            VERTICAL_LINE_TEXT_COLOR,

            FIBO_RETRACE_TEXT_COLOR,
            FIBO_FAN_TEXT_COLOR,
            FIBO_EXPAN_TEXT_COLOR
        }

        #endregion

        #region # CONSTRUCTOR #

        /// <summary>
        /// InitializeComponent must run first, because InitDatagridview adds the grid to
        /// panelContainer, which InitializeComponent creates. The grid is then left with no rows
        /// until ApplyLanguage adds them.
        /// </summary>
        public GridviewColorPickerChartSetting()
        {
            InitializeComponent();
            InitDatagridview();

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            //Clear Data
            dgvMain.Rows.Clear();
        }

        #endregion

        #region # FUNCTION #
        
        /// <summary>
        /// Builds the grid and its three columns in code and places the grid inside panelContainer.
        /// The order in which columns are added fixes the cell indexes the rest of the class uses:
        /// 0 for the title, 1 for the color picker and 2 for the size.
        /// </summary>
        private void InitDatagridview()
        {
            dgvMain = new CustomDataGridview(null, false);
            ColumnSize = new DataGridViewComboBoxColumn();
            ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnColorPicker = new DataGridviewColorPickerColumn();
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToResizeRows = false;
            this.dgvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMain.BackgroundColor = ThemeManager.GetInstance().BackColor;
            this.dgvMain.BgGridView = System.Drawing.Color.Empty;
            this.dgvMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMain.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvMain.ColumnHeadersHeight = 26;
            this.dgvMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMain.EnableHeadersVisualStyles = false;
            this.dgvMain.GridColor = System.Drawing.SystemColors.Control;
            this.dgvMain.IsBlueBorderLine = true;
            this.dgvMain.IsCellMouseEnter = false;
            this.dgvMain.IsChangeColumnHeaderColor = false;
            this.dgvMain.IsPackageCloseOrderGrid = false;
            this.dgvMain.IsParentFocus = false;
            this.dgvMain.IsResizeColumn = true;
            this.dgvMain.IsUserMultiSelect = true;
            this.dgvMain.Location = new System.Drawing.Point(1, 1);
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.dgvMain.ShowCellToolTips = false;
            // The grid sits at (1,1) inside the 412 x 362 panel, which leaves one pixel on each
            // side for the border that panelContainer_Paint draws: 1 + 410 + 1 = 412 and 1 + 360 +
            // 1 = 362.
            this.dgvMain.Size = new System.Drawing.Size(410, 360);
            this.dgvMain.TabIndex = 4;
            this.dgvMain.UserKeyDown = false;
            this.dgvMain.RowsDefaultCellStyle = CommonUtility.CreateCellStyle(DataGridViewContentAlignment.NotSet, ThemeManager.GetInstance().BackColor,
                                                   new Font(ThemeManager.GetInstance().Font.FontFamily, ThemeManager.GetInstance().Font.Size, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128))),
                                                   ThemeManager.GetInstance().ForeColors);
            this.dgvMain.ColumnHeadersDefaultCellStyle = CommonUtility.CreateCellStyle(DataGridViewContentAlignment.MiddleCenter, ThemeManager.GetInstance().HeaderBackColor,
                                                   new Font(ThemeManager.GetInstance().Font.FontFamily, ThemeManager.GetInstance().Font.Size, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128))),
                                                   ThemeManager.GetInstance().ForeColors);
            // Selection is undone on every change, and a size drop-down opens on every cell entry;
            // see the two handlers.
            this.dgvMain.SelectionChanged += new System.EventHandler(this.dgvMain_SelectionChanged);
            this.dgvMain.CellEnter += new DataGridViewCellEventHandler(this.dgvMain_CellEnter);

            //Column Name
            this.ColumnName.HeaderText = "ColumnName";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // With the grid 410 pixels wide, the title column gets 410 / 2 + 28 = 233. The color
            // column gets 410 / 4 - 55 = 47, because integer division gives 102 first. The size
            // column gets 410 / 4 = 102. That is 382 pixels in all.
            this.ColumnName.Width = dgvMain.Width / 2+28;
            this.ColumnName.MinimumWidth = 25;
            this.ColumnName.ReadOnly = true;

            //// Column Color
            this.ColumnColorPicker.HeaderText = "ColumnColorPicker";
            this.ColumnColorPicker.Name = "ColumnColorPicker";
            this.ColumnColorPicker.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnColorPicker.Width = dgvMain.Width / 4-55;
            this.ColumnColorPicker.MinimumWidth = 25;
            this.ColumnColorPicker.ReadOnly = true;

            //// Column size
            this.ColumnSize.HeaderText = "ColumnSize";
            this.ColumnSize.Name = "ColumnSize";
            this.ColumnSize.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnSize.Width = dgvMain.Width / 4;
            this.ColumnSize.MinimumWidth = 25;
            // The whole size column starts read-only, with no drop-down button. SetZiseValue turns
            // on editing and the button only for rows that are given a size, so the other rows
            // stay plain and cannot be edited.
            this.ColumnSize.ReadOnly = true;
            this.ColumnSize.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            this.ColumnSize.CellTemplate.Style.Padding = new Padding(1);
            this.ColumnSize.AutoComplete = false;
            
            // The add order sets column indexes 0, 1 and 2, which every Cells[1] and Cells[2]
            // access relies on.
            this.dgvMain.Columns.Add(this.ColumnName);
            this.dgvMain.Columns.Add(this.ColumnColorPicker);
            this.dgvMain.Columns.Add(this.ColumnSize);
            
            this.panelContainer.Controls.Add(this.dgvMain);
        }

        /// <summary>
        /// Runs on each cell entry. It rebinds every size list first, then asks the grid to edit
        /// the entered cell. Cells left read-only do not enter edit mode, so in this grid only the
        /// size cells opened by SetZiseValue yield a ComboBox editing control. For such a cell, the
        /// list is preselected with the cell's value and dropped open, so one click shows the
        /// choices.
        /// </summary>
        private void dgvMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            UpdateGridDataSource();
            dgvMain.BeginEdit(true);
            ComboBox comboBox = dgvMain.EditingControl as ComboBox;
            // The check e.RowIndex >= 0 keeps header cells out, and the as-cast skips any editing
            // control that is not a ComboBox.
            if (comboBox != null && e.RowIndex >= 0)
            {
                DataGridViewComboBoxCell cell = dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell;
                // The handler is added on each entry and removes itself when the list closes, so
                // subscriptions do not pile up on the reused editing control.
                comboBox.DropDownClosed += new EventHandler(this.comboBox_DropDownClosed);
                if (cell.Value != null)
                {
                    // The stored value is a string such as SetZiseValue writes, matched against
                    // the Value column of the bound table.
                    comboBox.SelectedValue = cell.Value.ToString();
                }
                comboBox.BackColor = System.Drawing.SystemColors.Control;
                comboBox.ForeColor = System.Drawing.SystemColors.ControlText;
                // Opens the list straight away instead of waiting for a second click.
                comboBox.DroppedDown = true;
            }
        }

        /// <summary>
        /// Gives every row's size cell a freshly built table, picked by row index with the same
        /// rule as SetZiseValue. Rows 18 and 19 get the turning list, rows 20 and 21 the line list,
        /// and all other rows the general list. Each call builds 25 new tables. Rows without a size
        /// also get a list, but they keep no drop-down button and stay read-only.
        /// </summary>
        private void UpdateGridDataSource()
        {
            for (int i = 0; i < dgvMain.Rows.Count ; i++)
            {
                DataGridViewComboBoxCell cell = dgvMain.Rows[i].Cells[2] as DataGridViewComboBoxCell;
                cell.DataSource = null;
                if (i == 18 || i == 19)
                {
                    DataTable dt = CreateDataForColumnSizeTurningUpDown();
                    cell.DataSource = dt;
                }
                else if (i == 20 || i == 21)
                {
                    DataTable dt = CreateDataForColumnSizeHorVerLine();
                    cell.DataSource = dt;
                }
                else
                {
                    DataTable dt = CreateDataForColumnSize();
                    cell.DataSource = dt;
                }
                // These member names must match the column names that the CreateDataForColumnSize
                // methods add through ConstantValue.CONST_TEXT and CONST_VALUE.
                cell.DisplayMember = "Text";
                cell.ValueMember = "Value";
            }
        }

        /// <summary>
        /// Once the list closes, SendKeys queues a Home keystroke to the active control, and then
        /// the handler detaches itself. Removing a newly created delegate works because delegates
        /// to the same method on the same instance compare equal.
        /// </summary>
        private void comboBox_DropDownClosed(object sender, EventArgs e)
        {
            SendKeys.Send("{HOME}");
            (sender as ComboBox).DropDownClosed -= new EventHandler(this.comboBox_DropDownClosed);
        }

        /// <summary>
        /// Always clear selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the grid free of highlighted cells by undoing each selection change at once.
            dgvMain.ClearSelection();
        }

        /// <summary>
        /// Returns the localized title of a row. The row must be within 0 to 24, the bounds of
        /// ColorKeys.
        /// </summary>
        private string getTitleRow(int row, CultureInfo _culInfo)
        {
            return rm.GetString(ColorKeys[row], _culInfo);
        }

        private void panelContainer_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle starts at (0,0) and is one pixel larger than the grid in each
            // direction. With the grid at (1,1) and 410 x 360, the outline falls on columns 0 and
            // 411 and on rows 0 and 361, just outside the grid.
            Size currentSize = new Size(this.dgvMain.Size.Width + 1, this.dgvMain.Size.Height + 1);
            Rectangle currenRec = new Rectangle(new Point(0, 0), currentSize);
            e.Graphics.DrawRectangle(new Pen(ThemeManager.GetInstance().ColorBorder), currenRec);
        }

        /// <summary>
        /// Apply langue with Grid view color
        /// </summary>
        /// <param name="info"></param>
        public override void ApplyLanguage(CultureInfo info)
        {
            // Besides localizing the headers, this is the only place rows are created. It fills
            // the grid up to ROWS rows, so it must run before any method that indexes rows.
            base.ApplyLanguage(info);
            this.groupBoxChartSetting.Text = rm.GetString("div_chartSettingBorder", info);
            this.ColumnName.HeaderText = rm.GetString("div_chartSettingName", info);
            this.ColumnColorPicker.HeaderText = rm.GetString("div_chartSettingColor", info);
            this.ColumnSize.HeaderText = rm.GetString("div_chartSettingSize", info);
            // Row shading alternates by index: even rows (0, 2, ...) take BackColor and odd rows
            // take HeaderBackColor.
            Color oddColor = ThemeManager.GetInstance().BackColor;
            Color evenColor = ThemeManager.GetInstance().HeaderBackColor;
            // Rows that already exist are kept and only get new titles. Missing rows are appended.
            for (int i = 0; i < ROWS; i++)
            {
                if (i < this.dgvMain.Rows.Count)
                {
                    // Titles are refreshed in place, so a language switch keeps the colors and
                    // sizes already loaded into the rows.
                    this.dgvMain.Rows[i].Cells[0].Value = getTitleRow(i, info);
                    continue;
                }
                DataGridViewRow row = new DataGridViewRow();
                row.Height = HEIGHT_ROW;
                row.DefaultCellStyle.BackColor = (i % 2 == 0) ? oddColor : evenColor;
                this.dgvMain.Rows.Add(row);
                // Rows 0 to i-1 already exist at this point, so Rows.Add appends at index i and
                // Rows[i] is the new row.
                this.dgvMain.Rows[i].Cells[0].Value = getTitleRow(i, info);
            }
        }

        /// <summary>
        /// Apply theme
        /// </summary>
        /// <param name="theme"></param>
        public override void ApplyTheme(int theme)
        {
            // Only the group box and panel are recolored here. The grid's colors come from
            // ThemeManager when InitDatagridview runs and when ApplyLanguage adds rows.
            base.ApplyTheme(theme);

            this.groupBoxChartSetting.TextColor = ThemeManager.GetInstance().ForeColors;
            this.groupBoxChartSetting.BorderColor = ThemeManager.GetInstance().ColorBorder;
            this.panelContainer.BackColor = ThemeManager.GetInstance().BackColor;
        }

        /// <summary>
        /// Size list for most rows: a two-column table in which the display text and the stored
        /// value are the same constant. The string written by SetZiseValue is therefore both shown
        /// and matched directly.
        /// </summary>
        private DataTable CreateDataForColumnSize()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(ConstantValue.CONST_TEXT);
            dt.Columns.Add(ConstantValue.CONST_VALUE);
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_TEN, ConstantValue.CONST_SIZE_TEN });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_ELEVEN, ConstantValue.CONST_SIZE_ELEVEN });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_TWELVE, ConstantValue.CONST_SIZE_TWELVE });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_THIRTEEN, ConstantValue.CONST_SIZE_THIRTEEN });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_ELEVEN_POINT_FIVE, ConstantValue.CONST_SIZE_ELEVEN_POINT_FIVE });
            dt.Rows.Add(new object[] { ConstantValue.CONST_FONT_SIZE_EIGHT_POINT_FIVE, ConstantValue.CONST_FONT_SIZE_EIGHT_POINT_FIVE });

            return dt;
        }

        /// <summary>
        /// Size list bound to rows 18 and 19, with its own set of size constants.
        /// </summary>
        private DataTable CreateDataForColumnSizeTurningUpDown()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(ConstantValue.CONST_TEXT);
            dt.Columns.Add(ConstantValue.CONST_VALUE);
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_FOURTEEN, ConstantValue.CONST_SIZE_FOURTEEN });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_SIXTEEN, ConstantValue.CONST_SIZE_SIXTEEN });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_TWENTY, ConstantValue.CONST_SIZE_TWENTY });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_EIGHTEEN, ConstantValue.CONST_SIZE_EIGHTEEN });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_TWENTY_TWO, ConstantValue.CONST_SIZE_TWENTY_TWO });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_TWENTY_FOUR, ConstantValue.CONST_SIZE_TWENTY_FOUR });

            return dt;
        }

        /// <summary>
        /// Size list bound to rows 20 and 21, with its own set of size constants.
        /// </summary>
        private DataTable CreateDataForColumnSizeHorVerLine()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(ConstantValue.CONST_TEXT);
            dt.Columns.Add(ConstantValue.CONST_VALUE);
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_FIFTEEN, ConstantValue.CONST_SIZE_FIFTEEN });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_EIGHTEEN, ConstantValue.CONST_SIZE_EIGHTEEN });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_TWENTY_ONE, ConstantValue.CONST_SIZE_TWENTY_ONE });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_TWELVE_POINT_TWENTY_FIVE, ConstantValue.CONST_SIZE_TWELVE_POINT_TWENTY_FIVE });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_FIFTEEN_POINT_FIVE, ConstantValue.CONST_SIZE_FIFTEEN_POINT_FIVE });
            dt.Rows.Add(new object[] { ConstantValue.CONST_SIZE_EIGHTEEN_POINT_FIVE, ConstantValue.CONST_SIZE_EIGHTEEN_POINT_FIVE });

            return dt;
        }

        /// <summary>
        /// Binds the row's size list, makes its size cell editable with a drop-down button and
        /// stores the size as text. The list is picked by the same index rule as
        /// UpdateGridDataSource, so the stored value is compared against an equal table both here
        /// and after the next cell entry rebinds it.
        /// </summary>
        private void SetZiseValue(int index,float _value)
        {
            // First Column Value
            if (index == 18 || index == 19)
            {
                DataTable dt = CreateDataForColumnSizeTurningUpDown();
                ((DataGridViewComboBoxCell)dgvMain.Rows[index].Cells[2]).DataSource = dt;
            }
            else if (index == 20 || index == 21)
            {
                DataTable dt = CreateDataForColumnSizeHorVerLine();
                ((DataGridViewComboBoxCell)dgvMain.Rows[index].Cells[2]).DataSource = dt;
            }
            else
            {
                DataTable dt = CreateDataForColumnSize();
                ((DataGridViewComboBoxCell)dgvMain.Rows[index].Cells[2]).DataSource = dt;
            }

            ((DataGridViewComboBoxCell)dgvMain.Rows[index].Cells[2]).DisplayMember = "Text";
            ((DataGridViewComboBoxCell)dgvMain.Rows[index].Cells[2]).ValueMember = "Value";
            ((DataGridViewComboBoxCell)dgvMain.Rows[index].Cells[2]).DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            ((DataGridViewComboBoxCell)dgvMain.Rows[index].Cells[2]).ReadOnly = false;
            // With visual styles off, or with ControlStyleHelper.IsCustomSchemeEnabled returning
            // false, the cell draws in the system flat style. Otherwise it keeps its style and
            // only gets ControlText as its text color.
            if (!Application.RenderWithVisualStyles ||
                !ControlStyleHelper.IsCustomSchemeEnabled())
            {
                ((DataGridViewComboBoxCell)dgvMain.Rows[index].Cells[2]).FlatStyle = FlatStyle.System;
            }
            else
            {
                ((DataGridViewComboBoxCell)dgvMain.Rows[index].Cells[2]).Style.ForeColor = System.Drawing.SystemColors.ControlText;
            }

            ((DataGridViewComboBoxCell)dgvMain.Rows[index].Cells[2]).Value = _value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get data from object
        /// </summary>
        /// <param name="obj"></param>
        public void loadDataFromObject(cChartDetailSetting obj, cCharttdSettingCommon obj_chartSettingCommon)
        {
            // Writes all 25 rows, so ApplyLanguage must have created them first; a shorter grid
            // makes Rows[rowIndex] throw.
            int rowIndex = 0;
            // Colors for rows 0 to 19, in row order: entries 0 to 17 come from obj, and entries 18
            // and 19 come from the common setting. There is no color for rows 20 to 24.
            Color[] colorValueArr = new Color[]{ 
                                                obj.PriceAxisTextColor,
                                                obj.PriceAxisAndTimeAxisBackgroundColor,
                                                obj.BorderOfPriceCrosslineColor,
                                                obj.PriceCrosslineBackgroundColor, 
                                                obj.PriceCrosslineTextColor,
                                                obj.BorderOfTimeCrosslineColor,
                                                obj.TimeCrosslineBackgroundColor,
                                                obj.TimeCrosslineTextColor,
                                                obj.TimeAxisTextColor,
                                                obj.CurrentRateBorderColor,
                                                obj.CurrentRateBackgroundColor,
                                                obj.CurrentRateTextColor,
                                                obj.DisplayTechnicalDetailBackgroundColor,
                                                obj.DisplayTechnicalTextColor,
                                                obj.TopLeft4ValueBackgroundColor,
                                                obj.TopLeft4ValueTextColor,
                                                obj.BottomLeft4ValueBackgroundColor,
                                                obj.BottomLeft4ValueTextColor,
                                                obj_chartSettingCommon.ColorPointMountain,
                                                obj_chartSettingCommon.ColorPointValley
                                                };
            // Sizes are written and parsed in the invariant culture, the form of the listed sizes
            // such as "11.5", whatever the current culture.
            for (; rowIndex < ROWS; rowIndex++)
            {

                // Rows 20 and above hide the color cell instead of reading colorValueArr. That
                // array has only 20 entries, so indexing it here would go out of range.
                if (rowIndex >= 20)
                {
                    ((DataGridviewColoPickerCell)dgvMain.Rows[rowIndex].Cells[1]).HideCell = true;
                }
                else
                {
                    ((DataGridviewColoPickerCell)dgvMain.Rows[rowIndex].Cells[1]).ForeColor = colorValueArr[rowIndex];
                }

                // Only the rows that carry a size are listed: 0, 4, 7, 8, 11, 13, 15, 17 and 18 to
                // 24, fifteen in all. The other ten rows never reach SetZiseValue, so their size
                // cell keeps the column's read-only, buttonless setup.
                switch (rowIndex)
                {
                        //Size text
                    case (int)CHART_SETTING_ITEMS.PRICE_AXIS_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.PriceAxisTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.PRICE_CROSSLINE_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.PriceCrossLineTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.TIME_CROSSLINE_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.TimeCrossLineTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.TIME_AXIS_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.TimeAxisTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.CURRENT_RATE_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.CurrentRateTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.DISPLAY_TECHNICAL_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.DisplayTechnicalTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.TOP_LEFT_4VALUE_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.TopLeft4ValueTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.BOTTOM_LEFT_4VALUE_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.BottomLeft4ValueTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.TURNING_UP_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.TurningUpPriceTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.TURNING_DOWN_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.TurningDownPriceTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.HORIZONTAL_LINE_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.HorizontalPriceTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.VERTICAL_LINE_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.VerticalPriceTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.FIBO_RETRACE_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.FiboRetraceValueTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.FIBO_FAN_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.FiboFanValueTextSize);
                        break;
                    case (int)CHART_SETTING_ITEMS.FIBO_EXPAN_TEXT_COLOR:
                        SetZiseValue(rowIndex, obj.FiboExpanValueTextSize);
                        break;
                }
            }
        }

        /// <summary>
        /// Save setting
        /// </summary>
        /// <param name="obj"></param>
        public void saveDataToObject(cChartDetailSetting obj,cCharttdSettingCommon obj_chartSettingCommon)
        {
            // Reads back the same cells that loadDataFromObject fills. Colors of rows 0 to 17 go
            // into obj, colors of rows 18 and 19 go into obj_chartSettingCommon, and the fifteen
            // sizes go into obj. The check only guards an empty grid; once rows exist, all 25 are
            // indexed. Each size cell read here needs a non-null Value, as SetZiseValue gives it,
            // for ToString and float.Parse to succeed.
            if (dgvMain.Rows.Count > 0)
            {
                //Price axis text
                obj.PriceAxisTextColor = ((DataGridviewColoPickerCell)dgvMain.Rows[0].Cells[1]).ForeColor;
                obj.PriceAxisTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[0].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                //Price and Time axis background color
                obj.PriceAxisAndTimeAxisBackgroundColor = ((DataGridviewColoPickerCell)dgvMain.Rows[1].Cells[1]).ForeColor;
                //Border of price crossline color
                obj.BorderOfPriceCrosslineColor = ((DataGridviewColoPickerCell)dgvMain.Rows[2].Cells[1]).ForeColor;
                //Price crossline background color
                obj.PriceCrosslineBackgroundColor = ((DataGridviewColoPickerCell)dgvMain.Rows[3].Cells[1]).ForeColor;
                //Price crossline text color
                obj.PriceCrosslineTextColor = ((DataGridviewColoPickerCell)dgvMain.Rows[4].Cells[1]).ForeColor;
                //Border of time crossline color
                obj.BorderOfTimeCrosslineColor = ((DataGridviewColoPickerCell)dgvMain.Rows[5].Cells[1]).ForeColor;
                //Time crossline background color
                obj.TimeCrosslineBackgroundColor = ((DataGridviewColoPickerCell)dgvMain.Rows[6].Cells[1]).ForeColor;
                //Time crossline text color
                obj.TimeCrosslineTextColor = ((DataGridviewColoPickerCell)dgvMain.Rows[7].Cells[1]).ForeColor;
                //Time axis text color
                obj.TimeAxisTextColor = ((DataGridviewColoPickerCell)dgvMain.Rows[8].Cells[1]).ForeColor;
                obj.TimeAxisTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[8].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                //Current rate
                obj.CurrentRateBorderColor = ((DataGridviewColoPickerCell)dgvMain.Rows[9].Cells[1]).ForeColor;
                obj.CurrentRateBackgroundColor = ((DataGridviewColoPickerCell)dgvMain.Rows[10].Cells[1]).ForeColor;
                obj.CurrentRateTextColor = ((DataGridviewColoPickerCell)dgvMain.Rows[11].Cells[1]).ForeColor;
                //Display technical detail
                obj.DisplayTechnicalDetailBackgroundColor = ((DataGridviewColoPickerCell)dgvMain.Rows[12].Cells[1]).ForeColor;
                obj.DisplayTechnicalTextColor = ((DataGridviewColoPickerCell)dgvMain.Rows[13].Cells[1]).ForeColor;
                obj.DisplayTechnicalTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[13].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                //Top left 4 value
                obj.TopLeft4ValueBackgroundColor = ((DataGridviewColoPickerCell)dgvMain.Rows[14].Cells[1]).ForeColor;
                obj.TopLeft4ValueTextColor = ((DataGridviewColoPickerCell)dgvMain.Rows[15].Cells[1]).ForeColor;
                obj.TopLeft4ValueTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[15].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                //Bottom left 4 value
                obj.BottomLeft4ValueBackgroundColor = ((DataGridviewColoPickerCell)dgvMain.Rows[16].Cells[1]).ForeColor;
                obj.BottomLeft4ValueTextColor = ((DataGridviewColoPickerCell)dgvMain.Rows[17].Cells[1]).ForeColor;
                obj.BottomLeft4ValueTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[17].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);

                // Set size for some cell . Because we have using list of DataGridViewComboxColumn
                obj.PriceCrossLineTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[4].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                obj.CurrentRateTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[11].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                obj.TimeCrossLineTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[7].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                // Rows 18 and 19 store their colors in the common setting object, the same split
                // that loadDataFromObject reads from.
                obj_chartSettingCommon.ColorPointMountain = ((DataGridviewColoPickerCell)dgvMain.Rows[18].Cells[1]).ForeColor;
                obj.TurningUpPriceTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[18].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                obj_chartSettingCommon.ColorPointValley = ((DataGridviewColoPickerCell)dgvMain.Rows[19].Cells[1]).ForeColor;
                obj.TurningDownPriceTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[19].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                // Rows 20 to 24 have no color to save, only a size.
                obj.HorizontalPriceTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[20].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                obj.VerticalPriceTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[21].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                obj.FiboRetraceValueTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[22].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                obj.FiboFanValueTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[23].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
                obj.FiboExpanValueTextSize = float.Parse((((DataGridViewComboBoxCell)dgvMain.Rows[24].Cells[2]).Value).ToString(), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// When disposing managed resources, disposes the components container if it is set, then
        /// lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the group box and the panel inside it; the grid is added later by
        /// InitDatagridview. Layout is suspended during setup and then resumed without forcing an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxChartSetting = new CustomGroupBox();
            this.panelContainer = new CustomControl.CustomPanel();
            this.groupBoxChartSetting.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxChartSetting
            // 
            this.groupBoxChartSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top
                            | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxChartSetting.BorderColor = System.Drawing.Color.Black;
            this.groupBoxChartSetting.BorderSize = 1;
            this.groupBoxChartSetting.Controls.Add(this.panelContainer);
            this.groupBoxChartSetting.Location = new System.Drawing.Point(0, 0);
            this.groupBoxChartSetting.Name = "groupBoxChartSetting";
            this.groupBoxChartSetting.Size = new System.Drawing.Size(425, 397);
            this.groupBoxChartSetting.TabIndex = 0;
            this.groupBoxChartSetting.Text = "Chart setting";
            this.groupBoxChartSetting.TextColor = System.Drawing.Color.Black;
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top
                            | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContainer.AutoScroll = true;
            this.panelContainer.Location = new System.Drawing.Point(6, 29);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(412, 362);
            this.panelContainer.TabIndex = 0;
            this.panelContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.panelContainer_Paint);
            // 
            // GridviewColorPickerChartSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxChartSetting);
            this.Name = "GridviewColorPickerChartSetting";
            this.Size = new System.Drawing.Size(425, 400);
            this.groupBoxChartSetting.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region # COMPONENTS #
        /// <summary>
        /// Column index 2, the size drop-down.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnSize;

        /// <summary>
        /// Column index 0, the read-only row title.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;

        /// <summary>
        /// Column index 1, the color picker. Its cells are cast to DataGridviewColoPickerCell to
        /// read and write ForeColor.
        /// </summary>
        private DataGridviewColorPickerColumn ColumnColorPicker;

        /// <summary>
        /// Built in InitDatagridview rather than in InitializeComponent, and placed inside
        /// panelContainer.
        /// </summary>
        private CustomDataGridview dgvMain;

        private IContainer components;

        #endregion

        #region # UI CONTROL #



        /// <summary>
        /// Outer frame whose title is set by ApplyLanguage and whose colors are set by ApplyTheme.
        /// </summary>
        private CustomGroupBox groupBoxChartSetting;
        /// <summary>
        /// Declared as Panel but created as a CustomPanel. It holds the grid and paints the grid's
        /// border.
        /// </summary>
        private System.Windows.Forms.Panel panelContainer;
        #endregion
    }
}
