/*
 * Holds the editable settings for two charts, RCI and ROC. Each has short, middle and long term
 * lines, and each line has a visibility flag, a numeric parameter, a color, a line type and a
 * width. The RCI class also has a detail-settings flag and five reference lines, each with
 * visibility, color, an integer value and a line type. Every Color is paired with an int property
 * that holds it as packed ARGB, and the Color itself carries XmlIgnore, so XML serialization goes
 * through the int. Both classes keep their chart ID in their own field and copy it into the
 * inherited m_iGUIID when it is set by a constructor, by Initialize or by the ID property.
 * transferData appends another instance's settings to the inherited lists in a fixed group order,
 * and ToString writes the same values in that order as one separator-joined line, leaving out the
 * visible flag.
 */
using System; 
using System.Drawing; 
using System.Windows.Forms; 
using System.Text; 

namespace Penguin.AppCode.Chart
{ 
    /// <summary> 
    /// RCIチャートクラス
    /// </summary> 
    public class cChartRCI : cChartSetting
    { 
  	
	// チャート設定
	
	#region フィールド 
	// 短期線の色 
	private System.Drawing.Color colorShortTerm = ColorTranslator.FromHtml(js.bta(308756)); 
	// 中期線の色 
	private System.Drawing.Color colorMidTerm = ColorTranslator.FromHtml(js.bta(305919)); 
	// 長期線の色 
	private System.Drawing.Color colorLongTerm = ColorTranslator.FromHtml(js.bta(305895)); 

	// 短期線の表示切替 
	private bool toggShortTerm = true; 
	// 中期線の表示切替 
	private bool toggMidTerm = false; 
	// 長期線の表示切替
	private bool toggLongTerm = true; 

	// 短期線のパラメータ 
	private double paramShortTerm = 6.0; 
	// 中期線のパラメータ 
	private double paramMidTerm = 9.0; 
	// 長期線のパラメータ 
	private double paramLongTerm = 27.0; 

	// 短期線の線タイプ 
	private int lineShortTerm = 0; 
	// 中期線の線タイプ 
	private int lineMidTerm = 0; 
	// 長期線の線タイプ 
	private int lineLongTerm = 0; 

	// 短期線の線幅 
	private int lineWidthShortTerm = 1; 
	// 中期線の線幅 
	private int lineWidthMidTerm = 1; 
	// 長期線の線幅 
	private int lineWidthLongTerm = 1; 
	#endregion 

	#region 基準線設定
	// 詳細設定を表示
	private bool show_advance_setting = false;
	
	// 線1を表示
	private bool show_line1 = true;
	// 線1の色
	private System.Drawing.Color colorLine1 = ColorTranslator.FromHtml(js.bta(305875));
	// 線1のライン
	private int paramLine1 = 100;
	// 線1の線タイプ
	private int lineTypeLine1 = 0;

	// 線2を表示 
	private bool show_line2 = true;
	// 線2の色 
	private System.Drawing.Color colorLine2 = ColorTranslator.FromHtml(js.bta(305875));
	// 線2の種別
	private int lineTypeLine2 = 0;
	// 線2のライン
	private int paramLine2 = 50;	

	// 線3を表示 
	private bool show_line3 = true;
	// 線3の色 
	private System.Drawing.Color colorLine3 = ColorTranslator.FromHtml(js.bta(305875));
	// 線3のライン
	private int paramLine3 = 0;
	// 線3の線タイプ
	private int lineTypeLine3 = 0;

	// 線4を表示 
	private bool show_line4 = true;
	// 線4の色 
	private System.Drawing.Color colorLine4 = ColorTranslator.FromHtml(js.bta(305875));
	// 線4の種別 
	private int lineTypeLine4 = 0;
	// 線4のライン 
	private int paramLine4 = -50;

	// 線5を表示 
	private bool show_line5 = true;
	// 線5の色 
	private System.Drawing.Color colorLine5 = ColorTranslator.FromHtml(js.bta(305875));
	// 線5の種別 
	private int lineTypeLine5 = 0;
	// 線5のライン 
	private int paramLine5 = -100;
	#endregion

	#region プロパティ 
	/// <summary> 
	/// 短期線の色
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorShortTerm 
	{
	    // Returns the stored Color; ColorShortTermRGB below reads and writes the same field, so a
	    // change made through either property is seen by both.
	    get { return colorShortTerm; } 
	    set { colorShortTerm = value; } 
	} 

	/// <summary> 
	/// 短期線の色RGBを表すint型データ
	/// </summary> 
	public int ColorShortTermRGB 
	{
	    // ToArgb packs alpha, red, green and blue into one int with alpha in the top byte; opaque
	    // red (255, 255, 0, 0) becomes 0xFFFF0000, which is -65536 as a signed int.
	    get { return colorShortTerm.ToArgb(); } 
	    // FromArgb reverses the packing, so -65536 gives back opaque red; only the four channels
	    // survive, so a named color comes back as an unnamed color with the same channels.
	    set { colorShortTerm = System.Drawing.Color.FromArgb(value); } 
	} 

	/// <summary> 
	/// 中期線の色
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorMidTerm 
	{
	    get { return colorMidTerm; } 
	    set { colorMidTerm = value; } 
	} 

	/// <summary> 
	/// 中期線の色RGBを表すint型データ
	/// </summary> 
	public int ColorMidTermRGB 
	{
	    // Same packed ARGB round trip as ColorShortTermRGB, for the middle term color.
	    get { return colorMidTerm.ToArgb(); } 
	    set { colorMidTerm = System.Drawing.Color.FromArgb(value); } 
	} 

	/// <summary> 
	/// 長期線の色
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorLongTerm 
	{
	    get { return colorLongTerm; } 
	    set { colorLongTerm = value; } 
	}
	
	/// <summary> 
	/// 長期線の色RGBを表すint型データ
	/// </summary> 
	public int ColorLongTermRGB 
	{
	    // Same packed ARGB round trip, for the long term color; this int, not the Color, is what
	    // XML serialization sees.
	    get { return colorLongTerm.ToArgb(); } 
	    set { colorLongTerm = System.Drawing.Color.FromArgb(value); } 
	} 

	/// <summary> 
	/// 短期線の表示切替
	/// </summary> 
	public bool ToggShortTerm 
	{
	    get { return toggShortTerm; } 
	    set { toggShortTerm = value; } 
	}

	/// <summary> 
	/// 中期線の表示切替
	/// </summary> 
	public bool ToggMidTerm 
	{
	    get { return toggMidTerm; } 
	    set { toggMidTerm = value; } 
	}

	/// <summary> 
	/// 長期線の表示切替
	/// </summary> 
	public bool ToggLongTerm 
	{
	    get { return toggLongTerm; } 
	    set { toggLongTerm = value; } 
	}

	/// <summary> 
	/// 短期線のパラメータ
	/// </summary> 
	public double ParamShortTerm 
	{
	    // Stored as a double, unlike the int reference line values; the setter takes any value as
	    // given, including zero or negative ones.
	    get { return paramShortTerm; } 
	    set { paramShortTerm = value; } 
	}

	/// <summary> 
	/// 中期線のパラメータ
	/// </summary> 
	public double ParamMidTerm 
	{
	    get { return paramMidTerm; } 
	    set { paramMidTerm = value; } 
	}

	/// <summary> 
	/// 長期線のパラメータ
	/// </summary> 
	public double ParamLongTerm 
	{
	    get { return paramLongTerm; } 
	    set { paramLongTerm = value; } 
	}

	/// <summary> 
	/// 短期線の線タイプ
	/// </summary> 
	public int LineShortTerm 
	{
	    // Line type is an int code that defaults to 0 for all three term lines.
	    get { return lineShortTerm; } 
	    set { lineShortTerm = value; } 
	}

	/// <summary> 
	/// 中期線の線タイプ
	/// </summary> 
	public int LineMidTerm 
	{
	    get { return lineMidTerm; } 
	    set { lineMidTerm = value; } 
	}

	/// <summary> 
	/// 長期線の線タイプ
	/// </summary> 
	public int LineLongTerm 
	{
	    get { return lineLongTerm; } 
	    set { lineLongTerm = value; } 
	}

	/// <summary> 
	/// 短期線の線幅
	/// </summary> 
	public int LineWidthShortTerm 
	{
	    // Width is stored as given and defaults to 1; transferData puts it in m_arrLineWidth and
	    // ToString writes it last.
	    get { return lineWidthShortTerm; } 
	    set { lineWidthShortTerm = value; } 
	}

	/// <summary> 
	/// 中期線の線幅
	/// </summary> 
	public int LineWidthMidTerm 
	{
	    get { return lineWidthMidTerm; } 
	    set { lineWidthMidTerm = value; } 
	}

	/// <summary> 
	/// 長期線の線幅
	/// </summary> 
	public int LineWidthLongTerm 
	{
	    get { return lineWidthLongTerm; } 
	    set { lineWidthLongTerm = value; } 
	}

	/// <summary> 
	/// 詳細設定を表示 
	/// </summary> 
	public bool Show_advance_setting 
	{
	    // Only stored and written out; transferData puts it in m_arrToggles right after the three
	    // term toggles, and ToString writes it in the same position.
	    get { return show_advance_setting; } 
	    set { show_advance_setting = value; } 
	}


	/// <summary> 
	/// 線1を表示 
	/// </summary> 
	public bool Show_line1 
	{
	    get { return show_line1; } 
	    set { show_line1 = value; } 
	} 

	/// <summary> 
	/// 線1の色 
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorLine1 
	{
	    get { return colorLine1; } 
	    set { colorLine1 = value; } 
	} 

	/// <summary> 
	/// 線1の色RGBを表すint型データ 
	/// </summary> 
	public int ColorLine1RGB 
	{
	    // Packed ARGB form of the reference line color, serialized in place of the XmlIgnore Color
	    // property above.
	    get { return colorLine1.ToArgb(); } 
	    set { colorLine1 = System.Drawing.Color.FromArgb(value); } 
	} 

	/// <summary> 
	/// 線1のライン 
	/// </summary> 
	public int ParamLine1 
	{
	    // An int, unlike the double term parameters; transferData appends it to m_arrParams after
	    // the three doubles.
	    get { return paramLine1; } 
	    set { paramLine1 = value; } 
	} 

	/// <summary> 
	/// 線1の線種 
	/// </summary> 
	public int LineTypeLine1 
	{
	    get { return lineTypeLine1; } 
	    set { lineTypeLine1 = value; } 
	} 

	
	/// <summary> 
	/// 線2を表示 
	/// </summary> 
	public bool Show_line2 
	{
	    get { return show_line2; } 
	    set { show_line2 = value; } 
	} 

	/// <summary> 
	/// 線2の色 
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorLine2 
	{
	    get { return colorLine2; } 
	    set { colorLine2 = value; } 
	} 

	/// <summary> 
	/// 線2の色RGBを表すint型データ 
	/// </summary> 
	public int ColorLine2RGB 
	{
	    get { return colorLine2.ToArgb(); } 
	    set { colorLine2 = System.Drawing.Color.FromArgb(value); } 
	} 

	/// <summary> 
	/// 線2の線種 
	/// </summary> 
	public int LineTypeLine2 
	{
	    get { return lineTypeLine2; } 
	    set { lineTypeLine2 = value; } 
	} 

	/// <summary> 
	/// 線2のライン 
	/// </summary> 
	public int ParamLine2 
	{
	    get { return paramLine2; } 
	    set { paramLine2 = value; } 
	}

	/// <summary> 
	/// 線3を表示 
	/// </summary> 
	public bool Show_line3 
	{
	    get { return show_line3; } 
	    set { show_line3 = value; } 
	} 

	/// <summary> 
	/// 線3の色 
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorLine3 
	{
	    get { return colorLine3; } 
	    set { colorLine3 = value; } 
	} 

	/// <summary> 
	/// 線3の色RGBを表すint型データ 
	/// </summary> 
	public int ColorLine3RGB 
	{
	    get { return colorLine3.ToArgb(); } 
	    set { colorLine3 = System.Drawing.Color.FromArgb(value); } 
	}

	/// <summary> 
	/// 線3のライン 
	/// </summary> 
	public int ParamLine3 
	{
	    // Both value-setting constructors leave this at its field initializer value of 0.
	    get { return paramLine3; } 
	    set { paramLine3 = value; } 
	}

	/// <summary> 
	/// 線3の線種 
	/// </summary>
	public int LineTypeLine3 
	{
	    get { return lineTypeLine3; } 
	    set { lineTypeLine3 = value; } 
	} 

	
	/// <summary> 
	/// 線4を表示 
	/// </summary> 
	public bool Show_line4 
	{
	    get { return show_line4; } 
	    set { show_line4 = value; } 
	} 

	/// <summary> 
	/// 線4の色 
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorLine4 
	{
	    get { return colorLine4; } 
	    set { colorLine4 = value; } 
	} 

	/// <summary> 
	/// 線4の色RGBを表すint型データ 
	/// </summary> 
	public int ColorLine4RGB 
	{
	    get { return colorLine4.ToArgb(); } 
	    set { colorLine4 = System.Drawing.Color.FromArgb(value); } 
	}

	/// <summary> 
	/// 線4のライン 
	/// </summary> 
	public int ParamLine4 
	{
	    get { return paramLine4; }
	    set { paramLine4 = value; } 
	}

	/// <summary> 
	/// 線4の線種 
	/// </summary> 
	public int LineTypeLine4 
	{
	    get { return lineTypeLine4; } 
	    set { lineTypeLine4 = value; } 
	} 

	
	/// <summary> 
	/// 線5を表示 
	/// </summary> 
	public bool Show_line5 
	{
	    get { return show_line5; } 
	    set { show_line5 = value; } 
	} 

	/// <summary> 
	/// 線5の色 
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorLine5 
	{
	    get { return colorLine5; } 
	    set { colorLine5 = value; } 
	} 

	/// <summary> 
	/// 線5の色RGBを表すint型データ 
	/// </summary> 
	public int ColorLine5RGB 
	{
	    get { return colorLine5.ToArgb(); } 
	    set { colorLine5 = System.Drawing.Color.FromArgb(value); } 
	} 

	/// <summary> 
	/// 線5のライン 
	/// </summary> 
	public int ParamLine5 
	{
	    get { return paramLine5; } 
	    set { paramLine5 = value; } 
	} 

	/// <summary> 
	/// 線5の線種 
	/// </summary> 
	public int LineTypeLine5 
	{
	    get { return lineTypeLine5; } 
	    set { lineTypeLine5 = value; } 
	}

	/// <summary>
	/// Chart ID, 14 unless a constructor or CHARTRCIID assigns another value.
	/// </summary>
	private int cCHARTRCIID = 14; 
	public int CHARTRCIID
	{
		get { return cCHARTRCIID; }
		// Chained assignment stores value in both fields, so setting 20 makes CHARTRCIID and the
		// inherited m_iGUIID both 20.
		set { m_iGUIID = cCHARTRCIID = value; }
	}

	/// <summary>
	/// RCI/ROC表示切替
	/// </summary>
	private bool visibleChartRCI = false;

	/// <summary>
	/// RCI/ROC表示切替
	/// </summary>
	public bool VisibleChartRCI
	{
		// Not written by ToString; transferData copies it into the inherited m_bVisible.
		get { return visibleChartRCI; }
		set { visibleChartRCI = value; }
	}
	#endregion 

	/// <summary>
	/// Static, so every cChartRCI instance shares one reference, and each call of the EventCentral
	/// constructor replaces it; cChartROC has its own separate static.
	/// </summary>
	private static EventCentral m_eventCentral;

	/**
         * コンストラクタ 
         */ 
        public cChartRCI(EventCentral _eventHandle, int chartID):
        base(_eventHandle) 
        { 
            // Field initializers run before the base constructor, so all settings already hold
            // their declared defaults and only the ID changes here.
            cCHARTRCIID = chartID; 
	    m_eventCentral = _eventHandle; 
	    // Keeps the inherited m_iGUIID equal to the chart ID, as Initialize does for the other
	    // constructors.
	    m_iGUIID = cCHARTRCIID; 
        } 

	/// <summary>
	/// Calls the parameterless cChartSetting constructor implicitly. XmlSerializer, whose XmlIgnore
	/// attributes this class carries, can create instances only through a public parameterless
	/// constructor like this one, and the values it then reads from XML overwrite the defaults
	/// assigned here.
	/// </summary>
	public cChartRCI() 
	{ 
	    // 短期線の色を初期化 
	    colorShortTerm = ColorTranslator.FromHtml(js.bta(305883)); 
	    // 中期線の色を初期化 
	    colorMidTerm = ColorTranslator.FromHtml(js.bta(305859)); 
	    // 長期線の色を初期化 
	    colorLongTerm = ColorTranslator.FromHtml(js.bta(305867)); 

	    // 短期線の表示切替を初期化 
	    toggShortTerm = true; 
	    // 中期線の表示切替を初期化 
	    toggMidTerm = false; 
	    // 長期線の表示切替を初期化 
	    toggLongTerm = true; 

	    // 短期線のパラメータを初期化
	    paramShortTerm = 6.0; 
	    // 中期線のパラメータを初期化 
	    paramMidTerm = 9.0; 
	    // 長期線のパラメータを初期化 
	    paramLongTerm = 27.0; 

	    // 短期線の線タイプを初期化 
	    lineShortTerm = 0; 
	    // 中期線の線タイプを初期化 
	    lineMidTerm = 0; 
	    // 長期線の線タイプを初期化 
	    lineLongTerm = 0; 

	    // 短期線の線幅を初期化 
	    lineWidthShortTerm = 1; 
	    // 中期線の線幅を初期化 
	    lineWidthMidTerm = 1; 
	    // 長期線の線幅を初期化 
	    lineWidthLongTerm = 1; 

	    // Reference line setup; paramLine3 and every lineTypeLineN are not assigned here and keep
	    // their field initializer value of 0.
	    show_line1 = true; 
	    colorLine1 = ColorTranslator.FromHtml(js.bta(305843)); 
	    paramLine1 = 100; 

	    // 線2を表示 
	    show_line2 = true; 
	    // 線2の色 
	    colorLine2 = ColorTranslator.FromHtml(js.bta(305843)); 
	    // 線2のライン 
	    paramLine2 = 50; 

	    // 線3を表示 
	    show_line3 = true; 
	    // 線3の色 
	    colorLine3 = ColorTranslator.FromHtml(js.bta(305843)); 

	    // 線4を表示 
	    show_line4 = true; 
	    // 線4の色 
	    colorLine4 = ColorTranslator.FromHtml(js.bta(305843)); 
	    // 線4のライン 
	    paramLine4 = -50; 

	    // 線5を表示 
	    show_line5 = true; 
	    // 線5の色 
	    colorLine5 = ColorTranslator.FromHtml(js.bta(305843)); 
	    // 線5のライン
	    paramLine5 = -100;

	    // The ID must be set before Initialize, which copies it into m_iGUIID.
	    cCHARTRCIID = 14; 
	    Initialize(); 
	} 


	/// <summary>
	/// Assigns the same non-color defaults as the parameterless constructor, then takes the chart
	/// ID from the argument; base construction again goes through the parameterless cChartSetting
	/// constructor.
	/// </summary>
	public cChartRCI(int chartID) 
	{ 
	    // 短期線の色を初期化 
	    colorShortTerm = ColorTranslator.FromHtml(js.bta(305851)); 
	    // 中期線の色を初期化
	    colorMidTerm = ColorTranslator.FromHtml(js.bta(305827)); 
	    // 長期線の色を初期化 
	    colorLongTerm = ColorTranslator.FromHtml(js.bta(305835)); 

	    // 短期線の表示切替を初期化 
	    toggShortTerm = true; 
	    // 中期線の表示切替を初期化 
	    toggMidTerm = false; 
	    // 長期線の表示切替を初期化 
	    toggLongTerm = true; 

	    // 短期線のパラメータを初期化 
	    paramShortTerm = 6.0; 
	    // 中期線のパラメータを初期化 
	    paramMidTerm = 9.0; 
	    // 長期線のパラメータを初期化 
	    paramLongTerm = 27.0; 

	    // 短期線の線タイプを初期化 
	    lineShortTerm = 0; 
	    // 中期線の線タイプを初期化 
	    lineMidTerm = 0; 
	    // 長期線の線タイプを初期化
	    lineLongTerm = 0; 

	    // 短期線の線幅を初期化 
	    lineWidthShortTerm = 1; 
	    // 中期線の線幅を初期化 
	    lineWidthMidTerm = 1; 
	    // 長期線の線幅を初期化 
	    lineWidthLongTerm = 1; 

	    // 線1を表示 
	    show_line1 = true; 
	    // 線1の色 
	    colorLine1 = ColorTranslator.FromHtml(js.bta(305811)); 
	    // 線1のライン 
	    paramLine1 = 100; 

	    show_line2 = true; 
	    colorLine2 = ColorTranslator.FromHtml(js.bta(305811)); 
	    paramLine2 = 50; 

	    show_line3 = true; 
	    colorLine3 = ColorTranslator.FromHtml(js.bta(305811)); 

	    show_line4 = true; 
	    colorLine4 = ColorTranslator.FromHtml(js.bta(305811)); 
	    paramLine4 = -50; 

	    // 線5を表示 
	    show_line5 = true; 
	    // 線5の色 
	    colorLine5 = ColorTranslator.FromHtml(js.bta(305811)); 
	    // 線5のライン 
	    paramLine5 = -100;

	    cCHARTRCIID = 14; 
	    // Overrides the 14 just assigned, so the final ID is chartID, which Initialize then copies
	    // to m_iGUIID.
	    cCHARTRCIID = chartID; 
	    Initialize(); 
	} 

	/** 
	 * 初期化 
	 */ 
	private void Initialize() 
	{
	    // Copies the ID so the inherited member and cCHARTRCIID agree once construction ends.
	    m_iGUIID = cCHARTRCIID;
	}

	/**
	 * 入力データコピー用
	 */
	public void transferData(cChartRCI obj)
	{
	    // Called before any Add. The Add order below fixes which index each setting takes in each
	    // inherited list, counting from the first value this method appends.
	    ReNewArrayList();

	    // 表示切替 
	    m_arrToggles.Add(obj.ToggShortTerm);
	    m_arrToggles.Add(obj.ToggMidTerm);
	    m_arrToggles.Add(obj.ToggLongTerm);

	    // パラメータ 
	    m_arrParams.Add(obj.ParamShortTerm);
	    m_arrParams.Add(obj.ParamMidTerm); 
	    m_arrParams.Add(obj.ParamLongTerm);

	    // チャート色 
	    m_arrColors.Add(obj.ColorShortTerm); 
	    m_arrColors.Add(obj.ColorMidTerm); 
	    m_arrColors.Add(obj.ColorLongTerm);

	    // チャートタイプ 
	    m_arrLineStyle.Add(obj.LineShortTerm); 
	    m_arrLineStyle.Add(obj.LineMidTerm); 
	    m_arrLineStyle.Add(obj.LineLongTerm);

	    // 表示切替 
	    m_arrToggles.Add(obj.Show_advance_setting); 
	    m_arrToggles.Add(obj.Show_line1); 
	    m_arrToggles.Add(obj.Show_line2); 
	    m_arrToggles.Add(obj.Show_line3); 
	    m_arrToggles.Add(obj.Show_line4); 
	    m_arrToggles.Add(obj.Show_line5);

	    // パラメータ 
	    m_arrParams.Add(obj.ParamLine1);
	    // m_arrParams holds the three double term parameters at indices 0 to 2 and the five int
	    // line values at 3 to 7; with defaults, index 3 holds 100 and index 7 holds -100.
	    m_arrParams.Add(obj.ParamLine2); 
	    m_arrParams.Add(obj.ParamLine3); 
	    m_arrParams.Add(obj.ParamLine4); 
	    m_arrParams.Add(obj.ParamLine5);

	    // チャート色
	    m_arrColors.Add(obj.ColorLine1); 
	    // Colors are added as Color values, not packed ints: the term colors at 0 to 2 and the
	    // reference lines at 3 to 7.
	    m_arrColors.Add(obj.ColorLine2); 
	    m_arrColors.Add(obj.ColorLine3); 
	    m_arrColors.Add(obj.ColorLine4); 
	    m_arrColors.Add(obj.ColorLine5);

	    // チャートタイプ
	    m_arrLineStyle.Add(obj.LineTypeLine1); 
	    // Line types follow the same layout, with term lines at 0 to 2 and reference lines at 3 to
	    // 7.
	    m_arrLineStyle.Add(obj.LineTypeLine2); 
	    m_arrLineStyle.Add(obj.LineTypeLine3); 
	    m_arrLineStyle.Add(obj.LineTypeLine4); 
	    m_arrLineStyle.Add(obj.LineTypeLine5);

	    // 線幅 
	    m_arrLineWidth.Add(obj.LineWidthShortTerm); 
	    // Only the three term lines have a width; the reference lines add none to this list.
	    m_arrLineWidth.Add(obj.LineWidthMidTerm); 
	    m_arrLineWidth.Add(obj.LineWidthLongTerm);

	    // 表示切替 
	    m_bVisible = obj.VisibleChartRCI;
	}

	/**
	 * 入力データをString型にして取得
	 *
	 * @return  入力データ
	 */
	public override string ToString()
	{
	    // Builds one line of 36 values joined by sep: 9 bools, 8 numbers, 8 colors, 8 line types
	    // and 3 widths, with 35 separators between them.
	    StringBuilder buf = new StringBuilder(); 

	    // 区切り子 
	    String sep = js.bta(305819); 

	    // 表示切替 
	    buf.Append(ToggShortTerm.ToString()); 
	    // Only the first value is appended without sep, so separators sit between values and never
	    // at either end.
	    buf.Append(sep).Append(ToggMidTerm.ToString()); 
	    buf.Append(sep).Append(ToggLongTerm.ToString());

	    // パラメータ 
	    buf.Append(sep).Append(ParamShortTerm.ToString()); 
	    // double.ToString uses the current culture and drops a zero fraction, so the default 6.0
	    // is written as 6, and a value like 6.5 may be written with a comma in some cultures.
	    buf.Append(sep).Append(ParamMidTerm.ToString()); 
	    buf.Append(sep).Append(ParamLongTerm.ToString());

	    // チャート色 
	    buf.Append(sep).Append(ColorShortTerm.ToArgb().ToString()); 
	    // Colors are written as the signed ToArgb int, so opaque colors appear as negative
	    // numbers, such as -65536 for opaque red.
	    buf.Append(sep).Append(ColorMidTerm.ToArgb().ToString()); 
	    buf.Append(sep).Append(ColorLongTerm.ToArgb().ToString());

	    // チャートタイプ 
	    buf.Append(sep).Append(LineShortTerm.ToString()); 
	    buf.Append(sep).Append(LineMidTerm.ToString()); 
	    buf.Append(sep).Append(LineLongTerm.ToString());

	    // 表示切替 
	    buf.Append(sep).Append(Show_advance_setting.ToString()); 
	    // bool.ToString writes True or False; with defaults this group reads False, True, True,
	    // True, True, True.
	    buf.Append(sep).Append(Show_line1.ToString()); 
	    buf.Append(sep).Append(Show_line2.ToString()); 
	    buf.Append(sep).Append(Show_line3.ToString()); 
	    buf.Append(sep).Append(Show_line4.ToString()); 
	    buf.Append(sep).Append(Show_line5.ToString());

	    // パラメータ 
	    buf.Append(sep).Append(ParamLine1.ToString()); 
	    // With defaults these are written as 100, 50, 0, -50 and -100.
	    buf.Append(sep).Append(ParamLine2.ToString()); 
	    buf.Append(sep).Append(ParamLine3.ToString()); 
	    buf.Append(sep).Append(ParamLine4.ToString()); 
	    buf.Append(sep).Append(ParamLine5.ToString());

	    // チャート色
	    buf.Append(sep).Append(ColorLine1.ToArgb().ToString()); 
	    buf.Append(sep).Append(ColorLine2.ToArgb().ToString()); 
	    buf.Append(sep).Append(ColorLine3.ToArgb().ToString()); 
	    buf.Append(sep).Append(ColorLine4.ToArgb().ToString()); 
	    buf.Append(sep).Append(ColorLine5.ToArgb().ToString()); 

	    // チャートタイプ 
	    buf.Append(sep).Append(LineTypeLine1.ToString()); 
	    buf.Append(sep).Append(LineTypeLine2.ToString()); 
	    buf.Append(sep).Append(LineTypeLine3.ToString()); 
	    buf.Append(sep).Append(LineTypeLine4.ToString()); 
	    buf.Append(sep).Append(LineTypeLine5.ToString());

	    // 線幅 
	    buf.Append(sep).Append(LineWidthShortTerm.ToString()); 
	    // The string ends with the three widths; VisibleChartRCI and the chart ID are not written.
	    buf.Append(sep).Append(LineWidthMidTerm.ToString()); 
	    buf.Append(sep).Append(LineWidthLongTerm.ToString());
	    
	    return buf.ToString(); 
	} 
    } 


    /// <summary> 
    /// ROCチャートクラス
    /// </summary> 
    public class cChartROC : cChartSetting
    { 
  	// チャート設定
  	#region フィールド 
  	// 短期線の色 
	private System.Drawing.Color colorShortTerm = ColorTranslator.FromHtml(js.bta(305821)); 

	// 中期線の色 
	private System.Drawing.Color colorMidTerm = ColorTranslator.FromHtml(js.bta(305797)); 

	// 長期線の色 
	private System.Drawing.Color colorLongTerm = ColorTranslator.FromHtml(js.bta(305805)); 

	// 短期線の表示切替 
	private bool toggShortTerm = true; 

	// 中期線の表示切替 
	private bool toggMidTerm = false; 

	// 長期線の表示切替 
	private bool toggLongTerm = true; 

	// 短期線のパラメータ 
	private double paramShortTerm = 9.0;

	// 中期線のパラメータ 
	private double paramMidTerm = 38.0; 

	// 長期線のパラメータ 
	private double paramLongTerm = 72.0; 

	// 短期線の線タイプ 
	private int lineShortTerm = 0; 

	// 中期線の線タイプ 
	private int lineMidTerm = 0; 

	// 長期線の線タイプ 
	private int lineLongTerm = 0; 

	// 短期線の線幅 
	private int lineWidthShortTerm = 1; 

	// 中期線の線幅 
	private int lineWidthMidTerm = 1; 

	// 長期線の線幅 
	private int lineWidthLongTerm = 1; 
	#endregion
	
	#region プロパティ 
	/// <summary> 
	/// 短期線の色 
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorShortTerm 
	{
	    get { return colorShortTerm; } 
	    set { colorShortTerm = value; } 
	} 

	/// <summary> 
	/// 短期線の色RGBを表すint型データ 
	/// </summary> 
	public int ColorShortTermRGB 
	{
	    // Same packed ARGB form as in cChartRCI; XmlIgnore on ColorShortTerm leaves this int as
	    // the serialized form.
	    get { return colorShortTerm.ToArgb(); } 
	    set { colorShortTerm = System.Drawing.Color.FromArgb(value); } 
	} 

	/// <summary> 
	/// 中期線の色 
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorMidTerm 
	{
	    get { return colorMidTerm; } 
	    set { colorMidTerm = value; } 
	} 

	/// <summary> 
	/// 中期線の色RGBを表すint型データ 
	/// </summary> 
	public int ColorMidTermRGB 
	{
	    get { return colorMidTerm.ToArgb(); } 
	    set { colorMidTerm = System.Drawing.Color.FromArgb(value); } 
	} 

	/// <summary> 
	/// 長期線の色 
	/// </summary> 
	[System.Xml.Serialization.XmlIgnore] 
	public System.Drawing.Color ColorLongTerm 
	{
	    get { return colorLongTerm; } 
	    set { colorLongTerm = value; } 
	} 

	/// <summary> 
	/// 長期線の色RGBを表すint型データ 
	/// </summary> 
	public int ColorLongTermRGB 
	{
	    get { return colorLongTerm.ToArgb(); } 
	    set { colorLongTerm = System.Drawing.Color.FromArgb(value); } 
	}

	/// <summary> 
	/// 短期線の表示切替 
	/// </summary> 
	public bool ToggShortTerm 
	{
	    get { return toggShortTerm; } 
	    set { toggShortTerm = value; } 
	}

	/// <summary> 
	/// 中期線の表示切替 
	/// </summary> 
	public bool ToggMidTerm 
	{
	    get { return toggMidTerm; } 
	    set { toggMidTerm = value; } 
	}

	/// <summary> 
	/// 長期線の表示切替 
	/// </summary> 
	public bool ToggLongTerm 
	{
	    get { return toggLongTerm; } 
	    set { toggLongTerm = value; } 
	}

	/// <summary> 
	/// 短期線のパラメータ 
	/// </summary> 
	public double ParamShortTerm 
	{
	    // ROC defaults are 9, 38 and 72; like the RCI parameters, they are stored as doubles
	    // exactly as given.
	    get { return paramShortTerm; } 
	    set { paramShortTerm = value; } 
	}

	/// <summary> 
	/// 中期線のパラメータ 
	/// </summary> 
	public double ParamMidTerm 
	{
	    get { return paramMidTerm; } 
	    set { paramMidTerm = value; } 
	}

	/// <summary> 
	/// 長期線のパラメータ
	/// </summary> 
	public double ParamLongTerm 
	{
	    get { return paramLongTerm; } 
	    set { paramLongTerm = value; } 
	}

	/// <summary> 
	/// 短期線の線タイプ 
	/// </summary> 
	public int LineShortTerm 
	{
	    // Line type code, 0 by default for all three ROC lines.
	    get { return lineShortTerm; } 
	    set { lineShortTerm = value; } 
	}

	/// <summary> 
	/// 中期線の線タイプ 
	/// </summary> 
	public int LineMidTerm 
	{
	    get { return lineMidTerm; } 
	    set { lineMidTerm = value; } 
	}

	/// <summary> 
	/// 長期線の線タイプ 
	/// </summary> 
	public int LineLongTerm 
	{
	    get { return lineLongTerm; } 
	    set { lineLongTerm = value; } 
	} 

	/// <summary> 
	/// 短期線の線幅 
	/// </summary> 
	public int LineWidthShortTerm 
	{
	    get { return lineWidthShortTerm; } 
	    set { lineWidthShortTerm = value; } 
	} 

	/// <summary> 
	/// 中期線の線幅 
	/// </summary> 
	public int LineWidthMidTerm 
	{
	    get { return lineWidthMidTerm; } 
	    set { lineWidthMidTerm = value; } 
	} 

	/// <summary> 
	/// 長期線の線幅 
	/// </summary> 
	public int LineWidthLongTerm 
	{
	    get { return lineWidthLongTerm; } 
	    set { lineWidthLongTerm = value; } 
	}

	/// <summary>
	/// Chart ID, 15 unless a constructor or CHARTROCID assigns another value.
	/// </summary>
	private int cCHARTROCID = 15; 
	public int CHARTROCID
	{
	    	get { return cCHARTROCID; }
		// Assigns right to left, so value goes to m_iGUIID first and then to cCHARTROCID, and both
		// end equal.
		set { cCHARTROCID = m_iGUIID = value; }
	}

	/// <summary>
	/// RCI/ROC表示切替
	/// </summary>
	private bool visibleChartROC = false;

	/// <summary>
	/// RCI/ROC表示切替
	/// </summary>
	public bool VisibleChartROC
	{
		// Copied to m_bVisible by transferData; not written by ToString.
		get { return visibleChartROC; }
		set { visibleChartROC = value; }
	}
	#endregion 

	/// <summary>
	/// A separate static from the one in cChartRCI; all ROC instances share it, and the
	/// EventCentral constructor replaces it on each call.
	/// </summary>
	private static EventCentral m_eventCentral;

	/**
	 * コンストラクタ 
	 */ 
	public cChartROC(EventCentral _eventCentral, int chartID) :
	base(_eventCentral) 
	{ 
	    // Field initializers have already supplied every line setting, so only the ID and event
	    // handle are set here.
	    cCHARTROCID = chartID;
	    m_eventCentral = _eventCentral;
	    m_iGUIID = cCHARTROCID;
	} 

	/**
	* コンストラクタ 
	*/
	public cChartROC() 
	{
	    // 短期線の色を初期化 
	    colorShortTerm = ColorTranslator.FromHtml(js.bta(305525)); 
	    // 中期線の色を初期化 
	    colorMidTerm = ColorTranslator.FromHtml(js.bta(305533)); 
	    // 長期線の色を初期化 
	    colorLongTerm = ColorTranslator.FromHtml(js.bta(305509)); 

	    // 短期線の表示切替を初期化 
	    toggShortTerm = true; 
	    // 中期線の表示切替を初期化 
	    toggMidTerm = false; 
	    // 長期線の表示切替を初期化
	    toggLongTerm = true; 

	    // 短期線のパラメータを初期化 
	    paramShortTerm = 9.0;
	    // 中期線のパラメータを初期化 
	    paramMidTerm = 38.0; 
	    // 長期線のパラメータを初期化 
	    paramLongTerm = 72.0; 

	    // 短期線の線タイプを初期化 
	    lineShortTerm = 0; 
	    // 中期線の線タイプを初期化 
	    lineMidTerm = 0; 
	    // 長期線の線タイプを初期化 
	    lineLongTerm = 0; 

	    // 短期線の線幅を初期化 
	    lineWidthShortTerm = 1; 
	    // 中期線の線幅を初期化 
	    lineWidthMidTerm = 1; 
	    // 長期線の線幅を初期化 
	    lineWidthLongTerm = 1;

	    // Set before Initialize so that m_iGUIID also becomes 15.
	    cCHARTROCID = 15; 
	    Initialize(); 
	} 

	/**
	* コンストラクタ 
	*/ 
	public cChartROC(int chartID) 
	{
	    // 短期線の色を初期化 
	    colorShortTerm = ColorTranslator.FromHtml(js.bta(305517)); 
	    // 中期線の色を初期化 
	    colorMidTerm = ColorTranslator.FromHtml(js.bta(305493)); 
	    // 長期線の色を初期化 
	    colorLongTerm = ColorTranslator.FromHtml(js.bta(305501)); 

	    // 短期線の表示切替を初期化 
	    toggShortTerm = true; 
	    // 中期線の表示切替を初期化 
	    toggMidTerm = false; 
	    // 長期線の表示切替を初期化 
	    toggLongTerm = true; 

	    // 短期線のパラメータを初期化 
	    paramShortTerm = 9.0; 
	    // 中期線のパラメータを初期化
	    paramMidTerm = 38.0; 
	    // 長期線のパラメータを初期化 
	    paramLongTerm = 72.0; 

	    // 短期線の線タイプを初期化
	    lineShortTerm = 0; 
	    // 中期線の線タイプを初期化 
	    lineMidTerm = 0; 
	    // 長期線の線タイプを初期化 
	    lineLongTerm = 0; 

	    // 短期線の線幅を初期化 
	    lineWidthShortTerm = 1; 
	    // 中期線の線幅を初期化 
	    lineWidthMidTerm = 1; 
	    // 長期線の線幅を初期化 
	    lineWidthLongTerm = 1;

	    cCHARTROCID = 15; 
	    // The 15 is replaced at once by chartID, so Initialize copies chartID into m_iGUIID.
	    cCHARTROCID = chartID; 
	    Initialize(); 
	}

	/**
	* 初期化 
	*/ 
	private void Initialize() 
	{
	    // Same role as in cChartRCI: keeps the inherited ID equal to cCHARTROCID.
	    m_iGUIID = cCHARTROCID;
	}

	/**
	 * 入力データコピー用
	 */	
	public void transferData(cChartROC obj)
	{
	    // ROC has no reference lines, so each list gets only three values here, at indices 0 to 2
	    // for short, middle and long, counting from the first value this method appends.
	    ReNewArrayList();

	    // 表示切替 
	    m_arrToggles.Add(obj.ToggShortTerm);
	    m_arrToggles.Add(obj.ToggMidTerm);
	    m_arrToggles.Add(obj.ToggLongTerm);

	    // パラメータ 
	    m_arrParams.Add(obj.ParamShortTerm);
	    m_arrParams.Add(obj.ParamMidTerm);
	    m_arrParams.Add(obj.ParamLongTerm);

	    // チャート色 
	    m_arrColors.Add(obj.ColorShortTerm);
	    m_arrColors.Add(obj.ColorMidTerm);
	    m_arrColors.Add(obj.ColorLongTerm);

	    // チャートタイプ 
	    m_arrLineStyle.Add(obj.LineShortTerm);
	    m_arrLineStyle.Add(obj.LineMidTerm);
	    m_arrLineStyle.Add(obj.LineLongTerm);

	    // 線幅 
	    m_arrLineWidth.Add(obj.LineWidthShortTerm);
	    m_arrLineWidth.Add(obj.LineWidthMidTerm);
	    m_arrLineWidth.Add(obj.LineWidthLongTerm);

	    // 表示切替 
	    m_bVisible = obj.VisibleChartROC;
	}


	/**
	 * 入力データをString型にして取得
	 *
	 * @return  入力データ
	 */
	public override string ToString()
	{
	    // Writes 15 values in the same group order as transferData (toggles, parameters, colors,
	    // line types, widths) joined by 14 separators; with defaults it begins True, False, True,
	    // 9, 38, 72.
	    StringBuilder buf = new StringBuilder(); 

	    // 区切り子 
	    String sep = js.bta(305477); 

	    // 表示切替 
	    buf.Append(ToggShortTerm.ToString()); 
	    buf.Append(sep).Append(ToggMidTerm.ToString()); 
	    buf.Append(sep).Append(ToggLongTerm.ToString());

	    // パラメータ 
	    buf.Append(sep).Append(ParamShortTerm.ToString()); 
	    buf.Append(sep).Append(ParamMidTerm.ToString()); 
	    buf.Append(sep).Append(ParamLongTerm.ToString());

	    // チャート色 
	    buf.Append(sep).Append(ColorShortTerm.ToArgb().ToString()); 
	    // Packed signed ARGB ints, so opaque colors are written as negative numbers.
	    buf.Append(sep).Append(ColorMidTerm.ToArgb().ToString()); 
	    buf.Append(sep).Append(ColorLongTerm.ToArgb().ToString());

	    // チャートタイプ 
	    buf.Append(sep).Append(LineShortTerm.ToString()); 
	    buf.Append(sep).Append(LineMidTerm.ToString()); 
	    buf.Append(sep).Append(LineLongTerm.ToString());

	    // 線幅 
	    buf.Append(sep).Append(LineWidthShortTerm.ToString()); 
	    // Widths close the string; VisibleChartROC and the chart ID are not written.
	    buf.Append(sep).Append(LineWidthMidTerm.ToString()); 
	    buf.Append(sep).Append(LineWidthLongTerm.ToString());

	    return buf.ToString(); 
	} 
    } 
} 
