/*
 * Shows the order and operation settings in one group box and lets the user edit them.
 * ApplyLanguage stores the culture and runs Init. Init fills every combo box with its options,
 * then selects the values held by OperationSetting and the application setting, and then applies
 * tooltips, theme colours and localized texts. When the user switches some options to their
 * enabling value, a confirmation dialog opens, and cancelling it puts the old value back.
 * Per-combo fields remember the previous selection so the handlers can spot that switch. Callers
 * read the chosen values back as integers and enums through GetValue.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Languages;
using OrderSetting = Penguin.Languages.OrderSetting;
using OrderData = Penguin.Languages.OrderData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.Dialogs;
using static Penguin.AppCode.Common;
using Penguin.Controls.Components;
using Theme = Penguin.AppCode.ThemeManager;
using SYLENEX031003 = Penguin.Dialogs.HRSFX031003;

namespace Penguin.Controls.ZALNETIX
{
    public partial class Operation : ControlBase
    {
        /// <summary>
        /// Culture used for every resource lookup in this control. It stays null until
        /// ApplyLanguage sets it, and ResourceManager.GetString then falls back to the current UI
        /// culture.
        /// </summary>
        private CultureInfo m_CulInfo;

        /// <summary>
        /// Created in the constructor. It supplies the group title, the label texts, the button
        /// text and every confirmation dialog text.
        /// </summary>
        private ResourceManager rmOrderSetting;
        /// <summary>
        /// Records the last value passed to Tooltip. Only that method writes it.
        /// </summary>
        private bool m_IsEnableToolTip = false;

        /// <summary>
        /// The handler for cbbOneClickClose is attached in InitializeComponent, so it can already
        /// fire while InitDataForCbbOneClickClose binds the list. This flag lets that first event
        /// only record a starting value instead of opening the confirmation dialog.
        /// </summary>
        private bool m_IsFirstOneClickClose = true;
        /// <summary>
        /// Previous one-click-close value. The handler opens a dialog only when the value moves
        /// from something other than 1 to 1.
        /// </summary>
        private int m_PreOnClickClose = 0;

        /// <summary>
        /// Works like m_IsFirstOneClickClose, but for cbbOneClickOpen, whose handler is also
        /// attached in InitializeComponent.
        /// </summary>
        private bool _isFirstOneClickOpen = true;
        /// <summary>
        /// Previous one-click-open value, compared against the new one to detect a switch to 1.
        /// </summary>
        private int _preOnClickOpen = 0;

        /// <summary>
        /// Previous position-lock value. It starts at 0, and only
        /// cbbPositionLockStatus_SelectedIndexChanged updates it.
        /// </summary>
        private int m_PositionLockStatus;

        /// <summary>
        /// Previous accept-spread value, updated only by cbbAcceptSpread_SelectedIndexChanged.
        /// </summary>
        private int m_AcceptSpread;

        /// <summary>
        /// Previous link-setting value (1, 2 or 3). Init overwrites it with the stored setting, and
        /// the link handler uses it both to choose a dialog and as the value to restore on Cancel.
        /// </summary>
        private int m_LinkSetting = 1;

        /// <summary>
        /// Previous bid/ask-stop value, updated only by its own handler.
        /// </summary>
        private int m_BidAskStop;

        /// <summary>
        /// Previous swap-point-transfer value. It starts at 2, Init reloads it from
        /// OperationSetting, and its handler refreshes it.
        /// </summary>
        private int m_SwapPointTransfer = 2;
        /// <summary>
        /// Previous possible-lot display value. It starts at 2, so the first switch to 1 asks for
        /// confirmation.
        /// </summary>
        private int m_PossibleLot = 2;
        /// <summary>
        /// The disabled combo box whose tooltip gbOperation_MouseMove is showing right now, or null
        /// when none is shown. It keeps the tooltip from being shown again on every mouse move.
        /// </summary>
        private Control m_CurrentToolTipControl;

        /// <summary>
        /// Builds the child controls, loads the OrderSetting resources and wires the group-box
        /// mouse handlers and the reset button. Option lists and values are filled later, by
        /// ApplyLanguage through Init.
        /// </summary>
        public Operation()
        {
            InitializeComponent();
            rmOrderSetting = new ResourceManager(typeof(OrderSetting));

            // Mouse events are taken on the group box because a disabled combo box gets no mouse
            // input of its own. The group box therefore has to find the child under the pointer
            // itself.
            gbOperation.MouseLeave += new EventHandler(gbOperation_MouseLeave);
            gbOperation.MouseMove += new MouseEventHandler(gbOperation_MouseMove);

            btnResetLot.Click += BtnResetLot_Click;
        }

        /// <summary>
        /// Puts the lot ratio back to 200, which lies inside the 100 to 999 range set on
        /// nudEffectRatio in InitializeComponent.
        /// </summary>
        private void BtnResetLot_Click(object sender, EventArgs e)
        {
            nudEffectRatio.Value = 200;
        }

        /// <summary>
        /// Init control
        /// </summary>
        private void Init()
        {
            // The option lists must be bound first, because each SelectedValue assignment below is
            // matched against the ValueMember of the bound data. A value that matches no row does
            // not become the selection.
            SetDataForControls();

            // Every stored value is read from this one OperationSetting instance.
            OperationSetting operationData = OperationSetting.Instance();

            // ToString is needed because the DataTable "Value" columns were added without a type
            // and so hold strings. An int would not match, for example 1 against "1".
            cbbRemainOrderScreen.SelectedValue = operationData.RemainOrderScreen.ToString();
            cbbRemainOrderScreenStreamming.SelectedValue = operationData.RemainStreammingOrderScreen.ToString();
            cbbConfirmScreen.SelectedValue = operationData.ShowConfirmOrderScreen.ToString();
            // Always selects "0" whatever is stored. InitializeComponent creates this combo box
            // disabled.
            cbbConfirmScreenStreamming.SelectedValue = 0.ToString();
            cbbConfirmScreenAllClose.SelectedValue = operationData.ShowConfirmAllCloseOrderScreen.ToString();
            cbbDealAcceptanceMsg.SelectedValue = operationData.ShowDealAcceptanceMsg.ToString();
            cbbDealMessageListOrder.SelectedValue = operationData.ShowDealAcceptanceMsgListOrder.ToString();
            cbbRateDiffStadAmount.SelectedValue = operationData.CalculateByCurrentRate.ToString();
            cbbOneClickClose.SelectedValue = operationData.UsedOneClickClose.ToString();
            cbbOneClickOpen.SelectedValue = operationData.IsOneClickOpen.ToString();
            // cbbFiFo and cbbCloseOption are bound to KeyValuePair<int, string> lists, so they
            // take the enum cast to int rather than a string.
            cbbFiFo.SelectedValue = (int)operationData.SettlementOrder;
            cbbCloseOption.SelectedValue = (int)operationData.CloseOption;
            cbbPositionLockStatus.SelectedValue = operationData.PositionLockStatus.ToString();
            cbbAcceptSpread.SelectedValue = operationData.AcceptSpread.ToString();
            cbbLinkSetting.SelectedValue = operationData.LinkSetting.ToString();
            cbbSwapPointTransfer.SelectedValue = operationData.SwapPointTransfer.ToString();
            cbShowHideExpectedProfitLoss.SelectedValue = operationData.ShowExpectedProfitLoss.ToString();
            cbbPossibleLotOption.SelectedValue = operationData.ShowPossibleLot.ToString();
            // Seeds the baselines that the link and swap-point handlers compare against, so those
            // handlers treat the stored values as the previous ones.
            m_LinkSetting = operationData.LinkSetting;
            m_SwapPointTransfer = operationData.SwapPointTransfer;
            cbbBidAskStop.SelectedValue = operationData.BidAskStop.ToString();

            // Selects by position, not by value. Row 0 holds value 1 and row 1 holds value 2 in
            // InitDataForCbbShowNoDoubtMessage, so a false setting gives 1 in GetValue and a true
            // setting gives 2.
            if (PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting == false)
            {
                cbbNoDoubtMessage.SelectedIndex = 0;
            }
            else
            {
                cbbNoDoubtMessage.SelectedIndex = 1;
            }

            // The ratio input, its title, its unit label and the reset button appear only when
            // possible-lot display is 1. CbbPossibleLotOption_SelectedIndexChanged applies the
            // same rule when the user changes the option.
            if (operationData.ShowPossibleLot == 1)
            {
                lblRemainCapacityTitle.Visible = true;
                nudEffectRatio.Visible = true;
                lblLotRatioUnit.Visible = true;
                btnResetLot.Visible = true;
            }
            else
            {
                lblRemainCapacityTitle.Visible = false;
                nudEffectRatio.Visible = false;
                lblLotRatioUnit.Visible = false;
                btnResetLot.Visible = false;
            }
            // The stored ratio is expected to lie within the 100 to 999 Minimum and Maximum set on
            // nudEffectRatio.
            nudEffectRatio.Value = operationData.PossibleLotRatio;
            // Tooltips, theme and texts are applied after the values, and all of them read
            // m_CulInfo or the theme at call time.
            SetToolTips();

            SetThemes();

            SetControlsEN();
        }

        /// <summary>
        /// A single step that binds every combo box through InitDataForCombobox.
        /// </summary>
        private void SetDataForControls()
        {
            InitDataForCombobox();
        }

        /// <summary>
        /// Binds each combo box to its option list. Nearly all lists come from fixed int arrays
        /// turned into Text/Value DataTables. cbbFiFo and cbbCloseOption are the exceptions: they
        /// are built from enum values.
        /// </summary>
        private void InitDataForCombobox()
        {
            InitDataForCbbConfirmAllCloseOrder();

            InitDataForCbbConfirmOrder();

            InitDataForCbbConfirmStreammingOrder();

            InitDataForCbbDealAcceptanceMsg();

            InitDataForCbbOneClickClose();

            InitDataForCbbOneClickOpen();

            InitDataForCbbOrderDialog();

            InitDataForCbbRateDiffStadAmount();

            InitDataForCbbStreammingOrderDialog();

            InitDataForCbbDealMessageForListOrder();

            // Lists every SettlementOrderType member, with its display text looked up by the
            // member name.
            InitDataComboBox<SettlementOrderType>(cbbFiFo);

            InitDataComboBox<CloseOptionType>(cbbCloseOption);

            InitDataForCbbPositionLock();

            InitDataForCbbAcceptSpread();

            InitDataForCbbLinkSetting();

            InitDataForCbbBidAskStop();

            InitDataForCbbSwapPointTransfer();

            InitDataForCbbShowExpectedProfitLoss();

            InitDataForCbbPossibleLot();

            InitDataForCbbShowNoDoubtMessage();
        }

        /// <summary>
        /// Binds a combo box to the members of enum T1, with localized names from the OrderData
        /// resources. The item's Key (the int value) becomes SelectedValue, and the item's Value
        /// (the text) is what is displayed.
        /// </summary>
        private void InitDataComboBox<T1>(ComboBox combobox)
        {
            ResourceManager rmOrderData = new ResourceManager(typeof(OrderData));
            List<KeyValuePair<int, string>> data = GetDataSource<T1>(rmOrderData);
            combobox.DataSource = data;
            combobox.DisplayMember = "Value";
            combobox.ValueMember = "Key";
        }

        /// <summary>
        /// Turns each value of enum T into a pair of its int value and its resource string. For an
        /// enum with members A = 0 and B = 1, the result is (0, text of "A") and (1, text of "B"),
        /// listed in the order Enum.GetValues returns.
        /// </summary>
        private List<KeyValuePair<int, string>> GetDataSource<T>(ResourceManager rm)
        {
            List<KeyValuePair<int, string>> dataList = new List<KeyValuePair<int, string>>();

            // Iterating with int assumes T has int as its underlying type. Enum.GetValues returns
            // the values sorted by their unsigned magnitude, not in declaration order.
            foreach (int i in Enum.GetValues(typeof(T)))
            {
                // The resource key is the member's name. If no string exists for it, GetString
                // returns null and the item shows no text.
                dataList.Add(new KeyValuePair<int, string>(i, rm.GetString(Enum.GetName(typeof(T), i), m_CulInfo)));
            }
            return dataList;
        }

        /// <summary>
        /// Offers value 1 first, then 0, with texts from Common.dicShowScreen, for the deal
        /// acceptance message list order option.
        /// </summary>
        private void InitDataForCbbDealMessageForListOrder()
        {
            var values = new int[] { 1, 0 };
            // Columns added by name only are string columns, so each int stored in "Value" becomes
            // text such as "1". That is why callers compare and set these values as strings.
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicShowScreen[values[i]];
                table.Rows.Add(dr);
            }
            // DisplayMember and ValueMember are set before DataSource, so SelectedValue already
            // yields the "Value" column while the binding raises its first selection events.
            cbbDealMessageListOrder.DisplayMember = "Text";
            cbbDealMessageListOrder.ValueMember = "Value";
            cbbDealMessageListOrder.DataSource = table;
        }

        /// <summary>
        /// Init data for Combobox One Click Open
        /// </summary>
        private void InitDataForCbbOneClickOpen()
        {
            // Uses the same dicOnClickClose texts as the one-click-close list. Value 1 is listed
            // first, so it becomes the selection right after binding.
            var values = new int[] { 1, 0 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicOnClickClose[values[i]];
                table.Rows.Add(dr);
            }
            cbbOneClickOpen.DisplayMember = "Text";
            cbbOneClickOpen.ValueMember = "Value";
            cbbOneClickOpen.DataSource = table;
        }

        /// <summary>
        /// Init data for combobox order dialog
        /// </summary>
        private void InitDataForCbbOrderDialog()
        {
            // Lists 0 before 1, unlike the show/hide lists, with texts from
            // Common.dicRemainScreen.
            var values = new int[] { 0, 1 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicRemainScreen[values[i]];
                table.Rows.Add(dr);
            }
            cbbRemainOrderScreen.DisplayMember = "Text";
            cbbRemainOrderScreen.ValueMember = "Value";
            cbbRemainOrderScreen.DataSource = table;
        }

        /// <summary>
        /// Init data for combobox streamming order dialog
        /// </summary>
        private void InitDataForCbbStreammingOrderDialog()
        {
            // Same options and texts as the remain-order list, bound to the streaming combo box.
            var values = new int[] { 0, 1 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicRemainScreen[values[i]];
                table.Rows.Add(dr);
            }
            cbbRemainOrderScreenStreamming.DisplayMember = "Text";
            cbbRemainOrderScreenStreamming.ValueMember = "Value";
            cbbRemainOrderScreenStreamming.DataSource = table;
        }

        /// <summary>
        /// Init data for combbox confirm
        /// </summary>
        private void InitDataForCbbConfirmOrder()
        {
            // Value 1 first, then 0, both labelled from Common.dicShowScreen.
            var values = new int[] { 1, 0 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicShowScreen[values[i]];
                table.Rows.Add(dr);
            }
            cbbConfirmScreen.DisplayMember = "Text";
            cbbConfirmScreen.ValueMember = "Value";
            cbbConfirmScreen.DataSource = table;
        }

        /// <summary>
        /// Filled even though the combo box is disabled and Init always selects "0". GetValue still
        /// parses whatever it shows.
        /// </summary>
        private void InitDataForCbbConfirmStreammingOrder()
        {
            var values = new int[] { 1, 0 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicShowScreen[values[i]];
                table.Rows.Add(dr);
            }
            cbbConfirmScreenStreamming.DisplayMember = "Text";
            cbbConfirmScreenStreamming.ValueMember = "Value";
            cbbConfirmScreenStreamming.DataSource = table;
        }

        /// <summary>
        ///  Init data for combobox confirm all close order
        /// </summary>
        private void InitDataForCbbConfirmAllCloseOrder()
        {
            // Show/hide choices 1 and 0 for the all-close confirmation screen, texts from
            // Common.dicShowScreen.
            var values = new int[] { 1, 0 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicShowScreen[values[i]];
                table.Rows.Add(dr);
            }
            cbbConfirmScreenAllClose.DisplayMember = "Text";
            cbbConfirmScreenAllClose.ValueMember = "Value";
            cbbConfirmScreenAllClose.DataSource = table;
        }

        /// <summary>
        /// Init data for combobox Deal Acceptance Msg
        /// </summary>
        private void InitDataForCbbDealAcceptanceMsg()
        {
            // Show/hide choices 1 and 0 for the deal acceptance message, texts from
            // Common.dicShowScreen.
            var values = new int[] { 1, 0 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicShowScreen[values[i]];
                table.Rows.Add(dr);
            }
            cbbDealAcceptanceMsg.DisplayMember = "Text";
            cbbDealAcceptanceMsg.ValueMember = "Value";
            cbbDealAcceptanceMsg.DataSource = table;
        }

        /// <summary>
        /// Init data for combobox Rate Diff Stad Amount
        /// </summary>
        private void InitDataForCbbRateDiffStadAmount()
        {
            // Options 0 and 1, labelled from Common.dicRateDiffStandAmount. GetValue returns the
            // chosen one as calculateByCurrentRate.
            var values = new int[] { 0, 1 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicRateDiffStandAmount[values[i]];
                table.Rows.Add(dr);
            }
            cbbRateDiffStadAmount.DisplayMember = "Text";
            cbbRateDiffStadAmount.ValueMember = "Value";
            cbbRateDiffStadAmount.DataSource = table;
        }

        /// <summary>
        /// Init data for combobox One Click Close
        /// </summary>
        private void InitDataForCbbOneClickClose()
        {
            // Value 1 is the first row, so the first SelectedIndexChanged after binding gives
            // m_PreOnClickClose a starting value of 1.
            var values = new int[] { 1, 0 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicOnClickClose[values[i]];
                table.Rows.Add(dr);
            }
            cbbOneClickClose.DisplayMember = "Text";
            cbbOneClickClose.ValueMember = "Value";
            cbbOneClickClose.DataSource = table;
        }

        /// <summary>
        /// Options 1 and 2. In the handler, 1 is the value that needs confirmation and 2 is the
        /// value restored on Cancel.
        /// </summary>
        private void InitDataForCbbPositionLock()
        {
            var values = new int[] { 1, 2 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicPositionLockStatus[values[i]];
                table.Rows.Add(dr);
            }
            cbbPositionLockStatus.DisplayMember = "Text";
            cbbPositionLockStatus.ValueMember = "Value";
            cbbPositionLockStatus.DataSource = table;
        }

        /// <summary>
        /// Options 1 and 2, texts from Common.dicAcceptSpread. Its handler treats 1 as the
        /// confirmed choice.
        /// </summary>
        private void InitDataForCbbAcceptSpread()
        {
            var values = new int[] { 1, 2 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicAcceptSpread[values[i]];
                table.Rows.Add(dr);
            }
            cbbAcceptSpread.DisplayMember = "Text";
            cbbAcceptSpread.ValueMember = "Value";
            cbbAcceptSpread.DataSource = table;
        }

        /// <summary>
        /// Reuses the dicAcceptSpread texts for the bid/ask-stop values 1 and 2.
        /// </summary>
        private void InitDataForCbbBidAskStop()
        {
            var values = new int[] { 1, 2 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicAcceptSpread[values[i]];
                table.Rows.Add(dr);
            }
            cbbBidAskStop.DisplayMember = "Text";
            cbbBidAskStop.ValueMember = "Value";
            cbbBidAskStop.DataSource = table;
        }

        /// <summary>
        /// Reuses the dicAcceptSpread texts for the swap-point-transfer values 1 and 2.
        /// </summary>
        private void InitDataForCbbSwapPointTransfer()
        {
            var values = new int[] { 1, 2 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicAcceptSpread[values[i]];
                table.Rows.Add(dr);
            }
            cbbSwapPointTransfer.DisplayMember = "Text";
            cbbSwapPointTransfer.ValueMember = "Value";
            cbbSwapPointTransfer.DataSource = table;
        }

        /// <summary>
        /// Options 1 and 2, labelled from Common.dicShowExpectedProfitLoss.
        /// </summary>
        private void InitDataForCbbShowExpectedProfitLoss()
        {
            var values = new int[] { 1, 2 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicShowExpectedProfitLoss[values[i]];
                table.Rows.Add(dr);
            }
            cbShowHideExpectedProfitLoss.DisplayMember = "Text";
            cbShowHideExpectedProfitLoss.ValueMember = "Value";
            cbShowHideExpectedProfitLoss.DataSource = table;
        }

        /// <summary>
        /// Reuses the dicShowExpectedProfitLoss texts. Init relies on row 0 holding value 1 and row
        /// 1 holding value 2.
        /// </summary>
        private void InitDataForCbbShowNoDoubtMessage()
        {
            var values = new int[] { 1, 2 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicShowExpectedProfitLoss[values[i]];
                table.Rows.Add(dr);
            }
            cbbNoDoubtMessage.DisplayMember = "Text";
            cbbNoDoubtMessage.ValueMember = "Value";
            cbbNoDoubtMessage.DataSource = table;
        }

        /// <summary>
        /// Reuses the dicShowExpectedProfitLoss texts. Value 1 turns on the ratio controls in Init
        /// and in CbbPossibleLotOption_SelectedIndexChanged.
        /// </summary>
        private void InitDataForCbbPossibleLot()
        {
            var values = new int[] { 1, 2 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicShowExpectedProfitLoss[values[i]];
                table.Rows.Add(dr);
            }
            cbbPossibleLotOption.DisplayMember = "Text";
            cbbPossibleLotOption.ValueMember = "Value";
            cbbPossibleLotOption.DataSource = table;
        }

        /// <summary>
        /// The only list with three options, values 1 to 3. cbbLinkSetting_SelectedIndexChanged
        /// prompts for the moves 1 to 2 and 1 or 2 to 3.
        /// </summary>
        private void InitDataForCbbLinkSetting()
        {
            var values = new int[] { 1, 2, 3 };
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Value");
            DataRow dr = null;
            for (int i = 0; i < values.Length; i++)
            {
                dr = table.NewRow();
                dr["Value"] = values[i];
                dr["Text"] = Common.dicLinkSetting[values[i]];
                table.Rows.Add(dr);
            }
            cbbLinkSetting.DisplayMember = "Text";
            cbbLinkSetting.ValueMember = "Value";
            cbbLinkSetting.DataSource = table;
        }

        /// <summary>
        /// Applies the current theme's background, border colour, text colour and font to the
        /// control and its children. ThemeManager.Instance() is read again for every assignment, so
        /// everything reflects the theme at the moment Init runs.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = Theme.Instance().Common_1;

            gbOperation.BorderColor = Theme.Instance().Border_0;
            gbOperation.TextColor = Theme.Instance().FrontColor;
            lblConfirmScreen.ForeColor = Theme.Instance().FrontColor;
            lblConfirmScreenAllClose.ForeColor = Theme.Instance().FrontColor;
            lblConfirmScreenStreamming.ForeColor = Theme.Instance().FrontColor;
            lblDealAcceptanceMsg.ForeColor = Theme.Instance().FrontColor;
            lblOneClickClose.ForeColor = Theme.Instance().FrontColor;
            lblOneClickOpen.ForeColor = Theme.Instance().FrontColor;
            lblOrderDialog.ForeColor = Theme.Instance().FrontColor;
            lblOrderDialogStreamming.ForeColor = Theme.Instance().FrontColor;
            lblRateDiffStadAmount.ForeColor = Theme.Instance().FrontColor;
            lblDealMessageListOrder.ForeColor = Theme.Instance().FrontColor;
            lblFiFo.ForeColor = Theme.Instance().FrontColor;
            lblCloseOption.ForeColor = Theme.Instance().FrontColor;
            lblPositionLockStatus.ForeColor = Theme.Instance().FrontColor;
            lblAcceptSpread.ForeColor = Theme.Instance().FrontColor;
            lblLinkSetting.ForeColor = Theme.Instance().FrontColor;
            lblBidAskStop.ForeColor = Theme.Instance().FrontColor;
            lblSwapPointTransfer.ForeColor = Theme.Instance().FrontColor;
            lblShowExpectedProfitLoss.ForeColor = Theme.Instance().FrontColor;
            lblPossibleLotTitle.ForeColor = Theme.Instance().FrontColor;
            lblLotRatioUnit.ForeColor = Theme.Instance().FrontColor;
            lblRemainCapacityTitle.ForeColor = Theme.Instance().FrontColor;
            lblNoDoubtMessage.ForeColor = Theme.Instance().FrontColor;

            this.Font = Theme.Instance().ControlsFont;
            lblConfirmScreen.Font = Theme.Instance().ControlsFont;
            lblConfirmScreenAllClose.Font = Theme.Instance().ControlsFont;
            lblConfirmScreenStreamming.Font = Theme.Instance().ControlsFont;
            lblDealAcceptanceMsg.Font = Theme.Instance().ControlsFont;
            lblOneClickClose.Font = Theme.Instance().ControlsFont;
            lblOneClickOpen.Font = Theme.Instance().ControlsFont;
            lblCloseOption.Font = Theme.Instance().ControlsFont;
            lblAcceptSpread.Font = Theme.Instance().ControlsFont;
            lblLinkSetting.Font = Theme.Instance().ControlsFont;
            lblBidAskStop.Font = Theme.Instance().ControlsFont;
            lblSwapPointTransfer.Font = Theme.Instance().ControlsFont;
            lblOrderDialog.Font = Theme.Instance().ControlsFont;
            lblOrderDialogStreamming.Font = Theme.Instance().ControlsFont;
            lblRateDiffStadAmount.Font = Theme.Instance().ControlsFont;
            lblFiFo.Font = Theme.Instance().ControlsFont;
            lblPositionLockStatus.Font = Theme.Instance().ControlsFont;
            lblShowExpectedProfitLoss.Font = Theme.Instance().ControlsFont;
            lblPossibleLotTitle.Font = Theme.Instance().ControlsFont;
            lblRemainCapacityTitle.Font = Theme.Instance().ControlsFont;
            lblLotRatioUnit.Font = Theme.Instance().ControlsFont;
            lblNoDoubtMessage.Font = Theme.Instance().ControlsFont;

            cbbConfirmScreen.Font = Theme.Instance().ControlsFont;
            cbbConfirmScreenAllClose.Font = Theme.Instance().ControlsFont;
            cbbConfirmScreenStreamming.Font = Theme.Instance().ControlsFont;
            cbbDealAcceptanceMsg.Font = Theme.Instance().ControlsFont;
            cbbOneClickClose.Font = Theme.Instance().ControlsFont;
            cbbRateDiffStadAmount.Font = Theme.Instance().ControlsFont;
            cbbRemainOrderScreen.Font = Theme.Instance().ControlsFont;
            cbbRemainOrderScreenStreamming.Font = Theme.Instance().ControlsFont;
            cbbFiFo.Font = Theme.Instance().ControlsFont;
            cbbCloseOption.Font = Theme.Instance().ControlsFont;
            cbbPositionLockStatus.Font = Theme.Instance().ControlsFont;
            cbbAcceptSpread.Font = Theme.Instance().ControlsFont;
            cbbLinkSetting.Font = Theme.Instance().ControlsFont;
            cbbBidAskStop.Font = Theme.Instance().ControlsFont;
            cbbSwapPointTransfer.Font = Theme.Instance().ControlsFont;
            cbShowHideExpectedProfitLoss.Font = Theme.Instance().ControlsFont;
            cbbPossibleLotOption.Font = Theme.Instance().ControlsFont;
            cbbNoDoubtMessage.Font = Theme.Instance().ControlsFont;

            btnResetLot.Font = Theme.Instance().ControlsFont;
            // Lets the reset button take keyboard focus.
            btnResetLot.EnableFocus = true;
        }

        /// <summary>
        /// Attaches localized tooltips to a subset of the combo boxes. gbOperation_MouseMove reads
        /// these back with GetToolTip to show them over disabled combo boxes, where the ToolTip
        /// would not show them by itself. Combo boxes not listed here get an empty tooltip string.
        /// </summary>
        private void SetToolTips()
        {
            var rmOrderToolTip = new ResourceManager(typeof(OrderToolTip));
            toolTipOperationSetting.SetToolTip(cbbRemainOrderScreen, rmOrderToolTip.GetString("ZALNETIX_Tooltip_RemainingOrderScreen", m_CulInfo));

            toolTipOperationSetting.SetToolTip(cbbRemainOrderScreenStreamming, rmOrderToolTip.GetString("ZALNETIX_Tooltip_RemainingOrderScreenStreamming", m_CulInfo));

            toolTipOperationSetting.SetToolTip(cbbConfirmScreen, rmOrderToolTip.GetString("ZALNETIX_Tooltip_OrderDialog", m_CulInfo));

            toolTipOperationSetting.SetToolTip(cbbConfirmScreenStreamming, rmOrderToolTip.GetString("ZALNETIX_Tooltip_OrderDialogStreaming", m_CulInfo));

            toolTipOperationSetting.SetToolTip(cbbConfirmScreenAllClose, rmOrderToolTip.GetString("ZALNETIX_Tooltip_AllCloseConfirmation", m_CulInfo));

            toolTipOperationSetting.SetToolTip(cbbDealAcceptanceMsg, rmOrderToolTip.GetString("ZALNETIX_Tooltip_DealingAcceptanceReport", m_CulInfo));

            toolTipOperationSetting.SetToolTip(cbbRateDiffStadAmount, rmOrderToolTip.GetString("ZALNETIX_Tooltip_ProfitandLossAmount", m_CulInfo));

            toolTipOperationSetting.SetToolTip(cbbOneClickClose, rmOrderToolTip.GetString("ZALNETIX_Tooltip_One_Click_Execute_Close", m_CulInfo));

            toolTipOperationSetting.SetToolTip(cbbFiFo, rmOrderToolTip.GetString("ZALNETIX_Tooltip_Settlement_Order", m_CulInfo));

            toolTipOperationSetting.SetToolTip(cbbCloseOption, rmOrderToolTip.GetString("ZALNETIX_Tooltip_Close_Option", m_CulInfo));

            toolTipOperationSetting.SetToolTip(cbbLinkSetting, rmOrderToolTip.GetString("ZALNETIX_Tooltip_LinkSetting", m_CulInfo));

            // Uses a resource key from outside the ZALNETIX_ family, shared with its label in
            // SetControlsEN.
            toolTipOperationSetting.SetToolTip(cbbNoDoubtMessage, rmOrderToolTip.GetString("000_00_00_Tooltip_1", m_CulInfo));
        }

        /// <summary>
        /// Sets the group title, every label and the reset button text from rmOrderSetting in
        /// m_CulInfo. Calling it again after the culture changes relabels the control.
        /// </summary>
        private void SetControlsEN()
        {
            gbOperation.Text = rmOrderSetting.GetString("ZALNETIX_gbOrderSetting", m_CulInfo);
            lblOrderDialog.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_RemainingOrderScreen", m_CulInfo);
            lblOrderDialogStreamming.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_RemainingOrderScreenStreamming", m_CulInfo);
            lblConfirmScreen.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_OrderDialog", m_CulInfo);
            lblConfirmScreenAllClose.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_AllCloseConfirmation", m_CulInfo);
            lblConfirmScreenStreamming.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_OrderDialogStreaming", m_CulInfo);
            lblDealAcceptanceMsg.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_DealingAcceptanceReport", m_CulInfo);
            lblOneClickClose.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_OneClickOrder", m_CulInfo);
            lblOneClickOpen.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_OneClickOpen", m_CulInfo);
            lblRateDiffStadAmount.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_ProfitandLossAmount", m_CulInfo);
            lblDealMessageListOrder.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_Display_Deal_Acceptanne", m_CulInfo);
            lblFiFo.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_Settlement_Order", m_CulInfo);
            lblCloseOption.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_Close_Option", m_CulInfo);
            lblPositionLockStatus.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_PositionLock", m_CulInfo);
            lblAcceptSpread.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_Accept_Spread", m_CulInfo);
            lblLinkSetting.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_LinkSetting", m_CulInfo);
            lblBidAskStop.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_BidAskStop", m_CulInfo);
            lblSwapPointTransfer.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_SwapPointTransfer", m_CulInfo);
            lblShowExpectedProfitLoss.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_Expected_Profit_Loss_Display", m_CulInfo);
            lblNoDoubtMessage.Text = rmOrderSetting.GetString("000_00_00_Label_1", m_CulInfo);
            lblPossibleLotTitle.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_Possible_Lot_Display", m_CulInfo);
            lblRemainCapacityTitle.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_Remain_Capacity", m_CulInfo);
            lblLotRatioUnit.Text = rmOrderSetting.GetString("ZALNETIX_subtitle_Lot_Ratio", m_CulInfo);
            btnResetLot.Text = rmOrderSetting.GetString("ZALNETIX_Button_Reset_Lot", m_CulInfo);
        }

        /// <summary>
        /// Turns every tooltip of this control on or off at once through ToolTip.Active and records
        /// the choice in m_IsEnableToolTip.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            m_IsEnableToolTip = enable;

            if (enable)
            {
                toolTipOperationSetting.Active = true;
            }
            else
            {
                toolTipOperationSetting.Active = false;
            }
        }

        /// <summary>
        /// Resizes the control and keeps the group box 2 pixels narrower than the control. The
        /// group box height is left unchanged.
        /// </summary>
        public void setSize(int width, int height)
        {
            Width = width;
            Height = height;
            gbOperation.Width = Width - 2;
        }

        /// <summary>
        /// The culture must be stored before Init runs, because every option list, tooltip and
        /// label lookup inside Init reads m_CulInfo. Each call rebuilds all lists and reselects the
        /// stored settings.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            m_CulInfo = info;
            Init();
        }

        /// <summary>
        /// Returns the current selection of every setting through out parameters and leaves storing
        /// them to the caller. Each combo box must have a selection, because SelectedValue is
        /// converted with ToString and then parsed.
        /// </summary>
        public void GetValue(out int remainOrderScreen, out int remainStreammingOrderScreen, out int showConfirmOrderScreen,
            out int showConfirmStreammingOrderScreen, out int showConfirmAllCloseOrderScreen, out int showDealAcceptanceMsg,
            out int calculateByCurrentRate, out int usedOneClickClose, out int usedOneClickOpen, out int showDealAcceptanceMsgListOrder,
            out SettlementOrderType settlementOrderType, out CloseOptionType closeOption, out int positionLockStatus, out int acceptSpread,
            out int linkSetting, out int bidAskStopSetting, out int swapPointTransfer, out int showExpectedProfitLoss, out int showPossibleLot,
            out int possibleLotRatio, out int noDoubtMessage)
        {
            // SelectedValue is a string from the DataTable, for example "1", so int.Parse gives
            // back the number.
            remainOrderScreen = int.Parse(cbbRemainOrderScreen.SelectedValue.ToString());
            remainStreammingOrderScreen = int.Parse(cbbRemainOrderScreenStreamming.SelectedValue.ToString());
            showConfirmOrderScreen = int.Parse(cbbConfirmScreen.SelectedValue.ToString());
            showConfirmStreammingOrderScreen = int.Parse(cbbConfirmScreenStreamming.SelectedValue.ToString());
            showConfirmAllCloseOrderScreen = int.Parse(cbbConfirmScreenAllClose.SelectedValue.ToString());
            showDealAcceptanceMsg = int.Parse(cbbDealAcceptanceMsg.SelectedValue.ToString());
            showDealAcceptanceMsgListOrder = int.Parse(cbbDealMessageListOrder.SelectedValue.ToString());
            calculateByCurrentRate = int.Parse(cbbRateDiffStadAmount.SelectedValue.ToString());
            usedOneClickClose = int.Parse(cbbOneClickClose.SelectedValue.ToString());
            usedOneClickOpen = int.Parse(cbbOneClickOpen.SelectedValue.ToString());
            // cbbFiFo holds an int key, so ToString yields digits such as "0". Enum.Parse accepts
            // a numeric string and maps it to the member with that value.
            settlementOrderType = (SettlementOrderType)System.Enum.Parse(typeof(SettlementOrderType), cbbFiFo.SelectedValue.ToString());
            closeOption = (CloseOptionType)System.Enum.Parse(typeof(CloseOptionType), cbbCloseOption.SelectedValue.ToString());
            positionLockStatus = int.Parse(cbbPositionLockStatus.SelectedValue.ToString());
            acceptSpread = int.Parse(cbbAcceptSpread.SelectedValue.ToString());
            linkSetting = int.Parse(cbbLinkSetting.SelectedValue.ToString());
            bidAskStopSetting = int.Parse(cbbBidAskStop.SelectedValue.ToString());
            swapPointTransfer = int.Parse(cbbSwapPointTransfer.SelectedValue.ToString());
            showExpectedProfitLoss = int.Parse(cbShowHideExpectedProfitLoss.SelectedValue.ToString());
            showPossibleLot = int.Parse(cbbPossibleLotOption.SelectedValue.ToString());
            // The cast drops any fraction. With DecimalPlaceFormat 0 and whole-number input, 150
            // stays 150.
            possibleLotRatio = (int)nudEffectRatio.Value;
            // Returns 1 or 2, following the row mapping used by Init and
            // InitDataForCbbShowNoDoubtMessage.
            noDoubtMessage = int.Parse(cbbNoDoubtMessage.SelectedValue.ToString());
        }

        /// <summary>
        /// Shows the tooltip of a disabled combo box while the pointer is over it and hides it when
        /// the pointer moves to empty space or to a child that is not a combo box. An enabled combo
        /// box leaves the state unchanged, since its own tooltip works normally.
        /// </summary>
        private void gbOperation_MouseMove(object sender, MouseEventArgs e)
        {
            if (gbOperation.GetChildAtPoint(e.Location) != null)
            {
                ComboBox controlCheck = null;

                // The exact type test only matches plain ComboBox instances. Labels, the button
                // and the numeric input fall through to the hide branch.
                if (gbOperation.GetChildAtPoint(e.Location).GetType() == typeof(ComboBox))
                {
                    controlCheck = (ComboBox)gbOperation.GetChildAtPoint(e.Location);
                }
                if (controlCheck != null)
                {
                    if (controlCheck.Enabled == false)
                    {
                        // The tooltip is shown only once per hover. m_CurrentToolTipControl stays
                        // set until the pointer leaves, which keeps repeated move events from
                        // restarting it.
                        if (m_CurrentToolTipControl == null)
                        {
                            string tooltipString = toolTipOperationSetting.GetToolTip(controlCheck);
                            // These are the hot-spot offsets of the cursor image. Show treats them
                            // as coordinates relative to controlCheck, and the extra 20 pixels
                            // push the tip downwards.
                            int X = Cursor.Current.HotSpot.X;
                            int Y = Cursor.Current.HotSpot.Y;
                            // The tip disappears on its own after 5000 milliseconds. The tracking
                            // field still holds the control until the pointer moves off it.
                            toolTipOperationSetting.Show(tooltipString, controlCheck, X, Y + 20, 5000);
                            m_CurrentToolTipControl = controlCheck;
                        }
                    }
                }
                else
                {
                    // The pointer is over a child that is not a combo box, so any tip in progress
                    // is hidden and tracking is reset.
                    if (m_CurrentToolTipControl != null)
                    {
                        toolTipOperationSetting.Hide(m_CurrentToolTipControl);
                    }
                    m_CurrentToolTipControl = null;
                }
            }
            else
            {
                // The pointer is over bare group-box space, so the same hide-and-reset applies.
                if (m_CurrentToolTipControl != null)
                {
                    toolTipOperationSetting.Hide(m_CurrentToolTipControl);
                }
                m_CurrentToolTipControl = null;
            }
        }

        /// <summary>
        /// When the pointer leaves the group box, the tracked tooltip is hidden so it does not stay
        /// behind.
        /// </summary>
        private void gbOperation_MouseLeave(object sender, EventArgs e)
        {
            if (m_CurrentToolTipControl != null)
            {
                toolTipOperationSetting.Hide(m_CurrentToolTipControl);
            }

            m_CurrentToolTipControl = null;
        }
        /// <summary>
        /// Asks for confirmation when one-click close is switched to 1, and sets it back to 0 on
        /// Cancel. The first event only records the baseline, as explained at
        /// m_IsFirstOneClickClose.
        /// </summary>
        private void cbbOneClickClose_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_IsFirstOneClickClose)
            {
                m_IsFirstOneClickClose = false;
                m_PreOnClickClose = int.Parse(cbbOneClickClose.SelectedValue.ToString());
            }
            else
            {
                // Only a move from a value other than 1 to 1 prompts. Going from 1 to 0, or
                // reselecting 1, passes through silently.
                if (m_PreOnClickClose != 1 && int.Parse(cbbOneClickClose.SelectedValue.ToString()) == 1)
                {
                    var frm = new SYLENEX031003();
                    frm.TextButtonOK = rmOrderSetting.GetString("ZALNETIX_ChangeToShow_Button_YES", m_CulInfo);
                    frm.TextButtonCancel = rmOrderSetting.GetString("ZALNETIX_ChangeToShow_Button_NO", m_CulInfo);
                    frm.TextContent = string.Format(rmOrderSetting.GetString("ZALNETIX_ChangeToShow_Message", m_CulInfo), Environment.NewLine);
                    frm.Text = rmOrderSetting.GetString("ZALNETIX_ChangeToShow_Title", m_CulInfo);
                    // The dialog is modal, so the handler waits here. Its result is read from the
                    // form's DialogResult after it closes.
                    frm.ShowDialog(this);
                    if (frm.DialogResult == DialogResult.Cancel)
                    {
                        // Setting the value re-enters this handler: m_PreOnClickClose is still 0
                        // and the new value is 0, so no second dialog appears, and both calls end
                        // with m_PreOnClickClose = 0.
                        cbbOneClickClose.SelectedValue = 0.ToString();
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here explicitly.
                    frm.Dispose();

                }
                // Stores the value actually in effect, which after a Cancel is the reverted one.
                m_PreOnClickClose = int.Parse(cbbOneClickClose.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// Confirms a switch of swap-point transfer to 1 and restores 2 on Cancel. It is attached
        /// in OnLoad.
        /// </summary>
        private void cbbSwapPointTransfer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Prompts only when the value goes from something other than 1 to 1, for example from
            // 2 to 1.
            if (m_SwapPointTransfer != 1 && int.Parse(cbbSwapPointTransfer.SelectedValue.ToString()) == 1)
            {
                var frm = new SYLENEX031003();
                frm.TextButtonOK = rmOrderSetting.GetString("ZALNETIX_ChangeToHide_Button_YES", m_CulInfo);
                frm.TextButtonCancel = rmOrderSetting.GetString("ZALNETIX_ChangeToHide_Button_NO", m_CulInfo);
                frm.TextContent = string.Format(rmOrderSetting.GetString("ZALNETIX_ChangeToHide_Message", m_CulInfo), Environment.NewLine);
                frm.Text = string.Format(rmOrderSetting.GetString("ZALNETIX_ChangeToHide_Title", m_CulInfo), Environment.NewLine);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.Cancel)
                {
                    // Restoring 2 re-enters the handler. m_SwapPointTransfer is still not 1 and
                    // the new value is 2, so no dialog opens, and the field ends at 2.
                    cbbSwapPointTransfer.SelectedValue = 2.ToString();
                }
                frm.Dispose();
            }
            // Updating after the dialog means the next change is compared with the value the user
            // kept.
            m_SwapPointTransfer = int.Parse(cbbSwapPointTransfer.SelectedValue.ToString());
        }

        /// <summary>
        /// Asks the user to confirm enabling position lock (value 1). Cancel drops the selection
        /// back to 2.
        /// </summary>
        private void cbbPositionLockStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // m_PositionLockStatus starts at 0, so the first time this sees value 1 it asks for
            // confirmation even if 1 was the stored setting.
            if (m_PositionLockStatus != 1 && int.Parse(cbbPositionLockStatus.SelectedValue.ToString()) == 1)
            {
                var frm = new SYLENEX031003();
                frm.TextButtonOK = rmOrderSetting.GetString("ZALNETIX_PositionLock_Pop_Button_Enable", m_CulInfo);
                frm.TextButtonCancel = rmOrderSetting.GetString("ZALNETIX_PositionLock_Pop_Button_NO", m_CulInfo);
                frm.TextContent = string.Format(rmOrderSetting.GetString("ZALNETIX_PositionLock_Pop_Contents", m_CulInfo), Environment.NewLine);
                frm.Text = rmOrderSetting.GetString("ZALNETIX_PositionLock_Position_Lock_status", m_CulInfo);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.Cancel)
                {
                    // Setting 2 re-enters the handler without prompting, because the new value is
                    // not 1. The field is left at 2.
                    cbbPositionLockStatus.SelectedValue = 2.ToString();
                }
                frm.Dispose();
            }
            // Records the selection kept after any dialog as the baseline for the next change.
            m_PositionLockStatus = int.Parse(cbbPositionLockStatus.SelectedValue.ToString());
        }

        /// <summary>
        /// Limits the ratio text to 3 characters, matching the 999 maximum, filters typed keys, and
        /// attaches the remaining change handlers. Selections made before this point do not reach
        /// those handlers. Any later change, including one made in code, does.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ((TextBox)(nudEffectRatio.Controls[1])).MaxLength = 3;

            // Keystrokes are filtered before they reach the text, and ValueChanged keeps the value
            // at 100 or above.
            nudEffectRatio.KeyPress += NudEffectRatio_KeyPress;
            nudEffectRatio.ValueChanged += NudEffectRatio_ValueChanged;
            // These handlers are attached here rather than in InitializeComponent, so the list
            // binding done before load opens no dialogs for these combo boxes.
            cbbPositionLockStatus.SelectedIndexChanged += cbbPositionLockStatus_SelectedIndexChanged;
            cbbAcceptSpread.SelectedIndexChanged += cbbAcceptSpread_SelectedIndexChanged;
            cbbLinkSetting.SelectedIndexChanged += cbbLinkSetting_SelectedIndexChanged;
            cbbBidAskStop.SelectedIndexChanged += cbbBidAskStop_SelectedIndexChanged;
            cbbSwapPointTransfer.SelectedIndexChanged += cbbSwapPointTransfer_SelectedIndexChanged;
            cbbPossibleLotOption.SelectedIndexChanged += CbbPossibleLotOption_SelectedIndexChanged;
        }

        /// <summary>
        /// Raises any value under 100 back to 100, the same bound as the Minimum set in
        /// InitializeComponent.
        /// </summary>
        private void NudEffectRatio_ValueChanged(object sender, EventArgs e)
        {
            if (nudEffectRatio.Value < 100)
            {
                nudEffectRatio.Value = 100;
            }
        }

        /// <summary>
        /// Accepts digits and control characters such as Backspace and rejects everything else, so
        /// signs, decimal points and letters cannot be typed.
        /// </summary>
        private void NudEffectRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Confirms turning possible-lot display on (value 1), restores 2 on Cancel, and then shows
        /// or hides the ratio input, its labels and the reset button to match the value that
        /// remains.
        /// </summary>
        private void CbbPossibleLotOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_PossibleLot != 1 && int.Parse(cbbPossibleLotOption.SelectedValue.ToString()) == 1)
            {
                var frm = new SYLENEX031003();
                frm.TextButtonOK = rmOrderSetting.GetString("ZALNETIX_Possible_Lot_Display_Pop_Button_Enable", m_CulInfo);
                frm.TextButtonCancel = rmOrderSetting.GetString("ZALNETIX_Possible_Lot_Display_Pop_Button_Disable", m_CulInfo);
                frm.TextContent = string.Format(rmOrderSetting.GetString("ZALNETIX_Possible_Lot_Display_Pop_Contents", m_CulInfo), Environment.NewLine);
                frm.Text = string.Format(rmOrderSetting.GetString("ZALNETIX_Possible_Lot_Display_Pop_Title", m_CulInfo), Environment.NewLine);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.Cancel)
                {
                    cbbPossibleLotOption.SelectedValue = 2.ToString();
                }
                frm.Dispose();
            }
            // After a Cancel, the re-entrant call has already applied value 2. This outer call
            // reads 2 again and hides the controls a second time, with the same result.
            m_PossibleLot = int.Parse(cbbPossibleLotOption.SelectedValue.ToString());
            // Uses the same visibility rule as Init. Only value 1 shows the ratio controls.
            if (m_PossibleLot == 1)
            {
                lblRemainCapacityTitle.Visible = true;
                nudEffectRatio.Visible = true;
                lblLotRatioUnit.Visible = true;
                btnResetLot.Visible = true;
            }
            else
            {
                lblRemainCapacityTitle.Visible = false;
                nudEffectRatio.Visible = false;
                lblLotRatioUnit.Visible = false;
                btnResetLot.Visible = false;
            }
        }

        /// <summary>
        /// Guards changes to the link setting. Moving from 1 to 2 asks with one message, and moving
        /// from 1 or 2 to 3 asks with another. Cancel in either case restores the previous value
        /// held in m_LinkSetting.
        /// </summary>
        private void cbbLinkSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Because this branch needs the new value to be 2, a move from 1 to 3 skips it and
            // reaches the second check.
            if (m_LinkSetting == 1 && int.Parse(cbbLinkSetting.SelectedValue.ToString()) == 2)
            {
                var frm = new SYLENEX031003();
                frm.TextButtonOK = rmOrderSetting.GetString("ZALNETIX_LinkSetting_Pop_Button_Position_Link", m_CulInfo);
                frm.TextButtonCancel = rmOrderSetting.GetString("ZALNETIX_LinkSetting_Pop_Button_No_Position_Link", m_CulInfo);
                frm.TextContent = string.Format(rmOrderSetting.GetString("ZALNETIX_LinkSetting_Pop_Contents_1", m_CulInfo), Environment.NewLine);
                frm.Text = rmOrderSetting.GetString("ZALNETIX_LinkSetting_Link_Setting_Status", m_CulInfo);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.Cancel)
                {
                    // Restoring 1 re-enters the handler: m_LinkSetting is still 1 and the new
                    // value is 1, which matches neither check, so no second dialog opens.
                    cbbLinkSetting.SelectedValue = m_LinkSetting.ToString();
                }
                frm.Dispose();
            }
            else if (m_LinkSetting == 1 || m_LinkSetting == 2)
            {
                // Reached when the previous value was 1 or 2 and the first check did not match.
                // Any move away from 3, and the move from 2 to 1, pass without a dialog.
                if (int.Parse(cbbLinkSetting.SelectedValue.ToString()) == 3)
                {
                    var frm = new SYLENEX031003();
                    frm.TextButtonOK = rmOrderSetting.GetString("ZALNETIX_LinkSetting_Pop_Button_Position_Link", m_CulInfo);
                    frm.TextButtonCancel = rmOrderSetting.GetString("ZALNETIX_LinkSetting_Pop_Button_No_Position_Link", m_CulInfo);
                    frm.TextContent = string.Format(rmOrderSetting.GetString("ZALNETIX_LinkSetting_Pop_Contents_2", m_CulInfo), Environment.NewLine);
                    frm.Text = rmOrderSetting.GetString("ZALNETIX_LinkSetting_Link_Setting_Status", m_CulInfo);
                    frm.ShowDialog(this);
                    if (frm.DialogResult == DialogResult.Cancel)
                    {
                        cbbLinkSetting.SelectedValue = m_LinkSetting.ToString();
                    }
                    frm.Dispose();
                }
            }
            // Always reloads from the combo box, so after a Cancel the baseline equals the
            // restored value.
            m_LinkSetting = int.Parse(cbbLinkSetting.SelectedValue.ToString());
        }

        /// <summary>
        /// Confirms enabling accept-spread (value 1) and puts 2 back on Cancel. The baseline then
        /// follows the value that remains.
        /// </summary>
        private void cbbAcceptSpread_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_AcceptSpread != 1 && int.Parse(cbbAcceptSpread.SelectedValue.ToString()) == 1)
            {
                var frm = new SYLENEX031003();
                frm.TextButtonOK = rmOrderSetting.GetString("ZALNETIX_AcceptSpread_Pop_Button_Enable", m_CulInfo);
                frm.TextButtonCancel = rmOrderSetting.GetString("ZALNETIX_AcceptSpread_Pop_Button_Disable", m_CulInfo);
                frm.TextContent = string.Format(rmOrderSetting.GetString("ZALNETIX_AcceptSpread_Pop_Contents", m_CulInfo), Environment.NewLine);
                frm.Text = rmOrderSetting.GetString("ZALNETIX_AcceptSpread_Status", m_CulInfo);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.Cancel)
                {
                    // The re-entrant call made by this assignment sees a new value of 2 and does
                    // not prompt again.
                    cbbAcceptSpread.SelectedValue = 2.ToString();
                }
                frm.Dispose();
            }
            m_AcceptSpread = int.Parse(cbbAcceptSpread.SelectedValue.ToString());
        }

        /// <summary>
        /// Works like the one-click-close handler, with its own flag and baseline. The first event
        /// only records the value, a later switch to 1 asks for confirmation, and Cancel sets 0.
        /// </summary>
        private void cbbOneClickOpen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isFirstOneClickOpen)
            {
                _isFirstOneClickOpen = false;
                _preOnClickOpen = int.Parse(cbbOneClickOpen.SelectedValue.ToString());
            }
            else
            {
                // Prompts only on a transition into 1, compared with the last value this handler
                // recorded.
                if (_preOnClickOpen != 1 && int.Parse(cbbOneClickOpen.SelectedValue.ToString()) == 1)
                {
                    var frm = new SYLENEX031003();
                    frm.TextButtonOK = rmOrderSetting.GetString("ZALNETIX_ChangeToShow_OneClickOpen_Button_YES", m_CulInfo);
                    frm.TextButtonCancel = rmOrderSetting.GetString("ZALNETIX_ChangeToShow_OneClickOpen_Button_NO", m_CulInfo);
                    frm.TextContent = string.Format(rmOrderSetting.GetString("ZALNETIX_ChangeToShow_OneClickOpen_Message", m_CulInfo), Environment.NewLine);
                    frm.Text = rmOrderSetting.GetString("ZALNETIX_ChangeToShow_OneClickOpen_Title", m_CulInfo);
                    frm.ShowDialog(this);
                    if (frm.DialogResult == DialogResult.Cancel)
                    {
                        // The re-entrant call sees a previous value that is not 1 and a new value
                        // of 0, so it records 0 without showing another dialog.
                        cbbOneClickOpen.SelectedValue = 0.ToString();
                    }
                    frm.Dispose();
                }
                // Updated on every later event, so the baseline follows the value actually kept.
                _preOnClickOpen = int.Parse(cbbOneClickOpen.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// Confirms switching bid/ask stop to 1 and falls back to 2 on Cancel. m_BidAskStop starts
        /// at 0, so the first switch to 1 always prompts.
        /// </summary>
        private void cbbBidAskStop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_BidAskStop != 1 && int.Parse(cbbBidAskStop.SelectedValue.ToString()) == 1)
            {
                var frm = new SYLENEX031003();
                frm.TextButtonOK = rmOrderSetting.GetString("ZALNETIX_BidAskStop_Pop_Button_Enable", m_CulInfo);
                frm.TextButtonCancel = rmOrderSetting.GetString("ZALNETIX_BidAskStop_Pop_Button_Disable", m_CulInfo);
                frm.TextContent = string.Format(rmOrderSetting.GetString("ZALNETIX_BidAskStop_Pop_Contents", m_CulInfo), Environment.NewLine);
                frm.Text = rmOrderSetting.GetString("ZALNETIX_BidAskStop_Bid_Ask_Stop_Status", m_CulInfo);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.Cancel)
                {
                    cbbBidAskStop.SelectedValue = 2.ToString();
                }
                frm.Dispose();
            }
            // Stores the final selection, including a reverted one, as the previous value for the
            // next change.
            m_BidAskStop = int.Parse(cbbBidAskStop.SelectedValue.ToString());
        }
    }
}
