/*
 * Holds the settings for the buy side and the sell side of one chart overlay, plus three numbers
 * named initial value, maximum value and acceleration factor. transferData copies them into the
 * base-class lists with buy before sell. ToString writes the numbers first and puts sell before
 * buy for line types and widths. The EventCentral constructor registers the fixed ID 7 and keeps
 * the hub in a static field, and the parameterless constructor sets different colours.
 */
using System;
using System.Linq;
using System.Text;

using System.Drawing;

namespace Penguin.AppCode.Chart
{
    public class cChartParabolic : cChartSetting
    {
        public static int CCHARTPARABOLIC = 7;

        /// <summary>
        /// The parameterless constructor runs after these initializers, so its colours replace
        /// these.
        /// </summary>
        private Color colorBuy = System.Drawing.ColorTranslator.FromHtml("#F0F0F0");
        private Color colorSell = System.Drawing.ColorTranslator.FromHtml("#0F0F0F");

        private bool toggleBuy = true;
        private bool toggleSell = true;

        private double paramInitialValue = 0.02;
        private double paramMaxValue = 0.2;
        private double paramAccelerationFactor = 0.01;

        /// <summary>
        /// Both line types default to code 4 and both widths to 1; the codes are passed on
        /// unchanged.
        /// </summary>
        private int lineTypeSell = 4;
        private int lineTypeBuy = 4;

        private int lineWidthSell = 1; // default to 1
        private int lineWidthBuy = 1;

        /// <summary>
        /// Static, so all instances share the hub from the latest EventCentral constructor call.
        /// </summary>
        private static EventCentral m_eventCentral = null;

        private bool visibleChartParabolic = false;

        public cChartParabolic(EventCentral _eventCentral) : base(_eventCentral)
        {
            m_iGUIID = CCHARTPARABOLIC;
            m_eventCentral = _eventCentral;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; the implicit base call passes no
        /// event hub.
        /// </summary>
        public cChartParabolic() 
        {
            colorBuy = System.Drawing.ColorTranslator.FromHtml("#805010");
            colorSell = System.Drawing.ColorTranslator.FromHtml("#703010");

            toggleBuy = true;
            toggleSell = true;

            paramInitialValue = 0.02;
            paramMaxValue = 0.2;
            paramAccelerationFactor = 0.01;

            lineTypeSell = 4;
            lineTypeBuy = 4;

            lineWidthSell = 1; // default to 1
            lineWidthBuy = 1;

            Initialize();
        }

        private void Initialize()
        {
            m_iGUIID = CCHARTPARABOLIC;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorBuy
        {
            get { return colorBuy; }
            set { colorBuy = value; }
        }

        /// <summary>
        /// XmlSerializer writes this Int32 twin; ToArgb puts alpha in the top byte, so opaque
        /// colours are stored as negative numbers.
        /// </summary>
        public Int32 ColorBuyRGB
        {
            get { return colorBuy.ToArgb(); }
            set { colorBuy = Color.FromArgb(value); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorSell
        {
            get { return colorSell; }
            set { colorSell = value; }
        }

        public Int32 ColorSellRGB
        {
            get { return colorSell.ToArgb(); }
            set { colorSell = Color.FromArgb(value); }
        }

        public bool ToggleBuy
        {
            get { return toggleBuy; }
            set { toggleBuy = value; }
        }

        public bool ToggleSell
        {
            get { return toggleSell; }
            set { toggleSell = value; }
        }

        public double ParamInitialValue
        {
            get { return paramInitialValue; }
            set { paramInitialValue = value; }
        }

        public double ParamMaxValue
        {
            get { return paramMaxValue; }
            set { paramMaxValue = value; }
        }

        public double ParamAccelerationFactor
        {
            get { return paramAccelerationFactor; }
            set { paramAccelerationFactor = value; }
        }
        
        public int LineTypeSell
        {
            get { return lineTypeSell; }
            set { lineTypeSell = value; }
        }

        
        public int LineTypeBuy
        {
            get { return lineTypeBuy; }
            set { lineTypeBuy = value; }
        }

        public int LineWidthSell
        {
            get { return lineWidthSell; }
            set { lineWidthSell = value; }
        }

        public int LineWidthBuy
        {
            get { return lineWidthBuy; }
            set { lineWidthBuy = value; }
        }
        public bool VisibleChartParabolic { get => visibleChartParabolic; set => visibleChartParabolic = value; }

        /// <summary>
        /// The order is buy before sell in every list: toggles, params 0 to 2, colours, styles and
        /// widths. The visibility flag comes from obj as well.
        /// </summary>
        public void transferData(cChartParabolic obj)
        {
            // Runs before any Add, so buy lands at position 0 and sell at 1 in each two-entry
            // list; a null obj throws on the first read after this call.
            ReNewArrayList();
            m_arrToggles.Add(obj.ToggleBuy);
            m_arrToggles.Add(obj.ToggleSell);

            m_arrParams.Add(obj.ParamInitialValue);
            m_arrParams.Add(obj.ParamMaxValue);
            m_arrParams.Add(obj.ParamAccelerationFactor);

            m_arrColors.Add(obj.ColorBuy);
            m_arrColors.Add(obj.ColorSell);

            m_arrLineStyle.Add(obj.LineTypeBuy);
            m_arrLineStyle.Add(obj.LineTypeSell);

            m_arrLineWidth.Add(obj.LineWidthBuy);
            m_arrLineWidth.Add(obj.LineWidthSell);

            m_bVisible = obj.VisibleChartParabolic;
        }
        /// <summary>
        /// Writes 11 values: the three numbers, then the toggles and colours (buy before sell),
        /// then the line types and widths (sell before buy). This order differs from the
        /// transferData lists, so the two cannot share one index table.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbwriter = new StringBuilder();

            string _RET_COMMA          = ",";

            // The doubles use the current culture's format, so a value such as 0.02 is written
            // with that culture's decimal separator.
            sbwriter.Append(ParamInitialValue.ToString());
            sbwriter.Append(_RET_COMMA).Append(ParamMaxValue.ToString());
            sbwriter.Append(_RET_COMMA).Append(ParamAccelerationFactor.ToString());
   
            sbwriter.Append(_RET_COMMA).Append(ToggleBuy.ToString());
            sbwriter.Append(_RET_COMMA).Append(ToggleSell.ToString());

            sbwriter.Append(_RET_COMMA).Append(ColorBuy.ToArgb().ToString());
            sbwriter.Append(_RET_COMMA).Append(ColorSell.ToArgb().ToString());

            sbwriter.Append(_RET_COMMA).Append(LineTypeSell.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineTypeBuy.ToString());

            sbwriter.Append(_RET_COMMA).Append(LineWidthSell.ToString());
            sbwriter.Append(_RET_COMMA).Append(LineWidthBuy.ToString());

          

            return (sbwriter.ToString());
        }
    }
}
