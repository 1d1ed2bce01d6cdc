using Penguin.AppCode;
using Penguin.Controls;
using Penguin.Controls.Components;
namespace Penguin.Forms
{
    partial class HRSFX050001
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MDIControlPanel mdiControlPanel1 = null;
        private PCButton CSVOutputBtn = null;
        private PCButton updateBtn = null;
        private PCButton changeConditionBtn = null;
        private System.Windows.Forms.ComboBox cbItemNumber = null;
        private System.Windows.Forms.ToolTip toolTip1;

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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.CSVOutputBtn = new Penguin.Controls.Components.PCButton();
            this.updateBtn = new Penguin.Controls.Components.PCButton();
            this.changeConditionBtn = new Penguin.Controls.Components.PCButton();
            this.screenMsgLb = new System.Windows.Forms.Label();
            this.periodLb = new System.Windows.Forms.Label();
            this.currentInfoLb = new System.Windows.Forms.Label();
            this.customDataGrid = new Penguin.Controls.GridviewCustom(true, true);
            this.cbItemNumber = new System.Windows.Forms.ComboBox();
            this.displayingInfoBar1 = new Penguin.Controls.DisplayingInfoBar10();
            this.mdiControlPanel1 = new Penguin.Controls.MDIControlPanel();
            this.settingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStrip_PrintScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.CSVOutputBtn);
            this.panel1.Controls.Add(this.updateBtn);
            this.panel1.Controls.Add(this.changeConditionBtn);
            this.panel1.Controls.Add(this.screenMsgLb);
            this.panel1.Controls.Add(this.periodLb);
            this.panel1.Controls.Add(this.currentInfoLb);
            this.panel1.Controls.Add(this.customDataGrid);
            this.panel1.Controls.Add(this.cbItemNumber);
            this.panel1.Controls.Add(this.displayingInfoBar1);
            this.panel1.Location = new System.Drawing.Point(3, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(650, 305);
            this.panel1.TabIndex = 0;
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // CSVOutputBtn
            // 
            this.CSVOutputBtn.BackColor = System.Drawing.Color.Transparent;
            this.CSVOutputBtn.Location = new System.Drawing.Point(351, 24);
            this.CSVOutputBtn.Name = "CSVOutputBtn";
            this.CSVOutputBtn.ReadOnly = false;
            this.CSVOutputBtn.Size = new System.Drawing.Size(71, 21);
            this.CSVOutputBtn.TabIndex = 0;
            this.CSVOutputBtn.TabStop = false;
            this.CSVOutputBtn.Text = null;
            this.CSVOutputBtn.UseVisualStyleBackColor = false;
            this.CSVOutputBtn.Click += new System.EventHandler(this.CSVOutputBtn_Click);
            // 
            // updateBtn
            // 
            this.updateBtn.BackColor = System.Drawing.Color.Transparent;
            this.updateBtn.Location = new System.Drawing.Point(301, 24);
            this.updateBtn.Name = "updateBtn";
            this.updateBtn.ReadOnly = false;
            this.updateBtn.Size = new System.Drawing.Size(48, 21);
            this.updateBtn.TabIndex = 1;
            this.updateBtn.TabStop = false;
            this.updateBtn.Text = null;
            this.updateBtn.UseVisualStyleBackColor = false;
            this.updateBtn.Click += new System.EventHandler(this.updateBtn_Click);
            // 
            // changeConditionBtn
            // 
            this.changeConditionBtn.BackColor = System.Drawing.Color.Transparent;
            this.changeConditionBtn.Location = new System.Drawing.Point(576, 4);
            this.changeConditionBtn.Name = "changeConditionBtn";
            this.changeConditionBtn.ReadOnly = false;
            this.changeConditionBtn.Size = new System.Drawing.Size(73, 21);
            this.changeConditionBtn.TabIndex = 2;
            this.changeConditionBtn.TabStop = false;
            this.changeConditionBtn.Text = null;
            this.changeConditionBtn.UseVisualStyleBackColor = false;
            this.changeConditionBtn.Click += new System.EventHandler(this.changeConditionBtn_Click);
            // 
            // screenMsgLb
            // 
            this.screenMsgLb.AutoSize = true;
            this.screenMsgLb.Location = new System.Drawing.Point(3, 288);
            this.screenMsgLb.Name = "screenMsgLb";
            this.screenMsgLb.Size = new System.Drawing.Size(0, 12);
            this.screenMsgLb.TabIndex = 3;
            // 
            // periodLb
            // 
            this.periodLb.AutoSize = true;
            this.periodLb.Location = new System.Drawing.Point(4, 7);
            this.periodLb.Name = "periodLb";
            this.periodLb.Size = new System.Drawing.Size(0, 12);
            this.periodLb.TabIndex = 4;
            // 
            // currentInfoLb
            // 
            this.currentInfoLb.AutoSize = true;
            this.currentInfoLb.Location = new System.Drawing.Point(4, 29);
            this.currentInfoLb.Name = "currentInfoLb";
            this.currentInfoLb.Size = new System.Drawing.Size(0, 12);
            this.currentInfoLb.TabIndex = 5;
            // 
            // customDataGrid
            // 
            this.customDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customDataGrid.Location = new System.Drawing.Point(4, 47);
            this.customDataGrid.Name = "customDataGrid";
            this.customDataGrid.PreventUpdate = false;
            this.customDataGrid.Size = new System.Drawing.Size(643, 208);
            this.customDataGrid.SortFlag = 1;
            this.customDataGrid.TabIndex = 1;
            // 
            // cbItemNumber
            // 
            this.cbItemNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItemNumber.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbItemNumber.FormattingEnabled = true;
            this.cbItemNumber.IntegralHeight = false;
            this.cbItemNumber.Location = new System.Drawing.Point(195, 25);
            this.cbItemNumber.Name = "cbItemNumber";
            this.cbItemNumber.Size = new System.Drawing.Size(105, 20);
            this.cbItemNumber.TabIndex = 6;
            this.cbItemNumber.TabStop = false;
            this.cbItemNumber.SelectedIndexChanged += new System.EventHandler(this.cbItemNumber_SelectedIndexChanged);
            this.cbItemNumber.Click += new System.EventHandler(this.cbItemNumber_Click);
            // 
            // displayingInfoBar1
            // 
            this.displayingInfoBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.displayingInfoBar1.Location = new System.Drawing.Point(3, 258);
            this.displayingInfoBar1.Margin = new System.Windows.Forms.Padding(0);
            this.displayingInfoBar1.Name = "displayingInfoBar1";
            this.displayingInfoBar1.PreventUpdate = false;
            this.displayingInfoBar1.Size = new System.Drawing.Size(644, 21);
            this.displayingInfoBar1.TabIndex = 7;
            this.displayingInfoBar1.TabStop = false;
            // 
            // mdiControlPanel1
            // 
            this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
            this.mdiControlPanel1.Location = new System.Drawing.Point(3, 0);
            this.mdiControlPanel1.Name = "mdiControlPanel1";
            this.mdiControlPanel1.PreventUpdate = false;
            this.mdiControlPanel1.Size = new System.Drawing.Size(650, 20);
            this.mdiControlPanel1.TabIndex = 0;
            // 
            // settingContextMenuStrip
            // 
            this.settingContextMenuStrip.Name = "settingContextMenuStrip";
            this.settingContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.settingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_PrintScreen});
            // 
            // toolStrip_PrintScreen
            // 
            this.toolStrip_PrintScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStrip_PrintScreen.ToolTipText = global::Penguin.Languages.HRSFX050001.HRSFX050001_0701;
            this.toolStrip_PrintScreen.Name = "toolStrip_PrintScreen";
            this.toolStrip_PrintScreen.Size = new System.Drawing.Size(100, 22);
            this.toolStrip_PrintScreen.Click += new System.EventHandler(this.toolStrip_PrintScreen_Click);
            // 
            // HRSFX050001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(656, 332);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mdiControlPanel1);
            this.DeattachedLocation = new System.Drawing.Point(15, 15);
            this.DoubleBuffered = true;
            this.Name = "HRSFX050001";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HRSFX050001_FormClosed);
            this.Resize += new System.EventHandler(this.HRSFX050001_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #region CONTROLS
        private System.Windows.Forms.Label screenMsgLb;
        private System.Windows.Forms.Label periodLb;
        private System.Windows.Forms.Label currentInfoLb;
        private GridviewCustom customDataGrid;
        private System.Windows.Forms.Panel panel1;        
        private System.Windows.Forms.ContextMenuStrip settingContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStrip_PrintScreen;
        #endregion
        private DisplayingInfoBar10 displayingInfoBar1;
    }
}
