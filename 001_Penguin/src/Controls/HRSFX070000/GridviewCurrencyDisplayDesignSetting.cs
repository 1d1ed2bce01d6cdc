/*
 * Shows every currency pair from the master collection as one row in a seven-column grid. The
 * columns, by index, are symbol, text-color check, text-color picker, bold, italic, background
 * check and background picker. The constructor builds the controls, applies localized texts, fills
 * the grid and then applies the theme. Edits restyle the symbol cell as a live preview through
 * UpdateStyleForCell. Save copies the grid back into the master list row by row, so grid rows must
 * stay in the same order as that list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Penguin.Controls.Components;
using System.Resources;
using System.Drawing.Drawing2D;
using System.Globalization;
using Penguin.AppCode;
namespace Penguin.Controls.HRSFX070000
{
    /// <summary>
    /// leftside-1---2nd content design
    /// </summary>
    public class GridviewCurrencyDisplayDesignSetting : GridviewDesignSetting
    {
        #region Variable
        /// <summary>
        /// Applied to each row, and used as the row height in dgvMain_Paint when the grid has no
        /// rows.
        /// </summary>
        private const int HEIGHT_ROW = 23;
        /// <summary>
        /// One ColorSetting per entry of settingKindNames, created by casting each index to
        /// ColorSettingKindEnum.
        /// </summary>
        private List<AppCode.Data.Setting.ColorSetting> colorSettingList;
        private ResourceManager rm;
        private CustomGroupBox customGroupBoxOutline;
        private Components.PCButton btnDefaultValue;
        private DataGridViewTextBoxColumn ColumnCurrencyText;
        private DataGridViewCheckBoxColumn ColumnTextColorCheckBox;
        private DataGridviewColorPickerColumn ColumnTextColorPicker;
        private DataGridViewCheckBoxColumn ColumnBoldCheckBox;
        private DataGridViewCheckBoxColumn ColumnItalicCheckBox;
        private DataGridViewCheckBoxColumn ColumnBackgroundColorCheckBox;
        private DataGridviewColorPickerColumn ColumnBackgroundColorPicker;
        private MultiCheckBoxDataGridview dgvMain;
        private CultureInfo culInfo;
        #endregion

        #region Construction & initialization
        public GridviewCurrencyDisplayDesignSetting(ResourceManager rma, CultureInfo cl)
            : base()
        {
            rm = rma;
            culInfo = cl;
            colorSettingList = new List<AppCode.Data.Setting.ColorSetting>();
            for (int id = 0; id < AppCode.Data.Setting.ColorSetting.settingKindNames.Length; id++)
            {
                AppCode.Data.Setting.ColorSetting item = new AppCode.Data.Setting.ColorSetting((AppCode.Data.Setting.ColorSetting.ColorSettingKindEnum)id);
                colorSettingList.Add(item);
            }
            // InitializeComponent must run first, because setupControlsEN sets texts on the
            // controls it creates and fills the grid.
            InitializeComponent();
            setupControlsEN();
        }

        /// <summary>
        /// A null or empty master list returns early, which leaves the grid empty and the change
        /// handlers unattached.
        /// </summary>
        private void InitDatagridview()
        {
            dgvMain.Rows.Clear();
            var CODE = ThemeManager.CurrentTheme.DgvGirdviewCurrencyDisplay;
            var CODE_P = ThemeManager.CurrentTheme.DgvGirdviewCurrencyDisplayOdd;

            List<AppCode.Data.Collection.CURRENCYPAIR> CurencyPairLists = AppCode.Data.Collection.CurencyPairs.Instance().Master;

            if (CurencyPairLists == null || CurencyPairLists.Count == 0) return;
            dgvMain.Rows.Clear();
            for (int rowid = 0; rowid < CurencyPairLists.Count; rowid++)
            {
                DataGridViewRow newrow = new DataGridViewRow();
                newrow.Height = HEIGHT_ROW;
                // Alternates the row background color, e.g. rowid 0 gets CODE and rowid 1 gets
                // CODE_P.
                newrow.DefaultCellStyle.BackColor = rowid % 2 == 0 ? CODE : CODE_P;
                dgvMain.Rows.Add(newrow);

                dgvMain.Rows[rowid].Cells[0].Value = CurencyPairLists[rowid].SymbolText;

                dgvMain.Rows[rowid].Cells[1].Value = CurencyPairLists[rowid].IsChangeTextColor;
                // Picker colors are stored on the cell instance through its ForeColor property,
                // not through Value.
                var temp1 = dgvMain.Rows[rowid].Cells[2] as DataGridviewColoPickerCell;
                temp1.ForeColor = CurencyPairLists[rowid].ColorTextColor;

                dgvMain.Rows[rowid].Cells[3].Value = CurencyPairLists[rowid].IsBold;
                dgvMain.Rows[rowid].Cells[4].Value = CurencyPairLists[rowid].IsItalic;

                dgvMain.Rows[rowid].Cells[5].Value = CurencyPairLists[rowid].IsChangeBackgroundColor;
                var temp2 = dgvMain.Rows[rowid].Cells[6] as DataGridviewColoPickerCell;
                temp2.ForeColor = CurencyPairLists[rowid].ColorBackgroundColor;
                // Runs after all values are set, because it casts the Values of cells 1, 3, 4 and
                // 5 to bool.
                UpdateStyleForCell(rowid);
            }

            // Attached only after filling, so the Value assignments above do not raise these
            // handlers.
            dgvMain.CellContentClick += new DataGridViewCellEventHandler(DgvMain_CellContentClick);
            dgvMain.CellValueChanged += new DataGridViewCellEventHandler(DgvMain_CellValueChanged);
        }

        /// <summary>
        /// Keeps bold and italic exclusive by relying on their columns being adjacent (3 and 4).
        /// Checking bold clears index+1, and checking italic clears index-1. That clearing raises
        /// this handler again with false, which changes nothing more, and then every change
        /// restyles the row's symbol cell.
        /// </summary>
        private void DgvMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvMain.Columns[e.ColumnIndex].Name == this.ColumnBoldCheckBox.Name)
            {
                if ((bool)dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == true)
                {
                    dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = false;
                }
            }
            else if (dgvMain.Columns[e.ColumnIndex].Name == this.ColumnItalicCheckBox.Name)
            {
                if ((bool)dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == true)
                {
                    dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value = false;
                }
            }
            UpdateStyleForCell(e.RowIndex);
        }

        private void DgvMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the pending edit so that a checkbox click raises CellValueChanged right
            // away, instead of waiting until focus leaves the cell.
            dgvMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        //The function to setup the text for each object
        private void setupControlsEN()
        {
            this.btnDefaultValue.Text = rm.GetString("btnDefaultValue", culInfo);
            // The tooltip is created only when the workspace tooltip flag is set at construction
            // time.
            if (AppCode.Data.Workspace.TooltipVisible)
            {
                ToolTip toolTip1 = new ToolTip();
                string btnDefaultValue_TooltipTitle = rm.GetString("btnDefaultValue_TooltipTitle", culInfo);
                toolTip1.SetToolTip(this.btnDefaultValue, btnDefaultValue_TooltipTitle);
            }
            // The group caption's resource key is the settingKindNames entry at the
            // CurrencyPairList index.
            this.customGroupBoxOutline.Text = rm.GetString(AppCode.Data.Setting.ColorSetting.settingKindNames[(int)AppCode.Data.Setting.ColorSetting.ColorSettingKindEnum.CurrencyPairList], culInfo);
            this.ColumnCurrencyText.HeaderText = rm.GetString("ColumnName", culInfo);
            this.ColumnTextColorPicker.HeaderText = rm.GetString("ColumnTextColor", culInfo);
            this.ColumnBackgroundColorPicker.HeaderText = rm.GetString("ColumnBG", culInfo);
            this.ColumnTextColorCheckBox.HeaderText = rm.GetString("ColumnTextStatus", culInfo);
            this.ColumnBoldCheckBox.HeaderText = rm.GetString("ColumnBold", culInfo);
            this.ColumnItalicCheckBox.HeaderText = rm.GetString("ColumnItalic", culInfo);
            this.ColumnBackgroundColorCheckBox.HeaderText = rm.GetString("ColumnBGStatus", culInfo);
            // The grid is filled here, once, after the headers get their localized texts.
            InitDatagridview();
            SetThemes();
        }
        private void SetThemes()
        {
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.customGroupBoxOutline.BorderColor = ThemeManager.CurrentTheme.BorderDataGridview;
            this.customGroupBoxOutline.TextColor = ThemeManager.CurrentTheme.Itemcolorsheader;
            this.BackColor = ThemeManager.CurrentTheme.ColorBackgroundDefault;

            btnDefaultValue.EnableFocus = true;
        }
        #endregion

        #region method public
        public override void GetData()
        {
        }

        /// <summary>
        /// Writes rows back by index into the same master list used by InitDatagridview. Color
        /// values come from the picker cells' ForeColor, and flag values come from casting the cell
        /// Values to bool.
        /// </summary>
        public override void Save()
        {
            //update
            List<AppCode.Data.Collection.CURRENCYPAIR> CurencyPairLists = AppCode.Data.Collection.CurencyPairs.Instance().Master;
            // With no master entries there are no rows to read, so nothing is written.
            if (CurencyPairLists == null || CurencyPairLists.Count == 0)
                return;
           
            for (int rowid = 0; rowid < CurencyPairLists.Count; rowid++)
            {
                CurencyPairLists[rowid].IsChangeTextColor = (bool)dgvMain.Rows[rowid].Cells[1].Value;
                var temp1 = dgvMain.Rows[rowid].Cells[2] as DataGridviewColoPickerCell;
                CurencyPairLists[rowid].ColorTextColor = temp1.ForeColor;

                CurencyPairLists[rowid].IsBold = (bool)dgvMain.Rows[rowid].Cells[3].Value;
                CurencyPairLists[rowid].IsItalic = (bool)dgvMain.Rows[rowid].Cells[4].Value;

                CurencyPairLists[rowid].IsChangeBackgroundColor = (bool)dgvMain.Rows[rowid].Cells[5].Value;
                var temp2 = dgvMain.Rows[rowid].Cells[6] as DataGridviewColoPickerCell;
                CurencyPairLists[rowid].ColorBackgroundColor = temp2.ForeColor;
            }
        }

        #endregion

        #region method private
        /// <summary>
        /// The order in which columns are added fixes the indices 0–6 used throughout this class.
        /// The later headerDefaultStyle and the height of 22 replace the header style and the
        /// height of 26 set earlier on dgvMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.customGroupBoxOutline = new Penguin.Controls.CustomGroupBox();
            this.dgvMain = new MultiCheckBoxDataGridview();
            this.btnDefaultValue = new Components.PCButton();
            this.ColumnCurrencyText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTextColorCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnTextColorPicker = new Penguin.Controls.HRSFX070000.DataGridviewColorPickerColumn();
            this.ColumnBoldCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnItalicCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnBackgroundColorCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnBackgroundColorPicker = new Penguin.Controls.HRSFX070000.DataGridviewColorPickerColumn();
            this.customGroupBoxOutline.SuspendLayout();
            this.SuspendLayout();
            // 
            // customGroupBoxOutline
            // 
            this.customGroupBoxOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customGroupBoxOutline.BorderColor = System.Drawing.Color.Black;
            this.customGroupBoxOutline.BorderSize = 1;
            this.customGroupBoxOutline.Controls.Add(this.dgvMain);
            this.customGroupBoxOutline.Location = new System.Drawing.Point(3, 3);
            this.customGroupBoxOutline.Name = "customGroupBoxOutline";
            this.customGroupBoxOutline.Size = new System.Drawing.Size(290, 388);
            this.customGroupBoxOutline.TabIndex = 1;
            this.customGroupBoxOutline.TextColor = System.Drawing.Color.Black;
            this.customGroupBoxOutline.Paint += new System.Windows.Forms.PaintEventHandler(this.customGroupBoxOutline_Paint);
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToResizeRows = false;
            this.dgvMain.AllowUserToResizeColumns = false;
            this.dgvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMain.BackgroundColor = Penguin.AppCode.ThemeManager.CurrentTheme.ColorLayerContentPanel;
            this.dgvMain.BgGridView = System.Drawing.Color.Empty;
            this.dgvMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMain.ColumnHeadersHeight = 26;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMain.EnableHeadersVisualStyles = false;
            this.dgvMain.GridColor = System.Drawing.SystemColors.Control;
            this.dgvMain.IsBlueBorderLine = true;
            this.dgvMain.IsParentFocus = false;
            this.dgvMain.IsResizeColumn = false;
            this.dgvMain.IsUserMultiSelect = true;
            this.dgvMain.Location = new System.Drawing.Point(5, 18);
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.dgvMain.ShowCellToolTips = false;
            this.dgvMain.Size = new System.Drawing.Size(279, 365);
            this.dgvMain.TabIndex = 4;
            this.dgvMain.UserKeyDown = false;
            this.dgvMain.ColumnHeadersDefaultCellStyle = CommonUtility.CreateCellStyle(DataGridViewContentAlignment.MiddleCenter,
                                                                               ThemeManager.CurrentTheme.DataGridColumnHeadersDefaultCellStyleBGColor,
                                                                               new System.Drawing.Font(ThemeManager.CurrentTheme.BoldFont.FontFamily, ThemeManager.CurrentTheme.BoldFont.Size, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))),
                                                                               ThemeManager.CurrentTheme.Itemcolorsheader
                                                                               );
            this.dgvMain.SelectionChanged += new System.EventHandler(this.dgvMain_SelectionChanged);
            this.dgvMain.Paint += new PaintEventHandler(dgvMain_Paint);
            this.dgvMain.Columns.Add(this.ColumnCurrencyText);
            this.dgvMain.Columns.Add(this.ColumnTextColorCheckBox);
            this.dgvMain.Columns.Add(this.ColumnTextColorPicker);
            this.dgvMain.Columns.Add(this.ColumnBoldCheckBox);
            this.dgvMain.Columns.Add(this.ColumnItalicCheckBox);
            this.dgvMain.Columns.Add(this.ColumnBackgroundColorCheckBox);
            this.dgvMain.Columns.Add(this.ColumnBackgroundColorPicker);
            this.dgvMain.AdvancedCellBorderStyle.Left = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
            this.dgvMain.AdvancedCellBorderStyle.Right = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
            this.dgvMain.AdvancedCellBorderStyle.Top = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
            this.dgvMain.AdvancedCellBorderStyle.Bottom = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.None;
            // 
            // ColumnCurrencyText
            // 
            this.ColumnCurrencyText.HeaderText = "             TextHere";
            this.ColumnCurrencyText.Name = "ColumnTxtDp";
            this.ColumnCurrencyText.MinimumWidth = 25;
            this.ColumnCurrencyText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnCurrencyText.Width = 100;
            this.ColumnCurrencyText.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnCurrencyText.DefaultCellStyle.ForeColor = ThemeManager.CurrentTheme.TextColorLabel;
            this.ColumnCurrencyText.ReadOnly = true;
            // 
            // ColumnTextColorCheckBox
            // 
            this.ColumnTextColorCheckBox.HeaderText = "             TextHere";
            this.ColumnTextColorCheckBox.Name = "ColumnTextColor";
            this.ColumnTextColorCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnTextColorCheckBox.Width = 80;
            this.ColumnTextColorCheckBox.MinimumWidth = 25;
            this.ColumnTextColorCheckBox.ReadOnly = true;
            // 
            // ColumnTextColorPicker
            // 
            this.ColumnTextColorPicker.HeaderText = "    TextHere";
            this.ColumnTextColorPicker.Name = "ColumnTCBColorPicker";
            this.ColumnTextColorPicker.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnTextColorPicker.Width = 60;
            this.ColumnTextColorPicker.MinimumWidth = 25;
            this.ColumnTextColorPicker.ReadOnly = true;
            // 
            // ColumnBoldCheckBox
            // 
            this.ColumnBoldCheckBox.HeaderText = "             TextHere";
            this.ColumnBoldCheckBox.Name = "ColumnBold";
            this.ColumnBoldCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnBoldCheckBox.Width = 60;
            this.ColumnBoldCheckBox.MinimumWidth = 25;
            this.ColumnBoldCheckBox.ReadOnly = true;
            // 
            // ColumnItalicCheckBox
            // 
            this.ColumnItalicCheckBox.HeaderText = "             TextHere";
            this.ColumnItalicCheckBox.Name = "ColumnItalic";
            this.ColumnItalicCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnItalicCheckBox.Width = 60;
            this.ColumnItalicCheckBox.MinimumWidth = 25;
            this.ColumnItalicCheckBox.ReadOnly = true;
            // 
            // ColumnBackgroundColorCheckBox
            // 
            this.ColumnBackgroundColorCheckBox.HeaderText = "             TextHere";
            this.ColumnBackgroundColorCheckBox.Name = "ColumnBackgroundColor";
            this.ColumnBackgroundColorCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnBackgroundColorCheckBox.Width = 80;
            this.ColumnBackgroundColorCheckBox.MinimumWidth = 25;
            this.ColumnBackgroundColorCheckBox.ReadOnly = true;
            // 
            // ColumnBackgroundColorPicker
            // 
            this.ColumnBackgroundColorPicker.HeaderText = "    TextHere";
            this.ColumnBackgroundColorPicker.Name = "ColumnBCBColorPicker";
            this.ColumnBackgroundColorPicker.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnBackgroundColorPicker.Width = 60;
            this.ColumnBackgroundColorPicker.MinimumWidth = 25;
            this.ColumnBackgroundColorPicker.ReadOnly = true;
            // 
            // btnDefaultValue
            // 
            this.btnDefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultValue.BackColor = System.Drawing.Color.Transparent;
            this.btnDefaultValue.Location = new System.Drawing.Point(200, 397);
            this.btnDefaultValue.Name = "btnDefaultValue";
            this.btnDefaultValue.ReadOnly = false;
            this.btnDefaultValue.Size = new System.Drawing.Size(90, 21);
            this.btnDefaultValue.TabIndex = 2;
            this.btnDefaultValue.Text = "DefaultValue";
            this.btnDefaultValue.UseVisualStyleBackColor = true;
            this.btnDefaultValue.Click += new System.EventHandler(this.btnDefaultValue_Click);
            //
            var headerDefaultStyle = new DataGridViewCellStyle();
            headerDefaultStyle.BackColor = ThemeManager.CurrentTheme.DataGridColumnHeadersDefaultCellStyleBGColor;
            headerDefaultStyle.ForeColor = ThemeManager.CurrentTheme.Itemcolorsheader;
            headerDefaultStyle.Font = ThemeManager.CurrentTheme.HeaderFont;
            headerDefaultStyle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            headerDefaultStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvMain.ColumnHeadersDefaultCellStyle = headerDefaultStyle;
            this.dgvMain.ColumnHeadersHeight = 22;
            this.dgvMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            // 
            // GridviewCurrencyDisplayDesignSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btnDefaultValue);
            this.Controls.Add(this.customGroupBoxOutline);
            this.Name = "GridviewCurrencyDisplayDesignSetting";
            this.Size = new System.Drawing.Size(293, 420);
            this.customGroupBoxOutline.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region event
        /// <summary>
        /// Resets every row to defaults: all checks false, the text picker set to the theme label
        /// color and the background picker set to white. The symbol cell takes the theme label
        /// color, plus the back color and font of its row's text-color check cell. Invalidate
        /// repaints the picker squares, whose ForeColor changes raise no event.
        /// </summary>
        private void btnDefaultValue_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvMain.Rows.Count; i++)
            {
                dgvMain.Rows[i].Cells[0].Style.ForeColor = ThemeManager.CurrentTheme.TextColorLabel;
                dgvMain.Rows[i].Cells[0].Style.BackColor = dgvMain.Rows[i].Cells[1].Style.BackColor;
                dgvMain.Rows[i].Cells[0].Style.Font = dgvMain.Rows[i].Cells[1].Style.Font;

                dgvMain.Rows[i].Cells[1].Value = false;
                var temp1 = dgvMain.Rows[i].Cells[2] as DataGridviewColoPickerCell;
                temp1.ForeColor = ThemeManager.CurrentTheme.TextColorLabel;

                dgvMain.Rows[i].Cells[3].Value = false;
                dgvMain.Rows[i].Cells[4].Value = false;

                dgvMain.Rows[i].Cells[5].Value = false;
                var temp2 = dgvMain.Rows[i].Cells[6] as DataGridviewColoPickerCell;
                temp2.ForeColor = Color.White;
            }
            dgvMain.Invalidate();
        }
        #endregion

        #region datagridview
        public override void UpdateColorLeftList()
        {
        }

        /// <summary>
        /// Derives the symbol cell's preview from the row. With the text check set, its text uses
        /// the text picker color; otherwise it uses the theme label color. With the background
        /// check set, it uses the background picker color; otherwise it uses the back color of cell
        /// 1's style. Bold takes precedence over italic through the else-if. The font is always
        /// rebuilt from the theme BoldFont with the chosen style, so Regular gives a non-bold font.
        /// </summary>
        private void UpdateStyleForCell(int rowIndex)
        {
            FontStyle fs = FontStyle.Regular;
            DataGridViewRow rw = dgvMain.Rows[rowIndex];
            if ((bool)rw.Cells[1].Value == true)
            {
                rw.Cells[0].Style.ForeColor = (rw.Cells[2] as DataGridviewColoPickerCell).ForeColor;
            }
            else
            {
                rw.Cells[0].Style.ForeColor = ThemeManager.CurrentTheme.TextColorLabel;
            }

            if ((bool)rw.Cells[5].Value == true)
            {
                rw.Cells[0].Style.BackColor = (rw.Cells[6] as DataGridviewColoPickerCell).ForeColor;
            }
            else
            {
                rw.Cells[0].Style.BackColor = rw.Cells[1].Style.BackColor;
            }

            if ((bool)rw.Cells[3].Value == true)
            {
                fs = FontStyle.Bold;
            }
            else if ((bool)rw.Cells[4].Value == true)
            {
                fs = FontStyle.Italic;
            }
            rw.Cells[0].Style.Font = new Font(ThemeManager.CurrentTheme.BoldFont, fs);
            dgvMain.Invalidate();
        }

        /// <summary>
        /// Draws an outer border as wide as the seven column widths minus 1, e.g.
        /// 100+80+60+60+60+80+60-1=499. Its height is the displayed row count times the first row's
        /// height, plus the header height. With 10 rows of 23 under a 22-pixel header, that is 252.
        /// A second pen then traces the left and top edges of the header area.
        /// </summary>
        private void dgvMain_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics grhs = e.Graphics;
            grhs.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            System.Drawing.Rectangle r1;
            r1 = new System.Drawing.Rectangle();
            r1.Location = new Point(0, 0);
            r1.Size = new System.Drawing.Size(dgvMain.Columns[0].Width + dgvMain.Columns[1].Width + dgvMain.Columns[2].Width + dgvMain.Columns[3].Width + dgvMain.Columns[4].Width + dgvMain.Columns[5].Width + dgvMain.Columns[6].Width - 1, dgvMain.DisplayedRowCount(true) * (dgvMain.Rows.Count > 0 ? dgvMain.Rows[0].Height : HEIGHT_ROW) + dgvMain.ColumnHeadersHeight);
            grhs.DrawRectangle(new Pen(ThemeManager.CurrentTheme.BorderDataGridview), r1);
            Point x = new Point(1, dgvMain.ColumnHeadersHeight);
            Point y = new Point(1, 1);
            Point z = new Point(dgvMain.Columns[0].Width + dgvMain.Columns[1].Width + dgvMain.Columns[2].Width + dgvMain.Columns[3].Width + dgvMain.Columns[4].Width + dgvMain.Columns[5].Width + dgvMain.Columns[6].Width - 1, 1);
            grhs.DrawLines(new Pen(ThemeManager.CurrentTheme.ColorBottomDataGridView), new Point[] { x, y, z });
        }

        private void customGroupBoxOutline_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            // Frames the grid's bounds on the group box, because dgvMain is set to
            // BorderStyle.None.
            e.Graphics.DrawRectangle(new Pen(ThemeManager.CurrentTheme.BorderDataGridview), dgvMain.Bounds);
        }

        private void dgvMain_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the selection on every change keeps any cell from showing a selection
            // highlight.
            dgvMain.ClearSelection();
        }
        #endregion
    }
}
