/*
 * A two-state toolbar button flips between on and off with each left click or through IsClicked.
 * On every state change, the image pair stored for that state is copied into _imageBg and
 * _imageBgClick, which OnPaint stretches over the client area. Setting the four write-only image
 * properties does not repaint by itself; Refresh or IsClicked applies them.
 */
using System.Drawing;
using System.Windows.Forms;
using Penguin.Controls.Components;
using System.Drawing.Drawing2D;
using Penguin.AppCode;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// toolbar toggle button for the chart
    /// </summary>
    public class PChartToolbar : PCButton
    {
        /// <summary>
        /// Normal and pressed looks for the on and off states. They take effect only when one of
        /// the three state-mapping blocks copies them.
        /// </summary>
        Image _imageClickedOn;
        Image _imageOn;
        Image _imageOff;
        Image _imageClickedOff;

        bool _isClicked;

        /// <summary>
        /// default constructor
        /// </summary>
        public PChartToolbar()
            : base()
        {
            _isClicked = false;
        }


        /// <summary>
        /// The surface is cleared to the theme background first, so transparent image areas show
        /// the theme colour, and NearestNeighbor scales without blurring. The pressed image shows
        /// while the base reports State.Pressed or while the button is toggled on, so an on button
        /// always looks pressed.
        /// </summary>
        protected override void OnPaint( PaintEventArgs pevent )
        {
            Rectangle rect = this.ClientRectangle;
            Graphics surface = pevent.Graphics;

            surface.Clear(Penguin.AppCode.ThemeManager.GetInstance().BackColor);
            surface.InterpolationMode = InterpolationMode.NearestNeighbor;
            surface.PixelOffsetMode = PixelOffsetMode.HighQuality;

            if(mButtonState == State.Pressed || _isClicked)
                surface.DrawImage(_imageBgClick, rect );
            else
                surface.DrawImage( _imageBg, rect );
        }
        public Image ImageBackGroundClickedOn
        {
            set { _imageClickedOn = value; }
        }
        public Image ImageBackGroundClickedOff
        {
            set { _imageClickedOff = value; }
        }
        public Image ImageBackGroundOn
        {
            set { _imageOn = value; }
        }
        public Image ImageBackGroundOff
        {
            set { _imageOff = value; }
        }

        /// <summary>
        /// base.OnMouseClick runs before the toggle, so whatever it raises still reads the previous
        /// IsClicked. Only the left button toggles.
        /// </summary>
        protected override void OnMouseClick( MouseEventArgs e )
        {
            base.OnMouseClick( e );

            if( e.Button == MouseButtons.Left )
            {
                _isClicked = !_isClicked;

                if( _isClicked )
                {
                    // A pair is swapped in only when its clicked variant is set; otherwise the old
                    // images stay, and the state flips with no visible change.
                    if( _imageClickedOn != null )
                    {
                        _imageBg = _imageOn;
                        _imageBgClick = _imageClickedOn;
                    }
                }
                else
                {
                    if( _imageClickedOff != null )
                    {
                        _imageBg = _imageOff;
                        _imageBgClick = _imageClickedOff;
                    }
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Reapplies the current state's images and repaints, for use after assigning the image
        /// properties without changing state. It is declared without override, so it runs only when
        /// called through a PChartToolbar reference.
        /// </summary>
        public void Refresh()
        {
            if( _isClicked )
            {
                if( _imageClickedOn != null )
                {
                    _imageBg = _imageOn;
                    _imageBgClick = _imageClickedOn;
                }
            }
            else
            {
                if( _imageClickedOff != null )
                {
                    _imageBg = _imageOff;
                    _imageBgClick = _imageClickedOff;
                }
            }

            this.Invalidate();
        }

        public bool IsClicked
        {
            get{ return _isClicked; }
            // Sets the state without a click and raises no event of its own. It uses the same
            // mapping as OnMouseClick and Refresh, so the three must be kept in step.
            set
            {
                _isClicked = value;

                if( _isClicked )
                {

                    if( _imageClickedOn != null )
                    {
                        _imageBg = _imageOn;
                        _imageBgClick = _imageClickedOn;
                    }
                }
                else
                {
                    if( _imageClickedOff != null )
                    {
                        _imageBg = _imageOff;
                        _imageBgClick = _imageClickedOff;
                    }
                }

                this.Invalidate();
            }
        }

    }
}
