using System.Drawing;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// スパンモデル設定用class: leading span A and B, the lagging line and the cloud between the
    /// spans. TransferData fills the inherited lists in the order SpanModelCalc reads them:
    /// toggles (span A, span B, lagging line, cloud), periods (span A, span B, lagging line; see
    /// CHT_SPANMODEL_INFO), colours (span A, span B, lagging line, cloud up, cloud down), line
    /// types and widths (span A, span B, lagging line).
    /// </summary>
    public class cChartSpanModel : cChartSetting
    {
        public static int CCHARTSPANMODEL_GUIID = (int)CommonValue.TemplateContentEnum.StandardSpanModel + 1;

        private static EventCentral m_eventCentral = null;

        private Color colorSpanA = Color.FromArgb(0, 160, 255);
        private Color colorSpanB = Color.FromArgb(255, 120, 80);
        private Color colorLateLine = Color.FromArgb(200, 200, 0);
        private Color colorCloud1 = Color.FromArgb(0, 100, 195);
        private Color colorCloud2 = Color.FromArgb(195, 60, 20);

        public bool ToggleSpanA { get; set; } = true;
        public bool ToggleSpanB { get; set; } = true;
        public bool ToggleLateLine { get; set; } = true;
        public bool ToggleCloud { get; set; } = true;

        public double ParamSpanA { get; set; } = 9;
        public double ParamSpanB { get; set; } = 52;
        public double ParamLateLine { get; set; } = 26;

        [XmlIgnore]
        public Color ColorSpanA { get { return colorSpanA; } set { colorSpanA = value; } }
        public int ColorSpanARGB { get { return colorSpanA.ToArgb(); } set { colorSpanA = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorSpanB { get { return colorSpanB; } set { colorSpanB = value; } }
        public int ColorSpanBRGB { get { return colorSpanB.ToArgb(); } set { colorSpanB = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorLateLine { get { return colorLateLine; } set { colorLateLine = value; } }
        public int ColorLateLineRGB { get { return colorLateLine.ToArgb(); } set { colorLateLine = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorCloud1 { get { return colorCloud1; } set { colorCloud1 = value; } }
        public int ColorCloud1RGB { get { return colorCloud1.ToArgb(); } set { colorCloud1 = Color.FromArgb(value); } }
        [XmlIgnore]
        public Color ColorCloud2 { get { return colorCloud2; } set { colorCloud2 = value; } }
        public int ColorCloud2RGB { get { return colorCloud2.ToArgb(); } set { colorCloud2 = Color.FromArgb(value); } }

        public int LineTypeSpanA { get; set; }
        public int LineTypeSpanB { get; set; }
        public int LineTypeLateLine { get; set; }

        public int LineWidthSpanA { get; set; } = 1;
        public int LineWidthSpanB { get; set; } = 1;
        public int LineWidthLateLine { get; set; } = 1;

        public bool VisibleSpanModel { get; set; }

        public cChartSpanModel(EventCentral _eventCentral) : base(_eventCentral)
        {
            m_iGUIID = CCHARTSPANMODEL_GUIID;
            m_eventCentral = _eventCentral;
        }

        public cChartSpanModel()
        {
            m_iGUIID = CCHARTSPANMODEL_GUIID;
        }

        public void TransferData(cChartSpanModel obj)
        {
            ReNewArrayList();

            m_arrToggles.Add(obj.ToggleSpanA);
            m_arrToggles.Add(obj.ToggleSpanB);
            m_arrToggles.Add(obj.ToggleLateLine);
            m_arrToggles.Add(obj.ToggleCloud);

            m_arrParams.Add(obj.ParamSpanA);
            m_arrParams.Add(obj.ParamSpanB);
            m_arrParams.Add(obj.ParamLateLine);

            m_arrColors.Add(obj.ColorSpanA);
            m_arrColors.Add(obj.ColorSpanB);
            m_arrColors.Add(obj.ColorLateLine);
            m_arrColors.Add(obj.ColorCloud1);
            m_arrColors.Add(obj.ColorCloud2);

            m_arrLineStyle.Add(obj.LineTypeSpanA);
            m_arrLineStyle.Add(obj.LineTypeSpanB);
            m_arrLineStyle.Add(obj.LineTypeLateLine);

            m_arrLineWidth.Add(obj.LineWidthSpanA);
            m_arrLineWidth.Add(obj.LineWidthSpanB);
            m_arrLineWidth.Add(obj.LineWidthLateLine);

            m_bVisible = obj.VisibleSpanModel;
        }
    }

    /// <summary>
    /// Positions of the span model's periods in its parameter list.
    /// </summary>
    public enum CHT_SPANMODEL_INFO
    {
        CHT_STANDARD_SPANMODEL_1stP,
        CHT_STANDARD_SPANMODEL_2ndP,
        CHT_STANDARD_SPANMODEL_DelayP
    }
}
