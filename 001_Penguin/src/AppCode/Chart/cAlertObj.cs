/*
 * Draws a price alert as a horizontal line at the alert's rate plus a 16×16 bell icon, and lets
 * the user drag the icon to change the alert. UpdateStatus sets activity and visibility from the
 * AlertSetting, UpdateStyle builds the line pen, and OnDraw paints both while storing the icon
 * rectangle that every hit test uses. A drag runs CheckMouseDown (puts a selected copy in m_Sel),
 * CheckMouseMove (locks the drag to one axis and shifts the copy's offsets), UpdateRateValue
 * (turns the copy's vertical offset into a rate and labels it) and CheckMouseUp (writes the result
 * into Setting and ends the drag).
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Penguin.AppCode.SettingTemplate;
using Penguin.Forms;
using Penguin.Properties;
using FontSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.AppCode.Chart
{
    using SYLENEX002000 = Penguin.Forms.HRSFX002000;
    using SYLENEX032004 = Penguin.Forms.HRSFX032004;

    public class cAlertObj : cChartObject
    {
        /// <summary>
        /// UpdateStatus, OnDraw, Copy and the drag steps of CheckMouseMove and CheckMouseUp read
        /// this without a null check, so it must be assigned before they run.
        /// </summary>
        private AlertSetting setting;

        // <summary>
        // 未使用時は、nullを設定
        // </summary>
        public AlertSetting Setting
        {
            get { return setting; }
            set { setting = value; }
        }

        // <summary>
        // コメントを表示するかどうか
        // 使用しない場合はnull
        // </summary>
        public string ToolTipContent;

        public bool TooltipVisible;
        public StateModes Status;
        public bool IsSel;

        /// <summary>
        /// Drag preview copy, created by CheckMouseDown and cleared by CheckMouseUp; during a drag
        /// it is this copy, not the original, whose imgX, imgY, isMoving and newValue change.
        /// </summary>
        public cAlertObj m_Sel = null;
        public int m_iImgX = 0;

        /// <summary>
        /// Offset from the cursor to the copy's icon offset at mouse down, so relX + x is the
        /// offset that keeps the grab point under the cursor.
        /// </summary>
        private int relX = 0;
        private int relY = 0;
        private bool isMouseIn = false;
        /// <summary>
        /// Pixel offsets of the icon: imgX shifts it from the right edge, imgY shifts both line and
        /// icon from the rate's y.
        /// </summary>
        private int imgX = 0;
        private int imgY = 0;
        private double imgDFX = 0.0F; // アイコン位置判定用の値
        private double imgDFY = 0.0F; // アイコン位置判定用の値
        private Image image;
        /// <summary>
        /// Rate computed by UpdateRateValue from the dragged line; 0 means none was computed, and
        /// CheckMouseUp then writes nothing.
        /// </summary>
        private double newValue;
        private bool isDrawImg = true;
        /// <summary>
        /// Icon bounds from the last OnDraw that drew the icon; Empty before that, so hit tests
        /// fail until the first draw.
        /// </summary>
        private RectangleF rect = RectangleF.Empty;

        /// <summary>
        /// 移動中判定
        /// </summary>
        private bool isMoving = false;

        /// <summary>
        /// xかy方向の移動を決めるために使用します。
        /// </summary>
        private int draggingDirection = (int)DirectionEnum.None;

        private Color lineColor;
        private Color bgColor;
        private bool isDrawLine = true;
        public bool isDrawIcon = true;

        private Pen penLine;

        private enum DirectionEnum
        {
            None,
            Horizontal,
            Vertical,
        }

        public cAlertObj()
        {
            m_bIsActive = true;
            m_bIsVisible = true;
        }

        public enum StateModes
        {
            Normal,
            Highlight
        }

        public override void UpDate(int _iChartMode, cChartCalc _Basic, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _iMouseStatus, string _currencyPair)
        {
        }

        public override void UpdateStatus(int _iChartMode,
                                          DateTime _ViewFrom,
                                          DateTime _ViewTo,
                                          DateTime _From,
                                          DateTime _To,
                                          double _ViewMin,
                                          double _ViewMax,
                                          double _AtOpen,
                                          double _AtHi,
                                          double _AtLow,
                                          double _AtClo,
                                          string _currencyPair)
        {
            // Activity follows Enable even when the method returns early below.
            this.m_bIsActive = this.Setting.Enable;
            double val = double.Parse(this.Setting.RateValue);
            // RateValue is parsed with the current culture, and unparsable text throws. The alert
            // is hidden when the rate lies outside the visible range (the bounds themselves count
            // as inside) or when the rate type, with the "Currency." resource text removed,
            // differs from the chart's pair.
            if ((val > _ViewMax) ||
                (val < _ViewMin) ||
                !this.Setting.RateType.Replace(StringResource.Get("Currency."), "").Equals(_currencyPair))
            {
                m_bIsVisible = false;
                return;
            }
            m_bIsVisible = true;
        }

        public void UpdateStyle(Color _lineColor, Color _bgColor, bool _isDrawLine, bool _isDrawIcon, int _lineStyle)
        {
            this.lineColor = _lineColor;
            this.bgColor = _bgColor;
            this.isDrawLine = _isDrawLine;
            this.isDrawIcon = _isDrawIcon;
            // OnDraw copies dash style and width from this pen, so UpdateStyle must run first.
            // Codes 0 to 2 give width 1 with solid, dash, dash-dot; 3 to 5 give width 2 with the
            // same sequence; any other code keeps the Pen defaults.
            penLine = new Pen(new SolidBrush(this.lineColor));
            if (_lineStyle == 0)
            {
                penLine.Width = 1;
                penLine.DashStyle = DashStyle.Solid;
            }
            else if (_lineStyle == 1)
            {
                penLine.Width = 1;
                penLine.DashStyle = DashStyle.Dash;
            }
            else if (_lineStyle == 2)
            {
                penLine.Width = 1;
                penLine.DashStyle = DashStyle.DashDot;
            }
            else if (_lineStyle == 3)
            {
                penLine.Width = 2;
                penLine.DashStyle = DashStyle.Solid;
            }
            else if (_lineStyle == 4)
            {
                penLine.Width = 2;
                penLine.DashStyle = DashStyle.Dash;
            }
            else if (_lineStyle == 5)
            {
                penLine.Width = 2;
                penLine.DashStyle = DashStyle.DashDot;
            }
        }

        /*
         *  描画する
         */
        public override void OnDraw(int _iChartMode,
                                    Graphics _Gd,
                                    double _AllWidth,
                                    double _AllHeight,
                                    double _Width,
                                    double _Height,
                                    double _X,
                                    double _Y,
                                    double _Min,
                                    double _Max,
                                    int _iStart,
                                    int _iNum)
        {
            double val;
            Pen p;
            float ty;
            PointF start;
            PointF end;
            float tx;
            PointF _p;
            if (m_bIsActive && m_bIsVisible)
            {
                p = new Pen(new SolidBrush(System.Drawing.Color.Red));
                p.DashStyle = penLine.DashStyle;
                p.Width = penLine.Width;
                p.Color = this.lineColor;
                // The rate is mapped into the plot area, then shifted by imgY, the vertical drag
                // offset.
                ty = (float)(_Y + xutil.MapValueToY(_Min, _Max, _Height, float.Parse(this.Setting.RateValue), true));
                ty += imgY;
                start = new PointF((float)_X, ty);
                end = new PointF((float)(_X + _Width), ty);

                // While the copy is being dragged, the line is drawn at alpha 125 and keeps its
                // dragged imgX. Otherwise imgX is rebuilt from the stored ratio, e.g. RatioImgX
                // -0.2 and _Width 500 give -100.
                if (IsSel && isMoving)
                {
                    p.Color = Color.FromArgb(125,
                                            this.lineColor.R,
                                            this.lineColor.G,
                                            this.lineColor.B);
                }
                else
                {
                    this.imgX = (int)(this.Setting.RatioImgX * _Width);
                }

                if (this.isDrawLine)
                {
                    _Gd.DrawLine(p, start, end);
                }

                if (this.isDrawIcon)
                {
                    image = GetImageToDraw(this.Setting.BidAsk);
                    image.Tag = this.Setting.BidAsk;
                    if (this.isMoving)
                    {
                        image = ImageTransparency.ChangeOpacity(image, 0.5f);
                    }
                    // The icon starts flush with the right edge and shifts by imgX, then is
                    // clamped. With _X 0, _Width 500 and a 16 px icon: imgX -100 gives 384; imgX
                    // 10 gives 494, which exceeds 492 and snaps to 484; imgX -600 clamps to 0.
                    tx = (float)(_X + _Width - image.Width) + imgX;
                    if (tx < _X)
                    {
                        tx = (float)_X;
                    }
                    else if (tx > (_Width - image.Width / 2))
                    {
                        tx = (float)(_X + _Width - image.Width);
                    }
                    _p = new PointF(tx,
                                   ty - image.Height / 2);
                    rect = new RectangleF(_p, image.Size);
                    _Gd.DrawImage(image, _p.X, _p.Y, image.Width, image.Height);
                }
                _Gd.SmoothingMode = SmoothingMode.None;
            }
        }

        /*
         *  マウスダブルクリック
         */

        /// <summary>
        /// マウスがダブルクリックされた場合の処理。trueを返せば、chartStdはreturnします。
        /// </summary>
        public override bool OnMouseDoubleClick(MouseEventArgs e, int _iChartMode)
        {
            // Needs a hit on the last drawn icon and an active alert. The dialog opens on tab
            // index 1 with this setting selected, centred on m_frm and adjusted by
            // MakeValidFormLocation, then shown modally under the topmost form and disposed.
            if (this.rect.Contains(new RectangleF(e.X, e.Y, 1, 1))
                && this.m_bIsActive)
            {
                SYLENEX032004 frm = new SYLENEX032004();

                frm.SelectedAlert = Setting;
                frm.TabSelectedIndex = 1;
                if (m_frm != null)
                    m_frm.RegEventCommentAlert(frm);

                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(m_frm, frm.Bounds);

                SYLENEX002000.MakeValidFormLocation(frm);

                frm.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(m_frm));
                frm.Dispose();
                return true;
            }
            return false;
        }

        public void UpdateRateValue(int _iChartMode,
                                    Graphics _Gd,
                                    double _AllWidth,
                                    double _AllHeight,
                                    double _Width,
                                    double _Height,
                                    double _X,
                                    double _Y,
                                    double _Min,
                                    double _Max,
                                    int _iStart,
                                    int _iNum,
                                    int _DecimalNumber)
        {
            // Runs only for the drag copy while it moves. It maps the dragged line's y back to a
            // price, so the label and CheckMouseUp use the same value.
            if ((this.IsSel) && this.isMoving)
            {
                float ty = (float)(_Y + xutil.MapValueToY(_Min, _Max, _Height, float.Parse(this.Setting.RateValue), true));
                ty += imgY;
                double value = xutil.MapYToValue(_Min, _Max, _Height, ty - _Y, true, _DecimalNumber);
                this.newValue = value;
                Brush brush = new SolidBrush(this.lineColor);
                // The format shows _DecimalNumber decimals, e.g. 3 turns 145.1234 into "145.123".
                string text = string.Format("{0:F" + _DecimalNumber.ToString() + "}", value);
                var font = FontSetting.GetInstance().ChartFont;
                var size = _Gd.MeasureString(text, font);
                font = new Font(FontSetting.GetInstance().ChartFont.FontFamily, 7.2f, FontSetting.GetInstance().ChartFont.Style);
                // The label sits 60 px left of the plot's right edge plus the icon offset, and 15
                // px above the line.
                this.m_iImgX = (int)Math.Round(_X + _Width - 60) + imgX;
                _Gd.DrawString(text, font, brush, m_iImgX, ty - 15);
                brush.Dispose();
            }
        }

        //「マウスが重なっている」の判定
        public bool IsMouseIn(int x, int y)
        {
            isMouseIn = false;

            bool ret = this.rect.Contains(x, y);
            isMouseIn = ret;

            return ret;
        }

        private string GetToolTip()
        {
            return this.setting.RateType + StringResource.Get("Symbol.Comma") + this.setting.RateValue + StringResource.Get("Symbol.Comma") + ((this.setting.BidAsk == "Bid") ? StringResource.Get("Image.BidAskImage.Bid") : StringResource.Get("Image.BidAskImage.Ask"));
        }



        /// <summary>
        /// Builds a new 16×16 bitmap each call. It uses the ask bell when bid_ask equals the
        /// localized ask label and the bid bell for any other value, makes bgColor transparent, and
        /// writes the short label in white bold 8 px at (4,2).
        /// </summary>
        private Image GetImageToDraw(string bid_ask)
        {
            Image img = null;
            Bitmap canvas = new Bitmap(16, 16);
            var sf = new Font(StringResource.Get("Font.ChartOrder"), 8, FontStyle.Bold, GraphicsUnit.Pixel);
            string text = "";
            if(bid_ask.Equals(StringResource.Get("Image.BidAskImage.Ask")))
            {
                Bitmap bmp = new Bitmap(Resources.chart_icon_bell_ask, 16, 16);
                bmp.MakeTransparent(this.bgColor);
                text = StringResource.Get("BidAskAbv.Ask");
                img = bmp;
            }
            else
            {
                Bitmap bmp = new Bitmap(Resources.chart_icon_bell_bit, 16, 16);
                bmp.MakeTransparent(this.bgColor);
                text = StringResource.Get("BidAskAbv.Bid");
                img = bmp;
            }
            using(var gfx = Graphics.FromImage(canvas))
            {
                gfx.SmoothingMode = SmoothingMode.AntiAlias;
                gfx.DrawImage(img,0,0);
                gfx.DrawString(text, sf, new SolidBrush(Color.White) ,4,2);
            }
            return canvas;
        }

        /// <summary>
        /// Copies the setting through AlertSetting.Copy and the position state, but not lineColor,
        /// bgColor, penLine, isDrawLine or isDrawIcon, which keep their defaults on the copy until
        /// UpdateStyle is called on it.
        /// </summary>
        private cAlertObj Copy()
        {
            var inst = new cAlertObj();
            inst.Setting = this.Setting.Copy();
            inst.Status = this.Status;
            inst.IsSel = this.IsSel;
            inst.imgDFX = this.imgDFX;
            inst.imgDFY = this.imgDFY;
            inst.m_iImgX = this.m_iImgX;
            inst.imgX = this.imgX;
            inst.imgY = this.imgY;
            inst.isDrawImg = this.isDrawImg;
            return inst;
        }

        public bool CheckMouseIn(int x, int y)
        {
            this.ToolTipContent = null;
            if (this.IsMouseIn(x, y))
            {
                return true;
            }
            return false;
        }

        public bool CheckMouseMove(int x, int y)
        {
            bool flag = false;
            // During a drag this moves the copy and returns false; otherwise it returns whether
            // the cursor is over the icon.
            if (this.m_Sel != null)
            {
                Image image = this.m_Sel.GetImageToDraw(this.Setting.BidAsk);
                switch (draggingDirection)
                {
                    // 未決定
                    case (int)DirectionEnum.None:
                        // These are the cursor's travel from the copy's current offsets. Example:
                        // a press at (100,50) with imgX -20 and imgY 0 gives relX -120 and relY
                        // -50; moving to (112,53) yields xAbs 12 and yAbs 3, so the drag locks
                        // horizontal and imgX becomes -8.
                        int xAbs = Math.Abs(Math.Abs(this.relX + x) - Math.Abs(this.m_Sel.imgX));
                        int yAbs = Math.Abs(Math.Abs(this.relY + y) - Math.Abs(this.m_Sel.imgY));
                        // The axis locks only when travel exceeds half the icon size, 8 px.
                        // Smaller moves change no offset but still mark the copy as moving.
                        if (xAbs > yAbs && xAbs > image.Width / 2)
                        {
                            this.m_Sel.imgX = this.relX + x;
                            this.m_Sel.imgDFX = this.m_Sel.imgX + 13;
                            draggingDirection = (int)DirectionEnum.Horizontal;
                        }
                        else if (yAbs > image.Height / 2)
                        {
                            this.m_Sel.imgY = this.relY + y;
                            this.m_Sel.imgDFY = this.m_Sel.imgY + image.Height / 2;
                            draggingDirection = (int)DirectionEnum.Vertical;
                        }
                        break;
                    // 水平移動
                    case (int)DirectionEnum.Horizontal:
                        this.m_Sel.imgX = this.relX + x;
                        this.m_Sel.imgDFX = this.m_Sel.imgX + image.Width / 2;
                        break;
                    // 垂直移動
                    case (int)DirectionEnum.Vertical:
                        this.m_Sel.imgY = this.relY + y;
                        this.m_Sel.imgDFY = this.m_Sel.imgY + image.Height / 2;
                        break;
                }
                this.m_Sel.isMoving = true;
            }
            else
            {
                flag = this.CheckMouseIn(x, y);
            }
            return flag;
        }

        public void CheckMouseDown(int x, int y, MouseButtons _btn)
        {
            if (_btn == MouseButtons.Left)
            {
                if (this.IsMouseIn(x, y))
                {
                    // A left press on the icon starts a drag. The grab offsets are stored on this
                    // object, not on the copy.
                    this.m_Sel = this.Copy();
                    this.m_Sel.IsSel = true;
                    this.relX = this.m_Sel.imgX - x;
                    this.relY = this.m_Sel.imgY - y;
                }
            }
        }

        public void CheckMouseUp(MasterForm parent)
        {
            if (null != this.m_Sel)
            {
                // A value of 0 means UpdateRateValue never ran for this drag, so nothing is saved.
                if (double.Parse(this.m_Sel.newValue.ToString()) != 0d)
                {
                    // Only a vertical drag changes the rate. The x offset is saved as a ratio
                    // whenever a value exists, even if no axis was locked. parent must be an
                    // HRSFX032000, and the divisor is its chart width minus 68, e.g. width 568 and
                    // imgX -100 store -0.2.
                    if (draggingDirection == (int)DirectionEnum.Vertical)
                    {
                        this.Setting.RateValue = this.m_Sel.newValue.ToString();
                    }
                    this.Setting.RatioImgX = this.m_Sel.imgX / (double)(((HRSFX032000)parent).chartStd.Width - 63 - 5);
                }
            }
            this.m_Sel = null;
            draggingDirection = (int)DirectionEnum.None;
        }
    }
}
