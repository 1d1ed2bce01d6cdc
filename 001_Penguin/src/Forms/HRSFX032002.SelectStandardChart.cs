/*
 * Shows one standard-chart settings control at a time inside panel2 and fixes the numeric IDs of a
 * loaded template. SelectStandardChart takes the index of a node under nodeGroupStandard and swaps
 * the matching control into panel2. On a control's first visit it is loaded from
 * cChartTemplateSetting; a per-control flag blocks later reloads. Each visit also copies that
 * node's Checked state onto the control and records the control in arrayObjSetting under its
 * localized caption. ModifyLoadedTemplate overwrites the paired chart ID and m_iGUIID of every
 * indicator settings object in a template with fixed numbers, so both fields match.
 */
using System.Drawing;
using System.Windows.Forms;

using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.AppCode.SettingTemplate;
using Penguin.AppCode;

namespace Penguin.Forms
{
    public partial class HRSFX032002 : Penguin.Dialogs.MasterDialog
    {
        /// <summary>
        /// Index type must equal the node's position under nodeGroupStandard, because each case
        /// reads Nodes[type].Checked. The indices handled are 0 through 9, each tied to one control
        /// field, one settings object and one flag. A visit to index 0, then 1, then 0 again loads
        /// chartStdSettingSimple from SMASettings only on the first visit. The second visit skips
        /// loading because flagnSimple is now false, but it still re-reads Nodes[0].Checked and
        /// re-adds the control to panel2.
        /// </summary>
        private void SelectStandardChart(int type)
        {
            // Cases appear out of numeric order, but each one is self-contained, so order has no
            // effect. Any index outside 0 to 9 falls to default and leaves panel2 as it was.
            switch(type)
            {
                // Index 0 maps to chartStdSettingSimple, loaded from SMASettings and shown or
                // hidden through VisibleSimple.
                case 0:
                {
                    // Removing index 0 assumes panel2 holds at most the one control added by a
                    // previous visit. If panel2 held more, only the first would go and the new
                    // control would be added alongside the rest. The Count check keeps the first
                    // visit, with an empty panel, from removing a missing item.
                    if (panel2.Controls.Count > 0)
                    {
                        // In Windows Forms, removing a control from a collection detaches it
                        // without disposing it. The field still refers to the control, so a later
                        // visit can add the same instance back with its state intact.
                        panel2.Controls.RemoveAt(0);
                    }

                    // Coordinates are relative to panel2, so each visit pins the control to the
                    // panel's top-left corner.
                    this.chartStdSettingSimple.Location = new System.Drawing.Point(0, 0);

                    // The flag makes loading happen once per control. Once it is false, later
                    // visits keep whatever values the control already holds rather than
                    // overwriting them from cChartTemplateSetting again. Resetting the flag to
                    // true elsewhere would force a fresh load on the next visit.
                    if (flagnSimple)
                    {
                        this.chartStdSettingSimple.loadDataFromObject(this.cChartTemplateSetting.SMASettings);
                        flagnSimple = false;
                    }

                    // Visibility follows the node's check box on every visit, not only the first,
                    // so a node checked or unchecked between visits is picked up here.
                    this.chartStdSettingSimple.VisibleSimple = this.nodeGroupStandard.Nodes[0].Checked;

                    // Adding after the removal above leaves this control as panel2's only child,
                    // which is what the next visit's RemoveAt(0) relies on.
                    panel2.Controls.Add(this.chartStdSettingSimple);

                    // The key is localized text, so this registration depends on GetRunTimeMessage
                    // returning the same string for the lookup and for the Add. The guard means
                    // repeat visits add no second entry for the same key.
                    if (!this.arrayObjSetting.ContainsKey(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_SIMPLE")))
	                {
		                this.arrayObjSetting.Add(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_SIMPLE"), this.chartStdSettingSimple);
	                }
                    break;
                }
                // Index 1 maps to chartStdSettingExp, loaded from EMASettings, with visibility
                // through VisibleExponentiation. The steps match index 0.
                case 1:
                {
                    if (panel2.Controls.Count > 0)
                    {
                        panel2.Controls.RemoveAt(0);
                    }

                    this.chartStdSettingExp.Location = new System.Drawing.Point(0, 0);

                    // Same load-once rule as index 0, tracked by flagnExponentiation.
                    if(flagnExponentiation)
                    {
                            this.chartStdSettingExp.loadDataFromObject(this.cChartTemplateSetting.EMASettings);
                            flagnExponentiation = false;
                    }

                    this.chartStdSettingExp.VisibleExponentiation = this.nodeGroupStandard.Nodes[1].Checked;

                    panel2.Controls.Add(this.chartStdSettingExp);

                    if (!this.arrayObjSetting.ContainsKey(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_EXPONENTIATION")))
                    {
                        this.arrayObjSetting.Add(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_EXPONENTIATION"), this.chartStdSettingExp);
                    }
                    break;
                }
                // Index 5 maps to chartEvelope, loaded from EnvelopeSettings, with visibility
                // through VisibleEnvelope.
                case 5:
                {
                    if (panel2.Controls.Count > 0)
                    {
                        panel2.Controls.RemoveAt(0);
                    }

                    this.chartEvelope.Location = new System.Drawing.Point(0, 0);

                    // Load-once flag for this control is flagnChartEnvelope.
                    if(flagnChartEnvelope)
                    {
                        this.chartEvelope.loadDataFromObject(this.cChartTemplateSetting.EnvelopeSettings);
                        flagnChartEnvelope = false;
                    }

                    this.chartEvelope.VisibleEnvelope = this.nodeGroupStandard.Nodes[5].Checked;

                    panel2.Controls.Add(this.chartEvelope);

                    if (!this.arrayObjSetting.ContainsKey(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_ENVELOPES")))
                    {
                        this.arrayObjSetting.Add(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_ENVELOPES"), this.chartEvelope);
                    }
                    break;
                }
                // Index 6 maps to chartStdGMMA, loaded from GMMASEttings, with visibility through
                // VisibleGMMA.
                case 6:
                {
                    if (panel2.Controls.Count > 0)
                    {
                        panel2.Controls.RemoveAt(0);
                    }

                    this.chartStdGMMA.Location = new System.Drawing.Point(0, 0);

                    // Load-once flag for this control is flagnGMMA.
                    if(flagnGMMA)
                    {
                        this.chartStdGMMA.loadDataFromObject(this.cChartTemplateSetting.GMMASEttings);
                        flagnGMMA = false;
                    }

                    this.chartStdGMMA.VisibleGMMA = this.nodeGroupStandard.Nodes[6].Checked;

                    panel2.Controls.Add(this.chartStdGMMA);

                    if (!this.arrayObjSetting.ContainsKey(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_GMMA")))
                    {
                        this.arrayObjSetting.Add(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_GMMA"), this.chartStdGMMA);
                    }
                    break;
                }
                // Index 9 maps to chartHLBand, loaded from HLBandSettings through
                // LoadDataFromObject, with visibility through VisibleHLBand.
                case 9:
                {
                    if (panel2.Controls.Count > 0)
                    {
                        panel2.Controls.RemoveAt(0);
                    }

                    this.chartHLBand.Location = new System.Drawing.Point(0, 0);

                    // Load-once flag for this control is flagnHLBand.
                    if(flagnHLBand)
                    {
                        this.chartHLBand.LoadDataFromObject(this.cChartTemplateSetting.HLBandSettings);
                        flagnHLBand = false;
                    }

                    this.chartHLBand.VisibleHLBand = this.nodeGroupStandard.Nodes[9].Checked;

                    panel2.Controls.Add(this.chartHLBand);

                    if (!this.arrayObjSetting.ContainsKey(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_HLBAND")))
                    {
                        this.arrayObjSetting.Add(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_HLBAND"), this.chartHLBand);
                    }
                    break;
                }
                // Index 2 maps to chartIchimokuKinkohyo, loaded from IchimokuSettings, with
                // visibility through VisibleIchimokuk.
                case 2:
                {
                    if (panel2.Controls.Count > 0)
                    {
                        panel2.Controls.RemoveAt(0);
                    }

                    this.chartIchimokuKinkohyo.Location = new System.Drawing.Point(0, 0);

                    // Load-once flag for this control is flagnIchimokuKinkohyo.
                    if(flagnIchimokuKinkohyo)
                    {
                        this.chartIchimokuKinkohyo.loadDataFromObject(this.cChartTemplateSetting.IchimokuSettings);
                        flagnIchimokuKinkohyo = false;
                    }

                    this.chartIchimokuKinkohyo.VisibleIchimokuk = this.nodeGroupStandard.Nodes[2].Checked;

                    panel2.Controls.Add(this.chartIchimokuKinkohyo);

                    if (!this.arrayObjSetting.ContainsKey(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_ICHIMOKUKINKOHYO")))
                    {
                        this.arrayObjSetting.Add(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_ICHIMOKUKINKOHYO"), this.chartIchimokuKinkohyo);
                    }
                    break;
                }
                // Index 4 maps to chartParabolic, loaded from ParabolicSettings, with visibility
                // through VisibleChartParabolic.
                case 4:
                {
                    if (panel2.Controls.Count > 0)
                    {
                        panel2.Controls.RemoveAt(0);
                    }

                    this.chartParabolic.Location = new System.Drawing.Point(0, 0);

                    // Load-once flag for this control is flagnParabolic.
                    if(flagnParabolic)
                    {
                        this.chartParabolic.loadDataFromObject(this.cChartTemplateSetting.ParabolicSettings);
                        flagnParabolic = false;
                    }

                    this.chartParabolic.VisibleChartParabolic = this.nodeGroupStandard.Nodes[4].Checked;

                    panel2.Controls.Add(this.chartParabolic);

                    if (!this.arrayObjSetting.ContainsKey(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_PARABOLIC")))
                    {
                        this.arrayObjSetting.Add(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_PARABOLIC"), this.chartParabolic);
                    }
                    break;
                }
                // Index 7 maps to chartSpanModel, loaded from SpanModelSettings through
                // LoadDataFromObject, with visibility through VisibleSpanModel.
                case 7:
                {
                    if (panel2.Controls.Count > 0)
                    {
                        panel2.Controls.RemoveAt(0);
                    }

                    this.chartSpanModel.Location = new System.Drawing.Point(0, 0);

                    // Load-once flag for this control is flagnSpanModel.
                    if(flagnSpanModel)
                    {
                        this.chartSpanModel.LoadDataFromObject(this.cChartTemplateSetting.SpanModelSettings);
                        flagnSpanModel = false;
                    }

                    this.chartSpanModel.VisibleSpanModel = this.nodeGroupStandard.Nodes[7].Checked;

                    panel2.Controls.Add(this.chartSpanModel);

                    if (!this.arrayObjSetting.ContainsKey(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_SPANMODEL")))
                    {
                        this.arrayObjSetting.Add(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_SPANMODEL"), this.chartSpanModel);
                    }
                    break;
                }
                // Index 8 maps to chartSuperBollingerBands, loaded from SuperBollingerSettings
                // through LoadDataFromObject, with visibility through VisibleSuperBollinger.
                case 8:
                {
                    if (panel2.Controls.Count > 0)
                    {
                        panel2.Controls.RemoveAt(0);
                    }

                    this.chartSuperBollingerBands.Location = new System.Drawing.Point(0, 0);

                    // Load-once flag for this control is flagnSuperBollinger.
                    if(flagnSuperBollinger)
                    {
                        this.chartSuperBollingerBands.LoadDataFromObject(this.cChartTemplateSetting.SuperBollingerSettings);
                        flagnSuperBollinger = false;
                    }

                    this.chartSuperBollingerBands.VisibleSuperBollinger = this.nodeGroupStandard.Nodes[8].Checked;

                    panel2.Controls.Add(this.chartSuperBollingerBands);

                    if (!this.arrayObjSetting.ContainsKey(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_SUPERBOLLINGER")))
                    {
                        this.arrayObjSetting.Add(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_SUPERBOLLINGER"), this.chartSuperBollingerBands);
                    }
                    break;
                }
                // Index 3 maps to chartBollingerBands, loaded from BollingerSettings, with
                // visibility through VisibleBollinger.
                case 3:
                {
                    if (panel2.Controls.Count > 0)
                    {
                        panel2.Controls.RemoveAt(0);
                    }

                    this.chartBollingerBands.Location = new System.Drawing.Point(0, 0);

                    // Load-once flag for this control is flagnBollingerBands.
                    if(flagnBollingerBands)
                    {
                        this.chartBollingerBands.loadDataFromObject(this.cChartTemplateSetting.BollingerSettings);
                        flagnBollingerBands = false;
                    }

                    this.chartBollingerBands.VisibleBollinger = this.nodeGroupStandard.Nodes[3].Checked;

                    panel2.Controls.Add(this.chartBollingerBands);

                    if (!this.arrayObjSetting.ContainsKey(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_BOLLINGERBANDS")))
                    {
                        this.arrayObjSetting.Add(LanguageSelector.GetRunTimeMessage("IDS_STDCHART_SETTING_BOLLINGERBANDS"), this.chartBollingerBands);
                    }
                    break;
                }
                // Unhandled indices do nothing: panel2, the flags and arrayObjSetting are all left
                // unchanged.
                default:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Overwrites, on the passed template, the two ID fields of all 96 settings objects: twelve
        /// indicator families, each with slots 1 to 8. Any IDs the template arrived with are
        /// discarded. The method only writes members through template and never assigns template
        /// itself. Numbers are grouped by slot: slot 1 uses 9 to 19 plus 32, slot 2 uses 20 to 30
        /// plus 33, and slots 3 to 8 use 35 to 46, 47 to 58, 59 to 70, 71 to 82, 83 to 94 and 95 to
        /// 106. No two objects share a number.
        /// </summary>
        private void ModifyLoadedTemplate(ref TemplateSetting template)
        {
            // In a chained assignment, m_iGUIID = 13 runs first and its value, 13, is then stored
            // in CHARTDMIID, so both fields end equal without reading m_iGUIID back. DMI slots 1
            // to 8 receive 13, 24, 39, 51, 63, 75, 87 and 99.
            template.DMISettings1.CHARTDMIID = template.DMISettings1.m_iGUIID = 13;
            template.DMISettings2.CHARTDMIID = template.DMISettings2.m_iGUIID = 24;
            template.DMISettings3.CHARTDMIID = template.DMISettings3.m_iGUIID = 39;
            template.DMISettings4.CHARTDMIID = template.DMISettings4.m_iGUIID = 51;
            template.DMISettings5.CHARTDMIID = template.DMISettings5.m_iGUIID = 63;
            template.DMISettings6.CHARTDMIID = template.DMISettings6.m_iGUIID = 75;
            template.DMISettings7.CHARTDMIID = template.DMISettings7.m_iGUIID = 87;
            template.DMISettings8.CHARTDMIID = template.DMISettings8.m_iGUIID = 99;
            // Heikin slots 1 to 8 receive 19, 30, 45, 57, 69, 81, 93 and 105, which is the
            // second-highest number in each slot's block.
            template.HeikinTechSettings1.CHARTHEIKINASHIID = template.HeikinTechSettings1.m_iGUIID = 19;
            template.HeikinTechSettings2.CHARTHEIKINASHIID = template.HeikinTechSettings2.m_iGUIID = 30;
            template.HeikinTechSettings3.CHARTHEIKINASHIID = template.HeikinTechSettings3.m_iGUIID = 45;
            template.HeikinTechSettings4.CHARTHEIKINASHIID = template.HeikinTechSettings4.m_iGUIID = 57;
            template.HeikinTechSettings5.CHARTHEIKINASHIID = template.HeikinTechSettings5.m_iGUIID = 69;
            template.HeikinTechSettings6.CHARTHEIKINASHIID = template.HeikinTechSettings6.m_iGUIID = 81;
            template.HeikinTechSettings7.CHARTHEIKINASHIID = template.HeikinTechSettings7.m_iGUIID = 93;
            template.HeikinTechSettings8.CHARTHEIKINASHIID = template.HeikinTechSettings8.m_iGUIID = 105;
            // MACD slots 1 to 8 receive 16, 27, 42, 54, 66, 78, 90 and 102.
            template.MACDSettings1.CHARTMACDID = template.MACDSettings1.m_iGUIID = 16;
            template.MACDSettings2.CHARTMACDID = template.MACDSettings2.m_iGUIID = 27;
            template.MACDSettings3.CHARTMACDID = template.MACDSettings3.m_iGUIID = 42;
            template.MACDSettings4.CHARTMACDID = template.MACDSettings4.m_iGUIID = 54;
            template.MACDSettings5.CHARTMACDID = template.MACDSettings5.m_iGUIID = 66;
            template.MACDSettings6.CHARTMACDID = template.MACDSettings6.m_iGUIID = 78;
            template.MACDSettings7.CHARTMACDID = template.MACDSettings7.m_iGUIID = 90;
            template.MACDSettings8.CHARTMACDID = template.MACDSettings8.m_iGUIID = 102;
            // PCI slots 1 to 8 receive 12, 23, 38, 50, 62, 74, 86 and 98, and the ID field they
            // pair with is CHARTPSYCHOLOGICALLINEID.
            template.PCISettings1.CHARTPSYCHOLOGICALLINEID = template.PCISettings1.m_iGUIID = 12;
            template.PCISettings2.CHARTPSYCHOLOGICALLINEID = template.PCISettings2.m_iGUIID = 23;
            template.PCISettings3.CHARTPSYCHOLOGICALLINEID = template.PCISettings3.m_iGUIID = 38;
            template.PCISettings4.CHARTPSYCHOLOGICALLINEID = template.PCISettings4.m_iGUIID = 50;
            template.PCISettings5.CHARTPSYCHOLOGICALLINEID = template.PCISettings5.m_iGUIID = 62;
            template.PCISettings6.CHARTPSYCHOLOGICALLINEID = template.PCISettings6.m_iGUIID = 74;
            template.PCISettings7.CHARTPSYCHOLOGICALLINEID = template.PCISettings7.m_iGUIID = 86;
            template.PCISettings8.CHARTPSYCHOLOGICALLINEID = template.PCISettings8.m_iGUIID = 98;
            // ROD slots 1 to 8 receive 11, 22, 37, 49, 61, 73, 85 and 97, one above the RSI number
            // in the same slot.
            template.RODSettings1.CHARTRATEOFDEVIATIONID = template.RODSettings1.m_iGUIID = 11;
            template.RODSettings2.CHARTRATEOFDEVIATIONID = template.RODSettings2.m_iGUIID = 22;
            template.RODSettings3.CHARTRATEOFDEVIATIONID = template.RODSettings3.m_iGUIID = 37;
            template.RODSettings4.CHARTRATEOFDEVIATIONID = template.RODSettings4.m_iGUIID = 49;
            template.RODSettings5.CHARTRATEOFDEVIATIONID = template.RODSettings5.m_iGUIID = 61;
            template.RODSettings6.CHARTRATEOFDEVIATIONID = template.RODSettings6.m_iGUIID = 73;
            template.RODSettings7.CHARTRATEOFDEVIATIONID = template.RODSettings7.m_iGUIID = 85;
            template.RODSettings8.CHARTRATEOFDEVIATIONID = template.RODSettings8.m_iGUIID = 97;
            // RCI slots 1 to 8 receive 14, 25, 40, 52, 64, 76, 88 and 100.
            template.RCISettings1.CHARTRCIID = template.RCISettings1.m_iGUIID = 14;
            template.RCISettings2.CHARTRCIID = template.RCISettings2.m_iGUIID = 25;
            template.RCISettings3.CHARTRCIID = template.RCISettings3.m_iGUIID = 40;
            template.RCISettings4.CHARTRCIID = template.RCISettings4.m_iGUIID = 52;
            template.RCISettings5.CHARTRCIID = template.RCISettings5.m_iGUIID = 64;
            template.RCISettings6.CHARTRCIID = template.RCISettings6.m_iGUIID = 76;
            template.RCISettings7.CHARTRCIID = template.RCISettings7.m_iGUIID = 88;
            template.RCISettings8.CHARTRCIID = template.RCISettings8.m_iGUIID = 100;
            // ROC slots 1 to 8 receive 15, 26, 41, 53, 65, 77, 89 and 101.
            template.ROCSettings1.CHARTROCID = template.ROCSettings1.m_iGUIID = 15;
            template.ROCSettings2.CHARTROCID = template.ROCSettings2.m_iGUIID = 26;
            template.ROCSettings3.CHARTROCID = template.ROCSettings3.m_iGUIID = 41;
            template.ROCSettings4.CHARTROCID = template.ROCSettings4.m_iGUIID = 53;
            template.ROCSettings5.CHARTROCID = template.ROCSettings5.m_iGUIID = 65;
            template.ROCSettings6.CHARTROCID = template.ROCSettings6.m_iGUIID = 77;
            template.ROCSettings7.CHARTROCID = template.ROCSettings7.m_iGUIID = 89;
            template.ROCSettings8.CHARTROCID = template.ROCSettings8.m_iGUIID = 101;
            // RSI slots 1 to 8 receive 10, 21, 36, 48, 60, 72, 84 and 96.
            template.RSISettings1.CHARTRSIID = template.RSISettings1.m_iGUIID = 10;
            template.RSISettings2.CHARTRSIID = template.RSISettings2.m_iGUIID = 21;
            template.RSISettings3.CHARTRSIID = template.RSISettings3.m_iGUIID = 36;
            template.RSISettings4.CHARTRSIID = template.RSISettings4.m_iGUIID = 48;
            template.RSISettings5.CHARTRSIID = template.RSISettings5.m_iGUIID = 60;
            template.RSISettings6.CHARTRSIID = template.RSISettings6.m_iGUIID = 72;
            template.RSISettings7.CHARTRSIID = template.RSISettings7.m_iGUIID = 84;
            template.RSISettings8.CHARTRSIID = template.RSISettings8.m_iGUIID = 96;
            // RVI breaks the step pattern in slots 1 and 2, taking 32 and 33 rather than the
            // number right after Heikin. Slots 3 to 8 take 46, 58, 70, 82, 94 and 106, the top of
            // each block.
            template.RVISettings1.CHARTRVIID = template.RVISettings1.m_iGUIID = 32;
            template.RVISettings2.CHARTRVIID = template.RVISettings2.m_iGUIID = 33;
            template.RVISettings3.CHARTRVIID = template.RVISettings3.m_iGUIID = 46;
            template.RVISettings4.CHARTRVIID = template.RVISettings4.m_iGUIID = 58;
            template.RVISettings5.CHARTRVIID = template.RVISettings5.m_iGUIID = 70;
            template.RVISettings6.CHARTRVIID = template.RVISettings6.m_iGUIID = 82;
            template.RVISettings7.CHARTRVIID = template.RVISettings7.m_iGUIID = 94;
            template.RVISettings8.CHARTRVIID = template.RVISettings8.m_iGUIID = 106;
            // Stochatics holds the lowest number in each slot, from 9, 20, 35 and 47 through 59,
            // 71, 83 and 95, and pairs with CHARTTOCHASTICID.
            template.StochaticsSettings1.CHARTTOCHASTICID = template.StochaticsSettings1.m_iGUIID = 9;
            template.StochaticsSettings2.CHARTTOCHASTICID = template.StochaticsSettings2.m_iGUIID = 20;
            template.StochaticsSettings3.CHARTTOCHASTICID = template.StochaticsSettings3.m_iGUIID = 35;
            template.StochaticsSettings4.CHARTTOCHASTICID = template.StochaticsSettings4.m_iGUIID = 47;
            template.StochaticsSettings5.CHARTTOCHASTICID = template.StochaticsSettings5.m_iGUIID = 59;
            template.StochaticsSettings6.CHARTTOCHASTICID = template.StochaticsSettings6.m_iGUIID = 71;
            template.StochaticsSettings7.CHARTTOCHASTICID = template.StochaticsSettings7.m_iGUIID = 83;
            template.StochaticsSettings8.CHARTTOCHASTICID = template.StochaticsSettings8.m_iGUIID = 95;
            // Ultimate slots 1 to 8 receive 18, 29, 44, 56, 68, 80, 92 and 104.
            template.UltimateSettings1.CHARTULTIMATEOSCILLATORID = template.UltimateSettings1.m_iGUIID = 18;
            template.UltimateSettings2.CHARTULTIMATEOSCILLATORID = template.UltimateSettings2.m_iGUIID = 29;
            template.UltimateSettings3.CHARTULTIMATEOSCILLATORID = template.UltimateSettings3.m_iGUIID = 44;
            template.UltimateSettings4.CHARTULTIMATEOSCILLATORID = template.UltimateSettings4.m_iGUIID = 56;
            template.UltimateSettings5.CHARTULTIMATEOSCILLATORID = template.UltimateSettings5.m_iGUIID = 68;
            template.UltimateSettings6.CHARTULTIMATEOSCILLATORID = template.UltimateSettings6.m_iGUIID = 80;
            template.UltimateSettings7.CHARTULTIMATEOSCILLATORID = template.UltimateSettings7.m_iGUIID = 92;
            template.UltimateSettings8.CHARTULTIMATEOSCILLATORID = template.UltimateSettings8.m_iGUIID = 104;
            // William slots 1 to 8 receive 17, 28, 43, 55, 67, 79, 91 and 103.
            template.WilliamSettings1.CHARTWILLIAMID = template.WilliamSettings1.m_iGUIID = 17;
            template.WilliamSettings2.CHARTWILLIAMID = template.WilliamSettings2.m_iGUIID = 28;
            template.WilliamSettings3.CHARTWILLIAMID = template.WilliamSettings3.m_iGUIID = 43;
            template.WilliamSettings4.CHARTWILLIAMID = template.WilliamSettings4.m_iGUIID = 55;
            template.WilliamSettings5.CHARTWILLIAMID = template.WilliamSettings5.m_iGUIID = 67;
            template.WilliamSettings6.CHARTWILLIAMID = template.WilliamSettings6.m_iGUIID = 79;
            template.WilliamSettings7.CHARTWILLIAMID = template.WilliamSettings7.m_iGUIID = 91;
            // Last assignment. 103 fits between MACD's 102 and Ultimate's 104, keeping slot 8's
            // block, 95 to 106, free of gaps.
            template.WilliamSettings8.CHARTWILLIAMID = template.WilliamSettings8.m_iGUIID = 103;
        }
    }
}
