/*
 * Provides a three-column header strip in which each column is a MyPanelBar holding a centered
 * Label, and the user resizes a column by dragging near its right edge. A mouse-down on a bar
 * starts a drag, each mouse-move sets that bar's width to the pointer position and shifts the bars
 * to its right, and mouse-up ends the drag. The current widths are published through the
 * WidthColumn properties. Each bar's Resize handler then refits its label, cutting the stored
 * header text and appending a js.bta string when the text no longer fits. Header_Loaded must run
 * before those fits are accurate, because it records the padding and character widths they depend
 * on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Penguin.AppCode;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// Column state is kept in three parallel sets of fields suffixed 1, 2 and 3, so a change to
    /// one column's logic usually has to be repeated for the other two.
    /// </summary>
    public class HeaderPanelChartSetting : UserControl
    {
        /// <summary>
        /// Untruncated header text for column 1. Resize handlers cut from this copy, never from the
        /// label text, so widening a column again can restore characters removed earlier.
        /// </summary>
        private string m_TextColumn1 = js.bta(300128);
        /// <summary>
        /// Pixel width of the full text. 38 is used only until Header_Loaded measures the real
        /// text.
        /// </summary>
        private int m_TextWidthColumn1 = 38;
        /// <summary>
        /// Average pixel width of one character, used to turn an overflow in pixels into a count of
        /// characters to drop.
        /// </summary>
        private int m_CharWidthColumn1 =5;
        /// <summary>
        /// A value of -1 means not yet captured, and the Resize handlers treat it as a signal to
        /// derive the padding from the current sizes.
        /// </summary>
        private int m_LabelWidthColumn1 = -1;
        /// <summary>
        /// Part of the bar's width not covered by its label (bar width minus label width). With the
        /// designer sizes 200 and 190 it is 10.
        /// </summary>
        private int m_PaddingColumn1 = -1;
        private Point m_LabelColumn1Location;

        private string m_TextColumn2 = js.bta(300126);
        private int m_TextWidthColumn2 = 38;
        private int m_CharWidthColumn2 = 5;
        private int m_LabelWidthColumn2 = -1;
        private int m_PaddingColumn2 = -1;
        private Point m_LabelColumn2Location;

        private string m_TextColumn3 = js.bta(300102);
        private int m_TextWidthColumn3 = 38;
        private int m_CharWidthColumn3 = 5;
        private int m_LabelWidthColumn3 = -1;
        private int m_PaddingColumn3 = -1;
        private Point m_LabelColumn3Location;

        /// <summary>
        /// Per-column flag that blocks drag resizing after the width was clamped to the minimum,
        /// until the pointer moves right past the recorded position.
        /// </summary>
        private bool m_IsCanMove = true;
        private bool m_IsCanMove2 = true;
        private bool m_IsCanMove3 = true;

        /// <summary>
        /// Last known column widths, exposed by WidthColumn1 to WidthColumn3. Only the MouseMove
        /// handlers update them, so they keep these starting values until a drag happens.
        /// </summary>
        private int widthTemp = 200;
        private int widthTemp2 = 93;
        private int widthTemp3 = 98;
        /// <summary>
        /// Header text of column1
        /// </summary>
        [Description("Header text of column1")]
        [Category("Data")]
        public string HeaderText1
        {
            // Returns the label's text. This can be the shortened form with the appended js.bta
            // string rather than the value last assigned.
            get { return lbHeaderSettingItem.Text; }
            // The backing field keeps the full value, so later Resize refits and Header_Loaded
            // start from it.
            set { lbHeaderSettingItem.Text = m_TextColumn1 = value; }
        }

        /// <summary>
        /// Header text of column2
        /// </summary>
        [Description("Header text of column2")]
        [Category("Data")]
        public string HeaderText2
        {
            get { return lbHeaderColor.Text; }
            set { lbHeaderColor.Text = m_TextColumn2 = value; }
        }

        /// <summary>
        /// Header text of column3
        /// </summary>
        [Description("Header text of column3")]
        [Category("Data")]
        public string HeaderText3
        {
            get { return lbHeaderValue.Text; }
            set { lbHeaderValue.Text = m_TextColumn3 = value; }
        }

        /// <summary>
        /// Exposes the inner bar. Resizing it from outside runs the same label refit as a drag
        /// does.
        /// </summary>
        public MyPanelBar Mypanel
        {
            get { return myPanelBar1; }
        }

        public MyPanelBar MyPanel2
        {
            get { return myPanelBar2; }
        }

        public MyPanelBar MyPanel3
        {
            get { return myPanelBar3; }
        }

        public int WidthColumn1
        {
            get { return widthTemp; }
        }

        public int WidthColumn2
        {
            get { return widthTemp2; }
        }

        public int WidthColumn3
        {
            get { return widthTemp3; }
        }

        public HeaderPanelChartSetting()
        {
            InitializeComponent();
            // Double buffering together with AllPaintingInWmPaint and UserPaint lets the control
            // paint in one pass, which limits flicker during the Refresh call made on every mouse
            // move.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        /// <summary>
        /// Child controls created by InitializeComponent. Each label sits inside the bar of its
        /// column and is anchored left and right, so it stretches with its bar.
        /// </summary>
        Label lbHeaderSettingItem;
        MyPanelBar myPanelBar3;
        MyPanelBar myPanelBar2;
        Label lbHeaderColor;
        Label lbHeaderValue;
        MyPanelBar myPanelBar1;
        /// <summary>
        /// Holds components for Dispose. InitializeComponent here never assigns it, so it stays
        /// null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Applies the theme's header font and colors. The bars and labels take the same back color
        /// as the control, so the strip reads as one surface. It runs first in Header_Loaded, so
        /// the text is measured in the themed font.
        /// </summary>
        private void SetThemes()
        {
            BackColor = ThemeManager.GetTheme().HeaderBackColor;
            lbHeaderSettingItem.Font = ThemeManager.GetTheme().HeaderFont;
            lbHeaderSettingItem.ForeColor = ThemeManager.GetTheme().HeaderForeColor;

            lbHeaderColor.Font = ThemeManager.GetTheme().HeaderFont;
            lbHeaderColor.ForeColor = ThemeManager.GetTheme().HeaderForeColor;

            lbHeaderValue.Font = ThemeManager.GetTheme().HeaderFont;
            lbHeaderValue.ForeColor = ThemeManager.GetTheme().HeaderForeColor;

            myPanelBar1.BackColor = ThemeManager.GetTheme().HeaderBackColor;
            myPanelBar2.BackColor = ThemeManager.GetTheme().HeaderBackColor;
            myPanelBar3.BackColor = ThemeManager.GetTheme().HeaderBackColor;

            lbHeaderSettingItem.BackColor = ThemeManager.GetTheme().HeaderBackColor;
            lbHeaderColor.BackColor = ThemeManager.GetTheme().HeaderBackColor;
            lbHeaderValue.BackColor = ThemeManager.GetTheme().HeaderBackColor;
        }
        private void Header_Loaded(object sender, EventArgs e)
        {
            SetThemes();
            // Seeds offSet1 with the bar width. It is overwritten on the first drag move.
            offSet1 = myPanelBar1.Width;
            myPanelBar1.Enable3D = true;
            myPanelBar2.Enable3D = true;
            myPanelBar3.Enable3D = true;
            // Labels are reset from the stored full texts in case an earlier Resize shortened
            // them.
            lbHeaderSettingItem.Text = m_TextColumn1;
            lbHeaderColor.Text = m_TextColumn2;
            lbHeaderValue.Text = m_TextColumn3;

            // Measures the full text in the label's font. With the designer sizes the padding is
            // 200 - 190 = 10, so the label width becomes 200 - 10 = 190. The character width is an
            // integer average, for example 60 px over 4 characters gives 15. Math.Max(1, ...)
            // keeps empty text from dividing by zero.
            SizeF sizeF = TextRenderer.MeasureText(lbHeaderSettingItem.Text, lbHeaderSettingItem.Font);
            m_PaddingColumn1 = myPanelBar1.Width - lbHeaderSettingItem.Width;
            m_TextWidthColumn1 = (int)sizeF.Width;
            m_CharWidthColumn1 = m_TextWidthColumn1 / Math.Max(1, lbHeaderSettingItem.Text.Length);
            m_LabelWidthColumn1 = myPanelBar1.Width - m_PaddingColumn1;
            m_LabelColumn1Location = lbHeaderSettingItem.Location;

            sizeF = TextRenderer.MeasureText(lbHeaderColor.Text, lbHeaderColor.Font);
            m_PaddingColumn2 = myPanelBar2.Width - lbHeaderColor.Width;
            m_TextWidthColumn2 = (int)sizeF.Width;
            m_CharWidthColumn2 = m_TextWidthColumn2 / Math.Max(1, lbHeaderColor.Text.Length);
            m_LabelWidthColumn2 = myPanelBar2.Width - m_PaddingColumn2;
            m_LabelColumn2Location = lbHeaderColor.Location;


            sizeF = TextRenderer.MeasureText(lbHeaderValue.Text, lbHeaderColor.Font);
            m_PaddingColumn3 = myPanelBar3.Width - lbHeaderValue.Width;
            m_TextWidthColumn3 = (int)sizeF.Width;
            m_CharWidthColumn3 = m_TextWidthColumn3 / Math.Max(1, lbHeaderValue.Text.Length);
            m_LabelWidthColumn3 = myPanelBar3.Width - m_PaddingColumn3;
            m_LabelColumn3Location = lbHeaderValue.Location;
        }
        /// <summary>
        /// Starts a drag for column 1 and records the pointer X, relative to the bar, as the
        /// reference for re-enabling moves in MouseMove.
        /// </summary>
        private void myPanelBar1_MouseDown(object sender, MouseEventArgs e)
        {
            m_IsMouseDown = true;
            LastPosition = e.X;
        }

        private void myPanelBar1_MouseLeave(object sender, EventArgs e)
        {
            myPanelBar1.Cursor = Cursors.Default;
        }

        private void myPanelBar1_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag. The cursor shape stays as it is until the next move or leave.
            m_IsMouseDown = false;
        }

        /// <summary>
        /// Refits the column 1 label to the bar's new width in one of three ways: collapsed,
        /// truncated or full text.
        /// </summary>
        private void myPanelBar1_Resize(object sender, EventArgs e)
        {
            // Covers a resize that arrives before Header_Loaded has recorded the measurements.
            if (m_LabelWidthColumn1 == -1 || m_PaddingColumn1 == -1)
            {
                m_PaddingColumn1 = myPanelBar1.Width - lbHeaderSettingItem.Width;
                m_LabelWidthColumn1 = myPanelBar1.Width - m_PaddingColumn1;
            }
            // When the anchored label has shrunk to no more than the padding, there is no room for
            // text. Only the js.bta(300071) string is shown, with the label set to the bar width
            // minus 4.
            if (lbHeaderSettingItem.Width <= m_PaddingColumn1)
            {
                lbHeaderSettingItem.Text = js.bta(300071);
                lbHeaderSettingItem.Width = myPanelBar1.Width - 4;
            }
            else if (m_TextWidthColumn1 + m_PaddingColumn1 > myPanelBar1.Width)
            {
                // Number of characters to remove is the pixel overflow divided by the average
                // character width, rounded up. Example: text 60 px, padding 10 and bar 40 give an
                // overflow of 60 - 30 = 30, and 30 / 6 = 5. The tiny added constant pushes
                // Math.Ceiling to 6, so an exact multiple removes one character more than the
                // quotient.
                int kq = (int)Math.Ceiling(((double)(m_TextWidthColumn1 - (myPanelBar1.Width - m_PaddingColumn1)) / (double)m_CharWidthColumn1) + 0.0000000001);
                // If more characters would be removed than the text has, the label is left
                // unchanged.
                if (m_TextColumn1.Length - kq < 0)
                {
                    return;
                }
                // With a 10-character text and kq of 6, the first 4 characters are kept. The label
                // width becomes 40 - 10 / 2 = 35, using integer division.
                string s = m_TextColumn1.Substring(0, m_TextColumn1.Length - kq);
                s += js.bta(300071);
                lbHeaderSettingItem.Width = myPanelBar1.Width - m_PaddingColumn1 / 2;
                lbHeaderSettingItem.Text = s;
            }
            else
            {
                // The text fits, so the full text is restored at the width that keeps the recorded
                // padding.
                lbHeaderSettingItem.Text = m_TextColumn1;
                lbHeaderSettingItem.Width = myPanelBar1.Width - m_PaddingColumn1;
            }
        }

        private void myPanelBar1_MouseMove(object sender, MouseEventArgs e)
        {
            // Within 8 pixels of the right edge the cursor turns to SizeWE. Resizing below happens
            // only while that cursor is showing.
            if (e.X >= myPanelBar1.Width - 8)
                myPanelBar1.Cursor = Cursors.SizeWE;
            else
            {
                if (!m_IsMouseDown || e.X < myPanelBar1.Left)
                    myPanelBar1.Cursor = Cursors.Default;
            }
            // Once the pointer reaches the bar's minimum width (15 in the designer), the bar is
            // set to that minimum and the next two bars are placed right after it. Further
            // shrinking is then blocked through m_IsCanMove.
            if (e.X <= myPanelBar1.MinimumSize.Width && m_IsMouseDown && myPanelBar1.Cursor == Cursors.SizeWE)
            {
                myPanelBar1.Width = myPanelBar1.MinimumSize.Width;
                widthTemp = myPanelBar1.Width;
                LastPosition = myPanelBar1.Width;
                myPanelBar2.Location = new Point(myPanelBar1.Width, myPanelBar2.Location.Y);
                myPanelBar3.Location = new Point(myPanelBar1.Width + myPanelBar2.Width, myPanelBar3.Location.Y);
                m_IsCanMove = false;
            }
            // Moving right of the last recorded position re-enables resizing. After a clamp
            // LastPosition equals the minimum width, so any X beyond it qualifies.
            if (e.X > LastPosition)
            {
                m_IsCanMove = true;
            }
            // offSet1 is the shrink amount, so the bar's new width equals e.X. Example: width 200
            // and pointer at 210 give offSet1 = -10 and width 210, and both following bars move 10
            // pixels right.
            if (m_IsMouseDown && m_IsCanMove && myPanelBar1.Cursor == Cursors.SizeWE)
            {
                offSet1 = myPanelBar1.Width - e.X;
                myPanelBar1.Width = myPanelBar1.Width - offSet1;
                widthTemp = myPanelBar1.Width;
                myPanelBar2.Location = new Point(myPanelBar2.Location.X - offSet1, myPanelBar2.Location.Y);
                myPanelBar3.Location = new Point(myPanelBar3.Location.X - offSet1, myPanelBar3.Location.Y);
                LastPosition = e.X;
            }

            // Repaints the whole header after each move, whether or not a width changed.
            this.Refresh();
        }

        private void myPanelBar2_MouseDown(object sender, MouseEventArgs e)
        {
            m_IsMouseDown2 = true;
            LastPosition2 = e.X;
        }

        private void myPanelBar2_MouseLeave(object sender, EventArgs e)
        {
            myPanelBar2.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same drag logic as column 1, but with a 5-pixel edge zone. Only bar 3 follows, and on a
        /// clamp it is placed at bar 1's width plus bar 2's width.
        /// </summary>
        private void myPanelBar2_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.X >= myPanelBar2.Width - 5)
                myPanelBar2.Cursor = Cursors.SizeWE;
            else
            {
                if (!m_IsMouseDown2)
                    myPanelBar2.Cursor = Cursors.Default;
            }
            if (e.X <= myPanelBar2.MinimumSize.Width && m_IsMouseDown2 && myPanelBar2.Cursor == Cursors.SizeWE)
            {
                m_IsCanMove2 = false;
                myPanelBar2.Width = myPanelBar2.MinimumSize.Width;
                widthTemp2 = myPanelBar2.Width;
                LastPosition2 = myPanelBar2.Width;
                myPanelBar3.Location = new Point(myPanelBar1.Width + myPanelBar2.Width, myPanelBar3.Location.Y);
            }
            if (e.X > LastPosition2)
            {
                m_IsCanMove2 = true;
            }
            if (m_IsMouseDown2 && m_IsCanMove2 && myPanelBar2.Cursor == Cursors.SizeWE)
            {
                offSet2 = myPanelBar2.Width - e.X;
                myPanelBar2.Width = myPanelBar2.Width - offSet2;
                widthTemp2 = myPanelBar2.Width;
                myPanelBar3.Location = new Point(myPanelBar3.Location.X - offSet2, myPanelBar3.Location.Y);
                LastPosition2 = e.X;
            }
            this.Refresh();
        }

        private void myPanelBar2_MouseUp(object sender, MouseEventArgs e)
        {
            m_IsMouseDown2 = false;
        }

        /// <summary>
        /// Same three-way refit as column 1, using js.bta(300284). Here the -1 branch derives only
        /// the padding.
        /// </summary>
        private void myPanelBar2_Resize(object sender, EventArgs e)
        {
            if (m_LabelWidthColumn2 == -1 || m_PaddingColumn2 == -1)
            {
                m_PaddingColumn2 = myPanelBar2.Width - lbHeaderColor.Width;
            }
            if (lbHeaderColor.Width <= m_PaddingColumn2)
            {
                lbHeaderColor.Text = js.bta(300284);
                lbHeaderColor.Width = myPanelBar2.Width - 4;
            }
            else if (m_TextWidthColumn2 + m_PaddingColumn2 > myPanelBar2.Width)
            {
                int kq = (int)Math.Ceiling(((double)(m_TextWidthColumn2 - (myPanelBar2.Width - m_PaddingColumn2)) / (double)m_CharWidthColumn2) + 0.0000000001);
                if (m_TextColumn2.Length - kq < 0)
                {
                    return;
                }
                string s = m_TextColumn2.Substring(0, m_TextColumn2.Length - kq);
                s += js.bta(300284);
                lbHeaderColor.Width = myPanelBar2.Width - m_PaddingColumn2 / 2;
                lbHeaderColor.Text = s;
            }
            else
            {
                lbHeaderColor.Text = m_TextColumn2;
                lbHeaderColor.Width = myPanelBar2.Width - m_PaddingColumn2;
            }
        }

        private void myPanelBar3_MouseDown(object sender, MouseEventArgs e)
        {
            m_IsMouseDown3 = true;
            LastPosition3 = e.X;
        }

        private void myPanelBar3_MouseLeave(object sender, EventArgs e)
        {
            myPanelBar3.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Column 3 has no bar to its right, so a drag changes only its own width.
        /// </summary>
        private void myPanelBar3_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.X >= myPanelBar3.Width - 5)
                myPanelBar3.Cursor = Cursors.SizeWE;
            else
            {
                if (!m_IsMouseDown3)
                    myPanelBar3.Cursor = Cursors.Default;
            }
            // This clamp leaves LastPosition3 at the last drag position, so resizing resumes once
            // the pointer moves right of that point rather than right of the minimum width.
            if (e.X <= myPanelBar3.MinimumSize.Width && m_IsMouseDown3 && myPanelBar3.Cursor == Cursors.SizeWE)
            {
                m_IsCanMove3 = false;
                myPanelBar3.Width = myPanelBar3.MinimumSize.Width;
                widthTemp3 = myPanelBar3.Width;
            }
            if (e.X > LastPosition3)
            {
                m_IsCanMove3 = true;
            }
            if (m_IsMouseDown3 && myPanelBar3.Cursor == Cursors.SizeWE && m_IsCanMove3)
            {
                offSet3 = myPanelBar3.Width - e.X;
                myPanelBar3.Width = myPanelBar3.Width - offSet3;
                widthTemp3 = myPanelBar3.Width;
                LastPosition3 = e.X;
            }
            this.Refresh();
        }

        private void myPanelBar3_MouseUp(object sender, MouseEventArgs e)
        {
            m_IsMouseDown3 = false;
        }

        /// <summary>
        /// Same three-way refit as column 1, using js.bta(300219).
        /// </summary>
        private void myPanelBar3_Resize(object sender, EventArgs e)
        {
            if (m_LabelWidthColumn3 == -1 || m_PaddingColumn3 == -1)
            {
                m_PaddingColumn3 = myPanelBar3.Width - lbHeaderValue.Width;
            }
            if (lbHeaderValue.Width <= m_PaddingColumn3)
            {
                lbHeaderValue.Text = js.bta(300219);
                lbHeaderValue.Width = myPanelBar3.Width - 4;
            }
            else if (m_TextWidthColumn3 + m_PaddingColumn3 > myPanelBar3.Width)
            {
                int kq = (int)Math.Ceiling(((double)(m_TextWidthColumn3 - (myPanelBar3.Width - m_PaddingColumn3)) / (double)m_CharWidthColumn3) + 0.0000000001);
                if (m_TextColumn3.Length - kq < 0)
                {
                    return;
                }
                string s = m_TextColumn3.Substring(0, m_TextColumn3.Length - kq);
                s += js.bta(300219);
                lbHeaderValue.Width = myPanelBar3.Width - m_PaddingColumn3 / 2;
                lbHeaderValue.Text = s;
            }
            else
            {
                lbHeaderValue.Text = m_TextColumn3;
                lbHeaderValue.Width = myPanelBar3.Width - m_PaddingColumn3;
            }
        }

        /// <summary>
        /// Disposes the component container when called with disposing true, then lets the base
        /// class release the child controls.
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanelBar1 = new MyPanelBar();
            this.lbHeaderSettingItem = new System.Windows.Forms.Label();
            this.myPanelBar3 = new MyPanelBar();
            this.lbHeaderValue = new System.Windows.Forms.Label();
            this.myPanelBar2 = new MyPanelBar();
            this.lbHeaderColor = new System.Windows.Forms.Label();
            this.myPanelBar1.SuspendLayout();
            this.myPanelBar3.SuspendLayout();
            this.myPanelBar2.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanelBar1
            // 
            this.myPanelBar1.Controls.Add(this.lbHeaderSettingItem);
            this.myPanelBar1.Location = new System.Drawing.Point(0, 0);
            this.myPanelBar1.MinimumSize = new System.Drawing.Size(15, 25);
            this.myPanelBar1.Name = "myPanelBar1";
            this.myPanelBar1.Selected = false;
            this.myPanelBar1.Size = new System.Drawing.Size(200, 25);
            this.myPanelBar1.TabIndex = 3;
            this.myPanelBar1.Tag = "";
            this.myPanelBar1.MouseLeave += new System.EventHandler(this.myPanelBar1_MouseLeave);
            this.myPanelBar1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.myPanelBar1_MouseMove);
            this.myPanelBar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.myPanelBar1_MouseDown);
            this.myPanelBar1.Resize += new System.EventHandler(this.myPanelBar1_Resize);
            this.myPanelBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.myPanelBar1_MouseUp);
            // 
            // lbHeaderSettingItem
            // 
            this.lbHeaderSettingItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHeaderSettingItem.Location = new System.Drawing.Point(1, 2);
            this.lbHeaderSettingItem.Name = "lbHeaderSettingItem";
            this.lbHeaderSettingItem.Size = new System.Drawing.Size(190, 21);
            this.lbHeaderSettingItem.TabIndex = 0;
            this.lbHeaderSettingItem.Text = "质量指标";
            this.lbHeaderSettingItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myPanelBar3
            // 
            this.myPanelBar3.Controls.Add(this.lbHeaderValue);
            this.myPanelBar3.Location = new System.Drawing.Point(293, 0);
            this.myPanelBar3.MinimumSize = new System.Drawing.Size(15, 25);
            this.myPanelBar3.Name = "myPanelBar3";
            this.myPanelBar3.Selected = false;
            this.myPanelBar3.Size = new System.Drawing.Size(92, 25);
            this.myPanelBar3.TabIndex = 2;
            this.myPanelBar3.Tag = "";
            this.myPanelBar3.MouseLeave += new System.EventHandler(this.myPanelBar3_MouseLeave);
            this.myPanelBar3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.myPanelBar3_MouseMove);
            this.myPanelBar3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.myPanelBar3_MouseDown);
            this.myPanelBar3.Resize += new System.EventHandler(this.myPanelBar3_Resize);
            this.myPanelBar3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.myPanelBar3_MouseUp);
            // 
            // lbHeaderValue
            // 
            this.lbHeaderValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHeaderValue.Location = new System.Drawing.Point(1, 2);
            this.lbHeaderValue.Name = "lbHeaderValue";
            this.lbHeaderValue.Size = new System.Drawing.Size(82, 20);
            this.lbHeaderValue.TabIndex = 1;
            this.lbHeaderValue.Text = "设定值";
            this.lbHeaderValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myPanelBar2
            // 
            this.myPanelBar2.Controls.Add(this.lbHeaderColor);
            this.myPanelBar2.Location = new System.Drawing.Point(200, 0);
            this.myPanelBar2.MinimumSize = new System.Drawing.Size(15, 25);
            this.myPanelBar2.Name = "myPanelBar2";
            this.myPanelBar2.Selected = false;
            this.myPanelBar2.Size = new System.Drawing.Size(93, 25);
            this.myPanelBar2.TabIndex = 1;
            this.myPanelBar2.Tag = "";
            this.myPanelBar2.MouseLeave += new System.EventHandler(this.myPanelBar2_MouseLeave);
            this.myPanelBar2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.myPanelBar2_MouseMove);
            this.myPanelBar2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.myPanelBar2_MouseDown);
            this.myPanelBar2.Resize += new System.EventHandler(this.myPanelBar2_Resize);
            this.myPanelBar2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.myPanelBar2_MouseUp);
            // 
            // lbHeaderColor
            // 
            this.lbHeaderColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHeaderColor.Location = new System.Drawing.Point(1, 2);
            this.lbHeaderColor.Name = "lbHeaderColor";
            this.lbHeaderColor.Size = new System.Drawing.Size(83, 21);
            this.lbHeaderColor.TabIndex = 0;
            this.lbHeaderColor.Text = "质量指标";
            this.lbHeaderColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HeaderPanelChartSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.myPanelBar1);
            this.Controls.Add(this.myPanelBar3);
            this.Controls.Add(this.myPanelBar2);
            this.Name = "HeaderPanelChartSetting";
            this.Size = new System.Drawing.Size(385, 25);
            this.Load += new System.EventHandler(this.Header_Loaded);
            this.myPanelBar1.ResumeLayout(false);
            this.myPanelBar3.ResumeLayout(false);
            this.myPanelBar2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Drag state per column. offSetN holds the last shrink amount, LastPositionN the pointer X
        /// that re-enables resizing after a clamp, and m_IsMouseDownN whether a button is held on
        /// that bar.
        /// </summary>
        int offSet1;
        int offSet2;
        int offSet3;
        int LastPosition;
        int LastPosition2;
        int LastPosition3;
        bool m_IsMouseDown = false;
        bool m_IsMouseDown2 = false;
        bool m_IsMouseDown3 = false;
    }
}
