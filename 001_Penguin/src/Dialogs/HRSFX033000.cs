/*
 * Builds and runs a single-instance floating toolbar where the user picks a chart drawing tool,
 * toggles a magnet mode, and sets line color, thickness and line type. Twelve tool buttons sit in
 * one list. Their order matches four image lists (normal, selected, pressed,
 * pressed-while-selected), the file-name button names and the tooltip keys, so one list position
 * ties a button to its images and text. A click on a drawing tool updates a 1-based selection
 * index and reports the choice through EventCentral.GetInstance().FireEvent, using MouseEventArgs
 * with fixed numbers. The Settings button instead opens or closes a companion TrendLineSetting
 * window, created on first show, and closing that window restores the tool chosen before it
 * opened. Which controls appear, and in what order, comes from TrendlineToolDisplaySetting, which
 * is applied after the constructor has built every control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Penguin.Dialogs;
using Penguin.Forms;
using Penguin.Controls;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.Properties;
namespace Penguin.Dialogs
{
    public class HRSFX033000 : MasterDialog
    {
        #region Variable

        /// <summary>
        /// Shared toolbar returned by Instance(); it is replaced there once the previous one is
        /// closed or disposed.
        /// </summary>
        private static HRSFX033000 _Instance;
        /// <summary>
        /// button on length
        /// </summary>
        public int index;
        /// <summary>
        /// old number of index
        /// </summary>
        int oldIndex = -1;
        /// <summary>
        /// Images for a button that is not the current tool; entry i belongs to buttons[i]. The
        /// four image lists, buttons, buttonNames and tooltips must therefore keep the same order
        /// and 12 entries. The public index field holds the current tool as a 1-based position in
        /// buttons: it is 0 until a tool is chosen, and 5 means buttons[4].
        /// </summary>
        List<Image> trendlineOn;
        /// <summary>
        /// Images for the button of the current tool: MouseUp and Click pick trendlineOff[i] when
        /// index equals i + 1.
        /// </summary>
        List<Image> trendlineOff;
        /// <summary>
        /// Pressed images that MouseDown uses for buttons that are not the current tool.
        /// </summary>
        List<Image> trendlineClick;
        /// <summary>
        /// Pressed images that MouseDown uses for the button that is already the current tool.
        /// </summary>
        List<Image> trendlineOnClick;
        /// <summary>
        /// active form
        /// </summary>
        private HRSFX032000 _activeChartForm;

        /// <summary>
        /// The buttons are created with the form. init styles them, and
        /// ArrangeControlsFromTrendlineToolSetting decides which ones are placed on the toolbar.
        /// btnMagnet is kept out of the buttons list, so the selection handlers never touch it.
        /// </summary>
        Button btnVertical = new Button();
        Button btnHorizontal = new Button();
        Button btnMagnet = new Button();
        Button btnCopy = new Button();
        Button btnStraigh = new Button();
        Button btnFibo = new Button();
        Button btnFibo2 = new Button();
        Button btnFiboExpansion = new Button();
        Button btnMode = new Button();
        Button btnCancel = new Button();
        Button btnEditType = new Button();
        Button btnDeleteAll = new Button();
        Button btnSeparate = new Button();
        /// <summary>
        /// Counts the tool buttons styled by the loop in init. After the loop it equals 11, the
        /// image position used to style the final button.
        /// </summary>
        private int numOfButton = 0;
        private const string TITLE = "title";
        //new tootip list
        string[] tooltips = new string[] { "msg503", "msg502", "msg429", "msg428", "msg424", "msg421", "msg418", "msg417", "msg404", "msg403", "msg401", "msg399" };
        /// <summary>
        /// Supplies the localized title and tooltip texts, which are read with _culInfo.
        /// </summary>
        System.Resources.ResourceManager rm = new ResourceManager(typeof(Languages.HRSFX033000));

        /// <summary>
        /// Assigned as each tool button's Name. The handlers identify a button by comparing Name,
        /// so every entry must be distinct and listed in buttons order.
        /// </summary>
        readonly string[] buttonNames = new string[]
        {
        "linecopy_blue.png",
        "trendline_blue.png",
        "borderline_blue.png",
        "straightline_blue.png",
        "fibonacci_retrace_blue.png",
        "fibonacci_expan_blue.png",
        "fibonacci_fans_blue.png",
        "cursor_blue.png",
        "eraser_blue.png",
        "lineclear_blue.png",
        "linechange_blue.png",
        "attach_trend_blue.png"
        };

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the HRSFX033000 class.
        /// </summary>
        public HRSFX033000()
        {
            // InitializeComponent must run first because init reads the color panel, numeric box,
            // combo box, tooltip and flow panel that it creates.
            InitializeComponent();
            init();
            // Applies the workspace tooltip setting at construction; Instance() applies it again
            // every time the toolbar is fetched.
            Tooltip(Workspace.TooltipVisible);
            thicknessNumbericUD.Validating += new CancelEventHandler(thicknessNumbericUD_Validating);
        }
        /// <summary>
        /// Creates the TrendLineSetting editor on the first show only and reuses it afterwards.
        /// Until this form has been shown once, SelectedTrendLine returns null and
        /// SetSelectedTrendLine does nothing.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (frmEditorLine == null)
            {
                frmEditorLine = new TrendLineSetting();

                frmEditorLine.Owner = this;
                // Places the editor against the toolbar's right edge, level with its top.
                frmEditorLine.Location = new Point(Location.X + Size.Width, Location.Y);
                frmEditorLine.Size = new Size(310, 190);
                //event form close
                frmEditorLine.FormClosing += new FormClosingEventHandler(HRSFX033002_FormClosing);
                HRSFX002000.MakeValidFormLocation(frmEditorLine);
            }
            // Set on every show, so the toolbar goes back above ordinary windows each time it
            // reappears.
            this.TopMost = true;
        }
        #endregion
        /// <summary>
        /// get instance
        /// </summary>
        /// <returns></returns>
        static object _lock = new Object();
        /// <summary>
        /// Double-checked locking guards the first creation. A toolbar whose FormState is Close, or
        /// that is disposed, is replaced by a new hidden one. The tooltip setting is reapplied on
        /// every call, so a change to Workspace.TooltipVisible takes effect the next time the
        /// toolbar is fetched.
        /// </summary>
        public static HRSFX033000 Instance()
        {
            if (_Instance == null)
            {
                lock (_lock)
                {
                    if (_Instance == null)
                    {
                        _Instance = new HRSFX033000();
                    }
                }
            }
            else
            {
                if (_Instance.FormState == Penguin.Forms.FormState.Close || _Instance.IsDisposed)
                {
                    _Instance = new HRSFX033000();
                    _Instance.Visible = false;
                }
            }
            _Instance.Tooltip(Workspace.TooltipVisible);
            return _Instance;

        }
        /// <summary>
        /// Chart form this toolbar serves. The Settings branch of the click handler reads it
        /// through _Instance and brings the toolbar to the front only while one is set.
        /// </summary>
        public HRSFX032000 ActiveChartForm
        {
            get { return _activeChartForm; }
            set { _activeChartForm = value; }
        }
        #region Methods

        /// <summary>
        /// Passes the refresh straight to the color panel.
        /// </summary>
        public void UpdateColorPalletFromSetting()
        {
            colorPanel1.UpdateColorPalletFromSetting();
        }
        /// <summary>
        /// The twelve tool buttons in the fixed order built by init. Position i + 1 is the tool
        /// number kept in index and sent with the selection event.
        /// </summary>
        List<Button> buttons;
        /// <summary>
        /// init
        /// </summary>
        public void init()
        {

            #region load listbutton
            // The order added here is the contract for every index-based lookup in the class: the
            // image lists, buttonNames, tooltips and the 1-based index all assume it.
            buttons = new List<Button>();
            buttons.Add(btnCopy);
            buttons.Add(btnStraigh);
            buttons.Add(btnHorizontal);
            buttons.Add(btnVertical);
            buttons.Add(btnFibo);
            buttons.Add(btnFiboExpansion);
            buttons.Add(btnFibo2);

            buttons.Add(btnMode);
            buttons.Add(btnCancel);
            buttons.Add(btnDeleteAll);
            buttons.Add(btnEditType);//item2
            buttons.Add(btnSeparate);//item2
            #endregion

            this.Text = rm.GetString("frmTrendLineToolbarTitle", _culInfo);
            //check theme
            if (_theme == 0)
            {
                // Theme 0 loads the blue image set and any other theme the white set. Both
                // branches append 12 images to each list, in the same order as buttons; the lists
                // are never cleared.
                if (trendlineOn == null)
                    trendlineOn = new List<Image>();
                trendlineOn.Add(Properties.Resources.linecopy_blue);
                trendlineOn.Add(Properties.Resources.trendline_blue);
                trendlineOn.Add(Properties.Resources.borderline_blue);
                trendlineOn.Add(Properties.Resources.straightline_blue);
                trendlineOn.Add(Properties.Resources.fibonacci_retrace_blue);
                trendlineOn.Add(Properties.Resources.fibonacci_expan_blue);
                trendlineOn.Add(Properties.Resources.fibonacci_fans_blue);
                trendlineOn.Add(Properties.Resources.cursor_blue);
                trendlineOn.Add(Properties.Resources.eraser_blue);

                if (trendlineOff == null)
                    trendlineOff = new List<Image>();
                //button over 
                trendlineOff.Add(Properties.Resources.linecopy_on_blue);
                trendlineOff.Add(Properties.Resources.trendline_on_blue);
                trendlineOff.Add(Properties.Resources.borderline_on_blue);
                trendlineOff.Add(Properties.Resources.straightline_on_blue);
                trendlineOff.Add(Properties.Resources.fibonacci_retrace_on_blue);
                trendlineOff.Add(Properties.Resources.fibonacci_expan_on_blue);
                trendlineOff.Add(Properties.Resources.fibonacci_fans_on_blue);
                trendlineOff.Add(Properties.Resources.cursor_on_blue);
                trendlineOff.Add(Properties.Resources.eraser_on_blue);

                if (trendlineClick == null)
                    trendlineClick = new List<Image>();
                //button click 
                trendlineClick.Add(Properties.Resources.linecopy_click_blue);
                trendlineClick.Add(Properties.Resources.trendline_click_blue);
                trendlineClick.Add(Properties.Resources.borderline_click_blue);
                trendlineClick.Add(Properties.Resources.straightline_click_blue);
                trendlineClick.Add(Properties.Resources.fibonacci_retrace_click_blue);
                trendlineClick.Add(Properties.Resources.fibonacci_expan_click_blue);
                trendlineClick.Add(Properties.Resources.fibonacci_fans_click_blue);
                trendlineClick.Add(Properties.Resources.cursor_click_blue);
                trendlineClick.Add(Properties.Resources.eraser_click_blue);

                if (trendlineOnClick == null)
                    trendlineOnClick = new List<Image>();
                trendlineOnClick.Add(Properties.Resources.linecopy_on_click_blue);
                trendlineOnClick.Add(Properties.Resources.trendline_on_click_blue);
                trendlineOnClick.Add(Properties.Resources.borderline_on_click_blue);
                trendlineOnClick.Add(Properties.Resources.straightline_on_click_blue);
                trendlineOnClick.Add(Properties.Resources.fibonacci_retrace_on_click_blue);
                trendlineOnClick.Add(Properties.Resources.fibonacci_expan_on_click_blue);
                trendlineOnClick.Add(Properties.Resources.fibonacci_fans_on_click_blue);
                trendlineOnClick.Add(Properties.Resources.cursor_on_click_blue);
                trendlineOnClick.Add(Properties.Resources.eraser_on_click_blue);

                // The delete-all button (position 9) reuses its plain image for the selected and
                // pressed-selected states, because no handler here makes it the current tool.
                trendlineOn.Add(Properties.Resources.lineclear_blue);
                trendlineOff.Add(Properties.Resources.lineclear_blue);
                trendlineClick.Add(Properties.Resources.lineclear_click_blue);
                trendlineOnClick.Add(Properties.Resources.lineclear_blue);

                // btnEditType (position 10) has a distinct image for each of the four states,
                // because it shows as selected while the editor is open.
                trendlineOn.Add(Properties.Resources.linechange_blue);
                trendlineOff.Add(Properties.Resources.linechange_on_blue);
                trendlineClick.Add(Properties.Resources.linechange_click_blue);
                trendlineOnClick.Add(Properties.Resources.linechange_on_click_blue);

                // btnSeparate (position 11) also reuses its plain image for the selected states;
                // its click hides the toolbar and never changes index.
                trendlineOn.Add(Properties.Resources.attach_trend_blue);
                trendlineOff.Add(Properties.Resources.attach_trend_blue);
                trendlineClick.Add(Properties.Resources.attach_trend_click_blue);
                trendlineOnClick.Add(Properties.Resources.attach_trend_blue);
            }
            else
            {
                if (trendlineOn == null)
                    trendlineOn = new List<Image>();
                trendlineOn.Add(Properties.Resources.linecopy_white);
                trendlineOn.Add(Properties.Resources.trendline_white);
                trendlineOn.Add(Properties.Resources.borderline_white);
                trendlineOn.Add(Properties.Resources.straightline_white);
                trendlineOn.Add(Properties.Resources.fibonacci_retrace_white);
                trendlineOn.Add(Properties.Resources.fibonacci_expan_white);
                trendlineOn.Add(Properties.Resources.fibonacci_fans_white);
                trendlineOn.Add(Properties.Resources.cursor_white);
                trendlineOn.Add(Properties.Resources.eraser_white);

                if (trendlineOff == null)
                    trendlineOff = new List<Image>();
                //button over 
                trendlineOff.Add(Properties.Resources.linecopy_on_white);
                trendlineOff.Add(Properties.Resources.trendline_on_white);
                trendlineOff.Add(Properties.Resources.borderline_on_white);
                trendlineOff.Add(Properties.Resources.straightline_on_white);
                trendlineOff.Add(Properties.Resources.fibonacci_retrace_on_white);
                trendlineOff.Add(Properties.Resources.fibonacci_expan_on_white);
                trendlineOff.Add(Properties.Resources.fibonacci_fans_on_white);
                trendlineOff.Add(Properties.Resources.cursor_on_white);
                trendlineOff.Add(Properties.Resources.eraser_on_white);

                if (trendlineClick == null)
                    trendlineClick = new List<Image>();
                //button click 
                trendlineClick.Add(Properties.Resources.linecopy_click_white);
                trendlineClick.Add(Properties.Resources.trendline_click_white);
                trendlineClick.Add(Properties.Resources.borderline_click_white);
                trendlineClick.Add(Properties.Resources.straightline_click_white);
                trendlineClick.Add(Properties.Resources.fibonacci_retrace_click_white);
                trendlineClick.Add(Properties.Resources.fibonacci_expan_click_white);
                trendlineClick.Add(Properties.Resources.fibonacci_fans_click_white);
                trendlineClick.Add(Properties.Resources.cursor_click_white);
                trendlineClick.Add(Properties.Resources.eraser_click_white);
                if (trendlineOnClick == null)
                    trendlineOnClick = new List<Image>();
                trendlineOnClick.Add(Properties.Resources.linecopy_on_click_white);
                trendlineOnClick.Add(Properties.Resources.trendline_on_click_white);
                trendlineOnClick.Add(Properties.Resources.borderline_on_click_white);
                trendlineOnClick.Add(Properties.Resources.straightline_on_click_white);
                trendlineOnClick.Add(Properties.Resources.fibonacci_retrace_on_click_white);
                trendlineOnClick.Add(Properties.Resources.fibonacci_expan_on_click_white);
                trendlineOnClick.Add(Properties.Resources.fibonacci_fans_on_click_white);
                trendlineOnClick.Add(Properties.Resources.cursor_on_click_white);
                trendlineOnClick.Add(Properties.Resources.eraser_on_click_white);

                trendlineOn.Add(Properties.Resources.lineclear_white);
                trendlineOff.Add(Properties.Resources.lineclear_white);
                trendlineClick.Add(Properties.Resources.lineclear_click_white);
                trendlineOnClick.Add(Properties.Resources.lineclear_white);

                trendlineOn.Add(Properties.Resources.linechange_white);
                trendlineOff.Add(Properties.Resources.linechange_on_white);
                trendlineClick.Add(Properties.Resources.linechange_click_white);
                trendlineOnClick.Add(Properties.Resources.linechange_on_click_white);

                trendlineOn.Add(Properties.Resources.attach_trend_white);
                trendlineOff.Add(Properties.Resources.attach_trend_white);
                trendlineClick.Add(Properties.Resources.attach_trend_click_white);
                trendlineOnClick.Add(Properties.Resources.attach_trend_white);
            }
            this.BackColor = ThemeManager.Instance().BackColor;

            #region add control magnet

            // The magnet button is styled on its own. It uses the theme's MagnetOn and MagnetOff
            // images instead of the four lists.
            btnMagnet.Location = new Point(6, 9);
            btnMagnet.Size = new Size(19, 19);
            btnMagnet.Margin = new Padding(0, 1, 3, 0);
            btnMagnet.BackgroundImage = ThemeManager.Instance().MagnetOffImage;
            btnMagnet.FlatStyle = FlatStyle.Flat;
            btnMagnet.FlatAppearance.BorderSize = 0;
            btnMagnet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            btnMagnet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnMagnet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            // This Name is not in buttonNames, so the name comparisons in the tool handlers can
            // never match the magnet button.
            btnMagnet.Name = "linemagnet_blue.png";
            btnMagnet.BackgroundImageLayout = ImageLayout.Stretch;
            dynamicFlowLayoutPanel.Controls.Add(btnMagnet);
            HRSFX33000_ToolTip.SetToolTip(btnMagnet, rm.GetString("msg402", _culInfo));
            btnMagnet.Click += new EventHandler(btnMagnet_Click);
            btnMagnet.MouseUp += new MouseEventHandler(btnMagnet_MouseUp);
            #endregion

            // Styles positions 0 to 10; Count - 1 is 11, so the last button is left for the block
            // below. The x of Location grows by 23 per button: position 0 gets 6 + 0 + 23 = 29,
            // and position 3 gets 6 + 69 + 23 = 98. Once a button sits in the FlowLayoutPanel, the
            // panel's flow order decides where it is drawn.
            for (int i = 0; i < trendlineOn.Count - 1; i++)
            {
                buttons[i].Location = new Point(6 + numOfButton * 23 + 23, 9);
                buttons[i].Size = new Size(19, 19);
                buttons[i].Margin = new Padding(0, 1, 3, 0);
                // numOfButton equals i inside this loop, so each button takes its own image.
                buttons[i].BackgroundImage = trendlineOn[numOfButton];
                buttons[i].FlatStyle = FlatStyle.Flat;
                buttons[i].FlatAppearance.BorderSize = 0;
                buttons[i].FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                buttons[i].FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
                buttons[i].FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                buttons[i].Name = buttonNames[i];
                buttons[i].BackgroundImageLayout = ImageLayout.Stretch;

                dynamicFlowLayoutPanel.Controls.Add(buttons[i]);
                HRSFX33000_ToolTip.SetToolTip(buttons[i], rm.GetString(tooltips[i], _culInfo));
                // All three handlers are shared by every tool button, and each finds the sender's
                // position by Name.
                buttons[i].Click += new EventHandler(HRSFX033000_Click);
                buttons[i].MouseDown += new MouseEventHandler(HRSFX033000_MouseDown);
                buttons[i].MouseUp += new MouseEventHandler(HRSFX033000_MouseUp);
                numOfButton++;
            }
            colorPanel1.Location = new Point(0, 0);
            thicknessNumbericUD.Location = new Point(0, 0);
            lineTypeComboBox.Location = new Point(0, 0);
            // btnSeparate, the last position, is styled separately and given a Location after
            // lineTypeComboBox. numOfButton is 11 here, so it takes trendlineOn[11].
            if (trendlineOn.Count > 0)
            {
                buttons[trendlineOn.Count - 1].Location = new Point(lineTypeComboBox.Right + 3, 9);
                buttons[trendlineOn.Count - 1].Size = new Size(19, 19);
                buttons[trendlineOn.Count - 1].Margin = new Padding(0, 1, 3, 0);
                buttons[trendlineOn.Count - 1].BackgroundImage = trendlineOn[numOfButton];
                buttons[trendlineOn.Count - 1].FlatStyle = FlatStyle.Flat;
                buttons[trendlineOn.Count - 1].FlatAppearance.BorderSize = 0;
                buttons[trendlineOn.Count - 1].FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                buttons[trendlineOn.Count - 1].FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
                buttons[trendlineOn.Count - 1].FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                buttons[trendlineOn.Count - 1].Name = buttonNames[trendlineOn.Count - 1];
                buttons[trendlineOn.Count - 1].BackgroundImageLayout = ImageLayout.Stretch;

                dynamicFlowLayoutPanel.Controls.Add(buttons[trendlineOn.Count - 1]);
                HRSFX33000_ToolTip.SetToolTip(buttons[trendlineOn.Count - 1], rm.GetString(tooltips[trendlineOn.Count - 1], _culInfo));
                //add event
                buttons[trendlineOn.Count - 1].Click += new EventHandler(HRSFX033000_Click);
                buttons[trendlineOn.Count - 1].MouseDown += new MouseEventHandler(HRSFX033000_MouseDown);
                buttons[trendlineOn.Count - 1].MouseUp += new MouseEventHandler(HRSFX033000_MouseUp);
            }
            // The order matters. The combo box gets its items and default selection before its
            // SelectedIndexChanged handler is attached, and only then are controls placed
            // according to the display setting.
            Init_TrendLineSetting();
            AddEventHandler_TrendLineSetting();
            ArrangeControlsFromTrendlineToolSetting();
        }
        #region ArrangeControlsFromTrendlineToolSetting
        /// <summary>
        /// sắp xếp các control theo setting
        /// </summary>
        public void ArrangeControlsFromTrendlineToolSetting()
        {
            //xoa moi control da lay tren form
            this.Controls.Clear();
            //tranh tao control
            dynamicFlowLayoutPanel.Controls.Clear();
            //lay setting control
            ArrayList lstSetting = TrendlineToolDisplaySetting.Instance().LstTrendlineToolDisplaySetting;
            //tao mot dictionary luu cac tool control
            Dictionary<string, Control> dict = CreateTrendlineToolDictionary();
            //duyet dictionary theo setting
            for (int i = 0; i < lstSetting.Count; i++)
            {
                // Each setting entry must be a string naming a TrendlineToolSetting member; the
                // dictionary indexer throws KeyNotFoundException for an unknown name. The
                // setting's order becomes the left-to-right order. Controls not listed are left
                // off the toolbar but stay alive, because Controls.Clear removes controls without
                // disposing them.
                Control control = dict[(string)lstSetting[i]];
                //tao control theo setting
                dynamicFlowLayoutPanel.Controls.Add(control);
            }
            //them data dong thanh cong cu
            this.Controls.Add(dynamicFlowLayoutPanel);
            //thay doi hien thi theo do rong cua toolbar
            this.Width = dynamicFlowLayoutPanel.Width + 25;
            // The form width depends on the panel having already auto-sized to its new contents,
            // which its GrowAndShrink AutoSize setting from InitializeComponent provides.
            this.Refresh();
        }
        /// <summary>
        /// Tinh chieu rong cua flow layout
        /// </summary>
        /// <returns></returns>
        private int CalcWidthOfFlowLayoutPanel()
        {
            // Sums each child's width plus a gap: 10 when there are at most 9 children, otherwise
            // 9, with a floor of 150. Example: all 16 controls give 12 × 19 + 74 + 49 + 83 = 434,
            // plus 16 × 9 = 578. Three buttons give 3 × 29 = 87, which is raised to 150.
            int width = 0;
            int numOfControls = dynamicFlowLayoutPanel.Controls.Count;
            int pad = (numOfControls <= 9) ? 10 : 9;
            for (int i = 0; i < numOfControls; i++)
            {
                Control tool = dynamicFlowLayoutPanel.Controls[i];
                width += tool.Width + pad;
            }
            width = (width < 150) ? 150 : width;
            return width;
        }
        /// <summary>
        /// tao dictionary cac control cua tool
        /// </summary>
        /// <returns>dictionary cac control cua tool</returns>
        private Dictionary<string, Control> CreateTrendlineToolDictionary()
        {
            // Maps each TrendlineToolSetting member name to its control. A tool added to the
            // display setting also needs an entry here, or ArrangeControlsFromTrendlineToolSetting
            // throws when it looks the name up.
            return new Dictionary<string, Control>
            {
                {TrendlineToolSetting.TrendlineTool_MagnetMode.ToString(),btnMagnet},
                {TrendlineToolSetting.TrendlineTool_CopyInParallel.ToString(),btnCopy},
                {TrendlineToolSetting.TrendlineTool_StraightLine.ToString(),btnStraigh},
                {TrendlineToolSetting.TrendlineTool_Horizon.ToString(),btnHorizontal},
                {TrendlineToolSetting.TrendlineTool_VerticalLine.ToString(),btnVertical},
                {TrendlineToolSetting.TrendlineTool_FibonacciRetracement.ToString(),btnFibo},
                {TrendlineToolSetting.TrendlineTool_FibonacciExpansion.ToString(),btnFiboExpansion},
                {TrendlineToolSetting.TrendlineTool_FibonacciFan.ToString(),btnFibo2},
                {TrendlineToolSetting.TrendlineTool_SelectionMode.ToString(),btnMode},
                {TrendlineToolSetting.TrendlineTool_EraseMode.ToString(),btnCancel},
                {TrendlineToolSetting.TrendlineTool_DeleteAll.ToString(),btnDeleteAll},
                {TrendlineToolSetting.TrendlineTool_TrendLineSetting.ToString(),btnEditType},
                {TrendlineToolSetting.TrendlineTool_Separation.ToString(),btnSeparate},
                {TrendlineToolSetting.TrendlineTool_ColorPalette.ToString(),colorPanel1},
                {TrendlineToolSetting.TrendlineTool_Thickness.ToString(),thicknessNumbericUD},
                {TrendlineToolSetting.TrendlineTool_LineType.ToString(),lineTypeComboBox}
            };
        }
        #endregion
        /// <summary>
        /// Gắn fire event cho event Mouse Up của btnMagnet
        /// </summary>
        private void btnMagnet_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs on every mouse-up over the magnet button, whichever mouse button was released,
            // and sends fixed MouseEventArgs values to EventCentral. The magnet flag itself is
            // flipped by the Click handler.
            EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -13, 0, 0, 1));
        }

        /// <summary>
        /// Nếu state = true thì bắt dính, ngược lại thì k dính
        /// </summary>
        private void btnMagnet_Click(object sender, EventArgs e)
        {
            // Flips the stored flag and shows the matching theme image; IsMagnet reports this flag
            // to other code.
            isMagnet = !isMagnet;

            if (isMagnet == true)
                btnMagnet.BackgroundImage = ThemeManager.Instance().MagnetOnImage;
            else
                btnMagnet.BackgroundImage = ThemeManager.Instance().MagnetOffImage;
        }
        #region Events hander for TrendLineSetting
        private void Init_TrendLineSetting()
        {
            // Init culture info.
            ResourceManager trendLineRM = new ResourceManager(typeof(Languages.HRSFX033000));

            // The first ResourceManager is replaced at once. The three line-type captions come
            // from HRSFX032002's resources, so SelectedLineType ranges over 0 to 2.
            trendLineRM = new ResourceManager(typeof(Languages.HRSFX032002));
            lineTypeComboBox.Items.AddRange(new string[] { trendLineRM.GetString("staticText31", _culInfo), trendLineRM.GetString("staticText32", _culInfo), trendLineRM.GetString("staticText33", _culInfo)});
            // Update default value.
            lineTypeComboBox.SelectedIndex = 0;
            thicknessNumbericUD.Validating += new CancelEventHandler(thicknessNumbericUD_Validating);
        }
        /// <summary>
        /// Runs after Init_TrendLineSetting has set the default selection, so setting SelectedIndex
        /// to 0 there raises no edit notification.
        /// </summary>
        private void AddEventHandler_TrendLineSetting()
        {
            thicknessNumbericUD.ValueChanged += new EventHandler(thicknessNumbericUD_ValueChanged);
            lineTypeComboBox.SelectedIndexChanged += new EventHandler(lineTypeComboBox_SelectedIndexChanged);
        }
        private void thicknessNumbericUD_ValueChanged(object sender, EventArgs e)
        {
            OnEditCompleted_TrendLineSetting();
        }
        private void lineTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means the selection was cleared, which is not treated as an
            // edit.
            if (lineTypeComboBox.SelectedIndex < 0)
            {
                return;
            }

            OnEditCompleted_TrendLineSetting();
        }
        #endregion
        /// <summary>
        /// Public method to SET selected trend line object
        /// </summary>
        /// <param name="selectedTrendLine">ObjectBase selectedTrendLine to set in frmEditor</param>
        public void SetSelectedTrendLine(ObjectBase selectedTrendLine)
        {
            // Ignored until OnShown has created the editor.
            if (frmEditorLine != null)
            {
                frmEditorLine.SelectedTrendLine = selectedTrendLine;
            }
        }
        private void OnEditCompleted_TrendLineSetting()
        {
        }
        /// <summary>
        /// If the user empties the box, its text is rewritten from Value, the last accepted number
        /// from 1 to 10, so the box does not stay blank after validation.
        /// </summary>
        private void thicknessNumbericUD_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(thicknessNumbericUD.Text))
            {
                thicknessNumbericUD.Text = thicknessNumbericUD.Value.ToString();
            }
        }

        /// <summary>
        /// Other code reads the current drawing style from these: color from the palette, thickness
        /// 1 to 10 from the numeric box, and line type as the combo position 0 to 2.
        /// </summary>
        public Color SelectedColor { get { return colorPanel1.SelectedColor; } }
        public int SelectedLineThickness { get { return (int)thicknessNumbericUD.Value; } }
        public int SelectedLineType { get { return lineTypeComboBox.SelectedIndex; } }
        public ObjectBase SelectedTrendLine
        {
            get
            {
                // Returns null before the editor window exists.
                if (frmEditorLine != null)
                {
                    return frmEditorLine.SelectedTrendLine;
                }

                return null;
            }
        }
        public TrendLineSetting FrmEditorLine
        {
            get { return frmEditorLine; }
        }
        public bool IsMagnet { get { return isMagnet; } }
        public string CurrencyPair { get => currencyPair; set => currencyPair = value; }
        string currencyPair;
        /// <summary>
        /// Enables or disables the tooltips of the toolbar
        /// </summary>
        public override void Tooltip(bool enable)
        {
            // The toolbar's own ToolTip holds the button texts, so it is switched on and off
            // together with the base class setting.
            base.Tooltip(enable);
            HRSFX33000_ToolTip.Active = enable;
        }
        /// <summary>
        /// Companion settings window: null until the first OnShown, then kept for the life of this
        /// toolbar.
        /// </summary>
        TrendLineSetting frmEditorLine;
        /// <summary>
        /// Magnet on/off: flipped by btnMagnet_Click and set directly by
        /// UpdatePreviousParentStatus.
        /// </summary>
        bool isMagnet;
        #endregion

        /// <summary>
        /// Keeps the toolbar inside the visible screen area when loaded
        /// </summary>
        private void HRSFX033000_Load(object sender, EventArgs e)
        {
            // Load runs before the first Shown, so the toolbar's position is checked before
            // OnShown places the editor beside it.
            HRSFX002000.MakeValidFormLocation(this);

        }

        /// <summary>
        /// Call when close window
        /// </summary>
        private void HRSFX033000_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sends the same fixed MouseEventArgs as the Separate button, but with a null sender.
            // The editor's close handler is then detached, so closing the editor later no longer
            // changes this toolbar's buttons or index.
            EventCentral.GetInstance().FireEvent(null, new MouseEventArgs(MouseButtons.Left, -15, 0, 0, 0));
            if (frmEditorLine != null)
            {
                frmEditorLine.FormClosing -= new FormClosingEventHandler(HRSFX033002_FormClosing);
            }
        }
        /// <summary>
        /// Fires when the Visible property value has changed.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Ẩn nếu lần trước ở trạng thái đang hiển thị Setting của yếu tố chart.
            if (!this.Visible)
            {
                // Hiding the toolbar also hides a live editor.
                if (frmEditorLine != null
                  && !frmEditorLine.IsDisposed)
                {
                    // Ẩn form nếu cần.
                    frmEditorLine.Visible = false;
                }
            }
            else // Hiển thị
            {
                // On showing, the editor is also hidden when Settings is the current tool. index
                // stays at Setting, so oldIndex is kept, and the next click on btnEditType finds
                // the editor not visible and opens it again.
                if (index == (int)ButtonIndex.Setting
                  && frmEditorLine != null
                  && !frmEditorLine.IsDisposed)
                {
                    // Ẩn form nếu cần.
                    frmEditorLine.Visible = false;
                }
            }
        }

        /// <summary>
        /// Set the active state before form display, and update previous state
        /// to display
        /// </summary>
        /// <param name="trenlineIndex">current index 1-> 11 of form</param>
        /// <param name="color">current Color of form</param>
        /// <param name="thickness">Current Thickness of form</param>
        /// <param name="lineType">Current lineType of form</param>
        public void UpdatePreviousParentStatus(bool _isMagnet, int trenlineIndex, Color color, decimal thickness, int lineType)
        {
            // Restores a saved toolbar state. thickness must lie between 1 and 10 and lineType
            // between -1 and 2, or NumericUpDown and ComboBox throw ArgumentOutOfRangeException.
            // trenlineIndex is a 1-based position in buttons and goes through the real click
            // handler: 10 opens the delete-all confirmation, 11 toggles the editor and 12 hides
            // the toolbar. A value outside 1 to 12 throws here, before the handler's try block.
            colorPanel1.SelectedColor = color;
            lineTypeComboBox.SelectedIndex = lineType;
            thicknessNumbericUD.Value = thickness;
            this.isMagnet = (_isMagnet == true);
            // Sets the flag and image directly; no mouse event runs, so the magnet MouseUp
            // notification is not sent.
            if (_isMagnet == true)
            {
                btnMagnet.BackgroundImage = ThemeManager.Instance().MagnetOnImage;
            }
            else
                btnMagnet.BackgroundImage = ThemeManager.Instance().MagnetOffImage;


            //Simulate a left-click to set up state of ARC in MainChartForm
            HRSFX033000_Click(buttons[trenlineIndex - 1], new EventArgs());
        }

        /// <summary>
        /// Restores the button image when the mouse is released
        /// </summary>
        private void HRSFX033000_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the resting image: the selected image if this button is the current tool,
            // the normal one otherwise. Example: with index 5, releasing buttons[4] shows
            // trendlineOff[4]. Exceptions are only written to the console.
            try
            {
                Button LabelOwner = sender as Button;

                if (LabelOwner != null && buttons != null)
                {
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        if (LabelOwner.Name == buttons[i].Name)
                        {
                            LabelOwner.BackgroundImage = ((i == (index - 1)) ? trendlineOff[i] : trendlineOn[i]);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Shows the pressed button image
        /// </summary>
        private void HRSFX033000_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed image, using the pressed-while-selected variant when the button is
            // already the current tool (index == i + 1).
            try
            {
                Button LabelOwner = sender as Button;
                if (LabelOwner != null && buttons != null)
                {
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        if (LabelOwner.Name == buttons[i].Name)
                        {
                            LabelOwner.BackgroundImage = ((index == i + 1) ? trendlineOnClick[i] : trendlineClick[i]);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// handles a click on a tool button
        /// </summary>
        private void HRSFX033000_Click(object sender, EventArgs e)
        {
            // Dispatches by Name. Delete all, Settings and Separate have their own branches and
            // never make themselves the current tool; any other button becomes the current tool.
            // Exceptions are caught and written to the console.
            try
            {
                Button LabelOwner = sender as Button;
                if (LabelOwner != null && buttons != null)
                {
                    // delete all button
                    if (LabelOwner.Name.Equals(btnDeleteAll.Name))
                    {

                        // Initialize dialog resource.
                        ResourceManager hrsCM011000RM = new ResourceManager(typeof(Languages.HRSFX033000));
                        ResourceManager cmTxtRM = new ResourceManager(typeof(Languages.CMTXT));
                        // A modal confirmation; the chart event is raised only when the user
                        // confirms with OK.
                        HRSFX031003 dialogHandle = new HRSFX031003(true)
                        {
                            TextButtonOK = cmTxtRM.GetString("cmb15150", _culInfo),
                            TextButtonCancel = cmTxtRM.GetString("cmb15149", _culInfo),
                            Text = hrsCM011000RM.GetString("HRSFX033000001", _culInfo),
                            TextContent = String.Format(hrsCM011000RM.GetString("HRSFX033000003", _culInfo), Environment.NewLine),
                            Location = CommonUtility.GetCenterLocation(this, new Rectangle(Location, Size)),
                        };

                        dialogHandle.ShowDialog(CommonUtility.GetTopMostForm(this));
                        if (dialogHandle.DialogResult == DialogResult.OK)
                        {
                            EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -16, 0, 0, 10));
                        }
                        // The dialog is disposed here because ShowDialog does not dispose it on
                        // close. The button then goes back to its normal image, since delete all
                        // is never the current tool.
                        dialogHandle.Dispose();
                        //change image to OFF
                        LabelOwner.BackgroundImage = trendlineOn[9];
                    }
                    else if (LabelOwner.Name.Equals(btnEditType.Name))
                    {
                        // Settings toggles the editor window. Closing it sets IsClosed and calls
                        // the close handler directly, which restores the tool that was current
                        // before the editor opened.
                        int deterNum = (int)ButtonIndex.Setting;
                        if (frmEditorLine.Visible)
                        {
                            frmEditorLine.IsClosed = true;
                            frmEditorLine.Visible = false;
                            // The handler ignores its arguments, so null is passed for the event
                            // args.
                            HRSFX033002_FormClosing(this, null);
                        }
                        else
                        {
                            frmEditorLine.Visible = true;

                            frmEditorLine.Owner = this;
                            btnEditType.BackgroundImage = trendlineOff[deterNum - 1];

                            for (int i = 0; i < buttons.Count; i++)
                            {
                                if (!buttons[i].Name.Equals(btnEditType.Name))
                                    buttons[i].BackgroundImage = trendlineOn[i];
                            }

                            // oldIndex keeps the last real tool, so reopening while Settings is
                            // current does not overwrite it. Example: with index 5, opening sets
                            // oldIndex to 5 and index to Setting; closing later restores 5.
                            if (index != deterNum)
                            {
                                oldIndex = index;
                            }
                            index = deterNum;
                            //active form
                            if (_Instance.ActiveChartForm != null)
                                this.BringToFront();
                        }
                    }
                    else if (LabelOwner.Name.Equals(btnSeparate.Name))
                    {
                        // Hides the toolbar and sends the same fixed event as closing it. Hiding
                        // does not dispose the form, so Instance() can return this object again.
                        this.Visible = false;
                        EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -15, 0, 0, 0));

                    }
                    else
                    {
                        // Choosing a drawing tool hides an open editor and sets IsClosed. The
                        // close handler is not called here, so oldIndex does not replace the new
                        // choice.
                        if (frmEditorLine != null && frmEditorLine.Visible == true)
                        {
                            frmEditorLine.IsClosed = true;
                            frmEditorLine.Visible = false;
                        }
                        for (int i = 0; i < buttons.Count; i++)
                        {

                            if (LabelOwner.Name.Equals(buttons[i].Name))
                            {
                                LabelOwner.BackgroundImage = trendlineOff[i];
                                // The selection event carries the tool number i + 1 as the last
                                // MouseEventArgs argument. It fires only when the choice changes;
                                // clicking the current tool again just redraws the buttons.
                                // Example: clicking btnFibo (position 4) while index is 2 fires
                                // with 5 and sets index to 5.
                                if (index != i + 1)
                                {
                                    EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -10, 0, 0, i + 1));
                                }
                                index = i + 1;
                            }
                            else
                                buttons[i].BackgroundImage = trendlineOn[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// close form then clear value
        /// </summary>
        private void HRSFX033002_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs when the editor closes, or when called from the Settings branch. The Settings
            // button returns to its normal image and the previous tool is shown as selected. An
            // oldIndex of -1 (nothing chosen yet) or of Setting falls back to 1, btnCopy. Example:
            // oldIndex 5 gives buttons[4] its selected image and sets index to 5. No chart event
            // is fired here.
            btnEditType.BackgroundImage = trendlineOn[10];
            if (oldIndex < 1 || oldIndex == (int)(ButtonIndex.Setting))
            {
                oldIndex = 1;
            }
            buttons[oldIndex - 1].BackgroundImage = trendlineOff[oldIndex - 1];

            index = oldIndex;
        }
        private void HRSFX033002_EditCompleted()
        {
        }
        #region initializecomponent
        /// <summary>
        /// Controls created by InitializeComponent. ArrangeControlsFromTrendlineToolSetting removes
        /// the first three from the form and may place them in dynamicFlowLayoutPanel.
        /// </summary>
        private Penguin.Controls.ColorPanel colorPanel1;
        private ToolTip HRSFX33000_ToolTip;
        /// <summary>
        /// Range 1 to 10, default 1, set in InitializeComponent.
        /// </summary>
        private Penguin.Controls.Components.PCNumericUpDown thicknessNumbericUD;
        /// <summary>
        /// Uses the DropDownList style, so only the three line-type items can be chosen.
        /// </summary>
        private ComboBox lineTypeComboBox;
        /// <summary>
        /// Uses AutoSize with GrowAndShrink, which ArrangeControlsFromTrendlineToolSetting relies
        /// on when it sets the form width.
        /// </summary>
        private FlowLayoutPanel dynamicFlowLayoutPanel;
        /// <summary>
        /// Container that owns the ToolTip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.colorPanel1 = new Penguin.Controls.ColorPanel();
            this.HRSFX33000_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.thicknessNumbericUD = new Penguin.Controls.Components.PCNumericUpDown();
            this.lineTypeComboBox = new System.Windows.Forms.ComboBox();
            dynamicFlowLayoutPanel = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // colorPanel1
            // 
            this.colorPanel1.Location = new System.Drawing.Point(0, 0);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.PreventUpdate = false;
            this.colorPanel1.Size = new System.Drawing.Size(74, 22);
            this.colorPanel1.TabIndex = 0;
            this.colorPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // 
            // thicknessNumbericUD
            // 
            this.thicknessNumbericUD.Location = new System.Drawing.Point(0, 0);
            this.thicknessNumbericUD.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.thicknessNumbericUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.thicknessNumbericUD.Name = "thicknessNumbericUD";
            this.thicknessNumbericUD.Size = new System.Drawing.Size(49, 19);
            this.thicknessNumbericUD.TabIndex = 13;
            this.thicknessNumbericUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.thicknessNumbericUD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.thicknessNumbericUD.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            // 
            // lineTypeComboBox
            // 
            this.lineTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeComboBox.FlatStyle = FlatStyle.System;
            this.lineTypeComboBox.FormattingEnabled = true;
            this.lineTypeComboBox.IntegralHeight = false;
            this.lineTypeComboBox.ItemHeight = 12;
            this.lineTypeComboBox.Location = new System.Drawing.Point(0, 0);
            this.lineTypeComboBox.Name = "lineTypeComboBox";
            this.lineTypeComboBox.Size = new System.Drawing.Size(83, 20);
            this.lineTypeComboBox.TabIndex = 12;
            this.lineTypeComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            //layoutpanel
            dynamicFlowLayoutPanel.Location = new Point(6, 5);
            dynamicFlowLayoutPanel.Name = "dynamicFlowLayoutPanel";
            dynamicFlowLayoutPanel.TabIndex = 0;
            dynamicFlowLayoutPanel.AutoSize = true;
            dynamicFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // 
            // TrendLineToolBar
            //  
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(433, 33);
            this.Controls.Add(this.thicknessNumbericUD);
            this.Controls.Add(this.lineTypeComboBox);
            this.Controls.Add(this.colorPanel1);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(417, 61);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "TrendLineToolBar";
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Load += new System.EventHandler(this.HRSFX033000_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HRSFX033000_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
