/*
 * Draws a labelled bar: a 5-pixel theme-coloured strip on the left, white fill for the rest, and a
 * one-pixel theme border only when the application style is 3D. The label starts at x = 5, beside
 * the strip, and is anchored on all sides so it stretches with the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;
using myStyle = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    public class UserControl2 : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        public UserControl2()
        {
            InitializeComponent();
            this.label1.BackColor = Color.Transparent;

        }

        /// <summary>
        /// Exposes the inner label so callers can set its text and look.
        /// </summary>
        public Label Label
        {
            get { return label1; }
        }

    

        /// <summary>
        /// rec3 is one pixel smaller in each dimension because DrawRectangle with a 1 px pen covers
        /// Width + 1 by Height + 1 pixels. For a 220 x 18 control it outlines (0,0) to (219,17),
        /// while rec1 and rec2 split the fill at x = 5.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            int mauline = 5;
            Rectangle rec1 = new Rectangle(0, 0, mauline, this.Height);
            Rectangle rec2 = new Rectangle(mauline, 0, this.Width - mauline, this.Height);
            Rectangle rec3 = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            Graphics g = e.Graphics;
            g.FillRectangle(new SolidBrush(Color.White), rec2);
            g.FillRectangle(new SolidBrush(myStyle.GetInstance().curFillButtonFocus), rec1);
            if ((int)MainState.appStyle3D == (int)APP_STYLE.With3D)
                g.DrawRectangle(new Pen(myStyle.GetInstance().curBorderColorControlBase, 1F), rec3);
        }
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
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 18);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.label1);
            this.Name = "UserControl2";
            this.Size = new System.Drawing.Size(220, 18);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
