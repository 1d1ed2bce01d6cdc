namespace Penguin.Dialogs
{
    partial class ApplyTemplateMultipleCharts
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnMain = new System.Windows.Forms.Panel();
            this.gvData = new Penguin.Controls.GridviewCustom(false, false);
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnApply = new Penguin.Controls.Components.PCButton();
            this.btnInvertSelection = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.pnMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.btnInvertSelection);
            this.pnMain.Controls.Add(this.chkSelectAll);
            this.pnMain.Controls.Add(this.gvData);
            this.pnMain.Location = new System.Drawing.Point(7, 12);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(759, 397);
            this.pnMain.TabIndex = 0;
            // 
            // gvData
            // 
            this.gvData.Location = new System.Drawing.Point(5, 28);
            this.gvData.Name = "gvData";
            this.gvData.PreventUpdate = false;
            this.gvData.ShowButtonImage = true;
            this.gvData.Size = new System.Drawing.Size(651, 351);
            this.gvData.SortFlag = 1;
            this.gvData.TabIndex = 0;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(5, 7);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(98, 21);
            this.chkSelectAll.TabIndex = 1;
            this.chkSelectAll.Text = "chkSelectAll";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.Location = new System.Drawing.Point(100, 255);
            this.btnApply.Name = "btnApply";
            this.btnApply.ReadOnly = false;
            this.btnApply.Size = new System.Drawing.Size(109, 22);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = false;
            // 
            // btnInvertSelection
            // 
            this.btnInvertSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnInvertSelection.Location = new System.Drawing.Point(100, 3);
            this.btnInvertSelection.Name = "btnInvertSelection";
            this.btnInvertSelection.ReadOnly = false;
            this.btnInvertSelection.Size = new System.Drawing.Size(109, 22);
            this.btnInvertSelection.TabIndex = 2;
            this.btnInvertSelection.Text = "Invert selection";
            this.btnInvertSelection.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(216, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(109, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // ApplyTemplateMultipleCharts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(422, 281);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pnMain);
            this.Name = "ApplyTemplateMultipleCharts";
            this.Text = "ApplyTemplateMultipleCharts";
            this.pnMain.ResumeLayout(false);
            this.pnMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnMain;
        private Penguin.Controls.GridviewCustom gvData;
        private System.Windows.Forms.CheckBox chkSelectAll;
        private Penguin.Controls.Components.PCButton btnInvertSelection;
        private Penguin.Controls.Components.PCButton btnApply;
        private Penguin.Controls.Components.PCButton btnCancel;
    }
}
