namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Notice codes sent to the chart windows through EventCentral.FireEvent as the Clicks of a
    /// MouseEventArgs (HRSFX032000_NotifyHandler switches on them).
    /// </summary>
    public enum OwnMOUSEEVENT
    {
        /// <summary>The price scale settings changed (HRSFX032003): the charts redraw their range.</summary>
        UPDATERANGE = -7
    }
}
