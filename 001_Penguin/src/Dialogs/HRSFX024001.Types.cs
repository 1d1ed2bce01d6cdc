namespace Penguin.Dialogs
{
    public partial class HRSFX024001 : MasterDialog
    {
        /// <summary>
        /// Screen layout of the brand: the Orange layout takes no amount limits from the bulk
        /// settlement setting.
        /// </summary>
        private static class CommonLayout
        {
            public enum LayoutType
            {
                Standard = 0,
                Orange = 1
            }

            public static LayoutType currentLayout = LayoutType.Standard;
        }
    }
}
