/*
 * A settings row made of three side-by-side bars: a label with the item's name, a color swatch
 * centered in the middle bar, and a drop-down list. SettingItemText keeps the full name. On Load,
 * the row measures that name in the label font to get its pixel width and an average width per
 * character. Each time the first bar is resized, these measurements decide whether the label shows
 * the full name, a shortened name ending in "..", or only "..". ShowComboBox must be set before
 * Load, because only the Load handler reads it.
 */
namespace Penguin.Controls.Chart
{
    using ColorPanel = Penguin.Controls.HRSFX070000.ColorPanel;
    using AppCode;
    using AppCode.Data;
    using AppCode.Data.Setting;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class RowPanelChartSetting : UserControl
    {
        private bool m_ShowComboBox;
        private Color commonTextColor;
        private IContainer components;
        private MyPanelBar myPanelBar1;
        private MyPanelBar myPanelBar2;
        private MyPanelBar myPanelBar3;
        private ColorPanel colorPanel;
        private Label lbChartSettingItem;
        private ComboBox comboBox;

        public string SettingItemText
        {
            get
            {
                return this.lbChartSettingItem.Text;
            }
            set
            {
                // The full text is also kept in m_Text, so that shortening on resize always starts
                // from the whole name and not from the label's already shortened text.
                this.lbChartSettingItem.Text = (this.m_Text = value);
            }
        }

        public Color ColorPanel
        {
            get
            {
                return this.colorPanel.SelectedColor;
            }
            set
            {
                this.colorPanel.SelectedColor = value;
            }
        }

        public ComboBox ComboBoxForRow
        {
            get
            {
                return this.comboBox;
            }
        }

        public Color BorderRight
        {
            set
            {
                this.myPanelBar1.BorderRight = value;
                this.myPanelBar2.BorderRight = value;
            }
        }

        public bool ShowComboBox
        {
            set
            {
                this.m_ShowComboBox = value;
            }
        }

        private string m_Text = "--";
        /// <summary>
        /// These defaults apply until Load measures the text; a value of -1 below means that width
        /// has not been measured yet.
        /// </summary>
        private int m_TextWidth = 0x26;
        private int m_CharWidth = 5;
        public int m_LabelWidth = -1;
        private int m_Padding = -1;

        public RowPanelChartSetting()
        {
            this.InitColorSetting();
            this.InitializeComponent();
            this.DoubleBuffered = true;
            // Double buffering together with ResizeRedraw repaints the whole row on each resize
            // without flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.colorPanel.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().ColorBorder;
        }

        private void InitColorSetting()
        {
            this.commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
        }

        private void SetThemes()
        {
            this.lbChartSettingItem.Font = Penguin.AppCode.ThemeManager.GetInstance().Font;
            this.lbChartSettingItem.ForeColor = this.commonTextColor;
            // Centers the swatch in the middle bar: a 93x25 bar and a 20x20 swatch give (46-10,
            // 12-10) = (36, 2).
            this.colorPanel.Location = new Point((this.myPanelBar2.Width / 2) - (this.colorPanel.Width / 2), (this.myPanelBar2.Height / 2) - (this.colorPanel.Height / 2));
        }

        private void RowPanelChartSetting_Loaded(object sender, EventArgs e)
        {
            this.comboBox.Visible = this.m_ShowComboBox;
            this.SetThemes();
            // SetThemes runs first, so the measurement uses the theme font that the label will
            // actually draw with.
            SizeF sizef = (SizeF)TextRenderer.MeasureText(this.m_Text, this.lbChartSettingItem.Font);
            // Padding is the part of the bar the label does not cover; with the designer sizes
            // this is 195 - 185 = 10.
            this.m_Padding = this.myPanelBar1.Width - this.lbChartSettingItem.Width;
            this.m_TextWidth = (int)sizef.Width;
            // m_Text must be non-empty here, because its length is the divisor; the result is
            // rounded down.
            this.m_CharWidth = this.m_TextWidth / this.m_Text.Length;
            this.m_LabelWidth = this.myPanelBar1.Width - this.m_Padding;
            this.lbChartSettingItem.Text = this.m_Text;
        }

        private void myPanelBar1_Resize(object sender, EventArgs e)
        {
            // Covers a resize that arrives before Load by taking the padding from the current
            // sizes.
            if (this.m_LabelWidth == -1 || this.m_Padding == -1)
            {
                this.m_Padding = this.myPanelBar1.Width - this.lbChartSettingItem.Width;
                this.m_LabelWidth = this.myPanelBar1.Width - this.m_Padding;
            }
            // If the label has no room left beyond the padding, it shows only the ellipsis.
            if (this.lbChartSettingItem.Width <= this.m_Padding)
            {
                this.lbChartSettingItem.Text = "..";
            }
            else if (this.m_TextWidth + this.m_Padding > this.myPanelBar1.Width)
            {
                // Characters to drop are the overflow pixels divided by the average character
                // width, rounded up. For example, a width of 120 in a 100-wide bar with padding 10
                // and 6 px per character gives 30/6 = 5. The 1E-10 lifts an exact quotient, so
                // ceil gives 6.
                int num = (int)Math.Ceiling((((double)(this.m_TextWidth - (this.myPanelBar1.Width - this.m_Padding))) / ((double)this.m_CharWidth)) + 1E-10);
                // If more characters would be dropped than the name has, the label keeps whatever
                // text it showed before.
                if ((this.m_Text.Length - num) >= 0)
                {
                    string str = this.m_Text.Substring(0, this.m_Text.Length - num);
                    str = str + "..";
                    this.lbChartSettingItem.Width = this.myPanelBar1.Width;
                    this.lbChartSettingItem.Text = str;
                }
            }
            else
            {
                // When the name fits again, the full text is restored.
                this.lbChartSettingItem.Text = this.m_Text;
            }
        }

        private void Row_Paint(object sender, PaintEventArgs e)
        {
            using (Brush brush = new SolidBrush(this.BackColor))
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                Rectangle displayRectangle = this.DisplayRectangle;
                e.Graphics.FillRectangle(brush, displayRectangle.Top, displayRectangle.Left, displayRectangle.Width, displayRectangle.Height);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.myPanelBar3 = new MyPanelBar();
            this.comboBox = new ComboBox();
            this.myPanelBar2 = new MyPanelBar();
            this.colorPanel = new ColorPanel();
            this.myPanelBar1 = new MyPanelBar();
            this.lbChartSettingItem = new Label();
            this.myPanelBar3.SuspendLayout();
            this.myPanelBar2.SuspendLayout();
            this.myPanelBar1.SuspendLayout();
            base.SuspendLayout();
            this.myPanelBar3.Controls.Add(this.comboBox);
            this.myPanelBar3.Location = new Point(0x120, 0);
            this.myPanelBar3.Name = "myPanelBar3";
            this.myPanelBar3.Selected = false;
            this.myPanelBar3.Size = new Size(0x5f, 0x19);
            this.myPanelBar3.TabIndex = 2;
            this.myPanelBar3.Tag = "NOT_TRANSLATE";
            this.comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new Point(1, 2);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new Size(0x5d, 0x15);
            this.comboBox.TabIndex = 0;
            this.comboBox.Tag = Penguin.Languages.SYLENEX051000.btnClose_ToolTip;
            this.myPanelBar2.Controls.Add(this.colorPanel);
            this.myPanelBar2.Location = new Point(0xc3, 0);
            this.myPanelBar2.Name = "myPanelBar2";
            this.myPanelBar2.Selected = false;
            this.myPanelBar2.Size = new Size(0x5d, 0x19);
            this.myPanelBar2.TabIndex = 1;
            this.myPanelBar2.Tag = "Setting";
            this.colorPanel.Anchor = AnchorStyles.None;
            this.colorPanel.BackColor = Color.Black;
            this.colorPanel.Location = new Point(0x24, 2);
            this.colorPanel.MaximumSize = new Size(20, 20);
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.PreventUpdate = false;
            this.colorPanel.SelectedColor = Color.Black;
            this.colorPanel.Size = new Size(20, 20);
            this.colorPanel.TabIndex = 0;
            this.myPanelBar1.Controls.Add(this.lbChartSettingItem);
            this.myPanelBar1.Location = new Point(0, 0);
            this.myPanelBar1.Name = "myPanelBar1";
            this.myPanelBar1.Selected = false;
            this.myPanelBar1.Size = new Size(0xc3, 0x19);
            this.myPanelBar1.TabIndex = 0;
            this.myPanelBar1.Tag = "RowBorder_MainSett";
            this.myPanelBar1.Resize += new EventHandler(this.myPanelBar1_Resize);
            this.lbChartSettingItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbChartSettingItem.Location = new Point(2, 1);
            this.lbChartSettingItem.Name = "lbChartSettingItem";
            this.lbChartSettingItem.Size = new Size(0xb9, 0x16);
            this.lbChartSettingItem.TabIndex = 0;
            this.lbChartSettingItem.Text = "asdf";
            this.lbChartSettingItem.TextAlign = ContentAlignment.MiddleLeft;
            this.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.myPanelBar3);
            base.Controls.Add(this.myPanelBar2);
            base.Controls.Add(this.myPanelBar1);
            base.Name = "RowPanelChartSetting";
            base.Size = new Size(0x181, 0x19);
            base.Load += new EventHandler(this.RowPanelChartSetting_Loaded);
            base.Paint += new PaintEventHandler(this.Row_Paint);
            this.myPanelBar3.ResumeLayout(false);
            this.myPanelBar2.ResumeLayout(false);
            this.myPanelBar1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
