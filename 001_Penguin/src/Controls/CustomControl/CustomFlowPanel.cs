using System.Windows.Forms;

namespace Penguin.Controls.CustomControl
{
    /// <summary>
    /// Double-buffered flow panel. While SetDragEvent is on, a mouse press on one of its items
    /// is raised as the panel's own MouseDown, so the owner can start dragging the item.
    /// </summary>
    public class CustomFlowPanel : FlowLayoutPanel
    {
        private bool _dragEvent;

        public CustomFlowPanel()
            : base()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Passes presses on the items, and on items added later, to the panel's MouseDown.
        /// </summary>
        public void SetDragEvent()
        {
            if (_dragEvent)
            {
                return;
            }
            _dragEvent = true;
            foreach (Control item in Controls)
            {
                item.MouseDown += Item_MouseDown;
            }
        }

        public void RemoveDragEvent()
        {
            if (!_dragEvent)
            {
                return;
            }
            _dragEvent = false;
            foreach (Control item in Controls)
            {
                item.MouseDown -= Item_MouseDown;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (_dragEvent)
            {
                e.Control.MouseDown += Item_MouseDown;
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            e.Control.MouseDown -= Item_MouseDown;
            base.OnControlRemoved(e);
        }

        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            Control item = (Control)sender;
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, item.Left + e.X, item.Top + e.Y, e.Delta));
        }
    }
}
