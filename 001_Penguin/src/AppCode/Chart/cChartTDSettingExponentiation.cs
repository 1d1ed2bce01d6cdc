/*
 * Holds the settings for three chart lines, short, mid and long term, plus one visibility flag.
 * Each line has an on/off toggle, a period parameter, a color, a line style and a line width.
 * XmlSerializer skips the Color properties, so colors are saved and restored through paired int
 * ARGB properties. transferData copies another instance's values into the base class lists in
 * short, mid, long order, and ToString flattens the same values into one delimited string. Both
 * constructors set m_iGUIID to the same identifier but start from different default colors.
 */
using System.Text;
using System.Drawing;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// 指数平滑設定用class
    /// </summary>
    public class cCharttdSettingExponentiation : cChartSetting
    {
        /// <summary>
        /// The mid-term toggle has no initializer, so it starts false while short and long start
        /// true. The three line style fields below likewise start at 0.
        /// </summary>
        private bool toggMidTerm; 
        private int lineShortTerm;
        private int lineLongTerm;
        private int lineMidTerm;
        private bool visibleExponentiation;

        /// <summary>
        /// Excluded from XML; the color is saved and restored through ColorShortTermRGB instead.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color ColorShortTerm { get => colorShortTerm; set => colorShortTerm = value; }
        /// <summary>
        /// ToArgb packs alpha, red, green and blue into one signed int, so opaque red (255,255,0,0)
        /// is saved as -65536. The setter rebuilds the color with FromArgb, which keeps the ARGB
        /// value but not a known-color name.
        /// </summary>
        public int ColorShortTermRGB
        {
            get { return colorShortTerm.ToArgb(); }
            set { colorShortTerm = System.Drawing.Color.FromArgb(value); }
        }
        [XmlIgnore]
        public System.Drawing.Color ColorMidTerm { get => colorMidTerm; set => colorMidTerm = value; }
        /// <summary>
        /// Same ARGB round trip as ColorShortTermRGB, for the mid-term color.
        /// </summary>
        public int ColorMidTermRGB
        {
            get { return colorMidTerm.ToArgb(); }
            set { colorMidTerm = System.Drawing.Color.FromArgb(value); }
        }
        [XmlIgnore]
        public System.Drawing.Color ColorLongTerm { get => colorLongTerm; set => colorLongTerm = value; }
        /// <summary>
        /// Same ARGB round trip as ColorShortTermRGB, for the long-term color.
        /// </summary>
        public int ColorLongTermRGB
        {
            get { return colorLongTerm.ToArgb(); }
            set { colorLongTerm = System.Drawing.Color.FromArgb(value); }
        }
        public bool ToggShortTerm { get { return toggShortTerm; } set { toggShortTerm = value; } }
        public bool ToggMidTerm { get { return toggMidTerm; } set { toggMidTerm = value; } }
        public bool ToggLongTerm { get { return toggLongTerm; } set { toggLongTerm = value; } }
        /// <summary>
        /// Period parameters are doubles. The defaults 5, 12 and 26 come from the field
        /// initializers and are assigned again in the parameterless constructor.
        /// </summary>
        public double ParamShortTerm { get { return paramShortTerm; } set { paramShortTerm = value; } }
        public double ParamMidTerm { get { return paramMidTerm; } set { paramMidTerm = value; } }
        public double ParamLongTerm { get { return paramLongTerm; } set { paramLongTerm = value; } }
        public int LineShortTerm { get { return lineShortTerm; } set { lineShortTerm = value; } }
        public int LineMidTerm { get { return lineMidTerm; } set { lineMidTerm = value; } }
        public int LineLongTerm { get { return lineLongTerm; } set { lineLongTerm = value; } }

        public int LineWidthShortTerm { get { return lineWidthShortTerm; } set { lineWidthShortTerm = value; } }
        public int LineWidthMidTerm { get { return lineWidthMidTerm; } set { lineWidthMidTerm = value; } }
        public int LineWidthLongTerm { get { return lineWidthLongTerm; } set { lineWidthLongTerm = value; } }

        /// <summary>
        /// Read only by transferData, which copies it into the base m_bVisible; ToString leaves it
        /// out.
        /// </summary>
        public bool VisibleExponentiation { get { return visibleExponentiation; } set { visibleExponentiation = value; } }

        /// <summary>
        /// Both constructors copy this into m_iGUIID. It is public static and not readonly, so any
        /// assignment to it changes the identifier given to instances built afterward.
        /// </summary>
        public static int CChartTDSETTINGEXPONENTIATION = 4;

        /// <summary>
        /// ColorTranslator.FromHtml parses these starting colors from the strings js.bta returns
        /// for these indexes. The EventCentral constructor keeps them, while the parameterless
        /// constructor replaces them with colors from other indexes.
        /// </summary>
        private Color colorShortTerm = ColorTranslator.FromHtml(js.bta(167));
        private Color colorMidTerm = ColorTranslator.FromHtml(js.bta(171));
        private Color colorLongTerm = ColorTranslator.FromHtml(js.bta(163));

        private bool toggLongTerm = true;
        private bool toggShortTerm = true;
        private double paramShortTerm = 5;
        private double paramMidTerm = 12;
        private double paramLongTerm = 26;

        private int lineWidthShortTerm = 1;
        private int lineWidthLongTerm = 1;
        private int lineWidthMidTerm = 1;

        /// <summary>
        /// Static, so every instance of this class shares it, and each call of the EventCentral
        /// constructor overwrites it.
        /// </summary>
        private static EventCentral m_eventCentral = null;

        /// <summary>
        /// Field initializers have already run, so this instance keeps their defaults, including
        /// the initializer colors; only the identifier and the shared EventCentral reference are
        /// set here.
        /// </summary>
        public cCharttdSettingExponentiation(EventCentral _eventCentral) : base(_eventCentral)
        {
            m_iGUIID = CChartTDSETTINGEXPONENTIATION;
            m_eventCentral = _eventCentral;
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor like this one. It calls the base
        /// parameterless constructor implicitly and never sets m_eventCentral.
        /// </summary>
        public cCharttdSettingExponentiation()
        {
            colorShortTerm = ColorTranslator.FromHtml(js.bta(165));
            colorMidTerm = ColorTranslator.FromHtml(js.bta(169));
            colorLongTerm = ColorTranslator.FromHtml(js.bta(161));
            toggLongTerm = true;
            toggShortTerm = true;
            paramShortTerm = 5;
            paramMidTerm = 12;
            paramLongTerm = 26;
            lineWidthShortTerm = 1;
            lineWidthLongTerm = 1;
            lineWidthMidTerm = 1;

            // Sets m_iGUIID, matching what the other constructor does directly.
            Initialize();
        }

        private void Initialize()
        {
             m_iGUIID = CChartTDSETTINGEXPONENTIATION;
        }

        /// <summary>
        /// Fills the base class lists from obj, not from this instance's fields, so obj may be
        /// another instance or this one. A null obj throws NullReferenceException at the first
        /// property read.
        /// </summary>
        public void transferData(cCharttdSettingExponentiation obj)
        {
            ReNewArrayList();

            // Each list receives its entries in short, mid, long order, so in a list that starts
            // empty the mid-term value sits at index 1; for m_arrParams with defaults that is 12.
            m_arrToggles.Add(obj.ToggShortTerm);
            m_arrToggles.Add(obj.ToggMidTerm);
            m_arrToggles.Add(obj.ToggLongTerm);

            m_arrParams.Add(obj.ParamShortTerm);
            m_arrParams.Add(obj.ParamMidTerm);
            m_arrParams.Add(obj.ParamLongTerm);

            m_arrColors.Add(obj.ColorShortTerm);
            m_arrColors.Add(obj.ColorMidTerm);
            m_arrColors.Add(obj.ColorLongTerm);

            // Line styles and widths follow the same short, mid, long order.
            m_arrLineStyle.Add(obj.LineShortTerm);
            m_arrLineStyle.Add(obj.LineMidTerm);
            m_arrLineStyle.Add(obj.LineLongTerm);
            m_arrLineWidth.Add(obj.LineWidthShortTerm);
            m_arrLineWidth.Add(obj.LineWidthMidTerm);
            m_arrLineWidth.Add(obj.LineWidthLongTerm);

            // Reads the flag of obj.
            m_bVisible = obj.VisibleExponentiation;
        }

        /// <summary>
        /// Writes 15 values in a fixed order: three toggles, three periods, three ARGB colors,
        /// three line styles and three widths. They are joined by the delimiter from js.bta(177),
        /// so 14 delimiters appear, and VisibleExponentiation is not written.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buf = new StringBuilder();
            string delim = js.bta(177);
            buf.Append(ToggShortTerm.ToString());
            buf.Append(delim).Append(ToggMidTerm.ToString());
            buf.Append(delim).Append(ToggLongTerm.ToString());
            // double.ToString uses the current culture, so the defaults read 5, 12 and 26, while a
            // period of 2.5 becomes 2,5 under a culture with a comma decimal separator. The
            // toggles before this are written as True or False.
            buf.Append(delim).Append(ParamShortTerm.ToString());
            buf.Append(delim).Append(ParamMidTerm.ToString());
            buf.Append(delim).Append(ParamLongTerm.ToString());
            buf.Append(delim).Append(ColorShortTerm.ToArgb().ToString());
            buf.Append(delim).Append(ColorMidTerm.ToArgb().ToString());
            buf.Append(delim).Append(ColorLongTerm.ToArgb().ToString());
            buf.Append(delim).Append(LineShortTerm.ToString());
            buf.Append(delim).Append(LineMidTerm.ToString());
            buf.Append(delim).Append(LineLongTerm.ToString());

            buf.Append(delim).Append(LineWidthShortTerm.ToString());
            buf.Append(delim).Append(LineWidthMidTerm.ToString());
            buf.Append(delim).Append(LineWidthLongTerm.ToString());

            return buf.ToString();
        }
    }
}
