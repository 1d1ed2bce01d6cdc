/*
 * Lets the user save the current chart settings as a named user template, listing the existing
 * user templates as children of one root node in a tree. init loads the user template list, builds
 * the tree from it, and applies theme colours and localized texts. Selecting a template node
 * records its ID, shows its info text and copies its name into the name box. The Save button then
 * overwrites the template with that exact name after a confirmation, rejects an empty or blank
 * name, or creates a template under a fresh ID. Both save paths take their settings from the
 * HRSFX032000 form passed to the constructor, when there is one, and call its saveTemplate with
 * the resulting ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;
using Penguin.AppCode;
using Penguin;
using Penguin.AppCode.SettingTemplate;
using Penguin.Forms;
using LibEnumHolder = Penguin.AppCode.ThemeManager;

namespace Penguin.Dialogs
{
    public class HRSFX032009 : MasterDialog
    {
        private System.ComponentModel.IContainer components = null;

        public HRSFX032009()
        {
            init();
        }

        /// <summary>
        /// Keeps the owner form for the save paths. With the parameterless constructor it stays
        /// null, so saves store a default ChartOtherSetting and make no saveTemplate call.
        /// </summary>
        public HRSFX032009(Penguin.Forms.HRSFX032000 _HRSFX032000)
        {
            m_HRSFX032000 = _HRSFX032000;
            init();
        }


        private void init()
        {
            InitializeComponent();

            // The template list is wrapped in a new List, so this dialog's adds or removals do not
            // change the list returned by the parser.
            m_UserTemplateList = new List<TemplateSetting>(SettingTemplateXMLParsers.GetListTemplateByType(SettingTemplateXMLParsers.USER_TEMPLATE_TYPE));

            setupControlsEN();

            button1.EnableFocus = true;
            button2.EnableFocus = true;

            //for show highlight of root node's name.
            this.templateTree1.HideSelection = false;

            // Image 0 is the open folder and image 1 the closed folder. The expand and collapse
            // handlers switch between these two indices.
            ImageList myImageList = new ImageList();
            myImageList.Images.Add(Penguin.Properties.Resources.folder_open);
            myImageList.Images.Add(Penguin.Properties.Resources.folder_close);
            templateTree1.ImageList = myImageList;

            
            // The fixed root name lets templateTree1_AfterSelect tell the root apart from template
            // nodes, whose Name holds a template ID.
            m_Root.Name = ROOT_NAME;

            m_Root.Text = m_ResManagement.GetString("STLabel053", _culInfo);
            this.templateTree1.Nodes.Add(m_Root);

            foreach (TemplateSetting setting in m_UserTemplateList)
            {
                TreeNode tempNode = new TreeNode();
                tempNode.Name = setting.ID;
                tempNode.Text = setting.Name;
                
                // Template leaves use index 100, not the folder images at 0 and 1. processSaveNew
                // and an empty root use the same value.
                tempNode.ImageIndex = 100;
                tempNode.SelectedImageIndex = 100;
                m_Root.Nodes.Add(tempNode);
            }

            if (m_Root.Nodes.Count == 0)
            {
                m_Root.ImageIndex = 100;
                m_Root.SelectedImageIndex = 100;
            }

            this.templateTree1.ExpandAll();
        }

        /// <summary>
        /// Theme colours come from the ThemeManager singleton, and texts are read from the
        /// HRSFX032008 resources for _culInfo.
        /// </summary>
        protected override void setupControlsEN()
        {
            this.BackColor = ThemeManager.GetInstance().BackColor;

            label1.ForeColor = ThemeManager.GetInstance().LabelForeColor;
            label2.ForeColor = ThemeManager.GetInstance().LabelForeColor;
            lbTemplateInfo.ForeColor = ThemeManager.GetInstance().LabelForeColor;

            this.Text = m_ResManagement.GetString("STLabel054", _culInfo);
            label1.Text = m_ResManagement.GetString("STLabel052", _culInfo);
            label2.Text = m_ResManagement.GetString("STLabel043", _culInfo);
            button1.Text = m_ResManagement.GetString("STButton013", _culInfo);
            button2.Text = m_ResManagement.GetString("STButton014", _culInfo);
        }

        /// <summary>
        /// Draws a black border for the Basic theme and a silver border for any other theme.
        /// panel2_Paint does the same for the info panel.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            if (_theme == LibEnumHolder.eThemeIndex.Basic)
            {
                ControlPaint.DrawBorder(e.Graphics, this.panel1.ClientRectangle, System.Drawing.Color.Black, ButtonBorderStyle.Solid);
            }
            else
            {
                ControlPaint.DrawBorder(e.Graphics, this.panel1.ClientRectangle, System.Drawing.Color.Silver, ButtonBorderStyle.Solid);
            }

            this.Invalidate();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            if (_theme == LibEnumHolder.eThemeIndex.Basic)
            {
                ControlPaint.DrawBorder(e.Graphics, this.panel2.ClientRectangle, System.Drawing.Color.Black, ButtonBorderStyle.Solid);
            }
            else
            {
                ControlPaint.DrawBorder(e.Graphics, this.panel2.ClientRectangle, System.Drawing.Color.Silver, ButtonBorderStyle.Solid);
            }

            this.Invalidate();
        }

        /// <summary>
        /// Does nothing while any node is selected. Otherwise it clears the info label. AfterExpand
        /// then sets both image indices to 0 in every case.
        /// </summary>
        private void templateTree1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (this.templateTree1.SelectedNode != null)
            {
                return;
            }

            this.lbTemplateInfo.Text = "";
            e.Node.ImageIndex = 0; 
        }

        private void templateTree1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            e.Node.ImageIndex = 0;
            e.Node.SelectedImageIndex = 0;
        }

        /// <summary>
        /// Mirrors templateTree1_BeforeExpand, with the closed-folder index 1. AfterCollapse sets
        /// both indices to 1 in every case.
        /// </summary>
        private void templateTree1_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (this.templateTree1.SelectedNode != null)
            {
                return;
            }

            this.lbTemplateInfo.Text = "";
            e.Node.ImageIndex = 1;
        }

        private void templateTree1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            e.Node.ImageIndex = 1;
            e.Node.SelectedImageIndex = 1;
        }

        /// <summary>
        /// button2 also has DialogResult.Cancel set in the designer. Either way the modal dialog
        /// closes without saving.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        

        /// <summary>
        /// The duplicate-name check runs before the blank checks and compares the untrimmed text,
        /// so it can match only a stored name with exactly the same characters. "  " is caught by
        /// the whitespace branch (Trim gives "" and Length is 2), and "" by the empty branch. The
        /// designer limits names to 32 characters.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032008));

            //check save conditions. if template name is alrealy existed,display dialog confirm overwrite
            if (checkNameExisted())
            {
                HRSFX031003 confirmOverwriteForm = new HRSFX031003();
                confirmOverwriteForm.TextContent = rm.GetString("STMsg019", _culInfo);
                confirmOverwriteForm.Text = rm.GetString("STMsg018", _culInfo);
                confirmOverwriteForm.TextButtonOK = rm.GetString("STButton015", _culInfo);
                confirmOverwriteForm.TextButtonCancel = rm.GetString("STButton014", _culInfo);
                confirmOverwriteForm.StartPosition = FormStartPosition.Manual;
                // Centres the confirmation over this dialog and makes the top-most form its owner.
                confirmOverwriteForm.Location = CommonUtility.GetCenterLocation(this, confirmOverwriteForm.Bounds);
                confirmOverwriteForm.ShowDialog(CommonUtility.GetTopMostForm(this));
                // If the user cancels the confirmation, DialogResult stays unset and this dialog
                // remains open for another name.
                if (confirmOverwriteForm.DialogResult == DialogResult.OK)
                {
                    processSaveOverwrite();
                }

                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here.
                confirmOverwriteForm.Dispose();
                return;
            }
            else if (saveTbox.Text.Trim() == "" && saveTbox.Text.Length > 0)
            {
                CommonUtility.ShowMessage(rm.GetString("STMsg016", _culInfo), null, rm.GetString("STMsg020", _culInfo), this);
                return;
            }
            else if (saveTbox.Text.Trim().Equals(""))
            {
                CommonUtility.ShowMessage(rm.GetString("STMsg016", _culInfo), null, rm.GetString("STMsg017", _culInfo), this);
                return;
            }
            processSaveNew();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// string.Equals does a case-sensitive ordinal match, so "Abc" does not match "abc". The
        /// first match sets m_SelectedId for processSaveOverwrite. With no match, m_SelectedId
        /// keeps the value from the last tree selection.
        /// </summary>
        private bool checkNameExisted()
        {
            bool ret = false;

            foreach (TemplateSetting setting in m_UserTemplateList)
            {
                if (setting.Name.Equals(saveTbox.Text.ToString()))
                {
                    ret = true;
                    m_SelectedId = setting.ID;
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// Stores a template with a newly generated ID and the untrimmed name, and adds its node to
        /// the tree. button1_Click sets DialogResult.OK right after this returns.
        /// </summary>
        private void processSaveNew()
        {
            TemplateSetting templateSetting = new TemplateSetting();

            ChartOtherSetting otherSetting = new ChartOtherSetting();
            // Without an owner form, the info comes from a default ChartOtherSetting.
            if (m_HRSFX032000 != null)
            {
                otherSetting = m_HRSFX032000.GetTemplateData();
            }

            string nextId = SettingTemplateXMLParsers.CreateNextTemplateID();

            templateSetting.ID = nextId;
            templateSetting.Name = this.saveTbox.Text.ToString();
            templateSetting.Info = otherSetting.DisplayText;
            templateSetting.IsDefault = false;
            templateSetting.Type = SettingTemplateXMLParsers.USER_TEMPLATE_TYPE;
            
            // The third argument is passed as null.
            SettingTemplateXMLParsers.SaveUserTemplate(templateSetting, otherSetting, null);
            
            if (m_HRSFX032000 != null)
            {
                m_HRSFX032000.saveTemplate(nextId);
            }


            
            if (m_Root != null)
            {
                TreeNode tempNode = new TreeNode();
                tempNode.Name = templateSetting.ID;
                tempNode.Text = templateSetting.Name;
                tempNode.ImageIndex = 100;
                tempNode.SelectedImageIndex = 100;
                m_Root.Nodes.Add(tempNode);
            }

        }


        /// <summary>
        /// Relies on m_SelectedId having been set by checkNameExisted. The name stays unchanged
        /// because it already matches. Sets DialogResult.OK itself, which closes the dialog.
        /// </summary>
        public void processSaveOverwrite()
        {

            ChartOtherSetting otherSetting = new ChartOtherSetting();
            if (m_HRSFX032000 != null)
            {
                otherSetting = m_HRSFX032000.GetTemplateData();
            }


            // Updates the in-memory entry with the new info and settings. If no ID matches, the
            // list is left unchanged, but the delete and rewrite below still run.
            for (int i = 0; i < m_UserTemplateList.Count; i++ )
            {
                if (m_UserTemplateList[i].ID.Equals(m_SelectedId))
                {
                    m_UserTemplateList[i].Info = otherSetting.DisplayText;
                    m_UserTemplateList[i].ChartOtherConfig = otherSetting;
                    break;
                }
            }

            // The stored entry for the ID is deleted first. The whole list is then written back,
            // together with the current default template ID.
            SettingTemplateXMLParsers.DeleteUserTemplate(m_SelectedId);
            SettingTemplateXMLParsers.UpdateTemplateList(SettingTemplateXMLParsers.GetDefaultTemplateId(), m_UserTemplateList);

            if (m_HRSFX032000 != null)
            {
                m_HRSFX032000.saveTemplate(m_SelectedId);
            }

            this.DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// Every selection overwrites m_SelectedId, including with ROOT_NAME, which the root branch
        /// uses to clear the info label.
        /// </summary>
        private void templateTree1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_SelectedId = e.Node.Name;
            

            if (m_SelectedId.Equals(ROOT_NAME))
            {
                lbTemplateInfo.Text = "";
                return;
            }
            else
            {
                foreach (TemplateSetting setting in m_UserTemplateList)
                {
                    if (setting.ID.Equals(m_SelectedId))
                    {

                        // Inserts one more separator at the first pair of adjacent separators. If
                        // such a pair starts at index 5, a third separator is inserted at 5, so
                        // three appear in a row. Info without a pair is shown as it is.
                        int findex = setting.Info.IndexOf(ChartOtherSetting.SEMICOLON+ChartOtherSetting.SEMICOLON);
                        if(findex != -1)
                            lbTemplateInfo.Text = setting.Info.Insert(findex, ChartOtherSetting.SEMICOLON);
                        else
                            lbTemplateInfo.Text = setting.Info;
                        // Copying the name into the box means pressing Save right away takes the
                        // overwrite path for this template.
                        saveTbox.Text = setting.Name;

                        break;
                    }
                }
            }

        }

        /// <summary>
        /// The font, size and text handlers of the info label all run ResizeLabel.
        /// </summary>
        private void lbTemplateInfo_FontChanged(object sender, EventArgs e)
        {
            ResizeLabel();
        }

        private void lbTemplateInfo_SizeChanged(object sender, EventArgs e)
        {
            ResizeLabel();
        }

        private void lbTemplateInfo_TextChanged(object sender, EventArgs e)
        {
            ResizeLabel();
        }

        /// <summary>
        /// mGrowing stops nested calls while a measurement is in progress, and the finally block
        /// clears it even if measuring throws. Text is measured with word wrap at the dialog's
        /// width and an unbounded height.
        /// </summary>
        private void ResizeLabel()
        {
            if (mGrowing)
            {
                return;
            }
            try
            {
                mGrowing = true;
                Size sz = new Size(this.Width, Int32.MaxValue);
                sz = TextRenderer.MeasureText(this.Text, this.Font, sz, TextFormatFlags.WordBreak);
            }
            finally
            {
                mGrowing = false;
            }
        }

        private void saveTbox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects the whole name in the box.
            if (e.Control && e.KeyCode == Keys.A)
            {
                saveTbox.SelectAll();
            }
        }

        private void HRSFX032009_Load(object sender, EventArgs e)
        {
            // Passes the dialog to HRSFX002000.MakeValidFormLocation when it loads.
            HRSFX002000.MakeValidFormLocation(this);
        }

        #region Components Designer generated code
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbTemplateInfo = new System.Windows.Forms.Label();
            this.saveTbox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.templateTree1 = new CustomTreeView.TemplateTree();
            this.button1 = new Penguin.Controls.Components.PCButton();
            this.button2 = new Penguin.Controls.Components.PCButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.saveTbox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.templateTree1);
            this.panel1.Location = new System.Drawing.Point(5, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(415, 287);
            this.panel1.TabIndex = 3;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbTemplateInfo);
            this.panel2.Location = new System.Drawing.Point(7, 212);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(401, 45);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // lbTemplateInfo
            // 
            this.lbTemplateInfo.Location = new System.Drawing.Point(2, 2);
            this.lbTemplateInfo.Name = "lbTemplateInfo";
            this.lbTemplateInfo.Size = new System.Drawing.Size(397, 42);
            this.lbTemplateInfo.TabIndex = 0;
            this.lbTemplateInfo.TextChanged += new System.EventHandler(this.lbTemplateInfo_TextChanged);
            this.lbTemplateInfo.FontChanged += new System.EventHandler(this.lbTemplateInfo_FontChanged);
            this.lbTemplateInfo.SizeChanged += new System.EventHandler(this.lbTemplateInfo_SizeChanged);
            // 
            // saveTbox
            // 
            this.saveTbox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.saveTbox.Location = new System.Drawing.Point(61, 263);
            this.saveTbox.MaxLength = 32;
            this.saveTbox.Name = "saveTbox";
            this.saveTbox.Size = new System.Drawing.Size(347, 19);
            this.saveTbox.TabIndex = 3;
            this.saveTbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.saveTbox_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 267);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please select";
            // 
            // templateTree1
            // 
            this.templateTree1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.templateTree1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.templateTree1.Location = new System.Drawing.Point(7, 25);
            this.templateTree1.Name = "templateTree1";
            this.templateTree1.Size = new System.Drawing.Size(401, 183);
            this.templateTree1.TabIndex = 1;
            this.templateTree1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.templateTree1_BeforeExpand);
            this.templateTree1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.templateTree1_AfterExpand);
            this.templateTree1.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.templateTree1_BeforeCollapse);
            this.templateTree1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.templateTree1_AfterCollapse);
            this.templateTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.templateTree1_AfterSelect);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Location = new System.Drawing.Point(134, 296);
            this.button1.Name = "button1";
            this.button1.ReadOnly = false;
            this.button1.Size = new System.Drawing.Size(75, 21);
            this.button1.TabIndex = 1;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(215, 296);
            this.button2.Name = "button2";
            this.button2.ReadOnly = false;
            this.button2.Size = new System.Drawing.Size(75, 21);
            this.button2.TabIndex = 2;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // HRSFX032008
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(425, 321);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(431, 349);
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX032008";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HRSFX032009_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private CustomTreeView.TemplateTree templateTree1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox saveTbox;
        private Penguin.Controls.Components.PCButton button1;
        private Penguin.Controls.Components.PCButton button2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbTemplateInfo;

        #region Constants:

        #endregion

        #region Member Variables:

        /// <summary>
        /// Shares the HRSFX032008 language resources that button1_Click also reads through its own
        /// ResourceManager.
        /// </summary>
        ResourceManager m_ResManagement = new ResourceManager(typeof(Penguin.Languages.HRSFX032008));

        /// <summary>
        /// Null when the parameterless constructor is used. Every use checks for null first.
        /// </summary>
        Penguin.Forms.HRSFX032000 m_HRSFX032000;
        List<TemplateSetting> m_UserTemplateList;
        /// <summary>
        /// Written by tree selection and by checkNameExisted, and read by processSaveOverwrite.
        /// </summary>
        string m_SelectedId;

        /// <summary>
        /// Created together with the dialog, so the null check in processSaveNew always passes.
        /// </summary>
        TreeNode m_Root = new TreeNode();

        private const string ROOT_NAME = "userTemplateRoot";

        #endregion

        /// <summary>
        /// Reentry flag for ResizeLabel.
        /// </summary>
        private bool mGrowing;


    }
}
