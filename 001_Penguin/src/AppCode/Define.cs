using System.Collections.Generic;
using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Definitions the screens read by fixed paths: the look of the current user's selected theme
    /// (CurrentUserSetting.StyleSetting.SelectedTheme, which is ThemeManager), the server base
    /// address (Constants.BASEURL), the toolbar's images and layout of the applied theme
    /// (Constant, from hy) and the names of the chart tool buttons.
    /// </summary>
    public static class Define
    {
        /// <summary>
        /// Name of the magnet (snap to price) button of the chart's trend line tools.
        /// </summary>
        public const string BDS_NAME_BTN_MAGNET = "btnMagnet";

        public static readonly UserSetting CurrentUserSetting = new UserSetting();

        public sealed class UserSetting
        {
            public readonly Style StyleSetting = new Style();
        }

        public sealed class Style
        {
            public ThemeManager SelectedTheme
            {
                get { return ThemeManager.GetInstance(); }
            }
        }

        public static class Constants
        {
            public static string BASEURL
            {
                get { return hz.bek; }
            }
        }

        /// <summary>
        /// The toolbar of the main window: its images (normal, hover, click; one per button, in
        /// button order), the offsets of icon and text in a button, and the colours of its lines.
        /// </summary>
        public static class Constant
        {
            public static List<Image> toolbarImage
            {
                get { return hy.axr().cbq; }
            }

            public static List<Image> toolbarImageHover
            {
                get { return hy.axr().cbr; }
            }

            public static List<Image> toolbarImageClick
            {
                get { return hy.axr().cbs; }
            }

            /// <summary>
            /// An image of the size of every toolbar icon.
            /// </summary>
            public static Image toolbarButtonImage
            {
                get { return hy.axr().cbq[0]; }
            }

            public static int toolbarIconLeft
            {
                get { return hy.axr().cbt; }
            }

            public static int toolbarIconTop
            {
                get { return hy.axr().cbu; }
            }

            public static int toolbarLeftText
            {
                get { return hy.axr().cbv; }
            }

            public static int toolbarWordsTop
            {
                get { return hy.axr().cbx; }
            }

            public static Color toolBar_line_1
            {
                get { return hy.axr().cdd; }
            }

            public static Color toolBar_line_2
            {
                get { return hy.axr().cde; }
            }

            public static Color toolbar_border
            {
                get { return hy.axr().cbp; }
            }
        }
    }
}
