using System.Drawing;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// 基本値設定用class: the candle, line chart, bid/ask and current-rate colours and line types
    /// shared by the basic charts, and the cross line. transferData fills the inherited lists in
    /// the order the basic chart calcs read them: toggles (positive fill, negative fill, bid/ask
    /// fill), the 12 colours (positive frame and fill, negative frame and fill, concurrent line,
    /// line chart, bid, ask, bid/ask fill, peak, bottom, current rate) and the line types (line
    /// chart, bid, ask, current rate).
    /// </summary>
    public class cCharttdSettingCommon : cChartSetting
    {
        public static int CChartTDSETTINGCOMMON_GUIID = 2;

        private static EventCentral m_eventCentral = null;

        private Color colorPositiveFrame = Color.FromArgb(255, 80, 80);
        private Color colorPositiveFill = Color.FromArgb(255, 80, 80);
        private Color colorNegativeFrame = Color.FromArgb(80, 140, 255);
        private Color colorNegatvieFill = Color.FromArgb(80, 140, 255);
        private Color colorConcurrentLine = Color.White;
        private Color colorLineChart = Color.White;
        private Color colorBIDASKBID = Color.FromArgb(80, 140, 255);
        private Color colorBIDASKASK = Color.FromArgb(255, 80, 80);
        private Color colorBIDASKFill = Color.Gray;
        private Color colorPointMountain = Color.FromArgb(255, 80, 80);
        private Color colorPointValley = Color.FromArgb(80, 140, 255);
        private Color colorCurrentRateLine = Color.Yellow;
        private Color colorCrosslineLine = Color.Gray;

        public bool TogglePositiveFill { get; set; } = true;
        public bool ToggleNegativeFill { get; set; } = true;
        public bool ToggleBIDASKFill { get; set; }

        [XmlIgnore]
        public Color ColorPositiveFrame { get { return colorPositiveFrame; } set { colorPositiveFrame = value; } }
        public int ColorPositiveFrameRGB { get { return colorPositiveFrame.ToArgb(); } set { colorPositiveFrame = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorPositiveFill { get { return colorPositiveFill; } set { colorPositiveFill = value; } }
        public int ColorPositiveFillRGB { get { return colorPositiveFill.ToArgb(); } set { colorPositiveFill = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorNegativeFrame { get { return colorNegativeFrame; } set { colorNegativeFrame = value; } }
        public int ColorNegativeFrameRGB { get { return colorNegativeFrame.ToArgb(); } set { colorNegativeFrame = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorNegatvieFill { get { return colorNegatvieFill; } set { colorNegatvieFill = value; } }
        public int ColorNegatvieFillRGB { get { return colorNegatvieFill.ToArgb(); } set { colorNegatvieFill = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorConcurrentLine { get { return colorConcurrentLine; } set { colorConcurrentLine = value; } }
        public int ColorConcurrentLineRGB { get { return colorConcurrentLine.ToArgb(); } set { colorConcurrentLine = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorLineChart { get { return colorLineChart; } set { colorLineChart = value; } }
        public int ColorLineChartRGB { get { return colorLineChart.ToArgb(); } set { colorLineChart = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorBIDASKBID { get { return colorBIDASKBID; } set { colorBIDASKBID = value; } }
        public int ColorBIDASKBIDRGB { get { return colorBIDASKBID.ToArgb(); } set { colorBIDASKBID = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorBIDASKASK { get { return colorBIDASKASK; } set { colorBIDASKASK = value; } }
        public int ColorBIDASKASKRGB { get { return colorBIDASKASK.ToArgb(); } set { colorBIDASKASK = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorBIDASKFill { get { return colorBIDASKFill; } set { colorBIDASKFill = value; } }
        public int ColorBIDASKFillRGB { get { return colorBIDASKFill.ToArgb(); } set { colorBIDASKFill = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorPointMountain { get { return colorPointMountain; } set { colorPointMountain = value; } }
        public int ColorPointMountainRGB { get { return colorPointMountain.ToArgb(); } set { colorPointMountain = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorPointValley { get { return colorPointValley; } set { colorPointValley = value; } }
        public int ColorPointValleyRGB { get { return colorPointValley.ToArgb(); } set { colorPointValley = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorCurrentRateLine { get { return colorCurrentRateLine; } set { colorCurrentRateLine = value; } }
        public int ColorCurrentRateLineRGB { get { return colorCurrentRateLine.ToArgb(); } set { colorCurrentRateLine = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorCrosslineLine { get { return colorCrosslineLine; } set { colorCrosslineLine = value; } }
        public int ColorCrosslineLineRGB { get { return colorCrosslineLine.ToArgb(); } set { colorCrosslineLine = Color.FromArgb(value); } }

        public int LineLineChart { get; set; }
        public int LineBIDASKBID { get; set; }
        public int LineBIDASKASK { get; set; }
        public int LineCurrentRateLine { get; set; }
        public int LineCrossLine { get; set; } = 1;

        public bool VisibleSettingCommon { get; set; }

        public cCharttdSettingCommon(EventCentral _eventCentral) : base(_eventCentral)
        {
            m_iGUIID = CChartTDSETTINGCOMMON_GUIID;
            m_eventCentral = _eventCentral;
        }

        public cCharttdSettingCommon()
        {
            m_iGUIID = CChartTDSETTINGCOMMON_GUIID;
        }

        public void transferData(cCharttdSettingCommon obj)
        {
            ReNewArrayList();

            m_arrToggles.Add(obj.TogglePositiveFill);
            m_arrToggles.Add(obj.ToggleNegativeFill);
            m_arrToggles.Add(obj.ToggleBIDASKFill);

            m_arrColors.Add(obj.ColorPositiveFrame);
            m_arrColors.Add(obj.ColorPositiveFill);
            m_arrColors.Add(obj.ColorNegativeFrame);
            m_arrColors.Add(obj.ColorNegatvieFill);
            m_arrColors.Add(obj.ColorConcurrentLine);
            m_arrColors.Add(obj.ColorLineChart);
            m_arrColors.Add(obj.ColorBIDASKBID);
            m_arrColors.Add(obj.ColorBIDASKASK);
            m_arrColors.Add(obj.ColorBIDASKFill);
            m_arrColors.Add(obj.ColorPointMountain);
            m_arrColors.Add(obj.ColorPointValley);
            m_arrColors.Add(obj.ColorCurrentRateLine);

            m_arrLineStyle.Add(obj.LineLineChart);
            m_arrLineStyle.Add(obj.LineBIDASKBID);
            m_arrLineStyle.Add(obj.LineBIDASKASK);
            m_arrLineStyle.Add(obj.LineCurrentRateLine);

            m_bVisible = obj.VisibleSettingCommon;
        }
    }
}
