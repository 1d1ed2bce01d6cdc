using CustomRadioButton = Penguin.Controls.CustomRadiobutton;
namespace Penguin.Controls.Chart.TrendlineSetting
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Penguin.Controls.Components;
	using Penguin.Controls.CustomControl;
	using Penguin.AppCode;

	public partial class HorizontalControl
    {
        private IContainer components = null;
        private CustomPanel pnHorizontal;
        private CustomRadioButton radHorNone;
        private CustomRadioButton radHorRight;
        private CustomRadioButton radHorBoundacy;
        private CustomRadioButton radHorLeft;
        private PCNumericUpDown nudHorRate;
        private Label lblHorPriceAxis;
        private Label lblHorDisplayLabel;
        private Label lblHorRate;
        private TextBox txtHorRate;
        private string strOldRate;
        private string strExpRate;
        private int startIndex;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnHorizontal = new Penguin.Controls.CustomControl.CustomPanel();
            this.radHorNone = new CustomRadioButton();
            this.radHorRight = new CustomRadioButton();
            this.radHorBoundacy = new CustomRadioButton();
            this.radHorLeft = new CustomRadioButton();
            this.nudHorRate = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblHorPriceAxis = new System.Windows.Forms.Label();
            this.lblHorDisplayLabel = new System.Windows.Forms.Label();
            this.lblHorRate = new System.Windows.Forms.Label();
            this.pnHorizontal.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnHorizontal
            // 
            this.pnHorizontal.Controls.Add(this.radHorNone);
            this.pnHorizontal.Controls.Add(this.radHorRight);
            this.pnHorizontal.Controls.Add(this.radHorBoundacy);
            this.pnHorizontal.Controls.Add(this.radHorLeft);
            this.pnHorizontal.Controls.Add(this.nudHorRate);
            this.pnHorizontal.Controls.Add(this.lblHorPriceAxis);
            this.pnHorizontal.Controls.Add(this.lblHorDisplayLabel);
            this.pnHorizontal.Controls.Add(this.lblHorRate);
            this.pnHorizontal.Location = new System.Drawing.Point(3, 3);
            this.pnHorizontal.Name = "pnHorizontal";
            this.pnHorizontal.Size = new System.Drawing.Size(298, 77);
            this.pnHorizontal.TabIndex = 0;
            // 
            // radHorNone
            // 
            this.radHorNone.AutoSize = true;
            this.radHorNone.Checked = true;
            this.radHorNone.DisableForeColor = System.Drawing.Color.Empty;
            this.radHorNone.Location = new System.Drawing.Point(232, 48);
            this.radHorNone.Name = "radHorNone";
            this.radHorNone.Size = new System.Drawing.Size(46, 24);
            this.radHorNone.TabIndex = 7;
            this.radHorNone.TabStop = true;
            this.radHorNone.Text = "なし";
            this.radHorNone.UseVisualStyleBackColor = true;
            // 
            // radHorRight
            // 
            this.radHorRight.AutoSize = true;
            this.radHorRight.DisableForeColor = System.Drawing.Color.Empty;
            this.radHorRight.Location = new System.Drawing.Point(172, 48);
            this.radHorRight.Name = "radHorRight";
            this.radHorRight.Size = new System.Drawing.Size(46, 24);
            this.radHorRight.TabIndex = 6;
            this.radHorRight.TabStop = true;
            this.radHorRight.Text = "なし";
            this.radHorRight.UseVisualStyleBackColor = true;
            // 
            // radHorBoundacy
            // 
            this.radHorBoundacy.AutoSize = true;
            this.radHorBoundacy.DisableForeColor = System.Drawing.Color.Empty;
            this.radHorBoundacy.Location = new System.Drawing.Point(106, 48);
            this.radHorBoundacy.Name = "radHorBoundacy";
            this.radHorBoundacy.Size = new System.Drawing.Size(52, 24);
            this.radHorBoundacy.TabIndex = 5;
            this.radHorBoundacy.TabStop = true;
            this.radHorBoundacy.Text = "境界";
            this.radHorBoundacy.UseVisualStyleBackColor = true;
            // 
            // radHorLeft
            // 
            this.radHorLeft.AutoSize = true;
            this.radHorLeft.DisableForeColor = System.Drawing.Color.Empty;
            this.radHorLeft.Location = new System.Drawing.Point(52, 48);
            this.radHorLeft.Name = "radHorLeft";
            this.radHorLeft.Size = new System.Drawing.Size(40, 24);
            this.radHorLeft.TabIndex = 4;
            this.radHorLeft.TabStop = true;
            this.radHorLeft.Text = "左";
            this.radHorLeft.UseVisualStyleBackColor = true;
            // 
            // nudHorRate
            // 
            this.nudHorRate.DecimalPlaceFormat = 0;
            this.nudHorRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudHorRate.Location = new System.Drawing.Point(72, 4);
            this.nudHorRate.Name = "nudHorRate";
            this.nudHorRate.NeedToResetValueWhenTextEmpty = true;
            this.nudHorRate.Size = new System.Drawing.Size(80, 19);
            this.nudHorRate.TabIndex = 3;
            this.nudHorRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudHorRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHorPriceAxis
            // 
            this.lblHorPriceAxis.AutoSize = true;
            this.lblHorPriceAxis.Location = new System.Drawing.Point(7, 54);
            this.lblHorPriceAxis.Name = "lblHorPriceAxis";
            this.lblHorPriceAxis.Size = new System.Drawing.Size(39, 13);
            this.lblHorPriceAxis.TabIndex = 2;
            this.lblHorPriceAxis.Text = "lblHorPriceAxis";
            // 
            // lblHorDisplayLabel
            // 
            this.lblHorDisplayLabel.AutoSize = true;
            this.lblHorDisplayLabel.Location = new System.Drawing.Point(7, 29);
            this.lblHorDisplayLabel.Name = "lblHorDisplayLabel";
            this.lblHorDisplayLabel.Size = new System.Drawing.Size(39, 13);
            this.lblHorDisplayLabel.TabIndex = 1;
            this.lblHorDisplayLabel.Text = "lblHorDisplayLabel";
            // 
            // lblHorRate
            // 
            this.lblHorRate.AutoSize = true;
            this.lblHorRate.Location = new System.Drawing.Point(7, 6);
            this.lblHorRate.Name = "lblHorRate";
            this.lblHorRate.Size = new System.Drawing.Size(39, 13);
            this.lblHorRate.TabIndex = 0;
            this.lblHorRate.Text = "lblHorRate";
            // 
            // HorizontalControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnHorizontal);
            this.Size = new System.Drawing.Size(302, 81);
            this.pnHorizontal.ResumeLayout(false);
            this.pnHorizontal.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
