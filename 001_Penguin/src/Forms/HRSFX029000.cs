/*
 * Shows a read-only grid of per-currency-pair trading conditions: lot amount, order limits,
 * position limit and two margin columns. Rows are copied from the CurencyPairs master list into a
 * seven-column string DataTable, and that table is bound to the grid inside gridviewCustom1. The
 * constructor's order matters: colours, then controls, then columns, then data, and finally a
 * snapshot of the starting column widths. FontSize rescales those widths by a per-size ratio,
 * using two width lists that are kept in step. Column widths are saved per workspace through
 * TradeConditionSetting entries, and closing the form records its location and size in the
 * application settings.
 */
using Penguin.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Penguin.Forms
{
   public class HRSFX029000 : MDIForm
   {
      private DataGridView m_tradeConditionList;
      private DataTable tbData;
      /// <summary>
      /// The width constants hold the same values (90, 90, 133, 133, 133, 70, 70) that
      /// InitGridViewComponent assigns as literals to columns 0 to 6.
      /// </summary>
      private const int NUMBER_COLUMN = 7;
      private const int WIDTH_MINIMUM_COL = 15;
      private const int WIDTH_COL1 = 90;
      private const int WIDTH_COL2 = 90;
      private const int WIDTH_COL3 = 133;
      private const int WIDTH_COL4 = 133;
      private const int WIDTH_COL5 = 133;
      private const int WIDTH_COL6 = 70;
      private const int WIDTH_COL7 = 70;
      private const string TITLE = "Title";
      private const string COLUMN_NAME = "Trade_condition_list_";
      private const string MSG = "Trade condition message";
      /// <summary>
      /// Scale factor for the current font size, from 0.86 to 1.84. Column widths are multiplied by
      /// it on the way to the grid and divided by it to recover unscaled widths.
      /// </summary>
      private float fRatio = 1f;
      /// <summary>
      /// Both lists hold seven widths as strings, one per column index. Origin holds unscaled
      /// widths and Change holds the widths last applied by autoRowHeght, so FontSize can detect
      /// columns the user resized since then.
      /// </summary>
      private ArrayList aLst_ColumnWidthOrigin = new ArrayList();
      private ArrayList aLst_ColumnWidthChange = new ArrayList();
      private ResourceManager rm_frm29 = new ResourceManager(typeof(Languages.HRSFX029000));
      private Color currencyPairsTextColor;
      private Color commonTextColor;
      private IContainer components;
      private MDIControlPanel mdiControlPanel1;
      private ContextMenuStrip settingContextMenuStrip;
      private ToolStripMenuItem toolStrip_PrintScreen;
      private Label label1;
      private Panel panel1;
      private GridviewCustom gridviewCustom1;
      public HRSFX029000()
      {
         // Colours must be loaded before InitGridViewComponent copies them into the column cell
         // templates.
         this.InitColorSetting();
         this.InitializeComponent();
         // Alias for the DataGridView inside gridviewCustom1. The code uses both names for the
         // same grid, so this must run after InitializeComponent creates gridviewCustom1.
         this.m_tradeConditionList = this.gridviewCustom1.dataGridview;
         this.setupControlsEN();
         this.loadMDIPanel();
         this.InitGridViewComponent();
         this.InitDataTable();
         this.InitGridViewData();
         this.panel1.DoubleBuffered(true);
         // Snapshots the starting widths after InitGridViewComponent has set them, so Origin
         // begins as 90, 90, 133, 133, 133, 70, 70.
         this.aLst_ColumnWidthOrigin.Clear();
         for (int i = 0; i < 7; i++)
         {
            this.aLst_ColumnWidthOrigin.Add(this.gridviewCustom1.dataGridview.Columns[i].Width.ToString());
         }
         // The handler is removed again in OnClosed.
         Penguin.AppCode.Data.Setting.ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
      }

      /// <summary>
      /// Re-reads the theme colours and repaints existing cells and the cell templates: column 0
      /// gets the currency-pair colour and the other columns the common text colour. Setting the
      /// templates too means rows created later match.
      /// </summary>
      private void SettingsSavingEventHandler(object _sender, EventArgs _event)
      {
         this.InitColorSetting();
         for (int i = 0; i < this.m_tradeConditionList.ColumnCount; i++)
         {
            for (int j = 0; j < this.m_tradeConditionList.RowCount; j++)
            {
               if (i == 0)
               {
                  m_tradeConditionList.Rows[j].Cells[i].Style.ForeColor = this.currencyPairsTextColor;
               }
               else
               {
                  m_tradeConditionList.Rows[j].Cells[i].Style.ForeColor = this.commonTextColor;
               }
            }
            if (i == 0)
            {
               m_tradeConditionList.Columns[i].CellTemplate.Style.ForeColor = this.currencyPairsTextColor;
            }
            else
            {
               m_tradeConditionList.Columns[i].CellTemplate.Style.ForeColor = this.commonTextColor;
            }
         }
      }

      private void InitColorSetting()
      {
         this.commonTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCommonTextColor;
         this.currencyPairsTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
      }

      /// <summary>
      /// Unsubscribes from theme saves, marks the form as present in the default template and
      /// stores its attached location. Size is taken from this.Size when Attached is true, and from
      /// AttachedInfo._size otherwise.
      /// </summary>
      protected override void OnClosed(EventArgs e)
      {
         base.OnClosed(e);
         Penguin.AppCode.Data.Setting.ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
         AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm29000 = true;
         AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor29000.FormLocation = this.AttachedLocationMDI;
         if (Attached)
         {
            AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor29000.FormSize = this.Size;
         }
         else
         {
            AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor29000.FormSize = this.AttachedInfo._size;
         }
      }

      protected override void setupControlsEN()
      {
         base.setupControlsEN();
         this.BackColor = Penguin.AppCode.ThemeStore.GetInstance().WindowBackColor;
         this.gridviewCustom1.ApplyTheme(this._theme);
         this.m_tradeConditionList.EnableHeadersVisualStyles = false;
         this.label1.ForeColor = Penguin.AppCode.ThemeStore.GetInstance().TextColor;
         // The window title and the footer label text both come from the form's resource file in
         // the current culture.
         this.Text = rm_frm29.GetString(js.bta(69843), this._culInfo);
         this.label1.Text = rm_frm29.GetString(js.bta(69833), this._culInfo);
      }

      public override void Tooltip(bool enable)
      {
         base.Tooltip(enable);
         if (enable)
         {
            this.toolStrip_PrintScreen.ToolTipText = rm_frm29.GetString(js.bta(69793), this._culInfo);
            return;
         }
         this.toolStrip_PrintScreen.ToolTipText = string.Empty;
      }

      private void loadMDIPanel()
      {
         this.mdiControlPanel1.ApplyTheme(this._theme);
         this.mdiControlPanel1.ApplyLanguage(this._culInfo);
         // The print menu item is the only entry in settingContextMenuStrip, and the strip is
         // handed to the control panel as its menu.
         this.toolStrip_PrintScreen.Text = rm_frm29.GetString(js.bta(69781), this._culInfo);
         this.mdiControlPanel1.MenuStrip = this.settingContextMenuStrip;
         this.mdiControlPanel1.MenuButtonVisibile = true;
         this.mdiControlPanel1.Attached = true;
         this.mdiControlPanel1.Refresh();
      }

      /// <summary>
      /// Builds a printable image: a title bitmap from the form text, combined with a crop of the
      /// grid and then a bitmap of the footer label text. num and num2 start at 0 and are filled by
      /// CalculatePrintSize.
      /// </summary>
      private void toolStrip_PrintScreen_Click(object sender, System.EventArgs e)
      {
         int num = 0;
         int num2 = 0;
         int width = this.gridviewCustom1.dataGridview.Width;
         int height = this.gridviewCustom1.dataGridview.Height;
         Penguin.AppCode.Common.CalculatePrintSize(this.gridviewCustom1.dataGridview, ref num, ref num2, false);
         // A grid width of 0 falls back to the form width. Otherwise the print width is capped at
         // the grid width.
         if (width == 0)
         {
            num = this.Width;
         }
         else
         {
            if (width < num)
            {
               num = width;
            }
         }
         // If the form is shorter than the grid's top edge, height becomes 0 and only the title
         // bitmap is printed. Otherwise the print height is capped at the grid height.
         if (this.Height < this.gridviewCustom1.Location.Y)
         {
            height = 0;
         }
         else
         {
            if (height < num2)
            {
               num2 = height;
            }
         }
         System.Drawing.Bitmap bitmap = Penguin.AppCode.Common.CreateBitmapImageFromString(this.Text, num, 0);
         if (width > 0 && height > 0)
         {
            // The whole grid control is rendered at its current size, then cropped to num by num2
            // from the top-left corner.
            System.Drawing.Bitmap bitmap2 = new System.Drawing.Bitmap(width, height);
            this.gridviewCustom1.DrawToBitmap(bitmap2, new System.Drawing.Rectangle(0, 0, width, height));
            Rectangle source_rect = new Rectangle(0, 0, num, num2);
            System.Drawing.Bitmap bmp = Penguin.AppCode.Common.CropImage(bitmap2, source_rect);
            System.Drawing.Bitmap bitmap3 = Penguin.AppCode.Common.MergeTwoImages(bitmap, bmp);
            System.Drawing.Bitmap img = Penguin.AppCode.Common.CreateBitmapImageFromString(this.label1.Text, num, 0);
            Penguin.AppCode.Common.PrintImage(Penguin.AppCode.Common.MergeTwoImages(bitmap3, img));
            return;
         }
         Penguin.AppCode.Common.PrintImage(bitmap);
      }

      /// <summary>
      /// Creates exactly seven unsortable, read-only, right-aligned columns that are bound to the
      /// DataTable columns by DataPropertyName. Column 0 is centred afterwards. Every column's
      /// minimum width is 15.
      /// </summary>
      private void InitGridViewComponent()
      {
         ResourceManager resourceManager = new ResourceManager(typeof(Languages.HRSFX029000));
         this.m_tradeConditionList.AutoGenerateColumns = false;
         this.m_tradeConditionList.ColumnCount = 7;
         for (int i = 0; i < 7; i++)
         {
            // Column names and header resource keys share one prefix, while DataPropertyName uses
            // the prefix InitDataTable gives its columns, so index i in the grid maps to index i
            // in the table.
            this.m_tradeConditionList.Columns[i].Name = js.bta(71522) + i.ToString();
            this.m_tradeConditionList.Columns[i].HeaderText = resourceManager.GetString(js.bta(71522) + i.ToString(), _culInfo);
            this.m_tradeConditionList.Columns[i].DataPropertyName = js.bta(71260) + i.ToString();
            this.m_tradeConditionList.Columns[i].ReadOnly = true;
            this.m_tradeConditionList.Columns[i].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.m_tradeConditionList.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_tradeConditionList.Columns[i].MinimumWidth = WIDTH_MINIMUM_COL;
            if (i == 0)
            {
               m_tradeConditionList.Columns[i].CellTemplate.Style.ForeColor = this.currencyPairsTextColor;
            }
            else
            {
               m_tradeConditionList.Columns[i].CellTemplate.Style.ForeColor = this.commonTextColor;
            }
         }
         this.m_tradeConditionList.Columns[js.bta(71522) + 0.ToString()].Width = 90;
         this.m_tradeConditionList.Columns[js.bta(71522) + 1.ToString()].Width = 90;
         this.m_tradeConditionList.Columns[js.bta(71522) + 2.ToString()].Width = 133;
         this.m_tradeConditionList.Columns[js.bta(71522) + 3.ToString()].Width = 133;
         this.m_tradeConditionList.Columns[js.bta(71522) + 4.ToString()].Width = 133;
         this.m_tradeConditionList.Columns[js.bta(71522) + 5.ToString()].Width = 70;
         this.m_tradeConditionList.Columns[js.bta(71522) + 6.ToString()].Width = 70;
         this.m_tradeConditionList.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         // Every selection is cleared as soon as it happens, so the grid never shows selected
         // cells.
         this.m_tradeConditionList.SelectionChanged += new EventHandler(this.tradeConditionList_SelectionChanged);
      }

      private void tradeConditionList_SelectionChanged(object sender, EventArgs e)
      {
         this.m_tradeConditionList.ClearSelection();
      }

      /// <summary>
      /// Creates seven string columns named with the same prefix the grid uses as DataPropertyName.
      /// </summary>
      private void InitDataTable()
      {
         this.tbData = new DataTable();
         for (int i = 0; i < 7; i++)
         {
            this.tbData.Columns.Add(js.bta(71260) + i.ToString(), typeof(string));
         }
      }

      /// <summary>
      /// Adds one row per master entry, in list order. An empty master list leaves the table empty.
      /// </summary>
      private void pushData2DtTable()
      {
         System.Collections.Generic.List<Penguin.AppCode.Data.Collection.CURRENCYPAIR> master = Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master;
         for (int i = 0; i < master.Count; i++)
         {
            DataRow dataRow = this.tbData.NewRow();
            dataRow[js.bta(71260) + 0.ToString()] = master[i].MarketCondition.SymbolText;
            dataRow[js.bta(71260) + 1.ToString()] = Penguin.AppCode.CommonUtility.FormatPrice(master[i].MarketCondition.LotAmount);
            dataRow[js.bta(71260) + 2.ToString()] = Penguin.AppCode.CommonUtility.FormatPrice(master[i].MarketCondition.NewOrderMinimumLimit);
            dataRow[js.bta(71260) + 3.ToString()] = Penguin.AppCode.CommonUtility.FormatPrice(master[i].MarketCondition.OrderMaxlot);
            dataRow[js.bta(71260) + 4.ToString()] = Penguin.AppCode.CommonUtility.FormatPrice(master[i].MarketCondition.PositionMaxLot);
            // When MarginCalculatingSystem is "2", both margin columns show MarginRate times 100,
            // truncated to an integer and followed by a resource suffix: "0.125" gives 12.5, which
            // becomes 12. decimal.Parse throws on a rate that is not numeric. Otherwise the sell
            // and buy margins are formatted separately.
            if (Penguin.AppCode.Data.Collection.CurencyPairs.Instance().MarginCalculatingSystem == 2.ToString())
            {
               decimal d = decimal.Parse(master[i].MarketCondition.MarginRate) * 100m;
               dataRow[js.bta(71260) + 5.ToString()] = ((int)d).ToString() + js.bta(68278);
               dataRow[js.bta(71260) + 6.ToString()] = ((int)d).ToString() + js.bta(68278);
            }
            else
            {
               dataRow[js.bta(71260) + 5.ToString()] = Penguin.AppCode.CommonUtility.FormatPrice(master[i].MarketCondition.SellMargin);
               dataRow[js.bta(71260) + 6.ToString()] = Penguin.AppCode.CommonUtility.FormatPrice(master[i].MarketCondition.BuyMargin);
            }
            this.tbData.Rows.Add(dataRow);
         }
      }

      private void InitGridViewData()
      {
         // Clearing before filling keeps rows from being duplicated if this runs again.
         this.tbData.Clear();
         this.pushData2DtTable();
         // Commits any pending edit in the table's currency manager before the table is bound as
         // the data source.
         this.m_tradeConditionList.BindingContext[this.tbData].EndCurrentEdit();
         this.m_tradeConditionList.DataSource = this.tbData;
         this.m_tradeConditionList.EnableHeadersVisualStyles = false;
      }

      /// <summary>
      /// Does nothing when the current workspace has no stored setting.
      /// </summary>
      public override void LoadSetting()
      {
         Penguin.AppCode.Data.Setting.TradeConditionSetting settingByWSIndex = this.GetSettingByWSIndex();
         if (settingByWSIndex != null)
         {
            this.LoadXMLSetting(settingByWSIndex);
         }
      }

      /// <summary>
      /// Returns the first stored setting whose WorkSpaceIndex equals this form's workspace
      /// position in Workspaces. Returns null if the list is null or nothing matches.
      /// </summary>
      private Penguin.AppCode.Data.Setting.TradeConditionSetting GetSettingByWSIndex()
      {
         Penguin.AppCode.Data.Setting.TradeConditionSetting result = null;
         if (Penguin.AppCode.PenguinApplicationSetting.Instance().TradeConditionSettings != null)
         {
            foreach (Penguin.AppCode.Data.Setting.TradeConditionSetting current in Penguin.AppCode.PenguinApplicationSetting.Instance().TradeConditionSettings)
            {
               if (current.WorkSpaceIndex == Penguin.AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace))
               {
                  result = current;
                  break;
               }
            }
         }
         return result;
      }

      /// <summary>
      /// Applies stored widths by column name, then removes the entry from the global list. A later
      /// GetSettingByWSIndex for this workspace therefore finds nothing until SaveXMLSetting or
      /// GetXMLSetting adds a new one.
      /// </summary>
      public void LoadXMLSetting(Penguin.AppCode.Data.Setting.TradeConditionSetting settingData)
      {
         foreach (Penguin.AppCode.Data.Setting.GridViewColumnSetting current in settingData.ColumnList)
         {
            this.m_tradeConditionList.Columns[current.Name].Width = current.Width;
         }
         Penguin.AppCode.PenguinApplicationSetting.Instance().TradeConditionSettings.Remove(settingData);
      }

      /// <summary>
      /// Reuses this workspace's entry, clearing its columns, or creates and registers a new one
      /// tagged with the workspace index. It then records the name and width of every grid column.
      /// </summary>
      public void SaveXMLSetting()
      {
         Penguin.AppCode.Data.Setting.TradeConditionSetting tradeConditionSetting = this.GetSettingByWSIndex();
         if (tradeConditionSetting == null)
         {
            tradeConditionSetting = new Penguin.AppCode.Data.Setting.TradeConditionSetting();
            Penguin.AppCode.PenguinApplicationSetting.Instance().TradeConditionSettings.Add(tradeConditionSetting);
            tradeConditionSetting.WorkSpaceIndex = Penguin.AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace);
         }
         else
         {
            tradeConditionSetting.ColumnList.Clear();
         }
         foreach (DataGridViewColumn dataGridViewColumn in this.m_tradeConditionList.Columns)
         {
            tradeConditionSetting.ColumnList.Add(new Penguin.AppCode.Data.Setting.GridViewColumnSetting(dataGridViewColumn.Name, dataGridViewColumn.Width));
         }
      }

      public void ShowTopMost()
      {
         this.mdiControlPanel1.IsTopMost = true;
      }

      /// <summary>
      /// Same steps as SaveXMLSetting, but also returns the filled entry.
      /// </summary>
      public Penguin.AppCode.Data.Setting.TradeConditionSetting GetXMLSetting()
      {
         Penguin.AppCode.Data.Setting.TradeConditionSetting tradeConditionSetting = this.GetSettingByWSIndex();
         if (tradeConditionSetting == null)
         {
            tradeConditionSetting = new Penguin.AppCode.Data.Setting.TradeConditionSetting();
            Penguin.AppCode.PenguinApplicationSetting.Instance().TradeConditionSettings.Add(tradeConditionSetting);
            tradeConditionSetting.WorkSpaceIndex = Penguin.AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace);
         }
         else
         {
            tradeConditionSetting.ColumnList.Clear();
         }
         foreach (DataGridViewColumn dataGridViewColumn in this.m_tradeConditionList.Columns)
         {
            tradeConditionSetting.ColumnList.Add(new Penguin.AppCode.Data.Setting.GridViewColumnSetting(dataGridViewColumn.Name, dataGridViewColumn.Width));
         }
         return tradeConditionSetting;
      }

      private void HRSFX029000_Load(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Sizes 0 to 4 pick fonts and ratios 0.86, 1, 1.2, 1.45 and 1.84. Any other size leaves the
      /// font and fRatio unchanged and rescales with the old ratio.
      /// </summary>
      public override void FontSize(int size)
      {
         // Skipped on the first call because Change is empty. Later, any column whose current
         // width differs from Change was resized by the user, so its unscaled width is stored back
         // into Origin. Example: width 200 at ratio 1.45 gives round(137.93) = 138.
         if (this.aLst_ColumnWidthChange.Count > 0)
         {
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i < 7; i++)
            {
               arrayList.Add(this.gridviewCustom1.dataGridview.Columns[i].Width.ToString());
            }
            for (int j = 0; j < this.aLst_ColumnWidthChange.Count; j++)
            {
               if (!aLst_ColumnWidthChange[j].ToString().Equals(arrayList[j].ToString()))
               {
                  int num = (int)System.Math.Round((double)((float)int.Parse(arrayList[j].ToString()) / this.fRatio));
                  this.aLst_ColumnWidthOrigin[j] = num.ToString();
               }
            }
         }
         if (size == 0)
         {
            this.m_tradeConditionList.Font = Penguin.AppCode.ThemeStore.GetInstance().FontXSmall;
            this.m_tradeConditionList.RowsDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().FontXSmall;
            this.m_tradeConditionList.ColumnHeadersDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().FontXSmall;
            this.fRatio = 0.86f;
         }
         else
         {
            if (size == 1)
            {
               this.m_tradeConditionList.Font = Penguin.AppCode.ThemeStore.GetInstance().FontSmall;
               this.m_tradeConditionList.RowsDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().FontSmall;
               this.m_tradeConditionList.ColumnHeadersDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().FontSmall;
               this.fRatio = 1f;
            }
            else
            {
               if (size == 2)
               {
                  this.m_tradeConditionList.Font = Penguin.AppCode.ThemeStore.GetInstance().FontMedium;
                  this.m_tradeConditionList.RowsDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().FontMedium;
                  this.m_tradeConditionList.ColumnHeadersDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().FontMedium;
                  this.fRatio = 1.2f;
               }
               else
               {
                  if (size == 3)
                  {
                     this.m_tradeConditionList.Font = Penguin.AppCode.ThemeStore.GetInstance().FontLarge;
                     this.m_tradeConditionList.RowsDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().FontLarge;
                     this.m_tradeConditionList.ColumnHeadersDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().FontLarge;
                     this.fRatio = 1.45f;
                  }
                  else
                  {
                     if (size == 4)
                     {
                        this.m_tradeConditionList.Font = Penguin.AppCode.ThemeStore.GetInstance().FontXLarge;
                        this.m_tradeConditionList.RowsDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().FontXLarge;
                        this.m_tradeConditionList.ColumnHeadersDefaultCellStyle.Font = Penguin.AppCode.ThemeStore.GetInstance().FontXLarge;
                        this.fRatio = 1.84f;
                     }
                  }
               }
            }
         }
         // Row heights are set first, then column widths are scaled from Origin by the new fRatio,
         // then the base class runs.
         this.autoRowsSize(this.m_tradeConditionList);
         this.autoRowHeght(size);
         base.FontSize(size);
      }

      /// <summary>
      /// Sets each column width to ceil(origin times fRatio): 133 at 1.45 gives ceil(192.85) = 193.
      /// An ArgumentOutOfRangeException stops the scaling but is swallowed. Change is then refilled
      /// with the widths actually applied, which the next FontSize call compares against.
      /// </summary>
      private void autoRowHeght(int size)
      {
         try
         {
            for (int i = 0; i < 7; i++)
            {
               this.gridviewCustom1.dataGridview.Columns[i].Width = (int)System.Math.Ceiling((double)((float)int.Parse(this.aLst_ColumnWidthOrigin[i].ToString()) * this.fRatio));
            }
         }
         catch (ArgumentOutOfRangeException)
         {
         }
         this.aLst_ColumnWidthChange.Clear();
         for (int j = 0; j < 7; j++)
         {
            this.aLst_ColumnWidthChange.Add(this.gridviewCustom1.dataGridview.Columns[j].Width.ToString());
         }
      }

      /// <summary>
      /// Sets the header height, and each row height when there are rows, to the font height plus
      /// 10 pixels.
      /// </summary>
      private void autoRowsSize(DataGridView _dgv)
      {
         if (_dgv.RowCount > 0)
         {
            _dgv.ColumnHeadersHeight = Penguin.AppCode.CommonUtility.GetFontHeight() + 10;
            for (int i = 0; i < _dgv.Rows.Count; i++)
            {
               _dgv.Rows[i].Height = Penguin.AppCode.CommonUtility.GetFontHeight() + 10;
            }
            return;
         }
         _dgv.ColumnHeadersHeight = Penguin.AppCode.CommonUtility.GetFontHeight() + 10;
      }

      /// <summary>
      /// Keeps the grid 10 pixels narrower and 54 pixels shorter than the display area, and puts
      /// the footer panel 5 pixels below the grid. Each dimension changes only when its result is
      /// not negative. With a 734 by 464 display area the grid becomes 724 by 410.
      /// </summary>
      protected override void OnResize(EventArgs e)
      {
         base.OnResize(e);
         this.panel1.Width = this.DisplayRectangle.Width - 12;
         if (this.DisplayRectangle.Width - 15 >= 0)
         {
            this.gridviewCustom1.Width = this.DisplayRectangle.Width - 10;
         }
         if (this.DisplayRectangle.Height - 54 >= 0)
         {
            this.gridviewCustom1.Height = this.DisplayRectangle.Height - 54;
         }
         this.panel1.Top = this.gridviewCustom1.Bottom + 5;
      }

      /// <summary>
      /// Disposes designer-created components only on an explicit dispose, then lets the base form
      /// release the rest.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates and lays out the child controls: the control panel at the top, the grid at (4, 25)
      /// and the footer panel holding label1 near the bottom. Layout is suspended while properties
      /// are set and resumed at the end.
      /// </summary>
      private new void InitializeComponent()
      {
         this.mdiControlPanel1 = new Penguin.Controls.MDIControlPanel();
         this.settingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
         this.toolStrip_PrintScreen = new System.Windows.Forms.ToolStripMenuItem();
         this.label1 = new System.Windows.Forms.Label();
         this.panel1 = new System.Windows.Forms.Panel();
         this.gridviewCustom1 = new Penguin.Controls.GridviewCustom(false, false);
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mdiControlPanel1
         // 
         this.mdiControlPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
         this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
         this.mdiControlPanel1.Location = new System.Drawing.Point(3, 0);
         this.mdiControlPanel1.Name = "mdiControlPanel1";
         this.mdiControlPanel1.PreventUpdate = false;
         this.mdiControlPanel1.Size = new System.Drawing.Size(575, 20);
         this.mdiControlPanel1.TabIndex = 0;
         // 
         // settingContextMenuStrip
         // 
         this.settingContextMenuStrip.Name = "settingContextMenuStrip";
         this.settingContextMenuStrip.Size = new System.Drawing.Size(61, 4);
         this.settingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_PrintScreen});
         // 
         // toolStrip_PrintScreen
         // 
         this.toolStrip_PrintScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         this.toolStrip_PrintScreen.ToolTipText = "Print";
         this.toolStrip_PrintScreen.Name = "toolStrip_PrintScreen";
         this.toolStrip_PrintScreen.Size = new System.Drawing.Size(100, 22);
         this.toolStrip_PrintScreen.Click += new System.EventHandler(this.toolStrip_PrintScreen_Click);
         // 
         // label1
         // 
         this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(2, 5);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(35, 12);
         this.label1.TabIndex = 2;
         this.label1.Text = "label1";
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.label1);
         this.panel1.Location = new System.Drawing.Point(4, 437);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(709, 20);
         this.panel1.TabIndex = 3;
         // 
         // gridviewCustom1
         // 
         this.gridviewCustom1.Location = new System.Drawing.Point(4, 25);
         this.gridviewCustom1.Name = "gridviewCustom1";
         this.gridviewCustom1.PreventUpdate = false;
         this.gridviewCustom1.Size = new System.Drawing.Size(719, 390);
         this.gridviewCustom1.SortFlag = 1;
         this.gridviewCustom1.TabIndex = 4;
         // 
         // HRSFX029000
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.ClientSize = new System.Drawing.Size(734, 464);
         this.Controls.Add(this.mdiControlPanel1);
         this.Controls.Add(this.gridviewCustom1);
         this.Controls.Add(this.panel1);
         this.DeattachedLocation = new System.Drawing.Point(15, 15);
         this.Name = "HRSFX029000";
         this.Load += new System.EventHandler(this.HRSFX029000_Load);
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.ResumeLayout(false);

      }
   }
}
