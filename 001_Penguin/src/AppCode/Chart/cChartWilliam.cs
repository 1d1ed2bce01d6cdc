/*
 * Holds the settings of one chart. It has three term series (short, mid, long), each with a show
 * toggle, a double parameter, a colour, a line style and a width, plus five extra lines, each with
 * a show flag, an int parameter, a colour and a line type. Colours are kept as Color for drawing
 * and exposed as ARGB ints for XML serialization. transferData copies another instance's values
 * into the inherited lists in a fixed index order, and ToString writes the same values as one
 * separated string in its own fixed order. Each constructor copies the chart id into the inherited
 * m_iGUIID, and so does the CHARTWILLIAMID setter.
 */
using System.Text;
using Penguin.AppCode.Chart;
using System.Drawing;

namespace Penguin.AppCode.Chart
{
	public class cChartWilliam : cChartSetting
	{
		private bool toggShortTerm;
		private bool toggLongTerm;
		private int lineShortTerm;
		private int lineMidTerm;
		private int lineLongTerm;
		private bool show_advance_setting;
		private int lineTypeLine1;
		private bool show_line3;
		private bool show_line4;
		private bool show_line5;
		private int lineTypeLine2;
		private int lineTypeLine3;
		private int lineTypeLine4;
		private int lineTypeLine5;
		private bool visibleChartWilliam;
		/// <summary>
		/// Static, so it is shared by all instances: each use of the EventCentral constructor
		/// replaces it for every other instance as well.
		/// </summary>
		private static EventCentral m_eventCentral;
				
		
		/// <summary>
		/// Field initializers run for every constructor. The parameterless and int constructors
		/// then replace this colour with one from a different js.bta key, so only the EventCentral
		/// constructor keeps the value set here.
		/// </summary>
		private Color colorShortTerm = ColorTranslator.FromHtml(js.bta(309479));

		/// <summary>
		/// XmlSerializer writes no usable value for a Color, so this property is skipped and
		/// ColorShortTermRGB carries the colour instead. The same pairing is used for every Color
		/// property below.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		
		public Color ColorShortTerm
		{
			get { return colorShortTerm; }
			set { colorShortTerm = value; }
		}

		
		/// <summary>
		/// ToArgb puts alpha in the top byte, so an opaque colour comes out negative: opaque black,
		/// 0xFF000000, gives -16777216. FromArgb builds an unnamed colour, so Color.Red read back
		/// this way has the same ARGB value but does not compare equal to Color.Red.
		/// </summary>
		public int ColorShortTermRGB
		{
			get { return colorShortTerm.ToArgb(); }
			set { colorShortTerm = System.Drawing.Color.FromArgb(value); }
		}
		
		private Color colorMidTerm = ColorTranslator.FromHtml(js.bta(309487));

		[System.Xml.Serialization.XmlIgnore]
		
		public Color ColorMidTerm
		{
			get { return colorMidTerm; }
			set { colorMidTerm = value; }
		}
		
		public int ColorMidTermRGB
		{
			get { return colorMidTerm.ToArgb(); }
			set { colorMidTerm = System.Drawing.Color.FromArgb(value); }
		}
		private Color colorLongTerm = ColorTranslator.FromHtml(js.bta(309463));
		
		[System.Xml.Serialization.XmlIgnore]
		public Color ColorLongTerm
		{
			get { return colorLongTerm; }
			set { colorLongTerm = value; }
		}
		
		public int ColorLongTermRGB
		{
			get { return colorLongTerm.ToArgb(); }
			set { colorLongTerm = System.Drawing.Color.FromArgb(value); }
		}
		
		/// <summary>
		/// The backing field has no initializer, so the short and long toggles start false while
		/// ToggMidTerm starts true.
		/// </summary>
		public bool ToggShortTerm
		{
			get { return toggShortTerm; }
			set { toggShortTerm = value; }
		}
		
        private bool toggMidTerm = true;
        
        public bool ToggMidTerm
		{
            get { return toggMidTerm; }
            set { toggMidTerm = value; }
		}
		
		public bool ToggLongTerm
		{
			get { return toggLongTerm; }
			set { toggLongTerm = value; }
		}
		
        /// <summary>
        /// The defaults 5, 13 and 21 for short, mid and long are set here and again in the
        /// parameterless and int constructors. A change to a default must be made in all three
        /// places.
        /// </summary>
        private double paramShortTerm = 5;
        
        public double ParamShortTerm
		{
            get { return paramShortTerm; }
            set { paramShortTerm = value; }
		}
		
        private double paramMidTerm = 13;
        
        public double ParamMidTerm
		{
            get { return paramMidTerm; }
            set { paramMidTerm = value; }
		}
		
		private double paramLongTerm = 21;
		
		public double ParamLongTerm
		{
			get { return paramLongTerm; }
			set { paramLongTerm = value; }
		}
		
		/// <summary>
		/// Line style values for the three term series start at 0. transferData stores them at
		/// indices 0 to 2 of m_arrLineStyle.
		/// </summary>
		public int LineShortTerm
		{
			get { return lineShortTerm; }
			set { lineShortTerm = value; }
		}
		
		public int LineMidTerm
		{
			get { return lineMidTerm; }
			set { lineMidTerm = value; }
		}

		public int LineLongTerm
		{
			get { return lineLongTerm; }
			set { lineLongTerm = value; }
		}
		/// <summary>
		/// Starts as 17 and is set to 17 again in the parameterless and int constructors. The int
		/// and EventCentral constructors then replace it with the caller's chartID.
		/// </summary>
		private int cCHARTWILLIAMID = 17;
		public int CHARTWILLIAMID
		{
			get { return cCHARTWILLIAMID; }
			
			// Also writes m_iGUIID, so whenever this is set after construction, by a caller or a
			// deserializer, the inherited id stays equal to the chart id.
			set { m_iGUIID = cCHARTWILLIAMID = value; }
		}
		
		public bool Show_advance_setting
		{
			get { return show_advance_setting; }
			set { show_advance_setting = value; }
		}

		private bool show_line1 = true;
		public bool Show_line1
		{
			get { return show_line1; }
			set { show_line1 = value; }
		}
		
		private Color colorLine1 = ColorTranslator.FromHtml(js.bta(309471));

		[System.Xml.Serialization.XmlIgnore]
		
		public Color ColorLine1
		{
			get { return colorLine1; }
			set { colorLine1 = value; }
		}
		
		public int ColorLine1RGB
		{
			get { return colorLine1.ToArgb(); }
			set { colorLine1 = System.Drawing.Color.FromArgb(value); }
		}
		
		/// <summary>
		/// Line parameters are ints, unlike the double term parameters. As a result, m_arrParams
		/// holds boxed doubles at indices 0 to 2 and boxed ints at 3 to 7, and a reader must unbox
		/// each entry with its own type.
		/// </summary>
		private int paramLine1 = 20;
		
		public int ParamLine1
		{
			get { return paramLine1; }
			set { paramLine1 = value; }
		}
		
		public int LineTypeLine1
		{
			get { return lineTypeLine1; }
			set { lineTypeLine1 = value; }
		}

		private bool show_line2 = true;
		public bool Show_line2
		{
			get { return show_line2; }
			set { show_line2 = value; }
		}
		
		public bool Show_line3
		{
			get { return show_line3; }
			set { show_line3 = value; }
		}
		
		
		public bool Show_line4
		{
			get { return show_line4; }
			set { show_line4 = value; }
		}
		
		
		public bool Show_line5
		{
			get { return show_line5; }
			set { show_line5 = value; }
		}
		
		/// <summary>
		/// Widths exist only for the three term series; the five extra lines have none, so
		/// m_arrLineWidth gets just three entries.
		/// </summary>
		private int lineWidthShortTerm = 1;
		
		public int LineWidthShortTerm
		{
			get { return lineWidthShortTerm; }
			set { lineWidthShortTerm = value; }
		}
		
		private int lineWidthMidTerm = 1;
		
		public int LineWidthMidTerm
		{
			get { return lineWidthMidTerm; }
			set { lineWidthMidTerm = value; }
		}

		private int lineWidthLongTerm = 1;
		
		public int LineWidthLongTerm
		{
			get { return lineWidthLongTerm; }
			set { lineWidthLongTerm = value; }
		}

		private Color colorLine2 = ColorTranslator.FromHtml(js.bta(309471));

		[System.Xml.Serialization.XmlIgnore]
		
		public Color ColorLine2
		{
			get { return colorLine2; }
			set { colorLine2 = value; }
		}
		
		public int ColorLine2RGB
		{
			get { return colorLine2.ToArgb(); }
			set { colorLine2 = System.Drawing.Color.FromArgb(value); }
		}
		
		private Color colorLine3 = ColorTranslator.FromHtml(js.bta(309471));

		[System.Xml.Serialization.XmlIgnore]
		public Color ColorLine3
		{
			get { return colorLine3; }
			set { colorLine3 = value; }
		}
		
		public int ColorLine3RGB
		{
			get { return colorLine3.ToArgb(); }
			set { colorLine3 = System.Drawing.Color.FromArgb(value); }
		}
		
		private Color colorLine4 = ColorTranslator.FromHtml(js.bta(309471));

		[System.Xml.Serialization.XmlIgnore]
		public Color ColorLine4
		{
			get { return colorLine4; }
			set { colorLine4 = value; }
		}
		
		public int ColorLine4RGB
		{
			get { return colorLine4.ToArgb(); }
			set { colorLine4 = System.Drawing.Color.FromArgb(value); }
		}
		
		private Color colorLine5 = ColorTranslator.FromHtml(js.bta(309471));

		[System.Xml.Serialization.XmlIgnore]
		public Color ColorLine5
		{
			get { return colorLine5; }
			set { colorLine5 = value; }
		}
		
		public int ColorLine5RGB
		{
			get { return colorLine5.ToArgb(); }
			set { colorLine5 = System.Drawing.Color.FromArgb(value); }
		}
		
		public int LineTypeLine2
		{
			get { return lineTypeLine2; }
			set { lineTypeLine2 = value; }
		}
		
		public int LineTypeLine3
		{
			get { return lineTypeLine3; }
			set { lineTypeLine3 = value; }
		}
		
		public int LineTypeLine4
		{
			get { return lineTypeLine4; }
			set { lineTypeLine4 = value; }
		}
		
		public int LineTypeLine5
		{
			get { return lineTypeLine5; }
			set { lineTypeLine5 = value; }
		}
		
		private int paramLine2 = 80;
                
        public int ParamLine2
		{
			get { return paramLine2; }
			set { paramLine2 = value; }
		}
		
		private int paramLine3 = 90;
		
		public int ParamLine3
		{
			get { return paramLine3; }
			set { paramLine3 = value; }
		}
		
		private int paramLine4 = 95;
		
		public int ParamLine4
		{
			get { return paramLine4; }
			set { paramLine4 = value; }
		}
		
		private int paramLine5 = 100;
		
		public int ParamLine5
		{
			get { return paramLine5; }
			set { paramLine5 = value; }
		}
		
		

		public bool VisibleChartWilliam
		{
			get { return visibleChartWilliam; }
			set { visibleChartWilliam = value; }
		}
		/// <summary>
		/// Runs the base constructor that creates the inherited lists, and keeps the colours from
		/// the field initializers. The event object goes into the static field, shared by all
		/// instances.
		/// </summary>
		public cChartWilliam(EventCentral _eventCentral, int chartID)
            : base(_eventCentral)
        {
			cCHARTWILLIAMID = chartID;
			m_eventCentral = _eventCentral;
			m_iGUIID = cCHARTWILLIAMID;
		}
		/// <summary>
		/// Calls the base parameterless constructor, so the inherited lists stay null until
		/// transferData or ReNewArrayList runs. Every default is assigned again here, with colours
		/// taken from different js.bta keys than the field initializers.
		/// </summary>
		public cChartWilliam()
        {
			colorShortTerm = ColorTranslator.FromHtml(js.bta(309447));
			colorMidTerm = ColorTranslator.FromHtml(js.bta(309455));
			colorLongTerm = ColorTranslator.FromHtml(js.bta(309431));
			toggMidTerm = true;
			paramShortTerm = 5;
			paramMidTerm = 13;
			paramLongTerm = 21;
			cCHARTWILLIAMID = 17;
			show_line1 = true;
			colorLine1 = ColorTranslator.FromHtml(js.bta(309415));
			paramLine1 = 20;
			show_line2 = true;
			lineWidthShortTerm = 1;
			lineWidthMidTerm = 1;
			lineWidthLongTerm = 1;
			colorLine2 = ColorTranslator.FromHtml(js.bta(309415));
			colorLine3 = ColorTranslator.FromHtml(js.bta(309415));
			colorLine4 = ColorTranslator.FromHtml(js.bta(309415));
			colorLine5 = ColorTranslator.FromHtml(js.bta(309415));
			paramLine2 = 80;
			paramLine3 = 90;
			paramLine4 = 95;
			paramLine5 = 100;
			Initialize();
		}
		/// <summary>
		/// Uses the same defaults as the parameterless constructor, then chartID overrides the 17
		/// assigned just before. For example, cChartWilliam(42) ends with cCHARTWILLIAMID and
		/// m_iGUIID both 42. No EventCentral is stored.
		/// </summary>
		public cChartWilliam(int chartID)
		{
			colorShortTerm = ColorTranslator.FromHtml(js.bta(309423));
			colorMidTerm = ColorTranslator.FromHtml(js.bta(309399));
			colorLongTerm = ColorTranslator.FromHtml(js.bta(309407));
			toggMidTerm = true;
			paramShortTerm = 5;
			paramMidTerm = 13;
			paramLongTerm = 21;
			cCHARTWILLIAMID = 17;
			show_line1 = true;
			colorLine1 = ColorTranslator.FromHtml(js.bta(309383));
			paramLine1 = 20;
			show_line2 = true;
			lineWidthShortTerm = 1;
			lineWidthMidTerm = 1;
			lineWidthLongTerm = 1;
			colorLine2 = ColorTranslator.FromHtml(js.bta(309383));
			colorLine3 = ColorTranslator.FromHtml(js.bta(309383));
			colorLine4 = ColorTranslator.FromHtml(js.bta(309383));
			colorLine5 = ColorTranslator.FromHtml(js.bta(309383));
			paramLine2 = 80;
			paramLine3 = 90;
			paramLine4 = 95;
			paramLine5 = 100;
			cCHARTWILLIAMID = chartID;
			Initialize();
		}

		private void Initialize()
		{
			m_iGUIID = cCHARTWILLIAMID;
		}

		public void transferData(cChartWilliam obj)
		{
			// Must run first so that a second call does not append to the old entries. Without it,
			// every index listed above would shift by the previous count.
			ReNewArrayList();
			m_arrToggles.Add(obj.ToggShortTerm);
			m_arrToggles.Add(obj.ToggMidTerm);
			m_arrToggles.Add(obj.ToggLongTerm);
			m_arrParams.Add(obj.ParamShortTerm);
			m_arrParams.Add(obj.ParamMidTerm);
			m_arrParams.Add(obj.ParamLongTerm);
			m_arrColors.Add(obj.ColorShortTerm);
			m_arrColors.Add(obj.ColorMidTerm);
			m_arrColors.Add(obj.ColorLongTerm);
			m_arrLineStyle.Add(obj.LineShortTerm);
			m_arrLineStyle.Add(obj.LineMidTerm);
			m_arrLineStyle.Add(obj.LineLongTerm);

			m_arrToggles.Add(obj.Show_advance_setting);
			m_arrToggles.Add(obj.Show_line1);
			m_arrToggles.Add(obj.Show_line2);
			m_arrToggles.Add(obj.Show_line3);
			m_arrToggles.Add(obj.Show_line4);
			m_arrToggles.Add(obj.Show_line5);

			m_arrParams.Add(obj.ParamLine1);
			m_arrParams.Add(obj.ParamLine2);
			m_arrParams.Add(obj.ParamLine3);
			m_arrParams.Add(obj.ParamLine4);
			m_arrParams.Add(obj.ParamLine5);

			m_arrColors.Add(obj.ColorLine1);
			m_arrColors.Add(obj.ColorLine2);
			m_arrColors.Add(obj.ColorLine3);
			m_arrColors.Add(obj.ColorLine4);
			m_arrColors.Add(obj.ColorLine5);

			m_arrLineStyle.Add(obj.LineTypeLine1);
			m_arrLineStyle.Add(obj.LineTypeLine2);
			m_arrLineStyle.Add(obj.LineTypeLine3);
			m_arrLineStyle.Add(obj.LineTypeLine4);
			m_arrLineStyle.Add(obj.LineTypeLine5);

			m_arrLineWidth.Add(obj.LineWidthShortTerm);
			m_arrLineWidth.Add(obj.LineWidthMidTerm);
			m_arrLineWidth.Add(obj.LineWidthLongTerm);

			// The visibility flag is taken from obj, like the lists above.
			m_bVisible = obj.VisibleChartWilliam;

		}

		/// <summary>
		/// Joins 36 values with the separator from js.bta(311159), giving 35 separators. Bools
		/// print as True or False and colours as signed ARGB ints. The double term parameters use
		/// the current culture, so 13.5 can print with a comma under some cultures. Any parser must
		/// split the string in exactly this order.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder cmdBuild = new System.Text.StringBuilder();
			var strSparater = js.bta(311159);
			cmdBuild.Append(ToggShortTerm.ToString());
			cmdBuild.Append(strSparater).Append(ToggMidTerm.ToString());
			cmdBuild.Append(strSparater).Append(ToggLongTerm.ToString());
			cmdBuild.Append(strSparater).Append(ParamShortTerm.ToString());
			cmdBuild.Append(strSparater).Append(ParamMidTerm.ToString());
			cmdBuild.Append(strSparater).Append(ParamLongTerm.ToString());
			cmdBuild.Append(strSparater).Append(ColorShortTerm.ToArgb().ToString());
			cmdBuild.Append(strSparater).Append(ColorMidTerm.ToArgb().ToString());
			cmdBuild.Append(strSparater).Append(ColorLongTerm.ToArgb().ToString());
			cmdBuild.Append(strSparater).Append(LineShortTerm.ToString());
			cmdBuild.Append(strSparater).Append(LineMidTerm.ToString());
			cmdBuild.Append(strSparater).Append(LineLongTerm.ToString());
			cmdBuild.Append(strSparater).Append(Show_advance_setting.ToString());
			cmdBuild.Append(strSparater).Append(Show_line1.ToString());
			cmdBuild.Append(strSparater).Append(Show_line2.ToString());
			cmdBuild.Append(strSparater).Append(Show_line3.ToString());
			cmdBuild.Append(strSparater).Append(Show_line4.ToString());
			cmdBuild.Append(strSparater).Append(Show_line5.ToString());
			cmdBuild.Append(strSparater).Append(ParamLine1.ToString());
			cmdBuild.Append(strSparater).Append(ParamLine2.ToString());
			cmdBuild.Append(strSparater).Append(ParamLine3.ToString());
			cmdBuild.Append(strSparater).Append(ParamLine4.ToString());
			cmdBuild.Append(strSparater).Append(ParamLine5.ToString());
			cmdBuild.Append(strSparater).Append(ColorLine1.ToArgb().ToString());
			cmdBuild.Append(strSparater).Append(ColorLine2.ToArgb().ToString());
			cmdBuild.Append(strSparater).Append(ColorLine3.ToArgb().ToString());
			cmdBuild.Append(strSparater).Append(ColorLine4.ToArgb().ToString());
			cmdBuild.Append(strSparater).Append(ColorLine5.ToArgb().ToString());
			cmdBuild.Append(strSparater).Append(LineTypeLine1.ToString());
			cmdBuild.Append(strSparater).Append(LineTypeLine2.ToString());
			cmdBuild.Append(strSparater).Append(LineTypeLine3.ToString());
			cmdBuild.Append(strSparater).Append(LineTypeLine4.ToString());
			cmdBuild.Append(strSparater).Append(LineTypeLine5.ToString());
			// The widths close the string, after the five line types, whereas transferData keeps
			// them in a list of their own.
			cmdBuild.Append(strSparater).Append(LineWidthShortTerm.ToString());
			cmdBuild.Append(strSparater).Append(LineWidthMidTerm.ToString());
			cmdBuild.Append(strSparater).Append(LineWidthLongTerm.ToString());
			return cmdBuild.ToString();
		}

	}
}
