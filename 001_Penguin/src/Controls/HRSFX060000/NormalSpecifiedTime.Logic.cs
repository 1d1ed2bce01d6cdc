/*
 * Hosts a shared order-entry control built with the ORDER_DAY_LIMIT logic, using the same
 * construct-then-load sequence as the plain variant. The constructor creates the CtrlCommon and
 * styles the layout. The first Load places the control in its panel, wires its events and unlocks
 * rate recalculation. Unlike the plain variant, order data can come back as several entries when
 * the common control reports a composite order, and no symbol code is tracked here.
 */
using Penguin.Controls.SYLENEX060000;

namespace Penguin.Controls.HRSFX060000 {
    public class NormalSpecifiedTime : ControlBase {
        private CtrlCommon m_CtrlCommon;
        /// <summary>
        /// Becomes true only when Init finishes on the first Load, and keeps Init and AddEvent from
        /// repeating on any later Load.
        /// </summary>
        private bool m_IsLoadComplete;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer;
        private System.Windows.Forms.Label labelTitle;
        public CtrlCommon ControlCommon => m_CtrlCommon;
        readonly int[] usedExeConditions = { 1, 2, 3, 10, 11, 12 };
        readonly int[] usedExpirations = { 3, 1, 8, 6 };
        public NormalSpecifiedTime(AppCode.Data.OrderItem orderParas, Penguin.Forms.HRSFX060000 parentForm) {
            // The ORDER_DAY_LIMIT choice is what sets this variant's order logic apart, and it is
            // fixed for the control's lifetime.
            m_CtrlCommon = new CtrlCommon(ORDER_LOGIC.ORDER_DAY_LIMIT, orderParas, parentForm);

            InitializeComponent();
            SetThemes();
        }
        /// <summary>
        /// Lets the control, the flow panel and panelContainer size themselves around CtrlCommon
        /// once it is added.
        /// </summary>
        private void Init() {
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            this.flPanelContainer.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            this.panelContainer.AutoSize = true;
            this.panelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelContainer.Controls.Add(this.m_CtrlCommon);
            m_IsLoadComplete = true;
        }
        public void ResetRate() {
            if (m_CtrlCommon != null) {
                m_CtrlCommon.ResetRate();
            }
        }

        public bool ValidateInputtedInfor() {
            return this.ControlCommon.ValidateInputtedInfor();
        }

        public void UpdateDecimalPlaces(bool isRefreshFirstRate) {
            // This variant just forwards the call and keeps no symbol code of its own.
            this.ControlCommon.UpdateDecimalPlaces(isRefreshFirstRate);
        }

        public string SettingString() {
            return this.ControlCommon.SettingString();
        }

        public void LoadSetting(string strSetting) {
            this.ControlCommon.LoadSetting(strSetting);
        }

        public void CalculateRateOrRatePip() {
            // Returns quietly when called before the first Load, because CtrlCommon has not been
            // placed or wired yet.
            if (!m_IsLoadComplete) {
                return;
            }
            this.ControlCommon.CalculateRateOrRatePip();
        }

        private void Normal_Load(object sender, System.EventArgs e) {
            if (!m_IsLoadComplete) {
                Init();
                // Events are wired only after the child is in the panel, and only once.
                m_CtrlCommon.AddEvent();
            }
        }

        private void SetThemes() {
            this.BackColor = flPanelContainer.BackColor = AppCode.ThemeStore.GetInstance().BackColor;
            labelTitle.Font = AppCode.ThemeStore.GetInstance().BaseFont;
            labelTitle.ForeColor = AppCode.ThemeStore.GetInstance().TextColor;
        }


        public override void ApplyLanguage(System.Globalization.CultureInfo info) {
            base.ApplyLanguage(info);
            if (this.ControlCommon != null) this.ControlCommon.ApplyLanguage(info);
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
            // Reads the title from the Order resources for the given culture, so the label stays
            // blank until ApplyLanguage runs.
            labelTitle.Text = resources.GetString("labelTitle.Text", info);
        }

        public override void ApplyTheme(int theme) {
            base.ApplyTheme(theme);
            if (this.ControlCommon != null) this.ControlCommon.ApplyTheme(theme);
        }

        public override void Tooltip(bool enable) {
            base.Tooltip(enable);
            if (this.ControlCommon != null) this.ControlCommon.Tooltip(enable);
        }

        public System.Collections.Generic.List<AppCode.Data.OrderData> GetOrderData() {
            System.Collections.Generic.List<AppCode.Data.OrderData> list = new System.Collections.Generic.List<AppCode.Data.OrderData>();
            // A normal order yields exactly one entry, while a composite order replaces the list
            // with the entries CtrlCommon produces.
            if (!ControlCommon.IsCompositeOrder) {
                list.Add(ControlCommon.GetOrderData());
            } else {
                list = ControlCommon.GetCompositeOrderData();
            }
            return list;
        }

        private void flPanelContainer_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            Penguin.Forms.FormHelper.DrawTopLine(flPanelContainer, e, 1);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the same title-over-panel flow as the plain variant and registers Normal_Load,
        /// which drives Init.
        /// </summary>
        private void InitializeComponent() {
            this.panelContainer = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.Location = new System.Drawing.Point(0, 28);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelContainer.MinimumSize = new System.Drawing.Size(300, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(300, 24);
            this.panelContainer.TabIndex = 1;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(3, 6);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(3);
            this.labelTitle.Size = new System.Drawing.Size(41, 19);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = string.Empty;
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.labelTitle);
            this.flPanelContainer.Controls.Add(this.panelContainer);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(300, 52);
            this.flPanelContainer.TabIndex = 55;
            this.flPanelContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.flPanelContainer_Paint);
            // 
            // NormalSpecifiedTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelContainer);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NormalSpecifiedTime";
            this.Size = new System.Drawing.Size(300, 52);
            this.Load += new System.EventHandler(this.Normal_Load);
            this.flPanelContainer.ResumeLayout(false);
            this.flPanelContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
