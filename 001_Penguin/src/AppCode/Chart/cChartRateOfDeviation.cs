/*
 * Holds the display settings for a three-series indicator: a short-, mid- and long-term line, each
 * with a toggle, period parameter, color, line type and width. XML serialization ignores the Color
 * properties and stores colors through the paired int ARGB properties. transferData copies another
 * instance's values into the lists inherited from cChartSetting, and ToString writes the same
 * fifteen values as one comma-separated line. Constructors record the chart ID and mirror it into
 * m_iGUIID.
 */
using System.Drawing;
using System.Text;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Only stores and copies settings; no method here computes or draws the indicator.
    /// </summary>
    public class cChartRateOfDeviation : cChartSetting
    {
        //儲存參數結構的類別
        private Color colorShortTerm = ColorTranslator.FromHtml("#00a651");						//指數值顏色
        private Color colorMidTerm = ColorTranslator.FromHtml("#0072bc");						//指數值顏色
        private Color colorLongTerm = ColorTranslator.FromHtml("#ed1e79");						//指數值顏色
        /// <summary>
        /// Short and long terms are on by default, and the mid term, declared further down, is off.
        /// </summary>
        private bool toggShortTerm = true;														//指數值開關
        private bool toggLongTerm = true;														//指數值開關
        /// <summary>
        /// Default periods are 5, 13 and 21, stored as doubles.
        /// </summary>
        private double paramShortTerm = 5;														//指數值參數
        private double paramMidTerm = 13;														//指數值參數
        private double paramLongTerm = 21;														//指數值參數
        /// <summary>
        /// Has no initializer and no constructor assigns it, so the long-term line type starts at 0
        /// while short and mid start at 1 and 2.
        /// </summary>
        private int lineLongTerm;																//指數值線型
        private int lineShortTerm = 1;															//指數值線型
        private int lineMidTerm = 2;															//指數值線型
        private int lineWidthShortTerm = 1;														//指數值線寬
        private int lineWidthMidTerm = 1;														//指數值線寬
        private int lineWidthLongTerm = 1;														//指數值線寬
        private bool toggMidTerm = false;														//中週期開關
        /// <summary>
        /// Default ID, overwritten by the ID-taking constructors. It only reaches m_iGUIID through
        /// Initialize, the explicit copy in the EventCentral constructor, or the property setter.
        /// </summary>
        private int cCHARTRATEOFDEVIATIONID = 11;

        private bool visibleChartRateOfDeviation = false;										//該圖形是否可見

        /// <summary>
        /// Static and shared by all instances. The last EventCentral constructor call decides its
        /// value.
        /// </summary>
        private static EventCentral m_eventCentral;

        //顏色的設定
        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorShortTerm
        {
            set { colorShortTerm = value; }
            get { return (colorShortTerm); }
        }

        //顏色的設定
        public int ColorShortTermRGB
        {
            set { colorShortTerm = Color.FromArgb(value); }
            get { return (colorShortTerm.ToArgb()); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorMidTerm
        {
            set { colorMidTerm = value; }
            get { return (colorMidTerm); }
        }

        //顏色的設定
        public int ColorMidTermRGB
        {
            set { colorMidTerm = Color.FromArgb(value); }
            get { return (colorMidTerm.ToArgb()); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorLongTerm
        {
            set { colorLongTerm = value; }
            get { return (colorLongTerm); }
        }

        //顏色的設定
        public int ColorLongTermRGB
        {
            set { colorLongTerm = Color.FromArgb(value); }
            get { return (colorLongTerm.ToArgb()); }
        }

        //開關的設定
        public bool ToggShortTerm
        {
            set { toggShortTerm = value; }
            get { return (toggShortTerm); }
        }

        public bool ToggMidTerm
        {
            set { toggMidTerm = value; }
            get { return (toggMidTerm); }
        }

        public bool ToggLongTerm
        {
            set { toggLongTerm = value; }
            get { return (toggLongTerm); }
        }

        //參數的設定
        public double ParamShortTerm
        {
            set { paramShortTerm = value; }
            get { return (paramShortTerm); }
        }
        public double ParamMidTerm
        {
            set { paramMidTerm = value; }
            get { return (paramMidTerm); }
        }
        public double ParamLongTerm
        {
            set { paramLongTerm = value; }
            get { return (paramLongTerm); }
        }
        public int LineShortTerm
        {
            get
            {
                return lineShortTerm;
            }
            set
            {
                lineShortTerm = value;
            }
        }
        public int LineMidTerm
        {
            get
            {
                return lineMidTerm;
            }
            set
            {
                lineMidTerm = value;
            }
        }

        public int LineLongTerm
        {
            get
            {
                return lineLongTerm;
            }
            set
            {
                lineLongTerm = value;
            }
        }

        public int LineWidthShortTerm
        {
            get
            {
                return lineWidthShortTerm;
            }
            set
            {
                lineWidthShortTerm = value;
            }
        }

        public int LineWidthMidTerm
        {
            get
            {
                return lineWidthMidTerm;
            }
            set
            {
                lineWidthMidTerm = value;
            }
        }

        public int LineWidthLongTerm
        {
            get
            {
                return lineWidthLongTerm;
            }
            set
            {
                lineWidthLongTerm = value;
            }
        }

        /// <summary>
        /// The chained assignment keeps m_iGUIID in step with the ID when it changes through this
        /// setter.
        /// </summary>
        public int CHARTRATEOFDEVIATIONID
        {
            get
            {
                return cCHARTRATEOFDEVIATIONID;
            }
            set
            {
                m_iGUIID = cCHARTRATEOFDEVIATIONID = value;
            }
        }

        public bool VisibleChartRateOfDeviation
        {
            set { visibleChartRateOfDeviation = value; }
            get { return (visibleChartRateOfDeviation); }
        }

        /// <summary>
        /// Relies on the field initializers for every default, passes the event object to the base
        /// constructor and copies the ID to m_iGUIID directly.
        /// </summary>
        public cChartRateOfDeviation(EventCentral _eventCentral, int chartID) : base(_eventCentral)
        {
            cCHARTRATEOFDEVIATIONID = chartID;
            m_eventCentral = _eventCentral;
            m_iGUIID = cCHARTRATEOFDEVIATIONID;
        }

        /// <summary>
        /// Serves as the public parameterless constructor that XmlSerializer requires. It never
        /// assigns toggMidTerm or lineLongTerm, so those keep their initializer values, false and
        /// 0.
        /// </summary>
        public cChartRateOfDeviation() // 建構子儲存預設值
        {
            colorShortTerm = ColorTranslator.FromHtml("#00a651");
            colorMidTerm = ColorTranslator.FromHtml("#0072bc");
            colorLongTerm = ColorTranslator.FromHtml("#ed1e79");
            toggShortTerm = true;
            toggLongTerm = true;
            paramShortTerm = 5;
            paramMidTerm = 13;
            paramLongTerm = 21;
            lineShortTerm = 1;
            lineMidTerm = 2;
            lineWidthShortTerm = 1;
            lineWidthMidTerm = 1;
            lineWidthLongTerm = 1;
            cCHARTRATEOFDEVIATIONID = 11;
            Initialize();
        }
        /// <summary>
        /// Same defaults as the parameterless constructor, followed by the caller's ID.
        /// </summary>
        public cChartRateOfDeviation(int chartID) // 建構子儲存預設值
        {
            colorShortTerm = ColorTranslator.FromHtml("#00a651");
            colorMidTerm = ColorTranslator.FromHtml("#0072bc");
            colorLongTerm = ColorTranslator.FromHtml("#ed1e79");
            toggShortTerm = true;
            toggLongTerm = true;
            paramShortTerm = 5;
            paramMidTerm = 13;
            paramLongTerm = 21;
            lineShortTerm = 1;
            lineMidTerm = 2;
            lineWidthShortTerm = 1;
            lineWidthMidTerm = 1;
            lineWidthLongTerm = 1;
            cCHARTRATEOFDEVIATIONID = 11;

            // Replaces the 11 set just above, so chartID 7 leaves both the field and, after
            // Initialize, m_iGUIID at 7.
            cCHARTRATEOFDEVIATIONID = chartID;
            Initialize();
        }

        /// <summary>
        /// Copies the current ID into the inherited m_iGUIID. It has to run after the ID is final.
        /// </summary>
        private void Initialize()
        {
            m_iGUIID = cCHARTRATEOFDEVIATIONID;
        }

        /// <summary>
        /// Each base list gets three entries in short, mid and long order. Visibility comes from
        /// obj as well.
        /// </summary>
        public void transferData(cChartRateOfDeviation obj)
        {
            // Runs before the first Add, so the Adds that follow decide the indices: 0, 1 and 2 in
            // every list.
            ReNewArrayList();
            this.m_arrToggles.Add(obj.ToggShortTerm);
            this.m_arrToggles.Add(obj.ToggMidTerm);
            this.m_arrToggles.Add(obj.ToggLongTerm);
            this.m_arrParams.Add(obj.ParamShortTerm);
            this.m_arrParams.Add(obj.ParamMidTerm);
            this.m_arrParams.Add(obj.ParamLongTerm);
            this.m_arrColors.Add(obj.ColorShortTerm);
            this.m_arrColors.Add(obj.ColorMidTerm);
            this.m_arrColors.Add(obj.ColorLongTerm);
            this.m_arrLineStyle.Add(obj.LineShortTerm);
            this.m_arrLineStyle.Add(obj.LineMidTerm);
            this.m_arrLineStyle.Add(obj.LineLongTerm);
            // Widths go into their own list, so each list ends with exactly three entries for this
            // chart.
            this.m_arrLineWidth.Add(obj.LineWidthShortTerm);
            this.m_arrLineWidth.Add(obj.LineWidthMidTerm);
            this.m_arrLineWidth.Add(obj.LineWidthLongTerm);
            this.m_bVisible = obj.VisibleChartRateOfDeviation;
        }

        /// <summary>
        /// Writes toggles, periods, ARGB colors, line types and widths in that order, three of
        /// each. The ID and visibility are not written. A default instance gives
        /// "True,False,True,5,13,21,-16734639,-16747844,-1237383,1,2,0,1,1,1".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            string strComma = ",";

            //開關的設定
            sb.Append(ToggShortTerm.ToString());
            sb.Append(strComma).Append(ToggMidTerm.ToString());
            sb.Append(strComma).Append(ToggLongTerm.ToString());

            //參數的設定
            sb.Append(strComma).Append(ParamShortTerm.ToString());
            sb.Append(strComma).Append(ParamMidTerm.ToString());
            sb.Append(strComma).Append(ParamLongTerm.ToString());

            //顏色的設定
            sb.Append(strComma).Append(ColorShortTerm.ToArgb().ToString());
            sb.Append(strComma).Append(ColorMidTerm.ToArgb().ToString());
            sb.Append(strComma).Append(ColorLongTerm.ToArgb().ToString());

            //線型的設定
            sb.Append(strComma).Append(LineShortTerm.ToString());
            sb.Append(strComma).Append(LineMidTerm.ToString());
            sb.Append(strComma).Append(LineLongTerm.ToString());

            sb.Append(strComma).Append(LineWidthShortTerm.ToString());
            sb.Append(strComma).Append(LineWidthMidTerm.ToString());
            sb.Append(strComma).Append(LineWidthLongTerm.ToString());
            return sb.ToString();
        }
    }
}
