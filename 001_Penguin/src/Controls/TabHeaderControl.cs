/*
 * Builds a strip of tab headers from GlossyButton controls and tracks which one is selected.
 * AddItem creates each button, places it to the right of the previous one and hooks its MouseDown
 * to item_MouseDown. That handler is the one place where selection changes: it marks the new
 * button as the selected tab and raises SelectedChanged. SelectItemByValue reuses the handler to
 * select a tab from code by its value. The items list keeps the buttons in the order they were
 * added and serves layout, lookup and TabCount.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Penguin.Controls 
{
	public class TabHeaderControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Currently selected button; null until a tab is first selected.
        /// </summary>
        private GlossyButton selectedItem;
        public event EventHandler SelectedChanged;

        private List<GlossyButton> items = new List<GlossyButton>();
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shared by every button added; the size is in pixels, so it does not follow the screen's
        /// point-to-pixel ratio.
        /// </summary>
        private Font fontDefault = new Font(js.bta(196673), 11.7f, FontStyle.Regular, GraphicsUnit.Pixel);
        private Color _selectedTabForeColor = Color.White;
        private Color _selectedTabBorderColor = Color.White;

        public TabHeaderControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Lets the control take a transparent BackColor and skips the separate
            // background-erase pass, which reduces flicker.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);            

        }

        /// <summary>
        /// The colors are copied into the button at this moment, so changing SelectedTabForeColor
        /// or SelectedTabBorderColor later only affects tabs added afterwards.
        /// </summary>
        public void AddItem(string text, string value, bool isEnabled)
        {
            GlossyButton g = new GlossyButton();
            g.Font = this.fontDefault;
            g.SelectedTabBorderColor = this.SelectedTabBorderColor;
            g.SelectedTabForeColor = this.SelectedTabForeColor;
            g.AutoWidth = true;
            // Three pixels shorter than the strip because every button sits at y=3; with the
            // default height of 25, each button is 22 tall and reaches the bottom edge.
            g.Height = this.Size.Height - 3;
            g.Text = text;
            g.Tag = value;
            g.Enabled = isEnabled;
            g.IsTabHeader = true;
            g.RoundSize = new Size(6, 6);
            g.CornersStyle = RectangleCorners.Top;

            if (this.items.Count == 0)
            {
                g.Location = new Point(1, 3);
            }
            else
            {
                // Places the tab one pixel right of the last one: if that one sits at x=1 with
                // width 50 (Right 51), this one starts at 52.
                g.Location = new Point(this.items[this.items.Count - 1].Right + 1, 3);
            }

            g.MouseDown += new MouseEventHandler(this.item_MouseDown);

            this.items.Add(g);
            this.Controls.Add(g);
        }

        /// <summary>
        /// Same as the three-argument overload, except that Enabled keeps the button's default.
        /// </summary>
        public void AddItem(string text, string value)
        {
            GlossyButton g = new GlossyButton();
            g.Font = this.fontDefault;
            g.SelectedTabBorderColor = this.SelectedTabBorderColor;
            g.SelectedTabForeColor = this.SelectedTabForeColor;
            g.AutoWidth = true;
            g.Height = this.Size.Height - 3;
            g.Text = text;
            g.Tag = value;
            g.IsTabHeader = true;
            g.RoundSize = new Size(6, 6);
            g.CornersStyle = RectangleCorners.Top;

            if (this.items.Count == 0)
            {
                g.Location = new Point(1, 3);
            }
            else
            {
                g.Location = new Point(this.items[this.items.Count - 1].Right + 1, 3);
            }

            g.MouseDown += new MouseEventHandler(this.item_MouseDown);

            this.items.Add(g);
            this.Controls.Add(g);
        }

        /// <summary>
        /// Clicking the tab that is already selected does nothing, so SelectedChanged fires only on
        /// a real change. The handler never reads e, which lets SelectItemByValue pass null.
        /// </summary>
        private void item_MouseDown(object sender, MouseEventArgs e)
        {
            GlossyButton g = (GlossyButton)sender;

            if (g != this.selectedItem)
            {
                if (this.selectedItem != null)
                {
                    this.selectedItem.IsSelectedTab = false;
                }
                g.IsSelectedTab = true;
                // Raises the selected button above its siblings in z-order.
                g.BringToFront();
                this.selectedItem = g;
                if (this.SelectedChanged != null)
                {
                    // The sender is the newly selected button, not this control.
                    this.SelectedChanged(g, new EventArgs());
                }
            }
        }

        public GlossyButton SelectedItem
        {
            get
            {
                return this.selectedItem;
            }
            // Assigns the field only: the buttons' IsSelectedTab, the z-order and SelectedChanged
            // are not touched, so the previously highlighted tab keeps its look.
            set
            {
                this.selectedItem = value;
            }
        }

        public string SelectedValue
        {
            get
            {
                if (this.selectedItem == null)
                {
                    return string.Empty;
                }
                // Tag holds the value string given to AddItem.
                return this.selectedItem.Tag.ToString();
            }
        }

        public void SelectItemByValue(string value)
        {
            foreach (GlossyButton g in this.items)
            {
                // The first match wins. Tag is a string here, so the comparison is case-sensitive
                // string equality, and an unmatched value leaves the selection unchanged.
                if (g.Tag.Equals(value))
                {
                    this.item_MouseDown(g, null);
                    return;
                }
            }
        }

        public int TabCount
        {
            get
            {
                return this.items.Count;
            }
        }

        public Color SelectedTabForeColor
        {
            get { return this._selectedTabForeColor; }
            set { this._selectedTabForeColor = value; }
        }

        public Color SelectedTabBorderColor
        {
            get { return this._selectedTabBorderColor; }
            set { this._selectedTabBorderColor = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        # region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TabHeaderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = js.bta(196637);
            this.Size = new System.Drawing.Size(259, 25);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
