/*
 * Shows a list of currency-pair names as clickable tiles in a three-column flow panel, meant to be
 * hosted inside a drop-down. GenerateDataSource builds one tile per name and styles it from the
 * shared currency-pair master list. SetItemSelected marks and focuses a tile, and a short timer
 * keeps retrying the focus until it holds. Arrow keys move a cursor tile, held in temp, through
 * the grid. A click or Enter writes the tile's text to the owning ToolStripDropDown and closes or
 * hides it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace Penguin.Controls.HRSFX067000
{
    public class MyDropDownControl : UserControl
    {
        List<string> listCurrencyPairs;
        const int COLUMN_NUMBER = 3;

        /// <summary>
        /// Pixel-sized base font; every styled tile gets a new Font built from this family and
        /// size.
        /// </summary>
        System.Drawing.Font defaultFont = new Font("Microsoft Sans Serif", 11.4f, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Cursor tile for arrow-key moves. SetItemSelected clears it, and ProcessCmdKey reseeds it
        /// from CurrentItemSelected when it is null.
        /// </summary>
        CurrencyPairName temp;

        public List<string> ListCurrencyPairs
        {
            get { return listCurrencyPairs; }
            set { listCurrencyPairs = value; }
        }
        /// <summary>
        /// Last tile matched by SetItemSelected; the auto-focus timer keeps trying to give this
        /// tile focus.
        /// </summary>
        CurrencyPairName currentItemSelected;

        public CurrencyPairName CurrentItemSelected
        {
            get { return currentItemSelected; }
            set { currentItemSelected = value; }
        }

        /// <summary>
        /// SetData builds the tiles right away, so the list passed here decides the first height of
        /// the control.
        /// </summary>
        public MyDropDownControl(List<string> data)
        {
            InitializeComponent();

            SetData(data);
            flowLayoutPanel1.Padding = new Padding(0, 0, 0, 0);
        }
        /// <summary>
        /// Replaces the list and rebuilds all tiles. A null or empty list leaves the current tiles
        /// as they are, because GenerateDataSource returns before clearing.
        /// </summary>
        public void SetData(List<string> data)
        {
            flowLayoutPanel1.AutoScroll = true;
            listCurrencyPairs = data;
 
            GenerateDataSource();
        }

        /// <summary>
        /// Rebuilds the tiles first if the panel is empty. The loop does not stop at a match, so
        /// with duplicate names the last matching tile becomes CurrentItemSelected.
        /// </summary>
        public void SetItemSelected(string value)
        {
            temp = null;
            if (flowLayoutPanel1.Controls == null || flowLayoutPanel1.Controls.Count == 0)
                GenerateDataSource();

            foreach (var item in flowLayoutPanel1.Controls)
            {
                var cpn = item as CurrencyPairName;
                if (cpn.Text.Equals(value))
                {
                    cpn.Focus();
                    flowLayoutPanel1.GetNextControl(cpn, true);
                    CurrentItemSelected = cpn;

                    // The control is either inside a ResizableDropDownContainer whose parent is
                    // the ToolStripDropDown, or directly inside the ToolStripDropDown; both cases
                    // update the drop-down's Text.
                    if(this.Parent != null && this.Parent is CustomComboBox.ResizableDropDownContainer)
                    {
                        (((CustomComboBox.ResizableDropDownContainer) this.Parent).Parent as ToolStripDropDown).Text = CurrentItemSelected.Text;
                    }
                    else if(this.Parent != null && this.Parent is ToolStripDropDown){
                        (this.Parent as ToolStripDropDown).Text = CurrentItemSelected.Text;
                    }

                    // Focus set during a selection may not stick, so a 1 ms timer repeats the
                    // focus call until timerAutoFocus_Tick sees that it holds.
                    if(m_timerAutoFocus == null)
                    {
                        m_timerAutoFocus = new System.Windows.Forms.Timer();
                        m_timerAutoFocus.Interval = 1;
                        m_timerAutoFocus.Tick += new EventHandler(timerAutoFocus_Tick);
                    }

                    m_timerAutoFocus.Enabled = true;

                    
                }
            }
        }

        /// <summary>
        /// Names with no entry in the master list still get a tile, with default colours and font.
        /// </summary>
        public void GenerateDataSource()
        {
            if (listCurrencyPairs == null || listCurrencyPairs.Count == 0)
                return;

            int totalheigh = 0;
            int heigh = 0;
            flowLayoutPanel1.Controls.Clear();


            for (int i = 0; i < listCurrencyPairs.Count;i++ )
             {
                 string curpair = listCurrencyPairs[i];
                CurrencyPairName cpn = new CurrencyPairName();


                // Style comes from the first master entry whose SymbolText equals the name
                // exactly.
                Penguin.AppCode.Data.Collection.CURRENCYPAIR data = Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master.Find(
                         (Penguin.AppCode.Data.Collection.CURRENCYPAIR cur) => { return cur.SymbolText == curpair; });
                if (data != null)
                {
                    float size = defaultFont.Size;
                    FontStyle fs = FontStyle.Regular;

                    if (data.IsChangeTextColor)
                    {
                        cpn.ForeColor = data.ColorTextColor;
                    }

                    if (data.IsChangeBackgroundColor)
                    {
                        cpn.BackColor = data.ColorBackgroundColor; ;
                    }
                    else
                    {
                        cpn.BackColor = System.Drawing.Color.White; ;
                    }

                    // Bold wins over italic, and bold text is made 0.5 px smaller, so 11.4 becomes
                    // 10.9.
                    if (data.IsBold)
                    {
                        fs = FontStyle.Bold;
                        size -= 0.5f;
                    }
                    else if (data.IsItalic)
                    {
                        fs = FontStyle.Italic;
                    }
                    cpn.Font = new Font(defaultFont.FontFamily, size, fs, GraphicsUnit.Pixel);
                }

                cpn.Text = curpair;
                cpn.Click += new EventHandler(cpn_Click);
  
                cpn.KeyDown += new KeyEventHandler(cpn_KeyDown);
                flowLayoutPanel1.Controls.Add(cpn);
               
                heigh = cpn.Height;
                // Height is added only for i = 0, 3, 6, ..., which is once per row of three. With
                // 7 names rows start at 0, 3 and 6, so the height is 3 × (tile height + 2 × top
                // margin).
                if(i % 3 == 0)
                    totalheigh += heigh + cpn.Margin.Top * 2;
            }
            this.Height = totalheigh;
        }

        /// <summary>
        /// Resizes every tile by the ratio, then sizes the control from the last tile's returned
        /// size. With no tiles the size stays zero and the result is 21 by 0.
        /// </summary>
        public Size UpdateButtonSize(float heigh_ratio)
        {
            Size size = new Size();
            foreach (var item in flowLayoutPanel1.Controls)
            {
                size = (item as CurrencyPairName).UpdateButtonSize(heigh_ratio);
            }

            // Ceiling division for rows: 7 tiles gives 7/3 = 2, and 2×3 < 7 raises it to 3 rows.
            int heigh = flowLayoutPanel1.Controls.Count/3;
            if ( heigh*3 < flowLayoutPanel1.Controls.Count)
                heigh++;

            // Width holds three tile widths plus 21 px. Each row adds 6 px of spacing to the tile
            // height.
            this.Size = new System.Drawing.Size(size.Width*3 + 21, (size.Height + 6)*heigh);
            return this.Size;
        }

        /// <summary>
        /// Enter commits the focused tile's text to the parent drop-down and hides it. Other keys
        /// are not handled here.
        /// </summary>
        void cpn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var cpn = sender as CurrencyPairName;
                if (this.Parent != null && this.Parent is CustomComboBox.ResizableDropDownContainer)
                {
                    (((CustomComboBox.ResizableDropDownContainer) this.Parent).Parent as ToolStripDropDown).Text = cpn.Text;
                    (((CustomComboBox.ResizableDropDownContainer) this.Parent).Parent as ToolStripDropDown).Hide();

                }
                else if (this.Parent != null && this.Parent is ToolStripDropDown)
                {
                    (this.Parent as ToolStripDropDown).Text = cpn.Text;
                    (this.Parent as ToolStripDropDown).Hide();
                }
                return;
            }

        }

        /// <summary>
        /// Arrow keys move temp through the tiles in the panel's tab order and return true to
        /// consume the key. With no cursor tile the arrow is consumed with no move. Other keys, and
        /// the case where no target is found, go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (temp == null)
                {
                    temp = (CurrentItemSelected as CurrencyPairName);
                }

                // Up and Down step three controls back or forward, which is one row in the
                // three-column grid.
                if ((keyData & Keys.KeyCode) == Keys.Up)
                {

                    if (temp == null)
                        return true;

                    Control wlktile = temp as Control;
                    for (int i = 3; i > 0; i--)
                    {
                        wlktile = flowLayoutPanel1.GetNextControl(wlktile, false);

                        // Stepping past the start wraps to the last tile, but only with more than
                        // three tiles. The wrap can happen at any of the three steps, so the
                        // remaining steps continue from the end.
                        if (wlktile == null && flowLayoutPanel1.Controls.Count > 3)
                            wlktile = (CurrencyPairName)flowLayoutPanel1.Controls[flowLayoutPanel1.Controls.Count - 1];
                    }

                    if (wlktile != null)
                    {
                        wlktile.Focus();
                        temp = (CurrencyPairName)wlktile;
                        return true;
                    }
                }
                else if ((keyData & Keys.KeyCode) == Keys.Down)
                {
                    if (temp == null)
                        return true;

                    Control wlktile = temp as Control;
                    for (int i = 3; i > 0; i--)
                    {
                        // Example with 7 tiles going forward from position 5: the steps reach 6,
                        // then wrap to 0, then reach 1.
                        wlktile = flowLayoutPanel1.GetNextControl(wlktile, true);
                        if (wlktile == null && flowLayoutPanel1.Controls.Count > 3)
                            wlktile = (CurrencyPairName)flowLayoutPanel1.Controls[0];
                    }
                    if (wlktile != null)
                    {
                        wlktile.Focus();
                        temp = (CurrencyPairName)wlktile;
                        return true;
                    }
                }
                else if ((keyData & Keys.KeyCode) == Keys.Right)
                {
                    if (temp == null)
                        return true;

                    Control wlktile = temp as Control;
                    wlktile = flowLayoutPanel1.GetNextControl(wlktile, true);
                    // Left and Right move one tile and wrap at either end whenever the panel has
                    // any tiles.
                    if (wlktile == null && flowLayoutPanel1.Controls.Count > 0)
                        wlktile = (CurrencyPairName)flowLayoutPanel1.Controls[0];

                    if (wlktile != null)
                    {
                        wlktile.Focus();
                        temp = (CurrencyPairName)wlktile;
                        return true;
                    }
                }
                else if ((keyData & Keys.KeyCode) == Keys.Left)
                {
                    if (temp == null)
                        return true;

                    Control wlktile = temp as Control;
                    wlktile = flowLayoutPanel1.GetNextControl(wlktile, false);
                    if (wlktile == null && flowLayoutPanel1.Controls.Count > 0)
                        wlktile = (CurrencyPairName)flowLayoutPanel1.Controls[flowLayoutPanel1.Controls.Count - 1];

                    if (wlktile != null)
                    {
                        wlktile.Focus();
                        temp = (CurrencyPairName)wlktile;
                        return true;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A click commits the tile's text and calls Close on the drop-down, while Enter in
        /// cpn_KeyDown calls Hide.
        /// </summary>
        void cpn_Click(object sender, EventArgs e)
        {
            var cpn = sender as CurrencyPairName;

            if (this.Parent != null && this.Parent is CustomComboBox.ResizableDropDownContainer)
            {
                (((CustomComboBox.ResizableDropDownContainer)this.Parent).Parent as ToolStripDropDown).Text = cpn.Text;
                (((CustomComboBox.ResizableDropDownContainer)this.Parent).Parent as ToolStripDropDown).Close();

            }
            else if (this.Parent != null && this.Parent is ToolStripDropDown)
            {
                (this.Parent as ToolStripDropDown).Text = cpn.Text;
                (this.Parent as ToolStripDropDown).Close();
            }
        }

        /// <summary>
        /// Refocuses the selected tile on each tick and syncs the arrow-key cursor to it. The timer
        /// turns itself off only once the tile reports Focused.
        /// </summary>
        private void timerAutoFocus_Tick(object sender, EventArgs e)
        {
            if(CurrentItemSelected != null)
            {
                CurrentItemSelected.Focus();
                temp = CurrentItemSelected;

                if (CurrentItemSelected.Focused)
                {
                    m_timerAutoFocus.Enabled = false;
                }

                if (m_timerAutoFocus == null)
                {
                    m_timerAutoFocus = new System.Windows.Forms.Timer();
                    m_timerAutoFocus.Interval = 1;
                    m_timerAutoFocus.Tick += new EventHandler(timerAutoFocus_Tick);
                }
            }
        }

        #region Component Designer generated code
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer m_timerAutoFocus;
        private MyFlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// The timer was created inside components, so disposing the container also releases it.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Docks the tile panel to fill the control, sets it to three columns, and wires the
		/// timer's Tick to the auto-focus handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.m_timerAutoFocus = new System.Windows.Forms.Timer(this.components);
            this.flowLayoutPanel1 = new Penguin.Controls.HRSFX067000.MyFlowLayoutPanel();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // m_timerAutoFocus
            // 
            this.m_timerAutoFocus.Tick += new System.EventHandler(this.timerAutoFocus_Tick);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.NumberOfColumn = 3;
            this.flowLayoutPanel1.SelectedControl = null;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(245, 107);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // MyDropDownControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MyDropDownControl";
            this.Size = new System.Drawing.Size(245, 107);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
