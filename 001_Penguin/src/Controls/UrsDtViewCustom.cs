/*
 * Wraps a dtViewCustom grid in a bordered panel and replaces the grid's own scroll bars with
 * outside ones: a horizontal bar docked under the grid, and a vertical bar in a narrow right-hand
 * strip with a header-high button panel on top. doChange sizes the bars and shows or enables them
 * from the summed widths of visible columns and the summed heights of visible rows. It runs on
 * load, on resize and whenever a column width changes. Scroll handlers copy positions between the
 * bars and the grid in both directions.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using Penguin.AppCode;
using myStyle = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    public class UrsDtViewCustom : ControlBase
    {
        /// <summary>
        /// Height of the first row, set by doChange and used as the divisor for the vertical bar's
        /// page size; it stays 0 until doChange runs with at least one row present.
        /// </summary>
        private int heightOfRow;
        /// <summary>
        /// Created in the constructor but only added to panelBtn on Load, so a button assigned
        /// through the public property before Load is the one shown.
        /// </summary>
        private System.Windows.Forms.Button btnOfPanelBtn;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panelMain;
        public System.Windows.Forms.Panel panelLeft;
        public System.Windows.Forms.Panel panelBtn;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.VScrollBar vScrollBar1;
        public System.Windows.Forms.HScrollBar hScrollBar1;
        public dtViewCustom dtViewCustom1;
        public Button BtnOfPanelBtn
        {
            get { return btnOfPanelBtn; }
            set { btnOfPanelBtn = value; }
        }
        #region - initial -
        /// <summary>
        /// The grid's own scroll bars and row headers are turned off so that only the outside bars
        /// scroll it; doChange later resizes panel1 to the horizontal bar's height.
        /// </summary>
        public UrsDtViewCustom()
        {
            this.InitializeComponent();
            panel1.Height = this.dtViewCustom1.ColumnHeadersHeight;
            this.dtViewCustom1.ScrollBars = ScrollBars.None;
            this.dtViewCustom1.RowHeadersVisible = false;
            btnOfPanelBtn = new Button();
            btnOfPanelBtn.Size = new System.Drawing.Size(19, 21);
            btnOfPanelBtn.Name = "btnMaximizeMatrix";
            btnOfPanelBtn.FlatStyle = FlatStyle.Standard;
        }
        /// <summary>
        /// Hides the horizontal bar and corner panel and disables the vertical bar, then lets
        /// doChange decide from the real content. The button gets the header height so it lines up
        /// with the grid's header row, and the wheel handler is hooked here because
        /// InitializeComponent does not wire it.
        /// </summary>
        private void UrsDtViewCustom_Load(object sender, EventArgs e)
        {
            this.hScrollBar1.Visible = false;
            this.vScrollBar1.Enabled = false;
            this.panel1.Visible = false;
            this.panelBtn.Visible = true;
            panelBtn.Height = this.dtViewCustom1.ColumnHeadersHeight;
            btnOfPanelBtn.Height = this.dtViewCustom1.ColumnHeadersHeight;
            panelBtn.Controls.Add(btnOfPanelBtn);
            this.dtViewCustom1.MouseWheel += new MouseEventHandler(dtViewCustom1_MouseWheel);

            dtViewCustom1.BackgroundColor = myStyle.GetInstance().curBackgroundCell;
            panel1.BackColor = myStyle.GetInstance().curBackgroundHeader;
            this.doChange();

        }
        /// <summary>
        /// Moves the view one row per wheel event, whatever the size of Delta, and keeps the top
        /// row within 0 through RowCount - 1.
        /// </summary>
        void dtViewCustom1_MouseWheel(object sender, MouseEventArgs e)
        {

            if (e.Delta > 0 && this.dtViewCustom1.FirstDisplayedScrollingRowIndex > 0)
                this.dtViewCustom1.FirstDisplayedScrollingRowIndex--;
            else if (e.Delta < 0 && this.dtViewCustom1.FirstDisplayedScrollingRowIndex < this.dtViewCustom1.RowCount - 1)
                this.dtViewCustom1.FirstDisplayedScrollingRowIndex++;
        }
        /// <summary>
        /// Every run resets both bar positions to 0. For example, visible columns totalling 800 px
        /// in a 531 px grid give Maximum 800 and LargeChange 531, so the highest value a user can
        /// scroll to is 800 - 531 + 1 = 270.
        /// </summary>
        public void doChange()
        {
            if (totalWidthOfColumn() > this.dtViewCustom1.Width)
            {
                this.hScrollBar1.Visible = true;
                this.hScrollBar1.Maximum = totalWidthOfColumn();
                this.hScrollBar1.Minimum = 0;
                this.hScrollBar1.LargeChange = this.dtViewCustom1.Width;
                this.hScrollBar1.Value = 0;
                // panel1 fills the corner under the vertical bar and is sized to match the
                // horizontal bar.
                this.panel1.Visible = true;
                this.panel1.Height = hScrollBar1.Height;
            }
            else
            {
                this.hScrollBar1.Visible = false;
                this.panel1.Visible = false;
            }
            // The vertical range is counted in rows, not pixels: 100 rows of 21 px in a 310 px
            // grid give Maximum 100 and LargeChange 310 / 21 = 14 rows per page.
            if (totalWidthOfRow() > this.dtViewCustom1.Height)
            {
                // Only the first row's height is sampled, so the page size assumes all rows are
                // the same height.
                if (this.dtViewCustom1.RowCount > 0)
                    heightOfRow = this.dtViewCustom1.Rows[0].Height;
                this.vScrollBar1.Enabled = true;
                this.vScrollBar1.Maximum = (this.dtViewCustom1.RowCount);
                this.vScrollBar1.Minimum = (0);
                this.vScrollBar1.LargeChange = (this.dtViewCustom1.Height / heightOfRow);
                this.vScrollBar1.SmallChange = (1);
                this.vScrollBar1.Value = 0;
            }
            else
                this.vScrollBar1.Enabled = false;
        }
        private void UrsDtViewCustom_Resize(object sender, EventArgs e)
        {
            this.doChange();
        }
        /// <summary>
        /// Sums Width over visible columns only, so hidden columns do not count toward horizontal
        /// scrolling.
        /// </summary>
        public int totalWidthOfColumn()
        {
            int width = 0;
            for (int i = 0; i < this.dtViewCustom1.ColumnCount; i++)
            {
                if (this.dtViewCustom1.Columns[i].Visible == true)
                {
                    width += this.dtViewCustom1.Columns[i].Width;
                }
            }
            return width;
        }

        /// <summary>
        /// Returns a height in pixels: the header height plus the height of every visible row,
        /// which doChange compares with the grid height.
        /// </summary>
        private int totalWidthOfRow()
        {
            int height = this.dtViewCustom1.ColumnHeadersHeight;
            for (int i = 0; i < this.dtViewCustom1.RowCount; i++)
            {
                if (this.dtViewCustom1.Rows[i].Visible == true)
                {
                    height += this.dtViewCustom1.Rows[i].Height;
                }
            }
            return height;
        }
        #endregion - initial -
        #region - process scroll -
        /// <summary>
        /// The bar's value is used directly as the top row index, matching the row-counted range
        /// set in doChange.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            this.dtViewCustom1.FirstDisplayedScrollingRowIndex = this.vScrollBar1.Value;
        }

        /// <summary>
        /// Copies the grid's top row back to the bar so that scrolling driven by the grid keeps the
        /// thumb in step; it is skipped when there are no rows.
        /// </summary>
        private void dtViewCustom1_Scroll(object sender, ScrollEventArgs e)
        {
            if (dtViewCustom1.RowCount > 0)
                vScrollBar1.Value = this.dtViewCustom1.FirstDisplayedScrollingRowIndex;
        }

        /// <summary>
        /// The bar value is a pixel offset because doChange set its range from the summed column
        /// widths.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            dtViewCustom1.HorizontalScrollingOffset = this.hScrollBar1.Value;
        }
        #endregion
        private void dtViewCustom1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.doChange();
        }

        private void dtViewCustom1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        #region - draw & resize -
        /// <summary>
        /// Draws a one-pixel border around panelMain, which sits at (1,1) and is kept 2 px smaller
        /// than the control by OnResize. For a 550 x 329 control the corners are (0,0) and
        /// (549,328), the outermost pixels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            Point point1 = new Point(0, 0);
            Point point2 = new Point(0, this.panelMain.Height + 1);
            Point point3 = new Point(this.panelMain.Width + 1, this.panelMain.Height + 1);
            Point point4 = new Point(this.panelMain.Width + 1, 0);

            e.Graphics.DrawLine(new Pen(myStyle.GetInstance().curBorderColorControlBase), point2, point3);
            e.Graphics.DrawLine(new Pen(myStyle.GetInstance().curBorderColorControlBase), point1, point4);
            e.Graphics.DrawLine(new Pen(myStyle.GetInstance().curBorderColorControlBase), point1, point2);
            e.Graphics.DrawLine(new Pen(myStyle.GetInstance().curBorderColorControlBase), point4, point3);
        }
        /// <summary>
        /// Keeps the one-pixel margin on every side that OnPaint draws the border in.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.panelMain.Width = (this.Width - 2);
            this.panelMain.Height = (this.Height - 2);
        }

        /// <summary>
        /// A vertical line on the panel's left edge separates the button strip from the grid
        /// header.
        /// </summary>
        private void panelBtn_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            Point point1 = new Point(0, 0);
            Point point2 = new Point(0, panelBtn.Height);
            e.Graphics.DrawLine(new Pen(myStyle.GetInstance().curBorderColorControlBase), point1, point2);
        }
        /// <summary>
        /// Draws the same left-edge line as panelBtn_Paint, taking its length from panelBtn's
        /// height.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            Point point1 = new Point(0, 0);
            Point point2 = new Point(0, panelBtn.Height);
            e.Graphics.DrawLine(new Pen(myStyle.GetInstance().curBorderColorControlBase), point1, point2);
        }

        #endregion
        private void dtViewCustom1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's components container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelMain = new System.Windows.Forms.Panel();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.dtViewCustom1 = new dtViewCustom();
            this.panelMain.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.dtViewCustom1);
            this.panelMain.Controls.Add(this.hScrollBar1);
            this.panelMain.Controls.Add(this.panelLeft);
            this.panelMain.Location = new System.Drawing.Point(1, 1);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(550, 329);
            this.panelMain.TabIndex = 0;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 310);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(531, 19);
            this.hScrollBar1.TabIndex = 1;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelLeft.Controls.Add(this.vScrollBar1);
            this.panelLeft.Controls.Add(this.panel1);
            this.panelLeft.Controls.Add(this.panelBtn);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelLeft.Location = new System.Drawing.Point(531, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(19, 329);
            this.panelLeft.TabIndex = 0;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vScrollBar1.Location = new System.Drawing.Point(0, 18);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(19, 291);
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 309);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(19, 20);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panelBtn
            // 
            this.panelBtn.BackColor = System.Drawing.Color.Transparent;
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelBtn.Location = new System.Drawing.Point(0, 0);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(0);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(19, 18);
            this.panelBtn.TabIndex = 1;
            this.panelBtn.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBtn_Paint);
            // 
            // dtViewCustom1
            // 
            this.dtViewCustom1.AllowUserToAddRows = false;
            this.dtViewCustom1.AllowUserToDeleteRows = false;
            this.dtViewCustom1.AllowUserToResizeRows = false;
            alternatingStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtViewCustom1.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dtViewCustom1.BgGridView = System.Drawing.Color.Empty;
            this.dtViewCustom1.BgHeaderGV = System.Drawing.Color.Empty;
            this.dtViewCustom1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtViewCustom1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dtViewCustom1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtViewCustom1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dtViewCustom1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtViewCustom1.Location = new System.Drawing.Point(0, 0);
            this.dtViewCustom1.Name = "dtViewCustom1";
            this.dtViewCustom1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtViewCustom1.RowTemplate.Height = 21;
            this.dtViewCustom1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtViewCustom1.Size = new System.Drawing.Size(531, 310);
            this.dtViewCustom1.TabIndex = 2;
            this.dtViewCustom1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dtViewCustom1_CellPainting);
            this.dtViewCustom1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dtViewCustom1_ColumnWidthChanged);
            this.dtViewCustom1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtViewCustom1_RowPostPaint);
            this.dtViewCustom1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtViewCustom1_Scroll);
            // 
            // UrsDtViewCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelMain);
            this.Name = "UrsDtViewCustom";
            this.Size = new System.Drawing.Size(550, 329);
            this.Load += new System.EventHandler(this.UrsDtViewCustom_Load);
            this.Resize += new System.EventHandler(this.UrsDtViewCustom_Resize);
            this.panelMain.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
