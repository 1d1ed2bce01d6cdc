using Penguin.Controls;
using Penguin.Controls.CustomControl;
using Penguin.Controls.Components;
namespace Penguin.Forms
{
    partial class HRSFX022000 
    {
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.HRSFX022000ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cboExecutionCondition = new System.Windows.Forms.ComboBox();
            this.cboSellType = new System.Windows.Forms.ComboBox();
            this.cboOrderType = new System.Windows.Forms.ComboBox();
            this.cboCurrencyPair = new Penguin.Controls.CustomControl.MultipleColorTextCombobox();
            this.gridviewCustom1 = new Penguin.Controls.GridviewCustom(true, true);
            this.mdiControlPanel1 = new Penguin.Controls.MDIControlPanel();
            this.settingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStrip_PrintScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new Penguin.Controls.CustomControl.CustomPanel();
            this.btnArrow = new Penguin.Controls.Components.PCButton();
            this.btnChangeOrder = new Penguin.Controls.Components.PCButton();
            this.btnCancelOrder = new Penguin.Controls.Components.PCButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // settingContextMenuStrip
            // 
            this.settingContextMenuStrip.Name = "settingContextMenuStrip";
            this.settingContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.settingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_PrintScreen});
            // 
            // toolStrip_PrintScreen
            // 
            this.toolStrip_PrintScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStrip_PrintScreen.ToolTipText = "캡처";
            this.toolStrip_PrintScreen.Name = "toolStrip_PrintScreen";
            this.toolStrip_PrintScreen.Size = new System.Drawing.Size(100, 22);
            this.toolStrip_PrintScreen.Click += new System.EventHandler(this.toolStrip_PrintScreen_Click);
            // 
            // cboExecutionCondition
            // 
            this.cboExecutionCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExecutionCondition.FormattingEnabled = true;
            this.cboExecutionCondition.Location = new System.Drawing.Point(428, 2);
            this.cboExecutionCondition.Name = "cboExecutionCondition";
            this.cboExecutionCondition.Size = new System.Drawing.Size(107, 20);
            this.cboExecutionCondition.TabIndex = 4;
            this.cboExecutionCondition.TabStop = false;
            this.cboExecutionCondition.SelectedIndexChanged += new System.EventHandler(this.cboExecutionCondition_SelectedIndexChanged);
            // 
            // cboSellType
            // 
            this.cboSellType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSellType.FormattingEnabled = true;
            this.cboSellType.Location = new System.Drawing.Point(362, 2);
            this.cboSellType.Name = "cboSellType";
            this.cboSellType.Size = new System.Drawing.Size(64, 20);
            this.cboSellType.TabIndex = 1;
            this.cboSellType.TabStop = false;
            this.cboSellType.SelectedIndexChanged += new System.EventHandler(this.cboSellType_SelectedIndexChanged);
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.Location = new System.Drawing.Point(274, 2);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(86, 20);
            this.cboOrderType.TabIndex = 2;
            this.cboOrderType.TabStop = false;
            this.cboOrderType.SelectedIndexChanged += new System.EventHandler(this.cboOrderType_SelectedIndexChanged);
            // 
            // cboCurrencyPair
            // 
            this.cboCurrencyPair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrencyPair.FormattingEnabled = true;
            this.cboCurrencyPair.Location = new System.Drawing.Point(162, 2);
            this.cboCurrencyPair.Name = "cboCurrencyPair";
            this.cboCurrencyPair.Size = new System.Drawing.Size(110, 20);
            this.cboCurrencyPair.TabIndex = 3;
            this.cboCurrencyPair.TabStop = false;
            this.cboCurrencyPair.SelectedIndexChanged += new System.EventHandler(this.cboCurrencyPair_SelectedIndexChanged);
            // 
            // gridviewCustom1
            // 
            this.gridviewCustom1.Location = new System.Drawing.Point(12, 53);
            this.gridviewCustom1.Name = "gridviewCustom1";
            this.gridviewCustom1.PreventUpdate = false;
            this.gridviewCustom1.Size = new System.Drawing.Size(581, 122);
            this.gridviewCustom1.SortFlag = 1;
            this.gridviewCustom1.TabIndex = 11;
            this.gridviewCustom1.TabStop = false;
            // 
            // mdiControlPanel1
            // 
            this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
            this.mdiControlPanel1.Location = new System.Drawing.Point(2, 1);
            this.mdiControlPanel1.Name = "mdiControlPanel1";
            this.mdiControlPanel1.PreventUpdate = false;
            this.mdiControlPanel1.Size = new System.Drawing.Size(601, 20);
            this.mdiControlPanel1.TabIndex = 12;
            this.mdiControlPanel1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnArrow);
            this.panel1.Controls.Add(this.btnChangeOrder);
            this.panel1.Controls.Add(this.btnCancelOrder);
            this.panel1.Controls.Add(this.cboExecutionCondition);
            this.panel1.Controls.Add(this.cboSellType);
            this.panel1.Controls.Add(this.cboOrderType);
            this.panel1.Controls.Add(this.cboCurrencyPair);
            this.panel1.Location = new System.Drawing.Point(12, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(581, 24);
            this.panel1.TabIndex = 13;
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // btnArrow
            // 
            this.btnArrow.BackColor = System.Drawing.Color.Transparent;
            this.btnArrow.Location = new System.Drawing.Point(71, 1);
            this.btnArrow.Name = "btnArrow";
            this.btnArrow.ReadOnly = false;
            this.btnArrow.Size = new System.Drawing.Size(15, 21);
            this.btnArrow.TabIndex = 16;
            this.btnArrow.TabStop = false;
            this.btnArrow.Text = null;
            this.btnArrow.UseVisualStyleBackColor = true;
            this.btnArrow.Click += new System.EventHandler(this.btnArrow_Click);
            // 
            // btnChangeOrder
            // 
            this.btnChangeOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeOrder.Location = new System.Drawing.Point(88, 1);
            this.btnChangeOrder.Name = "btnChangeOrder";
            this.btnChangeOrder.ReadOnly = false;
            this.btnChangeOrder.Size = new System.Drawing.Size(72, 21);
            this.btnChangeOrder.TabIndex = 7;
            this.btnChangeOrder.TabStop = false;
            this.btnChangeOrder.Text = "정정생성";
            this.btnChangeOrder.UseVisualStyleBackColor = true;
            this.btnChangeOrder.Click += new System.EventHandler(this.btnChangeOrder_Click);
            this.btnChangeOrder.MouseEnter += new System.EventHandler(this.btnChangeOrder_MouseEnter);
            // 
            // btnCancelOrder
            // 
            this.btnCancelOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelOrder.Location = new System.Drawing.Point(1, 1);
            this.btnCancelOrder.Name = "btnCancelOrder";
            this.btnCancelOrder.ReadOnly = false;
            this.btnCancelOrder.Size = new System.Drawing.Size(72, 21);
            this.btnCancelOrder.TabIndex = 15;
            this.btnCancelOrder.TabStop = false;
            this.btnCancelOrder.Text = "정정생성";
            this.btnCancelOrder.UseVisualStyleBackColor = true;
            this.btnCancelOrder.Click += new System.EventHandler(this.btnCancelOrder_Click);
            this.btnCancelOrder.MouseEnter += new System.EventHandler(this.btnCancelOrder_MouseEnter);
            // 
            // HRSFX022000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(605, 186);
            this.Controls.Add(this.mdiControlPanel1);
            this.Controls.Add(this.gridviewCustom1);
            this.Controls.Add(this.panel1);
            this.DeattachedLocation = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX022000";
            this.Load += new System.EventHandler(this.Screen22_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HRSFX022000_MouseMove);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        [System.Serializable] public class KeyValuePair
        {
            public object m_objKey;
            public string m_strName;

            public KeyValuePair(string name, object NewKey)
            {
                m_strName = name;
                m_objKey = NewKey;
            }

            public override string ToString()
            {
                return m_strName;
            }
        }

  
        private delegate void ProgressData();


    }
}
