using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;

namespace Penguin.Controls
{
    /// <summary>
    /// The bar under a history grid that shows the totals of the search: one caption and one
    /// value label for each total, left to right. The captions come from Languages.HRSFX050000
    /// under the keys the subclass gives; UpdateData takes the values in the same order.
    /// </summary>
    public class DisplayingInfoBar : ControlBase
    {
        private readonly string[] _captionKeys;
        private readonly Label[] _captions;
        private readonly Label[] _values;
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel();

        protected DisplayingInfoBar(string[] captionKeys)
        {
            _captionKeys = captionKeys;
            _captions = new Label[captionKeys.Length];
            _values = new Label[captionKeys.Length];
            _panel.Dock = DockStyle.Fill;
            _panel.WrapContents = false;
            _panel.Margin = new Padding(0);
            for (int i = 0; i < captionKeys.Length; i++)
            {
                _captions[i] = new Label { AutoSize = true, Margin = new Padding(8, 4, 2, 0), Text = captionKeys[i] };
                _values[i] = new Label { AutoSize = true, Margin = new Padding(0, 4, 8, 0), Text = PCHARS.AMOUNT_INIT_VALUE };
                _panel.Controls.Add(_captions[i]);
                _panel.Controls.Add(_values[i]);
            }
            this.Controls.Add(_panel);
            this.ForeColor = ThemeStore.GetInstance().TextColor;
            this.Font = ThemeStore.GetInstance().BaseFont;
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX050000));
            for (int i = 0; i < _captionKeys.Length; i++)
            {
                _captions[i].Text = rm.GetString(_captionKeys[i], info);
            }
        }

        public override void ApplyTheme(int theme)
        {
            this.ForeColor = ThemeStore.GetInstance().TextColor;
        }

        /// <summary>
        /// Shows the totals, in the order of the captions.
        /// </summary>
        protected void SetValues(params string[] values)
        {
            for (int i = 0; i < _values.Length && i < values.Length; i++)
            {
                _values[i].Text = values[i];
            }
        }
    }
}
