/*
 * A user control where the user chooses which chart items appear and in what order, using a hidden
 * list on the left and a display list on the right. The ArrayList lstItems holds the working
 * state: each Item carries an ID, a localized text and an IsDisplay flag, and its order is the
 * display order. Every move handler changes flags or order in lstItems and then calls
 * RefreshItemForListboxes, which rebuilds both list boxes from it and updates the buttons.
 * ApplyLanguage must run before the lists show anything, because it loads lstItems from the shared
 * ChartAshiItemSetting singleton through SetText and LoadData. SaveSetting writes the displayed
 * IDs back to that singleton in order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Languages;
using OrderSetting = Penguin.Languages.OrderSetting;

namespace Penguin.Controls.ZALNETIX
{
    /// <summary>
    /// チャート設定中足種類設定画面に関するクラスを実装する
    /// </summary>
    public class ChartAshiItemSetting : ControlBase
    {
        #region Members

        /// <summary>
        /// Seven colors. SetTheme overwrites entries 1 to 3, depending on
        /// SystemSetting.ColorPattern and the workspace theme, and leaves the others at these
        /// values.
        /// </summary>
        private System.Drawing.Color[] colorDefault = { Color.Black, Color.Red, Color.Black, Color.Black, Color.Black, Color.Black, Color.Yellow };

        /// <summary>
        /// Culture passed to ApplyLanguage and used for every resource lookup. It is null until
        /// ApplyLanguage runs, and ResourceManager.GetString then falls back to the current UI
        /// culture.
        /// </summary>
        private System.Globalization.CultureInfo m_CulInfo;
        /// <summary>
        /// 各項目をセットする配列
        /// </summary>
        private ArrayList lstItems;

        /// <summary>
        /// デフォルトの各項目
        /// </summary>
        private string[] lstName = {
                                       js.bta(252411),
                                       js.bta(253829),
                                       js.bta(253534),
                                       js.bta(253490),
                                       js.bta(248823),
                                       js.bta(248801),
                                       js.bta(248811),
                                       js.bta(248789),
                                       js.bta(248799),
                                       js.bta(248774),
                                       js.bta(248727),
                                       js.bta(248103),
                                       js.bta(248249),
                                       js.bta(247870),
                                       js.bta(248051)
                                   };

        /// <summary>
        /// 行数
        /// </summary>
        private int numberOfControls = 15;

        /// <summary>
        /// Container released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Frame that holds both lists and all buttons. SetSize keeps it two pixels narrower than
        /// the control.
        /// </summary>
        private CustomGroupBox gbContent;
        /// <summary>
        /// Moves the selected hidden items into the display list.
        /// </summary>
        private Penguin.Controls.Components.PCButton btnMoveToDisplay;
        /// <summary>
        /// Moves the selected displayed items to the hidden list. It is refused when that would
        /// empty the display list.
        /// </summary>
        private Penguin.Controls.Components.PCButton btnMoveToHide;
        private System.Windows.Forms.Label lblHide;
        private System.Windows.Forms.Label lblDisplay;
        private Penguin.Controls.Components.PCButton btnMoveDown;
        private Penguin.Controls.Components.PCButton btnMoveUp;
        private Penguin.Controls.Components.PCButton btnMoveTop;
        private Penguin.Controls.Components.PCButton btnMoveBottom;
        private Penguin.Controls.Components.PCButton btnDefaultItem;
        /// <summary>
        /// Left list, filled with the Items whose IsDisplay is false, in lstItems order.
        /// </summary>
        private Penguin.Controls.Components.PListBox lstHiddenItems;
        /// <summary>
        /// Right list, filled with the Items whose IsDisplay is true. Its order is the order
        /// SaveSetting stores, and the handlers that add to it check its count against
        /// numberOfControls.
        /// </summary>
        private Penguin.Controls.Components.PListBox lsDisplayItems;

        #endregion Members

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChartAshiItemSetting()
        {
            // Must run first, because the handler wiring below attaches to the list boxes it
            // creates.
            InitializeComponent();

            // Stays empty until ApplyLanguage loads the saved setting through SetText and
            // LoadData, so both lists start blank.
            lstItems = new ArrayList();

            #region ListBox

            // With variable-height owner drawing, the list calls lstItems_MeasureItem for row
            // heights, so rows are 20 pixels rather than the ItemHeight of 16 set in
            // InitializeComponent, and lstItems_DrawItem paints them. Both lists share these two
            // handlers.
            lstHiddenItems.DrawMode = DrawMode.OwnerDrawVariable;
            lstHiddenItems.DrawItem += new DrawItemEventHandler(lstItems_DrawItem);
            lstHiddenItems.MeasureItem += new MeasureItemEventHandler(lstItems_MeasureItem);
            lstHiddenItems.MouseDown += new MouseEventHandler(lstHiddenItems_MouseDown);
            lstHiddenItems.MouseDoubleClick +=new MouseEventHandler(lstHiddenItems_MouseDoubleClick);

            // The same enable check as on MouseDown also runs when the button is released.
            lstHiddenItems.MouseUp += new MouseEventHandler(lstHiddenItems_MouseUp);

            // The display list uses the same drawing handlers but has no MouseUp handler. Its
            // buttons are updated on MouseDown and by EnableButton after each rebuild.
            lsDisplayItems.DrawMode = DrawMode.OwnerDrawVariable;
            lsDisplayItems.DrawItem += new DrawItemEventHandler(lstItems_DrawItem);
            lsDisplayItems.MeasureItem += new MeasureItemEventHandler(lstItems_MeasureItem);
            lsDisplayItems.MouseDown += new MouseEventHandler(lsDisplayItems_MouseDown);
            lsDisplayItems.MouseDoubleClick +=new MouseEventHandler(lsDisplayItems_MouseDoubleClick);
            #endregion
        }

        /// <summary>
        /// ListBoxイベントhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstHiddenItems_MouseUp(object sender, MouseEventArgs e)
        {
            // Enables the button only if something is selected and adding all of it keeps the
            // display list within numberOfControls. With 12 items displayed, 3 selected gives 15
            // and enables it, while 4 selected gives 16 and disables it.
            if (lstHiddenItems.SelectedIndices.Count != 0 && lstHiddenItems.SelectedIndices.Count + lsDisplayItems.Items.Count <= numberOfControls)
            {
                btnMoveToDisplay.Enabled = true;
            }
            else
            {
                btnMoveToDisplay.Enabled = false;
            }
        }

        /// <summary>
        /// ListBoxをダブルイベントhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsDisplayItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 (ListBox.NoMatches) when the double-click lands below the
            // last row, and the next check rejects that.
            int selectedIndex = lsDisplayItems.IndexFromPoint(e.Location);
            if (selectedIndex != -1 && selectedIndex < lsDisplayItems.Items.Count)
            {
                // The last displayed item cannot be hidden; a localized message is shown instead.
                // The cast requires the top-level control to be a Penguin.Forms.ZALNETIX form.
                if (lsDisplayItems.Items.Count == 1)
                {
                    ResourceManager res = new ResourceManager(typeof(OrderSetting));
                    CommonUtility.ShowMessage(res.GetString(js.bta(248019), m_CulInfo), null, res.GetString(js.bta(247984), m_CulInfo), (Penguin.Forms.ZALNETIX) this.TopLevelControl);
                }
                else
                {
                    // Finds the Item by ID, clears its flag and moves it to the end of lstItems,
                    // so it becomes the bottom row of the hidden list after the rebuild.
                    for (int i = 0; i < lstItems.Count; i++)
                    {
                        if (((Item)lstItems[i]).ID == ((PListBox.ListItem)lsDisplayItems.Items[selectedIndex]).Value)
                        {
                            Item itemTemp = (Item)lstItems[i];
                            itemTemp.IsDisplay = false;
                            lstItems.RemoveAt(i);
                            lstItems.Add(itemTemp);
                            break;
                        }
                    }
                    // Rebuilds both lists with no selection to restore, which also resets the
                    // button states through EnableButton.
                    RefreshItemForListboxes(null);
                }
            }
        }

        /// <summary>
        /// ListBoxをダブルイベントhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstHiddenItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int selectedIndex = lstHiddenItems.IndexFromPoint(e.Location);
            // Adding is allowed only while fewer than numberOfControls items are displayed.
            // Otherwise the double-click does nothing and shows no message.
            if (selectedIndex != -1 && selectedIndex < lstHiddenItems.Items.Count
                && lsDisplayItems.Items.Count < numberOfControls)
            {
                // Same lookup as the display-side double-click, but it sets IsDisplay. Moving the
                // Item to the end of lstItems makes it the last row of the display list.
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).ID == ((PListBox.ListItem)lstHiddenItems.Items[selectedIndex]).Value)
                    {
                        Item itemTemp = (Item)lstItems[i];
                        itemTemp.IsDisplay = true;
                        lstItems.RemoveAt(i);
                        lstItems.Add(itemTemp);
                        break;
                    }
                }
                RefreshItemForListboxes(null);
            }
        }

        /// <summary>
        /// ListBoxイベントhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsDisplayItems_MouseDown(object sender, MouseEventArgs e)
        {
            // All five display-side buttons follow whether anything is selected in the display
            // list when the press happens.
            if (lsDisplayItems.SelectedIndices.Count > 0)
            {
                btnMoveBottom.Enabled = true;
                btnMoveTop.Enabled = true;
                btnMoveUp.Enabled = true;
                btnMoveDown.Enabled = true;
                btnMoveToHide.Enabled = true;
            }
            else
            {
                btnMoveBottom.Enabled = false;
                btnMoveTop.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
                btnMoveToHide.Enabled = false;

            }
        }

        /// <summary>
        /// ボダンを有効にする
        /// </summary>
        private void EnableButton() 
        {
            // Runs at the end of every rebuild. A rebuild with a null selectedIndex leaves nothing
            // selected, so these five buttons end up disabled.
            if (lsDisplayItems.SelectedIndices.Count > 0)
            {
                btnMoveBottom.Enabled = true;
                btnMoveTop.Enabled = true;
                btnMoveUp.Enabled = true;
                btnMoveDown.Enabled = true;
                btnMoveToHide.Enabled = true;
            }
            else
            {
                btnMoveBottom.Enabled = false;
                btnMoveTop.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
                btnMoveToHide.Enabled = false;

            }
            if (lsDisplayItems.Items.Count <= numberOfControls && lsDisplayItems.SelectedIndices.Count > 0)
            {
                btnMoveToDisplay.Enabled = true;
            }
            else
            {
                btnMoveToDisplay.Enabled = false;
            }
        }

        /// <summary>
        /// ListBoxイベントhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstHiddenItems_MouseDown(object sender, MouseEventArgs e)
        {
            if (lstHiddenItems.SelectedIndices.Count != 0 && lstHiddenItems.SelectedIndices.Count + lsDisplayItems.Items.Count <= numberOfControls)
            {
                btnMoveToDisplay.Enabled = true;
            }
            else
            {
                btnMoveToDisplay.Enabled = false;
            }
        }

        /// <summary>
        /// 推移のサイズのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstItems_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Fixed 20-pixel rows for both lists. DrawItem places the text 5 pixels below the top
            // of the row.
            e.ItemHeight = 20;
        }

        /// <summary>
        /// 項目描画のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstItems_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when an empty list is painted, and Items[-1] would throw, so nothing is
            // drawn.
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();
            // The fill covers the standard background drawn above. Selected rows use the theme's
            // selection color and other rows are white, while text is always black in the theme's
            // default font.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(new SolidBrush(ThemeManager.GetInstance().SelectedBackColor), e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), ThemeManager.GetInstance().DefaultFont, new SolidBrush(Color.Black), new PointF(e.Bounds.X, e.Bounds.Y + 5));
        }

        /// <summary>
        /// 言語の変更
        /// </summary>
        /// <param name="info"></param>
        public override void ApplyLanguage(CultureInfo info)
        {
            // Order matters: SetTheme first, then SetText, which reloads lstItems from the saved
            // setting, and only then the rebuild that fills both lists. Any unsaved reordering is
            // discarded each time the language is applied.
            base.ApplyLanguage(info);
            m_CulInfo = info;
            SetTheme();
            SetText();
            RefreshItemForListboxes(null);
        }

        public void SetSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;

            // The group box is anchored left and right, and its width is set here explicitly from
            // the new control width.
            this.gbContent.Width = this.Width - 2;
        }

        public void SaveSetting()
        {
            // Both branches clear the shared list first. Only the non-empty branch then copies the
            // IDs of displayed Items in lstItems order, which matches the display list from top to
            // bottom, so an empty display list saves an empty setting.
            if (lsDisplayItems.Items.Count > 0)
            {
                Penguin.AppCode.Data.Setting.Chart.ChartAshiItemSetting.Instance().LstChartAshiItemSetting.Clear();
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).IsDisplay)
                    {
                        Penguin.AppCode.Data.Setting.Chart.ChartAshiItemSetting.Instance().LstChartAshiItemSetting.Add(((Item)lstItems[i]).ID);
                    }
                }
            }
            else
            {
                Penguin.AppCode.Data.Setting.Chart.ChartAshiItemSetting.Instance().LstChartAshiItemSetting.Clear();
            }
        }
        #endregion 初期化

        #region 内部処理
        /// <summary>
        /// 言語テキスト設定
        /// </summary>
        private void SetText()
        {
            ResourceManager res = new ResourceManager(typeof(OrderSetting));
            // Button and label captions come from the HRSFX011000 resources in the stored culture.
            ResourceManager resFID = new ResourceManager(typeof(HRSFX011000));

            //ボタン
            btnMoveUp.Text = resFID.GetString(js.bta(249719), m_CulInfo);
            btnMoveDown.Text = resFID.GetString(js.bta(249690), m_CulInfo);
            btnMoveTop.Text = resFID.GetString(js.bta(249659), m_CulInfo);
            btnMoveBottom.Text = resFID.GetString(js.bta(249638), m_CulInfo);
            btnMoveToDisplay.Text = resFID.GetString(js.bta(249617), m_CulInfo);
            btnMoveToHide.Text = resFID.GetString(js.bta(249625), m_CulInfo);
            btnDefaultItem.Text = resFID.GetString(js.bta(249630), m_CulInfo);
            lblHide.Text = resFID.GetString(js.bta(249612), m_CulInfo);
            lblDisplay.Text = resFID.GetString(js.bta(249828), m_CulInfo);

            // Because LoadData runs here, every SetText call replaces lstItems with the saved
            // setting. The caller still has to rebuild the list boxes.
            LoadData();
        }

        /// <summary>
        /// テーマカラー設定
        /// </summary>
        private void SetTheme()
        {
            ColorModel oColor = DefaultColorModels.ForTheme(Workspace.Parent.Theme);

            // Which entries of colorDefault change depends on ColorPattern. Pattern 2 sets entries
            // 1 to 3, pattern 1 sets entry 1 and also entries 2 and 3 under theme 1, pattern 3
            // sets entry 1 only, and any other pattern keeps the previous values.
            if (SystemSetting.ColorPattern == 1)
            {
                colorDefault[1] = oColor.LSMinusValueTextColor;

                if (Workspace.Parent.Theme == 1)
                {
                    colorDefault[2] = oColor.LSZeroValueTextColor;
                    colorDefault[3] = oColor.LSPlusValueTextColor;
                }
            }
            else if (SystemSetting.ColorPattern == 2)
            {
                colorDefault[1] = oColor.LSMinusValueTextColor;
                colorDefault[2] = oColor.LSZeroValueTextColor;
                colorDefault[3] = oColor.LSPlusValueTextColor;
            }
            else if (SystemSetting.ColorPattern == 3)
                colorDefault[1] = oColor.LSMinusValueTextColor;

            // The remaining colors and all button fonts come from the ThemeManager singleton.
            this.BackColor = ThemeManager.GetInstance().BackColor;
            gbContent.BorderColor = ThemeManager.GetInstance().BorderColor;
            gbContent.TextColor = ThemeManager.GetInstance().ForeColor;

            lblHide.ForeColor = ThemeManager.GetInstance().ForeColor;
            lblDisplay.ForeColor = ThemeManager.GetInstance().ForeColor;

            btnMoveUp.Font = ThemeManager.GetInstance().DefaultFont;
            btnMoveDown.Font = ThemeManager.GetInstance().DefaultFont;
            btnMoveTop.Font = ThemeManager.GetInstance().DefaultFont;
            btnMoveBottom.Font = ThemeManager.GetInstance().DefaultFont;
            btnMoveToDisplay.Font = ThemeManager.GetInstance().DefaultFont;
            btnMoveToHide.Font = ThemeManager.GetInstance().DefaultFont;
            btnDefaultItem.Font = ThemeManager.GetInstance().DefaultFont;
        }

        /// <summary>
        /// データロード
        /// </summary>
        private void LoadData()
        {
            // Item texts come from the HRSFX032000 resources, keyed by ID. A missing key gives a
            // null Text.
            ResourceManager resFID = new ResourceManager(typeof(Penguin.Languages.HRSFX032000));

            // Rebuilds from scratch. Default IDs absent from the saved list go first as hidden
            // items, in lstName order, and then every saved ID follows as a displayed item, in
            // saved order.
            lstItems.Clear();

            //SPCが設定されていない値
            for (int i = 0; i < lstName.Length; i++)
            {
                if (!Penguin.AppCode.Data.Setting.Chart.ChartAshiItemSetting.Instance().LstChartAshiItemSetting.Contains(lstName[i]))
                {
                    Item itemTemp = new Item();
                    itemTemp.Text = resFID.GetString(lstName[i], m_CulInfo);
                    itemTemp.IsDisplay = false;
                    itemTemp.ID = lstName[i];
                    lstItems.Add(itemTemp);
                }
            }
            //SPCから取得した値
            for (int i = 0; i < Penguin.AppCode.Data.Setting.Chart.ChartAshiItemSetting.Instance().LstChartAshiItemSetting.Count; i++)
            {
                // Saved IDs are taken as they are, so one that is not in lstName still appears as
                // a displayed item. If an ID is saved twice, two Items share it, and the ID
                // lookups in the handlers stop at the first match.
                string strTemp = Penguin.AppCode.Data.Setting.Chart.ChartAshiItemSetting.Instance().LstChartAshiItemSetting[i].ToString();
                Item itemTemp = new Item();
                itemTemp.Text = resFID.GetString(strTemp, m_CulInfo);
                itemTemp.IsDisplay = true;
                itemTemp.ID = strTemp.ToString();
                lstItems.Add(itemTemp);
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitDefaultListItem()
        {
            ResourceManager resFID = new ResourceManager(typeof(Penguin.Languages.HRSFX032000));

            //すべて表示
            for (int i = 0; i < lstName.Length; i++)
            {
                // Appends one displayed Item per default ID in lstName order. It does not clear
                // lstItems, so callers clear it first, as btnDefaultItem_Click does.
                Item itemTemp = new Item();
                itemTemp.Text = resFID.GetString(lstName[i], m_CulInfo);
                itemTemp.IsDisplay = true;
                itemTemp.ID = lstName[i];
                lstItems.Add(itemTemp);
            }
        }
        /// <summary>
        /// 内容の更新
        /// </summary>
        /// <param name="selectedIndex"></param>
        private void RefreshItemForListboxes(ArrayList selectedIndex)
        {
            // Both lists are rebuilt from lstItems every time, so the order and flags in lstItems
            // are the only state that survives a refresh.
            lstHiddenItems.Items.Clear();
            lsDisplayItems.Items.Clear();
            for (int i = 0; i < lstItems.Count; i++)
            {
                if (!((Item)lstItems[i]).IsDisplay)
                {
                    lstHiddenItems.Items.Add(new PListBox.ListItem(){Name=((Item)lstItems[i]).Text,Value = ((Item)lstItems[i]).ID});
                }
                else
                {
                    lsDisplayItems.Items.Add(new PListBox.ListItem() { Name = ((Item)lstItems[i]).Text, Value = ((Item)lstItems[i]).ID });
                    // selectedIndex holds display-list positions to reselect. Each displayed row
                    // is selected right after it is added if its position, Items.Count - 1,
                    // appears in that list; for example, {0, 2} reselects the first and third
                    // displayed rows.
                    if (selectedIndex != null && selectedIndex.Count > 0 && selectedIndex.IndexOf(lsDisplayItems.Items.Count - 1) >= 0)
                    {
                        lsDisplayItems.SetSelected(lsDisplayItems.Items.Count - 1, true);
                    }
                }
            }
            // Button states follow the selection that was just restored.
            EnableButton();
        }
        #endregion

        #region イベント
        /// <summary>
        /// 表示項目へ移動するボタンをクリックしたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveToDisplay_Click(object sender, EventArgs e)
        {
            // The hidden list's selection stays valid through the loop because the list boxes are
            // rebuilt only afterwards. Each match is flagged and appended, so the moved items land
            // at the bottom of the display list in their hidden-list order.
            for (int i = 0; i < lstHiddenItems.SelectedIndices.Count; i++)
            {
                for (int j = 0; j < lstItems.Count; j++)
                {
                    if (((Item)lstItems[j]).ID == ((PListBox.ListItem)lstHiddenItems.Items[lstHiddenItems.SelectedIndices[i]]).Value)
                    {
                        Item itemTemp = (Item)lstItems[j];
                        itemTemp.IsDisplay = true;
                        lstItems.RemoveAt(j);
                        lstItems.Add(itemTemp);
                        break;
                    }
                }
            }
            RefreshItemForListboxes(null);
        }
        /// <summary>
        /// 非表示項目へ移動するボタンをクリックしたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveToHide_Click(object sender, EventArgs e)
        {
            // Hiding every displayed item at once is refused with a message, so at least one item
            // stays on display.
            if (lsDisplayItems.SelectedIndices.Count == lsDisplayItems.Items.Count)
            {
                ResourceManager res = new ResourceManager(typeof(OrderSetting));
                CommonUtility.ShowMessage(res.GetString(js.bta(249820), m_CulInfo), null, res.GetString(js.bta(249785), m_CulInfo), (Penguin.Forms.ZALNETIX) this.TopLevelControl);
            }
            else
            {
                // Same pattern in the other direction: each selected displayed Item is unflagged
                // and appended, so it lands at the bottom of the hidden list.
                for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; i++)
                {
                    for (int j = 0; j < lstItems.Count; j++)
                    {
                        if (((Item)lstItems[j]).ID == ((PListBox.ListItem)lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]]).Value)
                        {
                            Item itemTemp = (Item)lstItems[j];
                            itemTemp.IsDisplay = false;
                            lstItems.RemoveAt(j);
                            lstItems.Add(itemTemp);
                            break;
                        }
                    }
                }
                RefreshItemForListboxes(null);
            }
        }
        /// <summary>
        /// 上へ移動するボタンをクリックしたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // Nothing moves if the top row is selected, since the block as a whole cannot rise any
            // further.
            if (lsDisplayItems.SelectedIndices.Count > 0 && lsDisplayItems.SelectedIndices.Contains(0))
            {
                return;
            }
            // Redraw is suspended while lstItems and the list are rebuilt, and resumed at the end
            // of every path after the early return.
            ControlBase.SuspendDrawing(lsDisplayItems);
            // iTemp records the lstItems index of the nearest displayed Item seen before the
            // match. iMin records the smallest selected position and is used for scrolling.
            int iTemp = -1;
            int iMin = -1;
            ArrayList selectedIndex = new ArrayList();
            for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; i++)
            {
                if (iMin == -1)
                    iMin = lsDisplayItems.SelectedIndices[i];
                else
                {
                    if (iMin > lsDisplayItems.SelectedIndices[i])
                        iMin = lsDisplayItems.SelectedIndices[i];
                }
                for (int j = 0; j < lstItems.Count; j++)
                {
                    if (((Item)lstItems[j]).ID == ((PListBox.ListItem)lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]]).Value)
                    {
                        Item itemTemp = (Item)lstItems[j];
                        lstItems.RemoveAt(j);
                        // Removing the match and inserting it at iTemp puts it just ahead of the
                        // previous displayed Item, passing any hidden Items in between. For
                        // example, with [H hidden, A, B] and B selected, iTemp becomes 1 at A;
                        // removing B gives [H, A], and inserting at 1 gives [H, B, A].
                        if (iTemp >= 0)
                        {
                            lstItems.Insert(iTemp, itemTemp);
                        }
                        else
                            lstItems.Insert(j - 1, itemTemp);
                        // The moved row is reselected one position higher.
                        selectedIndex.Add(lsDisplayItems.SelectedIndices[i] - 1);
                        break;
                    }
                    else
                    {
                        if (((Item)lstItems[j]).IsDisplay)
                        {
                            iTemp = j;
                        }
                    }
                }
            }
            if (selectedIndex.Count > 0)
            {
                int tempTopIndex = lsDisplayItems.TopIndex;
                RefreshItemForListboxes(selectedIndex);
                // Scrolls up only when the highest moved row would sit above the view. With
                // TopIndex 5 and iMin 5, the new TopIndex is 4; otherwise the old scroll position
                // is kept.
                lsDisplayItems.TopIndex = iMin - 1 < tempTopIndex ? iMin - 1 : tempTopIndex;
            }
            ControlBase.ResumeDrawing(lsDisplayItems);
        }
        /// <summary>
        /// 下へ移動するボタンをクリックしたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // Nothing moves if the bottom row is selected.
            if (lsDisplayItems.SelectedIndices.Count > 0 && lsDisplayItems.SelectedIndices.Contains(lsDisplayItems.Items.Count - 1))
            {
                return;
            }
            ControlBase.SuspendDrawing(lsDisplayItems);
            ArrayList selectedIndex = new ArrayList();
            // Selection and lstItems are walked from the end. iSizeOfDisplayItems records the
            // lstItems index of the nearest displayed Item after the match, and iMax records the
            // largest selected position.
            int iSizeOfDisplayItems = -1;
            int iMax = -1;
            for (int i = lsDisplayItems.SelectedIndices.Count - 1; i >= 0; i--)
            {
                if (iMax == -1)
                    iMax = lsDisplayItems.SelectedIndices[i];
                else
                {
                    if (iMax < lsDisplayItems.SelectedIndices[i])
                        iMax = lsDisplayItems.SelectedIndices[i];
                }
                for (int j = lstItems.Count - 1; j >= 0; j--)
                {
                    if (((Item)lstItems[j]).ID == ((PListBox.ListItem)lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]]).Value)
                    {
                        Item itemTemp = (Item)lstItems[j];
                        lstItems.RemoveAt(j);
                        // After the removal, inserting at that index puts the match just behind
                        // that Item. When that Item was last in lstItems, the index equals Count
                        // and Add is used instead. For example, with [A, B] and A selected, the
                        // index becomes 1 at B; removing A gives [B], and since 1 is not less than
                        // 1 A is appended, giving [B, A].
                        if (iSizeOfDisplayItems < lstItems.Count)
                        {
                            lstItems.Insert(iSizeOfDisplayItems, itemTemp);
                        }
                        else
                            lstItems.Add(itemTemp);

                        // The moved row is reselected one position lower.
                        selectedIndex.Add(lsDisplayItems.SelectedIndices[i] + 1);
                        break;
                    }
                    else
                    {
                        if (((Item)lstItems[j]).IsDisplay)
                        {
                            iSizeOfDisplayItems = j;
                        }
                    }
                }
            }
            if (selectedIndex.Count > 0)
            {
                int tempTopIndex = lsDisplayItems.TopIndex;
                RefreshItemForListboxes(selectedIndex);
                // Scrolls down by one row only when the lowest moved row ends up more than 16 rows
                // below the top. With TopIndex 0 and iMax 16, 17 exceeds 16, so TopIndex becomes
                // 1.
                lsDisplayItems.TopIndex = (iMax + 1 - tempTopIndex > 16 ? tempTopIndex + 1 : tempTopIndex);
            }
            ControlBase.ResumeDrawing(lsDisplayItems);
        }
        /// <summary>
        /// 先頭へ移動するボタンをクリックしたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveTop_Click(object sender, EventArgs e)
        {
            ArrayList selectedIndex = new ArrayList();
            for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; i++)
            {
                for (int j = 0; j < lstItems.Count; j++)
                {
                    if (((Item)lstItems[j]).ID == ((PListBox.ListItem)lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]]).Value)
                    {
                        Item itemTemp = (Item)lstItems[j];
                        lstItems.RemoveAt(j);
                        // Selected Items are taken in ascending order, and each is inserted at the
                        // number already moved. They keep their relative order at the front of
                        // lstItems and become display rows 0, 1, 2 and so on; hidden Items pushed
                        // behind them do not affect the display order.
                        lstItems.Insert(selectedIndex.Count, itemTemp);
                        selectedIndex.Add(selectedIndex.Count);
                        break;
                    }
                }
            }
            if (selectedIndex.Count > 0)
            {
                RefreshItemForListboxes(selectedIndex);
            }
        }
        /// <summary>
        /// 最後へ移動するボタンをクリックしたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveBottom_Click(object sender, EventArgs e)
        {
            ArrayList selectedIndex = new ArrayList();
            for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; i++)
            {
                for (int j = 0; j < lstItems.Count; j++)
                {
                    if (((Item)lstItems[j]).ID == ((PListBox.ListItem)lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]]).Value)
                    {
                        Item itemTemp = (Item)lstItems[j];
                        lstItems.RemoveAt(j);
                        lstItems.Add(itemTemp);
                        // The selection ends up as the last rows. With 10 displayed rows and 3
                        // selected, i = 0, 1 and 2 give positions 7, 8 and 9. lsDisplayItems still
                        // holds the old rows at this point, because it is rebuilt only afterwards.
                        selectedIndex.Add(lsDisplayItems.Items.Count - (lsDisplayItems.SelectedIndices.Count - i));
                        break;
                    }
                }
            }
            if (selectedIndex.Count > 0)
            {
                RefreshItemForListboxes(selectedIndex);
            }
        }

        /// <summary>
        /// デフォルトに戻すボタンをクリックしたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefaultItem_Click(object sender, EventArgs e)
        {
            // Restores all default IDs as displayed, in lstName order, and empties the hidden
            // list. The shared setting changes only when SaveSetting is called.
            lstItems.Clear();
            InitDefaultListItem();
            RefreshItemForListboxes(null);
        }
        #endregion

        /// <summary>
        /// Releases the components container when disposing, then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout inside one group box. The hidden list is on the left, the display list
        /// is on the right with the order buttons below it, and the two transfer buttons sit
        /// between the lists. Every button except the reset starts disabled, and both lists allow
        /// extended multi-selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbContent = new Penguin.Controls.CustomGroupBox();
            this.btnDefaultItem = new Penguin.Controls.Components.PCButton();
            this.btnMoveDown = new Penguin.Controls.Components.PCButton();
            this.btnMoveUp = new Penguin.Controls.Components.PCButton();
            this.btnMoveTop = new Penguin.Controls.Components.PCButton();
            this.btnMoveBottom = new Penguin.Controls.Components.PCButton();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.lsDisplayItems = new Penguin.Controls.Components.PListBox();
            this.lblHide = new System.Windows.Forms.Label();
            this.btnMoveToHide = new Penguin.Controls.Components.PCButton();
            this.btnMoveToDisplay = new Penguin.Controls.Components.PCButton();
            this.lstHiddenItems = new Penguin.Controls.Components.PListBox();
            this.gbContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbContent
            // 
            this.gbContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbContent.BorderColor = System.Drawing.Color.Black;
            this.gbContent.BorderSize = 1;
            this.gbContent.Controls.Add(this.btnDefaultItem);
            this.gbContent.Controls.Add(this.btnMoveDown);
            this.gbContent.Controls.Add(this.btnMoveUp);
            this.gbContent.Controls.Add(this.btnMoveTop);
            this.gbContent.Controls.Add(this.btnMoveBottom);
            this.gbContent.Controls.Add(this.lblDisplay);
            this.gbContent.Controls.Add(this.lsDisplayItems);
            this.gbContent.Controls.Add(this.lblHide);
            this.gbContent.Controls.Add(this.btnMoveToHide);
            this.gbContent.Controls.Add(this.btnMoveToDisplay);
            this.gbContent.Controls.Add(this.lstHiddenItems);
            this.gbContent.Location = new System.Drawing.Point(0, 3);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new System.Drawing.Size(740, 437);
            this.gbContent.TabIndex = 0;
            this.gbContent.TextColor = System.Drawing.Color.Black;
            // 
            // btnDefaultItem
            // 
            this.btnDefaultItem.BackColor = System.Drawing.Color.Transparent;
            this.btnDefaultItem.Location = new System.Drawing.Point(331, 409);
            this.btnDefaultItem.Name = "btnDefaultItem";
            this.btnDefaultItem.ReadOnly = false;
            this.btnDefaultItem.Size = new System.Drawing.Size(140, 23);
            this.btnDefaultItem.TabIndex = 11;
            this.btnDefaultItem.Text = "デフォルトに戻す";
            this.btnDefaultItem.UseVisualStyleBackColor = true;
            this.btnDefaultItem.Click += new System.EventHandler(this.btnDefaultItem_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new System.Drawing.Point(410, 351);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.ReadOnly = false;
            this.btnMoveDown.Size = new System.Drawing.Size(95, 23);
            this.btnMoveDown.TabIndex = 10;
            this.btnMoveDown.Text = "下へ移動";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(303, 351);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.ReadOnly = false;
            this.btnMoveUp.Size = new System.Drawing.Size(95, 23);
            this.btnMoveUp.TabIndex = 9;
            this.btnMoveUp.Text = "上へ移動";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveTop
            // 
            this.btnMoveTop.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveTop.Enabled = false;
            this.btnMoveTop.Location = new System.Drawing.Point(303, 380);
            this.btnMoveTop.Name = "btnMoveTop";
            this.btnMoveTop.ReadOnly = false;
            this.btnMoveTop.Size = new System.Drawing.Size(95, 23);
            this.btnMoveTop.TabIndex = 8;
            this.btnMoveTop.Text = "一番上へ移動";
            this.btnMoveTop.UseVisualStyleBackColor = true;
            this.btnMoveTop.Click += new System.EventHandler(this.btnMoveTop_Click);
            // 
            // btnMoveBottom
            // 
            this.btnMoveBottom.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveBottom.Enabled = false;
            this.btnMoveBottom.Location = new System.Drawing.Point(410, 380);
            this.btnMoveBottom.Name = "btnMoveBottom";
            this.btnMoveBottom.ReadOnly = false;
            this.btnMoveBottom.Size = new System.Drawing.Size(95, 23);
            this.btnMoveBottom.TabIndex = 7;
            this.btnMoveBottom.Text = "一番下へ移動";
            this.btnMoveBottom.UseVisualStyleBackColor = true;
            this.btnMoveBottom.Click += new System.EventHandler(this.btnMoveBottom_Click);
            // 
            // lblDisplay
            // 
            this.lblDisplay.AutoSize = true;
            this.lblDisplay.Location = new System.Drawing.Point(300, 5);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new System.Drawing.Size(53, 16);
            this.lblDisplay.TabIndex = 6;
            this.lblDisplay.Text = "表示項目";
            // 
            // lsDisplayItems
            // 
            this.lsDisplayItems.FormattingEnabled = true;
            this.lsDisplayItems.ItemHeight = 16;
            this.lsDisplayItems.Location = new System.Drawing.Point(303, 24);
            this.lsDisplayItems.Name = "lsDisplayItems";
            this.lsDisplayItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lsDisplayItems.Size = new System.Drawing.Size(202, 324);
            this.lsDisplayItems.TabIndex = 5;
            // 
            // lblHide
            // 
            this.lblHide.AutoSize = true;
            this.lblHide.Location = new System.Drawing.Point(10, 5);
            this.lblHide.Name = "lblHide";
            this.lblHide.Size = new System.Drawing.Size(36, 16);
            this.lblHide.TabIndex = 4;
            this.lblHide.Text = "非表";
            // 
            // btnMoveToHide
            // 
            this.btnMoveToHide.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToHide.Enabled = false;
            this.btnMoveToHide.Location = new System.Drawing.Point(218, 155);
            this.btnMoveToHide.Name = "btnMoveToHide";
            this.btnMoveToHide.ReadOnly = false;
            this.btnMoveToHide.Size = new System.Drawing.Size(75, 23);
            this.btnMoveToHide.TabIndex = 2;
            this.btnMoveToHide.Text = "　　←";
            this.btnMoveToHide.UseVisualStyleBackColor = true;
            this.btnMoveToHide.Click += new System.EventHandler(this.btnMoveToHide_Click);
            // 
            // btnMoveToDisplay
            // 
            this.btnMoveToDisplay.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToDisplay.Enabled = false;
            this.btnMoveToDisplay.Location = new System.Drawing.Point(218, 126);
            this.btnMoveToDisplay.Name = "btnMoveToDisplay";
            this.btnMoveToDisplay.ReadOnly = false;
            this.btnMoveToDisplay.Size = new System.Drawing.Size(75, 23);
            this.btnMoveToDisplay.TabIndex = 1;
            this.btnMoveToDisplay.Text = "　　→";
            this.btnMoveToDisplay.UseVisualStyleBackColor = true;
            this.btnMoveToDisplay.Click += new System.EventHandler(this.btnMoveToDisplay_Click);
            // 
            // lstHiddenItems
            // 
            this.lstHiddenItems.FormattingEnabled = true;
            this.lstHiddenItems.ItemHeight = 16;
            this.lstHiddenItems.Location = new System.Drawing.Point(10, 24);
            this.lstHiddenItems.Name = "lstHiddenItems";
            this.lstHiddenItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstHiddenItems.Size = new System.Drawing.Size(202, 324);
            this.lstHiddenItems.TabIndex = 0;
            // 
            // ChartAshiItemSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbContent);
            this.Name = "ChartAshiItemSetting";
            this.Size = new System.Drawing.Size(745, 442);
            this.gbContent.ResumeLayout(false);
            this.gbContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Members
        /// <summary>
        /// マークDRAWITEM
        /// </summary>
        internal class Item
        {

            /// <summary>
            /// State of one entry. Text is shown in the lists, ID is matched against list values
            /// and saved, and IsDisplay decides which list the entry goes to.
            /// </summary>
            private bool isDisplay;
            private string id;
            private string strText;

            public string ID
            {
                get { return id; }
                set { id = value; }
            }

            public bool IsDisplay
            {
                get { return isDisplay; }
                set { isDisplay = value; }
            }

            public string Text
            {
                get { return strText; }
                set { strText = value; }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public Item()
            {
                // Items start hidden, and the code that builds them sets the flag explicitly.
                isDisplay = false;
            }
        }
        #endregion
    }
}
