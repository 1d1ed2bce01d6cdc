/*
 * A WinForms settings panel that picks which margin-status items are shown and in what order,
 * seven colours for how values are drawn, and where the period start time falls. All item state
 * lives in lstItems, a single ordered list of Item objects. RefreshItemForListboxes rebuilds the
 * hidden and displayed list boxes from it, and every button or double-click edits lstItems first
 * and then calls that refresh. ApplyLanguage must run before the panel is usable: it sets the
 * culture, adjusts default colours, and loads the MarginStatusSetting singleton (or defaults)
 * through SetText and LoadData. SaveSetting writes colours, displayed item IDs and the start-time
 * choice back to that singleton.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using MarginSetting = Penguin.AppCode.Data.Setting.MarginStatusSetting;
using AppTheme = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.ZALNETIX
{
    /// <summary>
    /// The hidden-list mouse handlers and the hidden-list double-click cap the displayed list at
    /// six entries, the same count InitDefaultListItem shows by default.
    /// </summary>
    public class MarginStatusSetting : ControlBase
    {
        /// <summary>
        /// Culture passed to the last ApplyLanguage and used for every resource lookup; it is null
        /// until ApplyLanguage runs.
        /// </summary>
        private CultureInfo m_CulInfo;

        /// <summary>
        /// Master list of Item objects, both hidden and displayed. The order of the displayed items
        /// in it is the order of the display list box and the order saved to LstMarginSetting.
        /// Hidden items keep their own order here too.
        /// </summary>
        private ArrayList lstItems;

        /// <summary>
        /// Colour grid created in the constructor, not by the designer. Its row order matches
        /// colorDefault and the indices read by SaveSetting.
        /// </summary>
        private Chart.HRSFX072000.GridviewColorPicker grdColorSetting;

        private IContainer components;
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
        private PCButton btnDefaultColor;
        private PListBox lstHiddenItems;
        private PListBox lsDisplayItems;
        private Panel pnStartTime;
        private RadioButton rdBeginingSummerTime;
        private RadioButton rdBeginingOfDay;
        private Label lblStartTimeOfDay;
        private Label lblStartTimeTitle;

        /// <summary>
        /// Resource keys in HRSFX002000 and also the IDs persisted in LstMarginSetting: the names of
        /// Common.MarginSetting, which the display bar shows. Their order is the hidden-list order
        /// and the default display order.
        /// </summary>
        string[] lstName = new string[] {
            "marginsetting_CashAmount",
            "marginsetting_ReceivedMargin",
            "marginsetting_OrderCapacity",
            "marginsetting_PaymentPossibleAmount",
            "marginsetting_PaymentScheduledAmount",
            "marginsetting_MarginMaintenanceRatio",
            "marginsetting_OrderRequiredMargin",
            "marginsetting_OnOrderRequirdMargin",
            "marginsetting_TotalProfitLoss",
            "marginsetting_PositionProfitLoss",
            "marginsetting_OpenSwapProfitLoss",
            "marginsetting_AlarmBaseAmount",
            "marginsetting_LossCutBaseAmount",
            "marginsetting_NowLeverage",
            "marginsetting_TotalProfitLoss_NotIncludeLock",
            "marginsetting_PeriodSummary_TotalNewLot",
            "marginsetting_PeriodSummary_TotalCloseLot",
            "marginsetting_PeriodSummary_TotalPipProfitLoss",
            "marginsetting_PeriodSummary_TotalSwapProfitloss",
            "marginsetting_PeriodSummary_TodayTotalProfitLoss",
            "marginsetting_PeriodSummary_TotalCloseProfitLoss"
        };

        /// <summary>
        /// Defaults in grid-row order: basic, negative, zero, positive, less-than, more-than, then
        /// less-than background. SetTheme overwrites only indices 1 to 3, and a value written by an
        /// earlier call stays until a later call overwrites it.
        /// </summary>
        private Color[] colorDefault = new Color[] { Color.Black, Color.Red, Color.Black, Color.Black, Color.Black, Color.Black, Color.Yellow };
        /// <summary>
        /// Least number of grid colours SaveSetting needs before it writes anything; a seventh
        /// colour, the background, is saved only when present.
        /// </summary>
        private const int NumberOfColorSetting = 6;

        #region --> CONTROLS

        /// <summary>
        /// Both list boxes use owner-drawn variable-height rows that share one draw handler and one
        /// measure handler. Only the hidden list also gets a MouseUp handler.
        /// </summary>
        public MarginStatusSetting()
        {
            InitializeComponent();
            lstItems = new ArrayList();
            lstHiddenItems.DrawMode = DrawMode.OwnerDrawVariable;
            lstHiddenItems.DrawItem += new DrawItemEventHandler(lstItems_DrawItem);
            lstHiddenItems.MeasureItem += new MeasureItemEventHandler(lstItems_MeasureItem);
            lstHiddenItems.MouseDown += new MouseEventHandler(lstHiddenItems_MouseDown);
            lstHiddenItems.MouseDoubleClick += new MouseEventHandler(lstHiddenItems_MouseDoubleClick);
            lstHiddenItems.MouseUp += new MouseEventHandler(lstHiddenItems_MouseUp);

            lsDisplayItems.DrawMode = DrawMode.OwnerDrawVariable;
            lsDisplayItems.DrawItem += new DrawItemEventHandler(lstItems_DrawItem);
            lsDisplayItems.MeasureItem += new MeasureItemEventHandler(lstItems_MeasureItem);
            lsDisplayItems.MouseDown += new MouseEventHandler(lsDisplayItems_MouseDown);
            lsDisplayItems.MouseDoubleClick += new MouseEventHandler(lsDisplayItems_MouseDoubleClick);

            // The grid must be placed and sized before the following lines, because the start-time
            // panel and the default-colour button are positioned from its Bottom, Left and Right.
            grdColorSetting = new Chart.HRSFX072000.GridviewColorPicker();
            this.gbContent.Controls.Add(this.grdColorSetting);
            this.grdColorSetting.Location = new System.Drawing.Point(400, 39);
            this.grdColorSetting.Size = new System.Drawing.Size(232 + 20, 188);
            // Worked layout: the grid spans y 39 to 227, so the panel top becomes 232 and the
            // button top is the panel bottom plus 5. The designer locations of both controls are
            // replaced here.
            pnStartTime.Top = grdColorSetting.Bottom + 5;
            btnDefaultColor.Left = this.grdColorSetting.Right - btnDefaultColor.Width;
            pnStartTime.Left = this.grdColorSetting.Left;
            btnDefaultColor.Top = pnStartTime.Bottom + 5;
            // The summer-time radio gets one of two key strings, chosen by the theme's
            // HasEffectiveTime. SetText does not assign this radio's text.
            if (AppTheme.GetTheme().HasEffectiveTime)
            {
                rdBeginingSummerTime.Text = "mngr_sts_DSTPeriod";
            }
            else
            {
                rdBeginingSummerTime.Text = "mngr_sts_DSTPeriod1";
            }

        }
        #endregion

        #region -->REGION EVENT
        /// <summary>
        /// Recomputes the move-to-display button after the click settles, with the same rule as
        /// lstHiddenItems_MouseDown.
        /// </summary>
        private void lstHiddenItems_MouseUp(object sender, MouseEventArgs e)
        {
            // Enabled only when something is selected and the selection still fits within six
            // displayed rows. With 4 displayed, selecting 2 gives 6 and enables it; selecting 3
            // gives 7 and disables it.
            if (lstHiddenItems.SelectedIndices.Count == 0 || lstHiddenItems.SelectedIndices.Count + lsDisplayItems.Items.Count > 6)
            {
                btnMoveToDisplay.Enabled = false;
            }
            else
            {
                btnMoveToDisplay.Enabled = true;
            }
        }
        /// <summary>
        /// Double-clicking a displayed row hides that item. IndexFromPoint returns -1 when the
        /// click lands below the last row, and that case is ignored.
        /// </summary>
        private void lsDisplayItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int nSelectedIndex = lsDisplayItems.IndexFromPoint(e.Location);
            if (nSelectedIndex != -1 && nSelectedIndex < lsDisplayItems.Items.Count)
            {
                for (int i = 0; i < this.lstItems.Count; i++)
                {
                    // List-box rows hold only text, so the item is found by comparing Text. If two
                    // items share a text, the first in lstItems wins.
                    if (((Item)this.lstItems[i]).Text == lsDisplayItems.Items[nSelectedIndex].ToString())
                    {
                        Item item = (Item)this.lstItems[i];

                        item.IsDisplay = false;
                        // Removing the item and appending it puts it last in lstItems, so it shows
                        // at the bottom of the hidden list after the refresh.
                        this.lstItems.RemoveAt(i);

                        this.lstItems.Add(item);
                        break;
                    }
                }
                RefreshItemForListboxes(null);
            }
        }

        /// <summary>
        /// Double-click counterpart for the hidden list. The item moves only while fewer than six
        /// rows are displayed, so five displayed becomes six and then further double-clicks do
        /// nothing.
        /// </summary>
        private void lstHiddenItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int nSelectedIndex = lstHiddenItems.IndexFromPoint(e.Location);
            if (nSelectedIndex != -1 && nSelectedIndex < lstHiddenItems.Items.Count && lsDisplayItems.Items.Count < 6)
            {
                for (int i = 0; i < this.lstItems.Count; i++)
                {
                    if (((Item)this.lstItems[i]).Text == lstHiddenItems.Items[nSelectedIndex].ToString())
                    {
                        Item item = (Item)this.lstItems[i];

                        item.IsDisplay = true;

                        this.lstItems.RemoveAt(i);
                        // Appending makes the item the last displayed row, because the display
                        // list follows lstItems order.
                        this.lstItems.Add(item);
                        break;
                    }
                }
                RefreshItemForListboxes(null);
            }
        }

        /// <summary>
        /// Turns the reorder and move-to-hide buttons on or off according to whether any displayed
        /// row is selected.
        /// </summary>
        private void lsDisplayItems_MouseDown(object sender, MouseEventArgs e)
        {

            if (lsDisplayItems.SelectedIndices.Count > 0)
            {
                this.btnMoveBottom.Enabled = true;
                this.btnMoveTop.Enabled = true;
                this.btnMoveUp.Enabled = true;
                this.btnMoveDown.Enabled = true;
                this.btnMoveToHide.Enabled = true;
            }
            else
            {
                this.btnMoveBottom.Enabled = false;
                this.btnMoveTop.Enabled = false;
                this.btnMoveUp.Enabled = false;
                this.btnMoveDown.Enabled = false;
                this.btnMoveToHide.Enabled = false;
            }
        }

        /// <summary>
        /// Called at the end of every RefreshItemForListboxes to recompute button states from the
        /// rebuilt list boxes. Hide-all is enabled whenever at least one row is displayed.
        /// </summary>
        private void EnableButton()
        {
            if (lsDisplayItems.SelectedIndices.Count > 0)
            {
                this.btnMoveBottom.Enabled = true;
                this.btnMoveTop.Enabled = true;
                this.btnMoveUp.Enabled = true;
                this.btnMoveDown.Enabled = true;
                this.btnMoveToHide.Enabled = true;
            }
            else
            {
                this.btnMoveBottom.Enabled = false;
                this.btnMoveTop.Enabled = false;
                this.btnMoveUp.Enabled = false;
                this.btnMoveDown.Enabled = false;
                this.btnMoveToHide.Enabled = false;
            }
            if (lsDisplayItems.Items.Count <= 5 && lsDisplayItems.SelectedIndices.Count > 0)
            {
                this.btnMoveToDisplay.Enabled = true;
            }
            else
            {
                this.btnMoveToDisplay.Enabled = false;
            }
            if (lsDisplayItems.Items.Count > 0)
            {
                this.btnHideAll.Enabled = true;
            }
            else
            {
                this.btnHideAll.Enabled = false;
            }
        }
        /// <summary>
        /// Same six-row rule as lstHiddenItems_MouseUp, applied on press.
        /// </summary>
        private void lstHiddenItems_MouseDown(object sender, MouseEventArgs e)
        {
            if (lstHiddenItems.SelectedIndices.Count == 0 || lstHiddenItems.SelectedIndices.Count + lsDisplayItems.Items.Count > 6)
            {
                btnMoveToDisplay.Enabled = false;
            }
            else
            {
                btnMoveToDisplay.Enabled = true;
            }
        }
        /// <summary>
        /// Every row has a fixed 20-pixel height. The text is drawn 5 pixels below the row top,
        /// which roughly centres a normal font.
        /// </summary>
        private void lstItems_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }
        /// <summary>
        /// Shared painter for both list boxes. It fills the row with the theme's pressed-heading
        /// colour when selected and white otherwise, then draws the row text in black with the
        /// theme font.
        /// </summary>
        private void lstItems_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Windows can send a draw request with index -1, for example for an empty list box.
            // Reading Items[-1] would throw.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(new SolidBrush(AppTheme.GetTheme().ListBoxColumnHeadingPressedColor), e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(),
                AppTheme.GetTheme().ControlFont, new SolidBrush(Color.Black),
                new PointF(e.Bounds.X, e.Bounds.Y + 5));
        }

        #endregion

        #region Override functions

        /// <summary>
        /// Order matters. The culture is stored before SetText because SetText and LoadData read
        /// m_CulInfo. SetTheme runs before LoadData so that InitDefaultColor sees theme-adjusted
        /// defaults. The final refresh fills the list boxes from the lstItems that LoadData just
        /// rebuilt.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            this.m_CulInfo = info;
            SetTheme();
            SetText();
            grdColorSetting.ApplyLanguage(info);
            RefreshItemForListboxes(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region -->PUBLIC FUNCTION
        /// <summary>
        /// Only the width of the group box follows the new size, 10 pixels narrower than the
        /// control; its height is left unchanged.
        /// </summary>
        public void SetSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            this.gbContent.Width = this.Width - 10;
        }

        /// <summary>
        /// Copies the current UI state into the MarginStatusSetting singleton. This only sets its
        /// properties; nothing here persists them further.
        /// </summary>
        public void SaveSetting()
        {
            ArrayList lstColors = this.grdColorSetting.GetListColor();
            // If the grid returns fewer than six colours, every stored colour is left unchanged,
            // while the items and the start-time choice are still saved.
            if (lstColors != null && lstColors.Count >= NumberOfColorSetting)
            {
                // Each colour is stored as decimal "R,G,B" without alpha, for example Color.Red
                // becomes "255,0,0". LoadData parses this format back with Color.FromArgb.
                MarginSetting.Instance().BasicColorSetting = ((Color)lstColors[0]).R.ToString() + "," + ((Color)lstColors[0]).G.ToString() + "," + ((Color)lstColors[0]).B.ToString();
                MarginSetting.Instance().NegativeColorSetting = ((Color)lstColors[1]).R.ToString() + "," + ((Color)lstColors[1]).G.ToString() + "," + ((Color)lstColors[1]).B.ToString();
                MarginSetting.Instance().ZeroColorSetting = ((Color)lstColors[2]).R.ToString() + "," + ((Color)lstColors[2]).G.ToString() + "," + ((Color)lstColors[2]).B.ToString();
                MarginSetting.Instance().PlusColorSetting = ((Color)lstColors[3]).R.ToString() + "," + ((Color)lstColors[3]).G.ToString() + "," + ((Color)lstColors[3]).B.ToString();
                MarginSetting.Instance().LessThan200ColorSetting = ((Color)lstColors[4]).R.ToString() + "," + ((Color)lstColors[4]).G.ToString() + "," + ((Color)lstColors[4]).B.ToString();
                MarginSetting.Instance().MoreThan200ColorSetting = ((Color)lstColors[5]).R.ToString() + "," + ((Color)lstColors[5]).G.ToString() + "," + ((Color)lstColors[5]).B.ToString();
                // The seventh colour is the less-than background and is written only when the grid
                // supplies it.
                if (lstColors.Count >= NumberOfColorSetting + 1)
                {
                    MarginSetting.Instance().LessThan200BackColorSetting = ((Color)lstColors[6]).R.ToString() + "," + ((Color)lstColors[6]).G.ToString() + "," + ((Color)lstColors[6]).B.ToString();
                }
            }
            // Both branches clear the saved list. Displayed IDs are then added in lstItems order,
            // which is the on-screen display order, so an empty display list saves an empty list.
            if (lsDisplayItems.Items.Count > 0)
            {
                MarginSetting.Instance().LstMarginSetting.Clear();
                for (int i = 0; i < this.lstItems.Count; i++)
                {
                    if (((Item)this.lstItems[i]).IsDisplay)
                    {
                        MarginSetting.Instance().LstMarginSetting.Add(((Item)this.lstItems[i]).ID);
                    }
                }
            }
            else
            {
                MarginSetting.Instance().LstMarginSetting.Clear();
            }
            // Only the summer-time radio is read, so a false value means the beginning-of-day
            // option.
            MarginSetting.Instance().IsStartFromSummerTime = this.rdBeginingSummerTime.Checked;
        }
        #endregion

        #region -->PRIVATE FUNCTION

        /// <summary>
        /// Applies localized captions from two resource sets, then reloads the data with LoadData.
        /// As a result every language change also rebuilds lstItems from the saved setting.
        /// </summary>
        private void SetText()
        {
            ResourceManager resourceSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.HRSFX011000));
            this.gbContent.Text = resourceSetting.GetString("mngr_sts_setting", m_CulInfo);
            btnHideAll.Text = resource.GetString("str_margin_sts_setHide", m_CulInfo);
            btnMoveUp.Text = resource.GetString("str_margin_sts_moveUp", m_CulInfo);
            btnMoveDown.Text = resource.GetString("str_margin_sts_moveDown", m_CulInfo);
            btnMoveTop.Text = resource.GetString("str_margin_sts_moveTop", m_CulInfo);
            btnMoveBottom.Text = resource.GetString("str_margin_sts_moveBottom", m_CulInfo);
            btnMoveToDisplay.Text = resource.GetString("str_margin_sts_moveTo", m_CulInfo);
            btnMoveToHide.Text = resource.GetString("str_margin_sts_moveTo1", m_CulInfo);
            btnDefaultColor.Text = resource.GetString("Default", m_CulInfo);
            btnDefaultItem.Text = resource.GetString("Default", m_CulInfo);
            this.lblHide.Text = resource.GetString("str_margin_sts_hide", m_CulInfo);
            this.lblDisplay.Text = resource.GetString("str_margin_sts_display", m_CulInfo);
            lblStartTimeTitle.Text = resourceSetting.GetString("mngr_start_time", m_CulInfo);
            lblStartTimeOfDay.Text = resourceSetting.GetString("mngr_sts_day", m_CulInfo);
            // LoadData must come after m_CulInfo is set, because it builds item texts and grid
            // rows through resource lookups with that culture.
            LoadData();
        }

        /// <summary>
        /// Set theme
        /// </summary>
        private void SetTheme()
        {
            // Only the negative, zero and positive defaults follow the colour scheme. With
            // ProgramVariant.Current 1, zero and positive change only when Theme is 1. Any other
            // ProgramVariant.Current keeps the built-in defaults.
            ColorModel colorModel = DefaultColorModels.ForTheme(Workspace.Parent.Theme);
            if (ProgramVariant.Current == 1)
            {
                colorDefault[1] = colorModel.LSMinusValueTextColor;
                if (Workspace.Parent.Theme == 1)
                {
                    colorDefault[2] = colorModel.LSZeroValueTextColor;
                    colorDefault[3] = colorModel.LSPlusValueTextColor;
                }
            }
            else if (ProgramVariant.Current == ProgramVariant.Numbers.Second)
            {
                colorDefault[1] = colorModel.LSMinusValueTextColor;
                colorDefault[2] = colorModel.LSZeroValueTextColor;
                colorDefault[3] = colorModel.LSPlusValueTextColor;
            }
            else if (ProgramVariant.Current == ProgramVariant.Numbers.Third)
            {
                colorDefault[1] = colorModel.LSMinusValueTextColor;
            }

            // The rest of the method applies theme colours and fonts to the labels, radios, group
            // box and buttons. It does not touch the list boxes, which paint themselves in
            // lstItems_DrawItem.
            this.BackColor = AppTheme.GetTheme().ControlBackgroundColor;
            this.gbContent.BorderColor = AppTheme.GetTheme().ControlBorderColor;
            this.gbContent.TextColor = AppTheme.GetTheme().ControlTextColor;
            this.lblHide.ForeColor = AppTheme.GetTheme().ControlTextColor;
            this.lblDisplay.ForeColor = AppTheme.GetTheme().ControlTextColor;
            this.lblStartTimeOfDay.ForeColor = AppTheme.GetTheme().ControlTextColor;
            this.lblStartTimeTitle.ForeColor = AppTheme.GetTheme().ControlTextColor;
            this.rdBeginingOfDay.ForeColor = AppTheme.GetTheme().ControlTextColor;
            this.rdBeginingSummerTime.ForeColor = AppTheme.GetTheme().ControlTextColor;
            btnHideAll.Font = AppTheme.GetTheme().ControlFont;
            btnMoveUp.Font = AppTheme.GetTheme().ControlFont;
            btnMoveDown.Font = AppTheme.GetTheme().ControlFont;
            btnMoveTop.Font = AppTheme.GetTheme().ControlFont;
            btnMoveBottom.Font = AppTheme.GetTheme().ControlFont;
            btnMoveToDisplay.Font = AppTheme.GetTheme().ControlFont;
            btnMoveToHide.Font = AppTheme.GetTheme().ControlFont;
            btnDefaultColor.Font = AppTheme.GetTheme().ControlFont;
            btnDefaultItem.Font = AppTheme.GetTheme().ControlFont;
            this.lblStartTimeOfDay.Font = AppTheme.GetTheme().ControlFont;
            this.lblStartTimeTitle.Font = AppTheme.GetTheme().ControlFont;
            this.rdBeginingOfDay.Font = AppTheme.GetTheme().ControlFont;
            this.rdBeginingSummerTime.Font = AppTheme.GetTheme().ControlFont;
        }

        /// <summary>
        /// Load data
        /// </summary>
        private void LoadData()
        {
            ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            ResourceManager resourceSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            // This runs on every ApplyLanguage: the items are rebuilt, and the colour rows are added
            // only while the grid has none.
            this.lstItems.Clear();
            // A null BasicColorSetting is treated as "never saved", and then items, colours and
            // start time all take their defaults. Otherwise all seven colour strings are expected
            // to be present and in "R,G,B" form.
            if (MarginSetting.Instance().BasicColorSetting != null)
            {
                if (this.grdColorSetting != null && this.grdColorSetting.NumberOfColumn == 0)
                {
                    // Example: "0,128,255" splits into three parts and becomes Color.FromArgb(0,
                    // 128, 255).
                    string[] basicColor = MarginSetting.Instance().BasicColorSetting.Split(",".ToCharArray());
                    Color basicColorSetting = Color.FromArgb(int.Parse(basicColor[0]), int.Parse(basicColor[1]), int.Parse(basicColor[2]));

                    string[] negativeColor = MarginSetting.Instance().NegativeColorSetting.Split(",".ToCharArray());
                    Color negativeColorSetting = Color.FromArgb(int.Parse(negativeColor[0]), int.Parse(negativeColor[1]), int.Parse(negativeColor[2]));

                    string[] zeroColor = MarginSetting.Instance().ZeroColorSetting.Split(",".ToCharArray());
                    Color zeroColorSetting = Color.FromArgb(int.Parse(zeroColor[0]), int.Parse(zeroColor[1]), int.Parse(zeroColor[2]));

                    string[] plusColor = MarginSetting.Instance().PlusColorSetting.Split(",".ToCharArray());
                    Color plusColorSetting = Color.FromArgb(int.Parse(plusColor[0]), int.Parse(plusColor[1]), int.Parse(plusColor[2]));

                    string[] lessThanColor = MarginSetting.Instance().LessThan200ColorSetting.Split(",".ToCharArray());
                    Color lessThanColorSetting = Color.FromArgb(int.Parse(lessThanColor[0]), int.Parse(lessThanColor[1]), int.Parse(lessThanColor[2]));

                    string[] moreThanColor = MarginSetting.Instance().MoreThan200ColorSetting.Split(",".ToCharArray());
                    Color moreThanColorSetting = Color.FromArgb(int.Parse(moreThanColor[0]), int.Parse(moreThanColor[1]), int.Parse(moreThanColor[2]));

                    string[] lessThanBackColor = MarginSetting.Instance().LessThan200BackColorSetting.Split(",".ToCharArray());
                    Color lessThanBackColorSetting = Color.FromArgb(int.Parse(lessThanBackColor[0]), int.Parse(lessThanBackColor[1]), int.Parse(lessThanBackColor[2]));

                    // One header and seven rows, in the same order as colorDefault and as the
                    // indices SaveSetting reads.
                    this.grdColorSetting.SetHeader(resourceSetting.GetString("mngr_sts_item1", this.m_CulInfo), resourceSetting.GetString("mngr_sts_color", this.m_CulInfo));
                    this.grdColorSetting.AddRows(resourceSetting.GetString("common", this.m_CulInfo), basicColorSetting);
                    this.grdColorSetting.AddRows(resourceSetting.GetString("mngr_sts_negativeValue", this.m_CulInfo), negativeColorSetting);
                    this.grdColorSetting.AddRows(resourceSetting.GetString("mngr_sts_zeroValue", this.m_CulInfo), zeroColorSetting);
                    this.grdColorSetting.AddRows(resourceSetting.GetString("mngr_sts_positiveValue", this.m_CulInfo), plusColorSetting);
                    this.grdColorSetting.AddRows(resourceSetting.GetString("mngr_sts_lessThan", this.m_CulInfo), lessThanColorSetting);
                    this.grdColorSetting.AddRows(resourceSetting.GetString("mngr_sts_moreThan", this.m_CulInfo), moreThanColorSetting);
                    this.grdColorSetting.AddRows(resourceSetting.GetString("txt_sts_back", this.m_CulInfo), lessThanBackColorSetting);
                }
                // Hidden items are added first, in lstName order, for every name not in the saved
                // list.
                for (int i = 0; i < lstName.Length; i++)
                {
                    if (!MarginSetting.Instance().LstMarginSetting.Contains(lstName[i]))
                    {
                        MarginStatusSetting.Item item = new MarginStatusSetting.Item();
                        item.Text = resource.GetString(lstName[i], this.m_CulInfo);
                        item.IsDisplay = false;
                        item.ID = lstName[i];
                        this.lstItems.Add(item);
                    }
                }
                // Saved IDs are added after the hidden ones, in saved order, so the display list
                // reproduces the saved display order. An ID's text comes from the HRSFX002000
                // resources.
                for (int j = 0; j < MarginSetting.Instance().LstMarginSetting.Count; j++)
                {
                    MarginStatusSetting.Item item = new MarginStatusSetting.Item();
                    item.Text = resource.GetString(MarginSetting.Instance().LstMarginSetting[j].ToString(), this.m_CulInfo);
                    item.IsDisplay = true;
                    item.ID = MarginSetting.Instance().LstMarginSetting[j].ToString();
                    this.lstItems.Add(item);
                }
                // Only the summer-time radio is set from the setting; the beginning-of-day radio
                // keeps whatever state it already had.
                this.rdBeginingSummerTime.Checked = MarginSetting.Instance().IsStartFromSummerTime;
            }
            else
            {
                // Defaults for items, colours and start time are applied together only when no
                // colour setting exists.
                InitDefaultListItem();
                InitDefaultColor();
                InitDefaultStartPeriodTime();
            }
        }

        /// <summary>
        /// Appends a full default item list to lstItems without clearing it first, so callers clear
        /// lstItems beforehand, as LoadData and btnDefaultItem_Click do.
        /// </summary>
        private void InitDefaultListItem()
        {
            ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            for (int i = 0; i < this.lstName.Length; i++)
            {
                // The first six names of lstName are the default displayed rows, which also equals
                // the six-row display limit; the remaining names start hidden.
                if (lstName[i] == "marginsetting_CashAmount" || lstName[i] == "marginsetting_ReceivedMargin" || lstName[i] == "marginsetting_OrderCapacity" || lstName[i] == "marginsetting_PaymentPossibleAmount" || lstName[i] == "marginsetting_PaymentScheduledAmount" || lstName[i] == "marginsetting_MarginMaintenanceRatio")
                {
                    MarginStatusSetting.Item item = new MarginStatusSetting.Item();
                    item.Text = resource.GetString(lstName[i], this.m_CulInfo);
                    item.IsDisplay = true;
                    item.ID = lstName[i];
                    this.lstItems.Add(item);
                }
                else
                {
                    MarginStatusSetting.Item item = new MarginStatusSetting.Item();
                    item.Text = resource.GetString(lstName[i], this.m_CulInfo);
                    item.IsDisplay = false;
                    item.ID = lstName[i];
                    this.lstItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Adds the header and seven default rows only when the grid has no columns yet. After the
        /// first fill, resetting colours goes through InitColors in btnDefaultColor_Click.
        /// </summary>
        private void InitDefaultColor()
        {
            ResourceManager resourceSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            if (this.grdColorSetting != null && this.grdColorSetting.NumberOfColumn == 0)
            {
                this.grdColorSetting.SetHeader(resourceSetting.GetString("mngr_sts_item1", this.m_CulInfo), resourceSetting.GetString("mngr_sts_color", this.m_CulInfo));
                this.grdColorSetting.AddRows(resourceSetting.GetString("common", this.m_CulInfo), colorDefault[0]);
                this.grdColorSetting.AddRows(resourceSetting.GetString("mngr_sts_negativeValue", this.m_CulInfo), colorDefault[1]);
                this.grdColorSetting.AddRows(resourceSetting.GetString("mngr_sts_zeroValue", this.m_CulInfo), colorDefault[2]);
                this.grdColorSetting.AddRows(resourceSetting.GetString("mngr_sts_positiveValue", this.m_CulInfo), colorDefault[3]);
                this.grdColorSetting.AddRows(resourceSetting.GetString("mngr_sts_lessThan", this.m_CulInfo), colorDefault[4]);
                this.grdColorSetting.AddRows(resourceSetting.GetString("mngr_sts_moreThan", this.m_CulInfo), colorDefault[5]);
                this.grdColorSetting.AddRows(resourceSetting.GetString("txt_sts_back", this.m_CulInfo), colorDefault[6]);
            }
        }

        /// <summary>
        /// Sets beginning of day as the default; inside the shared panel this unchecks the
        /// summer-time radio.
        /// </summary>
        private void InitDefaultStartPeriodTime()
        {
            this.rdBeginingOfDay.Checked = true;
        }

        /// <summary>
        /// Rebuilds both list boxes from lstItems and optionally reselects display rows.
        /// selectedIndex holds display-list positions; for example {0, 2} reselects the first and
        /// third displayed items once they are added.
        /// </summary>
        private void RefreshItemForListboxes(ArrayList selectedIndex)
        {
            lstHiddenItems.Items.Clear();
            lsDisplayItems.Items.Clear();

            for (int i = 0; i < this.lstItems.Count; i++)
            {
                if (!((Item)this.lstItems[i]).IsDisplay)
                {
                    lstHiddenItems.Items.Add(((Item)this.lstItems[i]).Text);
                }
                else
                {
                    lsDisplayItems.Items.Add(((Item)this.lstItems[i]).Text);
                    // Items.Count - 1 is the display position of the item just added, so selection
                    // is restored as each row is appended.
                    if (selectedIndex != null && selectedIndex.Count > 0 && selectedIndex.IndexOf(lsDisplayItems.Items.Count - 1) >= 0)
                    {
                        lsDisplayItems.SetSelected(lsDisplayItems.Items.Count - 1, true);
                    }
                }
            }
            // Buttons are re-evaluated only after the list boxes are fully rebuilt.
            EnableButton();
        }
        #endregion

        #region -->EVENTS
        /// <summary>
        /// Moves every selected hidden item to the display list. The list boxes are not refreshed
        /// until the loop ends, so SelectedIndices stays valid while lstItems is edited. The
        /// six-row limit is applied only through this button's Enabled state.
        /// </summary>
        private void btnMoveToDisplay_Click(object sender, EventArgs e)
        {

            for (int j = 0; j < lstHiddenItems.SelectedIndices.Count; j++)
            {
                for (int i = 0; i < this.lstItems.Count; i++)
                {
                    if (((Item)this.lstItems[i]).Text == lstHiddenItems.Items[lstHiddenItems.SelectedIndices[j]].ToString())
                    {
                        Item item = (Item)this.lstItems[i];

                        item.IsDisplay = true;

                        this.lstItems.RemoveAt(i);
                        // Appending in selection order makes the moved items the last displayed
                        // rows, keeping their hidden-list order.
                        this.lstItems.Add(item);
                        break;
                    }
                }
            }
            RefreshItemForListboxes(null);
        }

        /// <summary>
        /// Mirror of btnMoveToDisplay_Click: each selected displayed item is marked hidden and
        /// appended, so it lands at the bottom of the hidden list.
        /// </summary>
        private void btnMoveToHide_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < lsDisplayItems.SelectedIndices.Count; j++)
            {

                for (int i = 0; i < this.lstItems.Count; i++)
                {
                    if (((Item)this.lstItems[i]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[j]].ToString())
                    {
                        Item item = (Item)this.lstItems[i];

                        item.IsDisplay = false;
                        this.lstItems.RemoveAt(i);

                        this.lstItems.Add(item);
                        break;
                    }
                }
            }
            RefreshItemForListboxes(null);
        }

        /// <summary>
        /// Clears every IsDisplay flag without reordering lstItems, so the hidden list then follows
        /// lstItems order.
        /// </summary>
        private void btnHideAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.lstItems.Count; i++)
            {
                ((Item)this.lstItems[i]).IsDisplay = false;
            }
            RefreshItemForListboxes(null);
        }

        /// <summary>
        /// Moves each selected displayed row up one place. If row 0 is selected, nothing moves, so
        /// a block of rows always shifts together.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (lsDisplayItems.SelectedIndices.Count > 0 && lsDisplayItems.SelectedIndices.Contains(0))
            {
                return;
            }
            // before holds the lstItems index of the last displayed item seen before the match. It
            // carries over between selections and is reassigned as each scan passes displayed
            // items.
            int before = -1;
            ArrayList indexList = new ArrayList();

            for (int j = 0; j < lsDisplayItems.SelectedIndices.Count; j++)
            {
                for (int i = 0; i < this.lstItems.Count; i++)
                {
                    if (((Item)this.lstItems[i]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[j]].ToString())
                    {
                        Item item = (Item)this.lstItems[i];

                        this.lstItems.RemoveAt(i);
                        if (before >= 0)
                        {
                            // Trace: lstItems [H0, D0, H1, D1], move D1 up. The scan sets before
                            // to 1 at D0, removes D1 at 3 and inserts it at 1, giving [H0, D1, D0,
                            // H1]. D1 jumps past the hidden H1 and swaps with D0.
                            this.lstItems.Insert(before, item);
                        }
                        else
                        {
                            this.lstItems.Insert(i - 1, item);
                        }
                        // The list box is not refreshed during the loop, so each selected position
                        // minus one is its new display position, and those positions are
                        // reselected afterwards.
                        indexList.Add(lsDisplayItems.SelectedIndices[j] - 1);
                        break;
                    }
                    else
                    {
                        if (((Item)this.lstItems[i]).IsDisplay)
                        {
                            before = i;
                        }
                    }
                }
            }
            if (indexList.Count > 0)
            {
                RefreshItemForListboxes(indexList);
            }
        }

        /// <summary>
        /// Moves each selected displayed row down one place. If the last row is selected, nothing
        /// moves. Selections and lstItems are both walked from the end.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (lsDisplayItems.SelectedIndices.Count > 0 && lsDisplayItems.SelectedIndices.Contains(lsDisplayItems.Items.Count - 1))
            {
                return;
            }
            ArrayList indexList = new ArrayList();

            // after holds the index of the nearest displayed item after the match, found while
            // scanning backwards. Removing the match shifts that item down by one, so inserting at
            // after places the match just behind it.
            int after = -1;
            for (int j = lsDisplayItems.SelectedIndices.Count - 1; j >= 0; j--)
            {

                for (int i = this.lstItems.Count - 1; i >= 0; i--)
                {
                    if (((Item)this.lstItems[i]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[j]].ToString())
                    {
                        Item item = (Item)this.lstItems[i];

                        this.lstItems.RemoveAt(i);
                        // Trace: lstItems [D0, H0, D1], move D0 down. The scan sets after to 2 at
                        // D1, removing D0 gives [H0, D1], and since 2 is not less than 2 D0 is
                        // appended, giving [H0, D1, D0].
                        if (after < this.lstItems.Count)
                        {
                            this.lstItems.Insert(after, item);
                        }
                        else
                        {
                            this.lstItems.Add(item);
                        }
                        // Each selected position plus one is its display position after the move.
                        indexList.Add(lsDisplayItems.SelectedIndices[j] + 1);
                        break;
                    }
                    else
                    {
                        if (((Item)this.lstItems[i]).IsDisplay)
                        {
                            after = i;
                        }
                    }
                }
            }
            if (indexList.Count > 0)
            {
                RefreshItemForListboxes(indexList);
            }
        }

        /// <summary>
        /// Moves the selected displayed rows to the top of lstItems in selection order. The n-th
        /// selected item is inserted at index n, so the selected rows become display rows 0 to n-1
        /// and keep their relative order. With no selection, nothing changes.
        /// </summary>
        private void btnMoveTop_Click(object sender, EventArgs e)
        {
            ArrayList indexList = new ArrayList();

            for (int j = 0; j < lsDisplayItems.SelectedIndices.Count; j++)
            {

                for (int i = 0; i < this.lstItems.Count; i++)
                {
                    if (((Item)this.lstItems[i]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[j]].ToString())
                    {
                        Item item = (Item)this.lstItems[i];

                        this.lstItems.RemoveAt(i);
                        // indexList.Count is both the insert position and the new display
                        // position, for example 0, then 1, then 2.
                        this.lstItems.Insert(indexList.Count, item);
                        indexList.Add(indexList.Count);
                        break;
                    }
                }
            }
            if (indexList.Count > 0)
            {
                RefreshItemForListboxes(indexList);
            }
        }

        /// <summary>
        /// Appends each selected displayed row to the end of lstItems in selection order, so they
        /// become the last displayed rows in their original relative order.
        /// </summary>
        private void btnMoveBottom_Click(object sender, EventArgs e)
        {
            ArrayList indexList = new ArrayList();

            for (int j = 0; j < lsDisplayItems.SelectedIndices.Count; j++)
            {

                for (int i = 0; i < this.lstItems.Count; i++)
                {
                    if (((Item)this.lstItems[i]).Text == lsDisplayItems.Items[lsDisplayItems.SelectedIndices[j]].ToString())
                    {
                        Item item = (Item)this.lstItems[i];

                        this.lstItems.RemoveAt(i);
                        this.lstItems.Add(item);
                        // The display count is unchanged until the refresh. With 5 rows and 2
                        // selected, the targets are 5 - 2 = 3 and then 5 - 1 = 4.
                        indexList.Add(lsDisplayItems.Items.Count - (lsDisplayItems.SelectedIndices.Count - j));
                        break;
                    }
                }
            }
            if (indexList.Count > 0)
            {
                RefreshItemForListboxes(indexList);
            }
        }

        /// <summary>
        /// Resets only the item lists to the default six displayed items; colours and start time
        /// are left as they are.
        /// </summary>
        private void btnDefaultItem_Click(object sender, EventArgs e)
        {
            this.lstItems.Clear();
            InitDefaultListItem();
            RefreshItemForListboxes(null);
        }

        /// <summary>
        /// Resets the grid to colorDefault, including any changes SetTheme made to it, and resets
        /// the start time to beginning of day; items are left as they are.
        /// </summary>
        private void btnDefaultColor_Click(object sender, EventArgs e)
        {
            this.grdColorSetting.InitColors(colorDefault);
            this.InitDefaultStartPeriodTime();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer-built layout. Both list boxes allow extended multi-selection. The move, reorder
        /// and move-to-hide buttons start disabled, and beginning of day starts checked. The
        /// constructor later moves pnStartTime and btnDefaultColor to follow the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbContent = new CustomGroupBox();
            this.btnDefaultColor = new PCButton();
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
            this.pnStartTime = new Panel();
            this.lblStartTimeTitle = new Label();
            this.lblStartTimeOfDay = new Label();
            this.rdBeginingOfDay = new RadioButton();
            this.rdBeginingSummerTime = new RadioButton();
            this.gbContent.SuspendLayout();
            this.pnStartTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbContent
            // 
            this.gbContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbContent.BorderColor = Color.Black;
            this.gbContent.BorderSize = 1;
            this.gbContent.Controls.Add(this.pnStartTime);
            this.gbContent.Controls.Add(this.btnDefaultColor);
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
            this.gbContent.Location = new Point(3, 3);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new Size(734, 425);
            this.gbContent.TabIndex = 0;
            this.gbContent.TextColor = Color.Black;
            // 
            // btnDefaultColor
            // 
            this.btnDefaultColor.BackColor = Color.Transparent;
            this.btnDefaultColor.Location = new Point(598, 383);
            this.btnDefaultColor.Name = "btnDefaultColor";
            this.btnDefaultColor.ReadOnly = false;
            this.btnDefaultColor.Size = new Size(120, 23);
            this.btnDefaultColor.TabIndex = 13;
            this.btnDefaultColor.Text = "Default";
            this.btnDefaultColor.UseVisualStyleBackColor = true;
            this.btnDefaultColor.Click += new EventHandler(this.btnDefaultColor_Click);
            // 
            // btnDefaultItem
            // 
            this.btnDefaultItem.BackColor = Color.Transparent;
            this.btnDefaultItem.Location = new Point(281, 395);
            this.btnDefaultItem.Name = "btnDefaultItem";
            this.btnDefaultItem.ReadOnly = false;
            this.btnDefaultItem.Size = new Size(103, 23);
            this.btnDefaultItem.TabIndex = 11;
            this.btnDefaultItem.Text = "Default";
            this.btnDefaultItem.UseVisualStyleBackColor = true;
            this.btnDefaultItem.Click += new EventHandler(this.btnDefaultItem_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = Color.Transparent;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new Point(316, 337);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.ReadOnly = false;
            this.btnMoveDown.Size = new Size(68, 23);
            this.btnMoveDown.TabIndex = 10;
            this.btnMoveDown.Text = "Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = Color.Transparent;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new Point(242, 337);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.ReadOnly = false;
            this.btnMoveUp.Size = new Size(68, 23);
            this.btnMoveUp.TabIndex = 9;
            this.btnMoveUp.Text = "Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveTop
            // 
            this.btnMoveTop.BackColor = Color.Transparent;
            this.btnMoveTop.Enabled = false;
            this.btnMoveTop.Location = new Point(242, 366);
            this.btnMoveTop.Name = "btnMoveTop";
            this.btnMoveTop.ReadOnly = false;
            this.btnMoveTop.Size = new Size(68, 23);
            this.btnMoveTop.TabIndex = 8;
            this.btnMoveTop.Text = "Top";
            this.btnMoveTop.UseVisualStyleBackColor = true;
            this.btnMoveTop.Click += new EventHandler(this.btnMoveTop_Click);
            // 
            // btnMoveBottom
            // 
            this.btnMoveBottom.BackColor = Color.Transparent;
            this.btnMoveBottom.Enabled = false;
            this.btnMoveBottom.Location = new Point(316, 366);
            this.btnMoveBottom.Name = "btnMoveBottom";
            this.btnMoveBottom.ReadOnly = false;
            this.btnMoveBottom.Size = new Size(68, 23);
            this.btnMoveBottom.TabIndex = 7;
            this.btnMoveBottom.Text = "Bottom";
            this.btnMoveBottom.UseVisualStyleBackColor = true;
            this.btnMoveBottom.Click += new EventHandler(this.btnMoveBottom_Click);
            // 
            // lblDisplay
            // 
            this.lblDisplay.AutoSize = true;
            this.lblDisplay.Location = new Point(239, 20);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new Size(41, 13);
            this.lblDisplay.TabIndex = 6;
            this.lblDisplay.Text = "Display";
            // 
            // lsDisplayItems
            // 
            this.lsDisplayItems.FormattingEnabled = true;
            this.lsDisplayItems.Location = new Point(242, 39);
            this.lsDisplayItems.Name = "lsDisplayItems";
            this.lsDisplayItems.SelectionMode = SelectionMode.MultiExtended;
            this.lsDisplayItems.Size = new Size(140, 290);
            this.lsDisplayItems.TabIndex = 5;
            // 
            // lblHide
            // 
            this.lblHide.AutoSize = true;
            this.lblHide.Location = new Point(10, 20);
            this.lblHide.Name = "lblHide";
            this.lblHide.Size = new Size(29, 13);
            this.lblHide.TabIndex = 4;
            this.lblHide.Text = "Hide";
            // 
            // btnHideAll
            // 
            this.btnHideAll.BackColor = Color.Transparent;
            this.btnHideAll.Location = new Point(157, 199);
            this.btnHideAll.Name = "btnHideAll";
            this.btnHideAll.ReadOnly = false;
            this.btnHideAll.Size = new Size(75, 23);
            this.btnHideAll.TabIndex = 3;
            this.btnHideAll.Text = "Hide all";
            this.btnHideAll.UseVisualStyleBackColor = true;
            this.btnHideAll.Click += new EventHandler(this.btnHideAll_Click);
            // 
            // btnMoveToHide
            // 
            this.btnMoveToHide.BackColor = Color.Transparent;
            this.btnMoveToHide.Enabled = false;
            this.btnMoveToHide.Location = new Point(157, 170);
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
            this.btnMoveToDisplay.Location = new Point(157, 141);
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
            this.lstHiddenItems.Location = new Point(10, 39);
            this.lstHiddenItems.Name = "lstHiddenItems";
            this.lstHiddenItems.SelectionMode = SelectionMode.MultiExtended;
            this.lstHiddenItems.Size = new Size(140, 343);
            this.lstHiddenItems.TabIndex = 0;
            // 
            // pnStartTime
            // 
            this.pnStartTime.Controls.Add(this.rdBeginingSummerTime);
            this.pnStartTime.Controls.Add(this.rdBeginingOfDay);
            this.pnStartTime.Controls.Add(this.lblStartTimeOfDay);
            this.pnStartTime.Controls.Add(this.lblStartTimeTitle);
            this.pnStartTime.Location = new Point(518, 334);
            this.pnStartTime.Name = "pnStartTime";
            this.pnStartTime.Size = new Size(200, 40);
            this.pnStartTime.TabIndex = 14;
            // 
            // lblStartTimeTitle
            // 
            this.lblStartTimeTitle.AutoSize = true;
            this.lblStartTimeTitle.Location = new Point(4, 4);
            this.lblStartTimeTitle.Name = "lblStartTimeTitle";
            this.lblStartTimeTitle.Size = new Size(35, 13);
            this.lblStartTimeTitle.TabIndex = 0;
            this.lblStartTimeTitle.Text = "label1";
            // 
            // lblStartTimeOfDay
            // 
            this.lblStartTimeOfDay.AutoSize = true;
            this.lblStartTimeOfDay.Location = new Point(4, 23);
            this.lblStartTimeOfDay.Name = "lblStartTimeOfDay";
            this.lblStartTimeOfDay.Size = new Size(35, 13);
            this.lblStartTimeOfDay.TabIndex = 1;
            this.lblStartTimeOfDay.Text = "label2";
            // 
            // rdBeginingOfDay
            // 
            this.rdBeginingOfDay.AutoSize = true;
            this.rdBeginingOfDay.Location = new Point(85, 21);
            this.rdBeginingOfDay.Name = "rdBeginingOfDay";
            this.rdBeginingOfDay.Size = new Size(85, 17);
            this.rdBeginingOfDay.TabIndex = 2;
            this.rdBeginingOfDay.TabStop = true;
            this.rdBeginingOfDay.Text = "radioButton1";
            this.rdBeginingOfDay.Checked = true;
            this.rdBeginingOfDay.UseVisualStyleBackColor = true;
            // 
            // rdBeginingSummerTime
            // 
            this.rdBeginingSummerTime.AutoSize = true;
            this.rdBeginingSummerTime.Location = new Point(132, 21);
            this.rdBeginingSummerTime.Name = "rdBeginingSummerTime";
            this.rdBeginingSummerTime.Size = new Size(85, 17);
            this.rdBeginingSummerTime.TabIndex = 3;
            this.rdBeginingSummerTime.TabStop = true;
            this.rdBeginingSummerTime.Text = "radioButton2";
            this.rdBeginingSummerTime.UseVisualStyleBackColor = true;
            // 
            // MarginStatusSetting
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.gbContent);
            this.Name = "MarginStatusSetting";
            this.Size = new Size(740, 433);
            this.gbContent.ResumeLayout(false);
            this.gbContent.PerformLayout();
            this.pnStartTime.ResumeLayout(false);
            this.pnStartTime.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// One selectable margin-status entry. ID is a resource key from lstName and the value
        /// saved to LstMarginSetting, Text is its localized caption used for list-box matching, and
        /// IsDisplay chooses the list it appears in, starting false.
        /// </summary>
        internal class Item
        {
            bool isDisplay;

            public bool IsDisplay
            {
                get { return isDisplay; }
                set { isDisplay = value; }
            }
            string id;

            public string ID
            {
                get { return id; }
                set { id = value; }
            }
            string strText;

            public string Text
            {
                get { return strText; }
                set { strText = value; }
            }

            public Item()
            {
                isDisplay = false;
            }
        }
    }
}
