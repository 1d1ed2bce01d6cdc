namespace Penguin.Dialogs
{
    partial class HRSFX032008
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTemplateInfo = new System.Windows.Forms.Label();
            this.treeViewTemplate = new CustomTreeView.TemplateTree();
            this.button1 = new Penguin.Controls.Components.PCButton();
            this.button2 = new Penguin.Controls.Components.PCButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApplyMultipleCharts = new Penguin.Controls.Components.PCButton();
            this.chkNotApplyCurrency = new System.Windows.Forms.CheckBox();
            this.chkNotApplyFootType = new System.Windows.Forms.CheckBox();
            this.pnOtherSetting = new System.Windows.Forms.Panel();
            this.pnOtherSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTemplateInfo
            // 
            this.lbTemplateInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbTemplateInfo.Location = new System.Drawing.Point(12, 216);
            this.lbTemplateInfo.Name = "lbTemplateInfo";
            this.lbTemplateInfo.Size = new System.Drawing.Size(399, 42);
            this.lbTemplateInfo.TabIndex = 0;
            this.lbTemplateInfo.FontChanged += new System.EventHandler(this.label2_FontChanged);
            this.lbTemplateInfo.SizeChanged += new System.EventHandler(this.label2_SizeChanged);
            this.lbTemplateInfo.TextChanged += new System.EventHandler(this.label2_TextChanged);
            // 
            // treeViewTemplate
            // 
            this.treeViewTemplate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewTemplate.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeViewTemplate.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.treeViewTemplate.Location = new System.Drawing.Point(10, 25);
            this.treeViewTemplate.Name = "treeViewTemplate";
            this.treeViewTemplate.Size = new System.Drawing.Size(403, 184);
            this.treeViewTemplate.TabIndex = 1;
            this.treeViewTemplate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTemplate_AfterSelect);
            this.treeViewTemplate.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTemplate_NodeMouseDoubleClick);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Location = new System.Drawing.Point(209, 311);
            this.button1.Name = "button1";
            this.button1.ReadOnly = false;
            this.button1.Size = new System.Drawing.Size(85, 21);
            this.button1.TabIndex = 2;
            this.button1.Text = null;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.Location = new System.Drawing.Point(298, 311);
            this.button2.Name = "button2";
            this.button2.ReadOnly = false;
            this.button2.Size = new System.Drawing.Size(78, 21);
            this.button2.TabIndex = 0;
            this.button2.Text = null;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "label1";
            // 
            // btnApplyMultipleCharts
            // 
            this.btnApplyMultipleCharts.BackColor = System.Drawing.Color.Transparent;
            this.btnApplyMultipleCharts.Location = new System.Drawing.Point(49, 311);
            this.btnApplyMultipleCharts.Name = "btnApplyMultipleCharts";
            this.btnApplyMultipleCharts.ReadOnly = false;
            this.btnApplyMultipleCharts.Size = new System.Drawing.Size(156, 21);
            this.btnApplyMultipleCharts.TabIndex = 5;
            this.btnApplyMultipleCharts.Text = null;
            this.btnApplyMultipleCharts.UseVisualStyleBackColor = true;
            this.btnApplyMultipleCharts.Enabled = false;
            // 
            // chkNotApplyCurrency
            // 
            this.chkNotApplyCurrency.AutoSize = true;
            this.chkNotApplyCurrency.Location = new System.Drawing.Point(16, 13);
            this.chkNotApplyCurrency.Name = "chkNotApplyCurrency";
            this.chkNotApplyCurrency.Size = new System.Drawing.Size(139, 17);
            this.chkNotApplyCurrency.TabIndex = 6;
            this.chkNotApplyCurrency.Text = "Don\'t apply currency";
            this.chkNotApplyCurrency.UseVisualStyleBackColor = true;
            // 
            // chkNotApplyFootType
            // 
            this.chkNotApplyFootType.AutoSize = true;
            this.chkNotApplyFootType.Location = new System.Drawing.Point(165, 13);
            this.chkNotApplyFootType.Name = "chkNotApplyFootType";
            this.chkNotApplyFootType.Size = new System.Drawing.Size(143, 17);
            this.chkNotApplyFootType.TabIndex = 7;
            this.chkNotApplyFootType.Text = "Don\'t apply foot type";
            this.chkNotApplyFootType.UseVisualStyleBackColor = true;
            // 
            // pnOtherSetting
            // 
            this.pnOtherSetting.Controls.Add(this.chkNotApplyCurrency);
            this.pnOtherSetting.Controls.Add(this.chkNotApplyFootType);
            this.pnOtherSetting.Location = new System.Drawing.Point(9, 261);
            this.pnOtherSetting.Name = "pnOtherSetting";
            this.pnOtherSetting.Size = new System.Drawing.Size(405, 43);
            this.pnOtherSetting.TabIndex = 8;
            // 
            // HRSFX032008
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(425, 336);
            this.Controls.Add(this.pnOtherSetting);
            this.Controls.Add(this.btnApplyMultipleCharts);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbTemplateInfo);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.treeViewTemplate);
            this.Controls.Add(this.button1);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(443, 383);
            this.KeyPreview = true;
            this.LocationForShowDialog = new System.Drawing.Point(19, 19);
            this.Name = "HRSFX032008";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.HRSFX032008_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HRSFX032008_KeyDown);
            this.pnOtherSetting.ResumeLayout(false);
            this.pnOtherSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Resources.ResourceManager _rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032008));
        private CustomTreeView.TemplateTree treeViewTemplate;
        private Controls.Components.PCButton button1;
        private Controls.Components.PCButton button2;
        private System.Windows.Forms.Label lbTemplateInfo;
        private System.Windows.Forms.Label label1;
        private Controls.Components.PCButton btnApplyMultipleCharts;
        private System.Windows.Forms.CheckBox chkNotApplyCurrency;
        private System.Windows.Forms.CheckBox chkNotApplyFootType;
        private System.Windows.Forms.Panel pnOtherSetting;
    }
}
