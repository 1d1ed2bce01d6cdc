using System.Drawing;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// GMMA設定用class: the six short (S1-S6) and six long (L1-L6) exponential averages, each with
    /// a switch, a period, a colour, a line type and a width. transferData fills the inherited
    /// lists in that S1..L6 order, which GMMACalc and the CSV header read by position.
    /// </summary>
    public class cChartstdGMMA : cChartSetting
    {
        /// <summary>
        /// The twelve averages in list order; the names are also the first two letters of the
        /// setting panel's text boxes and the CSV column names.
        /// </summary>
        public enum PathsOnChartEnum
        {
            S1, S2, S3, S4, S5, S6,
            L1, L2, L3, L4, L5, L6
        }

        public static int CCHARTSTDGMMA_GUIID = (int)CommonValue.TemplateContentEnum.StandardGMMA + 1;

        private static EventCentral m_eventCentral = null;

        public bool[] IsSelectedArr { get; set; } = { true, true, true, true, true, true, true, true, true, true, true, true };
        public double[] ParameterTermArr { get; set; } = { 3, 5, 8, 10, 12, 15, 30, 35, 40, 45, 50, 60 };
        [XmlIgnore]
        public Color[] ColorTermArr { get; set; } =
        {
            Color.FromArgb(0, 160, 255), Color.FromArgb(0, 140, 235), Color.FromArgb(0, 120, 215),
            Color.FromArgb(0, 100, 195), Color.FromArgb(0, 80, 175), Color.FromArgb(0, 60, 155),
            Color.FromArgb(255, 120, 80), Color.FromArgb(235, 100, 60), Color.FromArgb(215, 80, 40),
            Color.FromArgb(195, 60, 20), Color.FromArgb(175, 40, 0), Color.FromArgb(155, 20, 0)
        };
        /// <summary>
        /// The colours as ARGB integers for XmlSerializer.
        /// </summary>
        public int[] ColorTermArrRGB
        {
            get
            {
                int[] values = new int[ColorTermArr.Length];
                for (int i = 0; i < values.Length; i++) values[i] = ColorTermArr[i].ToArgb();
                return values;
            }
            set
            {
                for (int i = 0; i < value.Length && i < ColorTermArr.Length; i++) ColorTermArr[i] = Color.FromArgb(value[i]);
            }
        }
        public int[] LineTypeTermArr { get; set; } = new int[12];
        public int[] LineWidthTermArr { get; set; } = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

        public bool VisibleGMMA { get; set; }

        public cChartstdGMMA(EventCentral _eventCentral) : base(_eventCentral)
        {
            m_iGUIID = CCHARTSTDGMMA_GUIID;
            m_eventCentral = _eventCentral;
        }

        public cChartstdGMMA()
        {
            m_iGUIID = CCHARTSTDGMMA_GUIID;
        }

        public void transferData(cChartstdGMMA obj)
        {
            ReNewArrayList();
            for (int i = 0; i < obj.IsSelectedArr.Length; i++)
            {
                m_arrToggles.Add(obj.IsSelectedArr[i]);
                m_arrParams.Add(obj.ParameterTermArr[i]);
                m_arrColors.Add(obj.ColorTermArr[i]);
                m_arrLineStyle.Add(obj.LineTypeTermArr[i]);
                m_arrLineWidth.Add(obj.LineWidthTermArr[i]);
            }
            m_bVisible = obj.VisibleGMMA;
        }
    }
}
