/*
 * Handles saving and restoring the main form's workspace and order-window layout, and ending the
 * session when the connection drops or the service stops. Saving clears the shared
 * PenguinApplicationSetting singleton and refills it from the live form, the workspace, the order
 * windows and several template singletons, then writes it out. The order-window layouts travel
 * through the singleton's LstOrderScreenInfo lists: NewSaveOrder fills them from Workspace's
 * FormInfo entries, and NewLoadOrder copies them back and empties them. Each session-ending
 * handler returns early once a dialog has been flagged or the state is 2, saves through
 * SaveSetting, and finishes with Logout.
 */
#region

using System;
using System.Configuration;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Dialogs;
using Penguin.Properties;
using System.Diagnostics;
using System.Security.Principal;
using System.Web;

#endregion

namespace Penguin.Forms
{
    public partial class HRSFX002000 : MasterForm
    {
        /// <summary>
        /// Gathers every piece of persisted state into PenguinApplicationSetting.Instance(). It
        /// clears the singleton first, refills it section by section, and makes the single
        /// SaveApplicationSetting call last, after every section has been assigned. NewSaveOrder
        /// and AppConfig.SaveToFile also write their own data along the way.
        /// </summary>
        private void SaveAllSetting()
        {
            // If any step throws, the remaining steps are skipped, including the final
            // SaveApplicationSetting, and only the stack trace is logged. The exception is not
            // rethrown, so SaveSetting's handlers never see failures raised inside this block.
            try
            {
                PenguinApplicationSetting.Instance().ClearSetting();
                // Only two values are stored: 2 when the form is maximized and 0 otherwise. A
                // minimized window is therefore saved the same as a normal one. For example,
                // Maximized gives 2 and Minimized gives 0.
                var wsState = 0;
                if (WindowState == FormWindowState.Maximized)
                {
                    wsState = 2;
                }
                Workspace.WindowState = wsState;

                // The older SoundSetting field is emptied and the sound state is stored only
                // through NewSoundSetting, taken from PSound.
                PenguinApplicationSetting.Instance().AppSetting.SoundSetting = "";
                PenguinApplicationSetting.Instance().AppSetting.NewSoundSetting = PSound.GetNewSoundSetting();              
                // The workspace layout is stored as one string built by
                // Workspace.GetSettingString.
                PenguinApplicationSetting.Instance().AppSetting.WorkSpaceSetting = Workspace.GetSettingString();
                // Fills LstOrderScreenInfo from the currently open order windows and writes that
                // list through its own SaveListOrderSetting, separately from the final
                // application-setting write.
                NewSaveOrder();

                // GetInstance is checked for null because it is called on a possibly absent
                // instance; SaveSetting runs only when an instance is returned.
                if (NewsDetails.GetInstance() != null)
                {
                    NewsDetails.GetInstance().SaveSetting();
                }

                // The selected workspace index is stored so the same tab can be selected after the
                // next load.
                PenguinApplicationSetting.Instance().AppSetting.ActivedWorkspaceIndex = Workspace.SelecedtIndex;

                //Save collection curency pairs
                CurencyPairs.Instance().SaveMasterData();
                //Save current application data to myDocument folder
                Penguin.AppCode.Data.Setting.OrderSetting.SaveSetting();
                // The currency-pair master data, order settings and current pair data are each
                // written by their own singletons before the application setting is written.
                CurencyPairs.Instance().SaveCurrentData();
                //Save History Templates
                PenguinApplicationSetting.Instance().DealingHistoryUserTemplate = DealingHistoryUserTemplateSetting.Instance();
                // Each history or list template singleton is attached to the application setting
                // here, so the template values are included in the SaveApplicationSetting call at
                // the end.
                PenguinApplicationSetting.Instance().OrderHistoryUserTemplate = OrderHistoryUSerTemplateSetting.Instance();
                PenguinApplicationSetting.Instance().OrderListUserTemplate = OrderListUSerTemplateSetting.Instance();
                PenguinApplicationSetting.Instance().PositionListUserTemplate = PositionListUSerTemplateSetting.Instance();
                PenguinApplicationSetting.Instance().ReceipTransferHistoryUserTemplate = ReceipTransferHistoryUserTemplateSetting.Instance();
                PenguinApplicationSetting.Instance().AutoDealingHistoryUserTemplate = AutoDealingHistoryUserTemplateSetting.Instance();
                PenguinApplicationSetting.Instance().PositionSummaryUserTemplate = PositionSummaryUSerTemplateSetting.Instance();

                //Save QuickOrder User Template
                PenguinApplicationSetting.Instance().QuickOrderNormalUserTemplateSetting = QuickOrderNormalUserTemplateSetting.Instance();
                // The three quick-order layout templates (normal, large and long) are attached the
                // same way as the history templates above.
                PenguinApplicationSetting.Instance().QuickOrderLargeUserTemplateSetting = QuickOrderLargeUserTemplateSetting.Instance();
                PenguinApplicationSetting.Instance().QuickOrderLongUserTemplateSetting = QuickOrderLongUserTemplateSetting.Instance();
   
                // Save Look and Feel
                AppConfig.Instance.DefaultLoading = false;
                // The theme is taken from the running application and written to AppConfig's own
                // file. DefaultLoading is cleared beforehand.
                AppConfig.Instance.SetThemeFromApp();
                AppConfig.Instance.SaveToFile();
                // Both chart flags are set to true on every save, just before the write, so the
                // saved setting always carries them as true.
                PenguinApplicationSetting.Instance().Chart.IsVersionPh3_22 = true;
                PenguinApplicationSetting.Instance().Chart.IsVersionPh3_40 = true;
                // Writes the collected application setting. Everything assigned above must come
                // before this call to be included in the save.
                PenguinApplicationSetting.Instance().SaveApplicationSetting();
            }
            catch (Exception ex)
            {
                // Only the C_ERR006 prefix and the stack trace are logged; the exception message
                // itself is not written.
                CommonUtility.WriteLog(Constants.C_ERR006 + ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
            }
        }
        /// <summary>
        /// Snapshots the layout of each kind of open order window into OrderScreenInfoSetting
        /// objects and adds them to LstOrderScreenInfo, one list per kind, then writes that list.
        /// For each window the FormInfo fields are copied, the window's own save method is called,
        /// and the snapshot is stored. The loops index a live-form collection and its FormInfo
        /// collection with the same i, so the FormInfo collection must hold an entry at every index
        /// of the form collection. Windows whose FormState is Close are skipped.
        /// </summary>
        private void NewSaveOrder()
        {
            // Creates an empty container when nothing was loaded, so the Add calls below always
            // have lists to append to.
            if (PenguinApplicationSetting.Instance().LstOrderScreenInfo == null)
            {
                PenguinApplicationSetting.Instance().LstOrderScreenInfo = new ListOrderScreenInfoSetting();
            }

            // The single all-close window is saved only while it is not closed. Otherwise
            // AllCloseOrder keeps whatever value it already held.
            if (Workspace.HRSFX06500 != null)
            {
                if (Workspace.HRSFX06500.FormState != Penguin.Forms.FormState.Close)
                {
                    var all_close_order = new OrderScreenInfoSetting();
                    all_close_order.AttachedLocation = Workspace.Form065000._attachedLocation;
                    all_close_order.DetachedLocation = Workspace.Form065000._detachedLocation;
                    all_close_order.SizeForm = Workspace.Form065000._size;
                    all_close_order.VisibleState = Workspace.Form065000._visibleState;
                    all_close_order.Attached = Workspace.Form065000._attached;
                    all_close_order.AttachedState = Workspace.Form065000._attachedState;
                    all_close_order.IsOpen = Workspace.Form065000._isOpen;
                    all_close_order.FormType = Workspace.Form065000._formType;
                    all_close_order.Order = Workspace.Form065000._order;
                    all_close_order.Topmost = Workspace.Form065000._topmost;
                    all_close_order.SizeDetach = Workspace.Form065000._sizeDetach;

                    // The window's NewSaveSetting is called after its FormInfo has been copied and
                    // before the snapshot is stored as AllCloseOrder.
                    Workspace.HRSFX06500.NewSaveSetting();

                    PenguinApplicationSetting.Instance().LstOrderScreenInfo.AllCloseOrder = all_close_order;
                }

            }

            // Each open-order window that is not closed adds one entry to OpenOrder. For example,
            // three windows with the middle one closed add the entries for indices 0 and 2.
            if (Workspace.HRSFX06000Collection != null)
            {
                for (int i = 0; i < Workspace.HRSFX06000Collection.Count; i++)
                {
                    if (Workspace.HRSFX06000Collection[i].FormState != Penguin.Forms.FormState.Close)
                    {
                        var open_order = new OrderScreenInfoSetting();
                        open_order.AttachedLocation = Workspace.FormHRSFX060000Collection[i]._attachedLocation;
                        open_order.DetachedLocation = Workspace.FormHRSFX060000Collection[i]._detachedLocation;
                        open_order.SizeForm = Workspace.FormHRSFX060000Collection[i]._size;
                        open_order.VisibleState = Workspace.FormHRSFX060000Collection[i]._visibleState;
                        open_order.Attached = Workspace.FormHRSFX060000Collection[i]._attached;
                        open_order.AttachedState = Workspace.FormHRSFX060000Collection[i]._attachedState;
                        open_order.IsOpen = Workspace.FormHRSFX060000Collection[i]._isOpen;
                        open_order.FormType = Workspace.FormHRSFX060000Collection[i]._formType;
                        open_order.Order = Workspace.FormHRSFX060000Collection[i]._order;
                        open_order.Topmost = Workspace.FormHRSFX060000Collection[i]._topmost;
                        open_order.SizeDetach = Workspace.FormHRSFX060000Collection[i]._sizeDetach;

                        Workspace.HRSFX06000Collection[i].SaveSetting();
                        // Add appends to whatever OpenOrder already holds. NewLoadOrder empties
                        // these lists after copying them out.
                        PenguinApplicationSetting.Instance().LstOrderScreenInfo.OpenOrder.Add(open_order);

                    }
                }

            }

            // Repeat-order windows follow the same pattern and are stored in RepeatOrder.
            if (Workspace.HRSFX06900Collection != null)
            {
                for (int i = 0; i < Workspace.HRSFX06900Collection.Count; i++)
                {
                    if (Workspace.HRSFX06900Collection[i].FormState != Penguin.Forms.FormState.Close)
                    {
                        var repeat_order = new OrderScreenInfoSetting();
                        repeat_order.AttachedLocation = Workspace.FormHRSFX069000Collection[i]._attachedLocation;
                        repeat_order.DetachedLocation = Workspace.FormHRSFX069000Collection[i]._detachedLocation;
                        repeat_order.SizeForm = Workspace.FormHRSFX069000Collection[i]._size;
                        repeat_order.VisibleState = Workspace.FormHRSFX069000Collection[i]._visibleState;
                        repeat_order.Attached = Workspace.FormHRSFX069000Collection[i]._attached;
                        repeat_order.AttachedState = Workspace.FormHRSFX069000Collection[i]._attachedState;
                        repeat_order.IsOpen = Workspace.FormHRSFX069000Collection[i]._isOpen;
                        repeat_order.FormType = Workspace.FormHRSFX069000Collection[i]._formType;
                        repeat_order.Order = Workspace.FormHRSFX069000Collection[i]._order;
                        repeat_order.Topmost = Workspace.FormHRSFX069000Collection[i]._topmost;
                        repeat_order.SizeDetach = Workspace.FormHRSFX069000Collection[i]._sizeDetach;

                        Workspace.HRSFX06900Collection[i].SaveSetting();
                        PenguinApplicationSetting.Instance().LstOrderScreenInfo.RepeatOrder.Add(repeat_order);

                    }
                }
            }

            // Quick-order windows are read from FormHRSFX067000Collection and stored in
            // QuickOrder.
            if (Workspace.HRSFX06700Collection != null)
            {
                for (int i = 0; i < Workspace.HRSFX06700Collection.Count; i++)
                {
                    if (Workspace.HRSFX06700Collection[i].FormState != Penguin.Forms.FormState.Close)
                    {
                        var quick_order = new OrderScreenInfoSetting();
                        quick_order.AttachedLocation = Workspace.FormHRSFX067000Collection[i]._attachedLocation;
                        quick_order.DetachedLocation = Workspace.FormHRSFX067000Collection[i]._detachedLocation;
                        quick_order.SizeForm = Workspace.FormHRSFX067000Collection[i]._size;
                        quick_order.VisibleState = Workspace.FormHRSFX067000Collection[i]._visibleState;
                        quick_order.Attached = Workspace.FormHRSFX067000Collection[i]._attached;
                        quick_order.AttachedState = Workspace.FormHRSFX067000Collection[i]._attachedState;
                        quick_order.IsOpen = Workspace.FormHRSFX067000Collection[i]._isOpen;
                        quick_order.FormType = Workspace.FormHRSFX067000Collection[i]._formType;
                        quick_order.Order = Workspace.FormHRSFX067000Collection[i]._order;
                        quick_order.Topmost = Workspace.FormHRSFX067000Collection[i]._topmost;
                        quick_order.SizeDetach = Workspace.FormHRSFX067000Collection[i]._sizeDetach;

                        Workspace.HRSFX06700Collection[i].SaveSetting();
                        PenguinApplicationSetting.Instance().LstOrderScreenInfo.QuickOrder.Add(quick_order);
                    }
                }
            }

            // Entries from the 067001 collections go to QuickOrderHorizontal. NewLoadOrder maps
            // them back to FormHRSFX067001Collection, so the two sides must stay paired.
            if (Workspace.HRSFX067001Collection != null)
            {
                for (int i = 0; i < Workspace.HRSFX067001Collection.Count; i++)
                {
                    if (Workspace.HRSFX067001Collection[i].FormState != Penguin.Forms.FormState.Close)
                    {
                        var quick_order_horizontal = new OrderScreenInfoSetting();
                        quick_order_horizontal.AttachedLocation = Workspace.FormHRSFX067001Collection[i]._attachedLocation;
                        quick_order_horizontal.DetachedLocation = Workspace.FormHRSFX067001Collection[i]._detachedLocation;
                        quick_order_horizontal.SizeForm = Workspace.FormHRSFX067001Collection[i]._size;
                        quick_order_horizontal.VisibleState = Workspace.FormHRSFX067001Collection[i]._visibleState;
                        quick_order_horizontal.Attached = Workspace.FormHRSFX067001Collection[i]._attached;
                        quick_order_horizontal.AttachedState = Workspace.FormHRSFX067001Collection[i]._attachedState;
                        quick_order_horizontal.IsOpen = Workspace.FormHRSFX067001Collection[i]._isOpen;
                        quick_order_horizontal.FormType = Workspace.FormHRSFX067001Collection[i]._formType;
                        quick_order_horizontal.Order = Workspace.FormHRSFX067001Collection[i]._order;
                        quick_order_horizontal.Topmost = Workspace.FormHRSFX067001Collection[i]._topmost;
                        quick_order_horizontal.SizeDetach = Workspace.FormHRSFX067001Collection[i]._sizeDetach;

                        Workspace.HRSFX067001Collection[i].SaveSetting();
                        PenguinApplicationSetting.Instance().LstOrderScreenInfo.QuickOrderHorizontal.Add(quick_order_horizontal);
                    }
                }
            }

            // Entries from the 067002 collections go to QuickOrderLarge, which NewLoadOrder maps
            // back to FormHRSFX067002Collection.
            if (Workspace.HRSFX067002Collection != null)
            {
                for (int i = 0; i < Workspace.HRSFX067002Collection.Count; i++)
                {
                    if (Workspace.HRSFX067002Collection[i].FormState != Penguin.Forms.FormState.Close)
                    {
                        var quick_order_large = new OrderScreenInfoSetting();
                        quick_order_large.AttachedLocation = Workspace.FormHRSFX067002Collection[i]._attachedLocation;
                        quick_order_large.DetachedLocation = Workspace.FormHRSFX067002Collection[i]._detachedLocation;
                        quick_order_large.SizeForm = Workspace.FormHRSFX067002Collection[i]._size;
                        quick_order_large.VisibleState = Workspace.FormHRSFX067002Collection[i]._visibleState;
                        quick_order_large.Attached = Workspace.FormHRSFX067002Collection[i]._attached;
                        quick_order_large.AttachedState = Workspace.FormHRSFX067002Collection[i]._attachedState;
                        quick_order_large.IsOpen = Workspace.FormHRSFX067002Collection[i]._isOpen;
                        quick_order_large.FormType = Workspace.FormHRSFX067002Collection[i]._formType;
                        quick_order_large.Order = Workspace.FormHRSFX067002Collection[i]._order;
                        quick_order_large.Topmost = Workspace.FormHRSFX067002Collection[i]._topmost;
                        quick_order_large.SizeDetach = Workspace.FormHRSFX067002Collection[i]._sizeDetach;

                        Workspace.HRSFX067002Collection[i].SaveSetting();
                        PenguinApplicationSetting.Instance().LstOrderScreenInfo.QuickOrderLarge.Add(quick_order_large);
                    }
                }
            }
            // Writes the order-screen list once every kind has been added. An empty list is still
            // written.
            PenguinApplicationSetting.Instance().LstOrderScreenInfo.SaveListOrderSetting();

        }


        /// <summary>
        /// Reverses NewSaveOrder. Each saved OrderScreenInfoSetting becomes a new
        /// Workspace.FormInfo appended to the matching Workspace collection, and the saved lists
        /// are then emptied and AllCloseOrder is set to null, so each saved entry is consumed once.
        /// The pairs are OpenOrder to 060000, RepeatOrder to 069000, QuickOrder to 067000,
        /// QuickOrderLarge to 067002 and QuickOrderHorizontal to 067001.
        /// </summary>
        private void NewLoadOrder()
        {
            // Returns without changes when no order-screen data was loaded. This also keeps the
            // later LoadListOrderSetting call from receiving null.
            if (PenguinApplicationSetting.Instance().LstOrderScreenInfo == null)
            {
                return;
            }

            var LstOrderInfo = PenguinApplicationSetting.Instance().LstOrderScreenInfo;
            // The all-close window's fields are written straight into the existing Form065000
            // entry rather than into a new FormInfo.
            if (LstOrderInfo.AllCloseOrder != null)
            {
                Workspace.Form065000._attachedLocation = LstOrderInfo.AllCloseOrder.AttachedLocation;
                Workspace.Form065000._detachedLocation = LstOrderInfo.AllCloseOrder.DetachedLocation;
                Workspace.Form065000._sizeDetach = LstOrderInfo.AllCloseOrder.SizeDetach;
                Workspace.Form065000._size = LstOrderInfo.AllCloseOrder.SizeForm;
                Workspace.Form065000._visibleState = LstOrderInfo.AllCloseOrder.VisibleState;
                Workspace.Form065000._attached = LstOrderInfo.AllCloseOrder.Attached;
                Workspace.Form065000._attachedState = LstOrderInfo.AllCloseOrder.AttachedState;
                Workspace.Form065000._isOpen = LstOrderInfo.AllCloseOrder.IsOpen;
                Workspace.Form065000._order = LstOrderInfo.AllCloseOrder.Order;
                Workspace.Form065000._topmost = LstOrderInfo.AllCloseOrder.Topmost;
                // Clearing AllCloseOrder means a repeated load will not overwrite Form065000
                // again. A later save sets AllCloseOrder again only if that window is open.
                LstOrderInfo.AllCloseOrder = null;
            }

            // The Count check skips empty lists. Entries are appended after any FormInfo already
            // in the collection; nothing there is removed.
            if (LstOrderInfo.OpenOrder != null)
            {
                if (LstOrderInfo.OpenOrder.Count > 0)
                {
                    for (int i = 0; i < LstOrderInfo.OpenOrder.Count; i++)
                    {
                        var form_info = new Workspace.FormInfo();
                        form_info._attachedLocation = LstOrderInfo.OpenOrder[i].AttachedLocation;
                        form_info._detachedLocation = LstOrderInfo.OpenOrder[i].DetachedLocation;
                        form_info._sizeDetach = LstOrderInfo.OpenOrder[i].SizeDetach;
                        form_info._size = LstOrderInfo.OpenOrder[i].SizeForm;
                        form_info._visibleState = LstOrderInfo.OpenOrder[i].VisibleState;
                        form_info._attached = LstOrderInfo.OpenOrder[i].Attached;
                        form_info._attachedState = LstOrderInfo.OpenOrder[i].AttachedState;
                        form_info._isOpen = LstOrderInfo.OpenOrder[i].IsOpen;
                        form_info._formType = LstOrderInfo.OpenOrder[i].FormType;
                        form_info._order = LstOrderInfo.OpenOrder[i].Order;
                        form_info._topmost = LstOrderInfo.OpenOrder[i].Topmost;
                        Workspace.FormHRSFX060000Collection.Add(form_info);
                    }

                    // The list is cleared only after every entry has been copied, since the loop
                    // reads it by index.
                    LstOrderInfo.OpenOrder.Clear();
                }
            }

            // Repeat-order entries are restored the same way into FormHRSFX069000Collection.
            if (LstOrderInfo.RepeatOrder != null)
            {
                if (LstOrderInfo.RepeatOrder.Count > 0)
                {
                    for (int i = 0; i < LstOrderInfo.RepeatOrder.Count; i++)
                    {
                        var form_info = new Workspace.FormInfo();
                        form_info._attachedLocation = LstOrderInfo.RepeatOrder[i].AttachedLocation;
                        form_info._detachedLocation = LstOrderInfo.RepeatOrder[i].DetachedLocation;
                        form_info._sizeDetach = LstOrderInfo.RepeatOrder[i].SizeDetach;
                        form_info._size = LstOrderInfo.RepeatOrder[i].SizeForm;
                        form_info._visibleState = LstOrderInfo.RepeatOrder[i].VisibleState;
                        form_info._attached = LstOrderInfo.RepeatOrder[i].Attached;
                        form_info._attachedState = LstOrderInfo.RepeatOrder[i].AttachedState;
                        form_info._isOpen = LstOrderInfo.RepeatOrder[i].IsOpen;
                        form_info._formType = LstOrderInfo.RepeatOrder[i].FormType;
                        form_info._order = LstOrderInfo.RepeatOrder[i].Order;
                        form_info._topmost = LstOrderInfo.RepeatOrder[i].Topmost;
                        Workspace.FormHRSFX069000Collection.Add(form_info);
                    }

                    LstOrderInfo.RepeatOrder.Clear();
                }
            }

            // Quick-order entries are restored into FormHRSFX067000Collection.
            if (LstOrderInfo.QuickOrder != null)
            {
                if (LstOrderInfo.QuickOrder.Count > 0)
                {
                    for (int i = 0; i < LstOrderInfo.QuickOrder.Count; i++)
                    {
                        var form_info = new Workspace.FormInfo();
                        form_info._attachedLocation = LstOrderInfo.QuickOrder[i].AttachedLocation;
                        form_info._detachedLocation = LstOrderInfo.QuickOrder[i].DetachedLocation;
                        form_info._sizeDetach = LstOrderInfo.QuickOrder[i].SizeDetach;
                        form_info._size = LstOrderInfo.QuickOrder[i].SizeForm;
                        form_info._visibleState = LstOrderInfo.QuickOrder[i].VisibleState;
                        form_info._attached = LstOrderInfo.QuickOrder[i].Attached;
                        form_info._attachedState = LstOrderInfo.QuickOrder[i].AttachedState;
                        form_info._isOpen = LstOrderInfo.QuickOrder[i].IsOpen;
                        form_info._formType = LstOrderInfo.QuickOrder[i].FormType;
                        form_info._order = LstOrderInfo.QuickOrder[i].Order;
                        form_info._topmost = LstOrderInfo.QuickOrder[i].Topmost;
                        Workspace.FormHRSFX067000Collection.Add(form_info);
                    }

                    LstOrderInfo.QuickOrder.Clear();
                }
            }

            // QuickOrderLarge is restored before QuickOrderHorizontal, the reverse of the save
            // order. Each kind targets its own collection, so this order does not change the
            // result.
            if (LstOrderInfo.QuickOrderLarge != null)
            {
                if (LstOrderInfo.QuickOrderLarge.Count > 0)
                {
                    for (int i = 0; i < LstOrderInfo.QuickOrderLarge.Count; i++)
                    {
                        var form_info = new Workspace.FormInfo();
                        form_info._attachedLocation = LstOrderInfo.QuickOrderLarge[i].AttachedLocation;
                        form_info._detachedLocation = LstOrderInfo.QuickOrderLarge[i].DetachedLocation;
                        form_info._sizeDetach = LstOrderInfo.QuickOrderLarge[i].SizeDetach;
                        form_info._size = LstOrderInfo.QuickOrderLarge[i].SizeForm;
                        form_info._visibleState = LstOrderInfo.QuickOrderLarge[i].VisibleState;
                        form_info._attached = LstOrderInfo.QuickOrderLarge[i].Attached;
                        form_info._attachedState = LstOrderInfo.QuickOrderLarge[i].AttachedState;
                        form_info._isOpen = LstOrderInfo.QuickOrderLarge[i].IsOpen;
                        form_info._formType = LstOrderInfo.QuickOrderLarge[i].FormType;
                        form_info._order = LstOrderInfo.QuickOrderLarge[i].Order;
                        form_info._topmost = LstOrderInfo.QuickOrderLarge[i].Topmost;
                        Workspace.FormHRSFX067002Collection.Add(form_info);
                    }

                    LstOrderInfo.QuickOrderLarge.Clear();
                }
            }

            // Horizontal quick-order entries are restored into FormHRSFX067001Collection.
            if(LstOrderInfo.QuickOrderHorizontal != null)
            {
                if (LstOrderInfo.QuickOrderHorizontal.Count > 0)
                {
                    for (int i = 0; i < LstOrderInfo.QuickOrderHorizontal.Count; i++)
                    {
                        var form_info = new Workspace.FormInfo();
                        form_info._attachedLocation = LstOrderInfo.QuickOrderHorizontal[i].AttachedLocation;
                        form_info._detachedLocation = LstOrderInfo.QuickOrderHorizontal[i].DetachedLocation;
                        form_info._sizeDetach = LstOrderInfo.QuickOrderHorizontal[i].SizeDetach;
                        form_info._size = LstOrderInfo.QuickOrderHorizontal[i].SizeForm;
                        form_info._visibleState = LstOrderInfo.QuickOrderHorizontal[i].VisibleState;
                        form_info._attached = LstOrderInfo.QuickOrderHorizontal[i].Attached;
                        form_info._attachedState = LstOrderInfo.QuickOrderHorizontal[i].AttachedState;
                        form_info._isOpen = LstOrderInfo.QuickOrderHorizontal[i].IsOpen;
                        form_info._formType = LstOrderInfo.QuickOrderHorizontal[i].FormType;
                        form_info._order = LstOrderInfo.QuickOrderHorizontal[i].Order;
                        form_info._topmost = LstOrderInfo.QuickOrderHorizontal[i].Topmost;
                        Workspace.FormHRSFX067001Collection.Add(form_info);
                    }

                    LstOrderInfo.QuickOrderHorizontal.Clear();
                }
            }

            // Runs even when every list was empty, because the list-order window has its own saved
            // entry.
            LoadListOrderSetting(LstOrderInfo);
        }


        /// <summary>
        /// Replaces Workspace.HRSFX068000Info with a fresh FormInfo built from ListOrderSetting
        /// when one was saved; otherwise the existing value is left as it is. The setting argument
        /// must not be null, which NewLoadOrder ensures by returning early.
        /// </summary>
        private void LoadListOrderSetting(ListOrderScreenInfoSetting setting)
        {
            if (setting.ListOrderSetting != null)
            {
                Workspace.HRSFX068000Info = new Workspace.FormInfo()
                {
                    _attachedLocation = setting.ListOrderSetting.AttachedLocation,
                    _detachedLocation = setting.ListOrderSetting.DetachedLocation,
                    _sizeDetach = setting.ListOrderSetting.SizeDetach,
                    _size = setting.ListOrderSetting.SizeForm,
                    _visibleState = setting.ListOrderSetting.VisibleState,
                    _attached = setting.ListOrderSetting.Attached,
                    _attachedState = setting.ListOrderSetting.AttachedState,
                    _isOpen = setting.ListOrderSetting.IsOpen,
                    _formType = setting.ListOrderSetting.FormType,
                    _order = setting.ListOrderSetting.Order,
                    _topmost = setting.ListOrderSetting.Topmost,
                };
            }           
        }

        /// <summary>
        /// Runs the restore only when order-screen data exists.
        /// </summary>
        private void LoadOrder()
        {
            if (PenguinApplicationSetting.Instance().LstOrderScreenInfo != null)
            {
                NewLoadOrder();

            }
        }

        /// <summary>
        /// Saves everything and then writes the login file, and does not let any exception reach
        /// the caller. On a ConfigurationErrorsException the per-user configuration file is deleted
        /// and SaveAllSetting is run once more; CreateLoginFile is not retried on that path. The
        /// empty outer catch absorbs failures raised inside the handlers themselves, such as from
        /// File.Delete or the retry.
        /// </summary>
        public override void SaveSetting()
        {
            try
            {
                // SaveAllSetting catches its own exceptions, so the handlers below are reached
                // mainly by exceptions from CreateLoginFile.
                try
                {
                    //Save workspace of application
                    SaveAllSetting();

                    //create login file instead of setting file
                    HRSFX001000.CreateLoginFile(HRSFX001000.UserID ,HRSFX001000.PassWord);

                }
                catch (ConfigurationErrorsException)
                {
                    // With PerUserRoamingAndLocal, OpenExeConfiguration returns the path of the
                    // user-level configuration file. That file is removed only if it exists, and
                    // then the save is retried.
                    string filename = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                    if (filename != null)
                    {
                        if (File.Exists(filename))
                            File.Delete(filename);
                    }
                    SaveAllSetting();
                }
                catch (Exception ex)
                {
                    // Only the stack trace is logged, with no error prefix.
                    CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Handles a heartbeat failure. It returns at once if the state is 2 or a dialog has
        /// already been flagged. Otherwise it stops the running processes and shows a modal
        /// OK/Cancel dialog. Settings are saved whichever button is chosen, and each button leads
        /// to Logout by its own path.
        /// </summary>
        private void DisconnectedByHeartBeat()
        {
            if (_state == 2)
                return;

            if (showDlg)
                return;

            KillAllProcess();

            // CenterScreen is set here but replaced by a Manual position below, before the dialog
            // is shown.
            var dialog = new HRSFX031003
            {
                Text = rmMsg.GetString("C_CPT_ERR031", _culInfo),
                StartPosition = FormStartPosition.CenterScreen,
                TextContent = rmMsg.GetString("C_ERR031", _culInfo)
            };

            // The message is logged before the dialog is shown, so it is recorded even if the user
            // never answers.
            CommonUtility.WriteLog("HeartBeatError:" + rmMsg.GetString("C_ERR031", _culInfo), ThemeStore.GetInstance().LogFilePath);

            dialog.TextButtonCancel = rmTxt.GetString("C_DLGBUTTON_ERR031_CANCEL", _culInfo);
            dialog.TextButtonOK = rmTxt.GetString("C_DLGBUTTON_ERR031_OK", _culInfo);
            // showDlg is set before the modal dialog opens. Any of these handlers that is called
            // again while the dialog is up then returns early instead of stacking a second dialog.
            showDlg = true;

            //make dialog location
            dialog.StartPosition = FormStartPosition.Manual;
            // The dialog is centred on this form, not on the screen, and then passed through
            // MakeValidFormLocation before it is shown.
            dialog.Location = CommonUtility.GetCenterLocation(this, dialog.Bounds);

            MakeValidFormLocation(dialog);

            // Blocks until the user answers. The owner is the current top-most form.
            dialog.ShowDialog(CommonUtility.GetTopMostForm(this));
            // The form is hidden and settings are saved before the result is checked, so the
            // layout is stored for both OK and Cancel.
            Hide();
            SaveSetting();

            // On OK, the state is reset to 0, sound is released, and every workspace is closed. A
            // setting file is then created, and runningForm is set to None before logging out.
            if (dialog.DialogResult == DialogResult.OK)
            {
                _state = 0;
                AppCode.Data.PSound.DisponseSound();
                Hide();
                DoCloseAllWorkSpaces();
                CreateSettingFile();
                Program.runningForm = Program.MainForm.None;
                Logout();

            }

            // On Cancel, CreateNotFoundSetting runs only when neither Setting.xml nor
            // LiveTradingView.url exists in the app-data folder. For example, if Setting.xml
            // exists, this step is skipped and the method goes straight to Logout. Results other
            // than OK and Cancel match neither branch and reach Dispose without logging out.
            if (dialog.DialogResult == DialogResult.Cancel)
            {
                var currentPath = CommonUtility.GetAppDataPath();
                if (!File.Exists(currentPath + "\\Setting.xml") && !File.Exists(currentPath + "\\LiveTradingView.url"))
                {
                    CreateNotFoundSetting();
                }
                Logout();
            }
            dialog.Dispose();

        }

        /// <summary>
        /// Handles a general disconnect with the same flow as DisconnectedByHeartBeat, using the
        /// ERR014 resource strings. The log line keeps the same prefix as the heartbeat path, so
        /// the two are told apart in the log only by the message text.
        /// </summary>
        private void Disconnected()
        {
            if (_state == 2)
                return;

            if (showDlg)
                return;

            KillAllProcess();

            var dialog = new HRSFX031003
            {
                Text = rmMsg.GetString("C_CPT_ERR014", _culInfo),
                StartPosition = FormStartPosition.CenterScreen,
                TextContent = rmMsg.GetString("C_ERR014", _culInfo)
            };

            CommonUtility.WriteLog("HeartBeatError:" + rmMsg.GetString("C_ERR014", _culInfo), ThemeStore.GetInstance().LogFilePath);

            dialog.TextButtonCancel = rmTxt.GetString("C_DLGBUTTON_ERR014_CANCEL", _culInfo);
            dialog.TextButtonOK = rmTxt.GetString("C_DLGBUTTON_ERR014_OK", _culInfo);
            // Set before ShowDialog, so calls to these handlers while the dialog is open return
            // early.
            showDlg = true;

            //make dialog location
            dialog.StartPosition = FormStartPosition.Manual;
            dialog.Location = CommonUtility.GetCenterLocation(this, dialog.Bounds);

            MakeValidFormLocation(dialog);

            dialog.ShowDialog(CommonUtility.GetTopMostForm(this));
            Hide();
            // Settings are saved after the form is hidden and before the result is checked, so
            // both answers keep the current layout.
            SaveSetting();

            if (dialog.DialogResult == DialogResult.OK)
            {
                _state = 0;
                AppCode.Data.PSound.DisponseSound();
                Hide();
                DoCloseAllWorkSpaces();
                CreateSettingFile();
                Program.runningForm = Program.MainForm.None;
                Logout();

            }

            // The Setting.xml and LiveTradingView.url check here matches the one in
            // DisconnectedByHeartBeat.
            if (dialog.DialogResult == DialogResult.Cancel)
            {
                var currentPath = CommonUtility.GetAppDataPath();
                if (!File.Exists(currentPath + "\\Setting.xml") && !File.Exists(currentPath + "\\LiveTradingView.url"))
                {
                    CreateNotFoundSetting();
                }
                Logout();
            }
            dialog.Dispose();

        }

        /// <summary>
        /// Handles a maintenance stop without offering a choice. The layout is saved, the
        /// workspaces are closed and sound is released, then a message is shown. After that the
        /// form is hidden, a setting file is created and the session logs out.
        /// </summary>
        private void ShowMainternance()
        {
            if (_state == 2)
                return;

            if (showDlg)
                return;

            KillAllProcess();

            showDlg = true;
            // SaveSetting runs before DoCloseAllWorkSpaces, so the layout is captured while the
            // workspaces are still open. NewSaveOrder skips any window whose FormState is Close.
            SaveSetting();
            DoCloseAllWorkSpaces();
            AppCode.Data.PSound.DisponseSound();

            // The message box is shown after the cleanup, so the workspaces have already closed by
            // the time the user sees it.
            CommonUtility.ShowMessage(rmTxt.GetString("C_MSGBOX010_MSGBOX010_HALFERR001", _culInfo), "MSGBOX010", rmTxt.GetString("C_MSGBOX_HALT_TEXT_MSGBOX010", _culInfo), this);

            Hide();

            CreateSettingFile();
            Logout();
        }

        /// <summary>
        /// Shows an error chosen by type and then ends the session: it saves, closes the
        /// workspaces, creates a not-found setting when neither file exists, and logs out.
        /// </summary>
        private void ShowErrorTextPull(int type, string message)
        {
            if (_state == 2)
                return;

            if (showDlg)
                return;

            KillAllProcess();

            string msg = "";
            // Types 0 to 3 use fixed resource texts and ignore message. Type 0 inserts a newline
            // at {0}. Type 4 places a newline at {0} and message at {1}. Any other type shows
            // message as given; for example, type 7 with "X" shows "X".
            switch (type)
            {
                case 0:
                    msg = string.Format(rmTxt.GetString("C_MSGBOX008_MSGBOX008_ERR032", _culInfo), Environment.NewLine);
                    break;
                case 1:
                    msg = rmTxt.GetString("C_MSGBOX008_MSGBOX008_ERR033", _culInfo);
                    break;
                case 2:
                    msg = rmTxt.GetString("C_MSGBOX008_MSGBOX008_ERR009", _culInfo);
                    break;
                case 3:
                    msg = rmTxt.GetString("C_MSGBOX008_MSGBOX008_CLOSED", _culInfo);
                    break;
                case 4:
                    msg = string.Format(rmMsg.GetString("C_CBANNER_ERR120", _culInfo), Environment.NewLine, message);
                    break;
                default:
                    msg = message;
                    break;
            }
            showDlg = true;
            // The C_CBANNER_ERR120MSG title is used for every type; only the body text varies.
            CommonUtility.ShowMessage(rmMsg.GetString("C_CBANNER_ERR120MSG", _culInfo), "MSGBOX008", msg, this);
            // Saving comes before DoCloseAllWorkSpaces so the open order windows are still
            // captured, as in ShowMainternance.
            SaveSetting();
            DoCloseAllWorkSpaces();
            var currentPath = CommonUtility.GetAppDataPath();
            // A not-found setting is created only when neither Setting.xml nor LiveTradingView.url
            // is present, the same rule as the Cancel path of the disconnect handlers.
            if (!File.Exists(currentPath + "\\Setting.xml") && !File.Exists(currentPath + "\\LiveTradingView.url"))
            {
                CreateNotFoundSetting();
            }
            Logout();
        }
    }
}
