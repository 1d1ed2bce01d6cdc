/*
 * Provides a settings panel for common chart options: three fill check boxes, thirteen colour
 * swatches and five line-style drop-downs, all inside one group box. ApplyLanguage fills the
 * captions and the style lists from resources. ApplyTheme recolours text, background and border
 * from the shared ThemeManager. loadDataFromObject copies a cCharttdSettingCommon into the
 * controls and saveDataToObject copies them back, so the field pairing in the two methods must
 * stay in step. The style drop-downs start with no items, so ApplyLanguage has to run before
 * loadDataFromObject.
 */
namespace Penguin.Controls.Chart
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using System.Resources;
    using System.Globalization;

    /// <summary>
    /// Each row of the group box pairs a caption at x=71 with a swatch at x=212 and, for line
    /// items, a style combo at x=235; rows line up by their y position, not by field number.
    /// </summary>
    public class ChartstdSettingCommon : VirtualChartControl
    {
        /// <summary>
        /// No control shows this flag. Only the property below sets it, saveDataToObject writes it
        /// out, and loadDataFromObject never reads it back.
        /// </summary>
        private bool visibleSettingCommon;
        private IContainer components;
        /// <summary>
        /// The three numbered combos run upward: comboBox1 is the ask-line style (y=165), comboBox2
        /// the bid-line style (y=144) and comboBox3 the line-chart style (y=123).
        /// </summary>
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        /// <summary>
        /// Swatch numbers run against the rows. panel12 is the top row, the positive frame at y=19,
        /// and panel2 is the valley colour at y=229, as load and save pair them.
        /// </summary>
        private Penguin.Controls.HRSFX070000.ColorPanel panel2;
        private Penguin.Controls.HRSFX070000.ColorPanel panel3;
        private Penguin.Controls.HRSFX070000.ColorPanel panel4;
        private Penguin.Controls.HRSFX070000.ColorPanel panel5;
        private Penguin.Controls.HRSFX070000.ColorPanel panel6;
        private Penguin.Controls.HRSFX070000.ColorPanel panel7;
        private Penguin.Controls.HRSFX070000.ColorPanel panel8;
        private Penguin.Controls.HRSFX070000.ColorPanel panel9;
        private Penguin.Controls.HRSFX070000.ColorPanel panel10;
        private Penguin.Controls.HRSFX070000.ColorPanel panel11;
        private Penguin.Controls.HRSFX070000.ColorPanel panel12;
        private CustomGroupBox groupBox1;
        private CustomCheckbox checkBox1;
        private CustomCheckbox checkBox2;
        private CustomCheckbox checkBox3;
        private ComboBox cbbCrosslineLine;
        private Label lblCrossLineSettingTitle;
        private Penguin.Controls.HRSFX070000.ColorPanel pnlCrossLineColor;
        /// <summary>
        /// Style combo for the current-rate line, on the same row as panel1 and label1.
        /// </summary>
        private ComboBox comboBox4;
        private Label label1;
        private Penguin.Controls.HRSFX070000.ColorPanel panel1;

        /// <summary>
        ///  山
        /// </summary>
        public Color TurningPointUp
        {
            // Uses the same swatch that load and save pair with ColorPointMountain, so setting
            // this changes what saveDataToObject stores.
            get { return this.panel3.BackColor; }
            set { this.panel3.BackColor = value; }
        }

        /// <summary>
        ///  谷
        /// </summary>
        public Color TurningPointDown
        {
            // Uses the same swatch that load and save pair with ColorPointValley.
            get { return this.panel2.BackColor; }
            set { this.panel2.BackColor = value; }
        }

        /// <summary>
        /// Texts come from the SYLENEX032002 resources by numeric key; GetString returns null when
        /// a key is missing for the culture and its fallbacks.
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.SYLENEX032002));

        public ChartstdSettingCommon()
        {
            // Builds the controls with black swatches and empty style lists; texts and list items
            // come only from ApplyLanguage.
            this.InitializeComponent();
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            // If a key is missing, the control's text is set to null, which a WinForms control
            // shows as an empty caption.
            groupBox1.Text = rm.GetString("4010", info);
            label9.Text = rm.GetString("2208", info);
            checkBox3.Text = rm.GetString("4002", info);
            label8.Text = rm.GetString("2210", info);
            checkBox2.Text = rm.GetString("4004", info);
            label7.Text = rm.GetString("4024", info);
            label6.Text = rm.GetString("4020", info);
            label5.Text = rm.GetString("4006", info);
            label4.Text = rm.GetString("4008", info);
            checkBox1.Text = rm.GetString("4009", info);
            label3.Text = rm.GetString("4003", info);
            label2.Text = rm.GetString("2207", info);
            label1.Text = rm.GetString("2202", info);
            lblCrossLineSettingTitle.Text = rm.GetString("2206", info);
            // Each call refills every style combo with the six line-style names (keys 5000 to 5005),
            // keeping the current selection.
            // Saved Line* values are positions in this list, so its order is the stored format: a
            // saved 2 means the name under key 5002.
            ReplaceItems(comboBox1,
                new object[6] { rm.GetString("5000", info), rm.GetString("5001", info), rm.GetString("5002", info), rm.GetString("5003", info), rm.GetString("5004", info), rm.GetString("5005", info) });
            ReplaceItems(comboBox2,
                new object[6] { rm.GetString("5000", info), rm.GetString("5001", info), rm.GetString("5002", info), rm.GetString("5003", info), rm.GetString("5004", info), rm.GetString("5005", info) });
            ReplaceItems(comboBox3,
                new object[6] { rm.GetString("5000", info), rm.GetString("5001", info), rm.GetString("5002", info), rm.GetString("5003", info), rm.GetString("5004", info), rm.GetString("5005", info) });
            ReplaceItems(comboBox4,
                new object[6] { rm.GetString("5000", info), rm.GetString("5001", info), rm.GetString("5002", info), rm.GetString("5003", info), rm.GetString("5004", info), rm.GetString("5005", info) });
            ReplaceItems(cbbCrosslineLine,
                new object[6] { rm.GetString("5000", info), rm.GetString("5001", info), rm.GetString("5002", info), rm.GetString("5003", info), rm.GetString("5004", info), rm.GetString("5005", info) });

            // The theme's default font is read again on every call, so a changed ThemeManager font
            // takes effect the next time ApplyLanguage runs.
            label1.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            label2.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            label3.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            label4.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            label5.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            label6.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            label7.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            label8.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            label9.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            lblCrossLineSettingTitle.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;

            checkBox1.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            checkBox2.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
            checkBox3.Font = Penguin.AppCode.ThemeManager.GetInstance().m_fontDefault;
        }

        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);            
            // Only background, text and border colours change here; swatch colours, check states
            // and combo selections keep their values.
            this.BackColor = Penguin.AppCode.ThemeManager.GetInstance().m_backColorFix;

            // The group box caption is coloured through TextColor rather than ForeColor.
            groupBox1.TextColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            label1.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            label2.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            label3.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            label4.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            label5.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            label6.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            label7.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            label8.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            label9.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            lblCrossLineSettingTitle.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;

            checkBox1.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            checkBox2.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;
            checkBox3.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().m_foreColor;

            // The border colour replaces the black border set in InitializeComponent.
            groupBox1.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().m_borderColor;

        }

        /// <summary>
        /// Copies each stored setting into its control. Assigning SelectedIndex throws
        /// ArgumentOutOfRangeException for any value outside -1 to 5 once the six styles are
        /// loaded, and for anything but -1 while a list is still empty; -1 clears the choice.
        /// </summary>
        public void loadDataFromObject(Penguin.AppCode.Chart.cCharttdSettingCommon objSimple)
        {
            // checkBox3 is the top check box (positive fill), checkBox2 the negative fill and
            // checkBox1 the bid/ask fill.
            this.checkBox3.Checked = objSimple.TogglePositiveFill;
            this.checkBox2.Checked = objSimple.ToggleNegativeFill;
            this.checkBox1.Checked = objSimple.ToggleBIDASKFill;
            // Colours are passed in through SelectedColor, while saveDataToObject reads BackColor.
            this.panel12.SelectedColor = objSimple.ColorPositiveFrame;
            this.panel11.SelectedColor = objSimple.ColorPositiveFill;
            this.panel10.SelectedColor = objSimple.ColorNegativeFrame;
            this.panel9.SelectedColor = objSimple.ColorNegatvieFill;
            this.panel8.SelectedColor = objSimple.ColorConcurrentLine;
            this.panel7.SelectedColor = objSimple.ColorLineChart;
            this.panel6.SelectedColor = objSimple.ColorBIDASKBID;
            this.panel5.SelectedColor = objSimple.ColorBIDASKASK;
            this.panel4.SelectedColor = objSimple.ColorBIDASKFill;
            this.panel3.SelectedColor = objSimple.ColorPointMountain;
            this.panel2.SelectedColor = objSimple.ColorPointValley;
            this.panel1.SelectedColor = objSimple.ColorCurrentRateLine;
            this.pnlCrossLineColor.SelectedColor = objSimple.ColorCrosslineLine;
            // A stored LineLineChart of 2 selects the third style name, the one under key 5002, in
            // comboBox3.
            this.comboBox3.SelectedIndex = objSimple.LineLineChart;
            this.comboBox2.SelectedIndex = objSimple.LineBIDASKBID;
            this.comboBox1.SelectedIndex = objSimple.LineBIDASKASK;
            this.comboBox4.SelectedIndex = objSimple.LineCurrentRateLine;
            this.cbbCrosslineLine.SelectedIndex = objSimple.LineCrossLine;
        }

        public bool VisibleSettingCommon
        {
            get { return this.visibleSettingCommon; }
            set { this.visibleSettingCommon = value; }
        }

        /// <summary>
        /// Writes every control back in the same pairing as loadDataFromObject. A combo with
        /// nothing selected stores -1, which loadDataFromObject accepts again.
        /// </summary>
        public void saveDataToObject(Penguin.AppCode.Chart.cCharttdSettingCommon CharttdCommon)
        {

            CharttdCommon.TogglePositiveFill = this.checkBox3.Checked;
            CharttdCommon.ToggleNegativeFill = this.checkBox2.Checked;
            CharttdCommon.ToggleBIDASKFill = this.checkBox1.Checked;
            // Colours come from BackColor, the same property that TurningPointUp and
            // TurningPointDown read and write.
            CharttdCommon.ColorPositiveFrame = this.panel12.BackColor;
            CharttdCommon.ColorPositiveFill = this.panel11.BackColor;
            CharttdCommon.ColorNegativeFrame = this.panel10.BackColor;
            CharttdCommon.ColorNegatvieFill = this.panel9.BackColor;
            CharttdCommon.ColorConcurrentLine = this.panel8.BackColor;
            CharttdCommon.ColorLineChart = this.panel7.BackColor;
            CharttdCommon.ColorBIDASKBID = this.panel6.BackColor;
            CharttdCommon.ColorBIDASKASK = this.panel5.BackColor;
            CharttdCommon.ColorBIDASKFill = this.panel4.BackColor;
            CharttdCommon.ColorPointMountain = this.panel3.BackColor;
            CharttdCommon.ColorPointValley = this.panel2.BackColor;
            CharttdCommon.ColorCurrentRateLine = this.panel1.BackColor;
            CharttdCommon.ColorCrosslineLine = this.pnlCrossLineColor.BackColor;
            // SelectedIndex is the position in the resource-built list, so reordering the keys in
            // ApplyLanguage changes what each stored number means.
            CharttdCommon.LineLineChart = this.comboBox3.SelectedIndex;
            CharttdCommon.LineBIDASKBID = this.comboBox2.SelectedIndex;
            CharttdCommon.LineBIDASKASK = this.comboBox1.SelectedIndex;
            CharttdCommon.LineCurrentRateLine = this.comboBox4.SelectedIndex;
            CharttdCommon.LineCrossLine = this.cbbCrosslineLine.SelectedIndex;
            // Copied from the property, which only outside callers set; the panel itself never
            // changes it.
            CharttdCommon.VisibleSettingCommon = this.VisibleSettingCommon;
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Control disposal also disposes the child controls, including the group box
            // and everything it holds.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new CustomGroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox1 = new CustomCheckbox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox2 = new CustomCheckbox();
            this.checkBox3 = new CustomCheckbox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel3 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel4 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel5 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel6 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel7 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel8 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel9 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel10 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel11 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel12 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.panel1 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.cbbCrosslineLine = new System.Windows.Forms.ComboBox();
            this.lblCrossLineSettingTitle = new System.Windows.Forms.Label();
            this.pnlCrossLineColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BorderColor = System.Drawing.Color.Black;
            this.groupBox1.BorderSize = 1;
            this.groupBox1.Controls.Add(this.cbbCrosslineLine);
            this.groupBox1.Controls.Add(this.lblCrossLineSettingTitle);
            this.groupBox1.Controls.Add(this.pnlCrossLineColor);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.comboBox3);
            this.groupBox1.Controls.Add(this.comboBox4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Controls.Add(this.panel7);
            this.groupBox1.Controls.Add(this.panel8);
            this.groupBox1.Controls.Add(this.panel9);
            this.groupBox1.Controls.Add(this.panel10);
            this.groupBox1.Controls.Add(this.panel11);
            this.groupBox1.Controls.Add(this.panel12);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "Penguin.CrossLine";
            this.groupBox1.Size = new System.Drawing.Size(360, 305);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.Text = "BorderGroupBox1";
            this.groupBox1.TextColor = System.Drawing.Color.White;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.IntegralHeight = false;
            this.comboBox1.ItemHeight = 16;
            this.comboBox1.Location = new System.Drawing.Point(235, 165);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(83, 24);
            this.comboBox1.TabIndex = 4;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.IntegralHeight = false;
            this.comboBox2.ItemHeight = 16;
            this.comboBox2.Location = new System.Drawing.Point(235, 144);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(83, 24);
            this.comboBox2.TabIndex = 3;
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox3.ForeColor = System.Drawing.Color.Black;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.IntegralHeight = false;
            this.comboBox3.ItemHeight = 16;
            this.comboBox3.Location = new System.Drawing.Point(235, 123);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(83, 24);
            this.comboBox3.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 231);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "LineChartNegative";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(71, 213);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 17);
            this.label3.TabIndex = 9;
            this.label3.Text = "LineChartPositive";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.checkBox1.Location = new System.Drawing.Point(55, 190);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(100, 21);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "BidAskChart";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(71, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 17);
            this.label4.TabIndex = 7;
            this.label4.Text = "SettingLine";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(71, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "SettingLine";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(71, 127);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 17);
            this.label6.TabIndex = 5;
            this.label6.Text = "SkyBlue";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(71, 106);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 17);
            this.label7.TabIndex = 4;
            this.label7.Text = "ConcurrencyLine";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(71, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(138, 17);
            this.label8.TabIndex = 3;
            this.label8.Text = "FillColorExclusively";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBox2.Location = new System.Drawing.Point(55, 83);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(137, 21);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "FillColorNegative";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBox3.Location = new System.Drawing.Point(55, 39);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(113, 21);
            this.checkBox3.TabIndex = 0;
            this.checkBox3.Text = "FillColorPlus";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(71, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(114, 17);
            this.label9.TabIndex = 1;
            this.label9.Text = "FillColorPlus";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.BorderColor = System.Drawing.Color.Black;
            this.panel2.IsFullOpen = true;
            this.panel2.Location = new System.Drawing.Point(212, 229);
            this.panel2.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel2.Name = "panel2";
            this.panel2.PreventUpdate = false;
            this.panel2.SelectedColor = System.Drawing.Color.Black;
            this.panel2.Size = new System.Drawing.Size(18, 18);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.BorderColor = System.Drawing.Color.Black;
            this.panel3.IsFullOpen = true;
            this.panel3.Location = new System.Drawing.Point(212, 208);
            this.panel3.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel3.Name = "panel3";
            this.panel3.PreventUpdate = false;
            this.panel3.SelectedColor = System.Drawing.Color.Black;
            this.panel3.Size = new System.Drawing.Size(18, 18);
            this.panel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.panel4.BorderColor = System.Drawing.Color.Black;
            this.panel4.IsFullOpen = true;
            this.panel4.Location = new System.Drawing.Point(212, 187);
            this.panel4.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel4.Name = "panel4";
            this.panel4.PreventUpdate = false;
            this.panel4.SelectedColor = System.Drawing.Color.Black;
            this.panel4.Size = new System.Drawing.Size(18, 18);
            this.panel4.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Black;
            this.panel5.BorderColor = System.Drawing.Color.Black;
            this.panel5.IsFullOpen = true;
            this.panel5.Location = new System.Drawing.Point(212, 166);
            this.panel5.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel5.Name = "panel5";
            this.panel5.PreventUpdate = false;
            this.panel5.SelectedColor = System.Drawing.Color.Black;
            this.panel5.Size = new System.Drawing.Size(18, 18);
            this.panel5.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Black;
            this.panel6.BorderColor = System.Drawing.Color.Black;
            this.panel6.IsFullOpen = true;
            this.panel6.Location = new System.Drawing.Point(212, 145);
            this.panel6.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel6.Name = "panel6";
            this.panel6.PreventUpdate = false;
            this.panel6.SelectedColor = System.Drawing.Color.Black;
            this.panel6.Size = new System.Drawing.Size(18, 18);
            this.panel6.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Black;
            this.panel7.BorderColor = System.Drawing.Color.Black;
            this.panel7.IsFullOpen = true;
            this.panel7.Location = new System.Drawing.Point(212, 124);
            this.panel7.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel7.Name = "panel7";
            this.panel7.PreventUpdate = false;
            this.panel7.SelectedColor = System.Drawing.Color.Black;
            this.panel7.Size = new System.Drawing.Size(18, 18);
            this.panel7.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Black;
            this.panel8.BorderColor = System.Drawing.Color.Black;
            this.panel8.IsFullOpen = true;
            this.panel8.Location = new System.Drawing.Point(212, 103);
            this.panel8.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel8.Name = "panel8";
            this.panel8.PreventUpdate = false;
            this.panel8.SelectedColor = System.Drawing.Color.Black;
            this.panel8.Size = new System.Drawing.Size(18, 18);
            this.panel8.TabIndex = 0;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Black;
            this.panel9.BorderColor = System.Drawing.Color.Black;
            this.panel9.IsFullOpen = true;
            this.panel9.Location = new System.Drawing.Point(212, 82);
            this.panel9.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel9.Name = "panel9";
            this.panel9.PreventUpdate = false;
            this.panel9.SelectedColor = System.Drawing.Color.Black;
            this.panel9.Size = new System.Drawing.Size(18, 18);
            this.panel9.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Black;
            this.panel10.BorderColor = System.Drawing.Color.Black;
            this.panel10.IsFullOpen = true;
            this.panel10.Location = new System.Drawing.Point(212, 61);
            this.panel10.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel10.Name = "panel10";
            this.panel10.PreventUpdate = false;
            this.panel10.SelectedColor = System.Drawing.Color.Black;
            this.panel10.Size = new System.Drawing.Size(18, 18);
            this.panel10.TabIndex = 0;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Black;
            this.panel11.BorderColor = System.Drawing.Color.Black;
            this.panel11.IsFullOpen = true;
            this.panel11.Location = new System.Drawing.Point(212, 40);
            this.panel11.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel11.Name = "panel11";
            this.panel11.PreventUpdate = false;
            this.panel11.SelectedColor = System.Drawing.Color.Black;
            this.panel11.Size = new System.Drawing.Size(18, 18);
            this.panel11.TabIndex = 0;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.Black;
            this.panel12.BorderColor = System.Drawing.Color.Black;
            this.panel12.IsFullOpen = true;
            this.panel12.Location = new System.Drawing.Point(212, 19);
            this.panel12.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel12.Name = "panel12";
            this.panel12.PreventUpdate = false;
            this.panel12.SelectedColor = System.Drawing.Color.Black;
            this.panel12.Size = new System.Drawing.Size(18, 18);
            this.panel12.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.BorderColor = System.Drawing.Color.Black;
            this.panel1.IsFullOpen = true;
            this.panel1.Location = new System.Drawing.Point(212, 250);
            this.panel1.MaximumSize = new System.Drawing.Size(20, 20);
            this.panel1.Name = "panel1";
            this.panel1.PreventUpdate = false;
            this.panel1.SelectedColor = System.Drawing.Color.Black;
            this.panel1.Size = new System.Drawing.Size(18, 18);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 253);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 17);
            this.label1.TabIndex = 11;
            this.label1.Text = "CurrentRateLine";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.IntegralHeight = false;
            this.comboBox4.ItemHeight = 16;
            this.comboBox4.Location = new System.Drawing.Point(235, 251);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(83, 24);
            this.comboBox4.TabIndex = 6;
            // 
            // cbbCrosslineLine
            // 
            this.cbbCrosslineLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCrosslineLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbbCrosslineLine.FormattingEnabled = true;
            this.cbbCrosslineLine.IntegralHeight = false;
            this.cbbCrosslineLine.ItemHeight = 16;
            this.cbbCrosslineLine.Location = new System.Drawing.Point(235, 275);
            this.cbbCrosslineLine.Name = "cbbCrosslineLine";
            this.cbbCrosslineLine.Size = new System.Drawing.Size(83, 24);
            this.cbbCrosslineLine.TabIndex = 13;
            // 
            // lblCrossLineSettingTitle
            // 
            this.lblCrossLineSettingTitle.AutoSize = true;
            this.lblCrossLineSettingTitle.Location = new System.Drawing.Point(71, 277);
            this.lblCrossLineSettingTitle.Name = "lblCrossLineSettingTitle";
            this.lblCrossLineSettingTitle.Size = new System.Drawing.Size(113, 17);
            this.lblCrossLineSettingTitle.TabIndex = 14;
            this.lblCrossLineSettingTitle.Text = "CrosslineColor";
            // 
            // pnlCrossLineColor
            // 
            this.pnlCrossLineColor.BackColor = System.Drawing.Color.Black;
            this.pnlCrossLineColor.BorderColor = System.Drawing.Color.Black;
            this.pnlCrossLineColor.IsFullOpen = true;
            this.pnlCrossLineColor.Location = new System.Drawing.Point(212, 274);
            this.pnlCrossLineColor.MaximumSize = new System.Drawing.Size(20, 20);
            this.pnlCrossLineColor.Name = "pnlCrossLineColor";
            this.pnlCrossLineColor.PreventUpdate = false;
            this.pnlCrossLineColor.SelectedColor = System.Drawing.Color.Black;
            this.pnlCrossLineColor.Size = new System.Drawing.Size(18, 18);
            this.pnlCrossLineColor.TabIndex = 12;
            // 
            // ChartstdSettingCommon
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox1);
            this.Name = "stdSettingSimple";
            this.Size = new System.Drawing.Size(360, 310);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
