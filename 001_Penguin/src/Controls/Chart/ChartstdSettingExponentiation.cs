using System.Globalization;
using System.Resources;
using Penguin.AppCode.Chart;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// Setting panel of the exponential moving averages: short, middle and long term, each with
    /// its period, colour, line type and width.
    /// </summary>
    public class ChartstdSettingExponentiation : VirtualChartControl
    {
        private readonly ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));
        private readonly CustomGroupBox groupBox1 = new CustomGroupBox();
        private readonly ChartSettingLine lineShort;
        private readonly ChartSettingLine lineMid;
        private readonly ChartSettingLine lineLong;

        /// <summary>
        /// Travels to the settings object on save; no control of the panel changes it.
        /// </summary>
        public bool VisibleExponentiation { get; set; }

        public ChartstdSettingExponentiation()
        {
            this.Size = new System.Drawing.Size(400, 120);
            groupBox1.SetBounds(0, 0, 395, 115);
            this.Controls.Add(groupBox1);
            lineShort = new ChartSettingLine(groupBox1, 25, true);
            lineMid = new ChartSettingLine(groupBox1, 55, true);
            lineLong = new ChartSettingLine(groupBox1, 85, true);
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            groupBox1.Text = rm.GetString("ChartstdSettingExponentiation_Title", info);
            lineShort.Toggle.Text = rm.GetString("ChartstdSettingExponentiation_Short", info);
            lineMid.Toggle.Text = rm.GetString("ChartstdSettingExponentiation_Mid", info);
            lineLong.Toggle.Text = rm.GetString("ChartstdSettingExponentiation_Long", info);
            object[] lineTypes = ChartSettingLineTypes.Get(rm, info);
            lineShort.SetItems(lineTypes);
            lineMid.SetItems(lineTypes);
            lineLong.SetItems(lineTypes);
        }

        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            this.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
            groupBox1.TextColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            groupBox1.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().ColorBorder;
            lineShort.ApplyTheme(groupBox1.TextColor);
            lineMid.ApplyTheme(groupBox1.TextColor);
            lineLong.ApplyTheme(groupBox1.TextColor);
        }

        public void loadDataFromObject(cCharttdSettingExponentiation obj)
        {
            lineShort.Load(obj.ToggShortTerm, obj.ParamShortTerm, obj.ColorShortTerm, obj.LineShortTerm, obj.LineWidthShortTerm);
            lineMid.Load(obj.ToggMidTerm, obj.ParamMidTerm, obj.ColorMidTerm, obj.LineMidTerm, obj.LineWidthMidTerm);
            lineLong.Load(obj.ToggLongTerm, obj.ParamLongTerm, obj.ColorLongTerm, obj.LineLongTerm, obj.LineWidthLongTerm);
        }

        public void saveDataToObject(cCharttdSettingExponentiation obj)
        {
            obj.ToggShortTerm = lineShort.Toggle.Checked;
            obj.ToggMidTerm = lineMid.Toggle.Checked;
            obj.ToggLongTerm = lineLong.Toggle.Checked;
            obj.ParamShortTerm = lineShort.GetParam(obj.ParamShortTerm);
            obj.ParamMidTerm = lineMid.GetParam(obj.ParamMidTerm);
            obj.ParamLongTerm = lineLong.GetParam(obj.ParamLongTerm);
            obj.ColorShortTerm = lineShort.Color.SelectedColor;
            obj.ColorMidTerm = lineMid.Color.SelectedColor;
            obj.ColorLongTerm = lineLong.Color.SelectedColor;
            obj.LineShortTerm = lineShort.LineType.SelectedIndex;
            obj.LineMidTerm = lineMid.LineType.SelectedIndex;
            obj.LineLongTerm = lineLong.LineType.SelectedIndex;
            obj.LineWidthShortTerm = lineShort.GetLineWidth();
            obj.LineWidthMidTerm = lineMid.GetLineWidth();
            obj.LineWidthLongTerm = lineLong.GetLineWidth();
            obj.VisibleExponentiation = this.VisibleExponentiation;
        }
    }
}
