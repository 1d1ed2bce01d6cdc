/*
 * Provides an editor panel for three ROC chart lines (short, mid and long term), each with an
 * on/off check box, a numeric period box, a color swatch, a line-style list and a line-width list.
 * The constructor builds the controls and hooks the style lists so that choosing one of the first
 * three styles enables that row's width list. ApplyLanguage fills the style and width lists, and
 * it has to run before loadDataFromObject, which selects list items by index from a cChartROC.
 * saveDataToObject writes the controls back to a cChartROC, running each period box's leave
 * handling before parsing its text. The period boxes remember their last non-zero entry in
 * ShortTerm, Mid and LongTerm.
 */
using Penguin.AppCode.Chart;
using Penguin.Controls.HRSFX070000;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Resources;
using Penguin.AppCode;
using System.Collections.Generic;
using Penguin.Languages;
using YCThemeManager = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.Chart
{
    public class ChartROC : VirtualChartControl
    {
        #region Variables
        /// <summary>
        /// Copied into the cChartROC by saveDataToObject. loadDataFromObject doesn't read it back,
        /// so it keeps its own value, which is false by default.
        /// </summary>
        public bool VisibleChartROC
        {
            get { return visibleChartROC; }
            set { visibleChartROC = value; }
        }
        private bool visibleChartROC = false;
        /// <summary>
        /// shortTerm, mid and longTerm hold the last non-zero text typed in each period box. The
        /// Leave handlers pass them to CommonAction.textboxLeave.
        /// </summary>
        private String shortTerm = "";
        private String mid = "";
        private String longTerm = "";

        /// <summary>
        /// Supplies every localized caption and list entry that ApplyLanguage looks up for the
        /// culture it is given.
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(HRSFX032002));

        private System.ComponentModel.IContainer components = null;
        private CustomGroupBox groupBox1;
        private ComboBox cbLongTerm;
        private ComboBox cbMidTerm;
        private ComboBox cbShortTerm;
        private ColorPanel colorLongTerm;
        private ColorPanel colorMidTerm;
        private ColorPanel colorShortTerm;
        private HRSFX032002TextBox txtLongTerm;
        private HRSFX032002TextBox txtMidTerm;
        private HRSFX032002TextBox txtShortTerm;
        private CheckBox cbxLongTerm;
        private CheckBox cbxMidTerm;
        private CheckBox cbxShortTerm;
        private LineWidthCombobox cbbLongLineWidth;
        private LineWidthCombobox cbbMidLineWidth;
        private LineWidthCombobox cbbShortLineWidth;
        #endregion
        #region Associate events to methods

        public ChartROC(string name)
        {
            InitializeComponent();
            // Seeds the remembered values from the boxes' text right after the controls are
            // created, before any TextChanged handler has stored a value.
            this.ShortTerm = this.txtShortTerm.Text;
            this.Mid = this.txtMidTerm.Text;
            this.LongTerm = this.txtLongTerm.Text;
            this.Name = name;
            // These handlers are attached here rather than in InitializeComponent. Setting
            // SelectedIndex in loadDataFromObject raises them, so each width list's enabled state
            // follows the loaded style.
            this.cbLongTerm.SelectedIndexChanged += new System.EventHandler(CbLongTerm_SelectedIndexChanged);
            this.cbMidTerm.SelectedIndexChanged += new System.EventHandler(CbMidTerm_SelectedIndexChanged);
            this.cbShortTerm.SelectedIndexChanged += new System.EventHandler(CbShortTerm_SelectedIndexChanged);
        }
        #endregion

        #region Methods

        void CbLongTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 to 2 of the six style entries enable the width list, and 3 to 5 disable
            // it. For example, loading LineLongTerm = 4 disables cbbLongLineWidth, but its
            // selected width is still saved.
            if (this.cbLongTerm.SelectedIndex < 3)
            {
                this.cbbLongLineWidth.Enabled = true;
            }
            else
            {
                this.cbbLongLineWidth.Enabled = false;
            }
        }

        void CbMidTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same 0-to-2 rule as the long-term handler, applied to the mid-term row.
            if (this.cbMidTerm.SelectedIndex < 3)
            {
                this.cbbMidLineWidth.Enabled = true;
            }
            else
            {
                this.cbbMidLineWidth.Enabled = false;
            }
        }

        void CbShortTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbShortTerm.SelectedIndex < 3)
            {
                this.cbbShortLineWidth.Enabled = true;
            }
            else
            {
                this.cbbShortLineWidth.Enabled = false;
            }
        }
        /// <summary>
        /// Changes the language
        /// </summary>
        /// <param name="info"></param>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            // Captions come from rm for the culture passed in, not from the thread's current
            // culture.
            this.groupBox1.Text = this.rm.GetString(js.bta(294442), info);
            this.cbxShortTerm.Text = this.rm.GetString(js.bta(294424), info);
            this.cbxMidTerm.Text = this.rm.GetString(js.bta(294415), info);
            this.cbxLongTerm.Text = this.rm.GetString(js.bta(294626), info);

            // All three style lists get the same six localized entries in the same order, so a
            // stored style index means the same style in every row.
            ReplaceItems(this.cbShortTerm, new object[] {
                                                              this.rm.GetString(js.bta(294614), info),
                                                               this.rm.GetString(js.bta(291684), info),
                                                               this.rm.GetString(js.bta(291671), info),
                                                               this.rm.GetString(js.bta(291640), info),
                                                               this.rm.GetString(js.bta(291628), info),
                                                               this.rm.GetString(js.bta(291602), info)});
            ReplaceItems(this.cbMidTerm, new object[] {
                                            this.rm.GetString(js.bta(294614), info),
                                                               this.rm.GetString(js.bta(291684), info),
                                                               this.rm.GetString(js.bta(291671), info),
                                                               this.rm.GetString(js.bta(291640), info),
                                                               this.rm.GetString(js.bta(291628), info),
                                                               this.rm.GetString(js.bta(291602), info)});
            ReplaceItems(this.cbLongTerm, new object[] {
                                                                this.rm.GetString(js.bta(294614), info),
                                                               this.rm.GetString(js.bta(291684), info),
                                                               this.rm.GetString(js.bta(291671), info),
                                                               this.rm.GetString(js.bta(291640), info),
                                                               this.rm.GetString(js.bta(291628), info),
                                                               this.rm.GetString(js.bta(291602), info)});


            // Widths 1 to 5 sit at indices 0 to 4, and loadDataFromObject relies on index = width
            // - 1. A single array of item instances is handed to all three width lists.
            LineWidthCombobox.LineWidthComboBoxItem[] lineWidths = new LineWidthCombobox.LineWidthComboBoxItem[]{
                new LineWidthCombobox.LineWidthComboBoxItem(1)
                ,new LineWidthCombobox.LineWidthComboBoxItem(2)
                ,new LineWidthCombobox.LineWidthComboBoxItem(3)
                ,new LineWidthCombobox.LineWidthComboBoxItem(4)
                ,new LineWidthCombobox.LineWidthComboBoxItem(5)};
            ReplaceItems(this.cbbLongLineWidth, lineWidths);
            ReplaceItems(this.cbbMidLineWidth, lineWidths);
            ReplaceItems(this.cbbShortLineWidth, lineWidths);
        }
        /// <summary>
        /// Change the theme
        /// </summary>
        /// <param name="theme"></param>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            // Colors are read from the theme manager's current data. The theme number itself only
            // goes to the base class.
            this.BackColor = YCThemeManager.getInstance().getYCinfodata().COLOR_IND_RESET_AREA;
            this.groupBox1.TextColor = YCThemeManager.getInstance().getYCinfodata().COLOR_IND_USR_NAME;
            this.cbxShortTerm.ForeColor = YCThemeManager.getInstance().getYCinfodata().COLOR_IND_USR_NAME;
            this.cbxMidTerm.ForeColor = YCThemeManager.getInstance().getYCinfodata().COLOR_IND_USR_NAME;
            this.cbxLongTerm.ForeColor = YCThemeManager.getInstance().getYCinfodata().COLOR_IND_USR_NAME;
            this.groupBox1.BorderColor = YCThemeManager.getInstance().getYCinfodata().COLOR_IND_PAT_NAME;
        }
        /// <summary>
        /// Load Data From Object
        /// </summary>
        /// <param name="objSimple"></param>
        public void loadDataFromObject(cChartROC objSimple)
        {
            this.cbxShortTerm.Checked = objSimple.ToggShortTerm;
            this.cbxMidTerm.Checked = objSimple.ToggMidTerm;
            this.cbxLongTerm.Checked = objSimple.ToggLongTerm;
            // Assigning Text raises the TextChanged handlers, which record non-zero values in
            // ShortTerm, Mid and LongTerm and cap values above CommonValue.maxValue.
            this.txtShortTerm.Text = objSimple.ParamShortTerm.ToString();
            this.txtMidTerm.Text = objSimple.ParamMidTerm.ToString();
            this.txtLongTerm.Text = objSimple.ParamLongTerm.ToString();
            this.colorShortTerm.SelectedColor = objSimple.ColorShortTerm;
            this.colorMidTerm.SelectedColor = objSimple.ColorMidTerm;
            this.colorLongTerm.SelectedColor = objSimple.ColorLongTerm;
            // Selecting by index needs ApplyLanguage to have filled the lists first, because
            // WinForms throws ArgumentOutOfRangeException for an index past the item count. Each
            // assignment also raises the matching style handler.
            this.cbShortTerm.SelectedIndex = objSimple.LineShortTerm;
            this.cbMidTerm.SelectedIndex = objSimple.LineMidTerm;
            this.cbLongTerm.SelectedIndex = objSimple.LineLongTerm;
            // Stored widths are 1-based. A width of 3 selects index 2, which is the item built
            // with 3.
            this.cbbLongLineWidth.SelectedIndex = objSimple.LineWidthLongTerm - 1;
            this.cbbMidLineWidth.SelectedIndex = objSimple.LineWidthMidTerm - 1;
            this.cbbShortLineWidth.SelectedIndex = objSimple.LineWidthShortTerm - 1;
        }
        /// <summary>
        /// Save Data To Object
        /// </summary>
        /// <param name="objSimple"></param>
        public void saveDataToObject(cChartROC objSimple)
        {
            // Runs each box's leave handling first, so a box the user never tabbed out of gets the
            // same CommonAction.textboxLeave treatment before double.Parse reads it.
            this.txtShortTerm_Leave(null, null);
            this.txtMidTerm_Leave(null, null);
            this.txtLongTerm_Leave(null, null);
            objSimple.ToggShortTerm = this.cbxShortTerm.Checked;
            objSimple.ToggMidTerm = this.cbxMidTerm.Checked;
            objSimple.ToggLongTerm = this.cbxLongTerm.Checked;
            objSimple.ParamShortTerm = double.Parse(this.txtShortTerm.Text);
            objSimple.ParamMidTerm = double.Parse(this.txtMidTerm.Text);
            objSimple.ParamLongTerm = double.Parse(this.txtLongTerm.Text);
            // Colors are read from the swatches' BackColor, while loadDataFromObject writes
            // SelectedColor.
            objSimple.ColorShortTerm = this.colorShortTerm.BackColor;
            objSimple.ColorMidTerm = this.colorMidTerm.BackColor;
            objSimple.ColorLongTerm = this.colorLongTerm.BackColor;
            objSimple.LineShortTerm = this.cbShortTerm.SelectedIndex;
            objSimple.LineMidTerm = this.cbMidTerm.SelectedIndex;
            objSimple.LineLongTerm = this.cbLongTerm.SelectedIndex;
            // The cast reads the width from the selected item itself, not from its index. It needs
            // an item selected in each width list.
            objSimple.LineWidthLongTerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbLongLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthMidTerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbMidLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthShortTerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbShortLineWidth.SelectedItem).LineWidth;
            objSimple.VisibleChartROC = this.VisibleChartROC;
        }

        /// <summary>
        /// Shared key filter: InitializeComponent wires this handler to all three period boxes, not
        /// only the long-term one.
        /// </summary>
        private void txtLongTerm_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonAction.insertNumber(sender, e);
        }

        public String ShortTerm
        {
            get { return shortTerm; }
            set { shortTerm = value; }
        }
        private void txtShortTerm_Click(object sender, EventArgs e)
        {
            // Selecting the whole text on click lets a new period replace the old one in a single
            // entry.
            this.txtShortTerm.SelectAll();
        }

        public String Mid
        {
            get { return mid; }
            set { mid = value; }
        }
        private void txtMidTerm_Click(object sender, EventArgs e)
        {
            this.txtMidTerm.SelectAll();
        }

        public String LongTerm
        {
            get { return longTerm; }
            set { longTerm = value; }
        }

        private void txtLongTerm_Click(object sender, EventArgs e)
        {
            this.txtLongTerm.SelectAll();
        }

        private void txtShortTerm_TextChanged(object sender, EventArgs e)
        {
            // An empty or zero entry isn't remembered, so ShortTerm keeps the previous non-zero
            // text.
            if (!this.txtShortTerm.Text.Equals("") && int.Parse(this.txtShortTerm.Text) != 0)
            {
                ShortTerm = this.txtShortTerm.Text;
            }
            // A value above CommonValue.maxValue is replaced by the cap. That assignment raises
            // this handler again, and the second pass records the capped text. For example, typing
            // 999 when the cap is lower leaves the cap in the box.
            if (!this.txtShortTerm.Text.Equals("") && (int.Parse(this.txtShortTerm.Text) > CommonValue.maxValue))
            {
                this.txtShortTerm.Text = CommonValue.maxValue.ToString();
            }
        }

        private void txtMidTerm_TextChanged(object sender, EventArgs e)
        {
            // Same remember-and-cap rule as the short-term box.
            if (!this.txtMidTerm.Text.Equals("") && int.Parse(this.txtMidTerm.Text) != 0)
            {
                Mid = this.txtMidTerm.Text;
            }
            if (!this.txtMidTerm.Text.Equals("") && (int.Parse(this.txtMidTerm.Text) > CommonValue.maxValue))
            {
                this.txtMidTerm.Text = CommonValue.maxValue.ToString();
            }
        }

        private void txtLongTerm_TextChanged(object sender, EventArgs e)
        {
            // Same remember-and-cap rule as the short-term box.
            if (!this.txtLongTerm.Text.Equals("") && int.Parse(this.txtLongTerm.Text) != 0)
            {
                LongTerm = this.txtLongTerm.Text;
            }
            if (!this.txtLongTerm.Text.Equals("") && (int.Parse(this.txtLongTerm.Text) > CommonValue.maxValue))
            {
                this.txtLongTerm.Text = CommonValue.maxValue.ToString();
            }
        }

        private void txtShortTerm_Leave(object sender, EventArgs e)
        {
            // Passes the box and its last remembered non-zero text to CommonAction.textboxLeave.
            // saveDataToObject also calls this directly with null arguments.
            CommonAction.textboxLeave(this.txtShortTerm, ShortTerm);
        }

        private void txtMidTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(this.txtMidTerm, Mid);
        }

        private void txtLongTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(this.txtLongTerm, LongTerm);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, then lets the base
            // class release the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three rows, short term at the top, mid term in the middle and long term at the
        /// bottom. Each row holds a check box, a period box limited to three characters, a swatch,
        /// a style list and a width list. Tab order runs 0-2, 3-5 and 6-8 across the rows, and all
        /// three width lists share TabIndex 9. The style and width lists stay empty until
        /// ApplyLanguage fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new CustomGroupBox();
            this.cbLongTerm = new ComboBox();
            this.cbMidTerm = new ComboBox();
            this.cbShortTerm = new ComboBox();
            this.colorLongTerm = new ColorPanel();
            this.colorMidTerm = new ColorPanel();
            this.colorShortTerm = new ColorPanel();
            this.txtLongTerm = new HRSFX032002TextBox();
            this.txtMidTerm = new HRSFX032002TextBox();
            this.txtShortTerm = new HRSFX032002TextBox();
            this.cbxLongTerm = new CustomCheckbox();
            this.cbxMidTerm = new CustomCheckbox();
            this.cbxShortTerm = new CustomCheckbox();
            this.cbbLongLineWidth = new LineWidthCombobox();
            this.cbbMidLineWidth = new LineWidthCombobox();
            this.cbbShortLineWidth = new LineWidthCombobox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.BorderColor = Color.Black;
            this.groupBox1.BorderSize = 1;
            this.groupBox1.Controls.Add(this.cbbShortLineWidth);
            this.groupBox1.Controls.Add(this.cbbMidLineWidth);
            this.groupBox1.Controls.Add(this.cbbLongLineWidth);
            this.groupBox1.Controls.Add(this.cbLongTerm);
            this.groupBox1.Controls.Add(this.cbMidTerm);
            this.groupBox1.Controls.Add(this.cbShortTerm);
            this.groupBox1.Controls.Add(this.colorLongTerm);
            this.groupBox1.Controls.Add(this.colorMidTerm);
            this.groupBox1.Controls.Add(this.colorShortTerm);
            this.groupBox1.Controls.Add(this.txtLongTerm);
            this.groupBox1.Controls.Add(this.txtMidTerm);
            this.groupBox1.Controls.Add(this.txtShortTerm);
            this.groupBox1.Controls.Add(this.cbxLongTerm);
            this.groupBox1.Controls.Add(this.cbxMidTerm);
            this.groupBox1.Controls.Add(this.cbxShortTerm);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.ForeColor = Color.White;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = js.bta(291792);
            this.groupBox1.Size = new Size(420, 84);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = js.bta(291802);
            this.groupBox1.TextColor = Color.White;
            //
            // cbbShortLineWidth
            //
            this.cbbShortLineWidth.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbbShortLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbShortLineWidth.DropDownWidth = 83;
            this.cbbShortLineWidth.FormattingEnabled = true;
            this.cbbShortLineWidth.Location = new Point(330, 14);
            this.cbbShortLineWidth.Name = js.bta(291806);
            this.cbbShortLineWidth.Size = new Size(83, 21);
            this.cbbShortLineWidth.TabIndex = 9;
            //
            // cbbMidLineWidth
            //
            this.cbbMidLineWidth.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbbMidLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbMidLineWidth.DropDownWidth = 83;
            this.cbbMidLineWidth.FormattingEnabled = true;
            this.cbbMidLineWidth.Location = new Point(330, 35);
            this.cbbMidLineWidth.Name = js.bta(291760);
            this.cbbMidLineWidth.Size = new Size(83, 21);
            this.cbbMidLineWidth.TabIndex = 9;
            //
            // cbbLongLineWidth
            //
            this.cbbLongLineWidth.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbbLongLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbLongLineWidth.DropDownWidth = 83;
            this.cbbLongLineWidth.FormattingEnabled = true;
            this.cbbLongLineWidth.Location = new Point(330, 56);
            this.cbbLongLineWidth.Name = js.bta(291757);
            this.cbbLongLineWidth.Size = new Size(83, 21);
            this.cbbLongLineWidth.TabIndex = 9;
            //
            // cbLongTerm
            //
            this.cbLongTerm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLongTerm.FormattingEnabled = true;
            this.cbLongTerm.Location = new Point(246, 56);
            this.cbLongTerm.Name = js.bta(291723);
            this.cbLongTerm.Size = new Size(83, 20);
            this.cbLongTerm.TabIndex = 8;
            //
            // cbMidTerm
            //
            this.cbMidTerm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMidTerm.FormattingEnabled = true;
            this.cbMidTerm.Location = new Point(246, 35);
            this.cbMidTerm.Name = js.bta(291446);
            this.cbMidTerm.Size = new Size(83, 20);
            this.cbMidTerm.TabIndex = 5;
            //
            // cbShortTerm
            //
            this.cbShortTerm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbShortTerm.FormattingEnabled = true;
            this.cbShortTerm.Location = new Point(246, 14);
            this.cbShortTerm.Name = js.bta(291411);
            this.cbShortTerm.Size = new Size(83, 20);
            this.cbShortTerm.TabIndex = 2;
            //
            // colorLongTerm
            //
            this.colorLongTerm.BackColor = Color.Black;
            this.colorLongTerm.BorderStyle = BorderStyle.FixedSingle;
            this.colorLongTerm.Location = new Point(222, 58);
            this.colorLongTerm.Name = js.bta(292733);
            this.colorLongTerm.Size = new Size(18, 18);
            this.colorLongTerm.TabIndex = 2;
            //
            // colorMidTerm
            //
            this.colorMidTerm.BackColor = Color.Black;
            this.colorMidTerm.BorderStyle = BorderStyle.FixedSingle;
            this.colorMidTerm.Location = new Point(222, 36);
            this.colorMidTerm.Name = js.bta(292715);
            this.colorMidTerm.Size = new Size(18, 18);
            this.colorMidTerm.TabIndex = 2;
            //
            // colorShortTerm
            //
            this.colorShortTerm.BackColor = Color.Black;
            this.colorShortTerm.BorderStyle = BorderStyle.FixedSingle;
            this.colorShortTerm.Location = new Point(222, 15);
            this.colorShortTerm.Name = js.bta(292679);
            this.colorShortTerm.Size = new Size(18, 18);
            this.colorShortTerm.TabIndex = 2;
            //
            // txtLongTerm
            //
            this.txtLongTerm.Location = new Point(146, 58);
            this.txtLongTerm.MaxLength = 3;
            this.txtLongTerm.Name = js.bta(292662);
            this.txtLongTerm.Size = new Size(70, 19);
            this.txtLongTerm.TabIndex = 7;
            this.txtLongTerm.TextAlign = HorizontalAlignment.Right;
            this.txtLongTerm.TextChanged += new System.EventHandler(this.txtLongTerm_TextChanged);
            this.txtLongTerm.Click += new System.EventHandler(this.txtLongTerm_Click);
            this.txtLongTerm.Leave += new System.EventHandler(this.txtLongTerm_Leave);
            this.txtLongTerm.KeyPress += new KeyPressEventHandler(this.txtLongTerm_KeyPress);
            //
            // txtMidTerm
            //
            this.txtMidTerm.Location = new Point(146, 36);
            this.txtMidTerm.MaxLength = 3;
            this.txtMidTerm.Name = js.bta(292642);
            this.txtMidTerm.Size = new Size(70, 19);
            this.txtMidTerm.TabIndex = 4;
            this.txtMidTerm.TextAlign = HorizontalAlignment.Right;
            this.txtMidTerm.TextChanged += new System.EventHandler(this.txtMidTerm_TextChanged);
            this.txtMidTerm.Click += new System.EventHandler(this.txtMidTerm_Click);
            this.txtMidTerm.Leave += new System.EventHandler(this.txtMidTerm_Leave);
            this.txtMidTerm.KeyPress += new KeyPressEventHandler(this.txtLongTerm_KeyPress);
            //
            // txtShortTerm
            //
            this.txtShortTerm.Location = new Point(146, 15);
            this.txtShortTerm.MaxLength = 3;
            this.txtShortTerm.Name = js.bta(292653);
            this.txtShortTerm.Size = new Size(70, 19);
            this.txtShortTerm.TabIndex = 1;
            this.txtShortTerm.TextAlign = HorizontalAlignment.Right;
            this.txtShortTerm.TextChanged += new System.EventHandler(this.txtShortTerm_TextChanged);
            this.txtShortTerm.Click += new System.EventHandler(this.txtShortTerm_Click);
            this.txtShortTerm.Leave += new System.EventHandler(this.txtShortTerm_Leave);
            this.txtShortTerm.KeyPress += new KeyPressEventHandler(this.txtLongTerm_KeyPress);
            //
            // cbxLongTerm
            //
            this.cbxLongTerm.AutoSize = true;
            this.cbxLongTerm.ForeColor = Color.White;
            this.cbxLongTerm.Location = new Point(40, 61);
            this.cbxLongTerm.Name = js.bta(292636);
            this.cbxLongTerm.Size = new Size(72, 16);
            this.cbxLongTerm.TabIndex = 6;
            this.cbxLongTerm.Text = js.bta(292850);
            this.cbxLongTerm.UseVisualStyleBackColor = true;
            //
            // cbxMidTerm
            //
            this.cbxMidTerm.AutoSize = true;
            this.cbxMidTerm.ForeColor = Color.White;
            this.cbxMidTerm.Location = new Point(40, 39);
            this.cbxMidTerm.Name = js.bta(292843);
            this.cbxMidTerm.Size = new Size(69, 16);
            this.cbxMidTerm.TabIndex = 3;
            this.cbxMidTerm.Text = js.bta(292822);
            this.cbxMidTerm.UseVisualStyleBackColor = true;
            //
            // cbxShortTerm
            //
            this.cbxShortTerm.AutoSize = true;
            this.cbxShortTerm.ForeColor = Color.White;
            this.cbxShortTerm.Location = new Point(40, 17);
            this.cbxShortTerm.Name = js.bta(292809);
            this.cbxShortTerm.Size = new Size(77, 16);
            this.cbxShortTerm.TabIndex = 0;
            this.cbxShortTerm.Text = js.bta(292768);
            this.cbxShortTerm.UseVisualStyleBackColor = true;
            //
            // ChartROC
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.SteelBlue;
            this.Controls.Add(this.groupBox1);
            this.Name = js.bta(292757);
            this.Size = new Size(420, 84);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
    #endregion
}
