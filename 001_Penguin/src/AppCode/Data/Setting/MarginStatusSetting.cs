using System;
using System.Collections;
using System.Text;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Singleton holding the margin status display: the ids of the shown items in display order,
    /// the "R,G,B" colour strings and the start-of-period choice. Persisted as the text
    /// "summer;basic;negative;zero;plus;lessThan200;moreThan200;lessThan200Back;id1,id2,...",
    /// in the blue or the white theme slot of the application settings.
    /// </summary>
    public class MarginStatusSetting : SettingBase
    {
        private static MarginStatusSetting m_MarginStatusSetting;

        private ArrayList _lstMarginSetting = new ArrayList();
        private bool _isStartFromSummerTime;
        private string _basicColorSetting;
        private string _negativeColorSetting;
        private string _zeroColorSetting;
        private string _plusColorSetting;
        private string _lessThan200ColorSetting;
        private string _moreThan200ColorSetting;
        private string _lessThan200BackColorSetting;

        #region Property
        public ArrayList LstMarginSetting
        {
            get { return _lstMarginSetting; }
            set { _lstMarginSetting = value; }
        }

        public bool IsStartFromSummerTime
        {
            get { return _isStartFromSummerTime; }
            set { _isStartFromSummerTime = value; }
        }

        /// <summary>
        /// Null until the colours have been saved once; the setting screen then shows its defaults.
        /// </summary>
        public string BasicColorSetting
        {
            get { return _basicColorSetting; }
            set { _basicColorSetting = value; }
        }

        public string NegativeColorSetting
        {
            get { return _negativeColorSetting; }
            set { _negativeColorSetting = value; }
        }

        public string ZeroColorSetting
        {
            get { return _zeroColorSetting; }
            set { _zeroColorSetting = value; }
        }

        public string PlusColorSetting
        {
            get { return _plusColorSetting; }
            set { _plusColorSetting = value; }
        }

        public string LessThan200ColorSetting
        {
            get { return _lessThan200ColorSetting; }
            set { _lessThan200ColorSetting = value; }
        }

        public string MoreThan200ColorSetting
        {
            get { return _moreThan200ColorSetting; }
            set { _moreThan200ColorSetting = value; }
        }

        public string LessThan200BackColorSetting
        {
            get { return _lessThan200BackColorSetting; }
            set { _lessThan200BackColorSetting = value; }
        }
        #endregion

        public static MarginStatusSetting Instance()
        {
            if (m_MarginStatusSetting == null)
            {
                m_MarginStatusSetting = new MarginStatusSetting();
            }
            return m_MarginStatusSetting;
        }

        private MarginStatusSetting()
        {
        }

        /// <summary>
        /// Reads the text written by Save. An empty colour field stays null; a text with fewer than
        /// nine fields leaves the current values.
        /// </summary>
        public override void Load(string value)
        {
            string[] fields = value.Split(';');
            if (fields.Length < 9)
            {
                return;
            }
            try
            {
                _isStartFromSummerTime = bool.Parse(fields[0]);
                _basicColorSetting = ToColor(fields[1]);
                _negativeColorSetting = ToColor(fields[2]);
                _zeroColorSetting = ToColor(fields[3]);
                _plusColorSetting = ToColor(fields[4]);
                _lessThan200ColorSetting = ToColor(fields[5]);
                _moreThan200ColorSetting = ToColor(fields[6]);
                _lessThan200BackColorSetting = ToColor(fields[7]);
                _lstMarginSetting = new ArrayList(fields[8].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception)
            {
            }
        }

        private static string ToColor(string field)
        {
            return field.Length == 0 ? null : field;
        }

        public override string Save()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(_isStartFromSummerTime.ToString());
            strBuilder.Append(";").Append(_basicColorSetting);
            strBuilder.Append(";").Append(_negativeColorSetting);
            strBuilder.Append(";").Append(_zeroColorSetting);
            strBuilder.Append(";").Append(_plusColorSetting);
            strBuilder.Append(";").Append(_lessThan200ColorSetting);
            strBuilder.Append(";").Append(_moreThan200ColorSetting);
            strBuilder.Append(";").Append(_lessThan200BackColorSetting);
            strBuilder.Append(";");
            for (int i = 0; i < _lstMarginSetting.Count; i++)
            {
                strBuilder.Append(i == 0 ? "" : ",").Append(_lstMarginSetting[i].ToString());
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Stores the text in the slot of the current theme, the one OrderSetting loads from.
        /// </summary>
        public void SaveSetting()
        {
            if (AppConfig.Instance.AppTheme == 1)
            {
                PenguinApplicationSetting.Instance().AppSetting.MarginStatusSetting_White = Save();
            }
            else
            {
                PenguinApplicationSetting.Instance().AppSetting.MarginStatusSetting_Blue = Save();
            }
        }

        public override void Destroy()
        {
            base.Destroy();
            m_MarginStatusSetting = null;
        }
    }
}
