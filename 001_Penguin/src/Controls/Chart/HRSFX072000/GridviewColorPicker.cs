/*
 * Chart-settings control with a two-column grid: a read-only title column and a colour column
 * whose cells hold a ForeColor. AddRows adds one row at a time and counts it in numberOfColumn.
 * InitColors and GetListColor then walk that many rows in row order to set or read the colours.
 * Selection is cleared on every change, so the grid only displays values. InitDatagridview builds
 * the grid in code, using theme colours and fonts read from ThemeStore at construction.
 */
using Penguin.AppCode;
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Penguin.Controls.Chart.HRSFX072000
{
	public class GridviewColorPicker : VirtualChartControl
	{
		/// <summary>
		/// Pixel height of every row that AddRows adds.
		/// </summary>
		private const int HEIGHT_ROW = 23;

		/// <summary>
		/// Despite its name, this counts the rows added through AddRows; InitColors and
		/// GetListColor use it as the row count.
		/// </summary>
		private int numberOfColumn;

		private DataGridViewTextBoxColumn ColumnName;

		private Penguin.Controls.HRSFX070000.DataGridviewColorPickerColumn ColumnColorPicker;

		private CustomDataGridview dgvMain;

		private System.Drawing.Color[] arrColor;

		private System.ComponentModel.IContainer components;

		public int NumberOfColumn
		{
			get
			{
				return this.numberOfColumn;
			}
		}

		/// <summary>
		/// The grid is built before the styles are set; Rows.Clear leaves it empty, so the first
		/// AddRows call creates row 0.
		/// </summary>
		public GridviewColorPicker()
		{
			this.InitializeComponent();
			this.InitDatagridview();
			base.DoubleBuffered = true;
			// These styles make the control paint itself with double buffering and repaint
			// whenever it is resized.
			base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			base.SetStyle(ControlStyles.DoubleBuffer, true);
			base.SetStyle(ControlStyles.ResizeRedraw, true);
			base.SetStyle(ControlStyles.Selectable, true);
			base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			base.SetStyle(ControlStyles.UserPaint, true);
			this.dgvMain.Rows.Clear();
		}

		private void InitDatagridview()
		{
			this.dgvMain = new CustomDataGridview(null, false);
			this.ColumnName = new DataGridViewTextBoxColumn();
			this.ColumnColorPicker = new Penguin.Controls.HRSFX070000.DataGridviewColorPickerColumn();
			// Anchored on all four sides, so the grid grows and shrinks with the control from its
			// offset at 1,1.
			this.dgvMain.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dgvMain.AllowUserToAddRows = false;
			this.dgvMain.AllowUserToDeleteRows = false;
			this.dgvMain.AllowUserToResizeRows = false;
			// Theme values are read only here. ApplyTheme below just calls the base class, so it
			// does not refresh them.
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
			this.dgvMain.Location = new Point(1, 1);
			this.dgvMain.Name = js.bta(294325);
			this.dgvMain.RowHeadersVisible = false;
			this.dgvMain.ScrollBars = ScrollBars.Both;
			this.dgvMain.ShowCellToolTips = false;
			this.dgvMain.Size = new Size(255, 195);
			this.dgvMain.TabIndex = 4;
			this.dgvMain.UserKeyDown = false;
			// The fonts keep the theme's family and size but force the Regular style, measured in
			// points.
			this.dgvMain.RowsDefaultCellStyle = CommonUtility.CreateCellStyle(DataGridViewContentAlignment.NotSet, ThemeStore.GetInstance().RowBackColor, new Font(ThemeStore.GetInstance().BaseFont.FontFamily, ThemeStore.GetInstance().BaseFont.Size, FontStyle.Regular, GraphicsUnit.Point, 128), ThemeStore.GetInstance().TextColor);
			this.dgvMain.ColumnHeadersDefaultCellStyle = CommonUtility.CreateCellStyle(DataGridViewContentAlignment.MiddleCenter, ThemeStore.GetInstance().HeaderBackColor, new Font(ThemeStore.GetInstance().BaseFont.FontFamily, ThemeStore.GetInstance().BaseFont.Size, FontStyle.Regular, GraphicsUnit.Point, 128), ThemeStore.GetInstance().TextColor);
			// Any selection is cleared immediately, so no cell ever appears selected.
			this.dgvMain.SelectionChanged += new EventHandler(this.dgvMain_SelectionChanged);
			this.ColumnName.Name = js.bta(294333);
			this.ColumnName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ColumnName.Width = 170;
			this.ColumnName.MinimumWidth = 25;
			// Both columns are read-only and unsortable, so rows stay in the order AddRows added
			// them, which matches the colour array indexes.
			this.ColumnName.ReadOnly = true;
			this.ColumnColorPicker.Name = js.bta(294288);
			this.ColumnColorPicker.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ColumnColorPicker.Width = 82;
			this.ColumnColorPicker.MinimumWidth = 25;
			this.ColumnColorPicker.ReadOnly = true;
			// The name column is added first, so it is Cells[0] and the colour column is Cells[1],
			// as AddRows, InitColors and GetListColor assume.
			this.dgvMain.Columns.Add(this.ColumnName);
			this.dgvMain.Columns.Add(this.ColumnColorPicker);
			base.Controls.Add(this.dgvMain);
		}

		private void dgvMain_SelectionChanged(object sender, EventArgs e)
		{
			this.dgvMain.ClearSelection();
		}

		/// <summary>
		/// Draws the border from 0,0, one pixel wider and taller than the grid; with the grid at
		/// 1,1 and sized 255 by 195, it spans 0 to 256 by 0 to 196 around it.
		/// </summary>
		private void panelContainer_Paint(object sender, PaintEventArgs e)
		{
			Size size = new Size(this.dgvMain.Size.Width + 1, this.dgvMain.Size.Height + 1);
			Rectangle rectangle = new Rectangle(default(Point), size);
			e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor), rectangle);
		}

		public override void ApplyLanguage(CultureInfo info)
		{
			base.ApplyLanguage(info);
		}

		/// <summary>
		/// Appends one row titled rowTitle, leaves its colour cell's ForeColor at the default, and
		/// raises the count that InitColors uses.
		/// </summary>
		public void AddRows(string rowTitle)
		{
			Color rowBackColor = ThemeStore.GetInstance().RowBackColor;
			Color alternatingRowBackColor = ThemeStore.GetInstance().AlternatingRowBackColor;
			DataGridViewRow dataGridViewRow = new DataGridViewRow();
			dataGridViewRow.Height = 23;
			// Rows.Count before the add is the new row's index, so rows 0, 2, 4 get
			// rowBackColor and rows 1, 3, 5 get alternatingRowBackColor.
			dataGridViewRow.DefaultCellStyle.BackColor = ((this.dgvMain.Rows.Count % 2 == 0) ? rowBackColor : alternatingRowBackColor);
			this.dgvMain.Rows.Add(dataGridViewRow);
			this.dgvMain.Rows[this.dgvMain.Rows.Count - 1].Cells[0].Value = rowTitle;
			this.numberOfColumn++;
		}

		/// <summary>
		/// Same as the first overload, then sets the new colour cell's ForeColor; the cast needs
		/// the colour column to produce DataGridviewColoPickerCell cells.
		/// </summary>
		public void AddRows(string rowTitle, Color foreColor)
		{
			Color rowBackColor = ThemeStore.GetInstance().RowBackColor;
			Color alternatingRowBackColor = ThemeStore.GetInstance().AlternatingRowBackColor;
			DataGridViewRow dataGridViewRow = new DataGridViewRow();
			dataGridViewRow.Height = 23;
			dataGridViewRow.DefaultCellStyle.BackColor = ((this.dgvMain.Rows.Count % 2 == 0) ? rowBackColor : alternatingRowBackColor);
			this.dgvMain.Rows.Add(dataGridViewRow);
			this.dgvMain.Rows[this.dgvMain.Rows.Count - 1].Cells[0].Value = rowTitle;
			((Penguin.Controls.HRSFX070000.DataGridviewColoPickerCell)this.dgvMain.Rows[this.dgvMain.Rows.Count - 1].Cells[1]).ForeColor = foreColor;
			this.numberOfColumn++;
		}

		/// <summary>
		/// Only changes the header texts; the columns themselves stay as they are.
		/// </summary>
		public void SetHeader(string titleHeader, string valueHeader)
		{
			this.ColumnName.HeaderText = titleHeader;
			this.ColumnColorPicker.HeaderText = valueHeader;
		}

		public override void ApplyTheme(int theme)
		{
			base.ApplyTheme(theme);
		}

		/// <summary>
		/// Sets color[i] on row i for each counted row. The array needs at least that many entries:
		/// with 3 rows and 5 colours only the first 3 are used, while a shorter array throws
		/// IndexOutOfRangeException. Refresh repaints the grid so the new colours show.
		/// </summary>
		public void InitColors(Color[] color)
		{
			for (int i = 0; i < this.NumberOfColumn; i++)
			{
				((Penguin.Controls.HRSFX070000.DataGridviewColoPickerCell)this.dgvMain.Rows[i].Cells[1]).ForeColor = color[i];
			}
			this.dgvMain.Refresh();
		}

		/// <summary>
		/// Returns the colours in row order as boxed Color values, so callers must cast each item
		/// back to Color.
		/// </summary>
		public ArrayList GetListColor()
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < this.NumberOfColumn; i++)
			{
				list.Add(((Penguin.Controls.HRSFX070000.DataGridviewColoPickerCell)this.dgvMain.Rows[i].Cells[1]).ForeColor);
			}
			return list;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets only the control's own name and size; InitDatagridview builds the grid.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Name = js.bta(293895);
			base.Size = new Size(255, 195);
			base.ResumeLayout(false);
		}
	}
}
