/*
 * Holds the display settings for one chart indicator. There are three PCI series: the base value
 * and a fast and a slow period-percentage line, each with a toggle, parameter, color, line type
 * and width. There are also five horizontal reference lines, each with a toggle, level, color and
 * line type, plus an advanced-settings flag and a visibility flag. XML serialization skips every
 * Color property and stores colors through the paired int ARGB properties instead. transferData
 * copies another instance's values into the lists inherited from cChartSetting, in a fixed order
 * that decides each value's index. ToString flattens the same values into one comma-separated
 * line, in a different order.
 */
using System.Drawing;
using System.Text;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Only stores and copies settings. No method here computes indicator values or draws anything;
    /// the chart ID is mirrored into the inherited m_iGUIID so the base class can use it.
    /// </summary>
    public class cChartPsychologicalLine : cChartSetting
    {
        //儲存參數結構的類別
        private bool togglePCI = true;														//指數值開關
        /// <summary>
        /// Kept as a double although it holds a period count. ToString writes it with
        /// double.ToString, so the default 12 prints as "12".
        /// </summary>
        private double paramPCI = 12;															//指數值參數
        /// <summary>
        /// FromHtml with six hex digits gives a fully opaque color. This is the value a new
        /// instance keeps unless a constructor reassigns it.
        /// </summary>
        private Color colorPCI = ColorTranslator.FromHtml("#00a651");							//指數值顏色
        private int lineWidthPCI = 1;															//指數值線寬
        private bool togglePCIPercent = false;													//PCI週期百分比開關
        private bool togglePCIPercentSlow = false;												//PCILONG週期百分比開關
        /// <summary>
        /// None of the three PCI line-type fields has an initializer, and no constructor assigns
        /// them, so they start at 0 until a setter runs.
        /// </summary>
        private int lineTypePCI;																//PCI線型
        private int lineTypePCIPercent;															//PCI Percent線型
        private int lineTypePCIPercentSlow;														//PCI Percent slow線型
        private double paramPCIPercent = 3;														//PCI週期百分比參數
        private double paramPCIPercentSlow = 3;													//PCI_Slow週期百分比參數
        private Color colorPCIPercent = ColorTranslator.FromHtml("#0072bc");						//PCI週期百分比顏色
        private Color colorPCIPercentSlow = ColorTranslator.FromHtml("#ed1e79");					//PCILONG週期百分比顏色
        private int lineWidthPCIPercent = 1;														//PCI週期百分比線寬
        private int lineWidthPCIPercentSlow = 1;													//PCILONG週期百分比線寬
        /// <summary>
        /// Default ID. Every constructor assigns this field directly, so it only matches m_iGUIID
        /// after Initialize or the explicit copy in the EventCentral constructor.
        /// </summary>
        private int cCHARTPSYCHOLOGICALLINEID = 12;

        //PCI線條的設定
        private bool show_advance_setting = false;												//高階設定顯示開關
        private bool show_line1 = true;															//線段1開關
        private System.Drawing.Color colorLine1 = ColorTranslator.FromHtml("#808285");			//線段值1顏色
        private int paramLine1 = 75;																//線段1設定
        private bool show_line2 = true;															//線段2開關
        private System.Drawing.Color colorLine2 = ColorTranslator.FromHtml("#808285");			//線段值2顏色
        private bool show_line3 = true;															//線段3開關
        private int paramLine2 = 50;																//線段2設定
        private System.Drawing.Color colorLine3 = ColorTranslator.FromHtml("#808285");			//線段值3顏色
        private System.Drawing.Color colorLine4 = ColorTranslator.FromHtml("#808285");			//線段值4顏色
        private System.Drawing.Color colorLine5 = ColorTranslator.FromHtml("#808285");			//線段值5顏色
        private int paramLine3 = 25;																//線段3設定
        private int paramLine4 = 10;																//線段4設定
        private int paramLine5 = 5;																//線段5設定

        private int lineTypeLine1;																//線段1線型
        private int lineTypeLine2;																//線段2線型
        private bool show_line4 = false;														//線段開關
        private bool show_line5 = false;														//線段開關
        private int lineTypeLine3;																//線段3線型
        private int lineTypeLine4;																//線段4線型
        private int lineTypeLine5;																//線段5線型

        /// <summary>
        /// Defaults to false. Nothing in this class reads it except transferData, which copies it
        /// into m_bVisible.
        /// </summary>
        private bool visibleChartPsychologicalLine = false;										//該圖形是否可見
        /// <summary>
        /// Static, so one reference is shared by every instance. Each call of the EventCentral
        /// constructor replaces it, and the other two constructors leave it unchanged.
        /// </summary>
        private static EventCentral m_eventCentral;

        //開關的設定
        public bool TogglePCI
        {
            set { togglePCI = value; }
            get { return (togglePCI); }
        }

        public bool TogglePCIPercent
        {
            set { togglePCIPercent = value; }
            get { return (togglePCIPercent); }
        }

        public bool TogglePCIPercentSlow
        {
            set { togglePCIPercentSlow = value; }
            get { return (togglePCIPercentSlow); }
        }

        //參數的設定
        public double ParamPCI
        {
            set { paramPCI = value; }
            get { return (paramPCI); }
        }

        public double ParamPCIPercent
        {
            set { paramPCIPercent = value; }
            get { return (paramPCIPercent); }
        }

        public double ParamPCIPercentSlow
        {
            set { paramPCIPercentSlow = value; }
            get { return (paramPCIPercentSlow); }
        }

        //顏色的設定
        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorPCI
        {
            set { colorPCI = value; }
            get { return (colorPCI); }
        }
        /// <summary>
        /// The serialized form of ColorPCI. ToArgb packs alpha, red, green and blue into one int,
        /// so the default "#00a651" with alpha 255 becomes 0xFF00A651, which is -16734639 as a
        /// signed int.
        /// </summary>
        public int ColorPCIRGB
        {
            // FromArgb(int) takes the alpha from the top byte, so a stored value with a zero top
            // byte restores a fully transparent color.
            set { colorPCI = Color.FromArgb(value); }
            get { return (colorPCI.ToArgb()); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorPCIPercent
        {
            set { colorPCIPercent = value; }
            get { return (colorPCIPercent); }
        }
        public int ColorPCIPercentRGB
        {
            set { colorPCIPercent = Color.FromArgb(value); }
            get { return (colorPCIPercent.ToArgb()); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorPCIPercentSlow
        {
            set { colorPCIPercentSlow = value; }
            get { return (colorPCIPercentSlow); }
        }
        public int ColorPCIPercentSlowRGB
        {
            set { colorPCIPercentSlow = Color.FromArgb(value); }
            get { return (colorPCIPercentSlow.ToArgb()); }
        }

        public int LineTypePCI
        {
            get
            {
                return lineTypePCI;
            }
            set
            {
                lineTypePCI = value;
            }
        }

        public int LineTypePCIPercent
        {
            get
            {
                return lineTypePCIPercent;
            }
            set
            {
                lineTypePCIPercent = value;
            }
        }

        public int LineTypePCIPercentSlow
        {
            get
            {
                return lineTypePCIPercentSlow;
            }
            set
            {
                lineTypePCIPercentSlow = value;
            }
        }
        public int LineWidthPCI
        {
            get
            {
                return lineWidthPCI;
            }
            set
            {
                lineWidthPCI = value;
            }
        }
        public int LineWidthPCIPercent
        {
            get
            {
                return lineWidthPCIPercent;
            }
            set
            {
                lineWidthPCIPercent = value;
            }
        }

        public int LineWidthPCIPercentSlow
        {
            get
            {
                return lineWidthPCIPercentSlow;
            }
            set
            {
                lineWidthPCIPercentSlow = value;
            }
        }

        /// <summary>
        /// The chained assignment keeps m_iGUIID equal to the ID whenever the ID changes through
        /// this setter. Assigning the field directly skips that.
        /// </summary>
        public int CHARTPSYCHOLOGICALLINEID
        {
            get
            {
                return cCHARTPSYCHOLOGICALLINEID;
            }
            set
            {
                m_iGUIID = cCHARTPSYCHOLOGICALLINEID = value;
            }
        }

        //PCI線條的設定
        public bool Show_advance_setting
        {
            get { return show_advance_setting; }
            set { show_advance_setting = value; }
        }

        public bool Show_line1
        {
            get { return show_line1; }
            set { show_line1 = value; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorLine1
        {
            get { return colorLine1; }
            set { colorLine1 = value; }
        }
        /// <summary>
        /// Same ARGB round trip as ColorPCIRGB. The default reference-line color "#808285" is
        /// stored as -8355195.
        /// </summary>
        public int ColorLine1RGB
        {
            get { return colorLine1.ToArgb(); }
            set { colorLine1 = Color.FromArgb(value); }
        }
        public int ParamLine1
        {
            get { return paramLine1; }
            set { paramLine1 = value; }
        }
        public int LineTypeLine1
        //線段1的線型
        {
            get
            {
                return lineTypeLine1;
            }
            set
            {
                lineTypeLine1 = value;
            }
        }

        public bool Show_line2
        {
            get { return show_line2; }
            set { show_line2 = value; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorLine2
        {
            get { return colorLine2; }
            set { colorLine2 = value; }
        }
        public int ColorLine2RGB
        {
            get { return colorLine2.ToArgb(); }
            set { colorLine2 = Color.FromArgb(value); }
        }
        public int LineTypeLine2
        //線段2的線型
        {
            get
            {
                return lineTypeLine2;
            }
            set
            {
                lineTypeLine2 = value;
            }
        }

        public bool Show_line3
        {
            get { return show_line3; }
            set { show_line3 = value; }
        }
        //線段4的開關
        public bool Show_line4
        {
            get { return show_line4; }
            set { show_line4 = value; }
        }
        //線段5的開關
        public bool Show_line5
        {
            get { return show_line5; }
            set { show_line5 = value; }
        }
        public int ParamLine2
        {
            get { return paramLine2; }
            set { paramLine2 = value; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public Color ColorLine3
        {
            get { return colorLine3; }
            set { colorLine3 = value; }
        }
        public int ColorLine3RGB
        {
            get { return colorLine3.ToArgb(); }
            set { colorLine3 = Color.FromArgb(value); }
        }
        /// <summary>
        /// The XmlIgnore attribute still applies to ColorLine4 even though a comment sits between
        /// them; only ColorLine4RGB is serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        //線段4的顏色
        public Color ColorLine4
        {
            get { return colorLine4; }
            set { colorLine4 = value; }
        }
        //線段4的顏色
        public int ColorLine4RGB
        {
            get { return colorLine4.ToArgb(); }
            set { colorLine4 = Color.FromArgb(value); }
        }
        [System.Xml.Serialization.XmlIgnore()]
        //線段5的顏色
        public Color ColorLine5
        {
            get { return colorLine5; }
            set { colorLine5 = value; }
        }
        //線段5的顏色
        public int ColorLine5RGB
        {
            get { return colorLine5.ToArgb(); }
            set { colorLine5 = Color.FromArgb(value); }
        }
        public int ParamLine3
        {
            get { return paramLine3; }
            set { paramLine3 = value; }
        }
        //線段4的設定
        public int ParamLine4
        {
            get { return paramLine4; }
            set { paramLine4 = value; }
        }
        //線段5的設定
        public int ParamLine5
        {
            get { return paramLine5; }
            set { paramLine5 = value; }
        }

        public int LineTypeLine3
        //線段3的線型
        {
            get
            {
                return lineTypeLine3;
            }
            set
            {
                lineTypeLine3 = value;
            }
        }
        public int LineTypeLine4
        //線段4的線型
        {
            get
            {
                return lineTypeLine4;
            }
            set
            {
                lineTypeLine4 = value;
            }
        }
        public int LineTypeLine5
        //線段5的線型
        {
            get
            {
                return lineTypeLine5;
            }
            set
            {
                lineTypeLine5 = value;
            }
        }
        public bool VisibleChartPsychologicalLine
        {
            set { visibleChartPsychologicalLine = value; }
            get { return (visibleChartPsychologicalLine); }
        }

        /// <summary>
        /// Gets its defaults from the field initializers alone. It passes the event object to the
        /// base constructor, records the ID and copies it to m_iGUIID without going through
        /// Initialize.
        /// </summary>
        public cChartPsychologicalLine(EventCentral _eventCentral, int chartID) : base(_eventCentral)
        {
            cCHARTPSYCHOLOGICALLINEID = chartID;
            m_eventCentral = _eventCentral;
            m_iGUIID = cCHARTPSYCHOLOGICALLINEID;
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and this one provides it. It
        /// ends with ID 12 and m_iGUIID 12.
        /// </summary>
        public cChartPsychologicalLine() // 建構子儲存預設值
        {
            togglePCI = true;
            paramPCI = 12;
            paramPCIPercent = 3;
            paramPCIPercentSlow = 3;
            // Unlike the field initializers and the chartID constructor, this constructor gives
            // all three PCI series the same color as the reference lines.
            colorPCI = ColorTranslator.FromHtml("#808285");
            colorPCIPercent = ColorTranslator.FromHtml("#808285");
            colorPCIPercentSlow = ColorTranslator.FromHtml("#808285");
            lineWidthPCI = 1;
            lineWidthPCIPercent = 1;
            lineWidthPCIPercentSlow = 1;
            cCHARTPSYCHOLOGICALLINEID = 12;

            show_line1 = true;
            colorLine1 = ColorTranslator.FromHtml("#808285");
            paramLine1 = 75;

            show_line2 = true;
            colorLine2 = ColorTranslator.FromHtml("#808285");
            show_line3 = true;
            paramLine2 = 50;
            colorLine3 = ColorTranslator.FromHtml("#808285");

            colorLine4 = ColorTranslator.FromHtml("#808285");
            colorLine5 = ColorTranslator.FromHtml("#808285");
            paramLine3 = 25;
            paramLine4 = 10;
            paramLine5 = 5;
            Initialize();
        }

        /// <summary>
        /// Repeats the defaults of the field initializers, including the three distinct PCI colors,
        /// then takes the caller's ID.
        /// </summary>
        public cChartPsychologicalLine(int chartID) // 建構子儲存預設值
        {
            togglePCI = true;
            paramPCI = 12;
            paramPCIPercent = 3;
            paramPCIPercentSlow = 3;
            colorPCI = ColorTranslator.FromHtml("#00a651");
            colorPCIPercent = ColorTranslator.FromHtml("#0072bc");
            colorPCIPercentSlow = ColorTranslator.FromHtml("#ed1e79");
            lineWidthPCI = 1;
            lineWidthPCIPercent = 1;
            lineWidthPCIPercentSlow = 1;
            // Overwritten by chartID below, so the final ID is always the argument. For example,
            // chartID 40 leaves both the field and m_iGUIID at 40.
            cCHARTPSYCHOLOGICALLINEID = 12;

            show_line1 = true;
            colorLine1 = ColorTranslator.FromHtml("#808285");
            paramLine1 = 75;

            show_line2 = true;
            colorLine2 = ColorTranslator.FromHtml("#808285");
            show_line3 = true;
            paramLine2 = 50;
            colorLine3 = ColorTranslator.FromHtml("#808285");

            colorLine4 = ColorTranslator.FromHtml("#808285");
            colorLine5 = ColorTranslator.FromHtml("#808285");
            paramLine3 = 25;
            paramLine4 = 10;
            paramLine5 = 5;

            cCHARTPSYCHOLOGICALLINEID = chartID;
            // Must run after the ID assignment above; otherwise m_iGUIID would keep its previous
            // value instead of chartID.
            Initialize();
        }

        /// <summary>
        /// Copies the current ID into the inherited m_iGUIID. Both parameterless-style constructors
        /// call it last.
        /// </summary>
        private void Initialize()
        {
            m_iGUIID = cCHARTPSYCHOLOGICALLINEID;
        }

        public void transferData(cChartPsychologicalLine obj)
        {
            // Runs before the first Add. The Adds that follow fill the lists in the sequence that
            // fixes each value's index, so reordering them shifts every later index.
            ReNewArrayList();
            this.m_arrToggles.Add(obj.TogglePCI);
            this.m_arrToggles.Add(obj.TogglePCIPercent);
            this.m_arrToggles.Add(obj.TogglePCIPercentSlow);
            this.m_arrParams.Add(obj.ParamPCI);
            this.m_arrParams.Add(obj.ParamPCIPercent);
            this.m_arrParams.Add(obj.ParamPCIPercentSlow);
            this.m_arrColors.Add(obj.ColorPCI);
            this.m_arrColors.Add(obj.ColorPCIPercent);
            this.m_arrColors.Add(obj.ColorPCIPercentSlow);
            this.m_arrLineStyle.Add(obj.LineTypePCI);
            this.m_arrLineStyle.Add(obj.LineTypePCIPercent);
            this.m_arrLineStyle.Add(obj.LineTypePCIPercentSlow);
            // The advanced-settings flag goes into the toggle list right after the three PCI
            // toggles, taking index 3 and pushing Show_line1 to index 4.
            this.m_arrToggles.Add(obj.Show_advance_setting);
            this.m_arrToggles.Add(obj.Show_line1);
            this.m_arrToggles.Add(obj.Show_line2);
            this.m_arrToggles.Add(obj.Show_line3);
            this.m_arrToggles.Add(obj.Show_line4);
            this.m_arrToggles.Add(obj.Show_line5);
            // The first three params are doubles and these five are ints from the reference-line
            // levels, all in the same params list.
            this.m_arrParams.Add(obj.ParamLine1);
            this.m_arrParams.Add(obj.ParamLine2);
            this.m_arrParams.Add(obj.ParamLine3);
            this.m_arrParams.Add(obj.ParamLine4);
            this.m_arrParams.Add(obj.ParamLine5);
            this.m_arrColors.Add(obj.ColorLine1);
            this.m_arrColors.Add(obj.ColorLine2);
            this.m_arrColors.Add(obj.ColorLine3);
            this.m_arrColors.Add(obj.ColorLine4);
            this.m_arrColors.Add(obj.ColorLine5);
            this.m_arrLineStyle.Add(obj.LineTypeLine1);
            this.m_arrLineStyle.Add(obj.LineTypeLine2);
            this.m_arrLineStyle.Add(obj.LineTypeLine3);
            this.m_arrLineStyle.Add(obj.LineTypeLine4);
            this.m_arrLineStyle.Add(obj.LineTypeLine5);
            // The reference lines have no width setting, so only the three PCI widths are added
            // here.
            this.m_arrLineWidth.Add(obj.LineWidthPCI);
            this.m_arrLineWidth.Add(obj.LineWidthPCIPercent);
            this.m_arrLineWidth.Add(obj.LineWidthPCIPercentSlow);
            // Visibility is read from obj, like every other value copied here.
            this.m_bVisible = obj.VisibleChartPsychologicalLine;
        }

        /// <summary>
        /// Writes 36 comma-separated values. PCI toggles, params, ARGB colors and line types come
        /// first, then the advanced flag, the five line toggles, levels, ARGB colors and line
        /// types, and the three PCI widths last. The visibility flag and ID are not written. A
        /// default chartID instance starts
        /// "True,False,False,12,3,3,-16734639,-16747844,-1237383,0,0,0,False,True,True,True,False,False,75,50,25,10,5,...".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            string strComma = ",";

            //開關的設定
            sb.Append(TogglePCI.ToString());
            sb.Append(strComma).Append(TogglePCIPercent.ToString());
            sb.Append(strComma).Append(TogglePCIPercentSlow.ToString());

            //參數的設定
            sb.Append(strComma).Append(ParamPCI.ToString());
            sb.Append(strComma).Append(ParamPCIPercent.ToString());
            sb.Append(strComma).Append(ParamPCIPercentSlow.ToString());

            //顏色的設定
            sb.Append(strComma).Append(ColorPCI.ToArgb().ToString());
            sb.Append(strComma).Append(ColorPCIPercent.ToArgb().ToString());
            sb.Append(strComma).Append(ColorPCIPercentSlow.ToArgb().ToString());

            sb.Append(strComma).Append(LineTypePCI.ToString());
            sb.Append(strComma).Append(LineTypePCIPercent.ToString());
            sb.Append(strComma).Append(LineTypePCIPercentSlow.ToString());

            //PCI線條的設定
            sb.Append(strComma).Append(Show_advance_setting.ToString());
            sb.Append(strComma).Append(Show_line1.ToString());
            sb.Append(strComma).Append(Show_line2.ToString());
            sb.Append(strComma).Append(Show_line3.ToString());
            sb.Append(strComma).Append(Show_line4.ToString());
            sb.Append(strComma).Append(Show_line5.ToString());
            sb.Append(strComma).Append(ParamLine1.ToString());
            sb.Append(strComma).Append(ParamLine2.ToString());
            sb.Append(strComma).Append(ParamLine3.ToString());
            sb.Append(strComma).Append(ParamLine4.ToString());
            sb.Append(strComma).Append(ParamLine5.ToString());
            sb.Append(strComma).Append(ColorLine1.ToArgb().ToString());
            sb.Append(strComma).Append(ColorLine2.ToArgb().ToString());
            sb.Append(strComma).Append(ColorLine3.ToArgb().ToString());
            sb.Append(strComma).Append(ColorLine4.ToArgb().ToString());
            sb.Append(strComma).Append(ColorLine5.ToArgb().ToString());
            sb.Append(strComma).Append(LineTypeLine1.ToString());
            sb.Append(strComma).Append(LineTypeLine2.ToString());
            sb.Append(strComma).Append(LineTypeLine3.ToString());
            sb.Append(strComma).Append(LineTypeLine4.ToString());
            sb.Append(strComma).Append(LineTypeLine5.ToString());

            // Widths are written last here, whereas their position in transferData is a separate
            // list, so the string order and the list indices do not line up.
            sb.Append(strComma).Append(LineWidthPCI.ToString());
            sb.Append(strComma).Append(LineWidthPCIPercent.ToString());
            sb.Append(strComma).Append(LineWidthPCIPercentSlow.ToString());
            return sb.ToString();
        }
    }
}
