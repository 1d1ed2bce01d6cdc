using System.Windows.Forms;
using Penguin.Controls;
using Penguin.Forms;
using System;

namespace Penguin.Forms {
    partial class HRSFX026000 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbDeliverySource;
        private SplitContainer splitContainer1;
        private MDIControlPanel mdiControlPanel1;
        private Label lbDeliverySource;
        private Label lbCurrentInformation;
        private Label lbSearching;
        private Penguin.Controls.Components.PDateTimePicker cbDate;
        private ComboBox cbOrder;

        private Penguin.Controls.Components.PCButton btnSearch;
        private Label lbDateInfo;
        private Label lbDate;
        private CustomGroupBox gbInfo;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        private GridviewCustom gridViewDetail;
        private ViewOnlyRichTextBox txtInfo;
        private ToolTip toolTip1;
        private ComboBox cbbChooseSearchType;
        private Penguin.Controls.CustomCheckbox chkSpecificDate;
        private Penguin.Controls.CustomCheckbox chkAutoReload;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.cbDeliverySource = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new SplitContainer();
            this.chkSpecificDate = new Penguin.Controls.CustomCheckbox();
            this.chkAutoReload = new Penguin.Controls.CustomCheckbox();

            this.cbbChooseSearchType = new System.Windows.Forms.ComboBox();
            this.gridViewDetail = new GridviewCustom(false, false);

            this.lbDeliverySource = new Label();
            this.lbCurrentInformation = new Label();
            this.lbSearching = new Label();
            this.cbDate = new Penguin.Controls.Components.PDateTimePicker();
            this.cbOrder = new ComboBox();
            this.btnSearch = new Penguin.Controls.Components.PCButton();
            this.lbDateInfo = new Label();
            this.lbDate = new Label();
            this.gbInfo = new Penguin.Controls.CustomGroupBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();

            this.txtInfo = new ViewOnlyRichTextBox();
            this.mdiControlPanel1 = new Penguin.Controls.MDIControlPanel();

            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbDeliverySource
            // 
            this.cbDeliverySource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeliverySource.FormattingEnabled = true;
            this.cbDeliverySource.Location = new System.Drawing.Point(272, 9);
            this.cbDeliverySource.Name = "cbDeliverySource";
            this.cbDeliverySource.Size = new System.Drawing.Size(121, 20);
            this.cbDeliverySource.TabIndex = 22;
            this.cbDeliverySource.TabStop = false;

            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.splitContainer1.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.splitContainer1.Location = new System.Drawing.Point(3, 21);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(chkSpecificDate);
            this.splitContainer1.Panel1.Controls.Add(chkAutoReload);

            this.splitContainer1.Panel1.Controls.Add(this.cbbChooseSearchType);
            this.splitContainer1.Panel1.Controls.Add(this.gridViewDetail);
            this.splitContainer1.Panel1.Controls.Add(this.cbDeliverySource);
            this.splitContainer1.Panel1.Controls.Add(this.lbDeliverySource);
            this.splitContainer1.Panel1.Controls.Add(this.lbCurrentInformation);
            this.splitContainer1.Panel1.Controls.Add(this.lbSearching);
            this.splitContainer1.Panel1.Controls.Add(this.cbDate);
            this.splitContainer1.Panel1.Controls.Add(this.cbOrder);
            this.splitContainer1.Panel1.Controls.Add(this.btnSearch);
            this.splitContainer1.Panel1.Controls.Add(this.lbDateInfo);
            this.splitContainer1.Panel1.Controls.Add(this.lbDate);
            this.splitContainer1.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbInfo);
            this.splitContainer1.Panel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainer1.Size = new System.Drawing.Size(583, 480);
            this.splitContainer1.SplitterDistance = 311;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.TabStop = false;
            // 
            // chkSpecificDate
            // 
            this.chkSpecificDate.AutoSize = true;
            this.chkSpecificDate.DisableForeColor = System.Drawing.Color.Empty;
            this.chkSpecificDate.Location = new System.Drawing.Point(500, 12);
            this.chkSpecificDate.Name = "chkSpecificDate";
            this.chkSpecificDate.Size = new System.Drawing.Size(46, 16);
            this.chkSpecificDate.TabIndex = 25;
            this.chkSpecificDate.Text = "No";
            this.chkSpecificDate.UseVisualStyleBackColor = true;
            this.chkSpecificDate.Visible = false;
            this.chkSpecificDate.CheckedChanged += new System.EventHandler(this.chkReload_CheckedChanged);
            // 
            // chkAutoReload
            // 
            this.chkAutoReload.AutoSize = true;
            this.chkAutoReload.Checked = true;
            this.chkAutoReload.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoReload.DisableForeColor = System.Drawing.Color.Empty;
            this.chkAutoReload.Location = new System.Drawing.Point(448, 12);
            this.chkAutoReload.Name = "chkAutoReload";
            this.chkAutoReload.Size = new System.Drawing.Size(46, 16);
            this.chkAutoReload.TabIndex = 25;
            this.chkAutoReload.Text = "Yes";
            this.chkAutoReload.UseVisualStyleBackColor = true;
            this.chkAutoReload.Visible = false;
            this.chkAutoReload.CheckedChanged += new System.EventHandler(this.chkReload_CheckedChanged);

            // 
            // cbbChooseSearchType
            // 
            this.cbbChooseSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbChooseSearchType.FormattingEnabled = true;
            this.cbbChooseSearchType.Location = new System.Drawing.Point(7, 9);
            this.cbbChooseSearchType.Name = "cbbChooseSearchType";
            this.cbbChooseSearchType.Size = new System.Drawing.Size(91, 20);
            this.cbbChooseSearchType.TabIndex = 24;
            this.cbbChooseSearchType.TabStop = false;


            // 
            // gridViewDetail
            // 
            this.gridViewDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewDetail.Location = new System.Drawing.Point(7, 55);
            this.gridViewDetail.Name = "gridViewDetail";
            this.gridViewDetail.PreventUpdate = false;
            this.gridViewDetail.Size = new System.Drawing.Size(570, 253);
            this.gridViewDetail.SortFlag = 1;
            this.gridViewDetail.TabIndex = 23;
            // 
            // lbDeliverySource
            // 
            this.lbDeliverySource.AutoSize = true;
            this.lbDeliverySource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbDeliverySource.Location = new System.Drawing.Point(229, 12);
            this.lbDeliverySource.Name = "lbDeliverySource";
            this.lbDeliverySource.Size = new System.Drawing.Size(46, 12);
            this.lbDeliverySource.TabIndex = 21;
            this.lbDeliverySource.Text = "Source";
            // 
            // lbCurrentInformation
            // 
            this.lbCurrentInformation.AutoSize = true;
            this.lbCurrentInformation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbCurrentInformation.Location = new System.Drawing.Point(135, 35);
            this.lbCurrentInformation.Name = "lbCurrentInformation";
            this.lbCurrentInformation.Size = new System.Drawing.Size(66, 12);
            this.lbCurrentInformation.TabIndex = 20;
            this.lbCurrentInformation.Text = "MilliSeconds";
            // 
            // lbSearching
            // 
            this.lbSearching.AutoSize = true;
            this.lbSearching.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbSearching.Location = new System.Drawing.Point(11, 35);
            this.lbSearching.Name = "lbSearching";
            this.lbSearching.Size = new System.Drawing.Size(0, 12);
            this.lbSearching.TabIndex = 19;
            this.lbSearching.Visible = false;
            // 
            // cbDate
            // 
            this.cbDate.Enable = true;
            this.cbDate.EnableHolidays = false;
            this.cbDate.Holidays = null;
            this.cbDate.HolidaysColor = System.Drawing.Color.Red;
            this.cbDate.IsManualGetDate = false;
            this.cbDate.Location = new System.Drawing.Point(137, 8);
            this.cbDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.cbDate.MaximumSize = new System.Drawing.Size(1000, 22);
            this.cbDate.MinDate = new System.DateTime(((long)(0)));
            this.cbDate.MinimumSize = new System.Drawing.Size(0, 22);
            this.cbDate.Name = "cbDate";
            this.cbDate.SelectedDayText = null;
            this.cbDate.SelectedDayValue = new System.DateTime(((long)(0)));
            this.cbDate.Size = new System.Drawing.Size(86, 22);
            this.cbDate.TabIndex = 18;
            this.cbDate.TabStop = false;
            // 
            // cbOrder
            // 
            this.cbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrder.FormattingEnabled = true;
            this.cbOrder.Items.AddRange(new object[] {
            "0"});
            this.cbOrder.Location = new System.Drawing.Point(211, 32);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Size = new System.Drawing.Size(98, 20);
            this.cbOrder.TabIndex = 17;
            this.cbOrder.TabStop = false;
            this.cbOrder.SelectedIndexChanged += new System.EventHandler(this.cbOrder_SelectedIndexChanged);
            this.cbOrder.Click += new System.EventHandler(this.cbOrder_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch.Location = new System.Drawing.Point(399, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.ReadOnly = false;
            this.btnSearch.Size = new System.Drawing.Size(43, 21);
            this.btnSearch.TabIndex = 16;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = null;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.MouseHover += new System.EventHandler(this.btnSearch_MouseHover);
            // 
            // lbDateInfo
            // 
            this.lbDateInfo.AutoSize = true;
            this.lbDateInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbDateInfo.Location = new System.Drawing.Point(5, 36);
            this.lbDateInfo.Name = "lbDateInfo";
            this.lbDateInfo.Size = new System.Drawing.Size(97, 12);
            this.lbDateInfo.TabIndex = 15;
            this.lbDateInfo.Text = "2013/12/21 21:34:34";
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbDate.Location = new System.Drawing.Point(100, 12);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(29, 12);
            this.lbDate.TabIndex = 14;
            this.lbDate.Text = "Date";
            // 
            // gbInfo
            // 
            this.gbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbInfo.BorderColor = System.Drawing.Color.Black;
            this.gbInfo.BorderSize = 1;
            this.gbInfo.Controls.Add(this.txtInfo);
            this.gbInfo.Location = new System.Drawing.Point(7, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(568, 155);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TextColor = System.Drawing.Color.Black;
            
            // 
            // txtInfo
            // 
            this.txtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfo.Location = new System.Drawing.Point(7, 16);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(555, 134);
            this.txtInfo.TabIndex = 0;
            this.txtInfo.TabStop = false;
            this.txtInfo.Text = "";
            // 
            // mdiControlPanel1
            // 
            this.mdiControlPanel1.Attached = true;
            this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
            this.mdiControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.mdiControlPanel1.Name = "mdiControlPanel1";
            this.mdiControlPanel1.PreventUpdate = false;
            this.mdiControlPanel1.Size = new System.Drawing.Size(590, 20);

            this.mdiControlPanel1.TabIndex = 24;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = Penguin.Languages.HRSFX051000.btnClose_ToolTip;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = Penguin.Languages.HRSFX051000.btnClose_ToolTip;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 120;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = Penguin.Languages.HRSFX051000.btnClose_ToolTip;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 190;
            // 
            // HRSFX026000
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(590, 506);
            this.Controls.Add(this.mdiControlPanel1);
            this.Controls.Add(this.splitContainer1);
            this.DeattachedLocation = new System.Drawing.Point(15, 15);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(596, 534);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX026000";
            this.Load += new System.EventHandler(this.HRSFX026000_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
