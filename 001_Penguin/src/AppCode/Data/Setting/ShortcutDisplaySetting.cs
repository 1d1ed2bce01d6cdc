using System;
using System.Collections;
using System.Text;
using static Penguin.AppCode.Common;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Singleton holding the toolbar layout of the main window: the ids of the shown slots in
    /// display order. A button's id is its tag ("TOOLBAR_n") and the separator's id is
    /// ShortcutSetting.ToolbarItem11. The list is index-aligned with the toolbar's slots, so the
    /// default is every slot in the toolbar's own order, with the separator fifth. Persisted as
    /// the comma-separated ids in ApplicationSetting.ShortcutDisplaySetting.
    /// </summary>
    public class ShortcutDisplaySetting : SettingBase
    {
        private static ShortcutDisplaySetting m_ShortcutDisplaySetting;

        private ArrayList _lstShortcutDisplaySetting = new ArrayList();

        #region Property
        public ArrayList LstShortcutDisplaySetting
        {
            get { return _lstShortcutDisplaySetting; }
            set { _lstShortcutDisplaySetting = value; }
        }
        #endregion

        public static ShortcutDisplaySetting Instance()
        {
            if (m_ShortcutDisplaySetting == null)
            {
                m_ShortcutDisplaySetting = new ShortcutDisplaySetting();
            }
            return m_ShortcutDisplaySetting;
        }

        private ShortcutDisplaySetting()
        {
            // The toolbar's default slots (Common.ShortcutSetting): buttons 0 to 3, the separator,
            // then buttons 4 to 10.
            for (int k = 0; k < 11; k++)
            {
                if (k == 4)
                {
                    _lstShortcutDisplaySetting.Add(ShortcutSetting.ToolbarItem11.ToString());
                }
                _lstShortcutDisplaySetting.Add("TOOLBAR_" + k.ToString());
            }
        }

        /// <summary>
        /// Reads the text written by Save. An empty text is a toolbar with nothing shown.
        /// </summary>
        public override void Load(string value)
        {
            _lstShortcutDisplaySetting = new ArrayList(value.Split(new string[] { PARAM_SEPERATOR }, StringSplitOptions.RemoveEmptyEntries));
        }

        public override string Save()
        {
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < _lstShortcutDisplaySetting.Count; i++)
            {
                strBuilder.Append(i == 0 ? "" : PARAM_SEPERATOR).Append(_lstShortcutDisplaySetting[i].ToString());
            }
            return strBuilder.ToString();
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.ShortcutDisplaySetting = Save();
        }

        public override void Destroy()
        {
            base.Destroy();
            m_ShortcutDisplaySetting = null;
        }
    }
}
