/*
 * Shows chart appearance settings as an 18-row, three-column table, where each row pairs a caption
 * with a color value and, for text-color rows, a font-size combo box, and copies those values to
 * and from a cChartDetailSetting. The constructor creates every row panel up front. The Load
 * handler then calls ReloadTable, which sorts the MyPanelBar children of each row and of the
 * header into left, center and right lists by Tag, sizes them to fixed column widths, and adds the
 * rows to the scrolling container. loadDataFromObject, saveDataToObject and ApplyLanguage address
 * rows by CHART_SETTING_ITEMS index, so the enum order, the rows array and the cell lists must
 * stay aligned. Header column resizes happen in two steps: a Resize handler raises a flag, and the
 * matching Paint handler applies the width change to every row; these handlers are attached in
 * Load after ReloadTable because they index the cell lists it builds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using Penguin.AppCode.Chart;
using Penguin.Languages;
using Penguin.Controls.CustomControl;
using System.Drawing.Drawing2D;
using Penguin.AppCode;
using System.ComponentModel;
using System.Resources;


namespace Penguin.Controls.Chart
{
    /// <summary>
    /// A user control derived from VirtualChartControl; it overrides ApplyTheme and ApplyLanguage
    /// so the base class can restyle and relabel it together with the other chart controls.
    /// </summary>
    public class GridViewChartSetting : VirtualChartControl
    {
        /// <summary>
        /// ApplyLanguage reads every caption from this manager, passing the requested culture, so
        /// captions follow the culture argument rather than the thread's UI culture.
        /// </summary>
        readonly ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX072000));
        /// <summary>
        /// Holds the row panels in the same order as the rows array, so index i here and in the
        /// three row cell lists below refers to the same setting.
        /// </summary>
        private List<Control> lstRowControl = new List<Control>();
        /// <summary>
        /// The row cell lists hold each row's MyPanelBar children tagged left, center and right;
        /// GetControlPanel replaces them with new list objects, so no other reference to them
        /// should be kept.
        /// </summary>
        private List<Control> lstRowLeftControl = new List<Control>();
        private List<Control> lstRowCenterControl = new List<Control>();
        private List<Control> lstRowRightControl = new List<Control>();
        /// <summary>
        /// The header lists mirror the row lists for the single header panel, so each holds at most
        /// one cell per tag and the column handlers read it as element 0.
        /// </summary>
        private List<Control> lstHeaderControl = new List<Control>();
        private List<Control> lstHeaderLeftControl = new List<Control>();
        private List<Control> lstHeaderCenterControl = new List<Control>();
        private List<Control> lstHeaderRightControl = new List<Control>();
        /// <summary>
        /// Fixed at ROWS slots; slot i holds the row for the CHART_SETTING_ITEMS member whose value
        /// is i.
        /// </summary>
        private RowPanelChartSetting[] rows = new RowPanelChartSetting[ROWS];
        /// <summary>
        /// Row pitch: ReloadTable gives each row a height of HEIGHT_ROW + 1 (24), so from row 1
        /// onward each row overlaps the previous one by one pixel.
        /// </summary>
        private const int HEIGHT_ROW = 23;
        /// <summary>
        /// Equals the number of CHART_SETTING_ITEMS members (18); loops over rows and over the cell
        /// lists use it as their bound.
        /// </summary>
        private const int ROWS = 18;
        /// <summary>
        /// Initial column widths. The header is 195 + 94 + 95 = 384 wide and each row is 195 + 94 +
        /// 94 = 383 wide; the cells start at X 0, 195 and 288.
        /// </summary>
        private const int WIDTH_COL1 = 195;
        private const int WIDTH_COL2 = 93;
        private const int WIDTH_COL3 = 95;
        /// <summary>
        /// Set in the Load handler; until then the Resize handler returns at once, because the
        /// container layout it compares is not yet final.
        /// </summary>
        bool mLoaded = false;

        /// <summary>
        /// m_HeaderColNWidth is the column width read in the last handled paint, and
        /// m_LastColNWidth is the width the rows were last laid out for; their difference is the
        /// deltaX that each Coloumn Paint handler applies.
        /// </summary>
        int m_HeaderCol1Width;
        int m_HeaderCol2Width;
        int m_HeaderCol3Width;
        int m_LastCol1Width;
        int m_LastCol2Width;
        int m_LastCol3Width;
        /// <summary>
        /// Set by the Coloumn Resize handlers and cleared by the matching Paint handler, so one
        /// resize triggers exactly one relayout of the rows.
        /// </summary>
        bool m_IsResizeCol1 = false;
        bool m_IsResizeCol2 = false;
        bool m_IsResizeCol3 = false;
        /// <summary>
        /// Records panelContainer's height when the control loads.
        /// </summary>
        int m_GridviewLastHeight;

        /// <summary>
        /// saveDataToObject points these fields at entries of rows before copying their values, so
        /// they refer to the same panels as the array.
        /// </summary>
        RowPanelChartSetting rowPriceAxisTextColor;
        RowPanelChartSetting rowPriceAxisAndTimeAxisBackgroundColor;
        RowPanelChartSetting rowBorderOfPriceCrosslineColor;
        RowPanelChartSetting rowPriceCrosslineBackgroundColor;
        RowPanelChartSetting rowPriceCrosslineTextColor;
        RowPanelChartSetting rowBorderOfTimeCrosslineColor;
        RowPanelChartSetting rowTimeCrosslineBackgroundColor;
        RowPanelChartSetting rowTimeCrosslineTextColor;
        RowPanelChartSetting rowTimeAxisTextColor;
        RowPanelChartSetting rowCurrentRateBorderColor;
        RowPanelChartSetting rowCurrentRateBackgroundColor;
        RowPanelChartSetting rowCurrentRateTextColor;
        RowPanelChartSetting rowDisplayTechnicalDetailBackgroundColor;
        RowPanelChartSetting rowDisplayTechnicalTextColor;
        RowPanelChartSetting rowTopLeft4ValueBackgroundColor;
        RowPanelChartSetting rowTopLeft4ValueTextColor;
        RowPanelChartSetting rowBottomLeft4ValueBackgroundColor;
        RowPanelChartSetting rowBottomLeft4ValueTextColor;

        /// <summary>
        /// Disposed in Dispose when disposing is true and the container is non-null.
        /// </summary>
        private IContainer components;
        private CustomGroupBox groupBoxChartSetting;
        private Panel panelContainer;
        private Panel panelVSCrollBar;
        private VScrollBar vScrollBar;
        private Panel panelHeader;
        /// <summary>
        /// The header strip with the three resizable column cells (Mypanel, MyPanel2, MyPanel3);
        /// rows copy the sizes and positions of these cells, and panelContainer_Scroll moves it
        /// horizontally.
        /// </summary>
        public HeaderPanelChartSetting headerPanelChartSetting;
        private HScrollBar hScrollBar;
        /// <summary>
        /// Themed in the constructor; the Resize handler shows it only while panelContainer's
        /// horizontal scroll bar is visible.
        /// </summary>
        private CustomGroupBox panel1;

        /// <summary>
        /// Each member's value is a row index: loadDataFromObject switches on it, while
        /// saveDataToObject and ApplyLanguage index rows with it. Reordering members moves a
        /// setting to a different row, and the member count must stay equal to ROWS.
        /// </summary>
        enum CHART_SETTING_ITEMS : int
        {
            PRICE_AXIS_TEXT_COLOR = 0,
            PRICE_AND_TIME_AXIS_BG_COLOR,
            BORDER_OF_PRICE_CROSSLINE_COLOR,
            PRICE_CROSSLINE_BG_COLOR,
            PRICE_CROSSLINE_TEXT_COLOR,
            BORDER_OF_TIME_CROSSLINE_COLOR,
            TIME_CROSSLINE_BG_COLOR,
            TIME_CROSSLINE_TEXT_COLOR,
            TIME_AXIS_TEXT_COLOR,
            CURRENT_RATE_BORDER_COLOR,
            CURRENT_RATE_BG_COLOR,
            CURRENT_RATE_TEXT_COLOR,
            DISPLAY_TECHNICAL_DETAIL_BG_COLOR,
            DISPLAY_TECHNICAL_TEXT_COLOR,
            TOP_LEFT_4VALUE_BG_COLOR,
            TOP_LEFT_4VALUE_TEXT_COLOR,
            BOTTOM_LEFT_4VALUE_BG_COLOR,
            BOTTOM_LEFT_4VALUE_TEXT_COLOR
        }

        /// <summary>
        /// Compared with the Tag of each MyPanelBar, which GetControlPanel parses as an int: 1 puts
        /// the cell in the left column, 2 in the center, 3 in the right.
        /// </summary>
        enum CONTROL_TAGS :int
        {
            CONTROL_LEFT = 1,
            CONTROL_CENTER,
            CONTROL_RIGHT
        }

        /// <summary>
        /// Builds the designer layout, turns on buffered painting, creates the row panels and
        /// themes panel1; the rows are laid out and added to the container later, in Load.
        /// </summary>
        public GridViewChartSetting()
        {
            // Must come first, because the lines below use panelContainer and panel1, which it
            // creates.
            InitializeComponent();
            // Buffered painting with AllPaintingInWmPaint draws into an off-screen buffer, which
            // reduces flicker when the container repaints during scrolling and column resizing.
            DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            
            // Creating all 18 rows here lets ApplyLanguage and loadDataFromObject index rows
            // before Load runs; the rows get no position or parent until ReloadTable.
            for (int index = 0; index < ROWS; index++)
            {
                RowPanelChartSetting rowPanelSetting = new RowPanelChartSetting();
                 rows[index]=rowPanelSetting;
            }
            // Keeps the header strip aligned with the rows when panelContainer scrolls
            // horizontally.
            panelContainer.Scroll += panelContainer_Scroll;
            panel1.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
            panel1.BorderColor = Penguin.AppCode.ThemeManager.GetInstance().ColorBorder;
        }
        #region event
        /// <summary>
        /// Shifts the header by the opposite of the scroll delta. For example, scrolling from 0 to
        /// 30 gives a delta of 30, so a header at X 1 moves to X -29, matching how far the rows
        /// moved. Vertical scrolls only trigger the refresh.
        /// </summary>
        void panelContainer_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                int delta = e.NewValue - e.OldValue;
                if (delta !=0)
                {
                    headerPanelChartSetting.Location = new Point(headerPanelChartSetting.Location.X - delta, headerPanelChartSetting.Location.Y);
                }
            }
            panelContainer.Refresh();
        }
        #endregion event
        #region function
        /// <summary>
        /// Calls the base theme first, then recolors the group box, the header strip and the
        /// scroll-bar panel with the theme's BackColor, and the container with HeaderBackColor.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);

            // The group box border is set to black whatever the theme, while its text follows the
            // theme's ForeColors.
            groupBoxChartSetting.TextColor = Penguin.AppCode.ThemeManager.GetInstance().ForeColors;
            groupBoxChartSetting.BorderColor = Color.Black;
            panelHeader.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
            panelVSCrollBar.BackColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
            panelContainer.BackColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderBackColor;
        }

        /// <summary>
        /// Sets the group box title, the three header captions and the caption of each of the 18
        /// rows from the resource manager for the given culture. The resource keys come from js.bta
        /// calls, and each row is chosen by its CHART_SETTING_ITEMS value.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            groupBoxChartSetting.Text = rm.GetString(js.bta(292088), info); 
            headerPanelChartSetting.HeaderText1 = rm.GetString(js.bta(289048), info); 
            headerPanelChartSetting.HeaderText2 = rm.GetString(js.bta(289267), info); 
            headerPanelChartSetting.HeaderText3 = rm.GetString(js.bta(289216), info); 

            rows[(int)CHART_SETTING_ITEMS.PRICE_AXIS_TEXT_COLOR].SettingItemText = rm.GetString(js.bta(289171), info); 
            rows[(int)CHART_SETTING_ITEMS.PRICE_AND_TIME_AXIS_BG_COLOR].SettingItemText = rm.GetString(js.bta(288895), info); 
            rows[(int)CHART_SETTING_ITEMS.BORDER_OF_PRICE_CROSSLINE_COLOR].SettingItemText = rm.GetString(js.bta(288838), info);
            rows[(int)CHART_SETTING_ITEMS.PRICE_CROSSLINE_BG_COLOR].SettingItemText = rm.GetString(js.bta(288784), info); 
            rows[(int)CHART_SETTING_ITEMS.PRICE_CROSSLINE_TEXT_COLOR].SettingItemText = rm.GetString(js.bta(288982), info); 
            rows[(int)CHART_SETTING_ITEMS.BORDER_OF_TIME_CROSSLINE_COLOR].SettingItemText = rm.GetString(js.bta(288935), info); 
            rows[(int)CHART_SETTING_ITEMS.TIME_CROSSLINE_BG_COLOR].SettingItemText = rm.GetString(js.bta(290672), info); 
            rows[(int)CHART_SETTING_ITEMS.TIME_CROSSLINE_TEXT_COLOR].SettingItemText = rm.GetString(js.bta(290645), info); 
            rows[(int)CHART_SETTING_ITEMS.TIME_AXIS_TEXT_COLOR].SettingItemText = rm.GetString(js.bta(290620), info); 
            rows[(int)CHART_SETTING_ITEMS.CURRENT_RATE_BORDER_COLOR].SettingItemText = rm.GetString(js.bta(290606), info); 
            rows[(int)CHART_SETTING_ITEMS.CURRENT_RATE_BG_COLOR].SettingItemText = rm.GetString(js.bta(289952), info);
            rows[(int)CHART_SETTING_ITEMS.CURRENT_RATE_TEXT_COLOR].SettingItemText = rm.GetString(js.bta(289932), info); 
            rows[(int)CHART_SETTING_ITEMS.DISPLAY_TECHNICAL_DETAIL_BG_COLOR].SettingItemText = rm.GetString(js.bta(287578), info); 
            rows[(int)CHART_SETTING_ITEMS.DISPLAY_TECHNICAL_TEXT_COLOR].SettingItemText = rm.GetString(js.bta(287529), info); 
            rows[(int)CHART_SETTING_ITEMS.TOP_LEFT_4VALUE_BG_COLOR].SettingItemText = rm.GetString(js.bta(287740), info); 
            rows[(int)CHART_SETTING_ITEMS.TOP_LEFT_4VALUE_TEXT_COLOR].SettingItemText = rm.GetString(js.bta(287683), info);
            rows[(int)CHART_SETTING_ITEMS.BOTTOM_LEFT_4VALUE_BG_COLOR].SettingItemText = rm.GetString(js.bta(286754), info); 
            rows[(int)CHART_SETTING_ITEMS.BOTTOM_LEFT_4VALUE_TEXT_COLOR].SettingItemText = rm.GetString(js.bta(288416), info); 
        }
        /// <summary>
        /// Walks the direct children of each control in lst and keeps only those whose exact
        /// runtime type is MyPanelBar (subclasses do not match). It sorts them into three new lists
        /// by Tag, so the output order is control order, then child order. A null Tag throws
        /// NullReferenceException, a non-numeric Tag throws FormatException, and tags other than 1
        /// to 3 are skipped.
        /// </summary>
        private void GetControlPanel(List<Control> lst, out List<Control> lstTemp1, out List<Control> lstTemp2, out List<Control> lstTemp3)
        {
            lstTemp1 = new List<Control>();
            lstTemp2 = new List<Control>();
            lstTemp3 = new List<Control>();
            for (int i = 0; i < lst.Count; i++)
            {
                // Only direct children are checked, so a MyPanelBar nested deeper inside a row is
                // not collected.
                foreach (Control c in lst[i].Controls)
                {
                    if (c.GetType() == typeof(MyPanelBar))
                    {
                        switch (int.Parse(c.Tag.ToString()))
                        {
                            case (int)CONTROL_TAGS.CONTROL_LEFT:
                                lstTemp1.Add(c);
                                break;
                            case (int)CONTROL_TAGS.CONTROL_CENTER:
                                lstTemp2.Add(c);
                                break;
                            case (int)CONTROL_TAGS.CONTROL_RIGHT:
                                lstTemp3.Add(c);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds lstRowControl from the rows array and lstHeaderControl from the single header
        /// panel, then splits both into per-column cell lists. The row cell lists line up with rows
        /// only if every row has exactly one cell for each tag.
        /// </summary>
        private void InitRowPanel()
        {
            lstHeaderLeftControl.Clear();
            lstHeaderCenterControl.Clear();
            lstHeaderRightControl.Clear();
            lstRowLeftControl.Clear();
            lstRowCenterControl.Clear();
            lstRowRightControl.Clear();

            lstRowControl.Clear();
            lstRowControl.AddRange(rows);
            lstHeaderControl.Clear();
            lstHeaderControl.Add(headerPanelChartSetting);

            // The out parameters replace the list objects cleared above with the new lists
            // GetControlPanel creates.
            GetControlPanel(lstRowControl, out lstRowLeftControl, out lstRowCenterControl, out lstRowRightControl);
            GetControlPanel(lstHeaderControl, out lstHeaderLeftControl, out lstHeaderCenterControl, out lstHeaderRightControl);
        }

        /// <summary>
        /// Puts the header cells at the fixed column widths (195, 93, 95 at X 0, 195, 288) and
        /// stacks the 18 rows below each other. Each row cell copies the size and location of the
        /// matching header cell, so the columns line up, and RefreshTable then adds the rows to the
        /// container. The Load handler calls it before recording the baseline column widths.
        /// </summary>
        public void ReloadTable()
        {
            InitRowPanel();

            headerPanelChartSetting.Mypanel.Size = new Size(WIDTH_COL1, 24);
            headerPanelChartSetting.Mypanel.Location = new Point(0, headerPanelChartSetting.Mypanel.Location.Y);

            headerPanelChartSetting.MyPanel2.Size = new Size(WIDTH_COL2, 24);
            headerPanelChartSetting.MyPanel2.Location = new Point(WIDTH_COL1, headerPanelChartSetting.MyPanel2.Location.Y);

            headerPanelChartSetting.MyPanel3.Size = new Size(WIDTH_COL3, 24);
            headerPanelChartSetting.MyPanel3.Location = new Point(WIDTH_COL1 + WIDTH_COL2, headerPanelChartSetting.MyPanel3.Location.Y);

            // 195 + 94 + 95 = 384 wide; the extra pixel in the middle term leaves room for the
            // one-pixel gaps the column handlers later put between cells.
            headerPanelChartSetting.Size = new Size(WIDTH_COL1 + (WIDTH_COL2 + 1) + WIDTH_COL3, panelHeader.Height);
            headerPanelChartSetting.Location = new Point(1, headerPanelChartSetting.Location.Y);
            int x = 1;
            for (int i = 0; i < ROWS; i++)
            {
                RowPanelChartSetting rowTemp = rows[i];
                // 195 + 94 + 94 = 383 wide and 24 tall, one pixel narrower than the header.
                rowTemp.Size = new Size(WIDTH_COL1 + (WIDTH_COL2 + 1) + (WIDTH_COL3 - 1), HEIGHT_ROW + 1);
                // Row 0 sits at Y 0 and row i at 1 + 23 * i. For example, row 1 is at 24, row 2 at
                // 47 (overlapping the last pixel of row 1, which spans 24 to 47), and row 17 at
                // 392.
                if (i == 0)
                {
                    rowTemp.Location = new Point(x, 0);
                }
                else
                {
                    rowTemp.Location = new Point(x, 1 + i * HEIGHT_ROW);
                }

                // Indexing by i assumes lstRowLeftControl, lstRowCenterControl and
                // lstRowRightControl each hold exactly ROWS cells in row order; a row with a
                // missing cell throws ArgumentOutOfRangeException here.
                lstRowLeftControl[i].Size = headerPanelChartSetting.Mypanel.Size;
                lstRowLeftControl[i].Location = headerPanelChartSetting.Mypanel.Location;

                lstRowCenterControl[i].Size = headerPanelChartSetting.MyPanel2.Size;
                lstRowCenterControl[i].Location = headerPanelChartSetting.MyPanel2.Location;

                lstRowRightControl[i].Size = headerPanelChartSetting.MyPanel3.Size;
                lstRowRightControl[i].Location = headerPanelChartSetting.MyPanel3.Location;
            }
            RefreshTable();
        }

        /// <summary>
        /// Takes MyPanelBar controls directly under panelContainer out of it, sets the horizontal
        /// LargeChange from the container width, adds all rows, and repaints.
        /// </summary>
        private void RefreshTable()
        {
            foreach (Control c in panelContainer.Controls)
            {
                if (c.GetType() == typeof(MyPanelBar))
                {
                    panelContainer.Controls.Remove(c);
                }
            }
            // One quarter of the container width; with the designer width of 412 this is 103.
            hScrollBar.LargeChange = panelContainer.Width / 4;
            panelContainer.Controls.AddRange(rows);

            panelContainer.Refresh();
        }
        private void ShowHScrollBar()
        {
        }

        private void ShowVScrollBar()
        {
        }


        /// <summary>
        /// Display data from object
        /// </summary>
        public void loadDataFromObject(cChartDetailSetting obj)
        {
            // Rows alternate between the theme's BackColor (even indexes) and HeaderBackColor (odd
            // indexes), and each row's right border takes the other color; row 0, for example,
            // gets a BackColor fill with a HeaderBackColor border.
            Color evenBgColor = Penguin.AppCode.ThemeManager.GetInstance().BackColor;
            Color oddBgColor = Penguin.AppCode.ThemeManager.GetInstance().HeaderBackColor;
            for (int i = 0; i < ROWS; i++)
            {
                // The font-size choices. They are parsed with the invariant culture, so "10.5"
                // reads as 10.5 whatever decimal separator the current culture uses.
                string[] lst = new string[]{"10.5", "11", "12", "13", "14", "15" };
                RowPanelChartSetting rowValue = rows[i];
                // A null slot is replaced by a new panel, which is written back into rows at the
                // end of the loop body.
                if (rowValue == null)
                {
                    rowValue = new RowPanelChartSetting();
                }
                rowValue.BackColor = i % 2 == 0 ? evenBgColor : oddBgColor;
                rowValue.BorderRight = i % 2 == 0 ? oddBgColor : evenBgColor;
                // Maps each row index to one color property of obj. The eight text-color rows
                // (indexes 0, 4, 7, 8, 11, 13, 15, 17) also fill and show the size combo box,
                // while the other ten hide it.
                switch (i)
                {
                    case (int)CHART_SETTING_ITEMS.PRICE_AXIS_TEXT_COLOR:
                        rowValue.ColorPanel = obj.PriceAxisTextColor;
                        rowValue.ComboBoxForRow.Items.Clear();
                        rowValue.ComboBoxForRow.Items.AddRange(lst);
                        // Selects the entry that equals the stored size exactly. A stored 12
                        // selects index 2, and 10.5 matches because it is exact in binary floating
                        // point. A size not in the list (such as 9) leaves nothing selected after
                        // Items.Clear, so saveDataToObject later keeps the object's value through
                        // ParseSize.
                        for (int index = 0; index < lst.Length; index++)
                        {
                            if (float.Parse(lst[index], CultureInfo.InvariantCulture) == obj.PriceAxisTextSize)
                            {
                                rowValue.ComboBoxForRow.SelectedIndex = index;
                                break;
                            }
                        }
                        rowValue.ShowComboBox = true;
                        break;

                    case (int)CHART_SETTING_ITEMS.PRICE_AND_TIME_AXIS_BG_COLOR:
                        rowValue.ColorPanel = obj.PriceAxisAndTimeAxisBackgroundColor;
                        rowValue.ShowComboBox = false;
                        break;

                    case (int)CHART_SETTING_ITEMS.BORDER_OF_PRICE_CROSSLINE_COLOR:
                        rowValue.ColorPanel = obj.BorderOfPriceCrosslineColor;
                        rowValue.ShowComboBox = false;
                        break;

                    case (int)CHART_SETTING_ITEMS.PRICE_CROSSLINE_TEXT_COLOR:
                        rowValue.ColorPanel = obj.PriceCrosslineTextColor;
                        rowValue.ComboBoxForRow.Items.Clear();
                        rowValue.ComboBoxForRow.Items.AddRange(lst);
                        for (int index = 0; index < lst.Length; index++)
                        {
                            if (float.Parse(lst[index], CultureInfo.InvariantCulture) == obj.PriceCrossLineTextSize)
                            {
                                rowValue.ComboBoxForRow.SelectedIndex = index;
                                break;
                            }
                        }
                        rowValue.ShowComboBox = true;
                        break;

                    case (int)CHART_SETTING_ITEMS.PRICE_CROSSLINE_BG_COLOR:
                        rowValue.ColorPanel = obj.PriceCrosslineBackgroundColor;
                        rowValue.ShowComboBox = false;
                        break;

                    case (int)CHART_SETTING_ITEMS.BORDER_OF_TIME_CROSSLINE_COLOR:
                        rowValue.ColorPanel = obj.BorderOfTimeCrosslineColor;
                        rowValue.ShowComboBox = false;
                        break;

                    case (int)CHART_SETTING_ITEMS.TIME_CROSSLINE_BG_COLOR:
                        rowValue.ColorPanel = obj.TimeCrosslineBackgroundColor;
                        rowValue.ShowComboBox = false;
                        break;

                    case (int)CHART_SETTING_ITEMS.TIME_CROSSLINE_TEXT_COLOR:
                        rowValue.ColorPanel = obj.TimeCrosslineTextColor;
                        rowValue.ComboBoxForRow.Items.Clear();
                        rowValue.ComboBoxForRow.Items.AddRange(lst);
                        for (int index = 0; index < lst.Length; index++)
                        {
                            if (float.Parse(lst[index], CultureInfo.InvariantCulture) == obj.TimeCrossLineTextSize)
                            {
                                rowValue.ComboBoxForRow.SelectedIndex = index;
                                break;
                            }
                        }
                        rowValue.ShowComboBox = true;

                        break;

                    case (int)CHART_SETTING_ITEMS.TIME_AXIS_TEXT_COLOR:
                        rowValue.ColorPanel = obj.TimeAxisTextColor;
                        rowValue.ComboBoxForRow.Items.Clear();
                        rowValue.ComboBoxForRow.Items.AddRange(lst);
                        for (int index = 0; index < lst.Length; index++)
                        {
                            if (float.Parse(lst[index], CultureInfo.InvariantCulture) == obj.TimeAxisTextSize)
                            {
                                rowValue.ComboBoxForRow.SelectedIndex = index;
                                break;
                            }
                        }
                        rowValue.ShowComboBox = true;

                        break;

                    case (int)CHART_SETTING_ITEMS.CURRENT_RATE_BORDER_COLOR:
                        rowValue.ColorPanel = obj.CurrentRateBorderColor;
                        rowValue.ShowComboBox = false;
                        break;

                    case (int)CHART_SETTING_ITEMS.CURRENT_RATE_BG_COLOR:
                        rowValue.ColorPanel = obj.CurrentRateBackgroundColor;
                        rowValue.ShowComboBox = false;
                        break;

                    case (int)CHART_SETTING_ITEMS.CURRENT_RATE_TEXT_COLOR:
                        rowValue.ColorPanel = obj.CurrentRateTextColor;
                        rowValue.ComboBoxForRow.Items.Clear();
                        rowValue.ComboBoxForRow.Items.AddRange(lst);
                        for (int index = 0; index < lst.Length; index++)
                        {
                            if (float.Parse(lst[index], CultureInfo.InvariantCulture) == obj.CurrentRateTextSize)
                            {
                                rowValue.ComboBoxForRow.SelectedIndex = index;
                                break;
                            }
                        }
                        rowValue.ShowComboBox = true;

                        break;

                    case (int)CHART_SETTING_ITEMS.DISPLAY_TECHNICAL_DETAIL_BG_COLOR:
                        rowValue.ColorPanel = obj.DisplayTechnicalDetailBackgroundColor;
                        rowValue.ShowComboBox = false;
                        break;

                    case (int)CHART_SETTING_ITEMS.DISPLAY_TECHNICAL_TEXT_COLOR:
                        rowValue.ColorPanel = obj.DisplayTechnicalTextColor;
                        rowValue.ComboBoxForRow.Items.Clear();
                        rowValue.ComboBoxForRow.Items.AddRange(lst);
                        for (int index = 0; index < lst.Length; index++)
                        {
                            if (float.Parse(lst[index], CultureInfo.InvariantCulture) == obj.DisplayTechnicalTextSize)
                            {
                                rowValue.ComboBoxForRow.SelectedIndex = index;
                                break;
                            }
                        }
                        rowValue.ShowComboBox = true;

                        break;

                    case (int)CHART_SETTING_ITEMS.TOP_LEFT_4VALUE_BG_COLOR:
                        rowValue.ColorPanel = obj.TopLeft4ValueBackgroundColor;
                        rowValue.ShowComboBox = false;
                        break;

                    case (int)CHART_SETTING_ITEMS.TOP_LEFT_4VALUE_TEXT_COLOR:
                        rowValue.ColorPanel = obj.TopLeft4ValueTextColor;
                        rowValue.ComboBoxForRow.Items.Clear();
                        rowValue.ComboBoxForRow.Items.AddRange(lst);
                        for (int index = 0; index < lst.Length; index++)
                        {
                            if (float.Parse(lst[index], CultureInfo.InvariantCulture) == obj.TopLeft4ValueTextSize)
                            {
                                rowValue.ComboBoxForRow.SelectedIndex = index;
                                break;
                            }
                        }
                        rowValue.ShowComboBox = true;
                        
                        break;

                    case (int)CHART_SETTING_ITEMS.BOTTOM_LEFT_4VALUE_BG_COLOR:
                        rowValue.ColorPanel = obj.BottomLeft4ValueBackgroundColor;
                        rowValue.ShowComboBox = false;
                        break;

                    case (int)CHART_SETTING_ITEMS.BOTTOM_LEFT_4VALUE_TEXT_COLOR:
                        rowValue.ColorPanel = obj.BottomLeft4ValueTextColor;
                        rowValue.ComboBoxForRow.Items.Clear();
                        rowValue.ComboBoxForRow.Items.AddRange(lst);
                        for (int index = 0; index < lst.Length; index++)
                        {
                            if (float.Parse(lst[index], CultureInfo.InvariantCulture) == obj.BottomLeft4ValueTextSize)
                            {
                                rowValue.ComboBoxForRow.SelectedIndex = index;
                                break;
                            }
                        }
                        rowValue.ShowComboBox = true;
                        break;

                }
                // Stores the row back, which matters only when a new panel was created above.
                rows[i] = rowValue;
            }
            // Repaints so the new colors and selections appear at once.
            panelContainer.Refresh();
        }

        /// <summary>
        /// save data from control to object
        /// </summary>
        public void saveDataToObject(cChartDetailSetting obj)
        {
            // rows is a fixed array of ROWS slots, so this block reads all 18 settings.
            if (rows.Length != 0)
            {
                // Each row is fetched by its enum index and its ColorPanel copied to obj; the
                // text-color rows also write their size through ParseSize, which passes the
                // object's current size as the fallback.
                rowPriceAxisTextColor = rows[(int)CHART_SETTING_ITEMS.PRICE_AXIS_TEXT_COLOR];
                obj.PriceAxisTextColor = rowPriceAxisTextColor.ColorPanel;
                obj.PriceAxisTextSize = ParseSize(rowPriceAxisTextColor.ComboBoxForRow.SelectedItem, obj.PriceAxisTextSize);

                rowPriceAxisAndTimeAxisBackgroundColor = rows[(int)CHART_SETTING_ITEMS.PRICE_AND_TIME_AXIS_BG_COLOR];
                obj.PriceAxisAndTimeAxisBackgroundColor = rowPriceAxisAndTimeAxisBackgroundColor.ColorPanel;

                rowBorderOfPriceCrosslineColor = rows[(int)CHART_SETTING_ITEMS.BORDER_OF_PRICE_CROSSLINE_COLOR];
                obj.BorderOfPriceCrosslineColor = rowBorderOfPriceCrosslineColor.ColorPanel;

                rowPriceCrosslineBackgroundColor = rows[(int)CHART_SETTING_ITEMS.PRICE_CROSSLINE_BG_COLOR];
                obj.PriceCrosslineBackgroundColor = rowPriceCrosslineBackgroundColor.ColorPanel;

                rowPriceCrosslineTextColor = rows[(int)CHART_SETTING_ITEMS.PRICE_CROSSLINE_TEXT_COLOR];
                obj.PriceCrosslineTextColor = rowPriceCrosslineTextColor.ColorPanel;

                rowBorderOfTimeCrosslineColor = rows[(int)CHART_SETTING_ITEMS.BORDER_OF_TIME_CROSSLINE_COLOR];
                obj.BorderOfTimeCrosslineColor = rowBorderOfTimeCrosslineColor.ColorPanel;

                rowTimeCrosslineBackgroundColor = rows[(int)CHART_SETTING_ITEMS.TIME_CROSSLINE_BG_COLOR];
                obj.TimeCrosslineBackgroundColor = rowTimeCrosslineBackgroundColor.ColorPanel;

                rowTimeCrosslineTextColor = rows[(int)CHART_SETTING_ITEMS.TIME_CROSSLINE_TEXT_COLOR];
                obj.TimeCrosslineTextColor = rowTimeCrosslineTextColor.ColorPanel;

                rowTimeAxisTextColor = rows[(int)CHART_SETTING_ITEMS.TIME_AXIS_TEXT_COLOR];
                obj.TimeAxisTextColor = rowTimeAxisTextColor.ColorPanel;
                obj.TimeAxisTextSize = ParseSize(rowTimeAxisTextColor.ComboBoxForRow.SelectedItem, obj.TimeAxisTextSize);

                rowCurrentRateBorderColor = rows[(int)CHART_SETTING_ITEMS.CURRENT_RATE_BORDER_COLOR];
                obj.CurrentRateBorderColor = rowCurrentRateBorderColor.ColorPanel;

                rowCurrentRateBackgroundColor = rows[(int)CHART_SETTING_ITEMS.CURRENT_RATE_BG_COLOR];
                obj.CurrentRateBackgroundColor = rowCurrentRateBackgroundColor.ColorPanel;

                rowCurrentRateTextColor = rows[(int)CHART_SETTING_ITEMS.CURRENT_RATE_TEXT_COLOR];
                obj.CurrentRateTextColor = rowCurrentRateTextColor.ColorPanel;

                rowDisplayTechnicalDetailBackgroundColor = rows[(int)CHART_SETTING_ITEMS.DISPLAY_TECHNICAL_DETAIL_BG_COLOR];
                obj.DisplayTechnicalDetailBackgroundColor = rowDisplayTechnicalDetailBackgroundColor.ColorPanel;

                rowDisplayTechnicalTextColor = rows[(int)CHART_SETTING_ITEMS.DISPLAY_TECHNICAL_TEXT_COLOR];
                obj.DisplayTechnicalTextColor = rowDisplayTechnicalTextColor.ColorPanel;
                obj.DisplayTechnicalTextSize = ParseSize(rowDisplayTechnicalTextColor.ComboBoxForRow.SelectedItem, obj.DisplayTechnicalTextSize);

                rowTopLeft4ValueBackgroundColor = rows[(int)CHART_SETTING_ITEMS.TOP_LEFT_4VALUE_BG_COLOR];
                obj.TopLeft4ValueBackgroundColor = rowTopLeft4ValueBackgroundColor.ColorPanel;

                rowTopLeft4ValueTextColor = rows[(int)CHART_SETTING_ITEMS.TOP_LEFT_4VALUE_TEXT_COLOR];
                obj.TopLeft4ValueTextColor = rowTopLeft4ValueTextColor.ColorPanel;
                obj.TopLeft4ValueTextSize = ParseSize(rowTopLeft4ValueTextColor.ComboBoxForRow.SelectedItem, obj.TopLeft4ValueTextSize);

                rowBottomLeft4ValueBackgroundColor = rows[(int)CHART_SETTING_ITEMS.BOTTOM_LEFT_4VALUE_BG_COLOR];
                obj.BottomLeft4ValueBackgroundColor = rowBottomLeft4ValueBackgroundColor.ColorPanel;

                rowBottomLeft4ValueTextColor = rows[(int)CHART_SETTING_ITEMS.BOTTOM_LEFT_4VALUE_TEXT_COLOR];
                obj.BottomLeft4ValueTextColor = rowBottomLeft4ValueTextColor.ColorPanel;
                obj.BottomLeft4ValueTextSize = ParseSize(rowBottomLeft4ValueTextColor.ComboBoxForRow.SelectedItem, obj.BottomLeft4ValueTextSize);
                
                // These three sizes are written after the colors, but each reads only its own row,
                // so their position in the sequence does not change the result.
                obj.PriceCrossLineTextSize = ParseSize(rowPriceCrosslineTextColor.ComboBoxForRow.SelectedItem, obj.PriceCrossLineTextSize);

                obj.CurrentRateTextSize = ParseSize(rowCurrentRateTextColor.ComboBoxForRow.SelectedItem, obj.CurrentRateTextSize);

                obj.TimeCrossLineTextSize = ParseSize(rowTimeCrosslineTextColor.ComboBoxForRow.SelectedItem, obj.TimeCrossLineTextSize);
            }
        }
        /// <summary>
        /// Reads a size from a combo box item, keeping the current value when nothing is selected.
        /// </summary>
        private static float ParseSize(object selectedItem, float current)
        {
            // Returns current when no item is selected; otherwise the item's text is parsed with
            // the invariant culture, so "10.5" becomes 10.5f. Non-numeric text would throw
            // FormatException, but the combo boxes are filled only from the fixed size list.
            return selectedItem == null ? current : float.Parse(selectedItem.ToString(), CultureInfo.InvariantCulture);
        }
        #endregion function

        #region event
        /// <summary>
        /// mLoaded is set first so later resizes are handled. ReloadTable runs before the widths
        /// are read, so the baseline widths are 195, 93 and 95. The column Resize and Paint
        /// handlers are attached last, so the first column resize is measured against that
        /// baseline.
        /// </summary>
        private void GridViewChartSetting_Loaded(object sender, EventArgs e)
        {
            mLoaded = true;
            ReloadTable();

            panelVSCrollBar.BorderStyle = BorderStyle.None;
            panelVSCrollBar.Paint += panelVSCrollBar_Paint;
            
            panelHeader.BorderStyle = BorderStyle.None;
            panelHeader.Paint += panelHeader_Paint;

            // Current and last widths start equal, so no relayout happens until a column actually
            // changes width.
            m_LastCol1Width = m_HeaderCol1Width = headerPanelChartSetting.Mypanel.Width;
            m_LastCol2Width = m_HeaderCol2Width = headerPanelChartSetting.MyPanel2.Width;
            m_LastCol3Width = m_HeaderCol3Width = headerPanelChartSetting.MyPanel3.Width;

            m_GridviewLastHeight = panelContainer.Height;

            // Resizing only sets a flag; the relayout happens in the cell's next Paint, once the
            // header has applied its new width.
            headerPanelChartSetting.Mypanel.Resize += Coloumn1_Resize;
            headerPanelChartSetting.MyPanel2.Resize += Coloumn2_Resize;
            headerPanelChartSetting.MyPanel3.Resize += Coloumn3_Resize;

            headerPanelChartSetting.Mypanel.Paint += Coloumn1_Paint;
            headerPanelChartSetting.MyPanel2.Paint += Coloumn2_Paint;
            headerPanelChartSetting.MyPanel3.Paint += Coloumn3_Paint;
        }
        /// <summary>
        /// Before Load nothing is done. Afterwards the container width is adjusted against the
        /// scroll-bar panel, panel1 is shown or hidden, and the scroll-bar panel's height is
        /// adjusted against the horizontal bar.
        /// </summary>
        private void GridViewChartSetting_Resize(object sender, EventArgs e)
        {
            if (!mLoaded) return;

            //vsb event
            if (!panelContainer.VerticalScroll.Visible)
            {
                // With the designer layout, both the container's right edge and the scroll-bar
                // panel's right edge are at 418. Without vertical scrolling the container shrinks
                // by 18 to end at 400; the else branch widens it back when its right edge is at
                // 400.
                vScrollBar.Enabled = false;
                if (panelContainer.Right == panelVSCrollBar.Right)
                {
                    panelContainer.Width -= panelVSCrollBar.Width;
                }
            }
            else
            {
                if (panelContainer.Right == panelVSCrollBar.Right - panelVSCrollBar.Width)
                {
                    panelContainer.Width += panelVSCrollBar.Width;
                }
            }

            //hsb event
            if (panelContainer.HorizontalScroll.Visible)
            {
                // panel1 tracks the container's horizontal scroll visibility, so it shows exactly
                // when the container's own horizontal bar does.
                panel1.Visible = true;
            }
            else
            {
                panel1.Visible = false;
            }
            // In the designer layout both bottoms are at 391 (29 + 362 and 55 + 336). With
            // horizontal scrolling visible, the scroll-bar panel loses 18 pixels and ends at 373;
            // the next check restores those 18 pixels when horizontal scrolling disappears.
            if (vScrollBar.Visible && panelContainer.HorizontalScroll.Visible && panelVSCrollBar.Bottom == panelContainer.Bottom)
            {
                panelVSCrollBar.Height -= hScrollBar.Height;
            }
            if (!panelContainer.HorizontalScroll.Visible && panelVSCrollBar.Bottom == panelContainer.Bottom - hScrollBar.Height)
            {
                panelVSCrollBar.Height += hScrollBar.Height;
            }
            panelContainer.Refresh();
        }
        public void RefreshScrollBar()
        {
            ShowHScrollBar();
            ShowVScrollBar();
        }
        #endregion event

        #region event handle
        /// <summary>
        /// Draws a one-pixel border in the theme's ColorBorder around the header strip's display
        /// rectangle; height - 1 keeps the bottom edge inside the client area. The pen is disposed
        /// by the using block.
        /// </summary>
        private void panelHeader_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Penguin.AppCode.ThemeManager.GetInstance().ColorBorder))
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                Rectangle rect = panelHeader.DisplayRectangle;
                e.Graphics.DrawRectangle(pen, rect.Top, rect.Left, rect.Width, rect.Height - 1);
            }
        }
        /// <summary>
        /// Draws the same themed border around the container on each paint; panelContainer_Scroll
        /// calls Refresh so it is redrawn after scrolling.
        /// </summary>
        private void panelContainer_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Penguin.AppCode.ThemeManager.GetInstance().ColorBorder))
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                Rectangle rect = panelContainer.DisplayRectangle;
                e.Graphics.DrawRectangle(pen, rect.Top, rect.Left, rect.Width, rect.Height - 1);
            }
        }

        /// <summary>
        /// Only sets the flag; Coloumn1_Paint does the relayout when the cell repaints at its new
        /// size.
        /// </summary>
        private void Coloumn1_Resize(object sender, EventArgs e)
        {
            m_IsResizeCol1 = true;

        }
        /// <summary>
        /// Applies a width change in column 1 to every row. When the column shrinks while the
        /// header is wider than the container and scrolled left, the header and rows shift right by
        /// the shrink amount, or snap to X 0. Otherwise the left cells take the new width and the
        /// center and right cells move after it. For example, widening 195 to 215 (deltaX 20) puts
        /// the center cells at X 216 and the right cells at 309.
        /// </summary>
        private void Coloumn1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            if (m_IsResizeCol1)
            {
                m_IsResizeCol1 = false;
                m_HeaderCol1Width = headerPanelChartSetting.WidthColumn1;
                int deltaX = (m_HeaderCol1Width - m_LastCol1Width);
                if ((deltaX) < 0 && headerPanelChartSetting.Width > panelContainer.Width)
                {
                    if ((headerPanelChartSetting.Location.X + deltaX) < panelHeader.Left && hScrollBar.Value != 0)
                    {
                        // The header width is recomputed from the new column 1 width plus the
                        // header's current center and right widths.
                        headerPanelChartSetting.Width = m_HeaderCol1Width + lstHeaderCenterControl[0].Width + lstHeaderRightControl[0].Width;
                        if ((headerPanelChartSetting.Location.X - deltaX) < 0)
                        {
                            // Because deltaX is negative, subtracting it moves the header right;
                            // the header's -deltaX is still negative here, so it stays scrolled
                            // off to the left. For example, X -40 with deltaX -10 becomes -30.
                            headerPanelChartSetting.Location = new Point(headerPanelChartSetting.Location.X - deltaX, headerPanelChartSetting.Location.Y);
                            for (int index = 0; index < lstRowControl.Count; index++)
                            {
                                // Center and right row cells take the header cells' X positions so
                                // the columns stay aligned after the shift.
                                lstRowCenterControl[index].Location = new Point(lstHeaderCenterControl[0].Location.X, lstRowCenterControl[index].Location.Y);
                                lstRowRightControl[index].Location = new Point(lstHeaderRightControl[0].Location.X, lstRowRightControl[index].Location.Y);

                                lstRowLeftControl[index].Width = m_HeaderCol1Width;
                                // Every row takes row 0's cell widths as its total width, which
                                // keeps all rows equal because each column's cells share one
                                // width.
                                lstRowControl[index].Width = lstRowLeftControl[0].Width + lstRowCenterControl[0].Width + lstRowRightControl[0].Width;
                                lstRowControl[index].Location = new Point(lstRowControl[index].Location.X - deltaX, lstRowControl[index].Location.Y);
                            }
                        }
                        else
                        {
                            // When shifting right would reach or pass X 0, the header and all rows
                            // are pinned to X 0 instead.
                            headerPanelChartSetting.Location = new Point(0, headerPanelChartSetting.Location.Y);
                            for (int index = 0; index < lstRowControl.Count; index++)
                            {
                                lstRowControl[index].Location = new Point(0, lstRowControl[index].Location.Y);
                            }
                        }
                    }
                    else
                    {
                        headerPanelChartSetting.Width = m_HeaderCol1Width + lstHeaderCenterControl[0].Width + lstHeaderRightControl[0].Width;
                        // Here the header is not scrolled left, or the column grew, so only the
                        // sizes change: the left cell takes the new width, the center cell starts
                        // one pixel after it, and the right cell one pixel after the center.
                        for (int index = 0; index < lstRowLeftControl.Count; index++)
                        {
                            lstRowLeftControl[index].Width = m_HeaderCol1Width;
                            lstRowCenterControl[index].Location = new Point(lstRowLeftControl[index].Width + 1, lstRowCenterControl[index].Location.Y);
                            lstRowRightControl[index].Location = new Point(lstRowLeftControl[index].Width + lstRowCenterControl[index].Width + 1, lstRowRightControl[index].Location.Y);
                            lstRowControl[index].Width = lstRowLeftControl[0].Width + lstRowCenterControl[0].Width + lstRowRightControl[0].Width;

                        }
                    }
                }
                else
                {
                    headerPanelChartSetting.Width = m_HeaderCol1Width + lstHeaderCenterControl[0].Width + lstHeaderRightControl[0].Width;
                    for (int index = 0; index < lstRowLeftControl.Count; index++)
                    {
                        lstRowLeftControl[index].Width = m_HeaderCol1Width;
                        lstRowCenterControl[index].Location = new Point(lstRowLeftControl[index].Width + 1, lstRowCenterControl[index].Location.Y);
                        lstRowRightControl[index].Location = new Point(lstRowLeftControl[index].Width + lstRowCenterControl[index].Width + 1, lstRowRightControl[index].Location.Y);
                        lstRowControl[index].Width = lstRowLeftControl[0].Width + lstRowCenterControl[0].Width + lstRowRightControl[0].Width;
                    }
                }
                // The new width becomes the baseline, so the next delta is measured from the
                // layout just applied.
                ShowHScrollBar();
                m_LastCol1Width = m_HeaderCol1Width;
                panelContainer.Refresh();
            }
        }
        /// <summary>
        /// Only sets the flag; Coloumn2_Paint applies the change on the next paint of the center
        /// header cell.
        /// </summary>
        private void Coloumn2_Resize(object sender, EventArgs e)
        {
            m_IsResizeCol2 = true;
        }
        /// <summary>
        /// The same scheme as column 1 for the center column: the left cells keep their width and
        /// position, the center cells take the new width, and the right cells move after them. For
        /// example, narrowing 93 to 73 with no overflow puts the right cells at 195 + 73 + 1 = 269
        /// and makes each row 363 wide.
        /// </summary>
        private void Coloumn2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            if (m_IsResizeCol2)
            {
                m_IsResizeCol2 = false;
                m_HeaderCol2Width = headerPanelChartSetting.WidthColumn2;
                int deltaX = (m_HeaderCol2Width - m_LastCol2Width);
                if ((deltaX) < 0 && headerPanelChartSetting.Width > panelContainer.Width)
                {
                    if ((headerPanelChartSetting.Location.X + deltaX) < panelHeader.Left && hScrollBar.Value != 0)
                    {
                        headerPanelChartSetting.Width = m_HeaderCol2Width + lstHeaderLeftControl[0].Width + lstHeaderRightControl[0].Width;
                        if ((headerPanelChartSetting.Location.X - deltaX) < 0)
                        {
                            headerPanelChartSetting.Location = new Point(headerPanelChartSetting.Location.X - deltaX, headerPanelChartSetting.Location.Y);
                            for (int index = 0; index < lstRowControl.Count; index++)
                            {
                                // The center and right cells realign with the header after it
                                // shifts right by -deltaX; the center cells' width is then set to
                                // the new column width.
                                lstRowCenterControl[index].Location = new Point(lstHeaderCenterControl[0].Location.X, lstRowCenterControl[index].Location.Y);
                                lstRowRightControl[index].Location = new Point(lstHeaderRightControl[0].Location.X, lstRowRightControl[index].Location.Y);
                                lstRowCenterControl[index].Width = m_HeaderCol2Width;
                                lstRowControl[index].Width = lstRowLeftControl[0].Width + lstRowCenterControl[0].Width + lstRowRightControl[0].Width;
                                lstRowControl[index].Location = new Point(lstRowControl[index].Location.X - deltaX, lstRowControl[index].Location.Y);
                            }
                        }
                        else
                        {
                            headerPanelChartSetting.Location = new Point(0, headerPanelChartSetting.Location.Y);
                            for (int index = 0; index < lstRowControl.Count; index++)
                            {
                                lstRowControl[index].Location = new Point(0, lstRowControl[index].Location.Y);
                            }
                        }
                    }
                    else
                    {
                        // The left width comes from row 0's left cell, which ReloadTable sized the
                        // same as the header's left cell.
                        headerPanelChartSetting.Width = m_HeaderCol2Width + lstRowLeftControl[0].Width + lstHeaderRightControl[0].Width;
                        for (int index = 0; index < lstRowLeftControl.Count; index++)
                        {
                            lstRowCenterControl[index].Width = m_HeaderCol2Width;
                            lstRowRightControl[index].Location = new Point(lstRowLeftControl[index].Width + lstRowCenterControl[index].Width + 1, lstRowRightControl[index].Location.Y);
                            lstRowControl[index].Width = lstRowLeftControl[0].Width + lstRowCenterControl[0].Width + lstRowRightControl[0].Width;
                        }
                    }
                }
                else
                {
                    headerPanelChartSetting.Width = m_HeaderCol2Width + lstRowLeftControl[0].Width + lstHeaderRightControl[0].Width;
                    for (int index = 0; index < lstRowLeftControl.Count; index++)
                    {
                        lstRowCenterControl[index].Width = m_HeaderCol2Width;
                        lstRowRightControl[index].Location = new Point(lstRowLeftControl[index].Width + lstRowCenterControl[index].Width + 1, lstRowRightControl[index].Location.Y);
                        lstRowControl[index].Width = lstRowLeftControl[0].Width + lstRowCenterControl[0].Width + lstRowRightControl[0].Width;
                    }
                }
                ShowHScrollBar();
                m_LastCol2Width = m_HeaderCol2Width;
                panelContainer.Refresh();
            }
        }

        /// <summary>
        /// Only sets the flag; Coloumn3_Paint applies the change on the next paint of the right
        /// header cell.
        /// </summary>
        private void Coloumn3_Resize(object sender, EventArgs e)
        {
            m_IsResizeCol3 = true;
        }

        /// <summary>
        /// Handles the rightmost column, so in the branches without a shift only the right cells'
        /// widths and the row widths change and no cell moves. For example, widening 95 to 125
        /// makes each row 195 + 93 + 125 = 413 wide.
        /// </summary>
        private void Coloumn3_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            if (m_IsResizeCol3)
            {
                m_IsResizeCol3 = false;
                m_HeaderCol3Width = headerPanelChartSetting.WidthColumn3;
                int deltaX = (m_HeaderCol3Width - m_LastCol3Width);
                if (deltaX < 0 && headerPanelChartSetting.Width > panelContainer.Width)
                {
                    if ((headerPanelChartSetting.Location.X + deltaX) < panelHeader.Left && hScrollBar.Value != 0)
                    {
                        headerPanelChartSetting.Width = m_HeaderCol3Width + lstHeaderLeftControl[0].Width + lstRowCenterControl[0].Width;
                        if ((headerPanelChartSetting.Location.X - deltaX) < 0)
                        {
                            headerPanelChartSetting.Location = new Point(headerPanelChartSetting.Location.X - deltaX, headerPanelChartSetting.Location.Y);
                            for (int index = 0; index < lstRowControl.Count; index++)
                            {
                                // In the scrolled case the center and right cells still copy the
                                // header X positions, because the header itself has just moved.
                                lstRowCenterControl[index].Location = new Point(lstHeaderCenterControl[0].Location.X, lstRowCenterControl[index].Location.Y);
                                lstRowRightControl[index].Width = m_HeaderCol3Width;
                                lstRowRightControl[index].Location = new Point(lstHeaderRightControl[0].Location.X, lstRowRightControl[index].Location.Y);
                                lstRowControl[index].Width = lstRowLeftControl[0].Width + lstRowCenterControl[0].Width + lstRowRightControl[0].Width;
                                lstRowControl[index].Location = new Point(lstRowControl[index].Location.X - deltaX, lstRowControl[index].Location.Y);
                            }
                        }
                        else
                        {
                            headerPanelChartSetting.Location = new Point(0, headerPanelChartSetting.Location.Y);
                            for (int index = 0; index < lstRowControl.Count; index++)
                            {
                                lstRowControl[index].Location = new Point(0, lstRowControl[index].Location.Y);
                            }
                        }
                    }
                    else
                    {
                        headerPanelChartSetting.Width = m_HeaderCol3Width + lstHeaderCenterControl[0].Width + lstHeaderLeftControl[0].Width;
                        for (int index = 0; index < lstRowLeftControl.Count; index++)
                        {
                            lstRowRightControl[index].Width = m_HeaderCol3Width;
                            lstRowControl[index].Width = lstRowLeftControl[0].Width + lstRowCenterControl[0].Width + lstRowRightControl[0].Width;
                        }
                    }
                }
                else
                {
                    headerPanelChartSetting.Width = m_HeaderCol3Width + lstHeaderCenterControl[0].Width + lstHeaderLeftControl[0].Width;
                    for (int index = 0; index < lstRowLeftControl.Count; index++)
                    {
                        lstRowRightControl[index].Width = m_HeaderCol3Width;
                        lstRowControl[index].Width = lstRowLeftControl[0].Width + lstRowCenterControl[0].Width + lstRowRightControl[0].Width;
                    }
                }
                ShowHScrollBar();
                m_LastCol3Width = m_HeaderCol3Width;
                panelContainer.Refresh();
            }
        }
        /// <summary>
        /// Draws the themed border around the vertical scroll-bar panel, with width - 1 and height
        /// - 1 so the right and bottom edges fall inside the client area.
        /// </summary>
        void panelVSCrollBar_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Penguin.AppCode.ThemeManager.GetInstance().ColorBorder))
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                Rectangle rect = panelVSCrollBar.DisplayRectangle;
                e.Graphics.DrawRectangle(pen, rect.Top, rect.Left, rect.Width - 1, rect.Height - 1);
            }
        }
        /// <summary>
        /// Maps the scroll bar's value directly to the container's scroll offset; X is set to 0, so
        /// this also resets any horizontal scroll. With Maximum 200 and LargeChange 50, dragging
        /// reaches values 0 to 151. Application.DoEvents processes pending messages so the
        /// container repaints while the thumb moves.
        /// </summary>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            panelContainer.AutoScrollPosition = new Point(0, vScrollBar.Value);
            vScrollBar.Invalidate();
            Application.DoEvents();
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void hScrollBar_VisibleChanged(object sender, EventArgs e)
        {
        }
        #endregion event handle

        /// <summary>
        /// Releases the components container when disposing, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        if (disposing && (components != null))
        {
        components.Dispose();
        }
        base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The group box (425x397) holds the header strip at (6,29), the scrolling
        /// container at (6,55) sized 412x336, the vertical scroll-bar panel at (400,29) sized
        /// 18x362, and panel1 at (401,373). The anchors stretch the group box and container with
        /// the control. The Load and Resize handlers are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxChartSetting = new CustomGroupBox();
            this.panel1 = new CustomGroupBox();
            this.panelContainer = new CustomPanel();
            this.hScrollBar = new HScrollBar();
            this.panelHeader = new CustomPanel();
            this.headerPanelChartSetting = new Penguin.Controls.Chart.HeaderPanelChartSetting();
            this.panelVSCrollBar = new CustomPanel();
            this.vScrollBar = new VScrollBar();
            this.groupBoxChartSetting.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelVSCrollBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxChartSetting
            // 
            this.groupBoxChartSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxChartSetting.BorderColor = System.Drawing.Color.Black;
            this.groupBoxChartSetting.BorderSize = 1;
            this.groupBoxChartSetting.Controls.Add(this.panel1);
            this.groupBoxChartSetting.Controls.Add(this.panelContainer);
            this.groupBoxChartSetting.Controls.Add(this.panelHeader);
            this.groupBoxChartSetting.Controls.Add(this.panelVSCrollBar);
            this.groupBoxChartSetting.Location = new System.Drawing.Point(0, 0);
            this.groupBoxChartSetting.Name = "groupBoxChartSetting";
            this.groupBoxChartSetting.Size = new System.Drawing.Size(425, 397);
            this.groupBoxChartSetting.TabIndex = 0;
            this.groupBoxChartSetting.Text = "GroupBoxChartSetting";
            this.groupBoxChartSetting.TextColor = System.Drawing.Color.Black;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.BorderColor = System.Drawing.Color.Black;
            this.panel1.BorderSize = 1;
            this.panel1.Location = new System.Drawing.Point(401, 373);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(17, 18);
            this.panel1.TabIndex = 4;
            this.panel1.TextColor = System.Drawing.Color.Black;
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContainer.AutoScroll = true;
            this.panelContainer.Controls.Add(this.hScrollBar);
            this.panelContainer.Location = new System.Drawing.Point(6, 55);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(412, 336);
            this.panelContainer.TabIndex = 0;
            this.panelContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.panelContainer_Paint);
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar.LargeChange = 20;
            this.hScrollBar.Location = new System.Drawing.Point(0, 318);
            this.hScrollBar.Maximum = 62;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(413, 18);
            this.hScrollBar.SmallChange = 10;
            this.hScrollBar.TabIndex = 2;
            this.hScrollBar.Visible = false;
            this.hScrollBar.VisibleChanged += new System.EventHandler(this.hScrollBar_VisibleChanged);
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.Controls.Add(this.headerPanelChartSetting);
            this.panelHeader.Location = new System.Drawing.Point(6, 29);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(394, 26);
            this.panelHeader.TabIndex = 3;
            // 
            // headerPanelChartSetting
            // 
            this.headerPanelChartSetting.HeaderText1 = "HeaderText1";
            this.headerPanelChartSetting.HeaderText2 = "HeaderText2";
            this.headerPanelChartSetting.HeaderText3 = "HeaderText3";
            this.headerPanelChartSetting.Location = new System.Drawing.Point(1, 2);
            this.headerPanelChartSetting.Name = "headerPanelChartSetting";
            this.headerPanelChartSetting.Size = new System.Drawing.Size(389, 21);
            this.headerPanelChartSetting.TabIndex = 0;
            // 
            // panelVSCrollBar
            // 
            this.panelVSCrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelVSCrollBar.BackColor = System.Drawing.Color.Red;
            this.panelVSCrollBar.Controls.Add(this.vScrollBar);
            this.panelVSCrollBar.Location = new System.Drawing.Point(400, 29);
            this.panelVSCrollBar.Name = "panelVSCrollBar";
            this.panelVSCrollBar.Size = new System.Drawing.Size(18, 362);
            this.panelVSCrollBar.TabIndex = 1;
            this.panelVSCrollBar.Paint += new System.Windows.Forms.PaintEventHandler(this.panelVSCrollBar_Paint);
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.LargeChange = 50;
            this.vScrollBar.Location = new System.Drawing.Point(0, 26);
            this.vScrollBar.Maximum = 200;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(18, 336);
            this.vScrollBar.SmallChange = 10;
            this.vScrollBar.TabIndex = 1;
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // GridViewChartSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxChartSetting);
            this.Name = "GridViewChartSetting";
            this.Size = new System.Drawing.Size(425, 400);
            this.Load += new System.EventHandler(this.GridViewChartSetting_Loaded);
            this.Resize += new System.EventHandler(this.GridViewChartSetting_Resize);
            this.groupBoxChartSetting.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelVSCrollBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
