/*
 * Lists, for each currency pair and side, the open quantity that can be closed, and sends one
 * request that closes all positions at once. Init runs ReadPositionList, which sums the initial
 * position search results into m_listCloseOrder with one entry per pair and side.
 * ReadListCloseOrder then builds the DataTable with three visible columns and two hidden ones and
 * binds it to the grid, and InitdtgvOrderPositionList styles the grid. Position summary changes
 * arrive from another thread, are moved onto the UI thread with BeginInvoke, and are applied as
 * deletes, then inserts, then updates, keeping rows ordered by the pair's sequence key. Order can
 * show a confirmation dialog first, then hides the form and runs the close request on a
 * BackgroundWorker; the completion handler either closes the form or shows it again with a
 * message. The static formInstance lets ShowInstance replace the held form only when there is none
 * or the held one is in the Close state.
 */
using Penguin.AppCode;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Data;
using Penguin.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode.Data.Order;
using static Penguin.Messages;
using SYLENEX002000 = Penguin.Forms.HRSFX002000;

namespace Penguin.Forms
{
    public partial class HRSFX065000 : OrderForm
    {
        /// <summary>
        /// Name of hidden column 3. That column holds the side as the integer value of
        /// WorkingStatus, stored as text and parsed with int.Parse wherever rows are compared or
        /// recoloured.
        /// </summary>
        private const string COLUMN_SELLBUYTYPE = "SellBuyType_Value";
        /// <summary>
        /// Name of hidden column 4. Every row builder fills that column with the pair's
        /// MarketCondition.symbolSequence, not the symbol code, and the ordering logic parses it as
        /// an integer sort key.
        /// </summary>
        private const string COLUMN_SYMBOLCODE = "SymBolCode_Value";
        /// <summary>
        /// Pixel widths that InitdtgvOrderPositionList gives to visible columns 0, 1 and 2;
        /// together they take 90 + 50 + 75 = 215 pixels.
        /// </summary>
        public enum ColumnWidth
        {
            cw_CurrencyPair = 90,
            cw_SellBuy = 50,
            cw_CloseLOT = 75
        }
        /// <summary>
        /// collection closer order
        /// </summary>
        private List<AllCloseOrderParas> m_listCloseOrder = null;

        /// <summary>
        /// data table col CurrencyPair, SELL/BUY, CloseLOT
        /// </summary>
        private DataTable table = new DataTable();

        /// <summary>
        /// The form last accepted by ShowInstance and returned by FormInstance. It is replaced only
        /// when it is null or its FormState is Close, so a second call while a form is open does
        /// not show the new one.
        /// </summary>
        private static HRSFX065000 formInstance = null;

        /// <summary>
        /// The checkbox whose tooltip panelConfirm_MouseMove showed by hand, or null. While it is
        /// set, further mouse moves do not show the tooltip again, and leaving the checkbox or the
        /// panel hides it and resets this field to null.
        /// </summary>
        private Control _currentToolTipControl = null;

        //update data
        private bool IsUpdate = true;

        /// <summary>
        /// Filled in Init from OperationSetting.ShowConfirmAllCloseOrderScreen and copied into
        /// chbDisplayConfirm as that checkbox's starting state.
        /// </summary>
        private bool IsDisplayConfirmDlg = false;

        /// <summary>
        /// Singleton whose InitPositionSearchService.PositiontSearchDtos supplies the initial
        /// positions that ReadPositionList aggregates.
        /// </summary>
        private RawPosition raw = RawPosition.Instance();

        /// <summary>
        /// Stored by Tooltip(bool) and passed to Common.ActiveToolTipOnControls by each MouseEnter
        /// handler.
        /// </summary>
        private bool IsEnableToolTip;

        private int iVScrollOffset = 0;

        /// <summary>
        /// Theme colour for column 0 (currency pair); InitColorSetting sets it and it is applied in
        /// InitdtgvOrderPositionList, Init and SettingsSavingEventHandler.
        /// </summary>
        private Color currencyPairsTextColor;

        /// <summary>
        /// Theme colour for column 2 (close quantity), read and applied in the same places as
        /// currencyPairsTextColor.
        /// </summary>
        private Color commonTextColor;

        public HRSFX065000()
        {
            // Reading Handle creates the window handle. The lock stops this window from repainting
            // while it is built, and OnShown releases it by passing IntPtr.Zero.
            ControlBase.LockWindowUpdate(this.Handle);
            // Must run before InitializeComponent and Init, because InitdtgvOrderPositionList and
            // Init read the two colour fields that this call sets.
            InitColorSetting();
            this.InitializeComponent();
            // Starts empty; ReadPositionList, called from Init, clears and refills this list when
            // initial position data exists.
            this.m_listCloseOrder = new List<AllCloseOrderParas>();
            // Reads the positions, builds and binds the table, styles the grid, sets texts and
            // tooltips, and disables Order when there is nothing to close.
            this.Init();
            // The grid wrapper is sized to show six rows.
            this.gvPosition.SetDisplayRowsNumber(6);

            // Static event subscription. OnFormClosing removes it with an equal delegate (same
            // target and method), so pushes stop reaching this form once it closes.
            PositionUpdateManager.PositionSummaryChanged += new PositionUpdateManager.PositionSummaryChangedHandler(PushPositionThread_UpdatePositionSummary);

            // Listen for setting changes
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
        }

        /// <summary>
        /// The event occurs when the form is shown
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains event data.</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Registers this form in Workspace so other code can reach the open instance.
            Workspace.HRSFX06500 = this;
            // The suspend, unlock, resume steps release the lock taken in the first constructor,
            // and the Refresh that follows repaints the whole form once with its final layout.
            ControlBase.SuspendDrawing(this);

            ControlBase.LockWindowUpdate(IntPtr.Zero);
            ControlBase.ResumeDrawing(this);
            this.Refresh();

            // Moves the form back inside a valid area if its location falls outside one.
            SYLENEX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// 【建立画面】
        /// </summary>
        /// <param name="listCloseOrder"></param>
        public HRSFX065000(List<AllCloseOrderParas> listCloseOrder)
        {
            InitColorSetting();
            this.InitializeComponent();
            // Keeps the caller's list object; Init's ReadPositionList clears and refills this same
            // object when initial position data exists, so the caller sees those changes.
            this.m_listCloseOrder = listCloseOrder;
            this.Init();
            gvPosition.SetDisplayRowsNumber(6);

            PositionUpdateManager.PositionSummaryChanged += new PositionUpdateManager.PositionSummaryChangedHandler(PushPositionThread_UpdatePositionSummary);

            // Listen for setting changes
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
        }
        /// <summary>
        /// Runs when design settings are saved. It re-reads the theme colours and repaints every
        /// grid row: column 0 and column 2 get the new colours, and column 1 gets the sell or buy
        /// image picked from hidden column 3.
        /// </summary>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            Console.WriteLine("SettingsSavingEventHandler");
            InitColorSetting();
            for (int i = 0; i < this.gvPosition.DataGridView.Rows.Count; i++)
            {
                this.gvPosition.DataGridView.Rows[i].Cells[0].Style.ForeColor = currencyPairsTextColor;
                this.gvPosition.DataGridView.Rows[i].Cells[2].Style.ForeColor = commonTextColor;

                DataGridViewImageCell cell = this.gvPosition.DataGridView.Rows[i].Cells[1] as DataGridViewImageCell;
                // Column 3 holds the side as integer text; any value other than the SELL value
                // gets the buy image.
                if (int.Parse(this.gvPosition.DataGridView.Rows[i].Cells[3].Value.ToString()) == (int)WorkingStatus.SELL)
                {
                    cell.Value = ColorSetting.getSellImageDefault();
                }
                else
                {
                    cell.Value = ColorSetting.getBuyImageDefault();
                }
            }
        }

        /// <summary>
        /// [Init Color Setting]
        /// </summary>
        private void InitColorSetting()
        {
            // Both colours come from the current theme; SettingsSavingEventHandler calls this
            // again so that later theme changes are picked up.
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            currencyPairsTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Removes the design-setting listener and disposes the form before the base class
            // raises Closed.
            Penguin.AppCode.Data.Setting.ColorSetting.RemoveEventDesignSettingSaved(new ColorSettingChangedHandler(this.SettingsSavingEventHandler));
            this.Dispose();

            base.OnClosed(e);
        }

        /// <summary>
        /// update order data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PushPositionThread_UpdatePositionSummary(object sender, PositionUpdateManager.PositionSummaryEventArgs e)
        {
            // The event is raised outside the UI thread. BeginInvoke queues UpdateData on the
            // form's thread without waiting, so the DataTable and the bound grid are changed only
            // on that thread; it needs the window handle to exist.
            this.BeginInvoke((MethodInvoker)delegate
            {
                UpdateData(e.Removed, e.Added, e.Updated);
            });
        }

        /// <summary>
        /// Save the setting of the screen
        /// </summary>
        public void NewSaveSetting()
        {
            // Stores a new setting object that carries only the confirmation checkbox state into
            // the application-wide settings.
            AllCloseOrderSetting setting = new AllCloseOrderSetting();
            setting.IsDisplayConfirm = this.chbDisplayConfirm.Checked;
            PenguinApplicationSetting.Instance().AllCloseOrderScreen = setting;
        }

        /// <summary>
        /// Builds the same setting object as NewSaveSetting but only returns it, leaving the stored
        /// application settings unchanged.
        /// </summary>
        public AllCloseOrderSetting GetSetting()
        {
            AllCloseOrderSetting setting = new AllCloseOrderSetting();
            setting.IsDisplayConfirm = this.chbDisplayConfirm.Checked;
            return setting;
        }

        /// <summary>
        /// 設定読込み処理
        /// </summary>
        private void NewLoadSetting()
        {
            // Precondition: AllCloseOrderScreen must be non-null, which LoadSetting checks before
            // calling. Otherwise m_setting stays null when the checkbox is set.
            AllCloseOrderSetting m_setting = null;
            // 設定ロード
            if (PenguinApplicationSetting.Instance().AllCloseOrderScreen != null)
            {
                m_setting = PenguinApplicationSetting.Instance().AllCloseOrderScreen;
            }
            chbDisplayConfirm.Checked = m_setting.IsDisplayConfirm;
        }

        /// <summary>
        /// Load setting to the screen
        /// </summary>
        public void NewLoadSetting(AllCloseOrderSetting setting)
        {
            // The caller must pass a non-null setting; only the confirmation checkbox is restored
            // from it.
            chbDisplayConfirm.Checked = setting.IsDisplayConfirm;
        }

        /// <summary>
        /// load setting
        /// </summary>
        public override void LoadSetting()
        {
            // 設定ロード
            if (PenguinApplicationSetting.Instance().AllCloseOrderScreen != null)
            {
                // Runs only when a saved setting exists, so without one the checkbox keeps the
                // value Init set from OperationSetting.
                NewLoadSetting();
            }
        }

        /// <summary>
        /// Shows the given form only when no form is held or the held one is in the Close state.
        /// Otherwise the call does nothing and the form already open stays in front of the user.
        /// </summary>
        public static void ShowInstance(HRSFX065000 form)
        {
            var showForm = false;

            // Set property value of instance if form was destroyed 
            if (formInstance == null)
            {

                formInstance = form;
                showForm = true;
            }
            else if (formInstance.FormState == Penguin.Forms.FormState.Close)
            {
                formInstance = form;
                showForm = true;
            }

            // Show instance when showForm == true
            if (showForm == true)
            {
                // Corrects the location before the first Show so the form does not open outside
                // the valid area.
                SYLENEX002000.MakeValidFormLocation(formInstance);
                formInstance.Show();
            }
        }

        /// <summary>
        /// return form instance if any
        /// </summary>
        public static MasterDialog FormInstance
        {
            get
            {
                // Exposes the held form as a MasterDialog; this is null until ShowInstance first
                // accepts a form.
                return HRSFX065000.formInstance;
            }
        }


        /// <summary>
        /// 【画面更新:建玉サマリ 配信処理】
        /// </summary>
        /// <param name="lstDelete"></param>
        /// <param name="lstInsert"></param>
        /// <param name="lstUpdate"></param>
        private void UpdateData(OtcPositionSummaryDto[] lstDelete, OtcPositionSummaryDto[] lstInsert, OtcPositionSummaryDto[] lstUpdate)
        {
            // Deletes run first, so a pair listed both as removed and as added has its old rows
            // cleared before the new rows go in; updates then adjust what remains.
            ProcessDelete(lstDelete);
            ProcessInsert(lstInsert);
            ProcessUpdate(lstUpdate);
        }

        /// <summary>
        /// Insert data when UPDATE-FLAG=1(Insert)
        /// </summary>
        /// <param name="lstInsert">列［建玉情報］</param>
        private void ProcessInsert(OtcPositionSummaryDto[] lstInsert)
        {
            // An empty batch changes nothing, including the Order button state.
            if (lstInsert.Length != 0)
            {
                for (int i = 0; i < lstInsert.Length; i++)
                {
                    // The pair's sort key; it stays empty when no master entry has this symbol
                    // code.
                    string sCurrencyPairKey = string.Empty;
                    // Linear search of the currency pair master; the first entry with the same
                    // SymbolCode supplies symbolSequence.
                    for (int j = 0; j < CurencyPairs.Instance().Master.Count; j++)
                    {
                        if (lstInsert[i].symbolCode.Equals(CurencyPairs.Instance().Master[j].SymbolCode))
                        {
                            sCurrencyPairKey = CurencyPairs.Instance().Master[j].MarketCondition.symbolSequence;
                            break;
                        }
                    }

                    // A positive sell quantity adds a sell row. Zero or less removes the pair's
                    // existing sell row. The quantity text must parse as an integer.
                    if (int.Parse(lstInsert[i].sellExitPossibleQty) > 0)
                    {
                        // Row layout: 0 pair text, 1 side image, 2 quantity text, 3 side as
                        // integer text, 4 sort key.
                        DataRow newRow = table.NewRow();
                        newRow[0] = Common.GetSymbolText(lstInsert[i].symbolCode);
                        newRow[1] = ColorSetting.getSellImageDefault();
                        newRow[2] = lstInsert[i].sellExitPossibleQty;
                        newRow[3] = ((int)WorkingStatus.SELL).ToString();
                        newRow[4] = sCurrencyPairKey;
                        // Keeps rows ascending by key: the row goes before the first row whose key
                        // is larger, or at the end when the last row is reached. Keys 1, 3, 5 and
                        // new key 4: row 2 (key 5) is larger, so it is inserted at index 2, giving
                        // 1, 3, 4, 5; new key 7 finds no larger key and is appended. A row with an
                        // equal key goes after the existing ones.
                        if (table.Rows.Count > 0)
                        {
                            for (int row = 0; row < table.Rows.Count; row++)
                            {
                                if (int.Parse(table.Rows[row][4].ToString()) > int.Parse(newRow[4].ToString()))
                                {
                                    table.Rows.InsertAt(newRow, row);
                                    break;
                                }
                                else if (row == table.Rows.Count - 1)
                                {
                                    table.Rows.Add(newRow);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            table.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // Removes only the first sell row found for this pair, then stops.
                        for (int row = 0; row < table.Rows.Count; row++)
                        {
                            if (table.Rows[row][4].ToString().Equals(sCurrencyPairKey))
                            {
                                if (table.Rows[row][3].ToString().Equals(((int)WorkingStatus.SELL).ToString()))
                                {
                                    table.Rows.RemoveAt(row);
                                    break;
                                }
                            }
                        }
                    }

                    // Same as the sell branch for the buy side. Because the sell row is placed
                    // first, a buy row for the same key lands after it.
                    if (int.Parse(lstInsert[i].buyExitpossibleQty) > 0)
                    {
                        DataRow newRow = table.NewRow();
                        newRow[0] = Common.GetSymbolText(lstInsert[i].symbolCode);
                        newRow[1] = ColorSetting.getBuyImageDefault();
                        newRow[2] = lstInsert[i].buyExitpossibleQty;
                        newRow[3] = ((int)WorkingStatus.BUY).ToString();
                        newRow[4] = sCurrencyPairKey;
                        if (table.Rows.Count > 0)
                        {
                            for (int row = 0; row < table.Rows.Count; row++)
                            {
                                if (int.Parse(table.Rows[row][4].ToString()) > int.Parse(newRow[4].ToString()))
                                {
                                    table.Rows.InsertAt(newRow, row);
                                    break;
                                }
                                else if (row == table.Rows.Count - 1)
                                {
                                    table.Rows.Add(newRow);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            table.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // Removes buy rows for this pair; unlike the sell branch, this loop does
                        // not stop after a removal.
                        for (int row = 0; row < table.Rows.Count; row++)
                        {
                            if (table.Rows[row][4].ToString().Equals(sCurrencyPairKey))
                            {
                                if (table.Rows[row][3].ToString().Equals(((int)WorkingStatus.BUY).ToString()))
                                {
                                    table.Rows.RemoveAt(row);
                                }
                            }
                        }
                    }

                }
                // Any non-empty insert batch re-enables Order, since there is now something to
                // close.
                if (!this.btnOrder.Enabled)
                    this.btnOrder.Enabled = true;
            }
        }

        /// <summary>
        /// Delete data when UPDATE-FLAG=3(DELETE)
        /// </summary>
        /// <param name="lstDelete">列［建玉情報］</param>
        private void ProcessDelete(OtcPositionSummaryDto[] lstDelete)
        {
            // An empty batch leaves the table and the Order button unchanged.
            if (lstDelete.Length != 0)
            {
                for (int i = 0; i < lstDelete.Length; i++)
                {
                    // Found the same way as in ProcessInsert; it stays empty when the symbol is
                    // not in the master.
                    string sCurrencyPairKey = string.Empty;
                    for (int j = 0; j < CurencyPairs.Instance().Master.Count; j++)
                    {
                        if (lstDelete[i].symbolCode.Equals(CurencyPairs.Instance().Master[j].SymbolCode))
                        {
                            sCurrencyPairKey = CurencyPairs.Instance().Master[j].MarketCondition.symbolSequence;
                            break;
                        }
                    }

                    // Removes every row of the pair, both sides. The row-- step re-checks the
                    // index that the next row moved into after RemoveAt; without it, two adjacent
                    // rows of one pair would leave the second one behind.
                    for (int row = 0; row < table.Rows.Count; row++)
                    {
                        if (table.Rows[row][4].ToString().Equals(sCurrencyPairKey))
                        {
                            table.Rows.RemoveAt(row);
                            row--;
                        }
                    }
                }
                // Disables Order when the last row is gone, so the button cannot send a close
                // request for an empty list.
                if (table.Rows.Count == 0 && this.btnOrder.Enabled)
                {
                    this.btnOrder.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Update data when UPDATE-FLAG=2(Update)
        /// </summary>
        /// <param name="lstUpdate">列［建玉情報］</param>
        private void ProcessUpdate(OtcPositionSummaryDto[] lstUpdate)
        {
            // Updates never change the Order button; only inserts and deletes change it.
            if (lstUpdate.Length != 0)
            {
                for (int i = 0; i < lstUpdate.Length; i++)
                {
                    string sCurrencyPairKey = string.Empty;
                    for (int j = 0; j < CurencyPairs.Instance().Master.Count; j++)
                    {
                        if (lstUpdate[i].symbolCode.Equals(CurencyPairs.Instance().Master[j].SymbolCode))
                        {
                            sCurrencyPairKey = CurencyPairs.Instance().Master[j].MarketCondition.symbolSequence;
                            break;
                        }
                    }

                    // A positive sell quantity updates the existing sell row or inserts a new one
                    // in order. Zero or less removes the sell row.
                    if (int.Parse(lstUpdate[i].sellExitPossibleQty) > 0)
                    {
                        DataRow newRow = table.NewRow();
                        newRow[0] = Common.GetSymbolText(lstUpdate[i].symbolCode);
                        newRow[1] = ColorSetting.getSellImageDefault();
                        newRow[2] = lstUpdate[i].sellExitPossibleQty;
                        newRow[3] = ((int)WorkingStatus.SELL).ToString();
                        newRow[4] = sCurrencyPairKey;
                        if (table.Rows.Count > 0)
                        {
                            for (int row = 0; row < table.Rows.Count; row++)
                            {
                                // If this row is the pair's sell row, only the quantity in column
                                // 2 is overwritten and the loop stops. Otherwise the ordering
                                // checks below decide where the new row goes.
                                if (table.Rows[row][4].ToString().Equals(newRow[4].ToString()))
                                {
                                    if (table.Rows[row][3].ToString().Equals(((int)WorkingStatus.SELL).ToString()))
                                    {
                                        table.Rows[row][2] = lstUpdate[i].sellExitPossibleQty;
                                        break;
                                    }
                                }

                                // Inserts before the first row with a larger key, or before a row
                                // with the same key and a smaller side value. So within one pair
                                // the larger WorkingStatus value comes first. Table keys 2, 5 and
                                // a new key 4 go in at index 1; with no such row, the row is
                                // appended at the end.
                                if (int.Parse(table.Rows[row][4].ToString()) > int.Parse(newRow[4].ToString()))
                                {
                                    table.Rows.InsertAt(newRow, row);
                                    break;
                                }
                                else if (int.Parse(table.Rows[row][4].ToString()) == int.Parse(newRow[4].ToString()) && int.Parse(table.Rows[row][3].ToString()) < int.Parse(newRow[3].ToString()))
                                {
                                    table.Rows.InsertAt(newRow, row);
                                    break;
                                }
                                else if (row == table.Rows.Count - 1)
                                {
                                    table.Rows.Add(newRow);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            table.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // Removes the first sell row of this pair, if any, then stops.
                        for (int row = 0; row < table.Rows.Count; row++)
                        {
                            if (table.Rows[row][4].ToString().Equals(sCurrencyPairKey))
                            {
                                if (table.Rows[row][3].ToString().Equals(((int)WorkingStatus.SELL).ToString()))
                                {
                                    table.Rows.RemoveAt(row);
                                    break;
                                }
                            }
                        }
                    }

                    // Same update-or-insert logic as the sell branch, matching rows whose column 3
                    // holds the BUY value.
                    if (int.Parse(lstUpdate[i].buyExitpossibleQty) > 0)
                    {
                        DataRow newRow = table.NewRow();
                        newRow[0] = Common.GetSymbolText(lstUpdate[i].symbolCode);
                        newRow[1] = ColorSetting.getBuyImageDefault();
                        newRow[2] = lstUpdate[i].buyExitpossibleQty;
                        newRow[3] = ((int)WorkingStatus.BUY).ToString();
                        newRow[4] = sCurrencyPairKey;
                        if (table.Rows.Count > 0)
                        {
                            for (int row = 0; row < table.Rows.Count; row++)
                            {
                                // An existing buy row of this pair only gets its quantity in
                                // column 2 replaced.
                                if (table.Rows[row][4].ToString().Equals(newRow[4].ToString()))
                                {
                                    if (table.Rows[row][3].ToString().Equals(((int)WorkingStatus.BUY).ToString()))
                                    {
                                        table.Rows[row][2] = lstUpdate[i].buyExitpossibleQty;
                                        break;
                                    }
                                }

                                if (int.Parse(table.Rows[row][4].ToString()) > int.Parse(newRow[4].ToString()))
                                {
                                    table.Rows.InsertAt(newRow, row);
                                    break;
                                }
                                else if (int.Parse(table.Rows[row][4].ToString()) == int.Parse(newRow[4].ToString()) && int.Parse(table.Rows[row][3].ToString()) < int.Parse(newRow[3].ToString()))
                                {
                                    table.Rows.InsertAt(newRow, row);
                                    break;
                                }
                                else if (row == table.Rows.Count - 1)
                                {
                                    table.Rows.Add(newRow);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            table.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        // Removes the first buy row of this pair, if any, then stops.
                        for (int row = 0; row < table.Rows.Count; row++)
                        {
                            if (table.Rows[row][4].ToString().Equals(sCurrencyPairKey))
                            {
                                if (table.Rows[row][3].ToString().Equals(((int)WorkingStatus.BUY).ToString()))
                                {
                                    table.Rows.RemoveAt(row);
                                    break;
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// read list Position
        /// </summary>
        private void ReadPositionList()
        {
            // With no initial search results, m_listCloseOrder keeps its current content: empty
            // after the first constructor, the caller's list after the second.
            if (raw.InitPositionSearchService.PositiontSearchDtos == null)
            {
                return;
            }

            // Holds one entry per raw position before entries with the same pair and side are
            // merged.
            List<AllCloseOrderParas> listCloseOrderInCur = new List<AllCloseOrderParas>();

            for (int i = 0; i < raw.InitPositionSearchService.PositiontSearchDtos.Count; i++)
            {
                AllCloseOrderParas allOrder = new AllCloseOrderParas();
                allOrder.CurrencyPairCode = raw.InitPositionSearchService.PositiontSearchDtos[i].SymbolCode;
                allOrder.CurrencyPair = Common.GetSymbolText(allOrder.CurrencyPairCode);
                allOrder.SellBuyType = raw.InitPositionSearchService.PositiontSearchDtos[i].Side;
                allOrder.CloseLot = raw.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty;
                // The key made of pair text and side that CalculateCloseLotToAllCloseOrder
                // compares with when summing.
                allOrder.CurrencySellBuy = allOrder.CurrencyPair + allOrder.SellBuyType;
                listCloseOrderInCur.Add(allOrder);
            }
            // Sorted with the comparer on AllCloseOrderParas, so the merged entries are added in
            // that order.
            listCloseOrderInCur.Sort(AllCloseOrderParas.CompareCurrencySellBuy);

            // Cleared before the rebuild so that each pair and side appears at most once.
            this.m_listCloseOrder.Clear();
            for (int i = 0; i < listCloseOrderInCur.Count; i++)
            {
                // Works on a copy, so changing CloseLot to the sum leaves the raw entry in
                // listCloseOrderInCur unchanged.
                AllCloseOrderParas allOrderCheck = new AllCloseOrderParas(listCloseOrderInCur[i]);
                // Skips a pair and side that has already been merged; only the first occurrence
                // produces an entry.
                if (!CheckAllCloseOrderInList(allOrderCheck, this.m_listCloseOrder))
                {
                    int sumCloseLot = 0;
                    // Sums the close quantities of all raw entries with the same pair and
                    // CurrencySellBuy. Two positions of one pair and side with 3 and 2 give a
                    // single entry with CloseLot "5". A parse failure gives 0 after an error
                    // message.
                    sumCloseLot = CalculateCloseLotToAllCloseOrder(allOrderCheck, listCloseOrderInCur);
                    allOrderCheck.CloseLot = sumCloseLot.ToString();
                    this.m_listCloseOrder.Add(allOrderCheck);
                }
            }
        }

        /// <summary>
        /// read list close order
        /// </summary>
        private void ReadListCloseOrder()
        {
            // With no list, no columns are added and the grid is not bound.
            if (this.m_listCloseOrder == null)
            {
                return;
            }

            // Column headers come from the Order resources in the form's culture.
            ResourceManager Res
   = new ResourceManager(typeof(Penguin.Languages.Order));

            // Columns are added on each call; Init calls this once, so the table ends up with
            // exactly five columns.
            table.Columns.Add(Res.GetString("AllCloseOrderGV01", _culInfo), typeof(string));
            table.Columns.Add(Res.GetString("AllCloseOrderGV02", _culInfo), typeof(System.Drawing.Bitmap));
            table.Columns.Add(Res.GetString("AllCloseOrderGV03", _culInfo), typeof(string));
            // The two hidden helper columns for side and sort key, which InitdtgvOrderPositionList
            // hides.
            table.Columns.Add( "SellBuyType_Value", typeof(string));
            table.Columns.Add( "SymBolCode_Value", typeof(string));

            for (int i = 0; i < this.m_listCloseOrder.Count; i++)
            {
                DataRow row = table.NewRow();

                // Col: Currency pair
                row[0] = m_listCloseOrder[i].CurrencyPair;

                // Col: Sell Buy
                if (int.Parse(m_listCloseOrder[i].SellBuyType) == (int)WorkingStatus.SELL)
                {
                    // The side text must parse as an integer; only the SELL value gets the sell
                    // image, every other value the buy image.
                    row[1] = ColorSetting.getSellImageDefault();
                }
                else
                {
                    row[1] = ColorSetting.getBuyImageDefault();
                }

                // Col: CloseLOT
                row[2] = m_listCloseOrder[i].CloseLot;

                // Col: Sell Buy Type
                row[3] = m_listCloseOrder[i].SellBuyType;

                // The loop does not stop at a match, so when several master entries share the
                // symbol code, the last one's symbolSequence is used.
                for (int j = 0; j < CurencyPairs.Instance().Master.Count; j++)
                {
                    if (m_listCloseOrder[i].CurrencyPairCode.Equals(CurencyPairs.Instance().Master[j].SymbolCode))
                    {
                        row[4] = CurencyPairs.Instance().Master[j].MarketCondition.symbolSequence;
                    }
                }

                // Same ordered insertion as ProcessUpdate: ascending key, and within one key the
                // larger side value first. Existing (3, side 1) and new (3, side 2): row 0 has an
                // equal key and a smaller side, so the new row goes in at index 0.
                if (table.Rows.Count > 0)
                {
                    for (int _index = 0; _index < table.Rows.Count; _index++)
                    {
                        if (int.Parse(table.Rows[_index][4].ToString()) > int.Parse(row[4].ToString()))
                        {
                            table.Rows.InsertAt(row, _index);
                            break;
                        }
                        else if (int.Parse(table.Rows[_index][4].ToString()) == int.Parse(row[4].ToString()) &&
                            int.Parse(table.Rows[_index][3].ToString()) < int.Parse(row[3].ToString()))
                        {
                            table.Rows.InsertAt(row, _index);
                            break;
                        }
                        else if (_index == table.Rows.Count - 1)
                        {
                            table.Rows.Add(row);
                            break;
                        }
                    }
                }
                else
                {
                    table.Rows.Add(row);
                }
            }
            // Binding happens after every row is in place. InitdtgvOrderPositionList, called next
            // from Init, indexes grid columns 0 to 4 and so depends on this binding.
            this.gvPosition.DataGridView.DataSource = table;
        }

        /// <summary>
        /// Init DataGridView OrderPositionList
        /// </summary>
        /// <param name="listCloseOrder">列［一括決済発注情報］</param>
        private void InitdtgvOrderPositionList(List<AllCloseOrderParas> listCloseOrder)
        {
            // Stops users from adding, deleting, reordering or resizing anything; the grid only
            // displays the table.
            this.gvPosition.DataGridView.BackgroundColor = SYLENEX002000.GetSYLENEXStyle().FormBackground;
            this.gvPosition.DataGridView.AllowUserToAddRows = false;
            this.gvPosition.DataGridView.AllowUserToDeleteRows = false;
            this.gvPosition.DataGridView.AllowUserToOrderColumns = false;
            this.gvPosition.DataGridView.AllowUserToResizeColumns = false;
            this.gvPosition.DataGridView.AllowUserToResizeRows = false;
            this.gvPosition.DataGridView.RowHeadersVisible = false;
            this.gvPosition.DataGridView.EnableHeadersVisualStyles = false;
            this.gvPosition.DataGridView.IsResizeColumn = false;

            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.ForeColor = commonTextColor;

            // Set Width Column
            this.gvPosition.DataGridView.Columns[0].Width = (int)ColumnWidth.cw_CurrencyPair;
            // Widths come from the ColumnWidth enum, 215 pixels for the three visible columns
            // together.
            this.gvPosition.DataGridView.Columns[1].Width = (int)ColumnWidth.cw_SellBuy;
            this.gvPosition.DataGridView.Columns[2].Width = (int)ColumnWidth.cw_CloseLOT;

            // Set not sortable
            this.gvPosition.DataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Sorting is off so that rows keep the key order the insert logic maintains.
            this.gvPosition.DataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.gvPosition.DataGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

            //hide columns
            this.gvPosition.DataGridView.Columns[3].Visible = false;
            // Columns 3 and 4 hold side and sort key for the code only and are hidden from view.
            this.gvPosition.DataGridView.Columns[4].Visible = false;

            // Set Align Header
            this.gvPosition.DataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Set readOnly
            this.gvPosition.DataGridView.Columns[0].ReadOnly = true;
            this.gvPosition.DataGridView.Columns[1].ReadOnly = true;
            this.gvPosition.DataGridView.Columns[2].ReadOnly = true;

            // Set style of column 
            this.gvPosition.DataGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Sets the template colours. Init then sets DefaultCellStyle colours on the same
            // columns, and SettingsSavingEventHandler recolours each cell when the theme changes.
            this.gvPosition.DataGridView.Columns[0].CellTemplate.Style.ForeColor = this.currencyPairsTextColor;
            this.gvPosition.DataGridView.Columns[2].CellTemplate.Style.ForeColor = this.commonTextColor;
            this.gvPosition.DataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The quantity column is right-aligned; the pair and side columns are centred.
            this.gvPosition.DataGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Set style of DataGridView
            DataGridViewCellStyle gridStyle = new DataGridViewCellStyle();

            // Header style: colours taken from the shared style, 3-pixel vertical padding, centred
            // text.
            gridStyle.BackColor = SYLENEX002000.GetSYLENEXStyle().TabBackGroundColorEnd;
            gridStyle.ForeColor = SYLENEX002000.GetSYLENEXStyle().TabBackGroundColorStart;
            gridStyle.Padding = new Padding(0, 3, 0, 3);
            gridStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Set Header
            this.gvPosition.DataGridView.ColumnHeadersDefaultCellStyle = gridStyle;
            // Fixed header height of 22 pixels.
            this.gvPosition.DataGridView.ColumnHeadersHeight = 22;

            // 6/97 クローズオーダー画面にて、ヘッダーから列に線がないように変更する
            this.gvPosition.DataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            // Full-row selection together with DataGridView_SelectionChanged, which clears any
            // selection at once.
            this.gvPosition.DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // 8/97 Set focus
            this.gvPosition.DataGridView.TabStop = false;
            // With TabStop false and StandardTab true, the Tab key moves focus past the grid
            // instead of through its cells.
            this.gvPosition.DataGridView.StandardTab = true;
            // Double buffering keeps repaints smooth while pushed updates change rows.
            ExtensionMethods.DoubleBuffered(this.gvPosition.DataGridView, true);
        }

        /// <summary>
        /// btnCancel MouseEnter event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            // Each MouseEnter handler re-applies the enabled state kept in IsEnableToolTip to the
            // tooltip before it would appear.
            Common.ActiveToolTipOnControls(this.toolTipSYLENEX065000, IsEnableToolTip);
        }

        /// <summary>
        /// btnOrder MouseEnter event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(this.toolTipSYLENEX065000, IsEnableToolTip);
        }

        /// <summary>
        /// chbDisplayConfirm MouseEnter event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbDisplayConfirm_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(this.toolTipSYLENEX065000, IsEnableToolTip);
        }

        /// <summary>
        /// chbRemainOrder MouseEnter event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbRemainOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(this.toolTipSYLENEX065000, IsEnableToolTip);
        }

        /// <summary>
        /// order position list: select not row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Clears any selection as soon as it happens, so no row ever looks selected.
            this.gvPosition.DataGridView.ClearSelection();
        }

        /// <summary>
        /// Send order, with confirmation if requested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // With confirmation on, the order is sent only when the confirmation dialog returns
            // OK; otherwise it is sent at once.
            if (this.chbDisplayConfirm.Checked)
            {
                SYLENEX065001 await65001 = new SYLENEX065001();
                await65001.ShowInTaskbar = false;
                await65001.StartPosition = FormStartPosition.Manual;
                // Centres the dialog on this form, then corrects the position if it falls outside
                // the valid area.
                await65001.Location = CommonUtility.GetCenterLocation(this, await65001.Bounds);
                SYLENEX002000.MakeValidFormLocation(await65001);
                // Modal, owned by the top-most form; cancelling sends nothing and leaves this form
                // open.
                if (await65001.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
                {
                    SendOrder();
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                await65001.Dispose();
            }
            else
            {
                SendOrder();
            }
        }

        /// <summary>
        /// close form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing runs OnFormClosing, which unsubscribes from position pushes, and then
            // OnClosed, which disposes the form.
            this.Close();
        }

        /// <summary>
        /// chbRemainOrder_CheckedChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbRemainOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Any tick is undone at once, so this checkbox always stays unchecked; Init also
            // disables it. Unchecking raises the event again, but that call finds the box
            // unchecked and does nothing.
            if (this.chbRemainOrder.Checked)
            {
                this.chbRemainOrder.Checked = false;
            }
        }


        #region Tooltip event

        /// <summary>
        /// panelConfirm MouseMove event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelConfirm_MouseMove(object sender, MouseEventArgs e)
        {
            // A ToolTip does not appear for disabled controls, so the panel handles its own mouse
            // moves. Over a disabled checkbox it shows the checkbox's tooltip text by hand.
            if (this.panelConfirm.GetChildAtPoint(e.Location) != null)
            {
                CustomCheckbox _chk = null;
                // Exact type check: only a CustomCheckbox itself counts, not a subclass of it.
                if (this.panelConfirm.GetChildAtPoint(e.Location).GetType() == typeof(CustomCheckbox))
                    _chk = (CustomCheckbox)this.panelConfirm.GetChildAtPoint(e.Location);

                if (_chk != null)
                {
                    if (_chk.Enabled == false && _currentToolTipControl == null)
                    {
                        string toolTipText = toolTipSYLENEX065000.GetToolTip(_chk);
                        // The position uses the cursor's hotspot offset, taken as coordinates
                        // relative to the checkbox and moved 20 pixels down; the tooltip stays for
                        // 5000 ms.
                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y;
                        toolTipSYLENEX065000.Show(toolTipText, _chk, x, y + 20, 5000);
                        _currentToolTipControl = _chk;
                    }
                }
                else
                {
                    // The mouse is over a child that is not a checkbox, so any tooltip shown by
                    // hand is hidden and the tracking field is reset.
                    if (_currentToolTipControl != null)
                        toolTipSYLENEX065000.Hide(_currentToolTipControl);
                    _currentToolTipControl = null;
                }
            }
            else
            {
                // The mouse is over empty panel area, so the tooltip shown by hand is hidden as
                // well.
                if (_currentToolTipControl != null)
                    toolTipSYLENEX065000.Hide(_currentToolTipControl);
                _currentToolTipControl = null;
            }
        }

        /// <summary>
        /// panelConfirm Mouse Leave event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelConfirm_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the panel hides the tooltip shown by hand, so it does not linger over the
            // form.
            if (_currentToolTipControl != null)
                toolTipSYLENEX065000.Hide(_currentToolTipControl);
            _currentToolTipControl = null;
        }

        /// <summary>
        /// OnFormClosing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Removes the handler added in the constructor (delegates with the same target and
            // method are equal), so later pushes do not queue UpdateData on a closing form.
            PositionUpdateManager.PositionSummaryChanged -= new PositionUpdateManager.PositionSummaryChangedHandler(PushPositionThread_UpdatePositionSummary);
        }

        #endregion

        /// <summary>
        /// Display Confirm CheckedChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbDisplayConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // Re-applies the Order button's text and tooltip through Common.setTextBtnOrder using
            // the new checkbox state.
            Common.setTextBtnOrder(this.btnOrder, toolTipSYLENEX065000, chbDisplayConfirm.Checked, _culInfo);
        }

        /// <summary>
        /// Send order
        /// </summary>
        public void SendOrder()
        {
            // The form is hidden while the request runs; the completion handler either closes it
            // or shows it again.
            this.Hide();

            // Gives focus back to the owner while this form is hidden.
            if (this.Owner != null)
                this.Owner.Activate();

            // Empty result holder passed to DoWork as its argument; DoWork fills it and returns it
            // as e.Result.
            OrderResult<ExitOrder> orderExitData = new OrderResult<ExitOrder>();

            // The request runs on a worker thread so the UI stays responsive. RunWorkerCompleted
            // comes back on the UI thread because the worker is started from it.
            BackgroundWorker _bgwOrderRequest = new BackgroundWorker();
            _bgwOrderRequest.DoWork += new DoWorkEventHandler(bgwPackageCloseOrder_DoWork);
            _bgwOrderRequest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwPackageCloseOrder_RunWorkerCompleted);
            _bgwOrderRequest.RunWorkerAsync(orderExitData);
        }

        #region Event bgwPackageCloseOrder
        /// <summary>
        /// bgwPackageCloseOrder DoWork event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwPackageCloseOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reads the holder passed to RunWorkerAsync; this method must not touch controls,
            // because it runs off the UI thread.
            OrderResult<ExitOrder> orderExitData = e.Argument as OrderResult<ExitOrder>;
            string _strMsgId = string.Empty;
            string _strMsgCharResult = string.Empty;
            List<string> _exceptionResult = new List<string>();
            // The close of all positions (AllSettlementService) is sent with an empty symbol and
            // side; the accepted code "6" becomes NORMAL_TRADE, a refusal
            // EXCEPTION_IN_SENDING_CLOSE_BUY_SELL with the server's message.
            string _strCode;
            JsonData.PCAPIAllExit(string.Empty, string.Empty, out _strCode, out _strMsgCharResult, out _exceptionResult);
            // On a non-empty code other than success the server's message is kept for the error
            // dialog. An empty code leaves MessageId empty, and the completion handler then takes
            // its last branch.
            if (_strCode == ApplicationErrorCode.API_ERROR_CODE_SUCCESS)
            {
                _strMsgId = MessageId.NORMAL_TRADE;
            }
            else if (!string.IsNullOrEmpty(_strCode))
            {
                _strMsgId = MessageId.EXCEPTION_IN_SENDING_CLOSE_BUY_SELL;
            }
            // The exception result list goes into OrderIds and the server message into
            // MessageString, both read back by the completion handler.
            orderExitData.MessageId = _strMsgId;
            orderExitData.OrderIds = _exceptionResult;
            orderExitData.MessageString = _strMsgCharResult;
            e.Result = orderExitData;
        }

        /// <summary>
        /// bgwPackageCloseOrder RunWorkerCompleted event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwPackageCloseOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If DoWork threw, reading e.Result rethrows that exception here on the UI thread.
            OrderResult<ExitOrder> orderExitData = e.Result as OrderResult<ExitOrder>;
            //Call orders process
            if (orderExitData.MessageId.Equals(MessageId.NORMAL_TRADE))  //Order succeeded
            {
                // call order place result dialog
                ShowSuccessMessage();
                // close after order send
                this.Close();
            }
            else if (orderExitData.MessageId.Equals(MessageId.EXCEPTION_IN_SENDING_CLOSE_BUY_SELL))
            {
                // Show the exception message
                CommonUtility.ShowErrorDialog(_culInfo, orderExitData.MessageString, this);
                // Shows the form again after the error dialog so the user can retry or cancel.
                this.Show();
            }
            else
            {
                // Any other outcome, including an empty MessageId, shows the position failure text
                // with the server message, then shows the form again.
                CommonUtility.ShowMessage(new ResourceManager(typeof(Penguin.Languages.OrderMessages)).GetString(MessageId.AQUIRE_POSITION_FAIL, _culInfo),
                    null,
                    orderExitData.MessageString,
                    this);
                this.Show();
            }
        }
        #endregion

        private void ShowSuccessMessage()
        {
            // The success message appears only when the operation setting asks for deal acceptance
            // messages; the form closes in either case.
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)OperationSetting.DealAcceptanceMsg.Display)
            {
                ResourceManager _res = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                CommonUtility.ShowMessage(_res.GetString(MessageId.CMPL_CLOSING_ORDERS, _culInfo), null, _res.GetString(MessageId.NO_NEED_TO_FURTHER_ACTION, _culInfo), this);
            }
        }

        /// <summary>
        /// Enable or disable the tooltips
        /// </summary>
        /// <param name="enable"></param>
        public override void Tooltip(bool enable)
        {
            // Stores the flag for the MouseEnter handlers and switches the ToolTip component on or
            // off to match.
            base.Tooltip(enable);
            this.IsEnableToolTip = enable;
            if (enable)
            {
                this.toolTipSYLENEX065000.Active = true;
            }
            else
            {
                this.toolTipSYLENEX065000.Active = false;
            }
        }

        /// <summary>
        /// setup controls EN
        /// </summary>
        protected override void setupControlsEN()
        {
            // Every panel shares the status panel background from the shared style, so the form
            // looks like one surface.
            this.BackColor = SYLENEX002000.GetSYLENEXStyle().StatusPanelBackground;
            this.mainFlowPanel.BackColor = this.contentFlowPanel.BackColor = SYLENEX002000.GetSYLENEXStyle().StatusPanelBackground;
            this.panelConfirm.BackColor = SYLENEX002000.GetSYLENEXStyle().StatusPanelBackground;
            this.tlPanelButton.BackColor = SYLENEX002000.GetSYLENEXStyle().StatusPanelBackground;
            this.tbpanelButton.BackColor = SYLENEX002000.GetSYLENEXStyle().StatusPanelBackground;

            this.chbDisplayConfirm.ForeColor = SYLENEX002000.GetSYLENEXStyle().TabBackGroundColorStart;
            this.chbRemainOrder.ForeColor = SYLENEX002000.GetSYLENEXStyle().TabBackGroundColorStart;
            this.lblTitleAllClosePosition.ForeColor = SYLENEX002000.GetSYLENEXStyle().TabBackGroundColorStart;
            this.lblMessages.ForeColor = SYLENEX002000.GetSYLENEXStyle().TabBackGroundColorStart;

            ResourceManager _res = new ResourceManager(typeof(Penguin.Languages.Order));

            // Form title, labels and checkbox texts come from the Order resources in the form's
            // culture.
            this.Text = _res.GetString("AFXTS0293", _culInfo);
            this.lblTitleAllClosePosition.Text = _res.GetString("AFXTS0220", _culInfo);
            this.lblMessages.Text = _res.GetString("AFXTS0193", _culInfo);
            this.chbRemainOrder.Text = _res.GetString("AFXTS0163", _culInfo);
            this.chbDisplayConfirm.Text = _res.GetString("AFXTS0331", _culInfo);
            // Runs after Init has set chbDisplayConfirm, so the button text matches the loaded
            // confirmation state.
            Common.setTextBtnOrder(this.btnOrder, toolTipSYLENEX065000, chbDisplayConfirm.Checked, _culInfo);
            this.btnCancel.Text = _res.GetString("AFXTS0230", _culInfo);

            // Tooltip texts come from the OrderToolTip resources; btnOrder's tooltip is set
            // through Common.setTextBtnOrder instead.
            _res = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));
            this.toolTipSYLENEX065000.SetToolTip(this.chbRemainOrder, _res.GetString("AFXTS0030", _culInfo));
            this.toolTipSYLENEX065000.SetToolTip(this.chbDisplayConfirm, _res.GetString("AFXTS0045", _culInfo));
            this.toolTipSYLENEX065000.SetToolTip(this.btnCancel, _res.GetString("AFXTS0022", _culInfo));

            this.lblTitleAllClosePosition.Font = SYLENEX002000.GetSYLENEXStyle().WindowStatusFont;
            this.lblMessages.Font = SYLENEX002000.GetSYLENEXStyle().WindowStatusFont;
            this.chbRemainOrder.Font = SYLENEX002000.GetSYLENEXStyle().WindowStatusFont;
            this.chbDisplayConfirm.Font = SYLENEX002000.GetSYLENEXStyle().WindowStatusFont;
            this.btnOrder.Font = SYLENEX002000.GetSYLENEXStyle().WindowStatusFont;
            this.btnCancel.Font = SYLENEX002000.GetSYLENEXStyle().WindowStatusFont;

            // Fixed form size of 278 by 382 pixels, set after the fonts.
            this.Width = 274 + 4;
            this.Height = 202 + 180;
        }
        private void Init()
        {
            OperationSetting operSetting = OperationSetting.Instance();
            // Reads whether the confirmation screen is switched on and uses that as the checkbox's
            // starting state; a saved setting applied later by LoadSetting can override it.
            this.IsDisplayConfirmDlg = (operSetting.ShowConfirmAllCloseOrderScreen == (int)OperationSetting.ShowConfirmScreen.Display) ? true : false;
            this.chbRemainOrder.Enabled = false;
            this.chbDisplayConfirm.Checked = IsDisplayConfirmDlg;

            // Hooks the handler that clears any selection in the grid.
            this.gvPosition.DataGridView.SelectionChanged += new EventHandler(this.DataGridView_SelectionChanged);

            // The order matters: positions are aggregated first, the table is then built from them
            // and bound, and the grid is styled last, once its columns exist.
            ReadPositionList();
            ReadListCloseOrder();
            InitdtgvOrderPositionList(this.m_listCloseOrder);
            // DefaultCellStyle colours are set after the styling step, so these colours take
            // effect for the two visible text columns.
            this.gvPosition.DataGridView.Columns[0].DefaultCellStyle.ForeColor = this.currencyPairsTextColor;
            this.gvPosition.DataGridView.Columns[2].DefaultCellStyle.ForeColor = this.commonTextColor;

            // Texts and tooltips are set before Tooltip applies the workspace-wide visibility
            // flag.
            setupControlsEN();
            Tooltip(Workspace.TooltipVisible);
            // MouseEnter handlers re-apply the tooltip state each time a control is entered.
            this.chbRemainOrder.MouseEnter += new EventHandler(this.chbRemainOrder_MouseEnter);
            this.chbDisplayConfirm.MouseEnter += new EventHandler(this.chbDisplayConfirm_MouseEnter);
            this.btnOrder.MouseEnter += new EventHandler(this.btnOrder_MouseEnter);
            this.btnCancel.MouseEnter += new EventHandler(this.btnCancel_MouseEnter);

            // Both buttons can take focus.
            this.btnOrder.EnableFocus = true;
            this.btnCancel.EnableFocus = true;
            //まとめて決済が0件なら、
            //どこをアクティブにしても発注ボタンが効いてしまうのでここで明示的に抑止する
            if (m_listCloseOrder.Count == 0)
            {
                this.btnOrder.Enabled = false;
            }
            // Tells the dialog header which order settings item to open from this form.
            this.mdidlg.OrderSettingItemOpenIndex = (int)Common.OrderSettingItemEnum.ALL_SETTLEMENT_ORDER_SETTING;
        }

        /// <summary>
        /// Check SellBuy In closeOrder List
        /// </summary>
        /// <returns>true: wrong case</returns>
        private bool CheckSellBuyInCloseOrderList()
        {
            // Returns true when the entries hold more than one side, and false for an empty list.
            // Sides 1, 1, 2 differ from the first at index 2, so it returns true.
            if (this.m_listCloseOrder.Count == 0)
            {
                return false;
            }

            int _first = int.Parse(this.m_listCloseOrder[0].SellBuyType);
            for (int i = 0; i < this.m_listCloseOrder.Count; i++)
            {
                if (int.Parse(this.m_listCloseOrder[i].SellBuyType) != _first)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check currencyPair In closeOrder List
        /// </summary>
        /// <returns>true: wrong case</returns>
        private bool CheckCurrencyPairInCloseOrderList()
        {
            // Returns true when the entries hold more than one currency pair, and false for an
            // empty list; pair texts are compared with ==.
            if (this.m_listCloseOrder.Count == 0)
            {
                return false;
            }

            string _first = this.m_listCloseOrder[0].CurrencyPair;
            for (int i = 0; i < this.m_listCloseOrder.Count; i++)
            {
                if (this.m_listCloseOrder[i].CurrencyPair != _first)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check AllCloseOrder In List
        /// </summary>
        /// <param name="order"></param>
        /// <param name="list"></param>
        /// <returns>true: existed, false: not exist</returns>
        private bool CheckAllCloseOrderInList(AllCloseOrderParas order, List<AllCloseOrderParas> list)
        {
            // An order counts as present when an entry has the same pair text and side text; this
            // is how ReadPositionList skips pairs and sides already merged.
            for (int i = 0; i < list.Count; i++)
            {
                if (order.CurrencyPair == list[i].CurrencyPair &&
                   order.SellBuyType == list[i].SellBuyType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calculate close LOT to AllCloseOrder
        /// </summary>
        /// <param name="order"></param>
        /// <param name="list"></param>
        /// <returns>sum close LOT</returns>
        private int CalculateCloseLotToAllCloseOrder(AllCloseOrderParas order, List<AllCloseOrderParas> list)
        {
            // Adds up CloseLot of every entry with the same pair and CurrencySellBuy. Entries of 3
            // and 2 lots give 5.
            int sumCloseLot = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (order.CurrencyPair == list[i].CurrencyPair &&
                   order.CurrencySellBuy == list[i].CurrencySellBuy)
                {
                    // If any quantity is not an integer, the stack trace is logged, an error
                    // message is shown, and 0 is returned for the whole sum.
                    try
                    {
                        sumCloseLot += int.Parse(list[i].CloseLot);
                    }
                    catch (Exception c)
                    {
                        CommonUtility.WriteLog(c.StackTrace, ThemeStore.GetInstance().LogFilePath);
                        CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, Penguin.Messages.MessageId.MESSCOMMON03NE00007, this);
                        return 0;
                    }
                }
            }
            return sumCloseLot;
        }

        #region Windows Form Design
        /// <summary>
        /// content flow panel paint event
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e"> Paint event args</param>
        private void contentFlowPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a border 3 pixels inside the panel edges. A 262 by 110 panel gets a 256 by 104
            // rectangle starting at (3, 3).
            using (Pen borderColor = new Pen(SYLENEX002000.GetSYLENEXStyle().BorderColor))
            {
                e.Graphics.DrawRectangle(borderColor, 3, 3, contentFlowPanel.Width - 6, contentFlowPanel.Height - 6);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, which owns the ToolTip, before the base
            // class disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelConfirm;
        private System.Windows.Forms.TableLayoutPanel tlPanelButton;
        private System.Windows.Forms.TableLayoutPanel tbpanelButton;
        private Penguin.Controls.Components.PCButton btnOrder;
        private Penguin.Controls.Components.PCButton btnCancel;
        private Penguin.Controls.CustomCheckbox chbRemainOrder;
        private System.Windows.Forms.Label lblTitleAllClosePosition;
        private System.Windows.Forms.Label lblMessages;
        private System.Windows.Forms.ToolTip toolTipSYLENEX065000;
        /// <summary>
        /// Wrapper control; all grid code in this form works through its DataGridView property.
        /// </summary>
        private Penguin.Controls.DataGridViewWithScrollBar gvPosition;
        private System.Windows.Forms.FlowLayoutPanel mainFlowPanel;
        private Penguin.Controls.CustomCheckbox chbDisplayConfirm;
        private System.Windows.Forms.FlowLayoutPanel contentFlowPanel;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gvPosition = new Penguin.Controls.DataGridViewWithScrollBar();
            this.lblMessages = new System.Windows.Forms.Label();
            this.lblTitleAllClosePosition = new System.Windows.Forms.Label();
            this.tbpanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.panelConfirm = new System.Windows.Forms.Panel();
            this.chbDisplayConfirm = new Penguin.Controls.CustomCheckbox();
            this.chbRemainOrder = new Penguin.Controls.CustomCheckbox();
            this.tlPanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.toolTipSYLENEX065000 = new System.Windows.Forms.ToolTip(this.components);
            this.mainFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.contentFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tbpanelButton.SuspendLayout();
            this.panelConfirm.SuspendLayout();
            this.mainFlowPanel.SuspendLayout();
            this.contentFlowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mdidlg
            // 
            this.mdidlg.Location = new System.Drawing.Point(2, 2);
            this.mdidlg.Size = new System.Drawing.Size(270, 20);
            // 
            // gvPosition
            // 
            this.gvPosition.Location = new System.Drawing.Point(12, 45);
            this.gvPosition.Margin = new System.Windows.Forms.Padding(12, 0, 12, 9);
            this.gvPosition.Name = "gvPosition";
            this.gvPosition.Size = new System.Drawing.Size(238, 21);
            this.gvPosition.TabIndex = 1016;
            // 
            // lblMessages
            // 
            this.lblMessages.Location = new System.Drawing.Point(11, 75);
            this.lblMessages.AutoSize = true;
            this.lblMessages.Margin = new System.Windows.Forms.Padding(11, 0, 3, 18);
            this.lblMessages.Name = "lblMessages";
            this.lblMessages.Size = new System.Drawing.Size(86, 17);
            this.lblMessages.TabIndex = 0;
            this.lblMessages.Text = "lblMessages";
            // 
            // lblTitleAllClosePosition
            // 
            this.lblTitleAllClosePosition.Location = new System.Drawing.Point(11, 15);
            this.lblTitleAllClosePosition.AutoSize = true;
            this.lblTitleAllClosePosition.Margin = new System.Windows.Forms.Padding(11, 15, 3, 13);
            this.lblTitleAllClosePosition.Name = "lblTitleAllClosePosition";
            this.lblTitleAllClosePosition.Size = new System.Drawing.Size(108, 17);
            this.lblTitleAllClosePosition.TabIndex = 0;
            this.lblTitleAllClosePosition.Text = "Order Close Lot";
            // 
            // tbpanelButton
            // 
            this.tbpanelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbpanelButton.ColumnCount = 4;
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbpanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpanelButton.Controls.Add(this.btnOrder, 1, 0);
            this.tbpanelButton.Controls.Add(this.btnCancel, 2, 0);
            this.tbpanelButton.Location = new System.Drawing.Point(0, 137);
            this.tbpanelButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.tbpanelButton.Name = "tbpanelButton";
            this.tbpanelButton.RowCount = 1;
            this.tbpanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpanelButton.Size = new System.Drawing.Size(268, 28);
            this.tbpanelButton.TabIndex = 0;
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnOrder.Location = new System.Drawing.Point(56, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.ReadOnly = false;
            this.btnOrder.Size = new System.Drawing.Size(75, 21);
            this.btnOrder.TabIndex = 3;
            this.btnOrder.Text = "Order";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(137, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelConfirm
            // 
            this.panelConfirm.Controls.Add(this.chbDisplayConfirm);
            this.panelConfirm.Controls.Add(this.chbRemainOrder);
            this.panelConfirm.Location = new System.Drawing.Point(0, 116);
            this.panelConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.panelConfirm.Name = "panelConfirm";
            this.panelConfirm.Size = new System.Drawing.Size(268, 21);
            this.panelConfirm.TabIndex = 0;
            this.panelConfirm.MouseLeave += new System.EventHandler(this.panelConfirm_MouseLeave);
            this.panelConfirm.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelConfirm_MouseMove);
            // 
            // chbDisplayConfirm
            // 
            this.chbDisplayConfirm.AutoSize = true;
            this.chbDisplayConfirm.DisableForeColor = System.Drawing.Color.Empty;
            this.chbDisplayConfirm.Location = new System.Drawing.Point(140, 3);
            this.chbDisplayConfirm.Name = "chbDisplayConfirm";
            this.chbDisplayConfirm.Size = new System.Drawing.Size(124, 21);
            this.chbDisplayConfirm.TabIndex = 2;
            this.chbDisplayConfirm.Text = "DisplayConfirm";
            this.chbDisplayConfirm.UseVisualStyleBackColor = true;
            this.chbDisplayConfirm.CheckedChanged += new System.EventHandler(this.chbDisplayConfirm_CheckedChanged);
            // 
            // chbRemainOrder
            // 
            this.chbRemainOrder.AutoSize = true;
            this.chbRemainOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.chbRemainOrder.Enabled = false;
            this.chbRemainOrder.Location = new System.Drawing.Point(3, 3);
            this.chbRemainOrder.Name = "chbRemainOrder";
            this.chbRemainOrder.Size = new System.Drawing.Size(115, 21);
            this.chbRemainOrder.TabIndex = 1;
            this.chbRemainOrder.Text = "Remain Order";
            this.chbRemainOrder.UseVisualStyleBackColor = true;
            this.chbRemainOrder.CheckedChanged += new System.EventHandler(this.chbRemainOrder_CheckedChanged);
            // 
            // tlPanelButton
            // 
            this.tlPanelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlPanelButton.ColumnCount = 4;
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPanelButton.Location = new System.Drawing.Point(0, 0);
            this.tlPanelButton.Margin = new System.Windows.Forms.Padding(0);
            this.tlPanelButton.Name = "tlPanelButton";
            this.tlPanelButton.RowCount = 1;
            this.tlPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlPanelButton.Size = new System.Drawing.Size(200, 100);
            this.tlPanelButton.TabIndex = 0;
            // 
            // mainFlowPanel
            // 
            this.mainFlowPanel.AutoSize = true;
            this.mainFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainFlowPanel.Controls.Add(this.contentFlowPanel);
            this.mainFlowPanel.Controls.Add(this.panelConfirm);
            this.mainFlowPanel.Controls.Add(this.tbpanelButton);
            this.mainFlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.mainFlowPanel.Location = new System.Drawing.Point(2, 25);
            this.mainFlowPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.mainFlowPanel.Name = "mainFlowPanel";
            this.mainFlowPanel.Size = new System.Drawing.Size(268, 175);
            this.mainFlowPanel.TabIndex = 1;
            // 
            // contentFlowPanel
            // 
            this.contentFlowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.contentFlowPanel.AutoSize = true;
            this.contentFlowPanel.Controls.Add(this.lblTitleAllClosePosition);
            this.contentFlowPanel.Controls.Add(this.gvPosition);
            this.contentFlowPanel.Controls.Add(this.lblMessages);
            this.contentFlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.contentFlowPanel.Location = new System.Drawing.Point(3, 3);
            this.contentFlowPanel.Name = "contentFlowPanel";
            this.contentFlowPanel.Size = new System.Drawing.Size(262, 110);
            this.contentFlowPanel.TabIndex = 0;
            this.contentFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.contentFlowPanel_Paint);
            // 
            // SYLENEX065000
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(274, 205);
            this.Controls.Add(this.mainFlowPanel);
            this.Name = "SYLENEX065000";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.PLocation = new System.Drawing.Point(15, 15);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OrderCloseLOT";
            this.Controls.SetChildIndex(this.mainFlowPanel, 0);
            this.Controls.SetChildIndex(this.mdidlg, 0);
            this.tbpanelButton.ResumeLayout(false);
            this.panelConfirm.ResumeLayout(false);
            this.panelConfirm.PerformLayout();
            this.mainFlowPanel.ResumeLayout(false);
            this.mainFlowPanel.PerformLayout();
            this.contentFlowPanel.ResumeLayout(false);
            this.contentFlowPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
