/*
 * Holds the settings for an oscillator panel built from a short period, a long period and a signal
 * period. It keeps three toggles and three periods, plus six colours for the two lines and for the
 * frames and fills of the up and down bars. It also keeps a type and a width for each of the two
 * lines, a zero-base colouring flag and a chart ID. Unlike the fixed IDs of the other settings
 * classes, the ID belongs to each instance; every constructor and the CHARTMACDID setter copy it
 * into m_iGUIID. transferData fills the base-class lists and flags, and ToString writes the values
 * as one comma-separated line.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;

namespace Penguin.AppCode.Chart
{
    public class cChartMACD : cChartSetting
    {
        /// <summary>
        /// Field initializers run first; both constructors without an event hub overwrite all six
        /// colours, each with a different set of its own.
        /// </summary>
        private Color colorMACD = System.Drawing.ColorTranslator.FromHtml("#7DFFFF");
        private Color colorSmoothSignal = System.Drawing.ColorTranslator.FromHtml("#FF0000");
        private Color colorDeviationUpFrame = System.Drawing.ColorTranslator.FromHtml("#00FF00");
        private Color colorDeviationUpFill = System.Drawing.ColorTranslator.FromHtml("#00FF00");
        private Color colorDeviationDownFrame = System.Drawing.ColorTranslator.FromHtml("#0000FF");
        private Color colorDeviationDownFill = System.Drawing.ColorTranslator.FromHtml("#0000FF");


        private bool toggMACD = true;
        private bool toggSmoothSignal = true;
        private bool toggDeviation = true;

        private double paramEMAShortTerm = 12.0;
        private double paramEMALongTerm = 26.0;
        private double paramSmoothSignal = 9.0;

        /// <summary>
        /// No constructor reassigns these two line-type codes, so they stay 0 unless set through
        /// LineMACD or LineSmoothSignal.
        /// </summary>
        private int lineMACD = 0;
        private int lineSmoothSignal = 0;

        private int lineWidthMACD = 1;
        private int lineWidthSmoothSignal = 1;

        /// <summary>
        /// transferData passes this to the base class's m_bBase0, and ToString writes it between
        /// the line types and the widths.
        /// </summary>
        private bool colorMethod_BaseZero = true;

        /// <summary>
        /// Only stored and exposed; neither transferData nor ToString reads it.
        /// </summary>
        private bool isCheckAdvanceSetting = false;

        /// <summary>
        /// An instance field, so each setting can carry its own GUI ID; 16 is the value used when
        /// no ID is given.
        /// </summary>
        private int cCHARTMACDID = 16;
        private bool visibleChartMACD = false;

        /// <summary>
        /// Static: every instance shares it, and each run of the EventCentral constructor replaces
        /// it.
        /// </summary>
        private static EventCentral m_eventCentral;

        /// <summary>
        /// chartID becomes both the stored ID and m_iGUIID; colours and the other settings keep
        /// their field-initializer values.
        /// </summary>
        public cChartMACD(EventCentral _eventCentral, int chartID) : base(_eventCentral)
        {
            cCHARTMACDID = chartID;
            m_eventCentral = _eventCentral;

            m_iGUIID = cCHARTMACDID;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless form; it gives the default ID 16.
        /// </summary>
        public cChartMACD()
        {
            colorMACD = System.Drawing.ColorTranslator.FromHtml("#0F0F00");
            colorSmoothSignal = System.Drawing.ColorTranslator.FromHtml("#F0000F");
            colorDeviationUpFrame = System.Drawing.ColorTranslator.FromHtml("#F000F0");
            colorDeviationUpFill = System.Drawing.ColorTranslator.FromHtml("#F000F0");
            colorDeviationDownFrame = System.Drawing.ColorTranslator.FromHtml("#F00F00");
            colorDeviationDownFill = System.Drawing.ColorTranslator.FromHtml("#F00F00");

            toggMACD = true;
            toggSmoothSignal = true;
            toggDeviation = true;

            paramEMAShortTerm = 12.0;
            paramEMALongTerm = 26.0;
            paramSmoothSignal = 9.0;

            lineWidthMACD = 1;
            lineWidthSmoothSignal = 1;

            colorMethod_BaseZero = true;

            cCHARTMACDID = 16;

            Initialize();
        }

        /// <summary>
        /// chartID replaces the default ID before Initialize copies it to m_iGUIID; the colours
        /// differ from those of the parameterless constructor.
        /// </summary>
        public cChartMACD(int chartID)
        {
            colorMACD = System.Drawing.ColorTranslator.FromHtml("#F00000");
            colorSmoothSignal = System.Drawing.ColorTranslator.FromHtml("#902010");
            colorDeviationUpFrame = System.Drawing.ColorTranslator.FromHtml("#507020");
            colorDeviationUpFill = System.Drawing.ColorTranslator.FromHtml("#507020");
            colorDeviationDownFrame = System.Drawing.ColorTranslator.FromHtml("#405030");
            colorDeviationDownFill = System.Drawing.ColorTranslator.FromHtml("#405030");

            toggMACD = true;
            toggSmoothSignal = true;
            toggDeviation = true;

            paramEMAShortTerm = 12.0;
            paramEMALongTerm = 26.0;
            paramSmoothSignal = 9.0;

            lineWidthMACD = 1;
            lineWidthSmoothSignal = 1;

            colorMethod_BaseZero = true;

            cCHARTMACDID = 16;

            cCHARTMACDID = chartID;
            Initialize();
        }

        /// <summary>
        /// Initialize method to initialize object.
        /// </summary>
        private void Initialize()
        {
            m_iGUIID = cCHARTMACDID;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorMACD
        {
            get { return colorMACD; }
            set { colorMACD = value; }
        }

        /// <summary>
        /// XmlSerializer writes this Int32 twin for the colour; a colour read back through FromArgb
        /// keeps its ARGB value only.
        /// </summary>
        public Int32 ColorMACDRGB
        {
            get { return colorMACD.ToArgb(); }
            set { colorMACD = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorSmoothSignal
        {
            get { return colorSmoothSignal; }
            set { colorSmoothSignal = value; }
        }

        public Int32 ColorSmoothSignalRGB
        {
            get { return colorSmoothSignal.ToArgb(); }
            set { colorSmoothSignal = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorDeviationUpFrame
        {
            get { return colorDeviationUpFrame; }
            set { colorDeviationUpFrame = value; }
        }

        public Int32 ColorDeviationUpFrameRGB
        {
            get { return colorDeviationUpFrame.ToArgb(); }
            set { colorDeviationUpFrame = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorDeviationUpFill
        {
            get { return colorDeviationUpFill; }
            set { colorDeviationUpFill = value; }
        }

        public Int32 ColorDeviationUpFillRGB
        {
            get { return colorDeviationUpFill.ToArgb(); }
            set { colorDeviationUpFill = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorDeviationDownFrame
        {
            get { return colorDeviationDownFrame; }
            set { colorDeviationDownFrame = value; }
        }

        public Int32 ColorDeviationDownFrameRGB
        {
            get { return colorDeviationDownFrame.ToArgb(); }
            set { colorDeviationDownFrame = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorDeviationDownFill
        {
            get { return colorDeviationDownFill; }
            set { colorDeviationDownFill = value; }
        }

        public Int32 ColorDeviationDownFillRGB
        {
            get { return colorDeviationDownFill.ToArgb(); }
            set { colorDeviationDownFill = Color.FromArgb(value); }
        }

        public bool ToggMACD
        {
            get { return toggMACD; }
            set { toggMACD = value; }
        }

        public bool ToggSmoothsignal
        {
            get { return toggSmoothSignal; }
            set { toggSmoothSignal = value; }
        }

        public bool ToggDeviation
        {
            get { return toggDeviation; }
            set { toggDeviation = value; }
        }

        public double ParamEMAShortTerm
        {
            get { return paramEMAShortTerm; }
            set { paramEMAShortTerm = value; }
        }

        public double ParamEMALongTerm
        {
            get { return paramEMALongTerm; }
            set { paramEMALongTerm = value; }
        }

        public double ParamSmoothSignal
        {
            get { return paramSmoothSignal; }
            set { paramSmoothSignal = value; }
        }

        public int LineMACD
        {
            get { return lineMACD; }
            set { lineMACD = value; }
        }

        public int LineSmoothSignal
        {
            get { return lineSmoothSignal; }
            set { lineSmoothSignal = value; }
        }

        public int LineWidthMACD
        {
            get { return lineWidthMACD; }
            set { lineWidthMACD = value; }
        }

        public int LineWidthSmoothSignal
        {
            get { return lineWidthSmoothSignal; }
            set { lineWidthSmoothSignal = value; }
        }

        public bool ColorMethod_BaseZero
        {
            get { return colorMethod_BaseZero; }
            set { colorMethod_BaseZero = value; }
        }

        public bool IsCheckAdvanceSetting { get => isCheckAdvanceSetting; set => isCheckAdvanceSetting = value; }

        /// <summary>
        /// The setter assigns from right to left, so after a set the stored ID and m_iGUIID are
        /// equal.
        /// </summary>
        public int CHARTMACDID
        {
            get
            {
                return cCHARTMACDID;
            }

            set
            {
                m_iGUIID = cCHARTMACDID = value;
            }
        }

        public bool VisibleChartMACD { get => visibleChartMACD; set => visibleChartMACD = value; }

        /// <summary>
        /// List positions: toggles 0 to 2, params 0 to 2 (short EMA, long EMA, signal), colours 0
        /// to 5, then styles and widths 0 to 1. m_bBase0 passes the colouring mode on. The
        /// visibility flag comes from obj as well.
        /// </summary>
        public void transferData(cChartMACD obj)
        {
            // Runs before the Adds, so the line, signal and deviation entries land at positions 0,
            // 1 and 2; a null obj throws on the first read after this call.
            ReNewArrayList();
         

            m_arrToggles.Add(obj.ToggMACD);
            m_arrToggles.Add(obj.ToggSmoothsignal);
            m_arrToggles.Add(obj.ToggDeviation);

            m_arrParams.Add(obj.ParamEMAShortTerm);
            m_arrParams.Add(obj.ParamEMALongTerm);
            m_arrParams.Add(obj.ParamSmoothSignal);

            m_arrColors.Add(obj.ColorMACD);
            m_arrColors.Add(obj.ColorSmoothSignal);
            m_arrColors.Add(obj.ColorDeviationUpFrame);
            m_arrColors.Add(obj.ColorDeviationUpFill);
            m_arrColors.Add(obj.ColorDeviationDownFrame);
            m_arrColors.Add(obj.ColorDeviationDownFill);

            m_arrLineStyle.Add(obj.LineMACD);
            m_arrLineStyle.Add(obj.LineSmoothSignal);

            m_arrLineWidth.Add(obj.LineWidthMACD);
            m_arrLineWidth.Add(obj.LineWidthSmoothSignal);

            m_bVisible = obj.VisibleChartMACD;
            // Among the three settings classes here, only this one sets m_bBase0.
            m_bBase0 = obj.ColorMethod_BaseZero;
        }
        /// <summary>
        /// Writes 17 values: three toggles, three periods, six ARGB colours, two line types, the
        /// zero-base flag and two widths. Doubles use the current culture's format, and booleans
        /// appear as True or False. The chart ID, the visibility flag and IsCheckAdvanceSetting are
        /// not written.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbwriter = new StringBuilder();

            string _RET_COMMA          = ",";

            sbwriter.Append(ToggMACD.ToString());
            sbwriter.Append(_RET_COMMA).Append(ToggSmoothsignal.ToString());
            sbwriter.Append(_RET_COMMA).Append(ToggDeviation.ToString());

            sbwriter.Append(_RET_COMMA).Append(ParamEMAShortTerm.ToString());
            sbwriter.Append(_RET_COMMA).Append(ParamEMALongTerm.ToString());
            sbwriter.Append(_RET_COMMA).Append(ParamSmoothSignal.ToString());

            sbwriter.Append(_RET_COMMA).Append(ColorMACD.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorSmoothSignal.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorDeviationUpFrame.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorDeviationUpFill.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorDeviationDownFrame.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorDeviationDownFill.ToArgb().ToString());

            sbwriter.Append(_RET_COMMA).Append(LineMACD.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineSmoothSignal.ToString());
            // Counting from 0, the flag sits at position 14, after the line types at 12 and 13 and
            // before the widths at 15 and 16.
            sbwriter.Append(_RET_COMMA).Append(ColorMethod_BaseZero.ToString());

            sbwriter.Append(_RET_COMMA).Append(LineWidthMACD.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineWidthSmoothSignal.ToString());


            return sbwriter.ToString();
        }

    }
}
