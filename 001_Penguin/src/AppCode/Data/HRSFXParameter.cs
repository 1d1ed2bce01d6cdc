namespace Penguin.AppCode.Data
{
    /// <summary>
    /// Fixed layout parameters of the workspace. Default is the one instance.
    /// </summary>
    public class HRSFXParameter
    {
        private static readonly HRSFXParameter _default = new HRSFXParameter();

        public static HRSFXParameter Default
        {
            get { return _default; }
        }

        /// <summary>
        /// Offset in pixels, on both axes, between the cascading positions that the workspace hands
        /// out to newly opened windows (Workspace.LocationPoint).
        /// </summary>
        public int MDILocationStep
        {
            get { return 20; }
        }
    }
}
