using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;

namespace Penguin.Forms
{
    partial class HRSFX023000
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the position list: the title bar, and a split container with the position grid
        /// and its close, lock, swap, CSV and filter controls above the order grid and its change
        /// buttons. The grids get their columns in InitGridviewComponent1/2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.mdiControlPanel1 = new Penguin.Controls.MDIControlPanel();
            this.settingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStrip_PrintScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemCloseOrder1 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder2 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder3 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder4 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder5 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder6 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder7 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder8 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder9 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder10 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder11 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCloseOrder12 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.item1ChangeOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.item2ChangeOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.positionLockContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new Penguin.Controls.CustomControl.CustomSplitContainer();
            this.clOrder = new Penguin.Controls.Components.PCButton();
            this.btnclOrder = new Penguin.Controls.Components.PCButton();
            this.pkCloseOrder = new Penguin.Controls.Components.PCButton();
            this.btnPkCloseOrder = new Penguin.Controls.Components.PCButton();
            this.btnSwapPointTransfer = new Penguin.Controls.Components.PCButton();
            this.btnPositionLockDefault = new Penguin.Controls.Components.PCButton();
            this.btnPositionLockDropDown = new Penguin.Controls.Components.PCButton();
            this.btnCSVOutput = new Penguin.Controls.Components.PCButton();
            this.btnAllCloseOrder = new Penguin.Controls.Components.PCButton();
            this.star_btn = new Penguin.Controls.Components.PCButton();
            this.end_btn = new Penguin.Controls.Components.PCButton();
            this.btnChangeOrder = new Penguin.Controls.Components.PCButton();
            this.btnCancelOrder = new Penguin.Controls.Components.PCButton();
            this.btnChangeOrder1 = new Penguin.Controls.Components.PCButton();
            this.cbCurrencyPair = new Penguin.Controls.CustomControl.MultipleColorTextCombobox();
            this.cboSellBuy = new System.Windows.Forms.ComboBox();
            this.gridviewCustom1 = new Penguin.Controls.GridviewCustom(true, true);
            this.gridviewCustom2 = new Penguin.Controls.GridviewCustom(true, true);
            this.settingContextMenuStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.positionLockContextMenu.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // mdiControlPanel1
            // 
            this.mdiControlPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
            this.mdiControlPanel1.Location = new System.Drawing.Point(2, 1);
            this.mdiControlPanel1.Name = "mdiControlPanel1";
            this.mdiControlPanel1.PreventUpdate = false;
            this.mdiControlPanel1.Size = new System.Drawing.Size(806, 20);
            this.mdiControlPanel1.TabIndex = 0;
            this.mdiControlPanel1.TabStop = false;
            // 
            // settingContextMenuStrip
            // 
            this.settingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_PrintScreen});
            this.settingContextMenuStrip.Name = "settingContextMenuStrip";
            this.settingContextMenuStrip.Size = new System.Drawing.Size(101, 26);
            // 
            // toolStrip_PrintScreen
            // 
            this.toolStrip_PrintScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStrip_PrintScreen.Name = "toolStrip_PrintScreen";
            this.toolStrip_PrintScreen.Size = new System.Drawing.Size(100, 22);
            this.toolStrip_PrintScreen.Click += new System.EventHandler(this.toolStrip_PrintScreen_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemCloseOrder1,
            this.itemCloseOrder2,
            this.itemCloseOrder3,
            this.itemCloseOrder4,
            this.itemCloseOrder5,
            this.itemCloseOrder6,
            this.itemCloseOrder7,
            this.itemCloseOrder8,
            this.itemCloseOrder9,
            this.itemCloseOrder10,
            this.itemCloseOrder11,
            this.itemCloseOrder12});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowItemToolTips = true;
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 268);
            // 
            // itemCloseOrder1
            // 
            this.itemCloseOrder1.Name = "itemCloseOrder1";
            this.itemCloseOrder1.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder2
            // 
            this.itemCloseOrder2.Name = "itemCloseOrder2";
            this.itemCloseOrder2.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder3
            // 
            this.itemCloseOrder3.Name = "itemCloseOrder3";
            this.itemCloseOrder3.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder4
            // 
            this.itemCloseOrder4.Name = "itemCloseOrder4";
            this.itemCloseOrder4.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder5
            // 
            this.itemCloseOrder5.Name = "itemCloseOrder5";
            this.itemCloseOrder5.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder6
            // 
            this.itemCloseOrder6.Name = "itemCloseOrder6";
            this.itemCloseOrder6.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder7
            // 
            this.itemCloseOrder7.Name = "itemCloseOrder7";
            this.itemCloseOrder7.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder8
            // 
            this.itemCloseOrder8.Name = "itemCloseOrder8";
            this.itemCloseOrder8.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder9
            // 
            this.itemCloseOrder9.Name = "itemCloseOrder9";
            this.itemCloseOrder9.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder10
            // 
            this.itemCloseOrder10.Name = "itemCloseOrder10";
            this.itemCloseOrder10.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder11
            // 
            this.itemCloseOrder11.Name = "itemCloseOrder11";
            this.itemCloseOrder11.Size = new System.Drawing.Size(180, 22);
            // 
            // itemCloseOrder12
            // 
            this.itemCloseOrder12.Name = "itemCloseOrder12";
            this.itemCloseOrder12.Size = new System.Drawing.Size(180, 22);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.item1ChangeOrder,
            this.toolStripSeparator1,
            this.item2ChangeOrder});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.ShowItemToolTips = true;
            this.contextMenuStrip2.Size = new System.Drawing.Size(181, 54);
            // 
            // item1ChangeOrder
            // 
            this.item1ChangeOrder.Name = "item1ChangeOrder";
            this.item1ChangeOrder.Size = new System.Drawing.Size(180, 22);
            this.item1ChangeOrder.Click += new System.EventHandler(this.item1ChangeOrder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // item2ChangeOrder
            // 
            this.item2ChangeOrder.Name = "item2ChangeOrder";
            this.item2ChangeOrder.Size = new System.Drawing.Size(180, 22);
            this.item2ChangeOrder.Click += new System.EventHandler(this.item2ChangeOrder_Click);
            // 
            // positionLockContextMenu
            // 
            this.positionLockContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lockToolStripMenuItem,
            this.unlockToolStripMenuItem});
            this.positionLockContextMenu.Name = "positionLockContextMenu";
            this.positionLockContextMenu.ShowItemToolTips = true;
            this.positionLockContextMenu.Size = new System.Drawing.Size(121, 48);
            // 
            // lockToolStripMenuItem
            // 
            // the lock menu handler (positionLockContextMenu_ItemClicked) knows its items by these names
            this.lockToolStripMenuItem.Name = js.bta(137621);
            this.lockToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            // 
            // unlockToolStripMenuItem
            // 
            this.unlockToolStripMenuItem.Name = js.bta(138812);
            this.unlockToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 22);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.clOrder);
            this.splitContainer1.Panel1.Controls.Add(this.btnclOrder);
            this.splitContainer1.Panel1.Controls.Add(this.pkCloseOrder);
            this.splitContainer1.Panel1.Controls.Add(this.btnPkCloseOrder);
            this.splitContainer1.Panel1.Controls.Add(this.btnSwapPointTransfer);
            this.splitContainer1.Panel1.Controls.Add(this.btnPositionLockDefault);
            this.splitContainer1.Panel1.Controls.Add(this.btnPositionLockDropDown);
            this.splitContainer1.Panel1.Controls.Add(this.btnCSVOutput);
            this.splitContainer1.Panel1.Controls.Add(this.btnAllCloseOrder);
            this.splitContainer1.Panel1.Controls.Add(this.star_btn);
            this.splitContainer1.Panel1.Controls.Add(this.end_btn);
            this.splitContainer1.Panel1.Controls.Add(this.cbCurrencyPair);
            this.splitContainer1.Panel1.Controls.Add(this.cboSellBuy);
            this.splitContainer1.Panel1.Controls.Add(this.gridviewCustom1);
            this.splitContainer1.Panel2.Controls.Add(this.btnChangeOrder);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancelOrder);
            this.splitContainer1.Panel2.Controls.Add(this.btnChangeOrder1);
            this.splitContainer1.Panel2.Controls.Add(this.gridviewCustom2);
            this.splitContainer1.Size = new System.Drawing.Size(810, 396);
            this.splitContainer1.SplitterDistance = 220;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.TabStop = false;
            // 
            // clOrder
            // 
            this.clOrder.BackColor = System.Drawing.Color.Transparent;
            this.clOrder.Location = new System.Drawing.Point(12, 3);
            this.clOrder.Name = "clOrder";
            this.clOrder.ReadOnly = false;
            this.clOrder.Size = new System.Drawing.Size(72, 21);
            this.clOrder.TabIndex = 0;
            this.clOrder.TabStop = false;
            this.clOrder.UseVisualStyleBackColor = true;
            this.clOrder.Click += new System.EventHandler(this.clOrder_Click);
            this.clOrder.MouseEnter += new System.EventHandler(this.clOrder_MouseEnter);
            // 
            // btnclOrder
            // 
            this.btnclOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnclOrder.Location = new System.Drawing.Point(84, 3);
            this.btnclOrder.Name = "btnclOrder";
            this.btnclOrder.ReadOnly = false;
            this.btnclOrder.Size = new System.Drawing.Size(15, 21);
            this.btnclOrder.TabIndex = 1;
            this.btnclOrder.TabStop = false;
            this.btnclOrder.UseVisualStyleBackColor = true;
            this.btnclOrder.Click += new System.EventHandler(this.btnclOrder_Click);
            this.btnclOrder.MouseEnter += new System.EventHandler(this.btnclOrder_MouseEnter);
            // 
            // pkCloseOrder
            // 
            this.pkCloseOrder.BackColor = System.Drawing.Color.Transparent;
            this.pkCloseOrder.Location = new System.Drawing.Point(103, 3);
            this.pkCloseOrder.Name = "pkCloseOrder";
            this.pkCloseOrder.ReadOnly = false;
            this.pkCloseOrder.Size = new System.Drawing.Size(72, 21);
            this.pkCloseOrder.TabIndex = 2;
            this.pkCloseOrder.TabStop = false;
            this.pkCloseOrder.UseVisualStyleBackColor = true;
            this.pkCloseOrder.Click += new System.EventHandler(this.pkCloseOrder_Click);
            this.pkCloseOrder.MouseEnter += new System.EventHandler(this.pkCloseOrder_MouseEnter);
            // 
            // btnPkCloseOrder
            // 
            this.btnPkCloseOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnPkCloseOrder.Location = new System.Drawing.Point(175, 3);
            this.btnPkCloseOrder.Name = "btnPkCloseOrder";
            this.btnPkCloseOrder.ReadOnly = false;
            this.btnPkCloseOrder.Size = new System.Drawing.Size(15, 21);
            this.btnPkCloseOrder.TabIndex = 3;
            this.btnPkCloseOrder.TabStop = false;
            this.btnPkCloseOrder.UseVisualStyleBackColor = true;
            this.btnPkCloseOrder.Click += new System.EventHandler(this.btnPkCloseOrder_Click);
            this.btnPkCloseOrder.MouseEnter += new System.EventHandler(this.btnPkCloseOrder_MouseEnter);
            // 
            // btnSwapPointTransfer
            // 
            this.btnSwapPointTransfer.BackColor = System.Drawing.Color.Transparent;
            this.btnSwapPointTransfer.Location = new System.Drawing.Point(194, 3);
            this.btnSwapPointTransfer.Name = "btnSwapPointTransfer";
            this.btnSwapPointTransfer.ReadOnly = false;
            this.btnSwapPointTransfer.Size = new System.Drawing.Size(90, 21);
            this.btnSwapPointTransfer.TabIndex = 4;
            this.btnSwapPointTransfer.TabStop = false;
            this.btnSwapPointTransfer.UseVisualStyleBackColor = true;
            // 
            // btnPositionLockDefault
            // 
            this.btnPositionLockDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnPositionLockDefault.Location = new System.Drawing.Point(290, 3);
            this.btnPositionLockDefault.Name = "btnPositionLockDefault";
            this.btnPositionLockDefault.ReadOnly = false;
            this.btnPositionLockDefault.Size = new System.Drawing.Size(72, 21);
            this.btnPositionLockDefault.TabIndex = 5;
            this.btnPositionLockDefault.TabStop = false;
            this.btnPositionLockDefault.UseVisualStyleBackColor = true;
            this.btnPositionLockDefault.Click += new System.EventHandler(this.btnPositionLockDefault_Click);
            // 
            // btnPositionLockDropDown
            // 
            this.btnPositionLockDropDown.BackColor = System.Drawing.Color.Transparent;
            this.btnPositionLockDropDown.Location = new System.Drawing.Point(362, 3);
            this.btnPositionLockDropDown.Name = "btnPositionLockDropDown";
            this.btnPositionLockDropDown.ReadOnly = false;
            this.btnPositionLockDropDown.Size = new System.Drawing.Size(15, 21);
            this.btnPositionLockDropDown.TabIndex = 6;
            this.btnPositionLockDropDown.TabStop = false;
            this.btnPositionLockDropDown.UseVisualStyleBackColor = true;
            this.btnPositionLockDropDown.Click += new System.EventHandler(this.btnPositionLockDropDown_Click);
            // 
            // btnCSVOutput
            // 
            this.btnCSVOutput.BackColor = System.Drawing.Color.Transparent;
            this.btnCSVOutput.Location = new System.Drawing.Point(383, 3);
            this.btnCSVOutput.Name = "btnCSVOutput";
            this.btnCSVOutput.ReadOnly = false;
            this.btnCSVOutput.Size = new System.Drawing.Size(72, 21);
            this.btnCSVOutput.TabIndex = 7;
            this.btnCSVOutput.TabStop = false;
            this.btnCSVOutput.UseVisualStyleBackColor = true;
            this.btnCSVOutput.Click += new System.EventHandler(this.btnCSVOutput_Click);
            this.btnCSVOutput.MouseEnter += new System.EventHandler(this.btnCSVOutput_MouseEnter);
            // 
            // btnAllCloseOrder
            // 
            this.btnAllCloseOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllCloseOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnAllCloseOrder.Location = new System.Drawing.Point(660, 3);
            this.btnAllCloseOrder.Name = "btnAllCloseOrder";
            this.btnAllCloseOrder.ReadOnly = false;
            this.btnAllCloseOrder.Size = new System.Drawing.Size(72, 21);
            this.btnAllCloseOrder.TabIndex = 8;
            this.btnAllCloseOrder.TabStop = false;
            this.btnAllCloseOrder.UseVisualStyleBackColor = true;
            this.btnAllCloseOrder.Click += new System.EventHandler(this.btnAllCloseOrder_Click);
            this.btnAllCloseOrder.MouseEnter += new System.EventHandler(this.btnAllCloseOrder_MouseEnter);
            // 
            // star_btn
            // 
            this.star_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.star_btn.BackColor = System.Drawing.Color.Transparent;
            this.star_btn.Location = new System.Drawing.Point(736, 3);
            this.star_btn.Name = "star_btn";
            this.star_btn.ReadOnly = false;
            this.star_btn.Size = new System.Drawing.Size(60, 21);
            this.star_btn.TabIndex = 9;
            this.star_btn.TabStop = false;
            this.star_btn.UseVisualStyleBackColor = true;
            // 
            // end_btn
            // 
            this.end_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.end_btn.BackColor = System.Drawing.Color.Transparent;
            this.end_btn.Location = new System.Drawing.Point(736, 3);
            this.end_btn.Name = "end_btn";
            this.end_btn.ReadOnly = false;
            this.end_btn.Size = new System.Drawing.Size(60, 21);
            this.end_btn.TabIndex = 10;
            this.end_btn.TabStop = false;
            this.end_btn.UseVisualStyleBackColor = true;
            // 
            // btnChangeOrder
            // 
            this.btnChangeOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeOrder.Location = new System.Drawing.Point(12, 3);
            this.btnChangeOrder.Name = "btnChangeOrder";
            this.btnChangeOrder.ReadOnly = false;
            this.btnChangeOrder.Size = new System.Drawing.Size(72, 21);
            this.btnChangeOrder.TabIndex = 11;
            this.btnChangeOrder.TabStop = false;
            this.btnChangeOrder.UseVisualStyleBackColor = true;
            this.btnChangeOrder.Click += new System.EventHandler(this.btnChangeOrder_Click);
            this.btnChangeOrder.MouseEnter += new System.EventHandler(this.btnChangeOrder_MouseEnter);
            // 
            // btnCancelOrder
            // 
            this.btnCancelOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelOrder.Location = new System.Drawing.Point(84, 3);
            this.btnCancelOrder.Name = "btnCancelOrder";
            this.btnCancelOrder.ReadOnly = false;
            this.btnCancelOrder.Size = new System.Drawing.Size(15, 21);
            this.btnCancelOrder.TabIndex = 12;
            this.btnCancelOrder.TabStop = false;
            this.btnCancelOrder.UseVisualStyleBackColor = true;
            this.btnCancelOrder.Click += new System.EventHandler(this.btnCancelOrder_Click);
            this.btnCancelOrder.MouseEnter += new System.EventHandler(this.btnCancelOrder_MouseEnter);
            // 
            // btnChangeOrder1
            // 
            this.btnChangeOrder1.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeOrder1.Location = new System.Drawing.Point(103, 3);
            this.btnChangeOrder1.Name = "btnChangeOrder1";
            this.btnChangeOrder1.ReadOnly = false;
            this.btnChangeOrder1.Size = new System.Drawing.Size(72, 21);
            this.btnChangeOrder1.TabIndex = 13;
            this.btnChangeOrder1.TabStop = false;
            this.btnChangeOrder1.UseVisualStyleBackColor = true;
            this.btnChangeOrder1.Click += new System.EventHandler(this.btnChangeOrder1_Click);
            this.btnChangeOrder1.MouseEnter += new System.EventHandler(this.btnChangeOrder1_MouseEnter);
            // 
            // cbCurrencyPair
            // 
            this.cbCurrencyPair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrencyPair.FormattingEnabled = true;
            this.cbCurrencyPair.Location = new System.Drawing.Point(461, 3);
            this.cbCurrencyPair.Name = "cbCurrencyPair";
            this.cbCurrencyPair.Size = new System.Drawing.Size(110, 20);
            this.cbCurrencyPair.TabIndex = 14;
            this.cbCurrencyPair.TabStop = false;
            // 
            // cboSellBuy
            // 
            this.cboSellBuy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSellBuy.FormattingEnabled = true;
            this.cboSellBuy.Location = new System.Drawing.Point(575, 3);
            this.cboSellBuy.Name = "cboSellBuy";
            this.cboSellBuy.Size = new System.Drawing.Size(64, 20);
            this.cboSellBuy.TabIndex = 15;
            this.cboSellBuy.TabStop = false;
            this.cboSellBuy.SelectedIndexChanged += new System.EventHandler(this.cboSellBuy_SelectedIndexChanged);
            // 
            // gridviewCustom1
            // 
            this.gridviewCustom1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridviewCustom1.Location = new System.Drawing.Point(12, 28);
            this.gridviewCustom1.Name = "gridviewCustom1";
            this.gridviewCustom1.PreventUpdate = false;
            this.gridviewCustom1.Size = new System.Drawing.Size(786, 190);
            this.gridviewCustom1.SortFlag = 1;
            this.gridviewCustom1.TabIndex = 16;
            this.gridviewCustom1.TabStop = false;
            // 
            // gridviewCustom2
            // 
            this.gridviewCustom2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridviewCustom2.Location = new System.Drawing.Point(12, 28);
            this.gridviewCustom2.Name = "gridviewCustom2";
            this.gridviewCustom2.PreventUpdate = false;
            this.gridviewCustom2.Size = new System.Drawing.Size(786, 140);
            this.gridviewCustom2.SortFlag = 1;
            this.gridviewCustom2.TabIndex = 17;
            this.gridviewCustom2.TabStop = false;
            // 
            // HRSFX023000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(810, 420);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.mdiControlPanel1);
            this.DeattachedLocation = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX023000";
            this.Load += new System.EventHandler(this.HRSFX023000_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SYLENEX023000_FormClosed);
            this.settingContextMenuStrip.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.positionLockContextMenu.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
