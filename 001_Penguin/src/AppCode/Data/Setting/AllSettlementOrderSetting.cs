using System;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Singleton holding the default amounts of the batch close (HRSFX024001): the upper and the
    /// lower limit as the setting page returns them, digits without separators, empty when not
    /// set. Persisted as the text "upper,lower" in ApplicationSetting.AllSettlementOrderSetting.
    /// </summary>
    public class AllSettlementOrderSetting : SettingBase
    {
        private static AllSettlementOrderSetting m_AllSettlementOrderSetting;

        private string m_UpperLimit = string.Empty;

        private string m_LowerLimit = string.Empty;

        public string UpperLimit
        {
            get { return m_UpperLimit; }
            set { m_UpperLimit = value; }
        }

        public string LowerLimit
        {
            get { return m_LowerLimit; }
            set { m_LowerLimit = value; }
        }

        public static AllSettlementOrderSetting Instance()
        {
            if (m_AllSettlementOrderSetting == null)
            {
                m_AllSettlementOrderSetting = new AllSettlementOrderSetting();
            }
            return m_AllSettlementOrderSetting;
        }

        private AllSettlementOrderSetting()
        {
        }

        /// <summary>
        /// A text without the separator is the upper limit alone.
        /// </summary>
        public override void Load(string value)
        {
            string[] tokens = value.Split(new string[] { PARAM_SEPERATOR }, StringSplitOptions.None);
            m_UpperLimit = tokens[0];
            m_LowerLimit = tokens.Length > 1 ? tokens[1] : string.Empty;
        }

        public override string Save()
        {
            return m_UpperLimit + PARAM_SEPERATOR + m_LowerLimit;
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.AllSettlementOrderSetting = Save();
        }

        public override void Destroy()
        {
            base.Destroy();
            m_AllSettlementOrderSetting = null;
        }
    }
}
