namespace Penguin.AppCode.App
{
    /// <summary>
    /// State of the main window (HRSFX002000) shared with the order screens: while
    /// _isBlockSendOrder is set, no order is to be sent (set when the main window starts showing).
    /// </summary>
    public class HRSFX000002H
    {
        private static HRSFX000002H _instance;

        public bool _isBlockSendOrder;

        public static HRSFX000002H Instance()
        {
            if (_instance == null)
            {
                _instance = new HRSFX000002H();
            }
            return _instance;
        }
    }
}
