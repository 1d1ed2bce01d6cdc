/*
 * Lets the user choose which columns of a calling list screen are shown, and in what order, using
 * two list boxes: listBox2 holds the shown columns and listBox1 the hidden ones. The screen number
 * given to the constructor picks the resource key prefix, the default columns, the locked items
 * and whether the checkbox is usable; updateCols can then replace the lists with a saved layout.
 * Moves and reorders edit working copies that stay index-aligned with the list boxes. On close, a
 * successful button5 commits those copies, and any other close restores the last committed state.
 * The closing handler then reports the shown count, each column key (shown first, then hidden) and
 * the checkbox state through PassCtrl, in the same shape updateCols accepts.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;

namespace Penguin.Dialogs
{
    public class HRSFX021001 : MasterDialog
    {
        #region Define

        /// <summary>
        /// Pairs a column's resource key (Name) with its localized caption (Value); the caption is
        /// what the list boxes show and the key is what goes back to the caller. Because it is a
        /// struct, List.Remove finds an entry by comparing both fields.
        /// </summary>
        private struct COLUMN
        {
            private string strName;
            private string strValue;

            public COLUMN(string name, string value)
            {
                strName = name;
                strValue = value;
            }

            public string Name
            {
                get { return strName; }
                set { strName = value; }
            }

            public string Value
            {
                get { return strValue; }
                set { strValue = value; }
            }
        }

        /// <summary>
        /// Resource keys for the dialog's captions, each looked up through rm with the current
        /// culture.
        /// </summary>
        private const string TITLE = "Title";
        private const string COL_NON_DISPLAY = "Col_non_display";
        private const string COL_DISPLAY = "Col_display";
        private const string DISPLAY = "Display";
        private const string HIDE = "Hide";
        private const string UP = "Up";
        private const string DOWN = "Down";
        private const string DECIDE = "Decide";
        private const string CANCEL = "Cancel";
        private const string GROUPBOX = "Groupbox";
        private const string CHECKBOX = "Checkbox";

        /// <summary>
        /// Prefixes of the column keys of each calling screen; a key is the prefix and the column
        /// number, and is also the column's name in the screen's grid (Ratelist_0 ... of the rate
        /// list, Orderlist_0 ... of the order list).
        /// </summary>
        private const string RTN = "Ratelist_";
        /// <summary>
        /// RTN and SMN share one prefix, as do OLN and TSC, and HCS and DSD, so either name of a
        /// pair builds the same key.
        /// </summary>
        private const string SMN = "Ratelist_";
        private const string OLN = "Orderlist_";
        private const string TSC = "Orderlist_";
        private const string FPS = "Positionlist_";
        private const string FCL = "Positionsummary_";
        private const string MSA = "ListOrder_";
        private const string RFD = "Dealing_history_";
        private const string LST = "Order_history_";
        private const string ZNH = "Receipt_transfer_history_";
        private const string SMA = "Order_change_history_";
        private const string IOI = "Economic_indicator_";
        /// <summary>
        /// Prefix of the two checkbox tooltip keys: HCS + 9 is shown while hovering the disabled
        /// checkbox, and DSD + 14 is set whenever the check state changes.
        /// </summary>
        private const string HCS = "Checkbox_";
        private const string DSD = "Checkbox_";

        #endregion

        #region Enum

        /// <summary>
        /// Values passed to the constructor; each one selects the prefix, default column count and
        /// locked items used by getDefaultColumns and initDisableItems.
        /// </summary>
        public enum FROM_SCREEN
        {
            FROM_SCREEN_RATE_LIST = 0,
            FROM_SCREEN_POSITIONLIST_UPPER = 1,
            FROM_SCREEN_POSITIONLIST_DOWN = 2,
            FROM_SCREEN_POSITIONLIST_SUM_UP = 3,
            FROM_SCREEN_ORDER_LIST = 4,
            FROM_SCREEN_DEALING_HISTORY = 5,
            FROM_SCREEN_ORDER_HISTORY = 6,
            FROM_SCREEN_RECEIPT_TRANFER_HISTORY = 7,
            FROM_SCREEN_ORDER_CHANGE_HISTORY = 8,
            FROM_SCREEN_LIST_ORDER = 9,
            FROM_SCREEN_ECONOMIC_INDICATOR = 10
        };

        #endregion

        #region Constants

        //define for screen we use this dialog
        private const int FROM_SCREEN_RATE_LIST = (int)FROM_SCREEN.FROM_SCREEN_RATE_LIST;
        private const int FROM_SCREEN_POSITIONLIST_UPPER = (int)FROM_SCREEN.FROM_SCREEN_POSITIONLIST_UPPER;
        private const int FROM_SCREEN_POSITIONLIST_DOWN = (int)FROM_SCREEN.FROM_SCREEN_POSITIONLIST_DOWN;
        private const int FROM_SCREEN_POSITIONLIST_SUM_UP = (int)FROM_SCREEN.FROM_SCREEN_POSITIONLIST_SUM_UP;
        private const int FROM_SCREEN_ORDER_LIST = (int)FROM_SCREEN.FROM_SCREEN_ORDER_LIST;
        private const int FROM_SCREEN_DEALING_HISTORY = (int)FROM_SCREEN.FROM_SCREEN_DEALING_HISTORY;
        private const int FROM_SCREEN_ORDER_HISTORY = (int)FROM_SCREEN.FROM_SCREEN_ORDER_HISTORY;
        private const int FROM_SCREEN_RECEIPT_TRANFER_HISTORY = (int)FROM_SCREEN.FROM_SCREEN_RECEIPT_TRANFER_HISTORY;
        private const int FROM_SCREEN_ORDER_CHANGE_HISTORY = (int)FROM_SCREEN.FROM_SCREEN_ORDER_CHANGE_HISTORY;
        private const int FROM_SCREEN_LIST_ORDER = (int)FROM_SCREEN.FROM_SCREEN_LIST_ORDER;
        /// <summary>
        /// Each *_MAX is a column count minus one and is used as an exclusive loop bound, so
        /// RATE_LIST_MAX = 14 builds the keys Ratelist_0 through Ratelist_13.
        /// </summary>
        private const int RATE_LIST_MAX = 15 - 1;
        private const int POSITIONLIST_UPPER_MAX = 16 - 1;
        private const int POSITIONLIST_DOWN_MAX = 17 - 1;
        private const int POSITIONLIST_SUM_UP_MAX = 15 - 1;
        private const int ORDER_LIST_MAX = 17 - 1;
        private const int DEALING_HISTORY_MAX = 22 - 1;
        private const int ORDER_HISTORY_MAX = 19 - 1;
        private const int RECEIPT_TRANFER_HISTORY_MAX = 10 - 1;
        private const int ORDER_CHANGE_HISTORY_MAX = 15 - 1;
        /// <summary>
        /// Assigned as the bound for the economic indicator screen, but the loading loop skips that
        /// screen, so it starts with no default columns.
        /// </summary>
        private const int ECONOMIC_INDICATOR = 7;

        #endregion

        #region User Define Variables

        /// <summary>
        /// Stays -1 until Init stores the calling screen; with -1, neither switch matches any case.
        /// </summary>
        private int m_fromScreen = -1;

        /// <summary>
        /// Committed lists: the state at the last successful close. A cancelled close rebuilds the
        /// list boxes from these.
        /// </summary>
        private List<COLUMN> m_displayColList = new List<COLUMN>();
        private List<COLUMN> m_nonDisplayColList = new List<COLUMN>();
        /// <summary>
        /// Working lists edited by the move and reorder buttons; index i of each matches item i of
        /// its list box (listBox2 for display, listBox1 for non-display), and the click handlers
        /// index them by list box selection.
        /// </summary>
        private List<COLUMN> m_displayColListTmp = new List<COLUMN>();
        private List<COLUMN> m_nonDisplayColListTmp = new List<COLUMN>();
        /// <summary>
        /// Captions (localized values, not keys) that the arrow buttons refuse to move and that
        /// listBox2 draws in grey; filled per screen by initDisableItems.
        /// </summary>
        private List<String> DISABLE_ITEMS;
        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX021001));
        /// <summary>
        /// m_Drag1/m_Drag2 record a plain left-button drag in listBox1/listBox2, and
        /// m_Down1/m_Down2 record which list took the last plain left press.
        /// </summary>
        private bool m_Drag1;
        private bool m_Down1;
        private bool m_Drag2;
        private bool m_Down2;
        /// <summary>
        /// Set only when button5 accepts the dialog; the close handler uses it to choose between
        /// committing and restoring.
        /// </summary>
        private bool m_isChanged;
        /// <summary>
        /// One-shot flags set by the move buttons so that the next SelectedIndexChanged of the
        /// source list skips its reselection step.
        /// </summary>
        private bool m_ClickBtn1;
        private bool m_ClickBtn2;
        /// <summary>
        /// Check state to restore on a cancelled close; starts true, matching the designer's
        /// initial Checked = true.
        /// </summary>
        private bool m_isOldCheck = true; //default check

        /// <summary>
        /// The control whose hover tooltip panel1_MouseMove is showing; null when none, so the
        /// tooltip is shown once per entry instead of on every move.
        /// </summary>
        private Control _currentToolTipControl;

        #endregion

        #region Controls

        private IContainer components;
        private PCButton button5;
        private PCButton button6;
        private Panel panel1;
        private CustomGroupBox groupBox1;
        private CustomCheckbox checkBox1;
        private PCButton button4;
        private PCButton button3;
        private PCButton button2;
        private PCButton button1;
        private ListBox listBox2;
        private ListBox listBox1;
        private Label label2;
        private Label label1;
        private ToolTip toolTip1;

        #endregion

        #region Events

        /// <summary>
        /// Callback shape for reporting the result: whether it was accepted, how many leading
        /// entries of the key collection are shown, all keys in order, and the checkbox state.
        /// </summary>
        public delegate void PassControl(bool _isChange, int _displayCnt, StringCollection _sender,bool _isCheck);

        /// <summary>
        /// Invoked from the FormClosed handler when set; a null value means the result is not
        /// reported.
        /// </summary>
        public PassControl PassCtrl;

        #endregion

        #region Constructor

        public HRSFX021001(int _iFromScreen)

        {
            // Init must run first because it creates the controls that initDisableItems and the
            // tooltip lines below use.
            Init(_iFromScreen);
            initDisableItems();
            // This tooltip text is replaced on Load, when the check toggle there raises
            // checkBox1_CheckedChanged.
            String ttxt = rm.GetString(DECIDE, _culInfo);
            toolTip1.SetToolTip(checkBox1, ttxt);
            Activated += new EventHandler(HRSFX021001_Activated);
            Deactivate += new EventHandler(HRSFX021001_Deactivate);
            listBox1.DrawMode = DrawMode.OwnerDrawVariable;
            listBox2.DrawMode = DrawMode.OwnerDrawVariable;
            // Both boxes share one MeasureItem handler, which fixes every row at 20 pixels; with
            // OwnerDrawVariable, the event is raised per item.
            listBox1.MeasureItem += new MeasureItemEventHandler(listBox1_MeasureItem);
            listBox2.MeasureItem += new MeasureItemEventHandler(listBox1_MeasureItem);
        }

        void HRSFX021001_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises the dialog above other windows when its owner is not Workspace.Parent; nothing
        /// here lowers it again.
        /// </summary>
        void HRSFX021001_Activated(object sender, EventArgs e)
        {
            if (Owner != Workspace.Parent)
            {
                TopMost = true;
            }
        }

        /// <summary>
        /// Builds DISABLE_ITEMS from localized captions, so a match depends on the caption text
        /// rather than the key. Most screens also uncheck and disable checkBox1.
        /// </summary>
        private void initDisableItems()
        {
            switch (m_fromScreen)
            {
                case FROM_SCREEN_RATE_LIST:

                    //DEFINE DISABLE ITEM FOR RATELIST
                    DISABLE_ITEMS = new List<string>();
                    DISABLE_ITEMS.Add(rm.GetString(SMN + 109, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(RTN + 39, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(RTN + 50, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(RTN + 29, _culInfo));
                    checkBox1.Checked = false;
                    checkBox1.Enabled = false;
                    break;
                case FROM_SCREEN_POSITIONLIST_UPPER:
                    //DEFINE DISABLE ITEM FOR POSITIONLIST
                    DISABLE_ITEMS = new List<string>();
                    DISABLE_ITEMS.Add(rm.GetString(FPS + 8, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(FPS + 19, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(FPS + 30, _culInfo));
                    break;
                case FROM_SCREEN_POSITIONLIST_SUM_UP:
                    //DEFINE DISABLE ITEM FOR POSITIONLIST
                    DISABLE_ITEMS = new List<string>();
                    DISABLE_ITEMS.Add(rm.GetString(FCL + 46, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(FCL + 61, _culInfo));
                    checkBox1.Checked = false;
                    checkBox1.Enabled = false;
                    break;
                // The position list's lower grid shares the order list's locked columns, as it
                // shares its default columns in getDefaultColumns.
                case FROM_SCREEN_ORDER_LIST:
                case FROM_SCREEN_POSITIONLIST_DOWN:
                    //DEFINE DISABLE ITEM FOR ORDER LIST
                    DISABLE_ITEMS = new List<string>();
                    DISABLE_ITEMS.Add(rm.GetString(OLN + 7, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(TSC + 90, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(TSC + 70, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(TSC + 83, _culInfo));
                    break;
                case FROM_SCREEN_DEALING_HISTORY:
                    //DEFINE DISABLE ITEM FOR DEAL HISTORY
                    DISABLE_ITEMS = new List<string>();
                    DISABLE_ITEMS.Add(rm.GetString(RFD + 64, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(RFD + 50, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(RFD + 12, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(RFD + 206, _culInfo));
                    checkBox1.Checked = false;
                    checkBox1.Enabled = false;
                    break;
                case FROM_SCREEN_ORDER_HISTORY:
                    //DEFINE DISABLE ITEM FOR ORDER HISTORY
                    DISABLE_ITEMS = new List<string>();
                    DISABLE_ITEMS.Add(rm.GetString(LST + 193, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(LST + 177, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(LST + 161, _culInfo));
                    checkBox1.Checked = false;
                    checkBox1.Enabled = false;
                    break;
                case FROM_SCREEN_RECEIPT_TRANFER_HISTORY:
                    //DEFINE DISABLE ITEM FOR RECIEPT TRANS HISTORY
                    DISABLE_ITEMS = new List<string>();
                    DISABLE_ITEMS.Add(rm.GetString(ZNH + 132, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(ZNH + 93, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(ZNH + 69, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(ZNH + 227, _culInfo));
                    checkBox1.Checked = false;
                    checkBox1.Enabled = false;
                    break;
                // No locked columns here; the empty list keeps the Contains checks elsewhere
                // working.
                case FROM_SCREEN_ORDER_CHANGE_HISTORY:
                    //DEFINE DISABLE ITEM FOR ORDER CHANGE
                    DISABLE_ITEMS = new List<string>();
                    checkBox1.Checked = false;
                    checkBox1.Enabled = false;
                    break;
                case FROM_SCREEN_LIST_ORDER:
                    //DEFINE DISABLE ITEM FOR ORDER POSITION MANAGER
                    DISABLE_ITEMS = new List<string>();
                    DISABLE_ITEMS.Add(rm.GetString(FCL + 42, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(FCL + 36, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(MSA + 22, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(MSA + 16, _culInfo));
                    checkBox1.Checked = false;
                    checkBox1.Enabled = false;
                    break;
                case (int)FROM_SCREEN.FROM_SCREEN_ECONOMIC_INDICATOR:
                    //DEFINE DISABLE ITEM FOR ECONOMIC INDICATOR
                    DISABLE_ITEMS = new List<string>();
                    DISABLE_ITEMS.Add(rm.GetString(IOI + 34, _culInfo));
                    DISABLE_ITEMS.Add(rm.GetString(IOI + 18, _culInfo));
                    checkBox1.Checked = false;
                    checkBox1.Enabled = false;
                    break;
                // An unlisted screen number leaves DISABLE_ITEMS unset and the checkbox as the
                // designer left it.
                default:
                    break;
            }
        }

        /// <summary>
        /// Order matters: controls are created first, m_fromScreen must be set before
        /// getDefaultColumns reads it, and init resets the selection and buttons after the lists
        /// are filled.
        /// </summary>
        public void Init(int _iFromScreen)
        {
            InitializeComponent();
            listBox1.DrawMode = DrawMode.OwnerDrawVariable;
            listBox2.DrawMode = DrawMode.OwnerDrawVariable;
            m_fromScreen = _iFromScreen;
            setupControlsEN();
            getDefaultColumns();
            init();
        }

        #endregion

        #region Base class

        /// <summary>
        /// Applies theme colours and localized captions; the move buttons use fixed arrow text
        /// instead of resources.
        /// </summary>
        protected override void setupControlsEN()
        {
            label1.ForeColor = ThemeManager.Color.Base;
            label2.ForeColor = ThemeManager.Color.Base;
            groupBox1.TextColor = ThemeManager.Color.Base;
            checkBox1.ForeColor = ThemeManager.Color.Base;
            this.Text = rm.GetString(COL_NON_DISPLAY, _culInfo);
            groupBox1.Text = rm.GetString(COL_DISPLAY, _culInfo);
            label1.Text = rm.GetString(DISPLAY, _culInfo);
            label2.Text = rm.GetString(HIDE, _culInfo);
            button3.Text = rm.GetString(UP, _culInfo);
            button4.Text = rm.GetString(DOWN, _culInfo);
            button1.Text = ">>";
            button2.Text = "<<";
            button5.Text = rm.GetString(DECIDE, _culInfo);
            button6.Text = rm.GetString(CANCEL, _culInfo);
            checkBox1.Text = rm.GetString(CHECKBOX, _culInfo);

            button1.EnableFocus = true;
            button2.EnableFocus = true;
            button3.EnableFocus = true;
            button4.EnableFocus = true;
            button6.EnableFocus = true;
            button5.EnableFocus = true;

        }

        #endregion
        /// <summary>
        /// Loads the screen's default layout into both the committed and working lists and the list
        /// boxes. The key is prefix plus index, and the caption is that key's resource string.
        /// </summary>
        void getDefaultColumns()
        {
            string prefix = "";
            COLUMN username;
            string tvalue;
            int orten = 0;

            switch (m_fromScreen)
            {
                case FROM_SCREEN_RATE_LIST:
                    prefix = RTN;
                    orten = RATE_LIST_MAX;
                    break;
                case FROM_SCREEN_POSITIONLIST_UPPER:
                    prefix = FPS;
                    orten = POSITIONLIST_UPPER_MAX;
                    break;
                case FROM_SCREEN_POSITIONLIST_SUM_UP:
                    prefix = FCL;
                    orten = POSITIONLIST_SUM_UP_MAX;
                    break;
                case FROM_SCREEN_POSITIONLIST_DOWN:
                case FROM_SCREEN_ORDER_LIST:
                    prefix = OLN;
                    orten = ORDER_LIST_MAX;
                    break;
                case FROM_SCREEN_DEALING_HISTORY:
                    prefix = RFD;
                    orten = DEALING_HISTORY_MAX;
                    break;
                case FROM_SCREEN_ORDER_HISTORY:
                    prefix = LST;
                    orten = ORDER_HISTORY_MAX;
                    break;
                case FROM_SCREEN_RECEIPT_TRANFER_HISTORY:
                    prefix = ZNH;
                    orten = RECEIPT_TRANFER_HISTORY_MAX;
                    break;
                case FROM_SCREEN_ORDER_CHANGE_HISTORY:
                    prefix = SMA;
                    orten = ORDER_CHANGE_HISTORY_MAX;
                    break;
                case (int)FROM_SCREEN.FROM_SCREEN_ECONOMIC_INDICATOR:
                    prefix = IOI;
                    orten = ECONOMIC_INDICATOR;
                    break;
                default:
                    break;
            }
            //get display cols
            if (m_fromScreen == FROM_SCREEN_RATE_LIST)
            {
                // For the rate list, orten is 14, so i runs 0..13; indices 0..12 (i < 13) start
                // shown and index 13 starts hidden.
                for (int i = 0; i < orten; i++)
                {
                    tvalue = rm.GetString(prefix + i.ToString(), _culInfo);
                    username = new COLUMN(prefix + i.ToString(), tvalue);
                    if (i < RATE_LIST_MAX - 1)
                    {
                        m_displayColList.Add(username);
                        m_displayColListTmp.Add(username);
                        listBox2.Items.Add(tvalue);
                    }
                    else
                    {
                        m_nonDisplayColList.Add(username);
                        m_nonDisplayColListTmp.Add(username);
                        listBox1.Items.Add(tvalue);
                    }
                }
            }
            else if (m_fromScreen != FROM_SCREEN_ORDER_CHANGE_HISTORY && m_fromScreen != (int)FROM_SCREEN.FROM_SCREEN_ECONOMIC_INDICATOR)
            {
                // Other screens start with every column from 0 to orten - 1 shown, for example
                // Dealing_history_0 to Dealing_history_20, and nothing hidden. The two screens
                // excluded above start with both lists empty.
                for (int i = 0; i < orten; i++)
                {
                    tvalue = rm.GetString(prefix + i.ToString(), _culInfo);
                    username = new COLUMN(prefix + i.ToString(), tvalue);
                    m_displayColList.Add(username);
                    m_displayColListTmp.Add(username);
                    listBox2.Items.Add(tvalue);
                }
            }
        }

        /// <summary>
        /// Starts with nothing selected and all four arrow buttons disabled; the selection and
        /// mouse handlers enable them later.
        /// </summary>
        void init()
        {
            listBox1.SelectedItem = null;
            listBox2.SelectedItem = null;
            button1.Enabled = false;
            button2.Enabled = false;
            button3.Enabled = false;
            button4.Enabled = false;
            listBox2.Focus();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // _theme 0 draws a black panel border; any other value draws it in silver.
            if (_theme == 0)
                ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
            else
                ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle, Color.Silver, ButtonBorderStyle.Solid);
            Invalidate();
        }

        private void HRSFX021001_Load(object sender, EventArgs e)
        {
            // Keeps both lists and the checkbox out of the tab order until a list is clicked.
            enableDisableTabStop(false);
            // Flipping the check state and flipping it back leaves it unchanged but raises
            // CheckedChanged twice, so checkBox1_CheckedChanged installs its tooltip text even
            // though the value never really changes.
            bool tmp = checkBox1.Checked;
            if (tmp == true)
            {
                checkBox1.Checked = false;
            }
            else
            {
                checkBox1.Checked = true;
            }
            checkBox1.Checked = tmp;
            // Loading counts as no change, so a close without button5 restores the committed
            // layout.
            m_isChanged = false;
            HRSFX002000.MakeValidFormLocation(this);
        }

        void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        #region Events

        /// <summary>
        /// Moves the selected hidden columns to the end of the shown list. Selected entries are
        /// copied out first because removing items shifts the indices SelectedIndices refers to.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            m_ClickBtn1 = true;
            COLUMN username;
            List<COLUMN> tmpCol = new List<COLUMN>();
            for (int i = 0; i < listBox1.SelectedIndices.Count; i++)
            {
                tmpCol.Add(m_nonDisplayColListTmp[listBox1.SelectedIndices[i]]);
            }
            for (int j = 0; j < tmpCol.Count; j++)
            {
                username = tmpCol[j];
                // Locked captions stay where they are. The list box item is removed by caption, so
                // the first item with that text goes.
                if (DISABLE_ITEMS.Contains(username.Value) == false)
                {
                    m_displayColListTmp.Add(username);
                    listBox2.Items.Add(username.Value);
                    m_nonDisplayColListTmp.Remove(username);
                    listBox1.Items.Remove(username.Value);

                }

            }
            // A shown column now exists, so button5 can accept.
            if (listBox2.Items.Count > 0)
            {
                button5.Enabled = true;
            }

        }

        /// <summary>
        /// Mirror of button1_Click, moving selected shown columns to the end of the hidden list.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // listBox1 becomes a tab stop since it can now hold items.
            listBox1.TabStop = true;
            m_ClickBtn2 = true;
            COLUMN username;
            List<COLUMN> tmpCol = new List<COLUMN>();
            for (int i = 0; i < listBox2.SelectedIndices.Count; i++)
            {
                tmpCol.Add(m_displayColListTmp[listBox2.SelectedIndices[i]]);
            }
            for (int j = 0; j < tmpCol.Count; j++)
            {
                username = tmpCol[j];
                if (DISABLE_ITEMS.Contains(username.Value) == false)
                {
                    m_nonDisplayColListTmp.Add(username);
                    listBox1.Items.Add(username.Value);
                    m_displayColListTmp.Remove(username);
                    listBox2.Items.Remove(username.Value);
                }
            }
            // An empty shown list can't be accepted, so button5 is disabled, matching the count
            // check in button5_Click.
            if (listBox2.Items.Count <= 0)
            {
                button5.Enabled = false;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            upClick();
            listBox2.Focus();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            downClick();
            listBox2.Focus();
        }

        /// <summary>
        /// Accepts only when at least one column is shown. Otherwise the dialog stays open, which
        /// also covers Enter through AcceptButton.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (listBox2.Items.Count > 0)
            {
                m_isChanged = true;
                DialogResult = DialogResult.OK;
            }
            else
                return;
        }

        /// <summary>
        /// Clears the change flag so the close handler restores the committed layout; Esc reaches
        /// this through CancelButton.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            m_isChanged = false;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A click in one list clears the other's selection, so the buttons act on only one side at
        /// a time.
        /// </summary>
        private void listBox1_Click(object sender, EventArgs e)
        {
            enableDisableTabStop(true);
            listBox2.ClearSelected();
        }

        private void listBox2_Click(object sender, EventArgs e)
        {
            enableDisableTabStop(true);
            listBox1.ClearSelected();
        }

        /// <summary>
        /// Keeps button1 (move to shown) enabled only while listBox1 has a selection or a drag is
        /// in progress.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is consumed by the first event after a button1 move, so only that event
                // skips clearing listBox2 and reselecting.
                if (!m_ClickBtn1)
                {
                    int selectedIndex = listBox1.SelectedIndex;
                    if (selectedIndex != -1)
                    {
                        listBox2.SelectedItem = null;
                        listBox1.SelectedIndex = selectedIndex;
                    }
                }
                else
                {
                    m_ClickBtn1 = false;
                }

                // During a drag, the button is enabled even if the selection is momentarily empty.
                if (m_Drag1)
                {
                    if (!button1.Enabled)
                    {

                        button1.Enabled = true;
                    }

                }
                else
                {
                    if (listBox1.SelectedItems.Count > 0)
                    {
                        if (!button1.Enabled)
                        {

                            button1.Enabled = true;
                        }
                    }
                    else
                    {
                        if (button1.Enabled)
                            button1.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Enables Up/Down for any selection in listBox2, and enables button2 only if at least one
        /// selected caption is not locked. For example, selecting only locked captions leaves
        /// button2 disabled.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_ClickBtn2)
                {
                    int selectedIndex = listBox2.SelectedIndex;
                    if (selectedIndex != -1)
                    {
                        listBox1.SelectedItem = null;
                        listBox2.SelectedIndex = selectedIndex;
                    }
                }
                else
                {
                    m_ClickBtn2 = false;
                }
                // While dragging, Up/Down are enabled first and the early return below skips the
                // button2 check when nothing is selected yet.
                if (m_Drag2)
                {
                    if (!button3.Enabled)
                    {

                        button3.Enabled = true;
                        button4.Enabled = true;
                    }
                    if (listBox2.SelectedIndices.Count <= 0)
                    {
                        return;
                    }
                    bool tmp = true;
                    for (int i = 0; i < listBox2.SelectedIndices.Count; i++)
                    {
                        if (DISABLE_ITEMS.Contains(listBox2.SelectedItems[i].ToString()) == false)
                        {
                            tmp = false;
                            break;
                        }
                    }
                    if (tmp)
                    {
                        if (button2.Enabled)
                            button2.Enabled = false;
                    }
                    else
                    {
                        if (!button2.Enabled)
                        {
                            button2.Enabled = true;
                        }
                    }

                }
                else
                {
                    if (listBox2.SelectedItems.Count > 0)
                    {
                        if (!button3.Enabled)
                        {
                            button3.Enabled = true;
                            button4.Enabled = true;
                        }
                        bool tmp = true;
                        for (int i = 0; i < listBox2.SelectedIndices.Count; i++)
                        {
                            if (DISABLE_ITEMS.Contains(listBox2.SelectedItems[i].ToString()) == false)
                            {
                                tmp = false;
                                break;
                            }
                        }
                        if (tmp)
                        {
                            if (button2.Enabled)
                                button2.Enabled = false;
                        }
                        else
                        {
                            if (!button2.Enabled)
                            {
                                button2.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        // Button2, Up and Down are disabled together, gated on button3's state,
                        // when the selection empties.
                        if (button3.Enabled)
                        {
                            button2.Enabled = false;
                            button3.Enabled = false;
                            button4.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Draws a listBox1 row: the theme's selection colour or white behind black text, offset 5
        /// pixels down in the 20-pixel row.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e == null || e.Index == -1)
            {
                return;
            }
            Brush myBrush = Brushes.Black;
            string item = listBox1.Items[e.Index].ToString();
            if (item == null)
                return;
            e.DrawBackground();
            e.DrawFocusRectangle();
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                e.Graphics.FillRectangle(new SolidBrush(ThemeManager.Color.listboxSelected), e.Bounds);
            else
                e.Graphics.FillRectangle(System.Drawing.Brushes.White, e.Bounds);
            e.Graphics.DrawString(item, e.Font, myBrush, new Point(e.Bounds.X, e.Bounds.Y + 5));
        }

        /// <summary>
        /// Same drawing as listBox1_DrawItem, but with the theme's default font; locked captions
        /// are drawn in grey.
        /// </summary>
        private void listBox2_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush myBrush = Brushes.Black;
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                e.Graphics.FillRectangle(new SolidBrush(ThemeManager.Color.listboxSelected), e.Bounds);
            else
                e.Graphics.FillRectangle(System.Drawing.Brushes.White, e.Bounds);
            string item = listBox2.Items[e.Index].ToString();
            if (DISABLE_ITEMS.Contains(item))
            {
                myBrush = Brushes.Gray;
            }
            e.Graphics.DrawString(item, ThemeManager.Color.DefaultFont, myBrush, new Point(e.Bounds.X, e.Bounds.Y + 5));
        }

        /// <summary>
        /// A move with the left button held and the modifier state not exactly Shift or exactly
        /// Control counts as a drag. Shift and Control held together still counts, since that value
        /// equals neither.
        /// </summary>
        private void listBox2_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_Down1) return;
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && ModifierKeys != Keys.Shift && ModifierKeys != Keys.Control)
            {
                m_Drag2 = true;
            }
            else
            {
                m_Drag2 = false;
            }


        }

        private void listBox2_MouseUp(object sender, MouseEventArgs e)
        {
            // Ignored while the last plain left press was in listBox1; otherwise Up/Down follow
            // whether listBox2 has a selection.
            if (m_Down1) return;
            if (listBox2.SelectedItems.Count > 0)
            {
                if (!button3.Enabled)
                {
                    button3.Enabled = true;
                    button4.Enabled = true;

                }
            }
            else
            {
                if (button3.Enabled)
                {
                    button3.Enabled = false;
                    button4.Enabled = false;

                }
            }
        }

        /// <summary>
        /// Pressing in listBox2 disables button1, which acts on the other list. A plain left press
        /// marks listBox2 as the active side until a plain press in listBox1.
        /// </summary>
        private void listBox2_MouseDown(object sender, MouseEventArgs e)
        {
            button1.Enabled = false;
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && ModifierKeys != Keys.Shift && ModifierKeys != Keys.Control)
            {
                m_Down2 = true;
                m_Down1 = false;
            }
        }

        /// <summary>
        /// Mirror of listBox2_MouseMove, skipped while listBox2 holds the last plain left press.
        /// </summary>
        private void listBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_Down2) return;
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && ModifierKeys != Keys.Shift && ModifierKeys != Keys.Control)
            {
                m_Drag1 = true;
            }
            else
            {
                m_Drag1 = false;
            }

        }

        private void listBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_Down2) return;

            if (listBox1.SelectedItems.Count > 0)
            {
                if (!button1.Enabled)
                {
                    button1.Enabled = true;
                }
            }
            else
            {
                if (button1.Enabled)
                {
                    button1.Enabled = false;
                }
            }
        }

        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing in listBox1 disables the buttons that act on listBox2.
            button2.Enabled = false;
            button3.Enabled = false;
            button4.Enabled = false;
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && ModifierKeys != Keys.Shift && ModifierKeys != Keys.Control)
            {
                m_Down1 = true;
                m_Down2 = false;
            }
        }

        /// <summary>
        /// Ctrl+A selects every item in the focused list.
        /// </summary>
        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                selectAll(listBox1);
            }
        }

        private void listBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                selectAll(listBox2);
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Clears and drops the column lists, the resource manager and the tracked tooltip control;
        /// the dialog's other methods read these fields, so this call has to come after their last
        /// use.
        /// </summary>
        public void clearData()
        {
            if (m_displayColList != null)
            {
                m_displayColList.Clear();
                m_displayColList = null;
            }
            if (m_nonDisplayColList != null)
            {
                m_nonDisplayColList.Clear();
                m_nonDisplayColList = null;
            }
            if (m_displayColListTmp != null)
            {
                m_displayColListTmp.Clear();
                m_displayColListTmp = null;
            }
            if (m_nonDisplayColListTmp != null)
            {
                m_nonDisplayColListTmp.Clear();
                m_nonDisplayColListTmp = null;
            }
            if (rm != null)
            {
                rm = null;
            }
            if (_currentToolTipControl != null)
                _currentToolTipControl = null;
        }

        /// <summary>
        /// Moves each selected shown column up one place by taking the item above it out and
        /// reinserting it below, in both the working list and listBox2. A selection that includes
        /// the top row does nothing.
        /// </summary>
        private void upClick()
        {
            if (listBox2.SelectedIndices.Contains(0))
                return;
            ListBox.SelectedIndexCollection temp = listBox2.SelectedIndices;
            List<int> tmp1 = new List<int>();

            // Walking down keeps a selected block together: with A,B,C,D and B,C selected, i = 1
            // gives B,A,C,D and i = 2 gives B,C,A,D, and tmp1 records the new positions 0 and 1.
            for (int i = 0; i < listBox2.Items.Count; i++)
            {
                if (temp.Contains(i) && i > 0)
                {
                    COLUMN temp1 = m_displayColListTmp[i - 1];
                    string style1 = temp1.Value;
                    m_displayColListTmp.RemoveAt(i - 1);
                    m_displayColListTmp.Insert(i, temp1);
                    tmp1.Add(i - 1);
                    listBox2.Items.RemoveAt(i - 1);
                    listBox2.Items.Insert(i, style1);
                }
            }
            // Reselects exactly the rows in tmp1: each row j is deselected against each
            // non-matching entry and selected on a match, so with tmp1 = {0,1} rows 0 and 1 end
            // selected.
            for (int j = 0; j < listBox2.Items.Count; j++)
            {
                foreach (int item in tmp1)
                {
                    if (item == j)
                    {
                        listBox2.SetSelected(j, true);
                        break;
                    }
                    else
                    {
                        listBox2.SetSelected(j, false);
                    }
                }
            }
        }

        /// <summary>
        /// Moves each selected shown column down one place by taking it out and reinserting it one
        /// index later. A selection that includes the bottom row does nothing.
        /// </summary>
        private void downClick()
        {
            if (listBox2.SelectedIndices.Contains(listBox2.Items.Count - 1))
                return;
            ListBox.SelectedIndexCollection temp = listBox2.SelectedIndices;
            List<int> tmp1 = new List<int>();
            // Walking up from the bottom keeps a block together: with A,B,C,D and B,C selected, i
            // = 2 gives A,B,D,C and i = 1 gives A,D,B,C, with new positions 3 and 2 recorded.
            for (int i = listBox2.Items.Count - 1; i >= 0; i--)
            {
                if (temp.Contains(i) && i < listBox2.Items.Count - 1)
                {
                    COLUMN temp1 = m_displayColListTmp[i];
                    string style1 = temp1.Value;
                    m_displayColListTmp.RemoveAt(i);
                    m_displayColListTmp.Insert(i + 1, temp1);
                    tmp1.Add(i + 1);
                    listBox2.Items.RemoveAt(i);
                    listBox2.Items.Insert(i + 1, style1);
                }
            }

            for (int j = 0; j <= listBox2.Items.Count - 1; j++)
            {
                foreach (int item in tmp1)
                {
                    if (item == j)
                    {
                        listBox2.SetSelected(j, true);
                        break;
                    }
                    else
                    {
                        listBox2.SetSelected(j, false);
                    }
                }

            }

        }

        /// <summary>
        /// Switches to MultiSimple while setting every item, then back to the designer's
        /// MultiExtended; BeginUpdate and EndUpdate hold off redrawing until the end.
        /// </summary>
        private void selectAll(ListBox listbox)
        {
            listbox.BeginUpdate();
            listbox.SelectionMode = SelectionMode.MultiSimple;
            for (int i = 0; i < listbox.Items.Count; i++)
            {
                listbox.SetSelected(i, true);
                listbox.SelectedIndices.Add(i);
            }
            listbox.SelectionMode = SelectionMode.MultiExtended;
            listbox.EndUpdate();
        }

        /// <summary>
        /// Replaces both sides with a saved layout: the first _displayCnt keys are shown in order
        /// and the rest hidden. For example, 3 with Ratelist_2, Ratelist_0, Ratelist_5, Ratelist_1
        /// shows the first three and hides Ratelist_1. _displayCnt must not exceed the collection's
        /// count.
        /// </summary>
        public void updateCols(int _displayCnt, StringCollection _colList, bool _isCheck)
        {
            // The check state is applied and remembered for cancel even when the column list is
            // empty.
            checkBox1.Checked = _isCheck;
            m_isOldCheck = _isCheck;
            // A null or empty collection keeps the layout loaded by getDefaultColumns.
            if (_colList == null || _colList.Count == 0) return;
            m_displayColList.Clear();
            m_displayColListTmp.Clear();
            listBox2.Items.Clear();
            m_nonDisplayColList.Clear();
            m_nonDisplayColListTmp.Clear();
            listBox1.Items.Clear();

            string itemKey;
            COLUMN username;
            string tvalue;
            for (int i = 0; i < _displayCnt; i++)
            {
                itemKey = _colList[i];
                tvalue = rm.GetString(itemKey, _culInfo);
                username = new COLUMN(itemKey, tvalue);
                m_displayColList.Add(username);
                m_displayColListTmp.Add(username);
                listBox2.Items.Add(tvalue);
            }

            for (int i = _displayCnt; i < _colList.Count; i++)
            {
                itemKey = _colList[i];
                tvalue = rm.GetString(itemKey, _culInfo);
                username = new COLUMN(itemKey, tvalue);
                m_nonDisplayColList.Add(username);
                m_nonDisplayColListTmp.Add(username);
                listBox1.Items.Add(tvalue);
            }

        }

        /// <summary>
        /// Mirrors the base tooltip setting onto this dialog's own ToolTip.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            if (enable)
                toolTip1.Active = true;
            else
                toolTip1.Active = false;
        }

        /// <summary>
        /// After closing, this reflects the committed or restored check state.
        /// </summary>
        public bool IsCheck()
        {
            return checkBox1.Checked;
        }

        /// <summary>
        /// Enabling makes each list a tab stop only when it has items; disabling removes both lists
        /// and the checkbox.
        /// </summary>
        private void enableDisableTabStop(bool _enable)
        {
            if (_enable)
            {
                if (listBox1.Items.Count > 0)
                {
                    listBox1.TabStop = true;
                }
                else
                {
                    listBox1.TabStop = false;
                }
                if (listBox2.Items.Count > 0)
                {
                    listBox2.TabStop = true;
                }
                else
                {
                    listBox2.TabStop = false;
                }
                checkBox1.TabStop = true;
            }
            else
            {
                listBox1.TabStop = false;
                listBox2.TabStop = false;
                checkBox1.TabStop = false;
            }
        }

        /// <summary>
        /// Runs on every close. Accepted edits become the committed lists and check state;
        /// otherwise both list boxes, the working lists and the checkbox are rebuilt from the
        /// committed state, so a reopened dialog starts from the last accepted layout.
        /// </summary>
        private void HRSFX021001_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_isChanged)
            {
                // Copies are taken so later edits to the working lists can't alter the committed
                // ones.
                m_displayColList = new List<COLUMN>(m_displayColListTmp);
                m_nonDisplayColList = new List<COLUMN>(m_nonDisplayColListTmp);
                m_isOldCheck = checkBox1.Checked;
            }
            else
            {
                listBox1.Items.Clear();
                listBox2.Items.Clear();
                foreach (var item in m_displayColList)
                {
                    listBox2.Items.Add(item.Value);
                }
                foreach (var item in m_nonDisplayColList)
                {
                    listBox1.Items.Add(item.Value);
                }
                m_displayColListTmp = new List<COLUMN>(m_displayColList);
                m_nonDisplayColListTmp = new List<COLUMN>(m_nonDisplayColList);
                checkBox1.Checked = m_isOldCheck;
            }
            // Selection and arrow buttons are reset for the next showing.
            listBox1.SelectedItem = null;
            listBox2.SelectedItem = null;
            button1.Enabled = false;
            button2.Enabled = false;
            button3.Enabled = false;
            button4.Enabled = false;
            // Keys are written shown first and hidden after, so with m_displayColList.Count passed
            // as the count, the collection can go straight back into updateCols.
            StringCollection tmp = new StringCollection();
            foreach (var item in m_displayColList)
            {
                tmp.Add(item.Name);
            }
            foreach (var item in m_nonDisplayColList)
            {
                tmp.Add(item.Name);
            }
            if (PassCtrl != null)
            {
                PassCtrl(m_isChanged, m_displayColList.Count, tmp,checkBox1.Checked);
                // The flag is reset only after a report, so a later close without button5 counts
                // as unchanged.
                m_isChanged = false;
            }
        }

        #endregion

        /// <summary>
        /// Fills in a tooltip for the checkbox while it is disabled, by tracking the pointer over
        /// panel1 and checking which child is under it.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!checkBox1.Enabled)
            {
                if (panel1.GetChildAtPoint(e.Location) != null)
                {
                    CustomCheckbox _currentControl = null;
                    // Only a child of exactly the CustomCheckbox type is treated as the checkbox.
                    if (panel1.GetChildAtPoint(e.Location).GetType() == typeof(CustomCheckbox))
                        _currentControl = (CustomCheckbox)panel1.GetChildAtPoint(e.Location);
                    if (_currentControl != null)
                    {
                        // Shows the tooltip below the checkbox once and records it, so repeated
                        // moves over it don't show it again.
                        if (!_currentControl.Enabled && _currentToolTipControl == null)
                        {
                            string ttxt = rm.GetString(HCS + 9, _culInfo);
                            toolTip1.Show(ttxt, _currentControl, e.Location.X, _currentControl.Height);
                            _currentToolTipControl = _currentControl;
                        }
                    }
                    else
                    {
                        // Pointer over another child or empty panel space: any shown tooltip is
                        // hidden and tracking reset.
                        if (_currentToolTipControl != null)
                        {
                            toolTip1.Hide(_currentToolTipControl);
                        }
                        _currentToolTipControl = null;
                    }
                }
                else
                {
                    if (_currentToolTipControl != null)
                    {
                        toolTip1.Hide(_currentToolTipControl);
                    }
                    _currentToolTipControl = null;
                }
            }
        }

        /// <summary>
        /// Leaving the panel hides any hover tooltip, so it doesn't stay behind.
        /// </summary>
        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            if (_currentToolTipControl != null)
            {
                toolTip1.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }

        /// <summary>
        /// Each check change sets the checkbox tooltip to the Checkbox_14 text and hides any
        /// tooltip currently shown on it; a failure is written to the console and otherwise
        /// ignored.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                string ttxt = rm.GetString(DSD + 14, _culInfo);
                toolTip1.SetToolTip(checkBox1, ttxt);
                toolTip1.Hide(checkBox1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        #region Designer

        /// <summary>
        /// Disposes the designer's component container, which owns toolTip1, then the base form.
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
        /// Builds the layout: listBox1 and the move buttons on the left, listBox2 with Up/Down on
        /// the right, the checkbox under the group box, and button5/button6 bound as the Accept and
        /// Cancel buttons with Load and FormClosed wired up.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            button5 = new PCButton();
            button6 = new PCButton();
            panel1 = new CustomPanel();
            checkBox1 = new CustomCheckbox();
            groupBox1 = new CustomGroupBox();
            button4 = new PCButton();
            button3 = new PCButton();
            button2 = new PCButton();
            button1 = new PCButton();
            listBox2 = new ListBox();
            listBox1 = new ListBox();
            label2 = new Label();
            label1 = new Label();
            toolTip1 = new ToolTip(components);
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button5
            // 
            button5.BackColor = Color.Transparent;
            button5.Location = new Point(117, 222);
            button5.Name = "button5";
            button5.ReadOnly = false;
            button5.Size = new Size(75, 21);
            button5.TabIndex = 1;
            button5.Text = "button5";
            button5.UseVisualStyleBackColor = true;
            button5.Click += new EventHandler(button5_Click);
            // 
            // button6
            // 
            button6.BackColor = Color.Transparent;
            button6.DialogResult = DialogResult.Cancel;
            button6.Location = new Point(198, 222);
            button6.Name = "button6";
            button6.ReadOnly = false;
            button6.Size = new Size(75, 21);
            button6.TabIndex = 2;
            button6.Text = "button6";
            button6.UseVisualStyleBackColor = true;
            button6.Click += new EventHandler(button6_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(checkBox1);
            panel1.Controls.Add(groupBox1);
            panel1.Location = new Point(7, 4);
            panel1.Name = "panel1";
            panel1.Size = new Size(375, 213);
            panel1.TabIndex = 0;
            panel1.MouseLeave += new EventHandler(panel1_MouseLeave);
            panel1.Paint += new PaintEventHandler(panel1_Paint);
            panel1.MouseMove += new MouseEventHandler(panel1_MouseMove);
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Checked = true;
            checkBox1.CheckState = CheckState.Checked;
            checkBox1.Location = new Point(11, 188);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(80, 16);
            checkBox1.TabIndex = 1;
            checkBox1.Text = "checkBox1";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            // 
            // groupBox1
            // 
            groupBox1.BorderColor = Color.Black;
            groupBox1.BorderSize = 1;
            groupBox1.Controls.Add(button4);
            groupBox1.Controls.Add(button3);
            groupBox1.Controls.Add(button2);
            groupBox1.Controls.Add(button1);
            groupBox1.Controls.Add(listBox2);
            groupBox1.Controls.Add(listBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new Point(11, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(352, 177);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "groupBox1";
            groupBox1.TextColor = Color.Black;
            // 
            // button4
            // 
            button4.BackColor = Color.Transparent;
            button4.Location = new Point(274, 145);
            button4.Name = "button4";
            button4.ReadOnly = false;
            button4.Size = new Size(63, 21);
            button4.TabIndex = 7;
            button4.Text = "button4";
            button4.UseVisualStyleBackColor = true;
            button4.Click += new EventHandler(button4_Click);
            // 
            // button3
            // 
            button3.BackColor = Color.Transparent;
            button3.Location = new Point(211, 145);
            button3.Name = "button3";
            button3.ReadOnly = false;
            button3.Size = new Size(63, 21);
            button3.TabIndex = 6;
            button3.Text = "button3";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new EventHandler(button3_Click);
            // 
            // button2
            // 
            button2.BackColor = Color.Transparent;
            button2.Location = new Point(145, 88);
            button2.Name = "button2";
            button2.ReadOnly = false;
            button2.Size = new Size(62, 21);
            button2.TabIndex = 4;
            button2.Text = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // 
            // button1
            // 
            button1.BackColor = Color.Transparent;
            button1.Location = new Point(145, 61);
            button1.Name = "button1";
            button1.ReadOnly = false;
            button1.Size = new Size(62, 21);
            button1.TabIndex = 3;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // listBox2
            // 
            listBox2.FormattingEnabled = true;
            listBox2.Location = new Point(212, 30);
            listBox2.Name = "listBox2";
            listBox2.SelectionMode = SelectionMode.MultiExtended;
            listBox2.Size = new Size(132, 108);
            listBox2.TabIndex = 5;
            listBox2.MouseUp += new MouseEventHandler(listBox2_MouseUp);
            listBox2.DrawItem += new DrawItemEventHandler(listBox2_DrawItem);
            listBox2.SelectedIndexChanged += new EventHandler(listBox2_SelectedIndexChanged);
            listBox2.MouseMove += new MouseEventHandler(listBox2_MouseMove);
            listBox2.MouseDown += new MouseEventHandler(listBox2_MouseDown);
            listBox2.KeyDown += new KeyEventHandler(listBox2_KeyDown);
            listBox2.Click += new EventHandler(listBox2_Click);
            // 
            // listBox1
            // 
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 12;
            listBox1.Location = new Point(7, 30);
            listBox1.Name = "listBox1";
            listBox1.SelectionMode = SelectionMode.MultiExtended;
            listBox1.Size = new Size(132, 136);
            listBox1.TabIndex = 2;
            listBox1.MouseUp += new MouseEventHandler(listBox1_MouseUp);
            listBox1.DrawItem += new DrawItemEventHandler(listBox1_DrawItem);
            listBox1.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);
            listBox1.MouseMove += new MouseEventHandler(listBox1_MouseMove);
            listBox1.MouseDown += new MouseEventHandler(listBox1_MouseDown);
            listBox1.KeyDown += new KeyEventHandler(listBox1_KeyDown);
            listBox1.Click += new EventHandler(listBox1_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(210, 16);
            label2.Name = "label2";
            label2.Size = new Size(35, 12);
            label2.TabIndex = 1;
            label2.Text = "label2";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(5, 16);
            label1.Name = "label1";
            label1.Size = new Size(35, 12);
            label1.TabIndex = 0;
            label1.Text = "label1";
            // 
            // HRSFX021001
            // 
            AcceptButton = button5;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = button6;
            ClientSize = new Size(391, 250);
            this.Controls.Add(panel1);
            this.Controls.Add(button6);
            this.Controls.Add(button5);
            this.Name = "HRSFX021001";
            this.Text = "HRSFX021001";
            Load += new EventHandler(HRSFX021001_Load);
            FormClosed += new FormClosedEventHandler(HRSFX021001_FormClosed);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
