/*
 * A settings panel for quitting, with two drop-down lists: one for whether to confirm on quit and
 * one for whether to save input. Each list is bound to a two-row table holding true and false. The
 * lists stay empty until ApplyLanguage stores a culture and calls Init. Init builds the tables,
 * selects the values held in DialogSettings, then applies tooltips, theme and captions. GetValue
 * reads both selections back as booleans, and handlers on the group box show a tooltip by hand for
 * a disabled combo box.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.Languages;
using OrderSetting = Penguin.Languages.OrderSetting;
using CommonData = Penguin.AppCode.ThemeManager;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Penguin.Controls.ZALNETIX
{
    public class QuitSetting : ControlBase
    {
        #region Variable definition
        /// <summary>
        /// ApplyLanguage sets this before Init runs, so every resource lookup in Init uses the
        /// chosen culture.
        /// </summary>
        CultureInfo m_CulInfo;
        System.Resources.ResourceManager rmOrderSetting;
        private bool m_IsEnableToolTip;
        /// <summary>
        /// The combo box whose tooltip the mouse-move handler is showing, or null when none is
        /// shown; it keeps Show from being called again on every move.
        /// </summary>
        Control m_CurrentToolTipControl;

        private IContainer components;
        private CustomGroupBox gbQuitSetting;
        private ComboBox cbbConfirmQuit;
        private ComboBox cbbSaveSetting;
        private Label lblConfirmQuit;
        private Label lblSaveSetting;
        private ToolTip toolTipQuitOrderSetting;

        /// <summary>
        /// Column names of the lists' data tables: the text shown and the value kept.
        /// </summary>
        private static class ORDER_SETTING_DATA_SOURCE
        {
            public const string DISPLAY_LABEL = "DisplayLabel";
            public const string VALUE = "Value";
        }
        #endregion



        public QuitSetting()
        {
            InitializeComponent();
            // Init needs this already created, because both the save-setting list labels and the
            // captions read from it.
            rmOrderSetting = new System.Resources.ResourceManager(typeof(OrderSetting));
            // The handlers sit on the group box because they only act when the pointer is over a
            // disabled combo box, which gets no mouse events of its own.
            gbQuitSetting.MouseLeave += gbQuickOrder_MouseLeave;
            gbQuitSetting.MouseMove += gbQuickOrder_MouseMove;
        }
        /// <summary>
        /// The lists must be bound before SelectedValue is set, or there is no row to match. The
        /// match is on text: a true setting gives "True" and selects the first row.
        /// </summary>
        private void Init()
        {
            SetDataForControls();
            DialogSettings tempDialog = DialogSettings.Instance();
            cbbSaveSetting.SelectedValue = tempDialog.SaveSetting.ToString();

            cbbConfirmQuit.SelectedValue = tempDialog.ConfirmCompletedDialog.ToString();

            SetToolTips();
            SetThemes();
            SetControlsEN();
        }
        private void SetDataForControls()
        {
            InitDataForCombobox();
        }
        private void InitDataForCombobox()
        {
            InitDataForCbbSaveSetting();
            InitDataForCbbConfirmQuit();
        }
        private void InitDataForCbbConfirmQuit()
        {
            // Keys 1 and 0 pick the labels from Common.dicShowScreen for the true row and the
            // false row, in that order.
            int[] arrValue = { 1, 0 };

            DataTable dtCondition = new DataTable();
            // Columns added without a type hold strings, so the true and false assigned below are
            // stored as "True" and "False".
            dtCondition.Columns.Add(ORDER_SETTING_DATA_SOURCE.DISPLAY_LABEL);
            dtCondition.Columns.Add(ORDER_SETTING_DATA_SOURCE.VALUE);

            DataRow drInsCondition = null;

            drInsCondition = dtCondition.NewRow();
            drInsCondition[ORDER_SETTING_DATA_SOURCE.VALUE] = true;
            drInsCondition[ORDER_SETTING_DATA_SOURCE.DISPLAY_LABEL] = Common.dicShowScreen[arrValue[0]];
            dtCondition.Rows.Add(drInsCondition);

            drInsCondition = dtCondition.NewRow();
            drInsCondition[ORDER_SETTING_DATA_SOURCE.VALUE] = false;
            drInsCondition[ORDER_SETTING_DATA_SOURCE.DISPLAY_LABEL] = Common.dicShowScreen[arrValue[1]];
            dtCondition.Rows.Add(drInsCondition);

            cbbConfirmQuit.DisplayMember = ORDER_SETTING_DATA_SOURCE.DISPLAY_LABEL;
            cbbConfirmQuit.ValueMember = ORDER_SETTING_DATA_SOURCE.VALUE;
            // DisplayMember and ValueMember are set first, so the binding shows the label column
            // and returns the value column.
            cbbConfirmQuit.DataSource = dtCondition;

        }
        /// <summary>
        /// Same shape as the confirm list, but the labels come from rmOrderSetting in m_CulInfo.
        /// Each ApplyLanguage builds a new table and replaces the old one.
        /// </summary>
        private void InitDataForCbbSaveSetting()
        {
            DataTable dtCondition = new DataTable();
            dtCondition.Columns.Add(ORDER_SETTING_DATA_SOURCE.DISPLAY_LABEL);
            dtCondition.Columns.Add(ORDER_SETTING_DATA_SOURCE.VALUE);

            DataRow drInsCondition = null;

            drInsCondition = dtCondition.NewRow();
            drInsCondition[ORDER_SETTING_DATA_SOURCE.VALUE] = true;
            drInsCondition[ORDER_SETTING_DATA_SOURCE.DISPLAY_LABEL] = rmOrderSetting.GetString("SaveWithOnMessageBox", m_CulInfo);
            dtCondition.Rows.Add(drInsCondition);

            drInsCondition = dtCondition.NewRow();
            drInsCondition[ORDER_SETTING_DATA_SOURCE.VALUE] = false;
            drInsCondition[ORDER_SETTING_DATA_SOURCE.DISPLAY_LABEL] = rmOrderSetting.GetString("SaveWithoutOnMessageBox", m_CulInfo);
            dtCondition.Rows.Add(drInsCondition);

            cbbSaveSetting.DisplayMember = ORDER_SETTING_DATA_SOURCE.DISPLAY_LABEL;
            cbbSaveSetting.ValueMember = ORDER_SETTING_DATA_SOURCE.VALUE;
            cbbSaveSetting.DataSource = dtCondition;

        }
        /// <summary>
        /// Every colour and font comes from the shared ThemeManager instance, and it is applied
        /// again on each Init.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = CommonData.Instance().maincolor;
            gbQuitSetting.BorderColor = CommonData.Instance().bordercolor;
            gbQuitSetting.TextColor = CommonData.Instance().textcolor1;

            lblConfirmQuit.ForeColor = CommonData.Instance().textcolor1;
            lblSaveSetting.ForeColor = CommonData.Instance().textcolor1;

            this.Font = CommonData.Instance().labelfont;
            lblConfirmQuit.Font = CommonData.Instance().labelfont;
            lblSaveSetting.Font = CommonData.Instance().labelfont;

            cbbConfirmQuit.Font = CommonData.Instance().labelfont;
            cbbSaveSetting.Font = CommonData.Instance().labelfont;
        }
        private void SetToolTips()
        {
            // The tooltip texts come from a separate resource set, looked up in the same culture
            // as the captions.
            System.Resources.ResourceManager rmToolTip = new System.Resources.ResourceManager(typeof(OrderToolTip));
            toolTipQuitOrderSetting.SetToolTip(cbbConfirmQuit, rmToolTip.GetString("Quit_ComplianceGE05", m_CulInfo));
            toolTipQuitOrderSetting.SetToolTip(cbbSaveSetting, rmToolTip.GetString("Quit_SavingInputvalueGE01", m_CulInfo));
        }
        private void SetControlsEN()
        {
            gbQuitSetting.Text = rmOrderSetting.GetString("Title", m_CulInfo);
            lblConfirmQuit.Text = rmOrderSetting.GetString("Comfirm", m_CulInfo);
            lblSaveSetting.Text = rmOrderSetting.GetString("ConfirmSave0510", m_CulInfo);
        }
        /// <summary>
        /// Active switches the tooltips on or off for both combo boxes together.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            m_IsEnableToolTip = enable;
            if (enable)
                toolTipQuitOrderSetting.Active = true;
            else
                toolTipQuitOrderSetting.Active = false;
        }
        /// <summary>
        /// Only the width reaches the group box, which is kept 2 px narrower than the control;
        /// setSize(336, 72), for example, gives it a width of 334.
        /// </summary>
        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            this.gbQuitSetting.Width = this.Width - 2;
        }


        /// <summary>
        /// The base runs first, then the culture is stored. Init then rebuilds the list contents,
        /// selections, tooltips, theme and captions in that culture.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            m_CulInfo = info;
            Init();
        }
        /// <summary>
        /// This parses the "True" or "False" text stored in the Value column. If ApplyLanguage has
        /// not run, SelectedValue is null and ToString throws.
        /// </summary>
        public void GetValue(out bool confirmQuit, out bool saveSetting)
        {
            saveSetting = Boolean.Parse(cbbSaveSetting.SelectedValue.ToString());
            confirmQuit = Boolean.Parse(cbbConfirmQuit.SelectedValue.ToString());
        }


        /// <summary>
        /// Only a child whose exact type is ComboBox counts. Any other child, or empty space, hides
        /// the tooltip being shown and clears the record of it.
        /// </summary>
        void gbQuickOrder_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.gbQuitSetting.GetChildAtPoint(e.Location) != null)
            {
                ComboBox cb = null;
                if (this.gbQuitSetting.GetChildAtPoint(e.Location).GetType() == typeof(ComboBox))
                {
                    cb = ((ComboBox)this.gbQuitSetting.GetChildAtPoint(e.Location));
                }

                if (cb != null)
                {
                    // The tooltip is shown only for a disabled combo box and only when no tooltip
                    // is recorded as showing. It uses the text already set for that box, sits 20
                    // px below the cursor hot spot, and lasts 5 seconds.
                    if (cb.Enabled == false && m_CurrentToolTipControl == null)
                    {
                        string strTooltip = toolTipQuitOrderSetting.GetToolTip(cb);

                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y;
                        toolTipQuitOrderSetting.Show(strTooltip, cb, x, y + 20, 5000);

                        m_CurrentToolTipControl = cb;
                    }
                }
                else
                {
                    if (m_CurrentToolTipControl != null)
                    {
                        toolTipQuitOrderSetting.Hide(m_CurrentToolTipControl);
                    }
                    m_CurrentToolTipControl = null;
                }
            }
            else
            {
                if (m_CurrentToolTipControl != null)
                {
                    toolTipQuitOrderSetting.Hide(m_CurrentToolTipControl);
                }
                m_CurrentToolTipControl = null;
            }
        }

        /// <summary>
        /// Leaving the group box hides the tooltip and clears the record, so the next pass over a
        /// disabled box can show it again.
        /// </summary>
        void gbQuickOrder_MouseLeave(object sender, EventArgs e)
        {
            if (m_CurrentToolTipControl != null)
            {
                toolTipQuitOrderSetting.Hide(m_CurrentToolTipControl);
            }
            m_CurrentToolTipControl = null;
        }

        #region Designer
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip, so disposing it also releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The captions set here are defaults; SetControlsEN replaces them with resource text
        /// whenever ApplyLanguage runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbQuitSetting = new Penguin.Controls.CustomGroupBox();
            this.cbbConfirmQuit = new System.Windows.Forms.ComboBox();
            this.cbbSaveSetting = new System.Windows.Forms.ComboBox();
            this.lblConfirmQuit = new System.Windows.Forms.Label();
            this.lblSaveSetting = new System.Windows.Forms.Label();
            this.toolTipQuitOrderSetting = new System.Windows.Forms.ToolTip(this.components);
            this.gbQuitSetting.SuspendLayout();
            this.SuspendLayout();

            //
            // gbQuitSetting
            //
            this.gbQuitSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbQuitSetting.BorderColor = System.Drawing.Color.Black;
            this.gbQuitSetting.BorderSize = 1;
            this.gbQuitSetting.Controls.Add(this.cbbConfirmQuit);
            this.gbQuitSetting.Controls.Add(this.cbbSaveSetting);
            this.gbQuitSetting.Controls.Add(this.lblConfirmQuit);
            this.gbQuitSetting.Controls.Add(this.lblSaveSetting);
            this.gbQuitSetting.ForeColor = System.Drawing.Color.White;
            this.gbQuitSetting.Location = new System.Drawing.Point(0, 0);
            this.gbQuitSetting.Name = "gbQuitSetting";
            this.gbQuitSetting.Size = new System.Drawing.Size(322, 69);
            this.gbQuitSetting.TabIndex = 3;
            this.gbQuitSetting.TabStop = false;
            this.gbQuitSetting.Text = "終了設定";
            this.gbQuitSetting.TextColor = System.Drawing.Color.Black;
            //
            // cbbConfirmQuit
            //
            this.cbbConfirmQuit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbConfirmQuit.FormattingEnabled = true;
            this.cbbConfirmQuit.Location = new System.Drawing.Point(183, 14);
            this.cbbConfirmQuit.Name = "cbbConfirmQuit";
            this.cbbConfirmQuit.Size = new System.Drawing.Size(121, 21);
            this.cbbConfirmQuit.TabIndex = 0;
            //
            // cbbSaveSetting
            //
            this.cbbSaveSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSaveSetting.FormattingEnabled = true;
            this.cbbSaveSetting.Location = new System.Drawing.Point(183, 41);
            this.cbbSaveSetting.Name = "cbbSaveSetting";
            this.cbbSaveSetting.Size = new System.Drawing.Size(121, 21);
            this.cbbSaveSetting.TabIndex = 1;
            //
            // lblConfirmQuit
            //
            this.lblConfirmQuit.AutoSize = true;
            this.lblConfirmQuit.ForeColor = System.Drawing.Color.Black;
            this.lblConfirmQuit.Location = new System.Drawing.Point(23, 20);
            this.lblConfirmQuit.Name = "lblConfirmQuit";
            this.lblConfirmQuit.Size = new System.Drawing.Size(61, 13);
            this.lblConfirmQuit.TabIndex = 12;
            this.lblConfirmQuit.Text = "終了確認";
            //
            // lblSaveSetting
            //
            this.lblSaveSetting.AutoSize = true;
            this.lblSaveSetting.ForeColor = System.Drawing.Color.Black;
            this.lblSaveSetting.Location = new System.Drawing.Point(23, 44);
            this.lblSaveSetting.Name = "lblSaveSetting";
            this.lblSaveSetting.Size = new System.Drawing.Size(65, 13);
            this.lblSaveSetting.TabIndex = 11;
            this.lblSaveSetting.Text = "入力の保存";
            //
            // QuitSetting
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbQuitSetting);
            this.Name = "終了設定";
            this.Size = new System.Drawing.Size(336, 72);
            this.gbQuitSetting.ResumeLayout(false);
            this.gbQuitSetting.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
