/*
 * A WinForms user control where the user picks how orders are placed from a rate panel, using one
 * of four radio buttons. Only for one-click orders can the user also tick limit, stop-loss and
 * trailing pip options. ApplyLanguage stores the culture and calls Init, which loads localized
 * labels, selects the radio button that matches the stored OrderMethodRateSetting code, restores
 * the pip flags, and then applies tooltips and theme colours. The caller reads the choice back
 * through GetValue, using the numeric codes 0, 1, 5 and 6. The check handlers keep the pip boxes
 * cleared and disabled unless one-click is chosen, keep stop-loss and trailing exclusive, and show
 * a confirmation message when the method changes.
 */
using System;
using System.Windows.Forms;

namespace Penguin.Controls.ZALNETIX
{
    public class OrderMethod_RatePanel : ControlBase
    {
        /// <summary>
        /// Starts true and is cleared by the first call to showConfirmDialog, which that call then
        /// swallows. The first call normally comes from Init checking the stored radio button, so
        /// loading the panel does not show the confirmation message.
        /// </summary>
        private Boolean m_IsFirstOrderMethodRateList = true;
        /// <summary>
        /// The culture passed to every resource lookup. It stays null until ApplyLanguage sets it,
        /// so Init must not run earlier.
        /// </summary>
        private System.Globalization.CultureInfo m_CulInfo;

        private System.ComponentModel.IContainer components;
        private CustomGroupBox gbOrderMethodRatePanel;
        private System.Windows.Forms.ToolTip toolTipOrderMedthod;
        private CustomCheckbox chkTrailPip;
        private CustomCheckbox chkStopLossPip;
        private CustomCheckbox chkLimitPip;
        private System.Windows.Forms.Panel pnlCheckBox;
        private CustomRadiobutton rdQuickOrder;
        private CustomRadiobutton rdOneClickOrder;
        private CustomRadiobutton rdStreammingOrder;
        private CustomRadiobutton rdNormalOrder;

        public OrderMethod_RatePanel()
        {
            InitializeComponent();
            // Built after InitializeComponent and shared by SetControlsEN and showConfirmDialog
            // for labels and message text.
            rmOrderSetting = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderSetting));
        }

        #region Event

        /// <summary>
        /// Labels come first, then the selection. Checking a radio button fires its CheckedChanged
        /// handler, which enables or clears the pip boxes as a side effect.
        /// </summary>
        private void Init()
        {
            SetControlsEN();

            var osrs = Penguin.AppCode.Data.Setting.OrderMethodRateSetting.Instance();

            // The stored code maps 0 to quick, 1 to normal and 5 to streaming.
            if (osrs.RatePanelOrderMethod == 0)
            {
                this.rdQuickOrder.Checked = true;
            }
            else if (osrs.RatePanelOrderMethod == 1)
            {
                this.rdNormalOrder.Checked = true;
            }
            else if (osrs.RatePanelOrderMethod == 5)
            {
                this.rdStreammingOrder.Checked = true;
            }
            else
            {
                // Every other code falls through to one-click. A stored 6 loads here, and so would
                // a 3, which GetValue would then report back as 6. The pip flags are restored only
                // in this branch, after the radio button is checked.
                this.rdOneClickOrder.Checked = true;
                if (osrs.IsLimitPip_RatePanel)
                {
                    this.chkLimitPip.Checked = true;
                }
                if (osrs.IsStopPip_RatePanel)
                {
                    this.chkStopLossPip.Checked = true;
                }
                // If both the stop and trail flags are stored as true, checking trail after stop
                // runs chkTrailPip_CheckedChanged, which clears stop again, so only trail stays
                // ticked.
                if (osrs.IsTrailPip_RatePanel)
                {
                    this.chkTrailPip.Checked = true;
                }
            }

            SetToolTips();
            SetThemes();
        }

        /// <summary>
        /// The culture must be stored before Init, because every GetString call in Init reads
        /// m_CulInfo.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);

            this.m_CulInfo = info;

            Init();
        }

        /// <summary>
        /// Reads the current ThemeStore values each time it runs, so calling it again picks up a
        /// changed theme.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = Penguin.AppCode.ThemeStore.GetInstance().BackColor;
            this.gbOrderMethodRatePanel.BorderColor = Penguin.AppCode.ThemeStore.GetInstance().BorderColor;
            this.gbOrderMethodRatePanel.TextColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;

            this.rdQuickOrder.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            this.rdNormalOrder.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            this.rdStreammingOrder.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            this.rdOneClickOrder.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;

            this.rdOneClickOrder.Font = Penguin.AppCode.ThemeStore.GetInstance().BaseFont;
            this.rdQuickOrder.Font = Penguin.AppCode.ThemeStore.GetInstance().BaseFont;
            this.rdNormalOrder.Font = Penguin.AppCode.ThemeStore.GetInstance().BaseFont;
            this.rdStreammingOrder.Font = Penguin.AppCode.ThemeStore.GetInstance().BaseFont;

            this.chkLimitPip.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            this.chkStopLossPip.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
            this.chkTrailPip.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;

            this.chkLimitPip.Font = Penguin.AppCode.ThemeStore.GetInstance().BaseFont;
            this.chkStopLossPip.Font = Penguin.AppCode.ThemeStore.GetInstance().BaseFont;
            this.chkTrailPip.Font = Penguin.AppCode.ThemeStore.GetInstance().BaseFont;
        }

        private void SetToolTips()
        {
            // Tooltip text comes from a separate resource set from the labels, looked up with the
            // same culture.
            System.Resources.ResourceManager resTips = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderToolTip));

            toolTipOrderMedthod.SetToolTip(this.rdQuickOrder, resTips.GetString("RatePanelOrderMedthod_QuickOrder", m_CulInfo));
            toolTipOrderMedthod.SetToolTip(this.rdNormalOrder, resTips.GetString("RatePanelOrderMedthod_NormalOrder", m_CulInfo));
            toolTipOrderMedthod.SetToolTip(this.rdOneClickOrder, resTips.GetString("RatePanelOrderMedthod_OneClickOrder", m_CulInfo));
            toolTipOrderMedthod.SetToolTip(this.rdStreammingOrder, resTips.GetString("RatePanelOrderMedthod_StreammingOrder", m_CulInfo));

            toolTipOrderMedthod.SetToolTip(this.chkLimitPip, resTips.GetString("RatePanel_LimitPip", m_CulInfo));
            toolTipOrderMedthod.SetToolTip(this.chkStopLossPip, resTips.GetString("RatePanel_StopPip", m_CulInfo));
            toolTipOrderMedthod.SetToolTip(this.chkTrailPip, resTips.GetString("RatePanel_TrailPip", m_CulInfo));
        }

        private System.Resources.ResourceManager rmOrderSetting;
        private void SetControlsEN()
        {
            gbOrderMethodRatePanel.Text = rmOrderSetting.GetString("Label_OrderMedthodAndPip", m_CulInfo);
            rdQuickOrder.Text = rmOrderSetting.GetString("Label_QuickOrder", m_CulInfo);
            rdNormalOrder.Text = rmOrderSetting.GetString("Label_NormalOrder", m_CulInfo);
            rdOneClickOrder.Text = rmOrderSetting.GetString("Label_OneClickOrder", m_CulInfo);
            rdStreammingOrder.Text = rmOrderSetting.GetString("Label_StreammingOrder", m_CulInfo);
            chkLimitPip.Text = rmOrderSetting.GetString("Label_LimitPip", m_CulInfo);
            chkStopLossPip.Text = rmOrderSetting.GetString("Label_StopLossPip", m_CulInfo);
            chkTrailPip.Text = rmOrderSetting.GetString("Label_TrailPip", m_CulInfo);
        }

        /// <summary>
        /// Called from every radio handler, both when a button is checked and when it is unchecked.
        /// It returns at once on the very first call.
        /// </summary>
        private void showConfirmDialog(System.Windows.Forms.RadioButton rdButton)
        {
            if (m_IsFirstOrderMethodRateList)
            {
                m_IsFirstOrderMethodRateList = false;
                return;
            }

            // A switch fires CheckedChanged on the old button and on the new one. Only the call
            // for the newly checked button shows the message, so each switch shows one message.
            if (rdButton.Checked == true)
            {
                // The panel must sit inside a Penguin.Forms.ZALNETIX form, or this cast throws.
                // The {0} in the content text gets a line break.
                Penguin.AppCode.CommonUtility.ShowMessage(
                             rmOrderSetting.GetString("Confirm_Title_Modify", m_CulInfo),
                             rmOrderSetting.GetString("Confirm_Tip_Modify", m_CulInfo),
                             string.Format(rmOrderSetting.GetString("Confirm_Content_Modify", m_CulInfo), Environment.NewLine),
                             (Penguin.Forms.ZALNETIX)this.TopLevelControl);
                // Brings the owning form back to the front once the message has been shown.
                this.FindForm().Activate();
            }
        }

        /// <summary>
        /// Sizes the control explicitly and keeps the group box slightly narrower than it.
        /// </summary>
        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            this.gbOrderMethodRatePanel.Width = this.Width - 2; // panel의 offset을 감소하기 위해.
        }

        /// <summary>
        /// Translates the radio selection back into the same numeric codes that Init reads.
        /// </summary>
        public void GetValue(out int ratePanelOrderMethod, out bool isLimit, out bool isStop, out bool isTrail)
        {
            // Quick order is the default, which is also what comes back if no radio button is
            // checked.
            ratePanelOrderMethod = 0;
            if (this.rdNormalOrder.Checked)
            {
                ratePanelOrderMethod = 1;
            }
            else if (this.rdStreammingOrder.Checked)
            {
                ratePanelOrderMethod = 5;
            }
            else if (this.rdOneClickOrder.Checked)
            {
                ratePanelOrderMethod = 6;
            }
            // The flags are read whatever the method is. The non-one-click handlers clear the
            // boxes, so with those methods the flags normally come back false.
            isLimit = this.chkLimitPip.Checked;
            isStop = this.chkStopLossPip.Checked;
            isTrail = this.chkTrailPip.Checked;
        }

        #endregion

        #region OverRide
        /// <summary>
        /// Sets the delays in milliseconds: 5000 before a tooltip hides, 500 before it first
        /// appears, and 100 between tooltips. Active switches every tooltip of this component on or
        /// off.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            toolTipOrderMedthod.AutoPopDelay = 5000;
            toolTipOrderMedthod.InitialDelay = 500;
            toolTipOrderMedthod.ReshowDelay = 100;
            toolTipOrderMedthod.ShowAlways = true;
            toolTipOrderMedthod.Active = enable;

            base.Tooltip(enable);
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Runs when the button is checked and when it is unchecked, and does the same work either
        /// way, without looking at Checked.
        /// </summary>
        private void rdNormalOrder_CheckedChanged(object sender, EventArgs e)
        {
            this.showConfirmDialog(this.rdNormalOrder);

            // The boxes are cleared before they are disabled, so no stale pip flag reaches
            // GetValue.
            this.chkLimitPip.Checked = false;
            this.chkStopLossPip.Checked = false;
            this.chkTrailPip.Checked = false;
            this.chkLimitPip.Enabled = false;
            this.chkStopLossPip.Enabled = false;
            this.chkTrailPip.Enabled = false;
            this.rdOneClickOrder.TabStop = true;
            this.rdStreammingOrder.TabStop = true;
            this.rdQuickOrder.TabStop = true;
        }

        private void rdStreammingOrder_CheckedChanged(object sender, EventArgs e)
        {
            this.showConfirmDialog(this.rdStreammingOrder);

            this.chkLimitPip.Checked = false;
            this.chkStopLossPip.Checked = false;
            this.chkTrailPip.Checked = false;
            this.chkLimitPip.Enabled = false;
            this.chkStopLossPip.Enabled = false;
            this.chkTrailPip.Enabled = false;
            this.rdOneClickOrder.TabStop = true;
            this.rdNormalOrder.TabStop = true;
            this.rdQuickOrder.TabStop = true;
        }

        /// <summary>
        /// Enables the pip boxes but leaves their ticks alone, so Init can restore them right after
        /// checking this button.
        /// </summary>
        private void rdOneClickOrder_CheckedChanged(object sender, EventArgs e)
        {
            this.showConfirmDialog(this.rdOneClickOrder);

            this.chkLimitPip.Enabled = true;
            this.chkStopLossPip.Enabled = true;
            this.chkTrailPip.Enabled = true;
            this.chkLimitPip.TabStop = true;
            this.chkStopLossPip.TabStop = true;
            this.chkTrailPip.TabStop = true;
            this.rdStreammingOrder.TabStop = true;
            this.rdNormalOrder.TabStop = true;
            this.rdQuickOrder.TabStop = true;
        }

        /// <summary>
        /// Stop-loss and trailing cannot both be ticked. Ticking one clears the other, and the
        /// cleared box's handler then does nothing because it is unchecked.
        /// </summary>
        private void chkStopLossPip_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkStopLossPip.Checked)
            {
                this.chkTrailPip.Checked = false;
            }
        }

        private void chkTrailPip_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkTrailPip.Checked)
            {
                this.chkStopLossPip.Checked = false;
            }
        }

        /// <summary>
        /// Tooltips are shown by hand for disabled checkboxes. The panel hit-tests the pointer and
        /// shows the checkbox's own tooltip text. Enabled checkboxes are left to the ToolTip
        /// component.
        /// </summary>
        private void pnlCheckBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (pnlCheckBox.GetChildAtPoint(e.Location) != null)
            {
                // This is an exact type comparison, so a control derived from CustomCheckbox would
                // take the hide branch.
                if (pnlCheckBox.GetChildAtPoint(e.Location).GetType() == typeof(CustomCheckbox))
                {
                    CustomCheckbox chkBox = (CustomCheckbox)pnlCheckBox.GetChildAtPoint(e.Location);

                    if (!chkBox.Enabled)
                    {
                        // The pointer has moved from one tracked control to another disabled box,
                        // so the old tooltip is hidden before the new one is shown.
                        if ((ctrl_CurrentToolTipControl != chkBox) && (ctrl_CurrentToolTipControl != null))
                        {
                            toolTipOrderMedthod.Hide(ctrl_CurrentToolTipControl);
                            string toolTipString = toolTipOrderMedthod.GetToolTip(chkBox);
                            int iX = Cursor.Current.HotSpot.X;
                            int iY = Cursor.Current.HotSpot.Y;
                            // The cursor hotspot X and hotspot Y plus 20 are used as offsets
                            // inside the checkbox, and the tooltip stays for 5000 ms.
                            toolTipOrderMedthod.Show(toolTipString, chkBox, iX, iY + 20, 5000);
                            ctrl_CurrentToolTipControl = chkBox;
                        }

                        // No tooltip is tracked yet. While the pointer stays on the same box,
                        // neither branch runs, so the tooltip is not shown again on each move.
                        if ((ctrl_CurrentToolTipControl == null))
                        {
                            string toolTipString = toolTipOrderMedthod.GetToolTip(chkBox);
                            int iX = Cursor.Current.HotSpot.X;
                            int iY = Cursor.Current.HotSpot.Y;
                            toolTipOrderMedthod.Show(toolTipString, chkBox, iX, iY + 20, 5000);
                            ctrl_CurrentToolTipControl = chkBox;
                        }
                    }
                }
                else
                {
                    // The pointer is over a child that is not a checkbox, so any hand-shown
                    // tooltip is hidden and tracking resets.
                    if (ctrl_CurrentToolTipControl != null) toolTipOrderMedthod.Hide(ctrl_CurrentToolTipControl);
                    ctrl_CurrentToolTipControl = null;
                }
            }
            else
            {
                // The pointer is over empty panel space.
                if (ctrl_CurrentToolTipControl != null)
                    toolTipOrderMedthod.Hide(ctrl_CurrentToolTipControl);
                ctrl_CurrentToolTipControl = null;
            }
        }

        /// <summary>
        /// Leaving the panel always ends the hand-shown tooltip, so it does not stay up after the
        /// pointer has moved away.
        /// </summary>
        private void pnlCheckBox_MouseLeave(object sender, EventArgs e)
        {
            if (ctrl_CurrentToolTipControl != null)
                toolTipOrderMedthod.Hide(ctrl_CurrentToolTipControl);
            ctrl_CurrentToolTipControl = null;
        }

        /// <summary>
        /// The control whose tooltip was last shown by hand. Null means none is showing.
        /// </summary>
        private System.Windows.Forms.Control ctrl_CurrentToolTipControl = null;

        /// <summary>
        /// Same pattern as the normal-order handler, with TabStop restored on the other three radio
        /// buttons.
        /// </summary>
        private void rdQuickOrder_CheckedChanged(object sender, EventArgs e)
        {
            this.showConfirmDialog(this.rdQuickOrder);

            this.chkLimitPip.Checked = false;
            this.chkStopLossPip.Checked = false;
            this.chkTrailPip.Checked = false;
            this.chkLimitPip.Enabled = false;
            this.chkStopLossPip.Enabled = false;
            this.chkTrailPip.Enabled = false;
            this.rdOneClickOrder.TabStop = true;
            this.rdStreammingOrder.TabStop = true;
            this.rdNormalOrder.TabStop = true;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The components container owns the ToolTip, so disposing it releases the tooltip as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box, the radio buttons and the checkbox panel, and wires the handlers.
        /// No radio button starts checked, so the first check comes from Init. chkLimitPip gets no
        /// CheckedChanged handler, unlike the other two boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipOrderMedthod = new System.Windows.Forms.ToolTip(this.components);
            this.gbOrderMethodRatePanel = new CustomGroupBox();
            this.rdQuickOrder = new CustomRadiobutton();
            this.pnlCheckBox = new System.Windows.Forms.Panel();
            this.chkTrailPip = new CustomCheckbox();
            this.chkStopLossPip = new CustomCheckbox();
            this.chkLimitPip = new CustomCheckbox();
            this.rdOneClickOrder = new CustomRadiobutton();
            this.rdStreammingOrder = new CustomRadiobutton();
            this.rdNormalOrder = new CustomRadiobutton();
            this.gbOrderMethodRatePanel.SuspendLayout();
            this.pnlCheckBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTipOrderMedthod
            // 
            this.toolTipOrderMedthod.ShowAlways = true;
            // 
            // gbOrderMethodRatePanel
            // 
            this.gbOrderMethodRatePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbOrderMethodRatePanel.BorderColor = System.Drawing.Color.Black;
            this.gbOrderMethodRatePanel.BorderSize = 1;
            this.gbOrderMethodRatePanel.Controls.Add(this.rdQuickOrder);
            this.gbOrderMethodRatePanel.Controls.Add(this.pnlCheckBox);
            this.gbOrderMethodRatePanel.Controls.Add(this.rdOneClickOrder);
            this.gbOrderMethodRatePanel.Controls.Add(this.rdStreammingOrder);
            this.gbOrderMethodRatePanel.Controls.Add(this.rdNormalOrder);
            this.gbOrderMethodRatePanel.ForeColor = System.Drawing.Color.White;
            this.gbOrderMethodRatePanel.Location = new System.Drawing.Point(0, 0);
            this.gbOrderMethodRatePanel.Name = "";
            this.gbOrderMethodRatePanel.Size = new System.Drawing.Size(501, 230);
            this.gbOrderMethodRatePanel.TabIndex = 1;
            this.gbOrderMethodRatePanel.Text = "";
            this.gbOrderMethodRatePanel.TextColor = System.Drawing.Color.Black;
            // 
            // rdQuickOrder
            // 
            this.rdQuickOrder.AutoSize = true;
            this.rdQuickOrder.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdQuickOrder.ForeColor = System.Drawing.Color.Black;
            this.rdQuickOrder.Location = new System.Drawing.Point(23, 18);
            this.rdQuickOrder.Name = "";
            this.rdQuickOrder.Size = new System.Drawing.Size(79, 17);
            this.rdQuickOrder.TabIndex = 4;
            this.rdQuickOrder.TabStop = true;
            this.rdQuickOrder.Text = "";
            this.rdQuickOrder.UseVisualStyleBackColor = true;
            this.rdQuickOrder.CheckedChanged += new System.EventHandler(this.rdQuickOrder_CheckedChanged);
            // 
            // pnlCheckBox
            // 
            this.pnlCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlCheckBox.Controls.Add(this.chkTrailPip);
            this.pnlCheckBox.Controls.Add(this.chkStopLossPip);
            this.pnlCheckBox.Controls.Add(this.chkLimitPip);
            this.pnlCheckBox.Location = new System.Drawing.Point(34, 117);
            this.pnlCheckBox.Name = "";
            this.pnlCheckBox.Size = new System.Drawing.Size(265, 96);
            this.pnlCheckBox.TabIndex = 3;
            this.pnlCheckBox.TabStop = true;
            this.pnlCheckBox.MouseLeave += new System.EventHandler(this.pnlCheckBox_MouseLeave);
            this.pnlCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlCheckBox_MouseMove);
            // 
            // chkTrailPip
            // 
            this.chkTrailPip.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.chkTrailPip.ForeColor = System.Drawing.Color.Black;
            this.chkTrailPip.Location = new System.Drawing.Point(3, 69);
            this.chkTrailPip.Name = "";
            this.chkTrailPip.Size = new System.Drawing.Size(250, 17);
            this.chkTrailPip.TabIndex = 2;
            this.chkTrailPip.Text = "";
            this.chkTrailPip.UseVisualStyleBackColor = true;
            this.chkTrailPip.CheckedChanged += new System.EventHandler(this.chkTrailPip_CheckedChanged);
            // 
            // chkStopLossPip
            // 
            this.chkStopLossPip.DisableForeColor = System.Drawing.Color.Empty;
            this.chkStopLossPip.ForeColor = System.Drawing.Color.Black;
            this.chkStopLossPip.Location = new System.Drawing.Point(3, 36);
            this.chkStopLossPip.Name = "";
            this.chkStopLossPip.Size = new System.Drawing.Size(250, 17);
            this.chkStopLossPip.TabIndex = 1;
            this.chkStopLossPip.Text = "";
            this.chkStopLossPip.UseVisualStyleBackColor = true;
            this.chkStopLossPip.CheckedChanged += new System.EventHandler(this.chkStopLossPip_CheckedChanged);
            // 
            // chkLimitPip
            // 
            this.chkLimitPip.DisableForeColor = System.Drawing.Color.Empty;
            this.chkLimitPip.ForeColor = System.Drawing.Color.Black;
            this.chkLimitPip.Location = new System.Drawing.Point(3, 3);
            this.chkLimitPip.Name = "";
            this.chkLimitPip.Size = new System.Drawing.Size(250, 17);
            this.chkLimitPip.TabIndex = 0;
            this.chkLimitPip.Text = "";
            this.chkLimitPip.UseVisualStyleBackColor = true;
            // 
            // rdOneClickOrder
            // 
            this.rdOneClickOrder.AutoSize = true;
            this.rdOneClickOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.rdOneClickOrder.ForeColor = System.Drawing.Color.Black;
            this.rdOneClickOrder.Location = new System.Drawing.Point(23, 87);
            this.rdOneClickOrder.Name = "";
            this.rdOneClickOrder.Size = new System.Drawing.Size(94, 17);
            this.rdOneClickOrder.TabIndex = 2;
            this.rdOneClickOrder.TabStop = true;
            this.rdOneClickOrder.Text = "";
            this.rdOneClickOrder.UseVisualStyleBackColor = true;
            this.rdOneClickOrder.CheckedChanged += new System.EventHandler(this.rdOneClickOrder_CheckedChanged);
            // 
            // rdStreammingOrder
            // 
            this.rdStreammingOrder.AutoSize = true;
            this.rdStreammingOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.rdStreammingOrder.ForeColor = System.Drawing.Color.Black;
            this.rdStreammingOrder.Location = new System.Drawing.Point(23, 64);
            this.rdStreammingOrder.Name = "";
            this.rdStreammingOrder.Size = new System.Drawing.Size(106, 17);
            this.rdStreammingOrder.TabIndex = 1;
            this.rdStreammingOrder.TabStop = true;
            this.rdStreammingOrder.Text = "";
            this.rdStreammingOrder.UseVisualStyleBackColor = true;
            this.rdStreammingOrder.CheckedChanged += new System.EventHandler(this.rdStreammingOrder_CheckedChanged);
            // 
            // rdNormalOrder
            // 
            this.rdNormalOrder.AutoSize = true;
            this.rdNormalOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.rdNormalOrder.ForeColor = System.Drawing.Color.Black;
            this.rdNormalOrder.Location = new System.Drawing.Point(23, 41);
            this.rdNormalOrder.Name = "";
            this.rdNormalOrder.Size = new System.Drawing.Size(84, 17);
            this.rdNormalOrder.TabIndex = 0;
            this.rdNormalOrder.TabStop = true;
            this.rdNormalOrder.Text = "";
            this.rdNormalOrder.UseVisualStyleBackColor = true;
            this.rdNormalOrder.CheckedChanged += new System.EventHandler(this.rdNormalOrder_CheckedChanged);
            // 
            // OrderMethod_RatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gbOrderMethodRatePanel);
            this.Name = "";
            this.Size = new System.Drawing.Size(504, 233);
            this.gbOrderMethodRatePanel.ResumeLayout(false);
            this.gbOrderMethodRatePanel.PerformLayout();
            this.pnlCheckBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
