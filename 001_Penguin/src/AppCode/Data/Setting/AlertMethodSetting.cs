/*
 * Keeps one shared pair of alert values, a method code and an icon-display code, and converts them
 * to and from a comma-separated string. Instance creates the object on first use with the defaults
 * 0 and 1. Load overwrites both values from text, Save turns them back into text, and SaveSetting
 * hands that text to the application setting's AlertSetting. Destroy drops the shared object, so
 * the next Instance call starts again from the defaults.
 */
using System;

namespace Penguin.AppCode.Data.Setting
{
    public class AlertMethodSetting : SettingBase
    {
        private int m_alertMethod;

        private int m_alertIconDisplay;

        /// <summary>
        /// Shared instance. It is null until Instance is first called, and null again after
        /// Destroy.
        /// </summary>
        private static AlertMethodSetting m_alertSetingInstance;

        public int AlertMethod
        {
            get
            {
                return m_alertMethod;
            }
            set
            {
                m_alertMethod = value;
            }
        }

        public int AlertIconDisplay
        {
            get
            {
                return m_alertIconDisplay;
            }
            set
            {
                m_alertIconDisplay = value;
            }
        }

        public static AlertMethodSetting Instance()
        {
            if (m_alertSetingInstance == null)
            {
                m_alertSetingInstance = new AlertMethodSetting();
            }

            return m_alertSetingInstance;
        }

        private AlertMethodSetting()
        {
            InitDefaultSetting();
        }

        private void InitDefaultSetting()
        {
            m_alertMethod = 0;
            m_alertIconDisplay = 1;
        }

        /// <summary>
        /// With a comma, "2,0" gives method 2 and icon display 0, and any tokens after the second
        /// are ignored. Without a comma, "3" gives method 3 and resets icon display to 1. int.Parse
        /// throws on a token that is not a number.
        /// </summary>
        public override void Load(string value)
        {
            if (value.Contains(","))
            {
                string[] alertSettingTokens = value.Split(new Char[] { ',' });
                m_alertMethod = int.Parse(alertSettingTokens[0]);
                m_alertIconDisplay = int.Parse(alertSettingTokens[1]);
            }
            else
            {
                m_alertMethod = int.Parse(value);
                m_alertIconDisplay = 1;
            }
        }

        public override string Save()
        {
            return (m_alertMethod.ToString() + "," + m_alertIconDisplay.ToString());
        }

        public override void Destroy()
        {
            base.Destroy();
            m_alertSetingInstance = null;
        }

        public void UpdateData(int alertMethod, int position)
        {
            m_alertIconDisplay = position;
            m_alertMethod = alertMethod;
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.AlertSetting = Save();
        }

    }


}
