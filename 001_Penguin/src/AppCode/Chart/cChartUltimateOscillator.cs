/*
 * Holds the display settings of an ultimate oscillator chart: one on/off switch, three periods (7,
 * 14 and 28 by default), a colour, a line type and a line width. The colour is persisted through
 * the integer ColorUOSIRGB property because the Color property is hidden from XML. transferData
 * loads these values into the base class lists and visibility flag, and ToString joins them with
 * '%'. Each constructor leaves m_iGUIID equal to the chart ID, which is 18 unless another is
 * passed.
 */
#region Imports

using System;
using System.Drawing;
using System.Text;

#endregion Imports

namespace Penguin.AppCode.Chart
{
    public class cChartUltimateOscillator : cChartSetting
    {
        

        /// <summary>
        /// This field has no initializer and no constructor assigns it, so the line type starts at
        /// 0. Visibility likewise starts false.
        /// </summary>
        private int lineUOSI;
        
        private bool visibleChartUltimateOscillator;

        

        // default chart setting
        private bool toggleUOSI = true;
        private double param1 = 7;
        private double param2 = 14;
        private double param3 = 28;
        private Color colorUOSI = ColorTranslator.FromHtml(@"#B396FF");
        private int lineWidthUOSI = 1;
        // other variables
        private int cCHARTULTIMATEOSCILLATORID = 18;

        /// <summary>
        /// This field is static, so each construction through the EventCentral constructor replaces
        /// the value for every instance of this class.
        /// </summary>
        private static EventCentral m_eventCentral;

        #region Properties
        
        public bool ToggleUOSI
        {
            get
            {
                return toggleUOSI;
            }
            set
            {
                toggleUOSI = value;
            }
        }
        public double Param1
        {
            get
            {
                return param1;
            }
            set
            {
                param1 = value;
            }
        }
        public double Param2
        {
            get
            {
                return param2;
            }
            set
            {
                param2 = value;
            }
        }
        public double Param3
        {
            get
            {
                return param3;
            }
            set
            {
                param3 = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Color ColorUOSI
        {
            get
            {
                return colorUOSI;
            }
            set
            {
                colorUOSI = value;
            }
        }
        /// <summary>
        /// Opaque colours are stored as negative numbers, because alpha 0xFF fills the top byte.
        /// </summary>
        public Int32 ColorUOSIRGB
        {
            get
            {
                return colorUOSI.ToArgb();
            }
            set
            {
                colorUOSI = Color.FromArgb(value);
            }
        }
        public int LineUOSI
        {
            get
            {
                return lineUOSI;
            }
            set
            {
                lineUOSI = value;
            }
        }
        public int LineWidthUOSI
        {
            get
            {
                return lineWidthUOSI;
            }
            set
            {
                lineWidthUOSI = value;
            }
        }

        public int CHARTULTIMATEOSCILLATORID
        {
            get { return cCHARTULTIMATEOSCILLATORID; }
            // Setting the ID writes m_iGUIID as well, keeping the two equal.
            set { m_iGUIID = cCHARTULTIMATEOSCILLATORID = value; }
        }

        public bool VisibleChartUltimateOscillator
        {
            get
            {
                return visibleChartUltimateOscillator;
            }

            set
            {
                visibleChartUltimateOscillator = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// This constructor keeps the field-initializer colour #B396FF, while the other two
        /// constructors replace it with their own.
        /// </summary>
        public cChartUltimateOscillator(EventCentral _eventCentral, int chartID)
            : base(_eventCentral)
        {
            cCHARTULTIMATEOSCILLATORID = chartID;
            m_eventCentral = _eventCentral;
            m_iGUIID = cCHARTULTIMATEOSCILLATORID;
        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor like this one. It resets the
        /// defaults with its own colour and ID 18, then Initialize copies the ID into m_iGUIID.
        /// </summary>
        public cChartUltimateOscillator()
        {
            // default chart setting
            toggleUOSI = true;
             param1 = 7;
             param2 = 14;
             param3 = 28;
             colorUOSI = ColorTranslator.FromHtml(@"#40E6EB");
             lineWidthUOSI = 1;
            // other variables
             cCHARTULTIMATEOSCILLATORID = 18;
            Initialize();
        }
        public cChartUltimateOscillator(int chartID)
        {
            // default chart setting
            toggleUOSI = true;
             param1 = 7;
             param2 = 14;
             param3 = 28;
             colorUOSI = ColorTranslator.FromHtml(@"#4DFF99");
             lineWidthUOSI = 1;
            // other variables
            cCHARTULTIMATEOSCILLATORID = 18;

            // This replaces the 18 set just above, and must come before Initialize copies the ID.
            cCHARTULTIMATEOSCILLATORID = chartID;
            Initialize();
        }
        private void Initialize()
        {
            m_iGUIID = cCHARTULTIMATEOSCILLATORID;
        }

        /// <summary>
        /// Rebuilds the shared lists from obj, one entry each, except three params in the order
        /// Param1 to Param3. Visibility is taken from obj as well.
        /// </summary>
        public void transferData(cChartUltimateOscillator obj)
        {
            this.ReNewArrayList();

            m_arrToggles.Add(obj.ToggleUOSI);
            m_arrParams.Add(obj.Param1);
            m_arrParams.Add(obj.Param2);
            m_arrParams.Add(obj.Param3);
            m_arrColors.Add(obj.ColorUOSI);
            m_arrLineStyle.Add(obj.LineUOSI);
            m_arrLineWidth.Add(obj.LineWidthUOSI);

            this.m_bVisible = obj.VisibleChartUltimateOscillator;
        }

        /// <summary>
        /// This produces seven values joined by '%'. With the defaults the string starts
        /// "True%7%14%28%", and the doubles follow the current culture's number format.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            string strSeperator = "%";
            sb.Append(ToggleUOSI.ToString());
            sb.Append(strSeperator).Append(Param1.ToString());
            sb.Append(strSeperator).Append(Param2.ToString());
            sb.Append(strSeperator).Append(Param3.ToString());
            sb.Append(strSeperator).Append(ColorUOSI.ToArgb().ToString());
            sb.Append(strSeperator).Append(LineUOSI.ToString());
            sb.Append(strSeperator).Append(LineWidthUOSI.ToString());

            return sb.ToString();
        }

    }
}
