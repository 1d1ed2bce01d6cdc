/*
 * Lets the user choose which chart context-menu entries are displayed and in what order, using a
 * hidden list and a display list built from the same Item records. lstItems drives both lists:
 * every move, hide or reorder edits lstItems and then calls RefreshItemForListboxes, which
 * rebuilds both list boxes from it, so the display order is the order of the Items with IsDisplay
 * set. ApplyLanguage must run before the lists show anything; it stores the culture, applies theme
 * colours, loads texts, reads the saved ID list through LoadData and then fills the boxes.
 * SaveSetting writes the displayed IDs, top to bottom, back to the list held by the
 * ChartContextMenuDisplaySetting.Instance() settings object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Globalization;
using System.Windows.Forms;
using System.Text;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls.Components;
using CustomThemeHelper = Penguin.AppCode.ThemeManager;
namespace Penguin.Controls.ZALNETIX
{
    /// <summary>
    /// Both list boxes hold PListBox.ListItem entries whose Value is an Item ID; the handlers map a
    /// row back to its Item by comparing that Value with Item.ID.
    /// </summary>
    public class ChartContextMenuDisplaySetting : ControlBase
    {
        /// <summary>
        /// One entry. ID is the lstName or saved-setting key, Text is its localised label, and
        /// IsDisplay chooses which list box shows it. A new Item starts hidden.
        /// </summary>
        internal class Item
        {
            private bool isDisplay;
            private String id;
            private String strText;
            public String ID
            {
                get { return id; }
                set { id = value; }
            }
            public bool IsDisplay
            {
                get { return isDisplay; }
                set { isDisplay = value; }
            }
            public String Text
            {
                get { return strText; }
                set { strText = value; }
            }
            public Item()
            {
                isDisplay = false;
            }
        }
        /// <summary>
        /// Seven colours. SetTheme overwrites slots 1 to 3 according to the colour display mode and
        /// the theme.
        /// </summary>
        Color[] colorDefault = {Color.Black
                           , Color.Red
                           , Color.Black
                           , Color.Black
                           , Color.Black
                           , Color.Black
                           , Color.Yellow
                           };

        /// <summary>
        /// Culture stored by ApplyLanguage. SetText, LoadData and InitDefaultListItem pass it to
        /// every resource lookup.
        /// </summary>
        CultureInfo m_CulInfo;
        /// <summary>
        /// Item records for both lists. The relative order of the displayed Items is the order
        /// shown and saved; the relative order of the hidden ones is the hidden list's order.
        /// </summary>
        ArrayList lstItems;
        /// <summary>
        /// Every known entry key, in default order. LoadData adds the keys missing from the saved
        /// list as hidden, and InitDefaultListItem turns all of them on in this order.
        /// </summary>
        String[] lstName =
        {
            "CommandChart.Data.HRSFX002000.HourData"
            ,"CommandChart.HourData"
            ,"ZALNETIX.DefaultSetting.Line1Color"
            ,"ZALNETIX.DefaultSetting.Line2Color"
            ,"ZALNETIX.DefaultSetting.Line3Color"
            ,"ZALNETIX.DefaultSetting.Line4Color"
            ,"ZALNETIX.DefaultSetting.Line5Color"
            ,"ZALNETIX.DefaultSetting.Line6Color"
            ,"ZALNETIX.DefaultSetting.Line7Color"
            ,"ZALNETIX.DefaultSetting.Line8Color"
            ,"ZALNETIX.DefaultSetting.Line9Color"
            ,"ZALNETIX.DefaultSetting.Line10Color"
            ,"ZALNETIX.DefaultSetting.Line11Color"
            ,"ZALNETIX.DefaultSetting.Line12Color"
            ,"ZALNETIX.DefaultSetting.Line13Color"
            ,"ZALNETIX.DefaultSetting.Line14Color"
            ,"ZALNETIX.DefaultSetting.Line15Color"
            ,"ZALNETIX.DefaultSetting.Line16Color"
            ,"ZALNETIX.DefaultSetting.Line17Color"
            ,"ZALNETIX.DefaultSetting.Line18Color"
            ,"ZALNETIX.DefaultSetting.Line19Color"
            ,"ZALNETIX.DefaultSetting.Line20Color"
            ,"CommandChart.ShowBar"
            ,"ZALNETIX.DefaultSetting.boldAxis"
            ,"ZALNETIX.DefaultSetting.gridColor"
            ,"ZALNETIX.DefaultSetting.boldAxisColor"
            ,"ZALNETIX.DefaultSetting.thinAxisColor"
            ,"ZALNETIX.DefaultSetting.backColor"
            ,"ZALNETIX.DefaultSetting.textColor"
            ,"ZALNETIX.DefaultSetting.FontName"
            ,"ZALNETIX.DefaultSetting.FontSize"
            ,"ZALNETIX.DefaultSetting.FontColor"
            ,"ZALNETIX.DefaultSetting.textHighlightColor"
            ,"ZALNETIX.DefaultSetting.leftBack"
            ,"ZALNETIX.DefaultSetting.barColor"
            ,"Default Data Item 1"
            ,"Default Data Item 2"
            ,"Default Data Item 3"
        };
        /// <summary>
        /// Upper limit on displayed rows. The hidden list's mouse handlers enable &gt; only while
        /// selected hidden rows plus displayed rows stay within it, and a double-click on a hidden
        /// row moves it only while fewer than 37 rows are displayed.
        /// </summary>
        int numberOfControls = 37;

        private System.ComponentModel.IContainer components;
        private CustomGroupBox gbContent;
        private PCButton btnMoveToDisplay;
        private PCButton btnHideAll;
        private PCButton btnMoveToHide;
        private Label lblHide;
        private Label lblDisplay;
        private PCButton btnMoveDown;
        private PCButton btnMoveUp;
        private PCButton btnMoveTop;
        private PCButton btnMoveBottom;
        private PCButton btnDefaultItem;
        private PListBox lstHiddenItems;
        private PListBox lsDisplayItems;


        public ChartContextMenuDisplaySetting()
        {
            // InitializeComponent has to come first because it creates the list boxes that the
            // following lines configure. lstItems stays empty, and so do both boxes, until
            // ApplyLanguage loads data.
            InitializeComponent();
            lstItems = new ArrayList();
            // Owner drawing is switched on here, so the 20-pixel rows from lstItems_MeasureItem
            // replace the designer's ItemHeight.
            this.lstHiddenItems.DrawMode = DrawMode.OwnerDrawVariable;
            this.lstHiddenItems.DrawItem += new DrawItemEventHandler(this.lstItems_DrawItem);
            this.lstHiddenItems.MeasureItem += new MeasureItemEventHandler(this.lstItems_MeasureItem);
            this.lstHiddenItems.MouseDown += new MouseEventHandler(this.lstHiddenItems_MouseDown);
            this.lstHiddenItems.MouseDoubleClick += new MouseEventHandler(this.lstHiddenItems_MouseDoubleClick);
            this.lstHiddenItems.MouseUp += new MouseEventHandler(this.lstHiddenItems_MouseUp);
            this.lsDisplayItems.DrawMode = DrawMode.OwnerDrawVariable;
            this.lsDisplayItems.DrawItem += new DrawItemEventHandler(this.lstItems_DrawItem);
            this.lsDisplayItems.MeasureItem += new MeasureItemEventHandler(this.lstItems_MeasureItem);
            this.lsDisplayItems.MouseDown += new MouseEventHandler(this.lsDisplayItems_MouseDown);
            this.lsDisplayItems.MouseDoubleClick +=new MouseEventHandler(this.lsDisplayItems_MouseDoubleClick);
        }

        /// <summary>
        /// Example: with 35 rows displayed, selecting 2 hidden rows gives 37 and enables &gt;;
        /// selecting 3 gives 38 and disables it.
        /// </summary>
        void lstHiddenItems_MouseUp(object sender, MouseEventArgs e)
        {
            if (lstHiddenItems.SelectedIndices.Count > 0
                && (lstHiddenItems.SelectedIndices.Count + lsDisplayItems.Items.Count) <= numberOfControls)
            {
                btnMoveToDisplay.Enabled = true;
            }
            else
            {
                btnMoveToDisplay.Enabled = false;
            }
        }

        /// <summary>
        /// Hides the double-clicked displayed row. Moving its Item to the end of lstItems makes it
        /// the last row of the hidden list after the rebuild. IndexFromPoint returns -1 for a click
        /// on empty space, so such a click does nothing.
        /// </summary>
        void lsDisplayItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = lsDisplayItems.IndexFromPoint(e.Location);
            if (index != -1 && index < lsDisplayItems.Items.Count)
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).ID == ((Components.PListBox.ListItem)lsDisplayItems.Items[index]).Value)
                    {
                        Item item = (Item)lstItems[i];
                        item.IsDisplay = false;
                        lstItems.RemoveAt(i);
                        lstItems.Add(item);
                        break;
                    }
                }

                RefreshItemForListboxes(null);
            }
        }

        /// <summary>
        /// The reverse of the display-list double-click: the row becomes the last displayed entry.
        /// Nothing happens once the display list holds 37 rows.
        /// </summary>
        void lstHiddenItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = lstHiddenItems.IndexFromPoint(e.Location);
            if (index != -1 && index < lstHiddenItems.Items.Count
                && lsDisplayItems.Items.Count < numberOfControls)
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).ID == ((Components.PListBox.ListItem)lstHiddenItems.Items[index]).Value)
                    {
                        Item item = (Item)lstItems[i];
                        item.IsDisplay = true;
                        lstItems.RemoveAt(i);
                        lstItems.Add(item);
                        break;
                    }
                }

                RefreshItemForListboxes(null);
            }
        }

        /// <summary>
        /// Enables the five display-side buttons only while the display list has a selection;
        /// EnableButton applies the same rule after every rebuild.
        /// </summary>
        void lsDisplayItems_MouseDown(object sender, MouseEventArgs e)
        {
            if ((lsDisplayItems.SelectedIndices.Count > 0))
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
        /// Recomputes button states at the end of RefreshItemForListboxes. The rebuild clears the
        /// hidden list's selection and reselects only display rows, so &gt; here follows the
        /// display list's selection and size; the hidden list's mouse handlers reset it from the
        /// hidden selection on the next click. Hide All stays enabled while at least one row is
        /// displayed.
        /// </summary>
        void EnableButton()
        {
            if ((lsDisplayItems.SelectedIndices.Count > 0))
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
            if ((lsDisplayItems.Items.Count <= numberOfControls) && lsDisplayItems.SelectedIndices.Count > 0)
            {
                btnMoveToDisplay.Enabled = true;
            }
            else
            {
                btnMoveToDisplay.Enabled = false;
            }
            if (lsDisplayItems.Items.Count > 0)
            {
                btnHideAll.Enabled = true;
            }
            else
            {
                btnHideAll.Enabled = false;
            }
        }

        void lstHiddenItems_MouseDown(object sender, MouseEventArgs e)
        {
            if (lstHiddenItems.SelectedIndices.Count > 0
                && (lstHiddenItems.SelectedIndices.Count + lsDisplayItems.Items.Count) <= numberOfControls)
            {
                btnMoveToDisplay.Enabled = true;
            }
            else
            {
                btnMoveToDisplay.Enabled = false;
            }
        }

        /// <summary>
        /// Fixed 20-pixel rows for both lists; under OwnerDrawVariable this value, not ItemHeight,
        /// sets the row height.
        /// </summary>
        void lstItems_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        void lstItems_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can arrive with index -1, for example for an empty list, and then nothing
            // is drawn.
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            e.DrawFocusRectangle();

            // Selected rows are filled with the theme's SelectedLineColor and all other rows with
            // white, painting over the default background drawn just above.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(CustomThemeHelper.GetInstance().SelectedLineColor), e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }

            // Print text
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(),
                CustomThemeHelper.GetInstance().NormalFont, new SolidBrush(Color.Black),
                new PointF(e.Bounds.X, e.Bounds.Y + 5));

        }

        /// <summary>
        /// The order matters: m_CulInfo is stored before SetText, whose LoadData resolves texts
        /// with it, and the boxes are filled only by the final RefreshItemForListboxes. Every call
        /// reloads lstItems from the saved setting, so moves not yet saved are dropped.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            m_CulInfo = info;
            SetTheme();
            SetText();
            RefreshItemForListboxes(null);
        }

        /// <summary>
        /// The group box is kept 2 pixels narrower than the control; its height is left as it is.
        /// </summary>
        public void SetSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            gbContent.Width = this.Width - 2;
        }

        /// <summary>
        /// Replaces the saved ID list with the IDs of the displayed Items in lstItems order, which
        /// is the display list's top-to-bottom order. With an empty display list the saved list is
        /// only cleared.
        /// </summary>
        public void SaveSetting()
        {
            if(lsDisplayItems.Items.Count > 0)
            {
                
               AppCode.Data.Setting.Chart.ChartContextMenuDisplaySetting.Instance().LstChartContextMenuDisplaySetting.Clear();
               for (int i = 0; i < lstItems.Count; i++)
               {
                   if (((Item)lstItems[i]).IsDisplay)
                   {
                       AppCode.Data.Setting.Chart.ChartContextMenuDisplaySetting.Instance().LstChartContextMenuDisplaySetting.Add(((Item)lstItems[i]).ID);
                   }
               }
            }
            else
            {
                AppCode.Data.Setting.Chart.ChartContextMenuDisplaySetting.Instance().LstChartContextMenuDisplaySetting.Clear();
            }
            


        }

        /// <summary>
        /// Loads the button and label texts for m_CulInfo and then rebuilds lstItems through
        /// LoadData. It does not refill the list boxes; ApplyLanguage does that afterwards.
        /// </summary>
        void SetText()
        {
            ResourceManager resx = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ResourceManager resx1 = new ResourceManager(typeof(Penguin.Languages.HRSFX011000));

            btnHideAll.Text = resx1.GetString("btnHideAll.Text", m_CulInfo);
            btnMoveUp.Text = resx1.GetString("btnMoveUp.Text", m_CulInfo);
            btnMoveDown.Text = resx1.GetString("btnMoveDown.Text", m_CulInfo);
            btnMoveTop.Text = resx1.GetString("btnMoveTop.Text", m_CulInfo);
            btnMoveBottom.Text = resx1.GetString("btnMoveBottom.Text", m_CulInfo);
            btnMoveToDisplay.Text = resx1.GetString("btnMoveToDisplay.Text", m_CulInfo);
            btnMoveToHide.Text = resx1.GetString("btnMoveToHide.Text", m_CulInfo);
            btnDefaultItem.Text = resx1.GetString("btnDefaultItem.Text", m_CulInfo);
            lblHide.Text = resx1.GetString("lblHide.Text", m_CulInfo);
            lblDisplay.Text = resx1.GetString("lblDisplay.Text",m_CulInfo);
            LoadData();
        }

        /// <summary>
        /// ColorDisplayMode 1 replaces colour 1 and, for theme 1, colours 2 and 3; mode 2 replaces
        /// colours 1 to 3; mode 3 replaces only colour 1; any other mode leaves the array alone.
        /// Slots are never reset, so a colour written by an earlier call stays when a later call
        /// skips that slot.
        /// </summary>
        void SetTheme()
        {
            AppCode.Data.Setting.ColorModel cm;

            cm = AppCode.DefaultColorModels.ForTheme(AppCode.Data.Workspace.Parent.Theme);

            if (AppCode.Data.Setting.AppConfig.ColorDisplayMode == 1)
            {
                colorDefault[1] = cm.LSMinusValueTextColor;
                if(AppCode.Data.Workspace.Parent.Theme == 1)
                {
                    colorDefault[2] = cm.LSZeroValueTextColor;
                    colorDefault[3] = cm.LSPlusValueTextColor;
                }
            }
            else if (AppCode.Data.Setting.AppConfig.ColorDisplayMode == 2)
            {
                colorDefault[1] = cm.LSMinusValueTextColor;
                colorDefault[2] = cm.LSZeroValueTextColor;
                colorDefault[3] = cm.LSPlusValueTextColor;
            }
            else if (AppCode.Data.Setting.AppConfig.ColorDisplayMode == 3)
            {
                colorDefault[1] = cm.LSMinusValueTextColor;
            }

            this.BackColor = CustomThemeHelper.GetInstance().PopupFormBackground;
            gbContent.BorderColor = CustomThemeHelper.GetInstance().FrameBorderColor;
            gbContent.TextColor = CustomThemeHelper.GetInstance().ControlTextColor;
            lblHide.ForeColor = CustomThemeHelper.GetInstance().ControlTextColor;
            lblDisplay.ForeColor = CustomThemeHelper.GetInstance().ControlTextColor;

            btnHideAll.Font = CustomThemeHelper.GetInstance().NormalFont;
            btnMoveUp.Font = CustomThemeHelper.GetInstance().NormalFont;
            btnMoveDown.Font = CustomThemeHelper.GetInstance().NormalFont;
            btnMoveTop.Font = CustomThemeHelper.GetInstance().NormalFont;
            btnMoveBottom.Font = CustomThemeHelper.GetInstance().NormalFont;
            btnMoveToDisplay.Font = CustomThemeHelper.GetInstance().NormalFont;
            btnMoveToHide.Font = CustomThemeHelper.GetInstance().NormalFont;
            btnDefaultItem.Font = CustomThemeHelper.GetInstance().NormalFont;
        }


        /// <summary>
        /// Rebuilds lstItems: entries missing from the saved list come first as hidden, in
        /// lstName order, then every saved ID as displayed, in saved order. Saved IDs are added
        /// whether or not lstName contains them.
        /// </summary>
        private void LoadData()
        {
            ResourceManager resxLx = new ResourceManager(typeof(Penguin.Languages.HRSFX032000));
            lstItems.Clear();
            for (int i = 0; i < lstName.Length; i++)
            {
                // An lstName entry is skipped here exactly when the saved list contains it,
                // because the second loop then adds it as displayed.
                if (!AppCode.Data.Setting.Chart.ChartContextMenuDisplaySetting.Instance().LstChartContextMenuDisplaySetting.Contains(lstName[i]))
                {
                    Item item = new Item();
                    // All twenty Line colour keys contain "Line", so they share the single "Line"
                    // text and get the same label in the lists.
                    if (lstName[i].Contains("Line"))
                    {
                        item.Text = resxLx.GetString("Line", m_CulInfo);
                    }
                    else
                    {
                        item.Text = resxLx.GetString(lstName[i], m_CulInfo);
                    }
                    item.IsDisplay = false;
                    item.ID = lstName[i];
                    lstItems.Add(item);
                }
            }
            // No duplicate check is made, so a saved ID that appears twice gives two displayed
            // Items.
            for (int i = 0; i < AppCode.Data.Setting.Chart.ChartContextMenuDisplaySetting.Instance().LstChartContextMenuDisplaySetting.Count; i++)
            {
                String tmp = AppCode.Data.Setting.Chart.ChartContextMenuDisplaySetting.Instance().LstChartContextMenuDisplaySetting[i].ToString();
                Item item = new Item();
                if (tmp.Contains("Line"))
                {
                    item.Text = resxLx.GetString("Line", m_CulInfo);
                }
                else
                {
                    item.Text = resxLx.GetString(tmp, m_CulInfo);
                }
                item.IsDisplay = true;
                item.ID = tmp.ToString();
                lstItems.Add(item);
            }
        }

        /// <summary>
        /// Appends one displayed Item per lstName entry, in lstName order, without clearing
        /// lstItems, which is why btnDefaultItem_Click clears it first. The text lookup differs
        /// from LoadData: the three Default Data Item keys share the "Default_Data_Item" text, and
        /// every other key, Line keys included, is looked up by its own name.
        /// </summary>
        private void InitDefaultListItem()
        {
            ResourceManager resxLx = new ResourceManager(typeof(Penguin.Languages.HRSFX032000));
            for (int i = 0; i < lstName.Length; i++)
            {
                Item item = new Item();
                if (lstName[i].Contains("Default Data Item"))
                {
                    item.Text = resxLx.GetString("Default_Data_Item", m_CulInfo);
                }
                else
                {
                    item.Text = resxLx.GetString(lstName[i], m_CulInfo);
                }
                item.IsDisplay = true;
                item.ID = lstName[i];
                lstItems.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds both boxes from lstItems in lstItems order, splitting by IsDisplay.
        /// selectedIndex holds display positions to reselect: each displayed row is selected when
        /// its new index is in the list, so {2, 5} reselects the third and sixth rows. null leaves
        /// nothing selected. EnableButton then matches the buttons to the new selection.
        /// </summary>
        private void RefreshItemForListboxes(ArrayList selectedIndex)
        {
           
            lstHiddenItems.Items.Clear();
            lsDisplayItems.Items.Clear();

         
            for (int i = 0; i < lstItems.Count; i++)
            {
                if (!((Item)lstItems[i]).IsDisplay)
                {
                    lstHiddenItems.Items.Add(new Components.PListBox.ListItem() {Name = ((Item)lstItems[i]).Text,Value = ((Item)lstItems[i]).ID });
                }
                else
                {
                    lsDisplayItems.Items.Add(new Components.PListBox.ListItem() { Name = ((Item)lstItems[i]).Text, Value = ((Item)lstItems[i]).ID });
                    if (selectedIndex != null)
                    {
                        // ArrayList.IndexOf compares with Equals, so the boxed int positions
                        // stored by the move handlers match by value.
                        if (selectedIndex.Count > 0 && selectedIndex.IndexOf(lsDisplayItems.Items.Count - 1) >= 0)
                        {
                            lsDisplayItems.SetSelected(lsDisplayItems.Items.Count - 1, true);
                        }
                    }
                }
            }

            EnableButton();
        }


        /// <summary>
        /// Each selected hidden Item is flagged as displayed and moved to the end of lstItems, so
        /// the moved rows land at the bottom of the display list in their hidden-list order. The
        /// box is rebuilt only after the loop, so SelectedIndices keeps pointing at the rows the
        /// user picked. The 37-row limit is applied only through the enabled state of &gt;.
        /// </summary>
        private void btnMoveToDisplay_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < lstHiddenItems.SelectedIndices.Count; j++)
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).ID == ((Components.PListBox.ListItem)lstHiddenItems.Items[lstHiddenItems.SelectedIndices[j]]).Value)
                    {
                        Item item = (Item)lstItems[i];
                        item.IsDisplay = true;
                        lstItems.RemoveAt(i);
                        lstItems.Add(item);
                        break;
                    }
                }
            }

            RefreshItemForListboxes(null);
        }

        /// <summary>
        /// Same pattern in reverse: the selected display rows become hidden and appear at the end
        /// of the hidden list.
        /// </summary>
        private void btnMoveToHide_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < lsDisplayItems.SelectedIndices.Count; j++)
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (((Item)lstItems[i]).ID == ((Components.PListBox.ListItem)lsDisplayItems.Items[lsDisplayItems.SelectedIndices[j]]).Value)
                    {
                        Item item = (Item)lstItems[i];
                        item.IsDisplay = false;
                        lstItems.RemoveAt(i);
                        lstItems.Add(item);
                        break;
                    }
                }
            }
            RefreshItemForListboxes(null);
        }

        /// <summary>
        /// Only clears IsDisplay without reordering, so the rows join the hidden list in their
        /// current lstItems order.
        /// </summary>
        private void btnHideAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstItems.Count; i++)
            {
                ((Item)lstItems[i]).IsDisplay = false;
            }
            RefreshItemForListboxes(null);
        }

        /// <summary>
        /// Moves every selected display row up one place as a block. Nothing happens when the first
        /// row is selected.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (lsDisplayItems.SelectedIndices.Count > 0)
            {
                if (lsDisplayItems.SelectedIndices.Contains(0))
                {
                    return;
                }
            }

            ControlBase.SuspendDrawing(lsDisplayItems);
            int IndxOfDisPlay = -1;
            int MinInDs = -1;
            ArrayList lstt = new ArrayList();
            // SelectedIndices ascend, so each row is handled after the rows above it. The scan
            // stores in IndxOfDisPlay the lstItems position of the last displayed Item before the
            // match, and the match is reinserted there, just before its displayed predecessor.
            // Example: [H0, A, H1, B, C] with B selected: A sets IndxOfDisPlay to 1, and B is
            // removed from 3 and inserted at 1, giving [H0, B, A, H1, C], displayed as B, A, C.
            for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; ++i)
            {
                if (MinInDs == -1)
                {
                    MinInDs = lsDisplayItems.SelectedIndices[i];
                }
                else if (MinInDs > lsDisplayItems.SelectedIndices[i])
                {
                    MinInDs = lsDisplayItems.SelectedIndices[i];
                }

                for (int j = 0; j < lstItems.Count; j++)
                {
                    if (((Item)lstItems[j]).ID == ((Components.PListBox.ListItem)lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]]).Value)
                    {
                        Item item = (Item)lstItems[j];
                        lstItems.RemoveAt(j);
                        if (IndxOfDisPlay >= 0)
                        {
                            lstItems.Insert(IndxOfDisPlay, item);
                        }
                        else
                        {
                            lstItems.Insert(j - 1, item);
                        }
                        // Each moved row's new display index, its old index minus one, is kept for
                        // reselection.
                        lstt.Add(lsDisplayItems.SelectedIndices[i] - 1);

                        break;
                    }
                    else if (((Item)lstItems[j]).IsDisplay)
                    {
                        IndxOfDisPlay = j;
                    }
                }
            }
            if (lstt.Count > 0)
            {
                int topIndx = lsDisplayItems.TopIndex;
                RefreshItemForListboxes(lstt);
                // The list scrolls up only as far as needed to show the topmost moved row: with
                // TopIndex 5 and row 3 as the highest selected row, TopIndex becomes 2. If that
                // row was already at or below the top, TopIndex stays.
                lsDisplayItems.TopIndex = (MinInDs - 1 < topIndx) ? (MinInDs - 1) : topIndx;

            }
            ControlBase.ResumeDrawing(lsDisplayItems);
        }

        /// <summary>
        /// Mirror of btnMoveUp_Click: moves the selected display rows down one place as a block,
        /// and does nothing when the last row is selected.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (lsDisplayItems.SelectedIndices.Count > 0)
            {
                if (lsDisplayItems.SelectedIndices.Contains(lsDisplayItems.Items.Count - 1))
                {
                    return;
                }
            }

            ControlBase.SuspendDrawing(lsDisplayItems);

            ArrayList lstt = new ArrayList();

            int IndxOfDisPlay = -1;
            int MinInDs = -1;

            // Rows are taken bottom first and lstItems is scanned from its end, so IndxOfDisPlay
            // ends at the nearest displayed Item after the match. Removing the match shifts that
            // Item to IndxOfDisPlay - 1, so inserting at IndxOfDisPlay puts the match right after
            // it. Example: [A, H0, B, H1] with A selected: B sets IndxOfDisPlay to 2, A is
            // removed, and inserting at 2 gives [H0, B, A, H1].
            for (int i = lsDisplayItems.SelectedIndices.Count - 1; i >= 0; i--)
            {
                // In this method MinInDs ends as the largest selected index.
                if (MinInDs == -1)
                {
                    MinInDs = lsDisplayItems.SelectedIndices[i];
                }
                else if (MinInDs < lsDisplayItems.SelectedIndices[i])
                {
                    MinInDs = lsDisplayItems.SelectedIndices[i];
                }
                for (int j = lstItems.Count - 1; j >= 0; j--)
                {
                    if (((Item)lstItems[j]).ID == ((Components.PListBox.ListItem)lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]]).Value)
                    {
                        Item item = (Item)lstItems[j];
                        lstItems.RemoveAt(j);
                        // If the following displayed Item was last in lstItems, IndxOfDisPlay
                        // equals Count after the removal, so the match is appended instead.
                        if (IndxOfDisPlay < lstItems.Count)
                        {
                            lstItems.Insert(IndxOfDisPlay, item);
                        }
                        else
                        {
                            lstItems.Add(item);
                        }
                        lstt.Add(lsDisplayItems.SelectedIndices[i] + 1);
                        break;
                    }
                    else if (((Item)lstItems[j]).IsDisplay)
                    {
                        IndxOfDisPlay = j;
                    }
                }
            }
            if (lstt.Count > 0)
            {
                int topIndx = lsDisplayItems.TopIndex;
                RefreshItemForListboxes(lstt);
               
                // The list scrolls down one row only when the lowest moved row's new index is more
                // than 16 rows past the old top: with TopIndex 0 and row 16 selected, 17 - 0 > 16
                // gives TopIndex 1.
                lsDisplayItems.TopIndex = MinInDs + 1 - topIndx > 16 ?  topIndx + 1 : topIndx;
            }
            ControlBase.ResumeDrawing(lsDisplayItems);

        }

        /// <summary>
        /// Moves the selected display rows to the top while keeping their order. The k-th selected
        /// Item, counting from 0, is reinserted at lstItems position k, ahead of every other Item,
        /// so it becomes display row k, and lstt collects 0, 1, 2 and so on for reselection. Rows
        /// already at the top keep their display order.
        /// </summary>
        private void btnMoveTop_Click(object sender, EventArgs e)
        {
            ArrayList lstt = new ArrayList();
            for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; ++i)
            {
                for (int j = 0; j < lstItems.Count; j++)
                {
                    if (((Item)lstItems[j]).ID == ((Components.PListBox.ListItem)lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]]).Value)
                    {
                        Item item = (Item)lstItems[j];
                        lstItems.RemoveAt(j);
                        lstItems.Insert(lstt.Count, item);
                        lstt.Add(lstt.Count);

                        break;
                    }
                }
            }
            if (lstt.Count > 0)
            {

                RefreshItemForListboxes(lstt);

            }
        }

        /// <summary>
        /// Appends each selected Item to lstItems in ascending order, so these rows become the last
        /// displayed rows in their original order. The reselected indices are Count - (selected -
        /// i): with 10 displayed rows and 3 selected, these are rows 7, 8 and 9.
        /// </summary>
        private void btnMoveBottom_Click(object sender, EventArgs e)
        {
            ArrayList lstt = new ArrayList();
            for (int i = 0; i < lsDisplayItems.SelectedIndices.Count; ++i)
            {
                for (int j = 0; j < lstItems.Count; j++)
                {
                    if (((Item)lstItems[j]).ID == ((Components.PListBox.ListItem)lsDisplayItems.Items[lsDisplayItems.SelectedIndices[i]]).Value)
                    {
                        Item item = (Item)lstItems[j];
                        lstItems.RemoveAt(j);
                        lstItems.Add(item);
                        lstt.Add(lsDisplayItems.Items.Count - (lsDisplayItems.SelectedIndices.Count - i));
                        break;
                    }
                }
            }

            if (lstt.Count > 0)
            {

                RefreshItemForListboxes(lstt);

            }
        }

        /// <summary>
        /// Replaces the current choice with every lstName entry displayed, in lstName order; the
        /// saved setting changes only when SaveSetting runs.
        /// </summary>
        private void btnDefaultItem_Click(object sender, EventArgs e)
        {
            lstItems.Clear();
            InitDefaultListItem();
            RefreshItemForListboxes(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both list boxes allow extended multi-selection, which is why the
        /// handlers loop over SelectedIndices. The four move buttons and both transfer buttons
        /// start disabled, and only Hide All and Default start enabled until EnableButton runs. The
        /// Text values set here are replaced by SetText.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbContent = new CustomGroupBox();
            this.btnDefaultItem = new PCButton();
            this.btnMoveDown = new PCButton();
            this.btnMoveUp = new PCButton();
            this.btnMoveTop = new PCButton();
            this.btnMoveBottom = new PCButton();
            this.lblDisplay = new Label();
            this.lsDisplayItems = new PListBox();
            this.lblHide = new Label();
            this.btnHideAll = new PCButton();
            this.btnMoveToHide = new PCButton();
            this.btnMoveToDisplay = new PCButton();
            this.lstHiddenItems = new PListBox();
            this.gbContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbContent
            // 
            this.gbContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbContent.BorderColor = Color.Black;
            this.gbContent.BorderSize = 1;
            this.gbContent.Controls.Add(this.btnDefaultItem);
            this.gbContent.Controls.Add(this.btnMoveDown);
            this.gbContent.Controls.Add(this.btnMoveUp);
            this.gbContent.Controls.Add(this.btnMoveTop);
            this.gbContent.Controls.Add(this.btnMoveBottom);
            this.gbContent.Controls.Add(this.lblDisplay);
            this.gbContent.Controls.Add(this.lsDisplayItems);
            this.gbContent.Controls.Add(this.lblHide);
            this.gbContent.Controls.Add(this.btnHideAll);
            this.gbContent.Controls.Add(this.btnMoveToHide);
            this.gbContent.Controls.Add(this.btnMoveToDisplay);
            this.gbContent.Controls.Add(this.lstHiddenItems);
            this.gbContent.Location = new Point(0, 3);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new Size(740, 437);
            this.gbContent.TabIndex = 0;
            this.gbContent.TextColor = Color.Black;
            // 
            // btnDefaultItem
            // 
            this.btnDefaultItem.BackColor = Color.Transparent;
            this.btnDefaultItem.Location = new Point(331, 409);
            this.btnDefaultItem.Name = "btnDefaultItem";
            this.btnDefaultItem.ReadOnly = false;
            this.btnDefaultItem.Size = new Size(140, 23);
            this.btnDefaultItem.TabIndex = 11;
            this.btnDefaultItem.Text = "Default";
            this.btnDefaultItem.UseVisualStyleBackColor = true;
            this.btnDefaultItem.Click += new EventHandler(this.btnDefaultItem_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = Color.Transparent;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new Point(410, 351);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.ReadOnly = false;
            this.btnMoveDown.Size = new Size(95, 23);
            this.btnMoveDown.TabIndex = 10;
            this.btnMoveDown.Text = "Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = Color.Transparent;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new Point(303, 351);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.ReadOnly = false;
            this.btnMoveUp.Size = new Size(95, 23);
            this.btnMoveUp.TabIndex = 9;
            this.btnMoveUp.Text = "Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveTop
            // 
            this.btnMoveTop.BackColor = Color.Transparent;
            this.btnMoveTop.Enabled = false;
            this.btnMoveTop.Location = new Point(303, 380);
            this.btnMoveTop.Name = "btnMoveTop";
            this.btnMoveTop.ReadOnly = false;
            this.btnMoveTop.Size = new Size(95, 23);
            this.btnMoveTop.TabIndex = 8;
            this.btnMoveTop.Text = "Top";
            this.btnMoveTop.UseVisualStyleBackColor = true;
            this.btnMoveTop.Click += new EventHandler(this.btnMoveTop_Click);
            // 
            // btnMoveBottom
            // 
            this.btnMoveBottom.BackColor = Color.Transparent;
            this.btnMoveBottom.Enabled = false;
            this.btnMoveBottom.Location = new Point(410, 380);
            this.btnMoveBottom.Name = "btnMoveBottom";
            this.btnMoveBottom.ReadOnly = false;
            this.btnMoveBottom.Size = new Size(95, 23);
            this.btnMoveBottom.TabIndex = 7;
            this.btnMoveBottom.Text = "Bottom";
            this.btnMoveBottom.UseVisualStyleBackColor = true;
            this.btnMoveBottom.Click += new EventHandler(this.btnMoveBottom_Click);
            // 
            // lblDisplay
            // 
            this.lblDisplay.AutoSize = true;
            this.lblDisplay.Location = new Point(300, 5);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new Size(53, 16);
            this.lblDisplay.TabIndex = 6;
            this.lblDisplay.Text = "Display";
            // 
            // lsDisplayItems
            // 
            this.lsDisplayItems.FormattingEnabled = true;
            this.lsDisplayItems.ItemHeight = 16;
            this.lsDisplayItems.Location = new Point(303, 24);
            this.lsDisplayItems.Name = "lsDisplayItems";
            this.lsDisplayItems.SelectionMode = SelectionMode.MultiExtended;
            this.lsDisplayItems.Size = new Size(202, 324);
            this.lsDisplayItems.TabIndex = 5;
            // 
            // lblHide
            // 
            this.lblHide.AutoSize = true;
            this.lblHide.Location = new Point(10, 5);
            this.lblHide.Name = "lblHide";
            this.lblHide.Size = new Size(36, 16);
            this.lblHide.TabIndex = 4;
            this.lblHide.Text = "Hide";
            // 
            // btnHideAll
            // 
            this.btnHideAll.BackColor = Color.Transparent;
            this.btnHideAll.Location = new Point(218, 184);
            this.btnHideAll.Name = "btnHideAll";
            this.btnHideAll.ReadOnly = false;
            this.btnHideAll.Size = new Size(75, 23);
            this.btnHideAll.TabIndex = 3;
            this.btnHideAll.Text = "Hide All";
            this.btnHideAll.UseVisualStyleBackColor = true;
            this.btnHideAll.Click += new EventHandler(this.btnHideAll_Click);
            // 
            // btnMoveToHide
            // 
            this.btnMoveToHide.BackColor = Color.Transparent;
            this.btnMoveToHide.Enabled = false;
            this.btnMoveToHide.Location = new Point(218, 155);
            this.btnMoveToHide.Name = "btnMoveToHide";
            this.btnMoveToHide.ReadOnly = false;
            this.btnMoveToHide.Size = new Size(75, 23);
            this.btnMoveToHide.TabIndex = 2;
            this.btnMoveToHide.Text = "<";
            this.btnMoveToHide.UseVisualStyleBackColor = true;
            this.btnMoveToHide.Click += new EventHandler(this.btnMoveToHide_Click);
            // 
            // btnMoveToDisplay
            // 
            this.btnMoveToDisplay.BackColor = Color.Transparent;
            this.btnMoveToDisplay.Enabled = false;
            this.btnMoveToDisplay.Location = new Point(218, 126);
            this.btnMoveToDisplay.Name = "btnMoveToDisplay";
            this.btnMoveToDisplay.ReadOnly = false;
            this.btnMoveToDisplay.Size = new Size(75, 23);
            this.btnMoveToDisplay.TabIndex = 1;
            this.btnMoveToDisplay.Text = ">";
            this.btnMoveToDisplay.UseVisualStyleBackColor = true;
            this.btnMoveToDisplay.Click += new EventHandler(this.btnMoveToDisplay_Click);
            // 
            // lstHiddenItems
            // 
            this.lstHiddenItems.FormattingEnabled = true;
            this.lstHiddenItems.ItemHeight = 16;
            this.lstHiddenItems.Location = new Point(10, 24);
            this.lstHiddenItems.Name = "lstHiddenItems";
            this.lstHiddenItems.SelectionMode = SelectionMode.MultiExtended;
            this.lstHiddenItems.Size = new Size(202, 324);
            this.lstHiddenItems.TabIndex = 0;
            // 
            // ChartContextMenuDisplaySetting
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.gbContent);
            this.Name = "ChartContextMenuDisplaySetting";
            this.Size = new Size(745, 443);
            this.gbContent.ResumeLayout(false);
            this.gbContent.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
