/*
 * Provides a settings panel for twelve GMMA lines, six rows named S1 to S6 and six named L1 to L6,
 * each with an enable checkbox, a period text box, a color panel, a line-style combo and a
 * line-width combo. loadDataFromObject copies the parallel arrays of a cChartstdGMMA into the rows
 * by index, with 0 to 5 for S1 to S6 and 6 to 11 for L1 to L6. saveDataToObject writes the rows
 * back to the same indexes. Before saving, each text box is passed through its leave handler so
 * that empty or zero periods fall back to the last nonzero value kept in TempPeriodArr.
 * ApplyLanguage fills both combo lists and has to run before loading.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.Controls.HRSFX070000;
using System.Globalization;
using Penguin.Languages;
using System.Resources;

namespace Penguin.Controls.Chart
{

    using ColorPanel = Penguin.Controls.HRSFX070000.ColorPanel;
    /// <summary>
    /// Overrides ApplyLanguage, ApplyTheme and Dispose from VirtualChartControl. Everything else is
    /// fixed per-row wiring that repeats the same pattern twelve times.
    /// </summary>
    public class ChartstdGMMA : VirtualChartControl
    {
        /// <summary>
        /// Backing field for VisibleGMMA. Only the property reads or writes it, and saving copies
        /// its value to the data object.
        /// </summary>
        private bool _visibleGMMA;

        private IContainer components;

        /// <summary>
        /// Parent of every row control and docked to fill the panel. ApplyLanguage sets its caption
        /// and ApplyTheme sets its text and border colors.
        /// </summary>
        private CustomGroupBox groupBox;

        /// <summary>
        /// Line-style combos. Their selected index is stored as-is in LineTypeTermArr, and indexes
        /// 0 to 2 enable the matching width combo.
        /// </summary>
        private ComboBox S3ComboBox;

        private ComboBox S2ComboBox;

        private ComboBox S1ComboBox;

        /// <summary>
        /// Color pickers whose SelectedColor round-trips through ColorTermArr.
        /// </summary>
        private ColorPanel S3ColorPanel;

        private ColorPanel S2ColorPanel;

        private ColorPanel S1ColorPanel;

        /// <summary>
        /// Period entry boxes. Their text is parsed as Int32 while editing and as Double when
        /// saving, and it is limited to three characters in InitializeComponent.
        /// </summary>
        private HRSFX032002TextBox S3TextBox;

        private HRSFX032002TextBox S2TextBox;

        private HRSFX032002TextBox S1TextBox;

        /// <summary>
        /// Row enable checkboxes that map to IsSelectedArr.
        /// </summary>
        private CheckBox S3CheckBox;

        private CheckBox S2CheckBox;

        private CheckBox S1CheckBox;

        private ComboBox L1ComboBox;

        private ColorPanel L1ColorPanel;

        private HRSFX032002TextBox L1TextBox;

        private CheckBox L1CheckBox;

        private ComboBox S6ComboBox;

        private ColorPanel S6ColorPanel;

        private HRSFX032002TextBox S6TextBox;

        private CheckBox S6CheckBox;

        private ComboBox S5ComboBox;

        private ColorPanel S5ColorPanel;

        private HRSFX032002TextBox S5TextBox;

        private CheckBox S5CheckBox;

        private ComboBox S4ComboBox;

        private ColorPanel S4ColorPanel;

        private HRSFX032002TextBox S4TextBox;

        private CheckBox S4CheckBox;

        private ComboBox L6ComboBox;

        private ColorPanel L6ColorPanel;

        private HRSFX032002TextBox L6TextBox;

        private CheckBox L6CheckBox;

        private ComboBox L5ComboBox;

        private ColorPanel L5ColorPanel;

        private HRSFX032002TextBox L5TextBox;

        private CheckBox L5CheckBox;

        private ComboBox L4ComboBox;

        private ColorPanel L4ColorPanel;

        private HRSFX032002TextBox L4TextBox;

        private CheckBox L4CheckBox;

        private ComboBox L3ComboBox;

        private ColorPanel L3ColorPanel;

        private HRSFX032002TextBox L3TextBox;

        private CheckBox L3CheckBox;

        private ComboBox L2ComboBox;

        private ColorPanel L2ColorPanel;

        private HRSFX032002TextBox L2TextBox;

        private CheckBox L2CheckBox;

        /// <summary>
        /// Line-width combos. Their selected index is the stored width minus one, because
        /// ApplyLanguage fills them with the widths 1 to 5.
        /// </summary>
        private LineWidthCombobox cbbS1LineWidth;

        private LineWidthCombobox cbbS2LineWidth;

        private LineWidthCombobox cbbS3LineWidth;

        private LineWidthCombobox cbbS4LineWidth;

        private LineWidthCombobox cbbS5LineWidth;

        private LineWidthCombobox cbbS6LineWidth;

        private LineWidthCombobox cbbL1LineWidth;

        private LineWidthCombobox cbbL2LineWidth;

        private LineWidthCombobox cbbL3LineWidth;

        private LineWidthCombobox cbbL4LineWidth;

        private LineWidthCombobox cbbL5LineWidth;

        private LineWidthCombobox cbbL6LineWidth;
        /// <summary>
        /// Localized strings for the group caption and the style list come from this manager,
        /// looked up with the culture passed to ApplyLanguage.
        /// </summary>
        ResourceManager rm = new ResourceManager(typeof(HRSFX032002));

        // Save temp value
        public string[] TempPeriodArr = new string[12];

        /// <summary>
        /// Builds the controls, seeds the per-row fallback periods, and then attaches the style
        /// handlers.
        /// </summary>
        public ChartstdGMMA()
        {
            // Must run first, because every field used below is null until it is created here.
            InitializeComponent();

            int i = 0;
            // Seeds TempPeriodArr in row order S1 to L6, which is index 0 to 11. TextBox_Leave and
            // TextBox_TextChange later index the array through PathsOnChartEnum parsed from the
            // control name, so that enum's values for S1 to L6 must match this order and stay
            // within 0 to 11.
            TempPeriodArr[i++] = S1TextBox.Text;
            TempPeriodArr[i++] = S2TextBox.Text;
            TempPeriodArr[i++] = S3TextBox.Text;
            TempPeriodArr[i++] = S4TextBox.Text;
            TempPeriodArr[i++] = S5TextBox.Text;
            TempPeriodArr[i++] = S6TextBox.Text;
            TempPeriodArr[i++] = L1TextBox.Text;
            TempPeriodArr[i++] = L2TextBox.Text;
            TempPeriodArr[i++] = L3TextBox.Text;
            TempPeriodArr[i++] = L4TextBox.Text;
            TempPeriodArr[i++] = L5TextBox.Text;
            TempPeriodArr[i++] = L6TextBox.Text;

            // These handlers are attached after the seeding. A style change made later, including
            // one made by loadDataFromObject, updates whether the row's width combo is enabled.
            S1ComboBox.SelectedIndexChanged += S1ComboBox_SelectedIndexChanged;
            S2ComboBox.SelectedIndexChanged += S2ComboBox_SelectedIndexChanged;
            S3ComboBox.SelectedIndexChanged += S3ComboBox_SelectedIndexChanged;
            S4ComboBox.SelectedIndexChanged += S4ComboBox_SelectedIndexChanged;
            S5ComboBox.SelectedIndexChanged += S5ComboBox_SelectedIndexChanged;
            S6ComboBox.SelectedIndexChanged += S6ComboBox_SelectedIndexChanged;
            L1ComboBox.SelectedIndexChanged += L1ComboBox_SelectedIndexChanged;
            L2ComboBox.SelectedIndexChanged += L2ComboBox_SelectedIndexChanged;
            L3ComboBox.SelectedIndexChanged += L3ComboBox_SelectedIndexChanged;
            L4ComboBox.SelectedIndexChanged += L4ComboBox_SelectedIndexChanged;
            L5ComboBox.SelectedIndexChanged += L5ComboBox_SelectedIndexChanged;
            L6ComboBox.SelectedIndexChanged += L6ComboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// Enables the width combo only for style indexes 0, 1 and 2. For example, selecting index
        /// 4 disables cbbS1LineWidth. Index -1, when nothing is selected, also enables it. A
        /// disabled width combo keeps its selection, and saveDataToObject still stores that
        /// selection.
        /// </summary>
        private void S1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (S1ComboBox.SelectedIndex < 3)
            {
                cbbS1LineWidth.Enabled = true;
            }
            else
            {
                cbbS1LineWidth.Enabled = false;
            }
        }

        private void S2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (S2ComboBox.SelectedIndex < 3)
            {
                cbbS2LineWidth.Enabled = true;
            }
            else
            {
                cbbS2LineWidth.Enabled = false;
            }
        }

        private void S3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (S3ComboBox.SelectedIndex < 3)
            {
                cbbS3LineWidth.Enabled = true;
            }
            else
            {
                cbbS3LineWidth.Enabled = false;
            }
        }

        private void S4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (S4ComboBox.SelectedIndex < 3)
            {
                cbbS4LineWidth.Enabled = true;
            }
            else
            {
                cbbS4LineWidth.Enabled = false;
            }
        }

        private void S5ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (S5ComboBox.SelectedIndex < 3)
            {
                cbbS5LineWidth.Enabled = true;
            }
            else
            {
                cbbS5LineWidth.Enabled = false;
            }
        }

        private void S6ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (S6ComboBox.SelectedIndex < 3)
            {
                cbbS6LineWidth.Enabled = true;
            }
            else
            {
                cbbS6LineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Applies the same index-below-3 rule to the long rows, L1 to L6.
        /// </summary>
        private void L1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (L1ComboBox.SelectedIndex < 3)
            {
                cbbL1LineWidth.Enabled = true;
            }
            else
            {
                cbbL1LineWidth.Enabled = false;
            }
        }

        private void L2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (L2ComboBox.SelectedIndex < 3)
            {
                cbbL2LineWidth.Enabled = true;
            }
            else
            {
                cbbL2LineWidth.Enabled = false;
            }
        }

        private void L3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (L3ComboBox.SelectedIndex < 3)
            {
                cbbL3LineWidth.Enabled = true;
            }
            else
            {
                cbbL3LineWidth.Enabled = false;
            }
        }

        private void L4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (L4ComboBox.SelectedIndex < 3)
            {
                cbbL4LineWidth.Enabled = true;
            }
            else
            {
                cbbL4LineWidth.Enabled = false;
            }
        }

        private void L5ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (L5ComboBox.SelectedIndex < 3)
            {
                cbbL5LineWidth.Enabled = true;
            }
            else
            {
                cbbL5LineWidth.Enabled = false;
            }
        }

        private void L6ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (L6ComboBox.SelectedIndex < 3)
            {
                cbbL6LineWidth.Enabled = true;
            }
            else
            {
                cbbL6LineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Carried only in the outgoing direction. saveDataToObject copies it to the data object,
        /// and loadDataFromObject does not read it back.
        /// </summary>
        public bool VisibleGMMA
        {
            set { _visibleGMMA = value; }
            get { return _visibleGMMA; }
        }

        /// <summary>
        /// Must run before loadDataFromObject. Setting a SelectedIndex on a combo that has no items
        /// throws ArgumentOutOfRangeException, and these lists start empty in InitializeComponent.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            // The base call comes first, so this caption overrides any text the base class
            // applies.
            groupBox.Text = rm.GetString("ST045", info);

            // The item order defines the stored LineTypeTermArr values and the width rule, which
            // treats indexes 0 to 2 as allowing a width. Items are replaced on each call, and the
            // selected index is kept.
            string[] paternArr = { rm.GetString("ST011", info), rm.GetString("ST000", info), rm.GetString("ST004", info), rm.GetString("ST105", info),rm.GetString("ST108", info),rm.GetString("ST158", info)};
            ReplaceItems(S1ComboBox, paternArr);
            ReplaceItems(S2ComboBox, paternArr);
            ReplaceItems(S3ComboBox, paternArr);
            ReplaceItems(S4ComboBox, paternArr);
            ReplaceItems(S5ComboBox, paternArr);
            ReplaceItems(S6ComboBox, paternArr);
            ReplaceItems(L1ComboBox, paternArr);
            ReplaceItems(L2ComboBox, paternArr);
            ReplaceItems(L3ComboBox, paternArr);
            ReplaceItems(L4ComboBox, paternArr);
            ReplaceItems(L5ComboBox, paternArr);
            ReplaceItems(L6ComboBox, paternArr);

            // The items hold widths 1 to 5 at indexes 0 to 4, which the load and save mapping
            // relies on. All twelve combos share the same item instances. Like the style lists,
            // repeated calls replace the items and keep the selected index.
            LineWidthCombobox.LineWidthComboBoxItem[] lineWidthArr = {
            new LineWidthCombobox.LineWidthComboBoxItem(1),
            new LineWidthCombobox.LineWidthComboBoxItem(2),
            new LineWidthCombobox.LineWidthComboBoxItem(3),
            new LineWidthCombobox.LineWidthComboBoxItem(4),
            new LineWidthCombobox.LineWidthComboBoxItem(5) };
            ReplaceItems(cbbS1LineWidth, lineWidthArr);
            ReplaceItems(cbbS2LineWidth, lineWidthArr);
            ReplaceItems(cbbS3LineWidth, lineWidthArr);
            ReplaceItems(cbbS4LineWidth, lineWidthArr);
            ReplaceItems(cbbS5LineWidth, lineWidthArr);
            ReplaceItems(cbbS6LineWidth, lineWidthArr);
            ReplaceItems(cbbL1LineWidth, lineWidthArr);
            ReplaceItems(cbbL2LineWidth, lineWidthArr);
            ReplaceItems(cbbL3LineWidth, lineWidthArr);
            ReplaceItems(cbbL4LineWidth, lineWidthArr);
            ReplaceItems(cbbL5LineWidth, lineWidthArr);
            ReplaceItems(cbbL6LineWidth, lineWidthArr);
        }

        /// <summary>
        /// Takes every color from ThemeManager.GetCurrentTheme() instead of using the theme
        /// argument directly. The argument is only passed to the base call before these reads.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.BackColor = ThemeManager.GetCurrentTheme().BackgroundColor;
            groupBox.TextColor = ThemeManager.GetCurrentTheme().TextColor;
            groupBox.BorderColor = ThemeManager.GetCurrentTheme().BorderColor;
            // A chained assignment that gives all twelve checkboxes the theme's text color.
            S1CheckBox.ForeColor =
            S2CheckBox.ForeColor =
            S3CheckBox.ForeColor =
            S4CheckBox.ForeColor =
            S5CheckBox.ForeColor =
            S6CheckBox.ForeColor =
            L1CheckBox.ForeColor =
            L2CheckBox.ForeColor =
            L3CheckBox.ForeColor =
            L4CheckBox.ForeColor =
            L5CheckBox.ForeColor =
            L6CheckBox.ForeColor = ThemeManager.GetCurrentTheme().TextColor;
        }

        /// <summary>
        /// Expects every array of objGMMA to hold at least twelve entries, read by the fixed
        /// indexes 0 to 11. The combos must already be filled by ApplyLanguage.
        /// </summary>
        public void loadDataFromObject(cChartstdGMMA objGMMA)
        {
            S1CheckBox.Checked = objGMMA.IsSelectedArr[0];
            S2CheckBox.Checked = objGMMA.IsSelectedArr[1];
            S3CheckBox.Checked = objGMMA.IsSelectedArr[2];
            S4CheckBox.Checked = objGMMA.IsSelectedArr[3];
            S5CheckBox.Checked = objGMMA.IsSelectedArr[4];
            S6CheckBox.Checked = objGMMA.IsSelectedArr[5];
            L1CheckBox.Checked = objGMMA.IsSelectedArr[6];
            L2CheckBox.Checked = objGMMA.IsSelectedArr[7];
            L3CheckBox.Checked = objGMMA.IsSelectedArr[8];
            L4CheckBox.Checked = objGMMA.IsSelectedArr[9];
            L5CheckBox.Checked = objGMMA.IsSelectedArr[10];
            L6CheckBox.Checked = objGMMA.IsSelectedArr[11];

            // Periods are stored as doubles and shown through ToString. A stored 13.0 appears as
            // "13", and TextBox_TextChange then records it in TempPeriodArr because it is nonzero.
            S1TextBox.Text = objGMMA.ParameterTermArr[0].ToString();
            S2TextBox.Text = objGMMA.ParameterTermArr[1].ToString();
            S3TextBox.Text = objGMMA.ParameterTermArr[2].ToString();
            S4TextBox.Text = objGMMA.ParameterTermArr[3].ToString();
            S5TextBox.Text = objGMMA.ParameterTermArr[4].ToString();
            S6TextBox.Text = objGMMA.ParameterTermArr[5].ToString();
            L1TextBox.Text = objGMMA.ParameterTermArr[6].ToString();
            L2TextBox.Text = objGMMA.ParameterTermArr[7].ToString();
            L3TextBox.Text = objGMMA.ParameterTermArr[8].ToString();
            L4TextBox.Text = objGMMA.ParameterTermArr[9].ToString();
            L5TextBox.Text = objGMMA.ParameterTermArr[10].ToString();
            L6TextBox.Text = objGMMA.ParameterTermArr[11].ToString();

            S1ColorPanel.SelectedColor = objGMMA.ColorTermArr[0];
            S2ColorPanel.SelectedColor = objGMMA.ColorTermArr[1];
            S3ColorPanel.SelectedColor = objGMMA.ColorTermArr[2];
            S4ColorPanel.SelectedColor = objGMMA.ColorTermArr[3];
            S5ColorPanel.SelectedColor = objGMMA.ColorTermArr[4];
            S6ColorPanel.SelectedColor = objGMMA.ColorTermArr[5];
            L1ColorPanel.SelectedColor = objGMMA.ColorTermArr[6];
            L2ColorPanel.SelectedColor = objGMMA.ColorTermArr[7];
            L3ColorPanel.SelectedColor = objGMMA.ColorTermArr[8];
            L4ColorPanel.SelectedColor = objGMMA.ColorTermArr[9];
            L5ColorPanel.SelectedColor = objGMMA.ColorTermArr[10];
            L6ColorPanel.SelectedColor = objGMMA.ColorTermArr[11];

            // Style indexes are set before widths. The SelectedIndexChanged handlers have
            // therefore set each width combo's Enabled state by the time its width is assigned. A
            // stored style must be within 0 to 5, the six items ApplyLanguage adds.
            S1ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[0];
            S2ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[1];
            S3ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[2];
            S4ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[3];
            S5ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[4];
            S6ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[5];
            L1ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[6];
            L2ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[7];
            L3ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[8];
            L4ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[9];
            L5ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[10];
            L6ComboBox.SelectedIndex = objGMMA.LineTypeTermArr[11];
            // Converts a width to a list position by subtracting one. For example, a stored width
            // of 3 selects index 2, which holds LineWidthComboBoxItem(3). A width outside 1 to 5
            // gives an index the list cannot take.
            cbbS1LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[0] - 1;
            cbbS2LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[1] - 1;
            cbbS3LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[2] - 1;
            cbbS4LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[3] - 1;
            cbbS5LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[4] - 1;
            cbbS6LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[5] - 1;
            cbbL1LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[6] - 1;
            cbbL2LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[7] - 1;
            cbbL3LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[8] - 1;
            cbbL4LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[9] - 1;
            cbbL5LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[10] - 1;
            cbbL6LineWidth.SelectedIndex = objGMMA.LineWidthTermArr[11] - 1;
        }

        /// <summary>
        /// Writes all twelve rows into the arrays of objGMMA at indexes 0 to 11, mirroring
        /// loadDataFromObject.
        /// </summary>
        public void saveDataToObject(cChartstdGMMA objGMMA)
        {
            // Runs the leave logic on every box first. An empty or zero period is replaced by its
            // last nonzero value before Double.Parse below, which would throw on empty text. The
            // EventArgs argument is unused by the handler, so passing null is enough.
            TextBox_Leave(S1TextBox, null);
            TextBox_Leave(S2TextBox, null);
            TextBox_Leave(S3TextBox, null);
            TextBox_Leave(S4TextBox, null);
            TextBox_Leave(S5TextBox, null);
            TextBox_Leave(S6TextBox, null);
            TextBox_Leave(L1TextBox, null);
            TextBox_Leave(L2TextBox, null);
            TextBox_Leave(L3TextBox, null);
            TextBox_Leave(L4TextBox, null);
            TextBox_Leave(L5TextBox, null);
            TextBox_Leave(L6TextBox, null);

            objGMMA.IsSelectedArr[0] = S1CheckBox.Checked;
            objGMMA.IsSelectedArr[1] = S2CheckBox.Checked;
            objGMMA.IsSelectedArr[2] = S3CheckBox.Checked;
            objGMMA.IsSelectedArr[3] = S4CheckBox.Checked;
            objGMMA.IsSelectedArr[4] = S5CheckBox.Checked;
            objGMMA.IsSelectedArr[5] = S6CheckBox.Checked;
            objGMMA.IsSelectedArr[6] = L1CheckBox.Checked;
            objGMMA.IsSelectedArr[7] = L2CheckBox.Checked;
            objGMMA.IsSelectedArr[8] = L3CheckBox.Checked;
            objGMMA.IsSelectedArr[9] = L4CheckBox.Checked;
            objGMMA.IsSelectedArr[10] = L5CheckBox.Checked;
            objGMMA.IsSelectedArr[11] = L6CheckBox.Checked;

            // Parses with the current culture. The boxes hold integers after the leave pass, so
            // "21" becomes 21.0.
            objGMMA.ParameterTermArr[0] = Double.Parse(S1TextBox.Text);
            objGMMA.ParameterTermArr[1] = Double.Parse(S2TextBox.Text);
            objGMMA.ParameterTermArr[2] = Double.Parse(S3TextBox.Text);
            objGMMA.ParameterTermArr[3] = Double.Parse(S4TextBox.Text);
            objGMMA.ParameterTermArr[4] = Double.Parse(S5TextBox.Text);
            objGMMA.ParameterTermArr[5] = Double.Parse(S6TextBox.Text);
            objGMMA.ParameterTermArr[6] = Double.Parse(L1TextBox.Text);
            objGMMA.ParameterTermArr[7] = Double.Parse(L2TextBox.Text);
            objGMMA.ParameterTermArr[8] = Double.Parse(L3TextBox.Text);
            objGMMA.ParameterTermArr[9] = Double.Parse(L4TextBox.Text);
            objGMMA.ParameterTermArr[10] = Double.Parse(L5TextBox.Text);
            objGMMA.ParameterTermArr[11] = Double.Parse(L6TextBox.Text);
            objGMMA.ColorTermArr[0] = S1ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[1] = S2ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[2] = S3ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[3] = S4ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[4] = S5ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[5] = S6ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[6] = L1ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[7] = L2ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[8] = L3ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[9] = L4ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[10] = L5ColorPanel.SelectedColor;
            objGMMA.ColorTermArr[11] = L6ColorPanel.SelectedColor;
            // The saved style is the list position, so it depends on the item order set in
            // ApplyLanguage.
            objGMMA.LineTypeTermArr[0] = S1ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[1] = S2ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[2] = S3ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[3] = S4ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[4] = S5ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[5] = S6ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[6] = L1ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[7] = L2ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[8] = L3ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[9] = L4ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[10] = L5ComboBox.SelectedIndex;
            objGMMA.LineTypeTermArr[11] = L6ComboBox.SelectedIndex;
            // Reads the width from the selected item rather than from its index, which gives the
            // same value 1 to 5. Each width combo needs a selection, because the cast result is
            // dereferenced.
            objGMMA.LineWidthTermArr[0] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbS1LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[1] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbS2LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[2] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbS3LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[3] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbS4LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[4] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbS5LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[5] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbS6LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[6] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbL1LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[7] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbL2LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[8] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbL3LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[9] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbL4LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[10] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbL5LineWidth.SelectedItem).LineWidth;
            objGMMA.LineWidthTermArr[11] = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbL6LineWidth.SelectedItem).LineWidth;
            // Only the flag held in this panel is copied. Nothing in the panel's own code sets it.
            objGMMA.VisibleGMMA = VisibleGMMA;
        }
        /// <summary>
        /// Selects the whole text on click, so typing replaces the current period instead of adding
        /// to it.
        /// </summary>
        private void TextBox_Click(object sender, EventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            if (null != tbx)
            {
                tbx.SelectAll();
            }
        }

        /// <summary>
        /// Restores a period that the user left empty, all whitespace or zero from TempPeriodArr.
        /// saveDataToObject also calls it for each box.
        /// </summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            if (null != tbx)
            {
                // Trims before checking and parsing. For example, clearing a box that earlier held
                // "13" leaves the text empty. TextBox_TextChange ignored the empty text, so the
                // stored entry is still "13" and is put back here. Typing "000" parses to zero and
                // is restored the same way.
                if (String.IsNullOrEmpty(tbx.Text.Trim()) || Int32.Parse(tbx.Text.Trim()) == 0)
                {
                    // Finds the row's slot by parsing the first two characters of the control
                    // name, such as "L4" from "L4TextBox", as a PathsOnChartEnum value. Renaming a
                    // box breaks this lookup.
                    tbx.Text = TempPeriodArr[(int)Enum.Parse(typeof(cChartstdGMMA.PathsOnChartEnum), tbx.Name.Substring(0, 2))];
                }
            }
        }

        /// <summary>
        /// Clamps the period to CommonValue.maxValue and records each nonzero value as the row's
        /// fallback for TextBox_Leave.
        /// </summary>
        private void TextBox_TextChange(object sender, EventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            // Empty text is skipped, so clearing a box never overwrites the stored fallback.
            if (null != tbx && !String.IsNullOrEmpty(tbx.Text))
            {
                // Assigning Text here raises TextChanged again with the clamped value. That nested
                // call stores it, and this call then continues with the clamped text.
                if (Int32.Parse(tbx.Text) > CommonValue.maxValue)
                {
                    tbx.Text = CommonValue.maxValue.ToString();
                }
                // Zero is not recorded. While typing "10" the value "1" is stored and then "10",
                // but a plain "0" keeps the previous fallback.
                if (Int32.Parse(tbx.Text) != 0)
                {
                    TempPeriodArr[(int)Enum.Parse(typeof(cChartstdGMMA.PathsOnChartEnum), tbx.Name.Substring(0, 2))] = tbx.Text;
                }
            }
        }
        /// <summary>
        /// Disposes the designer container when called from Dispose(). The base call then disposes
        /// the control and its children.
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
        /// Creates the panel's controls and lays out the twelve rows 22 pixels apart from y=15. For
        /// example, L6 sits at 15 + 11 × 22 = 257. The columns are checkbox at x=40, period at 146,
        /// color at 222, style at 246 and width at 330. It also attaches the click, leave and
        /// text-changed handlers to every period box, and leaves every combo without items.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox = new CustomGroupBox();
            L6ComboBox = new ComboBox();
            L6ColorPanel = new ColorPanel();
            L6TextBox = new HRSFX032002TextBox();
            L6CheckBox = new CustomCheckbox();
            L5ComboBox = new ComboBox();
            L5ColorPanel = new ColorPanel();
            L5TextBox = new HRSFX032002TextBox();
            L5CheckBox = new CustomCheckbox();
            L4ComboBox = new ComboBox();
            L4ColorPanel = new ColorPanel();
            L4TextBox = new HRSFX032002TextBox();
            L4CheckBox = new CustomCheckbox();
            L3ComboBox = new ComboBox();
            L3ColorPanel = new ColorPanel();
            L3TextBox = new HRSFX032002TextBox();
            L3CheckBox = new CustomCheckbox();
            L2ComboBox = new ComboBox();
            L2ColorPanel = new ColorPanel();
            L2TextBox = new HRSFX032002TextBox();
            L2CheckBox = new CustomCheckbox();
            L1ComboBox = new ComboBox();
            L1ColorPanel = new ColorPanel();
            L1TextBox = new HRSFX032002TextBox();
            L1CheckBox = new CustomCheckbox();
            S6ComboBox = new ComboBox();
            S6ColorPanel = new ColorPanel();
            S6TextBox = new HRSFX032002TextBox();
            S6CheckBox = new CustomCheckbox();
            S5ComboBox = new ComboBox();
            S5ColorPanel = new ColorPanel();
            S5TextBox = new HRSFX032002TextBox();
            S5CheckBox = new CustomCheckbox();
            S4ComboBox = new ComboBox();
            S4ColorPanel = new ColorPanel();
            S4TextBox = new HRSFX032002TextBox();
            S4CheckBox = new CustomCheckbox();
            S3ComboBox = new ComboBox();
            S2ComboBox = new ComboBox();
            S1ComboBox = new ComboBox();
            S3ColorPanel = new ColorPanel();
            S2ColorPanel = new ColorPanel();
            S1ColorPanel = new ColorPanel();
            S3TextBox = new HRSFX032002TextBox();
            S2TextBox = new HRSFX032002TextBox();
            S1TextBox = new HRSFX032002TextBox();
            S3CheckBox = new CustomCheckbox();
            S2CheckBox = new CustomCheckbox();
            S1CheckBox = new CustomCheckbox();
            cbbS1LineWidth = new LineWidthCombobox();
            cbbS2LineWidth = new LineWidthCombobox();
            cbbS3LineWidth = new LineWidthCombobox();
            cbbS4LineWidth = new LineWidthCombobox();
            cbbS5LineWidth = new LineWidthCombobox();
            cbbS6LineWidth = new LineWidthCombobox();
            cbbL1LineWidth = new LineWidthCombobox();
            cbbL2LineWidth = new LineWidthCombobox();
            cbbL3LineWidth = new LineWidthCombobox();
            cbbL4LineWidth = new LineWidthCombobox();
            cbbL5LineWidth = new LineWidthCombobox();
            cbbL6LineWidth = new LineWidthCombobox();
            groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.BorderColor = System.Drawing.Color.Black;
            groupBox.BorderSize = 1;
            groupBox.Controls.Add(this.cbbS1LineWidth);
            groupBox.Controls.Add(this.cbbS2LineWidth);
            groupBox.Controls.Add(this.cbbS3LineWidth);
            groupBox.Controls.Add(this.cbbS4LineWidth);
            groupBox.Controls.Add(this.cbbS5LineWidth);
            groupBox.Controls.Add(this.cbbS6LineWidth);
            groupBox.Controls.Add(this.cbbL1LineWidth);
            groupBox.Controls.Add(this.cbbL2LineWidth);
            groupBox.Controls.Add(this.cbbL3LineWidth);
            groupBox.Controls.Add(this.cbbL4LineWidth);
            groupBox.Controls.Add(this.cbbL5LineWidth);
            groupBox.Controls.Add(this.cbbL6LineWidth);
            groupBox.Controls.Add(L6ComboBox);
            groupBox.Controls.Add(L6ColorPanel);
            groupBox.Controls.Add(L6TextBox);
            groupBox.Controls.Add(L6CheckBox);
            groupBox.Controls.Add(L5ComboBox);
            groupBox.Controls.Add(L5ColorPanel);
            groupBox.Controls.Add(L5TextBox);
            groupBox.Controls.Add(L5CheckBox);
            groupBox.Controls.Add(L4ComboBox);
            groupBox.Controls.Add(L4ColorPanel);
            groupBox.Controls.Add(L4TextBox);
            groupBox.Controls.Add(L4CheckBox);
            groupBox.Controls.Add(L3ComboBox);
            groupBox.Controls.Add(L3ColorPanel);
            groupBox.Controls.Add(L3TextBox);
            groupBox.Controls.Add(L3CheckBox);
            groupBox.Controls.Add(L2ComboBox);
            groupBox.Controls.Add(L2ColorPanel);
            groupBox.Controls.Add(L2TextBox);
            groupBox.Controls.Add(L2CheckBox);
            groupBox.Controls.Add(L1ComboBox);
            groupBox.Controls.Add(L1ColorPanel);
            groupBox.Controls.Add(L1TextBox);
            groupBox.Controls.Add(L1CheckBox);
            groupBox.Controls.Add(S6ComboBox);
            groupBox.Controls.Add(S6ColorPanel);
            groupBox.Controls.Add(S6TextBox);
            groupBox.Controls.Add(S6CheckBox);
            groupBox.Controls.Add(S5ComboBox);
            groupBox.Controls.Add(S5ColorPanel);
            groupBox.Controls.Add(S5TextBox);
            groupBox.Controls.Add(S5CheckBox);
            groupBox.Controls.Add(S4ComboBox);
            groupBox.Controls.Add(S4ColorPanel);
            groupBox.Controls.Add(S4TextBox);
            groupBox.Controls.Add(S4CheckBox);
            groupBox.Controls.Add(S3ComboBox);
            groupBox.Controls.Add(S2ComboBox);
            groupBox.Controls.Add(S1ComboBox);
            groupBox.Controls.Add(S3ColorPanel);
            groupBox.Controls.Add(S2ColorPanel);
            groupBox.Controls.Add(S1ColorPanel);
            groupBox.Controls.Add(S3TextBox);
            groupBox.Controls.Add(S2TextBox);
            groupBox.Controls.Add(S1TextBox);
            groupBox.Controls.Add(S3CheckBox);
            groupBox.Controls.Add(S2CheckBox);
            groupBox.Controls.Add(S1CheckBox);
            groupBox.Dock = DockStyle.Fill;
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.Name = "groupBox";
            groupBox.Size = new System.Drawing.Size(420, 295);
            groupBox.TabIndex = 0;
            groupBox.Text = "GMMA";
            groupBox.TextColor = System.Drawing.Color.White;
            // 
            // L6ComboBox
            // 
            L6ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            L6ComboBox.FormattingEnabled = true;
            L6ComboBox.Location = new System.Drawing.Point(246, 257);
            L6ComboBox.Name = "L6ComboBox";
            L6ComboBox.Size = new System.Drawing.Size(83, 21);
            L6ComboBox.TabIndex = 47;
            // 
            // L6ColorPanel
            // 
            L6ColorPanel.BackColor = System.Drawing.Color.Black;
            L6ColorPanel.BorderColor = System.Drawing.Color.Black;
            L6ColorPanel.IsFullOpen = true;
            L6ColorPanel.Location = new System.Drawing.Point(222, 257);
            L6ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            L6ColorPanel.Name = "L6ColorPanel";
            L6ColorPanel.PreventUpdate = false;
            L6ColorPanel.SelectedColor = System.Drawing.Color.Black;
            L6ColorPanel.Size = new System.Drawing.Size(18, 20);
            L6ColorPanel.TabIndex = 46;
            // 
            // L6TextBox
            // 
            L6TextBox.ImeMode = ImeMode.Disable;
            L6TextBox.Location = new System.Drawing.Point(146, 257);
            L6TextBox.MaxLength = 3;
            L6TextBox.Name = "L6TextBox";
            L6TextBox.Size = new System.Drawing.Size(70, 20);
            L6TextBox.TabIndex = 45;
            L6TextBox.TextAlign = HorizontalAlignment.Right;
            L6TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            L6TextBox.Click += new System.EventHandler(TextBox_Click);
            L6TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // L6CheckBox
            // 
            L6CheckBox.AutoSize = true;
            L6CheckBox.Location = new System.Drawing.Point(40, 259);
            L6CheckBox.Name = "L6CheckBox";
            L6CheckBox.Size = new System.Drawing.Size(38, 17);
            L6CheckBox.TabIndex = 44;
            L6CheckBox.Text = "L6";
            L6CheckBox.UseVisualStyleBackColor = true;
            // 
            // L5ComboBox
            // 
            L5ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            L5ComboBox.FormattingEnabled = true;
            L5ComboBox.Location = new System.Drawing.Point(246, 235);
            L5ComboBox.Name = "L5ComboBox";
            L5ComboBox.Size = new System.Drawing.Size(83, 21);
            L5ComboBox.TabIndex = 43;
            // 
            // L5ColorPanel
            // 
            L5ColorPanel.BackColor = System.Drawing.Color.Black;
            L5ColorPanel.BorderColor = System.Drawing.Color.Black;
            L5ColorPanel.IsFullOpen = true;
            L5ColorPanel.Location = new System.Drawing.Point(222, 235);
            L5ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            L5ColorPanel.Name = "L5ColorPanel";
            L5ColorPanel.PreventUpdate = false;
            L5ColorPanel.SelectedColor = System.Drawing.Color.Black;
            L5ColorPanel.Size = new System.Drawing.Size(18, 20);
            L5ColorPanel.TabIndex = 42;
            // 
            // L5TextBox
            // 
            L5TextBox.ImeMode = ImeMode.Disable;
            L5TextBox.Location = new System.Drawing.Point(146, 235);
            L5TextBox.MaxLength = 3;
            L5TextBox.Name = "L5TextBox";
            L5TextBox.Size = new System.Drawing.Size(70, 20);
            L5TextBox.TabIndex = 41;
            L5TextBox.TextAlign = HorizontalAlignment.Right;
            L5TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            L5TextBox.Click += new System.EventHandler(TextBox_Click);
            L5TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // L5CheckBox
            // 
            L5CheckBox.AutoSize = true;
            L5CheckBox.Location = new System.Drawing.Point(40, 237);
            L5CheckBox.Name = "L5CheckBox";
            L5CheckBox.Size = new System.Drawing.Size(38, 17);
            L5CheckBox.TabIndex = 40;
            L5CheckBox.Text = "L5";
            L5CheckBox.UseVisualStyleBackColor = true;
            // 
            // L4ComboBox
            // 
            L4ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            L4ComboBox.FormattingEnabled = true;
            L4ComboBox.Location = new System.Drawing.Point(246, 213);
            L4ComboBox.Name = "L4ComboBox";
            L4ComboBox.Size = new System.Drawing.Size(83, 21);
            L4ComboBox.TabIndex = 39;
            // 
            // L4ColorPanel
            // 
            L4ColorPanel.BackColor = System.Drawing.Color.Black;
            L4ColorPanel.BorderColor = System.Drawing.Color.Black;
            L4ColorPanel.IsFullOpen = true;
            L4ColorPanel.Location = new System.Drawing.Point(222, 213);
            L4ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            L4ColorPanel.Name = "L4ColorPanel";
            L4ColorPanel.PreventUpdate = false;
            L4ColorPanel.SelectedColor = System.Drawing.Color.Black;
            L4ColorPanel.Size = new System.Drawing.Size(18, 20);
            L4ColorPanel.TabIndex = 38;
            // 
            // L4TextBox
            // 
            L4TextBox.ImeMode = ImeMode.Disable;
            L4TextBox.Location = new System.Drawing.Point(146, 213);
            L4TextBox.MaxLength = 3;
            L4TextBox.Name = "L4TextBox";
            L4TextBox.Size = new System.Drawing.Size(70, 20);
            L4TextBox.TabIndex = 37;
            L4TextBox.TextAlign = HorizontalAlignment.Right;
            L4TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            L4TextBox.Click += new System.EventHandler(TextBox_Click);
            L4TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // L4CheckBox
            // 
            L4CheckBox.AutoSize = true;
            L4CheckBox.Location = new System.Drawing.Point(40, 215);
            L4CheckBox.Name = "L4CheckBox";
            L4CheckBox.Size = new System.Drawing.Size(38, 17);
            L4CheckBox.TabIndex = 36;
            L4CheckBox.Text = "L4";
            L4CheckBox.UseVisualStyleBackColor = true;
            // 
            // L3ComboBox
            // 
            L3ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            L3ComboBox.FormattingEnabled = true;
            L3ComboBox.Location = new System.Drawing.Point(246, 191);
            L3ComboBox.Name = "L3ComboBox";
            L3ComboBox.Size = new System.Drawing.Size(83, 21);
            L3ComboBox.TabIndex = 35;
            // 
            // L3ColorPanel
            // 
            L3ColorPanel.BackColor = System.Drawing.Color.Black;
            L3ColorPanel.BorderColor = System.Drawing.Color.Black;
            L3ColorPanel.IsFullOpen = true;
            L3ColorPanel.Location = new System.Drawing.Point(222, 191);
            L3ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            L3ColorPanel.Name = "L3ColorPanel";
            L3ColorPanel.PreventUpdate = false;
            L3ColorPanel.SelectedColor = System.Drawing.Color.Black;
            L3ColorPanel.Size = new System.Drawing.Size(18, 20);
            L3ColorPanel.TabIndex = 34;
            // 
            // L3TextBox
            // 
            L3TextBox.ImeMode = ImeMode.Disable;
            L3TextBox.Location = new System.Drawing.Point(146, 191);
            L3TextBox.MaxLength = 3;
            L3TextBox.Name = "L3TextBox";
            L3TextBox.Size = new System.Drawing.Size(70, 20);
            L3TextBox.TabIndex = 33;
            L3TextBox.TextAlign = HorizontalAlignment.Right;
            L3TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            L3TextBox.Click += new System.EventHandler(TextBox_Click);
            L3TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // L3CheckBox
            // 
            L3CheckBox.AutoSize = true;
            L3CheckBox.Location = new System.Drawing.Point(40, 193);
            L3CheckBox.Name = "L3CheckBox";
            L3CheckBox.Size = new System.Drawing.Size(38, 17);
            L3CheckBox.TabIndex = 32;
            L3CheckBox.Text = "L3";
            L3CheckBox.UseVisualStyleBackColor = true;
            // 
            // L2ComboBox
            // 
            L2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            L2ComboBox.FormattingEnabled = true;
            L2ComboBox.Location = new System.Drawing.Point(246, 169);
            L2ComboBox.Name = "L2ComboBox";
            L2ComboBox.Size = new System.Drawing.Size(83, 21);
            L2ComboBox.TabIndex = 31;
            // 
            // L2ColorPanel
            // 
            L2ColorPanel.BackColor = System.Drawing.Color.Black;
            L2ColorPanel.BorderColor = System.Drawing.Color.Black;
            L2ColorPanel.IsFullOpen = true;
            L2ColorPanel.Location = new System.Drawing.Point(222, 169);
            L2ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            L2ColorPanel.Name = "L2ColorPanel";
            L2ColorPanel.PreventUpdate = false;
            L2ColorPanel.SelectedColor = System.Drawing.Color.Black;
            L2ColorPanel.Size = new System.Drawing.Size(18, 20);
            L2ColorPanel.TabIndex = 30;
            // 
            // L2TextBox
            // 
            L2TextBox.ImeMode = ImeMode.Disable;
            L2TextBox.Location = new System.Drawing.Point(146, 169);
            L2TextBox.MaxLength = 3;
            L2TextBox.Name = "L2TextBox";
            L2TextBox.Size = new System.Drawing.Size(70, 20);
            L2TextBox.TabIndex = 29;
            L2TextBox.TextAlign = HorizontalAlignment.Right;
            L2TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            L2TextBox.Click += new System.EventHandler(TextBox_Click);
            L2TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // L2CheckBox
            // 
            L2CheckBox.AutoSize = true;
            L2CheckBox.Location = new System.Drawing.Point(40, 171);
            L2CheckBox.Name = "L2CheckBox";
            L2CheckBox.Size = new System.Drawing.Size(38, 17);
            L2CheckBox.TabIndex = 28;
            L2CheckBox.Text = "L2";
            L2CheckBox.UseVisualStyleBackColor = true;
            // 
            // L1ComboBox
            // 
            L1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            L1ComboBox.FormattingEnabled = true;
            L1ComboBox.Location = new System.Drawing.Point(246, 147);
            L1ComboBox.Name = "L1ComboBox";
            L1ComboBox.Size = new System.Drawing.Size(83, 21);
            L1ComboBox.TabIndex = 27;
            // 
            // L1ColorPanel
            // 
            L1ColorPanel.BackColor = System.Drawing.Color.Black;
            L1ColorPanel.BorderColor = System.Drawing.Color.Black;
            L1ColorPanel.IsFullOpen = true;
            L1ColorPanel.Location = new System.Drawing.Point(222, 147);
            L1ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            L1ColorPanel.Name = "L1ColorPanel";
            L1ColorPanel.PreventUpdate = false;
            L1ColorPanel.SelectedColor = System.Drawing.Color.Black;
            L1ColorPanel.Size = new System.Drawing.Size(18, 20);
            L1ColorPanel.TabIndex = 26;
            // 
            // L1TextBox
            // 
            L1TextBox.ImeMode = ImeMode.Disable;
            L1TextBox.Location = new System.Drawing.Point(146, 147);
            L1TextBox.MaxLength = 3;
            L1TextBox.Name = "L1TextBox";
            L1TextBox.Size = new System.Drawing.Size(70, 20);
            L1TextBox.TabIndex = 25;
            L1TextBox.TextAlign = HorizontalAlignment.Right;
            L1TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            L1TextBox.Click += new System.EventHandler(TextBox_Click);
            L1TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // L1CheckBox
            // 
            L1CheckBox.AutoSize = true;
            L1CheckBox.Location = new System.Drawing.Point(40, 149);
            L1CheckBox.Name = "L1CheckBox";
            L1CheckBox.Size = new System.Drawing.Size(38, 17);
            L1CheckBox.TabIndex = 24;
            L1CheckBox.Text = "L1";
            L1CheckBox.UseVisualStyleBackColor = true;
            // 
            // S6ComboBox
            // 
            S6ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            S6ComboBox.FormattingEnabled = true;
            S6ComboBox.Location = new System.Drawing.Point(246, 125);
            S6ComboBox.Name = "S6ComboBox";
            S6ComboBox.Size = new System.Drawing.Size(83, 21);
            S6ComboBox.TabIndex = 23;
            // 
            // S6ColorPanel
            // 
            S6ColorPanel.BackColor = System.Drawing.Color.Black;
            S6ColorPanel.BorderColor = System.Drawing.Color.Black;
            S6ColorPanel.IsFullOpen = true;
            S6ColorPanel.Location = new System.Drawing.Point(222, 125);
            S6ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            S6ColorPanel.Name = "S6ColorPanel";
            S6ColorPanel.PreventUpdate = false;
            S6ColorPanel.SelectedColor = System.Drawing.Color.Black;
            S6ColorPanel.Size = new System.Drawing.Size(18, 20);
            S6ColorPanel.TabIndex = 22;
            // 
            // S6TextBox
            // 
            S6TextBox.ImeMode = ImeMode.Disable;
            S6TextBox.Location = new System.Drawing.Point(146, 125);
            S6TextBox.MaxLength = 3;
            S6TextBox.Name = "S6TextBox";
            S6TextBox.Size = new System.Drawing.Size(70, 20);
            S6TextBox.TabIndex = 21;
            S6TextBox.TextAlign = HorizontalAlignment.Right;
            S6TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            S6TextBox.Click += new System.EventHandler(TextBox_Click);
            S6TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // S6CheckBox
            // 
            S6CheckBox.AutoSize = true;
            S6CheckBox.Location = new System.Drawing.Point(40, 127);
            S6CheckBox.Name = "S6CheckBox";
            S6CheckBox.Size = new System.Drawing.Size(39, 17);
            S6CheckBox.TabIndex = 20;
            S6CheckBox.Text = "S6";
            S6CheckBox.UseVisualStyleBackColor = true;
            // 
            // S5ComboBox
            // 
            S5ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            S5ComboBox.FormattingEnabled = true;
            S5ComboBox.Location = new System.Drawing.Point(246, 103);
            S5ComboBox.Name = "S5ComboBox";
            S5ComboBox.Size = new System.Drawing.Size(83, 21);
            S5ComboBox.TabIndex = 19;
            // 
            // S5ColorPanel
            // 
            S5ColorPanel.BackColor = System.Drawing.Color.Black;
            S5ColorPanel.BorderColor = System.Drawing.Color.Black;
            S5ColorPanel.IsFullOpen = true;
            S5ColorPanel.Location = new System.Drawing.Point(222, 103);
            S5ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            S5ColorPanel.Name = "S5ColorPanel";
            S5ColorPanel.PreventUpdate = false;
            S5ColorPanel.SelectedColor = System.Drawing.Color.Black;
            S5ColorPanel.Size = new System.Drawing.Size(18, 20);
            S5ColorPanel.TabIndex = 18;
            // 
            // S5TextBox
            // 
            S5TextBox.ImeMode = ImeMode.Disable;
            S5TextBox.Location = new System.Drawing.Point(146, 103);
            S5TextBox.MaxLength = 3;
            S5TextBox.Name = "S5TextBox";
            S5TextBox.Size = new System.Drawing.Size(70, 20);
            S5TextBox.TabIndex = 17;
            S5TextBox.TextAlign = HorizontalAlignment.Right;
            S5TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            S5TextBox.Click += new System.EventHandler(TextBox_Click);
            S5TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // S5CheckBox
            // 
            S5CheckBox.AutoSize = true;
            S5CheckBox.Location = new System.Drawing.Point(40, 105);
            S5CheckBox.Name = "S5CheckBox";
            S5CheckBox.Size = new System.Drawing.Size(39, 17);
            S5CheckBox.TabIndex = 16;
            S5CheckBox.Text = "S5";
            S5CheckBox.UseVisualStyleBackColor = true;
            // 
            // S4ComboBox
            // 
            S4ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            S4ComboBox.FormattingEnabled = true;
            S4ComboBox.Location = new System.Drawing.Point(246, 81);
            S4ComboBox.Name = "S4ComboBox";
            S4ComboBox.Size = new System.Drawing.Size(83, 21);
            S4ComboBox.TabIndex = 15;
            // 
            // S4ColorPanel
            // 
            S4ColorPanel.BackColor = System.Drawing.Color.Black;
            S4ColorPanel.BorderColor = System.Drawing.Color.Black;
            S4ColorPanel.IsFullOpen = true;
            S4ColorPanel.Location = new System.Drawing.Point(222, 81);
            S4ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            S4ColorPanel.Name = "S4ColorPanel";
            S4ColorPanel.PreventUpdate = false;
            S4ColorPanel.SelectedColor = System.Drawing.Color.Black;
            S4ColorPanel.Size = new System.Drawing.Size(18, 20);
            S4ColorPanel.TabIndex = 14;
            // 
            // S4TextBox
            // 
            S4TextBox.ImeMode = ImeMode.Disable;
            S4TextBox.Location = new System.Drawing.Point(146, 81);
            S4TextBox.MaxLength = 3;
            S4TextBox.Name = "S4TextBox";
            S4TextBox.Size = new System.Drawing.Size(70, 20);
            S4TextBox.TabIndex = 13;
            S4TextBox.TextAlign = HorizontalAlignment.Right;
            S4TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            S4TextBox.Click += new System.EventHandler(TextBox_Click);
            S4TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // S4CheckBox
            // 
            S4CheckBox.AutoSize = true;
            S4CheckBox.Location = new System.Drawing.Point(40, 83);
            S4CheckBox.Name = "S4CheckBox";
            S4CheckBox.Size = new System.Drawing.Size(39, 17);
            S4CheckBox.TabIndex = 12;
            S4CheckBox.Text = "S4";
            S4CheckBox.UseVisualStyleBackColor = true;
            // 
            // S3ComboBox
            // 
            S3ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            S3ComboBox.FormattingEnabled = true;
            S3ComboBox.Location = new System.Drawing.Point(246, 59);
            S3ComboBox.Name = "S3ComboBox";
            S3ComboBox.Size = new System.Drawing.Size(83, 21);
            S3ComboBox.TabIndex = 11;
            // 
            // S2ComboBox
            // 
            S2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            S2ComboBox.FormattingEnabled = true;
            S2ComboBox.Location = new System.Drawing.Point(246, 37);
            S2ComboBox.Name = "S2ComboBox";
            S2ComboBox.Size = new System.Drawing.Size(83, 21);
            S2ComboBox.TabIndex = 7;
            // 
            // S1ComboBox
            // 
            S1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            S1ComboBox.FormattingEnabled = true;
            S1ComboBox.Location = new System.Drawing.Point(246, 15);
            S1ComboBox.Name = "S1ComboBox";
            S1ComboBox.Size = new System.Drawing.Size(83, 21);
            S1ComboBox.TabIndex = 3;
            // 
            // S3ColorPanel
            // 
            S3ColorPanel.BackColor = System.Drawing.Color.Black;
            S3ColorPanel.BorderColor = System.Drawing.Color.Black;
            S3ColorPanel.IsFullOpen = true;
            S3ColorPanel.Location = new System.Drawing.Point(222, 59);
            S3ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            S3ColorPanel.Name = "S3ColorPanel";
            S3ColorPanel.PreventUpdate = false;
            S3ColorPanel.SelectedColor = System.Drawing.Color.Black;
            S3ColorPanel.Size = new System.Drawing.Size(18, 20);
            S3ColorPanel.TabIndex = 10;
            // 
            // S2ColorPanel
            // 
            S2ColorPanel.BackColor = System.Drawing.Color.Black;
            S2ColorPanel.BorderColor = System.Drawing.Color.Black;
            S2ColorPanel.IsFullOpen = true;
            S2ColorPanel.Location = new System.Drawing.Point(222, 37);
            S2ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            S2ColorPanel.Name = "S2ColorPanel";
            S2ColorPanel.PreventUpdate = false;
            S2ColorPanel.SelectedColor = System.Drawing.Color.Black;
            S2ColorPanel.Size = new System.Drawing.Size(18, 20);
            S2ColorPanel.TabIndex = 6;
            // 
            // S1ColorPanel
            // 
            S1ColorPanel.BackColor = System.Drawing.Color.Black;
            S1ColorPanel.BorderColor = System.Drawing.Color.Black;
            S1ColorPanel.IsFullOpen = true;
            S1ColorPanel.Location = new System.Drawing.Point(222, 15);
            S1ColorPanel.MaximumSize = new System.Drawing.Size(20, 22);
            S1ColorPanel.Name = "S1ColorPanel";
            S1ColorPanel.PreventUpdate = false;
            S1ColorPanel.SelectedColor = System.Drawing.Color.Black;
            S1ColorPanel.Size = new System.Drawing.Size(18, 20);
            S1ColorPanel.TabIndex = 2;
            // 
            // S3TextBox
            // 
            S3TextBox.ImeMode = ImeMode.Disable;
            S3TextBox.Location = new System.Drawing.Point(146, 59);
            S3TextBox.MaxLength = 3;
            S3TextBox.Name = "S3TextBox";
            S3TextBox.Size = new System.Drawing.Size(70, 20);
            S3TextBox.TabIndex = 9;
            S3TextBox.TextAlign = HorizontalAlignment.Right;
            S3TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            S3TextBox.Click += new System.EventHandler(TextBox_Click);
            S3TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // S2TextBox
            // 
            S2TextBox.ImeMode = ImeMode.Disable;
            S2TextBox.Location = new System.Drawing.Point(146, 37);
            S2TextBox.MaxLength = 3;
            S2TextBox.Name = "S2TextBox";
            S2TextBox.Size = new System.Drawing.Size(70, 20);
            S2TextBox.TabIndex = 5;
            S2TextBox.TextAlign = HorizontalAlignment.Right;
            S2TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            S2TextBox.Click += new System.EventHandler(TextBox_Click);
            S2TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // S1TextBox
            // 
            S1TextBox.ImeMode = ImeMode.Disable;
            S1TextBox.Location = new System.Drawing.Point(146, 15);
            S1TextBox.MaxLength = 3;
            S1TextBox.Name = "S1TextBox";
            S1TextBox.Size = new System.Drawing.Size(70, 20);
            S1TextBox.TabIndex = 1;
            S1TextBox.TextAlign = HorizontalAlignment.Right;
            S1TextBox.TextChanged += new System.EventHandler(TextBox_TextChange);
            S1TextBox.Click += new System.EventHandler(TextBox_Click);
            S1TextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // S3CheckBox
            // 
            S3CheckBox.AutoSize = true;
            S3CheckBox.Location = new System.Drawing.Point(40, 61);
            S3CheckBox.Name = "S3CheckBox";
            S3CheckBox.Size = new System.Drawing.Size(39, 17);
            S3CheckBox.TabIndex = 8;
            S3CheckBox.Text = "S3";
            S3CheckBox.UseVisualStyleBackColor = true;
            // 
            // S2CheckBox
            // 
            S2CheckBox.AutoSize = true;
            S2CheckBox.Location = new System.Drawing.Point(40, 39);
            S2CheckBox.Name = "S2CheckBox";
            S2CheckBox.Size = new System.Drawing.Size(39, 17);
            S2CheckBox.TabIndex = 4;
            S2CheckBox.Text = "S2";
            S2CheckBox.UseVisualStyleBackColor = true;
            // 
            // S1CheckBox
            // 
            S1CheckBox.AutoSize = true;
            S1CheckBox.Location = new System.Drawing.Point(40, 17);
            S1CheckBox.Name = "S1CheckBox";
            S1CheckBox.Size = new System.Drawing.Size(39, 17);
            S1CheckBox.TabIndex = 0;
            S1CheckBox.Text = "S1";
            S1CheckBox.UseVisualStyleBackColor = true;
            // 
            // cbbS1LineWidth
            // 
            cbbS1LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbS1LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbS1LineWidth.DropDownWidth = 83;
            cbbS1LineWidth.FormattingEnabled = true;
            cbbS1LineWidth.Location = new System.Drawing.Point(330, 15);
            cbbS1LineWidth.Name = "cbbS1LineWidth";
            cbbS1LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbS1LineWidth.TabIndex = 47;
            // 
            // cbbS2LineWidth
            // 
            cbbS2LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbS2LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbS2LineWidth.DropDownWidth = 83;
            cbbS2LineWidth.FormattingEnabled = true;
            cbbS2LineWidth.Location = new System.Drawing.Point(330, 37);
            cbbS2LineWidth.Name = "cbbS2LineWidth";
            cbbS2LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbS2LineWidth.TabIndex = 47;
            // 
            // cbbS3LineWidth
            // 
            cbbS3LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbS3LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbS3LineWidth.DropDownWidth = 83;
            cbbS3LineWidth.FormattingEnabled = true;
            cbbS3LineWidth.Location = new System.Drawing.Point(330, 59);
            cbbS3LineWidth.Name = "cbbS3LineWidth";
            cbbS3LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbS3LineWidth.TabIndex = 47;
            // 
            // cbbS4LineWidth
            // 
            cbbS4LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbS4LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbS4LineWidth.DropDownWidth = 83;
            cbbS4LineWidth.FormattingEnabled = true;
            cbbS4LineWidth.Location = new System.Drawing.Point(330, 81);
            cbbS4LineWidth.Name = "cbbS4LineWidth";
            cbbS4LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbS4LineWidth.TabIndex = 47;
            // 
            // cbbS5LineWidth
            // 
            cbbS5LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbS5LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbS5LineWidth.DropDownWidth = 83;
            cbbS5LineWidth.FormattingEnabled = true;
            cbbS5LineWidth.Location = new System.Drawing.Point(330, 103);
            cbbS5LineWidth.Name = "cbbS5LineWidth";
            cbbS5LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbS5LineWidth.TabIndex = 47;
            // 
            // cbbS6LineWidth
            // 
            cbbS6LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbS6LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbS6LineWidth.DropDownWidth = 83;
            cbbS6LineWidth.FormattingEnabled = true;
            cbbS6LineWidth.Location = new System.Drawing.Point(330, 125);
            cbbS6LineWidth.Name = "cbbS6LineWidth";
            cbbS6LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbS6LineWidth.TabIndex = 47;
            // 
            // cbbL1LineWidth
            // 
            cbbL1LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbL1LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbL1LineWidth.DropDownWidth = 83;
            cbbL1LineWidth.FormattingEnabled = true;
            cbbL1LineWidth.Location = new System.Drawing.Point(330, 147);
            cbbL1LineWidth.Name = "cbbL1LineWidth";
            cbbL1LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbL1LineWidth.TabIndex = 47;
            // 
            // cbbL2LineWidth
            // 
            cbbL2LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbL2LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbL2LineWidth.DropDownWidth = 83;
            cbbL2LineWidth.FormattingEnabled = true;
            cbbL2LineWidth.Location = new System.Drawing.Point(330, 169);
            cbbL2LineWidth.Name = "cbbL2LineWidth";
            cbbL2LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbL2LineWidth.TabIndex = 47;
            // 
            // cbbL3LineWidth
            // 
            cbbL3LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbL3LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbL3LineWidth.DropDownWidth = 83;
            cbbL3LineWidth.FormattingEnabled = true;
            cbbL3LineWidth.Location = new System.Drawing.Point(330, 191);
            cbbL3LineWidth.Name = "cbbL3LineWidth";
            cbbL3LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbL3LineWidth.TabIndex = 47;
            // 
            // cbbL4LineWidth
            // 
            cbbL4LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbL4LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbL4LineWidth.DropDownWidth = 83;
            cbbL4LineWidth.FormattingEnabled = true;
            cbbL4LineWidth.Location = new System.Drawing.Point(330, 213);
            cbbL4LineWidth.Name = "cbbL4LineWidth";
            cbbL4LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbL4LineWidth.TabIndex = 47;
            // 
            // cbbL5LineWidth
            // 
            cbbL5LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbL5LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbL5LineWidth.DropDownWidth = 83;
            cbbL5LineWidth.FormattingEnabled = true;
            cbbL5LineWidth.Location = new System.Drawing.Point(330, 235);
            cbbL5LineWidth.Name = "cbbL5LineWidth";
            cbbL5LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbL5LineWidth.TabIndex = 47;
            // 
            // cbbL6LineWidth
            // 
            cbbL6LineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbL6LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbL6LineWidth.DropDownWidth = 83;
            cbbL6LineWidth.FormattingEnabled = true;
            cbbL6LineWidth.Location = new System.Drawing.Point(330, 257);
            cbbL6LineWidth.Name = "cbbL6LineWidth";
            cbbL6LineWidth.Size = new System.Drawing.Size(83, 21);
            cbbL6LineWidth.TabIndex = 47;
            // 
            // ChartstdGMMA
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(groupBox);
            Name = "ChartstdGMMA";
            Size = new System.Drawing.Size(420, 295);
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            ResumeLayout(false);
        }

    }
}
