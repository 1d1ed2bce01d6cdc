/*
 * Provides a settings panel for a chart's high band, low band and inter-band lines. Each line has
 * a check box, a color panel, a line-type combo box and a line-width combo box, and the high and
 * low bands also have a digits-only text box. LoadDataFromObject copies a cChartstdHLBand into the
 * controls, and saveDataToObject writes them back, mapping width items 1–5 to indexes 0–4. The
 * text boxes remember the last nonzero text in TempHBand/TempLBand, and the TextChanged and Leave
 * handlers restore it when input is rejected, empty or zero. The combo boxes must hold items
 * before loading, and only ApplyLanguage adds them here.
 */
using AppCode = Penguin.AppCode;
using CommonValue = Penguin.AppCode.Chart.CommonValue;
using cChartstdHLBand = Penguin.AppCode.Chart.cChartstdHLBand;
using HRSFX032002 = Penguin.Languages.HRSFX032002;
using PColorDialog = Penguin.Controls.Components.PColorDialog;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Controls.Chart
{
    public class ChartstdHLBand : VirtualChartControl
    {
        public ChartstdHLBand()
        {
            InitializeComponent();
            // Seeds the restore values with whatever text the boxes hold after
            // InitializeComponent, so a Leave or a rejected edit before any valid typing falls
            // back to that text.
            TempHBand = txtHBandNumber.Text;
            TempLBand = txtLBandNumber.Text;
            // The line-type handlers are attached here, while the text box handlers are wired
            // inside InitializeComponent.
            cbbHBandLineType.SelectedIndexChanged += CbbHBandLineType_SelectedIndexChanged;
            cbbLBandLineType.SelectedIndexChanged += CbbLBandLineType_SelectedIndexChanged;
            cbbInterBandLineType.SelectedIndexChanged += CbbInterBandLineType_SelectedIndexChanged;
        }

        /// <summary>
        /// Index 3 and above disables the matching width box, and indexes 0–2 enable it. Because of
        /// the item order set in ApplyLanguage, index 3 is the Items3 resource entry. The width is
        /// still saved from SelectedItem while the box is disabled.
        /// </summary>
        private void CbbHBandLineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbHBandLineType.SelectedIndex >= 3)
            {
                this.cbbHLineWidth.Enabled = false;
            }
            else
            {
                this.cbbHLineWidth.Enabled = true;
            }
        }

        private void CbbLBandLineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbLBandLineType.SelectedIndex >= 3)
            {
                this.cbbLLineWidth.Enabled = false;
            }
            else
            {
                this.cbbLLineWidth.Enabled = true;
            }
        }

        private void CbbInterBandLineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbInterBandLineType.SelectedIndex >= 3)
            {
                this.cbbInterLineWidth.Enabled = false;
            }
            else
            {
                this.cbbInterLineWidth.Enabled = true;
            }
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            this.groupBox1.Text = rm.GetString("groupBox1.Text", info);
            this.chkHBand.Text = rm.GetString("chkHBand.Text", info);
            this.chkLBand.Text = rm.GetString("chkLBand.Text", info);
            this.chkInterBand.Text = rm.GetString("chkInterBand.Text", info);
            // Items are added in the order 1, 0, 2, 3, 4, 5, and the stored line type is the
            // position in this list, not the resource number. Reordering these entries changes
            // what saved indexes mean. Items are replaced on each call, and the selected index is
            // kept.
            ReplaceItems(this.cbbHBandLineType, new object[]
            {
                rm.GetString("cbbHBandLineType.Items1", info),
                rm.GetString("cbbHBandLineType.Items0", info),
                rm.GetString("cbbHBandLineType.Items2", info),
                rm.GetString("cbbHBandLineType.Items3", info),
                rm.GetString("cbbHBandLineType.Items4", info),
                rm.GetString("cbbHBandLineType.Items5", info)
            });
            // The low and inter-band lists reuse the cbbHBandLineType resource keys, so all three
            // boxes show the same entries in the same order.
            ReplaceItems(this.cbbLBandLineType, new object[]
            {
                rm.GetString("cbbHBandLineType.Items1", info),
                rm.GetString("cbbHBandLineType.Items0", info),
                rm.GetString("cbbHBandLineType.Items2", info),
                rm.GetString("cbbHBandLineType.Items3", info),
                rm.GetString("cbbHBandLineType.Items4", info),
                rm.GetString("cbbHBandLineType.Items5", info)
            });
            ReplaceItems(this.cbbInterBandLineType, new object[]
            {
                rm.GetString("cbbHBandLineType.Items1", info),
                rm.GetString("cbbHBandLineType.Items0", info),
                rm.GetString("cbbHBandLineType.Items2", info),
                rm.GetString("cbbHBandLineType.Items3", info),
                rm.GetString("cbbHBandLineType.Items4", info),
                rm.GetString("cbbHBandLineType.Items5", info)
            });
            // Widths 1 to 5 sit at indexes 0 to 4, so index equals width minus one.
            // LoadDataFromObject relies on this mapping.
            LineWidthCombobox.LineWidthComboBoxItem[] items = new LineWidthCombobox.LineWidthComboBoxItem[]
            {
                new LineWidthCombobox.LineWidthComboBoxItem(1),
                new LineWidthCombobox.LineWidthComboBoxItem(2),
                new LineWidthCombobox.LineWidthComboBoxItem(3),
                new LineWidthCombobox.LineWidthComboBoxItem(4),
                new LineWidthCombobox.LineWidthComboBoxItem(5)
            };
            // One array of item objects is handed to all three width boxes.
            ReplaceItems(this.cbbHLineWidth, items);
            ReplaceItems(this.cbbLLineWidth, items);
            ReplaceItems(this.cbbInterLineWidth, items);
        }


        public override void ApplyTheme(int theme)
        {
            // The theme argument goes only to the base class, and the colors here come from
            // ThemeManager.GetTheme().
            base.ApplyTheme(theme);
            this.BackColor = AppCode.ThemeManager.GetTheme().BackgroundColor;
            this.groupBox1.TextColor = AppCode.ThemeManager.GetTheme().ForegroundColor;
            this.chkHBand.ForeColor = AppCode.ThemeManager.GetTheme().ForegroundColor;
            this.chkLBand.ForeColor = AppCode.ThemeManager.GetTheme().ForegroundColor;
            this.chkInterBand.ForeColor = AppCode.ThemeManager.GetTheme().ForegroundColor;
            this.groupBox1.BorderColor = AppCode.ThemeManager.GetTheme().BorderColor;
        }

        public void LoadDataFromObject(cChartstdHLBand objSimple)
        {
            chkHBand.Checked = objSimple.ToggHBand;
            chkLBand.Checked = objSimple.ToggLBand;
            chkInterBand.Checked = objSimple.ToggInterBand;
            // Setting Text raises TextChanged, which parses with int.TryParse. For example,
            // ParamHBand 20 becomes "20", is accepted and stored in TempHBand. A value with a
            // fraction such as 2.5 fails to parse, and the box is reset to TempHBand.
            txtHBandNumber.Text = objSimple.ParamHBand.ToString();
            txtLBandNumber.Text = objSimple.ParamLBand.ToString();
            pnHBandColor.SelectedColor = objSimple.ColorHBand;
            pnLBandColor.SelectedColor = objSimple.ColorLBand;
            pnInterBandColor.SelectedColor = objSimple.ColorInterBand;
            // This needs the items from ApplyLanguage to be present. It also fires the line-type
            // handlers, so the width boxes are enabled or disabled to match the loaded type.
            cbbHBandLineType.SelectedIndex = objSimple.LineHBand;
            cbbLBandLineType.SelectedIndex = objSimple.LineLBand;
            cbbInterBandLineType.SelectedIndex = objSimple.LineInterBand;
            // A stored width of 1 selects index 0, and a width of 5 selects index 4.
            cbbHLineWidth.SelectedIndex = (objSimple.LineWidthHTerm - 1);
            cbbLLineWidth.SelectedIndex = (objSimple.LineWidthLTerm - 1);
            cbbInterLineWidth.SelectedIndex = (objSimple.LineWidthInterTerm - 1);
        }

        /// <summary>
        /// No control shows this flag. It is only copied into the object by saveDataToObject, and
        /// LoadDataFromObject does not read it back.
        /// </summary>
        public bool VisibleHLBand
        {
            get
            {
                return this.visibleHLBand;
            }

            set
            {
                this.visibleHLBand = value;
            }
        }

        public void saveDataToObject(cChartstdHLBand objHLBand)
        {
            // The Leave handlers run first so that an empty or zero box is put back to the last
            // nonzero value before double.Parse reads it.
            this.txtHBandNumber_Leave(null, null);
            this.txtLBandNumber_Leave(null, null);
            objHLBand.ToggHBand = this.chkHBand.Checked;
            objHLBand.ToggLBand = this.chkLBand.Checked;
            objHLBand.ToggInterBand = this.chkInterBand.Checked;
            // The text holds only digits at this point, so the value is a whole number even though
            // it is stored as a double.
            objHLBand.ParamHBand = double.Parse(this.txtHBandNumber.Text);
            objHLBand.ParamLBand = double.Parse(this.txtLBandNumber.Text);
            // Colors are read from each panel's BackColor, which the click handlers set after the
            // color dialog closes.
            objHLBand.ColorHBand = this.pnHBandColor.BackColor;
            objHLBand.ColorLBand = this.pnLBandColor.BackColor;
            objHLBand.ColorInterBand = this.pnInterBandColor.BackColor;
            objHLBand.LineHBand = this.cbbHBandLineType.SelectedIndex;
            objHLBand.LineLBand = this.cbbLBandLineType.SelectedIndex;
            objHLBand.LineInterBand = this.cbbInterBandLineType.SelectedIndex;
            // Saves the item's LineWidth rather than the index, so index 2 is stored as 3.
            objHLBand.LineWidthHTerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbHLineWidth.SelectedItem).LineWidth;
            objHLBand.LineWidthLTerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbLLineWidth.SelectedItem).LineWidth;
            objHLBand.LineWidthInterTerm = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbInterLineWidth.SelectedItem).LineWidth;
            objHLBand.VisibleHLBand = this.VisibleHLBand;
        }

        private void pnHBandColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the panel's current color. Its result isn't checked, so the
            // panel takes whatever Color the dialog holds after ShowOnTopDialog returns.
            colorDialog1.Color = pnHBandColor.BackColor;
            colorDialog1.FullOpen = true;

            colorDialog1.ShowOnTopDialog();

            pnHBandColor.BackColor = colorDialog1.Color;
        }

        private void pnLBandColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = pnLBandColor.BackColor;
            colorDialog1.FullOpen = true;

            colorDialog1.ShowOnTopDialog();

            pnLBandColor.BackColor = colorDialog1.Color;
        }

        private void pnInterBandColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = pnInterBandColor.BackColor;
            colorDialog1.FullOpen = true;

            colorDialog1.ShowOnTopDialog();

            pnInterBandColor.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// Only digits and control keys such as Backspace get through. Pasted text does not raise
        /// KeyPress, so TextChanged handles it.
        /// </summary>
        private void txtHBandNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar) == false && Char.IsDigit(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty text is allowed while editing. Non-integer text such as "1a" is replaced by
        /// TempHBand, and that assignment re-enters this handler with valid text. Zero ("0" or
        /// "00") stays in the box but is not remembered, so Leave can undo it.
        /// </summary>
        private void txtHBandNumber_TextChanged(object sender, EventArgs e)
        {
            int hValue;
            if (txtHBandNumber.Text != "" && !int.TryParse(txtHBandNumber.Text, out hValue))
            {
                txtHBandNumber.Text = TempHBand;
                return;
            }

            if (txtHBandNumber.Text != "" && int.Parse(txtHBandNumber.Text) != 0)
            {
                TempHBand = txtHBandNumber.Text;
            }

            // Values above CommonValue.maxValue are clamped. The reassignment re-enters this
            // handler with the clamped text.
            if (txtHBandNumber.Text != "" && int.Parse(txtHBandNumber.Text) > CommonValue.maxValue)
            {
                txtHBandNumber.Text = CommonValue.maxValue.ToString();

            }
        }

        /// <summary>
        /// This is the same filter, remember and clamp sequence for the low band, using TempLBand.
        /// </summary>
        private void txtLBandNumber_TextChanged(object sender, EventArgs e)
        {
            int lValue;
            if (txtLBandNumber.Text != "" && !int.TryParse(txtLBandNumber.Text, out lValue))
            {
                txtLBandNumber.Text = TempLBand;
                return;
            }

            if (txtLBandNumber.Text != "" && int.Parse(txtLBandNumber.Text) != 0)
            {
                TempLBand = txtLBandNumber.Text;
            }

            if (txtLBandNumber.Text != "" && int.Parse(txtLBandNumber.Text) > CommonValue.maxValue)
            {
                txtLBandNumber.Text = CommonValue.maxValue.ToString();

            }
        }

        private void txtLBandNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar) == false && Char.IsDigit(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Holds the last nonzero text accepted for the high band. The Leave and TextChanged
        /// handlers restore the box to this value.
        /// </summary>
        public string TempHBand
        {
            get
            {
                return this.tempHBand;
            }

            set
            {
                this.tempHBand = value;
            }
        }

        public string TempLBand
        {
            get
            {
                return this.tempLBand;
            }

            set
            {
                this.tempLBand = value;
            }
        }

        /// <summary>
        /// Runs on focus loss and from saveDataToObject. Empty text is restored first, so the parse
        /// that follows sees the remembered text. Zero, including "000", is then also replaced.
        /// </summary>
        private void txtHBandNumber_Leave(object sender, EventArgs e)
        {
            if (txtHBandNumber.Text == "")
            {
                txtHBandNumber.Text = TempHBand;
            }

            if (int.Parse(txtHBandNumber.Text) == 0)
            {
                txtHBandNumber.Text = TempHBand;
            }
        }

        private void txtLBandNumber_Leave(object sender, EventArgs e)
        {
            if (txtLBandNumber.Text == "")
            {
                txtLBandNumber.Text = TempLBand;
            }

            if (int.Parse(txtLBandNumber.Text) == 0)
            {
                txtLBandNumber.Text = TempLBand;
            }
        }

        /// <summary>
        /// Selecting all on click lets the next keystroke replace the whole number, which together
        /// with MaxLength 3 keeps entries to three digits.
        /// </summary>
        private void txtHBandNumber_Click(object sender, EventArgs e)
        {
            this.txtHBandNumber.SelectAll();
        }

        private void txtLBandNumber_Click(object sender, EventArgs e)
        {
            this.txtLBandNumber.SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. It wires each text box's TextChanged, Click, Leave and KeyPress
        /// events to the handlers above, and all controls sit inside groupBox1, which fills the
        /// panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog1 = new PColorDialog();
            this.groupBox1 = new CustomGroupBox();
            this.cbbInterBandLineType = new System.Windows.Forms.ComboBox();
            this.cbbLBandLineType = new System.Windows.Forms.ComboBox();
            this.cbbHBandLineType = new System.Windows.Forms.ComboBox();
            this.pnInterBandColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.pnLBandColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.pnHBandColor = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.txtLBandNumber = new HRSFX032002TextBox();
            this.txtHBandNumber = new HRSFX032002TextBox();
            this.chkInterBand = new CustomCheckbox();
            this.cbbInterLineWidth = new LineWidthCombobox();
            this.cbbHLineWidth = new LineWidthCombobox();
            this.cbbLLineWidth = new LineWidthCombobox();
            this.chkLBand = new CustomCheckbox();
            this.chkHBand = new CustomCheckbox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.Black;
            this.groupBox1.BorderSize = 1;
            this.groupBox1.Controls.Add(this.cbbInterLineWidth);
            this.groupBox1.Controls.Add(this.cbbHLineWidth);
            this.groupBox1.Controls.Add(this.cbbLLineWidth);
            this.groupBox1.Controls.Add(this.cbbInterBandLineType);
            this.groupBox1.Controls.Add(this.cbbLBandLineType);
            this.groupBox1.Controls.Add(this.cbbHBandLineType);
            this.groupBox1.Controls.Add(this.pnInterBandColor);
            this.groupBox1.Controls.Add(this.pnLBandColor);
            this.groupBox1.Controls.Add(this.pnHBandColor);
            this.groupBox1.Controls.Add(this.txtLBandNumber);
            this.groupBox1.Controls.Add(this.txtHBandNumber);
            this.groupBox1.Controls.Add(this.chkInterBand);
            this.groupBox1.Controls.Add(this.chkLBand);
            this.groupBox1.Controls.Add(this.chkHBand);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 98);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.Text = "가로선";
            this.groupBox1.TextColor = System.Drawing.Color.White;
            // 
            // cbbInterBandLineType
            // 
            this.cbbInterBandLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbInterBandLineType.FormattingEnabled = true;
            this.cbbInterBandLineType.Location = new System.Drawing.Point(211, 61);
            this.cbbInterBandLineType.Name = "cbbInterBandLineType";
            this.cbbInterBandLineType.Size = new System.Drawing.Size(83, 21);
            this.cbbInterBandLineType.TabIndex = 8;
            // 
            // cbbLBandLineType
            // 
            this.cbbLBandLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLBandLineType.FormattingEnabled = true;
            this.cbbLBandLineType.Location = new System.Drawing.Point(211, 38);
            this.cbbLBandLineType.Name = "cbbLBandLineType";
            this.cbbLBandLineType.Size = new System.Drawing.Size(83, 21);
            this.cbbLBandLineType.TabIndex = 5;
            // 
            // cbbHBandLineType
            // 
            this.cbbHBandLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbHBandLineType.FormattingEnabled = true;
            this.cbbHBandLineType.Location = new System.Drawing.Point(211, 15);
            this.cbbHBandLineType.Name = "cbbHBandLineType";
            this.cbbHBandLineType.Size = new System.Drawing.Size(83, 21);
            this.cbbHBandLineType.TabIndex = 2;
            // 
            // pnInterBandColor
            // 
            this.pnInterBandColor.BackColor = System.Drawing.Color.Black;
            this.pnInterBandColor.BorderColor = System.Drawing.Color.Black;
            this.pnInterBandColor.IsFullOpen = true;
            this.pnInterBandColor.Location = new System.Drawing.Point(187, 63);
            this.pnInterBandColor.MaximumSize = new System.Drawing.Size(20, 22);
            this.pnInterBandColor.Name = "pnInterBandColor";
            this.pnInterBandColor.PreventUpdate = false;
            this.pnInterBandColor.SelectedColor = System.Drawing.Color.Black;
            this.pnInterBandColor.Size = new System.Drawing.Size(18, 20);
            this.pnInterBandColor.TabIndex = 2;
            // 
            // pnLBandColor
            // 
            this.pnLBandColor.BackColor = System.Drawing.Color.Black;
            this.pnLBandColor.BorderColor = System.Drawing.Color.Black;
            this.pnLBandColor.IsFullOpen = true;
            this.pnLBandColor.Location = new System.Drawing.Point(187, 39);
            this.pnLBandColor.MaximumSize = new System.Drawing.Size(20, 22);
            this.pnLBandColor.Name = "pnLBandColor";
            this.pnLBandColor.PreventUpdate = false;
            this.pnLBandColor.SelectedColor = System.Drawing.Color.Black;
            this.pnLBandColor.Size = new System.Drawing.Size(18, 20);
            this.pnLBandColor.TabIndex = 2;
            // 
            // pnHBandColor
            // 
            this.pnHBandColor.BackColor = System.Drawing.Color.Black;
            this.pnHBandColor.BorderColor = System.Drawing.Color.Black;
            this.pnHBandColor.IsFullOpen = true;
            this.pnHBandColor.Location = new System.Drawing.Point(187, 16);
            this.pnHBandColor.MaximumSize = new System.Drawing.Size(20, 22);
            this.pnHBandColor.Name = "pnHBandColor";
            this.pnHBandColor.PreventUpdate = false;
            this.pnHBandColor.SelectedColor = System.Drawing.Color.Black;
            this.pnHBandColor.Size = new System.Drawing.Size(18, 20);
            this.pnHBandColor.TabIndex = 2;
            // 
            // txtLBandNumber
            // 
            this.txtLBandNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLBandNumber.Location = new System.Drawing.Point(103, 39);
            this.txtLBandNumber.MaxLength = 3;
            this.txtLBandNumber.Name = "txtLBandNumber";
            this.txtLBandNumber.Size = new System.Drawing.Size(80, 20);
            this.txtLBandNumber.TabIndex = 4;
            this.txtLBandNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLBandNumber.TextChanged += new System.EventHandler(this.txtLBandNumber_TextChanged);
            this.txtLBandNumber.Click += new System.EventHandler(this.txtLBandNumber_Click);
            this.txtLBandNumber.Leave += new System.EventHandler(this.txtLBandNumber_Leave);
            this.txtLBandNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLBandNumber_KeyPress);
            // 
            // txtHBandNumber
            // 
            this.txtHBandNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHBandNumber.Location = new System.Drawing.Point(103, 16);
            this.txtHBandNumber.MaxLength = 3;
            this.txtHBandNumber.Name = "txtHBandNumber";
            this.txtHBandNumber.Size = new System.Drawing.Size(80, 20);
            this.txtHBandNumber.TabIndex = 1;
            this.txtHBandNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHBandNumber.TextChanged += new System.EventHandler(this.txtHBandNumber_TextChanged);
            this.txtHBandNumber.Click += new System.EventHandler(this.txtHBandNumber_Click);
            this.txtHBandNumber.Leave += new System.EventHandler(this.txtHBandNumber_Leave);
            this.txtHBandNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHBandNumber_KeyPress);
            // 
            // chkInterBand
            // 
            this.chkInterBand.AutoSize = true;
            this.chkInterBand.DisableForeColor = System.Drawing.Color.Empty;
            this.chkInterBand.ForeColor = System.Drawing.Color.White;
            this.chkInterBand.Location = new System.Drawing.Point(40, 66);
            this.chkInterBand.Name = "chkInterBand";
            this.chkInterBand.Size = new System.Drawing.Size(72, 17);
            this.chkInterBand.TabIndex = 6;
            this.chkInterBand.Text = "밴드간선";
            this.chkInterBand.UseVisualStyleBackColor = true;
            // 
            // chkLBand
            // 
            this.chkLBand.AutoSize = true;
            this.chkLBand.DisableForeColor = System.Drawing.Color.Empty;
            this.chkLBand.ForeColor = System.Drawing.Color.White;
            this.chkLBand.Location = new System.Drawing.Point(40, 42);
            this.chkLBand.Name = "chkLBand";
            this.chkLBand.Size = new System.Drawing.Size(57, 17);
            this.chkLBand.TabIndex = 3;
            this.chkLBand.Text = "하단선";
            this.chkLBand.UseVisualStyleBackColor = true;
            // 
            // chkHBand
            // 
            this.chkHBand.AutoSize = true;
            this.chkHBand.DisableForeColor = System.Drawing.Color.Empty;
            this.chkHBand.ForeColor = System.Drawing.Color.White;
            this.chkHBand.Location = new System.Drawing.Point(40, 18);
            this.chkHBand.Name = "chkHBand";
            this.chkHBand.Size = new System.Drawing.Size(59, 17);
            this.chkHBand.TabIndex = 0;
            this.chkHBand.Text = "상단선";
            this.chkHBand.UseVisualStyleBackColor = true;
            // 
            // cbbHLineWidth
            // 
            this.cbbHLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbHLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbHLineWidth.DropDownWidth = 83;
            this.cbbHLineWidth.FormattingEnabled = true;
            this.cbbHLineWidth.Location = new System.Drawing.Point(295, 15);
            this.cbbHLineWidth.Name = "cbbHLineWidth";
            this.cbbHLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbHLineWidth.TabIndex = 47;
            // 
            // cbbInterLineWidth
            // 
            this.cbbInterLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbInterLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbInterLineWidth.DropDownWidth = 83;
            this.cbbInterLineWidth.FormattingEnabled = true;
            this.cbbInterLineWidth.Location = new System.Drawing.Point(295, 61);
            this.cbbInterLineWidth.Name = "cbbInterLineWidth";
            this.cbbInterLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbInterLineWidth.TabIndex = 48;
            // 
            // cbbLLineWidth
            // 
            this.cbbLLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbLLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLLineWidth.DropDownWidth = 83;
            this.cbbLLineWidth.FormattingEnabled = true;
            this.cbbLLineWidth.Location = new System.Drawing.Point(295, 38);
            this.cbbLLineWidth.Name = "cbbLLineWidth";
            this.cbbLLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbLLineWidth.TabIndex = 49;
            // 
            // ChartstdHLBand
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.groupBox1);
            this.Name = "ChartstdHLBand";
            this.Size = new System.Drawing.Size(420, 98);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private CustomGroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbbInterBandLineType;
        private System.Windows.Forms.ComboBox cbbLBandLineType;
        private System.Windows.Forms.ComboBox cbbHBandLineType;
        private Penguin.Controls.HRSFX070000.ColorPanel pnInterBandColor;
        private Penguin.Controls.HRSFX070000.ColorPanel pnLBandColor;
        private Penguin.Controls.HRSFX070000.ColorPanel pnHBandColor;
        private HRSFX032002TextBox txtLBandNumber;
        private HRSFX032002TextBox txtHBandNumber;
        private PColorDialog colorDialog1;
        private CustomCheckbox chkInterBand;
        private CustomCheckbox chkLBand;
        private CustomCheckbox chkHBand;
        private IContainer components;
        private LineWidthCombobox cbbInterLineWidth;
        private LineWidthCombobox cbbLLineWidth;
        private LineWidthCombobox cbbHLineWidth;
        /// <summary>
        /// This is the backing store for VisibleHLBand. It is false until a caller sets it.
        /// </summary>
        private bool visibleHLBand;
        private string tempHBand;
        private string tempLBand;
        /// <summary>
        /// Supplies localized strings for ApplyLanguage, looked up by keys named after the
        /// controls.
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(HRSFX032002));
    }
}
