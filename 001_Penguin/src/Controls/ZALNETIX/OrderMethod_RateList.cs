/*
 * Shows four order-method radio buttons and three pip checkboxes. It loads their state from the
 * OrderMethodRateSetting singleton and returns the chosen values through GetValue. ApplyLanguage
 * must run first: it stores the culture and calls Init, which sets localized texts, checks the
 * stored option, attaches tooltips and applies theme colours and fonts. Each radio handler shows a
 * settings-changed notice, except for the very first one raised, and either enables the checkboxes
 * (one-click) or clears and disables them (the other three modes). The stop-loss and trailing
 * checkboxes exclude each other, and a panel mouse handler shows tooltips for checkboxes while
 * they are disabled.
 */
#region |  Using  |

using Penguin.Forms;
using Penguin.AppCode.Data.Setting;
using System;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Resources;
using Penguin.Languages;
using OrderSetting = Penguin.Languages.OrderSetting;
using Penguin.AppCode;


#endregion

namespace Penguin.Controls.ZALNETIX
{
    public class OrderMethod_RateList :ControlBase
    {

        #region |  프라이빗 변수  |

        /// <summary>
        /// Culture passed to every resource lookup. It stays null until ApplyLanguage runs, and
        /// ResourceManager.GetString then uses the current UI culture.
        /// </summary>
        CultureInfo m_CulInfo;
        private ResourceManager rmOrderSetting;
        private CustomGroupBox gbOrderMethodRatePanel;
        private ToolTip toolTipOrderMedthod;
        /// <summary>
        /// The checkbox whose tooltip pnlCheckBox_MouseMove last showed by hand. It is kept so the
        /// tooltip can be hidden when the pointer moves elsewhere or leaves the panel, and is null
        /// when none is shown.
        /// </summary>
        private Control ctrl_CurrentToolTipControl = null;
        private IContainer components;
        private CustomCheckbox chkTrailPip;
        private CustomCheckbox chkStopLossPip;
        private CustomCheckbox chkLimitPip;
        private Panel pnlCheckBox;
        private CustomRadiobutton rdOneClickOrder;
        private CustomRadiobutton rdStreammingOrder;
        private CustomRadiobutton rdNormalOrder;
        private CustomRadiobutton rdQuickOrder;

        /// <summary>
        /// True until showConfirmDialog is first called. That first call only clears the flag and
        /// returns, so the option checked by the first Init, when no button is yet checked, raises
        /// no notice.
        /// </summary>
        private bool m_IsFirstOrderMethodRateList = true; // 긴급공시 에러 (단일 팝업 메시지)

        #endregion


        public OrderMethod_RateList()
        {
            this.InitializeComponent();

            // Resolves strings under the OrderSetting resource type aliased above. It serves every
            // label and the notice texts, and nothing is localized until ApplyLanguage calls Init.
            rmOrderSetting = new ResourceManager(typeof(OrderSetting));
        }

        #region |  프라이빗 함수  |

        private void Init()
        {
            SetControlsEN(); // Display localized text on Controls
            OrderMethodRateSetting o_Setting = OrderMethodRateSetting.Instance();

            // Maps the stored RateListOrderMethod to a button: 0 quick, 1 normal, 5 streaming, any
            // other value one-click. GetValue maps back using 6 for one-click, so a stored 3 loads
            // as one-click and comes back as 6.
            if (o_Setting.RateListOrderMethod == 0)//Quick Order
            {
                rdQuickOrder.Checked = true;
            }
            else if (o_Setting.RateListOrderMethod == 1) //Order Method
            {
                rdNormalOrder.Checked = true;
            }
            else if (o_Setting.RateListOrderMethod == 5)//Streaming
            {
                rdStreammingOrder.Checked = true;
            }
            else
            {
                // Checking one-click runs its handler, which enables the checkboxes, before the
                // stored flags are applied. The flags only turn boxes on, never off. If both the
                // stop and trail flags are set, checking trail clears stop through
                // chkTrailPip_CheckedChanged, so only trail stays checked.
                rdOneClickOrder.Checked = true;
                if (o_Setting.IsLimitPip_RateList) { chkLimitPip.Checked = true; }
                if (o_Setting.IsStopPip_RateList) { chkStopLossPip.Checked = true; }
                if (o_Setting.IsTrailPip_RateList) { chkTrailPip.Checked = true; }
            }

            // Tooltips and theme are reapplied on every ApplyLanguage call, after the texts and
            // checked state.
            SetToolTips();
            SetThemes();
        }
        /// <summary>
        /// 화면에 언어를 설정한다.
        /// </summary>
        /// <param name="info"></param>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);

            // Must be set before Init, because every GetString call inside Init reads this field.
            m_CulInfo = info;

            Init();
        }

        private void SetThemes()
        {
            // Colours and fonts are read from ThemeManager.CurrentTheme at call time, so a theme
            // change shows up only on the next Init.
            this.BackColor = ThemeManager.CurrentTheme.ControlBackColor;
            gbOrderMethodRatePanel.BorderColor = ThemeManager.CurrentTheme.BorderColor;
            gbOrderMethodRatePanel.TextColor = ThemeManager.CurrentTheme.ForeColor;;

            rdNormalOrder.ForeColor = ThemeManager.CurrentTheme.ForeColor;;
            rdQuickOrder.ForeColor = ThemeManager.CurrentTheme.ForeColor;;
            rdStreammingOrder.ForeColor = ThemeManager.CurrentTheme.ForeColor;;
            rdOneClickOrder.ForeColor = ThemeManager.CurrentTheme.ForeColor;;

            rdOneClickOrder.Font = ThemeManager.CurrentTheme.CheckBoxFont;
            rdNormalOrder.Font = ThemeManager.CurrentTheme.CheckBoxFont;
            rdQuickOrder.Font = ThemeManager.CurrentTheme.CheckBoxFont;
            rdStreammingOrder.Font = ThemeManager.CurrentTheme.CheckBoxFont;

            chkLimitPip.ForeColor = ThemeManager.CurrentTheme.ForeColor;
            chkStopLossPip.ForeColor = ThemeManager.CurrentTheme.ForeColor;
            chkTrailPip.ForeColor = ThemeManager.CurrentTheme.ForeColor;

            chkLimitPip.Font = ThemeManager.CurrentTheme.CheckBoxFont;
            chkStopLossPip.Font = ThemeManager.CurrentTheme.CheckBoxFont;
            chkTrailPip.Font = ThemeManager.CurrentTheme.CheckBoxFont;
        }

        private void SetToolTips()
        {
            // A separate ResourceManager over OrderToolTip is built on each call. Its strings use
            // the same culture as the labels.
            ResourceManager rmOrderToolTips = new ResourceManager(typeof(OrderToolTip));

            toolTipOrderMedthod.SetToolTip(rdNormalOrder, rmOrderToolTips.GetString("OrderMethodNormal",m_CulInfo));
            toolTipOrderMedthod.SetToolTip(rdQuickOrder, rmOrderToolTips.GetString("OrderMethodQuick", m_CulInfo));
            toolTipOrderMedthod.SetToolTip(rdOneClickOrder, rmOrderToolTips.GetString("OrderMethodOneClick", m_CulInfo));
            toolTipOrderMedthod.SetToolTip(rdStreammingOrder, rmOrderToolTips.GetString("OrderMethodStreaming", m_CulInfo));

            // These checkbox tooltips are also read back with GetToolTip by pnlCheckBox_MouseMove,
            // which shows them by hand while the boxes are disabled.
            toolTipOrderMedthod.SetToolTip(chkLimitPip, rmOrderToolTips.GetString("OrderAddPIP", m_CulInfo));
            toolTipOrderMedthod.SetToolTip(chkStopLossPip, rmOrderToolTips.GetString("OrderAddStopLossPIP", m_CulInfo));
            toolTipOrderMedthod.SetToolTip(chkTrailPip, rmOrderToolTips.GetString("OrderAddTrailingPIP", m_CulInfo));
        }

        /// <summary>
        /// Sets the localized control texts.
        /// </summary>
        private void SetControlsEN()
        {
            // Replaces the designer's placeholder texts (Korean labels and control names) with
            // strings from the OrderSetting resources.
            gbOrderMethodRatePanel.Text = rmOrderSetting.GetString("TEXT_GROUPBOX_METHODRATE_LIST", m_CulInfo);

            rdNormalOrder.Text = rmOrderSetting.GetString("Label_NormalOrder", m_CulInfo);
            rdNormalOrder.Text = rmOrderSetting.GetString("Label_NormalOrder", m_CulInfo);
            rdQuickOrder.Text = rmOrderSetting.GetString("TEXT_OPTION_QUICK", m_CulInfo);
            rdOneClickOrder.Text = rmOrderSetting.GetString("TEXT_OPTION_ONECLICK", m_CulInfo);
            rdStreammingOrder.Text = rmOrderSetting.GetString("TEXT_OPTION_STREAMING", m_CulInfo);

            chkLimitPip.Text = rmOrderSetting.GetString("TEXT_CHECKBOX_LIMIT", m_CulInfo);
            chkStopLossPip.Text = rmOrderSetting.GetString("TEXT_CHECKBOX_STOP", m_CulInfo);
            chkTrailPip.Text = rmOrderSetting.GetString("TEXT_CHECKBOX_TRAILING", m_CulInfo);
        }

        /// <summary>
        /// Each radio handler passes its own button. A switch raises CheckedChanged on both the
        /// button losing the check and the one gaining it, so the Checked test lets only the newly
        /// checked button show the message, giving one notice per switch.
        /// </summary>
        private void showConfirmDialog(RadioButton rdButton)
        {
            //긴급공시 에러 (단일 팝업 메시지)
            if (m_IsFirstOrderMethodRateList)
            {
                m_IsFirstOrderMethodRateList = false;
                return;
            }

            if (rdButton.Checked)
            {
                // Only works inside a Penguin.Forms.ZALNETIX window. Under any other top-level
                // control the cast throws InvalidCastException.
                CommonUtility.ShowMessage(rmOrderSetting.GetString("TEXT_NOTICE_TITLE", m_CulInfo), rmOrderSetting.GetString("TEXT_NOTICE_SETTING_CHANGED", m_CulInfo), string.Format(rmOrderSetting.GetString("TEXT_NOTICE_SETTING_CHANGED_MESSAGE", m_CulInfo), Environment.NewLine), (Penguin.Forms.ZALNETIX)this.TopLevelControl);
                this.FindForm().Activate(); //메세지 팝업창에 의해 최상위로 떠있던 화면이 Activating되지 않아 추가함.
            }
        }
        #endregion

        /// <summary>
        /// Sets the control size and keeps the group box 2 pixels narrower than the control. The
        /// group box height is not touched here.
        /// </summary>
        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;

            gbOrderMethodRatePanel.Width = this.Width - 2;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="rateListOrderMethod">The rate list order method.</param>
        /// <param name="isLimit">The is limit.</param>
        /// <param name="isStop">The is stop.</param>
        /// <param name="isTrail">The is trail.</param>
        public void GetValue(out int rateListOrderMethod, out bool isLimit, out bool isStop, out bool isTrail)
        {
            // Starts at 0 (quick) and overrides it for the other three buttons, so with no button
            // checked the result is still 0. The checkbox states are returned as they stand,
            // whichever option is selected.
            rateListOrderMethod = 0;
            if (rdNormalOrder.Checked)
            {
                rateListOrderMethod = 1;

            }
            else  if (rdStreammingOrder.Checked)
            {
                rateListOrderMethod = 5;
            }
            else if (rdOneClickOrder.Checked)
            {
                rateListOrderMethod = 6;
            }

            isLimit = chkLimitPip.Checked;
            isStop = chkStopLossPip.Checked;
            isTrail = chkTrailPip.Checked;
        }
        /// <summary>
        /// Timing is set on every call: shown for 5000 ms, 500 ms before the first show, 100 ms
        /// between controls. Active switches this component's automatic tooltips on or off.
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

        /// <summary>
        /// This handler runs when the button gains or loses its check. Either way it clears and
        /// disables the three checkboxes, so their values are not kept across the change.
        /// </summary>
        private void rdNormalOrder_CheckedChanged(object sender, EventArgs e)
        {
            showConfirmDialog(rdNormalOrder);
            chkLimitPip.Checked = false;
            chkStopLossPip.Checked = false;
            chkTrailPip.Checked = false;
            chkLimitPip.Enabled = false;
            chkStopLossPip.Enabled = false;
            chkTrailPip.Enabled = false;
            rdOneClickOrder.TabStop = true;
            rdStreammingOrder.TabStop = true;
            rdQuickOrder.TabStop = true;
        }

        private void rdStreammingOrder_CheckedChanged(object sender, EventArgs e)
        {
            showConfirmDialog(rdStreammingOrder);
            chkLimitPip.Checked = false;
            chkStopLossPip.Checked = false;
            chkTrailPip.Checked = false;
            chkLimitPip.Enabled = false;
            chkStopLossPip.Enabled = false;
            chkTrailPip.Enabled = false;
            rdOneClickOrder.TabStop = true;
            rdNormalOrder.TabStop = true;
            rdQuickOrder.TabStop = true;
        }

        private void rdOneClickOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck of one-click. It only enables the checkboxes and
            // leaves their checked state as it was.
            showConfirmDialog(rdOneClickOrder);
            chkLimitPip.Enabled = true;
            chkStopLossPip.Enabled = true;
            chkTrailPip.Enabled = true;
            chkLimitPip.TabStop = true;
            chkStopLossPip.TabStop = true;
            chkTrailPip.TabStop = true;
            rdStreammingOrder.TabStop = true;
            rdNormalOrder.TabStop = true;
            rdQuickOrder.TabStop = true;
        }

        /// <summary>
        /// Checking stop-loss clears trailing, and the trail handler does the reverse. The cleared
        /// box raises its own handler, but it is now unchecked, so the two cannot loop.
        /// </summary>
        private void chkStopLossPip_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStopLossPip.Checked)
            {
                chkTrailPip.Checked = false;
            }
        }

        private void chkTrailPip_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTrailPip.Checked)
            {
                chkStopLossPip.Checked = false;
            }
        }

        /// <summary>
        /// A disabled child gets no mouse input, so moves over a disabled checkbox arrive here on
        /// the panel instead. The tooltip is therefore shown by hand. Only children of the exact
        /// type CustomCheckbox are matched.
        /// </summary>
        private void pnlCheckBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (pnlCheckBox.GetChildAtPoint(e.Location) != null)
            {
                CustomCheckbox targetControl = null;
                if (pnlCheckBox.GetChildAtPoint(e.Location).GetType() == typeof(CustomCheckbox))
                {
                    targetControl = (CustomCheckbox)pnlCheckBox.GetChildAtPoint(e.Location);
                }

                if (targetControl != null) // CustomCheckBox 일 경우
                {
                    // A tooltip is shown only when the pointer reaches a different disabled
                    // checkbox, and the previous one is hidden first. Staying on the same box does
                    // not restart the 5000 ms display, and enabled checkboxes are left to the
                    // ToolTip component.
                    if (targetControl.Enabled == false && ctrl_CurrentToolTipControl != targetControl)
                    {
                        if (ctrl_CurrentToolTipControl != null)
                        {
                            this.toolTipOrderMedthod.Hide(ctrl_CurrentToolTipControl);
                        }

                        string m_ToolTipText;
                        m_ToolTipText = this.toolTipOrderMedthod.GetToolTip(targetControl);
                        // HotSpot is the point inside the cursor image, not a screen position. The
                        // tooltip is placed relative to the checkbox's top-left corner, at that
                        // offset plus 20 pixels down.
                        int iMouseX = System.Windows.Forms.Cursor.Current.HotSpot.X;
                        int iMouseY = System.Windows.Forms.Cursor.Current.HotSpot.Y;
                        this.toolTipOrderMedthod.Show(m_ToolTipText, targetControl, iMouseX, iMouseY + 20, 5000);
                        ctrl_CurrentToolTipControl = targetControl;
                    }
                    else if (targetControl.Enabled == false && ctrl_CurrentToolTipControl == null)
                    {
                        string m_ToolTipText;
                        m_ToolTipText = this.toolTipOrderMedthod.GetToolTip(targetControl);
                        int iMouseX = System.Windows.Forms.Cursor.Current.HotSpot.X;
                        int iMouseY = System.Windows.Forms.Cursor.Current.HotSpot.Y;
                        this.toolTipOrderMedthod.Show(m_ToolTipText, targetControl, iMouseX, iMouseY + 20, 5000);
                        ctrl_CurrentToolTipControl = targetControl;
                    }
                }
                else
                {
                    // The pointer is over a child that is not a CustomCheckbox, so any tooltip
                    // shown by hand is hidden and forgotten.
                    if (ctrl_CurrentToolTipControl != null)
                    {
                        this.toolTipOrderMedthod.Hide(ctrl_CurrentToolTipControl);
                    }
                    ctrl_CurrentToolTipControl = null;
                }
            }
            else
            {
                // The pointer is over bare panel area, so the same reset applies.
                if (ctrl_CurrentToolTipControl != null)
                {
                    this.toolTipOrderMedthod.Hide(ctrl_CurrentToolTipControl);
                }
                ctrl_CurrentToolTipControl = null;
            }
        }

        private void pnlCheckBox_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the panel hides the tooltip shown by hand and forgets its control, so a
            // later move over the same disabled box shows it again.
            if (ctrl_CurrentToolTipControl != null)
                this.toolTipOrderMedthod.Hide(ctrl_CurrentToolTipControl);
            ctrl_CurrentToolTipControl = null;
        }

        private void rdQuickOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the normal and streaming handlers: on any change to this button, the
            // checkboxes are cleared and disabled.
            showConfirmDialog(rdQuickOrder);
            chkLimitPip.Checked = false;
            chkStopLossPip.Checked = false;
            chkTrailPip.Checked = false;
            chkLimitPip.Enabled = false;
            chkStopLossPip.Enabled = false;
            chkTrailPip.Enabled = false;
            rdOneClickOrder.TabStop = true;
            rdStreammingOrder.TabStop = true;
            rdNormalOrder.TabStop = true;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Designer에서 생성한 코드
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ToolTip created in InitializeComponent, so disposing it
            // releases the tooltip together with this control.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipOrderMedthod = new System.Windows.Forms.ToolTip(this.components);
            this.gbOrderMethodRatePanel = new CustomGroupBox();
            this.pnlCheckBox = new System.Windows.Forms.Panel();
            this.chkTrailPip = new CustomCheckbox();
            this.chkStopLossPip = new CustomCheckbox();
            this.chkLimitPip = new CustomCheckbox();
            this.rdOneClickOrder = new CustomRadiobutton();
            this.rdStreammingOrder = new CustomRadiobutton();
            this.rdNormalOrder = new CustomRadiobutton();
            this.rdQuickOrder = new CustomRadiobutton();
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
            this.gbOrderMethodRatePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOrderMethodRatePanel.BorderColor = System.Drawing.Color.Black;
            this.gbOrderMethodRatePanel.BorderSize = 1;
            this.gbOrderMethodRatePanel.Controls.Add(this.rdQuickOrder);
            this.gbOrderMethodRatePanel.Controls.Add(this.pnlCheckBox);
            this.gbOrderMethodRatePanel.Controls.Add(this.rdOneClickOrder);
            this.gbOrderMethodRatePanel.Controls.Add(this.rdStreammingOrder);
            this.gbOrderMethodRatePanel.Controls.Add(this.rdNormalOrder);
            this.gbOrderMethodRatePanel.ForeColor = System.Drawing.Color.White;
            this.gbOrderMethodRatePanel.Location = new System.Drawing.Point(0, 0);
            this.gbOrderMethodRatePanel.Name = "gbOrderMethodRatePanel";
            this.gbOrderMethodRatePanel.Size = new System.Drawing.Size(501, 230);
            this.gbOrderMethodRatePanel.TabIndex = 1;
            this.gbOrderMethodRatePanel.Text = "호가창";
            this.gbOrderMethodRatePanel.TextColor = System.Drawing.Color.Black;
            // 
            // pnlCheckBox
            // 
            this.pnlCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlCheckBox.Controls.Add(this.chkTrailPip);
            this.pnlCheckBox.Controls.Add(this.chkStopLossPip);
            this.pnlCheckBox.Controls.Add(this.chkLimitPip);
            this.pnlCheckBox.Location = new System.Drawing.Point(34, 117);
            this.pnlCheckBox.Name = "pnlCheckBox";
            this.pnlCheckBox.Size = new System.Drawing.Size(265, 96);
            this.pnlCheckBox.TabIndex = 3;
            this.pnlCheckBox.TabStop = true;
            this.pnlCheckBox.MouseLeave += new System.EventHandler(this.pnlCheckBox_MouseLeave);
            this.pnlCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlCheckBox_MouseMove);
            // 
            // chkTrailPip
            // 
            this.chkTrailPip.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkTrailPip.ForeColor = System.Drawing.Color.Black;
            this.chkTrailPip.Location = new System.Drawing.Point(3, 69);
            this.chkTrailPip.Name = "chkTrailPip";
            this.chkTrailPip.Size = new System.Drawing.Size(250, 17);
            this.chkTrailPip.TabIndex = 2;
            this.chkTrailPip.Text = "chkTrailPip";
            this.chkTrailPip.UseVisualStyleBackColor = true;
            this.chkTrailPip.CheckedChanged += new System.EventHandler(this.chkTrailPip_CheckedChanged);
            // 
            // chkStopLossPip
            // 
            this.chkStopLossPip.DisableForeColor = System.Drawing.Color.Empty;
            this.chkStopLossPip.ForeColor = System.Drawing.Color.Black;
            this.chkStopLossPip.Location = new System.Drawing.Point(3, 36);
            this.chkStopLossPip.Name = "chkStopLossPip";
            this.chkStopLossPip.Size = new System.Drawing.Size(250, 17);
            this.chkStopLossPip.TabIndex = 1;
            this.chkStopLossPip.Text = "chkStopLossPip";
            this.chkStopLossPip.UseVisualStyleBackColor = true;
            this.chkStopLossPip.CheckedChanged += new System.EventHandler(this.chkStopLossPip_CheckedChanged);
            // 
            // chkLimitPip
            // 
            this.chkLimitPip.DisableForeColor = System.Drawing.Color.Empty;
            this.chkLimitPip.ForeColor = System.Drawing.Color.Black;
            this.chkLimitPip.Location = new System.Drawing.Point(3, 3);
            this.chkLimitPip.Name = "chkLimitPip";
            this.chkLimitPip.Size = new System.Drawing.Size(250, 17);
            this.chkLimitPip.TabIndex = 0;
            this.chkLimitPip.Text = "chkLimitPip";
            this.chkLimitPip.UseVisualStyleBackColor = true;
            // 
            // rdOneClickOrder
            // 
            this.rdOneClickOrder.AutoSize = true;
            this.rdOneClickOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.rdOneClickOrder.ForeColor = System.Drawing.Color.Black;
            this.rdOneClickOrder.Location = new System.Drawing.Point(23, 87);
            this.rdOneClickOrder.Name = "rdOneClickOrder";
            this.rdOneClickOrder.Size = new System.Drawing.Size(94, 17);
            this.rdOneClickOrder.TabIndex = 2;
            this.rdOneClickOrder.TabStop = true;
            this.rdOneClickOrder.Text = "원클릭 주문";
            this.rdOneClickOrder.UseVisualStyleBackColor = true;
            this.rdOneClickOrder.CheckedChanged += new System.EventHandler(this.rdOneClickOrder_CheckedChanged);
            // 
            // rdStreammingOrder
            // 
            this.rdStreammingOrder.AutoSize = true;
            this.rdStreammingOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.rdStreammingOrder.ForeColor = System.Drawing.Color.Black;
            this.rdStreammingOrder.Location = new System.Drawing.Point(23, 64);
            this.rdStreammingOrder.Name = "rdStreammingOrder";
            this.rdStreammingOrder.Size = new System.Drawing.Size(106, 17);
            this.rdStreammingOrder.TabIndex = 1;
            this.rdStreammingOrder.TabStop = true;
            this.rdStreammingOrder.Text = "스트리밍 주문";
            this.rdStreammingOrder.UseVisualStyleBackColor = true;
            this.rdStreammingOrder.CheckedChanged += new System.EventHandler(this.rdStreammingOrder_CheckedChanged);
            // 
            // rdNormalOrder
            // 
            this.rdNormalOrder.AutoSize = true;
            this.rdNormalOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.rdNormalOrder.ForeColor = System.Drawing.Color.Black;
            this.rdNormalOrder.Location = new System.Drawing.Point(23, 41);
            this.rdNormalOrder.Name = "rdNormalOrder";
            this.rdNormalOrder.Size = new System.Drawing.Size(84, 17);
            this.rdNormalOrder.TabIndex = 0;
            this.rdNormalOrder.TabStop = true;
            this.rdNormalOrder.Text = "일반 주문";
            this.rdNormalOrder.UseVisualStyleBackColor = true;
            this.rdNormalOrder.CheckedChanged += new System.EventHandler(this.rdNormalOrder_CheckedChanged);
            // 
            // rdQuickOrder
            // 
            this.rdQuickOrder.AutoSize = true;
            this.rdQuickOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.rdQuickOrder.ForeColor = System.Drawing.Color.Black;
            this.rdQuickOrder.Location = new System.Drawing.Point(23, 18);
            this.rdQuickOrder.Name = "rdQuickOrder";
            this.rdQuickOrder.Size = new System.Drawing.Size(79, 17);
            this.rdQuickOrder.TabIndex = 4;
            this.rdQuickOrder.TabStop = true;
            this.rdQuickOrder.Text = "빠른 주문";
            this.rdQuickOrder.UseVisualStyleBackColor = true;
            this.rdQuickOrder.CheckedChanged += new System.EventHandler(this.rdQuickOrder_CheckedChanged);
            // 
            // OrderMethod_RateList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gbOrderMethodRatePanel);
            this.Name = "OrderMethod_RateList";
            this.Size = new System.Drawing.Size(504, 233);
            this.gbOrderMethodRatePanel.ResumeLayout(false);
            this.gbOrderMethodRatePanel.PerformLayout();
            this.pnlCheckBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
