using System.Drawing;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Chart.Trenline;
using Penguin.Controls.CustomControl;
using CustomRadioButton = Penguin.Controls.CustomRadiobutton;

namespace Penguin.Controls.Chart.TrendlineSetting
{
    partial class FiboFanControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnFiboFan = new Penguin.Controls.CustomControl.CustomPanel();
            this.radFanDisplay_No = new Penguin.Controls.CustomRadiobutton();
            this.radFanDisplay_Yes = new Penguin.Controls.CustomRadiobutton();
            this.lblFanDisplayValue = new System.Windows.Forms.Label();
            this.chkFan_100 = new Penguin.Controls.CustomCheckbox();
            this.chkFan_50 = new Penguin.Controls.CustomCheckbox();
            this.chkFan_786 = new Penguin.Controls.CustomCheckbox();
            this.chkFan_382 = new Penguin.Controls.CustomCheckbox();
            this.chkFan_618 = new Penguin.Controls.CustomCheckbox();
            this.chkFan_236 = new Penguin.Controls.CustomCheckbox();
            this.chkFan_default = new Penguin.Controls.CustomCheckbox();
            this.lblFanFiboLevel = new System.Windows.Forms.Label();
            this.lblFanEndPoint = new System.Windows.Forms.Label();
            this.nudFanEndRate = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblFanEndRate = new System.Windows.Forms.Label();
            this.dtFanEndDate = new Penguin.Controls.Components.PDateTimePicker();
            this.txtFanEndHour = new System.Windows.Forms.TextBox();
            this.lblFanEndMin = new System.Windows.Forms.Label();
            this.txtFanEndSec = new System.Windows.Forms.TextBox();
            this.lblFanEndSec = new System.Windows.Forms.Label();
            this.txtFanEndMin = new System.Windows.Forms.TextBox();
            this.lblFanEndHour = new System.Windows.Forms.Label();
            this.lblFanEndTime = new System.Windows.Forms.Label();
            this.lblFanStartPoint = new System.Windows.Forms.Label();
            this.nudFanStartRate = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblFanStartTime = new System.Windows.Forms.Label();
            this.lblFanStartRate = new System.Windows.Forms.Label();
            this.lblFanStartHour = new System.Windows.Forms.Label();
            this.dtFanStartDate = new Penguin.Controls.Components.PDateTimePicker();
            this.txtFanStartMin = new System.Windows.Forms.TextBox();
            this.txtFanStartHour = new System.Windows.Forms.TextBox();
            this.lblFanStartMin = new System.Windows.Forms.Label();
            this.txtFanStartSec = new System.Windows.Forms.TextBox();
            this.lblFanStartSec = new System.Windows.Forms.Label();
            this.pnFiboFan.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnFiboFan
            // 
            this.pnFiboFan.Controls.Add(this.radFanDisplay_No);
            this.pnFiboFan.Controls.Add(this.radFanDisplay_Yes);
            this.pnFiboFan.Controls.Add(this.lblFanDisplayValue);
            this.pnFiboFan.Controls.Add(this.chkFan_100);
            this.pnFiboFan.Controls.Add(this.chkFan_50);
            this.pnFiboFan.Controls.Add(this.chkFan_786);
            this.pnFiboFan.Controls.Add(this.chkFan_382);
            this.pnFiboFan.Controls.Add(this.chkFan_618);
            this.pnFiboFan.Controls.Add(this.chkFan_236);
            this.pnFiboFan.Controls.Add(this.chkFan_default);
            this.pnFiboFan.Controls.Add(this.lblFanFiboLevel);
            this.pnFiboFan.Controls.Add(this.lblFanEndPoint);
            this.pnFiboFan.Controls.Add(this.nudFanEndRate);
            this.pnFiboFan.Controls.Add(this.lblFanEndRate);
            this.pnFiboFan.Controls.Add(this.dtFanEndDate);
            this.pnFiboFan.Controls.Add(this.txtFanEndHour);
            this.pnFiboFan.Controls.Add(this.lblFanEndMin);
            this.pnFiboFan.Controls.Add(this.txtFanEndMin);
            this.pnFiboFan.Controls.Add(this.lblFanEndSec);
            this.pnFiboFan.Controls.Add(this.txtFanEndSec);
            this.pnFiboFan.Controls.Add(this.lblFanEndHour);
            this.pnFiboFan.Controls.Add(this.lblFanEndTime);
            this.pnFiboFan.Controls.Add(this.lblFanStartPoint);
            this.pnFiboFan.Controls.Add(this.nudFanStartRate);
            this.pnFiboFan.Controls.Add(this.lblFanStartTime);
            this.pnFiboFan.Controls.Add(this.lblFanStartRate);
            this.pnFiboFan.Controls.Add(this.lblFanStartHour);
            this.pnFiboFan.Controls.Add(this.dtFanStartDate);
            this.pnFiboFan.Controls.Add(this.txtFanStartMin);
            this.pnFiboFan.Controls.Add(this.txtFanStartHour);
            this.pnFiboFan.Controls.Add(this.lblFanStartMin);
            this.pnFiboFan.Controls.Add(this.txtFanStartSec);
            this.pnFiboFan.Controls.Add(this.lblFanStartSec);
            this.pnFiboFan.Location = new System.Drawing.Point(3, 0);
            this.pnFiboFan.Name = "pnFiboFan";
            this.pnFiboFan.Size = new System.Drawing.Size(308, 252);
            this.pnFiboFan.TabIndex = 4;
            // 
            // radFanDisplay_No
            // 
            this.radFanDisplay_No.AutoSize = true;
            this.radFanDisplay_No.DisableForeColor = System.Drawing.Color.Empty;
            this.radFanDisplay_No.Location = new System.Drawing.Point(217, 224);
            this.radFanDisplay_No.Name = "radFanDisplay_No";
            this.radFanDisplay_No.Size = new System.Drawing.Size(52, 24);
            this.radFanDisplay_No.TabIndex = 115;
            this.radFanDisplay_No.TabStop = true;
            this.radFanDisplay_No.Text = "valNotUse";
            this.radFanDisplay_No.UseVisualStyleBackColor = true;
            // 
            // radFanDisplay_Yes
            // 
            this.radFanDisplay_Yes.AutoSize = true;
            this.radFanDisplay_Yes.DisableForeColor = System.Drawing.Color.Empty;
            this.radFanDisplay_Yes.Location = new System.Drawing.Point(163, 224);
            this.radFanDisplay_Yes.Name = "radFanDisplay_Yes";
            this.radFanDisplay_Yes.Size = new System.Drawing.Size(40, 24);
            this.radFanDisplay_Yes.TabIndex = 114;
            this.radFanDisplay_Yes.TabStop = true;
            this.radFanDisplay_Yes.Text = "valUse";
            this.radFanDisplay_Yes.UseVisualStyleBackColor = true;
            // 
            // lblFanDisplayValue
            // 
            this.lblFanDisplayValue.AutoSize = true;
            this.lblFanDisplayValue.Location = new System.Drawing.Point(19, 230);
            this.lblFanDisplayValue.Name = "lblFanDisplayValue";
            this.lblFanDisplayValue.Size = new System.Drawing.Size(137, 13);
            this.lblFanDisplayValue.TabIndex = 113;
            this.lblFanDisplayValue.Text = "textDisplayValue";
            // 
            // chkFan_100
            // 
            this.chkFan_100.AutoSize = true;
            this.chkFan_100.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_100.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_100.Location = new System.Drawing.Point(191, 203);
            this.chkFan_100.Name = "chkFan_100";
            this.chkFan_100.Size = new System.Drawing.Size(66, 17);
            this.chkFan_100.TabIndex = 112;
            this.chkFan_100.Text = ":chkFan_100";
            this.chkFan_100.UseVisualStyleBackColor = false;
            // 
            // chkFan_50
            // 
            this.chkFan_50.AutoSize = true;
            this.chkFan_50.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_50.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_50.Location = new System.Drawing.Point(191, 180);
            this.chkFan_50.Name = "chkFan_50";
            this.chkFan_50.Size = new System.Drawing.Size(67, 17);
            this.chkFan_50.TabIndex = 111;
            this.chkFan_50.Text = ":chkFan_50";
            this.chkFan_50.UseVisualStyleBackColor = false;
            // 
            // chkFan_786
            // 
            this.chkFan_786.AutoSize = true;
            this.chkFan_786.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_786.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_786.Location = new System.Drawing.Point(107, 203);
            this.chkFan_786.Name = "chkFan_786";
            this.chkFan_786.Size = new System.Drawing.Size(66, 17);
            this.chkFan_786.TabIndex = 110;
            this.chkFan_786.Text = ":chkFan_786";
            this.chkFan_786.UseVisualStyleBackColor = false;
            // 
            // chkFan_382
            // 
            this.chkFan_382.AutoSize = true;
            this.chkFan_382.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_382.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_382.Location = new System.Drawing.Point(107, 180);
            this.chkFan_382.Name = "chkFan_382";
            this.chkFan_382.Size = new System.Drawing.Size(67, 17);
            this.chkFan_382.TabIndex = 109;
            this.chkFan_382.Text = ":chkFan_382";
            this.chkFan_382.UseVisualStyleBackColor = false;
            // 
            // chkFan_618
            // 
            this.chkFan_618.AutoSize = true;
            this.chkFan_618.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_618.Location = new System.Drawing.Point(23, 203);
            this.chkFan_618.Name = "chkFan_618";
            this.chkFan_618.Size = new System.Drawing.Size(67, 17);
            this.chkFan_618.TabIndex = 108;
            this.chkFan_618.Text = ":chkFan_618";
            this.chkFan_618.UseVisualStyleBackColor = false;
            // 
            // chkFan_236
            // 
            this.chkFan_236.AutoSize = true;
            this.chkFan_236.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_236.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_236.Location = new System.Drawing.Point(23, 180);
            this.chkFan_236.Name = "chkFan_236";
            this.chkFan_236.Size = new System.Drawing.Size(67, 17);
            this.chkFan_236.TabIndex = 107;
            this.chkFan_236.Text = ":chkFan_236";
            this.chkFan_236.UseVisualStyleBackColor = false;
            // 
            // chkFan_default
            // 
            this.chkFan_default.AutoSize = true;
            this.chkFan_default.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_default.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_default.Location = new System.Drawing.Point(23, 157);
            this.chkFan_default.Name = "chkFan_default";
            this.chkFan_default.Size = new System.Drawing.Size(53, 17);
            this.chkFan_default.TabIndex = 106;
            this.chkFan_default.Text = ":chkFan_default";
            this.chkFan_default.UseVisualStyleBackColor = false;
            this.chkFan_default.CheckedChanged += new System.EventHandler(this.chkFan_default_CheckedChanged);
            // 
            // lblFanFiboLevel
            // 
            this.lblFanFiboLevel.AutoSize = true;
            this.lblFanFiboLevel.Location = new System.Drawing.Point(7, 137);
            this.lblFanFiboLevel.Name = "lblFanFiboLevel";
            this.lblFanFiboLevel.Size = new System.Drawing.Size(46, 13);
            this.lblFanFiboLevel.TabIndex = 105;
            this.lblFanFiboLevel.Text = "lblFanFiboLevel";
            // 
            // lblFanEndPoint
            // 
            this.lblFanEndPoint.AutoSize = true;
            this.lblFanEndPoint.Location = new System.Drawing.Point(7, 70);
            this.lblFanEndPoint.Name = "lblFanEndPoint";
            this.lblFanEndPoint.Size = new System.Drawing.Size(46, 13);
            this.lblFanEndPoint.TabIndex = 104;
            this.lblFanEndPoint.Text = ":EndPoint";
            // 
            // nudFanEndRate
            // 
            this.nudFanEndRate.DecimalPlaceFormat = 0;
            this.nudFanEndRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudFanEndRate.Location = new System.Drawing.Point(68, 110);
            this.nudFanEndRate.Name = "nudFanEndRate";
            this.nudFanEndRate.NeedToResetValueWhenTextEmpty = true;
            this.nudFanEndRate.Size = new System.Drawing.Size(80, 19);
            this.nudFanEndRate.TabIndex = 103;
            this.nudFanEndRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblFanEndRate
            // 
            this.lblFanEndRate.AutoSize = true;
            this.lblFanEndRate.Location = new System.Drawing.Point(23, 112);
            this.lblFanEndRate.Name = "lblFanEndRate";
            this.lblFanEndRate.Size = new System.Drawing.Size(46, 13);
            this.lblFanEndRate.TabIndex = 102;
            this.lblFanEndRate.Text = "lblFanEndRate";
            // 
            // dtFanEndDate
            // 
            this.dtFanEndDate.BackColor = System.Drawing.Color.White;
            this.dtFanEndDate.Enable = true;
            this.dtFanEndDate.EnableHolidays = true;
            this.dtFanEndDate.HolidaysColor = System.Drawing.Color.Red;
            this.dtFanEndDate.IsManualGetDate = false;
            this.dtFanEndDate.Location = new System.Drawing.Point(68, 86);
            this.dtFanEndDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtFanEndDate.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtFanEndDate.MinDate = new System.DateTime(0L);
            this.dtFanEndDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtFanEndDate.Name = "dtFanEndDate";
            this.dtFanEndDate.SelectedDayText = null;
            this.dtFanEndDate.SelectedDayValue = new System.DateTime(0L);
            this.dtFanEndDate.Size = new System.Drawing.Size(100, 20);
            this.dtFanEndDate.TabIndex = 97;
            // 
            // txtFanEndHour
            // 
            this.txtFanEndHour.Location = new System.Drawing.Point(172, 87);
            this.txtFanEndHour.MaxLength = 2;
            this.txtFanEndHour.Name = "txtFanEndHour";
            this.txtFanEndHour.Size = new System.Drawing.Size(27, 19);
            this.txtFanEndHour.TabIndex = 99;
            this.txtFanEndHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFanEndHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtFanEndHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // lblFanEndMin
            // 
            this.lblFanEndMin.AutoSize = true;
            this.lblFanEndMin.Location = new System.Drawing.Point(247, 90);
            this.lblFanEndMin.Margin = new System.Windows.Forms.Padding(3);
            this.lblFanEndMin.Name = "lblFanEndMin";
            this.lblFanEndMin.Size = new System.Drawing.Size(20, 13);
            this.lblFanEndMin.TabIndex = 100;
            this.lblFanEndMin.Text = "mm";
            // 
            // txtFanEndSec
            // 
            this.txtFanEndSec.Location = new System.Drawing.Point(265, 87);
            this.txtFanEndSec.MaxLength = 2;
            this.txtFanEndSec.Name = "txtFanEndSec";
            this.txtFanEndSec.Size = new System.Drawing.Size(27, 19);
            this.txtFanEndSec.TabIndex = 101;
            this.txtFanEndSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFanEndSec.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtFanEndSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblFanEndSec
            // 
            this.lblFanEndSec.AutoSize = true;
            this.lblFanEndSec.Location = new System.Drawing.Point(292, 90);
            this.lblFanEndSec.Margin = new System.Windows.Forms.Padding(3);
            this.lblFanEndSec.Name = "lblFanEndSec";
            this.lblFanEndSec.Size = new System.Drawing.Size(20, 13);
            this.lblFanEndSec.TabIndex = 100;
            this.lblFanEndSec.Text = "mm";
            // 
            // txtFanEndMin
            // 
            this.txtFanEndMin.Location = new System.Drawing.Point(220, 87);
            this.txtFanEndMin.MaxLength = 2;
            this.txtFanEndMin.Name = "txtFanEndMin";
            this.txtFanEndMin.Size = new System.Drawing.Size(27, 19);
            this.txtFanEndMin.TabIndex = 101;
            this.txtFanEndMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFanEndMin.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtFanEndMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblFanEndHour
            // 
            this.lblFanEndHour.AutoSize = true;
            this.lblFanEndHour.Location = new System.Drawing.Point(201, 90);
            this.lblFanEndHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblFanEndHour.Name = "lblFanEndHour";
            this.lblFanEndHour.Size = new System.Drawing.Size(22, 13);
            this.lblFanEndHour.TabIndex = 98;
            this.lblFanEndHour.Text = "HH";
            // 
            // lblFanEndTime
            // 
            this.lblFanEndTime.AutoSize = true;
            this.lblFanEndTime.Location = new System.Drawing.Point(23, 91);
            this.lblFanEndTime.Name = "lblFanEndTime";
            this.lblFanEndTime.Size = new System.Drawing.Size(46, 13);
            this.lblFanEndTime.TabIndex = 96;
            this.lblFanEndTime.Text = "lblFanEndTime";
            // 
            // lblFanStartPoint
            // 
            this.lblFanStartPoint.AutoSize = true;
            this.lblFanStartPoint.Location = new System.Drawing.Point(7, 5);
            this.lblFanStartPoint.Name = "lblFanStartPoint";
            this.lblFanStartPoint.Size = new System.Drawing.Size(46, 13);
            this.lblFanStartPoint.TabIndex = 95;
            this.lblFanStartPoint.Text = "lblFanStartPoint";
            // 
            // nudFanStartRate
            // 
            this.nudFanStartRate.DecimalPlaceFormat = 0;
            this.nudFanStartRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudFanStartRate.Location = new System.Drawing.Point(68, 45);
            this.nudFanStartRate.Name = "nudFanStartRate";
            this.nudFanStartRate.NeedToResetValueWhenTextEmpty = true;
            this.nudFanStartRate.Size = new System.Drawing.Size(80, 19);
            this.nudFanStartRate.TabIndex = 94;
            this.nudFanStartRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblFanStartTime
            // 
            this.lblFanStartTime.AutoSize = true;
            this.lblFanStartTime.Location = new System.Drawing.Point(23, 26);
            this.lblFanStartTime.Name = "lblFanStartTime";
            this.lblFanStartTime.Size = new System.Drawing.Size(46, 13);
            this.lblFanStartTime.TabIndex = 87;
            this.lblFanStartTime.Text = "lblFanStartTime";
            // 
            // lblFanStartRate
            // 
            this.lblFanStartRate.AutoSize = true;
            this.lblFanStartRate.Location = new System.Drawing.Point(23, 47);
            this.lblFanStartRate.Name = "lblFanStartRate";
            this.lblFanStartRate.Size = new System.Drawing.Size(46, 13);
            this.lblFanStartRate.TabIndex = 93;
            this.lblFanStartRate.Text = "lblFanStartRate";
            // 
            // lblFanStartHour
            // 
            this.lblFanStartHour.AutoSize = true;
            this.lblFanStartHour.Location = new System.Drawing.Point(201, 25);
            this.lblFanStartHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblFanStartHour.Name = "lblFanStartHour";
            this.lblFanStartHour.Size = new System.Drawing.Size(22, 13);
            this.lblFanStartHour.TabIndex = 89;
            this.lblFanStartHour.Text = "HH";
            // 
            // dtFanStartDate
            // 
            this.dtFanStartDate.BackColor = System.Drawing.Color.White;
            this.dtFanStartDate.Enable = true;
            this.dtFanStartDate.EnableHolidays = true;
            this.dtFanStartDate.HolidaysColor = System.Drawing.Color.Red;
            this.dtFanStartDate.IsManualGetDate = false;
            this.dtFanStartDate.Location = new System.Drawing.Point(68, 21);
            this.dtFanStartDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtFanStartDate.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtFanStartDate.MinDate = new System.DateTime(0L);
            this.dtFanStartDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtFanStartDate.Name = "dtFanStartDate";
            this.dtFanStartDate.SelectedDayText = null;
            this.dtFanStartDate.SelectedDayValue = new System.DateTime(0L);
            this.dtFanStartDate.Size = new System.Drawing.Size(100, 20);
            this.dtFanStartDate.TabIndex = 88;
            // 
            // txtFanStartMin
            // 
            this.txtFanStartMin.Location = new System.Drawing.Point(220, 22);
            this.txtFanStartMin.MaxLength = 2;
            this.txtFanStartMin.Name = "txtFanStartMin";
            this.txtFanStartMin.Size = new System.Drawing.Size(27, 19);
            this.txtFanStartMin.TabIndex = 92;
            this.txtFanStartMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFanStartMin.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtFanStartMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // txtFanStartSec
            // 
            this.txtFanStartSec.Location = new System.Drawing.Point(265, 22);
            this.txtFanStartSec.MaxLength = 2;
            this.txtFanStartSec.Name = "txtFanStartSec";
            this.txtFanStartSec.Size = new System.Drawing.Size(27, 19);
            this.txtFanStartSec.TabIndex = 92;
            this.txtFanStartSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFanStartSec.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtFanStartSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // txtFanStartHour
            // 
            this.txtFanStartHour.Location = new System.Drawing.Point(172, 22);
            this.txtFanStartHour.MaxLength = 2;
            this.txtFanStartHour.Name = "txtFanStartHour";
            this.txtFanStartHour.Size = new System.Drawing.Size(27, 19);
            this.txtFanStartHour.TabIndex = 90;
            this.txtFanStartHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFanStartHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtFanStartHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // lblFanStartMin
            // 
            this.lblFanStartMin.AutoSize = true;
            this.lblFanStartMin.Location = new System.Drawing.Point(247, 25);
            this.lblFanStartMin.Margin = new System.Windows.Forms.Padding(3);
            this.lblFanStartMin.Name = "lblFanStartMin";
            this.lblFanStartMin.Size = new System.Drawing.Size(20, 13);
            this.lblFanStartMin.TabIndex = 91;
            this.lblFanStartMin.Text = "mm";
            // 
            // lblFanStartSec
            // 
            this.lblFanStartSec.AutoSize = true;
            this.lblFanStartSec.Location = new System.Drawing.Point(292, 25);
            this.lblFanStartSec.Margin = new System.Windows.Forms.Padding(3);
            this.lblFanStartSec.Name = "lblFanStartSec";
            this.lblFanStartSec.Size = new System.Drawing.Size(20, 13);
            this.lblFanStartSec.TabIndex = 91;
            this.lblFanStartSec.Text = ":lblSec";
            // 
            // FiboFanControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnFiboFan);
            this.Size = new System.Drawing.Size(312, 256);
            this.pnFiboFan.ResumeLayout(false);
            this.pnFiboFan.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    
        private CustomPanel pnFiboFan;
	
        private CustomRadioButton radFanDisplay_No;
        private CustomRadioButton radFanDisplay_Yes;
        private System.Windows.Forms.Label lblFanDisplayValue;
        private CustomCheckbox chkFan_100;
        private CustomCheckbox chkFan_50;
        private CustomCheckbox chkFan_786;
        private CustomCheckbox chkFan_382;
        private CustomCheckbox chkFan_618;
        private CustomCheckbox chkFan_236;
        private CustomCheckbox chkFan_default;
        private System.Windows.Forms.Label lblFanFiboLevel;
        private System.Windows.Forms.Label lblFanEndPoint;
        private Components.PCNumericUpDown nudFanEndRate;
        private System.Windows.Forms.Label lblFanEndRate;
        private Components.PDateTimePicker dtFanEndDate;
        private System.Windows.Forms.TextBox txtFanEndHour;
        private System.Windows.Forms.Label lblFanEndMin;
        private System.Windows.Forms.TextBox txtFanEndMin;
        private System.Windows.Forms.Label lblFanEndHour;
        private System.Windows.Forms.TextBox txtFanEndSec;
        private System.Windows.Forms.Label lblFanEndSec;
        private System.Windows.Forms.Label lblFanEndTime;
        private System.Windows.Forms.Label lblFanStartPoint;
        private Components.PCNumericUpDown nudFanStartRate;
        private System.Windows.Forms.Label lblFanStartTime;
        private System.Windows.Forms.Label lblFanStartRate;
        private System.Windows.Forms.Label lblFanStartHour;
        private Components.PDateTimePicker dtFanStartDate;
        private System.Windows.Forms.TextBox txtFanStartMin;
        private System.Windows.Forms.TextBox txtFanStartHour;
        private System.Windows.Forms.Label lblFanStartMin;
        private System.Windows.Forms.TextBox txtFanStartSec;
        private System.Windows.Forms.Label lblFanStartSec;
    }
}
