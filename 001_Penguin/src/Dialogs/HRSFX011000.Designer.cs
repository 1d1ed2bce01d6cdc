namespace Penguin.Dialogs
{
    partial class HRSFX011000
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button5 = new Penguin.Controls.Components.PCButton();
            this.button6 = new Penguin.Controls.Components.PCButton();
            this.panel1 = new Penguin.Controls.CustomControl.CustomPanel();
            this.btnMoveBottom = new Penguin.Controls.Components.PCButton();
            this.btnMoveTop = new Penguin.Controls.Components.PCButton();
            this.btnHideAll = new Penguin.Controls.Components.PCButton();
            this.btnShowAll = new Penguin.Controls.Components.PCButton();
            this.button4 = new Penguin.Controls.Components.PCButton();
            this.button3 = new Penguin.Controls.Components.PCButton();
            this.button2 = new Penguin.Controls.Components.PCButton();
            this.button1 = new Penguin.Controls.Components.PCButton();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.Location = new System.Drawing.Point(112, 248);
            this.button5.Name = "button5";
            this.button5.ReadOnly = false;
            this.button5.Size = new System.Drawing.Size(75, 21);
            this.button5.TabIndex = 1;
            this.button5.Text = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Transparent;
            this.button6.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button6.Location = new System.Drawing.Point(193, 248);
            this.button6.Name = "button6";
            this.button6.ReadOnly = false;
            this.button6.Size = new System.Drawing.Size(75, 21);
            this.button6.TabIndex = 2;
            this.button6.Text = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnMoveBottom);
            this.panel1.Controls.Add(this.btnMoveTop);
            this.panel1.Controls.Add(this.btnHideAll);
            this.panel1.Controls.Add(this.btnShowAll);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.listBox2);
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(5, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 238);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnMoveBottom
            // 
            this.btnMoveBottom.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveBottom.Location = new System.Drawing.Point(291, 205);
            this.btnMoveBottom.Name = "btnMoveBottom";
            this.btnMoveBottom.ReadOnly = false;
            this.btnMoveBottom.Size = new System.Drawing.Size(69, 21);
            this.btnMoveBottom.TabIndex = 11;
            this.btnMoveBottom.Text = "btnMoveBottom";
            this.btnMoveBottom.UseVisualStyleBackColor = true;
            this.btnMoveBottom.Click += new System.EventHandler(this.btnMoveBottom_Click);
            // 
            // btnMoveTop
            // 
            this.btnMoveTop.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveTop.Location = new System.Drawing.Point(219, 205);
            this.btnMoveTop.Name = "btnMoveTop";
            this.btnMoveTop.ReadOnly = false;
            this.btnMoveTop.Size = new System.Drawing.Size(69, 21);
            this.btnMoveTop.TabIndex = 10;
            this.btnMoveTop.Text = "btnMoveTop";
            this.btnMoveTop.UseVisualStyleBackColor = true;
            this.btnMoveTop.Click += new System.EventHandler(this.btnMoveTop_Click);
            // 
            // btnHideAll
            // 
            this.btnHideAll.BackColor = System.Drawing.Color.Transparent;
            this.btnHideAll.Location = new System.Drawing.Point(153, 118);
            this.btnHideAll.Name = "btnHideAll";
            this.btnHideAll.ReadOnly = false;
            this.btnHideAll.Size = new System.Drawing.Size(63, 21);
            this.btnHideAll.TabIndex = 9;
            this.btnHideAll.Text = "btnHideAll";
            this.btnHideAll.UseVisualStyleBackColor = true;
            this.btnHideAll.Click += new System.EventHandler(this.btnHideAll_Click);
            // 
            // btnShowAll
            // 
            this.btnShowAll.BackColor = System.Drawing.Color.Transparent;
            this.btnShowAll.Location = new System.Drawing.Point(153, 66);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.ReadOnly = false;
            this.btnShowAll.Size = new System.Drawing.Size(63, 21);
            this.btnShowAll.TabIndex = 8;
            this.btnShowAll.Text = "btnShowAll";
            this.btnShowAll.UseVisualStyleBackColor = true;
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.Location = new System.Drawing.Point(291, 178);
            this.button4.Name = "button4";
            this.button4.ReadOnly = false;
            this.button4.Size = new System.Drawing.Size(69, 21);
            this.button4.TabIndex = 7;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.Location = new System.Drawing.Point(219, 179);
            this.button3.Name = "button3";
            this.button3.ReadOnly = false;
            this.button3.Size = new System.Drawing.Size(69, 21);
            this.button3.TabIndex = 6;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.Location = new System.Drawing.Point(153, 92);
            this.button2.Name = "button2";
            this.button2.ReadOnly = false;
            this.button2.Size = new System.Drawing.Size(63, 21);
            this.button2.TabIndex = 4;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Location = new System.Drawing.Point(153, 40);
            this.button1.Name = "button1";
            this.button1.ReadOnly = false;
            this.button1.Size = new System.Drawing.Size(63, 21);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // listBox2
            // 
            this.listBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(224, 23);
            this.listBox2.Name = "listBox2";
            this.listBox2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox2.Size = new System.Drawing.Size(136, 150);
            this.listBox2.TabIndex = 5;
            this.listBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox2_MouseUp);
            this.listBox2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox2_DrawItem);
            this.listBox2.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ListBox2_MeasureItem);
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            this.listBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox2_MouseMove);
            this.listBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox2_MouseDown);
            this.listBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox2_KeyDown);
            this.listBox2.Click += new System.EventHandler(this.listBox2_Click);
            // 
            // listBox1
            // 
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(9, 23);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox1.Size = new System.Drawing.Size(136, 148);
            this.listBox1.TabIndex = 2;
            this.listBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseUp);
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ListBox1_MeasureItem);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseMove);
            this.listBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDown);
            this.listBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
            this.listBox1.Click += new System.EventHandler(this.listBox1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(223, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // HRSFX011000
            // 
            this.AcceptButton = this.button5;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.button6;
            this.ClientSize = new System.Drawing.Size(381, 275);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Name = "HRSFX011000";
            this.Text = "HRSFX011000";
            this.Load += new System.EventHandler(this.HRSFX011000_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HRSFX011000_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.Components.PCButton button5;
        private Controls.Components.PCButton button6;
        private Controls.Components.PCButton button4;
        private Controls.Components.PCButton button3;
        private Controls.Components.PCButton button2;
        private Controls.Components.PCButton button1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Controls.Components.PCButton btnHideAll;
        private Controls.Components.PCButton btnShowAll;
        private Controls.CustomControl.CustomPanel panel1;
        private Controls.Components.PCButton btnMoveBottom;
        private Controls.Components.PCButton btnMoveTop;


    }
}
