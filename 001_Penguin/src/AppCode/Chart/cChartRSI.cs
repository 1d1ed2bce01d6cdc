/*
 * Holds the user-set options for one chart panel: three term lines (short, mid, long), each with
 * an on/off toggle, a numeric parameter, a colour, a line style and a width, plus an advanced
 * block of five extra lines, each with a show flag, a whole-number value, a colour and a line
 * type. Every Color property is paired with an int ARGB property, so XML serialization stores the
 * int and skips the Color. The constructors set the defaults and copy the chart ID into the
 * inherited m_iGUIID. transferData copies another instance's values into the inherited lists in a
 * fixed order, and ToString flattens the options into one separated string of 36 fields.
 */
using System.Drawing;
using System.Text;

using System.Xml.Serialization;
using System.Linq;
using System.Windows.Forms;





using static Penguin.js;
namespace Penguin.AppCode.Chart
{
    public class cChartRSI : cChartSetting
    {
        /// <summary>
        /// XmlSerializer skips this Color, and ColorShortTermRGB carries the value instead; both
        /// properties read and write the same backing field.
        /// </summary>
        [XmlIgnore]
        public Color ColorShortTerm
        {
            get { return colorShortTerm; }
            set { colorShortTerm = value; }
        }
        /// <summary>
        /// Stores the colour as a signed 32-bit ARGB int, and setting it rebuilds the Color with
        /// Color.FromArgb; for example, -65536 (0xFFFF0000) gives opaque red, and any value with
        /// alpha 0 gives a fully transparent colour.
        /// </summary>
        public int ColorShortTermRGB
        {
            get { return colorShortTerm.ToArgb(); }
            set { colorShortTerm = Color.FromArgb(value); }
        }


        /// <summary>
        /// Same XML pairing as the short-term colour: this Color is ignored and ColorMidTermRGB is
        /// what gets written and read back.
        /// </summary>
        [XmlIgnore]
        public Color ColorMidTerm
        {
            get { return colorMidTerm; ; }
            set { colorMidTerm = value; }
        }
        public int ColorMidTermRGB
        {
            get { return colorMidTerm.ToArgb(); }
            set { colorMidTerm = Color.FromArgb(value); }
        }


        /// <summary>
        /// Same XML pairing again, with ColorLongTermRGB as the serialized form.
        /// </summary>
        [XmlIgnore]
        public Color ColorLongTerm
        {
            get { return colorLongTerm; }
            set { colorLongTerm = value; }
        }
        public int ColorLongTermRGB
        {
            get { return colorLongTerm.ToArgb(); }
            set { colorLongTerm = Color.FromArgb(value); }
        }


        public bool ToggShortTerm
        {
            get { return toggShortTerm; }
            set { toggShortTerm = value; }
        }


        public bool ToggMidTerm
        {
            get { return toggMidTerm; }
            set { toggMidTerm = value; }
        }

        public bool ToggLongTerm
        {
            get { return toggLongTerm; }
            set { toggLongTerm = value; }
        }


        public double ParamShortTerm
        {
            get { return paramShortTerm; }
            set { paramShortTerm = value; }
        }

        public double ParamMidTerm
        {
            get { return paramMidTerm; }
            set { paramMidTerm = value; }
        }

        public double ParamLongTerm
        {
            get { return paramLongTerm; }
            set { paramLongTerm = value; }
        }



        /// <summary>
        /// Line-style codes for the three term lines start at 0, and no constructor changes them.
        /// transferData puts them in m_arrLineStyle at positions 0–2, ahead of the five
        /// LineTypeLine values.
        /// </summary>
        public int LineShortTerm
        {
            get { return lineShortTerm; }
            set { lineShortTerm = value; }
        }

        public int LineMidTerm
        {
            get { return lineMidTerm; }
            set { lineMidTerm = value; }
        }

        public int LineLongTerm
        {
            get { return lineLongTerm; }
            set { lineLongTerm = value; }
        }


        public int LineWidthShortTerm
        {
            get { return lineWidthShortTerm; }
            set { lineWidthShortTerm = value; }
        }

        public int LineWidthMidTerm
        {
            get { return lineWidthMidTerm; }
            set { lineWidthMidTerm = value; }
        }
        public int LineWidthLongTerm
        {
            get { return lineWidthLongTerm; }
            set { lineWidthLongTerm = value; }
        }



        /// <summary>
        /// The setter writes both the private ID and the inherited m_iGUIID, so the two stay equal.
        /// The property is public and not XML-ignored, so deserializing also restores the GUI ID.
        /// </summary>
        public int CHARTRSIID
        {
            get { return cCHARTRSIID; }
            set { m_iGUIID = cCHARTRSIID = value; }
        }



        /// <summary>
        /// Initial colours come from bta lookups. Every constructor except cChartRSI(EventCentral)
        /// replaces them with its own lookups, so these initializers last only for that one
        /// constructor.
        /// </summary>
        private Color colorShortTerm = ColorTranslator.FromHtml(bta(305479));
        private Color colorMidTerm = ColorTranslator.FromHtml(bta(305487));
        private Color colorLongTerm = ColorTranslator.FromHtml(bta(305463));

        /// <summary>
        /// No initializer or constructor sets this flag, so the mid-term line starts off while the
        /// short-term and long-term lines start on.
        /// </summary>
        private bool toggMidTerm;

        private bool toggShortTerm = true;
        private bool toggLongTerm = true;

        /// <summary>
        /// Default values 9, 14 and 42 are stored as double, unlike the int values of the five
        /// advanced lines.
        /// </summary>
        private double paramShortTerm = 9;
        private double paramMidTerm = 14;
        private double paramLongTerm = 42;


        private int lineShortTerm;
        private int lineMidTerm;
        private int lineLongTerm;

        private int lineWidthShortTerm = 1;
        private int lineWidthMidTerm = 1;
        private int lineWidthLongTerm = 1;

        /// <summary>
        /// The default ID 10 becomes m_iGUIID unless a constructor argument or the CHARTRSIID
        /// setter gives another.
        /// </summary>
        private int cCHARTRSIID = 10;

        /// <summary>
        /// Starts false. transferData puts it into m_arrToggles at position 3, right after the
        /// three term toggles.
        /// </summary>
        private bool show_advance_setting;
        public bool Show_advance_setting
        {
            get { return show_advance_setting; }
            set { show_advance_setting = value; }
        }
        private bool show_line1 = true;
        public bool Show_line1
        {
            get { return show_line1; }
            set { show_line1 = value; }
        }
        [XmlIgnore]
        public Color ColorLine1
        {
            get { return colorLine1; }
            set { colorLine1 = value; }
        }
        public int ColorLine1RGB
        {
            get { return colorLine1.ToArgb(); }
            set { colorLine1 = Color.FromArgb(value); }
        }

        /// <summary>
        /// All five advanced lines start from the same colour lookup in their initializers.
        /// </summary>
        private Color colorLine1 = ColorTranslator.FromHtml(bta(305471));

        private int paramLine1 = 70;
        public int ParamLine1
        {
            get { return paramLine1; }
            set { paramLine1 = value; }
        }

        private int lineTypeLine1;
        public int LineTypeLine1
        {
            get { return lineTypeLine1; }
            set { lineTypeLine1 = value; }
        }

        private bool show_line2 = true;
        public bool Show_line2
        {
            get { return show_line2; }
            set { show_line2 = value; }
        }
        [XmlIgnore]
        public Color ColorLine2
        {
            get { return colorLine2; }
            set { colorLine2 = value; }
        }
        public int ColorLine2RGB
        {
            get { return colorLine2.ToArgb(); }
            set { colorLine2 = Color.FromArgb(value); }
        }

        private Color colorLine2 = ColorTranslator.FromHtml(bta(305471));

        private int lineTypeLine2;
        public int LineTypeLine2
        {
            get { return lineTypeLine2; }
            set { lineTypeLine2 = value; }
        }


        private bool show_line3 = true;
        private bool show_line4;
        private bool show_line5;

        public bool Show_line3
        {
            get { return show_line3; }
            set { show_line3 = value; }
        }

        public bool Show_line4
        {
            get { return show_line4; }
            set { show_line4 = value; }
        }

        public bool Show_line5
        {
            get { return show_line5; }
            set { show_line5 = value; }
        }


        private int paramLine2 = 50;
        private int paramLine4 = 20;
        private int paramLine5 = 10;

        public int ParamLine2
        {
            get { return paramLine2; }
            set { paramLine2 = value; }
        }

        public int ParamLine4
        {
            get { return paramLine4; }
            set { paramLine4 = value; }
        }

        public int ParamLine5
        {
            get { return paramLine5; }
            set { paramLine5 = value; }
        }


        /// <summary>
        /// Colours 4 and 5 follow the same XML pairing: the Color is ignored and the ...RGB int is
        /// serialized.
        /// </summary>
        [XmlIgnore]
        public Color ColorLine4
        {
            get { return colorLine4; }
            set { colorLine4 = value; }
        }
        public int ColorLine4RGB
        {
            get { return colorLine4.ToArgb(); }
            set { colorLine4 = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color ColorLine5
        {
            get { return colorLine5; }
            set { colorLine5 = value; }
        }
        public int ColorLine5RGB
        {
            get { return colorLine5.ToArgb(); }
            set { colorLine5 = Color.FromArgb(value); }
        }


        [XmlIgnore]
        public Color ColorLine3
        {
            get { return colorLine3; }
            set { colorLine3 = value; }
        }
        public int ColorLine3RGB
        {
            get { return colorLine3.ToArgb(); }
            set { colorLine3 = Color.FromArgb(value); }
        }



        private Color colorLine4 = ColorTranslator.FromHtml(bta(305471));
        private Color colorLine5 = ColorTranslator.FromHtml(bta(305471));

        private Color colorLine3 = ColorTranslator.FromHtml(bta(305471));

        private int paramLine3 = 30;
        public int ParamLine3
        {
            get { return paramLine3; }
            set { paramLine3 = value; }
        }
        private int lineTypeLine3;
        public int LineTypeLine3
        {
            get { return lineTypeLine3; }
            set { lineTypeLine3 = value; }
        }
        private int lineTypeLine4;
        public int LineTypeLine4
        {
            get { return lineTypeLine4; }
            set { lineTypeLine4 = value; }
        }
        private int lineTypeLine5;
        public int LineTypeLine5
        {
            get { return lineTypeLine5; }
            set { lineTypeLine5 = value; }
        }
        /// <summary>
        /// Starts false. transferData copies this value into the inherited m_bVisible.
        /// </summary>
        private bool visibleChartRSI;
        public bool VisibleChartRSI
        {
            get { return visibleChartRSI; }
            set { visibleChartRSI = value; }
        }
        /// <summary>
        /// Static, so every cChartRSI shares one EventCentral reference, and each constructor that
        /// takes one replaces the value that all instances see.
        /// </summary>
        private static EventCentral m_eventCentral;
        /// <summary>
        /// Keeps the field-initializer defaults, passes the EventCentral to cChartSetting and sets
        /// m_iGUIID to the default ID 10.
        /// </summary>
        public cChartRSI(EventCentral _eventCentral)
            : base(_eventCentral)
        {

            m_eventCentral = _eventCentral;

            m_iGUIID = cCHARTRSIID;
        }
        /// <summary>
        /// Resets every default, with its own colour lookups, and then takes chartID. So the passed
        /// ID, not 10, ends up in both cCHARTRSIID and m_iGUIID; for example, chartID 25 gives
        /// m_iGUIID 25.
        /// </summary>
        public cChartRSI(EventCentral _eventCentral, int chartID)
            : base(_eventCentral)
        {
            colorShortTerm = ColorTranslator.FromHtml(bta(305447));
            colorMidTerm = ColorTranslator.FromHtml(bta(305455));
            colorLongTerm = ColorTranslator.FromHtml(bta(305431));

            toggShortTerm = true;

            toggLongTerm = true;
            paramShortTerm = 9;
            paramMidTerm = 14;
            paramLongTerm = 42;

            lineWidthShortTerm = 1;
            lineWidthMidTerm = 1;
            lineWidthLongTerm = 1;
            cCHARTRSIID = 10;

            show_line1 = true;
            colorLine1 = ColorTranslator.FromHtml(bta(305439));
            paramLine1 = 70;

            show_line2 = true;
            colorLine2 = ColorTranslator.FromHtml(bta(305439));

            show_line3 = true;
            paramLine2 = 50;
            paramLine4 = 20;
            paramLine5 = 10;
            colorLine4 = ColorTranslator.FromHtml(bta(305439));
            colorLine5 = ColorTranslator.FromHtml(bta(305439));

            colorLine3 = ColorTranslator.FromHtml(bta(305439));
            paramLine3 = 30;


            cCHARTRSIID = chartID;
            m_eventCentral = _eventCentral;
            m_iGUIID = cCHARTRSIID;

        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor like this one. It implicitly
        /// calls cChartSetting's parameterless constructor, so no EventCentral is passed and the
        /// static m_eventCentral keeps whatever an earlier constructor stored.
        /// </summary>
        public cChartRSI()
        {
            colorShortTerm = ColorTranslator.FromHtml(bta(305415));
            colorMidTerm = ColorTranslator.FromHtml(bta(305423));
            colorLongTerm = ColorTranslator.FromHtml(bta(305655));

            toggShortTerm = true;

            toggLongTerm = true;
            paramShortTerm = 9;
            paramMidTerm = 14;
            paramLongTerm = 42;

            lineWidthShortTerm = 1;
            lineWidthMidTerm = 1;
            lineWidthLongTerm = 1;
            cCHARTRSIID = 10;

            show_line1 = true;
            colorLine1 = ColorTranslator.FromHtml(bta(305663));
            paramLine1 = 70;

            show_line2 = true;
            colorLine2 = ColorTranslator.FromHtml(bta(305663));

            show_line3 = true;
            paramLine2 = 50;
            paramLine4 = 20;
            paramLine5 = 10;
            colorLine4 = ColorTranslator.FromHtml(bta(305663));
            colorLine5 = ColorTranslator.FromHtml(bta(305663));

            colorLine3 = ColorTranslator.FromHtml(bta(305663));
            paramLine3 = 30;


            // Must run after cCHARTRSIID is assigned so that m_iGUIID picks up 10.
            Initialize();
        }
        /// <summary>
        /// Uses the same defaults as the parameterless constructor, with its own colour lookups,
        /// and no EventCentral.
        /// </summary>
        public cChartRSI(int chartID)
        {
            colorShortTerm = ColorTranslator.FromHtml(bta(305639));
            colorMidTerm = ColorTranslator.FromHtml(bta(305647));
            colorLongTerm = ColorTranslator.FromHtml(bta(305623));

            toggShortTerm = true;

            toggLongTerm = true;
            paramShortTerm = 9;
            paramMidTerm = 14;
            paramLongTerm = 42;

            lineWidthShortTerm = 1;
            lineWidthMidTerm = 1;
            lineWidthLongTerm = 1;
            cCHARTRSIID = 10;

            show_line1 = true;
            colorLine1 = ColorTranslator.FromHtml(bta(305631));
            paramLine1 = 70;

            show_line2 = true;
            colorLine2 = ColorTranslator.FromHtml(bta(305631));

            show_line3 = true;
            paramLine2 = 50;
            paramLine4 = 20;
            paramLine5 = 10;
            colorLine4 = ColorTranslator.FromHtml(bta(305631));
            colorLine5 = ColorTranslator.FromHtml(bta(305631));

            colorLine3 = ColorTranslator.FromHtml(bta(305631));
            paramLine3 = 30;


            cCHARTRSIID = chartID;


            // Called last, so m_iGUIID receives chartID rather than the default 10.
            Initialize();
        }
        /// <summary>
        /// Only copies the current ID into the inherited m_iGUIID, so callers must set cCHARTRSIID
        /// first.
        /// </summary>
        void Initialize()
        {
            m_iGUIID = cCHARTRSIID;
        }

        /// <summary>
        /// Calls ReNewArrayList and then appends obj's values to the inherited lists. Each call
        /// adds 9 toggles, 8 params, 8 colours, 8 line styles and 3 widths, and positions matter.
        /// For example, m_arrParams holds ParamShortTerm, ParamMidTerm and ParamLongTerm at 0–2 and
        /// ParamLine1 to ParamLine5 at 3–7.
        /// </summary>
        public void transferData(cChartRSI obj)
        {
            ReNewArrayList();
            m_arrToggles.Add(obj.ToggShortTerm);
            m_arrToggles.Add(obj.ToggMidTerm);
            m_arrToggles.Add(obj.ToggLongTerm);

            m_arrParams.Add(obj.ParamShortTerm);
            m_arrParams.Add(obj.ParamMidTerm);
            m_arrParams.Add(obj.ParamLongTerm);

            m_arrColors.Add(obj.ColorShortTerm);
            m_arrColors.Add(obj.ColorMidTerm);
            m_arrColors.Add(obj.ColorLongTerm);

            m_arrLineStyle.Add(obj.LineShortTerm);
            m_arrLineStyle.Add(obj.LineMidTerm);
            m_arrLineStyle.Add(obj.LineLongTerm);
            // advance setting
            m_arrToggles.Add(obj.Show_advance_setting);
            m_arrToggles.Add(obj.Show_line1);
            m_arrToggles.Add(obj.Show_line2);
            m_arrToggles.Add(obj.Show_line3);
            m_arrToggles.Add(obj.Show_line4);
            m_arrToggles.Add(obj.Show_line5);

            m_arrParams.Add(obj.ParamLine1);
            m_arrParams.Add(obj.ParamLine2);
            m_arrParams.Add(obj.ParamLine3);
            m_arrParams.Add(obj.ParamLine4);
            m_arrParams.Add(obj.ParamLine5);

            m_arrColors.Add(obj.ColorLine1);
            m_arrColors.Add(obj.ColorLine2);
            m_arrColors.Add(obj.ColorLine3);
            m_arrColors.Add(obj.ColorLine4);
            m_arrColors.Add(obj.ColorLine5);

            // Widths and line types alternate only in the source; they go to separate lists.
            // m_arrLineWidth ends up as the short, mid and long widths, and m_arrLineStyle
            // continues with LineTypeLine1 to LineTypeLine5 at positions 3–7.
            m_arrLineStyle.Add(obj.LineTypeLine1);
            m_arrLineWidth.Add(obj.LineWidthShortTerm);
            m_arrLineStyle.Add(obj.LineTypeLine2);
            m_arrLineWidth.Add(obj.LineWidthMidTerm);
            m_arrLineStyle.Add(obj.LineTypeLine3);
            m_arrLineWidth.Add(obj.LineWidthLongTerm);
            m_arrLineStyle.Add(obj.LineTypeLine4);
            m_arrLineStyle.Add(obj.LineTypeLine5);

            // Visibility comes from obj, like the lists above.
            m_bVisible = obj.VisibleChartRSI;



        }
        /// <summary>
        /// Joins 36 values, putting the separator before every value after the first, so the string
        /// has no leading or trailing separator. Bools print as True or False, colours as signed
        /// ARGB ints, and the doubles in the current culture's format: 9 prints as "9", but a
        /// fractional value may use a comma in some locales. The order differs from transferData:
        /// line types come before widths, and the three widths close the string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbReturn = new StringBuilder();
            // The separator comes from a bta lookup, so any code that splits this string must use
            // the same value.
            string gsCom = bta(305607);
            sbReturn.Append(ToggShortTerm.ToString()); // 0  
            sbReturn.Append(gsCom).Append(ToggMidTerm.ToString()); // 1
            sbReturn.Append(gsCom).Append(ToggLongTerm.ToString()); //2

            sbReturn.Append(gsCom).Append(ParamShortTerm.ToString()); // 3
            sbReturn.Append(gsCom).Append(ParamMidTerm.ToString()); //4
            sbReturn.Append(gsCom).Append(ParamLongTerm.ToString()); // 5

            sbReturn.Append(gsCom).Append(ColorShortTerm.ToArgb().ToString());// 6
            sbReturn.Append(gsCom).Append(ColorMidTerm.ToArgb().ToString()); // 7
            sbReturn.Append(gsCom).Append(ColorLongTerm.ToArgb().ToString()); //8

            sbReturn.Append(gsCom).Append(LineShortTerm.ToString()); // 9
            sbReturn.Append(gsCom).Append(LineMidTerm.ToString()); // 10
            sbReturn.Append(gsCom).Append(LineLongTerm.ToString()); // 11
            // advance setting
            sbReturn.Append(gsCom).Append(Show_advance_setting.ToString()); // 12
            sbReturn.Append(gsCom).Append(Show_line1.ToString()); // 13
            sbReturn.Append(gsCom).Append(Show_line2.ToString()); // 14
            sbReturn.Append(gsCom).Append(Show_line3.ToString()); // 15
            sbReturn.Append(gsCom).Append(Show_line4.ToString()); // 16
            sbReturn.Append(gsCom).Append(Show_line5.ToString()); // 17

            sbReturn.Append(gsCom).Append(ParamLine1.ToString()); // 18 
            sbReturn.Append(gsCom).Append(ParamLine2.ToString()); //19
            sbReturn.Append(gsCom).Append(ParamLine3.ToString()); // 20
            sbReturn.Append(gsCom).Append(ParamLine4.ToString()); // 21
            sbReturn.Append(gsCom).Append(ParamLine5.ToString()); // 22

            sbReturn.Append(gsCom).Append(ColorLine1.ToArgb().ToString()); // 23 
            sbReturn.Append(gsCom).Append(ColorLine2.ToArgb().ToString()); //24
            sbReturn.Append(gsCom).Append(ColorLine3.ToArgb().ToString()); // 25
            sbReturn.Append(gsCom).Append(ColorLine4.ToArgb().ToString()); // 26
            sbReturn.Append(gsCom).Append(ColorLine5.ToArgb().ToString()); // 27

            sbReturn.Append(gsCom).Append(LineTypeLine1.ToString()); // 28
            sbReturn.Append(gsCom).Append(LineTypeLine2.ToString()); // 29
            sbReturn.Append(gsCom).Append(LineTypeLine3.ToString()); // 30
            sbReturn.Append(gsCom).Append(LineTypeLine4.ToString()); // 31
            sbReturn.Append(gsCom).Append(LineTypeLine5.ToString()); // 32

            sbReturn.Append(gsCom).Append(LineWidthShortTerm.ToString()); // 33
            sbReturn.Append(gsCom).Append(LineWidthMidTerm.ToString()); // 34
            sbReturn.Append(gsCom).Append(LineWidthLongTerm.ToString()); // 35

            return sbReturn.ToString();
        }

    }
}
