using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode.Chart;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// Setting panel of the ultimate oscillator: one line over three periods (short, middle and
    /// long), with its colour, line type and width.
    /// </summary>
    public class ChartUltimateOscillator : VirtualChartControl
    {
        private readonly ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));
        private readonly CustomGroupBox groupBox1 = new CustomGroupBox();
        private readonly ChartSettingLine lineUOSI;
        private readonly HRSFX032002TextBox txtParam2 = new HRSFX032002TextBox();
        private readonly HRSFX032002TextBox txtParam3 = new HRSFX032002TextBox();

        public bool VisibleChartUltimateOscillator { get; set; }

        public ChartUltimateOscillator(string name)
        {
            this.Name = name;
            this.Size = new System.Drawing.Size(400, 90);
            groupBox1.SetBounds(0, 0, 395, 85);
            this.Controls.Add(groupBox1);
            lineUOSI = new ChartSettingLine(groupBox1, 25, true);
            txtParam2.SetBounds(135, 55, 40, 20);
            txtParam3.SetBounds(185, 55, 40, 20);
            txtParam2.KeyPress += (s, e) => CommonAction.insertNumber(s, e);
            txtParam3.KeyPress += (s, e) => CommonAction.insertNumber(s, e);
            groupBox1.Controls.AddRange(new Control[] { txtParam2, txtParam3 });
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            groupBox1.Text = rm.GetString("ChartUltimateOscillator_Title", info);
            lineUOSI.Toggle.Text = rm.GetString("ChartUltimateOscillator_UOSI", info);
            lineUOSI.SetItems(ChartSettingLineTypes.Get(rm, info));
        }

        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
            groupBox1.TextColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            groupBox1.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().ColorBorder;
            lineUOSI.ApplyTheme(groupBox1.TextColor);
        }

        public void loadDataFromObject(cChartUltimateOscillator obj)
        {
            lineUOSI.Load(obj.ToggleUOSI, obj.Param1, obj.ColorUOSI, obj.LineUOSI, obj.LineWidthUOSI);
            txtParam2.Text = obj.Param2.ToString();
            txtParam3.Text = obj.Param3.ToString();
        }

        public void saveDataToObject(cChartUltimateOscillator obj)
        {
            double value;
            obj.ToggleUOSI = lineUOSI.Toggle.Checked;
            obj.Param1 = lineUOSI.GetParam(obj.Param1);
            if (double.TryParse(txtParam2.Text, out value) && value > 0) obj.Param2 = value;
            if (double.TryParse(txtParam3.Text, out value) && value > 0) obj.Param3 = value;
            obj.ColorUOSI = lineUOSI.Color.SelectedColor;
            obj.LineUOSI = lineUOSI.LineType.SelectedIndex;
            obj.LineWidthUOSI = lineUOSI.GetLineWidth();
            obj.VisibleChartUltimateOscillator = this.VisibleChartUltimateOscillator;
        }
    }
}
