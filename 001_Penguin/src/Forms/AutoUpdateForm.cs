/*
 * A small dialog that asks whether to update now. The constructor builds the designer layout, and
 * the Load handler then replaces the placeholder title and text with the information icon, an
 * "Auto Update" title and the update prompt. The single button reports OK to whoever opened the
 * form with ShowDialog.
 */
using Penguin.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public class AutoUpdateForm : Form
    {
        public string CurrentVersion;

        public string InstalledVersion;

        private System.ComponentModel.IContainer components;

        public AutoUpdateForm()
        {
            Icon = Resources.app_icon;
            InitializeComponent();
        }

        private void AutoUpdateForm_Load(object sender, EventArgs e)
        {
            this.msgIcon.Image = SystemIcons.Information.ToBitmap();
            this.Text = "Auto Update";
            label1.Text = "A new version was found, would you like to update now?";
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // OK is the only result this form sets itself; closing it any other way leaves the
            // caller with Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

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
            label1 = new Label();
            btnUpdate = new Button();
            msgIcon = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)msgIcon).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label1.Location = new Point(57, 23);
            label1.Name = "label1";
            label1.Size = new Size(192, 14);
            label1.TabIndex = 0;
            label1.Text = "You have ActiveFX Installed";
            // 
            // btnUpdate
            // 
            btnUpdate.BackColor = SystemColors.Control;
            btnUpdate.FlatAppearance.BorderColor = Color.DodgerBlue;
            btnUpdate.FlatAppearance.BorderSize = 2;
            btnUpdate.FlatAppearance.MouseOverBackColor = Color.DodgerBlue;
            btnUpdate.FlatStyle = FlatStyle.Flat;
            btnUpdate.Location = new Point(257, 81);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(89, 23);
            btnUpdate.TabIndex = 1;
            btnUpdate.Text = "Update Now";
            btnUpdate.UseVisualStyleBackColor = false;
            btnUpdate.Click += btnUpdate_Click;
            // 
            // msgIcon
            // 
            msgIcon.Location = new Point(12, 23);
            msgIcon.Name = "msgIcon";
            msgIcon.Size = new Size(39, 38);
            msgIcon.TabIndex = 2;
            msgIcon.TabStop = false;
            // 
            // AutoUpdateForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(358, 116);
            Controls.Add(msgIcon);
            Controls.Add(btnUpdate);
            Controls.Add(label1);
            Name = "AutoUpdateForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "AutoUpdateForm";
            Load += new EventHandler(AutoUpdateForm_Load);
            ((System.ComponentModel.ISupportInitialize)msgIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private PictureBox msgIcon;
        private Label label1;
        private Button btnUpdate;
    }
}
