/*
 * Moves chart template settings between the working copy held in cChartTemplateSetting, the
 * template list in PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings, and templates
 * read through SettingTemplateXMLParsers, and handles several of this dialog's UI events.
 * UpdateTemplateByIdFromFile pulls a parsed template into the working copy, AddTemplateByID writes
 * the working copy over a matching entry in the stored list, and GetCurrentTemplate builds a new
 * template from the working copy without storing it. The two write paths also take HideTechCharts
 * from the isHideAllTechChart field, while GetHideTechChartsValue reads the check box instead. The
 * event handlers open child dialogs centred on a form, show button tooltips by hand on panel1
 * using each button's Tag as a shown or hidden flag, draw a theme-dependent border, react to tree
 * selection, and reset state when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.Controls;
using Penguin.Dialogs;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls.Components;

namespace Penguin.Forms
{
    public partial class HRSFX032002 : MasterDialog
    {
        #region Method

        /// <summary>
        /// Overwrites settings in the working copy with those of the template whose ID is id. Only
        /// the ten unnumbered settings, ChartDisplaySetting and slots 1 to 8 of the twelve numbered
        /// kinds are replaced; GeneralSettings, StandardSettingCommon, DetailSettings and
        /// ChartOtherConfig keep their current values. A new setting property must be added here,
        /// in AddTemplateByID and in GetCurrentTemplate, or it will not move with the template.
        /// </summary>
        public void UpdateTemplateByIdFromFile(string id)
        {
            // The result is used without a null check, so if GetTemplateByID returns null the next
            // line throws NullReferenceException before any field of the working copy has changed.
            Penguin.AppCode.SettingTemplate.TemplateSetting optNew = Penguin.AppCode.SettingTemplate.SettingTemplateXMLParsers.GetTemplateByID(id);
            // The ten unnumbered settings come first, then ChartDisplaySetting, then the numbered
            // settings in pairs of slots.
            this.cChartTemplateSetting.SMASettings = optNew.SMASettings;
            this.cChartTemplateSetting.EMASettings = optNew.EMASettings;
            this.cChartTemplateSetting.EnvelopeSettings = optNew.EnvelopeSettings;
            this.cChartTemplateSetting.ParabolicSettings = optNew.ParabolicSettings;
            this.cChartTemplateSetting.BollingerSettings = optNew.BollingerSettings;
            this.cChartTemplateSetting.IchimokuSettings = optNew.IchimokuSettings;
            this.cChartTemplateSetting.GMMASEttings = optNew.GMMASEttings;
            this.cChartTemplateSetting.SpanModelSettings = optNew.SpanModelSettings;
            this.cChartTemplateSetting.SuperBollingerSettings = optNew.SuperBollingerSettings;
            this.cChartTemplateSetting.HLBandSettings = optNew.HLBandSettings;
            // ChartDisplaySetting is the only one of the four general display groups that this
            // method takes from the parsed template.
            this.cChartTemplateSetting.ChartDisplaySetting = optNew.ChartDisplaySetting;
            // Numbered settings go in pairs here: slots 1 and 2 for each of the twelve kinds, then
            // 3 and 4, 5 and 6, and 7 and 8, so each block is 24 assignments and a new kind needs
            // two lines in each of the four blocks.
            this.cChartTemplateSetting.StochaticsSettings1 = optNew.StochaticsSettings1;
            this.cChartTemplateSetting.StochaticsSettings2 = optNew.StochaticsSettings2;
            this.cChartTemplateSetting.RSISettings1 = optNew.RSISettings1;
            this.cChartTemplateSetting.RSISettings2 = optNew.RSISettings2;
            this.cChartTemplateSetting.RODSettings1 = optNew.RODSettings1;
            this.cChartTemplateSetting.RODSettings2 = optNew.RODSettings2;
            this.cChartTemplateSetting.PCISettings1 = optNew.PCISettings1;
            this.cChartTemplateSetting.PCISettings2 = optNew.PCISettings2;
            this.cChartTemplateSetting.DMISettings1 = optNew.DMISettings1;
            this.cChartTemplateSetting.DMISettings2 = optNew.DMISettings2;
            this.cChartTemplateSetting.RCISettings1 = optNew.RCISettings1;
            this.cChartTemplateSetting.RCISettings2 = optNew.RCISettings2;
            this.cChartTemplateSetting.ROCSettings1 = optNew.ROCSettings1;
            this.cChartTemplateSetting.ROCSettings2 = optNew.ROCSettings2;
            this.cChartTemplateSetting.MACDSettings1 = optNew.MACDSettings1;
            this.cChartTemplateSetting.MACDSettings2 = optNew.MACDSettings2;
            this.cChartTemplateSetting.WilliamSettings1 = optNew.WilliamSettings1;
            this.cChartTemplateSetting.WilliamSettings2 = optNew.WilliamSettings2;
            this.cChartTemplateSetting.UltimateSettings1 = optNew.UltimateSettings1;
            this.cChartTemplateSetting.UltimateSettings2 = optNew.UltimateSettings2;
            this.cChartTemplateSetting.HeikinTechSettings1 = optNew.HeikinTechSettings1;
            this.cChartTemplateSetting.HeikinTechSettings2 = optNew.HeikinTechSettings2;
            this.cChartTemplateSetting.RVISettings1 = optNew.RVISettings1;
            this.cChartTemplateSetting.RVISettings2 = optNew.RVISettings2;
            // Slots 3 and 4, with the twelve kinds in the same order as the block above.
            this.cChartTemplateSetting.StochaticsSettings3 = optNew.StochaticsSettings3;
            this.cChartTemplateSetting.StochaticsSettings4 = optNew.StochaticsSettings4;
            this.cChartTemplateSetting.RSISettings3 = optNew.RSISettings3;
            this.cChartTemplateSetting.RSISettings4 = optNew.RSISettings4;
            this.cChartTemplateSetting.RODSettings3 = optNew.RODSettings3;
            this.cChartTemplateSetting.RODSettings4 = optNew.RODSettings4;
            this.cChartTemplateSetting.PCISettings3 = optNew.PCISettings3;
            this.cChartTemplateSetting.PCISettings4 = optNew.PCISettings4;
            this.cChartTemplateSetting.DMISettings3 = optNew.DMISettings3;
            this.cChartTemplateSetting.DMISettings4 = optNew.DMISettings4;
            this.cChartTemplateSetting.RCISettings3 = optNew.RCISettings3;
            this.cChartTemplateSetting.RCISettings4 = optNew.RCISettings4;
            this.cChartTemplateSetting.ROCSettings3 = optNew.ROCSettings3;
            this.cChartTemplateSetting.ROCSettings4 = optNew.ROCSettings4;
            this.cChartTemplateSetting.MACDSettings3 = optNew.MACDSettings3;
            this.cChartTemplateSetting.MACDSettings4 = optNew.MACDSettings4;
            this.cChartTemplateSetting.WilliamSettings3 = optNew.WilliamSettings3;
            this.cChartTemplateSetting.WilliamSettings4 = optNew.WilliamSettings4;
            this.cChartTemplateSetting.UltimateSettings3 = optNew.UltimateSettings3;
            this.cChartTemplateSetting.UltimateSettings4 = optNew.UltimateSettings4;
            this.cChartTemplateSetting.HeikinTechSettings3 = optNew.HeikinTechSettings3;
            this.cChartTemplateSetting.HeikinTechSettings4 = optNew.HeikinTechSettings4;
            this.cChartTemplateSetting.RVISettings3 = optNew.RVISettings3;
            this.cChartTemplateSetting.RVISettings4 = optNew.RVISettings4;
            // Slots 5 and 6, same kind order.
            this.cChartTemplateSetting.StochaticsSettings5 = optNew.StochaticsSettings5;
            this.cChartTemplateSetting.StochaticsSettings6 = optNew.StochaticsSettings6;
            this.cChartTemplateSetting.RSISettings5 = optNew.RSISettings5;
            this.cChartTemplateSetting.RSISettings6 = optNew.RSISettings6;
            this.cChartTemplateSetting.RODSettings5 = optNew.RODSettings5;
            this.cChartTemplateSetting.RODSettings6 = optNew.RODSettings6;
            this.cChartTemplateSetting.PCISettings5 = optNew.PCISettings5;
            this.cChartTemplateSetting.PCISettings6 = optNew.PCISettings6;
            this.cChartTemplateSetting.DMISettings5 = optNew.DMISettings5;
            this.cChartTemplateSetting.DMISettings6 = optNew.DMISettings6;
            this.cChartTemplateSetting.RCISettings5 = optNew.RCISettings5;
            this.cChartTemplateSetting.RCISettings6 = optNew.RCISettings6;
            this.cChartTemplateSetting.ROCSettings5 = optNew.ROCSettings5;
            this.cChartTemplateSetting.ROCSettings6 = optNew.ROCSettings6;
            this.cChartTemplateSetting.MACDSettings5 = optNew.MACDSettings5;
            this.cChartTemplateSetting.MACDSettings6 = optNew.MACDSettings6;
            this.cChartTemplateSetting.WilliamSettings5 = optNew.WilliamSettings5;
            this.cChartTemplateSetting.WilliamSettings6 = optNew.WilliamSettings6;
            this.cChartTemplateSetting.UltimateSettings5 = optNew.UltimateSettings5;
            this.cChartTemplateSetting.UltimateSettings6 = optNew.UltimateSettings6;
            this.cChartTemplateSetting.HeikinTechSettings5 = optNew.HeikinTechSettings5;
            this.cChartTemplateSetting.HeikinTechSettings6 = optNew.HeikinTechSettings6;
            this.cChartTemplateSetting.RVISettings5 = optNew.RVISettings5;
            this.cChartTemplateSetting.RVISettings6 = optNew.RVISettings6;
            // Slots 7 and 8, the last pair; after this the working copy holds the parsed
            // template's values for every slot from 1 to 8.
            this.cChartTemplateSetting.StochaticsSettings7 = optNew.StochaticsSettings7;
            this.cChartTemplateSetting.StochaticsSettings8 = optNew.StochaticsSettings8;
            this.cChartTemplateSetting.RSISettings7 = optNew.RSISettings7;
            this.cChartTemplateSetting.RSISettings8 = optNew.RSISettings8;
            this.cChartTemplateSetting.RODSettings7 = optNew.RODSettings7;
            this.cChartTemplateSetting.RODSettings8 = optNew.RODSettings8;
            this.cChartTemplateSetting.PCISettings7 = optNew.PCISettings7;
            this.cChartTemplateSetting.PCISettings8 = optNew.PCISettings8;
            this.cChartTemplateSetting.DMISettings7 = optNew.DMISettings7;
            this.cChartTemplateSetting.DMISettings8 = optNew.DMISettings8;
            this.cChartTemplateSetting.RCISettings7 = optNew.RCISettings7;
            this.cChartTemplateSetting.RCISettings8 = optNew.RCISettings8;
            this.cChartTemplateSetting.ROCSettings7 = optNew.ROCSettings7;
            this.cChartTemplateSetting.ROCSettings8 = optNew.ROCSettings8;
            this.cChartTemplateSetting.MACDSettings7 = optNew.MACDSettings7;
            this.cChartTemplateSetting.MACDSettings8 = optNew.MACDSettings8;
            this.cChartTemplateSetting.WilliamSettings7 = optNew.WilliamSettings7;
            this.cChartTemplateSetting.WilliamSettings8 = optNew.WilliamSettings8;
            this.cChartTemplateSetting.UltimateSettings7 = optNew.UltimateSettings7;
            this.cChartTemplateSetting.UltimateSettings8 = optNew.UltimateSettings8;
            this.cChartTemplateSetting.HeikinTechSettings7 = optNew.HeikinTechSettings7;
            this.cChartTemplateSetting.HeikinTechSettings8 = optNew.HeikinTechSettings8;
            this.cChartTemplateSetting.RVISettings7 = optNew.RVISettings7;
            this.cChartTemplateSetting.RVISettings8 = optNew.RVISettings8;
        }

        /// <summary>
        /// Writes the working copy over the stored template whose ID equals id. The scan stops at
        /// the first match, so with duplicate IDs only the earliest entry is updated; with no match
        /// the list is left unchanged and nothing reports it. The stored entry keeps its own ID and
        /// any ChartOtherConfig values other than HideTechCharts, while the general, display,
        /// unnumbered and numbered settings all come from the working copy.
        /// </summary>
        public void AddTemplateByID(string id)
        {
            // Instance() and Count are read again on every pass, so the loop always indexes the
            // list as it is at that moment.
            for (int i = 0; i < AppCode.PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings.Count; i++)
            {
                // Each entry is cloned before its ID is compared, and every edit below goes to
                // this clone, not to the list element, until it is written back.
                AppCode.SettingTemplate.TemplateSetting opt = AppCode.PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings[i].CloneMe();
                // String == compares by value, ordinal and case-sensitive; for example an id of
                // "a1" does not match a stored "A1".
                if (opt.ID == id)
                {
                    // Unlike UpdateTemplateByIdFromFile, this path also carries GeneralSettings,
                    // StandardSettingCommon and DetailSettings from the working copy.
                    opt.GeneralSettings = cChartTemplateSetting.GeneralSettings;
                    opt.StandardSettingCommon = cChartTemplateSetting.StandardSettingCommon;
                    opt.DetailSettings = cChartTemplateSetting.DetailSettings;
                    opt.ChartDisplaySetting = cChartTemplateSetting.ChartDisplaySetting;
                    opt.SMASettings = cChartTemplateSetting.SMASettings;
                    opt.EMASettings = cChartTemplateSetting.EMASettings;
                    opt.IchimokuSettings = cChartTemplateSetting.IchimokuSettings;
                    opt.BollingerSettings = cChartTemplateSetting.BollingerSettings;
                    opt.ParabolicSettings = cChartTemplateSetting.ParabolicSettings;
                    opt.EnvelopeSettings = cChartTemplateSetting.EnvelopeSettings;
                    opt.GMMASEttings = cChartTemplateSetting.GMMASEttings;
                    opt.SpanModelSettings = cChartTemplateSetting.SpanModelSettings;
                    opt.SuperBollingerSettings = cChartTemplateSetting.SuperBollingerSettings;
                    opt.HLBandSettings = cChartTemplateSetting.HLBandSettings;

                    // Numbered settings are grouped by slot here, all twelve kinds for slot 1,
                    // then slot 2 and so on to 8, rather than in pairs of slots as in
                    // UpdateTemplateByIdFromFile.
                    opt.StochaticsSettings1 = cChartTemplateSetting.StochaticsSettings1;
                    opt.RSISettings1 = cChartTemplateSetting.RSISettings1;
                    opt.RODSettings1 = cChartTemplateSetting.RODSettings1;
                    opt.PCISettings1 = cChartTemplateSetting.PCISettings1;
                    opt.DMISettings1 = cChartTemplateSetting.DMISettings1;
                    opt.RCISettings1 = cChartTemplateSetting.RCISettings1;
                    opt.ROCSettings1 = cChartTemplateSetting.ROCSettings1;
                    opt.MACDSettings1 = cChartTemplateSetting.MACDSettings1;
                    opt.WilliamSettings1 = cChartTemplateSetting.WilliamSettings1;
                    opt.UltimateSettings1 = cChartTemplateSetting.UltimateSettings1;
                    opt.HeikinTechSettings1 = cChartTemplateSetting.HeikinTechSettings1;
                    opt.RVISettings1 = cChartTemplateSetting.RVISettings1;

                    opt.StochaticsSettings2 = cChartTemplateSetting.StochaticsSettings2;
                    opt.RSISettings2 = cChartTemplateSetting.RSISettings2;
                    opt.RODSettings2 = cChartTemplateSetting.RODSettings2;
                    opt.PCISettings2 = cChartTemplateSetting.PCISettings2;
                    opt.DMISettings2 = cChartTemplateSetting.DMISettings2;
                    opt.RCISettings2 = cChartTemplateSetting.RCISettings2;
                    opt.ROCSettings2 = cChartTemplateSetting.ROCSettings2;
                    opt.MACDSettings2 = cChartTemplateSetting.MACDSettings2;
                    opt.WilliamSettings2 = cChartTemplateSetting.WilliamSettings2;
                    opt.UltimateSettings2 = cChartTemplateSetting.UltimateSettings2;
                    opt.HeikinTechSettings2 = cChartTemplateSetting.HeikinTechSettings2;
                    opt.RVISettings2 = cChartTemplateSetting.RVISettings2;

                    opt.StochaticsSettings3 = cChartTemplateSetting.StochaticsSettings3;
                    opt.RSISettings3 = cChartTemplateSetting.RSISettings3;
                    opt.RODSettings3 = cChartTemplateSetting.RODSettings3;
                    opt.PCISettings3 = cChartTemplateSetting.PCISettings3;
                    opt.DMISettings3 = cChartTemplateSetting.DMISettings3;
                    opt.RCISettings3 = cChartTemplateSetting.RCISettings3;
                    opt.ROCSettings3 = cChartTemplateSetting.ROCSettings3;
                    opt.MACDSettings3 = cChartTemplateSetting.MACDSettings3;
                    opt.WilliamSettings3 = cChartTemplateSetting.WilliamSettings3;
                    opt.UltimateSettings3 = cChartTemplateSetting.UltimateSettings3;
                    opt.HeikinTechSettings3 = cChartTemplateSetting.HeikinTechSettings3;
                    opt.RVISettings3 = cChartTemplateSetting.RVISettings3;

                    opt.StochaticsSettings4 = cChartTemplateSetting.StochaticsSettings4;
                    opt.RSISettings4 = cChartTemplateSetting.RSISettings4;
                    opt.RODSettings4 = cChartTemplateSetting.RODSettings4;
                    opt.PCISettings4 = cChartTemplateSetting.PCISettings4;
                    opt.DMISettings4 = cChartTemplateSetting.DMISettings4;
                    opt.RCISettings4 = cChartTemplateSetting.RCISettings4;
                    opt.ROCSettings4 = cChartTemplateSetting.ROCSettings4;
                    opt.MACDSettings4 = cChartTemplateSetting.MACDSettings4;
                    opt.WilliamSettings4 = cChartTemplateSetting.WilliamSettings4;
                    opt.UltimateSettings4 = cChartTemplateSetting.UltimateSettings4;
                    opt.HeikinTechSettings4 = cChartTemplateSetting.HeikinTechSettings4;
                    opt.RVISettings4 = cChartTemplateSetting.RVISettings4;

                    opt.StochaticsSettings5 = cChartTemplateSetting.StochaticsSettings5;
                    opt.RSISettings5 = cChartTemplateSetting.RSISettings5;
                    opt.RODSettings5 = cChartTemplateSetting.RODSettings5;
                    opt.PCISettings5 = cChartTemplateSetting.PCISettings5;
                    opt.DMISettings5 = cChartTemplateSetting.DMISettings5;
                    opt.RCISettings5 = cChartTemplateSetting.RCISettings5;
                    opt.ROCSettings5 = cChartTemplateSetting.ROCSettings5;
                    opt.MACDSettings5 = cChartTemplateSetting.MACDSettings5;
                    opt.WilliamSettings5 = cChartTemplateSetting.WilliamSettings5;
                    opt.UltimateSettings5 = cChartTemplateSetting.UltimateSettings5;
                    opt.HeikinTechSettings5 = cChartTemplateSetting.HeikinTechSettings5;
                    opt.RVISettings5 = cChartTemplateSetting.RVISettings5;

                    opt.StochaticsSettings6 = cChartTemplateSetting.StochaticsSettings6;
                    opt.RSISettings6 = cChartTemplateSetting.RSISettings6;
                    opt.RODSettings6 = cChartTemplateSetting.RODSettings6;
                    opt.PCISettings6 = cChartTemplateSetting.PCISettings6;
                    opt.DMISettings6 = cChartTemplateSetting.DMISettings6;
                    opt.RCISettings6 = cChartTemplateSetting.RCISettings6;
                    opt.ROCSettings6 = cChartTemplateSetting.ROCSettings6;
                    opt.MACDSettings6 = cChartTemplateSetting.MACDSettings6;
                    opt.WilliamSettings6 = cChartTemplateSetting.WilliamSettings6;
                    opt.UltimateSettings6 = cChartTemplateSetting.UltimateSettings6;
                    opt.HeikinTechSettings6 = cChartTemplateSetting.HeikinTechSettings6;
                    opt.RVISettings6 = cChartTemplateSetting.RVISettings6;

                    opt.StochaticsSettings7 = cChartTemplateSetting.StochaticsSettings7;
                    opt.RSISettings7 = cChartTemplateSetting.RSISettings7;
                    opt.RODSettings7 = cChartTemplateSetting.RODSettings7;
                    opt.PCISettings7 = cChartTemplateSetting.PCISettings7;
                    opt.DMISettings7 = cChartTemplateSetting.DMISettings7;
                    opt.RCISettings7 = cChartTemplateSetting.RCISettings7;
                    opt.ROCSettings7 = cChartTemplateSetting.ROCSettings7;
                    opt.MACDSettings7 = cChartTemplateSetting.MACDSettings7;
                    opt.WilliamSettings7 = cChartTemplateSetting.WilliamSettings7;
                    opt.UltimateSettings7 = cChartTemplateSetting.UltimateSettings7;
                    opt.HeikinTechSettings7 = cChartTemplateSetting.HeikinTechSettings7;
                    opt.RVISettings7 = cChartTemplateSetting.RVISettings7;

                    opt.StochaticsSettings8 = cChartTemplateSetting.StochaticsSettings8;
                    opt.RSISettings8 = cChartTemplateSetting.RSISettings8;
                    opt.RODSettings8 = cChartTemplateSetting.RODSettings8;
                    opt.PCISettings8 = cChartTemplateSetting.PCISettings8;
                    opt.DMISettings8 = cChartTemplateSetting.DMISettings8;
                    opt.RCISettings8 = cChartTemplateSetting.RCISettings8;
                    opt.ROCSettings8 = cChartTemplateSetting.ROCSettings8;
                    opt.MACDSettings8 = cChartTemplateSetting.MACDSettings8;
                    opt.WilliamSettings8 = cChartTemplateSetting.WilliamSettings8;
                    opt.UltimateSettings8 = cChartTemplateSetting.UltimateSettings8;
                    opt.HeikinTechSettings8 = cChartTemplateSetting.HeikinTechSettings8;
                    opt.RVISettings8 = cChartTemplateSetting.RVISettings8;

                    // The hide flag comes from the isHideAllTechChart field, not from
                    // chkHideTechCharts.
                    opt.ChartOtherConfig.HideTechCharts = this.isHideAllTechChart;
                    // The edited clone is cloned once more and stored back at the same index i, so
                    // the list's order and length never change.
                    AppCode.PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings[i] = opt.CloneMe();
                    // Ends the scan after the first match, so later entries with the same ID are
                    // not touched.
                    break;
                }
            }
        }

        /// <summary>
        /// Builds a new TemplateSetting from the working copy and returns it without touching the
        /// stored template list, so the caller decides where it goes. It carries the same settings
        /// as AddTemplateByID, plus the given id, which is not checked for null, emptiness or
        /// clashes with existing IDs. Each call returns a different TemplateSetting object.
        /// </summary>
        public TemplateSetting GetCurrentTemplate(string id)
        {
            // The ChartOtherConfig = { HideTechCharts = ... } entry is a nested object
            // initializer: it sets the property on the ChartOtherConfig instance the
            // TemplateSetting constructor created instead of assigning a new one. It therefore
            // throws NullReferenceException if the constructor leaves ChartOtherConfig null, and
            // every other value on that instance keeps its constructor default.
            TemplateSetting opt = new TemplateSetting
            {
                ID = id ,
                GeneralSettings = cChartTemplateSetting.GeneralSettings,
                StandardSettingCommon = cChartTemplateSetting.StandardSettingCommon,
                DetailSettings = cChartTemplateSetting.DetailSettings,
                ChartDisplaySetting = cChartTemplateSetting.ChartDisplaySetting,
                SMASettings = cChartTemplateSetting.SMASettings,
                EMASettings = cChartTemplateSetting.EMASettings,
                IchimokuSettings = cChartTemplateSetting.IchimokuSettings,
                BollingerSettings = cChartTemplateSetting.BollingerSettings,
                ParabolicSettings = cChartTemplateSetting.ParabolicSettings,
                EnvelopeSettings = cChartTemplateSetting.EnvelopeSettings,
                GMMASEttings = cChartTemplateSetting.GMMASEttings,
                SpanModelSettings = cChartTemplateSetting.SpanModelSettings,
                SuperBollingerSettings = cChartTemplateSetting.SuperBollingerSettings,
                HLBandSettings = cChartTemplateSetting.HLBandSettings,

                StochaticsSettings1 = cChartTemplateSetting.StochaticsSettings1,
                RSISettings1 = cChartTemplateSetting.RSISettings1,
                RODSettings1 = cChartTemplateSetting.RODSettings1,
                PCISettings1 = cChartTemplateSetting.PCISettings1,
                DMISettings1 = cChartTemplateSetting.DMISettings1,
                RCISettings1 = cChartTemplateSetting.RCISettings1,
                ROCSettings1 = cChartTemplateSetting.ROCSettings1,
                MACDSettings1 = cChartTemplateSetting.MACDSettings1,
                WilliamSettings1 = cChartTemplateSetting.WilliamSettings1,
                UltimateSettings1 = cChartTemplateSetting.UltimateSettings1,
                HeikinTechSettings1 = cChartTemplateSetting.HeikinTechSettings1,
                RVISettings1 = cChartTemplateSetting.RVISettings1,

                StochaticsSettings2 = cChartTemplateSetting.StochaticsSettings2,
                RSISettings2 = cChartTemplateSetting.RSISettings2,
                RODSettings2 = cChartTemplateSetting.RODSettings2,
                PCISettings2 = cChartTemplateSetting.PCISettings2,
                DMISettings2 = cChartTemplateSetting.DMISettings2,
                RCISettings2 = cChartTemplateSetting.RCISettings2,
                ROCSettings2 = cChartTemplateSetting.ROCSettings2,
                MACDSettings2 = cChartTemplateSetting.MACDSettings2,
                WilliamSettings2 = cChartTemplateSetting.WilliamSettings2,
                UltimateSettings2 = cChartTemplateSetting.UltimateSettings2,
                HeikinTechSettings2 = cChartTemplateSetting.HeikinTechSettings2,
                RVISettings2 = cChartTemplateSetting.RVISettings2,

                StochaticsSettings3 = cChartTemplateSetting.StochaticsSettings3,
                RSISettings3 = cChartTemplateSetting.RSISettings3,
                RODSettings3 = cChartTemplateSetting.RODSettings3,
                PCISettings3 = cChartTemplateSetting.PCISettings3,
                DMISettings3 = cChartTemplateSetting.DMISettings3,
                RCISettings3 = cChartTemplateSetting.RCISettings3,
                ROCSettings3 = cChartTemplateSetting.ROCSettings3,
                MACDSettings3 = cChartTemplateSetting.MACDSettings3,
                WilliamSettings3 = cChartTemplateSetting.WilliamSettings3,
                UltimateSettings3 = cChartTemplateSetting.UltimateSettings3,
                HeikinTechSettings3 = cChartTemplateSetting.HeikinTechSettings3,
                RVISettings3 = cChartTemplateSetting.RVISettings3,

                StochaticsSettings4 = cChartTemplateSetting.StochaticsSettings4,
                RSISettings4 = cChartTemplateSetting.RSISettings4,
                RODSettings4 = cChartTemplateSetting.RODSettings4,
                PCISettings4 = cChartTemplateSetting.PCISettings4,
                DMISettings4 = cChartTemplateSetting.DMISettings4,
                RCISettings4 = cChartTemplateSetting.RCISettings4,
                ROCSettings4 = cChartTemplateSetting.ROCSettings4,
                MACDSettings4 = cChartTemplateSetting.MACDSettings4,
                WilliamSettings4 = cChartTemplateSetting.WilliamSettings4,
                UltimateSettings4 = cChartTemplateSetting.UltimateSettings4,
                HeikinTechSettings4 = cChartTemplateSetting.HeikinTechSettings4,
                RVISettings4 = cChartTemplateSetting.RVISettings4,

                StochaticsSettings5 = cChartTemplateSetting.StochaticsSettings5,
                RSISettings5 = cChartTemplateSetting.RSISettings5,
                RODSettings5 = cChartTemplateSetting.RODSettings5,
                PCISettings5 = cChartTemplateSetting.PCISettings5,
                DMISettings5 = cChartTemplateSetting.DMISettings5,
                RCISettings5 = cChartTemplateSetting.RCISettings5,
                ROCSettings5 = cChartTemplateSetting.ROCSettings5,
                MACDSettings5 = cChartTemplateSetting.MACDSettings5,
                WilliamSettings5 = cChartTemplateSetting.WilliamSettings5,
                UltimateSettings5 = cChartTemplateSetting.UltimateSettings5,
                HeikinTechSettings5 = cChartTemplateSetting.HeikinTechSettings5,
                RVISettings5 = cChartTemplateSetting.RVISettings5,

                StochaticsSettings6 = cChartTemplateSetting.StochaticsSettings6,
                RSISettings6 = cChartTemplateSetting.RSISettings6,
                RODSettings6 = cChartTemplateSetting.RODSettings6,
                PCISettings6 = cChartTemplateSetting.PCISettings6,
                DMISettings6 = cChartTemplateSetting.DMISettings6,
                RCISettings6 = cChartTemplateSetting.RCISettings6,
                ROCSettings6 = cChartTemplateSetting.ROCSettings6,
                MACDSettings6 = cChartTemplateSetting.MACDSettings6,
                WilliamSettings6 = cChartTemplateSetting.WilliamSettings6,
                UltimateSettings6 = cChartTemplateSetting.UltimateSettings6,
                HeikinTechSettings6 = cChartTemplateSetting.HeikinTechSettings6,
                RVISettings6 = cChartTemplateSetting.RVISettings6,

                StochaticsSettings7 = cChartTemplateSetting.StochaticsSettings7,
                RSISettings7 = cChartTemplateSetting.RSISettings7,
                RODSettings7 = cChartTemplateSetting.RODSettings7,
                PCISettings7 = cChartTemplateSetting.PCISettings7,
                DMISettings7 = cChartTemplateSetting.DMISettings7,
                RCISettings7 = cChartTemplateSetting.RCISettings7,
                ROCSettings7 = cChartTemplateSetting.ROCSettings7,
                MACDSettings7 = cChartTemplateSetting.MACDSettings7,
                WilliamSettings7 = cChartTemplateSetting.WilliamSettings7,
                UltimateSettings7 = cChartTemplateSetting.UltimateSettings7,
                HeikinTechSettings7 = cChartTemplateSetting.HeikinTechSettings7,
                RVISettings7 = cChartTemplateSetting.RVISettings7,

                StochaticsSettings8 = cChartTemplateSetting.StochaticsSettings8,
                RSISettings8 = cChartTemplateSetting.RSISettings8,
                RODSettings8 = cChartTemplateSetting.RODSettings8,
                PCISettings8 = cChartTemplateSetting.PCISettings8,
                DMISettings8 = cChartTemplateSetting.DMISettings8,
                RCISettings8 = cChartTemplateSetting.RCISettings8,
                ROCSettings8 = cChartTemplateSetting.ROCSettings8,
                MACDSettings8 = cChartTemplateSetting.MACDSettings8,
                WilliamSettings8 = cChartTemplateSetting.WilliamSettings8,
                UltimateSettings8 = cChartTemplateSetting.UltimateSettings8,
                HeikinTechSettings8 = cChartTemplateSetting.HeikinTechSettings8,
                RVISettings8 = cChartTemplateSetting.RVISettings8,

                ChartOtherConfig = { HideTechCharts = isHideAllTechChart},
            };
            return opt;
        }

        #endregion

        #region Event handle

        /// <summary>
        /// Opens the HRSFX072000 dialog modally over owner, centred on chartForm. The new instance
        /// is kept in the dialogColorSetting field and given a reference to this form through
        /// m032002. It is loaded only with the four general display groups from the working copy,
        /// not with the unnumbered or numbered settings.
        /// </summary>
        public void ShowDesignSetting(MasterForm owner, MasterForm chartForm)
        {
            dialogColorSetting = new HRSFX072000(m_evenHandle, m_param);
            dialogColorSetting.m032002 = this;
            dialogColorSetting.loadData(
                cChartTemplateSetting.GeneralSettings,
                cChartTemplateSetting.StandardSettingCommon,
                cChartTemplateSetting.DetailSettings,
                cChartTemplateSetting.ChartDisplaySetting);
            // StartPosition must be Manual before ShowDialog, or Windows Forms ignores the
            // Location set next and places the dialog itself.
            dialogColorSetting.StartPosition = FormStartPosition.Manual;
            // GetCenterLocation gets the dialog's Bounds, so it centres using the size the dialog
            // has at this point, before it is shown.
            dialogColorSetting.Location = CommonUtility.GetCenterLocation(chartForm, dialogColorSetting.Bounds);
            // This call runs after centring and before showing, so it acts on the already centred
            // position.
            HRSFX002000.MakeValidFormLocation(dialogColorSetting);
            // ShowDialog blocks until the dialog closes; the instance remains referenced by
            // dialogColorSetting afterwards.
            dialogColorSetting.ShowDialog(owner);
        }
        
        #endregion

        /// <summary>
        /// Opens HRSFX032008 modally, passing this form to its constructor, centred on this dialog
        /// but owned by the form that GetTopMostForm returns for this one.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            HRSFX032008 frm = new HRSFX032008(this);
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = CommonUtility.GetCenterLocation(this, frm.Bounds);
            frm.ShowDialog(CommonUtility.GetTopMostForm(this));
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so Dispose is
            // called explicitly once ShowDialog returns.
            frm.Dispose();
        }

        /// <summary>
        /// Sets the timing on both tooltip components on every call, whether enabling or disabling,
        /// then calls the base class, then switches these two on or off. Delays are in
        /// milliseconds: a tip appears after 1000, stays for 5000, and re-shows after 500 when the
        /// pointer moves to another control. ShowAlways lets tips appear even when the form is not
        /// the active window.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.ReshowDelay = 500;
            this.toolTip1.ShowAlways = true;

            this.tipOnDisable.AutoPopDelay = 5000;
            this.tipOnDisable.InitialDelay = 1000;
            this.tipOnDisable.ReshowDelay = 500;
            this.tipOnDisable.ShowAlways = true;
            base.Tooltip(enable);
            // Active is set after base.Tooltip, so both components end up matching enable whatever
            // the base call did to them.
            this.toolTip1.Active = enable;
            this.tipOnDisable.Active = enable;
        }

        /// <summary>
        /// Shows a button's tooltip by hand while the pointer moves over it inside panel1,
        /// displaying the text registered on toolTip1 through tipOnDisable. Each Button's Tag is
        /// used as a bool: true means its tip is not showing and may be shown, false means it is
        /// showing. Every Button directly in panel1 needs a bool Tag, because a null or non-bool
        /// Tag makes the unboxing cast throw.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < this.panel1.Controls.Count; i++)
            {
                Control ctl = this.panel1.Controls[i];
                // Exact type comparison, so controls derived from Button are skipped; controls
                // nested inside other children are skipped too, since only panel1.Controls is
                // scanned.
                if (ctl.GetType() == typeof(Button))
                {
                    // Location is relative to panel1, matching e.X and e.Y, which are in panel1's
                    // client coordinates. Contains is half-open: a button at (10, 20) sized 80 by
                    // 25 covers x 10 to 89 and y 20 to 44, so a pointer at (90, 30) counts as
                    // outside.
                    Rectangle rt = new Rectangle(ctl.Location.X, ctl.Location.Y, ctl.Width, ctl.Height);
                    if (rt.Contains(e.X, e.Y))
                    {
                        if ((bool)ctl.Tag)
                        {
                            // The tip is drawn 15 pixels below the pointer; a pointer at (50, 30)
                            // shows it at (50, 45) in panel1 coordinates.
                            this.tipOnDisable.Show(this.toolTip1.GetToolTip(ctl), this.panel1, e.X, e.Y + 15);
                            // Clearing the flag stops the tip from being shown again on each
                            // following move inside the same button.
                            ctl.Tag = false;
                            // Returning here skips the remaining buttons for this event, so their
                            // flags are only rearmed on a later move.
                            return;
                        }
                    }
                    else
                    {
                        // Leaving a button whose tip is showing hides tipOnDisable and sets the
                        // flag back to true. Buttons already flagged true are left alone, so the
                        // hide call is not repeated on every move.
                        if (!(bool)ctl.Tag)
                        {
                            this.tipOnDisable.Hide(this.panel1);
                            ctl.Tag = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a solid border around panel1's client area whose colour depends on _theme: 0 gives
        /// black, 1 gives silver, and any other value draws no border.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            if (this._theme == 0)
            {
                ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
            }
            else if (this._theme == 1)
            {
                ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle, Color.Silver, ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// Releases objects through DisposeObjects first, then resets chartType to -1 and
        /// techChartType to an empty string, so these fields no longer hold the values they had
        /// before the close.
        /// </summary>
        private void HRSFX032002_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeObjects();
            this.chartType = -1;
            this.techChartType = string.Empty;
        }

        /// <summary>
        /// Treeを閉じ始めた時に呼ばれる。
        /// </summary>
        private void treeViewRadioBox1_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            this.isCollapsing = true;
        }

        /// <summary>
        /// Expanding sets the same isCollapsing flag as collapsing, and neither handler here clears
        /// it, so it is true after any node is expanded or collapsed.
        /// </summary>
        private void treeViewRadioBox1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            this.isCollapsing = true;
        }

        /// <summary>
        /// Reacts only to a node whose parent has the same Name as the first root node; selecting a
        /// root, or a child under another parent, does nothing. For a matching node, the first
        /// control in panel2 is removed if there is one, and button4 is hidden.
        /// </summary>
        private void treeViewRadioBox1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The checks short-circuit left to right, so Nodes[0] is read only when the selected
            // node has a parent, which means the tree has at least one root and the index is
            // valid. The match is by Name, so any parent sharing the first root's Name also
            // qualifies.
            if (e.Node != null && e.Node.Parent != null && e.Node.Parent.Name == treeViewRadioBox1.Nodes[0].Name)
            {
                // The count check stops RemoveAt(0) from throwing ArgumentOutOfRangeException on
                // an empty panel; each selection removes at most one control.
                if (this.panel2.Controls.Count > 0)
                {
                    this.panel2.Controls.RemoveAt(0);
                }
                button4.Hide();
            }
        }

        /// <summary>
        /// Reads chkHideTechCharts directly; the templates built above use isHideAllTechChart
        /// instead, and nothing in this file keeps the two in step.
        /// </summary>
        public bool GetHideTechChartsValue()
        {
            return this.chkHideTechCharts.Checked;
        }
    }
}
