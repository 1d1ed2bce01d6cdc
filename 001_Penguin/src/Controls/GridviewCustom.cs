/*
 * Wraps a CustomDataGridview in a themed container that draws a one-pixel border around the grid
 * and can hand a small menu button to the grid. The constructors store the button and sort choices
 * first, build the child controls in InitializeComponent, then apply grid styling and hook the
 * button's mouse events and the grid's mouse wheel. ApplyTheme replaces the grid's cell styles
 * with ThemeStore colors and picks the button's normal and pressed images, which the button
 * handlers later swap between. OnPaint traces the border just outside the grid, which sits at
 * (1,1) so a one-pixel frame is left for it.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Properties;
namespace Penguin.Controls
{
    public class GridviewCustom : ControlBase
    {
        private bool _IsLoadComplete;

        private bool isSort;

        private int iSortFlag = 1;

        private bool isShowButtonImage;

        /// <summary>
        /// Normal and pressed images for the menu button, both assigned only by ApplyTheme, so they
        /// stay null until a theme has been applied.
        /// </summary>
        private System.Drawing.Image bmImageButton;

        private System.Drawing.Image bmImageButtonClick;

        private System.ComponentModel.IContainer components;

        private PCButton btnImage;

        private CustomDataGridview customDataGridview;

        private ContextMenuStrip contextMenuDataGrid;

        public int SortFlag
        {
            get
            {
                return this.iSortFlag;
            }
            set
            {
                this.iSortFlag = value;
            }
        }

        /// <summary>
        /// Returns the same menu instance as dataGridContextMenu.
        /// </summary>
        public ContextMenuStrip ContextMenuStripCustom
        {
            get
            {
                return this.contextMenuDataGrid;
            }
        }

        public CustomDataGridview dataGridview
        {
            get
            {
                return this.customDataGridview;
            }
        }

        public ContextMenuStrip dataGridContextMenu
        {
            get
            {
                return this.contextMenuDataGrid;
            }
        }

        public PCButton imagebutton
        {
            get
            {
                return this.btnImage;
            }
        }

        public bool ShowButtonImage
        {
            get
            {
                return this.isShowButtonImage;
            }
            set
            {
                this.isShowButtonImage = value;
            }
        }

        /// <summary>
        /// Shows the menu button and turns sorting on. ShowButtonImage and isSort must be set
        /// before InitializeComponent, because it reads both when it constructs the
        /// CustomDataGridview.
        /// </summary>
        public GridviewCustom()
        {
            this.ShowButtonImage = true;
            this.isSort = true;
            this.InitializeComponent();
            this.customDataGridview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer lets OnPaint draw the
            // border without flicker, and ResizeRedraw repaints the whole control on resize so the
            // border follows the grid's new size.
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.btnImage.IsTableSettingImage = true;
            this.btnImage.BackgroundButton = System.Drawing.Color.Transparent;
            this.imagebutton.MouseDown += new MouseEventHandler(this.imagebutton_MouseDown);
            this.imagebutton.MouseUp += new MouseEventHandler(this.imagebutton_MouseUp);
            // Cells get no borders of their own; only the column headers keep a single border.
            this.customDataGridview.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            this.customDataGridview.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            this.customDataGridview.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            this.customDataGridview.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            this.customDataGridview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.customDataGridview.MouseWheel += new MouseEventHandler(this.customDataGridview_MouseWheel);
            this.customDataGridview.DoubleBuffered(true);
        }


        /// <summary>
        /// Runs the same setup as the default constructor, but the caller chooses; when
        /// _isShowButtonImage is false, InitializeComponent gives the grid null instead of the
        /// button.
        /// </summary>
        public GridviewCustom(bool _isShowButtonImage, bool _isSort)
        {
            this.ShowButtonImage = _isShowButtonImage;
            this.isSort = _isSort;
            this.InitializeComponent();
            this.customDataGridview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.btnImage.IsTableSettingImage = true;
            this.btnImage.BackgroundButton = System.Drawing.Color.Transparent;
            this.imagebutton.MouseDown += new MouseEventHandler(this.imagebutton_MouseDown);
            this.imagebutton.MouseUp += new MouseEventHandler(this.imagebutton_MouseUp);
            this.customDataGridview.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            this.customDataGridview.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            this.customDataGridview.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            this.customDataGridview.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            this.customDataGridview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.customDataGridview.MouseWheel += new MouseEventHandler(this.customDataGridview_MouseWheel);
            this.customDataGridview.DoubleBuffered(true);
        }

        /// <summary>
        /// Removes every column from the grid; the styles and flags set in the constructors and
        /// ApplyTheme are kept.
        /// </summary>
        public void ResetDatagrid()
        {
            this.customDataGridview.Columns.Clear();
        }

        /// <summary>
        /// Restores the unpressed image and hides the button, which stays hidden until other code
        /// makes it visible again.
        /// </summary>
        private void imagebutton_MouseUp(object sender, MouseEventArgs e)
        {
            this.imagebutton.Image = this.bmImageButton;
            this.imagebutton.Visible = false;
        }

        private void imagebutton_MouseDown(object sender, MouseEventArgs e)
        {
            this.imagebutton.Image = this.bmImageButtonClick;
        }

        /// <summary>
        /// Moves the grid by exactly one row for each wheel event: with the first shown row at 5,
        /// scrolling up makes it 4 and scrolling down makes it 6.
        /// </summary>
        private void customDataGridview_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0 && this.customDataGridview.FirstDisplayedScrollingRowIndex > 0)
            {
                this.customDataGridview.FirstDisplayedScrollingRowIndex--;
                return;
            }
            // FirstDisplayedScrollingRowIndex is -1 when no row is shown, so the >= 0 check skips
            // empty grids, and the RowCount - 1 bound stops scrolling at the last row.
            if (e.Delta < 0 && this.customDataGridview.FirstDisplayedScrollingRowIndex < this.customDataGridview.RowCount - 1 && this.customDataGridview.FirstDisplayedScrollingRowIndex >= 0)
            {
                this.customDataGridview.FirstDisplayedScrollingRowIndex++;
            }
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
        }

        /// <summary>
        /// Reads every color and the base font from the ThemeStore singleton. It assigns new row
        /// and header cell styles instead of editing the old ones, then sets the selection colors
        /// on the new row style, so those two lines must come after the assignment.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.customDataGridview.RowsDefaultCellStyle = CommonUtility.CreateCellStyle(DataGridViewContentAlignment.NotSet, ThemeStore.GetInstance().RowBackColor, new System.Drawing.Font(ThemeStore.GetInstance().BaseFont.FontFamily, ThemeStore.GetInstance().BaseFont.Size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128), ThemeStore.GetInstance().TextColor);
            this.customDataGridview.ColumnHeadersDefaultCellStyle = CommonUtility.CreateCellStyle(DataGridViewContentAlignment.NotSet, ThemeStore.GetInstance().HeaderBackColor, new System.Drawing.Font(ThemeStore.GetInstance().BaseFont.FontFamily, ThemeStore.GetInstance().BaseFont.Size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128), ThemeStore.GetInstance().TextColor);
            this.customDataGridview.RowsDefaultCellStyle.SelectionForeColor = ThemeStore.GetInstance().SelectedTextColor;
            this.customDataGridview.RowsDefaultCellStyle.SelectionBackColor = ThemeStore.GetInstance().SelectedBackColor;
            this.customDataGridview.AlternatingRowsDefaultCellStyle.BackColor = ThemeStore.GetInstance().AlternatingRowBackColor;
            this.customDataGridview.BackgroundColor = ThemeStore.GetInstance().GridBackColor;
            // Theme 0 selects the blue images and any other value selects the white ones; the
            // button is resized to match the image.
            if (theme == 0)
            {
                this.imagebutton.Image = Resources.gridview_menu_blue;
                this.imagebutton.Size = Resources.gridview_menu_blue.Size;
                this.bmImageButton = Resources.gridview_menu_blue;
                this.bmImageButtonClick = Resources.gridview_menu_click_blue;
                return;
            }
            this.imagebutton.Image = Resources.gridview_menu_white;
            this.imagebutton.Size = Resources.gridview_menu_white.Size;
            this.bmImageButton = Resources.gridview_menu_white;
            this.bmImageButtonClick = Resources.gridview_menu_click_white;
        }

        /// <summary>
        /// The grid is placed at (1,1), so the polygon runs one pixel outside it. With the designer
        /// size of 337x269 the corners are (0,0), (0,270), (338,270) and (338,0), which are the
        /// outermost pixels of the 339x271 control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            System.Drawing.Point point = new System.Drawing.Point(0, 0);
            System.Drawing.Point point2 = new System.Drawing.Point(0, this.customDataGridview.Height + 1);
            System.Drawing.Point drawPoint = new System.Drawing.Point(this.customDataGridview.Width + 1, this.customDataGridview.Height + 1);
            System.Drawing.Point drawPoint2 = new System.Drawing.Point(this.customDataGridview.Width + 1, 0);
            e.Graphics.DrawPolygon(new System.Drawing.Pen(ThemeStore.GetInstance().BorderColor), new System.Drawing.Point[]
            {
                point,
                point2,
                drawPoint,
                drawPoint2
            });
        }

        /// <summary>
        /// Removes image columns before releasing the container. The index only advances when
        /// nothing was removed, because RemoveAt shifts later columns down: for [text, image,
        /// image, text], i stays at 1 while both image columns go, then passes the text column and
        /// ends.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                int i = 0;
                while (i < this.customDataGridview.Columns.Count)
                {
                    if (this.customDataGridview.Columns[i] is DataGridViewImageColumn)
                    {
                        this.customDataGridview.Columns.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. btnImage is created before the grid because the grid's constructor
        /// receives it through imagebutton. Only the grid is added to this control's Controls,
        /// placed at (1,1) at 337x269 inside a 339x271 control so OnPaint has a one-pixel frame to
        /// draw in.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.btnImage = new PCButton();
            this.contextMenuDataGrid = new ContextMenuStrip(this.components);
            this.customDataGridview = new CustomDataGridview((this.ShowButtonImage == true) ? this.imagebutton : null, this.isSort);
            ((System.ComponentModel.ISupportInitialize)this.customDataGridview).BeginInit();
            base.SuspendLayout();
            this.btnImage.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnImage.BackColor = System.Drawing.Color.Transparent;
            this.btnImage.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnImage.FlatStyle = FlatStyle.Flat;
            this.btnImage.Location = new System.Drawing.Point(3, 3);
            this.btnImage.Name = js.bta(200629);
            this.btnImage.ReadOnly = false;
            this.btnImage.Size = new System.Drawing.Size(16, 17);
            this.btnImage.TabIndex = 4;
            this.btnImage.Text = null;
            this.btnImage.UseVisualStyleBackColor = false;
            this.contextMenuDataGrid.Name = js.bta(200293);
            this.contextMenuDataGrid.Size = new System.Drawing.Size(61, 4);
            this.customDataGridview.AllowUserToAddRows = false;
            this.customDataGridview.AllowUserToDeleteRows = false;
            this.customDataGridview.AllowUserToResizeRows = false;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.White;
            this.customDataGridview.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            this.customDataGridview.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.customDataGridview.BackgroundColor = System.Drawing.SystemColors.Control;
            this.customDataGridview.BgGridView = System.Drawing.Color.Empty;
            this.customDataGridview.BorderStyle = BorderStyle.None;
            this.customDataGridview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(js.bta(200281), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.customDataGridview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.customDataGridview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(js.bta(200281), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.customDataGridview.DefaultCellStyle = dataGridViewCellStyle3;
            this.customDataGridview.GridColor = System.Drawing.SystemColors.Control;
            this.customDataGridview.IsBlueBorderLine = true;
            this.customDataGridview.IsCellMouseEnter = false;
            this.customDataGridview.IsChangeColumnHeaderColor = false;
            this.customDataGridview.IsPackageCloseOrderGrid = false;
            this.customDataGridview.IsParentFocus = false;
            this.customDataGridview.IsResizeColumn = true;
            this.customDataGridview.IsUserMultiSelect = true;
            this.customDataGridview.Location = new System.Drawing.Point(1, 1);
            this.customDataGridview.Name = js.bta(200223);
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(js.bta(200281), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.customDataGridview.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.customDataGridview.RowHeadersVisible = false;
            this.customDataGridview.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Gray;
            this.customDataGridview.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.customDataGridview.RowTemplate.Height = 21;
            this.customDataGridview.ScrollBars = ScrollBars.Both;
            this.customDataGridview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.customDataGridview.ShowCellToolTips = false;
            this.customDataGridview.Size = new System.Drawing.Size(337, 269);
            this.customDataGridview.TabIndex = 4;
            this.customDataGridview.UserKeyDown = false;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.customDataGridview);
            this.Name = js.bta(200391);
            base.Size = new System.Drawing.Size(339, 271);
            ((System.ComponentModel.ISupportInitialize)this.customDataGridview).EndInit();
            base.ResumeLayout(false);
        }
    }
}
