/*
 * A small colour swatch control, 20 by 20 pixels by default, whose fill colour is the chosen
 * value. Clicking it opens a colour dialog seeded with the current fill and placed relative to the
 * parent form. Confirming with OK stores the picked colour as the new fill. Each paint draws a
 * one-pixel outline in BorderColor around the display rectangle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Penguin.Forms;
using Penguin.Properties;

namespace Penguin.Controls.HRSFX070000
{
    public class ColorPanel : ControlBase
    {
        #region Field Region

        /// <summary>
        /// Passed to the dialog's FullOpen on each click; the constructor sets it to true.
        /// </summary>
        private bool _isFullOpen;
        private Color borderColor;
        private IContainer components;

        #endregion

        #region Property Region

        public bool IsFullOpen
        {
            get
            {
                return _isFullOpen;
            }
            set
            {
                _isFullOpen = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
            }
        }

        /// <summary>
        /// Backed directly by BackColor, so the swatch fill and the selected value can never
        /// differ.
        /// </summary>
        public Color SelectedColor
        {
            get
            {
                return BackColor;
            }
            set
            {
                BackColor = value;
            }
        }
        #endregion

        #region Constructor Region

        public ColorPanel()
        {
            InitializeComponent();
            // With UserPaint and double buffering, the Paint handler draws the outline into a
            // buffer. ResizeRedraw repaints it after a size change.
            SetStyle(
                ControlStyles.UserPaint | 
                ControlStyles.ResizeRedraw | 
                ControlStyles.Selectable | 
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.OptimizedDoubleBuffer, 
                true);
            borderColor = Color.Black;
            _isFullOpen = true;
        }

        #endregion

        #region Method Region

        private void ColorPanel_Load(object sender, EventArgs e)
        {
            BorderStyle = BorderStyle.None;
            Paint += this.ColorPanel_Paint;
        }

        private void ColorPanel_Click(object sender, EventArgs e)
        {
            using (Penguin.Controls.Components.PColorDialog colorDailog = new Controls.Components.PColorDialog())
            {
                try
                {
                    colorDailog.FullOpen = _isFullOpen;
                    // The dialog starts on the current fill, and the fill changes only when
                    // ShowOnTopDialog returns OK.
                    colorDailog.Color = BackColor;
                    // The cast requires the parent form to be a MasterForm. Otherwise it throws
                    // before the dialog is shown.
                    Point point = AppCode.CommonUtility.GetDialogLocation((MasterForm)ParentForm, new Rectangle(ParentForm.Location, new Size(453, 328)), true);
                    if (colorDailog.ShowOnTopDialog(point) == DialogResult.OK)
                        BackColor = colorDailog.Color;
                }
                catch (Exception)
                {
                }
            }
        }

        private void ColorPanel_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(borderColor))
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                Rectangle displayRectangle = DisplayRectangle;
                // Subtracting one keeps the right and bottom edges inside the control. On a
                // 20-pixel control, the pen covers pixels 0 through 19.
                e.Graphics.DrawRectangle(pen, displayRectangle.Top, displayRectangle.Left, displayRectangle.Width - 1, displayRectangle.Height - 1);
            }
        }
        #endregion

        #region Dispose Method Region
        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // ColorPanel
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            MaximumSize = new Size(20, 20);
            Name = "ColorPanel";
            Size = new Size(20, 20);
            Load += new EventHandler(ColorPanel_Load);
            Paint += new PaintEventHandler(ColorPanel_Paint);
            Click += new EventHandler(ColorPanel_Click);
            ResumeLayout(false);

        }

        #endregion
    }
}
