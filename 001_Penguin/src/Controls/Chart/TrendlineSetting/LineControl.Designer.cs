using Penguin.AppCode;
using Penguin.Controls.Components;
using System;
using System.Windows.Forms;
using System.Drawing;
using Penguin.Controls.CustomControl;
using System.ComponentModel;
namespace Penguin.Controls.Chart.TrendlineSetting
{
    partial class LineControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineControl));
            this.pnLine = new CustomPanel();
            this.chkLineEndExtend = new CustomCheckbox();
            this.cbLineEndType = new System.Windows.Forms.ComboBox();
            this.lblLineEndType = new System.Windows.Forms.Label();
            this.chkLineStartExtend = new CustomCheckbox();
            this.cbLineStartType = new System.Windows.Forms.ComboBox();
            this.lblLineEndPoint = new System.Windows.Forms.Label();
            this.nudLineEndRate = new PCNumericUpDown();
            this.lblLineEndRate = new System.Windows.Forms.Label();
            this.dtLineEndDate = new PDateTimePicker();
            this.txtLineEndHour = new System.Windows.Forms.TextBox();
            this.lblLineEndMin = new System.Windows.Forms.Label();
            this.lblLineEndSec = new System.Windows.Forms.Label();
            this.txtLineEndMin = new System.Windows.Forms.TextBox();
            this.txtLineEndSec = new System.Windows.Forms.TextBox();
            this.lblLineEndHour = new System.Windows.Forms.Label();
            this.lblLineEndTime = new System.Windows.Forms.Label();
            this.lblLineStartPoint = new System.Windows.Forms.Label();
            this.nudLineStartRate = new PCNumericUpDown();
            this.lblLineStartRate = new System.Windows.Forms.Label();
            this.dtLineStartDate = new PDateTimePicker();
            this.txtLineStartSec = new System.Windows.Forms.TextBox();
            this.txtLineStartHour = new System.Windows.Forms.TextBox();
            this.lblLineStartMin = new System.Windows.Forms.Label();
            this.txtLineStartMin = new System.Windows.Forms.TextBox();
            this.lblLineStartHour = new System.Windows.Forms.Label();
            this.lblLineStartSec = new System.Windows.Forms.Label();
            this.lblLineStartType = new System.Windows.Forms.Label();
            this.lblLineStartTime = new System.Windows.Forms.Label();
            this.pnLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnLine
            // 
            this.pnLine.Controls.Add(this.chkLineEndExtend);
            this.pnLine.Controls.Add(this.cbLineEndType);
            this.pnLine.Controls.Add(this.lblLineEndType);
            this.pnLine.Controls.Add(this.chkLineStartExtend);
            this.pnLine.Controls.Add(this.cbLineStartType);
            this.pnLine.Controls.Add(this.lblLineEndPoint);
            this.pnLine.Controls.Add(this.nudLineEndRate);
            this.pnLine.Controls.Add(this.lblLineEndRate);
            this.pnLine.Controls.Add(this.dtLineEndDate);
            this.pnLine.Controls.Add(this.txtLineEndHour);
            this.pnLine.Controls.Add(this.lblLineEndMin);
            this.pnLine.Controls.Add(this.lblLineEndSec);
            this.pnLine.Controls.Add(this.txtLineEndMin);
            this.pnLine.Controls.Add(this.txtLineEndSec);
            this.pnLine.Controls.Add(this.lblLineEndHour);
            this.pnLine.Controls.Add(this.lblLineEndTime);
            this.pnLine.Controls.Add(this.lblLineStartPoint);
            this.pnLine.Controls.Add(this.nudLineStartRate);
            this.pnLine.Controls.Add(this.lblLineStartRate);
            this.pnLine.Controls.Add(this.dtLineStartDate);
            this.pnLine.Controls.Add(this.txtLineStartHour);
            this.pnLine.Controls.Add(this.lblLineStartMin);
            this.pnLine.Controls.Add(this.txtLineStartSec);
            this.pnLine.Controls.Add(this.txtLineStartMin);
            this.pnLine.Controls.Add(this.lblLineStartSec);
            this.pnLine.Controls.Add(this.lblLineStartHour);
            this.pnLine.Controls.Add(this.lblLineStartType);
            this.pnLine.Controls.Add(this.lblLineStartTime);
            this.pnLine.Location = new System.Drawing.Point(3, 0);
            this.pnLine.Name = "pnLine";
            this.pnLine.Size = new System.Drawing.Size(308, 178);
            this.pnLine.TabIndex = 2;
            // 
            // chkLineEndExtend
            // 
            this.chkLineEndExtend.AutoSize = true;
            this.chkLineEndExtend.BackColor = System.Drawing.Color.Transparent;
            this.chkLineEndExtend.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkLineEndExtend.Location = new System.Drawing.Point(20, 153);
            this.chkLineEndExtend.Name = "chkLineEndExtend";
            this.chkLineEndExtend.Size = new System.Drawing.Size(73, 21);
            this.chkLineEndExtend.TabIndex = 54;
            this.chkLineEndExtend.Text = "Extend";
            this.chkLineEndExtend.UseVisualStyleBackColor = false;
            // 
            // cbLineEndType
            // 
            this.cbLineEndType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineEndType.FormattingEnabled = true;
            this.cbLineEndType.Location = new System.Drawing.Point(148, 151);
            this.cbLineEndType.Name = "cbLineEndType";
            this.cbLineEndType.Size = new System.Drawing.Size(80, 24);
            this.cbLineEndType.TabIndex = 53;
            // 
            // lblLineEndType
            // 
            this.lblLineEndType.AutoSize = true;
            this.lblLineEndType.Location = new System.Drawing.Point(93, 154);
            this.lblLineEndType.Name = "lblLineEndType";
            this.lblLineEndType.Size = new System.Drawing.Size(54, 17);
            this.lblLineEndType.TabIndex = 52;
            this.lblLineEndType.Text = "Straight";
            // 
            // chkLineStartExtend
            // 
            this.chkLineStartExtend.AutoSize = true;
            this.chkLineStartExtend.BackColor = System.Drawing.Color.Transparent;
            this.chkLineStartExtend.DisableForeColor = System.Drawing.Color.Empty;
            this.chkLineStartExtend.Location = new System.Drawing.Point(20, 68);
            this.chkLineStartExtend.Name = "chkLineStartExtend";
            this.chkLineStartExtend.Size = new System.Drawing.Size(73, 21);
            this.chkLineStartExtend.TabIndex = 51;
            this.chkLineStartExtend.Text = "Extend";
            this.chkLineStartExtend.UseVisualStyleBackColor = false;
            // 
            // cbLineStartType
            // 
            this.cbLineStartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineStartType.FormattingEnabled = true;
            this.cbLineStartType.Location = new System.Drawing.Point(148, 66);
            this.cbLineStartType.Name = "cbLineStartType";
            this.cbLineStartType.Size = new System.Drawing.Size(80, 24);
            this.cbLineStartType.TabIndex = 50;
            // 
            // lblLineEndPoint
            // 
            this.lblLineEndPoint.AutoSize = true;
            this.lblLineEndPoint.Location = new System.Drawing.Point(7, 88);
            this.lblLineEndPoint.Name = "lblLineEndPoint";
            this.lblLineEndPoint.Size = new System.Drawing.Size(54, 17);
            this.lblLineEndPoint.TabIndex = 49;
            this.lblLineEndPoint.Text = "End Point";
            // 
            // nudLineEndRate
            // 
            this.nudLineEndRate.DecimalPlaceFormat = 0;
            this.nudLineEndRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudLineEndRate.Location = new System.Drawing.Point(68, 128);
            this.nudLineEndRate.Name = "nudLineEndRate";
            this.nudLineEndRate.NeedToResetValueWhenTextEmpty = true;
            this.nudLineEndRate.Size = new System.Drawing.Size(80, 22);
            this.nudLineEndRate.TabIndex = 48;
            this.nudLineEndRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblLineEndRate
            // 
            this.lblLineEndRate.AutoSize = true;
            this.lblLineEndRate.Location = new System.Drawing.Point(23, 130);
            this.lblLineEndRate.Name = "lblLineEndRate";
            this.lblLineEndRate.Size = new System.Drawing.Size(54, 17);
            this.lblLineEndRate.TabIndex = 47;
            this.lblLineEndRate.Text = "Rate";
            // 
            // dtLineEndDate
            // 
            this.dtLineEndDate.BackColor = System.Drawing.Color.White;
            this.dtLineEndDate.Enable = true;
            this.dtLineEndDate.EnableHolidays = true;
            this.dtLineEndDate.HolidaysColor = System.Drawing.Color.Red;
            this.dtLineEndDate.IsManualGetDate = false;
            this.dtLineEndDate.Location = new System.Drawing.Point(68, 104);
            this.dtLineEndDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtLineEndDate.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtLineEndDate.MinDate = new System.DateTime(((long)(0)));
            this.dtLineEndDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtLineEndDate.Name = "dtLineEndDate";
            this.dtLineEndDate.SelectedDayText = null;
            this.dtLineEndDate.SelectedDayValue = new System.DateTime(((long)(0)));
            this.dtLineEndDate.Size = new System.Drawing.Size(100, 20);
            this.dtLineEndDate.TabIndex = 42;
            // 
            // txtLineEndHour
            // 
            this.txtLineEndHour.Location = new System.Drawing.Point(172, 105);
            this.txtLineEndHour.MaxLength = 2;
            this.txtLineEndHour.Name = "txtLineEndHour";
            this.txtLineEndHour.Size = new System.Drawing.Size(27, 22);
            this.txtLineEndHour.TabIndex = 44;
            this.txtLineEndHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLineEndHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtLineEndHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // lblLineEndMin
            // 
            this.lblLineEndMin.AutoSize = true;
            this.lblLineEndMin.Location = new System.Drawing.Point(247, 108);
            this.lblLineEndMin.Margin = new System.Windows.Forms.Padding(3);
            this.lblLineEndMin.Name = "lblLineEndMin";
            this.lblLineEndMin.Size = new System.Drawing.Size(22, 17);
            this.lblLineEndMin.TabIndex = 45;
            this.lblLineEndMin.Text = ":";
            // 
            // lblLineEndSec
            // 
            this.lblLineEndSec.AutoSize = true;
            this.lblLineEndSec.Location = new System.Drawing.Point(292, 108);
            this.lblLineEndSec.Margin = new System.Windows.Forms.Padding(3);
            this.lblLineEndSec.Name = "lblLineEndSec";
            this.lblLineEndSec.Size = new System.Drawing.Size(22, 17);
            this.lblLineEndSec.TabIndex = 45;
            this.lblLineEndSec.Text = ":";
            // 
            // txtLineEndMin
            // 
            this.txtLineEndMin.Location = new System.Drawing.Point(220, 105);
            this.txtLineEndMin.MaxLength = 2;
            this.txtLineEndMin.Name = "txtLineEndMin";
            this.txtLineEndMin.Size = new System.Drawing.Size(27, 22);
            this.txtLineEndMin.TabIndex = 46;
            this.txtLineEndMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLineEndMin.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtLineEndMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // txtLineEndSec
            // 
            this.txtLineEndSec.Location = new System.Drawing.Point(265, 105);
            this.txtLineEndSec.MaxLength = 2;
            this.txtLineEndSec.Name = "txtLineEndSec";
            this.txtLineEndSec.Size = new System.Drawing.Size(27, 22);
            this.txtLineEndSec.TabIndex = 46;
            this.txtLineEndSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLineEndSec.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtLineEndSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblLineEndHour
            // 
            this.lblLineEndHour.AutoSize = true;
            this.lblLineEndHour.Location = new System.Drawing.Point(201, 108);
            this.lblLineEndHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblLineEndHour.Name = "lblLineEndHour";
            this.lblLineEndHour.Size = new System.Drawing.Size(26, 17);
            this.lblLineEndHour.TabIndex = 43;
            this.lblLineEndHour.Text = "時";
            // 
            // lblLineEndTime
            // 
            this.lblLineEndTime.AutoSize = true;
            this.lblLineEndTime.Location = new System.Drawing.Point(23, 109);
            this.lblLineEndTime.Name = "lblLineEndTime";
            this.lblLineEndTime.Size = new System.Drawing.Size(54, 17);
            this.lblLineEndTime.TabIndex = 36;
            this.lblLineEndTime.Text = "Time";
            // 
            // lblLineStartPoint
            // 
            this.lblLineStartPoint.AutoSize = true;
            this.lblLineStartPoint.Location = new System.Drawing.Point(7, 4);
            this.lblLineStartPoint.Name = "lblLineStartPoint";
            this.lblLineStartPoint.Size = new System.Drawing.Size(54, 17);
            this.lblLineStartPoint.TabIndex = 35;
            this.lblLineStartPoint.Text = "Start Point";
            // 
            // nudLineStartRate
            // 
            this.nudLineStartRate.DecimalPlaceFormat = 0;
            this.nudLineStartRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudLineStartRate.Location = new System.Drawing.Point(68, 44);
            this.nudLineStartRate.Name = "nudLineStartRate";
            this.nudLineStartRate.NeedToResetValueWhenTextEmpty = true;
            this.nudLineStartRate.Size = new System.Drawing.Size(80, 22);
            this.nudLineStartRate.TabIndex = 34;
            this.nudLineStartRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblLineStartRate
            // 
            this.lblLineStartRate.AutoSize = true;
            this.lblLineStartRate.Location = new System.Drawing.Point(23, 46);
            this.lblLineStartRate.Name = "lblLineStartRate";
            this.lblLineStartRate.Size = new System.Drawing.Size(54, 17);
            this.lblLineStartRate.TabIndex = 33;
            this.lblLineStartRate.Text = "Rate";
            // 
            // dtLineStartDate
            // 
            this.dtLineStartDate.BackColor = System.Drawing.Color.White;
            this.dtLineStartDate.Enable = true;
            this.dtLineStartDate.EnableHolidays = true;
            this.dtLineStartDate.HolidaysColor = System.Drawing.Color.Red;
            this.dtLineStartDate.IsManualGetDate = false;
            this.dtLineStartDate.Location = new System.Drawing.Point(68, 20);
            this.dtLineStartDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtLineStartDate.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtLineStartDate.MinDate = new System.DateTime(((long)(0)));
            this.dtLineStartDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtLineStartDate.Name = "dtLineStartDate";
            this.dtLineStartDate.SelectedDayText = null;
            this.dtLineStartDate.SelectedDayValue = new System.DateTime(((long)(0)));
            this.dtLineStartDate.Size = new System.Drawing.Size(100, 20);
            this.dtLineStartDate.TabIndex = 28;
            // 
            // txtLineStartSec
            // 
            this.txtLineStartSec.Location = new System.Drawing.Point(265, 21);
            this.txtLineStartSec.MaxLength = 2;
            this.txtLineStartSec.Name = "txtLineStartSec";
            this.txtLineStartSec.Size = new System.Drawing.Size(27, 22);
            this.txtLineStartSec.TabIndex = 32;
            this.txtLineStartSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLineStartSec.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtLineStartSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // txtLineStartHour
            // 
            this.txtLineStartHour.Location = new System.Drawing.Point(172, 21);
            this.txtLineStartHour.MaxLength = 2;
            this.txtLineStartHour.Name = "txtLineStartHour";
            this.txtLineStartHour.Size = new System.Drawing.Size(27, 22);
            this.txtLineStartHour.TabIndex = 30;
            this.txtLineStartHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLineStartHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtLineStartHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // lblLineStartMin
            // 
            this.lblLineStartMin.AutoSize = true;
            this.lblLineStartMin.Location = new System.Drawing.Point(247, 24);
            this.lblLineStartMin.Margin = new System.Windows.Forms.Padding(3);
            this.lblLineStartMin.Name = "lblLineStartMin";
            this.lblLineStartMin.Size = new System.Drawing.Size(22, 17);
            this.lblLineStartMin.TabIndex = 31;
            this.lblLineStartMin.Text = ":";
            // 
            // txtLineStartMin
            // 
            this.txtLineStartMin.Location = new System.Drawing.Point(220, 21);
            this.txtLineStartMin.MaxLength = 2;
            this.txtLineStartMin.Name = "txtLineStartMin";
            this.txtLineStartMin.Size = new System.Drawing.Size(27, 22);
            this.txtLineStartMin.TabIndex = 32;
            this.txtLineStartMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLineStartMin.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtLineStartMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblLineStartHour
            // 
            this.lblLineStartHour.AutoSize = true;
            this.lblLineStartHour.Location = new System.Drawing.Point(201, 24);
            this.lblLineStartHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblLineStartHour.Name = "lblLineStartHour";
            this.lblLineStartHour.Size = new System.Drawing.Size(26, 17);
            this.lblLineStartHour.TabIndex = 29;
            this.lblLineStartHour.Text = "時";
            // 
            // lblLineStartSec
            // 
            this.lblLineStartSec.AutoSize = true;
            this.lblLineStartSec.Location = new System.Drawing.Point(292, 24);
            this.lblLineStartSec.Margin = new System.Windows.Forms.Padding(3);
            this.lblLineStartSec.Name = "lblLineStartSec";
            this.lblLineStartSec.Size = new System.Drawing.Size(22, 17);
            this.lblLineStartSec.TabIndex = 31;
            this.lblLineStartSec.Text = ":";
            // 
            // lblLineStartType
            // 
            this.lblLineStartType.AutoSize = true;
            this.lblLineStartType.Location = new System.Drawing.Point(93, 69);
            this.lblLineStartType.Name = "lblLineStartType";
            this.lblLineStartType.Size = new System.Drawing.Size(46, 17);
            this.lblLineStartType.TabIndex = 23;
            this.lblLineStartType.Text = "Display";
            // 
            // lblLineStartTime
            // 
            this.lblLineStartTime.AutoSize = true;
            this.lblLineStartTime.Location = new System.Drawing.Point(23, 25);
            this.lblLineStartTime.Name = "lblLineStartTime";
            this.lblLineStartTime.Size = new System.Drawing.Size(54, 17);
            this.lblLineStartTime.TabIndex = 21;
            this.lblLineStartTime.Text = "Time";
            // 
            // LineControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnLine);
            this.Name = "LineControl";
            this.Size = new System.Drawing.Size(332, 178);
            this.pnLine.ResumeLayout(false);
            this.pnLine.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomPanel pnLine;
        private System.Windows.Forms.ComboBox cbLineStartType;
        private System.Windows.Forms.Label lblLineEndPoint;
        private PCNumericUpDown nudLineEndRate;
        private System.Windows.Forms.Label lblLineEndRate;
        private PDateTimePicker dtLineEndDate;
        private System.Windows.Forms.TextBox txtLineEndHour;
        private System.Windows.Forms.Label lblLineEndMin;
        private System.Windows.Forms.TextBox txtLineEndMin;
        private System.Windows.Forms.TextBox txtLineEndSec;
        private System.Windows.Forms.Label lblLineEndHour;
        private System.Windows.Forms.Label lblLineEndSec;
        private System.Windows.Forms.Label lblLineEndTime;
        private System.Windows.Forms.Label lblLineStartPoint;
        private PCNumericUpDown nudLineStartRate;
        private System.Windows.Forms.Label lblLineStartRate;
        private PDateTimePicker dtLineStartDate;
        private System.Windows.Forms.TextBox txtLineStartHour;
        private System.Windows.Forms.Label lblLineStartMin;
        private System.Windows.Forms.TextBox txtLineStartMin;
        private System.Windows.Forms.TextBox txtLineStartSec;
        private System.Windows.Forms.Label lblLineStartHour;
        private System.Windows.Forms.Label lblLineStartSec;
        private System.Windows.Forms.Label lblLineStartType;
        private System.Windows.Forms.Label lblLineStartTime;
        private CustomCheckbox chkLineEndExtend;
        private System.Windows.Forms.ComboBox cbLineEndType;
        private System.Windows.Forms.Label lblLineEndType;
        private CustomCheckbox chkLineStartExtend;

        private int _decimalDigit = 3;
    }
}
