/*
 * Computes and paints the parts of a chart pane that its chart types share: the background,
 * per-bar and time grid lines with date labels, a price grid with labels or fixed indicator
 * levels, current-rate labels and position lines. It also converts between x pixels, bar indices
 * and times. Bars live in m_arrChartCalcData, and across these methods a lower index is drawn
 * further right. Virtual hooks let derived classes replace parts; the base Calc, DrawOn,
 * drawHeaderText and DrawGridValue do nothing. Callers must fill m_arrChartCalcData and the
 * settings before drawing, and ValueDrawCalc must run before ValueDraw, which replays what it
 * cached.
 */
namespace Penguin.AppCode.Chart
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Resources;

    public class cChartCalc
    {
        /// <summary>
        /// Major price-grid step for charts that are not indicator charts. DrawHorizontalLine
        /// copies it into a local and, when it is zero, searches for a 1, 2 or 5 step into that
        /// local. The search result is not stored back here, so it is repeated on each call.
        /// </summary>
        public double mFixedScaleWidth;
        public bool m_IsDateChart;
        /// <summary>
        /// Offset that GetValueMinMax adds to each bound, but only to a bound whose shifted value
        /// stays within 0 to 99999.999; a bound outside that band is returned unshifted. It is read
        /// and written through GetPriceOffset and SetPriceOffset.
        /// </summary>
        private double priceOffset;
        private string strBuy;
        private string strSell;
        /// <summary>
        /// Original records, shared by reference with the caller. drawCurrentPriceLine reads entry
        /// 0 as a cCandleChartData. GetValueMinMax, GetDataAtX and GetTimeAtX compare its count
        /// with m_arrChartCalcData to shift the start index.
        /// </summary>
        public ArrayList m_arrOrgData;
        public cChartSetting m_Setting;
        public cChartSetting[] m_arrSetting;
        /// <summary>
        /// Interval as numeric text. It is parsed by GetIntervalIndex and by the time lookups, and
        /// a non-numeric value makes them throw FormatException.
        /// </summary>
        public string m_strInterval;
        /// <summary>
        /// Per-bar calculated entries, any of which may be null. Bars are placed by index: in the
        /// drawing and lookup methods a lower index sits further right, so the bar at the start
        /// index is the rightmost visible one.
        /// </summary>
        public ArrayList m_arrChartCalcData;
        /// <summary>
        /// Index of the first non-null entry of m_arrChartCalcData. TrendGetXAtTime rewrites it on
        /// each call. TrendGetTimeAtX extrapolates times to the right of the data from the bar at
        /// this index, and drawCurrentPriceLine indexes the calculated list with it.
        /// </summary>
        public int m_ValidID;
        public int m_ValidCount;
        /// <summary>
        /// Visible index range from CalcStartFrom, inclusive at both ends. DrawGridTime walks
        /// m_iEnd downwards while drawing, so after that call m_iEnd holds m_iStart - 1 and no
        /// longer marks the end of the range.
        /// </summary>
        public int m_iStart;
        public int m_iEnd;
        private int m_iNum;
        public ArrayList m_arrListCommentObject;
        public ArrayList m_arrListAlertObject;
        public ArrayList m_arrListMoveAbleObjects;
        public Penguin.AppCode.Chart.ChartSetting.OtherChartSetting m_arrOtherChartSetting;
        public ArrayList m_arrListPositionListObject;
        /// <summary>
        /// When set, DrawHorizontalLine takes its indicator branch, with fixed level lines and a
        /// 1-2-5 step search. DrawGridTime then draws its time lines without date labels.
        /// </summary>
        public bool m_bIsTechChart;
        public bool m_bIsShowCrossLine;
        public bool m_bIsFromTickCall;
        public double m_TechValue1;
        public double m_TechValue2;
        public double m_TechValue3;
        public double m_TechValue4;
        public double m_TechValue5;
        public double m_StdValue1;
        public double m_StdValue2;
        public double m_StdValue3;
        public double m_StdValue4;
        public double m_StdValue5;
        public double m_StdValue6;
        public double m_StdValue7;
        public double m_StdValue8;
        public double m_StdValue9;
        public double m_StdValue10;
        public double m_StdValue11;
        public double m_StdValue12;
        public double m_StdValue13;
        public double m_StdValue14;
        public double m_StdValue15;
        public double m_StdValue16;
        public double m_StdValue17;
        public System.Globalization.CultureInfo m_CultureInfo;
        /// <summary>
        /// Target spacing in pixels between price grid lines. DrawHorizontalLine multiplies the
        /// value per pixel by it to get the value that 26 px span, and the non-indicator step
        /// search stops at the first candidate at least this many pixels apart.
        /// </summary>
        private const double SCALING_UNIT = 26.0;
        protected PointF pMousePoint;
        protected bool isOnMouseMove;
        protected bool isOnHeaderMouseMove;
        /// <summary>
        /// Print flag set by DrawGrid or IsPrintMode. While it is set, drawMinVerticalLine and
        /// DrawHorizontalLine use the fixed minScalingLine and horizontalLine colors instead of the
        /// configured grid colors.
        /// </summary>
        private bool m_bIsPrint;
        protected int m_TradeType;
        private double _currencyPrice;
        public bool m_bIsDrawCrossValue = true;
        private float mTop4ValueAreaHeight = 14f;
        private float mTimeAxisHeight = 14f;
        public string m_strCurrencyPairIndex = "";
        /// <summary>
        /// Data type 0 makes the time lookups treat each bar as 1000 ms, whatever m_strInterval
        /// holds.
        /// </summary>
        public int m_DataType = 1;
        public PointF m_HeaderTextPointF = PointF.Empty;
        public double[] m_StdLetterTermValues = new double[5];
        /// <summary>
        /// Fixed grid colors for print mode: minScalingLine for per-bar and minor price lines,
        /// horizontalLine for major price lines.
        /// </summary>
        private Color minScalingLine = Color.FromArgb(210, 210, 210);
        private Color horizontalLine = Color.FromArgb(160, 160, 160);
        protected float selectedRegion = 5f;
        /// <summary>
        /// Caches filled by ValueDrawCalc and replayed by ValueDraw. m_arrValueLines pairs with
        /// m_arrValuePenLines by index, and the four string lists pair with each other by index.
        /// The two groups can differ in length, because ValueDrawCalc records every line but may
        /// skip a label.
        /// </summary>
        private ArrayList m_arrValueLines = new ArrayList();
        private ArrayList m_arrValuePenLines = new ArrayList();
        private ArrayList m_arrValueUnitLines = new ArrayList();
        private ArrayList m_arrValueUnitPenLines = new ArrayList();
        private ArrayList m_arrValueStrings = new ArrayList();
        private ArrayList m_arrValueBrushStrings = new ArrayList();
        private ArrayList m_arrValueFontStrings = new ArrayList();
        private ArrayList m_arrValuePosStrings = new ArrayList();

        /// <summary>
        /// Keeps the given list and array references, so later changes the caller makes to those
        /// objects are seen here. The constructor does not create m_arrChartCalcData, so it must be
        /// assigned before CalcStartFrom, any drawing method or any x and time lookup.
        /// </summary>
        public cChartCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval)
        {
            this.m_arrOrgData = _arrOrgData;
            this.m_Setting = _Setting;
            this.m_arrSetting = _arrSetting;
            this.m_strCurrencyPairIndex = _strCurrencyPairIndex;
            this.m_strInterval = _strInterval;
            // The buy and sell captions are loaded once, in the workspace culture (the UI culture
            // while no main window exists, as in a CSV export or a test). Changing the culture
            // later does not relabel this instance.
            ResourceManager manager = new ResourceManager(typeof(Penguin.Languages.HRSFX032000));
            System.Globalization.CultureInfo culture = Penguin.AppCode.Data.Workspace.Parent != null
                ? Penguin.AppCode.Data.Workspace.Parent.Culture : System.Globalization.CultureInfo.CurrentUICulture;
            // The loaded captions become the prefixes of the sell and buy labels in
            // drawPositionInforLine.
            this.strBuy = manager.GetString(js.bta(297372), culture);
            this.strSell = manager.GetString(js.bta(296963), culture);
        }

        /// <summary>
        /// Sets the inclusive visible range from a start index and a bar count, clamping the start
        /// at 0 and the end at the last index of m_arrChartCalcData. Example: start -3 and count 10
        /// over 5 entries give m_iStart 0 and m_iEnd 4, since 9 is clamped. With no entries m_iEnd
        /// becomes -1, so loops that run while m_iEnd &gt;= m_iStart do nothing. The end is
        /// computed from the clamped start, so a negative start does not shorten the range.
        /// </summary>
        public void CalcStartFrom(int _iStart, int _iNum)
        {
            this.m_iStart = _iStart;
            this.m_iNum = _iStart;
            if (this.m_iStart < 0)
            {
                this.m_iStart = 0;
            }
            this.m_iEnd = (this.m_iStart + _iNum) - 1;
            if (this.m_iEnd >= this.m_arrChartCalcData.Count)
            {
                this.m_iEnd = this.m_arrChartCalcData.Count - 1;
            }
        }

        /// <summary>
        /// Maps a stored line-style code to a dash style: codes 0 to 2 give solid, dash and
        /// dash-dot, and codes 3 to 5 repeat them. Callers derive the pen width separately as code
        /// / 3 + 1, so codes 3 to 5 are the same dashes at width 2. A code outside 0 to 5 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public DashStyle MapLineStyle(int _iIndex)
        {
            DashStyle[] styles = new DashStyle[] { DashStyle.Solid, DashStyle.Dash, DashStyle.DashDot, DashStyle.Solid, DashStyle.Dash, DashStyle.DashDot };
            return styles[_iIndex];
        }

        /// <summary>
        /// Buckets the numeric interval into the index that selects DrawGridTime's boundary rules.
        /// -1 or less gives 5, up to 15 gives 0, up to 720 gives 1, up to 1440 gives 2, up to 10080
        /// gives 3 and up to 43200 gives 4. Anything larger gives -1, for which DrawGridTime draws
        /// no time lines. Example: "60" gives 1 and "0" gives 0.
        /// </summary>
        public int GetIntervalIndex()
        {
            int interval = int.Parse(this.m_strInterval);
            if (interval <= -1)
            {
                return 5;
            }
            if (interval <= 15)
            {
                return 0;
            }
            if (interval <= 720)
            {
                return 1;
            }
            if (interval <= 1440)
            {
                return 2;
            }
            if (interval <= 10080)
            {
                return 3;
            }
            if (interval <= 43200)
            {
                return 4;
            }
            return -1;
        }

        /// <summary>
        /// Base calculation hook that computes nothing and reports success; derived classes can
        /// override it to fill their calculated data.
        /// </summary>
        public virtual bool Calc()
        {
            return true;
        }

        /// <summary>
        /// Stores on item the x of the bar centre and the y of its high and low. The magnet
        /// overload of TrendGetTimeAtX later compares a cursor x with mPointTop.X. The centre is x
        /// plus the floor of half the bar width, so x 100 and width 9 give 104. The y values are _Y
        /// plus the MapValueToY_Trenline offsets of the high and low within arrMinMax[0] to
        /// arrMinMax[1] over _Height.
        /// </summary>
        public void CalculatePositionMagnet(double x, double candlew, double _Y, double[] arrMinMax, double _Height, cChartCalcData item)
        {
            double num = (candlew - (candlew * 0.8)) / 2.0;
            float num2 = (float) (x + Math.Floor((double) (candlew / 2.0)));
            int num7 = (int) Math.Floor((double) (x + candlew));
            int num3 = (int) (num2 - Math.Floor((double) (candlew / 2.0)));
            num3 = (num3 > 0) ? num3 : 1;
            int num4 = ((num7 - num3) - ((int) num)) - 1;
            num4 = (num4 > 0) ? num4 : 1;
            double num5 = _Y + xutil.MapValueToY_Trenline(arrMinMax[0], arrMinMax[1], _Height, item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX], true);
            double num6 = _Y + xutil.MapValueToY_Trenline(arrMinMax[0], arrMinMax[1], _Height, item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX], true);
            item.mPointTop = new PointF(num2, (float) num5);
            item.mPointBottom = new PointF(num2, (float) num6);
        }

        /// <summary>
        /// Returns a new array of the points whose X and Y are both real numbers, in their original
        /// order. An empty or all-NaN input yields an empty array, and the input array is left
        /// unchanged.
        /// </summary>
        public virtual PointF[] RemoveNaNInFillListPoint(PointF[] _arrPointFill)
        {
            int length = _arrPointFill.Length;
            ArrayList list = new ArrayList();
            for (int i = 0; i < length; i++)
            {
                if (!float.IsNaN(_arrPointFill[i].X) && !float.IsNaN(_arrPointFill[i].Y))
                {
                    list.Add(_arrPointFill[i]);
                }
            }
            PointF[] result = new PointF[list.Count];
            list.CopyTo(result);
            return result;
        }

        /// <summary>
        /// Draws a polyline as one path. A segment is added only when both endpoint Y values are
        /// real numbers and the start Y is not exactly 0. Otherwise StartFigure begins a new
        /// figure, so the next valid segment is not joined to the previous one across the gap. X
        /// values are not checked, and fewer than two points draw an empty path.
        /// </summary>
        public virtual void drawLineWithoutNaNValue(Graphics _Gd, Pen _pen, PointF[] _points)
        {
            GraphicsPath path = new GraphicsPath();
            for (int i = 0; i < (_points.Length - 1); i++)
            {
                PointF start = _points[i];
                PointF end = _points[i + 1];
                if (!double.IsNaN((double) start.Y) && !double.IsNaN((double) end.Y) && (start.Y != 0f))
                {
                    path.AddLine(start, end);
                }
                else
                {
                    path.StartFigure();
                }
            }
            _Gd.DrawPath(_pen, path);
        }

        /// <summary>
        /// Paints the frame of a pane. The four margins around the plot rectangle (_X, _Y, _Width,
        /// _Height) get the axis background color and the plot gets the plot color. A border is
        /// then drawn just outside the plot and another round the whole _AllWidth by _AllHeight
        /// area. The plot color is the first color of m_arrSetting[0] when present, else the
        /// theme's chart back color. m_arrSetting[30] must be a cChartDetailSetting.
        /// </summary>
        public virtual void DrawBackGroud(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum)
        {
            Color plotBackColor = ThemeStore.GetInstance().ChartBackColor;
            int index = 0;
            if ((this.m_arrSetting != null) && (this.m_arrSetting[0] != null))
            {
                index = 0;
                plotBackColor = (Color) this.m_arrSetting[0].m_arrColors[index++];
            }
            Brush brush = new SolidBrush(((cChartDetailSetting) this.m_arrSetting[30]).PriceAxisAndTimeAxisBackgroundColor);
            Brush brush2 = new SolidBrush(plotBackColor);
            // Top, left, bottom and right strips, in that order. They overlap at the corners,
            // which does no harm because they share one brush.
            _Gd.FillRectangle(brush, (float) 0f, (float) 0f, (float) _AllWidth, (float) _Y);
            _Gd.FillRectangle(brush, (float) 0f, (float) 0f, (float) _X, (float) _AllHeight);
            _Gd.FillRectangle(brush, (float) 0f, (float) (_Y + _Height), (float) _AllWidth, (float) (_AllHeight - (_Y + _Height)));
            _Gd.FillRectangle(brush, (float) (_X + _Width), (float) 0f, (float) (_AllWidth - (_X + _Width)), (float) _AllHeight);
            _Gd.FillRectangle(brush2, (float) _X, (float) _Y, (float) _Width, (float) (_Height + 1.0));
            // Drawn after the fills so the border sits on top. The rectangle starts one pixel up
            // and left of the plot and is one pixel wider, so its edges lie just outside the
            // plotted area.
            _Gd.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), (float) (((float) _X) - 1f), (float) (((float) _Y) - 1f), (float) (((float) _Width) + 1f), (float) (_Height + 2.0));
            _Gd.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), (float) 0f, (float) 0f, (float) (((float) _AllWidth) - 1f), (float) _AllHeight);
        }

        /// <summary>
        /// Background layer hook; by default it paints the same frame as DrawBackGroud.
        /// </summary>
        public virtual void DrawBackGroudLayer(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum)
        {
            this.DrawBackGroud(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum);
        }

        /// <summary>
        /// Draws the ask close value of item as a boxed label on the price axis. When current-rate
        /// display is on and the chart is not a date chart, it also draws a horizontal line from
        /// the plot's left edge to the box. Nothing is drawn when the value lies outside arrMinMax,
        /// so an off-scale rate shows neither label nor line. The y is _Y plus the MapValueToY
        /// offset of the value.
        /// </summary>
        private void DrawAskLine(cCandleChartData item, Graphics _Gd, Pen pen, double _AllWidth, double[] arrMinMax, double _Height, double _X, double _Y, float textSize, int _DecimalEffectiveDigit, float mStartRect, float mWidthRect, Color backgroundColor, Color borderColor, Color textColor)
        {
            double num = _Y + xutil.MapValueToY(arrMinMax[0], arrMinMax[1], _Height, item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX], true);
            // The font size in pixels is (textSize - 2) × 4/3, so a text size of 14 gives 16 px.
            Font font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (textSize - 2f) * (1.0f + 1f / 3f), GraphicsUnit.Pixel);
            string s = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX]);
            SizeF ef = _Gd.MeasureString(s, font);
            // Above size 14 the box is sized to the measured text and right-aligned to _AllWidth.
            // drawCurrentPriceLine sets up the fixed axis box only for sizes up to 14, so for
            // larger sizes the box it passes has zero width.
            if (textSize > 14f)
            {
                mStartRect = (float) (_AllWidth - ef.Width);
                mWidthRect = ef.Width;
            }
            StringFormat format = new StringFormat();
            if ((item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX] >= arrMinMax[0]) && (item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX] <= arrMinMax[1]))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                // The box starts 2 px left of and 2 px above the text rectangle and is 1 px
                // narrower than mWidthRect. Its border is drawn over the fill with the same
                // geometry.
                _Gd.FillRectangle(new SolidBrush(backgroundColor), (float) (mStartRect - 2f), (float) ((num - (ef.Height / 2f)) - 2.0), (float) (mWidthRect - 1f), (float) (ef.Height + 2));
                _Gd.DrawRectangle(new Pen(new SolidBrush(borderColor)), (float) (mStartRect - 2f), (float) ((num - (ef.Height / 2f)) - 2.0), (float) (mWidthRect - 1f), (float) (ef.Height + 2));
                RectangleF rectangle = new RectangleF(mStartRect, (float) (num - (ef.Height / 2f)), mWidthRect, (float) ef.Height);
                _Gd.DrawString(s, font, new SolidBrush(textColor), rectangle, format);
                // The line stops at the box's left edge, 2 px before mStartRect, so it does not
                // cross the label.
                if (this.m_arrOtherChartSetting.IsCurrentRateDisplay && !this.m_IsDateChart)
                {
                    _Gd.DrawLine(pen, (float) _X, (float) num, (float) (mStartRect - 2f), (float) num);
                }
            }
        }

        /// <summary>
        /// Bid counterpart of DrawAskLine with the same layout and range test, reading the bid
        /// close index of item instead of the ask close index.
        /// </summary>
        private void DrawBidLine(cCandleChartData item, Graphics _Gd, Pen pen, double _AllWidth, double[] arrMinMax, double _Height, double _X, double _Y, float mTextSize, int _DecimalEffectiveDigit, float mStartRect, float mWidthRect, Color backgroundColor, Color borderColor, Color textColor)
        {
            double num = _Y + xutil.MapValueToY(arrMinMax[0], arrMinMax[1], _Height, item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX], true);
            Font font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (mTextSize - 2f) * (1.0f + 1f / 3f), GraphicsUnit.Pixel);
            string s = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX]);
            SizeF ef = _Gd.MeasureString(s, font);
            if (mTextSize > 14f)
            {
                mStartRect = (float) (_AllWidth - ef.Width);
                mWidthRect = ef.Width;
            }
            StringFormat format = new StringFormat();
            if ((item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX] >= arrMinMax[0]) && (item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX] <= arrMinMax[1]))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                _Gd.FillRectangle(new SolidBrush(backgroundColor), (float) (mStartRect - 2f), (float) ((num - (ef.Height / 2f)) - 2.0), (float) (mWidthRect - 1f), (float) (ef.Height + 2));
                _Gd.DrawRectangle(new Pen(new SolidBrush(borderColor)), (float) (mStartRect - 2f), (float) ((num - (ef.Height / 2f)) - 2.0), (float) (mWidthRect - 1f), (float) (ef.Height + 2));
                RectangleF rectangle = new RectangleF(mStartRect, (float) (num - (ef.Height / 2f)), mWidthRect, (float) ef.Height);
                _Gd.DrawString(s, font, new SolidBrush(textColor), rectangle, format);
                if (this.m_arrOtherChartSetting.IsCurrentRateDisplay && !this.m_IsDateChart)
                {
                    _Gd.DrawLine(pen, (float) _X, (float) num, (float) (mStartRect - 2f), (float) num);
                }
            }
        }

        /// <summary>
        /// Counterpart of DrawAskLine for the close index of item, used when a single current-rate
        /// line is shown.
        /// </summary>
        private void DrawCloseLine(cCandleChartData item, Graphics _Gd, Pen pen, double _AllWidth, double[] arrMinMax, double _Height, double _X, double _Y, float mTextSize, int _DecimalEffectiveDigit, float mStartRect, float mWidthRect, Color backgroundColor, Color borderColor, Color textColor)
        {
            double num = _Y + xutil.MapValueToY(arrMinMax[0], arrMinMax[1], _Height, item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX], true);
            Font font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (mTextSize - 2f) * (1.0f + 1f / 3f), GraphicsUnit.Pixel);
            string s = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX]);
            SizeF ef = _Gd.MeasureString(s, font);
            if (mTextSize > 14f)
            {
                mStartRect = (float) (_AllWidth - ef.Width);
                mWidthRect = ef.Width;
            }
            StringFormat format = new StringFormat();
            if ((item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX] >= arrMinMax[0]) && (item.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX] <= arrMinMax[1]))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                _Gd.FillRectangle(new SolidBrush(backgroundColor), (float) (mStartRect - 2f), (float) ((num - (ef.Height / 2f)) - 2.0), (float) (mWidthRect - 1f), (float) (ef.Height + 2));
                _Gd.DrawRectangle(new Pen(new SolidBrush(borderColor)), (float) (mStartRect - 2f), (float) ((num - (ef.Height / 2f)) - 2.0), (float) (mWidthRect - 1f), (float) (ef.Height + 2));
                RectangleF rectangle = new RectangleF(mStartRect, (float) (num - (ef.Height / 2f)), mWidthRect, (float) ef.Height);
                _Gd.DrawString(s, font, new SolidBrush(textColor), rectangle, format);
                if (this.m_arrOtherChartSetting.IsCurrentRateDisplay && !this.m_IsDateChart)
                {
                    _Gd.DrawLine(pen, (float) _X, (float) num, (float) (mStartRect - 2f), (float) num);
                }
            }
        }

        /// <summary>
        /// Draws the current-rate labels and lines from the first original record. _setting[30]
        /// supplies the box colors and text size, and _setting[1] supplies the line color at color
        /// index 11 and the line style at style index 3. Which of bid, ask and close are drawn
        /// depends on tradeType and m_arrOtherChartSetting.CurrentRateType, as traced below.
        /// </summary>
        public virtual void drawCurrentPriceLine(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double[] arrMinMax, double _X, double _Y, cChartSetting[] _setting, int tradeType, int _DecimalEffectiveDigit)
        {
            // The rate lines are single-pixel horizontals drawn with anti-aliasing off. The mode
            // is saved here and restored after drawing.
            SmoothingMode antiAlias = _Gd.SmoothingMode;
            if (antiAlias != SmoothingMode.None)
            {
                _Gd.SmoothingMode = SmoothingMode.None;
            }
            Pen pen = null;
            Color backgroundColor = new Color();
            Color borderColor = new Color();
            Color textColor = new Color();
            cChartDetailSetting setting;
            float mTextSize = ThemeStore.GetInstance().BaseFont.Size;
            float mStartRect = 0f;
            float mWidthRect = 0f;
            if ((_setting != null) && (_setting.Length != 0))
            {
                setting = (cChartDetailSetting) _setting[30];
                backgroundColor = setting.CurrentRateTextColor;
                borderColor = setting.CurrentRateBorderColor;
                textColor = Color.FromArgb(200, setting.CurrentRateBackgroundColor);
                mTextSize = setting.CurrentRateTextSize;
                pen = new Pen(new SolidBrush(borderColor));
                // Up to text size 14, every label shares a fixed box that starts 4 px right of the
                // plot and spans the axis width less 8 px. Larger sizes leave the box at zero, and
                // the Draw*Line helpers size it to the text.
                if (mTextSize <= 14f)
                {
                    mStartRect = (float) (((_X + _Width) + 4.0));
                    mWidthRect = (float) ((_AllWidth - _Width) - 8.0);
                }
                cChartSetting setting2 = _setting[1];
                if (setting2 != null)
                {
                    pen.Color = (Color) setting2.m_arrColors[11];
                    // Style codes: 1 dash, 2 dash-dot, 3 solid at width 2, 4 dash at width 2, 5
                    // dash-dot at width 2. Code 0 and any other value keep a solid pen of width 1.
                    switch (((int) setting2.m_arrLineStyle[3]))
                    {
                        case 1:
                            pen.DashStyle = DashStyle.Dash;
                            break;

                        case 2:
                            pen.DashStyle = DashStyle.DashDot;
                            break;

                        case 3:
                            pen.Width = 2f;
                            break;

                        case 4:
                            pen.DashStyle = DashStyle.Dash;
                            pen.Width = 2f;
                            break;

                        case 5:
                            pen.DashStyle = DashStyle.DashDot;
                            pen.Width = 2f;
                            break;
                    }
                }
            }
            if (this.m_arrOtherChartSetting != null)
            {
                // Entry 0 of the original data supplies every value drawn here, so m_arrOrgData
                // must not be empty.
                cCandleChartData data = (cCandleChartData) this.m_arrOrgData[0];
                cChartCalcData data2 = (cChartCalcData) this.m_arrChartCalcData[this.m_ValidID];
                // Trade type 4 draws bid then ask unless CurrentRateType is 3, in which case
                // nothing is drawn. Other trade types draw only the close when CurrentRateType is
                // 1 or current-rate display is off. With display off, the close label is still
                // drawn but the helpers skip its line.
                if (tradeType == 4)
                {
                    if (this.m_arrOtherChartSetting.CurrentRateType != 3)
                    {
                        this.DrawBidLine(data, _Gd, pen, _AllWidth, arrMinMax, _Height, _X, _Y, mTextSize, _DecimalEffectiveDigit, mStartRect, mWidthRect, textColor, borderColor, backgroundColor);
                        this.DrawAskLine(data, _Gd, pen, _AllWidth, arrMinMax, _Height, _X, _Y, mTextSize, _DecimalEffectiveDigit, mStartRect, mWidthRect, textColor, borderColor, backgroundColor);
                    }
                }
                else if ((this.m_arrOtherChartSetting.CurrentRateType == 1) || !this.m_arrOtherChartSetting.IsCurrentRateDisplay)
                {
                    this.DrawCloseLine(data, _Gd, pen, _AllWidth, arrMinMax, _Height, _X, _Y, mTextSize, _DecimalEffectiveDigit, mStartRect, mWidthRect, textColor, borderColor, backgroundColor);
                }
                else if (this.m_arrOtherChartSetting.CurrentRateType == 2)
                {
                    // CurrentRateType 2 with display on draws both rates in two passes, in an
                    // order set by trade type. Types 0, 2 and 5 draw ask first and bid second;
                    // types 1, 3 and 6 draw bid first and ask second; other types draw nothing.
                    // The second label is painted over the first where they overlap.
                    int num = 0;
                    do
                    {
                        switch (tradeType)
                        {
                            case 0:
                            case 2:
                            case 5:
                                if (num != 0)
                                {
                                    this.DrawBidLine(data, _Gd, pen, _AllWidth, arrMinMax, _Height, _X, _Y, mTextSize, _DecimalEffectiveDigit, mStartRect, mWidthRect, textColor, borderColor, backgroundColor);
                                }
                                else
                                {
                                    this.DrawAskLine(data, _Gd, pen, _AllWidth, arrMinMax, _Height, _X, _Y, mTextSize, _DecimalEffectiveDigit, mStartRect, mWidthRect, textColor, borderColor, backgroundColor);
                                }
                                break;

                            case 1:
                            case 3:
                            case 6:
                                if (num != 0)
                                {
                                    this.DrawAskLine(data, _Gd, pen, _AllWidth, arrMinMax, _Height, _X, _Y, mTextSize, _DecimalEffectiveDigit, mStartRect, mWidthRect, textColor, borderColor, backgroundColor);
                                }
                                else
                                {
                                    this.DrawBidLine(data, _Gd, pen, _AllWidth, arrMinMax, _Height, _X, _Y, mTextSize, _DecimalEffectiveDigit, mStartRect, mWidthRect, textColor, borderColor, backgroundColor);
                                }
                                break;
                        }
                        num++;
                    }
                    while (num < 2);
                }
            }
            // Restores the smoothing mode saved on entry.
            if (antiAlias != SmoothingMode.None)
            {
                _Gd.SmoothingMode = antiAlias;
            }
        }

        public virtual void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
        }

        /// <summary>
        /// Draws one vertical line per visible bar at the bar centres, when toggle 0 of
        /// m_arrSetting[0] is on and _Height is positive. The spacing is _Width / _iNum, and the
        /// first line is floor(spacing / 2) right of _X: 500 px and 50 bars give lines at _X + 5,
        /// _X + 15 and so on. Color index 1, style index 0 and width style / 3 + 1 come from
        /// m_arrSetting[0], and print mode uses minScalingLine instead.
        /// </summary>
        private void drawMinVerticalLine(Graphics _Gd, double _Width, double _Height, double _X, double _Y, int _iNum, cChartSetting[] _arrSetting)
        {
            if (_Height > 0.0)
            {
                _Gd.SmoothingMode = SmoothingMode.None;
                Color gray = Color.FromArgb(0xff, Color.Gray);
                DashStyle dashDot = DashStyle.Solid;
                int num = 1;
                bool flag = true;
                int index = 0;
                if ((this.m_arrSetting != null) && (this.m_arrSetting[0] != null))
                {
                    gray = this.m_bIsPrint ? minScalingLine : ((Color) this.m_arrSetting[0].m_arrColors[1]);
                    index = 0;
                    flag = (bool) this.m_arrSetting[0].m_arrToggles[index++];
                    index = 0;
                    dashDot = this.MapLineStyle((int) this.m_arrSetting[0].m_arrLineStyle[index++]);
                    index = 0;
                    num = (((int) this.m_arrSetting[0].m_arrLineStyle[index++]) / 3) + 1;
                }
                if (flag)
                {
                    double num2 = _X;
                    double num3 = _Width / ((double) _iNum);
                    num2 += Math.Floor((double) (num3 / 2.0));
                    Pen pen = new Pen(gray);
                    PointF[] tfArray = new PointF[2];
                    while (_iNum > 0)
                    {
                        if (num > 1)
                        {
                            tfArray[0].X = tfArray[1].X = ((float) num2) + 1f;
                        }
                        else
                        {
                            tfArray[0].X = tfArray[1].X = (float) num2;
                        }
                        tfArray[0].Y = (float) _Y;
                        tfArray[1].Y = (float) (_Y + _Height);
                        pen.Color = gray;
                        pen.Width = num;
                        pen.DashStyle = dashDot;
                        _Gd.DrawLines(pen, tfArray);
                        num2 += num3;
                        _iNum--;
                    }
                }
                // Leaves the Graphics in AntiAlias mode whatever the mode was on entry.
                _Gd.SmoothingMode = SmoothingMode.AntiAlias;
            }
        }

        /// <summary>
        /// Base grid hook. It records the print flag that drawMinVerticalLine and
        /// DrawHorizontalLine read, and draws nothing itself. Call it before DrawGridTime so those
        /// helpers pick the matching colors.
        /// </summary>
        public virtual void DrawGrid(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit, bool _IsPrint)
        {
            this.m_bIsPrint = _IsPrint;
        }

        /// <summary>
        /// Draws the time grid for the visible bars. The per-bar lines and price grid come first.
        /// Then each bar where a calendar unit changes against its left neighbour gets a vertical
        /// line and a date label above the plot. The interval index picks which units get a line
        /// and which of six pens draws it: colors 2 to 7, toggles 1 to 6 and styles 1 to 6 of
        /// m_arrSetting[0]. Walking the bars uses up m_iEnd, and nothing happens when _Height is
        /// not positive.
        /// </summary>
        public virtual void DrawGridTime(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, cChartSetting[] _arrSetting, int m_DecimalCount, int m_FormatDecimal)
        {
            if (_Height > 0.0)
            {
                Color white = Color.FromArgb(0xff, Color.White);
                Color gray = Color.FromArgb(0xff, Color.Gray);
                Color color2 = Color.FromArgb(0xff, Color.Gray);
                Color color3 = Color.FromArgb(0xff, Color.Gray);
                Color color4 = Color.FromArgb(0xff, Color.Gray);
                Color color5 = Color.FromArgb(0xff, Color.Gray);
                DashStyle solid = DashStyle.Solid;
                DashStyle dash = DashStyle.Solid;
                DashStyle dashDot = DashStyle.Solid;
                DashStyle style4 = DashStyle.Solid;
                DashStyle style5 = DashStyle.Solid;
                DashStyle style6 = DashStyle.Solid;
                int num = 1;
                int num2 = 1;
                int num3 = 1;
                int num4 = 1;
                int num5 = 1;
                int num6 = 1;
                bool flag = true;
                bool flag2 = true;
                bool flag3 = true;
                bool flag4 = true;
                bool flag5 = true;
                bool flag6 = true;
                Font bzm = ThemeStore.GetInstance().BaseFont;
                int index = 0;
                cChartDetailSetting setting = null;
                if (this.m_arrSetting != null)
                {
                    setting = (cChartDetailSetting) _arrSetting[30];
                    // The time-axis font is (size - 2) × 4/3 pixels and is bold only at size
                    // exactly 17. Size 17 gives 20 px bold, and size 14 gives 16 px regular.
                    if (setting.TimeAxisTextSize != 17f)
                    {
                        bzm = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (setting.TimeAxisTextSize - 2f) * (1.0f + 1f / 3f), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        bzm = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (setting.TimeAxisTextSize - 2f) * (1.0f + 1f / 3f), FontStyle.Bold, GraphicsUnit.Pixel);
                    }
                    if (this.m_arrSetting[0] != null)
                    {
                        index = 2;
                        white = (Color) this.m_arrSetting[0].m_arrColors[index++];
                        gray = (Color) this.m_arrSetting[0].m_arrColors[3];
                        color2 = (Color) this.m_arrSetting[0].m_arrColors[4];
                        color3 = (Color) this.m_arrSetting[0].m_arrColors[5];
                        color4 = (Color) this.m_arrSetting[0].m_arrColors[6];
                        color5 = (Color) this.m_arrSetting[0].m_arrColors[7];
                        index = 1;
                        flag = (bool) this.m_arrSetting[0].m_arrToggles[index++];
                        flag2 = (bool) this.m_arrSetting[0].m_arrToggles[2];
                        flag3 = (bool) this.m_arrSetting[0].m_arrToggles[3];
                        flag4 = (bool) this.m_arrSetting[0].m_arrToggles[4];
                        flag5 = (bool) this.m_arrSetting[0].m_arrToggles[5];
                        flag6 = (bool) this.m_arrSetting[0].m_arrToggles[6];
                        index = 1;
                        solid = this.MapLineStyle((int) this.m_arrSetting[0].m_arrLineStyle[index++]);
                        dash = this.MapLineStyle((int) this.m_arrSetting[0].m_arrLineStyle[2]);
                        dashDot = this.MapLineStyle((int) this.m_arrSetting[0].m_arrLineStyle[3]);
                        style4 = this.MapLineStyle((int) this.m_arrSetting[0].m_arrLineStyle[4]);
                        style5 = this.MapLineStyle((int) this.m_arrSetting[0].m_arrLineStyle[5]);
                        style6 = this.MapLineStyle((int) this.m_arrSetting[0].m_arrLineStyle[6]);
                        index = 1;
                        num = (((int) this.m_arrSetting[0].m_arrLineStyle[index++]) / 3) + 1;
                        num2 = (((int) this.m_arrSetting[0].m_arrLineStyle[2]) / 3) + 1;
                        num3 = (((int) this.m_arrSetting[0].m_arrLineStyle[3]) / 3) + 1;
                        num4 = (((int) this.m_arrSetting[0].m_arrLineStyle[4]) / 3) + 1;
                        num5 = (((int) this.m_arrSetting[0].m_arrLineStyle[5]) / 3) + 1;
                        num6 = (((int) this.m_arrSetting[0].m_arrLineStyle[6]) / 3) + 1;
                    }
                }
                Brush brush = new SolidBrush(setting.TimeAxisTextColor);
                int iIntervalIndex = this.GetIntervalIndex();
                Pen pen = new Pen(white);
                PointF[] points = new PointF[2];
                // The per-bar and horizontal price lines are drawn before the time lines, so the
                // boundary lines end up on top of them.
                this.drawMinVerticalLine(_Gd, (double) _Width, (double) _Height, (double) _X, (double) _Y, _iNum, _arrSetting);
                this.DrawHorizontalLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, m_DecimalCount, _arrSetting, m_FormatDecimal);
                // CalcStartFrom resets m_iStart and m_iEnd for this pass, and the loop below then
                // decrements m_iEnd down to m_iStart - 1.
                this.CalcStartFrom(_iStart, _iNum);
                // data is the left neighbour of the bar being drawn. It starts as the bar at
                // m_iEnd itself, so the leftmost bar does not mark a boundary.
                cChartCalcData data = null;
                if (this.m_arrChartCalcData.Count > 0)
                {
                    data = (cChartCalcData) this.m_arrChartCalcData[this.m_iEnd];
                }
                double x = _X;
                double num8 = _X;
                // x moves right by one bar width per step while the index falls, so the highest
                // visible index is drawn at _X. Time lines therefore sit on slot edges (_X + n ×
                // width), while drawMinVerticalLine draws at slot centres.
                double num9 = ((double) _Width) / ((double) _iNum);
                while (this.m_iEnd >= this.m_iStart)
                {
                    cChartCalcData data2 = (cChartCalcData) this.m_arrChartCalcData[this.m_iEnd];
                    if (data2 != null)
                    {
                        bool flag7 = false;
                        bool flag8 = false;
                        bool flag9 = false;
                        bool flag10 = false;
                        bool flag11 = false;
                        bool flag12 = false;
                        bool flag13 = false;
                        // The boundary flags are exclusive: each is computed only when every
                        // coarser one is false. At most one of year, month, week, day, hour and
                        // minute is set, naming the coarsest unit that changed between the left
                        // neighbour and this bar.
                        if (data != null)
                        {
                            flag12 = data.m_Date.Year != data2.m_Date.Year;
                            if (!flag12)
                            {
                                flag11 = data.m_Date.Month != data2.m_Date.Month;
                            }
                            if (!flag11 && !flag12)
                            {
                                DateTime m_Date = data2.m_Date;
                                m_Date = new DateTime(m_Date.Year, m_Date.Month, m_Date.Day, 0, 0, 0);
                                DateTime time2 = data.m_Date;
                                time2 = new DateTime(time2.Year, time2.Month, time2.Day, 0, 0, 0);
                                double totalDays = m_Date.Subtract(time2).TotalDays;
                                // Week change, tested only within one month. The difference is
                                // this bar's date minus the neighbour's, and the day-of-week
                                // difference equals the day difference only when no week start
                                // lies between. Monday to Wednesday gives 3 - 1 = 2 over 2 days,
                                // so the same week. Friday to Monday gives 1 - 5 = -4 over 3 days,
                                // so a new week. Because Sunday is 0, Saturday to Sunday counts as
                                // a new week.
                                flag10 = ((int) m_Date.DayOfWeek) - ((int) time2.DayOfWeek) != totalDays;
                            }
                            if (!flag11 && !flag12 && !flag10)
                            {
                                flag9 = data.m_Date.Day != data2.m_Date.Day;
                            }
                            if (((!flag11 && !flag12) && (!flag10 && !flag9)) && ((!flag11 && !flag12) && (!flag10 && !flag9)))
                            {
                                flag8 = data.m_Date.Hour != data2.m_Date.Hour;
                            }
                            if ((((!flag11 && !flag12) && (!flag10 && !flag9)) && ((!flag8 && !flag11) && !flag12)) && (!flag10 && !flag9))
                            {
                                flag7 = data.m_Date.Minute != data2.m_Date.Minute;
                            }
                            // flag13 marks a midday crossing for interval index 1: the neighbour's
                            // hour is before 12, this bar's hour is 12 or later, and both fall on
                            // the same calendar day.
                            if ((((iIntervalIndex == 1) && (data.m_Date.Hour < 12)) && (data2.m_Date.Hour >= 12)) && ((data2.m_Date.Year == data.m_Date.Year) && (data2.m_Date.Month == data.m_Date.Month)))
                            {
                                flag13 = data2.m_Date.Day == data.m_Date.Day;
                            }
                        }
                        string text1 = null;
                        points[0].X = points[1].X = (float) x;
                        points[0].Y = (float) _Y;
                        points[1].Y = (float) (_Y + _Height);
                        // In each interval case the checks set the pen and label for the one flag
                        // that is set. A flag whose toggle is off leaves text1 null, so that bar
                        // gets no line. Index -1 matches no case and draws no time lines.
                        switch (iIntervalIndex)
                        {
                            // Index 5, for intervals of -1 or less, is the only one that marks
                            // minute changes. Minute and hour both use the primary pen (color 2,
                            // toggle 1, style 1). Day and week share a label format, as do month
                            // and year.
                            case 5:
                                if (flag7 && flag)
                                {
                                    pen.Color = white;
                                    pen.DashStyle = solid;
                                    pen.Width = (float) num;
                                    text1 = string.Format(js.bta(298566), data2.m_Date);
                                }
                                if (flag8 && flag)
                                {
                                    pen.Color = white;
                                    pen.DashStyle = solid;
                                    pen.Width = (float) num;
                                    text1 = string.Format(js.bta(298532), data2.m_Date);
                                }
                                if (flag9 && flag3)
                                {
                                    pen.Color = color2;
                                    pen.DashStyle = dashDot;
                                    pen.Width = (float) num3;
                                    text1 = string.Format(js.bta(298513), data2.m_Date);
                                }
                                if (flag10 && flag4)
                                {
                                    pen.Color = color3;
                                    pen.DashStyle = style4;
                                    pen.Width = (float) num4;
                                    text1 = string.Format(js.bta(298513), data2.m_Date);
                                }
                                if (flag11 && flag5)
                                {
                                    pen.Color = color4;
                                    pen.DashStyle = style5;
                                    pen.Width = (float) num5;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                if (flag12 && flag6)
                                {
                                    pen.Color = color5;
                                    pen.DashStyle = style6;
                                    pen.Width = (float) num6;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                break;

                            // Index 0 works like index 5 without the minute line.
                            case 0:
                                if (flag8 && flag)
                                {
                                    pen.Color = white;
                                    pen.DashStyle = solid;
                                    pen.Width = (float) num;
                                    text1 = string.Format(js.bta(298532), data2.m_Date);
                                }
                                if (flag9 && flag3)
                                {
                                    pen.Color = color2;
                                    pen.DashStyle = dashDot;
                                    pen.Width = (float) num3;
                                    text1 = string.Format(js.bta(298513), data2.m_Date);
                                }
                                if (flag10 && flag4)
                                {
                                    pen.Color = color3;
                                    pen.DashStyle = style4;
                                    pen.Width = (float) num4;
                                    text1 = string.Format(js.bta(298513), data2.m_Date);
                                }
                                if (flag11 && flag5)
                                {
                                    pen.Color = color4;
                                    pen.DashStyle = style5;
                                    pen.Width = (float) num5;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                if (flag12 && flag6)
                                {
                                    pen.Color = color5;
                                    pen.DashStyle = style6;
                                    pen.Width = (float) num6;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                break;

                            // Index 1: midday gets a line with the second pen (color 3, toggle 2,
                            // style 2) and no label. Day changes move to the primary pen, and
                            // week, month and year keep their own pens.
                            case 1:
                                if (flag13 && flag2)
                                {
                                    pen.Color = gray;
                                    pen.DashStyle = dash;
                                    pen.Width = (float) num2;
                                    text1 = "";
                                }
                                if (flag9 && flag)
                                {
                                    pen.Color = white;
                                    pen.DashStyle = solid;
                                    pen.Width = (float) num;
                                    text1 = string.Format(js.bta(298513), data2.m_Date);
                                }
                                if (flag10 && flag4)
                                {
                                    pen.Color = color3;
                                    pen.DashStyle = style4;
                                    pen.Width = (float) num4;
                                    text1 = string.Format(js.bta(298513), data2.m_Date);
                                }
                                if (flag11 && flag5)
                                {
                                    pen.Color = color4;
                                    pen.DashStyle = style5;
                                    pen.Width = (float) num5;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                if (flag12 && flag6)
                                {
                                    pen.Color = color5;
                                    pen.DashStyle = style6;
                                    pen.Width = (float) num6;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                break;

                            // Index 2: week lines use the second pen with no label, month lines
                            // use the primary pen, and year lines use the year pen.
                            case 2:
                                if (flag10 && flag2)
                                {
                                    pen.Color = gray;
                                    pen.DashStyle = dash;
                                    pen.Width = (float) num2;
                                    text1 = "";
                                }
                                if (flag11 && flag)
                                {
                                    pen.Color = white;
                                    pen.DashStyle = solid;
                                    pen.Width = (float) num;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                if (flag12 && flag6)
                                {
                                    pen.Color = color5;
                                    pen.DashStyle = style6;
                                    pen.Width = (float) num6;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                break;

                            // Index 3: month lines use the second pen and year lines the primary
                            // pen, and both are labelled.
                            case 3:
                                if (flag11 && flag2)
                                {
                                    pen.Color = gray;
                                    pen.DashStyle = dash;
                                    pen.Width = (float) num2;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                if (flag12 && flag)
                                {
                                    pen.Color = white;
                                    pen.DashStyle = solid;
                                    pen.Width = (float) num;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                break;

                            // Index 4: only year changes are drawn, with the primary pen.
                            case 4:
                                if (flag12 && flag)
                                {
                                    pen.Color = white;
                                    pen.DashStyle = solid;
                                    pen.Width = (float) num;
                                    text1 = string.Format(js.bta(298523), data2.m_Date);
                                }
                                break;
                        }
                        // A line is drawn whenever a case produced text, even empty text. Only
                        // non-empty text on a non-indicator chart is also written as a label.
                        if (text1 != null)
                        {
                            if (!this.m_bIsTechChart)
                            {
                                SizeF ef = new SizeF();
                                // If measuring fails, the message goes to the console and the size
                                // stays 0 by 0. The label is then placed flush with the plot top
                                // and takes up no width.
                                try
                                {
                                    ef = _Gd.MeasureString(text1, bzm);
                                }
                                catch (Exception exception)
                                {
                                    Console.WriteLine(exception.Message);
                                }
                                // num8 is the right edge of the last label drawn, in the same x -
                                // _X coordinates, and it starts at _X. A label whose left edge
                                // does not pass it is dropped so labels do not overlap, but its
                                // grid line is still drawn.
                                if (((x - _X) > num8) && (text1 != ""))
                                {
                                    _Gd.SmoothingMode = SmoothingMode.AntiAlias;
                                    // Labels sit one text height above the plot, nudged down 1.5
                                    // px for fonts under size 11 and 2.5 px otherwise.
                                    if (bzm.Size < 11f)
                                    {
                                        _Gd.DrawString(text1, bzm, brush, new PointF((float) (x - _X), (float) ((_Y - ef.Height) + 1.5)));
                                    }
                                    else
                                    {
                                        _Gd.DrawString(text1, bzm, brush, new PointF((float) (x - _X), (float) ((_Y - ef.Height) + 2.5)));
                                    }
                                    num8 = (float) ((x + ef.Width) - _X);
                                    _Gd.SmoothingMode = SmoothingMode.None;
                                }
                            }
                            _Gd.DrawLines(pen, points);
                        }
                    }
                    // This runs even for a null bar, so the bar to the right of a null entry is
                    // compared against null and marks no boundary.
                    data = data2;
                    x += num9;
                    this.m_iEnd--;
                }
                // Leaves anti-aliasing on after the grid.
                _Gd.SmoothingMode = SmoothingMode.AntiAlias;
            }
        }

        /// <summary>
        /// Empties the eight ValueDrawCalc caches, creating any that is null, so a new pass does
        /// not add to the previous one.
        /// </summary>
        public void AllocValueDrawCalcData()
        {
            if (this.m_arrValueLines == null)
            {
                this.m_arrValueLines = new ArrayList();
            }
            this.m_arrValueLines.Clear();
            if (this.m_arrValuePenLines == null)
            {
                this.m_arrValuePenLines = new ArrayList();
            }
            this.m_arrValuePenLines.Clear();
            if (this.m_arrValueUnitLines == null)
            {
                this.m_arrValueUnitLines = new ArrayList();
            }
            this.m_arrValueUnitLines.Clear();
            if (this.m_arrValueUnitPenLines == null)
            {
                this.m_arrValueUnitPenLines = new ArrayList();
            }
            this.m_arrValueUnitPenLines.Clear();
            if (this.m_arrValueStrings == null)
            {
                this.m_arrValueStrings = new ArrayList();
            }
            this.m_arrValueStrings.Clear();
            if (this.m_arrValueBrushStrings == null)
            {
                this.m_arrValueBrushStrings = new ArrayList();
            }
            this.m_arrValueBrushStrings.Clear();
            if (this.m_arrValueFontStrings == null)
            {
                this.m_arrValueFontStrings = new ArrayList();
            }
            this.m_arrValueFontStrings.Clear();
            if (this.m_arrValuePosStrings == null)
            {
                this.m_arrValuePosStrings = new ArrayList();
            }
            this.m_arrValuePosStrings.Clear();
        }

        /// <summary>
        /// Precomputes horizontal value lines and their labels into the caches for ValueDraw to
        /// paint. Lines fall on every multiple of the step from xutil.GetUnit between _Min and
        /// _Max, and all share one pen. That pen uses color 9 at alpha 127 and style 8 of
        /// m_arrSetting[0], or translucent gray, solid, width 1 when that setting is absent. Labels
        /// use the base font and a black brush at the right of the plot.
        /// </summary>
        public void ValueDrawCalc(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum)
        {
            Color black = Color.FromArgb(0xff, Color.Black);
            int lineWidth = 1;
            DashStyle dashStyle = DashStyle.Solid;
            Color lineColor = Color.FromArgb(63, Color.Gray);
            Font bzm = ThemeStore.GetInstance().BaseFont;
            int index = 0;
            if ((this.m_arrSetting != null) && (this.m_arrSetting[0] != null))
            {
                index = 9;
                lineColor = (Color) this.m_arrSetting[0].m_arrColors[index];
                lineColor = Color.FromArgb(127, lineColor);
                index = 8;
                dashStyle = this.MapLineStyle((int) this.m_arrSetting[0].m_arrLineStyle[index]);
                // Width is (style + 1) / 3 in integer arithmetic: style 0 or 1 gives 0, 2 to 4
                // give 1, and 5 gives 2.
                lineWidth = (((int) this.m_arrSetting[0].m_arrLineStyle[index]) + 1) / 3;
            }
            Pen pen = new Pen(lineColor);
            pen.Width = (float) lineWidth;
            pen.DashStyle = dashStyle;
            Brush brush = new SolidBrush(black);
            string str = js.bta(295077);
            int dc = this.GetFixPointNum();
            this.AllocValueDrawCalcData();
            double unit = xutil.GetUnit(_Min, _Max);
            // The first line is at the smallest multiple of the step not below _Min: _Min 1.2341
            // with step 0.005 starts at 1.235. The loop stops before _Max, so a line exactly on
            // _Max is not added.
            double value = Math.Ceiling(_Min / unit) * unit;
            double lastTop = _Height;
            while (value < _Max)
            {
                this.m_arrValuePenLines.Add(pen);
                double y = _Y + xutil.MapValueToY(_Min, _Max, _Height, value, true);
                PointF[] points = new PointF[2];
                points[0].Y = points[1].Y = (float) y;
                points[0].X = (float) _X;
                // The end x is _Width itself, not _X + _Width.
                points[1].X = (float) _Width;
                this.m_arrValueLines.Add(points);
                // The label format is built around the decimal count from GetFixPointNum.
                string text = string.Format(js.bta(295067) + string.Format(str, dc) + js.bta(295053), value);
                SizeF ef = _Gd.MeasureString(text, bzm);
                // lastTop starts at _Height and then holds the top of the last kept label. A new
                // label is kept only when its top is at or above that value, and the line is
                // recorded whether or not its label is kept.
                if ((y - (ef.Height / 2f)) <= lastTop)
                {
                    this.m_arrValueStrings.Add(text);
                    this.m_arrValueFontStrings.Add(bzm);
                    this.m_arrValueBrushStrings.Add(brush);
                    this.m_arrValuePosStrings.Add(new PointF((float) (_X + _Width), (float) (y - (ef.Height / 2f))));
                    lastTop = y - (ef.Height / 2f);
                }
                value += unit;
            }
        }

        /// <summary>
        /// Paints the caches from the last ValueDrawCalc: each line with its paired pen, then each
        /// kept label at its stored point. Positions were fixed when ValueDrawCalc ran, so it must
        /// be rerun after the pane geometry changes.
        /// </summary>
        public void ValueDraw(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum)
        {
            int count = this.m_arrValueLines.Count;
            for (int i = 0; i < count; i++)
            {
                Pen pen = (Pen) this.m_arrValuePenLines[i];
                PointF[] points = (PointF[]) this.m_arrValueLines[i];
                _Gd.DrawLines(pen, points);
            }
            // Labels are counted separately because ValueDrawCalc may keep fewer labels than
            // lines.
            count = this.m_arrValueStrings.Count;
            for (int j = 0; j < count; j++)
            {
                Font font = (Font) this.m_arrValueFontStrings[j];
                string text = (string) this.m_arrValueStrings[j];
                Brush brush = (Brush) this.m_arrValueBrushStrings[j];
                PointF point = (PointF) this.m_arrValuePosStrings[j];
                _Gd.DrawString(text, font, brush, point);
            }
        }

        /// <summary>
        /// Price grid hook; the base draws nothing.
        /// </summary>
        public virtual void DrawGridValue(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int m_DecimalCount, cChartSetting[] _arrSetting)
        {
        }

        /// <summary>
        /// Fills the caller's five-level arrays from m_Setting when its parameter list has at least
        /// 8 entries, reading in reverse. Level i comes from parameter 7 - i, toggle i from toggle
        /// 8 - i, color i from color 7 - i and style i from style 7 - i, so i = 0 reads parameter 7
        /// and toggle 8. With fewer parameters, the caller's levels and toggles stay as given,
        /// every color is one default HTML color and every style is 0. parseParams selects
        /// int.Parse on the parameter's text instead of a direct int cast.
        /// </summary>
        private void LoadLevelSettings(int[] levels, bool[] toggles, bool parseParams, out Color[] colors, out int[] lineStyles)
        {
            Color defaultColor = ColorTranslator.FromHtml(js.bta(296241));
            colors = new Color[] { defaultColor, defaultColor, defaultColor, defaultColor, defaultColor };
            lineStyles = new int[5];
            if (this.m_Setting.m_arrParams.Count >= 8)
            {
                for (int i = 0; i < 5; i++)
                {
                    levels[i] = parseParams ? int.Parse(this.m_Setting.m_arrParams[7 - i].ToString()) : (int) this.m_Setting.m_arrParams[7 - i];
                    toggles[i] = (bool) this.m_Setting.m_arrToggles[8 - i];
                    colors[i] = (Color) this.m_Setting.m_arrColors[7 - i];
                    lineStyles[i] = (int) this.m_Setting.m_arrLineStyle[7 - i];
                }
            }
        }

        /// <summary>
        /// Draws the horizontal price grid and its axis labels. Indicator charts draw minor lines
        /// plus fixed level lines chosen by runtime class name. Other charts draw minor lines at a
        /// tenth of the major step and labelled major lines. The major step comes from
        /// mFixedScaleWidth or from a 1, 2 or 5 search on the value per pixel. Toggles and styles 7
        /// and 8 and colors 8 and 9 of m_arrSetting[0] set the minor and major pens, with fixed
        /// colors in print mode.
        /// </summary>
        public virtual void DrawHorizontalLine(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _DecimalNumber, cChartSetting[] _arrSetting, int _FormatDecimal)
        {
            // Proceeds only for a usable range: _Min no greater than _Max, the two different, and
            // neither one NaN, infinite or ±double.MaxValue. This rejects the unset bounds that
            // GetValueMinMax starts from.
            if ((((_Min <= _Max) && (((_Min != 1.7976931348623157E+308) && (_Max != -1.7976931348623157E+308)) && ((_Min != -1.7976931348623157E+308) && (_Max != 1.7976931348623157E+308)))) && ((_Min != _Max) && !double.IsInfinity(_Min) && !double.IsInfinity(_Max))) && !double.IsNaN(_Min) && !double.IsNaN(_Max))
            {
                int[] iDecimals = null;
                bool[] toggles = null;
                Color[] colors = null;
                int[] intLineStyles = null;
                Color gray = Color.Gray;
                Color broker = Color.Gray;
                DashStyle solid = DashStyle.Solid;
                DashStyle dashDot = DashStyle.Solid;
                int num = 1;
                int num2 = 1;
                bool flag = true;
                bool flag2 = true;
                bool flag3 = false;
                Font bzm = ThemeStore.GetInstance().BaseFont;
                Pen pen = new Pen(gray);
                PointF[] points = new PointF[2];
                int index = 0;
                cChartDetailSetting setting = null;
                if (this.m_arrSetting != null)
                {
                    setting = (cChartDetailSetting) _arrSetting[30];
                    float priceAxisTextSize = setting.PriceAxisTextSize;
                    // The price-axis font is (size - 1) × 4/3 pixels and bold at size exactly 17.
                    // Size 13 gives 16 px, and size 17 gives about 21.3 px bold.
                    bzm = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (priceAxisTextSize - 1f) * (1.0f + 1f / 3f), GraphicsUnit.Pixel);
                    if (priceAxisTextSize == 17f)
                    {
                        bzm = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (priceAxisTextSize - 1f) * (1.0f + 1f / 3f), FontStyle.Bold, GraphicsUnit.Pixel);
                    }
                    if (this.m_arrSetting[0] != null)
                    {
                        if (this.m_bIsPrint)
                        {
                            gray = minScalingLine;
                            broker = horizontalLine;
                        }
                        else
                        {
                            index = 8;
                            gray = (Color) this.m_arrSetting[0].m_arrColors[index++];
                            broker = (Color) this.m_arrSetting[0].m_arrColors[index++];
                        }
                        // Toggle and style 7 with color 8 set the minor lines (flag, solid, num,
                        // gray). Toggle and style 8 with color 9 set the major lines (flag2,
                        // dashDot, num2, broker). Widths are style / 3 + 1.
                        index = 7;
                        flag = (bool) this.m_arrSetting[0].m_arrToggles[index++];
                        flag2 = (bool) this.m_arrSetting[0].m_arrToggles[index++];
                        index = 7;
                        solid = this.MapLineStyle((int) this.m_arrSetting[0].m_arrLineStyle[index++]);
                        dashDot = this.MapLineStyle((int) this.m_arrSetting[0].m_arrLineStyle[index++]);
                        index = 7;
                        num = (((int) this.m_arrSetting[0].m_arrLineStyle[index++]) / 3) + 1;
                        num2 = (((int) this.m_arrSetting[0].m_arrLineStyle[index++]) / 3) + 1;
                    }
                }
                List<double> list = new List<double>();
                double mFixedScaleWidth = this.mFixedScaleWidth;
                double d = _Min;
                double num9 = _Max;
                // item is the value spanned by SCALING_UNIT pixels: a range of 0.5 over 260 px
                // gives 0.05.
                double item = ((num9 - d) / _Height) * SCALING_UNIT;

                // Indicator branch. The class name selects a five-level array and default toggles,
                // and LoadLevelSettings may replace them from m_Setting. One name sets levels 0,
                // 25, 50, 75 and 100 with no toggles or colors. A name matching none leaves
                // iDecimals null, so only the step search below runs and the grid is drawn as for
                // other charts.
                if (this.m_bIsTechChart)
                {
                    string name = this.GetType().Name;
                    if (name == js.bta(296307))
                    {
                        iDecimals = new int[] { 5, 10, 20, 50, 80 };
                        toggles = new bool[] { true, true, true, false, false };
                        this.LoadLevelSettings(iDecimals, toggles, false, out colors, out intLineStyles);
                    }
                    else if (name == js.bta(296291))
                    {
                        iDecimals = new int[] { 10, 20, 30, 50, 70 };
                        toggles = new bool[] { true, true, true, false, false };
                        this.LoadLevelSettings(iDecimals, toggles, false, out colors, out intLineStyles);
                    }
                    else if (name == js.bta(296299))
                    {
                        iDecimals = new int[] { 5, 10, 25, 50, 75 };
                        toggles = new bool[] { true, true, true, false, false };
                        this.LoadLevelSettings(iDecimals, toggles, false, out colors, out intLineStyles);
                    }
                    else if (name == js.bta(296275))
                    {
                        iDecimals = new int[] { 0, 25, 50, 75, 100 };
                    }
                    else if (name == js.bta(296283))
                    {
                        iDecimals = new int[] { -100, -50, 0, 50, 100 };
                        toggles = new bool[] { true, true, true, true, true };
                        this.LoadLevelSettings(iDecimals, toggles, true, out colors, out intLineStyles);
                    }
                    else if (name == js.bta(296259))
                    {
                        // flag3 mirrors this level set. Level k is drawn at 100 minus the level at
                        // the mirrored position and labelled with that mirrored level, as traced
                        // in the drawing loop.
                        flag3 = true;
                        iDecimals = new int[] { 20, 80, 90, 95, 100 };
                        toggles = new bool[] { true, true, false, false, false };
                        this.LoadLevelSettings(iDecimals, toggles, false, out colors, out intLineStyles);
                    }
                    // Scales item to one leading digit to build candidate steps of 1, 2 and 5
                    // times a power of ten. item 0.03 scales up to 3 in two steps, giving 0.01,
                    // 0.02 and 0.05. item 37 scales down to 3.7 in one step, giving 10, 20 and 50.
                    // An item of exactly 1 builds no candidates, and the step stays at the field
                    // value.
                    int num12 = 0;
                    double num13 = item;
                    if (item < 1.0)
                    {
                        while (num13 < 1.0)
                        {
                            num12++;
                            num13 *= 10.0;
                        }
                        list.Add(1.0 * Math.Pow(10.0, (double) -num12));
                        list.Add(2.0 * Math.Pow(10.0, (double) -num12));
                        list.Add(5.0 * Math.Pow(10.0, (double) -num12));
                    }
                    else if (item > 1.0)
                    {
                        while (num13 >= 5.0)
                        {
                            num12++;
                            num13 /= 10.0;
                        }
                        list.Add(1.0 * Math.Pow(10.0, (double) num12));
                        list.Add(2.0 * Math.Pow(10.0, (double) num12));
                        list.Add(5.0 * Math.Pow(10.0, (double) num12));
                    }
                    // Picks the smallest candidate above item: 0.03 lies between 0.02 and 0.05 and
                    // gets 0.05, and 37 gets 50. An item above the largest candidate retries with
                    // every candidate scaled by ten. For example, 0.07 against 0.01, 0.02 and 0.05
                    // becomes 0.1, 0.2 and 0.5 and yields 0.1.
                    for (int j = 0; j < (list.Count - 1); j++)
                    {
                        if (item == list[j])
                        {
                            mFixedScaleWidth = list[j];
                        }
                        if (item < list[0])
                        {
                            mFixedScaleWidth = list[0];
                            break;
                        }
                        if (item > list[list.Count - 1])
                        {
                            for (int n = 0; n < list.Count; n++)
                            {
                                list[n] *= 10.0;
                            }
                            for (int n = 0; n < (list.Count - 1); n++)
                            {
                                if (item == list[n])
                                {
                                    mFixedScaleWidth = list[n];
                                }
                                if (item < list[0])
                                {
                                    mFixedScaleWidth = list[0];
                                    break;
                                }
                                if ((list[n] < item) && (list[n + 1] > item))
                                {
                                    mFixedScaleWidth = list[n + 1];
                                    break;
                                }
                            }
                            break;
                        }
                        if ((list[j] < item) && (list[j + 1] > item))
                        {
                            mFixedScaleWidth = list[j + 1];
                            break;
                        }
                    }
                }
                else if (mFixedScaleWidth == 0.0)
                {
                    // Non-indicator charts without a fixed step try 1, 2 and 5 times 10 to the
                    // minus decimal count, then ten times larger, taking the first whose spacing
                    // value / interval reaches SCALING_UNIT pixels. With three decimals and 0.5
                    // over 250 px (0.002 per px), 0.001 to 0.005 give 0.5 to 2.5 px. Then 0.01 to
                    // 0.05 give 5 to 25 px, and 0.1 gives 50 px and is chosen.
                    double num25 = 0.0;
                    double num26 = Math.Pow(10.0, (double) -_DecimalNumber);
                    double interval = (num9 - d) / _Height;
                    int[] numArray2 = new int[] { 1, 2, 5 };
                    while (num25 < SCALING_UNIT)
                    {
                        for (int i = 0; i < numArray2.Length; i++)
                        {
                            double num27 = numArray2[i] * num26;
                            num25 = num27 / interval;
                            if (num25 >= SCALING_UNIT)
                            {
                                mFixedScaleWidth = num27;
                                break;
                            }
                        }
                        num26 *= 10.0;
                    }
                }

                // Minor lines fall every tenth of the major step. m is the first major value at or
                // above _Min: step 0.1 and _Min 1.234 give m = 1.3.
                double num29 = mFixedScaleWidth / 10.0;
                double m = Math.Ceiling(d / mFixedScaleWidth) * mFixedScaleWidth;
                Brush brush = new SolidBrush(setting.PriceAxisTextColor);
                if (_Height > 0.0)
                {
                    if (this.m_bIsTechChart && (iDecimals != null))
                    {
                        // Minor lines run from the first multiple of the minor step at or above
                        // _Min and stop before _Max; they are drawn only when toggle 7 is on.
                        double num31 = Math.Ceiling(d / num29) * num29;
                        while (num31 < num9)
                        {
                            double num32 = _Y + xutil.MapValueToY(_Min, _Max, _Height, num31, true);
                            points[0].Y = points[1].Y = (float) num32;
                            points[0].X = (float) _X;
                            points[1].X = (float) ((_Width + _X) - 2.0);
                            if (flag)
                            {
                                pen.Color = gray;
                                pen.DashStyle = solid;
                                pen.Width = (float) num;
                                _Gd.DrawLines(pen, points);
                            }
                            num31 += num29;
                        }
                        for (int k = 0; k < iDecimals.Length; k++)
                        {
                            double num34 = iDecimals[k];
                            // With flag3 the drawn value is mirrored: levels 20, 80, 90, 95 and
                            // 100 give values 0, 5, 10, 20 and 80 for k = 0 to 4.
                            if (flag3)
                            {
                                num34 = (100 - iDecimals[(iDecimals.Length - 1) - k]);
                            }
                            // For four of the named classes, a level above 99 is drawn one unit
                            // lower and a level of 0 one unit higher. The label keeps the
                            // unshifted value, so under flag3 the first line is drawn at 1.
                            if ((((this.GetType().Name == js.bta(296307)) || (this.GetType().Name == js.bta(296259))) || (this.GetType().Name == js.bta(296291))) || (this.GetType().Name == js.bta(296299)))
                            {
                                if (num34 > 99.0)
                                {
                                    num34--;
                                }
                                else if (num34 == 0.0)
                                {
                                    num34++;
                                }
                            }
                            double num35 = _Y + xutil.MapValueToY(_Min, _Max, _Height, num34, true);
                            points[0].Y = points[1].Y = (float) num35;
                            points[0].X = (float) _X;
                            points[1].X = (float) ((_Width + _X) - 2.0);
                            // The label format is built from fixed parts with one repeated part
                            // per _FormatDecimal digit. The major labels of other charts use the
                            // same construction.
                            string format = js.bta(296423);
                            for (int num36 = 0; num36 < _FormatDecimal; num36++)
                            {
                                format = format + js.bta(296406);
                            }
                            format = format + js.bta(296411);

                            // The label shows the level itself, or the mirrored level under flag3,
                            // so the flag3 class's line at 1 carries the label 100.
                            double num37 = iDecimals[k];
                            if (flag3)
                            {
                                num37 = iDecimals[(iDecimals.Length - 1) - k];
                            }
                            string text = string.Format(format, num37);
                            SizeF ef = _Gd.MeasureString(text, bzm);
                            double num33 = xutil.MapValueToY(_Min, _Max, _Height, num34, true);
                            // Only levels whose offset lies strictly between 0 and _Height get a
                            // line and a label.
                            if ((num33 < _Height) && (num33 > 0.0))
                            {
                                // Toggles are per level; with no toggle array, each in-range level
                                // shows.
                                bool flag11 = (toggles == null) || toggles[k];
                                if (flag2)
                                {
                                    if ((((this.GetType().Name == js.bta(296307)) || (this.GetType().Name == js.bta(296283))) || ((this.GetType().Name == js.bta(296259)) || (this.GetType().Name == js.bta(296291)))) || (this.GetType().Name == js.bta(296299)))
                                    {
                                        pen.Color = colors[k];
                                        int num38 = intLineStyles[k];
                                        // Under flag3 the color, style code and toggle come from
                                        // the mirrored position, matching the mirrored label.
                                        // Otherwise the major width and dash are applied first,
                                        // and the style code below may override them.
                                        if (flag3)
                                        {
                                            num37 = iDecimals[(iDecimals.Length - 1) - k];
                                            pen.Color = colors[(iDecimals.Length - 1) - k];
                                            num38 = intLineStyles[(iDecimals.Length - 1) - k];
                                            flag11 = toggles[(iDecimals.Length - 1) - k];
                                        }
                                        else
                                        {
                                            pen.Width = (float) num2;
                                            pen.DashStyle = dashDot;
                                        }
                                        // These are the same style codes as for the current-rate
                                        // pen. Codes 3 to 5 also force width 2, while 0 to 2 keep
                                        // the width set above.
                                        switch (num38)
                                        {
                                            case 0:
                                                pen.DashStyle = DashStyle.Solid;
                                                break;

                                            case 1:
                                                pen.DashStyle = DashStyle.Dash;
                                                break;

                                            case 2:
                                                pen.DashStyle = DashStyle.DashDot;
                                                break;

                                            case 3:
                                                pen.DashStyle = DashStyle.Solid;
                                                pen.Width = 2f;
                                                break;

                                            case 4:
                                                pen.DashStyle = DashStyle.Dash;
                                                pen.Width = 2f;
                                                break;

                                            case 5:
                                                pen.DashStyle = DashStyle.DashDot;
                                                pen.Width = 2f;
                                                break;
                                        }
                                        if (flag11)
                                        {
                                            _Gd.DrawLines(pen, points);
                                        }
                                    }
                                    else
                                    {
                                        // Named classes outside the styled list draw each in-range
                                        // level with the major pen.
                                        pen.Color = broker;
                                        pen.DashStyle = dashDot;
                                        pen.Width = (float) num2;
                                        _Gd.DrawLines(pen, points);
                                    }
                                }
                                _Gd.SmoothingMode = SmoothingMode.AntiAlias;
                                // The label's top is clamped to at least the font height + 2, so a
                                // level near the top does not push its label above the pane.
                                float num39 = ((float) (num35 - (ef.Height / 2f))) < (bzm.Height + 2) ? (bzm.Height + 2) : ((float) (num35 - (ef.Height / 2f)));
                                // The label box starts at x = _Width, spans the axis width plus
                                // _X, and centres the text both ways.
                                RectangleF layoutRectangle = new RectangleF((float) _Width, num39, (float) ((_AllWidth - _Width) + _X), (float) (bzm.Height + 2));
                                StringFormat format5 = new StringFormat();
                                format5.Alignment = StringAlignment.Center;
                                format5.LineAlignment = StringAlignment.Center;
                                if (flag11)
                                {
                                    _Gd.DrawString(text, bzm, brush, layoutRectangle, format5);
                                }
                                _Gd.SmoothingMode = SmoothingMode.None;
                            }
                        }
                    }
                    else
                    {
                        // Non-indicator branch: it walks the minor steps. A step that matches the
                        // next major value gets a major line and label; the others get a minor
                        // line when toggle 7 is on.
                        double num40 = Math.Ceiling(d / num29) * num29;
                        while (num40 < num9)
                        {
                            double num43 = _Y + xutil.MapValueToY(_Min, _Max, _Height, num40, true);
                            points[0].Y = points[1].Y = (float) num43;
                            points[0].X = (float) _X;
                            points[1].X = (float) ((_Width + _X) - 2.0);
                            // Repeated addition drifts, so both values are rounded before
                            // comparing. With major 0.1, minor 0.01 and _FormatDecimal 3, a
                            // running value of 1.2000000000000002 rounds to 1.2 at four places and
                            // matches m = 1.2, after which m advances to 1.3.
                            double num41 = Math.Round(num40, _FormatDecimal + 1);
                            m = Math.Round(m, _FormatDecimal * 2);
                            if (num41 == m)
                            {
                                m += mFixedScaleWidth;
                                string format2 = js.bta(296423);
                                for (int num42 = 0; num42 < _FormatDecimal; num42++)
                                {
                                    format2 = format2 + js.bta(296406);
                                }
                                format2 = format2 + js.bta(296411);
                                string arg = string.Format(format2, num40);
                                SizeF ef2 = _Gd.MeasureString(arg, bzm);
                                double num44 = xutil.MapValueToY(_Min, _Max, _Height, num40, true);
                                // A major value whose offset is not strictly inside the plot is
                                // skipped entirely, line included, though m has already advanced.
                                if ((num44 < _Height) && (num44 > 0.0))
                                {
                                    if (flag2)
                                    {
                                        _Gd.SmoothingMode = SmoothingMode.None;
                                        pen.Color = broker;
                                        pen.DashStyle = dashDot;
                                        pen.Width = (float) num2;
                                        _Gd.DrawLines(pen, points);
                                    }
                                    _Gd.SmoothingMode = SmoothingMode.AntiAlias;
                                    RectangleF rf2 = new RectangleF((float) _Width, (float) (num43 - (ef2.Height / 2f)), (float) ((_AllWidth - _Width) + _X), (float) (bzm.Height + 2));
                                    StringFormat format3 = new StringFormat();
                                    format3.Alignment = StringAlignment.Center;
                                    format3.LineAlignment = StringAlignment.Center;
                                    _Gd.DrawString(arg, bzm, brush, rf2, format3);
                                    _Gd.SmoothingMode = SmoothingMode.None;
                                }
                            }
                            else if (flag)
                            {
                                // Minor line, drawn with anti-aliasing off.
                                _Gd.SmoothingMode = SmoothingMode.None;
                                pen.Color = gray;
                                pen.DashStyle = solid;
                                pen.Width = (float) num;
                                _Gd.DrawLines(pen, points);
                            }
                            num40 += num29;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-click hook; the base ignores it.
        /// </summary>
        public virtual void OnMouseDoubleClick()
        {
        }

        /// <summary>
        /// Records the cursor position in pMousePoint; overrides can add their own handling.
        /// </summary>
        public virtual void OnMouseMove(float x, float y)
        {
            this.pMousePoint = new PointF(x, y);
        }

        /// <summary>
        /// Sets pMousePoint without running any override of OnMouseMove.
        /// </summary>
        public void UpdateMousePoint(float x, float y)
        {
            this.pMousePoint = new PointF(x, y);
        }

        /// <summary>
        /// Main chart drawing hook; the base draws nothing.
        /// </summary>
        public virtual void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
        }

        /// <summary>
        /// Draws the buy and sell position lines with price labels when
        /// m_arrOtherChartSetting.IsPositionInfoDisplay is on. The prices come from the position
        /// summary entry whose symbol text matches m_strCurrencyPairIndex. _setting[0x6e] (index
        /// 110) supplies the toggles, colors and line styles for each side. Sell is drawn first and
        /// buy second, so the buy label covers the sell label where they overlap. Anti-aliasing is
        /// off while drawing, and the caller's mode is restored.
        /// </summary>
        public void drawPositionInforLine(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double[] arrMinMax, double _X, double _Y, cChartSetting[] _setting, bool _bIsBidAsk, int _DecimalEffectiveDigit)
        {
            if (this.m_arrOtherChartSetting.IsPositionInfoDisplay)
            {
                SmoothingMode antiAlias = _Gd.SmoothingMode;
                if (antiAlias != SmoothingMode.None)
                {
                    _Gd.SmoothingMode = SmoothingMode.None;
                }
                Pen pen = null;
                Pen pen2 = null;
                Color white = new Color();
                Color borderColor = new Color();
                Color color3 = new Color();
                Color color4 = new Color();
                Color color5 = new Color();
                if ((_setting != null) && (_setting.Length != 0))
                {
                    cChartstdDisplaySetting setting = (cChartstdDisplaySetting) _setting[0x6e];
                    white = Color.White;
                    double num = 0.0;
                    double num2 = 0.0;
                    // Linear search for the first summary entry whose symbol text, with one fixed
                    // substring removed, equals m_strCurrencyPairIndex. Without a match both
                    // prices stay 0, and a line appears only if 0 lies within the range.
                    for (int i = 0; i < Penguin.AppCode.Data.Collection.RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.Count; i++)
                    {
                        string symbolCode = Penguin.AppCode.Data.Collection.RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos[i].symbolCode;
                        string sysmbolTextFromCodeWithMasterIndexSortedList = Penguin.AppCode.Data.Collection.CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(symbolCode);
                        if (this.m_strCurrencyPairIndex.Equals(sysmbolTextFromCodeWithMasterIndexSortedList.Replace(js.bta(296721), "")))
                        {
                            // double.Parse reads the stored price text with the current culture
                            // and throws FormatException on text it cannot read.
                            num = double.Parse(Penguin.AppCode.Data.Collection.RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos[i].buyExecPrice);
                            num2 = double.Parse(Penguin.AppCode.Data.Collection.RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos[i].sellExecPrice);
                            break;
                        }
                    }
                    if (setting.IsCheckSellPositionInforLine)
                    {
                        borderColor = setting.ColorSellPositionInforLine;
                        pen2 = new Pen(new SolidBrush(borderColor));
                        color4 = Color.FromArgb(200, borderColor);
                        color5 = Color.FromArgb(200, borderColor);
                        // The style codes match drawCurrentPriceLine: 1 is dash, 2 is dash-dot,
                        // and 3 to 5 are the same at width 2.
                        switch (setting.LineSellPositionInfor)
                        {
                            case 1:
                                pen2.DashStyle = DashStyle.Dash;
                                break;

                            case 2:
                                pen2.DashStyle = DashStyle.DashDot;
                                break;

                            case 3:
                                pen2.Width = 2f;
                                break;

                            case 4:
                                pen2.DashStyle = DashStyle.Dash;
                                pen2.Width = 2f;
                                break;

                            case 5:
                                pen2.DashStyle = DashStyle.DashDot;
                                pen2.Width = 2f;
                                break;
                        }
                        double num3 = _Y + xutil.MapValueToY(arrMinMax[0], arrMinMax[1], _Height, num2, true);
                        // The label font is (base size - 3) × 4/3 pixels, so a base size of 12
                        // gives 12 px.
                        Font font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (ThemeStore.GetInstance().BaseFont.Size - 3f) * (1.0f + 1f / 3f), GraphicsUnit.Pixel);
                        string s = this.strSell + js.bta(296725) + string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), num2);
                        SizeF ef = _Gd.MeasureString(s, font);
                        StringFormat format = new StringFormat();
                        int num4 = 0;
                        // PositionSide 0 moves the label box left by its text width + 3, into the
                        // plot, and shortens the line by the same amount so it ends 2 px before
                        // the box. Any other side keeps the box on the axis, 2 px right of the
                        // plot.
                        if (this.m_arrOtherChartSetting.PositionSide == 0)
                        {
                            num4 = ((int) ef.Width) + 3;
                        }
                        // Drawn only when the price lies within arrMinMax. The fill is the line
                        // color at alpha 200 and the text is white.
                        if ((num2 >= arrMinMax[0]) && (num2 <= arrMinMax[1]))
                        {
                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Center;
                            _Gd.FillRectangle(new SolidBrush(color5), (float) ((((_X + _Width) + 2.0) - num4)), (float) (num3 - (ef.Height / 2f)), (float) (((_AllWidth - _Width) - 8.0)), (float) (ef.Height + 2));
                            _Gd.DrawRectangle(new Pen(new SolidBrush(borderColor)), (float) ((((_X + _Width) + 2.0) - num4)), (float) (num3 - (ef.Height / 2f)), (float) (((_AllWidth - _Width) - 8.0)), (float) (ef.Height + 2));
                            RectangleF rectangle = new RectangleF((float) ((((_X + _Width) + 2.0) - num4)), (float) ((num3 - (ef.Height / 2f)) + 1.0), (float) (((_AllWidth - _Width) - 8.0)), (float) (ef.Height + 2));
                            _Gd.DrawString(s, font, new SolidBrush(white), rectangle, format);
                            _Gd.DrawLine(pen2, (float) _X, (float) num3, (float) ((_X + _Width) - num4), (float) num3);
                        }
                    }
                    // The buy side mirrors the sell side, with its own toggle, color and style.
                    if (setting.IsCheckBuyPositionInforLine)
                    {
                        color3 = setting.ColorBuyPositionInforLine;
                        color4 = Color.FromArgb(200, color3);
                        pen = new Pen(new SolidBrush(color3));
                        switch (setting.LineBuyPositionInfor)
                        {
                            case 1:
                                pen.DashStyle = DashStyle.Dash;
                                break;

                            case 2:
                                pen.DashStyle = DashStyle.DashDot;
                                break;

                            case 3:
                                pen.Width = 2f;
                                break;

                            case 4:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = 2f;
                                break;

                            case 5:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = 2f;
                                break;
                        }
                        double num5 = _Y + xutil.MapValueToY(arrMinMax[0], arrMinMax[1], _Height, num, true);
                        Font font2 = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (ThemeStore.GetInstance().BaseFont.Size - 3f) * (1.0f + 1f / 3f), GraphicsUnit.Pixel);
                        string str2 = this.strBuy + js.bta(296725) + string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), num);
                        SizeF ef2 = _Gd.MeasureString(str2, font2);
                        StringFormat format2 = new StringFormat();
                        int num6 = 0;
                        if (this.m_arrOtherChartSetting.PositionSide == 0)
                        {
                            num6 = ((int) ef2.Width) + 3;
                        }
                        if ((num >= arrMinMax[0]) && (num <= arrMinMax[1]))
                        {
                            format2.Alignment = StringAlignment.Center;
                            format2.LineAlignment = StringAlignment.Center;
                            _Gd.FillRectangle(new SolidBrush(color4), (float) ((((_X + _Width) + 2.0) - num6)), (float) (num5 - (ef2.Height / 2f)), (float) (((_AllWidth - _Width) - 8.0)), (float) (ef2.Height + 2));
                            _Gd.DrawRectangle(new Pen(new SolidBrush(color3)), (float) ((((_X + _Width) + 2.0) - num6)), (float) (num5 - (ef2.Height / 2f)), (float) (((_AllWidth - _Width) - 8.0)), (float) (ef2.Height + 2));
                            RectangleF rectangle2 = new RectangleF((float) ((((_X + _Width) + 2.0) - num6)), (float) ((num5 - (ef2.Height / 2f)) + 1.0), (float) (((_AllWidth - _Width) - 8.0)), (float) (ef2.Height + 2));
                            _Gd.DrawString(str2, font2, new SolidBrush(white), rectangle2, format2);
                            _Gd.DrawLine(pen, (float) _X, (float) num5, (float) ((_X + _Width) - num6), (float) num5);
                        }
                    }
                }
                if (antiAlias != SmoothingMode.None)
                {
                    _Gd.SmoothingMode = antiAlias;
                }
            }
        }

        /// <summary>
        /// Returns {min, max} over the calculated entries from _iStart to _iEnd. The range may
        /// first be shifted, and leading nulls are skipped. Each entry reports its own bounds
        /// through GetValueMinMax(m_Setting). The result is then offset, padded for five named
        /// classes and rounded when long. The bounds start at double.MaxValue and double.MinValue,
        /// which DrawHorizontalLine's range guard rejects.
        /// </summary>
        public virtual double[] GetValueMinMax(int _iStart, int _iEnd)
        {
            double positiveInfinity = double.MaxValue;
            double negativeInfinity = double.MinValue;
            int num3 = (_iEnd - _iStart) + 1;
            // With C calculated entries, O original entries and N visible bars, the range shifts
            // when N - NUMBER_DISPLAY_CANDLE < C - O and N < O. The start then moves up by (C - O)
            // - (N - NUMBER_DISPLAY_CANDLE), and the end keeps N bars from it.
            if ((num3 - ChartConst.NUMBER_DISPLAY_CANDLE) < (this.m_arrChartCalcData.Count - this.m_arrOrgData.Count))
            {
                if (num3 < this.m_arrOrgData.Count)
                {
                    _iStart += (this.m_arrChartCalcData.Count - this.m_arrOrgData.Count) - (num3 - ChartConst.NUMBER_DISPLAY_CANDLE);
                    _iEnd = (_iStart + num3) - 1;
                }
            }
            // num4 is the first non-null index, or 0 when every entry is null; indices below it
            // are ignored.
            int num4 = 0;
            for (int j = 0; j < this.m_arrChartCalcData.Count; j++)
            {
                if (this.m_arrChartCalcData[j] != null)
                {
                    num4 = j;
                    break;
                }
            }
            // Negative indices fall below num4 and are skipped, and the first index past the list
            // ends the loop, so an end beyond the data is tolerated.
            for (int i = _iStart; i <= _iEnd; i++)
            {
                if (i >= num4)
                {
                    if (i < 0 || i >= this.m_arrChartCalcData.Count)
                    {
                        break;
                    }
                    cChartCalcData data = (cChartCalcData) this.m_arrChartCalcData[i];
                    if (data != null)
                    {
                        double[] numArray = data.GetValueMinMax(this.m_Setting);
                        if (positiveInfinity > numArray[0])
                        {
                            positiveInfinity = numArray[0];
                        }
                        if (negativeInfinity < numArray[1])
                        {
                            negativeInfinity = numArray[1];
                        }
                    }
                }
            }
            // The offset is applied to each bound separately, and only when the shifted bound
            // stays within 0 to 99999.999, so the unset start values are left as they are.
            if (((positiveInfinity + this.priceOffset) >= 0.0) && ((positiveInfinity + this.priceOffset) <= 99999.999))
            {
                positiveInfinity += this.priceOffset;
            }
            if (((negativeInfinity + this.priceOffset) >= 0.0) && ((negativeInfinity + this.priceOffset) <= 99999.999))
            {
                negativeInfinity += this.priceOffset;
            }
            // Five classes, chosen by runtime name, get 10% headroom on each side: 1.10 to 1.20
            // becomes 1.09 to 1.21. A flat range is widened by 2 × 10^-digits on each side, for
            // example ±0.002 with three digits, so the range is not empty. NaN or infinite bounds
            // skip this step.
            string name = this.GetType().Name;
            if ((name == js.bta(297195)) || (name == js.bta(298764)) || (name == js.bta(298990)) || (name == js.bta(298953)) || (name == js.bta(298936)))
            {
                if ((!double.IsNaN(negativeInfinity) && !double.IsNaN(positiveInfinity)) && (!double.IsInfinity(positiveInfinity) && !double.IsInfinity(negativeInfinity)) && (positiveInfinity != double.MinValue) && (negativeInfinity != double.MaxValue))
                {
                    if (positiveInfinity != negativeInfinity)
                    {
                        double num6 = negativeInfinity - positiveInfinity;
                        negativeInfinity += Math.Abs(num6) * 0.1;
                        positiveInfinity -= Math.Abs(num6) * 0.1;
                    }
                    else
                    {
                        double num7 = 2.0 * Math.Pow(10.0, (double) -this.GetFixPointNum());
                        negativeInfinity += num7;
                        positiveInfinity -= num7;
                    }
                }
            }
            // When both bounds print as at least ten characters, such as 1.2345678912, they are
            // rounded to the pair's decimal count.
            if ((positiveInfinity.ToString().Length >= 10) && (negativeInfinity.ToString().Length >= 10))
            {
                int decimals = this.GetFixPointNum();
                return new double[] { Math.Round(positiveInfinity, decimals), Math.Round(negativeInfinity, decimals) };
            }
            return new double[] { positiveInfinity, negativeInfinity };
        }

        /// <summary>
        /// Returns the calculated entry under _X, or null for an empty slot or an index outside the
        /// list. _X is counted from 0 at the left of the slot grid, and the slot is ceil(_X /
        /// barWidth), numbered from 1 at the left. The index is the start plus the number of slots
        /// to its right. With 500 px and 50 bars, _X 495 gives slot 50 and index _iStart, and _X 12
        /// gives slot 2 and index _iStart + 48. The start is first shifted as in GetValueMinMax.
        /// </summary>
        public virtual cChartCalcData GetDataAtX(double _X, double _Width, int _iStart, int _iNum)
        {
            if ((_iNum - ChartConst.NUMBER_DISPLAY_CANDLE) < (this.m_arrChartCalcData.Count - this.m_arrOrgData.Count))
            {
                if (this.m_arrOrgData.Count > _iNum)
                {
                    _iStart += (this.m_arrChartCalcData.Count - this.m_arrOrgData.Count) - (_iNum - ChartConst.NUMBER_DISPLAY_CANDLE);
                }
            }
            int num = _iStart;
            double num2 = ((double) _Width) / ((double) _iNum);
            int num3 = (int) Math.Ceiling((double) (((double) _X) / num2));
            if (this.m_arrChartCalcData.Count >= _iNum)
            {
                if (((num + (_iNum - num3)) >= 0) && ((num + (_iNum - num3)) < this.m_arrChartCalcData.Count))
                {
                    cChartCalcData data = (cChartCalcData) this.m_arrChartCalcData[num + (_iNum - num3)];
                    if (data != null)
                    {
                        return data;
                    }
                    return null;
                }
                return null;
            }
            // With fewer entries than slots, the count replaces _iNum, so index = start + Count -
            // slot. With 30 entries in 10 px slots, slot 30 (x 290 to 300) maps to _iStart.
            // Further right the indices fall below it and are out of range when _iStart is 0.
            if (((num + (this.m_arrChartCalcData.Count - num3)) >= 0) && ((num + (this.m_arrChartCalcData.Count - num3)) < this.m_arrChartCalcData.Count))
            {
                cChartCalcData data2 = (cChartCalcData) this.m_arrChartCalcData[num + (this.m_arrChartCalcData.Count - num3)];
                if (data2 != null)
                {
                    return data2;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Uses the same slot arithmetic as GetDataAtX but returns the entry's m_Date.
        /// DateTime.MaxValue stands for no bar, so callers must test for that value rather than
        /// null.
        /// </summary>
        public virtual DateTime GetTimeAtX(double _X, double _Width, int _iStart, int _iNum)
        {
            if ((_iNum - ChartConst.NUMBER_DISPLAY_CANDLE) < (this.m_arrChartCalcData.Count - this.m_arrOrgData.Count))
            {
                if (this.m_arrOrgData.Count > _iNum)
                {
                    _iStart += (this.m_arrChartCalcData.Count - this.m_arrOrgData.Count) - (_iNum - ChartConst.NUMBER_DISPLAY_CANDLE);
                }
            }
            int num = _iStart;
            double num2 = ((double) _Width) / ((double) _iNum);
            int num3 = (int) Math.Ceiling((double) (((double) _X) / num2));
            if (this.m_arrChartCalcData.Count >= _iNum)
            {
                if (((num + (_iNum - num3)) >= 0) && ((num + (_iNum - num3)) < this.m_arrChartCalcData.Count))
                {
                    cChartCalcData data = (cChartCalcData) this.m_arrChartCalcData[num + (_iNum - num3)];
                    if (data != null)
                    {
                        return data.m_Date;
                    }
                    return DateTime.MaxValue;
                }
                return DateTime.MaxValue;
            }
            if (((num + (this.m_arrChartCalcData.Count - num3)) >= 0) && ((num + (this.m_arrChartCalcData.Count - num3)) < this.m_arrChartCalcData.Count))
            {
                cChartCalcData data2 = (cChartCalcData) this.m_arrChartCalcData[num + (this.m_arrChartCalcData.Count - num3)];
                if (data2 != null)
                {
                    return data2.m_Date;
                }
                return DateTime.MaxValue;
            }
            return DateTime.MaxValue;
        }

        /// <summary>
        /// Decimal count for the current pair, used for grid steps, label formats and flat-range
        /// padding.
        /// </summary>
        public int GetFixPointNum()
        {
            return xutil.getDecimalEffectiveDigit(this.m_strCurrencyPairIndex, true);
        }

        public virtual double GetPriceOffset()
        {
            return this.priceOffset;
        }

        public virtual void SetPriceOffset(double _priceOffset)
        {
            this.priceOffset = _priceOffset;
        }

        public void SetTradeType(int tradeType)
        {
            this.m_TradeType = tradeType;
        }

        /// <summary>
        /// Converts a pixel x into a time, extending beyond the data by whole bar durations. The
        /// calculated list is copied and padded with nulls up to MAX_CHART_CANDLE, so indices past
        /// the data read null. Inside the plot the slot is floor((x - _Left) / barWidth) and the
        /// index is the last visible index minus it, so the left edge maps to _iStart + _iNum - 1.
        /// DateTime.MaxValue is returned when no anchor bar is found.
        /// </summary>
        public DateTime TrendGetTimeAtX(double _dfX, double _AllWidth, double _Width, double _Left, int _iStart, int _iNum)
        {
            ArrayList list = new ArrayList();
            if (this.m_arrChartCalcData.Count < ChartConst.MAX_CHART_CANDLE)
            {
                list = new ArrayList();
                for (int j = 0; j < this.m_arrChartCalcData.Count; j++)
                {
                    list.Add(this.m_arrChartCalcData[j]);
                }
                for (int i = this.m_arrChartCalcData.Count; i < ChartConst.MAX_CHART_CANDLE; i++)
                {
                    list.Add(null);
                }
            }
            else
            {
                list = new ArrayList();
                for (int m = 0; m < this.m_arrChartCalcData.Count; m++)
                {
                    list.Add(this.m_arrChartCalcData[m]);
                }
            }
            double num3 = _Left;
            int num5 = _iStart;
            int num6 = (_iStart + _iNum) - 1;
            int num7 = int.Parse(this.m_strInterval);
            double num8 = ((double) _Width) / (1.0 * _iNum);
            cChartCalcData data = null;
            DateTime maxValue = DateTime.MaxValue;
            // Bar duration: data type 0 gives 1000 ms, interval -1 gives 10000 ms, and an interval
            // under 120 gives interval × 60 000 ms. Larger intervals stay as the interval value
            // and are added with AddMinutes. Example: "5" gives 300 000 ms per bar, and "240"
            // gives 240 minutes.
            int num9 = 1;
            if (this.m_DataType == 0)
            {
                num7 = 0x3e8;
                num9 = 2;
            }
            else if (num7 == -1)
            {
                num7 = 0x2710;
                num9 = 2;
            }
            else if (num7 < 120)
            {
                num7 = (num7 * 60) * 0x3e8;
                num9 = 2;
            }
            if ((_dfX >= num3) && (_dfX <= (num3 + _Width)))
            {
                double num10 = _dfX - num3;
                int num11 = (int) Math.Floor((double) (num10 / num8));
                // Clamped at 0 so that x on the right edge cannot index below the list.
                int index = num6 - num11;
                if (index < 0)
                {
                    index = 0;
                }
                data = (cChartCalcData) list[index];
                if (data != null)
                {
                    maxValue = data.m_Date;
                }
                else if (index < this.m_ValidID)
                {
                    // A null slot right of the first valid bar is extrapolated forward from that
                    // bar. With m_ValidID 3, index 1 and 5-minute bars, the result is bar 3's date
                    // plus 600 000 ms.
                    double milliseconds = (this.m_ValidID - index) * num7;
                    data = (cChartCalcData) list[this.m_ValidID];
                    if (data != null)
                    {
                        maxValue = data.m_Date;
                        switch (num9)
                        {
                            case 1:
                                maxValue = maxValue.AddMinutes(milliseconds);
                                break;

                            case 2:
                                maxValue = maxValue.AddMilliseconds(milliseconds);
                                break;
                        }
                    }
                }
                else
                {
                    // A null slot at or beyond m_ValidID takes the nearest non-null entry at a
                    // lower index and adds only the fraction of a bar that x lies into its slot. 4
                    // px into a 10 px slot with 300 000 ms bars adds 120 000 ms.
                    double interval = (double) (((num10 - (num11 * num8)) * num7) / num8);
                    int index2 = index;
                    while (index2 > 0)
                    {
                        if (list[index2] != null)
                        {
                            break;
                        }
                        index2--;
                    }
                    data = (cChartCalcData) list[index2];
                    if (data != null)
                    {
                        maxValue = data.m_Date;
                        switch (num9)
                        {
                            case 1:
                                maxValue = maxValue.AddMinutes(interval);
                                break;

                            case 2:
                                maxValue = maxValue.AddMilliseconds(interval);
                                break;
                        }
                    }
                }
            }
            if (_dfX < num3)
            {
                double num14 = num3 - _dfX;
                // Left of the plot, the index is ceil(distance / barWidth) bars past the leftmost
                // visible index. Within the data that bar's date is used, and a null entry leaves
                // MaxValue. Beyond the data, the last non-null entry's date moves back by the
                // extra bars: 6 bars past index 199 with 60-minute bars gives 360 minutes earlier.
                int num15 = (int) Math.Ceiling((double) (num14 / num8));
                int num16 = num6 + num15;
                if (num16 < this.m_arrChartCalcData.Count)
                {
                    data = (cChartCalcData) list[num16];
                    if (data != null)
                    {
                        maxValue = data.m_Date;
                    }
                }
                else
                {
                    int index3 = list.Count - 1;
                    while (index3 > 0)
                    {
                        if (list[index3] != null)
                        {
                            break;
                        }
                        index3--;
                    }
                    double num12 = (double) (num16 - index3) * num7;
                    data = (cChartCalcData) list[index3];
                    if (data != null)
                    {
                        maxValue = data.m_Date;
                        switch (num9)
                        {
                            case 1:
                                maxValue = maxValue.AddMinutes(-num12);
                                break;

                            case 2:
                                maxValue = maxValue.AddMilliseconds(-num12);
                                break;
                        }
                    }
                }
            }
            if (_dfX > (num3 + _Width))
            {
                double num20 = _dfX - (num3 + _Width);
                int num21 = (int) Math.Ceiling((double) (num20 / num8));
                // Right of the plot, the index is ceil(distance / barWidth) + 1 below _iStart. At
                // or above m_ValidID that entry's date is used; otherwise the date at m_ValidID
                // moves forward by the missing bars.
                int num22 = (num5 - num21) - 1;
                if (num22 >= this.m_ValidID)
                {
                    data = (cChartCalcData) list[num22];
                    if (data != null)
                    {
                        maxValue = data.m_Date;
                    }
                }
                else
                {
                    double num18 = (double) (this.m_ValidID - num22) * num7;
                    data = (cChartCalcData) list[this.m_ValidID];
                    if (data != null)
                    {
                        maxValue = data.m_Date;
                        switch (num9)
                        {
                            case 1:
                                maxValue = maxValue.AddMinutes(num18);
                                break;

                            case 2:
                                maxValue = maxValue.AddMilliseconds(num18);
                                break;
                        }
                    }
                }
            }
            return maxValue;
        }

        /// <summary>
        /// Magnet variant of TrendGetTimeAtX. Distances outside the plot use floor instead of ceil,
        /// and the right-side test includes x exactly on the edge. Forward extrapolation starts
        /// from m_DateEnd, and a null slot inside the plot steps back whole bars from its non-null
        /// neighbour. With isMagnet set, a found bar snaps to its left neighbour (index + 1) when x
        /// lies left of mPointTop.X minus half a bar. The snapped date is returned at once, or the
        /// bar itself is used when that neighbour is null.
        /// </summary>
        public DateTime TrendGetTimeAtX(double _dfX, double _AllWidth, double _Width, double _Left, int _iStart, int _iNum, bool isMagnet)
        {
            ArrayList list = new ArrayList();
            if (this.m_arrChartCalcData.Count < ChartConst.MAX_CHART_CANDLE)
            {
                list = new ArrayList();
                for (int j = 0; j < this.m_arrChartCalcData.Count; j++)
                {
                    list.Add(this.m_arrChartCalcData[j]);
                }
                for (int i = this.m_arrChartCalcData.Count; i < ChartConst.MAX_CHART_CANDLE; i++)
                {
                    list.Add(null);
                }
            }
            else
            {
                list = new ArrayList();
                for (int m = 0; m < this.m_arrChartCalcData.Count; m++)
                {
                    list.Add(this.m_arrChartCalcData[m]);
                }
            }
            double num3 = _Left;
            int num5 = _iStart;
            int num6 = (_iStart + _iNum) - 1;
            int num7 = int.Parse(this.m_strInterval);
            double num8 = ((double) _Width) / (1.0 * _iNum);
            cChartCalcData data = null;
            DateTime maxValue = DateTime.MaxValue;
            int num9 = 1;
            if (this.m_DataType == 0)
            {
                num7 = 0x3e8;
                num9 = 2;
            }
            else if (num7 == -1)
            {
                num7 = 0x2710;
                num9 = 2;
            }
            else if (num7 < 120)
            {
                num7 = (num7 * 60) * 0x3e8;
                num9 = 2;
            }
            if ((_dfX >= num3) && (_dfX <= (num3 + _Width)))
            {
                double num10 = _dfX - num3;
                int num11 = (int) Math.Floor((double) (num10 / num8));
                int index = num6 - num11;
                if (index < 0)
                {
                    index = 0;
                }
                data = (cChartCalcData) list[index];
                if (data != null)
                {
                    // mPointTop.X is the bar centre stored by CalculatePositionMagnet, so the
                    // centre minus half a bar is the bar's left edge. That position must already
                    // have been computed for the current layout.
                    if (isMagnet)
                    {
                        double num12 = data.mPointTop.X - (num8 / 2.0);
                        if (_dfX < num12)
                        {
                            data = (cChartCalcData) list[index + 1];
                        }
                        if (data != null)
                        {
                            return data.m_Date;
                        }
                        data = (cChartCalcData) list[index];
                    }
                    maxValue = data.m_Date;
                }
                else if (index < this.m_ValidID)
                {
                    double milliseconds = (this.m_ValidID - index) * num7;
                    data = (cChartCalcData) list[this.m_ValidID];
                    if (data != null)
                    {
                        maxValue = data.m_DateEnd;
                        switch (num9)
                        {
                            case 1:
                                maxValue = maxValue.AddMinutes(milliseconds);
                                break;

                            case 2:
                                maxValue = maxValue.AddMilliseconds(milliseconds);
                                break;
                        }
                    }
                }
                else
                {
                    int index2 = index;
                    while (index2 > 0)
                    {
                        if (list[index2] != null)
                        {
                            break;
                        }
                        index2--;
                    }
                    data = (cChartCalcData) list[index2];
                    // The gap is counted in whole bars from the non-null neighbour at the lower
                    // index, and the time moves back by that many bar durations.
                    double num13 = (index - index2) * num7;
                    if (data != null)
                    {
                        if (isMagnet)
                        {
                            double num14 = data.mPointTop.X - (num8 / 2.0);
                            if (_dfX < num14)
                            {
                                data = (cChartCalcData) list[index2 + 1];
                            }
                            if (data != null)
                            {
                                return data.m_Date;
                            }
                            data = (cChartCalcData) list[index2];
                        }
                        maxValue = data.m_Date;
                        switch (num9)
                        {
                            case 1:
                                maxValue = maxValue.AddMinutes(-num13);
                                break;

                            case 2:
                                maxValue = maxValue.AddMilliseconds(-num13);
                                break;
                        }
                    }
                }
            }
            if (_dfX < num3)
            {
                double num18 = num3 - _dfX;
                // Floor is used here, where the non-magnet overload uses ceil, so an x less than
                // one bar left of the plot still resolves to the leftmost visible index.
                int num19 = (int) Math.Floor((double) (num18 / num8));
                int num20 = num6 + num19;
                if (num20 < this.m_arrChartCalcData.Count)
                {
                    data = (cChartCalcData) list[num20];
                    if (data != null)
                    {
                        if (isMagnet)
                        {
                            double num16 = data.mPointTop.X - (num8 / 2.0);
                            if (_dfX < num16)
                            {
                                data = (cChartCalcData) list[num20 + 1];
                            }
                            if (data != null)
                            {
                                return data.m_Date;
                            }
                            data = (cChartCalcData) list[num20];
                        }
                        maxValue = data.m_Date;
                    }
                }
                else
                {
                    int index3 = list.Count - 1;
                    while (index3 > 0)
                    {
                        if (list[index3] != null)
                        {
                            break;
                        }
                        index3--;
                    }
                    double num21 = (double) (num20 - index3) * num7;
                    data = (cChartCalcData) list[index3];
                    if (data != null)
                    {
                        if (isMagnet)
                        {
                            double num17 = data.mPointTop.X - (num8 / 2.0);
                            if (_dfX < num17)
                            {
                                data = (cChartCalcData) list[index3 + 1];
                            }
                            if (data != null)
                            {
                                return data.m_Date;
                            }
                            data = (cChartCalcData) list[index3];
                        }
                        maxValue = data.m_Date;
                        switch (num9)
                        {
                            case 1:
                                maxValue = maxValue.AddMinutes(-num21);
                                break;

                            case 2:
                                maxValue = maxValue.AddMilliseconds(-num21);
                                break;
                        }
                    }
                }
            }
            if (_dfX >= (num3 + _Width))
            {
                double num22 = _dfX - (num3 + _Width);
                int num23 = (int) Math.Floor((double) (num22 / num8));
                int num24 = (num5 - num23) - 1;
                if (num24 >= this.m_ValidID)
                {
                    data = (cChartCalcData) list[num24];
                    if (data != null)
                    {
                        if (isMagnet)
                        {
                            double num25 = data.mPointTop.X - (num8 / 2.0);
                            if (_dfX < num25)
                            {
                                data = (cChartCalcData) list[num24 + 1];
                            }
                            if (data != null)
                            {
                                return data.m_Date;
                            }
                            data = (cChartCalcData) list[num24];
                        }
                        maxValue = data.m_Date;
                    }
                }
                else
                {
                    double num26 = (double) (this.m_ValidID - num24) * num7;
                    data = (cChartCalcData) list[this.m_ValidID];
                    if (data != null)
                    {
                        if (isMagnet)
                        {
                            double num27 = data.mPointTop.X - (num8 / 2.0);
                            if (_dfX < num27)
                            {
                                data = (cChartCalcData) list[this.m_ValidID + 1];
                            }
                            if (data != null)
                            {
                                return data.m_Date;
                            }
                            data = (cChartCalcData) list[this.m_ValidID];
                        }
                        maxValue = data.m_Date;
                        switch (num9)
                        {
                            case 1:
                                maxValue = maxValue.AddMinutes(num26);
                                break;

                            case 2:
                                maxValue = maxValue.AddMilliseconds(num26);
                                break;
                        }
                    }
                }
            }
            return maxValue;
        }

        /// <summary>
        /// Converts a time into the pixel x of a bar centre, the reverse of TrendGetTimeAtX. It
        /// resets m_ValidID to the first non-null entry of a null-padded copy and uses the same
        /// bar-duration rules. Times at or after that bar's m_DateEnd are projected right by whole
        /// bars. Times inside the data go to the first bar dated at or before them, and times
        /// before the highest non-null bar are projected left.
        /// </summary>
        public double TrendGetXAtTime(DateTime _Time, double _AllWidth, double _Width, double _X, int _iStart, int _iNum)
        {
            // ArrayList's collection constructor copies the entries into a new list, so the null
            // padding does not touch m_arrChartCalcData.
            ArrayList list = new ArrayList(this.m_arrChartCalcData);
            for (int j = this.m_arrChartCalcData.Count; j < ChartConst.MAX_CHART_CANDLE; j++)
            {
                list.Add(null);
            }
            int num2 = _iStart;
            int num3 = (_iStart + _iNum) - 1;
            int num4 = int.Parse(this.m_strInterval);
            double num5 = ((double) _Width) / (1.0 * _iNum);
            cChartCalcData data = null;
            // m_ValidID is rewritten here, and other lookups then use it as their anchor. With no
            // non-null entry it keeps its old value and data stays null.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != null)
                {
                    if (i != this.m_ValidID)
                    {
                        this.m_ValidID = i;
                    }
                    data = (cChartCalcData) list[i];
                    break;
                }
            }
            int num6 = 1;
            if (this.m_DataType == 0)
            {
                num4 = 0x3e8;
                num6 = 2;
            }
            else if (num4 == -1)
            {
                num4 = 0x2710;
                num6 = 2;
            }
            else if (num4 < 120)
            {
                num4 = (num4 * 60) * 0x3e8;
                num6 = 2;
            }
            // A time at or after the first valid bar's m_DateEnd lies right of the data. The
            // elapsed time is measured from its m_Date, in milliseconds or in minutes when bars
            // are counted in minutes.
            if ((data != null) && (DateTime.Compare(data.m_DateEnd, _Time) <= 0))
            {
                double num14;
                TimeSpan span = _Time.Subtract(data.m_Date);
                double num13 = (double) span.TotalMilliseconds;
                if (num6 == 1)
                {
                    num13 = (double) span.TotalMinutes;
                }
                // Whole bars elapsed, floored, each add one bar width. With 50 bars over 500 px
                // from _X 0 and _iStart and m_ValidID both 0, a time 2.5 bars later gives 495 + 20
                // = 515, right of the plot.
                double num7 = (double) Math.Floor((double) (num13 / ((double) num4)));
                // Both branches give the rightmost bar centre plus (_iStart - m_ValidID) bar
                // widths plus the elapsed bars.
                if (this.m_ValidID == 0)
                {
                    num14 = (double) (num7 * num5);
                    return (((((_X + _Width) - (num5 / 2.0)) + ((num2 - this.m_ValidID) * num5)) + num14));
                }
                double num12 = (double) (num7 * num5);
                return (((((_X + _Width) - (num5 / 2.0)) - ((this.m_ValidID - num2) * num5)) + num12));
            }
            // Finds the highest non-null index. The walk stops at 0, so an all-null list yields
            // the entry at 0.
            int index = list.Count - 1;
            while (index > 0)
            {
                if (list[index] != null)
                {
                    break;
                }
                index--;
            }
            data = (cChartCalcData) list[index];
            // If the time is not before that bar, it lies within the data. The scan runs from
            // m_ValidID to the first bar dated at or before the time and returns _X + barWidth / 2
            // + (lastVisible - k) × barWidth. With last visible index 49, k 10 and 10 px bars from
            // _X 0, that is 395. Meeting a null first returns the rightmost centre, and running
            // off the list returns that centre plus 1.
            if ((data == null) || (DateTime.Compare(data.m_Date, _Time) <= 0))
            {
                for (int k = this.m_ValidID; k < list.Count; k++)
                {
                    data = (cChartCalcData) list[k];
                    if (data == null)
                    {
                        return (_X + _Width) - (num5 / 2.0);
                    }
                    if (DateTime.Compare(_Time, data.m_Date) >= 0)
                    {
                        double num15 = (double) ((num3 - k) * num5);
                        return ((_X + (num5 / 2.0)) + num15);
                    }
                }
                return (((_X + _Width) - (num5 / 2.0)) + 1.0);
            }
            // For a time before the highest non-null bar, the result is that bar's centre, _X +
            // barWidth / 2 + (lastVisible - index) × barWidth. It is moved left by ceil(time gap /
            // bar duration) bars, or by one bar fewer when that bar fills the last slot of the
            // padded list.
            if ((list.Count - 1) - index == 0)
            {
                double num8;
                TimeSpan span2 = data.m_Date.Subtract(_Time);
                num8 = (double) span2.TotalMilliseconds;
                if (num6 == 1)
                {
                    num8 = (double) span2.TotalMinutes;
                }
                double num9 = (double) (((double) Math.Ceiling((double) (num8 / num4)) - 1.0) * num5);
                return ((_X + (num5 / 2.0)) - ((list.Count - 1 - num3) * num5) - num9);
            }
            // Example: 10 px bars from _X 0, last visible index 49, highest non-null index 149 in
            // a 200-slot list, and a time 3 bars earlier give 5 + 500 - 1500 - 30 = -1025. That is
            // three bars left of bar 149's centre at -995.
            double num16 = (list.Count - 1 - index) * num5;
            TimeSpan span3 = data.m_Date.Subtract(_Time);
            double num17 = (double) span3.TotalMilliseconds;
            if (num6 == 1)
            {
                num17 = (double) span3.TotalMinutes;
            }
            double num18 = (double) (Math.Ceiling((double) (num17 / num4)) * num5);
            return ((((_X + (num5 / 2.0)) + num16) - ((list.Count - 1 - num3) * num5)) - num18);
        }

        public float TimeAxisHeight
        {
            get
            {
                return this.mTimeAxisHeight;
            }
            set
            {
                this.mTimeAxisHeight = value;
            }
        }

        public float Top4ValueAreaHeight
        {
            get
            {
                return this.mTop4ValueAreaHeight;
            }
            set
            {
                this.mTop4ValueAreaHeight = value;
            }
        }

        /// <summary>
        /// The same flag DrawGrid sets; it switches the grid to the fixed print colors.
        /// </summary>
        public bool IsPrintMode
        {
            get
            {
                return this.m_bIsPrint;
            }
            set
            {
                this.m_bIsPrint = value;
            }
        }

        public bool IsMouseMove
        {
            get
            {
                return this.isOnMouseMove;
            }
        }

        public bool IsHeaderMouseMove
        {
            get
            {
                return this.isOnHeaderMouseMove;
            }
        }

        public double CurrencyPrice
        {
            set
            {
                this._currencyPrice = value;
            }
        }
    }
}
