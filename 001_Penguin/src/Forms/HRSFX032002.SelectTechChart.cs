/*
 * Swaps the settings editor shown in panel2 to match the chosen tree node, by comparing nodeName
 * against one js.bta value per node. The nodes fall into eight groups, indexes 0 to 7, each paired
 * with one of nodeGroupTechnical1 to nodeGroupTechnical8. Each group has a header branch that
 * hides button4 and empties panel2, plus twelve indicator branches that each show one editor
 * control. Every editor is filled from its cChartTemplateSetting slot only while its own flagn
 * latch is set. The same control is then re-added on later visits, so values entered in it survive
 * switching nodes. The state shared across branches is panel2, which holds one editor at a time,
 * plus the flagn latches and arrayObjSetting, which keeps every editor shown so far under its node
 * name.
 */
#pragma warning disable CS1591
#pragma warning disable CS0219
#pragma warning restore CS0219
#pragma warning restore CS1591
using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Dialogs;
using Penguin.Controls;
using System.Data.OleDb;


namespace Penguin.Forms
{
    public partial class HRSFX032002 : MasterDialog
    {
        #region TechChart
        /// <summary>
        /// Compares nodeName with string.Equals, which is ordinal and case-sensitive, down the
        /// else-if chain. The first match wins and no later branch is tested. A null nodeName
        /// throws NullReferenceException at the first Equals. A name that matches no branch changes
        /// nothing: panel2, button4, the latches and arrayObjSetting stay as they were. Every
        /// matched branch first takes the current control out of panel2, so the method assumes
        /// panel2 holds at most one editor.
        /// </summary>
        private void SelectTechChart(string nodeName)
        {

            // Header of group index 0. Header branches show no editor: they hide button4, leave
            // panel2 empty and only pass the group index to SetControlStatusForTechChart.
            if (nodeName.Equals(js.bta(265378)))
            {
                // Only header branches touch button4, and none of the branches in this method
                // shows it again. After an indicator node is chosen, button4 is left in whatever
                // state other code put it.
                button4.Hide();
                if (panel2.Controls.Count > 0)
                {
                    // RemoveAt detaches the control from panel2 without disposing it, so the
                    // editor object lives on in its field. Re-selecting that node later re-adds
                    // the same instance, still holding the user's edits. If panel2 held more than
                    // one control, only the one at index 0 would go.
                    panel2.Controls.RemoveAt(0);
                }


                // Group index 0 lines up with nodeGroupTechnical1 and with the template slots
                // ending in 1 used below. Every call in this method passes false as the second
                // argument.
                SetControlStatusForTechChart(0, false);


            }
            else if (nodeName.Equals(js.bta(263019)))
            {
                // Header of group index 1, handled the same way as group 0's header.
                button4.Hide();
                if (panel2.Controls.Count > 0)
                {
                    // Emptying panel2 here means that selecting a header after an indicator
                    // removes that indicator's editor from view. Its field, its latch and its
                    // arrayObjSetting entry are kept.
                    panel2.Controls.RemoveAt(0);
                }


                // Group index 1 lines up with nodeGroupTechnical2 and the slots ending in 2.
                // Example: the Stochastic branch for this group loads StochaticsSettings2 and
                // reads nodeGroupTechnical2.
                SetControlStatusForTechChart(1, false);


            }
            else if (nodeName.Equals(js.bta(262984)))
            {
                // Every indicator branch follows the same recipe. It detaches the old editor,
                // places this one at the panel's top-left and loads the template on first use.
                // Then it passes the group index on, copies the group's checked state into the
                // editor, shows the editor and registers it in arrayObjSetting. Indicator branches
                // leave button4 alone.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }

                // Location is set before the Add, so the editor appears at the top-left corner of
                // panel2 rather than at whatever position it last had.
                chartStochastic.Location = new System.Drawing.Point(0, 0);

                // flagnStochastic works as a one-shot latch. While it is true, the editor is
                // filled from StochaticsSettings1 and the latch is cleared. Later visits skip the
                // load, so the template never overwrites what the user typed, unless other code
                // sets the latch again.
                if (flagnStochastic)
                {
                    chartStochastic.loadDataFromObject(cChartTemplateSetting.StochaticsSettings1);
                    // Clearing the latch right after the load is what limits the template read to
                    // once per editor. Without this line, every visit would reset the editor to
                    // the template values.
                    flagnStochastic = false;
                }
                // This runs after the template load and before the visibility assignment. The same
                // index 0 is used by group 0's header branch, so the header and this editor hand
                // the same group to SetControlStatusForTechChart.
                SetControlStatusForTechChart(0, false);

                // SelectedItem is read without a null check, so nodeGroupTechnical1 must have a
                // selected item whenever this node is chosen. Otherwise a NullReferenceException
                // is thrown after panel2 has already been emptied. The assignment comes after the
                // template load, so the last value written to VisibleChartStochastic is the item's
                // Checked state.
                chartStochastic.VisibleChartStochastic = nodeGroupTechnical1.SelectedItem.Checked;
                // Adding last means the editor enters panel2 only once it is positioned, loaded
                // and has its visibility flag set.
                panel2.Controls.Add(chartStochastic);
                // The node's own js.bta value doubles as the key. The ContainsKey guard makes each
                // key go in only once, so repeat visits neither add a second entry nor replace the
                // stored control.
                if (!arrayObjSetting.ContainsKey(js.bta(262984)))
                {
                    arrayObjSetting.Add(js.bta(262984), chartStochastic);

                }
            }
            else if (nodeName.Equals(js.bta(262944)))
            {

                // Group 1's Stochastic editor. Each per-group piece moves by one: the latch is
                // flagnStochastic2, the slot StochaticsSettings2, the index 1 and the checked
                // source nodeGroupTechnical2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartStochastic2.Location = new System.Drawing.Point(0, 0);

                // The latch is separate for each group, so loading group 0's Stochastic editor
                // does not clear this one. Each editor gets its own first-visit load.
                if (flagnStochastic2)
                {
                    chartStochastic2.loadDataFromObject(cChartTemplateSetting.StochaticsSettings2);
                    flagnStochastic2 = false;
                }
                SetControlStatusForTechChart(1, false);

                // nodeGroupTechnical2, not nodeGroupTechnical1, drives this editor's
                // VisibleChartStochastic, and it needs a selected item for the same reason as in
                // group 0.
                chartStochastic2.VisibleChartStochastic = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartStochastic2);

                // The same js.bta(262944) value that selected this branch is the key, so the
                // entries in arrayObjSetting line up one-to-one with node names.
                if (!arrayObjSetting.ContainsKey(js.bta(262944)))
                {
                    arrayObjSetting.Add(js.bta(262944), chartStochastic2);

                }
            }
            else if (nodeName.Equals(js.bta(262957)))
            {

                // RSI editor for group index 0. chartRelativeStrengthIndex is filled from
                // RSISettings1 only while flagnRSI is set.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRelativeStrengthIndex.Location = new System.Drawing.Point(0, 0);

                if (flagnRSI)
                {
                    chartRelativeStrengthIndex.loadDataFromObject(cChartTemplateSetting.RSISettings1);
                    // The latch is cleared inside the if, so a load that throws leaves flagnRSI
                    // true and the load is tried again on the next visit.
                    flagnRSI = false;
                }
                SetControlStatusForTechChart(0, false);
                // Checked from nodeGroupTechnical1's selected item becomes VisibleChartRSI every
                // time the node is chosen, not just on the first visit.
                chartRelativeStrengthIndex.VisibleChartRSI = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartRelativeStrengthIndex);

                if (!arrayObjSetting.ContainsKey(js.bta(262957)))
                {
                    // The stored reference is the field's current control, the same object that
                    // was just added to panel2.
                    arrayObjSetting.Add(js.bta(262957), chartRelativeStrengthIndex);

                }
            }
            else if (nodeName.Equals(js.bta(262930)))
            {

                // Group index 1 counterpart of the RSI branch: chartRelativeStrengthIndex2,
                // flagnRSI2, RSISettings2 and nodeGroupTechnical2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRelativeStrengthIndex2.Location = new System.Drawing.Point(0, 0);

                if (flagnRSI2)
                {
                    chartRelativeStrengthIndex2.loadDataFromObject(cChartTemplateSetting.RSISettings2);
                    flagnRSI2 = false;
                }
                // Index 1 matches the group this editor's checked state is read from on the next
                // line.
                SetControlStatusForTechChart(1, false);
                chartRelativeStrengthIndex2.VisibleChartRSI = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartRelativeStrengthIndex2);

                if (!arrayObjSetting.ContainsKey(js.bta(262930)))
                {
                    arrayObjSetting.Add(js.bta(262930), chartRelativeStrengthIndex2);

                }
            }
            else if (nodeName.Equals(js.bta(262936)))
            {

                // Rate-of-deviation editor for group index 0, using slot RODSettings1 and latch
                // flagnRateOfDeviation.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRateOfDeviation.Location = new System.Drawing.Point(0, 0);

                if (flagnRateOfDeviation)
                {
                    chartRateOfDeviation.loadDataFromObject(cChartTemplateSetting.RODSettings1);
                    flagnRateOfDeviation = false;
                }
                SetControlStatusForTechChart(0, false);
                // The property set here is VisibleChartRateOfDeviation; each indicator type has
                // its own visibility property name.
                chartRateOfDeviation.VisibleChartRateOfDeviation = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartRateOfDeviation);

                // Registration happens after the Add, so arrayObjSetting only gets editors that
                // were actually placed in panel2 at least once.
                if (!arrayObjSetting.ContainsKey(js.bta(262936)))
                {
                    arrayObjSetting.Add(js.bta(262936), chartRateOfDeviation);

                }

            }
            else if (nodeName.Equals(js.bta(262921)))
            {

                // Group 1 rate-of-deviation editor: chartRateOfDeviation2 with RODSettings2 and
                // flagnRateOfDeviation2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRateOfDeviation2.Location = new System.Drawing.Point(0, 0);

                if (flagnRateOfDeviation2)
                {
                    chartRateOfDeviation2.loadDataFromObject(cChartTemplateSetting.RODSettings2);
                    flagnRateOfDeviation2 = false;
                }
                SetControlStatusForTechChart(1, false);
                // Mirrors nodeGroupTechnical2's selected item into this editor on every visit.
                chartRateOfDeviation2.VisibleChartRateOfDeviation = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartRateOfDeviation2);


                if (!arrayObjSetting.ContainsKey(js.bta(262921)))
                {
                    arrayObjSetting.Add(js.bta(262921), chartRateOfDeviation2);

                }
            }
            else if (nodeName.Equals(js.bta(263163)))
            {

                // Psychological editor for group index 0. Its latch is flagnPsychologicalLine and
                // its template slot is PCISettings1, so the names don't share one stem.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartPsychological.Location = new System.Drawing.Point(0, 0);

                if (flagnPsychologicalLine)
                {
                    // Loaded only on the first visit while the latch is set, as with the other
                    // editors.
                    chartPsychological.loadDataFromObject(cChartTemplateSetting.PCISettings1);
                    flagnPsychologicalLine = false;
                }
                SetControlStatusForTechChart(0, false);
                // VisibleChartPsychological is taken from nodeGroupTechnical1, the same source as
                // every group-0 indicator.
                chartPsychological.VisibleChartPsychological = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartPsychological);

                if (!arrayObjSetting.ContainsKey(js.bta(263163)))
                {
                    arrayObjSetting.Add(js.bta(263163), chartPsychological);

                }
            }
            else if (nodeName.Equals(js.bta(263150)))
            {

                // Group 1 psychological editor, reading PCISettings2 under
                // flagnPsychologicalLine2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartPsychological2.Location = new System.Drawing.Point(0, 0);

                if (flagnPsychologicalLine2)
                {
                    chartPsychological2.loadDataFromObject(cChartTemplateSetting.PCISettings2);
                    flagnPsychologicalLine2 = false;
                }
                SetControlStatusForTechChart(1, false);
                // The checked state comes from nodeGroupTechnical2; a missing selection there
                // throws after panel2 is already empty.
                chartPsychological2.VisibleChartPsychological = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartPsychological2);

                if (!arrayObjSetting.ContainsKey(js.bta(263150)))
                {
                    arrayObjSetting.Add(js.bta(263150), chartPsychological2);

                }
            }
            else if (nodeName.Equals(js.bta(263106)))
            {

                // DMI editor for group index 0: chartDMI, DMISettings1, flagnDMI.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartDMI.Location = new System.Drawing.Point(0, 0);

                if (flagnDMI)
                {
                    chartDMI.loadDataFromObject(cChartTemplateSetting.DMISettings1);
                    flagnDMI = false;
                }
                // Group 0's index again, which places this editor with the group whose header
                // branch also passes 0.
                SetControlStatusForTechChart(0, false);
                chartDMI.VisibleChartDMI = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartDMI);

                if (!arrayObjSetting.ContainsKey(js.bta(263106)))
                {
                    // Guarded Add, so re-selecting the DMI node leaves exactly one entry for it.
                    arrayObjSetting.Add(js.bta(263106), chartDMI);

                }

            }
            else if (nodeName.Equals(js.bta(263111)))
            {

                // Group 1 DMI editor: chartDMI2, DMISettings2, flagnDMI2, index 1.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartDMI2.Location = new System.Drawing.Point(0, 0);

                if (flagnDMI2)
                {
                    chartDMI2.loadDataFromObject(cChartTemplateSetting.DMISettings2);
                    flagnDMI2 = false;
                }
                SetControlStatusForTechChart(1, false);
                // VisibleChartDMI follows nodeGroupTechnical2's selected item.
                chartDMI2.VisibleChartDMI = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartDMI2);

                if (!arrayObjSetting.ContainsKey(js.bta(263111)))
                {
                    arrayObjSetting.Add(js.bta(263111), chartDMI2);

                }

            }
            else if (nodeName.Equals(js.bta(262292)))
            {

                // RCI editor for group index 0, loaded from RCISettings1 under flagnRCI.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRCI.Location = new System.Drawing.Point(0, 0);

                if (flagnRCI)
                {
                    chartRCI.loadDataFromObject(cChartTemplateSetting.RCISettings1);
                    flagnRCI = false;
                }
                SetControlStatusForTechChart(0, false);
                // RCI editors expose their visibility as VisibleChartRankCorrelationIndex rather
                // than a name built from the acronym.
                chartRCI.VisibleChartRankCorrelationIndex = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartRCI);

                if (!arrayObjSetting.ContainsKey(js.bta(262292)))
                {
                    arrayObjSetting.Add(js.bta(262292), chartRCI);

                }

            }
            else if (nodeName.Equals(js.bta(262303)))
            {

                // Group 1 RCI editor: chartRCI2, RCISettings2, flagnRCI2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRCI2.Location = new System.Drawing.Point(0, 0);

                if (flagnRCI2)
                {
                    chartRCI2.loadDataFromObject(cChartTemplateSetting.RCISettings2);
                    flagnRCI2 = false;
                }
                SetControlStatusForTechChart(1, false);
                // Driven by nodeGroupTechnical2, consistent with index 1 passed just above.
                chartRCI2.VisibleChartRankCorrelationIndex = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartRCI2);

                if (!arrayObjSetting.ContainsKey(js.bta(262303)))
                {
                    arrayObjSetting.Add(js.bta(262303), chartRCI2);

                }

            }
            else if (nodeName.Equals(js.bta(263987)))
            {
                // ROC editor for group index 0: chartROC with ROCSettings1 and flagnROC.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartROC.Location = new System.Drawing.Point(0, 0);

                if (flagnROC)
                {
                    chartROC.loadDataFromObject(cChartTemplateSetting.ROCSettings1);
                    flagnROC = false;
                }
                SetControlStatusForTechChart(0, false);
                // VisibleChartROC is set after SetControlStatusForTechChart, in the same order
                // every indicator branch uses.
                chartROC.VisibleChartROC = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartROC);

                if (!arrayObjSetting.ContainsKey(js.bta(263987)))
                {
                    arrayObjSetting.Add(js.bta(263987), chartROC);

                }

            }
            else if (nodeName.Equals(js.bta(263947)))
            {

                // Group 1 ROC editor: chartROC2, ROCSettings2, flagnROC2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartROC2.Location = new System.Drawing.Point(0, 0);

                if (flagnROC2)
                {
                    chartROC2.loadDataFromObject(cChartTemplateSetting.ROCSettings2);
                    flagnROC2 = false;
                }
                SetControlStatusForTechChart(1, false);
                chartROC2.VisibleChartROC = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartROC2);

                // The key here is js.bta(263947), distinct from group 0's ROC key, so both ROC
                // editors can sit in arrayObjSetting at once.
                if (!arrayObjSetting.ContainsKey(js.bta(263947)))
                {
                    arrayObjSetting.Add(js.bta(263947), chartROC2);

                }

            }
            else if (nodeName.Equals(js.bta(263405)))
            {

                // MACD editor for group index 0: chartMACD, MACDSettings1, flagnMACD.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartMACD.Location = new System.Drawing.Point(0, 0);

                if (flagnMACD)
                {
                    // The template is read once into the editor; later changes in
                    // cChartTemplateSetting.MACDSettings1 don't reach it once flagnMACD is false.
                    chartMACD.loadDataFromObject(cChartTemplateSetting.MACDSettings1);
                    flagnMACD = false;
                }
                SetControlStatusForTechChart(0, false);
                chartMACD.VisibleChartMACD = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartMACD);

                if (!arrayObjSetting.ContainsKey(js.bta(263405)))
                {
                    arrayObjSetting.Add(js.bta(263405), chartMACD);

                }

            }
            else if (nodeName.Equals(js.bta(263346)))
            {

                // Group 1 MACD editor: chartMACD2, MACDSettings2, flagnMACD2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartMACD2.Location = new System.Drawing.Point(0, 0);

                if (flagnMACD2)
                {
                    chartMACD2.loadDataFromObject(cChartTemplateSetting.MACDSettings2);
                    flagnMACD2 = false;
                }
                SetControlStatusForTechChart(1, false);
                // nodeGroupTechnical2's selected item decides VisibleChartMACD each visit.
                chartMACD2.VisibleChartMACD = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartMACD2);

                if (!arrayObjSetting.ContainsKey(js.bta(263346)))
                {
                    arrayObjSetting.Add(js.bta(263346), chartMACD2);

                }

            }


            else if (nodeName.Equals(js.bta(277360)))
            {

                // Williams editor for group index 0. The control is chartWilliam, the latch
                // flagnWilliams and the slot WilliamSettings1.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartWilliam.Location = new System.Drawing.Point(0, 0);

                if (flagnWilliams)
                {
                    chartWilliam.loadDataFromObject(cChartTemplateSetting.WilliamSettings1);
                    flagnWilliams = false;
                }
                SetControlStatusForTechChart(0, false);
                // Mirrors nodeGroupTechnical1's selected item into VisibleChartWilliam.
                chartWilliam.VisibleChartWilliam = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartWilliam);

                if (!arrayObjSetting.ContainsKey(js.bta(277360)))
                {
                    arrayObjSetting.Add(js.bta(277360), chartWilliam);

                }

            }
            else if (nodeName.Equals(js.bta(277350)))
            {

                // Group 1 Williams editor: chartWilliam2, WilliamSettings2, flagnWilliams2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartWilliam2.Location = new System.Drawing.Point(0, 0);

                if (flagnWilliams2)
                {
                    chartWilliam2.loadDataFromObject(cChartTemplateSetting.WilliamSettings2);
                    flagnWilliams2 = false;
                }
                SetControlStatusForTechChart(1, false);
                chartWilliam2.VisibleChartWilliam = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartWilliam2);

                // Guarded so the entry for js.bta(277350) is added once and then kept.
                if (!arrayObjSetting.ContainsKey(js.bta(277350)))
                {
                    arrayObjSetting.Add(js.bta(277350), chartWilliam2);

                }
            }
            else if (nodeName.Equals(js.bta(276522)))
            {

                // Ultimate oscillator editor for group index 0, using UltimateSettings1 and
                // flagnUltimateOscillator.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartUltimateOscillator.Location = new System.Drawing.Point(0, 0);

                if (flagnUltimateOscillator)
                {
                    chartUltimateOscillator.loadDataFromObject(cChartTemplateSetting.UltimateSettings1);
                    flagnUltimateOscillator = false;
                }
                SetControlStatusForTechChart(0, false);
                // VisibleChartUltimateOscillator tracks nodeGroupTechnical1's selected item.
                chartUltimateOscillator.VisibleChartUltimateOscillator = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartUltimateOscillator);

                if (!arrayObjSetting.ContainsKey(js.bta(276522)))
                {
                    arrayObjSetting.Add(js.bta(276522), chartUltimateOscillator);

                }
            }
            else if (nodeName.Equals(js.bta(278397)))
            {

                // Group 1 ultimate oscillator editor: chartUltimateOscillator2, UltimateSettings2,
                // flagnUltimateOscillator2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartUltimateOscillator2.Location = new System.Drawing.Point(0, 0);

                if (flagnUltimateOscillator2)
                {
                    chartUltimateOscillator2.loadDataFromObject(cChartTemplateSetting.UltimateSettings2);
                    flagnUltimateOscillator2 = false;
                }
                // Index 1, the same group whose header branch hides button4 and passes 1.
                SetControlStatusForTechChart(1, false);
                chartUltimateOscillator2.VisibleChartUltimateOscillator = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartUltimateOscillator2);

                if (!arrayObjSetting.ContainsKey(js.bta(278397)))
                {
                    arrayObjSetting.Add(js.bta(278397), chartUltimateOscillator2);

                }
            }
            else if (nodeName.Equals(js.bta(278354)))
            {

                // Heikin-Ashi editor for group index 0. Its slot is named HeikinTechSettings1,
                // while the latch is flagnHeikinAshi.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartHeikinAshi.Location = new System.Drawing.Point(0, 0);

                if (flagnHeikinAshi)
                {
                    chartHeikinAshi.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings1);
                    flagnHeikinAshi = false;
                }
                SetControlStatusForTechChart(0, false);
                // VisibleChartHeikinAshi is taken from nodeGroupTechnical1.
                chartHeikinAshi.VisibleChartHeikinAshi = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartHeikinAshi);

                if (!arrayObjSetting.ContainsKey(js.bta(278354)))
                {
                    arrayObjSetting.Add(js.bta(278354), chartHeikinAshi);

                }
            }
            else if (nodeName.Equals(js.bta(278366)))
            {

                // Group 1 Heikin-Ashi editor: chartHeikinAshi2, HeikinTechSettings2,
                // flagnHeikinAshi2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartHeikinAshi2.Location = new System.Drawing.Point(0, 0);

                if (flagnHeikinAshi2)
                {
                    chartHeikinAshi2.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings2);
                    flagnHeikinAshi2 = false;
                }
                SetControlStatusForTechChart(1, false);
                // nodeGroupTechnical2 supplies the checked state here.
                chartHeikinAshi2.VisibleChartHeikinAshi = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartHeikinAshi2);

                if (!arrayObjSetting.ContainsKey(js.bta(278366)))
                {
                    arrayObjSetting.Add(js.bta(278366), chartHeikinAshi2);

                }
            }
            else if (nodeName.Equals(js.bta(278347)))
            {

                // RVI editor for group index 0: chartRVI, RVISettings1, flagnRVI. This closes the
                // twelve indicator editors of groups 0 and 1.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRVI.Location = new System.Drawing.Point(0, 0);

                if (flagnRVI)
                {
                    chartRVI.loadDataFromObject(cChartTemplateSetting.RVISettings1);
                    flagnRVI = false;
                }
                SetControlStatusForTechChart(0, false);
                // VisibleChartRVI follows nodeGroupTechnical1's selected item.
                chartRVI.VisibleChartRVI = nodeGroupTechnical1.SelectedItem.Checked;
                panel2.Controls.Add(chartRVI);

                if (!arrayObjSetting.ContainsKey(js.bta(278347)))
                {
                    arrayObjSetting.Add(js.bta(278347), chartRVI);

                }
            }
            else if (nodeName.Equals(js.bta(278518)))
            {

                // Group 1 RVI editor: chartRVI2, RVISettings2, flagnRVI2.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRVI2.Location = new System.Drawing.Point(0, 0);

                if (flagnRVI2)
                {
                    chartRVI2.loadDataFromObject(cChartTemplateSetting.RVISettings2);
                    flagnRVI2 = false;
                }
                SetControlStatusForTechChart(1, false);
                // Read from nodeGroupTechnical2, which must have a selected item at this point.
                chartRVI2.VisibleChartRVI = nodeGroupTechnical2.SelectedItem.Checked;
                panel2.Controls.Add(chartRVI2);

                if (!arrayObjSetting.ContainsKey(js.bta(278518)))
                {
                    arrayObjSetting.Add(js.bta(278518), chartRVI2);

                }
            }
            else if (nodeName.Equals(js.bta(278207)))
            {
                // Header of group index 2. From here the same layout repeats for groups 2 and 3,
                // with nodeGroupTechnical3 and 4 and the slots ending in 3 and 4.
                button4.Hide();
                if (panel2.Controls.Count > 0)
                {
                    // Detaches whatever editor was shown, for example group 1's RVI editor,
                    // without touching its latch or stored entry.
                    panel2.Controls.RemoveAt(0);
                }


                // Group index 2 lines up with nodeGroupTechnical3. Example: the Stochastic branch
                // for this group uses flagnStochastic3 and StochaticsSettings3.
                SetControlStatusForTechChart(2, false);


            }
            else if (nodeName.Equals(js.bta(278189)))
            {
                // Header of group index 3, paired with nodeGroupTechnical4.
                button4.Hide();
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }


                // Index 3 for the group whose editors read nodeGroupTechnical4 and the slots
                // ending in 4.
                SetControlStatusForTechChart(3, false);


            }
            else if (nodeName.Equals(js.bta(278171)))
            {
                // Worked case: for the node js.bta(278171), the branch detaches the old editor and
                // places chartStochastic3 at (0,0). It loads StochaticsSettings3 if
                // flagnStochastic3 is set, then passes index 2. It copies nodeGroupTechnical3's
                // Checked state, adds the editor and registers it under that node's key.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }

                chartStochastic3.Location = new System.Drawing.Point(0, 0);

                if (flagnStochastic3)
                {
                    chartStochastic3.loadDataFromObject(cChartTemplateSetting.StochaticsSettings3);
                    flagnStochastic3 = false;
                }
                // Index 2 together with nodeGroupTechnical3 on the next line: the index is always
                // one less than the nodeGroupTechnical number.
                SetControlStatusForTechChart(2, false);

                chartStochastic3.VisibleChartStochastic = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartStochastic3);

                if (!arrayObjSetting.ContainsKey(js.bta(278171)))
                {
                    arrayObjSetting.Add(js.bta(278171), chartStochastic3);

                }
            }
            else if (nodeName.Equals(js.bta(278152)))
            {
                // Group 3 Stochastic editor: chartStochastic4, StochaticsSettings4,
                // flagnStochastic4, index 3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }

                chartStochastic4.Location = new System.Drawing.Point(0, 0);

                if (flagnStochastic4)
                {
                    chartStochastic4.loadDataFromObject(cChartTemplateSetting.StochaticsSettings4);
                    flagnStochastic4 = false;
                }
                SetControlStatusForTechChart(3, false);

                // nodeGroupTechnical4 drives VisibleChartStochastic for this editor.
                chartStochastic4.VisibleChartStochastic = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartStochastic4);

                if (!arrayObjSetting.ContainsKey(js.bta(278152)))
                {
                    arrayObjSetting.Add(js.bta(278152), chartStochastic4);

                }
            }
            else if (nodeName.Equals(js.bta(277877)))
            {

                // Group 2 RSI editor: chartRelativeStrengthIndex3, RSISettings3, flagnRSI3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRelativeStrengthIndex3.Location = new System.Drawing.Point(0, 0);

                if (flagnRSI3)
                {
                    chartRelativeStrengthIndex3.loadDataFromObject(cChartTemplateSetting.RSISettings3);
                    flagnRSI3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // Visibility comes from nodeGroupTechnical3's selected item on every visit.
                chartRelativeStrengthIndex3.VisibleChartRSI = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartRelativeStrengthIndex3);

                if (!arrayObjSetting.ContainsKey(js.bta(277877)))
                {
                    arrayObjSetting.Add(js.bta(277877), chartRelativeStrengthIndex3);

                }
            }
            else if (nodeName.Equals(js.bta(277846)))
            {

                // Group 3 RSI editor: chartRelativeStrengthIndex4, RSISettings4, flagnRSI4.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRelativeStrengthIndex4.Location = new System.Drawing.Point(0, 0);

                if (flagnRSI4)
                {
                    chartRelativeStrengthIndex4.loadDataFromObject(cChartTemplateSetting.RSISettings4);
                    flagnRSI4 = false;
                }
                SetControlStatusForTechChart(3, false);
                chartRelativeStrengthIndex4.VisibleChartRSI = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartRelativeStrengthIndex4);

                // Registered once under js.bta(277846); a later visit finds the key and skips the
                // Add.
                if (!arrayObjSetting.ContainsKey(js.bta(277846)))
                {
                    arrayObjSetting.Add(js.bta(277846), chartRelativeStrengthIndex4);

                }
            }
            else if (nodeName.Equals(js.bta(277796)))
            {

                // Group 2 rate-of-deviation editor: chartRateOfDeviation3, RODSettings3,
                // flagnRateOfDeviation3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRateOfDeviation3.Location = new System.Drawing.Point(0, 0);

                if (flagnRateOfDeviation3)
                {
                    chartRateOfDeviation3.loadDataFromObject(cChartTemplateSetting.RODSettings3);
                    flagnRateOfDeviation3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // Checked state from nodeGroupTechnical3.
                chartRateOfDeviation3.VisibleChartRateOfDeviation = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartRateOfDeviation3);

                if (!arrayObjSetting.ContainsKey(js.bta(277796)))
                {
                    arrayObjSetting.Add(js.bta(277796), chartRateOfDeviation3);

                }

            }
            else if (nodeName.Equals(js.bta(278013)))
            {

                // Group 3 rate-of-deviation editor: chartRateOfDeviation4, RODSettings4,
                // flagnRateOfDeviation4.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRateOfDeviation4.Location = new System.Drawing.Point(0, 0);

                if (flagnRateOfDeviation4)
                {
                    chartRateOfDeviation4.loadDataFromObject(cChartTemplateSetting.RODSettings4);
                    flagnRateOfDeviation4 = false;
                }
                // Index 3 matches nodeGroupTechnical4 read on the next line.
                SetControlStatusForTechChart(3, false);
                chartRateOfDeviation4.VisibleChartRateOfDeviation = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartRateOfDeviation4);


                if (!arrayObjSetting.ContainsKey(js.bta(278013)))
                {
                    arrayObjSetting.Add(js.bta(278013), chartRateOfDeviation4);

                }
            }
            else if (nodeName.Equals(js.bta(277945)))
            {

                // Group 2 psychological editor: chartPsychological3, PCISettings3,
                // flagnPsychologicalLine3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartPsychological3.Location = new System.Drawing.Point(0, 0);

                if (flagnPsychologicalLine3)
                {
                    chartPsychological3.loadDataFromObject(cChartTemplateSetting.PCISettings3);
                    flagnPsychologicalLine3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // VisibleChartPsychological follows nodeGroupTechnical3.
                chartPsychological3.VisibleChartPsychological = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartPsychological3);

                if (!arrayObjSetting.ContainsKey(js.bta(277945)))
                {
                    arrayObjSetting.Add(js.bta(277945), chartPsychological3);

                }
            }
            else if (nodeName.Equals(js.bta(277629)))
            {

                // Group 3 psychological editor: chartPsychological4, PCISettings4,
                // flagnPsychologicalLine4.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartPsychological4.Location = new System.Drawing.Point(0, 0);

                if (flagnPsychologicalLine4)
                {
                    chartPsychological4.loadDataFromObject(cChartTemplateSetting.PCISettings4);
                    flagnPsychologicalLine4 = false;
                }
                SetControlStatusForTechChart(3, false);
                chartPsychological4.VisibleChartPsychological = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartPsychological4);

                // Keyed by js.bta(277629), the same value that selected this branch.
                if (!arrayObjSetting.ContainsKey(js.bta(277629)))
                {
                    arrayObjSetting.Add(js.bta(277629), chartPsychological4);

                }
            }
            else if (nodeName.Equals(js.bta(277555)))
            {

                // Group 2 DMI editor: chartDMI3, DMISettings3, flagnDMI3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartDMI3.Location = new System.Drawing.Point(0, 0);

                if (flagnDMI3)
                {
                    chartDMI3.loadDataFromObject(cChartTemplateSetting.DMISettings3);
                    flagnDMI3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // nodeGroupTechnical3's selected item sets VisibleChartDMI.
                chartDMI3.VisibleChartDMI = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartDMI3);

                if (!arrayObjSetting.ContainsKey(js.bta(277555)))
                {
                    arrayObjSetting.Add(js.bta(277555), chartDMI3);

                }

            }
            else if (nodeName.Equals(js.bta(277561)))
            {

                // Group 3 DMI editor: chartDMI4, DMISettings4, flagnDMI4.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartDMI4.Location = new System.Drawing.Point(0, 0);

                if (flagnDMI4)
                {
                    chartDMI4.loadDataFromObject(cChartTemplateSetting.DMISettings4);
                    flagnDMI4 = false;
                }
                // Index 3, shared by every group-3 branch including its header.
                SetControlStatusForTechChart(3, false);
                chartDMI4.VisibleChartDMI = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartDMI4);

                if (!arrayObjSetting.ContainsKey(js.bta(277561)))
                {
                    arrayObjSetting.Add(js.bta(277561), chartDMI4);

                }

            }
            else if (nodeName.Equals(js.bta(277567)))
            {

                // Group 2 RCI editor: chartRCI3, RCISettings3, flagnRCI3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRCI3.Location = new System.Drawing.Point(0, 0);

                if (flagnRCI3)
                {
                    chartRCI3.loadDataFromObject(cChartTemplateSetting.RCISettings3);
                    flagnRCI3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // VisibleChartRankCorrelationIndex follows nodeGroupTechnical3.
                chartRCI3.VisibleChartRankCorrelationIndex = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartRCI3);

                if (!arrayObjSetting.ContainsKey(js.bta(277567)))
                {
                    arrayObjSetting.Add(js.bta(277567), chartRCI3);

                }

            }
            else if (nodeName.Equals(js.bta(277541)))
            {

                // Group 3 RCI editor: chartRCI4, RCISettings4, flagnRCI4.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRCI4.Location = new System.Drawing.Point(0, 0);

                if (flagnRCI4)
                {
                    chartRCI4.loadDataFromObject(cChartTemplateSetting.RCISettings4);
                    flagnRCI4 = false;
                }
                SetControlStatusForTechChart(3, false);
                // Checked state from nodeGroupTechnical4.
                chartRCI4.VisibleChartRankCorrelationIndex = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartRCI4);

                if (!arrayObjSetting.ContainsKey(js.bta(277541)))
                {
                    arrayObjSetting.Add(js.bta(277541), chartRCI4);

                }

            }
            else if (nodeName.Equals(js.bta(277547)))
            {

                // Group 2 ROC editor: chartROC3, ROCSettings3, flagnROC3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartROC3.Location = new System.Drawing.Point(0, 0);

                if (flagnROC3)
                {
                    chartROC3.loadDataFromObject(cChartTemplateSetting.ROCSettings3);
                    flagnROC3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // nodeGroupTechnical3 must have a selected item, or this throws with panel2 left
                // empty.
                chartROC3.VisibleChartROC = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartROC3);

                if (!arrayObjSetting.ContainsKey(js.bta(277547)))
                {
                    arrayObjSetting.Add(js.bta(277547), chartROC3);

                }

            }
            else if (nodeName.Equals(js.bta(277521)))
            {

                // Group 3 ROC editor: chartROC4, ROCSettings4, flagnROC4.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartROC4.Location = new System.Drawing.Point(0, 0);

                if (flagnROC4)
                {
                    chartROC4.loadDataFromObject(cChartTemplateSetting.ROCSettings4);
                    flagnROC4 = false;
                }
                SetControlStatusForTechChart(3, false);
                chartROC4.VisibleChartROC = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartROC4);

                // One entry per node: the guard skips the Add once js.bta(277521) is present.
                if (!arrayObjSetting.ContainsKey(js.bta(277521)))
                {
                    arrayObjSetting.Add(js.bta(277521), chartROC4);

                }

            }
            else if (nodeName.Equals(js.bta(277527)))
            {

                // Group 2 MACD editor: chartMACD3, MACDSettings3, flagnMACD3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartMACD3.Location = new System.Drawing.Point(0, 0);

                if (flagnMACD3)
                {
                    chartMACD3.loadDataFromObject(cChartTemplateSetting.MACDSettings3);
                    flagnMACD3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // VisibleChartMACD follows nodeGroupTechnical3.
                chartMACD3.VisibleChartMACD = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartMACD3);

                if (!arrayObjSetting.ContainsKey(js.bta(277527)))
                {
                    arrayObjSetting.Add(js.bta(277527), chartMACD3);

                }

            }
            else if (nodeName.Equals(js.bta(277534)))
            {

                // Group 3 MACD editor: chartMACD4, MACDSettings4, flagnMACD4.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartMACD4.Location = new System.Drawing.Point(0, 0);

                if (flagnMACD4)
                {
                    chartMACD4.loadDataFromObject(cChartTemplateSetting.MACDSettings4);
                    flagnMACD4 = false;
                }
                // Index 3 with nodeGroupTechnical4 below.
                SetControlStatusForTechChart(3, false);
                chartMACD4.VisibleChartMACD = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartMACD4);

                if (!arrayObjSetting.ContainsKey(js.bta(277534)))
                {
                    arrayObjSetting.Add(js.bta(277534), chartMACD4);

                }

            }


            else if (nodeName.Equals(js.bta(277509)))
            {

                // Group 2 Williams editor: chartWilliam3, WilliamSettings3, flagnWilliams3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartWilliam3.Location = new System.Drawing.Point(0, 0);

                if (flagnWilliams3)
                {
                    chartWilliam3.loadDataFromObject(cChartTemplateSetting.WilliamSettings3);
                    flagnWilliams3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // VisibleChartWilliam follows nodeGroupTechnical3.
                chartWilliam3.VisibleChartWilliam = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartWilliam3);

                if (!arrayObjSetting.ContainsKey(js.bta(277509)))
                {
                    arrayObjSetting.Add(js.bta(277509), chartWilliam3);

                }

            }
            else if (nodeName.Equals(js.bta(277726)))
            {

                // Group 3 Williams editor: chartWilliam4, WilliamSettings4, flagnWilliams4.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartWilliam4.Location = new System.Drawing.Point(0, 0);

                if (flagnWilliams4)
                {
                    chartWilliam4.loadDataFromObject(cChartTemplateSetting.WilliamSettings4);
                    flagnWilliams4 = false;
                }
                SetControlStatusForTechChart(3, false);
                // Checked state from nodeGroupTechnical4.
                chartWilliam4.VisibleChartWilliam = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartWilliam4);

                if (!arrayObjSetting.ContainsKey(js.bta(277726)))
                {
                    arrayObjSetting.Add(js.bta(277726), chartWilliam4);

                }
            }
            else if (nodeName.Equals(js.bta(277666)))
            {

                // Group 2 ultimate oscillator editor: chartUltimateOscillator3, UltimateSettings3,
                // flagnUltimateOscillator3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartUltimateOscillator3.Location = new System.Drawing.Point(0, 0);

                if (flagnUltimateOscillator3)
                {
                    chartUltimateOscillator3.loadDataFromObject(cChartTemplateSetting.UltimateSettings3);
                    flagnUltimateOscillator3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // VisibleChartUltimateOscillator follows nodeGroupTechnical3.
                chartUltimateOscillator3.VisibleChartUltimateOscillator = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartUltimateOscillator3);

                if (!arrayObjSetting.ContainsKey(js.bta(277666)))
                {
                    arrayObjSetting.Add(js.bta(277666), chartUltimateOscillator3);

                }
            }
            else if (nodeName.Equals(js.bta(275240)))
            {

                // Group 3 ultimate oscillator editor: chartUltimateOscillator4, UltimateSettings4,
                // flagnUltimateOscillator4.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartUltimateOscillator4.Location = new System.Drawing.Point(0, 0);

                if (flagnUltimateOscillator4)
                {
                    chartUltimateOscillator4.loadDataFromObject(cChartTemplateSetting.UltimateSettings4);
                    flagnUltimateOscillator4 = false;
                }
                SetControlStatusForTechChart(3, false);
                chartUltimateOscillator4.VisibleChartUltimateOscillator = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartUltimateOscillator4);

                // Registered under js.bta(275240) the first time only.
                if (!arrayObjSetting.ContainsKey(js.bta(275240)))
                {
                    arrayObjSetting.Add(js.bta(275240), chartUltimateOscillator4);

                }
            }
            else if (nodeName.Equals(js.bta(275372)))
            {

                // Group 2 Heikin-Ashi editor: chartHeikinAshi3, HeikinTechSettings3,
                // flagnHeikinAshi3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartHeikinAshi3.Location = new System.Drawing.Point(0, 0);

                if (flagnHeikinAshi3)
                {
                    chartHeikinAshi3.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings3);
                    flagnHeikinAshi3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // VisibleChartHeikinAshi follows nodeGroupTechnical3.
                chartHeikinAshi3.VisibleChartHeikinAshi = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartHeikinAshi3);

                if (!arrayObjSetting.ContainsKey(js.bta(275372)))
                {
                    arrayObjSetting.Add(js.bta(275372), chartHeikinAshi3);

                }
            }
            else if (nodeName.Equals(js.bta(275012)))
            {

                // Group 3 Heikin-Ashi editor: chartHeikinAshi4, HeikinTechSettings4,
                // flagnHeikinAshi4.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartHeikinAshi4.Location = new System.Drawing.Point(0, 0);

                if (flagnHeikinAshi4)
                {
                    chartHeikinAshi4.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings4);
                    flagnHeikinAshi4 = false;
                }
                // Index 3 with nodeGroupTechnical4.
                SetControlStatusForTechChart(3, false);
                chartHeikinAshi4.VisibleChartHeikinAshi = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartHeikinAshi4);

                if (!arrayObjSetting.ContainsKey(js.bta(275012)))
                {
                    arrayObjSetting.Add(js.bta(275012), chartHeikinAshi4);

                }
            }
            else if (nodeName.Equals(js.bta(275073)))
            {

                // Group 2 RVI editor: chartRVI3, RVISettings3, flagnRVI3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRVI3.Location = new System.Drawing.Point(0, 0);

                if (flagnRVI3)
                {
                    chartRVI3.loadDataFromObject(cChartTemplateSetting.RVISettings3);
                    flagnRVI3 = false;
                }
                SetControlStatusForTechChart(2, false);
                // VisibleChartRVI follows nodeGroupTechnical3.
                chartRVI3.VisibleChartRVI = nodeGroupTechnical3.SelectedItem.Checked;
                panel2.Controls.Add(chartRVI3);

                if (!arrayObjSetting.ContainsKey(js.bta(275073)))
                {
                    arrayObjSetting.Add(js.bta(275073), chartRVI3);

                }
            }
            else if (nodeName.Equals(js.bta(276291)))
            {

                // Group 3 RVI editor: chartRVI4, RVISettings4, flagnRVI4. This ends the editors
                // for groups 2 and 3.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRVI4.Location = new System.Drawing.Point(0, 0);

                if (flagnRVI4)
                {
                    chartRVI4.loadDataFromObject(cChartTemplateSetting.RVISettings4);
                    flagnRVI4 = false;
                }
                SetControlStatusForTechChart(3, false);
                // Checked state from nodeGroupTechnical4.
                chartRVI4.VisibleChartRVI = nodeGroupTechnical4.SelectedItem.Checked;
                panel2.Controls.Add(chartRVI4);

                if (!arrayObjSetting.ContainsKey(js.bta(276291)))
                {
                    arrayObjSetting.Add(js.bta(276291), chartRVI4);

                }
            }
            else if (nodeName.Equals(js.bta(276266)))
            {
                // Header of group index 4. Groups 4 and 5 repeat the layout with
                // nodeGroupTechnical5 and 6 and the slots ending in 5 and 6.
                button4.Hide();
                if (panel2.Controls.Count > 0)
                {
                    // Removes the shown editor from view while its field keeps the instance for
                    // reuse.
                    panel2.Controls.RemoveAt(0);
                }


                // Group index 4 lines up with nodeGroupTechnical5 and the slots ending in 5.
                SetControlStatusForTechChart(4, false);


            }
            else if (nodeName.Equals(js.bta(276248)))
            {
                // Header of group index 5, paired with nodeGroupTechnical6.
                button4.Hide();
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }


                // Index 5 for the group reading nodeGroupTechnical6 and the slots ending in 6.
                SetControlStatusForTechChart(5, false);


            }
            else if (nodeName.Equals(js.bta(276230)))
            {
                // Group 4 Stochastic editor: chartStochastic5, StochaticsSettings5,
                // flagnStochastic5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }

                chartStochastic5.Location = new System.Drawing.Point(0, 0);

                if (flagnStochastic5)
                {
                    chartStochastic5.loadDataFromObject(cChartTemplateSetting.StochaticsSettings5);
                    flagnStochastic5 = false;
                }
                // Index 4, one less than the nodeGroupTechnical5 read below.
                SetControlStatusForTechChart(4, false);

                chartStochastic5.VisibleChartStochastic = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartStochastic5);

                if (!arrayObjSetting.ContainsKey(js.bta(276230)))
                {
                    arrayObjSetting.Add(js.bta(276230), chartStochastic5);

                }
            }
            else if (nodeName.Equals(js.bta(276430)))
            {
                // Group 5 Stochastic editor: chartStochastic6, StochaticsSettings6,
                // flagnStochastic6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }

                chartStochastic6.Location = new System.Drawing.Point(0, 0);

                if (flagnStochastic6)
                {
                    chartStochastic6.loadDataFromObject(cChartTemplateSetting.StochaticsSettings6);
                    flagnStochastic6 = false;
                }
                SetControlStatusForTechChart(5, false);

                // VisibleChartStochastic follows nodeGroupTechnical6.
                chartStochastic6.VisibleChartStochastic = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartStochastic6);

                if (!arrayObjSetting.ContainsKey(js.bta(276430)))
                {
                    arrayObjSetting.Add(js.bta(276430), chartStochastic6);

                }
            }
            else if (nodeName.Equals(js.bta(276411)))
            {

                // Group 4 RSI editor: chartRelativeStrengthIndex5, RSISettings5, flagnRSI5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRelativeStrengthIndex5.Location = new System.Drawing.Point(0, 0);

                if (flagnRSI5)
                {
                    chartRelativeStrengthIndex5.loadDataFromObject(cChartTemplateSetting.RSISettings5);
                    flagnRSI5 = false;
                }
                SetControlStatusForTechChart(4, false);
                // Checked state from nodeGroupTechnical5.
                chartRelativeStrengthIndex5.VisibleChartRSI = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartRelativeStrengthIndex5);

                if (!arrayObjSetting.ContainsKey(js.bta(276411)))
                {
                    arrayObjSetting.Add(js.bta(276411), chartRelativeStrengthIndex5);

                }
            }
            else if (nodeName.Equals(js.bta(276085)))
            {

                // Group 5 RSI editor: chartRelativeStrengthIndex6, RSISettings6, flagnRSI6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRelativeStrengthIndex6.Location = new System.Drawing.Point(0, 0);

                if (flagnRSI6)
                {
                    chartRelativeStrengthIndex6.loadDataFromObject(cChartTemplateSetting.RSISettings6);
                    flagnRSI6 = false;
                }
                SetControlStatusForTechChart(5, false);
                chartRelativeStrengthIndex6.VisibleChartRSI = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartRelativeStrengthIndex6);

                // Keyed by js.bta(276085), added only if absent.
                if (!arrayObjSetting.ContainsKey(js.bta(276085)))
                {
                    arrayObjSetting.Add(js.bta(276085), chartRelativeStrengthIndex6);

                }
            }
            else if (nodeName.Equals(js.bta(276017)))
            {

                // Group 4 rate-of-deviation editor: chartRateOfDeviation5, RODSettings5,
                // flagnRateOfDeviation5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRateOfDeviation5.Location = new System.Drawing.Point(0, 0);

                if (flagnRateOfDeviation5)
                {
                    chartRateOfDeviation5.loadDataFromObject(cChartTemplateSetting.RODSettings5);
                    flagnRateOfDeviation5 = false;
                }
                SetControlStatusForTechChart(4, false);
                // VisibleChartRateOfDeviation follows nodeGroupTechnical5.
                chartRateOfDeviation5.VisibleChartRateOfDeviation = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartRateOfDeviation5);

                if (!arrayObjSetting.ContainsKey(js.bta(276017)))
                {
                    arrayObjSetting.Add(js.bta(276017), chartRateOfDeviation5);

                }

            }
            else if (nodeName.Equals(js.bta(276003)))
            {

                // Group 5 rate-of-deviation editor: chartRateOfDeviation6, RODSettings6,
                // flagnRateOfDeviation6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRateOfDeviation6.Location = new System.Drawing.Point(0, 0);

                if (flagnRateOfDeviation6)
                {
                    chartRateOfDeviation6.loadDataFromObject(cChartTemplateSetting.RODSettings6);
                    flagnRateOfDeviation6 = false;
                }
                // Index 5 with nodeGroupTechnical6.
                SetControlStatusForTechChart(5, false);
                chartRateOfDeviation6.VisibleChartRateOfDeviation = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartRateOfDeviation6);


                if (!arrayObjSetting.ContainsKey(js.bta(276003)))
                {
                    arrayObjSetting.Add(js.bta(276003), chartRateOfDeviation6);

                }
            }
            else if (nodeName.Equals(js.bta(276200)))
            {

                // Group 4 psychological editor: chartPsychological5, PCISettings5,
                // flagnPsychologicalLine5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartPsychological5.Location = new System.Drawing.Point(0, 0);

                if (flagnPsychologicalLine5)
                {
                    chartPsychological5.loadDataFromObject(cChartTemplateSetting.PCISettings5);
                    flagnPsychologicalLine5 = false;
                }
                SetControlStatusForTechChart(4, false);
                // Checked state from nodeGroupTechnical5.
                chartPsychological5.VisibleChartPsychological = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartPsychological5);

                if (!arrayObjSetting.ContainsKey(js.bta(276200)))
                {
                    arrayObjSetting.Add(js.bta(276200), chartPsychological5);

                }
            }
            else if (nodeName.Equals(js.bta(276138)))
            {

                // Group 5 psychological editor: chartPsychological6, PCISettings6,
                // flagnPsychologicalLine6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartPsychological6.Location = new System.Drawing.Point(0, 0);

                if (flagnPsychologicalLine6)
                {
                    chartPsychological6.loadDataFromObject(cChartTemplateSetting.PCISettings6);
                    flagnPsychologicalLine6 = false;
                }
                SetControlStatusForTechChart(5, false);
                // VisibleChartPsychological follows nodeGroupTechnical6.
                chartPsychological6.VisibleChartPsychological = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartPsychological6);

                if (!arrayObjSetting.ContainsKey(js.bta(276138)))
                {
                    arrayObjSetting.Add(js.bta(276138), chartPsychological6);

                }
            }
            else if (nodeName.Equals(js.bta(275957)))
            {

                // Group 4 DMI editor: chartDMI5, DMISettings5, flagnDMI5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartDMI5.Location = new System.Drawing.Point(0, 0);

                if (flagnDMI5)
                {
                    chartDMI5.loadDataFromObject(cChartTemplateSetting.DMISettings5);
                    flagnDMI5 = false;
                }
                SetControlStatusForTechChart(4, false);
                // nodeGroupTechnical5 must have a selected item here.
                chartDMI5.VisibleChartDMI = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartDMI5);

                if (!arrayObjSetting.ContainsKey(js.bta(275957)))
                {
                    arrayObjSetting.Add(js.bta(275957), chartDMI5);

                }

            }
            else if (nodeName.Equals(js.bta(275897)))
            {

                // Group 5 DMI editor: chartDMI6, DMISettings6, flagnDMI6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartDMI6.Location = new System.Drawing.Point(0, 0);

                if (flagnDMI6)
                {
                    chartDMI6.loadDataFromObject(cChartTemplateSetting.DMISettings6);
                    flagnDMI6 = false;
                }
                SetControlStatusForTechChart(5, false);
                chartDMI6.VisibleChartDMI = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartDMI6);

                // Added once under js.bta(275897).
                if (!arrayObjSetting.ContainsKey(js.bta(275897)))
                {
                    arrayObjSetting.Add(js.bta(275897), chartDMI6);

                }

            }
            else if (nodeName.Equals(js.bta(275578)))
            {

                // Group 4 RCI editor: chartRCI5, RCISettings5, flagnRCI5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRCI5.Location = new System.Drawing.Point(0, 0);

                if (flagnRCI5)
                {
                    chartRCI5.loadDataFromObject(cChartTemplateSetting.RCISettings5);
                    flagnRCI5 = false;
                }
                SetControlStatusForTechChart(4, false);
                // VisibleChartRankCorrelationIndex follows nodeGroupTechnical5.
                chartRCI5.VisibleChartRankCorrelationIndex = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartRCI5);

                if (!arrayObjSetting.ContainsKey(js.bta(275578)))
                {
                    arrayObjSetting.Add(js.bta(275578), chartRCI5);

                }

            }
            else if (nodeName.Equals(js.bta(275479)))
            {

                // Group 5 RCI editor: chartRCI6, RCISettings6, flagnRCI6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRCI6.Location = new System.Drawing.Point(0, 0);

                if (flagnRCI6)
                {
                    chartRCI6.loadDataFromObject(cChartTemplateSetting.RCISettings6);
                    flagnRCI6 = false;
                }
                SetControlStatusForTechChart(5, false);
                // Checked state from nodeGroupTechnical6.
                chartRCI6.VisibleChartRankCorrelationIndex = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartRCI6);

                if (!arrayObjSetting.ContainsKey(js.bta(275479)))
                {
                    arrayObjSetting.Add(js.bta(275479), chartRCI6);

                }

            }
            else if (nodeName.Equals(js.bta(275591)))
            {

                // Group 4 ROC editor: chartROC5, ROCSettings5, flagnROC5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartROC5.Location = new System.Drawing.Point(0, 0);

                if (flagnROC5)
                {
                    chartROC5.loadDataFromObject(cChartTemplateSetting.ROCSettings5);
                    flagnROC5 = false;
                }
                // Index 4 with nodeGroupTechnical5.
                SetControlStatusForTechChart(4, false);
                chartROC5.VisibleChartROC = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartROC5);

                if (!arrayObjSetting.ContainsKey(js.bta(275591)))
                {
                    arrayObjSetting.Add(js.bta(275591), chartROC5);

                }

            }
            else if (nodeName.Equals(js.bta(273232)))
            {

                // Group 5 ROC editor: chartROC6, ROCSettings6, flagnROC6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartROC6.Location = new System.Drawing.Point(0, 0);

                if (flagnROC6)
                {
                    chartROC6.loadDataFromObject(cChartTemplateSetting.ROCSettings6);
                    flagnROC6 = false;
                }
                SetControlStatusForTechChart(5, false);
                // VisibleChartROC follows nodeGroupTechnical6.
                chartROC6.VisibleChartROC = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartROC6);

                if (!arrayObjSetting.ContainsKey(js.bta(273232)))
                {
                    arrayObjSetting.Add(js.bta(273232), chartROC6);

                }

            }
            else if (nodeName.Equals(js.bta(273238)))
            {

                // Group 4 MACD editor: chartMACD5, MACDSettings5, flagnMACD5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartMACD5.Location = new System.Drawing.Point(0, 0);

                if (flagnMACD5)
                {
                    chartMACD5.loadDataFromObject(cChartTemplateSetting.MACDSettings5);
                    flagnMACD5 = false;
                }
                SetControlStatusForTechChart(4, false);
                // Checked state from nodeGroupTechnical5.
                chartMACD5.VisibleChartMACD = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartMACD5);

                if (!arrayObjSetting.ContainsKey(js.bta(273238)))
                {
                    arrayObjSetting.Add(js.bta(273238), chartMACD5);

                }

            }
            else if (nodeName.Equals(js.bta(273201)))
            {

                // Group 5 MACD editor: chartMACD6, MACDSettings6, flagnMACD6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartMACD6.Location = new System.Drawing.Point(0, 0);

                if (flagnMACD6)
                {
                    chartMACD6.loadDataFromObject(cChartTemplateSetting.MACDSettings6);
                    flagnMACD6 = false;
                }
                SetControlStatusForTechChart(5, false);
                chartMACD6.VisibleChartMACD = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartMACD6);

                // Registered under js.bta(273201) on the first visit only.
                if (!arrayObjSetting.ContainsKey(js.bta(273201)))
                {
                    arrayObjSetting.Add(js.bta(273201), chartMACD6);

                }

            }
            else if (nodeName.Equals(js.bta(273165)))
            {

                // Group 4 Williams editor: chartWilliam5, WilliamSettings5, flagnWilliams5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartWilliam5.Location = new System.Drawing.Point(0, 0);

                if (flagnWilliams5)
                {
                    chartWilliam5.loadDataFromObject(cChartTemplateSetting.WilliamSettings5);
                    flagnWilliams5 = false;
                }
                SetControlStatusForTechChart(4, false);
                // VisibleChartWilliam follows nodeGroupTechnical5.
                chartWilliam5.VisibleChartWilliam = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartWilliam5);

                if (!arrayObjSetting.ContainsKey(js.bta(273165)))
                {
                    arrayObjSetting.Add(js.bta(273165), chartWilliam5);

                }

            }
            else if (nodeName.Equals(js.bta(272931)))
            {

                // Group 5 Williams editor: chartWilliam6, WilliamSettings6, flagnWilliams6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartWilliam6.Location = new System.Drawing.Point(0, 0);

                if (flagnWilliams6)
                {
                    chartWilliam6.loadDataFromObject(cChartTemplateSetting.WilliamSettings6);
                    flagnWilliams6 = false;
                }
                // Index 5 with nodeGroupTechnical6.
                SetControlStatusForTechChart(5, false);
                chartWilliam6.VisibleChartWilliam = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartWilliam6);

                if (!arrayObjSetting.ContainsKey(js.bta(272931)))
                {
                    arrayObjSetting.Add(js.bta(272931), chartWilliam6);

                }
            }
            else if (nodeName.Equals(js.bta(273088)))
            {

                // Group 4 ultimate oscillator editor: chartUltimateOscillator5, UltimateSettings5,
                // flagnUltimateOscillator5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartUltimateOscillator5.Location = new System.Drawing.Point(0, 0);

                if (flagnUltimateOscillator5)
                {
                    chartUltimateOscillator5.loadDataFromObject(cChartTemplateSetting.UltimateSettings5);
                    flagnUltimateOscillator5 = false;
                }
                SetControlStatusForTechChart(4, false);
                // Checked state from nodeGroupTechnical5.
                chartUltimateOscillator5.VisibleChartUltimateOscillator = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartUltimateOscillator5);

                if (!arrayObjSetting.ContainsKey(js.bta(273088)))
                {
                    arrayObjSetting.Add(js.bta(273088), chartUltimateOscillator5);

                }
            }
            else if (nodeName.Equals(js.bta(272885)))
            {

                // Group 5 ultimate oscillator editor: chartUltimateOscillator6, UltimateSettings6,
                // flagnUltimateOscillator6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartUltimateOscillator6.Location = new System.Drawing.Point(0, 0);

                if (flagnUltimateOscillator6)
                {
                    chartUltimateOscillator6.loadDataFromObject(cChartTemplateSetting.UltimateSettings6);
                    flagnUltimateOscillator6 = false;
                }
                SetControlStatusForTechChart(5, false);
                // VisibleChartUltimateOscillator follows nodeGroupTechnical6.
                chartUltimateOscillator6.VisibleChartUltimateOscillator = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartUltimateOscillator6);

                if (!arrayObjSetting.ContainsKey(js.bta(272885)))
                {
                    arrayObjSetting.Add(js.bta(272885), chartUltimateOscillator6);

                }
            }
            else if (nodeName.Equals(js.bta(272812)))
            {

                // Group 4 Heikin-Ashi editor: chartHeikinAshi5, HeikinTechSettings5,
                // flagnHeikinAshi5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartHeikinAshi5.Location = new System.Drawing.Point(0, 0);

                if (flagnHeikinAshi5)
                {
                    chartHeikinAshi5.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings5);
                    flagnHeikinAshi5 = false;
                }
                SetControlStatusForTechChart(4, false);
                // VisibleChartHeikinAshi follows nodeGroupTechnical5.
                chartHeikinAshi5.VisibleChartHeikinAshi = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartHeikinAshi5);

                if (!arrayObjSetting.ContainsKey(js.bta(272812)))
                {
                    arrayObjSetting.Add(js.bta(272812), chartHeikinAshi5);

                }
            }
            else if (nodeName.Equals(js.bta(272474)))
            {

                // Group 5 Heikin-Ashi editor: chartHeikinAshi6, HeikinTechSettings6,
                // flagnHeikinAshi6.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartHeikinAshi6.Location = new System.Drawing.Point(0, 0);

                if (flagnHeikinAshi6)
                {
                    chartHeikinAshi6.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings6);
                    flagnHeikinAshi6 = false;
                }
                SetControlStatusForTechChart(5, false);
                chartHeikinAshi6.VisibleChartHeikinAshi = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartHeikinAshi6);

                // Added once under js.bta(272474).
                if (!arrayObjSetting.ContainsKey(js.bta(272474)))
                {
                    arrayObjSetting.Add(js.bta(272474), chartHeikinAshi6);

                }
            }
            else if (nodeName.Equals(js.bta(272390)))
            {

                // Group 4 RVI editor: chartRVI5, RVISettings5, flagnRVI5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRVI5.Location = new System.Drawing.Point(0, 0);

                if (flagnRVI5)
                {
                    chartRVI5.loadDataFromObject(cChartTemplateSetting.RVISettings5);
                    flagnRVI5 = false;
                }
                SetControlStatusForTechChart(4, false);
                // Checked state from nodeGroupTechnical5.
                chartRVI5.VisibleChartRVI = nodeGroupTechnical5.SelectedItem.Checked;
                panel2.Controls.Add(chartRVI5);

                if (!arrayObjSetting.ContainsKey(js.bta(272390)))
                {
                    arrayObjSetting.Add(js.bta(272390), chartRVI5);

                }
            }
            else if (nodeName.Equals(js.bta(272581)))
            {

                // Group 5 RVI editor: chartRVI6, RVISettings6, flagnRVI6. This ends the editors
                // for groups 4 and 5.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRVI6.Location = new System.Drawing.Point(0, 0);

                if (flagnRVI6)
                {
                    chartRVI6.loadDataFromObject(cChartTemplateSetting.RVISettings6);
                    flagnRVI6 = false;
                }
                SetControlStatusForTechChart(5, false);
                // VisibleChartRVI follows nodeGroupTechnical6.
                chartRVI6.VisibleChartRVI = nodeGroupTechnical6.SelectedItem.Checked;
                panel2.Controls.Add(chartRVI6);

                if (!arrayObjSetting.ContainsKey(js.bta(272581)))
                {
                    arrayObjSetting.Add(js.bta(272581), chartRVI6);

                }
            }
            else if (nodeName.Equals(js.bta(272515)))
            {
                // Header of group index 6. The last two groups use nodeGroupTechnical7 and 8 and
                // the slots ending in 7 and 8.
                button4.Hide();
                if (panel2.Controls.Count > 0)
                {
                    // Clears the panel so this header shows no editor.
                    panel2.Controls.RemoveAt(0);
                }


                // Group index 6 lines up with nodeGroupTechnical7 and the slots ending in 7.
                SetControlStatusForTechChart(6, false);


            }
            else if (nodeName.Equals(js.bta(274281)))
            {
                // Header of group index 7, the highest index passed anywhere in this method.
                button4.Hide();
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }


                // Index 7 for the group reading nodeGroupTechnical8 and the slots ending in 8.
                SetControlStatusForTechChart(7, false);


            }
            else if (nodeName.Equals(js.bta(274226)))
            {
                // Group 6 Stochastic editor: chartStochastic7, StochaticsSettings7,
                // flagnStochastic7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }

                chartStochastic7.Location = new System.Drawing.Point(0, 0);

                if (flagnStochastic7)
                {
                    chartStochastic7.loadDataFromObject(cChartTemplateSetting.StochaticsSettings7);
                    flagnStochastic7 = false;
                }
                // Index 6 with nodeGroupTechnical7 read two lines below.
                SetControlStatusForTechChart(6, false);

                chartStochastic7.VisibleChartStochastic = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartStochastic7);

                if (!arrayObjSetting.ContainsKey(js.bta(274226)))
                {
                    arrayObjSetting.Add(js.bta(274226), chartStochastic7);

                }
            }
            else if (nodeName.Equals(js.bta(274405)))
            {
                // Group 7 Stochastic editor: chartStochastic8, StochaticsSettings8,
                // flagnStochastic8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }

                chartStochastic8.Location = new System.Drawing.Point(0, 0);

                if (flagnStochastic8)
                {
                    chartStochastic8.loadDataFromObject(cChartTemplateSetting.StochaticsSettings8);
                    flagnStochastic8 = false;
                }
                SetControlStatusForTechChart(7, false);

                // VisibleChartStochastic follows nodeGroupTechnical8.
                chartStochastic8.VisibleChartStochastic = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartStochastic8);

                if (!arrayObjSetting.ContainsKey(js.bta(274405)))
                {
                    arrayObjSetting.Add(js.bta(274405), chartStochastic8);

                }
            }
            else if (nodeName.Equals(js.bta(274377)))
            {

                // Group 6 RSI editor: chartRelativeStrengthIndex7, RSISettings7, flagnRSI7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRelativeStrengthIndex7.Location = new System.Drawing.Point(0, 0);

                if (flagnRSI7)
                {
                    chartRelativeStrengthIndex7.loadDataFromObject(cChartTemplateSetting.RSISettings7);
                    flagnRSI7 = false;
                }
                SetControlStatusForTechChart(6, false);
                // Checked state from nodeGroupTechnical7.
                chartRelativeStrengthIndex7.VisibleChartRSI = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartRelativeStrengthIndex7);

                if (!arrayObjSetting.ContainsKey(js.bta(274377)))
                {
                    arrayObjSetting.Add(js.bta(274377), chartRelativeStrengthIndex7);

                }
            }
            else if (nodeName.Equals(js.bta(274312)))
            {

                // Group 7 RSI editor: chartRelativeStrengthIndex8, RSISettings8, flagnRSI8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRelativeStrengthIndex8.Location = new System.Drawing.Point(0, 0);

                if (flagnRSI8)
                {
                    chartRelativeStrengthIndex8.loadDataFromObject(cChartTemplateSetting.RSISettings8);
                    flagnRSI8 = false;
                }
                SetControlStatusForTechChart(7, false);
                chartRelativeStrengthIndex8.VisibleChartRSI = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartRelativeStrengthIndex8);

                // Registered under js.bta(274312) only if not already present.
                if (!arrayObjSetting.ContainsKey(js.bta(274312)))
                {
                    arrayObjSetting.Add(js.bta(274312), chartRelativeStrengthIndex8);

                }
            }
            else if (nodeName.Equals(js.bta(274006)))
            {

                // Group 6 rate-of-deviation editor: chartRateOfDeviation7, RODSettings7,
                // flagnRateOfDeviation7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRateOfDeviation7.Location = new System.Drawing.Point(0, 0);

                if (flagnRateOfDeviation7)
                {
                    chartRateOfDeviation7.loadDataFromObject(cChartTemplateSetting.RODSettings7);
                    flagnRateOfDeviation7 = false;
                }
                SetControlStatusForTechChart(6, false);
                // VisibleChartRateOfDeviation follows nodeGroupTechnical7.
                chartRateOfDeviation7.VisibleChartRateOfDeviation = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartRateOfDeviation7);

                if (!arrayObjSetting.ContainsKey(js.bta(274006)))
                {
                    arrayObjSetting.Add(js.bta(274006), chartRateOfDeviation7);

                }

            }
            else if (nodeName.Equals(js.bta(273943)))
            {

                // Group 7 rate-of-deviation editor: chartRateOfDeviation8, RODSettings8,
                // flagnRateOfDeviation8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRateOfDeviation8.Location = new System.Drawing.Point(0, 0);

                if (flagnRateOfDeviation8)
                {
                    chartRateOfDeviation8.loadDataFromObject(cChartTemplateSetting.RODSettings8);
                    flagnRateOfDeviation8 = false;
                }
                // Index 7 with nodeGroupTechnical8.
                SetControlStatusForTechChart(7, false);
                chartRateOfDeviation8.VisibleChartRateOfDeviation = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartRateOfDeviation8);


                if (!arrayObjSetting.ContainsKey(js.bta(273943)))
                {
                    arrayObjSetting.Add(js.bta(273943), chartRateOfDeviation8);

                }
            }
            else if (nodeName.Equals(js.bta(274136)))
            {

                // Group 6 psychological editor: chartPsychological7, PCISettings7,
                // flagnPsychologicalLine7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartPsychological7.Location = new System.Drawing.Point(0, 0);

                if (flagnPsychologicalLine7)
                {
                    chartPsychological7.loadDataFromObject(cChartTemplateSetting.PCISettings7);
                    flagnPsychologicalLine7 = false;
                }
                SetControlStatusForTechChart(6, false);
                // Checked state from nodeGroupTechnical7.
                chartPsychological7.VisibleChartPsychological = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartPsychological7);

                if (!arrayObjSetting.ContainsKey(js.bta(274136)))
                {
                    arrayObjSetting.Add(js.bta(274136), chartPsychological7);

                }
            }
            else if (nodeName.Equals(js.bta(274054)))
            {

                // Group 7 psychological editor: chartPsychological8, PCISettings8,
                // flagnPsychologicalLine8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartPsychological8.Location = new System.Drawing.Point(0, 0);

                if (flagnPsychologicalLine8)
                {
                    chartPsychological8.loadDataFromObject(cChartTemplateSetting.PCISettings8);
                    flagnPsychologicalLine8 = false;
                }
                SetControlStatusForTechChart(7, false);
                // VisibleChartPsychological follows nodeGroupTechnical8.
                chartPsychological8.VisibleChartPsychological = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartPsychological8);

                if (!arrayObjSetting.ContainsKey(js.bta(274054)))
                {
                    arrayObjSetting.Add(js.bta(274054), chartPsychological8);

                }
            }
            else if (nodeName.Equals(js.bta(273911)))
            {

                // Group 6 DMI editor: chartDMI7, DMISettings7, flagnDMI7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartDMI7.Location = new System.Drawing.Point(0, 0);

                if (flagnDMI7)
                {
                    chartDMI7.loadDataFromObject(cChartTemplateSetting.DMISettings7);
                    flagnDMI7 = false;
                }
                SetControlStatusForTechChart(6, false);
                // nodeGroupTechnical7 must have a selected item here.
                chartDMI7.VisibleChartDMI = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartDMI7);

                if (!arrayObjSetting.ContainsKey(js.bta(273911)))
                {
                    arrayObjSetting.Add(js.bta(273911), chartDMI7);

                }

            }
            else if (nodeName.Equals(js.bta(273811)))
            {

                // Group 7 DMI editor: chartDMI8, DMISettings8, flagnDMI8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartDMI8.Location = new System.Drawing.Point(0, 0);

                if (flagnDMI8)
                {
                    chartDMI8.loadDataFromObject(cChartTemplateSetting.DMISettings8);
                    flagnDMI8 = false;
                }
                SetControlStatusForTechChart(7, false);
                chartDMI8.VisibleChartDMI = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartDMI8);

                // Added once under js.bta(273811).
                if (!arrayObjSetting.ContainsKey(js.bta(273811)))
                {
                    arrayObjSetting.Add(js.bta(273811), chartDMI8);

                }

            }
            else if (nodeName.Equals(js.bta(271190)))
            {

                // Group 6 RCI editor: chartRCI7, RCISettings7, flagnRCI7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRCI7.Location = new System.Drawing.Point(0, 0);

                if (flagnRCI7)
                {
                    chartRCI7.loadDataFromObject(cChartTemplateSetting.RCISettings7);
                    flagnRCI7 = false;
                }
                SetControlStatusForTechChart(6, false);
                // VisibleChartRankCorrelationIndex follows nodeGroupTechnical7.
                chartRCI7.VisibleChartRankCorrelationIndex = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartRCI7);

                if (!arrayObjSetting.ContainsKey(js.bta(271190)))
                {
                    arrayObjSetting.Add(js.bta(271190), chartRCI7);

                }

            }
            else if (nodeName.Equals(js.bta(271118)))
            {

                // Group 7 RCI editor: chartRCI8, RCISettings8, flagnRCI8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRCI8.Location = new System.Drawing.Point(0, 0);

                if (flagnRCI8)
                {
                    chartRCI8.loadDataFromObject(cChartTemplateSetting.RCISettings8);
                    flagnRCI8 = false;
                }
                SetControlStatusForTechChart(7, false);
                // Checked state from nodeGroupTechnical8.
                chartRCI8.VisibleChartRankCorrelationIndex = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartRCI8);

                if (!arrayObjSetting.ContainsKey(js.bta(271118)))
                {
                    arrayObjSetting.Add(js.bta(271118), chartRCI8);

                }

            }
            else if (nodeName.Equals(js.bta(270424)))
            {

                // Group 6 ROC editor: chartROC7, ROCSettings7, flagnROC7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartROC7.Location = new System.Drawing.Point(0, 0);

                if (flagnROC7)
                {
                    chartROC7.loadDataFromObject(cChartTemplateSetting.ROCSettings7);
                    flagnROC7 = false;
                }
                // Index 6 with nodeGroupTechnical7.
                SetControlStatusForTechChart(6, false);
                chartROC7.VisibleChartROC = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartROC7);

                if (!arrayObjSetting.ContainsKey(js.bta(270424)))
                {
                    arrayObjSetting.Add(js.bta(270424), chartROC7);

                }

            }
            else if (nodeName.Equals(js.bta(270381)))
            {

                // Group 7 ROC editor: chartROC8, ROCSettings8, flagnROC8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartROC8.Location = new System.Drawing.Point(0, 0);

                if (flagnROC8)
                {
                    chartROC8.loadDataFromObject(cChartTemplateSetting.ROCSettings8);
                    flagnROC8 = false;
                }
                SetControlStatusForTechChart(7, false);
                // VisibleChartROC follows nodeGroupTechnical8.
                chartROC8.VisibleChartROC = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartROC8);

                if (!arrayObjSetting.ContainsKey(js.bta(270381)))
                {
                    arrayObjSetting.Add(js.bta(270381), chartROC8);

                }

            }
            else if (nodeName.Equals(js.bta(270548)))
            {

                // Group 6 MACD editor: chartMACD7, MACDSettings7, flagnMACD7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartMACD7.Location = new System.Drawing.Point(0, 0);

                if (flagnMACD7)
                {
                    chartMACD7.loadDataFromObject(cChartTemplateSetting.MACDSettings7);
                    flagnMACD7 = false;
                }
                SetControlStatusForTechChart(6, false);
                // Checked state from nodeGroupTechnical7.
                chartMACD7.VisibleChartMACD = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartMACD7);

                if (!arrayObjSetting.ContainsKey(js.bta(270548)))
                {
                    arrayObjSetting.Add(js.bta(270548), chartMACD7);

                }

            }
            else if (nodeName.Equals(js.bta(270511)))
            {

                // Group 7 MACD editor: chartMACD8, MACDSettings8, flagnMACD8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartMACD8.Location = new System.Drawing.Point(0, 0);

                if (flagnMACD8)
                {
                    chartMACD8.loadDataFromObject(cChartTemplateSetting.MACDSettings8);
                    flagnMACD8 = false;
                }
                SetControlStatusForTechChart(7, false);
                chartMACD8.VisibleChartMACD = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartMACD8);

                // Keyed by js.bta(270511), added only on the first visit.
                if (!arrayObjSetting.ContainsKey(js.bta(270511)))
                {
                    arrayObjSetting.Add(js.bta(270511), chartMACD8);

                }

            }
            else if (nodeName.Equals(js.bta(272223)))
            {

                // Group 6 Williams editor: chartWilliam7, WilliamSettings7, flagnWilliams7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartWilliam7.Location = new System.Drawing.Point(0, 0);

                if (flagnWilliams7)
                {
                    chartWilliam7.loadDataFromObject(cChartTemplateSetting.WilliamSettings7);
                    flagnWilliams7 = false;
                }
                SetControlStatusForTechChart(6, false);
                // VisibleChartWilliam follows nodeGroupTechnical7.
                chartWilliam7.VisibleChartWilliam = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartWilliam7);

                if (!arrayObjSetting.ContainsKey(js.bta(272223)))
                {
                    arrayObjSetting.Add(js.bta(272223), chartWilliam7);

                }

            }
            else if (nodeName.Equals(js.bta(272383)))
            {

                // Group 7 Williams editor: chartWilliam8, WilliamSettings8, flagnWilliams8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartWilliam8.Location = new System.Drawing.Point(0, 0);

                if (flagnWilliams8)
                {
                    chartWilliam8.loadDataFromObject(cChartTemplateSetting.WilliamSettings8);
                    flagnWilliams8 = false;
                }
                // Index 7 with nodeGroupTechnical8.
                SetControlStatusForTechChart(7, false);
                chartWilliam8.VisibleChartWilliam = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartWilliam8);

                if (!arrayObjSetting.ContainsKey(js.bta(272383)))
                {
                    arrayObjSetting.Add(js.bta(272383), chartWilliam8);

                }
            }
            else if (nodeName.Equals(js.bta(271917)))
            {

                // Group 6 ultimate oscillator editor: chartUltimateOscillator7, UltimateSettings7,
                // flagnUltimateOscillator7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartUltimateOscillator7.Location = new System.Drawing.Point(0, 0);

                if (flagnUltimateOscillator7)
                {
                    chartUltimateOscillator7.loadDataFromObject(cChartTemplateSetting.UltimateSettings7);
                    flagnUltimateOscillator7 = false;
                }
                SetControlStatusForTechChart(6, false);
                // Checked state from nodeGroupTechnical7.
                chartUltimateOscillator7.VisibleChartUltimateOscillator = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartUltimateOscillator7);

                if (!arrayObjSetting.ContainsKey(js.bta(271917)))
                {
                    arrayObjSetting.Add(js.bta(271917), chartUltimateOscillator7);

                }
            }
            else if (nodeName.Equals(js.bta(272111)))
            {

                // Group 7 ultimate oscillator editor: chartUltimateOscillator8, UltimateSettings8,
                // flagnUltimateOscillator8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartUltimateOscillator8.Location = new System.Drawing.Point(0, 0);

                if (flagnUltimateOscillator8)
                {
                    chartUltimateOscillator8.loadDataFromObject(cChartTemplateSetting.UltimateSettings8);
                    flagnUltimateOscillator8 = false;
                }
                SetControlStatusForTechChart(7, false);
                // VisibleChartUltimateOscillator follows nodeGroupTechnical8.
                chartUltimateOscillator8.VisibleChartUltimateOscillator = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartUltimateOscillator8);

                if (!arrayObjSetting.ContainsKey(js.bta(272111)))
                {
                    arrayObjSetting.Add(js.bta(272111), chartUltimateOscillator8);

                }
            }
            else if (nodeName.Equals(js.bta(272012)))
            {

                // Group 6 Heikin-Ashi editor: chartHeikinAshi7, HeikinTechSettings7,
                // flagnHeikinAshi7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartHeikinAshi7.Location = new System.Drawing.Point(0, 0);

                if (flagnHeikinAshi7)
                {
                    chartHeikinAshi7.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings7);
                    flagnHeikinAshi7 = false;
                }
                SetControlStatusForTechChart(6, false);
                // VisibleChartHeikinAshi follows nodeGroupTechnical7.
                chartHeikinAshi7.VisibleChartHeikinAshi = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartHeikinAshi7);

                if (!arrayObjSetting.ContainsKey(js.bta(272012)))
                {
                    arrayObjSetting.Add(js.bta(272012), chartHeikinAshi7);

                }
            }
            else if (nodeName.Equals(js.bta(271656)))
            {

                // Group 7 Heikin-Ashi editor: chartHeikinAshi8, HeikinTechSettings8,
                // flagnHeikinAshi8.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartHeikinAshi8.Location = new System.Drawing.Point(0, 0);

                if (flagnHeikinAshi8)
                {
                    chartHeikinAshi8.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings8);
                    flagnHeikinAshi8 = false;
                }
                SetControlStatusForTechChart(7, false);
                chartHeikinAshi8.VisibleChartHeikinAshi = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartHeikinAshi8);

                // Added once under js.bta(271656).
                if (!arrayObjSetting.ContainsKey(js.bta(271656)))
                {
                    arrayObjSetting.Add(js.bta(271656), chartHeikinAshi8);

                }
            }
            else if (nodeName.Equals(js.bta(271641)))
            {

                // Group 6 RVI editor: chartRVI7, RVISettings7, flagnRVI7.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRVI7.Location = new System.Drawing.Point(0, 0);

                if (flagnRVI7)
                {
                    chartRVI7.loadDataFromObject(cChartTemplateSetting.RVISettings7);
                    flagnRVI7 = false;
                }
                SetControlStatusForTechChart(6, false);
                // Checked state from nodeGroupTechnical7.
                chartRVI7.VisibleChartRVI = nodeGroupTechnical7.SelectedItem.Checked;
                panel2.Controls.Add(chartRVI7);

                if (!arrayObjSetting.ContainsKey(js.bta(271641)))
                {
                    arrayObjSetting.Add(js.bta(271641), chartRVI7);

                }
            }
            else if (nodeName.Equals(js.bta(271781)))
            {

                // Last branch in the chain: group 7 RVI editor with chartRVI8, RVISettings8 and
                // flagnRVI8. A nodeName that matched none of the branches falls past here and
                // changes nothing.
                if (panel2.Controls.Count > 0)
                {
                    panel2.Controls.RemoveAt(0);
                }
                chartRVI8.Location = new System.Drawing.Point(0, 0);

                if (flagnRVI8)
                {
                    chartRVI8.loadDataFromObject(cChartTemplateSetting.RVISettings8);
                    flagnRVI8 = false;
                }
                // Index 7 with nodeGroupTechnical8, read on the next line.
                SetControlStatusForTechChart(7, false);
                chartRVI8.VisibleChartRVI = nodeGroupTechnical8.SelectedItem.Checked;
                panel2.Controls.Add(chartRVI8);

                if (!arrayObjSetting.ContainsKey(js.bta(271781)))
                {
                    // After this, arrayObjSetting can hold at most one entry per indicator node,
                    // up to ninety-six editors once every indicator node of all eight groups has
                    // been visited.
                    arrayObjSetting.Add(js.bta(271781), chartRVI8);

                }
            }
        }
        #endregion TechChart
    }
}
