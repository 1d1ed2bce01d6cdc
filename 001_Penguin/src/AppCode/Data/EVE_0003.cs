namespace Penguin.AppCode.Data
{
    /// <summary>
    /// The request of the event message EVE_0003, as the main window's ProcessEVE delegate names
    /// it. Nothing in this version sends it, so it carries no fields.
    /// </summary>
    public class EVE_0003Request
    {
    }

    /// <summary>
    /// The reply to EVE_0003Request.
    /// </summary>
    public class EVE_0003Response
    {
    }
}
