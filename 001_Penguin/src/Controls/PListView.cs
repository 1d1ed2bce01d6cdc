/*
 * Shows a scrolling list of rows, each a PPanelItem holding a date label and a text label, inside
 * a CustomPanel. Callers add rows with AddItem and then call SetStyleScrollBar, which appends an
 * empty spacer row and turns vertical scrolling on only when the rows are taller than the panel.
 * Each row is named with its index, and a mouse press parses that name into SelectedIndex,
 * highlights the text label and calls the registered click delegate. RemoveSpacer drops spacer
 * rows before rows are added or the spacer is rebuilt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.AppCode;
using GlobalClass = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    public class PListView : ControlBase
    {
        #region Constant
        private const int HEIGHTITEM = 26;
        private const int WIDTHITEM1 = 80;
        #endregion
        #region Components
        private CustomPanel panel1;
        #endregion

        #region delegate
        public delegate void ClickEvent();
        #endregion

        #region Private member
        /// <summary>
        /// Count of rows added since the last ClearItem; it supplies each row's name and vertical
        /// position.
        /// </summary>
        private int _rowindex;
        /// <summary>
        /// -1 means no selection.
        /// </summary>
        private int _selectedIndex;
        private ClickEvent clickEvent;
        #endregion

        #region PListView constructor
        public PListView()
        {
            InitializeComponent();
            this._rowindex = 0;
            this._selectedIndex = -1;
            // The vertical scroll bar is shown but stays disabled until SetStyleScrollBar finds
            // the rows taller than the panel.
            this.panel1.VisibleAutoScrollHorizontal = false;
            this.panel1.VisibleAutoScrollVertical = true;
            this.panel1.EnableAutoScrollVertical = false;
        }
        #endregion

        #region public method
        public void AddItem(PListViewItem item)
        {
            // The spacer has to be removed first so the new row takes the next slot after the real
            // rows.
            RemoveSpacer();
            int topPadding = 7;
            PPanelItem panelItem = new PPanelItem();
            panelItem.Name = _rowindex.ToString();
            panelItem.Height = HEIGHTITEM;
            // Rows are 17 pixels narrower than the panel, and each sits at its index times 26,
            // e.g. row 3 at Y 78.
            panelItem.Width = panel1.Width - 17;
            panelItem.Location = new Point(0, HEIGHTITEM * _rowindex);


            Label label1 = new Label();
            label1.Name = "lbl1_" + _rowindex.ToString();
            label1.Text = item.Date;
            label1.Size = new Size(95, HEIGHTITEM - topPadding - 2);
            label1.BackColor = Color.Transparent;
            label1.Location = new Point(0, topPadding);
            panelItem.Controls.Add(label1);

            Label label2 = new Label();
            label2.Name = "lbl2_" + _rowindex.ToString();            
            // This font belongs to the row and is disposed by ClearItem.
            label2.Font = new Font(GlobalClass.ColorSettings.GeneralFont.FontFamily, 12.0f, GraphicsUnit.Pixel);
            label2.Text = item.Text;
            Graphics g = label2.CreateGraphics();
            // The text label is as wide as its measured text but no wider than what remains after
            // the date label. With the default panel width of 283 rows are 266 wide, so the label
            // is at most 166.
            int wFixed = panelItem.Width - label1.Width - 5;
            int firstWidth = (int)Math.Ceiling((double)TextRenderer.MeasureText(g, label2.Text, label2.Font).Width);
            firstWidth = firstWidth > wFixed ? wFixed : firstWidth;
            label2.Size = new Size(firstWidth, HEIGHTITEM - topPadding - 2);
            label2.AutoEllipsis = true;            
            label2.Location = new Point(100, 4);
            label2.TextAlign = ContentAlignment.MiddleLeft;
            
            // The row and both labels share one handler, which resolves a label to its parent row.
            label1.MouseDown += new MouseEventHandler(pnl1_MouseDown);
            label2.MouseDown += new MouseEventHandler(pnl1_MouseDown);
            panelItem.MouseDown += new MouseEventHandler(pnl1_MouseDown);

            panelItem.Controls.Add(label2);

            panel1.Controls.Add(panelItem);
            _rowindex++;            
        }
        /// <summary>
        /// Summary: Set scroll bar for custom control
        /// </summary>
        public void SetStyleScrollBar()
        {
            RemoveSpacer();
            // The spacer is sized so the list fills or scrolls. With a panel 150 high, 5 rows
            // (130) give no scrolling and a spacer 176 high at Y 130. Six rows (156) enable
            // scrolling and add a zero-height spacer.
            if (panel1.Controls.Count > 0 && panel1.Height < (HEIGHTITEM * panel1.Controls.Count))
            {
                if (HEIGHTITEM * panel1.Controls.Count > panel1.Height)
                {
                    panel1.EnableAutoScrollVertical = true;
                    PPanelItem panelItem = new PPanelItem();
                    panelItem.Name = _rowindex.ToString();
                    panelItem.Width = panel1.Width - 17;
                    panelItem.Location = new Point(0, HEIGHTITEM * _rowindex);

                    panel1.Controls.Add(panelItem);
                    panelItem.Height = 0;
                }
            }
            else
            {
                panel1.EnableAutoScrollVertical = false;
                PPanelItem panelItem = new PPanelItem();
                panelItem.Name = _rowindex.ToString();
                panelItem.Width = panel1.Width - 17;
                panelItem.Location = new Point(0, HEIGHTITEM * _rowindex);

                panel1.Controls.Add(panelItem);
                panelItem.Height = (panel1.Height + HEIGHTITEM);
            }
        }

        /// <summary>
        /// Any child with no child controls counts as a spacer; iterating backward keeps indexes
        /// valid while removing.
        /// </summary>
        private void RemoveSpacer()
        {
            for (int i = panel1.Controls.Count - 1; i >= 0; i--)
            {
                if (panel1.Controls[i].Controls.Count == 0)
                {
                    Control spacer = panel1.Controls[i];
                    panel1.Controls.RemoveAt(i);
                    spacer.Dispose();
                }
            }
        }


        /// <summary>
        /// Summary: px item in listview
        /// </summary>
        private void pnl1_MouseDown(object sender, MouseEventArgs e)
        {
            //--Reset selected index--//
            for (int i = 0; i < panel1.Controls.Count - 1; i++)
            {
                ((PPanelItem)panel1.Controls[i]).Controls[1].BackColor = Color.Transparent;
            }
            this._selectedIndex = -1;

            if (sender is PPanelItem)
            {
                PPanelItem pply = (PPanelItem)sender;
                // Controls[1] is the text label, the second control added to each row.
                pply.Controls[1].BackColor = GlobalClass.ColorSettings.ListItemSelectedBackColor;
                this._selectedIndex = Int32.Parse(pply.Name);
            }
            if (sender is Label)
            {
                PPanelItem pply = (PPanelItem)((Label)sender).Parent;
                pply.Controls[1].BackColor = GlobalClass.ColorSettings.ListItemSelectedBackColor;
                this._selectedIndex = Int32.Parse(pply.Name);
            }
            // The delegate runs after the selection is stored, so it can read SelectedIndex.
            if (clickEvent != null)
            {
                clickEvent();
            }
        }
        /// <summary>
        /// Summary: Get item selected or not
        /// </summary>      
        public int SelectedIndex
        {
            get
            {
                return this._selectedIndex;
            }
        }

        /// <summary>
        /// Summary: Reset Selected
        /// </summary>
        public void ResetSelection()
        {
            //--Reset selected index--//
            for (int i = 0; i < panel1.Controls.Count - 1; i++)
            {
                ((PPanelItem)panel1.Controls[i]).Controls[1].BackColor = Color.Transparent;
            }
            this._selectedIndex = -1;
        }

        /// <summary>
        /// Summary: Clear item listview
        /// </summary>
        public void ClearItem()
        {
            // Cleared rows are removed and disposed, along with the text label fonts.
            while (panel1.Controls.Count > 0)
            {
                Control row = panel1.Controls[0];
                panel1.Controls.RemoveAt(0);
                // The text label's font was created per row in AddItem, so it is taken before the
                // row is disposed and released afterward; a spacer has no label and yields null.
                Font font = row.Controls.Count > 1 ? row.Controls[1].Font : null;
                row.Dispose();
                if (font != null)
                {
                    font.Dispose();
                }
            }
            // Row numbering restarts, so new rows begin at the top again.
            _rowindex = 0;
        }
        #endregion

        public PListView.ClickEvent MouseClickEvent
        {
            set
            {
                // Assignment replaces any earlier delegate; only one click handler is kept.
                this.clickEvent = value;
            }
        }

        #region InitializeComponent

        private void InitializeComponent()
        {
            panel1 = new Penguin.Controls.CustomControl.CustomPanel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "customPanel1";
            panel1.Size = new System.Drawing.Size(283, 150);
            panel1.TabIndex = 0;
            // 
            // PListView
            // 
            this.Controls.Add(panel1);
            this.Name = "PListView";
            this.Size = new System.Drawing.Size(325, 150);
            this.ResumeLayout(false);
        }
        #endregion

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The inner panel is resized to fill the control; existing rows keep the width they
            // were given when added.
            panel1.Width = this.DisplayRectangle.Width;
            panel1.Height = this.DisplayRectangle.Height;
        }
    }

    #region PPanelItem Class
    public class PPanelItem : Panel
    {
        public PPanelItem() : base()
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Pen p = new System.Drawing.Pen(Color.Black, 1);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // Draws a dotted black line along the bottom pixel row as the separator under each
            // row.
            g.DrawLine(p, 0, DisplayRectangle.Height - 1, DisplayRectangle.Width, DisplayRectangle.Height - 1);
        }
    }
    #endregion

    public class PListViewItem
    {
        private string _date;
        private string _text;
        private string _description;
        public PListViewItem()
        {
        }
        #region PListViewItem constructor
        /// <summary>
        /// AddItem shows Date and Text; Description is kept on the item only.
        /// </summary>
        public PListViewItem(string date, string text, string description)
        {
            this._date = date;
            this._text = text;
            this._description = description;
        }
        #endregion
        #region Property
        public string Date
        {
            get
            {
                return this._date;
            }
            set
            {
                this._date = value;
            }
        }
        public string Text
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }
        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }
        #endregion
    }

}
