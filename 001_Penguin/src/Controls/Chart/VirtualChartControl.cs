namespace Penguin.Controls.Chart
{
    using AppCode;
    using AppCode.Data;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Adds no behaviour of its own; everything comes from ControlBase.
    /// </summary>
    public class VirtualChartControl : ControlBase
    {
        private IContainer components;

        public VirtualChartControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode Inherit takes its scaling from the parent control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Inherit;
        }
    }
}
