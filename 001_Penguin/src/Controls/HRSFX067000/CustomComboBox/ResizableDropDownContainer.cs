using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX067000.CustomComboBox
{
    /// <summary>
    /// Holds the drop-down control of a CustomComboBox inside its ToolStripDropDown, so the
    /// drop-down control reaches the popup as Parent.Parent. While Resizable is on, dragging the
    /// bottom-right corner resizes the popup.
    /// </summary>
    public class ResizableDropDownContainer : UserControl
    {
        private const int GRIP_SIZE = 10;

        private bool _resizable;
        private bool _resizing;
        private Point _resizeStart;
        private Size _sizeStart;

        public ResizableDropDownContainer(Control content)
        {
            Padding = new Padding(0);
            Margin = new Padding(0);
            BackColor = SystemColors.Window;
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
        }

        public bool Resizable
        {
            get { return _resizable; }
            set { _resizable = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_resizable)
            {
                ControlPaint.DrawSizeGrip(e.Graphics, BackColor, ClientSize.Width - GRIP_SIZE, ClientSize.Height - GRIP_SIZE, GRIP_SIZE, GRIP_SIZE);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (_resizable && e.X >= ClientSize.Width - GRIP_SIZE && e.Y >= ClientSize.Height - GRIP_SIZE)
            {
                _resizing = true;
                _resizeStart = Cursor.Position;
                _sizeStart = Size;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_resizing)
            {
                Size size = new Size(_sizeStart.Width + Cursor.Position.X - _resizeStart.X, _sizeStart.Height + Cursor.Position.Y - _resizeStart.Y);
                Size = size;
                if (Parent != null)
                {
                    Parent.Size = size;
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _resizing = false;
        }
    }
}
