namespace Penguin.Controls.ZALNETIX
{
    partial class InitValue
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tooltipInitData = new System.Windows.Forms.ToolTip(this.components);
            this.gbInitValue = new CustomGroupBox();
            this.cbbPipCrossOrder = new System.Windows.Forms.ComboBox();
            this.lblPipCrossOrder = new System.Windows.Forms.Label();
            this.cbbCloseMethod = new System.Windows.Forms.ComboBox();
            this.cbbOpenMethod = new System.Windows.Forms.ComboBox();
            this.lblOpenMethod = new System.Windows.Forms.Label();
            this.lblCloseMethod = new System.Windows.Forms.Label();
            this.cbbIFCrossOrder = new System.Windows.Forms.ComboBox();
            this.lblIFCrossOrder = new System.Windows.Forms.Label();
            this.cbbCloseExeCondition = new System.Windows.Forms.ComboBox();
            this.cbbOpenExeCondition = new System.Windows.Forms.ComboBox();
            this.cbbExpiration = new System.Windows.Forms.ComboBox();
            this.cbbCrossOrder = new System.Windows.Forms.ComboBox();
            this.lblCloseExeCondition = new System.Windows.Forms.Label();
            this.lblOpenExeCondition = new System.Windows.Forms.Label();
            this.lblExpiration = new System.Windows.Forms.Label();
            this.lblCrossOrder = new System.Windows.Forms.Label();
            this.gbInitValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInitValue
            // 
            this.gbInitValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbInitValue.BorderColor = System.Drawing.Color.Black;
            this.gbInitValue.BorderSize = 1;
            this.gbInitValue.Controls.Add(this.cbbPipCrossOrder);
            this.gbInitValue.Controls.Add(this.lblPipCrossOrder);
            this.gbInitValue.Controls.Add(this.cbbCloseMethod);
            this.gbInitValue.Controls.Add(this.cbbOpenMethod);
            this.gbInitValue.Controls.Add(this.lblOpenMethod);
            this.gbInitValue.Controls.Add(this.lblCloseMethod);
            this.gbInitValue.Controls.Add(this.cbbIFCrossOrder);
            this.gbInitValue.Controls.Add(this.lblIFCrossOrder);
            this.gbInitValue.Controls.Add(this.cbbCloseExeCondition);
            this.gbInitValue.Controls.Add(this.cbbOpenExeCondition);
            this.gbInitValue.Controls.Add(this.cbbExpiration);
            this.gbInitValue.Controls.Add(this.cbbCrossOrder);
            this.gbInitValue.Controls.Add(this.lblCloseExeCondition);
            this.gbInitValue.Controls.Add(this.lblOpenExeCondition);
            this.gbInitValue.Controls.Add(this.lblExpiration);
            this.gbInitValue.Controls.Add(this.lblCrossOrder);
            this.gbInitValue.ForeColor = System.Drawing.Color.White;
            this.gbInitValue.Location = new System.Drawing.Point(3, 0);
            this.gbInitValue.Name = "";
            this.gbInitValue.Size = new System.Drawing.Size(414, 234);
            this.gbInitValue.TabIndex = 1;
            this.gbInitValue.TabStop = false;
            this.gbInitValue.Text = "";
            this.gbInitValue.TextColor = System.Drawing.Color.Black;
            // 
            // cbbPipCrossOrder
            // 
            this.cbbPipCrossOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPipCrossOrder.FormattingEnabled = true;
            this.cbbPipCrossOrder.Location = new System.Drawing.Point(284, 124);
            this.cbbPipCrossOrder.Name = "";
            this.cbbPipCrossOrder.Size = new System.Drawing.Size(121, 21);
            this.cbbPipCrossOrder.TabIndex = 4;
            this.cbbPipCrossOrder.SelectedIndexChanged += new System.EventHandler(this.cbbPipCrossOrder_SelectedIndexChanged);
            // 
            // lblPipCrossOrder
            // 
            this.lblPipCrossOrder.AutoSize = true;
            this.lblPipCrossOrder.ForeColor = System.Drawing.Color.Black;
            this.lblPipCrossOrder.Location = new System.Drawing.Point(23, 128);
            this.lblPipCrossOrder.Name = "";
            this.lblPipCrossOrder.Size = new System.Drawing.Size(74, 13);
            this.lblPipCrossOrder.TabIndex = 10;
            this.lblPipCrossOrder.Text = "";
            // 
            // cbbCloseMethod
            // 
            this.cbbCloseMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCloseMethod.FormattingEnabled = true;
            this.cbbCloseMethod.Location = new System.Drawing.Point(284, 43);
            this.cbbCloseMethod.Name = "";
            this.cbbCloseMethod.Size = new System.Drawing.Size(121, 21);
            this.cbbCloseMethod.TabIndex = 1;
            // 
            // cbbOpenMethod
            // 
            this.cbbOpenMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOpenMethod.FormattingEnabled = true;
            this.cbbOpenMethod.Location = new System.Drawing.Point(284, 16);
            this.cbbOpenMethod.Name = "";
            this.cbbOpenMethod.Size = new System.Drawing.Size(121, 21);
            this.cbbOpenMethod.TabIndex = 0;
            // 
            // lblOpenMethod
            // 
            this.lblOpenMethod.AutoSize = true;
            this.lblOpenMethod.ForeColor = System.Drawing.Color.Black;
            this.lblOpenMethod.Location = new System.Drawing.Point(23, 20);
            this.lblOpenMethod.Name = "";
            this.lblOpenMethod.Size = new System.Drawing.Size(69, 13);
            this.lblOpenMethod.TabIndex = 7;
            this.lblOpenMethod.Text = "";
            // 
            // lblCloseMethod
            // 
            this.lblCloseMethod.AutoSize = true;
            this.lblCloseMethod.ForeColor = System.Drawing.Color.Black;
            this.lblCloseMethod.Location = new System.Drawing.Point(23, 47);
            this.lblCloseMethod.Name = "";
            this.lblCloseMethod.Size = new System.Drawing.Size(69, 13);
            this.lblCloseMethod.TabIndex = 6;
            this.lblCloseMethod.Text = "";
            // 
            // cbbIFCrossOrder
            // 
            this.cbbIFCrossOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbIFCrossOrder.FormattingEnabled = true;
            this.cbbIFCrossOrder.Location = new System.Drawing.Point(284, 97);
            this.cbbIFCrossOrder.Name = "";
            this.cbbIFCrossOrder.Size = new System.Drawing.Size(121, 21);
            this.cbbIFCrossOrder.TabIndex = 3;
            this.cbbIFCrossOrder.SelectedIndexChanged += new System.EventHandler(this.cbbIFCrossOrder_SelectedIndexChanged);
            // 
            // lblIFCrossOrder
            // 
            this.lblIFCrossOrder.AutoSize = true;
            this.lblIFCrossOrder.ForeColor = System.Drawing.Color.Black;
            this.lblIFCrossOrder.Location = new System.Drawing.Point(23, 101);
            this.lblIFCrossOrder.Name = "";
            this.lblIFCrossOrder.Size = new System.Drawing.Size(122, 13);
            this.lblIFCrossOrder.TabIndex = 4;
            this.lblIFCrossOrder.Text = "";
            // 
            // cbbCloseExeCondition
            // 
            this.cbbCloseExeCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCloseExeCondition.FormattingEnabled = true;
            this.cbbCloseExeCondition.Location = new System.Drawing.Point(284, 205);
            this.cbbCloseExeCondition.Name = "";
            this.cbbCloseExeCondition.Size = new System.Drawing.Size(121, 21);
            this.cbbCloseExeCondition.TabIndex = 7;
            // 
            // cbbOpenExeCondition
            // 
            this.cbbOpenExeCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOpenExeCondition.FormattingEnabled = true;
            this.cbbOpenExeCondition.Location = new System.Drawing.Point(284, 178);
            this.cbbOpenExeCondition.Name = "";
            this.cbbOpenExeCondition.Size = new System.Drawing.Size(121, 21);
            this.cbbOpenExeCondition.TabIndex = 6;
            // 
            // cbbExpiration
            // 
            this.cbbExpiration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbExpiration.FormattingEnabled = true;
            this.cbbExpiration.Location = new System.Drawing.Point(284, 151);
            this.cbbExpiration.Name = "";
            this.cbbExpiration.Size = new System.Drawing.Size(121, 21);
            this.cbbExpiration.TabIndex = 5;
            // 
            // cbbCrossOrder
            // 
            this.cbbCrossOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCrossOrder.FormattingEnabled = true;
            this.cbbCrossOrder.Location = new System.Drawing.Point(284, 70);
            this.cbbCrossOrder.Name = "";
            this.cbbCrossOrder.Size = new System.Drawing.Size(121, 21);
            this.cbbCrossOrder.TabIndex = 2;
            this.cbbCrossOrder.SelectedIndexChanged += new System.EventHandler(this.cbbCrossOrder_SelectedIndexChanged);
            // 
            // lblCloseExeCondition
            // 
            this.lblCloseExeCondition.AutoSize = true;
            this.lblCloseExeCondition.ForeColor = System.Drawing.Color.Black;
            this.lblCloseExeCondition.Location = new System.Drawing.Point(23, 209);
            this.lblCloseExeCondition.Name = "";
            this.lblCloseExeCondition.Size = new System.Drawing.Size(95, 13);
            this.lblCloseExeCondition.TabIndex = 3;
            this.lblCloseExeCondition.Text = "";
            // 
            // lblOpenExeCondition
            // 
            this.lblOpenExeCondition.AutoSize = true;
            this.lblOpenExeCondition.ForeColor = System.Drawing.Color.Black;
            this.lblOpenExeCondition.Location = new System.Drawing.Point(23, 182);
            this.lblOpenExeCondition.Name = "";
            this.lblOpenExeCondition.Size = new System.Drawing.Size(95, 13);
            this.lblOpenExeCondition.TabIndex = 2;
            this.lblOpenExeCondition.Text = "";
            // 
            // lblExpiration
            // 
            this.lblExpiration.AutoSize = true;
            this.lblExpiration.ForeColor = System.Drawing.Color.Black;
            this.lblExpiration.Location = new System.Drawing.Point(23, 155);
            this.lblExpiration.Name = "";
            this.lblExpiration.Size = new System.Drawing.Size(53, 13);
            this.lblExpiration.TabIndex = 1;
            this.lblExpiration.Text = "";
            // 
            // lblCrossOrder
            // 
            this.lblCrossOrder.AutoSize = true;
            this.lblCrossOrder.ForeColor = System.Drawing.Color.Black;
            this.lblCrossOrder.Location = new System.Drawing.Point(23, 74);
            this.lblCrossOrder.Name = "";
            this.lblCrossOrder.Size = new System.Drawing.Size(59, 13);
            this.lblCrossOrder.TabIndex = 0;
            this.lblCrossOrder.Text = "";
            // 
            // InitValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gbInitValue);
            this.Name = "";
            this.Size = new System.Drawing.Size(420, 237);
            this.gbInitValue.ResumeLayout(false);
            this.gbInitValue.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private CustomGroupBox gbInitValue;
        private System.Windows.Forms.ComboBox cbbCloseExeCondition;
        private System.Windows.Forms.ComboBox cbbOpenExeCondition;
        private System.Windows.Forms.ComboBox cbbExpiration;
        private System.Windows.Forms.ComboBox cbbCrossOrder;
        private System.Windows.Forms.Label lblCloseExeCondition;
        private System.Windows.Forms.Label lblOpenExeCondition;
        private System.Windows.Forms.Label lblExpiration;
        private System.Windows.Forms.Label lblCrossOrder;
        private System.Windows.Forms.ToolTip tooltipInitData;
        private System.Windows.Forms.ComboBox cbbIFCrossOrder;
        private System.Windows.Forms.Label lblIFCrossOrder;
        private System.Windows.Forms.ComboBox cbbCloseMethod;
        private System.Windows.Forms.ComboBox cbbOpenMethod;
        private System.Windows.Forms.Label lblOpenMethod;
        private System.Windows.Forms.Label lblCloseMethod;
        private System.Windows.Forms.ComboBox cbbPipCrossOrder;
        private System.Windows.Forms.Label lblPipCrossOrder;
    }
}
