/*
 * Lets the user pick an alert method from a drop-down and an alert icon position from two radio
 * buttons, loading both from the stored alert setting and handing them back as integers.
 * ApplyLanguage is the entry point: it sets localized captions and the drop-down tooltip, then
 * Init binds the drop-down from Common.dicAlertMethod, selects the stored values and applies theme
 * colors and fonts. GetValue reads the current choices, so it relies on ApplyLanguage having bound
 * the list first. Each ApplyLanguage call rebinds and reselects from the stored setting, replacing
 * any choice not yet read out.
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
    public partial class AlertSetting : ControlBase
    {
        /// <summary>
        /// Culture of the most recent ApplyLanguage call, used for every resource lookup made
        /// there.
        /// </summary>
        CultureInfo m_CulInfo;
        /// <summary>
        /// Created once in the constructor and reused for all caption lookups; the tooltip resource
        /// manager is instead built on each ApplyLanguage call.
        /// </summary>
        private System.Resources.ResourceManager rmOrderSetting;

        public AlertSetting()
        {
            this.InitializeComponent();

            this.rmOrderSetting = new ResourceManager(typeof(OrderSetting));
        }

        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            // Keeps the group box 2 pixels narrower than the control, e.g. setSize(445, 79) gives
            // a 443-wide box.
            this.gbAlertSetting.Width = this.Width - 2;
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);

            this.m_CulInfo = info;
            ResourceManager rmOrderTooltip = new ResourceManager(typeof(OrderToolTip));

            this.gbAlertSetting.Text = this.rmOrderSetting.GetString("GB_ALERT_SETTING", this.m_CulInfo);
            this.lblAlertMethod.Text = this.rmOrderSetting.GetString("LBL_ALERT_METHOD", this.m_CulInfo);
            this.lblIconDisplayTitle.Text = this.rmOrderSetting.GetString("CZ0054_MSG", this.m_CulInfo);
            this.rdLeft.Text = this.rmOrderSetting.GetString("RD_LEFT", this.m_CulInfo);
            this.rdRight.Text = this.rmOrderSetting.GetString("RD_RIGHT", this.m_CulInfo);

            this.toolTip.SetToolTip(this.cbbAlertMethod, rmOrderTooltip.GetString("CBB_ALERT_METHOD", this.m_CulInfo));

            Init();
        }

        private void Init()
        {
            //Set data for controls
            this.SetDataForControls();

            //Get all user data
            Penguin.AppCode.Data.Setting.AlertMethodSetting userSetting = Penguin.AppCode.Data.Setting.AlertMethodSetting.Instance();
            // The VALUE column has the default string type, so keys are stored as text and the
            // stored method is matched as text: a saved 2 selects the row whose VALUE is "2".
            this.cbbAlertMethod.SelectedValue = userSetting.AlertMethod.ToString();
            // Any value other than 0 clears rdLeft; rdRight is not set here, so it keeps its
            // existing state, which the designer makes checked.
            this.rdLeft.Checked = (userSetting.AlertIconDisplay == 0);
            
            //Set Themes
            this.SetThemes();
        }

        private void SetDataForControls()
        {
            this.InitDataForCbbAlertMethod();
        }

        private void SetThemes()
        {
            this.BackColor = AppTheme.Instance().BackgroundColor; 

            this.gbAlertSetting.BorderColor = AppTheme.Instance().BorderColor;
            this.gbAlertSetting.TextColor = AppTheme.Instance().TextColor;
            this.gbAlertSetting.Font = AppTheme.Instance().TextFont;

            this.lblAlertMethod.ForeColor = AppTheme.Instance().TextColor;
            this.lblAlertMethod.Font = AppTheme.Instance().TextFont;

            this.lblIconDisplayTitle.ForeColor = AppTheme.Instance().TextColor;
            this.lblIconDisplayTitle.Font = AppTheme.Instance().TextFont;

            this.rdLeft.ForeColor = AppTheme.Instance().TextColor;
            this.rdLeft.Font = AppTheme.Instance().TextFont;

            this.rdRight.ForeColor = AppTheme.Instance().TextColor;
            this.rdRight.Font = AppTheme.Instance().TextFont;
        }

        private void InitDataForCbbAlertMethod()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TEXT_CONST");
            dt.Columns.Add("VALUE");

            DataRow dr = null;
            // One row per dictionary key, in the dictionary's enumeration order; TEXT_CONST is
            // what the list shows and VALUE is what SelectedValue returns.
            foreach (int item in Common.dicAlertMethod.Keys)
            {
                dr = dt.NewRow();
                dr["VALUE"] = item;
                dr["TEXT_CONST"] = Common.dicAlertMethod[item];
                dt.Rows.Add(dr);
            }

            cbbAlertMethod.DisplayMember = "TEXT_CONST";
            cbbAlertMethod.ValueMember = "VALUE";
            cbbAlertMethod.DataSource = dt;
        }


        public void GetValue(out int alertMethod, out int alertIconPosition)
        {
            // SelectedValue is the VALUE text of the chosen row, parsed back to the dictionary
            // key, e.g. "2" gives 2.
            alertMethod = int.Parse(this.cbbAlertMethod.SelectedValue.ToString());
            // Same encoding that Init reads: 0 for left, 1 for anything else, including when
            // neither button is checked.
            alertIconPosition = (this.rdLeft.Checked == true) ? 0 : 1;
        }

        #region Tooltip

        /// <summary>
        /// Turns the control's tooltips on or off as a group; only the drop-down has tooltip text.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            if (enable)
            {
                this.toolTip.Active = true;
            }
            else
            {
                this.toolTip.Active = false;
            }
        }

        #endregion
    }
}
