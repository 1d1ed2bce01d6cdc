/*
 * Switches whole groups of chart controls on or off at once, one group per technical-chart slot.
 * SetControlStatusForTechChart compares its slot number against EnumTechChart, and the matching
 * block writes the same flag into the visibility property of every chart control in that slot's
 * group. Each group holds twelve chart controls of different kinds, and the control names carry
 * the slot: slot 0 uses unsuffixed names, and slots 1 to 7 use the suffixes 2 to 8. No state is
 * kept, and each call overwrites the flags of at most one group.
 */
using Penguin.Controls;
using Penguin.Dialogs;
using System.Windows.Forms;
using Penguin.Controls.Chart;

namespace Penguin.Forms
{
    /// <summary>
    /// Initial chart image transition
    /// </summary>
    public partial class HRSFX032002 : MasterDialog
    {
        #region public access setting

        /// <summary>
        /// The technical chart slots (0 = technical chart 1 … 7 = technical chart 8) under the
        /// names SetControlStatusForTechChart reads them by.
        /// </summary>
        private enum EnumTechChart
        {
            /// <summary>
            /// The values are the slot numbers callers pass as tech. Each entry is named after the
            /// chart kind listed first in that slot's block, but the block sets all twelve kinds,
            /// not only that one.
            /// </summary>
            HeikinAshi = 0,
            UltimateOscillator = 1,
            WILLAM = 2,
            MACD = 3,
            ROC = 4,
            RCI = 5,
            DMI = 6,
            Psychological = 7
        }

        /// <summary>
        /// set control visible status for tech chart
        /// </summary>
        private void SetControlStatusForTechChart(int tech, bool status)
        {
            // The blocks are separate if statements rather than else-if, but their slot values are
            // distinct, so at most one block runs. A tech outside 0 to 7 matches none, and the
            // call returns without changing anything. Example: tech = 3 skips every block except
            // the MACD one.
            if (tech == (int)EnumTechChart.HeikinAshi)
            {
                // In a chained assignment, status goes to the rightmost property first and the
                // same value is passed leftward. All twelve controls therefore receive one flag,
                // whatever any getter would report. Slot 0 drives the controls with no numeric
                // suffix.
                this.chartHeikinAshi.VisibleChartHeikinAshi =
                    this.chartUltimateOscillator.VisibleChartUltimateOscillator =
                    this.chartWilliam.VisibleChartWilliam =
                    this.chartMACD.VisibleChartMACD =
                    this.chartROC.VisibleChartROC =
                   this.chartRCI.VisibleChartRankCorrelationIndex =
                   this.chartDMI.VisibleChartDMI =
                   this.chartPsychological.VisibleChartPsychological =
                   this.chartRateOfDeviation.VisibleChartRateOfDeviation =
                   this.chartRelativeStrengthIndex.VisibleChartRSI =
                  this.chartRVI.VisibleChartRVI =
                  this.chartStochastic.VisibleChartStochastic = status;
            }

            // Slot 1 drives the controls suffixed 2, and the pattern continues below, with slot n
            // driving suffix n+1.
            if (tech == (int)EnumTechChart.UltimateOscillator)
            {
                // These are the same twelve chart kinds as slot 0, reordered so the slot's own
                // kind comes first; the order of the list does not change which controls are set.
                this.chartUltimateOscillator2.VisibleChartUltimateOscillator =
                    this.chartHeikinAshi2.VisibleChartHeikinAshi =
                   this.chartWilliam2.VisibleChartWilliam =
                   this.chartMACD2.VisibleChartMACD =
                   this.chartROC2.VisibleChartROC =
                   this.chartRCI2.VisibleChartRankCorrelationIndex =
                   this.chartDMI2.VisibleChartDMI =
                   this.chartPsychological2.VisibleChartPsychological =
                   this.chartRateOfDeviation2.VisibleChartRateOfDeviation =
                   this.chartRelativeStrengthIndex2.VisibleChartRSI =
                   this.chartRVI2.VisibleChartRVI =
                   this.chartStochastic2.VisibleChartStochastic = status;
            }

            // Slot 2 (WILLAM) drives the controls suffixed 3.
            if (tech == (int)EnumTechChart.WILLAM)
            {
                // The setters run right to left, so chartStochastic3 receives the flag first and
                // chartWilliam3 last.
                this.chartWilliam3.VisibleChartWilliam =
                    this.chartUltimateOscillator3.VisibleChartUltimateOscillator =
                    this.chartHeikinAshi3.VisibleChartHeikinAshi =
                   this.chartMACD3.VisibleChartMACD =
                   this.chartROC3.VisibleChartROC =
                   this.chartRCI3.VisibleChartRankCorrelationIndex =
                   this.chartDMI3.VisibleChartDMI =
                   this.chartPsychological3.VisibleChartPsychological =
                   this.chartRateOfDeviation3.VisibleChartRateOfDeviation =
                   this.chartRelativeStrengthIndex3.VisibleChartRSI =
                   this.chartRVI3.VisibleChartRVI =
                   this.chartStochastic3.VisibleChartStochastic = status;
            }

            // Slot 3 drives the controls suffixed 4. For example, SetControlStatusForTechChart(3,
            // false) writes false into all twelve controls ending in 4 and leaves the other seven
            // groups as they were.
            if (tech == (int)EnumTechChart.MACD)
            {
                // The same twelve kinds are set here, with MACD listed first to match the slot
                // name.
                this.chartMACD4.VisibleChartMACD =
                    this.chartWilliam4.VisibleChartWilliam =
                    this.chartUltimateOscillator4.VisibleChartUltimateOscillator =
                    this.chartHeikinAshi4.VisibleChartHeikinAshi =
                   this.chartROC4.VisibleChartROC =
                   this.chartRCI4.VisibleChartRankCorrelationIndex =
                   this.chartDMI4.VisibleChartDMI =
                   this.chartPsychological4.VisibleChartPsychological =
                   this.chartRateOfDeviation4.VisibleChartRateOfDeviation =
                   this.chartRelativeStrengthIndex4.VisibleChartRSI =
                  this.chartRVI4.VisibleChartRVI =
                  this.chartStochastic4.VisibleChartStochastic = status;
            }

            // Slot 4 (ROC) drives the controls suffixed 5.
            if (tech == (int)EnumTechChart.ROC)
            {
                // The same twelve-kind chain as the earlier slots, with ROC listed first.
                this.chartROC5.VisibleChartROC =
                    this.chartMACD5.VisibleChartMACD =
                    this.chartWilliam5.VisibleChartWilliam =
                    this.chartUltimateOscillator5.VisibleChartUltimateOscillator =
                    this.chartHeikinAshi5.VisibleChartHeikinAshi =
                   this.chartRCI5.VisibleChartRankCorrelationIndex =
                   this.chartDMI5.VisibleChartDMI =
                   this.chartPsychological5.VisibleChartPsychological =
                   this.chartRateOfDeviation5.VisibleChartRateOfDeviation =
                   this.chartRelativeStrengthIndex5.VisibleChartRSI =
                  this.chartRVI5.VisibleChartRVI =
                  this.chartStochastic5.VisibleChartStochastic = status;
            }

            // Slot 5 (RCI) drives the controls suffixed 6. Here the RCI chart is set through
            // VisibleChartRankCorrelationIndex rather than a property named after the slot.
            if (tech == (int)EnumTechChart.RCI)
            {
                // The same twelve-kind chain, with the RCI control listed first.
                this.chartRCI6.VisibleChartRankCorrelationIndex =
                       this.chartROC6.VisibleChartROC =
                        this.chartMACD6.VisibleChartMACD =
                        this.chartWilliam6.VisibleChartWilliam =
                        this.chartUltimateOscillator6.VisibleChartUltimateOscillator =
                        this.chartHeikinAshi6.VisibleChartHeikinAshi =
                       this.chartDMI6.VisibleChartDMI =
                       this.chartPsychological6.VisibleChartPsychological =
                       this.chartRateOfDeviation6.VisibleChartRateOfDeviation =
                       this.chartRelativeStrengthIndex6.VisibleChartRSI =
                      this.chartRVI6.VisibleChartRVI =
                      this.chartStochastic6.VisibleChartStochastic = status;
            }

            // Slot 6 (DMI) drives the controls suffixed 7.
            if (tech == (int)EnumTechChart.DMI)
            {
                // The blank line inside this chain is only whitespace, and the assignment
                // continues through to chartStochastic7.
                this.chartDMI7.VisibleChartDMI =
                    this.chartRCI7.VisibleChartRankCorrelationIndex =
                    this.chartROC7.VisibleChartROC =
                    this.chartMACD7.VisibleChartMACD =
                    this.chartWilliam7.VisibleChartWilliam =
                    this.chartUltimateOscillator7.VisibleChartUltimateOscillator =
                    this.chartHeikinAshi7.VisibleChartHeikinAshi =

                       this.chartPsychological7.VisibleChartPsychological =
                       this.chartRateOfDeviation7.VisibleChartRateOfDeviation =
                       this.chartRelativeStrengthIndex7.VisibleChartRSI =
                      this.chartRVI7.VisibleChartRVI =
                      this.chartStochastic7.VisibleChartStochastic = status;
            }

            // Slot 7 (Psychological) is the last slot, and it drives the controls suffixed 8.
            if (tech == (int)EnumTechChart.Psychological)
            {
                // The same twelve-kind chain, with the Psychological control first. Like the DMI
                // block, the chain continues past its blank line to chartStochastic8.
                this.chartPsychological8.VisibleChartPsychological =
                    this.chartDMI8.VisibleChartDMI =
                    this.chartRCI8.VisibleChartRankCorrelationIndex =
                    this.chartROC8.VisibleChartROC =
                    this.chartMACD8.VisibleChartMACD =
                    this.chartWilliam8.VisibleChartWilliam =
                    this.chartUltimateOscillator8.VisibleChartUltimateOscillator =
                    this.chartHeikinAshi8.VisibleChartHeikinAshi =

                       this.chartRateOfDeviation8.VisibleChartRateOfDeviation =
                       this.chartRelativeStrengthIndex8.VisibleChartRSI =
                      this.chartRVI8.VisibleChartRVI =
                      this.chartStochastic8.VisibleChartStochastic = status;
            }


        }
        #endregion
    }
}
