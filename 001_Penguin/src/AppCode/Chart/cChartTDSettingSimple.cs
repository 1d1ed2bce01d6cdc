/*
 * Holds the settings for eight chart lines: short, mid and long term plus terms A to E. Each line
 * has a toggle, a period parameter, a shift parameter, a color, a line style and a line width. The
 * class also stores an int UsageRate with a companion enum of Close, Open, High and Low, an
 * advanced-setting flag and a visibility flag. Colors are hidden from XmlSerializer and saved
 * through int ARGB properties. transferData copies another instance's values into the base class
 * lists, eight per list and sixteen in m_arrParams, and ToString flattens a subset of them into
 * one delimited string.
 */
using System.Text;
using System.Drawing;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// 補助移動設定用class
    /// </summary>
    public class cCharttdSettingSimple : cChartSetting
    {
        /// <summary>
        /// Members take the values 0 Close, 1 Open, 2 High and 3 Low by declaration order. The
        /// class stores UsageRate as a plain int and never casts it, so any int, including values
        /// outside 0 to 3, is kept as given.
        /// </summary>
        public enum UsageRateEnum
        {
            Close,
            Open,
            High,
            Low,
        }

        /// <summary>
        /// The mid-term and A to E toggles have no initializer and start false, so a new instance
        /// has only short and long term switched on. All eight line style fields start at 0.
        /// </summary>
        private bool toggMidTerm;
        private bool toggATerm;
        private bool toggBTerm;
        private bool toggCTerm;
        private bool toggDTerm;
        private bool toggETerm;

        private int lineShortTerm;
        private int lineLongTerm;
        private int lineMidTerm;
        private int lineATerm;
        private int lineBTerm;
        private int lineCTerm;
        private int lineDTerm;
        private int lineETerm;

        /// <summary>
        /// Shifts for short, mid, long, A and B start at 0, while C, D and E get 3, 5 and 5 from
        /// their initializers further down.
        /// </summary>
        private double paramShiftShortTerm ;
        private double paramShiftMidTerm ;
        private double paramShiftLongTerm ;
        private double paramShiftATerm ;
        private double paramShiftBTerm ;
        private int usageRate;
        /// <summary>
        /// Only stored and exposed through IsCheckAdvanceSetting; neither transferData nor ToString
        /// reads it.
        /// </summary>
        private bool isCheckAdvanceSetting;

        private bool visibleSimple;

        /// <summary>
        /// Excluded from XML; the color is saved and restored through ColorShortTermRGB instead.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color ColorShortTerm { get { return colorShortTerm; } set { colorShortTerm = value; } }
        /// <summary>
        /// ToArgb packs alpha, red, green and blue into one signed int, so opaque white is saved as
        /// -1. The setter rebuilds the color with FromArgb, which keeps the ARGB value but drops
        /// any known-color name.
        /// </summary>
        public int ColorShortTermRGB
        {
            get { return colorShortTerm.ToArgb(); }
            set { colorShortTerm = System.Drawing.Color.FromArgb(value); }
        }
        [XmlIgnore]
        public System.Drawing.Color ColorMidTerm { get { return colorMidTerm; } set { colorMidTerm = value; } }
        public int ColorMidTermRGB
        {
            get { return colorMidTerm.ToArgb(); }
            set { colorMidTerm = System.Drawing.Color.FromArgb(value); }
        }
        [XmlIgnore]
        public System.Drawing.Color ColorLongTerm { get { return colorLongTerm; } set { colorLongTerm = value; } }
        public int ColorLongTermRGB
        {
            get { return colorLongTerm.ToArgb(); }
            set { colorLongTerm = System.Drawing.Color.FromArgb(value); }
        }
        /// <summary>
        /// Terms A to E repeat the same pattern of an XML-ignored Color plus a serialized ARGB int,
        /// one pair per term.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color ColorATerm { get { return colorATerm; } set { colorATerm = value; } }
        public int ColorATermRGB
        {
            get { return colorATerm.ToArgb(); }
            set { colorATerm = System.Drawing.Color.FromArgb(value); }
        }
        [XmlIgnore]
        public System.Drawing.Color ColorBTerm { get { return colorBTerm; } set { colorBTerm = value; } }
        public int ColorBTermRGB
        {
            get { return colorBTerm.ToArgb(); }
            set { colorBTerm = System.Drawing.Color.FromArgb(value); }
        }
        [XmlIgnore]
        public System.Drawing.Color ColorCTerm { get { return colorCTerm; } set { colorCTerm = value; } }
        public int ColorCTermRGB
        {
            get { return colorCTerm.ToArgb(); }
            set { colorCTerm = System.Drawing.Color.FromArgb(value); }
        }
        [XmlIgnore]
        public System.Drawing.Color ColorDTerm { get { return colorDTerm; } set { colorDTerm = value; } }
        public int ColorDTermRGB
        {
            get { return colorDTerm.ToArgb(); }
            set { colorDTerm = System.Drawing.Color.FromArgb(value); }
        }
        [XmlIgnore]
        public System.Drawing.Color ColorETerm { get { return colorETerm; } set { colorETerm = value; } }
        public int ColorETermRGB
        {
            get { return colorETerm.ToArgb(); }
            set { colorETerm = System.Drawing.Color.FromArgb(value); }
        }
        /// <summary>
        /// Only short and long start true; an instance restored by XmlSerializer takes whatever
        /// values the XML holds for the others.
        /// </summary>
        public bool ToggShortTerm { get { return toggShortTerm; } set { toggShortTerm = value; } }
        public bool ToggMidTerm { get { return toggMidTerm; } set { toggMidTerm = value; } }
        public bool ToggLongTerm { get { return toggLongTerm; } set { toggLongTerm = value; } }
        public bool ToggATerm { get { return toggATerm; } set { toggATerm = value; } }
        public bool ToggBTerm { get { return toggBTerm; } set { toggBTerm = value; } }
        public bool ToggCTerm { get { return toggCTerm; } set { toggCTerm = value; } }
        public bool ToggDTerm { get { return toggDTerm; } set { toggDTerm = value; } }
        public bool ToggETerm { get { return toggETerm; } set { toggETerm = value; } }
        /// <summary>
        /// Period defaults are 5, 13 and 21 for short, mid and long, and 75, 200, 3, 7 and 25 for A
        /// to E. They are doubles, so fractional periods are stored unchanged.
        /// </summary>
        public double ParamShortTerm { get { return paramShortTerm; } set { paramShortTerm = value; } }
        public double ParamMidTerm { get { return paramMidTerm; } set { paramMidTerm = value; } }
        public double ParamLongTerm { get { return paramLongTerm; } set { paramLongTerm = value; } }
        public double ParamATerm { get { return paramATerm; } set { paramATerm = value; } }
        public double ParamBTerm { get { return paramBTerm; } set { paramBTerm = value; } }
        public double ParamCTerm { get { return paramCTerm; } set { paramCTerm = value; } }
        public double ParamDTerm { get { return paramDTerm; } set { paramDTerm = value; } }
        public double ParamETerm { get { return paramETerm; } set { paramETerm = value; } }
        public int LineShortTerm { get { return lineShortTerm; } set { lineShortTerm = value; } }
        public int LineMidTerm { get { return lineMidTerm; } set { lineMidTerm = value; } }
        public int LineLongTerm { get { return lineLongTerm; } set { lineLongTerm = value; } }
        public int LineATerm { get { return lineATerm; } set { lineATerm = value; } }
        public int LineBTerm { get { return lineBTerm; } set { lineBTerm = value; } }
        public int LineCTerm { get { return lineCTerm; } set { lineCTerm = value; } }
        public int LineDTerm { get { return lineDTerm; } set { lineDTerm = value; } }
        public int LineETerm { get { return lineETerm; } set { lineETerm = value; } }
        public int LineWidthShortTerm { get { return lineWidthShortTerm; } set { lineWidthShortTerm = value; } }
        public int LineWidthMidTerm { get { return lineWidthMidTerm; } set { lineWidthMidTerm = value; } }
        public int LineWidthLongTerm { get { return lineWidthLongTerm; } set { lineWidthLongTerm = value; } }
        public int LineWidthATerm { get { return lineWidthATerm; } set { lineWidthATerm = value; } }
        public int LineWidthBTerm { get { return lineWidthBTerm; } set { lineWidthBTerm = value; } }
        public int LineWidthCTerm { get { return lineWidthCTerm; } set { lineWidthCTerm = value; } }
        public int LineWidthDTerm { get { return lineWidthDTerm; } set { lineWidthDTerm = value; } }
        public int LineWidthETerm { get { return lineWidthETerm; } set { lineWidthETerm = value; } }

        /// <summary>
        /// ToString leaves out all eight shift parameters. They leave this object only through
        /// these properties and through the second half of m_arrParams filled by transferData.
        /// </summary>
        public double ParamShiftShortTerm { get { return paramShiftShortTerm; } set { paramShiftShortTerm = value; } }
        public double ParamShiftMidTerm { get { return paramShiftMidTerm; } set { paramShiftMidTerm = value; } }
        public double ParamShiftLongTerm { get { return paramShiftLongTerm; } set { paramShiftLongTerm = value; } }
        public bool IsCheckAdvanceSetting {
			get { return isCheckAdvanceSetting; } 
			set { isCheckAdvanceSetting = value; } 
		}
        public double ParamShiftATerm { get { return paramShiftATerm; } set { paramShiftATerm = value; } }
        public double ParamShiftBTerm { get { return paramShiftBTerm; } set { paramShiftBTerm = value; } }
        public double ParamShiftCTerm { get { return paramShiftCTerm; } set { paramShiftCTerm = value; } }
        public double ParamShiftDTerm { get { return paramShiftDTerm; } set { paramShiftDTerm = value; } }
        public double ParamShiftETerm { get { return paramShiftETerm; } set { paramShiftETerm = value; } }
        /// <summary>
        /// Typed as int rather than UsageRateEnum. transferData copies it into this instance's own
        /// field rather than into a base list.
        /// </summary>
        public int UsageRate { get { return usageRate; } set { usageRate = value; } }

        /// <summary>
        /// transferData copies this into the base m_bVisible; ToString does not write it.
        /// </summary>
        public bool VisibleSimple { get { return visibleSimple; } set { visibleSimple = value; } }

        /// <summary>
        /// Both constructors copy this into m_iGUIID. It is public static and not readonly, so any
        /// assignment to it changes the identifier given to instances built afterward.
        /// </summary>
        public static int CChartTDSETTINGSIMPLE_GUIID = 3;

        /// <summary>
        /// ColorTranslator.FromHtml parses these starting colors from the strings js.bta returns
        /// for these indexes. They stay in effect only for the EventCentral constructor, because
        /// the parameterless constructor overwrites all eight.
        /// </summary>
        private Color colorShortTerm = ColorTranslator.FromHtml(js.bta(170));
        private Color colorMidTerm = ColorTranslator.FromHtml(js.bta(174));
        private Color colorLongTerm = ColorTranslator.FromHtml(js.bta(166));

        private Color colorATerm = ColorTranslator.FromHtml(js.bta(162));
        private Color colorBTerm = ColorTranslator.FromHtml(js.bta(172));
        private Color colorCTerm = ColorTranslator.FromHtml(js.bta(173));
        private Color colorDTerm = ColorTranslator.FromHtml(js.bta(175));
        private Color colorETerm = ColorTranslator.FromHtml(js.bta(150));

        private bool toggLongTerm = true;
        private bool toggShortTerm = true;

        /// <summary>
        /// These initializers run before either constructor body, so the EventCentral constructor,
        /// which assigns none of them, keeps exactly these defaults.
        /// </summary>
        private double paramShortTerm = 5;
        private double paramMidTerm = 13;
        private double paramLongTerm = 21;

        private double paramATerm = 75;
        private double paramBTerm = 200;
        private double paramCTerm = 3;
        private double paramDTerm = 7;
        private double paramETerm = 25;

        /// <summary>
        /// The only shift fields with nonzero defaults; the other five stay at 0 unless set.
        /// </summary>
        private double paramShiftCTerm = 3;
        private double paramShiftDTerm = 5;
        private double paramShiftETerm = 5;

        private int lineWidthShortTerm = 1;
        private int lineWidthLongTerm = 1;
        private int lineWidthMidTerm = 1;
        private int lineWidthATerm = 1;
        private int lineWidthBTerm = 1;
        private int lineWidthCTerm = 1;
        private int lineWidthDTerm = 1;
        private int lineWidthETerm = 1;

        /// <summary>
        /// Static, so every instance of this class shares it, and each call of the EventCentral
        /// constructor overwrites it.
        /// </summary>
        private static EventCentral m_eventCentral = null;

        /// <summary>
        /// Passes the EventCentral to the base class and stores it in the shared static field. It
        /// sets the identifier directly instead of through Initialize.
        /// </summary>
        public cCharttdSettingSimple(EventCentral _eventCentral) : base(_eventCentral)
        {
            m_iGUIID = CChartTDSETTINGSIMPLE_GUIID;
            m_eventCentral = _eventCentral;
        }

        /// <summary>
        /// Replaces all eight initializer colors with colors parsed from other js.bta indexes and
        /// restates the numeric defaults with the same values. Apart from the base constructor
        /// called and m_eventCentral, instances from the two constructors therefore differ only in
        /// their starting colors.
        /// </summary>
        public cCharttdSettingSimple()
        {
            colorShortTerm = ColorTranslator.FromHtml(js.bta(168));
            colorMidTerm = ColorTranslator.FromHtml(js.bta(176));
            colorLongTerm = ColorTranslator.FromHtml(js.bta(182));
            colorATerm = ColorTranslator.FromHtml(js.bta(158));
            colorBTerm = ColorTranslator.FromHtml(js.bta(196));
            colorCTerm = ColorTranslator.FromHtml(js.bta(144));
            colorDTerm = ColorTranslator.FromHtml(js.bta(152));
            colorETerm = ColorTranslator.FromHtml(js.bta(145));
            toggLongTerm = true;
            toggShortTerm = true;
            paramShortTerm = 5;
            paramMidTerm = 13;
            paramLongTerm = 21;
            paramATerm = 75;
            paramBTerm = 200;
            paramCTerm = 3;
            paramDTerm = 7;
            paramETerm = 25;
            paramShiftCTerm = 3;
            paramShiftDTerm = 5;
            paramShiftETerm = 5;
            lineWidthShortTerm = 1;
            lineWidthLongTerm = 1;
            lineWidthMidTerm = 1;
            lineWidthATerm = 1;
            lineWidthBTerm = 1;
            lineWidthCTerm = 1;
            lineWidthDTerm = 1;
            lineWidthETerm = 1;

            // Sets m_iGUIID, matching what the other constructor does directly.
            Initialize();
        }

        private void Initialize()
        {
             m_iGUIID = CChartTDSETTINGSIMPLE_GUIID;
        }

        /// <summary>
        /// Reads obj's values, not this instance's fields, into the base lists. Toggles, colors,
        /// line styles and widths each get eight entries in short, mid, long, A, B, C, D, E order.
        /// A null obj throws NullReferenceException at the first property read.
        /// </summary>
        public void transferData(cCharttdSettingSimple obj)
        {
            ReNewArrayList();

            // The order of these Adds fixes each term's position, so in a list that starts empty
            // term A is at index 3 and term E at index 7.
            m_arrToggles.Add(obj.ToggShortTerm);
            m_arrToggles.Add(obj.ToggMidTerm);
            m_arrToggles.Add(obj.ToggLongTerm);
            m_arrToggles.Add(obj.ToggATerm);
            m_arrToggles.Add(obj.ToggBTerm);
            m_arrToggles.Add(obj.ToggCTerm);
            m_arrToggles.Add(obj.ToggDTerm);
            m_arrToggles.Add(obj.ToggETerm);

            m_arrParams.Add(obj.ParamShortTerm);
            m_arrParams.Add(obj.ParamMidTerm);
            m_arrParams.Add(obj.ParamLongTerm);
            m_arrParams.Add(obj.ParamATerm);
            m_arrParams.Add(obj.ParamBTerm);
            m_arrParams.Add(obj.ParamCTerm);
            m_arrParams.Add(obj.ParamDTerm);
            m_arrParams.Add(obj.ParamETerm);

            m_arrColors.Add(obj.ColorShortTerm);
            m_arrColors.Add(obj.ColorMidTerm);
            m_arrColors.Add(obj.ColorLongTerm);
            m_arrColors.Add(obj.ColorATerm);
            m_arrColors.Add(obj.ColorBTerm);
            m_arrColors.Add(obj.ColorCTerm);
            m_arrColors.Add(obj.ColorDTerm);
            m_arrColors.Add(obj.ColorETerm);

            m_arrLineStyle.Add(obj.LineShortTerm);
            m_arrLineStyle.Add(obj.LineMidTerm);
            m_arrLineStyle.Add(obj.LineLongTerm);
            m_arrLineStyle.Add(obj.LineATerm);
            m_arrLineStyle.Add(obj.LineBTerm);
            m_arrLineStyle.Add(obj.LineCTerm);
            m_arrLineStyle.Add(obj.LineDTerm);
            m_arrLineStyle.Add(obj.LineETerm);

            m_arrLineWidth.Add(obj.LineWidthShortTerm);
            m_arrLineWidth.Add(obj.LineWidthMidTerm);
            m_arrLineWidth.Add(obj.LineWidthLongTerm);
            m_arrLineWidth.Add(obj.LineWidthATerm);
            m_arrLineWidth.Add(obj.LineWidthBTerm);
            m_arrLineWidth.Add(obj.LineWidthCTerm);
            m_arrLineWidth.Add(obj.LineWidthDTerm);
            m_arrLineWidth.Add(obj.LineWidthETerm);

            // Shifts go into the same m_arrParams after the eight periods, in the same term order.
            // In a list that starts empty, the period of term C is at index 5 and its shift at 13
            // (8 + 5); with defaults both read 3.
            m_arrParams.Add(obj.ParamShiftShortTerm);
            m_arrParams.Add(obj.ParamShiftMidTerm);
            m_arrParams.Add(obj.ParamShiftLongTerm);
            m_arrParams.Add(obj.ParamShiftATerm);
            m_arrParams.Add(obj.ParamShiftBTerm);
            m_arrParams.Add(obj.ParamShiftCTerm);
            m_arrParams.Add(obj.ParamShiftDTerm);
            m_arrParams.Add(obj.ParamShiftETerm);

            // Reads the flag of obj.
            m_bVisible = obj.VisibleSimple;

            // Unlike the other values, the usage rate goes into this instance's own field. After
            // the call, UsageRate on this object reports obj's value, while the other properties
            // here keep their previous values.
            usageRate = obj.UsageRate;
        }

        /// <summary>
        /// Writes 40 values, eight each of toggles, periods, ARGB colors, line styles and widths,
        /// separated by 39 copies of the delimiter from js.bta(178). Shifts, UsageRate,
        /// IsCheckAdvanceSetting and VisibleSimple are not written.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buf = new StringBuilder();
            string delim = js.bta(178);
            // Toggles are written as True or False; with defaults the first eight values are True,
            // False, True and then five False.
            buf.Append(ToggShortTerm.ToString());
            buf.Append(delim).Append(ToggMidTerm.ToString());
            buf.Append(delim).Append(ToggLongTerm.ToString());
            buf.Append(delim).Append(ToggATerm.ToString());
            buf.Append(delim).Append(ToggBTerm.ToString());
            buf.Append(delim).Append(ToggCTerm.ToString());
            buf.Append(delim).Append(ToggDTerm.ToString());
            buf.Append(delim).Append(ToggETerm.ToString());
            // double.ToString uses the current culture, so with defaults these read 5, 13, 21, 75,
            // 200, 3, 7, 25, and a fractional period such as 2.5 may appear as 2,5.
            buf.Append(delim).Append(ParamShortTerm.ToString());
            buf.Append(delim).Append(ParamMidTerm.ToString());
            buf.Append(delim).Append(ParamLongTerm.ToString());
            buf.Append(delim).Append(ParamATerm.ToString());
            buf.Append(delim).Append(ParamBTerm.ToString());
            buf.Append(delim).Append(ParamCTerm.ToString());
            buf.Append(delim).Append(ParamDTerm.ToString());
            buf.Append(delim).Append(ParamETerm.ToString());
            // Colors are written as signed ARGB ints, the same numbers the matching RGB properties
            // return, so opaque white appears as -1.
            buf.Append(delim).Append(ColorShortTerm.ToArgb().ToString());
            buf.Append(delim).Append(ColorMidTerm.ToArgb().ToString());
            buf.Append(delim).Append(ColorLongTerm.ToArgb().ToString());
            buf.Append(delim).Append(ColorATerm.ToArgb().ToString());
            buf.Append(delim).Append(ColorBTerm.ToArgb().ToString());
            buf.Append(delim).Append(ColorCTerm.ToArgb().ToString());
            buf.Append(delim).Append(ColorDTerm.ToArgb().ToString());
            buf.Append(delim).Append(ColorETerm.ToArgb().ToString());
            // Line styles are written as their raw ints; with no value assigned they are all 0.
            buf.Append(delim).Append(LineShortTerm.ToString());
            buf.Append(delim).Append(LineMidTerm.ToString());
            buf.Append(delim).Append(LineLongTerm.ToString());
            buf.Append(delim).Append(LineATerm.ToString());
            buf.Append(delim).Append(LineBTerm.ToString());
            buf.Append(delim).Append(LineCTerm.ToString());
            buf.Append(delim).Append(LineDTerm.ToString());
            buf.Append(delim).Append(LineETerm.ToString());

            // Widths come last; with defaults these eight values are all 1.
            buf.Append(delim).Append(LineWidthShortTerm.ToString());
            buf.Append(delim).Append(LineWidthMidTerm.ToString());
            buf.Append(delim).Append(LineWidthLongTerm.ToString());
            buf.Append(delim).Append(LineWidthATerm.ToString());
            buf.Append(delim).Append(LineWidthBTerm.ToString());
            buf.Append(delim).Append(LineWidthCTerm.ToString());
            buf.Append(delim).Append(LineWidthDTerm.ToString());
            buf.Append(delim).Append(LineWidthETerm.ToString());

            return buf.ToString();
        }
    }
}
