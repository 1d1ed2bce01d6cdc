/*
 * Provides the settings panel for an envelope chart indicator: one standard line period and eight
 * deviation lines A to H. Each line has an on/off toggle, a value, a color, a line type and a line
 * width, and the deviation lines also have a fill toggle. loadDataFromObject copies a
 * cChartEnvelope into the controls, and saveDataToObject first normalizes the text boxes through
 * their Leave handlers, then parses them and copies everything back. The text box handlers keep
 * each value parseable by restoring the last good text kept in two string fields. The line-type
 * and width combos start empty, so ApplyLanguage must fill them before loadDataFromObject sets
 * their indices; otherwise setting an index would be out of range.
 */
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.Controls.HRSFX070000;
using Penguin.Languages;
using ThemeValue = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.Chart {

    using ColorPanel = Penguin.Controls.HRSFX070000.ColorPanel;
	/// <summary>
	/// ChartEnvelope
	/// </summary>
	public class ChartEnvelope : VirtualChartControl {
		/// <summary>
		/// Last good text of the period box, written back when new text does not parse as a whole
		/// number or when the box is left empty.
		/// </summary>
		private string tempTxtStandardLine;
		/// <summary>
		/// Last good text for the deviation boxes, shared by all eight of them. It holds the text
		/// of whichever box was last clicked or last accepted a change.
		/// </summary>
		private string temptxtDeviation;
		/// <summary>
		/// Resource lookup used by ApplyLanguage for every caption and combo entry, keyed by name
		/// and culture.
		/// </summary>
		ResourceManager rm = new ResourceManager(typeof(HRSFX032002));
		/// <summary>
		/// Builds the designer controls, then seeds the period restore value and lays out the panel
		/// before any handler that depends on that layout is wired.
		/// </summary>
		public ChartEnvelope() {

			InitializeComponent();
			// Seeds the restore value from the period box's current text, so a rejected first edit
			// has something to fall back to.
			TempTxtStandardLine = txtStandardLine.Text;
			// Called directly before subscribing, so the collapsed or expanded layout already
			// matches the checkbox's starting state; the handler ignores its sender and arguments.
			ChkAdvanceSetting_CheckedChanged(null,null);
			chkAdvanceSetting.CheckedChanged += ChkAdvanceSetting_CheckedChanged;
			// Only the six deviation boxes placed inside pnAdvanceSetting get this; the period box
			// and boxes A and B sit directly in groupBox1.
			txtDeviationC.ParentControl = this;
			txtDeviationD.ParentControl = this;
			txtDeviationE.ParentControl = this;
			txtDeviationF.ParentControl = this;
			txtDeviationG.ParentControl = this;
			txtDeviationH.ParentControl = this;

			// Each line-type combo controls whether its own width combo is enabled, through the
			// nine handlers below.
			cbxStandardLine.SelectedIndexChanged += CbxStandardLine_SelectedIndexChanged;
			cbxDeviationA.SelectedIndexChanged += CbxDeviationA_SelectedIndexChanged;
			cbxDeviationB.SelectedIndexChanged += CbxDeviationB_SelectedIndexChanged;
			cbxDeviationC.SelectedIndexChanged += CbxDeviationC_SelectedIndexChanged;
			cbxDeviationD.SelectedIndexChanged += CbxDeviationD_SelectedIndexChanged;
			cbxDeviationE.SelectedIndexChanged += CbxDeviationE_SelectedIndexChanged;
			cbxDeviationF.SelectedIndexChanged += CbxDeviationF_SelectedIndexChanged;
			cbxDeviationG.SelectedIndexChanged += CbxDeviationG_SelectedIndexChanged;
			cbxDeviationH.SelectedIndexChanged += CbxDeviationH_SelectedIndexChanged;
		}

		/// <summary>
		/// A line-type index of 0, 1 or 2 enables line A's width combo, and indices 3 to 5 disable
		/// it. For example, index 4 disables it. Because loadDataFromObject sets SelectedIndex, the
		/// same rule also applies when settings are loaded.
		/// </summary>
		private void CbxDeviationA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbxDeviationA.SelectedIndex < 3)
			{
				this.cbbDeviationALineWidth.Enabled = true;
			}
			else
			{
				this.cbbDeviationALineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Same index-below-3 rule as line A, applied to line B's width combo.
		/// </summary>
		private void CbxDeviationB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbxDeviationB.SelectedIndex < 3)
			{
				this.cbbDeviationBLineWidth.Enabled = true;
			}
			else
			{
				this.cbbDeviationBLineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule, applied to line C's width combo.
		/// </summary>
		private void CbxDeviationC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbxDeviationC.SelectedIndex < 3)
			{
				this.cbbDeviationCLineWidth.Enabled = true;
			}
			else
			{
				this.cbbDeviationCLineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule, applied to line D's width combo.
		/// </summary>
		private void CbxDeviationD_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbxDeviationD.SelectedIndex < 3)
			{
				this.cbbDeviationDLineWidth.Enabled = true;
			}
			else
			{
				this.cbbDeviationDLineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule, applied to line E's width combo.
		/// </summary>
		private void CbxDeviationE_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbxDeviationE.SelectedIndex < 3)
			{
				this.cbbDeviationELineWidth.Enabled = true;
			}
			else
			{
				this.cbbDeviationELineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule, applied to line F's width combo.
		/// </summary>
		private void CbxDeviationF_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbxDeviationF.SelectedIndex < 3)
			{
				this.cbbDeviationFLineWidth.Enabled = true;
			}
			else
			{
				this.cbbDeviationFLineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule, applied to line G's width combo.
		/// </summary>
		private void CbxDeviationG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbxDeviationG.SelectedIndex < 3)
			{
				this.cbbDeviationGLineWidth.Enabled = true;
			}
			else
			{
				this.cbbDeviationGLineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule, applied to line H's width combo.
		/// </summary>
		private void CbxDeviationH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbxDeviationH.SelectedIndex < 3)
			{
				this.cbbDeviationHLineWidth.Enabled = true;
			}
			else
			{
				this.cbbDeviationHLineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule for the standard line: index 0 to 2 enables its width combo, and 3 or more
		/// disables it.
		/// </summary>
		private void CbxStandardLine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbxStandardLine.SelectedIndex < 3)
			{
				this.cbbStandardLineWidth.Enabled = true;
			}
			else
			{
				this.cbbStandardLineWidth.Enabled = false;
			}
		}

		/// <summary>
		/// Shows or hides rows C to H and resizes the whole control. Checked gives Height 315, and
		/// the calc-method row moves to 138 + 143 + 5 = 286, just under the panel at Y 138 with
		/// height 143. Unchecked gives Height 170, and the row moves up to Y 138, taking the hidden
		/// panel's place.
		/// </summary>
		void ChkAdvanceSetting_CheckedChanged(object sender, System.EventArgs e) {
			// Drawing of the group box is suspended while sizes and positions change, and it is
			// paired with ResumeDrawing at the end.
			ControlBase.SuspendDrawing(groupBox1);
			if(chkAdvanceSetting.Checked) {
				pnAdvanceSetting.Visible = true;
				Height = 315;
				pnCalcMethod.Location = new Point(pnCalcMethod.Location.X, pnAdvanceSetting.Location.Y + pnAdvanceSetting.Height + 5);
			} else {
				pnAdvanceSetting.Visible = false;
				Height = 170;
				pnCalcMethod.Location = new Point(pnCalcMethod.Location.X, pnAdvanceSetting.Location.Y);
			}
			// Keeps the group box 5 pixels shorter than the control, giving 310 when expanded or
			// 165 when collapsed.
			groupBox1.Height = Height - 5;
			ControlBase.ResumeDrawing(groupBox1);
			// Repaints once after drawing resumes, so the new layout shows in a single pass.
			Refresh();
		}
		/// <summary>
		/// Sets translated captions and fills the combo lists. Each call replaces the six line-type
		/// entries and five width entries of each combo and keeps the selected index.
		/// </summary>
		public override void ApplyLanguage(CultureInfo info) {
			base.ApplyLanguage(info);
			// Every caption comes from the resource manager for the given culture, including the
			// eight fill checkbox captions.
			groupBox1.Text = rm.GetString("grpBBTitle", info);
			chkAdvanceSetting.Text = rm.GetString("chkAdvanceSetting", info);
			cbStandardLine.Text = rm.GetString("chkStandardLine", info);
			lblCalcMethod.Text = rm.GetString("lblCalcMethod", info);
			radCalc_SMA.Text = rm.GetString("radCalc_SMA", info);
			radCalc_ESMA.Text = rm.GetString("radCalc_ESMA", info);
			cbDeviationA.Text = rm.GetString("chkDeviationA", info);
			cbDeviationB.Text = rm.GetString("chkDeviationB", info);
			cbDeviationC.Text = rm.GetString("chkDeviationC", info);
			cbDeviationD.Text = rm.GetString("chkDeviationD", info);
			cbDeviationE.Text = rm.GetString("chkDeviationE", info);
			cbDeviationF.Text = rm.GetString("chkDeviationF", info);
			cbDeviationG.Text = rm.GetString("chkDeviationG", info);
			cbDeviationH.Text = rm.GetString("chkDeviationH", info);
			cbDeviationAFill.Text = rm.GetString("chkDeviationAFill", info);
			cbDeviationBFill.Text = rm.GetString("chkDeviationBFill", info);
			cbDeviationCFill.Text = rm.GetString("chkDeviationCFill", info);
			cbDeviationDFill.Text = rm.GetString("chkDeviationDFill", info);
			cbDeviationEFill.Text = rm.GetString("chkDeviationEFill", info);
			cbDeviationFFill.Text = rm.GetString("chkDeviationFFill", info);
			cbDeviationGFill.Text = rm.GetString("chkDeviationGFill", info);
			cbDeviationHFill.Text = rm.GetString("chkDeviationHFill", info);
			// All nine line-type combos get the same six entries, with keys cbxPairOption1 to
			// cbxPairOption6. The enable rule in the handlers above depends on this order.
			ReplaceItems(cbxStandardLine, new object[] {
												rm.GetString("cbxPairOption1", info),
												rm.GetString("cbxPairOption2", info),
												rm.GetString("cbxPairOption3", info),
												rm.GetString("cbxPairOption4", info),
												rm.GetString("cbxPairOption5", info),
												rm.GetString("cbxPairOption6", info)});
			ReplaceItems(cbxDeviationA, new object[] {
												rm.GetString("cbxPairOption1", info),
												rm.GetString("cbxPairOption2", info),
												rm.GetString("cbxPairOption3", info),
												rm.GetString("cbxPairOption4", info),
												rm.GetString("cbxPairOption5", info),
												rm.GetString("cbxPairOption6", info)});
			ReplaceItems(cbxDeviationB, new object[] {
												rm.GetString("cbxPairOption1", info),
												rm.GetString("cbxPairOption2", info),
												rm.GetString("cbxPairOption3", info),
												rm.GetString("cbxPairOption4", info),
												rm.GetString("cbxPairOption5", info),
												rm.GetString("cbxPairOption6", info)});
			ReplaceItems(cbxDeviationC, new object[] {
												rm.GetString("cbxPairOption1", info),
												rm.GetString("cbxPairOption2", info),
												rm.GetString("cbxPairOption3", info),
												rm.GetString("cbxPairOption4", info),
												rm.GetString("cbxPairOption5", info),
												rm.GetString("cbxPairOption6", info)});
			ReplaceItems(cbxDeviationD, new object[] {
												rm.GetString("cbxPairOption1", info),
												rm.GetString("cbxPairOption2", info),
												rm.GetString("cbxPairOption3", info),
												rm.GetString("cbxPairOption4", info),
												rm.GetString("cbxPairOption5", info),
												rm.GetString("cbxPairOption6", info)});
			ReplaceItems(cbxDeviationE, new object[] {
												rm.GetString("cbxPairOption1", info),
												rm.GetString("cbxPairOption2", info),
												rm.GetString("cbxPairOption3", info),
												rm.GetString("cbxPairOption4", info),
												rm.GetString("cbxPairOption5", info),
												rm.GetString("cbxPairOption6", info)});
			ReplaceItems(cbxDeviationF, new object[] {
												rm.GetString("cbxPairOption1", info),
												rm.GetString("cbxPairOption2", info),
												rm.GetString("cbxPairOption3", info),
												rm.GetString("cbxPairOption4", info),
												rm.GetString("cbxPairOption5", info),
												rm.GetString("cbxPairOption6", info)});
			ReplaceItems(cbxDeviationG, new object[] {
												rm.GetString("cbxPairOption1", info),
												rm.GetString("cbxPairOption2", info),
												rm.GetString("cbxPairOption3", info),
												rm.GetString("cbxPairOption4", info),
												rm.GetString("cbxPairOption5", info),
												rm.GetString("cbxPairOption6", info)});
			ReplaceItems(cbxDeviationH, new object[] {
												rm.GetString("cbxPairOption1", info),
												rm.GetString("cbxPairOption2", info),
												rm.GetString("cbxPairOption3", info),
												rm.GetString("cbxPairOption4", info),
												rm.GetString("cbxPairOption5", info),
												rm.GetString("cbxPairOption6", info)});
			// One array is shared by all nine width combos. Item i carries width i + 1, which is
			// why loadDataFromObject subtracts 1 and saveDataToObject reads LineWidth from the
			// selected item.
			var lwcbbItem = new LineWidthCombobox.LineWidthComboBoxItem[]{
			  new LineWidthCombobox.LineWidthComboBoxItem(1),
			  new LineWidthCombobox.LineWidthComboBoxItem(2),
			  new LineWidthCombobox.LineWidthComboBoxItem(3),
			  new LineWidthCombobox.LineWidthComboBoxItem(4),
			  new LineWidthCombobox.LineWidthComboBoxItem(5),
			};
			ReplaceItems(this.cbbStandardLineWidth, lwcbbItem);
			ReplaceItems(this.cbbDeviationALineWidth, lwcbbItem);
			ReplaceItems(this.cbbDeviationBLineWidth, lwcbbItem);
			ReplaceItems(this.cbbDeviationCLineWidth, lwcbbItem);
			ReplaceItems(this.cbbDeviationDLineWidth, lwcbbItem);
			ReplaceItems(this.cbbDeviationELineWidth, lwcbbItem);
			ReplaceItems(this.cbbDeviationFLineWidth, lwcbbItem);
			ReplaceItems(this.cbbDeviationGLineWidth, lwcbbItem);
			ReplaceItems(this.cbbDeviationHLineWidth, lwcbbItem);

		}
		/// <summary>
		/// Applies the base theme first, then colors the background, the group box text and border,
		/// and every checkbox, radio button and label from the ThemeManager instance. Text boxes
		/// and combos keep their own colors here.
		/// </summary>
		public override void ApplyTheme(int theme) {
			base.ApplyTheme(theme);
			BackColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_BG;
			groupBox1.TextColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbStandardLine.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationA.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			chkAdvanceSetting.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			lblCalcMethod.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			radCalc_SMA.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			radCalc_ESMA.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationB.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationC.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationD.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationE.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationF.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationG.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationH.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationAFill.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationBFill.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationCFill.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationDFill.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationEFill.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationFFill.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationGFill.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			cbDeviationHFill.ForeColor = ThemeValue.GetInstance().GLB_COLOR_CONTENT_TC;
			groupBox1.BorderColor = ThemeValue.GetInstance().GLB_CHARTCOMM_GROUP_BOX_BORDER;
		}		
		/// <summary>
		/// Copies settings into the controls. Setting Text fires the TextChanged checks, and
		/// setting a line-type index fires the width enable rule, so the width combos end up
		/// enabled to match the loaded line types. ApplyLanguage must have filled the combos first.
		/// </summary>
		public void loadDataFromObject(cChartEnvelope objSimple) {
			cbStandardLine.Checked = objSimple.ToggleStandardLine;
			cbDeviationA.Checked = objSimple.ToggleDeviationA;
			cbDeviationB.Checked = objSimple.ToggleDeviationB;
			cbDeviationC.Checked = objSimple.ToggleDeviationC;
			cbDeviationD.Checked = objSimple.ToggleDeviationD;
			cbDeviationE.Checked = objSimple.ToggleDeviationE;
			cbDeviationF.Checked = objSimple.ToggleDeviationF;
			cbDeviationG.Checked = objSimple.ToggleDeviationG;
			cbDeviationH.Checked = objSimple.ToggleDeviationH;
			cbDeviationAFill.Checked = objSimple.ToggleDeviationAFill;
			cbDeviationBFill.Checked = objSimple.ToggleDeviationBFill;
			cbDeviationCFill.Checked = objSimple.ToggleDeviationCFill;
			cbDeviationDFill.Checked = objSimple.ToggleDeviationDFill;
			cbDeviationEFill.Checked = objSimple.ToggleDeviationEFill;
			cbDeviationFFill.Checked = objSimple.ToggleDeviationFFill;
			cbDeviationGFill.Checked = objSimple.ToggleDeviationGFill;
			cbDeviationHFill.Checked = objSimple.ToggleDeviationHFill;

			// Written with no format string, so this value must come out as a whole number to pass
			// the check in txtStandardLine_TextChanged; anything else is replaced by the last good
			// text.
			txtStandardLine.Text = objSimple.ParamStandardLine.ToString();
			// The "0.00" format keeps two decimals, which passes the two-decimal limit; for
			// example 2.5 becomes "2.50". Each accepted change also updates the shared restore
			// field, so after these eight lines it holds line H's text.
			txtDeviationA.Text = objSimple.ParamDeviationA.ToString("0.00");
			txtDeviationB.Text = objSimple.ParamDeviationB.ToString("0.00");
			txtDeviationC.Text = objSimple.ParamDeviationC.ToString("0.00");
			txtDeviationD.Text = objSimple.ParamDeviationD.ToString("0.00");
			txtDeviationE.Text = objSimple.ParamDeviationE.ToString("0.00");
			txtDeviationF.Text = objSimple.ParamDeviationF.ToString("0.00");
			txtDeviationG.Text = objSimple.ParamDeviationG.ToString("0.00");
			txtDeviationH.Text = objSimple.ParamDeviationH.ToString("0.00");

			colorStandardLine.SelectedColor = objSimple.ColorStandardLine;
			colorDeviationA.SelectedColor = objSimple.ColorDeviationA;
			colorDeviationB.SelectedColor = objSimple.ColorDeviationB;
			colorDeviationC.SelectedColor = objSimple.ColorDeviationC;
			colorDeviationD.SelectedColor = objSimple.ColorDeviationD;
			colorDeviationE.SelectedColor = objSimple.ColorDeviationE;
			colorDeviationF.SelectedColor = objSimple.ColorDeviationF;
			colorDeviationG.SelectedColor = objSimple.ColorDeviationG;
			colorDeviationH.SelectedColor = objSimple.ColorDeviationH;

			// Stored line types are used directly as combo indices 0 to 5.
			cbxStandardLine.SelectedIndex = objSimple.LineTypeStandardLine;
			cbxDeviationA.SelectedIndex = objSimple.LineTypeDeviationA;
			cbxDeviationB.SelectedIndex = objSimple.LineTypeDeviationB;
			cbxDeviationC.SelectedIndex = objSimple.LineTypeDeviationC;
			cbxDeviationD.SelectedIndex = objSimple.LineTypeDeviationD;
			cbxDeviationE.SelectedIndex = objSimple.LineTypeDeviationE;
			cbxDeviationF.SelectedIndex = objSimple.LineTypeDeviationF;
			cbxDeviationG.SelectedIndex = objSimple.LineTypeDeviationG;
			cbxDeviationH.SelectedIndex = objSimple.LineTypeDeviationH;

			// Stored widths 1 to 5 map to indices 0 to 4. For example, width 3 selects index 2,
			// whose item carries LineWidth 3.
			this.cbbStandardLineWidth.SelectedIndex = objSimple.LineWidthStandardLine - 1;
			this.cbbDeviationALineWidth.SelectedIndex = objSimple.LineWidthDeviationA - 1;
			this.cbbDeviationBLineWidth.SelectedIndex = objSimple.LineWidthDeviationB - 1;
			this.cbbDeviationCLineWidth.SelectedIndex = objSimple.LineWidthDeviationC - 1;
			this.cbbDeviationDLineWidth.SelectedIndex = objSimple.LineWidthDeviationD - 1;
			this.cbbDeviationELineWidth.SelectedIndex = objSimple.LineWidthDeviationE - 1;
			this.cbbDeviationFLineWidth.SelectedIndex = objSimple.LineWidthDeviationF - 1;
			this.cbbDeviationGLineWidth.SelectedIndex = objSimple.LineWidthDeviationG - 1;
			this.cbbDeviationHLineWidth.SelectedIndex = objSimple.LineWidthDeviationH - 1;

			// Changing this check runs the expand or collapse layout through its CheckedChanged
			// handler.
			chkAdvanceSetting.Checked = objSimple.IsDisplayAdvanceSetting;
			radCalc_SMA.Checked = objSimple.CalcMethod_SMA;
			// ESMA is set to the opposite value, so exactly one of the two radio buttons ends up
			// checked.
			radCalc_ESMA.Checked = !objSimple.CalcMethod_SMA;
		}
		/// <summary>
		/// Visible Envelope 
		/// </summary>
		public bool VisibleEnvelope {
			// No control here sets or shows this value; saveDataToObject copies it into the
			// settings object as it is.
			get; set;
		}

		/// <summary>
		/// Reads the controls into the settings object. The Leave handlers run first, so an empty
		/// or zero period, or a deviation box showing only "." or nothing, is turned into parseable
		/// text before double.Parse.
		/// </summary>
		public void saveDataToObject(cChartEnvelope objSimple) {
			// The period handler ignores its sender; after it runs, the period is never empty or
			// zero, so a "0" becomes "1".
			txtStandardLine_Leave(null, null);// make sure the textbox save lastest number.
			// Each deviation box is passed as the sender because the handler reads the box from
			// it.
			txtDeviation_Leave(txtDeviationA, null);// make sure the textbox save lastest number.
			txtDeviation_Leave(txtDeviationB, null);// make sure the textbox save lastest number.
			txtDeviation_Leave(txtDeviationC, null);// make sure the textbox save lastest number.
			txtDeviation_Leave(txtDeviationD, null);// make sure the textbox save lastest number.
			txtDeviation_Leave(txtDeviationE, null);// make sure the textbox save lastest number.
			txtDeviation_Leave(txtDeviationF, null);// make sure the textbox save lastest number.
			txtDeviation_Leave(txtDeviationG, null);// make sure the textbox save lastest number.
			txtDeviation_Leave(txtDeviationH, null);// make sure the textbox save lastest number.

			objSimple.ToggleStandardLine = cbStandardLine.Checked;
			objSimple.ToggleDeviationA = cbDeviationA.Checked;
			objSimple.ToggleDeviationB = cbDeviationB.Checked;
			objSimple.ToggleDeviationC = cbDeviationC.Checked;
			objSimple.ToggleDeviationD = cbDeviationD.Checked;
			objSimple.ToggleDeviationE = cbDeviationE.Checked;
			objSimple.ToggleDeviationF = cbDeviationF.Checked;
			objSimple.ToggleDeviationG = cbDeviationG.Checked;
			objSimple.ToggleDeviationH = cbDeviationH.Checked;
			objSimple.ToggleDeviationAFill = cbDeviationAFill.Checked;
			objSimple.ToggleDeviationBFill = cbDeviationBFill.Checked;
			objSimple.ToggleDeviationCFill = cbDeviationCFill.Checked;
			objSimple.ToggleDeviationDFill = cbDeviationDFill.Checked;
			objSimple.ToggleDeviationEFill = cbDeviationEFill.Checked;
			objSimple.ToggleDeviationFFill = cbDeviationFFill.Checked;
			objSimple.ToggleDeviationGFill = cbDeviationGFill.Checked;
			objSimple.ToggleDeviationHFill = cbDeviationHFill.Checked;

			// The text is parsed as a double even though the period box only accepts digits.
			objSimple.ParamStandardLine = double.Parse(txtStandardLine.Text);
			objSimple.ParamDeviationA =double.Parse(txtDeviationA.Text);
			objSimple.ParamDeviationB = double.Parse(txtDeviationB.Text);
			objSimple.ParamDeviationC = double.Parse(txtDeviationC.Text);
			objSimple.ParamDeviationD = double.Parse(txtDeviationD.Text);
			objSimple.ParamDeviationE = double.Parse(txtDeviationE.Text);
			objSimple.ParamDeviationF = double.Parse(txtDeviationF.Text);
			objSimple.ParamDeviationG = double.Parse(txtDeviationG.Text);
			objSimple.ParamDeviationH = double.Parse(txtDeviationH.Text);

			// Colors are read from each panel's BackColor.
			objSimple.ColorStandardLine = colorStandardLine.BackColor;
			objSimple.ColorDeviationA = colorDeviationA.BackColor;
			objSimple.ColorDeviationB = colorDeviationB.BackColor;
			objSimple.ColorDeviationC = colorDeviationC.BackColor;
			objSimple.ColorDeviationD = colorDeviationD.BackColor;
			objSimple.ColorDeviationE = colorDeviationE.BackColor;
			objSimple.ColorDeviationF = colorDeviationF.BackColor;
			objSimple.ColorDeviationG = colorDeviationG.BackColor;
			objSimple.ColorDeviationH = colorDeviationH.BackColor;

			objSimple.LineTypeStandardLine = cbxStandardLine.SelectedIndex;
			objSimple.LineTypeDeviationA = cbxDeviationA.SelectedIndex;
			objSimple.LineTypeDeviationB = cbxDeviationB.SelectedIndex;
			objSimple.LineTypeDeviationC = cbxDeviationC.SelectedIndex;
			objSimple.LineTypeDeviationD = cbxDeviationD.SelectedIndex;
			objSimple.LineTypeDeviationE = cbxDeviationE.SelectedIndex;
			objSimple.LineTypeDeviationF = cbxDeviationF.SelectedIndex;
			objSimple.LineTypeDeviationG = cbxDeviationG.SelectedIndex;
			objSimple.LineTypeDeviationH = cbxDeviationH.SelectedIndex;

			// Widths are taken from the selected item's LineWidth, not from the index; this is the
			// inverse of the minus one applied during loading.
			objSimple.LineWidthStandardLine = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbStandardLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthDeviationA =((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationALineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthDeviationB = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationBLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthDeviationC =((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationCLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthDeviationD = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationDLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthDeviationE = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationELineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthDeviationF = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationFLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthDeviationG = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationGLineWidth.SelectedItem).LineWidth;
			objSimple.LineWidthDeviationH = ((LineWidthCombobox.LineWidthComboBoxItem)this.cbbDeviationHLineWidth.SelectedItem).LineWidth;

			objSimple.VisibleEnvelope = VisibleEnvelope;

			objSimple.IsDisplayAdvanceSetting = chkAdvanceSetting.Checked;
			// Only the SMA choice is stored; false means ESMA, as loadDataFromObject reads it
			// back.
			objSimple.CalcMethod_SMA = radCalc_SMA.Checked;
		}
		/// <summary>
		/// Keeps the period box a whole number that can be parsed. KeyPress allows only digits and
		/// MaxLength is 3; text that is not a whole number, such as pasted text, is replaced by the
		/// last good value.
		/// </summary>
		void txtStandardLine_TextChanged(object sender, System.EventArgs e) {
			// Empty text becomes "0". Assigning Text here raises TextChanged again, and that
			// nested call finds "0" valid, so zero still gets through.
			if((sender as TextBox).Text == "") {
				(sender as TextBox).Text = "0";
			}
			int value;
			// Text that fails the whole-number parse, such as pasted letters, is replaced by the
			// last good text.
			if(!int.TryParse(txtStandardLine.Text, out value)) {
				txtStandardLine.Text = TempTxtStandardLine;
				return;
			}
			// Zero is never kept as a last good value, so a later restore does not bring back a
			// zero period.
			if(txtStandardLine.Text != "" && int.Parse(txtStandardLine.Text) != 0) {
				TempTxtStandardLine = txtStandardLine.Text;
			}
			// Text above CommonValue.maxValue is replaced by the cap. The nested TextChanged call
			// then stores the capped text as the last good value.
			if(txtStandardLine.Text != "" && int.Parse(txtStandardLine.Text) > CommonValue.maxValue) {
				txtStandardLine.Text = CommonValue.maxValue.ToString();
			}

		}
		/// <summary>
		/// Keeps a deviation box parseable with at most two decimals and a value no higher than
		/// 1000. All eight deviation boxes use this handler and the one shared restore field.
		/// </summary>
		void txtDeviation_TextChanged(object sender, System.EventArgs e) {
			TextBox a = (sender as TextBox);
			// Empty text becomes "0.1"; the assignment raises TextChanged again with that value.
			if(a.Text == "") {
				a.Text = "0.1";
			}
			// Text that is not a number, such as pasted text, brings back the last good text.
			double value;
			if(a.Text != "." && !double.TryParse(a.Text, out value)) {
				a.Text = temptxtDeviation;
				return;
			}
			// More than two digits after the point restores the last good text. For example,
			// "1.234" goes back to "1.23" if that was the previous text. There is no return here,
			// so the checks below also run on the restored text.
			if(a.Text != "" && a.Text.Contains(".") && a.Text.Split('.')[1].Length > 2) {
				a.Text = temptxtDeviation;
			}
			// A lone "." is allowed while typing a number like ".5", but it is not kept as a good
			// value.
			if(a.Text != "" && a.Text != ".") {
				temptxtDeviation = a.Text;
			}
			// Values above 1000 are capped. For example, "1500" becomes "1000".
			if(!a.Text.StartsWith(".") && a.Text != "" && double.Parse(a.Text) > 1000) {
				a.Text = "1000";
			}
		}
		/// <summary>
		/// On leaving, empty text takes the last good value and zero becomes "1", so the period is
		/// always at least 1 when saved.
		/// </summary>
		void txtStandardLine_Leave(object sender, System.EventArgs e) {

			if(txtStandardLine.Text == "") {
				txtStandardLine.Text = TempTxtStandardLine;
			}
			if(int.Parse(txtStandardLine.Text) == 0) {
				txtStandardLine.Text = "1";
			}
		}
		/// <summary>
		/// A box left empty or showing only "." gets the shared last good value, reformatted with
		/// one decimal. For example, "3" becomes "3.0".
		/// </summary>
		void txtDeviation_Leave(object sender, System.EventArgs e) {
			TextBox a = (sender as TextBox);
			if(a.Text == "" || a.Text == ".") {
				double temp = double.Parse(temptxtDeviation);
				a.Text = temp.ToString("0.0");
			}
		}
		/// <summary>
		/// Control keys such as Backspace pass through; any other key must be a digit.
		/// </summary>
		void txtStandardLine_KeyPress(object sender, KeyPressEventArgs e) {
			if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
				// force the KeyPress event to be handled
				e.Handled = true;
			}
		}
		/// <summary>
		/// Box A's handler applies the same key rule as txtDeviation_KeyPress. The only exception
		/// for a second "." is when the whole text is selected, because typing then replaces all of
		/// it.
		/// </summary>
		void txtDeviationA_KeyPress(object sender, KeyPressEventArgs e) {
			if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')) {
				// force the KeyPress event to be handled
				e.Handled = true;
			}

			// only allow one decimal point
			if(e.KeyChar == '.' && ((sender as TextBox).Text.IndexOf('.') > -1) && !((sender as TextBox).SelectedText == (sender as TextBox).Text)) {
				// force the KeyPress event to be handled
				e.Handled = true;
			}
		}
		/// <summary>
		/// Box B's handler is identical to box A's.
		/// </summary>
		void txtDeviationB_KeyPress(object sender, KeyPressEventArgs e) {
			if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')) {
				// force the KeyPress event to be handled
				e.Handled = true;
			}

			// only allow one decimal point
			if(e.KeyChar == '.' && ((sender as TextBox).Text.IndexOf('.') > -1) && !((sender as TextBox).SelectedText == (sender as TextBox).Text)) {
				// force the KeyPress event to be handled
				e.Handled = true;
			}
		}
		/// <summary>
		/// Used by boxes C to H: digits, control keys and a single decimal point are allowed.
		/// </summary>
		void txtDeviation_KeyPress(object sender, KeyPressEventArgs e) {
			if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')) {
				// force the KeyPress event to be handled
				e.Handled = true;
			}

			// only allow one decimal point
			if(e.KeyChar == '.' && ((sender as TextBox).Text.IndexOf('.') > -1) && !((sender as TextBox).SelectedText == (sender as TextBox).Text)) {
				// force the KeyPress event to be handled
				e.Handled = true;
			}
		}

		/// <summary>
		/// Selects everything on click, so typing replaces the period instead of appending to it.
		/// </summary>
		void txtStandardLine_Click(object sender, System.EventArgs e) {
			txtStandardLine.SelectAll();
		}
		/// <summary>
		/// Records the clicked box's text as the restore value before selecting it, so a rejected
		/// edit in this box returns to what the box showed when it was clicked.
		/// </summary>
		void txtDeviation_Click(object sender, System.EventArgs e) {
			var box = (sender as TextBox);
			temptxtDeviation = box.Text;
			box.SelectAll();
		}
		/// <summary>
		/// Public access to the period's last good text, which is both read and written by the
		/// period text handlers.
		/// </summary>
		public string TempTxtStandardLine {
			get {
				return tempTxtStandardLine;
			}
			set {
				tempTxtStandardLine = value;
			}
		}
		/// <summary>
		/// 清除使用中的任何資源。
		/// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
		protected override void Dispose(bool disposing) {
			// The component container is disposed only during an explicit dispose and only while
			// it is not null.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 元件設計工具產生的程式碼
		/// <summary>
		/// Container for designer components; Dispose releases it when it is set.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Line-type combos filled by ApplyLanguage with six entries each; their index is what gets
		/// saved.
		/// </summary>
		private ComboBox cbxStandardLine;
		private CustomGroupBox groupBox1;
		private ComboBox cbxDeviationB;
		private ComboBox cbxDeviationA;
		/// <summary>
		/// Color pickers for each line; loading sets SelectedColor, and saving reads BackColor.
		/// </summary>
		private ColorPanel colorDeviationB;
		private ColorPanel colorDeviationA;
		private ColorPanel colorStandardLine;
		/// <summary>
		/// Text boxes for the period and deviation values, kept parseable by the TextChanged,
		/// KeyPress and Leave handlers.
		/// </summary>
		private HRSFX032002TextBox txtDeviationB;
		private HRSFX032002TextBox txtDeviationA;
		private HRSFX032002TextBox txtStandardLine;
		private ComboBox cbxDeviationE;
		private HRSFX032002TextBox txtDeviationE;
		/// <summary>
		/// Per-line on/off checkboxes (cbDeviationX) and fill checkboxes (cbDeviationXFill). The
		/// fills for A and B sit in groupBox1, and the fills for C to H sit in pnAdvanceSetting.
		/// </summary>
		private CustomCheckbox cbDeviationE;
		private ComboBox cbxDeviationD;
		private ComboBox cbxDeviationC;
		private ColorPanel colorDeviationD;
		private ColorPanel colorDeviationC;
		private HRSFX032002TextBox txtDeviationD;
		private HRSFX032002TextBox txtDeviationC;
		private CustomCheckbox cbDeviationD;
		private CustomCheckbox cbDeviationC;
		private CustomCheckbox cbDeviationB;
		private CustomCheckbox cbDeviationA;
		private CustomCheckbox cbStandardLine;
		private CustomCheckbox cbDeviationBFill;
		private CustomCheckbox cbDeviationAFill;
		private ColorPanel colorDeviationE;
		private CustomCheckbox cbDeviationEFill;
		private CustomCheckbox cbDeviationDFill;
		private CustomCheckbox cbDeviationCFill;
		/// <summary>
		/// Shows or hides pnAdvanceSetting through ChkAdvanceSetting_CheckedChanged; its state is
		/// saved as IsDisplayAdvanceSetting.
		/// </summary>
		private CustomCheckbox chkAdvanceSetting;
		/// <summary>
		/// Holds every control for lines C to H and scrolls when its content is taller than its
		/// 143-pixel height.
		/// </summary>
		private Panel pnAdvanceSetting;
		/// <summary>
		/// Holds the SMA and ESMA choice; its Y position is moved whenever the advanced panel is
		/// shown or hidden.
		/// </summary>
		private Panel pnCalcMethod;
		private RadioButton radCalc_ESMA;
		private Label lblCalcMethod;
		private RadioButton radCalc_SMA;
		private CustomCheckbox cbDeviationF;
		private CustomCheckbox cbDeviationG;
		private HRSFX032002TextBox txtDeviationF;
		private HRSFX032002TextBox txtDeviationG;
		private ColorPanel colorDeviationH;
		private ColorPanel colorDeviationF;
		private ComboBox cbxDeviationH;
		private ColorPanel colorDeviationG;
		private HRSFX032002TextBox txtDeviationH;
		private ComboBox cbxDeviationF;
		private CustomCheckbox cbDeviationH;
		private ComboBox cbxDeviationG;
		private CustomCheckbox cbDeviationHFill;
		private CustomCheckbox cbDeviationGFill;
		private CustomCheckbox cbDeviationFFill;
		/// <summary>
		/// Width combos filled with the shared five-item array; each is enabled only while its line
		/// type index is below 3.
		/// </summary>
		private LineWidthCombobox cbbStandardLineWidth;
		private LineWidthCombobox cbbDeviationALineWidth;
		private LineWidthCombobox cbbDeviationBLineWidth;
		private LineWidthCombobox cbbDeviationCLineWidth;
		private LineWidthCombobox cbbDeviationDLineWidth;
		private LineWidthCombobox cbbDeviationELineWidth;
		private LineWidthCombobox cbbDeviationFLineWidth;
		private LineWidthCombobox cbbDeviationGLineWidth;
		private LineWidthCombobox cbbDeviationHLineWidth;

		/// <summary>
		/// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent() {
			this.groupBox1 = new Penguin.Controls.CustomGroupBox();
			this.pnAdvanceSetting = new System.Windows.Forms.Panel();
			this.cbDeviationEFill = new Penguin.Controls.CustomCheckbox();
			this.cbDeviationC = new Penguin.Controls.CustomCheckbox();
			this.cbDeviationD = new Penguin.Controls.CustomCheckbox();
			this.cbDeviationDFill = new Penguin.Controls.CustomCheckbox();
			this.txtDeviationC = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.cbDeviationCFill = new Penguin.Controls.CustomCheckbox();
			this.txtDeviationD = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.colorDeviationE = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.colorDeviationC = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.cbxDeviationE = new System.Windows.Forms.ComboBox();
			this.colorDeviationD = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.txtDeviationE = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.cbxDeviationC = new System.Windows.Forms.ComboBox();
			this.cbDeviationE = new Penguin.Controls.CustomCheckbox();
			this.cbxDeviationD = new System.Windows.Forms.ComboBox();
			this.pnCalcMethod = new System.Windows.Forms.Panel();
			this.radCalc_ESMA = new System.Windows.Forms.RadioButton();
			this.lblCalcMethod = new System.Windows.Forms.Label();
			this.radCalc_SMA = new System.Windows.Forms.RadioButton();
			this.chkAdvanceSetting = new Penguin.Controls.CustomCheckbox();
			this.cbDeviationBFill = new Penguin.Controls.CustomCheckbox();
			this.cbDeviationAFill = new Penguin.Controls.CustomCheckbox();
			this.cbxDeviationB = new System.Windows.Forms.ComboBox();
			this.cbxDeviationA = new System.Windows.Forms.ComboBox();
			this.cbxStandardLine = new System.Windows.Forms.ComboBox();
			this.colorDeviationB = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.colorDeviationA = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.colorStandardLine = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.txtDeviationB = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.txtDeviationA = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.txtStandardLine = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.cbDeviationB = new Penguin.Controls.CustomCheckbox();
			this.cbDeviationA = new Penguin.Controls.CustomCheckbox();
			this.cbStandardLine = new Penguin.Controls.CustomCheckbox();
			this.cbDeviationF = new Penguin.Controls.CustomCheckbox();
			this.cbDeviationG = new Penguin.Controls.CustomCheckbox();
			this.txtDeviationF = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.txtDeviationG = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.colorDeviationH = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.colorDeviationF = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.cbxDeviationH = new System.Windows.Forms.ComboBox();
			this.colorDeviationG = new Penguin.Controls.HRSFX070000.ColorPanel();
			this.txtDeviationH = new Penguin.Controls.Chart.HRSFX032002TextBox();
			this.cbxDeviationF = new System.Windows.Forms.ComboBox();
			this.cbDeviationH = new Penguin.Controls.CustomCheckbox();
			this.cbxDeviationG = new System.Windows.Forms.ComboBox();
			this.cbDeviationHFill = new Penguin.Controls.CustomCheckbox();
			this.cbDeviationGFill = new Penguin.Controls.CustomCheckbox();
			this.cbDeviationFFill = new Penguin.Controls.CustomCheckbox();
			this.cbbStandardLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbDeviationALineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbDeviationBLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbDeviationCLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbDeviationDLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbDeviationELineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbDeviationFLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbDeviationGLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.cbbDeviationHLineWidth = new Penguin.Controls.LineWidthCombobox();
			this.groupBox1.SuspendLayout();
			this.pnAdvanceSetting.SuspendLayout();
			this.pnCalcMethod.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BorderColor = System.Drawing.Color.Black;
			this.groupBox1.BorderSize = 1;
			this.groupBox1.Controls.Add(this.pnAdvanceSetting);
			this.groupBox1.Controls.Add(this.pnCalcMethod);
			this.groupBox1.Controls.Add(this.chkAdvanceSetting);
			this.groupBox1.Controls.Add(this.cbDeviationBFill);
			this.groupBox1.Controls.Add(this.cbDeviationAFill);
			this.groupBox1.Controls.Add(this.cbbDeviationBLineWidth);
			this.groupBox1.Controls.Add(this.cbbDeviationALineWidth);
			this.groupBox1.Controls.Add(this.cbbStandardLineWidth);
			this.groupBox1.Controls.Add(this.cbxDeviationB);
			this.groupBox1.Controls.Add(this.cbxDeviationA);
			this.groupBox1.Controls.Add(this.cbxStandardLine);
			this.groupBox1.Controls.Add(this.colorDeviationB);
			this.groupBox1.Controls.Add(this.colorDeviationA);
			this.groupBox1.Controls.Add(this.colorStandardLine);
			this.groupBox1.Controls.Add(this.txtDeviationB);
			this.groupBox1.Controls.Add(this.txtDeviationA);
			this.groupBox1.Controls.Add(this.txtStandardLine);
			this.groupBox1.Controls.Add(this.cbDeviationB);
			this.groupBox1.Controls.Add(this.cbDeviationA);
			this.groupBox1.Controls.Add(this.cbStandardLine);
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(420, 315);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.Text = "chkEvn";
			this.groupBox1.TextColor = System.Drawing.Color.White;
			// 
			// pnAdvanceSetting
			// 
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationHFill);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationGFill);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationFFill);
			this.pnAdvanceSetting.Controls.Add(this.cbbDeviationHLineWidth);
			this.pnAdvanceSetting.Controls.Add(this.cbbDeviationGLineWidth);
			this.pnAdvanceSetting.Controls.Add(this.cbbDeviationFLineWidth);
			this.pnAdvanceSetting.Controls.Add(this.cbbDeviationELineWidth);
			this.pnAdvanceSetting.Controls.Add(this.cbbDeviationDLineWidth);
			this.pnAdvanceSetting.Controls.Add(this.cbbDeviationCLineWidth);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationF);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationG);
			this.pnAdvanceSetting.Controls.Add(this.txtDeviationF);
			this.pnAdvanceSetting.Controls.Add(this.txtDeviationG);
			this.pnAdvanceSetting.Controls.Add(this.colorDeviationH);
			this.pnAdvanceSetting.Controls.Add(this.colorDeviationF);
			this.pnAdvanceSetting.Controls.Add(this.cbxDeviationH);
			this.pnAdvanceSetting.Controls.Add(this.colorDeviationG);
			this.pnAdvanceSetting.Controls.Add(this.txtDeviationH);
			this.pnAdvanceSetting.Controls.Add(this.cbxDeviationF);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationH);
			this.pnAdvanceSetting.Controls.Add(this.cbxDeviationG);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationEFill);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationC);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationD);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationDFill);
			this.pnAdvanceSetting.Controls.Add(this.txtDeviationC);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationCFill);
			this.pnAdvanceSetting.Controls.Add(this.txtDeviationD);
			this.pnAdvanceSetting.Controls.Add(this.colorDeviationE);
			this.pnAdvanceSetting.Controls.Add(this.colorDeviationC);
			this.pnAdvanceSetting.Controls.Add(this.cbxDeviationE);
			this.pnAdvanceSetting.Controls.Add(this.colorDeviationD);
			this.pnAdvanceSetting.Controls.Add(this.txtDeviationE);
			this.pnAdvanceSetting.Controls.Add(this.cbxDeviationC);
			this.pnAdvanceSetting.Controls.Add(this.cbDeviationE);
			this.pnAdvanceSetting.Controls.Add(this.cbxDeviationD);
			this.pnAdvanceSetting.Location = new System.Drawing.Point(16, 138);
			this.pnAdvanceSetting.Margin = new System.Windows.Forms.Padding(10, 3, 5, 3);
			this.pnAdvanceSetting.Name = "pnAdvanceSetting";
            this.pnAdvanceSetting.Size = new System.Drawing.Size(396, 143);
            this.pnAdvanceSetting.AutoScroll = true;
            this.pnAdvanceSetting.TabIndex = 27;
			// 
			// cbDeviationEFill
			// 
			this.cbDeviationEFill.AutoSize = true;
			this.cbDeviationEFill.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.cbDeviationEFill.Location = new System.Drawing.Point(18, 184);
			this.cbDeviationEFill.Name = "cbDeviationEFill";
			this.cbDeviationEFill.Size = new System.Drawing.Size(116, 21);
			this.cbDeviationEFill.TabIndex = 25;
			this.cbDeviationEFill.Text = "checkBox10";
			this.cbDeviationEFill.UseVisualStyleBackColor = true;
			// 
			// cbDeviationC
			// 
			this.cbDeviationC.AutoSize = true;
			this.cbDeviationC.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationC.Location = new System.Drawing.Point(18, 3);
			this.cbDeviationC.Name = "cbDeviationC";
			this.cbDeviationC.Size = new System.Drawing.Size(98, 21);
			this.cbDeviationC.TabIndex = 13;
			this.cbDeviationC.Text = "checkBox6";
			this.cbDeviationC.UseVisualStyleBackColor = true;
			// 
			// cbDeviationD
			// 
			this.cbDeviationD.AutoSize = true;
			this.cbDeviationD.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationD.Location = new System.Drawing.Point(18, 25);
			this.cbDeviationD.Name = "cbDeviationD";
			this.cbDeviationD.Size = new System.Drawing.Size(99, 21);
			this.cbDeviationD.TabIndex = 16;
			this.cbDeviationD.Text = "checkBox7";
			this.cbDeviationD.UseVisualStyleBackColor = true;
			// 
			// cbDeviationDFill
			// 
			this.cbDeviationDFill.AutoSize = true;
			this.cbDeviationDFill.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.cbDeviationDFill.Location = new System.Drawing.Point(18, 162);
			this.cbDeviationDFill.Name = "cbDeviationDFill";
			this.cbDeviationDFill.Size = new System.Drawing.Size(116, 21);
			this.cbDeviationDFill.TabIndex = 24;
			this.cbDeviationDFill.Text = "checkBox9";
			this.cbDeviationDFill.UseVisualStyleBackColor = true;
			// 
			// txtDeviationC
			// 
			this.txtDeviationC.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDeviationC.Location = new System.Drawing.Point(90, 2);
			this.txtDeviationC.Name = "txtDeviationC";
			this.txtDeviationC.Size = new System.Drawing.Size(70, 22);
			this.txtDeviationC.TabIndex = 14;
			this.txtDeviationC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDeviationC.Click += new System.EventHandler(this.txtDeviation_Click);
			this.txtDeviationC.TextChanged += new System.EventHandler(this.txtDeviation_TextChanged);
			this.txtDeviationC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviation_KeyPress);
			this.txtDeviationC.Leave += new System.EventHandler(this.txtDeviation_Leave);
			// 
			// cbDeviationCFill
			// 
			this.cbDeviationCFill.AutoSize = true;
			this.cbDeviationCFill.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationCFill.Location = new System.Drawing.Point(18, 140);
			this.cbDeviationCFill.Name = "cbDeviationCFill";
			this.cbDeviationCFill.Size = new System.Drawing.Size(115, 21);
			this.cbDeviationCFill.TabIndex = 23;
			this.cbDeviationCFill.Text = "checkBox8";
			this.cbDeviationCFill.UseVisualStyleBackColor = true;
			// 
			// txtDeviationD
			// 
			this.txtDeviationD.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDeviationD.Location = new System.Drawing.Point(90, 25);
			this.txtDeviationD.Name = "txtDeviationD";
			this.txtDeviationD.Size = new System.Drawing.Size(70, 22);
			this.txtDeviationD.TabIndex = 17;
			this.txtDeviationD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDeviationD.Click += new System.EventHandler(this.txtDeviation_Click);
			this.txtDeviationD.TextChanged += new System.EventHandler(this.txtDeviation_TextChanged);
			this.txtDeviationD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviation_KeyPress);
			this.txtDeviationD.Leave += new System.EventHandler(this.txtDeviation_Leave);
			// 
			// colorDeviationE
			// 
			this.colorDeviationE.BackColor = System.Drawing.Color.Black;
			this.colorDeviationE.BorderColor = System.Drawing.Color.Black;
			this.colorDeviationE.IsFullOpen = true;
			this.colorDeviationE.Location = new System.Drawing.Point(166, 48);
			this.colorDeviationE.MaximumSize = new System.Drawing.Size(20, 20);
			this.colorDeviationE.Name = "colorDeviationE";
			this.colorDeviationE.PreventUpdate = false;
			this.colorDeviationE.SelectedColor = System.Drawing.Color.Black;
			this.colorDeviationE.Size = new System.Drawing.Size(18, 18);
			this.colorDeviationE.TabIndex = 22;
			// 
			// colorDeviationC
			// 
			this.colorDeviationC.BackColor = System.Drawing.Color.Black;
			this.colorDeviationC.BorderColor = System.Drawing.Color.Black;
			this.colorDeviationC.IsFullOpen = true;
			this.colorDeviationC.Location = new System.Drawing.Point(166, 3);
			this.colorDeviationC.MaximumSize = new System.Drawing.Size(20, 20);
			this.colorDeviationC.Name = "colorDeviationC";
			this.colorDeviationC.PreventUpdate = false;
			this.colorDeviationC.SelectedColor = System.Drawing.Color.Black;
			this.colorDeviationC.Size = new System.Drawing.Size(18, 18);
			this.colorDeviationC.TabIndex = 12;
			// 
			// cbxDeviationE
			// 
			this.cbxDeviationE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDeviationE.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxDeviationE.FormattingEnabled = true;
			this.cbxDeviationE.IntegralHeight = false;
			this.cbxDeviationE.ItemHeight = 16;
			this.cbxDeviationE.Location = new System.Drawing.Point(190, 48);
			this.cbxDeviationE.Name = "cbxDeviationE";
			this.cbxDeviationE.Size = new System.Drawing.Size(83, 24);
			this.cbxDeviationE.TabIndex = 21;
			// 
			// colorDeviationD
			// 
			this.colorDeviationD.BackColor = System.Drawing.Color.Black;
			this.colorDeviationD.BorderColor = System.Drawing.Color.Black;
			this.colorDeviationD.IsFullOpen = true;
			this.colorDeviationD.Location = new System.Drawing.Point(166, 25);
			this.colorDeviationD.MaximumSize = new System.Drawing.Size(20, 20);
			this.colorDeviationD.Name = "colorDeviationD";
			this.colorDeviationD.PreventUpdate = false;
			this.colorDeviationD.SelectedColor = System.Drawing.Color.Black;
			this.colorDeviationD.Size = new System.Drawing.Size(18, 18);
			this.colorDeviationD.TabIndex = 11;
			// 
			// txtDeviationE
			// 
			this.txtDeviationE.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDeviationE.Location = new System.Drawing.Point(90, 48);
			this.txtDeviationE.Name = "txtDeviationE";
			this.txtDeviationE.Size = new System.Drawing.Size(70, 22);
			this.txtDeviationE.TabIndex = 20;
			this.txtDeviationE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDeviationE.Click += new System.EventHandler(this.txtDeviation_Click);
			this.txtDeviationE.TextChanged += new System.EventHandler(this.txtDeviation_TextChanged);
			this.txtDeviationE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviation_KeyPress);
			this.txtDeviationE.Leave += new System.EventHandler(this.txtDeviation_Leave);
			// 
			// cbxDeviationC
			// 
			this.cbxDeviationC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDeviationC.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxDeviationC.FormattingEnabled = true;
			this.cbxDeviationC.IntegralHeight = false;
			this.cbxDeviationC.ItemHeight = 16;
			this.cbxDeviationC.Location = new System.Drawing.Point(190, 3);
			this.cbxDeviationC.Name = "cbxDeviationC";
			this.cbxDeviationC.Size = new System.Drawing.Size(83, 24);
			this.cbxDeviationC.TabIndex = 15;
			// 
			// cbDeviationE
			// 
			this.cbDeviationE.AutoSize = true;
			this.cbDeviationE.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationE.Location = new System.Drawing.Point(18, 48);
			this.cbDeviationE.Name = "cbDeviationE";
			this.cbDeviationE.Size = new System.Drawing.Size(99, 21);
			this.cbDeviationE.TabIndex = 19;
			this.cbDeviationE.Text = "checkBox8";
			this.cbDeviationE.UseVisualStyleBackColor = true;
			// 
			// cbxDeviationD
			// 
			this.cbxDeviationD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDeviationD.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxDeviationD.FormattingEnabled = true;
			this.cbxDeviationD.IntegralHeight = false;
			this.cbxDeviationD.ItemHeight = 16;
			this.cbxDeviationD.Location = new System.Drawing.Point(190, 25);
			this.cbxDeviationD.Name = "cbxDeviationD";
			this.cbxDeviationD.Size = new System.Drawing.Size(83, 24);
			this.cbxDeviationD.TabIndex = 18;
			// 
			// pnCalcMethod
			// 
			this.pnCalcMethod.Controls.Add(this.radCalc_ESMA);
			this.pnCalcMethod.Controls.Add(this.lblCalcMethod);
			this.pnCalcMethod.Controls.Add(this.radCalc_SMA);
			this.pnCalcMethod.Location = new System.Drawing.Point(3, 287);
			this.pnCalcMethod.Name = "pnCalcMethod";
			this.pnCalcMethod.Size = new System.Drawing.Size(327, 20);
			this.pnCalcMethod.TabIndex = 28;
			// 
			// radCalc_ESMA
			// 
			this.radCalc_ESMA.AutoSize = true;
			this.radCalc_ESMA.Location = new System.Drawing.Point(210, 2);
			this.radCalc_ESMA.Name = "radCalc_ESMA";
			this.radCalc_ESMA.Size = new System.Drawing.Size(110, 21);
			this.radCalc_ESMA.TabIndex = 29;
			this.radCalc_ESMA.TabStop = true;
			this.radCalc_ESMA.Text = "radioButton2";
			this.radCalc_ESMA.UseVisualStyleBackColor = true;
			// 
			// lblCalcMethod
			// 
			this.lblCalcMethod.AutoSize = true;
			this.lblCalcMethod.Location = new System.Drawing.Point(12, 4);
			this.lblCalcMethod.Name = "lblCalcMethod";
			this.lblCalcMethod.Size = new System.Drawing.Size(46, 17);
			this.lblCalcMethod.TabIndex = 30;
			this.lblCalcMethod.Text = "label7";
			// 
			// radCalc_SMA
			// 
			this.radCalc_SMA.AutoSize = true;
			this.radCalc_SMA.Location = new System.Drawing.Point(115, 2);
			this.radCalc_SMA.Name = "radCalc_SMA";
			this.radCalc_SMA.Size = new System.Drawing.Size(110, 21);
			this.radCalc_SMA.TabIndex = 28;
			this.radCalc_SMA.TabStop = true;
			this.radCalc_SMA.Text = "radioButton1";
			this.radCalc_SMA.UseVisualStyleBackColor = true;
            // 
            // chkAdvanceSetting
            // 
            this.chkAdvanceSetting.AutoSize = true;
            this.chkAdvanceSetting.DisableForeColor = System.Drawing.Color.Empty;
            this.chkAdvanceSetting.Location = new System.Drawing.Point(16, 120);
            this.chkAdvanceSetting.Name = "chkAdvanceSetting";
            this.chkAdvanceSetting.Size = new System.Drawing.Size(133, 21);
            this.chkAdvanceSetting.TabIndex = 26;
            this.chkAdvanceSetting.Text = "Advance Setting";
            this.chkAdvanceSetting.UseVisualStyleBackColor = true;
			// 
			// cbDeviationBFill
			// 
			this.cbDeviationBFill.AutoSize = true;
			this.cbDeviationBFill.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.cbDeviationBFill.Location = new System.Drawing.Point(35, 102);
			this.cbDeviationBFill.Name = "cbDeviationBFill";
			this.cbDeviationBFill.Size = new System.Drawing.Size(116, 21);
			this.cbDeviationBFill.TabIndex = 10;
			this.cbDeviationBFill.Text = "checkBox5";
			this.cbDeviationBFill.UseVisualStyleBackColor = true;
			// 
			// cbDeviationAFill
			// 
			this.cbDeviationAFill.AutoSize = true;
			this.cbDeviationAFill.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationAFill.Location = new System.Drawing.Point(35, 80);
			this.cbDeviationAFill.Name = "cbDeviationAFill";
			this.cbDeviationAFill.Size = new System.Drawing.Size(116, 21);
			this.cbDeviationAFill.TabIndex = 9;
			this.cbDeviationAFill.Text = "checkBox4";
			this.cbDeviationAFill.UseVisualStyleBackColor = true;
			// 
			// cbxDeviationB
			// 
			this.cbxDeviationB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDeviationB.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxDeviationB.FormattingEnabled = true;
			this.cbxDeviationB.IntegralHeight = false;
			this.cbxDeviationB.ItemHeight = 16;
			this.cbxDeviationB.Location = new System.Drawing.Point(207, 59);
			this.cbxDeviationB.Name = "cbxDeviationB";
			this.cbxDeviationB.Size = new System.Drawing.Size(83, 24);
			this.cbxDeviationB.TabIndex = 8;
			// 
			// cbxDeviationA
			// 
			this.cbxDeviationA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDeviationA.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxDeviationA.FormattingEnabled = true;
			this.cbxDeviationA.IntegralHeight = false;
			this.cbxDeviationA.ItemHeight = 16;
			this.cbxDeviationA.Location = new System.Drawing.Point(207, 37);
			this.cbxDeviationA.Name = "cbxDeviationA";
			this.cbxDeviationA.Size = new System.Drawing.Size(83, 24);
			this.cbxDeviationA.TabIndex = 5;
			// 
			// cbxStandardLine
			// 
			this.cbxStandardLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxStandardLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxStandardLine.FormattingEnabled = true;
			this.cbxStandardLine.IntegralHeight = false;
			this.cbxStandardLine.ItemHeight = 16;
			this.cbxStandardLine.Location = new System.Drawing.Point(207, 15);
			this.cbxStandardLine.Name = "cbxStandardLine";
			this.cbxStandardLine.Size = new System.Drawing.Size(83, 24);
			this.cbxStandardLine.TabIndex = 2;
			// 
			// colorDeviationB
			// 
			this.colorDeviationB.BackColor = System.Drawing.Color.Black;
			this.colorDeviationB.BorderColor = System.Drawing.Color.Black;
			this.colorDeviationB.IsFullOpen = true;
			this.colorDeviationB.Location = new System.Drawing.Point(183, 59);
			this.colorDeviationB.MaximumSize = new System.Drawing.Size(20, 20);
			this.colorDeviationB.Name = "colorDeviationB";
			this.colorDeviationB.PreventUpdate = false;
			this.colorDeviationB.SelectedColor = System.Drawing.Color.Black;
			this.colorDeviationB.Size = new System.Drawing.Size(18, 18);
			this.colorDeviationB.TabIndex = 2;
			// 
			// colorDeviationA
			// 
			this.colorDeviationA.BackColor = System.Drawing.Color.Black;
			this.colorDeviationA.BorderColor = System.Drawing.Color.Black;
			this.colorDeviationA.IsFullOpen = true;
			this.colorDeviationA.Location = new System.Drawing.Point(183, 37);
			this.colorDeviationA.MaximumSize = new System.Drawing.Size(20, 20);
			this.colorDeviationA.Name = "colorDeviationA";
			this.colorDeviationA.PreventUpdate = false;
			this.colorDeviationA.SelectedColor = System.Drawing.Color.Black;
			this.colorDeviationA.Size = new System.Drawing.Size(18, 18);
			this.colorDeviationA.TabIndex = 2;
			// 
			// colorStandardLine
			// 
			this.colorStandardLine.BackColor = System.Drawing.Color.Black;
			this.colorStandardLine.BorderColor = System.Drawing.Color.Black;
			this.colorStandardLine.IsFullOpen = true;
			this.colorStandardLine.Location = new System.Drawing.Point(183, 15);
			this.colorStandardLine.MaximumSize = new System.Drawing.Size(20, 20);
			this.colorStandardLine.Name = "colorStandardLine";
			this.colorStandardLine.PreventUpdate = false;
			this.colorStandardLine.SelectedColor = System.Drawing.Color.Black;
			this.colorStandardLine.Size = new System.Drawing.Size(18, 18);
			this.colorStandardLine.TabIndex = 2;
			// 
			// txtDeviationB
			// 
			this.txtDeviationB.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDeviationB.Location = new System.Drawing.Point(107, 59);
			this.txtDeviationB.Name = "txtDeviationB";
			this.txtDeviationB.Size = new System.Drawing.Size(70, 22);
			this.txtDeviationB.TabIndex = 7;
			this.txtDeviationB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDeviationB.Click += new System.EventHandler(this.txtDeviation_Click);
			this.txtDeviationB.TextChanged += new System.EventHandler(this.txtDeviation_TextChanged);
			this.txtDeviationB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviationB_KeyPress);
			this.txtDeviationB.Leave += new System.EventHandler(this.txtDeviation_Leave);
			// 
			// txtDeviationA
			// 
			this.txtDeviationA.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDeviationA.Location = new System.Drawing.Point(107, 36);
			this.txtDeviationA.Name = "txtDeviationA";
			this.txtDeviationA.Size = new System.Drawing.Size(70, 22);
			this.txtDeviationA.TabIndex = 4;
			this.txtDeviationA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDeviationA.Click += new System.EventHandler(this.txtDeviation_Click);
			this.txtDeviationA.TextChanged += new System.EventHandler(this.txtDeviation_TextChanged);
			this.txtDeviationA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviationA_KeyPress);
			this.txtDeviationA.Leave += new System.EventHandler(this.txtDeviation_Leave);
			// 
			// txtStandardLine
			// 
			this.txtStandardLine.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtStandardLine.Location = new System.Drawing.Point(107, 13);
			this.txtStandardLine.MaxLength = 3;
			this.txtStandardLine.Name = "txtStandardLine";
			this.txtStandardLine.Size = new System.Drawing.Size(70, 22);
			this.txtStandardLine.TabIndex = 1;
			this.txtStandardLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStandardLine.Click += new System.EventHandler(this.txtStandardLine_Click);
			this.txtStandardLine.TextChanged += new System.EventHandler(this.txtStandardLine_TextChanged);
			this.txtStandardLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStandardLine_KeyPress);
			this.txtStandardLine.Leave += new System.EventHandler(this.txtStandardLine_Leave);
			// 
			// cbDeviationB
			// 
			this.cbDeviationB.AutoSize = true;
			this.cbDeviationB.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationB.Location = new System.Drawing.Point(35, 59);
			this.cbDeviationB.Name = "cbDeviationB";
			this.cbDeviationB.Size = new System.Drawing.Size(99, 21);
			this.cbDeviationB.TabIndex = 6;
			this.cbDeviationB.Text = "checkBox2";
			this.cbDeviationB.UseVisualStyleBackColor = true;
			// 
			// cbDeviationA
			// 
			this.cbDeviationA.AutoSize = true;
			this.cbDeviationA.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationA.Location = new System.Drawing.Point(35, 37);
			this.cbDeviationA.Name = "cbDeviationA";
			this.cbDeviationA.Size = new System.Drawing.Size(99, 21);
			this.cbDeviationA.TabIndex = 3;
			this.cbDeviationA.Text = "checkBox1";
			this.cbDeviationA.UseVisualStyleBackColor = true;
			// 
			// cbStandardLine
			// 
			this.cbStandardLine.AutoSize = true;
			this.cbStandardLine.DisableForeColor = System.Drawing.Color.Empty;
			this.cbStandardLine.Location = new System.Drawing.Point(35, 15);
			this.cbStandardLine.Name = "cbStandardLine";
			this.cbStandardLine.Size = new System.Drawing.Size(112, 21);
			this.cbStandardLine.TabIndex = 0;
			this.cbStandardLine.Text = "checkBox1";
			this.cbStandardLine.UseVisualStyleBackColor = true;
			// 
			// cbDeviationF
			// 
			this.cbDeviationF.AutoSize = true;
			this.cbDeviationF.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationF.Location = new System.Drawing.Point(18, 72);
			this.cbDeviationF.Name = "cbDeviationF";
			this.cbDeviationF.Size = new System.Drawing.Size(95, 21);
			this.cbDeviationF.TabIndex = 28;
			this.cbDeviationF.Text = "checkBox8";
			this.cbDeviationF.UseVisualStyleBackColor = true;
			// 
			// cbDeviationG
			// 
			this.cbDeviationG.AutoSize = true;
			this.cbDeviationG.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationG.Location = new System.Drawing.Point(18, 94);
			this.cbDeviationG.Name = "cbDeviationG";
			this.cbDeviationG.Size = new System.Drawing.Size(99, 21);
			this.cbDeviationG.TabIndex = 31;
			this.cbDeviationG.Text = "checkBox8";
			this.cbDeviationG.UseVisualStyleBackColor = true;
			// 
			// txtDeviationF
			// 
			this.txtDeviationF.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDeviationF.Location = new System.Drawing.Point(90, 71);
			this.txtDeviationF.Name = "txtDeviationF";
			this.txtDeviationF.Size = new System.Drawing.Size(70, 22);
			this.txtDeviationF.TabIndex = 29;
			this.txtDeviationF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDeviationF.Click += new System.EventHandler(this.txtDeviation_Click);
			this.txtDeviationF.TextChanged += new System.EventHandler(this.txtDeviation_TextChanged);
			this.txtDeviationF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviation_KeyPress);
			this.txtDeviationF.Leave += new System.EventHandler(this.txtDeviation_Leave);
			// 
			// txtDeviationG
			// 
			this.txtDeviationG.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDeviationG.Location = new System.Drawing.Point(90, 94);
			this.txtDeviationG.Name = "txtDeviationG";
			this.txtDeviationG.Size = new System.Drawing.Size(70, 22);
			this.txtDeviationG.TabIndex = 32;
			this.txtDeviationG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDeviationG.Click += new System.EventHandler(this.txtDeviation_Click);
			this.txtDeviationG.TextChanged += new System.EventHandler(this.txtDeviation_TextChanged);
			this.txtDeviationG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviation_KeyPress);
			this.txtDeviationG.Leave += new System.EventHandler(this.txtDeviation_Leave);
			// 
			// colorDeviationH
			// 
			this.colorDeviationH.BackColor = System.Drawing.Color.Black;
			this.colorDeviationH.BorderColor = System.Drawing.Color.Black;
			this.colorDeviationH.IsFullOpen = true;
			this.colorDeviationH.Location = new System.Drawing.Point(166, 117);
			this.colorDeviationH.MaximumSize = new System.Drawing.Size(20, 20);
			this.colorDeviationH.Name = "colorDeviationH";
			this.colorDeviationH.PreventUpdate = false;
			this.colorDeviationH.SelectedColor = System.Drawing.Color.Black;
			this.colorDeviationH.Size = new System.Drawing.Size(18, 18);
			this.colorDeviationH.TabIndex = 37;
			// 
			// colorDeviationF
			// 
			this.colorDeviationF.BackColor = System.Drawing.Color.Black;
			this.colorDeviationF.BorderColor = System.Drawing.Color.Black;
			this.colorDeviationF.IsFullOpen = true;
			this.colorDeviationF.Location = new System.Drawing.Point(166, 72);
			this.colorDeviationF.MaximumSize = new System.Drawing.Size(20, 20);
			this.colorDeviationF.Name = "colorDeviationF";
			this.colorDeviationF.PreventUpdate = false;
			this.colorDeviationF.SelectedColor = System.Drawing.Color.Black;
			this.colorDeviationF.Size = new System.Drawing.Size(18, 18);
			this.colorDeviationF.TabIndex = 27;
			// 
			// cbxDeviationH
			// 
			this.cbxDeviationH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDeviationH.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxDeviationH.FormattingEnabled = true;
			this.cbxDeviationH.IntegralHeight = false;
			this.cbxDeviationH.ItemHeight = 16;
			this.cbxDeviationH.Location = new System.Drawing.Point(190, 117);
			this.cbxDeviationH.Name = "cbxDeviationH";
			this.cbxDeviationH.Size = new System.Drawing.Size(83, 24);
			this.cbxDeviationH.TabIndex = 36;
			// 
			// colorDeviationG
			// 
			this.colorDeviationG.BackColor = System.Drawing.Color.Black;
			this.colorDeviationG.BorderColor = System.Drawing.Color.Black;
			this.colorDeviationG.IsFullOpen = true;
			this.colorDeviationG.Location = new System.Drawing.Point(166, 94);
			this.colorDeviationG.MaximumSize = new System.Drawing.Size(20, 20);
			this.colorDeviationG.Name = "colorDeviationG";
			this.colorDeviationG.PreventUpdate = false;
			this.colorDeviationG.SelectedColor = System.Drawing.Color.Black;
			this.colorDeviationG.Size = new System.Drawing.Size(18, 18);
			this.colorDeviationG.TabIndex = 26;
			// 
			// txtDeviationH
			// 
			this.txtDeviationH.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDeviationH.Location = new System.Drawing.Point(90, 117);
			this.txtDeviationH.Name = "txtDeviationH";
			this.txtDeviationH.Size = new System.Drawing.Size(70, 22);
			this.txtDeviationH.TabIndex = 35;
			this.txtDeviationH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDeviationH.Click += new System.EventHandler(this.txtDeviation_Click);
			this.txtDeviationH.TextChanged += new System.EventHandler(this.txtDeviation_TextChanged);
			this.txtDeviationH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviation_KeyPress);
			this.txtDeviationH.Leave += new System.EventHandler(this.txtDeviation_Leave);
			// 
			// cbxDeviationF
			// 
			this.cbxDeviationF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDeviationF.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxDeviationF.FormattingEnabled = true;
			this.cbxDeviationF.IntegralHeight = false;
			this.cbxDeviationF.ItemHeight = 16;
			this.cbxDeviationF.Location = new System.Drawing.Point(190, 72);
			this.cbxDeviationF.Name = "cbxDeviationF";
			this.cbxDeviationF.Size = new System.Drawing.Size(83, 24);
			this.cbxDeviationF.TabIndex = 30;
			// 
			// cbDeviationH
			// 
			this.cbDeviationH.AutoSize = true;
			this.cbDeviationH.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationH.Location = new System.Drawing.Point(18, 117);
			this.cbDeviationH.Name = "cbDeviationH";
			this.cbDeviationH.Size = new System.Drawing.Size(99, 21);
			this.cbDeviationH.TabIndex = 34;
			this.cbDeviationH.Text = "checkBox11";
			this.cbDeviationH.UseVisualStyleBackColor = true;
			// 
			// cbxDeviationG
			// 
			this.cbxDeviationG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDeviationG.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxDeviationG.FormattingEnabled = true;
			this.cbxDeviationG.IntegralHeight = false;
			this.cbxDeviationG.ItemHeight = 16;
			this.cbxDeviationG.Location = new System.Drawing.Point(190, 94);
			this.cbxDeviationG.Name = "cbxDeviationG";
			this.cbxDeviationG.Size = new System.Drawing.Size(83, 24);
			this.cbxDeviationG.TabIndex = 33;
			// 
			// cbDeviationHFill
			// 
			this.cbDeviationHFill.AutoSize = true;
			this.cbDeviationHFill.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.cbDeviationHFill.Location = new System.Drawing.Point(18, 249);
			this.cbDeviationHFill.Name = "cbDeviationHFill";
			this.cbDeviationHFill.Size = new System.Drawing.Size(116, 21);
			this.cbDeviationHFill.TabIndex = 40;
			this.cbDeviationHFill.Text = "checkBox14";
			this.cbDeviationHFill.UseVisualStyleBackColor = true;
			// 
			// cbDeviationGFill
			// 
			this.cbDeviationGFill.AutoSize = true;
			this.cbDeviationGFill.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.cbDeviationGFill.Location = new System.Drawing.Point(18, 227);
			this.cbDeviationGFill.Name = "cbDeviationGFill";
			this.cbDeviationGFill.Size = new System.Drawing.Size(116, 21);
			this.cbDeviationGFill.TabIndex = 39;
			this.cbDeviationGFill.Text = "checkBox13";
			this.cbDeviationGFill.UseVisualStyleBackColor = true;
			// 
			// cbbStandardLineWidth
			// 
			this.cbbStandardLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbStandardLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbStandardLineWidth.DropDownWidth = 83;
			this.cbbStandardLineWidth.FormattingEnabled = true;
			this.cbbStandardLineWidth.Location = new System.Drawing.Point(292, 15);
			this.cbbStandardLineWidth.Name = "cbbStandardLineWidth";
			this.cbbStandardLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbStandardLineWidth.TabIndex = 47;
			// 
			// cbbDeviationALineWidth
			// 
			this.cbbDeviationALineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbDeviationALineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbDeviationALineWidth.DropDownWidth = 83;
			this.cbbDeviationALineWidth.FormattingEnabled = true;
			this.cbbDeviationALineWidth.Location = new System.Drawing.Point(292, 37);
			this.cbbDeviationALineWidth.Name = "cbbDeviationALineWidth";
			this.cbbDeviationALineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbDeviationALineWidth.TabIndex = 47;
			// 
			// cbbDeviationBLineWidth
			// 
			this.cbbDeviationBLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbDeviationBLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbDeviationBLineWidth.DropDownWidth = 83;
			this.cbbDeviationBLineWidth.FormattingEnabled = true;
			this.cbbDeviationBLineWidth.Location = new System.Drawing.Point(292, 59);
			this.cbbDeviationBLineWidth.Name = "cbbDeviationBLineWidth";
			this.cbbDeviationBLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbDeviationBLineWidth.TabIndex = 47;
			// 
			// cbbDeviationCLineWidth
			// 
			this.cbbDeviationCLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbDeviationCLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbDeviationCLineWidth.DropDownWidth = 83;
			this.cbbDeviationCLineWidth.FormattingEnabled = true;
			this.cbbDeviationCLineWidth.Location = new System.Drawing.Point(274, 3);
			this.cbbDeviationCLineWidth.Name = "cbbDeviationCLineWidth";
			this.cbbDeviationCLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbDeviationCLineWidth.TabIndex = 47;
			// 
			// cbbDeviationDLineWidth
			// 
			this.cbbDeviationDLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbDeviationDLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbDeviationDLineWidth.DropDownWidth = 83;
			this.cbbDeviationDLineWidth.FormattingEnabled = true;
			this.cbbDeviationDLineWidth.Location = new System.Drawing.Point(274, 25);
			this.cbbDeviationDLineWidth.Name = "cbbDeviationDLineWidth";
			this.cbbDeviationDLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbDeviationDLineWidth.TabIndex = 47;
			// 
			// cbbDeviationELineWidth
			// 
			this.cbbDeviationELineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbDeviationELineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbDeviationELineWidth.DropDownWidth = 83;
			this.cbbDeviationELineWidth.FormattingEnabled = true;
			this.cbbDeviationELineWidth.Location = new System.Drawing.Point(274, 48);
			this.cbbDeviationELineWidth.Name = "cbbDeviationELineWidth";
			this.cbbDeviationELineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbDeviationELineWidth.TabIndex = 47;
			// 
			// cbbDeviationFLineWidth
			// 
			this.cbbDeviationFLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbDeviationFLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbDeviationFLineWidth.DropDownWidth = 83;
			this.cbbDeviationFLineWidth.FormattingEnabled = true;
			this.cbbDeviationFLineWidth.Location = new System.Drawing.Point(274, 72);
			this.cbbDeviationFLineWidth.Name = "cbbDeviationFLineWidth";
			this.cbbDeviationFLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbDeviationFLineWidth.TabIndex = 47;
			// 
			// cbbDeviationGLineWidth
			// 
			this.cbbDeviationGLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbDeviationGLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbDeviationGLineWidth.DropDownWidth = 83;
			this.cbbDeviationGLineWidth.FormattingEnabled = true;
			this.cbbDeviationGLineWidth.Location = new System.Drawing.Point(274, 94);
			this.cbbDeviationGLineWidth.Name = "cbbDeviationGLineWidth";
			this.cbbDeviationGLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbDeviationGLineWidth.TabIndex = 47;
			// 
			// cbbDeviationHLineWidth
			// 
			this.cbbDeviationHLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbDeviationHLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbDeviationHLineWidth.DropDownWidth = 83;
			this.cbbDeviationHLineWidth.FormattingEnabled = true;
			this.cbbDeviationHLineWidth.Location = new System.Drawing.Point(274, 117);
			this.cbbDeviationHLineWidth.Name = "cbbDeviationHLineWidth";
			this.cbbDeviationHLineWidth.Size = new System.Drawing.Size(83, 21);
			this.cbbDeviationHLineWidth.TabIndex = 47;
			// 
			// cbDeviationFFill
			// 
			this.cbDeviationFFill.AutoSize = true;
			this.cbDeviationFFill.DisableForeColor = System.Drawing.Color.Empty;
			this.cbDeviationFFill.Location = new System.Drawing.Point(18, 205);
			this.cbDeviationFFill.Name = "cbDeviationFFill";
			this.cbDeviationFFill.Size = new System.Drawing.Size(112, 21);
			this.cbDeviationFFill.TabIndex = 38;
			this.cbDeviationFFill.Text = "checkBox12";
			this.cbDeviationFFill.UseVisualStyleBackColor = true;
			// 
			// ChartEnvelope
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.groupBox1);
			this.Name = "ChartEnvelope";
			this.Size = new System.Drawing.Size(420, 320);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
            this.pnAdvanceSetting.ResumeLayout(false);
            this.pnAdvanceSetting.PerformLayout();
			this.pnCalcMethod.ResumeLayout(false);
			this.pnCalcMethod.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
