namespace Penguin.AppCode
{
    /// <summary>
    /// Edition whose texts the transfer messages use (1, 2 or 3, as App's editions).
    /// </summary>
    public static class VersionMobile
    {
        public static int VersionCode => CommonState.g_APCVersion;
    }
}
