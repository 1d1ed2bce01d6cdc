/*
 * Holds the options for a two-line chart panel, a main RVI line and a signal line, each with a
 * toggle, a colour, a line style and a width, plus a single numeric parameter. The Color
 * properties are XML-ignored and serialized through int ARGB twins. The constructors set the
 * defaults and pass the chart ID through Initialize into the inherited m_iGUIID. transferData
 * copies another instance into the inherited lists in a fixed order, and ToString flattens the
 * options into 10 separated fields.
 */
using System.Drawing;
using System.Text;

using System.Xml.Serialization;
using System.Linq;
using System.Windows.Forms;


using static Penguin.js;

namespace Penguin.AppCode.Chart
{
    public class cChartRVI : cChartSetting
    {
        /// <summary>
        /// XML-ignored; ColorRVITermRGB is the serialized form of the same field.
        /// </summary>
        [XmlIgnore]
        public Color ColorRVITerm
        {
            get { return colorRVITerm; }
            set { colorRVITerm = value; }
        }
        public int ColorRVITermRGB
        {
            get { return colorRVITerm.ToArgb(); }
            set { colorRVITerm = Color.FromArgb(value); }
        }


        /// <summary>
        /// Same XML pairing: ColorSignalTermRGB stores this colour as a signed ARGB int.
        /// </summary>
        [XmlIgnore]
        public Color ColorSignalTerm
        {
            get { return colorSignalTerm; }
            set { colorSignalTerm = value; }
        }
        public int ColorSignalTermRGB
        {
            get { return colorSignalTerm.ToArgb(); }
            set { colorSignalTerm = Color.FromArgb(value); }
        }



        public bool ToggRVITerm
        {
            get { return toggRVITerm; }
            set { toggRVITerm = value; }
        }

        public bool ToggSignalTerm
        {
            get { return toggSignalTerm; }
            set { toggSignalTerm = value; }
        }


        public double ParamRVITerm
        {
            get { return paramRVITerm; }
            set { paramRVITerm = value; }
        }

        /// <summary>
        /// Read-only and returns paramRVITerm, so it always equals ParamRVITerm (default 10).
        /// XmlSerializer leaves it out because it has no setter.
        /// </summary>
        public double ParamSignalTerm
        {
            get { return paramRVITerm; }
        }



        public int LineRVITerm
        {
            get { return lineRVITerm; }
            set { lineRVITerm = value; }
        }

        public int LineSignalTerm
        {
            get { return lineSignalTerm; }
            set { lineSignalTerm = value; }
        }

        public int LineWidthRVITerm
        {
            get { return lineWidthRVITerm; }
            set { lineWidthRVITerm = value; }
        }

        public int LineWidthSignalTerm
        {
            get { return lineWidthSignalTerm; }
            set { lineWidthSignalTerm = value; }
        }



        /// <summary>
        /// Writes the ID into both the private field and m_iGUIID; the default is 32.
        /// </summary>
        public int CHARTRVIID
        {
            get { return cCHARTRVIID; }
            set { m_iGUIID = cCHARTRVIID = value; }
        }



        /// <summary>
        /// The parameterless and int constructors replace these initial colours with their own
        /// lookups; only the EventCentral constructor keeps them.
        /// </summary>
        private Color colorRVITerm = ColorTranslator.FromHtml(bta(305609));
        private Color colorSignalTerm = ColorTranslator.FromHtml(bta(305585));

        private bool toggRVITerm = true;

        private bool toggSignalTerm = true;
        private double paramRVITerm = 10;
        private int lineRVITerm;
        private int lineSignalTerm;

        private int lineWidthRVITerm = 1;
        private int lineWidthSignalTerm = 1;
        private int cCHARTRVIID = 32;
        private bool visibleChartRVI;
        public bool VisibleChartRVI
        {
            get { return visibleChartRVI; }
            set { visibleChartRVI = value; }
        }
        /// <summary>
        /// Static and shared by all cChartRVI instances; the EventCentral constructor replaces the
        /// value for all of them.
        /// </summary>
        private static EventCentral m_eventCentral;
        /// <summary>
        /// Keeps the field-initializer defaults, stores chartID and syncs m_iGUIID through
        /// Initialize, then records the EventCentral.
        /// </summary>
        public cChartRVI(EventCentral _eventCentral, int chartID)
            : base(_eventCentral)
        {
            cCHARTRVIID = chartID;
            Initialize();

            m_eventCentral = _eventCentral;
        }
        /// <summary>
        /// Public parameterless constructor for XmlSerializer, with ID 32 and no EventCentral.
        /// </summary>
        public cChartRVI()
        {

            colorRVITerm = ColorTranslator.FromHtml(bta(305593));
            colorSignalTerm = ColorTranslator.FromHtml(bta(305569));

            toggRVITerm = true;

            toggSignalTerm = true;
            paramRVITerm = 10;

            lineWidthRVITerm = 1;
            lineWidthSignalTerm = 1;
            cCHARTRVIID = 32;

            Initialize();
        }
        public cChartRVI(int chartID)
        {
            colorRVITerm = ColorTranslator.FromHtml(bta(305577));
            colorSignalTerm = ColorTranslator.FromHtml(bta(305553));

            toggRVITerm = true;

            toggSignalTerm = true;
            paramRVITerm = 10;

            lineWidthRVITerm = 1;
            lineWidthSignalTerm = 1;
            cCHARTRVIID = 32;


            // Replaces the 32 set just above, so Initialize gives m_iGUIID the caller's value.
            cCHARTRVIID = chartID;
            Initialize();
        }
        void Initialize()
        {
            m_iGUIID = cCHARTRVIID;
        }


        /// <summary>
        /// Appends two entries to each of m_arrToggles, m_arrParams, m_arrColors, m_arrLineStyle
        /// and m_arrLineWidth, RVI first and signal second. Both param entries hold the same
        /// number, for example 10 and 10, because ParamSignalTerm reads paramRVITerm.
        /// </summary>
        public void transferData(cChartRVI obj)
        {
            ReNewArrayList();
            m_arrToggles.Add(obj.ToggRVITerm);
            m_arrToggles.Add(obj.ToggSignalTerm);

            m_arrParams.Add(obj.ParamRVITerm);
            m_arrParams.Add(obj.ParamSignalTerm);

            m_arrColors.Add(obj.ColorRVITerm);
            m_arrColors.Add(obj.ColorSignalTerm);

            m_arrLineStyle.Add(obj.LineRVITerm);
            m_arrLineStyle.Add(obj.LineSignalTerm);

            m_arrLineWidth.Add(obj.LineWidthRVITerm);
            m_arrLineWidth.Add(obj.LineWidthSignalTerm);

            // Visibility is taken from obj, like the lists above.
            m_bVisible = obj.VisibleChartRVI;

        }
        /// <summary>
        /// Joins 10 values with the bta separator, with no trailing separator. Fields 2 and 3 are
        /// always equal, and the double prints in the current culture's format.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbReturn = new StringBuilder();
            string gsCom = bta(305561);
            sbReturn.Append(ToggRVITerm.ToString()); // 0
            sbReturn.Append(gsCom).Append(ToggSignalTerm.ToString()); // 1
            sbReturn.Append(gsCom).Append(ParamRVITerm.ToString()); // 2
            sbReturn.Append(gsCom).Append(ParamSignalTerm.ToString()); // 3
            sbReturn.Append(gsCom).Append(ColorRVITerm.ToArgb().ToString());// 4
            sbReturn.Append(gsCom).Append(ColorSignalTerm.ToArgb().ToString()); // 5
            sbReturn.Append(gsCom).Append(LineRVITerm.ToString()); // 6
            sbReturn.Append(gsCom).Append(LineSignalTerm.ToString()); // 7
            sbReturn.Append(gsCom).Append(LineWidthRVITerm.ToString()); // 8
            sbReturn.Append(gsCom).Append(LineWidthSignalTerm.ToString()); // 9

            return sbReturn.ToString();
        }
    }
}
