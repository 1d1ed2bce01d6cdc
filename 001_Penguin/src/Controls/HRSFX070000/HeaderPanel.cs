using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX070000
{
    public partial class HeaderPanel : UserControl
    {
        private string m_TextColumn1 = "label1";
        private Point m_LabelColumn1Location;
        private int m_TextWidthColumn1 = 38;
        private int m_CharWidthColumn1 = 5;
        /// <summary>
        /// -1 marks a value not measured yet, which the Resize handlers check.
        /// </summary>
        public int m_LabelWidthColumn1 = -1;
        private int m_PaddingColumn1 = -1;

        private string m_TextColumn2 = "label1";
        private Point m_LabelColumn2Location;
        private int m_TextWidthColumn2 = 38;
        private int m_CharWidthColumn2 = 5;
        public int m_LabelWidthColumn2 = -1;
        private int m_PaddingColumn2 = -1;
        
        private bool m_IsMouseDown;
        private bool m_IsMouseDown2;

        private bool m_IsCanMove = true;
        private bool m_IsCanMove2 = true;

        private int offSet1;
        private int offSet2;

        /// <summary>
        /// Column widths for the hosting screen. This class updates them only while dragging or
        /// clamping, not when a column resizes any other way.
        /// </summary>
        public int widthTemp = 180;
        public int widthTemp2 = 82;

        private int LastPosition;
        private int LastPosition2;

        [Category("Data")]
        [Description("Header text of column1")]
        public string HeaderText1
        {
            set 
            {
                // The text is also kept in m_TextColumn1 so Load can reapply it after theming.
                this.label1.Text = m_TextColumn1 = value;
            }
            get
            {
                return this.label1.Text;
            }
        }

        [Category("Data")]
        [Description("Header text of column2")]
        public string HeaderText2
        {
            set
            {
                this.label2.Text = m_TextColumn2 = value;
            }
            get
            {
                return this.label2.Text;
            }
        }

        public MyPanelBar Mypanel 
        {
            get
            {
                return this.myPanelBar1;
            }
        }

        public MyPanelBar MyPanel2
        {
            get
            {
                return this.myPanelBar2;
            }
        }

        /// <summary>
        /// constructor of HeaderPanel class
        /// initialize components and enable ellipsis on the header labels
        /// </summary>
        public HeaderPanel()
        {
            InitializeComponent();
            // Captions wider than a narrowed column end in an ellipsis instead of being cut off.
            this.label1.AutoEllipsis = true;
            this.label2.AutoEllipsis = true;
        }

        /// <summary>
        /// set header's backcolor, forecolor and font
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = AppCode.ThemeManager.GetInstance().ThemeBackColor;
            this.label1.Font = AppCode.ThemeManager.GetInstance().ThemeFont;
            this.label1.ForeColor = AppCode.ThemeManager.GetInstance().ThemeForeColor;
            this.label2.Font = AppCode.ThemeManager.GetInstance().ThemeFont;
            this.label2.ForeColor = AppCode.ThemeManager.GetInstance().ThemeForeColor;
            this.myPanelBar1.BackColor = AppCode.ThemeManager.GetInstance().ThemeBackColor;
            this.myPanelBar2.BackColor = AppCode.ThemeManager.GetInstance().ThemeBackColor;
            // Labels get the theme back color too, so they don't show as a differently colored
            // block inside the column.
            this.label1.BackColor = AppCode.ThemeManager.GetInstance().ThemeBackColor;
            this.label2.BackColor = AppCode.ThemeManager.GetInstance().ThemeBackColor;
        }

        /// <summary>
        /// call SetThemes method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeaderPanel_Load(object sender, EventArgs e)
        {
            this.SetThemes();
            this.offSet1 = myPanelBar1.Width;
            this.myPanelBar1.Enable3D = this.myPanelBar2.Enable3D = true;
            this.label1.Text = m_TextColumn1;
            this.label2.Text = m_TextColumn2;

            //calculate the width of text in column1 and set initial width of column1
           
            Size textSize = TextRenderer.MeasureText(this.label1.Text, this.label1.Font);
            // Padding is the panel width not covered by the label. With the designer sizes 179 and
            // 169 it is 10, so the label width below equals label1's width.
            m_PaddingColumn1 = this.myPanelBar1.Width - this.label1.Width;
            m_TextWidthColumn1 = textSize.Width;
            if (this.label1.Text.Length > 0)
            {
                // Average pixels per character by integer division, e.g. 38 px over 7 characters
                // gives 5. It is skipped for empty text to avoid dividing by zero, and the default
                // 5 stays.
                m_CharWidthColumn1 = m_TextWidthColumn1 / this.label1.Text.Length;
            }
            m_LabelWidthColumn1 = this.myPanelBar1.Width - m_PaddingColumn1;
            m_LabelColumn1Location = label1.Location;
            
            //calculate the width of text in column2 and set initial width of column2
            textSize = TextRenderer.MeasureText(this.label2.Text, this.label2.Font);
            m_PaddingColumn2 = this.myPanelBar2.Width - this.label2.Width;
            m_TextWidthColumn2 = textSize.Width;
            if (this.label2.Text.Length > 0)
            {
                m_CharWidthColumn2 = m_TextWidthColumn2 / this.label2.Text.Length;
            }
            m_LabelWidthColumn2 = this.myPanelBar2.Width - m_PaddingColumn2;
            m_LabelColumn2Location = label2.Location;

            
        }

        /// <summary>
        /// controls column1's width using mouse
        /// </summary>
        private void myPanelBar1_MouseMove(object sender, MouseEventArgs e)
        {
            // The grab zone is the rightmost 8 px, in myPanelBar1's coordinates. While the button
            // is held the cursor stays SizeWE after the pointer leaves this zone, which keeps the
            // drag going.
            if (e.X >= this.myPanelBar1.Width - 8) //if mouse is at the end of column1
            {               
                myPanelBar1.Cursor = Cursors.SizeWE; //change mouse shape to sizewe
            }
            else if (!m_IsMouseDown || e.X < this.myPanelBar1.Left) // if mouse is out of column1's region
            {          
                myPanelBar1.Cursor = Cursors.Default; // change mouse shape to default
            }

            // Clamp when the pointer reaches the minimum width during an edge drag. Column2 is
            // placed right after column1, and m_IsCanMove blocks further resizing. LastPosition is
            // set to the minimum, so resizing resumes only once the pointer moves right of it.
            // With minimum 15, a move to x=10 gives width 15, x=12 is ignored and x=16 resumes.
            if (e.X <= this.myPanelBar1.MinimumSize.Width && m_IsMouseDown 
                && myPanelBar1.Cursor == Cursors.SizeWE)//if mouse is at beggining of column1
            {
                this.myPanelBar1.Width = this.myPanelBar1.MinimumSize.Width;
                this.widthTemp = this.myPanelBar1.Width; //set width of column1 as it's offset
                this.LastPosition = this.myPanelBar1.Width; // set last position as it's offset
                myPanelBar2.Location = new Point(myPanelBar1.Width, myPanelBar2.Location.Y);
                this.m_IsCanMove = false;
            }
            if (e.X > LastPosition)
            {
                this.m_IsCanMove = true;
            }

            // The SizeWE check means a drag resizes only if it started in the grab zone. The new
            // width equals the pointer x, and offSet1 is the shrink amount, negative when
            // widening. Example: width 179 and pointer at 150 give offSet1 29 and width 150, and
            // column2 moves left 29 px so it still starts at column1's right edge.
            if (m_IsMouseDown && m_IsCanMove && myPanelBar1.Cursor == Cursors.SizeWE) //if mouse is down and the move is allowed and the shape of mouse is sizewe
            {
                //resize column1
                offSet1 = myPanelBar1.Width - e.X;
                myPanelBar1.Width = myPanelBar1.Width - offSet1;
                
                widthTemp = myPanelBar1.Width; //set width of column1 as it's offset
                //move the location of column2 when mouse position changes
                myPanelBar2.Location = new Point(myPanelBar2.Location.X - offSet1, myPanelBar2.Location.Y); 
                LastPosition = e.X; // set last position as it's offset

            }
        }

        /// <summary>
        /// capture when mouse is released on the panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myPanelBar1_MouseUp(object sender, MouseEventArgs e)
        {
            m_IsMouseDown = false;
        }

        /// <summary>
        /// capture when mouse is pressed down on the panel
        /// initialize LastPosition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myPanelBar1_MouseDown(object sender, MouseEventArgs e)
        {
            // LastPosition starts at the press point, so the post-clamp comparison has a defined
            // reference.
            m_IsMouseDown = true;
            LastPosition = e.X;
        }

        /// <summary>
        /// capture when mouse is released on the panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myPanelBar2_MouseUp(object sender, MouseEventArgs e)
        {
            m_IsMouseDown2 = false;
        }

        /// <summary>
        /// controls column2's width using mouse
        /// </summary>
        private void myPanelBar2_MouseMove(object sender, MouseEventArgs e)
        {
            //change mouse shape to sizewe if mouse is at the end of column2
            if (e.X >= this.myPanelBar2.Width - 5)
            {
                // Column2's grab zone is the rightmost 5 px.
                myPanelBar2.Cursor = Cursors.SizeWE;
            }
            //change mouse shape to default if mouse is out of column2's region 
            else if (!m_IsMouseDown2)
            {
                myPanelBar2.Cursor = Cursors.Default;
            }

            // Unlike column1, this clamp leaves LastPosition2 at the last resized position, so
            // resizing resumes only once the pointer passes that point, not the minimum width.
            // Column2 is the last column, so nothing else is moved.
            if (e.X <= this.myPanelBar2.MinimumSize.Width && m_IsMouseDown2 && myPanelBar2.Cursor == Cursors.SizeWE)
            {
                this.m_IsCanMove2 = false;
                this.myPanelBar2.Width = this.myPanelBar2.MinimumSize.Width;
                this.widthTemp2 = this.myPanelBar2.Width;
            }
            if (e.X > LastPosition2)
            {
                this.m_IsCanMove2 = true;
            }

            //if mouse is down
            //&& mouse's shape is sizewe
            if (m_IsMouseDown2 && myPanelBar2.Cursor == Cursors.SizeWE && m_IsCanMove2)
            {
                //resize column2
                    offSet2 = myPanelBar2.Width - e.X;
                    // The width becomes the pointer x, and widthTemp2 follows it.
                    myPanelBar2.Width = myPanelBar2.Width - offSet2;

                    widthTemp2 = myPanelBar2.Width; //set width if column2 as it's offset
                    LastPosition2 = e.X; // set last position as it's offset           
            }
        }

        /// <summary>
        /// capture when mouse is pressed down on the panel
        /// initialize LastPosition2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myPanelBar2_MouseDown(object sender, MouseEventArgs e)
        {
            m_IsMouseDown2 = true;
            LastPosition2 = e.X;
        }

        /// <summary>
        /// recompute label's padding and width in column1 using column1's width
        /// </summary>
        private void myPanelBar1_Resize(object sender, EventArgs e)
        {
            
            // -1 means not measured yet. Once both values are set, later resizes leave them
            // unchanged and Load recomputes them.
            if (m_LabelWidthColumn1 == -1 || m_PaddingColumn1 == -1)
            {
                m_PaddingColumn1 = this.myPanelBar1.Width - this.label1.Width;
                m_LabelWidthColumn1 = this.myPanelBar1.Width - m_PaddingColumn1;
            }
        }

        /// <summary>
        /// recompute label's padding in column2 using column2's width
        /// </summary>
        private void myPanelBar2_Resize(object sender, EventArgs e)
        {
            // Only the padding is set here, so m_LabelWidthColumn2 stays -1 until Load, and every
            // resize before Load recomputes the padding.
            if (m_LabelWidthColumn2 == -1 || m_PaddingColumn2 == -1)
            {
                m_PaddingColumn2 = this.myPanelBar2.Width - this.label2.Width;
            }
        }
        /// <summary>
        /// change the default of cursor anytime when the the user move mouse out of panelbar
        /// </summary>
        private void myPanelBar1_MouseLeave(object sender, EventArgs e)
        {
            myPanelBar1.Cursor = Cursors.Default;
        }
        /// <summary>
        /// change the default of cursor anytime when the the user move mouse out of panelbar
        /// </summary>
        private void myPanelBar2_MouseLeave(object sender, EventArgs e)
        {
            myPanelBar2.Cursor = Cursors.Default;
        }

        private void myPanelBar1_SizeChanged(object sender, EventArgs e)
        {
          
        }

        




    }
}
