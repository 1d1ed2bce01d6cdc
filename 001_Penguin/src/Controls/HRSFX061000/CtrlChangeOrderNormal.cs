/*
 * Shows an editor for changing the parent form's order entry whose orderMethod equals the Normal
 * sub ID, under a title label. On the first Load, Init finds that entry in the parent form's
 * ChangeOrderParas and wraps it in a CtrlChangeOrderCommon placed in panelContainer. Init then
 * applies theme colours and records that loading finished. The public methods pass validation,
 * decimal places, rate calculation, tooltip, language and theme changes on to that inner control.
 * SaveChangeData writes the inner control's values into the matching entry of a list that the
 * caller supplies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode.Data;
using Penguin.AppCode;
using System.ComponentModel;
using Penguin.Controls.CustomControl;
using Penguin.Forms;
using Penguin.Languages;

namespace Penguin.Controls.HRSFX061000
{
    public class CtrlChangeOrderNormal : ControlBase
    {
        #region Fields(6)

        /// <summary>
        /// Built by Init and exposed through ControlCommon; it stays null before Load and when the
        /// parent's list has no Normal entry.
        /// </summary>
        private CtrlChangeOrderCommon m_CtrlCommon;
        /// <summary>
        /// The entry that Init picked from the parent form's list; this same reference is handed to
        /// the inner control.
        /// </summary>
        private OrderParas m_NormalParas;
        /// <summary>
        /// Set only at the end of a successful Init, so an early return there leaves it false and a
        /// later Load would try again.
        /// </summary>
        private bool m_IsLoadComplete;

        private Penguin.Forms.HRSFX061000 _parentForm;
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer;
        private System.Windows.Forms.Label labelTitle;
        #endregion Fields

        #region Properties(1)

        public CtrlChangeOrderCommon ControlCommon
        {
            get { return m_CtrlCommon; }
        }

        #endregion Properties

        #region Constructors(1)

        /// <summary>
        /// The parent is only stored here; nothing is read from it until the Load event runs Init.
        /// </summary>
        public CtrlChangeOrderNormal(Penguin.Forms.HRSFX061000 parentForm)
        {
            this._parentForm = parentForm;
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods(12)

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            this.AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            flPanelContainer.AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            panelContainer.AutoSize = true;
            panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Returning here leaves m_CtrlCommon null and panelContainer empty, and SetThemes is
            // not called.
            if (_parentForm.ChangeOrderParas == null 
                || _parentForm.ChangeOrderParas.ListOrderParas == null
                 || _parentForm.ChangeOrderParas.ListOrderParas.Count == 0)
                return;

            // FindIndex yields the first matching entry or -1, so any later Normal entries are
            // ignored.
            int index = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas =>
            {
                if (orderParas.orderMethod == (int)Common.OrderSubID.Normal)
                    return true;

                return false;
            });

            if (index == -1)
                return;

            m_NormalParas = _parentForm.ChangeOrderParas.ListOrderParas[index];

            //执行条件
            if (m_NormalParas.executionCondition == (int)Common.OrderType.TriggerLimit
                || m_NormalParas.executionCondition == (int)Common.OrderType.TriggerStop
                || m_NormalParas.executionCondition == (int)Common.OrderType.TriggerTrail
                )
            {
                m_CtrlCommon = new CtrlChangeOrderCommon((int)OrderParams.OrderMethod.Normal, m_NormalParas, _parentForm);
            }
            else
            {
                m_CtrlCommon = new CtrlChangeOrderCommon((int)OrderParams.OrderMethod.Normal, m_NormalParas, _parentForm);
            }

            // panelContainer auto-sizes to fit the inner control, and the top-down flow panel
            // keeps it below labelTitle.
            panelContainer.Controls.Add(m_CtrlCommon);

            SetThemes();

            m_IsLoadComplete = true;
        }

        public bool ValidateInputtedInfor()
        {
            // ControlCommon is null when Init found no Normal order: there is nothing to send.
            return ControlCommon != null && ControlCommon.ValidateInputtedInfor();

        }

        /// <summary>
        /// 表示小数点以下的桁数
        /// </summary>
        public void UpdateDecimalPlaces()
        {
            ControlCommon.SetDecimalPlaces();
        }

        /// <summary>
        /// Forwarded only once Init has created the inner control.
        /// </summary>
        public void CalculateRateOrRatePip()
        {
            if (ControlCommon != null)
                ControlCommon.CalculateRateOrRatePip();
        }

        /// <summary>
        /// 保存子控件的数据
        /// </summary>
        /// <param name="changeOrderParas"></param>
        /// <returns></returns>
        public bool SaveChangeData(ChangeOrderParas changeOrderParas)
        {
            // Stays false when the supplied list holds no Normal entry.
            bool bResult = false;

            // Searches the caller's list rather than the parent form's list, matching on the same
            // orderMethod rule as Init.
            int index = changeOrderParas.ListOrderParas.FindIndex(orderParas =>
            {
                if (orderParas.orderMethod == (int)Common.OrderSubID.Normal)
                    return true;

                return false;
            });

            if (index >= 0)
            {
                OrderParas orderBasicParas = changeOrderParas.ListOrderParas[index];
                // The inner control fills in this entry, and its result becomes the method's
                // return value.
                bResult = ControlCommon.SaveChangeData(orderBasicParas);
            }

            return bResult;
        }

        private void Normal_Load(object sender, EventArgs e)
        {
            // Runs Init only while no earlier Init has completed.
            if (!m_IsLoadComplete)
                Init();
        }

        public void SetThemes()
        {
            // Every colour and the font come from the shared ThemeStore instance, so the control,
            // both panels and the title follow the current theme.
            this.BackColor = ThemeStore.GetInstance().BackColor;
            flPanelContainer.BackColor = ThemeStore.GetInstance().BackColor;
            panelContainer.BackColor = ThemeStore.GetInstance().BackColor;
            labelTitle.ForeColor = ThemeStore.GetInstance().TextColor;
            labelTitle.Font = ThemeStore.GetInstance().BaseFont;
        }

        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            // The base class handles this control's own tooltips first, then the inner control, if
            // present, gets the same setting.
            if (ControlCommon != null)
                ControlCommon.Tooltip(enable);
        }

        /// <summary>
        /// 语言包发生了改变
        /// </summary>
        /// <param name="info"></param>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);
            if (ControlCommon != null)
                ControlCommon.ApplyLanguage(info);

            // The title's resource string is looked up by key for the given culture, and it
            // replaces the designer's default text.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (Order));
            labelTitle.Text = resources.GetString("relationOrderConditionsTitle", info);

        }

        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            if (ControlCommon != null)
                ControlCommon.ApplyTheme(theme);
        }

        private void flPanelContainer_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of flPanelContainer, so the line is drawn again each time the
            // panel paints.
            FormHelper.DrawTopLine(flPanelContainer, e, 1);
        }

        #endregion Methods
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only when it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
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
            this.panelContainer.Size = new System.Drawing.Size(300, 25);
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
            this.labelTitle.Text = "条件单";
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
            this.flPanelContainer.Size = new System.Drawing.Size(300, 53);
            this.flPanelContainer.TabIndex = 0;
            this.flPanelContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.flPanelContainer_Paint);
            // 
            // CtrlChangeOrderNormal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelContainer);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlChangeOrderNormal";
            this.Size = new System.Drawing.Size(300, 53);
            this.Load += new System.EventHandler(this.Normal_Load);
            this.flPanelContainer.ResumeLayout(false);
            this.flPanelContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
