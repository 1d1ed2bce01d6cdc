using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Fixed sizes the main window gives the windows it opens: their minimum sizes, and the offset
    /// by which each further order window is moved from the previous one (orderIndex times the
    /// offset, cycling every five windows).
    /// </summary>
    public class FormDefaults
    {
        private static FormDefaults _instance;

        public static FormDefaults Instance()
        {
            if (_instance == null)
            {
                _instance = new FormDefaults();
            }
            return _instance;
        }

        private FormDefaults()
        {
        }

        /// <summary>
        /// Minimum size of the rate panel and the rate list.
        /// </summary>
        public Size RateFormMinimumSize
        {
            get { return new Size(150, 100); }
        }

        /// <summary>
        /// Minimum size of the order list.
        /// </summary>
        public Size OrderListMinimumSize
        {
            get { return new Size(300, 100); }
        }

        /// <summary>
        /// Minimum size of the list windows (positions, margin status, history, news, calendars).
        /// </summary>
        public Size BasicForm
        {
            get { return new Size(300, 100); }
        }

        /// <summary>
        /// Minimum size of the list windows that show a header above their list.
        /// </summary>
        public Size BasicFormDomination
        {
            get { return new Size(300, 150); }
        }

        /// <summary>
        /// Offset in pixels, on both axes, between two order windows opened one after the other.
        /// </summary>
        public int CascadeOffset
        {
            get { return 20; }
        }
    }
}
