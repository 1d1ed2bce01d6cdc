/*
 * Builds and drives a settings dialog that hosts many chart-setting panels. Standard overlay
 * panels are created in one method, and indicator panels numbered one to eight are themed and
 * localised alongside them. A hashtable keyed by setting name records which panels have been
 * placed. ReloadObjects recreates the panels and then restyles everything through setupControlsEN.
 * On load, the template tree is filled, the simple moving-average panel is loaded once and shown
 * in panel2, and then a standard chart index or a technical chart name picks the initial selection
 * and the tree's vertical scroll position.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Dialogs;
using ThemeColors = Penguin.AppCode.ThemeManager;


namespace Penguin.Forms
{
	public partial class HRSFX032002 : Penguin.Dialogs.MasterDialog
	{
		#region init & dispose
		/// <summary>
		/// Replaces the registry and all eleven standard setting panels with fresh instances, so
		/// anything loaded into or registered from the previous instances is dropped.
		/// setupControlsEN must run afterwards to theme and localise the new panels, as
		/// ReloadObjects does.
		/// </summary>
		private void InitializeSettingObjects()
		{
			// The registry starts empty here; the load handler adds to it by key and guards
			// against duplicates, because Hashtable.Add throws on an existing key.
			this.arrayObjSetting = new System.Collections.Hashtable();
			this.chartStdSettingExp = new Penguin.Controls.Chart.ChartstdSettingExponentiation();
			this.chartStdSettingSimple = new Penguin.Controls.Chart.ChartstdSettingSimple();
			this.chartStdDisplaySetting = new Penguin.Controls.Chart.ChartstdDisplaySetting();
			this.chartEvelope = new Penguin.Controls.Chart.ChartEnvelope();
			this.chartParabolic = new Penguin.Controls.Chart.ChartParabolic();
			this.chartBollingerBands = new Penguin.Controls.Chart.ChartBollingerBands();
			this.chartIchimokuKinkohyo = new Penguin.Controls.Chart.ChartIchimokuKinkohyo();
			this.chartStdGMMA = new Penguin.Controls.Chart.ChartstdGMMA();
			this.chartSpanModel = new Penguin.Controls.Chart.ChartSpanModel();
			this.chartSuperBollingerBands = new Penguin.Controls.Chart.ChartSuperBollingerBands();
			this.chartHLBand = new Penguin.Controls.Chart.ChartstdHLBand();
		}
		#endregion
		/// <summary>
		/// Strings are looked up per call with the dialog's culture, so one manager serves every
		/// language; a missing key yields null rather than an exception.
		/// </summary>
		System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032002));
		/// <summary>
		/// Template holding the saved settings; its SMASettings property is what fills the simple
		/// panel on the first load.
		/// </summary>
		TemplateSetting cChartTemplateSetting = new TemplateSetting();
		/// <summary>
		/// -1 means no standard chart is requested; any value of zero or more wins over
		/// techChartType in the load handler.
		/// </summary>
		int chartType = -1;
		/// <summary>
		/// Empty means no technical chart is requested; otherwise its text is matched by substring
		/// to choose a scroll position for the tree.
		/// </summary>
		string techChartType = "";
		/// <summary>
		/// Each flag starts true and marks a panel whose settings still need loading from the
		/// template; the load handler clears flagnSimple after the first load, so later loads keep
		/// whatever the panel holds by then.
		/// </summary>
		bool flagnSimple = true;
		bool flagnExponentiation = true;
		bool flagnIchimokuKinkohyo = true;
		bool flagnBollingerBands = true;
		bool flagnParabolic = true;
		bool flagnChartEnvelope = true;
		bool flagnGMMA = true;
		bool flagnSpanModel = true;
		bool flagnSuperBollinger = true;
		bool flagnHLBand = true;
		bool flagnStochastic = true;
		bool flagnRSI = true;
		bool flagnRateOfDeviation = true;
		bool flagnPsychologicalLine = true;
		bool flagnDMI = true;
		bool flagnRCI = true;
		bool flagnROC = true;
		bool flagnMACD = true;
		bool flagnWilliams = true;
		bool flagnUltimateOscillator = true;
		bool flagnHeikinAshi = true;
		bool flagnRVI = true;
		bool flagnStochastic2 = true;
		bool flagnRSI2 = true;
		bool flagnRateOfDeviation2 = true;
		bool flagnPsychologicalLine2 = true;
		bool flagnDMI2 = true;
		bool flagnRCI2 = true;
		bool flagnROC2 = true;
		bool flagnMACD2 = true;
		bool flagnWilliams2 = true;
		bool flagnUltimateOscillator2 = true;
		bool flagnHeikinAshi2 = true;
		bool flagnRVI2 = true;
		bool flagnStochastic3 = true;
		bool flagnRSI3 = true;
		bool flagnRateOfDeviation3 = true;
		bool flagnPsychologicalLine3 = true;
		bool flagnDMI3 = true;
		bool flagnRCI3 = true;
		bool flagnROC3 = true;
		bool flagnMACD3 = true;
		bool flagnWilliams3 = true;
		bool flagnUltimateOscillator3 = true;
		bool flagnHeikinAshi3 = true;
		bool flagnRVI3 = true;
		bool flagnStochastic4 = true;
		bool flagnRSI4 = true;
		bool flagnRateOfDeviation4 = true;
		bool flagnPsychologicalLine4 = true;
		bool flagnDMI4 = true;
		bool flagnRCI4 = true;
		bool flagnROC4 = true;
		bool flagnMACD4 = true;
		bool flagnWilliams4 = true;
		bool flagnUltimateOscillator4 = true;
		bool flagnHeikinAshi4 = true;
		bool flagnRVI4 = true;
		bool flagnStochastic5 = true;
		bool flagnRSI5 = true;
		bool flagnRateOfDeviation5 = true;
		bool flagnPsychologicalLine5 = true;
		bool flagnDMI5 = true;
		bool flagnRCI5 = true;
		bool flagnROC5 = true;
		bool flagnMACD5 = true;
		bool flagnWilliams5 = true;
		bool flagnUltimateOscillator5 = true;
		bool flagnHeikinAshi5 = true;
		bool flagnRVI5 = true;
		bool flagnStochastic6 = true;
		bool flagnRSI6 = true;
		bool flagnRateOfDeviation6 = true;
		bool flagnPsychologicalLine6 = true;
		bool flagnDMI6 = true;
		bool flagnRCI6 = true;
		bool flagnROC6 = true;
		bool flagnMACD6 = true;
		bool flagnWilliams6 = true;
		bool flagnUltimateOscillator6 = true;
		bool flagnHeikinAshi6 = true;
		bool flagnRVI6 = true;
		bool flagnStochastic7 = true;
		bool flagnRSI7 = true;
		bool flagnRateOfDeviation7 = true;
		bool flagnPsychologicalLine7 = true;
		bool flagnDMI7 = true;
		bool flagnRCI7 = true;
		bool flagnROC7 = true;
		bool flagnMACD7 = true;
		bool flagnWilliams7 = true;
		bool flagnUltimateOscillator7 = true;
		bool flagnHeikinAshi7 = true;
		bool flagnRVI7 = true;
		bool flagnStochastic8 = true;
		bool flagnRSI8 = true;
		bool flagnRateOfDeviation8 = true;
		bool flagnPsychologicalLine8 = true;
		bool flagnDMI8 = true;
		bool flagnRCI8 = true;
		bool flagnROC8 = true;
		bool flagnMACD8 = true;
		bool flagnWilliams8 = true;
		bool flagnUltimateOscillator8 = true;
		bool flagnHeikinAshi8 = true;
		bool flagnRVI8 = true;
		/// <summary>
		/// Main constructor: builds the designer controls before storing the event hub and
		/// parameter list, so both are in place for the load handler and later calls.
		/// </summary>
		public HRSFX032002(EventCentral evenCentral, ArrayList paramList)
		{
			// Must run first, since setupControlsEN and the load handler use the panels, buttons
			// and tree created here.
			InitializeComponent();
			this.m_evenHandle = evenCentral;
			this.m_param = paramList;
			// Points the base dialog's setting reference at this instance.
			this.dialogSetting = this;
		}
		/// <summary>
		/// Order matters: setupControlsEN themes and localises the panels created by the two init
		/// calls, so calling it first would style the old instances or fail on ones not yet
		/// created.
		/// </summary>
		public void ReloadObjects()
		{
			InitializeTechnicalCharts();
			InitializeSettingObjects();
			setupControlsEN();
		}
		/// <summary>
		/// Runs only the base constructor. No designer controls, event hub or parameters are set,
		/// so methods that touch panels or buttons cannot be used on an instance made this way.
		/// </summary>
		public HRSFX032002()
			: base()
		{
		}
		/// <summary>
		/// Base styling runs first, then each chart panel receives the current theme and culture.
		/// Lastly the dialog's own backgrounds, captions, tooltip and button focus are set.
		/// </summary>
		protected override void setupControlsEN()
		{
			base.setupControlsEN();

			#region setupcontrolsChart
			// Every panel needs both a theme call here and a language call below; a panel left out
			// of either list keeps its default colours or language.
			chartStdSettingExp.ApplyTheme(_theme);
			chartStdSettingSimple.ApplyTheme(_theme);
			chartEvelope.ApplyTheme(_theme);
			chartParabolic.ApplyTheme(_theme);
			chartBollingerBands.ApplyTheme(_theme);
			chartIchimokuKinkohyo.ApplyTheme(_theme);
			chartStdGMMA.ApplyTheme(_theme);
			chartSpanModel.ApplyTheme(_theme);
			chartSuperBollingerBands.ApplyTheme(_theme);
			chartHLBand.ApplyTheme(_theme);
			chartStdDisplaySetting.ApplyTheme(_theme);
			chartStochastic.ApplyTheme(_theme);
			chartStochastic2.ApplyTheme(_theme);
			chartRelativeStrengthIndex.ApplyTheme(_theme);
			chartRelativeStrengthIndex2.ApplyTheme(_theme);
			chartRateOfDeviation.ApplyTheme(_theme);
			chartRateOfDeviation2.ApplyTheme(_theme);
			chartPsychological.ApplyTheme(_theme);
			chartPsychological2.ApplyTheme(_theme);
			chartDMI.ApplyTheme(_theme);
			chartDMI2.ApplyTheme(_theme);
			chartRCI.ApplyTheme(_theme);
			chartRCI2.ApplyTheme(_theme);
			chartROC.ApplyTheme(_theme);
			chartROC2.ApplyTheme(_theme);
			chartMACD.ApplyTheme(_theme);
			chartMACD2.ApplyTheme(_theme);
			chartWilliam.ApplyTheme(_theme);
			chartWilliam2.ApplyTheme(_theme);
			chartUltimateOscillator.ApplyTheme(_theme);
			chartUltimateOscillator2.ApplyTheme(_theme);
			chartHeikinAshi.ApplyTheme(_theme);
			chartHeikinAshi2.ApplyTheme(_theme);
			chartRVI.ApplyTheme(_theme);
			chartRVI2.ApplyTheme(_theme);
			chartStochastic3.ApplyTheme(_theme);
			chartStochastic4.ApplyTheme(_theme);
			chartRelativeStrengthIndex3.ApplyTheme(_theme);
			chartRelativeStrengthIndex4.ApplyTheme(_theme);
			chartRateOfDeviation3.ApplyTheme(_theme);
			chartRateOfDeviation4.ApplyTheme(_theme);
			chartPsychological3.ApplyTheme(_theme);
			chartPsychological4.ApplyTheme(_theme);
			chartDMI3.ApplyTheme(_theme);
			chartDMI4.ApplyTheme(_theme);
			chartRCI3.ApplyTheme(_theme);
			chartRCI4.ApplyTheme(_theme);
			chartROC3.ApplyTheme(_theme);
			chartROC4.ApplyTheme(_theme);
			chartMACD3.ApplyTheme(_theme);
			chartMACD4.ApplyTheme(_theme);
			chartWilliam3.ApplyTheme(_theme);
			chartWilliam4.ApplyTheme(_theme);
			chartUltimateOscillator3.ApplyTheme(_theme);
			chartUltimateOscillator4.ApplyTheme(_theme);
			chartHeikinAshi3.ApplyTheme(_theme);
			chartHeikinAshi4.ApplyTheme(_theme);
			chartRVI3.ApplyTheme(_theme);
			chartRVI4.ApplyTheme(_theme);
			chartStochastic5.ApplyTheme(_theme);
			chartStochastic6.ApplyTheme(_theme);
			chartRelativeStrengthIndex5.ApplyTheme(_theme);
			chartRelativeStrengthIndex6.ApplyTheme(_theme);
			chartRateOfDeviation5.ApplyTheme(_theme);
			chartRateOfDeviation6.ApplyTheme(_theme);
			chartPsychological5.ApplyTheme(_theme);
			chartPsychological6.ApplyTheme(_theme);
			chartDMI5.ApplyTheme(_theme);
			chartDMI6.ApplyTheme(_theme);
			chartRCI5.ApplyTheme(_theme);
			chartRCI6.ApplyTheme(_theme);
			chartROC5.ApplyTheme(_theme);
			chartROC6.ApplyTheme(_theme);
			chartMACD5.ApplyTheme(_theme);
			chartMACD6.ApplyTheme(_theme);
			chartWilliam5.ApplyTheme(_theme);
			chartWilliam6.ApplyTheme(_theme);
			chartUltimateOscillator5.ApplyTheme(_theme);
			chartUltimateOscillator6.ApplyTheme(_theme);
			chartHeikinAshi5.ApplyTheme(_theme);
			chartHeikinAshi6.ApplyTheme(_theme);
			chartRVI5.ApplyTheme(_theme);
			chartRVI6.ApplyTheme(_theme);
			chartStochastic7.ApplyTheme(_theme);
			chartStochastic8.ApplyTheme(_theme);
			chartRelativeStrengthIndex7.ApplyTheme(_theme);
			chartRelativeStrengthIndex8.ApplyTheme(_theme);
			chartRateOfDeviation7.ApplyTheme(_theme);
			chartRateOfDeviation8.ApplyTheme(_theme);
			chartPsychological7.ApplyTheme(_theme);
			chartPsychological8.ApplyTheme(_theme);
			chartDMI7.ApplyTheme(_theme);
			chartDMI8.ApplyTheme(_theme);
			chartRCI7.ApplyTheme(_theme);
			chartRCI8.ApplyTheme(_theme);
			chartROC7.ApplyTheme(_theme);
			chartROC8.ApplyTheme(_theme);
			chartMACD7.ApplyTheme(_theme);
			chartMACD8.ApplyTheme(_theme);
			chartWilliam7.ApplyTheme(_theme);
			chartWilliam8.ApplyTheme(_theme);
			chartUltimateOscillator7.ApplyTheme(_theme);
			chartUltimateOscillator8.ApplyTheme(_theme);
			chartHeikinAshi7.ApplyTheme(_theme);
			chartHeikinAshi8.ApplyTheme(_theme);
			chartRVI7.ApplyTheme(_theme);
			chartRVI8.ApplyTheme(_theme);
			// Language is applied with the same _culInfo used for the dialog captions below,
			// keeping the panels and the dialog in one culture.
			chartStdSettingExp.ApplyLanguage(_culInfo);
			chartStdSettingSimple.ApplyLanguage(_culInfo);
			chartStdDisplaySetting.ApplyLanguage(_culInfo);
			chartEvelope.ApplyLanguage(_culInfo);
			chartParabolic.ApplyLanguage(_culInfo);
			chartBollingerBands.ApplyLanguage(_culInfo);
			chartIchimokuKinkohyo.ApplyLanguage(_culInfo);
			chartStdGMMA.ApplyLanguage(_culInfo);
			chartSpanModel.ApplyLanguage(_culInfo);
			chartSuperBollingerBands.ApplyLanguage(_culInfo);
			chartHLBand.ApplyLanguage(_culInfo);
			chartStochastic.ApplyLanguage(_culInfo);
			chartStochastic2.ApplyLanguage(_culInfo);
			chartRelativeStrengthIndex.ApplyLanguage(_culInfo);
			chartRelativeStrengthIndex2.ApplyLanguage(_culInfo);
			chartRateOfDeviation.ApplyLanguage(_culInfo);
			chartRateOfDeviation2.ApplyLanguage(_culInfo);
			chartPsychological.ApplyLanguage(_culInfo);
			chartPsychological2.ApplyLanguage(_culInfo);
			chartDMI.ApplyLanguage(_culInfo);
			chartDMI2.ApplyLanguage(_culInfo);
			chartRCI.ApplyLanguage(_culInfo);
			chartRCI2.ApplyLanguage(_culInfo);
			chartROC.ApplyLanguage(_culInfo);
			chartROC2.ApplyLanguage(_culInfo);
			chartMACD.ApplyLanguage(_culInfo);
			chartMACD2.ApplyLanguage(_culInfo);
			chartWilliam.ApplyLanguage(_culInfo);
			chartWilliam2.ApplyLanguage(_culInfo);
			chartUltimateOscillator.ApplyLanguage(_culInfo);
			chartUltimateOscillator2.ApplyLanguage(_culInfo);
			chartHeikinAshi.ApplyLanguage(_culInfo);
			chartHeikinAshi2.ApplyLanguage(_culInfo);
			chartRVI.ApplyLanguage(_culInfo);
			chartRVI2.ApplyLanguage(_culInfo);
			chartStochastic3.ApplyLanguage(_culInfo);
			chartStochastic4.ApplyLanguage(_culInfo);
			chartRelativeStrengthIndex3.ApplyLanguage(_culInfo);
			chartRelativeStrengthIndex4.ApplyLanguage(_culInfo);
			chartRateOfDeviation3.ApplyLanguage(_culInfo);
			chartRateOfDeviation4.ApplyLanguage(_culInfo);
			chartPsychological3.ApplyLanguage(_culInfo);
			chartPsychological4.ApplyLanguage(_culInfo);
			chartDMI3.ApplyLanguage(_culInfo);
			chartDMI4.ApplyLanguage(_culInfo);
			chartRCI3.ApplyLanguage(_culInfo);
			chartRCI4.ApplyLanguage(_culInfo);
			chartROC3.ApplyLanguage(_culInfo);
			chartROC4.ApplyLanguage(_culInfo);
			chartMACD3.ApplyLanguage(_culInfo);
			chartMACD4.ApplyLanguage(_culInfo);
			chartWilliam3.ApplyLanguage(_culInfo);
			chartWilliam4.ApplyLanguage(_culInfo);
			chartUltimateOscillator3.ApplyLanguage(_culInfo);
			chartUltimateOscillator4.ApplyLanguage(_culInfo);
			chartHeikinAshi3.ApplyLanguage(_culInfo);
			chartHeikinAshi4.ApplyLanguage(_culInfo);
			chartRVI3.ApplyLanguage(_culInfo);
			chartRVI4.ApplyLanguage(_culInfo);
			chartStochastic5.ApplyLanguage(_culInfo);
			chartStochastic6.ApplyLanguage(_culInfo);
			chartRelativeStrengthIndex5.ApplyLanguage(_culInfo);
			chartRelativeStrengthIndex6.ApplyLanguage(_culInfo);
			chartRateOfDeviation5.ApplyLanguage(_culInfo);
			chartRateOfDeviation6.ApplyLanguage(_culInfo);
			chartPsychological5.ApplyLanguage(_culInfo);
			chartPsychological6.ApplyLanguage(_culInfo);
			chartDMI5.ApplyLanguage(_culInfo);
			chartDMI6.ApplyLanguage(_culInfo);
			chartRCI5.ApplyLanguage(_culInfo);
			chartRCI6.ApplyLanguage(_culInfo);
			chartROC5.ApplyLanguage(_culInfo);
			chartROC6.ApplyLanguage(_culInfo);
			chartMACD5.ApplyLanguage(_culInfo);
			chartMACD6.ApplyLanguage(_culInfo);
			chartWilliam5.ApplyLanguage(_culInfo);
			chartWilliam6.ApplyLanguage(_culInfo);
			chartUltimateOscillator5.ApplyLanguage(_culInfo);
			chartUltimateOscillator6.ApplyLanguage(_culInfo);
			chartHeikinAshi5.ApplyLanguage(_culInfo);
			chartHeikinAshi6.ApplyLanguage(_culInfo);
			chartRVI5.ApplyLanguage(_culInfo);
			chartRVI6.ApplyLanguage(_culInfo);
			chartStochastic7.ApplyLanguage(_culInfo);
			chartStochastic8.ApplyLanguage(_culInfo);
			chartRelativeStrengthIndex7.ApplyLanguage(_culInfo);
			chartRelativeStrengthIndex8.ApplyLanguage(_culInfo);
			chartRateOfDeviation7.ApplyLanguage(_culInfo);
			chartRateOfDeviation8.ApplyLanguage(_culInfo);
			chartPsychological7.ApplyLanguage(_culInfo);
			chartPsychological8.ApplyLanguage(_culInfo);
			chartDMI7.ApplyLanguage(_culInfo);
			chartDMI8.ApplyLanguage(_culInfo);
			chartRCI7.ApplyLanguage(_culInfo);
			chartRCI8.ApplyLanguage(_culInfo);
			chartROC7.ApplyLanguage(_culInfo);
			chartROC8.ApplyLanguage(_culInfo);
			chartMACD7.ApplyLanguage(_culInfo);
			chartMACD8.ApplyLanguage(_culInfo);
			chartWilliam7.ApplyLanguage(_culInfo);
			chartWilliam8.ApplyLanguage(_culInfo);
			chartUltimateOscillator7.ApplyLanguage(_culInfo);
			chartUltimateOscillator8.ApplyLanguage(_culInfo);
			chartHeikinAshi7.ApplyLanguage(_culInfo);
			chartHeikinAshi8.ApplyLanguage(_culInfo);
			chartRVI7.ApplyLanguage(_culInfo);
			chartRVI8.ApplyLanguage(_culInfo);
			#endregion

			// Theme colours are read afresh from the current theme each time, so re-running this
			// method after a theme switch recolours the dialog and both panels.
			this.BackColor = ThemeColors.Current().DialogBackColor;
			this.panel1.BackColor = ThemeColors.Current().DialogBackColor;
			this.panel2.BackColor = ThemeColors.Current().DialogBackColor;
			// Each caption comes from the resource manager with _culInfo; a key that is missing
			// from the resources gives a null string, and the control then shows no text.
			this.Text = resourceManager.GetString("dialog_Text", _culInfo);
			this.button1.Text = resourceManager.GetString("button1_Text", _culInfo);
			this.button2.Text = resourceManager.GetString("button2_Text", _culInfo);
			this.button3.Text = resourceManager.GetString("button3_Text", _culInfo);
			this.button4.Text = resourceManager.GetString("button4_Text", _culInfo);
			this.chkHideTechCharts.Text = resourceManager.GetString("chkhideChart_Text", _culInfo);
			this.chkHideTechCharts.ForeColor = ThemeColors.Current().DialogForeColor;
			this.lblRootNode.Text = resourceManager.GetString("rootchart_Text", _culInfo);
			this.toolTip1.SetToolTip(this.button4, resourceManager.GetString("toolTipbtnRefresh_ToolTip", _culInfo));
			this.button1.EnableFocus = true;
			this.button2.EnableFocus = true;
			this.button3.EnableFocus = true;
			this.button4.EnableFocus = true;
		}
		/// <summary>
		/// Fills the tree, shows the simple moving-average panel as the default content of panel2,
		/// and resets the panel1 markers. It then displays the data and selects the requested
		/// chart.
		/// </summary>
		private void HRSFX032002_Load(object sender, System.EventArgs e)
		{
			// tooltip
			Tooltip(Workspace.TooltipVisible);
			// Clearing the active control leaves nothing focused when the dialog first appears.
			this.ActiveControl = null;
			#region load template.
			// Load templates
			LoadTreeNodes();
			#endregion

			#region load setting objects.
			// Template values are copied into the simple panel only while the flag is true;
			// clearing it stops a later load from overwriting the panel's current values.
			if (flagnSimple)
			{
				chartStdSettingSimple.loadDataFromObject(cChartTemplateSetting.SMASettings);
				flagnSimple = false;
			}
			#endregion

			// Removing from the last index down keeps the remaining indices valid; counting upward
			// would skip every other control.
			for (int i = this.panel2.Controls.Count - 1; i >= 0; i--)
			{
				this.panel2.Controls.RemoveAt(i);
			}
			this.panel2.Controls.Add(chartStdSettingSimple);
			// The key check keeps repeated loads from throwing, since Hashtable.Add rejects a key
			// that is already present.
			if (!this.arrayObjSetting.ContainsKey("SMA Settings"))
				this.arrayObjSetting.Add("SMA Settings", chartStdSettingSimple);

			// Every control in panel1 gets a Tag of false, replacing whatever marker was stored
			// there before DisplayData runs.
			for (int i = 0; i < this.panel1.Controls.Count; i++)
			{
				this.panel1.Controls[i].Tag = false;
			}
			// Runs after panel2 holds the simple panel and the markers are reset, so the selection
			// below acts on a populated dialog.
			DisplayData();
			// A standard chart index takes precedence. The technical chart name is considered only
			// when chartType is negative, so with chartType 0 and techChartType "RSI", only the
			// standard chart is selected.
			if (chartType >= 0)
			{
				SelectStandardChart(chartType);
			}
			else if (techChartType != "")
			{//显示的是技术指标的附图，则滚动到其所在的位置
				SelectTechChart(techChartType);
				#region 处理滚动条
				// Branches are tested in order by substring, so the first match decides. "RSI2"
				// reaches the RSI branch and scrolls to 39, and a name containing both
				// "Stochastic" and "RSI" takes the Stochastic branch. SetScrollPos with bar value
				// 1 sets the vertical scroll bar of the tree's window, and the last argument asks
				// for a redraw.
				if (techChartType.Contains("Stochastic"))
				{
					//StochasticStd
					SetScrollPos(treeViewRadioBox1.Handle, 1, 25, true);
				}
				else if (techChartType.Contains("RSI"))
				{
					//RSIStd
					SetScrollPos(treeViewRadioBox1.Handle, 1, 39, true);
				}
				else if (techChartType.Contains("Rate of Deviation"))
				{
					//RateOfDeviationStd
					SetScrollPos(treeViewRadioBox1.Handle, 1, 53, true);
				}
				else if (techChartType.Contains("Psychological"))
				{
					//PsychologicalLineStd
					SetScrollPos(treeViewRadioBox1.Handle, 1, 67, true);
				}
				else if (techChartType.Contains("DMI"))
				{
					//DMIStd
					SetScrollPos(treeViewRadioBox1.Handle, 1, 81, true);
				}
				else if (techChartType.Contains("RCI"))
				{
					//RCIStd
					SetScrollPos(treeViewRadioBox1.Handle, 1, 95, true);
				}
				else if (techChartType.Contains("ROC"))
				{
					//ROCStd
					SetScrollPos(treeViewRadioBox1.Handle, 1, 105, true);
				}
				else
				{
					// Any name matching none of the listed substrings, such as one containing
					// "MACD", falls back to position 11.
					SetScrollPos(treeViewRadioBox1.Handle, 1, 11, true);
				}
				#endregion
			}
		}

	}
}
