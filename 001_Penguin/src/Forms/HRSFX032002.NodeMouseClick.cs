/*
 * Handles mouse clicks on the nodes of treeViewRadioBox1 and picks, from the clicked node's name,
 * which chart settings control panel2 shows. A group header empties the panel and hides button4.
 * An indicator node instead removes the control at index 0 of panel2, moves the chosen control to
 * the panel's top-left corner, loads it from cChartTemplateSetting while its flag is still set,
 * and adds it. Technical indicators fall into eight groups, each with its own control instances,
 * flags, settings slots and index for SetControlStatusForTechChart, and each takes its visibility
 * from the Checked state of its group node's SelectedItem. Standard indicators skip
 * SetControlStatusForTechChart and read visibility from a fixed child position of
 * nodeGroupStandard. Each control shown is recorded in arrayObjSetting under the clicked node's
 * name, once per name, and isCollapsing is cleared on every click except nodeAll.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Configuration.Install;
using System.Deployment;
using System.Media;
using System.IO.Compression;
using Penguin.Controls;

namespace Penguin.Forms
{
    public partial class HRSFX032002 : Penguin.Dialogs.MasterDialog
    {

        /// <summary>
        /// Dispatches on e.Node.Name through a chain of ordinal string comparisons, so only the
        /// first branch whose name matches does any work. There are four outcomes. nodeAll changes
        /// nothing. A root, standard or popular header, clicked while the tree has a selected node,
        /// clears the panel unless isCollapsing is set. A TreeNodeRadioButton node goes to the
        /// technical-indicator chain, and any other node goes to the standard-indicator chain. A
        /// name that matches no branch leaves panel2 as it was but still shows button4.
        /// </summary>
        private void treeViewRadioBox1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Runs before any name test, so this fixed line goes to standard output on every
            // click, nodeAll included.
            Console.WriteLine("just to test treeViewRadioBox1_NodeMouseClick");

            // A click on nodeAll skips the whole body, so panel2, button4 and isCollapsing all
            // keep their current state.
            if (!e.Node.Name.Equals("nodeAll"))
            {
                // A header takes this path only while the tree has a selected node. If
                // SelectedNode is null, a click on one of these three headers falls through to the
                // else branch, where neither chain has a matching name. The net effect is then
                // that isCollapsing is cleared and button4 is shown, with panel2 untouched.
                if (
                    (e.Node.Name.Equals("nodeGroupRoot") && treeViewRadioBox1.SelectedNode != null) ||
                    (e.Node.Name.Equals("nodeGroupStandard") && treeViewRadioBox1.SelectedNode != null) ||
                    (e.Node.Name.Equals("nodeGroupPopular") && treeViewRadioBox1.SelectedNode != null)
                    )
                {
                    /*
                     * The parent node and the root node
                     * */
                    if (!isCollapsing)
                    {
                        // This block is skipped while isCollapsing is true, so that click leaves
                        // the shown control and button4 as they were. ControlCollection.RemoveAt
                        // throws ArgumentOutOfRangeException for an index that does not exist, so
                        // the count test keeps an empty panel from raising it. The same guard
                        // comes before every RemoveAt below.
                        if (panel2.Controls.Count > 0)
                        {
                            // Only the control at index 0 is removed. Every branch below removes
                            // one control before adding one, so a panel that holds one settings
                            // control ends up empty here. Removing a control from the collection
                            // does not dispose it, so a chart field taken out here can be added
                            // back later with its contents.
                            panel2.Controls.RemoveAt(0);
                        }
                        // With panel2 emptied, button4 is hidden. The else branch shows it again
                        // on the next click that gets past this header test.
                        button4.Hide();
                    }

                    // Cleared whether or not the test above read it, so a true value holds back
                    // the clearing for at most this one header click.
                    isCollapsing = false;
                    // Returning here keeps header clicks out of both indicator chains below.
                    return;
                }
                else
                {

                    // Every click that reaches this point also drops isCollapsing, so a value set
                    // before this click does not carry over to a later header click.
                    isCollapsing = false;
                    // Shown before the name tests. The technical group header branches hide it
                    // again, so it ends up visible for indicator nodes and for names that match no
                    // branch.
                    button4.Show();
                    // The node's type chooses the chain. TreeNodeRadioButton nodes are compared
                    // only against the technical names below, and other nodes only against the
                    // standard names. A standard-indicator node of this type would therefore never
                    // reach its branch, and the technical group headers are matched here only when
                    // they are of this type.
                    if (e.Node is Penguin.Controls.TreeNodeRadioButton)
                    {
                        // Header of the first technical group. It hides button4, empties panel2
                        // and adds no control, so the panel stays empty until an indicator of the
                        // group is clicked.
                        if (e.Node.Name.Equals("nodeGroupTechnical1"))
                        {
                            button4.Hide();
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            // Group indexes start at 0, one below the number in the group field's
                            // name. nodeGroupTechnical1 and its indicator branches pass 0, and
                            // nodeGroupTechnical8 and its indicators pass 7.
                            SetControlStatusForTechChart(0, false);
                        }
                        else if (e.Node.Name.Equals("nodeGroupTechnical2"))
                        {
                            // Header of the second technical group. It takes the same steps as the
                            // first header, but with its own index.
                            button4.Hide();
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            // Index 1 is also the value every indicator branch of the second group
                            // passes, for example nodeNo22.
                            SetControlStatusForTechChart(1, false);
                        }
                        else if (e.Node.Name.Equals("nodeNo11"))
                        {
                            // Every technical indicator branch below follows this order: empty the
                            // panel, move the control to the origin, load it once, call
                            // SetControlStatusForTechChart with the group index, copy the group's
                            // checked state into the control, add it to panel2, and record it by
                            // node name. This branch is the first group's stochastic control.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            // Once the control is added it is a child of panel2, so (0, 0) puts it
                            // at the panel's top-left corner.
                            chartStochastic.Location = new Point(0, 0);
                            // The flag allows the load to happen once. On the first click with
                            // flagnStochastic true, chartStochastic is filled from
                            // StochaticsSettings1 and the flag drops to false. Later clicks skip
                            // loadDataFromObject and show whatever the control holds by then. The
                            // flag is cleared only after the load returns, so a load that throws
                            // leaves it true and the next click loads again.
                            if (flagnStochastic)
                            {
                                chartStochastic.loadDataFromObject(cChartTemplateSetting.StochaticsSettings1);
                                flagnStochastic = false;
                            }

                            // Index 0 belongs to the first technical group. This call comes after
                            // the possible load and before the visibility copy and the Add.
                            SetControlStatusForTechChart(0, false);
                            // Visibility comes from the Checked state of the item selected in
                            // nodeGroupTechnical1, not from e.Node. It therefore follows whichever
                            // radio item that group has selected when the node is clicked.
                            chartStochastic.VisibleChartStochastic = nodeGroupTechnical1.SelectedItem.Checked;

                            // Added only after the load and the visibility copy, so panel2
                            // receives the control already set up.
                            panel2.Controls.Add(chartStochastic);

                            // The first click registers chartStochastic under "nodeNo11". Later
                            // clicks find the key and leave that entry as it was, so the entry
                            // made on the first visit is the one kept.
                            if (!arrayObjSetting.ContainsKey("nodeNo11"))
                            {
                                arrayObjSetting.Add("nodeNo11", chartStochastic);
                            }

                        }

                        else if (e.Node.Name.Equals("nodeNo22"))
                        {
                            // The second group's counterpart of nodeNo11. It uses its own control,
                            // chartStochastic2, its own flag and the StochaticsSettings2 slot,
                            // with group index 1. The suffix 2 on the fields matches the group
                            // number, and the index is one below it.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartStochastic2.Location = new Point(0, 0);
                            // flagnStochastic2 is separate from flagnStochastic, so loading the
                            // first group's stochastic control leaves this flag set until nodeNo22
                            // itself is clicked.
                            if (flagnStochastic2)
                            {
                                chartStochastic2.loadDataFromObject(cChartTemplateSetting.StochaticsSettings2);
                                flagnStochastic2 = false;
                            }
                            // Index 1 here, against 0 in the first group's stochastic branch. The
                            // rest of the step order is the same.
                            SetControlStatusForTechChart(1, false);

                            // Reads nodeGroupTechnical2, the group whose index was just passed, so
                            // this control follows the second group's selection and not the
                            // first's.
                            chartStochastic2.VisibleChartStochastic = nodeGroupTechnical2.SelectedItem.Checked;

                            panel2.Controls.Add(chartStochastic2);

                            // The key is the node name, so "nodeNo22" and "nodeNo11" keep two
                            // different stochastic controls side by side in arrayObjSetting.
                            if (!arrayObjSetting.ContainsKey("nodeNo22"))
                            {
                                arrayObjSetting.Add("nodeNo22", chartStochastic2);
                            }

                        }
                        else if (e.Node.Name.Equals("nodeNoSubStochastic"))
                        {
                            // The first group's RSI branch. It uses chartRelativeStrengthIndex, is
                            // gated by flagnRSI and reads RSISettings1, the slot whose suffix
                            // matches the group number, with index 0.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRelativeStrengthIndex.Location = new Point(0, 0);
                            // Example: the first nodeNoSubStochastic click with flagnRSI true
                            // loads RSISettings1 and sets the flag to false. A second click goes
                            // straight to the index call, the visibility copy and the Add.
                            if (flagnRSI)
                            {
                                chartRelativeStrengthIndex.loadDataFromObject(cChartTemplateSetting.RSISettings1);
                                flagnRSI = false;
                            }
                            SetControlStatusForTechChart(0, false);

                            // VisibleChartRSI takes the check state of whatever item is currently
                            // selected in the first group.
                            chartRelativeStrengthIndex.VisibleChartRSI = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartRelativeStrengthIndex);

                            // The key is added on the first click. The check keeps a repeated
                            // click from calling Add with the same key again.
                            if (!arrayObjSetting.ContainsKey("nodeNoSubStochastic"))
                            {
                                arrayObjSetting.Add("nodeNoSubStochastic", chartRelativeStrengthIndex);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeNoSubStochastic2"))
                        {
                            // The second group's RSI branch. It uses chartRelativeStrengthIndex2,
                            // flagnRSI2 and RSISettings2, with index 1 passed below.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRelativeStrengthIndex2.Location = new Point(0, 0);
                            // flagnRSI2 gates the load for this control alone. Clicking the first
                            // group's RSI node does not clear it.
                            if (flagnRSI2)
                            {
                                chartRelativeStrengthIndex2.loadDataFromObject(cChartTemplateSetting.RSISettings2);
                                flagnRSI2 = false;
                            }
                            // Index 1 ties this call to the second technical group, the same value
                            // its header branch passes.
                            SetControlStatusForTechChart(1, false);

                            chartRelativeStrengthIndex2.VisibleChartRSI = nodeGroupTechnical2.SelectedItem.Checked;
                            panel2.Controls.Add(chartRelativeStrengthIndex2);

                            // chartRelativeStrengthIndex2 is recorded under its own node name, so
                            // it does not replace the first group's RSI entry.
                            if (!arrayObjSetting.ContainsKey("nodeNoSubStochastic2"))
                            {
                                arrayObjSetting.Add("nodeNoSubStochastic2", chartRelativeStrengthIndex2);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeRateOfDeviation"))
                        {
                            // The first group's rate-of-deviation branch. It uses
                            // chartRateOfDeviation, fills it from RODSettings1 on its first
                            // display, and passes index 0.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRateOfDeviation.Location = new Point(0, 0);
                            // Once flagnRateOfDeviation is false, repeated clicks skip
                            // loadDataFromObject. The template values are therefore applied at
                            // most once, until something sets the flag true again.
                            if (flagnRateOfDeviation)
                            {
                                chartRateOfDeviation.loadDataFromObject(cChartTemplateSetting.RODSettings1);
                                flagnRateOfDeviation = false;
                            }
                            SetControlStatusForTechChart(0, false);
                            // The first group's selected item decides VisibleChartRateOfDeviation
                            // before the control goes into panel2.
                            chartRateOfDeviation.VisibleChartRateOfDeviation = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartRateOfDeviation);
                            // The first click records "nodeRateOfDeviation". A second click finds
                            // the key and adds nothing.
                            if (!arrayObjSetting.ContainsKey("nodeRateOfDeviation"))
                            {
                                arrayObjSetting.Add("nodeRateOfDeviation", chartRateOfDeviation);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeSubStochastic2RateOfDeviation"))
                        {
                            // The second group's rate-of-deviation branch. Its node name does not
                            // follow its first-group partner's pattern, but the fields it uses
                            // carry the suffix 2 and it passes index 1.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRateOfDeviation2.Location = new Point(0, 0);
                            // flagnRateOfDeviation2 gates the load of RODSettings2 into
                            // chartRateOfDeviation2, and the flag is cleared as soon as that load
                            // returns.
                            if (flagnRateOfDeviation2)
                            {
                                chartRateOfDeviation2.loadDataFromObject(cChartTemplateSetting.RODSettings2);
                                flagnRateOfDeviation2 = false;
                            }
                            SetControlStatusForTechChart(1, false);
                            // Reads nodeGroupTechnical2, so this control follows the second
                            // group's selection.
                            chartRateOfDeviation2.VisibleChartRateOfDeviation = nodeGroupTechnical2.SelectedItem.Checked;
                            panel2.Controls.Add(chartRateOfDeviation2);
                            // Registered once, under the full node name as the key.
                            if (!arrayObjSetting.ContainsKey("nodeSubStochastic2RateOfDeviation"))
                            {
                                arrayObjSetting.Add("nodeSubStochastic2RateOfDeviation", chartRateOfDeviation2);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechInd4"))
                        {
                            // The first group's psychological branch. The pieces that belong
                            // together are chartPsychological, the flag flagnPsychologicalLine,
                            // the PCISettings1 slot and index 0. When editing, keep the same
                            // suffix across all of them.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartPsychological.Location = new Point(0, 0);
                            // On the first click PCISettings1 is loaded and flagnPsychologicalLine
                            // drops to false. Later clicks reuse the control as it stands.
                            if (flagnPsychologicalLine)
                            {
                                chartPsychological.loadDataFromObject(cChartTemplateSetting.PCISettings1);
                                flagnPsychologicalLine = false;
                            }
                            SetControlStatusForTechChart(0, false);
                            // The first group's selected item decides VisibleChartPsychological.
                            chartPsychological.VisibleChartPsychological = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartPsychological);
                            // "nodeTechInd4" is entered the first time this node is clicked, and
                            // the entry is kept after that.
                            if (!arrayObjSetting.ContainsKey("nodeTechInd4"))
                            {
                                arrayObjSetting.Add("nodeTechInd4", chartPsychological);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd40"))
                        {
                            // The second group's psychological branch. It uses
                            // chartPsychological2, flagnPsychologicalLine2, PCISettings2 and index
                            // 1.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartPsychological2.Location = new Point(0, 0);
                            if (flagnPsychologicalLine2)
                            {
                                chartPsychological2.loadDataFromObject(cChartTemplateSetting.PCISettings2);
                                flagnPsychologicalLine2 = false;
                            }
                            SetControlStatusForTechChart(1, false);
                            // Visibility comes from the second group's selected item, so the two
                            // psychological controls can hold different visibility values.
                            chartPsychological2.VisibleChartPsychological = nodeGroupTechnical2.SelectedItem.Checked;
                            panel2.Controls.Add(chartPsychological2);
                            // Stored once under "nodeTechInd40", next to the first group's
                            // "nodeTechInd4" entry.
                            if (!arrayObjSetting.ContainsKey("nodeTechInd40"))
                            {
                                arrayObjSetting.Add("nodeTechInd40", chartPsychological2);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd7"))
                        {
                            // The first group's DMI branch. chartDMI is loaded from DMISettings1
                            // the first time flagnDMI is found true, and index 0 is passed.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartDMI.Location = new Point(0, 0);
                            if (flagnDMI)
                            {
                                chartDMI.loadDataFromObject(cChartTemplateSetting.DMISettings1);
                                flagnDMI = false;
                            }
                            // Index 0 is passed after the possible load and before the control
                            // joins panel2.
                            SetControlStatusForTechChart(0, false);
                            chartDMI.VisibleChartDMI = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartDMI);
                            // The first registration under "nodeTechInd7" is the one
                            // arrayObjSetting keeps.
                            if (!arrayObjSetting.ContainsKey("nodeTechInd7"))
                            {
                                arrayObjSetting.Add("nodeTechInd7", chartDMI);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd70"))
                        {
                            // The second group's DMI branch. Every field here carries the suffix 2
                            // and the index is 1, and a field with suffix 1 would tie this node to
                            // the first group's DMI control.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartDMI2.Location = new Point(0, 0);
                            // DMISettings2 is applied only while flagnDMI2 is still true.
                            if (flagnDMI2)
                            {
                                chartDMI2.loadDataFromObject(cChartTemplateSetting.DMISettings2);
                                flagnDMI2 = false;
                            }
                            SetControlStatusForTechChart(1, false);
                            // chartDMI2 follows the item selected in nodeGroupTechnical2.
                            chartDMI2.VisibleChartDMI = nodeGroupTechnical2.SelectedItem.Checked;
                            panel2.Controls.Add(chartDMI2);
                            if (!arrayObjSetting.ContainsKey("nodeTechInd70"))
                            {
                                arrayObjSetting.Add("nodeTechInd70", chartDMI2);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeSubStochastic6"))
                        {
                            // The first group's RCI branch. The node name nodeSubStochastic6 is
                            // what selects chartRCI, RCISettings1 and index 0 here.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRCI.Location = new Point(0, 0);
                            // flagnRCI is cleared right after the load, so RCISettings1 is applied
                            // once and then left alone while the flag stays false.
                            if (flagnRCI)
                            {
                                chartRCI.loadDataFromObject(cChartTemplateSetting.RCISettings1);
                                flagnRCI = false;
                            }
                            SetControlStatusForTechChart(0, false);
                            // VisibleChartRankCorrelationIndex takes the first group's
                            // selected-item check state.
                            chartRCI.VisibleChartRankCorrelationIndex = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartRCI);
                            if (!arrayObjSetting.ContainsKey("nodeSubStochastic6"))
                            {
                                arrayObjSetting.Add("nodeSubStochastic6", chartRCI);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd12"))
                        {
                            // The second group's RCI branch. It uses chartRCI2, flagnRCI2,
                            // RCISettings2 and index 1.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRCI2.Location = new Point(0, 0);
                            // The first click with flagnRCI2 true copies RCISettings2 into
                            // chartRCI2. After that the block is skipped.
                            if (flagnRCI2)
                            {
                                chartRCI2.loadDataFromObject(cChartTemplateSetting.RCISettings2);
                                flagnRCI2 = false;
                            }
                            SetControlStatusForTechChart(1, false);
                            // Reads the check from nodeGroupTechnical2, which matches the index 1
                            // passed above.
                            chartRCI2.VisibleChartRankCorrelationIndex = nodeGroupTechnical2.SelectedItem.Checked;

                            panel2.Controls.Add(chartRCI2);

                            // Registered under "nodeTechInd12" the first time only.
                            if (!arrayObjSetting.ContainsKey("nodeTechInd12"))
                            {
                                arrayObjSetting.Add("nodeTechInd12", chartRCI2);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechInd2"))
                        {
                            // The first group's ROC branch. It uses chartROC with ROCSettings1 and
                            // index 0.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartROC.Location = new Point(0, 0);
                            // ROCSettings1 is loaded only on a click where flagnROC is still true.
                            if (flagnROC)
                            {
                                chartROC.loadDataFromObject(cChartTemplateSetting.ROCSettings1);
                                flagnROC = false;
                            }
                            SetControlStatusForTechChart(0, false);
                            // The first group's selected item sets VisibleChartROC before chartROC
                            // is added.
                            chartROC.VisibleChartROC = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartROC);
                            if (!arrayObjSetting.ContainsKey("nodeTechInd2"))
                            {
                                arrayObjSetting.Add("nodeTechInd2", chartROC);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd20"))
                        {
                            // The second group's ROC branch. It uses chartROC2, flagnROC2,
                            // ROCSettings2 and index 1.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartROC2.Location = new Point(0, 0);
                            // Gated by flagnROC2, so the first group's ROC flag does not affect
                            // this load.
                            if (flagnROC2)
                            {
                                chartROC2.loadDataFromObject(cChartTemplateSetting.ROCSettings2);
                                flagnROC2 = false;
                            }
                            SetControlStatusForTechChart(1, false);
                            // chartROC2 follows nodeGroupTechnical2's selection.
                            chartROC2.VisibleChartROC = nodeGroupTechnical2.SelectedItem.Checked;
                            panel2.Controls.Add(chartROC2);
                            // The key "nodeTechInd20" is separate from "nodeTechInd2", which the
                            // first group's ROC control uses.
                            if (!arrayObjSetting.ContainsKey("nodeTechInd20"))
                            {
                                arrayObjSetting.Add("nodeTechInd20", chartROC2);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechInd9"))
                        {
                            // The first group's MACD branch. chartMACD is filled once from
                            // MACDSettings1, and index 0 is passed.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartMACD.Location = new Point(0, 0);
                            // If flagnMACD is already false when the node is clicked, this block
                            // is skipped and chartMACD is added with its current contents.
                            if (flagnMACD)
                            {
                                chartMACD.loadDataFromObject(cChartTemplateSetting.MACDSettings1);
                                flagnMACD = false;
                            }
                            SetControlStatusForTechChart(0, false);
                            // The first group's selected item drives VisibleChartMACD.
                            chartMACD.VisibleChartMACD = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartMACD);
                            if (!arrayObjSetting.ContainsKey("nodeTechInd9"))
                            {
                                arrayObjSetting.Add("nodeTechInd9", chartMACD);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechInd90"))
                        {
                            // The second group's MACD branch. It uses chartMACD2, flagnMACD2,
                            // MACDSettings2 and index 1.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartMACD2.Location = new Point(0, 0);
                            // MACDSettings2 goes into chartMACD2 only while flagnMACD2 is true,
                            // and the flag is cleared right after.
                            if (flagnMACD2)
                            {
                                chartMACD2.loadDataFromObject(cChartTemplateSetting.MACDSettings2);
                                flagnMACD2 = false;
                            }
                            SetControlStatusForTechChart(1, false);
                            // chartMACD2 takes its visibility from nodeGroupTechnical2.
                            chartMACD2.VisibleChartMACD = nodeGroupTechnical2.SelectedItem.Checked;
                            panel2.Controls.Add(chartMACD2);
                            // The key "nodeTechInd90" is added on the first visit and kept after
                            // that.
                            if (!arrayObjSetting.ContainsKey("nodeTechInd90"))
                            {
                                arrayObjSetting.Add("nodeTechInd90", chartMACD2);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd10"))
                        {
                            // The first group's Williams branch. The control is chartWilliam and
                            // the flag flagnWilliams, with the WilliamSettings1 slot and index 0.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartWilliam.Location = new Point(0, 0);
                            // WilliamSettings1 is loaded once, and then the flag is cleared.
                            if (flagnWilliams)
                            {
                                chartWilliam.loadDataFromObject(cChartTemplateSetting.WilliamSettings1);
                                flagnWilliams = false;
                            }
                            SetControlStatusForTechChart(0, false);
                            // VisibleChartWilliam follows the first group's selection.
                            chartWilliam.VisibleChartWilliam = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartWilliam);
                            if (!arrayObjSetting.ContainsKey("nodeTechInd10"))
                            {
                                arrayObjSetting.Add("nodeTechInd10", chartWilliam);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd100"))
                        {
                            // The second group's Williams branch. It uses chartWilliam2 with
                            // flagnWilliams2, WilliamSettings2 and index 1.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartWilliam2.Location = new Point(0, 0);
                            // Skipped once flagnWilliams2 is false, so later clicks leave
                            // chartWilliam2's contents alone.
                            if (flagnWilliams2)
                            {
                                chartWilliam2.loadDataFromObject(cChartTemplateSetting.WilliamSettings2);
                                flagnWilliams2 = false;
                            }
                            SetControlStatusForTechChart(1, false);
                            // Reads the item selected in nodeGroupTechnical2.
                            chartWilliam2.VisibleChartWilliam = nodeGroupTechnical2.SelectedItem.Checked;
                            panel2.Controls.Add(chartWilliam2);
                            if (!arrayObjSetting.ContainsKey("nodeTechInd100"))
                            {
                                arrayObjSetting.Add("nodeTechInd100", chartWilliam2);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechInd15"))
                        {
                            // The first group's ultimate oscillator branch. It loads from
                            // UltimateSettings1 and passes index 0.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartUltimateOscillator.Location = new Point(0, 0);
                            // The flag check keeps UltimateSettings1 from being applied again on
                            // later clicks.
                            if (flagnUltimateOscillator)
                            {
                                chartUltimateOscillator.loadDataFromObject(cChartTemplateSetting.UltimateSettings1);
                                flagnUltimateOscillator = false;
                            }
                            SetControlStatusForTechChart(0, false);
                            // The first group's check state goes to
                            // VisibleChartUltimateOscillator.
                            chartUltimateOscillator.VisibleChartUltimateOscillator = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartUltimateOscillator);
                            if (!arrayObjSetting.ContainsKey("nodeTechInd15"))
                            {
                                arrayObjSetting.Add("nodeTechInd15", chartUltimateOscillator);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd150"))
                        {
                            // The second group's ultimate oscillator branch. It uses
                            // chartUltimateOscillator2, UltimateSettings2 and index 1.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartUltimateOscillator2.Location = new Point(0, 0);
                            // flagnUltimateOscillator2 is separate from the first group's flag, so
                            // each oscillator control is loaded on its own first click.
                            if (flagnUltimateOscillator2)
                            {
                                chartUltimateOscillator2.loadDataFromObject(cChartTemplateSetting.UltimateSettings2);
                                flagnUltimateOscillator2 = false;
                            }
                            SetControlStatusForTechChart(1, false);
                            // Follows nodeGroupTechnical2's selected item.
                            chartUltimateOscillator2.VisibleChartUltimateOscillator = nodeGroupTechnical2.SelectedItem.Checked;
                            panel2.Controls.Add(chartUltimateOscillator2);
                            if (!arrayObjSetting.ContainsKey("nodeTechInd150"))
                            {
                                arrayObjSetting.Add("nodeTechInd150", chartUltimateOscillator2);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechInd3"))
                        {
                            // The first group's Heikin-Ashi branch. Its settings slot is
                            // HeikinTechSettings1 and its index is 0.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartHeikinAshi.Location = new Point(0, 0);
                            // flagnHeikinAshi gates the single load of HeikinTechSettings1.
                            if (flagnHeikinAshi)
                            {
                                chartHeikinAshi.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings1);
                                flagnHeikinAshi = false;
                            }
                            SetControlStatusForTechChart(0, false);
                            // VisibleChartHeikinAshi takes the check state of the first group's
                            // selected item.
                            chartHeikinAshi.VisibleChartHeikinAshi = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartHeikinAshi);
                            if (!arrayObjSetting.ContainsKey("nodeTechInd3"))
                            {
                                arrayObjSetting.Add("nodeTechInd3", chartHeikinAshi);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd30"))
                        {
                            // The second group's Heikin-Ashi branch. It uses chartHeikinAshi2,
                            // HeikinTechSettings2 and index 1.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartHeikinAshi2.Location = new Point(0, 0);
                            // HeikinTechSettings2 is applied once, while flagnHeikinAshi2 is still
                            // true.
                            if (flagnHeikinAshi2)
                            {
                                chartHeikinAshi2.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings2);
                                flagnHeikinAshi2 = false;
                            }
                            SetControlStatusForTechChart(1, false);
                            // Follows nodeGroupTechnical2's selected item.
                            chartHeikinAshi2.VisibleChartHeikinAshi = nodeGroupTechnical2.SelectedItem.Checked;
                            panel2.Controls.Add(chartHeikinAshi2);
                            if (!arrayObjSetting.ContainsKey("nodeTechInd30"))
                            {
                                arrayObjSetting.Add("nodeTechInd30", chartHeikinAshi2);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd14"))
                        {
                            // The first group's RVI branch, the last first-group branch in this
                            // chain. It uses chartRVI, RVISettings1 and index 0.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRVI.Location = new Point(0, 0);
                            // RVISettings1 is loaded on the first click while flagnRVI is true.
                            if (flagnRVI)
                            {
                                chartRVI.loadDataFromObject(cChartTemplateSetting.RVISettings1);
                                flagnRVI = false;
                            }
                            SetControlStatusForTechChart(0, false);
                            // Visibility follows the item selected in nodeGroupTechnical1.
                            chartRVI.VisibleChartRVI = nodeGroupTechnical1.SelectedItem.Checked;
                            panel2.Controls.Add(chartRVI);
                            if (!arrayObjSetting.ContainsKey("nodeTechInd14"))
                            {
                                arrayObjSetting.Add("nodeTechInd14", chartRVI);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechInd140"))
                        {
                            // The second group's RVI branch. It uses chartRVI2, RVISettings2 and
                            // index 1.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRVI2.Location = new Point(0, 0);
                            // flagnRVI2 lets the load run once, and the flag is cleared after the
                            // load returns.
                            if (flagnRVI2)
                            {
                                chartRVI2.loadDataFromObject(cChartTemplateSetting.RVISettings2);
                                flagnRVI2 = false;
                            }
                            SetControlStatusForTechChart(1, false);
                            chartRVI2.VisibleChartRVI = nodeGroupTechnical2.SelectedItem.Checked;
                            panel2.Controls.Add(chartRVI2);
                            // "nodeTechInd140" is entered once and completes the second group's
                            // keys.
                            if (!arrayObjSetting.ContainsKey("nodeTechInd140"))
                            {
                                arrayObjSetting.Add("nodeTechInd140", chartRVI2);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeGroupTechnical3"))
                        {
                            // Header of the third technical group. Like the first two headers, it
                            // hides button4 and empties panel2 without adding a control.
                            button4.Hide();
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            // Index 2 for the third group, one below its number.
                            SetControlStatusForTechChart(2, false);
                        }
                        else if (e.Node.Name.Equals("nodeGroupTechnical4"))
                        {
                            // Header of the fourth technical group, handled the same way as the
                            // other headers.
                            button4.Hide();
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            // Index 3 for the fourth group. The fourth group's indicator branches
                            // pass the same value.
                            SetControlStatusForTechChart(3, false);
                        }

                        //////////////////////////////////////Technical chart 3/////////////////
                        else if (e.Node.Name.Equals("nodeTechnical31"))
                        {
                            // The third group's stochastic branch. It uses chartStochastic3 with
                            // StochaticsSettings3 and index 2, and takes visibility from
                            // nodeGroupTechnical3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartStochastic3.Location = new Point(0, 0);
                            // The first click with flagnStochastic3 true copies
                            // StochaticsSettings3 in. After that, clicks on this node only
                            // position, update and add the control.
                            if (flagnStochastic3)
                            {
                                chartStochastic3.loadDataFromObject(cChartTemplateSetting.StochaticsSettings3);
                                flagnStochastic3 = false;
                            }

                            SetControlStatusForTechChart(2, false);
                            // Taken from the third group's selected item, matching the index 2
                            // passed above.
                            chartStochastic3.VisibleChartStochastic = nodeGroupTechnical3.SelectedItem.Checked;

                            panel2.Controls.Add(chartStochastic3);

                            // The key is the node name "nodeTechnical31", not the control's name.
                            if (!arrayObjSetting.ContainsKey("nodeTechnical31"))
                            {
                                arrayObjSetting.Add("nodeTechnical31", chartStochastic3);
                            }

                        }

                        else if (e.Node.Name.Equals("nodeTechnical32"))
                        {
                            // The fourth group's stochastic branch. It uses chartStochastic4,
                            // StochaticsSettings4 and index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartStochastic4.Location = new Point(0, 0);
                            // flagnStochastic4 gates this load separately from the stochastic
                            // flags of the other groups.
                            if (flagnStochastic4)
                            {
                                chartStochastic4.loadDataFromObject(cChartTemplateSetting.StochaticsSettings4);
                                flagnStochastic4 = false;
                            }
                            SetControlStatusForTechChart(3, false);

                            // The item selected in nodeGroupTechnical4 sets
                            // VisibleChartStochastic.
                            chartStochastic4.VisibleChartStochastic = nodeGroupTechnical4.SelectedItem.Checked;

                            panel2.Controls.Add(chartStochastic4);

                            if (!arrayObjSetting.ContainsKey("nodeTechnical32"))
                            {
                                arrayObjSetting.Add("nodeTechnical32", chartStochastic4);
                            }

                        }
                        else if (e.Node.Name.Equals("nodeTechnicalSubStochastic9"))
                        {
                            // The third group's RSI branch. It uses chartRelativeStrengthIndex3,
                            // RSISettings3 and index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRelativeStrengthIndex3.Location = new Point(0, 0);
                            // flagnRSI3 does not depend on the RSI flags of the other groups, so
                            // each group's RSI control is loaded on its own first click.
                            if (flagnRSI3)
                            {
                                chartRelativeStrengthIndex3.loadDataFromObject(cChartTemplateSetting.RSISettings3);
                                flagnRSI3 = false;
                            }
                            SetControlStatusForTechChart(2, false);

                            // The check state comes from nodeGroupTechnical3.
                            chartRelativeStrengthIndex3.VisibleChartRSI = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartRelativeStrengthIndex3);

                            if (!arrayObjSetting.ContainsKey("nodeTechnicalSubStochastic9"))
                            {
                                arrayObjSetting.Add("nodeTechnicalSubStochastic9", chartRelativeStrengthIndex3);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalSubStochastic90"))
                        {
                            // The fourth group's RSI branch. It uses chartRelativeStrengthIndex4,
                            // RSISettings4 and index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRelativeStrengthIndex4.Location = new Point(0, 0);
                            // RSISettings4 is applied once, while flagnRSI4 is true.
                            if (flagnRSI4)
                            {
                                chartRelativeStrengthIndex4.loadDataFromObject(cChartTemplateSetting.RSISettings4);
                                flagnRSI4 = false;
                            }
                            SetControlStatusForTechChart(3, false);

                            chartRelativeStrengthIndex4.VisibleChartRSI = nodeGroupTechnical4.SelectedItem.Checked;
                            panel2.Controls.Add(chartRelativeStrengthIndex4);

                            // Stored once under "nodeTechnicalSubStochastic90".
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalSubStochastic90"))
                            {
                                arrayObjSetting.Add("nodeTechnicalSubStochastic90", chartRelativeStrengthIndex4);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalRateOfDeviation3"))
                        {
                            // The third group's rate-of-deviation branch. It uses
                            // chartRateOfDeviation3, RODSettings3 and index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRateOfDeviation3.Location = new Point(0, 0);
                            // A single load from RODSettings3, guarded by flagnRateOfDeviation3.
                            if (flagnRateOfDeviation3)
                            {
                                chartRateOfDeviation3.loadDataFromObject(cChartTemplateSetting.RODSettings3);
                                flagnRateOfDeviation3 = false;
                            }
                            SetControlStatusForTechChart(2, false);
                            // Follows the third group's selected item.
                            chartRateOfDeviation3.VisibleChartRateOfDeviation = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartRateOfDeviation3);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalRateOfDeviation3"))
                            {
                                arrayObjSetting.Add("nodeTechnicalRateOfDeviation3", chartRateOfDeviation3);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalRateOfDeviation32"))
                        {
                            // The fourth group's rate-of-deviation branch. It uses
                            // chartRateOfDeviation4, RODSettings4 and index 3, with visibility
                            // from nodeGroupTechnical4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRateOfDeviation4.Location = new Point(0, 0);
                            // The flag is cleared inside the same block as the load, after it
                            // returns. If the load throws, the flag stays true and the next click
                            // tries again.
                            if (flagnRateOfDeviation4)
                            {
                                chartRateOfDeviation4.loadDataFromObject(cChartTemplateSetting.RODSettings4);
                                flagnRateOfDeviation4 = false;
                            }
                            SetControlStatusForTechChart(3, false);
                            chartRateOfDeviation4.VisibleChartRateOfDeviation = nodeGroupTechnical4.SelectedItem.Checked;
                            panel2.Controls.Add(chartRateOfDeviation4);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalRateOfDeviation32"))
                            {
                                arrayObjSetting.Add("nodeTechnicalRateOfDeviation32", chartRateOfDeviation4);
                            }
                        }



                        else if (e.Node.Name.Equals("nodeTechnicalTechInd4"))
                        {
                            // The third group's psychological branch. It uses chartPsychological3,
                            // PCISettings3 and index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartPsychological3.Location = new Point(0, 0);
                            // flagnPsychologicalLine3 decides whether PCISettings3 is loaded on
                            // this click.
                            if (flagnPsychologicalLine3)
                            {
                                chartPsychological3.loadDataFromObject(cChartTemplateSetting.PCISettings3);
                                flagnPsychologicalLine3 = false;
                            }
                            SetControlStatusForTechChart(2, false);
                            // Visibility comes from the third group's selected item.
                            chartPsychological3.VisibleChartPsychological = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartPsychological3);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd4"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd4", chartPsychological3);
                            }

                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd40"))
                        {
                            // The fourth group's psychological branch. It uses
                            // chartPsychological4, PCISettings4 and index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartPsychological4.Location = new Point(0, 0);
                            // PCISettings4 is loaded only on a click where flagnPsychologicalLine4
                            // is still true.
                            if (flagnPsychologicalLine4)
                            {
                                chartPsychological4.loadDataFromObject(cChartTemplateSetting.PCISettings4);
                                flagnPsychologicalLine4 = false;
                            }
                            SetControlStatusForTechChart(3, false);
                            chartPsychological4.VisibleChartPsychological = nodeGroupTechnical4.SelectedItem.Checked;
                            panel2.Controls.Add(chartPsychological4);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd40"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd40", chartPsychological4);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd7"))
                        {
                            // The third group's DMI branch. It uses chartDMI3, DMISettings3 and
                            // index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartDMI3.Location = new Point(0, 0);
                            // DMISettings3 is loaded once each time flagnDMI3 is found true, and
                            // the flag is then cleared.
                            if (flagnDMI3)
                            {
                                chartDMI3.loadDataFromObject(cChartTemplateSetting.DMISettings3);
                                flagnDMI3 = false;
                            }
                            SetControlStatusForTechChart(2, false);
                            // nodeGroupTechnical3 decides VisibleChartDMI.
                            chartDMI3.VisibleChartDMI = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartDMI3);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd7"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd7", chartDMI3);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd70"))
                        {
                            // The fourth group's DMI branch. It uses chartDMI4, DMISettings4 and
                            // index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartDMI4.Location = new Point(0, 0);
                            if (flagnDMI4)
                            {
                                chartDMI4.loadDataFromObject(cChartTemplateSetting.DMISettings4);
                                flagnDMI4 = false;
                            }
                            SetControlStatusForTechChart(3, false);
                            // nodeGroupTechnical4's selected item decides VisibleChartDMI for this
                            // control.
                            chartDMI4.VisibleChartDMI = nodeGroupTechnical4.SelectedItem.Checked;
                            panel2.Controls.Add(chartDMI4);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd70"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd70", chartDMI4);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalSubStochastic6"))
                        {
                            // The third group's RCI branch, selected by the name
                            // nodeTechnicalSubStochastic6. It uses chartRCI3, RCISettings3 and
                            // index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRCI3.Location = new Point(0, 0);
                            // RCISettings3 is loaded on the first click with flagnRCI3 true.
                            if (flagnRCI3)
                            {
                                chartRCI3.loadDataFromObject(cChartTemplateSetting.RCISettings3);
                                flagnRCI3 = false;
                            }
                            SetControlStatusForTechChart(2, false);
                            chartRCI3.VisibleChartRankCorrelationIndex = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartRCI3);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalSubStochastic6"))
                            {
                                arrayObjSetting.Add("nodeTechnicalSubStochastic6", chartRCI3);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd12"))
                        {
                            // The fourth group's RCI branch. It uses chartRCI4, RCISettings4 and
                            // index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRCI4.Location = new Point(0, 0);
                            // A single load of RCISettings4, gated by flagnRCI4.
                            if (flagnRCI4)
                            {
                                chartRCI4.loadDataFromObject(cChartTemplateSetting.RCISettings4);
                                flagnRCI4 = false;
                            }
                            SetControlStatusForTechChart(3, false);
                            chartRCI4.VisibleChartRankCorrelationIndex = nodeGroupTechnical4.SelectedItem.Checked;

                            panel2.Controls.Add(chartRCI4);

                            // The key "nodeTechnicalTechInd12" is added only if it is absent.
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd12"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd12", chartRCI4);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd2"))
                        {
                            // The third group's ROC branch. It uses chartROC3, ROCSettings3 and
                            // index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartROC3.Location = new Point(0, 0);
                            // Skipped once flagnROC3 is false, and chartROC3 then keeps what it
                            // holds.
                            if (flagnROC3)
                            {
                                chartROC3.loadDataFromObject(cChartTemplateSetting.ROCSettings3);
                                flagnROC3 = false;
                            }
                            SetControlStatusForTechChart(2, false);
                            chartROC3.VisibleChartROC = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartROC3);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd2"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd2", chartROC3);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd20"))
                        {
                            // The fourth group's ROC branch. It uses chartROC4, ROCSettings4 and
                            // index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartROC4.Location = new Point(0, 0);
                            if (flagnROC4)
                            {
                                chartROC4.loadDataFromObject(cChartTemplateSetting.ROCSettings4);
                                flagnROC4 = false;
                            }
                            SetControlStatusForTechChart(3, false);
                            // Follows the item selected in nodeGroupTechnical4.
                            chartROC4.VisibleChartROC = nodeGroupTechnical4.SelectedItem.Checked;
                            panel2.Controls.Add(chartROC4);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd20"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd20", chartROC4);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd9"))
                        {
                            // The third group's MACD branch. It uses chartMACD3, MACDSettings3 and
                            // index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartMACD3.Location = new Point(0, 0);
                            // If flagnMACD3 is false this block is skipped, and chartMACD3 goes
                            // into panel2 as it stands.
                            if (flagnMACD3)
                            {
                                chartMACD3.loadDataFromObject(cChartTemplateSetting.MACDSettings3);
                                flagnMACD3 = false;
                            }
                            SetControlStatusForTechChart(2, false);
                            chartMACD3.VisibleChartMACD = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartMACD3);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd9"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd9", chartMACD3);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd90"))
                        {
                            // The fourth group's MACD branch. It uses chartMACD4, MACDSettings4
                            // and index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartMACD4.Location = new Point(0, 0);
                            // MACDSettings4 is copied in only on the click that finds flagnMACD4
                            // true.
                            if (flagnMACD4)
                            {
                                chartMACD4.loadDataFromObject(cChartTemplateSetting.MACDSettings4);
                                flagnMACD4 = false;
                            }
                            SetControlStatusForTechChart(3, false);
                            chartMACD4.VisibleChartMACD = nodeGroupTechnical4.SelectedItem.Checked;
                            panel2.Controls.Add(chartMACD4);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd90"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd90", chartMACD4);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd10"))
                        {
                            // The third group's Williams branch. It uses chartWilliam3,
                            // WilliamSettings3 and index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartWilliam3.Location = new Point(0, 0);
                            // The single load of WilliamSettings3 is gated by flagnWilliams3.
                            if (flagnWilliams3)
                            {
                                chartWilliam3.loadDataFromObject(cChartTemplateSetting.WilliamSettings3);
                                flagnWilliams3 = false;
                            }
                            SetControlStatusForTechChart(2, false);
                            chartWilliam3.VisibleChartWilliam = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartWilliam3);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd10"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd10", chartWilliam3);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd100"))
                        {
                            // The fourth group's Williams branch. It uses chartWilliam4,
                            // WilliamSettings4 and index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartWilliam4.Location = new Point(0, 0);
                            if (flagnWilliams4)
                            {
                                chartWilliam4.loadDataFromObject(cChartTemplateSetting.WilliamSettings4);
                                flagnWilliams4 = false;
                            }
                            SetControlStatusForTechChart(3, false);
                            // Visibility follows the fourth group's selected item.
                            chartWilliam4.VisibleChartWilliam = nodeGroupTechnical4.SelectedItem.Checked;
                            panel2.Controls.Add(chartWilliam4);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd100"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd100", chartWilliam4);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd15"))
                        {
                            // The third group's ultimate oscillator branch. It uses
                            // chartUltimateOscillator3, UltimateSettings3 and index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartUltimateOscillator3.Location = new Point(0, 0);
                            // UltimateSettings3 is applied once, while flagnUltimateOscillator3 is
                            // true.
                            if (flagnUltimateOscillator3)
                            {
                                chartUltimateOscillator3.loadDataFromObject(cChartTemplateSetting.UltimateSettings3);
                                flagnUltimateOscillator3 = false;
                            }
                            SetControlStatusForTechChart(2, false);
                            chartUltimateOscillator3.VisibleChartUltimateOscillator = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartUltimateOscillator3);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd15"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd15", chartUltimateOscillator3);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd150"))
                        {
                            // The fourth group's ultimate oscillator branch. It uses
                            // chartUltimateOscillator4, UltimateSettings4 and index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartUltimateOscillator4.Location = new Point(0, 0);
                            if (flagnUltimateOscillator4)
                            {
                                chartUltimateOscillator4.loadDataFromObject(cChartTemplateSetting.UltimateSettings4);
                                flagnUltimateOscillator4 = false;
                            }
                            SetControlStatusForTechChart(3, false);
                            // Reads the check state from nodeGroupTechnical4.
                            chartUltimateOscillator4.VisibleChartUltimateOscillator = nodeGroupTechnical4.SelectedItem.Checked;
                            panel2.Controls.Add(chartUltimateOscillator4);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd150"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd150", chartUltimateOscillator4);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd3"))
                        {
                            // The third group's Heikin-Ashi branch. It uses chartHeikinAshi3,
                            // HeikinTechSettings3 and index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartHeikinAshi3.Location = new Point(0, 0);
                            // Loaded from HeikinTechSettings3 on the first click while
                            // flagnHeikinAshi3 is true.
                            if (flagnHeikinAshi3)
                            {
                                chartHeikinAshi3.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings3);
                                flagnHeikinAshi3 = false;
                            }
                            SetControlStatusForTechChart(2, false);
                            chartHeikinAshi3.VisibleChartHeikinAshi = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartHeikinAshi3);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd3"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd3", chartHeikinAshi3);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd30"))
                        {
                            // The fourth group's Heikin-Ashi branch. It uses chartHeikinAshi4,
                            // HeikinTechSettings4 and index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartHeikinAshi4.Location = new Point(0, 0);
                            if (flagnHeikinAshi4)
                            {
                                chartHeikinAshi4.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings4);
                                flagnHeikinAshi4 = false;
                            }
                            SetControlStatusForTechChart(3, false);
                            // Follows nodeGroupTechnical4's selection.
                            chartHeikinAshi4.VisibleChartHeikinAshi = nodeGroupTechnical4.SelectedItem.Checked;
                            panel2.Controls.Add(chartHeikinAshi4);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd30"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd30", chartHeikinAshi4);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd14"))
                        {
                            // The third group's RVI branch. It uses chartRVI3, RVISettings3 and
                            // index 2.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRVI3.Location = new Point(0, 0);
                            // flagnRVI3 lets RVISettings3 load once.
                            if (flagnRVI3)
                            {
                                chartRVI3.loadDataFromObject(cChartTemplateSetting.RVISettings3);
                                flagnRVI3 = false;
                            }
                            SetControlStatusForTechChart(2, false);
                            chartRVI3.VisibleChartRVI = nodeGroupTechnical3.SelectedItem.Checked;
                            panel2.Controls.Add(chartRVI3);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd14"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd14", chartRVI3);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd140"))
                        {
                            // The fourth group's RVI branch, the last of the third and fourth
                            // groups. It uses chartRVI4, RVISettings4 and index 3.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRVI4.Location = new Point(0, 0);
                            if (flagnRVI4)
                            {
                                chartRVI4.loadDataFromObject(cChartTemplateSetting.RVISettings4);
                                flagnRVI4 = false;
                            }
                            SetControlStatusForTechChart(3, false);
                            chartRVI4.VisibleChartRVI = nodeGroupTechnical4.SelectedItem.Checked;
                            panel2.Controls.Add(chartRVI4);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd140"))
                            {
                                // With this key, "nodeTechnicalTechInd140" joins the other
                                // registered entries.
                                arrayObjSetting.Add("nodeTechnicalTechInd140", chartRVI4);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeGroupTechnical5"))
                        {
                            // Header of the fifth technical group. It hides button4, empties the
                            // panel and adds no control.
                            button4.Hide();
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            // Index 4 for the fifth group, one below its number.
                            SetControlStatusForTechChart(4, false);
                        }
                        else if (e.Node.Name.Equals("nodeGroupTechnical6"))
                        {
                            // Header of the sixth technical group, with the same steps.
                            button4.Hide();
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            // Index 5 for the sixth group.
                            SetControlStatusForTechChart(5, false);
                        }

                        /////////////////////////////////////Technical chart 5/////////////////////////////			
                        else if (e.Node.Name.Equals("nodeTechnicalA31"))
                        {
                            // The fifth group's stochastic branch. It uses chartStochastic5,
                            // StochaticsSettings5 and index 4, with visibility from
                            // nodeGroupTechnical5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartStochastic5.Location = new Point(0, 0);
                            // The first click with flagnStochastic5 true copies
                            // StochaticsSettings5 into the control. Later clicks skip it.
                            if (flagnStochastic5)
                            {
                                chartStochastic5.loadDataFromObject(cChartTemplateSetting.StochaticsSettings5);
                                flagnStochastic5 = false;
                            }

                            SetControlStatusForTechChart(4, false);
                            chartStochastic5.VisibleChartStochastic = nodeGroupTechnical5.SelectedItem.Checked;

                            panel2.Controls.Add(chartStochastic5);

                            // Recorded under "nodeTechnicalA31" on the first visit.
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalA31"))
                            {
                                arrayObjSetting.Add("nodeTechnicalA31", chartStochastic5);
                            }

                        }

                        else if (e.Node.Name.Equals("nodeTechnicalA32"))
                        {
                            // The sixth group's stochastic branch. It uses chartStochastic6,
                            // StochaticsSettings6 and index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartStochastic6.Location = new Point(0, 0);
                            // flagnStochastic6 gates this load apart from the stochastic flags of
                            // the other groups.
                            if (flagnStochastic6)
                            {
                                chartStochastic6.loadDataFromObject(cChartTemplateSetting.StochaticsSettings6);
                                flagnStochastic6 = false;
                            }
                            SetControlStatusForTechChart(5, false);

                            // The item selected in nodeGroupTechnical6 sets
                            // VisibleChartStochastic.
                            chartStochastic6.VisibleChartStochastic = nodeGroupTechnical6.SelectedItem.Checked;

                            panel2.Controls.Add(chartStochastic6);

                            if (!arrayObjSetting.ContainsKey("nodeTechnicalA32"))
                            {
                                arrayObjSetting.Add("nodeTechnicalA32", chartStochastic6);
                            }

                        }
                        else if (e.Node.Name.Equals("nodeTechnicalSubStochastic2"))
                        {
                            // The fifth group's RSI branch, reached by the name
                            // nodeTechnicalSubStochastic2. It uses chartRelativeStrengthIndex5,
                            // RSISettings5 and index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRelativeStrengthIndex5.Location = new Point(0, 0);
                            // RSISettings5 is applied once, while flagnRSI5 is true.
                            if (flagnRSI5)
                            {
                                chartRelativeStrengthIndex5.loadDataFromObject(cChartTemplateSetting.RSISettings5);
                                flagnRSI5 = false;
                            }
                            SetControlStatusForTechChart(4, false);

                            chartRelativeStrengthIndex5.VisibleChartRSI = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartRelativeStrengthIndex5);

                            if (!arrayObjSetting.ContainsKey("nodeTechnicalSubStochastic2"))
                            {
                                arrayObjSetting.Add("nodeTechnicalSubStochastic2", chartRelativeStrengthIndex5);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalSubStochastic20"))
                        {
                            // The sixth group's RSI branch. It uses chartRelativeStrengthIndex6,
                            // RSISettings6 and index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRelativeStrengthIndex6.Location = new Point(0, 0);
                            // flagnRSI6 is cleared right after RSISettings6 is loaded.
                            if (flagnRSI6)
                            {
                                chartRelativeStrengthIndex6.loadDataFromObject(cChartTemplateSetting.RSISettings6);
                                flagnRSI6 = false;
                            }
                            SetControlStatusForTechChart(5, false);

                            chartRelativeStrengthIndex6.VisibleChartRSI = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartRelativeStrengthIndex6);

                            if (!arrayObjSetting.ContainsKey("nodeTechnicalSubStochastic20"))
                            {
                                arrayObjSetting.Add("nodeTechnicalSubStochastic20", chartRelativeStrengthIndex6);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalRateOfDeviation5"))
                        {
                            // The fifth group's rate-of-deviation branch. It uses
                            // chartRateOfDeviation5, RODSettings5 and index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRateOfDeviation5.Location = new Point(0, 0);
                            // A single load of RODSettings5, gated by flagnRateOfDeviation5.
                            if (flagnRateOfDeviation5)
                            {
                                chartRateOfDeviation5.loadDataFromObject(cChartTemplateSetting.RODSettings5);
                                flagnRateOfDeviation5 = false;
                            }
                            SetControlStatusForTechChart(4, false);
                            chartRateOfDeviation5.VisibleChartRateOfDeviation = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartRateOfDeviation5);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalRateOfDeviation5"))
                            {
                                arrayObjSetting.Add("nodeTechnicalRateOfDeviation5", chartRateOfDeviation5);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalRateOfDeviation52"))
                        {
                            // The sixth group's rate-of-deviation branch. It uses
                            // chartRateOfDeviation6, RODSettings6 and index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRateOfDeviation6.Location = new Point(0, 0);
                            if (flagnRateOfDeviation6)
                            {
                                chartRateOfDeviation6.loadDataFromObject(cChartTemplateSetting.RODSettings6);
                                flagnRateOfDeviation6 = false;
                            }
                            SetControlStatusForTechChart(5, false);
                            // Follows nodeGroupTechnical6's selected item.
                            chartRateOfDeviation6.VisibleChartRateOfDeviation = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartRateOfDeviation6);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalRateOfDeviation52"))
                            {
                                arrayObjSetting.Add("nodeTechnicalRateOfDeviation52", chartRateOfDeviation6);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd41"))
                        {
                            // The fifth group's psychological branch. It uses chartPsychological5,
                            // PCISettings5 and index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartPsychological5.Location = new Point(0, 0);
                            // PCISettings5 is loaded on the first click while
                            // flagnPsychologicalLine5 is true.
                            if (flagnPsychologicalLine5)
                            {
                                chartPsychological5.loadDataFromObject(cChartTemplateSetting.PCISettings5);
                                flagnPsychologicalLine5 = false;
                            }
                            SetControlStatusForTechChart(4, false);
                            chartPsychological5.VisibleChartPsychological = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartPsychological5);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd41"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd41", chartPsychological5);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd400"))
                        {
                            // The sixth group's psychological branch. It uses chartPsychological6,
                            // PCISettings6 and index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartPsychological6.Location = new Point(0, 0);
                            if (flagnPsychologicalLine6)
                            {
                                chartPsychological6.loadDataFromObject(cChartTemplateSetting.PCISettings6);
                                flagnPsychologicalLine6 = false;
                            }
                            SetControlStatusForTechChart(5, false);
                            // Visibility comes from the sixth group's selected item.
                            chartPsychological6.VisibleChartPsychological = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartPsychological6);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd400"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd400", chartPsychological6);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd71"))
                        {
                            // The fifth group's DMI branch. It uses chartDMI5, DMISettings5 and
                            // index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartDMI5.Location = new Point(0, 0);
                            // Once flagnDMI5 is false, chartDMI5 is shown without reloading
                            // DMISettings5.
                            if (flagnDMI5)
                            {
                                chartDMI5.loadDataFromObject(cChartTemplateSetting.DMISettings5);
                                flagnDMI5 = false;
                            }
                            SetControlStatusForTechChart(4, false);
                            chartDMI5.VisibleChartDMI = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartDMI5);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd71"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd71", chartDMI5);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd700"))
                        {
                            // The sixth group's DMI branch. It uses chartDMI6, DMISettings6 and
                            // index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartDMI6.Location = new Point(0, 0);
                            if (flagnDMI6)
                            {
                                chartDMI6.loadDataFromObject(cChartTemplateSetting.DMISettings6);
                                flagnDMI6 = false;
                            }
                            SetControlStatusForTechChart(5, false);
                            // nodeGroupTechnical6 decides VisibleChartDMI.
                            chartDMI6.VisibleChartDMI = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartDMI6);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd700"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd700", chartDMI6);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalSubStochastic61"))
                        {
                            // The fifth group's RCI branch. It uses chartRCI5, RCISettings5 and
                            // index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRCI5.Location = new Point(0, 0);
                            // RCISettings5 is applied once, and then flagnRCI5 is cleared.
                            if (flagnRCI5)
                            {
                                chartRCI5.loadDataFromObject(cChartTemplateSetting.RCISettings5);
                                flagnRCI5 = false;
                            }
                            SetControlStatusForTechChart(4, false);
                            chartRCI5.VisibleChartRankCorrelationIndex = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartRCI5);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalSubStochastic61"))
                            {
                                arrayObjSetting.Add("nodeTechnicalSubStochastic61", chartRCI5);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd121"))
                        {
                            // The sixth group's RCI branch. It uses chartRCI6, RCISettings6 and
                            // index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRCI6.Location = new Point(0, 0);
                            if (flagnRCI6)
                            {
                                chartRCI6.loadDataFromObject(cChartTemplateSetting.RCISettings6);
                                flagnRCI6 = false;
                            }
                            SetControlStatusForTechChart(5, false);
                            // Follows the item selected in nodeGroupTechnical6.
                            chartRCI6.VisibleChartRankCorrelationIndex = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartRCI6);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd121"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd121", chartRCI6);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd21"))
                        {
                            // The fifth group's ROC branch. It uses chartROC5, ROCSettings5 and
                            // index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartROC5.Location = new Point(0, 0);
                            // A single load of ROCSettings5, gated by flagnROC5.
                            if (flagnROC5)
                            {
                                chartROC5.loadDataFromObject(cChartTemplateSetting.ROCSettings5);
                                flagnROC5 = false;
                            }
                            SetControlStatusForTechChart(4, false);
                            chartROC5.VisibleChartROC = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartROC5);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd21"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd21", chartROC5);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd210"))
                        {
                            // The sixth group's ROC branch. It uses chartROC6, ROCSettings6 and
                            // index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartROC6.Location = new Point(0, 0);
                            if (flagnROC6)
                            {
                                chartROC6.loadDataFromObject(cChartTemplateSetting.ROCSettings6);
                                flagnROC6 = false;
                            }
                            SetControlStatusForTechChart(5, false);
                            // Visibility follows nodeGroupTechnical6.
                            chartROC6.VisibleChartROC = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartROC6);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd210"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd210", chartROC6);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd91"))
                        {
                            // The fifth group's MACD branch. It uses chartMACD5, MACDSettings5 and
                            // index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartMACD5.Location = new Point(0, 0);
                            // MACDSettings5 goes in only while flagnMACD5 is true.
                            if (flagnMACD5)
                            {
                                chartMACD5.loadDataFromObject(cChartTemplateSetting.MACDSettings5);
                                flagnMACD5 = false;
                            }
                            SetControlStatusForTechChart(4, false);
                            chartMACD5.VisibleChartMACD = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartMACD5);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd91"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd91", chartMACD5);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd900"))
                        {
                            // The sixth group's MACD branch. It uses chartMACD6, MACDSettings6 and
                            // index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartMACD6.Location = new Point(0, 0);
                            if (flagnMACD6)
                            {
                                chartMACD6.loadDataFromObject(cChartTemplateSetting.MACDSettings6);
                                flagnMACD6 = false;
                            }
                            SetControlStatusForTechChart(5, false);
                            // Check state from the sixth group's selected item.
                            chartMACD6.VisibleChartMACD = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartMACD6);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd900"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd900", chartMACD6);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd101"))
                        {
                            // The fifth group's Williams branch. It uses chartWilliam5,
                            // WilliamSettings5 and index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartWilliam5.Location = new Point(0, 0);
                            // WilliamSettings5 is loaded once under flagnWilliams5.
                            if (flagnWilliams5)
                            {
                                chartWilliam5.loadDataFromObject(cChartTemplateSetting.WilliamSettings5);
                                flagnWilliams5 = false;
                            }
                            SetControlStatusForTechChart(4, false);
                            chartWilliam5.VisibleChartWilliam = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartWilliam5);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd101"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd101", chartWilliam5);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd1000"))
                        {
                            // The sixth group's Williams branch. It uses chartWilliam6,
                            // WilliamSettings6 and index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartWilliam6.Location = new Point(0, 0);
                            if (flagnWilliams6)
                            {
                                chartWilliam6.loadDataFromObject(cChartTemplateSetting.WilliamSettings6);
                                flagnWilliams6 = false;
                            }
                            SetControlStatusForTechChart(5, false);
                            // Follows nodeGroupTechnical6.
                            chartWilliam6.VisibleChartWilliam = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartWilliam6);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd1000"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd1000", chartWilliam6);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd151"))
                        {
                            // The fifth group's ultimate oscillator branch. It uses
                            // chartUltimateOscillator5, UltimateSettings5 and index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartUltimateOscillator5.Location = new Point(0, 0);
                            // UltimateSettings5 is applied on the first click while
                            // flagnUltimateOscillator5 is true.
                            if (flagnUltimateOscillator5)
                            {
                                chartUltimateOscillator5.loadDataFromObject(cChartTemplateSetting.UltimateSettings5);
                                flagnUltimateOscillator5 = false;
                            }
                            SetControlStatusForTechChart(4, false);
                            chartUltimateOscillator5.VisibleChartUltimateOscillator = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartUltimateOscillator5);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd151"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd151", chartUltimateOscillator5);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd1500"))
                        {
                            // The sixth group's ultimate oscillator branch. It uses
                            // chartUltimateOscillator6, UltimateSettings6 and index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartUltimateOscillator6.Location = new Point(0, 0);
                            if (flagnUltimateOscillator6)
                            {
                                chartUltimateOscillator6.loadDataFromObject(cChartTemplateSetting.UltimateSettings6);
                                flagnUltimateOscillator6 = false;
                            }
                            SetControlStatusForTechChart(5, false);
                            // Visibility from nodeGroupTechnical6's selected item.
                            chartUltimateOscillator6.VisibleChartUltimateOscillator = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartUltimateOscillator6);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd1500"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd1500", chartUltimateOscillator6);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd31"))
                        {
                            // The fifth group's Heikin-Ashi branch. It uses chartHeikinAshi5,
                            // HeikinTechSettings5 and index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartHeikinAshi5.Location = new Point(0, 0);
                            // HeikinTechSettings5 is applied once, and the flag is cleared after
                            // it returns.
                            if (flagnHeikinAshi5)
                            {
                                chartHeikinAshi5.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings5);
                                flagnHeikinAshi5 = false;
                            }
                            SetControlStatusForTechChart(4, false);
                            chartHeikinAshi5.VisibleChartHeikinAshi = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartHeikinAshi5);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd31"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd31", chartHeikinAshi5);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd310"))
                        {
                            // The sixth group's Heikin-Ashi branch. It uses chartHeikinAshi6,
                            // HeikinTechSettings6 and index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartHeikinAshi6.Location = new Point(0, 0);
                            if (flagnHeikinAshi6)
                            {
                                chartHeikinAshi6.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings6);
                                flagnHeikinAshi6 = false;
                            }
                            SetControlStatusForTechChart(5, false);
                            // Follows the sixth group's selection.
                            chartHeikinAshi6.VisibleChartHeikinAshi = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartHeikinAshi6);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd310"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd310", chartHeikinAshi6);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd141"))
                        {
                            // The fifth group's RVI branch. It uses chartRVI5, RVISettings5 and
                            // index 4.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRVI5.Location = new Point(0, 0);
                            // RVISettings5 is loaded while flagnRVI5 is true, and then the flag is
                            // cleared.
                            if (flagnRVI5)
                            {
                                chartRVI5.loadDataFromObject(cChartTemplateSetting.RVISettings5);
                                flagnRVI5 = false;
                            }
                            SetControlStatusForTechChart(4, false);
                            chartRVI5.VisibleChartRVI = nodeGroupTechnical5.SelectedItem.Checked;
                            panel2.Controls.Add(chartRVI5);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd141"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd141", chartRVI5);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd1400"))
                        {
                            // The sixth group's RVI branch. It uses chartRVI6, RVISettings6 and
                            // index 5.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRVI6.Location = new Point(0, 0);
                            if (flagnRVI6)
                            {
                                chartRVI6.loadDataFromObject(cChartTemplateSetting.RVISettings6);
                                flagnRVI6 = false;
                            }
                            SetControlStatusForTechChart(5, false);
                            chartRVI6.VisibleChartRVI = nodeGroupTechnical6.SelectedItem.Checked;
                            panel2.Controls.Add(chartRVI6);
                            // Recorded under "nodeTechnicalTechInd1400" on the first click only.
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd1400"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd1400", chartRVI6);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeGroupTechnical7"))
                        {
                            // Header of the seventh technical group. It hides button4 and empties
                            // panel2 without adding a control.
                            button4.Hide();
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            // Index 6 for the seventh group, one below its number.
                            SetControlStatusForTechChart(6, false);
                        }

                        else if (e.Node.Name.Equals("nodeGroupTechnical8"))
                        {
                            // Header of the eighth technical group, with the same steps.
                            button4.Hide();
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            // Index 7, the highest group index this handler passes.
                            SetControlStatusForTechChart(7, false);
                        }

                        /////////////////////////////////////Technical chart 7/////////////////////			
                        else if (e.Node.Name.Equals("nodeTechnicalit1"))
                        {
                            // The seventh group's stochastic branch. It uses chartStochastic7,
                            // StochaticsSettings7 and index 6, with visibility from
                            // nodeGroupTechnical7.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartStochastic7.Location = new Point(0, 0);
                            // StochaticsSettings7 is copied in on the first click while
                            // flagnStochastic7 is true.
                            if (flagnStochastic7)
                            {
                                chartStochastic7.loadDataFromObject(cChartTemplateSetting.StochaticsSettings7);
                                flagnStochastic7 = false;
                            }

                            SetControlStatusForTechChart(6, false);
                            chartStochastic7.VisibleChartStochastic = nodeGroupTechnical7.SelectedItem.Checked;

                            panel2.Controls.Add(chartStochastic7);

                            // Stored once under "nodeTechnicalit1".
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalit1"))
                            {
                                arrayObjSetting.Add("nodeTechnicalit1", chartStochastic7);
                            }

                        }

                        else if (e.Node.Name.Equals("nodeTechnicalit2"))
                        {
                            // The eighth group's stochastic branch. It uses chartStochastic8,
                            // StochaticsSettings8 and index 7.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartStochastic8.Location = new Point(0, 0);
                            // flagnStochastic8 gates this load apart from the stochastic flags of
                            // the other groups.
                            if (flagnStochastic8)
                            {
                                chartStochastic8.loadDataFromObject(cChartTemplateSetting.StochaticsSettings8);
                                flagnStochastic8 = false;
                            }
                            SetControlStatusForTechChart(7, false);

                            // The item selected in nodeGroupTechnical8 sets
                            // VisibleChartStochastic.
                            chartStochastic8.VisibleChartStochastic = nodeGroupTechnical8.SelectedItem.Checked;

                            panel2.Controls.Add(chartStochastic8);

                            if (!arrayObjSetting.ContainsKey("nodeTechnicalit2"))
                            {
                                arrayObjSetting.Add("nodeTechnicalit2", chartStochastic8);
                            }

                        }
                        else if (e.Node.Name.Equals("nodeTechnicalA3"))
                        {
                            // The seventh group's RSI branch, reached by the name nodeTechnicalA3.
                            // It uses chartRelativeStrengthIndex7, RSISettings7 and index 6.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRelativeStrengthIndex7.Location = new Point(0, 0);
                            // RSISettings7 is applied once, while flagnRSI7 is true.
                            if (flagnRSI7)
                            {
                                chartRelativeStrengthIndex7.loadDataFromObject(cChartTemplateSetting.RSISettings7);
                                flagnRSI7 = false;
                            }
                            SetControlStatusForTechChart(6, false);

                            chartRelativeStrengthIndex7.VisibleChartRSI = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartRelativeStrengthIndex7);

                            if (!arrayObjSetting.ContainsKey("nodeTechnicalA3"))
                            {
                                arrayObjSetting.Add("nodeTechnicalA3", chartRelativeStrengthIndex7);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalA32"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRelativeStrengthIndex8.Location = new Point(0, 0);
                            if (flagnRSI8)
                            {
                                chartRelativeStrengthIndex8.loadDataFromObject(cChartTemplateSetting.RSISettings8);
                                flagnRSI8 = false;
                            }
                            SetControlStatusForTechChart(7, false);

                            chartRelativeStrengthIndex8.VisibleChartRSI = nodeGroupTechnical8.SelectedItem.Checked;
                            panel2.Controls.Add(chartRelativeStrengthIndex8);

                            if (!arrayObjSetting.ContainsKey("nodeTechnicalA32"))
                            {
                                arrayObjSetting.Add("nodeTechnicalA32", chartRelativeStrengthIndex8);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalRateOfDeviation7"))
                        {
                            // The seventh group's rate-of-deviation branch. It uses
                            // chartRateOfDeviation7, RODSettings7 and index 6.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRateOfDeviation7.Location = new Point(0, 0);
                            // A single load of RODSettings7, gated by flagnRateOfDeviation7.
                            if (flagnRateOfDeviation7)
                            {
                                chartRateOfDeviation7.loadDataFromObject(cChartTemplateSetting.RODSettings7);
                                flagnRateOfDeviation7 = false;
                            }
                            SetControlStatusForTechChart(6, false);
                            chartRateOfDeviation7.VisibleChartRateOfDeviation = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartRateOfDeviation7);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalRateOfDeviation7"))
                            {
                                arrayObjSetting.Add("nodeTechnicalRateOfDeviation7", chartRateOfDeviation7);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalRateOfDeviation72"))
                        {
                            // The eighth group's rate-of-deviation branch. It uses
                            // chartRateOfDeviation8, RODSettings8 and index 7.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRateOfDeviation8.Location = new Point(0, 0);
                            if (flagnRateOfDeviation8)
                            {
                                chartRateOfDeviation8.loadDataFromObject(cChartTemplateSetting.RODSettings8);
                                flagnRateOfDeviation8 = false;
                            }
                            SetControlStatusForTechChart(7, false);
                            // Follows the item selected in nodeGroupTechnical8.
                            chartRateOfDeviation8.VisibleChartRateOfDeviation = nodeGroupTechnical8.SelectedItem.Checked;
                            panel2.Controls.Add(chartRateOfDeviation8);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalRateOfDeviation72"))
                            {
                                arrayObjSetting.Add("nodeTechnicalRateOfDeviation72", chartRateOfDeviation8);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd4"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartPsychological7.Location = new Point(0, 0);
                            if (flagnPsychologicalLine7)
                            {
                                chartPsychological7.loadDataFromObject(cChartTemplateSetting.PCISettings7);
                                flagnPsychologicalLine7 = false;
                            }
                            SetControlStatusForTechChart(6, false);
                            chartPsychological7.VisibleChartPsychological = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartPsychological7);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd4"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd4", chartPsychological7);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd40"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartPsychological8.Location = new Point(0, 0);
                            if (flagnPsychologicalLine8)
                            {
                                chartPsychological8.loadDataFromObject(cChartTemplateSetting.PCISettings8);
                                flagnPsychologicalLine8 = false;
                            }
                            SetControlStatusForTechChart(7, false);
                            chartPsychological8.VisibleChartPsychological = nodeGroupTechnical8.SelectedItem.Checked;
                            panel2.Controls.Add(chartPsychological8);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd40"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd40", chartPsychological8);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd7"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartDMI7.Location = new Point(0, 0);
                            if (flagnDMI7)
                            {
                                chartDMI7.loadDataFromObject(cChartTemplateSetting.DMISettings7);
                                flagnDMI7 = false;
                            }
                            SetControlStatusForTechChart(6, false);
                            chartDMI7.VisibleChartDMI = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartDMI7);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd7"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd7", chartDMI7);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd70"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartDMI8.Location = new Point(0, 0);
                            if (flagnDMI8)
                            {
                                chartDMI8.loadDataFromObject(cChartTemplateSetting.DMISettings8);
                                flagnDMI8 = false;
                            }
                            SetControlStatusForTechChart(7, false);
                            chartDMI8.VisibleChartDMI = nodeGroupTechnical8.SelectedItem.Checked;
                            panel2.Controls.Add(chartDMI8);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd70"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd70", chartDMI8);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalSubStochastid6"))
                        {
                            // The seventh group's RCI branch, selected by the name
                            // nodeTechnicalSubStochastid6 as written. It uses chartRCI7,
                            // RCISettings7 and index 6.
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRCI7.Location = new Point(0, 0);
                            // RCISettings7 is loaded once, while flagnRCI7 is true.
                            if (flagnRCI7)
                            {
                                chartRCI7.loadDataFromObject(cChartTemplateSetting.RCISettings7);
                                flagnRCI7 = false;
                            }
                            SetControlStatusForTechChart(6, false);
                            chartRCI7.VisibleChartRankCorrelationIndex = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartRCI7);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalSubStochastid6"))
                            {
                                arrayObjSetting.Add("nodeTechnicalSubStochastid6", chartRCI7);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd12"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRCI8.Location = new Point(0, 0);
                            if (flagnRCI8)
                            {
                                chartRCI8.loadDataFromObject(cChartTemplateSetting.RCISettings8);
                                flagnRCI8 = false;
                            }
                            SetControlStatusForTechChart(7, false);
                            chartRCI8.VisibleChartRankCorrelationIndex = nodeGroupTechnical8.SelectedItem.Checked;

                            panel2.Controls.Add(chartRCI8);

                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd12"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd12", chartRCI8);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd2"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartROC7.Location = new Point(0, 0);
                            if (flagnROC7)
                            {
                                chartROC7.loadDataFromObject(cChartTemplateSetting.ROCSettings7);
                                flagnROC7 = false;
                            }
                            SetControlStatusForTechChart(6, false);
                            chartROC7.VisibleChartROC = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartROC7);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd2"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd2", chartROC7);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd20"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartROC8.Location = new Point(0, 0);
                            if (flagnROC8)
                            {
                                chartROC8.loadDataFromObject(cChartTemplateSetting.ROCSettings8);
                                flagnROC8 = false;
                            }
                            SetControlStatusForTechChart(7, false);
                            chartROC8.VisibleChartROC = nodeGroupTechnical8.SelectedItem.Checked;
                            panel2.Controls.Add(chartROC8);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd20"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd20", chartROC8);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd9"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartMACD7.Location = new Point(0, 0);
                            if (flagnMACD7)
                            {
                                chartMACD7.loadDataFromObject(cChartTemplateSetting.MACDSettings7);
                                flagnMACD7 = false;
                            }
                            SetControlStatusForTechChart(6, false);
                            chartMACD7.VisibleChartMACD = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartMACD7);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd9"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd9", chartMACD7);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd90"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartMACD8.Location = new Point(0, 0);
                            if (flagnMACD8)
                            {
                                chartMACD8.loadDataFromObject(cChartTemplateSetting.MACDSettings8);
                                flagnMACD8 = false;
                            }
                            SetControlStatusForTechChart(7, false);
                            chartMACD8.VisibleChartMACD = nodeGroupTechnical8.SelectedItem.Checked;
                            panel2.Controls.Add(chartMACD8);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd90"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd90", chartMACD8);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd10"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartWilliam7.Location = new Point(0, 0);
                            if (flagnWilliams7)
                            {
                                chartWilliam7.loadDataFromObject(cChartTemplateSetting.WilliamSettings7);
                                flagnWilliams7 = false;
                            }
                            SetControlStatusForTechChart(6, false);
                            chartWilliam7.VisibleChartWilliam = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartWilliam7);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd10"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd10", chartWilliam7);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd100"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartWilliam8.Location = new Point(0, 0);
                            if (flagnWilliams8)
                            {
                                chartWilliam8.loadDataFromObject(cChartTemplateSetting.WilliamSettings8);
                                flagnWilliams8 = false;
                            }
                            SetControlStatusForTechChart(7, false);
                            chartWilliam8.VisibleChartWilliam = nodeGroupTechnical8.SelectedItem.Checked;
                            panel2.Controls.Add(chartWilliam8);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd100"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd100", chartWilliam8);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd15"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartUltimateOscillator7.Location = new Point(0, 0);
                            if (flagnUltimateOscillator7)
                            {
                                chartUltimateOscillator7.loadDataFromObject(cChartTemplateSetting.UltimateSettings7);
                                flagnUltimateOscillator7 = false;
                            }
                            SetControlStatusForTechChart(6, false);
                            chartUltimateOscillator7.VisibleChartUltimateOscillator = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartUltimateOscillator7);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd15"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd15", chartUltimateOscillator7);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd150"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartUltimateOscillator8.Location = new Point(0, 0);
                            if (flagnUltimateOscillator8)
                            {
                                chartUltimateOscillator8.loadDataFromObject(cChartTemplateSetting.UltimateSettings8);
                                flagnUltimateOscillator8 = false;
                            }
                            SetControlStatusForTechChart(7, false);
                            chartUltimateOscillator8.VisibleChartUltimateOscillator = nodeGroupTechnical8.SelectedItem.Checked;
                            panel2.Controls.Add(chartUltimateOscillator8);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd150"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd150", chartUltimateOscillator8);
                            }
                        }

                        else if (e.Node.Name.Equals("nodeTechnicalTechInd3"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartHeikinAshi7.Location = new Point(0, 0);
                            if (flagnHeikinAshi7)
                            {
                                chartHeikinAshi7.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings7);
                                flagnHeikinAshi7 = false;
                            }
                            SetControlStatusForTechChart(6, false);
                            chartHeikinAshi7.VisibleChartHeikinAshi = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartHeikinAshi7);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd3"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd3", chartHeikinAshi7);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd30"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartHeikinAshi8.Location = new Point(0, 0);
                            if (flagnHeikinAshi8)
                            {
                                chartHeikinAshi8.loadDataFromObject(cChartTemplateSetting.HeikinTechSettings8);
                                flagnHeikinAshi8 = false;
                            }
                            SetControlStatusForTechChart(7, false);
                            chartHeikinAshi8.VisibleChartHeikinAshi = nodeGroupTechnical8.SelectedItem.Checked;
                            panel2.Controls.Add(chartHeikinAshi8);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd30"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd30", chartHeikinAshi8);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd14"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRVI7.Location = new Point(0, 0);
                            if (flagnRVI7)
                            {
                                chartRVI7.loadDataFromObject(cChartTemplateSetting.RVISettings7);
                                flagnRVI7 = false;
                            }
                            SetControlStatusForTechChart(6, false);
                            chartRVI7.VisibleChartRVI = nodeGroupTechnical7.SelectedItem.Checked;
                            panel2.Controls.Add(chartRVI7);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd14"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd14", chartRVI7);
                            }
                        }
                        else if (e.Node.Name.Equals("nodeTechnicalTechInd140"))
                        {
                            if (panel2.Controls.Count > 0)
                            {
                                panel2.Controls.RemoveAt(0);
                            }
                            chartRVI8.Location = new Point(0, 0);
                            if (flagnRVI8)
                            {
                                chartRVI8.loadDataFromObject(cChartTemplateSetting.RVISettings8);
                                flagnRVI8 = false;
                            }
                            SetControlStatusForTechChart(7, false);
                            chartRVI8.VisibleChartRVI = nodeGroupTechnical8.SelectedItem.Checked;
                            panel2.Controls.Add(chartRVI8);
                            if (!arrayObjSetting.ContainsKey("nodeTechnicalTechInd140"))
                            {
                                arrayObjSetting.Add("nodeTechnicalTechInd140", chartRVI8);
                            }
                        }
                    }

                    else if (e.Node.Name.Equals("nodeStdmm1")) //SMA
                    {
                        // Nodes that are not TreeNodeRadioButton reach this chain. It repeats the
                        // clear, position, load-once, visibility, add and register steps but makes
                        // no SetControlStatusForTechChart call.
                        if (panel2.Controls.Count > 0)
                        {
                            panel2.Controls.RemoveAt(0);
                        }
                        chartStdSettingSimple.Location = new Point(0, 0);
                        // SMASettings is loaded into chartStdSettingSimple on the first click
                        // while flagnSimple is true, and later clicks reuse the control.
                        if (flagnSimple)
                        {
                            chartStdSettingSimple.loadDataFromObject(cChartTemplateSetting.SMASettings);
                            flagnSimple = false;
                        }
                        // Visibility is read by position, from child 0 of nodeGroupStandard, not
                        // from the clicked node. Reordering that group's children therefore
                        // changes which check drives this control.
                        chartStdSettingSimple.VisibleSimple = nodeGroupStandard.Nodes[0].Checked;
                        panel2.Controls.Add(chartStdSettingSimple);
                        // Keyed by the node name "nodeStdmm1", as in the technical chain.
                        if (!arrayObjSetting.ContainsKey("nodeStdmm1"))
                        {
                            arrayObjSetting.Add("nodeStdmm1", chartStdSettingSimple);
                        }
                    }
                    else if (e.Node.Name.Equals("nodeStdmm2"))  //EMA
                    {
                        // Uses chartStdSettingExp, gated by flagnExponentiation and loaded from
                        // EMASettings.
                        if (panel2.Controls.Count > 0)
                        {
                            panel2.Controls.RemoveAt(0);
                        }
                        chartStdSettingExp.Location = new Point(0, 0);
                        if (flagnExponentiation)
                        {
                            chartStdSettingExp.loadDataFromObject(cChartTemplateSetting.EMASettings);
                            flagnExponentiation = false;
                        }
                        // Child 1 of nodeGroupStandard sets VisibleExponentiation.
                        chartStdSettingExp.VisibleExponentiation = nodeGroupStandard.Nodes[1].Checked;
                        panel2.Controls.Add(chartStdSettingExp);
                        if (!arrayObjSetting.ContainsKey("nodeStdmm2"))
                        {
                            arrayObjSetting.Add("nodeStdmm2", chartStdSettingExp);
                        }
                    }

                    else if (e.Node.Name.Equals("nodeStdMMEnvelope"))
                    {
                        // Uses chartEvelope, loaded from EnvelopeSettings while flagnChartEnvelope
                        // is true.
                        if (panel2.Controls.Count > 0)
                        {
                            panel2.Controls.RemoveAt(0);
                        }
                        chartEvelope.Location = new Point(0, 0);
                        if (flagnChartEnvelope)
                        {
                            chartEvelope.loadDataFromObject(cChartTemplateSetting.EnvelopeSettings);
                            flagnChartEnvelope = false;
                        }
                        // Reads child 5. In branch order the standard positions read are 0, 1, 5,
                        // 4, 3, 2, 6, 7, 8, 9, so the index has to match the tree's child order,
                        // not the order of these branches.
                        chartEvelope.VisibleEnvelope = nodeGroupStandard.Nodes[5].Checked;
                        panel2.Controls.Add(chartEvelope);
                        if (!arrayObjSetting.ContainsKey("nodeStdMMEnvelope"))
                        {
                            arrayObjSetting.Add("nodeStdMMEnvelope", chartEvelope);
                        }
                    }
                    else if (e.Node.Name.Equals("nodeStdMMPar"))
                    {
                        // Uses chartParabolic, loaded once from ParabolicSettings under
                        // flagnParabolic.
                        if (panel2.Controls.Count > 0)
                        {
                            panel2.Controls.RemoveAt(0);
                        }
                        chartParabolic.Location = new Point(0, 0);
                        if (flagnParabolic)
                        {
                            chartParabolic.loadDataFromObject(cChartTemplateSetting.ParabolicSettings);
                            flagnParabolic = false;
                        }
                        // Child 4 of nodeGroupStandard drives VisibleChartParabolic.
                        chartParabolic.VisibleChartParabolic = nodeGroupStandard.Nodes[4].Checked;
                        panel2.Controls.Add(chartParabolic);
                        if (!arrayObjSetting.ContainsKey("nodeStdMMPar"))
                        {
                            arrayObjSetting.Add("nodeStdMMPar", chartParabolic);
                        }
                    }

                    else if (e.Node.Name.Equals("nodeStdmMBollinger"))
                    {
                        // Uses chartBollingerBands, loaded once from BollingerSettings under
                        // flagnBollingerBands.
                        if (panel2.Controls.Count > 0)
                        {
                            panel2.Controls.RemoveAt(0);
                        }
                        chartBollingerBands.Location = new Point(0, 0);
                        if (flagnBollingerBands)
                        {
                            chartBollingerBands.loadDataFromObject(cChartTemplateSetting.BollingerSettings);
                            flagnBollingerBands = false;
                        }
                        // Child 3 of nodeGroupStandard sets VisibleBollinger.
                        chartBollingerBands.VisibleBollinger = nodeGroupStandard.Nodes[3].Checked;
                        panel2.Controls.Add(chartBollingerBands);
                        if (!arrayObjSetting.ContainsKey("nodeStdmMBollinger"))
                        {
                            arrayObjSetting.Add("nodeStdmMBollinger", chartBollingerBands);
                        }
                    }
                    else if (e.Node.Name.Equals("nodeStdImokinKinKohHyo"))
                    {
                        // The node named nodeStdImokinKinKohHyo shows chartIchimokuKinkohyo,
                        // loaded once from IchimokuSettings under flagnIchimokuKinkohyo.
                        if (panel2.Controls.Count > 0)
                        {
                            panel2.Controls.RemoveAt(0);
                        }
                        chartIchimokuKinkohyo.Location = new Point(0, 0);
                        if (flagnIchimokuKinkohyo)
                        {
                            chartIchimokuKinkohyo.loadDataFromObject(cChartTemplateSetting.IchimokuSettings);
                            flagnIchimokuKinkohyo = false;
                        }
                        // Child 2 of nodeGroupStandard sets VisibleIchimokuk.
                        chartIchimokuKinkohyo.VisibleIchimokuk = nodeGroupStandard.Nodes[2].Checked;
                        panel2.Controls.Add(chartIchimokuKinkohyo);
                        if (!arrayObjSetting.ContainsKey("nodeStdImokinKinKohHyo"))
                        {
                            arrayObjSetting.Add("nodeStdImokinKinKohHyo", chartIchimokuKinkohyo);
                        }
                    }

                    else if (e.Node.Name.Equals("nodeChartElow"))
                    {
                        // The node named nodeChartElow shows chartStdGMMA, loaded once from
                        // GMMASEttings under flagnGMMA.
                        if (panel2.Controls.Count > 0)
                        {
                            panel2.Controls.RemoveAt(0);
                        }
                        chartStdGMMA.Location = new Point(0, 0);
                        if (flagnGMMA)
                        {
                            chartStdGMMA.loadDataFromObject(cChartTemplateSetting.GMMASEttings);
                            flagnGMMA = false;
                        }
                        // Child 6 of nodeGroupStandard sets VisibleGMMA.
                        chartStdGMMA.VisibleGMMA = nodeGroupStandard.Nodes[6].Checked;
                        panel2.Controls.Add(chartStdGMMA);
                        if (!arrayObjSetting.ContainsKey("nodeChartElow"))
                        {
                            arrayObjSetting.Add("nodeChartElow", chartStdGMMA);
                        }
                    }

                    else if (e.Node.Name.Equals("nodeChartSpanModel"))
                    {
                        // Uses chartSpanModel, gated by flagnSpanModel. This control and the two
                        // after it are loaded through LoadDataFromObject, spelled with a capital
                        // L.
                        if (panel2.Controls.Count > 0)
                        {
                            panel2.Controls.RemoveAt(0);
                        }
                        chartSpanModel.Location = new Point(0, 0);
                        if (flagnSpanModel)
                        {
                            chartSpanModel.LoadDataFromObject(cChartTemplateSetting.SpanModelSettings);
                            flagnSpanModel = false;
                        }
                        // Child 7 of nodeGroupStandard sets VisibleSpanModel.
                        chartSpanModel.VisibleSpanModel = nodeGroupStandard.Nodes[7].Checked;
                        panel2.Controls.Add(chartSpanModel);
                        if (!arrayObjSetting.ContainsKey("nodeChartSpanModel"))
                        {
                            arrayObjSetting.Add("nodeChartSpanModel", chartSpanModel);
                        }

                    }

                    else if (e.Node.Name.Equals("nodeSuperBollingerBands"))
                    {
                        // Uses chartSuperBollingerBands, loaded once from SuperBollingerSettings
                        // under flagnSuperBollinger.
                        if (panel2.Controls.Count > 0)
                        {
                            panel2.Controls.RemoveAt(0);
                        }
                        chartSuperBollingerBands.Location = new Point(0, 0);
                        if (flagnSuperBollinger)
                        {
                            chartSuperBollingerBands.LoadDataFromObject(cChartTemplateSetting.SuperBollingerSettings);
                            flagnSuperBollinger = false;
                        }
                        // Child 8 of nodeGroupStandard sets VisibleSuperBollinger.
                        chartSuperBollingerBands.VisibleSuperBollinger = nodeGroupStandard.Nodes[8].Checked;
                        panel2.Controls.Add(chartSuperBollingerBands);
                        if (!arrayObjSetting.ContainsKey("nodeSuperBollingerBands"))
                        {
                            arrayObjSetting.Add("nodeSuperBollingerBands", chartSuperBollingerBands);
                        }
                    }
                    else if (e.Node.Name.Equals("nodeHLBand"))
                    {
                        // Uses chartHLBand, loaded once from HLBandSettings under flagnHLBand.
                        if (panel2.Controls.Count > 0)
                        {
                            panel2.Controls.RemoveAt(0);
                        }
                        chartHLBand.Location = new Point(0, 0);
                        if (flagnHLBand)
                        {
                            chartHLBand.LoadDataFromObject(cChartTemplateSetting.HLBandSettings);
                            flagnHLBand = false;
                        }
                        // Child 9 is the highest position read, so nodeGroupStandard needs at
                        // least ten children. With fewer, the TreeNodeCollection indexer throws
                        // ArgumentOutOfRangeException here, before the control is added.
                        chartHLBand.VisibleHLBand = nodeGroupStandard.Nodes[9].Checked;
                        panel2.Controls.Add(chartHLBand);
                        if (!arrayObjSetting.ContainsKey("nodeHLBand"))
                        {
                            arrayObjSetting.Add("nodeHLBand", chartHLBand);
                        }
                    }
                }
            }
        }
    }
}
