/*
 * Hosts a shared order-entry control, built with the ORDER_DAY logic, under a themed, localized
 * title, and passes most calls straight through to it. The constructor creates the CtrlCommon,
 * builds the layout and applies theme colors. The child control is only placed into the layout,
 * and its events wired, when this control first raises Load. Until then, rate recalculation is
 * skipped. Order data comes back as a one-item list.
 */
using Penguin.Controls.SYLENEX060000;

namespace Penguin.Controls.HRSFX060000 {
    public class Normal : ControlBase {
        private CtrlCommon m_CtrlCommon;
        /// <summary>
        /// Set only at the end of Init, so the first Load runs Init and AddEvent once and later
        /// Load events do nothing.
        /// </summary>
        private bool m_IsLoadComplete;
        private Penguin.Forms.HRSFX060000 _parentForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer;
        private System.Windows.Forms.Label labelTitle;
        private Penguin.Controls.CustomControl.CustomPanel panelContainer;
        public string SymbolCode => this.m_SymBolCode;
        public CtrlCommon ControlCommon => m_CtrlCommon;
        readonly int[] usedExeConditions = { 1, 2, 3, 10, 11, 12 };
        readonly int[] usedExpirations = { 3, 1, 8, 6 };
        /// <summary>
        /// Starts empty and is refreshed from the parent form only in UpdateDecimalPlaces, so
        /// SymbolCode reads empty until that has been called.
        /// </summary>
        private string m_SymBolCode = string.Empty;
        public Normal(AppCode.Data.OrderItem orderParas, Penguin.Forms.HRSFX060000 parentForm) {
            this._parentForm = parentForm;
            // The common control exists from here on, but it is not put into panelContainer until
            // Init runs on Load.
            m_CtrlCommon = new CtrlCommon(ORDER_LOGIC.ORDER_DAY, orderParas, parentForm);

            InitializeComponent();
            SetThemes();
        }
        /// <summary>
        /// Called from the first Load only; it lets the container chain grow and shrink around
        /// CtrlCommon's size.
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
            // The symbol is copied before forwarding, so SymbolCode matches the symbol the decimal
            // places were updated for.
            this.m_SymBolCode = _parentForm.SymbolCode;
            this.ControlCommon.UpdateDecimalPlaces(isRefreshFirstRate);
        }

        public string SettingString() {
            return this.ControlCommon.SettingString();
        }

        public void LoadSetting(string strSetting) {
            this.ControlCommon.LoadSetting(strSetting);
        }

        public void CalculateRateOrRatePip() {
            // Before the first Load, CtrlCommon is not yet in the layout and has no events wired,
            // so no calculation is attempted.
            if (!m_IsLoadComplete) {
                return;
            }
            this.ControlCommon.CalculateRateOrRatePip();
        }

        private void Normal_Load(object sender, System.EventArgs e) {
            if (!m_IsLoadComplete) {
                Init();
                // Handlers are attached after Init has placed the child control, and only on that
                // first pass.
                m_CtrlCommon.AddEvent();
            }
        }

        private void SetThemes() {
            this.BackColor = flPanelContainer.BackColor = AppCode.ThemeStore.GetInstance().BackColor;
            labelTitle.ForeColor = AppCode.ThemeStore.GetInstance().TextColor;
            labelTitle.Font = AppCode.ThemeStore.GetInstance().BaseFont;

        }


        public override void ApplyLanguage(System.Globalization.CultureInfo info) {
            base.ApplyLanguage(info);
            // The title is looked up by the key "labelTitle.Text" in the Order resources, and
            // ResourceManager returns null when the key is missing.
            if (this.ControlCommon != null) this.ControlCommon.ApplyLanguage(info);
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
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
            // Always a one-element list, wrapping the single order that CtrlCommon builds.
            return new System.Collections.Generic.List<AppCode.Data.OrderData>() { ControlCommon.GetOrderData() };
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
        /// Stacks the title above a 300-wide panel in a top-down flow, then hooks up Paint and the
        /// Load handler that triggers Init.
        /// </summary>
        private void InitializeComponent() {
            this.panelContainer = new Penguin.Controls.CustomControl.CustomPanel();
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
            this.labelTitle.TabIndex = 0;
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
            // Normal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelContainer);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Normal";
            this.Size = new System.Drawing.Size(300, 52);
            this.Load += new System.EventHandler(this.Normal_Load);
            this.flPanelContainer.ResumeLayout(false);
            this.flPanelContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
