using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode.Chart;
using ColorPanel = Penguin.Controls.HRSFX070000.ColorPanel;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// Setting panel of the MACD: the MACD line (short and long EMA periods), the signal line
    /// (its smoothing period) and the histogram of their difference with its up and down colours.
    /// </summary>
    public class ChartMACD : VirtualChartControl
    {
        private readonly ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));
        private readonly CustomGroupBox groupBox1 = new CustomGroupBox();
        private readonly ChartSettingLine lineMACD;
        private readonly HRSFX032002TextBox txtLongTerm = new HRSFX032002TextBox();
        private readonly ChartSettingLine lineSignal;
        private readonly CheckBox cbxDeviation = new CheckBox();
        private readonly ColorPanel colorUpFrame = new ColorPanel();
        private readonly ColorPanel colorUpFill = new ColorPanel();
        private readonly ColorPanel colorDownFrame = new ColorPanel();
        private readonly ColorPanel colorDownFill = new ColorPanel();

        public bool VisibleChartMACD { get; set; }

        public ChartMACD(string name)
        {
            this.Name = name;
            this.Size = new System.Drawing.Size(450, 120);
            groupBox1.SetBounds(0, 0, 445, 115);
            this.Controls.Add(groupBox1);
            lineMACD = new ChartSettingLine(groupBox1, 25, true);
            txtLongTerm.SetBounds(385, 25, 40, 20);
            txtLongTerm.KeyPress += (s, e) => CommonAction.insertNumber(s, e);
            lineSignal = new ChartSettingLine(groupBox1, 55, true);
            cbxDeviation.SetBounds(10, 85, 120, 20);
            colorUpFrame.SetBounds(185, 85, 20, 20);
            colorUpFill.SetBounds(215, 85, 20, 20);
            colorDownFrame.SetBounds(245, 85, 20, 20);
            colorDownFill.SetBounds(275, 85, 20, 20);
            groupBox1.Controls.AddRange(new Control[] { txtLongTerm, cbxDeviation, colorUpFrame, colorUpFill, colorDownFrame, colorDownFill });
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            groupBox1.Text = rm.GetString("ChartMACD_Title", info);
            lineMACD.Toggle.Text = rm.GetString("ChartMACD_MACD", info);
            lineSignal.Toggle.Text = rm.GetString("ChartMACD_Signal", info);
            cbxDeviation.Text = rm.GetString("ChartMACD_Deviation", info);
            object[] lineTypes = ChartSettingLineTypes.Get(rm, info);
            lineMACD.SetItems(lineTypes);
            lineSignal.SetItems(lineTypes);
        }

        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
            groupBox1.TextColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            groupBox1.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().ColorBorder;
            lineMACD.ApplyTheme(groupBox1.TextColor);
            lineSignal.ApplyTheme(groupBox1.TextColor);
            cbxDeviation.ForeColor = groupBox1.TextColor;
        }

        public void loadDataFromObject(cChartMACD obj)
        {
            lineMACD.Load(obj.ToggMACD, obj.ParamEMAShortTerm, obj.ColorMACD, obj.LineMACD, obj.LineWidthMACD);
            txtLongTerm.Text = obj.ParamEMALongTerm.ToString();
            lineSignal.Load(obj.ToggSmoothsignal, obj.ParamSmoothSignal, obj.ColorSmoothSignal, obj.LineSmoothSignal, obj.LineWidthSmoothSignal);
            cbxDeviation.Checked = obj.ToggDeviation;
            colorUpFrame.SelectedColor = obj.ColorDeviationUpFrame;
            colorUpFill.SelectedColor = obj.ColorDeviationUpFill;
            colorDownFrame.SelectedColor = obj.ColorDeviationDownFrame;
            colorDownFill.SelectedColor = obj.ColorDeviationDownFill;
        }

        public void saveDataToObject(cChartMACD obj)
        {
            double longTerm;
            obj.ToggMACD = lineMACD.Toggle.Checked;
            obj.ToggSmoothsignal = lineSignal.Toggle.Checked;
            obj.ToggDeviation = cbxDeviation.Checked;
            obj.ParamEMAShortTerm = lineMACD.GetParam(obj.ParamEMAShortTerm);
            if (double.TryParse(txtLongTerm.Text, out longTerm) && longTerm > 0) obj.ParamEMALongTerm = longTerm;
            obj.ParamSmoothSignal = lineSignal.GetParam(obj.ParamSmoothSignal);
            obj.ColorMACD = lineMACD.Color.SelectedColor;
            obj.ColorSmoothSignal = lineSignal.Color.SelectedColor;
            obj.ColorDeviationUpFrame = colorUpFrame.SelectedColor;
            obj.ColorDeviationUpFill = colorUpFill.SelectedColor;
            obj.ColorDeviationDownFrame = colorDownFrame.SelectedColor;
            obj.ColorDeviationDownFill = colorDownFill.SelectedColor;
            obj.LineMACD = lineMACD.LineType.SelectedIndex;
            obj.LineSmoothSignal = lineSignal.LineType.SelectedIndex;
            obj.LineWidthMACD = lineMACD.GetLineWidth();
            obj.LineWidthSmoothSignal = lineSignal.GetLineWidth();
            obj.VisibleChartMACD = this.VisibleChartMACD;
        }
    }
}
