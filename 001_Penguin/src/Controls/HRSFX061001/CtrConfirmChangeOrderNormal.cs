/*
 * Shows the normal-order leg of a change-order confirmation. On Load it reads the order parameters
 * held by the parent dialog, picks the normal-leg entry and hosts a shared confirmation control
 * built from it inside the content panel. Colors and fonts come from the ThemeStore singleton, and
 * a language switch relabels the title and forwards to the hosted control.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Dialogs;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX061001
{
    /// <summary>
    /// 確認改單一般單控件
    /// </summary>
    public partial class CtrConfirmChangeOrderNormal : ControlBase
    {
        /// <summary>
        /// 確認改單一般單、條件單共用類
        /// </summary>
        CtrlConfirmChangeOrderCommon m_CtrlCommon;

        /// <summary>
        /// 一般單的參數
        /// </summary>
        OrderParas m_NormalParas;

        /// <summary>
        /// 父窗口
        /// </summary>
        Dialogs.HRSFX061001 _parentForm;

        /// <summary>
        /// 建構函數
        /// </summary>
        /// <param name="parentForm"></param>
        public CtrConfirmChangeOrderNormal(Dialogs.HRSFX061001 parentForm)
        {
            // Stored before InitializeComponent because Init reads it only at Load, so the
            // parent's ChangeOrderParas must be filled by then.
            _parentForm = parentForm;

            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Autosizing lets the control follow the hosted control's height instead of the
            // designer's fixed 50-pixel panel.
            this.AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelContainer.AutoSize = true;
            panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // With no parameters only the title and an empty panel remain, and m_CtrlCommon stays
            // null.
            if (_parentForm.ChangeOrderParas == null
                || _parentForm.ChangeOrderParas.ListOrderParas == null
                || _parentForm.ChangeOrderParas.ListOrderParas.Count == 0)
            {
                return;
            }

            // Only the first entry whose orderMethod is the normal leg (OrderSubID.Normal) is shown; any later matching
            // entries are ignored.
            int index = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(x => x.orderMethod == (int)Common.OrderSubID.Normal);
            if (index == -1)
            {
                return;
            }

            m_NormalParas = _parentForm.ChangeOrderParas.ListOrderParas[index];
            // OrderMethod.Normal tells the shared control which kind of order it renders.
            m_CtrlCommon = new CtrlConfirmChangeOrderCommon((int)Common.OrderMethod.Normal, m_NormalParas);
            this.panelContainer.Controls.Add(m_CtrlCommon);

            // Reached only when a normal leg exists, so empty cases keep the designer's SteelBlue
            // background.
            SetThemes();
        }

        /// <summary>
        /// 載入完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrConfirmChangeOrderNormal_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// 設置主題
        /// </summary>
        public void SetThemes()
        {
            this.BackColor = ThemeStore.GetInstance().BackColor;
            this.flPanelContainer.BackColor = ThemeStore.GetInstance().BackColor;
            this.panelContainer.BackColor = ThemeStore.GetInstance().BackColor;
            this.panelTitle.BackColor = ThemeStore.GetInstance().BackColor;
            this.titleLabel.ForeColor = ThemeStore.GetInstance().TextColor;
            this.titleLabel.Font = ThemeStore.GetInstance().BaseFont;
            // The width grows by 13 pixels on every call, so each further call to this public
            // method widens the title panel again.
            panelTitle.Width += 13;
        }

        /// <summary>
        /// 切換語言
        /// </summary>
        /// <param name="info"></param>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);

            // Null before Load or when no normal leg was found, so then only the title changes.
            if (m_CtrlCommon != null)
            {
                m_CtrlCommon.ApplyLanguage(info);
            }

            System.Resources.ResourceManager _RMinfo = new System.Resources.ResourceManager(typeof(Languages.Order));

            titleLabel.Text = _RMinfo.GetString("Order_ChangeOrder_Normal", info);
        }
    }
}
