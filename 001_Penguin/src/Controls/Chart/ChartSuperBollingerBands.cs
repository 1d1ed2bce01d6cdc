/*
 * Edits the settings of a super Bollinger chart overlay. There are eight lines (standard, chikou
 * span and six deviation lines), each with a show checkbox, a colour panel, a line-type list and a
 * width list, plus six fill checkboxes with colours and two numeric periods. ApplyLanguage fills
 * the type and width lists, so it must run before LoadDataFromObject, which selects entries in
 * those lists by index. LoadDataFromObject copies a cChartSuperBollingerBands object into the
 * controls, and SaveDataToObject copies the controls back. The two period boxes share one scheme:
 * KeyPress admits only digits, TextChanged remembers the last non-zero value and caps it, and
 * Leave restores that value when the box is left empty or zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using Penguin.Controls.HRSFX070000;

using Penguin.AppCode;
using Penguin.AppCode.Chart;

using Penguin.Languages;
using Penguin.Controls;
using ThemeSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.Chart
{
    public partial class ChartSuperBollingerBands : VirtualChartControl
    {

        /// <summary>
        /// Only the property below touches this field. SaveDataToObject copies it into the settings
        /// object, while LoadDataFromObject never sets it, so its value comes from whoever sets the
        /// property.
        /// </summary>
        private bool visibleSuperBollinger;
        
        // 修正処理中の一時退避用 2012/05/24
        private string tempTxtStandardLine;
        /// <summary>
        /// This field and the one above are the fallback texts for the two period boxes. Each holds
        /// the last non-zero integer text seen by TextChanged, and Leave writes it back. Both start
        /// null, and setting a TextBox's Text to null leaves it empty.
        /// </summary>
        private string tempTxtChikouSpanLine;

        // 言語リソース再取得 2010/8/9
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(HRSFX032002));

        /// <summary>
        /// The line-type handlers are attached after InitializeComponent has built the controls.
        /// Every list stays empty until ApplyLanguage runs.
        /// </summary>
        public ChartSuperBollingerBands()
        {
            InitializeComponent();
            ///---------- イベントフック ----------///
            this.cbStandardLine.SelectedIndexChanged += new EventHandler(cbStandardLine_SelectedIndexChanged);
            this.cbChikouSpanLine.SelectedIndexChanged += new EventHandler(cbChikouSpanLine_SelectedIndexChanged);
            this.cbDeviationAUp.SelectedIndexChanged += new EventHandler(cbDeviationAUp_SelectedIndexChanged);
            this.cbDeviationBUp.SelectedIndexChanged += new EventHandler(cbDeviationBUp_SelectedIndexChanged);
            this.cbDeviationCUp.SelectedIndexChanged += new EventHandler(cbDeviationCUp_SelectedIndexChanged);
            this.cbDeviationADown.SelectedIndexChanged += new EventHandler(cbDeviationADown_SelectedIndexChanged);
            this.cbDeviationBDown.SelectedIndexChanged += new EventHandler(cbDeviationBDown_SelectedIndexChanged);
            this.cbDeviationCDown.SelectedIndexChanged += new EventHandler(cbDeviationCDown_SelectedIndexChanged);
        }

        /// <summary>
        /// Only the first three line types (indexes 0 to 2) take a width. Choosing the fourth,
        /// fifth or sixth entry added by ApplyLanguage disables the width list. SelectedIndex -1,
        /// meaning no selection, also falls in the enabled branch. A disabled width list keeps its
        /// selection, so SaveDataToObject still reads a width for these types.
        /// </summary>
        private void cbDeviationCDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDeviationCDown.SelectedIndex < 3)
            {
                cbbDeviationCDownLineWidth.Enabled = true;
            }
            else {
                cbbDeviationCDownLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// This applies the same index-below-3 rule to the lower B deviation line and its width
        /// list.
        /// </summary>
        private void cbDeviationBDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDeviationBDown.SelectedIndex < 3)
            {
                cbbDeviationBDownLineWidth.Enabled = true;
            }
            else {
                cbbDeviationBDownLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// This applies the same rule to the lower A deviation line.
        /// </summary>
        private void cbDeviationADown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDeviationADown.SelectedIndex < 3)
            {
                cbbDeviationADownLineWidth.Enabled = true;
            }
            else {
                cbbDeviationADownLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// This applies the same rule to the upper C deviation line.
        /// </summary>
        private void cbDeviationCUp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDeviationCUp.SelectedIndex < 3)
            {
                cbbDeviationCUpLineWidth.Enabled = true;
            }
            else {
                cbbDeviationCUpLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// This applies the same rule to the upper B deviation line.
        /// </summary>
        private void cbDeviationBUp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDeviationBUp.SelectedIndex < 3)
            {
                cbbDeviationBUpLineWidth.Enabled = true;
            }
            else {
                cbbDeviationBUpLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// This applies the same rule to the upper A deviation line.
        /// </summary>
        private void cbDeviationAUp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDeviationAUp.SelectedIndex < 3)
            {
                cbbDeviationAUpLineWidth.Enabled = true;
            }
            else {
                cbbDeviationAUpLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// This applies the same rule to the chikou span line.
        /// </summary>
        private void cbChikouSpanLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbChikouSpanLine.SelectedIndex < 3)
            {
                cbbChikouSpanLineWidth.Enabled = true;
            }
            else {
                cbbChikouSpanLineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// LoadDataFromObject also triggers this handler whenever its assignment actually changes
        /// the index. Loading a settings object therefore sets each width list's Enabled state as
        /// well.
        /// </summary>
        private void cbStandardLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbStandardLine.SelectedIndex < 3)
            {
                cbbStandardLineWidth.Enabled = true;
            }
            else {
                cbbStandardLineWidth.Enabled = false;
            }
        }
        /// <summary>
        /// 言語の反映
        /// </summary>
        /// <param name="info">CultureInfo</param>
        public override void ApplyLanguage(CultureInfo info)
        {
            // The base class applies its own language handling before this control sets its texts
            // from the resource manager and the given culture.
            base.ApplyLanguage(info);
            
            this.customGroupBox1.Text = rm.GetString("HRSFX032002_Title_SuperBollinger", info);
            this.cbxStandardLine.Text = rm.GetString("HRSFX032002_Title_StandardLine", info);
            this.cbxChikouSpanLine.Text = rm.GetString("HRSFX032002_Title_ChikouSpanLine", info);
            this.cbxDeviationAUp.Text = rm.GetString("HRSFX032002_Title_A_Deviation_Up", info);
            this.cbxDeviationBUp.Text = rm.GetString("HRSFX032002_Title_B_Deviation_Up", info);
            this.cbxDeviationCUp.Text = rm.GetString("HRSFX032002_Title_C_Deviation_Up", info);
            this.cbxDeviationADown.Text = rm.GetString("HRSFX032002_Title_A_Deviation_Down", info);
            this.cbxDeviationBDown.Text = rm.GetString("HRSFX032002_Title_B_Deviation_Down", info);
            this.cbxDeviationCDown.Text = rm.GetString("HRSFX032002_Title_C_Deviation_Down", info);
            this.cbxDeviationAUpFill.Text = rm.GetString("HRSFX032002_Title_A_Deviation_Up_Fill", info);
            this.cbxDeviationBUpFill.Text = rm.GetString("HRSFX032002_Title_B_Deviation_Up_Fill", info);
            this.cbxDeviationCUpFill.Text = rm.GetString("HRSFX032002_Title_C_Deviation_Up_Fill", info);
            this.cbxDeviationADownFill.Text = rm.GetString("HRSFX032002_Title_A_Deviation_Down_Fill", info);
            this.cbxDeviationBDownFill.Text = rm.GetString("HRSFX032002_Title_B_Deviation_Down_Fill", info);
            this.cbxDeviationCDownFill.Text = rm.GetString("HRSFX032002_Title_C_Deviation_Down_Fill", info);

            // The order of this array fixes the meaning of each index. SaveDataToObject stores the
            // position, not the text, and the handlers above treat positions 3 to 5 as having no
            // width. Reordering these entries would change how stored settings are read back.
            Object[] lineType = { 
                                    rm.GetString("PPCMN_LineType_Straight", info),
                                    rm.GetString("PPCMN_LineType_Dashed", info),
                                    rm.GetString("PPCMN_LineType_1Du_Dot", info),
                                    rm.GetString("PPCMN_LineType_2Du_Dot", info),
                                    rm.GetString("PPCMN_LineType_4Du_Dot", info),
                                    rm.GetString("PPCMN_LineType_Chopstick", info)
                                };
            // The same six strings are appended to all eight line-type lists, after whatever items
            // each list already holds.
            this.cbStandardLine.Items.AddRange(lineType);
            this.cbChikouSpanLine.Items.AddRange(lineType);
            this.cbDeviationAUp.Items.AddRange(lineType);
            this.cbDeviationBUp.Items.AddRange(lineType);
            this.cbDeviationCUp.Items.AddRange(lineType);
            this.cbDeviationADown.Items.AddRange(lineType);
            this.cbDeviationBDown.Items.AddRange(lineType);
            this.cbDeviationCDown.Items.AddRange(lineType);

            // Widths 1 to 5 sit at indexes 0 to 4, and the same five item objects are shared by
            // all eight width lists.
            LineWidthCombobox.LineWidthComboBoxItem[] lineWidthItem = {
                new LineWidthCombobox.LineWidthComboBoxItem(1),
                new LineWidthCombobox.LineWidthComboBoxItem(2),
                new LineWidthCombobox.LineWidthComboBoxItem(3),
                new LineWidthCombobox.LineWidthComboBoxItem(4),
                new LineWidthCombobox.LineWidthComboBoxItem(5)
            };
            this.cbbStandardLineWidth.Items.AddRange(lineWidthItem);
            this.cbbChikouSpanLineWidth.Items.AddRange(lineWidthItem);
            this.cbbDeviationAUpLineWidth.Items.AddRange(lineWidthItem);
            this.cbbDeviationBUpLineWidth.Items.AddRange(lineWidthItem);
            this.cbbDeviationCUpLineWidth.Items.AddRange(lineWidthItem);
            this.cbbDeviationADownLineWidth.Items.AddRange(lineWidthItem);
            this.cbbDeviationBDownLineWidth.Items.AddRange(lineWidthItem);
            this.cbbDeviationCDownLineWidth.Items.AddRange(lineWidthItem);

        }

        /// <summary>
        /// 画面の表示を、ユーザが選択した画面モードに設定します。
        /// </summary>
        /// <param name="theme">1=ブラック、2=ホワイト</param>
        public override void ApplyTheme(int theme)
        {
            // Only this control's background, the group box title and border, and the fourteen
            // checkboxes are recoloured here. The text boxes, colour panels and lists are left to
            // the base call and their own defaults. The theme number itself is passed only to the
            // base class.
            base.ApplyTheme(theme);
            // 画面全体背景色設定
            this.BackColor = ThemeSetting.GetInstance().BackgroundColor;
            // 見出し文字色設定
            this.customGroupBox1.TextColor = ThemeSetting.GetInstance().ForegroundColor;

            this.cbxStandardLine.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxChikouSpanLine.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationAUp.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationBUp.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationCUp.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationADown.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationBDown.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationCDown.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationAUpFill.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationBUpFill.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationCUpFill.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationADownFill.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationBDownFill.ForeColor = ThemeSetting.GetInstance().ForegroundColor;
            this.cbxDeviationCDownFill.ForeColor = ThemeSetting.GetInstance().ForegroundColor;

            this.customGroupBox1.BorderColor = ThemeSetting.GetInstance().BorderColor;
        }
        
        /// <summary>
        /// ApplyLanguage must fill the lists first. A stored line type outside -1 to 5, or a width
        /// outside 0 to 5, makes the SelectedIndex assignment throw ArgumentOutOfRangeException.
        /// </summary>
        public void LoadDataFromObject(cChartSuperBollingerBands superBollingerSettingObject)
        {
            this.cbxStandardLine.Checked = superBollingerSettingObject.ToggleStandardLine;
            this.cbxChikouSpanLine.Checked = superBollingerSettingObject.ToggleChikouSpanLine;
            this.cbxDeviationAUp.Checked = superBollingerSettingObject.ToggleDeviationAUp;
            this.cbxDeviationBUp.Checked = superBollingerSettingObject.ToggleDeviationBUp;
            this.cbxDeviationCUp.Checked = superBollingerSettingObject.ToggleDeviationCUp;
            this.cbxDeviationADown.Checked = superBollingerSettingObject.ToggleDeviationADown;
            this.cbxDeviationBDown.Checked = superBollingerSettingObject.ToggleDeviationBDown;
            this.cbxDeviationCDown.Checked = superBollingerSettingObject.ToggleDeviationCDown;
            this.cbxDeviationAUpFill.Checked = superBollingerSettingObject.ToggleDeviationAUpFill;
            this.cbxDeviationBUpFill.Checked = superBollingerSettingObject.ToggleDeviationBUpFill;
            this.cbxDeviationCUpFill.Checked = superBollingerSettingObject.ToggleDeviationCUpFill;
            this.cbxDeviationADownFill.Checked = superBollingerSettingObject.ToggleDeviationADownFill;
            this.cbxDeviationBDownFill.Checked = superBollingerSettingObject.ToggleDeviationBDownFill;
            this.cbxDeviationCDownFill.Checked = superBollingerSettingObject.ToggleDeviationCDownFill;
            // Setting the text raises TextChanged. For example, a period of 26 is shown as "26",
            // parses as a non-zero int and becomes TempTxtStandardLine. A period above
            // CommonValue.maxValue is capped immediately.
            this.txtStandardLine.Text = superBollingerSettingObject.ParamStandardLine.ToString();
            this.txtChikouSpanLine.Text = superBollingerSettingObject.ParamChikouSpanLine.ToString();
            // Colours are loaded through each panel's SelectedColor. SaveDataToObject reads them
            // back from BackColor.
            this.colorStandardLine.SelectedColor = superBollingerSettingObject.ColorStandardLine;
            this.colorChikouSpanLine.SelectedColor = superBollingerSettingObject.ColorChikouSpanLine;
            this.colorDeviationAUp.SelectedColor = superBollingerSettingObject.ColorDeviationAUp;
            this.colorDeviationBUp.SelectedColor = superBollingerSettingObject.ColorDeviationBUp;
            this.colorDeviationCUp.SelectedColor = superBollingerSettingObject.ColorDeviationCUp;
            this.colorDeviationADown.SelectedColor = superBollingerSettingObject.ColorDeviationADown;
            this.colorDeviationBDown.SelectedColor = superBollingerSettingObject.ColorDeviationBDown;
            this.colorDeviationCDown.SelectedColor = superBollingerSettingObject.ColorDeviationCDown;
            this.colorDeviationAUpFill.SelectedColor = superBollingerSettingObject.ColorDeviationAUpFill;
            this.colorDeviationBUpFill.SelectedColor = superBollingerSettingObject.ColorDeviationBUpFill;
            this.colorDeviationCUpFill.SelectedColor = superBollingerSettingObject.ColorDeviationCUpFill;
            this.colorDeviationADownFill.SelectedColor = superBollingerSettingObject.ColorDeviationADownFill;
            this.colorDeviationBDownFill.SelectedColor = superBollingerSettingObject.ColorDeviationBDownFill;
            this.colorDeviationCDownFill.SelectedColor = superBollingerSettingObject.ColorDeviationCDownFill;
            // Each assignment that changes the index fires the matching SelectedIndexChanged
            // handler, which enables or disables the width list.
            this.cbStandardLine.SelectedIndex = superBollingerSettingObject.LineTypeStandardLine;
            this.cbChikouSpanLine.SelectedIndex = superBollingerSettingObject.LineTypeChikouSpanLine;
            this.cbDeviationAUp.SelectedIndex = superBollingerSettingObject.LineTypeDeviationAUp;
            this.cbDeviationBUp.SelectedIndex = superBollingerSettingObject.LineTypeDeviationBUp;
            this.cbDeviationCUp.SelectedIndex = superBollingerSettingObject.LineTypeDeviationCUp;
            this.cbDeviationADown.SelectedIndex = superBollingerSettingObject.LineTypeDeviationADown;
            this.cbDeviationBDown.SelectedIndex = superBollingerSettingObject.LineTypeDeviationBDown;
            this.cbDeviationCDown.SelectedIndex = superBollingerSettingObject.LineTypeDeviationCDown;
            // Widths are stored as 1 to 5, so subtracting one gives the list position: 1 gives
            // index 0, 3 gives index 2 (the item built with 3), and 5 gives index 4. A stored 0
            // would give -1 and leave the list with nothing selected.
            this.cbbStandardLineWidth.SelectedIndex = superBollingerSettingObject.LineWidthStandardLine - 1;
            this.cbbChikouSpanLineWidth.SelectedIndex = superBollingerSettingObject.LineWidthChikouSpanLine - 1;
            this.cbbDeviationADownLineWidth.SelectedIndex = superBollingerSettingObject.LineWidthDeviationADown - 1;
            this.cbbDeviationBDownLineWidth.SelectedIndex = superBollingerSettingObject.LineWidthDeviationBDown - 1;
            this.cbbDeviationCDownLineWidth.SelectedIndex = superBollingerSettingObject.LineWidthDeviationCDown - 1;
            this.cbbDeviationAUpLineWidth.SelectedIndex = superBollingerSettingObject.LineWidthDeviationAUp - 1;
            this.cbbDeviationBUpLineWidth.SelectedIndex = superBollingerSettingObject.LineWidthDeviationBUp - 1;
            this.cbbDeviationCUpLineWidth.SelectedIndex = superBollingerSettingObject.LineWidthDeviationCUp - 1;
        }

        /// <summary>
        /// スーパーボリンジャーの表示フラグ
        /// </summary>
        public bool VisibleSuperBollinger
        {
            get
            {
                return visibleSuperBollinger;
            }
            set
            {
                visibleSuperBollinger = value;
            }
        }
        
        /// <summary>
        /// Every property of the object is overwritten except the two periods, which are written
        /// only when their text parses. Each width list must have a selection, because its
        /// SelectedItem is cast and dereferenced. A line-type list with no selection stores -1.
        /// </summary>
        public void SaveDataToObject(cChartSuperBollingerBands superBollingerSettingObject)
        {
            // The two Leave handlers run first so that an empty or zero period is swapped back to
            // the last remembered non-zero value before double.TryParse reads the text below.
            txtStandardLine_Leave(null, null);
            txtChikouSpanLine_Leave(null, null);
            superBollingerSettingObject.ToggleStandardLine = this.cbxStandardLine.Checked;
            superBollingerSettingObject.ToggleChikouSpanLine = this.cbxChikouSpanLine.Checked;
            superBollingerSettingObject.ToggleDeviationAUp = this.cbxDeviationAUp.Checked;
            superBollingerSettingObject.ToggleDeviationBUp = this.cbxDeviationBUp.Checked;
            superBollingerSettingObject.ToggleDeviationCUp = this.cbxDeviationCUp.Checked;
            superBollingerSettingObject.ToggleDeviationADown = this.cbxDeviationADown.Checked;
            superBollingerSettingObject.ToggleDeviationBDown = this.cbxDeviationBDown.Checked;
            superBollingerSettingObject.ToggleDeviationCDown = this.cbxDeviationCDown.Checked;
            superBollingerSettingObject.ToggleDeviationAUpFill = this.cbxDeviationAUpFill.Checked;
            superBollingerSettingObject.ToggleDeviationBUpFill = this.cbxDeviationBUpFill.Checked;
            superBollingerSettingObject.ToggleDeviationCUpFill = this.cbxDeviationCUpFill.Checked;
            superBollingerSettingObject.ToggleDeviationADownFill = this.cbxDeviationADownFill.Checked;
            superBollingerSettingObject.ToggleDeviationBDownFill = this.cbxDeviationBDownFill.Checked;
            superBollingerSettingObject.ToggleDeviationCDownFill = this.cbxDeviationCDownFill.Checked;
            // The text is already digits only and non-zero at this point, unless no fallback had
            // been stored, in which case the object's current period is kept.
            double param;
            if (double.TryParse(this.txtStandardLine.Text, out param))
            {
                superBollingerSettingObject.ParamStandardLine = param;
            }
            if (double.TryParse(this.txtChikouSpanLine.Text, out param))
            {
                superBollingerSettingObject.ParamChikouSpanLine = param;
            }
            // The saved colour is the BackColor of each panel.
            superBollingerSettingObject.ColorStandardLine = this.colorStandardLine.BackColor;
            superBollingerSettingObject.ColorChikouSpanLine = this.colorChikouSpanLine.BackColor;
            superBollingerSettingObject.ColorDeviationAUp = this.colorDeviationAUp.BackColor;
            superBollingerSettingObject.ColorDeviationBUp = this.colorDeviationBUp.BackColor;
            superBollingerSettingObject.ColorDeviationCUp = this.colorDeviationCUp.BackColor;
            superBollingerSettingObject.ColorDeviationADown = this.colorDeviationADown.BackColor;
            superBollingerSettingObject.ColorDeviationBDown = this.colorDeviationBDown.BackColor;
            superBollingerSettingObject.ColorDeviationCDown = this.colorDeviationCDown.BackColor;
            superBollingerSettingObject.ColorDeviationAUpFill = this.colorDeviationAUpFill.BackColor;
            superBollingerSettingObject.ColorDeviationBUpFill = this.colorDeviationBUpFill.BackColor;
            superBollingerSettingObject.ColorDeviationCUpFill = this.colorDeviationCUpFill.BackColor;
            superBollingerSettingObject.ColorDeviationADownFill = this.colorDeviationADownFill.BackColor;
            superBollingerSettingObject.ColorDeviationBDownFill = this.colorDeviationBDownFill.BackColor;
            superBollingerSettingObject.ColorDeviationCDownFill = this.colorDeviationCDownFill.BackColor;
            // The position in the list, 0 to 5, is stored rather than the localized text, so saved
            // settings do not depend on the display language.
            superBollingerSettingObject.LineTypeStandardLine = this.cbStandardLine.SelectedIndex;
            superBollingerSettingObject.LineTypeChikouSpanLine = this.cbChikouSpanLine.SelectedIndex;
            superBollingerSettingObject.LineTypeDeviationAUp = this.cbDeviationAUp.SelectedIndex;
            superBollingerSettingObject.LineTypeDeviationBUp = this.cbDeviationBUp.SelectedIndex;
            superBollingerSettingObject.LineTypeDeviationCUp = this.cbDeviationCUp.SelectedIndex;
            superBollingerSettingObject.LineTypeDeviationADown = this.cbDeviationADown.SelectedIndex;
            superBollingerSettingObject.LineTypeDeviationBDown = this.cbDeviationBDown.SelectedIndex;
            superBollingerSettingObject.LineTypeDeviationCDown = this.cbDeviationCDown.SelectedIndex;
            // The width is read from the item's LineWidth, not from SelectedIndex, so no +1 is
            // needed here. A width list disabled by its line type still contributes its selected
            // width.
            superBollingerSettingObject.LineWidthStandardLine = ((LineWidthCombobox.LineWidthComboBoxItem)(this.cbbStandardLineWidth.SelectedItem)).LineWidth;
            superBollingerSettingObject.LineWidthChikouSpanLine = ((LineWidthCombobox.LineWidthComboBoxItem)(this.cbbChikouSpanLineWidth.SelectedItem)).LineWidth;
            superBollingerSettingObject.LineWidthDeviationAUp = ((LineWidthCombobox.LineWidthComboBoxItem)(this.cbbDeviationAUpLineWidth.SelectedItem)).LineWidth;
            superBollingerSettingObject.LineWidthDeviationBUp = ((LineWidthCombobox.LineWidthComboBoxItem)(this.cbbDeviationBUpLineWidth.SelectedItem)).LineWidth;
            superBollingerSettingObject.LineWidthDeviationCUp = ((LineWidthCombobox.LineWidthComboBoxItem)(this.cbbDeviationCUpLineWidth.SelectedItem)).LineWidth;
            superBollingerSettingObject.LineWidthDeviationADown = ((LineWidthCombobox.LineWidthComboBoxItem)(this.cbbDeviationADownLineWidth.SelectedItem)).LineWidth;
            superBollingerSettingObject.LineWidthDeviationBDown = ((LineWidthCombobox.LineWidthComboBoxItem)(this.cbbDeviationBDownLineWidth.SelectedItem)).LineWidth;
            superBollingerSettingObject.LineWidthDeviationCDown = ((LineWidthCombobox.LineWidthComboBoxItem)(this.cbbDeviationCDownLineWidth.SelectedItem)).LineWidth;
            // The flag held by this control is copied as it stands, whatever was last assigned to
            // the property.
            superBollingerSettingObject.VisibleSuperBollinger = this.VisibleSuperBollinger;
        }
        /// <summary>
        /// 標準線time修正処理
        /// デフレート値に0入力されたら以外は退避
        /// デフォルト値は0では無いため安全対策、強制退避
        /// 未入力OK。0受け付けない。
        /// 未入力、0入力時は退避データに戻る
        /// </summary>
        private void txtStandardLine_TextChanged(object sender, EventArgs e)
        {
            int value;
            // The text is remembered only when it is a non-zero integer, so typing "0" or clearing
            // the box keeps the previous fallback. For example, with "25" stored, typing "0"
            // leaves "25" as the value that Leave will restore.
            if (int.TryParse(this.txtStandardLine.Text, out value) && value != 0)
            {
                this.TempTxtStandardLine = this.txtStandardLine.Text;
            }
            // The text is parsed again after the store, so a value above CommonValue.maxValue is
            // first remembered and then replaced. The replacement raises TextChanged once more,
            // which remembers the capped text when it is non-zero. It goes no further, because the
            // capped text is not greater than the limit.
            if (int.TryParse(this.txtStandardLine.Text, out value) && value > AppCode.Chart.CommonValue.maxValue)
            {
                this.txtStandardLine.Text = AppCode.Chart.CommonValue.maxValue.ToString();
            }
        }
        /// <summary>
        /// 遅行線time修正処理
        /// デフレート値に0入力されたら以外は退避
        /// デフォルト値は0では無いため安全対策、強制退避
        /// 未入力OK。0受け付けない。
        /// 未入力、0入力時は退避データに戻る
        /// </summary>
        private void txtChikouSpanLine_TextChanged(object sender, EventArgs e)
        {
            // The rules are the same as for the standard line box, but they use this box's own
            // fallback field and the same CommonValue.maxValue cap.
            int value;
            if (int.TryParse(this.txtChikouSpanLine.Text, out value) && value != 0)
            {
                this.TempTxtChikouSpanLine = this.txtChikouSpanLine.Text;
            }
            if (int.TryParse(this.txtChikouSpanLine.Text, out value) && value > AppCode.Chart.CommonValue.maxValue)
            {
                this.txtChikouSpanLine.Text = AppCode.Chart.CommonValue.maxValue.ToString();
            }
        }
        private void txtStandardLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and other control characters pass through, and any other non-digit is
            // swallowed by setting Handled. Text assigned in code never passes through here, so
            // Leave still checks whether the text parses.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void txtChikouSpanLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The filter is the same as for the standard line box: only digits and control
            // characters reach the text.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 標準線イベント一時退避処理
        /// 一時退避データもNULLの場合がある、間違いで全選択削除時その後脱出時も
        /// デフォルト値空白はあり得ない
        /// </summary>
        private void txtStandardLine_Leave(System.Object sender, System.EventArgs e)
        {
            int value;
            // An empty or non-numeric box takes the remembered value. That value stays null until a
            // non-zero entry has been typed or TempTxtStandardLine has been set from outside.
            if (!int.TryParse(this.txtStandardLine.Text, out value))
            {
                this.txtStandardLine.Text = this.TempTxtStandardLine;
            }
            // A number that parses to zero, such as "0" or "000", is replaced too. If the first
            // branch has just put the fallback in, this check reads that fallback, which
            // TextChanged only ever stores when it is non-zero. Each replacement raises
            // TextChanged again.
            if (int.TryParse(this.txtStandardLine.Text, out value) && value == 0)
            {
                this.txtStandardLine.Text = this.TempTxtStandardLine;
            }
        }

        /// <summary>
        /// 遅行線イベント一時退避処理
        /// 一時退避データもNULLの場合がある、間違いで全選択削除時その後脱出時も
        /// デフォルト値空白はあり得ない
        /// </summary>
        private void txtChikouSpanLine_Leave(System.Object sender, System.EventArgs e)
        {
            int value;
            // This works the same way as the standard line: empty or non-numeric text takes the
            // remembered value, which stays null until one has been stored.
            if (!int.TryParse(this.txtChikouSpanLine.Text, out value))
            {
                this.txtChikouSpanLine.Text = this.TempTxtChikouSpanLine;
            }
            // Zero is replaced in the same way as for the standard line. When the fallback is
            // still null, the box ends up empty.
            if (int.TryParse(this.txtChikouSpanLine.Text, out value) && value == 0)
            {
                this.txtChikouSpanLine.Text = this.TempTxtChikouSpanLine;
            }
        }

        /// <summary>
        /// 標準線一時退避データプロパティ
        /// </summary>
        public string TempTxtStandardLine
        {
            // The property is public, so the owner can set a fallback before the user edits the
            // box. Leave, and through it SaveDataToObject, uses whatever is stored here.
            get { return tempTxtStandardLine; }
            set { tempTxtStandardLine = value; }
        }

        /// <summary>
        /// 遅行線一時退避データプロパティ
        /// </summary>
        public string TempTxtChikouSpanLine
        {
            // This is the chikou span counterpart of TempTxtStandardLine, read by
            // txtChikouSpanLine_Leave.
            get { return tempTxtChikouSpanLine; }
            set { tempTxtChikouSpanLine = value; }
        }

        private void txtStandardLine_Click(System.Object sender, System.EventArgs e)
        {
            // Selecting everything on click lets a newly typed period replace the old one.
            // Otherwise, with MaxLength 3, a box that already holds three digits would refuse
            // further typing.
            txtStandardLine.SelectAll();
        }

        private void txtChikouSpanLine_Click(System.Object sender, System.EventArgs e)
        {
            // This does the same select-all for the chikou span period box.
            txtChikouSpanLine.SelectAll();
        }
    }
}
