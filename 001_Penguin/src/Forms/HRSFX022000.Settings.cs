/*
 * Keeps the order list form's column layout, font scaling, tooltips and row selection in step with
 * stored settings. Column order, the count of shown columns and the checkbox flag are held in
 * strLst_collection, iDisplayColumn and bCheck. The loaders fill these from a saved
 * OrderListSetting or from the user template, and the savers and OnFormClosing read them back
 * together with live widths from the grid. Saved screen settings are used first-in, first-out: a
 * load takes entry 0 of OrderListScreen.LstOrderList and then removes it. On closing, the layout
 * is written to the user template before ReleaseAllResource nulls the fields it reads, and
 * OnClosed unhooks the static order push event and stores the form's location and size.
 */
using AppStyles = Penguin.AppCode.ThemeManager;
using Penguin.AppCode.ViewModels.HRSFX022000;

namespace Penguin.Forms
{
    using System;
    using System.Collections;
    using System.Configuration;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Resources;
    using System.Text;
    using System.Collections.Specialized;
    using System.Windows.Forms;
    using Penguin.AppCode;
    using Penguin.AppCode.Data;
    using Penguin.AppCode.Data.Collection;
    using Penguin.AppCode.Data.Setting;
    using static Penguin.AppCode.Data.Workspace;
    using Penguin.Controls;
    using Penguin.Controls.CustomControl;

    public partial class HRSFX022000 : MDIForm
    {
        /// <summary>
        /// Writes the current layout into the user template singleton, then detaches the combo
        /// handler and releases data. The reads of strLst_collection must stay ahead of
        /// ReleaseAllResource, which sets that field to null.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // The template's column list is rebuilt from scratch on each close, so entries left
            // from an earlier form never carry over.
            OrderListUSerTemplateSetting.Instance().ColumnList.Clear();
            OrderListUSerTemplateSetting.Instance().IsDisplayCheckboxColumn = this.bCheck;
            // A null list means no layout was loaded for this form. The else branch then takes
            // grid columns 1 to NUMBER_COLUMN in their index order and counts all of them as
            // shown.
            if (this.strLst_collection != null)
            {
                OrderListUSerTemplateSetting.Instance().DisplayColumn = this.iDisplayColumn;

                for (int i = 0; i < this.strLst_collection.Count; i++)
                {
                    // Both branches store a name and that column's current width. The check column
                    // is written under Code.DG_CHECK_COLUMN_NAME and its width is looked up by
                    // that same name.
                    if (strLst_collection[i].ToString() != Code.DG_CHECK_COLUMN_NAME)
                    {
                        OrderListUSerTemplateSetting.Instance().ColumnList.Add(new GridViewColumnSetting(this.strLst_collection[i].ToString(), this.gridviewCustom1.dataGridview.Columns[this.strLst_collection[i]].Width));
                    }
                    else
                    {
                        OrderListUSerTemplateSetting.Instance().ColumnList.Add(new GridViewColumnSetting(Code.DG_CHECK_COLUMN_NAME, this.gridviewCustom1.dataGridview.Columns[Code.DG_CHECK_COLUMN_NAME].Width));
                    }
                }
            }
            else
            {
                OrderListUSerTemplateSetting.Instance().DisplayColumn = HRSFX022000.NUMBER_COLUMN;
                // The loop starts at 1 because column 0 is the checkbox column. Its state travels
                // in the IsDisplayCheckboxColumn flag rather than in the column list.
                for (int i = 1; i <= NUMBER_COLUMN; i++)
                {
                    OrderListUSerTemplateSetting.Instance().ColumnList.Add(new GridViewColumnSetting(this.gridviewCustom1.dataGridview.Columns[i].DataPropertyName, this.gridviewCustom1.dataGridview.Columns[i].Width));
                }
            }

            // Form placement, the sorted column index and the sort direction are saved with the
            // columns, so LoadLayoutFromUserTemplate can restore all of them.
            OrderListUSerTemplateSetting.Instance().OrderListFormInfo = FormInfo.CreateInfoFromForm(this, AttachedInfo._order);
            OrderListUSerTemplateSetting.Instance().IndexSortedColumn = this.gridviewCustom1.dataGridview.IndexColumnSort;
            OrderListUSerTemplateSetting.Instance().SortOrder = this.gridviewCustom1.dataGridview.SortOrderColumn;

            // Detached before ReleaseAllResource, so a currency pair change no longer reaches the
            // handler once the data fields are nulled.
            this.cboCurrencyPair.SelectedIndexChanged -= new System.EventHandler(this.cboCurrencyPair_SelectedIndexChanged);

            ReleaseAllResource();
        }

        /// <summary>
        /// Runs after OnFormClosing and records in the application's default form template that
        /// this form existed, together with its MDI location and size.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // The static push event would otherwise keep this form reachable and keep delivering
            // order updates to it.
            OrderUpdateProcessor.OrderListChanged -= this.PushOrderThread_UpdateOrder;

            base.OnClosed(e);

            // Stops SettingsSavingEventHandler from being called for color setting saves after the
            // form has closed.
            ColorSetting.RemoveEventDesignSettingSaved(new ColorSettingChangedHandler(this.SettingsSavingEventHandler));

            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm22000 = true;
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor22000.FormLocation = this.AttachedLocationMDI;

            // When attached, the live Size is stored; otherwise the size kept in AttachedInfo is
            // stored instead of the current one.
            if (Attached)
            {
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor22000.FormSize = this.Size;
            }
            else
            {
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor22000.FormSize = this.AttachedInfo._size;
            }
        }

        /// <summary>
        /// Applies the theme background and the localized strOrderList title, read from rm for
        /// _culInfo, to both the form and its MDI control panel, then restyles the grid.
        /// </summary>
        protected override void setupControlsEN()
        {
            this.BackColor = AppStyles.GetInstance().BackColor;
            this.Text = this.rm.GetString("strOrderList", this._culInfo);
            this.mdiControlPanel1.Text = this.rm.GetString("strOrderList", this._culInfo);

            this.InitGridviewTheme();
        }

        /// <summary>
        /// Appends a snapshot of this form's layout to the application's saved order list screens.
        /// Each entry is a name and width joined by a colon, the form NewLoadSetting splits apart;
        /// for example, a shown column A 80 pixels wide becomes "A:80".
        /// </summary>
        public void NewSaveSetting()
        {
            OrderListSetting oSetting = new OrderListSetting();
            // The workspace is stored as its index in Workspaces, not as a reference.
            oSetting.WorkspaceID = Workspaces.IndexOf(Workspace);
            oSetting.IsCheckboxColumn = this.bCheck;

            if (this.strLst_collection != null)
            {
                oSetting.DisplayColumn = this.iDisplayColumn;

                for (int i = 0; i < this.strLst_collection.Count; i++)
                {
                    if (strLst_collection[i].ToString() != Code.DG_CHECK_COLUMN_NAME)
                    {
                        oSetting.ListColumnWidth.Add(this.strLst_collection[i].ToString() + ":" + this.gridviewCustom1.dataGridview.Columns[this.strLst_collection[i]].Width.ToString());
                    }
                    else
                    {
                        oSetting.ListColumnWidth.Add(Code.DG_CHECK_COLUMN_NAME + ":" + this.gridviewCustom1.dataGridview.Columns[Code.DG_CHECK_COLUMN_NAME].Width.ToString());
                    }
                }
            }
            else
            {
                // Without a loaded list, every grid column from 1 up is saved as shown, with
                // DisplayColumn equal to NUMBER_COLUMN.
                oSetting.DisplayColumn = HRSFX022000.NUMBER_COLUMN;
                for (int i = 1; i <= NUMBER_COLUMN; i++)
                {
                    oSetting.ListColumnWidth.Add(this.gridviewCustom1.dataGridview.Columns[i].DataPropertyName + ":" + this.gridviewCustom1.dataGridview.Columns[i].Width.ToString());
                }
            }

            // The container is created on first save so the Add below does not run against a null
            // OrderListScreen.
            if (PenguinApplicationSetting.Instance().OrderListScreen == null)
            {
                PenguinApplicationSetting.Instance().OrderListScreen = new ListOrderListSetting();
            }

            PenguinApplicationSetting.Instance().OrderListScreen.LstOrderList.Add(oSetting);
        }

        /// <summary>
        /// Builds the same snapshot as NewSaveSetting but returns it without adding it to the list.
        /// Here each entry joins name and width with a comma, for example "A,80", rather than the
        /// colon NewSaveSetting writes.
        /// </summary>
        public OrderListSetting GetSetting()
        {
            OrderListSetting oSetting = new OrderListSetting();
            oSetting.WorkspaceID = Workspaces.IndexOf(Workspace);
            oSetting.IsCheckboxColumn = this.bCheck;

            if (this.strLst_collection != null)
            {
                oSetting.DisplayColumn = this.iDisplayColumn;

                for (int i = 0; i < this.strLst_collection.Count; i++)
                {
                    if (strLst_collection[i].ToString() != Code.DG_CHECK_COLUMN_NAME)
                    {
                        oSetting.ListColumnWidth.Add(this.strLst_collection[i].ToString() + "," + this.gridviewCustom1.dataGridview.Columns[this.strLst_collection[i]].Width.ToString());
                    }
                    else
                    {
                        oSetting.ListColumnWidth.Add(Code.DG_CHECK_COLUMN_NAME + "," + this.gridviewCustom1.dataGridview.Columns[Code.DG_CHECK_COLUMN_NAME].Width.ToString());
                    }
                }
            }
            else
            {
                oSetting.DisplayColumn = HRSFX022000.NUMBER_COLUMN;
                for (int i = 1; i <= NUMBER_COLUMN; i++)
                {
                    oSetting.ListColumnWidth.Add(this.gridviewCustom1.dataGridview.Columns[i].DataPropertyName + "," + this.gridviewCustom1.dataGridview.Columns[i].Width.ToString());
                }
            }

            // Still makes sure the container exists, even though nothing is added to it here.
            if (PenguinApplicationSetting.Instance().OrderListScreen == null)
            {
                PenguinApplicationSetting.Instance().OrderListScreen = new ListOrderListSetting();
            }

            return oSetting;
        }

        /// <summary>
        /// Restores the layout from the oldest queued entry, LstOrderList[0], and removes that
        /// entry at the end so the next form loads the next one. Along the way it drops one stored
        /// entry and adds grid columns that the saved list lacks.
        /// </summary>
        public void NewLoadSetting()
        {
            OrderListSetting oSetting = null;
            // OrderListScreen itself is not null-checked here; LoadSetting calls this method only
            // when OrderListScreen exists.
            if (PenguinApplicationSetting.Instance().OrderListScreen.LstOrderList != null && PenguinApplicationSetting.Instance().OrderListScreen.LstOrderList.Count > 0)
            {
                oSetting = PenguinApplicationSetting.Instance().OrderListScreen.LstOrderList[0];
            }

            // With nothing queued, the grid's current layout and the three layout fields are left
            // untouched.
            if (oSetting == null)
            {
                return;
            }

            // Display indexes start at 1 so shown columns follow column 0, the checkbox column.
            // Example: entries "A:80", "B:100", "C:60" with DisplayColumn 2 give A index 1 and B
            // index 2, both shown, and C hidden at width 60.
            int iDisplayIndex = 1;
            for (int i = 0; i < oSetting.ListColumnWidth.Count; i++)
            {
                string name = oSetting.ListColumnWidth[i].Split(':')[0];

                // This entry is removed from the stored setting itself, and the shown count drops
                // by one. i steps back because RemoveAt shifts the following entry into slot i.
                if (name.Equals("FDAM条件"))
                {
                    oSetting.ListColumnWidth.RemoveAt(i);
                    oSetting.DisplayColumn--;
                    i--;
                }
                else if (i < oSetting.DisplayColumn)
                {
                    int width = int.Parse(oSetting.ListColumnWidth[i].Split(':')[1]);
                    this.gridviewCustom1.dataGridview.Columns[name].DisplayIndex = iDisplayIndex;
                    this.gridviewCustom1.dataGridview.Columns[name].Visible = true;
                    this.gridviewCustom1.dataGridview.Columns[name].Width = width;

                    iDisplayIndex++;
                }
                else
                {
                    int width = int.Parse(oSetting.ListColumnWidth[i].Split(':')[1]);
                    this.gridviewCustom1.dataGridview.Columns[name].Width = width;
                    this.gridviewCustom1.dataGridview.Columns[name].Visible = false;
                }
            }

            // Column 0's visibility follows only the saved checkbox flag.
            if (oSetting.IsCheckboxColumn)
            {
                this.gridviewCustom1.dataGridview.Columns[0].Visible = true;
            }
            else
            {
                this.gridviewCustom1.dataGridview.Columns[0].Visible = false;
            }

            // The list is rebuilt in stored order, hidden entries included, so a later save writes
            // back the same order and count.
            this.strLst_collection = new System.Collections.Specialized.StringCollection();
            for (int i = 0; i < oSetting.ListColumnWidth.Count; i++)
            {
                if (!oSetting.ListColumnWidth[i].Split(':')[0].Equals(Code.DG_CHECK_COLUMN_NAME))
                {
                    this.strLst_collection.Add(oSetting.ListColumnWidth[i].Split(':')[0]);
                }
                else
                {
                    this.strLst_collection.Add(Code.DG_CHECK_COLUMN_NAME);
                }
            }
            // Columns missing from a saved list are appended after every other entry and hidden,
            // so they are carried in the list without being shown. The names below are columns of
            // other versions of the list: only those this grid has are taken.
            if (!this.strLst_collection.Contains("F7-5:ロット") && this.gridviewCustom1.dataGridview.Columns.Contains("F7-5:ロット"))
            {
                this.strLst_collection.Add("F7-5:ロット");
                this.gridviewCustom1.dataGridview.Columns["F7-5:ロット"].Visible = false;
            }

            if (!this.strLst_collection.Contains("F7-3:ロット") && this.gridviewCustom1.dataGridview.Columns.Contains("F7-3:ロット"))
            {
                this.strLst_collection.Add("F7-3:ロット");
                this.gridviewCustom1.dataGridview.Columns["F7-3:ロット"].Visible = false;
            }

            if (!this.strLst_collection.Contains("BO境界値条件") && this.gridviewCustom1.dataGridview.Columns.Contains("BO境界値条件"))
            {
                this.strLst_collection.Add("BO境界値条件");
                this.gridviewCustom1.dataGridview.Columns["BO境界値条件"].Visible = false;
            }
            if (!this.strLst_collection.Contains("境界値条件") && this.gridviewCustom1.dataGridview.Columns.Contains("境界値条件"))
            {
                this.strLst_collection.Add("境界値条件");
                this.gridviewCustom1.dataGridview.Columns["境界値条件"].Visible = false;
            }

            // Unlike the columns above, these are inserted at the end of the shown range and made
            // visible. DisplayColumn grows by one each time, so the next one lands after it.
            // Example: with DisplayColumn 5 and two of these missing, the first goes to position
            // 5, the second to 6, and DisplayColumn ends at 7.
            if (!this.strLst_collection.Contains("MR系まとめ状態") && this.gridviewCustom1.dataGridview.Columns.Contains("MR系まとめ状態"))
            {
                this.strLst_collection.Insert(oSetting.DisplayColumn, "MR系まとめ状態");
                this.gridviewCustom1.dataGridview.Columns["MR系まとめ状態"].Visible = true;
                oSetting.DisplayColumn++;
            }
            if (!this.strLst_collection.Contains("F7-5:発注確定") && this.gridviewCustom1.dataGridview.Columns.Contains("F7-5:発注確定"))
            {
                this.strLst_collection.Insert(oSetting.DisplayColumn, "F7-5:発注確定");
                this.gridviewCustom1.dataGridview.Columns["F7-5:発注確定"].Visible = true;
                oSetting.DisplayColumn++;
            }

            if (!this.strLst_collection.Contains("OCO/OSO状態") && this.gridviewCustom1.dataGridview.Columns.Contains("OCO/OSO状態"))
            {
                this.strLst_collection.Insert(oSetting.DisplayColumn, "OCO/OSO状態");
                this.gridviewCustom1.dataGridview.Columns["OCO/OSO状態"].Visible = true;
                oSetting.DisplayColumn++;
            }

            if (!this.strLst_collection.Contains("F7-3:發注確定") && this.gridviewCustom1.dataGridview.Columns.Contains("F7-3:發注確定"))
            {
                this.strLst_collection.Insert(oSetting.DisplayColumn, "F7-3:發注確定");
                this.gridviewCustom1.dataGridview.Columns["F7-3:發注確定"].Visible = true;
                oSetting.DisplayColumn++;
            }        
            if (!this.strLst_collection.Contains("IFO-PRE状態") && this.gridviewCustom1.dataGridview.Columns.Contains("IFO-PRE状態"))
            {
                this.strLst_collection.Insert(oSetting.DisplayColumn, "IFO-PRE状態");
                this.gridviewCustom1.dataGridview.Columns["IFO-PRE状態"].Visible = true;
                oSetting.DisplayColumn++;
            }

            // Clears any selection left by the column changes, then copies the shown count and the
            // checkbox state into the fields the savers read.
            this.gridviewCustom1.dataGridview.ClearSelection();
            this.iDisplayColumn = oSetting.DisplayColumn;
            this.bCheck = this.gridviewCustom1.dataGridview.Columns[0].Visible;

            //Remove first Setting
            PenguinApplicationSetting.Instance().OrderListScreen.LstOrderList.RemoveAt(0);
        }

        /// <summary>
        /// Applies a given setting the same way as the parameterless load. It does not drop the
        /// FDAM条件 entry and does not add missing columns.
        /// </summary>
        public void NewLoadSetting(OrderListSetting setting)
        {
            // A null setting changes nothing, including the queue.
            if (setting == null)
            {
                return;
            }

            int iDisplayIndex = 1;
            for (int i = 0; i < setting.ListColumnWidth.Count; i++)
            {
                if (i < setting.DisplayColumn)
                {
                    string name = setting.ListColumnWidth[i].Split(':')[0];
                    int width = int.Parse(setting.ListColumnWidth[i].Split(':')[1]);
                    this.gridviewCustom1.dataGridview.Columns[name].DisplayIndex = iDisplayIndex;
                    this.gridviewCustom1.dataGridview.Columns[name].Visible = true;
                    this.gridviewCustom1.dataGridview.Columns[name].Width = width;

                    iDisplayIndex++;
                }
                else
                {
                    string name = setting.ListColumnWidth[i].Split(':')[0];
                    int width = int.Parse(setting.ListColumnWidth[i].Split(':')[1]);
                    this.gridviewCustom1.dataGridview.Columns[name].Width = width;
                    this.gridviewCustom1.dataGridview.Columns[name].Visible = false;
                }
            }

            if (setting.IsCheckboxColumn)
            {
                this.gridviewCustom1.dataGridview.Columns[0].Visible = true;
            }
            else
            {
                this.gridviewCustom1.dataGridview.Columns[0].Visible = false;
            }

            this.strLst_collection = new System.Collections.Specialized.StringCollection();
            for (int i = 0; i < setting.ListColumnWidth.Count; i++)
            {
                if (!setting.ListColumnWidth[i].Split(':')[0].Equals(Code.DG_CHECK_COLUMN_NAME))
                {
                    this.strLst_collection.Add(setting.ListColumnWidth[i].Split(':')[0]);
                }
                else
                {
                    this.strLst_collection.Add(Code.DG_CHECK_COLUMN_NAME);
                }
            }

            this.gridviewCustom1.dataGridview.ClearSelection();
            this.iDisplayColumn = setting.DisplayColumn;
            this.bCheck = this.gridviewCustom1.dataGridview.Columns[0].Visible;

            // Removes the first queued entry whether or not it is the setting passed in. The count
            // check keeps RemoveAt from throwing on an empty list.
            if (PenguinApplicationSetting.Instance().OrderListScreen.LstOrderList.Count > 0)
            {
                PenguinApplicationSetting.Instance().OrderListScreen.LstOrderList.RemoveAt(0);
            }
        }

        /// <summary>
        /// Loads only when saved order list screens exist; otherwise the grid keeps its current
        /// layout and strLst_collection stays as it was.
        /// </summary>
        public override void LoadSetting()
        {
            if (PenguinApplicationSetting.Instance().OrderListScreen != null)
            {
                this.NewLoadSetting();
            }
        }

        /// <summary>
        /// Switches the grid font for sizes 0 to 4, then rescales columns 1 to NUMBER_COLUMN from
        /// their unscaled widths in aLst_ColumnWidthOrigin by fRatio. Any other size leaves the
        /// font and fRatio unchanged but still rescales.
        /// </summary>
        public override void FontSize(int size)
        {
            base.FontSize(size);

            // aLst_ColumnWidthChange holds the widths the previous call applied. A column whose
            // width now differs was resized in between, so its unscaled width is recomputed with
            // the old ratio. Example: old ratio 1.2 and a column moved from 120 to 144 gives an
            // origin of 144 / 1.2 = 120.
            if (this.aLst_ColumnWidthChange.Count > 0)
            {
                System.Collections.ArrayList aLst_ColumnWidthChange_Old = new System.Collections.ArrayList();
                for (int i = 1; i <= HRSFX022000.NUMBER_COLUMN; i++)
                {
                    //Load current configuration
                    aLst_ColumnWidthChange_Old.Add(this.gridviewCustom1.dataGridview.Columns[i].Width.ToString());
                }

                for (int i = 0; i < this.aLst_ColumnWidthChange.Count; i++)
                {
                    // Position i here matches grid column i + 1, because both lists were filled
                    // from column 1 upward.
                    if (!this.aLst_ColumnWidthChange[i].ToString().Equals(aLst_ColumnWidthChange_Old[i].ToString()))
                    {
                        int iTemp = (int)Math.Round((double)(int.Parse(aLst_ColumnWidthChange_Old[i].ToString()) / this.fRatio));
                        this.aLst_ColumnWidthOrigin[i] = iTemp.ToString();
                    }
                }
            }

            // Each branch sets the grid, header and row fonts, keeps the font height and picks the
            // width ratio, with size 1 as the 1.0 base.
            if (size == 0)
            {
                this.gridviewCustom1.dataGridview.Font = AppStyles.GetInstance().FontNormalMyriad;
                this.gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = AppStyles.GetInstance().FontNormalMyriad;
                this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = AppStyles.GetInstance().FontNormalMyriad;
                this.iFontHeight = (int)AppStyles.GetInstance().FontNormalMyriad.GetHeight();
                this.fRatio = 0.86f;
            }
            else if (size == 1)
            {
                this.gridviewCustom1.dataGridview.Font = AppStyles.GetInstance().FontLageMyriad;
                this.gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = AppStyles.GetInstance().FontLageMyriad;
                this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = AppStyles.GetInstance().FontLageMyriad;
                this.iFontHeight = (int)AppStyles.GetInstance().FontLageMyriad.GetHeight();
                this.fRatio = 1;
            }
            else if (size == 2)
            {
                this.gridviewCustom1.dataGridview.Font = AppStyles.GetInstance().FontVeryLargeMyriad;
                this.gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = AppStyles.GetInstance().FontVeryLargeMyriad;
                this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = AppStyles.GetInstance().FontVeryLargeMyriad;
                this.iFontHeight = (int)AppStyles.GetInstance().FontVeryLargeMyriad.GetHeight();
                this.fRatio = 1.2f;
            }
            else if (size == 3)
            {
                this.gridviewCustom1.dataGridview.Font = AppStyles.GetInstance().FontHugeMyriad;
                this.gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = AppStyles.GetInstance().FontHugeMyriad;
                this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = AppStyles.GetInstance().FontHugeMyriad;
                this.iFontHeight = (int)AppStyles.GetInstance().FontHugeMyriad.GetHeight();
                this.fRatio = 1.45f;
            }
            else if (size == 4)
            {
                this.gridviewCustom1.dataGridview.Font = AppStyles.GetInstance().FontMassiveMyriad;
                this.gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = AppStyles.GetInstance().FontMassiveMyriad;
                this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = AppStyles.GetInstance().FontMassiveMyriad;
                this.iFontHeight = (int)AppStyles.GetInstance().FontMassiveMyriad.GetHeight();
                this.fRatio = 1.84f;
            }

            // Row heights are recomputed after the font and iFontHeight have changed.
            this.SetHeightCellDataGrid();

            // Example: an origin of 120 at size 3 becomes ceiling(120 * 1.45) = 174. If
            // aLst_ColumnWidthOrigin has fewer than NUMBER_COLUMN entries, the exception ends the
            // loop and later columns keep their widths.
            try
            {
                for (int i = 1; i <= HRSFX022000.NUMBER_COLUMN; i++)
                {
                    this.gridviewCustom1.dataGridview.Columns[i].Width = (int)Math.Ceiling(int.Parse(this.aLst_ColumnWidthOrigin[i - 1].ToString()) * this.fRatio);
                }
            }
            catch (System.ArgumentOutOfRangeException) { }

            // Records the widths just applied, so the next call can tell which columns were
            // resized in between.
            this.aLst_ColumnWidthChange.Clear();
            for (int i = 1; i <= HRSFX022000.NUMBER_COLUMN; i++)
            {
                this.aLst_ColumnWidthChange.Add(this.gridviewCustom1.dataGridview.Columns[i].Width.ToString());
            }
        }

        /// <summary>
        /// Turns tooltips on or off for the form's tool tip, both context menus, the select-all
        /// header and the capture button, then passes the choice to owned HRSFX061000 forms.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);

            this.bEnableToolTip = enable;
            if (enable == true)
            {
                this.HRSFX022000ToolTip.Active = true;
                // When a menu has any items, indexes 0 and 1, or 0 and 2 for contextMenuStrip1,
                // are expected to exist. Index 1 of contextMenuStrip1 is left as it is.
                if (this.gridviewCustom1.dataGridContextMenu.Items.Count > 0)
                {
                    this.gridviewCustom1.dataGridContextMenu.Items[0].ToolTipText = this.rm.GetString("strCopyLayoutTooltip", this._culInfo);
                    this.gridviewCustom1.dataGridContextMenu.Items[1].ToolTipText = this.rm.GetString("strColumnSettingTooltip", this._culInfo);
                }
                if (contextMenuStrip1.Items.Count > 0)
                {
                    this.contextMenuStrip1.Items[0].ToolTipText = this.rm.GetString("StripMenu_Copy", this._culInfo);
                    this.contextMenuStrip1.Items[2].ToolTipText = this.rm.GetString("strLoadSelectionTooltip", this._culInfo);
                }

                this.cbHeader.ToolTipText = this.rm.GetString("strSelectAllTooltip", this._culInfo);
                this.toolStrip_PrintScreen.ToolTipText = this.rm.GetString("strCaptureTooltip", this._culInfo);
            }
            else
            {
                this.HRSFX022000ToolTip.Active = false;
                if (this.gridviewCustom1.dataGridContextMenu.Items.Count > 0)
                {
                    this.gridviewCustom1.dataGridContextMenu.Items[0].ToolTipText = null;
                    this.gridviewCustom1.dataGridContextMenu.Items[1].ToolTipText = null;
                }
                if (contextMenuStrip1.Items.Count > 0)
                {
                    this.contextMenuStrip1.Items[0].ToolTipText = null;
                    this.contextMenuStrip1.Items[2].ToolTipText = null;
                }

                this.cbHeader.ToolTipText = string.Empty;
                this.toolStrip_PrintScreen.ToolTipText = string.Empty;
            }

            // Only owned forms of that one type receive the setting; other owned forms keep
            // theirs.
            for (int i = 0; i < OwnedForms.Length; i++)
            {
                if (OwnedForms[i] is HRSFX061000)
                {
                    ((MasterForm)OwnedForms[i]).Tooltip(enable);
                }
            }
        }

        /// <summary>
        /// Hides any tooltip still open on the tracked control and on the grid, and resets the
        /// tracking so the next hover starts fresh.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (this.ctrl_CurrentToolTipControl != null)
            {
                this.HRSFX022000ToolTip.Hide(this.ctrl_CurrentToolTipControl as IWin32Window);
            }
            this.HRSFX022000ToolTip.Hide(this.gridviewCustom1.dataGridview as IWin32Window);
            this.bShowToolTip = false;
            this.ctrl_CurrentToolTipControl = null;
        }

        /// <summary>
        /// Keeps the panel 15 pixels and the grid 22 pixels narrower than the display area, and the
        /// grid 63 pixels shorter. Grid sizes are set only when the result is not negative.
        /// Example: a 500 by 300 display area gives a 485-wide panel and a 478 by 237 grid.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            this.panel1.Width = this.DisplayRectangle.Width - 15;

            if ((this.DisplayRectangle.Width - 22) >= 0)
            {
                this.gridviewCustom1.Width = this.DisplayRectangle.Width - 22;
            }
            if ((this.DisplayRectangle.Height - 63) >= 0)
            {
                this.gridviewCustom1.Height = this.DisplayRectangle.Height - 63;
            }

            this.SetHeightCellDataGrid();
        }

        /// <summary>
        /// Growing and then shrinking the grid by one pixel leaves its width unchanged but puts it
        /// through two size changes, so its layout is redone.
        /// </summary>
        protected override void UpdateLayoutAfterCopyMinimize()
        {
            base.UpdateLayoutAfterCopyMinimize();

            this.gridviewCustom1.Width += 1;
            this.gridviewCustom1.Width -= 1;
        }

        /// <summary>
        /// Applies the layout OnFormClosing saved in the user template. The first DisplayColumn
        /// entries are shown in order from display index 1, and the rest are hidden with their
        /// widths kept. With DisplayColumn 0 or less, nothing changes.
        /// </summary>
        public void LoadLayoutFromUserTemplate()
        {
            if (OrderListUSerTemplateSetting.Instance().DisplayColumn > 0)
            {
                int iDisplayIndex = 1;

                for (int i = 0; i < OrderListUSerTemplateSetting.Instance().ColumnList.Count; i++)
                {
                    string name = OrderListUSerTemplateSetting.Instance().ColumnList[i].Name;
                    if (i < OrderListUSerTemplateSetting.Instance().DisplayColumn)
                    {
                        this.gridviewCustom1.dataGridview.Columns[name].DisplayIndex = iDisplayIndex;
                        this.gridviewCustom1.dataGridview.Columns[name].Visible = true;
                        this.gridviewCustom1.dataGridview.Columns[name].Width = OrderListUSerTemplateSetting.Instance().ColumnList[i].Width;

                        iDisplayIndex++;
                    }
                    else
                    {
                        this.gridviewCustom1.dataGridview.Columns[name].Width = OrderListUSerTemplateSetting.Instance().ColumnList[i].Width;
                        this.gridviewCustom1.dataGridview.Columns[name].Visible = false;
                    }
                }

                if (OrderListUSerTemplateSetting.Instance().IsDisplayCheckboxColumn)
                {
                    this.gridviewCustom1.dataGridview.Columns[0].Visible = true;
                }
                else
                {
                    this.gridviewCustom1.dataGridview.Columns[0].Visible = false;
                }

                // strLst_collection, iDisplayColumn and bCheck are rebuilt as in NewLoadSetting,
                // so a later save writes this layout.
                this.strLst_collection = new System.Collections.Specialized.StringCollection();
                for (int i = 0; i < OrderListUSerTemplateSetting.Instance().ColumnList.Count; i++)
                {
                    if (!OrderListUSerTemplateSetting.Instance().ColumnList[i].Name.Equals(Code.DG_CHECK_COLUMN_NAME))
                    {
                        this.strLst_collection.Add(OrderListUSerTemplateSetting.Instance().ColumnList[i].Name);
                    }
                    else
                    {
                        this.strLst_collection.Add(Code.DG_CHECK_COLUMN_NAME);
                    }
                }

                this.gridviewCustom1.dataGridview.ClearSelection();
                this.iDisplayColumn = OrderListUSerTemplateSetting.Instance().DisplayColumn;
                this.bCheck = this.gridviewCustom1.dataGridview.Columns[0].Visible;

                // Then applies the form info stored with the template, passing the workspace's
                // selected index.
                UpdateStateWithoutLocation(Workspace.SelecedtIndex, OrderListUSerTemplateSetting.Instance().OrderListFormInfo);
            }
        }

        /// <summary>
        /// Ticks the select-all header cell when at least one row is selected and clears it when
        /// none is.
        /// </summary>
        private void setCheckboxHeaderComment()
        {
            int temp = 0;
            for (int i = 0; i < this.gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                if (this.gridviewCustom1.dataGridview.Rows[i].Selected)
                {
                    temp++;
                }
            }

            if (temp == 0)
            {
                ((DatagridViewCheckBoxHeaderCell)this.gridviewCustom1.dataGridview.Columns[0].HeaderCell).Checked = false;
            }
            else
            {
                ((DatagridViewCheckBoxHeaderCell)this.gridviewCustom1.dataGridview.Columns[0].HeaderCell).Checked = true;
            }
        }

        /// <summary>
        /// Brings aLst_OrderIDList in line with the grid by order number: selected rows are added
        /// once and unselected rows removed. Numbers of orders not in the grid are kept. The result
        /// is then copied to aLst_OrderIDList_Backup for Restore_Selection.
        /// </summary>
        private void KeepSelection()
        {
            for (int i = 0; i < this.gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                if (this.gridviewCustom1.dataGridview.Rows[i].Selected)
                {
                    // Each row's ORDER_NO cell needs a value, since ToString is called on it
                    // directly.
                    if (!this.aLst_OrderIDList.Contains(this.gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.ORDER_NO].Value.ToString()))
                    {
                        this.aLst_OrderIDList.Add(this.gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.ORDER_NO].Value.ToString());
                    }
                }
                else
                {
                    if (this.aLst_OrderIDList.Contains(this.gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.ORDER_NO].Value.ToString()))
                    {
                        this.aLst_OrderIDList.Remove(this.gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.ORDER_NO].Value.ToString());
                    }
                }
            }
            if (this.aLst_OrderIDList != null)
            {
                this.aLst_OrderIDList_Backup = new System.Collections.ArrayList(this.aLst_OrderIDList);
            }
        }

        /// <summary>
        /// Clears the current selection, then reselects the rows whose order number is in the
        /// backup and ticks their checkbox cells. A null or empty backup leaves the selection as it
        /// is. aLst_OrderIDList becomes a fresh copy, so later edits do not alter the backup.
        /// </summary>
        private void Restore_Selection()
        {
            if (this.aLst_OrderIDList_Backup != null && this.aLst_OrderIDList_Backup.Count > 0)
            {
                this.gridviewCustom1.dataGridview.ClearSelection();
                this.aLst_OrderIDList = new System.Collections.ArrayList(this.aLst_OrderIDList_Backup);

                for (int i = 0; i < this.gridviewCustom1.dataGridview.Rows.Count; i++)
                {
                    if (this.aLst_OrderIDList_Backup.Contains(this.gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.ORDER_NO].Value.ToString()))
                    {
                        this.gridviewCustom1.dataGridview.Rows[i].Selected = true;
                        this.gridviewCustom1.dataGridview.Rows[i].Cells[0].Value = true;
                    }
                }
            }
        }

        //Change state of row
        private void ChangeStateRow()
        {
            // Makes each row's selection follow its checkbox cell. An empty cell is treated as
            // unchecked and set to false first, so the bool cast below does not fail on null.
            foreach (DataGridViewRow row in gridviewCustom1.dataGridview.Rows)
            {
                if (row.Cells[0].Value == null)
                {
                    row.Cells[0].Value = false;
                }

                if (((bool)row.Cells[0].Value) == true)
                {
                    row.Selected = true;
                }
                else
                {
                    row.Selected = false;
                }
            }
        }

        //Release all resource
        private void ReleaseAllResource()
        {
            // Clears and nulls the data tables, order ID lists, currency lists, column lists and
            // raw objects. Each field is null-checked, so a second call does nothing. Afterwards
            // these fields, strLst_collection included, are null for any code that reads them.
            if (this.dtData != null)
            {
                this.dtData.Clear();
                this.dtData = null;
            }

            if (this.dtTemp != null)
            {
                this.dtTemp.Clear();
                this.dtTemp = null;
            }

            if (this.dtCurrencyPair != null)
            {
                this.dtCurrencyPair.Clear();
                this.dtCurrencyPair = null;
            }

            if (this.aLst_OrderIDList != null)
            {
                this.aLst_OrderIDList.Clear();
                this.aLst_OrderIDList = null;
            }

            if (this.aLst_OrderIDList_Backup != null)
            {
                this.aLst_OrderIDList_Backup.Clear();
                this.aLst_OrderIDList_Backup = null;
            }

            if (this.hLst_CurrencyList != null)
            {
                this.hLst_CurrencyList.Clear();
                this.hLst_CurrencyList = null;
            }

            if (this.hLst_CurrencyList_Old != null)
            {
                this.hLst_CurrencyList_Old.Clear();
                this.hLst_CurrencyList_Old = null;
            }

            //Release strLst_collection
            if (this.strLst_collection != null)
            {
                this.strLst_collection.Clear();
                this.strLst_collection = null;
            }

            if (this.strLst_OrderListTableSetting != null)
            {
                this.strLst_OrderListTableSetting.Clear();
                this.strLst_OrderListTableSetting = null;
            }

            if (this.obj_Raw != null)
            {
                this.obj_Raw = null;
            }

            if (this.obj_RawOrderList != null)
            {
                this.obj_RawOrderList = null;
            }
        }

        /// <summary>
        /// Disposes the designer's components container, if one exists, only when disposing is
        /// true, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
