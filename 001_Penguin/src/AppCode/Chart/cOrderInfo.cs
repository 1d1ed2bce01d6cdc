/*
 * Builds and paints the chart markers for one order: a square icon for new orders or a round icon
 * for closing orders, plus a triangular trigger-price icon when the order has an activate price.
 * LoadFromXML wraps an OrderSearch record, and the Update*Style methods set the colours, pens and
 * visibility flags. CalcGeometric then turns the prices into pixel positions, and OnDraw paints
 * the bitmaps and records their hit rectangles for IsMouseIn and IsMouseInAP. The public position,
 * image and flag fields are shared state between these steps. OnDraw uses the Y values from
 * CalcGeometric, and hit testing uses the rectangles stored by the latest OnDraw.
 */
namespace Penguin.AppCode.Chart
{
    public class cOrderInfo
    {
        private const string FONTNUMBER = "Century";

        /// <summary>
        /// Source record for every price, quantity and type shown. OrderDiv, BuySellType and
        /// OrderPrice are read with int.Parse or double.Parse, so a non-numeric value there throws
        /// FormatException during layout or drawing.
        /// </summary>
        private Penguin.Data.OrderSearch orderData;

        /// <summary>
        /// Highlight makes the icon builders add an outline around the marker. It is read only when
        /// a bitmap is built, so a change shows after the next MapToImage or MapToAPImage call.
        /// </summary>
        public cOrderInfo.StateModes m_iStatus;

        public bool m_bIsSel;

        /// <summary>
        /// Cleared by CalcGeometric when the order price falls outside the plot's vertical band.
        /// OnDraw then returns before painting anything, and both hit tests report false.
        /// </summary>
        public bool m_bIsDrawImg = true;

        public double m_dfNewValue;

        /// <summary>
        /// These three hold the division, side and status seen by the latest CalcGeometric call; -1
        /// means no call has run yet, so the first call always records new values.
        /// </summary>
        private cOrderInfo.StateModes m_CurrentStatus;

        private int m_CurrentOpenClose = -1;

        private int m_CurrentBuySell = -1;

        public bool m_bIsMouseIn;

        public bool m_bIsMouseInAP;

        /// <summary>
        /// Order marker bitmap. CalcGeometric rebuilds it on every call, and OnDraw builds it only
        /// when it is null, at half opacity if the marker is being dragged.
        /// </summary>
        public System.Drawing.Image m_Image;

        public System.Drawing.Image m_APImage;

        /// <summary>
        /// Screen rectangle of the last painted order icon, set by OnDraw and used by IsMouseIn;
        /// while Empty, no point is inside it.
        /// </summary>
        public System.Drawing.RectangleF m_RectImage = System.Drawing.RectangleF.Empty;

        public System.Drawing.RectangleF m_RectAPImage = System.Drawing.RectangleF.Empty;

        /// <summary>
        /// Both of these must be true, together with isDrawOrder or isDrawTrigger, before OnDraw
        /// paints the matching icon.
        /// </summary>
        public bool IsDrawObject;

        public bool IsDrawAPObject;

        /// <summary>
        /// m_dfY is the price line's pixel Y, clamped into the plot band by CalcGeometric.
        /// </summary>
        public double m_dfX;

        public double m_dfY;

        /// <summary>
        /// Top-left pixel of the order icon. The Y centres the icon on the price line, and OnDraw
        /// may replace the X with a saved ratio position.
        /// </summary>
        public int m_iImgX;

        public int m_iImgY;

        public double m_dfAPX;

        public double m_dfAPY;

        public int m_iAPImgX;

        public int m_iAPImgY;

        /// <summary>
        /// While true, OnDraw gives freshly built images half opacity, and if the marker is also
        /// selected it keeps the current X instead of recomputing it.
        /// </summary>
        public bool m_bIsMoving;

        /// <summary>
        /// Cleared by CalcGeometric when the trigger price falls outside the plot band.
        /// </summary>
        public bool m_bIsDrawAPImg = true;

        public System.Drawing.Color lineColor;

        public System.Drawing.Color bgColor;

        private System.Drawing.Color triggerLineColor;

        public System.Drawing.Color bgTriggerColor;

        /// <summary>
        /// The pens stay null until UpdateOrderStyle or UpdateTriggerStyle creates them.
        /// </summary>
        public System.Drawing.Pen linePen;

        public System.Drawing.Pen connectlinePen;

        public System.Drawing.Pen activePricePen;

        public bool isDrawLine = true;

        public bool isDrawLineTrigger = true;

        public bool isDrawOrder = true;

        public bool isDrawTrigger = true;

        public Penguin.Data.OrderSearch OrderData
        {
            get
            {
                return this.orderData;
            }
            set
            {
                this.orderData = value;
            }
        }

        public cOrderInfo()
        {
        }

        /// <summary>
        /// Maps _lineStyle codes to the price-line pen: 0, 1 and 2 give width 1 with Solid, Dash or
        /// DashDot, and 3, 4 and 5 give width 2 with the same three patterns. Any other code keeps
        /// the new Pen's defaults, width 1 and solid. The connecting line is always solid and takes
        /// the same width; for example, code 4 gives a dashed 2px price line and a solid 2px
        /// connector.
        /// </summary>
        public void UpdateOrderStyle(System.Drawing.Color _lineColor, System.Drawing.Color _bgColor, bool _isDrawLine, bool _isDrawIcon, int _lineStyle)
        {
            this.lineColor = _lineColor;
            this.bgColor = _bgColor;
            this.isDrawLine = _isDrawLine;
            this.isDrawOrder = _isDrawIcon;
            // Each call replaces both pens with new objects built from the current line colour.
            this.linePen = new System.Drawing.Pen(new System.Drawing.SolidBrush(this.lineColor));
            this.connectlinePen = new System.Drawing.Pen(new System.Drawing.SolidBrush(this.lineColor));
            this.connectlinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            if (_lineStyle == 0)
            {
                this.linePen.Width = 1f;
                this.linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else if (_lineStyle == 1)
            {
                this.linePen.Width = 1f;
                this.linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            else if (_lineStyle == 2)
            {
                this.linePen.Width = 1f;
                this.linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            }
            else if (_lineStyle == 3)
            {
                this.linePen.Width = 2f;
                this.linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else if (_lineStyle == 4)
            {
                this.linePen.Width = 2f;
                this.linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            else if (_lineStyle == 5)
            {
                this.linePen.Width = 2f;
                this.linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            }
            // The width is copied after the branch chain, so the connector matches the price line
            // even for codes outside 0 to 5.
            this.connectlinePen.Width = this.linePen.Width;
        }

        /// <summary>
        /// Same code-to-pen mapping as UpdateOrderStyle, applied to the trigger line pen; each
        /// matched code returns at once, and unmatched codes keep width 1, solid. bgTriggerColor
        /// set here is the fill used by later trigger icon bitmaps.
        /// </summary>
        public void UpdateTriggerStyle(System.Drawing.Color _triggerLineColor, System.Drawing.Color _triggerBgColor, bool _isDrawTriggerLine, bool _isDrawTriggerIcon, int _lineTriggerStyle)
        {
            this.triggerLineColor = _triggerLineColor;
            this.bgTriggerColor = _triggerBgColor;
            this.isDrawLineTrigger = _isDrawTriggerLine;
            this.isDrawTrigger = _isDrawTriggerIcon;
            this.activePricePen = new System.Drawing.Pen(new System.Drawing.SolidBrush(this.triggerLineColor));
            if (_lineTriggerStyle == 0)
            {
                this.activePricePen.Width = 1f;
                this.activePricePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                return;
            }
            if (_lineTriggerStyle == 1)
            {
                this.activePricePen.Width = 1f;
                this.activePricePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                return;
            }
            if (_lineTriggerStyle == 2)
            {
                this.activePricePen.Width = 1f;
                this.activePricePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                return;
            }
            if (_lineTriggerStyle == 3)
            {
                this.activePricePen.Width = 2f;
                this.activePricePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                return;
            }
            if (_lineTriggerStyle == 4)
            {
                this.activePricePen.Width = 2f;
                this.activePricePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                return;
            }
            if (_lineTriggerStyle == 5)
            {
                this.activePricePen.Width = 2f;
                this.activePricePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            }
        }

        /// <summary>
        /// Chooses the marker shape from the order division: 1 gives the square new-order icon, and
        /// 2 or 3 give the round close icon. _iSellBuy 1 points the arrow up and any other value
        /// points it down, and Highlight status adds the outline. Any other division returns null.
        /// For example, (3, 2) with Normal status gives a round, downward, unoutlined icon.
        /// </summary>
        public System.Drawing.Image MapToImage(int _iOpenClose, int _iSellBuy)
        {
            System.Drawing.Image result = null;
            if (_iOpenClose == 1)
            {
                if (_iSellBuy == 1)
                {
                    if (this.m_iStatus == cOrderInfo.StateModes.Highlight)
                    {
                        // The quantity string becomes the label drawn over the arrow.
                        result = this.makeChartNewOrderObjectImage(this.orderData.OrderQty, true, true);
                    }
                    else
                    {
                        result = this.makeChartNewOrderObjectImage(this.orderData.OrderQty, true, false);
                    }
                }
                else if (this.m_iStatus == cOrderInfo.StateModes.Highlight)
                {
                    result = this.makeChartNewOrderObjectImage(this.orderData.OrderQty, false, true);
                }
                else
                {
                    result = this.makeChartNewOrderObjectImage(this.orderData.OrderQty, false, false);
                }
            }
            else if (_iOpenClose == 3 || _iOpenClose == 2)
            {
                if (_iSellBuy == 1)
                {
                    if (this.m_iStatus == cOrderInfo.StateModes.Highlight)
                    {
                        result = this.makeChartCloseOrderObjectImage(this.orderData.OrderQty, true, true);
                    }
                    else
                    {
                        result = this.makeChartCloseOrderObjectImage(this.orderData.OrderQty, true, false);
                    }
                }
                else if (this.m_iStatus == cOrderInfo.StateModes.Highlight)
                {
                    result = this.makeChartCloseOrderObjectImage(this.orderData.OrderQty, false, true);
                }
                else
                {
                    result = this.makeChartCloseOrderObjectImage(this.orderData.OrderQty, false, false);
                }
            }
            return result;
        }

        /// <summary>
        /// Draws on a 27x27 bitmap: a 22px circle filled with bgColor, a white triangle inside it,
        /// and the quantity centred over the circle. On hover a 26px ring in bgColor is added. The
        /// extra pixel in the bitmap size leaves room for the ring's right and bottom edge at
        /// coordinate 26.
        /// </summary>
        private System.Drawing.Image makeChartCloseOrderObjectImage(string lot, bool isUp, bool isHover)
        {
            // This circle's bounds also serve as the layout box that centres the label text.
            System.Drawing.Rectangle arc = new System.Drawing.Rectangle(2, 2, 22, 22);
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(0, 0, 26, 26);
            System.Drawing.Font font = new System.Drawing.Font(js.bta(309614), 8f, System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.Point[] points = new System.Drawing.Point[]
            {
                new System.Drawing.Point(13, 3),
                new System.Drawing.Point(4, 19),
                new System.Drawing.Point(22, 19)
            };
            // The default triangle has its apex at the top (13,3); for a downward marker it is
            // mirrored to put the apex at (13,23).
            if (!isUp)
            {
                points = new System.Drawing.Point[]
                {
                    new System.Drawing.Point(13, 23),
                    new System.Drawing.Point(4, 7),
                    new System.Drawing.Point(22, 7)
                };
            }
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(27, 27);
            System.Drawing.Image result;
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Center;
                format.LineAlignment = System.Drawing.StringAlignment.Center;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                graphics.FillEllipse(new System.Drawing.SolidBrush(this.bgColor), arc);
                graphics.FillPolygon(new System.Drawing.SolidBrush(System.Drawing.Color.White), points);
                graphics.DrawString(lot, font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), arc, format);
                if (isHover)
                {
                    graphics.DrawEllipse(new System.Drawing.Pen(this.bgColor), rectangle);
                }
                // Disposing the Graphics leaves the bitmap intact, and the caller owns the
                // returned image.
                result = bitmap;
            }
            return result;
        }

        /// <summary>
        /// Draws on a 30x30 bitmap: a 20px square filled with bgColor at (2,2), a white triangle,
        /// and the quantity label. On hover a 22px square outline is drawn at (1,1). The default
        /// triangle points down with its apex at (13,19).
        /// </summary>
        private System.Drawing.Image makeChartNewOrderObjectImage(string lot, bool isUp, bool isHover)
        {
            System.Drawing.Color white = System.Drawing.Color.White;
            System.Drawing.Rectangle rectangle2 = new System.Drawing.Rectangle(2, 0, 22, 22);
            System.Drawing.Rectangle rectangle3 = new System.Drawing.Rectangle(2, 2, 20, 20);
            System.Drawing.Rectangle rectangle4 = new System.Drawing.Rectangle(1, 1, 22, 22);
            System.Drawing.Point[] points = new System.Drawing.Point[]
            {
                new System.Drawing.Point(5, 5),
                new System.Drawing.Point(13, 19),
                new System.Drawing.Point(20, 5)
            };
            if (isUp)
            {
                points = new System.Drawing.Point[]
                {
                    new System.Drawing.Point(5, 20),
                    new System.Drawing.Point(13, 5),
                    new System.Drawing.Point(20, 20)
                };
                // For the upward arrow, the text box moves down 2px to (2,2), matching the square.
                // The downward version keeps it at (2,0), which raises the label 2px.
                rectangle2 = new System.Drawing.Rectangle(2, 2, 22, 22);
            }
            System.Drawing.Font font = new System.Drawing.Font(js.bta(309574), 8f, System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(30, 30);
            System.Drawing.Image result;
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Center;
                format.LineAlignment = System.Drawing.StringAlignment.Center;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                graphics.FillRectangle(new System.Drawing.SolidBrush(this.bgColor), rectangle3);
                graphics.FillPolygon(new System.Drawing.SolidBrush(white), points);
                graphics.DrawString(lot, font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), rectangle2, format);
                if (isHover)
                {
                    graphics.DrawRectangle(new System.Drawing.Pen(this.bgColor), rectangle4);
                }
                result = bitmap;
            }
            return result;
        }

        /// <summary>
        /// Draws the trigger marker on a 30x30 bitmap: a triangle filled with bgTriggerColor, a
        /// larger outline triangle on hover, and a white T-shaped eight-point polygon with a black
        /// border on top. The triangle points down by default, and isUp flips it and moves the T up
        /// one pixel.
        /// </summary>
        private System.Drawing.Image makeTriggerRateObjectImage(bool isUp, bool isHover)
        {
            System.Drawing.Color white = System.Drawing.Color.White;
            System.Drawing.Point[] points = new System.Drawing.Point[]
            {
                new System.Drawing.Point(4, 3),
                new System.Drawing.Point(15, 22),
                new System.Drawing.Point(26, 3)
            };
            System.Drawing.Point[] points2 = new System.Drawing.Point[]
            {
                new System.Drawing.Point(1, 1),
                new System.Drawing.Point(15, 26),
                new System.Drawing.Point(29, 1)
            };
            System.Drawing.Point[] points3 = new System.Drawing.Point[]
            {
                new System.Drawing.Point(5, 5),
                new System.Drawing.Point(24, 5),
                new System.Drawing.Point(24, 8),
                new System.Drawing.Point(16, 8),
                new System.Drawing.Point(16, 20),
                new System.Drawing.Point(13, 20),
                new System.Drawing.Point(13, 8),
                new System.Drawing.Point(5, 8)
            };
            if (isUp)
            {
                points = new System.Drawing.Point[]
                {
                    new System.Drawing.Point(4, 21),
                    new System.Drawing.Point(15, 1),
                    new System.Drawing.Point(26, 21)
                };
                points2 = new System.Drawing.Point[]
                {
                    new System.Drawing.Point(1, 24),
                    new System.Drawing.Point(15, -3),
                    new System.Drawing.Point(29, 23)
                };
                points3 = new System.Drawing.Point[]
                {
                    new System.Drawing.Point(5, 4),
                    new System.Drawing.Point(24, 4),
                    new System.Drawing.Point(24, 7),
                    new System.Drawing.Point(16, 7),
                    new System.Drawing.Point(16, 19),
                    new System.Drawing.Point(13, 19),
                    new System.Drawing.Point(13, 7),
                    new System.Drawing.Point(5, 7)
                };
            }
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(30, 30);
            System.Drawing.Image result;
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Center;
                format.LineAlignment = System.Drawing.StringAlignment.Center;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                graphics.FillPolygon(new System.Drawing.SolidBrush(this.bgTriggerColor), points);
                if (isHover)
                {
                    graphics.DrawPolygon(new System.Drawing.Pen(this.bgTriggerColor), points2);
                }
                // The T is painted after the hover outline so the outline never covers it.
                graphics.FillPolygon(new System.Drawing.SolidBrush(white), points3);
                graphics.DrawPolygon(new System.Drawing.Pen(System.Drawing.Color.Black), points3);
                result = bitmap;
            }
            return result;
        }

        /// <summary>
        /// Same status-based choice as MapToImage, for the trigger icon. _iSellBuy 1 gives an
        /// upward triangle and any other value a downward one, and this method never returns null.
        /// </summary>
        public System.Drawing.Image MapToAPImage(int _iSellBuy)
        {
            System.Drawing.Image result = null;
            if (_iSellBuy == 1)
            {
                if (this.m_iStatus == cOrderInfo.StateModes.Highlight)
                {
                    result = this.makeTriggerRateObjectImage(true, true);
                }
                else
                {
                    result = this.makeTriggerRateObjectImage(true, false);
                }
            }
            else if (this.m_iStatus == cOrderInfo.StateModes.Highlight)
            {
                result = this.makeTriggerRateObjectImage(false, true);
            }
            else
            {
                result = this.makeTriggerRateObjectImage(false, false);
            }
            return result;
        }

        /// <summary>
        /// Builds a new bitmap from the record's current division and side on each call, without
        /// storing it in m_Image.
        /// </summary>
        public System.Drawing.Image GetImageToDraw()
        {
            int iOpenClose = int.Parse(this.orderData.OrderDiv);
            int iSellBuy = int.Parse(this.orderData.BuySellType);
            return this.MapToImage(iOpenClose, iSellBuy);
        }

        /// <summary>
        /// Parses the prices, rebuilds the marker images and converts the prices to pixel positions
        /// inside the plot at (_X, _Y) of size _Width by _Height. num2 stays -1 when there is no
        /// activate price, so all trigger geometry is skipped. Trigger geometry is also skipped
        /// when the activate price parses to zero or less, although the trigger image is still
        /// built.
        /// </summary>
        public void CalcGeometric(int _iChartMode, System.Drawing.Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum)
        {
            int iOpenClose = int.Parse(this.orderData.OrderDiv);
            int iSellBuy = int.Parse(this.orderData.BuySellType);
            double num = double.Parse(this.orderData.OrderPrice);
            double num2 = -1;
            if (!string.IsNullOrEmpty(this.orderData.ActivatePrice))
            {
                this.m_APImage = this.MapToAPImage(iSellBuy);
                num2 = double.Parse(this.orderData.ActivatePrice);
            }
            // Rebuilding here replaces any half-opacity image OnDraw made for a dragged marker.
            this.m_Image = this.MapToImage(iOpenClose, iSellBuy);
            if (iOpenClose != this.m_CurrentOpenClose || iSellBuy != this.m_CurrentBuySell || this.m_CurrentStatus != this.m_iStatus)
            {
                this.m_CurrentBuySell = iSellBuy;
                this.m_CurrentOpenClose = iOpenClose;
                this.m_CurrentStatus = this.m_iStatus;
            }
            // The price's offset from xutil.MapValueToY over the _Min to _Max range is added to
            // the plot top; for example, an offset of 120 with _Y 40 gives m_dfY 160.
            this.m_dfY = (double)(_Y + xutil.MapValueToY(_Min, _Max, _Height, num, true));
            // Floating division: a 30px image at _X 0 and _Width 800 gives 800 - 30/1.2 = 775.
            // When a trigger is present, the next branch recomputes the value from the trigger
            // image's width.
            this.m_dfX = _X + _Width - this.m_Image.Width / 1.2;
            if (num2 > 0.0)
            {
                this.m_dfAPY = (double)(_Y + xutil.MapValueToY(_Min, _Max, _Height, num2, true));
                this.m_dfX = _X + _Width - this.m_APImage.Width / 1.2;
            }
            // Visibility is reset on every call before clamping, so a marker that scrolls back
            // into range shows again.
            this.m_bIsDrawImg = true;
            // The Y values are clamped to the band _Y to _Y+_Height so lines stay at the edge. A
            // clamped order icon is hidden; for example, _Y 40, _Height 300 and m_dfY 380 give 340
            // and no icon.
            if (this.m_dfY < _Y)
            {
                this.m_dfY = _Y;
                this.m_bIsDrawImg = false;
            }
            if (this.m_dfAPY < _Y)
            {
                this.m_dfAPY = _Y;
                this.m_bIsDrawAPImg = false;
            }
            if (this.m_dfY > _Y + _Height)
            {
                this.m_dfY = _Y + _Height;
                this.m_bIsDrawImg = false;
            }
            if (this.m_dfAPY > _Y + _Height)
            {
                this.m_dfAPY = _Y + _Height;
                this.m_bIsDrawAPImg = false;
            }
            // Width/3 is integer division: a 27px icon at _X 0 and _Width 800 gives 800 - 27 - 9 =
            // 764, which puts the icon's left edge a third of its width in from the right edge.
            this.m_iImgX = (int)System.Math.Round(_X + _Width - this.m_Image.Width - this.m_Image.Width / 3);
            // Height/2 is also integer division, so a 30px icon on m_dfY 160.0 gets a top of 145,
            // centred on the price.
            this.m_iImgY = (int)System.Math.Round(this.m_dfY - this.m_Image.Height / 2);
            if (num2 > 0.0)
            {
                this.m_iAPImgX = (int)System.Math.Round(_X + _Width - this.m_APImage.Width - this.m_APImage.Width / 3);
                this.m_iAPImgY = (int)System.Math.Round(this.m_dfAPY - this.m_APImage.Height / 2);
            }
        }

        /// <summary>
        /// Paints the markers after CalcGeometric has set the Y positions. It builds any missing
        /// bitmaps, chooses each X from a saved ratio, the record's own ratio or the right edge,
        /// clamps it into the plot, draws the bitmap and stores its hit rectangle. Nothing is
        /// painted, and the stored rectangles stay as they were, while the order icon is hidden.
        /// </summary>
        public void OnDraw(int _iChartMode, System.Drawing.Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum)
        {
            if (!this.m_bIsDrawImg)
            {
                return;
            }
            int num = int.Parse(this.orderData.OrderDiv);
            int num2 = int.Parse(this.orderData.BuySellType);
            if (this.m_Image == null)
            {
                this.m_Image = this.MapToImage(num, num2);
                if (this.m_bIsMoving)
                {
                    this.m_Image = ImageTransparency.ChangeOpacity(this.m_Image, 0.5f);
                }
            }
            if (this.m_APImage == null)
            {
                this.m_APImage = this.MapToAPImage(num2);
                if (this.m_bIsMoving)
                {
                    this.m_APImage = ImageTransparency.ChangeOpacity(this.m_APImage, 0.5f);
                }
            }
            // Skipped only while the marker is selected and being dragged, so the X set during the
            // drag is kept.
            if (!this.m_bIsSel || !this.m_bIsMoving)
            {
                bool flag = false;
                // A null saved list is replaced with an empty one in the shared chart settings, so
                // the next lookup has a list to search.
                if (PenguinApplicationSetting.Instance().Chart.ChartOrderSettingRatioXList == null)
                {
                    PenguinApplicationSetting.Instance().Chart.ChartOrderSettingRatioXList = new System.Collections.Generic.List<Penguin.Data.OrderSearch>();
                }
                else
                {
                    for (int i = 0; i < PenguinApplicationSetting.Instance().Chart.ChartOrderSettingRatioXList.Count; i++)
                    {
                        Penguin.Data.OrderSearch orderSearch = PenguinApplicationSetting.Instance().Chart.ChartOrderSettingRatioXList[i];
                        // A saved entry matches only when both OrderId and OrderSubId are
                        // non-empty and equal to this order's; the first match wins because of the
                        // break.
                        if (!string.IsNullOrEmpty(orderSearch.OrderId) && orderSearch.OrderId.Equals(this.OrderData.OrderId) && !string.IsNullOrEmpty(orderSearch.OrderSubId) && orderSearch.OrderSubId.Equals(this.OrderData.OrderSubId))
                        {
                            if (!string.IsNullOrEmpty(orderSearch.RatioImgX))
                            {
                                double num3 = double.Parse(orderSearch.RatioImgX);
                                // The saved ratio is multiplied by the plot width without adding
                                // _X; for example, ratio 0.5 at _Width 800 gives 400.
                                this.m_iImgX = (int)(num3 * _Width);
                            }
                            if (!string.IsNullOrEmpty(orderSearch.RatioImgAPX))
                            {
                                double num3 = double.Parse(orderSearch.RatioImgAPX);
                                this.m_iAPImgX = (int)(num3 * _Width);
                            }
                            flag = true;
                            break;
                        }
                    }
                }
                if (!flag)
                {
                    // When no saved entry matched, the order's own RatioImgX is used. If that is
                    // null or empty, the icon goes to the right edge (_X + _Width), and the clamping in the
                    // draw step below pulls it back inside.
                    this.m_iImgX = (int)(string.IsNullOrEmpty(this.OrderData.RatioImgX) ? (_Width + _X) : (double.Parse(this.OrderData.RatioImgX) * _Width));
                    if (this.m_APImage != null)
                    {
                        // With no saved entry, the trigger icon starts at the right edge, and the
                        // clamp below pulls it back inside.
                        this.m_iAPImgX = (int)(_Width + _X);
                    }
                }
            }
            // Smoothing is turned off while the bitmaps are blitted, and AntiAlias is set again at
            // the end of the method.
            _Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            // The order icon is skipped when OrderPrice equals the string returned by
            // js.bta(309650).
            if (this.IsDrawObject && this.isDrawOrder && this.orderData.OrderPrice != js.bta(309650))
            {
                // For the two OrderDiv values compared here, the icon is shifted left by its own
                // width, while the other branch shifts it by only 1px; for example, m_iImgX 760
                // with a 27px icon draws at 733.
                if (this.orderData.OrderDiv == js.bta(309660) || this.orderData.OrderDiv == js.bta(309662))
                {
                    float num4 = (float)(this.m_iImgX - this.m_Image.Width);
                    // The X is clamped on both sides. The right test compares against _Width minus
                    // half the icon, without _X, and then snaps the icon flush to _X+_Width. For
                    // example, with _X 0, _Width 800 and a 30px icon, 790 exceeds 785 and becomes
                    // 770.
                    if (num4 < _X)
                    {
                        num4 = (float)_X;
                    }
                    else if (num4 > _Width - this.m_Image.Width / 2)
                    {
                        num4 = (float)(_X + _Width - (double)((float)this.m_Image.Width));
                    }
                    // The hit rectangle starts 1px above where the bitmap is drawn.
                    this.m_RectImage = new System.Drawing.RectangleF(num4, (float)(this.m_iImgY - 1), (float)this.m_Image.Width, (float)this.m_Image.Height);
                    _Gd.DrawImage(this.m_Image, num4, (float)this.m_iImgY, (float)this.m_Image.Width, (float)this.m_Image.Height);
                }
                else
                {
                    float num5 = (float)(this.m_iImgX - 1);
                    if (num5 < _X)
                    {
                        num5 = (float)_X;
                    }
                    else if (num5 > _Width - this.m_Image.Width / 2)
                    {
                        num5 = (float)(_X + _Width - (double)((float)this.m_Image.Width));
                    }
                    this.m_RectImage = new System.Drawing.RectangleF(num5, (float)(this.m_iImgY - 1), (float)this.m_Image.Width, (float)this.m_Image.Height);
                    _Gd.DrawImage(this.m_Image, num5, (float)this.m_iImgY, (float)this.m_Image.Width, (float)this.m_Image.Height);
                }
            }
            // The trigger icon is painted only while ActivateDateTime is empty.
            if (this.IsDrawAPObject && this.isDrawTrigger && this.m_APImage != null && string.IsNullOrEmpty(this.orderData.ActivateDateTime))
            {
                float num6 = (float)(this.m_iAPImgX - 1);
                if (num6 < _X)
                {
                    num6 = (float)_X;
                }
                else if (num6 > _Width - this.m_APImage.Width / 2)
                {
                    num6 = (float)(_X + _Width - (double)((float)this.m_APImage.Width));
                }
                // The trigger bitmap is drawn 4px below m_iAPImgY, and its hit rectangle starts
                // 3px below it.
                this.m_RectAPImage = new System.Drawing.RectangleF(num6, (float)(this.m_iAPImgY - 1 + 4), (float)this.m_APImage.Width, (float)this.m_APImage.Height);
                _Gd.DrawImage(this.m_APImage, num6, (float)(this.m_iAPImgY + 4), (float)this.m_APImage.Width, (float)this.m_APImage.Height);
            }
            string orderQty = this.orderData.OrderQty;
            System.Drawing.Font font = new System.Drawing.Font(js.bta(309632), ThemeStore.GetInstance().BaseFont.Size - 3.5f, System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            if (this.m_bIsMoving)
            {
                brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(72, 72, 72));
            }
            _Gd.MeasureString(orderQty, font);
            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            stringFormat.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            brush.Dispose();
            // AntiAlias is set on the shared Graphics before returning.
            _Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Tests the point against the rectangle from the last OnDraw and caches the answer in
        /// m_bIsMouseIn. When the order icon is switched off or hidden, it returns false and leaves
        /// m_bIsMouseIn as it was.
        /// </summary>
        public bool IsMouseIn(int x, int y)
        {
            if (this.isDrawOrder)
            {
                if (!this.m_bIsDrawImg)
                {
                    return false;
                }
                this.m_bIsMouseIn = false;
                bool flag = this.m_RectImage.Contains((float)x, (float)y);
                this.m_bIsMouseIn = flag;
                return flag;
            }
            return false;
        }

        /// <summary>
        /// Same test for the trigger icon's rectangle. It is gated by the order icon's m_bIsDrawImg
        /// flag, so hiding the order icon also stops trigger hit testing.
        /// </summary>
        public bool IsMouseInAP(int x, int y)
        {
            if (this.isDrawTrigger)
            {
                if (!this.m_bIsDrawImg)
                {
                    return false;
                }
                this.m_bIsMouseInAP = false;
                bool flag = this.m_RectAPImage.Contains((float)x, (float)y);
                this.m_bIsMouseInAP = flag;
                return flag;
            }
            return false;
        }

        /// <summary>
        /// Joins side, order type, price, quantity and adjusted price with the same separator
        /// between each; string.Concat treats a null field as empty.
        /// </summary>
        public string GetToolTip()
        {
            return string.Concat(new string[]
            {
                this.orderData.BuySellType,
                js.bta(311121),
                this.orderData.OrderType,
                js.bta(311121),
                this.orderData.OrderPrice,
                js.bta(311121),
                this.orderData.OrderQty,
                js.bta(311121),
                this.orderData.AdjPrice
            });
        }

        /// <summary>
        /// Returns the raw activate price text, which may be null or empty when the order has no
        /// trigger.
        /// </summary>
        public string GetAPToolTip()
        {
            return this.orderData.ActivatePrice;
        }

        /// <summary>
        /// Makes a shallow copy that shares the same OrderSearch object, so edits to the record
        /// show through both copies. Images, rectangles, pens, colours, drag state and draw flags
        /// are not copied and start at their defaults; for example, IsDrawObject is false in the
        /// copy until it is set again.
        /// </summary>
        public cOrderInfo Copy()
        {
            return new cOrderInfo
            {
                orderData = this.orderData,
                m_iStatus = this.m_iStatus,
                m_bIsSel = this.m_bIsSel,
                m_dfX = this.m_dfX,
                m_dfY = this.m_dfY,
                m_dfAPX = this.m_dfAPX,
                m_dfAPY = this.m_dfAPY,
                m_iImgX = this.m_iImgX,
                m_iImgY = this.m_iImgY,
                m_iAPImgX = this.m_iAPImgX,
                m_iAPImgY = this.m_iAPImgY,
                m_bIsDrawImg = this.m_bIsDrawImg
            };
        }

        /// <summary>
        /// Chooses the displayed price by priority: TriggerPrice, then OrderPrice, then ExecPrice,
        /// then the fallback string. The chosen value is written back into the caller's record. For
        /// example, ExecPrice "101.5" with empty OrderPrice and TriggerPrice sets OrderPrice to
        /// "101.5".
        /// </summary>
        public static cOrderInfo LoadFromXML(Penguin.Data.OrderSearch _order)
        {
            cOrderInfo result = new cOrderInfo();
            string text = js.bta(311131);
            if (_order.ExecPrice != "")
            {
                text = _order.ExecPrice;
            }
            if (_order.OrderPrice != "")
            {
                text = _order.OrderPrice;
            }
            if (_order.TriggerPrice != "")
            {
                text = _order.TriggerPrice;
            }
            _order.OrderPrice = text;
            result.orderData = _order;
            return result;
        }

        /// <summary>
        /// Normal is the default value, so new markers draw without the hover outline.
        /// </summary>
        public enum StateModes
        {
            Normal,
            Highlight
        }
    }
}
