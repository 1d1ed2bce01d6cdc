using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Collections.Generic;

namespace Penguin.AppCode.Chart.Trenline
{
  /// <summary>
  /// These attributes let XmlSerializer read and write a List&lt;ObjectBase&gt; that holds the
  /// derived drawing types. A new drawing type that is stored in the settings list must be added
  /// here too.
  /// </summary>
  [XmlInclude(typeof(Line))]
  [XmlInclude(typeof(FiboFan))]
  [XmlInclude(typeof(FiboReTrace))]
  [XmlInclude(typeof(FiboExpansion))]
  [XmlInclude(typeof(HorizontalLine))]
  [XmlInclude(typeof(VerticalLine))]
  public class ObjectBase : System.ICloneable
  {
    protected const int VertexTrendLineType = 6;

    /// <summary>
    /// This field is static, so every drawing shares one select region and one font.
    /// </summary>
    protected static int _selectRegion = 0;
    protected static Font _font = null;

    /// <summary>
    /// -1 marks a drawing whose target is not yet set. 0 means chart and 1 means quote.
    /// </summary>
    protected int _trendType = -1;
    protected int trendLineType = 0;
    protected int _lineThickness = 1;
    protected int _decimalDigit = 3;
    /// <summary>
    /// The interval holds one of the Constants.Period values. It decides how far the start and
    /// vertex are pushed apart when they collide.
    /// </summary>
    protected int _intervalChart = 2;
    /// <summary>
    /// These default heights are in the same units the chart uses for its top areas, and each
    /// drawing can override them.
    /// </summary>
    protected float _top4PriceHeight = 15;
    protected float _topTimeAxisHeight = 15;
    /// <summary>
    /// Cho biết có đang được vẽ hay không
    /// </summary>
    protected bool isDrawing = false;
    /// <summary>
    /// Cho biết có đang dời đối tượng hay không
    /// </summary>
    protected bool isMoving = false;
    /// <summary>
    /// Cho biết có đang move điểm cuối của đối tượng hay không
    /// </summary>
    protected bool isMovePoint = false;
    /// <summary>
    /// Cho biết có chọn đối tượng hay không
    /// </summary>
    protected bool _selected = false;
    /// <summary>
    /// Cho biết đối tượng có đang được chọn không
    /// </summary>
    protected bool _IsSelecting = false;
    /// <summary>
    /// Cho biết là có gần điểm đầu của đối tượng không
    /// </summary>
    protected bool _nearStartPoint = false;
    /// <summary>
    /// Cho biết là có gần điểm cuối của đối tượng không
    /// </summary>
    protected bool _nearEndPoint = false;
    /// <summary>
    /// Cho biết có phải là đo sao chép của 1 đối tượng khác không
    /// </summary>
    protected bool isClone = false;

    protected double _movePrice;
    /// <summary>
    /// Giá của điểm đầu
    /// </summary>
    protected double _startPrice;
    /// <summary>
    /// Giá của điểm cuối
    /// </summary>
    protected double _endPrice;
    /// <summary>
    /// Mã tiền tệ
    /// </summary>
    protected string _currencyPair;

    /// <summary>
    /// Điểm bắt đầu
    /// </summary>
    protected PointF _start;
    /// <summary>
    /// Điểm cuối nếu đang di chuyển
    /// </summary>
    protected PointF _endMove = new PointF();
    /// <summary>
    /// Điểm đang mouse move
    /// </summary>
    protected PointF _pointMove;
    /// <summary>
    /// Thời gian của điểm đầu
    /// </summary>
    protected DateTime _startTime;

    /// <summary>
    /// Thời gian điểm cuối
    /// </summary>
    protected DateTime _endTime;
    /// <summary>
    /// Thời gian even mouse move
    /// </summary>
    protected DateTime _moveTime;

    protected Graphics _g;

    protected Color _color;
    protected int _lineType = 1;


    protected int _displaySide = 0;
    protected bool isTemporaryLine = false;
    public bool isMaxObject;

    //trendline tạo ra không phải do người dùng chủ động vẽ mà do hệ thống tự kích hoạt vẽ khi chart thay đổi.
    public bool IsTemporaryLine
    {
      get { return isTemporaryLine; }
      set { isTemporaryLine = value; }
    }

    #region VertexPoint
    protected DateTime vertexTime;
    public float Top4PriceHeight
    {
      get { return _top4PriceHeight; }
      set { _top4PriceHeight = value; }
    }
    public float TopTimeAxisHeight
    {
      get { return _topTimeAxisHeight; }
      set { _topTimeAxisHeight = value; }
    }
    protected PointF _vertexMove;
    protected double vertexPrice;
    protected bool _nearVertexPoint;
    public bool NearVertexpoint
    {
      get { return _nearVertexPoint; }
      set { _nearVertexPoint = value; }
    }

    public PointF VertexMove
    {
      set { _vertexMove = value; }
      get { return _vertexMove; }
    }
    public DateTime VertexTime
    {
      get { return vertexTime; }
      set
      {
        // The clamping applies only while an end point is being moved. In every other state,
        // including loading and copying, the value is stored as is.
        if (isMovePoint)
        {
          DateTime tempStartTime = value;
          if (trendLineType == VertexTrendLineType)
          {
            // While an end point is dragged on a vertex-type drawing, the vertex must stay
            // strictly after the start. A later time is taken as given. An earlier or equal time
            // is pinned to one bar of the current chart interval after the start. For example, on
            // a five-minute chart with the start at 10:00, dragging the vertex to 9:58 stores
            // 10:05. If IntervalChart matches none of the listed periods, the new value is dropped
            // and the old vertex time stays.
            if (_startTime < tempStartTime) { vertexTime = value ; return; }
            if (IntervalChart == (int)Constants.Period.Tick) { vertexTime = _startTime.AddSeconds(1); return; }
            if (IntervalChart == (int)Constants.Period.OneMinute) { vertexTime = _startTime.AddMinutes(1); return; }
            if (IntervalChart == (int)Constants.Period.FiveMinutes) { vertexTime = _startTime.AddMinutes(5); return; }
            if (IntervalChart == (int)Constants.Period.TenMinutes) { vertexTime = _startTime.AddMinutes(10); return; }
            if (IntervalChart == (int)Constants.Period.FifteenMinutes) { vertexTime = _startTime.AddMinutes(15); return; }
            if (IntervalChart == (int)Constants.Period.ThirtyMinutes) { vertexTime = _startTime.AddMinutes(30); return; }
            if (IntervalChart == (int)Constants.Period.HourDay) { vertexTime = _startTime.AddMinutes(60); return; }
            if (IntervalChart == (int)Constants.Period.TwoHours) { vertexTime = _startTime.AddHours(2); return; }
            if (IntervalChart == (int)Constants.Period.FourHours) { vertexTime = _startTime.AddHours(4); return; }
            if (IntervalChart == (int)Constants.Period.EightHours) { vertexTime = _startTime.AddHours(8); return; }
            if (IntervalChart == (int)Constants.Period.TwelveHours) { vertexTime = _startTime.AddHours(12); return; }
            if (IntervalChart == (int)Constants.Period.DailyChart) { vertexTime = _startTime.AddDays(1); return; }
            if (IntervalChart == (int)Constants.Period.WeekDay) { vertexTime = _startTime.AddDays(7); return; }
            if (IntervalChart == (int)Constants.Period.MonthChart) { vertexTime = _startTime.AddMonths(1); return; }
          }
          else
          {
            vertexTime = value;
            return;
          }
        }
        else
        {
          vertexTime = value;
        }
      }
    }

    public double VertexPrice
    {
      set { vertexPrice = value; }
      get { return vertexPrice; }
    }
    #endregion VertexPoint


    #region Fibo Fan  Properties
    private bool isShowAllFootType = true;

    public bool IsShowAllFootType
    {
      get { return isShowAllFootType; }
      set { isShowAllFootType = value; }
    }

    #endregion
    #region TREND LINE PROPERTIES

    #region Dotted Line
    protected bool _isCheckStartExtendLine;//xác định trạng thái của bên phải Extend Line 
    protected bool _isCheckEndExtendLine; //xác định trạng thái của bên trái Extend Line
    /// <summary>
    /// Both extension ends default to a solid line.
    /// </summary>
    protected int _startLineType = (int)Constants.LineType.Line;//xác định đường nối bên phải SOLID,DASH, DOTTED
    protected int _endLineType = (int)Constants.LineType.Line;//xác định đường nối bên trái SOLID,DASH, DOTTED

    public int DisplaySide
    {
      get { return _displaySide; }
      set { _displaySide = value; }
    }
    public int DecimalDigit
    {
      get { return _decimalDigit; }
      set { _decimalDigit = value; }
    }
    public int IntervalChart
    {
      get { return _intervalChart; }
      set { _intervalChart = value; }
    }

    private SerializableDictionary<string, bool> shownFootTypes;

    public SerializableDictionary<string, bool> ShownFootTypes
    {
      get
      {
        // The dictionary is created on first read, so this getter never returns null. Loops over
        // Keys work even when the dictionary was never set or was left out of the XML.
        if (shownFootTypes == null)
        {
          shownFootTypes = new SerializableDictionary<string, bool>();
        }
        return shownFootTypes;
      }
      set { shownFootTypes = value; }
    }


    #endregion

    #endregion



    public static Font Font
    {
      get
      {
        return _font;
      }
      set
      {
        _font = value;
      }
    }
    public static int SelectRegion
    {
      get
      {
        return _selectRegion;
      }
      set
      {
        _selectRegion = value;
      }
    }
    public int TrendLineType
    {
      get
      {
        return trendLineType;
      }
      set
      {
        trendLineType = value;
      }
    }

    /// <summary>
    /// 0 : Chart
    /// 1 : Quote
    /// </summary>
    public int TrendType
    {
      get
      {
        return _trendType;
      }
      set
      {
        _trendType = value;
      }
    }
    /// <summary>
    /// Cho biết có phải là bản sao chép của 1 đối tượng khác không
    /// </summary>
    public bool IsClone
    {
      get
      {
        return isClone;
      }
      set
      {
        isClone = value;
      }
    }
    /// <summary>
    /// Cho biết có đang dời đối tượng hay không
    /// </summary>
    public bool IsMoving
    {
      get
      {
        return isMoving;
      }
      set
      {
        isMoving = value;
      }
    }

    /// <summary>
    /// Cho biết có đang dời đầu cuối của đối tượng hay không
    /// </summary>
    public bool IsMovePoint
    {
      get
      {
        return isMovePoint;
      }
      set
      {
        isMovePoint = value;
      }
    }

    /// <summary>
    /// Cho biết có đang được vẽ hay không
    /// </summary>
    public bool IsDrawing
    {
      get
      {
        return isDrawing;
      }
      set
      {
        isDrawing = value;
      }
    }

    /// <summary>
    /// Cho biết đối tượng có được chọn hay không
    /// </summary>
    public bool Selected
    {
      get
      {
        return _selected;
      }
      set
      {
        _selected = value;
      }
    }

    /// <summary>
    /// Cho biết có đang được chọn hay không
    /// </summary>
    public bool IsSelecting
    {
      get { return _IsSelecting; }
      set { _IsSelecting = value; }
    }

    /// <summary>
    /// Cho biết có gần điểm đầu hay không
    /// </summary>
    public bool NearStartpoint
    {
      get
      {
        return _nearStartPoint;
      }
      set
      {
        _nearStartPoint = value;
      }
    }

    /// <summary>
    /// Cho biết có gần điểm cuối hay không
    /// </summary>
    public bool NearEndpoint
    {
      get
      {
        return _nearEndPoint;
      }
      set
      {
        _nearEndPoint = value;
      }
    }

    /// <summary>
    /// Cho biết giá của điểm đầu
    /// </summary>
    public double StartPrice
    {
      get
      {
        return _startPrice;
      }
      set
      {
        _startPrice = value;
      }
    }

    /// <summary>
    /// Cho biết giá của điểm cuối
    /// </summary>
    public double EndPrice
    {
      get
      {
        return _endPrice;
      }
      set
      {
        _endPrice = value;
      }
    }

    /// <summary>
    /// Cho biết giá đang di chuyển
    /// </summary>
    public double MovePrice
    {
      get { return _movePrice; }
      set { _movePrice = value; }
    }

    public string CurrencyPair
    {
      get { return _currencyPair; }
      set { _currencyPair = value; }
    }

    public DateTime StartTime
    {
      get { return _startTime; }
      set
      {
        if (isMovePoint)
        {
          DateTime tempStartTime = value;
          if(trendLineType == VertexTrendLineType)
          {
            // This mirrors the VertexTime rule: the start must stay strictly before the vertex. An
            // equal or later time is pinned to one bar before the vertex. For example, on a daily
            // chart with the vertex on the 10th, any start on or after the 10th becomes the 9th.
            // If the interval is not listed, the value is dropped and the start is unchanged.
            if (tempStartTime<vertexTime) { _startTime = value ; return; }
            if (IntervalChart == (int)Constants.Period.Tick) { _startTime = vertexTime.AddSeconds(-1); return; }
            if (IntervalChart == (int)Constants.Period.OneMinute) { _startTime = vertexTime.AddMinutes(-1); return; }
            if (IntervalChart == (int)Constants.Period.FiveMinutes) { _startTime = vertexTime.AddMinutes(-5); return; }
            if (IntervalChart == (int)Constants.Period.TenMinutes) { _startTime = vertexTime.AddMinutes(-10); return; }
            if (IntervalChart == (int)Constants.Period.FifteenMinutes) { _startTime = vertexTime.AddMinutes(-15); return; }
            if (IntervalChart == (int)Constants.Period.ThirtyMinutes) { _startTime = vertexTime.AddMinutes(-30); return; }
            if (IntervalChart == (int)Constants.Period.HourDay) { _startTime = vertexTime.AddMinutes(-60); return; }
            if (IntervalChart == (int)Constants.Period.TwoHours) { _startTime = vertexTime.AddHours(-2); return; }
            if (IntervalChart == (int)Constants.Period.FourHours) { _startTime = vertexTime.AddHours(-4); return; }
            if (IntervalChart == (int)Constants.Period.EightHours) { _startTime = vertexTime.AddHours(-8); return; }
            if (IntervalChart == (int)Constants.Period.TwelveHours) { _startTime = vertexTime.AddHours(-12); return; }
            if (IntervalChart == (int)Constants.Period.DailyChart) { _startTime = vertexTime.AddDays(-1); return; }
            if (IntervalChart == (int)Constants.Period.WeekDay) { _startTime = vertexTime.AddDays(-7); return; }
            if (IntervalChart == (int)Constants.Period.MonthChart) { _startTime = vertexTime.AddMonths(-1); return; }
          }
          else
          {
            _startTime = value;
            return;
          }
        }
        else
        {
          _startTime = value;
        }
      }
    }

    public DateTime EndTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }

    public DateTime MoveTime
    {
      get { return _moveTime; }
      set { _moveTime = value; }
    }

    public PointF PointMove
    {
      get { return _pointMove; }
      set { _pointMove = value; }
    }

    public PointF BeginPoint
    {
      get { return _start; }
      set { _start = value; }
    }

    public PointF EndMove
    {
      get { return _endMove; }
      set { _endMove = value; }
    }

    public bool IsCheckStartExtendLine
    {
      get { return _isCheckStartExtendLine; }
      set { _isCheckStartExtendLine = value; }
    }

    public bool IsCheckEndExtendLine
    {
      get { return _isCheckEndExtendLine; }
      set { _isCheckEndExtendLine = value; }
    }

    public int StartLineType
    {
      get { return _startLineType; }
      set { _startLineType = value; }
    }

    public int EndLineType
    {
      get { return _endLineType; }
      set { _endLineType = value; }
    }

    /// <summary>
    /// Màu của đường
    /// </summary>
    [XmlIgnore]
    public Color Color
    {
      get
      {
        return _color;
      }
      set
      {
        _color = value;
      }
    }
    //Hàm giúp serialize Color vào xml
    public int ColorAGB
    {
      get
      {
        return _color.ToArgb();
      }
      set
      {
        _color = Color.FromArgb(value);
      }
    }
    
    /// <summary>
    /// Kiểu đường vẽ
    /// </summary>
    public int LineType
    {
      get
      {
        return _lineType;
      }
      set
      {
        _lineType = value;
      }
    }
    
    /// <summary>
    /// Độ dày của đường
    /// </summary>
    public int LineThickness
    {
      get
      {
        return _lineThickness;
      }
      set
      {
        _lineThickness = value;
      }
    }

    public Pen CreatePenForDraw()
    {
      // A new Pen is made on every call. Pen is IDisposable, so the caller owns it and must
      // dispose it.
      Pen p = new Pen(_color);
      p.Width = _lineThickness;

      // Type 1 gives Dash and type 2 gives DashDot; any other value gives Solid. The field
      // defaults to 1, so a new drawing is dashed until LineType is set.
      switch (_lineType)
      {
        case 1:
          p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
          break;
        case 2:
          p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
          break;
        default:
          p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
          break;
      }

      return p;
    }

    public object Clone()
    {
      // MemberwiseClone is shallow. Reference fields such as _g, shownFootTypes and _currencyPair
      // point to the same objects as the source. The static font and select region are shared in
      // any case.
      return this.MemberwiseClone();
    }

    /// <summary>
    /// Draw line
    /// </summary>
    /// <param name="g">
    /// Graphics context
    /// </param>
    /// <param name="_Max">
    /// The max value of Y axis (pixel value)
    /// </param>
    /// <param name="_Min">
    /// The min value of Y axis (pixel value)
    /// </param>
    /// <param name="_AllHeight">
    /// The y total pixel in chart
    /// </param>
    /// <param name="_iStart">
    /// The first index in X Axis
    /// </param>
    /// <param name="_iNum">
    /// The number of pixel that a drawing element occupy in X axis
    /// </param>
    /// <param name="_left">
    /// Margin
    /// </param>
    /// <param name="_top">
    /// Margin
    /// </param>
    /// <param name="_bottom">
    /// Margin
    /// </param>
    /// <param name="_AllWidth">
    /// Total pixel in X Axis
    /// </param>
    public virtual void Draw(Graphics g, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
    {
      // The context is kept so later calls on this object can draw without being passed it. It is
      // valid only while the caller's Graphics is.
      _g = g;

    }

    /// <summary>
    /// Kiểm tra đường vẽ có được chọn không
    /// </summary>
    /// <param name="p">
    /// Vị trí của Mouse
    /// </param>
    /// <param name="_AllWidth">
    /// The max value of X axis (pixel value)
    /// </param>
    /// <param name="_AllHeight">
    /// The max value of Y axis (pixel value)
    /// </param>
    /// <param name="_Min">
    /// The min value of Y axis (pixel value)
    /// </param>
    /// <param name="_Max">
    /// The max value of Y axis (pixel value)
    /// </param>
    /// <returns>
    /// True or False
    /// </returns>
    public virtual bool SearchSelected(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
    {
      return false;

    }

    public virtual bool SearchSelectedForDelete(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
    {
      // By default a delete hit test uses the same test as selection. Subclasses can make it
      // stricter or looser.
      return SearchSelected(p, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc);
    }

    /// <summary>
    /// The base never reports a point as near. Subclasses that support dragging their points
    /// override these.
    /// </summary>
    public virtual bool NearStartPoint(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, double distance, cChartCalc m_BasicChartCalc)
    {
      return false;
    }

    public virtual bool NearEndPoint(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, double distance, cChartCalc m_BasicChartCalc)
    {
      return false;
    }
    public virtual bool NearVertexPoint(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, double distance, cChartCalc m_BasicChartCalc)
    {
      return false;
    }


    protected void SetRegionDrawing(Graphics g, double _AllWidth, double _AllHeight, int _left, int _top, int _right, int _bottom)
    {
      // The clip covers the plot area inside the margins. For example, with a width of 800, left
      // 10 and right 60, the clip is 730 pixels wide. The casts to int drop any fraction of the
      // total size.
      Region clipRegion = new Region(new System.Drawing.Rectangle(_left, _top, (int)_AllWidth - _left - _right, (int)_AllHeight - _top - _bottom));
      // This sets the clip on the passed Graphics and stays in effect for later drawing on it.
      g.Clip = clipRegion;
    }

    public override string ToString()
    {
      base.ToString();
      // The fields are joined in a fixed order: start price, start time, end price, end time,
      // pair, R.G.B, trend line type, line type and thickness. Times use the no-second format, and
      // the colour has no alpha, so seconds and transparency do not survive this text.
      string temp = this.StartPrice.ToString() + Constants.SpliterChar.MarkLess +
                     string.Format(Constants.FormatDateTimeToString.NoSecond, this.StartTime) + Constants.SpliterChar.MarkLess +
                     this.EndPrice.ToString() + Constants.SpliterChar.MarkLess +
                     string.Format(Constants.FormatDateTimeToString.NoSecond, this.EndTime) + Constants.SpliterChar.MarkLess +
                     this.CurrencyPair + Constants.SpliterChar.MarkLess + this.Color.R.ToString() + Constants.SpliterChar.Dot + this.Color.G.ToString() +
                     Constants.SpliterChar.Dot + this.Color.B.ToString() + Constants.SpliterChar.MarkLess + this.trendLineType.ToString() + Constants.SpliterChar.MarkLess +
                     this._lineType.ToString() + Constants.SpliterChar.MarkLess + this._lineThickness.ToString();
      return temp;
    }
  }

  public class TrenLineCollection
  {
    public static string SAVETRENDLINEPATH = "TrendLine\\TrenLine_Symbol.xml";
    public static string STARTTIME = "startTime";
    public static string STARTPRICE = "sPrice";
    public static string ENDTIME = "eTime";
    public static string ENDPRICE = "ePrice";
    public static string TRENDLINENODE = "TrendLineNode";
    public static string TRENDLINECOLLECTION = "TrenLineCollection";
    public static string CURRENCYPAIRE = "CurrencyPair";
    public static string COLOR = "Color";
    public static string TYPE = "Type";
    public static string TICK = "Tick";

    private static List<ObjectBase> _trenlines;
    private static bool isLoaded;
    public static bool IsLoaded
    {
      get { return TrenLineCollection.isLoaded; }
      set { TrenLineCollection.isLoaded = value; }
    }

    /// <summary>
    /// The shared list is created lazily. The same instance is returned until
    /// copyTrendline(fromCollection) replaces it, and callers that kept the old reference then see
    /// a stale list.
    /// </summary>
    public static List<ObjectBase> Instance()
    {
      if (_trenlines == null)
      {
        _trenlines = new List<ObjectBase>();
      }
      return _trenlines;
    }

    public static List<ObjectBase> copyTrendline(List<ObjectBase> fromCollection, List<ObjectBase> toCollection)
    {
      toCollection = new List<ObjectBase>();

      foreach (ObjectBase obj in fromCollection)
      {
        ObjectBase copy = null;

        if (obj is FiboFan)
        {
          copy = new FiboFan(((FiboFan)obj).Setting);
          ((FiboFan)copy).DrawnFiboLines = ((FiboFan)obj).DrawnFiboLines;
          ((FiboFan)copy).IsDefaultDraw = ((FiboFan)obj).IsDefaultDraw;
          ((FiboFan)copy).IsDisplayRateOrRatio = ((FiboFan)obj).IsDisplayRateOrRatio;
        }
        else if (obj is FiboReTrace)
        {
          copy = new FiboReTrace(((FiboReTrace)obj).Setting);
          ((FiboReTrace)copy).DrawnFiboLines = ((FiboReTrace)obj).DrawnFiboLines;
          ((FiboReTrace)copy).IsDefaultDraw = ((FiboReTrace)obj).IsDefaultDraw;
          ((FiboReTrace)copy).IsDisplayRateOrRatio = ((FiboReTrace)obj).IsDisplayRateOrRatio;
        }
        else if (obj is FiboExpansion)
        {
          copy = new FiboExpansion(((FiboExpansion)obj).Setting);
          ((FiboExpansion)copy).DrawnFiboLines = ((FiboExpansion)obj).DrawnFiboLines;
          ((FiboExpansion)copy).IsDefaultDraw = ((FiboExpansion)obj).IsDefaultDraw;
          ((FiboExpansion)copy).IsDisplayRateOrRatio = ((FiboExpansion)obj).IsDisplayRateOrRatio;
        }
        else if (obj is HorizontalLine)
        {
          copy = new HorizontalLine(((HorizontalLine)obj).Setting);
        }
        else if (obj is VerticalLine)
        {
          copy = new VerticalLine(((VerticalLine)obj).Setting);
        }
        else if (obj is Line)
        {
          copy = new Line();
          ((Line)copy).IsCheckStartExtendLine = ((Line)obj).IsCheckStartExtendLine;
          ((Line)copy).IsCheckEndExtendLine = ((Line)obj).IsCheckEndExtendLine;
          ((Line)copy).StartLineType = ((Line)obj).StartLineType;
          ((Line)copy).EndLineType = ((Line)obj).EndLineType;
        }

        // An object matching none of the listed types leaves copy null and is skipped.
        if (copy == null) continue;

        // The common fields are copied through their setters after the type-specific ones.
        copy.IsTemporaryLine= obj.IsTemporaryLine;
        copy.VertexPrice = obj.VertexPrice;
        // The copy's setters clamp only when IsMovePoint is set on the copy. With it cleared, the
        // vertex and start times are stored as given, and the order of these two assignments does
        // not change the result.
        copy.VertexTime = obj.VertexTime;
        copy.TrendType = obj.TrendType;
        copy.StartPrice = obj.StartPrice;
        copy.StartTime = obj.StartTime;
        copy.EndPrice = obj.EndPrice;
        copy.EndTime = obj.EndTime;
        copy.CurrencyPair = obj.CurrencyPair;
        copy.Color = obj.Color;
        copy.LineType = obj.LineType;
        copy.LineThickness = obj.LineThickness;
        
        copy.IsShowAllFootType = obj.IsShowAllFootType;

        //Clone Dictionary ShownFootTypes
        copy.ShownFootTypes = new SerializableDictionary<string, bool>();
        foreach (string key in obj.ShownFootTypes.Keys)
        {
          copy.ShownFootTypes.Add(key,obj.ShownFootTypes[key.ToString()]);
        }

        copy.DisplaySide = obj.DisplaySide;
        copy.DecimalDigit = obj.DecimalDigit;

        toCollection.Add(copy);
      }
      return toCollection;
    }

    public static void copyTrendline(List<ObjectBase> fromCollection)
    {
      // This replaces the shared list with new copies. The old list object is not cleared, so
      // anyone still holding it keeps the old drawings.
      _trenlines = new List<ObjectBase>();

      foreach (ObjectBase obj in fromCollection)
      {
        ObjectBase copy = null;
        
        if (obj is FiboFan)
        {
          copy = new FiboFan(((FiboFan)obj).Setting);
          ((FiboFan)copy).DrawnFiboLines = ((FiboFan)obj).DrawnFiboLines;
          ((FiboFan)copy).IsDefaultDraw = ((FiboFan)obj).IsDefaultDraw;
          ((FiboFan)copy).IsDisplayRateOrRatio = ((FiboFan)obj).IsDisplayRateOrRatio;
        }
        else if (obj is FiboReTrace)
        {
          copy = new FiboReTrace(((FiboReTrace)obj).Setting);
          ((FiboReTrace)copy).DrawnFiboLines = ((FiboReTrace)obj).DrawnFiboLines;
          ((FiboReTrace)copy).IsDefaultDraw = ((FiboReTrace)obj).IsDefaultDraw;
          ((FiboReTrace)copy).IsDisplayRateOrRatio = ((FiboReTrace)obj).IsDisplayRateOrRatio;
        }
        else if (obj is FiboExpansion)
        {
          copy = new FiboExpansion(((FiboExpansion)obj).Setting);
          ((FiboExpansion)copy).DrawnFiboLines = ((FiboExpansion)obj).DrawnFiboLines;
          ((FiboExpansion)copy).IsDefaultDraw = ((FiboExpansion)obj).IsDefaultDraw;
          ((FiboExpansion)copy).IsDisplayRateOrRatio = ((FiboExpansion)obj).IsDisplayRateOrRatio;
        }
        else if (obj is HorizontalLine)
        {
          copy = new HorizontalLine(((HorizontalLine)obj).Setting);
        }
        else if (obj is VerticalLine)
        {
          copy = new VerticalLine(((VerticalLine)obj).Setting);
        }
        else if (obj is Line)
        {
          copy = new Line();
          ((Line)copy).IsCheckStartExtendLine = ((Line)obj).IsCheckStartExtendLine;
          ((Line)copy).IsCheckEndExtendLine = ((Line)obj).IsCheckEndExtendLine;
          ((Line)copy).StartLineType = ((Line)obj).StartLineType;
          ((Line)copy).EndLineType = ((Line)obj).EndLineType;
        }

        // An object matching none of the listed types leaves copy null and is skipped, so it does
        // not reach the shared list.
        if (copy != null)
        {
          copy.IsTemporaryLine = obj.IsTemporaryLine;
          copy.VertexPrice = obj.VertexPrice;
          copy.VertexTime = obj.VertexTime;
          copy.TrendType = obj.TrendType;
          copy.StartPrice = obj.StartPrice;
          copy.StartTime = obj.StartTime;
          copy.EndPrice = obj.EndPrice;
          copy.EndTime = obj.EndTime;
          copy.CurrencyPair = obj.CurrencyPair;
          copy.Color = obj.Color;
          copy.LineType = obj.LineType;
          copy.LineThickness = obj.LineThickness;

          copy.IsShowAllFootType = obj.IsShowAllFootType;

          //Clone Dictionary ShownFootTypes
          copy.ShownFootTypes = new SerializableDictionary<string, bool>();
          foreach (string key in obj.ShownFootTypes.Keys)
          {
            copy.ShownFootTypes.Add(key, obj.ShownFootTypes[key.ToString()]);
          }

          copy.DisplaySide = obj.DisplaySide;
          copy.DecimalDigit = obj.DecimalDigit;
          _trenlines.Add(copy);
        }
      }
    }

    public static void SaveTrendLine()
    {
      // This assigns the list reference itself, not a copy. Later changes to the shared list show
      // up in the settings object. If the list was never created, null is stored.
      PenguinApplicationSetting.Instance().Chart.TrendlineSettings = _trenlines;
    }

    /// <summary>
    /// This returns the settings list itself. Changing it changes the settings.
    /// </summary>
    public static List<ObjectBase> LoadTrendline()
    {
      return PenguinApplicationSetting.Instance().Chart.TrendlineSettings;
    }

    /// <summary>
    /// This finds a drawing's position by comparing its coordinates.
    /// </summary>
    public static int GetIndexInCollection(List<ObjectBase> list, ObjectBase trendline)
    {
      int index = -1;
      // The result is -1 for a null or empty list, a null trendline, or no match.
      if (list != null && list.Count > 0 && trendline != null)
      {
        for (int i = 0; i < list.Count; i++)
        {
          ObjectBase obj = list[i];
          //Nếu thuộc tính về tọa độ giống nhau thì tìm thấy
          if (obj.TrendType == trendline.TrendType && obj.StartPrice == trendline.StartPrice && obj.StartTime == trendline.StartTime &&
              obj.EndPrice == trendline.EndPrice && obj.EndTime == trendline.EndTime && obj.CurrencyPair == trendline.CurrencyPair)
          {
            index = i;
            break;
          }
        }
      }
      return index;
    }
  }
}
