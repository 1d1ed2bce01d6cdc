namespace Penguin.Controls.HRSFX070000
{
    partial class HeaderPanel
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
            this.myPanelBar2 = new Penguin.Controls.MyPanelBar();
            this.label2 = new System.Windows.Forms.Label();
            this.myPanelBar1 = new Penguin.Controls.MyPanelBar();
            this.label1 = new System.Windows.Forms.Label();
            this.myPanelBar2.SuspendLayout();
            this.myPanelBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanelBar2
            // 
            this.myPanelBar2.Controls.Add(this.label2);
            this.myPanelBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanelBar2.Location = new System.Drawing.Point(179, 0);
            this.myPanelBar2.MinimumSize = new System.Drawing.Size(15, 25);
            this.myPanelBar2.Name = "myPanelBar2";
            this.myPanelBar2.Selected = false;
            this.myPanelBar2.Size = new System.Drawing.Size(82, 25);
            this.myPanelBar2.TabIndex = 1;
            this.myPanelBar2.MouseLeave += new System.EventHandler(this.myPanelBar2_MouseLeave);
            this.myPanelBar2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.myPanelBar2_MouseDown);
            this.myPanelBar2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.myPanelBar2_MouseMove);
            this.myPanelBar2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.myPanelBar2_MouseUp);
            this.myPanelBar2.Resize += new System.EventHandler(this.myPanelBar2_Resize);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(6, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myPanelBar1
            // 
            this.myPanelBar1.Controls.Add(this.label1);
            this.myPanelBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanelBar1.Location = new System.Drawing.Point(0, 0);
            this.myPanelBar1.MinimumSize = new System.Drawing.Size(15, 25);
            this.myPanelBar1.Name = "myPanelBar1";
            this.myPanelBar1.Selected = false;
            this.myPanelBar1.Size = new System.Drawing.Size(179, 25);
            this.myPanelBar1.TabIndex = 0;
            this.myPanelBar1.MouseLeave += new System.EventHandler(this.myPanelBar1_MouseLeave);
            this.myPanelBar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.myPanelBar1_MouseDown);
            this.myPanelBar1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.myPanelBar1_MouseMove);
            this.myPanelBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.myPanelBar1_MouseUp);
            this.myPanelBar1.Resize += new System.EventHandler(this.myPanelBar1_Resize);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(5, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HeaderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.myPanelBar2);
            this.Controls.Add(this.myPanelBar1);
            this.Name = "HeaderPanel";
            this.Size = new System.Drawing.Size(263, 25);
            this.Load += new System.EventHandler(this.HeaderPanel_Load);
            this.myPanelBar2.ResumeLayout(false);
            this.myPanelBar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MyPanelBar myPanelBar1;
        private MyPanelBar myPanelBar2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
