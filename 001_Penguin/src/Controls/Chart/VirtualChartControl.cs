namespace Penguin.Controls.Chart
{
    using AppCode;
    using AppCode.Data;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Adds only ReplaceItems, which its panels share; everything else comes from ControlBase.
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
        /// Replaces a list's items and keeps its selected index, so a panel can apply the
        /// language again without the lists growing.
        /// </summary>
        protected static void ReplaceItems(ComboBox box, object[] items)
        {
            int index = box.SelectedIndex;
            box.Items.Clear();
            box.Items.AddRange(items);
            box.SelectedIndex = index;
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
