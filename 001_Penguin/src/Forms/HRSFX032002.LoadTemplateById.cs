/*
 * Loads a chart template by id into the form's shared cChartTemplateSetting and rebuilds
 * arrayEventSetting from it. LoadTemplateById fetches the template and lets ModifyLoadedTemplate
 * adjust it. It then points the settings properties of cChartTemplateSetting at the template's
 * values. Next it sets each indicator's visibility flag from the ShowStd and ShowTech1 to
 * ShowTech8 arrays of ChartOtherConfig and pushes the template's data through transferData or
 * TransferData. Last, it fills arrayEventSetting with 111 entries in a fixed order, syncs
 * chkHideTechCharts and isHideAllTechChart with HideTechCharts, and returns the list the field
 * holds.
 */
using System.Collections;
using System.Windows.Forms;
using Penguin.AppCode.SettingTemplate;

namespace Penguin.Forms
{
public partial class HRSFX032002 : Penguin.Dialogs.MasterDialog
{
        /// <summary>
        /// Returns the list held in arrayEventSetting, not a copy, so the caller and the form share
        /// one instance until the next call replaces the field. cChartTemplateSetting and its
        /// DetailSettings member must already exist, because both are dereferenced without checks.
        /// Every template member that is assigned below must also be non-null, since methods are
        /// called on it. Any uncaught exception partway leaves cChartTemplateSetting partly
        /// overwritten and arrayEventSetting as it was before the call.
        /// </summary>
        public System.Collections.ArrayList LoadTemplateById(string id)
        {
            // The parser decides what an unknown id yields. If the result is still null after
            // ModifyLoadedTemplate, reading ChartOtherConfig throws before cChartTemplateSetting
            // is changed at all.
            TemplateSetting templateById = SettingTemplateXMLParsers.GetTemplateByID(id);
            // Passed by ref, so ModifyLoadedTemplate may adjust the template or swap in a
            // different object. Everything below, ChartOtherConfig included, is read after this
            // call and so sees its result.
            this.ModifyLoadedTemplate(ref templateById);
            // ChartOtherConfig supplies the visibility flags used below: ShowStd with ten slots (0
            // to 9) for the standard settings, ShowTech1 to ShowTech8 with twelve slots each (0 to
            // 11) for the eight numbered technical sets, and HideTechCharts for the overall hide
            // switch.
            ChartOtherSetting chartOtherConfig = templateById.ChartOtherConfig;
            // Each assignment in this block gives a property of cChartTemplateSetting the
            // template's value for the same name, all before any transferData call runs.
            // DetailSettings is absent here, so it keeps its existing object and is filled only
            // through transferData below. ChartDisplaySetting appears here but has no transferData
            // call, so this assignment is its only update.
            this.cChartTemplateSetting.GeneralSettings = templateById.GeneralSettings;
            this.cChartTemplateSetting.StandardSettingCommon = templateById.StandardSettingCommon;
            this.cChartTemplateSetting.ChartDisplaySetting = templateById.ChartDisplaySetting;
            this.cChartTemplateSetting.SMASettings = templateById.SMASettings;
            this.cChartTemplateSetting.EMASettings = templateById.EMASettings;
            this.cChartTemplateSetting.EnvelopeSettings = templateById.EnvelopeSettings;
            this.cChartTemplateSetting.ParabolicSettings = templateById.ParabolicSettings;
            this.cChartTemplateSetting.BollingerSettings = templateById.BollingerSettings;
            this.cChartTemplateSetting.IchimokuSettings = templateById.IchimokuSettings;
            this.cChartTemplateSetting.GMMASEttings = templateById.GMMASEttings;
            this.cChartTemplateSetting.SpanModelSettings = templateById.SpanModelSettings;
            // SpanModel, SuperBollinger and HLBand are assigned here unconditionally, so even when
            // the try block below stops early, these three properties already hold the template's
            // values; only their visibility flag and TransferData call can be skipped.
            this.cChartTemplateSetting.SuperBollingerSettings = templateById.SuperBollingerSettings;
            this.cChartTemplateSetting.HLBandSettings = templateById.HLBandSettings;
            // Technical settings come in eight numbered sets, and each indicator has one property
            // per set, e.g. RSISettings1 to RSISettings8. This block covers sets 1 and 2 in the
            // order Stochastics, RSI, ROD, PCI, DMI, RCI, ROC, MACD, William, Ultimate,
            // HeikinTech, RVI; the blocks that follow repeat that order for sets 3 and 4, 5 and 6,
            // then 7 and 8.
            this.cChartTemplateSetting.StochaticsSettings1 = templateById.StochaticsSettings1;
            this.cChartTemplateSetting.StochaticsSettings2 = templateById.StochaticsSettings2;
            this.cChartTemplateSetting.RSISettings1 = templateById.RSISettings1;
            this.cChartTemplateSetting.RSISettings2 = templateById.RSISettings2;
            this.cChartTemplateSetting.RODSettings1 = templateById.RODSettings1;
            this.cChartTemplateSetting.RODSettings2 = templateById.RODSettings2;
            this.cChartTemplateSetting.PCISettings1 = templateById.PCISettings1;
            this.cChartTemplateSetting.PCISettings2 = templateById.PCISettings2;
            this.cChartTemplateSetting.DMISettings1 = templateById.DMISettings1;
            this.cChartTemplateSetting.DMISettings2 = templateById.DMISettings2;
            this.cChartTemplateSetting.RCISettings1 = templateById.RCISettings1;
            this.cChartTemplateSetting.RCISettings2 = templateById.RCISettings2;
            this.cChartTemplateSetting.ROCSettings1 = templateById.ROCSettings1;
            this.cChartTemplateSetting.ROCSettings2 = templateById.ROCSettings2;
            this.cChartTemplateSetting.MACDSettings1 = templateById.MACDSettings1;
            this.cChartTemplateSetting.MACDSettings2 = templateById.MACDSettings2;
            this.cChartTemplateSetting.WilliamSettings1 = templateById.WilliamSettings1;
            this.cChartTemplateSetting.WilliamSettings2 = templateById.WilliamSettings2;
            this.cChartTemplateSetting.UltimateSettings1 = templateById.UltimateSettings1;
            this.cChartTemplateSetting.UltimateSettings2 = templateById.UltimateSettings2;
            this.cChartTemplateSetting.HeikinTechSettings1 = templateById.HeikinTechSettings1;
            this.cChartTemplateSetting.HeikinTechSettings2 = templateById.HeikinTechSettings2;
            this.cChartTemplateSetting.RVISettings1 = templateById.RVISettings1;
            this.cChartTemplateSetting.RVISettings2 = templateById.RVISettings2;
            // Sets 3 and 4 keep the same twelve-indicator order, with set 3 before set 4 for each
            // indicator.
            this.cChartTemplateSetting.StochaticsSettings3 = templateById.StochaticsSettings3;
            this.cChartTemplateSetting.StochaticsSettings4 = templateById.StochaticsSettings4;
            this.cChartTemplateSetting.RSISettings3 = templateById.RSISettings3;
            this.cChartTemplateSetting.RSISettings4 = templateById.RSISettings4;
            this.cChartTemplateSetting.RODSettings3 = templateById.RODSettings3;
            this.cChartTemplateSetting.RODSettings4 = templateById.RODSettings4;
            this.cChartTemplateSetting.PCISettings3 = templateById.PCISettings3;
            this.cChartTemplateSetting.PCISettings4 = templateById.PCISettings4;
            this.cChartTemplateSetting.DMISettings3 = templateById.DMISettings3;
            this.cChartTemplateSetting.DMISettings4 = templateById.DMISettings4;
            this.cChartTemplateSetting.RCISettings3 = templateById.RCISettings3;
            this.cChartTemplateSetting.RCISettings4 = templateById.RCISettings4;
            this.cChartTemplateSetting.ROCSettings3 = templateById.ROCSettings3;
            this.cChartTemplateSetting.ROCSettings4 = templateById.ROCSettings4;
            this.cChartTemplateSetting.MACDSettings3 = templateById.MACDSettings3;
            this.cChartTemplateSetting.MACDSettings4 = templateById.MACDSettings4;
            this.cChartTemplateSetting.WilliamSettings3 = templateById.WilliamSettings3;
            this.cChartTemplateSetting.WilliamSettings4 = templateById.WilliamSettings4;
            this.cChartTemplateSetting.UltimateSettings3 = templateById.UltimateSettings3;
            this.cChartTemplateSetting.UltimateSettings4 = templateById.UltimateSettings4;
            this.cChartTemplateSetting.HeikinTechSettings3 = templateById.HeikinTechSettings3;
            this.cChartTemplateSetting.HeikinTechSettings4 = templateById.HeikinTechSettings4;
            this.cChartTemplateSetting.RVISettings3 = templateById.RVISettings3;
            this.cChartTemplateSetting.RVISettings4 = templateById.RVISettings4;
            // Sets 5 and 6 follow the same layout; the set number later selects the matching
            // ShowTech array, so set 5 pairs with ShowTech5.
            this.cChartTemplateSetting.StochaticsSettings5 = templateById.StochaticsSettings5;
            this.cChartTemplateSetting.StochaticsSettings6 = templateById.StochaticsSettings6;
            this.cChartTemplateSetting.RSISettings5 = templateById.RSISettings5;
            this.cChartTemplateSetting.RSISettings6 = templateById.RSISettings6;
            this.cChartTemplateSetting.RODSettings5 = templateById.RODSettings5;
            this.cChartTemplateSetting.RODSettings6 = templateById.RODSettings6;
            this.cChartTemplateSetting.PCISettings5 = templateById.PCISettings5;
            this.cChartTemplateSetting.PCISettings6 = templateById.PCISettings6;
            this.cChartTemplateSetting.DMISettings5 = templateById.DMISettings5;
            this.cChartTemplateSetting.DMISettings6 = templateById.DMISettings6;
            this.cChartTemplateSetting.RCISettings5 = templateById.RCISettings5;
            this.cChartTemplateSetting.RCISettings6 = templateById.RCISettings6;
            this.cChartTemplateSetting.ROCSettings5 = templateById.ROCSettings5;
            this.cChartTemplateSetting.ROCSettings6 = templateById.ROCSettings6;
            this.cChartTemplateSetting.MACDSettings5 = templateById.MACDSettings5;
            this.cChartTemplateSetting.MACDSettings6 = templateById.MACDSettings6;
            this.cChartTemplateSetting.WilliamSettings5 = templateById.WilliamSettings5;
            this.cChartTemplateSetting.WilliamSettings6 = templateById.WilliamSettings6;
            this.cChartTemplateSetting.UltimateSettings5 = templateById.UltimateSettings5;
            this.cChartTemplateSetting.UltimateSettings6 = templateById.UltimateSettings6;
            this.cChartTemplateSetting.HeikinTechSettings5 = templateById.HeikinTechSettings5;
            this.cChartTemplateSetting.HeikinTechSettings6 = templateById.HeikinTechSettings6;
            this.cChartTemplateSetting.RVISettings5 = templateById.RVISettings5;
            this.cChartTemplateSetting.RVISettings6 = templateById.RVISettings6;
            // Sets 7 and 8 close the assignments; they are read against ShowTech7 and ShowTech8,
            // the last two flag arrays.
            this.cChartTemplateSetting.StochaticsSettings7 = templateById.StochaticsSettings7;
            this.cChartTemplateSetting.StochaticsSettings8 = templateById.StochaticsSettings8;
            this.cChartTemplateSetting.RSISettings7 = templateById.RSISettings7;
            this.cChartTemplateSetting.RSISettings8 = templateById.RSISettings8;
            this.cChartTemplateSetting.RODSettings7 = templateById.RODSettings7;
            this.cChartTemplateSetting.RODSettings8 = templateById.RODSettings8;
            this.cChartTemplateSetting.PCISettings7 = templateById.PCISettings7;
            this.cChartTemplateSetting.PCISettings8 = templateById.PCISettings8;
            this.cChartTemplateSetting.DMISettings7 = templateById.DMISettings7;
            this.cChartTemplateSetting.DMISettings8 = templateById.DMISettings8;
            this.cChartTemplateSetting.RCISettings7 = templateById.RCISettings7;
            this.cChartTemplateSetting.RCISettings8 = templateById.RCISettings8;
            this.cChartTemplateSetting.ROCSettings7 = templateById.ROCSettings7;
            this.cChartTemplateSetting.ROCSettings8 = templateById.ROCSettings8;
            this.cChartTemplateSetting.MACDSettings7 = templateById.MACDSettings7;
            this.cChartTemplateSetting.MACDSettings8 = templateById.MACDSettings8;
            this.cChartTemplateSetting.WilliamSettings7 = templateById.WilliamSettings7;
            this.cChartTemplateSetting.WilliamSettings8 = templateById.WilliamSettings8;
            this.cChartTemplateSetting.UltimateSettings7 = templateById.UltimateSettings7;
            this.cChartTemplateSetting.UltimateSettings8 = templateById.UltimateSettings8;
            this.cChartTemplateSetting.HeikinTechSettings7 = templateById.HeikinTechSettings7;
            this.cChartTemplateSetting.HeikinTechSettings8 = templateById.HeikinTechSettings8;
            this.cChartTemplateSetting.RVISettings7 = templateById.RVISettings7;
            this.cChartTemplateSetting.RVISettings8 = templateById.RVISettings8;
            // From here data is pushed through transferData with the template's member as the
            // source. Because the assignments above have already run, each call is made on the
            // member of cChartTemplateSetting that was just set from that same template property.
            this.cChartTemplateSetting.GeneralSettings.transferData(templateById.GeneralSettings);
            // DetailSettings is the one member not reassigned above, so this call alone moves the
            // template's detail values into the object cChartTemplateSetting already holds.
            this.cChartTemplateSetting.DetailSettings.transferData(templateById.DetailSettings);
            this.cChartTemplateSetting.StandardSettingCommon.transferData(templateById.StandardSettingCommon);
            // Each standard setting takes its visibility from a fixed ShowStd index, written
            // before its transferData call. The index order differs from the call order: 0 SMA, 1
            // EMA, 2 Ichimoku, 3 Bollinger, 4 Parabolic, 5 Envelope, 6 GMMA, then 7 SpanModel, 8
            // SuperBollinger and 9 HLBand inside the try block. For example, ShowStd[3] drives
            // VisibleBollinger even though Bollinger is handled fifth.
            this.cChartTemplateSetting.SMASettings.VisibleSimple = chartOtherConfig.ShowStd[0];
            this.cChartTemplateSetting.SMASettings.transferData(templateById.SMASettings);
            this.cChartTemplateSetting.EMASettings.VisibleExponentiation = chartOtherConfig.ShowStd[1];
            this.cChartTemplateSetting.EMASettings.transferData(templateById.EMASettings);
            // Envelope is the third call here but reads index 5; pairing a setting with the wrong
            // index would show one indicator when another was chosen.
            this.cChartTemplateSetting.EnvelopeSettings.VisibleEnvelope = chartOtherConfig.ShowStd[5];
            this.cChartTemplateSetting.EnvelopeSettings.transferData(templateById.EnvelopeSettings);
            this.cChartTemplateSetting.ParabolicSettings.VisibleChartParabolic = chartOtherConfig.ShowStd[4];
            this.cChartTemplateSetting.ParabolicSettings.transferData(templateById.ParabolicSettings);
            this.cChartTemplateSetting.BollingerSettings.VisibleBollinger = chartOtherConfig.ShowStd[3];
            this.cChartTemplateSetting.BollingerSettings.transferData(templateById.BollingerSettings);
            // VisibleIchimokuk is the property name as the settings type declares it; it takes
            // ShowStd[2].
            this.cChartTemplateSetting.IchimokuSettings.VisibleIchimokuk = chartOtherConfig.ShowStd[2];
            this.cChartTemplateSetting.IchimokuSettings.transferData(templateById.IchimokuSettings);
            // Index 6 is the highest ShowStd slot read outside the try block, so ShowStd needs at
            // least seven entries or this line throws out of the method.
            this.cChartTemplateSetting.GMMASEttings.VisibleGMMA = chartOtherConfig.ShowStd[6];
            this.cChartTemplateSetting.GMMASEttings.transferData(templateById.GMMASEttings);
            // Indices 7 to 9 and their three settings sit inside an empty catch. If ShowStd has
            // fewer than ten entries or one of these members is null, the block ends quietly, the
            // remaining settings in it are skipped, and the method carries on. For example, with
            // eight entries SpanModel is fully updated, but SuperBollinger and HLBand get neither
            // their flag nor TransferData.
            try
            {
                this.cChartTemplateSetting.SpanModelSettings.VisibleSpanModel = chartOtherConfig.ShowStd[7];
                // These three types expose TransferData with a capital T, unlike the other
                // settings; as elsewhere, the call follows the visibility flag.
                this.cChartTemplateSetting.SpanModelSettings.TransferData(templateById.SpanModelSettings);
                this.cChartTemplateSetting.SuperBollingerSettings.VisibleSuperBollinger = chartOtherConfig.ShowStd[8];
                this.cChartTemplateSetting.SuperBollingerSettings.TransferData(templateById.SuperBollingerSettings);
                this.cChartTemplateSetting.HLBandSettings.VisibleHLBand = chartOtherConfig.ShowStd[9];
                this.cChartTemplateSetting.HLBandSettings.TransferData(templateById.HLBandSettings);
            }
            catch
            {
            }
            // Technical set N reads ShowTechN, and the index inside each array names the
            // indicator: 0 Stochastics, 1 RSI, 2 ROD, 3 PCI, 4 DMI, 5 RCI, 6 ROC, 7 MACD, 8
            // William, 9 Ultimate, 10 RVI, 11 HeikinTech. So StochaticsSettings1 reads
            // ShowTech1[0].
            this.cChartTemplateSetting.StochaticsSettings1.VisibleChartStochastic = chartOtherConfig.ShowTech1[0];
            this.cChartTemplateSetting.StochaticsSettings1.transferData(templateById.StochaticsSettings1);
            // StochaticsSettings2 reads ShowTech2, not ShowTech1. The set number, not the position
            // of the call, picks the array.
            this.cChartTemplateSetting.StochaticsSettings2.VisibleChartStochastic = chartOtherConfig.ShowTech2[0];
            this.cChartTemplateSetting.StochaticsSettings2.transferData(templateById.StochaticsSettings2);
            // From RSI on, each indicator sets both sets' flags first and then calls transferData
            // for both; Stochastics instead alternates flag and transfer per set. Either way, each
            // set's flag is written before its own transferData call.
            this.cChartTemplateSetting.RSISettings1.VisibleChartRSI = chartOtherConfig.ShowTech1[1];
            this.cChartTemplateSetting.RSISettings2.VisibleChartRSI = chartOtherConfig.ShowTech2[1];
            this.cChartTemplateSetting.RSISettings1.transferData(templateById.RSISettings1);
            this.cChartTemplateSetting.RSISettings2.transferData(templateById.RSISettings2);
            // ROD reads index 2 of each array, and VisibleChartRateOfDeviation is the property
            // that slot drives.
            this.cChartTemplateSetting.RODSettings1.VisibleChartRateOfDeviation = chartOtherConfig.ShowTech1[2];
            this.cChartTemplateSetting.RODSettings2.VisibleChartRateOfDeviation = chartOtherConfig.ShowTech2[2];
            this.cChartTemplateSetting.RODSettings1.transferData(templateById.RODSettings1);
            this.cChartTemplateSetting.RODSettings2.transferData(templateById.RODSettings2);
            this.cChartTemplateSetting.PCISettings1.VisibleChartPsychologicalLine = chartOtherConfig.ShowTech1[3];
            this.cChartTemplateSetting.PCISettings2.VisibleChartPsychologicalLine = chartOtherConfig.ShowTech2[3];
            this.cChartTemplateSetting.PCISettings1.transferData(templateById.PCISettings1);
            this.cChartTemplateSetting.PCISettings2.transferData(templateById.PCISettings2);
            this.cChartTemplateSetting.DMISettings1.VisibleChartDMI = chartOtherConfig.ShowTech1[4];
            this.cChartTemplateSetting.DMISettings2.VisibleChartDMI = chartOtherConfig.ShowTech2[4];
            this.cChartTemplateSetting.DMISettings1.transferData(templateById.DMISettings1);
            this.cChartTemplateSetting.DMISettings2.transferData(templateById.DMISettings2);
            this.cChartTemplateSetting.RCISettings1.VisibleChartRCI = chartOtherConfig.ShowTech1[5];
            this.cChartTemplateSetting.RCISettings2.VisibleChartRCI = chartOtherConfig.ShowTech2[5];
            this.cChartTemplateSetting.RCISettings1.transferData(templateById.RCISettings1);
            this.cChartTemplateSetting.RCISettings2.transferData(templateById.RCISettings2);
            this.cChartTemplateSetting.ROCSettings1.VisibleChartROC = chartOtherConfig.ShowTech1[6];
            this.cChartTemplateSetting.ROCSettings2.VisibleChartROC = chartOtherConfig.ShowTech2[6];
            this.cChartTemplateSetting.ROCSettings1.transferData(templateById.ROCSettings1);
            this.cChartTemplateSetting.ROCSettings2.transferData(templateById.ROCSettings2);
            this.cChartTemplateSetting.MACDSettings1.VisibleChartMACD = chartOtherConfig.ShowTech1[7];
            this.cChartTemplateSetting.MACDSettings2.VisibleChartMACD = chartOtherConfig.ShowTech2[7];
            this.cChartTemplateSetting.MACDSettings1.transferData(templateById.MACDSettings1);
            this.cChartTemplateSetting.MACDSettings2.transferData(templateById.MACDSettings2);
            this.cChartTemplateSetting.WilliamSettings1.VisibleChartWilliam = chartOtherConfig.ShowTech1[8];
            this.cChartTemplateSetting.WilliamSettings2.VisibleChartWilliam = chartOtherConfig.ShowTech2[8];
            this.cChartTemplateSetting.WilliamSettings1.transferData(templateById.WilliamSettings1);
            this.cChartTemplateSetting.WilliamSettings2.transferData(templateById.WilliamSettings2);
            // Ultimate reads index 9, the last indicator whose place in the call order matches its
            // array index.
            this.cChartTemplateSetting.UltimateSettings1.VisibleChartUltimateOscillator = chartOtherConfig.ShowTech1[9];
            this.cChartTemplateSetting.UltimateSettings2.VisibleChartUltimateOscillator = chartOtherConfig.ShowTech2[9];
            this.cChartTemplateSetting.UltimateSettings1.transferData(templateById.UltimateSettings1);
            this.cChartTemplateSetting.UltimateSettings2.transferData(templateById.UltimateSettings2);
            // HeikinTech reads index 11, and RVI, handled after it, reads index 10, so the call
            // order here does not follow the array order. Each ShowTech array must therefore hold
            // at least twelve entries. Unlike the standard settings there is no try block, so a
            // shorter array throws out of the method.
            this.cChartTemplateSetting.HeikinTechSettings1.VisibleChartHeikinAshi = chartOtherConfig.ShowTech1[11];
            this.cChartTemplateSetting.HeikinTechSettings2.VisibleChartHeikinAshi = chartOtherConfig.ShowTech2[11];
            this.cChartTemplateSetting.HeikinTechSettings1.transferData(templateById.HeikinTechSettings1);
            this.cChartTemplateSetting.HeikinTechSettings2.transferData(templateById.HeikinTechSettings2);
            this.cChartTemplateSetting.RVISettings1.VisibleChartRVI = chartOtherConfig.ShowTech1[10];
            this.cChartTemplateSetting.RVISettings2.VisibleChartRVI = chartOtherConfig.ShowTech2[10];
            this.cChartTemplateSetting.RVISettings1.transferData(templateById.RVISettings1);
            this.cChartTemplateSetting.RVISettings2.transferData(templateById.RVISettings2);
            // Sets 3 and 4 repeat the pattern with ShowTech3 and ShowTech4 and the same indices,
            // e.g. MACDSettings4 reads ShowTech4[7].
            this.cChartTemplateSetting.StochaticsSettings3.VisibleChartStochastic = chartOtherConfig.ShowTech3[0];
            this.cChartTemplateSetting.StochaticsSettings3.transferData(templateById.StochaticsSettings3);
            this.cChartTemplateSetting.StochaticsSettings4.VisibleChartStochastic = chartOtherConfig.ShowTech4[0];
            this.cChartTemplateSetting.StochaticsSettings4.transferData(templateById.StochaticsSettings4);
            this.cChartTemplateSetting.RSISettings3.VisibleChartRSI = chartOtherConfig.ShowTech3[1];
            this.cChartTemplateSetting.RSISettings4.VisibleChartRSI = chartOtherConfig.ShowTech4[1];
            this.cChartTemplateSetting.RSISettings3.transferData(templateById.RSISettings3);
            this.cChartTemplateSetting.RSISettings4.transferData(templateById.RSISettings4);
            this.cChartTemplateSetting.RODSettings3.VisibleChartRateOfDeviation = chartOtherConfig.ShowTech3[2];
            this.cChartTemplateSetting.RODSettings4.VisibleChartRateOfDeviation = chartOtherConfig.ShowTech4[2];
            this.cChartTemplateSetting.RODSettings3.transferData(templateById.RODSettings3);
            this.cChartTemplateSetting.RODSettings4.transferData(templateById.RODSettings4);
            this.cChartTemplateSetting.PCISettings3.VisibleChartPsychologicalLine = chartOtherConfig.ShowTech3[3];
            this.cChartTemplateSetting.PCISettings4.VisibleChartPsychologicalLine = chartOtherConfig.ShowTech4[3];
            this.cChartTemplateSetting.PCISettings3.transferData(templateById.PCISettings3);
            this.cChartTemplateSetting.PCISettings4.transferData(templateById.PCISettings4);
            this.cChartTemplateSetting.DMISettings3.VisibleChartDMI = chartOtherConfig.ShowTech3[4];
            this.cChartTemplateSetting.DMISettings4.VisibleChartDMI = chartOtherConfig.ShowTech4[4];
            this.cChartTemplateSetting.DMISettings3.transferData(templateById.DMISettings3);
            this.cChartTemplateSetting.DMISettings4.transferData(templateById.DMISettings4);
            this.cChartTemplateSetting.RCISettings3.VisibleChartRCI = chartOtherConfig.ShowTech3[5];
            this.cChartTemplateSetting.RCISettings4.VisibleChartRCI = chartOtherConfig.ShowTech4[5];
            this.cChartTemplateSetting.RCISettings3.transferData(templateById.RCISettings3);
            this.cChartTemplateSetting.RCISettings4.transferData(templateById.RCISettings4);
            this.cChartTemplateSetting.ROCSettings3.VisibleChartROC = chartOtherConfig.ShowTech3[6];
            this.cChartTemplateSetting.ROCSettings4.VisibleChartROC = chartOtherConfig.ShowTech4[6];
            this.cChartTemplateSetting.ROCSettings3.transferData(templateById.ROCSettings3);
            this.cChartTemplateSetting.ROCSettings4.transferData(templateById.ROCSettings4);
            this.cChartTemplateSetting.MACDSettings3.VisibleChartMACD = chartOtherConfig.ShowTech3[7];
            this.cChartTemplateSetting.MACDSettings4.VisibleChartMACD = chartOtherConfig.ShowTech4[7];
            this.cChartTemplateSetting.MACDSettings3.transferData(templateById.MACDSettings3);
            this.cChartTemplateSetting.MACDSettings4.transferData(templateById.MACDSettings4);
            this.cChartTemplateSetting.WilliamSettings3.VisibleChartWilliam = chartOtherConfig.ShowTech3[8];
            this.cChartTemplateSetting.WilliamSettings4.VisibleChartWilliam = chartOtherConfig.ShowTech4[8];
            this.cChartTemplateSetting.WilliamSettings3.transferData(templateById.WilliamSettings3);
            this.cChartTemplateSetting.WilliamSettings4.transferData(templateById.WilliamSettings4);
            this.cChartTemplateSetting.UltimateSettings3.VisibleChartUltimateOscillator = chartOtherConfig.ShowTech3[9];
            this.cChartTemplateSetting.UltimateSettings4.VisibleChartUltimateOscillator = chartOtherConfig.ShowTech4[9];
            this.cChartTemplateSetting.UltimateSettings3.transferData(templateById.UltimateSettings3);
            this.cChartTemplateSetting.UltimateSettings4.transferData(templateById.UltimateSettings4);
            this.cChartTemplateSetting.HeikinTechSettings3.VisibleChartHeikinAshi = chartOtherConfig.ShowTech3[11];
            this.cChartTemplateSetting.HeikinTechSettings4.VisibleChartHeikinAshi = chartOtherConfig.ShowTech4[11];
            this.cChartTemplateSetting.HeikinTechSettings3.transferData(templateById.HeikinTechSettings3);
            this.cChartTemplateSetting.HeikinTechSettings4.transferData(templateById.HeikinTechSettings4);
            this.cChartTemplateSetting.RVISettings3.VisibleChartRVI = chartOtherConfig.ShowTech3[10];
            this.cChartTemplateSetting.RVISettings4.VisibleChartRVI = chartOtherConfig.ShowTech4[10];
            this.cChartTemplateSetting.RVISettings3.transferData(templateById.RVISettings3);
            this.cChartTemplateSetting.RVISettings4.transferData(templateById.RVISettings4);
            // Sets 5 and 6 use ShowTech5 and ShowTech6 the same way, e.g. RCISettings5 reads
            // ShowTech5[5].
            this.cChartTemplateSetting.StochaticsSettings5.VisibleChartStochastic = chartOtherConfig.ShowTech5[0];
            this.cChartTemplateSetting.StochaticsSettings5.transferData(templateById.StochaticsSettings5);
            this.cChartTemplateSetting.StochaticsSettings6.VisibleChartStochastic = chartOtherConfig.ShowTech6[0];
            this.cChartTemplateSetting.StochaticsSettings6.transferData(templateById.StochaticsSettings6);
            this.cChartTemplateSetting.RSISettings5.VisibleChartRSI = chartOtherConfig.ShowTech5[1];
            this.cChartTemplateSetting.RSISettings6.VisibleChartRSI = chartOtherConfig.ShowTech6[1];
            this.cChartTemplateSetting.RSISettings5.transferData(templateById.RSISettings5);
            this.cChartTemplateSetting.RSISettings6.transferData(templateById.RSISettings6);
            this.cChartTemplateSetting.RODSettings5.VisibleChartRateOfDeviation = chartOtherConfig.ShowTech5[2];
            this.cChartTemplateSetting.RODSettings6.VisibleChartRateOfDeviation = chartOtherConfig.ShowTech6[2];
            this.cChartTemplateSetting.RODSettings5.transferData(templateById.RODSettings5);
            this.cChartTemplateSetting.RODSettings6.transferData(templateById.RODSettings6);
            this.cChartTemplateSetting.PCISettings5.VisibleChartPsychologicalLine = chartOtherConfig.ShowTech5[3];
            this.cChartTemplateSetting.PCISettings6.VisibleChartPsychologicalLine = chartOtherConfig.ShowTech6[3];
            this.cChartTemplateSetting.PCISettings5.transferData(templateById.PCISettings5);
            this.cChartTemplateSetting.PCISettings6.transferData(templateById.PCISettings6);
            this.cChartTemplateSetting.DMISettings5.VisibleChartDMI = chartOtherConfig.ShowTech5[4];
            this.cChartTemplateSetting.DMISettings6.VisibleChartDMI = chartOtherConfig.ShowTech6[4];
            this.cChartTemplateSetting.DMISettings5.transferData(templateById.DMISettings5);
            this.cChartTemplateSetting.DMISettings6.transferData(templateById.DMISettings6);
            this.cChartTemplateSetting.RCISettings5.VisibleChartRCI = chartOtherConfig.ShowTech5[5];
            this.cChartTemplateSetting.RCISettings6.VisibleChartRCI = chartOtherConfig.ShowTech6[5];
            this.cChartTemplateSetting.RCISettings5.transferData(templateById.RCISettings5);
            this.cChartTemplateSetting.RCISettings6.transferData(templateById.RCISettings6);
            this.cChartTemplateSetting.ROCSettings5.VisibleChartROC = chartOtherConfig.ShowTech5[6];
            this.cChartTemplateSetting.ROCSettings6.VisibleChartROC = chartOtherConfig.ShowTech6[6];
            this.cChartTemplateSetting.ROCSettings5.transferData(templateById.ROCSettings5);
            this.cChartTemplateSetting.ROCSettings6.transferData(templateById.ROCSettings6);
            this.cChartTemplateSetting.MACDSettings5.VisibleChartMACD = chartOtherConfig.ShowTech5[7];
            this.cChartTemplateSetting.MACDSettings6.VisibleChartMACD = chartOtherConfig.ShowTech6[7];
            this.cChartTemplateSetting.MACDSettings5.transferData(templateById.MACDSettings5);
            this.cChartTemplateSetting.MACDSettings6.transferData(templateById.MACDSettings6);
            this.cChartTemplateSetting.WilliamSettings5.VisibleChartWilliam = chartOtherConfig.ShowTech5[8];
            this.cChartTemplateSetting.WilliamSettings6.VisibleChartWilliam = chartOtherConfig.ShowTech6[8];
            this.cChartTemplateSetting.WilliamSettings5.transferData(templateById.WilliamSettings5);
            this.cChartTemplateSetting.WilliamSettings6.transferData(templateById.WilliamSettings6);
            this.cChartTemplateSetting.UltimateSettings5.VisibleChartUltimateOscillator = chartOtherConfig.ShowTech5[9];
            this.cChartTemplateSetting.UltimateSettings6.VisibleChartUltimateOscillator = chartOtherConfig.ShowTech6[9];
            this.cChartTemplateSetting.UltimateSettings5.transferData(templateById.UltimateSettings5);
            this.cChartTemplateSetting.UltimateSettings6.transferData(templateById.UltimateSettings6);
            this.cChartTemplateSetting.HeikinTechSettings5.VisibleChartHeikinAshi = chartOtherConfig.ShowTech5[11];
            this.cChartTemplateSetting.HeikinTechSettings6.VisibleChartHeikinAshi = chartOtherConfig.ShowTech6[11];
            this.cChartTemplateSetting.HeikinTechSettings5.transferData(templateById.HeikinTechSettings5);
            this.cChartTemplateSetting.HeikinTechSettings6.transferData(templateById.HeikinTechSettings6);
            this.cChartTemplateSetting.RVISettings5.VisibleChartRVI = chartOtherConfig.ShowTech5[10];
            this.cChartTemplateSetting.RVISettings6.VisibleChartRVI = chartOtherConfig.ShowTech6[10];
            this.cChartTemplateSetting.RVISettings5.transferData(templateById.RVISettings5);
            this.cChartTemplateSetting.RVISettings6.transferData(templateById.RVISettings6);
            // Sets 7 and 8 use ShowTech7 and ShowTech8, the last arrays read, e.g.
            // HeikinTechSettings8 reads ShowTech8[11] and RVISettings8 reads ShowTech8[10].
            this.cChartTemplateSetting.StochaticsSettings7.VisibleChartStochastic = chartOtherConfig.ShowTech7[0];
            this.cChartTemplateSetting.StochaticsSettings7.transferData(templateById.StochaticsSettings7);
            this.cChartTemplateSetting.StochaticsSettings8.VisibleChartStochastic = chartOtherConfig.ShowTech8[0];
            this.cChartTemplateSetting.StochaticsSettings8.transferData(templateById.StochaticsSettings8);
            this.cChartTemplateSetting.RSISettings7.VisibleChartRSI = chartOtherConfig.ShowTech7[1];
            this.cChartTemplateSetting.RSISettings8.VisibleChartRSI = chartOtherConfig.ShowTech8[1];
            this.cChartTemplateSetting.RSISettings7.transferData(templateById.RSISettings7);
            this.cChartTemplateSetting.RSISettings8.transferData(templateById.RSISettings8);
            this.cChartTemplateSetting.RODSettings7.VisibleChartRateOfDeviation = chartOtherConfig.ShowTech7[2];
            this.cChartTemplateSetting.RODSettings8.VisibleChartRateOfDeviation = chartOtherConfig.ShowTech8[2];
            this.cChartTemplateSetting.RODSettings7.transferData(templateById.RODSettings7);
            this.cChartTemplateSetting.RODSettings8.transferData(templateById.RODSettings8);
            this.cChartTemplateSetting.PCISettings7.VisibleChartPsychologicalLine = chartOtherConfig.ShowTech7[3];
            this.cChartTemplateSetting.PCISettings8.VisibleChartPsychologicalLine = chartOtherConfig.ShowTech8[3];
            this.cChartTemplateSetting.PCISettings7.transferData(templateById.PCISettings7);
            this.cChartTemplateSetting.PCISettings8.transferData(templateById.PCISettings8);
            this.cChartTemplateSetting.DMISettings7.VisibleChartDMI = chartOtherConfig.ShowTech7[4];
            this.cChartTemplateSetting.DMISettings8.VisibleChartDMI = chartOtherConfig.ShowTech8[4];
            this.cChartTemplateSetting.DMISettings7.transferData(templateById.DMISettings7);
            this.cChartTemplateSetting.DMISettings8.transferData(templateById.DMISettings8);
            this.cChartTemplateSetting.RCISettings7.VisibleChartRCI = chartOtherConfig.ShowTech7[5];
            this.cChartTemplateSetting.RCISettings8.VisibleChartRCI = chartOtherConfig.ShowTech8[5];
            this.cChartTemplateSetting.RCISettings7.transferData(templateById.RCISettings7);
            this.cChartTemplateSetting.RCISettings8.transferData(templateById.RCISettings8);
            this.cChartTemplateSetting.ROCSettings7.VisibleChartROC = chartOtherConfig.ShowTech7[6];
            this.cChartTemplateSetting.ROCSettings8.VisibleChartROC = chartOtherConfig.ShowTech8[6];
            this.cChartTemplateSetting.ROCSettings7.transferData(templateById.ROCSettings7);
            this.cChartTemplateSetting.ROCSettings8.transferData(templateById.ROCSettings8);
            this.cChartTemplateSetting.MACDSettings7.VisibleChartMACD = chartOtherConfig.ShowTech7[7];
            this.cChartTemplateSetting.MACDSettings8.VisibleChartMACD = chartOtherConfig.ShowTech8[7];
            this.cChartTemplateSetting.MACDSettings7.transferData(templateById.MACDSettings7);
            this.cChartTemplateSetting.MACDSettings8.transferData(templateById.MACDSettings8);
            this.cChartTemplateSetting.WilliamSettings7.VisibleChartWilliam = chartOtherConfig.ShowTech7[8];
            this.cChartTemplateSetting.WilliamSettings8.VisibleChartWilliam = chartOtherConfig.ShowTech8[8];
            this.cChartTemplateSetting.WilliamSettings7.transferData(templateById.WilliamSettings7);
            this.cChartTemplateSetting.WilliamSettings8.transferData(templateById.WilliamSettings8);
            this.cChartTemplateSetting.UltimateSettings7.VisibleChartUltimateOscillator = chartOtherConfig.ShowTech7[9];
            this.cChartTemplateSetting.UltimateSettings8.VisibleChartUltimateOscillator = chartOtherConfig.ShowTech8[9];
            this.cChartTemplateSetting.UltimateSettings7.transferData(templateById.UltimateSettings7);
            this.cChartTemplateSetting.UltimateSettings8.transferData(templateById.UltimateSettings8);
            this.cChartTemplateSetting.HeikinTechSettings7.VisibleChartHeikinAshi = chartOtherConfig.ShowTech7[11];
            this.cChartTemplateSetting.HeikinTechSettings8.VisibleChartHeikinAshi = chartOtherConfig.ShowTech8[11];
            this.cChartTemplateSetting.HeikinTechSettings7.transferData(templateById.HeikinTechSettings7);
            this.cChartTemplateSetting.HeikinTechSettings8.transferData(templateById.HeikinTechSettings8);
            this.cChartTemplateSetting.RVISettings7.VisibleChartRVI = chartOtherConfig.ShowTech7[10];
            this.cChartTemplateSetting.RVISettings8.VisibleChartRVI = chartOtherConfig.ShowTech8[10];
            this.cChartTemplateSetting.RVISettings7.transferData(templateById.RVISettings7);
            this.cChartTemplateSetting.RVISettings8.transferData(templateById.RVISettings8);
            // The list is rebuilt only after every transfer has run, so an exception earlier
            // leaves the previous list in the field. A new ArrayList replaces the old one rather
            // than clearing it, so a caller still holding the list from an earlier call keeps that
            // old instance and its contents.
            this.arrayEventSetting = null;
            this.arrayEventSetting = new System.Collections.ArrayList();
            // The order of Add calls fixes each entry's index, and it differs from the assignment
            // order above. GeneralSettings is 0 and StandardSettingCommon 1. SMA, EMA, Ichimoku,
            // Bollinger, Parabolic and Envelope then each sit two places after their ShowStd
            // index, e.g. Bollinger is ShowStd[3] and list entry 5. GMMA does not follow this
            // rule.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.GeneralSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.StandardSettingCommon);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.SMASettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.EMASettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.IchimokuSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.BollingerSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ParabolicSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.EnvelopeSettings);
            // Sets 1 and 2 take eleven entries each, indices 8 to 18 and 19 to 29, in the order
            // Stochastics, RSI, ROD, PCI, DMI, RCI, ROC, MACD, William, Ultimate, HeikinTech.
            // Their RVI entries are not here but come after DetailSettings.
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
            // DetailSettings lands at index 30, between set 2 and the RVI entries of sets 1 and 2,
            // which makes RVISettings1 31 and RVISettings2 32.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.DetailSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RVISettings1);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.RVISettings2);
            // GMMASEttings is index 33, apart from the other standard settings at 2 to 7, even
            // though it is ShowStd[6].
            this.arrayEventSetting.Add(this.cChartTemplateSetting.GMMASEttings);
            // From set 3 on, each set takes twelve entries with RVI last: set 3 is 34 to 45, set 4
            // 46 to 57, set 5 58 to 69, set 6 70 to 81, set 7 82 to 93, set 8 94 to 105. For set N
            // from 3 to 8, the first entry is 34 + 12 × (N − 3). Within a set, the offset equals
            // the ShowTech index for 0 to 9, but HeikinTech is offset 10 and RVI 11, the reverse
            // of their ShowTech slots.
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
            // Set 4 starts at 46, so MACDSettings4, offset 7, is entry 53.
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
            // Set 5 starts at 58, so UltimateSettings5, offset 9, is entry 67.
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
            // Set 6 starts at 70, so DMISettings6, offset 4, is entry 74.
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
            // Set 7 starts at 82, so RVISettings7, offset 11, is entry 93.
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
            // Set 8 starts at 94 and ends with RVISettings8 at 105, the last entry of the eight
            // sets.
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
            // SpanModel at 106 and SuperBollinger at 107 come after all eight sets, although they
            // are updated in the try block alongside the other standard settings.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.SpanModelSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.SuperBollingerSettings);
            // Entry 108 is the HideTechCharts value itself rather than a settings object. Anything
            // reading the list by position has to treat this index differently from its
            // neighbours.
            this.arrayEventSetting.Add(chartOtherConfig.HideTechCharts);
            // HLBand is 109, and ChartDisplaySetting is the last entry at 110, for 111 entries in
            // all. ChartDisplaySetting is the member that was only reassigned and never passed
            // through transferData.
            this.arrayEventSetting.Add(this.cChartTemplateSetting.HLBandSettings);
            this.arrayEventSetting.Add(this.cChartTemplateSetting.ChartDisplaySetting);
            // One chained assignment stores the flag in isHideAllTechChart and in the checkbox. In
            // WinForms, setting Checked to a different value raises CheckedChanged, so any handler
            // on chkHideTechCharts runs here, after arrayEventSetting has been rebuilt and before
            // the list is returned.
            this.chkHideTechCharts.Checked = this.isHideAllTechChart = chartOtherConfig.HideTechCharts;
            // The returned reference is the field itself, so any change the caller makes to the
            // list is also seen through arrayEventSetting until the next load replaces it.
            return this.arrayEventSetting;
        }
}
}
