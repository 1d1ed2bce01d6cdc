/*
 * Runs a modal dialog that edits the auto-settlement settings: optional upper and lower amount
 * bounds, a settlement criterion, order-delete options, and an optional specified date and time
 * with a daily or weekly repeat. The constructor wires the event handlers, bounds the date pickers
 * by the server date and then calls LoadData, which fills the controls from
 * AutoSettlementSetting.Instance(). Changes to the controls flow through setStatusForButtonDecide,
 * which enables Decide only when every checked section has its input. btnDecide_Click validates,
 * can show a confirmation, builds an AutoSettlementSettingSearchDto and serializes it to JSON. A
 * BackgroundWorker posts that JSON to the API; on success the dialog closes with OK, and on
 * failure it shows a message and reopens modally.
 */
using System;
using System.Windows.Forms;
using ErrorCode = Penguin.Data.Constants.DataAccessConstants.ErrorCode;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Forms;
using Penguin.Dialogs;
using Penguin.Data;
using Penguin.Languages;
using HRSFX024000 = Penguin.Languages.HRSFX024000;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using Penguin.Core.Data;
using System.Resources;
using StyleInfo = Penguin.AppCode.ThemeManager;

namespace Penguin.Dialogs
{
    public partial class HRSFX024001 : MasterDialog
    {
        #region Attribute
        /// <summary>
        /// The two upper and two lower amount fields hold the current amount with and without
        /// thousands separators. Only the amount TextChanged handlers write them, and
        /// btnDecide_Click sends the comma-free ones, so any Text assignment, including those in
        /// LoadData, must pass through those handlers to take effect.
        /// </summary>
        private string textUpperWithoutcomma;
        private string textUpperWithcomma;
        private string textLowerWithcomma;
        private string textLowerWithoutcomma;
        /// <summary>
        /// btnDecide_Click fills these flag strings just before it builds the request DTO. They use
        /// "1" for on and "2" for off.
        /// </summary>
        private string textAutoFlag;
        private string strTimeAutoFlag;
        private string strTimeSpecifiedDate;
        private string strTimeSpecifiedTime;
        private string strTimeOrderDeleteFlag;

        private System.ComponentModel.IContainer components;
        private CustomGroupBox gbSetLimitAmount;
        private Label lblContent;
        private Label lblUpper;
        private Label lblLower;
        private CheckBox chkSetLower;
        private CheckBox chkSetUpper;
        private TextBox txtLowerAmount;
        private Label lblYen2;
        private Label lblYen1;
        private TextBox txtUpperAmount;
        private CheckBox chkConfirm;
        private Controls.Components.PCButton btnDecide;
        private Controls.Components.PCButton btnCancel;
        private Label lblAllsettlement;
        private CustomRadiobutton rdEffectmargin;
        private CustomRadiobutton rdEvaluationprofitandloss;
        private CheckBox chkCancellationOption;
        private CustomGroupBox gbSetSpecifiedTime;
        private CustomCheckbox chkSetTimeText;
        private Label lblSpecifiedTime;
        private CustomCheckbox chkSetTimeOrderDeleteFLG;
        private Label lblMinuteText;
        private Label lblHourText;
        private TextBox txtMinute;
        private TextBox txtHour;
        private Controls.Components.PDateTimePicker pkDateSpecified;
        /// <summary>
        /// Looks up every localized string on this dialog with _culInfo.
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(HRSFX024000));
        /// <summary>
        /// The criterion radio handler sets both this confirmation title and autoSettlementSetting,
        /// so they stay empty until a radio actually changes its checked state.
        /// </summary>
        private string titleAllsettlementcriteria = string.Empty;
        private string autoSettlementSetting = string.Empty;
        /// <summary>
        /// btnDecide_Click sets this to "1" when the cancellation option is checked and to "2"
        /// otherwise.
        /// </summary>
        private string orderDeleteFlag = string.Empty;
        private Label lblSetSpecifiedContent;
        private CustomGroupBox gbInstructionContent;
        private Label lbInstructionContent;
        private Controls.PFlowLayoutPanel flMain;
        private Controls.CustomControl.CustomFlowPanel flTopPanel;
        private Controls.CustomGroupBox gbButtons;
        private Controls.CustomCheckbox chkIncludeLockPositionFlg;
        private Label lblRepeatTime;
        private CustomRadiobutton rdRepeat_None;
        private Controls.Components.PDateTimePicker dtpRepeatEndDate;
        private CustomRadiobutton rdRepeat_Weekly;
        private CustomRadiobutton rdRepeat_Daily;
        private Label lblRepeatEndDate;
        #endregion

        #region Constructor
        /// <summary>
        /// the constructor
        /// </summary>
        public HRSFX024001()
        {
            InitializeComponent();

            // Applies the localized texts and theme colours before the font change and before any
            // data is loaded.
            setupControlsEN();

            CommonUtility.ChangeFont(this, StyleInfo.Instance().FontDialog);

            // Both criterion radios share one handler, which then fires for the radio being
            // unchecked as well as for the one being checked.
            rdEffectmargin.CheckedChanged += rdEffectmargin_CheckedChanged;
            rdEvaluationprofitandloss.CheckedChanged += rdEffectmargin_CheckedChanged;

            // Hour and minute get clamping TextChanged handlers and digit-only KeyPress filters.
            // These are attached before LoadData, so the stored time it writes is clamped too.
            txtHour.TextChanged += txtHour_TextChanged;
            txtMinute.TextChanged += txtMinute_TextChanged;
            txtHour.KeyPress += txtHour_KeyPress;
            txtMinute.KeyPress += txtMinute_KeyPress;

            chkSetTimeText.CheckedChanged += chkSetTimeText_CheckedChanged;

            chkIncludeLockPositionFlg.CheckedChanged += ChkIncludeLockPositionFlg_CheckedChanged;
            rdRepeat_None.CheckedChanged += RdRepeat_None_CheckedChanged;

            // With no server datetime, the pickers keep the wide range the designer gave them.
            string serverDatetime = Penguin.Data.Login.LoginInstance().ServerDatetime;
            if (!string.IsNullOrEmpty(serverDatetime))
            {
                // The specified date may run from the server's day D to D+100. For example, a
                // server time anywhere on day D gives MinDate D at midnight and MaxDate D+100.
                pkDateSpecified.MinDate = DateTexts.ParseDateTime(serverDatetime).Date;
                pkDateSpecified.MaxDate = pkDateSpecified.MinDate.AddDays(100);
                pkDateSpecified.setEnableWeekend(true);

                // The repeat end date gets the same D to D+100 window, computed from the first
                // picker's MinDate, which is the same day.
                dtpRepeatEndDate.MinDate = DateTexts.ParseDateTime(serverDatetime).Date;
                dtpRepeatEndDate.MaxDate = pkDateSpecified.MinDate.AddDays(100);
                dtpRepeatEndDate.setEnableWeekend(true);
            }

            // LoadData has to run after the handlers above are attached. Setting a criterion radio
            // there is what fills autoSettlementSetting and titleAllsettlementcriteria through
            // rdEffectmargin_CheckedChanged.
            LoadData();
        }

        private void RdRepeat_None_CheckedChanged(object sender, EventArgs e)
        {
            // The picker has both a custom Enable flag and the standard Enabled property, and this
            // handler sets both together. Choosing any repeat other than None makes an end date
            // selectable, and setStatusForButtonDecide then requires one.
            if (rdRepeat_None.Checked)
            {
                dtpRepeatEndDate.Enable = false;
                dtpRepeatEndDate.Enabled = false;
            }
            else
            {
                dtpRepeatEndDate.Enable = true;
                dtpRepeatEndDate.Enabled = true;
            }

            setStatusForButtonDecide();
        }

        private void ChkIncludeLockPositionFlg_CheckedChanged(object sender, EventArgs e)
        {
            // The prompt appears only when the box is ticked, the profit-and-loss criterion is
            // selected, and the workspace flag still allows it. Unticking the box shows nothing.
            if (rdEvaluationprofitandloss.Checked && chkIncludeLockPositionFlg.Checked && Penguin.AppCode.Data.Workspace.IsShowConfirmIncludeLock)
            {
                ResourceManager rm = new ResourceManager(typeof(HRSFX024000));
                var dialog = new HRSFX031006(true);
                dialog.Text = rm.GetString("sbMsg", _culInfo);
                dialog.TextCheckBox = rm.GetString("const031061", _culInfo);
                dialog.TextContent = string.Format(rm.GetString("sbMsg031060", _culInfo), Environment.NewLine);
                dialog.TextOKButton = rm.GetString("const704701", _culInfo);
                dialog.TextCancelButton = rm.GetString("const704700", _culInfo);
                dialog.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog blocks here until the confirmation closes, so its DialogResult and
                // IsCheck are final when read below.
                dialog.ShowDialog(this);
                if (dialog.DialogResult == DialogResult.OK)
                {
                    if (dialog.IsCheck)
                    {
                        // When the user ticked the confirmation's own check box and pressed OK,
                        // the prompt is switched off through the workspace flag.
                        Penguin.AppCode.Data.Workspace.IsShowConfirmIncludeLock = false;
                    }
                }
                else
                {
                    // Declining rolls the box back. This re-enters the handler, but Checked is now
                    // false, so no second prompt appears.
                    chkIncludeLockPositionFlg.Checked = false;
                    // Keeps this dialog open in case closing the confirmation left it with a
                    // non-None result.
                    DialogResult = DialogResult.None;
                }
                dialog.Dispose();
            }
        }

        private void chkSetTimeText_CheckedChanged(object sender, EventArgs e)
        {
            // One check box controls the whole time section. The repeat end picker's Enabled
            // follows the box, while its Enable flag also needs a repeat other than None.
            pkDateSpecified.Enable = chkSetTimeText.Checked;
            pkDateSpecified.Enabled = chkSetTimeText.Checked;
            txtHour.Enabled = chkSetTimeText.Checked;
            txtMinute.Enabled = chkSetTimeText.Checked;

            rdRepeat_None.Enabled = chkSetTimeText.Checked;
            rdRepeat_Daily.Enabled = chkSetTimeText.Checked;
            rdRepeat_Weekly.Enabled = chkSetTimeText.Checked;
            dtpRepeatEndDate.Enabled = chkSetTimeText.Checked;
            dtpRepeatEndDate.Enable = chkSetTimeText.Checked && !rdRepeat_None.Checked;

            setStatusForButtonDecide();
        }

        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            // Text that Common.IsNumber rejects, such as pasted letters, clears the box. Clearing
            // raises this handler again with empty text.
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }

            // An empty box is left as it is, and setStatusForButtonDecide then reports the missing
            // hour.
            if (!string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                // Hours above 23 are clamped, so typing 45 leaves "23". Assigning the text
                // re-enters this handler once, and the new value passes unchanged.
                if (int.Parse(((TextBox)sender).Text) > 23)
                {
                    ((TextBox)sender).Text = "23";
                }
            }

            setStatusForButtonDecide();
        }

        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through. Pasted text is not
            // filtered here, which is why TextChanged checks the text again.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            // The minute box mirrors the hour box: non-numeric text is cleared, and values above
            // 59 become "59", so 75 becomes "59".
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;

            }

            if (!string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                if (int.Parse(((TextBox)sender).Text) > 59)
                {
                    ((TextBox)sender).Text = "59";
                }
            }

            setStatusForButtonDecide();
        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void rdEffectmargin_CheckedChanged(object sender, EventArgs e)
        {

            // The Name and Checked test picks out the radio that became checked. The event raised
            // for the radio being unchecked matches neither branch and changes nothing.
            if (((CustomRadiobutton)sender).Name == rdEffectmargin.Name && rdEffectmargin.Checked)
            {
                lblContent.Text = rm.GetString("const024014", _culInfo);
                // Effective margin is stored as criterion "2" and enables no lock-position option,
                // because the include-lock flag applies only to the profit-and-loss criterion.
                titleAllsettlementcriteria = getTextForComfirmScreen("const024004");
                autoSettlementSetting = 2.ToString();
                setStatusForButtonDecide();
                // Both branches reset the group and description heights to the same fixed values
                // after the description text changes.
                gbSetLimitAmount.Height = 265;
                lblContent.Height = 124;
                chkIncludeLockPositionFlg.Enabled = false;
            }
            else if (((CustomRadiobutton)sender).Name == rdEvaluationprofitandloss.Name && rdEvaluationprofitandloss.Checked)
            {
                lblContent.Text = rm.GetString("const024019", _culInfo);
                // Profit and loss is stored as criterion "1", and only this criterion enables the
                // include-lock check box.
                titleAllsettlementcriteria = getTextForComfirmScreen("const024005");
                autoSettlementSetting = 1.ToString();
                setStatusForButtonDecide();
                gbSetLimitAmount.Height = 265;
                lblContent.Height = 124;
                chkIncludeLockPositionFlg.Enabled = true;
            }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            HRSFX002000.MakeValidFormLocation(this);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Subscribing only once the form is shown keeps LoadData's programmatic date
            // assignments in the constructor from running these handlers.
            dtpRepeatEndDate.ValueChanged += DtpRepeatEndDate_ValueChanged; ;
            pkDateSpecified.ValueChanged += PkDateSpecified_ValueChanged;
        }

        private void PkDateSpecified_ValueChanged(object sender, EventArgs e)
        {
            setStatusForButtonDecide();
        }

        private void DtpRepeatEndDate_ValueChanged(object sender, EventArgs e)
        {
            setStatusForButtonDecide();
        }

        /// <summary>
        /// Load the current settings into the controls
        /// </summary>
        public void LoadData()
        {
            // Detached so that ticking the box from stored data does not raise the include-lock
            // confirmation prompt. It is re-attached at the end of this method.
            chkIncludeLockPositionFlg.CheckedChanged -= ChkIncludeLockPositionFlg_CheckedChanged;

            // Load For Limit Setting
            string maxLot = "";
            string minLot = "";
            // Under the Orange layout the fallback bound texts stay empty. Otherwise the defaults
            // come from AllSettlementOrderSetting.
            if (CommonLayout.currentLayout != CommonLayout.LayoutType.Orange)
            {
                maxLot = AllSettlementOrderSetting.Instance().UpperLimit;
                minLot = AllSettlementOrderSetting.Instance().LowerLimit;
            }

            // Stored bounds are used only when autoSettlementFlg is "1". Each bound must also be
            // non-empty and pass Common.IsIntNumber, or the box is left unchecked and shows the
            // default.
            if (Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.autoSettlementFlg.Equals(1.ToString()))
            {
                if (!string.IsNullOrEmpty(Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.lowerBaseAmount) &&
                    Common.IsIntNumber(Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.lowerBaseAmount))
                {
                    // Setting the check box enables its text box through
                    // chkSetLower_CheckedChanged. Setting the text runs
                    // txtLowerAmount_TextChanged, which formats it and fills the cached amount
                    // fields.
                    chkSetLower.Checked = true;
                    txtLowerAmount.Text = Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.lowerBaseAmount;
                }
                else
                {
                    chkSetLower.Checked = false;
                    txtLowerAmount.Text = minLot;
                }

                if (!string.IsNullOrEmpty(Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.upperBaseAmount) &&
                    Common.IsIntNumber(Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.upperBaseAmount))
                {
                    chkSetUpper.Checked = true;
                    txtUpperAmount.Text = Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.upperBaseAmount;
                }
                else
                {
                    chkSetUpper.Checked = false;
                    txtUpperAmount.Text = maxLot;
                }
            }
            else
            {
                chkSetLower.Checked = false;
                txtLowerAmount.Text = minLot;
                chkSetUpper.Checked = false;
                txtUpperAmount.Text = maxLot;
            }


            // An empty criterion defaults to profit and loss, which is "1". Any other non-empty
            // value besides "1" selects effective margin.
            if (!string.IsNullOrEmpty(Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.autoSettlementCriterion))
            {
                if (Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.autoSettlementCriterion.Equals(1.ToString()))
                {
                    rdEvaluationprofitandloss.Checked = true;
                    chkIncludeLockPositionFlg.Enabled = true;
                }
                else
                {
                    rdEffectmargin.Checked = true;
                    chkIncludeLockPositionFlg.Enabled = false;
                }
            }
            else
            {
                rdEvaluationprofitandloss.Checked = true;
                chkIncludeLockPositionFlg.Enabled = true;
            }

            // The include-lock box is ticked only when includeLockPositionFlg is "2", which
            // matches the value btnDecide_Click writes for a ticked box.
            if (Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.includeLockPositionFlg.Equals(2.ToString()))
            {
                chkIncludeLockPositionFlg.Checked = true;
            }
            else
            {
                chkIncludeLockPositionFlg.Checked = false;
            }


            // The cancellation option reads "1" as checked. Every other value, including "2",
            // leaves it unchecked.
            if (Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.orderDeleteFlg.Equals(1.ToString()))
            {
                chkCancellationOption.Checked = true;
            }
            else
            {
                chkCancellationOption.Checked = false;
            }

            // Load For Time Setting
            if (Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.timeAutoSettlementFlg.Equals(1.ToString()))
            {

                // The date and time are restored only if both stored strings are non-empty, but
                // the repeat choice below is read whenever the time flag is "1".
                if (!string.IsNullOrEmpty(Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.specifiedSettlementDate) &&
                    !string.IsNullOrEmpty(Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.specifiedSettlementTime))
                {
                    // Set value text date
                    chkSetTimeText.Checked = true;
                    rdRepeat_None.Enabled = true;
                    rdRepeat_Daily.Enabled = true;
                    rdRepeat_Weekly.Enabled = true;
                    // Dates are stored with dots as year.month.day and split into three integers.
                    // For example, a stored "Y.M.D" gives new DateTime(Y, M, D).
                    string[] strDate = Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.specifiedSettlementDate.Split('.');
                    if (!string.IsNullOrEmpty(strDate[0]))
                    {
                        pkDateSpecified.SelectedDayValue = new DateTime(int.Parse(strDate[0]), int.Parse(strDate[1]), int.Parse(strDate[2]));
                    }

                    // The time is stored as hour.minute, for example "09.30". Part 0 goes to the
                    // hour box and part 1 to the minute box, where the TextChanged handlers clamp
                    // them.
                    txtHour.Text = Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.specifiedSettlementTime.Split('.')[0];
                    txtMinute.Text = Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.specifiedSettlementTime.Split('.')[1];
                }
                // Repeat interval "1" means daily and "2" means weekly. Both need the end date
                // picker fully enabled and restore its stored year.month.day value.
                if (Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.timeOrderRepeatInterval.Equals(1.ToString()))
                {
                    dtpRepeatEndDate.Enable = true;
                    dtpRepeatEndDate.Enabled = true;

                    rdRepeat_Daily.Checked = true;
                    string[] strDate = Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.timeOrderRepeatEndDate.Split('.');
                    if (!string.IsNullOrEmpty(strDate[0]))
                    {
                        dtpRepeatEndDate.SelectedDayValue = new DateTime(int.Parse(strDate[0]), int.Parse(strDate[1]), int.Parse(strDate[2]));
                    }
                }
                else if (Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.timeOrderRepeatInterval.Equals(2.ToString()))
                {
                    dtpRepeatEndDate.Enable = true;
                    dtpRepeatEndDate.Enabled = true;

                    rdRepeat_Weekly.Checked = true;
                    string[] strDate = Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.timeOrderRepeatEndDate.Split('.');
                    if (!string.IsNullOrEmpty(strDate[0]))
                    {
                        dtpRepeatEndDate.SelectedDayValue = new DateTime(int.Parse(strDate[0]), int.Parse(strDate[1]), int.Parse(strDate[2]));
                    }
                }
                else
                {
                    // Any other interval, including "0", selects None and clears the end date
                    // picker.
                    rdRepeat_None.Checked = true;

                    dtpRepeatEndDate.Enable = false;
                    dtpRepeatEndDate.Enabled = false;
                    dtpRepeatEndDate.SelectedDayText = null;
                    dtpRepeatEndDate.ResetEmptyTime();
                }
            }
            else
            {
                // When the time flag is off, the whole time section is reset and disabled,
                // including the repeat options and both pickers.
                rdRepeat_None.Checked = true;

                rdRepeat_None.Enabled = false;
                rdRepeat_Daily.Enabled = false;
                rdRepeat_Weekly.Enabled = false;
                dtpRepeatEndDate.Enable = false;
                dtpRepeatEndDate.Enabled = false;
                dtpRepeatEndDate.SelectedDayText = null;
                dtpRepeatEndDate.ResetEmptyTime();

                // Set value default
                chkSetTimeText.Checked = false;
                // The handler is called directly because setting Checked to a value it already has
                // raises no CheckedChanged event, and the section's controls would otherwise keep
                // their old enabled state.
                chkSetTimeText_CheckedChanged(chkSetTimeText, null);
                pkDateSpecified.Enable = false;

                pkDateSpecified.SelectedDayText = null;
                pkDateSpecified.ResetEmptyTime();

                txtHour.Text = string.Empty;

                txtMinute.Text = string.Empty;
            }


            if (Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetSetting.AutoSettlementSettingSearchDto.timeOrderDeleteFlg.Equals(1.ToString()))
            {
                chkSetTimeOrderDeleteFLG.Checked = true;
            }
            else
            {
                chkSetTimeOrderDeleteFLG.Checked = false;
            }

            // Re-attached only after the stored tick state is applied, so later user clicks can
            // raise the prompt again.
            chkIncludeLockPositionFlg.CheckedChanged += ChkIncludeLockPositionFlg_CheckedChanged;
            chkConfirm.Checked = true;
            // Pressing Esc now acts as btnCancel.
            CancelButton = btnCancel;
            // Decide starts enabled whatever was loaded. It is only re-evaluated once a control
            // change calls setStatusForButtonDecide.
            btnDecide.Enabled = true;

        }

        private string getTextForComfirmScreen(string _type)
        {
            // Fills the confirmation title template with one looked-up string. btnDecide_Click
            // uses the result as the criterion line of the confirmation text.
            return string.Format(rm.GetString("sbMsg024004", _culInfo), rm.GetString(_type, _culInfo));
        }


        private void setStatusForButtonDecide()
        {
            // With no bound and no time checked there is nothing to validate, so Decide stays
            // usable and saves everything switched off.
            if (!chkSetLower.Checked && !chkSetUpper.Checked && !chkSetTimeText.Checked)
            {
                btnDecide.Enabled = true;
            }
            else
            {
                // Each checked section must have its input, and the first missing one disables
                // Decide and returns. Only presence is checked here, not ranges or whether upper
                // exceeds lower.
                if (chkSetLower.Checked)
                {
                    if (string.IsNullOrEmpty(txtLowerAmount.Text.Trim()))
                    {
                        btnDecide.Enabled = false;
                        return;
                    }

                    btnDecide.Enabled = true;
                }

                if (chkSetUpper.Checked)
                {
                    if (string.IsNullOrEmpty(txtUpperAmount.Text.Trim()))
                    {
                        btnDecide.Enabled = false;
                        return;
                    }

                    btnDecide.Enabled = true;
                }

                // A checked time needs both hour and minute. Any repeat other than None also needs
                // an end date text.
                if (chkSetTimeText.Checked)
                {
                    if (string.IsNullOrEmpty(txtHour.Text) ||
                        string.IsNullOrEmpty(txtMinute.Text))
                    {
                        btnDecide.Enabled = false;
                        return;
                    }

                    if (!rdRepeat_None.Checked && string.IsNullOrEmpty(dtpRepeatEndDate.SelectedDayText))
                    {
                        btnDecide.Enabled = false;
                        return;
                    }
                }
            }

            // Reached only when no check failed.
            btnDecide.Enabled = true;
        }
        #region UI Event
        //*************************************/Common Method/*************************************
        /// <summary>
        /// Set controls style
        /// </summary>
        protected override void setupControlsEN()
        {
            BackColor = StyleInfo.Instance().BodyColor;
            // Replaces the designer's placeholder texts with localized strings. This method must
            // run before LoadData, because the repeat radio texts set here are reused as
            // confirmation content.
            Text = rm.GetString("sbMsg024900", _culInfo);

            btnDecide.Text = rm.GetString("sbMsg024003", _culInfo);
            btnCancel.Text = rm.GetString("sbMsg024004", _culInfo);
            lblLower.Text = rm.GetString("sbMsg133", _culInfo);
            lblUpper.Text = rm.GetString("sbMsg134", _culInfo);
            chkConfirm.Text = rm.GetString("sbMsg024008", _culInfo);
            chkSetLower.Text = rm.GetString("sbMsg024006", _culInfo);
            chkSetUpper.Text = rm.GetString("sbMsg024006", _culInfo);
            lblYen1.Text = rm.GetString("sbMsg024009", _culInfo);
            lblYen2.Text = rm.GetString("sbMsg024009", _culInfo);
            lblAllsettlement.Text = rm.GetString("sbMsg024010", _culInfo);
            rdEffectmargin.Text = rm.GetString("sbMsg024011", _culInfo);
            rdEvaluationprofitandloss.Text = rm.GetString("sbMsg024013", _culInfo);
            // Formatting with an empty argument fills the template's first placeholder with
            // nothing.
            chkCancellationOption.Text = string.Format(rm.GetString("sbMsg024017", _culInfo), "");
            gbSetLimitAmount.Text = string.Format(rm.GetString("sbMsg024020", _culInfo), "");
            gbSetSpecifiedTime.Text = string.Format(rm.GetString("sbMsg024600", _culInfo), "");
            lblSetSpecifiedContent.Text = string.Format(rm.GetString("sbMsg024601", _culInfo), "");
            lblHourText.Text = string.Format(rm.GetString("sbMsg024602", _culInfo), "");
            lblMinuteText.Text = string.Format(rm.GetString("sbMsg024603", _culInfo), "");
            lblSpecifiedTime.Text = string.Format(rm.GetString("sbMsg024604", _culInfo), "");
            chkSetTimeText.Text = string.Format(rm.GetString("sbMsg024605", _culInfo), "");
            chkSetTimeOrderDeleteFLG.Text = string.Format(rm.GetString("sbMsg024606", _culInfo), "");
            lblContent.Text = rm.GetString("sbMsg024607", _culInfo);
            lbInstructionContent.Text = rm.GetString("sbMsg024620", _culInfo);

            chkIncludeLockPositionFlg.Text = rm.GetString("sbMsg024650", _culInfo);
            rdRepeat_None.Text = rm.GetString("sbMsg024651", _culInfo);
            rdRepeat_Daily.Text = rm.GetString("sbMsg024652", _culInfo);
            rdRepeat_Weekly.Text = rm.GetString("sbMsg024653", _culInfo);
            lblRepeatEndDate.Text = rm.GetString("sbMsg024654", _culInfo);
            lblRepeatTime.Text = rm.GetString("sbMsg024655", _culInfo);

            gbSetLimitAmount.BorderColor = StyleInfo.Instance().BorderColorTitle;
            gbSetSpecifiedTime.BorderColor = StyleInfo.Instance().BorderColorTitle;

            lblYen2.ForeColor = lblYen1.ForeColor = chkSetUpper.ForeColor = chkSetLower.ForeColor = chkConfirm.ForeColor = StyleInfo.Instance().TextColor;
            lblAllsettlement.ForeColor = lblContent.ForeColor = lblUpper.ForeColor = lblLower.ForeColor = rdEvaluationprofitandloss.ForeColor =
            rdEffectmargin.ForeColor = chkCancellationOption.ForeColor = gbSetLimitAmount.TextColor = gbSetSpecifiedTime.TextColor =
            lblMinuteText.ForeColor = lblHourText.ForeColor = chkSetTimeText.ForeColor = chkSetTimeOrderDeleteFLG.ForeColor =
            lblSpecifiedTime.ForeColor = lblSetSpecifiedContent.ForeColor = lbInstructionContent.ForeColor =
            rdRepeat_None.ForeColor = rdRepeat_Daily.ForeColor = rdRepeat_Weekly.ForeColor = lblRepeatEndDate.ForeColor = lblRepeatTime.ForeColor = chkIncludeLockPositionFlg.ForeColor = StyleInfo.Instance().TextColor;

            btnDecide.EnableFocus = true;
            btnCancel.EnableFocus = true;
        }

        private void chkSetLower_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking a bound disables its box but keeps its text. btnDecide_Click later drops
            // the value when the box is unchecked.
            txtLowerAmount.Enabled = chkSetLower.Checked;
            setStatusForButtonDecide();
        }

        private void chkSetUpper_CheckedChanged(object sender, EventArgs e)
        {
            txtUpperAmount.Enabled = chkSetUpper.Checked;
            setStatusForButtonDecide();
        }

        private void txtLowerAmount_TextChanged(object sender, EventArgs e)
        {
            // An empty box disables Decide only when its bound is checked. Non-empty text may
            // re-enable Decide early, and setStatusForButtonDecide then has the final say.
            if (!string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                if (!btnDecide.Enabled)
                {
                    if (!chkSetUpper.Checked || (chkSetUpper.Checked && !string.IsNullOrEmpty(txtUpperAmount.Text)))
                    {
                        btnDecide.Enabled = true;
                    }
                }

                // A lone "-" is treated as an unfinished negative number: Decide is disabled and
                // the cached values become "0".
                if (((TextBox)sender).Text != "-")
                {
                    // The length limit grows from 13 to 14 while a minus sign is present, so the
                    // sign does not use up a digit.
                    if (((TextBox)sender).MaxLength == 13 && ((TextBox)sender).Text.Contains("-"))
                    {
                        ((TextBox)sender).MaxLength = 13 + 1;
                    }
                    else if (!((TextBox)sender).Text.Contains("-") && ((TextBox)sender).MaxLength != 13)
                    {
                        ((TextBox)sender).MaxLength = 13;
                    }

                    double parsedValue;
                    // Text that does not parse after removing commas is replaced with the last
                    // good comma-free value, which runs this handler again to re-format it.
                    if (double.TryParse(((TextBox)sender).Text.Replace(",", ""), out parsedValue))
                    {
                        double txtLots = Convert.ToDouble(CommonUtility.RemoveCommas(((TextBox)sender).Text));
                        // A non-zero value is rewritten with invariant thousands separators, so
                        // "1234567" becomes "1,234,567". The "#,0" format rounds away any
                        // fraction.
                        if (txtLots != 0)
                        {
                            //Replace comma
                            int CommaNum = ((TextBox)sender).Text.Length;
                            // When re-formatting adds exactly one character, such as a comma, the
                            // caret moves right by one. For example, "1234" with the caret at 4
                            // becomes "1,234" with the caret at 5.
                            int CursorPosint = ((TextBox)sender).SelectionStart;

                            ((TextBox)sender).Text = txtLots.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);

                            textLowerWithoutcomma = CommonUtility.RemoveCommas(((TextBox)sender).Text);
                            textLowerWithcomma = ((TextBox)sender).Text;


                            if (((TextBox)sender).Text.Length == CommaNum + 1)
                            {
                                ((TextBox)sender).SelectionStart = CursorPosint + 1;
                            }
                            else
                            {
                                ((TextBox)sender).SelectionStart = CursorPosint;
                            }
                        }
                        else
                        {
                            // Zero is cached as "0", and inputs such as "00" collapse to "0" with
                            // the caret at the end.
                            textLowerWithcomma = "0";
                            textLowerWithoutcomma = "0";
                            if (((TextBox)sender).Text.Length > 1)
                            {
                                ((TextBox)sender).Text = "0";
                            }
                            ((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length;
                        }
                    }
                    else
                    {
                        ((TextBox)sender).Text = textLowerWithoutcomma;
                    }
                }
                else
                {
                    // The sign alone cannot be saved, so Decide goes off.
                    btnDecide.Enabled = false;
                    textLowerWithcomma = "0";
                    textLowerWithoutcomma = "0";
                }

            }
            else if (chkSetLower.Checked)
            {
                // An emptied, checked lower bound cannot be saved.
                btnDecide.Enabled = false;
            }

            // This runs last and recomputes Decide from all sections, overriding the local enable
            // and disable steps above.
            setStatusForButtonDecide();
        }

        private void txtUpperAmount_TextChanged(object sender, EventArgs e)
        {
            // Mirrors txtLowerAmount_TextChanged for the upper bound. The only difference is that
            // zero is tested first: "000" becomes "0", and "12345" becomes "12,345".
            if (!string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                if (!btnDecide.Enabled)
                {
                    if (!chkSetLower.Checked || (chkSetLower.Checked && !string.IsNullOrEmpty(txtLowerAmount.Text)))
                    {
                        btnDecide.Enabled = true;
                    }
                }

                if (((TextBox)sender).Text != "-")
                {
                    if (((TextBox)sender).MaxLength == 13 && ((TextBox)sender).Text.Contains("-"))
                    {
                        ((TextBox)sender).MaxLength = 13 + 1;
                    }
                    else if (!((TextBox)sender).Text.Contains("-") && ((TextBox)sender).MaxLength != 13)
                    {
                        ((TextBox)sender).MaxLength = 13;
                    }

                    double parsedValue;
                    if (double.TryParse(((TextBox)sender).Text.Replace(",", ""), out parsedValue))
                    {
                        double txtLots = Convert.ToDouble(CommonUtility.RemoveCommas(((TextBox)sender).Text));

                        if (txtLots == 0)
                        {
                            textUpperWithoutcomma = "0";
                            textUpperWithcomma = "0";
                            if (((TextBox)sender).Text.Length > 1)
                            {
                                ((TextBox)sender).Text = "0";
                            }

                            ((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length;
                        }
                        else
                        {
                            //Replace comma
                            int CommaNum = ((TextBox)sender).Text.Length;
                            int CursorPosint = ((TextBox)sender).SelectionStart;
                            ((TextBox)sender).Text = txtLots.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);

                            textUpperWithoutcomma = CommonUtility.RemoveCommas(((TextBox)sender).Text);
                            textUpperWithcomma = ((TextBox)sender).Text;

                            if (((TextBox)sender).Text.Length == CommaNum + 1)
                            {
                                ((TextBox)sender).SelectionStart = CursorPosint + 1;
                            }
                            else
                            {
                                ((TextBox)sender).SelectionStart = CursorPosint;
                            }
                        }
                    }
                    else
                    {
                        ((TextBox)sender).Text = textUpperWithoutcomma;
                    }
                }
                else
                {
                    // A lone "-" disables Decide and caches "0" for the upper bound.
                    btnDecide.Enabled = false;
                    textUpperWithoutcomma = "0";
                    textUpperWithcomma = "0";
                }
            }
            else if (chkSetUpper.Checked)
            {
                btnDecide.Enabled = false;
            }

            setStatusForButtonDecide();
        }

        private void txtLowerAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The KeyPress filter, shared by both amount boxes, lets through digits, Backspace
            // (char 8) and "-". Other control keys and letters are dropped.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != (char)8 && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnDecide_Click(object sender, EventArgs e)
        {
            bool canSignEntry = true;

            // The repeat end date must fall after the specified date. An end date on or before it
            // shows an error and stops the save.
            if (chkSetTimeText.Checked && !rdRepeat_None.Checked && pkDateSpecified.SelectedDayValue >= dtpRepeatEndDate.SelectedDayValue)
            {
                CommonUtility.ShowMessage(rm.GetString("sbMsg025440", _culInfo), "sbMsg025700", rm.GetString("sbMsg025658", _culInfo), this);
                canSignEntry = false;
            }
            else if (chkConfirm.Checked)
            {
                string lowerValue = string.Empty;
                string upperValue = string.Empty;
                string orderDeleteOptionContent = string.Empty;
                string specifiedTimeContent = string.Empty;
                string orderDeleteOptionTimeContent = string.Empty;
                string includeLockContent = string.Empty;

                // The repeat and end-date lines default to the same "not set" string that the
                // unset bounds use below.
                string repeatIntervalContent = rm.GetString("sbMsg025391", _culInfo);
                string strRepeatEndDate = rm.GetString("sbMsg025391", _culInfo);

                if (chkSetLower.Checked)
                {
                    // Each bound line is the box text, which already has separators, followed by
                    // two resource suffixes.
                    lowerValue = txtLowerAmount.Text + rm.GetString("sbMsg025365", _culInfo) + rm.GetString("sbMsg025336", _culInfo);
                }
                else
                {
                    lowerValue = string.Empty;
                }

                // The include-lock line appears only for the profit-and-loss criterion with the
                // box ticked. Otherwise it stays empty.
                if (rdEvaluationprofitandloss.Checked && chkIncludeLockPositionFlg.Checked)
                {
                    includeLockContent = string.Format(rm.GetString("sbMsg025344", _culInfo), Environment.NewLine);
                }

                if (chkSetUpper.Checked)
                {
                    upperValue = txtUpperAmount.Text + rm.GetString("sbMsg025365", _culInfo) + rm.GetString("sbMsg025336", _culInfo);
                }
                else
                {
                    upperValue = string.Empty;
                }

                if (chkCancellationOption.Checked)
                {
                    orderDeleteOptionContent = string.Format(rm.GetString("sbMsg025517", _culInfo), rm.GetString("const022580", _culInfo));
                }
                else
                {
                    orderDeleteOptionContent = string.Format(rm.GetString("sbMsg025517", _culInfo), rm.GetString("sbMsg023830", _culInfo));
                }

                // A bound that is unset or unchecked is shown with the "not set" string.
                if (string.IsNullOrEmpty(lowerValue))
                {
                    lowerValue = rm.GetString("sbMsg025391", _culInfo);
                }
                if (string.IsNullOrEmpty(upperValue))
                {
                    upperValue = rm.GetString("sbMsg025391", _culInfo);
                }
                if (chkSetTimeText.Checked)
                {
                    // The specified time line joins the picker text, the hour and the minute with
                    // resource separators. It shows the raw box text, so an hour typed as "9" is
                    // not padded here.
                    specifiedTimeContent = pkDateSpecified.SelectedDayText + rm.GetString("sbMsg025365", _culInfo) + txtHour.Text + rm.GetString("sbMsg025068", _culInfo) + txtMinute.Text;

                    if (rdRepeat_None.Checked)
                    {
                        repeatIntervalContent = rm.GetString("sbMsg025391", _culInfo);
                    }
                    else if (rdRepeat_Daily.Checked)
                    {
                        repeatIntervalContent = rdRepeat_Daily.Text;
                    }
                    else if (rdRepeat_Weekly.Checked)
                    {
                        repeatIntervalContent = rdRepeat_Weekly.Text;
                    }
                    // The end date is shown only when the picker is both Enabled and Enable, which
                    // is the case only for Daily or Weekly repeat.
                    if (dtpRepeatEndDate.Enabled && dtpRepeatEndDate.Enable)
                    {
                        strRepeatEndDate = dtpRepeatEndDate.SelectedDayText;
                    }

                }
                else
                {
                    specifiedTimeContent = rm.GetString("sbMsg025391", _culInfo);
                }

                if (chkSetTimeOrderDeleteFLG.Checked)
                {
                    orderDeleteOptionTimeContent = string.Format(rm.GetString("sbMsg025517", _culInfo), rm.GetString("const022580", _culInfo));
                }
                else
                {
                    orderDeleteOptionTimeContent = string.Format(rm.GetString("sbMsg025517", _culInfo), rm.GetString("sbMsg023830", _culInfo));
                }

                HRSFX031003 setOrderDialog3 = new HRSFX031003(false);
                setOrderDialog3.Text = rm.GetString("sbMsg025358", _culInfo);
                setOrderDialog3.TextButtonOK = rm.GetString("sbMsg025681", _culInfo);
                setOrderDialog3.TextButtonCancel = rm.GetString("btn900009", _culInfo);
                // The content template is filled positionally. The argument order, newline, upper,
                // lower, criterion, delete option, time, time delete option, include lock, repeat
                // and end date, must match the resource's placeholders.
                setOrderDialog3.TextContent = string.Format(rm.GetString("sbMsg025392", _culInfo), Environment.NewLine, upperValue, lowerValue, titleAllsettlementcriteria, orderDeleteOptionContent,
                    specifiedTimeContent, orderDeleteOptionTimeContent, includeLockContent, repeatIntervalContent, strRepeatEndDate);

                // The confirmation is centred on this dialog and then passed to
                // MakeValidFormLocation before it is shown.
                setOrderDialog3.StartPosition = FormStartPosition.Manual;
                setOrderDialog3.Location = CommonUtility.GetCenterLocation(this, setOrderDialog3.Bounds);
                HRSFX002000.MakeValidFormLocation(setOrderDialog3);
                setOrderDialog3.DisableIcon();
                setOrderDialog3.ShowDialog(this);

                // Any result other than OK, including closing the window, cancels the save.
                if (setOrderDialog3.DialogResult != DialogResult.OK)
                {
                    canSignEntry = false;
                }

                setOrderDialog3.Dispose();
            }


            if (canSignEntry)
            {
                // With at least one bound checked the flag is "1". Only one unchecked bound is
                // blanked: lower if it is unchecked, otherwise upper. When both are checked, both
                // cached values are sent.
                if (chkSetLower.Checked || chkSetUpper.Checked)
                {
                    textAutoFlag = 1.ToString();

                    if (!chkSetLower.Checked)
                    {
                        textLowerWithoutcomma = string.Empty;
                    }
                    else if (!chkSetUpper.Checked)
                    {
                        textUpperWithoutcomma = string.Empty;
                    }
                }
                else if (!chkSetLower.Checked && !chkSetUpper.Checked)
                {
                    // With neither bound checked the flag is "2" and both amounts are sent empty.
                    textAutoFlag = 2.ToString();
                    textLowerWithoutcomma = string.Empty;
                    textUpperWithoutcomma = string.Empty;
                }

                //Option
                if (chkCancellationOption.Checked)
                {
                    orderDeleteFlag = 1.ToString();
                }
                else
                {
                    orderDeleteFlag = 2.ToString();
                }

                // Specified Time
                if (chkSetTimeText.Checked)
                {
                    // The date is sent with dots instead of slashes, matching what LoadData splits
                    // on. The time is padded to two digits, so hour "9" and minute "5" become
                    // "09.05".
                    strTimeAutoFlag = 1.ToString();
                    strTimeSpecifiedDate = pkDateSpecified.SelectedDayText.Replace(@"/", ".");
                    strTimeSpecifiedTime = string.Format("{0:00}", decimal.Parse(txtHour.Text)) + ".";
                    strTimeSpecifiedTime += string.Format("{0:00}", decimal.Parse(txtMinute.Text));
                }
                else
                {
                    strTimeAutoFlag = 2.ToString();
                    strTimeSpecifiedDate = string.Empty;
                    strTimeSpecifiedTime = string.Empty;
                }

                //Option
                if (chkSetTimeOrderDeleteFLG.Checked)
                {
                    strTimeOrderDeleteFlag = 1.ToString();
                }
                else
                {
                    strTimeOrderDeleteFlag = 2.ToString();
                }

                // The dialog is hidden while the request runs. The completion handler either
                // closes it or shows it again.
                this.Hide();

                UpdateSetting setting = new UpdateSetting();
                setting.SessionId = PDBase.Instance().SessionId;
                AutoSettlementSettingSearchDto settingDto = new AutoSettlementSettingSearchDto()
                {
                    autoSettlementFlg = textAutoFlag,
                    lowerBaseAmount = textLowerWithoutcomma,
                    upperBaseAmount = textUpperWithoutcomma,
                    autoSettlementCriterion = autoSettlementSetting,
                    orderDeleteFlg = orderDeleteFlag,
                    timeAutoSettlementFlg = strTimeAutoFlag,
                    specifiedSettlementDate = strTimeSpecifiedDate,
                    specifiedSettlementTime = strTimeSpecifiedTime,
                    timeOrderDeleteFlg = strTimeOrderDeleteFlag
                };

                // This mirrors LoadData: "2" means include locked positions and is sent only with
                // the profit-and-loss criterion. Every other case sends "1".
                if (rdEvaluationprofitandloss.Checked && chkIncludeLockPositionFlg.Checked)
                {
                    settingDto.includeLockPositionFlg = 2.ToString();
                }
                else
                {
                    settingDto.includeLockPositionFlg = 1.ToString();
                }

                // Repeat interval "1" is daily and "2" is weekly, each sent with a dotted end
                // date. Otherwise "0" and an empty end date are sent, including whenever the time
                // is unchecked.
                if (chkSetTimeText.Checked)
                {
                    if (rdRepeat_Daily.Checked)
                    {
                        settingDto.timeOrderRepeatInterval = 1.ToString();
                        settingDto.timeOrderRepeatEndDate = dtpRepeatEndDate.SelectedDayText.Replace(@"/", ".");
                    }
                    else if (rdRepeat_Weekly.Checked)
                    {
                        settingDto.timeOrderRepeatInterval = 2.ToString();
                        settingDto.timeOrderRepeatEndDate = dtpRepeatEndDate.SelectedDayText.Replace(@"/", ".");
                    }
                    else
                    {
                        settingDto.timeOrderRepeatInterval = 0.ToString();
                        settingDto.timeOrderRepeatEndDate = "";
                    }
                }
                else
                {
                    settingDto.timeOrderRepeatInterval = 0.ToString();
                    settingDto.timeOrderRepeatEndDate = "";
                }

                setting.AutoSettlementSettingSearchDto = settingDto;

                // The serialized JSON, not the DTO, is handed to the worker, so DoWork builds
                // nothing from controls on the background thread.
                string request = setting.ToJson(true);

                // A new worker is created for each save. Its completion handler runs on the UI
                // thread, where it can touch the form.
                System.ComponentModel.BackgroundWorker bgwCloseSettlement = new System.ComponentModel.BackgroundWorker();
                bgwCloseSettlement.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwCloseSettlement_DoWork);
                bgwCloseSettlement.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwCloseSettlement_RunWorkerCompleted);
                bgwCloseSettlement.RunWorkerAsync(request);
            }
            // btnDecide carries DialogResult.Cancel in the designer, and the button applies that
            // before this Click handler runs. Resetting it to None here keeps the dialog from
            // closing, so the outcome is left to the worker's completion handler.
            DialogResult = DialogResult.None;
        }


        private void bgwCloseSettlement_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. It only reads the JSON argument and the endpoint URL
            // and makes the API call, so it touches no controls.
            string strInput = e.Argument as string;
            string strUrl = ApiEndpoint.ApiEntryUrl + ApiEndpoint.ApiSetting;
            var caller = new Penguin.Core.HTTP.PIXAPI();
            // The PIXAPI call's return value becomes e.Result, which the completion handler casts
            // back to PIXAPIResponse.
            e.Result = caller.WebMethod(strInput, strUrl);
        }

        private void bgwCloseSettlement_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Penguin.Core.HTTP.PIXAPIResponse result = e.Result as Penguin.Core.HTTP.PIXAPIResponse;
            // On success the optional acceptance message is shown first, and then setting OK
            // closes the dialog with that result.
            if (result.sCode == ErrorCode.Success)
            {
                ShowSuccessMessage();
                DialogResult = DialogResult.OK;
                return;
            }
            else if (result.sCode == Penguin.Data.Constants.Constant.ApiException)
            {
                // An API exception is reported through ShowResponseNotice, and the dialog reopens
                // modally on top of the workspace's top-most form so the user can retry.
                CommonUtility.ShowResponseNotice(_culInfo, result, this);
                this.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
            }
            else
            {
                // Any other error code shows the server's sMessage under an order-message title,
                // and the dialog reopens for another attempt.
                System.Resources.ResourceManager rmOrder = new System.Resources.ResourceManager(typeof(OrderMessages));
                CommonUtility.ShowMessage(rmOrder.GetString("sbMsg032000", _culInfo), null, result.sMessage, this);
                this.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
            }
            // Resetting after the re-shown modal returns keeps a failed save from closing the
            // dialog; a success returns above and keeps its OK.
            DialogResult = DialogResult.None;
        }

        private void ShowSuccessMessage()
        {
            // The acceptance message appears only when the operation setting ShowDealAcceptanceMsg
            // is 1.
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
            {
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(HRSFX024000));
                CommonUtility.ShowMessage(rm.GetString("sbTitle024000", _culInfo), null, rm.GetString("sbMsg024000", _culInfo), this);
            }
        }

        #endregion

        #region Design Code
        private void flMain_Paint(object sender, PaintEventArgs e)
        {
            // FormHelper draws a border around the main flow panel each time it paints.
            FormHelper.DrawPanelBorder(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container, when one was created, before the base
            // class disposes the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout of three stacked groups above a button row. Several defaults
        /// here drive the runtime logic: both amount boxes start disabled with MaxLength 13, hour
        /// and minute allow two characters, rdRepeat_None starts checked, no criterion radio starts
        /// checked, and btnDecide carries DialogResult.Cancel, which btnDecide_Click resets.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX024001));
            this.gbSetLimitAmount = new Penguin.Controls.CustomGroupBox();
            this.chkIncludeLockPositionFlg = new Penguin.Controls.CustomCheckbox();
            this.rdEffectmargin = new Penguin.Controls.CustomRadiobutton();
            this.rdEvaluationprofitandloss = new Penguin.Controls.CustomRadiobutton();
            this.lblYen2 = new System.Windows.Forms.Label();
            this.lblYen1 = new System.Windows.Forms.Label();
            this.txtUpperAmount = new System.Windows.Forms.TextBox();
            this.txtLowerAmount = new System.Windows.Forms.TextBox();
            this.chkSetUpper = new System.Windows.Forms.CheckBox();
            this.chkCancellationOption = new System.Windows.Forms.CheckBox();
            this.chkSetLower = new System.Windows.Forms.CheckBox();
            this.lblAllsettlement = new System.Windows.Forms.Label();
            this.lblUpper = new System.Windows.Forms.Label();
            this.lblLower = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.chkConfirm = new System.Windows.Forms.CheckBox();
            this.btnDecide = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.gbSetSpecifiedTime = new Penguin.Controls.CustomGroupBox();
            this.lblRepeatEndDate = new System.Windows.Forms.Label();
            this.dtpRepeatEndDate = new Penguin.Controls.Components.PDateTimePicker();
            this.rdRepeat_Weekly = new Penguin.Controls.CustomRadiobutton();
            this.rdRepeat_Daily = new Penguin.Controls.CustomRadiobutton();
            this.rdRepeat_None = new Penguin.Controls.CustomRadiobutton();
            this.lblRepeatTime = new System.Windows.Forms.Label();
            this.lblSetSpecifiedContent = new System.Windows.Forms.Label();
            this.chkSetTimeOrderDeleteFLG = new Penguin.Controls.CustomCheckbox();
            this.lblMinuteText = new System.Windows.Forms.Label();
            this.lblHourText = new System.Windows.Forms.Label();
            this.txtMinute = new System.Windows.Forms.TextBox();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.pkDateSpecified = new Penguin.Controls.Components.PDateTimePicker();
            this.chkSetTimeText = new Penguin.Controls.CustomCheckbox();
            this.lblSpecifiedTime = new System.Windows.Forms.Label();
            this.gbInstructionContent = new Penguin.Controls.CustomGroupBox();
            this.lbInstructionContent = new System.Windows.Forms.Label();
            this.flMain = new Penguin.Controls.PFlowLayoutPanel();
            this.flTopPanel = new Penguin.Controls.CustomControl.CustomFlowPanel();
            this.gbButtons = new Penguin.Controls.CustomGroupBox();
            this.gbSetLimitAmount.SuspendLayout();
            this.gbSetSpecifiedTime.SuspendLayout();
            this.gbInstructionContent.SuspendLayout();
            this.flMain.SuspendLayout();
            this.flTopPanel.SuspendLayout();
            this.gbButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSetLimitAmount
            // 
            this.gbSetLimitAmount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbSetLimitAmount.BorderColor = System.Drawing.Color.Black;
            this.gbSetLimitAmount.BorderSize = 1;
            this.gbSetLimitAmount.Controls.Add(this.chkIncludeLockPositionFlg);
            this.gbSetLimitAmount.Controls.Add(this.rdEffectmargin);
            this.gbSetLimitAmount.Controls.Add(this.rdEvaluationprofitandloss);
            this.gbSetLimitAmount.Controls.Add(this.lblYen2);
            this.gbSetLimitAmount.Controls.Add(this.lblYen1);
            this.gbSetLimitAmount.Controls.Add(this.txtUpperAmount);
            this.gbSetLimitAmount.Controls.Add(this.txtLowerAmount);
            this.gbSetLimitAmount.Controls.Add(this.chkSetUpper);
            this.gbSetLimitAmount.Controls.Add(this.chkCancellationOption);
            this.gbSetLimitAmount.Controls.Add(this.chkSetLower);
            this.gbSetLimitAmount.Controls.Add(this.lblAllsettlement);
            this.gbSetLimitAmount.Controls.Add(this.lblUpper);
            this.gbSetLimitAmount.Controls.Add(this.lblLower);
            this.gbSetLimitAmount.Controls.Add(this.lblContent);
            this.gbSetLimitAmount.Location = new System.Drawing.Point(3, 9);
            this.gbSetLimitAmount.Name = "gbSetLimitAmount";
            this.gbSetLimitAmount.Size = new System.Drawing.Size(665, 294);
            this.gbSetLimitAmount.TabIndex = 4;
            this.gbSetLimitAmount.TextColor = System.Drawing.Color.Black;
            // 
            // chkIncludeLockPositionFlg
            // 
            this.chkIncludeLockPositionFlg.AutoSize = true;
            this.chkIncludeLockPositionFlg.DisableForeColor = System.Drawing.Color.Empty;
            this.chkIncludeLockPositionFlg.Location = new System.Drawing.Point(42, 39);
            this.chkIncludeLockPositionFlg.Name = "chkIncludeLockPositionFlg";
            this.chkIncludeLockPositionFlg.Size = new System.Drawing.Size(16, 17);
            this.chkIncludeLockPositionFlg.TabIndex = 18;
            this.chkIncludeLockPositionFlg.UseVisualStyleBackColor = true;
            // 
            // rdEffectmargin
            // 
            this.rdEffectmargin.AutoSize = true;
            this.rdEffectmargin.DisableForeColor = System.Drawing.Color.Empty;
            this.rdEffectmargin.Location = new System.Drawing.Point(181, 18);
            this.rdEffectmargin.Name = "rdEffectmargin";
            this.rdEffectmargin.Size = new System.Drawing.Size(99, 17);
            this.rdEffectmargin.TabIndex = 2;
            this.rdEffectmargin.Text = "Effective margin";
            this.rdEffectmargin.UseVisualStyleBackColor = true;
            // 
            // rdEvaluationprofitandloss
            // 
            this.rdEvaluationprofitandloss.AutoSize = true;
            this.rdEvaluationprofitandloss.DisableForeColor = System.Drawing.Color.Empty;
            this.rdEvaluationprofitandloss.Location = new System.Drawing.Point(104, 18);
            this.rdEvaluationprofitandloss.Name = "rdEvaluationprofitandloss";
            this.rdEvaluationprofitandloss.Size = new System.Drawing.Size(156, 17);
            this.rdEvaluationprofitandloss.TabIndex = 1;
            this.rdEvaluationprofitandloss.TabStop = true;
            this.rdEvaluationprofitandloss.Text = "Evaluation profit and loss";
            this.rdEvaluationprofitandloss.UseVisualStyleBackColor = true;
            // 
            // lblYen2
            // 
            this.lblYen2.AutoSize = true;
            this.lblYen2.Location = new System.Drawing.Point(323, 62);
            this.lblYen2.Name = "lblYen2";
            this.lblYen2.Size = new System.Drawing.Size(29, 13);
            this.lblYen2.TabIndex = 17;
            this.lblYen2.Text = "Yen";
            // 
            // lblYen1
            // 
            this.lblYen1.AutoSize = true;
            this.lblYen1.Location = new System.Drawing.Point(323, 87);
            this.lblYen1.Name = "lblYen1";
            this.lblYen1.Size = new System.Drawing.Size(29, 13);
            this.lblYen1.TabIndex = 16;
            this.lblYen1.Text = "Yen";
            // 
            // txtUpperAmount
            // 
            this.txtUpperAmount.Enabled = false;
            this.txtUpperAmount.Location = new System.Drawing.Point(234, 58);
            this.txtUpperAmount.MaxLength = 13;
            this.txtUpperAmount.Name = "txtUpperAmount";
            this.txtUpperAmount.Size = new System.Drawing.Size(83, 19);
            this.txtUpperAmount.TabIndex = 4;
            this.txtUpperAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUpperAmount.TextChanged += new System.EventHandler(this.txtUpperAmount_TextChanged);
            this.txtUpperAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLowerAmount_KeyPress);
            // 
            // txtLowerAmount
            // 
            this.txtLowerAmount.Enabled = false;
            this.txtLowerAmount.Location = new System.Drawing.Point(234, 83);
            this.txtLowerAmount.MaxLength = 13;
            this.txtLowerAmount.Name = "txtLowerAmount";
            this.txtLowerAmount.Size = new System.Drawing.Size(83, 19);
            this.txtLowerAmount.TabIndex = 6;
            this.txtLowerAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLowerAmount.TextChanged += new System.EventHandler(this.txtLowerAmount_TextChanged);
            this.txtLowerAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLowerAmount_KeyPress);
            // 
            // chkSetUpper
            // 
            this.chkSetUpper.AutoSize = true;
            this.chkSetUpper.Location = new System.Drawing.Point(136, 61);
            this.chkSetUpper.Name = "chkSetUpper";
            this.chkSetUpper.Size = new System.Drawing.Size(18, 17);
            this.chkSetUpper.TabIndex = 3;
            this.chkSetUpper.UseVisualStyleBackColor = true;
            this.chkSetUpper.CheckedChanged += new System.EventHandler(this.chkSetUpper_CheckedChanged);
            // 
            // chkCancellationOption
            // 
            this.chkCancellationOption.AutoSize = true;
            this.chkCancellationOption.Location = new System.Drawing.Point(11, 112);
            this.chkCancellationOption.Name = "chkCancellationOption";
            this.chkCancellationOption.Size = new System.Drawing.Size(18, 17);
            this.chkCancellationOption.TabIndex = 7;
            this.chkCancellationOption.UseVisualStyleBackColor = true;
            // 
            // chkSetLower
            // 
            this.chkSetLower.AutoSize = true;
            this.chkSetLower.Location = new System.Drawing.Point(136, 86);
            this.chkSetLower.Name = "chkSetLower";
            this.chkSetLower.Size = new System.Drawing.Size(18, 17);
            this.chkSetLower.TabIndex = 5;
            this.chkSetLower.UseVisualStyleBackColor = true;
            this.chkSetLower.CheckedChanged += new System.EventHandler(this.chkSetLower_CheckedChanged);
            // 
            // lblAllsettlement
            // 
            this.lblAllsettlement.AutoSize = true;
            this.lblAllsettlement.Location = new System.Drawing.Point(9, 20);
            this.lblAllsettlement.Name = "lblAllsettlement";
            this.lblAllsettlement.Size = new System.Drawing.Size(117, 13);
            this.lblAllsettlement.TabIndex = 9;
            this.lblAllsettlement.Text = "lblAllsettlement";
            // 
            // lblUpper
            // 
            this.lblUpper.AutoSize = true;
            this.lblUpper.Location = new System.Drawing.Point(9, 62);
            this.lblUpper.Name = "lblUpper";
            this.lblUpper.Size = new System.Drawing.Size(51, 13);
            this.lblUpper.TabIndex = 9;
            this.lblUpper.Text = "lblUpper";
            // 
            // lblLower
            // 
            this.lblLower.AutoSize = true;
            this.lblLower.Location = new System.Drawing.Point(9, 87);
            this.lblLower.Name = "lblLower";
            this.lblLower.Size = new System.Drawing.Size(53, 13);
            this.lblLower.TabIndex = 2;
            this.lblLower.Text = "lblLower";
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(9, 135);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(647, 124);
            this.lblContent.TabIndex = 10;
            this.lblContent.Text = "lblContent";
            // 
            // chkConfirm
            // 
            this.chkConfirm.AutoSize = true;
            this.chkConfirm.Location = new System.Drawing.Point(255, 5);
            this.chkConfirm.Name = "chkConfirm";
            this.chkConfirm.Size = new System.Drawing.Size(94, 17);
            this.chkConfirm.TabIndex = 8;
            this.chkConfirm.Text = "chkConfirm";
            this.chkConfirm.UseVisualStyleBackColor = true;
            // 
            // btnDecide
            // 
            this.btnDecide.BackColor = System.Drawing.Color.Transparent;
            this.btnDecide.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDecide.Location = new System.Drawing.Point(244, 23);
            this.btnDecide.Name = "btnDecide";
            this.btnDecide.ReadOnly = false;
            this.btnDecide.Size = new System.Drawing.Size(75, 21);
            this.btnDecide.TabIndex = 9;
            this.btnDecide.Text = "btnDecide";
            this.btnDecide.UseVisualStyleBackColor = true;
            this.btnDecide.Click += new System.EventHandler(this.btnDecide_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbSetSpecifiedTime
            // 
            this.gbSetSpecifiedTime.BorderColor = System.Drawing.Color.Black;
            this.gbSetSpecifiedTime.BorderSize = 1;
            this.gbSetSpecifiedTime.Controls.Add(this.lblRepeatEndDate);
            this.gbSetSpecifiedTime.Controls.Add(this.dtpRepeatEndDate);
            this.gbSetSpecifiedTime.Controls.Add(this.rdRepeat_Weekly);
            this.gbSetSpecifiedTime.Controls.Add(this.rdRepeat_Daily);
            this.gbSetSpecifiedTime.Controls.Add(this.rdRepeat_None);
            this.gbSetSpecifiedTime.Controls.Add(this.lblRepeatTime);
            this.gbSetSpecifiedTime.Controls.Add(this.lblSetSpecifiedContent);
            this.gbSetSpecifiedTime.Controls.Add(this.chkSetTimeOrderDeleteFLG);
            this.gbSetSpecifiedTime.Controls.Add(this.lblMinuteText);
            this.gbSetSpecifiedTime.Controls.Add(this.lblHourText);
            this.gbSetSpecifiedTime.Controls.Add(this.txtMinute);
            this.gbSetSpecifiedTime.Controls.Add(this.txtHour);
            this.gbSetSpecifiedTime.Controls.Add(this.pkDateSpecified);
            this.gbSetSpecifiedTime.Controls.Add(this.chkSetTimeText);
            this.gbSetSpecifiedTime.Controls.Add(this.lblSpecifiedTime);
            this.gbSetSpecifiedTime.Location = new System.Drawing.Point(3, 309);
            this.gbSetSpecifiedTime.Name = "gbSetSpecifiedTime";
            this.gbSetSpecifiedTime.Size = new System.Drawing.Size(665, 120);
            this.gbSetSpecifiedTime.TabIndex = 11;
            this.gbSetSpecifiedTime.TextColor = System.Drawing.Color.Black;
            // 
            // lblRepeatEndDate
            // 
            this.lblRepeatEndDate.AutoSize = true;
            this.lblRepeatEndDate.Location = new System.Drawing.Point(299, 52);
            this.lblRepeatEndDate.Name = "lblRepeatEndDate";
            this.lblRepeatEndDate.Size = new System.Drawing.Size(57, 13);
            this.lblRepeatEndDate.TabIndex = 24;
            this.lblRepeatEndDate.Text = "lblEnd date : ";
            // 
            // dtpRepeatEndDate
            // 
            this.dtpRepeatEndDate.BackColor = System.Drawing.Color.White;
            this.dtpRepeatEndDate.Enable = true;
            this.dtpRepeatEndDate.EnableHolidays = false;
            this.dtpRepeatEndDate.Holidays = null;
            this.dtpRepeatEndDate.HolidaysColor = System.Drawing.Color.Red;
            this.dtpRepeatEndDate.IsManualGetDate = false;
            this.dtpRepeatEndDate.Location = new System.Drawing.Point(389, 47);
            this.dtpRepeatEndDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpRepeatEndDate.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtpRepeatEndDate.MinDate = new System.DateTime(0L);
            this.dtpRepeatEndDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtpRepeatEndDate.Name = "dtpRepeatEndDate";
            this.dtpRepeatEndDate.SelectedDayText = null;
            this.dtpRepeatEndDate.SelectedDayValue = new System.DateTime(0L);
            this.dtpRepeatEndDate.Size = new System.Drawing.Size(92, 20);
            this.dtpRepeatEndDate.TabIndex = 23;
            // 
            // rdRepeat_Weekly
            // 
            this.rdRepeat_Weekly.AutoSize = true;
            this.rdRepeat_Weekly.DisableForeColor = System.Drawing.Color.Empty;
            this.rdRepeat_Weekly.Location = new System.Drawing.Point(240, 50);
            this.rdRepeat_Weekly.Name = "rdRepeat_Weekly";
            this.rdRepeat_Weekly.Size = new System.Drawing.Size(67, 17);
            this.rdRepeat_Weekly.TabIndex = 22;
            this.rdRepeat_Weekly.TabStop = true;
            this.rdRepeat_Weekly.Text = "Weekly";
            this.rdRepeat_Weekly.UseVisualStyleBackColor = true;
            // 
            // rdRepeat_Daily
            // 
            this.rdRepeat_Daily.AutoSize = true;
            this.rdRepeat_Daily.DisableForeColor = System.Drawing.Color.Empty;
            this.rdRepeat_Daily.Location = new System.Drawing.Point(137, 50);
            this.rdRepeat_Daily.Name = "rdRepeat_Daily";
            this.rdRepeat_Daily.Size = new System.Drawing.Size(54, 17);
            this.rdRepeat_Daily.TabIndex = 21;
            this.rdRepeat_Daily.TabStop = true;
            this.rdRepeat_Daily.Text = "Daily";
            this.rdRepeat_Daily.UseVisualStyleBackColor = true;
            // 
            // rdRepeat_None
            // 
            this.rdRepeat_None.AutoSize = true;
            this.rdRepeat_None.DisableForeColor = System.Drawing.Color.Empty;
            this.rdRepeat_None.Location = new System.Drawing.Point(94, 50);
            this.rdRepeat_None.Name = "rdRepeat_None";
            this.rdRepeat_None.Size = new System.Drawing.Size(57, 17);
            this.rdRepeat_None.TabIndex = 20;
            this.rdRepeat_None.TabStop = true;
            this.rdRepeat_None.Text = "None";
            this.rdRepeat_None.Checked = true;
            this.rdRepeat_None.UseVisualStyleBackColor = true;
            // 
            // lblRepeatTime
            // 
            this.lblRepeatTime.AutoSize = true;
            this.lblRepeatTime.Location = new System.Drawing.Point(19, 52);
            this.lblRepeatTime.Name = "lblRepeatTime";
            this.lblRepeatTime.Size = new System.Drawing.Size(39, 13);
            this.lblRepeatTime.TabIndex = 19;
            this.lblRepeatTime.Text = "lblRepeatTime : ";
            // 
            // lblSetSpecifiedContent
            // 
            this.lblSetSpecifiedContent.Location = new System.Drawing.Point(9, 96);
            this.lblSetSpecifiedContent.Name = "lblSetSpecifiedContent";
            this.lblSetSpecifiedContent.Size = new System.Drawing.Size(647, 17);
            this.lblSetSpecifiedContent.TabIndex = 18;
            this.lblSetSpecifiedContent.Text = "lblSetSpecifiedContent :";
            // 
            // chkSetTimeOrderDeleteFLG
            // 
            this.chkSetTimeOrderDeleteFLG.AutoSize = true;
            this.chkSetTimeOrderDeleteFLG.DisableForeColor = System.Drawing.Color.Empty;
            this.chkSetTimeOrderDeleteFLG.Location = new System.Drawing.Point(11, 75);
            this.chkSetTimeOrderDeleteFLG.Name = "chkSetTimeOrderDeleteFLG";
            this.chkSetTimeOrderDeleteFLG.Size = new System.Drawing.Size(133, 17);
            this.chkSetTimeOrderDeleteFLG.TabIndex = 7;
            this.chkSetTimeOrderDeleteFLG.Text = "chkSetTimeOrderDeleteFLG";
            this.chkSetTimeOrderDeleteFLG.UseVisualStyleBackColor = true;
            // 
            // lblMinuteText
            // 
            this.lblMinuteText.AutoSize = true;
            this.lblMinuteText.Location = new System.Drawing.Point(319, 24);
            this.lblMinuteText.Name = "lblMinuteText";
            this.lblMinuteText.Size = new System.Drawing.Size(20, 13);
            this.lblMinuteText.TabIndex = 6;
            this.lblMinuteText.Text = "Minute";
            // 
            // lblHourText
            // 
            this.lblHourText.AutoSize = true;
            this.lblHourText.Location = new System.Drawing.Point(266, 24);
            this.lblHourText.Name = "lblHourText";
            this.lblHourText.Size = new System.Drawing.Size(14, 13);
            this.lblHourText.TabIndex = 5;
            this.lblHourText.Text = "Hour";
            // 
            // txtMinute
            // 
            this.txtMinute.Location = new System.Drawing.Point(287, 21);
            this.txtMinute.MaxLength = 2;
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Size = new System.Drawing.Size(28, 19);
            this.txtMinute.TabIndex = 4;
            // 
            // txtHour
            // 
            this.txtHour.Location = new System.Drawing.Point(234, 21);
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(28, 19);
            this.txtHour.TabIndex = 3;
            // 
            // pkDateSpecified
            // 
            this.pkDateSpecified.BackColor = System.Drawing.Color.White;
            this.pkDateSpecified.Enable = true;
            this.pkDateSpecified.EnableHolidays = false;
            this.pkDateSpecified.Holidays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("pkDateSpecified.Holidays")));
            this.pkDateSpecified.HolidaysColor = System.Drawing.Color.Red;
            this.pkDateSpecified.IsManualGetDate = false;
            this.pkDateSpecified.Location = new System.Drawing.Point(137, 21);
            this.pkDateSpecified.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.pkDateSpecified.MaximumSize = new System.Drawing.Size(1000, 20);
            this.pkDateSpecified.MinDate = new System.DateTime(0L);
            this.pkDateSpecified.MinimumSize = new System.Drawing.Size(0, 20);
            this.pkDateSpecified.Name = "pkDateSpecified";
            this.pkDateSpecified.SelectedDayText = null;
            this.pkDateSpecified.SelectedDayValue = new System.DateTime(0L);
            this.pkDateSpecified.Size = new System.Drawing.Size(92, 20);
            this.pkDateSpecified.TabIndex = 2;
            // 
            // chkSetTimeText
            // 
            this.chkSetTimeText.AutoSize = true;
            this.chkSetTimeText.DisableForeColor = System.Drawing.Color.Empty;
            this.chkSetTimeText.Location = new System.Drawing.Point(63, 23);
            this.chkSetTimeText.Name = "chkSetTimeText";
            this.chkSetTimeText.Size = new System.Drawing.Size(77, 17);
            this.chkSetTimeText.TabIndex = 1;
            this.chkSetTimeText.Text = "lblSetTime";
            this.chkSetTimeText.UseVisualStyleBackColor = true;
            // 
            // lblSpecifiedTime
            // 
            this.lblSpecifiedTime.AutoSize = true;
            this.lblSpecifiedTime.Location = new System.Drawing.Point(9, 24);
            this.lblSpecifiedTime.Name = "lblSpecifiedTime";
            this.lblSpecifiedTime.Size = new System.Drawing.Size(39, 13);
            this.lblSpecifiedTime.TabIndex = 0;
            this.lblSpecifiedTime.Text = "lblSpecifiedTime ";
            // 
            // gbInstructionContent
            // 
            this.gbInstructionContent.BorderColor = System.Drawing.Color.Transparent;
            this.gbInstructionContent.BorderSize = 0;
            this.gbInstructionContent.Controls.Add(this.lbInstructionContent);
            this.gbInstructionContent.Location = new System.Drawing.Point(3, 435);
            this.gbInstructionContent.Name = "gbInstructionContent";
            this.gbInstructionContent.Size = new System.Drawing.Size(665, 69);
            this.gbInstructionContent.TabIndex = 14;
            this.gbInstructionContent.TextColor = System.Drawing.Color.Black;
            // 
            // lbInstructionContent
            // 
            this.lbInstructionContent.Location = new System.Drawing.Point(9, 5);
            this.lbInstructionContent.Name = "lbInstructionContent";
            this.lbInstructionContent.Size = new System.Drawing.Size(647, 67);
            this.lbInstructionContent.TabIndex = 11;
            this.lbInstructionContent.Text = "lblInstructionContent : ";
            // 
            // flMain
            // 
            this.flMain.AutoSize = true;
            this.flMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flMain.Controls.Add(this.gbSetLimitAmount);
            this.flMain.Controls.Add(this.gbSetSpecifiedTime);
            this.flMain.Controls.Add(this.gbInstructionContent);
            this.flMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flMain.Location = new System.Drawing.Point(3, 3);
            this.flMain.Name = "flMain";
            this.flMain.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flMain.Size = new System.Drawing.Size(671, 507);
            this.flMain.TabIndex = 18;
            this.flMain.Paint += new System.Windows.Forms.PaintEventHandler(this.flMain_Paint);
            // 
            // flTopPanel
            // 
            this.flTopPanel.AutoSize = true;
            this.flTopPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flTopPanel.Controls.Add(this.flMain);
            this.flTopPanel.Controls.Add(this.gbButtons);
            this.flTopPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flTopPanel.Location = new System.Drawing.Point(3, 10);
            this.flTopPanel.Name = "flTopPanel";
            this.flTopPanel.Size = new System.Drawing.Size(677, 568);
            this.flTopPanel.TabIndex = 18;
            // 
            // gbButtons
            // 
            this.gbButtons.BorderColor = System.Drawing.Color.Transparent;
            this.gbButtons.BorderSize = 0;
            this.gbButtons.Controls.Add(this.chkConfirm);
            this.gbButtons.Controls.Add(this.btnCancel);
            this.gbButtons.Controls.Add(this.btnDecide);
            this.gbButtons.Location = new System.Drawing.Point(3, 516);
            this.gbButtons.Name = "gbButtons";
            this.gbButtons.Size = new System.Drawing.Size(665, 49);
            this.gbButtons.TabIndex = 19;
            this.gbButtons.TextColor = System.Drawing.Color.Black;
            // 
            // ERFO024010_SetLimitAmount
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(389, 583);
            this.Controls.Add(this.flTopPanel);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(407, 630);
            this.LocationForShowDialog = new System.Drawing.Point(19, 19);
            this.Name = "ERFO024010_SetLimitAmount";
            this.Text = "ERFO024010_SetLimitAmount";
            this.gbSetLimitAmount.ResumeLayout(false);
            this.gbSetLimitAmount.PerformLayout();
            this.gbSetSpecifiedTime.ResumeLayout(false);
            this.gbSetSpecifiedTime.PerformLayout();
            this.gbInstructionContent.ResumeLayout(false);
            this.flMain.ResumeLayout(false);
            this.flTopPanel.ResumeLayout(false);
            this.flTopPanel.PerformLayout();
            this.gbButtons.ResumeLayout(false);
            this.gbButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
