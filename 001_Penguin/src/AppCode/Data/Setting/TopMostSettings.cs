using System;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Singleton holding the two "stay in front" choices of the setting dialog: the order windows
    /// and the other windows. It is the ForeGroundSetting of the order windows under the names the
    /// dialog reads (true is cross-order value 1, in front; false is 2), so a choice made here is
    /// what OrderForm reads. Persisted as the text "order,other" (for example "1,2") in
    /// ApplicationSetting.TopMostSetting.
    /// </summary>
    public class TopMostSettings : SettingBase
    {
        private const int IN_FRONT = 1;

        private const int NOT_IN_FRONT = 2;

        private static TopMostSettings m_TopMostSettings;

        public bool OrderTopMost
        {
            get { return ForeGroundSetting.Instance().OrderScreenCrossOrder == IN_FRONT; }
            set { ForeGroundSetting.Instance().OrderScreenCrossOrder = value ? IN_FRONT : NOT_IN_FRONT; }
        }

        public bool OtherTopMost
        {
            get { return ForeGroundSetting.Instance().OtherScreenCrossOrder == IN_FRONT; }
            set { ForeGroundSetting.Instance().OtherScreenCrossOrder = value ? IN_FRONT : NOT_IN_FRONT; }
        }

        public static TopMostSettings Instance()
        {
            if (m_TopMostSettings == null)
            {
                m_TopMostSettings = new TopMostSettings();
            }
            return m_TopMostSettings;
        }

        private TopMostSettings()
        {
        }

        /// <summary>
        /// Fewer than two fields, or a field that is not an integer, gives the defaults (order
        /// windows in front, the others not).
        /// </summary>
        public override void Load(string value)
        {
            string[] tokens = value.Split(new string[] { PARAM_SEPERATOR }, StringSplitOptions.None);
            int order;
            int other;
            if (tokens.Length < 2 || !int.TryParse(tokens[0], out order) || !int.TryParse(tokens[1], out other))
            {
                ForeGroundSetting.Instance().InitDefaultSetting();
                return;
            }
            ForeGroundSetting.Instance().OrderScreenCrossOrder = order;
            ForeGroundSetting.Instance().OtherScreenCrossOrder = other;
        }

        public override string Save()
        {
            return ForeGroundSetting.Instance().OrderScreenCrossOrder.ToString() + PARAM_SEPERATOR
                + ForeGroundSetting.Instance().OtherScreenCrossOrder.ToString();
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.TopMostSetting = Save();
        }

        public override void Destroy()
        {
            base.Destroy();
            ForeGroundSetting.Instance().InitDefaultSetting();
            m_TopMostSettings = null;
        }
    }
}
