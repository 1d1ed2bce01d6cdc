namespace Penguin.Dialogs
{
    partial class HRSFX014001
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Penguin.Controls.CustomControl.CustomPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new Penguin.Controls.CustomControl.CustomPanel();
            this.rdbBelow = new Penguin.Controls.CustomRadiobutton();
            this.rdbAbove = new Penguin.Controls.CustomRadiobutton();
            this.panel2 = new Penguin.Controls.CustomControl.CustomPanel();
            this.rdbLowPrice = new Penguin.Controls.CustomRadiobutton();
            this.rdbHighPrice = new Penguin.Controls.CustomRadiobutton();
            this.rdbCondition = new Penguin.Controls.CustomRadiobutton();
            this.nudRate = new Penguin.Controls.Components.PCNumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new Penguin.Controls.Components.PDateTimePicker();
            this.cbbMailAdd = new System.Windows.Forms.ComboBox();
            this.cbbCurrency = new System.Windows.Forms.ComboBox();
            this.datetime = new System.Windows.Forms.Label();
            this.condition2 = new System.Windows.Forms.Label();
            this.condition1 = new System.Windows.Forms.Label();
            this.mailAdd = new System.Windows.Forms.Label();
            this.currency = new System.Windows.Forms.Label();
            this.transparentPanel1 = new Penguin.Controls.TransparentPanel();
            this.btnDecide = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRate)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.cbbMailAdd);
            this.panel1.Controls.Add(this.cbbCurrency);
            this.panel1.Controls.Add(this.datetime);
            this.panel1.Controls.Add(this.condition2);
            this.panel1.Controls.Add(this.condition1);
            this.panel1.Controls.Add(this.mailAdd);
            this.panel1.Controls.Add(this.currency);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 210);
            this.panel1.TabIndex = 0;
            this.panel1.TabStop = true;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(8, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(262, 2);
            this.label8.TabIndex = 17;
            this.label8.Text = "label8";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(8, 118);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(262, 2);
            this.label7.TabIndex = 16;
            this.label7.Text = "label7";
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.panel3.Controls.Add(this.rdbBelow);
            this.panel3.Controls.Add(this.rdbAbove);
            this.panel3.Location = new System.Drawing.Point(94, 126);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(112, 46);
            this.panel3.TabIndex = 5;
            // 
            // rdbBelow
            // 
            this.rdbBelow.AutoSize = true;
            this.rdbBelow.DisableForeColor = System.Drawing.Color.Empty;
            this.rdbBelow.Location = new System.Drawing.Point(4, 24);
            this.rdbBelow.Name = "rdbBelow";
            this.rdbBelow.Size = new System.Drawing.Size(88, 16);
            this.rdbBelow.TabIndex = 7;
            this.rdbBelow.TabStop = true;
            this.rdbBelow.Text = "";
            this.rdbBelow.UseVisualStyleBackColor = true;
            this.rdbBelow.CheckedChanged += new System.EventHandler(this.rdbBelow_CheckedChanged);
            // 
            // rdbAbove
            // 
            this.rdbAbove.AutoSize = true;
            this.rdbAbove.DisableForeColor = System.Drawing.Color.Empty;
            this.rdbAbove.Location = new System.Drawing.Point(4, 3);
            this.rdbAbove.Name = "rdbAbove";
            this.rdbAbove.Size = new System.Drawing.Size(88, 16);
            this.rdbAbove.TabIndex = 6;
            this.rdbAbove.TabStop = true;
            this.rdbAbove.Text = "";
            this.rdbAbove.UseVisualStyleBackColor = true;
            this.rdbAbove.CheckedChanged += new System.EventHandler(this.rdbAbove_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.panel2.Controls.Add(this.rdbLowPrice);
            this.panel2.Controls.Add(this.rdbHighPrice);
            this.panel2.Controls.Add(this.rdbCondition);
            this.panel2.Controls.Add(this.nudRate);
            this.panel2.Location = new System.Drawing.Point(94, 59);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(176, 59);
            this.panel2.TabIndex = 3;
            this.panel2.TabStop = true;
            // 
            // rdbLowPrice
            // 
            this.rdbLowPrice.AutoSize = true;
            this.rdbLowPrice.DisableForeColor = System.Drawing.Color.Empty;
            this.rdbLowPrice.Location = new System.Drawing.Point(4, 41);
            this.rdbLowPrice.Name = "rdbLowPrice";
            this.rdbLowPrice.Size = new System.Drawing.Size(88, 16);
            this.rdbLowPrice.TabIndex = 3;
            this.rdbLowPrice.TabStop = true;
            this.rdbLowPrice.Text = "";
            this.rdbLowPrice.UseVisualStyleBackColor = true;
            this.rdbLowPrice.CheckedChanged += new System.EventHandler(this.rdbLowPrice_CheckedChanged);
            // 
            // rdbHighPrice
            // 
            this.rdbHighPrice.AutoSize = true;
            this.rdbHighPrice.DisableForeColor = System.Drawing.Color.Empty;
            this.rdbHighPrice.Location = new System.Drawing.Point(4, 21);
            this.rdbHighPrice.Name = "rdbHighPrice";
            this.rdbHighPrice.Size = new System.Drawing.Size(158, 16);
            this.rdbHighPrice.TabIndex = 2;
            this.rdbHighPrice.TabStop = true;
            this.rdbHighPrice.Text = "";
            this.rdbHighPrice.UseVisualStyleBackColor = true;
            this.rdbHighPrice.CheckedChanged += new System.EventHandler(this.rdbHighPrice_CheckedChanged);
            // 
            // rdbCondition
            // 
            this.rdbCondition.AutoSize = true;
            this.rdbCondition.DisableForeColor = System.Drawing.Color.Empty;
            this.rdbCondition.Location = new System.Drawing.Point(4, 1);
            this.rdbCondition.Name = "rdbCondition";
            this.rdbCondition.Size = new System.Drawing.Size(71, 16);
            this.rdbCondition.TabIndex = 0;
            this.rdbCondition.TabStop = true;
            this.rdbCondition.Text = "";
            this.rdbCondition.UseVisualStyleBackColor = true;
            this.rdbCondition.CheckedChanged += new System.EventHandler(this.rdbCondition_CheckedChanged);
            // 
            // nudRate
            // 
            this.nudRate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nudRate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.nudRate.DecimalPlaceFormat = 0;
            this.nudRate.DecimalPlaces = 1;
            this.nudRate.Enabled = false;
            this.nudRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudRate.Location = new System.Drawing.Point(81, 1);
            this.nudRate.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            131072});
            this.nudRate.Name = "nudRate";
            this.nudRate.Size = new System.Drawing.Size(92, 19);
            this.nudRate.TabIndex = 1;
            this.nudRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRate.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(8, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(262, 2);
            this.label6.TabIndex = 9;
            this.label6.Text = "label6";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.dateTimePicker1.Enable = true;
            this.dateTimePicker1.EnableHolidays = false;
            this.dateTimePicker1.Holidays = null;
            this.dateTimePicker1.HolidaysColor = System.Drawing.Color.Red;
            this.dateTimePicker1.IsManualGetDate = false;
            this.dateTimePicker1.Location = new System.Drawing.Point(93, 182);
            this.dateTimePicker1.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dateTimePicker1.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dateTimePicker1.MinDate = new System.DateTime(((long)(0)));
            this.dateTimePicker1.MinimumSize = new System.Drawing.Size(0, 20);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dateTimePicker1.SelectedDayText = null;
            this.dateTimePicker1.SelectedDayValue = new System.DateTime(((long)(0)));
            this.dateTimePicker1.Size = new System.Drawing.Size(104, 20);
            this.dateTimePicker1.TabIndex = 9;
            // 
            // cbbMailAdd
            // 
            this.cbbMailAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbbMailAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMailAdd.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbMailAdd.FormattingEnabled = true;
            this.cbbMailAdd.Location = new System.Drawing.Point(93, 30);
            this.cbbMailAdd.Name = "cbbMailAdd";
            this.cbbMailAdd.Size = new System.Drawing.Size(174, 21);
            this.cbbMailAdd.TabIndex = 2;
            // 
            // cbbCurrency
            // 
            this.cbbCurrency.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCurrency.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbCurrency.FormattingEnabled = true;
            this.cbbCurrency.Items.AddRange(new object[] {
            ""});
            this.cbbCurrency.Location = new System.Drawing.Point(93, 6);
            this.cbbCurrency.Name = "cbbCurrency";
            this.cbbCurrency.Size = new System.Drawing.Size(174, 21);
            this.cbbCurrency.TabIndex = 1;
            this.cbbCurrency.SelectedValueChanged += new System.EventHandler(this.cbbCurrency_SelectedValueChanged);
            // 
            // datetime
            // 
            this.datetime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.datetime.AutoSize = true;
            this.datetime.Location = new System.Drawing.Point(4, 186);
            this.datetime.Name = "datetime";
            this.datetime.Size = new System.Drawing.Size(35, 12);
            this.datetime.TabIndex = 4;
            this.datetime.Text = "";
            // 
            // condition2
            // 
            this.condition2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.condition2.AutoSize = true;
            this.condition2.Location = new System.Drawing.Point(4, 131);
            this.condition2.Name = "condition2";
            this.condition2.Size = new System.Drawing.Size(35, 12);
            this.condition2.TabIndex = 3;
            this.condition2.Text = "";
            // 
            // condition1
            // 
            this.condition1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.condition1.AutoSize = true;
            this.condition1.Location = new System.Drawing.Point(4, 62);
            this.condition1.Name = "condition1";
            this.condition1.Size = new System.Drawing.Size(35, 12);
            this.condition1.TabIndex = 2;
            this.condition1.Text = "";
            // 
            // mailAdd
            // 
            this.mailAdd.AutoSize = true;
            this.mailAdd.Location = new System.Drawing.Point(4, 31);
            this.mailAdd.Name = "mailAdd";
            this.mailAdd.Size = new System.Drawing.Size(35, 12);
            this.mailAdd.TabIndex = 1;
            this.mailAdd.Text = "";
            // 
            // currency
            // 
            this.currency.AutoSize = true;
            this.currency.Location = new System.Drawing.Point(4, 9);
            this.currency.Name = "currency";
            this.currency.Size = new System.Drawing.Size(35, 12);
            this.currency.TabIndex = 0;
            this.currency.Text = "";
            // 
            // transparentPanel1
            // 
            this.transparentPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transparentPanel1.Location = new System.Drawing.Point(0, 0);
            this.transparentPanel1.Name = "transparentPanel1";
            this.transparentPanel1.Opacity = 0;
            this.transparentPanel1.PreventUpdate = false;
            this.transparentPanel1.Size = new System.Drawing.Size(288, 244);
            this.transparentPanel1.TabIndex = 18;
            // 
            // btnDecide
            // 
            this.btnDecide.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDecide.BackColor = System.Drawing.Color.Transparent;
            this.btnDecide.Location = new System.Drawing.Point(59, 219);
            this.btnDecide.Name = "btnDecide";
            this.btnDecide.ReadOnly = false;
            this.btnDecide.Size = new System.Drawing.Size(82, 21);
            this.btnDecide.TabIndex = 10;
            this.btnDecide.Text = null;
            this.btnDecide.UseVisualStyleBackColor = true;
            this.btnDecide.Click += new System.EventHandler(this.btnDecide_Click);
            this.btnDecide.MouseEnter += new System.EventHandler(this.btnDecide_MouseEnter);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(146, 219);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(82, 21);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = null;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // HRSFX014001
            // 
            this.AcceptButton = this.btnDecide;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(288, 244);
            this.Controls.Add(this.transparentPanel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDecide);
            this.Controls.Add(this.panel1);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(294, 272);
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX014001";
            this.ShowInTaskbar = false;
            this.Text = "HRSFX014001";
            this.Load += new System.EventHandler(this.HRSFX014001_Load);
            this.MouseLeave += new System.EventHandler(this.HRSFX014001_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HRSFX014001_MouseMove);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRate)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private Penguin.Controls.Components.PCButton btnDecide;
        private Penguin.Controls.Components.PCButton btnCancel;
        private Penguin.Controls.Components.PDateTimePicker dateTimePicker1;
        private Penguin.Controls.Components.PCNumericUpDown nudRate;
        private System.Windows.Forms.ComboBox cbbMailAdd;
        private System.Windows.Forms.ComboBox cbbCurrency;
        private System.Windows.Forms.Label datetime;
        private System.Windows.Forms.Label condition2;
        private System.Windows.Forms.Label condition1;
        private System.Windows.Forms.Label mailAdd;
        private System.Windows.Forms.Label currency;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolTip toolTip1;
        private Penguin.Controls.TransparentPanel transparentPanel1;
        private Penguin.Controls.CustomRadiobutton rdbLowPrice;
        private Penguin.Controls.CustomRadiobutton rdbHighPrice;
        private Penguin.Controls.CustomRadiobutton rdbCondition;
        private Penguin.Controls.CustomRadiobutton rdbBelow;
        private Penguin.Controls.CustomRadiobutton rdbAbove;
    }
}
