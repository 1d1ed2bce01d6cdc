/*
 * Edits the settings of a span model as a WinForms user control. Each line (span A, span B, late
 * line) gets a toggle checkbox, a whole-number parameter box, a color panel, a line-style box and
 * a width box, and the cloud gets a toggle and two colors. LoadDataFromObject copies a
 * cChartSpanModel into the controls, and SaveDataToObject copies them back after first running the
 * Leave handlers to repair empty or zero parameters. The TextChanged handlers record the last
 * nonzero text in the TempTxt* properties and clamp to CommonValue.maxValue. ApplyLanguage fills
 * the style and width boxes, so it must run before LoadDataFromObject, because setting a
 * SelectedIndex beyond an empty box's item count throws.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// 先行モデル設定UI
    /// </summary>
    public class ChartSpanModel : VirtualChartControl
    {
        /// <summary>
        /// SpanModelの表示/非表示対象
        /// </summary>
        private bool visibleSpanModel = false;

        /// <summary>
        /// 先行スパンAの前回の有効値
        /// </summary>
        private string tempTxtSpanA;

        /// <summary>
        /// 先行スパンBの前回の有効値
        /// </summary>
        private string tempTxtSpanB;

        /// <summary>
        /// 遅行線の前回の有効値
        /// </summary>
        private string tempTxtLateLine;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// customGroupBox
        /// </summary>
        private CustomGroupBox customGroupBox1;

        /// <summary>
        /// color dialog
        /// </summary>
        private Penguin.Controls.Components.PColorDialog colorDialog1;

        /// <summary>
        /// 先行スパンA
        /// </summary>
        private CustomCheckbox cbxSpanA;

        /// <summary>
        /// 先行スパンB
        /// </summary>
        private CustomCheckbox cbxSpanB;

        /// <summary>
        /// 雲
        /// </summary>
        private CustomCheckbox cbxCloud;

        /// <summary>
        /// 遅行線
        /// </summary>
        private CustomCheckbox cbxLateLine;

        /// <summary>
        /// 先行スパンAのパラメータ
        /// </summary>
        private HRSFX032002TextBox txtSpanA;

        /// <summary>
        /// 先行スパンBのパラメータ
        /// </summary>
        private HRSFX032002TextBox txtSpanB;

        /// <summary>
        /// 遅行線のパラメータ
        /// </summary>
        private HRSFX032002TextBox txtLateLine;

        /// <summary>
        /// 先行スパンAカラー
        /// </summary>
        private Penguin.Controls.HRSFX070000.ColorPanel colorSpanA;

        /// <summary>
        /// 先行スパンBカラー
        /// </summary>
        private Penguin.Controls.HRSFX070000.ColorPanel colorSpanB;

        /// <summary>
        /// 遅行線カラー
        /// </summary>
        private Penguin.Controls.HRSFX070000.ColorPanel colorLateLine;

        /// <summary>
        /// 雲１のカラー
        /// </summary>
        private Penguin.Controls.HRSFX070000.ColorPanel colorCloud1;

        /// <summary>
        /// 雲２のカラー
        /// </summary>
        private Penguin.Controls.HRSFX070000.ColorPanel colorCloud2;

        /// <summary>
        /// 先行スパンAの線種類
        /// </summary>
        private System.Windows.Forms.ComboBox cbSpanA;

        /// <summary>
        /// 先行スパンBの線種類
        /// </summary>
        private System.Windows.Forms.ComboBox cbSpanB;

        /// <summary>
        /// 遅行線の線種類
        /// </summary>
        private System.Windows.Forms.ComboBox cbLateLine;

        /// <summary>
        /// 雲１表示文字
        /// </summary>
        private Penguin.Controls.Components.PLabel lblCloud1;

        /// <summary>
        /// 雲２表示文字
        /// </summary>
        private Penguin.Controls.Components.PLabel lblCloud2;

        /// <summary>
        /// The line width combobox1
        /// </summary>
        private LineWidthCombobox cbbSpanALineWidth;

        /// <summary>
        /// The line width combobox2
        /// </summary>
        private LineWidthCombobox cbbSpanBLineWidth;

        /// <summary>
        /// The line width combobox3
        /// </summary>
        private LineWidthCombobox cbbLateLineWidth;

        /// <summary>
        /// 多言語対応リソースファイル
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSpanModel"/> class.
        /// </summary>
        public ChartSpanModel()
        {
            // This must run first: it creates the combo boxes that the next lines subscribe to,
            // and they are null until then.
            InitializeComponent();

            // These handlers also fire when LoadDataFromObject sets SelectedIndex, so each width
            // box is enabled or disabled to match a loaded style as well as a picked one.
            this.cbSpanA.SelectedIndexChanged += this.CbSpanA_SelectedIndexChanged;
            this.cbSpanB.SelectedIndexChanged += this.CbSpanB_SelectedIndexChanged;
            this.cbLateLine.SelectedIndexChanged += this.CbLateLine_SelectedIndexChanged;
        }

        /// <summary>
        /// Cbs the late line_ selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CbLateLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first three style entries (indices 0 to 2) allow a width choice. For
            // example, index 4 disables the width box. An index of -1 (nothing selected) is also
            // below 3 and leaves the box enabled.
            if (this.cbLateLine.SelectedIndex < 3)
            {
                // Enabling only changes whether the user can pick a width; the selected width
                // stays as it was.
                this.cbbLateLineWidth.Enabled = true;
            }
            else
            {
                // A disabled width box keeps its selected item, and SaveDataToObject still saves
                // that width.
                this.cbbLateLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Cbs the span b_ selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CbSpanB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as the late-line handler, applied to span B and its width box.
            if (this.cbSpanB.SelectedIndex < 3)
            {
                this.cbbSpanBLineWidth.Enabled = true;
            }
            else
            {
                this.cbbSpanBLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Cbs the span a_ selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CbSpanA_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as the late-line handler, applied to span A and its width box.
            if (this.cbSpanA.SelectedIndex < 3)
            {
                this.cbbSpanALineWidth.Enabled = true;
            }
            else
            {
                this.cbbSpanALineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [visible span model].
        /// </summary>
        /// <value>
        /// <c>true</c> if [visible span model]; otherwise, <c>false</c>.
        /// </value>
        public bool VisibleSpanModel
        {
            // A plain backing field. No control in this class changes it, and LoadDataFromObject
            // does not read it from the model.
            get => this.visibleSpanModel;
            // The value set here reaches the model only when SaveDataToObject copies it.
            set => this.visibleSpanModel = value;
        }

        /// <summary>
        /// Applies the language.
        /// </summary>
        /// <param name="info">The information.</param>
        public override void ApplyLanguage(CultureInfo info)
        {
            // The base class applies its own language first; this method then fills every caption
            // from the HRSFX032002 resource set for the given culture.
            base.ApplyLanguage(info);

            // Each caption is looked up by key for the requested culture, so calling this again
            // with another culture relabels the control in place.
            this.customGroupBox1.Text = this.rm.GetString(CommonDefine.LBL_HRS_012001, info);
            this.cbxSpanA.Text = this.rm.GetString(CommonDefine.LBL_HRS_040001, info);
            this.cbxSpanB.Text = this.rm.GetString(CommonDefine.LBL_HRS_040002, info);
            this.cbxCloud.Text = this.rm.GetString(CommonDefine.LBL_HRS_040003, info);
            this.cbxLateLine.Text = this.rm.GetString(CommonDefine.LBL_HRS_015011, info);
            this.lblCloud1.Text = this.rm.GetString(CommonDefine.LBL_HRS_015012, info);
            this.lblCloud2.Text = this.rm.GetString(CommonDefine.LBL_HRS_015013, info);

            // This one array fills all three line-style boxes. Its order fixes the index that is
            // saved as LineType and later restored through SelectedIndex. The boxes are cleared
            // first and keep their selected index, so they hold only these six entries.
            object[] items = new object[] {
                            this.rm.GetString(CommonDefine.LBL_HRS_012012, info),
                            this.rm.GetString(CommonDefine.LBL_HRS_012014, info),
                            this.rm.GetString(CommonDefine.LBL_HRS_012015, info),
                            this.rm.GetString(CommonDefine.LBL_HRS_012016, info),
                            this.rm.GetString(CommonDefine.LBL_HRS_012017, info),
                            this.rm.GetString(CommonDefine.LBL_HRS_012018, info)};
            // The same array instance goes to all three style boxes, so all three share one
            // index-to-style meaning.
            ReplaceItems(this.cbSpanA, items);
            ReplaceItems(this.cbSpanB, items);
            ReplaceItems(this.cbLateLine, items);

            // Widths 1 to 5 are listed in order, so index equals width minus one.
            // LoadDataFromObject relies on this, for example stored width 3 selects index 2.
            LineWidthCombobox.LineWidthComboBoxItem[] lineWidths = new LineWidthCombobox.LineWidthComboBoxItem[]
            { new LineWidthCombobox.LineWidthComboBoxItem(1), new LineWidthCombobox.LineWidthComboBoxItem(2),
                new LineWidthCombobox.LineWidthComboBoxItem(3), new LineWidthCombobox.LineWidthComboBoxItem(4),
                new LineWidthCombobox.LineWidthComboBoxItem(5) };

            // As with the style boxes, the three width boxes receive one shared array.
            ReplaceItems(this.cbbSpanALineWidth, lineWidths);
            ReplaceItems(this.cbbSpanBLineWidth, lineWidths);
            ReplaceItems(this.cbbLateLineWidth, lineWidths);
        }

        /// <summary>
        /// テーマを適用する
        /// </summary>
        /// <param name="theme">テーマ</param>
        public override void ApplyTheme(int theme)
        {
            // The base class handles its own theming with the theme number. The colors below come
            // from the ThemeManager singleton rather than from the theme argument.
            base.ApplyTheme(theme);

            // 背景色
            this.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;

            // 固定文字色
            this.customGroupBox1.TextColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            // Checkbox captions use the theme's fixed text color.
            this.cbxSpanA.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxSpanB.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxCloud.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.cbxLateLine.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;


            // The group box border follows the theme as well as its caption color.
            this.customGroupBox1.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().ColorBorder;

            // The cloud labels are plain labels, so they need the text color set separately from
            // the checkboxes.
            this.lblCloud1.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            this.lblCloud2.ForeColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
        }

        /// <summary>
        /// Loads the data from object.
        /// </summary>
        /// <param name="spanModelObject">The span model object.</param>
        public void LoadDataFromObject(cChartSpanModel spanModelObject)
        {
            // The toggles are copied straight from the model.
            this.cbxSpanA.Checked = spanModelObject.ToggleSpanA;
            this.cbxSpanB.Checked = spanModelObject.ToggleSpanB;
            this.cbxLateLine.Checked = spanModelObject.ToggleLateLine;
            this.cbxCloud.Checked = spanModelObject.ToggleCloud;

            // Setting Text raises TextChanged. This records each loaded nonzero value as the
            // fallback and clamps it to CommonValue.maxValue. For example, ParamSpanA 26 gives
            // "26", and TempTxtSpanA becomes "26".
            this.txtSpanA.Text = spanModelObject.ParamSpanA.ToString();
            this.txtSpanB.Text = spanModelObject.ParamSpanB.ToString();
            this.txtLateLine.Text = spanModelObject.ParamLateLine.ToString();

            // The panels are loaded through SelectedColor.
            this.colorSpanA.SelectedColor = spanModelObject.ColorSpanA;
            this.colorSpanB.SelectedColor = spanModelObject.ColorSpanB;
            this.colorLateLine.SelectedColor = spanModelObject.ColorLateLine;
            this.colorCloud1.SelectedColor = spanModelObject.ColorCloud1;
            this.colorCloud2.SelectedColor = spanModelObject.ColorCloud2;

            // The stored line type is used directly as an index into the six entries that
            // ApplyLanguage added. Each assignment fires the matching style handler, which enables
            // or disables the width box.
            this.cbSpanA.SelectedIndex = spanModelObject.LineTypeSpanA;
            this.cbSpanB.SelectedIndex = spanModelObject.LineTypeSpanB;
            this.cbLateLine.SelectedIndex = spanModelObject.LineTypeLateLine;

            // Stored widths 1 to 5 become indices 0 to 4, for example width 1 selects index 0 and
            // width 5 selects index 4.
            this.cbbSpanALineWidth.SelectedIndex = spanModelObject.LineWidthSpanA - 1;
            this.cbbSpanBLineWidth.SelectedIndex = spanModelObject.LineWidthSpanB - 1;
            this.cbbLateLineWidth.SelectedIndex = spanModelObject.LineWidthLateLine - 1;
        }

        /// <summary>
        /// Saves the data to object.
        /// </summary>
        /// <param name="spanModelObject">The span model object.</param>
        public void SaveDataToObject(cChartSpanModel spanModelObject)
        {
            // The Leave handlers are called directly because focus may still be in a box, in which
            // case Leave has not fired. They ignore sender and e, so null is passed. This replaces
            // empty or zero text with the last nonzero value before the parsing below.
            this.txtSpanA_Leave(null, null);
            this.txtSpanB_Leave(null, null);
            this.txtLateLine_Leave(null, null);

            // The toggles are written straight back to the model.
            spanModelObject.ToggleSpanA = this.cbxSpanA.Checked;
            spanModelObject.ToggleSpanB = this.cbxSpanB.Checked;
            spanModelObject.ToggleLateLine = this.cbxLateLine.Checked;
            spanModelObject.ToggleCloud = this.cbxCloud.Checked;

            // The text holds only what KeyPress lets through and the handlers write, so it is
            // parsed as a number into the model's double fields.
            spanModelObject.ParamSpanA = double.Parse((this.txtSpanA.Text));
            spanModelObject.ParamSpanB = double.Parse((this.txtSpanB.Text));
            spanModelObject.ParamLateLine = double.Parse((this.txtLateLine.Text));

            // Colors are read from each panel's BackColor, while LoadDataFromObject writes
            // SelectedColor.
            spanModelObject.ColorSpanA = this.colorSpanA.BackColor;
            spanModelObject.ColorSpanB = this.colorSpanB.BackColor;
            spanModelObject.ColorLateLine = this.colorLateLine.BackColor;
            spanModelObject.ColorCloud1 = this.colorCloud1.BackColor;
            spanModelObject.ColorCloud2 = this.colorCloud2.BackColor;

            // The index is saved, not the text, so its meaning depends on the item order built in
            // ApplyLanguage.
            spanModelObject.LineTypeSpanA = this.cbSpanA.SelectedIndex;
            spanModelObject.LineTypeSpanB = this.cbSpanB.SelectedIndex;
            spanModelObject.LineTypeLateLine = this.cbLateLine.SelectedIndex;

            // The width comes from the selected item's LineWidth rather than from the index; with
            // the order set in ApplyLanguage the two agree (index 2 holds width 3).
            spanModelObject.LineWidthSpanA = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbSpanALineWidth.SelectedItem).LineWidth;
            spanModelObject.LineWidthSpanB = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbSpanBLineWidth.SelectedItem).LineWidth;
            spanModelObject.LineWidthLateLine = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbLateLineWidth.SelectedItem).LineWidth;

            // This is the only place the VisibleSpanModel property reaches the model.
            spanModelObject.VisibleSpanModel = this.VisibleSpanModel;
        }

        /// <summary>
        /// Handles the TextChanged event of the TxtSpanA control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtSpanA_TextChanged(object sender, EventArgs e)
        {
            // A lone minus sign is replaced with "-1" so the int.Parse calls below never see "-".
            // Setting Text re-raises TextChanged, so a nested call handles "-1" before this call
            // continues.
            if ((sender as TextBox).Text == "-")
            {
                (sender as TextBox).Text = "-1";
            }

            // Only nonempty, nonzero text becomes the fallback. For example, "9" stores "9", while
            // "0" or "00" keeps the previous fallback for Leave to restore.
            if (this.txtSpanA.Text != "" && int.Parse(this.txtSpanA.Text) != 0)
            {
                this.TempTxtSpanA = this.txtSpanA.Text;
            }

            // Values above CommonValue.maxValue are cut back to it. MaxLength 3 limits typed text
            // to at most 999.
            if (this.txtSpanA.Text != "" && int.Parse(this.txtSpanA.Text) > CommonValue.maxValue)
            {
                // Writing Text re-enters this handler with the maximum, which then records the
                // maximum as the fallback.
                this.txtSpanA.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the TxtSpanB control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtSpanB_TextChanged(object sender, EventArgs e)
        {
            // For span B a lone minus sign becomes "1", and the assignment re-raises this handler
            // with that text.
            if ((sender as TextBox).Text == "-")
            {
                (sender as TextBox).Text = "1";
            }

            // The fallback is kept only for nonzero text, as for span A.
            if (this.txtSpanB.Text != "" && int.Parse(this.txtSpanB.Text) != 0)
            {
                this.TempTxtSpanB = this.txtSpanB.Text;
            }

            // Span B is clamped to the same CommonValue.maxValue limit.
            if (this.txtSpanB.Text != "" && int.Parse(this.txtSpanB.Text) > CommonValue.maxValue)
            {
                this.txtSpanB.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the TxtLateLine control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtLateLine_TextChanged(object sender, EventArgs e)
        {
            // For the late line a lone minus sign becomes "1", and the assignment re-raises this
            // handler.
            if ((sender as TextBox).Text == "-")
            {
                (sender as TextBox).Text = "1";
            }

            // The fallback is kept only for nonzero text, as for span A.
            if (this.txtLateLine.Text != "" && int.Parse(this.txtLateLine.Text) != 0)
            {
                this.TempTxtLateLine = this.txtLateLine.Text;
            }

            // The late line is clamped to the same CommonValue.maxValue limit.
            if (this.txtLateLine.Text != "" && int.Parse(this.txtLateLine.Text) > CommonValue.maxValue)
            {
                this.txtLateLine.Text = CommonValue.maxValue.ToString();
            }
        }

        /// <summary>
        /// Handles the Click event of the TxtSpanA control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtSpanA_Click(object sender, EventArgs e)
        {
            // クリック時の文字選択
            this.txtSpanA.SelectAll();
        }

        /// <summary>
        /// Handles the Click event of the TxtSpanB control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtSpanB_Click(object sender, EventArgs e)
        {
            // クリック時の文字選択
            this.txtSpanB.SelectAll();
        }

        /// <summary>
        /// Handles the Click event of the TxtLateLine control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtLateLine_Click(object sender, EventArgs e)
        {
            // クリック時の文字選択
            this.txtLateLine.SelectAll();
        }

        /// <summary>
        /// Handles the Leave event of the TxtSpanA control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtSpanA_Leave(object sender, EventArgs e)
        {
            // Empty text is refilled from the last nonzero value so the parse below has digits to
            // read.
            if (this.txtSpanA.Text == "")
            {
                // Assigning Text fires TextChanged, which clamps the restored value again.
                this.txtSpanA.Text = this.TempTxtSpanA;
            }

            // This check runs after the empty-text restore. For example, typing "0" or "000" and
            // leaving puts back the stored "26".
            if (int.Parse(this.txtSpanA.Text) == 0)
            {
                this.txtSpanA.Text = this.TempTxtSpanA;
            }
        }

        /// <summary>
        /// Handles the Leave event of the TxtSpanB control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtSpanB_Leave(object sender, EventArgs e)
        {
            // Same two-step repair as span A: empty text first, then zero.
            if (this.txtSpanB.Text == "")
            {
                this.txtSpanB.Text = this.TempTxtSpanB;
            }

            // Zero is replaced only after empty text has been refilled.
            if (int.Parse(this.txtSpanB.Text) == 0)
            {
                this.txtSpanB.Text = this.TempTxtSpanB;
            }
        }

        /// <summary>
        /// Handles the Leave event of the TxtLateLine control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtLateLine_Leave(object sender, EventArgs e)
        {
            // Same two-step repair as span A: empty text first, then zero.
            if (this.txtLateLine.Text == "")
            {
                this.txtLateLine.Text = this.TempTxtLateLine;
            }

            // Zero is replaced only after empty text has been refilled.
            if (int.Parse(this.txtLateLine.Text) == 0)
            {
                this.txtLateLine.Text = this.TempTxtLateLine;
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the TxtSpanA control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtSpanA_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 入力値を判定する
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))
            {
                // 「0～9」以外は入力不可
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the TxtSpanB control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtSpanB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 入力値を判定する
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))
            {
                // 「0～9」以外は入力不可
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the TxtLateLine control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtLateLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 入力値を判定する
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))
            {
                // 「0～9」以外は入力不可
                e.Handled = true;
            }
        }

        /// <summary>
        /// Gets or sets the temporary text span a.
        /// </summary>
        /// <value>
        /// The temporary text span a.
        /// </value>
        public string TempTxtSpanA
        {
            // Holds the last nonzero span A text recorded by TextChanged and read by Leave.
            // Because it is public, writing it changes which text Leave restores.
            get => this.tempTxtSpanA;
            set => this.tempTxtSpanA = value;
        }

        /// <summary>
        /// Gets or sets the temporary text span b.
        /// </summary>
        /// <value>
        /// The temporary text span b.
        /// </value>
        public string TempTxtSpanB
        {
            // Holds the last nonzero span B text recorded by TextChanged and read by Leave.
            get => this.tempTxtSpanB;
            set => this.tempTxtSpanB = value;
        }

        /// <summary>
        /// Gets or sets the temporary text late line.
        /// </summary>
        /// <value>
        /// The temporary text late line.
        /// </value>
        public string TempTxtLateLine
        {
            // Holds the last nonzero late-line text recorded by TextChanged and read by Leave.
            get => this.tempTxtLateLine;
            set => this.tempTxtLateLine = value;
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so it stays null and this branch
            // has nothing to dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base call runs on every path, for both disposing values.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナーの初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxSpanA = new CustomCheckbox();
            this.cbxSpanB = new CustomCheckbox();
            this.cbxCloud = new CustomCheckbox();
            this.cbxLateLine = new CustomCheckbox();
            this.txtSpanA = new HRSFX032002TextBox();
            this.txtSpanB = new HRSFX032002TextBox();
            this.txtLateLine = new HRSFX032002TextBox();
            this.colorSpanA = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorSpanB = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorLateLine = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorCloud1 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.colorCloud2 = new Penguin.Controls.HRSFX070000.ColorPanel();
            this.cbSpanA = new System.Windows.Forms.ComboBox();
            this.cbSpanB = new System.Windows.Forms.ComboBox();
            this.cbLateLine = new System.Windows.Forms.ComboBox();
            this.lblCloud1 = new Penguin.Controls.Components.PLabel();
            this.lblCloud2 = new Penguin.Controls.Components.PLabel();
            this.colorDialog1 = new Penguin.Controls.Components.PColorDialog();
            this.customGroupBox1 = new CustomGroupBox();
            this.cbbSpanALineWidth = new LineWidthCombobox();
            this.cbbSpanBLineWidth = new LineWidthCombobox();
            this.cbbLateLineWidth = new LineWidthCombobox();
            this.customGroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // cbxSpanA
            //
            this.cbxSpanA.AutoSize = true;
            this.cbxSpanA.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxSpanA.Location = new System.Drawing.Point(34, 18);
            this.cbxSpanA.Name = "cbxSpanA";
            this.cbxSpanA.Size = new System.Drawing.Size(119, 17);
            this.cbxSpanA.TabIndex = 10;
            this.cbxSpanA.Text = "cbxSpanA";
            this.cbxSpanA.UseVisualStyleBackColor = true;
            //
            // cbxSpanB
            //
            this.cbxSpanB.AutoSize = true;
            this.cbxSpanB.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxSpanB.Location = new System.Drawing.Point(34, 40);
            this.cbxSpanB.Name = "cbxSpanB";
            this.cbxSpanB.Size = new System.Drawing.Size(119, 17);
            this.cbxSpanB.TabIndex = 10;
            this.cbxSpanB.Text = "cbxSpanB";
            this.cbxSpanB.UseVisualStyleBackColor = true;
            //
            // cbxCloud
            //
            this.cbxCloud.AutoSize = true;
            this.cbxCloud.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxCloud.Location = new System.Drawing.Point(34, 62);
            this.cbxCloud.Name = "cbxCloud";
            this.cbxCloud.Size = new System.Drawing.Size(119, 17);
            this.cbxCloud.TabIndex = 10;
            this.cbxCloud.Text = "cbxCloud";
            this.cbxCloud.UseVisualStyleBackColor = true;
            //
            // cbxLateLine
            //
            this.cbxLateLine.AutoSize = true;
            this.cbxLateLine.DisableForeColor = System.Drawing.Color.Empty;
            this.cbxLateLine.Location = new System.Drawing.Point(34, 128);
            this.cbxLateLine.Name = "cbxLateLine";
            this.cbxLateLine.Size = new System.Drawing.Size(119, 17);
            this.cbxLateLine.TabIndex = 10;
            this.cbxLateLine.Text = "cbxLateLine";
            this.cbxLateLine.UseVisualStyleBackColor = true;
            //
            // txtSpanA
            //
            this.txtSpanA.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSpanA.Location = new System.Drawing.Point(137, 16);
            this.txtSpanA.MaxLength = 3;
            this.txtSpanA.Name = "txtSpanA";
            this.txtSpanA.Size = new System.Drawing.Size(70, 20);
            this.txtSpanA.TabIndex = 1;
            this.txtSpanA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpanA.TextChanged += new System.EventHandler(this.txtSpanA_TextChanged);
            this.txtSpanA.Click += new System.EventHandler(this.txtSpanA_Click);
            this.txtSpanA.Leave += new System.EventHandler(this.txtSpanA_Leave);
            this.txtSpanA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpanA_KeyPress);
            //
            // txtSpanB
            //
            this.txtSpanB.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSpanB.Location = new System.Drawing.Point(137, 38);
            this.txtSpanB.MaxLength = 3;
            this.txtSpanB.Name = "txtSpanB";
            this.txtSpanB.Size = new System.Drawing.Size(70, 20);
            this.txtSpanB.TabIndex = 1;
            this.txtSpanB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpanB.TextChanged += new System.EventHandler(this.txtSpanB_TextChanged);
            this.txtSpanB.Click += new System.EventHandler(this.txtSpanB_Click);
            this.txtSpanB.Leave += new System.EventHandler(this.txtSpanB_Leave);
            this.txtSpanB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpanB_KeyPress);
            //
            // txtLateLine
            //
            this.txtLateLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLateLine.Location = new System.Drawing.Point(137, 126);
            this.txtLateLine.MaxLength = 3;
            this.txtLateLine.Name = "txtLateLine";
            this.txtLateLine.Size = new System.Drawing.Size(70, 20);
            this.txtLateLine.TabIndex = 1;
            this.txtLateLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLateLine.TextChanged += new System.EventHandler(this.txtLateLine_TextChanged);
            this.txtLateLine.Click += new System.EventHandler(this.txtLateLine_Click);
            this.txtLateLine.Leave += new System.EventHandler(this.txtLateLine_Leave);
            this.txtLateLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLateLine_KeyPress);
            //
            // colorSpanA
            //
            this.colorSpanA.BackColor = System.Drawing.Color.Black;
            this.colorSpanA.BorderColor = System.Drawing.Color.Black;
            this.colorSpanA.IsFullOpen = true;
            this.colorSpanA.Location = new System.Drawing.Point(214, 16);
            this.colorSpanA.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorSpanA.Name = "colorSpanA";
            this.colorSpanA.PreventUpdate = false;
            this.colorSpanA.SelectedColor = System.Drawing.Color.Black;
            this.colorSpanA.Size = new System.Drawing.Size(18, 20);
            this.colorSpanA.TabIndex = 2;
            //
            // colorSpanB
            //
            this.colorSpanB.BackColor = System.Drawing.Color.Black;
            this.colorSpanB.BorderColor = System.Drawing.Color.Black;
            this.colorSpanB.IsFullOpen = true;
            this.colorSpanB.Location = new System.Drawing.Point(214, 38);
            this.colorSpanB.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorSpanB.Name = "colorSpanB";
            this.colorSpanB.PreventUpdate = false;
            this.colorSpanB.SelectedColor = System.Drawing.Color.Black;
            this.colorSpanB.Size = new System.Drawing.Size(18, 20);
            this.colorSpanB.TabIndex = 2;
            //
            // colorLateLine
            //
            this.colorLateLine.BackColor = System.Drawing.Color.Black;
            this.colorLateLine.BorderColor = System.Drawing.Color.Black;
            this.colorLateLine.IsFullOpen = true;
            this.colorLateLine.Location = new System.Drawing.Point(214, 126);
            this.colorLateLine.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorLateLine.Name = "colorLateLine";
            this.colorLateLine.PreventUpdate = false;
            this.colorLateLine.SelectedColor = System.Drawing.Color.Black;
            this.colorLateLine.Size = new System.Drawing.Size(18, 20);
            this.colorLateLine.TabIndex = 2;
            //
            // colorCloud1
            //
            this.colorCloud1.BackColor = System.Drawing.Color.Black;
            this.colorCloud1.BorderColor = System.Drawing.Color.Black;
            this.colorCloud1.IsFullOpen = true;
            this.colorCloud1.Location = new System.Drawing.Point(214, 82);
            this.colorCloud1.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorCloud1.Name = "colorCloud1";
            this.colorCloud1.PreventUpdate = false;
            this.colorCloud1.SelectedColor = System.Drawing.Color.Black;
            this.colorCloud1.Size = new System.Drawing.Size(18, 20);
            this.colorCloud1.TabIndex = 2;
            //
            // colorCloud2
            //
            this.colorCloud2.BackColor = System.Drawing.Color.Black;
            this.colorCloud2.BorderColor = System.Drawing.Color.Black;
            this.colorCloud2.IsFullOpen = true;
            this.colorCloud2.Location = new System.Drawing.Point(214, 104);
            this.colorCloud2.MaximumSize = new System.Drawing.Size(20, 22);
            this.colorCloud2.Name = "colorCloud2";
            this.colorCloud2.PreventUpdate = false;
            this.colorCloud2.SelectedColor = System.Drawing.Color.Black;
            this.colorCloud2.Size = new System.Drawing.Size(18, 20);
            this.colorCloud2.TabIndex = 2;
            //
            // cbSpanA
            //
            this.cbSpanA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpanA.FormattingEnabled = true;
            this.cbSpanA.IntegralHeight = false;
            this.cbSpanA.ItemHeight = 13;
            this.cbSpanA.Location = new System.Drawing.Point(238, 16);
            this.cbSpanA.Name = "cbSpanA";
            this.cbSpanA.Size = new System.Drawing.Size(83, 21);
            this.cbSpanA.TabIndex = 2;
            //
            // cbSpanB
            //
            this.cbSpanB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpanB.FormattingEnabled = true;
            this.cbSpanB.IntegralHeight = false;
            this.cbSpanB.ItemHeight = 13;
            this.cbSpanB.Location = new System.Drawing.Point(238, 38);
            this.cbSpanB.Name = "cbSpanB";
            this.cbSpanB.Size = new System.Drawing.Size(83, 21);
            this.cbSpanB.TabIndex = 2;
            //
            // cbLateLine
            //
            this.cbLateLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLateLine.FormattingEnabled = true;
            this.cbLateLine.IntegralHeight = false;
            this.cbLateLine.ItemHeight = 13;
            this.cbLateLine.Location = new System.Drawing.Point(238, 126);
            this.cbLateLine.Name = "cbLateLine";
            this.cbLateLine.Size = new System.Drawing.Size(83, 21);
            this.cbLateLine.TabIndex = 2;
            //
            // cbbSpanALineWidth
            //
            this.cbbSpanALineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbSpanALineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSpanALineWidth.DropDownWidth = 83;
            this.cbbSpanALineWidth.FormattingEnabled = true;
            this.cbbSpanALineWidth.Location = new System.Drawing.Point(322, 16);
            this.cbbSpanALineWidth.Name = "cbbSpanALineWidth";
            this.cbbSpanALineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbSpanALineWidth.TabIndex = 47;
            //
            // cbbSpanBLineWidth
            //
            this.cbbSpanBLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbSpanBLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSpanBLineWidth.DropDownWidth = 83;
            this.cbbSpanBLineWidth.FormattingEnabled = true;
            this.cbbSpanBLineWidth.Location = new System.Drawing.Point(322, 38);
            this.cbbSpanBLineWidth.Name = "cbbSpanBLineWidth";
            this.cbbSpanBLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbSpanBLineWidth.TabIndex = 47;
            //
            // cbbLateLineWidth
            //
            this.cbbLateLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbLateLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLateLineWidth.DropDownWidth = 83;
            this.cbbLateLineWidth.FormattingEnabled = true;
            this.cbbLateLineWidth.Location = new System.Drawing.Point(322, 126);
            this.cbbLateLineWidth.Name = "cbbLateLineWidth";
            this.cbbLateLineWidth.Size = new System.Drawing.Size(83, 21);
            this.cbbLateLineWidth.TabIndex = 47;
            //
            // customGroupBox1
            //
            this.customGroupBox1.BorderColor = System.Drawing.Color.Black;
            this.customGroupBox1.BorderSize = 1;
            this.customGroupBox1.Controls.Add(this.cbbLateLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbSpanBLineWidth);
            this.customGroupBox1.Controls.Add(this.cbbSpanALineWidth);
            this.customGroupBox1.Controls.Add(this.cbxSpanA);
            this.customGroupBox1.Controls.Add(this.cbxSpanB);
            this.customGroupBox1.Controls.Add(this.cbxCloud);
            this.customGroupBox1.Controls.Add(this.cbxLateLine);
            this.customGroupBox1.Controls.Add(this.txtSpanA);
            this.customGroupBox1.Controls.Add(this.txtSpanB);
            this.customGroupBox1.Controls.Add(this.txtLateLine);
            this.customGroupBox1.Controls.Add(this.colorSpanA);
            this.customGroupBox1.Controls.Add(this.colorSpanB);
            this.customGroupBox1.Controls.Add(this.colorLateLine);
            this.customGroupBox1.Controls.Add(this.colorCloud1);
            this.customGroupBox1.Controls.Add(this.colorCloud2);
            this.customGroupBox1.Controls.Add(this.cbSpanA);
            this.customGroupBox1.Controls.Add(this.cbSpanB);
            this.customGroupBox1.Controls.Add(this.cbLateLine);
            this.customGroupBox1.Controls.Add(this.lblCloud1);
            this.customGroupBox1.Controls.Add(this.lblCloud2);
            this.customGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.Size = new System.Drawing.Size(420, 265);
            this.customGroupBox1.TabIndex = 6;
            this.customGroupBox1.Text = "選行モデル";
            this.customGroupBox1.TextColor = System.Drawing.Color.White;
            //
            // ChartSpanModel
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.customGroupBox1);
            this.Name = "ChartSpanModel";
            this.Size = new System.Drawing.Size(420, 160);
            this.customGroupBox1.ResumeLayout(false);
            this.customGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            //
            // lblCloud1
            //
            this.lblCloud1.AutoSize = true;
            this.lblCloud1.CustomText = "";
            this.lblCloud1.Location = new System.Drawing.Point(50, 84);
            this.lblCloud1.Name = "lblCloud1";
            this.lblCloud1.Size = new System.Drawing.Size(44, 12);
            this.lblCloud1.TabIndex = 3;
            this.lblCloud1.Text = "lblCloud1";
            //
            // lblCloud2
            //
            this.lblCloud2.AutoSize = true;
            this.lblCloud2.CustomText = "";
            this.lblCloud2.Location = new System.Drawing.Point(50, 106);
            this.lblCloud2.Name = "lblCloud2";
            this.lblCloud2.Size = new System.Drawing.Size(44, 12);
            this.lblCloud2.TabIndex = 3;
            this.lblCloud2.Text = "lblCloud2";
        }
    }
}
