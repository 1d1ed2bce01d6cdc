namespace Penguin.AppCode.Chart.Trenline
{
    /// <summary>
    /// The trend line tools by their 1-based button number, the same in the chart window's tool
    /// panel (HRSFX032000.buttons) and in the detached tool window HRSFX033000: 1 move/copy,
    /// 2 trend line, 3 horizontal line, 4 vertical line, 5 Fibonacci retracement, 6 Fibonacci
    /// expansion, 7 Fibonacci fan, 8 select/edit points, 9 erase one line, 10 delete all,
    /// 11 line setting, 12 separate the tool window.
    /// </summary>
    public enum TrendLineToolType
    {
        Move = 1,
        TrendLine = 2,
        HLine = 3,
        VLine = 4,
        FiboRetrace = 5,
        FiboExpansion = 6,
        FiboFan = 7,
        Select = 8,
        Erase = 9,
        DeleteAll = 10,
        Shutoff = 11,
        Separate = 12
    }

    /// <summary>
    /// The tools as the chart's mouse-down handling (HRSFX032000.StdChartMouseDown.cs) names them: the tools that
    /// draw on a press (trend line and the three Fibonacci tools) and the modes that pick lines
    /// (move/copy, select/edit, erase and the line setting). Horizontal and vertical lines are
    /// placed on the mouse-up instead.
    /// </summary>
    public enum ToolTypeConst
    {
        HORIZONTALLINE = TrendLineToolType.Move,
        TRENDLINE = TrendLineToolType.TrendLine,
        FIBOREPLACEMENT = TrendLineToolType.FiboRetrace,
        FIBOEXPAND = TrendLineToolType.FiboExpansion,
        FIBOARC = TrendLineToolType.FiboFan,
        HORIZONTALRAY = TrendLineToolType.Select,
        ERASE_SELECTED_DRAW = TrendLineToolType.Erase,
        PENCIL = TrendLineToolType.Shutoff
    }

    /// <summary>Button numbers of HRSFX033000 that it handles by name.</summary>
    public enum ButtonIndex
    {
        DeleteAll = TrendLineToolType.DeleteAll,
        Setting = TrendLineToolType.Shutoff
    }
}
