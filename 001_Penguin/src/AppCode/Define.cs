using System.Collections.Generic;
using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Definitions the screens read by fixed paths: the look of the current user's selected theme
    /// (CurrentUserSetting.StyleSetting.SelectedTheme, which is ThemeManager), the server base
    /// address (Constants.BASEURL), the toolbar's images and layout of the applied theme
    /// (Constant, from ThemeStore) and the names of the chart tool buttons.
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
                get { return ProgramConstants.TradingServerUrl; }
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
                get { return ThemeStore.GetInstance().ToolbarImages; }
            }

            public static List<Image> toolbarImageHover
            {
                get { return ThemeStore.GetInstance().ToolbarHoverImages; }
            }

            public static List<Image> toolbarImageClick
            {
                get { return ThemeStore.GetInstance().ToolbarClickImages; }
            }

            /// <summary>
            /// An image of the size of every toolbar icon.
            /// </summary>
            public static Image toolbarButtonImage
            {
                get { return ThemeStore.GetInstance().ToolbarImages[0]; }
            }

            public static int toolbarIconLeft
            {
                get { return ThemeStore.GetInstance().ToolbarImageTop; }
            }

            public static int toolbarIconTop
            {
                get { return ThemeStore.GetInstance().ToolbarButtonTop; }
            }

            public static int toolbarLeftText
            {
                get { return ThemeStore.GetInstance().ToolbarTextLeft; }
            }

            public static int toolbarWordsTop
            {
                get { return ThemeStore.GetInstance().ToolbarTextTop; }
            }

            public static Color toolBar_line_1
            {
                get { return ThemeStore.GetInstance().ToolbarLine1Color; }
            }

            public static Color toolBar_line_2
            {
                get { return ThemeStore.GetInstance().ToolbarLine2Color; }
            }

            public static Color toolbar_border
            {
                get { return ThemeStore.GetInstance().ToolbarBorderColor; }
            }
        }
    }
}
