/*
 * Holds the display settings for an indicator with five lines and a shaded cloud. Each line has a
 * toggle, a period, a colour, a width and a line-type code, and the cloud has a toggle and two
 * colours. Each Color property has an Int32 twin, so XmlSerializer can skip the Color and store
 * the ARGB number instead. transferData copies another instance's values into the base-class lists
 * and visibility flag, and ToString writes the same groups as one comma-separated line. The
 * EventCentral constructor registers the fixed GUI ID, and the parameterless constructor resets
 * the defaults with a different palette.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Derives from cChartSetting, whose lists, m_iGUIID and m_bVisible this class fills; the class
    /// itself does no drawing or calculation.
    /// </summary>
    public class cChartIchimokuKinkohyo : cChartSetting
    {
        /// <summary>
        /// All six toggles start enabled; transferData copies them into m_arrToggles, and ToString
        /// writes them as True or False.
        /// </summary>
        private bool toggleStandardLine = true;
        private bool toggleDeflectorLine = true;
        private bool togglePriorSpanA = true;
        private bool togglePriorSpanB = true;
        private bool toggleLaggingSpan = true;
        private bool toggleCloud = true;

        /// <summary>
        /// The periods are doubles, so they pass unchanged into m_arrParams; the parameterless
        /// constructor assigns these same values again.
        /// </summary>
        private double paramStandardLine = 26;
        private double paramDeflectorLine = 9;
        private double paramPriorSpanA = 26;
        private double paramPriorSpanB = 52;
        private double paramLaggingSpan = 26;

        /// <summary>
        /// Field initializers run before any constructor body, so an instance built through the
        /// EventCentral constructor keeps these colours, while the parameterless constructor
        /// replaces all seven.
        /// </summary>
        private Color colorStandardLine = System.Drawing.ColorTranslator.FromHtml("#FF0000");
        private Color colorDeflectorLine = System.Drawing.ColorTranslator.FromHtml("#00FF00");
        private Color colorPriorSpanA = System.Drawing.ColorTranslator.FromHtml("#0000FF");
        private Color colorPriorSpanB = System.Drawing.ColorTranslator.FromHtml("#F000F0");
        private Color colorLaggingSpan = System.Drawing.ColorTranslator.FromHtml("#FFFF00");
        private Color colorCloud1 = System.Drawing.ColorTranslator.FromHtml("#0F0F00");
        private Color colorCloud2 = System.Drawing.ColorTranslator.FromHtml("#0000FF");

        /// <summary>
        /// Widths and line types exist only for the five lines; the cloud has a toggle and two
        /// colours but no width or type entry.
        /// </summary>
        private int lineWidthStandardLine = 1;
        private int lineWidthDeflectorLine = 1;
        private int lineWidthPriorSpanA = 1;
        private int lineWidthPriorSpanB = 1;
        private int lineWidthLaggingSpan = 1;

        /// <summary>
        /// Line-type codes are plain integers passed on unchanged; nothing in this class checks
        /// their range.
        /// </summary>
        private int lineTypeStandardLine = 0;
        private int lineTypeDeflectorLine = 0;
        private int lineTypePriorSpanA = 0;
        private int lineTypePriorSpanB = 0;
        private int lineTypeLaggingSpan = 0;

        /// <summary>
        /// Copied into m_bVisible by transferData but left out of the ToString text.
        /// </summary>
        private bool visibleIchimokuk = false;
        /// <summary>
        /// Both constructors write this GUI ID into m_iGUIID; being static and writable, a change
        /// to it affects instances created afterwards.
        /// </summary>
        public static int CCHARTICHIMOKUKINKOHYO = 5;

        /// <summary>
        /// Static, so it is shared by all instances and holds the hub from the most recent
        /// EventCentral constructor call; the parameterless constructor leaves it untouched.
        /// </summary>
        private static EventCentral m_eventCentral = null;

        /// <summary>
        /// Passes the hub to the base constructor and sets the GUI ID; every other setting keeps
        /// its field-initializer value.
        /// </summary>
        public cChartIchimokuKinkohyo(EventCentral _eventCentral) : base(_eventCentral)
        {
            m_iGUIID = CCHARTICHIMOKUKINKOHYO;
            m_eventCentral = _eventCentral;
        }

        /// <summary>
        /// XmlSerializer, whose XmlIgnore attribute this class uses, needs a public parameterless
        /// constructor to create instances; the implicit base call here passes no event hub.
        /// </summary>
        public cChartIchimokuKinkohyo()
        {
            toggleStandardLine = true;
            toggleDeflectorLine = true;
            togglePriorSpanA = true;
            togglePriorSpanB = true;
            toggleLaggingSpan = true;
            toggleCloud = true;

            paramStandardLine = 26;
            paramDeflectorLine = 9;
            paramPriorSpanA = 26;
            paramPriorSpanB = 52;
            paramLaggingSpan = 26;

            // These assignments overwrite the field initializers, so the two constructors start
            // with different palettes.
            colorStandardLine = ColorTranslator.FromHtml("#F00000");
            colorDeflectorLine = ColorTranslator.FromHtml("#902010");
            colorPriorSpanA = ColorTranslator.FromHtml("#507020");
            colorPriorSpanB = ColorTranslator.FromHtml("#405030");
            colorLaggingSpan = ColorTranslator.FromHtml("#FFFF00");
            // FromHtml accepts this three-digit shorthand and expands each digit to two.
            colorCloud1 = ColorTranslator.FromHtml("#FFF");
            colorCloud2 = ColorTranslator.FromHtml("#507020");

            lineWidthStandardLine = 1;
            lineWidthDeflectorLine = 1;
            lineWidthPriorSpanA = 1;
            lineWidthPriorSpanB = 1;
            lineWidthLaggingSpan = 1;

            // Initialize sets the same GUI ID that the EventCentral constructor assigns directly.
            Initialize();
        }
        /// <summary>
        /// Initialize method to initialize object.
        /// </summary>
        private void Initialize()
        {
            m_iGUIID = CCHARTICHIMOKUKINKOHYO;
        }

        public bool ToggleStandardLine
        {
            get { return toggleStandardLine; }
            set { toggleStandardLine = value; }
        }

        public bool ToggleDeflectorLine
        {
            get { return toggleDeflectorLine; }
            set { toggleDeflectorLine = value; }
        }

        public bool TogglePriorSpanA
        {
            get { return togglePriorSpanA; }
            set { togglePriorSpanA = value; }
        }

        public bool TogglePriorSpanB
        {
            get { return togglePriorSpanB; }
            set { togglePriorSpanB = value; }
        }

        public bool ToggleLaggingSpan
        {
            get { return toggleLaggingSpan; }
            set { toggleLaggingSpan = value; }
        }

        public bool ToggleCloud
        {
            get { return toggleCloud; }
            set { toggleCloud = value; }
        }

        public double ParamStandardLine
        {
            get { return paramStandardLine; }
            set { paramStandardLine = value; }
        }

        public double ParamDeflectorLine
        {
            get { return paramDeflectorLine; }
            set { paramDeflectorLine = value; }
        }

        public double ParamPriorSpanA
        {
            get { return paramPriorSpanA; }
            set { paramPriorSpanA = value; }
        }

        public double ParamPriorSpanB
        {
            get { return paramPriorSpanB; }
            set { paramPriorSpanB = value; }
        }

        public double ParamLaggingSpan
        {
            get { return paramLaggingSpan; }
            set { paramLaggingSpan = value; }
        }

        /// <summary>
        /// XmlSerializer skips this Color and writes the Int32 twin below instead; both read and
        /// write the same field, so a change through either is seen by the other.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorStandardLine
        {
            get { return colorStandardLine; }
            set { colorStandardLine = value; }
        }

        /// <summary>
        /// ToArgb packs alpha, red, green and blue into one Int32 with alpha in the top byte, so
        /// opaque colours come out negative: alpha 255, red 255, green 0, blue 0 is 0xFFFF0000, or
        /// -65536. FromArgb restores the four channels but not any known-colour name.
        /// </summary>
        public Int32 ColorStandardLineRGB
        {
            get { return colorStandardLine.ToArgb(); }
            set { colorStandardLine = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorDeflectorLine
        {
            get { return colorDeflectorLine; }
            set { colorDeflectorLine = value; }
        }

        public Int32 ColorDeflectorLineRGB
        {
            get { return colorDeflectorLine.ToArgb(); }
            set { colorDeflectorLine = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorPriorSpanA
        {
            get { return colorPriorSpanA; }
            set { colorPriorSpanA = value; }
        }

        public Int32 ColorPriorSpanARGB
        {
            get { return colorPriorSpanA.ToArgb(); }
            set { colorPriorSpanA = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorPriorSpanB
        {
            get { return colorPriorSpanB; }
            set { colorPriorSpanB = value; }
        }

        public Int32 ColorPriorSpanBRGB
        {
            get { return colorPriorSpanB.ToArgb(); }
            set { colorPriorSpanB = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorLaggingSpan
        {
            get { return colorLaggingSpan; }
            set { colorLaggingSpan = value; }
        }

        public Int32 ColorLaggingSpanRGB
        {
            get { return colorLaggingSpan.ToArgb(); }
            set { colorLaggingSpan = Color.FromArgb(value); }
        }

        /// <summary>
        /// transferData keeps the two cloud colours at colour positions 5 and 6, and ToString
        /// writes them last among the colours.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorCloud1
        {
            get { return colorCloud1; }
            set { colorCloud1 = value; }
        }
        public Int32 ColorCloud1RGB
        {
            get { return colorCloud1.ToArgb(); }
            set { colorCloud1 = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorCloud2
        {
            get { return colorCloud2; }
            set { colorCloud2 = value; }
        }

        public Int32 ColorCloud2RGB
        {
            get { return colorCloud2.ToArgb(); }
            set { colorCloud2 = Color.FromArgb(value); }
        }

        public int LineWidthStandardLine
        {
            get { return lineWidthStandardLine; }
            set { lineWidthStandardLine = value; }
        }

        public int LineWidthDeflectorLine
        {
            get { return lineWidthDeflectorLine; }
            set { lineWidthDeflectorLine = value; }
        }

        public int LineWidthPriorSpanA
        {
            get { return lineWidthPriorSpanA; }
            set { lineWidthPriorSpanA = value; }
        }

        public int LineWidthPriorSpanB
        {
            get { return lineWidthPriorSpanB; }
            set { lineWidthPriorSpanB = value; }
        }

        public int LineWidthLaggingSpan
        {
            get { return lineWidthLaggingSpan; }
            set { lineWidthLaggingSpan = value; }
        }
        
        public int LineTypeStandardLine
        {
            get { return lineTypeStandardLine; }
            set { lineTypeStandardLine = value; }
        }

        public int LineTypeDeflectorLine
        {
            get { return lineTypeDeflectorLine; }
            set { lineTypeDeflectorLine = value; }
        }

        public int LineTypePriorSpanA
        {
            get { return lineTypePriorSpanA; }
            set { lineTypePriorSpanA = value; }
        }

        public int LineTypePriorSpanB
        {
            get { return lineTypePriorSpanB; }
            set { lineTypePriorSpanB = value; }
        }

        public int LineTypeLaggingSpan
        {
            get { return lineTypeLaggingSpan; }
            set { lineTypeLaggingSpan = value; }
        }

        /// <summary>
        /// Uses the same get/set pattern in expression-bodied form; only transferData reads it,
        /// passing it on to m_bVisible.
        /// </summary>
        public bool VisibleIchimokuk { get => visibleIchimokuk; set => visibleIchimokuk = value; }

        /// <summary>
        /// This fills the base-class lists and the visibility flag from obj. The list positions
        /// are fixed: toggles 0 to 5, params 0 to 4, colours 0 to 6
        /// (cloud colours at 5 and 6), then styles and widths 0 to 4. The chart engine reads these
        /// lists by index, so the order must not change.
        /// </summary>
        public void transferData(cChartIchimokuKinkohyo obj)
        {
            // This runs before any Add, because the fixed positions hold only if each list starts
            // from what ReNewArrayList leaves. A null obj throws on the first read below, after
            // this call has already run.
            ReNewArrayList();
            // Reads the field rather than the property; both give the same value.
            m_arrToggles.Add(obj.toggleStandardLine);
            m_arrToggles.Add(obj.ToggleDeflectorLine);
            m_arrToggles.Add(obj.TogglePriorSpanA);
            m_arrToggles.Add(obj.TogglePriorSpanB);
            m_arrToggles.Add(obj.ToggleLaggingSpan);
            m_arrToggles.Add(obj.ToggleCloud);

            m_arrParams.Add(obj.ParamStandardLine);
            m_arrParams.Add(obj.ParamDeflectorLine);
            m_arrParams.Add(obj.ParamPriorSpanA);
            m_arrParams.Add(obj.ParamPriorSpanB);
            m_arrParams.Add(obj.ParamLaggingSpan);

            m_arrColors.Add(obj.ColorStandardLine);
            m_arrColors.Add(obj.ColorDeflectorLine);
            m_arrColors.Add(obj.ColorPriorSpanA);
            m_arrColors.Add(obj.ColorPriorSpanB);
            m_arrColors.Add(obj.ColorLaggingSpan);
            m_arrColors.Add(obj.ColorCloud1);
            m_arrColors.Add(obj.ColorCloud2);

            m_arrLineStyle.Add(obj.LineTypeStandardLine);
            m_arrLineStyle.Add(obj.LineTypeDeflectorLine);
            m_arrLineStyle.Add(obj.LineTypePriorSpanA);
            m_arrLineStyle.Add(obj.LineTypePriorSpanB);
            m_arrLineStyle.Add(obj.LineTypeLaggingSpan);

            m_arrLineWidth.Add(obj.LineWidthStandardLine);
            m_arrLineWidth.Add(obj.LineWidthDeflectorLine);
            m_arrLineWidth.Add(obj.LineWidthPriorSpanA);
            m_arrLineWidth.Add(obj.LineWidthPriorSpanB);
            m_arrLineWidth.Add(obj.LineWidthLaggingSpan);

            m_bVisible = obj.VisibleIchimokuk;
        }
        /// <summary>
        /// Builds one comma-separated line of 28 values in the same group order as transferData:
        /// six toggles, five periods, seven colours, five line types and five widths. Booleans
        /// appear as True or False, and doubles use the current culture's number format. The
        /// visibility flag is not included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbwriter = new StringBuilder();

            string _RET_COMMA          = ","; 

            sbwriter.Append(ToggleStandardLine.ToString());
            sbwriter.Append(_RET_COMMA).Append(ToggleDeflectorLine.ToString());
            sbwriter.Append(_RET_COMMA).Append(TogglePriorSpanA.ToString());
            sbwriter.Append(_RET_COMMA).Append(TogglePriorSpanB.ToString());
            sbwriter.Append(_RET_COMMA).Append(ToggleLaggingSpan.ToString());
            sbwriter.Append(_RET_COMMA).Append(ToggleCloud.ToString());


            sbwriter.Append(_RET_COMMA).Append(ParamStandardLine.ToString());
            sbwriter.Append(_RET_COMMA).Append(ParamDeflectorLine.ToString());
            sbwriter.Append(_RET_COMMA).Append(ParamPriorSpanA.ToString());
            sbwriter.Append(_RET_COMMA).Append(ParamPriorSpanB.ToString());
            sbwriter.Append(_RET_COMMA).Append(ParamLaggingSpan.ToString());

            // Colours are written as signed ARGB integers, the same numbers the matching RGB
            // properties return.
            sbwriter.Append(_RET_COMMA).Append(ColorStandardLine.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorDeflectorLine.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorPriorSpanA.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorPriorSpanB.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorLaggingSpan.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorCloud1.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorCloud2.ToArgb().ToString());

            sbwriter.Append(_RET_COMMA).Append(LineTypeStandardLine.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineTypeDeflectorLine.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineTypePriorSpanA.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineTypePriorSpanB.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineTypeLaggingSpan.ToString());

            sbwriter.Append(_RET_COMMA).Append(LineWidthStandardLine.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineWidthDeflectorLine.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineWidthPriorSpanA.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineWidthPriorSpanB.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineWidthLaggingSpan.ToString());

            return sbwriter.ToString();
        }


    }
}
