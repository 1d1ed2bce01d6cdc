/*
 * Shows a modal picker that lists setting templates in a tree and applies the chosen one to
 * whichever form opened it. Each constructor records one caller form and a mode, builds the
 * captions, loads three template lists and fills the tree from them. Selecting a leaf node stores
 * its template ID in _idTemplate and enables the apply buttons; the OK button or a double-click
 * passes that ID to ApplyingTemplate, which dispatches on the mode to the caller. From a chart
 * form, the extra panel's two check boxes and a multiple-chart button are shown, letting the same
 * template go to several open charts at once.
 */
#region using directives

using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.SettingTemplate;
using Penguin.Forms;
using Penguin.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ThemeResources = Penguin.AppCode.ThemeManager;

#endregion

namespace Penguin.Dialogs
{
    public partial class HRSFX032008 : MasterDialog
    {
        /// <summary>
        /// Picks which caller field ApplyingTemplate uses and how the layout and captions are set;
        /// the parameterless constructor leaves _mode at 0, which matches none of these values.
        /// </summary>
        private enum Mode
        {
            FromChart = 1,
            FromMain = 2,
            FromTechnicalSetting = 3,
            FromChartDesignSetting = 4
        }

        #region Fields

        /// <summary>
        /// Tooltip for the multiple-chart button, also used by the mouse-move handler to show tips
        /// over disabled controls.
        /// </summary>
        private System.Windows.Forms.ToolTip _fieldsTooltip;

        /// <summary>
        /// Control whose tooltip is currently shown by the mouse-move handler, or null once the
        /// pointer is over no child control.
        /// </summary>
        private System.Windows.Forms.Control _ctrlCurrentToolTipControl;
        private string _fixTemplateFolderName;
        private string _userTemplateFolderName;
        private string _defaultTemplateLabel;
        /// <summary>
        /// ID of the most recently selected or double-clicked template; read by ApplyingTemplate
        /// and the multiple-chart handler.
        /// </summary>
        private string _idTemplate;
        /// <summary>
        /// Reentrancy guard for ResizeLabel, set while it runs.
        /// </summary>
        private bool _mGrowing = false;
        private int _mode;

        private HRSFX032000 _frm032000;
        private HRSFX002000 _frm002000;
        private HRSFX032002 _frm032002;
        private HRSFX072000 _frm072000;

        /// <summary>
        /// Holds the last tree node built by PopulateTreeNodes or InitSettings.
        /// </summary>
        private TreeNode _childNode;

        private List<TemplateSetting> _fixTemplateList;
        private List<TemplateSetting> _userTemplateList;
        private List<TemplateSetting> _lastTemplateList;
        private const string TEMPLATE_FILE_PATH = @"TemplateSetting/SettingTemplate.xml";
        private const string TEMPLATE_NODE_NAME = "template";
        private const string NAME_TEMPLATE = "name";
        private const string INFO_TEMPLATE = "info";
        private const string DEFAULT_NODE_NAME = "name";

        #endregion

        #region Constructors

        /// <summary>
        /// Used without a caller form: _mode stays 0, so the general caption branch is taken,
        /// AdjustLayoutByMode is not called and ApplyingTemplate matches no case.
        /// </summary>
        public HRSFX032008()
        {

            InitializeComponent();
            _fieldsTooltip = new System.Windows.Forms.ToolTip();
            SetupTheme();
            setupControlsEN();
            LoadTemplateList();
            InitSettings();
            
        }

        /// <summary>
        /// Turns the multiple-chart tooltip on or off; an empty string clears the tip for that
        /// control.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            if (enable)
            {
                _fieldsTooltip.SetToolTip(btnApplyMultipleCharts, _rm.GetString("BTN_APPLY_TO_MULTIPLE_CHARTS_TOOLTIP", _culInfo));
            }
            else
            {
                _fieldsTooltip.SetToolTip(btnApplyMultipleCharts, "");
            }
        }
        
        /// <summary>
        /// For chart form
        /// </summary>
        public HRSFX032008(HRSFX032000 obj)
        {
            // The caller and mode are set before InitializeComponent and setupControlsEN because
            // setupControlsEN chooses the title and OK caption by _mode.
            _frm032000 = obj;
            _mode = (int)Mode.FromChart;
            InitializeComponent();
            SetupTheme();
            setupControlsEN();
            LoadTemplateList();
            InitSettings();
            // Runs last because it moves controls based on the sizes set in InitializeComponent.
            AdjustLayoutByMode();
        }

        /// <summary>
        /// For main form code
        /// </summary>
        public HRSFX032008(HRSFX002000 obj)
        {
            _frm002000 = obj;
            _mode = (int)Mode.FromMain;
            InitializeComponent();
            SetupTheme();
            setupControlsEN();
            LoadTemplateList();
            InitSettings();
            AdjustLayoutByMode();
        }

        /// <summary>
        /// For technical setting form
        /// </summary>
        public HRSFX032008(HRSFX032002 obj)
        {
            _frm032002 = obj;
            _mode = (int)Mode.FromTechnicalSetting;
            InitializeComponent();
            SetupTheme();
            setupControlsEN();
            LoadTemplateList();
            InitSettings();
            AdjustLayoutByMode();
        }

        /// <summary>
        /// For chart design form
        /// </summary>
        public HRSFX032008(HRSFX072000 obj)
        {
            _frm072000 = obj;
            _mode = (int)Mode.FromChartDesignSetting;
            InitializeComponent();
            SetupTheme();
            setupControlsEN();
            LoadTemplateList();
            InitSettings();
            AdjustLayoutByMode();
        }

        #endregion
        #region Methods

        /// <summary>
        /// Sets all localized captions from _rm for the current culture; also creates a new ToolTip
        /// each time it runs, replacing the one held in _fieldsTooltip.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            _fieldsTooltip = new System.Windows.Forms.ToolTip();
            // Only the main-form mode gets the alternate title and OK caption; every other mode,
            // including 0, uses the _1 resources.
            if (_mode == (int)Mode.FromMain)
            {
                this.Text = _rm.GetString("HRSFX032008_TITLE", _culInfo);
                button1.Text = _rm.GetString("HRSFX032008_BTN_2", _culInfo);
            }
            else
            {
                this.Text = _rm.GetString("HRSFX032008_TITLE_1", _culInfo);
                button1.Text = _rm.GetString("HRSFX032008_BTN_1", _culInfo);
            }

            label1.Text = _rm.GetString("HRSFX032008_LB_SELECT_TEMPLATE", _culInfo);
            button2.Text = _rm.GetString("TXT_CANCEL", _culInfo);

            // These folder names and the default suffix are read later by InitSettings and
            // PopulateTreeNodes, so this method must run before InitSettings.
            _fixTemplateFolderName = _rm.GetString("TXT_FIX_TEMPLATE_FOLDER", _culInfo);
            _userTemplateFolderName = _rm.GetString("TXT_USER_TEMPLATE_FOLDER", _culInfo);
            _defaultTemplateLabel = _rm.GetString("TXT_DEFAULT_TEMPLATE", _culInfo);

            btnApplyMultipleCharts.Text = _rm.GetString("BTN_APPLY_TO_MULTIPLE_CHARTS", _culInfo);
            chkNotApplyCurrency.Text = _rm.GetString("CHK_DISCARD_APPLY_CURRENCY", _culInfo);
            chkNotApplyFootType.Text = _rm.GetString("CHK_DISCARD_APPLY_FOOT_TYPE", _culInfo);

            button1.EnableFocus = true;
            button2.EnableFocus = true;
            btnApplyMultipleCharts.EnableFocus = true;

            _fieldsTooltip.SetToolTip(btnApplyMultipleCharts, _rm.GetString("BTN_APPLY_TO_MULTIPLE_CHARTS_TOOLTIP", _culInfo));
        }

        /// <summary>
        /// theme in here
        /// </summary>
        private void SetupTheme()
        {
            this.BackColor = ThemeResources.GetInstance().DIALOG_BACKGROUND_COLOR;
            label1.ForeColor = ThemeResources.GetInstance().DIALOG_LABEL_COLOR;
            lbTemplateInfo.ForeColor = ThemeResources.GetInstance().DIALOG_LABEL_COLOR;
            chkNotApplyCurrency.ForeColor = ThemeResources.GetInstance().DIALOG_LABEL_COLOR;
            chkNotApplyFootType.ForeColor = ThemeResources.GetInstance().DIALOG_LABEL_COLOR;
        }

        /// <summary>
        /// Builds the tree: a fixed folder node and a user folder node with their templates as
        /// children, then, if present, the first last-used template as a top-level node; OK stays
        /// disabled until a template is selected.
        /// </summary>
        private void InitSettings()
        {
            button1.Enabled = false;
            // Image 0 is the open folder and image 1 the closed folder; the expand and collapse
            // handlers switch folder nodes between them.
            ImageList imageList = new ImageList();
            imageList.Images.Add(Resources.folder_open);
            imageList.Images.Add(Resources.folder_close);
            treeViewTemplate.ImageList = imageList;
            TreeNode fixNode = new TreeNode(_fixTemplateFolderName); //Fix
            treeViewTemplate.Nodes.Add(fixNode);
            PopulateTreeNodes(_fixTemplateList, fixNode);

            TreeNode userNode = new TreeNode(_userTemplateFolderName); //User define
            treeViewTemplate.Nodes.Add(userNode);
            // An empty user list gives its folder node image index 100, the same index used for
            // template leaves, instead of a folder image.
            if (_userTemplateList != null && _userTemplateList.Count == 0)
            {
                userNode.ImageIndex = 100;
                userNode.SelectedImageIndex = 100;
            }
            PopulateTreeNodes(_userTemplateList, userNode);

            // Only the first entry of the last-used list is shown, added at the tree's top level
            // rather than under a folder.
            if (_lastTemplateList.Count > 0)
            {
                _childNode = new TreeNode();
                TemplateSetting template = _lastTemplateList[0];
                if (template.IsDefault)
                {
                    // A default template shows its name followed by the localized default label.
                    _childNode.Text = template.Name + _defaultTemplateLabel;                    
                }
                else
                {
                    _childNode.Text = template.Name;
                }
                
                _childNode.Tag = template;
                _childNode.ImageIndex = 100;
                _childNode.SelectedImageIndex = 100;
                treeViewTemplate.Nodes.Add(_childNode);
            }
            // Expanding happens before RegisterEvents, so the AfterExpand handler does not fire
            // for this initial expansion.
            treeViewTemplate.ExpandAll();

            RegisterEvents();
        }

        /// <summary>
        /// Adds one child node per template under the given folder node, tagging each with its
        /// TemplateSetting; the non-null Tag is what the selection and image handlers use to tell
        /// leaves from folders.
        /// </summary>
        private void PopulateTreeNodes(List<TemplateSetting> templateList, TreeNode node)
        {
            foreach (TemplateSetting template in templateList)
            {
                _childNode = new TreeNode();
                if (template.IsDefault)
                {
                    _childNode.Text = template.Name + _defaultTemplateLabel;
                }
                else
                {
                    _childNode.Text = template.Name;
                }
                _childNode.Tag = template;
                _childNode.ImageIndex = 100;
                _childNode.SelectedImageIndex = 100;
                node.Nodes.Add(_childNode);
            }
        }

        private void RegisterEvents()
        {
            treeViewTemplate.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTemplate_AfterCollapse);
            treeViewTemplate.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTemplate_AfterExpand);
        }

        /// <summary>
        /// Loads the three lists by type: 1 feeds the fixed folder, 2 the user folder and 3 the
        /// top-level last-used node.
        /// </summary>
        private void LoadTemplateList()
        {
            _fixTemplateList = new List<TemplateSetting>(SettingTemplateXMLParsers.GetListTemplateByType(1));
            _userTemplateList = new List<TemplateSetting>(SettingTemplateXMLParsers.GetListTemplateByType(2));
            _lastTemplateList = new List<TemplateSetting>(SettingTemplateXMLParsers.GetListTemplateByType(3));
        }

        /// <summary>
        /// The _mGrowing flag returns early if this is reentered while measuring; the finally block
        /// resets it even if measuring throws.
        /// </summary>
        private void ResizeLabel()
        {
            if (_mGrowing)
            {
                return;
            }
            try
            {
                _mGrowing = true;
                Size size = new Size(this.Width, int.MaxValue);
                size = TextRenderer.MeasureText(this.Text, this.Font, size, TextFormatFlags.WordBreak);
            }
            finally
            {
                _mGrowing = false;
            }
        }

        /// <summary>
        /// For every mode except FromChart, hides the options panel and multiple-chart button,
        /// shifts both buttons left and up, and shrinks the form to close the gap.
        /// </summary>
        private void AdjustLayoutByMode()
        {
            if (_mode != (int)Mode.FromChart)
            {
                pnOtherSetting.Visible = false;
                btnApplyMultipleCharts.Visible = false;
                // Example with designer values: the button width 156 halves to 78 and the panel
                // height is 43, so button1 moves from (209, 311) to (131, 268) and button2 from
                // (298, 311) to (220, 268).
                button1.Location = new System.Drawing.Point(button1.Location.X - btnApplyMultipleCharts.Width / 2, button1.Location.Y - pnOtherSetting.Height);
                button2.Location = new System.Drawing.Point(button2.Location.X - btnApplyMultipleCharts.Width / 2, button2.Location.Y - pnOtherSetting.Height);
                this.Height -= pnOtherSetting.Height;
            }
        }

        /// <summary>
        /// Hands _idTemplate to the caller chosen by _mode; chart and main modes read the
        /// template's ChartOtherConfig by ID first, while the two setting modes reload from file by
        /// ID.
        /// </summary>
        private void ApplyingTemplate()
        {
            switch (_mode)
            {
                case (int)Mode.FromChart:
                    if (_frm032000 != null)
                    {
                        var chartOtherSetting = SettingTemplateXMLParsers.GetTemplateByID(_idTemplate).ChartOtherConfig;
                        // Only the chart mode passes the two check boxes, letting the caller skip
                        // the template's currency and foot type.
                        _frm032000.loadTemplate(_idTemplate, chartOtherSetting, false, false, chkNotApplyCurrency.Checked, chkNotApplyFootType.Checked);
                    }
                    break;
                case (int)Mode.FromMain:
                    if (_frm002000 != null)
                    {
                        var chartOtherSetting = SettingTemplateXMLParsers.GetTemplateByID(_idTemplate).ChartOtherConfig;
                        _frm002000.ChartAdd(_idTemplate, chartOtherSetting);
                    }
                    break;
                case (int)Mode.FromTechnicalSetting:
                    if (_frm032002 != null)
                    {
                        _frm032002.UpdateTemplateByIdFromFile(_idTemplate);
                        _frm032002.DisplayData();
                    }
                    break;
                case (int)Mode.FromChartDesignSetting:
                    if (_frm072000 != null)
                    {
                        _frm072000.updateTemplateByIDFromFile(_idTemplate);
                    }
                    break;
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Applies first, then sets DialogResult to OK, which closes the modal dialog.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            ApplyingTemplate();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Leaf nodes carry a TemplateSetting in Tag; folder nodes have none, so selecting a folder
        /// clears the info text and disables both apply buttons.
        /// </summary>
        private void treeViewTemplate_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                _idTemplate = (e.Node.Tag as TemplateSetting).ID;
                string info = (e.Node.Tag as TemplateSetting).Info.Trim();
                var idx = info.IndexOf("[br]");
                if (idx != -1)
                {
                    // Insert places the line break before the marker, which stays in the text; for
                    // example "A[br]B" is shown as "A", a new line, then "[br]B".
                    lbTemplateInfo.Text = info.Insert(idx, Environment.NewLine);
                    button1.Enabled = true;
                    btnApplyMultipleCharts.Enabled = true;
                }
                else
                {
                    lbTemplateInfo.Text = info;
                    button1.Enabled = true;
                    btnApplyMultipleCharts.Enabled = true;
                }
            }
            else
            {
                lbTemplateInfo.Text = null;
                button1.Enabled = false;
                btnApplyMultipleCharts.Enabled = false;
            }
        }

        /// <summary>
        /// Only folder nodes, which have no Tag, switch to the open-folder image 0.
        /// </summary>
        private void treeViewTemplate_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.Tag == null)
            {
                e.Node.ImageIndex = 0;
                e.Node.SelectedImageIndex = 0;
            }
        }

        /// <summary>
        /// Folder nodes go back to the closed-folder image 1.
        /// </summary>
        private void treeViewTemplate_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.Tag == null)
            {
                e.Node.SelectedImageIndex = 1;
                e.Node.ImageIndex = 1;
            }
        }

        private void label2_FontChanged(object sender, System.EventArgs e)
        {
            ResizeLabel();
        }

        private void label2_SizeChanged(object sender, System.EventArgs e)
        {
            ResizeLabel();
        }

        private void label2_TextChanged(object sender, System.EventArgs e)
        {
            ResizeLabel();
        }

        /// <summary>
        /// Left double-click on a template leaf applies it and closes the dialog in one step;
        /// double-clicks on folders or with other buttons do nothing here.
        /// </summary>
        private void treeViewTemplate_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (e.Node.Tag != null)
                {
                    _idTemplate = (e.Node.Tag as TemplateSetting).ID;
                    // Unlike AfterSelect, the info is shown without trimming or marker handling.
                    lbTemplateInfo.Text = (e.Node.Tag as TemplateSetting).Info;
                    ApplyingTemplate();
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape cancels the dialog even while a child control
        /// has focus.
        /// </summary>
        private void HRSFX032008_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this != null)
                {
                    if (!this.IsDisposed)
                    {
                        DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                }
            }
        }
        #endregion

        #region Override method

        /// <summary>
        /// Draws three frames in the grid-line colour: an inner border inset 5 pixels that leaves a
        /// 35-pixel strip at the bottom, and boxes around the tree and the info label.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            Rectangle rect = this.ClientRectangle;
            // With the designer client size 425 by 336 the inner frame is at (5, 5) with width 415
            // and height 301.
            Rectangle innerRect = new Rectangle(5, 5, rect.Width - 10, rect.Height - 35);

            Graphics g = e.Graphics;
            Pen pn = new Pen(ThemeResources.GetInstance().GRID_LINE_COLOR, 1);
            g.DrawRectangle(pn, innerRect);

            // The info box is aligned to the tree's left edge and width and extends 3 pixels above
            // the label.
            Rectangle recLbTemplateInfo = new Rectangle(treeViewTemplate.Location.X - 1, lbTemplateInfo.Location.Y - 3, treeViewTemplate.Width + 1, lbTemplateInfo.Height + 1 + 3);
            Rectangle recLblBorder = new Rectangle(treeViewTemplate.Location.X - 1, treeViewTemplate.Location.Y - 1, treeViewTemplate.Width + 1, treeViewTemplate.Height + 1);

            g.DrawRectangle(pn, recLbTemplateInfo);
            g.DrawRectangle(pn, recLblBorder);
        }
        #endregion

        /// <summary>
        /// Hooks the panel border, multiple-chart click and mouse-move handlers here rather than in
        /// the designer, keeps the selection highlight visible when the tree loses focus and
        /// applies the workspace tooltip setting.
        /// </summary>
        private void HRSFX032008_Load(object sender, EventArgs e)
        {
            HRSFX002000.MakeValidFormLocation(this);
            pnOtherSetting.Paint += new PaintEventHandler(PnOtherSetting_Paint);
            btnApplyMultipleCharts.Click += new EventHandler(BtnApplyMultipleCharts_Click);
            treeViewTemplate.HideSelection = false;
            Tooltip(Workspace.TooltipVisible);
            this.MouseMove += HRSFX032008_MouseMove;
        }

        /// <summary>
        /// A disabled control gets no mouse messages, so the form watches movement itself and shows
        /// that control's tooltip at its lower-right corner for 5 seconds.
        /// </summary>
        private void HRSFX032008_MouseMove(object sender, MouseEventArgs e)
        {
            // GetChildAtPoint returns only direct children, so the check boxes inside the panel
            // are reported as the panel.
            Control ctrl = this.GetChildAtPoint(e.Location);
            if (ctrl != null)
            {
                if (!ctrl.Enabled)
                {
                    // The tip is shown once per visit; it is not shown again until the pointer
                    // leaves all child controls and resets the current control.
                    if (_ctrlCurrentToolTipControl == null)
                    {
                        string toolTipStr = _fieldsTooltip.GetToolTip(ctrl);
                        _fieldsTooltip.Show(toolTipStr, ctrl, ctrl.Width, ctrl.Height, 5000);
                        _ctrlCurrentToolTipControl = ctrl;
                    }
                }
            }
            else
            {
                if (_ctrlCurrentToolTipControl != null)
                {
                    _fieldsTooltip.Hide(_ctrlCurrentToolTipControl);
                }
                _ctrlCurrentToolTipControl = null;
            }
        }

        /// <summary>
        /// Opens a chart-picker dialog centred on this one, then applies the selected template to
        /// every open, undisposed chart form in all workspaces whose GUID was picked, using the
        /// same check box options as the chart mode.
        /// </summary>
        private void BtnApplyMultipleCharts_Click(object sender, EventArgs e)
        {
            using (ApplyTemplateMultipleCharts frm = new ApplyTemplateMultipleCharts())
            {
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = CommonUtility.GetCenterLocation(this, frm.Bounds);
                HRSFX002000.MakeValidFormLocation(frm);
                frm.ShowDialog(CommonUtility.GetTopMostForm(this));

                if (frm.DialogResult == DialogResult.OK)
                {
                    //set template on charts
                    foreach (Workspace ws in Workspace.Workspaces)
                    {
                        if ((ws.HRSFX032000Collection != null) && (ws.HRSFX032000Collection.Count > 0))
                        {
                            foreach (HRSFX032000 frmChart in ws.HRSFX032000Collection)
                            {
                                if ((frmChart != null) && (!frmChart.IsDisposed))
                                {
                                    if (frm.ListSelectedGuidID.Contains(frmChart.GUID))
                                    {
                                        // The template's other-chart settings are looked up again
                                        // for each matching chart.
                                        var chartOtherSetting = SettingTemplateXMLParsers.GetTemplateByID(_idTemplate).ChartOtherConfig;
                                        frmChart.loadTemplate(_idTemplate, chartOtherSetting, false, false, chkNotApplyCurrency.Checked, chkNotApplyFootType.Checked); 
                                    }
                                }
                            }
                        }
                    }
                }
                frm.Dispose();
            }
            // Returns focus to the tree after the picker closes.
            treeViewTemplate.Focus();
        }

        /// <summary>
        /// Draws a solid one-pixel border in the dialog border colour around the options panel's
        /// client area.
        /// </summary>
        private void PnOtherSetting_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics,
                             ((Panel)sender).ClientRectangle, ThemeResources.GetInstance().DIALOG_BORDER_COL,
                             ButtonBorderStyle.Solid);
        }
    }
}
