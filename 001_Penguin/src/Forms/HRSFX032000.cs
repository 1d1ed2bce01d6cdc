/*
 * Holds the state of one window that draws a price chart, which is a standard chart plus eight
 * technical charts, along with the code that links it to a shared trendline tool dialog and a
 * process-wide refresh timer. A single static WinForms timer, created once by
 * InitTimerUpdateDataForChart, raises the static UpdateRate500MS event every 500 ms with the
 * pending symbol codes and then empties that collection. The trendline style properties read from
 * the form's docked tool controls when that panel is open, and from the HRSFX033000 singleton
 * dialog otherwise. OnTabDeActive and OnTabChanged work as a pair: the first hides the trendline
 * setting editor and sets a flag, and the second shows the editor again and clears the flag.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.ChartSetting;
using Penguin.AppCode.Chart.Trenline;
using Penguin.Data;
using Penguin.AppCode.Data.Setting.Chart;
using Penguin.AppCode.Data;
using Penguin.Dialogs;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Serialization;
using System.Drawing.Printing;


namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {

        /// <summary>
        /// Tick interval, in milliseconds, of the shared static timer. It sets how often queued
        /// symbol codes are pushed out through UpdateRate500MS.
        /// </summary>
        private const int TIMER_UPDATE_DATA_FOR_CHART = 500;

        private bool _isControlKeyDown;
        private bool _isShiftKeyDown;
        private bool _isKeyDown;
        private static System.Windows.Forms.Timer timerUpdateDataForChart;

        /// <summary>
        /// Creates and starts the single timer that every instance shares. The null check means
        /// later calls, from any form, do nothing, so Tick never gets a second handler and the
        /// codes are never flushed twice per interval. Because this is a
        /// System.Windows.Forms.Timer, Tick runs on the thread that created it, and only while that
        /// thread pumps messages.
        /// </summary>
        public static void InitTimerUpdateDataForChart()
        {
            if (timerUpdateDataForChart == null)
            {
                timerUpdateDataForChart        = new System.Windows.Forms.Timer ();
                timerUpdateDataForChart.Tag    = "HRSFX032000:1";
                timerUpdateDataForChart.Interval = HRSFX032000.TIMER_UPDATE_DATA_FOR_CHART;
                timerUpdateDataForChart.Tick   += new EventHandler (HRSFX032000.timerUpdateDataForChart_Tick);
                // Setting Enabled to true starts the timer at once. No other call is needed before
                // the first tick.
                timerUpdateDataForChart.Enabled= true;
            }
        }

        /// <summary>
        /// On each tick, raises UpdateRate500MS only when at least one symbol code is queued. It
        /// passes a null sender and the collection itself, then clears that collection after the
        /// handlers return. A handler that needs the codes later must copy them, because the same
        /// object is emptied right away. The clear also runs when nobody has subscribed, so codes
        /// queued with no listener are dropped.
        /// </summary>
        private static void timerUpdateDataForChart_Tick(object sender, EventArgs e)
        {
            if (SymbolCodesNeedUpdateDataForChart.Count > 0)
            {
                // A static event with no subscribers is null, so it is checked before it is
                // invoked.
                if (UpdateRate500MS != null)
                {
                    UpdateRate500MS(null, SymbolCodesNeedUpdateDataForChart);
                }
                SymbolCodesNeedUpdateDataForChart.Clear();
            }
        }

        private bool _isInSide;
        private bool _isInSideTech1;
        private bool _isInSideTech2;
        private bool _isInSideTech3;
        private bool _isInSideTech4;
        private bool _isInSideTech5;
        private bool _isInSideTech6;
        private bool _isInSideTech7;
        private bool _isInSideTech8;
        private bool _isTickCall;
        private bool _isDateChart;
        private bool _isDiffZoom;
        public bool Detach = false;
        private bool _isHideAllTechChart;
        public bool IsHideAllTechChart
        {
            get
            {
                return _isHideAllTechChart;
            }
            set
            {
                _isHideAllTechChart = value;
            }
        }

        private int _lastMouseXPointOnChart;
        /// <summary>
        /// Heights in pixels of the collapse strip for the standard chart and for the technical
        /// charts. _collapseAreaHeight starts at the standard value of 4.
        /// </summary>
        private const int HeightOfColapseArea     = 4;
        private const int HeightOfTechColapseArea = 6;
        private int _collapseAreaHeight           = HeightOfColapseArea;
        private readonly ArrayList _paramList;

        private const int OneLineHeight15 = 15;
        private const int TwoLineHeight30 = 30;
        private const int MarginLeft = 5;
        private const int MarginBottom = 5;
        private const int MarginForm = 6;
        /// <summary>
        /// Win32 values passed to ShowWindow and SetWindowPos in ShowInactiveTopmost: 4 is
        /// SW_SHOWNOACTIVATE, -1 is HWND_TOPMOST and 16 is SWP_NOACTIVATE.
        /// </summary>
        private const int ShowNoActivate = 4;
        private const int HwndTopMost = -1;
        private const uint NoActive = 16u;
        private const int ChartAreaPercent = 20;
        private int _oldWidth;
        private bool _isPrintBlackWhiteMode;
        private bool _isZoomStep = false;
        private bool _isInitState;

        private bool isMinimizeWhenShow;

        private bool isMagnet;
        private bool isScrollLock;
        private bool isTrendLineToolOpen;
        private bool isOpenChartZoonDropDown;

        /// <summary>
        /// Magnet mode is on when this form's own flag is set, or when the shared trendline dialog
        /// is visible and has magnet on. The dialog's setting is ignored while the dialog is
        /// hidden.
        /// </summary>
        private bool IsMagnet { get { return isMagnet || (Penguin.Dialogs.HRSFX033000.Instance().Visible && Penguin.Dialogs.HRSFX033000.Instance().IsMagnet); } }
        /// <summary>
        /// The trendline tool counts as active when either the docked tool panel is open or the
        /// shared dialog is visible.
        /// </summary>
        private bool IsActiveTrendLineTool { get { return (isTrendLineToolOpen || Penguin.Dialogs.HRSFX033000.Instance().Visible); } }

        /// <summary>
        /// SelectedColor, SelectedLineType, TrendlineIndex and SelectedLineThickness all use the
        /// same rule. If the docked panel is open its controls win; otherwise the value comes from
        /// the dialog singleton, even while that dialog is hidden. A change to where one of them
        /// reads from should be made in all four so a new line gets matching attributes.
        /// </summary>
        private Color SelectedColor
        {
            get
            {
                if (isTrendLineToolOpen)
                    return colorPanel1.SelectedColor;
                else
                    return Penguin.Dialogs.HRSFX033000.Instance().SelectedColor;
            }
        }
        private int SelectedLineType
        {
            get
            {
                // ComboBox.SelectedIndex is -1 when nothing is selected, so callers can receive -1
                // as the line type.
                if (isTrendLineToolOpen)
                    return lineTypeComboBox.SelectedIndex;
                else
                    return Penguin.Dialogs.HRSFX033000.Instance().SelectedLineType;
            }
        }
        private int TrendlineIndex
        {
            get
            {
                if (isTrendLineToolOpen)
                    return trendLineIndex;
                else
                    return Penguin.Dialogs.HRSFX033000.Instance().index;
            }
        }
        private int SelectedLineThickness
        {
            get
            {
                // The NumericUpDown value is a decimal, and the cast truncates it. For example,
                // 2.7 would become a thickness of 2.
                if (isTrendLineToolOpen)
                    return (int)thicknessNumbericUD.Value;
                else
                    return Penguin.Dialogs.HRSFX033000.Instance().SelectedLineThickness;
            }
        }
        

        private AppCode.Chart.cOrderObj _currentMovingOrderObject;
        private AppCode.Chart.cOrderObj _currentOrderHighLightObject;
        private AppCode.Chart.cAlertObj _currentAlertHighLightObject;
        private AppCode.Chart.cAlertObj _currentMovingAlertObject;
        private AppCode.Chart.cPositionObj _currentMovingPositionObject;
        private readonly List<Penguin.AppCode.Chart.cOrderObj> _currentOrderHighLightFromPositionObjects;
        private AppCode.Chart.cPositionObj _currentPositinHighLightFromOrderObject;
        private AppCode.Chart.cPositionObj _currentPositionHighLightObject;
        private bool isMoveChart, isMoveTechChart;
        private System.Windows.Forms.Timer dragChartTimer;
        private double _currentRatePrice;

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
        private static extern IntPtr WindowFromPoint(Point pnt);

        /// <summary>
        /// Shows the form without taking focus, then raises it into the topmost band with
        /// SWP_NOACTIVATE. Position and size are passed from the form's own current bounds, so the
        /// window keeps its place and size and only its z-order changes. Reading frm.Handle creates
        /// the window handle if it does not exist yet.
        /// </summary>
        private static void ShowInactiveTopmost(Form frm)
        {
            ShowWindow(frm.Handle, ShowNoActivate);
            SetWindowPos(frm.Handle, HwndTopMost, frm.Left, frm.Top, frm.Width, frm.Height, NoActive);
        }
        private readonly Font _Sfont   = new System.Drawing.Font ("Tahoma", 8f, (System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Underline));
        public bool IsMax;
        public string CurrencyPairForDeleteAll
        {
            get
            {
                return m_strCurrencyPairForDeleteAll;
            }
            set
            {
                m_strCurrencyPairForDeleteAll = value;
            }
        }
        #region variable
        public const int MAX_TURNING_ALERT_DIALOG = 20;
        //######################################################
        //General variable
        //######################################################
        private DateTime? lastestCandleEndTime;
        private bool isDragIconOnChart;
        private bool isCloseTrendLineToolByClick;
        private bool isOnTrendLine;
        private bool isOnStandardChart;
        private bool isOnTechChart;
        private bool isOnHeaderTechChart;
        private double price_offset;
        private int moveMode;
        //################End General Variable################
        //######################################################
        //Display Variable
        //######################################################
        //currency dictionary
        private static Dictionary<string, string> BidLut;
        private static Dictionary<string, string> AskLut;
        private static Dictionary<string, string> TickBidLut;
        private static Dictionary<string, string> TickAskLut;
        //################End Display Variable################
        //######################################################
        //Trenline Variable
        //######################################################
        private ObjectBase _currentTrendLine;
        private QuickFunctionTrendlineEnum _quickFunctionTrendLine;
        private bool _isAdd;
        private double _topLimit;
        private ObjectBase _tempTrendLine;
        #endregion variable
        #region declare tech chart variale

        private double _chartValue;
        private List<Penguin.AppCode.Chart.Trenline.ObjectBase> _trendLineList;
        private ArrayList _commentObjectList;
        private List<cAlertObj> _alertObjectList;
        private ArrayList _runtimeObjectList;
        private ArrayList _positionObjectList;
        public ArrayList _orderListObjects;
        private const int LineChartBidAsk     = 4;
        private const int LineChartBidAskTick = 2; // bid_tick, ask_tick
        private const int TickIndex           = 0;  // index of tick signed TickIndex
        private int _techChart1CountDecimal;
        private int _techChart2CountDecimal;
        private int _techChart3CountDecimal;
        private int _techChart4CountDecimal;
        private int _techChart5CountDecimal;
        private int _techChart6CountDecimal;
        private int _techChart7CountDecimal;
        private int _techChart8CountDecimal;
        private double _chartValueTech1;
        private double _chartValueTech2;
        private double _chartValueTech3;
        private double _chartValueTech4;
        private double _chartValueTech5;
        private double _chartValueTech6;
        private double _chartValueTech7;
        private double _chartValueTech8;
        private double _bidOpenPrice = 0;
        private double _bidHighPrice = 0;
        private double _bidLowPrice = 0;
        private double _bidClosePrice = 0;
        private double _askOpenPrice = 0;
        private double _askHighPrice = 0;
        private double _askLowPrice = 0;
        private double _askClosePrice = 0;

        private double _openPrice = 0;
        private double _highPrice = 0;
        private double _lowPrice = 0;
        private double _closePrice = 0;


        private bool _isShowCrossLine = false;
        #endregion
        #region declare
        /// <summary>
        ///    Biến phụ
        /// </summary>
        public OtherChartSetting OtherChartSetting;
        /// <summary>
        ///    Tỷ giá ở Setting có thiết lập min/max.
        /// </summary>
        public bool IsSetMinMax = false;
        public bool IsSetPipMinMax = false;
        public bool IsFixedScaleWidth = false;
        public double FixedScaleWidth = 0;

        private bool _mouseOnChartStd = false;

        private bool _mouseOnTechChart1 = false;
        private bool _mouseOnTechChart2 = false;
        private bool _mouseOnTechChart3 = false;
        private bool _mouseOnTechChart4 = false;
        private bool _mouseOnTechChart5 = false;
        private bool _mouseOnTechChart6 = false;
        private bool _mouseOnTechChart7 = false;
        private bool _mouseOnTechChart8 = false;

        private const string CrosslineSynchronizationMode_TOOLTIP_STRING = "ToolTip_CrosslineSynchronizationMode";
        #endregion


        #region Variable

        private int _basicChartIndex;

        /// <summary>
        ///    Biến nhận dữ liệu để trả về cho form chính.
        /// </summary>
        private cDataThread _dataThread;

        /// <summary>
        /// One min/max array for the standard chart and one for each of the eight technical charts.
        /// They follow the same pattern as the _chartValueTech and _showTech fields.
        /// </summary>
        private double[] _stdMinMax;
        private double[] _tech1MinMax;
        private double[] _tech2MinMax;
        private double[] _tech3MinMax;
        private double[] _tech4MinMax;
        private double[] _tech5MinMax;
        private double[] _tech6MinMax;
        private double[] _tech7MinMax;
        private double[] _tech8MinMax;

        public cChartCalc _basicChartCalc;
        public cChartCalc[] _stdChartCalc;
        public cChartCalc[] _techChartCalc1;
        public cChartCalc[] _techChartCalc2;
        public cChartCalc[] _techChartCalc3;

        private int _numStdVisible;

        private bool _isFormResizing = false;

        #endregion
        private List<Button> buttons;
        private List<Image> trendlineOn;
        private List<Image> trendlineOff;
        private List<Image> trendlineClick;
        private List<Image> trendlineOnClick;
        private ArrayList lstDisplayContextMenu;
        private int numOfButton;
        private TrendLineSetting frmEditorLine;
        bool m_needToShowTrendlineSetting;
        #region Variable

        /// <summary>
        /// true when a click is inside the hovered object.
        /// </summary>
        private bool isClickInSide;

        #endregion Variable
        private int _maxLength;
        private int _validId;
        private int _dataType;
        private EventCentral _eventCentral;

        #region almostly 09/2015
        /// <summary>
        /// Each array holds eight flags, and all entries start false as the default for bool.
        /// </summary>
        public bool[] _showStd                = new bool [8];
        public bool[] _showTech1              = new bool [8];
        public bool[] _showTech2              = new bool [8];
        public bool[] _showTech3              = new bool [8];
        public bool[] _showTech4              = new bool [8];
        public bool[] _showTech5              = new bool [8];
        public bool[] _showTech6              = new bool [8];
        public bool[] _showTech7              = new bool [8];
        public bool[] _showTech8              = new bool [8];
        #endregion
        private int _viewPortWidth;
        private HRSFX032002 _frmChartSetting;

        private bool _isClosed;
        private bool _initialized;
        private  const    int    Splitter0           = 0;
        private  const    int    Splitter1           = 1;
        private  const    int    Splitter2           = 2;
        private  const    int    Splitter3           = 3;
        private  const    int    Splitter4           = 4;
        private  const    int    Splitter5           = 5;
        private  const    int    Splitter6           = 6;
        private  const    int    Splitter7           = 7;

        private ToolStripMenuItem itemSettingDipslay;
        private bool isNeedToShowStdTechChart;
        private Control mFocusedControl;
        private Control ctrl_CurrentToolTipControl;
        private Penguin.Data.MarketConditions currentCp;
        private bool isNotifyHandlerCalled;
        private string str_open;
        private string str_hight;
        private string str_low;
        private string str_close;
        private string str_zoom;
        private object selectedCurrencyPair;
        private int minHeightForm;
        private Control _currentToolTipControl;
        private static bool _isReset;
        private bool isSetMinMaxBackup;

        #region Controls

        private System.ComponentModel.IContainer components;
        private ComboBox cbbtimeunit;
        private ComboBox  cbbtrade;
        private PDateTimePicker dtpdatesel;
        private PCButton btnuptodate;
        private HScrollBar hsbchartmove;
        private ComboBox cbbchartzoom;
        public Penguin.Controls.Chart.chart chartStd; // Basic chart
        public Penguin.Controls.Chart.chart chartTech1;
        public Penguin.Controls.Chart.chart chartTech2;
        public Penguin.Controls.Chart.chart chartTech3;
        public Penguin.Controls.Chart.chart chartTech4;
        public Penguin.Controls.Chart.chart chartTech5;
        public Penguin.Controls.Chart.chart chartTech6;
        public Penguin.Controls.Chart.chart chartTech7;
        public Penguin.Controls.Chart.chart chartTech8;

        private Penguin.Controls.CustomControl.CustomPanel clientpanel;
        private Penguin.Controls.CustomControl.CustomPanel pnlchart;
        private Penguin.Controls.CustomControl.CustomPanel panel2;
        private Penguin.Controls.CustomControl.CustomPanel panel3;
        private Penguin.Controls.CustomControl.CustomPanel pnlScrollZoom;


        private   ContextMenuStrip contextMenuStrip1;
        private   ToolStripMenuItem toolStripMenuItem24;
        private   ToolStripMenuItem toolStripMenuItem25;
        private   ToolStripMenuItem toolStripMenuItem26;
        private   ToolStripMenuItem toolStripMenuItem29;
        private   ToolStripMenuItem toolStripMenuItem30;
        private   ToolStripSeparator toolStripSeparator5;
        private   ToolStripMenuItem toolStripMenuItem31;
        private   ContextMenuStrip contextMenuStrip2;
        private   ToolStripMenuItem tstmCrossLine;
        private   ToolStripMenuItem tstmTrendlineMode;
        private   ToolStripMenuItem tstmTechnicalSetting;
        private   ToolStripMenuItem tstmPriceScaleSetting;
        private   ToolStripMenuItem tstmChartDisplaySetting;
        private   ToolStripMenuItem tstmListCommentAlert;
        private   ToolStripSeparator tstmSeparator1;
        private   ToolStripMenuItem tstmApplyTemplate;
        private   ToolStripMenuItem tstmSaveTemplate;
        private   ToolStripMenuItem tstmPrintChart;
        private   ToolStripMenuItem tstmExportCSV;
        private PChartToolbar btnactchartcsv;
        private PChartToolbar btnactchartprint;
        private PChartToolbar btnactnote;
        private PChartToolbar btnacthozunit;
        private PChartToolbar btnactchartsel;
        private PChartToolbar btnacttrend;
        private PChartToolbar btnactrule;
        private PChartToolbar btnactmove;
        private   Label lblCurrentPrice;
        private   ContextMenuStrip ctmChartContextMenu;
        private   ToolStripMenuItem tscmOrderBuy;
        private   ToolStripMenuItem tscmOrderSell;
        private   ToolStripSeparator tscmSeparator1;
        private   ToolStripMenuItem tscmOrderBuyAtRate;
        private   ToolStripMenuItem tscmOrderSellAtRate;
        private   ToolStripSeparator tscmSeparator2;
        private   ToolStripMenuItem tsmnAlertAtRate;
        private   ToolStripSeparator tscmSeparator3;
        private   ToolStripMenuItem tscmInputComment;
        private   ToolStripSeparator tscmSeparator4;
        private   ToolStripMenuItem tscmOrderSetting;
        private   ToolStripSeparator tscmSeparator5;
        private   ToolStripMenuItem tscmCrossLine;
        private   ToolStripMenuItem tscmTrendlineMode;
        private   ToolStripMenuItem tscmTechnicalSetting;
        private   ToolStripMenuItem tscmPriceScaleSetting;
        private   ToolStripMenuItem tscmChartDisplaySetting;
        private   ToolStripMenuItem tscmListCommentAlert;
        private   ToolStripSeparator tscmSeparator6;
        private   ToolStripMenuItem tscmApplyTemplate;
        private   ToolStripMenuItem tscmSaveTemplate;
        private   ToolStripMenuItem tscmPrintChart;
        private   ToolStripMenuItem tscmExportCSV;
        private   ToolStripMenuItem tscmDuplicateChart;
        private   ToolStripMenuItem tscmExportTemplate;
        private   ToolStripMenuItem tscmImportTemplate;
        private   ToolStripMenuItem tstmTrendLineToolSetting;
        private   ToolTip tipObject;
        private   Panel panel4;
        private   FlowLayoutPanel TopLineMenu;
        private   MDIControlPanel mdiControlPanel1;
         

        private   ToolTip tipFormChart;
        public   ContextMenuStrip ctmnPosition;
        private   ToolStripMenuItem toolStripMenuItem36;
        private   ToolStripMenuItem toolStripMenuItem37;
        private   ToolStripMenuItem toolStripMenuItem38;
        private   ToolStripMenuItem toolStripMenuItem39;
        private   ToolStripMenuItem toolStripMenuItem40;
        private   ToolStripMenuItem toolStripMenuItem41;
        private   ToolStripMenuItem toolStripMenuItem42;
        private   ToolStripMenuItem toolStripMenuItem43;
        private   ToolStripMenuItem toolStripMenuItem44;
        private   ToolStripMenuItem toolStripMenuItem46;
        private   ToolStripMenuItem toolStripMenuItem47;
        private   ToolStripMenuItem toolStripMenuItem48;
        private   ToolStripMenuItem tscmTrendlineSetting;
        private   ToolStripMenuItem tstmTrendlineSetting;
        private   ToolStripMenuItem tscmDeleteAlert;
        private   ToolStripMenuItem tscmDeleteAllCPAlert;
        private   ToolStripMenuItem tstmExportTemplate;
        private   ToolStripMenuItem tstmImportTemplate;
        private   ToolStripMenuItem tscmTrendLineToolSetting;
        private   Penguin.Controls.Chart.chartspliter spltechchart;
        private   PrintDialog pdlgChart;
        private   System.Drawing.Printing.PrintDocument prtDocChart;
        private   ContextMenuStrip ctmnOrder;
        private   ToolStripMenuItem toolStripMenuItem35;
        private   ToolStripMenuItem toolStripMenuItem45;
        private   PChartToolbar btnactchartobj;

        private MDIChartButton btnchartzoomstepin;
        private MDIChartButton btnchartzoomstepout;
        private MDIChartButton btnChartMoveToOldest;

        private MDIChartButton btnChartMoveToLastScreen;
        private MDIChartButton btnChartMoveToNextScreen;
        private MDIChartButton btnChartMoveToLatest;

        private Button btnlockzoom;
        private ToolTip toolTip1;
        private PChartToolbar btnactdesign;
        private ToolStripMenuItem toolStripMenuItemChartDesignSetting;
        private ToolStripMenuItem tscmChartDesignSetting;
        private ColorSlider trackBarChangePriceAxis;
        private ToolStripMenuItem tscmQuickOrder;
        private ToolStripSeparator tstmSeparator2;
        private ToolStripMenuItem tstmSyncCrossLine;
        private ToolStripMenuItem tscmSyncCrossLine;
        private ToolStripSeparator tscmSeparator7;
        private Penguin.Controls.Components.PCNumericUpDown thicknessNumbericUD;
        private ComboBox lineTypeComboBox;
        private Penguin.Controls.ColorPanel colorPanel1;
        private LinkCombobox cbCPLink;
        private LinkCombobox cbAshiLink;
        private LinkCombobox cbNumberCandleLink;
        private ToolStripMenuItem tscmAddBidAlert;
        private ToolStripMenuItem tscmAddAskAlert;
        private LinkCombobox cbTradeLink;
        private FlowLayoutPanel trendlinePanel;
        private ToolStripMenuItem tscmTargetMailSetting;
        private ToolStripMenuItem tscmTargetMailSetting_AbovePrice;
        private ToolStripMenuItem tscmTargetMailSetting_BelowPrice;
        private ToolStripMenuItem tscmTargetMailSetting_AbovePreviousDayHighPrice;
        private ToolStripMenuItem tscmTargetMailSetting_BelowPreviousDayHighPrice;
        private ToolStripMenuItem tscmTargetMailSetting_AbovePreviousDayLowPrice;
        private ToolStripMenuItem tscmTargetMailSetting_BelowPreviousDayLowPrice;


        #endregion

        private const string SETTING_DISPLAY_STYLE = "itemSettingDipslay";

        #region public methods

        /// <summary>
        /// Rebuilds the chart context menu from the saved display setting. The order of the result
        /// follows the setting's list of names, not the order of lstDisplayContextMenu. For each
        /// name, the first menu item or separator whose Name matches is taken, and the inner break
        /// stops the search there. Names with no match are skipped, and any item the setting does
        /// not list is left out of the menu. For example, if the setting lists B then A, the menu
        /// shows B above A.
        /// </summary>
        public void ChangeContextMenuDisplaySetting()
        {
            ArrayList display = new ArrayList();

            foreach (string str in ChartContextMenuDisplaySetting.Instance().LstChartContextMenuDisplaySetting)
            {
                foreach (object obj in lstDisplayContextMenu)
                {
                    if (obj is ToolStripMenuItem)
                    {
                        // Menu items and separators are compared separately because the list is an
                        // untyped ArrayList. Anything of another type is never matched.
                        if (((ToolStripMenuItem)obj).Name == str)
                        {
                            display.Add(obj);
                            break;

                        }
                    }
                    else if (obj is ToolStripSeparator)
                    {
                        if (((ToolStripSeparator)obj).Name == str)
                        {
                            display.Add(obj);
                            break;

                        }

                    }
                }
            }

            // The menu is emptied before it is refilled so it holds exactly the chosen items. The
            // removed items stay in lstDisplayContextMenu, so a later call can add them back.
            ctmChartContextMenu.Items.Clear();

            foreach (object obj in display)
            {
                if (obj is ToolStripMenuItem)
                {
                    ctmChartContextMenu.Items.Add((ToolStripMenuItem)obj);
                }
                else if (obj is ToolStripSeparator)
                {
                    ctmChartContextMenu.Items.Add((ToolStripSeparator)obj);
                }
            }
        }

        /// <summary>
        /// restarts the data thread when the interval is 2, 4, 8 or 12 hours
        /// </summary>
        public void RestartDataThreadByChangingSetting()
        {
            // The test compares strings, so only the exact texts "120", "240", "480" and "720"
            // restart the data thread. Every other interval leaves the thread running as it is.
            if (IntervalString == (120).ToString() ||
                IntervalString == (240).ToString() ||
                IntervalString == (480).ToString() ||
                IntervalString == (720).ToString()
                )
            {
                ReStartDataThread(true);
            }
        }

        /// <summary>
        /// Does nothing while mIsLoadOnStartup is set. Otherwise, a visible trendline setting
        /// editor is hidden, and m_needToShowTrendlineSetting records that OnTabChanged must show
        /// it again.
        /// </summary>
        public void OnTabDeActive()
        {
            if (mIsLoadOnStartup)
            {
                return;
            }

            if (frmEditorLine != null && frmEditorLine.Visible)
            {
                frmEditorLine.Visible = false;
                m_needToShowTrendlineSetting = true;
            }

            // The shared trendline dialog is first detached from its current owner, then given
            // Workspace.Parent as owner and activated. This keeps it tied to the main window
            // instead of the tab that is being left.
            if (Penguin.Dialogs.HRSFX033000.Instance().Visible)
            {
                Penguin.Dialogs.HRSFX033000.Instance().Owner = null;
                Penguin.Dialogs.HRSFX033000.Instance().Owner = Workspace.Parent;
                Penguin.Dialogs.HRSFX033000.Instance().Activate();
            }
        }

        public void OnTabChanged()
        {
            // _isTickCall is true only for the length of this HandleDataReturn call. That lets the
            // data handling treat a tab switch like a tick, and the flag is reset right after so
            // later data returns run normally.
            _isTickCall = true;
            HandleDataReturn();
            _isTickCall = false;

            // Only a tab change that follows an OnTabDeActive which hid the editor goes further.
            // That flag is set only where frmEditorLine was non-null, so the editor can be
            // dereferenced below.
            if (!m_needToShowTrendlineSetting)
            {
                return;
            }

            // A location of (0,0) is treated as never placed. In that case the form's current size
            // and position are stored in DetachedSizeForShowDialog and LocationForShowDialog, and
            // the editor is centred over this form with manual start positioning.
            if (frmEditorLine.Location.X == 0 && frmEditorLine.Location.Y == 0)
            {
                DetachedSizeForShowDialog = new Size(this.Width, this.Height);
                LocationForShowDialog = new Point(Location.X, Location.Y);
                frmEditorLine.StartPosition = FormStartPosition.Manual;
                frmEditorLine.Location = CommonUtility.GetCenterLocation(this, frmEditorLine.Bounds);
            }

            frmEditorLine.Visible = true;
            // An owner is assigned only when the editor has none. The owner is Workspace.Parent
            // when the chart is attached, and this form when it is detached. An owner already set
            // is kept.
            if (frmEditorLine.Owner == null)
            {
                frmEditorLine.Owner = IsAttached ? (Form)Workspace.Parent : this;
            }
            // Clearing the flag means the next tab change does not show the editor again unless
            // OnTabDeActive hides it once more.
            m_needToShowTrendlineSetting = false;
        }
        #endregion public methods

        /// <summary>
        /// The kind argument is ignored, so every kind of notification leads to the same full
        /// HandleDataReturn.
        /// </summary>
        private void OnDataReceived(int kind)
        {
            HandleDataReturn();
        }

        private bool mIsLoadOnStartup;
        private bool m_isNotFireLinkEvent = false;

        #region UDE000003
        /// <summary>
        /// If user set 50 pip then change to candle date,we need to keep candle date
        /// </summary>
        private DateTime? dtKeepCandleDateTime;
        #endregion
        private bool m_bIsScroll = false;



        #region Methods

        /// <summary>
        /// Returns the data thread's own ArrayList and not a copy, so callers see and share the
        /// live data. It requires _dataThread to be set.
        /// </summary>
        public ArrayList ChartArrayData
        {
            get
            {
                return _dataThread.m_arrData;
            }
        }

        public string FormatParserBasicChartForCSV
        {
            get
            {
                // Uses one more decimal digit when bid and ask prices are both shown. For example,
                // _decimalEffectiveDigit 3 with bid and ask on passes 4 to the formatter, and with
                // them off passes 3.
                return xutil.doCreateParserFormatDoubleToString(_decimalEffectiveDigit + (IsShowBidAndAskPrices() ? 1 : 0));
            }
        }

        public string FormatParserBasicChart
        {
            get
            {
                return xutil.doCreateParserFormatDoubleToString(_decimalEffectiveDigit);
            }
        }
        public string FormatParserBasicChartOnHeader
        {
            get
            {
                // Currently uses the same digit count as FormatParserBasicChart, so the header and
                // the chart show prices to the same precision.
                return xutil.doCreateParserFormatDoubleToString(_decimalEffectiveDigit);
            }
        }

        public string TemplateID
        {
            get
            {
                return _templateID;
            }
            set
            {
                _templateID = value;
            }
        }

        #endregion method
        #region Window Procedure

        private int iMouseDownX;
        private int iMouseDownY;
        private int iOffSetX;
        private int iOffSetY;
        private bool btnactruleClick;
        private bool item1Check;

        private bool _isPrinting;

        #endregion

        #region HRSFX032000 Event
        #region Call API for 500ms update chart.
        /// <summary>
        /// These events are static, so subscribers receive notifications from every chart form and
        /// must unsubscribe themselves. The shared timer raises UpdateRate500MS with a null sender.
        /// </summary>
        public static event UpdateChartEventHandler UpdateRate500MS;
        public static event UpdateMinMaxHandler UpdateMinMax;
        public static event ChartQucikFunctionKeyChangeHandler ChartQucikFunctionKeyChangeEvent;
        public static event ChartCrosslineSynchronizationHandler ChartCrosslineSynchronizationEvent;
        #endregion

        #endregion
    }


}
