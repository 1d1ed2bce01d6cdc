/*
 * Ties the shared trendline window (the HRSFX033000 instance) to whichever chart form was
 * activated last, and repaints this form's charts. On activation the form either shows that window
 * topmost without activating it, or makes itself the window's owner, depending on Attached and
 * TopMost. It then hands over the current pair text, rebinds ActiveChartForm, and focuses the main
 * chart followed by each tech chart that mShowTechArray marks as shown. DoRefresh queues deferred
 * repaints, while DoForceRefresh paints at once; both write any exception to the console and carry
 * on.
 */
namespace Penguin.Forms
{
    using Penguin.Controls.Components;
    using Penguin.Dialogs;
    using System;
    using System.Windows.Forms;

    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // TopMost is read after base.OnActivated has run.
            bool topMost = base.TopMost;
            HRSFX033000 hrsfx = HRSFX033000.Instance();
            // Detached and topmost, the trendline window is only shown without taking activation.
            // Detached and not topmost, ActiveExternalTrendline reparents and activates it.
            // Attached forms take neither branch.
            if (!this.Attached & topMost)
            {
                if (hrsfx.Visible)
                {
                    ShowInactiveTopmost(hrsfx);
                }
            }
            else if (!this.Attached && hrsfx.Visible)
            {
                this.ActiveExternalTrendline();
            }
            // The pair text is pushed on every activation, even while the trendline window is
            // hidden.
            hrsfx.CurrencyPair = this.cbbcurrentpair.Text;
            if (hrsfx.Visible && (hrsfx.ActiveChartForm != this))
            {
                // This runs only when the window is visible and bound to another chart form; the
                // reference is reset to null before this form is assigned.
                hrsfx.ActiveChartForm = null;
                hrsfx.ActiveChartForm = this;
            }
            // Each Focus call moves focus on, so it ends on the last shown chart. For example, if
            // only slots 0 and 3 are shown, focus ends on chartTech4.
            if (!this.chartStd.Focused)
            {
                this.chartStd.Focus();
            }
            if (this.mShowTechArray[0] && !this.chartTech1.Focused)
            {
                this.chartTech1.Focus();
            }
            if (this.mShowTechArray[1] && !this.chartTech2.Focused)
            {
                this.chartTech2.Focus();
            }
            if (this.mShowTechArray[2] && !this.chartTech3.Focused)
            {
                this.chartTech3.Focus();
            }
            if (this.mShowTechArray[3] && !this.chartTech4.Focused)
            {
                this.chartTech4.Focus();
            }
            if (this.mShowTechArray[4] && !this.chartTech5.Focused)
            {
                this.chartTech5.Focus();
            }
            if (this.mShowTechArray[5] && !this.chartTech6.Focused)
            {
                this.chartTech6.Focus();
            }
            if (this.mShowTechArray[6] && !this.chartTech7.Focused)
            {
                this.chartTech7.Focus();
            }
            if (this.mShowTechArray[7] && !this.chartTech8.Focused)
            {
                this.chartTech8.Focus();
            }
        }

        /// <summary>
        /// Does nothing unless the trendline window is visible and owned by another form. Activate
        /// then moves activation from this form to that window.
        /// </summary>
        private void ActiveExternalTrendline()
        {
            HRSFX033000 hrsfx = HRSFX033000.Instance();
            if (hrsfx.Visible && hrsfx.Owner != this)
            {
                hrsfx.Owner = null;
                hrsfx.Owner = this;
                hrsfx.Activate();
            }
        }

        /// <summary>
        /// Invalidate only marks a chart for repainting; painting happens when the message loop
        /// handles it. Slots 0 to 7 of mShowTechArray map to chartTech1 to chartTech8. If the array
        /// has fewer than eight entries, the index exception is caught and the remaining charts are
        /// skipped.
        /// </summary>
        public void DoRefresh()
        {
            try
            {
                this.chartStd.Invalidate();
                if (this.mShowTechArray[0])
                {
                    this.chartTech1.Invalidate();
                }
                if (this.mShowTechArray[1])
                {
                    this.chartTech2.Invalidate();
                }
                if (this.mShowTechArray[2])
                {
                    this.chartTech3.Invalidate();
                }
                if (this.mShowTechArray[3])
                {
                    this.chartTech4.Invalidate();
                }
                if (this.mShowTechArray[4])
                {
                    this.chartTech5.Invalidate();
                }
                if (this.mShowTechArray[5])
                {
                    this.chartTech6.Invalidate();
                }
                if (this.mShowTechArray[6])
                {
                    this.chartTech7.Invalidate();
                }
                if (this.mShowTechArray[7])
                {
                    this.chartTech8.Invalidate();
                }
            }
            catch (Exception exception)
            {
                // Only the message is written; the stack trace is dropped.
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Refresh invalidates and paints at once, so this call returns only after each shown chart
        /// has been drawn.
        /// </summary>
        public void DoForceRefresh()
        {
            try
            {
                this.chartStd.Refresh();
                if (this.mShowTechArray[0])
                {
                    this.chartTech1.Refresh();
                }
                if (this.mShowTechArray[1])
                {
                    this.chartTech2.Refresh();
                }
                if (this.mShowTechArray[2])
                {
                    this.chartTech3.Refresh();
                }
                if (this.mShowTechArray[3])
                {
                    this.chartTech4.Refresh();
                }
                if (this.mShowTechArray[4])
                {
                    this.chartTech5.Refresh();
                }
                if (this.mShowTechArray[5])
                {
                    this.chartTech6.Refresh();
                }
                if (this.mShowTechArray[6])
                {
                    this.chartTech7.Refresh();
                }
                if (this.mShowTechArray[7])
                {
                    this.chartTech8.Refresh();
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }
    }
}
