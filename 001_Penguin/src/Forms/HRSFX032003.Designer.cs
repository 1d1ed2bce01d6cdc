namespace Penguin.Forms
{
    partial class HRSFX032003
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.customGroupBox1 = new Penguin.Controls.CustomGroupBox();
            this.rdbAuto = new Penguin.Controls.CustomRadiobutton();
            this.btnGetCurrentStatus = new Penguin.Controls.Components.PCButton();
            this.txtMin = new Penguin.Controls.Chart.HRSFX032003MinMaxTextBox();
            this.txtMax = new Penguin.Controls.Chart.HRSFX032003MinMaxTextBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.customGroupBox2 = new Penguin.Controls.CustomGroupBox();
            this.rdbFixed = new Penguin.Controls.CustomRadiobutton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.btnDone = new Penguin.Controls.Components.PCButton();
            this.groupBox2 = new Penguin.Controls.CustomGroupBox();
            this.groupBox1 = new Penguin.Controls.CustomGroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlpricevalue = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customGroupBox4 = new Penguin.Controls.CustomGroupBox();
            this.rdbpipprice = new Penguin.Controls.CustomRadiobutton();
            this.pnlpippricevalue = new System.Windows.Forms.Panel();
            this.nudpipMax = new Penguin.Controls.Components.PCNumericUpDown();
            this.nudpipMin = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblpipMax = new System.Windows.Forms.Label();
            this.lblpipMin = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.customGroupBox3 = new Penguin.Controls.CustomGroupBox();
            this.groupboxScaleWidth = new Penguin.Controls.CustomGroupBox();
            this.lbx10pip = new System.Windows.Forms.Label();
            this.customGroupBox5 = new Penguin.Controls.CustomGroupBox();
            this.rdbAutoScaleWidth = new Penguin.Controls.CustomRadiobutton();
            this.lbScaleWidth = new System.Windows.Forms.Label();
            this.customGroupBox6 = new Penguin.Controls.CustomGroupBox();
            this.rdbFixedScaleWidth = new Penguin.Controls.CustomRadiobutton();
            this.txtScaleWidth = new Penguin.Controls.Chart.HRSFX032003TextBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.customGroupBox1.SuspendLayout();
            this.customGroupBox2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlpricevalue.SuspendLayout();
            this.panel1.SuspendLayout();
            this.customGroupBox4.SuspendLayout();
            this.pnlpippricevalue.SuspendLayout();
            this.customGroupBox3.SuspendLayout();
            this.groupboxScaleWidth.SuspendLayout();
            this.customGroupBox5.SuspendLayout();
            this.customGroupBox6.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // customGroupBox1
            // 
            this.customGroupBox1.BorderColor = System.Drawing.Color.Transparent;
            this.customGroupBox1.BorderSize = 1;
            this.customGroupBox1.Controls.Add(this.rdbAuto);
            this.customGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.Size = new System.Drawing.Size(129, 19);
            this.customGroupBox1.TabIndex = 0;
            this.customGroupBox1.TextColor = System.Drawing.Color.Black;
            // 
            // rdbAuto
            // 
            this.rdbAuto.AutoSize = true;
            this.rdbAuto.Location = new System.Drawing.Point(2, 1);
            this.rdbAuto.Name = "rdbAuto";
            this.rdbAuto.Size = new System.Drawing.Size(126, 16);
            this.rdbAuto.TabIndex = 0;
            this.rdbAuto.TabStop = true;
            this.rdbAuto.UseVisualStyleBackColor = true;
            this.rdbAuto.CheckedChanged += new System.EventHandler(this.rdbAuto_CheckedChanged);
            // 
            // btnGetCurrentStatus
            // 
            this.btnGetCurrentStatus.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGetCurrentStatus.ForeColor = System.Drawing.Color.Black;
            this.btnGetCurrentStatus.Location = new System.Drawing.Point(16, 3);
            this.btnGetCurrentStatus.Margin = new System.Windows.Forms.Padding(0);
            this.btnGetCurrentStatus.Name = "btnGetCurrentStatus";
            this.btnGetCurrentStatus.ReadOnly = false;
            this.btnGetCurrentStatus.Size = new System.Drawing.Size(122, 18);
            this.btnGetCurrentStatus.TabIndex = 4;
            this.btnGetCurrentStatus.UseVisualStyleBackColor = false;
            this.btnGetCurrentStatus.Click += new System.EventHandler(this.btnGetCurrentStatus_Click);
            this.btnGetCurrentStatus.MouseHover += new System.EventHandler(this.btnGetCurrentStatus_MouseHover);
            // 
            // txtMin
            // 
            this.txtMin.ForeColor = System.Drawing.Color.Black;
            this.txtMin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMin.Location = new System.Drawing.Point(77, 27);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(61, 19);
            this.txtMin.TabIndex = 3;
            this.txtMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMin.TextChanged += new System.EventHandler(this.txtMin_TextChanged);
            this.txtMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMin_KeyPress);
            this.txtMin.LostFocus += new System.EventHandler(this.TxtMin_LostFocus);
            // 
            // txtMax
            // 
            this.txtMax.ForeColor = System.Drawing.Color.Black;
            this.txtMax.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMax.Location = new System.Drawing.Point(77, 3);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(61, 19);
            this.txtMax.TabIndex = 2;
            this.txtMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMax.TextChanged += new System.EventHandler(this.txtMax_TextChanged);
            this.txtMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMax_KeyDown);
            this.txtMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMax_KeyPress);
            this.txtMax.LostFocus += new System.EventHandler(this.TxtMax_LostFocus);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(14, 30);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(69, 12);
            this.lblMin.TabIndex = 3;
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(14, 6);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(69, 12);
            this.lblMax.TabIndex = 9;
            // 
            // customGroupBox2
            // 
            this.customGroupBox2.BorderColor = System.Drawing.Color.Transparent;
            this.customGroupBox2.BorderSize = 1;
            this.customGroupBox2.Controls.Add(this.rdbFixed);
            this.customGroupBox2.Location = new System.Drawing.Point(3, 28);
            this.customGroupBox2.Name = "customGroupBox2";
            this.customGroupBox2.Size = new System.Drawing.Size(81, 19);
            this.customGroupBox2.TabIndex = 0;
            this.customGroupBox2.TextColor = System.Drawing.Color.Black;
            // 
            // rdbFixed
            // 
            this.rdbFixed.AutoSize = true;
            this.rdbFixed.Location = new System.Drawing.Point(2, 1);
            this.rdbFixed.Name = "rdbFixed";
            this.rdbFixed.Size = new System.Drawing.Size(64, 16);
            this.rdbFixed.TabIndex = 1;
            this.rdbFixed.TabStop = true;
            this.rdbFixed.UseVisualStyleBackColor = true;
            this.rdbFixed.CheckedChanged += new System.EventHandler(this.rdbFixed_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(108, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDone.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.ForeColor = System.Drawing.Color.Black;
            this.btnDone.Location = new System.Drawing.Point(27, 3);
            this.btnDone.Name = "btnDone";
            this.btnDone.ReadOnly = false;
            this.btnDone.Size = new System.Drawing.Size(75, 21);
            this.btnDone.TabIndex = 5;
            this.btnDone.UseVisualStyleBackColor = false;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.BorderColor = System.Drawing.Color.Black;
            this.groupBox2.BorderSize = 1;
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(211, 221);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TextColor = System.Drawing.Color.Black;
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // groupBox1
            // 
            this.groupBox1.BorderColor = System.Drawing.Color.Black;
            this.groupBox1.BorderSize = 1;
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(205, 214);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TextColor = System.Drawing.Color.Black;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.customGroupBox1);
            this.flowLayoutPanel1.Controls.Add(this.customGroupBox2);
            this.flowLayoutPanel1.Controls.Add(this.pnlpricevalue);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.customGroupBox4);
            this.flowLayoutPanel1.Controls.Add(this.pnlpippricevalue);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(14, 15);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(188, 196);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // pnlpricevalue
            // 
            this.pnlpricevalue.Controls.Add(this.txtMin);
            this.pnlpricevalue.Controls.Add(this.lblMax);
            this.pnlpricevalue.Controls.Add(this.txtMax);
            this.pnlpricevalue.Controls.Add(this.lblMin);
            this.pnlpricevalue.Location = new System.Drawing.Point(0, 50);
            this.pnlpricevalue.Margin = new System.Windows.Forms.Padding(0);
            this.pnlpricevalue.Name = "pnlpricevalue";
            this.pnlpricevalue.Size = new System.Drawing.Size(188, 50);
            this.pnlpricevalue.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.btnGetCurrentStatus);
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(138, 21);
            this.panel1.TabIndex = 10;
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // customGroupBox4
            // 
            this.customGroupBox4.BorderColor = System.Drawing.Color.Transparent;
            this.customGroupBox4.BorderSize = 1;
            this.customGroupBox4.Controls.Add(this.rdbpipprice);
            this.customGroupBox4.Location = new System.Drawing.Point(3, 124);
            this.customGroupBox4.Name = "customGroupBox4";
            this.customGroupBox4.Size = new System.Drawing.Size(132, 19);
            this.customGroupBox4.TabIndex = 0;
            this.customGroupBox4.TextColor = System.Drawing.Color.Black;
            // 
            // rdbpipprice
            // 
            this.rdbpipprice.AutoSize = true;
            this.rdbpipprice.Location = new System.Drawing.Point(2, 1);
            this.rdbpipprice.Name = "rdbpipprice";
            this.rdbpipprice.Size = new System.Drawing.Size(64, 16);
            this.rdbpipprice.TabIndex = 1;
            this.rdbpipprice.TabStop = true;
            this.rdbpipprice.UseVisualStyleBackColor = true;
            this.rdbpipprice.CheckedChanged += new System.EventHandler(this.rdbpipprice_CheckedChanged);
            // 
            // pnlpippricevalue
            // 
            this.pnlpippricevalue.Controls.Add(this.nudpipMax);
            this.pnlpippricevalue.Controls.Add(this.nudpipMin);
            this.pnlpippricevalue.Controls.Add(this.lblpipMax);
            this.pnlpippricevalue.Controls.Add(this.lblpipMin);
            this.pnlpippricevalue.Location = new System.Drawing.Point(0, 146);
            this.pnlpippricevalue.Margin = new System.Windows.Forms.Padding(0);
            this.pnlpippricevalue.Name = "pnlpippricevalue";
            this.pnlpippricevalue.Size = new System.Drawing.Size(188, 50);
            this.pnlpippricevalue.TabIndex = 1;
            // 
            // nudpipMax
            // 
            this.nudpipMax.DecimalPlaceFormat = 0;
            this.nudpipMax.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudpipMax.Location = new System.Drawing.Point(77, 3);
            this.nudpipMax.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudpipMax.Name = "nudpipMax";
            this.nudpipMax.NeedToResetValueWhenTextEmpty = true;
            this.nudpipMax.Size = new System.Drawing.Size(61, 19);
            this.nudpipMax.TabIndex = 10;
            this.nudpipMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudpipMax.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nudpipMin
            // 
            this.nudpipMin.DecimalPlaceFormat = 0;
            this.nudpipMin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudpipMin.Location = new System.Drawing.Point(77, 28);
            this.nudpipMin.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudpipMin.Name = "nudpipMin";
            this.nudpipMin.NeedToResetValueWhenTextEmpty = true;
            this.nudpipMin.Size = new System.Drawing.Size(61, 19);
            this.nudpipMin.TabIndex = 10;
            this.nudpipMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudpipMin.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblpipMax
            // 
            this.lblpipMax.AutoSize = true;
            this.lblpipMax.Location = new System.Drawing.Point(14, 5);
            this.lblpipMax.Name = "lblpipMax";
            this.lblpipMax.Size = new System.Drawing.Size(69, 12);
            this.lblpipMax.TabIndex = 9;
            // 
            // lblpipMin
            // 
            this.lblpipMin.AutoSize = true;
            this.lblpipMin.Location = new System.Drawing.Point(14, 30);
            this.lblpipMin.Name = "lblpipMin";
            this.lblpipMin.Size = new System.Drawing.Size(69, 12);
            this.lblpipMin.TabIndex = 3;
            // 
            // customGroupBox3
            // 
            this.customGroupBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.customGroupBox3.BorderColor = System.Drawing.Color.Black;
            this.customGroupBox3.BorderSize = 1;
            this.customGroupBox3.Controls.Add(this.groupboxScaleWidth);
            this.customGroupBox3.Location = new System.Drawing.Point(3, 230);
            this.customGroupBox3.Name = "customGroupBox3";
            this.customGroupBox3.Size = new System.Drawing.Size(211, 82);
            this.customGroupBox3.TabIndex = 12;
            this.customGroupBox3.TextColor = System.Drawing.Color.Black;
            // 
            // groupboxScaleWidth
            // 
            this.groupboxScaleWidth.BorderColor = System.Drawing.Color.Black;
            this.groupboxScaleWidth.BorderSize = 1;
            this.groupboxScaleWidth.Controls.Add(this.lbx10pip);
            this.groupboxScaleWidth.Controls.Add(this.customGroupBox5);
            this.groupboxScaleWidth.Controls.Add(this.lbScaleWidth);
            this.groupboxScaleWidth.Controls.Add(this.customGroupBox6);
            this.groupboxScaleWidth.Controls.Add(this.txtScaleWidth);
            this.groupboxScaleWidth.Location = new System.Drawing.Point(3, 3);
            this.groupboxScaleWidth.Name = "groupboxScaleWidth";
            this.groupboxScaleWidth.Size = new System.Drawing.Size(205, 76);
            this.groupboxScaleWidth.TabIndex = 11;
            this.groupboxScaleWidth.TextColor = System.Drawing.Color.Black;
            // 
            // lbx10pip
            // 
            this.lbx10pip.AutoSize = true;
            this.lbx10pip.Location = new System.Drawing.Point(155, 58);
            this.lbx10pip.Name = "lbx10pip";
            this.lbx10pip.Size = new System.Drawing.Size(38, 12);
            this.lbx10pip.TabIndex = 10;
            // 
            // customGroupBox5
            // 
            this.customGroupBox5.BorderColor = System.Drawing.Color.Transparent;
            this.customGroupBox5.BorderSize = 1;
            this.customGroupBox5.Controls.Add(this.rdbAutoScaleWidth);
            this.customGroupBox5.Location = new System.Drawing.Point(18, 11);
            this.customGroupBox5.Name = "customGroupBox5";
            this.customGroupBox5.Size = new System.Drawing.Size(68, 17);
            this.customGroupBox5.TabIndex = 0;
            this.customGroupBox5.TextColor = System.Drawing.Color.Black;
            // 
            // rdbAutoScaleWidth
            // 
            this.rdbAutoScaleWidth.AutoSize = true;
            this.rdbAutoScaleWidth.Location = new System.Drawing.Point(3, 0);
            this.rdbAutoScaleWidth.Name = "rdbAutoScaleWidth";
            this.rdbAutoScaleWidth.Size = new System.Drawing.Size(126, 16);
            this.rdbAutoScaleWidth.TabIndex = 0;
            this.rdbAutoScaleWidth.TabStop = true;
            this.rdbAutoScaleWidth.UseVisualStyleBackColor = true;
            this.rdbAutoScaleWidth.CheckedChanged += new System.EventHandler(this.rdbAutoScaleWidth_CheckedChanged);
            // 
            // lbScaleWidth
            // 
            this.lbScaleWidth.AutoSize = true;
            this.lbScaleWidth.Location = new System.Drawing.Point(28, 54);
            this.lbScaleWidth.Name = "lbScaleWidth";
            this.lbScaleWidth.Size = new System.Drawing.Size(69, 12);
            this.lbScaleWidth.TabIndex = 9;
            // 
            // customGroupBox6
            // 
            this.customGroupBox6.BorderColor = System.Drawing.Color.Transparent;
            this.customGroupBox6.BorderSize = 1;
            this.customGroupBox6.Controls.Add(this.rdbFixedScaleWidth);
            this.customGroupBox6.Location = new System.Drawing.Point(18, 32);
            this.customGroupBox6.Name = "customGroupBox6";
            this.customGroupBox6.Size = new System.Drawing.Size(64, 19);
            this.customGroupBox6.TabIndex = 0;
            this.customGroupBox6.TextColor = System.Drawing.Color.Black;
            // 
            // rdbFixedScaleWidth
            // 
            this.rdbFixedScaleWidth.AutoSize = true;
            this.rdbFixedScaleWidth.Location = new System.Drawing.Point(2, 1);
            this.rdbFixedScaleWidth.Name = "rdbFixedScaleWidth";
            this.rdbFixedScaleWidth.Size = new System.Drawing.Size(64, 16);
            this.rdbFixedScaleWidth.TabIndex = 1;
            this.rdbFixedScaleWidth.TabStop = true;
            this.rdbFixedScaleWidth.UseVisualStyleBackColor = true;
            this.rdbFixedScaleWidth.CheckedChanged += new System.EventHandler(this.rdbFixedScaleWidth_CheckedChanged);
            // 
            // txtScaleWidth
            // 
            this.txtScaleWidth.ForeColor = System.Drawing.Color.Black;
            this.txtScaleWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtScaleWidth.Location = new System.Drawing.Point(91, 51);
            this.txtScaleWidth.Name = "txtScaleWidth";
            this.txtScaleWidth.Size = new System.Drawing.Size(61, 19);
            this.txtScaleWidth.TabIndex = 2;
            this.txtScaleWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtScaleWidth.TextChanged += new System.EventHandler(this.txtScaleWidth_TextChanged);
            this.txtScaleWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScaleWidth_KeyDown);
            this.txtScaleWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScaleWidth_KeyPress);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.groupBox2);
            this.flowLayoutPanel2.Controls.Add(this.customGroupBox3);
            this.flowLayoutPanel2.Controls.Add(this.panel3);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(217, 348);
            this.flowLayoutPanel2.TabIndex = 13;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnDone);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Location = new System.Drawing.Point(3, 318);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(211, 27);
            this.panel3.TabIndex = 14;
            // 
            // HRSFX032003
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(95)))), ((int)(((byte)(130)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 378);
            this.Controls.Add(this.flowLayoutPanel2);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(230, 406);
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX032003";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HRSFX035000_Load);
            this.customGroupBox1.ResumeLayout(false);
            this.customGroupBox1.PerformLayout();
            this.customGroupBox2.ResumeLayout(false);
            this.customGroupBox2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.pnlpricevalue.ResumeLayout(false);
            this.pnlpricevalue.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.customGroupBox4.ResumeLayout(false);
            this.customGroupBox4.PerformLayout();
            this.pnlpippricevalue.ResumeLayout(false);
            this.pnlpippricevalue.PerformLayout();
            this.customGroupBox3.ResumeLayout(false);
            this.groupboxScaleWidth.ResumeLayout(false);
            this.groupboxScaleWidth.PerformLayout();
            this.customGroupBox5.ResumeLayout(false);
            this.customGroupBox5.PerformLayout();
            this.customGroupBox6.ResumeLayout(false);
            this.customGroupBox6.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Penguin.Controls.Components.PCButton btnCancel;
        private Penguin.Controls.Components.PCButton btnDone;
        private Penguin.Controls.Components.PCButton btnGetCurrentStatus;
        private Penguin.Controls.Chart.HRSFX032003MinMaxTextBox txtMin;
        private Penguin.Controls.Chart.HRSFX032003MinMaxTextBox txtMax;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private Penguin.Controls.CustomGroupBox customGroupBox2;
        private Penguin.Controls.CustomGroupBox customGroupBox1;
        private Penguin.Controls.CustomGroupBox groupBox2;
        private Penguin.Controls.CustomGroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1;
        private Penguin.Controls.CustomRadiobutton rdbAuto;
        private Penguin.Controls.CustomRadiobutton rdbFixed;
        private Penguin.Controls.CustomGroupBox customGroupBox3;
        private Penguin.Controls.CustomGroupBox groupboxScaleWidth;
        private Penguin.Controls.CustomGroupBox customGroupBox5;
        private Penguin.Controls.CustomRadiobutton rdbAutoScaleWidth;
        private System.Windows.Forms.Label lbScaleWidth;
        private Penguin.Controls.CustomGroupBox customGroupBox6;
        private Penguin.Controls.CustomRadiobutton rdbFixedScaleWidth;
        private Penguin.Controls.Chart.HRSFX032003TextBox txtScaleWidth;
        private System.Windows.Forms.Label lbx10pip;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlpricevalue;
        private Penguin.Controls.CustomGroupBox customGroupBox4;
        private Penguin.Controls.CustomRadiobutton rdbpipprice;
        private System.Windows.Forms.Panel pnlpippricevalue;
        private System.Windows.Forms.Label lblpipMax;
        private System.Windows.Forms.Label lblpipMin;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel3;
        private Penguin.Controls.Components.PCNumericUpDown nudpipMax;
        private Penguin.Controls.Components.PCNumericUpDown nudpipMin;
    }
}
