/*
 * Holds the settings for an envelope: a standard line and eight deviation bands A to H, each with
 * a color, an on/off toggle, a numeric parameter, a line type and a line width, plus a fill flag
 * per band and flags for calculation method, visibility and the advanced-settings panel. Each
 * setting is a private field behind a get/set property that does no validation. Colors are also
 * exposed as ARGB ints, so XmlSerializer stores them as numbers and skips the [XmlIgnore] Color
 * properties. transferData copies another instance's settings into lists and flags inherited from
 * cChartSetting, and ToString joins a fixed selection of the settings into one comma-separated
 * line.
 */
using System.Drawing;
using System.Text;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart
{
    /// <summary>
	/// Envelopeのパラメータクラスです。
	/// </summary>
	public class cChartEnvelope :cChartSetting
	{
        /// <summary>
        /// Identifier that both constructors write into the inherited m_iGUIID. It is a mutable
        /// static rather than a const, so assigning it changes the ID only for instances
        /// constructed afterwards; existing objects keep the value they already copied.
        /// </summary>
        public static int CCHARTENVELOPE = 8;

        /// <summary>
        /// Static, so it is shared by every instance: each call of the constructor taking an
        /// EventCentral overwrites it, leaving the object passed most recently, and the
        /// parameterless constructor never assigns it.
        /// </summary>
        private static EventCentral m_eventCentral = null;

        //独自の定義
        //チャートプロパティでの各パラメータにアクセスするために定義
        //引数があるシリアライズを行うとコンパイルエラーになるためアクセサ関数を直接使えない
        //独自のシリアライズを解決できれば必要なくなると思われる
        private Color colorStandardLine = ColorTranslator.FromHtml("#008000");
        /// <summary>
        /// These initializers are the colors kept by the constructor that takes an EventCentral;
        /// the parameterless constructor replaces all nine with other values, so the two ways of
        /// creating the object start with different colors.
        /// </summary>
        private Color colorDeviationA = ColorTranslator.FromHtml("#0000FF");
        private Color colorDeviationB = ColorTranslator.FromHtml("#0000FF");
        private Color colorDeviationC = ColorTranslator.FromHtml("#0000FF");
        private Color colorDeviationD = ColorTranslator.FromHtml("#0000FF");
        private Color colorDeviationE = ColorTranslator.FromHtml("#0000FF");
        private Color colorDeviationF = ColorTranslator.FromHtml("#0000FF");
        private Color colorDeviationG = ColorTranslator.FromHtml("#0000FF");
        private Color colorDeviationH = ColorTranslator.FromHtml("#0000FF");
        /// <summary>
        /// Only the standard line and bands A and B start switched on; C to H start off, and the
        /// parameterless constructor restates the same pattern.
        /// </summary>
        private bool toggleStandardLine = true;
        private bool toggleDeviationA = true;
        private bool toggleDeviationB = true;
        private bool toggleDeviationC = false;
        private bool toggleDeviationD = false;
        private bool toggleDeviationE = false;
        private bool toggleDeviationF = false;
        private bool toggleDeviationG = false;
        private bool toggleDeviationH = false;
        /// <summary>
        /// Fill flags all start off. Neither constructor body reassigns them or the line types
        /// below, so these initializers are the starting values on both construction paths.
        /// </summary>
        private bool toggleDeviationAFill = false;
        private bool toggleDeviationBFill = false;
        private bool toggleDeviationCFill = false;
        private bool toggleDeviationDFill = false;
        private bool toggleDeviationEFill = false;
        private bool toggleDeviationFFill = false;
        private bool toggleDeviationGFill = false;
        private bool toggleDeviationHFill = false;
        /// <summary>
        /// Starts true on both paths; transferData passes it on twice, as the last entry of
        /// m_arrLineStyle and as m_envelop_calc_sma.
        /// </summary>
        private bool calcMethod_SMA    = true;
        /// <summary>
        /// The standard-line parameter defaults to 21 and the band parameters A to H to 2 through
        /// 9, one higher per band; the parameterless constructor sets the same numbers again. They
        /// are doubles, so fractional values are kept as given.
        /// </summary>
        private double paramStandardLine = 21.0;
        private double paramDeviationA = 2.0;
        private double paramDeviationB = 3.0;
        private double paramDeviationC = 4.0;
        private double paramDeviationD = 5.0;
        private double paramDeviationE = 6.0;
        private double paramDeviationF = 7.0;
        private double paramDeviationG = 8.0;
        private double paramDeviationH = 9.0;
        /// <summary>
        /// Line types are bare ints with no range check; all start at 0, and transferData hands the
        /// numbers on unchanged in m_arrLineStyle.
        /// </summary>
        private int lineTypeStandardLine = 0;
        private int lineTypeDeviationA = 0;
        private int lineTypeDeviationB = 0;
        private int lineTypeDeviationC = 0;
        private int lineTypeDeviationD = 0;
        private int lineTypeDeviationE = 0;
        private int lineTypeDeviationF = 0;
        private int lineTypeDeviationG = 0;
        private int lineTypeDeviationH = 0;
        /// <summary>
        /// Widths start at 1 for the standard line and all eight bands; any int, including zero or
        /// a negative value, is stored exactly as set.
        /// </summary>
        private int lineWidthStandardLine = 1;
        private int lineWidthDeviationA = 1;
        private int lineWidthDeviationB = 1;
        private int lineWidthDeviationC = 1;
        private int lineWidthDeviationD = 1;
        private int lineWidthDeviationE = 1;
        private int lineWidthDeviationF = 1;
        private int lineWidthDeviationG = 1;
        private int lineWidthDeviationH = 1;
        /// <summary>
        /// Both flags start false and neither constructor body assigns them, so they only change
        /// through their properties.
        /// </summary>
        private bool visibleEnvelope = false;
        private bool isDisplayAdvanceSetting = false;


        #region パブリックプロパティ

        /// <summary>
        /// [XmlIgnore] keeps XmlSerializer from writing this Color; ColorStandardLineRGB below
        /// wraps the same field as an int and is the form that gets serialized.
        /// </summary>
        [XmlIgnore()]public Color ColorStandardLine
        {
        	set{ 
        		colorStandardLine = value;
        	}
        	get{
        		return colorStandardLine;
        	}
        }

        /// <summary>
        /// Both properties read and write the single colorStandardLine field, so setting either
        /// changes the other. ToArgb puts alpha in the top byte, so an opaque color comes out
        /// negative: FromHtml("#000000") gives alpha 255 and ToArgb returns -16777216, and
        /// FromArgb(-16777216) rebuilds the same opaque color, so alpha survives the round trip.
        /// </summary>
        public int ColorStandardLineRGB
        {
        	set{ 
        		colorStandardLine = Color.FromArgb(value);
        	}
        	get{
		        return colorStandardLine.ToArgb();
        	}
        }


        /// <summary>
        /// Bands A to H repeat the same pairing: an [XmlIgnore] Color property for code and an
        /// ...RGB int property over the same field for XML storage.
        /// </summary>
        [XmlIgnore()]public Color ColorDeviationA
        {
        	set{ 
        		colorDeviationA = value;
        	}
        	get{
        		return colorDeviationA;
        	}
        }

        public int ColorDeviationARGB
        {
        	set{ 
        		colorDeviationA = Color.FromArgb(value);
        	}
        	get{
        		return colorDeviationA.ToArgb();
        	}
        }


        [XmlIgnore()]public Color ColorDeviationB
        {
        	set{ 
        		colorDeviationB = value;
        	}
        	get{
        		return colorDeviationB;
        	}
        }

        public int ColorDeviationBRGB
        {
        	set{ 
        		colorDeviationB = Color.FromArgb(value);
        	}
        	get{
        		return colorDeviationB.ToArgb();
        	}
        }


        [XmlIgnore()]public Color ColorDeviationC
        {
        	set{ 
        		colorDeviationC = value;
        	}
        	get{
        		return colorDeviationC;
        	}
        }

        public int ColorDeviationCRGB
        {
        	set{ 
        		colorDeviationC = Color.FromArgb(value);
        	}
        	get{
        		return colorDeviationC.ToArgb();
        	}
        }


        [XmlIgnore()]public Color ColorDeviationD
        {
        	set{ 
        		colorDeviationD = value;
        	}
        	get{
        		return colorDeviationD;
        	}
        }

        public int ColorDeviationDRGB
        {
        	set{ 
        		colorDeviationD = Color.FromArgb(value);
        	}
        	get{
        		return colorDeviationD.ToArgb();
        	}
        }


        [XmlIgnore()]public Color ColorDeviationE
        {
        	set{ 
        		colorDeviationE = value;
        	}
        	get{
        		return colorDeviationE;
        	}
        }

        public int ColorDeviationERGB
        {
        	set{ 
        		colorDeviationE = Color.FromArgb(value);
        	}
        	get{
        		return colorDeviationE.ToArgb();
        	}
        }


        [XmlIgnore()]public Color ColorDeviationF
        {
        	set{ 
        		colorDeviationF = value;
        	}
        	get{
        		return colorDeviationF;
        	}
        }

        public int ColorDeviationFRGB
        {
        	set{ 
        		colorDeviationF = Color.FromArgb(value);
        	}
        	get{
        		return colorDeviationF.ToArgb();
        	}
        }


        [XmlIgnore()]public Color ColorDeviationG
        {
        	set{ 
        		colorDeviationG = value;
        	}
        	get{
        		return colorDeviationG;
        	}
        }

        public int ColorDeviationGRGB
        {
        	set{ 
        		colorDeviationG = Color.FromArgb(value);
        	}
        	get{
        		return colorDeviationG.ToArgb();
        	}
        }


        [XmlIgnore()]public Color ColorDeviationH
        {
        	set{ 
        		colorDeviationH = value;
        	}
        	get{
        		return colorDeviationH;
        	}
        }

        /// <summary>
        /// Setting any RGB property rebuilds the Color from the int alone, so a named known color
        /// comes back as an unnamed ARGB value with the same components, and Color equality against
        /// the named original is false.
        /// </summary>
        public int ColorDeviationHRGB
        {
        	set{ 
        		colorDeviationH = Color.FromArgb(value);
        	}
        	get{
        		return colorDeviationH.ToArgb();
        	}
        }

       
        
        /// <summary>
        /// The toggles, parameters, line types and widths below only change their field; the
        /// inherited lists filled by transferData hold copies taken at that call and keep the old
        /// values until transferData runs again.
        /// </summary>
        public bool ToggleStandardLine
        {
        	set{
        		toggleStandardLine = value;
        	}
        	get{
	        	return this.toggleStandardLine;	
        	}
        }


        public bool ToggleDeviationA
        {
        	set{
        		toggleDeviationA = value;
        	}
        	get{
	        	return this.toggleDeviationA;	
        	}
        }
        
        public bool ToggleDeviationB
        {
        	set{
        		toggleDeviationB = value;
        	}
        	get{
	        	return this.toggleDeviationB;	
        	}
        }
        
        public bool ToggleDeviationC
        {
        	set{
        		toggleDeviationC = value;
        	}
        	get{
	        	return this.toggleDeviationC;	
        	}
        }
        
        public bool ToggleDeviationD
        {
        	set{
        		toggleDeviationD = value;
        	}
        	get{
	        	return this.toggleDeviationD;	
        	}
        }
        
        public bool ToggleDeviationE
        {
        	set{
        		toggleDeviationE = value;
        	}
        	get{
	        	return this.toggleDeviationE;	
        	}
        }
        
        public bool ToggleDeviationF
        {
        	set{
        		toggleDeviationF = value;
        	}
        	get{
	        	return this.toggleDeviationF;	
        	}
        }
        
        public bool ToggleDeviationG
        {
        	set{
        		toggleDeviationG = value;
        	}
        	get{
	        	return this.toggleDeviationG;	
        	}
        }
        
        public bool ToggleDeviationH
        {
        	set{
        		toggleDeviationH = value;
        	}
        	get{
	        	return this.toggleDeviationH;	
        	}
        }

        /// <summary>
        /// Fill flags are kept separate from the line toggles. transferData appends them after the
        /// nine line toggles, so among the entries it adds to m_arrToggles, band A's fill is the
        /// tenth and band H's the seventeenth.
        /// </summary>
        public bool ToggleDeviationAFill
        {
        	set{
        		toggleDeviationAFill = value;
        	}
        	get{
	        	return this.toggleDeviationAFill;	
        	}
        }
        public bool ToggleDeviationBFill
        {
        	set{
        		toggleDeviationBFill = value;
        	}
        	get{
	        	return this.toggleDeviationBFill;	
        	}
        }
        public bool ToggleDeviationCFill
        {
        	set{
        		toggleDeviationCFill = value;
        	}
        	get{
	        	return this.toggleDeviationCFill;	
        	}
        }
        public bool ToggleDeviationDFill
        {
        	set{
        		toggleDeviationDFill = value;
        	}
        	get{
	        	return this.toggleDeviationDFill;	
        	}
        }
        public bool ToggleDeviationFFill
        {
        	set{
        		toggleDeviationFFill = value;
        	}
        	get{
	        	return this.toggleDeviationFFill;	
        	}
        }
        public bool ToggleDeviationGFill
        {
        	set{
        		toggleDeviationGFill = value;
        	}
        	get{
	        	return this.toggleDeviationGFill;	
        	}
        }
        public bool ToggleDeviationHFill
        {
        	set{
        		toggleDeviationHFill = value;
        	}
        	get{
	        	return this.toggleDeviationHFill;	
        	}
        }
        /// <summary>
        /// ToggleDeviationEFill is declared after H here, but transferData and ToString both read
        /// it in A-to-H order, so the order of declaration has no effect on their output positions.
        /// </summary>
        public bool ToggleDeviationEFill
        {
        	set{
        		toggleDeviationEFill = value;
        	}
        	get{
	        	return this.toggleDeviationEFill;	
        	}
        }

        
        /// <summary>
        /// Copied into m_arrParams ahead of the eight band parameters and written first among the
        /// numbers in ToString; no check keeps it positive or whole.
        /// </summary>
        public double ParamStandardLine
        {
        	set{
        		paramStandardLine = value;
        	}
        	get{
	        	return this.paramStandardLine;	
        	}
        }
        
        public double ParamDeviationA
        {
        	set{
        		paramDeviationA = value;
        	}
        	get{
	        	return this.paramDeviationA;	
        	}
        }
        
        public double ParamDeviationB
        {
        	set{
        		paramDeviationB = value;
        	}
        	get{
	        	return this.paramDeviationB;	
        	}
        }
        
        public double ParamDeviationC
        {
        	set{
        		paramDeviationC = value;
        	}
        	get{
	        	return this.paramDeviationC;	
        	}
        }
        
        public double ParamDeviationD
        {
        	set{
        		paramDeviationD = value;
        	}
        	get{
	        	return this.paramDeviationD;	
        	}
        }
        
        public double ParamDeviationE
        {
        	set{
        		paramDeviationE = value;
        	}
        	get{
	        	return this.paramDeviationE;	
        	}
        }
        
        public double ParamDeviationF
        {
        	set{
        		paramDeviationF = value;
        	}
        	get{
	        	return this.paramDeviationF;	
        	}
        }
        
        public double ParamDeviationG
        {
        	set{
        		paramDeviationG = value;
        	}
        	get{
	        	return this.paramDeviationG;	
        	}
        }
        
        public double ParamDeviationH
        {
        	set{
        		paramDeviationH = value;
        	}
        	get{
	        	return this.paramDeviationH;	
        	}
        }
        
        /// <summary>
        /// Each line type is passed on as a plain int, standard line first and then A to H, both in
        /// m_arrLineStyle and in ToString.
        /// </summary>
        public int LineTypeStandardLine
        {
        	set{
        		this.lineTypeStandardLine = value;
        	}
        	get{
	        	return this.lineTypeStandardLine;	
        	}
        }
        
        public int LineTypeDeviationA
        {
        	set{
        		this.lineTypeDeviationA = value;
        	}
        	get{
	        	return this.lineTypeDeviationA;	
        	}
        }
        
        public int LineTypeDeviationB
        {
        	set{
        		this.lineTypeDeviationB = value;
        	}
        	get{
	        	return this.lineTypeDeviationB;	
        	}
        }
        
        public int LineTypeDeviationC
        {
        	set{
        		this.lineTypeDeviationC = value;
        	}
        	get{
	        	return this.lineTypeDeviationC;	
        	}
        }
        
        public int LineTypeDeviationD
        {
        	set{
        		this.lineTypeDeviationD = value;
        	}
        	get{
	        	return this.lineTypeDeviationD;	
        	}
        }
        
        public int LineTypeDeviationE
        {
        	set{
        		this.lineTypeDeviationE = value;
        	}
        	get{
	        	return this.lineTypeDeviationE;	
        	}
        }
        
        public int LineTypeDeviationF
        {
        	set{
        		this.lineTypeDeviationF = value;
        	}
        	get{
	        	return this.lineTypeDeviationF;	
        	}
        }
        
        public int LineTypeDeviationG
        {
        	set{
        		this.lineTypeDeviationG = value;
        	}
        	get{
	        	return this.lineTypeDeviationG;	
        	}
        }
        
        public int LineTypeDeviationH
        {
        	set{
        		this.lineTypeDeviationH = value;
        	}
        	get{
	        	return this.lineTypeDeviationH;	
        	}
        }

        /// <summary>
        /// Widths follow the same standard-then-A-to-H order in m_arrLineWidth and come last in
        /// ToString.
        /// </summary>
        public int LineWidthStandardLine
        {
        	set{
        		this.lineWidthStandardLine = value;
        	}
        	get{
	        	return this.lineWidthStandardLine;	
        	}
        }
        
        public int LineWidthDeviationA
        {
        	set{
        		this.lineWidthDeviationA = value;
        	}
        	get{
	        	return this.lineWidthDeviationA;	
        	}
        }
        
        public int LineWidthDeviationB
        {
        	set{
        		this.lineWidthDeviationB = value;
        	}
        	get{
	        	return this.lineWidthDeviationB;	
        	}
        }
        
        public int LineWidthDeviationC
        {
        	set{
        		this.lineWidthDeviationC = value;
        	}
        	get{
	        	return this.lineWidthDeviationC;	
        	}
        }
        
        public int LineWidthDeviationD
        {
        	set{
        		this.lineWidthDeviationD = value;
        	}
        	get{
	        	return this.lineWidthDeviationD;	
        	}
        }
        
        public int LineWidthDeviationE
        {
        	set{
        		this.lineWidthDeviationE = value;
        	}
        	get{
	        	return this.lineWidthDeviationE;	
        	}
        }
        
        public int LineWidthDeviationF
        {
        	set{
        		this.lineWidthDeviationF = value;
        	}
        	get{
	        	return this.lineWidthDeviationF;	
        	}
        }
        
        public int LineWidthDeviationG
        {
        	set{
        		this.lineWidthDeviationG = value;
        	}
        	get{
	        	return this.lineWidthDeviationG;	
        	}
        }
        
        public int LineWidthDeviationH
        {
        	set{
        		this.lineWidthDeviationH = value;
        	}
        	get{
	        	return this.lineWidthDeviationH;	
        	}
        }

        /// <summary>
        /// エンベロープ表示/非表示
        /// </summary>
        public bool VisibleEnvelope
        {
            // Reaches the inherited m_bVisible only when transferData runs, because that call
            // copies the source object's value across.
            set
            {
                visibleEnvelope = value;
            }
            get
            {
                return visibleEnvelope;
            }
        }

        /// <summary>
        /// 詳細設定の表示/非表示
        /// </summary>
        public bool IsDisplayAdvanceSetting   
        {
            // Besides this field, the flag travels in m_arrLineStyle directly after the nine line
            // types, and ToString writes it in the same place.
            set
            {
                isDisplayAdvanceSetting = value;
            }
            get
            {
                return isDisplayAdvanceSetting;
            }
        }

        /// <summary>
        /// transferData copies this flag into both m_arrLineStyle and m_envelop_calc_sma; ToString
        /// writes it right after IsDisplayAdvanceSetting.
        /// </summary>
        public bool CalcMethod_SMA
        {
            set
            {
                calcMethod_SMA = value;
            }
            get
            {
                return calcMethod_SMA;
            }
        }
	
        #endregion

        #region コンストラクタ/デストラクタ
        /// <summary>
		/// コンストラクタ
		/// </summary>
        public cChartEnvelope(EventCentral _eventCentral): base(_eventCentral)
		{
            // The base constructor receives the EventCentral before this body runs; the body then
            // sets the GUI ID. No setting field is reassigned, so every color, toggle and
            // parameter keeps its field-initializer value.
            m_iGUIID = CCHARTENVELOPE;
			// Because the field is static, this replaces the EventCentral that every other
			// instance of the class sees as well.
			m_eventCentral = _eventCentral;
		}

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor such as this one. The base class
        /// is built through its own parameterless constructor and m_eventCentral is left as it was.
        /// Colors get values that differ from the field initializers; toggles, parameters, widths
        /// and the SMA flag get the values they already had. Line types, fill flags and the two
        /// display flags stay at their initializers.
        /// </summary>
        public cChartEnvelope()
        {
            colorStandardLine = ColorTranslator.FromHtml("#000000");
            colorDeviationA = ColorTranslator.FromHtml("#FF0000");
            colorDeviationB = ColorTranslator.FromHtml("#FF0000");
            colorDeviationC = ColorTranslator.FromHtml("#FF0000");
            colorDeviationD = ColorTranslator.FromHtml("#FF0000");
            colorDeviationE = ColorTranslator.FromHtml("#FF0000");
            colorDeviationF = ColorTranslator.FromHtml("#FF0000");
            colorDeviationG = ColorTranslator.FromHtml("#FF0000");
            colorDeviationH = ColorTranslator.FromHtml("#FF0000");
            toggleStandardLine = true;
            toggleDeviationA = true;
            toggleDeviationB = true;
            toggleDeviationC = false;
            toggleDeviationD = false;
            toggleDeviationE = false;
            toggleDeviationF = false;
            toggleDeviationG = false;
            toggleDeviationH = false;
            paramStandardLine = 21.0;
            paramDeviationA = 2.0;
            paramDeviationB = 3.0;
            paramDeviationC = 4.0;
            paramDeviationD = 5.0;
            paramDeviationE = 6.0;
            paramDeviationF = 7.0;
            paramDeviationG = 8.0;
            paramDeviationH = 9.0;
            lineWidthStandardLine = 1;
            lineWidthDeviationA = 1;
            lineWidthDeviationB = 1;
            lineWidthDeviationC = 1;
            lineWidthDeviationD = 1;
            lineWidthDeviationE = 1;
            lineWidthDeviationF = 1;
            lineWidthDeviationG = 1;
            lineWidthDeviationH = 1;
            calcMethod_SMA = true;

            // Initialize sets m_iGUIID, which the other constructor assigns inline, so both paths
            // end with the same ID.
            Initialize();
        }

        
        /// <summary>
        /// Called only from the parameterless constructor.
        /// </summary>
        private void Initialize()
        {
            m_iGUIID = CCHARTENVELOPE;
            
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// Fills this object's inherited lists from obj's properties, not from its own fields.
        /// Passing this copies its own settings; passing another instance makes these lists carry
        /// that instance's values while this object's fields stay unchanged. A null obj throws
        /// NullReferenceException at the first property read, after ReNewArrayList has already run.
        /// </summary>
        public void transferData(cChartEnvelope obj)
        {
            this.ReNewArrayList();
            // Entries are appended in a fixed order and read back by position, so reordering any
            // Add shifts the meaning of every later index. m_arrToggles gets 17 bools: the
            // standard line, bands A to H, then the fill flags of A to H. With default settings
            // the first three are true and the other fourteen false.
            m_arrToggles.Add(obj.ToggleStandardLine);
            m_arrToggles.Add(obj.ToggleDeviationA);
            m_arrToggles.Add(obj.ToggleDeviationB);
            m_arrToggles.Add(obj.ToggleDeviationC);
            m_arrToggles.Add(obj.ToggleDeviationD);
            m_arrToggles.Add(obj.ToggleDeviationE);
            m_arrToggles.Add(obj.ToggleDeviationF);
            m_arrToggles.Add(obj.ToggleDeviationG);
            m_arrToggles.Add(obj.ToggleDeviationH);
            m_arrToggles.Add(obj.ToggleDeviationAFill);
            m_arrToggles.Add(obj.ToggleDeviationBFill);
            m_arrToggles.Add(obj.ToggleDeviationCFill);
            m_arrToggles.Add(obj.ToggleDeviationDFill);
            m_arrToggles.Add(obj.ToggleDeviationEFill);
            m_arrToggles.Add(obj.ToggleDeviationFFill);
            m_arrToggles.Add(obj.ToggleDeviationGFill);
            m_arrToggles.Add(obj.ToggleDeviationHFill);

            // m_arrParams gets nine doubles, standard line first; with defaults they read 21, 2,
            // 3, 4, 5, 6, 7, 8, 9.
            m_arrParams.Add(obj.ParamStandardLine);
            m_arrParams.Add(obj.ParamDeviationA);
            m_arrParams.Add(obj.ParamDeviationB);
            m_arrParams.Add(obj.ParamDeviationC);
            m_arrParams.Add(obj.ParamDeviationD);
            m_arrParams.Add(obj.ParamDeviationE);
            m_arrParams.Add(obj.ParamDeviationF);
            m_arrParams.Add(obj.ParamDeviationG);
            m_arrParams.Add(obj.ParamDeviationH);
            
            // Colors go in as Color values, not ARGB ints, in the same standard-then-A-to-H order.
            m_arrColors.Add(obj.ColorStandardLine);
            m_arrColors.Add(obj.ColorDeviationA);
            m_arrColors.Add(obj.ColorDeviationB);
            m_arrColors.Add(obj.ColorDeviationC);
            m_arrColors.Add(obj.ColorDeviationD);
            m_arrColors.Add(obj.ColorDeviationE);
            m_arrColors.Add(obj.ColorDeviationF);
            m_arrColors.Add(obj.ColorDeviationG);
            m_arrColors.Add(obj.ColorDeviationH);
            
            // m_arrLineStyle mixes types: nine int line types followed by two bools, 11 entries in
            // all, so code reading it must treat the tenth and eleventh entries as bool rather
            // than int.
            m_arrLineStyle.Add(obj.LineTypeStandardLine);
            m_arrLineStyle.Add(obj.LineTypeDeviationA);
            m_arrLineStyle.Add(obj.LineTypeDeviationB);
            m_arrLineStyle.Add(obj.LineTypeDeviationC);
            m_arrLineStyle.Add(obj.LineTypeDeviationD);
            m_arrLineStyle.Add(obj.LineTypeDeviationE);
            m_arrLineStyle.Add(obj.LineTypeDeviationF);
            m_arrLineStyle.Add(obj.LineTypeDeviationG);
            m_arrLineStyle.Add(obj.LineTypeDeviationH);
            m_arrLineStyle.Add(obj.IsDisplayAdvanceSetting);
            m_arrLineStyle.Add(obj.CalcMethod_SMA);

            // m_arrLineWidth gets only the nine widths, in the same order as the other per-line
            // lists.
            m_arrLineWidth.Add(obj.LineWidthStandardLine);
            m_arrLineWidth.Add(obj.LineWidthDeviationA);
            m_arrLineWidth.Add(obj.LineWidthDeviationB);
            m_arrLineWidth.Add(obj.LineWidthDeviationC);
            m_arrLineWidth.Add(obj.LineWidthDeviationD);
            m_arrLineWidth.Add(obj.LineWidthDeviationE);
            m_arrLineWidth.Add(obj.LineWidthDeviationF);
            m_arrLineWidth.Add(obj.LineWidthDeviationG);
            m_arrLineWidth.Add(obj.LineWidthDeviationH);
           
            // These two read from obj, like every list above, so the visible flag and the
            // calculation method match the values passed on in the lists.
            m_bVisible = obj.VisibleEnvelope;
            // m_envelop_calc_sma holds the same value as the last entry added to m_arrLineStyle.
            m_envelop_calc_sma = obj.CalcMethod_SMA;
        }
        
        /// <summary>
        /// Builds one comma-separated line from the properties, not from the inherited lists, with
        /// 46 values in fixed order: three line toggles (standard, A, B), five fill flags (A to E),
        /// nine parameters, nine colors as ARGB ints, nine line types, the advanced-setting and SMA
        /// flags, then nine widths.
        /// </summary>
        public override string ToString()
        {
            StringBuilder n_rtnStr = new StringBuilder();
            // The separator is a bare comma, and no value is quoted or escaped.
            string sp = ",";
            
            // With the parameterless constructor's defaults the output begins
            // True,True,True,False,False,False,False,False,21,2,3,4. bool.ToString gives True or
            // False, and 21.0 prints as 21.
            n_rtnStr.Append(ToggleStandardLine.ToString())
                .Append(sp).Append(ToggleDeviationA.ToString())
                .Append(sp).Append(ToggleDeviationB.ToString())
                .Append(sp).Append(ToggleDeviationAFill.ToString())
                .Append(sp).Append(ToggleDeviationBFill.ToString())
                .Append(sp).Append(ToggleDeviationCFill.ToString())
                .Append(sp).Append(ToggleDeviationDFill.ToString())
                .Append(sp).Append(ToggleDeviationEFill.ToString())
                
                .Append(sp).Append(ParamStandardLine.ToString())
                .Append(sp).Append(ParamDeviationA.ToString())
                .Append(sp).Append(ParamDeviationB.ToString())
                .Append(sp).Append(ParamDeviationC.ToString())
                .Append(sp).Append(ParamDeviationD.ToString())
                .Append(sp).Append(ParamDeviationE.ToString())
                .Append(sp).Append(ParamDeviationF.ToString())
                .Append(sp).Append(ParamDeviationG.ToString())
                .Append(sp).Append(ParamDeviationH.ToString())
                
                .Append(sp).Append(ColorStandardLine.ToArgb().ToString())
                .Append(sp).Append(ColorDeviationA.ToArgb().ToString())
                .Append(sp).Append(ColorDeviationB.ToArgb().ToString())
                .Append(sp).Append(ColorDeviationC.ToArgb().ToString())
                .Append(sp).Append(ColorDeviationD.ToArgb().ToString())
                .Append(sp).Append(ColorDeviationE.ToArgb().ToString())
                .Append(sp).Append(ColorDeviationF.ToArgb().ToString())
                .Append(sp).Append(ColorDeviationG.ToArgb().ToString())
                .Append(sp).Append(ColorDeviationH.ToArgb().ToString())
                
                .Append(sp).Append(LineTypeStandardLine.ToString())
                .Append(sp).Append(LineTypeDeviationA.ToString())
                .Append(sp).Append(LineTypeDeviationB.ToString())
                .Append(sp).Append(LineTypeDeviationC.ToString())
                .Append(sp).Append(LineTypeDeviationD.ToString())
                .Append(sp).Append(LineTypeDeviationE.ToString())
                .Append(sp).Append(LineTypeDeviationF.ToString())
                .Append(sp).Append(LineTypeDeviationG.ToString())
                .Append(sp).Append(LineTypeDeviationH.ToString())

                .Append(sp).Append(IsDisplayAdvanceSetting.ToString())
                .Append(sp).Append(CalcMethod_SMA.ToString())

                .Append(sp).Append(LineWidthStandardLine.ToString())
                .Append(sp).Append(LineWidthDeviationA.ToString())
                .Append(sp).Append(LineWidthDeviationB.ToString())
                .Append(sp).Append(LineWidthDeviationC.ToString())
                .Append(sp).Append(LineWidthDeviationD.ToString())
                .Append(sp).Append(LineWidthDeviationE.ToString())
                .Append(sp).Append(LineWidthDeviationF.ToString())
                .Append(sp).Append(LineWidthDeviationG.ToString())
                .Append(sp).Append(LineWidthDeviationH.ToString());
            
            // Each value uses its own ToString with no explicit culture, so the doubles follow the
            // current culture's number format.
            return(n_rtnStr.ToString()); 
        }
        #endregion
	}
}
