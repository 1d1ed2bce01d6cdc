/*
 * A Windows Forms dialog edits four groups of chart settings: general, standard common, detail
 * with a colour grid, and display. Each group has its own editor control, and one at a time is
 * placed in childPanel when the user picks a row in listBox1. The setting objects live in public
 * fields. displayData or reloadData push them into the editors, and saveSettings pulls them back
 * and fires them, packed in a fixed-position ArrayList, through m_evenHandle. The turning-point
 * up/down values exist in both the standard and the detail editor and are copied from the visible
 * one to the other whenever the panel changes or settings are saved. Apply-all repeats the save
 * into fresh objects for every open, non-minimized chart form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Resources;

using Penguin.AppCode.Chart;

using Penguin.Controls.Chart;

using Penguin.Controls.Components;
using Penguin.AppCode;
using Penguin.AppCode.SettingTemplate;
using Penguin.Dialogs;

using Penguin.AppCode.Data;
using Themes = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    /// <summary>
    /// Description of HRSFX072000.
    /// </summary>
    public class HRSFX072000 : MasterForm
    {
        /// <summary>
        /// The four editor controls; only one sits in childPanel at a time, and the others keep
        /// their edited values while detached, which is why saving reads from all four.
        /// </summary>
        private ChartAllSetting chartAllSetting;
        private ChartstdSettingCommon chartStdSettingCom;
        private ChartstdDisplaySetting chartStdDisplaySetting;
        private Penguin.Controls.Chart.HRSFX072000.GridviewColorPickerChartSetting chartColorpickerDetailSetting;

        /// <summary>
        /// Constructor arguments; GetInstance reuses both, and m_evenHandle also seeds the setting
        /// objects and receives the saved array.
        /// </summary>
        public ArrayList m_param;
        public EventCentral m_evenHandle;
        /// <summary>
        /// Cached result of GetInstance; it holds a separate dialog, not this one.
        /// </summary>
        private HRSFX072000 dialogSetting;


        /// <summary>
        /// General setting tab - storing value of general setting * 一般設定タブ - 一般設定の値を格納する
        /// </summary>
        public cChartGeneralSetting cAllSetting;

        /// <summary>
        /// Common setting for standard tab - standard's setting * 標準タブ・標準設定の共通設定
        /// </summary>
        public cCharttdSettingCommon cStdSettingCom;

        /// <summary>
        /// Detail setting tab display detail setting value * 詳細設定タブは詳細設定値を表示
        /// </summary>
        public cChartDetailSetting cDetailSetting;

        /// <summary>
        /// Display setting tab - display detail setting value * 表示設定タブ - 表示はで詳細設定値
        /// </summary>
        public cChartstdDisplaySetting cDisplaySetting;

        /// <summary>
        /// Target that saveSettings writes the four setting objects into; nothing in this class
        /// assigns it, so a caller must set it before OK or Apply is clicked, or the first line of
        /// saveSettings throws.
        /// </summary>
        public HRSFX032002 m032002;

        /// <summary>
        /// 
        /// Show the HRSFX072000
        /// 
        /// </summary>
        /// <returns></returns>
        public Penguin.Forms.HRSFX072000 GetInstance()
        {
            // Creates the cached dialog on first call with the same handle and parameters as this
            // one, then returns that same instance on every later call.
            if (dialogSetting == null)
            {
                dialogSetting = new Penguin.Forms.HRSFX072000(m_evenHandle, m_param);
            }
            return dialogSetting;
        }

        protected override void OnShown(EventArgs e)
        {
            // Sets the outer size each time the form is shown; this replaces the designer's
            // 570x466 client size, so layout is recomputed against 578x500.
            Size = new Size(578, 500);

            base.OnShown(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

        }

        #region Variables
        /// <summary>
        /// All visible texts on this form are read from the HRSFX032002 language resources using
        /// the inherited culture _culInfo.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032002));
        private cChartDetailSetting cDetailSettingTemp = new cChartDetailSetting();
        private cChartstdDisplaySetting cDisplaySettingTemp = new cChartstdDisplaySetting();
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the editors and texts but leaves m_evenHandle, m_param and the four setting
        /// objects null and gives the editors no Name, so the name comparisons used by the
        /// panel-swap and save code have nothing distinct to match on here.
        /// </summary>
        public HRSFX072000()
        {
            InitializeComponent();

            //
            // Add child control to form
            //
            this.chartAllSetting = new ChartAllSetting();
            this.chartAllSetting.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;

            // Initial size only; listBox1_SelectedIndexChanged resizes childPanel and the editors
            // each time a row is picked.
            this.chartAllSetting.Size = this.childPanel.Size;

            this.chartStdSettingCom = new ChartstdSettingCommon();

            this.chartStdSettingCom.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;

            this.chartStdSettingCom.Size = this.childPanel.Size;

            this.chartColorpickerDetailSetting = new Penguin.Controls.Chart.HRSFX072000.GridviewColorPickerChartSetting();
            this.chartColorpickerDetailSetting.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            this.chartColorpickerDetailSetting.Size = this.childPanel.Size;


            this.chartStdDisplaySetting = new ChartstdDisplaySetting();

            this.chartStdDisplaySetting.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;

            this.chartStdDisplaySetting.Size = this.childPanel.Size;


            // Init data for list box
            InitDataForListBox();

            // Apllying language
            applyThemeAndLangauge();
        }

        /// <summary>
        /// Main constructor: stores the event hub and parameters, builds named editors, creates the
        /// setting objects, applies language and theme, then fills the list, which also places the
        /// first editor in childPanel.
        /// </summary>
        public HRSFX072000(EventCentral _evenHandle, ArrayList _param)
        {
            InitializeComponent();

            this.m_evenHandle = _evenHandle;
            this.m_param = _param;

            //
            // Add child control to form
            //
            this.chartAllSetting = new ChartAllSetting();
            this.chartAllSetting.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            // These names matter: reloadData, saveSettings and the selection handler find out
            // which editor is shown by comparing childPanel.Controls[0].Name with them.
            this.chartAllSetting.Name = "NmchartAllSetting";
            this.chartAllSetting.Size = this.childPanel.Size;

            this.chartStdSettingCom = new ChartstdSettingCommon();
            this.chartStdSettingCom.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            this.chartStdSettingCom.Name = "NmchartStdSettingCom";
            this.chartStdSettingCom.Size = this.childPanel.Size;

            this.chartColorpickerDetailSetting = new Penguin.Controls.Chart.HRSFX072000.GridviewColorPickerChartSetting();
            this.chartColorpickerDetailSetting.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            this.chartColorpickerDetailSetting.Name = "NmchartColorpickerDetailSetting";
            this.chartColorpickerDetailSetting.Size = this.childPanel.Size;

            this.chartStdDisplaySetting = new ChartstdDisplaySetting();
            this.chartStdDisplaySetting.Name = "NmchartStdDisplaySetting";
            this.chartStdDisplaySetting.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            this.chartStdDisplaySetting.Size = this.childPanel.Size;


            // Default setting objects bound to the event hub; loadData can later replace all four
            // references.
            cAllSetting = new cChartGeneralSetting(m_evenHandle);
            cStdSettingCom = new cCharttdSettingCommon(m_evenHandle);
            cDetailSetting = new cChartDetailSetting(m_evenHandle);
            cDisplaySetting = new cChartstdDisplaySetting(m_evenHandle);


            // Apllying language
            applyThemeAndLangauge();

            // First display
            this.chartStdSettingCom.VisibleSettingCommon = true;
            // Opens both editors on their first section so the dialog starts on the general and
            // common views.
            this.chartAllSetting.VisibleGeneral = true;

            // Init data for list box
            InitDataForListBox();

            // Tooltip texts come from the same resources; toolTip also supplies the text that
            // mainPanel_MouseMove shows through toolTipOnDisable.
            toolTip.SetToolTip(btnSetDefault, rm.GetString("toolTipClick", _culInfo));

            toolTip.SetToolTip(btnApplyAll, rm.GetString("toolTipBtnApplyAll", _culInfo));

            btnSetDefault.EnableFocus = true;
            btnOk.EnableFocus = true;
            btnCancel.EnableFocus = true;
            btnApply.EnableFocus = true;
        }
        #endregion

        #region Tooltip
        /// <summary>
        /// Both tooltips get the same timing: shown after 500 ms, hidden after 5000 ms, 100 ms
        /// between tips, and shown even when the form is inactive; enable switches both on or off
        /// together.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 100;
            toolTip.ShowAlways = true;

            toolTipOnDisable.AutoPopDelay = 5000;
            toolTipOnDisable.InitialDelay = 500;
            toolTipOnDisable.ReshowDelay = 100;
            toolTipOnDisable.ShowAlways = true;

            toolTip.Active = enable;
            toolTipOnDisable.Active = enable;

            base.Tooltip(enable);
        }
        #endregion

        #region setup Controls
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
        }
        #endregion

        #region ApplyThemeAndLanguage
        /// <summary>
        /// Sets the title and button texts from resources, paints the form and both panels with the
        /// theme's back colour, then passes theme and culture to each editor so they match the
        /// dialog.
        /// </summary>
        private void applyThemeAndLangauge()
        {
            // Theme and language
            this.Text = rm.GetString("Title", _culInfo);
            btnOk.Text = rm.GetString("btnOk", _culInfo);
            btnCancel.Text = rm.GetString("btnCancel", _culInfo);
            btnApply.Text = rm.GetString("btnApply", _culInfo);
            btnApplyAll.Text = rm.GetString("btnApplyAll", _culInfo);
            btnSetDefault.Text = rm.GetString("btnSetDefault", _culInfo);



            this.BackColor = ThemeManager.GetInstance().BackColor;

            this.mainPanel.BackColor = ThemeManager.GetInstance().BackColor;
            this.childPanel.BackColor = ThemeManager.GetInstance().BackColor;


            //Child control

            this.chartAllSetting.ApplyTheme(_theme);
            this.chartAllSetting.ApplyLanguage(_culInfo);

            this.chartStdSettingCom.ApplyTheme(_theme);
            this.chartStdSettingCom.ApplyLanguage(_culInfo);


            this.chartColorpickerDetailSetting.ApplyLanguage(_culInfo);
            this.chartColorpickerDetailSetting.ApplyTheme(_theme);

            this.chartStdDisplaySetting.ApplyLanguage(_culInfo);
            this.chartStdDisplaySetting.ApplyTheme(_theme);


        }
        #endregion

        #region init data for list box
        /// <summary>
        /// The order of these four Add calls fixes which editor each index shows: 0 general, 1
        /// standard common, 2 detail colour grid, 3 display, as handled by the switch in
        /// listBox1_SelectedIndexChanged.
        /// </summary>
        private void InitDataForListBox()
        {
            string general = rm.GetString("strGeneral", _culInfo);
            string display = rm.GetString("strDisplay", _culInfo);
            string detail = rm.GetString("strDetail", _culInfo);
            string signal = rm.GetString("strSignal", _culInfo);
            listBox1.Items.Add(general);
            listBox1.Items.Add(display);
            listBox1.Items.Add(detail);
            listBox1.Items.Add(signal);

            // Changing the selection here raises SelectedIndexChanged, which is wired in
            // InitializeComponent, so chartAllSetting is put into childPanel during construction
            // and childPanel.Controls[0] exists from then on.
            listBox1.SelectedIndex = 0;
        }
        #endregion









        #region save data to object
        /// <summary>
        /// Saves in a fixed order: hand the objects to m032002, sync turning points between the two
        /// editors that share them, copy each editor into its object, then fire the packed array
        /// through m_evenHandle.
        /// </summary>
        private void saveSettings()
        {
            // The four objects are assigned to m032002 before the editors are saved into them, so
            // m032002 ends up holding the same objects that are filled below.
            this.m032002.cAllSetting = this.cAllSetting;
            this.m032002.cStdSettingCom = this.cStdSettingCom;
            this.m032002.cDetailSetting = this.cDetailSetting;
            this.m032002.cStdDisplaySetting = this.cDisplaySetting;

            this.chartAllSetting.saveDataToObject(this.cAllSetting);
            this.cAllSetting.transferData(this.cAllSetting);


            // The visible editor has the latest turning-point edits, so they are copied to the
            // other one first; otherwise the detail save, which also reads cStdSettingCom, could
            // write stale values. Controls[0] is read without a count check, relying on the panel
            // being filled at construction.
            if (childPanel.Controls[0].Name == this.chartColorpickerDetailSetting.Name)
            {
                // bring the value of detail setting to
                this.chartStdSettingCom.TurningPointDown = this.chartColorpickerDetailSetting.TurningPointDown;
                this.chartStdSettingCom.TurningPointUp = this.chartColorpickerDetailSetting.TurningPointUp;
            }

            else if (childPanel.Controls[0].Name == this.chartStdSettingCom.Name)
            {
                this.chartColorpickerDetailSetting.TurningPointDown = this.chartStdSettingCom.TurningPointDown;
                this.chartColorpickerDetailSetting.TurningPointUp = this.chartStdSettingCom.TurningPointUp;
            }
            this.chartStdSettingCom.saveDataToObject(this.cStdSettingCom);
            this.cStdSettingCom.transferData(this.cStdSettingCom);

            // The detail editor receives the common object too, so the detail settings are saved
            // together with the values they share with the standard settings.
            this.chartColorpickerDetailSetting.saveDataToObject(this.cDetailSetting, this.cStdSettingCom);


            this.cDetailSetting.transferData(this.cDetailSetting);
            this.chartStdDisplaySetting.saveDataToObject(this.cDisplaySetting);
            this.cDisplaySetting.transferData(this.cDisplaySetting);


            // Layout of the 36-entry array by position: 0 general, 1 standard common, 2 to 30
            // null, 31 detail, 32 to 34 null, 35 display. The inline numbers below are labels, not
            // these positions, and a receiver reads entries by position, so the slots must stay in
            // this order.
            ArrayList _arrayEL = new ArrayList();

            // Setting for chart all setting
            _arrayEL.Add(this.cAllSetting);

            // Setting for chart standard 
            _arrayEL.Add(this.cStdSettingCom);

            // Setting for the condition chart
            _arrayEL.Add(null);//0 row color everes
            _arrayEL.Add(null);// 1 alternation line
            _arrayEL.Add(null); // 2 only expo chart
            _arrayEL.Add(null); // 3 maximum value of chart
            _arrayEL.Add(null); // 4 minimum value of chart
            _arrayEL.Add(null); // 5 transform to log
            _arrayEL.Add(null); // 6 indication
            _arrayEL.Add(null); // 7 receiving bid
            _arrayEL.Add(null); // 8 sell at a bid
            _arrayEL.Add(null); // 9 offer at a offer
            _arrayEL.Add(null); // 10 buying at a offer
            _arrayEL.Add(null); // 11 my order left (bid side)
            _arrayEL.Add(null); // 12 Others order left (bid side)
            _arrayEL.Add(null); // 13 in my order (left/ask side)
            _arrayEL.Add(null); // 14 on others order (left/ask side)
            _arrayEL.Add(null); // 15 my trading
            _arrayEL.Add(null); // 16 others trading
            _arrayEL.Add(null); // 17 my latest order
            _arrayEL.Add(null); // 18 others last order
            _arrayEL.Add(null); // 19 income RSK order
            _arrayEL.Add(null); // 20 outcome RSK order
            _arrayEL.Add(null); // 21 my profit trading (Long)
            _arrayEL.Add(null); // 22 my loss trading (Long)
            _arrayEL.Add(null); // 23 my profit trading (Short)
            _arrayEL.Add(null); // 24 my profit trading (Short)
            _arrayEL.Add(null); // 25 others profit trading (Long)
            _arrayEL.Add(null); // 26 others loss trading (Long)
            _arrayEL.Add(null); // 27 others profit trading (Short)
            _arrayEL.Add(null); // 28 others loss trading (Short)

            // Setting for detail chart
            _arrayEL.Add(this.cDetailSetting); //detail setting combine with shared value from std command

            // Setting for chart display
            _arrayEL.Add(null); // 29 display color of deep profit condition
            _arrayEL.Add(null); // 30 display color of profit condition,
            _arrayEL.Add(null); // 31 display color of deep loss condition
            _arrayEL.Add(this.cDisplaySetting); // 32 setting for display setting std

            // The array is delivered as the last event with a left-button, two-click
            // MouseEventArgs at 0,0; CreateArrayEventSetting builds the same layout for apply-all.
            this.m_evenHandle.FireEventLast(_arrayEL, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));

        }
        #endregion









        /// <summary>
        /// Loads all four editors from the current objects, visible or not; called from the Load
        /// handler so every editor starts in step with the objects.
        /// </summary>
        public void displayData()
        {
            this.chartAllSetting.loadDataFromObject(this.cAllSetting);
            this.chartStdSettingCom.loadDataFromObject(this.cStdSettingCom);
            this.chartStdDisplaySetting.loadDataFromObject(this.cDisplaySetting);
            this.chartColorpickerDetailSetting.loadDataFromObject(this.cDetailSetting, this.cStdSettingCom);
        }

        /// <summary>
        /// Refreshes only the editor now shown, found by name; with an empty panel nothing happens.
        /// The four checks are separate ifs, but because the names differ at most one matches.
        /// </summary>
        public void reloadData()
        {
            if (childPanel.Controls.Count > 0)
            {
                if (childPanel.Controls[0].Name == this.chartAllSetting.Name)
                {
                    this.chartAllSetting.loadDataFromObject(this.cAllSetting);
                }
                if (childPanel.Controls[0].Name == this.chartStdSettingCom.Name)
                {
                    this.chartStdSettingCom.loadDataFromObject(this.cStdSettingCom);
                }
                if (childPanel.Controls[0].Name == this.chartColorpickerDetailSetting.Name)
                {
                    this.chartColorpickerDetailSetting.loadDataFromObject(this.cDetailSetting, this.cStdSettingCom);
                }
                if (childPanel.Controls[0].Name == this.chartStdDisplaySetting.Name)
                {
                    this.chartStdDisplaySetting.loadDataFromObject(this.cDisplaySetting);
                }
            }
        }

        #region Load and update data
        /// <summary>
        /// Only swaps the four references; the editors show the new values after displayData or
        /// reloadData is called.
        /// </summary>
        public void loadData(cChartGeneralSetting cAllSetting,
                              cCharttdSettingCommon cStdSetting,
                              cChartDetailSetting cDetailSetting,
                              cChartstdDisplaySetting _cDisplaySetting)
        {
            this.cAllSetting = cAllSetting;
            this.cStdSettingCom = cStdSetting;
            this.cDetailSetting = cDetailSetting;
            this.cDisplaySetting = _cDisplaySetting;
        }

        /// <summary>
        /// Fills only the visible editor from the template with this ID; the setting objects are
        /// not changed until saveSettings or apply-all reads the editors back.
        /// </summary>
        public void updateTemplateByIDFromFile(string id)
        {
            TemplateSetting template = SettingTemplateXMLParsers.GetTemplateByID(id);
            if (childPanel.Controls.Count > 0)
            {
                if (childPanel.Controls[0].Name == this.chartAllSetting.Name)
                {
                    this.chartAllSetting.loadDataFromObject(template.GeneralSettings);
                }
                if (childPanel.Controls[0].Name == this.chartStdSettingCom.Name)
                {
                    this.chartStdSettingCom.loadDataFromObject(template.StandardSettingCommon);
                }
                if (childPanel.Controls[0].Name == this.chartColorpickerDetailSetting.Name)
                {
                    // The detail editor is loaded together with the template's common settings,
                    // mirroring how it is loaded from the live objects.
                    this.chartColorpickerDetailSetting.loadDataFromObject(template.DetailSettings, template.StandardSettingCommon);
                }
                if (childPanel.Controls[0].Name == this.chartStdDisplaySetting.Name)
                {
                    this.chartStdDisplaySetting.loadDataFromObject(template.ChartDisplaySetting);
                }

            }

        }
        #endregion


        #region Event Handler
        #region form
        /// <summary>
        /// Load: applies the workspace tooltip switch, marks every mainPanel child's Tag as false,
        /// fills all editors, and turns on owner drawing so ListBox_MeasureItem and
        /// ListBox_DrawItem take effect.
        /// </summary>
        void HRSFX072000_Load(object sender, EventArgs e)
        {
            this.Tooltip(Workspace.TooltipVisible);


            for (int i = 0; i < mainPanel.Controls.Count; i++)
            {
                // mainPanel_MouseMove unboxes Tag as bool, so each control needs a bool here; a
                // null Tag would throw there.
                mainPanel.Controls[i].Tag = false;
            }

            displayData();
            this.listBox1.SelectedIndex = 0;
            this.listBox1.DrawMode = DrawMode.OwnerDrawVariable;

            // v2.8.2 Start
            HRSFX002000.MakeValidFormLocation(this);
            // v2.8.2 End
        }
        #endregion

        #region listBox1_SelectedIndexChanged
        /// <summary>
        /// Runs in two steps: first copy turning points out of the editor being left, then remove
        /// the only child of childPanel and add the chosen editor at 0,0 with a recomputed panel
        /// size.
        /// </summary>
        void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = this.listBox1.SelectedIndex;

            if (this.childPanel.Controls.Count > 0)
            {
                // Same sync as in saveSettings, so switching between the common and detail editors
                // never loses turning-point edits made in the one being left.
                if (childPanel.Controls[0].Name == this.chartColorpickerDetailSetting.Name)
                {
                    this.chartStdSettingCom.TurningPointDown = this.chartColorpickerDetailSetting.TurningPointDown;
                    this.chartStdSettingCom.TurningPointUp = this.chartColorpickerDetailSetting.TurningPointUp;
                }
                else if (childPanel.Controls[0].Name == this.chartStdSettingCom.Name)
                {
                    this.chartColorpickerDetailSetting.TurningPointDown = this.chartStdSettingCom.TurningPointDown;
                    this.chartColorpickerDetailSetting.TurningPointUp = this.chartStdSettingCom.TurningPointUp;
                }
            }

            switch (i)
            {
                case 0:
                    if (this.childPanel.Controls.Count > 0)
                    {
                        this.childPanel.Controls.RemoveAt(0);
                    }
                    this.chartAllSetting.Location = new Point(0, 0);
                    this.chartAllSetting.Visible = true;
                    this.chartStdSettingCom.Visible = false;
                    this.chartColorpickerDetailSetting.Visible = false;
                    this.chartAllSetting.Size = this.childPanel.Size;


                    this.childPanel.Controls.Add(this.chartAllSetting);

                    # region 20101017 New parameters
                    // With designer values this is 131 + 432 + 119 - 120 - 140 = 422 wide and 5 +
                    // 393 - 10 = 388 high; the editor, anchored on all sides, follows the panel's
                    // new size.
                    this.childPanel.Width = childPanel.Location.X + btnSetDefault.Location.X + this.btnSetDefault.Width - listBox1.Width - 140;
                    this.childPanel.Height = childPanel.Location.Y + btnSetDefault.Location.Y - 10;
                    #endregion


                    break;
                case 1:
                    if (this.childPanel.Controls.Count > 0)
                    {
                        this.childPanel.Controls.RemoveAt(0);
                    }
                    this.chartStdSettingCom.Location = new Point(0, 0);
                    this.chartAllSetting.Visible = false;
                    this.chartStdSettingCom.Visible = true;
                    this.chartColorpickerDetailSetting.Visible = false;
                    this.chartStdSettingCom.Size = this.childPanel.Size;

                    this.childPanel.Controls.Add(this.chartStdSettingCom);

                    #region 20101017 New parameters
                    this.childPanel.Width = childPanel.Location.X + btnSetDefault.Location.X + this.btnSetDefault.Width - listBox1.Width - 140;
                    this.childPanel.Height = childPanel.Location.Y + btnSetDefault.Location.Y - 10;
                    #endregion
                    break;
                case 2:
                    if (this.childPanel.Controls.Count > 0)
                    {
                        this.childPanel.Controls.RemoveAt(0);
                    }
                    this.chartColorpickerDetailSetting.Location = new Point(0, 0);
                    this.chartAllSetting.Visible = false;
                    this.chartStdSettingCom.Visible = false;
                    this.chartColorpickerDetailSetting.Visible = true;
                    this.childPanel.Controls.Add(this.chartColorpickerDetailSetting);

                    #region 20101017 New parameters
                    this.childPanel.Width = childPanel.Location.X + btnSetDefault.Location.X +
                        this.btnSetDefault.Width - listBox1.Width - 140;
                    // Detail and display use 58 instead of 10, giving 5 + 393 - 58 = 340 high at
                    // designer layout; here the editor is sized after the panel, so it takes the
                    // new size directly.
                    this.childPanel.Height = childPanel.Location.Y + btnSetDefault.Location.Y - 58;
                    this.chartColorpickerDetailSetting.Size = this.childPanel.Size;
                    #endregion
                    break;
                case 3:
                    if (this.childPanel.Controls.Count > 0)
                    {
                        this.childPanel.Controls.RemoveAt(0);
                    }
                    this.chartStdDisplaySetting.Location = new Point(0, 0);

                    this.childPanel.Controls.Add(this.chartStdDisplaySetting);
                    #region 20101017 New parameters
                    this.childPanel.Width = childPanel.Location.X + btnSetDefault.Location.X + this.btnSetDefault.Width - listBox1.Width - 140;
                    // Same panel size as the detail case; the display editor is then set to that
                    // size.
                    this.childPanel.Height = childPanel.Location.Y + btnSetDefault.Location.Y - 58;
                    this.chartStdDisplaySetting.Size = this.childPanel.Size;
                    #endregion
                    break;
            }

            // Repaints the whole form so the list highlight and the mainPanel border are redrawn
            // after the swap.
            Refresh();
        }
        #endregion

        #region Chart setting

        #region button save click
        /// <summary>
        /// OK saves and closes; as AcceptButton it also runs when Enter is pressed.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            this.saveSettings();
            this.Close();
        }
        #endregion

        #region button set default setting click
        void btnSetDefault_Click(object sender, EventArgs e)
        {
            // Opens the default-setting dialog with this form passed in, centred on this form by
            // CommonUtility and owned by the topmost form.
            HRSFX032008 dialogSetDefaultData = new HRSFX032008(this);
            dialogSetDefaultData.StartPosition = FormStartPosition.Manual;
            //2012/04/19 For PC which has dual display setting 
            dialogSetDefaultData.Location = CommonUtility.GetCenterLocation(this, dialogSetDefaultData.Bounds);
            dialogSetDefaultData.ShowDialog(CommonUtility.GetTopMostForm(this));
            // A form shown with ShowDialog is not disposed on close, so it is disposed here
            // explicitly.
            dialogSetDefaultData.Dispose();
        }
        #endregion

        #region button apply  X 3 click
        /// <summary>
        /// Apply saves and fires the settings but leaves the dialog open for more edits.
        /// </summary>
        void btnApply_Click(object sender, EventArgs e)
        {
            this.saveSettings();
        }

        /// <summary>
        /// Closes without saving, so edits left in the editors never reach the setting objects; Esc
        /// does the same as CancelButton.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


        #region button apply to all click
        /// <summary>
        /// Applies the editors' values to every qualifying chart form, then closes; saveSettings is
        /// not called, so this dialog's own objects and m032002 are left unchanged.
        /// </summary>
        void btnApplyAll_Click(object sender, EventArgs e)
        {
            ApplyChartDesignSettingToAllChartOfOpeningTab();
            this.Close();
        }

        /// <summary>
        /// Walks every chart form in the current workspace and applies the design only to those the
        /// check below accepts.
        /// </summary>
        public void ApplyChartDesignSettingToAllChartOfOpeningTab()
        {
            foreach (HRSFX032000 hRSFX032000 in Workspace.Current.HRSFX032000Collection)
            {
                if (IsChartFormOpeningAndNotAttachedMinimized(hRSFX032000))
                {
                    ApplyChartDesignSetting(hRSFX032000);
                }
            }
        }


        private bool IsChartFormOpeningAndNotAttachedMinimized(HRSFX032000 chartForm)
        {
            // Accepted only when the form is open and either attached with a tab state other than
            // MINIMIZE, or detached with a window state other than Minimized.
            if (chartForm.FormState == Penguin.Forms.FormState.Open &&
                ((chartForm.IsAttached && chartForm.AttachedState != (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE) ||
                (chartForm.IsAttached == false && chartForm.WindowState != FormWindowState.Minimized)))
            {
                return true;
            }

            return false;
        }

        private void ApplyChartDesignSetting(HRSFX032000 hRSFX032000)
        {
            // Fresh objects are made for each chart form, so no two forms share setting instances.
            cChartGeneralSetting cChartGeneralSetting = new cChartGeneralSetting();
            cCharttdSettingCommon cCharttdSettingCommon = new cCharttdSettingCommon();
            cChartDetailSetting cChartDetailSetting = new cChartDetailSetting();
            cChartstdDisplaySetting cChartstdDisplaySetting = new cChartstdDisplaySetting();

            // Fills the fresh objects from the editors; each pass also repeats the turning-point
            // sync on the editors.
            SaveModifiedSettingsToObjects(cChartGeneralSetting, cCharttdSettingCommon, cChartDetailSetting, cChartstdDisplaySetting);

            ArrayList arrayEventSetting = CreateArrayEventSetting(cChartGeneralSetting, cCharttdSettingCommon, cChartDetailSetting, cChartstdDisplaySetting);

            // Fires the packed array through that chart form's own event hub, then passes the same
            // four objects to the form so its stored settings match what was fired.
            hRSFX032000.getEventCentral().FireEventLast(arrayEventSetting, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));

            hRSFX032000.UpdateFormChartSettingFromChartDesignSetting(cChartGeneralSetting, cCharttdSettingCommon, cChartDetailSetting, cChartstdDisplaySetting);
        }

        /// <summary>
        /// Same sequence as the middle of saveSettings but into the caller's objects; it also reads
        /// childPanel.Controls[0] and writes turning points between the editors.
        /// </summary>
        private void SaveModifiedSettingsToObjects(
            cChartGeneralSetting cChartGeneralSetting,
            cCharttdSettingCommon cCharttdSettingCommon,
            cChartDetailSetting cChartDetailSetting,
            cChartstdDisplaySetting cChartstdDisplaySetting
            )
        {
            chartAllSetting.saveDataToObject(cChartGeneralSetting);
            cChartGeneralSetting.transferData(cChartGeneralSetting);

            if (childPanel.Controls[0].Name == chartColorpickerDetailSetting.Name)
            {
                // bring the value of detail setting to
                chartStdSettingCom.TurningPointDown = chartColorpickerDetailSetting.TurningPointDown;
                chartStdSettingCom.TurningPointUp = chartColorpickerDetailSetting.TurningPointUp;
            }
            else if (childPanel.Controls[0].Name == chartStdSettingCom.Name)
            {
                chartColorpickerDetailSetting.TurningPointDown = chartStdSettingCom.TurningPointDown;
                chartColorpickerDetailSetting.TurningPointUp = chartStdSettingCom.TurningPointUp;
            }


            chartStdSettingCom.saveDataToObject(cCharttdSettingCommon);
            cCharttdSettingCommon.transferData(cCharttdSettingCommon);

            // Detail is saved with the freshly filled common object, so shared values come from
            // this pass and not from cStdSettingCom.
            chartColorpickerDetailSetting.saveDataToObject(cChartDetailSetting, cCharttdSettingCommon);
            cChartDetailSetting.transferData(cChartDetailSetting);

            chartStdDisplaySetting.saveDataToObject(cChartstdDisplaySetting);
            cChartstdDisplaySetting.transferData(cChartstdDisplaySetting);
        }

        /// <summary>
        /// Returns the same 36-entry layout as saveSettings, with general at 0, common at 1, detail
        /// at 31 and display at 35, and nulls in every other slot.
        /// </summary>
        private ArrayList CreateArrayEventSetting(
            cChartGeneralSetting cAllSetting,
            cCharttdSettingCommon cStdSettingCom,
            cChartDetailSetting cDetailSetting,
            cChartstdDisplaySetting cDisplaySetting
            )
        {
            ArrayList _arrayEL = new ArrayList();

            // Setting for chart all setting
            _arrayEL.Add(cAllSetting);

            // Setting for chart standard 
            _arrayEL.Add(cStdSettingCom);

            // Setting for the condition chart
            _arrayEL.Add(null);//0 row color everes
            _arrayEL.Add(null);// 1 alternation line
            _arrayEL.Add(null); // 2 only expo chart
            _arrayEL.Add(null); // 3 maximum value of chart
            _arrayEL.Add(null); // 4 minimum value of chart
            _arrayEL.Add(null); // 5 transform to log
            _arrayEL.Add(null); // 6 indication
            _arrayEL.Add(null); // 7 receiving bid
            _arrayEL.Add(null); // 8 sell at a bid
            _arrayEL.Add(null); // 9 offer at a offer
            _arrayEL.Add(null); // 10 buying at a offer
            _arrayEL.Add(null); // 11 my order left (bid side)
            _arrayEL.Add(null); // 12 Others order left (bid side)
            _arrayEL.Add(null); // 13 in my order (left/ask side)
            _arrayEL.Add(null); // 14 on others order (left/ask side)
            _arrayEL.Add(null); // 15 my trading
            _arrayEL.Add(null); // 16 others trading
            _arrayEL.Add(null); // 17 my latest order
            _arrayEL.Add(null); // 18 others last order
            _arrayEL.Add(null); // 19 income RSK order
            _arrayEL.Add(null); // 20 outcome RSK order
            _arrayEL.Add(null); // 21 my profit trading (Long)
            _arrayEL.Add(null); // 22 my loss trading (Long)
            _arrayEL.Add(null); // 23 my profit trading (Short)
            _arrayEL.Add(null); // 24 my profit trading (Short)
            _arrayEL.Add(null); // 25 others profit trading (Long)
            _arrayEL.Add(null); // 26 others loss trading (Long)
            _arrayEL.Add(null); // 27 others profit trading (Short)
            _arrayEL.Add(null); // 28 others loss trading (Short)

            // Setting for detail chart
            _arrayEL.Add(cDetailSetting); //detail setting combine with shared value from std command

            // Setting for chart display
            _arrayEL.Add(null); // 29 display color of deep profit condition
            _arrayEL.Add(null); // 30 display color of profit condition,
            _arrayEL.Add(null); // 31 display color of deep loss condition
            _arrayEL.Add(cDisplaySetting); // 32 setting for display setting std

            return _arrayEL;
        }
        #endregion
        #endregion

        #region panel menu
        /// <summary>
        /// Shows a button's tooltip from the panel's own mouse moves. Tag works as a flag: leaving
        /// a button hides the tip and sets Tag true, and entering it with Tag true shows the tip
        /// and sets it false, so the tip appears once per entry. mainPanel holds only btnSetDefault
        /// as a PCButton, and Load sets Tag false, so the first tip needs a move outside the button
        /// first.
        /// </summary>
        void mainPanel_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < mainPanel.Controls.Count; i++)
            {

                Control ctr = mainPanel.Controls[i];
                // Exact type match, so subclasses of PCButton are skipped; listBox1 and childPanel
                // are skipped as well.
                if (ctr.GetType() == typeof(PCButton))
                {
                    Rectangle rec = new Rectangle(ctr.Location.X, ctr.Location.Y, ctr.Width, ctr.Height);
                    if (rec.Contains(e.X, e.Y))
                    {
                        if ((bool)ctr.Tag)
                        {
                            // The text comes from toolTip but is shown by toolTipOnDisable, 15 px
                            // below the pointer; return stops checking any remaining controls for
                            // this move.
                            this.toolTipOnDisable.Show(toolTip.GetToolTip(ctr), mainPanel, e.X, e.Y + 15);
                            ctr.Tag = false;
                            return;
                        }
                    }
                    else
                    {
                        if ((bool)ctr.Tag == false)
                        {
                            this.toolTipOnDisable.Hide(mainPanel);
                            ctr.Tag = true;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel border round mainPanel: black for the dark theme, silver for the light
        /// theme, and none for any other theme.
        /// </summary>
        void mainPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

            #region new
            if (_theme == Themes.Dark)
            {
                ControlPaint.DrawBorder(e.Graphics, this.mainPanel.ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
            }
            else if (_theme == Themes.Light)
            {
                ControlPaint.DrawBorder(e.Graphics, this.mainPanel.ClientRectangle, Color.Silver, ButtonBorderStyle.Solid);
            }
            #endregion
        }
        #endregion

        #region list box
        private void ListBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Fixed 19 px per row; this only applies because Load switches the list to
            // OwnerDrawVariable.
            e.ItemHeight = 19;
        }
        #endregion


        #region form
        void HRSFX072000_Resize(object sender, EventArgs e)
        {
            this.Refresh();
        }
        #endregion

        #region ListBox_DrawItem
        /// <summary>
        /// Fills the row silver when it is the selected index and white otherwise, then draws its
        /// text in black 3 px below the row's top edge. The fill happens inside the loop over
        /// selected indices, so with no selection the row gets only its text.
        /// </summary>
        void ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            int index = e.Index;


            Graphics g = e.Graphics;

            foreach (int i in listBox1.SelectedIndices)
            {
                e.DrawBackground();
                if (index == i)
                {

                    g.FillRectangle(new SolidBrush(Color.Silver), e.Bounds);
                }
                else
                {
                    g.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                }
            }

            Font fon = listBox1.Font;
            Color fontColor = listBox1.ForeColor;
            string text = listBox1.Items[index].ToString();
            g.DrawString(text, fon, new SolidBrush(Color.Black), e.Bounds.X, e.Bounds.Y + 3);

            e.DrawFocusRectangle();
        }
        #endregion
        #endregion
        #region component
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        private ToolTip toolTip;
        private ToolTip toolTipOnDisable;
        /// <summary>
        /// formBackground holds the four bottom buttons and mainPanel; mainPanel holds childPanel,
        /// btnSetDefault and listBox1, which matters to mainPanel_MouseMove and mainPanel_Paint.
        /// </summary>
        private Panel formBackground;
        private PCButton btnApply;
        private PCButton btnCancel;
        private PCButton btnOk;
        private PCButton btnApplyAll;
        private Panel mainPanel;
        private Panel childPanel;
        private PCButton btnSetDefault;
        private PListBox listBox1;

        #region Dispose
        /// <summary>
        /// Releases the resources used by the form.
        /// </summary>
        /// <param name="disposing">
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes both tooltips, which were created inside it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Init
        /// <summary>
        /// Designer layout: the button texts set here are replaced by applyThemeAndLangauge. Enter
        /// and Esc map to OK and Cancel, the form cannot be made smaller than 500x410, and the
        /// list's DrawItem, MeasureItem and SelectedIndexChanged handlers are wired here, before
        /// the constructors add items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipOnDisable = new System.Windows.Forms.ToolTip(this.components);
            this.formBackground = new System.Windows.Forms.Panel();
            this.btnApply = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.btnOk = new Penguin.Controls.Components.PCButton();
            this.btnApplyAll = new Penguin.Controls.Components.PCButton();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.childPanel = new System.Windows.Forms.Panel();
            this.btnSetDefault = new Penguin.Controls.Components.PCButton();
            this.listBox1 = new Penguin.Controls.Components.PListBox();
            this.formBackground.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // formBackground
            // 
            this.formBackground.Controls.Add(this.btnApply);
            this.formBackground.Controls.Add(this.btnCancel);
            this.formBackground.Controls.Add(this.btnOk);
            this.formBackground.Controls.Add(this.btnApplyAll);
            this.formBackground.Controls.Add(this.mainPanel);
            this.formBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formBackground.Location = new System.Drawing.Point(0, 0);
            this.formBackground.Name = "formBackground";
            this.formBackground.Size = new System.Drawing.Size(570, 466);
            this.formBackground.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApply.Location = new System.Drawing.Point(326, 437);
            this.btnApply.Name = "btnApply";
            this.btnApply.ReadOnly = false;
            this.btnApply.Size = new System.Drawing.Size(75, 22);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(243, 437);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(160, 437);
            this.btnOk.Name = "btnOk";
            this.btnOk.ReadOnly = false;
            this.btnOk.Size = new System.Drawing.Size(75, 22);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApplyAll.BackColor = System.Drawing.Color.Transparent;
            this.btnApplyAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApplyAll.Location = new System.Drawing.Point(410, 437);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.ReadOnly = false;
            this.btnApplyAll.Size = new System.Drawing.Size(150, 22);
            this.btnApplyAll.TabIndex = 8;
            this.btnApplyAll.Text = "Ok";
            this.btnApplyAll.UseVisualStyleBackColor = true;
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.Controls.Add(this.childPanel);
            this.mainPanel.Controls.Add(this.btnSetDefault);
            this.mainPanel.Controls.Add(this.listBox1);
            this.mainPanel.Location = new System.Drawing.Point(6, 6);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(559, 424);
            this.mainPanel.TabIndex = 6;
            this.mainPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mainPanel_Paint);
            this.mainPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainPanel_MouseMove);
            // 
            // childPanel
            // 
            this.childPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.childPanel.Location = new System.Drawing.Point(131, 5);
            this.childPanel.Name = "childPanel";
            this.childPanel.Size = new System.Drawing.Size(428, 377);
            this.childPanel.TabIndex = 1;
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetDefault.Location = new System.Drawing.Point(432, 393);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.ReadOnly = false;
            this.btnSetDefault.Size = new System.Drawing.Size(119, 22);
            this.btnSetDefault.TabIndex = 7;
            this.btnSetDefault.Text = "Ok";
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.listBox1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 14;
            this.listBox1.Location = new System.Drawing.Point(5, 5);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(120, 410);
            this.listBox1.TabIndex = 0;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBox_DrawItem);
            this.listBox1.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ListBox_MeasureItem);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // HRSFX072000
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(570, 466);
            this.Controls.Add(this.formBackground);
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 410);
            this.Name = "HRSFX072000";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HRSFX072000";
            this.Load += new System.EventHandler(this.HRSFX072000_Load);
            this.Resize += new System.EventHandler(this.HRSFX072000_Resize);
            this.formBackground.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
