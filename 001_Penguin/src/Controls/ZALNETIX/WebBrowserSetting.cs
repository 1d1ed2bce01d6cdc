/*
 * Shows the stored web browser choice as two radio buttons and hands it back as 0 or 1.
 * ApplyLanguage sets localized captions and then runs Init, which checks the button matching
 * WebBrowserSetting.Instance().WebBrowser and applies theme colors and fonts. GetValue reads the
 * buttons, so each ApplyLanguage call reloads the stored value and replaces any change not yet
 * read out.
 */
using System.Globalization;
using System.Resources;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;

using Penguin.Languages;
using OrderSetting = Penguin.Languages.OrderSetting;
using System.Data;
using System.Windows.Forms;
using AppTheme = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.ZALNETIX
{
    public partial class WebBrowserSetting : ControlBase
    {
        CultureInfo m_CulInfo;
        private System.Resources.ResourceManager rmOrderSetting;

        public WebBrowserSetting()
        {
            this.InitializeComponent();

            this.rmOrderSetting = new ResourceManager(typeof(OrderSetting));
        }

        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            // Keeps the group box 2 pixels narrower than the control, e.g. a width of 458 gives a
            // 456-wide box.
            this.gbWebBrowserSetting.Width = this.Width - 2;
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);

            this.m_CulInfo = info;

            this.gbWebBrowserSetting.Text = this.rmOrderSetting.GetString("GB_WEB_BROWSER_SETTING", this.m_CulInfo);
            this.lblWebBrowser.Text = this.rmOrderSetting.GetString("LBL_WEB_BROWSER", this.m_CulInfo);
            this.rdDefaultBrowser.Text = this.rmOrderSetting.GetString("RD_DEFAULT_BROWSER", this.m_CulInfo);
            this.rdIE.Text = this.rmOrderSetting.GetString("RD_IE", this.m_CulInfo);

            Init();
        }

        private void Init()
        {
            //Set data for controls
            this.SetDataForControls();
            
            //Set Themes
            this.SetThemes();
        }

        private void SetDataForControls()
        {
            // Only 0 selects rdIE; any other stored value selects rdDefaultBrowser, so a stored 5
            // comes back from GetValue as 1.
            if (Penguin.AppCode.Data.Setting.WebBrowserSetting.Instance().WebBrowser == 0)
            {
                // Both buttons are set in each branch, so the result does not depend on their
                // previous state.
                this.rdIE.Checked = true;
                this.rdDefaultBrowser.Checked = false;
            }
            else
            {
                this.rdIE.Checked = false;
                this.rdDefaultBrowser.Checked = true;
            }
        }

        private void SetThemes()
        {
            this.BackColor = AppTheme.Instance().BackgroundColor;

            this.gbWebBrowserSetting.BorderColor = AppTheme.Instance().BorderColor;
            this.gbWebBrowserSetting.TextColor = AppTheme.Instance().TextColor;
            this.gbWebBrowserSetting.Font = AppTheme.Instance().TextFont;

            this.lblWebBrowser.ForeColor = AppTheme.Instance().TextColor;
            this.lblWebBrowser.Font = AppTheme.Instance().TextFont;

            this.rdDefaultBrowser.Font = AppTheme.Instance().TextFont;
            this.rdIE.Font = AppTheme.Instance().TextFont;

            this.rdDefaultBrowser.ForeColor = AppTheme.Instance().TextColor;

            this.rdIE.ForeColor = AppTheme.Instance().TextColor;
        }

        /// <summary>
        /// Returns 0 when rdIE is checked and 1 otherwise, including when neither button is
        /// checked.
        /// </summary>
        public void GetValue(out int webBrowserSetting)
        {
            if (this.rdIE.Checked == true)
            {
                webBrowserSetting = 0;
            }
            else
            {
                webBrowserSetting = 1;
            }
        }
    }
}
