/*
 * Stores the user settings for the H-L band indicator: colour, visibility, calculation period,
 * line style and line width for the upper, middle and lower band, plus an overall visible flag.
 * Colours are exposed both as Color, which XML serialization skips, and as ARGB ints, which carry
 * them through it. TransferData copies an instance's values into the base class's parallel lists
 * in the fixed order that HLBandDataCalc and HLBandData read by position. ToString writes the
 * values as one space-separated line.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Serialization;
using Penguin.Languages;

namespace Penguin.AppCode.Chart
{
    public class cChartstdHLBand : cChartSetting
    {
        /// <summary>
        /// Both constructors start from these initializers, but the parameterless one overwrites
        /// them, and its middle band colour differs from the one here, so which constructor runs
        /// decides the default middle colour.
        /// </summary>
        private Color colorHBand = ColorTranslator.FromHtml("#0000ff");
        private Color colorLBand = ColorTranslator.FromHtml("#008000");
        private Color colorInterBand = ColorTranslator.FromHtml("#ee82ee");

        /// <summary>
        /// Each band is drawn, hit-tested and counted in the vertical range only while its flag is
        /// true, once TransferData has copied it into m_arrToggles.
        /// </summary>
        private bool toggHBand = true;
        private bool toggLBand = true;
        private bool toggInterBand = true;

        private double paramHBand = 20;          //HBand 計算期間
        private double paramLBand = 20;

        private int lineWidthHTerm = 1;
        private int lineWidthLTerm = 1;
        private int lineWidthInterTerm = 1;

        /// <summary>
        /// Public, static and mutable; both constructors copy its current value into m_iGUIID.
        /// </summary>
        public static int CChartTDSETTINGSIMPLE_GUIID = 110;
        /// <summary>
        /// Static, so every instance built with an EventCentral overwrites the single reference
        /// shared by all instances.
        /// </summary>
        static EventCentral m_eventCentral = null;

        /// <summary>
        /// Line style codes, compared in HLBandDataCalc.drawLines against ChartConst.LineStyleIndex
        /// values; neither constructor sets them, so they start at 0.
        /// </summary>
        private int lineHBand;
        private int lineLBand;
        private int lineInterBand;

        private bool visibleHLBand;


        //----------------------------
        [XmlIgnore]
        public Color ColorHBand
        {
            get
            {
                return colorHBand;
            }
            set
            {
                colorHBand = value;
            }
        }
        /// <summary>
        /// ToArgb and FromArgb round-trip all four channels, alpha included, so a value read back
        /// from XML restores the exact colour.
        /// </summary>
        public int ColorHBandRGB
        {
            get
            {
                return colorHBand.ToArgb();
            }
            set
            {
                colorHBand = Color.FromArgb(value);
            }
        }
        //----------------------------
        [XmlIgnore]
        public Color ColorLBand
        {
            get
            {
                return colorLBand;
            }
            set
            {
                colorLBand = value;
            }
        }
        public int ColorLBandRGB
        {
            get
            {
                return colorLBand.ToArgb();
            }
            set
            {
                colorLBand = Color.FromArgb(value);
            }
        }
        //----------------------------
        [XmlIgnore]
        public Color ColorInterBand
        {
            get
            {
                return colorInterBand;
            }
            set
            {
                colorInterBand = value;
            }
        }
        public int ColorInterBandRGB
        {
            get
            {
                return colorInterBand.ToArgb();
            }
            set
            {
                colorInterBand = Color.FromArgb(value);
            }
        }
        //----------------------------
        public int LineWidthHTerm
        {
            get { return lineWidthHTerm; }
            set { lineWidthHTerm = value; }
        }
        //----------------------------
        public int LineWidthLTerm
        {
            get { return lineWidthLTerm; }
            set { lineWidthLTerm = value; }
        }
        //----------------------------
        public int LineWidthInterTerm
        {
            get { return lineWidthInterTerm; }
            set { lineWidthInterTerm = value; }
        }
        //----------------------------
        //	HLBand表示/非表示
        //----------------------------
        public bool ToggInterBand
        {
            get { return toggInterBand; }
            set { toggInterBand = value; }
        }
        //----------------------------
        public bool ToggLBand
        {
            get { return toggLBand; }
            set { toggLBand = value; }
        }
        //----------------------------
        public bool ToggHBand
        {
            get { return toggHBand; }
            set { toggHBand = value; }
        }
        //----------------------------
        public double ParamHBand
        {
            get
            {
                return paramHBand;
            }
            set
            {
                paramHBand = value;
            }
        }
        //----------------------------
        public double ParamLBand
        {
            get
            {
                return paramLBand;
            }
            set
            {
                paramLBand = value;
            }
        }
        //----------------------------
        public int LineHBand
        {
            get { return lineHBand; }
            set { lineHBand = value; }
        }
        //----------------------------
        public int LineInterBand
        {
            get { return lineInterBand; }
            set { lineInterBand = value; }
        }
        //----------------------------
        public int LineLBand
        {
            get { return lineLBand; }
            set { lineLBand = value; }
        }
        //----------------------------
        public bool VisibleHLBand
        {
            get { return visibleHLBand; }
            set { visibleHLBand = value; }
        }

        /// <summary>
        /// Keeps the field initializer values and sets m_iGUIID directly instead of calling
        /// Initialize.
        /// </summary>
        public cChartstdHLBand(EventCentral _eventCentral)
            : base(_eventCentral)
        {
            m_iGUIID = cChartstdHLBand.CChartTDSETTINGSIMPLE_GUIID;		//CXML用
        m_eventCentral = _eventCentral;
        }

        /// <summary>
        /// Sets every default explicitly, then Initialize assigns the same GUI id the other
        /// constructor uses.
        /// </summary>
        public cChartstdHLBand()
        {
            colorHBand = ColorTranslator.FromHtml( // 0000FF青
                    "#0000FF");
            colorLBand = ColorTranslator.FromHtml( // 008000緑
                    "#008000");
            colorInterBand = ColorTranslator.FromHtml(
                    "#8080FF");
            toggHBand = true;
            toggLBand = true;
            toggInterBand = true;
            paramHBand = 20;
            paramLBand = 20;
            lineWidthHTerm = 1;
            lineWidthLTerm = 1;
            lineWidthInterTerm = 1;
            Initialize();
        }

        private void Initialize()
        {
            m_iGUIID = CChartTDSETTINGSIMPLE_GUIID;                 // CXML用
        }

        /// <summary>
        /// The order here is a contract: toggles, colours, styles and widths go in as upper,
        /// middle, lower and are read by position in HLBandData.GetValueMinMax and in
        /// HLBandDataCalc.drawLines and drawHeaderText. Params go in as upper then lower and are
        /// read as positions 0 and 1 by HLBandDataCalc.Calc.
        /// </summary>
        public void TransferData(cChartstdHLBand obj)
        {
            ReNewArrayList();
            m_arrToggles.Add(obj.ToggHBand);
            m_arrToggles.Add(obj.ToggInterBand);
            m_arrToggles.Add(obj.ToggLBand);
            m_arrParams.Add(obj.ParamHBand);
            m_arrParams.Add(obj.ParamLBand);
            m_arrColors.Add(obj.ColorHBand);
            m_arrColors.Add(obj.ColorInterBand);
            m_arrColors.Add(obj.ColorLBand);
            m_arrLineStyle.Add(obj.LineHBand);
            m_arrLineStyle.Add(obj.LineInterBand);
            m_arrLineStyle.Add(obj.LineLBand);
            m_arrLineWidth.Add(obj.LineWidthHTerm);
            m_arrLineWidth.Add(obj.LineWidthInterTerm);
            m_arrLineWidth.Add(obj.LineWidthLTerm);

            m_bVisible = obj.VisibleHLBand;
        }
        //-------------------------------------------------------------
        // 値のシリアライズ
        //-------------------------------------------------------------
        public override String ToString()
        {
            // Writes 14 fields in the order upper, lower, middle, unlike the upper, middle, lower
            // order of TransferData, so a reader must follow the numbered comments below. Booleans
            // come out as True or False, and the doubles and ints use the current culture's
            // formatting.
            StringBuilder buf = new StringBuilder();
            string separator = "\u0020";    // "半角スペース"で区切る

            buf.Append(this.ToggHBand.ToString());      //	0	表示 HBand
            buf.Append(separator).Append(this.ToggLBand.ToString());        //	1	表示 LBand
            buf.Append(separator).Append(this.ToggInterBand.ToString());    //	2	表示 InterBand
            buf.Append(separator).Append(this.ParamHBand.ToString());       //	3	HBand 足数
            buf.Append(separator).Append(this.ParamLBand.ToString());       //	4	LBand 足数
            buf.Append(separator).Append(this.ColorHBand.ToArgb().ToString());      //	5	色 HBand
            buf.Append(separator).Append(this.ColorLBand.ToArgb().ToString());      //	6	色 LBand
            buf.Append(separator).Append(this.ColorInterBand.ToArgb().ToString());  //	7	色 中値
            buf.Append(separator).Append(this.LineHBand.ToString());        //	8	HBandLine
            buf.Append(separator).Append(this.LineLBand.ToString());        //	9	LBandLine
            buf.Append(separator).Append(this.LineInterBand.ToString());    //	10	中値Line
            buf.Append(separator).Append(this.LineWidthHTerm.ToString());   //	11	HBand line太さ
            buf.Append(separator).Append(this.LineWidthLTerm.ToString());   //	12	LBand line太さ
            buf.Append(separator).Append(this.LineWidthInterTerm.ToString());//	13	Inter line太さ

            return buf.ToString();
        }

    }
}
