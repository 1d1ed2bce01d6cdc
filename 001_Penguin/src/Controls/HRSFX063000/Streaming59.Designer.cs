#region Using Directives

using System;					// IDisposable
using System.Windows.Forms;		// UserControl, etc.
using System.Drawing;			// Size, Point
using Penguin.Languages;

#endregion

namespace Penguin.Controls.HRSFX063000
{
	partial class Streaming59
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.currencyControl2 = new CtrlCurrency();
            this.currencyControl1 = new CtrlCurrency();
            this.pnlAcceptSpread = new System.Windows.Forms.Panel();
            this.lblAcceptSpread = new System.Windows.Forms.Label();
            this.nudAcceptSpread = new Penguin.Controls.Components.PCNumericUpDown();
            this.pnlAllowSplip = new System.Windows.Forms.Panel();
            this.lblAllowedSlip = new System.Windows.Forms.Label();
            this.nudAllowedSplit = new Penguin.Controls.Components.PCNumericUpDown();
            this.toolTipStreaming = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlAcceptSpread.SuspendLayout();
            this.pnlAllowSplip.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.pnlAllowSplip);
            this.flowLayoutPanel1.Controls.Add(this.pnlAcceptSpread);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(341, 128);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.currencyControl2);
            this.panel4.Controls.Add(this.currencyControl1);
            this.panel4.Location = new System.Drawing.Point(3, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(335, 66);
            this.panel4.TabIndex = 67;
            // 
            // currencyControl2
            // 
            this.currencyControl2.BackColor = System.Drawing.Color.Transparent;
            this.currencyControl2.BackGroundColor = System.Drawing.Color.Empty;
            this.currencyControl2.IsDraw = false;
            this.currencyControl2.LblCurrencyName = Penguin.Languages.HRSFX051000.btnDisplayProfitLossStatement_ToolTip;
            this.currencyControl2.LblValueCurrency1 = "・";
            this.currencyControl2.LblValueCurrency2 = "・";
            this.currencyControl2.LblValueCurrency3 = "・";
            this.currencyControl2.Location = new System.Drawing.Point(170, 5);
            this.currencyControl2.Name = "currencyControl2";
            this.currencyControl2.PreventUpdate = false;
            this.currencyControl2.Size = new System.Drawing.Size(97, 57);
            this.currencyControl2.TabIndex = 2;
            this.currencyControl2.TabStop = false;
            this.currencyControl2.Tag = "";
            this.currencyControl2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.currencyControl2.Click += new System.EventHandler(this.currencyControl2_Click);
            // 
            // currencyControl1
            // 
            this.currencyControl1.BackColor = System.Drawing.Color.Transparent;
            this.currencyControl1.BackGroundColor = System.Drawing.Color.Empty;
            this.currencyControl1.IsDraw = false;
            this.currencyControl1.LblCurrencyName = Penguin.Languages.HRSFX051000.btnDisplayProfitLossStatement_ToolTip;
            this.currencyControl1.LblValueCurrency1 = "・";
            this.currencyControl1.LblValueCurrency2 = "・";
            this.currencyControl1.LblValueCurrency3 = "・";
            this.currencyControl1.Location = new System.Drawing.Point(67, 5);
            this.currencyControl1.Name = "currencyControl1";
            this.currencyControl1.PreventUpdate = false;
            this.currencyControl1.Size = new System.Drawing.Size(97, 57);
            this.currencyControl1.TabIndex = 1;
            this.currencyControl1.TabStop = false;
            this.currencyControl1.Tag = "";
            this.currencyControl1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.currencyControl1.Click += new System.EventHandler(this.currencyControl1_Click);
            // 
            // pnlAcceptSpread
            // 
            this.pnlAcceptSpread.Controls.Add(this.lblAcceptSpread);
            this.pnlAcceptSpread.Controls.Add(this.nudAcceptSpread);
            this.pnlAcceptSpread.Location = new System.Drawing.Point(0, 0);
            this.pnlAcceptSpread.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAcceptSpread.Name = "pnlAcceptSpread";
            this.pnlAcceptSpread.Size = new System.Drawing.Size(338, 28);
            this.pnlAcceptSpread.TabIndex = 66;
            // 
            // lblAcceptSpread
            // 
            this.lblAcceptSpread.AutoSize = true;
            this.lblAcceptSpread.ForeColor = System.Drawing.Color.Black;
            this.lblAcceptSpread.Location = new System.Drawing.Point(4, 6);
            this.lblAcceptSpread.Name = "lblAcceptSpread";
            this.lblAcceptSpread.Size = new System.Drawing.Size(111, 17);
            this.lblAcceptSpread.TabIndex = 65;
            this.lblAcceptSpread.Text = "lblAcceptSpread";
            // 
            // nudAcceptSpread
            // 
            this.nudAcceptSpread.DecimalPlaceFormat = 0;
            this.nudAcceptSpread.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudAcceptSpread.Location = new System.Drawing.Point(84, 4);
            this.nudAcceptSpread.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudAcceptSpread.Name = "nudAcceptSpread";
            this.nudAcceptSpread.NeedToResetValueWhenTextEmpty = true;
            this.nudAcceptSpread.Size = new System.Drawing.Size(100, 22);
            this.nudAcceptSpread.TabIndex = 0;
            this.nudAcceptSpread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAcceptSpread.Minimum = 1;
            this.nudAcceptSpread.Value = new decimal(new int[] {
                0,
                0,
                0,
                0});
            // 
            // pnlAllowSplip
            // 
            this.pnlAllowSplip.Controls.Add(this.lblAllowedSlip);
            this.pnlAllowSplip.Controls.Add(this.nudAllowedSplit);
            this.pnlAllowSplip.Location = new System.Drawing.Point(0, 0);
            this.pnlAllowSplip.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAllowSplip.Name = "pnlAllowSplip";
            this.pnlAllowSplip.Size = new System.Drawing.Size(338, 28);
            this.pnlAllowSplip.TabIndex = 0;
            // 
            // lblAllowedSlip
            // 
            this.lblAllowedSlip.AutoSize = true;
            this.lblAllowedSlip.ForeColor = System.Drawing.Color.Black;
            this.lblAllowedSlip.Location = new System.Drawing.Point(4, 6);
            this.lblAllowedSlip.Name = "lblAllowedSlip";
            this.lblAllowedSlip.Size = new System.Drawing.Size(93, 17);
            this.lblAllowedSlip.TabIndex = 65;
            this.lblAllowedSlip.Text = "lblAllowedSlip";
            // 
            // nudAllowedSplit
            // 
            this.nudAllowedSplit.DecimalPlaceFormat = 0;
            this.nudAllowedSplit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudAllowedSplit.Location = new System.Drawing.Point(84, 4);
            this.nudAllowedSplit.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudAllowedSplit.Name = "nudAllowedSplit";
            this.nudAllowedSplit.NeedToResetValueWhenTextEmpty = true;
            this.nudAllowedSplit.Size = new System.Drawing.Size(100, 22);
            this.nudAllowedSplit.TabIndex = 0;
            this.nudAllowedSplit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAllowedSplit.Value = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.nudAllowedSplit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudAllowedSplit_KeyDown);
            // 
            // Streaming59
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "Streaming59";
            this.Size = new System.Drawing.Size(348, 135);
            this.Load += new System.EventHandler(this.Streaming59_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlAcceptSpread.ResumeLayout(false);
            this.pnlAcceptSpread.PerformLayout();
            this.pnlAllowSplip.ResumeLayout(false);
            this.pnlAllowSplip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private FlowLayoutPanel flowLayoutPanel1;
        private Label lblAllowedSlip;
        private Components.PCNumericUpDown nudAllowedSplit;
        private CtrlCurrency currencyControl2;
        private CtrlCurrency currencyControl1;
        private ToolTip toolTipStreaming;
        private Panel pnlAcceptSpread;
        private Label lblAcceptSpread;
        private Components.PCNumericUpDown nudAcceptSpread;
        private Panel pnlAllowSplip;
        private Panel panel4;
        #endregion
    }
}
