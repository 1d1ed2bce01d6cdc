/*
 * Opens the trading platform's information windows and setting dialogs from the main form.
 * Information windows (position list, position summary, margin status, news, operation calendar,
 * trade condition) each keep one instance in a slot on Workspace.Current. If that slot is null or
 * the window is CLOSED, a new window gets a default size, any user or anchor template bounds, and
 * ShowWd; otherwise the existing window is made visible again. Each then comes to the front and
 * passes its own constant to AddSubMenuInfor before ValidInformationMenu runs. Setting dialogs are
 * modal: centered on an owner, passed to MakeValidFormLocation, shown over the topmost form and
 * disposed, and some push accepted changes to open windows.
 */
#region System
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.HRSFX002000;
using Penguin.Data;
using Penguin.Data.PasswordService;
using Penguin.Dialogs;
using Penguin.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Core;
#endregion
namespace Penguin.Forms
{
    /// <summary>
    /// HRSFX002000.
    /// </summary>
    public partial class HRSFX002000 : MasterForm
    {
        #region Public Function

        /// <summary>
        /// Reuses the window in Workspace.Current.HRSFX02300 unless it is missing or CLOSED. A new
        /// window then takes bounds from three sources in order: the fixed 670x221 default, the
        /// user template, and the anchor template, each overriding the one before it.
        /// </summary>
        public void PositionList()
        {
            if (Workspace.Current.HRSFX02300 == null || Workspace.Current.HRSFX02300.FormState == FormStates.CLOSED)
            {
                HRSFX023000 hrsfx023000= new HRSFX023000();
                Workspace.Current.HRSFX02300 = hrsfx023000;
                hrsfx023000.VisibleState = 1;
                hrsfx023000.FormState = Penguin.Forms.FormState.Open;
                hrsfx023000.FontSize(Workspace.FontSize);
                hrsfx023000.Tooltip(Workspace.TooltipVisible);
                hrsfx023000.Size = new Size(670, 221);
                hrsfx023000.DetachedInfo._size = new Size(670, 221);
                hrsfx023000.Attached = true;
                // A positive DisplayColumn_Position means a saved user layout exists. The window
                // is hidden and its location chosen first: LocationWhenError when IsDisplayByError
                // is set, otherwise the workspace location point. LoadLayoutFromUserTemplate is
                // then called.
                if (PositionListUSerTemplateSetting.Instance().DisplayColumn_Position > 0)
                {
                    hrsfx023000.Visible = false;
                    if (PositionListUSerTemplateSetting.Instance().IsDisplayByError)
                    {
                        hrsfx023000.Location = PositionListUSerTemplateSetting.Instance().LocationWhenError;
                    }
                    else
                    {
                        hrsfx023000.Location = Workspace.Current.LocationPoint;
                    }
                    hrsfx023000.LoadLayoutFromUserTemplate();
                }
                else
                {
                    // Without a user layout, the 670x221 default is set again together with
                    // DetachedInfo._size, and the window is placed at the workspace location
                    // point.
                    hrsfx023000.Size = new Size(670, 221);
                    hrsfx023000.DetachedInfo._size = new Size(670, 221);
                    hrsfx023000.Location = Workspace.Current.LocationPoint;
                }
                hrsfx023000.MinimumSize = FormDefaults.Instance().BasicForm;
                // This runs after the user template, so when Workspace.Anchor is true the anchor
                // template's size and location win over both the default and the user layout.
                if (PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm23000)
                {

                    if (Workspace.Anchor)
                    {
                        hrsfx023000.Size = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor23000.FormSize;
                        hrsfx023000.Location = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor23000.FormLocation;
                    }
                    // The anchor template bounds are stored as AttachedOldSize and
                    // AttachedOldLocation whenever HasForm23000 is set, even when Workspace.Anchor
                    // is false and the window does not use them now.
                    hrsfx023000.AttachedOldSize = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor23000.FormSize;
                    hrsfx023000.AttachedOldLocation = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor23000.FormLocation;
                }
                
                hrsfx023000.ShowWd(true);
            }
            else
            {
                // A window that is already open keeps its size and location. Only its visible
                // state, form state, font size and tooltip setting are refreshed before it is
                // shown again.
                Workspace.Current.HRSFX02300.VisibleState = 1;
                Workspace.Current.HRSFX02300.FormState = Penguin.Forms.FormState.Open;
                Workspace.Current.HRSFX02300.FontSize(Workspace.FontSize);
                Workspace.Current.HRSFX02300.Tooltip(Workspace.TooltipVisible);
                Workspace.Current.HRSFX02300.Visible = true;
            }
            // Both branches meet here. The workspace slot now refers to either the new or the
            // reused window, so it is brought forward and activated the same way in both cases.
            Workspace.Current.HRSFX02300.BringToFront();
            Workspace.Current.HRSFX02300.Activate();

            // Registers this window in the information submenu with constant 4, then revalidates
            // that menu. The other information windows in this file use 5, 6, 8, 11 and 12.
            AddSubMenuInfor(4);
            ValidInformationMenu();
        }
        /// <summary>
        /// ForeseeingChart
        /// </summary>
        public void ForeseeingChart()
        {
            // Runs getOneTimeUrlPredictiveChartWorker_DoWork on a background thread and returns at
            // once. Anything that depends on its result belongs in
            // getOneTimeUrlPredictiveChartWorker_RunWorkerCompleted, not after this call.
            BackgroundWorker bgwGetOneTimeUrlPredictiveChart = new BackgroundWorker();
            bgwGetOneTimeUrlPredictiveChart.DoWork += new DoWorkEventHandler(getOneTimeUrlPredictiveChartWorker_DoWork);
            bgwGetOneTimeUrlPredictiveChart.RunWorkerCompleted += new RunWorkerCompletedEventHandler(getOneTimeUrlPredictiveChartWorker_RunWorkerCompleted);
            bgwGetOneTimeUrlPredictiveChart.RunWorkerAsync();
        }
        /// <summary>
        /// ポジションサマリ
        /// </summary>
        public void PositionSummary()
        {
            // Follows the same reuse-or-create pattern as PositionList for the slot
            // Workspace.Current.HRSFX02400. The differences: it uses CenterParent, its fallback
            // size is 346x167, and its minimum size is BasicFormDomination.
            if (Workspace.Current.HRSFX02400 == null || Workspace.Current.HRSFX02400.FormState == FormStates.CLOSED)
            {
                HRSFX024000 hrsfx024000 = new HRSFX024000();
                Workspace.Current.HRSFX02400 = hrsfx024000;
                hrsfx024000.StartPosition = FormStartPosition.CenterParent;
                hrsfx024000.VisibleState = 1;
                hrsfx024000.FormState = Penguin.Forms.FormState.Open;
                hrsfx024000.FontSize(Workspace.FontSize);
                hrsfx024000.Attached = true;

                // When a user layout exists, no location is assigned here. Only the hidden state
                // and LoadLayoutFromUserTemplate are applied. The fixed 346x167 size and the
                // workspace location point are used only when DisplayColumn is zero or less.
                if (PositionSummaryUSerTemplateSetting.Instance().DisplayColumn > 0)
                {
                    hrsfx024000.Visible = false;
                    hrsfx024000.LoadLayoutFromUserTemplate();
                }
                else
                {
                    hrsfx024000.Size = new Size(346, 167);
                    hrsfx024000.DetachedInfo._size = new Size(346, 167);
                    hrsfx024000.Location = Workspace.Current.LocationPoint;
                }
                hrsfx024000.MinimumSize = FormDefaults.Instance().BasicFormDomination;
                if (PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm24000)
                {

                    if (Workspace.Anchor)
                    {
                        hrsfx024000.Size = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor24000.FormSize;
                        hrsfx024000.Location = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor24000.FormLocation;
                    }
                    hrsfx024000.AttachedOldSize = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor24000.FormSize;
                    hrsfx024000.AttachedOldLocation = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor24000.FormLocation;
                }
                hrsfx024000.ShowWd(true);
            }
            else
            {
                Workspace.Current.HRSFX02400.VisibleState = 1;
                Workspace.Current.HRSFX02400.FormState = Penguin.Forms.FormState.Open;
                Workspace.Current.HRSFX02400.FontSize(Workspace.FontSize);
                Workspace.Current.HRSFX02400.Visible = true;
            }
            // The tooltip setting is applied after the branch, so it reaches both new and reused
            // windows. PositionList instead applies it separately inside each branch.
            Workspace.Current.HRSFX02400.Tooltip(Workspace.TooltipVisible);
            Workspace.Current.HRSFX02400.BringToFront();
            Workspace.Current.HRSFX02400.Activate();

            AddSubMenuInfor(5);
            ValidInformationMenu();
        }
        /// <summary>
        /// 証拠金状況
        /// </summary>
        public void MarginStatus()
        {
            // blnOpen stays true, so a new window is created, when the slot is null or the stored
            // window is CLOSED. An existing, non-closed window clears it and is reused.
            bool blnOpen = true;
            if (Workspace.Current.HRSFX02500 != null &&
                Workspace.Current.HRSFX02500.FormState != FormStates.CLOSED)
            {
                blnOpen = false;
            }

            if (blnOpen)
            {
                HRSFX025000 hrsfx025000 = new HRSFX025000();
                Workspace.Current.HRSFX02500 = hrsfx025000;
                hrsfx025000.VisibleState = 1;
                hrsfx025000.Tooltip(Workspace.TooltipVisible);
                hrsfx025000.FontSize(Workspace.FontSize);
                hrsfx025000.FormState = Penguin.Forms.FormState.Open;
                // There is no user-template step here. The window is made visible before ShowWd
                // and always starts at 700x380. Its location is set only when the anchor template
                // applies with Workspace.Anchor on.
                hrsfx025000.Visible = true;
                hrsfx025000.Attached = true;
                hrsfx025000.MinimumSize = FormDefaults.Instance().BasicForm;
                hrsfx025000.Size = new Size(700, 380);
                hrsfx025000.DetachedInfo._size = new Size(700, 380);
                if (PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm25000)
                {

                    if (Workspace.Anchor)
                    {
                        hrsfx025000.Size = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor25000.FormSize;
                        hrsfx025000.Location = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor25000.FormLocation;
                    }
                    hrsfx025000.AttachedOldSize = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor25000.FormSize;
                    hrsfx025000.AttachedOldLocation = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor25000.FormLocation;
                }
                hrsfx025000.ShowWd(true);
            }
            else
            {
                // A reused margin window keeps its current bounds. Only its state, tooltip and
                // font size are refreshed.
                Workspace.Current.HRSFX02500.VisibleState = 1;
                Workspace.Current.HRSFX02500.FormState = Penguin.Forms.FormState.Open;
                Workspace.Current.HRSFX02500.Tooltip(Workspace.TooltipVisible);
                Workspace.Current.HRSFX02500.FontSize(Workspace.FontSize);
                Workspace.Current.HRSFX02500.Visible = true;
            }
            Workspace.Current.HRSFX02500.Activate();
            Workspace.Current.HRSFX02500.BringToFront();

            AddSubMenuInfor(6);
            ValidInformationMenu();
        }
        /// <summary>
        /// News
        /// </summary>
        private void News()
        {
            // Reuses the window in the Workspace.Current.HRSFX02600 slot unless it is null or
            // CLOSED. The steps after the branch apply to both paths, so a newly created window
            // receives visibility and form state twice, and receives tooltip and font size only
            // after ShowWd.
            bool blnOpen = true;
            if (Workspace.Current.HRSFX02600 != null &&
                Workspace.Current.HRSFX02600.FormState != FormStates.CLOSED)
            {
                blnOpen = false;
            }

            if (blnOpen)
            {
                // After the next assignment, the local _hRSFX026000 and
                // Workspace.Current.HRSFX02600 refer to the same instance, so setting properties
                // through either one affects the same window.
                HRSFX026000 _hRSFX026000 = new HRSFX026000();
                Workspace.Current.HRSFX02600 = _hRSFX026000;
                _hRSFX026000.StartPosition = FormStartPosition.CenterParent;
                Workspace.Current.HRSFX02600.Visible = true;
                Workspace.Current.HRSFX02600.VisibleState = 1;
                Workspace.Current.HRSFX02600.FormState = Penguin.Forms.FormState.Open;
                Workspace.Current.HRSFX02600.Attached = true;
                _hRSFX026000.MinimumSize = FormDefaults.Instance().BasicFormDomination;
                // The fallback size is 584x436, placed at the workspace location point. It is
                // replaced only by the anchor template when HasForm26000 and Workspace.Anchor are
                // both true.
                Workspace.Current.HRSFX02600.Size = new Size(584, 436);
                Workspace.Current.HRSFX02600.DetachedInfo._size = new Size(584, 436);
                _hRSFX026000.Location = Workspace.Current.LocationPoint;

                if (PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm26000)
                {

                    if (Workspace.Anchor)
                    {
                        _hRSFX026000.Size = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor26000.FormSize;
                        _hRSFX026000.Location = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor26000.FormLocation;
                    }
                    _hRSFX026000.AttachedOldSize = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor26000.FormSize;
                    _hRSFX026000.AttachedOldLocation = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor26000.FormLocation;
                }
                
                Workspace.Current.HRSFX02600.ShowWd(true);
            }
            // Shared tail for new and reused news windows: show, refresh settings, bring forward,
            // then register submenu entry 8.
            Workspace.Current.HRSFX02600.Visible = true;
            Workspace.Current.HRSFX02600.VisibleState = 1;
            Workspace.Current.HRSFX02600.Tooltip(Workspace.TooltipVisible);
            Workspace.Current.HRSFX02600.FontSize(Workspace.FontSize);
            Workspace.Current.HRSFX02600.FormState = Penguin.Forms.FormState.Open;
            Workspace.Current.HRSFX02600.Activate();
            Workspace.Current.HRSFX02600.BringToFront();
            AddSubMenuInfor(8);
            ValidInformationMenu();
        }
        /// <summary>
        /// オペレーションカレンダー
        /// </summary>
        private void OperationCalendar()
        {
            // Reuses the slot Workspace.Current.HRSFX02800 unless it is null or CLOSED, following
            // the same pattern as News. The fallback size is 390x388 and the submenu constant is
            // 11.
            bool blnOpen = true;

            if (Workspace.Current.HRSFX02800 != null &&
                Workspace.Current.HRSFX02800.FormState != FormStates.CLOSED)
            {
                blnOpen = false;
            }

            if (blnOpen)
            {
                HRSFX028000 _hRSFX028000 = new HRSFX028000();
                Workspace.Current.HRSFX02800 = _hRSFX028000;
                _hRSFX028000.StartPosition = FormStartPosition.CenterParent;
                Workspace.Current.HRSFX02800.Visible = true;
                Workspace.Current.HRSFX02800.VisibleState = 1;
                Workspace.Current.HRSFX02800.FormState = Penguin.Forms.FormState.Open;
                Workspace.Current.HRSFX02800.Attached = true;
                _hRSFX028000.Location = Workspace.Current.LocationPoint;
                _hRSFX028000.MinimumSize = FormDefaults.Instance().BasicFormDomination;
                Workspace.Current.HRSFX02800.Size = new Size(390, 388);
                Workspace.Current.HRSFX02800.DetachedInfo._size = new Size(390, 388);

                if (PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm28000)
                {

                    if (Workspace.Anchor)
                    {
                        _hRSFX028000.Size = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor28000.FormSize;
                        _hRSFX028000.Location = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor28000.FormLocation;
                    }
                    _hRSFX028000.AttachedOldSize = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor28000.FormSize;
                    _hRSFX028000.AttachedOldLocation = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor28000.FormLocation;
                }
                
                Workspace.Current.HRSFX02800.ShowWd(true);
            }
            // Applied to both new and reused calendar windows. A new window therefore gets its
            // tooltip and font size after ShowWd.
            Workspace.Current.HRSFX02800.Tooltip(Workspace.TooltipVisible);
            Workspace.Current.HRSFX02800.FontSize(Workspace.FontSize);
            Workspace.Current.HRSFX02800.Visible = true;
            Workspace.Current.HRSFX02800.VisibleState = 1;
            Workspace.Current.HRSFX02800.FormState = Penguin.Forms.FormState.Open;
            Workspace.Current.HRSFX02800.Activate();
            Workspace.Current.HRSFX02800.BringToFront();
            AddSubMenuInfor(11);
            ValidInformationMenu();
        }
        /// <summary>
        /// TradeCondition
        /// </summary>
        private void TradeCondition()
        {
            // Reuses the slot Workspace.Current.HRSFX02900 unless it is null or CLOSED, following
            // the same pattern as News. The fallback size is 752x496 and the submenu constant is
            // 12.
            bool blnOpen = true;

            if (Workspace.Current.HRSFX02900 != null &&
                Workspace.Current.HRSFX02900.FormState != FormStates.CLOSED)
            {
                blnOpen = false;
            }

            if (blnOpen)
            {
                HRSFX029000 _hRSFX029000 = new HRSFX029000();
                Workspace.Current.HRSFX02900 = _hRSFX029000;
                _hRSFX029000.StartPosition = FormStartPosition.CenterParent;
                Workspace.Current.HRSFX02900.Visible = true;
                Workspace.Current.HRSFX02900.VisibleState = 1;
                Workspace.Current.HRSFX02900.FormState = Penguin.Forms.FormState.Open;
                Workspace.Current.HRSFX02900.Attached = true;
                _hRSFX029000.MinimumSize = FormDefaults.Instance().BasicFormDomination;
                Workspace.Current.HRSFX02900.Size = new Size(752, 496);
                Workspace.Current.HRSFX02900.DetachedInfo._size = new Size(752, 496);
                _hRSFX029000.Location = Workspace.Current.LocationPoint;
                if (PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm29000)
                {

                    if (Workspace.Anchor)
                    {
                        _hRSFX029000.Size = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor29000.FormSize;
                        _hRSFX029000.Location = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor29000.FormLocation;
                    }
                    _hRSFX029000.AttachedOldSize = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor29000.FormSize;
                    _hRSFX029000.AttachedOldLocation = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor29000.FormLocation;
                }

                Workspace.Current.HRSFX02900.ShowWd(true);
            }
            // Shared tail for new and reused trade condition windows, ending with submenu entry
            // 12.
            Workspace.Current.HRSFX02900.Visible = true;
            Workspace.Current.HRSFX02900.VisibleState = 1;
            Workspace.Current.HRSFX02900.Tooltip(Workspace.TooltipVisible);
            Workspace.Current.HRSFX02900.FontSize(Workspace.FontSize);
            Workspace.Current.HRSFX02900.FormState = Penguin.Forms.FormState.Open;
            Workspace.Current.HRSFX02900.Activate();
            Workspace.Current.HRSFX02900.BringToFront();
            AddSubMenuInfor(12);
            ValidInformationMenu();
        }
        /// <summary>
        /// 注文
        /// </summary>
        public void OrderSetting(MasterForm frmOwner)
        {
            // Passes -1, the value for "no setting changed", so the dialog opens with nothing
            // preselected and centered over the given owner.
            OpenOrderSettingForm(frmOwner, -1);
        }

        /// <summary>
        /// The application's own settings, the counterpart of the server-saved settings page:
        /// the setting dialog, with no item preselected.
        /// </summary>
        private void AppInquirySetting()
        {
            // A null owner makes OpenOrderSettingForm center the dialog over this main form
            // instead of over another window.
            OpenOrderSettingForm(null, -1);
        }

        /// <param name="orderSettingItemSelectedIndex">
        /// 設定内容が変更されている場合、ZALNETIX 画面表示時にIndexを選択状態にして画面を表示する必要がある
        /// 変更がない場合はindex = -1を指定する
        /// </param>
        public void OpenOrderSettingForm(MasterForm frmOwner, int orderSettingItemSelectedIndex)
        {
            // StartPosition is assigned twice. The later value, Manual, is the one in effect, so
            // the Location computed below decides where the dialog appears.
            ZALNETIX _zalneTix = new ZALNETIX();
            _zalneTix.StartPosition = FormStartPosition.CenterParent;
            _zalneTix.Tooltip(Workspace.TooltipVisible);
            _zalneTix.FontSize(Workspace.FontSize);
            _zalneTix.ShowInTaskbar = false;
            _zalneTix.StartPosition = FormStartPosition.Manual;
            _zalneTix.SetOrderSettingIndex(orderSettingItemSelectedIndex);
            // The owner used for centering and for finding the topmost parent is this form when
            // frmOwner is null, otherwise frmOwner. Both branches otherwise do the same steps.
            if (frmOwner == null)
            {
                _zalneTix.Location = CommonUtility.GetCenterLocation(this, _zalneTix.Bounds);
                MakeValidFormLocation(_zalneTix);
                // ShowDialog blocks until the user closes the dialog, so the result check below
                // always sees the final DialogResult.
                _zalneTix.ShowDialog(CommonUtility.GetTopMostForm(this));
            }
            else
            {
                _zalneTix.Location = CommonUtility.GetCenterLocation(frmOwner, _zalneTix.Bounds);
                MakeValidFormLocation(_zalneTix);
                _zalneTix.ShowDialog(CommonUtility.GetTopMostForm(frmOwner));
            }
            // On OK, the lot is recalculated for every pair in CurencyPairs Master (an empty list
            // skips the loop). One-click position settings, the title bar's cross-order check, the
            // display bar and the toolbar buttons are then refreshed. Any other result leaves them
            // unchanged.
            if (_zalneTix.DialogResult == DialogResult.OK)
            {
                for (int i = 0; i < CurencyPairs.Instance().Master.Count; i++)
                {
                    CurencyPairs.Instance().UpdateLotForCurrentData(CurencyPairs.Instance().Master[i]);
                }
                PositionSetting.UpdateOneClick();
                titleBar1.CheckCrossOrder();
                displayBar1.InitControlByChangingSetting();
                toolbar1.RecoverButtonsFollowSetting();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // on every path, whatever result it returned.
            _zalneTix.Dispose();
        }
        /// <summary>
        /// The chosen settingIndex is passed to the dialog before it is shown, so that setting is
        /// selected when the dialog opens. The dialog result is not inspected after it closes.
        /// </summary>
        public void DesignSetting(int settingIndex)
        {
            HRSFX070000 _hRSFX070000 = new HRSFX070000();
            _hRSFX070000.SetSelectedSettingIndex(settingIndex);
            _hRSFX070000.StartPosition = FormStartPosition.CenterParent;
            _hRSFX070000.Tooltip(Workspace.TooltipVisible);
            _hRSFX070000.FontSize(Workspace.FontSize);
            _hRSFX070000.ShowInTaskbar = false;
            _hRSFX070000.StartPosition = FormStartPosition.Manual;
            _hRSFX070000.Location = CommonUtility.GetCenterLocation(this, _hRSFX070000.Bounds);
            MakeValidFormLocation(_hRSFX070000);
            _hRSFX070000.ShowDialog(CommonUtility.GetTopMostForm(this));
        }
        private void HRSFX032000_NotifyHandler(object _sender, EventArgs _event)
        {
        }
        private void m_eventHandle_NotifyHandlerLast(object _sender, EventArgs _event)
        {
        }
        #endregion

        #region private Function
        /// <summary>
        /// The dialog is kept in the field hrsfx011000 rather than a local variable. On OK, every
        /// open window that shows currency pairs reloads them. Null collections and CLOSED windows
        /// are skipped.
        /// </summary>
        private void MySetting()
        {
            hrsfx011000 = new HRSFX011000();
            hrsfx011000.StartPosition = FormStartPosition.CenterParent;
            hrsfx011000.Tooltip(Workspace.TooltipVisible);
            hrsfx011000.FontSize(Workspace.FontSize);
            hrsfx011000.ShowInTaskbar = false;
            hrsfx011000.StartPosition = FormStartPosition.Manual;
            hrsfx011000.Location = CommonUtility.GetCenterLocation(this, hrsfx011000.Bounds);
            MakeValidFormLocation(hrsfx011000);
            hrsfx011000.ShowDialog(CommonUtility.GetTopMostForm(this));
            if (hrsfx011000.DialogResult == DialogResult.OK)
            {
                // These collections are read through the Workspace type itself, so there is one
                // set shared by all workspaces. Charts and economic indicators below are read from
                // each workspace instance instead.
                if (Workspace.HRSFX06000Collection != null)
                {
                    for (int i = 0; i < Workspace.HRSFX06000Collection.Count; i++)
                    {
                        if (Workspace.HRSFX06000Collection[i].FormState != FormStates.CLOSED)
                        {
                            // This collection's reload is called with no argument. The three
                            // collections that follow pass false.
                            Workspace.HRSFX06000Collection[i].InitDataForCbbCurrencyPair();
                        }
                    }
                }

                //710
                if (Workspace.HRSFX06700Collection != null)
                {
                    for (int i = 0; i < Workspace.HRSFX06700Collection.Count; i++)
                    {
                        if (Workspace.HRSFX06700Collection[i].FormState != FormStates.CLOSED)
                        {
                            Workspace.HRSFX06700Collection[i].InitDataForCbbCurrencyPair(false);
                        }
                    }
                }

                //720
                if (Workspace.HRSFX067001Collection != null)
                {
                    for (int i = 0; i < Workspace.HRSFX067001Collection.Count; i++)
                    {
                        if (Workspace.HRSFX067001Collection[i].FormState != FormStates.CLOSED)
                        {
                            Workspace.HRSFX067001Collection[i].InitDataForCbbCurrencyPair(false);
                        }
                    }
                }

                //730
                if (Workspace.HRSFX067002Collection != null)
                {
                    for (int i = 0; i < Workspace.HRSFX067002Collection.Count; i++)
                    {
                        if (Workspace.HRSFX067002Collection[i].FormState != FormStates.CLOSED)
                        {
                            Workspace.HRSFX067002Collection[i].InitDataForCbbCurrencyPair(false);
                        }
                    }
                }

                //for chart
                for (int apk = 0; apk < Workspace.Workspaces.Count; apk++)
                {
                    // Charts belong to each workspace, so every entry in Workspace.Workspaces is
                    // visited, and each open chart in it refreshes its currency pairs.
                    Workspace _apk = Workspace.Workspaces[apk];
                    if (_apk.HRSFX032000Collection != null)
                    {
                        for (int i = 0; i < _apk.HRSFX032000Collection.Count; i++)
                        {
                            if (_apk.HRSFX032000Collection[i].FormState != FormStates.CLOSED)
                            {
                                _apk.HRSFX032000Collection[i].refreshcurrencypair();
                            }
                        }
                    }
                }

                //for 経済指標
                for (int apk = 0; apk < Workspace.Workspaces.Count; apk++)
                {
                    Workspace _apk = Workspace.Workspaces[apk];
                    // Each workspace holds at most one economic indicator window. It is updated
                    // only if present and not CLOSED.
                    if (_apk.EconomicIndicator != null && _apk.EconomicIndicator.FormState != FormStates.CLOSED)
                    {
                        _apk.EconomicIndicator.ChangeMyCurrencySetting();
                    }

                }

                //for ForeseeingChart
                if (Workspace.HRSFX68000 != null && Workspace.HRSFX68000.FormState != FormStates.CLOSED)
                {
                    // The single forecast chart window, read through the Workspace type, updates
                    // its pairs only if it exists and is not CLOSED.
                    Workspace.HRSFX68000.UpdateCurrencyPair();
                }
            }
            // Disposed after the refresh work, whatever the dialog returned.
            hrsfx011000.Dispose();
        }

        /// <summary>
        /// メール設定
        /// </summary>
        private void MailSetting()
        {
            
            HRSFX015000 _hRSFX015000 = new HRSFX015000();
            
            _hRSFX015000.StartPosition = FormStartPosition.CenterParent;
            _hRSFX015000.Tooltip(Workspace.TooltipVisible);
            _hRSFX015000.FontSize(Workspace.FontSize);
            _hRSFX015000.ShowInTaskbar = false;
            _hRSFX015000.StartPosition = FormStartPosition.Manual;
            _hRSFX015000.Location = CommonUtility.GetCenterLocation(this, _hRSFX015000.Bounds);
            MakeValidFormLocation(_hRSFX015000);
            // DialogResult is read before ShowDialog. If the new form already holds Cancel at this
            // point, it is disposed and never displayed.
            if (_hRSFX015000.DialogResult == DialogResult.Cancel)
            {
                _hRSFX015000.Dispose();
                return;
            }
            _hRSFX015000.ShowDialog(CommonUtility.GetTopMostForm(this));
        }

        /// <summary>
        /// ChangePassword(FX + cms)
        /// </summary>
        /// <param name="hrsfx016000"></param>
        private void Password(HRSFX016000 hrsfx016000)
        {

            // The caller creates the form; this method shows it modally and then disposes it. The
            // instance must not be used again after the call returns.
            hrsfx016000.StartPosition = FormStartPosition.CenterParent;
            hrsfx016000.Tooltip(Workspace.TooltipVisible);
            hrsfx016000.FontSize(Workspace.FontSize);
            hrsfx016000.ShowInTaskbar = false;
            hrsfx016000.StartPosition = FormStartPosition.Manual;
            hrsfx016000.Location = CommonUtility.GetCenterLocation(this, hrsfx016000.Bounds);
            MakeValidFormLocation(hrsfx016000);
            hrsfx016000.ShowDialog(CommonUtility.GetTopMostForm(this));
            hrsfx016000.Dispose();
        }
        /// <summary>
        /// ChangeRegisteredPin
        /// </summary>
        private void ChangePin()
        {
            // Uses the same modal steps as the other setting dialogs: centered over this form,
            // location adjusted, shown over the topmost form, then disposed. No result is read.
            ChangeRegisteredPIN _ChangeRegisteredPIN = new ChangeRegisteredPIN();
            _ChangeRegisteredPIN.StartPosition = FormStartPosition.CenterParent;
            _ChangeRegisteredPIN.Tooltip(Workspace.TooltipVisible);
            _ChangeRegisteredPIN.FontSize(Workspace.FontSize);
            _ChangeRegisteredPIN.ShowInTaskbar = false;
            _ChangeRegisteredPIN.StartPosition = FormStartPosition.Manual;
            _ChangeRegisteredPIN.Location = CommonUtility.GetCenterLocation(this, _ChangeRegisteredPIN.Bounds);
            MakeValidFormLocation(_ChangeRegisteredPIN);
            _ChangeRegisteredPIN.ShowDialog(CommonUtility.GetTopMostForm(this));
            _ChangeRegisteredPIN.Dispose();
        }
        /// <summary>
        /// ChangePinSaveSetting
        /// </summary>
        private void ChangeSavedPinSetting()
        {
            // Same modal steps as ChangePin. The dialog's result is not used.
            ChangePinSaveSetting _ChangePinSaveSetting = new ChangePinSaveSetting();
            _ChangePinSaveSetting.StartPosition = FormStartPosition.CenterParent;
            _ChangePinSaveSetting.Tooltip(Workspace.TooltipVisible);
            _ChangePinSaveSetting.FontSize(Workspace.FontSize);
            _ChangePinSaveSetting.ShowInTaskbar = false;
            _ChangePinSaveSetting.StartPosition = FormStartPosition.Manual;
            _ChangePinSaveSetting.Location = CommonUtility.GetCenterLocation(this, _ChangePinSaveSetting.Bounds);
            MakeValidFormLocation(_ChangePinSaveSetting);
            _ChangePinSaveSetting.ShowDialog(CommonUtility.GetTopMostForm(this));
            _ChangePinSaveSetting.Dispose();
        }
        /// <summary>
        /// MFASecuritySetting
        /// </summary>
        private void MFAPinSetting()
        {
            // Same modal steps as ChangePin. The dialog's result is not used.
            MFASecuritySetting _MFASecuritySetting = new MFASecuritySetting();
            _MFASecuritySetting.StartPosition = FormStartPosition.CenterParent;
            _MFASecuritySetting.Tooltip(Workspace.TooltipVisible);
            _MFASecuritySetting.FontSize(Workspace.FontSize);
            _MFASecuritySetting.ShowInTaskbar = false;
            _MFASecuritySetting.StartPosition = FormStartPosition.Manual;
            _MFASecuritySetting.Location = CommonUtility.GetCenterLocation(this, _MFASecuritySetting.Bounds);
            MakeValidFormLocation(_MFASecuritySetting);
            _MFASecuritySetting.ShowDialog(CommonUtility.GetTopMostForm(this));
            _MFASecuritySetting.Dispose();
        }
        /// <summary>
        /// TwoFactorAuthen
        /// </summary>
        private void TwoFactorAuthen()
        {
            // The password setting is loaded on a background thread by
            // BgwGetPasswordSetting_DoWork. All dialogs are opened from the completion handler, so
            // this method returns before anything is shown.
            BackgroundWorker bgwGetPasswordSetting = new BackgroundWorker();
            bgwGetPasswordSetting.DoWork += new DoWorkEventHandler(BgwGetPasswordSetting_DoWork);
            bgwGetPasswordSetting.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgwGetPasswordSetting_RunWorkerCompleted);
            bgwGetPasswordSetting.RunWorkerAsync();
        }

        private void BgwGetPasswordSetting_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result throws if DoWork ended with an exception. Otherwise, any result
            // that is not a GetSetting becomes null through as, and that null is passed to the
            // dialog constructor.
            GetSetting _GetPasswordSetting = e.Result as GetSetting;
            
            TwoFactorAuthenSetting _TwoFactorAuthenSetting = new TwoFactorAuthenSetting(_GetPasswordSetting);
            _TwoFactorAuthenSetting.StartPosition = FormStartPosition.CenterParent;
            _TwoFactorAuthenSetting.Tooltip(Workspace.TooltipVisible);
            _TwoFactorAuthenSetting.FontSize(Workspace.FontSize);
            _TwoFactorAuthenSetting.ShowInTaskbar = false;
            _TwoFactorAuthenSetting.StartPosition = FormStartPosition.Manual;
            _TwoFactorAuthenSetting.Location = CommonUtility.GetCenterLocation(this, _TwoFactorAuthenSetting.Bounds);
            MakeValidFormLocation(_TwoFactorAuthenSetting);
            _TwoFactorAuthenSetting.ShowDialog(CommonUtility.GetTopMostForm(this));
            _TwoFactorAuthenSetting.Dispose();
            // On OK, the QRCode and SecretKey values from the setting dialog are passed to the QR
            // code dialog. Any other result ends the flow here.
            if (_TwoFactorAuthenSetting.DialogResult == DialogResult.OK)
            {
                TwoFactorQRCodeAuthen _TwoFactorQRCodeAuthen = new TwoFactorQRCodeAuthen(_TwoFactorAuthenSetting.QRCode, _TwoFactorAuthenSetting.SecretKey);
                _TwoFactorQRCodeAuthen.StartPosition = FormStartPosition.CenterParent;
                _TwoFactorQRCodeAuthen.Tooltip(Workspace.TooltipVisible);
                _TwoFactorQRCodeAuthen.FontSize(Workspace.FontSize);
                _TwoFactorQRCodeAuthen.ShowInTaskbar = false;
                _TwoFactorQRCodeAuthen.StartPosition = FormStartPosition.Manual;
                _TwoFactorQRCodeAuthen.Location = CommonUtility.GetCenterLocation(this, _TwoFactorQRCodeAuthen.Bounds);
                MakeValidFormLocation(_TwoFactorQRCodeAuthen);
                _TwoFactorQRCodeAuthen.ShowDialog(CommonUtility.GetTopMostForm(this));
                _TwoFactorQRCodeAuthen.Dispose();
                // Cancel on the QR code dialog restarts the whole flow. BeginInvoke queues
                // TwoFactorAuthen on the UI message loop, so this handler returns first and the
                // new fetch does not nest inside it. Each further Cancel repeats the loop.
                if (_TwoFactorQRCodeAuthen.DialogResult == DialogResult.Cancel)
                {
                    this.BeginInvoke((MethodInvoker)(() =>
                   {
                       TwoFactorAuthen();

                   }));
                }
            }
        }

        #endregion
    }
}
