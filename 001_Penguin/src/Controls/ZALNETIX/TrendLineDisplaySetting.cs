/*
 * Loads trendline display options from the shared ChartTrendlineSetting instance into WinForms
 * controls, and writes the edited choices back into a ChartTrendlineSetting that the caller passes
 * in. ApplyLanguage drives loading: it stores the culture, fills the two line-type combo boxes
 * from localized resources, then runs Init, which maps each stored value onto checkboxes, radio
 * buttons and combo indexes. GetValue does the inverse mapping with the same integer codes and
 * array indexes, so the two methods must change together. Seven group boxes cover straight,
 * horizontal and vertical lines, the Fibo retrace, expansion and fan levels, and a deletion
 * policy. After OnLoad, CheckedChanged handlers lock the preset level boxes and enable or disable
 * the label-side radios while the user edits.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.Languages;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Penguin.Controls.ZALNETIX
{
    /// <summary>
    /// Derives from ControlBase and overrides its ApplyLanguage. The constructor only builds the
    /// controls and applies theme colors, so stored settings appear only after ApplyLanguage has
    /// run.
    /// </summary>
    public class TrendLineDisplaySetting : ControlBase
    {
        /// <summary>
        /// Culture received by ApplyLanguage. It is null until then, and the resource lookups in
        /// AddDataForLineComboBox pass it as their culture, so that method depends on ApplyLanguage
        /// assigning it first.
        /// </summary>
        private System.Globalization.CultureInfo m_CulInfo;

        /// <summary>
        /// Remains null in the code shown because InitializeComponent never creates a container;
        /// Dispose checks for null before disposing it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Straight-line group: an extend checkbox and a line-type combo box for each end, plus the
        /// display-scope radios held in pnLine.
        /// </summary>
        private CustomGroupBox gbLine;

        private System.Windows.Forms.RadioButton rdLineAllUnderDrawn;

        private System.Windows.Forms.RadioButton rdLineAllAshi;

        private System.Windows.Forms.Label lblLineStartPoint;

        private CustomCheckbox chkLineStartExtend;

        private CustomCheckbox chkLineEndExtend;

        private System.Windows.Forms.ComboBox cbLineStartLineType;

        private System.Windows.Forms.Label lblLineEndPoint;

        private System.Windows.Forms.Label lblLineEndType;

        private System.Windows.Forms.Label lblLineStartType;

        private System.Windows.Forms.ComboBox cbLineEndLineType;

        private System.Windows.Forms.RadioButton rdLineOnlyDrawn;

        private System.Windows.Forms.Label lblLineDisplay;

        /// <summary>
        /// Horizontal-line group: label-side radios that Init and GetValue map to the DisplaySide
        /// codes 1, 2, 3 or 0, plus display-scope radios in pnHorLine.
        /// </summary>
        private CustomGroupBox gbHorLine;

        private System.Windows.Forms.Label lblHorPriceAxis;

        private System.Windows.Forms.Label lblHorLevel;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.RadioButton rdHorLevelRight;

        private System.Windows.Forms.RadioButton rdHorLevelBoundary;

        private System.Windows.Forms.RadioButton rdHorLevelNone;

        private System.Windows.Forms.RadioButton rdHorLevelLeft;

        /// <summary>
        /// Vertical-line group. Its side radios map to the codes 4, 5, 3 or 0, and its scope radios
        /// sit in pnVerLine.
        /// </summary>
        private CustomGroupBox gbVerLine;

        private System.Windows.Forms.RadioButton radVerDown;

        private System.Windows.Forms.RadioButton radVerBoundary;

        private System.Windows.Forms.RadioButton radVerNone;

        private System.Windows.Forms.RadioButton radVerUp;

        private System.Windows.Forms.Label lblVerPriceAxis;

        private System.Windows.Forms.Label lblVerLevel;

        private System.Windows.Forms.Panel pnLine;

        private System.Windows.Forms.Panel pnHorLine;

        private System.Windows.Forms.RadioButton rdHorAllAshi;

        private System.Windows.Forms.RadioButton rdHorOnlyDrawn;

        private System.Windows.Forms.RadioButton rdHorAllUnderDrawn;

        private System.Windows.Forms.Label lblHorDisplay;

        private System.Windows.Forms.Panel pnVerLine;

        private System.Windows.Forms.RadioButton rdVerAllAshi;

        private System.Windows.Forms.RadioButton rdVerOnlyDrawn;

        private System.Windows.Forms.RadioButton rdVerAllUnderDrawn;

        private System.Windows.Forms.Label lblVerDisplay;

        /// <summary>
        /// Retrace group: a default checkbox, ten level checkboxes backed by DrawnFiboLines indexes
        /// 0 to 9, show/hide value radios, and the side radios inside pnRetraceDisplaySide.
        /// </summary>
        private CustomGroupBox gbRetrace;

        private System.Windows.Forms.Panel pnRetrace;

        private System.Windows.Forms.RadioButton rdRetraceAllAshi;

        private System.Windows.Forms.RadioButton rdRetraceOnlyDrawn;

        private System.Windows.Forms.RadioButton rdRetraceAllUnderDrawn;

        private System.Windows.Forms.Label lblRetraceDisplay;

        /// <summary>
        /// Expansion group: four level checkboxes backed by indexes 0 to 3, value radios, and side
        /// radios inside pnExpanDisplaySide.
        /// </summary>
        private CustomGroupBox gbExpan;

        private System.Windows.Forms.Panel pnExpan;

        private System.Windows.Forms.RadioButton rdExpanAllAshi;

        private System.Windows.Forms.RadioButton rdExpanOnlyDrawn;

        private System.Windows.Forms.RadioButton rdExpanAllUnderDrawn;

        private System.Windows.Forms.Label lblExpanDisplay;

        /// <summary>
        /// Fan group: six level checkboxes backed by indexes 0 to 5 and yes/no value radios. Unlike
        /// the retrace and expansion groups, it has no side radios.
        /// </summary>
        private CustomGroupBox gbFiboFanLine;

        /// <summary>
        /// Holds the fan group's display-scope radios, matching pnLine, pnHorLine, pnVerLine,
        /// pnRetrace and pnExpan in the other groups.
        /// </summary>
        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.RadioButton rdFiboFanAllAshi;

        private System.Windows.Forms.RadioButton rdFiboFanOnlyDrawn;

        private System.Windows.Forms.RadioButton rdFiboFanAllUnderDrawn;

        private System.Windows.Forms.Label lblFiboFanDisplay;

        /// <summary>
        /// Container for the three retrace side radios. Radios that share a container are mutually
        /// exclusive, so this panel keeps the side choice independent of the value radios placed
        /// directly in gbRetrace.
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel pnRetraceDisplaySide;

        private CustomRadiobutton radRetrace_Opposite;

        private CustomRadiobutton radRetrace_Right;

        private CustomRadiobutton radRetrace_Left;

        private System.Windows.Forms.Label lblRetraceDisplaySide;

        private CustomRadiobutton radRetrace_NoDisplayValue;

        private CustomRadiobutton radRetrace_DisplayValue;

        private System.Windows.Forms.Label lblRetraceDisplayValue;

        private CustomCheckbox chkRetrace_2618;

        private CustomCheckbox chkRetrace_786;

        private CustomCheckbox chkRetrace_382;

        private CustomCheckbox chkRetrace_1618;

        private CustomCheckbox chkRetrace_618;

        private CustomCheckbox chkRetrace_236;

        private CustomCheckbox chkRetrace_4236;

        private CustomCheckbox chkRetrace_1000;

        private CustomCheckbox chkRetrace_500;

        private CustomCheckbox chkRetrace_000;

        /// <summary>
        /// Once the handlers are attached, checking this box forces a preset pattern onto the ten
        /// retrace level boxes and disables them (see chkRetrace_default_CheckedChanged).
        /// </summary>
        private CustomCheckbox chkRetrace_default;

        private System.Windows.Forms.Label lblRetraceLevel;

        /// <summary>
        /// Expansion counterpart of pnRetraceDisplaySide, separating the side radios from the
        /// expansion value radios.
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel pnExpanDisplaySide;

        private CustomRadiobutton radExpan_Opposite;

        private CustomRadiobutton radExpan_Right;

        private CustomRadiobutton radExpan_Left;

        private System.Windows.Forms.Label lblExpanDisplaySide;

        private CustomRadiobutton radExpan_NoDisplayValue;

        private CustomRadiobutton radExpan_DisplayValue;

        private System.Windows.Forms.Label lblExpanDisplayValue;

        private CustomCheckbox chkExpan_1618;

        private CustomCheckbox chkExpan_1000;

        private CustomCheckbox chkExpan_618;

        private CustomCheckbox chkExpan_default;

        private System.Windows.Forms.Label lblExpanLevel;

        private CustomRadiobutton radFanDisplay_No;

        private CustomRadiobutton radFanDisplay_Yes;

        private System.Windows.Forms.Label lblFanDisplayValue;

        private CustomCheckbox chkFan_100;

        private CustomCheckbox chkFan_50;

        private CustomCheckbox chkFan_786;

        private CustomCheckbox chkFan_382;

        private CustomCheckbox chkFan_618;

        private CustomCheckbox chkFan_236;

        private CustomCheckbox chkFan_default;

        private System.Windows.Forms.Label lblFanFiboLevel;

        /// <summary>
        /// Deletion-policy group. Its three radios are stored as three separate booleans on
        /// DeleteTrendline rather than as one code.
        /// </summary>
        private CustomGroupBox gbDeleteSetting;

        private System.Windows.Forms.RadioButton rdDeleteNone;

        private System.Windows.Forms.RadioButton rdDeleteOlderPast;

        private System.Windows.Forms.RadioButton rdDeleteOlderDraw;

        /// <summary>
        /// Fourth expansion level. Init and GetValue read and write it only when the DrawnFiboLines
        /// array has more than three entries.
        /// </summary>
        private CustomCheckbox chkExpan_2618;

        /// <summary>
        /// InitializeComponent must run before SetTheme because SetTheme dereferences every control
        /// field, and those fields are null until the designer code creates them.
        /// </summary>
        public TrendLineDisplaySetting()
        {
            this.InitializeComponent();
            this.SetTheme();
        }

        /// <summary>
        /// Fills both line-type combo boxes with the same three strings from the HRSFX032002
        /// resource set, looked up in m_CulInfo, then selects index 1 in each. The item order
        /// defines the integer codes that Init and GetValue exchange with StartLineType and
        /// EndLineType: item 0 is code 0, item 1 is code 1, item 2 is code 2.
        /// </summary>
        private void AddDataForLineComboBox()
        {
            // The resource set is chosen by type, and GetString falls back through the culture
            // chain when a key is missing for m_CulInfo.
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(HRSFX032002));
            this.cbLineStartLineType.Items.AddRange(new object[]
            {
                resourceManager.GetString(js.bta(246379), this.m_CulInfo),
                resourceManager.GetString(js.bta(246343), this.m_CulInfo),
                resourceManager.GetString(js.bta(246349), this.m_CulInfo)
            });
            // The same three keys are used for both ends, so a start code and an end code of equal
            // value show the same text.
            this.cbLineEndLineType.Items.AddRange(new object[]
            {
                resourceManager.GetString(js.bta(246379), this.m_CulInfo),
                resourceManager.GetString(js.bta(246343), this.m_CulInfo),
                resourceManager.GetString(js.bta(246349), this.m_CulInfo)
            });
            // Index 1 is only a starting selection. ApplyLanguage calls Init right after this
            // method, and Init replaces it with the stored StartLineType and EndLineType.
            this.cbLineStartLineType.SelectedIndex = 1;
            this.cbLineEndLineType.SelectedIndex = 1;
        }

        /// <summary>
        /// Handlers are attached here rather than in the constructor. Checked changes made before
        /// the control loads therefore do not run the enable/disable logic: this covers the
        /// designer defaults and any Init that runs before load. Until then, Enabled states come
        /// from the designer.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.RegisterEventHandler();
        }

        /// <summary>
        /// Wires the three level-default checkboxes and the value radios. radRetrace_NoDisplayValue
        /// and radExpan_NoDisplayValue each receive two handlers: a lowercase one that both enables
        /// and disables the side radios, and an uppercase one that only disables them. Checking one
        /// radio of a pair unchecks the other, so each switch raises CheckedChanged on both radios
        /// and all attached handlers run.
        /// </summary>
        private void RegisterEventHandler()
        {
            this.radRetrace_NoDisplayValue.CheckedChanged += new System.EventHandler(this.radRetrace_NoDisplayValue_CheckedChanged);
            this.chkRetrace_default.CheckedChanged += new System.EventHandler(this.chkRetrace_default_CheckedChanged);
            this.radExpan_NoDisplayValue.CheckedChanged += new System.EventHandler(this.radExpan_NoDisplayValue_CheckedChanged);
            this.chkExpan_default.CheckedChanged += new System.EventHandler(this.chkExpan_default_CheckedChanged);
            this.chkFan_default.CheckedChanged += new System.EventHandler(this.chkFan_default_CheckedChanged);
            this.radRetrace_DisplayValue.CheckedChanged += new System.EventHandler(this.RadRetrace_DisplayValue_CheckedChanged);
            this.radRetrace_NoDisplayValue.CheckedChanged += new System.EventHandler(this.RadRetrace_NoDisplayValue_CheckedChanged);
            this.radExpan_DisplayValue.CheckedChanged += new System.EventHandler(this.RadExpan_DisplayValue_CheckedChanged);
            this.radExpan_NoDisplayValue.CheckedChanged += new System.EventHandler(this.RadExpan_NoDisplayValue_CheckedChanged);
        }

        /// <summary>
        /// Acts only when the radio becomes checked, disabling the three expansion side radios. The
        /// unchecked transition is handled by radExpan_NoDisplayValue_CheckedChanged and
        /// RadExpan_DisplayValue_CheckedChanged.
        /// </summary>
        private void RadExpan_NoDisplayValue_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radExpan_NoDisplayValue.Checked)
            {
                this.radExpan_Opposite.Enabled = false;
                this.radExpan_Right.Enabled = false;
                this.radExpan_Left.Enabled = false;
            }
        }

        /// <summary>
        /// Re-enables the three expansion side radios when values are to be shown. Their Checked
        /// states are untouched, so a previous Right or Opposite choice reappears as it was.
        /// </summary>
        private void RadExpan_DisplayValue_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radExpan_DisplayValue.Checked)
            {
                this.radExpan_Opposite.Enabled = true;
                this.radExpan_Right.Enabled = true;
                this.radExpan_Left.Enabled = true;
            }
        }

        /// <summary>
        /// Retrace version of RadExpan_NoDisplayValue_CheckedChanged: when the no-value radio
        /// becomes checked, it disables the retrace side radios.
        /// </summary>
        private void RadRetrace_NoDisplayValue_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radRetrace_NoDisplayValue.Checked)
            {
                this.radRetrace_Opposite.Enabled = false;
                this.radRetrace_Right.Enabled = false;
                this.radRetrace_Left.Enabled = false;
            }
        }

        /// <summary>
        /// Retrace version of RadExpan_DisplayValue_CheckedChanged: when the display-value radio
        /// becomes checked, it enables the retrace side radios.
        /// </summary>
        private void RadRetrace_DisplayValue_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radRetrace_DisplayValue.Checked)
            {
                this.radRetrace_Opposite.Enabled = true;
                this.radRetrace_Right.Enabled = true;
                this.radRetrace_Left.Enabled = true;
            }
        }

        /// <summary>
        /// Checking the fan default box forces 382, 50 and 618 on and 236, 786 and 100 off, then
        /// disables all six boxes. Unchecking only re-enables them and keeps whatever states they
        /// hold at that moment. For example, if the user had checked only 236, checking default
        /// gives 382, 50 and 618, and unchecking afterwards still leaves those three checked.
        /// </summary>
        private void chkFan_default_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkFan_default.Checked)
            {
                this.chkFan_236.Checked = false;
                this.chkFan_382.Checked = true;
                this.chkFan_50.Checked = true;
                this.chkFan_618.Checked = true;
                this.chkFan_786.Checked = false;
                this.chkFan_100.Checked = false;
                this.chkFan_236.Enabled = false;
                this.chkFan_382.Enabled = false;
                this.chkFan_50.Enabled = false;
                this.chkFan_618.Enabled = false;
                this.chkFan_786.Enabled = false;
                this.chkFan_100.Enabled = false;
                return;
            }
            this.chkFan_236.Enabled = true;
            this.chkFan_382.Enabled = true;
            this.chkFan_50.Enabled = true;
            this.chkFan_618.Enabled = true;
            this.chkFan_786.Enabled = true;
            this.chkFan_100.Enabled = true;
        }

        /// <summary>
        /// Handles both transitions. Checked disables the expansion side radios and unchecked
        /// enables them. It runs on the same event as RadExpan_NoDisplayValue_CheckedChanged, and
        /// both leave the same Enabled state.
        /// </summary>
        private void radExpan_NoDisplayValue_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radExpan_NoDisplayValue.Checked)
            {
                this.radExpan_Left.Enabled = false;
                this.radExpan_Opposite.Enabled = false;
                this.radExpan_Right.Enabled = false;
                return;
            }
            this.radExpan_Left.Enabled = true;
            this.radExpan_Opposite.Enabled = true;
            this.radExpan_Right.Enabled = true;
        }

        /// <summary>
        /// Checking the expansion default box forces 618, 1000 and 1618 on and 2618 off, then locks
        /// all four boxes. Unchecking unlocks them without restoring earlier values. For example, a
        /// user who had only 2618 checked gets 618, 1000 and 1618 after toggling default on and
        /// off.
        /// </summary>
        private void chkExpan_default_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkExpan_default.Checked)
            {
                this.chkExpan_618.Checked = true;
                this.chkExpan_1000.Checked = true;
                this.chkExpan_1618.Checked = true;
                this.chkExpan_2618.Checked = false;
                this.chkExpan_618.Enabled = false;
                this.chkExpan_1000.Enabled = false;
                this.chkExpan_1618.Enabled = false;
                this.chkExpan_2618.Enabled = false;
                return;
            }
            this.chkExpan_618.Enabled = true;
            this.chkExpan_1000.Enabled = true;
            this.chkExpan_1618.Enabled = true;
            this.chkExpan_2618.Enabled = true;
        }

        /// <summary>
        /// Retrace version of radExpan_NoDisplayValue_CheckedChanged. Checked disables the left,
        /// opposite and right radios; unchecked enables them.
        /// </summary>
        private void radRetrace_NoDisplayValue_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radRetrace_NoDisplayValue.Checked)
            {
                this.radRetrace_Left.Enabled = false;
                this.radRetrace_Opposite.Enabled = false;
                this.radRetrace_Right.Enabled = false;
                return;
            }
            this.radRetrace_Left.Enabled = true;
            this.radRetrace_Opposite.Enabled = true;
            this.radRetrace_Right.Enabled = true;
        }

        /// <summary>
        /// Checking the retrace default box forces 000, 382, 500, 618, 1000, 1618, 2618 and 4236 on
        /// and 236 and 786 off, then disables all ten boxes. Unchecking re-enables the ten boxes
        /// and keeps the preset states.
        /// </summary>
        private void chkRetrace_default_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkRetrace_default.Checked)
            {
                this.chkRetrace_000.Checked = true;
                this.chkRetrace_236.Checked = false;
                this.chkRetrace_382.Checked = true;
                this.chkRetrace_500.Checked = true;
                this.chkRetrace_618.Checked = true;
                this.chkRetrace_786.Checked = false;
                this.chkRetrace_1000.Checked = true;
                this.chkRetrace_1618.Checked = true;
                this.chkRetrace_2618.Checked = true;
                this.chkRetrace_4236.Checked = true;
                this.chkRetrace_000.Enabled = false;
                this.chkRetrace_236.Enabled = false;
                this.chkRetrace_382.Enabled = false;
                this.chkRetrace_500.Enabled = false;
                this.chkRetrace_618.Enabled = false;
                this.chkRetrace_786.Enabled = false;
                this.chkRetrace_1000.Enabled = false;
                this.chkRetrace_1618.Enabled = false;
                this.chkRetrace_2618.Enabled = false;
                this.chkRetrace_4236.Enabled = false;
                return;
            }
            this.chkRetrace_000.Enabled = true;
            this.chkRetrace_236.Enabled = true;
            this.chkRetrace_382.Enabled = true;
            this.chkRetrace_500.Enabled = true;
            this.chkRetrace_618.Enabled = true;
            this.chkRetrace_786.Enabled = true;
            this.chkRetrace_1000.Enabled = true;
            this.chkRetrace_1618.Enabled = true;
            this.chkRetrace_2618.Enabled = true;
            this.chkRetrace_4236.Enabled = true;
        }

        /// <summary>
        /// Reads BackColor, BorderColor, TextColor and BaseFont from the ThemeStore singleton and
        /// spreads each value over many controls with chained assignments. Each chain evaluates
        /// innermost first: the ThemeStore value is assigned to the deepest property, and the
        /// result of that assignment is passed outward to every control named in the chain. Group
        /// boxes receive BorderColor and TextColor; labels, checkboxes and radios receive ForeColor
        /// and Font.
        /// </summary>
        private void SetTheme()
        {
            this.BackColor = ThemeStore.GetInstance().BackColor;
            this.gbLine.BorderColor = (this.gbHorLine.BorderColor = (this.gbVerLine.BorderColor = (this.gbRetrace.BorderColor = (this.gbExpan.BorderColor = (this.gbFiboFanLine.BorderColor = (this.gbDeleteSetting.BorderColor = ThemeStore.GetInstance().BorderColor))))));
            this.gbLine.TextColor = (this.gbHorLine.TextColor = (this.gbVerLine.TextColor = (this.gbRetrace.TextColor = (this.gbExpan.TextColor = (this.gbFiboFanLine.TextColor = (this.gbDeleteSetting.TextColor = ThemeStore.GetInstance().TextColor))))));
            // A label, checkbox or radio added to this panel must be added to this chain and to
            // the Font chain below. Otherwise it keeps the ForeColor and font set in
            // InitializeComponent.
            this.lblLineStartPoint.ForeColor = (this.lblLineEndPoint.ForeColor = (this.chkLineStartExtend.ForeColor = (this.chkLineEndExtend.ForeColor = (this.lblLineStartType.ForeColor = (this.lblLineEndType.ForeColor = (this.lblLineDisplay.ForeColor = (this.rdLineAllAshi.ForeColor = (this.rdLineOnlyDrawn.ForeColor = (this.rdLineAllUnderDrawn.ForeColor = (this.lblHorDisplay.ForeColor = (this.rdHorAllAshi.ForeColor = (this.rdHorOnlyDrawn.ForeColor = (this.rdHorAllUnderDrawn.ForeColor = (this.lblVerDisplay.ForeColor = (this.rdVerAllAshi.ForeColor = (this.rdVerOnlyDrawn.ForeColor = (this.rdVerAllUnderDrawn.ForeColor = (this.lblRetraceDisplay.ForeColor = (this.rdRetraceAllAshi.ForeColor = (this.rdRetraceOnlyDrawn.ForeColor = (this.rdRetraceAllUnderDrawn.ForeColor = (this.lblExpanDisplay.ForeColor = (this.rdExpanAllAshi.ForeColor = (this.rdExpanOnlyDrawn.ForeColor = (this.rdExpanAllUnderDrawn.ForeColor = (this.lblFiboFanDisplay.ForeColor = (this.rdFiboFanAllAshi.ForeColor = (this.rdFiboFanOnlyDrawn.ForeColor = (this.rdFiboFanAllUnderDrawn.ForeColor = (this.lblHorLevel.ForeColor = (this.lblHorPriceAxis.ForeColor = (this.rdHorLevelLeft.ForeColor = (this.rdHorLevelBoundary.ForeColor = (this.rdHorLevelRight.ForeColor = (this.rdHorLevelNone.ForeColor = (this.lblVerLevel.ForeColor = (this.lblVerPriceAxis.ForeColor = (this.radVerUp.ForeColor = (this.radVerBoundary.ForeColor = (this.radVerDown.ForeColor = (this.radVerNone.ForeColor = (this.lblRetraceLevel.ForeColor = (this.chkRetrace_default.ForeColor = (this.chkRetrace_000.ForeColor = (this.chkRetrace_236.ForeColor = (this.chkRetrace_382.ForeColor = (this.chkRetrace_500.ForeColor = (this.chkRetrace_618.ForeColor = (this.chkRetrace_786.ForeColor = (this.chkRetrace_1000.ForeColor = (this.chkRetrace_1618.ForeColor = (this.chkRetrace_2618.ForeColor = (this.chkRetrace_4236.ForeColor = (this.lblRetraceDisplayValue.ForeColor = (this.radRetrace_DisplayValue.ForeColor = (this.radRetrace_NoDisplayValue.ForeColor = (this.lblRetraceDisplaySide.ForeColor = (this.radRetrace_Left.ForeColor = (this.radRetrace_Right.ForeColor = (this.radRetrace_Opposite.ForeColor = (this.gbExpan.ForeColor = (this.lblExpanLevel.ForeColor = (this.chkExpan_default.ForeColor = (this.chkExpan_618.ForeColor = (this.chkExpan_1000.ForeColor = (this.chkExpan_1618.ForeColor = (this.chkExpan_2618.ForeColor = (this.lblExpanDisplayValue.ForeColor = (this.radExpan_DisplayValue.ForeColor = (this.radExpan_NoDisplayValue.ForeColor = (this.lblExpanDisplaySide.ForeColor = (this.radExpan_Left.ForeColor = (this.radExpan_Right.ForeColor = (this.radExpan_Opposite.ForeColor = (this.gbFiboFanLine.ForeColor = (this.lblFanFiboLevel.ForeColor = (this.chkFan_default.ForeColor = (this.chkFan_236.ForeColor = (this.chkFan_382.ForeColor = (this.chkFan_50.ForeColor = (this.chkFan_618.ForeColor = (this.chkFan_786.ForeColor = (this.chkFan_100.ForeColor = (this.lblFanDisplayValue.ForeColor = (this.radFanDisplay_Yes.ForeColor = (this.radFanDisplay_No.ForeColor = (this.gbDeleteSetting.ForeColor = (this.rdDeleteOlderDraw.ForeColor = (this.rdDeleteOlderPast.ForeColor = (this.rdDeleteNone.ForeColor = ThemeStore.GetInstance().TextColor))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))));
            this.lblLineStartPoint.Font = (this.lblLineEndPoint.Font = (this.chkLineStartExtend.Font = (this.chkLineEndExtend.Font = (this.lblLineStartType.Font = (this.lblHorDisplay.Font = (this.rdHorAllAshi.Font = (this.rdHorOnlyDrawn.Font = (this.rdHorAllUnderDrawn.Font = (this.lblVerDisplay.Font = (this.rdVerAllAshi.Font = (this.rdVerOnlyDrawn.Font = (this.rdVerAllUnderDrawn.Font = (this.lblRetraceDisplay.Font = (this.rdRetraceAllAshi.Font = (this.rdRetraceOnlyDrawn.Font = (this.rdRetraceAllUnderDrawn.Font = (this.lblExpanDisplay.Font = (this.rdExpanAllAshi.Font = (this.rdExpanOnlyDrawn.Font = (this.rdExpanAllUnderDrawn.Font = (this.lblFiboFanDisplay.Font = (this.rdFiboFanAllAshi.Font = (this.rdFiboFanOnlyDrawn.Font = (this.rdFiboFanAllUnderDrawn.Font = (this.lblHorLevel.Font = (this.lblHorPriceAxis.Font = (this.rdHorLevelLeft.Font = (this.rdHorLevelBoundary.Font = (this.rdHorLevelRight.Font = (this.rdHorLevelNone.Font = (this.lblVerLevel.Font = (this.lblVerPriceAxis.Font = (this.radVerUp.Font = (this.radVerBoundary.Font = (this.radVerDown.Font = (this.radVerNone.Font = (this.lblRetraceLevel.Font = (this.chkRetrace_default.Font = (this.chkRetrace_000.Font = (this.chkRetrace_236.Font = (this.chkRetrace_382.Font = (this.chkRetrace_500.Font = (this.chkRetrace_618.Font = (this.chkRetrace_786.Font = (this.chkRetrace_1000.Font = (this.chkRetrace_1618.Font = (this.chkRetrace_2618.Font = (this.chkRetrace_4236.Font = (this.lblRetraceDisplayValue.Font = (this.radRetrace_DisplayValue.Font = (this.radRetrace_NoDisplayValue.Font = (this.lblRetraceDisplaySide.Font = (this.radRetrace_Left.Font = (this.radRetrace_Right.Font = (this.radRetrace_Opposite.Font = (this.gbExpan.Font = (this.lblExpanLevel.Font = (this.chkExpan_default.Font = (this.chkExpan_618.Font = (this.chkExpan_1000.Font = (this.chkExpan_1618.Font = (this.chkExpan_2618.Font = (this.lblExpanDisplayValue.Font = (this.radExpan_DisplayValue.Font = (this.radExpan_NoDisplayValue.Font = (this.lblExpanDisplaySide.Font = (this.radExpan_Left.Font = (this.radExpan_Right.Font = (this.radExpan_Opposite.Font = (this.gbFiboFanLine.Font = (this.lblFanFiboLevel.Font = (this.chkFan_default.Font = (this.chkFan_236.Font = (this.chkFan_382.Font = (this.chkFan_50.Font = (this.chkFan_618.Font = (this.chkFan_786.Font = (this.chkFan_100.Font = (this.lblFanDisplayValue.Font = (this.radFanDisplay_Yes.Font = (this.radFanDisplay_No.Font = (this.gbDeleteSetting.Font = (this.rdDeleteOlderDraw.Font = (this.rdDeleteOlderPast.Font = (this.rdDeleteNone.Font = ThemeStore.GetInstance().BaseFont)))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))));
        }

        /// <summary>
        /// Width and Height are assigned separately, so the control can resize twice. The group
        /// boxes are anchored left and right and stretch with Width, while the scope panels
        /// anchored to the right edge move with it.
        /// </summary>
        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// Order matters here. Init assigns SelectedIndex from stored values, and ComboBox throws
        /// ArgumentOutOfRangeException for an index at or beyond its item count, so
        /// AddDataForLineComboBox must fill the combos before Init runs. m_CulInfo must be set
        /// before that because the resource lookups use it.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            this.m_CulInfo = info;
            this.AddDataForLineComboBox();
            this.Init();
        }

        /// <summary>
        /// Reads from ChartTrendlineSetting.Instance(), not from the object later passed to
        /// GetValue. When a stored code matches no branch, the control keeps its current state,
        /// which on first load is the designer default.
        /// </summary>
        private void Init()
        {
            ChartTrendlineSetting chartTrendlineSetting = ChartTrendlineSetting.Instance();
            this.chkLineStartExtend.Checked = chartTrendlineSetting.StraightLine.IsLineStartExtend;
            this.chkLineEndExtend.Checked = chartTrendlineSetting.StraightLine.IsLineEndExtend;
            // StartLineType and EndLineType must be -1, 0, 1 or 2 for the three combo items. A
            // stored 3 would throw at this assignment.
            this.cbLineStartLineType.SelectedIndex = chartTrendlineSetting.StraightLine.StartLineType;
            this.cbLineEndLineType.SelectedIndex = chartTrendlineSetting.StraightLine.EndLineType;
            // For the straight line, any DisplaySetting other than ALL_CHART or LOWER_CHART falls
            // to the else branch and selects rdLineOnlyDrawn. The other groups test SPECIFIC_CHART
            // explicitly and leave the all-chart radio checked in the designer for unknown values.
            if (chartTrendlineSetting.StraightLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                this.rdLineAllAshi.Checked = true;
            }
            else if (chartTrendlineSetting.StraightLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)
            {
                this.rdLineAllUnderDrawn.Checked = true;
            }
            else
            {
                this.rdLineOnlyDrawn.Checked = true;
            }
            // Horizontal side codes: 1 is left, 2 is right, 3 is boundary. Any other value,
            // including the 0 that GetValue writes for "none", selects rdHorLevelNone.
            if (chartTrendlineSetting.HorizontalLine.DisplaySide == 2)
            {
                this.rdHorLevelRight.Checked = true;
            }
            else if (chartTrendlineSetting.HorizontalLine.DisplaySide == 1)
            {
                this.rdHorLevelLeft.Checked = true;
            }
            else if (chartTrendlineSetting.HorizontalLine.DisplaySide == 3)
            {
                this.rdHorLevelBoundary.Checked = true;
            }
            else
            {
                this.rdHorLevelNone.Checked = true;
            }
            if (chartTrendlineSetting.HorizontalLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                this.rdHorAllAshi.Checked = true;
            }
            else if (chartTrendlineSetting.HorizontalLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)
            {
                this.rdHorAllUnderDrawn.Checked = true;
            }
            else if (chartTrendlineSetting.HorizontalLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART)
            {
                this.rdHorOnlyDrawn.Checked = true;
            }
            // Vertical side codes are 4 for up, 5 for down and 3 for boundary. With no else
            // branch, a stored 0 leaves the previously checked radio, which on first load is
            // radVerNone from the designer.
            if (chartTrendlineSetting.VerticalLine.DisplaySide == 4)
            {
                this.radVerUp.Checked = true;
            }
            else if (chartTrendlineSetting.VerticalLine.DisplaySide == 5)
            {
                this.radVerDown.Checked = true;
            }
            else if (chartTrendlineSetting.VerticalLine.DisplaySide == 3)
            {
                this.radVerBoundary.Checked = true;
            }
            if (chartTrendlineSetting.VerticalLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                this.rdVerAllAshi.Checked = true;
            }
            else if (chartTrendlineSetting.VerticalLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)
            {
                this.rdVerAllUnderDrawn.Checked = true;
            }
            else if (chartTrendlineSetting.VerticalLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART)
            {
                this.rdVerOnlyDrawn.Checked = true;
            }
            // IsDefaultCheck is applied before the individual levels. When the default handler is
            // attached, the preset it forces is immediately overwritten by the stored
            // DrawnFiboLines values, but the boxes stay disabled while default is checked.
            this.chkRetrace_default.Checked = chartTrendlineSetting.FiboRetraceLine.IsDefaultCheck;
            // Index order 0 to 9 is 000, 236, 382, 500, 618, 786, 1000, 1618, 2618, 4236 and must
            // match GetValue. The array needs at least ten entries, or indexing throws
            // IndexOutOfRangeException.
            this.chkRetrace_000.Checked = chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[0];
            this.chkRetrace_236.Checked = chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[1];
            this.chkRetrace_382.Checked = chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[2];
            this.chkRetrace_500.Checked = chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[3];
            this.chkRetrace_618.Checked = chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[4];
            this.chkRetrace_786.Checked = chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[5];
            this.chkRetrace_1000.Checked = chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[6];
            this.chkRetrace_1618.Checked = chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[7];
            this.chkRetrace_2618.Checked = chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[8];
            this.chkRetrace_4236.Checked = chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[9];
            // Only the display radio is assigned. True checks it and unchecks its partner through
            // radio grouping; false leaves the partner in its current state, which on first load
            // is radRetrace_NoDisplayValue from the designer.
            this.radRetrace_DisplayValue.Checked = chartTrendlineSetting.FiboRetraceLine.IsDisplayValue;
            // Retrace side codes: 6 is opposite, 2 is right, and anything else is left. GetValue
            // writes 1 for left, so a stored 1 round-trips to radRetrace_Left.
            if (chartTrendlineSetting.FiboRetraceLine.DisplaySide == 6)
            {
                this.radRetrace_Opposite.Checked = true;
            }
            else if (chartTrendlineSetting.FiboRetraceLine.DisplaySide == 2)
            {
                this.radRetrace_Right.Checked = true;
            }
            else
            {
                this.radRetrace_Left.Checked = true;
            }
            // The display scope uses the same three cKeyCode constants as every other group. A
            // value matching none of them leaves rdRetraceAllAshi checked from the designer.
            if (chartTrendlineSetting.FiboRetraceLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                this.rdRetraceAllAshi.Checked = true;
            }
            else if (chartTrendlineSetting.FiboRetraceLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)
            {
                this.rdRetraceAllUnderDrawn.Checked = true;
            }
            else if (chartTrendlineSetting.FiboRetraceLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART)
            {
                this.rdRetraceOnlyDrawn.Checked = true;
            }
            // The default flag comes first for the same reason as in the retrace group: the stored
            // level values that follow take precedence over the preset.
            this.chkExpan_default.Checked = chartTrendlineSetting.FiboExpanLine.IsDefaultCheck;
            this.chkExpan_618.Checked = chartTrendlineSetting.FiboExpanLine.DrawnFiboLines[0];
            this.chkExpan_1000.Checked = chartTrendlineSetting.FiboExpanLine.DrawnFiboLines[1];
            this.chkExpan_1618.Checked = chartTrendlineSetting.FiboExpanLine.DrawnFiboLines[2];
            // The fourth expansion level is read only when the array has more than three entries.
            // For example, a DrawnFiboLines of length 3 leaves the 2618 box unchecked, while
            // length 4 copies element [3].
            if (chartTrendlineSetting.FiboExpanLine.DrawnFiboLines.Length > 3)
            {
                this.chkExpan_2618.Checked = chartTrendlineSetting.FiboExpanLine.DrawnFiboLines[3];
            }
            else
            {
                this.chkExpan_2618.Checked = false;
            }
            this.radExpan_DisplayValue.Checked = chartTrendlineSetting.FiboExpanLine.IsDisplayValue;
            // Same side codes as the retrace group: 6 opposite, 2 right, anything else left.
            if (chartTrendlineSetting.FiboExpanLine.DisplaySide == 6)
            {
                this.radExpan_Opposite.Checked = true;
            }
            else if (chartTrendlineSetting.FiboExpanLine.DisplaySide == 2)
            {
                this.radExpan_Right.Checked = true;
            }
            else
            {
                this.radExpan_Left.Checked = true;
            }
            if (chartTrendlineSetting.FiboExpanLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                this.rdExpanAllAshi.Checked = true;
            }
            else if (chartTrendlineSetting.FiboExpanLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)
            {
                this.rdExpanAllUnderDrawn.Checked = true;
            }
            else if (chartTrendlineSetting.FiboExpanLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART)
            {
                this.rdExpanOnlyDrawn.Checked = true;
            }
            // Fan indexes 0 to 5 are 236, 382, 50, 618, 786, 100. The fan group stores no side
            // code, only IsDisplayValue through the Yes radio.
            this.chkFan_default.Checked = chartTrendlineSetting.FiboFanLine.IsDefaultCheck;
            this.chkFan_236.Checked = chartTrendlineSetting.FiboFanLine.DrawnFiboLines[0];
            this.chkFan_382.Checked = chartTrendlineSetting.FiboFanLine.DrawnFiboLines[1];
            this.chkFan_50.Checked = chartTrendlineSetting.FiboFanLine.DrawnFiboLines[2];
            this.chkFan_618.Checked = chartTrendlineSetting.FiboFanLine.DrawnFiboLines[3];
            this.chkFan_786.Checked = chartTrendlineSetting.FiboFanLine.DrawnFiboLines[4];
            this.chkFan_100.Checked = chartTrendlineSetting.FiboFanLine.DrawnFiboLines[5];
            this.radFanDisplay_Yes.Checked = chartTrendlineSetting.FiboFanLine.IsDisplayValue;
            if (chartTrendlineSetting.FiboFanLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                this.rdFiboFanAllAshi.Checked = true;
            }
            else if (chartTrendlineSetting.FiboFanLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)
            {
                this.rdFiboFanAllUnderDrawn.Checked = true;
            }
            else if (chartTrendlineSetting.FiboFanLine.DisplaySetting == Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART)
            {
                this.rdFiboFanOnlyDrawn.Checked = true;
            }
            // The three deletion flags are assigned in this order inside one radio group. If
            // several stored flags are true, the last true one wins, because checking it unchecks
            // the earlier radio. If all are false, no radio is checked, since the designer checks
            // none of them.
            this.rdDeleteOlderDraw.Checked = chartTrendlineSetting.DeleteTrendline.IsDeleteOlderDraw;
            this.rdDeleteOlderPast.Checked = chartTrendlineSetting.DeleteTrendline.IsDeleteOlderPast;
            this.rdDeleteNone.Checked = chartTrendlineSetting.DeleteTrendline.IsNothingDone;
        }

        /// <summary>
        /// Copies every control state into the given object, using the same codes and indexes Init
        /// reads. Whether and where the result is saved is up to the caller.
        /// </summary>
        public void GetValue(ChartTrendlineSetting chartTrendlineSetting)
        {
            chartTrendlineSetting.StraightLine.IsLineStartExtend = this.chkLineStartExtend.Checked;
            chartTrendlineSetting.StraightLine.IsLineEndExtend = this.chkLineEndExtend.Checked;
            // A SelectedIndex of -1, meaning nothing is selected, is written through unchanged.
            chartTrendlineSetting.StraightLine.StartLineType = this.cbLineStartLineType.SelectedIndex;
            chartTrendlineSetting.StraightLine.EndLineType = this.cbLineEndLineType.SelectedIndex;
            // If no radio in a scope group is checked, no branch runs and DisplaySetting keeps
            // whatever value the target object already had. The same holds for every scope block
            // below.
            if (this.rdLineAllAshi.Checked)
            {
                chartTrendlineSetting.StraightLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART;
            }
            else if (this.rdLineAllUnderDrawn.Checked)
            {
                chartTrendlineSetting.StraightLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART;
            }
            else if (this.rdLineOnlyDrawn.Checked)
            {
                chartTrendlineSetting.StraightLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART;
            }
            // Horizontal side is written as 2, 1 or 3, or 0 when "none" is chosen. Init reads the
            // 0 back as rdHorLevelNone.
            if (this.rdHorLevelRight.Checked)
            {
                chartTrendlineSetting.HorizontalLine.DisplaySide = 2;
            }
            else if (this.rdHorLevelLeft.Checked)
            {
                chartTrendlineSetting.HorizontalLine.DisplaySide = 1;
            }
            else if (this.rdHorLevelBoundary.Checked)
            {
                chartTrendlineSetting.HorizontalLine.DisplaySide = 3;
            }
            else
            {
                chartTrendlineSetting.HorizontalLine.DisplaySide = 0;
            }
            if (this.rdHorAllAshi.Checked)
            {
                chartTrendlineSetting.HorizontalLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART;
            }
            else if (this.rdHorAllUnderDrawn.Checked)
            {
                chartTrendlineSetting.HorizontalLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART;
            }
            else if (this.rdHorOnlyDrawn.Checked)
            {
                chartTrendlineSetting.HorizontalLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART;
            }
            // Vertical side is written as 4, 5 or 3, or 0 for radVerNone.
            if (this.radVerUp.Checked)
            {
                chartTrendlineSetting.VerticalLine.DisplaySide = 4;
            }
            else if (this.radVerDown.Checked)
            {
                chartTrendlineSetting.VerticalLine.DisplaySide = 5;
            }
            else if (this.radVerBoundary.Checked)
            {
                chartTrendlineSetting.VerticalLine.DisplaySide = 3;
            }
            else
            {
                chartTrendlineSetting.VerticalLine.DisplaySide = 0;
            }
            if (this.rdVerAllAshi.Checked)
            {
                chartTrendlineSetting.VerticalLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART;
            }
            else if (this.rdVerAllUnderDrawn.Checked)
            {
                chartTrendlineSetting.VerticalLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART;
            }
            else if (this.rdVerOnlyDrawn.Checked)
            {
                chartTrendlineSetting.VerticalLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART;
            }
            // Values are assigned element by element into DrawnFiboLines, so the target's arrays
            // must already hold at least ten retrace, three expansion and six fan entries.
            chartTrendlineSetting.FiboRetraceLine.IsDefaultCheck = this.chkRetrace_default.Checked;
            chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[0] = this.chkRetrace_000.Checked;
            chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[1] = this.chkRetrace_236.Checked;
            chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[2] = this.chkRetrace_382.Checked;
            chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[3] = this.chkRetrace_500.Checked;
            chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[4] = this.chkRetrace_618.Checked;
            chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[5] = this.chkRetrace_786.Checked;
            chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[6] = this.chkRetrace_1000.Checked;
            chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[7] = this.chkRetrace_1618.Checked;
            chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[8] = this.chkRetrace_2618.Checked;
            chartTrendlineSetting.FiboRetraceLine.DrawnFiboLines[9] = this.chkRetrace_4236.Checked;
            chartTrendlineSetting.FiboRetraceLine.IsDisplayValue = this.radRetrace_DisplayValue.Checked;
            // Left is the fallback and is written as 1. A side code is therefore saved even when
            // value display is off and the side radios are disabled.
            if (this.radRetrace_Opposite.Checked)
            {
                chartTrendlineSetting.FiboRetraceLine.DisplaySide = 6;
            }
            else if (this.radRetrace_Right.Checked)
            {
                chartTrendlineSetting.FiboRetraceLine.DisplaySide = 2;
            }
            else
            {
                chartTrendlineSetting.FiboRetraceLine.DisplaySide = 1;
            }
            if (this.rdRetraceAllAshi.Checked)
            {
                chartTrendlineSetting.FiboRetraceLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART;
            }
            else if (this.rdRetraceAllUnderDrawn.Checked)
            {
                chartTrendlineSetting.FiboRetraceLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART;
            }
            else if (this.rdRetraceOnlyDrawn.Checked)
            {
                chartTrendlineSetting.FiboRetraceLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART;
            }
            chartTrendlineSetting.FiboExpanLine.IsDefaultCheck = this.chkExpan_default.Checked;
            chartTrendlineSetting.FiboExpanLine.DrawnFiboLines[0] = this.chkExpan_618.Checked;
            chartTrendlineSetting.FiboExpanLine.DrawnFiboLines[1] = this.chkExpan_1000.Checked;
            chartTrendlineSetting.FiboExpanLine.DrawnFiboLines[2] = this.chkExpan_1618.Checked;
            // The 2618 state is dropped when the target array has three entries or fewer.
            if (chartTrendlineSetting.FiboExpanLine.DrawnFiboLines.Length > 3)
            {
                chartTrendlineSetting.FiboExpanLine.DrawnFiboLines[3] = this.chkExpan_2618.Checked;
            }
            chartTrendlineSetting.FiboExpanLine.IsDisplayValue = this.radExpan_DisplayValue.Checked;
            if (this.radExpan_Opposite.Checked)
            {
                chartTrendlineSetting.FiboExpanLine.DisplaySide = 6;
            }
            else if (this.radExpan_Right.Checked)
            {
                chartTrendlineSetting.FiboExpanLine.DisplaySide = 2;
            }
            else
            {
                chartTrendlineSetting.FiboExpanLine.DisplaySide = 1;
            }
            if (this.rdExpanAllAshi.Checked)
            {
                chartTrendlineSetting.FiboExpanLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART;
            }
            else if (this.rdExpanAllUnderDrawn.Checked)
            {
                chartTrendlineSetting.FiboExpanLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART;
            }
            else if (this.rdExpanOnlyDrawn.Checked)
            {
                chartTrendlineSetting.FiboExpanLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART;
            }
            // Fan indexes mirror Init: 236, 382, 50, 618, 786, 100 at positions 0 to 5.
            chartTrendlineSetting.FiboFanLine.IsDefaultCheck = this.chkFan_default.Checked;
            chartTrendlineSetting.FiboFanLine.DrawnFiboLines[0] = this.chkFan_236.Checked;
            chartTrendlineSetting.FiboFanLine.DrawnFiboLines[1] = this.chkFan_382.Checked;
            chartTrendlineSetting.FiboFanLine.DrawnFiboLines[2] = this.chkFan_50.Checked;
            chartTrendlineSetting.FiboFanLine.DrawnFiboLines[3] = this.chkFan_618.Checked;
            chartTrendlineSetting.FiboFanLine.DrawnFiboLines[4] = this.chkFan_786.Checked;
            chartTrendlineSetting.FiboFanLine.DrawnFiboLines[5] = this.chkFan_100.Checked;
            chartTrendlineSetting.FiboFanLine.IsDisplayValue = this.radFanDisplay_Yes.Checked;
            if (this.rdFiboFanAllAshi.Checked)
            {
                chartTrendlineSetting.FiboFanLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_ALL_CHART;
            }
            else if (this.rdFiboFanAllUnderDrawn.Checked)
            {
                chartTrendlineSetting.FiboFanLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART;
            }
            else if (this.rdFiboFanOnlyDrawn.Checked)
            {
                chartTrendlineSetting.FiboFanLine.DisplaySetting = Penguin.AppCode.Chart.Trenline.cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART;
            }
            // Each deletion radio becomes its own boolean. Exactly one is true when a radio is
            // checked, and all three are false when none is.
            chartTrendlineSetting.DeleteTrendline.IsDeleteOlderDraw = this.rdDeleteOlderDraw.Checked;
            chartTrendlineSetting.DeleteTrendline.IsDeleteOlderPast = this.rdDeleteOlderPast.Checked;
            chartTrendlineSetting.DeleteTrendline.IsNothingDone = this.rdDeleteNone.Checked;
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true. base.Dispose
        /// then releases the child controls through the control collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, suspending layout on each container until its
        /// properties are set. Several designer defaults remain when Init finds no matching stored
        /// value: the all-chart scope radio in each group, rdHorLevelNone, radVerNone, the left
        /// side radios (checked but disabled), and the no-value radios. The groups are stacked at y
        /// = 3, 88, 173, 258, 412, 536 and 658 inside a 992 by 711 control. Each is 985 wide and
        /// anchored left and right, while the scope panels at x = 548 are anchored right.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbLine = new CustomGroupBox();
            this.pnLine = new System.Windows.Forms.Panel();
            this.rdLineAllAshi = new System.Windows.Forms.RadioButton();
            this.rdLineOnlyDrawn = new System.Windows.Forms.RadioButton();
            this.rdLineAllUnderDrawn = new System.Windows.Forms.RadioButton();
            this.lblLineDisplay = new System.Windows.Forms.Label();
            this.cbLineEndLineType = new System.Windows.Forms.ComboBox();
            this.lblLineEndType = new System.Windows.Forms.Label();
            this.lblLineStartType = new System.Windows.Forms.Label();
            this.chkLineEndExtend = new CustomCheckbox();
            this.chkLineStartExtend = new CustomCheckbox();
            this.lblLineEndPoint = new System.Windows.Forms.Label();
            this.lblLineStartPoint = new System.Windows.Forms.Label();
            this.cbLineStartLineType = new System.Windows.Forms.ComboBox();
            this.gbHorLine = new CustomGroupBox();
            this.pnHorLine = new System.Windows.Forms.Panel();
            this.rdHorAllAshi = new System.Windows.Forms.RadioButton();
            this.rdHorOnlyDrawn = new System.Windows.Forms.RadioButton();
            this.rdHorAllUnderDrawn = new System.Windows.Forms.RadioButton();
            this.lblHorDisplay = new System.Windows.Forms.Label();
            this.rdHorLevelRight = new System.Windows.Forms.RadioButton();
            this.rdHorLevelBoundary = new System.Windows.Forms.RadioButton();
            this.rdHorLevelNone = new System.Windows.Forms.RadioButton();
            this.rdHorLevelLeft = new System.Windows.Forms.RadioButton();
            this.lblHorPriceAxis = new System.Windows.Forms.Label();
            this.lblHorLevel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.gbVerLine = new CustomGroupBox();
            this.pnVerLine = new System.Windows.Forms.Panel();
            this.rdVerAllAshi = new System.Windows.Forms.RadioButton();
            this.rdVerOnlyDrawn = new System.Windows.Forms.RadioButton();
            this.rdVerAllUnderDrawn = new System.Windows.Forms.RadioButton();
            this.lblVerDisplay = new System.Windows.Forms.Label();
            this.radVerDown = new System.Windows.Forms.RadioButton();
            this.radVerBoundary = new System.Windows.Forms.RadioButton();
            this.radVerNone = new System.Windows.Forms.RadioButton();
            this.radVerUp = new System.Windows.Forms.RadioButton();
            this.lblVerPriceAxis = new System.Windows.Forms.Label();
            this.lblVerLevel = new System.Windows.Forms.Label();
            this.gbRetrace = new CustomGroupBox();
            this.pnRetraceDisplaySide = new Penguin.Controls.CustomControl.CustomPanel();
            this.radRetrace_Opposite = new CustomRadiobutton();
            this.radRetrace_Right = new CustomRadiobutton();
            this.radRetrace_Left = new CustomRadiobutton();
            this.lblRetraceDisplaySide = new System.Windows.Forms.Label();
            this.radRetrace_NoDisplayValue = new CustomRadiobutton();
            this.radRetrace_DisplayValue = new CustomRadiobutton();
            this.lblRetraceDisplayValue = new System.Windows.Forms.Label();
            this.chkRetrace_2618 = new CustomCheckbox();
            this.chkRetrace_786 = new CustomCheckbox();
            this.chkRetrace_382 = new CustomCheckbox();
            this.chkRetrace_1618 = new CustomCheckbox();
            this.chkRetrace_618 = new CustomCheckbox();
            this.chkRetrace_236 = new CustomCheckbox();
            this.chkRetrace_4236 = new CustomCheckbox();
            this.chkRetrace_1000 = new CustomCheckbox();
            this.chkRetrace_500 = new CustomCheckbox();
            this.chkRetrace_000 = new CustomCheckbox();
            this.chkRetrace_default = new CustomCheckbox();
            this.lblRetraceLevel = new System.Windows.Forms.Label();
            this.pnRetrace = new System.Windows.Forms.Panel();
            this.rdRetraceAllAshi = new System.Windows.Forms.RadioButton();
            this.rdRetraceOnlyDrawn = new System.Windows.Forms.RadioButton();
            this.rdRetraceAllUnderDrawn = new System.Windows.Forms.RadioButton();
            this.lblRetraceDisplay = new System.Windows.Forms.Label();
            this.gbExpan = new CustomGroupBox();
            this.pnExpanDisplaySide = new Penguin.Controls.CustomControl.CustomPanel();
            this.radExpan_Opposite = new CustomRadiobutton();
            this.radExpan_Right = new CustomRadiobutton();
            this.radExpan_Left = new CustomRadiobutton();
            this.lblExpanDisplaySide = new System.Windows.Forms.Label();
            this.radExpan_NoDisplayValue = new CustomRadiobutton();
            this.radExpan_DisplayValue = new CustomRadiobutton();
            this.lblExpanDisplayValue = new System.Windows.Forms.Label();
            this.chkExpan_1618 = new CustomCheckbox();
            this.chkExpan_1000 = new CustomCheckbox();
            this.chkExpan_618 = new CustomCheckbox();
            this.chkExpan_default = new CustomCheckbox();
            this.lblExpanLevel = new System.Windows.Forms.Label();
            this.pnExpan = new System.Windows.Forms.Panel();
            this.rdExpanAllAshi = new System.Windows.Forms.RadioButton();
            this.rdExpanOnlyDrawn = new System.Windows.Forms.RadioButton();
            this.rdExpanAllUnderDrawn = new System.Windows.Forms.RadioButton();
            this.lblExpanDisplay = new System.Windows.Forms.Label();
            this.gbFiboFanLine = new CustomGroupBox();
            this.radFanDisplay_No = new CustomRadiobutton();
            this.radFanDisplay_Yes = new CustomRadiobutton();
            this.lblFanDisplayValue = new System.Windows.Forms.Label();
            this.chkFan_100 = new CustomCheckbox();
            this.chkFan_50 = new CustomCheckbox();
            this.chkFan_786 = new CustomCheckbox();
            this.chkFan_382 = new CustomCheckbox();
            this.chkFan_618 = new CustomCheckbox();
            this.chkFan_236 = new CustomCheckbox();
            this.chkFan_default = new CustomCheckbox();
            this.lblFanFiboLevel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdFiboFanAllAshi = new System.Windows.Forms.RadioButton();
            this.rdFiboFanOnlyDrawn = new System.Windows.Forms.RadioButton();
            this.rdFiboFanAllUnderDrawn = new System.Windows.Forms.RadioButton();
            this.lblFiboFanDisplay = new System.Windows.Forms.Label();
            this.gbDeleteSetting = new CustomGroupBox();
            this.rdDeleteNone = new System.Windows.Forms.RadioButton();
            this.rdDeleteOlderPast = new System.Windows.Forms.RadioButton();
            this.rdDeleteOlderDraw = new System.Windows.Forms.RadioButton();
            this.chkExpan_2618 = new CustomCheckbox();
            this.gbLine.SuspendLayout();
            this.pnLine.SuspendLayout();
            this.gbHorLine.SuspendLayout();
            this.pnHorLine.SuspendLayout();
            this.gbVerLine.SuspendLayout();
            this.pnVerLine.SuspendLayout();
            this.gbRetrace.SuspendLayout();
            this.pnRetraceDisplaySide.SuspendLayout();
            this.pnRetrace.SuspendLayout();
            this.gbExpan.SuspendLayout();
            this.pnExpanDisplaySide.SuspendLayout();
            this.pnExpan.SuspendLayout();
            this.gbFiboFanLine.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbDeleteSetting.SuspendLayout();
            base.SuspendLayout();
            this.gbLine.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.gbLine.BorderColor = System.Drawing.Color.Black;
            this.gbLine.BorderSize = 1;
            this.gbLine.Controls.Add(this.pnLine);
            this.gbLine.Controls.Add(this.cbLineEndLineType);
            this.gbLine.Controls.Add(this.lblLineEndType);
            this.gbLine.Controls.Add(this.lblLineStartType);
            this.gbLine.Controls.Add(this.chkLineEndExtend);
            this.gbLine.Controls.Add(this.chkLineStartExtend);
            this.gbLine.Controls.Add(this.lblLineEndPoint);
            this.gbLine.Controls.Add(this.lblLineStartPoint);
            this.gbLine.Controls.Add(this.cbLineStartLineType);
            this.gbLine.ForeColor = System.Drawing.Color.White;
            this.gbLine.Location = new System.Drawing.Point(4, 3);
            this.gbLine.Name = js.bta(246495);
            this.gbLine.Size = new System.Drawing.Size(985, 79);
            this.gbLine.TabIndex = 4;
            this.gbLine.Text = js.bta(246476);
            this.gbLine.TextColor = System.Drawing.Color.Black;
            this.pnLine.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pnLine.Controls.Add(this.rdLineAllAshi);
            this.pnLine.Controls.Add(this.rdLineOnlyDrawn);
            this.pnLine.Controls.Add(this.rdLineAllUnderDrawn);
            this.pnLine.Controls.Add(this.lblLineDisplay);
            this.pnLine.Location = new System.Drawing.Point(548, 15);
            this.pnLine.Name = js.bta(246080);
            this.pnLine.Size = new System.Drawing.Size(434, 54);
            this.pnLine.TabIndex = 36;
            this.rdLineAllAshi.AutoSize = true;
            this.rdLineAllAshi.Checked = true;
            this.rdLineAllAshi.ForeColor = System.Drawing.Color.Black;
            this.rdLineAllAshi.Location = new System.Drawing.Point(87, 3);
            this.rdLineAllAshi.Name = js.bta(247312);
            this.rdLineAllAshi.Size = new System.Drawing.Size(102, 21);
            this.rdLineAllAshi.TabIndex = 28;
            this.rdLineAllAshi.TabStop = true;
            this.rdLineAllAshi.Text = js.bta(247156);
            this.rdLineAllAshi.UseVisualStyleBackColor = true;
            this.rdLineOnlyDrawn.AutoSize = true;
            this.rdLineOnlyDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdLineOnlyDrawn.Location = new System.Drawing.Point(279, 3);
            this.rdLineOnlyDrawn.Name = js.bta(247149);
            this.rdLineOnlyDrawn.Size = new System.Drawing.Size(129, 21);
            this.rdLineOnlyDrawn.TabIndex = 35;
            this.rdLineOnlyDrawn.Text = js.bta(247107);
            this.rdLineOnlyDrawn.UseVisualStyleBackColor = true;
            this.rdLineAllUnderDrawn.AutoSize = true;
            this.rdLineAllUnderDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdLineAllUnderDrawn.Location = new System.Drawing.Point(87, 32);
            this.rdLineAllUnderDrawn.Name = js.bta(247074);
            this.rdLineAllUnderDrawn.Size = new System.Drawing.Size(168, 21);
            this.rdLineAllUnderDrawn.TabIndex = 29;
            this.rdLineAllUnderDrawn.Text = js.bta(247062);
            this.rdLineAllUnderDrawn.UseVisualStyleBackColor = true;
            this.lblLineDisplay.AutoSize = true;
            this.lblLineDisplay.ForeColor = System.Drawing.Color.Black;
            this.lblLineDisplay.Location = new System.Drawing.Point(5, 5);
            this.lblLineDisplay.Name = js.bta(247288);
            this.lblLineDisplay.Size = new System.Drawing.Size(64, 17);
            this.lblLineDisplay.TabIndex = 34;
            this.lblLineDisplay.Text = js.bta(247253);
            this.cbLineEndLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineEndLineType.Location = new System.Drawing.Point(236, 45);
            this.cbLineEndLineType.Name = js.bta(247217);
            this.cbLineEndLineType.Size = new System.Drawing.Size(108, 24);
            this.cbLineEndLineType.TabIndex = 33;
            this.lblLineEndType.AutoSize = true;
            this.lblLineEndType.ForeColor = System.Drawing.Color.Black;
            this.lblLineEndType.Location = new System.Drawing.Point(175, 52);
            this.lblLineEndType.Name = js.bta(247203);
            this.lblLineEndType.Size = new System.Drawing.Size(36, 17);
            this.lblLineEndType.TabIndex = 32;
            this.lblLineEndType.Text = js.bta(247186);
            this.lblLineStartType.AutoSize = true;
            this.lblLineStartType.ForeColor = System.Drawing.Color.Black;
            this.lblLineStartType.Location = new System.Drawing.Point(175, 23);
            this.lblLineStartType.Name = js.bta(247193);
            this.lblLineStartType.Size = new System.Drawing.Size(36, 17);
            this.lblLineStartType.TabIndex = 31;
            this.lblLineStartType.Text = js.bta(247186);
            this.chkLineEndExtend.AutoSize = true;
            this.chkLineEndExtend.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.chkLineEndExtend.ForeColor = System.Drawing.Color.Black;
            this.chkLineEndExtend.Location = new System.Drawing.Point(75, 51);
            this.chkLineEndExtend.Name = js.bta(247178);
            this.chkLineEndExtend.Size = new System.Drawing.Size(83, 21);
            this.chkLineEndExtend.TabIndex = 26;
            this.chkLineEndExtend.Text = js.bta(246889);
            this.chkLineEndExtend.UseVisualStyleBackColor = true;
            this.chkLineStartExtend.AutoSize = true;
            this.chkLineStartExtend.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.chkLineStartExtend.ForeColor = System.Drawing.Color.Black;
            this.chkLineStartExtend.Location = new System.Drawing.Point(75, 22);
            this.chkLineStartExtend.Name = js.bta(246870);
            this.chkLineStartExtend.Size = new System.Drawing.Size(83, 21);
            this.chkLineStartExtend.TabIndex = 26;
            this.chkLineStartExtend.Text = js.bta(246889);
            this.chkLineStartExtend.UseVisualStyleBackColor = true;
            this.lblLineEndPoint.AutoSize = true;
            this.lblLineEndPoint.ForeColor = System.Drawing.Color.Black;
            this.lblLineEndPoint.Location = new System.Drawing.Point(20, 52);
            this.lblLineEndPoint.Name = js.bta(246857);
            this.lblLineEndPoint.Size = new System.Drawing.Size(36, 17);
            this.lblLineEndPoint.TabIndex = 30;
            this.lblLineEndPoint.Text = js.bta(246847);
            this.lblLineStartPoint.AutoSize = true;
            this.lblLineStartPoint.ForeColor = System.Drawing.Color.Black;
            this.lblLineStartPoint.Location = new System.Drawing.Point(20, 23);
            this.lblLineStartPoint.Name = js.bta(246828);
            this.lblLineStartPoint.Size = new System.Drawing.Size(36, 17);
            this.lblLineStartPoint.TabIndex = 27;
            this.lblLineStartPoint.Text = js.bta(246814);
            this.cbLineStartLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineStartLineType.Location = new System.Drawing.Point(236, 16);
            this.cbLineStartLineType.Name = js.bta(246789);
            this.cbLineStartLineType.Size = new System.Drawing.Size(108, 24);
            this.cbLineStartLineType.TabIndex = 16;
            this.gbHorLine.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.gbHorLine.BorderColor = System.Drawing.Color.Black;
            this.gbHorLine.BorderSize = 1;
            this.gbHorLine.Controls.Add(this.pnHorLine);
            this.gbHorLine.Controls.Add(this.rdHorLevelRight);
            this.gbHorLine.Controls.Add(this.rdHorLevelBoundary);
            this.gbHorLine.Controls.Add(this.rdHorLevelNone);
            this.gbHorLine.Controls.Add(this.rdHorLevelLeft);
            this.gbHorLine.Controls.Add(this.lblHorPriceAxis);
            this.gbHorLine.Controls.Add(this.lblHorLevel);
            this.gbHorLine.Controls.Add(this.label6);
            this.gbHorLine.ForeColor = System.Drawing.Color.White;
            this.gbHorLine.Location = new System.Drawing.Point(4, 88);
            this.gbHorLine.Name = js.bta(247008);
            this.gbHorLine.Size = new System.Drawing.Size(985, 79);
            this.gbHorLine.TabIndex = 36;
            this.gbHorLine.Text = js.bta(247003);
            this.gbHorLine.TextColor = System.Drawing.Color.Black;
            this.pnHorLine.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pnHorLine.Controls.Add(this.rdHorAllAshi);
            this.pnHorLine.Controls.Add(this.rdHorOnlyDrawn);
            this.pnHorLine.Controls.Add(this.rdHorAllUnderDrawn);
            this.pnHorLine.Controls.Add(this.lblHorDisplay);
            this.pnHorLine.Location = new System.Drawing.Point(548, 15);
            this.pnHorLine.Name = js.bta(246988);
            this.pnHorLine.Size = new System.Drawing.Size(434, 54);
            this.pnHorLine.TabIndex = 39;
            this.rdHorAllAshi.AutoSize = true;
            this.rdHorAllAshi.Checked = true;
            this.rdHorAllAshi.ForeColor = System.Drawing.Color.Black;
            this.rdHorAllAshi.Location = new System.Drawing.Point(87, 3);
            this.rdHorAllAshi.Name = js.bta(246973);
            this.rdHorAllAshi.Size = new System.Drawing.Size(102, 21);
            this.rdHorAllAshi.TabIndex = 28;
            this.rdHorAllAshi.TabStop = true;
            this.rdHorAllAshi.Text = js.bta(247156);
            this.rdHorAllAshi.UseVisualStyleBackColor = true;
            this.rdHorOnlyDrawn.AutoSize = true;
            this.rdHorOnlyDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdHorOnlyDrawn.Location = new System.Drawing.Point(279, 3);
            this.rdHorOnlyDrawn.Name = js.bta(246929);
            this.rdHorOnlyDrawn.Size = new System.Drawing.Size(129, 21);
            this.rdHorOnlyDrawn.TabIndex = 35;
            this.rdHorOnlyDrawn.Text = js.bta(247107);
            this.rdHorOnlyDrawn.UseVisualStyleBackColor = true;
            this.rdHorAllUnderDrawn.AutoSize = true;
            this.rdHorAllUnderDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdHorAllUnderDrawn.Location = new System.Drawing.Point(87, 32);
            this.rdHorAllUnderDrawn.Name = js.bta(246925);
            this.rdHorAllUnderDrawn.Size = new System.Drawing.Size(168, 21);
            this.rdHorAllUnderDrawn.TabIndex = 29;
            this.rdHorAllUnderDrawn.Text = js.bta(247062);
            this.rdHorAllUnderDrawn.UseVisualStyleBackColor = true;
            this.lblHorDisplay.AutoSize = true;
            this.lblHorDisplay.ForeColor = System.Drawing.Color.Black;
            this.lblHorDisplay.Location = new System.Drawing.Point(5, 5);
            this.lblHorDisplay.Name = js.bta(260908);
            this.lblHorDisplay.Size = new System.Drawing.Size(64, 17);
            this.lblHorDisplay.TabIndex = 34;
            this.lblHorDisplay.Text = js.bta(247253);
            this.rdHorLevelRight.AutoSize = true;
            this.rdHorLevelRight.ForeColor = System.Drawing.Color.Black;
            this.rdHorLevelRight.Location = new System.Drawing.Point(216, 46);
            this.rdHorLevelRight.Name = js.bta(261112);
            this.rdHorLevelRight.Size = new System.Drawing.Size(43, 21);
            this.rdHorLevelRight.TabIndex = 38;
            this.rdHorLevelRight.Text = js.bta(261072);
            this.rdHorLevelRight.UseVisualStyleBackColor = true;
            this.rdHorLevelBoundary.AutoSize = true;
            this.rdHorLevelBoundary.ForeColor = System.Drawing.Color.Black;
            this.rdHorLevelBoundary.Location = new System.Drawing.Point(143, 46);
            this.rdHorLevelBoundary.Name = js.bta(261059);
            this.rdHorLevelBoundary.Size = new System.Drawing.Size(57, 21);
            this.rdHorLevelBoundary.TabIndex = 37;
            this.rdHorLevelBoundary.Text = js.bta(261025);
            this.rdHorLevelBoundary.UseVisualStyleBackColor = true;
            this.rdHorLevelNone.AutoSize = true;
            this.rdHorLevelNone.Checked = true;
            this.rdHorLevelNone.ForeColor = System.Drawing.Color.Black;
            this.rdHorLevelNone.Location = new System.Drawing.Point(268, 46);
            this.rdHorLevelNone.Name = js.bta(261016);
            this.rdHorLevelNone.Size = new System.Drawing.Size(51, 21);
            this.rdHorLevelNone.TabIndex = 37;
            this.rdHorLevelNone.TabStop = true;
            this.rdHorLevelNone.Text = js.bta(260727);
            this.rdHorLevelNone.UseVisualStyleBackColor = true;
            this.rdHorLevelLeft.AutoSize = true;
            this.rdHorLevelLeft.ForeColor = System.Drawing.Color.Black;
            this.rdHorLevelLeft.Location = new System.Drawing.Point(84, 46);
            this.rdHorLevelLeft.Name = js.bta(260713);
            this.rdHorLevelLeft.Size = new System.Drawing.Size(43, 21);
            this.rdHorLevelLeft.TabIndex = 36;
            this.rdHorLevelLeft.Text = js.bta(260674);
            this.rdHorLevelLeft.UseVisualStyleBackColor = true;
            this.lblHorPriceAxis.AutoSize = true;
            this.lblHorPriceAxis.ForeColor = System.Drawing.Color.Black;
            this.lblHorPriceAxis.Location = new System.Drawing.Point(20, 48);
            this.lblHorPriceAxis.Name = js.bta(260685);
            this.lblHorPriceAxis.Size = new System.Drawing.Size(50, 17);
            this.lblHorPriceAxis.TabIndex = 30;
            this.lblHorPriceAxis.Text = js.bta(260647);
            this.lblHorLevel.AutoSize = true;
            this.lblHorLevel.ForeColor = System.Drawing.Color.Black;
            this.lblHorLevel.Location = new System.Drawing.Point(20, 23);
            this.lblHorLevel.Name = js.bta(260609);
            this.lblHorLevel.Size = new System.Drawing.Size(107, 17);
            this.lblHorLevel.TabIndex = 27;
            this.lblHorLevel.Text = js.bta(260621);
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(212, 23);
            this.label6.Name = js.bta(260820);
            this.label6.Size = new System.Drawing.Size(0, 17);
            this.label6.TabIndex = 25;
            this.gbVerLine.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.gbVerLine.BorderColor = System.Drawing.Color.Black;
            this.gbVerLine.BorderSize = 1;
            this.gbVerLine.Controls.Add(this.pnVerLine);
            this.gbVerLine.Controls.Add(this.radVerDown);
            this.gbVerLine.Controls.Add(this.radVerBoundary);
            this.gbVerLine.Controls.Add(this.radVerNone);
            this.gbVerLine.Controls.Add(this.radVerUp);
            this.gbVerLine.Controls.Add(this.lblVerPriceAxis);
            this.gbVerLine.Controls.Add(this.lblVerLevel);
            this.gbVerLine.ForeColor = System.Drawing.Color.White;
            this.gbVerLine.Location = new System.Drawing.Point(4, 173);
            this.gbVerLine.Name = js.bta(260806);
            this.gbVerLine.Size = new System.Drawing.Size(985, 79);
            this.gbVerLine.TabIndex = 37;
            this.gbVerLine.Text = js.bta(260799);
            this.gbVerLine.TextColor = System.Drawing.Color.Black;
            this.pnVerLine.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pnVerLine.Controls.Add(this.rdVerAllAshi);
            this.pnVerLine.Controls.Add(this.rdVerOnlyDrawn);
            this.pnVerLine.Controls.Add(this.rdVerAllUnderDrawn);
            this.pnVerLine.Controls.Add(this.lblVerDisplay);
            this.pnVerLine.Location = new System.Drawing.Point(548, 15);
            this.pnVerLine.Name = js.bta(260757);
            this.pnVerLine.Size = new System.Drawing.Size(434, 54);
            this.pnVerLine.TabIndex = 40;
            this.rdVerAllAshi.AutoSize = true;
            this.rdVerAllAshi.Checked = true;
            this.rdVerAllAshi.ForeColor = System.Drawing.Color.Black;
            this.rdVerAllAshi.Location = new System.Drawing.Point(87, 3);
            this.rdVerAllAshi.Name = js.bta(260751);
            this.rdVerAllAshi.Size = new System.Drawing.Size(102, 21);
            this.rdVerAllAshi.TabIndex = 28;
            this.rdVerAllAshi.TabStop = true;
            this.rdVerAllAshi.Text = js.bta(247156);
            this.rdVerAllAshi.UseVisualStyleBackColor = true;
            this.rdVerOnlyDrawn.AutoSize = true;
            this.rdVerOnlyDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdVerOnlyDrawn.Location = new System.Drawing.Point(279, 3);
            this.rdVerOnlyDrawn.Name = js.bta(260416);
            this.rdVerOnlyDrawn.Size = new System.Drawing.Size(129, 21);
            this.rdVerOnlyDrawn.TabIndex = 35;
            this.rdVerOnlyDrawn.Text = js.bta(247107);
            this.rdVerOnlyDrawn.UseVisualStyleBackColor = true;
            this.rdVerAllUnderDrawn.AutoSize = true;
            this.rdVerAllUnderDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdVerAllUnderDrawn.Location = new System.Drawing.Point(87, 32);
            this.rdVerAllUnderDrawn.Name = js.bta(260398);
            this.rdVerAllUnderDrawn.Size = new System.Drawing.Size(168, 21);
            this.rdVerAllUnderDrawn.TabIndex = 29;
            this.rdVerAllUnderDrawn.Text = js.bta(247062);
            this.rdVerAllUnderDrawn.UseVisualStyleBackColor = true;
            this.lblVerDisplay.AutoSize = true;
            this.lblVerDisplay.ForeColor = System.Drawing.Color.Black;
            this.lblVerDisplay.Location = new System.Drawing.Point(5, 5);
            this.lblVerDisplay.Name = js.bta(260579);
            this.lblVerDisplay.Size = new System.Drawing.Size(64, 17);
            this.lblVerDisplay.TabIndex = 34;
            this.lblVerDisplay.Text = js.bta(247253);
            this.radVerDown.AutoSize = true;
            this.radVerDown.ForeColor = System.Drawing.Color.Black;
            this.radVerDown.Location = new System.Drawing.Point(216, 46);
            this.radVerDown.Name = js.bta(260535);
            this.radVerDown.Size = new System.Drawing.Size(43, 21);
            this.radVerDown.TabIndex = 38;
            this.radVerDown.Text = js.bta(260497);
            this.radVerDown.UseVisualStyleBackColor = true;
            this.radVerBoundary.AutoSize = true;
            this.radVerBoundary.ForeColor = System.Drawing.Color.Black;
            this.radVerBoundary.Location = new System.Drawing.Point(143, 46);
            this.radVerBoundary.Name = js.bta(260490);
            this.radVerBoundary.Size = new System.Drawing.Size(57, 21);
            this.radVerBoundary.TabIndex = 37;
            this.radVerBoundary.Text = js.bta(261025);
            this.radVerBoundary.UseVisualStyleBackColor = true;
            this.radVerNone.AutoSize = true;
            this.radVerNone.Checked = true;
            this.radVerNone.ForeColor = System.Drawing.Color.Black;
            this.radVerNone.Location = new System.Drawing.Point(268, 46);
            this.radVerNone.Name = js.bta(260203);
            this.radVerNone.Size = new System.Drawing.Size(51, 21);
            this.radVerNone.TabIndex = 37;
            this.radVerNone.TabStop = true;
            this.radVerNone.Text = js.bta(260727);
            this.radVerNone.UseVisualStyleBackColor = true;
            this.radVerUp.AutoSize = true;
            this.radVerUp.ForeColor = System.Drawing.Color.Black;
            this.radVerUp.Location = new System.Drawing.Point(84, 46);
            this.radVerUp.Name = js.bta(261803);
            this.radVerUp.Size = new System.Drawing.Size(43, 21);
            this.radVerUp.TabIndex = 36;
            this.radVerUp.Text = js.bta(261782);
            this.radVerUp.UseVisualStyleBackColor = true;
            this.lblVerPriceAxis.AutoSize = true;
            this.lblVerPriceAxis.ForeColor = System.Drawing.Color.Black;
            this.lblVerPriceAxis.Location = new System.Drawing.Point(20, 48);
            this.lblVerPriceAxis.Name = js.bta(261786);
            this.lblVerPriceAxis.Size = new System.Drawing.Size(50, 17);
            this.lblVerPriceAxis.TabIndex = 30;
            this.lblVerPriceAxis.Text = js.bta(261770);
            this.lblVerLevel.AutoSize = true;
            this.lblVerLevel.ForeColor = System.Drawing.Color.Black;
            this.lblVerLevel.Location = new System.Drawing.Point(20, 23);
            this.lblVerLevel.Name = js.bta(261492);
            this.lblVerLevel.Size = new System.Drawing.Size(107, 17);
            this.lblVerLevel.TabIndex = 27;
            this.lblVerLevel.Text = js.bta(260621);
            this.gbRetrace.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.gbRetrace.BorderColor = System.Drawing.Color.Black;
            this.gbRetrace.BorderSize = 1;
            this.gbRetrace.Controls.Add(this.pnRetraceDisplaySide);
            this.gbRetrace.Controls.Add(this.radRetrace_NoDisplayValue);
            this.gbRetrace.Controls.Add(this.radRetrace_DisplayValue);
            this.gbRetrace.Controls.Add(this.lblRetraceDisplayValue);
            this.gbRetrace.Controls.Add(this.chkRetrace_2618);
            this.gbRetrace.Controls.Add(this.chkRetrace_786);
            this.gbRetrace.Controls.Add(this.chkRetrace_382);
            this.gbRetrace.Controls.Add(this.chkRetrace_1618);
            this.gbRetrace.Controls.Add(this.chkRetrace_618);
            this.gbRetrace.Controls.Add(this.chkRetrace_236);
            this.gbRetrace.Controls.Add(this.chkRetrace_4236);
            this.gbRetrace.Controls.Add(this.chkRetrace_1000);
            this.gbRetrace.Controls.Add(this.chkRetrace_500);
            this.gbRetrace.Controls.Add(this.chkRetrace_000);
            this.gbRetrace.Controls.Add(this.chkRetrace_default);
            this.gbRetrace.Controls.Add(this.lblRetraceLevel);
            this.gbRetrace.Controls.Add(this.pnRetrace);
            this.gbRetrace.ForeColor = System.Drawing.Color.White;
            this.gbRetrace.Location = new System.Drawing.Point(4, 258);
            this.gbRetrace.Name = js.bta(261482);
            this.gbRetrace.Size = new System.Drawing.Size(985, 147);
            this.gbRetrace.TabIndex = 38;
            this.gbRetrace.Text = js.bta(259051);
            this.gbRetrace.TextColor = System.Drawing.Color.Black;
            this.pnRetraceDisplaySide.Controls.Add(this.radRetrace_Opposite);
            this.pnRetraceDisplaySide.Controls.Add(this.radRetrace_Right);
            this.pnRetraceDisplaySide.Controls.Add(this.radRetrace_Left);
            this.pnRetraceDisplaySide.Controls.Add(this.lblRetraceDisplaySide);
            this.pnRetraceDisplaySide.Location = new System.Drawing.Point(19, 115);
            this.pnRetraceDisplaySide.Name = js.bta(258991);
            this.pnRetraceDisplaySide.Size = new System.Drawing.Size(346, 26);
            this.pnRetraceDisplaySide.TabIndex = 91;
            this.radRetrace_Opposite.AutoSize = true;
            this.radRetrace_Opposite.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.radRetrace_Opposite.Enabled = false;
            this.radRetrace_Opposite.Location = new System.Drawing.Point(242, 3);
            this.radRetrace_Opposite.Name = js.bta(258948);
            this.radRetrace_Opposite.Size = new System.Drawing.Size(64, 20);
            this.radRetrace_Opposite.TabIndex = 94;
            this.radRetrace_Opposite.Text = js.bta(258680);
            this.radRetrace_Opposite.UseVisualStyleBackColor = true;
            this.radRetrace_Right.AutoSize = true;
            this.radRetrace_Right.DisableForeColor = System.Drawing.Color.Empty;
            this.radRetrace_Right.Enabled = false;
            this.radRetrace_Right.Location = new System.Drawing.Point(184, 3);
            this.radRetrace_Right.Name = js.bta(258658);
            this.radRetrace_Right.Size = new System.Drawing.Size(35, 20);
            this.radRetrace_Right.TabIndex = 93;
            this.radRetrace_Right.Text = js.bta(261072);
            this.radRetrace_Right.UseVisualStyleBackColor = true;
            this.radRetrace_Left.AutoSize = true;
            this.radRetrace_Left.Checked = true;
            this.radRetrace_Left.DisableForeColor = System.Drawing.Color.Empty;
            this.radRetrace_Left.Enabled = false;
            this.radRetrace_Left.Location = new System.Drawing.Point(130, 3);
            this.radRetrace_Left.Name = js.bta(258643);
            this.radRetrace_Left.Size = new System.Drawing.Size(35, 20);
            this.radRetrace_Left.TabIndex = 92;
            this.radRetrace_Left.TabStop = true;
            this.radRetrace_Left.Text = js.bta(260674);
            this.radRetrace_Left.UseVisualStyleBackColor = true;
            this.lblRetraceDisplaySide.AutoSize = true;
            this.lblRetraceDisplaySide.Location = new System.Drawing.Point(0, 8);
            this.lblRetraceDisplaySide.Name = js.bta(258627);
            this.lblRetraceDisplaySide.Size = new System.Drawing.Size(107, 17);
            this.lblRetraceDisplaySide.TabIndex = 91;
            this.lblRetraceDisplaySide.Text = js.bta(258619);
            this.radRetrace_NoDisplayValue.AutoSize = true;
            this.radRetrace_NoDisplayValue.Checked = true;
            this.radRetrace_NoDisplayValue.DisableForeColor = System.Drawing.Color.Empty;
            this.radRetrace_NoDisplayValue.Location = new System.Drawing.Point(296, 93);
            this.radRetrace_NoDisplayValue.Name = js.bta(258561);
            this.radRetrace_NoDisplayValue.Size = new System.Drawing.Size(55, 24);
            this.radRetrace_NoDisplayValue.TabIndex = 106;
            this.radRetrace_NoDisplayValue.TabStop = true;
            this.radRetrace_NoDisplayValue.Text = js.bta(258814);
            this.radRetrace_NoDisplayValue.UseVisualStyleBackColor = true;
            this.radRetrace_DisplayValue.AutoSize = true;
            this.radRetrace_DisplayValue.DisableForeColor = System.Drawing.Color.Empty;
            this.radRetrace_DisplayValue.Location = new System.Drawing.Point(216, 93);
            this.radRetrace_DisplayValue.Name = js.bta(258792);
            this.radRetrace_DisplayValue.Size = new System.Drawing.Size(44, 24);
            this.radRetrace_DisplayValue.TabIndex = 105;
            this.radRetrace_DisplayValue.Text = js.bta(258752);
            this.radRetrace_DisplayValue.UseVisualStyleBackColor = true;
            this.lblRetraceDisplayValue.AutoSize = true;
            this.lblRetraceDisplayValue.Location = new System.Drawing.Point(19, 97);
            this.lblRetraceDisplayValue.Name = js.bta(258729);
            this.lblRetraceDisplayValue.Size = new System.Drawing.Size(137, 17);
            this.lblRetraceDisplayValue.TabIndex = 104;
            this.lblRetraceDisplayValue.Text = js.bta(258415);
            this.chkRetrace_2618.AutoSize = true;
            this.chkRetrace_2618.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_2618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_2618.Location = new System.Drawing.Point(273, 73);
            this.chkRetrace_2618.Name = js.bta(258362);
            this.chkRetrace_2618.Size = new System.Drawing.Size(78, 21);
            this.chkRetrace_2618.TabIndex = 103;
            this.chkRetrace_2618.Text = js.bta(258326);
            this.chkRetrace_2618.UseVisualStyleBackColor = false;
            this.chkRetrace_786.AutoSize = true;
            this.chkRetrace_786.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_786.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_786.Location = new System.Drawing.Point(21, 73);
            this.chkRetrace_786.Name = js.bta(259623);
            this.chkRetrace_786.Size = new System.Drawing.Size(70, 21);
            this.chkRetrace_786.TabIndex = 102;
            this.chkRetrace_786.Text = js.bta(259586);
            this.chkRetrace_786.UseVisualStyleBackColor = false;
            this.chkRetrace_382.AutoSize = true;
            this.chkRetrace_382.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_382.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_382.Location = new System.Drawing.Point(188, 46);
            this.chkRetrace_382.Name = js.bta(259832);
            this.chkRetrace_382.Size = new System.Drawing.Size(70, 21);
            this.chkRetrace_382.TabIndex = 101;
            this.chkRetrace_382.Text = js.bta(259410);
            this.chkRetrace_382.UseVisualStyleBackColor = false;
            this.chkRetrace_1618.AutoSize = true;
            this.chkRetrace_1618.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_1618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_1618.Location = new System.Drawing.Point(188, 73);
            this.chkRetrace_1618.Name = js.bta(259514);
            this.chkRetrace_1618.Size = new System.Drawing.Size(78, 21);
            this.chkRetrace_1618.TabIndex = 100;
            this.chkRetrace_1618.Text = js.bta(259498);
            this.chkRetrace_1618.UseVisualStyleBackColor = false;
            this.chkRetrace_618.AutoSize = true;
            this.chkRetrace_618.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_618.Location = new System.Drawing.Point(356, 46);
            this.chkRetrace_618.Name = js.bta(259464);
            this.chkRetrace_618.Size = new System.Drawing.Size(70, 21);
            this.chkRetrace_618.TabIndex = 99;
            this.chkRetrace_618.Text = js.bta(256272);
            this.chkRetrace_618.UseVisualStyleBackColor = false;
            this.chkRetrace_236.AutoSize = true;
            this.chkRetrace_236.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_236.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_236.Location = new System.Drawing.Point(104, 46);
            this.chkRetrace_236.Name = js.bta(256261);
            this.chkRetrace_236.Size = new System.Drawing.Size(70, 21);
            this.chkRetrace_236.TabIndex = 98;
            this.chkRetrace_236.Text = js.bta(256505);
            this.chkRetrace_236.UseVisualStyleBackColor = false;
            this.chkRetrace_4236.AutoSize = true;
            this.chkRetrace_4236.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_4236.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_4236.Location = new System.Drawing.Point(356, 73);
            this.chkRetrace_4236.Name = js.bta(256234);
            this.chkRetrace_4236.Size = new System.Drawing.Size(78, 21);
            this.chkRetrace_4236.TabIndex = 97;
            this.chkRetrace_4236.Text = js.bta(256198);
            this.chkRetrace_4236.UseVisualStyleBackColor = false;
            this.chkRetrace_1000.AutoSize = true;
            this.chkRetrace_1000.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_1000.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_1000.Location = new System.Drawing.Point(104, 73);
            this.chkRetrace_1000.Name = js.bta(256174);
            this.chkRetrace_1000.Size = new System.Drawing.Size(78, 21);
            this.chkRetrace_1000.TabIndex = 96;
            this.chkRetrace_1000.Text = js.bta(257493);
            this.chkRetrace_1000.UseVisualStyleBackColor = false;
            this.chkRetrace_500.AutoSize = true;
            this.chkRetrace_500.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_500.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_500.Location = new System.Drawing.Point(272, 46);
            this.chkRetrace_500.Name = js.bta(257480);
            this.chkRetrace_500.Size = new System.Drawing.Size(70, 21);
            this.chkRetrace_500.TabIndex = 95;
            this.chkRetrace_500.Text = js.bta(257442);
            this.chkRetrace_500.UseVisualStyleBackColor = false;
            this.chkRetrace_000.AutoSize = true;
            this.chkRetrace_000.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_000.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_000.Location = new System.Drawing.Point(20, 46);
            this.chkRetrace_000.Name = js.bta(257432);
            this.chkRetrace_000.Size = new System.Drawing.Size(70, 21);
            this.chkRetrace_000.TabIndex = 94;
            this.chkRetrace_000.Text = js.bta(257150);
            this.chkRetrace_000.UseVisualStyleBackColor = false;
            this.chkRetrace_default.AutoSize = true;
            this.chkRetrace_default.BackColor = System.Drawing.Color.Transparent;
            this.chkRetrace_default.DisableForeColor = System.Drawing.Color.Empty;
            this.chkRetrace_default.Location = new System.Drawing.Point(162, 23);
            this.chkRetrace_default.Name = js.bta(254623);
            this.chkRetrace_default.Size = new System.Drawing.Size(72, 21);
            this.chkRetrace_default.TabIndex = 93;
            this.chkRetrace_default.Text = js.bta(254304);
            this.chkRetrace_default.UseVisualStyleBackColor = false;
            this.lblRetraceLevel.AutoSize = true;
            this.lblRetraceLevel.Location = new System.Drawing.Point(16, 24);
            this.lblRetraceLevel.Name = js.bta(254289);
            this.lblRetraceLevel.Size = new System.Drawing.Size(100, 17);
            this.lblRetraceLevel.TabIndex = 92;
            this.lblRetraceLevel.Text = js.bta(254285);
            this.pnRetrace.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pnRetrace.Controls.Add(this.rdRetraceAllAshi);
            this.pnRetrace.Controls.Add(this.rdRetraceOnlyDrawn);
            this.pnRetrace.Controls.Add(this.rdRetraceAllUnderDrawn);
            this.pnRetrace.Controls.Add(this.lblRetraceDisplay);
            this.pnRetrace.Location = new System.Drawing.Point(548, 15);
            this.pnRetrace.Name = js.bta(254230);
            this.pnRetrace.Size = new System.Drawing.Size(434, 54);
            this.pnRetrace.TabIndex = 40;
            this.rdRetraceAllAshi.AutoSize = true;
            this.rdRetraceAllAshi.Checked = true;
            this.rdRetraceAllAshi.ForeColor = System.Drawing.Color.Black;
            this.rdRetraceAllAshi.Location = new System.Drawing.Point(87, 3);
            this.rdRetraceAllAshi.Name = js.bta(254450);
            this.rdRetraceAllAshi.Size = new System.Drawing.Size(102, 21);
            this.rdRetraceAllAshi.TabIndex = 28;
            this.rdRetraceAllAshi.TabStop = true;
            this.rdRetraceAllAshi.Text = js.bta(247156);
            this.rdRetraceAllAshi.UseVisualStyleBackColor = true;
            this.rdRetraceOnlyDrawn.AutoSize = true;
            this.rdRetraceOnlyDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdRetraceOnlyDrawn.Location = new System.Drawing.Point(279, 3);
            this.rdRetraceOnlyDrawn.Name = js.bta(254437);
            this.rdRetraceOnlyDrawn.Size = new System.Drawing.Size(129, 21);
            this.rdRetraceOnlyDrawn.TabIndex = 35;
            this.rdRetraceOnlyDrawn.Text = js.bta(247107);
            this.rdRetraceOnlyDrawn.UseVisualStyleBackColor = true;
            this.rdRetraceAllUnderDrawn.AutoSize = true;
            this.rdRetraceAllUnderDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdRetraceAllUnderDrawn.Location = new System.Drawing.Point(87, 32);
            this.rdRetraceAllUnderDrawn.Name = js.bta(255737);
            this.rdRetraceAllUnderDrawn.Size = new System.Drawing.Size(168, 21);
            this.rdRetraceAllUnderDrawn.TabIndex = 29;
            this.rdRetraceAllUnderDrawn.Text = js.bta(247062);
            this.rdRetraceAllUnderDrawn.UseVisualStyleBackColor = true;
            this.lblRetraceDisplay.AutoSize = true;
            this.lblRetraceDisplay.ForeColor = System.Drawing.Color.Black;
            this.lblRetraceDisplay.Location = new System.Drawing.Point(5, 5);
            this.lblRetraceDisplay.Name = js.bta(255671);
            this.lblRetraceDisplay.Size = new System.Drawing.Size(64, 17);
            this.lblRetraceDisplay.TabIndex = 34;
            this.lblRetraceDisplay.Text = js.bta(247253);
            this.gbExpan.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.gbExpan.BorderColor = System.Drawing.Color.Black;
            this.gbExpan.BorderSize = 1;
            this.gbExpan.Controls.Add(this.chkExpan_2618);
            this.gbExpan.Controls.Add(this.pnExpanDisplaySide);
            this.gbExpan.Controls.Add(this.radExpan_NoDisplayValue);
            this.gbExpan.Controls.Add(this.radExpan_DisplayValue);
            this.gbExpan.Controls.Add(this.lblExpanDisplayValue);
            this.gbExpan.Controls.Add(this.chkExpan_1618);
            this.gbExpan.Controls.Add(this.chkExpan_1000);
            this.gbExpan.Controls.Add(this.chkExpan_618);
            this.gbExpan.Controls.Add(this.chkExpan_default);
            this.gbExpan.Controls.Add(this.lblExpanLevel);
            this.gbExpan.Controls.Add(this.pnExpan);
            this.gbExpan.ForeColor = System.Drawing.Color.White;
            this.gbExpan.Location = new System.Drawing.Point(4, 412);
            this.gbExpan.Name = js.bta(255425);
            this.gbExpan.Size = new System.Drawing.Size(985, 118);
            this.gbExpan.TabIndex = 39;
            this.gbExpan.Text = js.bta(255395);
            this.gbExpan.TextColor = System.Drawing.Color.Black;
            this.pnExpanDisplaySide.Controls.Add(this.radExpan_Opposite);
            this.pnExpanDisplaySide.Controls.Add(this.radExpan_Right);
            this.pnExpanDisplaySide.Controls.Add(this.radExpan_Left);
            this.pnExpanDisplaySide.Controls.Add(this.lblExpanDisplaySide);
            this.pnExpanDisplaySide.EnableAutoScrollVertical = false;
            this.pnExpanDisplaySide.Location = new System.Drawing.Point(20, 87);
            this.pnExpanDisplaySide.Name = js.bta(255163);
            this.pnExpanDisplaySide.Size = new System.Drawing.Size(346, 26);
            this.pnExpanDisplaySide.TabIndex = 140;
            this.pnExpanDisplaySide.VisibleAutoScrollHorizontal = false;
            this.pnExpanDisplaySide.VisibleAutoScrollVertical = false;
            this.radExpan_Opposite.AutoSize = true;
            this.radExpan_Opposite.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.radExpan_Opposite.Enabled = false;
            this.radExpan_Opposite.Location = new System.Drawing.Point(235, 3);
            this.radExpan_Opposite.Name = js.bta(268375);
            this.radExpan_Opposite.Size = new System.Drawing.Size(64, 20);
            this.radExpan_Opposite.TabIndex = 143;
            this.radExpan_Opposite.Text = js.bta(258680);
            this.radExpan_Opposite.UseVisualStyleBackColor = true;
            this.radExpan_Right.AutoSize = true;
            this.radExpan_Right.DisableForeColor = System.Drawing.Color.Empty;
            this.radExpan_Right.Enabled = false;
            this.radExpan_Right.Location = new System.Drawing.Point(184, 3);
            this.radExpan_Right.Name = js.bta(268328);
            this.radExpan_Right.Size = new System.Drawing.Size(35, 20);
            this.radExpan_Right.TabIndex = 142;
            this.radExpan_Right.Text = js.bta(261072);
            this.radExpan_Right.UseVisualStyleBackColor = true;
            this.radExpan_Left.AutoSize = true;
            this.radExpan_Left.Checked = true;
            this.radExpan_Left.DisableForeColor = System.Drawing.Color.Empty;
            this.radExpan_Left.Enabled = false;
            this.radExpan_Left.Location = new System.Drawing.Point(130, 3);
            this.radExpan_Left.Name = js.bta(269623);
            this.radExpan_Left.Size = new System.Drawing.Size(35, 20);
            this.radExpan_Left.TabIndex = 141;
            this.radExpan_Left.TabStop = true;
            this.radExpan_Left.Text = js.bta(260674);
            this.radExpan_Left.UseVisualStyleBackColor = true;
            this.lblExpanDisplaySide.AutoSize = true;
            this.lblExpanDisplaySide.Location = new System.Drawing.Point(0, 8);
            this.lblExpanDisplaySide.Name = js.bta(266835);
            this.lblExpanDisplaySide.Size = new System.Drawing.Size(107, 17);
            this.lblExpanDisplaySide.TabIndex = 140;
            this.lblExpanDisplaySide.Text = js.bta(258619);
            this.radExpan_NoDisplayValue.AutoSize = true;
            this.radExpan_NoDisplayValue.Checked = true;
            this.radExpan_NoDisplayValue.DisableForeColor = System.Drawing.Color.Empty;
            this.radExpan_NoDisplayValue.Location = new System.Drawing.Point(297, 62);
            this.radExpan_NoDisplayValue.Name = js.bta(266780);
            this.radExpan_NoDisplayValue.Size = new System.Drawing.Size(55, 24);
            this.radExpan_NoDisplayValue.TabIndex = 148;
            this.radExpan_NoDisplayValue.TabStop = true;
            this.radExpan_NoDisplayValue.Text = js.bta(258814);
            this.radExpan_NoDisplayValue.UseVisualStyleBackColor = true;
            this.radExpan_DisplayValue.AutoSize = true;
            this.radExpan_DisplayValue.DisableForeColor = System.Drawing.Color.Empty;
            this.radExpan_DisplayValue.Location = new System.Drawing.Point(217, 62);
            this.radExpan_DisplayValue.Name = js.bta(266990);
            this.radExpan_DisplayValue.Size = new System.Drawing.Size(44, 24);
            this.radExpan_DisplayValue.TabIndex = 147;
            this.radExpan_DisplayValue.Text = js.bta(258752);
            this.radExpan_DisplayValue.UseVisualStyleBackColor = true;
            this.lblExpanDisplayValue.AutoSize = true;
            this.lblExpanDisplayValue.Location = new System.Drawing.Point(20, 68);
            this.lblExpanDisplayValue.Name = js.bta(268216);
            this.lblExpanDisplayValue.Size = new System.Drawing.Size(137, 17);
            this.lblExpanDisplayValue.TabIndex = 146;
            this.lblExpanDisplayValue.Text = js.bta(258415);
            this.chkExpan_1618.AutoSize = true;
            this.chkExpan_1618.BackColor = System.Drawing.Color.Transparent;
            this.chkExpan_1618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkExpan_1618.Location = new System.Drawing.Point(188, 44);
            this.chkExpan_1618.Name = js.bta(268162);
            this.chkExpan_1618.Size = new System.Drawing.Size(66, 21);
            this.chkExpan_1618.TabIndex = 145;
            this.chkExpan_1618.Text = js.bta(267881);
            this.chkExpan_1618.UseVisualStyleBackColor = false;
            this.chkExpan_1000.AutoSize = true;
            this.chkExpan_1000.BackColor = System.Drawing.Color.Transparent;
            this.chkExpan_1000.DisableForeColor = System.Drawing.Color.Empty;
            this.chkExpan_1000.Location = new System.Drawing.Point(104, 44);
            this.chkExpan_1000.Name = js.bta(267887);
            this.chkExpan_1000.Size = new System.Drawing.Size(66, 21);
            this.chkExpan_1000.TabIndex = 144;
            this.chkExpan_1000.Text = js.bta(267869);
            this.chkExpan_1000.UseVisualStyleBackColor = false;
            this.chkExpan_618.AutoSize = true;
            this.chkExpan_618.BackColor = System.Drawing.Color.Transparent;
            this.chkExpan_618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkExpan_618.Location = new System.Drawing.Point(20, 44);
            this.chkExpan_618.Name = js.bta(267843);
            this.chkExpan_618.Size = new System.Drawing.Size(58, 21);
            this.chkExpan_618.TabIndex = 143;
            this.chkExpan_618.Text = js.bta(267824);
            this.chkExpan_618.UseVisualStyleBackColor = false;
            this.chkExpan_default.AutoSize = true;
            this.chkExpan_default.BackColor = System.Drawing.Color.Transparent;
            this.chkExpan_default.DisableForeColor = System.Drawing.Color.Empty;
            this.chkExpan_default.Location = new System.Drawing.Point(162, 21);
            this.chkExpan_default.Name = js.bta(267829);
            this.chkExpan_default.Size = new System.Drawing.Size(72, 21);
            this.chkExpan_default.TabIndex = 142;
            this.chkExpan_default.Text = js.bta(254304);
            this.chkExpan_default.UseVisualStyleBackColor = false;
            this.lblExpanLevel.AutoSize = true;
            this.lblExpanLevel.Location = new System.Drawing.Point(16, 22);
            this.lblExpanLevel.Name = js.bta(267814);
            this.lblExpanLevel.Size = new System.Drawing.Size(100, 17);
            this.lblExpanLevel.TabIndex = 141;
            this.lblExpanLevel.Text = js.bta(254285);
            this.pnExpan.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pnExpan.Controls.Add(this.rdExpanAllAshi);
            this.pnExpan.Controls.Add(this.rdExpanOnlyDrawn);
            this.pnExpan.Controls.Add(this.rdExpanAllUnderDrawn);
            this.pnExpan.Controls.Add(this.lblExpanDisplay);
            this.pnExpan.Location = new System.Drawing.Point(548, 15);
            this.pnExpan.Name = js.bta(267796);
            this.pnExpan.Size = new System.Drawing.Size(434, 54);
            this.pnExpan.TabIndex = 40;
            this.rdExpanAllAshi.AutoSize = true;
            this.rdExpanAllAshi.Checked = true;
            this.rdExpanAllAshi.ForeColor = System.Drawing.Color.Black;
            this.rdExpanAllAshi.Location = new System.Drawing.Point(87, 3);
            this.rdExpanAllAshi.Name = js.bta(267804);
            this.rdExpanAllAshi.Size = new System.Drawing.Size(102, 21);
            this.rdExpanAllAshi.TabIndex = 28;
            this.rdExpanAllAshi.TabStop = true;
            this.rdExpanAllAshi.Text = js.bta(247156);
            this.rdExpanAllAshi.UseVisualStyleBackColor = true;
            this.rdExpanOnlyDrawn.AutoSize = true;
            this.rdExpanOnlyDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdExpanOnlyDrawn.Location = new System.Drawing.Point(279, 3);
            this.rdExpanOnlyDrawn.Name = js.bta(267787);
            this.rdExpanOnlyDrawn.Size = new System.Drawing.Size(129, 21);
            this.rdExpanOnlyDrawn.TabIndex = 35;
            this.rdExpanOnlyDrawn.Text = js.bta(247107);
            this.rdExpanOnlyDrawn.UseVisualStyleBackColor = true;
            this.rdExpanAllUnderDrawn.AutoSize = true;
            this.rdExpanAllUnderDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdExpanAllUnderDrawn.Location = new System.Drawing.Point(87, 32);
            this.rdExpanAllUnderDrawn.Name = js.bta(268028);
            this.rdExpanAllUnderDrawn.Size = new System.Drawing.Size(168, 21);
            this.rdExpanAllUnderDrawn.TabIndex = 29;
            this.rdExpanAllUnderDrawn.Text = js.bta(247062);
            this.rdExpanAllUnderDrawn.UseVisualStyleBackColor = true;
            this.lblExpanDisplay.AutoSize = true;
            this.lblExpanDisplay.ForeColor = System.Drawing.Color.Black;
            this.lblExpanDisplay.Location = new System.Drawing.Point(5, 5);
            this.lblExpanDisplay.Name = js.bta(267970);
            this.lblExpanDisplay.Size = new System.Drawing.Size(64, 17);
            this.lblExpanDisplay.TabIndex = 34;
            this.lblExpanDisplay.Text = js.bta(247253);
            this.gbFiboFanLine.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.gbFiboFanLine.BorderColor = System.Drawing.Color.Black;
            this.gbFiboFanLine.BorderSize = 1;
            this.gbFiboFanLine.Controls.Add(this.radFanDisplay_No);
            this.gbFiboFanLine.Controls.Add(this.radFanDisplay_Yes);
            this.gbFiboFanLine.Controls.Add(this.lblFanDisplayValue);
            this.gbFiboFanLine.Controls.Add(this.chkFan_100);
            this.gbFiboFanLine.Controls.Add(this.chkFan_50);
            this.gbFiboFanLine.Controls.Add(this.chkFan_786);
            this.gbFiboFanLine.Controls.Add(this.chkFan_382);
            this.gbFiboFanLine.Controls.Add(this.chkFan_618);
            this.gbFiboFanLine.Controls.Add(this.chkFan_236);
            this.gbFiboFanLine.Controls.Add(this.chkFan_default);
            this.gbFiboFanLine.Controls.Add(this.lblFanFiboLevel);
            this.gbFiboFanLine.Controls.Add(this.panel2);
            this.gbFiboFanLine.ForeColor = System.Drawing.Color.White;
            this.gbFiboFanLine.Location = new System.Drawing.Point(4, 536);
            this.gbFiboFanLine.Name = js.bta(267632);
            this.gbFiboFanLine.Size = new System.Drawing.Size(985, 116);
            this.gbFiboFanLine.TabIndex = 40;
            this.gbFiboFanLine.Text = js.bta(267605);
            this.gbFiboFanLine.TextColor = System.Drawing.Color.Black;
            this.radFanDisplay_No.AutoSize = true;
            this.radFanDisplay_No.Checked = true;
            this.radFanDisplay_No.DisableForeColor = System.Drawing.Color.Empty;
            this.radFanDisplay_No.Location = new System.Drawing.Point(273, 86);
            this.radFanDisplay_No.Name = js.bta(267560);
            this.radFanDisplay_No.Size = new System.Drawing.Size(55, 24);
            this.radFanDisplay_No.TabIndex = 126;
            this.radFanDisplay_No.TabStop = true;
            this.radFanDisplay_No.Text = js.bta(258814);
            this.radFanDisplay_No.UseVisualStyleBackColor = true;
            this.radFanDisplay_Yes.AutoSize = true;
            this.radFanDisplay_Yes.DisableForeColor = System.Drawing.Color.Empty;
            this.radFanDisplay_Yes.Location = new System.Drawing.Point(193, 86);
            this.radFanDisplay_Yes.Name = js.bta(267751);
            this.radFanDisplay_Yes.Size = new System.Drawing.Size(44, 24);
            this.radFanDisplay_Yes.TabIndex = 125;
            this.radFanDisplay_Yes.Text = js.bta(258752);
            this.radFanDisplay_Yes.UseVisualStyleBackColor = true;
            this.lblFanDisplayValue.AutoSize = true;
            this.lblFanDisplayValue.Location = new System.Drawing.Point(15, 92);
            this.lblFanDisplayValue.Name = js.bta(265021);
            this.lblFanDisplayValue.Size = new System.Drawing.Size(119, 17);
            this.lblFanDisplayValue.TabIndex = 124;
            this.lblFanDisplayValue.Text = js.bta(264972);
            this.chkFan_100.AutoSize = true;
            this.chkFan_100.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_100.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_100.Location = new System.Drawing.Point(187, 65);
            this.chkFan_100.Name = js.bta(265194);
            this.chkFan_100.Size = new System.Drawing.Size(66, 21);
            this.chkFan_100.TabIndex = 123;
            this.chkFan_100.Text = js.bta(267869);
            this.chkFan_100.UseVisualStyleBackColor = false;
            this.chkFan_50.AutoSize = true;
            this.chkFan_50.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_50.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_50.Location = new System.Drawing.Point(187, 42);
            this.chkFan_50.Name = js.bta(265177);
            this.chkFan_50.Size = new System.Drawing.Size(58, 21);
            this.chkFan_50.TabIndex = 122;
            this.chkFan_50.Text = js.bta(265142);
            this.chkFan_50.UseVisualStyleBackColor = false;
            this.chkFan_786.AutoSize = true;
            this.chkFan_786.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_786.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_786.Location = new System.Drawing.Point(103, 65);
            this.chkFan_786.Name = js.bta(264783);
            this.chkFan_786.Size = new System.Drawing.Size(58, 21);
            this.chkFan_786.TabIndex = 121;
            this.chkFan_786.Text = js.bta(264723);
            this.chkFan_786.UseVisualStyleBackColor = false;
            this.chkFan_382.AutoSize = true;
            this.chkFan_382.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_382.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_382.Location = new System.Drawing.Point(103, 42);
            this.chkFan_382.Name = js.bta(264711);
            this.chkFan_382.Size = new System.Drawing.Size(58, 21);
            this.chkFan_382.TabIndex = 120;
            this.chkFan_382.Text = js.bta(264919);
            this.chkFan_382.UseVisualStyleBackColor = false;
            this.chkFan_618.AutoSize = true;
            this.chkFan_618.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_618.Location = new System.Drawing.Point(19, 65);
            this.chkFan_618.Name = js.bta(264876);
            this.chkFan_618.Size = new System.Drawing.Size(58, 21);
            this.chkFan_618.TabIndex = 119;
            this.chkFan_618.Text = js.bta(267824);
            this.chkFan_618.UseVisualStyleBackColor = false;
            this.chkFan_236.AutoSize = true;
            this.chkFan_236.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_236.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_236.Location = new System.Drawing.Point(19, 42);
            this.chkFan_236.Name = js.bta(264279);
            this.chkFan_236.Size = new System.Drawing.Size(58, 21);
            this.chkFan_236.TabIndex = 118;
            this.chkFan_236.Text = js.bta(264258);
            this.chkFan_236.UseVisualStyleBackColor = false;
            this.chkFan_default.AutoSize = true;
            this.chkFan_default.BackColor = System.Drawing.Color.Transparent;
            this.chkFan_default.DisableForeColor = System.Drawing.Color.Empty;
            this.chkFan_default.Location = new System.Drawing.Point(162, 18);
            this.chkFan_default.Name = js.bta(264263);
            this.chkFan_default.Size = new System.Drawing.Size(72, 21);
            this.chkFan_default.TabIndex = 117;
            this.chkFan_default.Text = js.bta(254304);
            this.chkFan_default.UseVisualStyleBackColor = false;
            this.lblFanFiboLevel.AutoSize = true;
            this.lblFanFiboLevel.Location = new System.Drawing.Point(16, 22);
            this.lblFanFiboLevel.Name = js.bta(264254);
            this.lblFanFiboLevel.Size = new System.Drawing.Size(100, 17);
            this.lblFanFiboLevel.TabIndex = 116;
            this.lblFanFiboLevel.Text = js.bta(254285);
            this.panel2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.panel2.Controls.Add(this.rdFiboFanAllAshi);
            this.panel2.Controls.Add(this.rdFiboFanOnlyDrawn);
            this.panel2.Controls.Add(this.rdFiboFanAllUnderDrawn);
            this.panel2.Controls.Add(this.lblFiboFanDisplay);
            this.panel2.Location = new System.Drawing.Point(548, 15);
            this.panel2.Name = js.bta(264210);
            this.panel2.Size = new System.Drawing.Size(434, 54);
            this.panel2.TabIndex = 40;
            this.rdFiboFanAllAshi.AutoSize = true;
            this.rdFiboFanAllAshi.Checked = true;
            this.rdFiboFanAllAshi.ForeColor = System.Drawing.Color.Black;
            this.rdFiboFanAllAshi.Location = new System.Drawing.Point(87, 3);
            this.rdFiboFanAllAshi.Name = js.bta(264217);
            this.rdFiboFanAllAshi.Size = new System.Drawing.Size(102, 21);
            this.rdFiboFanAllAshi.TabIndex = 28;
            this.rdFiboFanAllAshi.TabStop = true;
            this.rdFiboFanAllAshi.Text = js.bta(247156);
            this.rdFiboFanAllAshi.UseVisualStyleBackColor = true;
            this.rdFiboFanOnlyDrawn.AutoSize = true;
            this.rdFiboFanOnlyDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdFiboFanOnlyDrawn.Location = new System.Drawing.Point(279, 3);
            this.rdFiboFanOnlyDrawn.Name = js.bta(264393);
            this.rdFiboFanOnlyDrawn.Size = new System.Drawing.Size(129, 21);
            this.rdFiboFanOnlyDrawn.TabIndex = 35;
            this.rdFiboFanOnlyDrawn.Text = js.bta(247107);
            this.rdFiboFanOnlyDrawn.UseVisualStyleBackColor = true;
            this.rdFiboFanAllUnderDrawn.AutoSize = true;
            this.rdFiboFanAllUnderDrawn.ForeColor = System.Drawing.Color.Black;
            this.rdFiboFanAllUnderDrawn.Location = new System.Drawing.Point(87, 32);
            this.rdFiboFanAllUnderDrawn.Name = js.bta(266096);
            this.rdFiboFanAllUnderDrawn.Size = new System.Drawing.Size(168, 21);
            this.rdFiboFanAllUnderDrawn.TabIndex = 29;
            this.rdFiboFanAllUnderDrawn.Text = js.bta(247062);
            this.rdFiboFanAllUnderDrawn.UseVisualStyleBackColor = true;
            this.lblFiboFanDisplay.AutoSize = true;
            this.lblFiboFanDisplay.ForeColor = System.Drawing.Color.Black;
            this.lblFiboFanDisplay.Location = new System.Drawing.Point(5, 5);
            this.lblFiboFanDisplay.Name = js.bta(266020);
            this.lblFiboFanDisplay.Size = new System.Drawing.Size(64, 17);
            this.lblFiboFanDisplay.TabIndex = 34;
            this.lblFiboFanDisplay.Text = js.bta(247253);
            this.gbDeleteSetting.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.gbDeleteSetting.BorderColor = System.Drawing.Color.Black;
            this.gbDeleteSetting.BorderSize = 1;
            this.gbDeleteSetting.Controls.Add(this.rdDeleteNone);
            this.gbDeleteSetting.Controls.Add(this.rdDeleteOlderPast);
            this.gbDeleteSetting.Controls.Add(this.rdDeleteOlderDraw);
            this.gbDeleteSetting.ForeColor = System.Drawing.Color.White;
            this.gbDeleteSetting.Location = new System.Drawing.Point(4, 658);
            this.gbDeleteSetting.Name = js.bta(266198);
            this.gbDeleteSetting.Size = new System.Drawing.Size(985, 46);
            this.gbDeleteSetting.TabIndex = 41;
            this.gbDeleteSetting.Text = js.bta(266158);
            this.gbDeleteSetting.TextColor = System.Drawing.Color.Black;
            this.rdDeleteNone.AutoSize = true;
            this.rdDeleteNone.ForeColor = System.Drawing.Color.Black;
            this.rdDeleteNone.Location = new System.Drawing.Point(643, 19);
            this.rdDeleteNone.Name = js.bta(265839);
            this.rdDeleteNone.Size = new System.Drawing.Size(87, 21);
            this.rdDeleteNone.TabIndex = 38;
            this.rdDeleteNone.Text = js.bta(265800);
            this.rdDeleteNone.UseVisualStyleBackColor = true;
            this.rdDeleteOlderPast.AutoSize = true;
            this.rdDeleteOlderPast.ForeColor = System.Drawing.Color.Black;
            this.rdDeleteOlderPast.Location = new System.Drawing.Point(272, 19);
            this.rdDeleteOlderPast.Name = js.bta(265729);
            this.rdDeleteOlderPast.Size = new System.Drawing.Size(289, 21);
            this.rdDeleteOlderPast.TabIndex = 37;
            this.rdDeleteOlderPast.Text = js.bta(265923);
            this.rdDeleteOlderPast.UseVisualStyleBackColor = true;
            this.rdDeleteOlderDraw.AutoSize = true;
            this.rdDeleteOlderDraw.ForeColor = System.Drawing.Color.Black;
            this.rdDeleteOlderDraw.Location = new System.Drawing.Point(19, 19);
            this.rdDeleteOlderDraw.Name = js.bta(265703);
            this.rdDeleteOlderDraw.Size = new System.Drawing.Size(194, 21);
            this.rdDeleteOlderDraw.TabIndex = 36;
            this.rdDeleteOlderDraw.Text = js.bta(262872);
            this.rdDeleteOlderDraw.UseVisualStyleBackColor = true;
            this.chkExpan_2618.AutoSize = true;
            this.chkExpan_2618.BackColor = System.Drawing.Color.Transparent;
            this.chkExpan_2618.DisableForeColor = System.Drawing.Color.Empty;
            this.chkExpan_2618.Location = new System.Drawing.Point(272, 44);
            this.chkExpan_2618.Name = js.bta(262462);
            this.chkExpan_2618.Size = new System.Drawing.Size(66, 21);
            this.chkExpan_2618.TabIndex = 149;
            this.chkExpan_2618.Text = js.bta(262419);
            this.chkExpan_2618.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.gbDeleteSetting);
            base.Controls.Add(this.gbFiboFanLine);
            base.Controls.Add(this.gbExpan);
            base.Controls.Add(this.gbRetrace);
            base.Controls.Add(this.gbVerLine);
            base.Controls.Add(this.gbHorLine);
            base.Controls.Add(this.gbLine);
            this.Name = js.bta(262647);
            base.Size = new System.Drawing.Size(992, 711);
            this.gbLine.ResumeLayout(false);
            this.gbLine.PerformLayout();
            this.pnLine.ResumeLayout(false);
            this.pnLine.PerformLayout();
            this.gbHorLine.ResumeLayout(false);
            this.gbHorLine.PerformLayout();
            this.pnHorLine.ResumeLayout(false);
            this.pnHorLine.PerformLayout();
            this.gbVerLine.ResumeLayout(false);
            this.gbVerLine.PerformLayout();
            this.pnVerLine.ResumeLayout(false);
            this.pnVerLine.PerformLayout();
            this.gbRetrace.ResumeLayout(false);
            this.gbRetrace.PerformLayout();
            this.pnRetraceDisplaySide.ResumeLayout(false);
            this.pnRetraceDisplaySide.PerformLayout();
            this.pnRetrace.ResumeLayout(false);
            this.pnRetrace.PerformLayout();
            this.gbExpan.ResumeLayout(false);
            this.gbExpan.PerformLayout();
            this.pnExpanDisplaySide.ResumeLayout(false);
            this.pnExpanDisplaySide.PerformLayout();
            this.pnExpan.ResumeLayout(false);
            this.pnExpan.PerformLayout();
            this.gbFiboFanLine.ResumeLayout(false);
            this.gbFiboFanLine.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbDeleteSetting.ResumeLayout(false);
            this.gbDeleteSetting.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
