using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode.Data.Setting;

namespace Penguin.Controls
{
    /// <summary>
    /// Sell or buy price box of the streaming order panels. It shows a caption (LblCurrencyName)
    /// over the rate, which the panel hands over in three parts: LblValueCurrency1, then the pips
    /// LblValueCurrency2 drawn large, then the last digit LblValueCurrency3. Tag holds a TagInfo
    /// with the price, sequence number and calculation time last shown; a click orders at them.
    /// IsDraw is set while an order from the box is being sent, and draws the box pressed.
    /// </summary>
    public class CtrlCurrency : ControlBase
    {
        /// <summary>
        /// Price shown in the box and the quote it came from.
        /// </summary>
        public class TagInfo
        {
            private string _price;
            private string _seqNumber;
            private string _calcTime;

            public string Price
            {
                get { return _price; }
                set { _price = value; }
            }

            public string SeqNumber
            {
                get { return _seqNumber; }
                set { _seqNumber = value; }
            }

            public string CalcTime
            {
                get { return _calcTime; }
                set { _calcTime = value; }
            }
        }

        private string _lblCurrencyName = string.Empty;
        private string _lblValueCurrency1 = string.Empty;
        private string _lblValueCurrency2 = string.Empty;
        private string _lblValueCurrency3 = string.Empty;
        private string _sequenceNumber;
        private string _calcTime;
        private Color _textColor = Color.White;
        private Color _backGroundColor = Color.Empty;
        private bool _isDraw;

        public CtrlCurrency()
            : base()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.Tag = new TagInfo();
        }

        #region Properties
        public string LblCurrencyName
        {
            get { return _lblCurrencyName; }
            set { _lblCurrencyName = value; Invalidate(); }
        }

        public string LblValueCurrency1
        {
            get { return _lblValueCurrency1; }
            set { _lblValueCurrency1 = value; UpdatePrice(); }
        }

        public string LblValueCurrency2
        {
            get { return _lblValueCurrency2; }
            set { _lblValueCurrency2 = value; UpdatePrice(); }
        }

        public string LblValueCurrency3
        {
            get { return _lblValueCurrency3; }
            set { _lblValueCurrency3 = value; UpdatePrice(); }
        }

        public string SequenceNumber
        {
            get { return _sequenceNumber; }
            set
            {
                _sequenceNumber = value;
                TagInfo info = this.Tag as TagInfo;
                if (info != null)
                {
                    info.SeqNumber = value;
                }
            }
        }

        public string CalcTime
        {
            get { return _calcTime; }
            set
            {
                _calcTime = value;
                TagInfo info = this.Tag as TagInfo;
                if (info != null)
                {
                    info.CalcTime = value;
                }
            }
        }

        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; Invalidate(); }
        }

        public Color BackGroundColor
        {
            get { return _backGroundColor; }
            set { _backGroundColor = value; Invalidate(); }
        }

        public bool IsDraw
        {
            get { return _isDraw; }
            set { _isDraw = value; Invalidate(); }
        }
        #endregion

        /// <summary>
        /// Takes the general colours of the streaming order theme.
        /// </summary>
        public void initDefaultColors()
        {
            _backGroundColor = ColorSetting.CurrentThemeSetting.SOGeneralBackgroundColor;
            _textColor = ColorSetting.CurrentThemeSetting.SOGeneralTextColor;
        }

        /// <summary>
        /// The price kept for an order is the three parts joined; the placeholder "---.--" is kept
        /// as it is.
        /// </summary>
        private void UpdatePrice()
        {
            TagInfo info = this.Tag as TagInfo;
            if (info != null)
            {
                info.Price = _lblValueCurrency1 + _lblValueCurrency2 + _lblValueCurrency3;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rc = this.ClientRectangle;
            if (_backGroundColor != Color.Empty)
            {
                using (SolidBrush back = new SolidBrush(_backGroundColor))
                {
                    g.FillRectangle(back, rc);
                }
            }
            using (SolidBrush text = new SolidBrush(_textColor))
            using (Font small = new Font(this.Font.FontFamily, 9f, FontStyle.Regular))
            using (Font large = new Font(this.Font.FontFamily, 20f, FontStyle.Bold))
            {
                g.DrawString(_lblCurrencyName, small, text, 3, 2);
                // The rate sits on one base line: the head and the last digit small, the pips large.
                float y = rc.Height - large.GetHeight(g) - 2;
                float x = 3;
                g.DrawString(_lblValueCurrency1, small, text, x, y + large.GetHeight(g) - small.GetHeight(g) - 2);
                x += g.MeasureString(_lblValueCurrency1, small).Width;
                g.DrawString(_lblValueCurrency2, large, text, x, y);
                x += g.MeasureString(_lblValueCurrency2, large).Width;
                g.DrawString(_lblValueCurrency3, small, text, x, y + large.GetHeight(g) - small.GetHeight(g) - 2);
            }
            ControlPaint.DrawBorder3D(g, rc, _isDraw ? Border3DStyle.Sunken : Border3DStyle.Flat);
        }
    }
}
