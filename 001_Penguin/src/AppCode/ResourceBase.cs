using System.Drawing;
using Penguin.AppCode.Data.Setting;
using Penguin.Properties;

namespace Penguin.AppCode
{
    /// <summary>
    /// The images, colour and font the toolbar buttons (Controls.HRSFX002000.PButton) paint
    /// with: the left cap, middle and right cap of the hovered and of the pressed button
    /// background, in the blue images for the dark theme (index 0) and the white ones otherwise,
    /// the border colour and the text font of the current theme (ThemeStore).
    /// </summary>
    public class ResourceBase
    {
        private static readonly ResourceBase _instance = new ResourceBase();

        public static ResourceBase Instance
        {
            get { return _instance; }
        }

        private ResourceBase()
        {
        }

        private static bool Blue
        {
            get { return AppConfig.Instance.Theme == ThemeManager.Dark; }
        }

        public Font FontNormal
        {
            get { return ThemeStore.GetInstance().BaseFont; }
        }

        public Color ColorButtonBorder
        {
            get { return ThemeStore.GetInstance().BorderColor; }
        }

        public Image ImageBtnColor_Hover_Left
        {
            get { return Blue ? Resources.toolbar_Lefthover_blue : Resources.toolbar_Lefthover_white; }
        }

        public Image ImageBtnColor_Hover_Center
        {
            get { return Blue ? Resources.toolbar_hover_blue : Resources.toolbar_hover_white; }
        }

        public Image ImageBtnColor_Hover_Right
        {
            get { return Blue ? Resources.toolbar_Righthover_blue : Resources.toolbar_Righthover_white; }
        }

        public Image ImageBtnColor_Click_Left
        {
            get { return Blue ? Resources.toolbar_click_left_blue : Resources.toolbar_click_left_white; }
        }

        public Image ImageBtnColor_Click_Center
        {
            get { return Blue ? Resources.toolbar_click_blue : Resources.toolbar_click_white; }
        }

        public Image ImageBtnColor_Click_Right
        {
            get { return Blue ? Resources.toolbar_click_right_blue : Resources.toolbar_click_right_white; }
        }
    }
}
