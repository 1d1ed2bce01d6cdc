/*
 * Keeps the quick-order screen options in one lazily created singleton and converts them to a
 * positional comma string of up to 23 fields and back. The constructor and Load's fallbacks go
 * through InitDefaultSetting. Load always reads the first 11 fields and reads later groups only
 * when the string is long enough, so shorter strings still load their leading fields. UpdateData
 * copies values from code into the singleton, and SaveSetting stores Save()'s string in the
 * application settings' QuickOrderSetting, which OrderSetting.LoadSetting later passes back to
 * Load. Destroy drops the singleton.
 */
namespace Penguin.AppCode.Data.Setting
{
    public class QuickOrderSetting : SettingBase
    {
        /// <summary>
        /// Null until Instance() first runs and again after Destroy(); UpdateData uses it directly.
        /// </summary>
        private static QuickOrderSetting m_QuickOrderSetting;
        #region Member variable
        /// <summary>
        /// These initializers match InitDefaultSetting, which the constructor runs right after
        /// them.
        /// </summary>
        private bool isOrderConfirmScreen = true;
        /// <summary>
        /// These three screen values are not part of Save or Load, so each new instance takes
        /// InitDefaultSetting's 1, 0 and 1 and keeps only what their property setters assign.
        /// </summary>
        private int m_RemainStreammingOrderScreen;
        private int m_ShowConfirmStreammingOrderScreen;
        private int m_ShowConfirmAllCloseOrderScreen;
        private int setOrderSubID = 1;
        private bool isViewDotenButton;
        private bool isViewConfirmDoten = true;
        private bool isShowQuickOrderSettingLarge;
        private int defaultValueOfPipLarge;
        private bool isShowQuickOrderSettingMiddle;
        private int defaultValueOfPipMiddle;
        private bool isVisibleArea1 = true;
        private bool isVisibleArea2 = true;
        private bool isVisibleArea3 = true;
        private bool isVisibleArea4 = true;
        private bool isVisibleArea5 = true;
        private bool isVisibleArea6 = true;        
        /// <summary>
        /// Limit flags and stop-or-trail pip counts for three layouts, stored as fields 11 to 16 of
        /// the saved string.
        /// </summary>
        private bool settlementPipOfLarge_Limit;
        private bool settlementPipOfStandard_Limit;
        private bool settlementPipOfHorizontal_Limit;
        private int settlementPipOfLarge_TopLossOrTrail;
        private int settlementPipOfStandard_TopLossOrTrail;
        private int settlementPipOfHorizontal_TopLossOrTrail;
        private bool isQuickOrderKeepSize;
        private int m_DefaultQuickOrderSelected;
        private int quickOrderRateMethod;
        #endregion
        #region Property
        public int DefaultQuickOrderSelected
        {
            get { return m_DefaultQuickOrderSelected; }
            set { m_DefaultQuickOrderSelected = value; }
        }
        public int QuickOrderRateMethod
        {
            get { return quickOrderRateMethod; }
            set { quickOrderRateMethod = value; }
        }

        public int RemainStreammingOrderScreen
        {
            get { return m_RemainStreammingOrderScreen; }
            set { m_RemainStreammingOrderScreen = value; }
        }
        public int ShowConfirmStreammingOrderScreen
        {
            get { return m_ShowConfirmStreammingOrderScreen; }
            set { m_ShowConfirmStreammingOrderScreen = value; }
        }
        public int ShowConfirmAllCloseOrderScreen
        {
            get { return m_ShowConfirmAllCloseOrderScreen; }
            set { m_ShowConfirmAllCloseOrderScreen = value; }
        }

        public int SetOrderSubID
        {
            get { return setOrderSubID; }
            set { setOrderSubID = value; }
        }
        public bool IsViewDotenButton
        {
            get { return isViewDotenButton; }
            set { isViewDotenButton = value; }
        }
        public bool IsViewConfirmDoten
        {
            get { return isViewConfirmDoten; }
            set { isViewConfirmDoten = value; }
        }
        public bool IsQuickOrderKeepSize
        {
            get { return isQuickOrderKeepSize; }
            set { isQuickOrderKeepSize = value; }
        }
        public bool IsOrderConfirmScreen
        {
            get { return isOrderConfirmScreen; }
            set { isOrderConfirmScreen = value; }
        }
        public bool IsShowQuickOrderSettingLarge
        {
            get { return isShowQuickOrderSettingLarge; }
            set { isShowQuickOrderSettingLarge = value; }
        }
        public int DefaultValueOfPipLarge
        {
            get { return defaultValueOfPipLarge; }
            set { defaultValueOfPipLarge = value; }
        }
        public bool IsShowQuickOrderSettingMiddle
        {
            get { return isShowQuickOrderSettingMiddle; }
            set { isShowQuickOrderSettingMiddle = value; }
        }
        public int DefaultValueOfPipMiddle
        {
            get { return defaultValueOfPipMiddle; }
            set { defaultValueOfPipMiddle = value; }
        }
        public bool IsVisibleArea1
        {
            get { return isVisibleArea1; }
            set { isVisibleArea1 = value; }
        }
        public bool IsVisibleArea2
        {
            get { return isVisibleArea2; }
            set { isVisibleArea2 = value; }
        }
        public bool IsVisibleArea3
        {
            get { return isVisibleArea3; }
            set { isVisibleArea3 = value; }
        }
        public bool IsVisibleArea4
        {
            get { return isVisibleArea4; }
            set { isVisibleArea4 = value; }
        }
        public bool IsVisibleArea5
        {
            get { return isVisibleArea5; }
            set { isVisibleArea5 = value; }
        }
        public bool IsVisibleArea6
        {
            get { return isVisibleArea6; }
            set { isVisibleArea6 = value; }
        }
       
        public bool SettlementPipLarge_Limit
        {
            get { return settlementPipOfLarge_Limit; }
            set { settlementPipOfLarge_Limit = value; }
        }
        public bool SettlementPipStandard_Limit
        {
            get { return settlementPipOfStandard_Limit; }
            set { settlementPipOfStandard_Limit = value; }
        }
        public bool SettlementPipHorizontal_Limit
        {
            get { return settlementPipOfHorizontal_Limit; }
            set { settlementPipOfHorizontal_Limit = value; }
        }

        public int SettlementPipLarge_TopLossOrTrail
        {
            get { return settlementPipOfLarge_TopLossOrTrail; }
            set { settlementPipOfLarge_TopLossOrTrail = value; }
        }
        public int SettlementPipStandard_TopLossOrTrail
        {
            get { return settlementPipOfStandard_TopLossOrTrail; }
            set { settlementPipOfStandard_TopLossOrTrail = value; }
        }
        public int SettlementPipHorizontal_TopLossOrTrail
        {
            get { return settlementPipOfHorizontal_TopLossOrTrail; }
            set { settlementPipOfHorizontal_TopLossOrTrail = value; }
        }
        #endregion

        #region Public Function
        #region Static Function
        public static QuickOrderSetting Instance()
        {
            // The private constructor runs InitDefaultSetting, so a fresh instance has
            // DefaultQuickOrderSelected 1, SetOrderSubID 1, the order confirm screen on and all
            // six areas visible.
            if (m_QuickOrderSetting == null)
            {
                m_QuickOrderSetting = new QuickOrderSetting();
            }

            return m_QuickOrderSetting;
        }
        #endregion

        private QuickOrderSetting()
        {
            InitDefaultSetting();
        }

        /// <summary>
        /// A null value throws at the split, before the try; OrderSetting.LoadSetting passes only
        /// non-empty strings.
        /// </summary>
        public override void Load(string value)
        {
            string[] loadValue = value.Split(',');

            // Fewer than 11 fields means even the base group is missing, so every value returns to
            // its default.
            if (loadValue.Length < 11)
            {
                InitDefaultSetting();
                return;
            }

            try
            {
                // The base fields 0 to 10 are the order confirm screen, the Large show flag and
                // pip, the Middle show flag and pip, then the visibility of areas 1 to 6.
                isOrderConfirmScreen = bool.Parse(loadValue[0]);
                isShowQuickOrderSettingLarge = bool.Parse(loadValue[1]);
                defaultValueOfPipLarge = int.Parse(loadValue[2]);
                isShowQuickOrderSettingMiddle = bool.Parse(loadValue[3]);
                defaultValueOfPipMiddle = int.Parse(loadValue[4]);
                isVisibleArea1 = bool.Parse(loadValue[5]);
                isVisibleArea2 = bool.Parse(loadValue[6]);
                isVisibleArea3 = bool.Parse(loadValue[7]);
                isVisibleArea4 = bool.Parse(loadValue[8]);
                isVisibleArea5 = bool.Parse(loadValue[9]);
                isVisibleArea6 = bool.Parse(loadValue[10]);
                // Each optional group is read only when the string reaches its last index: 17
                // fields for indexes 11 to 16, 18 for 17, 20 for 18 and 19, and 21, 22 and 23 for
                // 20, 21 and 22. An absent group keeps whatever the instance held before Load, not
                // a default, so a 17-field string leaves DefaultQuickOrderSelected and
                // SetOrderSubID at their current values.
                if (loadValue.Length > 16)
                {
                    settlementPipOfLarge_Limit = bool.Parse(loadValue[11]);
                    settlementPipOfStandard_Limit = bool.Parse(loadValue[12]);
                    settlementPipOfHorizontal_Limit = bool.Parse(loadValue[13]);

                    settlementPipOfLarge_TopLossOrTrail = int.Parse(loadValue[14]);
                    settlementPipOfStandard_TopLossOrTrail = int.Parse(loadValue[15]);
                    settlementPipOfHorizontal_TopLossOrTrail = int.Parse(loadValue[16]);
                }
                if (loadValue.Length > 17)
                {
                    m_DefaultQuickOrderSelected = int.Parse(loadValue[17]);
                }
                // Both Doten flags need index 19, so a 19-field string also skips index 18.
                if (loadValue.Length > 19)
                {
                    IsViewDotenButton = bool.Parse(loadValue[18]);
                    IsViewConfirmDoten = bool.Parse(loadValue[19]);
                }
                if (loadValue.Length > 20)
                {
                    SetOrderSubID = int.Parse(loadValue[20]);
                }
                if (loadValue.Length > 21)
                {
                    quickOrderRateMethod = int.Parse(loadValue[21]);
                }
                if (loadValue.Length > 22)
                {
                    isQuickOrderKeepSize = bool.Parse(loadValue[22]);
                }
            }
            catch (System.Exception)
            {
                // Any failed parse resets every value, including fields already read above and the
                // three screen values Load otherwise never touches.
                InitDefaultSetting();
            }
        }

        /// <summary>
        /// It is public, so callers can reset in place, and it also resets the three screen values
        /// that Save and Load leave out.
        /// </summary>
        public void InitDefaultSetting()
        {
            m_RemainStreammingOrderScreen = 1;
            m_ShowConfirmStreammingOrderScreen = 0;
            m_ShowConfirmAllCloseOrderScreen = 1;
            setOrderSubID = 1;
            isOrderConfirmScreen = true;
            isViewConfirmDoten = true;
            isViewDotenButton = false;
            isShowQuickOrderSettingLarge = false;
            defaultValueOfPipLarge = 0;
            isShowQuickOrderSettingMiddle = false;
            defaultValueOfPipMiddle = 0;
            isVisibleArea1 = true;
            isVisibleArea2 = true;
            isVisibleArea3 = true;
            isVisibleArea4 = true;
            isVisibleArea5 = true;
            isVisibleArea6 = true;
            isQuickOrderKeepSize = false;

            settlementPipOfLarge_Limit = settlementPipOfStandard_Limit = settlementPipOfHorizontal_Limit = false;
            settlementPipOfLarge_TopLossOrTrail = settlementPipOfStandard_TopLossOrTrail =
                settlementPipOfHorizontal_TopLossOrTrail = 0;
            m_DefaultQuickOrderSelected = 1;
            quickOrderRateMethod = 0;
        }

        /// <summary>
        /// Writes 23 fields in the positions Load reads: 0 to 10 are the base group, 11 to 16 the
        /// settlement values, 17 the default quick order, 18 and 19 the Doten flags, 20 the sub id,
        /// 21 the rate method and 22 the keep-size flag.
        /// </summary>
        public override string Save()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            builder.Append(isOrderConfirmScreen.ToString());
            builder.Append(PARAM_SEPERATOR);

            builder.Append(isShowQuickOrderSettingLarge.ToString());
            builder.Append(PARAM_SEPERATOR);

            builder.Append(defaultValueOfPipLarge.ToString());
            builder.Append(PARAM_SEPERATOR);

            builder.Append(isShowQuickOrderSettingMiddle.ToString());
            builder.Append(PARAM_SEPERATOR);

            builder.Append(defaultValueOfPipMiddle.ToString());
            builder.Append(PARAM_SEPERATOR);

            builder.Append(isVisibleArea1.ToString());
            builder.Append(PARAM_SEPERATOR);

            builder.Append(isVisibleArea2.ToString());
            builder.Append(PARAM_SEPERATOR);

            builder.Append(isVisibleArea3.ToString());
            builder.Append(PARAM_SEPERATOR);

            builder.Append(isVisibleArea4.ToString());
            builder.Append(PARAM_SEPERATOR);

            builder.Append(isVisibleArea5.ToString());
            builder.Append(PARAM_SEPERATOR);

            //end 10
            builder.Append(isVisibleArea6.ToString());
            // The format string supplies its own commas, while the other fields are joined by
            // PARAM_SEPERATOR. Load splits only on ',', so the fields line up only when
            // PARAM_SEPERATOR is a comma. Bools format as "True" or "False", which bool.Parse
            // reads back.
            builder.Append(string.Format(",{0},{1},{2},{3},{4},{5}", settlementPipOfLarge_Limit, settlementPipOfStandard_Limit, settlementPipOfHorizontal_Limit,
                settlementPipOfLarge_TopLossOrTrail, settlementPipOfStandard_TopLossOrTrail, settlementPipOfHorizontal_TopLossOrTrail));

            // Fields 17 to 19 follow: the default quick order, then the two Doten flags.
            builder.Append(PARAM_SEPERATOR);
            builder.Append(m_DefaultQuickOrderSelected.ToString());
            builder.Append(PARAM_SEPERATOR);
            builder.Append(IsViewDotenButton.ToString());
            builder.Append(PARAM_SEPERATOR);
            builder.Append(IsViewConfirmDoten.ToString());
            //end 19
            builder.Append(PARAM_SEPERATOR);
            // Fields 20 to 22 close the string, matching Load's last three length checks.
            builder.Append(SetOrderSubID.ToString());
            builder.Append(PARAM_SEPERATOR);
            builder.Append(quickOrderRateMethod.ToString());
            builder.Append(PARAM_SEPERATOR);
            builder.Append(isQuickOrderKeepSize.ToString());
            return builder.ToString();
        }

        /// <summary>
        /// Only assigns the string to AppSetting.QuickOrderSetting; nothing here writes it to
        /// storage.
        /// </summary>
        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.QuickOrderSetting = Save();
        }

        /// <summary>
        /// Static and uses the singleton field directly, so Instance() must have run first. It sets
        /// every saved field except DefaultValueOfPipLarge and DefaultValueOfPipMiddle, which keep
        /// their current values, and it sets none of the three screen values. The new values reach
        /// AppSetting only when SaveSetting runs.
        /// </summary>
        public static void UpdateData(bool isOrderConfirmScreen_QuickOrder, 
            int setOrderSubID,            bool isViewDotenButton,
            bool isViewConfirmDoten, 
            bool isShowQuickOrderSettingLarge_QuickOrder,
            bool isShowQuickOrderSettingMiddle_QuickOrder, 
            bool isVisibleArea1_QuickOrder, bool isVisibleArea2_QuickOrder, bool isVisibleArea3_QuickOrder, 
            bool isVisibleArea4_QuickOrder, bool isVisibleArea5_QuickOrder, bool isVisibleArea6_QuickOrder,

            bool setPipOfLarge_Limit, bool setPipOfStandard_Limit, bool setPipOfHorizontal_Limit,
            int setPipOfLarge_TopLossOrTrail, int setPipOfStandard_TopLossOrTrail, int setPipOfHorizontal_TopLossOrTrail,

            int setDefaultQuickOrderSelected, int quickOrderRateMethod, bool isQuickOrderKeepSize)
        {
            m_QuickOrderSetting.IsOrderConfirmScreen = isOrderConfirmScreen_QuickOrder;
            m_QuickOrderSetting.SetOrderSubID = setOrderSubID;
            m_QuickOrderSetting.IsViewDotenButton = isViewDotenButton;
            m_QuickOrderSetting.isViewConfirmDoten = isViewConfirmDoten;
            
            m_QuickOrderSetting.IsShowQuickOrderSettingLarge = isShowQuickOrderSettingLarge_QuickOrder;
            m_QuickOrderSetting.IsShowQuickOrderSettingMiddle = isShowQuickOrderSettingMiddle_QuickOrder;
            m_QuickOrderSetting.IsVisibleArea1 = isVisibleArea1_QuickOrder;
            m_QuickOrderSetting.IsVisibleArea2 = isVisibleArea2_QuickOrder;
            m_QuickOrderSetting.IsVisibleArea3 = isVisibleArea3_QuickOrder;
            m_QuickOrderSetting.IsVisibleArea4 = isVisibleArea4_QuickOrder;
            m_QuickOrderSetting.IsVisibleArea5 = isVisibleArea5_QuickOrder;
            m_QuickOrderSetting.IsVisibleArea6 = isVisibleArea6_QuickOrder;

            m_QuickOrderSetting.SettlementPipLarge_Limit = setPipOfLarge_Limit;
            m_QuickOrderSetting.SettlementPipStandard_Limit = setPipOfStandard_Limit;
            m_QuickOrderSetting.SettlementPipHorizontal_Limit = setPipOfHorizontal_Limit;
            m_QuickOrderSetting.SettlementPipLarge_TopLossOrTrail = setPipOfLarge_TopLossOrTrail;
            m_QuickOrderSetting.SettlementPipStandard_TopLossOrTrail = setPipOfStandard_TopLossOrTrail;
            m_QuickOrderSetting.SettlementPipHorizontal_TopLossOrTrail = setPipOfHorizontal_TopLossOrTrail;

            m_QuickOrderSetting.DefaultQuickOrderSelected = setDefaultQuickOrderSelected;
            m_QuickOrderSetting.QuickOrderRateMethod = quickOrderRateMethod;

            m_QuickOrderSetting.isQuickOrderKeepSize = isQuickOrderKeepSize;
        }

        /// <summary>
        /// Clears the static reference after the base cleanup, so the next Instance() starts from
        /// defaults, and UpdateData must not be called until that Instance() call has run.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            m_QuickOrderSetting = null;
        }
        #endregion
    }
}
