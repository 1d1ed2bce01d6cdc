/*
 * Holds the display settings of a stochastic chart: on/off switches, periods, colours, line types
 * and widths for the %K, %D and slow %D lines, plus five numbered lines that each have a show
 * flag, an int value, a colour and a type. Each Color property is hidden from XML serialization
 * and is stored instead through a paired integer ARGB property. transferData copies another
 * instance's values into the base class lists and visibility flag, in a fixed order that readers
 * of those lists must index by position. ToString flattens the same values into one '&'-joined
 * string, though in a slightly different order. Each constructor leaves m_iGUIID equal to the
 * chart ID, and the CHARTTOCHASTICID setter keeps the two equal afterwards.
 */
#region Imports

using System;
using System.Drawing;
using System.Text;

#endregion Imports

namespace Penguin.AppCode.Chart
{
    public class cChartStochastic : cChartSetting
    {
        /// <summary>
        /// This field has no initializer, so the slow %D line starts switched off under every
        /// constructor, while %K and %D start on. The same holds for show_advance_setting,
        /// show_line4 and show_line5, and every line type field starts at 0.
        /// </summary>
        private bool toggleSlowPercentD;
        private int lineTypePercentD;
        private int lineTypePercentK;
        private int lineTypeSlowPercentD;
        private bool show_advance_setting;
        private int lineTypeLine1;
        private int lineTypeLine2;
        private bool show_line4;
        private bool show_line5;
        private int lineTypeLine3;
        private int lineTypeLine4;
        private int lineTypeLine5;

        /// <summary>
        /// This is kept apart from the base m_bVisible. Its setter writes only this field, and only
        /// transferData copies the value across to the base flag.
        /// </summary>
        private bool visibleChartStochastic;

        // default chart setting
        private bool togglePercentK = true;
        private bool togglePercentD = true;
        private double paramPercentK = 9;
        private double paramPercentD = 3;
        private double paramSlowPercentD = 3;
        /// <summary>
        /// Field initializers run before any constructor body. The parameterless and int
        /// constructors therefore overwrite these colours with their own sets, and only the
        /// EventCentral constructor keeps the values given here.
        /// </summary>
        private Color colorPercentK = ColorTranslator.FromHtml(@"#C4F603");
        private Color colorPercentD = ColorTranslator.FromHtml(@"#3799FF");
        private Color colorSlowPercentD = ColorTranslator.FromHtml(@"#FF4343");
        private int lineWidthPercentD = 1;
        private int lineWidthPercentK = 1;
        private int lineWidthSlowPercentD = 1;
        private bool show_line1 = true;
        private Color colorLine1 = ColorTranslator.FromHtml(@"#A9A9A9");
        /// <summary>
        /// The five line values default to 80, 50, 20, 10 and 5. They are ints, unlike the double
        /// periods above, and transferData puts both kinds into one list.
        /// </summary>
        private int paramLine1 = 80;
        private bool show_line2 = true;
        private Color colorLine2 = ColorTranslator.FromHtml(@"#A9A9A9");
        private bool show_line3 = true;
        private int paramLine2 = 50;
        private int paramLine3 = 20;
        private int paramLine4 = 10;
        private int paramLine5 = 5;
        private Color colorLine3 = ColorTranslator.FromHtml(@"#A9A9A9");
        private Color colorLine4 = ColorTranslator.FromHtml(@"#A9A9A9");
        private Color colorLine5 = ColorTranslator.FromHtml(@"#A9A9A9");
        // other variables
        private int cCHARTTOCHASTICID = 9;

        /// <summary>
        /// This field is static, so one value is shared by every cChartStochastic. Each
        /// construction through the EventCentral constructor replaces it for all instances, and the
        /// other two constructors leave it as it was.
        /// </summary>
        private static EventCentral m_eventCentral;

        #region Properties

        public bool TogglePercentK
        {
            get
            {
                return togglePercentK;
            }
            set
            {
                togglePercentK = value;
            }
        }

        public bool TogglePercentD
        {
            get
            {
                return togglePercentD;
            }
            set
            {
                togglePercentD = value;
            }
        }

        public bool ToggleSlowPercentD
        {
            get
            {
                return toggleSlowPercentD;
            }
            set
            {
                toggleSlowPercentD = value;
            }
        }

        /// <summary>
        /// The %K period is stored as a double, 9 by default. It is written with the current
        /// culture's number format in ToString, so a fractional value such as 9.5 may appear as
        /// "9,5".
        /// </summary>
        public double ParamPercentK
        {
            get
            {
                return paramPercentK;
            }
            set
            {
                paramPercentK = value;
            }
        }

        public double ParamPercentD
        {
            get
            {
                return paramPercentD;
            }
            set
            {
                paramPercentD = value;
            }
        }

        public double ParamSlowPercentD
        {
            get
            {
                return paramSlowPercentD;
            }
            set
            {
                paramSlowPercentD = value;
            }
        }

        /// <summary>
        /// XmlSerializer skips this Color. Its value is persisted through ColorPercentKRGB instead,
        /// and every colour below uses the same pairing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color ColorPercentK
        {
            get
            {
                return colorPercentK;
            }
            set
            {
                colorPercentK = value;
            }
        }

        /// <summary>
        /// The colour round-trips as a 32-bit ARGB int. An opaque colour has alpha 0xFF in the top
        /// byte, which sets the sign bit, so the stored number is negative. FromArgb gives back an
        /// unnamed colour with the same four components.
        /// </summary>
        public Int32 ColorPercentKRGB
        {
            get
            {
                return colorPercentK.ToArgb();
            }
            set
            {
                colorPercentK = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorPercentD
        {
            get
            {
                return colorPercentD;
            }
            set
            {
                colorPercentD = value;
            }
        }

        public Int32 ColorPercentDRGB
        {
            get
            {
                return colorPercentD.ToArgb();
            }
            set
            {
                colorPercentD = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorSlowPercentD
        {
            get
            {
                return colorSlowPercentD;
            }
            set
            {
                colorSlowPercentD = value;
            }
        }

        public Int32 ColorSlowPercentDRGB
        {
            get
            {
                return colorSlowPercentD.ToArgb();
            }
            set
            {
                colorSlowPercentD = Color.FromArgb(value);
            }
        }

        public int LineTypePercentD
        {
            get
            {
                return lineTypePercentD;
            }
            set
            {
                lineTypePercentD = value;
            }
        }

        public int LineTypePercentK
        {
            get
            {
                return lineTypePercentK;
            }
            set
            {
                lineTypePercentK = value;
            }
        }

        public int LineTypeSlowPercentD
        {
            get
            {
                return lineTypeSlowPercentD;
            }
            set
            {
                lineTypeSlowPercentD = value;
            }
        }

        public int LineWidthPercentD
        {
            get
            {
                return lineWidthPercentD;
            }
            set
            {
                lineWidthPercentD = value;
            }
        }

        public int LineWidthPercentK
        {
            get
            {
                return lineWidthPercentK;
            }
            set
            {
                lineWidthPercentK = value;
            }
        }

        public int LineWidthSlowPercentD
        {
            get
            {
                return lineWidthSlowPercentD;
            }
            set
            {
                lineWidthSlowPercentD = value;
            }
        }

        public bool Show_advance_setting
        {
            get
            {
                return show_advance_setting;
            }
            set
            {
                show_advance_setting = value;
            }
        }

        public bool Show_line1
        {
            get
            {
                return show_line1;
            }
            set
            {
                show_line1 = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorLine1
        {
            get
            {
                return colorLine1;
            }
            set
            {
                colorLine1 = value;
            }
        }

        public Int32 ColorLine1RGB
        {
            get
            {
                return colorLine1.ToArgb();
            }
            set
            {
                colorLine1 = Color.FromArgb(value);
            }
        }

        public int ParamLine1
        {
            get
            {
                return paramLine1;
            }
            set
            {
                paramLine1 = value;
            }
        }

        public int LineTypeLine1
        {
            get
            {
                return lineTypeLine1;
            }
            set
            {
                lineTypeLine1 = value;
            }
        }

        public bool Show_line2
        {
            get
            {
                return show_line2;
            }
            set
            {
                show_line2 = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorLine2
        {
            get
            {
                return colorLine2;
            }
            set
            {
                colorLine2 = value;
            }
        }

        public Int32 ColorLine2RGB
        {
            get
            {
                return colorLine2.ToArgb();
            }
            set
            {
                colorLine2 = Color.FromArgb(value);
            }
        }

        public int LineTypeLine2
        {
            get
            {
                return lineTypeLine2;
            }
            set
            {
                lineTypeLine2 = value;
            }
        }

        public bool Show_line3
        {
            get
            {
                return show_line3;
            }
            set
            {
                show_line3 = value;
            }
        }

        public bool Show_line4
        {
            get
            {
                return show_line4;
            }
            set
            {
                show_line4 = value;
            }
        }

        public bool Show_line5
        {
            get
            {
                return show_line5;
            }
            set
            {
                show_line5 = value;
            }
        }

        public int ParamLine2
        {
            get
            {
                return paramLine2;
            }
            set
            {
                paramLine2 = value;
            }
        }

        public int ParamLine3
        {
            get
            {
                return paramLine3;
            }
            set
            {
                paramLine3 = value;
            }
        }

        public int ParamLine4
        {
            get
            {
                return paramLine4;
            }
            set
            {
                paramLine4 = value;
            }
        }

        public int ParamLine5
        {
            get
            {
                return paramLine5;
            }
            set
            {
                paramLine5 = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorLine3
        {
            get
            {
                return colorLine3;
            }
            set
            {
                colorLine3 = value;
            }
        }

        public Int32 ColorLine3RGB
        {
            get
            {
                return colorLine3.ToArgb();
            }
            set
            {
                colorLine3 = Color.FromArgb(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color ColorLine4
        {
            get
            {
                return colorLine4;
            }
            set
            {
                colorLine4 = value;
            }
        }
        public Int32 ColorLine4RGB
        {
            get
            {
                return colorLine4.ToArgb();
            }
            set
            {
                colorLine4 = Color.FromArgb(value);
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Color ColorLine5
        {
            get
            {
                return colorLine5;
            }
            set
            {
                colorLine5 = value;
            }
        }

        public Int32 ColorLine5RGB
        {
            get
            {
                return colorLine5.ToArgb();
            }
            set
            {
                colorLine5 = Color.FromArgb(value);
            }
        }

        public int LineTypeLine3
        {
            get
            {
                return lineTypeLine3;
            }
            set
            {
                lineTypeLine3 = value;
            }
        }

        public int LineTypeLine4
        {
            get
            {
                return lineTypeLine4;
            }
            set
            {
                lineTypeLine4 = value;
            }
        }

        public int LineTypeLine5
        {
            get
            {
                return lineTypeLine5;
            }
            set
            {
                lineTypeLine5 = value;
            }
        }

        /// <summary>
        /// Setting the ID also writes m_iGUIID so that the two stay equal. Code that assigns
        /// cCHARTTOCHASTICID directly, as the constructors do, must update m_iGUIID itself.
        /// </summary>
        public int CHARTTOCHASTICID
        {
            get { return cCHARTTOCHASTICID; }
            set { m_iGUIID = cCHARTTOCHASTICID = value; }
        }

        public bool VisibleChartStochastic
        {
            get
            {
                return visibleChartStochastic;
            }

            set
            {
                visibleChartStochastic = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// This constructor keeps the field-initializer colours #C4F603, #3799FF and #FF4343 for
        /// %K, %D and slow %D. It is the only constructor that passes EventCentral to the base
        /// class, and the only one that sets the static m_eventCentral.
        /// </summary>
        public cChartStochastic(EventCentral _eventCentral, int chartID)
            : base(_eventCentral)
        {
            cCHARTTOCHASTICID = chartID;
            m_eventCentral = _eventCentral;
            m_iGUIID = cCHARTTOCHASTICID;
        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor like this one to create
        /// instances. Its body reassigns the defaults with its own colour set, then Initialize
        /// copies the ID 9 into m_iGUIID. Fields it does not assign, such as toggleSlowPercentD and
        /// the line types, keep their type defaults.
        /// </summary>
        public cChartStochastic()
        {
            // default chart setting
             togglePercentK = true;
             togglePercentD = true;
             paramPercentK = 9;
             paramPercentD = 3;
             paramSlowPercentD = 3;
             colorPercentK = ColorTranslator.FromHtml(@"#B396FF");
             colorPercentD = ColorTranslator.FromHtml(@"#40E6EB");
             colorSlowPercentD = ColorTranslator.FromHtml(@"#4DFF99");
             lineWidthPercentD = 1;
             lineWidthPercentK = 1;
             lineWidthSlowPercentD = 1;
             show_line1 = true;
             colorLine1 = ColorTranslator.FromHtml(@"#999999");
             paramLine1 = 80;
             show_line2 = true;
             colorLine2 = ColorTranslator.FromHtml(@"#999999");
             show_line3 = true;
             paramLine2 = 50;
             paramLine3 = 20;
             paramLine4 = 10;
             paramLine5 = 5;
             colorLine3 = ColorTranslator.FromHtml(@"#999999");
             colorLine4 = ColorTranslator.FromHtml(@"#999999");
             colorLine5 = ColorTranslator.FromHtml(@"#999999");
             cCHARTTOCHASTICID = 9;
             Initialize();
        }
        /// <summary>
        /// This constructor uses the same defaults as the parameterless one, apart from its own
        /// colour set.
        /// </summary>
        public cChartStochastic(int chartID)
        {
            // default chart setting
             togglePercentK = true;
             togglePercentD = true;
             paramPercentK = 9;
             paramPercentD = 3;
             paramSlowPercentD = 3;
             colorPercentK = ColorTranslator.FromHtml(@"#9991A1");
             colorPercentD = ColorTranslator.FromHtml(@"#999C9B");
             colorSlowPercentD = ColorTranslator.FromHtml(@"#988987");
             lineWidthPercentD = 1;
             lineWidthPercentK = 1;
             lineWidthSlowPercentD = 1;
             show_line1 = true;
             colorLine1 = ColorTranslator.FromHtml(@"#857978");
             paramLine1 = 80;
             show_line2 = true;
             colorLine2 = ColorTranslator.FromHtml(@"#857978");
             show_line3 = true;
             paramLine2 = 50;
             paramLine3 = 20;
             paramLine4 = 10;
             paramLine5 = 5;
             colorLine3 = ColorTranslator.FromHtml(@"#857978");
             colorLine4 = ColorTranslator.FromHtml(@"#857978");
             colorLine5 = ColorTranslator.FromHtml(@"#857978");
             cCHARTTOCHASTICID = 9;

            // This overrides the 9 assigned just above. Initialize must run after it, so that
            // m_iGUIID picks up chartID rather than 9.
            cCHARTTOCHASTICID = chartID;
            Initialize();
        }
        /// <summary>
        /// The current ID is copied into the base GUI id, so this must run only after the ID field
        /// holds its final value.
        /// </summary>
        private void Initialize()
        {
            m_iGUIID = cCHARTTOCHASTICID;
        }

        /// <summary>
        /// Every value is read from obj, the visibility included. The shared
        /// lists are rebuilt from empty each call, so calling again replaces the entries rather
        /// than appending to them.
        /// </summary>
        public void transferData(cChartStochastic obj)
        {
            this.ReNewArrayList();

            m_arrToggles.Add(obj.TogglePercentK);
            m_arrToggles.Add(obj.TogglePercentD);
            m_arrToggles.Add(obj.ToggleSlowPercentD);
            // The params list gets eight entries. Indexes 0 to 2 are the double periods, and
            // indexes 3 to 7 are the int line values, so one list mixes boxed doubles and ints.
            // With the defaults, index 1 holds 3.0 and index 3 holds 80.
            m_arrParams.Add(obj.ParamPercentK);
            m_arrParams.Add(obj.ParamPercentD);
            m_arrParams.Add(obj.ParamSlowPercentD);
            m_arrColors.Add(obj.ColorPercentK);
            m_arrColors.Add(obj.ColorPercentD);
            m_arrColors.Add(obj.ColorSlowPercentD);
            // Line styles go in as K, then D, then slow D, whereas ToString writes D before K.
            m_arrLineStyle.Add(obj.LineTypePercentK);
            m_arrLineStyle.Add(obj.LineTypePercentD);
            m_arrLineStyle.Add(obj.LineTypeSlowPercentD);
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
            m_arrLineStyle.Add(obj.LineTypeLine1);
            m_arrLineStyle.Add(obj.LineTypeLine2);
            m_arrLineStyle.Add(obj.LineTypeLine3);
            m_arrLineStyle.Add(obj.LineTypeLine4);
            m_arrLineStyle.Add(obj.LineTypeLine5);
            // Widths exist only for the three oscillator lines, so this list has three entries and
            // the numbered lines have none.
            m_arrLineWidth.Add(obj.LineWidthPercentK);
            m_arrLineWidth.Add(obj.LineWidthPercentD);
            m_arrLineWidth.Add(obj.LineWidthSlowPercentD);

            // The base visibility is taken from obj's VisibleChartStochastic, not from this
            // instance's own field.
            this.m_bVisible = obj.VisibleChartStochastic;
        }

        /// <summary>
        /// This produces 36 values joined by '&amp;', with no trailing separator. With the
        /// EventCentral constructor's defaults the string starts
        /// "True&amp;True&amp;False&amp;9&amp;3&amp;3&amp;". Bools print as True or False, doubles
        /// use the current culture, and colours appear as signed ARGB ints.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            string strSeperator = "&";
            sb.Append(TogglePercentK.ToString());
            sb.Append(strSeperator).Append(TogglePercentD.ToString());
            sb.Append(strSeperator).Append(ToggleSlowPercentD.ToString());
            sb.Append(strSeperator).Append(ParamPercentK.ToString());
            sb.Append(strSeperator).Append(ParamPercentD.ToString());
            sb.Append(strSeperator).Append(ParamSlowPercentD.ToString());
            sb.Append(strSeperator).Append(ColorPercentK.ToArgb().ToString());
            sb.Append(strSeperator).Append(ColorPercentD.ToArgb().ToString());
            sb.Append(strSeperator).Append(ColorSlowPercentD.ToArgb().ToString());
            // Line types are written D, K, slow D, unlike the K, D order used by transferData.
            // Anything that splits this string on '&' must follow this order.
            sb.Append(strSeperator).Append(LineTypePercentD.ToString());
            sb.Append(strSeperator).Append(LineTypePercentK.ToString());
            sb.Append(strSeperator).Append(LineTypeSlowPercentD.ToString());
            sb.Append(strSeperator).Append(Show_advance_setting.ToString());
            sb.Append(strSeperator).Append(Show_line1.ToString());
            sb.Append(strSeperator).Append(Show_line2.ToString());
            sb.Append(strSeperator).Append(Show_line3.ToString());
            sb.Append(strSeperator).Append(Show_line4.ToString());
            sb.Append(strSeperator).Append(Show_line5.ToString());
            sb.Append(strSeperator).Append(ParamLine1.ToString());
            sb.Append(strSeperator).Append(ParamLine2.ToString());
            sb.Append(strSeperator).Append(ParamLine3.ToString());
            sb.Append(strSeperator).Append(ParamLine4.ToString());
            sb.Append(strSeperator).Append(ParamLine5.ToString());
            sb.Append(strSeperator).Append(ColorLine1.ToArgb().ToString());
            sb.Append(strSeperator).Append(ColorLine2.ToArgb().ToString());
            sb.Append(strSeperator).Append(ColorLine3.ToArgb().ToString());
            sb.Append(strSeperator).Append(ColorLine4.ToArgb().ToString());
            sb.Append(strSeperator).Append(ColorLine5.ToArgb().ToString());
            sb.Append(strSeperator).Append(LineTypeLine1.ToString());
            sb.Append(strSeperator).Append(LineTypeLine2.ToString());
            sb.Append(strSeperator).Append(LineTypeLine3.ToString());
            sb.Append(strSeperator).Append(LineTypeLine4.ToString());
            sb.Append(strSeperator).Append(LineTypeLine5.ToString());
            // The three widths close the string in K, D, slow D order, the same order transferData
            // uses.
            sb.Append(strSeperator).Append(LineWidthPercentK.ToString());
            sb.Append(strSeperator).Append(LineWidthPercentD.ToString());
            sb.Append(strSeperator).Append(LineWidthSlowPercentD.ToString());

            return sb.ToString();
        }
    }
}
