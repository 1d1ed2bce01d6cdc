/*
 * Stores the look of a Heikin-Ashi candle chart: frame and fill colours for positive and negative
 * candles, one colour for the concurrent line, two fill toggles, a visibility flag and a
 * per-instance chart id. Each Color is hidden from XmlSerializer and written through an int ARGB
 * twin. transferData copies another instance's toggles and colours into the inherited lists, and
 * ToString joins the same seven values with '='. Every constructor and the CHARTHEIKINASHIID
 * setter mirror the id into the inherited m_iGUIID.
 */
using System.Drawing;
using System.Text;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart
{
    public class cChartHeikinAshi : cChartSetting
    {
        private bool visibleChartHeikinAshi;
        /// <summary>
        /// Static, so every instance shares it, and the EventCentral constructor overwrites it for
        /// all of them.
        /// </summary>
        private static EventCentral m_eventCentral = null;
        private Color colorCandlePositiveLineFrame = ColorTranslator.FromHtml("#FF3231");
        private Color colorCandlePositiveLineFill = ColorTranslator.FromHtml("#FF3231");
        private Color colorCandleNegativeLineFrame = ColorTranslator.FromHtml("#00A1E3");
        private Color colorCandleNegativeLineFill = ColorTranslator.FromHtml("#00A1E3");
        private Color colorCandleConcurrentLine = ColorTranslator.FromHtml("#000000");
        private bool toggCandlePositiveLineFill = true;
        private bool toggCandleNegativeLineFill = true;
        /// <summary>
        /// Per-instance id, unlike the static id of the general settings class; 19 is the value the
        /// parameterless constructor uses.
        /// </summary>
        private int cCHARTHEIKINASHIID = 19;

        [XmlIgnore]
        public Color ColorCandlePositiveLineFrame
        {
            get { return colorCandlePositiveLineFrame; }
            set { colorCandlePositiveLineFrame = value; }
        }
        public int ColorCandlePositiveLineFrameRGB
        {
            get { return colorCandlePositiveLineFrame.ToArgb(); }
            set { colorCandlePositiveLineFrame = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorCandlePositiveLineFill
        {
            get { return colorCandlePositiveLineFill; }
            set { colorCandlePositiveLineFill = value; }
        }
        public int ColorCandlePositiveLineFillRGB
        {
            get { return colorCandlePositiveLineFill.ToArgb(); }
            set { colorCandlePositiveLineFill = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorCandleNegativeLineFrame
        {
            get { return colorCandleNegativeLineFrame; }
            set { colorCandleNegativeLineFrame = value; }
        }
        public int ColorCandleNegativeLineFrameRGB
        {
            get { return colorCandleNegativeLineFrame.ToArgb(); }
            set { colorCandleNegativeLineFrame = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorCandleNegativeLineFill
        {
            get { return colorCandleNegativeLineFill; }
            set { colorCandleNegativeLineFill = value; }
        }
        public int ColorCandleNegativeLineFillRGB
        {
            get { return colorCandleNegativeLineFill.ToArgb(); }
            set { colorCandleNegativeLineFill = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color ColorCandleConcurrentLine
        {
            get { return colorCandleConcurrentLine; }
            set { colorCandleConcurrentLine = value; }
        }
        public int ColorCandleConcurrentLineRGB
        {
            get { return colorCandleConcurrentLine.ToArgb(); }
            set { colorCandleConcurrentLine = Color.FromArgb(value); }
        }
        public bool ToggCandlePositiveLineFill
        {
            get { return toggCandlePositiveLineFill; }
            set { toggCandlePositiveLineFill = value; }
        }
        public bool ToggCandleNegativeLineFill
        {
            get { return toggCandleNegativeLineFill; }
            set { toggCandleNegativeLineFill = value; }
        }
        /// <summary>
        /// Public and read/write, so XmlSerializer saves and restores it; the setter's chained
        /// assignment writes the same value to m_iGUIID, keeping a deserialized object's GUI id
        /// equal to its saved chart id.
        /// </summary>
        public int CHARTHEIKINASHIID
        {
            get { return cCHARTHEIKINASHIID; }
            set
            {
                m_iGUIID = cCHARTHEIKINASHIID = value;
            }
        }

        public bool VisibleChartHeikinAshi
        {
            get { return visibleChartHeikinAshi; }
            set { visibleChartHeikinAshi = value; }
        }

        /// <summary>
        /// Takes the id from the caller and keeps the field-initializer colours, a palette that
        /// differs from both other constructors'.
        /// </summary>
        public cChartHeikinAshi(EventCentral _eventCentral, int chartID) : base(_eventCentral)
        {
            cCHARTHEIKINASHIID = chartID;
            m_eventCentral = _eventCentral;
            m_iGUIID = cCHARTHEIKINASHIID;
        }

        /// <summary>
        /// The constructor XmlSerializer uses; it sets id 19, which a saved CHARTHEIKINASHIID value
        /// then overrides through its setter.
        /// </summary>
        public cChartHeikinAshi()
        {
            colorCandlePositiveLineFrame = ColorTranslator.FromHtml("#BF2929");
            colorCandlePositiveLineFill = ColorTranslator.FromHtml("#646464");
            colorCandleNegativeLineFrame = ColorTranslator.FromHtml("#0037DE");
            colorCandleNegativeLineFill = ColorTranslator.FromHtml("#4A4A4A");
            colorCandleConcurrentLine = ColorTranslator.FromHtml("#FFFF00");
            toggCandlePositiveLineFill = true;
            toggCandleNegativeLineFill = true;

            cCHARTHEIKINASHIID = 19;
            Initialize();
        }

        /// <summary>
        /// The assignment of 19 is overwritten on the next line, so the id always ends up as
        /// chartID; this palette differs from the parameterless one.
        /// </summary>
        public cChartHeikinAshi(int chartID)
        {
            colorCandlePositiveLineFrame = ColorTranslator.FromHtml("#656565");
            colorCandlePositiveLineFill = ColorTranslator.FromHtml("#326922");
            colorCandleNegativeLineFrame = ColorTranslator.FromHtml("#846565");
            colorCandleNegativeLineFill = ColorTranslator.FromHtml("#001BA1");
            colorCandleConcurrentLine = ColorTranslator.FromHtml("#757575");
            toggCandlePositiveLineFill = true;
            toggCandleNegativeLineFill = true;

            cCHARTHEIKINASHIID = 19;
            cCHARTHEIKINASHIID = chartID;
            Initialize();
        }

        private void Initialize()
        {
            m_iGUIID = cCHARTHEIKINASHIID;
        }

        /// <summary>
        /// Adds 2 toggles and 5 colours, with the positive fill toggle and the positive frame
        /// colour each at index 0; nothing is added to m_arrLineStyle.
        /// </summary>
        public void transferData(cChartHeikinAshi obj)
        {
            ReNewArrayList();

            m_arrToggles.Add(obj.ToggCandlePositiveLineFill);
            m_arrToggles.Add(obj.ToggCandleNegativeLineFill);

            m_arrColors.Add(obj.ColorCandlePositiveLineFrame);
            m_arrColors.Add(obj.ColorCandlePositiveLineFill);
            m_arrColors.Add(obj.ColorCandleNegativeLineFrame);
            m_arrColors.Add(obj.ColorCandleNegativeLineFill);
            m_arrColors.Add(obj.ColorCandleConcurrentLine);

            // Read from obj, like the lists above.
            m_bVisible = obj.VisibleChartHeikinAshi;
        }

        /// <summary>
        /// Overrides object.ToString with 7 '='-joined values: the two toggles as 'True' or
        /// 'False', then the five colours as signed ARGB ints. Visibility and the chart id are not
        /// included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            string sperator = "=";

            sb.Append(ToggCandlePositiveLineFill.ToString());
            sb.Append(sperator).Append(ToggCandleNegativeLineFill.ToString());

            sb.Append(sperator).Append(ColorCandlePositiveLineFrame.ToArgb().ToString());
            sb.Append(sperator).Append(ColorCandlePositiveLineFill.ToArgb().ToString());
            sb.Append(sperator).Append(ColorCandleNegativeLineFrame.ToArgb().ToString());
            sb.Append(sperator).Append(ColorCandleNegativeLineFill.ToArgb().ToString());
            sb.Append(sperator).Append(ColorCandleConcurrentLine.ToArgb().ToString());

            return sb.ToString();
        }
    }
}
