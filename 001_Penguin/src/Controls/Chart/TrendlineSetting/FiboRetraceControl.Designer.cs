namespace Penguin.Controls.Chart.TrendlineSetting
{
    partial class FiboRetraceControl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiboRetraceControl));
            this.pnFiboRetrace = new Penguin.Controls.CustomControl.CustomPanel();
            this.pnRetraceDisplaySide = new Penguin.Controls.CustomControl.CustomPanel();
            this.radRetrace_Opposite = new Penguin.Controls.CustomRadiobutton();
            this.radRetrace_Right = new Penguin.Controls.CustomRadiobutton();
            this.radRetrace_Left = new Penguin.Controls.CustomRadiobutton();
            this.lblRetraceDisplaySide = new System.Windows.Forms.Label();
            this.radRetrace_NoDisplayValue = new Penguin.Controls.CustomRadiobutton();
            this.radRetrace_DisplayValue = new Penguin.Controls.CustomRadiobutton();
            this.lblRetraceDisplayValue = new System.Windows.Forms.Label();
            this.chkRetrace_2618 = new Penguin.Controls.CustomCheckbox();
            this.chkRetrace_786 = new Penguin.Controls.CustomCheckbox();
            this.chkRetrace_382 = new Penguin.Controls.CustomCheckbox();
            this.chkRetrace_1618 = new Penguin.Controls.CustomCheckbox();
            this.chkRetrace_618 = new Penguin.Controls.CustomCheckbox();
            this.chkRetrace_236 = new Penguin.Controls.CustomCheckbox();
            this.chkRetrace_4236 = new Penguin.Controls.CustomCheckbox();
            this.chkRetrace_1000 = new Penguin.Controls.CustomCheckbox();
            this.chkRetrace_500 = new Penguin.Controls.CustomCheckbox();
            this.chkRetrace_000 = new Penguin.Controls.CustomCheckbox();
            this.chkRetrace_default = new Penguin.Controls.CustomCheckbox();
            this.lblRetraceLevel = new System.Windows.Forms.Label();
            this.lblRetraceEndPoint = new System.Windows.Forms.Label();
            this.nudRetraceEndRate = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblRetraceEndRate = new System.Windows.Forms.Label();
            this.dtRetraceEndDate = new Penguin.Controls.Components.PDateTimePicker();
            this.txtRetraceEndHour = new System.Windows.Forms.TextBox();
            this.lblRetraceEndMin = new System.Windows.Forms.Label();
            this.txtRetraceEndMin = new System.Windows.Forms.TextBox();
            this.lblRetraceEndHour = new System.Windows.Forms.Label();
            this.txtRetraceEndSec = new System.Windows.Forms.TextBox();
            this.lblRetraceEndSec = new System.Windows.Forms.Label();
            this.lblRetraceEndTime = new System.Windows.Forms.Label();
            this.lblRetraceStartPoint = new System.Windows.Forms.Label();
            this.nudRetraceStartRate = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblRetraceStartTime = new System.Windows.Forms.Label();
            this.lblRetraceStartRate = new System.Windows.Forms.Label();
            this.lblRetraceStartHour = new System.Windows.Forms.Label();
            this.dtRetraceStartDate = new Penguin.Controls.Components.PDateTimePicker();
            this.txtRetraceStartMin = new System.Windows.Forms.TextBox();
            this.txtRetraceStartHour = new System.Windows.Forms.TextBox();
            this.lblRetraceStartMin = new System.Windows.Forms.Label();
            this.txtRetraceStartSec = new System.Windows.Forms.TextBox();
            this.lblRetraceStartSec = new System.Windows.Forms.Label();
            this.pnFiboRetrace.SuspendLayout();
            this.pnRetraceDisplaySide.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnFiboRetrace
            // 
            this.pnFiboRetrace.Controls.Add(this.pnRetraceDisplaySide);
            this.pnFiboRetrace.Controls.Add(this.radRetrace_NoDisplayValue);
            this.pnFiboRetrace.Controls.Add(this.radRetrace_DisplayValue);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceDisplayValue);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_2618);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_786);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_382);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_1618);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_618);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_236);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_4236);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_1000);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_500);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_000);
            this.pnFiboRetrace.Controls.Add(this.chkRetrace_default);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceLevel);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceEndPoint);
            this.pnFiboRetrace.Controls.Add(this.nudRetraceEndRate);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceEndRate);
            this.pnFiboRetrace.Controls.Add(this.dtRetraceEndDate);
            this.pnFiboRetrace.Controls.Add(this.txtRetraceEndHour);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceEndMin);
            this.pnFiboRetrace.Controls.Add(this.txtRetraceEndMin);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceEndHour);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceEndTime);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceStartPoint);
            this.pnFiboRetrace.Controls.Add(this.nudRetraceStartRate);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceStartTime);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceStartRate);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceStartHour);
            this.pnFiboRetrace.Controls.Add(this.dtRetraceStartDate);
            this.pnFiboRetrace.Controls.Add(this.txtRetraceStartMin);
            this.pnFiboRetrace.Controls.Add(this.txtRetraceStartHour);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceStartMin);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceStartSec);
            this.pnFiboRetrace.Controls.Add(this.lblRetraceEndSec);
            this.pnFiboRetrace.Controls.Add(this.txtRetraceStartSec);
            this.pnFiboRetrace.Controls.Add(this.txtRetraceEndSec);
            this.pnFiboRetrace.Location = new System.Drawing.Point(3, 0);
            this.pnFiboRetrace.Name = "pnFiboRetrace";
            this.pnFiboRetrace.Size = new System.Drawing.Size(308, 329);
            this.pnFiboRetrace.TabIndex = 3;
            // 
            // pnRetraceDisplaySide
            // 
            this.pnRetraceDisplaySide.Controls.Add(this.radRetrace_Opposite);
            this.pnRetraceDisplaySide.Controls.Add(this.radRetrace_Right);
            this.pnRetraceDisplaySide.Controls.Add(this.radRetrace_Left);
            this.pnRetraceDisplaySide.Controls.Add(this.lblRetraceDisplaySide);
            this.pnRetraceDisplaySide.Location = new System.Drawing.Point(0, 290);
            this.pnRetraceDisplaySide.Name = "pnRetraceDisplaySide";
            this.pnRetraceDisplaySide.Size = new System.Drawing.Size(300, 26);
            this.pnRetraceDisplaySide.TabIndex = 4;
            // 
            // radRetrace_Opposite
            // 
            this.radRetrace_Opposite.AutoSize = true;
            this.radRetrace_Opposite.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.radRetrace_Opposite.Location = new System.Drawing.Point(217, 3);
            this.radRetrace_Opposite.Name = "radRetrace_Opposite";
            this.radRetrace_Opposite.Size = new System.Drawing.Size(59, 20);
            this.radRetrace_Opposite.TabIndex = 94;
            this.radRetrace_Opposite.TabStop = true;
            this.radRetrace_Opposite.Text = "Opposite";
            this.radRetrace_Opposite.UseVisualStyleBackColor = true;
            // 
            // radRetrace_Right
            // 
            this.radRetrace_Right.AutoSize = true;
            this.radRetrace_Right.DisableForeColor = System.Drawing.Color.Empty;
            this.radRetrace_Right.Location = new System.Drawing.Point(150, 3);
            this.radRetrace_Right.Name = "radRetrace_Right";
            this.radRetrace_Right.Size = new System.Drawing.Size(59, 20);
            this.radRetrace_Right.TabIndex = 93;
            this.radRetrace_Right.TabStop = true;
            this.radRetrace_Right.Text = "Right";
            this.radRetrace_Right.UseVisualStyleBackColor = true;
            // 
            // radRetrace_Left
            // 
            this.radRetrace_Left.AutoSize = true;
            this.radRetrace_Left.DisableForeColor = System.Drawing.Color.Empty;
            this.radRetrace_Left.Location = new System.Drawing.Point(96, 3);
            this.radRetrace_Left.Name = "radRetrace_Left";
            this.radRetrace_Left.Size = new System.Drawing.Size(42, 20);
            this.radRetrace_Left.TabIndex = 92;
            this.radRetrace_Left.TabStop = true;
            this.radRetrace_Left.Text = "Left";
            this.radRetrace_Left.UseVisualStyleBackColor = true;
            // 
            // lblRetraceDisplaySide
            // 
            this.lblRetraceDisplaySide.AutoSize = true;
            this.lblRetraceDisplaySide.Location = new System.Drawing.Point(0, 8);
            this.lblRetraceDisplaySide.Name = "lblRetraceDisplaySide";
            this.lblRetraceDisplaySide.Size = new System.Drawing.Size(42, 17);
            this.lblRetraceDisplaySide.TabIndex = 91;
            this.lblRetraceDisplaySide.Text = "Side:";
            // 
            // radRetrace_NoDisplayValue
            // 
            this.radRetrace_NoDisplayValue.AutoSize = true;
            this.radRetrace_NoDisplayValue.DisableForeColor = System.Drawing.Color.Empty;
            this.radRetrace_NoDisplayValue.Location = new System.Drawing.Point(217, 272);
            this.radRetrace_NoDisplayValue.Name = "radRetrace_NoDisplayValue";
            this.radRetrace_NoDisplayValue.Size = new System.Drawing.Size(59, 24);
            this.radRetrace_NoDisplayValue.TabIndex = 90;
            this.radRetrace_NoDisplayValue.TabStop = true;
            this.radRetrace_NoDisplayValue.Text = "None";
            this.radRetrace_NoDisplayValue.UseVisualStyleBackColor = true;
            this.radRetrace_NoDisplayValue.CheckedChanged += new System.EventHandler(this.radRetrace_NoDisplayValue_CheckedChanged);
            // 
            // radRetrace_DisplayValue
            // 
            this.radRetrace_DisplayValue.AutoSize = true;
            this.radRetrace_DisplayValue.DisableForeColor = System.Drawing.Color.Empty;
            this.radRetrace_DisplayValue.Location = new System.Drawing.Point(163, 272);
            this.radRetrace_DisplayValue.Name = "radRetrace_DisplayValue";
            this.radRetrace_DisplayValue.Size = new System.Drawing.Size(42, 24);
            this.radRetrace_DisplayValue.TabIndex = 89;
            this.radRetrace_DisplayValue.TabStop = true;
            this.radRetrace_DisplayValue.Text = "Yes";
            this.radRetrace_DisplayValue.UseVisualStyleBackColor = true;
            // 
            // lblRetraceDisplayValue
            // 
            this.lblRetraceDisplayValue.AutoSize = true;
            this.lblRetraceDisplayValue.Location = new System.Drawing.Point(0, 278);
            this.lblRetraceDisplayValue.Name = "lblRetraceDisplayValue";
            this.lblRetraceDisplayValue.Size = new System.Drawing.Size(169, 17);
            this.lblRetraceDisplayValue.TabIndex = 88;
            this.lblRetraceDisplayValue.Text = "Display Value (Rate/Ratio):";
            // 
            // chkRetrace_2618
            // 
            this.chkRetrace_2618.AutoSize = true;
            this.chkRetrace_2618.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_2618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_2618.Location = new System.Drawing.Point(191, 226);
            this.chkRetrace_2618.Name = "chkRetrace_2618";
            this.chkRetrace_2618.Size = new System.Drawing.Size(55, 21);
            this.chkRetrace_2618.TabIndex = 87;
            this.chkRetrace_2618.Text = "261.8%";
            this.chkRetrace_2618.UseVisualStyleBackColor = false;
            // 
            // chkRetrace_786
            // 
            this.chkRetrace_786.AutoSize = true;
            this.chkRetrace_786.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_786.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_786.Location = new System.Drawing.Point(191, 203);
            this.chkRetrace_786.Name = "chkRetrace_786";
            this.chkRetrace_786.Size = new System.Drawing.Size(71, 21);
            this.chkRetrace_786.TabIndex = 86;
            this.chkRetrace_786.Text = "78.6%";
            this.chkRetrace_786.UseVisualStyleBackColor = false;
            // 
            // chkRetrace_382
            // 
            this.chkRetrace_382.AutoSize = true;
            this.chkRetrace_382.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_382.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_382.Location = new System.Drawing.Point(191, 180);
            this.chkRetrace_382.Name = "chkRetrace_382";
            this.chkRetrace_382.Size = new System.Drawing.Size(72, 21);
            this.chkRetrace_382.TabIndex = 85;
            this.chkRetrace_382.Text = "38.2%";
            this.chkRetrace_382.UseVisualStyleBackColor = false;
            // 
            // chkRetrace_1618
            // 
            this.chkRetrace_1618.AutoSize = true;
            this.chkRetrace_1618.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_1618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_1618.Location = new System.Drawing.Point(107, 226);
            this.chkRetrace_1618.Name = "chkRetrace_1618";
            this.chkRetrace_1618.Size = new System.Drawing.Size(79, 21);
            this.chkRetrace_1618.TabIndex = 82;
            this.chkRetrace_1618.Text = "161.8%";
            this.chkRetrace_1618.UseVisualStyleBackColor = false;
            // 
            // chkRetrace_618
            // 
            this.chkRetrace_618.AutoSize = true;
            this.chkRetrace_618.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_618.Location = new System.Drawing.Point(107, 203);
            this.chkRetrace_618.Name = "chkRetrace_618";
            this.chkRetrace_618.Size = new System.Drawing.Size(71, 21);
            this.chkRetrace_618.TabIndex = 81;
            this.chkRetrace_618.Text = "61.8%";
            this.chkRetrace_618.UseVisualStyleBackColor = false;
            // 
            // chkRetrace_236
            // 
            this.chkRetrace_236.AutoSize = true;
            this.chkRetrace_236.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_236.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_236.Location = new System.Drawing.Point(107, 180);
            this.chkRetrace_236.Name = "chkRetrace_236";
            this.chkRetrace_236.Size = new System.Drawing.Size(72, 21);
            this.chkRetrace_236.TabIndex = 80;
            this.chkRetrace_236.Text = "23.6%";
            this.chkRetrace_236.UseVisualStyleBackColor = false;
            // 
            // chkRetrace_4236
            // 
            this.chkRetrace_4236.AutoSize = true;
            this.chkRetrace_4236.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_4236.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_4236.Location = new System.Drawing.Point(23, 249);
            this.chkRetrace_4236.Name = "chkRetrace_4236";
            this.chkRetrace_4236.Size = new System.Drawing.Size(66, 21);
            this.chkRetrace_4236.TabIndex = 78;
            this.chkRetrace_4236.Text = "423.6%";
            this.chkRetrace_4236.UseVisualStyleBackColor = false;
            // 
            // chkRetrace_1000
            // 
            this.chkRetrace_1000.AutoSize = true;
            this.chkRetrace_1000.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_1000.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_1000.Location = new System.Drawing.Point(23, 226);
            this.chkRetrace_1000.Name = "chkRetrace_1000";
            this.chkRetrace_1000.Size = new System.Drawing.Size(71, 21);
            this.chkRetrace_1000.TabIndex = 77;
            this.chkRetrace_1000.Text = "100.0%";
            this.chkRetrace_1000.UseVisualStyleBackColor = false;
            // 
            // chkRetrace_500
            // 
            this.chkRetrace_500.AutoSize = true;
            this.chkRetrace_500.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_500.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_500.Location = new System.Drawing.Point(23, 203);
            this.chkRetrace_500.Name = "chkRetrace_500";
            this.chkRetrace_500.Size = new System.Drawing.Size(72, 21);
            this.chkRetrace_500.TabIndex = 76;
            this.chkRetrace_500.Text = "50.00%";
            this.chkRetrace_500.UseVisualStyleBackColor = false;
            // 
            // chkRetrace_000
            // 
            this.chkRetrace_000.AutoSize = true;
            this.chkRetrace_000.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_000.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_000.Location = new System.Drawing.Point(23, 180);
            this.chkRetrace_000.Name = "chkRetrace_000";
            this.chkRetrace_000.Size = new System.Drawing.Size(72, 21);
            this.chkRetrace_000.TabIndex = 75;
            this.chkRetrace_000.Text = "00.00%";
            this.chkRetrace_000.UseVisualStyleBackColor = false;
            // 
            // chkRetrace_default
            // 
            this.chkRetrace_default.AutoSize = true;
            this.chkRetrace_default.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_default.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_default.Location = new System.Drawing.Point(23, 157);
            this.chkRetrace_default.Name = "chkRetrace_default";
            this.chkRetrace_default.Size = new System.Drawing.Size(56, 21);
            this.chkRetrace_default.TabIndex = 74;
            this.chkRetrace_default.Text = "Default";
            this.chkRetrace_default.UseVisualStyleBackColor = false;
            this.chkRetrace_default.CheckedChanged += new System.EventHandler(this.chkRetrace_default_CheckedChanged);
            // 
            // lblRetraceLevel
            // 
            this.lblRetraceLevel.AutoSize = true;
            this.lblRetraceLevel.Location = new System.Drawing.Point(7, 137);
            this.lblRetraceLevel.Name = "lblRetraceLevel";
            this.lblRetraceLevel.Size = new System.Drawing.Size(54, 17);
            this.lblRetraceLevel.TabIndex = 73;
            this.lblRetraceLevel.Text = "Level:";
            // 
            // lblRetraceEndPoint
            // 
            this.lblRetraceEndPoint.AutoSize = true;
            this.lblRetraceEndPoint.Location = new System.Drawing.Point(7, 70);
            this.lblRetraceEndPoint.Name = "lblRetraceEndPoint";
            this.lblRetraceEndPoint.Size = new System.Drawing.Size(54, 17);
            this.lblRetraceEndPoint.TabIndex = 72;
            this.lblRetraceEndPoint.Text = "End:";
            // 
            // nudRetraceEndRate
            // 
            this.nudRetraceEndRate.DecimalPlaceFormat = 0;
            this.nudRetraceEndRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudRetraceEndRate.Location = new System.Drawing.Point(68, 110);
            this.nudRetraceEndRate.Name = "nudRetraceEndRate";
            this.nudRetraceEndRate.NeedToResetValueWhenTextEmpty = true;
            this.nudRetraceEndRate.Size = new System.Drawing.Size(80, 22);
            this.nudRetraceEndRate.TabIndex = 71;
            this.nudRetraceEndRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblRetraceEndRate
            // 
            this.lblRetraceEndRate.AutoSize = true;
            this.lblRetraceEndRate.Location = new System.Drawing.Point(23, 112);
            this.lblRetraceEndRate.Name = "lblRetraceEndRate";
            this.lblRetraceEndRate.Size = new System.Drawing.Size(54, 17);
            this.lblRetraceEndRate.TabIndex = 70;
            this.lblRetraceEndRate.Text = "Price:";
            // 
            // dtRetraceEndDate
            // 
            this.dtRetraceEndDate.BackColor = System.Drawing.Color.White;
            this.dtRetraceEndDate.Enable = true;
            this.dtRetraceEndDate.EnableHolidays = true;
            this.dtRetraceEndDate.HolidaysColor = System.Drawing.Color.Red;
            this.dtRetraceEndDate.IsManualGetDate = false;
            this.dtRetraceEndDate.Location = new System.Drawing.Point(68, 86);
            this.dtRetraceEndDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtRetraceEndDate.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtRetraceEndDate.MinDate = new System.DateTime(0L);
            this.dtRetraceEndDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtRetraceEndDate.Name = "dtRetraceEndDate";
            this.dtRetraceEndDate.SelectedDayText = null;
            this.dtRetraceEndDate.SelectedDayValue = new System.DateTime(0L);
            this.dtRetraceEndDate.Size = new System.Drawing.Size(100, 20);
            this.dtRetraceEndDate.TabIndex = 65;
            // 
            // txtRetraceEndHour
            // 
            this.txtRetraceEndHour.Location = new System.Drawing.Point(172, 87);
            this.txtRetraceEndHour.MaxLength = 2;
            this.txtRetraceEndHour.Name = "txtRetraceEndHour";
            this.txtRetraceEndHour.Size = new System.Drawing.Size(27, 22);
            this.txtRetraceEndHour.TabIndex = 67;
            this.txtRetraceEndHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRetraceEndHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtRetraceEndHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // lblRetraceEndMin
            // 
            this.lblRetraceEndMin.AutoSize = true;
            this.lblRetraceEndMin.Location = new System.Drawing.Point(247, 90);
            this.lblRetraceEndMin.Margin = new System.Windows.Forms.Padding(3);
            this.lblRetraceEndMin.Name = "lblRetraceEndMin";
            this.lblRetraceEndMin.Size = new System.Drawing.Size(22, 17);
            this.lblRetraceEndMin.TabIndex = 68;
            this.lblRetraceEndMin.Text = "m";
            // 
            // txtRetraceEndMin
            // 
            this.txtRetraceEndMin.Location = new System.Drawing.Point(220, 87);
            this.txtRetraceEndMin.MaxLength = 2;
            this.txtRetraceEndMin.Name = "txtRetraceEndMin";
            this.txtRetraceEndMin.Size = new System.Drawing.Size(27, 22);
            this.txtRetraceEndMin.TabIndex = 69;
            this.txtRetraceEndMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRetraceEndMin.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtRetraceEndMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblRetraceEndSec
            // 
            this.lblRetraceEndSec.AutoSize = true;
            this.lblRetraceEndSec.Location = new System.Drawing.Point(292, 90);
            this.lblRetraceEndSec.Margin = new System.Windows.Forms.Padding(3);
            this.lblRetraceEndSec.Name = "lblRetraceEndSec";
            this.lblRetraceEndSec.Size = new System.Drawing.Size(22, 17);
            this.lblRetraceEndSec.TabIndex = 68;
            this.lblRetraceEndSec.Text = "s";
            // 
            // txtRetraceEndSec
            // 
            this.txtRetraceEndSec.Location = new System.Drawing.Point(265, 87);
            this.txtRetraceEndSec.MaxLength = 2;
            this.txtRetraceEndSec.Name = "txtRetraceEndSec";
            this.txtRetraceEndSec.Size = new System.Drawing.Size(27, 22);
            this.txtRetraceEndSec.TabIndex = 69;
            this.txtRetraceEndSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRetraceEndSec.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtRetraceEndSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblRetraceEndHour
            // 
            this.lblRetraceEndHour.AutoSize = true;
            this.lblRetraceEndHour.Location = new System.Drawing.Point(201, 90);
            this.lblRetraceEndHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblRetraceEndHour.Name = "lblRetraceEndHour";
            this.lblRetraceEndHour.Size = new System.Drawing.Size(26, 17);
            this.lblRetraceEndHour.TabIndex = 66;
            this.lblRetraceEndHour.Text = "H";
            // 
            // lblRetraceEndTime
            // 
            this.lblRetraceEndTime.AutoSize = true;
            this.lblRetraceEndTime.Location = new System.Drawing.Point(23, 91);
            this.lblRetraceEndTime.Name = "lblRetraceEndTime";
            this.lblRetraceEndTime.Size = new System.Drawing.Size(54, 17);
            this.lblRetraceEndTime.TabIndex = 64;
            this.lblRetraceEndTime.Text = "Time:";
            // 
            // lblRetraceStartPoint
            // 
            this.lblRetraceStartPoint.AutoSize = true;
            this.lblRetraceStartPoint.Location = new System.Drawing.Point(7, 5);
            this.lblRetraceStartPoint.Name = "lblRetraceStartPoint";
            this.lblRetraceStartPoint.Size = new System.Drawing.Size(54, 17);
            this.lblRetraceStartPoint.TabIndex = 63;
            this.lblRetraceStartPoint.Text = "Start:";
            // 
            // nudRetraceStartRate
            // 
            this.nudRetraceStartRate.DecimalPlaceFormat = 0;
            this.nudRetraceStartRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudRetraceStartRate.Location = new System.Drawing.Point(68, 45);
            this.nudRetraceStartRate.Name = "nudRetraceStartRate";
            this.nudRetraceStartRate.NeedToResetValueWhenTextEmpty = true;
            this.nudRetraceStartRate.Size = new System.Drawing.Size(80, 22);
            this.nudRetraceStartRate.TabIndex = 62;
            this.nudRetraceStartRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblRetraceStartTime
            // 
            this.lblRetraceStartTime.AutoSize = true;
            this.lblRetraceStartTime.Location = new System.Drawing.Point(23, 26);
            this.lblRetraceStartTime.Name = "lblRetraceStartTime";
            this.lblRetraceStartTime.Size = new System.Drawing.Size(54, 17);
            this.lblRetraceStartTime.TabIndex = 55;
            this.lblRetraceStartTime.Text = "Time:";
            // 
            // lblRetraceStartRate
            // 
            this.lblRetraceStartRate.AutoSize = true;
            this.lblRetraceStartRate.Location = new System.Drawing.Point(23, 47);
            this.lblRetraceStartRate.Name = "lblRetraceStartRate";
            this.lblRetraceStartRate.Size = new System.Drawing.Size(54, 17);
            this.lblRetraceStartRate.TabIndex = 61;
            this.lblRetraceStartRate.Text = "Price:";
            // 
            // lblRetraceStartHour
            // 
            this.lblRetraceStartHour.AutoSize = true;
            this.lblRetraceStartHour.Location = new System.Drawing.Point(201, 25);
            this.lblRetraceStartHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblRetraceStartHour.Name = "lblRetraceStartHour";
            this.lblRetraceStartHour.Size = new System.Drawing.Size(26, 17);
            this.lblRetraceStartHour.TabIndex = 57;
            this.lblRetraceStartHour.Text = "H";
            // 
            // dtRetraceStartDate
            // 
            this.dtRetraceStartDate.BackColor = System.Drawing.Color.White;
            this.dtRetraceStartDate.Enable = true;
            this.dtRetraceStartDate.EnableHolidays = true;
            this.dtRetraceStartDate.HolidaysColor = System.Drawing.Color.Red;
            this.dtRetraceStartDate.IsManualGetDate = false;
            this.dtRetraceStartDate.Location = new System.Drawing.Point(68, 21);
            this.dtRetraceStartDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtRetraceStartDate.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtRetraceStartDate.MinDate = new System.DateTime(0L);
            this.dtRetraceStartDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtRetraceStartDate.Name = "dtRetraceStartDate";
            this.dtRetraceStartDate.SelectedDayText = null;
            this.dtRetraceStartDate.SelectedDayValue = new System.DateTime(0L);
            this.dtRetraceStartDate.Size = new System.Drawing.Size(100, 20);
            this.dtRetraceStartDate.TabIndex = 56;
            // 
            // txtRetraceStartMin
            // 
            this.txtRetraceStartMin.Location = new System.Drawing.Point(220, 22);
            this.txtRetraceStartMin.MaxLength = 2;
            this.txtRetraceStartMin.Name = "txtRetraceStartMin";
            this.txtRetraceStartMin.Size = new System.Drawing.Size(27, 22);
            this.txtRetraceStartMin.TabIndex = 60;
            this.txtRetraceStartMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRetraceStartMin.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtRetraceStartMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // txtRetraceStartSec
            // 
            this.txtRetraceStartSec.Location = new System.Drawing.Point(265, 22);
            this.txtRetraceStartSec.MaxLength = 2;
            this.txtRetraceStartSec.Name = "txtRetraceStartSec";
            this.txtRetraceStartSec.Size = new System.Drawing.Size(27, 22);
            this.txtRetraceStartSec.TabIndex = 60;
            this.txtRetraceStartSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRetraceStartSec.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtRetraceStartSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // txtRetraceStartHour
            // 
            this.txtRetraceStartHour.Location = new System.Drawing.Point(172, 22);
            this.txtRetraceStartHour.MaxLength = 2;
            this.txtRetraceStartHour.Name = "txtRetraceStartHour";
            this.txtRetraceStartHour.Size = new System.Drawing.Size(27, 22);
            this.txtRetraceStartHour.TabIndex = 58;
            this.txtRetraceStartHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRetraceStartHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtRetraceStartHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // lblRetraceStartMin
            // 
            this.lblRetraceStartMin.AutoSize = true;
            this.lblRetraceStartMin.Location = new System.Drawing.Point(247, 25);
            this.lblRetraceStartMin.Margin = new System.Windows.Forms.Padding(3);
            this.lblRetraceStartMin.Name = "lblRetraceStartMin";
            this.lblRetraceStartMin.Size = new System.Drawing.Size(22, 17);
            this.lblRetraceStartMin.TabIndex = 59;
            this.lblRetraceStartMin.Text = "m";
            // 
            // lblRetraceStartSec
            // 
            this.lblRetraceStartSec.AutoSize = true;
            this.lblRetraceStartSec.Location = new System.Drawing.Point(292, 25);
            this.lblRetraceStartSec.Margin = new System.Windows.Forms.Padding(3);
            this.lblRetraceStartSec.Name = "lblRetraceStartSec";
            this.lblRetraceStartSec.Size = new System.Drawing.Size(22, 17);
            this.lblRetraceStartSec.TabIndex = 59;
            this.lblRetraceStartSec.Text = "s";
            // 
            // FiboRetraceControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnFiboRetrace);
            this.Name = "FiboRetraceControl";
            this.Size = new System.Drawing.Size(312, 333);
            this.pnFiboRetrace.ResumeLayout(false);
            this.pnFiboRetrace.PerformLayout();
            this.pnRetraceDisplaySide.ResumeLayout(false);
            this.pnRetraceDisplaySide.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControl.CustomPanel pnFiboRetrace;
        private Controls.CustomCheckbox chkRetrace_2618;
        private Controls.CustomCheckbox chkRetrace_786;
        private Controls.CustomCheckbox chkRetrace_382;
        private Controls.CustomCheckbox chkRetrace_1618;
        private Controls.CustomCheckbox chkRetrace_618;
        private Controls.CustomCheckbox chkRetrace_236;
        private Controls.CustomCheckbox chkRetrace_4236;
        private Controls.CustomCheckbox chkRetrace_1000;
        private Controls.CustomCheckbox chkRetrace_500;
        private Controls.CustomCheckbox chkRetrace_000;
        private Controls.CustomCheckbox chkRetrace_default;
        private System.Windows.Forms.Label lblRetraceLevel;
        private System.Windows.Forms.Label lblRetraceEndPoint;
        private Controls.Components.PCNumericUpDown nudRetraceEndRate;
        private System.Windows.Forms.Label lblRetraceEndRate;
        private Controls.Components.PDateTimePicker dtRetraceEndDate;
        private System.Windows.Forms.TextBox txtRetraceEndHour;
        private System.Windows.Forms.Label lblRetraceEndMin;
        private System.Windows.Forms.TextBox txtRetraceEndMin;
        private System.Windows.Forms.Label lblRetraceEndSec;
        private System.Windows.Forms.TextBox txtRetraceEndSec;
        private System.Windows.Forms.Label lblRetraceEndHour;
        private System.Windows.Forms.Label lblRetraceEndTime;
        private System.Windows.Forms.Label lblRetraceStartPoint;
        private Controls.Components.PCNumericUpDown nudRetraceStartRate;
        private System.Windows.Forms.Label lblRetraceStartTime;
        private System.Windows.Forms.Label lblRetraceStartRate;
        private System.Windows.Forms.Label lblRetraceStartHour;
        private System.Windows.Forms.Label lblRetraceStartSec;
        private Controls.Components.PDateTimePicker dtRetraceStartDate;
        private System.Windows.Forms.TextBox txtRetraceStartMin;
        private System.Windows.Forms.TextBox txtRetraceStartHour;
        private System.Windows.Forms.TextBox txtRetraceStartSec;
        private System.Windows.Forms.Label lblRetraceStartMin;
        private Controls.CustomRadiobutton radRetrace_Opposite;
        private Controls.CustomRadiobutton radRetrace_Right;
        private Controls.CustomRadiobutton radRetrace_Left;
        private System.Windows.Forms.Label lblRetraceDisplaySide;
        private Controls.CustomRadiobutton radRetrace_NoDisplayValue;
        private Controls.CustomRadiobutton radRetrace_DisplayValue;
        private System.Windows.Forms.Label lblRetraceDisplayValue;
        private Controls.CustomControl.CustomPanel pnRetraceDisplaySide;
    }
}
