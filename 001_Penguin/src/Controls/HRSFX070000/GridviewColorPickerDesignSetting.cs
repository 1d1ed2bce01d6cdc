/*
 * Shows one color-setting kind as a two-column grid, with a localized name and a color-picker cell
 * on each row, and lets the user edit and reset those colors. The constructor builds one
 * ColorSetting per kind, creates the controls, then localizes the texts and fills the grid from
 * the setting chosen by kind. GetData copies the picker colors back into that setting and Save
 * persists it, so GetData must run before Save for edits to be kept. The paint handlers draw
 * themed borders, and the grid clears any selection as soon as it appears.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;

namespace Penguin.Controls.HRSFX070000
{
  public class GridviewColorPickerDesignSetting : GridviewDesignSetting
  {
    /// <summary>
    /// Number of color rows shown, and the loop bound in GetData and the reset button.
    /// </summary>
    private int rows;
    /// <summary>
    /// Index into colorSettingList, settingKindNames and colorKeys that picks the kind this panel
    /// edits.
    /// </summary>
    private int kind;
    private const int HEIGHT_ROW = 23;
    private List<ColorSetting> colorSettingList;
    private ResourceManager rm;
    private CustomGroupBox customGroupBoxOutline;
    private PCButton btnDefaultValue;
    private DataGridViewTextBoxColumn ColumnName;
    private DataGridviewColorPickerColumn ColumnColorPicker;
    private CustomDataGridview dgvMain;
    private CultureInfo _culInfo;

    public GridviewColorPickerDesignSetting(
      int rows,
      int kind,
      ResourceManager rma,
      CultureInfo cl)
    {
      this.rm = rma;
      this._culInfo = cl;
      this.colorSettingList = new List<ColorSetting>();
      // List position equals the enum value, so colorSettingList[kind] is the setting for this
      // kind.
      for (int index = 0; index < ColorSetting.settingKindNames.Length; ++index)
      {
        ColorSetting colorSetting = new ColorSetting((ColorSetting.ColorSettingKindEnum) index);
        this.colorSettingList.Add(colorSetting);
      }
      this.rows = rows;
      this.kind = kind;
      // Controls must exist before setupControlsEN sets their texts and fills the grid from
      // colorSettingList.
      this.InitializeComponent();
      this.setupControlsEN();
    }

    private void InitDatagridview(int _iRows)
    {
      // Rows are cleared first, so each added row's index equals rowIndex for the lookups below.
      this.dgvMain.Rows.Clear();
      Color rowBackColor = ThemeStore.GetInstance().RowBackColor;
      Color alternatingRowBackColor = ThemeStore.GetInstance().AlternatingRowBackColor;
      for (int rowIndex = 0; rowIndex < _iRows; ++rowIndex)
      {
        DataGridViewRow row = new DataGridViewRow();
        row.Height = HEIGHT_ROW;
        // Alternate row backgrounds: even rows use rowBackColor, odd rows use alternatingRowBackColor.
        row.DefaultCellStyle.BackColor = rowIndex % 2 == 0 ? rowBackColor : alternatingRowBackColor;
        this.dgvMain.Rows.Add(row);
        this.dgvMain.Rows[rowIndex].Cells[0].Value = this.getTitleRow(rowIndex);
        ((DataGridviewColoPickerCell) (object) this.dgvMain.Rows[rowIndex].Cells[1]).ForeColor = this.colorSettingList[this.kind].getColor(rowIndex);
      }
      // Runs after all rows exist, because it colors every row currently in the grid.
      this.UpdateColorLeftList();
    }

    private void setupControlsEN()
    {
      this.btnDefaultValue.Text = this.rm.GetString(js.bta(242991), this._culInfo);
      if (Workspace.TooltipVisible)
      {
        ToolTip toolTip = new ToolTip();
        string str = this.rm.GetString(js.bta(242959), this._culInfo);
        toolTip.SetToolTip(this.btnDefaultValue, str);
      }
      this.customGroupBoxOutline.Text = this.rm.GetString(ColorSetting.settingKindNames[this.kind], this._culInfo);
      this.ColumnName.HeaderText = this.rm.GetString(js.bta(243122), this._culInfo);
      this.ColumnColorPicker.HeaderText = this.rm.GetString(js.bta(243093), this._culInfo);
      // Texts are set first, then the rows are built, then the theme is applied.
      this.InitDatagridview(this.rows);
      this.SetThemes();
    }

    private void SetThemes()
    {
      this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.customGroupBoxOutline.BorderColor = ThemeStore.GetInstance().BorderColor;
      this.customGroupBoxOutline.TextColor = ThemeStore.GetInstance().TextColor;
      this.BackColor = ThemeStore.GetInstance().WindowBackColor;
      this.btnDefaultValue.EnableFocus = true;
    }

    /// <summary>
    /// Resource key comes from colorKeys[kind][row], so row must lie within that kind's key array.
    /// </summary>
    private string getTitleRow(int row)
    {
      return this.rm.GetString(ColorSetting.colorKeys[this.kind][row], this._culInfo);
    }

    /// <summary>
    /// Only writes colors into the in-memory setting; nothing is persisted until Save.
    /// </summary>
    public override void GetData()
    {
      for (int index = 0; index < this.rows; ++index)
        this.colorSettingList[this.kind].setColor(index, ((DataGridviewColoPickerCell) (object) this.dgvMain.Rows[index].Cells[1]).ForeColor);
    }

    public override void Save()
    {
      if (this.colorSettingList[this.kind] == null)
        return;
      this.colorSettingList[this.kind].Save();
    }

    /// <summary>
    /// Uses the grid's Rows.Count rather than rows, so it also works when called before or after
    /// the rows are rebuilt.
    /// </summary>
    public override void UpdateColorLeftList()
    {
      Color lsCommonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
      for (int index = 0; index < this.dgvMain.Rows.Count; ++index)
        this.dgvMain.Rows[index].Cells[0].Style.ForeColor = lsCommonTextColor;
    }

    /// <summary>
    /// The name column gets 64% of the grid width by integer division: 279 * 64 / 100 = 178,
    /// leaving the picker column 279 - 178 + 3 = 104.
    /// </summary>
    private void InitializeComponent()
    {
      this.customGroupBoxOutline = new CustomGroupBox();
      this.dgvMain = new CustomDataGridview((PCButton) null, false);
      this.btnDefaultValue = new PCButton();
      this.ColumnName = new DataGridViewTextBoxColumn();
      this.ColumnColorPicker = new DataGridviewColorPickerColumn();
      this.customGroupBoxOutline.SuspendLayout();
      this.SuspendLayout();
      this.customGroupBoxOutline.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.customGroupBoxOutline.BorderColor = Color.Black;
      this.customGroupBoxOutline.BorderSize = 1;
      this.customGroupBoxOutline.Controls.Add(this.dgvMain);
      this.customGroupBoxOutline.Location = new Point(3, 3);
      this.customGroupBoxOutline.Name = js.bta(242699);
      this.customGroupBoxOutline.Size = new Size(290, 388);
      this.customGroupBoxOutline.TabIndex = 1;
      this.customGroupBoxOutline.TextColor = Color.Black;
      this.customGroupBoxOutline.Paint += new PaintEventHandler(this.customGroupBoxOutline_Paint);
      this.dgvMain.AllowUserToAddRows = false;
      this.dgvMain.AllowUserToDeleteRows = false;
      this.dgvMain.AllowUserToResizeRows = false;
      this.dgvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.dgvMain.BackgroundColor = ThemeStore.GetInstance().GridBackColor;
      this.dgvMain.BgGridView = Color.Empty;
      this.dgvMain.BorderStyle = BorderStyle.None;
      this.dgvMain.CellBorderStyle = DataGridViewCellBorderStyle.None;
      this.dgvMain.ColumnHeadersHeight = 26;
      this.dgvMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
      this.dgvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dgvMain.EnableHeadersVisualStyles = false;
      this.dgvMain.GridColor = SystemColors.Control;
      this.dgvMain.IsBlueBorderLine = true;
      this.dgvMain.IsCellMouseEnter = false;
      this.dgvMain.IsChangeColumnHeaderColor = false;
      this.dgvMain.IsPackageCloseOrderGrid = false;
      this.dgvMain.IsParentFocus = false;
      this.dgvMain.IsResizeColumn = true;
      this.dgvMain.IsUserMultiSelect = true;
      this.dgvMain.Location = new Point(5, 18);
      this.dgvMain.Name = js.bta(242915);
      this.dgvMain.RowHeadersVisible = false;
      this.dgvMain.ScrollBars = ScrollBars.Both;
      this.dgvMain.ShowCellToolTips = false;
      this.dgvMain.Size = new Size(279, 365);
      this.dgvMain.TabIndex = 4;
      this.dgvMain.UserKeyDown = false;
      this.dgvMain.RowsDefaultCellStyle = CommonUtility.CreateCellStyle(DataGridViewContentAlignment.NotSet, ThemeStore.GetInstance().RowBackColor, new Font(ThemeStore.GetInstance().BaseFont.FontFamily, ThemeStore.GetInstance().BaseFont.Size, FontStyle.Regular, GraphicsUnit.Point, (byte) 128), ThemeStore.GetInstance().TextColor);
      this.dgvMain.ColumnHeadersDefaultCellStyle = CommonUtility.CreateCellStyle(DataGridViewContentAlignment.MiddleCenter, ThemeStore.GetInstance().HeaderBackColor, new Font(ThemeStore.GetInstance().BaseFont.FontFamily, ThemeStore.GetInstance().BaseFont.Size, FontStyle.Regular, GraphicsUnit.Point, (byte) 128), ThemeStore.GetInstance().TextColor);
      this.dgvMain.SelectionChanged += new EventHandler(this.dgvMain_SelectionChanged);
      this.dgvMain.Paint += new PaintEventHandler(this.dgvMain_Paint);
      this.dgvMain.Columns.Add(this.ColumnName);
      this.dgvMain.Columns.Add(this.ColumnColorPicker);
      this.ColumnName.HeaderText = js.bta(242923);
      this.ColumnName.Name = js.bta(242896);
      this.ColumnName.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.ColumnName.Width = this.dgvMain.Width * 64 / 100;
      this.ColumnName.MinimumWidth = 25;
      this.ColumnName.ReadOnly = true;
      this.ColumnColorPicker.HeaderText = js.bta(242883);
      this.ColumnColorPicker.Name = js.bta(242869);
      this.ColumnColorPicker.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.ColumnColorPicker.Width = this.dgvMain.Width - this.ColumnName.Width + 3;
      this.ColumnColorPicker.MinimumWidth = 25;
      this.ColumnColorPicker.ReadOnly = true;
      this.btnDefaultValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnDefaultValue.BackColor = Color.Transparent;
      this.btnDefaultValue.Location = new Point(200, 397);
      this.btnDefaultValue.Name = js.bta(242863);
      this.btnDefaultValue.ReadOnly = false;
      this.btnDefaultValue.Size = new Size(90, 21);
      this.btnDefaultValue.TabIndex = 2;
      this.btnDefaultValue.Text = js.bta(239664);
      this.btnDefaultValue.UseVisualStyleBackColor = true;
      this.btnDefaultValue.Click += new EventHandler(this.btnDefaultValue_Click);
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.Controls.Add(this.btnDefaultValue);
      this.Controls.Add(this.customGroupBoxOutline);
      this.Name = js.bta(239678);
      this.Size = new Size(293, 420);
      this.customGroupBoxOutline.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private void btnDefaultValue_Click(object sender, EventArgs e)
    {
      for (int index = 0; index < this.rows; ++index)
        ((DataGridviewColoPickerCell) (object) this.dgvMain.Rows[index].Cells[1]).ForeColor = this.colorSettingList[this.kind].resetDefaultColorAtIndex(index);
      // Repaints only the picker column so the reset colors show at once.
      this.dgvMain.InvalidateColumn(1);
    }

    private void dgvMain_Paint(object sender, PaintEventArgs e)
    {
      Graphics graphics = e.Graphics;
      graphics.SmoothingMode = SmoothingMode.HighSpeed;
      Rectangle rect;
      rect = new Rectangle();
      rect.Location = new Point();
      // Height is the displayed rows, counting a partly visible one, times row 0's height plus the
      // header: 5 rows give 5 * 23 + 26 = 141. Reading Rows[0] needs at least one row.
      rect.Size = new Size(this.dgvMain.Columns[0].Width + this.dgvMain.Columns[1].Width - 1, this.dgvMain.DisplayedRowCount(true) * this.dgvMain.Rows[0].Height + this.dgvMain.ColumnHeadersHeight);
      graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor), rect);
      // The polyline runs from the header's bottom at x = 1 up to the corner, then along the top,
      // drawing a highlight on the header's left and top edges.
      Point point1 = new Point(1, this.dgvMain.ColumnHeadersHeight);
      Point point2 = new Point(1, 1);
      Point point3 = new Point(this.dgvMain.Columns[0].Width + this.dgvMain.Columns[1].Width - 1, 1);
      graphics.DrawLines(new Pen(ThemeStore.GetInstance().HighlightLineColor), new Point[3]
      {
        point1,
        point2,
        point3
      });
    }

    private void customGroupBoxOutline_Paint(object sender, PaintEventArgs e)
    {
      e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
      // dgvMain.Bounds is in the group box's coordinates, so this frames the grid from outside.
      e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor), this.dgvMain.Bounds);
    }

    private void dgvMain_SelectionChanged(object sender, EventArgs e)
    {
      // Clearing on every change means no row ever shows as selected.
      this.dgvMain.ClearSelection();
    }
  }
}
