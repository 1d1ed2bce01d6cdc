using System;
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Singleton holding the trend-line toolbar layout: the tools shown, in display order, as
    /// Common.TrendlineToolSetting member names, and the eight palette colours. The application
    /// settings store it as an object; the older string form is a comma-separated list of names.
    /// </summary>
    public class TrendlineToolDisplaySetting : SettingBase
    {
        #region Field
        private static TrendlineToolDisplaySetting m_TrendlineToolDisplaySetting;

        private ArrayList _lstTrendlineToolDisplaySetting = new ArrayList();

        /// <summary>
        /// The defaults of the palette, the same as the reset button of the setting screen.
        /// </summary>
        private Color[] _palletColors = new Color[]
        {
            Color.FromArgb(255, 255, 255),
            Color.FromArgb(255, 128, 64),
            Color.FromArgb(255, 255, 0),
            Color.FromArgb(0, 255, 0),
            Color.FromArgb(0, 255, 255),
            Color.FromArgb(128, 128, 255),
            Color.FromArgb(255, 0, 255),
            Color.FromArgb(128, 128, 128)
        };
        #endregion

        #region Property
        [XmlArray("LstTrendlineToolDisplaySetting")]
        [XmlArrayItem("Tool", typeof(string))]
        public ArrayList LstTrendlineToolDisplaySetting
        {
            get { return _lstTrendlineToolDisplaySetting; }
            set { _lstTrendlineToolDisplaySetting = value; }
        }

        [XmlIgnore]
        public Color PalletColor1 { get { return _palletColors[0]; } set { _palletColors[0] = value; } }
        [XmlIgnore]
        public Color PalletColor2 { get { return _palletColors[1]; } set { _palletColors[1] = value; } }
        [XmlIgnore]
        public Color PalletColor3 { get { return _palletColors[2]; } set { _palletColors[2] = value; } }
        [XmlIgnore]
        public Color PalletColor4 { get { return _palletColors[3]; } set { _palletColors[3] = value; } }
        [XmlIgnore]
        public Color PalletColor5 { get { return _palletColors[4]; } set { _palletColors[4] = value; } }
        [XmlIgnore]
        public Color PalletColor6 { get { return _palletColors[5]; } set { _palletColors[5] = value; } }
        [XmlIgnore]
        public Color PalletColor7 { get { return _palletColors[6]; } set { _palletColors[6] = value; } }
        [XmlIgnore]
        public Color PalletColor8 { get { return _palletColors[7]; } set { _palletColors[7] = value; } }

        /// <summary>
        /// The palette as ARGB values, the form the settings file keeps (Color itself does not
        /// serialize). Extra values are ignored, missing ones keep their colour.
        /// </summary>
        public int[] PalletColorArgb
        {
            get { return Array.ConvertAll(_palletColors, color => color.ToArgb()); }
            set
            {
                for (int i = 0; value != null && i < value.Length && i < _palletColors.Length; i++)
                {
                    _palletColors[i] = Color.FromArgb(value[i]);
                }
            }
        }
        #endregion

        #region Function
        public static TrendlineToolDisplaySetting Instance()
        {
            if (m_TrendlineToolDisplaySetting == null)
                m_TrendlineToolDisplaySetting = new TrendlineToolDisplaySetting();

            return m_TrendlineToolDisplaySetting;
        }

        /// <summary>
        /// The saved object becomes the singleton.
        /// </summary>
        public void UpdateSetting(TrendlineToolDisplaySetting setting)
        {
            m_TrendlineToolDisplaySetting = setting;
        }
        #endregion

        #region Constructor
        private TrendlineToolDisplaySetting()
        {
            InitDefaultSetting();
        }

        /// <summary>
        /// Every tool is shown, in the order of Common.TrendlineToolSetting.
        /// </summary>
        private void InitDefaultSetting()
        {
            _lstTrendlineToolDisplaySetting = new ArrayList(Enum.GetNames(typeof(Common.TrendlineToolSetting)));
        }
        #endregion

        #region Save & load
        /// <summary>
        /// Stores the object form and blanks the older string form, as ChartTrendlineSetting does.
        /// </summary>
        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.TrendlineToolDisplaySetting = "";
            PenguinApplicationSetting.Instance().AppSetting.TrendlineToolDisplaySetting_Obj = this;
        }

        public override string Save()
        {
            return string.Join(",", (string[])_lstTrendlineToolDisplaySetting.ToArray(typeof(string)));
        }

        /// <summary>
        /// Reads the older string form. Names that are not tools are skipped; an empty text keeps
        /// the default list.
        /// </summary>
        public override void Load(string value)
        {
            ArrayList tools = new ArrayList();
            foreach (string name in value.Split(','))
            {
                if (Enum.IsDefined(typeof(Common.TrendlineToolSetting), name) && !tools.Contains(name))
                {
                    tools.Add(name);
                }
            }
            if (tools.Count > 0)
            {
                _lstTrendlineToolDisplaySetting = tools;
            }
        }

        public override void Destroy()
        {
            base.Destroy();
            m_TrendlineToolDisplaySetting = null;
        }
        #endregion
    }
}
