namespace Penguin.Forms
{
    /// <summary>
    /// Search History Form
    /// </summary>
    partial class HRSFX050000
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX050000));
            this.groupBox1 = new Penguin.Controls.CustomGroupBox();
            this.groupBox2 = new Penguin.Controls.CustomGroupBox();
            this.cboDealType = new System.Windows.Forms.ComboBox();
            this.cboSellBuyType = new System.Windows.Forms.ComboBox();
            this.cboCurrencyPair = new Penguin.Controls.CustomControl.MultipleColorTextCombobox();
            this.dateTimeToTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimeFromTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimeToDate = new Penguin.Controls.Components.PDateTimePicker();
            this.dateTimeFromDate = new Penguin.Controls.Components.PDateTimePicker();
            this.cboDuration = new System.Windows.Forms.ComboBox();
            this.lblDealType = new System.Windows.Forms.Label();
            this.lblSellBuyType = new System.Windows.Forms.Label();
            this.lblCurrencyPair = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.cboSearchHistory = new System.Windows.Forms.ComboBox();
            this.lblSearchHistory = new System.Windows.Forms.Label();
            this.btnDecide = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.HRSFX050000_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BorderColor = System.Drawing.Color.Black;
            this.groupBox1.BorderSize = 1;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cboSearchHistory);
            this.groupBox1.Controls.Add(this.lblSearchHistory);
            this.groupBox1.Location = new System.Drawing.Point(9, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(289, 194);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.TextColor = System.Drawing.Color.Black;
            // 
            // groupBox2
            // 
            this.groupBox2.BorderColor = System.Drawing.Color.Black;
            this.groupBox2.BorderSize = 1;
            this.groupBox2.Controls.Add(this.cboDealType);
            this.groupBox2.Controls.Add(this.cboSellBuyType);
            this.groupBox2.Controls.Add(this.cboCurrencyPair);
            this.groupBox2.Controls.Add(this.dateTimeToTime);
            this.groupBox2.Controls.Add(this.dateTimeFromTime);
            this.groupBox2.Controls.Add(this.dateTimeToDate);
            this.groupBox2.Controls.Add(this.dateTimeFromDate);
            this.groupBox2.Controls.Add(this.cboDuration);
            this.groupBox2.Controls.Add(this.lblDealType);
            this.groupBox2.Controls.Add(this.lblSellBuyType);
            this.groupBox2.Controls.Add(this.lblCurrencyPair);
            this.groupBox2.Controls.Add(this.lblTo);
            this.groupBox2.Controls.Add(this.lblFrom);
            this.groupBox2.Controls.Add(this.lblDuration);
            this.groupBox2.Location = new System.Drawing.Point(6, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(276, 154);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.TextColor = System.Drawing.Color.Black;
            // 
            // cboDealType
            // 
            this.cboDealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDealType.FormattingEnabled = true;
            this.cboDealType.Location = new System.Drawing.Point(86, 106);
            this.cboDealType.Name = "cboDealType";
            this.cboDealType.Size = new System.Drawing.Size(112, 20);
            this.cboDealType.TabIndex = 8;
            // 
            // cboSellBuyType
            // 
            this.cboSellBuyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSellBuyType.FormattingEnabled = true;
            this.cboSellBuyType.Location = new System.Drawing.Point(86, 128);
            this.cboSellBuyType.Name = "cboSellBuyType";
            this.cboSellBuyType.Size = new System.Drawing.Size(112, 20);
            this.cboSellBuyType.TabIndex = 9;
            // 
            // cboCurrencyPair
            // 
            this.cboCurrencyPair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrencyPair.FormattingEnabled = true;
            this.cboCurrencyPair.Location = new System.Drawing.Point(86, 83);
            this.cboCurrencyPair.Name = "cboCurrencyPair";
            this.cboCurrencyPair.Size = new System.Drawing.Size(112, 20);
            this.cboCurrencyPair.TabIndex = 7;
            // 
            // dateTimeToTime
            // 
            this.dateTimeToTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dateTimeToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimeToTime.Location = new System.Drawing.Point(202, 59);
            this.dateTimeToTime.Name = "dateTimeToTime";
            this.dateTimeToTime.ShowUpDown = true;
            this.dateTimeToTime.Size = new System.Drawing.Size(71, 19);
            this.dateTimeToTime.TabIndex = 6;
            // 
            // dateTimeFromTime
            // 
            this.dateTimeFromTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dateTimeFromTime.CustomFormat = "";
            this.dateTimeFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimeFromTime.Location = new System.Drawing.Point(202, 37);
            this.dateTimeFromTime.Name = "dateTimeFromTime";
            this.dateTimeFromTime.ShowUpDown = true;
            this.dateTimeFromTime.Size = new System.Drawing.Size(71, 19);
            this.dateTimeFromTime.TabIndex = 4;
            this.dateTimeFromTime.Value = new System.DateTime(2012, 8, 15, 1, 24, 0, 0);
            // 
            // dateTimeToDate
            // 
            this.dateTimeToDate.Enable = true;
            this.dateTimeToDate.EnableHolidays = false;
            this.dateTimeToDate.Holidays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("dateTimeToDate.Holidays")));
            this.dateTimeToDate.HolidaysColor = System.Drawing.Color.Red;
            this.dateTimeToDate.Location = new System.Drawing.Point(86, 59);
            this.dateTimeToDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dateTimeToDate.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dateTimeToDate.MinDate = new System.DateTime(0L);
            this.dateTimeToDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dateTimeToDate.Name = "dateTimeToDate";
            this.dateTimeToDate.SelectedDayText = null;
            this.dateTimeToDate.SelectedDayValue = new System.DateTime(0L);
            this.dateTimeToDate.Size = new System.Drawing.Size(112, 20);
            this.dateTimeToDate.TabIndex = 5;
            this.dateTimeToDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dateTimeToDate_KeyPress);
            // 
            // dateTimeFromDate
            // 
            this.dateTimeFromDate.Enable = true;
            this.dateTimeFromDate.EnableHolidays = false;
            this.dateTimeFromDate.Holidays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("dateTimeFromDate.Holidays")));
            this.dateTimeFromDate.HolidaysColor = System.Drawing.Color.Red;
            this.dateTimeFromDate.Location = new System.Drawing.Point(86, 37);
            this.dateTimeFromDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dateTimeFromDate.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dateTimeFromDate.MinDate = new System.DateTime(0L);
            this.dateTimeFromDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dateTimeFromDate.Name = "dateTimeFromDate";
            this.dateTimeFromDate.SelectedDayText = null;
            this.dateTimeFromDate.SelectedDayValue = new System.DateTime(0L);
            this.dateTimeFromDate.Size = new System.Drawing.Size(112, 20);
            this.dateTimeFromDate.TabIndex = 3;
            this.dateTimeFromDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dateTimeFromDate_KeyPress);
            // 
            // cboDuration
            // 
            this.cboDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDuration.FormattingEnabled = true;
            this.cboDuration.Location = new System.Drawing.Point(86, 16);
            this.cboDuration.Name = "cboDuration";
            this.cboDuration.Size = new System.Drawing.Size(160, 20);
            this.cboDuration.TabIndex = 2;
            this.cboDuration.SelectedIndexChanged += new System.EventHandler(this.cboDuration_SelectedIndexChanged);
            // 
            // lblDealType
            // 
            this.lblDealType.AutoSize = true;
            this.lblDealType.Location = new System.Drawing.Point(6, 108);
            this.lblDealType.Name = "lblDealType";
            this.lblDealType.Size = new System.Drawing.Size(10, 12);
            this.lblDealType.TabIndex = 5;
            this.lblDealType.Text = "-";
            // 
            // lblSellBuyType
            // 
            this.lblSellBuyType.AutoSize = true;
            this.lblSellBuyType.Location = new System.Drawing.Point(6, 130);
            this.lblSellBuyType.Name = "lblSellBuyType";
            this.lblSellBuyType.Size = new System.Drawing.Size(10, 12);
            this.lblSellBuyType.TabIndex = 4;
            this.lblSellBuyType.Text = "-";
            // 
            // lblCurrencyPair
            // 
            this.lblCurrencyPair.AutoSize = true;
            this.lblCurrencyPair.Location = new System.Drawing.Point(6, 86);
            this.lblCurrencyPair.Name = "lblCurrencyPair";
            this.lblCurrencyPair.Size = new System.Drawing.Size(10, 12);
            this.lblCurrencyPair.TabIndex = 3;
            this.lblCurrencyPair.Text = "-";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(6, 63);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(18, 12);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "Date 2";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(6, 41);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(31, 12);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "Date 1";
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(6, 18);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(60, 12);
            this.lblDuration.TabIndex = 0;
            this.lblDuration.Text = "lblDuration";
            // 
            // cboSearchHistory
            // 
            this.cboSearchHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearchHistory.FormattingEnabled = true;
            this.cboSearchHistory.Location = new System.Drawing.Point(92, 6);
            this.cboSearchHistory.Name = "cboSearchHistory";
            this.cboSearchHistory.Size = new System.Drawing.Size(112, 20);
            this.cboSearchHistory.TabIndex = 1;
            this.cboSearchHistory.SelectedIndexChanged += new System.EventHandler(this.cboSearchHistory_SelectedIndexChanged);
            // 
            // lblSearchHistory
            // 
            this.lblSearchHistory.AutoSize = true;
            this.lblSearchHistory.Location = new System.Drawing.Point(6, 8);
            this.lblSearchHistory.Name = "lblSearchHistory";
            this.lblSearchHistory.Size = new System.Drawing.Size(89, 12);
            this.lblSearchHistory.TabIndex = 0;
            this.lblSearchHistory.Text = "lblSearchHistory";
            // 
            // btnDecide
            // 
            this.btnDecide.BackColor = System.Drawing.Color.Transparent;
            this.btnDecide.Location = new System.Drawing.Point(75, 203);
            this.btnDecide.Name = "btnDecide";
            this.btnDecide.ReadOnly = false;
            this.btnDecide.Size = new System.Drawing.Size(75, 21);
            this.btnDecide.TabIndex = 10;
            this.btnDecide.Text = "btnDecide";
            this.btnDecide.UseVisualStyleBackColor = true;
            this.btnDecide.Click += new System.EventHandler(this.btnDecide_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(156, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // HRSFX050000_ToolTip
            // 
            this.HRSFX050000_ToolTip.ShowAlways = true;
            // 
            // HRSFX050000
            // 
            this.AcceptButton = this.btnDecide;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(307, 227);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDecide);
            this.Controls.Add(this.groupBox1);
            this.Name = "HRSFX050000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HRSFX050000";
            this.Load += new System.EventHandler(this.HRSFX050000_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.CustomGroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboSearchHistory;
        private System.Windows.Forms.Label lblSearchHistory;
        private Controls.CustomGroupBox groupBox2;
        private System.Windows.Forms.ComboBox cboDuration;
        private System.Windows.Forms.Label lblDealType;
        private System.Windows.Forms.Label lblSellBuyType;
        private System.Windows.Forms.Label lblCurrencyPair;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblDuration;
        private Controls.Components.PDateTimePicker dateTimeToDate;
        private Controls.Components.PDateTimePicker dateTimeFromDate;
        private System.Windows.Forms.DateTimePicker dateTimeToTime;
        private System.Windows.Forms.DateTimePicker dateTimeFromTime;
        private Controls.CustomControl.MultipleColorTextCombobox cboCurrencyPair;
        private System.Windows.Forms.ComboBox cboSellBuyType;
        private System.Windows.Forms.ComboBox cboDealType;
        private Controls.Components.PCButton btnDecide;
        private Controls.Components.PCButton btnCancel;
        private System.Windows.Forms.ToolTip HRSFX050000_ToolTip;
    }
}
