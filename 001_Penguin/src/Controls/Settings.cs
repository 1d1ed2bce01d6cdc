using System.Drawing;
using Penguin.AppCode;

namespace Penguin.Controls
{
    /// <summary>
    /// Look of the common controls, from the applied theme (Settings.Current.LockedText: the text of
    /// a disabled check box or radio button).
    /// </summary>
    public static class Settings
    {
        private static readonly ControlSetting current = new ControlSetting();

        public static ControlSetting Current
        {
            get { return current; }
        }

        public class ControlSetting
        {
            private readonly TextSetting lockedText = new TextSetting();

            public TextSetting LockedText
            {
                get { return lockedText; }
            }
        }

        public class TextSetting
        {
            public Color FontColor
            {
                get { return ThemeStore.GetInstance().DisabledTextColor; }
            }

            public Color BackColor
            {
                get { return ThemeStore.GetInstance().BackColor; }
            }
        }
    }
}
