/*
 * Lets the user choose which toolbar entries are shown and in what order, using two owner-drawn
 * list boxes for hidden and displayed entries. Every entry lives in the single list lstItems, and
 * each action edits that list and then calls RefreshItemForListboxes, which rebuilds both boxes
 * from it and resets button states through EnableButton. ApplyLanguage has to run first: it stores
 * the culture, applies the theme and loads lstItems from the saved setting. SaveSetting writes the
 * IDs of the displayed entries back to the shared setting, in their current order, and handles
 * nothing else.
 */
using Penguin.AppCode;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace Penguin.Controls.ZALNETIX
{
    public partial class ShortcutDisplaySettingControl : ControlBase
    {
        /// <summary>
        /// Culture for every resource lookup in SetText, LoadData and InitDefaultListItem;
        /// ApplyLanguage sets it before any of them run.
        /// </summary>
        private System.Globalization.CultureInfo m_CulInfo;
        /// <summary>
        /// Master list of Item objects behind both list boxes; the displayed entries appear in
        /// lsDisplayItems in the order they hold here, and the hidden ones appear in lstHiddenItems
        /// in the same way.
        /// </summary>
        System.Collections.ArrayList lstItems;
        /// <summary>
        /// One toolbar entry: its ID is the key saved to the setting, Text is the localized string
        /// shown in the list boxes, and IsDisplay chooses which box holds it.
        /// </summary>
        internal class Item
        {
            bool isDisplay;          
            string id;
            string strText;
            /// <summary>
            /// A new entry starts hidden until a caller sets IsDisplay.
            /// </summary>
            public Item()
            {
                isDisplay = false;
            }
            #region Property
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
            #endregion
        }
        #region Constructor
        /// <summary>
        /// Both list boxes share the same measure and draw handlers, so they look the same; the
        /// button Click handlers are wired in InitializeComponent.
        /// </summary>
        public ShortcutDisplaySettingControl()
        {
            InitializeComponent();
            lstItems = new System.Collections.ArrayList();
            // OwnerDrawVariable is what makes the boxes raise MeasureItem and DrawItem, so every
            // row is drawn by lstItems_DrawItem.
            this.lstHiddenItems.DrawMode = DrawMode.OwnerDrawVariable;
            this.lstHiddenItems.DrawItem += new DrawItemEventHandler(lstItems_DrawItem);
            this.lstHiddenItems.MeasureItem += new MeasureItemEventHandler(lstItems_MeasureItem);
            this.lstHiddenItems.MouseDown += new MouseEventHandler(lstHiddenItems_MouseDown);
            this.lstHiddenItems.MouseDoubleClick += new MouseEventHandler(lstHiddenItems_MouseDoubleClick);
            // Only the hidden list handles MouseUp, re-checking whether btnMoveToDisplay may be
            // enabled after the click has ended.
            this.lstHiddenItems.MouseUp += lstHiddenItems_MouseUp;
            this.lsDisplayItems.DrawMode = DrawMode.OwnerDrawVariable;
            this.lsDisplayItems.DrawItem += new DrawItemEventHandler(lstItems_DrawItem);
            this.lsDisplayItems.MeasureItem += new MeasureItemEventHandler(lstItems_MeasureItem);
            this.lsDisplayItems.MouseDown += new MouseEventHandler(lsDisplayItems_MouseDown);
            this.lsDisplayItems.MouseDoubleClick += new MouseEventHandler(lsDisplayItems_MouseDoubleClick);
        }
        #endregion
        #region Event
        void lstHiddenItems_MouseUp(object sender, MouseEventArgs e)
        {
            // Disabled when nothing is selected or when the move would push the displayed count
            // past numberOfControls; for example, with 10 displayed and 3 selected, 13 exceeds 12,
            // so the button stays off.
            if (lstHiddenItems.SelectedIndices.Count == 0 || lstHiddenItems.SelectedIndices.Count + lsDisplayItems.Items.Count > numberOfControls)
            {
                btnMoveToDisplay.Enabled = false;
                return;
            }
            btnMoveToDisplay.Enabled = true;
        }
        /// <summary>
        /// Hides one entry on double-click, with no limit check, because hiding can never exceed
        /// the cap.
        /// </summary>
        void lsDisplayItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the click lands below the last row, and that case is
            // ignored.
            int index = lsDisplayItems.IndexFromPoint(e.Location);
            if (index != -1 && index < lsDisplayItems.Items.Count)
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    // Entries are found by comparing display text, so the first Item whose Text
                    // equals the clicked string is the one moved.
                    if (((Item)lstItems[i]).Text == lsDisplayItems.Items[index].ToString())
                    {
                        Item item = (Item)lstItems[i];
                        item.IsDisplay = false;
                        // Removing and re-adding moves the entry to the end of lstItems, so it
                        // shows up last in the other list box.
                        lstItems.RemoveAt(i);
                        lstItems.Add(item);
                        break;
                    }
                }
                this.RefreshItemForListboxes(null);
            }
        }
        /// <summary>
        /// Shows one hidden entry on double-click, but only while fewer than numberOfControls
        /// entries are displayed.
        /// </summary>
        void lstHiddenItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = this.lstHiddenItems.IndexFromPoint(e.Location);
            if (index != -1 && index < lstHiddenItems.Items.Count && lsDisplayItems.Items.Count < numberOfControls)
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).Text == lstHiddenItems.Items[index].ToString())
                    {
                        Item item = (Item)lstItems[i];
                        item.IsDisplay = true;
                        lstItems.RemoveAt(i);
                        lstItems.Add(item);
                        break;
                    }
                }
                this.RefreshItemForListboxes(null);
            }
        }
        /// <summary>
        /// Turns the reorder and hide buttons on or off depending on whether the displayed list has
        /// any selection.
        /// </summary>
        void lsDisplayItems_MouseDown(object sender, MouseEventArgs e)
        {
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
        /// Sets every button's Enabled state from the current list contents;
        /// RefreshItemForListboxes calls it after each rebuild, because clearing the boxes drops
        /// their selections.
        /// </summary>
        private void EnableButton()
        {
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
            // This test reads the displayed list's selection and count, not the hidden list's; the
            // hidden list's mouse handlers apply the hidden-side rule.
            if (lsDisplayItems.Items.Count <= numberOfControls && lsDisplayItems.SelectedIndices.Count > 0)
            {
                btnMoveToDisplay.Enabled = true;
            }
            else
            {
                btnMoveToDisplay.Enabled = false;
            }

            // Hide-all is only offered while at least one entry is displayed.
            if (lsDisplayItems.Items.Count > 0)
            {
                btnHideAll.Enabled = true;
            }
            else
            {
                btnHideAll.Enabled = false;
            }
        }
        /// <summary>
        /// The same check as lstHiddenItems_MouseUp, run on MouseDown as well.
        /// </summary>
        void lstHiddenItems_MouseDown(object sender, MouseEventArgs e)
        {
            if (lstHiddenItems.SelectedIndices.Count == 0 || lstHiddenItems.SelectedIndices.Count + lsDisplayItems.Items.Count > numberOfControls)
            {
                btnMoveToDisplay.Enabled = false;
                return;
            }
            btnMoveToDisplay.Enabled = true;
        }
        /// <summary>
        /// Every row in both boxes is a fixed 20 pixels high.
        /// </summary>
        void lstItems_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// A negative index is raised when the box has no items, and there is nothing to draw then.
        /// </summary>
        void lstItems_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            // The theme's selection color or plain white is filled over the whole row bounds, so
            // this fill is what shows.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(new SolidBrush(ThemeStore.GetInstance().SelectedItemBackColor), e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }
            // The text is always drawn in black with the theme font, offset 5 pixels down so it
            // sits inside the 20-pixel row.
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), ThemeStore.GetInstance().BaseFont, new SolidBrush(Color.Black), new PointF((float)e.Bounds.X, (float)(e.Bounds.Y + 5)));

        }
        #endregion
        #region Method
        /// <summary>
        /// The order matters: the culture must be stored before SetText reloads lstItems with
        /// localized text, and the boxes are rebuilt last from the reloaded list. Any unsaved
        /// changes are discarded, because SetText reloads from the saved setting.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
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
            // The group box stays 10 pixels narrower than the control; its height is left
            // unchanged.
            this.gbContent.Width = this.Width - 10;
        }
        /// <summary>
        /// Replaces the saved list with the IDs of the displayed entries, in lstItems order, which
        /// is the order the user sees.
        /// </summary>
        public void SaveSetting()
        {
            // Both branches clear the saved list first; when nothing is displayed it is simply
            // left empty.
            if (lsDisplayItems.Items.Count > 0)
            {
                AppCode.Data.Setting.ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Clear();
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).IsDisplay)
                    {
                        AppCode.Data.Setting.ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Add(((Item)lstItems[i]).ID);
                    }
                }
            }
            else
            {
                AppCode.Data.Setting.ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Clear();
            }
        }
        #endregion
        /// <summary>
        /// Sets the control layouts base on language.
        /// </summary>
        private void SetText()
        {
            // Group box and button captions come from two different resource sets; the item texts
            // are looked up separately in LoadData.
            ResourceManager resManagerOrder = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ResourceManager resManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX011000));
            this.gbContent.Text = resManagerOrder.GetString("CTL_HRSL200100_000012", m_CulInfo);
            this.btnHideAll.Text = resManager.GetString("CTL_HRSFX011000_000009", m_CulInfo);
            this.btnMoveUp.Text = resManager.GetString("CTL_HRSFX011000_000010", m_CulInfo);            
            this.btnMoveDown.Text = resManager.GetString("CTL_HRSFX011000_000011", m_CulInfo);
            this.btnMoveTop.Text = resManager.GetString("CTL_HRSFX011000_000012", m_CulInfo);
            this.btnMoveBottom.Text = resManager.GetString("CTL_HRSFX011000_000013", m_CulInfo);
            this.btnMoveToDisplay.Text = resManager.GetString("CTL_HRSFX011000_000014", m_CulInfo);
            this.btnMoveToHide.Text = resManager.GetString("CTL_HRSFX011000_000015", m_CulInfo);
            this.btnDefaultItem.Text = resManager.GetString("CTL_HRSFX011000_000016", m_CulInfo);
            this.lblHide.Text = resManager.GetString("lblHide.Text", m_CulInfo);
            this.lblDisplay.Text = resManager.GetString("lblDisplay.Text", m_CulInfo);
            // Clearing before LoadData is required because LoadData only appends; without it each
            // language change would duplicate every entry.
            lstItems.Clear();
            LoadData();
        }
        /// <summary>
        /// Set theme
        /// </summary>
        private void SetTheme()
        {
            // Only colorDefault slots 1 to 3 are overwritten here, depending on ProgramVariant.Current and the
            // theme; the other slots keep their declared values.
            AppCode.Data.Setting.ColorModel color = DefaultColorModels.ForTheme(AppCode.Data.Workspace.Parent.Theme);
            if (ProgramVariant.Current == 1)
            {
                colorDefault[1] = color.LSMinusValueTextColor;
                if (AppCode.Data.Workspace.Parent.Theme == 1)
                {
                    colorDefault[2] = color.LSZeroValueTextColor;
                    colorDefault[3] = color.LSPlusValueTextColor;
                }

            }
            else if (ProgramVariant.Current == ProgramVariant.Numbers.Second)
            {
                colorDefault[1] = color.LSMinusValueTextColor;
                colorDefault[2] = color.LSZeroValueTextColor;
                colorDefault[3] = color.LSPlusValueTextColor;
            }
            else if (ProgramVariant.Current == ProgramVariant.Numbers.Third)
            {
                colorDefault[1] = color.LSMinusValueTextColor;
            }
            // The control colors and button fonts come from the theme singleton and are applied
            // again on every ApplyLanguage call.
            this.BackColor = ThemeStore.GetInstance().BackColor;
            this.gbContent.BorderColor = ThemeStore.GetInstance().BorderColor;
            this.gbContent.TextColor = ThemeStore.GetInstance().TextColor;
            this.lblHide.ForeColor = ThemeStore.GetInstance().TextColor;
            this.lblDisplay.ForeColor = ThemeStore.GetInstance().TextColor;
            this.btnHideAll.Font = ThemeStore.GetInstance().BaseFont;
            this.btnMoveUp.Font = ThemeStore.GetInstance().BaseFont;
            this.btnMoveDown.Font = ThemeStore.GetInstance().BaseFont;
            this.btnMoveTop.Font = ThemeStore.GetInstance().BaseFont;
            this.btnMoveBottom.Font = ThemeStore.GetInstance().BaseFont;
            this.btnMoveToDisplay.Font = ThemeStore.GetInstance().BaseFont;
            this.btnMoveToHide.Font = ThemeStore.GetInstance().BaseFont;
            this.btnDefaultItem.Font = ThemeStore.GetInstance().BaseFont;
        }
        /// <summary>
        /// Load data to grid
        /// </summary>
        private void LoadData()
        {
            // The entry texts come from the HRSFX002000 resources, keyed by the toolbar ID.
            ResourceManager resManagerHR002 = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            ResourceManager resManagerOrder = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderSetting));
            // Every ID in lstName that is not in the saved setting goes first, hidden, in lstName
            // order.
            for (int i = 0; i < lstName.Length; i++)
            {
                if (!(AppCode.Data.Setting.ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Contains(lstName[i])))
                {
                    Item item = new Item();
                    item.Text = resManagerHR002.GetString(lstName[i], m_CulInfo);
                    item.IsDisplay = false;
                    item.ID = lstName[i];
                    lstItems.Add(item);
                }
            }
            // Saved IDs are then appended as displayed, in saved order; for example, a saved list
            // of TOOLBAR_3 and TOOLBAR_0 shows TOOLBAR_3 above TOOLBAR_0, with the other ten
            // entries hidden.
            for (int i = 0; i < AppCode.Data.Setting.ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Count; i++)
            {
                Item item = new Item();
                item.Text = resManagerHR002.GetString(AppCode.Data.Setting.ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting[i].ToString(), m_CulInfo);
                item.IsDisplay = true;
                item.ID = AppCode.Data.Setting.ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting[i].ToString();
                lstItems.Add(item);
            }
        }
        /// <summary>
        /// Builds the default layout: all entries in lstName displayed, in lstName order; the
        /// caller must clear lstItems first.
        /// </summary>
        private void InitDefaultListItem()
        {
            ResourceManager resManagerHR002 = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            for (int i = 0; i < lstName.Length; i++)
            {
                Item item = new Item();
                item.Text = resManagerHR002.GetString(lstName[i], m_CulInfo);
                item.IsDisplay = true;
                item.ID = lstName[i];
                this.lstItems.Add(item);
            }
        }
        /// <summary>
        /// Rebuilds both boxes from lstItems. selectedIndex holds display-list positions to
        /// reselect, and null means none are selected.
        /// </summary>
        private void RefreshItemForListboxes(ArrayList selectedIndex)
        {
            this.lstHiddenItems.Items.Clear();
            this.lsDisplayItems.Items.Clear();
            for (int i = 0; i < lstItems.Count; i++)
            {
                if (!((Item)lstItems[i]).IsDisplay)
                {
                    this.lstHiddenItems.Items.Add(((Item)lstItems[i]).Text);
                }
                else
                {
                    this.lsDisplayItems.Items.Add(((Item)lstItems[i]).Text);
                    if (selectedIndex != null && selectedIndex.Count > 0)
                    {
                        // As each displayed entry is added, its position (Count minus 1) is looked
                        // up among the boxed ints in selectedIndex; for example, passing 0 and 1
                        // reselects the first two rows.
                        if (selectedIndex.IndexOf((lsDisplayItems.Items.Count - 1)) >= 0)
                        {
                            lsDisplayItems.SetSelected(lsDisplayItems.Items.Count - 1, true);
                        }
                    }
                }
            }
            EnableButton();
        }
        #region Ev handler
        /// <summary>
        /// Moves every selected hidden entry to the end of lstItems as displayed. Because
        /// lstHiddenItems is not rebuilt until the loop ends, the selected indices stay valid
        /// throughout.
        /// </summary>
        private void btnMoveToDisplay_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstHiddenItems.SelectedIndices.Count; i++)
            {
                for (int j = 0; j < lstItems.Count; j++)
                {
                    if (((Item)lstItems[j]).Text == lstHiddenItems.Items[lstHiddenItems.SelectedIndices[i]].ToString())
                    {
                        Item item = (Item)lstItems[j];
                        item.IsDisplay = true;
                        lstItems.RemoveAt(j);
                        lstItems.Add(item);
                        break;
                    }
                }
            }
            this.RefreshItemForListboxes(null);
        }
        /// <summary>
        /// The mirror of btnMoveToDisplay_Click: every selected displayed entry is marked hidden
        /// and moved to the end of lstItems.
        /// </summary>
        private void btnMoveToHide_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; i++)
            {
                for (int j = 0; j < lstItems.Count; j++)
                {
                    if (((Item)lstItems[j]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]].ToString())
                    {
                        Item item = (Item)lstItems[j];
                        item.IsDisplay = false;
                        lstItems.RemoveAt(j);
                        lstItems.Add(item);
                        break;
                    }
                }
            }
            this.RefreshItemForListboxes(null);
        }
        /// <summary>
        /// Only the flags change, so the entries keep their lstItems order when they reappear in
        /// the hidden list.
        /// </summary>
        private void btnHideAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstItems.Count; i++)
            {
                ((Item)lstItems[i]).IsDisplay = false;
            }
            this.RefreshItemForListboxes(null);
        }
        /// <summary>
        /// Selected indices come in ascending order, so each entry swaps with the displayed entry
        /// above it, using the positions from before the click because lsDisplayItems is not
        /// rebuilt until the end.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // When the top row is selected, nothing moves at all, not even the other selected
            // rows.
            if (lsDisplayItems.SelectedIndices.Count > 0 && lsDisplayItems.SelectedIndices.Contains(0))
            {
                return;
            }
            int selectedDisplayIndex = -1;
            ArrayList changedIndex = new ArrayList();
            // selectedDisplayIndex holds the lstItems index of the last displayed entry seen
            // before the match; for example, with [H0, D0, H1, D1] and D1 selected, it is 1, so D1
            // is reinserted at 1, giving [H0, D1, D0, H1].
            for (int j = 0; j < lsDisplayItems.SelectedIndices.Count; j++)
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[j]].ToString())
                    {
                        Item item = (Item)lstItems[i];
                        lstItems.RemoveAt(i);
                        if (selectedDisplayIndex >= 0)
                        {
                            lstItems.Insert(selectedDisplayIndex, item);
                        }
                        else
                        {
                            // Used only when no displayed entry precedes the match; the entry then
                            // moves up one slot in lstItems.
                            lstItems.Insert(i - 1, item);
                        }
                        // Each moved row is reselected one position higher in the displayed list.
                        changedIndex.Add((lsDisplayItems.SelectedIndices[j] - 1));
                        break;
                    }
                    else
                    {
                        if (((Item)lstItems[i]).IsDisplay)
                        {
                            selectedDisplayIndex = i;
                        }
                    }
                }
            }
            if (changedIndex.Count > 0)
            {
                this.RefreshItemForListboxes(changedIndex);
            }
        }
        /// <summary>
        /// The mirror of btnMoveUp_Click: the selection is walked from the bottom and lstItems is
        /// scanned backward, so each entry swaps with the displayed entry below it. Nothing moves
        /// if the last row is selected.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (lsDisplayItems.SelectedIndices.Count > 0 && lsDisplayItems.SelectedIndices.Contains(lsDisplayItems.Items.Count - 1))
            {
                return;
            }
            ArrayList changedIndex = new ArrayList();
            int selectedDisplayIndex = -1;
            for (int j = lsDisplayItems.SelectedIndices.Count - 1; j >= 0; j--)
            {
                for (int i = lstItems.Count - 1; i >= 0; i--)
                {
                    if (((Item)lstItems[i]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[j]].ToString())
                    {
                        Item item = (Item)lstItems[i];
                        lstItems.RemoveAt(i);
                        // selectedDisplayIndex is the next displayed entry after the match; after
                        // the removal, inserting there puts the entry just past it. For example,
                        // with [H0, D0, H1, D1, D2] and D1 selected, it is 4, which equals the new
                        // Count, so D1 is appended and the order becomes D0, D2, D1.
                        if (selectedDisplayIndex < lstItems.Count)
                        {
                            lstItems.Insert(selectedDisplayIndex, item);
                        }
                        else
                        {
                            lstItems.Add(item);
                        }
                        changedIndex.Add((lsDisplayItems.SelectedIndices[j] + 1));
                        break;
                    }
                    else
                    {
                        if (((Item)lstItems[i]).IsDisplay)
                        {
                            selectedDisplayIndex = i;
                        }
                    }
                }
            }
            if (changedIndex.Count > 0)
            {
                this.RefreshItemForListboxes(changedIndex);
            }
        }
        /// <summary>
        /// Selected entries are moved in ascending order to the very front of lstItems, ahead of
        /// hidden ones as well, so their order is kept; for example, selecting rows 1 and 3 puts
        /// them at rows 0 and 1 and reselects those rows.
        /// </summary>
        private void btnMoveTop_Click(object sender, EventArgs e)
        {
            ArrayList changedIndex = new ArrayList();
            for (int j = 0; j < lsDisplayItems.SelectedIndices.Count; j++)
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[j]].ToString())
                    {
                        Item item = (Item)lstItems[i];
                        lstItems.RemoveAt(i);
                        lstItems.Insert(changedIndex.Count, item);
                        changedIndex.Add(changedIndex.Count);
                        break;
                    }
                }
            }
            if (changedIndex.Count > 0)
            {
                this.RefreshItemForListboxes(changedIndex);
            }
        }
        /// <summary>
        /// Selected entries are appended to lstItems in ascending order, so they end up as the last
        /// rows and keep their relative order.
        /// </summary>
        private void btnMoveBottom_Click(object sender, EventArgs e)
        {
            ArrayList changedIndex = new ArrayList();
            for (int j = 0; j < lsDisplayItems.SelectedIndices.Count; j++)
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[j]].ToString())
                    {
                        Item item = (Item)lstItems[i];
                        lstItems.RemoveAt(i);
                        lstItems.Add(item);
                        // The new position counts back from the unchanged display count; for
                        // example, with 5 rows and 2 selected, j=0 gives 5-2=3 and j=1 gives
                        // 5-1=4.
                        changedIndex.Add(lsDisplayItems.Items.Count - (lsDisplayItems.SelectedIndices.Count - j));
                        break;
                    }
                }
            }
            if (changedIndex.Count > 0)
            {
                this.RefreshItemForListboxes(changedIndex);
            }
        }
        /// <summary>
        /// Discards the current arrangement, including hidden choices, and restores the default
        /// with every entry displayed; nothing is saved until SaveSetting is called.
        /// </summary>
        private void btnDefaultItem_Click(object sender, EventArgs e)
        {
            this.lstItems.Clear();
            InitDefaultListItem();
            this.RefreshItemForListboxes(null);
        }
        #endregion
    }
}
