/*
 * Copies the values held by each indicator settings member of HRSFX032002 into the matching object
 * on cChartTemplateSetting. It then packs those objects into a fixed-order ArrayList and passes
 * that list to m_evenHandle.FireEventLast. A member is read only when arrayObjSetting contains the
 * key that js.bta returns for that block's number; otherwise its settings object keeps what it
 * held before. For every copied object, saveDataToObject writes first and transferData then runs
 * on that same object. The list is rebuilt on every call and holds all objects, copied or not,
 * plus null placeholders and the hide-all-charts flag, so each entry is identified by its position
 * rather than by the order of the copy blocks.
 */
using Microsoft.Win32;
using Penguin.Dialogs;
using System.Collections;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public partial class HRSFX032002 : MasterDialog
    {
        /// <summary>
        /// Runs in three phases: it records the checkbox state, runs up to ninety-one guarded copy
        /// blocks, and then builds and fires the event list. The copy blocks run in a different
        /// order from the list, so changing the order of the blocks does not move any list entry.
        /// The blocks do not depend on each other, because each one writes only its own settings
        /// object.
        /// </summary>
        private void SaveSettings()
        {
            // Records the checkbox state before any copy block runs; the same field is read again
            // just before it goes into the event list.
            isHideAllTechChart = this.chkHideTechCharts.Checked;
            // SMA block: when the key is present, chartStdSettingSimple writes into SMASettings,
            // which later sits at index 2 of the event list. When the key is absent, SMASettings
            // keeps its earlier contents.
            if (this.arrayObjSetting.ContainsKey(js.bta(97639)))
            {
                this.chartStdSettingSimple.saveDataToObject(this.cChartTemplateSetting.SMASettings);
                // Comes after saveDataToObject, so it works on the values just written; the same
                // object is both the receiver and the argument. Every later block keeps this
                // save-then-transfer order.
                this.cChartTemplateSetting.SMASettings.transferData(this.cChartTemplateSetting.SMASettings);
            }

            // EMA block: chartStdSettingExp writes into EMASettings, which is placed at index 3 of
            // the event list.
            if (this.arrayObjSetting.ContainsKey(js.bta(97587)))
            {
                this.chartStdSettingExp.saveDataToObject(this.cChartTemplateSetting.EMASettings);
                this.cChartTemplateSetting.EMASettings.transferData(this.cChartTemplateSetting.EMASettings);
            }

            // Envelope block: chartEvelope writes into EnvelopeSettings. It is copied third but
            // goes into the list at index 7, after the Ichimoku, Bollinger and Parabolic entries.
            if (this.arrayObjSetting.ContainsKey(js.bta(97544)))
            {
                this.chartEvelope.saveDataToObject(this.cChartTemplateSetting.EnvelopeSettings);
                this.cChartTemplateSetting.EnvelopeSettings.transferData(this.cChartTemplateSetting.EnvelopeSettings);
            }

            // Parabolic block: chartParabolic writes into ParabolicSettings, which ends up at
            // index 6 of the event list.
            if (this.arrayObjSetting.ContainsKey(js.bta(97783)))
            {
                this.chartParabolic.saveDataToObject(this.cChartTemplateSetting.ParabolicSettings);
                this.cChartTemplateSetting.ParabolicSettings.transferData(this.cChartTemplateSetting.ParabolicSettings);
            }

            // Bollinger block: chartBollingerBands writes into BollingerSettings, which is placed
            // at index 5.
            if (this.arrayObjSetting.ContainsKey(js.bta(97751)))
            {
                this.chartBollingerBands.saveDataToObject(this.cChartTemplateSetting.BollingerSettings);
                this.cChartTemplateSetting.BollingerSettings.transferData(this.cChartTemplateSetting.BollingerSettings);
            }

            // Ichimoku block: chartIchimokuKinkohyo writes into IchimokuSettings. It is copied
            // sixth but listed at index 4, just after EMA.
            if (this.arrayObjSetting.ContainsKey(js.bta(97735)))
            {
                this.chartIchimokuKinkohyo.saveDataToObject(this.cChartTemplateSetting.IchimokuSettings);
                this.cChartTemplateSetting.IchimokuSettings.transferData(this.cChartTemplateSetting.IchimokuSettings);
            }

            // GMMA block: chartStdGMMA writes into GMMASEttings, which goes to index 33, between
            // the second RVI entry and the third Stochastic group.
            if (this.arrayObjSetting.ContainsKey(js.bta(97721)))
            {
                this.chartStdGMMA.saveDataToObject(this.cChartTemplateSetting.GMMASEttings);
                this.cChartTemplateSetting.GMMASEttings.transferData(this.cChartTemplateSetting.GMMASEttings);
            }

            // SpanModel block: this type's methods are spelled SaveDataToObject and TransferData
            // with capitals, so a copy of the lowercase pattern will not compile here.
            // SpanModelSettings goes to index 106.
            if (this.arrayObjSetting.ContainsKey(js.bta(97727)))
            {
                this.chartSpanModel.SaveDataToObject(this.cChartTemplateSetting.SpanModelSettings);
                this.cChartTemplateSetting.SpanModelSettings.TransferData(this.cChartTemplateSetting.SpanModelSettings);
            }

            // SuperBollinger block: it also uses the capitalised method pair.
            // SuperBollingerSettings goes to index 107, directly after SpanModelSettings.
            if (this.arrayObjSetting.ContainsKey(js.bta(97706)))
            {
                this.chartSuperBollingerBands.SaveDataToObject(this.cChartTemplateSetting.SuperBollingerSettings);
                this.cChartTemplateSetting.SuperBollingerSettings.TransferData(this.cChartTemplateSetting.SuperBollingerSettings);
            }

            // HLBand block: it mixes lowercase saveDataToObject with capitalised TransferData.
            // HLBandSettings is listed at index 109, after the boolean flag.
            if (this.arrayObjSetting.ContainsKey(js.bta(97400)))
            {
                this.chartHLBand.saveDataToObject(this.cChartTemplateSetting.HLBandSettings);
                this.cChartTemplateSetting.HLBandSettings.TransferData(this.cChartTemplateSetting.HLBandSettings);
            }

            // The numbered indicators start here and come in pairs, set 1 before set 2. Stochastic
            // set 1 writes into StochaticsSettings1, which is at index 8, the first slot of the
            // set-1 group.
            if (this.arrayObjSetting.ContainsKey(js.bta(97360)))
            {
                this.chartStochastic.saveDataToObject(this.cChartTemplateSetting.StochaticsSettings1);
                this.cChartTemplateSetting.StochaticsSettings1.transferData(this.cChartTemplateSetting.StochaticsSettings1);
            }

            // Stochastic set 2 writes into StochaticsSettings2 at index 19, the first slot of the
            // set-2 group. Each set-2 index is its set-1 index plus 11.
            if (this.arrayObjSetting.ContainsKey(js.bta(97374)))
            {
                this.chartStochastic2.saveDataToObject(this.cChartTemplateSetting.StochaticsSettings2);
                this.cChartTemplateSetting.StochaticsSettings2.transferData(this.cChartTemplateSetting.StochaticsSettings2);
            }

            // RSI set 1 goes into RSISettings1 at index 9.
            if (this.arrayObjSetting.ContainsKey(js.bta(94448)))
            {
                this.chartRelativeStrengthIndex.saveDataToObject(this.cChartTemplateSetting.RSISettings1);
                this.cChartTemplateSetting.RSISettings1.transferData(this.cChartTemplateSetting.RSISettings1);
            }

            // RSI set 2 goes into RSISettings2 at index 20, which is 9 plus 11.
            if (this.arrayObjSetting.ContainsKey(js.bta(94440)))
            {
                this.chartRelativeStrengthIndex2.saveDataToObject(this.cChartTemplateSetting.RSISettings2);
                this.cChartTemplateSetting.RSISettings2.transferData(this.cChartTemplateSetting.RSISettings2);
            }

            // Rate-of-deviation set 1 goes into RODSettings1 at index 10.
            if (this.arrayObjSetting.ContainsKey(js.bta(96096)))
            {
                this.chartRateOfDeviation.saveDataToObject(this.cChartTemplateSetting.RODSettings1);
                this.cChartTemplateSetting.RODSettings1.transferData(this.cChartTemplateSetting.RODSettings1);
            }

            // Rate-of-deviation set 2 goes into RODSettings2 at index 21.
            if (this.arrayObjSetting.ContainsKey(js.bta(95411)))
            {
                this.chartRateOfDeviation2.saveDataToObject(this.cChartTemplateSetting.RODSettings2);
                this.cChartTemplateSetting.RODSettings2.transferData(this.cChartTemplateSetting.RODSettings2);
            }

            // Psychological set 1 goes into PCISettings1 at index 11.
            if (this.arrayObjSetting.ContainsKey(js.bta(95381)))
            {
                this.chartPsychological.saveDataToObject(this.cChartTemplateSetting.PCISettings1);
                this.cChartTemplateSetting.PCISettings1.transferData(this.cChartTemplateSetting.PCISettings1);
            }

            // Psychological set 2 goes into PCISettings2 at index 22.
            if (this.arrayObjSetting.ContainsKey(js.bta(93050)))
            {
                this.chartPsychological2.saveDataToObject(this.cChartTemplateSetting.PCISettings2);
                this.cChartTemplateSetting.PCISettings2.transferData(this.cChartTemplateSetting.PCISettings2);
            }

            // DMI set 1 goes into DMISettings1 at index 12.
            if (this.arrayObjSetting.ContainsKey(js.bta(92995)))
            {
                this.chartDMI.saveDataToObject(this.cChartTemplateSetting.DMISettings1);
                this.cChartTemplateSetting.DMISettings1.transferData(this.cChartTemplateSetting.DMISettings1);
            }

            // DMI set 2 goes into DMISettings2 at index 23.
            if (this.arrayObjSetting.ContainsKey(js.bta(93004)))
            {
                this.chartDMI2.saveDataToObject(this.cChartTemplateSetting.DMISettings2);
                this.cChartTemplateSetting.DMISettings2.transferData(this.cChartTemplateSetting.DMISettings2);
            }

            // RCI set 1 goes into RCISettings1 at index 13.
            if (this.arrayObjSetting.ContainsKey(js.bta(92962)))
            {
                this.chartRCI.saveDataToObject(this.cChartTemplateSetting.RCISettings1);
                this.cChartTemplateSetting.RCISettings1.transferData(this.cChartTemplateSetting.RCISettings1);
            }

            // RCI set 2 goes into RCISettings2 at index 24.
            if (this.arrayObjSetting.ContainsKey(js.bta(94124)))
            {
                this.chartRCI2.saveDataToObject(this.cChartTemplateSetting.RCISettings2);
                this.cChartTemplateSetting.RCISettings2.transferData(this.cChartTemplateSetting.RCISettings2);
            }

            // ROC set 1 goes into ROCSettings1 at index 14.
            if (this.arrayObjSetting.ContainsKey(js.bta(94080)))
            {
                this.chartROC.saveDataToObject(this.cChartTemplateSetting.ROCSettings1);
                this.cChartTemplateSetting.ROCSettings1.transferData(this.cChartTemplateSetting.ROCSettings1);
            }

            // ROC set 2 goes into ROCSettings2 at index 25.
            if (this.arrayObjSetting.ContainsKey(js.bta(90936)))
            {
                this.chartROC2.saveDataToObject(this.cChartTemplateSetting.ROCSettings2);
                this.cChartTemplateSetting.ROCSettings2.transferData(this.cChartTemplateSetting.ROCSettings2);
            }

            // MACD set 1 goes into MACDSettings1 at index 15.
            if (this.arrayObjSetting.ContainsKey(js.bta(90896)))
            {
                this.chartMACD.saveDataToObject(this.cChartTemplateSetting.MACDSettings1);
                this.cChartTemplateSetting.MACDSettings1.transferData(this.cChartTemplateSetting.MACDSettings1);
            }

            // MACD set 2 goes into MACDSettings2 at index 26.
            if (this.arrayObjSetting.ContainsKey(js.bta(90893)))
            {
                this.chartMACD2.saveDataToObject(this.cChartTemplateSetting.MACDSettings2);
                this.cChartTemplateSetting.MACDSettings2.transferData(this.cChartTemplateSetting.MACDSettings2);
            }

            // William set 1 goes into WilliamSettings1 at index 16.
            if (this.arrayObjSetting.ContainsKey(js.bta(91108)))
            {
                this.chartWilliam.saveDataToObject(this.cChartTemplateSetting.WilliamSettings1);
                this.cChartTemplateSetting.WilliamSettings1.transferData(this.cChartTemplateSetting.WilliamSettings1);
            }

            // William set 2 goes into WilliamSettings2 at index 27.
            if (this.arrayObjSetting.ContainsKey(js.bta(91076)))
            {
                this.chartWilliam2.saveDataToObject(this.cChartTemplateSetting.WilliamSettings2);
                this.cChartTemplateSetting.WilliamSettings2.transferData(this.cChartTemplateSetting.WilliamSettings2);
            }

            // Ultimate oscillator set 1 goes into UltimateSettings1 at index 17.
            if (this.arrayObjSetting.ContainsKey(js.bta(91046)))
            {
                this.chartUltimateOscillator.saveDataToObject(this.cChartTemplateSetting.UltimateSettings1);
                this.cChartTemplateSetting.UltimateSettings1.transferData(this.cChartTemplateSetting.UltimateSettings1);
            }

            // Ultimate oscillator set 2 goes into UltimateSettings2 at index 28.
            if (this.arrayObjSetting.ContainsKey(js.bta(91019)))
            {
                this.chartUltimateOscillator2.saveDataToObject(this.cChartTemplateSetting.UltimateSettings2);
                this.cChartTemplateSetting.UltimateSettings2.transferData(this.cChartTemplateSetting.UltimateSettings2);
            }

            // Heikin Ashi set 1 goes into HeikinTechSettings1 at index 18, the last slot of the
            // 11-entry set-1 group that runs from 8 to 18.
            if (this.arrayObjSetting.ContainsKey(js.bta(90734)))
            {
                this.chartHeikinAshi.saveDataToObject(this.cChartTemplateSetting.HeikinTechSettings1);
                this.cChartTemplateSetting.HeikinTechSettings1.transferData(this.cChartTemplateSetting.HeikinTechSettings1);
            }

            // Heikin Ashi set 2 goes into HeikinTechSettings2 at index 29, which closes the set-2
            // group that runs from 19 to 29.
            if (this.arrayObjSetting.ContainsKey(js.bta(90694)))
            {
                this.chartHeikinAshi2.saveDataToObject(this.cChartTemplateSetting.HeikinTechSettings2);
                this.cChartTemplateSetting.HeikinTechSettings2.transferData(this.cChartTemplateSetting.HeikinTechSettings2);
            }

            // RVI set 1 is not part of the set-1 group in the list. RVISettings1 sits at index 31,
            // after the null at index 30.
            if (this.arrayObjSetting.ContainsKey(js.bta(90839)))
            {
                this.chartRVI.saveDataToObject(this.cChartTemplateSetting.RVISettings1);
                this.cChartTemplateSetting.RVISettings1.transferData(this.cChartTemplateSetting.RVISettings1);
            }

            // RVI set 2 goes into RVISettings2 at index 32, next to RVI set 1 and not after Heikin
            // set 2.
            if (this.arrayObjSetting.ContainsKey(js.bta(90770)))
            {
                this.chartRVI2.saveDataToObject(this.cChartTemplateSetting.RVISettings2);
                this.cChartTemplateSetting.RVISettings2.transferData(this.cChartTemplateSetting.RVISettings2);
            }

            // From set 3 onward, each indicator forms a 12-entry list group that ends with RVI.
            // The group for set n starts at index 34 + 12 × (n − 3). Stochastic set 3 is therefore
            // at index 34.
            if (this.arrayObjSetting.ContainsKey(js.bta(90776)))
            {
                this.chartStochastic3.saveDataToObject(this.cChartTemplateSetting.StochaticsSettings3);
                this.cChartTemplateSetting.StochaticsSettings3.transferData(this.cChartTemplateSetting.StochaticsSettings3);
            }

            // Stochastic set 4 is at index 46, which is 34 + 12. The two sets are copied next to
            // each other but listed 12 slots apart.
            if (this.arrayObjSetting.ContainsKey(js.bta(90484)))
            {
                this.chartStochastic4.saveDataToObject(this.cChartTemplateSetting.StochaticsSettings4);
                this.cChartTemplateSetting.StochaticsSettings4.transferData(this.cChartTemplateSetting.StochaticsSettings4);
            }

            // RSI set 3 goes into RSISettings3 at index 35.
            if (this.arrayObjSetting.ContainsKey(js.bta(90465)))
            {
                this.chartRelativeStrengthIndex3.saveDataToObject(this.cChartTemplateSetting.RSISettings3);
                this.cChartTemplateSetting.RSISettings3.transferData(this.cChartTemplateSetting.RSISettings3);
            }

            // RSI set 4 goes into RSISettings4 at index 47.
            if (this.arrayObjSetting.ContainsKey(js.bta(90452)))
            {
                this.chartRelativeStrengthIndex4.saveDataToObject(this.cChartTemplateSetting.RSISettings4);
                this.cChartTemplateSetting.RSISettings4.transferData(this.cChartTemplateSetting.RSISettings4);
            }

            // Rate-of-deviation set 3 goes into RODSettings3 at index 36.
            if (this.arrayObjSetting.ContainsKey(js.bta(90458)))
            {
                this.chartRateOfDeviation3.saveDataToObject(this.cChartTemplateSetting.RODSettings3);
                this.cChartTemplateSetting.RODSettings3.transferData(this.cChartTemplateSetting.RODSettings3);
            }

            // Rate-of-deviation set 4 goes into RODSettings4 at index 48.
            if (this.arrayObjSetting.ContainsKey(js.bta(90599)))
            {
                this.chartRateOfDeviation4.saveDataToObject(this.cChartTemplateSetting.RODSettings4);
                this.cChartTemplateSetting.RODSettings4.transferData(this.cChartTemplateSetting.RODSettings4);
            }

            // Psychological set 3 goes into PCISettings3 at index 37.
            if (this.arrayObjSetting.ContainsKey(js.bta(90569)))
            {
                this.chartPsychological3.saveDataToObject(this.cChartTemplateSetting.PCISettings3);
                this.cChartTemplateSetting.PCISettings3.transferData(this.cChartTemplateSetting.PCISettings3);
            }

            // Psychological set 4 goes into PCISettings4 at index 49.
            if (this.arrayObjSetting.ContainsKey(js.bta(90504)))
            {
                this.chartPsychological4.saveDataToObject(this.cChartTemplateSetting.PCISettings4);
                this.cChartTemplateSetting.PCISettings4.transferData(this.cChartTemplateSetting.PCISettings4);
            }

            // DMI set 3 goes into DMISettings3 at index 38.
            if (this.arrayObjSetting.ContainsKey(js.bta(90236)))
            {
                this.chartDMI3.saveDataToObject(this.cChartTemplateSetting.DMISettings3);
                this.cChartTemplateSetting.DMISettings3.transferData(this.cChartTemplateSetting.DMISettings3);
            }

            // DMI set 4 goes into DMISettings4 at index 50.
            if (this.arrayObjSetting.ContainsKey(js.bta(90205)))
            {
                this.chartDMI4.saveDataToObject(this.cChartTemplateSetting.DMISettings4);
                this.cChartTemplateSetting.DMISettings4.transferData(this.cChartTemplateSetting.DMISettings4);
            }

            // RCI set 3 goes into RCISettings3 at index 39.
            if (this.arrayObjSetting.ContainsKey(js.bta(90145)))
            {
                this.chartRCI3.saveDataToObject(this.cChartTemplateSetting.RCISettings3);
                this.cChartTemplateSetting.RCISettings3.transferData(this.cChartTemplateSetting.RCISettings3);
            }

            // RCI set 4 goes into RCISettings4 at index 51.
            if (this.arrayObjSetting.ContainsKey(js.bta(90134)))
            {
                this.chartRCI4.saveDataToObject(this.cChartTemplateSetting.RCISettings4);
                this.cChartTemplateSetting.RCISettings4.transferData(this.cChartTemplateSetting.RCISettings4);
            }

            // ROC set 3 goes into ROCSettings3 at index 40.
            if (this.arrayObjSetting.ContainsKey(js.bta(91616)))
            {
                this.chartROC3.saveDataToObject(this.cChartTemplateSetting.ROCSettings3);
                this.cChartTemplateSetting.ROCSettings3.transferData(this.cChartTemplateSetting.ROCSettings3);
            }

            // ROC set 4 goes into ROCSettings4 at index 52.
            if (this.arrayObjSetting.ContainsKey(js.bta(105209)))
            {
                this.chartROC4.saveDataToObject(this.cChartTemplateSetting.ROCSettings4);
                this.cChartTemplateSetting.ROCSettings4.transferData(this.cChartTemplateSetting.ROCSettings4);
            }

            // MACD set 3 goes into MACDSettings3 at index 41.
            if (this.arrayObjSetting.ContainsKey(js.bta(105173)))
            {
                this.chartMACD3.saveDataToObject(this.cChartTemplateSetting.MACDSettings3);
                this.cChartTemplateSetting.MACDSettings3.transferData(this.cChartTemplateSetting.MACDSettings3);
            }

            // MACD set 4 goes into MACDSettings4 at index 53.
            if (this.arrayObjSetting.ContainsKey(js.bta(105180)))
            {
                this.chartMACD4.saveDataToObject(this.cChartTemplateSetting.MACDSettings4);
                this.cChartTemplateSetting.MACDSettings4.transferData(this.cChartTemplateSetting.MACDSettings4);
            }

            // William set 3 goes into WilliamSettings3 at index 42.
            if (this.arrayObjSetting.ContainsKey(js.bta(105145)))
            {
                this.chartWilliam3.saveDataToObject(this.cChartTemplateSetting.WilliamSettings3);
                this.cChartTemplateSetting.WilliamSettings3.transferData(this.cChartTemplateSetting.WilliamSettings3);
            }

            // William set 4 goes into WilliamSettings4 at index 54.
            if (this.arrayObjSetting.ContainsKey(js.bta(106405)))
            {
                this.chartWilliam4.saveDataToObject(this.cChartTemplateSetting.WilliamSettings4);
                this.cChartTemplateSetting.WilliamSettings4.transferData(this.cChartTemplateSetting.WilliamSettings4);
            }

            // Ultimate oscillator set 3 goes into UltimateSettings3 at index 43.
            if (this.arrayObjSetting.ContainsKey(js.bta(106101)))
            {
                this.chartUltimateOscillator3.saveDataToObject(this.cChartTemplateSetting.UltimateSettings3);
                this.cChartTemplateSetting.UltimateSettings3.transferData(this.cChartTemplateSetting.UltimateSettings3);
            }

            // Ultimate oscillator set 4 goes into UltimateSettings4 at index 55.
            if (this.arrayObjSetting.ContainsKey(js.bta(106090)))
            {
                this.chartUltimateOscillator4.saveDataToObject(this.cChartTemplateSetting.UltimateSettings4);
                this.cChartTemplateSetting.UltimateSettings4.transferData(this.cChartTemplateSetting.UltimateSettings4);
            }

            // Heikin Ashi set 3 goes into HeikinTechSettings3 at index 44.
            if (this.arrayObjSetting.ContainsKey(js.bta(106056)))
            {
                this.chartHeikinAshi3.saveDataToObject(this.cChartTemplateSetting.HeikinTechSettings3);
                this.cChartTemplateSetting.HeikinTechSettings3.transferData(this.cChartTemplateSetting.HeikinTechSettings3);
            }

            // Heikin Ashi set 4 goes into HeikinTechSettings4 at index 56.
            if (this.arrayObjSetting.ContainsKey(js.bta(106029)))
            {
                this.chartHeikinAshi4.saveDataToObject(this.cChartTemplateSetting.HeikinTechSettings4);
                this.cChartTemplateSetting.HeikinTechSettings4.transferData(this.cChartTemplateSetting.HeikinTechSettings4);
            }

            // RVI set 3 goes into RVISettings3 at index 45, the last slot of the set-3 group;
            // unlike sets 1 and 2, it stays inside its group.
            if (this.arrayObjSetting.ContainsKey(js.bta(106010)))
            {
                this.chartRVI3.saveDataToObject(this.cChartTemplateSetting.RVISettings3);
                this.cChartTemplateSetting.RVISettings3.transferData(this.cChartTemplateSetting.RVISettings3);
            }

            // RVI set 4 goes into RVISettings4 at index 57, which closes the set-4 group (46 to
            // 57).
            if (this.arrayObjSetting.ContainsKey(js.bta(105984)))
            {
                this.chartRVI4.saveDataToObject(this.cChartTemplateSetting.RVISettings4);
                this.cChartTemplateSetting.RVISettings4.transferData(this.cChartTemplateSetting.RVISettings4);
            }

            // Stochastic set 5 starts the set-5 group at index 58, which is 34 + 12 × 2.
            if (this.arrayObjSetting.ContainsKey(js.bta(106239)))
            {
                this.chartStochastic5.saveDataToObject(this.cChartTemplateSetting.StochaticsSettings5);
                this.cChartTemplateSetting.StochaticsSettings5.transferData(this.cChartTemplateSetting.StochaticsSettings5);
            }

            // Stochastic set 6 starts the set-6 group at index 70.
            if (this.arrayObjSetting.ContainsKey(js.bta(106181)))
            {
                this.chartStochastic6.saveDataToObject(this.cChartTemplateSetting.StochaticsSettings6);
                this.cChartTemplateSetting.StochaticsSettings6.transferData(this.cChartTemplateSetting.StochaticsSettings6);
            }

            // RSI set 5 goes into RSISettings5 at index 59.
            if (this.arrayObjSetting.ContainsKey(js.bta(106171)))
            {
                this.chartRelativeStrengthIndex5.saveDataToObject(this.cChartTemplateSetting.RSISettings5);
                this.cChartTemplateSetting.RSISettings5.transferData(this.cChartTemplateSetting.RSISettings5);
            }

            // RSI set 6 goes into RSISettings6 at index 71.
            if (this.arrayObjSetting.ContainsKey(js.bta(105860)))
            {
                this.chartRelativeStrengthIndex6.saveDataToObject(this.cChartTemplateSetting.RSISettings6);
                this.cChartTemplateSetting.RSISettings6.transferData(this.cChartTemplateSetting.RSISettings6);
            }

            // Rate-of-deviation set 5 goes into RODSettings5 at index 60.
            if (this.arrayObjSetting.ContainsKey(js.bta(105599)))
            {
                this.chartRateOfDeviation5.saveDataToObject(this.cChartTemplateSetting.RODSettings5);
                this.cChartTemplateSetting.RODSettings5.transferData(this.cChartTemplateSetting.RODSettings5);
            }

            // Rate-of-deviation set 6 goes into RODSettings6 at index 72.
            if (this.arrayObjSetting.ContainsKey(js.bta(105553)))
            {
                this.chartRateOfDeviation6.saveDataToObject(this.cChartTemplateSetting.RODSettings6);
                this.cChartTemplateSetting.RODSettings6.transferData(this.cChartTemplateSetting.RODSettings6);
            }

            // Psychological set 5 goes into PCISettings5 at index 61.
            if (this.arrayObjSetting.ContainsKey(js.bta(105539)))
            {
                this.chartPsychological5.saveDataToObject(this.cChartTemplateSetting.PCISettings5);
                this.cChartTemplateSetting.PCISettings5.transferData(this.cChartTemplateSetting.PCISettings5);
            }

            // Psychological set 6 goes into PCISettings6 at index 73.
            if (this.arrayObjSetting.ContainsKey(js.bta(105527)))
            {
                this.chartPsychological6.saveDataToObject(this.cChartTemplateSetting.PCISettings6);
                this.cChartTemplateSetting.PCISettings6.transferData(this.cChartTemplateSetting.PCISettings6);
            }

            // DMI set 5 goes into DMISettings5 at index 62.
            if (this.arrayObjSetting.ContainsKey(js.bta(105490)))
            {
                this.chartDMI5.saveDataToObject(this.cChartTemplateSetting.DMISettings5);
                this.cChartTemplateSetting.DMISettings5.transferData(this.cChartTemplateSetting.DMISettings5);
            }

            // DMI set 6 goes into DMISettings6 at index 74.
            if (this.arrayObjSetting.ContainsKey(js.bta(105503)))
            {
                this.chartDMI6.saveDataToObject(this.cChartTemplateSetting.DMISettings6);
                this.cChartTemplateSetting.DMISettings6.transferData(this.cChartTemplateSetting.DMISettings6);
            }

            // RCI set 5 goes into RCISettings5 at index 63.
            if (this.arrayObjSetting.ContainsKey(js.bta(102457)))
            {
                this.chartRCI5.saveDataToObject(this.cChartTemplateSetting.RCISettings5);
                this.cChartTemplateSetting.RCISettings5.transferData(this.cChartTemplateSetting.RCISettings5);
            }

            // RCI set 6 goes into RCISettings6 at index 75.
            if (this.arrayObjSetting.ContainsKey(js.bta(102420)))
            {
                this.chartRCI6.saveDataToObject(this.cChartTemplateSetting.RCISettings6);
                this.cChartTemplateSetting.RCISettings6.transferData(this.cChartTemplateSetting.RCISettings6);
            }

            // ROC set 5 goes into ROCSettings5 at index 64.
            if (this.arrayObjSetting.ContainsKey(js.bta(102415)))
            {
                this.chartROC5.saveDataToObject(this.cChartTemplateSetting.ROCSettings5);
                this.cChartTemplateSetting.ROCSettings5.transferData(this.cChartTemplateSetting.ROCSettings5);
            }

            // ROC set 6 goes into ROCSettings6 at index 76.
            if (this.arrayObjSetting.ContainsKey(js.bta(102635)))
            {
                this.chartROC6.saveDataToObject(this.cChartTemplateSetting.ROCSettings6);
                this.cChartTemplateSetting.ROCSettings6.transferData(this.cChartTemplateSetting.ROCSettings6);
            }

            // MACD set 5 goes into MACDSettings5 at index 65.
            if (this.arrayObjSetting.ContainsKey(js.bta(102577)))
            {
                this.chartMACD5.saveDataToObject(this.cChartTemplateSetting.MACDSettings5);
                this.cChartTemplateSetting.MACDSettings5.transferData(this.cChartTemplateSetting.MACDSettings5);
            }

            // MACD set 6 goes into MACDSettings6 at index 77.
            if (this.arrayObjSetting.ContainsKey(js.bta(102548)))
            {
                this.chartMACD6.saveDataToObject(this.cChartTemplateSetting.MACDSettings6);
                this.cChartTemplateSetting.MACDSettings6.transferData(this.cChartTemplateSetting.MACDSettings6);
            }

            // William set 5 goes into WilliamSettings5 at index 66.
            if (this.arrayObjSetting.ContainsKey(js.bta(104310)))
            {
                this.chartWilliam5.saveDataToObject(this.cChartTemplateSetting.WilliamSettings5);
                this.cChartTemplateSetting.WilliamSettings5.transferData(this.cChartTemplateSetting.WilliamSettings5);
            }

            // William set 6 goes into WilliamSettings6 at index 78.
            if (this.arrayObjSetting.ContainsKey(js.bta(104287)))
            {
                this.chartWilliam6.saveDataToObject(this.cChartTemplateSetting.WilliamSettings6);
                this.cChartTemplateSetting.WilliamSettings6.transferData(this.cChartTemplateSetting.WilliamSettings6);
            }

            // Ultimate oscillator set 5 goes into UltimateSettings5 at index 67.
            if (this.arrayObjSetting.ContainsKey(js.bta(104234)))
            {
                this.chartUltimateOscillator5.saveDataToObject(this.cChartTemplateSetting.UltimateSettings5);
                this.cChartTemplateSetting.UltimateSettings5.transferData(this.cChartTemplateSetting.UltimateSettings5);
            }

            // Ultimate oscillator set 6 goes into UltimateSettings6 at index 79.
            if (this.arrayObjSetting.ContainsKey(js.bta(104446)))
            {
                this.chartUltimateOscillator6.saveDataToObject(this.cChartTemplateSetting.UltimateSettings6);
                this.cChartTemplateSetting.UltimateSettings6.transferData(this.cChartTemplateSetting.UltimateSettings6);
            }

            // Heikin Ashi set 5 goes into HeikinTechSettings5 at index 68.
            if (this.arrayObjSetting.ContainsKey(js.bta(104372)))
            {
                this.chartHeikinAshi5.saveDataToObject(this.cChartTemplateSetting.HeikinTechSettings5);
                this.cChartTemplateSetting.HeikinTechSettings5.transferData(this.cChartTemplateSetting.HeikinTechSettings5);
            }

            // Heikin Ashi set 6 goes into HeikinTechSettings6 at index 80.
            if (this.arrayObjSetting.ContainsKey(js.bta(104323)))
            {
                this.chartHeikinAshi6.saveDataToObject(this.cChartTemplateSetting.HeikinTechSettings6);
                this.cChartTemplateSetting.HeikinTechSettings6.transferData(this.cChartTemplateSetting.HeikinTechSettings6);
            }

            // RVI set 5 goes into RVISettings5 at index 69, which closes the set-5 group (58 to
            // 69).
            if (this.arrayObjSetting.ContainsKey(js.bta(104020)))
            {
                this.chartRVI5.saveDataToObject(this.cChartTemplateSetting.RVISettings5);
                this.cChartTemplateSetting.RVISettings5.transferData(this.cChartTemplateSetting.RVISettings5);
            }

            // RVI set 6 goes into RVISettings6 at index 81, which closes the set-6 group (70 to
            // 81).
            if (this.arrayObjSetting.ContainsKey(js.bta(103958)))
            {
                this.chartRVI6.saveDataToObject(this.cChartTemplateSetting.RVISettings6);
                this.cChartTemplateSetting.RVISettings6.transferData(this.cChartTemplateSetting.RVISettings6);
            }

            // Stochastic set 7 starts the set-7 group at index 82, which is 34 + 12 × 4.
            if (this.arrayObjSetting.ContainsKey(js.bta(104106)))
            {
                this.chartStochastic7.saveDataToObject(this.cChartTemplateSetting.StochaticsSettings7);
                this.cChartTemplateSetting.StochaticsSettings7.transferData(this.cChartTemplateSetting.StochaticsSettings7);
            }

            // Stochastic set 8 starts the last numbered group at index 94.
            if (this.arrayObjSetting.ContainsKey(js.bta(103798)))
            {
                this.chartStochastic8.saveDataToObject(this.cChartTemplateSetting.StochaticsSettings8);
                this.cChartTemplateSetting.StochaticsSettings8.transferData(this.cChartTemplateSetting.StochaticsSettings8);
            }

            // RSI set 7 goes into RSISettings7 at index 83.
            if (this.arrayObjSetting.ContainsKey(js.bta(103761)))
            {
                this.chartRelativeStrengthIndex7.saveDataToObject(this.cChartTemplateSetting.RSISettings7);
                this.cChartTemplateSetting.RSISettings7.transferData(this.cChartTemplateSetting.RSISettings7);
            }

            // RSI set 8 goes into RSISettings8 at index 95.
            if (this.arrayObjSetting.ContainsKey(js.bta(103708)))
            {
                this.chartRelativeStrengthIndex8.saveDataToObject(this.cChartTemplateSetting.RSISettings8);
                this.cChartTemplateSetting.RSISettings8.transferData(this.cChartTemplateSetting.RSISettings8);
            }

            // Rate-of-deviation set 7 goes into RODSettings7 at index 84.
            if (this.arrayObjSetting.ContainsKey(js.bta(103920)))
            {
                this.chartRateOfDeviation7.saveDataToObject(this.cChartTemplateSetting.RODSettings7);
                this.cChartTemplateSetting.RODSettings7.transferData(this.cChartTemplateSetting.RODSettings7);
            }

            // Rate-of-deviation set 8 goes into RODSettings8 at index 96.
            if (this.arrayObjSetting.ContainsKey(js.bta(103498)))
            {
                this.chartRateOfDeviation8.saveDataToObject(this.cChartTemplateSetting.RODSettings8);
                this.cChartTemplateSetting.RODSettings8.transferData(this.cChartTemplateSetting.RODSettings8);
            }

            // Psychological set 7 goes into PCISettings7 at index 85.
            if (this.arrayObjSetting.ContainsKey(js.bta(103459)))
            {
                this.chartPsychological7.saveDataToObject(this.cChartTemplateSetting.PCISettings7);
                this.cChartTemplateSetting.PCISettings7.transferData(this.cChartTemplateSetting.PCISettings7);
            }

            // Psychological set 8 goes into PCISettings8 at index 97.
            if (this.arrayObjSetting.ContainsKey(js.bta(103451)))
            {
                this.chartPsychological8.saveDataToObject(this.cChartTemplateSetting.PCISettings8);
                this.cChartTemplateSetting.PCISettings8.transferData(this.cChartTemplateSetting.PCISettings8);
            }

            // DMI set 7 goes into DMISettings7 at index 86.
            if (this.arrayObjSetting.ContainsKey(js.bta(103671)))
            {
                this.chartDMI7.saveDataToObject(this.cChartTemplateSetting.DMISettings7);
                this.cChartTemplateSetting.DMISettings7.transferData(this.cChartTemplateSetting.DMISettings7);
            }

            // DMI set 8 goes into DMISettings8 at index 98.
            if (this.arrayObjSetting.ContainsKey(js.bta(103632)))
            {
                this.chartDMI8.saveDataToObject(this.cChartTemplateSetting.DMISettings8);
                this.cChartTemplateSetting.DMISettings8.transferData(this.cChartTemplateSetting.DMISettings8);
            }

            // RCI set 7 goes into RCISettings7 at index 87.
            if (this.arrayObjSetting.ContainsKey(js.bta(103641)))
            {
                this.chartRCI7.saveDataToObject(this.cChartTemplateSetting.RCISettings7);
                this.cChartTemplateSetting.RCISettings7.transferData(this.cChartTemplateSetting.RCISettings7);
            }

            // RCI set 8 goes into RCISettings8 at index 99.
            if (this.arrayObjSetting.ContainsKey(js.bta(103647)))
            {
                this.chartRCI8.saveDataToObject(this.cChartTemplateSetting.RCISettings8);
                this.cChartTemplateSetting.RCISettings8.transferData(this.cChartTemplateSetting.RCISettings8);
            }

            // ROC set 7 goes into ROCSettings7 at index 88.
            if (this.arrayObjSetting.ContainsKey(js.bta(103621)))
            {
                this.chartROC7.saveDataToObject(this.cChartTemplateSetting.ROCSettings7);
                this.cChartTemplateSetting.ROCSettings7.transferData(this.cChartTemplateSetting.ROCSettings7);
            }

            // ROC set 8 goes into ROCSettings8 at index 100.
            if (this.arrayObjSetting.ContainsKey(js.bta(103611)))
            {
                this.chartROC8.saveDataToObject(this.cChartTemplateSetting.ROCSettings8);
                this.cChartTemplateSetting.ROCSettings8.transferData(this.cChartTemplateSetting.ROCSettings8);
            }

            // MACD set 7 goes into MACDSettings7 at index 89.
            if (this.arrayObjSetting.ContainsKey(js.bta(103568)))
            {
                this.chartMACD7.saveDataToObject(this.cChartTemplateSetting.MACDSettings7);
                this.cChartTemplateSetting.MACDSettings7.transferData(this.cChartTemplateSetting.MACDSettings7);
            }

            // MACD set 8 goes into MACDSettings8 at index 101.
            if (this.arrayObjSetting.ContainsKey(js.bta(100859)))
            {
                this.chartMACD8.saveDataToObject(this.cChartTemplateSetting.MACDSettings8);
                this.cChartTemplateSetting.MACDSettings8.transferData(this.cChartTemplateSetting.MACDSettings8);
            }

            // William set 7 goes into WilliamSettings7 at index 90.
            if (this.arrayObjSetting.ContainsKey(js.bta(100847)))
            {
                this.chartWilliam7.saveDataToObject(this.cChartTemplateSetting.WilliamSettings7);
                this.cChartTemplateSetting.WilliamSettings7.transferData(this.cChartTemplateSetting.WilliamSettings7);
            }

            // William set 8 goes into WilliamSettings8 at index 102.
            if (this.arrayObjSetting.ContainsKey(js.bta(102096)))
            {
                this.chartWilliam8.saveDataToObject(this.cChartTemplateSetting.WilliamSettings8);
                this.cChartTemplateSetting.WilliamSettings8.transferData(this.cChartTemplateSetting.WilliamSettings8);
            }

            // Ultimate oscillator set 7 goes into UltimateSettings7 at index 91.
            if (this.arrayObjSetting.ContainsKey(js.bta(102086)))
            {
                this.chartUltimateOscillator7.saveDataToObject(this.cChartTemplateSetting.UltimateSettings7);
                this.cChartTemplateSetting.UltimateSettings7.transferData(this.cChartTemplateSetting.UltimateSettings7);
            }

            // Ultimate oscillator set 8 goes into UltimateSettings8 at index 103.
            if (this.arrayObjSetting.ContainsKey(js.bta(102054)))
            {
                this.chartUltimateOscillator8.saveDataToObject(this.cChartTemplateSetting.UltimateSettings8);
                this.cChartTemplateSetting.UltimateSettings8.transferData(this.cChartTemplateSetting.UltimateSettings8);
            }

            // Heikin Ashi set 7 goes into HeikinTechSettings7 at index 92.
            if (this.arrayObjSetting.ContainsKey(js.bta(102022)))
            {
                this.chartHeikinAshi7.saveDataToObject(this.cChartTemplateSetting.HeikinTechSettings7);
                this.cChartTemplateSetting.HeikinTechSettings7.transferData(this.cChartTemplateSetting.HeikinTechSettings7);
            }

            // Heikin Ashi set 8 goes into HeikinTechSettings8 at index 104.
            if (this.arrayObjSetting.ContainsKey(js.bta(101834)))
            {
                this.chartHeikinAshi8.saveDataToObject(this.cChartTemplateSetting.HeikinTechSettings8);
                this.cChartTemplateSetting.HeikinTechSettings8.transferData(this.cChartTemplateSetting.HeikinTechSettings8);
            }

            // RVI set 7 goes into RVISettings7 at index 93, which closes the set-7 group (82 to
            // 93).
            if (this.arrayObjSetting.ContainsKey(js.bta(101800)))
            {
                this.chartRVI7.saveDataToObject(this.cChartTemplateSetting.RVISettings7);
                this.cChartTemplateSetting.RVISettings7.transferData(this.cChartTemplateSetting.RVISettings7);
            }

            // This is the last copy block. RVI set 8 goes into RVISettings8 at index 105, which
            // closes the set-8 group (94 to 105).
            if (this.arrayObjSetting.ContainsKey(js.bta(101787)))
            {
                this.chartRVI8.saveDataToObject(this.cChartTemplateSetting.RVISettings8);
                this.cChartTemplateSetting.RVISettings8.transferData(this.cChartTemplateSetting.RVISettings8);
            }

            // A new ArrayList is created on each call, so a list handed out by an earlier call is
            // not changed by this one.
            this.arrayEventSetting = null;
            this.arrayEventSetting = new ArrayList();
            // Index 0 and index 1 are null placeholders. Every later entry's index depends on
            // these two Add calls, so adding or removing a line here shifts every position after
            // it by one.
            this.arrayEventSetting.Add(null);
            this.arrayEventSetting.Add(null);
            // From here on, entries are added unconditionally, so objects whose copy block was
            // skipped are still listed with their earlier values. The opening group runs SMA, EMA,
            // Ichimoku, Bollinger, Parabolic, Envelope at indices 2 to 7, which is not the order
            // in which they were copied.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.SMASettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.EMASettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.IchimokuSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.BollingerSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ParabolicSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.EnvelopeSettings);
            // The set-1 group starts here: eleven entries from Stochastic to Heikin Ashi at
            // indices 8 to 18, without RVI.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.StochaticsSettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RSISettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RODSettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.PCISettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.DMISettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RCISettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ROCSettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.MACDSettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.WilliamSettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.UltimateSettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.HeikinTechSettings1);
            // The set-2 group has the same eleven-entry layout at indices 19 to 29.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.StochaticsSettings2);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RSISettings2);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RODSettings2);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.PCISettings2);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.DMISettings2);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RCISettings2);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ROCSettings2);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.MACDSettings2);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.WilliamSettings2);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.UltimateSettings2);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.HeikinTechSettings2);
            // Index 30 is a null placeholder. The two RVI entries for sets 1 and 2 follow it at
            // indices 31 and 32.
            this.arrayEventSetting.Add(null);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RVISettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RVISettings2);
            // GMMASEttings is at index 33, the only single-series entry between the numbered
            // groups.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.GMMASEttings);
            // Sets 3 through 8 each add twelve entries in the same order, Stochastic through RVI.
            // The set-3 group covers indices 34 to 45.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.StochaticsSettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RSISettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RODSettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.PCISettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.DMISettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RCISettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ROCSettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.MACDSettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.WilliamSettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.UltimateSettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.HeikinTechSettings3);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RVISettings3);
            // The set-4 group covers indices 46 to 57.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.StochaticsSettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RSISettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RODSettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.PCISettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.DMISettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RCISettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ROCSettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.MACDSettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.WilliamSettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.UltimateSettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.HeikinTechSettings4);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RVISettings4);
            // The set-5 group covers indices 58 to 69.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.StochaticsSettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RSISettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RODSettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.PCISettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.DMISettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RCISettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ROCSettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.MACDSettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.WilliamSettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.UltimateSettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.HeikinTechSettings5);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RVISettings5);
            // The set-6 group covers indices 70 to 81.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.StochaticsSettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RSISettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RODSettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.PCISettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.DMISettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RCISettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ROCSettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.MACDSettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.WilliamSettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.UltimateSettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.HeikinTechSettings6);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RVISettings6);
            // The set-7 group covers indices 82 to 93.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.StochaticsSettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RSISettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RODSettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.PCISettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.DMISettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RCISettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ROCSettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.MACDSettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.WilliamSettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.UltimateSettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.HeikinTechSettings7);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RVISettings7);
            // The set-8 group covers indices 94 to 105.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.StochaticsSettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RSISettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RODSettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.PCISettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.DMISettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RCISettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ROCSettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.MACDSettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.WilliamSettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.UltimateSettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.HeikinTechSettings8);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RVISettings8);
            // SpanModelSettings is at index 106 and SuperBollingerSettings at index 107.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.SpanModelSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.SuperBollingerSettings);
            // The checkbox is read again here, so the flag stored in the list matches the control
            // at the moment the list is built.
            isHideAllTechChart = this.chkHideTechCharts.Checked;
            // ArrayList holds object, so the bool is boxed and stored at index 108; anything
            // reading that slot must unbox it as bool.
            this.arrayEventSetting.Add(isHideAllTechChart);
            // HLBandSettings is at index 109, after the flag rather than next to the other
            // single-series entries.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.HLBandSettings);
            // A trailing null at index 110 completes the list, which has 111 entries in total.
            this.arrayEventSetting.Add(null);

            // The MouseEventArgs is built here and not taken from real input: left button, one
            // click, position 0,0 and wheel delta 0. The fully built list goes with it as the
            // first argument.
            m_evenHandle.FireEventLast(arrayEventSetting, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }
    }
}
