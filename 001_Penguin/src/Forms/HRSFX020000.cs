/*
 * Shows live bid/ask rates as a grid of Screen18Control tiles, one per displayed symbol, in a flow
 * panel that is laid out again on each resize. The constructor builds the ordered symbol list and
 * the menu state. Load creates the tiles, seeds them from the price snapshot and subscribes to
 * rate pushes, and a timer fades each tile's rise/fall highlight. Index i of
 * flowLayoutPanel1.Controls, _currencyPairList, _rawData, _arrowBid and _arrowAsk is treated as
 * the same symbol, and drag-and-drop moves all five together. Menu handlers change display mode,
 * highlight style and order method, and order choices are shared with same-type forms in other
 * workspaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Penguin.AppCode;
using AppConfig = Penguin.AppCode.ThemeManager;
using Penguin.Controls;           
using Penguin.Controls.CustomControl;
using Penguin.Controls.Components;
using Penguin.Controls.DragDropLib;

namespace Penguin.Forms
{
    using Data = Penguin.AppCode.Data;

    public class HRSFX020000 : MDIForm
    {
        #region Public variables
        /// <summary>
        /// One-shot switch read by UpdateLotValue. When it is false, the next matching call still
        /// stores the lot number and refreshes the setting dialog, but it skips the tile and then
        /// sets this back to true, so clearing it suppresses exactly one tile refresh.
        /// </summary>
        public bool CanUpdateLotValue
        {
            get
            {
                return _updateLotValue;
            }
            set
            {
                _updateLotValue = value;
            }
        }

        /// <summary>
        /// Setting it also rewrites the menu tooltips through ShowHideTooltip. Unlike
        /// Tooltip(bool), it leaves the tiles' own tooltips as they are.
        /// </summary>
        public bool ShowTooltip
        {
            get
            {
                return _showTooltip;
            }
            set
            {
                _showTooltip = value;
                ShowHideTooltip(_showTooltip);
            }
        }
        #endregion

        #region Private variables
        private readonly string _path = AppConfig.Instance().StartupPath + @"\Penguin.xml";
        /// <summary>
        /// Set by OnFormClosing after the base handler runs. OnActivated checks it so that an
        /// activation arriving while the form closes does not push focus into tiles that are about
        /// to be cleared.
        /// </summary>
        private bool _isClosing;

        // Presentation
        private int _dispalyMethod; // Display method
        /// <summary>
        /// Value handed to every tile through setOrderMethod and written into settings records. Its
        /// numbering differs from OrderMethodRateSetting.RatePanelOrderMethod: here quick is 8,
        /// normal 0, streaming 1, plain one-click 2 and the five one-click variants 3 to 7, while
        /// the shared setting uses 0, 1, 5 and 6 plus pip flags.
        /// </summary>
        private int _orderMethod = 8; // Order method                             
        /// <summary>
        /// Holds one of the DISPLAY_MODE_* values. It is sent to tiles as showLotBar and decides
        /// the minimum tile size kept in _minW and _minH.
        /// </summary>
        private int _displayMode = DISPLAY_MODE_LOT; // Display mode other
        /// <summary>
        /// Mode in force before the last display-mode change, passed together with the new mode to
        /// showHideLotBar; tiles built by CreateControls get -1 in its place.
        /// </summary>
        private int _oldDisplayMode = 1; // Display mode other
        /// <summary>
        /// Tile size from the last CalculationWH pass, which SetPanelsSize then applies to every
        /// tile.
        /// </summary>
        private int _panelWidth;
        private int _panelHeight;
        /// <summary>
        /// Grid shape from the last layout pass; CalculationWH grows it one column or one row at a
        /// time until columns times rows covers the tile count.
        /// </summary>
        private int _currentColumnsCount = 1;
        private int _currentRowsCount = 1;
        private bool _showTooltip = true;

        // Frame
        private const int DISPLAY_METHOD_BG = 0;
        private const int DISPLAY_METHOD_ICON = 1;
        private const int DISPLAY_MODE_SIMPLE = 0;
        private const int DISPLAY_MODE_LOT = 1;
        private const int DISPLAY_MODE_LABEL = 2;
        private const int DISPLAY_MODE_LABEL_LOT = 3;
        /// <summary>
        /// Count of leading fields in a comma-separated settings record: workspace index, display
        /// method, order method, display mode and display count. CreateNewString writes them in
        /// that order, and ProcessSettingData skips records shorter than this and reads symbol
        /// codes from this index on.
        /// </summary>
        private const int MENU_ITEMS_MAX = 5;
        /// <summary>
        /// Minimum tile sizes per display mode, set by UpdateMenuStatus and the display-mode
        /// handlers: simple 133x65, lot 197x91, label 257x91, label with lot 257x125.
        /// </summary>
        private const int HAVE_LOT_MIN_WIDTH = 197;
        private const int HAVE_LABEL_MIN_WIDTH = 257;
        private const int HAVE_LOT_MIN_HEIGHT = 91;
        private const int HAVE_LOT_LABEL_MIN_HEIGHT = 125;
        private const int NO_LOT_MIN_WIDTH = 133;
        private const int NO_LOT_MIN_HEIGHT = 65;
        /// <summary>
        /// Pixels taken off each tile's share of the width and height in CalculationWH, leaving
        /// space between tiles.
        /// </summary>
        private const int PANEL_GAP = 6;

        // RateDistributionSetting
        private Penguin.Dialogs.HRSFX020001 _hrsfx020001;

        // Multi language
        private readonly ResourceManager _resourceManager;

        // Setting data
        private StringCollection _settingInformation; // Setting data  
        /// <summary>
        /// Number of leading entries in _currencyPairList that get a tile; the entries after it are
        /// master symbols kept in the list for the symbol dialog but not shown.
        /// </summary>
        private int _currencyPairDisplayCnt;

        // Data
        private List<Data.Collection.CURRENCYPAIR> _currencyPairList = new List<Data.Collection.CURRENCYPAIR>();
        /// <summary>
        /// Maps SymbolCode to its Screen18Control. The Hashtable indexer yields null for a missing
        /// key and Add throws on a duplicate key, so every rebuild clears this table before the
        /// tiles are registered again.
        /// </summary>
        private Hashtable _controlList = new Hashtable();
        /// <summary>
        /// Price snapshot per displayed tile, in tile order, rebuilt by CreateRawData.
        /// UpdateDataAfterPush uses it to find which index a push belongs to and writes each pushed
        /// bid and ask back into it.
        /// </summary>
        private List<Penguin.Data.PriceAndQuotation> _rawData = new List<Penguin.Data.PriceAndQuotation>();
        /// <summary>
        /// Set by the settings loaders after they build tiles, so the Load handler does not create
        /// a second set.
        /// </summary>
        private bool _createdControls;
        /// <summary>
        /// Latest pushed rate, stored by Raw_UpdateRate immediately before UpdateDataAfterPush
        /// reads it.
        /// </summary>
        private Data.PushRate _newRate;
        private bool _updateLotValue = true;

        // Color
        private List<int> _arrowBid;
        /// <summary>
        /// Per-tile highlight counters for ask and, on the line above, bid. A push that raises a
        /// price sets the counter to 6 and one that lowers it sets -6; each timer tick steps it
        /// toward zero, and a counter of zero puts the default background back.
        /// </summary>
        private List<int> _arrowAsk;
        /// <summary>
        /// Window captions for the five one-click variants, built by UpdateTitle and applied by the
        /// constructor and by controlCheckedOrderMethod.
        /// </summary>
        private string _oneClickIfLimitTitle;
        private string _oneClickIfStopTitle;
        private string _oneClickIfTrailTitle;
        private string _oneClickOcoStopTitle;
        private string _oneClickOcoTrailTitle;
        /// <summary>
        /// Theme colours loaded by InitDefaultColors at construction and again whenever the design
        /// settings are saved.
        /// </summary>
        private Color _colorBgDown;
        private Color _textColorUp;
        private Color _colorBgUp;
        private Color _textColorDown;
        private Color _colorBackground;

        /// <summary>
        /// Start at the lot-mode minimums to match the initial _displayMode, DISPLAY_MODE_LOT.
        /// </summary>
        private int _minW = HAVE_LOT_MIN_WIDTH;
        private int _minH = HAVE_LOT_MIN_HEIGHT;
        /// <summary>
        /// Caption suffixes built by UpdateTitle. One of the cross pair is chosen from the order
        /// group's cross setting, and the dealt message is added when ShowDealAcceptanceMsg is 0.
        /// </summary>
        private string _haveCross;
        private string _noCross;
        private string _dealtMessage;

        // DND
        public Penguin.Controls.Components.PCNumericUpDown focusControl;

        /// <summary>
        /// Created and started in the Load handler with AppConfig's AnimationInterval; FormClosed
        /// stops and disposes it before any data is cleared.
        /// </summary>
        private Timer _animationTimer;
        /// <summary>
        /// Cleared after the symbol list is changed through the dialog. While it is false and
        /// focusControl is null, ResetFocus stops after focusing the two panels and does not move
        /// focus into a tile.
        /// </summary>
        private bool _needFocus = true;
        /// <summary>
        /// Set when a drag leaves the panel; the timer tick restarts the drag once the cursor is
        /// back inside the form with the left button still held, and then clears it.
        /// </summary>
        private bool isDragLeave;
        /// <summary>
        /// False after simple mode is chosen, either from the menu or by UpdateMenuStatus, and the
        /// simple-mode handler returns early while it is false. The two label modes leave it
        /// unchanged.
        /// </summary>
        private bool _isDisplayMode = true;
        /// <summary>
        /// Control index of the tile pressed at MouseDown, or -1 when no drag is pending.
        /// </summary>
        private int dragItemIndex = -1;
        /// <summary>
        /// Bitmap of the pressed tile used as the drag image. A non-null value means a drag is
        /// pending; it is cleared on drop or when the timer sees the left button released.
        /// </summary>
        private Bitmap dragImage;
        /// <summary>
        /// True between OnResizeBegin and OnResizeEnd, so OnSizeChanged skips its scroll refresh
        /// while the user is dragging the frame.
        /// </summary>
        private bool isOnResizeBegin;
        /// <summary>
        /// Width recorded after each accepted resize pass; -1 until the first one.
        /// </summary>
        private int _oldWidth = -1;
        #endregion

        #region Constructor
        public HRSFX020000()
        {
            // The designer controls and menu items must exist first, since every later step reads
            // or sets them.
            InitializeComponent();

            // Colours are read before any tile is built, since the push and timer code paint with
            // them.
            InitDefaultColors();
            
            // The form paints through an off-screen buffer, and all painting happens in WM_PAINT.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);

            // Must be created before UpdateMenuStatus: when the stored RatePanelOrderMethod is not
            // 0, 1, 5 or 6, UpdateMenuStatus clicks the Quick Order item, and that handler builds
            // captions through this manager.
            _resourceManager = new ResourceManager(typeof(Languages.HRSFX020000));
            // _dispalyMethod is still 0 here, so the background-animation item gets the check; the
            // order item follows the shared setting, and the display-mode item follows
            // _displayMode, which starts in lot mode.
            UpdateMenuStatus();
            mdiControlPanel1.ApplyLanguage(_culInfo);
            mdiControlPanel1.ApplyTheme(_theme);
            // Right menu
            mdiControlPanel1.IsMenuDisplayStyleButtonVisibile = true;
            // The display-style button opens the display menu beneath itself, the menu button
            // opens the setting menu, and a mouse press on the title panel resets focus.
            mdiControlPanel1.MenuDisplayStyleButton.Click += pictureBoxDisplayStyle_Click;
            mdiControlPanel1.MenuStrip = contextMenuStripSettingMenu;
            mdiControlPanel1.MenuButtonVisibile = true;
            mdiControlPanel1.MouseDown += mdiControlPanel1_MouseDown;
            mdiControlPanel1.Refresh();

            // RateDistributionSetting
            _hrsfx020001 = new Penguin.Dialogs.HRSFX020001(0);

            // Builds _currencyPairList and _currencyPairDisplayCnt. The symbol dialog created just
            // above is handed both on the next line and is reused for every later symbol change.
            CreateData();

            _hrsfx020001.updateData(_currencyPairDisplayCnt, _currencyPairList);

            // Runs UpdateTitle, which builds the one-click captions and the cross and dealt
            // suffixes that the caption code below appends; before this call those strings are
            // still null.
            setupControlsEN();

            // Starts in the normal tab state; OnSizeChanged compares this value against MAXIMIZE.
            AttachedState = (int)Penguin.Controls.TabMDI.TAB_STATE.NORMAL;

            // Starts from the stored value; the chain below replaces it with the value for
            // whichever order item is checked, and keeps it only when none is checked.
            _orderMethod = Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod;

            // Only the first checked item in this chain sets the caption and _orderMethod, so the
            // quick order item wins over the others if more than one is checked.
            var lit = "strOrderSettingTitle_Quick_OrderSetting";
            if (itemSettingMenu_OrderClickMethod_QuickOrder.Checked)
            {
                Text = _resourceManager.GetString(lit, _culInfo);
                mdiControlPanel1.Text = _resourceManager.GetString(lit, _culInfo);
                _orderMethod = 8;
            }
            else if (itemSettingMenu_OrderClickMethod_NormalOrder.Checked)
            {
                lit = "strOrderSettingTitle_Normal_OrderSetting";
                Text = _resourceManager.GetString(lit, _culInfo);
                mdiControlPanel1.Text = _resourceManager.GetString(lit, _culInfo);
                _orderMethod = 0;
            }
            else if (itemSettingMenu_OrderClickMethod_StreamingOrder.Checked)
            {
                lit = "strOrderSettingTitle_Streaming_OrderSetting";
                Text = _resourceManager.GetString(lit, _culInfo);
                mdiControlPanel1.Text = _resourceManager.GetString(lit, _culInfo);
                _orderMethod = 1;
            }
            else if (itemSettingMenu_OrderClickMethod_OneClick.Checked)
            {
                lit = "strOrderSettingTitle_OneClick_OrderSetting";
                Text = _resourceManager.GetString(lit, _culInfo);
                mdiControlPanel1.Text = _resourceManager.GetString(lit, _culInfo);
                _orderMethod = 2;
            }
            else if (toolStrip_OneClick_IFLimit.Checked)
            {
                Text = _oneClickIfLimitTitle;
                mdiControlPanel1.Text = _oneClickIfLimitTitle;
                _orderMethod = 3;
            }
            else if (toolStrip_OneClick_IFStop.Checked)
            {
                Text = _oneClickIfStopTitle;
                mdiControlPanel1.Text = _oneClickIfStopTitle;
                _orderMethod = 4;
            }
            else if (toolStrip_OneClick_IFTrail.Checked)
            {
                Text = _oneClickIfTrailTitle;
                mdiControlPanel1.Text = _oneClickIfTrailTitle;
                _orderMethod = 5;
            }
            else if (toolStrip_OneClick_OCOStop.Checked)
            {
                Text = _oneClickOcoStopTitle;
                mdiControlPanel1.Text = _oneClickOcoStopTitle;
                _orderMethod = 6;
            }
            else if (toolStrip_OneClick_OCOTrail.Checked)
            {
                Text = _oneClickOcoTrailTitle;
                mdiControlPanel1.Text = _oneClickOcoTrailTitle;
                _orderMethod = 7;
            }

            // The normal, streaming and quick group takes its cross suffix from CrossOrder and the
            // one-click group from PipCrossOrder; a value of 1 selects _haveCross and any other
            // value _noCross.
            if (itemSettingMenu_OrderClickMethod_NormalOrder.Checked ||
                itemSettingMenu_OrderClickMethod_StreamingOrder.Checked ||
                itemSettingMenu_OrderClickMethod_QuickOrder.Checked)
            {
                if (Data.Setting.InitValueSetting.Instance().CrossOrder == 1)
                {
                    Text = Text + _haveCross;
                    mdiControlPanel1.Text += _haveCross;
                }
                else
                {
                    Text = Text + _noCross;
                    mdiControlPanel1.Text += _noCross;
                }
            }

            if (itemSettingMenu_OrderClickMethod_OneClick.Checked ||
               toolStrip_OneClick_IFLimit.Checked ||
               toolStrip_OneClick_IFStop.Checked ||
               toolStrip_OneClick_IFTrail.Checked ||
               toolStrip_OneClick_OCOStop.Checked ||
               toolStrip_OneClick_OCOTrail.Checked)
            {
                if (Data.Setting.InitValueSetting.Instance().PipCrossOrder == 1)
                {
                    Text = Text + _haveCross;
                    mdiControlPanel1.Text += _haveCross;
                }
                else
                {
                    Text = Text + _noCross;
                    mdiControlPanel1.Text += _noCross;
                }
            }
            // The dealt suffix is appended last, after the cross suffix.
            if (Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 0)
            {
                Text = Text + _dealtMessage;
                mdiControlPanel1.Text += _dealtMessage;
            }

            // Unsubscribed in FormClosed; until then a design-settings save reloads the colours of
            // this form and of its tiles.
            Data.Setting.ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
        }

        #endregion

        #region MDIForm events
        /// <summary>
        /// The button's location is converted with this form's PointToScreen and its height is
        /// added, so the display menu opens just below the button.
        /// </summary>
        private void pictureBoxDisplayStyle_Click(object sender, EventArgs e)
        {            
            var point = PointToScreen(mdiControlPanel1.MenuDisplayStyleButton.Location);
            point.Y = point.Y + mdiControlPanel1.MenuDisplayStyleButton.Height;

            contextMenuStripDisplayStyleButton.Show(point);
        }

        /// <summary>
        /// Drag events set up in OnShown are removed here, and _isClosing is raised so a later
        /// activation does not reset focus.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            flowLayoutPanel1.RemoveDragEvent();

            _isClosing = true;
        }

        /// <summary>
        /// A zero client size skips both the base handler and the re-layout, so this override does
        /// not fit tiles into an empty area.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (ClientSize != Size.Empty)
            {
                base.OnResize(e);

                SetPanelsSize();

                _oldWidth = Size.Width;
            }
        }

        /// <summary>
        /// When the tab is maximized, visible and not in a user resize, AutoScroll is switched off
        /// and on after the current message is handled, so the flow panel sets up its scroll bars
        /// again for the new size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (!isOnResizeBegin && AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MAXIMIZE && Visible)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    flowLayoutPanel1.AutoScroll = false;
                    flowLayoutPanel1.AutoScroll = true;
                }));
            }
        }

        protected override void OnResizeBegin(EventArgs e)
        {
            base.OnResizeBegin(e);
            isOnResizeBegin = true;
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            isOnResizeBegin = false;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (!_isClosing)
            {
                ResetFocus();
            }
        }

        /// <summary>
        /// Growing and then shrinking the flow panel by one pixel leaves its width unchanged but
        /// raises two resize passes, so its tiles are laid out again.
        /// </summary>
        protected override void UpdateLayoutAfterCopyMinimize()
        {
            base.UpdateLayoutAfterCopyMinimize();
            flowLayoutPanel1.Width += 1;
            flowLayoutPanel1.Width -= 1;
        }


        #endregion

        #region Region for update data when push, settings save events.

        /// <summary>
        /// Reads the rate-panel increase, decrease and general background colours and the two text
        /// colours from the current theme setting.
        /// </summary>
        private void InitDefaultColors()
        {
            _colorBgUp = Data.Setting.ColorSetting.CurrentThemeSetting.RPIncreasedValueBackgroundColor;
            _colorBgDown = Data.Setting.ColorSetting.CurrentThemeSetting.RPDescreasedValueBackgroundColor;
            _textColorDown = Data.Setting.ColorSetting.CurrentThemeSetting.RPDescreasedValueTextColor;
            _textColorUp = Data.Setting.ColorSetting.CurrentThemeSetting.RPIncreasedValueTextColor;
            _colorBackground = Data.Setting.ColorSetting.CurrentThemeSetting.RPGeneralBackgroundColor;
        }

        /// <summary>
        /// The colour comes from CommonUtility.GetGradientColor using the counter before it steps, and the
        /// stepped counter is returned to be stored. A counter of 6 is painted with the colour for
        /// 6 and saved as 5.
        /// </summary>
        private int ArrowColor(int arrow, Color backgroundColor, out Color color)
        {
            color = CommonUtility.GetGradientColor(arrow,
                    backgroundColor,
                    _colorBgDown,
                    _colorBgUp);
            // The step itself is left to the one-argument overload, so background and icon modes
            // count down at the same rate.
            return ArrowColor(arrow);
        }

        /// <summary>
        /// Moves the counter one step toward zero: 6 becomes 5, -6 becomes -5, 1 becomes 0 and 0
        /// stays 0. After a push sets 6, the ticks leave 5, 4, 3, 2 and 1 highlighted and the sixth
        /// tick reaches 0, which restores the default background.
        /// </summary>
        private int ArrowColor(int arrow)
        {
            if (arrow > 0)
            {
                arrow--;
            }
            else if (arrow < 0)
            {
                arrow++;
            }
            return arrow;
        }

        #endregion

        #region Create/clear temp data
        /// <summary>
        /// Builds the symbol order from the default rate-panel list: known codes first, in list
        /// order, then every master symbol the list does not name. Example: a list of A and B with
        /// master A, B, C gives A, B, C with a display count of 2. Unknown codes are dropped; when
        /// none are known, the count becomes the master count capped at 10, so 14 master symbols
        /// give a count of 10.
        /// </summary>
        private void CreateData()
        {
            // All display symbols. 
            var displayList = Data.Collection.CurrencyPairDefault.Instance().LstCurrencyPairDefaultRatePanel;

            if (_currencyPairList != null)
            {
                _currencyPairList.Clear();
            }

            for (var i = 0; i < displayList.Count; i++)
            {
                var currencyPair = Data.Collection.CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(displayList[i]);
                if (currencyPair != null && _currencyPairList != null)
                {
                    _currencyPairList.Add(currencyPair);
                }
            }

            // Number of symbols to be displayed. 
            _currencyPairDisplayCnt = _currencyPairList.Count;
            // When only some listed codes were found, the shared default list is rewritten to hold
            // just the found pairs, and the master pass below checks against that shortened list.
            if (_currencyPairDisplayCnt > 0 && _currencyPairDisplayCnt < displayList.Count)
            {
                displayList.Clear();
                for (var i = 0; i < _currencyPairDisplayCnt; i++)
                {
                    displayList.Add(_currencyPairList[i].ToString());
                }
            }
            else if (_currencyPairDisplayCnt == 0)
            {
                _currencyPairDisplayCnt = Data.Collection.CurencyPairs.Instance().Master.Count > 10 ? 10 : Data.Collection.CurencyPairs.Instance().Master.Count;
            }

            // All display symbols. 
            for (var i = 0; i < Data.Collection.CurencyPairs.Instance().Master.Count; i++)
            {
                // Not in the list file.
                if (!displayList.Contains(Data.Collection.CurencyPairs.Instance().Master[i].SymbolCode))
                {
                    var currencyPair = Data.Collection.CurencyPairs.Instance().Master[i];
                    _currencyPairList.Add(currencyPair);
                }
            }
        }

        /// <summary>
        /// Rebuilds _rawData and zeroed highlight counters for the displayed tiles from the initial
        /// snapshot. With no snapshot list both stay empty, and since UpdateDataInit and
        /// UpdateDataAfterPush walk _rawData, no tile is then seeded or updated by pushes.
        /// </summary>
        private void CreateRawData()
        {
            if (_arrowAsk != null)
            {
                _arrowAsk.Clear();
                _arrowBid.Clear();
            }

            _rawData.Clear();

            if (Data.Collection.Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos == null)
            {
                return;
            }

            // One snapshot entry and one zero bid and ask counter per displayed symbol, in list
            // order, so index i here matches tile i in the flow panel.
            for (var i = 0; i < _currencyPairDisplayCnt; i++)
            {
                var symbolCode = _currencyPairList[i].SymbolCode;
                // A symbol missing from the snapshot gets a placeholder whose bid and ask are
                // empty strings.
                var priceAndQuotation = GetPriceAndQuotation(symbolCode);

                _rawData.Add(priceAndQuotation);

                _arrowAsk.Add(0);
                _arrowBid.Add(0);
            }
        }

        /// <summary>
        /// Fills the localized menu texts and the caption pieces used by the constructor and
        /// controlCheckedOrderMethod; the first two items read their strings from other forms'
        /// language resources, through managers created on each call.
        /// </summary>
        private void UpdateTitle()
        {
            itemSettingDipslay.Text = new ResourceManager(typeof(Languages.HRSFX070000)).GetString("strDisplayNew_DisplaySetting", _culInfo);
            itemOrderSettingDisplay.Text = new ResourceManager(typeof(Languages.OrderSetting)).GetString("strOrderSetting_Title", _culInfo);
            itemDisplayMenu_CommentSetting.Text = _resourceManager.GetString("strComment_Setting", _culInfo);
            itemDisplayMenu_CommentSetting.ToolTipText = _resourceManager.GetString("ttlComment_Setting", _culInfo);

            itemSettingMenuChangeDisplayCurrencyPairs.Text = _resourceManager.GetString("strIcon_DisplaySymbolSetting", _culInfo);
            itemDisplayMenuTimeRateUpdateDisplayMethod.Text = _resourceManager.GetString("strIcon_MenuDisplaySetting", _culInfo);
            itemDisplayMenu_BackgroundColorAnimation.Text = _resourceManager.GetString("strIcon_RateChangeColorOnlyOn", _culInfo);
            itemDisplayMenu_IconDisplay.Text = _resourceManager.GetString("strIcon_RateChangeIconOnly", _culInfo);
            itemSettingMenu_OrderClickMethod.Text = _resourceManager.GetString("strIcon_MenuOrderSetting", _culInfo);
            itemSettingMenu_OrderClickMethod_QuickOrder.Text = _resourceManager.GetString("strIcon_RateOrderQuick", _culInfo);
            itemSettingMenu_OrderClickMethod_NormalOrder.Text = _resourceManager.GetString("strIcon_RateOrderStandard", _culInfo);
            itemSettingMenu_OrderClickMethod_StreamingOrder.Text = _resourceManager.GetString("strIcon_RateOrderStreaming", _culInfo);
            itemSettingMenu_OrderClickMethod_OneClick.Text = _resourceManager.GetString("strIcon_RateOrder1Click", _culInfo);
            itemDisplayMenu_DisplayMode.Text = _resourceManager.GetString("strIcon_DisplayMode", _culInfo);
            itemDisplayMenu_DisplayMode_SimpleRateDisplay.Text = _resourceManager.GetString("strIcon_ModeOnlyRate", _culInfo);
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Text = _resourceManager.GetString("strIcon_ModeRateAndLots", _culInfo);
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Text = _resourceManager.GetString("strIcon_ModeRateAndChangeRatio", _culInfo);
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Text = _resourceManager.GetString("strIcon_ModeRateAndLotAndChangeRatio", _culInfo);

            toolStrip_OneClick_IFLimit.Text = _resourceManager.GetString("strIcon_1Click_Order_ifLimit", _culInfo);
            toolStrip_OneClick_IFStop.Text = _resourceManager.GetString("strIcon_1Click_Order_ifStop", _culInfo);
            toolStrip_OneClick_IFTrail.Text = _resourceManager.GetString("strIcon_1Click_Order_ifTrail", _culInfo);
            toolStrip_OneClick_OCOStop.Text = _resourceManager.GetString("strIcon_1Click_Order_OCOStop", _culInfo);
            toolStrip_OneClick_OCOTrail.Text = _resourceManager.GetString("strIcon_1Click_Order_OCOTrail", _culInfo);

            // Each one-click caption is three strings joined: the one-click title, a price-method
            // part and the variant's own name.
            _oneClickIfLimitTitle = _resourceManager.GetString("strOrderSettingTitle_OneClick_OrderSetting", _culInfo) +
                       _resourceManager.GetString("strIcon_OrderSettingPriceMethod_OrderSettingTitle", _culInfo) +
                       _resourceManager.GetString("strIcon_1Click_Order_ifLimit", _culInfo);
            _oneClickIfStopTitle = _resourceManager.GetString("strOrderSettingTitle_OneClick_OrderSetting", _culInfo) +
                                         _resourceManager.GetString("strIcon_OrderSettingPriceMethod_OrderSettingTitle", _culInfo) +
                                         _resourceManager.GetString("strIcon_1Click_Order_ifStop", _culInfo);
            _oneClickIfTrailTitle = _resourceManager.GetString("strOrderSettingTitle_OneClick_OrderSetting", _culInfo) +
                                          _resourceManager.GetString("strIcon_OrderSettingPriceMethod_OrderSettingTitle", _culInfo) +
                                          _resourceManager.GetString("strIcon_1Click_Order_ifTrail", _culInfo);
            _oneClickOcoStopTitle = _resourceManager.GetString("strOrderSettingTitle_OneClick_OrderSetting", _culInfo) +
                                          _resourceManager.GetString("strIcon_OrderSettingPriceMethod_OrderSettingTitle", _culInfo) +
                                          _resourceManager.GetString("strIcon_1Click_Order_OCOStop", _culInfo);
            _oneClickOcoTrailTitle = _resourceManager.GetString("strOrderSettingTitle_OneClick_OrderSetting", _culInfo) +
                                          _resourceManager.GetString("strIcon_OrderSettingPriceMethod_OrderSettingTitle", _culInfo) +
                                          _resourceManager.GetString("strIcon_1Click_Order_OCOTrail", _culInfo);
            _noCross = _resourceManager.GetString("strNoCross", _culInfo);
            _haveCross = _resourceManager.GetString("strHaveCross", _culInfo);
            _dealtMessage = _resourceManager.GetString("strDealtMessage", _culInfo);
        }

        /// <summary>
        /// Opens the parent form's design setting with argument 0. Data.Workspace.Parent is cast to
        /// HRSFX002000, so any other parent type throws InvalidCastException here.
        /// </summary>
        private void itemSettingDipslay_Click(object sender, EventArgs e)
        {
            var form = (HRSFX002000)Data.Workspace.Parent;
            form.DesignSetting(0);
        }

        /// <summary>
        /// Asks the parent form to open the order setting form for this form, passing argument 2.
        /// </summary>
        private void itemOrderSettingDisplay_Click(object sender, EventArgs e)
        {
            var parent = (HRSFX002000)Data.Workspace.Parent;
            parent.OpenOrderSettingForm(this, 2);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies a changed standard lot number into the list entry with the same SymbolCode,
        /// refreshes the symbol dialog and, when CanUpdateLotValue allows, the tile. An empty lot
        /// number is sent as -1, the same value CreateControls uses for no lot; any other value is
        /// parsed as a decimal. Only the first match is handled, and a symbol without a tile
        /// changes only the list and the dialog.
        /// </summary>
        public void UpdateLotValue(Data.Collection.CURRENCYPAIR cp)
        {
            if (cp == null || cp.SymbolCode == null)
            {
                return;
            }

            try
            {
                // Set standard lot number
                for (var i = 0; i < _currencyPairList.Count; i++)
                {
                    if (_currencyPairList[i].SymbolCode.Equals(cp.SymbolCode))
                    {
                        _currencyPairList[i].StardardLotNumber = cp.StardardLotNumber;

                        // Set data value to _hrsfx020001
                        _hrsfx020001.updateData(_currencyPairDisplayCnt, _currencyPairList);
                        if (CanUpdateLotValue)
                        {
                            // Set data value
                            var sc = (Screen18Control)_controlList[cp.SymbolCode];

                            // Symbols in the hidden part of the list have no tile, so nothing more
                            // is done for them.
                            if (sc == null)
                            {
                                break;
                            }
                            if (cp.StardardLotNumber.Equals(""))
                            {
                                sc.updateLotValue(-1, false);
                                break;
                            }

                            // decimal.Parse uses the current culture; a non-numeric value throws,
                            // and the catch below logs it after the list entry and the dialog have
                            // already been updated.
                            sc.updateLotValue(decimal.Parse(_currencyPairList[i].StardardLotNumber), false);
                            break;
                        }
                        // Reached only when CanUpdateLotValue was false, so the suppression lasts
                        // for one call.
                        CanUpdateLotValue = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion

        #region CONTROLS : setup Controls, EventListeners
        /// <summary>
        /// Applies one order method to this form: sets the nine menu checks from the flags,
        /// rebuilds the caption, then pushes _orderMethod to the tiles. Each caller in this form
        /// passes exactly one true flag; if several were true, each later block would overwrite the
        /// caption and _orderMethod, so the last true flag in parameter order decides. Example:
        /// normal alone gives _orderMethod 0 and the normal title followed by a cross suffix.
        /// </summary>
        public void controlCheckedOrderMethod(bool quickOrder, bool normal, bool streaming, bool oneClick, bool oneClickIfLmit,
            bool oneClickIfStop, bool oneClickIfTrail, bool oneClickOcoStop, bool oneClickOcoTrail)
        {
            itemSettingMenu_OrderClickMethod_QuickOrder.Checked = quickOrder;
            itemSettingMenu_OrderClickMethod_NormalOrder.Checked = normal;
            itemSettingMenu_OrderClickMethod_StreamingOrder.Checked = streaming;
            itemSettingMenu_OrderClickMethod_OneClick.Checked = oneClick;
            toolStrip_OneClick_IFLimit.Checked = oneClickIfLmit;
            toolStrip_OneClick_IFStop.Checked = oneClickIfStop;
            toolStrip_OneClick_IFTrail.Checked = oneClickIfTrail;
            toolStrip_OneClick_OCOStop.Checked = oneClickOcoStop;
            toolStrip_OneClick_OCOTrail.Checked = oneClickOcoTrail;

            var lit1 = "strOrderSettingTitle_Quick_OrderSetting";
            var lit2 = "strOrderSettingTitle_Normal_OrderSetting";
            var lit3 = "strOrderSettingTitle_Streaming_OrderSetting";
            var lit4 = "strOrderSettingTitle_OneClick_OrderSetting";

            if (quickOrder)
            {
                Text = _resourceManager.GetString(lit1, _culInfo);
                mdiControlPanel1.Text = _resourceManager.GetString(lit1, _culInfo);
                _orderMethod = 8;
            }
            if (normal)
            {
                Text = _resourceManager.GetString(lit2, _culInfo);
                mdiControlPanel1.Text = _resourceManager.GetString(lit2, _culInfo);
                _orderMethod = 0;
            }
            if (streaming)
            {
                Text = _resourceManager.GetString(lit3, _culInfo);
                mdiControlPanel1.Text = _resourceManager.GetString(lit3, _culInfo);
                _orderMethod = 1;
            }
            if (oneClick)
            {
                Text = _resourceManager.GetString(lit4, _culInfo);
                mdiControlPanel1.Text = _resourceManager.GetString(lit4, _culInfo);
                _orderMethod = 2;
            }
            if (oneClickIfLmit)
            {
                Text = _oneClickIfLimitTitle;
                mdiControlPanel1.Text = _oneClickIfLimitTitle;
                _orderMethod = 3;
            }
            if (oneClickIfStop)
            {
                Text = _oneClickIfStopTitle;
                mdiControlPanel1.Text = _oneClickIfStopTitle;
                _orderMethod = 4;
            }
            if (oneClickIfTrail)
            {
                Text = _oneClickIfTrailTitle;
                mdiControlPanel1.Text = _oneClickIfTrailTitle;
                _orderMethod = 5;
            }
            if (oneClickOcoStop)
            {
                Text = _oneClickOcoStopTitle;
                mdiControlPanel1.Text = _oneClickOcoStopTitle;
                _orderMethod = 6;
            }
            if (oneClickOcoTrail)
            {
                Text = _oneClickOcoTrailTitle;
                mdiControlPanel1.Text = _oneClickOcoTrailTitle;
                _orderMethod = 7;
            }

            // Same group rule as in the constructor: CrossOrder decides the suffix for normal,
            // streaming and quick, PipCrossOrder for the one-click family.
            if (normal || streaming || quickOrder)
            {
                if (Data.Setting.InitValueSetting.Instance().CrossOrder == 1)
                {
                    Text = Text + _haveCross;
                    mdiControlPanel1.Text += _haveCross;
                }
                else
                {
                    Text = Text + _noCross;
                    mdiControlPanel1.Text += _noCross;
                }
            }

            if (oneClick || oneClickIfLmit || oneClickIfStop || oneClickIfTrail || oneClickOcoStop || oneClickOcoTrail)
            {
                if (Data.Setting.InitValueSetting.Instance().PipCrossOrder == 1)
                {
                    Text = Text + _haveCross;
                    mdiControlPanel1.Text += _haveCross;
                }
                else
                {
                    Text = Text + _noCross;
                    mdiControlPanel1.Text += _noCross;
                }
            }

            if (Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 0)
            {
                Text = Text + _dealtMessage;
                mdiControlPanel1.Text += _dealtMessage;
            }

            // Tiles are found through _rawData's symbol codes, so only tiles with a snapshot entry
            // are reached here; UpdateOrderMethod walks _controlList instead.
            for (var i = 0; i < _rawData.Count; i++)
            {
                var sc = (Screen18Control)_controlList[_rawData[i].SymbolCode];
                if (sc != null)
                {
                    sc.setOrderMethod(_orderMethod);
                }
            }
        }

        /// <summary>
        /// Called from the constructor: sets the form and rate-zone background colours from
        /// AppConfig, builds the localized texts, then turns tooltips on.
        /// </summary>
        protected sealed override void setupControlsEN()
        {
            BackColor = AppConfig.Instance().LogoBackgroundColor;
            flowLayoutPanel1.BackColor = AppConfig.Instance().RateZoneBackgroundColor;

            UpdateTitle();

            Tooltip(true);
        }

        /// <summary>
        /// Records the choice and applies it to the menu items and to every tile in _controlList;
        /// during construction the table is still empty, so only the menus change.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            _showTooltip = enable;
            ShowHideTooltip(_showTooltip);
            ShowHideTooltipForControls();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Builds one tile per displayed symbol and registers it in the panel and in _controlList.
        /// Callers clear both first, since a repeated SymbolCode makes Hashtable.Add throw. The
        /// highlight counter lists are replaced with empty ones here, and CreateRawData later fills
        /// them with one zero per tile.
        /// </summary>
        private void CreateControls()
        {
            _arrowAsk = new List<int>();
            _arrowBid = new List<int>();

            // Create and arrange the display area components
            for (var i = 0; i < _currencyPairDisplayCnt; i++)
            {
                if (_currencyPairList[i] != null)
                {
                    var cp = _currencyPairList[i];

                    var rateItem = new Data.RateItem
                    {
                        id = cp.SymbolCode,
                        currencyPair = cp.SymbolText,
                        decimalEffectiveDigit = cp.DecimalEffectiveDigit,
                        showImage = _dispalyMethod
                    };
                    // An empty lot number becomes -1; a value that decimal.Parse rejects is logged
                    // and replaced by 1.
                    if (cp.StardardLotNumber.Equals(""))
                    {
                        rateItem.lotValue = -1;
                    }
                    else
                    {
                        try
                        {
                            rateItem.lotValue = decimal.Parse(cp.StardardLotNumber);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            rateItem.lotValue = 1;
                        }
                    }

                    rateItem.oneLotValue = cp.MarketCondition.LotAmount;
                    rateItem.showLotBar = _displayMode;
                    // Empty bid and ask mark a tile with no previous price, and
                    // UpdateDataAfterPush skips the rise/fall comparison for an empty side.
                    rateItem.bidValue = "";
                    rateItem.askValue = "";

                    var screen18Control = new Screen18Control(_culInfo, _theme);
                    // The lot input is shown only when the rate-and-lot display mode item is
                    // checked.
                    screen18Control.ShowHideNumericUpDown(itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Checked);
                    screen18Control.Data = rateItem;
                    screen18Control.showHideTooltip(_showTooltip);
                    screen18Control.showHideImage(_dispalyMethod);
                    screen18Control.setOrderMethod(_orderMethod);
                    screen18Control.showHideLotBar(_displayMode, -1);
                    screen18Control.UpdateComponentSize();
                    // Index records the tile's position, which matches its symbol's position in
                    // _currencyPairList.
                    screen18Control.Index = i;
            
                    flowLayoutPanel1.Controls.Add(screen18Control);

                    _controlList.Add(cp.SymbolCode, screen18Control);
                }
            }
        }

        /// <summary>
        /// Rebuilds tiles after the symbol list changes, reusing existing tiles by position.
        /// Example: with 8 tiles and a new count of 5, tiles 0 to 4 get new data and 5 to 7 are
        /// removed; with a count of 10, tiles 0 to 7 are reused and two are created. Reused tiles
        /// only get new Data and Index, while the tooltip, image, order and lot-bar calls are made
        /// on new tiles only.
        /// </summary>
        private void updateControls()
        {
            _arrowAsk = new List<int>();
            _arrowBid = new List<int>();

            flowLayoutPanel1.SuspendLayout();

            for (var i = 0; i < _currencyPairDisplayCnt; i++)
            {
                if (_currencyPairList[i] != null)
                {
                    var cp = _currencyPairList[i];

                    var rateItem = new Data.RateItem
                    {
                        id = cp.SymbolCode,
                        currencyPair = cp.SymbolText,
                        decimalEffectiveDigit = cp.DecimalEffectiveDigit,
                        showImage = _dispalyMethod,
                        orderMethod = _orderMethod
                    };
                    if (cp.StardardLotNumber.Equals(""))
                    {
                        rateItem.lotValue = -1;
                    }
                    else
                    {
                        try
                        {
                            rateItem.lotValue = decimal.Parse(cp.StardardLotNumber);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            rateItem.lotValue = 1;
                        }
                    }

                    rateItem.oneLotValue = cp.MarketCondition.LotAmount;
                    rateItem.showLotBar = _displayMode;
                    rateItem.bidValue = "";
                    rateItem.askValue = "";

                    Screen18Control temp;
                    if (i < flowLayoutPanel1.Controls.Count)
                    {
                        temp = flowLayoutPanel1.Controls[i] as Screen18Control;
                        temp.Data = rateItem;
                        temp.Index = i;
                    }
                    else
                    {
                        temp = new Screen18Control(_culInfo, _theme);
                        temp.ShowHideNumericUpDown(itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Checked);
                        temp.Data = rateItem;
                        temp.UpdateComponentSize();
                        temp.showHideTooltip(_showTooltip);
                        temp.showHideImage(_dispalyMethod);
                        temp.setOrderMethod(_orderMethod);
                        temp.showHideLotBar(_displayMode, -1);
                        temp.Index = i;
                        flowLayoutPanel1.Controls.Add(temp);
                    }

                    // PassData clears _controlList before calling this, so each symbol is added
                    // once.
                    _controlList.Add(cp.SymbolCode, temp);
                }
            }

            // Delete removed control.
            for (var i = flowLayoutPanel1.Controls.Count - 1; i >= _currencyPairDisplayCnt; i--)
            {
                // The loop runs from the end so that RemoveAt does not shift the indexes still to
                // be visited.
                flowLayoutPanel1.Controls.RemoveAt(i);
            }

            flowLayoutPanel1.ResumeLayout();
        }

        /// <summary>
        /// Focuses the title panel, then the flow panel, then focusControl or the first tile's
        /// numeric input. After a symbol-list change with no focusControl, it stops at the flow
        /// panel. Any exception while focusing is swallowed by the empty catch.
        /// </summary>
        private void ResetFocus()
        {
            try
            {
                mdiControlPanel1.Focus();
                flowLayoutPanel1.Focus();

                if (!_needFocus && focusControl == null)
                {
                    return;
                }

                if (focusControl != null)
                {
                    focusControl.Focus();
                }
                else if (_currencyPairList.Count > 0)
                {
                    // The first list entry is the symbol of tile 0.
                    var sc = (Screen18Control)_controlList[_currencyPairList[0].SymbolCode];
                    sc.focusNumericInputControl();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks up a symbol in the initial price snapshot and returns the first entry with that
        /// SymbolCode. An empty code, a missing snapshot or no match all return a placeholder whose
        /// BidRate and AskRate are empty strings.
        /// </summary>
        public Penguin.Data.PriceAndQuotation GetPriceAndQuotation(string symbolCode)
        {
            var pq = new Penguin.Data.PriceAndQuotation
            {
                BidRate = string.Empty,
                AskRate = string.Empty
            };

            if (string.IsNullOrEmpty(symbolCode))
            {
                return pq;
            }

            if (Data.Collection.Raw.Instance().InitPriceListAndSetting == null ||
                Data.Collection.Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos == null)
            {
                return pq;
            }

            foreach (var item in Data.Collection.Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos)
            {
                if (item.SymbolCode.Equals(symbolCode))
                {
                    return item;
                }
            }
            return pq;
        }

        /// <summary>
        /// Seeds every tile that has a _rawData entry with the snapshot's bid, ask, high, low and
        /// change ratio; exceptions are written to the console.
        /// </summary>
        private void UpdateDataInit()
        {
            try
            {
                for (var i = 0; i < _rawData.Count; i++)
                {
                    var dataItem = _rawData[i];

                    var screen18Control = (Screen18Control)_controlList[dataItem.SymbolCode];
                    screen18Control.updateBidAsk(dataItem.BidRate, dataItem.AskRate);

                    screen18Control.UpdateHighLow(dataItem.HighPrice, dataItem.LowPrice, dataItem.ChangeRatio);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Applies a pushed rate to the tile of the same symbol. Each side is compared with the
        /// tile's Data value: a rise sets that side's counter to 6 and the up background, a fall
        /// sets -6 and the down background, and an equal or empty previous value leaves the counter
        /// alone. Example: a shown bid of 1.2345 and a pushed bid of 1.2350 give _arrowBid[i] = 6.
        /// The new bid and ask are then shown and stored back in _rawData.
        /// </summary>
        private void UpdateDataAfterPush()
        {
            try
            {
                var curBidRate = _newRate.PriceQuotation.BidRate;
                var curAskRate = _newRate.PriceQuotation.AskRate;

                for (var i = 0; i < _rawData.Count; i++)
                {
                    // Not a display symbol.
                    if (!_rawData[i].SymbolCode.Equals(_newRate.MarketCondition.SymbolCode))
                    {
                        continue;
                    }

                    var sc = (Screen18Control)_controlList[_newRate.MarketCondition.SymbolCode];

                    if (sc.Data.bidValue != string.Empty)
                    {
                        // double.Parse uses the current culture; a value that does not parse
                        // throws, and the catch ends this update.
                        if (double.Parse(sc.Data.bidValue) < double.Parse(curBidRate))
                        {
                            _arrowBid[i] = 6;
                            sc.UpdateBidColor(_colorBgUp, _textColorDown);
                        }
                        else if (double.Parse(sc.Data.bidValue) > double.Parse(curBidRate))
                        {
                            _arrowBid[i] = -6;
                            sc.UpdateBidColor(_colorBgDown, _textColorUp);
                        }
                    }

                    if (sc.Data.askValue != string.Empty)
                    {
                        if (sc.Data.askValue != string.Empty && double.Parse(sc.Data.askValue) < double.Parse(curAskRate))
                        {
                            _arrowAsk[i] = 6;
                            sc.UpdateAskColor(_colorBgUp, _textColorDown);
                        }
                        else if (double.Parse(sc.Data.askValue) > double.Parse(curAskRate))
                        {
                            _arrowAsk[i] = -6;
                            sc.UpdateAskColor(_colorBgDown, _textColorUp);
                        }
                    }

                    // Bid/Ask value
                    sc.updateBidAsk(curBidRate, curAskRate);

                    sc.UpdateHighLow(_newRate.PriceQuotation.HighPrice, _newRate.PriceQuotation.LowPrice, _newRate.PriceQuotation.ChangeRatio);

                    // _rawData keeps the last pushed bid and ask for this symbol.
                    var temp = _rawData[i];
                    temp.BidRate = curBidRate;
                    temp.AskRate = curAskRate;
                    _rawData[i] = temp;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the setting menus' tooltips. Hiding sets them to null, except the
        /// comment-setting item, which gets an empty string.
        /// </summary>
        private void ShowHideTooltip(bool isShow)
        {
            if (isShow)
            {
                itemSettingMenuChangeDisplayCurrencyPairs.ToolTipText = _resourceManager.GetString("ttlIcon_DisplayCurrencyPairSetting", _culInfo);
                itemDisplayMenuTimeRateUpdateDisplayMethod.ToolTipText = _resourceManager.GetString("ttlIcon_DisplaySetting", _culInfo);
                itemDisplayMenu_BackgroundColorAnimation.ToolTipText = _resourceManager.GetString("ttlIcon_DisplayChangeColorOnlyOn", _culInfo);
                itemDisplayMenu_IconDisplay.ToolTipText = _resourceManager.GetString("ttlIcon_DisplayIconOnly", _culInfo);
                itemSettingMenu_OrderClickMethod.ToolTipText = _resourceManager.GetString("ttlIcon_OrderSetting", _culInfo);
                itemSettingMenu_OrderClickMethod_QuickOrder.ToolTipText = _resourceManager.GetString("ttlIcon_OrderQuickOrder", _culInfo);
                itemSettingMenu_OrderClickMethod_NormalOrder.ToolTipText = _resourceManager.GetString("ttlIcon_OrderNormalOrder", _culInfo);
                itemSettingMenu_OrderClickMethod_StreamingOrder.ToolTipText = _resourceManager.GetString("ttlIcon_OrderStreamingOrder", _culInfo);
                itemSettingMenu_OrderClickMethod_OneClick.ToolTipText = _resourceManager.GetString("ttlIcon_Order1Click", _culInfo);
                itemDisplayMenu_DisplayMode.ToolTipText = _resourceManager.GetString("ttlIcon_DisplayMenuForDisplayMode", _culInfo);
                itemDisplayMenu_DisplayMode_SimpleRateDisplay.ToolTipText = _resourceManager.GetString("ttlIcon_ModeOnlyRate", _culInfo);
                itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.ToolTipText = _resourceManager.GetString("ttlIcon_ModeRateAndLots", _culInfo);
                itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.ToolTipText = _resourceManager.GetString("ttlIcon_ModeRateAndChangeRatio", _culInfo);
                itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.ToolTipText = _resourceManager.GetString("ttlIcon_ModeRateAndLotAndChangeRatio", _culInfo);
                toolStrip_OneClick_IFLimit.ToolTipText = _resourceManager.GetString("ttlIfLimit", _culInfo);
                toolStrip_OneClick_IFStop.ToolTipText = _resourceManager.GetString("ttlIfStop", _culInfo);
                toolStrip_OneClick_IFTrail.ToolTipText = _resourceManager.GetString("ttlIfTrail", _culInfo);
                toolStrip_OneClick_OCOStop.ToolTipText = _resourceManager.GetString("ttlOcoStop", _culInfo);
                toolStrip_OneClick_OCOTrail.ToolTipText = _resourceManager.GetString("ttlOcoTrail", _culInfo);
                itemDisplayMenu_CommentSetting.ToolTipText = _resourceManager.GetString("ttlComment_Setting", _culInfo);
            }
            else
            {
                itemSettingMenuChangeDisplayCurrencyPairs.ToolTipText = itemDisplayMenuTimeRateUpdateDisplayMethod.ToolTipText =
                    itemDisplayMenu_BackgroundColorAnimation.ToolTipText = itemDisplayMenu_IconDisplay.ToolTipText =
                    itemSettingMenu_OrderClickMethod.ToolTipText =
                    itemSettingMenu_OrderClickMethod_QuickOrder.ToolTipText =
                    itemSettingMenu_OrderClickMethod_NormalOrder.ToolTipText =
                    itemSettingMenu_OrderClickMethod_StreamingOrder.ToolTipText =
                    itemSettingMenu_OrderClickMethod_OneClick.ToolTipText =
                    itemDisplayMenu_DisplayMode.ToolTipText =
                    itemDisplayMenu_DisplayMode_SimpleRateDisplay.ToolTipText =
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.ToolTipText =
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.ToolTipText =
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.ToolTipText =
                    toolStrip_OneClick_IFLimit.ToolTipText = toolStrip_OneClick_IFStop.ToolTipText = toolStrip_OneClick_IFTrail.ToolTipText =
                    toolStrip_OneClick_OCOStop.ToolTipText = toolStrip_OneClick_OCOTrail.ToolTipText = null;
                itemDisplayMenu_CommentSetting.ToolTipText = string.Empty;
            }
        }

        #region Pass data from rate distribution setting Form
        /// <summary>
        /// Applies the symbol dialog's result: the list is replaced with the dialog's full list and
        /// display count, and tiles, snapshot data and sizes are rebuilt while drawing is
        /// suspended. The order matters: updateControls gives _arrowBid and _arrowAsk fresh empty
        /// lists that CreateRawData then fills, and UpdateDataInit needs both the new tiles in
        /// _controlList and the new _rawData.
        /// </summary>
        private void PassData(bool isChange, int displayCnt, List<Data.Collection.CURRENCYPAIR> sender)
        {
            // Rate distribution setting data change check
            if (!isChange)
            {
                return;
            }

            // List of displayed symbols
            if (_currencyPairList != null)
            {
                _currencyPairList.Clear();
            }
            else
            {
                _currencyPairList = new List<Data.Collection.CURRENCYPAIR>();
            }

            _currencyPairDisplayCnt = displayCnt;
            _currencyPairList.AddRange(sender);

            // Cleared so updateControls can register every symbol again without a duplicate-key
            // throw.
            _controlList.Clear();

            SuspendDrawing();

            updateControls();

            // Create raw data
            CreateRawData();

            // Initialize data
            UpdateDataInit();

            // Set setting information for new components
            SetPanelsSize();
            ResumeDrawing();
            Refresh();
        }
        #endregion

        #region Update event
        /// <summary>
        /// Pushes the current highlight style, background or icon, to every tile in _controlList;
        /// an exception is logged and ends the loop.
        /// </summary>
        private void UpdateView()
        {
            try
            {
                var keys = _controlList.Keys;
                foreach (string k in keys)
                {
                    var sc = (Screen18Control)_controlList[k];
                    sc.showHideImage(_dispalyMethod);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Switches each tile's lot bar from _oldDisplayMode to _displayMode and then recomputes
        /// the tile's inner layout.
        /// </summary>
        private void UpdateViewLotBar()
        {
            try
            {
                var keys = _controlList.Keys;
                foreach (string k in keys)
                {
                    var sc = (Screen18Control)_controlList[k];
                    sc.showHideLotBar(_displayMode, _oldDisplayMode);
                    sc.UpdateComponentSize();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Pushes _orderMethod to every tile in _controlList, including tiles without a _rawData
        /// entry.
        /// </summary>
        private void UpdateOrderMethod()
        {
            try
            {
                var keys = _controlList.Keys;
                foreach (string k in keys)
                {
                    var sc = (Screen18Control)_controlList[k];
                    sc.setOrderMethod(_orderMethod);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Applies the current _showTooltip value to every tile in _controlList.
        /// </summary>
        private void ShowHideTooltipForControls()
        {
            try
            {
                var keys = _controlList.Keys;
                foreach (string k in keys)
                {
                    var sc = (Screen18Control)_controlList[k];
                    sc.showHideTooltip(_showTooltip);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns the index of the first workspace whose Form020000 is open, or 0 when none is or
        /// the scan throws. Example: workspaces closed, open, open give 1.
        /// </summary>
        private int GetFirstTabIndexContainFormOpen()
        {
            var tabIndex = 0;
            try
            {
                for (var i = 0; i < Data.Workspace.Workspaces.Count; i++)
                {
                    if (!Data.Workspace.Workspaces[i].Form020000._isOpen)
                    {
                        continue;
                    }

                    tabIndex = i;

                    break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return tabIndex;
        }
        #endregion

        #region New Load/Save Setting
        /// <summary>
        /// Restores from saved rate-panel records only when the record container exists.
        /// </summary>
        public override void LoadSetting()
        {
            if (PenguinApplicationSetting.Instance().RatePanelScreen != null)
            {
                NewLoadSetting();
            }
        }

        /// <summary>
        /// Appends a record of this form's state to the shared rate-panel list, creating the
        /// container on first use. The symbol list is saved whole, displayed and hidden entries
        /// alike, in current tile order, so a reload restores both the order and the count.
        /// </summary>
        public void NewSaveSetting()
        {
            var rateItem = new Data.Setting.RatePanelSetting
            {
                WorkspaceID = Data.Workspace.Workspaces.IndexOf(Workspace),
                DisplayMethod = _dispalyMethod,
                OrderMethod = _orderMethod,
                DisplayMode = _displayMode,
                CurrencyPairDisplayCnt = _currencyPairDisplayCnt
            };

            foreach (var cp in _currencyPairList)
            {
                rateItem.CurrencyPairList.Add(cp.SymbolCode);
            }

            if (PenguinApplicationSetting.Instance().RatePanelScreen == null)
            {
                PenguinApplicationSetting.Instance().RatePanelScreen = new Data.Setting.ListRatePanelSetting();
            }

            PenguinApplicationSetting.Instance().RatePanelScreen.LstRatePanel.Add(rateItem);
        }

        /// <summary>
        /// Builds the same record as NewSaveSetting but returns it instead of appending it; the
        /// container is still created when missing.
        /// </summary>
        public Data.Setting.RatePanelSetting GetSetting()
        {
            var rateItem = new Data.Setting.RatePanelSetting
            {
                WorkspaceID = Data.Workspace.Workspaces.IndexOf(Workspace),
                DisplayMethod = _dispalyMethod,
                OrderMethod = _orderMethod,
                DisplayMode = _displayMode,
                CurrencyPairDisplayCnt = _currencyPairDisplayCnt
            };

            foreach (var cp in _currencyPairList)
            {
                rateItem.CurrencyPairList.Add(cp.SymbolCode);
            }

            if (PenguinApplicationSetting.Instance().RatePanelScreen == null)
            {
                PenguinApplicationSetting.Instance().RatePanelScreen = new Data.Setting.ListRatePanelSetting();
            }

            return rateItem;
        }

        /// <summary>
        /// Restores this form from the first saved record when that record's workspace index
        /// matches this form's workspace; otherwise it returns and leaves the record in place.
        /// Saved codes that still resolve are re-added in order, then every master symbol not yet
        /// listed. The record is removed at the end, so the next call reads the following one.
        /// </summary>
        public void NewLoadSetting()
        {
            Data.Setting.RatePanelSetting rateItem = null;
            if (PenguinApplicationSetting.Instance().RatePanelScreen.LstRatePanel != null &&
                PenguinApplicationSetting.Instance().RatePanelScreen.LstRatePanel.Count > 0)
            {
                rateItem = PenguinApplicationSetting.Instance().RatePanelScreen.LstRatePanel[0];
            }

            if (rateItem == null)
            {
                return;
            }
            if (rateItem.WorkspaceID != Data.Workspace.Workspaces.IndexOf(Workspace))
            {
                return;
            }

            var defaultsetCnt = 0;

            _dispalyMethod = rateItem.DisplayMethod;
            _orderMethod = rateItem.OrderMethod;
            _displayMode = rateItem.DisplayMode;

            // Menu checks, minimum tile sizes and localized texts follow the restored values.
            UpdateMenuStatus();
            UpdateTitle();

            _currencyPairDisplayCnt = rateItem.CurrencyPairDisplayCnt;
            _currencyPairList.Clear();
            for (var i = 0; i < rateItem.CurrencyPairList.Count; i++)
            {
                var cp = Data.Collection.CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(rateItem.CurrencyPairList[i]);
                if (cp == null)
                {
                    continue;
                }

                _currencyPairList.Add(cp);
                // Counts how many of the first CurrencyPairDisplayCnt saved codes still resolve.
                // Example: count 3 and codes A, X, B, C with X unknown: A and B count, while C
                // sits at position 3 and does not, so defaultsetCnt is 2.
                if (i < _currencyPairDisplayCnt)
                {
                    defaultsetCnt++;
                }
            }

            foreach (var cp in Data.Collection.CurencyPairs.Instance().Master)
            {
                // Not in the list file.
                if (!CheckCurrencyPairExistedInSetting(cp.SymbolCode))
                {
                    _currencyPairList.Add(cp);
                }
            }

            // When some displayed codes were lost, the count shrinks to the survivors: in the
            // example above it drops from 3 to 2 and C joins the hidden part. A saved count larger
            // than the rebuilt list becomes the list length instead, and a count with no surviving
            // codes is kept as saved.
            if (defaultsetCnt != 0 && defaultsetCnt != _currencyPairDisplayCnt)
            {
                _currencyPairDisplayCnt = _currencyPairDisplayCnt <= _currencyPairList.Count ? defaultsetCnt : _currencyPairList.Count;
            }

            _hrsfx020001.updateData(_currencyPairDisplayCnt, _currencyPairList);
            // Records in _settingInformation for this workspace, if any, override what was just
            // restored.
            ProcessSettingData();

            // Tiles are rebuilt from nothing: the snapshot data, the symbol table and the panel
            // are emptied before CreateControls, and _createdControls stops the Load handler from
            // building them again. CreateRawData, which the Load handler calls, refills _rawData.
            _rawData.Clear();
            _controlList.Clear();
            flowLayoutPanel1.Controls.Clear();
            CreateControls();
            _createdControls = true;
            SetPanelsSize();

            // Lot bars are switched after sizing, from the previous mode to the restored one.
            UpdateViewLotBar();

            PenguinApplicationSetting.Instance().RatePanelScreen.LstRatePanel.RemoveAt(0);
        }

        /// <summary>
        /// Same restore as the parameterless overload, but from a record passed in. At the end the
        /// first entry of LstRatePanel is removed when the list has one, whichever record was
        /// passed.
        /// </summary>
        public void NewLoadSetting(Data.Setting.RatePanelSetting setting)
        {
            if (setting == null)
            {
                return;
            }
            if (setting.WorkspaceID != Data.Workspace.Workspaces.IndexOf(Workspace))
            {
                return;
            }

            var defaultsetCnt = 0;

            _dispalyMethod = setting.DisplayMethod;
            _orderMethod = setting.OrderMethod;
            _displayMode = setting.DisplayMode;

            UpdateMenuStatus();
            UpdateTitle();

            _currencyPairDisplayCnt = setting.CurrencyPairDisplayCnt;
            _currencyPairList.Clear();
            for (var i = 0; i < setting.CurrencyPairList.Count; i++)
            {
                var cp = Data.Collection.CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(setting.CurrencyPairList[i]);
                if (cp == null)
                {
                    continue;
                }

                _currencyPairList.Add(cp);
                if (i < _currencyPairDisplayCnt)
                {
                    defaultsetCnt++;
                }
            }

            foreach (var cp in Data.Collection.CurencyPairs.Instance().Master)
            {
                // Not in the list file.
                if (!CheckCurrencyPairExistedInSetting(cp.SymbolCode))
                {
                    _currencyPairList.Add(cp);
                }
            }

            if (defaultsetCnt != 0 && defaultsetCnt != _currencyPairDisplayCnt)
            {
                _currencyPairDisplayCnt = _currencyPairDisplayCnt <= _currencyPairList.Count ? defaultsetCnt : _currencyPairList.Count;
            }

            _hrsfx020001.updateData(_currencyPairDisplayCnt, _currencyPairList);
            ProcessSettingData();

            _rawData.Clear();
            _controlList.Clear();
            flowLayoutPanel1.Controls.Clear();
            CreateControls();
            _createdControls = true;
            SetPanelsSize();

            UpdateViewLotBar();

            if (PenguinApplicationSetting.Instance().RatePanelScreen.LstRatePanel.Count > 0)
            {
                PenguinApplicationSetting.Instance().RatePanelScreen.LstRatePanel.RemoveAt(0);
            }
        }

        /// <summary>
        /// Serializes the state as one comma-separated line: workspace index, display method, order
        /// method, display mode, display count, then every symbol code. Example: workspace 0,
        /// methods 0 and 8, mode 1, count 2 and symbols A and B give 0,0,8,1,2,A,B. The line always
        /// ends in a comma before the final trim, so an empty list still yields the five header
        /// fields.
        /// </summary>
        private string CreateNewString()
        {
            var line = "";

            line = Data.Workspace.Workspaces.IndexOf(Workspace).ToString();
            line += ",";
            line += _dispalyMethod.ToString();
            line += ",";
            line += _orderMethod.ToString();
            line += ",";
            line += _displayMode.ToString();
            line += ",";
            line += _currencyPairDisplayCnt.ToString();
            line += ",";

            foreach (var cp in _currencyPairList)
            {
                line += cp.SymbolCode;
                line += ",";
            }

            line = line.Substring(0, line.Length - 1);

            return line;
        }

        /// <summary>
        /// Sets the menu checks from the current fields and from the shared order setting, and
        /// picks the minimum tile size for _displayMode.
        /// </summary>
        private void UpdateMenuStatus()
        {
            itemDisplayMenu_BackgroundColorAnimation.Checked = _dispalyMethod == DISPLAY_METHOD_BG;
            itemDisplayMenu_IconDisplay.Checked = _dispalyMethod != DISPLAY_METHOD_BG;

            // Stored values map to items: 0 quick, 1 normal, 5 streaming, 6 one-click, where the
            // three pip flags pick the variant: none gives plain one-click, limit only IF limit,
            // stop only IF stop, trail only IF trail, limit and stop OCO stop, limit and trail OCO
            // trail. Other flag mixes check nothing.
            switch (Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod)
            {
                case 0:
                    itemSettingMenu_OrderClickMethod_QuickOrder.Checked = true;
                    break;
                case 1:
                    itemSettingMenu_OrderClickMethod_NormalOrder.Checked = true;
                    break;
                case 5:
                    itemSettingMenu_OrderClickMethod_StreamingOrder.Checked = true;
                    break;
                case 6:
                    var etting = Data.Setting.OrderMethodRateSetting.Instance();
                    if (!etting.IsLimitPip_RatePanel && !etting.IsStopPip_RatePanel && !etting.IsTrailPip_RatePanel)
                    {
                        itemSettingMenu_OrderClickMethod_OneClick.Checked = true;
                    }
                    else if (etting.IsLimitPip_RatePanel && !etting.IsStopPip_RatePanel && !etting.IsTrailPip_RatePanel)
                    {
                        toolStrip_OneClick_IFLimit.Checked = true;
                    }
                    else if (!etting.IsLimitPip_RatePanel && etting.IsStopPip_RatePanel && !etting.IsTrailPip_RatePanel)
                    {
                        toolStrip_OneClick_IFStop.Checked = true;
                    }
                    else if (!etting.IsLimitPip_RatePanel && !etting.IsStopPip_RatePanel && etting.IsTrailPip_RatePanel)
                    {
                        toolStrip_OneClick_IFTrail.Checked = true;
                    }
                    else if (etting.IsLimitPip_RatePanel && etting.IsStopPip_RatePanel && !etting.IsTrailPip_RatePanel)
                    {
                        toolStrip_OneClick_OCOStop.Checked = true;
                    }
                    else if (etting.IsLimitPip_RatePanel && !etting.IsStopPip_RatePanel && etting.IsTrailPip_RatePanel)
                    {
                        toolStrip_OneClick_OCOTrail.Checked = true;
                    }
                    break;
                default:
                    // Any other stored value runs the Quick Order handler, which stores 0 and
                    // applies quick order to this form and to same-type forms in other workspaces.
                    itemSettingMenu_OrderClickMethod_QuickOrder.PerformClick();
                    break;
            }

            // A mode outside the four constants matches no case and leaves the previous minimum
            // sizes and checks in place.
            switch (_displayMode)
            {
                case DISPLAY_MODE_SIMPLE:
                    _minW = NO_LOT_MIN_WIDTH;
                    _minH = NO_LOT_MIN_HEIGHT;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplay.Checked = true;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Checked = false;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Checked = false;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Checked = false;
                    _isDisplayMode = false;
                    break;
                case DISPLAY_MODE_LOT:
                    _minW = HAVE_LOT_MIN_WIDTH;
                    _minH = HAVE_LOT_MIN_HEIGHT;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplay.Checked = false;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Checked = true;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Checked = false;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Checked = false;
                    _isDisplayMode = true;
                    break;
                case DISPLAY_MODE_LABEL:
                    _minW = HAVE_LABEL_MIN_WIDTH;
                    _minH = HAVE_LOT_MIN_HEIGHT;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplay.Checked = false;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Checked = false;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Checked = true;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Checked = false;
                    break;
                case DISPLAY_MODE_LABEL_LOT:
                    _minW = HAVE_LABEL_MIN_WIDTH;
                    _minH = HAVE_LOT_LABEL_MIN_HEIGHT;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplay.Checked = false;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Checked = false;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Checked = false;
                    itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Applies the first comma-separated record in _settingInformation whose workspace field
        /// matches this form, in the layout CreateNewString writes. Example: 0,1,8,2,3,A,B,C,D for
        /// workspace 0 gives icon method 1, order 8, label mode 2, count 3, tiles for A, B and C,
        /// and D listed but hidden. Empty or short lines are skipped.
        /// </summary>
        private void ProcessSettingData()
        {
            if (_settingInformation == null || _settingInformation.Count == 0)
            {
                return;
            }

            try
            {
                foreach (string s in _settingInformation)
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }

                    var record = s.Split(',');

                    // Lines with fewer than five fields cannot hold the header and are skipped.
                    if (record == null || record.Length < MENU_ITEMS_MAX)
                    {
                        continue;
                    }

                    // int.Parse on the workspace field throws for a non-number; the catch logs it,
                    // which ends the scan.
                    if (int.Parse(record[0]) != Data.Workspace.Workspaces.IndexOf(Workspace))
                    {
                        continue;
                    }

                    // Display method
                    var defaultsetCnt = 0;
                    _dispalyMethod = int.Parse(record[1]);
                    _orderMethod = int.Parse(record[2]);
                    _displayMode = int.Parse(record[3]);

                    UpdateMenuStatus();
                    UpdateTitle();

                    _currencyPairDisplayCnt = int.Parse(record[4]);

                    _currencyPairList.Clear();
                    for (var i = MENU_ITEMS_MAX; i < record.Length; i++)
                    {
                        if (Data.Collection.CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(record[i]) == null)
                        {
                            continue;
                        }

                        _currencyPairList.Add(Data.Collection.CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(record[i]));
                        // Positions 5 up to 5 plus the count hold the displayed codes, so only
                        // those that still resolve are counted.
                        if (i < _currencyPairDisplayCnt + MENU_ITEMS_MAX)
                        {
                            defaultsetCnt++;
                        }
                    }

                    foreach (var cp in Data.Collection.CurencyPairs.Instance().Master)
                    {
                        // Not in the list file.
                        if (!CheckCurrencyPairExistedInSetting(cp.SymbolCode))
                        {
                            _currencyPairList.Add(cp);
                        }
                    }

                    if (defaultsetCnt != 0 && defaultsetCnt != _currencyPairDisplayCnt)
                    {
                        _currencyPairDisplayCnt = _currencyPairDisplayCnt <= _currencyPairList.Count ? defaultsetCnt : _currencyPairList.Count;
                    }

                    _hrsfx020001.updateData(_currencyPairDisplayCnt, _currencyPairList);
                    break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Linear search by SymbolCode over the list as built so far; the loaders use it so a
        /// master symbol already listed is not appended twice.
        /// </summary>
        private bool CheckCurrencyPairExistedInSetting(string symbolcode)
        {
            foreach (var cp in _currencyPairList)
            {
                if (symbolcode.Equals(cp.SymbolCode))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Releases what the form owns on close: the symbol dialog, every tile, the data lists and
        /// the flow panel's children, leaving the fields null. The timer tick returns early once
        /// flowLayoutPanel1 is null. Exceptions are logged.
        /// </summary>
        private void ClearData()
        {
            try
            {
                if (_hrsfx020001 != null)
                {
                    _hrsfx020001.clearData();
                    _hrsfx020001.Dispose();
                    _hrsfx020001 = null;
                }

                if (_controlList != null)
                {
                    var keys = _controlList.Keys;
                    foreach (string s in keys)
                    {
                        var sc = (Screen18Control)_controlList[s];
                        if (sc == null)
                        {
                            continue;
                        }

                        sc.clearData();
                        sc.Dispose();
                    }

                    _controlList.Clear();
                    _controlList = null;
                }

                if (_rawData != null)
                {
                    _rawData.Clear();
                    _rawData = null;
                }

                if (_currencyPairList != null)
                {
                    _currencyPairList.Clear();
                    _currencyPairList = null;
                }

                if (_settingInformation != null)
                {
                    _settingInformation.Clear();
                    _settingInformation = null;
                }

                if (flowLayoutPanel1 != null)
                {
                    flowLayoutPanel1.Controls.Clear();
                    flowLayoutPanel1 = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        #endregion

        #region windows

        // Setting menu : Display symbol change
        private void itemSettingMenuChangeDisplayCurrencyPairs_Click(object sender, EventArgs e)
        {
            // Refreshes the dialog from its data, shows it modally centred on this form, and on OK
            // replaces the symbol list through PassData; any other result leaves everything as it
            // was.
            _hrsfx020001.updateDataAfterChange();
            _hrsfx020001.StartPosition = FormStartPosition.CenterScreen;
            _hrsfx020001.ShowInTaskbar = false;
            // Manual replaces the CenterScreen set above, so the Location from GetCenterLocation
            // decides where the dialog opens.
            _hrsfx020001.StartPosition = FormStartPosition.Manual;
            _hrsfx020001.Location = CommonUtility.GetCenterLocation(this, _hrsfx020001.Bounds);
            _hrsfx020001.ShowDialog(CommonUtility.GetTopMostForm(this));
            if (_hrsfx020001.DialogResult != DialogResult.OK)
            {
                return;
            }
            PassData(true, _hrsfx020001.CurrencyPairDisplayCnt(), _hrsfx020001.AllCurrencyPair());

            // After a list change, ResetFocus no longer pushes focus into a tile.
            _needFocus = false;
            focusControl = null;
        }

        // Setting menu : Icon display method
        private void itemDisplayMenu_IconDisplay_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).Checked = true;
            // Icon mode: the timer changes only the tiles' text colours, not their backgrounds.
            _dispalyMethod = DISPLAY_METHOD_ICON;
            itemDisplayMenu_BackgroundColorAnimation.Checked = false;
            UpdateView();
        }

        // Setting menu : Background-color animation
        private void itemDisplayMenu_BackgroundColorAnimation_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).Checked = true;
            // Background mode: the timer fades each changed side from the up or down colour using
            // CommonUtility.GetGradientColor.
            _dispalyMethod = DISPLAY_METHOD_BG;
            itemDisplayMenu_IconDisplay.Checked = false;
            UpdateView();
        }

        // Setting menu : Display setting, Simple
        private void itemDisplayMenu_DisplayMode_SimpleRateDisplay_Click(object sender, EventArgs e)
        {
            // Returns while _isDisplayMode is false, the state left by choosing simple mode, so
            // choosing it again does nothing.
            if (!_isDisplayMode)
            {
                return;
            }

            ((ToolStripMenuItem)sender).Checked = true;
            // The previous mode is kept so each tile can switch its lot bar from the old layout.
            _oldDisplayMode = _displayMode;
            _displayMode = DISPLAY_MODE_SIMPLE;
            _minW = NO_LOT_MIN_WIDTH;
            _minH = NO_LOT_MIN_HEIGHT;
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Checked = false;
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Checked = false;
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Checked = false;

            // Layout and drawing are held while the tiles change shape and size, then released and
            // repainted once.
            SuspendLayout();

            SuspendDrawing();
            // Tiles switch layout first; SetPanelsSize then sizes them from the new _minW and
            // _minH.
            UpdateViewLotBar();
            SetPanelsSize();
            ResumeLayout();
            ResumeDrawing();
            Refresh();
            _isDisplayMode = false;
        }

        // Setting menu : Display setting, LOT
        private void itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber_Click(object sender, EventArgs e)
        {
            // Already in lot mode, so there is nothing to change.
            if (_displayMode == DISPLAY_MODE_LOT)
            {
                return;
            }

            ((ToolStripMenuItem)sender).Checked = true;
            _oldDisplayMode = _displayMode;
            _displayMode = DISPLAY_MODE_LOT;
            _minW = HAVE_LOT_MIN_WIDTH;
            _minH = HAVE_LOT_MIN_HEIGHT;
            itemDisplayMenu_DisplayMode_SimpleRateDisplay.Checked = false;
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Checked = false;
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Checked = false;

            SuspendLayout();

            SuspendDrawing();
            UpdateViewLotBar();
            SetPanelsSize();
            ResumeLayout();
            ResumeDrawing();
            Refresh();
            _isDisplayMode = true;
        }

        // Setting menu : Display setting, LABEL
        private void itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow_Click(object sender, EventArgs e)
        {
            // Already in label mode; the steps below match the lot handler with the label minimum
            // sizes.
            if (_displayMode == DISPLAY_MODE_LABEL)
            {
                return;
            }

            ((ToolStripMenuItem)sender).Checked = true;
            _oldDisplayMode = _displayMode;
            _displayMode = DISPLAY_MODE_LABEL;
            _minW = HAVE_LABEL_MIN_WIDTH;
            _minH = HAVE_LOT_MIN_HEIGHT;
            itemDisplayMenu_DisplayMode_SimpleRateDisplay.Checked = false;
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Checked = false;
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Checked = false;

            SuspendLayout();

            SuspendDrawing();
            UpdateViewLotBar();
            SetPanelsSize();
            ResumeLayout();
            ResumeDrawing();
            Refresh();
            _isDisplayMode = true;
        }

        // Setting menu : Display setting, LABEL and LOT
        private void itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber_Click(object sender, EventArgs e)
        {
            // Already in label-with-lot mode; otherwise the tallest minimum height, 125, is used.
            if (_displayMode == DISPLAY_MODE_LABEL_LOT)
            {
                return;
            }

            ((ToolStripMenuItem)sender).Checked = true;
            _oldDisplayMode = _displayMode;
            _displayMode = DISPLAY_MODE_LABEL_LOT;
            _minW = HAVE_LABEL_MIN_WIDTH;
            _minH = HAVE_LOT_LABEL_MIN_HEIGHT;
            itemDisplayMenu_DisplayMode_SimpleRateDisplay.Checked = false;
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Checked = false;
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Checked = false;

            SuspendLayout();

            SuspendDrawing();
            UpdateViewLotBar();
            SetPanelsSize();
            ResumeLayout();
            ResumeDrawing();
            Refresh();
            _isDisplayMode = true;
        }

        // Setting menu : OrderSetting NormalOrder
        private void itemSettingMenu_OrderClickMethod_NormalOrder_Click(object sender, EventArgs e)
        {
            // Normal order: applies it here, updates every tile, stores 1 with all pip flags off,
            // which UpdateMenuStatus maps back to Normal Order, then applies it to same-type forms
            // in other workspaces.
            var normalOrder = true;
            var streamingOrder = false;
            var oneClickOrder = false;
            var quickOrder = false;
            var oneClickIfLmit = false;
            var oneClickIfStop = false;
            var oneClickIfTrail = false;
            var oneClickOcoStop = false;
            var oneClickOcoTrail = false;
            controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);

            UpdateOrderMethod();
            Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod = 1;
            Data.Setting.OrderMethodRateSetting.Instance().IsLimitPip_RatePanel = false;
            Data.Setting.OrderMethodRateSetting.Instance().IsStopPip_RatePanel = false;
            Data.Setting.OrderMethodRateSetting.Instance().IsTrailPip_RatePanel = false;

            // With no workspace list the change stays with this form.
            if (Data.Workspace.Workspaces == null)
            {
                return;
            }

            for (var i = 0; i < Data.Workspace.Workspaces.Count; i++)
            {
                if (Data.Workspace.Workspaces[i] == Data.Workspace.Current)
                {
                    continue;
                }

                // Only forms of this type in each other workspace's OpenForm list are changed; the
                // current workspace is skipped by the check above.
                for (var j = 0; j < Data.Workspace.Workspaces[i].OpenForm.Count; j++)
                {
                    var form = Data.Workspace.Workspaces[i].OpenForm[j] as HRSFX020000;
                    if (form != null)
                    {
                        form.controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                            oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);
                    }
                }
            }
        }

        // Setting menu : OrderSetting StreamingOrder
        private void itemSettingMenu_OrderClickMethod_StreamingOrder_Click(object sender, EventArgs e)
        {
            // Streaming order follows the normal-order steps but stores 5, the value
            // UpdateMenuStatus maps back to Streaming Order.
            var normalOrder = false;
            var streamingOrder = true;
            var oneClickOrder = false;
            var quickOrder = false;
            var oneClickIfLmit = false;
            var oneClickIfStop = false;
            var oneClickIfTrail = false;
            var oneClickOcoStop = false;
            var oneClickOcoTrail = false;
            controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);

            UpdateOrderMethod();
            Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod = 5;
            Data.Setting.OrderMethodRateSetting.Instance().IsLimitPip_RatePanel = false;
            Data.Setting.OrderMethodRateSetting.Instance().IsStopPip_RatePanel = false;
            Data.Setting.OrderMethodRateSetting.Instance().IsTrailPip_RatePanel = false;

            if (Data.Workspace.Workspaces == null)
            {
                return;
            }

            for (var i = 0; i < Data.Workspace.Workspaces.Count; i++)
            {
                if (Data.Workspace.Workspaces[i] == Data.Workspace.Current)
                {
                    continue;
                }

                for (var j = 0; j < Data.Workspace.Workspaces[i].OpenForm.Count; j++)
                {
                    var form = Data.Workspace.Workspaces[i].OpenForm[j] as HRSFX020000;
                    if (form != null)
                    {
                        form.controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                              oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);
                    }
                }
            }
        }

        // Setting menu : OrderSetting OneClickOrder
        private void itemSettingMenu_OrderClickMethod_OneClick_Click(object sender, EventArgs e)
        {
            // One-click order takes effect only after the user confirms a warning dialog; on OK it
            // is applied here, stored as 6 with all pip flags off, and passed to same-type forms
            // in other workspaces. The dialog is disposed and the resources released whether or
            // not the change was made.
            var resourceManager = new ResourceManager(typeof(Languages.HRSFX020000));
            var warningMsg = new Dialogs.HRSFX031003
            {
                Text = resourceManager.GetString("strTitle_1ClickOrder", _culInfo)
            };

            var warningContent = resourceManager.GetString("strContent_1ClickOrderWarning", _culInfo);
            // The resource text holds {0} where a line break goes.
            warningContent = string.Format(warningContent, Environment.NewLine);
            warningMsg.TextContent = warningContent;
            warningMsg.TextButtonOK = resourceManager.GetString("strBtn_Continue", _culInfo);
            warningMsg.TextButtonCancel = resourceManager.GetString("strBtn_Cancel", _culInfo);
            warningMsg.StartPosition = FormStartPosition.Manual;
            warningMsg.Location = CommonUtility.GetCenterLocation(this, warningMsg.Bounds);
            warningMsg.ShowDialog(CommonUtility.GetTopMostForm(this));

            if (warningMsg.DialogResult == DialogResult.OK)
            {
                var normalOrder = false;
                var streamingOrder = false;
                var oneClickOrder = true;
                var quickOrder = false;
                var oneClickIfLmit = false;
                var oneClickIfStop = false;
                var oneClickIfTrail = false;
                var oneClickOcoStop = false;
                var oneClickOcoTrail = false;
                controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);

                UpdateOrderMethod();
                // 6 with no pip flag set is read back by UpdateMenuStatus as plain one-click.
                Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod = 6;
                Data.Setting.OrderMethodRateSetting.Instance().IsLimitPip_RatePanel = false;
                Data.Setting.OrderMethodRateSetting.Instance().IsStopPip_RatePanel = false;
                Data.Setting.OrderMethodRateSetting.Instance().IsTrailPip_RatePanel = false;

                if (Data.Workspace.Workspaces != null)
                {
                    for (var i = 0; i < Data.Workspace.Workspaces.Count; i++)
                    {
                        if (Data.Workspace.Workspaces[i] == Data.Workspace.Current)
                        {
                            continue;
                        }

                        for (var j = 0; j < Data.Workspace.Workspaces[i].OpenForm.Count; j++)
                        {
                            if (Data.Workspace.Workspaces[i].OpenForm[j] is HRSFX020000)
                            {
                                ((HRSFX020000)Data.Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder,
                                    oneClickOrder, oneClickIfLmit, oneClickIfStop,
                                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);
                            }
                        }
                    }
                }
            }

            warningMsg.Dispose();
            resourceManager.ReleaseAllResources();
        }

        // Setting menu : OrderSetting OneClickOrder IfLimit
        private void toolStrip_OneClick_IFLimit_Click(object sender, EventArgs e)
        {
            // IF limit confirmation: on OK it is stored as 6 with only the limit pip flag set, the
            // combination UpdateMenuStatus reads back as IF limit.
            var resourceManager = new ResourceManager(typeof(Languages.HRSFX020000));
            var warningMsg = new Dialogs.HRSFX031003
            {
                Text = resourceManager.GetString("strTitle_1ClickOrderMsg_IfLimit", _culInfo)
            };

            var warningContent = resourceManager.GetString("strContent_1ClickOrderMsg_IfLimit", _culInfo);
            warningContent = string.Format(warningContent, Environment.NewLine);
            warningMsg.TextContent = warningContent;
            warningMsg.TextButtonOK = resourceManager.GetString("strBtn_ChangeSetting", _culInfo);
            warningMsg.TextButtonCancel = resourceManager.GetString("strBtn_Cancel_OrderSetting", _culInfo);
            warningMsg.StartPosition = FormStartPosition.Manual;
            warningMsg.Location = CommonUtility.GetCenterLocation(this, warningMsg.Bounds);
            warningMsg.ShowDialog(CommonUtility.GetTopMostForm(this));

            if (warningMsg.DialogResult == DialogResult.OK)
            {
                _orderMethod = 3;

                var normalOrder = false;
                var streamingOrder = false;
                var oneClickOrder = false;
                var quickOrder = false;
                var oneClickIfLmit = true;
                var oneClickIfStop = false;
                var oneClickIfTrail = false;
                var oneClickOcoStop = false;
                var oneClickOcoTrail = false;
                controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);

                UpdateOrderMethod();
                Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod = 6;
                Data.Setting.OrderMethodRateSetting.Instance().IsLimitPip_RatePanel = true;
                Data.Setting.OrderMethodRateSetting.Instance().IsStopPip_RatePanel = false;
                Data.Setting.OrderMethodRateSetting.Instance().IsTrailPip_RatePanel = false;

                if (Data.Workspace.Workspaces != null)
                {
                    for (var i = 0; i < Data.Workspace.Workspaces.Count; i++)
                    {
                        if (Data.Workspace.Workspaces[i] == Data.Workspace.Current)
                        {
                            continue;
                        }

                        for (var j = 0; j < Data.Workspace.Workspaces[i].OpenForm.Count; j++)
                        {
                            if (Data.Workspace.Workspaces[i].OpenForm[j] is HRSFX020000)
                            {
                                ((HRSFX020000)Data.Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder,
                                    oneClickOrder, oneClickIfLmit, oneClickIfStop,
                                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);
                            }
                        }
                    }
                }
            }

            warningMsg.Dispose();
            resourceManager.ReleaseAllResources();
        }

        // Setting menu : OrderSetting OneClickOrder IfStop
        private void toolStrip_OneClick_IFStop_Click(object sender, EventArgs e)
        {
            // IF stop confirmation: on OK it is stored as 6 with only the stop pip flag set.
            var resourceManager = new ResourceManager(typeof(Languages.HRSFX020000));
            var warningMsg = new Dialogs.HRSFX031003
            {
                Text = resourceManager.GetString("strTitle_1ClickOrderMsg_ifStop", _culInfo)
            };

            var warningContent = resourceManager.GetString("strContent_1ClickOrderMsgify_Stop", _culInfo);
            warningContent = string.Format(warningContent, Environment.NewLine);
            warningMsg.TextContent = warningContent;
            warningMsg.TextButtonOK = resourceManager.GetString("strBtn_ChangeSetting_OrderSetting", _culInfo);
            warningMsg.TextButtonCancel = resourceManager.GetString("strBtn_Cancel_OrderSetting", _culInfo);
            warningMsg.StartPosition = FormStartPosition.Manual;
            warningMsg.Location = CommonUtility.GetCenterLocation(this, warningMsg.Bounds);
            warningMsg.ShowDialog(CommonUtility.GetTopMostForm(this));

            if (warningMsg.DialogResult == DialogResult.OK)
            {
                var normalOrder = false;
                var streamingOrder = false;
                var oneClickOrder = false;
                var quickOrder = false;
                var oneClickIfLmit = false;
                var oneClickIfStop = true;
                var oneClickIfTrail = false;
                var oneClickOcoStop = false;
                var oneClickOcoTrail = false;
                controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);

                UpdateOrderMethod();
                Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod = 6;
                Data.Setting.OrderMethodRateSetting.Instance().IsLimitPip_RatePanel = false;
                Data.Setting.OrderMethodRateSetting.Instance().IsStopPip_RatePanel = true;
                Data.Setting.OrderMethodRateSetting.Instance().IsTrailPip_RatePanel = false;

                // Setting menu : OrderSetting OneClickOrder IfStop
                if (Data.Workspace.Workspaces != null)
                {
                    for (var i = 0; i < Data.Workspace.Workspaces.Count; i++)
                    {
                        if (Data.Workspace.Workspaces[i] == Data.Workspace.Current)
                        {
                            continue;
                        }

                        for (var j = 0; j < Data.Workspace.Workspaces[i].OpenForm.Count; j++)
                        {
                            if (Data.Workspace.Workspaces[i].OpenForm[j] is HRSFX020000)
                            {
                                ((HRSFX020000)Data.Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder,
                                    oneClickOrder, oneClickIfLmit, oneClickIfStop,
                                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);
                            }
                        }
                    }
                }
            }

            warningMsg.Dispose();
            resourceManager.ReleaseAllResources();
        }

        // Setting menu : OrderSetting OneClickOrder IfTrail
        private void toolStrip_OneClick_IFTrail_Click(object sender, EventArgs e)
        {
            // IF trail confirmation: on OK it is stored as 6 with only the trail pip flag set.
            var resourceManager = new ResourceManager(typeof(Languages.HRSFX020000));
            var warningMsg = new Dialogs.HRSFX031003
            {
                Text = resourceManager.GetString("strTitle_1ClickOrderMsg_ifTrail", _culInfo)
            };

            var warningContent = resourceManager.GetString("strContent_1ClickOrderMsgify_Trail", _culInfo);
            warningContent = string.Format(warningContent, Environment.NewLine);
            warningMsg.TextContent = warningContent;
            warningMsg.TextButtonOK = resourceManager.GetString("strBtn_ChangeSetting_OrderSetting", _culInfo);
            warningMsg.TextButtonCancel = resourceManager.GetString("strBtn_Cancel_OrderSetting", _culInfo);
            warningMsg.StartPosition = FormStartPosition.Manual;
            warningMsg.Location = CommonUtility.GetCenterLocation(this, warningMsg.Bounds);
            warningMsg.ShowDialog(CommonUtility.GetTopMostForm(this));

            if (warningMsg.DialogResult == DialogResult.OK)
            {
                var normalOrder = false;
                var streamingOrder = false;
                var oneClickOrder = false;
                var quickOrder = false;
                var oneClickIfLmit = false;
                var oneClickIfStop = false;
                var oneClickIfTrail = true;
                var oneClickOcoStop = false;
                var oneClickOcoTrail = false;
                controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);

                UpdateOrderMethod();
                Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod = 6;
                Data.Setting.OrderMethodRateSetting.Instance().IsLimitPip_RatePanel = false;
                Data.Setting.OrderMethodRateSetting.Instance().IsStopPip_RatePanel = false;
                Data.Setting.OrderMethodRateSetting.Instance().IsTrailPip_RatePanel = true;

                // Setting menu : OrderSetting OneClickOrder IfTrail
                if (Data.Workspace.Workspaces != null)
                {
                    for (var i = 0; i < Data.Workspace.Workspaces.Count; i++)
                    {
                        if (Data.Workspace.Workspaces[i] == Data.Workspace.Current)
                        {
                            continue;
                        }

                        for (var j = 0; j < Data.Workspace.Workspaces[i].OpenForm.Count; j++)
                        {
                            if (Data.Workspace.Workspaces[i].OpenForm[j] is HRSFX020000)
                            {
                                ((HRSFX020000)Data.Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder,
                                    oneClickOrder, oneClickIfLmit, oneClickIfStop,
                                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);
                            }
                        }
                    }
                }
            }

            warningMsg.Dispose();
            resourceManager.ReleaseAllResources();
        }

        // Setting menu : OrderSetting OneClickOrder OCOStop
        private void toolStrip_OneClick_OCOStop_Click(object sender, EventArgs e)
        {
            // OCO stop confirmation: on OK it is stored as 6 with the limit and stop pip flags
            // set.
            var resourceManager = new ResourceManager(typeof(Languages.HRSFX020000));
            var warningMsg = new Dialogs.HRSFX031003
            {
                Text = resourceManager.GetString("strTitle_1ClickOrderMsg_OcoStop", _culInfo)
            };

            var warningContent = resourceManager.GetString("strContent_1ClickOrderMsg_OcoStop", _culInfo);
            warningContent = string.Format(warningContent, Environment.NewLine);
            warningMsg.TextContent = warningContent;
            warningMsg.TextButtonOK = resourceManager.GetString("strBtn_ChangeSetting_OrderSetting", _culInfo);
            warningMsg.TextButtonCancel = resourceManager.GetString("strBtn_Cancel_OrderSetting", _culInfo);
            warningMsg.StartPosition = FormStartPosition.Manual;
            warningMsg.Location = CommonUtility.GetCenterLocation(this, warningMsg.Bounds);
            warningMsg.ShowDialog(CommonUtility.GetTopMostForm(this));

            if (warningMsg.DialogResult == DialogResult.OK)
            {
                var normalOrder = false;
                var streamingOrder = false;
                var oneClickOrder = false;
                var quickOrder = false;
                var oneClickIfLmit = false;
                var oneClickIfStop = false;
                var oneClickIfTrail = false;
                var oneClickOcoStop = true;
                var oneClickOcoTrail = false;
                controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);

                UpdateOrderMethod();
                Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod = 6;
                Data.Setting.OrderMethodRateSetting.Instance().IsLimitPip_RatePanel = true;
                Data.Setting.OrderMethodRateSetting.Instance().IsStopPip_RatePanel = true;
                Data.Setting.OrderMethodRateSetting.Instance().IsTrailPip_RatePanel = false;

                // Setting menu : OrderSetting OneClickOrder OCOStop
                if (Data.Workspace.Workspaces != null)
                {
                    for (var i = 0; i < Data.Workspace.Workspaces.Count; i++)
                    {
                        if (Data.Workspace.Workspaces[i] == Data.Workspace.Current)
                        {
                            continue;
                        }

                        for (var j = 0; j < Data.Workspace.Workspaces[i].OpenForm.Count; j++)
                        {
                            if (Data.Workspace.Workspaces[i].OpenForm[j] is HRSFX020000)
                            {
                                ((HRSFX020000)Data.Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder,
                                    oneClickOrder, oneClickIfLmit, oneClickIfStop,
                                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);
                            }
                        }
                    }
                }
            }

            warningMsg.Dispose();
            resourceManager.ReleaseAllResources();
            resourceManager = null;
        }

        // Setting menu : OrderSetting OneClickOrder OCOTrail
        private void toolStrip_OneClick_OCOTrail_Click(object sender, EventArgs e)
        {
            // OCO trail confirmation: on OK it is stored as 6 with the limit and trail pip flags
            // set.
            var resourceManager = new ResourceManager(typeof(Languages.HRSFX020000));
            var warningMsg = new Dialogs.HRSFX031003
            {
                Text = resourceManager.GetString("strTitle_1ClickOrderMsg_OcoTrail", _culInfo)
            };

            var warningContent = resourceManager.GetString("strContent_1ClickOrderMsg_OcoTrail", _culInfo);
            warningContent = string.Format(warningContent, Environment.NewLine);
            warningMsg.TextContent = warningContent;
            warningMsg.TextButtonOK = resourceManager.GetString("strBtn_ChangeSetting_OrderSetting", _culInfo);
            warningMsg.TextButtonCancel = resourceManager.GetString("strBtn_Cancel_OrderSetting", _culInfo);
            warningMsg.StartPosition = FormStartPosition.Manual;
            warningMsg.Location = CommonUtility.GetCenterLocation(this, warningMsg.Bounds);
            warningMsg.ShowDialog(CommonUtility.GetTopMostForm(this));

            if (warningMsg.DialogResult == DialogResult.OK)
            {
                var normalOrder = false;
                var streamingOrder = false;
                var oneClickOrder = false;
                var quickOrder = false;
                var oneClickIfLmit = false;
                var oneClickIfStop = false;
                var oneClickIfTrail = false;
                var oneClickOcoStop = false;
                var oneClickOcoTrail = true;
                controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);

                UpdateOrderMethod();
                Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod = 6;
                Data.Setting.OrderMethodRateSetting.Instance().IsLimitPip_RatePanel = true;
                Data.Setting.OrderMethodRateSetting.Instance().IsStopPip_RatePanel = false;
                Data.Setting.OrderMethodRateSetting.Instance().IsTrailPip_RatePanel = true;

                // Setting menu : OrderSetting OneClickOrder OCOTrail
                if (Data.Workspace.Workspaces != null)
                {
                    for (var i = 0; i < Data.Workspace.Workspaces.Count; i++)
                    {
                        if (Data.Workspace.Workspaces[i] == Data.Workspace.Current)
                        {
                            continue;
                        }

                        for (var j = 0; j < Data.Workspace.Workspaces[i].OpenForm.Count; j++)
                        {
                            if (Data.Workspace.Workspaces[i].OpenForm[j] is HRSFX020000)
                            {
                                ((HRSFX020000)Data.Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder,
                                    oneClickOrder, oneClickIfLmit, oneClickIfStop,
                                    oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);
                            }
                        }
                    }
                }
            }

            warningMsg.Dispose();
            resourceManager.ReleaseAllResources();
        }

        /// <summary>
        /// Opens the comment setting dialog with its comment tab and show-on-chart button disabled,
        /// centred on this form and kept on screen by MakeValidFormLocation, then disposes it after
        /// it closes.
        /// </summary>
        private void cellToolStripMenuItemCommentSetting_Click(object sender, EventArgs e)
        {
            var commentSetting = new HRSFX032004();
            commentSetting.DisableCommentTab();
            commentSetting.DisableButtonShowOnChart();
            commentSetting.StartPosition = FormStartPosition.Manual;
            commentSetting.Location = CommonUtility.GetCenterLocation(this, commentSetting.Bounds);
            HRSFX002000.MakeValidFormLocation(commentSetting);
            commentSetting.ShowDialog(CommonUtility.GetTopMostForm(this));
            commentSetting.Dispose();
        }
        #endregion

        #region Order3QuickOrder
        /// <summary>
        /// Quick order: stored as 0 with all pip flags off, applied here and to same-type forms in
        /// other workspaces. UpdateMenuStatus also runs this handler through PerformClick for an
        /// unknown stored value.
        /// </summary>
        private void item3QuickOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var normalOrder = false;
            var streamingOrder = false;
            var oneClickOrder = false;
            var quickOrder = true;
            var oneClickIfLmit = false;
            var oneClickIfStop = false;
            var oneClickIfTrail = false;
            var oneClickOcoStop = false;
            var oneClickOcoTrail = false;
            controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);

            UpdateOrderMethod();
            Data.Setting.OrderMethodRateSetting.Instance().RatePanelOrderMethod = 0;
            Data.Setting.OrderMethodRateSetting.Instance().IsLimitPip_RatePanel = false;
            Data.Setting.OrderMethodRateSetting.Instance().IsStopPip_RatePanel = false;
            Data.Setting.OrderMethodRateSetting.Instance().IsTrailPip_RatePanel = false;

            if (Data.Workspace.Workspaces == null)
            {
                return;
            }

            for (var i = 0; i < Data.Workspace.Workspaces.Count; i++)
            {
                if (Data.Workspace.Workspaces[i] == Data.Workspace.Current)
                {
                    continue;
                }

                for (var j = 0; j < Data.Workspace.Workspaces[i].OpenForm.Count; j++)
                {
                    var form = Data.Workspace.Workspaces[i].OpenForm[j] as HRSFX020000;
                    if (form != null)
                    {
                        form.controlCheckedOrderMethod(quickOrder, normalOrder, streamingOrder, oneClickOrder, oneClickIfLmit, oneClickIfStop,
                            oneClickIfTrail, oneClickOcoStop, oneClickOcoTrail);
                    }
                }
            }
        }
        #endregion

        #region clear memory

        /// <summary>
        /// Disposes the designer container; tiles and the symbol dialog are released by ClearData
        /// when the form closes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Set size and position
        /// <summary>
        /// Fits countCP tiles of at least minWidth by minHeight into the given area, returns the
        /// grid shape and tile size, and switches flow-panel scrolling when the minimum does not
        /// fit. Example with 1000 by 200, 4 tiles and 197 by 91: the loop goes to 2, 3 and then 4
        /// columns in one row, giving tiles 244 wide and 194 high with no scrolling.
        /// </summary>
        private void CalculationWH(int mainWidth, int mainHeight, int countCP, int minWidth, int minHeight,
                                    out int column, out int row, out int width, out int height)
        {
            column = row = 1;
            bool needAutoScroll;

            // Too narrow for even one tile, so all tiles go into one column.
            if (mainWidth - PANEL_GAP < minWidth)
            {
                row = countCP;
            }
            else
            {
                // Aspect of the minimum tile, 197/91 or about 2.16 in lot mode; each step prefers
                // the shape whose tiles stay closest to it.
                var aspect = (float)minWidth / (float)minHeight;

                // As long as the number of screen display rate distribution setting are not satisfied
                while (column * row < countCP)
                {
                    // Each pass adds one row or one column until there are enough cells. A column
                    // is refused when it would be narrower than minWidth plus PANEL_GAP; otherwise
                    // the choice goes to the shape whose tiles come closer to the minimum aspect.
                    // In the example, the first pass compares a row-added aspect of 994/94, about
                    // 10.6, with a column-added 494/194, about 2.55, and adds a column.
                    width = mainWidth / column - PANEL_GAP;
                    height = mainHeight / row - PANEL_GAP;

                    var temp = 0;
                    temp = mainWidth / (column + 1) - PANEL_GAP;

                    if (temp < minWidth + PANEL_GAP)
                    {
                        row++;
                    }
                    else
                    {
                        var aspect1 = (float)temp / height;
                        temp = mainHeight / (row + 1) - PANEL_GAP;
                        if (Math.Abs((float)width / temp - aspect) < Math.Abs(aspect1 - aspect))
                        {
                            row++;
                        }
                        else
                        {
                            column++;
                        }
                    }
                }
            }

            width = mainWidth / column - PANEL_GAP;
            height = mainHeight / row - PANEL_GAP;

            needAutoScroll = flowLayoutPanel1.AutoScroll;
            // A tile narrower than the minimum keeps the minimum width and turns scrolling on.
            if (width < minWidth)
            {
                needAutoScroll = true;
                width = minWidth;
                height = mainHeight / row - PANEL_GAP;
            }
            else
            {
                needAutoScroll = false;
            }

            // A tile shorter than the minimum gets the minimum height; when the width is above the
            // minimum, the vertical scroll bar's width is taken off the area first.
            if (height < minHeight)
            {
                needAutoScroll = true;
                if (width > minWidth)
                {
                    width = (mainWidth - SystemInformation.VerticalScrollBarWidth) / column - PANEL_GAP;
                }
                height = minHeight;
            }
            else
            {
                needAutoScroll = false;
            }

            // AutoScroll is assigned only when its value changes.
            if (flowLayoutPanel1.AutoScroll != needAutoScroll)
            {
                flowLayoutPanel1.AutoScroll = needAutoScroll;
            }
        }

        /// <summary>
        /// Gives all tiles the same size from CalculationWH, and the flow panel wraps them into
        /// rows. The client area is reduced by 10 pixels in width and 27 in height before fitting.
        /// With no tiles nothing changes.
        /// </summary>
        private void SetPanelsSize()
        {
            var cnt = flowLayoutPanel1.Controls.Count;

            if (cnt < 1)
            {
                return;
            }

            _panelWidth = _minW;
            _panelHeight = _minH;

            CalculationWH(ClientRectangle.Width - 10, ClientRectangle.Height - 27, cnt, _minW, _minH,
                            out _currentColumnsCount, out _currentRowsCount, out _panelWidth, out _panelHeight);

            var panelSize = new Size(_panelWidth, _panelHeight);

            for (var i = 0; i < cnt; i++)
            {
                flowLayoutPanel1.Controls[i].Size = panelSize;
            }
        }
        #endregion

        public void ShowTopMost()
        {
            mdiControlPanel1.IsTopMost = true;
        }

        public FlowLayoutPanel getFlowLayout()
        {
            return flowLayoutPanel1;
        }

        public MDIControlPanel getMDIControlPanel()
        {
            return mdiControlPanel1;
        }

        #region Load/Save form template
        /// <summary>
        /// Restores from a form-template record the same way NewLoadSetting does, but with no
        /// workspace check and without removing any stored record.
        /// </summary>
        private void LoadSettingByFormTemplate(Data.Setting.RatePanelSetting setting)
        {
            if (setting == null)
            {
                return;
            }

            var defaultsetCnt = 0;

            _dispalyMethod = setting.DisplayMethod;
            _orderMethod = setting.OrderMethod;
            _displayMode = setting.DisplayMode;

            UpdateMenuStatus();
            UpdateTitle();

            _currencyPairDisplayCnt = setting.CurrencyPairDisplayCnt;
            _currencyPairList.Clear();
            for (var i = 0; i < setting.CurrencyPairList.Count; i++)
            {
                var cp = Data.Collection.CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(setting.CurrencyPairList[i]);
                if (cp == null)
                {
                    continue;
                }

                _currencyPairList.Add(cp);
                if (i < _currencyPairDisplayCnt)
                {
                    defaultsetCnt++;
                }
            }

            foreach (var cp in Data.Collection.CurencyPairs.Instance().Master)
            {
                // Not in the list file.
                if (!CheckCurrencyPairExistedInSetting(cp.SymbolCode))
                {
                    _currencyPairList.Add(cp);
                }
            }

            // Same count adjustment as NewLoadSetting: the count drops to the surviving displayed
            // codes, or to the list length when it exceeds it.
            if (defaultsetCnt != 0 && defaultsetCnt != _currencyPairDisplayCnt)
            {
                _currencyPairDisplayCnt = _currencyPairDisplayCnt <= _currencyPairList.Count ? defaultsetCnt : _currencyPairList.Count;
            }

            _hrsfx020001.updateData(_currencyPairDisplayCnt, _currencyPairList);
            ProcessSettingData();

            _rawData.Clear();
            _controlList.Clear();
            flowLayoutPanel1.Controls.Clear();
            CreateControls();
            _createdControls = true;
            SetPanelsSize();

            UpdateViewLotBar();
        }

        /// <summary>
        /// Applies the template's settings record, then its form info for the selected workspace
        /// through Update_Beta.
        /// </summary>
        public void LoadByFormTemplate()
        {
            LoadSettingByFormTemplate(PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RatePanelFormSetting);
            Update_Beta(Data.Workspace.SelecedtIndex, PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RatePanelFormInfo);
        }

        /// <summary>
        /// Stores this form's state in the default form template: the settings record, the top-most
        /// options and the form info. The form counts as top-most only when detached and marked
        /// top-most. FormClosed calls this before ClearData, which nulls the symbol list read here.
        /// </summary>
        private void SaveCurrentFormState()
        {
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasFormRatePanelSetting = true;

            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.OtherTopMostSettingRatePanel = mdiControlPanel1.OtherTopMostSetting;
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.IsTopMostRatePanel = !mdiControlPanel1.Attached && mdiControlPanel1.IsTopMost;

            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RatePanelFormSetting = GetCurrentSetting();
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RatePanelFormInfo = Data.Workspace.FormInfo.CreateInfoFromForm(this, AttachedInfo._order);
        }

        /// <summary>
        /// Same fields as GetSetting except the workspace index, and it leaves the record container
        /// alone.
        /// </summary>
        private Data.Setting.RatePanelSetting GetCurrentSetting()
        {
            var rateItem = new Data.Setting.RatePanelSetting
            {
                DisplayMethod = _dispalyMethod,
                OrderMethod = _orderMethod,
                DisplayMode = _displayMode,
                CurrencyPairDisplayCnt = _currencyPairDisplayCnt
            };

            foreach (var cp in _currencyPairList)
            {
                rateItem.CurrencyPairList.Add(cp.SymbolCode);
            }

            return rateItem;
        }
        #endregion

        #region DND
        /// <summary>
        /// Every drag over the panel is accepted as a move, and the cursor position in form
        /// coordinates is passed to the shell drop helper so it can draw the drag image.
        /// </summary>
        private void flowLayoutPanel1_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;

            var dForm = PointToClient(Cursor.Position);
            var shDragPosition = new Win32Point(); //This is the DragDrop point
            shDragPosition.x = dForm.X;
            shDragPosition.y = dForm.Y;

            ((IDropTargetHelper)new DragDropHelper())
                .DragOver(ref shDragPosition, (int)e.Effect);
        }

        /// <summary>
        /// Tells the helper the drag has left and sets isDragLeave, so the timer can restart the
        /// drag if the cursor comes back.
        /// </summary>
        private void flowLayoutPanel1_DragLeave(object sender, EventArgs e)
        {
            ((IDropTargetHelper)new DragDropHelper())
                .DragLeave();
            isDragLeave = true;
        }

        /// <summary>
        /// Starts a tile drag: re-enables drop if DragEnter turned it off, records the pressed
        /// tile's index and a bitmap of it, then runs DoDragDrop on the parent's UI thread with
        /// that bitmap as the drag image. Pressing between tiles records -1 and starts nothing.
        /// </summary>
        private void flowLayoutPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (!flowLayoutPanel1.AllowDrop)
            {
                flowLayoutPanel1.AllowDrop = true;
            }

            var cursorLocation = flowLayoutPanel1.PointToClient(Cursor.Position);
            var item = (Screen18Control)flowLayoutPanel1.GetChildAtPoint(cursorLocation);
            dragItemIndex = flowLayoutPanel1.Controls.IndexOf(item);
            if (item == null)
            {
                return;
            }

            dragImage = new Bitmap(item.Width, item.Height);
            item.DrawToBitmap(dragImage, new Rectangle(Point.Empty, dragImage.Size));

            Data.Workspace.Parent.Invoke((MethodInvoker)(() =>
            {
                //prepare the drag drop helper image(that is automatically managed: under 32bit it's done automatically, under 64 you need the C++ library)
                var ddh = new Penguin.Controls.DragDropLib.DataObject();
                var di = new ShDragImage();
                di.sizeDragImage = new Win32Size { cx = dragImage.Width, cy = dragImage.Height };
                var cp = e.Location;
                var shDragPosition = new Win32Point { x = cp.X, y = cp.Y }; //This is the DragDrop point
                di.hbmpDragImage = dragImage.GetHbitmap();
                // Magenta pixels in the bitmap are drawn transparent in the drag image.
                di.crColorKey = Color.Magenta.ToArgb();
                ((IDragSourceHelper)new DragDropHelper()).InitializeFromBitmap(ref di, ddh);

                // DoDragDrop returns only when the drag ends.
                DoDragDrop(item, DragDropEffects.Move);
            }));

        }

        /// <summary>
        /// Moves the dragged tile to the position of the tile under the drop point and reorders the
        /// symbol list, snapshot and counters the same way, keeping the per-index lists in step.
        /// Example: tiles A, B, C, D with A dropped on C give B, C, A, D in both the panel and the
        /// lists. Dropping on a gap or on itself changes nothing.
        /// </summary>
        private void flowLayoutPanel1_DragDrop(object sender, DragEventArgs e)
        {
            // Pending drag state is cleared first, so the timer does not restart the drag.
            dragImage = null;
            dragItemIndex = -1;
            e.Effect = DragDropEffects.None;

            var pForm = PointToClient(new Point(e.X, e.Y));

            var shDragPosition = new Win32Point(); //This is the DragDrop point
            shDragPosition.x = pForm.X;
            shDragPosition.y = pForm.Y;

            ((IDropTargetHelper)new DragDropHelper()).Drop((System.Windows.Forms.DataObject)e.Data, ref shDragPosition, (int)e.Effect);

            if (e.Data.GetData(typeof(Screen18Control)) != null)
            {
                var destination = (FlowLayoutPanel)sender;
                var source = e.Data.GetData(typeof(Screen18Control)) as Screen18Control;

                var uiDst = destination.PointToClient(new Point(e.X, e.Y));
                var removed = destination.GetChildAtPoint(uiDst);
                // With throwException false, a control that is not in the collection gives -1
                // instead of an exception.
                var rmIndex = destination.Controls.GetChildIndex(removed, false);

                if (rmIndex >= 0)
                {
                    var srcIndex = destination.Controls.GetChildIndex(source, false);

                    if (srcIndex >= 0 && srcIndex != rmIndex)
                    {
                        destination.Controls.SetChildIndex(source, rmIndex);
                        var cp = _currencyPairList[srcIndex];
                        _currencyPairList.RemoveAt(srcIndex);
                        _currencyPairList.Insert(rmIndex, cp);
                        MoveItem(_rawData, srcIndex, rmIndex);
                        MoveItem(_arrowBid, srcIndex, rmIndex);
                        MoveItem(_arrowAsk, srcIndex, rmIndex);
                        // A reorder leaves the display count unchanged; the dialog only gets the
                        // new order.
                        _hrsfx020001.updateData(_currencyPairDisplayCnt, _currencyPairList);
                    }
                }
            }
        }

        /// <summary>
        /// Moves one entry of a per-tile list so it follows the tile order; lists without that
        /// entry are left as they are.
        /// </summary>
        private static void MoveItem<T>(List<T> list, int from, int to)
        {
            // Skips lists that have no entry at either index, such as counter lists left empty
            // when no snapshot existed; the caller already excludes negative indexes.
            if (list == null || from >= list.Count || to >= list.Count)
            {
                return;
            }

            var item = list[from];
            list.RemoveAt(from);
            list.Insert(to, item);
        }

        /// <summary>
        /// Accepts only a dragged tile; any other data turns dropping off for the panel until the
        /// next MouseDown turns it back on. Exceptions are swallowed by the empty catch.
        /// </summary>
        private void flowLayoutPanel1_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetData(typeof(Screen18Control)) != null)
                {
                    var destination = (FlowLayoutPanel)sender;
                    var uiDst = flowLayoutPanel1.PointToClient(new Point(e.X, e.Y));
                    var removed = destination.GetChildAtPoint(uiDst);

                    e.Effect = DragDropEffects.Move;

                    var fOwner = PointToClient(uiDst);
                    var shDragPosition = new Win32Point(); //This is the DragDrop point

                    shDragPosition.x = fOwner.X;
                    shDragPosition.y = fOwner.Y;

                    ((IDropTargetHelper)new DragDropHelper()).DragEnter(Handle, (System.Windows.Forms.DataObject)e.Data, ref shDragPosition,
                        (int)e.Effect);
                }
                else
                {
                    flowLayoutPanel1.AllowDrop = false;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Action
        /// <summary>
        /// Runs every AnimationInterval: steps each tile's bid and ask counters toward zero and
        /// repaints them, then handles a pending tile drag. Counters are read by control index, so
        /// they must line up with the panel's tiles.
        /// </summary>
        private void AnimationAction_Tick(object sender, EventArgs e)
        {
            if (flowLayoutPanel1 == null)
            {
                return;
            }

            try
            {
                // Background mode paints the gradient background and a text colour chosen by the
                // counter's sign; at zero the default background returns.
                if (_dispalyMethod == DISPLAY_METHOD_BG)
                {
                    for (var i = 0; i < flowLayoutPanel1.Controls.Count; i++)
                    {
                        var sc = flowLayoutPanel1.Controls[i] as Screen18Control;
                        if (sc == null)
                        {
                            continue;
                        }

                        Color color;
                        var arrow = _arrowBid[i];
                        _arrowBid[i] = ArrowColor(arrow, _colorBackground, out color);
                        if (_arrowBid[i] == 0)
                        {
                            sc.setDefaultBidBg();
                        }
                        else
                        {
                            sc.UpdateBidColor(color, _arrowBid[i] > 0 ? _textColorUp : _textColorDown);
                        }

                        arrow = _arrowAsk[i];
                        _arrowAsk[i] = ArrowColor(arrow, _colorBackground, out color);
                        if (_arrowAsk[i] == 0)
                        {
                            sc.setDefaultAskBg();
                        }
                        else
                        {
                            sc.UpdateAskColor(color, _arrowAsk[i] > 0 ? _textColorUp : _textColorDown);
                        }
                    }
                }
                else
                {
                    // Icon mode changes only the text colour while a counter is non-zero.
                    for (var i = 0; i < flowLayoutPanel1.Controls.Count; i++)
                    {
                        var sc = flowLayoutPanel1.Controls[i] as Screen18Control;
                        if (sc == null)
                        {
                            continue;
                        }

                        var arrowBid = _arrowBid[i];
                        _arrowBid[i] = ArrowColor(arrowBid);

                        if (_arrowBid[i] == 0)
                        {
                            sc.setDefaultBidBg();
                        }
                        else
                        {
                            sc.UpdateBidTextColor(_arrowBid[i] > 0 ? _textColorUp : _textColorDown);
                        }

                        var arrowAsk = _arrowAsk[i];
                        _arrowAsk[i] = ArrowColor(arrowAsk);
                        if (_arrowAsk[i] == 0)
                        {
                            sc.setDefaultAskBg();
                        }
                        else
                        {
                            sc.UpdateAskTextColor(_arrowAsk[i] > 0 ? _textColorUp : _textColorDown);
                        }
                    }
                }

                // A drag that left the form is started again when the cursor comes back with the
                // left button held; once the button is up, the pending drag is dropped.
                if (dragImage != null && dragItemIndex >= 0 && MouseButtons == MouseButtons.Left)
                {
                    if (ClientRectangle.Contains(PointToClient(Cursor.Position)) && isDragLeave)
                    {
                        isDragLeave = false;

                        Data.Workspace.Parent.Invoke((MethodInvoker)(() =>
                        {
                            var item = flowLayoutPanel1.Controls[dragItemIndex] as Screen18Control;

                            //prepare the drag drop helper image(that is automatically managed: under 32bit it's done automatically, under 64 you need the C++ library)
                            var ddh = new Penguin.Controls.DragDropLib.DataObject();
                            var di = new ShDragImage();
                            di.sizeDragImage = new Win32Size { cx = dragImage.Width, cy = dragImage.Height };
                            di.hbmpDragImage = dragImage.GetHbitmap();
                            di.crColorKey = Color.Magenta.ToArgb();
                            ((IDragSourceHelper)new DragDropHelper()).InitializeFromBitmap(ref di, ddh);

                            DoDragDrop(item, DragDropEffects.Move);
                        }));
                    }
                }
                else if (dragImage != null && MouseButtons != MouseButtons.Left)
                {
                    dragImage = null;
                    dragItemIndex = -1;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }
        #endregion

        #region Clear memory
        /// <summary>
        /// The timer stops first so no tick runs during teardown, the template state is saved while
        /// the symbol list still exists, then the design and push subscriptions are removed around
        /// ClearData.
        /// </summary>
        private void HRSFX020000_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_animationTimer != null)
            {
                _animationTimer.Stop();
                _animationTimer.Dispose();
            }

            SaveCurrentFormState();

            Data.Setting.ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
            focusControl = null;

            ClearData();

            Data.Collection.Raw.UpdateRate -= Raw_UpdateRate;
        }
        #endregion

        /// <summary>
        /// Hides the screenshot buttons, creates tiles unless a settings loader already did, fills
        /// and seeds the snapshot data, then subscribes to pushes and starts the highlight timer.
        /// </summary>
        private void HRSFX020000_Load(object sender, EventArgs e)
        {
            mdiControlPanel1.IsCopySSButtonVisibile = false;
            mdiControlPanel1.IsSaveSSButtonVisibile = false;

            if (!_createdControls)
            {
                CreateControls();
                _createdControls = true;
            }

            // Create raw data
            CreateRawData();

            // Initialize data
            UpdateDataInit();

            // Pushes start arriving only after the tiles, _controlList and _rawData exist, all of
            // which UpdateDataAfterPush reads.
            Data.Collection.Raw.UpdateRate += Raw_UpdateRate;

            // The timer starts after CreateRawData has filled the counter lists that each tick
            // indexes.
            _animationTimer = new Timer();
            _animationTimer.Interval = AppConfig.Instance().AnimationInterval;
            _animationTimer.Tick += AnimationAction_Tick;
            _animationTimer.Start();
        }

        /// <summary>
        /// Tiles are sized again when the form is first shown; the drag handlers are attached here
        /// and removed in OnFormClosing through RemoveDragEvent.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetPanelsSize();

            flowLayoutPanel1.DragLeave += flowLayoutPanel1_DragLeave;
            flowLayoutPanel1.DragDrop += flowLayoutPanel1_DragDrop;
            flowLayoutPanel1.DragOver += flowLayoutPanel1_DragOver;
            flowLayoutPanel1.DragEnter += flowLayoutPanel1_DragEnter;

            flowLayoutPanel1.MouseDown += flowLayoutPanel1_MouseDown;
            flowLayoutPanel1.SetDragEvent();
        }

        private void flowLayoutPanel1_Click(object sender, EventArgs e)
        {
            ResetFocus();
        }

        private void mdiControlPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            ResetFocus();
        }

        /// <summary>
        /// Keeps the pushed rate and applies it to its tile at once.
        /// </summary>
        private void Raw_UpdateRate(object sender, Data.Collection.TranferEvent e)
        {
            _newRate = e.Current;
            UpdateDataAfterPush();
        }

        /// <summary>
        /// Rereads the theme colours and has every tile reload its own; each child of the flow
        /// panel is cast to Screen18Control.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, EventArgs e)
        {
            InitDefaultColors();
            for (var i = 0; i < flowLayoutPanel1.Controls.Count; i++)
            {
                ((Screen18Control)flowLayoutPanel1.Controls[i]).loadColor();
            }
        }

        #region Designer
        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MDIControlPanel mdiControlPanel1;
        private CustomFlowPanel flowLayoutPanel1;
        private ContextMenuStrip contextMenuStripSettingMenu;
        private ToolStripMenuItem itemSettingMenuChangeDisplayCurrencyPairs;
        private ToolStripMenuItem itemSettingMenu_OrderClickMethod;
        private ToolStripMenuItem itemSettingMenu_OrderClickMethod_QuickOrder;
        private ToolStripMenuItem itemSettingMenu_OrderClickMethod_NormalOrder;
        private ToolStripMenuItem itemSettingMenu_OrderClickMethod_StreamingOrder;
        private ToolStripMenuItem itemSettingMenu_OrderClickMethod_OneClick;
        private ToolStripMenuItem itemOrderSettingDisplay;
        private ToolStripMenuItem toolStrip_OneClick_IFLimit;
        private ToolStripMenuItem toolStrip_OneClick_IFStop;
        private ToolStripMenuItem toolStrip_OneClick_IFTrail;
        private ToolStripMenuItem toolStrip_OneClick_OCOStop;
        private ToolStripMenuItem toolStrip_OneClick_OCOTrail;
        private ContextMenuStrip contextMenuStripDisplayStyleButton;
        private ToolStripMenuItem itemDisplayMenu_DisplayMode;
        private ToolStripMenuItem itemDisplayMenuTimeRateUpdateDisplayMethod;
        private ToolStripMenuItem itemSettingDipslay;
        private ToolStripMenuItem itemDisplayMenu_DisplayMode_SimpleRateDisplay;
        private ToolStripMenuItem itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber;
        private ToolStripMenuItem itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow;
        private ToolStripMenuItem itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber;
        private ToolStripMenuItem itemDisplayMenu_BackgroundColorAnimation;
        private ToolStripMenuItem itemDisplayMenu_IconDisplay;
        private ToolStripMenuItem itemDisplayMenu_CommentSetting;

        /// <summary>
        /// Builds the two context menus and wires their handlers: the setting menu holds symbol
        /// change, the nine order items, order setting and comment setting, and the display menu
        /// holds the four display modes, the two highlight styles and display setting. The
        /// placeholder texts set here are replaced by UpdateTitle.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX020000));
            mdiControlPanel1 = new MDIControlPanel();
            flowLayoutPanel1 = new CustomFlowPanel();
            contextMenuStripSettingMenu = new ContextMenuStrip(components);
            itemSettingMenu_OrderClickMethod_QuickOrder = new ToolStripMenuItem();
            itemSettingMenuChangeDisplayCurrencyPairs = new ToolStripMenuItem();
            itemSettingMenu_OrderClickMethod = new ToolStripMenuItem();
            itemSettingMenu_OrderClickMethod_NormalOrder = new ToolStripMenuItem();
            itemSettingMenu_OrderClickMethod_StreamingOrder = new ToolStripMenuItem();
            itemSettingMenu_OrderClickMethod_OneClick = new ToolStripMenuItem();
            toolStrip_OneClick_IFLimit = new ToolStripMenuItem();
            toolStrip_OneClick_IFStop = new ToolStripMenuItem();
            toolStrip_OneClick_IFTrail = new ToolStripMenuItem();
            toolStrip_OneClick_OCOStop = new ToolStripMenuItem();
            toolStrip_OneClick_OCOTrail = new ToolStripMenuItem();
            itemOrderSettingDisplay = new ToolStripMenuItem();
            contextMenuStripDisplayStyleButton = new ContextMenuStrip(components);
            itemDisplayMenu_DisplayMode = new ToolStripMenuItem();
            itemDisplayMenu_DisplayMode_SimpleRateDisplay = new ToolStripMenuItem();
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber = new ToolStripMenuItem();
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow = new ToolStripMenuItem();
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber = new ToolStripMenuItem();
            itemDisplayMenuTimeRateUpdateDisplayMethod = new ToolStripMenuItem();
            itemDisplayMenu_BackgroundColorAnimation = new ToolStripMenuItem();
            itemDisplayMenu_IconDisplay = new ToolStripMenuItem();
            itemDisplayMenu_CommentSetting = new ToolStripMenuItem();
            itemSettingDipslay = new ToolStripMenuItem();
            contextMenuStripSettingMenu.SuspendLayout();
            contextMenuStripDisplayStyleButton.SuspendLayout();
            SuspendLayout();
            // mdiControlPanel1
            mdiControlPanel1.Attached = true;
            mdiControlPanel1.BackgroundImage = (Image)resources.GetObject("mdiControlPanel1.BackgroundImage");
            mdiControlPanel1.FrmSize = new Size(0, 0);
            mdiControlPanel1.Location = new Point(0, 0);
            mdiControlPanel1.Name = "mdiControlPanel1";
            mdiControlPanel1.PreventUpdate = false;
            mdiControlPanel1.Size = new Size(1015, 20);
            mdiControlPanel1.TabIndex = 5;
            // flowLayoutPanel1
            flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanel1.Location = new Point(5, 24);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(1005, 196);
            flowLayoutPanel1.TabIndex = 4;
            flowLayoutPanel1.Click += flowLayoutPanel1_Click;
            // contextMenuStripSettingMenu
            contextMenuStripSettingMenu.Items.AddRange(new ToolStripItem[]
            {
                itemSettingMenuChangeDisplayCurrencyPairs,
                itemSettingMenu_OrderClickMethod,
                itemOrderSettingDisplay,
                new ToolStripSeparator(),
                itemDisplayMenu_CommentSetting
            });
            contextMenuStripSettingMenu.Name = "contextMenuStripSettingMenu";
            contextMenuStripSettingMenu.Size = new Size(319, 92);
            // itemSettingMenuChangeDisplayCurrencyPairs
            itemSettingMenuChangeDisplayCurrencyPairs.Name = "itemSettingMenuChangeDisplayCurrencyPairs";
            itemSettingMenuChangeDisplayCurrencyPairs.Size = new Size(318, 22);
            itemSettingMenuChangeDisplayCurrencyPairs.Text = "itemSettingMenuChangeDisplayCurrencyPairs";
            itemSettingMenuChangeDisplayCurrencyPairs.Click += itemSettingMenuChangeDisplayCurrencyPairs_Click;
            // itemSettingMenu_OrderClickMethod
            itemSettingMenu_OrderClickMethod.DropDownItems.AddRange(new ToolStripItem[]
            {
                itemSettingMenu_OrderClickMethod_QuickOrder,
                itemSettingMenu_OrderClickMethod_NormalOrder,
                itemSettingMenu_OrderClickMethod_StreamingOrder,
                itemSettingMenu_OrderClickMethod_OneClick,
                toolStrip_OneClick_IFLimit,
                toolStrip_OneClick_IFStop,
                toolStrip_OneClick_IFTrail,
                toolStrip_OneClick_OCOStop,
                toolStrip_OneClick_OCOTrail
            });
            itemSettingMenu_OrderClickMethod.Name = "itemSettingMenu_OrderClickMethod";
            itemSettingMenu_OrderClickMethod.Size = new Size(318, 22);
            itemSettingMenu_OrderClickMethod.Text = "itemSettingMenu_OrderClickMethod";
            // itemSettingMenu_OrderClickMethod_QuickOrder
            itemSettingMenu_OrderClickMethod_QuickOrder.Name = "itemSettingMenu_OrderClickMethod_QuickOrder";
            itemSettingMenu_OrderClickMethod_QuickOrder.Size = new Size(170, 22);
            itemSettingMenu_OrderClickMethod_QuickOrder.Text = "Quick Order";
            itemSettingMenu_OrderClickMethod_QuickOrder.Click += item3QuickOrderToolStripMenuItem_Click;
            // itemSettingMenu_OrderClickMethod_NormalOrder
            itemSettingMenu_OrderClickMethod_NormalOrder.Name = "itemSettingMenu_OrderClickMethod_NormalOrder";
            itemSettingMenu_OrderClickMethod_NormalOrder.Size = new Size(358, 22);
            itemSettingMenu_OrderClickMethod_NormalOrder.Text = "itemSettingMenu_OrderClickMethod_NormalOrder";
            itemSettingMenu_OrderClickMethod_NormalOrder.Click += itemSettingMenu_OrderClickMethod_NormalOrder_Click;
            // itemSettingMenu_OrderClickMethod_StreamingOrder
            itemSettingMenu_OrderClickMethod_StreamingOrder.Name = "itemSettingMenu_OrderClickMethod_StreamingOrder";
            itemSettingMenu_OrderClickMethod_StreamingOrder.Size = new Size(358, 22);
            itemSettingMenu_OrderClickMethod_StreamingOrder.Text = "itemSettingMenu_OrderClickMethod_StreamingOrder";
            itemSettingMenu_OrderClickMethod_StreamingOrder.Click += itemSettingMenu_OrderClickMethod_StreamingOrder_Click;
            // itemSettingMenu_OrderClickMethod_OneClick
            itemSettingMenu_OrderClickMethod_OneClick.Name = "itemSettingMenu_OrderClickMethod_OneClick";
            itemSettingMenu_OrderClickMethod_OneClick.Size = new Size(358, 22);
            itemSettingMenu_OrderClickMethod_OneClick.Text = "itemSettingMenu_OrderClickMethod_OneClick";
            itemSettingMenu_OrderClickMethod_OneClick.Click += itemSettingMenu_OrderClickMethod_OneClick_Click;
            // toolStrip_OneClick_IFLimit
            toolStrip_OneClick_IFLimit.Name = "toolStrip_OneClick_IFLimit";
            toolStrip_OneClick_IFLimit.Size = new Size(358, 22);
            toolStrip_OneClick_IFLimit.Text = "toolStrip_OneClick_IFLimit";
            toolStrip_OneClick_IFLimit.Click += toolStrip_OneClick_IFLimit_Click;
            // toolStrip_OneClick_IFStop
            toolStrip_OneClick_IFStop.Name = "toolStrip_OneClick_IFStop";
            toolStrip_OneClick_IFStop.Size = new Size(358, 22);
            toolStrip_OneClick_IFStop.Text = "toolStrip_OneClick_IFStop";
            toolStrip_OneClick_IFStop.Click += toolStrip_OneClick_IFStop_Click;
            // toolStrip_OneClick_IFTrail
            toolStrip_OneClick_IFTrail.Name = "toolStrip_OneClick_IFTrail";
            toolStrip_OneClick_IFTrail.Size = new Size(358, 22);
            toolStrip_OneClick_IFTrail.Text = "toolStrip_OneClick_IFTrail";
            toolStrip_OneClick_IFTrail.Click += toolStrip_OneClick_IFTrail_Click;
            // toolStrip_OneClick_OCOStop
            toolStrip_OneClick_OCOStop.Name = "toolStrip_OneClick_OCOStop";
            toolStrip_OneClick_OCOStop.Size = new Size(358, 22);
            toolStrip_OneClick_OCOStop.Text = "toolStrip_OneClick_OCOStop";
            toolStrip_OneClick_OCOStop.Click += toolStrip_OneClick_OCOStop_Click;
            // toolStrip_OneClick_OCOTrail
            toolStrip_OneClick_OCOTrail.Name = "toolStrip_OneClick_OCOTrail";
            toolStrip_OneClick_OCOTrail.Size = new Size(358, 22);
            toolStrip_OneClick_OCOTrail.Text = "toolStrip_OneClick_OCOTrail";
            toolStrip_OneClick_OCOTrail.Click += toolStrip_OneClick_OCOTrail_Click;
            // itemOrderSettingDisplay
            itemOrderSettingDisplay.Name = "itemOrderSettingDisplay";
            itemOrderSettingDisplay.Size = new Size(318, 22);
            itemOrderSettingDisplay.Text = "itemOrderSettingDisplay";
            itemOrderSettingDisplay.Click += itemOrderSettingDisplay_Click;
            // contextMenuStripDisplayStyleButton
            contextMenuStripDisplayStyleButton.Items.AddRange(new ToolStripItem[]
            {
                itemDisplayMenu_DisplayMode,
                itemDisplayMenuTimeRateUpdateDisplayMethod,
                itemSettingDipslay
            });
            contextMenuStripDisplayStyleButton.Name = "contextMenuStripDisplayStyleButton";
            contextMenuStripDisplayStyleButton.Size = new Size(336, 70);
            // itemDisplayMenu_DisplayMode
            itemDisplayMenu_DisplayMode.DropDownItems.AddRange(new ToolStripItem[]
            {
                itemDisplayMenu_DisplayMode_SimpleRateDisplay,
                itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber,
                itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow,
                itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber
            });
            itemDisplayMenu_DisplayMode.Name = "itemDisplayMenu_DisplayMode";
            itemDisplayMenu_DisplayMode.Size = new Size(335, 22);
            itemDisplayMenu_DisplayMode.Text = "itemDisplayMenu_DisplayMode";
            // itemDisplayMenu_DisplayMode_SimpleRateDisplay
            itemDisplayMenu_DisplayMode_SimpleRateDisplay.Name = "itemDisplayMenu_DisplayMode_SimpleRateDisplay";
            itemDisplayMenu_DisplayMode_SimpleRateDisplay.Size = new Size(496, 22);
            itemDisplayMenu_DisplayMode_SimpleRateDisplay.Text = "itemDisplayMenu_DisplayMode_SimpleRateDisplay";
            itemDisplayMenu_DisplayMode_SimpleRateDisplay.Click += itemDisplayMenu_DisplayMode_SimpleRateDisplay_Click;
            // itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Name = "itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber";
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Size = new Size(496, 22);
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Text = "itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber";
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber.Click += itemDisplayMenu_DisplayMode_SimpleRateDisplayAndLotNumber_Click;
            // itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Name = "itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow";
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Size = new Size(496, 22);
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Text = "itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow";
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow.Click += itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLow_Click;
            // itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Name = "itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber";
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Size = new Size(496, 22);
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Text = "itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber";
            itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber.Click += itemDisplayMenu_DisplayMode_SimpleRateDisplayAndHighLowAndLotNumber_Click;
            // itemDisplayMenuTimeRateUpdateDisplayMethod
            itemDisplayMenuTimeRateUpdateDisplayMethod.DropDownItems.AddRange(new ToolStripItem[]
            {
                itemDisplayMenu_BackgroundColorAnimation,
                itemDisplayMenu_IconDisplay
            });
            itemDisplayMenuTimeRateUpdateDisplayMethod.Name = "itemDisplayMenuTimeRateUpdateDisplayMethod";
            itemDisplayMenuTimeRateUpdateDisplayMethod.Size = new Size(335, 22);
            itemDisplayMenuTimeRateUpdateDisplayMethod.Text = "itemDisplayMenuTimeRateUpdateDisplayMethod";
            // itemDisplayMenu_BackgroundColorAnimation
            itemDisplayMenu_BackgroundColorAnimation.Name = "itemDisplayMenu_BackgroundColorAnimation";
            itemDisplayMenu_BackgroundColorAnimation.Size = new Size(321, 22);
            itemDisplayMenu_BackgroundColorAnimation.Text = "itemDisplayMenu_BackgroundColorAnimation";
            itemDisplayMenu_BackgroundColorAnimation.Click += itemDisplayMenu_BackgroundColorAnimation_Click;
            // itemDisplayMenu_IconDisplay
            itemDisplayMenu_IconDisplay.Name = "itemDisplayMenu_IconDisplay";
            itemDisplayMenu_IconDisplay.Size = new Size(321, 22);
            itemDisplayMenu_IconDisplay.Text = "itemDisplayMenu_IconDisplay";
            itemDisplayMenu_IconDisplay.Click += itemDisplayMenu_IconDisplay_Click;
            // itemDisplayMenu_CommentSetting
            itemDisplayMenu_CommentSetting.Name = "itemDisplayMenu_CommentSetting";
            itemDisplayMenu_CommentSetting.Size = new Size(321, 22);
            itemDisplayMenu_CommentSetting.Text = "itemDisplayMenu_CommentSetting";
            itemDisplayMenu_CommentSetting.Click += cellToolStripMenuItemCommentSetting_Click;
            // itemSettingDipslay
            itemSettingDipslay.Name = "itemSettingDipslay";
            itemSettingDipslay.Size = new Size(335, 22);
            itemSettingDipslay.Text = "itemSettingDipslay";
            itemSettingDipslay.Click += itemSettingDipslay_Click;
            // HRSFX020000
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Control;
            ClientSize = new Size(1015, 224);
            Controls.Add(mdiControlPanel1);
            Controls.Add(flowLayoutPanel1);
            DeattachedLocation = new Point(15, 15);
            DetachedSizeForShowDialog = new Size(1015, 224);
            FormBorderStyle = FormBorderStyle.None;
            LocationForShowDialog = new Point(15, 15);
            Name = "HRSFX020000";
            Text = "HRSFX020000";
            Load += HRSFX020000_Load;
            FormClosed += HRSFX020000_FormClosed;
            contextMenuStripSettingMenu.ResumeLayout(false);
            contextMenuStripDisplayStyleButton.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
