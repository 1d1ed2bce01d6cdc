using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX002000
{
    /// <summary>
    /// Paints the background of the main window's MDI client area: the client's back colour, the
    /// theme's logo (stretched over the area or placed by ImageAlign) and the shadow image along
    /// the top edge. Setting ParentForm finds the form's MdiClient and takes over its painting.
    /// </summary>
    public class MdiClientController : Component
    {
        private const int SB_BOTH = 3;

        [DllImport("user32.dll")]
        private static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

        private Form _parentForm;
        private MdiClient _mdiClient;
        private Image _image;
        private Image _imageShadown;
        private bool _stretchImage = true;
        private ContentAlignment _imageAlign = ContentAlignment.MiddleCenter;
        private bool _autoScroll = true;

        /// <summary>
        /// The MDI client of ParentForm, or null while the form has none.
        /// </summary>
        public MdiClient MdiClient
        {
            get { return _mdiClient; }
        }

        /// <summary>
        /// The MDI container whose client area is painted. Setting it again moves the painting to
        /// the new form's client.
        /// </summary>
        public Form ParentForm
        {
            get { return _parentForm; }
            set
            {
                if (_mdiClient != null)
                {
                    _mdiClient.Paint -= MdiClient_Paint;
                    _mdiClient.Resize -= MdiClient_Resize;
                    _mdiClient.Layout -= MdiClient_Layout;
                }
                _parentForm = value;
                _mdiClient = null;
                if (_parentForm == null)
                {
                    return;
                }
                foreach (Control control in _parentForm.Controls)
                {
                    if (control is MdiClient)
                    {
                        _mdiClient = (MdiClient)control;
                        break;
                    }
                }
                if (_mdiClient != null)
                {
                    _mdiClient.Paint += MdiClient_Paint;
                    _mdiClient.Resize += MdiClient_Resize;
                    _mdiClient.Layout += MdiClient_Layout;
                    _mdiClient.Invalidate();
                }
            }
        }

        /// <summary>
        /// Whether the client area may show scroll bars when a child window lies outside it.
        /// When false, the scroll bars are hidden again after every layout of the client.
        /// </summary>
        public bool AutoScroll
        {
            get { return _autoScroll; }
            set
            {
                _autoScroll = value;
                if (_mdiClient != null)
                {
                    _mdiClient.PerformLayout();
                }
            }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        public Image ImageShadown
        {
            get { return _imageShadown; }
            set { _imageShadown = value; Invalidate(); }
        }

        /// <summary>
        /// True stretches Image over the whole area; false places it by ImageAlign.
        /// </summary>
        public bool StretchImage
        {
            get { return _stretchImage; }
            set { _stretchImage = value; Invalidate(); }
        }

        public ContentAlignment ImageAlign
        {
            get { return _imageAlign; }
            set { _imageAlign = value; Invalidate(); }
        }

        private void Invalidate()
        {
            if (_mdiClient != null)
            {
                _mdiClient.Invalidate();
            }
        }

        private void MdiClient_Layout(object sender, LayoutEventArgs e)
        {
            if (!_autoScroll && _mdiClient.IsHandleCreated)
            {
                try
                {
                    ShowScrollBar(_mdiClient.Handle, SB_BOTH, false);
                }
                catch (Exception)
                {
                    // Without user32 (Mono), the client keeps its own scroll bars.
                }
            }
        }

        private void MdiClient_Resize(object sender, EventArgs e)
        {
            _mdiClient.Invalidate();
        }

        private void MdiClient_Paint(object sender, PaintEventArgs e)
        {
            Rectangle area = _mdiClient.ClientRectangle;
            using (SolidBrush back = new SolidBrush(_mdiClient.BackColor))
            {
                e.Graphics.FillRectangle(back, area);
            }
            if (_image != null)
            {
                if (_stretchImage)
                {
                    e.Graphics.DrawImage(_image, area);
                }
                else
                {
                    e.Graphics.DrawImage(_image, new Rectangle(AlignedLocation(area, _image.Size), _image.Size));
                }
            }
            if (_imageShadown != null)
            {
                e.Graphics.DrawImage(_imageShadown, new Rectangle(0, 0, area.Width, _imageShadown.Height));
            }
        }

        /// <summary>
        /// Top-left corner of an image of the given size placed in area by ImageAlign.
        /// </summary>
        private Point AlignedLocation(Rectangle area, Size size)
        {
            int x;
            int y;
            switch (_imageAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    x = area.Left;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    x = area.Right - size.Width;
                    break;
                default:
                    x = area.Left + (area.Width - size.Width) / 2;
                    break;
            }
            switch (_imageAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    y = area.Top;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    y = area.Bottom - size.Height;
                    break;
                default:
                    y = area.Top + (area.Height - size.Height) / 2;
                    break;
            }
            return new Point(x, y);
        }
    }
}
