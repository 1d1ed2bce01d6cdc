
/*
 * Pushes a one-click mode change to the open position screens by calling processOneClick on each
 * workspace's HRSFX02300 and HRSFX02400.
 */
namespace Penguin.AppCode.Data.Setting
{
    public static class PositionSetting
    {
        /// <summary>
        /// Refreshes one-click mode on both position screens in every workspace. Screens with
        /// FormState.Close are skipped.
        /// </summary>
        public static void UpdateOneClick()
        {
            // Workspaces.Count is read on each pass, and each screen is null-checked before its
            // FormState, so a workspace lacking either screen is passed over for that screen.
            for (int i = 0; i < Workspace.Workspaces.Count;i++ )
            {
                Workspace workspace = Workspace.Workspaces[i];
                if (workspace.HRSFX02300 != null)
                {
                    if (workspace.HRSFX02300.FormState != Penguin.Forms.FormState.Close)
                    {
                        workspace.HRSFX02300.processOneClick();
                    }
                }
                if (workspace.HRSFX02400 != null)
                {
                    if (workspace.HRSFX02400.FormState != Penguin.Forms.FormState.Close)
                    {
                        workspace.HRSFX02400.processOneClick();
                    }
                }
            }
        }
    }
}
