/*
 * A settings panel for the default order values: open and close method, three cross-order choices,
 * expiration, and open and close execution condition. ApplyLanguage sets the label texts and then
 * calls Init. Init binds each combo to a DataTable built from the lookup dictionaries in Common,
 * selects the values stored in InitValueSetting, and then applies tooltips and theme colors.
 * GetValue reads the selections back as ints. The three cross-order handlers share the m_Pre* and
 * m_IsFirst* fields to spot a move onto one value, ask for confirmation, and revert on Cancel.
 * ApplyLanguage must run before GetValue, because the combos hold no rows until Init.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.Dialogs;
using System.Globalization;
using DXGlobalSkin = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.ZALNETIX
{
    /// <summary>
    /// Init all value to ZALNETIX
    /// </summary>
    public partial class InitValue : ControlBase
    {
        /// <summary>
        /// Method code that the method combos show. A saved method of
        /// ORDER_METHOD_DEFAULT_WITH_CONDITION is displayed as this value, because neither method
        /// list contains 7.
        /// </summary>
        private const int ORDER_METHOD_DEFAULT = 1;
        /// <summary>
        /// Not a list entry. Init maps it to ORDER_METHOD_DEFAULT, and GetValue produces it again
        /// when method 1 is paired with All_Or_None, Fill_And_Kill or Immediate_Or_Cancel.
        /// </summary>
        private const int ORDER_METHOD_DEFAULT_WITH_CONDITION = 7;
        /// <summary>
        /// The cross-order handlers compare the new selection against these two values to decide
        /// whether to show a confirmation dialog and which value to revert to.
        /// </summary>
        private const int CROSS_ORDER_FIRST = 1;
        private const int CROSS_ORDER_SECOND = 2;
        /// <summary>
        /// Column names of the lists' data tables: the text shown and the value kept.
        /// </summary>
        private const string COMBOBOX_DISPLAY = "Display";
        private const string COMBOBOX_VALUE = "Value";
        /// <summary>
        /// Each combo gets its own table. The names passed as DisplayMember and ValueMember must be
        /// the column names added to that same table, or the binding finds no such column.
        /// </summary>
        private const string COMBOBOX_KOR_DISPLAY = "KorDisplay";
        private const string COMBOBOX_EN_DISPLAY = "EnDisplay";
        private const string COMBOBOX_EN_VALUE = "EnValue";
        private const string COMBOBOX_TH_DISPLAY = "ThDisplay";
        private const string COMBOBOX_TH_VALUE = "ThValue";

        /// <summary>
        /// Set only by ApplyLanguage and used for every resource lookup. It is null until the first
        /// ApplyLanguage call.
        /// </summary>
        private CultureInfo m_CulInfo;
        private ResourceManager rmOrderSetting;
        /// <summary>
        /// Last accepted selections of the three cross-order combos. Each handler compares its
        /// field with the new value to tell whether the selection has just moved onto the guarded
        /// value.
        /// </summary>
        private int m_PreCrossOrder;
        private int m_PreIFCrossOrder;
        private int m_PrePipCrossOrder;
        private bool m_IsEnableToolTip;

        /// <summary>
        /// True until the first ApplyLanguage finishes its Init, so selection changes raised while
        /// the saved settings load do not open confirmation dialogs.
        /// </summary>
        private bool m_IsFirstCrossOrder = true;
        private bool m_IsFirstIFCrossOrder = true;
        private bool m_IsFirstPipCrossOrder = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public InitValue()
        {
            // Creates the combos and wires the three SelectedIndexChanged handlers. The combos
            // stay empty until Init runs.
            InitializeComponent();
            // Label texts and dialog texts are read from this resource set. SetToolTips uses a
            // separate tooltip resource set.
            rmOrderSetting = new ResourceManager(typeof(Languages.OrderSetting));
        }

        #region Init

        /// <summary>
        /// Rebuilds every list, then selects the stored values. Data must be bound first, because
        /// SelectedValue can only match rows that already exist.
        /// </summary>
        private void Init()
        {
            SetDataForControls();
            InitValueSetting setting = InitValueSetting.Instance();
            if (setting.OpenMethod == ORDER_METHOD_DEFAULT_WITH_CONDITION)
            {
                // Stored method 7 becomes 1 here. For example, a saved OpenMethod of 7 with
                // OpenExeCondition Fill_And_Kill shows method 1, and GetValue returns 7 again for
                // that pair.
                cbbOpenMethod.SelectedValue = ORDER_METHOD_DEFAULT.ToString();
            }
            else
            {
                cbbOpenMethod.SelectedValue = setting.OpenMethod.ToString();
            }

            if (setting.CloseMethod == ORDER_METHOD_DEFAULT_WITH_CONDITION)
            {
                cbbCloseMethod.SelectedValue = ORDER_METHOD_DEFAULT.ToString();
            }
            else
            {
                cbbCloseMethod.SelectedValue = setting.CloseMethod.ToString();
            }
            // Assigning SelectedValue raises SelectedIndexChanged. On the first load
            // m_IsFirstCrossOrder is still true, so the handler only records the value in
            // m_PreCrossOrder.
            cbbCrossOrder.SelectedValue = setting.CrossOrder.ToString();
            // The previous value is seeded before the combo changes, so the handler compares
            // against the stored setting rather than the first row that binding selected.
            m_PreIFCrossOrder = setting.IFCrossOrder;
            cbbIFCrossOrder.SelectedValue = setting.IFCrossOrder.ToString();
            // Seeded for the same reason as m_PreIFCrossOrder above.
            m_PrePipCrossOrder = setting.PipCrossOrder;
            cbbPipCrossOrder.SelectedValue = setting.PipCrossOrder.ToString();
            // Values are set as strings, because the bound value columns hold strings.
            cbbExpiration.SelectedValue = setting.Exparition.ToString();
            cbbOpenExeCondition.SelectedValue = setting.OpenExeCondition.ToString();
            cbbCloseExeCondition.SelectedValue = setting.CloseExeCondition.ToString();
            // Runs after the selections because it reads m_CulInfo, which ApplyLanguage has
            // already set.
            SetToolTips();
            SetThemes();
        }

        private void SetDataForControls()
        {
            InitDataForCombobox();
        }

        private void InitDataForCombobox()
        {
            // Every list is rebuilt on each Init, so a repeated ApplyLanguage replaces the old
            // tables.
            InitDataForCbbCrossOrder();
            InitDataForCbbIFCrossOrder();
            InitDataForCbbPipCrossOrder();
            InitdataForOpenMethod();
            InitdataForCloseMethod();
            InitDataForCbbExpiration();
            InitDataForCbbOpenExeCondition();
            InitDataForCbbCloseExeCondition();
        }

        private void InitdataForOpenMethod()
        {
            // Only these five codes can be picked for opening. Each one must be a key in
            // Common.dicOrderMethod, because its display text is read from that map.
            int[] arrayOpenMethod = new int[5] { 1, 2, 3, 4, 5 };
            System.Data.DataTable dt = new System.Data.DataTable();
            // Columns added by name alone are string columns, so each int value is stored as its
            // text, for example 3 becomes "3". This is why callers compare and assign
            // SelectedValue as strings and parse it back with int.Parse.
            dt.Columns.Add(COMBOBOX_DISPLAY);
            dt.Columns.Add(COMBOBOX_VALUE);
            System.Data.DataRow row = null;
            for (int i = 0; i < arrayOpenMethod.Length; i++)
            {
                row = dt.NewRow();
                row[COMBOBOX_VALUE] = arrayOpenMethod[i];
                row[COMBOBOX_DISPLAY] = Common.dicOrderMethod[arrayOpenMethod[i]];
                dt.Rows.Add(row);
            }
            cbbOpenMethod.DisplayMember = COMBOBOX_DISPLAY;
            cbbOpenMethod.ValueMember = COMBOBOX_VALUE;
            // The members are set before DataSource so the new binding uses these columns.
            // Assigning DataSource selects the first row.
            cbbOpenMethod.DataSource = dt;
        }

        private void InitdataForCloseMethod()
        {
            // The close list offers a smaller set, 1, 2 and 5, with texts taken from the same
            // method map.
            int[] arrayOpenMethod = new int[3] { 1, 2, 5 };
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(COMBOBOX_KOR_DISPLAY);
            dt.Columns.Add(COMBOBOX_VALUE);
            System.Data.DataRow row = null;
            for (int i = 0; i < arrayOpenMethod.Length; i++)
            {
                row = dt.NewRow();
                row[COMBOBOX_VALUE] = arrayOpenMethod[i];
                row[COMBOBOX_KOR_DISPLAY] = Common.dicOrderMethod[arrayOpenMethod[i]];
                dt.Rows.Add(row);
            }
            cbbCloseMethod.DisplayMember = COMBOBOX_KOR_DISPLAY;
            cbbCloseMethod.ValueMember = COMBOBOX_VALUE;
            cbbCloseMethod.DataSource = dt;
        }

        /// <summary>
        /// Builds the cross-order list from every key of Common.dicCrossOrder, in the map's
        /// enumeration order.
        /// </summary>
        private void InitDataForCbbCrossOrder()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(COMBOBOX_DISPLAY);
            dt.Columns.Add(COMBOBOX_VALUE);
            System.Data.DataRow row = null;
            // The key is the stored value and the mapped text is what the combo shows.
            foreach (int key in Common.dicCrossOrder.Keys)
            {
                row = dt.NewRow();
                row[COMBOBOX_VALUE] = key;
                row[COMBOBOX_DISPLAY] = Common.dicCrossOrder[key];
                dt.Rows.Add(row);
            }
            cbbCrossOrder.DisplayMember = COMBOBOX_DISPLAY;
            cbbCrossOrder.ValueMember = COMBOBOX_VALUE;
            // Binding selects the first row and raises cbbCrossOrder_SelectedIndexChanged. On the
            // first load the handler only records that row as the previous value.
            cbbCrossOrder.DataSource = dt;
        }
        /// <summary>
        /// Uses the same keys and texts as the cross-order list, in its own table with its own
        /// column names.
        /// </summary>
        private void InitDataForCbbIFCrossOrder()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(COMBOBOX_EN_DISPLAY);
            dt.Columns.Add(COMBOBOX_EN_VALUE);
            System.Data.DataRow row = null;
            foreach (int key in Common.dicCrossOrder.Keys)
            {
                row = dt.NewRow();
                row[COMBOBOX_EN_VALUE] = key;
                row[COMBOBOX_EN_DISPLAY] = Common.dicCrossOrder[key];
                dt.Rows.Add(row);
            }
            cbbIFCrossOrder.DisplayMember = COMBOBOX_EN_DISPLAY;
            cbbIFCrossOrder.ValueMember = COMBOBOX_EN_VALUE;
            cbbIFCrossOrder.DataSource = dt;
        }
        /// <summary>
        /// Uses the same keys and texts as the cross-order list, in a third table.
        /// </summary>
        private void InitDataForCbbPipCrossOrder()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(COMBOBOX_TH_DISPLAY);
            dt.Columns.Add(COMBOBOX_TH_VALUE);
            System.Data.DataRow row = null;
            foreach (int key in Common.dicCrossOrder.Keys)
            {
                row = dt.NewRow();
                row[COMBOBOX_TH_VALUE] = key;
                row[COMBOBOX_TH_DISPLAY] = Common.dicCrossOrder[key];
                dt.Rows.Add(row);
            }
            cbbPipCrossOrder.DisplayMember = COMBOBOX_TH_DISPLAY;
            cbbPipCrossOrder.ValueMember = COMBOBOX_TH_VALUE;
            cbbPipCrossOrder.DataSource = dt;
        }

        private void InitDataForCbbOpenExeCondition()
        {
            // These eight order types are offered for the open condition. Each must be a key in
            // Common.dicOrderType.
            int[] arrCondition = new int[8] { (int)EOrderType.Open, (int)EOrderType.Aggressive, (int)EOrderType.Passive, (int)EOrderType.Market, (int)EOrderType.Market_Levle_5, (int)EOrderType.All_Or_None, (int)EOrderType.Fill_And_Kill, (int)EOrderType.Immediate_Or_Cancel };
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(COMBOBOX_DISPLAY);
            dt.Columns.Add(COMBOBOX_VALUE);
            System.Data.DataRow row = null;
            for (int i = 0; i < arrCondition.Length; i++)
            {
                row = dt.NewRow();
                row[COMBOBOX_VALUE] = arrCondition[i];
                row[COMBOBOX_DISPLAY] = Common.dicOrderType[arrCondition[i]];
                dt.Rows.Add(row);
            }
            cbbOpenExeCondition.DisplayMember = COMBOBOX_DISPLAY;
            cbbOpenExeCondition.ValueMember = COMBOBOX_VALUE;
            cbbOpenExeCondition.DataSource = dt;
        }

        private void InitDataForCbbCloseExeCondition()
        {
            // Builds the same eight types as the open condition list, in its own table.
            int[] arrCondition = new int[8] { (int)EOrderType.Open, (int)EOrderType.Aggressive, (int)EOrderType.Passive, (int)EOrderType.Market, (int)EOrderType.Market_Levle_5, (int)EOrderType.All_Or_None, (int)EOrderType.Fill_And_Kill, (int)EOrderType.Immediate_Or_Cancel };
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(COMBOBOX_KOR_DISPLAY);
            dt.Columns.Add(COMBOBOX_VALUE);
            System.Data.DataRow row = null;
            for (int i = 0; i < arrCondition.Length; i++)
            {
                row = dt.NewRow();
                row[COMBOBOX_VALUE] = arrCondition[i];
                row[COMBOBOX_KOR_DISPLAY] = Common.dicOrderType[arrCondition[i]];
                dt.Rows.Add(row);
            }
            cbbCloseExeCondition.DisplayMember = COMBOBOX_KOR_DISPLAY;
            cbbCloseExeCondition.ValueMember = COMBOBOX_VALUE;
            cbbCloseExeCondition.DataSource = dt;
        }

        private void InitDataForCbbExpiration()
        {
            // Rows appear in this array's order, not sorted. Each code must be a key in
            // Common.dicExpiration.
            int[] arrExpiration = new int[4] { 3, 1, 8, 6 };
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(COMBOBOX_DISPLAY);
            dt.Columns.Add(COMBOBOX_VALUE);
            System.Data.DataRow row = null;
            for (int i = 0; i < arrExpiration.Length; i++)
            {
                row = dt.NewRow();
                row[COMBOBOX_VALUE] = arrExpiration[i];
                row[COMBOBOX_DISPLAY] = Common.dicExpiration[arrExpiration[i]];
                dt.Rows.Add(row);
            }
            cbbExpiration.DisplayMember = COMBOBOX_DISPLAY;
            cbbExpiration.ValueMember = COMBOBOX_VALUE;
            cbbExpiration.DataSource = dt;
        }

        private void SetThemes()
        {
            // Overrides the colors and fonts fixed in the designer with the current ThemeManager
            // values. It runs on every Init.
            this.BackColor = DXGlobalSkin.Instance().Color_JJM_ConditionBack;

            //gb Border
            gbInitValue.BorderColor = DXGlobalSkin.Instance().Color_JJM_ConditionBorder;
            //gb Color
            gbInitValue.TextColor = DXGlobalSkin.Instance().Color_JJM_ControlText;
            //lbl Color
            lblCloseExeCondition.ForeColor = DXGlobalSkin.Instance().Color_JJM_ControlText;
            lblOpenExeCondition.ForeColor = DXGlobalSkin.Instance().Color_JJM_ControlText;
            lblExpiration.ForeColor = DXGlobalSkin.Instance().Color_JJM_ControlText;
            lblCrossOrder.ForeColor = DXGlobalSkin.Instance().Color_JJM_ControlText;
            lblIFCrossOrder.ForeColor = DXGlobalSkin.Instance().Color_JJM_ControlText;
            lblOpenMethod.ForeColor = DXGlobalSkin.Instance().Color_JJM_ControlText;
            lblCloseMethod.ForeColor = DXGlobalSkin.Instance().Color_JJM_ControlText;
            lblPipCrossOrder.ForeColor = DXGlobalSkin.Instance().Color_JJM_ControlText;
            //Font
            gbInitValue.Font = DXGlobalSkin.Instance().ControlFont;
            lblCloseExeCondition.Font = DXGlobalSkin.Instance().ControlFont;
            lblExpiration.Font = DXGlobalSkin.Instance().ControlFont;
            lblOpenExeCondition.Font = DXGlobalSkin.Instance().ControlFont;
            lblCrossOrder.Font = DXGlobalSkin.Instance().ControlFont;
            lblIFCrossOrder.Font = DXGlobalSkin.Instance().ControlFont;
            lblPipCrossOrder.Font = DXGlobalSkin.Instance().ControlFont;
            lblOpenMethod.Font = DXGlobalSkin.Instance().ControlFont;
            lblCloseMethod.Font = DXGlobalSkin.Instance().ControlFont;
            cbbCloseExeCondition.Font = DXGlobalSkin.Instance().ControlFont;
            cbbCrossOrder.Font = DXGlobalSkin.Instance().ControlFont;
            cbbIFCrossOrder.Font = DXGlobalSkin.Instance().ControlFont;
            cbbExpiration.Font = DXGlobalSkin.Instance().ControlFont;
            cbbOpenExeCondition.Font = DXGlobalSkin.Instance().ControlFont;
            cbbPipCrossOrder.Font = DXGlobalSkin.Instance().ControlFont;
        }

        private void SetToolTips()
        {
            // This local manager hides the field and reads the tooltip resource set. Its keys
            // match the label keys used in ApplyLanguage.
            ResourceManager rmOrderSetting = new ResourceManager(typeof(Languages.OrderToolTip));
            // Tooltips are attached to the combos, not to their labels.
            tooltipInitData.SetToolTip(cbbOpenMethod, rmOrderSetting.GetString("lblOpenMethod", m_CulInfo));
            tooltipInitData.SetToolTip(cbbCloseMethod, rmOrderSetting.GetString("lblCloseMethod", m_CulInfo));
            tooltipInitData.SetToolTip(cbbCrossOrder, rmOrderSetting.GetString("lblCrossOrder", m_CulInfo));
            tooltipInitData.SetToolTip(cbbIFCrossOrder, rmOrderSetting.GetString("lblIFCrossOrder", m_CulInfo));
            tooltipInitData.SetToolTip(cbbPipCrossOrder, rmOrderSetting.GetString("lblPipCrossOrder", m_CulInfo));
            tooltipInitData.SetToolTip(cbbExpiration, rmOrderSetting.GetString("lblExpiration", m_CulInfo));
            tooltipInitData.SetToolTip(cbbOpenExeCondition, rmOrderSetting.GetString("lblOpenExeCondition", m_CulInfo));
            tooltipInitData.SetToolTip(cbbCloseExeCondition, rmOrderSetting.GetString("lblCloseExeCondition", m_CulInfo));
        }

        #endregion

        #region ToolTip
        /// <summary>
        /// Turns the shared ToolTip on or off, which covers every combo at once. The flag is only
        /// stored.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            m_IsEnableToolTip = enable;
            if (enable) tooltipInitData.Active = true;
            else tooltipInitData.Active = false;
        }
        #endregion

        #region Language

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            // Stored before the label lookups and before Init, because those lookups and the
            // tooltips all read m_CulInfo.
            m_CulInfo = info;
            gbInitValue.Text = rmOrderSetting.GetString("gbInitValue", m_CulInfo);
            lblOpenMethod.Text = rmOrderSetting.GetString("lblOpenMethod", m_CulInfo);
            lblCloseMethod.Text = rmOrderSetting.GetString("lblCloseMethod", m_CulInfo);
            lblCrossOrder.Text = rmOrderSetting.GetString("lblCrossOrder", m_CulInfo);
            lblIFCrossOrder.Text = rmOrderSetting.GetString("lblIFCrossOrder", m_CulInfo);
            lblPipCrossOrder.Text = rmOrderSetting.GetString("lblPipCrossOrder", m_CulInfo);
            lblExpiration.Text = rmOrderSetting.GetString("lblExpiration", m_CulInfo);
            lblOpenExeCondition.Text = rmOrderSetting.GetString("lblOpenExeCondition", m_CulInfo);
            lblCloseExeCondition.Text = rmOrderSetting.GetString("lblCloseExeCondition", m_CulInfo);
            // Init runs while the first-load flags are still true on the first call, so the
            // selection changes it causes only update the m_Pre* fields.
            Init();
            // Cleared after Init. From here on, user changes in the three cross-order combos can
            // open confirmation dialogs. On later ApplyLanguage calls the flags are already false
            // while Init runs.
            m_IsFirstIFCrossOrder = false;
            m_IsFirstCrossOrder = false;
            m_IsFirstPipCrossOrder = false;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Set Size
        /// </summary>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public void setSize(int width, int height)
        {
            Width = width;
            Height = height;
            // The group box is kept 5 pixels narrower than the control. For example, setSize(500,
            // 300) gives a box 495 pixels wide.
            gbInitValue.Width = this.Width - 5;
        }

        /// <summary>
        /// Returns the current selections as ints. Every combo must have a selected item, since
        /// SelectedValue.ToString() is called on each one.
        /// </summary>
        public void GetValue(out int openMethod, out int closeMethod, out int crossOrder, out int ifCrossOrder,
            out int exparition,
            out int openExeCondition, out int closeExeCondition,out int pipCrossOrder)
        {
            // The values come back as strings from the string value columns, so they are parsed
            // back to int.
            openMethod = int.Parse(cbbOpenMethod.SelectedValue.ToString());
            closeMethod = int.Parse(cbbCloseMethod.SelectedValue.ToString());
            crossOrder = int.Parse(cbbCrossOrder.SelectedValue.ToString());
            ifCrossOrder = int.Parse(cbbIFCrossOrder.SelectedValue.ToString());
            exparition = int.Parse(cbbExpiration.SelectedValue.ToString());
            openExeCondition = int.Parse(cbbOpenExeCondition.SelectedValue.ToString());
            closeExeCondition = int.Parse(cbbCloseExeCondition.SelectedValue.ToString());
            pipCrossOrder = int.Parse(cbbPipCrossOrder.SelectedValue.ToString());
            // Reverses Init's mapping. Open method 1 with condition All_Or_None, Fill_And_Kill or
            // Immediate_Or_Cancel is returned as 7, and any other pair is returned unchanged.
            if(openMethod == ORDER_METHOD_DEFAULT)
            {
                switch (openExeCondition)
                {
                    case (int)EOrderType.All_Or_None: 
                    case ((int)EOrderType.Fill_And_Kill):
                    case ((int)EOrderType.Immediate_Or_Cancel):
                        openMethod = ORDER_METHOD_DEFAULT_WITH_CONDITION;
                        break;
                    default:
                        break;
                }
            }
            // The same folding is applied to the close method and close condition.
            if (closeMethod == ORDER_METHOD_DEFAULT)
            {
                switch (closeExeCondition)
                {
                    case (int)EOrderType.All_Or_None:
                    case ((int)EOrderType.Fill_And_Kill):
                    case ((int)EOrderType.Immediate_Or_Cancel):
                        closeMethod = ORDER_METHOD_DEFAULT_WITH_CONDITION;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region ControlEvents
        /// <summary>
        /// Asks for confirmation when the selection moves onto the other cross-order value and
        /// reverts it when the dialog returns Cancel. m_PreCrossOrder is updated at the end either
        /// way.
        /// </summary>
        private void cbbCrossOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During the first load, the handler only records the value and returns.
            if (m_IsFirstCrossOrder)
            {
                m_PreCrossOrder = int.Parse(cbbCrossOrder.SelectedValue.ToString());
                return;
            }
            else
            {
                // Only a move onto 1 from a different previous value opens this dialog.
                // Reselecting 1 when the previous value is already 1 does not.
                if (!m_IsFirstCrossOrder && m_PreCrossOrder != CROSS_ORDER_FIRST && int.Parse(cbbCrossOrder.SelectedValue.ToString()) == CROSS_ORDER_FIRST)
                {
                    HRSFX031003 dialog = new HRSFX031003();
                    dialog.TextButtonOK = rmOrderSetting.GetString("NO", m_CulInfo);
                    // In this dialog the Cancel button carries the "YES" text and the OK button
                    // carries "NO".
                    dialog.TextButtonCancel = rmOrderSetting.GetString("YES", m_CulInfo);
                    dialog.TextContent = string.Format(rmOrderSetting.GetString("GuideSpecifyScreen", m_CulInfo), Environment.NewLine);
                    dialog.Text = rmOrderSetting.GetString("XQScript", m_CulInfo);
                    dialog.ShowDialog(this);
                    // Setting SelectedValue below re-enters this handler. For example, with
                    // previous 2 and new 1, Cancel sets 2; the re-entry sees previous 2 and value
                    // 2, so it shows no dialog and records 2.
                    if (dialog.DialogResult == DialogResult.Cancel)
                    {
                        cbbCrossOrder.SelectedValue = CROSS_ORDER_SECOND.ToString();
                    }
                    dialog.Dispose();
                }
                else if (!m_IsFirstCrossOrder && m_PreCrossOrder != CROSS_ORDER_SECOND && int.Parse(cbbCrossOrder.SelectedValue.ToString()) == CROSS_ORDER_SECOND)
                {
                    // Mirror of the branch above for a move onto 2. A Cancel result reverts the
                    // selection to 1.
                    HRSFX031003 dialog = new HRSFX031003();
                    dialog.TextButtonOK = rmOrderSetting.GetString("NO", m_CulInfo);
                    dialog.TextButtonCancel = rmOrderSetting.GetString("YES", m_CulInfo);
                    dialog.TextContent = string.Format(rmOrderSetting.GetString("GuideSpecifyScreen2", m_CulInfo), Environment.NewLine);
                    dialog.Text = rmOrderSetting.GetString("XQScript2", m_CulInfo);
                    dialog.ShowDialog(this);
                    if (dialog.DialogResult == DialogResult.Cancel)
                    {
                        cbbCrossOrder.SelectedValue = CROSS_ORDER_FIRST.ToString();
                    }
                    dialog.Dispose();
                }
            }
            // Reached after either dialog or none. It records whatever value is selected now,
            // including a reverted one.
            m_PreCrossOrder = int.Parse(cbbCrossOrder.SelectedValue.ToString());
        }
        /// <summary>
        /// Same pattern for the second cross-order combo, but it guards a move onto 2, and its
        /// dialog puts "YES" on the OK button.
        /// </summary>
        private void cbbIFCrossOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_IsFirstIFCrossOrder && cbbIFCrossOrder.SelectedValue == null)
            {
                m_PreIFCrossOrder = int.Parse(cbbIFCrossOrder.SelectedValue.ToString());
                return;
            }
            else
            {
                // While the first-load flag is true this test fails, and the handler falls through
                // to record the value.
                if (!m_IsFirstIFCrossOrder && m_PreIFCrossOrder != CROSS_ORDER_SECOND && int.Parse(cbbIFCrossOrder.SelectedValue.ToString()) == CROSS_ORDER_SECOND)
                {
                    HRSFX031003 dialog = new HRSFX031003();
                    dialog.TextButtonOK = rmOrderSetting.GetString("YES",m_CulInfo);
                    dialog.TextButtonCancel = rmOrderSetting.GetString("NO", m_CulInfo);
                    dialog.TextContent = string.Format(rmOrderSetting.GetString("GuideSpecifyScreen3", m_CulInfo), Environment.NewLine);
                    dialog.Text = rmOrderSetting.GetString("XQScript3", m_CulInfo);
                    dialog.ShowDialog(this);
                    // Cancel reverts to 1. The re-entered call sees a value other than 2 and just
                    // records 1.
                    if (dialog.DialogResult == DialogResult.Cancel)
                    {
                        cbbIFCrossOrder.SelectedValue = CROSS_ORDER_FIRST.ToString();
                    }
                    else if(dialog.DialogResult == DialogResult.OK)
                    {
                        // OK accepts the change and records it here, because the return below
                        // skips the final assignment.
                        m_PreIFCrossOrder = int.Parse(cbbIFCrossOrder.SelectedValue.ToString());
                    }
                    dialog.Dispose();
                    // Returning here keeps the outer call from overwriting the value that the
                    // Cancel path already recorded during re-entry.
                    return;
                }
            }
            // Records the selection when no dialog was shown.
            m_PreIFCrossOrder = int.Parse(cbbIFCrossOrder.SelectedValue.ToString());
        }
        /// <summary>
        /// Same pattern for the third cross-order combo, guarding a move onto 1 and reverting to 2
        /// on Cancel.
        /// </summary>
        private void cbbPipCrossOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_IsFirstPipCrossOrder && cbbPipCrossOrder.SelectedValue == null)
            {
                m_PrePipCrossOrder = int.Parse(cbbPipCrossOrder.SelectedValue.ToString());
                return;
            }
            else
            {
                // A move onto 1 from a different accepted value opens the confirmation dialog.
                if (!m_IsFirstPipCrossOrder && m_PrePipCrossOrder != CROSS_ORDER_FIRST && int.Parse(cbbPipCrossOrder.SelectedValue.ToString()) == CROSS_ORDER_FIRST)
                {
                    HRSFX031003 dialog = new HRSFX031003();
                    dialog.TextButtonOK = rmOrderSetting.GetString("YES", m_CulInfo);
                    dialog.TextButtonCancel = rmOrderSetting.GetString("NO", m_CulInfo);
                    dialog.TextContent = string.Format(rmOrderSetting.GetString("GuideSpecifyScreen4", m_CulInfo), Environment.NewLine);
                    dialog.Text = rmOrderSetting.GetString("XQScript4", m_CulInfo);
                    dialog.ShowDialog(this);
                    // Setting 2 re-enters this handler. With value 2 the guard fails, so the
                    // re-entered call records 2.
                    if (dialog.DialogResult == DialogResult.Cancel)
                    {
                        cbbPipCrossOrder.SelectedValue = CROSS_ORDER_SECOND.ToString();
                    }
                    else if (dialog.DialogResult == DialogResult.OK)
                    {
                        m_PrePipCrossOrder = int.Parse(cbbPipCrossOrder.SelectedValue.ToString());
                    }
                    dialog.Dispose();
                    // Skips the final assignment, for the same reason as in the handler above.
                    return;
                }
            }
            // Records the selection when no dialog was shown, including every change made while
            // the first-load flag is true.
            m_PrePipCrossOrder = int.Parse(cbbPipCrossOrder.SelectedValue.ToString());
        }
        #endregion
    }
}
