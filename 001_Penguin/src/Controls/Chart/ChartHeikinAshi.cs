/*
 * Settings panel for Heikin-Ashi candle display: two check boxes toggle the positive and negative
 * fills, and five color panels hold the frame, fill and concurrent-line colors. loadDataFromObject
 * copies a cChartHeikinAshi into these controls, and saveDataToObject writes the same seven values
 * back along with the visibility flag. ApplyLanguage and ApplyTheme restyle the controls that
 * InitializeComponent builds, so the constructor must run first.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Theme = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.Chart
{
    public class ChartHeikinAshi : VirtualChartControl
    {
        /// <summary>
        /// Backing field for VisibleChartHeikinAshi; saveDataToObject copies it into the settings
        /// object.
        /// </summary>
        private bool visibleChartHeikinAshi;

        #region Declaration
        /// <summary>
        /// Source of the localized captions used by ApplyLanguage; a key absent from the resource
        /// set makes GetString return null, which leaves that caption empty.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032002));
        private IContainer components;
        private CustomGroupBox groupBox1;
        private HRSFX070000.ColorPanel colorCandlePositiveLineFrame;
        private CheckBox cbxCandlePositiveLineFill;
        private CheckBox cbxCandleNegativeLineFill;
        private HRSFX070000.ColorPanel colorCandleConcurrentLine;
        private HRSFX070000.ColorPanel colorCandleNegativeLineFill;
        private HRSFX070000.ColorPanel colorCandlePositiveLineFill;
        private HRSFX070000.ColorPanel colorCandleNegativeLineFrame;
        private Label label3;
        private Label label2;
        private Label label1;
        #endregion

        public bool VisibleChartHeikinAshi
        {
            get
            {
                return visibleChartHeikinAshi;
            }

            set
            {
                visibleChartHeikinAshi = value;
            }
        }


        #region Method

        /// <summary>
        /// Builds the child controls before assigning Name, so the name passed here replaces the
        /// one InitializeComponent sets.
        /// </summary>
        public ChartHeikinAshi(string name)
        {
            InitializeComponent();
            this.Name = name;
        }

        /// <summary>
        /// Calls the base first, then replaces the designer captions on the group box, the three
        /// labels and the two check boxes; the color panels carry no text.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            this.groupBox1.Text = rm.GetString("HRSFX070065", info);
            this.label1.Text = rm.GetString("HRSFX070062", info);
            this.cbxCandlePositiveLineFill.Text = rm.GetString("HRSFX070048", info);
            this.label2.Text = rm.GetString("HRSFX070043", info);
            this.cbxCandleNegativeLineFill.Text = rm.GetString("HRSFX070039", info);
            this.label3.Text = rm.GetString("HRSFX070112", info);
        }

        /// <summary>
        /// Reads every color from the shared ThemeManager.ThemeInfo, so that info must already
        /// match the wanted theme; the theme number itself goes only to the base.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.BackColor = Theme.ThemeInfo.FORM_COLOR;
            this.groupBox1.TextColor = Theme.ThemeInfo.LABEL_COLOR;

            this.label1.ForeColor = Theme.ThemeInfo.LABEL_COLOR;
            this.label2.ForeColor = Theme.ThemeInfo.LABEL_COLOR;
            this.label3.ForeColor = Theme.ThemeInfo.LABEL_COLOR;
            this.cbxCandlePositiveLineFill.ForeColor = Theme.ThemeInfo.LABEL_COLOR;
            this.cbxCandleNegativeLineFill.ForeColor = Theme.ThemeInfo.LABEL_COLOR;

            this.groupBox1.BorderColor = Theme.ThemeInfo.COMPONENT_BORDER_COLOR;
        }

        /// <summary>
        /// Sets each color panel through SelectedColor and each check box from its toggle; the
        /// visibility flag is not read here.
        /// </summary>
        public void loadDataFromObject(cChartHeikinAshi objSimple)
        {
            this.cbxCandlePositiveLineFill.Checked = objSimple.ToggCandlePositiveLineFill;
            this.cbxCandleNegativeLineFill.Checked = objSimple.ToggCandleNegativeLineFill;
            this.colorCandlePositiveLineFrame.SelectedColor = objSimple.ColorCandlePositiveLineFrame;
            this.colorCandlePositiveLineFill.SelectedColor = objSimple.ColorCandlePositiveLineFill;
            this.colorCandleNegativeLineFrame.SelectedColor = objSimple.ColorCandleNegativeLineFrame;
            this.colorCandleNegativeLineFill.SelectedColor = objSimple.ColorCandleNegativeLineFill;
            this.colorCandleConcurrentLine.SelectedColor = objSimple.ColorCandleConcurrentLine;
        }

        /// <summary>
        /// Reads each color panel's BackColor and each check box's state, then stores
        /// VisibleChartHeikinAshi; objSimple must not be null.
        /// </summary>
        public void saveDataToObject(cChartHeikinAshi objSimple)
        {
            objSimple.ToggCandlePositiveLineFill = this.cbxCandlePositiveLineFill.Checked;
            objSimple.ToggCandleNegativeLineFill = this.cbxCandleNegativeLineFill.Checked;
            objSimple.ColorCandlePositiveLineFrame = this.colorCandlePositiveLineFrame.BackColor;
            objSimple.ColorCandlePositiveLineFill = this.colorCandlePositiveLineFill.BackColor;
            objSimple.ColorCandleNegativeLineFrame = this.colorCandleNegativeLineFrame.BackColor;
            objSimple.ColorCandleNegativeLineFill = this.colorCandleNegativeLineFill.BackColor;
            objSimple.ColorCandleConcurrentLine = this.colorCandleConcurrentLine.BackColor;
            objSimple.VisibleChartHeikinAshi = this.VisibleChartHeikinAshi;
        }
        #endregion

        /// <summary>
        /// The components container is checked for null before it is disposed; the child controls
        /// are left to the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on the group box and on this control while the children are added and
        /// placed, then resumes it so layout runs once at the end; the group box is docked to fill
        /// the 360x138 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new CustomGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.colorCandleConcurrentLine = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorCandleNegativeLineFill = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorCandlePositiveLineFill = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorCandleNegativeLineFrame = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorCandlePositiveLineFrame = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.cbxCandlePositiveLineFill = new CustomCheckbox();
            this.cbxCandleNegativeLineFill = new CustomCheckbox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.Black;
            this.groupBox1.BorderSize = 1;
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.colorCandleConcurrentLine);
            this.groupBox1.Controls.Add(this.colorCandleNegativeLineFill);
            this.groupBox1.Controls.Add(this.colorCandlePositiveLineFill);
            this.groupBox1.Controls.Add(this.colorCandleNegativeLineFrame);
            this.groupBox1.Controls.Add(this.colorCandlePositiveLineFrame);
            this.groupBox1.Controls.Add(this.cbxCandlePositiveLineFill);
            this.groupBox1.Controls.Add(this.cbxCandleNegativeLineFill);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 138);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "묭툡횕궃";
            this.groupBox1.TextColor = System.Drawing.Color.White;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "ZLa훯챨차촥환쨉";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "Z츚횆쨍쨔홋쨍";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "Z훯횚횆쨍쨔홋쨍";
            // 
            // colorCandleConcurrentLine
            // 
            this.colorCandleConcurrentLine.BackColor = System.Drawing.Color.Black;
            this.colorCandleConcurrentLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorCandleConcurrentLine.Location = new System.Drawing.Point(224, 102);
            this.colorCandleConcurrentLine.Name = "colorCandleConcurrentLine";
            this.colorCandleConcurrentLine.Size = new System.Drawing.Size(18, 18);
            this.colorCandleConcurrentLine.TabIndex = 10;
            // 
            // colorCandleNegativeLineFill
            // 
            this.colorCandleNegativeLineFill.BackColor = System.Drawing.Color.Black;
            this.colorCandleNegativeLineFill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorCandleNegativeLineFill.Location = new System.Drawing.Point(224, 81);
            this.colorCandleNegativeLineFill.Name = "colorCandleNegativeLineFill";
            this.colorCandleNegativeLineFill.Size = new System.Drawing.Size(18, 18);
            this.colorCandleNegativeLineFill.TabIndex = 9;
            // 
            // colorCandlePositiveLineFill
            // 
            this.colorCandlePositiveLineFill.BackColor = System.Drawing.Color.Black;
            this.colorCandlePositiveLineFill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorCandlePositiveLineFill.Location = new System.Drawing.Point(224, 41);
            this.colorCandlePositiveLineFill.Name = "colorCandlePositiveLineFill";
            this.colorCandlePositiveLineFill.Size = new System.Drawing.Size(18, 18);
            this.colorCandlePositiveLineFill.TabIndex = 7;
            // 
            // colorCandleNegativeLineFrame
            // 
            this.colorCandleNegativeLineFrame.BackColor = System.Drawing.Color.Black;
            this.colorCandleNegativeLineFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorCandleNegativeLineFrame.Location = new System.Drawing.Point(224, 61);
            this.colorCandleNegativeLineFrame.Name = "colorCandleNegativeLineFrame";
            this.colorCandleNegativeLineFrame.Size = new System.Drawing.Size(18, 18);
            this.colorCandleNegativeLineFrame.TabIndex = 8;
            // 
            // colorCandlePositiveLineFrame
            // 
            this.colorCandlePositiveLineFrame.BackColor = System.Drawing.Color.Black;
            this.colorCandlePositiveLineFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorCandlePositiveLineFrame.Location = new System.Drawing.Point(224, 20);
            this.colorCandlePositiveLineFrame.Name = "colorCandlePositiveLineFrame";
            this.colorCandlePositiveLineFrame.Size = new System.Drawing.Size(18, 18);
            this.colorCandlePositiveLineFrame.TabIndex = 6;
            // 
            // cbxCandlePositiveLineFill
            // 
            this.cbxCandlePositiveLineFill.AutoSize = true;
            this.cbxCandlePositiveLineFill.ForeColor = System.Drawing.Color.White;
            this.cbxCandlePositiveLineFill.Location = new System.Drawing.Point(42, 42);
            this.cbxCandlePositiveLineFill.Name = "cbxCandlePositiveLineFill";
            this.cbxCandlePositiveLineFill.Size = new System.Drawing.Size(92, 16);
            this.cbxCandlePositiveLineFill.TabIndex = 0;
            this.cbxCandlePositiveLineFill.Text = "체횂쇌쩔학횖학";
            this.cbxCandlePositiveLineFill.UseVisualStyleBackColor = true;
            // 
            // cbxCandleNegativeLineFill
            // 
            this.cbxCandleNegativeLineFill.AutoSize = true;
            this.cbxCandleNegativeLineFill.ForeColor = System.Drawing.Color.White;
            this.cbxCandleNegativeLineFill.Location = new System.Drawing.Point(42, 86);
            this.cbxCandleNegativeLineFill.Name = "cbxCandleNegativeLineFill";
            this.cbxCandleNegativeLineFill.Size = new System.Drawing.Size(93, 16);
            this.cbxCandleNegativeLineFill.TabIndex = 1;
            this.cbxCandleNegativeLineFill.Text = "ZhhU훴횊횖학";
            this.cbxCandleNegativeLineFill.UseVisualStyleBackColor = true;
            // 
            // ChartHeikinAshi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.groupBox1);
            this.Name = "ChartHeikinAshi";
            this.Size = new System.Drawing.Size(360, 138);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
