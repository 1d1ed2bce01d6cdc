using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Controls;
using Penguin.Controls.Components;

namespace Penguin.Forms
{
    partial class HRSFX068002
    {
        private IContainer components;
        private CustomGroupBox pnlMain;
        private PCButton btnOk;
        private PCButton btCancel;
        private GridviewCustom gridviewCustom1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlMain = new CustomGroupBox();
            this.gridviewCustom1 = new GridviewCustom(false, false);
            this.btnOk = new PCButton();
            this.btCancel = new PCButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.BorderColor = Color.Black;
            this.pnlMain.BorderSize = 1;
            this.pnlMain.Controls.Add(this.gridviewCustom1);
            this.pnlMain.Location = new Point(12, 12);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(10);
            this.pnlMain.Size = new Size(524, 161);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.TextColor = Color.Black;
            // 
            // gridviewCustom1
            // 
            this.gridviewCustom1.Dock = DockStyle.Fill;
            this.gridviewCustom1.Location = new Point(10, 10);
            this.gridviewCustom1.Name = "gridviewCustom1";
            this.gridviewCustom1.PreventUpdate = false;
            this.gridviewCustom1.Size = new Size(504, 141);
            this.gridviewCustom1.SortFlag = 1;
            this.gridviewCustom1.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.Location = new Point(191, 177);
            this.btnOk.Name = "btnOk";
            this.btnOk.ReadOnly = false;
            this.btnOk.Size = new Size(80, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btCancel.BackColor = Color.Transparent;
            this.btCancel.Location = new Point(277, 177);
            this.btCancel.Name = "btCancel";
            this.btCancel.ReadOnly = false;
            this.btCancel.Size = new Size(80, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // HRSFX068002
            // 
            this.CancelButton = this.btCancel;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(548, 201);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlMain);
            this.DetachedSizeForShowDialog = new Size(675, 229);
            this.LocationForShowDialog = new Point(15, 15);
            this.Name = "HRSFX068002";
            this.Text = "HRSFX068002";
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
