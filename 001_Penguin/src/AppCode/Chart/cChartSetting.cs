/*
 * Holds drawing state shared by chart setting classes: parallel ArrayLists for colours, toggles,
 * parameters, line styles, line widths and anti-aliasing, plus a visibility flag and two other
 * flags. Every list and flag carries XmlIgnore, so an XmlSerializer leaves them out. A subclass
 * such as cChartWilliam fills the lists from its own typed properties after calling
 * ReNewArrayList.
 */
namespace Penguin.AppCode.Chart
{
	public class cChartSetting : Setting
	{
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.ArrayList m_arrColors;

		[System.Xml.Serialization.XmlIgnore]
        public System.Collections.ArrayList m_arrToggles; 

		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.ArrayList m_arrParams;

		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.ArrayList m_arrLineStyle;

		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.ArrayList m_arrLineWidth;

		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.ArrayList m_arrAntiAlias;

		[System.Xml.Serialization.XmlIgnore]
		public bool m_bVisible;

		[System.Xml.Serialization.XmlIgnore]
		public bool m_bBase0;

		[System.Xml.Serialization.XmlIgnore]
		public bool m_envelop_calc_sma;

		public static int CHARTSETTING_NUM_COLOR = 3;

		public static int CHARTSETTING_NUM_SHOW_TOGGLE = 3;

		public static int CHARTSETTING_NUM_PARAM = 3;

		public static int CHARTSETTING_NUM_LINE_STYPE = 3;

		public static int CHARTSETTING_NUM_ANTI_ALIAS = 3;

		/// <summary>
		/// Leaves every list null and every flag false, so ReNewArrayList must run before anything
		/// is added to a list.
		/// </summary>
		public cChartSetting()
		{
		}

		public cChartSetting(EventCentral eventHandle) : base(eventHandle)
		{
			m_arrColors = new System.Collections.ArrayList();
			m_arrToggles = new System.Collections.ArrayList();
			m_arrParams = new System.Collections.ArrayList();
			m_arrLineStyle = new System.Collections.ArrayList();
			m_arrLineWidth = new System.Collections.ArrayList();
			m_arrAntiAlias = new System.Collections.ArrayList();
			m_bVisible = false;
			m_envelop_calc_sma = true;
			m_bBase0 = true;

		}
		/// <summary>
		/// Replaces the six lists with new empty ones rather than clearing them, so a list
		/// reference taken earlier keeps its old contents. The three bool flags are left as they
		/// are.
		/// </summary>
		public void ReNewArrayList()
		{
			m_arrColors = new System.Collections.ArrayList();
			m_arrToggles = new System.Collections.ArrayList();
			m_arrParams = new System.Collections.ArrayList();
			m_arrLineStyle = new System.Collections.ArrayList();
			m_arrLineWidth = new System.Collections.ArrayList();
			m_arrAntiAlias = new System.Collections.ArrayList();
		}
	}
}
