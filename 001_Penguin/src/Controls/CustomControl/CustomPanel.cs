using System.Windows.Forms;

namespace Penguin.Controls.CustomControl
{
    /// <summary>
    /// Panel whose scroll bars the owner switches: EnableAutoScrollVertical scrolls the content
    /// when it is taller than the panel, and the two Visible flags show or hide each bar.
    /// </summary>
    public class CustomPanel : Panel
    {
        private bool _visibleAutoScrollVertical = true;
        private bool _visibleAutoScrollHorizontal = true;

        public CustomPanel()
            : base()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public bool EnableAutoScrollVertical
        {
            get { return AutoScroll; }
            set
            {
                AutoScroll = value;
                ApplyScrollBars();
            }
        }

        public bool VisibleAutoScrollVertical
        {
            get { return _visibleAutoScrollVertical; }
            set
            {
                _visibleAutoScrollVertical = value;
                ApplyScrollBars();
            }
        }

        public bool VisibleAutoScrollHorizontal
        {
            get { return _visibleAutoScrollHorizontal; }
            set
            {
                _visibleAutoScrollHorizontal = value;
                ApplyScrollBars();
            }
        }

        private void ApplyScrollBars()
        {
            if (!_visibleAutoScrollHorizontal)
            {
                HorizontalScroll.Maximum = 0;
                HorizontalScroll.Visible = false;
            }
            if (!_visibleAutoScrollVertical)
            {
                VerticalScroll.Visible = false;
            }
        }
    }
}
