/*
 * A WinForms user control edits three deviation-rate lines (short, mid and long term), each with
 * an on/off check box, a numeric period box, a color panel, a line-style combo and a line-width
 * combo. loadDataFromObject copies a cChartRateOfDeviation into these controls, and
 * saveDataToObject copies them back. The combo items are filled only by ApplyLanguage in this
 * class, so it must run before loadDataFromObject, because setting SelectedIndex on an empty combo
 * throws. Each period box remembers its last nonzero text and hands it to
 * CommonAction.textboxLeave when focus leaves.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Theme = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.Chart
{

    using SYLENEX032002TextBox = Penguin.Controls.Chart.HRSFX032002TextBox;
    /// <summary>
    /// Settings panel hosted as a VirtualChartControl; it overrides ApplyLanguage and ApplyTheme
    /// and calls the base versions first.
    /// </summary>
    public class ChartRateOfDeviation : VirtualChartControl
    {
        /// <summary>
        /// Backing flag that no control here displays; saveDataToObject copies it to the settings
        /// object, but loadDataFromObject does not read it back, so callers set it directly.
        /// </summary>
        private bool visibleChartRateOfDeviation;

        public bool VisibleChartRateOfDeviation
        {
            get { return visibleChartRateOfDeviation; }
            set { visibleChartRateOfDeviation = value; }
        }

        /// <summary>
        /// Resource lookups for captions and combo entries; ApplyLanguage passes the requested
        /// culture to every GetString call.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.SYLENEX032002));

        /// <summary>
        /// Captures the text the designer left in each period box as the first remembered value,
        /// before the user can type. The line-style handlers are wired here rather than in
        /// InitializeComponent.
        /// </summary>
        public ChartRateOfDeviation(string name)
        {
            InitializeComponent();
            ShortTem = this.txtShortTerm.Text;
            Mid = this.txtMidTerm.Text;
            LongTerm = this.txtLongTerm.Text;
            this.Name = name;
            this.cbLongTerm.SelectedIndexChanged += new EventHandler(CbLongTerm_SelectedIndexChanged);
            this.cbMidTerm.SelectedIndexChanged += new EventHandler(CbMidTerm_SelectedIndexChanged);
            this.cbShortTerm.SelectedIndexChanged += new EventHandler(CbShortTerm_SelectedIndexChanged);
        }

        /// <summary>
        /// A line width applies only to the first three of the six line styles, so indexes 3, 4 and
        /// 5 disable the width combo. An index of -1 (nothing selected) also passes the &lt; 3 test
        /// and enables it.
        /// </summary>
        private void CbLongTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbLongTerm.SelectedIndex < 3)
                cbbLongLineWidth.Enabled = true;
            else
                cbbLongLineWidth.Enabled = false;
        }

        /// <summary>
        /// Same rule as the long-term handler, applied to the mid-term row.
        /// </summary>
        private void CbMidTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMidTerm.SelectedIndex < 3)
                cbbMidLineWidth.Enabled = true;
            else
                cbbMidLineWidth.Enabled = false;
        }

        /// <summary>
        /// Same rule as the long-term handler, applied to the short-term row.
        /// </summary>
        private void CbShortTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbShortTerm.SelectedIndex < 3)
                cbbShortLineWidth.Enabled = true;
            else
                cbbShortLineWidth.Enabled = false;
        }

        /// <summary>
        /// Sets the text in this control to be the values in a constant defined in a resource file
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            // Base language handling runs first, then this panel's captions and combo lists are
            // rebuilt from resource keys.
            base.ApplyLanguage(info);
            this.groupBox1.Text = rm.GetString("GC000050", info);
            cbxShortTerm.Text = rm.GetString("GC000054", info);
            cbxMidTerm.Text = rm.GetString("GC000030", info);
            cbxLongTerm.Text = rm.GetString("GC000101", info);
            // All three style combos get the same six keys in the same order, so a stored style
            // index means the same style on every row.
            ReplaceItems(this.cbShortTerm, new object[] {
            this.rm.GetString("GC000017", info),
            this.rm.GetString("GC000018", info),
            this.rm.GetString("GC000019", info),
            this.rm.GetString("GC000020", info),
            this.rm.GetString("GC000021", info),
            this.rm.GetString("GC000022", info)});
            ReplaceItems(this.cbMidTerm, new object[] {
            this.rm.GetString("GC000017", info),
            this.rm.GetString("GC000018", info),
            this.rm.GetString("GC000019", info),
            this.rm.GetString("GC000020", info),
            this.rm.GetString("GC000021", info),
            this.rm.GetString("GC000022", info)});
            ReplaceItems(this.cbLongTerm, new object[] {
            this.rm.GetString("GC000017", info),
            this.rm.GetString("GC000018", info),
            this.rm.GetString("GC000019", info),
            this.rm.GetString("GC000020", info),
            this.rm.GetString("GC000021", info),
            this.rm.GetString("GC000022", info)});

            // Width n sits at index n - 1; loadDataFromObject depends on this when it subtracts 1,
            // so width 3 selects index 2. The one array, with the same item instances, is shared
            // by all three width combos.
            LineWidthCombobox.LineWidthComboBoxItem[] arrLine = new LineWidthCombobox.LineWidthComboBoxItem[]{
            new LineWidthCombobox.LineWidthComboBoxItem(1),
            new LineWidthCombobox.LineWidthComboBoxItem(2),
            new LineWidthCombobox.LineWidthComboBoxItem(3),
            new LineWidthCombobox.LineWidthComboBoxItem(4),
            new LineWidthCombobox.LineWidthComboBoxItem(5)};

            ReplaceItems(this.cbbLongLineWidth, arrLine);
            ReplaceItems(this.cbbMidLineWidth, arrLine);
            ReplaceItems(this.cbbShortLineWidth, arrLine);
        }

        /// <summary>
        /// Apply theme
        /// </summary>
        /// <param name="theme">Theme ID</param>
        public override void ApplyTheme(int theme)
        {
            // The theme is looked up again for each property instead of being cached in a local.
            base.ApplyTheme(theme);
            this.BackColor = Theme.GetTheme().ButtonBackColor;
            groupBox1.TextColor = Theme.GetTheme().TextAndArrow;
            cbxShortTerm.ForeColor = Theme.GetTheme().TextAndArrow;
            cbxMidTerm.ForeColor = Theme.GetTheme().TextAndArrow;
            cbxLongTerm.ForeColor = Theme.GetTheme().TextAndArrow;
            groupBox1.BorderColor = Theme.GetTheme().ButtonTextColor;
        }

        /// <summary>
        /// Load data from Object
        /// </summary>
        /// <param name="objSimple">C# Simple object</param>
        public void loadDataFromObject(Penguin.AppCode.Chart.cChartRateOfDeviation objSimple)
        {
            // Setting the text boxes below raises TextChanged, so the remembered period values are
            // updated as a side effect of loading.
            cbxShortTerm.Checked = objSimple.ToggShortTerm;
            cbxMidTerm.Checked = objSimple.ToggMidTerm;
            cbxLongTerm.Checked = objSimple.ToggLongTerm;

            this.txtShortTerm.Text = objSimple.ParamShortTerm.ToString();
            this.txtMidTerm.Text = objSimple.ParamMidTerm.ToString();
            this.txtLongTerm.Text = objSimple.ParamLongTerm.ToString();

            colorShortTerm.SelectedColor = objSimple.ColorShortTerm;
            colorMidTerm.SelectedColor = objSimple.ColorMidTerm;
            colorLongTerm.SelectedColor = objSimple.ColorLongTerm;

            // Setting a style index raises SelectedIndexChanged, which enables or disables the
            // matching width combo to fit the loaded style.
            cbShortTerm.SelectedIndex = objSimple.LineShortTerm;
            cbMidTerm.SelectedIndex = objSimple.LineMidTerm;
            cbLongTerm.SelectedIndex = objSimple.LineLongTerm;

            // Stored widths are 1 to 5 and map to indexes 0 to 4; a width outside that range
            // throws ArgumentOutOfRangeException.
            cbbLongLineWidth.SelectedIndex = objSimple.LineWidthLongTerm - 1;
            cbbMidLineWidth.SelectedIndex = objSimple.LineWidthMidTerm - 1;
            cbbShortLineWidth.SelectedIndex = objSimple.LineWidthShortTerm - 1;
        }

        public void saveDataToObject(Penguin.AppCode.Chart.cChartRateOfDeviation objSimple)
        {
            // Runs the same Leave handling a focus change would, so each box goes through
            // CommonAction.textboxLeave with its remembered value before Double.Parse reads it. A
            // save made while a box still has focus is handled the same way.
            this.txtShortTerm_Leave(null, null);
            this.txtMidTerm_Leave(null, null);
            this.txtLongTerm_Leave(null, null);

            objSimple.ToggShortTerm = cbxShortTerm.Checked;
            objSimple.ToggMidTerm = cbxMidTerm.Checked;
            objSimple.ToggLongTerm = cbxLongTerm.Checked;

            objSimple.ParamShortTerm = Double.Parse(txtShortTerm.Text);
            objSimple.ParamMidTerm = Double.Parse(txtMidTerm.Text);
            objSimple.ParamLongTerm = Double.Parse(txtLongTerm.Text);

            // Colors are read back from each panel's BackColor.
            objSimple.ColorShortTerm = colorShortTerm.BackColor;
            objSimple.ColorMidTerm = colorMidTerm.BackColor;
            objSimple.ColorLongTerm = colorLongTerm.BackColor;

            // Style indexes are saved as they are, matching the index written by
            // loadDataFromObject.
            objSimple.LineShortTerm = cbShortTerm.SelectedIndex;
            objSimple.LineMidTerm = cbMidTerm.SelectedIndex;
            objSimple.LineLongTerm = cbLongTerm.SelectedIndex;

            // Widths come from the selected item's LineWidth rather than the index. With no item
            // selected, SelectedItem is null and reading LineWidth throws.
            objSimple.LineWidthLongTerm = ((LineWidthCombobox.LineWidthComboBoxItem)cbbLongLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthMidTerm = ((LineWidthCombobox.LineWidthComboBoxItem)cbbMidLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthShortTerm = ((LineWidthCombobox.LineWidthComboBoxItem)cbbShortLineWidth.SelectedItem).LineWidth;
            objSimple.VisibleChartRateOfDeviation = VisibleChartRateOfDeviation;
        }

        /// <summary>
        /// The designer wires this one handler to all three period boxes; CommonAction.insertNumber
        /// decides which key presses are accepted.
        /// </summary>
        private void txtLongTerm_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonAction.insertNumber(sender, e);
        }

        /// <summary>
        /// Last nonzero text typed into the short-term box; txtShortTerm_Leave passes it to
        /// CommonAction.textboxLeave.
        /// </summary>
        private String shortTem;

        public String ShortTem
        {
            get { return shortTem; }
            set { shortTem = value; }
        }

        /// <summary>
        /// Selecting all text on click lets the next keystroke replace the whole value.
        /// </summary>
        private void txtShortTerm_Click(object sender, EventArgs e)
        {
            this.txtShortTerm.SelectAll();
        }

        private String mid;

        public String Mid
        {
            get { return mid; }
            set { mid = value; }
        }

        private void txtMidTerm_Click(object sender, EventArgs e)
        {
            this.txtMidTerm.SelectAll();
        }

        private String longTerm;

        public String LongTerm
        {
            get { return longTerm; }
            set { longTerm = value; }
        }

        private void txtLongTerm_Click(object sender, EventArgs e)
        {
            this.txtLongTerm.SelectAll();
        }

        /// <summary>
        /// Empty text skips both checks. A zero is not remembered, so typing "0" after "25" keeps
        /// "25" as the remembered value. A value above CommonValue.maxValue is rewritten to the
        /// cap, which raises TextChanged again and then remembers the capped text.
        /// </summary>
        private void txtShortTerm_TextChanged(object sender, EventArgs e)
        {
            if (txtShortTerm.Text != "" && int.Parse(txtShortTerm.Text) != 0)
            {
                ShortTem = txtShortTerm.Text;
            }
            if (txtShortTerm.Text != "" && int.Parse(txtShortTerm.Text) > CommonValue.maxValue)
            {
                txtShortTerm.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Same remember-and-cap logic as the short-term box, for the mid-term box.
        /// </summary>
        private void txtMidTerm_TextChanged(object sender, EventArgs e)
        {
            if (txtMidTerm.Text != "" && int.Parse(txtMidTerm.Text) != 0)
            {
                Mid = txtMidTerm.Text;
            }
            if (txtMidTerm.Text != "" && int.Parse(txtMidTerm.Text) > CommonValue.maxValue)
            {
                txtMidTerm.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Same remember-and-cap logic as the short-term box, for the long-term box.
        /// </summary>
        private void txtLongTerm_TextChanged(object sender, EventArgs e)
        {
            if (txtLongTerm.Text != "" && int.Parse(txtLongTerm.Text) != 0)
            {
                LongTerm = txtLongTerm.Text;
            }
            if (txtLongTerm.Text != "" && int.Parse(txtLongTerm.Text) > CommonValue.maxValue)
            {
                txtLongTerm.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Passes the backing field, which holds the same value as the ShortTem property.
        /// </summary>
        private void txtShortTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtShortTerm, shortTem);
        }

        private void txtMidTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtMidTerm, mid);
        }

        private void txtLongTerm_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtLongTerm, longTerm);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components created through the designer container are disposed here; the child
            // controls are released by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new CustomGroupBox();
            this.cbLongTerm = new System.Windows.Forms.ComboBox();
            this.cbMidTerm = new System.Windows.Forms.ComboBox();
            this.cbShortTerm = new System.Windows.Forms.ComboBox();
            this.colorLongTerm = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorMidTerm = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorShortTerm = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.txtLongTerm = new SYLENEX032002TextBox();
            this.txtMidTerm = new SYLENEX032002TextBox();
            this.txtShortTerm = new SYLENEX032002TextBox();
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
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.Black;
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
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 86);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "乖離率";
            this.groupBox1.TextColor = System.Drawing.Color.White;
            // 
            // cbbShortLineWidth
            // 
            this.cbbShortLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbShortLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShortLineWidth.DropDownWidth = 83;
            this.cbbShortLineWidth.FormattingEnabled = true;
            this.cbbShortLineWidth.Location = new System.Drawing.Point(330, 14);
            this.cbbShortLineWidth.Name = "cbbShortLineWidth";
            this.cbbShortLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbShortLineWidth.TabIndex = 9;
            // 
            // cbbMidLineWidth
            // 
            this.cbbMidLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbMidLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMidLineWidth.DropDownWidth = 83;
            this.cbbMidLineWidth.FormattingEnabled = true;
            this.cbbMidLineWidth.Location = new System.Drawing.Point(330, 35);
            this.cbbMidLineWidth.Name = "cbbMidLineWidth";
            this.cbbMidLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbMidLineWidth.TabIndex = 9;
            // 
            // cbbLongLineWidth
            // 
            this.cbbLongLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbLongLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLongLineWidth.DropDownWidth = 83;
            this.cbbLongLineWidth.FormattingEnabled = true;
            this.cbbLongLineWidth.Location = new System.Drawing.Point(330, 56);
            this.cbbLongLineWidth.Name = "cbbLongLineWidth";
            this.cbbLongLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbLongLineWidth.TabIndex = 9;
            // 
            // cbLongTerm
            // 
            this.cbLongTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLongTerm.FormattingEnabled = true;
            this.cbLongTerm.Location = new System.Drawing.Point(246, 56);
            this.cbLongTerm.Name = "cbLongTerm";
            this.cbLongTerm.Size = new System.Drawing.Size(83, 20);
            this.cbLongTerm.TabIndex = 8;
            // 
            // cbMidTerm
            // 
            this.cbMidTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMidTerm.FormattingEnabled = true;
            this.cbMidTerm.Location = new System.Drawing.Point(246, 35);
            this.cbMidTerm.Name = "cbMidTerm";
            this.cbMidTerm.Size = new System.Drawing.Size(83, 20);
            this.cbMidTerm.TabIndex = 5;
            // 
            // cbShortTerm
            // 
            this.cbShortTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShortTerm.FormattingEnabled = true;
            this.cbShortTerm.Location = new System.Drawing.Point(246, 14);
            this.cbShortTerm.Name = "cbShortTerm";
            this.cbShortTerm.Size = new System.Drawing.Size(83, 20);
            this.cbShortTerm.TabIndex = 2;
            // 
            // colorLongTerm
            // 
            this.colorLongTerm.BackColor = System.Drawing.Color.Black;
            this.colorLongTerm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLongTerm.Location = new System.Drawing.Point(222, 58);
            this.colorLongTerm.Name = "colorLongTerm";
            this.colorLongTerm.Size = new System.Drawing.Size(18, 18);
            this.colorLongTerm.TabIndex = 2;
            // 
            // colorMidTerm
            // 
            this.colorMidTerm.BackColor = System.Drawing.Color.Black;
            this.colorMidTerm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorMidTerm.Location = new System.Drawing.Point(222, 36);
            this.colorMidTerm.Name = "colorMidTerm";
            this.colorMidTerm.Size = new System.Drawing.Size(18, 18);
            this.colorMidTerm.TabIndex = 2;
            // 
            // colorShortTerm
            // 
            this.colorShortTerm.BackColor = System.Drawing.Color.Black;
            this.colorShortTerm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorShortTerm.Location = new System.Drawing.Point(222, 15);
            this.colorShortTerm.Name = "colorShortTerm";
            this.colorShortTerm.Size = new System.Drawing.Size(18, 18);
            this.colorShortTerm.TabIndex = 2;
            // 
            // txtLongTerm
            // 
            this.txtLongTerm.Location = new System.Drawing.Point(146, 58);
            this.txtLongTerm.MaxLength = 3;
            this.txtLongTerm.Name = "txtLongTerm";
            this.txtLongTerm.Size = new System.Drawing.Size(70, 19);
            this.txtLongTerm.TabIndex = 7;
            this.txtLongTerm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLongTerm.TextChanged += new System.EventHandler(this.txtLongTerm_TextChanged);
            this.txtLongTerm.Click += new System.EventHandler(this.txtLongTerm_Click);
            this.txtLongTerm.Leave += new System.EventHandler(this.txtLongTerm_Leave);
            this.txtLongTerm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLongTerm_KeyPress);
            // 
            // txtMidTerm
            // 
            this.txtMidTerm.Location = new System.Drawing.Point(146, 36);
            this.txtMidTerm.MaxLength = 3;
            this.txtMidTerm.Name = "txtMidTerm";
            this.txtMidTerm.Size = new System.Drawing.Size(70, 19);
            this.txtMidTerm.TabIndex = 4;
            this.txtMidTerm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMidTerm.TextChanged += new System.EventHandler(this.txtMidTerm_TextChanged);
            this.txtMidTerm.Click += new System.EventHandler(this.txtMidTerm_Click);
            this.txtMidTerm.Leave += new System.EventHandler(this.txtMidTerm_Leave);
            this.txtMidTerm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLongTerm_KeyPress);
            // 
            // txtShortTerm
            // 
            this.txtShortTerm.Location = new System.Drawing.Point(146, 15);
            this.txtShortTerm.MaxLength = 3;
            this.txtShortTerm.Name = "txtShortTerm";
            this.txtShortTerm.Size = new System.Drawing.Size(70, 19);
            this.txtShortTerm.TabIndex = 1;
            this.txtShortTerm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShortTerm.TextChanged += new System.EventHandler(this.txtShortTerm_TextChanged);
            this.txtShortTerm.Click += new System.EventHandler(this.txtShortTerm_Click);
            this.txtShortTerm.Leave += new System.EventHandler(this.txtShortTerm_Leave);
            this.txtShortTerm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLongTerm_KeyPress);
            // 
            // cbxLongTerm
            // 
            this.cbxLongTerm.AutoSize = true;
            this.cbxLongTerm.ForeColor = System.Drawing.Color.White;
            this.cbxLongTerm.Location = new System.Drawing.Point(40, 61);
            this.cbxLongTerm.Name = "cbxLongTerm";
            this.cbxLongTerm.Size = new System.Drawing.Size(72, 16);
            this.cbxLongTerm.TabIndex = 6;
            this.cbxLongTerm.Text = "checkBox3";
            this.cbxLongTerm.UseVisualStyleBackColor = true;
            // 
            // cbxMidTerm
            // 
            this.cbxMidTerm.AutoSize = true;
            this.cbxMidTerm.ForeColor = System.Drawing.Color.White;
            this.cbxMidTerm.Location = new System.Drawing.Point(40, 39);
            this.cbxMidTerm.Name = "cbxMidTerm";
            this.cbxMidTerm.Size = new System.Drawing.Size(69, 16);
            this.cbxMidTerm.TabIndex = 3;
            this.cbxMidTerm.Text = "checkBox2";
            this.cbxMidTerm.UseVisualStyleBackColor = true;
            // 
            // cbxShortTerm
            // 
            this.cbxShortTerm.AutoSize = true;
            this.cbxShortTerm.ForeColor = System.Drawing.Color.White;
            this.cbxShortTerm.Location = new System.Drawing.Point(40, 17);
            this.cbxShortTerm.Name = "cbxShortTerm";
            this.cbxShortTerm.Size = new System.Drawing.Size(77, 16);
            this.cbxShortTerm.TabIndex = 0;
            this.cbxShortTerm.Text = "checkBox1";
            this.cbxShortTerm.UseVisualStyleBackColor = true;
            // 
            // ChartRateOfDeviation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.groupBox1);
            this.Name = "ChartRateOfDeviation";
            this.Size = new System.Drawing.Size(420, 86);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Docked to fill the panel, it hosts all fifteen editing controls as its children.
        /// </summary>
        private CustomGroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbLongTerm;
        private System.Windows.Forms.ComboBox cbMidTerm;
        private System.Windows.Forms.ComboBox cbShortTerm;
        private Penguin.Controls.HRSFX070000.ColorPanel colorLongTerm;
        private Penguin.Controls.HRSFX070000.ColorPanel colorMidTerm;
        private Penguin.Controls.HRSFX070000.ColorPanel colorShortTerm;
        /// <summary>
        /// The designer limits each period box to three characters.
        /// </summary>
        private SYLENEX032002TextBox txtLongTerm;
        private SYLENEX032002TextBox txtMidTerm;
        private SYLENEX032002TextBox txtShortTerm;
        /// <summary>
        /// These are declared as CheckBox but created as CustomCheckbox in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxLongTerm;
        private System.Windows.Forms.CheckBox cbxMidTerm;
        private System.Windows.Forms.CheckBox cbxShortTerm;
        /// <summary>
        /// These are owner-drawn drop-down lists whose items exist only after ApplyLanguage.
        /// </summary>
        private LineWidthCombobox cbbLongLineWidth;
        private LineWidthCombobox cbbMidLineWidth;
        private LineWidthCombobox cbbShortLineWidth;
    }
}
