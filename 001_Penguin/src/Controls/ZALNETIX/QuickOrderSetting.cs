/*
 * A WinForms user control for editing quick-order settings. It loads values from the
 * Penguin.AppCode.Data.Setting.QuickOrderSetting singleton into check boxes, radio buttons and a
 * combo box, and GetValue hands the edited values back to the caller through out parameters. The
 * host must call ApplyLanguage, which stores the culture and runs Init to fill the combo box, read
 * the stored settings, apply theme colors and set localized texts. Change handlers keep each
 * top-loss/trail check box pair exclusive and refuse a state where no area and no doten box is
 * checked. After Load, they also ask for confirmation before doten or streaming is switched on. A
 * mouse-move handler on the common group box shows the tool tip of a disabled combo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Dialogs;
using Penguin.Languages;
using SYLENEX067003 = Penguin.Languages.SYLENEX067003;
using OrderSetting = Penguin.Languages.OrderSetting;
using SYLENEX031003 = Penguin.Dialogs.HRSFX031003;
using MessageHelper = Penguin.AppCode.CommonUtility;
using ShowScreenFlag = Penguin.AppCode.Common.ShowScreen;

namespace Penguin.Controls.ZALNETIX
{
    public class QuickOrderSetting : ControlBase
    {
        /// <summary>
        /// Culture used for every resource lookup. It stays null until ApplyLanguage runs, and
        /// ResourceManager.GetString treats a null culture as the current UI culture.
        /// </summary>
        System.Globalization.CultureInfo m_CulInfo;
        /// <summary>
        /// Localized texts come from OrderSetting for most labels and dialogs, and from
        /// SYLENEX067003 for area and button captions and the no-display message title.
        /// </summary>
        ResourceManager rmOrderSetting = new ResourceManager(typeof(OrderSetting));
        ResourceManager rmDisplaySetting = new ResourceManager(typeof(SYLENEX067003));
        ResourceManager rm2000Setting = new ResourceManager(typeof(SYLENEX002000));

        private bool m_IsEnableToolTip;
        /// <summary>
        /// Stays false until OnLoad. The doten and streaming handlers only show their confirmation
        /// dialogs when it is true, so values Init writes before Load pass silently.
        /// </summary>
        private bool isLoadComplete;
        /// <summary>
        /// The combo box whose tool tip the mouse-move handler is showing, or null. While it is
        /// non-null, further mouse moves over that combo box do not show the tool tip again.
        /// </summary>
        private Control m_CurrentToolTipControl;   

        /// <summary>
        /// Packs seven check boxes into one flag value. For example, with areas 1 and 3 checked and
        /// everything else clear, the getter returns Panel1 | Panel3. With nothing checked it
        /// returns 0, which both change handlers refuse to leave in place.
        /// </summary>
        public Penguin.Forms.HRSFX067001.SetVisiblebPanel VisibledPanelConfig
        {
            get
            {
                Penguin.Forms.HRSFX067001.SetVisiblebPanel panelConfig = 0;

                if (this.checkBoxArea1.Checked)
                {
                    panelConfig |= Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel1;
                }
                if (this.checkBoxArea2.Checked)
                {
                    panelConfig |= Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel2;
                }
                if (this.checkBoxArea3.Checked)
                {
                    panelConfig |= Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel3;
                }
                if (this.checkBoxArea4.Checked)
                {
                    panelConfig |= Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel4;
                }
                if (this.checkBoxArea5.Checked)
                {
                    panelConfig |= Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel5;
                }
                if (this.checkBoxArea6.Checked)
                {
                    panelConfig |= Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel6;
                }
                if (this.checkboxDoten_View.Checked)
                {
                    panelConfig |= Penguin.Forms.HRSFX067001.SetVisiblebPanel.PanelDoten;
                }
                return panelConfig;
            }
            // Each box is checked only when its own bit is set. Each assignment can fire that
            // box's CheckedChanged handler, so a value of 0 ends with one box re-checked and a
            // message shown rather than every box clear.
            set
            {
                this.checkBoxArea1.Checked = ((value & Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel1) == Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel1);
                this.checkBoxArea2.Checked = ((value & Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel2) == Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel2);
                this.checkBoxArea3.Checked = ((value & Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel3) == Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel3);
                this.checkBoxArea4.Checked = ((value & Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel4) == Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel4);
                this.checkBoxArea5.Checked = ((value & Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel5) == Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel5);
                this.checkBoxArea6.Checked = ((value & Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel6) == Penguin.Forms.HRSFX067001.SetVisiblebPanel.Panel6);
                this.checkboxDoten_View.Checked = ((value & Penguin.Forms.HRSFX067001.SetVisiblebPanel.PanelDoten) == Penguin.Forms.HRSFX067001.SetVisiblebPanel.PanelDoten);
            }
        }

        /// <summary>
        /// The values follow the order in which
        /// InitDataForComboBoxDefaultQuickOrderSelectedOnToolbar adds items (large, middle,
        /// horizontal), so a value matches the combo box index of the same option.
        /// </summary>
        public enum QuickOrderSeletedOptionEnum
        {
            Large = 0,
            Medium = 1,
            Horizontal = 2,
        }

        /// <summary>
        /// InitializeComponent must run first because it creates the controls these handlers attach
        /// to. The area boxes and rdStreaming get their handlers inside InitializeComponent; the
        /// rest are attached here.
        /// </summary>
        public QuickOrderSetting()
        {
            InitializeComponent();

            groupBoxQuickOrderCommon.MouseLeave += groupBoxQuickOrderCommon_MouseLeave;
            groupBoxQuickOrderCommon.MouseMove += groupBoxQuickOrderCommon_MouseMove;

            checkBoxButton2.CheckedChanged += checkBoxButton2_CheckedChanged;
            checkBoxButton3.CheckedChanged += checkBoxButton3_CheckedChanged;
            checkBoxButton5.CheckedChanged += checkBoxButton5_CheckedChanged;
            checkBoxButton6.CheckedChanged += checkBoxButton6_CheckedChanged;
            checkBoxButton8.CheckedChanged += checkBoxButton8_CheckedChanged;
            checkBoxButton9.CheckedChanged += checkBoxButton9_CheckedChanged;

            checkboxDoten_View.CheckedChanged += new EventHandler(this.checkboxDoten_View_CheckedChanged);
        }

        /// <summary>
        /// The flag is set only after base.OnLoad, so handlers of the Load event still see it as
        /// false.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.isLoadComplete = true;
        }

        /// <summary>
        /// Checking doten after Load asks for confirmation. Any other change, including every
        /// change before Load, falls to the else branch, which refuses to leave no area and no
        /// doten visible.
        /// </summary>
        private void checkboxDoten_View_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkboxDoten_View.Checked && this.isLoadComplete)
            {
                SYLENEX031003 frmConfirmationDialog = new SYLENEX031003
                {
                    TextButtonOK = rmOrderSetting.GetString(OrderSetting.DIALOG_E00011, m_CulInfo),
                    TextButtonCancel = rmOrderSetting.GetString(OrderSetting.DIALOG_E00005, m_CulInfo),
                    TextContent = string.Format(rmOrderSetting.GetString(OrderSetting.DIALOG_E00001, m_CulInfo), Environment.NewLine),
                    Text = rmOrderSetting.GetString(OrderSetting.DIALOG_E00003, m_CulInfo)
                };
                // The modal dialog blocks until it closes. On cancel, unchecking re-enters this
                // handler through the else branch. If no area is checked at that moment, that
                // branch shows the message and re-checks doten.
                frmConfirmationDialog.ShowDialog(this);
                if (frmConfirmationDialog.DialogResult == DialogResult.Cancel)
                {
                    this.checkboxDoten_View.Checked = false;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here by hand.
                frmConfirmationDialog.Dispose();
            }
            else
            {
                // The IsDisposed check keeps the message from being shown while the control is
                // being torn down.
                if ((this.VisibledPanelConfig == 0) && (!this.IsDisposed))
                {
                    MessageHelper.ShowMessage(this.rmOrderSetting.GetString(OrderSetting.DIALOG_E00013, this.m_CulInfo), null, this.rmDisplaySetting.GetString(SYLENEX067003.LABEL_OTHERS_NODISPLAY, this.m_CulInfo), (Penguin.Forms.ZALNETIX)this.TopLevelControl);
                    // The handler is detached around the re-check so that setting Checked to true
                    // does not re-enter this method and, after Load, raise the confirmation dialog
                    // again.
                    this.checkboxDoten_View.CheckedChanged -= new System.EventHandler(this.checkboxDoten_View_CheckedChanged);
                    ((System.Windows.Forms.CheckBox)sender).Checked = true;
                    this.checkboxDoten_View.CheckedChanged += new System.EventHandler(this.checkboxDoten_View_CheckedChanged);
                }
            }
        }

        /// <summary>
        /// Buttons 2/3, 5/6 and 8/9 form three pairs that act as one choice: none, first or second.
        /// Clearing the partner fires the partner's handler, which does nothing because the partner
        /// is then unchecked.
        /// </summary>
        private void checkBoxButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxButton2.Checked)
            {
                this.checkBoxButton3.Checked = false;
            }
        }

        private void checkBoxButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxButton3.Checked)
            {
                this.checkBoxButton2.Checked = false;
            }
        }

        private void checkBoxButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxButton5.Checked)
            {
                this.checkBoxButton6.Checked = false;
            }
        }

        private void checkBoxButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxButton6.Checked)
            {
                this.checkBoxButton5.Checked = false;
            }
        }

        private void checkBoxButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxButton8.Checked)
            {
                this.checkBoxButton9.Checked = false;
            }
        }

        private void checkBoxButton9_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxButton9.Checked)
            {
                this.checkBoxButton8.Checked = false;
            }
        }
        /// <summary>
        /// Combo items are filled before SelectedIndex is set, because an index cannot be selected
        /// in an empty combo box. Every Checked assignment below fires the handlers, so the area
        /// and doten checks run against a partly loaded state.
        /// </summary>
        private void Init()
        {
            this.SetDataForControls();

            Penguin.AppCode.Data.Setting.QuickOrderSetting quickOrderSetting = Penguin.AppCode.Data.Setting.QuickOrderSetting.Instance();

            // Any SetOrderSubID other than 1 selects streaming. For example, 0 selects streaming,
            // and GetValue then reports 2. Before Load the streaming handler shows no dialog. If
            // ApplyLanguage runs after Load and the stored value switches the control to
            // streaming, the confirmation appears.
            if (quickOrderSetting.SetOrderSubID == 1)
                rdMarket.Checked = true;
            else
                rdStreaming.Checked = true;

            checkBoxShowHideQuickOrderSettingLarge.Checked = quickOrderSetting.IsShowQuickOrderSettingLarge;
            checkBoxShowHideQuickOrderSettingNormal.Checked = quickOrderSetting.IsShowQuickOrderSettingMiddle;

            checkBoxArea1.Checked = quickOrderSetting.IsVisibleArea1;
            checkBoxArea2.Checked = quickOrderSetting.IsVisibleArea2;
            checkBoxArea3.Checked = quickOrderSetting.IsVisibleArea3;
            checkBoxArea4.Checked = quickOrderSetting.IsVisibleArea4;
            checkBoxArea5.Checked = quickOrderSetting.IsVisibleArea5;
            checkBoxArea6.Checked = quickOrderSetting.IsVisibleArea6;

            checkBoxOrderConfirmScreen.Checked = quickOrderSetting.IsOrderConfirmScreen;

            checkboxDoten_View.Checked = quickOrderSetting.IsViewDotenButton;
            checkboxDoten_ViewConfirm.Checked = quickOrderSetting.IsViewConfirmDoten;

            checkBoxButton1.Checked = quickOrderSetting.SettlementPipLarge_Limit;
            // The stored int decodes as 1 for the first box of the pair, 2 for the second, and
            // anything else for neither. Checking Button2 clears Button3 through its handler, and
            // Button3 then receives its own decoded value.
            checkBoxButton2.Checked = quickOrderSetting.SettlementPipLarge_TopLossOrTrail == 1 ? true : false;
            checkBoxButton3.Checked = quickOrderSetting.SettlementPipLarge_TopLossOrTrail == 2 ? true : false;

            checkBoxButton4.Checked = quickOrderSetting.SettlementPipStandard_Limit;
            checkBoxButton5.Checked = quickOrderSetting.SettlementPipStandard_TopLossOrTrail == 1 ? true : false;
            checkBoxButton6.Checked = quickOrderSetting.SettlementPipStandard_TopLossOrTrail == 2 ? true : false;

            checkBoxButton7.Checked = quickOrderSetting.SettlementPipHorizontal_Limit;
            checkBoxButton8.Checked = quickOrderSetting.SettlementPipHorizontal_TopLossOrTrail == 1 ? true : false;
            checkBoxButton9.Checked = quickOrderSetting.SettlementPipHorizontal_TopLossOrTrail == 2 ? true : false;

            // The combo box holds three items, so the stored value must be between -1 and 2.
            // ComboBox throws ArgumentOutOfRangeException for any other index.
            comboBoxDefaultQuickOrderSelectedOnToolbar.SelectedIndex = quickOrderSetting.DefaultQuickOrderSelected;
            // 0 selects the background method, and any other value selects the icon method.
            rdRateMethod_Background.Checked = (quickOrderSetting.QuickOrderRateMethod == 0);
            rdRateMethod_Icon.Checked = !rdRateMethod_Background.Checked;
            chkKeepSize.Checked = quickOrderSetting.IsQuickOrderKeepSize;

            SetToolTips();
            SetThemes();
            SetControlsEN();//EnglishLabel
        }

        private void SetDataForControls()
        {
            InitDataForCombobox();
        }

        /// <summary>
        /// The toolbar combo box is filled first, then the Item/Value tables for the show/hide
        /// choices are built.
        /// </summary>
        private void InitDataForCombobox()
        {
            InitDataForComboBoxDefaultQuickOrderSelectedOnToolbar();
            InitDataForCbbConfirmAllCloseOrder();
            InitDataForCbbConfirmStreammingOrder();
            InitDataForCbbStreammingOrderDialog();
        }

        private void InitDataForCbbStreammingOrderDialog()
        {
            // Builds a two-row Item/Value table with Hide first and Show second. Each Value is the
            // flag cast to int, and each Item is that flag's text from Common.dicRemainScreen.
            var intItemInCbbStreamingOrderDialog = new int[] { (int)ShowScreenFlag.Hide, (int)ShowScreenFlag.Show };
            var ItemValue = new System.Data.DataTable();
            ItemValue.Columns.Add("Item");
            ItemValue.Columns.Add("Value");
            System.Data.DataRow newRow = null;
            for (int i = 0; i < intItemInCbbStreamingOrderDialog.Length; i++)
            {
                newRow = ItemValue.NewRow();
                newRow["Value"] = intItemInCbbStreamingOrderDialog[i];
                newRow["Item"] = Common.dicRemainScreen[intItemInCbbStreamingOrderDialog[i]];
                ItemValue.Rows.Add(newRow);
            }
        }

        private void InitDataForCbbConfirmStreammingOrder()
        {
            // Same layout as the streaming-dialog table, but with Show first and texts taken from
            // Common.dicShowScreen.
            var intItemInCbbConfirmStreamingOrd = new int[] { (int)ShowScreenFlag.Show, (int)ShowScreenFlag.Hide };
            var ItemValue = new System.Data.DataTable();
            ItemValue.Columns.Add("Item");
            ItemValue.Columns.Add("Value");
            System.Data.DataRow newRow = null;
            for (int i = 0; i < intItemInCbbConfirmStreamingOrd.Length; i++)
            {
                newRow = ItemValue.NewRow();
                newRow["Value"] = intItemInCbbConfirmStreamingOrd[i];
                newRow["Item"] = Common.dicShowScreen[intItemInCbbConfirmStreamingOrd[i]];
                ItemValue.Rows.Add(newRow);
            }
        }

        private void InitDataForComboBoxDefaultQuickOrderSelectedOnToolbar()
        {
            // Clearing first means each ApplyLanguage call replaces the three items instead of
            // appending more. Positions 0 to 2 are what DefaultQuickOrderSelected stores.
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.Items.Clear();
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.Items.Add(this.rmOrderSetting.GetString(OrderSetting.ITEM_QUICKORDER_LARGE, this.m_CulInfo));
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.Items.Add(this.rmOrderSetting.GetString(OrderSetting.ITEM_QUICKORDER_MIDDLE, this.m_CulInfo));
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.Items.Add(this.rmOrderSetting.GetString(OrderSetting.ITEM_QUICKORDER_HORIZONTAL, this.m_CulInfo));
        }

        private void InitDataForCbbConfirmAllCloseOrder()
        {
            // Show then Hide, with texts from Common.dicShowScreen, built the same way as the
            // other two tables.
            var intItemInCbbConfirmAllCloseOrder = new int[] { (int)ShowScreenFlag.Show, (int)ShowScreenFlag.Hide };
            var ItemValue = new System.Data.DataTable();
            ItemValue.Columns.Add("Item");
            ItemValue.Columns.Add("Value");
            System.Data.DataRow newRow = null;
            for (int i = 0; i < intItemInCbbConfirmAllCloseOrder.Length; i++)
            {
                newRow = ItemValue.NewRow();
                newRow["Value"] = intItemInCbbConfirmAllCloseOrder[i];
                newRow["Item"] = Common.dicShowScreen[intItemInCbbConfirmAllCloseOrder[i]];
                ItemValue.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// All colors come from Common.themeDefault. Labels inside the large and middle group boxes
        /// are found by type, while the check boxes and remaining labels are listed by name below.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = Common.themeDefault.BackControlColor;

            groupBoxQuickOrderCommon.BorderColor = Common.themeDefault.PanelFixBorderColor;
            groupBoxQuickOrderCommon.TextColor = Common.themeDefault.PanelFixTextColor;

            customGroupBoxQuickOrderLarge.BorderColor = Common.themeDefault.PanelFixBorderColor;
            customGroupBoxQuickOrderLarge.TextColor = Common.themeDefault.PanelFixTextColor;

            customGroupBoxQuickOrderMiddle.BorderColor = Common.themeDefault.PanelFixBorderColor;
            customGroupBoxQuickOrderMiddle.TextColor = Common.themeDefault.PanelFixTextColor;

            customGroupBoxLong.BorderColor = Common.themeDefault.PanelFixBorderColor;
            customGroupBoxLong.TextColor = Common.themeDefault.PanelFixTextColor;

            rdMarket.ForeColor = Common.themeDefault.PanelFixTextColor;
            rdStreaming.ForeColor = Common.themeDefault.PanelFixTextColor;
            lblOrderSubID.ForeColor = Common.themeDefault.PanelFixTextColor;

            rdRateMethod_Background.ForeColor = Common.themeDefault.PanelFixTextColor;
            rdRateMethod_Icon.ForeColor = Common.themeDefault.PanelFixTextColor;
            lblRateMethod.ForeColor = Common.themeDefault.PanelFixTextColor;

            foreach (Control ctrl in customGroupBoxQuickOrderLarge.Controls)
            {
                if (ctrl is Label)
                {
                    ctrl.BackColor = Color.Transparent;
                    ctrl.ForeColor = Common.themeDefault.PanelFixTextColor; ;
                }
            }
            foreach (Control ctrl in customGroupBoxQuickOrderMiddle.Controls)
            {
                if (ctrl is Label)
                {
                    ctrl.BackColor = Color.Transparent;
                    ctrl.ForeColor = Common.themeDefault.PanelFixTextColor; ;
                }
            }
            // A chained assignment evaluates right to left, so every listed control gets the same
            // PanelFixTextColor.
            checkBoxArea1.ForeColor = checkBoxArea2.ForeColor = checkBoxArea3.ForeColor = checkBoxArea4.ForeColor = checkBoxArea5.ForeColor = checkBoxArea6.ForeColor = checkBoxOrderConfirmScreen.ForeColor = checkboxDoten_View.ForeColor = checkboxDoten_ViewConfirm.ForeColor = chkKeepSize.ForeColor = checkBoxShowHideQuickOrderSettingLarge.ForeColor = checkBoxShowHideQuickOrderSettingNormal.ForeColor = labelDefaultQuickOrderSelectedOnToolbar.ForeColor = checkBoxButton1.ForeColor = checkBoxButton2.ForeColor = checkBoxButton3.ForeColor = checkBoxButton4.ForeColor = checkBoxButton5.ForeColor = checkBoxButton6.ForeColor = checkBoxButton7.ForeColor = checkBoxButton8.ForeColor = checkBoxButton9.ForeColor = Common.themeDefault.PanelFixTextColor;
            checkBoxArea1.BackColor = checkBoxArea2.BackColor = checkBoxArea3.BackColor = checkBoxArea4.BackColor = checkBoxArea5.BackColor = checkBoxArea6.BackColor = checkBoxOrderConfirmScreen.BackColor = checkboxDoten_View.BackColor = checkboxDoten_ViewConfirm.BackColor = checkBoxShowHideQuickOrderSettingLarge.BackColor = checkBoxShowHideQuickOrderSettingNormal.BackColor = labelDefaultQuickOrderSelectedOnToolbar.BackColor = checkBoxButton1.BackColor = checkBoxButton2.BackColor = checkBoxButton3.BackColor = checkBoxButton4.BackColor = checkBoxButton5.BackColor = checkBoxButton6.BackColor = checkBoxButton7.BackColor = checkBoxButton8.BackColor = checkBoxButton9.BackColor = Color.Transparent;
        }

        private void SetToolTips()
        {
        }

        #region EnglishLabel
        /// <summary>
        /// Runs on every ApplyLanguage, so captions follow the culture held in m_CulInfo.
        /// </summary>
        private void SetControlsEN()
        {
            this.groupBoxQuickOrderCommon.Text = rmOrderSetting.GetString(OrderSetting.LABEL_VALUE_COMMON, m_CulInfo);
            this.checkBoxOrderConfirmScreen.Text = rmOrderSetting.GetString(OrderSetting.CHECKBOX_ORDERCONFIRM, m_CulInfo);

            this.checkboxDoten_View.Text = rmOrderSetting.GetString(OrderSetting.CHECKBOX_DOTEN_VIEW, m_CulInfo);
            this.checkboxDoten_ViewConfirm.Text = rmOrderSetting.GetString(OrderSetting.CHECKBOX_DOTEN_VIEW_CONFIRM, m_CulInfo);

            this.chkKeepSize.Text = rmOrderSetting.GetString(OrderSetting.CHECKBOX_KEEP_SIZE, m_CulInfo);

            this.customGroupBoxQuickOrderLarge.Text = rmOrderSetting.GetString(OrderSetting.CHECKBOX_SELECT_QUICK_LARGE, m_CulInfo);
            this.checkBoxShowHideQuickOrderSettingLarge.Text = rmOrderSetting.GetString(OrderSetting.CHECKBOX_SHOWHIDE_QUICK, m_CulInfo);
            this.customGroupBoxQuickOrderMiddle.Text = rmOrderSetting.GetString(OrderSetting.CHECKBOX_SELECT_QUICK_MEDIUM, m_CulInfo);
            this.checkBoxShowHideQuickOrderSettingNormal.Text = rmOrderSetting.GetString(OrderSetting.CHECKBOX_SHOWHIDE_QUICK_MEDIUM, m_CulInfo);
            this.customGroupBoxLong.Text = rmOrderSetting.GetString(OrderSetting.CHECKBOX_SELECT_QUICK_LONG, m_CulInfo);
            // Area captions come from the SYLENEX067003 resources rather than OrderSetting.
            this.checkBoxArea1.Text = rmDisplaySetting.GetString(SYLENEX067003.CHECKBOX_OPTION_RATE, m_CulInfo);
            this.checkBoxArea2.Text = rmDisplaySetting.GetString(SYLENEX067003.CHECKBOX_OPTION_SPREAD, m_CulInfo);
            this.checkBoxArea3.Text = rmDisplaySetting.GetString(SYLENEX067003.CHECKBOX_OPTION_CHART, m_CulInfo);
            this.checkBoxArea4.Text = rmDisplaySetting.GetString(SYLENEX067003.CHECKBOX_OPTION_RATE2, m_CulInfo);
            this.checkBoxArea5.Text = rmDisplaySetting.GetString(SYLENEX067003.CHECKBOX_OPTION_SPREAD2, m_CulInfo);
            this.checkBoxArea6.Text = rmDisplaySetting.GetString(SYLENEX067003.CHECKBOX_OPTION_CHART2, m_CulInfo);

            this.lblOrderSubID.Text = rmOrderSetting.GetString(OrderSetting.RADIO_ORDERSUBID, m_CulInfo);
            this.rdMarket.Text = rmOrderSetting.GetString(OrderSetting.RADIO_MARKET, m_CulInfo);
            this.rdStreaming.Text = rmOrderSetting.GetString(OrderSetting.RADIO_STREAMING, m_CulInfo);

            // Each of the three group boxes shows the same three captions. Buttons 1, 4 and 7 show
            // the settlement caption, 2, 5 and 8 the top-loss caption, and 3, 6 and 9 the trail
            // caption.
            this.checkBoxButton1.Text = this.checkBoxButton4.Text = this.checkBoxButton7.Text = rmDisplaySetting.GetString(SYLENEX067003.BUTTON_ORDER_SETTLEMENT, m_CulInfo);
            this.checkBoxButton2.Text = this.checkBoxButton5.Text = this.checkBoxButton8.Text = rmDisplaySetting.GetString(SYLENEX067003.BUTTON_ORDER_TOPLOSS, m_CulInfo);
            this.checkBoxButton3.Text = this.checkBoxButton6.Text = this.checkBoxButton9.Text = rmDisplaySetting.GetString(SYLENEX067003.BUTTON_ORDER_TRAIL, m_CulInfo);

            this.labelDefaultQuickOrderSelectedOnToolbar.Text = rmOrderSetting.GetString(OrderSetting.LABEL_QUICK_ORDER_SELECTED_ON_TOOLBAR, m_CulInfo);

            this.lblRateMethod.Text = rmOrderSetting.GetString(OrderSetting.LABEL_RATE_METHOD, m_CulInfo);
            this.rdRateMethod_Background.Text = rmOrderSetting.GetString(OrderSetting.RADIO_RATE_METHOD_BACKGROUND, m_CulInfo);
            this.rdRateMethod_Icon.Text = rmOrderSetting.GetString(OrderSetting.RADIO_RATE_METHOD_ICON, m_CulInfo);
        }
        #endregion

        /// <summary>
        /// Switches the whole tool tip component on or off and records the state in
        /// m_IsEnableToolTip.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            m_IsEnableToolTip = enable;

            if (enable)
            {
                toolTipQuickOrderSetting.Active = true;
            }
            else
            {
                toolTipQuickOrderSetting.Active = false;
            }
        }

        public void setSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;

        }

        /// <summary>
        /// The culture is stored before Init because all of Init's lookups read m_CulInfo. Each
        /// call re-reads the settings singleton, so any edits not yet taken through GetValue are
        /// replaced.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);
            m_CulInfo = info;

            Init();
        }

        /// <summary>
        /// Get Value
        /// </summary>
        public void GetValue(
            out bool isOrderConfirmScreen,
            out int setOrderSubId,
            out bool isViewDotenButton,
            out bool isViewConfirmDotenButton,
            out bool isShowQuickOrderSettingLarge,
            out bool isShowQuickOrderSettingMiddle,
            out bool isVisibleArea1,
            out bool isVisibleArea2,
            out bool isVisibleArea3,
            out bool isVisibleArea4,
            out bool isVisibleArea5,
            out bool isVisibleArea6,
            out bool setPipLarge_Limit,
            out bool setPipStandard_Limit,
            out bool setPipHorizontal_Limit,
            out int setPipLarge_TopLossOrTrail,
            out int setPipStandard_TopLossOrTrail,
            out int setPipHorizontal_TopLossOrTrail,
            out int setDefaultQuickOrderSelected,
            out int rateDisplayMethod,
            out bool isKeepQuickOrderSize)
        {
            //  Streaming or Market
            setOrderSubId = rdMarket.Checked ? 1 : 2;

            // Doten
            isViewDotenButton = checkboxDoten_View.Checked;
            isViewConfirmDotenButton = checkboxDoten_ViewConfirm.Checked;

            isOrderConfirmScreen = checkBoxOrderConfirmScreen.Checked;

            //  Default display for quick order screen
            isShowQuickOrderSettingLarge = checkBoxShowHideQuickOrderSettingLarge.Checked;
            isShowQuickOrderSettingMiddle = checkBoxShowHideQuickOrderSettingNormal.Checked;

            //  Area visible
            isVisibleArea1 = checkBoxArea1.Checked;
            isVisibleArea2 = checkBoxArea2.Checked;
            isVisibleArea3 = checkBoxArea3.Checked;
            isVisibleArea4 = checkBoxArea4.Checked;
            isVisibleArea5 = checkBoxArea5.Checked;
            isVisibleArea6 = checkBoxArea6.Checked;

            // Keep Size
            isKeepQuickOrderSize = this.chkKeepSize.Checked;

            //  Settlement WithPip
            setPipLarge_Limit = checkBoxButton1.Checked;
            // The encoding mirrors Init's decoding. With the first box checked the value is 1,
            // with only the second it is 2, and with neither it is 0. If both were checked, 1
            // would win, but the pair handlers clear one box whenever the other is checked.
            setPipLarge_TopLossOrTrail = ((checkBoxButton2.Checked) ? 1 : ((checkBoxButton3.Checked) ? 2 : 0));

            setPipStandard_Limit = checkBoxButton4.Checked;
            setPipStandard_TopLossOrTrail = ((checkBoxButton5.Checked) ? 1 : ((checkBoxButton6.Checked) ? 2 : 0));

            setPipHorizontal_Limit = checkBoxButton7.Checked;
            setPipHorizontal_TopLossOrTrail = ((checkBoxButton8.Checked) ? 1 : ((checkBoxButton9.Checked) ? 2 : 0));

            // SelectedIndex is -1 when no item is selected. Otherwise it is 0 to 2, matching
            // QuickOrderSeletedOptionEnum.
            setDefaultQuickOrderSelected = comboBoxDefaultQuickOrderSelectedOnToolbar.SelectedIndex;

            // 0 means background and 1 means icon, the same encoding Init reads back.
            rateDisplayMethod = rdRateMethod_Background.Checked ? 0 : 1;
        }

        /// <summary>
        /// Wired in InitializeComponent to all six area boxes. When a change leaves
        /// VisibledPanelConfig at 0, the message is shown and the sender is re-checked. The handler
        /// stays attached, so the re-check calls it again, but by then the value is non-zero and
        /// nothing more happens.
        /// </summary>
        private void checkBoxArea_CheckedChanged(object sender, EventArgs e)
        {
            if (this.VisibledPanelConfig == 0 && !this.IsDisposed)
            {
                MessageHelper.ShowMessage(this.rmOrderSetting.GetString(OrderSetting.DIALOG_E00011, this.m_CulInfo),
                    null,
                    this.rmDisplaySetting.GetString(SYLENEX067003.LABEL_OTHERS_NODISPLAY, this.m_CulInfo),
                    (Penguin.Forms.ZALNETIX)this.TopLevelControl);
                ((CheckBox)sender).Checked = true;
            }
        }

        /// <summary>
        /// A disabled combo box does not get mouse events itself, so the group box looks up the
        /// child under the pointer. If that child is a disabled combo box, the handler shows the
        /// combo box's tool tip text manually.
        /// </summary>
        private void groupBoxQuickOrderCommon_MouseMove(object sender, MouseEventArgs e)
        {
            if (groupBoxQuickOrderCommon.GetChildAtPoint(e.Location) != null)
            {
                ComboBox cmbControl = null;
                if (groupBoxQuickOrderCommon.GetChildAtPoint(e.Location).GetType() == typeof(ComboBox))
                {
                    cmbControl = (ComboBox)groupBoxQuickOrderCommon.GetChildAtPoint(e.Location);
                }

                if (cmbControl != null)
                {
                    if (!cmbControl.Enabled && this.m_CurrentToolTipControl == null)
                    {
                        string _tooltip = this.toolTipQuickOrderSetting.GetToolTip(cmbControl);
                        // Show places the tip relative to the combo box, offset by the cursor
                        // hotspot and 20 pixels lower. The tip stays visible for 5 * 1000 = 5000
                        // ms.
                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y + 20;
                        this.toolTipQuickOrderSetting.Show(_tooltip, cmbControl, x, y, 5 * 1000);
                        this.m_CurrentToolTipControl = cmbControl;
                    }
                }
                else
                {
                    // The pointer is over a child that is not a combo box, so any tip shown
                    // earlier is hidden and the tracker is cleared.
                    if (this.m_CurrentToolTipControl != null)
                    {
                        this.toolTipQuickOrderSetting.Hide(this.m_CurrentToolTipControl);
                    }
                    this.m_CurrentToolTipControl = null;
                }

            }
            else
            {
                // The pointer is over the group box itself, not any child, so the open tip is
                // hidden.
                if (this.m_CurrentToolTipControl != null)
                {
                    this.toolTipQuickOrderSetting.Hide(this.m_CurrentToolTipControl);
                }
                this.m_CurrentToolTipControl = null;
            }
        }

        /// <summary>
        /// Leaving the group box always hides the tip shown by the mouse-move handler and resets
        /// the tracker.
        /// </summary>
        private void groupBoxQuickOrderCommon_MouseLeave(object sender, EventArgs e)
        {
            if (this.m_CurrentToolTipControl != null)
            {
                this.toolTipQuickOrderSetting.Hide(this.m_CurrentToolTipControl);
            }
            this.m_CurrentToolTipControl = null;

        }

        /// <summary>
        /// Selecting streaming after Load asks for confirmation. On cancel, clearing rdStreaming
        /// re-enters this handler with Checked false, which does nothing, and rdMarket is selected
        /// again.
        /// </summary>
        private void rdStreaming_CheckedChanged(object sender, EventArgs e)
        {
            if (rdStreaming.Checked && this.isLoadComplete)
            {
                SYLENEX031003 frmConfirmationDialog = new SYLENEX031003
                {
                    TextButtonOK = rmOrderSetting.GetString(OrderSetting.DIALOG_E00017, m_CulInfo),
                    TextButtonCancel = rmOrderSetting.GetString(OrderSetting.DIALOG_E00005, m_CulInfo),
                    TextContent = string.Format(rmOrderSetting.GetString(OrderSetting.DIALOG_E00007, m_CulInfo), Environment.NewLine),
                    Text = rmOrderSetting.GetString(OrderSetting.DIALOG_E00003, m_CulInfo)
                };
                frmConfirmationDialog.ShowDialog(this);
                if (frmConfirmationDialog.DialogResult == DialogResult.Cancel)
                {
                    rdStreaming.Checked = false;
                    rdMarket.Checked = true;
                }
                frmConfirmationDialog.Dispose();
            }
        }

        /// <summary>
        /// components owns toolTipQuickOrderSetting, so disposing it releases the tool tip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates and lays out every child control. rdMarket and rdRateMethod_Background start
        /// checked. This method wires the area boxes to checkBoxArea_CheckedChanged and rdStreaming
        /// to rdStreaming_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxQuickOrderCommon = new CustomGroupBox();
            this.rdStreaming = new System.Windows.Forms.RadioButton();
            this.rdMarket = new System.Windows.Forms.RadioButton();
            this.lblOrderSubID = new System.Windows.Forms.Label();
            this.checkboxDoten_ViewConfirm = new CustomCheckbox();
            this.checkboxDoten_View = new CustomCheckbox();
            this.comboBoxDefaultQuickOrderSelectedOnToolbar = new System.Windows.Forms.ComboBox();
            this.labelDefaultQuickOrderSelectedOnToolbar = new System.Windows.Forms.Label();
            this.checkBoxOrderConfirmScreen = new CustomCheckbox();
            this.toolTipQuickOrderSetting = new System.Windows.Forms.ToolTip(this.components);
            this.customGroupBoxQuickOrderLarge = new CustomGroupBox();
            this.checkBoxButton3 = new CustomCheckbox();
            this.checkBoxButton2 = new CustomCheckbox();
            this.checkBoxButton1 = new CustomCheckbox();
            this.checkBoxShowHideQuickOrderSettingLarge = new CustomCheckbox();
            this.customGroupBoxQuickOrderMiddle = new CustomGroupBox();
            this.checkBoxButton6 = new CustomCheckbox();
            this.checkBoxButton5 = new CustomCheckbox();
            this.checkBoxButton4 = new CustomCheckbox();
            this.checkBoxShowHideQuickOrderSettingNormal = new CustomCheckbox();
            this.customGroupBoxLong = new CustomGroupBox();
            this.checkBoxButton9 = new CustomCheckbox();
            this.checkBoxButton8 = new CustomCheckbox();
            this.checkBoxButton7 = new CustomCheckbox();
            this.checkBoxArea6 = new CustomCheckbox();
            this.checkBoxArea5 = new CustomCheckbox();
            this.checkBoxArea4 = new CustomCheckbox();
            this.checkBoxArea3 = new CustomCheckbox();
            this.checkBoxArea2 = new CustomCheckbox();
            this.checkBoxArea1 = new CustomCheckbox();
            this.pnRateMethod = new System.Windows.Forms.Panel();
            this.rdRateMethod_Icon = new System.Windows.Forms.RadioButton();
            this.rdRateMethod_Background = new System.Windows.Forms.RadioButton();
            this.lblRateMethod = new System.Windows.Forms.Label();
            this.chkKeepSize = new CustomCheckbox();
            this.groupBoxQuickOrderCommon.SuspendLayout();
            this.customGroupBoxQuickOrderLarge.SuspendLayout();
            this.customGroupBoxQuickOrderMiddle.SuspendLayout();
            this.customGroupBoxLong.SuspendLayout();
            this.pnRateMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxQuickOrderCommon
            // 
            this.groupBoxQuickOrderCommon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxQuickOrderCommon.BorderColor = System.Drawing.Color.Black;
            this.groupBoxQuickOrderCommon.BorderSize = 1;
            this.groupBoxQuickOrderCommon.Controls.Add(this.chkKeepSize);
            this.groupBoxQuickOrderCommon.Controls.Add(this.pnRateMethod);
            this.groupBoxQuickOrderCommon.Controls.Add(this.rdStreaming);
            this.groupBoxQuickOrderCommon.Controls.Add(this.rdMarket);
            this.groupBoxQuickOrderCommon.Controls.Add(this.lblOrderSubID);
            this.groupBoxQuickOrderCommon.Controls.Add(this.checkboxDoten_ViewConfirm);
            this.groupBoxQuickOrderCommon.Controls.Add(this.checkboxDoten_View);
            this.groupBoxQuickOrderCommon.Controls.Add(this.comboBoxDefaultQuickOrderSelectedOnToolbar);
            this.groupBoxQuickOrderCommon.Controls.Add(this.labelDefaultQuickOrderSelectedOnToolbar);
            this.groupBoxQuickOrderCommon.Controls.Add(this.checkBoxOrderConfirmScreen);
            this.groupBoxQuickOrderCommon.ForeColor = System.Drawing.Color.White;
            this.groupBoxQuickOrderCommon.Location = new System.Drawing.Point(0, 0);
            this.groupBoxQuickOrderCommon.Name = "groupBoxQuickOrderCommon";
            this.groupBoxQuickOrderCommon.Size = new System.Drawing.Size(985, 125);
            this.groupBoxQuickOrderCommon.TabIndex = 3;
            this.groupBoxQuickOrderCommon.Text = "QuickOrderSetting";
            this.groupBoxQuickOrderCommon.TextColor = System.Drawing.Color.Black;
            // 
            // rdStreaming
            // 
            this.rdStreaming.AutoSize = true;
            this.rdStreaming.ForeColor = System.Drawing.Color.Black;
            this.rdStreaming.Location = new System.Drawing.Point(227, 43);
            this.rdStreaming.Name = "rdStreaming";
            this.rdStreaming.Size = new System.Drawing.Size(93, 21);
            this.rdStreaming.TabIndex = 29;
            this.rdStreaming.Text = "Streaming";
            this.rdStreaming.UseVisualStyleBackColor = true;
            this.rdStreaming.CheckedChanged += new System.EventHandler(this.rdStreaming_CheckedChanged);
            // 
            // rdMarket
            // 
            this.rdMarket.AutoSize = true;
            this.rdMarket.Checked = true;
            this.rdMarket.ForeColor = System.Drawing.Color.Black;
            this.rdMarket.Location = new System.Drawing.Point(170, 43);
            this.rdMarket.Name = "rdMarket";
            this.rdMarket.Size = new System.Drawing.Size(72, 21);
            this.rdMarket.TabIndex = 28;
            this.rdMarket.TabStop = true;
            this.rdMarket.Text = "Market";
            this.rdMarket.UseVisualStyleBackColor = true;
            // 
            // lblOrderSubID
            // 
            this.lblOrderSubID.AutoSize = true;
            this.lblOrderSubID.ForeColor = System.Drawing.Color.Black;
            this.lblOrderSubID.Location = new System.Drawing.Point(56, 45);
            this.lblOrderSubID.Name = "lblOrderSubID";
            this.lblOrderSubID.Size = new System.Drawing.Size(69, 13);
            this.lblOrderSubID.TabIndex = 27;
            this.lblOrderSubID.Text = "OrderType";
            // 
            // checkboxDoten_ViewConfirm
            // 
            this.checkboxDoten_ViewConfirm.AutoSize = true;
            this.checkboxDoten_ViewConfirm.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.checkboxDoten_ViewConfirm.ForeColor = System.Drawing.Color.Black;
            this.checkboxDoten_ViewConfirm.Location = new System.Drawing.Point(23, 84);
            this.checkboxDoten_ViewConfirm.Name = "checkboxDoten_ViewConfirm";
            this.checkboxDoten_ViewConfirm.Size = new System.Drawing.Size(114, 17);
            this.checkboxDoten_ViewConfirm.TabIndex = 26;
            this.checkboxDoten_ViewConfirm.Text = "Hide rate time";
            this.checkboxDoten_ViewConfirm.UseVisualStyleBackColor = true;
            // 
            // checkboxDoten_View
            // 
            this.checkboxDoten_View.AutoSize = true;
            this.checkboxDoten_View.DisableForeColor = System.Drawing.Color.Empty;
            this.checkboxDoten_View.ForeColor = System.Drawing.Color.Black;
            this.checkboxDoten_View.Location = new System.Drawing.Point(23, 64);
            this.checkboxDoten_View.Name = "checkboxDoten_View";
            this.checkboxDoten_View.Size = new System.Drawing.Size(114, 17);
            this.checkboxDoten_View.TabIndex = 26;
            this.checkboxDoten_View.Text = "Hide rate time";
            this.checkboxDoten_View.UseVisualStyleBackColor = true;
            // 
            // comboBoxDefaultQuickOrderSelectedOnToolbar
            // 
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.FormattingEnabled = true;
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.Location = new System.Drawing.Point(389, 18);
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.Name = "comboBoxDefaultQuickOrderSelectedOnToolbar";
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.Size = new System.Drawing.Size(41, 21);
            this.comboBoxDefaultQuickOrderSelectedOnToolbar.TabIndex = 16;
            // 
            // labelDefaultQuickOrderSelectedOnToolbar
            // 
            this.labelDefaultQuickOrderSelectedOnToolbar.AutoSize = true;
            this.labelDefaultQuickOrderSelectedOnToolbar.ForeColor = System.Drawing.Color.Black;
            this.labelDefaultQuickOrderSelectedOnToolbar.Location = new System.Drawing.Point(212, 23);
            this.labelDefaultQuickOrderSelectedOnToolbar.Name = "labelDefaultQuickOrderSelectedOnToolbar";
            this.labelDefaultQuickOrderSelectedOnToolbar.Size = new System.Drawing.Size(0, 13);
            this.labelDefaultQuickOrderSelectedOnToolbar.TabIndex = 25;
            // 
            // checkBoxOrderConfirmScreen
            // 
            this.checkBoxOrderConfirmScreen.AutoSize = true;
            this.checkBoxOrderConfirmScreen.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxOrderConfirmScreen.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.checkBoxOrderConfirmScreen.ForeColor = System.Drawing.Color.Black;
            this.checkBoxOrderConfirmScreen.Location = new System.Drawing.Point(23, 21);
            this.checkBoxOrderConfirmScreen.Name = "checkBoxOrderConfirmScreen";
            this.checkBoxOrderConfirmScreen.Size = new System.Drawing.Size(127, 17);
            this.checkBoxOrderConfirmScreen.TabIndex = 9;
            this.checkBoxOrderConfirmScreen.Text = "Order Confirm Screen";
            this.checkBoxOrderConfirmScreen.UseVisualStyleBackColor = false;
            // 
            // customGroupBoxQuickOrderLarge
            // 
            this.customGroupBoxQuickOrderLarge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customGroupBoxQuickOrderLarge.BorderColor = System.Drawing.Color.Black;
            this.customGroupBoxQuickOrderLarge.BorderSize = 1;
            this.customGroupBoxQuickOrderLarge.Controls.Add(this.checkBoxButton3);
            this.customGroupBoxQuickOrderLarge.Controls.Add(this.checkBoxButton2);
            this.customGroupBoxQuickOrderLarge.Controls.Add(this.checkBoxButton1);
            this.customGroupBoxQuickOrderLarge.Controls.Add(this.checkBoxShowHideQuickOrderSettingLarge);
            this.customGroupBoxQuickOrderLarge.ForeColor = System.Drawing.Color.White;
            this.customGroupBoxQuickOrderLarge.Location = new System.Drawing.Point(0, 129);
            this.customGroupBoxQuickOrderLarge.Name = "customGroupBoxQuickOrderLarge";
            this.customGroupBoxQuickOrderLarge.Size = new System.Drawing.Size(985, 99);
            this.customGroupBoxQuickOrderLarge.TabIndex = 10;
            this.customGroupBoxQuickOrderLarge.Text = "LargeTypeQuickOrder(Flat spread)";
            this.customGroupBoxQuickOrderLarge.TextColor = System.Drawing.Color.Black;
            // 
            // checkBoxButton3
            // 
            this.checkBoxButton3.AutoSize = true;
            this.checkBoxButton3.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxButton3.ForeColor = System.Drawing.Color.Black;
            this.checkBoxButton3.Location = new System.Drawing.Point(37, 75);
            this.checkBoxButton3.Name = "checkBoxButton3";
            this.checkBoxButton3.Size = new System.Drawing.Size(111, 17);
            this.checkBoxButton3.TabIndex = 21;
            this.checkBoxButton3.Text = "checkBoxButton3";
            this.checkBoxButton3.UseVisualStyleBackColor = true;
            // 
            // checkBoxButton2
            // 
            this.checkBoxButton2.AutoSize = true;
            this.checkBoxButton2.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxButton2.ForeColor = System.Drawing.Color.Black;
            this.checkBoxButton2.Location = new System.Drawing.Point(37, 55);
            this.checkBoxButton2.Name = "checkBoxButton2";
            this.checkBoxButton2.Size = new System.Drawing.Size(111, 17);
            this.checkBoxButton2.TabIndex = 20;
            this.checkBoxButton2.Text = "checkBoxButton2";
            this.checkBoxButton2.UseVisualStyleBackColor = true;
            // 
            // checkBoxButton1
            // 
            this.checkBoxButton1.AutoSize = true;
            this.checkBoxButton1.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxButton1.ForeColor = System.Drawing.Color.Black;
            this.checkBoxButton1.Location = new System.Drawing.Point(37, 35);
            this.checkBoxButton1.Name = "checkBoxButton1";
            this.checkBoxButton1.Size = new System.Drawing.Size(111, 17);
            this.checkBoxButton1.TabIndex = 19;
            this.checkBoxButton1.Text = "checkBoxButton1";
            this.checkBoxButton1.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowHideQuickOrderSettingLarge
            // 
            this.checkBoxShowHideQuickOrderSettingLarge.AutoSize = true;
            this.checkBoxShowHideQuickOrderSettingLarge.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxShowHideQuickOrderSettingLarge.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxShowHideQuickOrderSettingLarge.ForeColor = System.Drawing.Color.Black;
            this.checkBoxShowHideQuickOrderSettingLarge.Location = new System.Drawing.Point(23, 15);
            this.checkBoxShowHideQuickOrderSettingLarge.Name = "checkBoxShowHideQuickOrderSettingLarge";
            this.checkBoxShowHideQuickOrderSettingLarge.Size = new System.Drawing.Size(206, 17);
            this.checkBoxShowHideQuickOrderSettingLarge.TabIndex = 9;
            this.checkBoxShowHideQuickOrderSettingLarge.Text = "Show on startup (need transactions)";
            this.checkBoxShowHideQuickOrderSettingLarge.UseVisualStyleBackColor = false;
            // 
            // customGroupBoxQuickOrderMiddle
            // 
            this.customGroupBoxQuickOrderMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customGroupBoxQuickOrderMiddle.BorderColor = System.Drawing.Color.Black;
            this.customGroupBoxQuickOrderMiddle.BorderSize = 1;
            this.customGroupBoxQuickOrderMiddle.Controls.Add(this.checkBoxButton6);
            this.customGroupBoxQuickOrderMiddle.Controls.Add(this.checkBoxButton5);
            this.customGroupBoxQuickOrderMiddle.Controls.Add(this.checkBoxButton4);
            this.customGroupBoxQuickOrderMiddle.Controls.Add(this.checkBoxShowHideQuickOrderSettingNormal);
            this.customGroupBoxQuickOrderMiddle.ForeColor = System.Drawing.Color.White;
            this.customGroupBoxQuickOrderMiddle.Location = new System.Drawing.Point(0, 232);
            this.customGroupBoxQuickOrderMiddle.Name = "customGroupBoxQuickOrderMiddle";
            this.customGroupBoxQuickOrderMiddle.Size = new System.Drawing.Size(985, 101);
            this.customGroupBoxQuickOrderMiddle.TabIndex = 11;
            this.customGroupBoxQuickOrderMiddle.Text = "MediumTypeQuickOrder(Flat spread)";
            this.customGroupBoxQuickOrderMiddle.TextColor = System.Drawing.Color.Black;
            // 
            // checkBoxButton6
            // 
            this.checkBoxButton6.AutoSize = true;
            this.checkBoxButton6.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxButton6.ForeColor = System.Drawing.Color.Black;
            this.checkBoxButton6.Location = new System.Drawing.Point(37, 75);
            this.checkBoxButton6.Name = "checkBoxButton6";
            this.checkBoxButton6.Size = new System.Drawing.Size(111, 17);
            this.checkBoxButton6.TabIndex = 24;
            this.checkBoxButton6.Text = "checkBoxButton6";
            this.checkBoxButton6.UseVisualStyleBackColor = true;
            // 
            // checkBoxButton5
            // 
            this.checkBoxButton5.AutoSize = true;
            this.checkBoxButton5.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxButton5.ForeColor = System.Drawing.Color.Black;
            this.checkBoxButton5.Location = new System.Drawing.Point(37, 55);
            this.checkBoxButton5.Name = "checkBoxButton5";
            this.checkBoxButton5.Size = new System.Drawing.Size(111, 17);
            this.checkBoxButton5.TabIndex = 23;
            this.checkBoxButton5.Text = "checkBoxButton5";
            this.checkBoxButton5.UseVisualStyleBackColor = true;
            // 
            // checkBoxButton4
            // 
            this.checkBoxButton4.AutoSize = true;
            this.checkBoxButton4.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxButton4.ForeColor = System.Drawing.Color.Black;
            this.checkBoxButton4.Location = new System.Drawing.Point(37, 35);
            this.checkBoxButton4.Name = "checkBoxButton4";
            this.checkBoxButton4.Size = new System.Drawing.Size(111, 17);
            this.checkBoxButton4.TabIndex = 22;
            this.checkBoxButton4.Text = "checkBoxButton4";
            this.checkBoxButton4.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowHideQuickOrderSettingNormal
            // 
            this.checkBoxShowHideQuickOrderSettingNormal.AutoSize = true;
            this.checkBoxShowHideQuickOrderSettingNormal.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxShowHideQuickOrderSettingNormal.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxShowHideQuickOrderSettingNormal.ForeColor = System.Drawing.Color.Black;
            this.checkBoxShowHideQuickOrderSettingNormal.Location = new System.Drawing.Point(23, 15);
            this.checkBoxShowHideQuickOrderSettingNormal.Name = "checkBoxShowHideQuickOrderSettingNormal";
            this.checkBoxShowHideQuickOrderSettingNormal.Size = new System.Drawing.Size(210, 17);
            this.checkBoxShowHideQuickOrderSettingNormal.TabIndex = 9;
            this.checkBoxShowHideQuickOrderSettingNormal.Text = "Show on startup (need transactions)\r\n";
            this.checkBoxShowHideQuickOrderSettingNormal.UseVisualStyleBackColor = false;
            // 
            // customGroupBoxLong
            // 
            this.customGroupBoxLong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customGroupBoxLong.BorderColor = System.Drawing.Color.Black;
            this.customGroupBoxLong.BorderSize = 1;
            this.customGroupBoxLong.Controls.Add(this.checkBoxButton9);
            this.customGroupBoxLong.Controls.Add(this.checkBoxButton8);
            this.customGroupBoxLong.Controls.Add(this.checkBoxButton7);
            this.customGroupBoxLong.Controls.Add(this.checkBoxArea6);
            this.customGroupBoxLong.Controls.Add(this.checkBoxArea5);
            this.customGroupBoxLong.Controls.Add(this.checkBoxArea4);
            this.customGroupBoxLong.Controls.Add(this.checkBoxArea3);
            this.customGroupBoxLong.Controls.Add(this.checkBoxArea2);
            this.customGroupBoxLong.Controls.Add(this.checkBoxArea1);
            this.customGroupBoxLong.ForeColor = System.Drawing.Color.White;
            this.customGroupBoxLong.Location = new System.Drawing.Point(0, 339);
            this.customGroupBoxLong.Name = "customGroupBoxLong";
            this.customGroupBoxLong.Size = new System.Drawing.Size(985, 197);
            this.customGroupBoxLong.TabIndex = 12;
            this.customGroupBoxLong.Text = "LongTypeQuickOrder(Flat spread)";
            this.customGroupBoxLong.TextColor = System.Drawing.Color.Black;
            // 
            // checkBoxButton9
            // 
            this.checkBoxButton9.AutoSize = true;
            this.checkBoxButton9.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxButton9.ForeColor = System.Drawing.Color.Black;
            this.checkBoxButton9.Location = new System.Drawing.Point(37, 175);
            this.checkBoxButton9.Name = "checkBoxButton9";
            this.checkBoxButton9.Size = new System.Drawing.Size(111, 17);
            this.checkBoxButton9.TabIndex = 27;
            this.checkBoxButton9.Text = "checkBoxButton9";
            this.checkBoxButton9.UseVisualStyleBackColor = true;
            // 
            // checkBoxButton8
            // 
            this.checkBoxButton8.AutoSize = true;
            this.checkBoxButton8.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxButton8.ForeColor = System.Drawing.Color.Black;
            this.checkBoxButton8.Location = new System.Drawing.Point(37, 155);
            this.checkBoxButton8.Name = "checkBoxButton8";
            this.checkBoxButton8.Size = new System.Drawing.Size(111, 17);
            this.checkBoxButton8.TabIndex = 26;
            this.checkBoxButton8.Text = "checkBoxButton8";
            this.checkBoxButton8.UseVisualStyleBackColor = true;
            // 
            // checkBoxButton7
            // 
            this.checkBoxButton7.AutoSize = true;
            this.checkBoxButton7.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxButton7.ForeColor = System.Drawing.Color.Black;
            this.checkBoxButton7.Location = new System.Drawing.Point(37, 135);
            this.checkBoxButton7.Name = "checkBoxButton7";
            this.checkBoxButton7.Size = new System.Drawing.Size(111, 17);
            this.checkBoxButton7.TabIndex = 25;
            this.checkBoxButton7.Text = "checkBoxButton7";
            this.checkBoxButton7.UseVisualStyleBackColor = true;
            // 
            // checkBoxArea6
            // 
            this.checkBoxArea6.AutoSize = true;
            this.checkBoxArea6.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea6.ForeColor = System.Drawing.Color.Black;
            this.checkBoxArea6.Location = new System.Drawing.Point(23, 115);
            this.checkBoxArea6.Name = "checkBoxArea6";
            this.checkBoxArea6.Size = new System.Drawing.Size(57, 17);
            this.checkBoxArea6.TabIndex = 12;
            this.checkBoxArea6.Text = "PANEL";
            this.checkBoxArea6.UseVisualStyleBackColor = true;
            this.checkBoxArea6.CheckedChanged += new System.EventHandler(this.checkBoxArea_CheckedChanged);
            //
            // checkBoxArea5
            // 
            this.checkBoxArea5.AutoSize = true;
            this.checkBoxArea5.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea5.ForeColor = System.Drawing.Color.Black;
            this.checkBoxArea5.Location = new System.Drawing.Point(23, 95);
            this.checkBoxArea5.Name = "checkBoxArea5";
            this.checkBoxArea5.Size = new System.Drawing.Size(57, 17);
            this.checkBoxArea5.TabIndex = 11;
            this.checkBoxArea5.Text = "PANEL";
            this.checkBoxArea5.UseVisualStyleBackColor = true;
            this.checkBoxArea5.CheckedChanged += new System.EventHandler(this.checkBoxArea_CheckedChanged);
            // 
            // checkBoxArea4
            // 
            this.checkBoxArea4.AutoSize = true;
            this.checkBoxArea4.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea4.ForeColor = System.Drawing.Color.Black;
            this.checkBoxArea4.Location = new System.Drawing.Point(23, 75);
            this.checkBoxArea4.Name = "checkBoxArea4";
            this.checkBoxArea4.Size = new System.Drawing.Size(57, 17);
            this.checkBoxArea4.TabIndex = 10;
            this.checkBoxArea4.Text = "PANEL";
            this.checkBoxArea4.UseVisualStyleBackColor = true;
            this.checkBoxArea4.CheckedChanged += new System.EventHandler(this.checkBoxArea_CheckedChanged);
            // 
            // checkBoxArea3
            // 
            this.checkBoxArea3.AutoSize = true;
            this.checkBoxArea3.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea3.ForeColor = System.Drawing.Color.Black;
            this.checkBoxArea3.Location = new System.Drawing.Point(23, 55);
            this.checkBoxArea3.Name = "checkBoxArea3";
            this.checkBoxArea3.Size = new System.Drawing.Size(57, 17);
            this.checkBoxArea3.TabIndex = 9;
            this.checkBoxArea3.Text = "PANEL";
            this.checkBoxArea3.UseVisualStyleBackColor = true;
            this.checkBoxArea3.CheckedChanged += new System.EventHandler(this.checkBoxArea_CheckedChanged);
            // 
            // checkBoxArea2
            // 
            this.checkBoxArea2.AutoSize = true;
            this.checkBoxArea2.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea2.ForeColor = System.Drawing.Color.Black;
            this.checkBoxArea2.Location = new System.Drawing.Point(23, 35);
            this.checkBoxArea2.Name = "checkBoxArea2";
            this.checkBoxArea2.Size = new System.Drawing.Size(57, 17);
            this.checkBoxArea2.TabIndex = 8;
            this.checkBoxArea2.Text = "PANEL";
            this.checkBoxArea2.UseVisualStyleBackColor = true;
            this.checkBoxArea2.CheckedChanged += new System.EventHandler(this.checkBoxArea_CheckedChanged);
            // 
            // checkBoxArea1
            // 
            this.checkBoxArea1.AutoSize = true;
            this.checkBoxArea1.DisableForeColor = System.Drawing.Color.Empty;
            this.checkBoxArea1.ForeColor = System.Drawing.Color.Black;
            this.checkBoxArea1.Location = new System.Drawing.Point(23, 15);
            this.checkBoxArea1.Name = "checkBoxArea1";
            this.checkBoxArea1.Size = new System.Drawing.Size(57, 17);
            this.checkBoxArea1.TabIndex = 7;
            this.checkBoxArea1.Text = "PANEL";
            this.checkBoxArea1.UseVisualStyleBackColor = true;
            this.checkBoxArea1.CheckedChanged += new System.EventHandler(this.checkBoxArea_CheckedChanged);
            // 
            // pnRateMethod
            // 
            this.pnRateMethod.Controls.Add(this.rdRateMethod_Icon);
            this.pnRateMethod.Controls.Add(this.rdRateMethod_Background);
            this.pnRateMethod.Controls.Add(this.lblRateMethod);
            this.pnRateMethod.Location = new System.Drawing.Point(190, 64);
            this.pnRateMethod.Name = "pnRateMethod";
            this.pnRateMethod.Size = new System.Drawing.Size(338, 17);
            this.pnRateMethod.TabIndex = 30;
            // 
            // rdRateMethod_Icon
            // 
            this.rdRateMethod_Icon.AutoSize = true;
            this.rdRateMethod_Icon.ForeColor = System.Drawing.Color.Black;
            this.rdRateMethod_Icon.Location = new System.Drawing.Point(255, 0);
            this.rdRateMethod_Icon.Name = "rdRateMethod_Icon";
            this.rdRateMethod_Icon.Size = new System.Drawing.Size(72, 17);
            this.rdRateMethod_Icon.TabIndex = 33;
            this.rdRateMethod_Icon.Text = "Streaming";
            this.rdRateMethod_Icon.UseVisualStyleBackColor = true;
            // 
            // rdRateMethod_Background
            // 
            this.rdRateMethod_Background.AutoSize = true;
            this.rdRateMethod_Background.Checked = true;
            this.rdRateMethod_Background.ForeColor = System.Drawing.Color.Black;
            this.rdRateMethod_Background.Location = new System.Drawing.Point(150, 0);
            this.rdRateMethod_Background.Name = "rdRateMethod_Background";
            this.rdRateMethod_Background.Size = new System.Drawing.Size(58, 17);
            this.rdRateMethod_Background.TabIndex = 32;
            this.rdRateMethod_Background.TabStop = true;
            this.rdRateMethod_Background.Text = "Market";
            this.rdRateMethod_Background.UseVisualStyleBackColor = true;
            // 
            // lblRateMethod
            // 
            this.lblRateMethod.AutoSize = true;
            this.lblRateMethod.ForeColor = System.Drawing.Color.Black;
            this.lblRateMethod.Location = new System.Drawing.Point(4, 2);
            this.lblRateMethod.Name = "lblRateMethod";
            this.lblRateMethod.Size = new System.Drawing.Size(69, 13);
            this.lblRateMethod.TabIndex = 31;
            this.lblRateMethod.Text = "OrderType";
            // 
            // chkKeepSize
            // 
            this.chkKeepSize.AutoSize = true;
            this.chkKeepSize.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.chkKeepSize.ForeColor = System.Drawing.Color.Black;
            this.chkKeepSize.Location = new System.Drawing.Point(23, 104);
            this.chkKeepSize.Name = "chkKeepSize";
            this.chkKeepSize.Size = new System.Drawing.Size(136, 20);
            this.chkKeepSize.TabIndex = 30;
            this.chkKeepSize.Text = "Hide rate time";
            this.chkKeepSize.UseVisualStyleBackColor = true;
            // 
            // QuickOrderSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.customGroupBoxLong);
            this.Controls.Add(this.customGroupBoxQuickOrderMiddle);
            this.Controls.Add(this.customGroupBoxQuickOrderLarge);
            this.Controls.Add(this.groupBoxQuickOrderCommon);
            this.Name = "QuickOrderSetting";
            this.Size = new System.Drawing.Size(992, 573);
            this.groupBoxQuickOrderCommon.ResumeLayout(false);
            this.groupBoxQuickOrderCommon.PerformLayout();
            this.customGroupBoxQuickOrderLarge.ResumeLayout(false);
            this.customGroupBoxQuickOrderLarge.PerformLayout();
            this.customGroupBoxQuickOrderMiddle.ResumeLayout(false);
            this.customGroupBoxQuickOrderMiddle.PerformLayout();
            this.customGroupBoxLong.ResumeLayout(false);
            this.customGroupBoxLong.PerformLayout();
            this.pnRateMethod.ResumeLayout(false);
            this.pnRateMethod.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Container that owns toolTipQuickOrderSetting and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomGroupBox groupBoxQuickOrderCommon;
        private System.Windows.Forms.ToolTip toolTipQuickOrderSetting;
        private CustomGroupBox customGroupBoxQuickOrderLarge;
        private CustomGroupBox customGroupBoxQuickOrderMiddle;
        private CustomGroupBox customGroupBoxLong;
        private System.Windows.Forms.ComboBox comboBoxDefaultQuickOrderSelectedOnToolbar;
        private System.Windows.Forms.Label labelDefaultQuickOrderSelectedOnToolbar;
        private CustomCheckbox checkBoxOrderConfirmScreen;
        private CustomCheckbox checkBoxShowHideQuickOrderSettingLarge;
        private CustomCheckbox checkBoxShowHideQuickOrderSettingNormal;
        private CustomCheckbox checkBoxArea6;
        private CustomCheckbox checkBoxArea5;
        private CustomCheckbox checkBoxArea4;
        private CustomCheckbox checkBoxArea3;
        private CustomCheckbox checkBoxArea2;
        private CustomCheckbox checkBoxArea1;
        /// <summary>
        /// Buttons 1, 4 and 7 are the limit flags for the large, middle and horizontal groups. The
        /// other six form the exclusive top-loss/trail pairs.
        /// </summary>
        private CustomCheckbox checkBoxButton1;
        private CustomCheckbox checkBoxButton3;
        private CustomCheckbox checkBoxButton2;
        private CustomCheckbox checkBoxButton6;
        private CustomCheckbox checkBoxButton5;
        private CustomCheckbox checkBoxButton4;
        private CustomCheckbox checkBoxButton9;
        private CustomCheckbox checkBoxButton8;
        private CustomCheckbox checkBoxButton7;
        /// <summary>
        /// Doten visibility check box. It counts toward VisibledPanelConfig together with the six
        /// area boxes.
        /// </summary>
        private CustomCheckbox checkboxDoten_View;
        private CustomCheckbox checkboxDoten_ViewConfirm;
        /// <summary>
        /// rdStreaming and rdMarket share groupBoxQuickOrderCommon as their parent, so WinForms
        /// keeps exactly one of them selected. The rate method radios sit in pnRateMethod and form
        /// a separate group.
        /// </summary>
        private System.Windows.Forms.RadioButton rdStreaming;
        private System.Windows.Forms.RadioButton rdMarket;
        private System.Windows.Forms.Label lblOrderSubID;
        private System.Windows.Forms.Panel pnRateMethod;
        private System.Windows.Forms.RadioButton rdRateMethod_Icon;
        private System.Windows.Forms.RadioButton rdRateMethod_Background;
        private System.Windows.Forms.Label lblRateMethod;
        /// <summary>
        /// Keep-size flag, passed straight through by Init and GetValue.
        /// </summary>
        private CustomCheckbox chkKeepSize;

    }
}
