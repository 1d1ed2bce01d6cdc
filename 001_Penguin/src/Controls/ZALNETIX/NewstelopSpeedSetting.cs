/*
 * A user control for picking one of three speed options with radio buttons inside a themed group
 * box. ApplyLanguage fills the labels from the OrderSetting resources in the given culture, then
 * Init checks the button that matches the stored singleton NewstelopSpeed value and applies the
 * theme's colors and fonts. GetValue maps the checked button back to the same integer code that
 * SetDataForControls reads: 0 fast, 1 normal, 2 slow.
 */
using System.Globalization;
using System.Resources;
using Penguin.AppCode;
using Penguin.Languages;
using ThemesUtil = Penguin.AppCode.ThemeManager;

#pragma warning disable 1591

namespace Penguin.Controls.ZALNETIX
{
    public partial class NewstelopSpeedSetting : ControlBase
    {
        #region Private Members

        private CultureInfo m_CulInfo;
        /// <summary>
        /// Built from the OrderSetting type, so the group box and button labels come from that
        /// type's resources, not from this control's own.
        /// </summary>
        private ResourceManager rmOrderSetting;

        #endregion Private Members

        #region Constructor

        public NewstelopSpeedSetting()
        {
            InitializeComponent();

            // Resource
            this.rmOrderSetting = new System.Resources.ResourceManager(typeof(OrderSetting));
        }

        #endregion Constructor
        /// <summary>
        /// Set size
        /// </summary>
        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            // Keeps the group box 2 pixels narrower than the control; for example, a width of 456
            // gives a box width of 454.
            gbNewstelopSpeedSetting.Width = this.Width - 2;
        }
        #region Load language

        /// <summary>
        /// Change to suitable language
        /// </summary>
        /// <param name="info"></param>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            // Stored so that every label below is looked up in the same culture.
            this.m_CulInfo = info;
            gbNewstelopSpeedSetting.Text = rmOrderSetting.GetString(OrderSetting.STR_EmaphasisOption, this.m_CulInfo);
            rdSlow.Text = rmOrderSetting.GetString(OrderSetting.STR_Emphasis4, this.m_CulInfo);
            rdNormal.Text = rmOrderSetting.GetString(OrderSetting.STR_Emphasis2, this.m_CulInfo);
            rdFast.Text = rmOrderSetting.GetString(OrderSetting.STR_Emphasis5, this.m_CulInfo);
            // Runs on each language change, so the selection is reloaded from the stored setting
            // and any click not yet read through GetValue is replaced.
            Init();
        }

        #endregion Load language

        /// <summary>
        /// Initialize
        /// </summary>
        private void Init()
        {
            // Data
            SetDataForControls();
            // Theme
            SetThemes();
        }

        /// <summary>
        /// Set Const data for controls
        /// </summary>
        private void SetDataForControls()

        {
            // 0 selects fast and 2 selects slow; any other value, such as 1 or 7, falls back to
            // normal. Each branch sets all three buttons explicitly.
            if (Penguin.AppCode.Data.Setting.NewstelopSpeedSetting.Instance().NewstelopSpeed == 0)
            {
                rdFast.Checked = true;
                rdNormal.Checked = false;
                rdSlow.Checked = false;

            }
            else if (Penguin.AppCode.Data.Setting.NewstelopSpeedSetting.Instance().NewstelopSpeed == 2)
            {
                rdFast.Checked = false;
                rdNormal.Checked = false;
                rdSlow.Checked = true;

            }
            else
            {
                rdFast.Checked = false;
                rdNormal.Checked = true;
                rdSlow.Checked = false;
            }
        }

        /// <summary>
        /// Set themes for controls
        /// </summary>
        private void SetThemes()
        {
            // The theme is read again on each call, so a later ApplyLanguage also picks up a
            // changed theme.
            this.BackColor = ThemesUtil.GetThemesColor().ColorBackground;
            gbNewstelopSpeedSetting.BorderColor = ThemesUtil.GetThemesColor().ColorBorder;
            gbNewstelopSpeedSetting.TextColor = ThemesUtil.GetThemesColor().ColorText;
            gbNewstelopSpeedSetting.Font = ThemesUtil.GetThemesColor().FontTextNor;
            this.rdNormal.Font = ThemesUtil.GetThemesColor().FontTextNor;
            this.rdFast.Font = ThemesUtil.GetThemesColor().FontTextNor;
            this.rdSlow.Font = ThemesUtil.GetThemesColor().FontTextNor;
            this.rdNormal.ForeColor = ThemesUtil.GetThemesColor().ColorText;
            this.rdFast.ForeColor = ThemesUtil.GetThemesColor().ColorText;
            this.rdSlow.ForeColor = ThemesUtil.GetThemesColor().ColorText;

        }
        /// <summary>
        /// Get value of control.
        /// </summary>
        public void GetValue(out int newstelopSpeedSetting)
        {
            // When neither fast nor normal is checked, this returns 2, even if no button is
            // selected.
            if (this.rdFast.Checked)
            {
                newstelopSpeedSetting = 0;
            }
            else if (this.rdNormal.Checked)
            {
                newstelopSpeedSetting = 1;
            }
            else
            {
                newstelopSpeedSetting = 2;
            }
        }
    }
}
