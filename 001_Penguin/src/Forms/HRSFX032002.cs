/*
 * Holds the state of a dialog class derived from MasterDialog: two Win32 scroll-position imports,
 * eight instances of each of twelve chart types, single instances of eight further chart types and
 * three setting objects, the tree nodes that list them, and four properties that read and write
 * sections of a chart template. The tree is one group of ten checkbox nodes plus eight
 * radio-button groups of thirteen nodes each, so the eight groups match the eight copies of each
 * multi-instance chart type in count. InitializeTechnicalCharts is the only method with a body,
 * and it creates all 96 of those multi-instance charts. Their declarations carry no initializer,
 * so they stay null until that method runs, and any code that reads them earlier fails.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Penguin.AppCode.Chart;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Dialogs;
using File = System.IO.File;

namespace Penguin.Forms {
  public partial class HRSFX032002 : MasterDialog {
    /// <summary>
    /// Win32 import that returns the current thumb position of a window's scroll bar, with nBar set
    /// to SB_HORZ or SB_VERT. It returns 0 on failure, which looks the same as a bar scrolled to
    /// the top or left, so a 0 result alone does not prove the call failed.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Unicode)]

    public static extern int GetScrollPos(System.IntPtr hWnd, int nBar);

    /// <summary>
    /// Win32 import that moves a scroll bar's thumb to nPos and returns the previous position,
    /// redrawing the bar when bRedraw is true. It moves only the thumb and does not scroll the
    /// window's contents, so a caller that needs the contents to follow must move them itself.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Unicode)]

    public static extern int SetScrollPos(IntPtr hWnd,
                      int nBar, int nPos, bool bRedraw);

    /// <summary>
    /// The twelve chart types below each come as a set of eight fields, the unsuffixed name plus
    /// suffixes 2 to 8. InitializeTechnicalCharts assigns all eight of every set, so a new set, or
    /// a ninth member of one, must be constructed there too.
    /// </summary>
    private ChartDMI chartDMI, chartDMI2, chartDMI3, chartDMI4,
         chartDMI5, chartDMI6, chartDMI7, chartDMI8;

    private ChartHeikinAshi chartHeikinAshi, chartHeikinAshi2,
      chartHeikinAshi3, chartHeikinAshi4,
      chartHeikinAshi5, chartHeikinAshi6,
      chartHeikinAshi7, chartHeikinAshi8;

    private ChartMACD chartMACD, chartMACD2, chartMACD3, chartMACD4,
      chartMACD5, chartMACD6, chartMACD7, chartMACD8;

    private ChartPsychological chartPsychological, chartPsychological2,
      chartPsychological3, chartPsychological4,
      chartPsychological5, chartPsychological6,
      chartPsychological7, chartPsychological8;

    private ChartRateOfDeviation chartRateOfDeviation, chartRateOfDeviation2,
      chartRateOfDeviation3, chartRateOfDeviation4,
      chartRateOfDeviation5, chartRateOfDeviation6,
      chartRateOfDeviation7, chartRateOfDeviation8;

    private ChartRankCorrelationIndex chartRCI, chartRCI2,
      chartRCI3, chartRCI4,
      chartRCI5, chartRCI6, chartRCI7, chartRCI8;

    private ChartROC chartROC, chartROC2, chartROC3, chartROC4,
      chartROC5, chartROC6, chartROC7, chartROC8;

    private ChartRSI chartRelativeStrengthIndex, chartRelativeStrengthIndex2,
      chartRelativeStrengthIndex3, chartRelativeStrengthIndex4,
      chartRelativeStrengthIndex5, chartRelativeStrengthIndex6,
      chartRelativeStrengthIndex7, chartRelativeStrengthIndex8;

    private ChartRVI chartRVI, chartRVI2,
      chartRVI3, chartRVI4,
      chartRVI5, chartRVI6, chartRVI7, chartRVI8;

    private ChartStochastic chartStochastic, chartStochastic2,
      chartStochastic3, chartStochastic4,
      chartStochastic5, chartStochastic6,
      chartStochastic7, chartStochastic8;

    private ChartUltimateOscillator chartUltimateOscillator,
      chartUltimateOscillator2,
      chartUltimateOscillator3, chartUltimateOscillator4,
      chartUltimateOscillator5, chartUltimateOscillator6,
      chartUltimateOscillator7, chartUltimateOscillator8;

    private ChartWilliam chartWilliam, chartWilliam2,
      chartWilliam3, chartWilliam4,
      chartWilliam5, chartWilliam6, chartWilliam7, chartWilliam8;

    /// <summary>
    /// Declared singly, not in sets of eight, and InitializeTechnicalCharts does not construct
    /// them, so they stay null until some other code assigns them.
    /// </summary>
    private ChartstdSettingExponentiation chartStdSettingExp;

    private ChartstdSettingSimple chartStdSettingSimple;
    private ChartstdDisplaySetting chartStdDisplaySetting;

    // standard
    private ChartEnvelope chartEvelope;

    private ChartParabolic chartParabolic;
    private ChartBollingerBands chartBollingerBands;
    private ChartIchimokuKinkohyo chartIchimokuKinkohyo;
    private ChartstdGMMA chartStdGMMA;
    private ChartSpanModel chartSpanModel;
    private ChartSuperBollingerBands chartSuperBollingerBands;
    private ChartstdHLBand chartHLBand;

    /// <summary>
    /// A non-generic Hashtable, so its keys and values are plain objects that callers must cast,
    /// and looking up a key that is absent returns null rather than throwing.
    /// </summary>
    private Hashtable arrayObjSetting;

    /// <summary>
    /// A non-generic ArrayList, so every item it returns must be cast to its real type, and a wrong
    /// cast fails only at run time.
    /// </summary>
    private ArrayList arrayEventSetting;

    /// <summary>
    /// Root of the tree of chart nodes, under which the standard checkbox group and the eight
    /// technical radio-button groups sit.
    /// </summary>
    private TreeNodeGroup nodeRoot;

    private TreeNodeGroup nodeGroupStandard;
    /// <summary>
    /// Checkbox nodes, so each of these ten can be switched on or off independently of the others.
    /// </summary>
    private TreeNodeCheckBox node1_gStandard;
    private TreeNodeCheckBox node2_gStandard;
    private TreeNodeCheckBox node3_gStandard;
    private TreeNodeCheckBox node4_gStandard;
    private TreeNodeCheckBox node5_gStandard;
    private TreeNodeCheckBox node6_gStandard;
    private TreeNodeCheckBox node7_gStandard;
    private TreeNodeCheckBox node8_gStandard;
    private TreeNodeCheckBox node9_gStandard;
    private TreeNodeCheckBox node10_gStandard;

    /// <summary>
    /// First of eight radio-button groups, each holding thirteen radio nodes. Most of each group's
    /// nodes are numbered 1 to 12, but the thirteenth is node13 in groups 1 to 4, node15 in groups
    /// 5 and 6 and node17 in groups 7 and 8. Code that builds field names from an index must
    /// therefore handle the last node of each group separately.
    /// </summary>
    private TreeNodeRadioButtonGroup nodeGroupTechnical1;
    private TreeNodeRadioButton node1_gTechnical1;
    private TreeNodeRadioButton node2_gTechnical1;
    private TreeNodeRadioButton node3_gTechnical1;
    private TreeNodeRadioButton node4_gTechnical1;
    private TreeNodeRadioButton node5_gTechnical1;
    private TreeNodeRadioButton node6_gTechnical1;
    private TreeNodeRadioButton node7_gTechnical1;
    private TreeNodeRadioButton node8_gTechnical1;
    private TreeNodeRadioButton node9_gTechnical1;
    private TreeNodeRadioButton node10_gTechnical1;
    private TreeNodeRadioButton node11_gTechnical1;
    private TreeNodeRadioButton node12_gTechnical1;
    private TreeNodeRadioButton node13_gTechnical1;

    private TreeNodeRadioButtonGroup nodeGroupTechnical2;
    private TreeNodeRadioButton node1_gTechnical2;
    private TreeNodeRadioButton node2_gTechnical2;
    private TreeNodeRadioButton node3_gTechnical2;
    private TreeNodeRadioButton node4_gTechnical2;
    private TreeNodeRadioButton node5_gTechnical2;
    private TreeNodeRadioButton node6_gTechnical2;
    private TreeNodeRadioButton node7_gTechnical2;
    private TreeNodeRadioButton node8_gTechnical2;
    private TreeNodeRadioButton node9_gTechnical2;
    private TreeNodeRadioButton node10_gTechnical2;
    private TreeNodeRadioButton node11_gTechnical2;
    private TreeNodeRadioButton node12_gTechnical2;
    private TreeNodeRadioButton node13_gTechnical2;

    private TreeNodeRadioButtonGroup nodeGroupTechnical3;
    private TreeNodeRadioButton node1_gTechnical3;
    private TreeNodeRadioButton node2_gTechnical3;
    private TreeNodeRadioButton node3_gTechnical3;
    private TreeNodeRadioButton node4_gTechnical3;
    private TreeNodeRadioButton node5_gTechnical3;
    private TreeNodeRadioButton node6_gTechnical3;
    private TreeNodeRadioButton node7_gTechnical3;
    private TreeNodeRadioButton node8_gTechnical3;
    private TreeNodeRadioButton node9_gTechnical3;
    private TreeNodeRadioButton node10_gTechnical3;
    private TreeNodeRadioButton node11_gTechnical3;
    private TreeNodeRadioButton node12_gTechnical3;
    private TreeNodeRadioButton node13_gTechnical3;

    private TreeNodeRadioButtonGroup nodeGroupTechnical4;
    private TreeNodeRadioButton node1_gTechnical4;
    private TreeNodeRadioButton node2_gTechnical4;
    private TreeNodeRadioButton node3_gTechnical4;
    private TreeNodeRadioButton node4_gTechnical4;
    private TreeNodeRadioButton node5_gTechnical4;
    private TreeNodeRadioButton node6_gTechnical4;
    private TreeNodeRadioButton node7_gTechnical4;
    private TreeNodeRadioButton node8_gTechnical4;
    private TreeNodeRadioButton node9_gTechnical4;
    private TreeNodeRadioButton node10_gTechnical4;
    private TreeNodeRadioButton node11_gTechnical4;
    private TreeNodeRadioButton node12_gTechnical4;
    private TreeNodeRadioButton node13_gTechnical4;

    private TreeNodeRadioButtonGroup nodeGroupTechnical5;
    private TreeNodeRadioButton node1_gTechnical5;
    private TreeNodeRadioButton node2_gTechnical5;
    private TreeNodeRadioButton node3_gTechnical5;
    private TreeNodeRadioButton node4_gTechnical5;
    private TreeNodeRadioButton node5_gTechnical5;
    private TreeNodeRadioButton node6_gTechnical5;
    private TreeNodeRadioButton node7_gTechnical5;
    private TreeNodeRadioButton node8_gTechnical5;
    private TreeNodeRadioButton node9_gTechnical5;
    private TreeNodeRadioButton node10_gTechnical5;
    private TreeNodeRadioButton node11_gTechnical5;
    private TreeNodeRadioButton node12_gTechnical5;
    /// <summary>
    /// The thirteenth node of this group is named node15, not node13; groups 6, 7 and 8 also break
    /// the numbering in this position.
    /// </summary>
    private TreeNodeRadioButton node15_gTechnical5;

    private TreeNodeRadioButtonGroup nodeGroupTechnical6;
    private TreeNodeRadioButton node1_gTechnical6;
    private TreeNodeRadioButton node2_gTechnical6;
    private TreeNodeRadioButton node3_gTechnical6;
    private TreeNodeRadioButton node4_gTechnical6;
    private TreeNodeRadioButton node5_gTechnical6;
    private TreeNodeRadioButton node6_gTechnical6;
    private TreeNodeRadioButton node7_gTechnical6;
    private TreeNodeRadioButton node8_gTechnical6;
    private TreeNodeRadioButton node9_gTechnical6;
    private TreeNodeRadioButton node10_gTechnical6;
    private TreeNodeRadioButton node11_gTechnical6;
    private TreeNodeRadioButton node12_gTechnical6;
    private TreeNodeRadioButton node15_gTechnical6;

    private TreeNodeRadioButtonGroup nodeGroupTechnical7;
    private TreeNodeRadioButton node1_gTechnical7;
    private TreeNodeRadioButton node2_gTechnical7;
    private TreeNodeRadioButton node3_gTechnical7;
    private TreeNodeRadioButton node4_gTechnical7;
    private TreeNodeRadioButton node5_gTechnical7;
    private TreeNodeRadioButton node6_gTechnical7;
    private TreeNodeRadioButton node7_gTechnical7;
    private TreeNodeRadioButton node8_gTechnical7;
    private TreeNodeRadioButton node9_gTechnical7;
    private TreeNodeRadioButton node10_gTechnical7;
    private TreeNodeRadioButton node11_gTechnical7;
    private TreeNodeRadioButton node12_gTechnical7;
    /// <summary>
    /// The thirteenth node of this group is named node17, as it is in group 8.
    /// </summary>
    private TreeNodeRadioButton node17_gTechnical7;

    private TreeNodeRadioButtonGroup nodeGroupTechnical8;
    private TreeNodeRadioButton node1_gTechnical8;
    private TreeNodeRadioButton node2_gTechnical8;
    private TreeNodeRadioButton node3_gTechnical8;
    private TreeNodeRadioButton node4_gTechnical8;
    private TreeNodeRadioButton node5_gTechnical8;
    private TreeNodeRadioButton node6_gTechnical8;
    private TreeNodeRadioButton node7_gTechnical8;
    private TreeNodeRadioButton node8_gTechnical8;
    private TreeNodeRadioButton node9_gTechnical8;
    private TreeNodeRadioButton node10_gTechnical8;
    private TreeNodeRadioButton node11_gTechnical8;
    private TreeNodeRadioButton node12_gTechnical8;
    private TreeNodeRadioButton node17_gTechnical8;

    /// <summary>
    /// Form controls and their component container: two panels and a label, four buttons, the
    /// radio-box tree view with its image list, and two tooltips.
    /// </summary>
    private IContainer components;
    private Panel panel1;
    private PCButton button1;
    private PCButton button2;
    private PCButton button3;
    private PCButton button4;
    private Panel panel2;
    private TreeViewRadioBox treeViewRadioBox1;
    private ImageList imageList1;
    private ToolTip toolTip1;
    private ToolTip tipOnDisable;
    private Panel panel3;
    private Label lblRootNode;
    /// <summary>
    /// The declarations shown do not link this checkbox to the isHideAllTechChart field, so
    /// changing one does not update the other unless code elsewhere does so.
    /// </summary>
    private CheckBox chkHideTechCharts;

    /// <summary>
    /// These four properties pass straight through to cChartTemplateSetting, which starts as an
    /// empty template (its field initializer) whose sections start as new default objects, so
    /// they can be read or written at any time. A setter swaps the section
    /// object inside the template itself, so anything else holding that template sees the change.
    /// </summary>
    public cChartGeneralSetting cAllSetting { get { return cChartTemplateSetting.GeneralSettings; } set { cChartTemplateSetting.GeneralSettings = value; } }
    public cCharttdSettingCommon cStdSettingCom {
      get { return cChartTemplateSetting.StandardSettingCommon; }
      set { cChartTemplateSetting.StandardSettingCommon = value; }
    }
    public cChartDetailSetting cDetailSetting { get { return cChartTemplateSetting.DetailSettings; } set { cChartTemplateSetting.DetailSettings = value; } }

    public cChartstdDisplaySetting cStdDisplaySetting {
      get { return cChartTemplateSetting.ChartDisplaySetting; }
      set { cChartTemplateSetting.ChartDisplaySetting = value; }
    }

    /// <summary>
    /// Public fields rather than properties, so any caller can replace them at any time without
    /// this class being told.
    /// </summary>
    public EventCentral m_evenHandle;
    public ArrayList m_param;

    private bool isHideAllTechChart;

    /// <summary>
    /// Typed as this same dialog class, so it refers to another instance of HRSFX032002, not to
    /// this one.
    /// </summary>
    private HRSFX032002 dialogSetting;
    public HRSFX072000 dialogColorSetting;

    /// <summary>
    /// Win32 values for the nBar argument of GetScrollPos and SetScrollPos: 0 picks the horizontal
    /// scroll bar and 1 the vertical one.
    /// </summary>
    private const int SB_HORZ = 0x0;

    private const int SB_VERT = 0x1;

    private bool isCollapsing;

    /// <summary>
    /// Creates every member of the twelve sets of eight, 96 objects in all, in the order the fields
    /// are declared. Calling it again replaces each field with a new object, and any code still
    /// holding an old chart keeps that old object. It does not touch the single-instance standard
    /// or setting charts.
    /// </summary>
    private void InitializeTechnicalCharts() {
      // Each chart's only constructor input here is the value js.bta returns for the integer
      // given. The integers are not in order, so the argument for a new instance cannot be worked
      // out from its neighbours.
      chartDMI = new ChartDMI(js.bta(65679));
      chartDMI2 = new ChartDMI(js.bta(67415));
      chartDMI3 = new ChartDMI(js.bta(67404));

      chartDMI4 = new ChartDMI(js.bta(67350));
      chartDMI5 = new ChartDMI(js.bta(67340));

      chartDMI6 = new ChartDMI(js.bta(67493));
      chartDMI7 = new ChartDMI(js.bta(67459));
      chartDMI8 = new ChartDMI(js.bta(80846));

      chartHeikinAshi = new ChartHeikinAshi(js.bta(80813));
      chartHeikinAshi2 = new ChartHeikinAshi(js.bta(80500));
      chartHeikinAshi3 = new ChartHeikinAshi(js.bta(80477));

      chartHeikinAshi4 = new ChartHeikinAshi(js.bta(81466));
      chartHeikinAshi5 = new ChartHeikinAshi(js.bta(81451));
      chartHeikinAshi6 = new ChartHeikinAshi(js.bta(78233));

      chartHeikinAshi7 = new ChartHeikinAshi(js.bta(79571));
      chartHeikinAshi8 = new ChartHeikinAshi(js.bta(79539));
      // The MACD set starts on the same line group as the last Heikin Ashi charts, so the blank
      // lines in this method do not mark where one chart type ends and the next begins.
      chartMACD = new ChartMACD(js.bta(79524));

      chartMACD2 = new ChartMACD(js.bta(79511));
      chartMACD3 = new ChartMACD(js.bta(79219));
      chartMACD4 = new ChartMACD(js.bta(79165));
      chartMACD5 = new ChartMACD(js.bta(79356));
      chartMACD6 = new ChartMACD(js.bta(79315));
      chartMACD7 = new ChartMACD(js.bta(79233));

      chartMACD8 = new ChartMACD(js.bta(78946));
      // The Psychological set begins right after chartMACD8, which keeps creation in the same
      // order as the field declarations.
      chartPsychological = new ChartPsychological(js.bta(78938));
      chartPsychological2 = new ChartPsychological(js.bta(78909));

      chartPsychological3 = new ChartPsychological(js.bta(78850));
      chartPsychological4 = new ChartPsychological(js.bta(79094));
      chartPsychological5 = new ChartPsychological(js.bta(79082));

      chartPsychological6 = new ChartPsychological(js.bta(79052));
      chartPsychological7 = new ChartPsychological(js.bta(76665));
      chartPsychological8 = new ChartPsychological(js.bta(76609));

      // All eight RateOfDeviation charts are assigned before the rank correlation set, whose
      // fields use the shorter chartRCI names.
      chartRateOfDeviation = new ChartRateOfDeviation(js.bta(76743));
      chartRateOfDeviation2 = new ChartRateOfDeviation(js.bta(76693));
      chartRateOfDeviation3 = new ChartRateOfDeviation(js.bta(76384));

      chartRateOfDeviation4 = new ChartRateOfDeviation(js.bta(76206));
      chartRateOfDeviation5 = new ChartRateOfDeviation(js.bta(76164));
      chartRateOfDeviation6 = new ChartRateOfDeviation(js.bta(75898));
      chartRateOfDeviation7 = new ChartRateOfDeviation(js.bta(75868));

      chartRateOfDeviation8 = new ChartRateOfDeviation(js.bta(75826));
      chartRCI = new ChartRankCorrelationIndex(js.bta(75816));
      chartRCI2 = new ChartRankCorrelationIndex(js.bta(75778));
      chartRCI3 = new ChartRankCorrelationIndex(js.bta(76031));

      chartRCI4 = new ChartRankCorrelationIndex(js.bta(75994));
      chartRCI5 = new ChartRankCorrelationIndex(js.bta(75957));
      chartRCI6 = new ChartRankCorrelationIndex(js.bta(74117));
      chartRCI7 = new ChartRankCorrelationIndex(js.bta(75589));

      chartRCI8 = new ChartRankCorrelationIndex(js.bta(75538));
      chartROC = new ChartROC(js.bta(75295));
      // Two statements share this line, so chartROC3 is created here together with chartROC2 and
      // is easy to miss when scanning for a missing member.
      chartROC2 = new ChartROC(js.bta(75272)); chartROC3 = new ChartROC(js.bta(75518));

      chartROC4 = new ChartROC(js.bta(75245));
      chartROC5 = new ChartROC(js.bta(75204));
      chartROC6 = new ChartROC(js.bta(75160));
      chartROC7 = new ChartROC(js.bta(74824));

      chartROC8 = new ChartROC(js.bta(74783));

      // The RSI set is assigned to the fields named chartRelativeStrengthIndex, not to fields
      // named after the ChartRSI type.
      chartRelativeStrengthIndex = new ChartRSI(js.bta(74761));

      chartRelativeStrengthIndex2 = new ChartRSI(js.bta(74994));
      chartRelativeStrengthIndex3 = new ChartRSI(js.bta(75004));

      chartRelativeStrengthIndex4 = new ChartRSI(js.bta(74982));

      chartRelativeStrengthIndex5 = new ChartRSI(js.bta(74960));

      chartRelativeStrengthIndex6 = new ChartRSI(js.bta(88861));
      chartRelativeStrengthIndex7 = new ChartRSI(js.bta(89080));
      chartRelativeStrengthIndex8 = new ChartRSI(js.bta(89061));

      // The RVI set is followed by the Stochastic, UltimateOscillator and William sets, which
      // complete the twelve.
      chartRVI = new ChartRVI(js.bta(89055));
      chartRVI2 = new ChartRVI(js.bta(89032));
      chartRVI3 = new ChartRVI(js.bta(88994));
      chartRVI4 = new ChartRVI(js.bta(89004));
      chartRVI5 = new ChartRVI(js.bta(88626));
      chartRVI6 = new ChartRVI(js.bta(88361));
      chartRVI7 = new ChartRVI(js.bta(88095));
      chartRVI8 = new ChartRVI(js.bta(88309));

      chartStochastic = new ChartStochastic(js.bta(88279));

      chartStochastic2 = new ChartStochastic(js.bta(88243));

      chartStochastic3 = new ChartStochastic(js.bta(88228));
      chartStochastic4 = new ChartStochastic(js.bta(88213));
      chartStochastic5 = new ChartStochastic(js.bta(88198));
      chartStochastic6 = new ChartStochastic(js.bta(89975));
      chartStochastic7 = new ChartStochastic(js.bta(89960));
      chartStochastic8 = new ChartStochastic(js.bta(89945));

      chartUltimateOscillator = new ChartUltimateOscillator(js.bta(89930));
      chartUltimateOscillator2 = new ChartUltimateOscillator(js.bta(89890));
      chartUltimateOscillator3 = new ChartUltimateOscillator(js.bta(89883));
      chartUltimateOscillator4 = new ChartUltimateOscillator(js.bta(90100));

      chartUltimateOscillator5 = new ChartUltimateOscillator(js.bta(90093));
      chartUltimateOscillator6 = new ChartUltimateOscillator(js.bta(90054));
      chartUltimateOscillator7 = new ChartUltimateOscillator(js.bta(90047));
      chartUltimateOscillator8 = new ChartUltimateOscillator(js.bta(89723));

      chartWilliam = new ChartWilliam(js.bta(89656));
      chartWilliam2 = new ChartWilliam(js.bta(86809));
      chartWilliam3 = new ChartWilliam(js.bta(86107));
      chartWilliam4 = new ChartWilliam(js.bta(86234));
      chartWilliam5 = new ChartWilliam(js.bta(86218));
      chartWilliam6 = new ChartWilliam(js.bta(87919));
      chartWilliam7 = new ChartWilliam(js.bta(87824));
      // chartWilliam8 is the last of the 96 assignments, so once this line runs every
      // multi-instance chart field holds an object.
      chartWilliam8 = new ChartWilliam(js.bta(88000));
    }
  }
}
