/*
 * Shows a dialog that lists eight kinds of color setting on the left and, for the selected kind, a
 * settings panel on the right. Each panel is built the first time its kind is selected, then
 * cached by list index and only shown or hidden after that. OK and Apply both save through
 * SaveSetting, which collects values from every panel built so far, saves them, rebuilds the color
 * images and announces the change. OK then closes the dialog, Apply keeps it open and refreshes
 * the panels, and Cancel just closes. The constructor's call order matters because the list items
 * are the localized titles read in setupControlsEN.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode.Data.Setting;
using Penguin.Languages;
using Penguin.Controls.HRSFX070000;
using Penguin.AppCode;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Penguin.Forms
{
    public partial class HRSFX070000 : MasterForm
    {
        /// <summary>
        /// Localized texts for this dialog, always looked up with the culture in _culInfo.
        /// </summary>
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof (Penguin.Languages.HRSFX070000));
        /// <summary>
        /// Values match the list positions and the indices into ColorSetting.settingKindNames and
        /// ColorSetting.colorKeys; ShowPanels handles only CurrencyDisplay differently.
        /// </summary>
        enum ControlIndex
        {
            RatePanel = 0,
            OrderRate = 1,
            StreamingOrder = 2,
            ListScreen = 3,
            CurrencyDisplay = 4,
            News = 5,
            NewsTelop = 6,
            AutoDealingSummary = 7
        }

        

        #region private/protected
        /// <summary>
        /// One slot per setting kind, null until that kind is first selected. GetData, SaveSetting
        /// and updateColorLeftList skip null slots, so only panels the user has opened are saved.
        /// </summary>
        private Penguin.Controls.HRSFX070000.GridviewDesignSetting[] arrayLeftPanel = new Penguin.Controls.HRSFX070000.GridviewDesignSetting[8];
        #endregion

        #region constructer
        /// <summary>
        /// setupControlsEN must run before InitListBoxItem, which adds the title strings it fills;
        /// with null titles the list would get null items.
        /// </summary>
        public HRSFX070000()
        {
            InitializeComponent();
            setupControlsEN();
            LoadSetting();

            InitListBoxItem();
        }

        /// <summary>
        /// Indexes outside the list are ignored; with eight items, 8 or -1 leaves the selection
        /// unchanged.
        /// </summary>
        public void SetSelectedSettingIndex(int _index)
        {
            if (listBoxLeftContainer != null
                && listBoxLeftContainer.Items.Count > 0
                && _index >= 0 && _index < listBoxLeftContainer.Items.Count)
            {
                listBoxLeftContainer.SelectedIndex = _index;
            }
        }

        #endregion

        #region setupControlsEN
        private string strRatePanelTitle;
        private string strOrderRateTitle;
        private string strStreamingOrderTitle;
        private string strListScreenTitle;
        private string strCurrencyDisplay;
        private string strNews;
        private string strNewsTelop;
        private string strAutoDealingSummary;

        /// <summary>
        /// Each title is read from the resources using the matching kind name from
        /// ColorSetting.settingKindNames as its key.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            strRatePanelTitle = rm.GetString(ColorSetting.settingKindNames[0], _culInfo);
            strOrderRateTitle = rm.GetString(ColorSetting.settingKindNames[1], _culInfo);
            strStreamingOrderTitle = rm.GetString(ColorSetting.settingKindNames[2], _culInfo);
            strListScreenTitle = rm.GetString(ColorSetting.settingKindNames[3], _culInfo);
            strCurrencyDisplay = rm.GetString(ColorSetting.settingKindNames[4], _culInfo);
            strNews = rm.GetString(ColorSetting.settingKindNames[5], _culInfo);
            strNewsTelop = rm.GetString(ColorSetting.settingKindNames[6], _culInfo);
            strAutoDealingSummary = rm.GetString(ColorSetting.settingKindNames[7], _culInfo);

            this.Text = rm.GetString("name0011", _culInfo);
            pcButton1.Text = rm.GetString("name0003", _culInfo);
            pcButton2.Text = rm.GetString("name0005", _culInfo);
            pcButton3.Text = rm.GetString("name0007", _culInfo);
            
            // With the designer values (panel top 8, height 430) the list becomes 8 + 430 - 15 =
            // 423 pixels tall.
            listBoxLeftContainer.Height = panelRightContainer.Top + panelRightContainer.Height - 15;
        }
        #endregion

        #region set style
        /// <summary>
        /// Runs from the Load handler, so theme fonts and colors replace the designer values before
        /// the form is shown.
        /// </summary>
        private void SetThemes()
        {
            this.listBoxLeftContainer.Font = ThemeManager.CurrentTheme.FontBase;
            this.pcButton1.Font = ThemeManager.CurrentTheme.FontBase;
            this.pcButton2.Font = ThemeManager.CurrentTheme.FontBase;
            this.pcButton3.Font = ThemeManager.CurrentTheme.FontBase;

            this.pcButton1.EnableFocus = true;
            this.pcButton2.EnableFocus = true;
            this.pcButton3.EnableFocus = true;

            this.panelRightContainer.BackColor = ThemeManager.CurrentTheme.BGColor;
            this.BackColor = ThemeManager.CurrentTheme.BGColor;
            this.formBackground.BackColor = ThemeManager.CurrentTheme.BGColor;
        }
        #endregion

        private void InitListBoxItem()
        {
            this.listBoxLeftContainer.Items.AddRange(new object[] {
            this.strRatePanelTitle,
            this.strOrderRateTitle,
            this.strStreamingOrderTitle,
            this.strListScreenTitle,
            this.strCurrencyDisplay,
            this.strNews,
            this.strNewsTelop,
            this.strAutoDealingSummary});      
            // Selecting the first item raises SelectedIndexChanged, which builds and shows the
            // first panel during construction.
            this.listBoxLeftContainer.SelectedIndex = 0;
        }

        // show right panel items
        private void ShowPanels()
        {
            // right panel selection
            int _selectIndex = listBoxLeftContainer.SelectedIndex;
            if(_selectIndex > this.arrayLeftPanel.Length)
                return;
            Penguin.Controls.HRSFX070000.GridviewDesignSetting _setting = arrayLeftPanel[_selectIndex];
            if (_setting == null)
            {
                // The currency display kind gets its own panel type; every other kind gets a
                // color-picker panel sized by the number of color keys for that kind.
                if (_selectIndex != (int)ControlIndex.CurrencyDisplay)
                {
                    _setting = new Penguin.Controls.HRSFX070000.GridviewColorPickerDesignSetting(ColorSetting.colorKeys[_selectIndex].Length, _selectIndex, rm, _culInfo);
                    _setting.Location = new System.Drawing.Point(160, 3);
                    // At creation the height is 8 + 430 - 10 = 428; it is reset at the end of
                    // ShowPanels to the top-plus-height minus 15.
                    _setting.Height = this.panelRightContainer.Top + this.panelRightContainer.Height - 10;
                    arrayLeftPanel[_selectIndex] = _setting;

                    // The panel fills the space right of the list: 464 - 160 - 10 = 294 pixels
                    // wide with designer sizes.
                    _setting.Width = this.panelRightContainer.Width - _setting.Location.X - 10;
                    this.panelRightContainer.Controls.Add(_setting);
                }
                else
                {
                    _setting = new Penguin.Controls.HRSFX070000.GridviewCurrencyDisplayDesignSetting(rm, _culInfo);
                    _setting.Location = new System.Drawing.Point(160, 3);
                    _setting.Height = this.panelRightContainer.Top + this.panelRightContainer.Height - 10;
                    arrayLeftPanel[_selectIndex] = _setting;

                    _setting.Width = this.panelRightContainer.Width - _setting.Location.X - 10;
                    this.panelRightContainer.Controls.Add(_setting);
                }
            }
            // The selected panel is shown and every other built panel hidden, so only one panel is
            // visible at a time.
            _setting.Visible = true;

            for (int i = 0; i < arrayLeftPanel.Length; i++)
            {
                if (i != _selectIndex && arrayLeftPanel[i] != null)
                    arrayLeftPanel[i].Visible = false;
            }
            // Runs on every selection, so cached panels also get the 15-pixel margin, e.g. 8 + 430
            // - 15 = 423.
            _setting.Height = this.panelRightContainer.Top + this.panelRightContainer.Height - 15;
        }

        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                cp.ExStyle |= 0x00080000;   // Turn on WS_EX_LAYERED
                return cp; 
            }
        }

        [DllImport("user32.dll")]
        private static extern bool SetLayeredWindowAttributes(IntPtr hwnd, uint crKey, byte bAlpha, uint dwFlags);

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // A layered window is painted only once its attributes are set; full alpha keeps it
            // opaque when no opacity or transparency key is in use. Where user32 has no such
            // entry (Mono's Windows Forms), nothing is set.
            if (this.Opacity >= 1.0 && this.TransparencyKey.IsEmpty)
            {
                try
                {
                    SetLayeredWindowAttributes(this.Handle, 0, 255, 0x2);    // LWA_ALPHA
                }
                catch (EntryPointNotFoundException)
                {
                }
            }
        }

        public override void LoadSetting()
        {
            base.LoadSetting();
        }

        /// <summary>
        /// Pulls the edited values out of each built panel's controls; SaveSetting calls this
        /// before asking the panels to save.
        /// </summary>
        private void GetData()
        {
            for (int i = 0; i < arrayLeftPanel.Length; i++)
            {
                if (arrayLeftPanel[i] != null)
                    arrayLeftPanel[i].GetData();
            }
        }

        /// <summary>
        /// Order: base save, then panel data is collected and saved, then images are rebuilt and
        /// listeners told, so listeners see the saved colors.
        /// </summary>
        public override void SaveSetting()
        {
            base.SaveSetting();
            GetData();
            for (int i = 0; i < arrayLeftPanel.Length; i++)
            {
                if (arrayLeftPanel[i] != null)
                    arrayLeftPanel[i].Save();
            }
            // Images are rebuilt before the event fires so that handlers reading them get the new
            // colors.
            ColorSetting.remakeImages();
            ColorSettingEventCentral.GetInstance().FireEvent(null, null);

            // The news details window is only recolored when it exists and has not been disposed.
            if (NewsDetails.GetInstance() != null && !NewsDetails.GetInstance().IsDisposed)
            {
                NewsDetails.GetInstance().InitColor();
            }
        }

        /// <summary>
        /// left selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The panel is switched first, then the list and the right panel with its children are
            // repainted.
            this.ShowPanels();
            listBoxLeftContainer.Invalidate();
            this.panelRightContainer.Invalidate(true);
        }


        private void HRSFX070000_Load(object sender, EventArgs e)
        {
            SetThemes();
            panelRightContainer.BorderStyle = BorderStyle.None;
            // The border is drawn by panel1_Paint in the theme color instead of the standard
            // border.
            panelRightContainer.Paint += new PaintEventHandler(panel1_Paint);
            this.MinimumSize = new System.Drawing.Size(495, 509);
            // OwnerDrawVariable makes the list ask listBox1_MeasureItem for each item height and
            // listBox1_DrawItem to paint each item; both are wired here, at Load, not in the
            // designer.
            listBoxLeftContainer.DrawMode = DrawMode.OwnerDrawVariable;
            listBoxLeftContainer.DrawItem += new DrawItemEventHandler(listBox1_DrawItem);
        }

        public void panel1_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(ThemeManager.CurrentTheme.NewGridBorderColor))
            {
                Rectangle r = panelRightContainer.DisplayRectangle;
                e.Graphics.DrawRectangle(p, r.Top, r.Left, r.Width - 1, r.Height - 1);
            }
        }

        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            int index = e.Index;
            Graphics g = e.Graphics;

            // Only a selected item gets its background painted, filled in silver over the default
            // background.
            foreach (int i in listBoxLeftContainer.SelectedIndices)
            {
                if (index == i)
                {
                    e.DrawBackground();

                    g.FillRectangle(new SolidBrush(Color.Silver), e.Bounds);
                }
            }

            Font font = listBoxLeftContainer.Font;
            Color color = listBoxLeftContainer.ForeColor;
            string itemText = listBoxLeftContainer.Items[index].ToString();
            // Text is always black, drawn 3 pixels below the item's top to center it within the
            // 19-pixel row.
            g.DrawString(itemText, font, new SolidBrush(Color.Black),
                (float)e.Bounds.X, (float)(e.Bounds.Y + 3));

            e.DrawFocusRectangle();
        }

        private void updateColorLeftList()
        {
            for (int i = 0; i < arrayLeftPanel.Length; i++)
            {
                if (arrayLeftPanel[i] != null)
                    arrayLeftPanel[i].UpdateColorLeftList();
            }
        }

        #region Button Event
        private void pcButton1_Click(object sender, EventArgs e)
        {
            this.SaveSetting();
            this.Close();
        }

        private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Every item is 19 pixels high, replacing the ItemHeight of 14 set in the designer
            // once owner drawing is on.
            e.ItemHeight = 19;
        }
        private void pcButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Apply saves like OK but keeps the dialog open, then asks each built panel to refresh its
        /// left list with the saved colors.
        /// </summary>
        private void pcButton3_Click(object sender, EventArgs e)
        {
            this.SaveSetting();
            this.updateColorLeftList();
        }
        #endregion
    }
}
