using System;
using System.Drawing;
using Penguin.AppCode.Chart.ChartSetting;

namespace Penguin.AppCode.SettingTemplate
{
    /// <summary>
    /// The window part of a chart template (TemplateSetting.ChartOtherConfig), taken from a chart
    /// window by HRSFX032000.GetTemplateData and put back by HRSFX032000.loadTemplate: the pair,
    /// interval, chart type and zoom, which overlays and technical charts are shown, the panel
    /// heights, the scale, the link combo boxes and the trend line tool. Colours are kept as
    /// "R.G.B" text.
    /// </summary>
    [Serializable]
    public class ChartOtherSetting
    {
        /// <summary>
        /// Separator of the fields of a template's description text (TemplateSetting.Info).
        /// </summary>
        public const string SEMICOLON = ";";

        public string CurrencyPairText { get; set; } = "";
        public string IntervalText { get; set; } = "";
        public string IntervalType { get; set; } = "1";
        public string ChartType { get; set; } = "0";
        public string ChartZoom { get; set; } = "";
        public string StartDate { get; set; } = "";
        public string StartDateClicked { get; set; }
        public int ScrollTimeValue { get; set; } = -1;
        public string DisplayText { get; set; } = "";

        public bool[] ShowStd { get; set; } = new bool[8];
        public bool[] ShowTech1 { get; set; } = new bool[8];
        public bool[] ShowTech2 { get; set; } = new bool[8];
        public bool[] ShowTech3 { get; set; } = new bool[8];
        public bool[] ShowTech4 { get; set; } = new bool[8];
        public bool[] ShowTech5 { get; set; } = new bool[8];
        public bool[] ShowTech6 { get; set; } = new bool[8];
        public bool[] ShowTech7 { get; set; } = new bool[8];
        public bool[] ShowTech8 { get; set; } = new bool[8];
        public bool HideTechCharts { get; set; }

        public int[] HeightOfTechChartAreaArray { get; set; } = new int[8];
        public double[] RatioSpliterArray { get; set; } = new double[8];
        public int HeightOfPanelChart { get; set; }
        public bool[] IsColapseHeaderTextOfChartAreaArray { get; set; } = new bool[9];

        public bool ShowCrossLine { get; set; }
        public int MoveMode { get; set; }
        public bool IsSetMinMax { get; set; }
        public bool IsSetPipMinMax { get; set; }
        public double[] FixMinMax { get; set; } = new double[2];
        public double[] FixPipMinMax { get; set; } = new double[2];
        public bool IsFixedScaleWidth { get; set; }
        public double FixedScaleWidth { get; set; }
        public bool IsHorScrollLockScroll { get; set; }

        public int TradeLinkIndex { get; set; } = -1;
        public int NumberCandleLinkIndex { get; set; } = -1;
        public int CPLinkIndex { get; set; } = -1;
        public int AshiLinkIndex { get; set; } = -1;

        /// <summary>
        /// The overlay and object display switches: the old eight-flag form and its replacement.
        /// </summary>
        public bool[] OtherChartSetting { get; set; }
        public OtherChartSetting OtherChartSettingNew { get; set; }

        public bool IsMagnet { get; set; }
        public bool IsTrendLineToolOpen { get; set; }
        public int TrendLineToolIndex { get; set; }
        public Point TrendLineToolPosition { get; set; }
        public int TrendLineTool_SelectedLineType { get; set; }
        public int TrendLineTool_SelectedLineThichness { get; set; } = 1;
        public string TrendLineTool_SelectedTrendLineColor { get; set; }
        public int SelectedLineType { get; set; }
        public int SelectedLineThichness { get; set; } = 1;
        public string SelectedTrendLineColor { get; set; }

        public bool IsExternalTrendLineToolOpen { get; set; }
        public int ExTrendLineToolIndex { get; set; }
        public Point ExTrendLineToolPosition { get; set; }
        public int ExTrendLineTool_SelectedLineType { get; set; }
        public int ExTrendLineTool_SelectedLineThichness { get; set; } = 1;
        public string ExTrendLineTool_SelectedTrendLineColor { get; set; }
    }
}
