/*
 * Holds eight integer settings in one shared instance, which Instance() creates lazily with the
 * values from InitDefaultValue. Load reads the eight values from a comma-separated string. When
 * the server-saved setting service exists, Load then overwrites the three cross-order fields with
 * its straddle value. Save writes the eight values back in the same order, and SaveSetting stores
 * that string in the application settings. UpdateData and Destroy act on the static instance, so
 * Instance() must have run before UpdateData, and after Destroy the next Instance() starts again
 * from defaults.
 */
namespace Penguin.AppCode.Data.Setting
{
    using System;
    using System.Text;

    public class InitValueSetting : SettingBase
    {
        private int m_OpenMethod;

        private int m_CloseMethod;

        private int m_CrossOrder;

        private int m_IFCrossOrder;

        private int m_PipCrossOrder;

        private int m_Exparition;

        private int m_OpenExeCondition;

        private int m_CloseExeCondition;

        /// <summary>
        /// Shared instance behind Instance(), UpdateData and Destroy; it is null until the first
        /// Instance() call and again after Destroy.
        /// </summary>
        private static InitValueSetting m_InitValueSetting;

        public int OpenMethod
        {
            get { return this.m_OpenMethod; }
            set { this.m_OpenMethod = value; }
        }

        public int CloseMethod
        {
            get { return this.m_CloseMethod; }
            set { this.m_CloseMethod = value; }
        }

        public int CrossOrder
        {
            get { return this.m_CrossOrder; }
            set { this.m_CrossOrder = value; }
        }

        public int IFCrossOrder
        {
            get { return this.m_IFCrossOrder; }
            set { this.m_IFCrossOrder = value; }
        }

        public int PipCrossOrder
        {
            get { return this.m_PipCrossOrder; }
            set { this.m_PipCrossOrder = value; }
        }

        public int Exparition
        {
            get { return this.m_Exparition; }
            set { this.m_Exparition = value; }
        }

        public int OpenExeCondition
        {
            get { return this.m_OpenExeCondition; }
            set { this.m_OpenExeCondition = value; }
        }

        public int CloseExeCondition
        {
            get { return this.m_CloseExeCondition; }
            set { this.m_CloseExeCondition = value; }
        }

        /// <summary>
        /// Creates the instance lazily, without locking; the private constructor applies the
        /// defaults on the first call.
        /// </summary>
        public static InitValueSetting Instance()
        {
            if (m_InitValueSetting == null)
            {
                m_InitValueSetting = new InitValueSetting();
            }

            return m_InitValueSetting;
        }

        /// <summary>
        /// Values are read by position: 0 OpenMethod, 1 CloseMethod, 2 CrossOrder, 3 IFCrossOrder,
        /// 4 Exparition, 5 OpenExeCondition, 6 CloseExeCondition, 7 PipCrossOrder, matching Save.
        /// Entries after the eighth are ignored. The split runs outside the try, so value must not
        /// be null.
        /// </summary>
        public override void Load(string value)
        {
            string[] valueArray = value.Split(",".ToCharArray());

            // With fewer than eight entries, e.g. "1,1,2", the whole string is dropped and all
            // eight fields take their defaults.
            if (valueArray.Length < 8)
            {
                this.InitDefaultValue();
            }
            else
            {
                try
                {
                    this.m_OpenMethod = int.Parse(valueArray[0]);
                    this.m_CloseMethod = int.Parse(valueArray[1]);
                    this.m_CrossOrder = int.Parse(valueArray[2]);
                    this.m_IFCrossOrder = int.Parse(valueArray[3]);
                    this.m_Exparition = int.Parse(valueArray[4]);
                    this.m_OpenExeCondition = int.Parse(valueArray[5]);
                    this.m_CloseExeCondition = int.Parse(valueArray[6]);
                    this.m_PipCrossOrder = int.Parse(valueArray[7]);
                }
                catch (Exception)
                {
                    // A value that int.Parse rejects may come after fields already assigned, but
                    // InitDefaultValue resets all eight, so no mix of parsed and old values
                    // survives.
                    this.InitDefaultValue();
                }
            }

            // This runs after both branches, so a server-saved straddle overrides the three
            // cross-order values from the string or the defaults.
            if (Collection.ServerSavedSetting.ServerSaveSettingInstance().SerSavedSettingService != null)
            {
                this.LoadServerSaveSettingData(Collection.ServerSavedSetting.ServerSaveSettingInstance().SerSavedSettingService.ServerSavedSettingDto);
            }
         }
        /// <summary>
        /// All three fields parse the same straddle string, so they change together or not at all.
        /// If it fails to parse, or serverSetting is null, the exception is swallowed and the
        /// current values stay.
        /// </summary>
        public void LoadServerSaveSettingData(Penguin.Data.ServerSavedSettingDto serverSetting)
        {
            try
            {
                this.m_CrossOrder = int.Parse(serverSetting.straddle);
                this.m_IFCrossOrder = int.Parse(serverSetting.straddle);
                this.m_PipCrossOrder = int.Parse(serverSetting.straddle);
            }
            catch (Exception)
            {
            }
        }

        private InitValueSetting()
        {
            this.InitDefaultValue();
        }

        /// <summary>
        /// Public, so callers can reset the instance; with these values Save gives
        /// "1,1,2,1,3,1,1,2".
        /// </summary>
        public void InitDefaultValue()
        {
            this.m_OpenMethod = 1;
            this.m_CloseMethod = 1;
            this.m_CrossOrder = 2;
            this.m_IFCrossOrder = 1;
            this.m_PipCrossOrder = 2;
            this.m_Exparition = 3;
            this.m_OpenExeCondition = 1;
            this.m_CloseExeCondition = 1;
        }

        public override string Save()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(this.m_OpenMethod.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_CloseMethod.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_CrossOrder.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_IFCrossOrder.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_Exparition.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_OpenExeCondition.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_CloseExeCondition.ToString());
            strBuilder.Append(",");
            strBuilder.Append(this.m_PipCrossOrder.ToString());

            return strBuilder.ToString();
        }

        /// <summary>
        /// Only this call copies the values into the application-setting object; changes from
        /// UpdateData or the setters stay in memory until then.
        /// </summary>
        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.InitializedValueSetting = this.Save();
        }

        /// <summary>
        /// Parameters follow the Save order, with pipCrossOrder last. It writes straight to the
        /// static instance, which must already exist.
        /// </summary>
        public static void UpdateData(int openMethod, int closeMethod, int crossOrder, int ifCrossOrder, int exparition, int openExeCondition, int closeExeCondition, int pipCrossOrder)
        {
            m_InitValueSetting.m_OpenMethod = openMethod;
            m_InitValueSetting.m_CloseMethod = closeMethod;
            m_InitValueSetting.m_CrossOrder = crossOrder;
            m_InitValueSetting.m_IFCrossOrder = ifCrossOrder;
            m_InitValueSetting.m_Exparition = exparition;
            m_InitValueSetting.m_OpenExeCondition = openExeCondition;
            m_InitValueSetting.m_CloseExeCondition = closeExeCondition;
            m_InitValueSetting.m_PipCrossOrder = pipCrossOrder;
        }

        /// <summary>
        /// Clears the static reference after the base cleanup; callers that kept the old object
        /// still hold it.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            m_InitValueSetting = null;
        }
    }
}
