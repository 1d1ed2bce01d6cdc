namespace Penguin.AppCode
{
    /// <summary>
    /// Facts about the build that the main window's menu reads.
    /// </summary>
    public static class Base
    {
        public static class SystemConfiguration
        {
            /// <summary>
            /// The server the program is built for, as CrossLib.APIServices.ServerId numbers them.
            /// This build is for neither of those servers, so the menu takes its default pages.
            /// </summary>
            public static int SysServerId
            {
                get { return -1; }
            }
        }
    }
}
