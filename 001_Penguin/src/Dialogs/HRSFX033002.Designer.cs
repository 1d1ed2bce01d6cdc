namespace Penguin.Dialogs {
    using Penguin.AppCode;
    
    
    public partial class HRSFX033002 : MasterDialog
    {
        /// <summary>
        ///  コントロールのコンポーネント
        /// </summary>
        private System.Windows.Forms.ToolTip HRSFX33002_ToolTip;
        private System.ComponentModel.IContainer components;
        private Penguin.Controls.CustomGroupBox customGroupBox;
        private System.Windows.Forms.Label colorLabel;
        private System.Windows.Forms.ComboBox lineTypeComboBox;
        private Controls.HRSFX070000.ColorPanel colorPanel;
        private System.Windows.Forms.Label lineTypeLabel;
        private System.Windows.Forms.Label thicknessLabel;
        private Penguin.Controls.Components.PCNumericUpDown thicknessNumbericUD;

        /// <summary>
        ///  Dispose
        /// </summary>
        /// <param name="disposing">bool型値</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Initializes the component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.HRSFX33002_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.customGroupBox = new Penguin.Controls.CustomGroupBox();
            this.thicknessNumbericUD = new Penguin.Controls.Components.PCNumericUpDown();
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.lineTypeComboBox = new System.Windows.Forms.ComboBox();
            this.colorPanel = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorLabel = new System.Windows.Forms.Label();
            this.customGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thicknessNumbericUD)).BeginInit();
            this.SuspendLayout();
            // 
            // customGroupBox
            // 
            this.customGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customGroupBox.BorderColor = System.Drawing.Color.Black;
            this.customGroupBox.BorderSize = 1;
            this.customGroupBox.Controls.Add(this.thicknessNumbericUD);
            this.customGroupBox.Controls.Add(this.lineTypeLabel);
            this.customGroupBox.Controls.Add(this.thicknessLabel);
            this.customGroupBox.Controls.Add(this.lineTypeComboBox);
            this.customGroupBox.Controls.Add(this.colorPanel);
            this.customGroupBox.Controls.Add(this.colorLabel);
            this.customGroupBox.Location = new System.Drawing.Point(3, 3);
            this.customGroupBox.Name = "customGroupBox";
            this.customGroupBox.Size = new System.Drawing.Size(156, 87);
            this.customGroupBox.TabIndex = 3;
            this.customGroupBox.TextColor = System.Drawing.Color.Black;
            // 
            // thicknessNumbericUD
            // 
            this.thicknessNumbericUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.thicknessNumbericUD.Location = new System.Drawing.Point(99, 33);
            this.thicknessNumbericUD.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.thicknessNumbericUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.thicknessNumbericUD.Name = "thicknessNumbericUD";
            this.thicknessNumbericUD.Size = new System.Drawing.Size(49, 19);
            this.thicknessNumbericUD.TabIndex = 11;
            this.thicknessNumbericUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.thicknessNumbericUD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(9, 61);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(52, 12);
            this.lineTypeLabel.TabIndex = 10;
            this.lineTypeLabel.Text = "LineType";
            // 
            // thicknessLabel
            // 
            this.thicknessLabel.AutoSize = true;
            this.thicknessLabel.Location = new System.Drawing.Point(9, 36);
            this.thicknessLabel.Name = "thicknessLabel";
            this.thicknessLabel.Size = new System.Drawing.Size(57, 12);
            this.thicknessLabel.TabIndex = 9;
            this.thicknessLabel.Text = "Thickness";
            // 
            // lineTypeComboBox
            // 
            this.lineTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lineTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lineTypeComboBox.FormattingEnabled = true;
            this.lineTypeComboBox.IntegralHeight = false;
            this.lineTypeComboBox.ItemHeight = 12;
            this.lineTypeComboBox.Location = new System.Drawing.Point(65, 57);
            this.lineTypeComboBox.Name = "lineTypeComboBox";
            this.lineTypeComboBox.Size = new System.Drawing.Size(83, 20);
            this.lineTypeComboBox.TabIndex = 8;
            // 
            // colorPanel
            // 
            this.colorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.colorPanel.BackColor = System.Drawing.Color.White;
            this.colorPanel.BorderColor = System.Drawing.Color.Black;
            this.colorPanel.IsFullOpen = true;
            this.colorPanel.Location = new System.Drawing.Point(130, 9);
            this.colorPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.colorPanel.MaximumSize = new System.Drawing.Size(20, 18);
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.PreventUpdate = false;
            this.colorPanel.SelectedColor = System.Drawing.Color.White;
            this.colorPanel.Size = new System.Drawing.Size(18, 17);
            this.colorPanel.TabIndex = 7;
            this.colorPanel.Click += new System.EventHandler(this.colorPanel_Click);
            // 
            // colorLabel
            // 
            this.colorLabel.AutoSize = true;
            this.colorLabel.Location = new System.Drawing.Point(9, 11);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Size = new System.Drawing.Size(32, 12);
            this.colorLabel.TabIndex = 2;
            this.colorLabel.Text = "Color";
            // 
            // HRSFX033002
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(163, 94);
            this.Controls.Add(this.customGroupBox);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(169, 122);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX033002";
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Load += new System.EventHandler(this.HRSFX033002_Load);
            this.customGroupBox.ResumeLayout(false);
            this.customGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thicknessNumbericUD)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
