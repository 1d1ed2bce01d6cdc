/*
 * Draws a panel bar that can show a selected fill, a one-pixel border, a 3D bevel or a thick
 * right-edge line. The constructor takes the layout values and builds the fixed pens from
 * ThemeManager ComboBox colours. The setters for BorderRight, SelectedColor and BackColor keep the
 * optional pen and brushes in step with their colours, and OnPaint chooses what to draw from the
 * stored flags. Dispose releases the pens and brushes, null-checking the optional ones.
 */
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;
using GlobalClass = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    public class MyPanelBar : System.Windows.Forms.Panel
    {
        private Color _borderRight;
        private Color _selectedColor;
        private bool _enable3D;
        private bool _enableBorder;
        private bool _selected;
        private System.Drawing.Brush _SelectedBrush;
        private System.Drawing.Brush _BackBrush;
        private System.Drawing.Pen _BottomRightPen;
        private System.Drawing.Pen _BottomRightPenSize2;
        private System.Drawing.Pen _TopLeftPen;
        private System.Drawing.Pen _BorderPen;
        private System.Drawing.Pen _BorderRightPen;

        /// <summary>
        /// Assigning BackColor here goes through the overridden setter below, which may create the
        /// background brush.
        /// </summary>
        public MyPanelBar(bool enable3D, bool enableBorder, System.Drawing.Size size, System.Drawing.Color backColor, System.Drawing.Point location)
        {
            this.DoubleBuffered = true;
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            _borderRight = Color.Empty;
            _enable3D = enable3D;
            _enableBorder = enableBorder;
            this.Size = size;
            this.BackColor = backColor;
            this.Location = location;
            _BottomRightPen = new System.Drawing.Pen(GlobalClass.ColorSettings.ComboBoxNormalBorderColorRight, 1);
            _BottomRightPenSize2 = new System.Drawing.Pen(GlobalClass.ColorSettings.ComboBoxNormalBorderColorRight, 2);
            _TopLeftPen = new System.Drawing.Pen(GlobalClass.ColorSettings.ComboBoxNormalBorderColorLeft, 1);
            _BorderPen = new System.Drawing.Pen(GlobalClass.ColorSettings.ComboBoxNormalBorderColor);
        }
        //--
        public MyPanelBar()
            : this(false, false, new Size(), Color.Transparent, new Point())
        {
        }
        //--
        protected override void Dispose(bool disposing)
        {
            // The selected brush, background brush and right-border pen exist only after their
            // setters ran, hence the null checks.
            if (_SelectedBrush != null)
            {
                _SelectedBrush.Dispose();
            }
            if (_BackBrush != null)
            {
                _BackBrush.Dispose();
            }
            _BottomRightPen.Dispose();
            _BottomRightPenSize2.Dispose();
            _TopLeftPen.Dispose();
            _BorderPen.Dispose();
            if (_BorderRightPen != null)
            {
                _BorderRightPen.Dispose();
            }
            base.Dispose(disposing);
        }
        //--
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            System.Drawing.Graphics g = pevent.Graphics;
            System.Drawing.Rectangle rect = DisplayRectangle;

            // When selected, the fill is followed by a right-edge line and a top-edge line in the
            // right-hand bevel colour. The background brush is used only when not selected.
            if (_selected)
            {
                // A new brush is made on every paint and disposed after the fill; _SelectedBrush
                // is not used here.
                using (System.Drawing.SolidBrush selectedBrush = new System.Drawing.SolidBrush(_selectedColor))
                {
                    g.FillRectangle(selectedBrush, rect);
                }
                g.DrawLine(_BottomRightPen, rect.Width, rect.Height, rect.Width, 1);
                g.DrawLine(_BottomRightPen, 0, 0, rect.Width, 0);
            }
            else if (_BackBrush != null)
            {
                g.FillRectangle(_BackBrush, rect);
            }

            int borderAdd = 0;
            // With a border on, the bevel below moves one pixel inward so it does not overwrite
            // the border.
            if (_enableBorder)
            {
                g.DrawRectangle(_BorderPen, rect);
                borderAdd = 1;
            }
            if (_enable3D)
            {
                // Example for a 100 by 30 rectangle with a border: left line from (1,1) to (1,28),
                // top from (1,1) to (98,1), bottom from (1,29) to (99,29) and right from (99,29)
                // to (99,1), the last two drawn two pixels wide.
                g.DrawLine(_TopLeftPen, borderAdd, borderAdd, borderAdd, rect.Height - 1 - borderAdd);

                g.DrawLine(_TopLeftPen, borderAdd, borderAdd, rect.Width - 1 - borderAdd, borderAdd);

                g.DrawLine(_BottomRightPenSize2, borderAdd, rect.Height - borderAdd, rect.Width - borderAdd, rect.Height - borderAdd);
                g.DrawLine(_BottomRightPenSize2, rect.Width - borderAdd, rect.Height - borderAdd, rect.Width - borderAdd, borderAdd);
            }
            else if (_BorderRightPen != null)
            {
                g.DrawLine(_BorderRightPen, rect.Width, rect.Height, rect.Width, 0);
            }

            // The base runs last, so Paint handlers draw over the bar.
            base.OnPaint(pevent);
        }
        //--
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                if (BackColor == Color.Transparent)
                {
                    _BackBrush = null;
                }
                else
                {
                    _BackBrush = new System.Drawing.SolidBrush(value);
                }
                base.BackColor = value;
            }
        }
        //--
        public bool Enable3D
        {
            // Not followed by Invalidate, so the change shows at the next repaint.
            set
            {
                _enable3D = value;
            }
        }
        //--
        public bool EnableBorder
        {
            // Not followed by Invalidate, so the change shows at the next repaint.
            set
            {
                _enableBorder = value;
            }
        }
        //--
        public Color BorderRight
        {
            set
            {
                _borderRight = value;

                // Empty or Transparent removes the right-edge pen; any other colour makes a
                // two-pixel pen.
                if (_borderRight != Color.Empty &&
                    _borderRight != Color.Transparent)
                {
                    _BorderRightPen = new System.Drawing.Pen(_borderRight, 2);
                }
                else
                {
                    _BorderRightPen = null;
                }
            }
        }
        //--
        public Color SelectedColor
        {
            set
            {
                // OnPaint fills from _selectedColor with its own brush each time.
                _selectedColor = value;
                _SelectedBrush = new System.Drawing.SolidBrush(_selectedColor);
            }
        }
        //--
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                // Invalidate repaints immediately so the selected fill and lines follow the flag.
                this.Invalidate();
            }
        }
    }
}
