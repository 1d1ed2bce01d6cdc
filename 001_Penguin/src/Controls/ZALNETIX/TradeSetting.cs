/*
 * Shows and edits two trade-screen options: whether the user information is displayed or hidden,
 * and whether notifications blink or light up. ApplyLanguage sets the localized captions and then
 * calls Init, which loads the two stored values and applies theme colors and fonts. The values
 * come from two different singletons: TradeSetting for the user information option and
 * NotificationDisplaySetting for notifications. No handlers are attached, so setting the radio
 * buttons from stored data has no side effects. GetValue returns the selections as integer codes
 * for the caller to store.
 */
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.Globalization;
using System.Resources;
using Penguin.Languages;
using Penguin.AppCode.Data;
using Penguin.AppCode;
using Penguin.Dialogs;
using Penguin.Controls.Components;
using Penguin.AppCode.Data.Setting;
using ThemesManager = Penguin.AppCode.ThemeManager;
using UserInfoSetting = Penguin.AppCode.Common.TradeScreen_UserInfoDisplaySetting;
using NotificationDisplay = Penguin.AppCode.Common.NotificationDisplaySetting;

namespace Penguin.Controls.ZALNETIX
{
    /// <summary>
    /// Description of TradeSetting.
    /// </summary>
    public class TradeSetting : Penguin.Controls.ControlBase
    {
        /// <summary>
        /// Culture stored by ApplyLanguage for the resource lookups.
        /// </summary>
        private CultureInfo m_CulInfo;
        private ResourceManager rmOrderSetting;

        #region Contructor / Deconstructor

        public TradeSetting()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            this.InitializeComponent();

            rmOrderSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
        }
        #endregion Contructor / Deconstructor
        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;

            // The group box stays two pixels narrower than the panel.
            this.gbTradeSetting.Width = this.Width - 2;
        }
        #region ApplyLanguage

        /// <summary>
        /// Every call reloads the stored values through Init, so edits that GetValue has not read
        /// are overwritten.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            this.m_CulInfo = info;

            gbTradeSetting.Text = rmOrderSetting.GetString("FX031007005", m_CulInfo);
            lblSettingTitle.Text = rmOrderSetting.GetString("FX031007006", m_CulInfo);
            rdHide.Text = rmOrderSetting.GetString("FX031007007", m_CulInfo);
            rdDisplay.Text = rmOrderSetting.GetString("FX031007008", m_CulInfo);
            lblNotificationDisplay.Text = rmOrderSetting.GetString("FX031007009", m_CulInfo);
            rdLightUp.Text = rmOrderSetting.GetString("FX031007010", m_CulInfo);
            rdBlink.Text = rmOrderSetting.GetString("FX031007011", m_CulInfo);
            
            Init();
        }
        #endregion ApplyLanguage

        #region Initializing
        private void Init()
        {
            SetDataForControls();
            SetThemes();
        }
        #endregion Initializing

        #region SetDataForControls
        private void SetDataForControls()
        {
            // Any stored value other than Display selects Hide.
            if (Penguin.AppCode.Data.Setting.TradeSetting.Instance().TradeUserInfoDisplaySetting == (int)UserInfoSetting.Display)
            {
                rdDisplay.Checked = true;
                rdHide.Checked = false;
            }
            else
            {
                rdDisplay.Checked = false;
                rdHide.Checked = true;
            }
            // Any stored value other than Blink selects LightUp.
            if(NotificationDisplaySetting.Instance().NotificationDisplay == (int)NotificationDisplay.Blink)
            {
                rdBlink.Checked = true;
                rdLightUp.Checked = false;
            }
            else
            {
                rdBlink.Checked = false;
                rdLightUp.Checked = true;
            }
        }
        #endregion SetDataForControls

        #region SetThemes
        /// <summary>
        /// Colors and fonts are taken from the theme manager on each Init.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = ThemesManager.Instance().PanelBackgroundColor01;

            gbTradeSetting.BorderColor = ThemesManager.Instance().GroupBoxBorderColor;
            gbTradeSetting.TextColor = ThemesManager.Instance().BlackTextColor;
            gbTradeSetting.Font = ThemesManager.Instance().BizFont01;

            lblSettingTitle.ForeColor = ThemesManager.Instance().BlackTextColor;
            lblSettingTitle.Font = ThemesManager.Instance().BizFont01;
            rdHide.Font = ThemesManager.Instance().BizFont01;
            rdDisplay.Font = ThemesManager.Instance().BizFont01;
            rdHide.ForeColor = ThemesManager.Instance().BlackTextColor;
            rdDisplay.ForeColor = ThemesManager.Instance().BlackTextColor;
            lblNotificationDisplay.ForeColor = ThemesManager.Instance().BlackTextColor;
            lblNotificationDisplay.Font = ThemesManager.Instance().BizFont01;                       
            rdLightUp.Font = ThemesManager.Instance().BizFont01;
            rdBlink.Font = ThemesManager.Instance().BizFont01;
            rdLightUp.ForeColor = ThemesManager.Instance().BlackTextColor;
            rdBlink.ForeColor = ThemesManager.Instance().BlackTextColor;
        }
        #endregion SetThemes

        #region GetValue
        /// <summary>
        /// Each pair is reduced to one code: if the first option is not checked, the other code is
        /// returned, even when neither button is checked.
        /// </summary>
        public void GetValue(out int userInfoDisplaySetting, out int notificationDisplaySetting)
        {
            if (this.rdDisplay.Checked)
            {
                userInfoDisplaySetting = (int)UserInfoSetting.Display;
            }
            else
            {
                userInfoDisplaySetting = (int)UserInfoSetting.Hide;
            }
            if (this.rdBlink.Checked)
            {
                notificationDisplaySetting = (int)NotificationDisplay.Blink;
            }
            else
            {
                notificationDisplaySetting = (int)NotificationDisplay.LightUp;
            }
        }
        #endregion GetValue

        #region Dispose
        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, and only when the
            // container exists.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private CustomGroupBox gbTradeSetting;
        private System.Windows.Forms.Label lblSettingTitle;
        private CustomRadiobutton rdHide;
        private CustomRadiobutton rdDisplay;
        private CustomRadiobutton rdLightUp;
        private CustomRadiobutton rdBlink;
        private System.Windows.Forms.Label lblNotificationDisplay;
        /// <summary>
        /// Each option pair has its own panel, which keeps the notification buttons apart from the
        /// user information buttons.
        /// </summary>
        private System.Windows.Forms.Panel pnNotificationDisplaySetting;
        private System.Windows.Forms.Panel pnUserIDDisplaySetting;

        /// <summary>
        /// Builds the group box with two rows: the user information row at the top and the
        /// notification row below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbTradeSetting = new CustomGroupBox();
            this.pnNotificationDisplaySetting = new System.Windows.Forms.Panel();
            this.rdLightUp = new CustomRadiobutton();
            this.lblNotificationDisplay = new System.Windows.Forms.Label();
            this.rdBlink = new CustomRadiobutton();
            this.pnUserIDDisplaySetting = new System.Windows.Forms.Panel();
            this.rdHide = new CustomRadiobutton();
            this.lblSettingTitle = new System.Windows.Forms.Label();
            this.rdDisplay = new CustomRadiobutton();
            this.gbTradeSetting.SuspendLayout();
            this.pnNotificationDisplaySetting.SuspendLayout();
            this.pnUserIDDisplaySetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTradeSetting
            // 
            this.gbTradeSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbTradeSetting.BorderColor = System.Drawing.Color.Black;
            this.gbTradeSetting.BorderSize = 1;
            this.gbTradeSetting.Controls.Add(this.pnNotificationDisplaySetting);
            this.gbTradeSetting.Controls.Add(this.pnUserIDDisplaySetting);
            this.gbTradeSetting.Location = new System.Drawing.Point(0, 0);
            this.gbTradeSetting.Name = "";
            this.gbTradeSetting.Size = new System.Drawing.Size(456, 64);
            this.gbTradeSetting.TabIndex = 0;
            this.gbTradeSetting.TextColor = System.Drawing.Color.Black;
            // 
            // pnNotificationDisplaySetting
            // 
            this.pnNotificationDisplaySetting.Controls.Add(this.rdLightUp);
            this.pnNotificationDisplaySetting.Controls.Add(this.lblNotificationDisplay);
            this.pnNotificationDisplaySetting.Controls.Add(this.rdBlink);
            this.pnNotificationDisplaySetting.Location = new System.Drawing.Point(7, 35);
            this.pnNotificationDisplaySetting.Name = "";
            this.pnNotificationDisplaySetting.Size = new System.Drawing.Size(446, 24);
            this.pnNotificationDisplaySetting.TabIndex = 8;
            // 
            // rdLightUp
            // 
            this.rdLightUp.AutoSize = true;
            this.rdLightUp.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdLightUp.Location = new System.Drawing.Point(286, 0);
            this.rdLightUp.Name = "";
            this.rdLightUp.Size = new System.Drawing.Size(86, 20);
            this.rdLightUp.TabIndex = 6;
            this.rdLightUp.TabStop = true;
            this.rdLightUp.Text = "";
            this.rdLightUp.UseVisualStyleBackColor = true;
            // 
            // lblNotificationDisplay
            // 
            this.lblNotificationDisplay.AutoSize = true;
            this.lblNotificationDisplay.Location = new System.Drawing.Point(16, 2);
            this.lblNotificationDisplay.Name = "";
            this.lblNotificationDisplay.Size = new System.Drawing.Size(133, 16);
            this.lblNotificationDisplay.TabIndex = 4;
            this.lblNotificationDisplay.Text = "";
            // 
            // rdBlink
            // 
            this.rdBlink.AutoSize = true;
            this.rdBlink.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdBlink.Location = new System.Drawing.Point(167, 0);
            this.rdBlink.Name = "";
            this.rdBlink.Size = new System.Drawing.Size(52, 20);
            this.rdBlink.TabIndex = 5;
            this.rdBlink.TabStop = true;
            this.rdBlink.Text = "";
            this.rdBlink.UseVisualStyleBackColor = true;
            // 
            // pnUserIDDisplaySetting
            // 
            this.pnUserIDDisplaySetting.Controls.Add(this.rdHide);
            this.pnUserIDDisplaySetting.Controls.Add(this.lblSettingTitle);
            this.pnUserIDDisplaySetting.Controls.Add(this.rdDisplay);
            this.pnUserIDDisplaySetting.Location = new System.Drawing.Point(7, 11);
            this.pnUserIDDisplaySetting.Name = "";
            this.pnUserIDDisplaySetting.Size = new System.Drawing.Size(446, 24);
            this.pnUserIDDisplaySetting.TabIndex = 7;
            // 
            // rdHide
            // 
            this.rdHide.AutoSize = true;
            this.rdHide.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdHide.Location = new System.Drawing.Point(286, 3);
            this.rdHide.Name = "";
            this.rdHide.Size = new System.Drawing.Size(151, 20);
            this.rdHide.TabIndex = 3;
            this.rdHide.TabStop = true;
            this.rdHide.Text = "";
            this.rdHide.UseVisualStyleBackColor = true;
            // 
            // lblSettingTitle
            // 
            this.lblSettingTitle.AutoSize = true;
            this.lblSettingTitle.Location = new System.Drawing.Point(16, 5);
            this.lblSettingTitle.Name = "";
            this.lblSettingTitle.Size = new System.Drawing.Size(74, 16);
            this.lblSettingTitle.TabIndex = 1;
            this.lblSettingTitle.Text = "";
            // 
            // rdDisplay
            // 
            this.rdDisplay.AutoSize = true;
            this.rdDisplay.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdDisplay.Location = new System.Drawing.Point(167, 3);
            this.rdDisplay.Name = "";
            this.rdDisplay.Size = new System.Drawing.Size(151, 20);
            this.rdDisplay.TabIndex = 2;
            this.rdDisplay.TabStop = true;
            this.rdDisplay.Text = "";
            this.rdDisplay.UseVisualStyleBackColor = true;
            // 
            // TradeSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbTradeSetting);
            this.Name = "";
            this.Size = new System.Drawing.Size(456, 66);
            this.gbTradeSetting.ResumeLayout(false);
            this.pnNotificationDisplaySetting.ResumeLayout(false);
            this.pnNotificationDisplaySetting.PerformLayout();
            this.pnUserIDDisplaySetting.ResumeLayout(false);
            this.pnUserIDDisplaySetting.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Windows Forms Designer generated code
    }
}
