/*
 * Stores the drawing settings for two chart features: a banded overlay with a center line and
 * three deviation lines, and a set of axis, crosshair, label and text-size display settings. Each
 * is a subclass of cChartSetting. Each class keeps its values in private fields behind plain
 * properties and exposes every Color a second time as an ARGB int, so XmlSerializer can persist it
 * while the Color property is ignored. Each class can also flatten its values into a
 * pipe-separated string. The Bollinger transferData pushes a source object's values into the
 * inherited lists, while the detail transferData copies a source object's values onto this
 * instance.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using Penguin.Core;
using ChartDefaultColor = Penguin.AppCode.ThemeManager;
namespace Penguin.AppCode.Chart {
    using System.Drawing;
    using System.Xml.Serialization;
    /// <summary>
    /// An instance built with the parameterless constructor ends up with different colors and shift
    /// value than one built with an EventCentral. Only the parameterless one reassigns them after
    /// the field initializers run; toggles, numeric parameters and widths end up the same either
    /// way.
    /// </summary>
    public class cChartBollingerBands : cChartSetting {

        /// <summary>
        /// Convergence and the three fill toggles have no initializer, so they start false in both
        /// constructors. They are still written by ToString and appended by transferData like the
        /// other toggles.
        /// </summary>
        private bool
            toggleConvergence,
            toggleDeviationAFill,
            toggleDeviationBFill,
            toggleDeviationCFill;

        /// <summary>
        /// Line types start at 0 in both constructors since neither assigns them. The ints pass
        /// unchanged into m_arrLineStyle and ToString, with no range check here.
        /// </summary>
        private int
            lineTypeStandardLine,
            lineTypeDeviationA,
            lineTypeDeviationB,
            lineTypeDeviationC;

        /// <summary>
        /// These two flags start false, are not written by ToString and are not appended by
        /// transferData. They only travel through direct property access or serialization of the
        /// public properties.
        /// </summary>
        private bool
            isDisplayAdvanceSetting,
            isUseShift;

        /// <summary>
        /// Both constructors write this value into m_iGUIID to mark the settings type. It is a
        /// public static field, so assigning it affects objects constructed afterwards, not ones
        /// that already exist.
        /// </summary>
        public static int
            CCHARTBOLLINGERBANDS = 6;

        /// <summary>
        /// Static, so one reference is shared by every cChartBollingerBands instance. Each call to
        /// the EventCentral constructor replaces it, and the parameterless constructor leaves
        /// whatever was stored last. This is separate from cChartDetailSetting's field of the same
        /// name.
        /// </summary>
        private static EventCentral m_eventCentral = null;

        private bool
            toggleStandardLine = true,
            toggleDeviationA = true,
            toggleDeviationB = true,
            toggleDeviationC = true;

        /// <summary>
        /// One parameter for the center line and one per deviation line, in that order. They are
        /// doubles, and ToString formats them with the current culture, so a value of 2.5 can
        /// appear as "2,5" on some systems.
        /// </summary>
        private double
            paramStandardLine = 21.0,
            paramDeviationA = 2.0,
            paramDeviationB = 3.0,
            paramDeviationC = 4.0;

        /// <summary>
        /// These colors survive only when the EventCentral constructor builds the object; the
        /// parameterless constructor overwrites all four.
        /// </summary>
        private Color
            colorStandardLine = ColorTranslator.FromHtml("#ff6b0091"),
            colorDeviationA = ColorTranslator.FromHtml("#9A02BD0D"),
            colorDeviationB = ColorTranslator.FromHtml("#64150deb"),
            colorDeviationC = ColorTranslator.FromHtml("#B9fb07ea");

        private int
            lineWidthStandardLine = 1,
            lineWidthDeviationA = 1,
            lineWidthDeviationB = 1,
            lineWidthDeviationC = 1;

        /// <summary>
        /// Kept as a string, not a number. It is "26" after the EventCentral constructor and "25"
        /// after the parameterless one, and it is neither written by ToString nor appended by
        /// transferData.
        /// </summary>
        private string shiftValue = "26";

        /// <summary>
        /// Field initializers run before base(_eventCentral), so every default above is already in
        /// place while the base constructor executes. The body then sets the type id and records
        /// the event object in the static field.
        /// </summary>
        public  cChartBollingerBands(EventCentral _eventCentral):
            base(_eventCentral) {
            //Param Initialize
            m_iGUIID = CCHARTBOLLINGERBANDS;
            m_eventCentral = _eventCentral;
        }

        /// <summary>
        /// This path uses cChartSetting's parameterless constructor, so no EventCentral reaches the
        /// base and the static m_eventCentral is left untouched.
        /// </summary>
        public cChartBollingerBands() {

            toggleStandardLine = true;
            toggleDeviationA = true;
            toggleDeviationB = true;
            toggleDeviationC = true;

            paramStandardLine = 21.0;
            paramDeviationA = 2.0;
            paramDeviationB = 3.0;
            paramDeviationC = 4.0;

            // Only these four color assignments and the shift value below make this constructor's
            // result differ from the field defaults.
            colorStandardLine= ColorTranslator.FromHtml("#ff6d5848");
            colorDeviationA = ColorTranslator.FromHtml("#9af32e59");
            colorDeviationB = ColorTranslator.FromHtml("#6419c3eb");
            colorDeviationC = ColorTranslator.FromHtml("#B9c0f611");


            lineWidthStandardLine = 1;
            lineWidthDeviationA= 1;
            lineWidthDeviationB= 1;
            lineWidthDeviationC= 1;

            // "25" here versus "26" from the field initializer.
            shiftValue="25";

            //Initilize
            Initialize();
        }

        /// <summary>
        /// Sets the type id. Only the parameterless constructor calls this; the other constructor
        /// assigns m_iGUIID itself.
        /// </summary>
        private void Initialize() {
            //Param Initialize
            m_iGUIID = CCHARTBOLLINGERBANDS;
        }

        /// <summary>
        /// Appends obj's values to the inherited lists; this object's own fields and properties
        /// keep their values. A null obj throws NullReferenceException at the first property read.
        /// </summary>
        public void transferData(cChartBollingerBands obj) {
            ReNewArrayList();

            // Eight toggles go in first: the four line toggles, then convergence, then the three
            // fills. These, followed by four parameters, four colors, four line types and four
            // widths, follow the same order ToString writes, so keep both in step when adding a
            // value.
            m_arrToggles.Add(obj.ToggleStandardLine);
            m_arrToggles.Add(obj.ToggleDeviationA);
            m_arrToggles.Add(obj.ToggleDeviationB);
            m_arrToggles.Add(obj.ToggleDeviationC);
            m_arrToggles.Add(obj.ToggleConvergence);
            m_arrToggles.Add(obj.ToggleDeviationAFill);
            m_arrToggles.Add(obj.ToggleDeviationBFill);
            m_arrToggles.Add(obj.ToggleDeviationCFill);

            // Doubles are added as they are; no range check happens here.
            m_arrParams.Add(obj.ParamStandardLine);
            m_arrParams.Add(obj.ParamDeviationA);
            m_arrParams.Add(obj.ParamDeviationB);
            m_arrParams.Add(obj.ParamDeviationC);

            // Colors are added as Color values, not as the ARGB ints that ToString writes.
            m_arrColors.Add(obj.ColorStandardLine);
            m_arrColors.Add(obj.ColorDeviationA);
            m_arrColors.Add(obj.ColorDeviationB);
            m_arrColors.Add(obj.ColorDeviationC);

            m_arrLineStyle.Add(obj.LineTypeStandardLine);
            m_arrLineStyle.Add(obj.LineTypeDeviationA);
            m_arrLineStyle.Add(obj.LineTypeDeviationB);
            m_arrLineStyle.Add(obj.LineTypeDeviationC); 

            m_arrLineWidth.Add(obj.LineWidthStandardLine);
            m_arrLineWidth.Add(obj.LineWidthDeviationA);
            m_arrLineWidth.Add(obj.LineWidthDeviationB);
            m_arrLineWidth.Add(obj.LineWidthDeviationC);

            // Visibility is taken from obj's VisibleBollinger. The
            // shift, IsUseShift and IsDisplayAdvanceSetting are not transferred.
            m_bVisible = obj.VisibleBollinger;
        }

        /// <summary>
        /// Overrides object.ToString with 24 pipe-separated fields: eight toggles as "True" or
        /// "False", four doubles, four colors as signed ARGB ints, four line types and four widths.
        /// With the EventCentral defaults and nothing changed, the text begins
        /// "True|True|True|True|False|False|False|False|21|2|3|4|" and ends "|0|0|0|0|1|1|1|1".
        /// ShiftValue, IsUseShift, IsDisplayAdvanceSetting and VisibleBollinger are not written, so
        /// this text alone does not carry them.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            string s = "|";

            // The first field has no separator before it, and every later Append puts the
            // separator first. This gives exactly 23 separators between 24 fields, with none at
            // the end.
            b.Append(ToggleStandardLine.ToString());
            b.Append(s).Append(ToggleDeviationA.ToString());
            b.Append(s).Append(ToggleDeviationB.ToString());
            b.Append(s).Append(ToggleDeviationC.ToString());
            b.Append(s).Append(ToggleConvergence.ToString());
            b.Append(s).Append(ToggleDeviationAFill.ToString());
            b.Append(s).Append(ToggleDeviationBFill.ToString());
            b.Append(s).Append(ToggleDeviationCFill.ToString());
            b.Append(s).Append(ParamStandardLine.ToString());
            b.Append(s).Append(ParamDeviationA.ToString());
            b.Append(s).Append(ParamDeviationB.ToString());
            b.Append(s).Append(ParamDeviationC.ToString());
            // ToArgb puts alpha in the top byte, so any color with an alpha of 128 or more prints
            // as a negative number. Fully opaque black, for example, prints as -16777216.
            b.Append(s).Append(ColorStandardLine.ToArgb().ToString());
            b.Append(s).Append(ColorDeviationA.ToArgb().ToString());
            b.Append(s).Append(ColorDeviationB.ToArgb().ToString());
            b.Append(s).Append(ColorDeviationC.ToArgb().ToString());
            b.Append(s).Append(LineTypeStandardLine.ToString());
            b.Append(s).Append(LineTypeDeviationA.ToString());
            b.Append(s).Append(LineTypeDeviationB.ToString());
            b.Append(s).Append(LineTypeDeviationC.ToString()); 
            b.Append(s).Append(LineWidthStandardLine.ToString());
            b.Append(s).Append(LineWidthDeviationA.ToString());
            b.Append(s).Append(LineWidthDeviationB.ToString());
            b.Append(s).Append(LineWidthDeviationC.ToString()); 

            return b.ToString();
        }

        public bool ToggleStandardLine {
            get { return toggleStandardLine; }
            set { toggleStandardLine = value; }
        }

        public bool ToggleDeviationA {
            get { return toggleDeviationA; }
            set { toggleDeviationA = value; }
        }

        public bool ToggleDeviationB {
            get { return toggleDeviationB; }
            set { toggleDeviationB = value; }
        }

        public bool ToggleDeviationC {
            get { return toggleDeviationC; }
            set { toggleDeviationC = value; }
        }

        public bool ToggleConvergence {
            get { return toggleConvergence; }
            set { toggleConvergence = value; }
        }

        public bool ToggleDeviationAFill {
            get { return toggleDeviationAFill; }
            set { toggleDeviationAFill = value; }
        }

        public bool ToggleDeviationBFill {
            get { return toggleDeviationBFill; }
            set { toggleDeviationBFill = value; }
        }

        public bool ToggleDeviationCFill {
            get { return toggleDeviationCFill; }
            set { toggleDeviationCFill = value; }
        }

        public double ParamStandardLine {
            get { return paramStandardLine; }
            set { paramStandardLine = value; }
        }

        public double ParamDeviationA {
            get { return paramDeviationA; }
            set { paramDeviationA = value; }
        }

        public double ParamDeviationB {
            get { return paramDeviationB; }
            set { paramDeviationB = value; }
        }

        public double ParamDeviationC {
            get { return paramDeviationC; }
            set { paramDeviationC = value; }
        }

        /// <summary>
        /// Excluded from XmlSerializer output; the color is saved and loaded through
        /// ColorStandardLineRGB, which reads and writes the same field. Every Color property in
        /// this file is paired with an int property in this way.
        /// </summary>
        [XmlIgnore]
        public Color ColorStandardLine {
            get { return colorStandardLine; }
            set { colorStandardLine = value; }
        }

        /// <summary>
        /// Color.FromArgb builds an unnamed color. After a load, a value whose ARGB equals a named
        /// color does not compare equal to that named color with ==, though ToArgb still matches.
        /// </summary>
        public int ColorStandardLineRGB {
            get { return colorStandardLine.ToArgb(); }
            set { colorStandardLine = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color ColorDeviationA {
            get { return colorDeviationA; }
            set { colorDeviationA = value; }
        }

        public int ColorDeviationARGB {
            get { return colorDeviationA.ToArgb(); }
            set { colorDeviationA = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color ColorDeviationB {
            get { return colorDeviationB; }
            set { colorDeviationB = value; }
        }

        public int ColorDeviationBRGB {
            get { return colorDeviationB.ToArgb(); }
            set { colorDeviationB = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color ColorDeviationC {
            get { return colorDeviationC; }
            set { colorDeviationC = value; }
        }

        public int ColorDeviationCRGB {
            get { return colorDeviationC.ToArgb(); }
            set { colorDeviationC = Color.FromArgb(value); }
        }

        public int LineTypeStandardLine {
            get { return lineTypeStandardLine; }
            set { lineTypeStandardLine = value; }
        }

        public int LineTypeDeviationA {
            get { return lineTypeDeviationA; }
            set { lineTypeDeviationA = value; }
        }

        public int LineTypeDeviationB {
            get { return lineTypeDeviationB; }
            set { lineTypeDeviationB = value; }
        }

        public int LineTypeDeviationC {
            get { return lineTypeDeviationC; }
            set { lineTypeDeviationC = value; }
        }

        public int LineWidthStandardLine {
            get { return lineWidthStandardLine; }
            set { lineWidthStandardLine = value; }
        }

        public int LineWidthDeviationA {
            get { return lineWidthDeviationA; }
            set { lineWidthDeviationA = value; }
        }

        public int LineWidthDeviationB {
            get { return lineWidthDeviationB; }
            set { lineWidthDeviationB = value; }
        }

        public int LineWidthDeviationC {
            get { return lineWidthDeviationC; }
            set { lineWidthDeviationC = value; }
        } 

        public bool IsDisplayAdvanceSetting {
            get { return isDisplayAdvanceSetting; }
            set { isDisplayAdvanceSetting = value; }
        }

        public bool IsUseShift {
            get { return isUseShift; }
            set { isUseShift = value; }
        }

        /// <summary>
        /// Any string is accepted, including null or non-numeric text; nothing here parses or
        /// checks it.
        /// </summary>
        public string ShiftValue {
            get { return shiftValue; }
            set { shiftValue = value; }
        }

        /// <summary>
        /// This defaults to false. transferData copies the source's value into m_bVisible.
        /// </summary>
        private bool visibleBollinger = false;
        public bool VisibleBollinger {
            get { return visibleBollinger; }
            set { visibleBollinger = value; }
        }

    }

    /// <summary>
    /// Holds colors and float text sizes for the chart's axes, crosshair labels, current-rate
    /// label, technical detail area, corner value boxes and several drawing-tool labels. These can
    /// be copied from another instance or flattened to a pipe-separated string.
    /// </summary>
    public class cChartDetailSetting : cChartSetting {

        /// <summary>
        /// Both constructors of this class write this id into m_iGUIID.
        /// </summary>
        public static int CCHARTDETAILSETTING_GUIID = 31;

        /// <summary>
        /// Shared across all cChartDetailSetting instances and replaced by each EventCentral
        /// construction; it is distinct from the Bollinger class's field of the same name.
        /// </summary>
        private static EventCentral m_eventCentral = null;

        /// <summary>
        /// The theme-based field initializers below run before base(_eventCentral), so the base
        /// constructor already sees initialized colors and sizes.
        /// </summary>
        public cChartDetailSetting(EventCentral _eventCentral)
            : base(_eventCentral) {
            //Param Initialize
            m_iGUIID = CCHARTDETAILSETTING_GUIID;
            m_eventCentral = _eventCentral;
        }

        /// <summary>
        /// Goes through cChartSetting's parameterless constructor and leaves the static
        /// m_eventCentral as it was.
        /// </summary>
        public cChartDetailSetting() { 
            //Initilize
            Initialize();
        }

        private void Initialize() {
            //Param Initialize
            m_iGUIID = CCHARTDETAILSETTING_GUIID;
        }

        /// <summary>
        /// Each construction reads every themed color from ChartDefaultColor.GetInstance() once and
        /// copies it, since Color is a struct. A theme color changed later does not reach objects
        /// that already exist.
        /// </summary>
        private Color priceAxisTextColor = ChartDefaultColor.GetInstance().PriceAxisTextColor;
        /// <summary>
        /// Text sizes are floats with no range check. Most default to 11; the time axis,
        /// turning-price and drawing-tool label sizes default to 12.
        /// </summary>
        private float priceAxisTextSize = 11;

        private float priceCrossLineTextSize = 11;
        private float currentRateTextSize = 11;

        private Color priceAxisAndTimeAxisBackgroundColor = ChartDefaultColor.GetInstance().PriceAxisAndTimeAxisBackgroundColor;

        private Color borderOfPriceCrosslineColor = ChartDefaultColor.GetInstance().BorderOfPriceCrosslineColor;
        private Color priceCrosslineBackgroundColor = ChartDefaultColor.GetInstance().PriceCrosslineBackgroundColor;
        private Color priceCrosslineTextColor = ChartDefaultColor.GetInstance().PriceCrosslineTextColor;

        private Color borderOfTimeCrosslineColor = ChartDefaultColor.GetInstance().BorderOfTimeCrosslineColor;
        private Color timeCrosslineBackgroundColor = ChartDefaultColor.GetInstance().TimeCrosslineBackgroundColor;
        private Color timeCrosslineTextColor = ChartDefaultColor.GetInstance().TimeCrosslineTextColor;

        private Color timeAxisTextColor = ChartDefaultColor.GetInstance().TimeAxisTextColor;
        private float timeAxisTextSize = 12;

        private float timeCrossLineTextSize = 11;

        private Color currentRateBorderColor = ChartDefaultColor.GetInstance().CurrentRateBorderColor;
        private Color currentRateBackgroundColor = ChartDefaultColor.GetInstance().CurrentRateBackgroundColor;
        private Color currentRateTextColor = ChartDefaultColor.GetInstance().CurrentRateTextColor;

        private Color displayTechnicalDetailBackgroundColor = ChartDefaultColor.GetInstance().DisplayTechnicalDetailBackgroundColor;
        private Color displayTechnicalTextColor = ChartDefaultColor.GetInstance().DisplayTechnicalTextColor;
        private float displayTechnicalTextSize = 11;

        private Color topLeft4ValueBackgroundColor = ChartDefaultColor.GetInstance().TopLeft4ValueBackgroundColor;
        private Color topLeft4ValueTextColor = ChartDefaultColor.GetInstance().TopLeft4ValueTextColor;
        private float topLeft4ValueTextSize = 11;

        private float bottomLeft4ValueTextSize = 11;
        private Color bottomLeft4ValueBackgroundColor = ChartDefaultColor.GetInstance().BottomLeft4ValueBackgroundColor;
        private Color bottomLeft4ValueTextColor = ChartDefaultColor.GetInstance().BottomLeft4ValueTextColor;

        private float turningUpPriceTextSize = 12;
        private float turningDownPriceTextSize = 12;

        private float horizontalPriceTextSize = 11;

        private float verticalPriceTextSize = 11;

        private float fiboRetraceValueTextSize = 12;

        private float fiboFanValueTextSize = 12;

        private float fiboExpanValueTextSize = 12;

        /// <summary>
        /// The getter of the int twin returns ToArgb, so the XML for an opaque white value holds
        /// -1, and the setter rebuilds the Color from that int.
        /// </summary>
        [XmlIgnore]
        public Color PriceAxisTextColor {
            get { return priceAxisTextColor; }
            set { priceAxisTextColor = value; }
        }

        public int PriceAxisTextColorRGB {
            get { return priceAxisTextColor.ToArgb(); }
            set { priceAxisTextColor = Color.FromArgb(value); }
        }

        public float PriceAxisTextSize {
            get { return priceAxisTextSize; }
            set { priceAxisTextSize = value; }
        }

        public float PriceCrossLineTextSize {
            get { return priceCrossLineTextSize; }
            set { priceCrossLineTextSize = value; }
        }

        public float CurrentRateTextSize {
            get { return currentRateTextSize; }
            set { currentRateTextSize = value; }
        }

        [XmlIgnore]
        public Color PriceAxisAndTimeAxisBackgroundColor {
            get { return priceAxisAndTimeAxisBackgroundColor; }
            set { priceAxisAndTimeAxisBackgroundColor = value; }
        }

        public int PriceAxisAndTimeAxisBackgroundColorRGB {
            get { return priceAxisAndTimeAxisBackgroundColor.ToArgb(); }
            set { priceAxisAndTimeAxisBackgroundColor = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color BorderOfPriceCrosslineColor {
            get { return borderOfPriceCrosslineColor; }
            set { borderOfPriceCrosslineColor = value; }
        }

        public int BorderOfPriceCrosslineColorRGB {
            get { return borderOfPriceCrosslineColor.ToArgb(); }
            set { borderOfPriceCrosslineColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color PriceCrosslineBackgroundColor {
            get { return priceCrosslineBackgroundColor; }
            set { priceCrosslineBackgroundColor = value; }
        }

        public int PriceCrosslineBackgroundColorRGB {
            get { return priceCrosslineBackgroundColor.ToArgb(); }
            set { priceCrosslineBackgroundColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color PriceCrosslineTextColor {
            get { return priceCrosslineTextColor; }
            set { priceCrosslineTextColor = value; }
        }

        public int PriceCrosslineTextColorRGB {
            get { return priceCrosslineTextColor.ToArgb(); }
            set { priceCrosslineTextColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color BorderOfTimeCrosslineColor {
            get { return borderOfTimeCrosslineColor; }
            set { borderOfTimeCrosslineColor = value; }
        }

        public int BorderOfTimeCrosslineColorRGB {
            get { return borderOfTimeCrosslineColor.ToArgb(); }
            set { borderOfTimeCrosslineColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color TimeCrosslineBackgroundColor {
            get { return timeCrosslineBackgroundColor; }
            set { timeCrosslineBackgroundColor = value; }
        }

        public int TimeCrosslineBackgroundColorRGB {
            get { return timeCrosslineBackgroundColor.ToArgb(); }
            set { timeCrosslineBackgroundColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color TimeCrosslineTextColor {
            get { return timeCrosslineTextColor; }
            set { timeCrosslineTextColor = value; }
        }

        public int TimeCrosslineTextColorRGB {
            get { return timeCrosslineTextColor.ToArgb(); }
            set { timeCrosslineTextColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color TimeAxisTextColor {
            get { return timeAxisTextColor; }
            set { timeAxisTextColor = value; }
        }

        public int TimeAxisTextColorRGB {
            get { return timeAxisTextColor.ToArgb(); }
            set { timeAxisTextColor = Color.FromArgb(value); }
        }

        public float TimeAxisTextSize {
            get { return timeAxisTextSize; }
            set { timeAxisTextSize = value; }
        }

        public float TimeCrossLineTextSize {
            get { return timeCrossLineTextSize; }
            set { timeCrossLineTextSize = value; }
        }

        [XmlIgnore]
        public Color CurrentRateBorderColor {
            get { return currentRateBorderColor; }
            set { currentRateBorderColor = value; }
        }

        public int CurrentRateBorderColorRGB {
            get { return currentRateBorderColor.ToArgb(); }
            set { currentRateBorderColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color CurrentRateBackgroundColor {
            get { return currentRateBackgroundColor; }
            set { currentRateBackgroundColor = value; }
        }

        public int CurrentRateBackgroundColorRGB {
            get { return currentRateBackgroundColor.ToArgb(); }
            set { currentRateBackgroundColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color CurrentRateTextColor {
            get { return currentRateTextColor; }
            set { currentRateTextColor = value; }
        }

        public int CurrentRateTextColorRGB {
            get { return currentRateTextColor.ToArgb(); }
            set { currentRateTextColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color DisplayTechnicalDetailBackgroundColor {
            get { return displayTechnicalDetailBackgroundColor; }
            set { displayTechnicalDetailBackgroundColor = value; }
        }

        public int DisplayTechnicalDetailBackgroundColorRGB {
            get { return displayTechnicalDetailBackgroundColor.ToArgb(); }
            set { displayTechnicalDetailBackgroundColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color DisplayTechnicalTextColor {
            get { return displayTechnicalTextColor; }
            set { displayTechnicalTextColor = value; }
        }

        public int DisplayTechnicalTextColorRGB {
            get { return displayTechnicalTextColor.ToArgb(); }
            set { displayTechnicalTextColor = Color.FromArgb(value); }
        }

        public float DisplayTechnicalTextSize {
            get { return displayTechnicalTextSize; }
            set { displayTechnicalTextSize = value; }
        }

        [XmlIgnore]
        public Color TopLeft4ValueBackgroundColor {
            get { return topLeft4ValueBackgroundColor; }
            set { topLeft4ValueBackgroundColor = value; }
        }

        public int TopLeft4ValueBackgroundColorRGB {
            get { return topLeft4ValueBackgroundColor.ToArgb(); }
            set { topLeft4ValueBackgroundColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color TopLeft4ValueTextColor {
            get { return topLeft4ValueTextColor; }
            set { topLeft4ValueTextColor = value; }
        }

        public int TopLeft4ValueTextColorRGB {
            get { return topLeft4ValueTextColor.ToArgb(); }
            set { topLeft4ValueTextColor = Color.FromArgb(value); }
        }

        public float TopLeft4ValueTextSize {
            get { return topLeft4ValueTextSize; }
            set { topLeft4ValueTextSize = value; }
        }

        public float BottomLeft4ValueTextSize {
            get { return bottomLeft4ValueTextSize; }
            set { bottomLeft4ValueTextSize = value; }
        }

        [XmlIgnore]
        public Color BottomLeft4ValueBackgroundColor {
            get { return bottomLeft4ValueBackgroundColor; }
            set { bottomLeft4ValueBackgroundColor = value; }
        }

        public int BottomLeft4ValueBackgroundColorRGB {
            get { return bottomLeft4ValueBackgroundColor.ToArgb(); }
            set { bottomLeft4ValueBackgroundColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color BottomLeft4ValueTextColor {
            get { return bottomLeft4ValueTextColor; }
            set { bottomLeft4ValueTextColor = value; }
        }

        public int BottomLeft4ValueTextColorRGB {
            get { return bottomLeft4ValueTextColor.ToArgb(); }
            set { bottomLeft4ValueTextColor = Color.FromArgb(value); }
        }

        public float TurningUpPriceTextSize {
            get { return turningUpPriceTextSize; }
            set { turningUpPriceTextSize = value; }
        }

        public float TurningDownPriceTextSize {
            get { return turningDownPriceTextSize; }
            set { turningDownPriceTextSize = value; }
        }

        public float HorizontalPriceTextSize {
            get { return horizontalPriceTextSize; }
            set { horizontalPriceTextSize = value; }
        }

        public float VerticalPriceTextSize {
            get { return verticalPriceTextSize; }
            set { verticalPriceTextSize = value; }
        }

        public float FiboRetraceValueTextSize {
            get { return fiboRetraceValueTextSize; }
            set { fiboRetraceValueTextSize = value; }
        }

        public float FiboFanValueTextSize {
            get { return fiboFanValueTextSize; }
            set { fiboFanValueTextSize = value; }
        }

        public float FiboExpanValueTextSize {
            get { return fiboExpanValueTextSize; }
            set { fiboExpanValueTextSize = value; }
        }

        /// <summary>
        /// This is an overload, not an override, so calling ToString() with no argument does not
        /// reach it. It writes 33 pipe-separated fields: colors as signed ARGB ints, and sizes as
        /// floats formatted with the current culture, so 11.5 may appear as "11,5". The sequence
        /// does not follow the field declaration order, and any code that splits this text must use
        /// the order below.
        /// </summary>
        public string ToString(bool m_IsDefault) {

            System.Text.StringBuilder b = new System.Text.StringBuilder();
            string s = "|";

            // The first field has no separator before it, and every later Append puts the
            // separator first, giving 32 separators in all.
            b.Append(PriceAxisTextColor.ToArgb().ToString());
            b.Append(s).Append(PriceAxisTextSize.ToString());
            b.Append(s).Append(PriceAxisAndTimeAxisBackgroundColor.ToArgb().ToString());
            b.Append(s).Append(BorderOfPriceCrosslineColor.ToArgb().ToString());
            b.Append(s).Append(PriceCrosslineBackgroundColor.ToArgb().ToString());
            b.Append(s).Append(PriceCrosslineTextColor.ToArgb().ToString());
            b.Append(s).Append(BorderOfTimeCrosslineColor.ToArgb().ToString());
            b.Append(s).Append(TimeCrosslineBackgroundColor.ToArgb().ToString());
            b.Append(s).Append(TimeCrosslineTextColor.ToArgb().ToString());
            b.Append(s).Append(TimeAxisTextColor.ToArgb().ToString());
            b.Append(s).Append(TimeAxisTextSize.ToString());
            b.Append(s).Append(CurrentRateBorderColor.ToArgb().ToString());
            b.Append(s).Append(CurrentRateBackgroundColor.ToArgb().ToString());
            b.Append(s).Append(CurrentRateTextColor.ToArgb().ToString());
            b.Append(s).Append(DisplayTechnicalDetailBackgroundColor.ToArgb().ToString()); 
            b.Append(s).Append(DisplayTechnicalTextColor.ToArgb().ToString()); 
            b.Append(s).Append(DisplayTechnicalTextSize.ToString()); 
            b.Append(s).Append(TopLeft4ValueBackgroundColor.ToArgb().ToString()); 
            b.Append(s).Append(TopLeft4ValueTextColor.ToArgb().ToString()); 
            b.Append(s).Append(TopLeft4ValueTextSize.ToString()); 
            b.Append(s).Append(BottomLeft4ValueBackgroundColor.ToArgb().ToString()); 
            b.Append(s).Append(BottomLeft4ValueTextColor.ToArgb().ToString()); 
            b.Append(s).Append(BottomLeft4ValueTextSize.ToString()); 
            // From here on only sizes are written. The price crossline, current-rate and time
            // crossline sizes come after the bottom-left group rather than beside their colors, at
            // positions 24, 25 and 26 counting from 1.
            b.Append(s).Append(PriceCrossLineTextSize.ToString()); 
            b.Append(s).Append(CurrentRateTextSize.ToString()); 
            b.Append(s).Append(TimeCrossLineTextSize.ToString()); 
            b.Append(s).Append(TurningUpPriceTextSize.ToString()); 
            b.Append(s).Append(TurningDownPriceTextSize.ToString()); 
            b.Append(s).Append(HorizontalPriceTextSize.ToString()); 
            b.Append(s).Append(VerticalPriceTextSize.ToString()); 
            b.Append(s).Append(FiboRetraceValueTextSize.ToString()); 
            b.Append(s).Append(FiboFanValueTextSize.ToString()); 
            b.Append(s).Append(FiboExpanValueTextSize.ToString()); 

            return b.ToString();

        }

        /// <summary>
        /// Copies all 33 values that ToString writes from obj onto this instance through the public
        /// setters. Unlike the Bollinger transferData, it does not touch the inherited lists,
        /// m_bVisible or m_iGUIID. Colors and floats are value types, so later changes to obj do
        /// not affect this object, and a null obj throws NullReferenceException on the first
        /// assignment.
        /// </summary>
        public void transferData(cChartDetailSetting obj) {
            PriceAxisTextColor = obj.PriceAxisTextColor;
            PriceAxisTextSize = obj.PriceAxisTextSize;
            PriceAxisAndTimeAxisBackgroundColor = obj.PriceAxisAndTimeAxisBackgroundColor;
            BorderOfPriceCrosslineColor = obj.BorderOfPriceCrosslineColor;
            PriceCrosslineBackgroundColor = obj.PriceCrosslineBackgroundColor;
            PriceCrosslineTextColor = obj.PriceCrosslineTextColor;
            BorderOfTimeCrosslineColor = obj.BorderOfTimeCrosslineColor;
            TimeCrosslineBackgroundColor = obj.TimeCrosslineBackgroundColor;
            TimeCrosslineTextColor = obj.TimeCrosslineTextColor;
            TimeAxisTextColor = obj.TimeAxisTextColor;
            TimeAxisTextSize = obj.TimeAxisTextSize;
            CurrentRateBorderColor = obj.CurrentRateBorderColor;
            CurrentRateBackgroundColor = obj.CurrentRateBackgroundColor;
            CurrentRateTextColor = obj.CurrentRateTextColor;
            DisplayTechnicalDetailBackgroundColor = obj.DisplayTechnicalDetailBackgroundColor;
            DisplayTechnicalTextColor = obj.DisplayTechnicalTextColor;
            DisplayTechnicalTextSize = obj.DisplayTechnicalTextSize;
            TopLeft4ValueBackgroundColor = obj.TopLeft4ValueBackgroundColor;
            TopLeft4ValueTextColor = obj.TopLeft4ValueTextColor;
            TopLeft4ValueTextSize = obj.TopLeft4ValueTextSize;
            BottomLeft4ValueBackgroundColor = obj.BottomLeft4ValueBackgroundColor;
            BottomLeft4ValueTextColor = obj.BottomLeft4ValueTextColor;
            BottomLeft4ValueTextSize = obj.BottomLeft4ValueTextSize;
            PriceCrossLineTextSize = obj.PriceCrossLineTextSize;
            CurrentRateTextSize = obj.CurrentRateTextSize;
            TimeCrossLineTextSize = obj.TimeCrossLineTextSize;
            TurningUpPriceTextSize = obj.TurningUpPriceTextSize;
            TurningDownPriceTextSize = obj.TurningDownPriceTextSize;
            HorizontalPriceTextSize = obj.HorizontalPriceTextSize;
            VerticalPriceTextSize = obj.VerticalPriceTextSize;
            FiboRetraceValueTextSize = obj.FiboRetraceValueTextSize;
            FiboFanValueTextSize = obj.FiboFanValueTextSize;
            FiboExpanValueTextSize = obj.FiboExpanValueTextSize;
        }
    }
}
