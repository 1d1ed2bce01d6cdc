/*
 * Loads a saved chart template into the form's working template object, cChartTemplateSetting, and
 * builds the ordered list of settings that is returned to the caller.
 * LoadTemplateByTemplateSetting works in three passes over the same data. The first pass points
 * each indicator property at the template's own values. The second sets each group's visibility
 * flag from the template's ChartOtherConfig arrays and calls transferData or TransferData with the
 * template value. The third rebuilds the arrayEventSetting field as a positional list. The method
 * overwrites shared form state: cChartTemplateSetting, arrayEventSetting, isHideAllTechChart and
 * chkHideTechCharts.
 */
using System.Collections;
using System.Windows.Forms;
using Penguin;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.SettingTemplate;
using Penguin.Dialogs;
using Penguin.Controls;

namespace Penguin.Forms
{
    public partial class HRSFX032002 : MasterDialog
    {
        /// <summary>
        /// Copies every setting group of the given template into cChartTemplateSetting, applies
        /// visibility flags from template.ChartOtherConfig, and returns the newly built list, which
        /// is the same object now stored in arrayEventSetting. Both template and
        /// template.ChartOtherConfig are dereferenced directly, so they need to be non-null. The
        /// flag arrays are read at fixed positions: outside the try block ShowStd is read up to
        /// index 6, and each of ShowTech1 to ShowTech8 is read up to index 11. Each ShowTech array
        /// therefore needs at least twelve entries for the method to reach its end.
        /// </summary>
        public ArrayList LoadTemplateByTemplateSetting(TemplateSetting template)
        {
            // Only GeneralSettings gets a default here, and no other group is filled in when
            // missing. The new cChartGeneralSetting is stored on the caller's template object
            // itself, so the caller's template holds it after the call.
            if (template.GeneralSettings == null)
            {
                template.GeneralSettings = new cChartGeneralSetting();
            }

            // Read once and used for every display switch below. ShowStd covers the ten groups
            // from SMA to HLBand, and ShowTech1 to ShowTech8 cover the eight technical slots, one
            // array per slot. HideTechCharts is read at the end for the list and the checkbox.
            var otherSetting = template.ChartOtherConfig;

            // First pass: each property of cChartTemplateSetting is set to the matching value
            // taken from the template. DetailSettings is used further down but is not assigned
            // here, so cChartTemplateSetting keeps its existing DetailSettings object and only
            // receives the template's values through the transferData call in the second pass.
            cChartTemplateSetting.GeneralSettings = template.GeneralSettings;
            cChartTemplateSetting.StandardSettingCommon = template.StandardSettingCommon;
            cChartTemplateSetting.SMASettings = template.SMASettings;
            cChartTemplateSetting.EMASettings = template.EMASettings;
            cChartTemplateSetting.EnvelopeSettings = template.EnvelopeSettings;
            cChartTemplateSetting.ParabolicSettings = template.ParabolicSettings;
            cChartTemplateSetting.BollingerSettings = template.BollingerSettings;
            cChartTemplateSetting.IchimokuSettings = template.IchimokuSettings;
            cChartTemplateSetting.GMMASEttings = template.GMMASEttings;
            cChartTemplateSetting.SpanModelSettings = template.SpanModelSettings;
            cChartTemplateSetting.SuperBollingerSettings = template.SuperBollingerSettings;
            cChartTemplateSetting.HLBandSettings = template.HLBandSettings;
            // ChartDisplaySetting is only assigned. It gets no visibility flag and no transfer
            // call below, and it is the last entry appended to the list.
            cChartTemplateSetting.ChartDisplaySetting = template.ChartDisplaySetting;

            // Technical slots 1 and 2, with twelve indicator kinds each: Stochastics, RSI, ROD,
            // PCI, DMI, RCI, ROC, MACD, William, Ultimate, HeikinTech and RVI. The same twelve
            // kinds repeat for slots 3 to 8 below, and the property suffix is the slot number.
            cChartTemplateSetting.StochaticsSettings1 = template.StochaticsSettings1;
            cChartTemplateSetting.StochaticsSettings2 = template.StochaticsSettings2;
            cChartTemplateSetting.RSISettings1 = template.RSISettings1;
            cChartTemplateSetting.RSISettings2 = template.RSISettings2;
            cChartTemplateSetting.RODSettings1 = template.RODSettings1;
            cChartTemplateSetting.RODSettings2 = template.RODSettings2;
            cChartTemplateSetting.PCISettings1 = template.PCISettings1;
            cChartTemplateSetting.PCISettings2 = template.PCISettings2;
            cChartTemplateSetting.DMISettings1 = template.DMISettings1;
            cChartTemplateSetting.DMISettings2 = template.DMISettings2;
            cChartTemplateSetting.RCISettings1 = template.RCISettings1;
            cChartTemplateSetting.RCISettings2 = template.RCISettings2;
            cChartTemplateSetting.ROCSettings1 = template.ROCSettings1;
            cChartTemplateSetting.ROCSettings2 = template.ROCSettings2;
            cChartTemplateSetting.MACDSettings1 = template.MACDSettings1;
            cChartTemplateSetting.MACDSettings2 = template.MACDSettings2;
            cChartTemplateSetting.WilliamSettings1 = template.WilliamSettings1;
            cChartTemplateSetting.WilliamSettings2 = template.WilliamSettings2;
            cChartTemplateSetting.UltimateSettings1 = template.UltimateSettings1;
            cChartTemplateSetting.UltimateSettings2 = template.UltimateSettings2;
            cChartTemplateSetting.HeikinTechSettings1 = template.HeikinTechSettings1;
            cChartTemplateSetting.HeikinTechSettings2 = template.HeikinTechSettings2;
            cChartTemplateSetting.RVISettings1 = template.RVISettings1;
            cChartTemplateSetting.RVISettings2 = template.RVISettings2;

            // Stoc 3 4
            cChartTemplateSetting.StochaticsSettings3 = template.StochaticsSettings3;
            cChartTemplateSetting.StochaticsSettings4 = template.StochaticsSettings4;
            // RSI 3 4
            cChartTemplateSetting.RSISettings3 = template.RSISettings3;
            cChartTemplateSetting.RSISettings4 = template.RSISettings4;
            // RoD
            cChartTemplateSetting.RODSettings3 = template.RODSettings3;
            cChartTemplateSetting.RODSettings4 = template.RODSettings4;
            // PCI
            cChartTemplateSetting.PCISettings3 = template.PCISettings3;
            cChartTemplateSetting.PCISettings4 = template.PCISettings4;
            // DMI
            cChartTemplateSetting.DMISettings3 = template.DMISettings3;
            cChartTemplateSetting.DMISettings4 = template.DMISettings4;
            // RCI 3 4
            cChartTemplateSetting.RCISettings3 = template.RCISettings3;
            cChartTemplateSetting.RCISettings4 = template.RCISettings4;
            // ROC for slots 3 and 4 sits under the RCI heading above but is its own pair of
            // properties, just as in the other slots.
            cChartTemplateSetting.ROCSettings3 = template.ROCSettings3;
            cChartTemplateSetting.ROCSettings4 = template.ROCSettings4;
            // MACD 34
            cChartTemplateSetting.MACDSettings3 = template.MACDSettings3;
            cChartTemplateSetting.MACDSettings4 = template.MACDSettings4;
            // W 34
            cChartTemplateSetting.WilliamSettings3 = template.WilliamSettings3;
            cChartTemplateSetting.WilliamSettings4 = template.WilliamSettings4;
            // UC 3 4
            cChartTemplateSetting.UltimateSettings3 = template.UltimateSettings3;
            cChartTemplateSetting.UltimateSettings4 = template.UltimateSettings4;
            // Heikin 34
            cChartTemplateSetting.HeikinTechSettings3 = template.HeikinTechSettings3;
            cChartTemplateSetting.HeikinTechSettings4 = template.HeikinTechSettings4;
            // RVI 3 4
            cChartTemplateSetting.RVISettings3 = template.RVISettings3;
            cChartTemplateSetting.RVISettings4 = template.RVISettings4;

            // Stoc 5 6
            cChartTemplateSetting.StochaticsSettings5 = template.StochaticsSettings5;
            cChartTemplateSetting.StochaticsSettings6 = template.StochaticsSettings6;
            // RSI 5 6
            cChartTemplateSetting.RSISettings5 = template.RSISettings5;
            cChartTemplateSetting.RSISettings6 = template.RSISettings6;
            // RoD
            cChartTemplateSetting.RODSettings5 = template.RODSettings5;
            cChartTemplateSetting.RODSettings6 = template.RODSettings6;
            // PCI 56
            cChartTemplateSetting.PCISettings5 = template.PCISettings5;
            cChartTemplateSetting.PCISettings6 = template.PCISettings6;
            // DMI 56
            cChartTemplateSetting.DMISettings5 = template.DMISettings5;
            cChartTemplateSetting.DMISettings6 = template.DMISettings6;

            // RCI 5 6
            cChartTemplateSetting.RCISettings5 = template.RCISettings5;
            cChartTemplateSetting.RCISettings6 = template.RCISettings6;
            // ROC 56
            cChartTemplateSetting.ROCSettings5 = template.ROCSettings5;
            cChartTemplateSetting.ROCSettings6 = template.ROCSettings6;
            // MACD 5 6
            cChartTemplateSetting.MACDSettings5 = template.MACDSettings5;
            cChartTemplateSetting.MACDSettings6 = template.MACDSettings6;
            // W 56
            cChartTemplateSetting.WilliamSettings5 = template.WilliamSettings5;
            cChartTemplateSetting.WilliamSettings6 = template.WilliamSettings6;
            // UC 56
            cChartTemplateSetting.UltimateSettings5 = template.UltimateSettings5;
            cChartTemplateSetting.UltimateSettings6 = template.UltimateSettings6;
            // Heikin 56
            cChartTemplateSetting.HeikinTechSettings5 = template.HeikinTechSettings5;
            cChartTemplateSetting.HeikinTechSettings6 = template.HeikinTechSettings6;
            // RVI 56
            cChartTemplateSetting.RVISettings5 = template.RVISettings5;
            cChartTemplateSetting.RVISettings6 = template.RVISettings6;

            // Stoc 7 8
            cChartTemplateSetting.StochaticsSettings7 = template.StochaticsSettings7;
            cChartTemplateSetting.StochaticsSettings8 = template.StochaticsSettings8;
            // RSI 7 8
            cChartTemplateSetting.RSISettings7 = template.RSISettings7;
            cChartTemplateSetting.RSISettings8 = template.RSISettings8;
            // RoD
            cChartTemplateSetting.RODSettings7 = template.RODSettings7;
            cChartTemplateSetting.RODSettings8 = template.RODSettings8;
            // PCI 78
            cChartTemplateSetting.PCISettings7 = template.PCISettings7;
            cChartTemplateSetting.PCISettings8 = template.PCISettings8;
            // DMI 78
            cChartTemplateSetting.DMISettings7 = template.DMISettings7;
            cChartTemplateSetting.DMISettings8 = template.DMISettings8;
            // RCI 7 8
            cChartTemplateSetting.RCISettings7 = template.RCISettings7;
            cChartTemplateSetting.RCISettings8 = template.RCISettings8;
            cChartTemplateSetting.ROCSettings7 = template.ROCSettings7;
            cChartTemplateSetting.ROCSettings8 = template.ROCSettings8;
            // MACD 7 8
            cChartTemplateSetting.MACDSettings7 = template.MACDSettings7;
            cChartTemplateSetting.MACDSettings8 = template.MACDSettings8;
            // W 78
            cChartTemplateSetting.WilliamSettings7 = template.WilliamSettings7;
            cChartTemplateSetting.WilliamSettings8 = template.WilliamSettings8;
            // UC 78
            cChartTemplateSetting.UltimateSettings7 = template.UltimateSettings7;
            cChartTemplateSetting.UltimateSettings8 = template.UltimateSettings8;
            // Heikin 78
            cChartTemplateSetting.HeikinTechSettings7 = template.HeikinTechSettings7;
            cChartTemplateSetting.HeikinTechSettings8 = template.HeikinTechSettings8;
            // RVi
            cChartTemplateSetting.RVISettings7 = template.RVISettings7;
            cChartTemplateSetting.RVISettings8 = template.RVISettings8;

            // Second pass. With plain properties, each call here is made on the value that the
            // first pass just took from the template, and the argument is that same template
            // value. DetailSettings is the exception: its target is the object
            // cChartTemplateSetting already held, so this call is how the template's detail values
            // reach it.
            cChartTemplateSetting.GeneralSettings.transferData(template.GeneralSettings);
            cChartTemplateSetting.DetailSettings.transferData(template.DetailSettings);
            // None of General, Detail or StandardSettingCommon has a visibility flag. The flagged
            // groups start on the next line.
            cChartTemplateSetting.StandardSettingCommon.transferData(template.StandardSettingCommon);

            // Each standard group gets its visibility flag from ShowStd before its transferData
            // call. The index does not follow the order of these lines: 0 SMA, 1 EMA, 2 Ichimoku,
            // 3 Bollinger, 4 Parabolic, 5 Envelope, 6 GMMA, then 7 SpanModel, 8 SuperBollinger and
            // 9 HLBand inside the try block. For example, ShowStd[3] set to true makes
            // BollingerSettings.VisibleBollinger true, even though Bollinger is the fifth group
            // handled here.
            cChartTemplateSetting.SMASettings.VisibleSimple = otherSetting.ShowStd[0];
            cChartTemplateSetting.SMASettings.transferData(template.SMASettings);
            cChartTemplateSetting.EMASettings.VisibleExponentiation = otherSetting.ShowStd[1];
            cChartTemplateSetting.EMASettings.transferData(template.EMASettings);
            cChartTemplateSetting.EnvelopeSettings.VisibleEnvelope = otherSetting.ShowStd[5];
            cChartTemplateSetting.EnvelopeSettings.transferData(template.EnvelopeSettings);
            cChartTemplateSetting.ParabolicSettings.VisibleChartParabolic = otherSetting.ShowStd[4];
            cChartTemplateSetting.ParabolicSettings.transferData(template.ParabolicSettings);
            cChartTemplateSetting.BollingerSettings.VisibleBollinger = otherSetting.ShowStd[3];
            cChartTemplateSetting.BollingerSettings.transferData(template.BollingerSettings);
            cChartTemplateSetting.IchimokuSettings.VisibleIchimokuk = otherSetting.ShowStd[2];
            cChartTemplateSetting.IchimokuSettings.transferData(template.IchimokuSettings);
            // GMMA reads ShowStd[6], the highest index read outside the try block. If ShowStd has
            // fewer than seven entries, an exception here stops the method before the list is
            // rebuilt.
            cChartTemplateSetting.GMMASEttings.VisibleGMMA = otherSetting.ShowStd[6];
            cChartTemplateSetting.GMMASEttings.transferData(template.GMMASEttings);
            // An exception from any of these six lines is caught and discarded, and the lines
            // after the one that threw are skipped. For example, if ShowStd held only 8 entries,
            // reading ShowStd[8] throws. SpanModel is then fully set, SuperBollinger keeps
            // whatever flag its object already carried and gets no TransferData, and HLBand is not
            // touched in this pass. The method still goes on to the technical slots. These three
            // groups call TransferData with a capital T, unlike the groups above.
            try
            {
                cChartTemplateSetting.SpanModelSettings.VisibleSpanModel = otherSetting.ShowStd[7];
                cChartTemplateSetting.SpanModelSettings.TransferData(template.SpanModelSettings);
                cChartTemplateSetting.SuperBollingerSettings.VisibleSuperBollinger = otherSetting.ShowStd[8];
                cChartTemplateSetting.SuperBollingerSettings.TransferData(template.SuperBollingerSettings);
                cChartTemplateSetting.HLBandSettings.VisibleHLBand = otherSetting.ShowStd[9];
                cChartTemplateSetting.HLBandSettings.TransferData(template.HLBandSettings);
            }
            catch
            {
            }

            // Slot N reads its flags from ShowTechN at a fixed index for each kind: 0 Stochastics,
            // 1 RSI, 2 ROD, 3 PCI, 4 DMI, 5 RCI, 6 ROC, 7 MACD, 8 William, 9 Ultimate, 10 RVI, 11
            // HeikinTech. From here to the end nothing is guarded. A ShowTech array shorter than
            // twelve entries makes the method throw, which leaves cChartTemplateSetting partly
            // updated and arrayEventSetting still holding the previous list.
            cChartTemplateSetting.StochaticsSettings1.VisibleChartStochastic = otherSetting.ShowTech1[0];
            cChartTemplateSetting.StochaticsSettings1.transferData(template.StochaticsSettings1);
            // Stochastics sets and transfers one slot at a time. The kinds that follow set both
            // slots' flags first and then make both transfer calls. In every case a property's
            // flag is written before its own transferData call.
            cChartTemplateSetting.StochaticsSettings2.VisibleChartStochastic = otherSetting.ShowTech2[0];
            cChartTemplateSetting.StochaticsSettings2.transferData(template.StochaticsSettings2);
            cChartTemplateSetting.RSISettings1.VisibleChartRSI = otherSetting.ShowTech1[1];
            cChartTemplateSetting.RSISettings2.VisibleChartRSI = otherSetting.ShowTech2[1];
            cChartTemplateSetting.RSISettings1.transferData(template.RSISettings1);
            cChartTemplateSetting.RSISettings2.transferData(template.RSISettings2);
            cChartTemplateSetting.RODSettings1.VisibleChartRateOfDeviation = otherSetting.ShowTech1[2];
            cChartTemplateSetting.RODSettings2.VisibleChartRateOfDeviation = otherSetting.ShowTech2[2];
            cChartTemplateSetting.RODSettings1.transferData(template.RODSettings1);
            cChartTemplateSetting.RODSettings2.transferData(template.RODSettings2);
            cChartTemplateSetting.PCISettings1.VisibleChartPsychologicalLine = otherSetting.ShowTech1[3];
            cChartTemplateSetting.PCISettings2.VisibleChartPsychologicalLine = otherSetting.ShowTech2[3];
            cChartTemplateSetting.PCISettings1.transferData(template.PCISettings1);
            cChartTemplateSetting.PCISettings2.transferData(template.PCISettings2);
            cChartTemplateSetting.DMISettings1.VisibleChartDMI= otherSetting.ShowTech1[4];
            cChartTemplateSetting.DMISettings2.VisibleChartDMI= otherSetting.ShowTech2[4];
            cChartTemplateSetting.DMISettings1.transferData(template.DMISettings1);
            cChartTemplateSetting.DMISettings2.transferData(template.DMISettings2);
            cChartTemplateSetting.RCISettings1.VisibleChartRCI = otherSetting.ShowTech1[5];
            cChartTemplateSetting.RCISettings2.VisibleChartRCI = otherSetting.ShowTech2[5];
            cChartTemplateSetting.RCISettings1.transferData(template.RCISettings1);
            cChartTemplateSetting.RCISettings2.transferData(template.RCISettings2);
            cChartTemplateSetting.ROCSettings1.VisibleChartROC = otherSetting.ShowTech1[6];
            cChartTemplateSetting.ROCSettings2.VisibleChartROC = otherSetting.ShowTech2[6];
            cChartTemplateSetting.ROCSettings1.transferData(template.ROCSettings1);
            cChartTemplateSetting.ROCSettings2.transferData(template.ROCSettings2);
            cChartTemplateSetting.MACDSettings1.VisibleChartMACD = otherSetting.ShowTech1[7];
            cChartTemplateSetting.MACDSettings2.VisibleChartMACD = otherSetting.ShowTech2[7];
            cChartTemplateSetting.MACDSettings1.transferData(template.MACDSettings1);
            cChartTemplateSetting.MACDSettings2.transferData(template.MACDSettings2);
            cChartTemplateSetting.WilliamSettings1.VisibleChartWilliam = otherSetting.ShowTech1[8];
            cChartTemplateSetting.WilliamSettings2.VisibleChartWilliam = otherSetting.ShowTech2[8];
            cChartTemplateSetting.WilliamSettings1.transferData(template.WilliamSettings1);
            cChartTemplateSetting.WilliamSettings2.transferData(template.WilliamSettings2);
            cChartTemplateSetting.UltimateSettings1.VisibleChartUltimateOscillator = otherSetting.ShowTech1[9];
            cChartTemplateSetting.UltimateSettings2.VisibleChartUltimateOscillator = otherSetting.ShowTech2[9];
            cChartTemplateSetting.UltimateSettings1.transferData(template.UltimateSettings1);
            cChartTemplateSetting.UltimateSettings2.transferData(template.UltimateSettings2);
            // HeikinTech uses index 11 even though it is handled before RVI. So ShowTech1[11]
            // drives HeikinTechSettings1 and ShowTech2[11] drives HeikinTechSettings2.
            cChartTemplateSetting.HeikinTechSettings1.VisibleChartHeikinAshi = otherSetting.ShowTech1[11];
            cChartTemplateSetting.HeikinTechSettings2.VisibleChartHeikinAshi = otherSetting.ShowTech2[11];
            cChartTemplateSetting.HeikinTechSettings1.transferData(template.HeikinTechSettings1);
            cChartTemplateSetting.HeikinTechSettings2.transferData(template.HeikinTechSettings2);
            // RVI comes last in each slot but reads index 10, one below HeikinTech. ShowTech1[10]
            // therefore drives RVISettings1.
            cChartTemplateSetting.RVISettings1.VisibleChartRVI = otherSetting.ShowTech1[10];
            cChartTemplateSetting.RVISettings2.VisibleChartRVI = otherSetting.ShowTech2[10];
            cChartTemplateSetting.RVISettings1.transferData(template.RVISettings1);
            cChartTemplateSetting.RVISettings2.transferData(template.RVISettings2);



            // Slots 3 and 4 repeat the pattern of slots 1 and 2 with the same indices, reading
            // ShowTech3 for the odd-numbered properties and ShowTech4 for the even-numbered ones.
            cChartTemplateSetting.StochaticsSettings3.VisibleChartStochastic = otherSetting.ShowTech3[0];
            cChartTemplateSetting.StochaticsSettings3.transferData(template.StochaticsSettings3);
            cChartTemplateSetting.StochaticsSettings4.VisibleChartStochastic = otherSetting.ShowTech4[0];
            cChartTemplateSetting.StochaticsSettings4.transferData(template.StochaticsSettings4);
            cChartTemplateSetting.RSISettings3.VisibleChartRSI = otherSetting.ShowTech3[1];
            cChartTemplateSetting.RSISettings4.VisibleChartRSI = otherSetting.ShowTech4[1];
            cChartTemplateSetting.RSISettings3.transferData(template.RSISettings3);
            cChartTemplateSetting.RSISettings4.transferData(template.RSISettings4);
            cChartTemplateSetting.RODSettings3.VisibleChartRateOfDeviation = otherSetting.ShowTech3[2];
            cChartTemplateSetting.RODSettings4.VisibleChartRateOfDeviation = otherSetting.ShowTech4[2];
            cChartTemplateSetting.RODSettings3.transferData(template.RODSettings3);
            cChartTemplateSetting.RODSettings4.transferData(template.RODSettings4);
            cChartTemplateSetting.PCISettings3.VisibleChartPsychologicalLine = otherSetting.ShowTech3[3];
            cChartTemplateSetting.PCISettings4.VisibleChartPsychologicalLine = otherSetting.ShowTech4[3];
            cChartTemplateSetting.PCISettings3.transferData(template.PCISettings3);
            cChartTemplateSetting.PCISettings4.transferData(template.PCISettings4);
            cChartTemplateSetting.DMISettings3.VisibleChartDMI = otherSetting.ShowTech3[4];
            cChartTemplateSetting.DMISettings4.VisibleChartDMI = otherSetting.ShowTech4[4];
            cChartTemplateSetting.DMISettings3.transferData(template.DMISettings3);
            cChartTemplateSetting.DMISettings4.transferData(template.DMISettings4);
            cChartTemplateSetting.RCISettings3.VisibleChartRCI = otherSetting.ShowTech3[5];
            cChartTemplateSetting.RCISettings4.VisibleChartRCI = otherSetting.ShowTech4[5];
            cChartTemplateSetting.RCISettings3.transferData(template.RCISettings3);
            cChartTemplateSetting.RCISettings4.transferData(template.RCISettings4);
            cChartTemplateSetting.ROCSettings3.VisibleChartROC = otherSetting.ShowTech3[6];
            cChartTemplateSetting.ROCSettings4.VisibleChartROC = otherSetting.ShowTech4[6];
            cChartTemplateSetting.ROCSettings3.transferData(template.ROCSettings3);
            cChartTemplateSetting.ROCSettings4.transferData(template.ROCSettings4);
            cChartTemplateSetting.MACDSettings3.VisibleChartMACD = otherSetting.ShowTech3[7];
            cChartTemplateSetting.MACDSettings4.VisibleChartMACD = otherSetting.ShowTech4[7];
            cChartTemplateSetting.MACDSettings3.transferData(template.MACDSettings3);
            cChartTemplateSetting.MACDSettings4.transferData(template.MACDSettings4);
            cChartTemplateSetting.WilliamSettings3.VisibleChartWilliam = otherSetting.ShowTech3[8];
            cChartTemplateSetting.WilliamSettings4.VisibleChartWilliam = otherSetting.ShowTech4[8];
            cChartTemplateSetting.WilliamSettings3.transferData(template.WilliamSettings3);
            cChartTemplateSetting.WilliamSettings4.transferData(template.WilliamSettings4);
            cChartTemplateSetting.UltimateSettings3.VisibleChartUltimateOscillator = otherSetting.ShowTech3[9];
            cChartTemplateSetting.UltimateSettings4.VisibleChartUltimateOscillator = otherSetting.ShowTech4[9];
            cChartTemplateSetting.UltimateSettings3.transferData(template.UltimateSettings3);
            cChartTemplateSetting.UltimateSettings4.transferData(template.UltimateSettings4);
            // As in slots 1 and 2, HeikinTech reads index 11 and the RVI lines below read index
            // 10.
            cChartTemplateSetting.HeikinTechSettings3.VisibleChartHeikinAshi = otherSetting.ShowTech3[11];
            cChartTemplateSetting.HeikinTechSettings4.VisibleChartHeikinAshi = otherSetting.ShowTech4[11];
            cChartTemplateSetting.HeikinTechSettings3.transferData(template.HeikinTechSettings3);
            cChartTemplateSetting.HeikinTechSettings4.transferData(template.HeikinTechSettings4);
            cChartTemplateSetting.RVISettings3.VisibleChartRVI = otherSetting.ShowTech3[10];
            cChartTemplateSetting.RVISettings4.VisibleChartRVI = otherSetting.ShowTech4[10];
            cChartTemplateSetting.RVISettings3.transferData(template.RVISettings3);
            cChartTemplateSetting.RVISettings4.transferData(template.RVISettings4);



            // Slots 5 and 6 follow the same layout, reading ShowTech5 and ShowTech6 with the kind
            // indices 0 to 11 listed for slot 1.
            cChartTemplateSetting.StochaticsSettings5.VisibleChartStochastic = otherSetting.ShowTech5[0];
            cChartTemplateSetting.StochaticsSettings5.transferData(template.StochaticsSettings5);
            cChartTemplateSetting.StochaticsSettings6.VisibleChartStochastic = otherSetting.ShowTech6[0];
            cChartTemplateSetting.StochaticsSettings6.transferData(template.StochaticsSettings6);
            cChartTemplateSetting.RSISettings5.VisibleChartRSI = otherSetting.ShowTech5[1];
            cChartTemplateSetting.RSISettings6.VisibleChartRSI = otherSetting.ShowTech6[1];
            cChartTemplateSetting.RSISettings5.transferData(template.RSISettings5);
            cChartTemplateSetting.RSISettings6.transferData(template.RSISettings6);
            cChartTemplateSetting.RODSettings5.VisibleChartRateOfDeviation = otherSetting.ShowTech5[2];
            cChartTemplateSetting.RODSettings6.VisibleChartRateOfDeviation = otherSetting.ShowTech6[2];
            cChartTemplateSetting.RODSettings5.transferData(template.RODSettings5);
            cChartTemplateSetting.RODSettings6.transferData(template.RODSettings6);
            cChartTemplateSetting.PCISettings5.VisibleChartPsychologicalLine = otherSetting.ShowTech5[3];
            cChartTemplateSetting.PCISettings6.VisibleChartPsychologicalLine = otherSetting.ShowTech6[3];
            cChartTemplateSetting.PCISettings5.transferData(template.PCISettings5);
            cChartTemplateSetting.PCISettings6.transferData(template.PCISettings6);
            cChartTemplateSetting.DMISettings5.VisibleChartDMI = otherSetting.ShowTech5[4];
            cChartTemplateSetting.DMISettings6.VisibleChartDMI = otherSetting.ShowTech6[4];
            cChartTemplateSetting.DMISettings5.transferData(template.DMISettings5);
            cChartTemplateSetting.DMISettings6.transferData(template.DMISettings6);
            cChartTemplateSetting.RCISettings5.VisibleChartRCI = otherSetting.ShowTech5[5];
            cChartTemplateSetting.RCISettings6.VisibleChartRCI = otherSetting.ShowTech6[5];
            cChartTemplateSetting.RCISettings5.transferData(template.RCISettings5);
            cChartTemplateSetting.RCISettings6.transferData(template.RCISettings6);
            cChartTemplateSetting.ROCSettings5.VisibleChartROC = otherSetting.ShowTech5[6];
            cChartTemplateSetting.ROCSettings6.VisibleChartROC = otherSetting.ShowTech6[6];
            cChartTemplateSetting.ROCSettings5.transferData(template.ROCSettings5);
            cChartTemplateSetting.ROCSettings6.transferData(template.ROCSettings6);
            cChartTemplateSetting.MACDSettings5.VisibleChartMACD = otherSetting.ShowTech5[7];
            cChartTemplateSetting.MACDSettings6.VisibleChartMACD = otherSetting.ShowTech6[7];
            cChartTemplateSetting.MACDSettings5.transferData(template.MACDSettings5);
            cChartTemplateSetting.MACDSettings6.transferData(template.MACDSettings6);
            cChartTemplateSetting.WilliamSettings5.VisibleChartWilliam = otherSetting.ShowTech5[8];
            cChartTemplateSetting.WilliamSettings6.VisibleChartWilliam = otherSetting.ShowTech6[8];
            cChartTemplateSetting.WilliamSettings5.transferData(template.WilliamSettings5);
            cChartTemplateSetting.WilliamSettings6.transferData(template.WilliamSettings6);
            cChartTemplateSetting.UltimateSettings5.VisibleChartUltimateOscillator = otherSetting.ShowTech5[9];
            cChartTemplateSetting.UltimateSettings6.VisibleChartUltimateOscillator = otherSetting.ShowTech6[9];
            cChartTemplateSetting.UltimateSettings5.transferData(template.UltimateSettings5);
            cChartTemplateSetting.UltimateSettings6.transferData(template.UltimateSettings6);
            cChartTemplateSetting.HeikinTechSettings5.VisibleChartHeikinAshi = otherSetting.ShowTech5[11];
            cChartTemplateSetting.HeikinTechSettings6.VisibleChartHeikinAshi = otherSetting.ShowTech6[11];
            cChartTemplateSetting.HeikinTechSettings5.transferData(template.HeikinTechSettings5);
            cChartTemplateSetting.HeikinTechSettings6.transferData(template.HeikinTechSettings6);
            cChartTemplateSetting.RVISettings5.VisibleChartRVI = otherSetting.ShowTech5[10];
            cChartTemplateSetting.RVISettings6.VisibleChartRVI = otherSetting.ShowTech6[10];
            cChartTemplateSetting.RVISettings5.transferData(template.RVISettings5);
            cChartTemplateSetting.RVISettings6.transferData(template.RVISettings6);

            // Slots 7 and 8 read ShowTech7 and ShowTech8. After these lines every group outside
            // the try block has had both its flag (where it has one) and its transfer call
            // applied.
            cChartTemplateSetting.StochaticsSettings7.VisibleChartStochastic = otherSetting.ShowTech7[0];
            cChartTemplateSetting.StochaticsSettings7.transferData(template.StochaticsSettings7);
            cChartTemplateSetting.StochaticsSettings8.VisibleChartStochastic = otherSetting.ShowTech8[0];
            cChartTemplateSetting.StochaticsSettings8.transferData(template.StochaticsSettings8);
            cChartTemplateSetting.RSISettings7.VisibleChartRSI = otherSetting.ShowTech7[1];
            cChartTemplateSetting.RSISettings8.VisibleChartRSI = otherSetting.ShowTech8[1];
            cChartTemplateSetting.RSISettings7.transferData(template.RSISettings7);
            cChartTemplateSetting.RSISettings8.transferData(template.RSISettings8);
            cChartTemplateSetting.RODSettings7.VisibleChartRateOfDeviation = otherSetting.ShowTech7[2];
            cChartTemplateSetting.RODSettings8.VisibleChartRateOfDeviation = otherSetting.ShowTech8[2];
            cChartTemplateSetting.RODSettings7.transferData(template.RODSettings7);
            cChartTemplateSetting.RODSettings8.transferData(template.RODSettings8);
            cChartTemplateSetting.PCISettings7.VisibleChartPsychologicalLine = otherSetting.ShowTech7[3];
            cChartTemplateSetting.PCISettings8.VisibleChartPsychologicalLine = otherSetting.ShowTech8[3];
            cChartTemplateSetting.PCISettings7.transferData(template.PCISettings7);
            cChartTemplateSetting.PCISettings8.transferData(template.PCISettings8);
            cChartTemplateSetting.DMISettings7.VisibleChartDMI = otherSetting.ShowTech7[4];
            cChartTemplateSetting.DMISettings8.VisibleChartDMI = otherSetting.ShowTech8[4];
            cChartTemplateSetting.DMISettings7.transferData(template.DMISettings7);
            cChartTemplateSetting.DMISettings8.transferData(template.DMISettings8);
            cChartTemplateSetting.RCISettings7.VisibleChartRCI = otherSetting.ShowTech7[5];
            cChartTemplateSetting.RCISettings8.VisibleChartRCI = otherSetting.ShowTech8[5];
            cChartTemplateSetting.RCISettings7.transferData(template.RCISettings7);
            cChartTemplateSetting.RCISettings8.transferData(template.RCISettings8);
            cChartTemplateSetting.ROCSettings7.VisibleChartROC = otherSetting.ShowTech7[6];
            cChartTemplateSetting.ROCSettings8.VisibleChartROC = otherSetting.ShowTech8[6];
            cChartTemplateSetting.ROCSettings7.transferData(template.ROCSettings7);
            cChartTemplateSetting.ROCSettings8.transferData(template.ROCSettings8);
            cChartTemplateSetting.MACDSettings7.VisibleChartMACD = otherSetting.ShowTech7[7];
            cChartTemplateSetting.MACDSettings8.VisibleChartMACD = otherSetting.ShowTech8[7];
            cChartTemplateSetting.MACDSettings7.transferData(template.MACDSettings7);
            cChartTemplateSetting.MACDSettings8.transferData(template.MACDSettings8);
            cChartTemplateSetting.WilliamSettings7.VisibleChartWilliam = otherSetting.ShowTech7[8];
            cChartTemplateSetting.WilliamSettings8.VisibleChartWilliam = otherSetting.ShowTech8[8];
            cChartTemplateSetting.WilliamSettings7.transferData(template.WilliamSettings7);
            cChartTemplateSetting.WilliamSettings8.transferData(template.WilliamSettings8);
            cChartTemplateSetting.UltimateSettings7.VisibleChartUltimateOscillator = otherSetting.ShowTech7[9];
            cChartTemplateSetting.UltimateSettings8.VisibleChartUltimateOscillator = otherSetting.ShowTech8[9];
            cChartTemplateSetting.UltimateSettings7.transferData(template.UltimateSettings7);
            cChartTemplateSetting.UltimateSettings8.transferData(template.UltimateSettings8);
            cChartTemplateSetting.HeikinTechSettings7.VisibleChartHeikinAshi = otherSetting.ShowTech7[11];
            cChartTemplateSetting.HeikinTechSettings8.VisibleChartHeikinAshi = otherSetting.ShowTech8[11];
            cChartTemplateSetting.HeikinTechSettings7.transferData(template.HeikinTechSettings7);
            cChartTemplateSetting.HeikinTechSettings8.transferData(template.HeikinTechSettings8);
            cChartTemplateSetting.RVISettings7.VisibleChartRVI = otherSetting.ShowTech7[10];
            cChartTemplateSetting.RVISettings8.VisibleChartRVI = otherSetting.ShowTech8[10];
            cChartTemplateSetting.RVISettings7.transferData(template.RVISettings7);
            cChartTemplateSetting.RVISettings8.transferData(template.RVISettings8);


            // Third pass. The field is given a new list rather than being cleared, so a list
            // returned by an earlier call keeps its old entries. The new list holds 111 entries,
            // and their positions are fixed by the order of the Add calls: inserting an entry in
            // the middle shifts every index after it.
            arrayEventSetting = null;
            arrayEventSetting = new ArrayList();
            // Indices 0 to 7 hold GeneralSettings and StandardSettingCommon, then SMA, EMA,
            // Ichimoku, Bollinger, Parabolic and Envelope. This order differs from both the
            // assignment order and the ShowStd indices. For example, Bollinger is read from
            // ShowStd[3] but sits at list index 5.
            arrayEventSetting.Add(cChartTemplateSetting.GeneralSettings);
            arrayEventSetting.Add(cChartTemplateSetting.StandardSettingCommon);
            arrayEventSetting.Add(cChartTemplateSetting.SMASettings);
            arrayEventSetting.Add(cChartTemplateSetting.EMASettings);
            arrayEventSetting.Add(cChartTemplateSetting.IchimokuSettings);
            arrayEventSetting.Add(cChartTemplateSetting.BollingerSettings);
            arrayEventSetting.Add(cChartTemplateSetting.ParabolicSettings);
            arrayEventSetting.Add(cChartTemplateSetting.EnvelopeSettings);
            // Indices 8 to 18 hold slot 1 in the order Stochastics, RSI, ROD, PCI, DMI, RCI, ROC,
            // MACD, William, Ultimate, HeikinTech. RVI for slot 1 is not in this run; it sits at
            // index 31.
            arrayEventSetting.Add(cChartTemplateSetting.StochaticsSettings1);
            arrayEventSetting.Add(cChartTemplateSetting.RSISettings1);
            arrayEventSetting.Add(cChartTemplateSetting.RODSettings1);
            arrayEventSetting.Add(cChartTemplateSetting.PCISettings1);
            arrayEventSetting.Add(cChartTemplateSetting.DMISettings1);
            arrayEventSetting.Add(cChartTemplateSetting.RCISettings1);
            arrayEventSetting.Add(cChartTemplateSetting.ROCSettings1);
            arrayEventSetting.Add(cChartTemplateSetting.MACDSettings1);
            arrayEventSetting.Add(cChartTemplateSetting.WilliamSettings1);
            arrayEventSetting.Add(cChartTemplateSetting.UltimateSettings1);
            arrayEventSetting.Add(cChartTemplateSetting.HeikinTechSettings1);
            // Slot 2 fills indices 19 to 29 in the same order. For example, MACDSettings2 is the
            // eighth entry of the run, so it lands at 19 + 7 = 26.
            arrayEventSetting.Add(cChartTemplateSetting.StochaticsSettings2);
            arrayEventSetting.Add(cChartTemplateSetting.RSISettings2);
            arrayEventSetting.Add(cChartTemplateSetting.RODSettings2);
            arrayEventSetting.Add(cChartTemplateSetting.PCISettings2);
            arrayEventSetting.Add(cChartTemplateSetting.DMISettings2);
            arrayEventSetting.Add(cChartTemplateSetting.RCISettings2);
            arrayEventSetting.Add(cChartTemplateSetting.ROCSettings2);
            arrayEventSetting.Add(cChartTemplateSetting.MACDSettings2);
            arrayEventSetting.Add(cChartTemplateSetting.WilliamSettings2);
            arrayEventSetting.Add(cChartTemplateSetting.UltimateSettings2);
            arrayEventSetting.Add(cChartTemplateSetting.HeikinTechSettings2);
            // DetailSettings goes at index 30, followed by RVI for slots 1 and 2 at 31 and 32 and
            // GMMA at 33. These four come after the first two slots rather than next to their
            // related entries.
            arrayEventSetting.Add(cChartTemplateSetting.DetailSettings);
            arrayEventSetting.Add(cChartTemplateSetting.RVISettings1);
            arrayEventSetting.Add(cChartTemplateSetting.RVISettings2);
            arrayEventSetting.Add(cChartTemplateSetting.GMMASEttings);

            // From slot 3 on, each slot takes twelve entries with RVI last: slot 3 fills 34 to 45
            // and slot 4 fills 46 to 57. Slot n, for n from 3 to 8, starts at 34 + 12 × (n − 3).
            // For slot 5 that gives 34 + 24 = 58, and its RSI entry is 58 + 1 = 59.
            arrayEventSetting.Add(cChartTemplateSetting.StochaticsSettings3);
            arrayEventSetting.Add(cChartTemplateSetting.RSISettings3);
            arrayEventSetting.Add(cChartTemplateSetting.RODSettings3);
            arrayEventSetting.Add(cChartTemplateSetting.PCISettings3);
            arrayEventSetting.Add(cChartTemplateSetting.DMISettings3);
            arrayEventSetting.Add(cChartTemplateSetting.RCISettings3);
            arrayEventSetting.Add(cChartTemplateSetting.ROCSettings3);
            arrayEventSetting.Add(cChartTemplateSetting.MACDSettings3);
            arrayEventSetting.Add(cChartTemplateSetting.WilliamSettings3);
            arrayEventSetting.Add(cChartTemplateSetting.UltimateSettings3);
            arrayEventSetting.Add(cChartTemplateSetting.HeikinTechSettings3);
            arrayEventSetting.Add(cChartTemplateSetting.RVISettings3);
            arrayEventSetting.Add(cChartTemplateSetting.StochaticsSettings4);
            arrayEventSetting.Add(cChartTemplateSetting.RSISettings4);
            arrayEventSetting.Add(cChartTemplateSetting.RODSettings4);
            arrayEventSetting.Add(cChartTemplateSetting.PCISettings4);
            arrayEventSetting.Add(cChartTemplateSetting.DMISettings4);
            arrayEventSetting.Add(cChartTemplateSetting.RCISettings4);
            arrayEventSetting.Add(cChartTemplateSetting.ROCSettings4);
            arrayEventSetting.Add(cChartTemplateSetting.MACDSettings4);
            arrayEventSetting.Add(cChartTemplateSetting.WilliamSettings4);
            arrayEventSetting.Add(cChartTemplateSetting.UltimateSettings4);
            arrayEventSetting.Add(cChartTemplateSetting.HeikinTechSettings4);
            arrayEventSetting.Add(cChartTemplateSetting.RVISettings4);


            // Slots 5 and 6 fill indices 58 to 69 and 70 to 81.
            arrayEventSetting.Add(cChartTemplateSetting.StochaticsSettings5);
            arrayEventSetting.Add(cChartTemplateSetting.RSISettings5);
            arrayEventSetting.Add(cChartTemplateSetting.RODSettings5);
            arrayEventSetting.Add(cChartTemplateSetting.PCISettings5);
            arrayEventSetting.Add(cChartTemplateSetting.DMISettings5);
            arrayEventSetting.Add(cChartTemplateSetting.RCISettings5);
            arrayEventSetting.Add(cChartTemplateSetting.ROCSettings5);
            arrayEventSetting.Add(cChartTemplateSetting.MACDSettings5);
            arrayEventSetting.Add(cChartTemplateSetting.WilliamSettings5);
            arrayEventSetting.Add(cChartTemplateSetting.UltimateSettings5);
            arrayEventSetting.Add(cChartTemplateSetting.HeikinTechSettings5);
            arrayEventSetting.Add(cChartTemplateSetting.RVISettings5);
            arrayEventSetting.Add(cChartTemplateSetting.StochaticsSettings6);
            arrayEventSetting.Add(cChartTemplateSetting.RSISettings6);
            arrayEventSetting.Add(cChartTemplateSetting.RODSettings6);
            arrayEventSetting.Add(cChartTemplateSetting.PCISettings6);
            arrayEventSetting.Add(cChartTemplateSetting.DMISettings6);
            arrayEventSetting.Add(cChartTemplateSetting.RCISettings6);
            arrayEventSetting.Add(cChartTemplateSetting.ROCSettings6);
            arrayEventSetting.Add(cChartTemplateSetting.MACDSettings6);
            arrayEventSetting.Add(cChartTemplateSetting.WilliamSettings6);
            arrayEventSetting.Add(cChartTemplateSetting.UltimateSettings6);
            arrayEventSetting.Add(cChartTemplateSetting.HeikinTechSettings6);
            arrayEventSetting.Add(cChartTemplateSetting.RVISettings6);

            // Slots 7 and 8 fill indices 82 to 93 and 94 to 105.
            arrayEventSetting.Add(cChartTemplateSetting.StochaticsSettings7);
            arrayEventSetting.Add(cChartTemplateSetting.RSISettings7);
            arrayEventSetting.Add(cChartTemplateSetting.RODSettings7);
            arrayEventSetting.Add(cChartTemplateSetting.PCISettings7);
            arrayEventSetting.Add(cChartTemplateSetting.DMISettings7);
            arrayEventSetting.Add(cChartTemplateSetting.RCISettings7);
            arrayEventSetting.Add(cChartTemplateSetting.ROCSettings7);
            arrayEventSetting.Add(cChartTemplateSetting.MACDSettings7);
            arrayEventSetting.Add(cChartTemplateSetting.WilliamSettings7);
            arrayEventSetting.Add(cChartTemplateSetting.UltimateSettings7);
            arrayEventSetting.Add(cChartTemplateSetting.HeikinTechSettings7);
            arrayEventSetting.Add(cChartTemplateSetting.RVISettings7);
            arrayEventSetting.Add(cChartTemplateSetting.StochaticsSettings8);
            arrayEventSetting.Add(cChartTemplateSetting.RSISettings8);
            arrayEventSetting.Add(cChartTemplateSetting.RODSettings8);
            arrayEventSetting.Add(cChartTemplateSetting.PCISettings8);
            arrayEventSetting.Add(cChartTemplateSetting.DMISettings8);
            arrayEventSetting.Add(cChartTemplateSetting.RCISettings8);
            arrayEventSetting.Add(cChartTemplateSetting.ROCSettings8);
            arrayEventSetting.Add(cChartTemplateSetting.MACDSettings8);
            arrayEventSetting.Add(cChartTemplateSetting.WilliamSettings8);
            arrayEventSetting.Add(cChartTemplateSetting.UltimateSettings8);
            arrayEventSetting.Add(cChartTemplateSetting.HeikinTechSettings8);
            arrayEventSetting.Add(cChartTemplateSetting.RVISettings8);
            // The list ends with 106 SpanModel, 107 SuperBollinger, 108 HideTechCharts, 109 HLBand
            // and 110 ChartDisplaySetting. The three groups from the try block are added whether
            // or not that block finished, because their properties were already assigned in the
            // first pass.
            arrayEventSetting.Add(cChartTemplateSetting.SpanModelSettings);
            arrayEventSetting.Add(cChartTemplateSetting.SuperBollingerSettings);
            // Index 108 holds whatever HideTechCharts is at this moment, not a settings group. It
            // is the only entry in the list taken from otherSetting instead of
            // cChartTemplateSetting.
            arrayEventSetting.Add(otherSetting.HideTechCharts);
            arrayEventSetting.Add(cChartTemplateSetting.HLBandSettings);

            arrayEventSetting.Add(cChartTemplateSetting.ChartDisplaySetting);


            // The chained assignment stores HideTechCharts in isHideAllTechChart first and then
            // puts that same value on chkHideTechCharts.Checked, so the field and the control
            // agree when the method returns. It runs only after the list is complete, so anything
            // triggered by changing Checked already sees the new arrayEventSetting.
            chkHideTechCharts.Checked = isHideAllTechChart = otherSetting.HideTechCharts;


            // The returned list is the same instance now held in arrayEventSetting, so a change
            // made through either reference shows up in both.
            return arrayEventSetting;
        }
    }
}
