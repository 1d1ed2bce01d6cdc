/*
 * Runs a modal dialog for managing chart templates in three groups (fixed, user and last closed
 * chart), each shown as a folder in a tree. The constructor loads the three lists from
 * SettingTemplateXMLParsers and builds folder and leaf nodes whose Tag holds the TemplateSetting.
 * It marks the current default by appending a localized suffix to that node's text. Button
 * handlers for set-default, rename, move, delete, import and export change _userTemplateList and
 * the tree together, then write the list back through
 * SettingTemplateXMLParsers.UpdateTemplateList. Nodes are matched to list items by display text
 * with the suffix stripped, so tree text and template names must stay in step.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls.Components;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using Penguin.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Dialogs
{
    /// <summary>
    /// Every resource lookup passes _culInfo, which is not declared in this class and so comes from
    /// MasterDialog; Tooltip and setupControlsEN override members of that base.
    /// </summary>
    public class HRSFX031000 : MasterDialog
    {
        /// <summary>
        /// Lists filled by LoadTemplateList from template types 1, 2 and 3. Only the user list
        /// gains, loses, reorders or renames items here, but IsDefault flags are changed in both
        /// the fixed and the user list.
        /// </summary>
        private List<TemplateSetting> _fixTemplateList;
        private List<TemplateSetting> _userTemplateList;
        private List<TemplateSetting> _lastTemplateList;
        /// <summary>
        /// ID of the template currently shown as default, or an empty string when no item in either
        /// list has IsDefault set. CheckDefaultNode and CheckDefaultNodeById compare against it,
        /// and changeNodeName passes it to the store.
        /// </summary>
        private string _IdDefault;
        private const string LAST_CHART_ID = "Template_0003";
        /// <summary>
        /// Set by btnSetDefault_Click to the node just made default; the constructor first gives it
        /// a detached node whose text is the default template's name.
        /// </summary>
        private TreeNode m_DefaultNode;
        private const string TEMPLATE_NODE_NAME = "template";
        private const string NAME_TEMPLATE = "name";
        private const string INFO_TEMPLATE = "info";
        private const string DEFAULT_NODE_NAME = "name";
        /// <summary>
        /// Disabled button whose reason tooltip panel1_MouseMove is showing, or null. While it is
        /// set, further mouse moves over a disabled button do not show the tooltip again.
        /// </summary>
        private Control _currentToolTipControl;
        private IContainer components;
        private PCButton btnClose;
        private Label lbListTemplate;
        private PCButton btnSetDefault;
        private PCButton btnMoveDown;
        private PCButton btnMoveUp;
        private PCButton btnRename;
        private PCButton btnDelete;
        private PCButton btnExport;
        private PCButton btnImport;
        private CustomTreeView.TemplateTree treeViewTemplate;
        private ToolTip toolTip1;
        private Panel panel1;
        private Label lbTemplateInfo;
        /// <summary>
        /// _rm supplies the folder captions and the default suffix, _rm2 this dialog's own texts,
        /// and _rm3 shared button and message texts.
        /// </summary>
        private System.Resources.ResourceManager _rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032008));
        private System.Resources.ResourceManager _rm2 = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX031000));
        private System.Resources.ResourceManager _rm3 = new System.Resources.ResourceManager(typeof(CMTXT));
        /// <summary>
        /// Localized suffix appended to the default node's text, filled by initVarible. Wherever
        /// node text is turned back into a template name, this suffix is removed with Replace
        /// before matching.
        /// </summary>
        private string DEFAULT_STRING = "";
        private string FIXED_FOLDER_STRING = "";
        private string USER_FOLDER_STRING = "";
        private string LAST_CHART_CLOSE_STRING = "";
        public HRSFX031000()
        {
            InitializeComponent();
            btnExport.Click += BtnExport_Click;
            btnImport.Click += BtnImport_Click;
            // Order matters: initVarible must run before the tree is built because the folder
            // captions and DEFAULT_STRING come from it, and LoadTemplateList must run before the
            // loops below read the three lists.
            setupControlsEN();
            initVarible();
            init();
            LoadTemplateList();
            treeViewTemplate.HideSelection = false;
            // Image 0 is the closed folder and image 1 the open folder; the expand and collapse
            // handlers switch folder nodes between these two indexes.
            ImageList imlist = new ImageList();
            imlist.Images.Add(Resources.folder_close);
            imlist.Images.Add(Resources.folder_open);
            treeViewTemplate.ImageList = imlist;
            TreeNode fixTemplate = new TreeNode();
            // Nodes are told apart by these Name strings, not by type. CheckNodeType and every
            // Nodes.Find call rely on the exact same strings.
            fixTemplate.Name = "TemplateTreeView.FixTemplateFolder";
            fixTemplate.Text = FIXED_FOLDER_STRING;
            treeViewTemplate.Nodes.Add(fixTemplate);
            TreeNode userTemplate = new TreeNode();
            userTemplate.Name = "TemplateTreeView.UserTemplateFolder";
            userTemplate.Text = USER_FOLDER_STRING;
            treeViewTemplate.Nodes.Add(userTemplate);

            TreeNode node;
            // The last-chart folder is added only when type-3 templates exist. It gets no
            // children, and selecting it shows the Info of the type-3 template with ID
            // Template_0003.
            if (_lastTemplateList.Count > 0)
            {
                TreeNode lastChat = new TreeNode();
                lastChat.Name = "TemplateTreeView.LastChartClosedFolder";
                lastChat.Text = LAST_CHART_CLOSE_STRING;
                lastChat.ImageIndex = 100;
                lastChat.SelectedImageIndex = 100;
                treeViewTemplate.Nodes.Add(lastChat);
            }

            node = new TreeNode();
            // An empty user folder gets image index 100, the same index as leaves; deleteNode does
            // the same when the last user template is removed.
            if (_userTemplateList.Count == 0)
            {
                userTemplate.ImageIndex = 100;
                userTemplate.SelectedImageIndex = 100;
            }
            // Each leaf keeps its TemplateSetting in Tag. BtnExport_Click reads the ID from Tag,
            // while most other handlers look the template up by node text instead.
            foreach (TemplateSetting item in _userTemplateList)
            {
                node = new TreeNode();
                node.Name = "TemplateTreeView.UserTemplate";
                node.Text = item.Name;
                node.Tag = item;
                node.ImageIndex = 100;
                node.SelectedImageIndex = 100;
                userTemplate.Nodes.Add(node);
            }

            foreach (TemplateSetting item in _fixTemplateList)
            {
                node = new TreeNode();
                node.Name = "TemplateTreeView.FixTemplate";
                node.Text = item.Name;
                node.Tag = item;
                node.ImageIndex = 100;
                node.SelectedImageIndex = 100;
                fixTemplate.Nodes.Add(node);
            }

            // Both lookups search the user list before the fixed list and take the first IsDefault
            // item, so a user default wins over a fixed one. Example: user "A" and fixed "B" both
            // flagged gives def "A" and A's ID. _IdDefault must be set before the next call, which
            // reads it to choose the folder to search.
            string def = GetDefaultTemplateFromList(_userTemplateList, _fixTemplateList);
            _IdDefault = GetIdDefaultTemplateFromList(_userTemplateList, _fixTemplateList);
            SetDefaultTemplateNameOnTreeView(def);

            m_DefaultNode = new TreeNode();
            m_DefaultNode.Text = def;
            // Folders start expanded so every template is visible when the dialog opens.
            treeViewTemplate.ExpandAll();

            registerEvent();
        }
       
        private void BtnImport_Click(object sender, EventArgs e)
        {
            using OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Constants.Settings.LocalApplicationData;
            // FilterIndex is 1-based, so 2 preselects the second description/pattern pair in the
            // localized filter string.
            openFileDialog.Filter = _rm2.GetString("hrsfx031000.file_filter_import", _culInfo);
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string errorMsg = "";
                // OpenZipFile reports failure only through errorMsg, so an empty message counts as
                // success. The name stored in the imported template is then offered as its name in
                // processSaveNew.
                TemplateSetting template = CommonUtility.OpenZipFile<TemplateSetting>(openFileDialog.FileName, out errorMsg);
                if (string.IsNullOrEmpty(errorMsg))
                {
                    processSaveNew(template, template.Name);
                }
                else
                {
                    // On failure the error text is shown in an HRSFX031002 dialog titled with the
                    // import_template string; export failures use the same title.
                    ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX031000));
                    string T = rm.GetString("hrsfx031000.import_template", _culInfo);
                    using HRSFX031002 HRSFX031002 = new HRSFX031002();
                    HRSFX031002.AutoDesign = true;
                    HRSFX031002.Text = T;
                    HRSFX031002.TextContent = errorMsg;
                    HRSFX031002.StartPosition = FormStartPosition.CenterScreen;
                    HRSFX031002.ShowDialog();
                }
            }
        }
       
        /// <summary>
        /// Gives the template a new ID, then adds it or resolves a name clash with a user template.
        /// On a clash HRSFX031003 asks first. OK replaces the existing item in place, keeping its
        /// list position and IsDefault flag and moving _IdDefault to the new ID if the old one was
        /// default. Any other result opens HRSFX031001 for another name, and the template is added
        /// only if that dialog returns OK.
        /// </summary>
        private void processSaveNew(TemplateSetting template, string name)
        {
            string ID = SettingTemplateXMLParsers.CreateNextTemplateID();
            template.ID = ID;
            template.Name = name;

            // The {Symbol} placeholder in Info is replaced with the SymbolText of the first entry
            // in CurencyPairs.Instance().Current, so the stored text names a concrete symbol.
            if (template.Info.Contains("{Symbol}"))
            {
                CURRENCYPAIR currency = CurencyPairs.Instance().Current[0];
                template.Info = template.Info.Replace("{Symbol}", currency.SymbolText);
            }

            // Names are compared with ==, which is ordinal and case-sensitive, so "Layout" and
            // "layout" do not count as duplicates.
            TemplateSetting existItem = _userTemplateList.Find(delegate (TemplateSetting item) { return item.Name == name; });
            if (existItem != null)
            {
                using HRSFX031003 HRSFX031003 = new HRSFX031003();
                HRSFX031003.TextButtonOK = _rm3.GetString("cmtxt_cmmsg.c00001", _culInfo);
                HRSFX031003.TextButtonCancel = _rm3.GetString("cmtxt_cmmsg.c00002", _culInfo);
                HRSFX031003.TextContent = string.Format(_rm2.GetString("hrsfx031000.dupli_template", _culInfo), Environment.NewLine);
                HRSFX031003.Text = _rm2.GetString("hrsfx031000.duplicate_msg_dlg_title", _culInfo);
                HRSFX031003.StartPosition = FormStartPosition.Manual;
                HRSFX031003.Location = CommonUtility.GetCenterLocation(this, HRSFX031003.Bounds);
                HRSFX002000.MakeValidFormLocation(HRSFX031003);
                HRSFX031003.ShowDialog(Workspace.Parent as IWin32Window);

                if (HRSFX031003.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    template.IsDefault = existItem.IsDefault;
                    _userTemplateList[_userTemplateList.IndexOf(existItem)] = template;
                    if (existItem.ID.Equals(_IdDefault))
                    {
                        _IdDefault = template.ID;
                    }

                    // The application-wide ChartTemplateSettings list is updated as well: the
                    // entry with the old name is removed and a clone of the new template is
                    // inserted at the same index. When no entry matches, IndexOf gives -1 and
                    // nothing is inserted.
                    TemplateSetting removeItem = PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Find(
                        delegate (TemplateSetting item) { return item.Name == existItem.Name; });
                    int indexOfRemove = PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.IndexOf(removeItem);
                    PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Remove(removeItem);

                    if (indexOfRemove >= 0)
                    {
                        PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Insert(indexOfRemove, template.CloneMe());
                    }

                    // Only the first user-folder node whose text equals the name is retargeted to
                    // the new template; the method returns as soon as it is found.
                    foreach (TreeNode nodee in this.treeViewTemplate.Nodes.Find("TemplateTreeView.UserTemplateFolder", false)[0].Nodes)
                    {
                        if (nodee.Text.Equals(name))
                        {
                            nodee.Text = template.Name;
                            nodee.Tag = template;
                            return;
                        }
                    }
                }
                else
                {
                    HRSFX031003.Dispose();
                    ResourceManager rm = new ResourceManager(typeof(CMTXT));
                    using HRSFX031001 HRSFX031001 = new HRSFX031001(1);
                    HRSFX031001.ButtonChangeText = rm.GetString("cmtxt_button.c00001", _culInfo);
                    HRSFX031001.ButtonCancelText = rm.GetString("cmtxt_button.c00002", _culInfo);
                    HRSFX031001.ShowTextAction = true;
                    HRSFX031001.Text = _rm2.GetString("hrsfx031001.addToMyLayout", _culInfo);
                    HRSFX031001.TextAction = _rm2.GetString("hrsfx031001.addToMyLayout", _culInfo);
                    // The rename dialog starts with an empty name and receives the current user
                    // list. Only TextName is read back, and only when the result is OK.
                    HRSFX031001.TextName = "";
                    HRSFX031001.UserTemplate = _userTemplateList;
                    HRSFX031001.Size = new System.Drawing.Size(194, 120);
                    HRSFX031001.StartPosition = FormStartPosition.Manual;
                    HRSFX031001.Location = CommonUtility.GetCenterLocation(this, HRSFX031001.Bounds);
                    HRSFX002000.MakeValidFormLocation(HRSFX031001);
                    HRSFX031001.ShowDialog(Workspace.Parent as IWin32Window);
                    if (HRSFX031001.DialogResult == DialogResult.OK)
                    {
                        template.Name = HRSFX031001.TextName;
                        AddTemplate(template);
                    }
                    HRSFX031001.Dispose();
                }
            }
            else
            {
                AddTemplate(template);
            }
        }

        /// <summary>
        /// Keeps three views in step: a clone goes into the application-wide ChartTemplateSettings,
        /// while the original object goes into _userTemplateList and into the Tag of a new leaf
        /// under the user folder.
        /// </summary>
        private void AddTemplate(TemplateSetting template)
        {
            PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Add(template.CloneMe());
            _userTemplateList.Add(template);
            if (this.treeViewTemplate != null)
            {
                TreeNode node = new TreeNode();
                node.Name = "TemplateTreeView.UserTemplate";
                node.Text = template.Name;
                node.Tag = template;
                node.ImageIndex = 100;
                node.SelectedImageIndex = 100;
                this.treeViewTemplate.Nodes.Find("TemplateTreeView.UserTemplateFolder", false)[0].Nodes.Add(node);
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            // The template comes from the selected node's Tag. Export is enabled only for
            // user-template nodes, in treeViewTemplate_AfterSelect.
            TemplateSetting item = this.treeViewTemplate.SelectedNode.Tag as TemplateSetting;
            string name = item.Name;
            string Id = item.ID;
            if (Id != null)
            {
                using SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = CommonUtility.ToValidFileName(name);
                saveFileDialog1.DefaultExt = ".mylayout";
                saveFileDialog1.Filter = _rm2.GetString("hrsfx031000.file_filter", _culInfo);
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.InitialDirectory = Constants.Settings.LocalApplicationData;

                if (DialogResult.Cancel == saveFileDialog1.ShowDialog())
                {
                    return;
                }
                else
                {
                    // The template is fetched again by ID through GetTemplateByID rather than
                    // taken from Tag. IsDefault is set false on that fetched object before it is
                    // passed to SaveZipFile.
                    TemplateSetting template = SettingTemplateXMLParsers.GetTemplateByID(Id);
                    if (template != null)
                    {
                        template.IsDefault = false;
                        string errMsg = "";
                        // SaveZipFile returns false and fills errMsg on failure; that message is
                        // shown in the HRSFX031002 dialog.
                        if (!CommonUtility.SaveZipFile(template, saveFileDialog1.FileName, out errMsg))
                        {
                            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX031000));
                            string T = rm.GetString("hrsfx031000.import_template", _culInfo);
                            using (HRSFX031002 HRSFX031002 = new HRSFX031002())
                            {
                                HRSFX031002.AutoDesign = true;
                                HRSFX031002.Text = T;
                                HRSFX031002.TextContent = errMsg;
                                HRSFX031002.StartPosition = FormStartPosition.CenterScreen;
                                HRSFX031002.ShowDialog();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Also switches this dialog's own toolTip1, so its tooltips follow the same on/off setting
        /// as the base class.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);

            toolTip1.Active = enable;
        }

        /// <summary>
        /// Sets every caption from _rm2 for the current _culInfo; btnClose gets the same close_base
        /// text twice.
        /// </summary>
        private void init()
        {
            Text = _rm2.GetString("hrsfx031000.title", _culInfo);
            lbListTemplate.Text = _rm2.GetString("hrsfx031000.listTpl_msg", _culInfo);
            btnClose.Text = _rm2.GetString("hrsfx031000.close_base", _culInfo);
            btnSetDefault.Text = _rm2.GetString("hrsfx031000.setTplDefault", _culInfo);
            btnRename.Text = _rm2.GetString("hrsfx031000.rename", _culInfo);
            btnMoveDown.Text = _rm2.GetString("hrsfx031000.moveDown", _culInfo);
            btnMoveUp.Text = _rm2.GetString("hrsfx031000.moveup", _culInfo);
            btnDelete.Text = _rm2.GetString("hrsfx031000.delete", _culInfo);
            btnClose.Text = _rm2.GetString("hrsfx031000.close_base", _culInfo);
            btnExport.Text = _rm2.GetString("hrsfx031000.export", _culInfo);
            btnImport.Text = _rm2.GetString("hrsfx031000.import", _culInfo);
        }

        private void registerEvent()
        {
        }

        /// <summary>
        /// Removes user template m_Id from the list, the store and the tree. If it is the current
        /// default, the first fixed template becomes default first: flags are reset in both lists,
        /// _IdDefault moves, the first fixed node gets the suffix, and the store is updated with
        /// that ID. Afterwards the selection is cleared and every item button is disabled.
        /// </summary>
        private void deleteNode(string m_Id)
        {
            if (CheckDefaultNodeById(m_Id))
            {
                SetDefaultToList(_fixTemplateList[0].ID, _fixTemplateList);
                SetUnDefaultToList(_userTemplateList);
                _IdDefault = _fixTemplateList[0].ID;

                TreeNode node = this.treeViewTemplate.Nodes.Find("TemplateTreeView.FixTemplateFolder", false)[0].Nodes[0];
                SetDefaultTemplateNameOnTreeView(node.Text);

                SettingTemplateXMLParsers.UpdateTemplateList(_fixTemplateList[0].ID, _userTemplateList);
            }
            foreach (TemplateSetting item in _userTemplateList)
            {
                if (item.ID.Equals(m_Id))
                {
                    // The list is changed inside foreach only right before break, so the
                    // enumerator never advances after the change.
                    _userTemplateList.Remove(item);
                    break;
                }
            }
            SettingTemplateXMLParsers.DeleteUserTemplate(m_Id);
            // The default ID saved here is read back from the store rather than taken from
            // _IdDefault.
            SettingTemplateXMLParsers.UpdateTemplateList(SettingTemplateXMLParsers.GetDefaultTemplateId(), _userTemplateList);
            try
            {
                // AfterSelect is unhooked while the selected node is removed, so the change of
                // selection caused by the removal does not run the selection handler; the handler
                // is attached again afterwards.
                this.treeViewTemplate.AfterSelect -= new TreeViewEventHandler(treeViewTemplate_AfterSelect);
                // The node removed is the current selection, not a node found by m_Id; every
                // caller computes m_Id from the selected node's text, so both refer to the same
                // template.
                this.treeViewTemplate.Nodes.Remove(this.treeViewTemplate.SelectedNode);
                this.treeViewTemplate.AfterSelect += new TreeViewEventHandler(treeViewTemplate_AfterSelect);
            }
            catch (Exception e)
            {
                // An exception here is only shown in a message box; the list and store changes
                // made above stay in place.
                MessageBox.Show(e.Message);
            }

            if (_userTemplateList.Count == 0)
            {
                TreeNode node = this.treeViewTemplate.Nodes.Find("TemplateTreeView.UserTemplateFolder", false)[0];
                node.ImageIndex = 100;
                node.SelectedImageIndex = 100;
            }

            treeViewTemplate.SelectedNode = null;

            btnSetDefault.Enabled = false;
            btnRename.Enabled = false;
            btnMoveDown.Enabled = false;
            btnMoveUp.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;
        }

        /// <summary>
        /// Renames the selected node and the matching user template, keeping the suffix if the node
        /// had it. Example: with DEFAULT_STRING "*", node "A*" renamed from "A" to "B" becomes
        /// "B*". The ID is looked up by the old name before RenameTemplateToListById changes it, so
        /// that order is required.
        /// </summary>
        private void changeNodeName(string strSource, string strNew)
        {
            if (treeViewTemplate.SelectedNode.Text.Equals(strSource + DEFAULT_STRING))
            {
                treeViewTemplate.SelectedNode.Text = strNew + DEFAULT_STRING;
            }
            else
            {
                treeViewTemplate.SelectedNode.Text = strNew;
            }
            string Id = GetIdByNameFromList(strSource.Replace(DEFAULT_STRING, ""), _userTemplateList);
            RenameTemplateToListById(Id, strNew, _userTemplateList);

            // IDs do not change on rename, so _IdDefault is still the correct default to save.
            SettingTemplateXMLParsers.UpdateTemplateList(_IdDefault, _userTemplateList);

            treeViewTemplate.SelectedNode = null;
            btnSetDefault.Enabled = false;
            btnRename.Enabled = false;
            btnMoveDown.Enabled = false;
            btnMoveUp.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;
        }

        /// <summary>
        /// Applies ThemeManager colours to the form and labels, and sets EnableFocus on each
        /// PCButton; the constructor calls it before init.
        /// </summary>
        protected override void setupControlsEN()
        {
            BackColor = ThemeManager.GetInstance().BackColor;
            lbTemplateInfo.ForeColor = ThemeManager.GetInstance().ForeColor;
            lbListTemplate.ForeColor = ThemeManager.GetInstance().ForeColor;

            btnSetDefault.EnableFocus = true;
            btnRename.EnableFocus = true;
            btnMoveDown.EnableFocus = true;
            btnMoveUp.EnableFocus = true;
            btnDelete.EnableFocus = true;
            btnClose.EnableFocus = true;
            btnExport.EnableFocus = true;
            btnImport.EnableFocus = true;
        }

        /// <summary>
        /// Only Close and Import start enabled; the other buttons need a selected template, which
        /// treeViewTemplate_AfterSelect enables by node type.
        /// </summary>
        private  void TemplateManagementDlg_Load(object sender, EventArgs e)
        {
            btnSetDefault.Enabled = false;
            btnDelete.Enabled = false;
            btnMoveDown.Enabled = false;
            btnMoveUp.Enabled = false;
            btnRename.Enabled = false;
            btnClose.Enabled = true;
            btnExport.Enabled = false;
            btnImport.Enabled = true;

            // Adjusts the dialog's location through HRSFX002000.MakeValidFormLocation once it has
            // loaded.
            HRSFX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// Sets the buttons and info text from the node type. Fixed templates allow only
        /// set-default; user templates allow every action; folders and the last-chart folder allow
        /// none. Info is found by stripped node text in the matching list, or by ID for the
        /// last-chart folder.
        /// </summary>
        private void treeViewTemplate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_NodeType type = CheckNodeType(this.treeViewTemplate, e.Node);
            string detail = "";
            if (type == m_NodeType.LastChart)
            {
                btnSetDefault.Enabled = false;
                btnDelete.Enabled = false;
                btnMoveDown.Enabled = false;
                btnMoveUp.Enabled = false;
                btnRename.Enabled = false;
                btnExport.Enabled = false;
                btnClose.Enabled = true;
                detail = GetDetailFromListById(_lastTemplateList, "Template_0003");
            }
            else if (type == m_NodeType.FixedTemplate)
            {
                btnSetDefault.Enabled = true;
                btnDelete.Enabled = false;
                btnMoveDown.Enabled = false;
                btnMoveUp.Enabled = false;
                btnRename.Enabled = false;
                btnExport.Enabled = false;
                detail = GetDetailFromListByName(_fixTemplateList, e.Node.Text.Replace(DEFAULT_STRING, ""));
            }
            else if (type == m_NodeType.UserTemplate)
            {
                btnClose.Enabled = true;
                btnDelete.Enabled = true;
                btnMoveDown.Enabled = true;
                btnMoveUp.Enabled = true;
                btnSetDefault.Enabled = true;
                btnRename.Enabled = true;
                btnExport.Enabled = true;
                detail = GetDetailFromListByName(_userTemplateList, e.Node.Text.Replace(DEFAULT_STRING, ""));
            }
            else if (type == m_NodeType.FolderFixedTemplate)
            {
                lbTemplateInfo.Text = "";
                btnSetDefault.Enabled = false;
                btnRename.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
                btnDelete.Enabled = false;
                btnExport.Enabled = false;
                detail = "";
            }
            else if (type == m_NodeType.FolderUserTemplate)
            {
                lbTemplateInfo.Text = "";
                btnSetDefault.Enabled = false;
                btnRename.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
                btnDelete.Enabled = false;
                btnExport.Enabled = false;
                detail = "";
            }

            // For display, {Symbol} is replaced with the fixed text XAUUSD, whereas processSaveNew
            // uses the current pair's symbol when saving.
            if (detail.Contains("{Symbol}"))
            {
                detail = detail.Replace("{Symbol}", "XAUUSD");
            }

            lbTemplateInfo.Text = detail;
        }

        /// <summary>
        /// Expanding clears the info label and disables the item buttons, since the selected node
        /// may become hidden; the folder switches to image 1, the open folder.
        /// </summary>
        private void treeViewTemplate_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            lbTemplateInfo.Text = "";
            btnSetDefault.Enabled = false;
            btnRename.Enabled = false;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnDelete.Enabled = false;

            e.Node.ImageIndex = 1;
            e.Node.SelectedImageIndex = 1;
        }

        /// <summary>
        /// Collapsing clears the info label and disables the item buttons, Export included; the
        /// folder switches to image 0, the closed folder.
        /// </summary>
        private void treeViewTemplate_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            lbTemplateInfo.Text = "";
            btnSetDefault.Enabled = false;
            btnRename.Enabled = false;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;

            e.Node.ImageIndex = 0;
            e.Node.SelectedImageIndex = 0;
        }

        /// <summary>
        /// Repeats the BeforeCollapse work after the collapse completes, so the same state holds
        /// when a collapse changes the selection.
        /// </summary>
        private void treeViewTemplate_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            lbTemplateInfo.Text = "";
            btnSetDefault.Enabled = false;
            btnRename.Enabled = false;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;

            e.Node.ImageIndex = 0;
            e.Node.SelectedImageIndex = 0;
        }

        /// <summary>
        /// Repeats the BeforeExpand work after the expand completes, and also disables Export.
        /// </summary>
        private void treeViewTemplate_AfterExpand(object sender, TreeViewEventArgs e)
        {
            lbTemplateInfo.Text = "";
            btnSetDefault.Enabled = false;
            btnRename.Enabled = false;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;

            e.Node.ImageIndex = 1;
            e.Node.SelectedImageIndex = 1;
        }

        /// <summary>
        /// Hover tooltips for enabled buttons go through showToolTip. Disabled controls raise no
        /// mouse events, so their reason tooltips come from panel1_MouseMove instead.
        /// </summary>
        private void btnSetDefault_MouseHover(object sender, EventArgs e)
        {
            showToolTip(sender, _rm2.GetString("hrsfx031000.btnSetDefault", _culInfo));
        }

        /// <summary>
        /// Makes the selected fixed or user template the only default. IsDefault is set on it in
        /// its own list and cleared in the other list, the ID is saved to the store, and the tree
        /// text is updated. Afterwards the selection, info label and item buttons are reset.
        /// </summary>
        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            // Nothing happens when the selected node already is the default.
            if (CheckDefaultNode(this.treeViewTemplate.SelectedNode))
            {
                return;
            }
            m_DefaultNode = this.treeViewTemplate.SelectedNode;
            string Id = "";
            if (CheckNodeType(this.treeViewTemplate, m_DefaultNode) == m_NodeType.FixedTemplate)
            {
                Id = GetIdByNameFromList(m_DefaultNode.Text.Replace(DEFAULT_STRING, ""), _fixTemplateList);
                SetDefaultToList(Id, _fixTemplateList);
                SetUnDefaultToList(_userTemplateList);
            }
            else if (CheckNodeType(this.treeViewTemplate, m_DefaultNode) == m_NodeType.UserTemplate)
            {
                Id = GetIdByNameFromList(m_DefaultNode.Text.Replace(DEFAULT_STRING, ""), _userTemplateList);
                SetDefaultToList(Id, _userTemplateList);
                SetUnDefaultToList(_fixTemplateList);
            }

            // Id stays empty for other node types, but set-default is enabled only for fixed and
            // user templates.
            SettingTemplateXMLParsers.UpdateTemplateList(Id, _userTemplateList);
            _IdDefault = Id;
            // Must run before the suffix is added below: UnDefaultOtherNode skips only nodes whose
            // text equals this node's text, which is still plain at this point.
            UnDefaultOtherNode(m_DefaultNode);
            // m_DefaultNode is the selected node itself, so this appends the suffix to its own
            // text.
            treeViewTemplate.SelectedNode.Text = m_DefaultNode.Text + DEFAULT_STRING;
            btnSetDefault.Enabled = false;
            btnRename.Enabled = false;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnDelete.Enabled = false;
            btnExport.Enabled = false;
            treeViewTemplate.SelectedNode = null;
            lbTemplateInfo.Text = "";
        }

        private void btnRename_MouseHover(object sender, EventArgs e)
        {
            showToolTip(sender, _rm2.GetString("hrsfx031000.btnRename", _culInfo));
        }

        private void btnMoveUp_MouseHover(object sender, EventArgs e)
        {
            showToolTip(sender, _rm2.GetString("hrsfx031000.btnMoveUp", _culInfo));
        }

        private void btnMoveDown_MouseHover(object sender, EventArgs e)
        {
            showToolTip(sender, _rm2.GetString("hrsfx031000.btnMoveDown", _culInfo));
        }

        private  void btnDelete_MouseHover(object sender, EventArgs e)
        {
            showToolTip(sender, _rm2.GetString("hrsfx031000.btnDelete", _culInfo));
        }

        private void BtnExport_MouseHover(object sender, EventArgs e)
        {
            showToolTip(sender, _rm2.GetString("hrsfx031000.btnExport", _culInfo));
        }

        private void BtnImport_MouseHover(object sender, EventArgs e)
        {
            showToolTip(sender, _rm2.GetString("hrsfx031000.btnImportLayout", _culInfo));
        }

        /// <summary>
        /// Moves the selected user node one place up in the tree and the matching item one place up
        /// in _userTemplateList, then saves the order. Example: [A,B,C] with B selected becomes
        /// [B,A,C]. The list loop leaves the first item in place (i == 0).
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            TreeNode nodeMove = treeViewTemplate.SelectedNode;
            TreeNode parent = nodeMove.Parent;
            parent.Nodes.Remove(nodeMove);
            parent.Nodes.Insert(nodeMove.Index - 1, nodeMove);
            treeViewTemplate.SelectedNode = nodeMove;

            TemplateSetting item = new TemplateSetting();
            int pos = 0;

            for (int i = 0; i < _userTemplateList.Count; i++)
            {
                if (nodeMove.Text.Replace(DEFAULT_STRING, "").Equals(_userTemplateList[i].Name))
                {
                    if (i == 0)
                    {
                        break;
                    }

                    item = _userTemplateList[i];
                    pos = i;
                    _userTemplateList.RemoveAt(pos);
                    _userTemplateList.Insert(pos - 1, item);
                    break;
                }
            }

            // The default ID passed to the store is read back from it, so reordering does not
            // change which template is default.
            SettingTemplateXMLParsers.UpdateTemplateList(SettingTemplateXMLParsers.GetDefaultTemplateId(), _userTemplateList);
        }

        /// <summary>
        /// Works like btnMoveUp_Click in the other direction. Example: [A,B,C] with B selected
        /// becomes [A,C,B]; the list loop leaves the last item in place.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            TreeNode nodeMove = treeViewTemplate.SelectedNode;
            TreeNode parent = nodeMove.Parent;
            parent.Nodes.Remove(nodeMove);
            parent.Nodes.Insert(nodeMove.Index + 1, nodeMove);
            treeViewTemplate.SelectedNode = nodeMove;

            TemplateSetting item = new TemplateSetting();
            int pos = 0;

            for (int i = 0; i < _userTemplateList.Count; i++)
            {
                if (nodeMove.Text.Replace(DEFAULT_STRING, "").Equals(_userTemplateList[i].Name))
                {
                    if (i == _userTemplateList.Count - 1)
                    {
                        break;
                    }

                    item = _userTemplateList[i];
                    pos = i;
                    _userTemplateList.RemoveAt(pos);
                    _userTemplateList.Insert(pos + 1, item);
                    break;
                }
            }

            SettingTemplateXMLParsers.UpdateTemplateList(SettingTemplateXMLParsers.GetDefaultTemplateId(), _userTemplateList);
        }
       
        /// <summary>
        /// Opens HRSFX031001 prefilled with the selected name minus the suffix, together with the
        /// user list, and centred on Workspace.Parent. When it returns OK, changeNodeName applies
        /// the returned TextName.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            string str = treeViewTemplate.SelectedNode.Text;
            using HRSFX031001 HRSFX031001 = new HRSFX031001(1);
            HRSFX031001.Text = _rm2.GetString("hrsfx031000.btnRename", _culInfo);
            HRSFX031001.ButtonCancelText = _rm3.GetString("cmtxt_button.c00002", _culInfo);
            HRSFX031001.ButtonChangeText = _rm3.GetString("cmtxt_button.c00004", _culInfo);
            HRSFX031001.ShowTextAction = true;
            HRSFX031001.TextAction = _rm2.GetString("hrsfx031001.rename", _culInfo);
            HRSFX031001.UserTemplate = _userTemplateList;
            HRSFX031001.TextName = str.Replace(DEFAULT_STRING, "");
            HRSFX031001.Size = new System.Drawing.Size(359, 135);
            HRSFX031001.StartPosition = FormStartPosition.Manual;
            HRSFX031001.Location = CommonUtility.GetCenterLocation(Workspace.Parent, HRSFX031001.Bounds);
            HRSFX031001.ShowDialog(Workspace.Parent as IWin32Window);
            if (HRSFX031001.DialogResult == DialogResult.OK)
            {
                changeNodeName(treeViewTemplate.SelectedNode.Text.Replace(DEFAULT_STRING, ""), HRSFX031001.TextName);
            }
            HRSFX031001.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form. btnClose is also the CancelButton, so
            // Esc closes the dialog the same way.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A right-click clears the selection and disables the item buttons instead of acting on
        /// the clicked node.
        /// </summary>
        private void treeViewTemplate_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.treeViewTemplate.SelectedNode = null;
                btnSetDefault.Enabled = false;
                btnRename.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
                btnDelete.Enabled = false;
                btnExport.Enabled = false;
                return;
            }            
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The ID is taken before the confirmation dialog opens, so it refers to the node that
            // was selected when Delete was pressed.
            string id = GetIdByNameFromList(treeViewTemplate.SelectedNode.Text.Replace(DEFAULT_STRING, ""), _userTemplateList);
            using HRSFX031003 HRSFX031003 = new HRSFX031003(_rm2.GetString("hrsfx031000.confirm_delete", _culInfo))
            {
                TextContent = _rm2.GetString("hrsfx031000.confirm_delete", _culInfo),
                Text = _rm2.GetString("hrsfx031000.confirm_delete_title", _culInfo),
                TextButtonOK = _rm2.GetString("hrsfx031000.delete", _culInfo),
                TextButtonCancel = _rm2.GetString("hrsfx031000.close_base", _culInfo),
                StartPosition = FormStartPosition.CenterScreen
            };
            HRSFX031003.ShowDialog(Workspace.Parent as IWin32Window);
            // Only OK deletes the template, and the info label is then cleared; any other result
            // leaves everything unchanged.
            if (HRSFX031003.DialogResult.Equals(DialogResult.OK))
            {
                deleteNode(id);
                lbTemplateInfo.Text = "";
            }
            HRSFX031003.Dispose();
        }

        /// <summary>
        /// Deletes the user template of the selected node, found by its text with the suffix
        /// stripped.
        /// </summary>
        private void confirmDelete_Disposed(object sender, EventArgs e)
        {
            string id = GetIdByNameFromList(treeViewTemplate.SelectedNode.Text.Replace(DEFAULT_STRING, ""), _userTemplateList);
            deleteNode(id);
        }

        private void treeViewTemplate_MouseClick_1(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Loads the folder captions and DEFAULT_STRING from _rm. The tree built in the constructor
        /// and every name match depend on these values.
        /// </summary>
        private void initVarible()
        {
            DEFAULT_STRING = _rm.GetString("hrfsx032008.defaultTpl", _culInfo);
            FIXED_FOLDER_STRING = _rm.GetString("hrfsx032008.fixtemplatefolder", _culInfo);
            USER_FOLDER_STRING = _rm.GetString("hrfsx032008.usertemplatefolder", _culInfo);
            LAST_CHART_CLOSE_STRING = _rm.GetString("hrfsx032008.lastchartfolder", _culInfo);
        }

        private void PassSelector(string mChoose)
        {
            // Only the command "DeleteTemplate" is acted on; any other string does nothing.
            if (mChoose.Equals("DeleteTemplate"))
            {
                string Id = GetIdByNameFromList(treeViewTemplate.SelectedNode.Text.Replace(DEFAULT_STRING, ""), _userTemplateList);
                deleteNode(Id);
            }
        }

        /// <summary>
        /// Each returned list is copied into a new List, so adding, removing or reordering here
        /// does not change the returned collection. The TemplateSetting objects are shared, so Name
        /// and IsDefault changes are visible through both.
        /// </summary>
        private void LoadTemplateList()
        {
            _fixTemplateList = new List<TemplateSetting>(SettingTemplateXMLParsers.GetListTemplateByType(1));
            _userTemplateList = new List<TemplateSetting>(SettingTemplateXMLParsers.GetListTemplateByType(2));
            _lastTemplateList = new List<TemplateSetting>(SettingTemplateXMLParsers.GetListTemplateByType(3));
        }

        /// <summary>
        /// Appends the default suffix to the node named mName. The folder is chosen from the
        /// numeric part of _IdDefault: for example, "Template_0002" gives 2 and searches the fixed
        /// folder, while "Template_0004" gives 4 and searches the user folder. An empty _IdDefault
        /// (no default template) marks nothing; any other must contain an underscore followed by
        /// an integer.
        /// </summary>
        private void SetDefaultTemplateNameOnTreeView(string mName)
        {
            if (string.IsNullOrEmpty(_IdDefault))
            {
                return;
            }
            if (Convert.ToInt32(_IdDefault.Split('_')[1]) <= 2)
            {
                // Matching is on exact text, so this must run while the node text is still plain,
                // before any suffix is added.
                foreach (TreeNode node in this.treeViewTemplate.Nodes.Find("TemplateTreeView.FixTemplateFolder", false)[0].Nodes)
                {
                    if (node.Text.Equals(mName))
                    {
                        node.Text = node.Text + DEFAULT_STRING;
                        break;
                    }
                }
            }
            else
            {
                foreach (TreeNode node in this.treeViewTemplate.Nodes.Find("TemplateTreeView.UserTemplateFolder", false)[0].Nodes)
                {
                    if (node.Text.Equals(mName))
                    {
                        node.Text = node.Text + DEFAULT_STRING;
                        break;
                    }
                }
            }
        }
      
        /// <summary>
        /// Returns the ID of the first default found, searching the user list first; an empty
        /// string means no default, which SetDefaultTemplateNameOnTreeView treats as nothing to
        /// mark.
        /// </summary>
        private string GetIdDefaultTemplateFromList(List<TemplateSetting> userTemplateList, List<TemplateSetting> fixedTemplateList)
        {
            foreach (TemplateSetting item in userTemplateList)
            {
                if (item.IsDefault)
                {
                    return item.ID;
                }
            }

            foreach (TemplateSetting item in fixedTemplateList)
            {
                if (item.IsDefault)
                {
                    return item.ID;
                }
            }

            return "";
        }

        /// <summary>
        /// Uses the same search order as GetIdDefaultTemplateFromList but returns the name, so both
        /// pick the same item when called on the same lists.
        /// </summary>
        private string GetDefaultTemplateFromList(List<TemplateSetting> userTemplateList, List<TemplateSetting> fixedTemplateList)
        {
            foreach (TemplateSetting item in userTemplateList)
            {
                if (item.IsDefault)
                {
                    return item.Name;
                }
            }

            foreach (TemplateSetting item in fixedTemplateList)
            {
                if (item.IsDefault)
                {
                    return item.Name;
                }
            }

            return "";
        }

        /// <summary>
        /// Returns the Info of the first item whose name matches exactly, or null when none does.
        /// </summary>
        private string GetDetailFromListByName(List<TemplateSetting> list, string mName)
        {
            foreach (TemplateSetting item in list)
            {
                if (item.Name.Equals(mName))
                {
                    return item.Info;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the Info of the first item whose ID matches exactly, or null when none does.
        /// </summary>
        private string GetDetailFromListById(List<TemplateSetting> list, string mId)
        {
            foreach (TemplateSetting item in list)
            {
                if (item.ID.Equals(mId))
                {
                    return item.Info;
                }
            }
            return null;
        }

        /// <summary>
        /// Classifies a node only by its Name string. Any Name not listed here, including an empty
        /// one, falls through to FixedTemplate.
        /// </summary>
        private m_NodeType CheckNodeType(TreeView tree, TreeNode node)
        {
            if (node.Name.ToString().Equals("TemplateTreeView.LastChartClosedFolder"))
            {
                return m_NodeType.LastChart;
            }
            if (node.Name.Equals("TemplateTreeView.FixTemplateFolder"))
            {
                return m_NodeType.FolderFixedTemplate;
            }
            if (node.Name.Equals("TemplateTreeView.UserTemplateFolder"))
            {
                return m_NodeType.FolderUserTemplate;
            }
            if (node.Name.Equals("TemplateTreeView.UserTemplate"))
            {
                return m_NodeType.UserTemplate;
            }
            else if (node.Name.Equals("TemplateTreeView.FixTemplate"))
            {
                return m_NodeType.FixedTemplate;
            }
            return m_NodeType.FixedTemplate;
        }

        /// <summary>
        /// Returns the ID of the first exact, case-sensitive name match, or null when no item has
        /// that name.
        /// </summary>
        private string GetIdByNameFromList(string _Name, List<TemplateSetting> list)
        {
            foreach (TemplateSetting item in list)
            {
                if (_Name.Equals(item.Name))
                {
                    return item.ID;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets IsDefault true on every item whose ID equals _Id and false on all the others.
        /// Calling SetUnDefaultToList on the other list afterwards leaves that one item as the only
        /// default. It always returns true.
        /// </summary>
        private bool SetDefaultToList(string _Id, List<TemplateSetting> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (_Id.Equals(list[i].ID))
                {
                    list[i].IsDefault = true;
                }
                else
                {
                    list[i].IsDefault = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Clears IsDefault on every item in the list and always returns true.
        /// </summary>
        private bool SetUnDefaultToList(List<TemplateSetting> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                list[i].IsDefault = false;
            }
            return true;
        }

        /// <summary>
        /// Renames only the first item with the given ID and returns true, or returns false when
        /// the ID is not in the list.
        /// </summary>
        private bool RenameTemplateToListById(string _Id, string _Name, List<TemplateSetting> userTemplate)
        {
            foreach (TemplateSetting item in userTemplate)
            {
                if (_Id.Equals(item.ID))
                {
                    item.Name = _Name;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Turns the node into an ID through its own list, using its text without the suffix. Nodes
        /// of other types keep Id empty, which matches only while _IdDefault is also empty.
        /// </summary>
        private bool CheckDefaultNode(TreeNode node)
        {
            string Id = "";
            if (CheckNodeType(this.treeViewTemplate, node) == m_NodeType.FixedTemplate)
            {
                Id = GetIdByNameFromList(node.Text.Replace(DEFAULT_STRING, ""), _fixTemplateList);
            }
            else if (CheckNodeType(this.treeViewTemplate, node) == m_NodeType.UserTemplate)
            {
                Id = GetIdByNameFromList(node.Text.Replace(DEFAULT_STRING, ""), _userTemplateList);
            }

            if (Id.Equals(_IdDefault))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Ordinal comparison of the given ID with _IdDefault.
        /// </summary>
        private bool CheckDefaultNodeById(string m_Id)
        {
            if (m_Id.Equals(_IdDefault))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes DEFAULT_STRING from every user and fixed node whose text differs from Node.Text
        /// at the time of the call; nodes with the same text keep theirs.
        /// </summary>
        private void UnDefaultOtherNode(TreeNode Node)
        {
            foreach (TreeNode node in treeViewTemplate.Nodes.Find("TemplateTreeView.UserTemplateFolder", false)[0].Nodes)
            {
                if (!node.Text.Equals(Node.Text))
                {
                    node.Text = node.Text.Replace(DEFAULT_STRING, "");
                }
            }

            foreach (TreeNode node in treeViewTemplate.Nodes.Find("TemplateTreeView.FixTemplateFolder", false)[0].Nodes)
            {
                if (!node.Text.Equals(Node.Text))
                {
                    node.Text = node.Text.Replace(DEFAULT_STRING, "");
                }
            }
        }

        /// <summary>
        /// Delays are in milliseconds: the tooltip appears after 0.5 s, stays 5 s, and reappears
        /// after 0.5 s when moving between controls. ShowAlways lets it appear even when the form
        /// is not active.
        /// </summary>
        private void showToolTip(object sender, string content)
        {
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 500;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.SetToolTip((Button)sender, content);
        }

        /// <summary>
        /// Shows a reason tooltip for disabled buttons, which raise no hover events themselves. The
        /// button is identified by comparing its Text with each button's caption. Export and Import
        /// have no entry, so their content stays empty. The tooltip is placed below the button, and
        /// _currentToolTipControl stops it being shown again until the pointer is over empty panel
        /// space or an enabled button.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (panel1.GetChildAtPoint(e.Location) != null)
            {
                PCButton ctr = null;
                // Exact type equality: only controls whose runtime type is PCButton itself are
                // handled, not subclasses.
                if (panel1.GetChildAtPoint(e.Location).GetType() == typeof(PCButton))
                    ctr = (PCButton)panel1.GetChildAtPoint(e.Location);
                if (ctr != null)
                {
                    if ((!ctr.Enabled) && (_currentToolTipControl == null))
                    {
                        string content = "";
                        if (ctr.Text.Equals(btnSetDefault.Text))
                        {
                            content = _rm2.GetString("hrsfx031000.toolTipDefault", _culInfo);
                        }
                        else if (ctr.Text.Equals(btnRename.Text))
                        {
                            content = _rm2.GetString("hrsfx031000.toolTipRename", _culInfo);
                        }
                        else if (ctr.Text.Equals(btnMoveUp.Text))
                        {
                            content = _rm2.GetString("hrsfx031000.toolTipMoveUp", _culInfo);
                        }
                        else if (ctr.Text.Equals(btnMoveDown.Text))
                        {
                            content = _rm2.GetString("hrsfx031000.toolTipMoveDown", _culInfo);
                        }
                        else if (ctr.Text.Equals(btnDelete.Text))
                        {
                            content = _rm2.GetString("hrsfx031000.toolTipDelete", _culInfo);
                        }

                        toolTip1.Show(content, ctr, e.Location.X, ctr.Height);
                        _currentToolTipControl = ctr;  
                    }
                }
                else  if (_currentToolTipControl != null)
                {
                    toolTip1.Hide(_currentToolTipControl);
                    _currentToolTipControl = null;
                }
            } else if ((panel1.GetChildAtPoint(e.Location) == null) && (_currentToolTipControl != null))
            {
                toolTip1.Hide(_currentToolTipControl);
                _currentToolTipControl = null;
            }
        }

        /// <summary>
        /// Hides the tooltip but leaves _currentToolTipControl set; panel1_MouseMove clears it when
        /// the pointer is over empty space or an enabled button.
        /// </summary>
        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            if (_currentToolTipControl != null)
            {
                toolTip1.Hide(_currentToolTipControl);
            }
        }

        /// <summary>
        /// Draws three 1-pixel borders in the theme colour: an outer frame inset 5 px that leaves
        /// 30 px at the bottom for Close, a 40 px-high box at the info label, and a frame 1 px
        /// outside the tree. Example: a client size of 514×299 gives an outer frame of 504×264 at
        /// (5,5), ending above Close at y 274.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) 
        {
            base.OnPaintBackground(e);
            Rectangle rectClient = ClientRectangle;
            Rectangle rectBorder1 = new Rectangle(5, 5, rectClient.Width - 10, rectClient.Height - 35);
            Graphics g = e.Graphics;
            var palette = ThemeManager.GetInstance();
            var penSide = new Pen(palette.BorderColor, 1);
            g.DrawRectangle(penSide, rectBorder1);

            Rectangle rectBorder2 = new Rectangle(treeViewTemplate.Location.X - 1, lbTemplateInfo.Location.Y - 3, treeViewTemplate.Width + 1, 40);
            g.DrawRectangle(penSide, rectBorder2);

            Rectangle rectBorder3 = new Rectangle(treeViewTemplate.Location.X - 1, treeViewTemplate.Location.Y - 1, treeViewTemplate.Width + 1, treeViewTemplate.Height + 1);
            g.DrawRectangle(penSide, rectBorder3);
        }

        /// <summary>
        /// components owns toolTip1, which was created with it, so disposing components also
        /// releases the tooltip.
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
        /// Lays out the form: the seven action buttons sit in panel1 on the right, with the tree,
        /// info label and Close button on the form itself. Most event handlers are attached here;
        /// the Export and Import clicks are attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnClose = new Penguin.Controls.Components.PCButton();
            lbListTemplate = new System.Windows.Forms.Label();
            btnSetDefault = new Penguin.Controls.Components.PCButton();
            btnMoveDown = new Penguin.Controls.Components.PCButton();
            btnMoveUp = new Penguin.Controls.Components.PCButton();
            btnExport = new Penguin.Controls.Components.PCButton();
            btnImport = new Penguin.Controls.Components.PCButton();
            btnRename = new Penguin.Controls.Components.PCButton();
            btnDelete = new Penguin.Controls.Components.PCButton();
            treeViewTemplate = new CustomTreeView.TemplateTree();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            panel1 = new System.Windows.Forms.Panel();
            lbTemplateInfo = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.Transparent;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(215, 274);
            btnClose.Name = "btnClose";
            btnClose.ReadOnly = false;
            btnClose.Size = new System.Drawing.Size(84, 21);
            btnClose.TabIndex = 0;
            btnClose.Text = null;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // lbListTemplate
            // 
            lbListTemplate.AutoSize = true;
            lbListTemplate.Location = new System.Drawing.Point(10, 10);
            lbListTemplate.Name = "lbListTemplate";
            lbListTemplate.Size = new System.Drawing.Size(25, 12);
            lbListTemplate.TabIndex = 6;
            lbListTemplate.Text = "1234";
            // 
            // btnSetDefault
            // 
            btnSetDefault.BackColor = System.Drawing.Color.Transparent;
            btnSetDefault.Location = new System.Drawing.Point(1, 13);
            btnSetDefault.Name = "btnSetDefault";
            btnSetDefault.ReadOnly = false;
            btnSetDefault.Size = new System.Drawing.Size(94, 21);
            btnSetDefault.TabIndex = 0;
            btnSetDefault.Text = null;
            btnSetDefault.UseVisualStyleBackColor = true;
            btnSetDefault.Click += btnSetDefault_Click;
            btnSetDefault.MouseHover += btnSetDefault_MouseHover;
            // 
            // btnImport
            // 
            btnImport.BackColor = System.Drawing.Color.Transparent;
            btnImport.Location = new System.Drawing.Point(1, 147);
            btnImport.Name = "btnImport";
            btnImport.ReadOnly = false;
            btnImport.Size = new System.Drawing.Size(94, 21);
            btnImport.TabIndex = 3;
            btnImport.Text = null;
            btnImport.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            btnExport.BackColor = System.Drawing.Color.Transparent;
            btnExport.Location = new System.Drawing.Point(1, 120);
            btnExport.Name = "btnExport";
            btnExport.ReadOnly = false;
            btnExport.Size = new System.Drawing.Size(94, 21);
            btnExport.TabIndex = 3;
            btnExport.Text = null;
            btnExport.UseVisualStyleBackColor = true;
            // 
            // btnMoveDown
            // 
            btnMoveDown.BackColor = System.Drawing.Color.Transparent;
            btnMoveDown.Location = new System.Drawing.Point(1, 93);
            btnMoveDown.Name = "btnMoveDown";
            btnMoveDown.ReadOnly = false;
            btnMoveDown.Size = new System.Drawing.Size(94, 21);
            btnMoveDown.TabIndex = 3;
            btnMoveDown.Text = null;
            btnMoveDown.UseVisualStyleBackColor = true;
            btnMoveDown.Click += btnMoveDown_Click;
            btnMoveDown.MouseHover += btnMoveDown_MouseHover;
            // 
            // btnMoveUp
            // 
            btnMoveUp.BackColor = System.Drawing.Color.Transparent;
            btnMoveUp.Location = new System.Drawing.Point(1, 66);
            btnMoveUp.Name = "btnMoveUp";
            btnMoveUp.ReadOnly = false;
            btnMoveUp.Size = new System.Drawing.Size(94, 21);
            btnMoveUp.TabIndex = 2;
            btnMoveUp.Text = null;
            btnMoveUp.UseVisualStyleBackColor = true;
            btnMoveUp.Click += btnMoveUp_Click;
            btnMoveUp.MouseHover += btnMoveUp_MouseHover;
            // 
            // btnRename
            // 
            btnRename.BackColor = System.Drawing.Color.Transparent;
            btnRename.Location = new System.Drawing.Point(1, 40);
            btnRename.Name = "btnRename";
            btnRename.ReadOnly = false;
            btnRename.Size = new System.Drawing.Size(94, 21);
            btnRename.TabIndex = 1;
            btnRename.Text = null;
            btnRename.UseVisualStyleBackColor = true;
            btnRename.Click += btnRename_Click;
            btnRename.MouseHover += btnRename_MouseHover;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            btnDelete.BackColor = System.Drawing.Color.Transparent;
            btnDelete.Location = new System.Drawing.Point(4, 180);
            btnDelete.Name = "btnDelete";
            btnDelete.ReadOnly = false;
            btnDelete.Size = new System.Drawing.Size(94, 21);
            btnDelete.TabIndex = 4;
            btnDelete.Text = null;
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            btnDelete.MouseHover += btnDelete_MouseHover;
            // 
            // treeViewTemplate
            // 
            treeViewTemplate.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            treeViewTemplate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            treeViewTemplate.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            treeViewTemplate.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)172))), ((int)(((byte)168))), ((int)(((byte)153))));
            treeViewTemplate.Location = new System.Drawing.Point(10, 25);
            treeViewTemplate.Name = "treeViewTemplate";
            treeViewTemplate.Size = new System.Drawing.Size(395, 192);
            treeViewTemplate.TabIndex = 0;
            treeViewTemplate.TabStop = false;
            treeViewTemplate.AfterCollapse += treeViewTemplate_AfterCollapse;
            treeViewTemplate.MouseClick += treeViewTemplate_MouseClick_1;
            treeViewTemplate.BeforeExpand += treeViewTemplate_BeforeExpand;
            treeViewTemplate.BeforeCollapse += treeViewTemplate_BeforeCollapse;
            treeViewTemplate.AfterSelect += treeViewTemplate_AfterSelect;
            treeViewTemplate.NodeMouseClick += treeViewTemplate_NodeMouseClick;
            treeViewTemplate.AfterExpand += treeViewTemplate_AfterExpand;
            // 
            // panel1
            // 
            panel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            panel1.Controls.Add(btnDelete);
            panel1.Controls.Add(btnRename);
            panel1.Controls.Add(btnSetDefault);
            panel1.Controls.Add(btnMoveUp);
            panel1.Controls.Add(btnMoveDown);
            panel1.Controls.Add(btnExport);
            panel1.Controls.Add(btnImport);
            panel1.Location = new System.Drawing.Point(408, 11);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(98, 208);
            panel1.TabIndex = 0;
            panel1.TabStop = true;
            panel1.MouseLeave += panel1_MouseLeave;
            panel1.MouseMove += panel1_MouseMove;
            // 
            // lbTemplateInfo
            // 
            lbTemplateInfo.BackColor = System.Drawing.Color.Transparent;
            lbTemplateInfo.Location = new System.Drawing.Point(10, 225);
            lbTemplateInfo.Name = "lbTemplateInfo";
            lbTemplateInfo.Size = new System.Drawing.Size(395, 42);
            lbTemplateInfo.TabIndex = 5;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(514, 299);
            Controls.Add(lbTemplateInfo);
            Controls.Add(panel1);
            Controls.Add(btnClose);
            Controls.Add(treeViewTemplate);
            Controls.Add(lbListTemplate);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "HRSFX031000";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "";
            Load += TemplateManagementDlg_Load;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #region Enumerations

        /// <summary>
        /// Node kinds returned by CheckNodeType; FixedTemplate is also its result for any
        /// unrecognised node Name.
        /// </summary>
        private enum m_NodeType
        {
            FixedTemplate,
            UserTemplate,
            LastChart,
            FolderFixedTemplate,
            FolderUserTemplate
        }

        #endregion
    }
}
