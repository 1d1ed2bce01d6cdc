/*
 * Holds the settings for a chart with four lines (DI plus, DI minus, ADX, ADXR): whether each line
 * shows, numeric parameters, colors, line styles and widths, plus a chart id and a visibility
 * flag. Each value sits in a private field behind a plain property. Colors have a second int ARGB
 * property, so XML serialization stores ints while the Color properties are ignored. The id is
 * kept in step with the inherited m_iGUIID by the constructors and the CHARTDMIID setter.
 * transferData copies another instance into the inherited lists in fixed order, and ToString joins
 * the values with a marker string.
 */
using System.Drawing;
using System.Text;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart
{
    public class cChartDMI:cChartSetting
    {
        // user interface
        private bool toggleDIPlus=true;
        private bool toggleDIMinus=true;
        private bool toggleADX=true;
        private bool toggleADXR=false;
        // parameter
        private double paramTR=2;
        private double paramDIPlus=14;
        private double paramDIMinus=14;
        private double paramADX=14;
        private double paramADXR=14;
        // default colors
        private Color colorDIPlus=ColorTranslator.FromHtml("#800080");
        private Color colorDIMinus=ColorTranslator.FromHtml("#008080");
        private Color colorADX=ColorTranslator.FromHtml("#FF0000");
        private Color colorADXR=ColorTranslator.FromHtml("#0000FF");
        // line styles
        private int lineTypeDIPlus=0;
        private int lineTypeDIMinus=0;
        private int lineTypeADX=0;
        private int lineTypeADXR=0;
        // line width
        private int lineWidthDIPlus=1;
        private int lineWidthDIMinus=1;
        private int lineWidthADX=1;
        private int lineWidthADXR=1;
        /// <summary>
        /// Default id 13 is copied into m_iGUIID by Initialize when no id is given.
        /// </summary>
        private int cCHARTDMIID=13;
        // Store the latest visible/invisible display of Chart
        private bool visibleChartDMI=false;
        // Event Central
        private static EventCentral m_eventCentral = null;

        public bool ToggleDIPlus
        {
            get { return toggleDIPlus; }
            set { toggleDIPlus = value; }
        }

        public bool ToggleDIMinus
        {
            get { return toggleDIMinus; }
            set { toggleDIMinus = value; }
        }

        public bool ToggleADX
        {
            get { return toggleADX; }
            set { toggleADX = value; }
        }

        public bool ToggleADXR
        {
            get { return toggleADXR; }
            set { toggleADXR = value; }
        }

        public double ParamTR
        {
            get { return paramTR; }
            set { paramTR = value; }
        }

        public double ParamDIPlus
        {
            get { return paramDIPlus; }
            set { paramDIPlus = value; }
        }

        public double ParamDIMinus
        {
            get { return paramDIMinus; }
            set { paramDIMinus = value; }
        }

        public double ParamADX
        {
            get { return paramADX; }
            set { paramADX = value; }
        }

        public double ParamADXR
        {
            get { return paramADXR; }
            set { paramADXR = value; }
        }

        /// <summary>
        /// XmlSerializer skips this Color property; ColorDIPlusRGB below carries the value as an
        /// int.
        /// </summary>
        [XmlIgnore]
        public Color ColorDIPlus
        {
            get { return colorDIPlus; }
            set { colorDIPlus = value; }
        }

        /// <summary>
        /// ToArgb packs alpha, red, green and blue into one int: the default #800080 becomes
        /// 0xFF800080, which is -8388480 as a signed int, and FromArgb rebuilds the same color.
        /// </summary>
        public int ColorDIPlusRGB
        {
            get { return colorDIPlus.ToArgb(); }
            set { colorDIPlus = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color ColorDIMinus
        {
            get { return colorDIMinus; }
            set { colorDIMinus = value; }
        }

        public int ColorDIMinusRGB
        {
            get { return colorDIMinus.ToArgb(); }
            set { colorDIMinus = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color ColorADX
        {
            get { return colorADX; }
            set { colorADX = value; }
        }

        public int ColorADXRGB
        {
            get { return colorADX.ToArgb(); }
            set { colorADX = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color ColorADXR
        {
            get { return colorADXR; }
            set { colorADXR = value; }
        }

        public int ColorADXRRGB
        {
            get { return colorADXR.ToArgb(); }
            set { colorADXR = Color.FromArgb(value); }
        }

        public int LineTypeDIPlus
        {
            get { return lineTypeDIPlus; }
            set { lineTypeDIPlus = value; }
        }

        public int LineTypeDIMinus
        {
            get { return lineTypeDIMinus; }
            set { lineTypeDIMinus = value; }
        }

        public int LineTypeADX
        {
            get { return lineTypeADX; }
            set { lineTypeADX = value; }
        }

        public int LineTypeADXR
        {
            get { return lineTypeADXR; }
            set { lineTypeADXR = value; }
        }

        public int LineWidthDIPlus
        {
            get { return lineWidthDIPlus; }
            set { lineWidthDIPlus = value; }
        }

        public int LineWidthDIMinus
        {
            get { return lineWidthDIMinus; }
            set { lineWidthDIMinus = value; }
        }

        public int LineWidthADX
        {
            get { return lineWidthADX; }
            set { lineWidthADX = value; }
        }

        public int LineWidthADXR
        {
            get { return lineWidthADXR; }
            set { lineWidthADXR = value; }
        }

        public int CHARTDMIID
        {
            get { return cCHARTDMIID; }
            // Writes both fields so the inherited GUI id always matches the chart id after a set.
            set { m_iGUIID = cCHARTDMIID = value; }
        }

        public bool VisibleChartDMI
        {
            get { return visibleChartDMI; }
            set { visibleChartDMI = value; }
        }

        /// <summary>
        /// Needed for XML deserialization; it leaves the id at 13.
        /// </summary>
        public cChartDMI() { Initialize(); }

        public cChartDMI(int chartID)
        {
            cCHARTDMIID = chartID;
            Initialize();
        }

        /// <summary>
        /// Skips Initialize but sets m_iGUIID itself, and also hands the EventCentral to the base
        /// class and the shared static field.
        /// </summary>
        public cChartDMI(EventCentral _eventCentral, int chartID):base(_eventCentral)
        {
            cCHARTDMIID = chartID;
            m_iGUIID = cCHARTDMIID;
            m_eventCentral = _eventCentral;
        }
        private void Initialize()
        {
            m_iGUIID = cCHARTDMIID;
        }

        // Transfer all the properties
        public void transferData(cChartDMI obj)
        {
            // Runs before any Add, so each list then holds obj's values in the order shown:
            // toggles DI plus, DI minus, ADX, ADXR; params TR first, then the four lines; colors,
            // styles and widths DI plus, DI minus, ADX, ADXR. Position in a list is what ties a
            // value to its line.
            ReNewArrayList();
            m_arrToggles.Add(obj.ToggleDIPlus);
            m_arrToggles.Add(obj.ToggleDIMinus);
            m_arrToggles.Add(obj.ToggleADX);
            m_arrToggles.Add(obj.ToggleADXR);
            m_arrParams.Add(obj.ParamTR);
            m_arrParams.Add(obj.ParamDIPlus);
            m_arrParams.Add(obj.ParamDIMinus);
            m_arrParams.Add(obj.ParamADX);
            m_arrParams.Add(obj.ParamADXR);
            // The Color objects themselves go in, not the ARGB ints used for serialization.
            m_arrColors.Add(obj.ColorDIPlus);
            m_arrColors.Add(obj.ColorDIMinus);
            m_arrColors.Add(obj.ColorADX);
            m_arrColors.Add(obj.ColorADXR);
            m_arrLineStyle.Add(obj.LineTypeDIPlus);
            m_arrLineStyle.Add(obj.LineTypeDIMinus);
            m_arrLineStyle.Add(obj.LineTypeADX);
            m_arrLineStyle.Add(obj.LineTypeADXR);
            m_arrLineWidth.Add(obj.LineWidthDIPlus);
            m_arrLineWidth.Add(obj.LineWidthDIMinus);
            m_arrLineWidth.Add(obj.LineWidthADX);
            m_arrLineWidth.Add(obj.LineWidthADXR);
            // Visibility is taken from obj, like every other value.
            m_bVisible = obj.VisibleChartDMI;
        }

        public override string ToString()
        {
            StringBuilder buf=new StringBuilder();
            // Sits between fields, so twenty-one values yield twenty separators and none at either
            // end.
            string separator = "#cChartDMI#";
            // Toggles are written DI minus first, then DI plus, so anything splitting this string
            // must follow this exact order rather than the transferData order.
            buf.Append(ToggleDIMinus.ToString());
            buf.Append(separator).Append(ToggleDIPlus.ToString());
            buf.Append(separator).Append(ToggleADX.ToString());
            buf.Append(separator).Append(ToggleADXR.ToString());
            // double.ToString uses the current culture, so 2.5 may come out as "2,5" on some
            // systems.
            buf.Append(separator).Append(ParamTR.ToString());
            buf.Append(separator).Append(ParamDIPlus.ToString());
            buf.Append(separator).Append(ParamDIMinus.ToString());
            buf.Append(separator).Append(ParamADX.ToString());
            buf.Append(separator).Append(ParamADXR.ToString());
            // Colors are written as signed ARGB ints, matching the RGB properties, so they can be
            // read back with Color.FromArgb.
            buf.Append(separator).Append(ColorDIPlus.ToArgb().ToString());
            buf.Append(separator).Append(ColorDIMinus.ToArgb().ToString());
            buf.Append(separator).Append(ColorADX.ToArgb().ToString());
            buf.Append(separator).Append(ColorADXR.ToArgb().ToString());
            buf.Append(separator).Append(LineTypeDIPlus.ToString());
            buf.Append(separator).Append(LineTypeDIMinus.ToString());
            buf.Append(separator).Append(LineTypeADX.ToString());
            buf.Append(separator).Append(LineTypeADXR.ToString());
            buf.Append(separator).Append(LineWidthDIPlus.ToString());
            buf.Append(separator).Append(LineWidthDIMinus.ToString());
            buf.Append(separator).Append(LineWidthADX.ToString());
            buf.Append(separator).Append(LineWidthADXR.ToString());
            return buf.ToString();
        }
    }
}
