
/*
 * Keeps the order method and the limit, stop and trail pip flags for the rate list and the rate
 * panel in one lazily created singleton, and turns them into an eight-field comma string and back.
 * Instance() builds the object with defaults, Load overwrites the values from a stored string, and
 * UpdateDataRateList and UpdateDataRatePanel overwrite one side's four values from code.
 * SaveSetting puts Save()'s string into the application settings' OrderMethodSetting, the same
 * entry OrderSetting.LoadSetting later hands back to Load. Destroy drops the singleton so the next
 * Instance() starts from defaults.
 */
namespace Penguin.AppCode.Data.Setting
{
    public class OrderMethodRateSetting : SettingBase
    {
        private static OrderMethodRateSetting m_OrderMethodRateSetting;
        #region Member variable
        /// <summary>
        /// Each value is kept twice, once for the rate list and once for the rate panel, and Save
        /// and Load keep the list value ahead of the panel value in every pair.
        /// </summary>
        private int m_RateListOrderMethod;
        private int m_RatePanelOrderMethod;
        private bool m_isLimitPip_RateList;
        private bool m_isStopPip_RateList;
        private bool m_isTrailPip_RateList;
        private bool m_isLimitPip_RatePanel;
        private bool m_isStopPip_RatePanel;
        private bool m_isTrailPip_RatePanel;
        #endregion
        #region Property
        public int RateListOrderMethod
        {
            get { return m_RateListOrderMethod; }
            set { m_RateListOrderMethod = value; }
        }
        public int RatePanelOrderMethod
        {
            get { return m_RatePanelOrderMethod; }
            set { m_RatePanelOrderMethod = value; }
        }
        public bool IsLimitPip_RateList
        {
            get { return m_isLimitPip_RateList; }
            set { m_isLimitPip_RateList = value; }
        }
        public bool IsStopPip_RateList
        {
            get { return m_isStopPip_RateList; }
            set { m_isStopPip_RateList = value; }
        }
        public bool IsTrailPip_RateList
        {
            get { return m_isTrailPip_RateList; }
            set { m_isTrailPip_RateList = value; }
        }
        public bool IsLimitPip_RatePanel
        {
            get { return m_isLimitPip_RatePanel; }
            set { m_isLimitPip_RatePanel = value; }
        }
        public bool IsStopPip_RatePanel
        {
            get { return m_isStopPip_RatePanel; }
            set { m_isStopPip_RatePanel = value; }
        }
        public bool IsTrailPip_RatePanel
        {
            get { return m_isTrailPip_RatePanel; }
            set { m_isTrailPip_RatePanel = value; }
        }
        #endregion

        #region Public Function
        #region Static Function
        /// <summary>
        /// Creates the singleton on first use, and the private constructor runs InitDefaultSetting,
        /// so a new instance starts with order method 1 on both sides and every pip flag false.
        /// </summary>
        public static OrderMethodRateSetting Instance()
        {
            if (m_OrderMethodRateSetting == null)
            {
                m_OrderMethodRateSetting = new OrderMethodRateSetting();
            }

            return m_OrderMethodRateSetting;
        }
        #endregion

        private OrderMethodRateSetting()
        {
            InitDefaultSetting();
        }

        public void InitDefaultSetting()
        {
            m_RatePanelOrderMethod = 1; 
            m_RateListOrderMethod = 1;

            m_isLimitPip_RateList = false;
            m_isLimitPip_RatePanel = false;
            m_isStopPip_RateList = false;
            m_isStopPip_RatePanel = false;
            m_isTrailPip_RateList = false;
            m_isTrailPip_RatePanel = false;
        }

        public override void Load(string value)
        {
            // A null value throws here, before the try, so it is not turned into defaults;
            // OrderSetting.LoadSetting passes only non-empty strings.
            string[] loadValue = value.Split(',');

            // Fewer than eight fields resets everything to defaults, while fields past the eighth
            // are ignored. For example, "2,1,True" has three fields and yields order methods 1 and
            // 1 with all flags false.
            if (loadValue.Length < 8)
            {
                m_RatePanelOrderMethod = 1;
                m_RateListOrderMethod = 1;
                m_isLimitPip_RateList = false;
                m_isLimitPip_RatePanel = false;
                m_isStopPip_RateList = false;
                m_isStopPip_RatePanel = false;
                m_isTrailPip_RateList = false;
                m_isTrailPip_RatePanel = false;
                return;
            }

            // Field order matches Save: 0 is the list method, 1 the panel method, then the limit,
            // stop and trail flags as list/panel pairs. For
            // "3,2,True,False,False,True,False,False" the list method is 3, the panel method 2,
            // and list limit and panel stop are true.
            try
            {
                m_RateListOrderMethod = int.Parse(loadValue[0]);
                m_RatePanelOrderMethod = int.Parse(loadValue[1]);
                m_isLimitPip_RateList = bool.Parse(loadValue[2]);
                m_isLimitPip_RatePanel = bool.Parse(loadValue[3]);
                m_isStopPip_RateList = bool.Parse(loadValue[4]);
                m_isStopPip_RatePanel = bool.Parse(loadValue[5]);
                m_isTrailPip_RateList = bool.Parse(loadValue[6]);
                m_isTrailPip_RatePanel = bool.Parse(loadValue[7]);
            }
            catch (System.Exception)
            {
                // A failed parse in any field resets all eight values, including those already
                // parsed above, so no half-loaded mix remains.
                m_RatePanelOrderMethod = 1;
                m_RateListOrderMethod = 1;           
                m_isLimitPip_RateList = false;
                m_isLimitPip_RatePanel = false;
                m_isStopPip_RateList = false;
                m_isStopPip_RatePanel = false;
                m_isTrailPip_RateList = false;
                m_isTrailPip_RatePanel = false;
            }
        }

        /// <summary>
        /// Writes exactly eight fields in the order Load reads them. bool.ToString gives "True" or
        /// "False", which bool.Parse reads back, so the defaults save as
        /// "1,1,False,False,False,False,False,False".
        /// </summary>
        public override string Save()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            builder.Append(m_RateListOrderMethod.ToString());
            builder.Append(',');

            builder.Append(m_RatePanelOrderMethod.ToString());
            builder.Append(',');

            builder.Append(m_isLimitPip_RateList.ToString());
            builder.Append(',');

            builder.Append(m_isLimitPip_RatePanel.ToString());
            builder.Append(',');

            builder.Append(m_isStopPip_RateList.ToString());
            builder.Append(',');

            builder.Append(m_isStopPip_RatePanel.ToString());
            builder.Append(',');

            builder.Append(m_isTrailPip_RateList.ToString());
            builder.Append(',');

            builder.Append(m_isTrailPip_RatePanel.ToString());

            return builder.ToString();
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.OrderMethodSetting = Save();
        }

        /// <summary>
        /// Static and reads the singleton field directly, so Instance() must have run first; the
        /// panel values stay as they are, and nothing reaches AppSetting until SaveSetting.
        /// </summary>
        public static void UpdateDataRateList(int rateListOrderMethod, bool isLimitPip, bool isStopPip, bool isTrailPip)
        {
            m_OrderMethodRateSetting.m_RateListOrderMethod = rateListOrderMethod;
            m_OrderMethodRateSetting.m_isLimitPip_RateList = isLimitPip;
            m_OrderMethodRateSetting.m_isStopPip_RateList = isStopPip;
            m_OrderMethodRateSetting.m_isTrailPip_RateList = isTrailPip;
        }

        public static void UpdateDataRatePanel(int ratePanelOrderMethod, bool isLimitPip, bool isStopPip, bool isTrailPip)
        {
            m_OrderMethodRateSetting.m_RatePanelOrderMethod = ratePanelOrderMethod;
            m_OrderMethodRateSetting.m_isLimitPip_RatePanel = isLimitPip;
            m_OrderMethodRateSetting.m_isStopPip_RatePanel = isStopPip;
            m_OrderMethodRateSetting.m_isTrailPip_RatePanel = isTrailPip;
        }

        /// <summary>
        /// Clears the static reference after the base cleanup, so the next Instance() builds a
        /// fresh object with defaults instead of reusing these values.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            m_OrderMethodRateSetting = null;
        }
        #endregion
    }
}
