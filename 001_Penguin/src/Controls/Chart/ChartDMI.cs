/*
 * Builds a settings panel for a chart indicator with four lines, +DI, -DI, ADX and ADXR, plus a TR
 * period box. Each line row has a show checkbox, a numeric period box, a color panel, a line-style
 * list and a line-width list. loadDataFromObject copies a cChartDMI into the controls and
 * saveDataToObject copies them back. Each period box keeps its last non-zero text in a string
 * field, and its leave handler passes that value to CommonAction.textboxLeave; saving runs every
 * leave handler before parsing. ApplyLanguage fills the style and width lists, so it must run
 * before loading, which selects list entries by index.
 */
namespace Penguin.Controls.Chart
{
    using Penguin.AppCode;
    using Penguin.AppCode.Chart;
    using Penguin.Controls.HRSFX070000;
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Every control sits inside groupBox1, which is docked to fill this control; the ApplyLanguage
    /// and ApplyTheme overrides call the base versions first.
    /// </summary>
    public class ChartDMI : VirtualChartControl
    {
        /// <summary>
        /// Last non-zero text seen in txtADX, or its text right after InitializeComponent.
        /// txtADX_Leave hands it to CommonAction.textboxLeave. aDXR, dIMinus, dIPlus and tRInit
        /// work the same way for their own boxes.
        /// </summary>
        private string aDX;
        private string aDXR;
        private ColorPanel colorADX;
        private ColorPanel colorADXR;
        private ColorPanel colorDIMinus;
        private ColorPanel colorDIPlus;
        private System.ComponentModel.IContainer components;
        private ComboBox cbADX;
        private ComboBox cbADXR;
        private ComboBox cbDIMinus;
        private ComboBox cbDIPlus;
        private CustomGroupBox groupBox1;
        private CustomCheckbox cbxADX;
        private CustomCheckbox cbxADXR;
        private CustomCheckbox cbxDIMinus;
        private CustomCheckbox cbxDIPlus;
        private string dIMinus;
        private string dIPlus;
        private HRSFX032002TextBox txtADX;
        private HRSFX032002TextBox txtADXR;
        private HRSFX032002TextBox txtDIMinus;
        private HRSFX032002TextBox txtDIPlus;
        private HRSFX032002TextBox txtTR;
        /// <summary>
        /// Only saveDataToObject copies this into the model; loadDataFromObject never sets it.
        /// </summary>
        private bool visibleChartDMI;
        private Label label1;
        private string tRInit;
        private LineWidthCombobox cbbDIPlusLineWidth;
        private LineWidthCombobox cbbDIMinusLineWidth;
        private LineWidthCombobox cbbADXLineWidth;
        private LineWidthCombobox cbbADXRLineWidth;

        public string ADX
        {
            get
            {
                return this.aDX;
            }
            set
            {
                this.aDX = value;
            }
        }

        public string ADXR
        {
            get
            {
                return this.aDXR;
            }
            set
            {
                this.aDXR = value;
            }
        }

        public string DIMinus
        {
            get
            {
                return this.dIMinus;
            }
            set
            {
                this.dIMinus = value;
            }
        }

        public string DIPlus
        {
            get
            {
                return this.dIPlus;
            }
            set
            {
                this.dIPlus = value;
            }
        }

        public bool VisibleChartDMI
        {
            get
            {
                return this.visibleChartDMI;
            }
            set
            {
                this.visibleChartDMI = value;
            }
        }

        /// <summary>
        /// Supplies every STID_ keyed caption; ApplyLanguage passes the requested culture to each
        /// GetString call.
        /// </summary>
        ResourceManager rm = new ResourceManager(typeof(Languages.HRSFX032002));

        /// <summary>
        /// Each box's text is captured after InitializeComponent so every leave handler has a value
        /// to pass even before the user types anything. The style-list handlers are attached only
        /// after the designer code has run, while the text-box handlers are attached inside
        /// InitializeComponent.
        /// </summary>
        public ChartDMI(string name)
        {
            this.InitializeComponent();
            this.TRInit = this.txtTR.Text;
            this.DIPlus = this.txtDIPlus.Text;
            this.DIMinus = this.txtDIMinus.Text;
            this.ADX = this.txtADX.Text;
            this.ADXR = this.txtADXR.Text;
            this.Name = name;
            this.cbDIPlus.SelectedIndexChanged += CbDIPlus_SelectedIndexChanged;
            this.cbDIMinus.SelectedIndexChanged += CbDIMinus_SelectedIndexChanged;
            this.cbADX.SelectedIndexChanged += CbADX_SelectedIndexChanged;
            this.cbADXR.SelectedIndexChanged += CbADXR_SelectedIndexChanged;
        }

        private void CbADXR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Style indexes 0 to 2 enable the width list and 3 to 5 disable it. An index of -1,
            // meaning nothing is selected, also enables it. A disabled list keeps its selection,
            // and saveDataToObject still reads its width.
            if (this.cbADXR.SelectedIndex < 3)
                this.cbbADXRLineWidth.Enabled = true;
            else
                this.cbbADXRLineWidth.Enabled = false;
        }

        /// <summary>
        /// Same rule as the ADXR handler, applied to the ADX width list; the two DI handlers below
        /// do the same for their own lists.
        /// </summary>
        private void CbADX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbADX.SelectedIndex < 3)
                this.cbbADXLineWidth.Enabled = true;
            else
                this.cbbADXLineWidth.Enabled = false;
        }

        private void CbDIMinus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbDIMinus.SelectedIndex < 3)
                this.cbbDIMinusLineWidth.Enabled = true;
            else
                this.cbbDIMinusLineWidth.Enabled = false;
        }

        private void CbDIPlus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbDIPlus.SelectedIndex < 3)
                this.cbbDIPlusLineWidth.Enabled = true;
            else
                this.cbbDIPlusLineWidth.Enabled = false;
        }

        #region for language
        /// <summary>
        /// Sets the group, label and checkbox captions for the given culture, then refills the four
        /// style lists and the four width lists.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);
            this.groupBox1.Text = rm.GetString("STID_273288", info);
            this.label1.Text = rm.GetString("STID_272873", info);
            this.cbxDIPlus.Text = rm.GetString("STID_272879", info);
            this.cbxDIMinus.Text = rm.GetString("STID_272860", info);
            this.cbxADX.Text = rm.GetString("STID_272867", info);
            this.cbxADXR.Text = rm.GetString("STID_272874", info);

            // The same six entries, in the same order, go to all four style boxes. A line's saved
            // style index means the same entry whichever line it belongs to. ReplaceItems replaces
            // any items already in the list and keeps the selected index.
            ReplaceItems(this.cbDIPlus, new object[]
            {
                rm.GetString("STID_272841", info),
                rm.GetString("STID_272833", info),
                rm.GetString("STID_272710", info),
                rm.GetString("STID_272680", info),
                rm.GetString("STID_272853", info),
                rm.GetString("STID_272498", info),
            });

            ReplaceItems(this.cbDIMinus, new object[]
            {
                rm.GetString("STID_272841", info),
                rm.GetString("STID_272833", info),
                rm.GetString("STID_272710", info),
                rm.GetString("STID_272680", info),
                rm.GetString("STID_272853", info),
                rm.GetString("STID_272498", info),
            });

            ReplaceItems(this.cbADX, new object[]
            {
                rm.GetString("STID_272841", info),
                rm.GetString("STID_272833", info),
                rm.GetString("STID_272710", info),
                rm.GetString("STID_272680", info),
                rm.GetString("STID_272853", info),
                rm.GetString("STID_272498", info),
            });

            ReplaceItems(this.cbADXR, new object[]
            {
                rm.GetString("STID_272841", info),
                rm.GetString("STID_272833", info),
                rm.GetString("STID_272710", info),
                rm.GetString("STID_272680", info),
                rm.GetString("STID_272853", info),
                rm.GetString("STID_272498", info),
            });

            // Widths are listed in order from 1 to 5, so a list index equals the width minus one.
            // loadDataFromObject relies on this: a saved width of 3 selects index 2. The same
            // array instance goes to all four width lists.
            LineWidthCombobox.LineWidthComboBoxItem[] items = new LineWidthCombobox.LineWidthComboBoxItem[]
            {
                new LineWidthCombobox.LineWidthComboBoxItem(1),
                new LineWidthCombobox.LineWidthComboBoxItem(2),
                new LineWidthCombobox.LineWidthComboBoxItem(3),
                new LineWidthCombobox.LineWidthComboBoxItem(4),
                new LineWidthCombobox.LineWidthComboBoxItem(5),
            };
            ReplaceItems(this.cbbDIPlusLineWidth, items);
            ReplaceItems(this.cbbDIMinusLineWidth, items);
            ReplaceItems(this.cbbADXLineWidth, items);
            ReplaceItems(this.cbbADXRLineWidth, items);
        }
        #endregion for language

        #region for theme
        /// <summary>
        /// The colors come from the ThemeManager instance; the theme argument itself is only passed
        /// to the base call.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
            this.groupBox1.TextColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.label1.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxDIPlus.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxDIMinus.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxADX.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxADXR.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.groupBox1.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().ColorBorder;
        }
        #endregion for theme

        /// <summary>
        /// Fills every control from the model. The style and width lists must already hold their
        /// items, because WinForms throws when SelectedIndex is set past the end of a list.
        /// </summary>
        public void loadDataFromObject(cChartDMI objSimple)
        {
            this.cbxDIPlus.Checked = objSimple.ToggleDIPlus;
            this.cbxDIMinus.Checked = objSimple.ToggleDIMinus;
            this.cbxADX.Checked = objSimple.ToggleADX;
            this.cbxADXR.Checked = objSimple.ToggleADXR;
            // Setting Text raises TextChanged, so each non-zero parameter also becomes the box's
            // stored value. The handlers parse the text as Int32, so these parameters need to be
            // whole numbers: 14.0 becomes "14", while 14.5 would not parse.
            this.txtTR.Text = (objSimple.ParamTR.ToString());
            this.txtDIPlus.Text = (objSimple.ParamDIPlus.ToString());
            this.txtDIMinus.Text = (objSimple.ParamDIMinus.ToString());
            this.txtADX.Text = (objSimple.ParamADX.ToString());
            this.txtADXR.Text = (objSimple.ParamADXR.ToString());
            this.colorDIPlus.SelectedColor = objSimple.ColorDIPlus;
            this.colorDIMinus.SelectedColor = objSimple.ColorDIMinus;
            this.colorADX.SelectedColor = objSimple.ColorADX;
            this.colorADXR.SelectedColor = objSimple.ColorADXR;
            // Each assignment raises SelectedIndexChanged, which enables or disables the matching
            // width list. Valid style values are 0 to 5.
            this.cbDIPlus.SelectedIndex = objSimple.LineTypeDIPlus;
            this.cbDIMinus.SelectedIndex = objSimple.LineTypeDIMinus;
            this.cbADX.SelectedIndex = objSimple.LineTypeADX;
            this.cbADXR.SelectedIndex = objSimple.LineTypeADXR;
            // Model widths run from 1 to 5 and map to indexes 0 to 4; a width of 1 selects index
            // 0.
            this.cbbDIPlusLineWidth.SelectedIndex = objSimple.LineWidthDIPlus - 1;
            this.cbbDIMinusLineWidth.SelectedIndex = objSimple.LineWidthDIMinus - 1;
            this.cbbADXLineWidth.SelectedIndex = objSimple.LineWidthADX - 1;
            this.cbbADXRLineWidth.SelectedIndex = objSimple.LineWidthADXR - 1;
        }

        /// <summary>
        /// Writes every control back into the model. Each width list needs a selected item, because
        /// its SelectedItem is cast and read directly.
        /// </summary>
        public void saveDataToObject(cChartDMI objSimple)
        {
            // Each box first goes through the same leave handling as when focus moves away, using
            // its stored value, so the parse below sees the text that handling leaves behind.
            this.txtTR_Leave(null, null);
            this.txtDIPlus_Leave(null, null);
            this.txtDIMinus_Leave(null, null);
            this.txtADX_Leave(null, null);
            this.txtADXR_Leave(null, null);
            objSimple.ToggleDIPlus = this.cbxDIPlus.Checked;
            objSimple.ToggleDIMinus = this.cbxDIMinus.Checked;
            objSimple.ToggleADX = this.cbxADX.Checked;
            objSimple.ToggleADXR = this.cbxADXR.Checked;
            // The text is parsed as a double with the current culture, even though the TextChanged
            // handlers treat the same text as an Int32.
            objSimple.ParamTR = double.Parse(this.txtTR.Text);
            objSimple.ParamDIPlus = double.Parse(this.txtDIPlus.Text);
            objSimple.ParamDIMinus = double.Parse(this.txtDIMinus.Text);
            objSimple.ParamADX = double.Parse(this.txtADX.Text);
            objSimple.ParamADXR = double.Parse(this.txtADXR.Text);
            // Colors are read from each panel's BackColor, while loadDataFromObject writes
            // SelectedColor.
            objSimple.ColorDIPlus = this.colorDIPlus.BackColor;
            objSimple.ColorDIMinus = this.colorDIMinus.BackColor;
            objSimple.ColorADX = this.colorADX.BackColor;
            objSimple.ColorADXR = this.colorADXR.BackColor;
            objSimple.LineTypeDIPlus = this.cbDIPlus.SelectedIndex;
            objSimple.LineTypeDIMinus = this.cbDIMinus.SelectedIndex;
            objSimple.LineTypeADX = this.cbADX.SelectedIndex;
            objSimple.LineTypeADXR = this.cbADXR.SelectedIndex;
            // Stores the item's LineWidth value, not the list index, which reverses the minus-one
            // mapping done on load.
            objSimple.LineWidthDIPlus = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDIPlusLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthDIMinus = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDIMinusLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthADX = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbADXLineWidth.SelectedItem).LineWidth;
            objSimple.LineWidthADXR = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbADXRLineWidth.SelectedItem).LineWidth;
            objSimple.VisibleChartDMI = this.VisibleChartDMI;
        }

        /// <summary>
        /// Handles KeyPress for the +DI, -DI, ADX and ADXR boxes. txtTR uses txtTR_KeyPress_1,
        /// which makes the same call.
        /// </summary>
        private void txtTR_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonAction.insertNumber(sender, e);
        }
        #region TR Code block
        /// <summary>
        /// Public access to the TR box's stored value; outside code can replace the value its leave
        /// handler receives.
        /// </summary>
        public string TRInit
        {
            get
            {
                return this.tRInit;
            }
            set
            {
                this.tRInit = value;
            }
        }

        /// <summary>
        /// Selecting all the text on click lets a new number replace the old one in a single entry.
        /// </summary>
        private void txtTR_Click(object sender, EventArgs e)
        {
            this.txtTR.SelectAll();
        }
        #endregion

        #region DIPlus Code block
        private void txtDIPlus_Click(object sender, EventArgs e)
        {
            this.txtDIPlus.SelectAll();
        }

        #endregion

        #region DIMinus Code block
        private void txtDIMinus_Click(object sender, EventArgs e)
        {
            this.txtDIMinus.SelectAll();
        }

        #endregion

        #region ADX Code block
        private void txtADX_Click(object sender, EventArgs e)
        {
            this.txtADX.SelectAll();
        }
        #endregion

        #region ADXR Code block

        private void txtADXR_Click(object sender, EventArgs e)
        {
            this.txtADXR.SelectAll();
        }
        #endregion
        /// <summary>
        /// Empty text and "0" leave the stored value unchanged, so a later leave still receives the
        /// previous number. Text above CommonValue.maxValue is replaced with that limit.
        /// </summary>
        private void txtTR_TextChanged(object sender, EventArgs e)
        {
            if (this.txtTR.Text != "" && Int32.Parse(this.txtTR.Text) != 0)
            {
                this.TRInit = this.txtTR.Text;
            }
            // Replacing the text raises TextChanged again. On that second pass the limit itself is
            // stored and no longer exceeds the check, so the handler runs only one extra time.
            if (this.txtTR.Text != "" && Int32.Parse(this.txtTR.Text) > CommonValue.maxValue)
            {
                this.txtTR.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Same store-and-limit rule as txtTR_TextChanged, applied to the +DI box; the -DI, ADX and
        /// ADXR handlers below repeat it for their own boxes and fields.
        /// </summary>
        private void txtDIPlus_TextChanged(object sender, EventArgs e)
        {
            if (this.txtDIPlus.Text != "" && Int32.Parse(this.txtDIPlus.Text) != 0)
            {
                this.DIPlus = this.txtDIPlus.Text;
            }
            if (this.txtDIPlus.Text != "" && Int32.Parse(this.txtDIPlus.Text) > CommonValue.maxValue)
            {
                this.txtDIPlus.Text = CommonValue.maxValue.ToString();
            }
        }

        private void txtDIMinus_TextChanged(object sender, EventArgs e)
        {
            if (this.txtDIMinus.Text != "" && Int32.Parse(this.txtDIMinus.Text) != 0)
            {
                this.DIMinus = this.txtDIMinus.Text;
            }
            if (this.txtDIMinus.Text != "" && Int32.Parse(this.txtDIMinus.Text) > CommonValue.maxValue)
            {
                this.txtDIMinus.Text = CommonValue.maxValue.ToString();
            }
        }

        private void txtADX_TextChanged(object sender, EventArgs e)
        {
            if (this.txtADX.Text != "" && Int32.Parse(this.txtADX.Text) != 0)
            {
                this.ADX = this.txtADX.Text;
            }
            if (this.txtADX.Text != "" && Int32.Parse(this.txtADX.Text) > CommonValue.maxValue)
            {
                this.txtADX.Text = CommonValue.maxValue.ToString();
            }
        }

        private void txtADXR_TextChanged(object sender, EventArgs e)
        {
            if (this.txtADXR.Text != "" && Int32.Parse(this.txtADXR.Text) != 0)
            {
                this.ADXR = this.txtADXR.Text;
            }
            if (this.txtADXR.Text != "" && Int32.Parse(this.txtADXR.Text) > CommonValue.maxValue)
            {
                this.txtADXR.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Attached only to txtTR; it makes the same CommonAction.insertNumber call as
        /// txtTR_KeyPress.
        /// </summary>
        private void txtTR_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            CommonAction.insertNumber(sender, e);
        }

        /// <summary>
        /// Runs when txtTR loses focus and is also called directly by saveDataToObject, with null
        /// sender and arguments. It passes the field value held at the moment of the call.
        /// </summary>
        private void txtTR_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtTR, this.tRInit);
        }
        private void txtDIPlus_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtDIPlus, this.dIPlus);
        }

        private void txtDIMinus_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtDIMinus, this.dIMinus);
        }

        private void txtADX_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtADX, this.aDX);
        }

        private void txtADXR_Leave(object sender, EventArgs e)
        {
            CommonAction.textboxLeave(txtADXR, this.aDXR);
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the rows from top to bottom: TR, then +DI, -DI, ADX and ADXR. The columns hold
        /// the checkbox, the period box, the color panel, the style list and the width list. Each
        /// period box accepts at most three characters and has its TextChanged, Click, Leave and
        /// KeyPress handlers attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new Penguin.Controls.CustomGroupBox();
            this.txtTR = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDIPlus = new System.Windows.Forms.ComboBox();
            this.colorDIPlus = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.txtDIPlus = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.cbxDIPlus = new Penguin.Controls.CustomCheckbox();
            this.cbADXR = new System.Windows.Forms.ComboBox();
            this.cbADX = new System.Windows.Forms.ComboBox();
            this.cbDIMinus = new System.Windows.Forms.ComboBox();
            this.colorADXR = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorADX = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorDIMinus = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.txtADXR = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.txtADX = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.txtDIMinus = new Penguin.Controls.Chart.HRSFX032002TextBox();
            this.cbxADXR = new Penguin.Controls.CustomCheckbox();
            this.cbxADX = new Penguin.Controls.CustomCheckbox();
            this.cbxDIMinus = new Penguin.Controls.CustomCheckbox();
            this.cbbDIPlusLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbDIMinusLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbADXLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.cbbADXRLineWidth = new Penguin.Controls.LineWidthCombobox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.Black;
            this.groupBox1.BorderSize = 1;
            this.groupBox1.Controls.Add(this.txtTR);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbDIPlus);
            this.groupBox1.Controls.Add(this.colorDIPlus);
            this.groupBox1.Controls.Add(this.txtDIPlus);
            this.groupBox1.Controls.Add(this.cbxDIPlus);
            this.groupBox1.Controls.Add(this.cbADXR);
            this.groupBox1.Controls.Add(this.cbADX);
            this.groupBox1.Controls.Add(this.cbDIMinus);
            this.groupBox1.Controls.Add(this.colorADXR);
            this.groupBox1.Controls.Add(this.colorADX);
            this.groupBox1.Controls.Add(this.colorDIMinus);
            this.groupBox1.Controls.Add(this.txtADXR);
            this.groupBox1.Controls.Add(this.txtADX);
            this.groupBox1.Controls.Add(this.txtDIMinus);
            this.groupBox1.Controls.Add(this.cbxADXR);
            this.groupBox1.Controls.Add(this.cbxADX);
            this.groupBox1.Controls.Add(this.cbxDIMinus);
            this.groupBox1.Controls.Add(this.cbbDIPlusLineWidth);
            this.groupBox1.Controls.Add(this.cbbDIMinusLineWidth);
            this.groupBox1.Controls.Add(this.cbbADXLineWidth);
            this.groupBox1.Controls.Add(this.cbbADXRLineWidth);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 138);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.TextColor = System.Drawing.Color.White;
            // 
            // txtTR
            // 
            this.txtTR.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTR.Location = new System.Drawing.Point(144, 19);
            this.txtTR.MaxLength = 3;
            this.txtTR.Name = "txtTR";
            this.txtTR.Size = new System.Drawing.Size(70, 20);
            this.txtTR.TabIndex = 0;
            this.txtTR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTR.TextChanged += new System.EventHandler(this.txtTR_TextChanged);
            this.txtTR.Click += new System.EventHandler(this.txtTR_Click);
            this.txtTR.Leave += new System.EventHandler(this.txtTR_Leave);
            this.txtTR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTR_KeyPress_1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "TR:";
            // 
            // cbDIPlus
            // 
            this.cbDIPlus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIPlus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDIPlus.FormattingEnabled = true;
            this.cbDIPlus.IntegralHeight = false;
            this.cbDIPlus.ItemHeight = 13;
            this.cbDIPlus.Location = new System.Drawing.Point(244, 42);
            this.cbDIPlus.Name = "cbDIPlus";
            this.cbDIPlus.Size = new System.Drawing.Size(83, 21);
            this.cbDIPlus.TabIndex = 3;
            // 
            // colorDIPlus
            // 
            this.colorDIPlus.BackColor = System.Drawing.Color.Black;
            this.colorDIPlus.BorderColor = System.Drawing.Color.Black;
            this.colorDIPlus.IsFullOpen = true;
            this.colorDIPlus.Location = new System.Drawing.Point(220, 41);
            this.colorDIPlus.MaximumSize = new System.Drawing.Size(20, 20);
            this.colorDIPlus.Name = "colorDIPlus";
            this.colorDIPlus.PreventUpdate = false;
            this.colorDIPlus.SelectedColor = System.Drawing.Color.Black;
            this.colorDIPlus.Size = new System.Drawing.Size(18, 18);
            this.colorDIPlus.TabIndex = 6;
            // 
            // txtDIPlus
            // 
            this.txtDIPlus.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDIPlus.Location = new System.Drawing.Point(144, 41);
            this.txtDIPlus.MaxLength = 3;
            this.txtDIPlus.Name = "txtDIPlus";
            this.txtDIPlus.Size = new System.Drawing.Size(70, 20);
            this.txtDIPlus.TabIndex = 2;
            this.txtDIPlus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDIPlus.TextChanged += new System.EventHandler(this.txtDIPlus_TextChanged);
            this.txtDIPlus.Click += new System.EventHandler(this.txtDIPlus_Click);
            this.txtDIPlus.Leave += new System.EventHandler(this.txtDIPlus_Leave);
            this.txtDIPlus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTR_KeyPress);
            // 
            // cbxDIPlus
            // 
            this.cbxDIPlus.AutoSize = true;
            this.cbxDIPlus.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDIPlus.ForeColor = System.Drawing.Color.White;
            this.cbxDIPlus.Location = new System.Drawing.Point(42, 42);
            this.cbxDIPlus.Name = "cbxDIPlus";
            this.cbxDIPlus.Size = new System.Drawing.Size(43, 17);
            this.cbxDIPlus.TabIndex = 1;
            this.cbxDIPlus.Text = "+DI";
            this.cbxDIPlus.UseVisualStyleBackColor = true;
            // 
            // cbbDIPlusLineWidth
            // 
            this.cbbDIPlusLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDIPlusLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDIPlusLineWidth.DropDownWidth = 83;
            this.cbbDIPlusLineWidth.FormattingEnabled = true;
            this.cbbDIPlusLineWidth.Location = new System.Drawing.Point(328, 42);
            this.cbbDIPlusLineWidth.Name = "cbbDIPlusLineWidth";
            this.cbbDIPlusLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDIPlusLineWidth.TabIndex = 9;
            // 
            // cbADXR
            // 
            this.cbADXR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbADXR.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbADXR.FormattingEnabled = true;
            this.cbADXR.IntegralHeight = false;
            this.cbADXR.ItemHeight = 13;
            this.cbADXR.Location = new System.Drawing.Point(244, 107);
            this.cbADXR.Name = "cbADXR";
            this.cbADXR.Size = new System.Drawing.Size(83, 21);
            this.cbADXR.TabIndex = 12;
            // 
            // cbbADXRLineWidth
            // 
            this.cbbADXRLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbADXRLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbADXRLineWidth.DropDownWidth = 83;
            this.cbbADXRLineWidth.FormattingEnabled = true;
            this.cbbADXRLineWidth.Location = new System.Drawing.Point(328, 107);
            this.cbbADXRLineWidth.Name = "cbbADXRLineWidth";
            this.cbbADXRLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbADXRLineWidth.TabIndex = 9;
            // 
            // cbADX
            // 
            this.cbADX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbADX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbADX.FormattingEnabled = true;
            this.cbADX.IntegralHeight = false;
            this.cbADX.ItemHeight = 13;
            this.cbADX.Location = new System.Drawing.Point(244, 86);
            this.cbADX.Name = "cbADX";
            this.cbADX.Size = new System.Drawing.Size(83, 21);
            this.cbADX.TabIndex = 9;
            // 
            // cbbADXLineWidth
            // 
            this.cbbADXLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbADXLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbADXLineWidth.DropDownWidth = 83;
            this.cbbADXLineWidth.FormattingEnabled = true;
            this.cbbADXLineWidth.Location = new System.Drawing.Point(328, 86);
            this.cbbADXLineWidth.Name = "cbbADXLineWidth";
            this.cbbADXLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbADXLineWidth.TabIndex = 9;
            // 
            // cbDIMinus
            // 
            this.cbDIMinus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIMinus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDIMinus.FormattingEnabled = true;
            this.cbDIMinus.IntegralHeight = false;
            this.cbDIMinus.ItemHeight = 13;
            this.cbDIMinus.Location = new System.Drawing.Point(244, 64);
            this.cbDIMinus.Name = "cbDIMinus";
            this.cbDIMinus.Size = new System.Drawing.Size(83, 21);
            this.cbDIMinus.TabIndex = 6;
            // 
            // cbbDIMinusLineWidth
            // 
            this.cbbDIMinusLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbDIMinusLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDIMinusLineWidth.DropDownWidth = 83;
            this.cbbDIMinusLineWidth.FormattingEnabled = true;
            this.cbbDIMinusLineWidth.Location = new System.Drawing.Point(328, 64);
            this.cbbDIMinusLineWidth.Name = "cbbDIMinusLineWidth";
            this.cbbDIMinusLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbDIMinusLineWidth.TabIndex = 9;
            // 
            // colorADXR
            // 
            this.colorADXR.BackColor = System.Drawing.Color.Black;
            this.colorADXR.BorderColor = System.Drawing.Color.Black;
            this.colorADXR.IsFullOpen = true;
            this.colorADXR.Location = new System.Drawing.Point(220, 107);
            this.colorADXR.MaximumSize = new System.Drawing.Size(20, 20);
            this.colorADXR.Name = "colorADXR";
            this.colorADXR.PreventUpdate = false;
            this.colorADXR.SelectedColor = System.Drawing.Color.Black;
            this.colorADXR.Size = new System.Drawing.Size(18, 18);
            this.colorADXR.TabIndex = 2;
            // 
            // colorADX
            // 
            this.colorADX.BackColor = System.Drawing.Color.Black;
            this.colorADX.BorderColor = System.Drawing.Color.Black;
            this.colorADX.IsFullOpen = true;
            this.colorADX.Location = new System.Drawing.Point(220, 85);
            this.colorADX.MaximumSize = new System.Drawing.Size(20, 20);
            this.colorADX.Name = "colorADX";
            this.colorADX.PreventUpdate = false;
            this.colorADX.SelectedColor = System.Drawing.Color.Black;
            this.colorADX.Size = new System.Drawing.Size(18, 18);
            this.colorADX.TabIndex = 2;
            // 
            // colorDIMinus
            // 
            this.colorDIMinus.BackColor = System.Drawing.Color.Black;
            this.colorDIMinus.BorderColor = System.Drawing.Color.Black;
            this.colorDIMinus.IsFullOpen = true;
            this.colorDIMinus.Location = new System.Drawing.Point(220, 64);
            this.colorDIMinus.MaximumSize = new System.Drawing.Size(20, 20);
            this.colorDIMinus.Name = "colorDIMinus";
            this.colorDIMinus.PreventUpdate = false;
            this.colorDIMinus.SelectedColor = System.Drawing.Color.Black;
            this.colorDIMinus.Size = new System.Drawing.Size(18, 18);
            this.colorDIMinus.TabIndex = 2;
            // 
            // txtADXR
            // 
            this.txtADXR.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtADXR.Location = new System.Drawing.Point(144, 105);
            this.txtADXR.MaxLength = 3;
            this.txtADXR.Name = "txtADXR";
            this.txtADXR.Size = new System.Drawing.Size(70, 20);
            this.txtADXR.TabIndex = 11;
            this.txtADXR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtADXR.TextChanged += new System.EventHandler(this.txtADXR_TextChanged);
            this.txtADXR.Click += new System.EventHandler(this.txtADXR_Click);
            this.txtADXR.Leave += new System.EventHandler(this.txtADXR_Leave);
            this.txtADXR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTR_KeyPress);
            // 
            // txtADX
            // 
            this.txtADX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtADX.Location = new System.Drawing.Point(144, 83);
            this.txtADX.MaxLength = 3;
            this.txtADX.Name = "txtADX";
            this.txtADX.Size = new System.Drawing.Size(70, 20);
            this.txtADX.TabIndex = 8;
            this.txtADX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtADX.TextChanged += new System.EventHandler(this.txtADX_TextChanged);
            this.txtADX.Click += new System.EventHandler(this.txtADX_Click);
            this.txtADX.Leave += new System.EventHandler(this.txtADX_Leave);
            this.txtADX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTR_KeyPress);
            // 
            // txtDIMinus
            // 
            this.txtDIMinus.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDIMinus.Location = new System.Drawing.Point(144, 62);
            this.txtDIMinus.MaxLength = 3;
            this.txtDIMinus.Name = "txtDIMinus";
            this.txtDIMinus.Size = new System.Drawing.Size(70, 20);
            this.txtDIMinus.TabIndex = 5;
            this.txtDIMinus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDIMinus.TextChanged += new System.EventHandler(this.txtDIMinus_TextChanged);
            this.txtDIMinus.Click += new System.EventHandler(this.txtDIMinus_Click);
            this.txtDIMinus.Leave += new System.EventHandler(this.txtDIMinus_Leave);
            this.txtDIMinus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTR_KeyPress);
            // 
            // cbxADXR
            // 
            this.cbxADXR.AutoSize = true;
            this.cbxADXR.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxADXR.ForeColor = System.Drawing.Color.White;
            this.cbxADXR.Location = new System.Drawing.Point(42, 108);
            this.cbxADXR.Name = "cbxADXR";
            this.cbxADXR.Size = new System.Drawing.Size(56, 17);
            this.cbxADXR.TabIndex = 10;
            this.cbxADXR.Text = "ADXR";
            this.cbxADXR.UseVisualStyleBackColor = true;
            // 
            // cbxADX
            // 
            this.cbxADX.AutoSize = true;
            this.cbxADX.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxADX.ForeColor = System.Drawing.Color.White;
            this.cbxADX.Location = new System.Drawing.Point(42, 86);
            this.cbxADX.Name = "cbxADX";
            this.cbxADX.Size = new System.Drawing.Size(48, 17);
            this.cbxADX.TabIndex = 7;
            this.cbxADX.Text = "ADX";
            this.cbxADX.UseVisualStyleBackColor = true;
            // 
            // cbxDIMinus
            // 
            this.cbxDIMinus.AutoSize = true;
            this.cbxDIMinus.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxDIMinus.ForeColor = System.Drawing.Color.White;
            this.cbxDIMinus.Location = new System.Drawing.Point(42, 64);
            this.cbxDIMinus.Name = "cbxDIMinus";
            this.cbxDIMinus.Size = new System.Drawing.Size(40, 17);
            this.cbxDIMinus.TabIndex = 4;
            this.cbxDIMinus.Text = "-DI";
            this.cbxDIMinus.UseVisualStyleBackColor = true;
            // 
            // ChartDMI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.groupBox1);
            this.Name = "ChartDMI";
            this.Size = new System.Drawing.Size(420, 138);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
