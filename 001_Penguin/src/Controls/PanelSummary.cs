/*
 * Shows a panel with a "-" button and a title label, and keeps its width matched to its parent.
 * OnParentChanged moves the SizeChanged subscription to the current parent, and each parent resize
 * sets this panel's width. That in turn raises OnResize, which stretches the label to the new
 * width at the height stored by SetFontSize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Penguin.AppCode;
using Penguin.Controls.Components;
using GlobalClass = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    public class PanelSummary : Panel
    {
        /// <summary>
        /// The button is public so callers can attach their own handlers.
        /// </summary>
        public PCButton btn;
        private Label lbl;

        #region SetTitle
        /// <summary>
        /// Custom Method to Set title of this panel
        /// </summary>
        /// <param name="_Title"></param> value of title
        public void SetTitle(string _Title)
        {
            // Setting the title does not re-measure; the label height stays as measured by the
            // last SetFontSize.
            if (lbl != null)
            {
                lbl.Text = _Title;
            }
        }
        #endregion

        /// <summary>
        /// Label height used by OnResize; starts at 25 to match the label's initial size.
        /// </summary>
        private int labelHeight = 25;
        #region PanelSummary Constructor
        public PanelSummary() : base()
        {
            /* Panel */
            this.AutoSize = false;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Location = new Point(100, 3);
            this.BackColor = Color.Transparent;
            this.DoubleBuffered = true;

            //create button 
            btn = new PCButton();
            lbl = new Label();

            /* create button & label Objects */
            btn.Text = "-";
            btn.Width = 20;
            btn.Height = 20;
            this.Controls.Add(btn);
            btn.Margin = new Padding(0, 3, 0, 0);

            this.Controls.Add(lbl);
            lbl.BackColor = Color.Transparent;
            lbl.ForeColor = GlobalClass.ColorSettings.PanelNameColor;
            lbl.UseCompatibleTextRendering = false;
            lbl.TextAlign = ContentAlignment.TopLeft;
            lbl.Location = new Point(25, 5);
            lbl.AutoSize = false;
            lbl.AutoEllipsis = true;
            lbl.Size = new Size(105, 25);
            lbl.Text = "Default Title";
        }
        #endregion
        #region setFontSize
        /// <summary>
        /// Set font size of this panel & Align based on the font size.
        /// </summary>
        /// <param name="font"></param>
        public void SetFontSize(Font font)
        {
            // The measured height is applied only at the next resize, not here.
            lbl.Font = font;
            Size size = TextRenderer.MeasureText(lbl.Text, lbl.Font);// Measuring height of string
            labelHeight = size.Height;
        }
        #endregion
        #region Reize Event
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);// Base
            // The label runs from its X offset to the panel's right edge, e.g. a panel 297 wide
            // gives a label 272 wide.
            lbl.Size = new Size(this.Size.Width - lbl.Location.X, labelHeight);
        }
        #endregion
        #region parentChanged & Form Size Changed
        private Control subscribedParent;
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The earlier parent is unsubscribed so a removed panel no longer reacts to its old
            // parent's size changes.
            if (subscribedParent != null)
            {
                subscribedParent.SizeChanged -= new EventHandler(OnFormSizeChanged);
                subscribedParent = null;
            }
            if (this.Parent != null)
            {
                // Subscribes to the current parent; the previous parent is unsubscribed above.
                this.Parent.SizeChanged += new EventHandler(OnFormSizeChanged);
                subscribedParent = this.Parent;
            }
        }

        private void OnFormSizeChanged(object sender, EventArgs e)
        {
            // Width becomes the parent's width minus this panel's X and 3 pixels, e.g. a parent
            // 400 wide at X 100 gives 297.
            this.Size = new Size(this.Parent.Size.Width - this.Location.X - 3, this.Size.Height);
        }
        #endregion       
    }
}
