/*
 * Loads stored indicator settings into a chart-settings editor and commits or reloads them when
 * the dialog is closed. DisplayData checks the first child of panel2 against each chart editor's
 * Name and fills the one that matches from the settings object on cChartTemplateSetting for that
 * editor. It then copies isHideAllTechChart into the hide-all check box. The tree's check event
 * picks an editor through SelectTechChart or SelectStandardChart, and the two button handlers
 * either run DisplayData or run SaveSettings before closing. SelectedChart and SelectedTechChart
 * only record a chosen type in chartType and techChartType.
 */
using System;
using System.Windows.Forms;
using static Penguin.AppCode.Common;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.Dialogs;
using Penguin.Controls.Components;
using Resources = Penguin.Properties.Resources;

namespace Penguin.Forms
{
    public partial class HRSFX032002 : Penguin.Dialogs.MasterDialog
    {
        /// <summary>
        /// Fills only the editor that is panel2's first child at the moment of the call, so the
        /// result depends on which panel was put there beforehand. Each block below is an
        /// independent if with no else. A Name comparison with string == is ordinal and
        /// case-sensitive. Example: if panel2.Controls[0].Name equals chartRCI3.Name, only the
        /// block that loads RCISettings3 runs, and every other comparison is false. If panel2 has
        /// no children, none of the blocks runs, but the hide-all check box is still set at the
        /// end.
        /// </summary>
        public void DisplayData()
        {
            // The Count > 0 test must stay ahead of Controls[0] in every block. Without it, an
            // empty panel2 would make the indexer throw ArgumentOutOfRangeException before any
            // comparison could be made.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStdSettingSimple.Name)
            {
                // The standard editors at the top map one to one onto single settings objects,
                // such as the SMA editor to SMASettings and the EMA editor to EMASettings. They
                // have no numbered variants.
                chartStdSettingSimple.loadDataFromObject(cChartTemplateSetting.SMASettings);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStdSettingExp.Name)
            {
                chartStdSettingExp.loadDataFromObject(cChartTemplateSetting.EMASettings);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartIchimokuKinkohyo.Name)
            {
                chartIchimokuKinkohyo.loadDataFromObject(cChartTemplateSetting.IchimokuSettings);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartBollingerBands.Name)
            {
                chartBollingerBands.loadDataFromObject(cChartTemplateSetting.BollingerSettings);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartParabolic.Name)
            {
                chartParabolic.loadDataFromObject(cChartTemplateSetting.ParabolicSettings);
            }

            // The editor field is named chartEvelope and the settings EnvelopeSettings; the two
            // spellings differ. The match goes only by the control's Name, so the field name
            // itself does not affect which panel is found.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartEvelope.Name)
            {
                chartEvelope.loadDataFromObject(cChartTemplateSetting.EnvelopeSettings);
            }

            // The GMMA editor reads the property spelled GMMASEttings. Renaming either side must
            // keep the two in step, or this block will not compile.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStdGMMA.Name)
            {
                chartStdGMMA.loadDataFromObject(cChartTemplateSetting.GMMASEttings);
            }

            // The SpanModel, SuperBollinger and HLBand editors expose LoadDataFromObject with a
            // capital L, while the other editors use loadDataFromObject. Folding these blocks into
            // a shared call or an interface has to account for both method names.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartSpanModel.Name)
            {
                chartSpanModel.LoadDataFromObject(cChartTemplateSetting.SpanModelSettings);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartSuperBollingerBands.Name)
            {
                chartSuperBollingerBands.LoadDataFromObject(cChartTemplateSetting.SuperBollingerSettings);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartHLBand.Name)
            {
                chartHLBand.LoadDataFromObject(cChartTemplateSetting.HLBandSettings);
            }

            // The oscillator editors come in eight numbered sets that all follow one pattern. The
            // unsuffixed control, such as chartStochastic, takes the settings ending in 1, and the
            // control ending in 2 takes the settings ending in 2. The property spelling Stochatics
            // is used as it stands.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStochastic.Name)
            {
                chartStochastic.loadDataFromObject(cChartTemplateSetting.StochaticsSettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStochastic2.Name)
            {
                chartStochastic2.loadDataFromObject(cChartTemplateSetting.StochaticsSettings2);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRelativeStrengthIndex.Name)
            {
                chartRelativeStrengthIndex.loadDataFromObject(cChartTemplateSetting.RSISettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRelativeStrengthIndex2.Name)
            {
                chartRelativeStrengthIndex2.loadDataFromObject(cChartTemplateSetting.RSISettings2);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRateOfDeviation.Name)
            {
                chartRateOfDeviation.loadDataFromObject(cChartTemplateSetting.RODSettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRateOfDeviation2.Name)
            {
                chartRateOfDeviation2.loadDataFromObject(cChartTemplateSetting.RODSettings2);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartPsychological.Name)
            {
                chartPsychological.loadDataFromObject(cChartTemplateSetting.PCISettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartPsychological2.Name)
            {
                chartPsychological2.loadDataFromObject(cChartTemplateSetting.PCISettings2);
            }

            // Each indicator repeats the same pairing. For DMI, chartDMI loads DMISettings1 and
            // chartDMI2 loads DMISettings2. A new indicator needs both of its blocks added here,
            // one for each numbered instance.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartDMI.Name)
            {
                chartDMI.loadDataFromObject(cChartTemplateSetting.DMISettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartDMI2.Name)
            {
                chartDMI2.loadDataFromObject(cChartTemplateSetting.DMISettings2);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRCI.Name)
            {
                chartRCI.loadDataFromObject(cChartTemplateSetting.RCISettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRCI2.Name)
            {
                chartRCI2.loadDataFromObject(cChartTemplateSetting.RCISettings2);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartROC.Name)
            {
                chartROC.loadDataFromObject(cChartTemplateSetting.ROCSettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartROC2.Name)
            {
                chartROC2.loadDataFromObject(cChartTemplateSetting.ROCSettings2);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartMACD.Name)
            {
                chartMACD.loadDataFromObject(cChartTemplateSetting.MACDSettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartMACD2.Name)
            {
                chartMACD2.loadDataFromObject(cChartTemplateSetting.MACDSettings2);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartWilliam.Name)
            {
                chartWilliam.loadDataFromObject(cChartTemplateSetting.WilliamSettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartWilliam2.Name)
            {
                chartWilliam2.loadDataFromObject(cChartTemplateSetting.WilliamSettings2);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartUltimateOscillator.Name)
            {
                chartUltimateOscillator.loadDataFromObject(cChartTemplateSetting.UltimateSettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartUltimateOscillator2.Name)
            {
                chartUltimateOscillator2.loadDataFromObject(cChartTemplateSetting.UltimateSettings2);
            }

            // The HeikinAshi editors read the HeikinTechSettings properties rather than settings
            // named after the control. The numbering still lines up, with the unsuffixed control
            // loading HeikinTechSettings1 and chartHeikinAshi2 loading HeikinTechSettings2.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartHeikinAshi.Name)
            {
                chartHeikinAshi.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartHeikinAshi2.Name)
            {
                chartHeikinAshi2.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings2);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRVI.Name)
            {
                chartRVI.loadDataFromObject(cChartTemplateSetting.RVISettings1);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRVI2.Name)
            {
                chartRVI2.loadDataFromObject(cChartTemplateSetting.RVISettings2);
            }

            // The third and fourth instances of each oscillator start here. Their suffix matches
            // the settings number directly, so chartStochastic3 loads StochaticsSettings3 and
            // chartStochastic4 loads StochaticsSettings4. The indicators come in the same order as
            // in the first set.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStochastic3.Name)
            {
                chartStochastic3.loadDataFromObject(cChartTemplateSetting.StochaticsSettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStochastic4.Name)
            {
                chartStochastic4.loadDataFromObject(cChartTemplateSetting.StochaticsSettings4);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRelativeStrengthIndex3.Name)
            {
                chartRelativeStrengthIndex3.loadDataFromObject(cChartTemplateSetting.RSISettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRelativeStrengthIndex4.Name)
            {
                chartRelativeStrengthIndex4.loadDataFromObject(cChartTemplateSetting.RSISettings4);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRateOfDeviation3.Name)
            {
                chartRateOfDeviation3.loadDataFromObject(cChartTemplateSetting.RODSettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRateOfDeviation4.Name)
            {
                chartRateOfDeviation4.loadDataFromObject(cChartTemplateSetting.RODSettings4);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartPsychological3.Name)
            {
                chartPsychological3.loadDataFromObject(cChartTemplateSetting.PCISettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartPsychological4.Name)
            {
                chartPsychological4.loadDataFromObject(cChartTemplateSetting.PCISettings4);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartDMI3.Name)
            {
                chartDMI3.loadDataFromObject(cChartTemplateSetting.DMISettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartDMI4.Name)
            {
                chartDMI4.loadDataFromObject(cChartTemplateSetting.DMISettings4);
            }
            // The RCI pair follows on with no blank line, but it is still a separate if. It runs
            // only when the shown panel is chartRCI3 or chartRCI4.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRCI3.Name)
            {
                chartRCI3.loadDataFromObject(cChartTemplateSetting.RCISettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRCI4.Name)
            {
                chartRCI4.loadDataFromObject(cChartTemplateSetting.RCISettings4);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartROC3.Name)
            {
                chartROC3.loadDataFromObject(cChartTemplateSetting.ROCSettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartROC4.Name)
            {
                chartROC4.loadDataFromObject(cChartTemplateSetting.ROCSettings4);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartMACD3.Name)
            {
                chartMACD3.loadDataFromObject(cChartTemplateSetting.MACDSettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartMACD4.Name)
            {
                chartMACD4.loadDataFromObject(cChartTemplateSetting.MACDSettings4);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartWilliam3.Name)
            {
                chartWilliam3.loadDataFromObject(cChartTemplateSetting.WilliamSettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartWilliam4.Name)
            {
                chartWilliam4.loadDataFromObject(cChartTemplateSetting.WilliamSettings4);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartUltimateOscillator3.Name)
            {
                chartUltimateOscillator3.loadDataFromObject(cChartTemplateSetting.UltimateSettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartUltimateOscillator4.Name)
            {
                chartUltimateOscillator4.loadDataFromObject(cChartTemplateSetting.UltimateSettings4);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartHeikinAshi3.Name)
            {
                chartHeikinAshi3.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartHeikinAshi4.Name)
            {
                chartHeikinAshi4.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings4);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRVI3.Name)
            {
                chartRVI3.loadDataFromObject(cChartTemplateSetting.RVISettings3);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRVI4.Name)
            {
                chartRVI4.loadDataFromObject(cChartTemplateSetting.RVISettings4);
            }

            // The fifth and sixth instances repeat the same indicator order with settings numbers
            // 5 and 6. If a numbered editor is added or removed, its block and its settings
            // property must be changed here together.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStochastic5.Name)
            {
                chartStochastic5.loadDataFromObject(cChartTemplateSetting.StochaticsSettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStochastic6.Name)
            {
                chartStochastic6.loadDataFromObject(cChartTemplateSetting.StochaticsSettings6);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRelativeStrengthIndex5.Name)
            {
                chartRelativeStrengthIndex5.loadDataFromObject(cChartTemplateSetting.RSISettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRelativeStrengthIndex6.Name)
            {
                chartRelativeStrengthIndex6.loadDataFromObject(cChartTemplateSetting.RSISettings6);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRateOfDeviation5.Name)
            {
                chartRateOfDeviation5.loadDataFromObject(cChartTemplateSetting.RODSettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRateOfDeviation6.Name)
            {
                chartRateOfDeviation6.loadDataFromObject(cChartTemplateSetting.RODSettings6);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartPsychological5.Name)
            {
                chartPsychological5.loadDataFromObject(cChartTemplateSetting.PCISettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartPsychological6.Name)
            {
                chartPsychological6.loadDataFromObject(cChartTemplateSetting.PCISettings6);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartDMI5.Name)
            {
                chartDMI5.loadDataFromObject(cChartTemplateSetting.DMISettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartDMI6.Name)
            {
                chartDMI6.loadDataFromObject(cChartTemplateSetting.DMISettings6);
            }
            // As in the earlier sets, the RCI blocks follow the DMI ones directly and are matched
            // the same way.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRCI5.Name)
            {
                chartRCI5.loadDataFromObject(cChartTemplateSetting.RCISettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRCI6.Name)
            {
                chartRCI6.loadDataFromObject(cChartTemplateSetting.RCISettings6);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartROC5.Name)
            {
                chartROC5.loadDataFromObject(cChartTemplateSetting.ROCSettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartROC6.Name)
            {
                chartROC6.loadDataFromObject(cChartTemplateSetting.ROCSettings6);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartMACD5.Name)
            {
                chartMACD5.loadDataFromObject(cChartTemplateSetting.MACDSettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartMACD6.Name)
            {
                chartMACD6.loadDataFromObject(cChartTemplateSetting.MACDSettings6);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartWilliam5.Name)
            {
                chartWilliam5.loadDataFromObject(cChartTemplateSetting.WilliamSettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartWilliam6.Name)
            {
                chartWilliam6.loadDataFromObject(cChartTemplateSetting.WilliamSettings6);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartUltimateOscillator5.Name)
            {
                chartUltimateOscillator5.loadDataFromObject(cChartTemplateSetting.UltimateSettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartUltimateOscillator6.Name)
            {
                chartUltimateOscillator6.loadDataFromObject(cChartTemplateSetting.UltimateSettings6);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartHeikinAshi5.Name)
            {
                chartHeikinAshi5.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartHeikinAshi6.Name)
            {
                chartHeikinAshi6.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings6);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRVI5.Name)
            {
                chartRVI5.loadDataFromObject(cChartTemplateSetting.RVISettings5);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRVI6.Name)
            {
                chartRVI6.loadDataFromObject(cChartTemplateSetting.RVISettings6);
            }


            // The seventh and eighth instances complete the sets, using settings numbers 7 and 8.
            // After these blocks there is no fallback, so a panel whose Name matches none of these
            // controls gets no data loaded.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStochastic7.Name)
            {
                chartStochastic7.loadDataFromObject(cChartTemplateSetting.StochaticsSettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartStochastic8.Name)
            {
                chartStochastic8.loadDataFromObject(cChartTemplateSetting.StochaticsSettings8);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRelativeStrengthIndex7.Name)
            {
                chartRelativeStrengthIndex7.loadDataFromObject(cChartTemplateSetting.RSISettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRelativeStrengthIndex8.Name)
            {
                chartRelativeStrengthIndex8.loadDataFromObject(cChartTemplateSetting.RSISettings8);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRateOfDeviation7.Name)
            {
                chartRateOfDeviation7.loadDataFromObject(cChartTemplateSetting.RODSettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRateOfDeviation8.Name)
            {
                chartRateOfDeviation8.loadDataFromObject(cChartTemplateSetting.RODSettings8);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartPsychological7.Name)
            {
                chartPsychological7.loadDataFromObject(cChartTemplateSetting.PCISettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartPsychological8.Name)
            {
                chartPsychological8.loadDataFromObject(cChartTemplateSetting.PCISettings8);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartDMI7.Name)
            {
                chartDMI7.loadDataFromObject(cChartTemplateSetting.DMISettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartDMI8.Name)
            {
                chartDMI8.loadDataFromObject(cChartTemplateSetting.DMISettings8);
            }
            // As in the earlier sets, the RCI blocks follow the DMI ones directly and are matched
            // the same way.
            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRCI7.Name)
            {
                chartRCI7.loadDataFromObject(cChartTemplateSetting.RCISettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRCI8.Name)
            {
                chartRCI8.loadDataFromObject(cChartTemplateSetting.RCISettings8);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartROC7.Name)
            {
                chartROC7.loadDataFromObject(cChartTemplateSetting.ROCSettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartROC8.Name)
            {
                chartROC8.loadDataFromObject(cChartTemplateSetting.ROCSettings8);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartMACD7.Name)
            {
                chartMACD7.loadDataFromObject(cChartTemplateSetting.MACDSettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartMACD8.Name)
            {
                chartMACD8.loadDataFromObject(cChartTemplateSetting.MACDSettings8);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartWilliam7.Name)
            {
                chartWilliam7.loadDataFromObject(cChartTemplateSetting.WilliamSettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartWilliam8.Name)
            {
                chartWilliam8.loadDataFromObject(cChartTemplateSetting.WilliamSettings8);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartUltimateOscillator7.Name)
            {
                chartUltimateOscillator7.loadDataFromObject(cChartTemplateSetting.UltimateSettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartUltimateOscillator8.Name)
            {
                chartUltimateOscillator8.loadDataFromObject(cChartTemplateSetting.UltimateSettings8);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartHeikinAshi7.Name)
            {
                chartHeikinAshi7.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartHeikinAshi8.Name)
            {
                chartHeikinAshi8.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings8);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRVI7.Name)
            {
                chartRVI7.loadDataFromObject(cChartTemplateSetting.RVISettings7);
            }

            if (panel2.Controls.Count > 0 && panel2.Controls[0].Name == chartRVI8.Name)
            {
                chartRVI8.loadDataFromObject(cChartTemplateSetting.RVISettings8);
            }


            // This runs on every call, even when panel2 is empty or no editor matched. In
            // WinForms, assigning Checked raises CheckedChanged when the value actually changes,
            // so any handler on that event runs here too.
            chkHideTechCharts.Checked = isHideAllTechChart;
        }

        /// <summary>
        /// This handler does not call SaveSettings, so nothing edited in the panel is written to
        /// the settings by this path.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Loads the stored values back into the editor currently shown in panel2, using the
            // same Name matching as at any other DisplayData call, before the form closes.
            DisplayData();
            // Close comes last, so DisplayData still runs against the form's existing controls.
            Close();
        }

        /// <summary>
        /// This handler writes the settings first and then closes the form, in that order.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // SaveSettings runs while the form and its controls are still open. Moving it after
            // Close could make it read from a form that has already been disposed, which happens
            // when a modeless form is closed in WinForms.
            SaveSettings();
            // Reached only after SaveSettings returns. If SaveSettings throws, the form stays
            // open.
            Close();
        }

        /// <summary>
        /// Switches the shown panel when a tree item is checked. Radio-button group nodes lead to a
        /// technical chart chosen by the selected item's Name, the standard group's check boxes to
        /// the standard chart of their index, any other node to the technical chart of its Name.
        /// </summary>
        private void treeViewRadioBox1_ItemChecked(object sender, TreeViewEventArgs e)
        {
            // Shown at the start of every check event, before any panel is chosen. It appears even
            // when the node's name leads to no panel.
            button4.Show();

            if (e.Node is TreeNodeRadioButtonGroup)
            {
                // For a radio-button group node, the group's currently selected item decides the
                // chart, not the group node itself. The group must have a selected item here, or
                // the SelectedItem.Name dereference throws.
                SelectTechChart((e.Node as TreeNodeRadioButtonGroup).SelectedItem.Name);
            }
            else if (e.Node.Parent == nodeGroupStandard)
            {
                // A price-chart indicator's check box: its panel is the one of the same index
                // (SelectStandardChart's cases follow the order of the standard group's nodes).
                SelectStandardChart(e.Node.Index);
            }
            else
            {
                // Any other node goes by its name to the technical chart panels; a name of no
                // panel changes nothing except showing button4.
                SelectTechChart(e.Node.Name);
            }
        }

        /// <summary>
        /// Stores the given type and nothing else. No panel is switched and no data is loaded, so
        /// any code that depends on chartType has to read it afterwards.
        /// </summary>
        public void SelectedChart(int type)
        {
            // The value is kept as given, with no range check, so any int is accepted.
            chartType = type;
        }

        /// <summary>
        /// Like SelectedChart, this only records the value. Selecting an editor and filling it are
        /// done elsewhere, through SelectTechChart and DisplayData.
        /// </summary>
        public void SelectedTechChart(string nodeName)
        {
            // The node name is stored unchanged, including null or an empty string, for later code
            // that reads techChartType.
            techChartType = nodeName;
        }
    }
}
