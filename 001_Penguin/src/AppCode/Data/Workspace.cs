/*
 * Keeps a list of named workspaces; each one records which child windows are open, where they sit,
 * whether they are docked or detached, and the order in which they were last brought forward. Load
 * parses a '!'-separated settings text into static global options and Workspace objects holding
 * FormInfo records. GetSettingString writes the same layout back after SaveToHash refreshes every
 * record from the live windows. Active shows or hides a workspace's windows by walking its
 * orderStack, and CloneMe copies a workspace by creating new window instances from the live ones.
 * Global options, the workspace list, the selected index and the order-related windows are static
 * and shared by all workspaces; the records and windows of the main kinds belong to each instance.
 * Parent must be set, and the list must exist through Load, Workspaces or AddWorkspace, before
 * Current, GetSettingString or RemoveWorkspace use it.
 */
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;
using Penguin.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Penguin.AppCode.Data
{
    [Serializable]
    public partial class Workspace
    {
        /// <summary>
        /// Window keys in the order they were last brought forward. Active walks the list from
        /// first to last, so the key at the end is handled last. Init seeds it, AddOrderForm and
        /// bringToFront move a key to the end, SaveToHash stores each window's position in it as
        /// that window's _order, and Load replays those positions. The setter replaces the whole
        /// list; CloneMe uses it to give the copy a list of its own.
        /// </summary>
        public List<String> OrderStack { get => orderStack; set => orderStack = value; }
        #region CONSTANT
        /// <summary>
        /// Marker of the cross-line segment. GetSettingString writes the segment as
        /// "#CROSSLINE_SYNC:…#" right after the global segment. Load treats a segment as cross-line
        /// data only when it starts with "#CROSSLINE_SYNC:" and ends with '#'.
        /// </summary>
        private const string CROSSLINE_SYNC = "CROSSLINE_SYNC";
        /// <summary>
        /// Highest chart slot that GetIndexForForm32000 tries. Slots run from 1 to 20, and the
        /// method returns 0 when all twenty ids are already taken.
        /// </summary>
        public const int MAXCHART = 20;
        /// <summary>
        /// Highest slot that GetIndexForFormHistorySearching tries. Ids 1 to 6 are checked in turn,
        /// and 0 comes back when all six are in use.
        /// </summary>
        public const int MAXHISTORYSEARCHING = 6;
        public const int MAXAUTOUPDATEDEALING = 1;
        /// <summary>
        /// Upper bound of the cascade counters behind LocationPoint and LocationDetachedPoint. A
        /// counter takes the values 0 through 10, so eleven offsets are handed out before it wraps
        /// back to 0.
        /// </summary>
        public const int MAXMDILOCATION = 10;
        public const int MAXORDERLOCATION = 5;

        /// <summary>
        /// Keys of the single windows. Each key serves as an entry of orderStack, as a case in
        /// Active's switch and as the key Load pushes with the record's _order. A window is ordered
        /// and shown only when its key matches in all three places.
        /// </summary>
        public const string FORM020000 = "frm020000";
        public const string FORM021000 = "frm021000";
        public const string FORM022000 = "frm022000";
        public const string FORM023000 = "frm023000";
        public const string FORM024000 = "frm024000";
        public const string FORM025000 = "frm025000";
        public const string FORM026000 = "frm026000";
        public const string FORM028000 = "frm028000";
        /// <summary>
        /// Key of the economic indicator window. Init does not put it in orderStack, so SaveToHash
        /// records its order as -1 until bringToFront or AddOrderForm appends it, and Load skips -1
        /// when it rebuilds the order.
        /// </summary>
        public const string FORM_ECONOMIC = "frmEconomicIndicator";
        public const string FORM029000 = "frm029000";
        public const string FORM032001 = "frm032001";
        /// <summary>
        /// FORM032001 to FORM032020 name chart windows by FormId. Active looks each key up among
        /// the charts by FormId, and bringToFront moves a chart under its own FormId. Init seeds
        /// only the first twelve; the rest get a place in orderStack once they are appended.
        /// </summary>
        public const string FORM032002 = "frm032002";
        public const string FORM032003 = "frm032003";
        public const string FORM032004 = "frm032004";
        public const string FORM032005 = "frm032005";
        public const string FORM032006 = "frm032006";
        public const string FORM032007 = "frm032007";
        public const string FORM032008 = "frm032008";
        public const string FORM032009 = "frm032009";
        public const string FORM032010 = "frm032010";
        public const string FORM032011 = "frm032011";
        public const string FORM032012 = "frm032012";
        public const string FORM032013 = "frm032013";
        public const string FORM032014 = "frm032014";
        public const string FORM032015 = "frm032015";
        public const string FORM032016 = "frm032016";
        public const string FORM032017 = "frm032017";
        public const string FORM032018 = "frm032018";
        public const string FORM032019 = "frm032019";
        public const string FORM032020 = "frm032020";
        /// <summary>
        /// Keys of the history windows, matched against FormId in Active. Init seeds only
        /// FORM050001, so the others have no position, and a saved order of -1, until they are
        /// moved to the end of orderStack.
        /// </summary>
        public const string FORM050001 = "frm050001";
        public const string FORM050002 = "frm050002";
        public const string FORM050003 = "frm050003";
        public const string FORM050004 = "frm050004";
        public const string FORM050005 = "frm050005";
        public const string FORM050006 = "frm050006";
        /// <summary>
        /// One key stands for every auto-dealing window, and Active shows only the first window of
        /// that list under it. The key is not in Init's list, so SaveToHash records -1 for these
        /// windows until one of them is brought forward.
        /// </summary>
        public const string FORMAUTODEALING = "frmAutoDealing";
        /// <summary>
        /// Keys of the order windows. Init places FORM060000, FORM069000 and FORM067000 to
        /// FORM067012 in orderStack, but Active has no case for them, so its pass over the stack
        /// skips them.
        /// </summary>
        public const string FORM060000 = "frm060000";
        /// <summary>
        /// SaveToHash writes this key as the shared 065000 record's _formType when no such window
        /// exists.
        /// </summary>
        public const string FORM065000 = "frm065000";
        public const string FORM069000 = "frm069000";
        public const string FORM067000 = "frm067000";
        public const string FORM067001 = "frm067001";
        public const string FORM067002 = "frm067002";
        public const string FORM067003 = "frm067003";
        public const string FORM067004 = "frm067004";
        public const string FORM067005 = "frm067005";
        public const string FORM067006 = "frm067006";
        public const string FORM067007 = "frm067007";
        public const string FORM067008 = "frm067008";
        public const string FORM067009 = "frm067009";
        public const string FORM067010 = "frm067010";
        public const string FORM067011 = "frm067011";
        public const string FORM067012 = "frm067012";
        /// <summary>
        /// Key of the workspace name in the table read by LoadFromHash.
        /// </summary>
        private const string NAME = "NAME";
        /// <summary>
        /// Separator of the parts of a window's menu item name.
        /// </summary>
        private const string SPLASH = "/";
        #endregion

        #region Variable
        /// <summary>
        /// True only during Active(true)'s pass over orderStack. It is set before the first window
        /// is handled and cleared after the last one.
        /// </summary>
        public bool LoadingFlag = false;
        private List<String> orderStack;

        #region DEFINE STRUCTURE
        /// <summary>
        /// Geometry and state of one window. GetInfoFromForm fills it from a live window,
        /// LoadInfoFromSetting fills it from a saved record, and ToString writes it back out.
        /// Docked values (_attachedLocation, _size, _attachedState) and detached values
        /// (_detachedLocation, _sizeDetach, DetachedState) are kept apart so that each mode can be
        /// restored on its own. A new record has _isOpen false and _order 0, so CloneMe creates no
        /// window for a record that was never filled.
        /// </summary>
        public class FormInfo
        {
            /// <summary>
            /// -1 means that no earlier window state was recorded. GetInfoFromForm copies the
            /// window's PreState into it, and a saved record replaces it only when the record
            /// carries that field.
            /// </summary>
            private int _preState = -1;
            public int PreState
            {
                get { return _preState; }
                set { _preState = value; }
            }
            /// <summary>
            /// Empty when the window has no id. Load then builds a fallback order key from the
            /// record's position in its list.
            /// </summary>
            private string _formId = "";
            public string FormId
            {
                get { return _formId; }
                set { _formId = value; }
            }
            /// <summary>
            /// GetInfoFromForm branches on this value. State 0 takes the live bounds, state 1
            /// records a minimise point, and state 2 keeps the bounds copied from the window's
            /// AttachedInfo.
            /// </summary>
            public int _attachedState = 0;//0 is Normal, 1 is Minimum, 2 is Maximum
            public Point _attachedLocation;
            public Size _size;

            /// <summary>
            /// Set only for a docked, minimised window. X is the window's Left, and Y is its
            /// distance up from the bottom of Parent's client area, not down from the top. Example:
            /// a client height of 800 and a Top of 770 give Y = 30.
            /// </summary>
            public Point _minimizeLocation;
            /// <summary>
            /// Written as field 17 by ToString. GetInfoFromForm first copies it from
            /// DetachedInfo._attachedState and, for a detached window, then overwrites it from the
            /// live WindowState.
            /// </summary>
            public int DetachedState = 0;//0 is Normal, 1 is Minimum, 2 is Maximum
            public Point _detachedLocation;
            public Size _sizeDetach;
            public bool _attached;
            /// <summary>
            /// 1 after ActiveForm has called ShowWd(true) on the window and 0 after DeactiveForm
            /// has called ShowWd(false).
            /// </summary>
            public int _visibleState;
            public bool _isOpen;
            public bool _topmost;
            /// <summary>
            /// ToString does not write these two fields. LoadInfoFromSetting sets them equal to the
            /// docked location and size it has just read.
            /// </summary>
            public Point _attachedOldLocation;
            public Size _attachedOldSize;
            /// <summary>
            /// Index of the window's key in orderStack at save time, or -1 when the key was absent.
            /// Load sorts by this value to rebuild the order.
            /// </summary>
            public int _order;
            /// <summary>
            /// The window's ToString text. CloneMe compares it with full type names such as
            /// "Penguin.Forms.HRSFX050001" to pick the class it creates.
            /// </summary>
            public string _formType;

            /// <summary>
            /// Fills the record from a live window. The stored docked and detached values are first
            /// copied from the window's AttachedInfo and DetachedInfo. Then, depending on the mode
            /// and state, the values that can be read straight off the window replace them. order
            /// is stored as given; SaveToHash passes the key's index in orderStack.
            /// </summary>
            public void GetInfoFromForm(MDIForm form, int order)
            {
                // A window without an id gets an empty string, so ToString never writes a null
                // field.
                if (form.FormId != null)
                {
                    this.FormId = form.FormId;
                }
                else
                {
                    this.FormId = "";
                }
                _attached = form.Attached;
                _visibleState = form.VisibleState;
                // Every FormState other than Close counts as open, so a hidden window is still
                // saved as open.
                _isOpen = form.FormState != FormState.Close;
                _topmost = form.TopMost;
                _order = order;
                _formType = form.ToString();
                _attachedState = form.AttachedState;
                _attachedLocation = form.AttachedInfo._attachedLocation;
                _size = form.AttachedInfo._size;
                _detachedLocation = form.DetachedInfo._detachedLocation;
                _sizeDetach = form.DetachedInfo._size;
                DetachedState = form.DetachedInfo._attachedState;
                _attachedOldLocation = form.AttachedOldLocation;
                _attachedOldSize = form.AttachedOldSize;
                // Docked windows take the live bounds only in the normal tab state. A maximised
                // docked window (state 2) keeps the bounds copied from AttachedInfo above.
                if (_attached)
                {
                    switch (_attachedState)
                    {
                        case 0:
                            _attachedLocation = form.Location;
                            _size = form.Size;
                            break;
                        case 1:
                            // Parent here is the static main window of Workspace. If it has not
                            // been set, this line throws NullReferenceException.
                            this._minimizeLocation = new Point(form.Left, Parent.ClientSize.Height - form.Top);
                            break;
                    }

                }
                else
                {
                    // Detached windows branch on WindowState. While the window is minimised or
                    // maximised, its Location and Size describe that state, so RestoreBounds is
                    // used to keep its normal-state bounds. DetachedState becomes 0, 1 or 2 to
                    // match.
                    switch (form.WindowState)
                    {
                        case FormWindowState.Normal:
                            DetachedState = 0;
                            _detachedLocation = form.Location;
                            _sizeDetach = form.Size;
                            break;
                        case FormWindowState.Minimized:
                            DetachedState = 1;
                            _detachedLocation = form.RestoreBounds.Location;
                            _sizeDetach = form.RestoreBounds.Size;
                            break;
                        case FormWindowState.Maximized:
                            DetachedState = 2;
                            _detachedLocation = form.RestoreBounds.Location;
                            _sizeDetach = form.RestoreBounds.Size;
                            break;
                    }
                }
                this.PreState = form.PreState;
            }

            /// <summary>
            /// Parses a comma-separated record in the layout ToString writes, preceded by one
            /// leading field that is skipped: the workspace name, or "#name" for list records.
            /// Fields 1 to 15 are required. A shorter record throws IndexOutOfRangeException, and a
            /// bad number or bool throws FormatException. Example: "#Main,10,20,…" leaves "#Main"
            /// unread and sets the docked X to 10 and the docked Y to 20.
            /// </summary>
            public void LoadInfoFromSetting(string setting)
            {
                string[] infor = setting.Split(',');
                // Fields 1 and 2 hold the docked location and fields 3 and 4 the detached
                // location. They are ToString's fields 0 to 3, shifted by one for the leading
                // name.
                _attachedLocation = new Point(int.Parse(infor[1]), int.Parse(infor[2]));
                _detachedLocation = new Point(int.Parse(infor[3]), int.Parse(infor[4]));
                _size = new Size(int.Parse(infor[5]), int.Parse(infor[6]));
                _attachedOldLocation = _attachedLocation;
                _attachedOldSize = _size;
                _visibleState = int.Parse(infor[7]);
                // bool.Parse accepts "True" and "False" in any case, which is how ToString writes
                // a bool.
                _attached = bool.Parse(infor[8]);
                _attachedState = int.Parse(infor[9]);
                _isOpen = bool.Parse(infor[10]);
                _formType = infor[11];
                _order = int.Parse(infor[12]);
                _topmost = bool.Parse(infor[13]);
                _sizeDetach = new Size(int.Parse(infor[14]), int.Parse(infor[15]));
                // The trailing fields are optional, so a record of 16 fields keeps the defaults
                // for the minimise point, DetachedState, PreState and FormId. Reading the minimise
                // point needs both fields 16 and 17.
                if (infor.Length > 16)
                {
                    _minimizeLocation = new Point(int.Parse(infor[16]), int.Parse(infor[17]));
                }
                if (infor.Length > 18)
                {
                    this.DetachedState = int.Parse(infor[18]);
                }
                if (infor.Length > 19)
                {
                    this.PreState = int.Parse(infor[19]);
                }
                if (infor.Length > 20)
                {
                    this.FormId = infor[20];
                }
            }

            /// <summary>
            /// Writes the 20 fields in the order LoadInfoFromSetting reads them, without the
            /// leading name field, which callers put in front. Field 10 is the window's ToString
            /// text and field 19 its FormId. Neither may contain a comma, or every later field
            /// would be read at the wrong index.
            /// </summary>
            public override String ToString()
            {
                return string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17},{18},{19}",
                    this._attachedLocation.X, this._attachedLocation.Y, this._detachedLocation.X, this._detachedLocation.Y,
                    this._size.Width, this._size.Height, this._visibleState, this._attached, this._attachedState, this._isOpen, this._formType, this._order, this._topmost, this._sizeDetach.Width, this._sizeDetach.Height,
                    this._minimizeLocation.X, this._minimizeLocation.Y, this.DetachedState, this.PreState, this.FormId);
            }
            /// <summary>
            /// Shorthand that creates a new record and fills it through GetInfoFromForm.
            /// </summary>
            public static FormInfo CreateInfoFromForm(MDIForm form, int order)
            {
                FormInfo tmp = new FormInfo();
                tmp.GetInfoFromForm(form, order);
                return tmp;
            }
        }
        public class FormInforAnchor
        {
            public Point FormLocation;
            public Size FormSize;
        }
        #endregion

        // Information for Forms
        private FormInfo _frm020000;
        /// <summary>
        /// Saved records of this workspace's single windows. Init creates them, Load or SaveToHash
        /// fills them, and GetSettingString and CloneMe read them.
        /// </summary>
        private FormInfo _frm021000;
        private FormInfo _frm022000;
        private FormInfo _frm023000;
        private FormInfo _frm024000;
        private FormInfo _frm025000;
        private FormInfo _frm026000;
        private FormInfo _frm028000;
        private FormInfo _frmInforEconomicIndicator;
        private FormInfo _frm029000;
        /// <summary>
        /// Static: one record for the 065000 window, shared by every workspace. Init replaces it
        /// with a blank record each time any Workspace is constructed.
        /// </summary>
        private static FormInfo _frm065000;

        /// <summary>
        /// Chart records, expected to line up by index with the chart windows in _hrsfx032000.
        /// GetSettingString and CloneMe read record j for chart j.
        /// </summary>
        private List<FormInfo> _frm032000s;
        /// <summary>
        /// History records, expected to line up by index with _historySearching. SaveToHash writes
        /// into them without adding any, so the list must already hold a record for each window.
        /// </summary>
        private List<FormInfo> _frmHistorySearching;
        private List<FormInfo> _frmAutoDealing;
        /// <summary>
        /// Static record lists for the order windows, shared by all workspaces. Init resets them to
        /// empty lists on every construction, and SaveToHash rebuilds them from the live windows.
        /// </summary>
        private static List<FormInfo> _frm060000;
        private static List<FormInfo> _frm069000;
        private static List<FormInfo> _frm067000;
        private static List<FormInfo> _frm067001;
        private static List<FormInfo> _frm067002;

        // Form to show data
        private HRSFX020000 _hrsfx020000;
        /// <summary>
        /// Live windows of this workspace. Each stays null until a window is assigned through its
        /// property, which also points the window back at this workspace.
        /// </summary>
        private HRSFX021000 _hrsfx021000;
        private HRSFX022000 _hrsfx022000;
        private HRSFX023000 _hrsfx023000;
        private HRSFX024000 _hrsfx024000;
        private HRSFX025000 _hrsfx025000;
        private HRSFX026000 _hrsfx026000;
        private HRSFX028000 _hrsfx028000;
        private EconomicIndicator _economicIndicator;
        private HRSFX029000 _hrsfx029000;
        /// <summary>
        /// Static: the 065000 window and the order-window lists are shared by all workspaces.
        /// Active and RemoveWorkspace of one workspace never touch them, but OpenForm lists them
        /// for every workspace.
        /// </summary>
        private static HRSFX065000 _hrsfx065000;
        private List<HRSFX032000> _hrsfx032000;
        private List<MDIForm> _historySearching;
        private List<MDIForm> _autoDealing;
        private static List<HRSFX060000> _hrsfx060000;
        private static List<HRSFX069000> _hrsfx069000;
        /// <summary>
        /// quickOrders starts null and is filled through HRSFX06700Collection. The horizontal and
        /// large quick-order lists start empty.
        /// </summary>
        private static List<HRSFX067000> quickOrders;
        private static List<HRSFX067001> quickOrders_Horizontal = new List<HRSFX067001>();
        private static List<HRSFX067002> quickOrders_Large = new List<HRSFX067002>();
        private static HRSFX068000 _hrsfx68000;
        private static FormInfo _hrsfx068000Info;

        // Master infor
        private static List<Workspace> wp;
        /// <summary>
        /// Main window. ActiveForm makes it the MdiParent of docked windows that have none, and
        /// GetSettingString and Workspace_Activated cast it to HRSFX002000.
        /// </summary>
        private static MasterForm parent;
        /// <summary>
        /// Index of the selected workspace, read by Current. Nothing in this code checks it against
        /// the length of the list.
        /// </summary>
        private static int _index;

        //global setting
        private const int MAXWS = 8;
        /// <summary>
        /// Global options saved in segment 0 of the settings text. GetSettingString writes them in
        /// a fixed order and Load reads them back by position, so the order must stay the same in
        /// both methods.
        /// </summary>
        private static int fontSize;
        private static bool toolTip;
        private static bool toolBar;
        private static bool displayBar;
        private static bool newstelop;
        private static bool magnet;
        private static bool anchor;
        private static bool isShowRepeatWarning;
        private static bool isShowWarning_OpenNewOrder;
        private static int tabbarMode;
        private static bool isShowExportSettingWarning;
        private static bool isShowChartWarning;
        private static bool isShowConfirmIncludeLock;

        /// <summary>
        /// Main window state, kept as an int and saved and restored without conversion.
        /// </summary>
        private static int windowState;

        /// <summary>
        /// Main window bounds as Load read them. Only Load assigns them; GetSettingString writes
        /// the main window's NormalWindowLocation and NormalSize instead.
        /// </summary>
        private static Point location;
        private static Size size;

        /// <summary>
        /// Workspace name. It is written in front of every record of this workspace, and Load takes
        /// it from the first record.
        /// </summary>
        private string _name;
        /// <summary>
        /// Written for each workspace in the cross-line segment and handed back to the workspaces
        /// in the same order by Load.
        /// </summary>
        private bool _isCrosslineSync;
        /// <summary>
        /// False while Active is running and after a workspace has been hidden. Workspace_Activated
        /// ignores window activations while it is false, so showing or hiding windows does not
        /// reorder orderStack.
        /// </summary>
        public bool isActivated = true;
        /// <summary>
        /// Cascade counters for new docked and detached windows; see LocationPoint for their cycle.
        /// </summary>
        private int _boundPoint;
        private int _boundDetachedPoint;
        #endregion

        #region Public Function
        public static bool FirstLoad { get => firstLoad; set => firstLoad = value; }
        /// <summary>
        /// CloneMe passes this value to FontSize on every window it creates.
        /// </summary>
        public static int FontSize
        {
            get
            {
                return fontSize;
            }

            set
            {
                fontSize = value;
            }
        }

        /// <summary>
        /// These properties only wrap the static fields. Changing one does not update any open
        /// window; it only changes what later code reads and what GetSettingString writes.
        /// </summary>
        public static bool ToolBarVisible
        {
            get
            {
                return toolBar;
            }

            set
            {
                toolBar = value;
            }
        }
        public static bool DisplayBarVisible
        {
            get
            {
                return displayBar;
            }

            set
            {
                displayBar = value;
            }
        }

        public static bool NewsTeLopVisible
        {
            get
            {
                return newstelop;
            }

            set
            {
                newstelop = value;
            }
        }

        public static bool Magnet
        {
            get
            {
                return magnet;
            }

            set
            {
                magnet = value;
            }
        }

        public static bool IsShowRepeatWarning { get => isShowRepeatWarning; set => isShowRepeatWarning = value; }
        public static bool IsShowWarning_OpenNewOrder { get => isShowWarning_OpenNewOrder; set => isShowWarning_OpenNewOrder = value; }
        public static int TabbarMode { get => tabbarMode; set => tabbarMode = value; }
        public static bool IsShowExportSettingWarning { get => isShowExportSettingWarning; set => isShowExportSettingWarning = value; }
        public static bool IsShowChartWarning { get => isShowChartWarning; set => isShowChartWarning = value; }
        public static bool IsShowConfirmIncludeLock { get => isShowConfirmIncludeLock; set => isShowConfirmIncludeLock = value; }

        public static bool Anchor
        {
            get
            {
                return anchor;
            }

            set
            {
                anchor = value;
            }
        }

        public static bool TooltipVisible
        {
            get
            {
                return toolTip;
            }

            set
            {
                toolTip = value;
            }
        }

        public static int WindowState
        {
            get
            {
                return windowState;
            }

            set
            {
                windowState = value;
            }
        }

        /// <summary>
        /// Read-only: only Load assigns location and size.
        /// </summary>
        public static Point Location
        {
            get
            {
                return location;
            }
        }

        public static Size Size
        {
            get
            {
                return size;
            }
        }

        /// <summary>
        /// Builds the full settings text in the layout Load reads (and HRSFX001001's default
        /// workspaces use): segments separated by '!'. Segment 0 holds the global values separated
        /// by ';', then the cross-line segment "#CROSSLINE_SYNC:IsCrosslineSync: [True]\t…#", then
        /// 13 segments a workspace: nine single-form records, the chart list, the history list, the
        /// auto-dealing record and the economic record. A record is the workspace name and the
        /// form's fields (FormInfo.ToString), comma-separated; Load takes the name from the first
        /// record and skips that field in every record. A list holds such records, each ended by
        /// '/'. Parent must be an HRSFX002000, or the cast throws InvalidCastException.
        /// The code wrote another layout ("name_Form20000=…#", ',' between the global values,
        /// "IsCrosslineSync: TRUE") that Load cannot read, so a saved workspace was dropped at the
        /// next start; the layout here is Load's.
        /// </summary>
        public static string GetSettingString()
        {
            HRSFX002000 frm = (HRSFX002000)parent;
            StringBuilder tmp = new StringBuilder();
            // Load expects these 18 entries in exactly this order. It reads entry k by position
            // and ignores the key in front of '='. Example: newstelop is entry 8, so inserting a
            // new key before it would make Load parse the wrong value for it and for every later
            // entry.
            tmp.AppendFormat("fontSize={0};toolTip={1};toolBar={2};windowState={3};locationX={4};locationY={5};sizeWidth={6};sizeHeight={7};newstelop={8};magnet={9};anchor={10};displayBar={11};isShowRepeatWarning={12};isShowConfirmIncludeLock={13};isShowChartWarning={14};isShowExportSettingWarning={15};tabbarMode={16};isShowWarning_OpenNewOrder={17}",
                fontSize, toolTip, toolBar, windowState, frm.NormalWindowLocation.X, frm.NormalWindowLocation.Y, frm.NormalSize.Width, frm.NormalSize.Height, newstelop, magnet, anchor, displayBar, isShowRepeatWarning, isShowConfirmIncludeLock, isShowChartWarning, isShowExportSettingWarning, tabbarMode, isShowWarning_OpenNewOrder);

            int i;
            string crossLine = string.Empty;
            // One entry per non-null workspace, in list order. Load hands the entries out in the
            // same order to the workspaces it reads.
            for (i = 0; i < wp.Count; i++)
            {

                if (wp[i] != null)
                {
                    // ToCrossLineActiveState reads the value between '[' and the last character.
                    crossLine += string.Format("IsCrosslineSync: [{0}]\t", wp[i].IsCrosslineSync);
                }
            }
            // The '!' starts segment 1, where Load looks for the cross-line marker.
            tmp.AppendFormat("!#{0}:{1}#", CROSSLINE_SYNC, crossLine);

            // Each non-null workspace writes 13 segments. Null entries write nothing, so Load can
            // find fewer workspaces than wp held.
            for (i = 0; i < wp.Count; i++)
            {
                if (wp[i] != null)
                {
                    // SaveToHash refreshes all of this workspace's records from the live windows
                    // before any of them is written below.
                    wp[i].SaveToHash();
                    if (wp[i].HRSFX02000 != null)
                    {
                        // Only windows not in the Close state are asked to save their own
                        // settings. Those settings are not part of this string; only the window
                        // geometry is.
                        if (wp[i].HRSFX02000.FormState != FormState.Close)
                        {
                            wp[i].HRSFX02000.NewSaveSetting();
                        }
                    }
                    // The record is written whether or not the window exists, so every workspace
                    // gives nine single-window segments. Without a window, its blank record from
                    // Init or the record from Load is written.
                    tmp.AppendFormat("!{0},{1}", wp[i].Name, wp[i].Form020000.ToString());
                    if (wp[i].HRSFX02100 != null)
                    {
                        if (wp[i].HRSFX02100.FormState != FormState.Close)
                        {
                            wp[i].HRSFX02100.SaveXMLSetting();
                        }
                    }
                    tmp.AppendFormat("!{0},{1}", wp[i].Name, wp[i].Form021000.ToString());
                    if (wp[i].HRSFX02200 != null)
                    {
                        if (wp[i].HRSFX02200.FormState != FormState.Close)
                        {
                            wp[i].HRSFX02200.NewSaveSetting();
                        }
                    }
                    tmp.AppendFormat("!{0},{1}", wp[i].Name, wp[i].Form022000.ToString());
                    if (wp[i].HRSFX02300 != null)
                    {
                        if (wp[i].HRSFX02300.FormState != FormState.Close)
                        {
                            wp[i].HRSFX02300.NewSaveSetting();
                        }
                    }
                    tmp.AppendFormat("!{0},{1}", wp[i].Name, wp[i].Form023000.ToString());
                    if (wp[i].HRSFX02400 != null)
                    {
                        if (wp[i].HRSFX02400.FormState != FormState.Close)
                        {
                            wp[i].HRSFX02400.SaveXMLSetting();
                        }
                    }
                    tmp.AppendFormat("!{0},{1}", wp[i].Name, wp[i].Form024000.ToString());
                    if (wp[i].HRSFX02500 != null)
                    {
                        if (wp[i].HRSFX02500.FormState != FormState.Close)
                        {
                            wp[i].HRSFX02500.SaveSetting();
                        }
                    }
                    tmp.AppendFormat("!{0},{1}", wp[i].Name, wp[i].Form025000.ToString());
                    if (wp[i].HRSFX02600 != null)
                    {
                        if (wp[i].HRSFX02600.FormState != FormState.Close)
                        {
                            wp[i].HRSFX02600.SaveXMLSetting();
                        }
                    }
                    tmp.AppendFormat("!{0},{1}", wp[i].Name, wp[i].Form026000.ToString());
                    if (wp[i].HRSFX02800 != null)
                    {
                        if (wp[i].HRSFX02800.FormState != FormState.Close)
                        {
                            wp[i].HRSFX02800.SaveXMLSetting();
                        }
                    }
                    tmp.AppendFormat("!{0},{1}", wp[i].Name, wp[i].Form028000.ToString());
                    if (wp[i].HRSFX02900 != null)
                    {
                        if (wp[i].HRSFX02900.FormState != FormState.Close)
                        {
                            wp[i].HRSFX02900.SaveXMLSetting();
                        }
                    }
                    tmp.AppendFormat("!{0},{1}", wp[i].Name, wp[i].Form029000.ToString());
                    string frm032000 = "";
                    if (wp[i].HRSFX032000Collection != null)
                    {
                        // Only charts that are not closed are written. Chart j's record comes from
                        // Form032000Collection[j], so the two lists must stay index-aligned. Each
                        // record ends with '/'.
                        for (int j = 0; j < wp[i].HRSFX032000Collection.Count; j++)
                        {
                            if (wp[i].HRSFX032000Collection[j].FormState != FormState.Close)
                            {
                                wp[i].HRSFX032000Collection[j].SaveSetting();
                                frm032000 += wp[i].Name + "," + wp[i].Form032000Collection[j].ToString() + "/";
                            }
                        }
                    }
                    // The '!' is written even for an empty list. This keeps the count at 13
                    // segments per workspace, which Load's economic check depends on.
                    tmp.Append('!').Append(frm032000);
                    string form050001=string.Empty;
                    // HistorySearching can return null, unlike HRSFX032000Collection, whose getter
                    // creates a list.
                    if (wp[i].HistorySearching != null)
                    {
                        for (int j = 0; j < wp[i].HistorySearching.Count; j++)
                        {
                            if (wp[i].HistorySearching[j].FormState != FormState.Close)
                            {
                                wp[i].HistorySearching[j].SaveSetting();
                                // Record j comes from FormHistorySearchingCollection[j], so the
                                // history records must stay index-aligned with the history
                                // windows, as with the charts.
                                form050001 += wp[i].Name + "," + wp[i].FormHistorySearchingCollection[j].ToString() + "/";
                            }
                        }
                    }
                    tmp.Append('!').Append(form050001);
                    string form050005 = string.Empty;
                    // AutoDealing never returns null, so the loop always runs; when there are no
                    // windows the segment stays empty. If several windows are open, each one
                    // overwrites form050005, so the last open window is the one written.
                    if (wp[i].AutoDealing != null)
                    {
                        for (int j = 0; j < wp[i].AutoDealing.Count; j++)
                        {
                            if (wp[i].AutoDealing[j].FormState != FormState.Close)
                            {
                                wp[i].AutoDealing[j].SaveSetting();
                                // Load reads one auto-dealing record; MAXAUTOUPDATEDEALING is 1.
                                form050005 = wp[i].Name + "," + wp[i].FormAutoDealingCollection[j].ToString();
                            }
                        }
                    }
                    tmp.Append('!').Append(form050005);
                    // The economic record is written last and always, which makes the 13th
                    // segment. Load reads it only when the whole text splits into groups of 13
                    // workspace segments.
                    if (wp[i].EconomicIndicator != null)
                    {
                        if (wp[i].EconomicIndicator.FormState != FormState.Close)
                        {
                            wp[i].EconomicIndicator.SaveXMLSetting();
                        }
                    }
                    tmp.AppendFormat("!{0},{1}", wp[i].Name, wp[i].FormInforEconomicIndicator.ToString());
                }
            }

            return tmp.ToString();
        }
        private static bool firstLoad = false;
        /// <summary>
        /// Rebuilds the global options and the workspace list from text in GetSettingString's
        /// layout. Segment 0 holds the options, and an optional cross-line segment holds one sync
        /// flag per workspace. Each workspace then takes nine single-window segments, a chart list,
        /// a history list, an auto-dealing record and, when the segment count allows, an economic
        /// record. The saved _order values are replayed into each workspace's orderStack. Only
        /// FormInfo records are filled; no windows are created here.
        /// </summary>
        public static void Load(string data)
        {
            // Both the workspace list and the shared 060000 window list are replaced, so earlier
            // Workspace objects and those windows can no longer be reached through them.
            wp = new List<Workspace>();
            _hrsfx060000 = new List<HRSFX060000>();
            // Text without any '!' has only segment 0, and reading all[1] below then throws
            // IndexOutOfRangeException.
            string[] all = data.Split('!');
            int loc = 0;
            string tmp = all[loc++];
            string[] infor = tmp.Split(';');

            // The first four options have no fallback. A missing entry or missing '=' throws
            // IndexOutOfRangeException and a bad value throws FormatException, either way before
            // any workspace is read. Each value is the text after the first '='.
            fontSize = int.Parse(infor[0].Split('=')[1]);
            toolTip = bool.Parse(infor[1].Split('=')[1]);
            toolBar = bool.Parse(infor[2].Split('=')[1]);
            windowState = int.Parse(infor[3].Split('=')[1]);
            // Index of the cross-line segment, or 0 when there is none. The economic check below
            // uses it so that only workspace segments are counted.
            int indx_CrossLine = 0;
            // Entries 8 to 17 each fall back to a default when missing or malformed, so a text
            // with only the first eight entries still loads. Defaults: newstelop, displayBar and
            // every warning flag true, magnet and anchor false.
            try
            {
                newstelop = bool.Parse(infor[8].Split('=')[1]);
            }
            catch
            {
                newstelop = true;
            }
            try
            {
                magnet = bool.Parse(infor[9].Split('=')[1]);
            }
            catch
            {
                magnet = false;
            }
            try
            {
                anchor = bool.Parse(infor[10].Split('=')[1]);
            }
            catch
            {
                anchor = false;
            }
            try
            {
                displayBar = bool.Parse(infor[11].Split('=')[1]);
            }
            catch
            {
                displayBar = true;
            }
            try
            {
                isShowRepeatWarning = bool.Parse(infor[12].Split('=')[1]);
            }
            catch
            {
                isShowRepeatWarning = true;
            }
            try
            {
                isShowConfirmIncludeLock = bool.Parse(infor[13].Split('=')[1]);
            }
            catch
            {
                isShowConfirmIncludeLock = true;
            }
            try
            {
                isShowChartWarning = bool.Parse(infor[14].Split('=')[1]);
            }
            catch
            {
                isShowChartWarning = true;
            }
            try
            {
                isShowExportSettingWarning = bool.Parse(infor[15].Split('=')[1]);
            }
            catch
            {
                isShowExportSettingWarning = true;
            }
            // tabbarMode is an int and falls back to 0.
            try
            {
                tabbarMode = int.Parse(infor[16].Split('=')[1]);
            }
            catch
            {
                tabbarMode = 0;
            }
            try
            {
                isShowWarning_OpenNewOrder = bool.Parse(infor[17].Split('=')[1]);
            }
            catch
            {
                isShowWarning_OpenNewOrder = true;
            }
            // From here on, every failure is rethrown to the caller. wp keeps the workspaces that
            // were added before the failure.
            try
            {
                // Entries 4 to 7 give the main window bounds and have no fallback.
                location = new Point(int.Parse(infor[4].Split('=')[1]), int.Parse(infor[5].Split('=')[1]));
                size = new Size(int.Parse(infor[6].Split('=')[1]), int.Parse(infor[7].Split('=')[1]));
                List<bool> crosslineActiveList = new List<bool>();
                // Segment 1 counts as the cross-line segment only when it has the marker at both
                // ends. Otherwise it is the first workspace segment and loc stays 1.
                tmp = all[loc];
                if (tmp.StartsWith("#" + CROSSLINE_SYNC + ":") && tmp.EndsWith("#"))
                {
                    indx_CrossLine = loc;
                    // Only the prefix is removed, so the closing '#' becomes the last
                    // tab-separated entry and is parsed as false. Example:
                    // "#CROSSLINE_SYNC:IsCrosslineSync: [True]\tIsCrosslineSync: [False]\t#"
                    // yields True and False, then a trailing False from "#".
                    tmp = tmp.Replace("#" + CROSSLINE_SYNC + ":", string.Empty);

                    string[] entries = tmp.Split(new char[] { '\t' });
                    foreach (string e in entries)
                    {
                        if (e != string.Empty)
                        {
                            // Empty entries are skipped, so they do not shift the flags of later
                            // workspaces.
                            crosslineActiveList.Add(ToCrossLineActiveState(e));
                        }
                    }
                    loc = loc + 1;
                }
                // One pass per workspace. An empty segment at the start of a workspace is skipped.
                // A segment with text starts a new workspace, named by the text before its first
                // comma.
                do
                {
                    tmp = all[loc++];
                    if (tmp != null && tmp != "")
                    {
                        Workspace tmp1 = new Workspace(tmp.Split(',')[0]);
                        // Flags are handed out front to back. Workspaces left over once the flags
                        // run out get false.
                        if (crosslineActiveList != null && crosslineActiveList.Count > 0)
                        {
                            tmp1.IsCrosslineSync = crosslineActiveList[0];
                            crosslineActiveList.RemoveAt(0);
                        }
                        else
                        {
                            tmp1.IsCrosslineSync = false;
                        }
                        // Pairs of order key and saved _order. They are sorted after all of the
                        // workspace's records are read and then replayed into its orderStack.
                        List<KeyValuePair<string, int>> stack = new List<KeyValuePair<string, int>>();
                        // The single-window segments are consumed in a fixed order, which must
                        // match the order GetSettingString writes them in.
                        tmp1.Form020000.LoadInfoFromSetting(tmp);
                        stack.Add(new KeyValuePair<string, int>(Workspace.FORM020000, tmp1.Form020000._order));
                        tmp = all[loc++];
                        tmp1.Form021000.LoadInfoFromSetting(tmp);
                        stack.Add(new KeyValuePair<string, int>(Workspace.FORM021000, tmp1.Form021000._order));
                        tmp = all[loc++];
                        tmp1.Form022000.LoadInfoFromSetting(tmp);
                        stack.Add(new KeyValuePair<string, int>(Workspace.FORM022000, tmp1.Form022000._order));
                        tmp = all[loc++];
                        tmp1.Form023000.LoadInfoFromSetting(tmp);
                        stack.Add(new KeyValuePair<string, int>(Workspace.FORM023000, tmp1.Form023000._order));
                        tmp = all[loc++];
                        tmp1.Form024000.LoadInfoFromSetting(tmp);
                        stack.Add(new KeyValuePair<string, int>(Workspace.FORM024000, tmp1.Form024000._order));
                        tmp = all[loc++];
                        tmp1.Form025000.LoadInfoFromSetting(tmp);
                        stack.Add(new KeyValuePair<string, int>(Workspace.FORM025000, tmp1.Form025000._order));
                        tmp = all[loc++];
                        tmp1.Form026000.LoadInfoFromSetting(tmp);
                        stack.Add(new KeyValuePair<string, int>(Workspace.FORM026000, tmp1.Form026000._order));
                        tmp = all[loc++];
                        tmp1.Form028000.LoadInfoFromSetting(tmp);
                        stack.Add(new KeyValuePair<string, int>(Workspace.FORM028000, tmp1.Form028000._order));
                        tmp = all[loc++];
                        tmp1.Form029000.LoadInfoFromSetting(tmp);
                        stack.Add(new KeyValuePair<string, int>(Workspace.FORM029000, tmp1.Form029000._order));
                        tmp = all[loc++];
                        // Records end with '/', so the last piece of the split is the text after
                        // the final '/' and is left out by Length - 1. Blank pieces are skipped
                        // but still advance i.
                        string[] frm032000 = tmp.Split('/');
                        for (int i = 0; i < frm032000.Length - 1; i++)
                        {
                            if (!string.IsNullOrEmpty(frm032000[i].Trim()))
                            {
                                Workspace.FormInfo tmp2 = new FormInfo();
                                // The '#' only changes the leading field, which
                                // LoadInfoFromSetting skips.
                                tmp2.LoadInfoFromSetting("#" + frm032000[i]);
                                // A record without a FormId gets a key built from FORM032001 and
                                // its position in the list. Otherwise the chart's own FormId is
                                // its key, as in bringToFront.
                                if (string.IsNullOrEmpty(tmp2.FormId))
                                {
                                    stack.Add(new KeyValuePair<string, int>(Workspace.FORM032001 + (i + 1).ToString(), tmp2._order));

                                }
                                else
                                {
                                    stack.Add(new KeyValuePair<string, int>(tmp2.FormId, tmp2._order));

                                }
                                tmp1.Form032000Collection.Add(tmp2);

                            }

                        }
                        tmp = all[loc++];
                        frm032000 = tmp.Split('/');
                        // The history list is read the same way as the chart list, with fallback
                        // keys built from FORM050001.
                        for (int i = 0; i < frm032000.Length - 1; i++)
                        {
                            if (!string.IsNullOrEmpty(frm032000[i].Trim()))
                            {
                                Workspace.FormInfo tmp2 = new FormInfo();
                                tmp2.LoadInfoFromSetting("#" + frm032000[i]);
                                if (string.IsNullOrEmpty(tmp2.FormId))
                                {
                                    stack.Add(new KeyValuePair<string, int>(Workspace.FORM050001 + (i + 1).ToString(), tmp2._order));

                                }
                                else
                                {
                                    stack.Add(new KeyValuePair<string, int>(tmp2.FormId, tmp2._order));

                                }
                                tmp1.FormHistorySearchingCollection.Add(tmp2);
                            }

                        }
                        // A single auto-dealing record. If it fails to parse, loc is stepped back,
                        // so the same segment is read again as the economic record below.
                        tmp = all[loc++];
                        // An empty segment is consumed without adding a record.
                        if (!string.IsNullOrEmpty(tmp) )
                        {
                            Workspace.FormInfo tmp2 = new FormInfo();
                            try
                            {
                                tmp2.LoadInfoFromSetting("#" + tmp);
                                stack.Add(new KeyValuePair<string, int>(Workspace.FORMAUTODEALING, tmp2._order));
                                tmp1.FormAutoDealingCollection.Add(tmp2);
                            }
                            catch
                            {
                                loc--;
                            }                            
                        }
                        // The economic record is read only when the segments after the global and
                        // cross-line ones divide into groups of 13. Example: two workspaces with a
                        // cross-line segment give 1 + 1 + 26 = 28 segments; 28 - (1 + 1) = 26 and
                        // 26 % 13 = 0, so the record is read. With 12 segments per workspace, 24 %
                        // 13 = 11 and it is skipped. The test counts the whole text, so it gives
                        // the same answer for every workspace.
                        if ((all.Length - (indx_CrossLine + 1)) % 13 == 0)
                        {
                            tmp = all[loc++];
                            // An empty economic segment is consumed and leaves the blank record
                            // from Init in place.
                            if (tmp != "")
                            {
                                tmp1.FormInforEconomicIndicator.LoadInfoFromSetting(tmp);
                                stack.Add(new KeyValuePair<string, int>(Workspace.FORM_ECONOMIC, tmp1.FormInforEconomicIndicator._order)); ;
                            }
                        }
                        // Sorts ascending by _order. List.Sort is not stable, so keys with equal
                        // orders may come out in either order.
                        stack.Sort(delegate (KeyValuePair<string, int> i1, KeyValuePair<string, int> i2)
                        {
                            return i1.Value.CompareTo(i2.Value);
                        });
                        // Each key is moved to the end of orderStack in turn, so the key with the
                        // highest saved order ends up last. Keys saved with -1 are skipped and
                        // keep their place from Init. Example: frm021000 = 1 and frm020000 = 3
                        // leave the stack ending in frm021000, frm020000.
                        foreach (KeyValuePair<string, int> key in stack)
                        {
                            if (key.Value > -1)
                            {
                                tmp1.AddOrderForm(key.Key);
                            }

                        }
                        wp.Add(tmp1);
                    }
                } while (loc < all.Length);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Turns one cross-line entry into a flag. If the entry contains ": ", the text between the
        /// last '[' and the final character is taken; otherwise the whole entry is used. Only the
        /// exact text "True" gives true. Example: "IsCrosslineSync: [True]" has its '[' at index 17
        /// and a length of 23, so Substring(18, 4) gives "True".
        /// </summary>
        private static bool ToCrossLineActiveState(string str)
        {
            string crosslineActiveState = string.Empty;
            if (str.Contains(": "))
            {
                int indx_after = str.LastIndexOf('[');

                // An entry with ": " but no '[' gives indx_after = -1, so Substring(0, Length - 1)
                // drops only the last character.
                crosslineActiveState = str.Substring(indx_after + 1, str.Length - indx_after - 2);
            }
            else
            {
                crosslineActiveState = str;
            }

            if (crosslineActiveState == "True")
                return true;
            return false;
        }

        public static int SelecedtIndex { get => _index; set => _index = value; }

        /// <summary>
        /// Creates the list on first use so that callers get a list. Load replaces it later.
        /// </summary>
        public static List<Workspace> Workspaces
        {
            get
            {
                if (wp == null)
                {
                    wp = new List<Workspace>();
                }
                return wp;
            }
        }
        public static MasterForm Parent { get => parent; set => parent = value; }

        /// <summary>
        /// Appends a new workspace with blank records and the default window order. The result is
        /// always false.
        /// </summary>
        public static bool AddWorkspace(string name)
        {
            if (wp == null)
            {
                wp = new List<Workspace>();
            }
            wp.Add(new Workspace(name));
            return false;
        }

        /// <summary>
        /// Closes every window owned by the workspace at index and then removes it from the list.
        /// Windows in the shared static lists stay open. An index outside the list throws
        /// ArgumentOutOfRangeException before anything is closed. The result is always true.
        /// </summary>
        public static bool RemoveWorkspace(int index)
        {
            if (wp[index].HRSFX02000 != null)
            {
                wp[index].HRSFX02000.Close();
            }
            if (wp[index].HRSFX02100 != null)
            {
                wp[index].HRSFX02100.Close();
            }
            if (wp[index].HRSFX02200 != null)
            {
                wp[index].HRSFX02200.Close();
            }
            if (wp[index].HRSFX02300 != null)
            {
                wp[index].HRSFX02300.Close();
            }
            if (wp[index].HRSFX02400 != null)
            {
                wp[index].HRSFX02400.Close();
            }
            if (wp[index].HRSFX02500 != null)
            {
                wp[index].HRSFX02500.Close();
            }
            if (wp[index].HRSFX02600 != null)
            {
                wp[index].HRSFX02600.Close();
            }
            if (wp[index].EconomicIndicator != null)
            {
                wp[index].EconomicIndicator.Close();
            }
            if (wp[index].HRSFX02800 != null)
            {
                wp[index].HRSFX02800.Close();
            }
            if (wp[index].HRSFX02900 != null)
            {
                wp[index].HRSFX02900.Close();
            }
            if (wp[index].HRSFX032000Collection != null)
            {
                // The step --i, ++i leaves i at 0, so every pass handles the first chart, and the
                // loop keeps running while the collection still has entries.
                for (int i = 0; i < wp[index].HRSFX032000Collection.Count; --i, ++i)
                {
                    if (i < wp[index].HRSFX032000Collection.Count)
                    {
                        // DoCloseThread runs before Close for each chart.
                        wp[index].HRSFX032000Collection[i].DoCloseThread();
                    }

                    wp[index].HRSFX032000Collection[i].Close();
                }
                // Clear empties the chart list whatever Close left in it. History and auto-dealing
                // lists are emptied the same way below.
                wp[index].HRSFX032000Collection.Clear();
            }
            if (wp[index].HistorySearching != null)
            {
                for (int i = 0; i < wp[index].HistorySearching.Count; i++)
                {
                    wp[index].HistorySearching[i].Close();
                }
                wp[index].HistorySearching.Clear();
            }
            if (wp[index].AutoDealing != null)
            {
                for (int i = 0; i < wp[index].AutoDealing.Count; i++)
                {
                    wp[index].AutoDealing[i].Close();
                }
                wp[index].AutoDealing.Clear();
            }
            // Removing shifts the later workspaces down by one. _index is left unchanged.
            wp.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// The selected workspace, wp[_index]. It throws NullReferenceException when wp is null and
        /// ArgumentOutOfRangeException when _index is outside the list.
        /// </summary>
        public static Workspace Current { get => wp[_index]; }

        /// <summary>
        /// Static window lists shared by every workspace. The setters replace the list objects that
        /// OpenForm, SaveToHash and CloneMe read.
        /// </summary>
        public static List<HRSFX060000> HRSFX06000Collection { get => _hrsfx060000; set => _hrsfx060000 = value; }
        public static List<HRSFX069000> HRSFX06900Collection { get => _hrsfx069000; set => _hrsfx069000 = value; }
        public static List<HRSFX067000> HRSFX06700Collection { get => quickOrders; set => quickOrders = value; }
        public static List<HRSFX067002> HRSFX067002Collection { get => quickOrders_Large; set => quickOrders_Large = value; }
        public static List<HRSFX067001> HRSFX067001Collection { get => quickOrders_Horizontal; set => quickOrders_Horizontal = value; }
        #endregion

        #region constructor
        public Workspace()
        {
            Init();
        }
        /// <summary>
        /// Both constructors run Init, which also resets the static 065000 record and the static
        /// order-window record lists.
        /// </summary>
        public Workspace(string name)
        {
            _name = name;
            Init();
        }
        #endregion
        #region function
        /// <summary>
        /// Gives the workspace blank records and the default window order. Blank records have
        /// _isOpen false, so CloneMe creates no window for them. The static records shared by all
        /// workspaces are replaced here too, so constructing any Workspace discards what SaveToHash
        /// last stored in them.
        /// </summary>
        private void Init()
        {
            _frm020000 = new FormInfo();
            _frm021000 = new FormInfo();
            _frm022000 = new FormInfo();
            _frm023000 = new FormInfo();
            _frm024000 = new FormInfo();
            _frm025000 = new FormInfo();
            _frm026000 = new FormInfo();
            _frmInforEconomicIndicator = new FormInfo();

            _frm028000 = new FormInfo();
            _frm029000 = new FormInfo();
            _frm065000 = new FormInfo();
            _frm032000s = new List<FormInfo>();
            _frmHistorySearching = new List<FormInfo>();
            _frmAutoDealing = new List<FormInfo>();
            _autoDealing = new List<MDIForm>();
            _frm060000 = new List<FormInfo>();
            _frm069000 = new List<FormInfo>();
            _frm067000 = new List<FormInfo>();
            _frm067001 = new List<FormInfo>();
            _frm067002 = new List<FormInfo>();
            // Default order. Keys not listed here (charts 13 to 20, history 2 to 6, auto-dealing,
            // economic) are appended later by bringToFront or AddOrderForm; until then SaveToHash
            // stores -1 as their order.
            orderStack = new List<string>();
            orderStack.Add(FORM020000);//0
            orderStack.Add(FORM021000);
            orderStack.Add(FORM022000);
            orderStack.Add(FORM024000);
            orderStack.Add(FORM023000);
            orderStack.Add(FORM025000);//5
            orderStack.Add(FORM026000);
            orderStack.Add(FORM028000);
            orderStack.Add(FORM029000);
            orderStack.Add(FORM060000);
            orderStack.Add(FORM032001);//10
            orderStack.Add(FORM032002);
            orderStack.Add(FORM032003);
            orderStack.Add(FORM032004);
            orderStack.Add(FORM032005);
            orderStack.Add(FORM032006);//15
            orderStack.Add(FORM032007);
            orderStack.Add(FORM032008);
            orderStack.Add(FORM032009);
            orderStack.Add(FORM032010);
            orderStack.Add(FORM032011);//20
            orderStack.Add(FORM032012);
            orderStack.Add(FORM069000);
            orderStack.Add(FORM067001);
            orderStack.Add(FORM067000);
            orderStack.Add(FORM067002);//25
            orderStack.Add(FORM067003);
            orderStack.Add(FORM067004);
            orderStack.Add(FORM067005);
            orderStack.Add(FORM067006);
            orderStack.Add(FORM067007);//30
            orderStack.Add(FORM067008);
            orderStack.Add(FORM067009);
            orderStack.Add(FORM067010);
            orderStack.Add(FORM067011);
            orderStack.Add(FORM067012);//35
            orderStack.Add(FORM050001);

            // _boundDetachedPoint keeps its default of 0.
            _boundPoint = 0;
        }
        /// <summary>
        /// Hands out cascading offsets for new docked windows. Each read returns (step * n, step *
        /// n) for the current counter n and then advances it; after the read at n = 10 the counter
        /// goes back to 0. With a step s, successive reads give (0,0), (s,s), … (10s,10s) and then
        /// (0,0) again. Reading the property therefore changes state.
        /// </summary>
        public Point LocationPoint
        {
            get
            {
                Point tmp = new Point(HRSFXParameter.Default.MDILocationStep * _boundPoint, HRSFXParameter.Default.MDILocationStep * _boundPoint);
                if (_boundPoint == Workspace.MAXMDILOCATION)
                {
                    _boundPoint = 0;
                    return tmp;
                }
                else
                {
                    _boundPoint++;
                    return tmp;
                }
            }
        }
        /// <summary>
        /// The same cycle for detached windows with a counter of its own, so docked and detached
        /// offsets advance independently.
        /// </summary>
        public Point LocationDetachedPoint
        {
            get
            {
                Point tmp = new Point(HRSFXParameter.Default.MDILocationStep * _boundDetachedPoint, HRSFXParameter.Default.MDILocationStep * _boundDetachedPoint);
                if (_boundDetachedPoint == Workspace.MAXMDILOCATION)
                {
                    _boundDetachedPoint = 0;
                    return tmp;
                }
                else
                {
                    _boundDetachedPoint++;
                    return tmp;
                }
            }
        }
        #region Properties infor Form
        /// <summary>
        /// The records can be replaced; CloneMe assigns new ones built from the live windows.
        /// </summary>
        public FormInfo Form020000 { get => _frm020000; set => _frm020000 = value; }
        public FormInfo Form021000 { get => _frm021000; set => _frm021000 = value; }
        public FormInfo Form022000 { get => _frm022000; set => _frm022000 = value; }
        public FormInfo Form023000 { get => _frm023000; set => _frm023000 = value; }
        public FormInfo Form024000 { get => _frm024000; set => _frm024000 = value; }
        public FormInfo Form025000 { get => _frm025000; set => _frm025000 = value; }
        public FormInfo Form026000 { get => _frm026000; set => _frm026000 = value; }
        public FormInfo FormInforEconomicIndicator { get => _frmInforEconomicIndicator; set => _frmInforEconomicIndicator = value; }
        public FormInfo Form028000 { get => _frm028000; set => _frm028000 = value; }
        public FormInfo Form029000 { get => _frm029000; set => _frm029000 = value; }
        /// <summary>
        /// Static, so every workspace reads and writes the same record.
        /// </summary>
        public static FormInfo Form065000 { get => _frm065000; set => _frm065000 = value; }
        public List<FormInfo> Form032000Collection { get => _frm032000s; set => _frm032000s = value; }
        public List<FormInfo> FormHistorySearchingCollection { get => _frmHistorySearching; set => _frmHistorySearching = value; }
        /// <summary>
        /// When the field is null, the getter returns a new empty list without storing it, so items
        /// added to that list are lost. Init always sets the field.
        /// </summary>
        public List<FormInfo> FormAutoDealingCollection { get => _frmAutoDealing ?? new List<FormInfo>(); set => _frmAutoDealing = value; }
        public static List<FormInfo> FormHRSFX060000Collection { get => _frm060000; set => _frm060000 = value; }
        public static List<FormInfo> FormHRSFX069000Collection { get => _frm069000; set => _frm069000 = value; }
        public static List<FormInfo> FormHRSFX067000Collection { get => _frm067000; set => _frm067000 = value; }
        public static List<FormInfo> FormHRSFX067001Collection { get => _frm067001; set => _frm067001 = value; }
        public static List<FormInfo> FormHRSFX067002Collection { get => _frm067002; set => _frm067002 = value; }
        public static FormInfo HRSFX068000Info { get => _hrsfx068000Info; set => _hrsfx068000Info = value; }
        public static Penguin.Forms.HRSFX068000 HRSFX68000 { get => _hrsfx68000; set => _hrsfx68000 = value; }
        #endregion
        /// <summary>
        /// Handles one window only when its FormState is Open. A docked window without an MdiParent
        /// is given the main window as parent before ShowWd(true) is called, and VisibleState is
        /// set to 1. Null windows and windows that are not open are left alone.
        /// </summary>
        private void ActiveForm(MDIForm form)
        {
            if (form != null && form.FormState == FormState.Open)
            {
                if (form.Attached && form.MdiParent == null)
                {
                    form.MdiParent = parent;
                }
                form.ShowWd(true);
                form.VisibleState = 1;
            }
        }
        /// <summary>
        /// id is 1-based, so id 1 means the first window. Lists shorter than id are ignored. Active
        /// passes only 1.
        /// </summary>
        private void ActiveForm(List<MDIForm> forms, int id)
        {
            if (forms != null)
            {
                if (forms.Count >= id)
                {
                    ActiveForm(forms[id - 1]);
                }
            }
        }
        /// <summary>
        /// Chart windows also get OnTabChanged after ShowWd.
        /// </summary>
        private void ActiveForm(List<HRSFX032000> forms, int id)
        {
            if (forms != null)
            {
                if (forms.Count >= id)
                {
                    ActiveForm(forms[id - 1]);
                    forms[id - 1].OnTabChanged();
                }
            }
        }

        /// <summary>
        /// Finds the chart whose FormId equals formId and handles it as above, then calls
        /// OnTabChanged. Only the first match is used, and no match does nothing.
        /// </summary>
        private void ActiveForm(List<HRSFX032000> forms, string formId)
        {
            if (forms != null && forms.Count > 0)
            {
                for (int i = 0; i < forms.Count; i++)
                {
                    if (forms[i].FormId.Equals(formId))
                    {
                        ActiveForm(forms[i]);
                        forms[i].OnTabChanged();
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// The same lookup for history windows, without OnTabChanged.
        /// </summary>
        private void ActiveForm(List<MDIForm> forms, string formId)
        {
            if (forms != null && forms.Count > 0)
            {
                for (int i = 0; i < forms.Count; i++)
                {
                    if (forms[i].FormId.Equals(formId))
                    {
                        ActiveForm(forms[i]);
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Calls ShowWd(false) and sets VisibleState to 0. Unlike ActiveForm, it does not check
        /// FormState.
        /// </summary>
        private void DeactiveForm(MDIForm form)
        {
            if (form != null)
            {
                form.ShowWd(false);
                form.VisibleState = 0;
            }
        }

        /// <summary>
        /// Shows this workspace's windows when isActive is true and hides them when it is false.
        /// Showing walks orderStack from first to last, so ShowWd is called in the saved order;
        /// keys without a case, such as the order windows, are passed over. isActivated is false
        /// during the pass, so Workspace_Activated leaves orderStack alone while windows are shown.
        /// It becomes true only at the end of showing and stays false after hiding.
        /// </summary>
        public void Active(bool isActive)
        {
            isActivated = false;
            if (isActive)
            {
                LoadingFlag = true;
                for (int i = 0; i < this.orderStack.Count; i++)
                {
                    string frm = orderStack[i];
                    switch (frm)
                    {
                        case FORM020000:
                            ActiveForm(_hrsfx020000);
                            break;
                        case FORM021000:
                            ActiveForm(_hrsfx021000);
                            break;
                        case FORM022000:
                            ActiveForm(_hrsfx022000);
                            break;
                        case FORM023000:
                            ActiveForm(_hrsfx023000);
                            break;
                        case FORM024000:
                            ActiveForm(_hrsfx024000);
                            break;
                        case FORM025000:
                            ActiveForm(_hrsfx025000);
                            break;
                        case FORM026000:
                            ActiveForm(_hrsfx026000);
                            break;
                        case FORM028000:
                            ActiveForm(_hrsfx028000);
                            break;
                        case FORM029000:
                            ActiveForm(_hrsfx029000);
                            break;
                        // Charts are looked up by FormId, so a chart is shown only when its FormId
                        // is one of FORM032001 to FORM032020.
                        case FORM032001:
                            ActiveForm(_hrsfx032000, Workspace.FORM032001);
                            break;
                        case FORM032002:
                            ActiveForm(_hrsfx032000, Workspace.FORM032002);
                            break;
                        case FORM032003:
                            ActiveForm(_hrsfx032000, Workspace.FORM032003);
                            break;
                        case FORM032004:
                            ActiveForm(_hrsfx032000, Workspace.FORM032004);
                            break;
                        case FORM032005:
                            ActiveForm(_hrsfx032000, Workspace.FORM032005);
                            break;
                        case FORM032006:
                            ActiveForm(_hrsfx032000, Workspace.FORM032006);
                            break;
                        case FORM032007:
                            ActiveForm(_hrsfx032000, Workspace.FORM032007);
                            break;
                        case FORM032008:
                            ActiveForm(_hrsfx032000, Workspace.FORM032008);
                            break;
                        case FORM032009:
                            ActiveForm(_hrsfx032000, Workspace.FORM032009);
                            break;
                        case FORM032010:
                            ActiveForm(_hrsfx032000, Workspace.FORM032010);
                            break;
                        case FORM032011:
                            ActiveForm(_hrsfx032000, Workspace.FORM032011);
                            break;
                        case FORM032012:
                            ActiveForm(_hrsfx032000, Workspace.FORM032012);
                            break;
                        case FORM032013:
                            ActiveForm(_hrsfx032000, Workspace.FORM032013);
                            break;
                        case FORM032014:
                            ActiveForm(_hrsfx032000, Workspace.FORM032014);
                            break;
                        case FORM032015:
                            ActiveForm(_hrsfx032000, Workspace.FORM032015);
                            break;
                        case FORM032016:
                            ActiveForm(_hrsfx032000, Workspace.FORM032016);
                            break;
                        case FORM032017:
                            ActiveForm(_hrsfx032000, Workspace.FORM032017);
                            break;
                        case FORM032018:
                            ActiveForm(_hrsfx032000, Workspace.FORM032018);
                            break;
                        case FORM032019:
                            ActiveForm(_hrsfx032000, Workspace.FORM032019);
                            break;
                        case FORM032020:
                            ActiveForm(_hrsfx032000, Workspace.FORM032020);
                            break;
                        // History windows are looked up by FormId in the same way.
                        case FORM050001:
                            ActiveForm(_historySearching, Workspace.FORM050001);
                            break;
                        case FORM050002:
                            ActiveForm(_historySearching, Workspace.FORM050002);
                            break;
                        case FORM050003:
                            ActiveForm(_historySearching, Workspace.FORM050003);
                            break;
                        case FORM050004:
                            ActiveForm(_historySearching, Workspace.FORM050004);
                            break;
                        case FORM050005:
                            ActiveForm(_historySearching, Workspace.FORM050005);
                            break;
                        case FORM050006:
                            ActiveForm(_historySearching, Workspace.FORM050006);
                            break;
                        // Only the first auto-dealing window is handled under the shared key.
                        case FORMAUTODEALING:
                            ActiveForm(_autoDealing, 1);
                            break;
                        case FORM_ECONOMIC:
                            ActiveForm(_economicIndicator);
                            break;
                    }
                }
                LoadingFlag = false;
                isActivated = true;
                return;
            }
            // Hiding needs no order. Every window of this workspace is hidden, and charts also get
            // OnTabDeActive. The shared order windows are not touched.
            DeactiveForm(_hrsfx020000);
            DeactiveForm(_hrsfx021000);
            DeactiveForm(_hrsfx022000);
            DeactiveForm(_hrsfx023000);
            DeactiveForm(_hrsfx024000);
            DeactiveForm(_hrsfx025000);
            DeactiveForm(_hrsfx026000);
            DeactiveForm(_hrsfx028000);
            DeactiveForm(_hrsfx029000);
            
            if (_hrsfx032000 != null)
            {
                for (int i = 0; i < _hrsfx032000.Count; i++)
                {
                    DeactiveForm(_hrsfx032000[i]);
                    _hrsfx032000[i].OnTabDeActive();
                }
            }
            if (_historySearching != null)
            {
                for (int i = 0; i < _historySearching.Count; i++)
                {
                    DeactiveForm(_historySearching[i]);
                }
            }
            if (_autoDealing != null)
            {
                for (int i = 0; i < _autoDealing.Count; i++)
                {
                    DeactiveForm(_autoDealing[i]);
                }
            }
            DeactiveForm(_economicIndicator);
        }
        /// <summary>
        /// Trả về một Cấu trúc Masterform bao gồm danh sách các form đang mở và Parent theo thứ tự Z game là Parent, Orderform, Tooltip form hiện có
        /// </summary>
        public List<MasterForm> OpenForm
        {
            get
            {
                // Parent always comes first. Then come this workspace's windows in a fixed kind
                // order, then the shared order windows, then the single-instance windows reached
                // through FormInstance. Only windows whose FormState is Open are added.
                List<MasterForm> tmp = new List<MasterForm>();
                tmp.Add(parent);
                if (_hrsfx020000 != null)
                {
                    if (_hrsfx020000.FormState == FormState.Open)
                    {
                        tmp.Add(_hrsfx020000);
                    }
                }
                if (_hrsfx021000 != null)
                {
                    if (_hrsfx021000.FormState == FormState.Open)
                    {
                        tmp.Add(_hrsfx021000);
                    }
                }
                if (_hrsfx022000 != null)
                {
                    if (_hrsfx022000.FormState == FormState.Open)
                    {
                        tmp.Add(_hrsfx022000);
                    }
                }
                if (_hrsfx023000 != null)
                {
                    if (_hrsfx023000.FormState == FormState.Open)
                    {
                        tmp.Add(_hrsfx023000);
                    }
                }
                if (_hrsfx024000 != null)
                {
                    if (_hrsfx024000.FormState == FormState.Open)
                    {
                        tmp.Add(_hrsfx024000);
                    }
                }
                if (_hrsfx025000 != null)
                {
                    if (_hrsfx025000.FormState == FormState.Open)
                    {
                        tmp.Add(_hrsfx025000);
                    }
                }
                if (_hrsfx026000 != null)
                {
                    if (_hrsfx026000.FormState == FormState.Open)
                    {
                        tmp.Add(_hrsfx026000);
                    }
                }
                if (_economicIndicator != null)
                {
                    if (_economicIndicator.FormState == FormState.Open)
                    {
                        tmp.Add(_economicIndicator);
                    }
                }
                if (_hrsfx028000 != null)
                {
                    if (_hrsfx028000.FormState == FormState.Open)
                    {
                        tmp.Add(_hrsfx028000);
                    }
                }
                if (_hrsfx029000 != null)
                {
                    if (_hrsfx029000.FormState == FormState.Open)
                    {
                        tmp.Add(_hrsfx029000);
                    }
                }
                if (_hrsfx032000 != null)
                {
                    for (int i = 0; i < _hrsfx032000.Count; i++)
                    {
                        if (_hrsfx032000[i] != null && _hrsfx032000[i].FormState == FormState.Open)
                        {
                            tmp.Add(_hrsfx032000[i]);
                        }
                    }
                }
                if (_historySearching != null)
                {
                    for (int i = 0; i < _historySearching.Count; i++)
                    {
                        if (_historySearching[i] != null && _historySearching[i].FormState == FormState.Open)
                        {
                            tmp.Add(_historySearching[i]);
                        }
                    }
                }
                if (_autoDealing != null)
                {
                    for (int i = 0; i < _autoDealing.Count; i++)
                    {
                        if (_autoDealing[i] != null && _autoDealing[i].FormState == FormState.Open)
                        {
                            tmp.Add(_autoDealing[i]);
                        }
                    }
                }
                // The lists from here on are static, so every workspace returns the same order
                // windows.
                if (_hrsfx060000 != null)
                {
                    for (int i = 0; i < _hrsfx060000.Count; i++)
                    {
                        if (_hrsfx060000[i] != null && _hrsfx060000[i].FormState == FormState.Open)
                        {
                            tmp.Add(_hrsfx060000[i]);
                        }
                    }
                }
                if (_hrsfx069000 != null)
                {
                    for (int i = 0; i < _hrsfx069000.Count; i++)
                    {
                        if (_hrsfx069000[i] != null && _hrsfx069000[i].FormState == FormState.Open)
                        {
                            tmp.Add(_hrsfx069000[i]);
                        }
                    }
                }
                if (quickOrders != null)
                {
                    for (int i = 0; i < quickOrders.Count; i++)
                    {
                        if (quickOrders[i] != null && quickOrders[i].FormState == FormState.Open)
                        {
                            tmp.Add(quickOrders[i]);
                        }
                    }
                }
                if (quickOrders_Horizontal != null)
                {
                    for (int i = 0; i < quickOrders_Horizontal.Count; i++)
                    {
                        if (quickOrders_Horizontal[i] != null && quickOrders_Horizontal[i].FormState == FormState.Open)
                        {
                            tmp.Add(quickOrders_Horizontal[i]);
                        }
                    }
                }
                if (quickOrders_Large != null)
                {
                    for (int i = 0; i < quickOrders_Large.Count; i++)
                    {
                        if (quickOrders_Large[i] != null && quickOrders_Large[i].FormState == FormState.Open)
                        {
                            tmp.Add(quickOrders_Large[i]);
                        }
                    }
                }
                // These windows are reached through static FormInstance properties of their
                // classes and are the same for every workspace.
                if (HRSFX061000.FormInstance != null)
                {
                    if (HRSFX061000.FormInstance.FormState == FormState.Open)
                    {
                        tmp.Add(HRSFX061000.FormInstance);
                    }
                }
                if (HRSFX069000_Change.FormInstance != null)
                {
                    if (HRSFX069000_Change.FormInstance.FormState == FormState.Open)
                    {
                        tmp.Add(HRSFX069000_Change.FormInstance);
                    }
                }
                if (HRSFX062000.FormInstance != null)
                {
                    if (HRSFX062000.FormInstance.FormState == FormState.Open)
                    {
                        tmp.Add(HRSFX062000.FormInstance);
                    }
                }
                if (HRSFX063000.FormInstance != null)
                {
                    if (HRSFX063000.FormInstance.FormState == FormState.Open)
                    {
                        tmp.Add(HRSFX063000.FormInstance);
                    }
                }
                if (HRSFX064000.FormInstance != null)
                {
                    if (HRSFX064000.FormInstance.FormState == FormState.Open)
                    {
                        tmp.Add(HRSFX064000.FormInstance);
                    }
                }
                if (HRSFX065000.FormInstance != null)
                {
                    if (HRSFX065000.FormInstance.FormState == FormState.Open)
                    {
                        tmp.Add(HRSFX065000.FormInstance);
                    }
                }
                if (HRSFX066000.FormInstance != null)
                {
                    if (HRSFX066000.FormInstance.FormState == FormState.Open)
                    {
                        tmp.Add(HRSFX066000.FormInstance);
                    }
                }
                if (_hrsfx68000 != null)
                {
                    if (_hrsfx68000.FormState == FormState.Open)
                    {
                        tmp.Add(_hrsfx68000);
                    }
                }
                return tmp;
            }
        }
        public string Name { get => _name; set => _name = value; }
        /// <summary>
        /// Giá trị về việc khóa trên tất cả workspace có trạng thái đồng bộ hay không
        /// </summary>
        public bool IsCrosslineSync { get => _isCrosslineSync; set => _isCrosslineSync = value; }

        /// <summary>
        /// Trả về một danh sách các MDIForm của Workspace dựa vào danh sách các form có sẵn trên một tab chart
        /// </summary>
        public List<MDIForm> AllMDIForm
        {
            // Windows are added in a fixed kind order, not in z-order. addMDIFromtoList decides
            // which of them are kept.
            get
            {
                List<MDIForm> tmp = new List<MDIForm>();
                addMDIFromtoList(tmp, _hrsfx020000);
                addMDIFromtoList(tmp, _hrsfx021000);
                addMDIFromtoList(tmp, _hrsfx022000);
                addMDIFromtoList(tmp, _hrsfx023000);
                addMDIFromtoList(tmp, _hrsfx024000);
                addMDIFromtoList(tmp, _hrsfx025000);
                addMDIFromtoList(tmp, _hrsfx026000);
                addMDIFromtoList(tmp, _hrsfx028000);
                addMDIFromtoList(tmp, _hrsfx029000);
                addMDIFromtoList(tmp, _hrsfx032000);
                addMDIFromtoList(tmp, _historySearching);
                addMDIFromtoList(tmp, _autoDealing);
                addMDIFromtoList(tmp, _economicIndicator);
                return tmp;
            }
        }

        private void addMDIFromtoList(List<MDIForm> list, MDIForm _form)
        {
            if (_form != null && list != null)
            {
                // Only open, docked windows in the normal attached state (NORMAL) are listed.
                // Minimised, maximised and closed windows are left out.
                if (_form.FormState == FormState.Open && _form.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.NORMAL && _form.IsAttached)
                {
                    list.Add(_form);
                }
            }
        }
        /// <summary>
        /// Applies the single-window filter to each window of a list. A null list adds nothing.
        /// </summary>
        private void addMDIFromtoList(List<MDIForm> list, List<MDIForm> listForm)
        {
            if (listForm != null)
            {
                foreach (MDIForm frm in listForm)
                {
                    addMDIFromtoList(list, frm);
                }
            }
        }

        /// <summary>
        /// The same for chart lists. They need their own overload because a List&lt;HRSFX032000&gt;
        /// does not convert to a List&lt;MDIForm&gt;.
        /// </summary>
        private void addMDIFromtoList(List<MDIForm> list, List<HRSFX032000> listForm)
        {
            if (listForm != null)
            {
                foreach (MDIForm frm in listForm)
                {
                    addMDIFromtoList(list, frm);
                }
            }
        }
        /// <summary>
        /// Each setter also points the window's Workspace back at this workspace, so assigning null
        /// throws NullReferenceException.
        /// </summary>
        public HRSFX020000 HRSFX02000 { get => _hrsfx020000; set { _hrsfx020000 = value; _hrsfx020000.Workspace = this; } }//frm020000
        public HRSFX021000 HRSFX02100 { get => _hrsfx021000; set { _hrsfx021000 = value; _hrsfx021000.Workspace = this; } }//frm021000
        public HRSFX023000 HRSFX02300 { get => _hrsfx023000; set { _hrsfx023000 = value; _hrsfx023000.Workspace = this; } }//frm023000
        public HRSFX022000 HRSFX02200 { get => _hrsfx022000; set { _hrsfx022000 = value; _hrsfx022000.Workspace = this; } }//frm022000
        public HRSFX024000 HRSFX02400 { get => _hrsfx024000; set { _hrsfx024000 = value; _hrsfx024000.Workspace = this; } }
        public HRSFX025000 HRSFX02500 { get => _hrsfx025000; set { _hrsfx025000 = value; _hrsfx025000.Workspace = this; } }
        public HRSFX026000 HRSFX02600 { get => _hrsfx026000; set { _hrsfx026000 = value; _hrsfx026000.Workspace = this; } }
        public HRSFX028000 HRSFX02800 { get => _hrsfx028000; set { _hrsfx028000 = value; _hrsfx028000.Workspace = this; } }
        public HRSFX029000 HRSFX02900 { get => _hrsfx029000; set { _hrsfx029000 = value; _hrsfx029000.Workspace = this; } }
        public EconomicIndicator EconomicIndicator { get => _economicIndicator; set { _economicIndicator = value; _economicIndicator.Workspace = this; } }
        /// <summary>
        /// The shared 065000 window has no back-reference to set, since it belongs to no single
        /// workspace.
        /// </summary>
        public static HRSFX065000 HRSFX06500 { get => _hrsfx065000; set => _hrsfx065000 = value; }

        /// <summary>
        /// The getter creates an empty list on first use. The setter points every chart in the new
        /// list back at this workspace; null is accepted and stored.
        /// </summary>
        public List<HRSFX032000> HRSFX032000Collection
        {
            get
            {
                if (_hrsfx032000 == null)
                {
                    _hrsfx032000 = new List<HRSFX032000>();
                }
                return _hrsfx032000;
            }
            set
            {
                _hrsfx032000 = value;
                if (value != null)
                {
                    for (int i = 0; i < value.Count; i++)
                    {
                        _hrsfx032000[i].Workspace = this;
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the chart list, this getter can return null. The setter throws on null because it
        /// loops over value.
        /// </summary>
        public List<MDIForm> HistorySearching { get => _historySearching; set { _historySearching = value; for (int i = 0; i < value.Count; i++) { _historySearching[i].Workspace = this; } } }
        /// <summary>
        /// The getter never returns null, but an empty list it makes is not stored. The setter sets
        /// back-references and throws on null.
        /// </summary>
        public List<MDIForm> AutoDealing { get => _autoDealing??new List<MDIForm>(); set { _autoDealing = value; for (int i = 0; i < value.Count; i++) { _autoDealing[i].Workspace = this; } } }
        /// <summary>
        /// Copies the live state of every window into its record. Each window first runs
        /// SaveLocation; then its geometry goes into the record with the window's index in
        /// orderStack as _order (-1 when the key is absent). Single windows that were never created
        /// keep their old records. The shared order-window records are rebuilt, and the list-order
        /// window's record is refreshed last. GetSettingString calls this before it writes
        /// anything.
        /// </summary>
        public void SaveToHash()
        {
            if (this._hrsfx020000 != null)
            {
                this._hrsfx020000.SaveLocation();
                // SaveLocation runs before GetInfoFromForm, which reads the window's AttachedInfo
                // and DetachedInfo.
                this._frm020000.GetInfoFromForm(this._hrsfx020000, orderStack.IndexOf(FORM020000));
            }
            if (this._hrsfx021000 != null)
            {
                this._hrsfx021000.SaveLocation();
                this._frm021000.GetInfoFromForm(this._hrsfx021000, orderStack.IndexOf(FORM021000));
            }
            if (this._hrsfx022000 != null)
            {
                this._hrsfx022000.SaveLocation();
                this._frm022000.GetInfoFromForm(this._hrsfx022000, orderStack.IndexOf(FORM022000));
            }
            if (this._hrsfx023000 != null)
            {
                this._hrsfx023000.SaveLocation();
                this._frm023000.GetInfoFromForm(this._hrsfx023000, orderStack.IndexOf(FORM023000));
            }
            if (this._hrsfx024000 != null)
            {
                this._hrsfx024000.SaveLocation();
                this._frm024000.GetInfoFromForm(this._hrsfx024000, orderStack.IndexOf(FORM024000));
            }
            if (this._hrsfx025000 != null)
            {
                this._hrsfx025000.SaveLocation();
                this._frm025000.GetInfoFromForm(this._hrsfx025000, orderStack.IndexOf(FORM025000));
            }
            if (this._hrsfx026000 != null)
            {
                this._hrsfx026000.SaveLocation();
                this._frm026000.GetInfoFromForm(this._hrsfx026000, orderStack.IndexOf(FORM026000));
            }
            if (this._economicIndicator != null)
            {
                this._economicIndicator.SaveLocation();
                // FORM_ECONOMIC is not in Init's order, so this gives -1 until the window has been
                // brought forward.
                this._frmInforEconomicIndicator.GetInfoFromForm(this._economicIndicator, orderStack.IndexOf(FORM_ECONOMIC));
            }
            if (this._hrsfx028000 != null)
            {
                this._hrsfx028000.SaveLocation();
                this._frm028000.GetInfoFromForm(this._hrsfx028000, orderStack.IndexOf(FORM028000));

            }
            if (this._hrsfx029000 != null)
            {
                this._hrsfx029000.SaveLocation();
                this._frm029000.GetInfoFromForm(this._hrsfx029000, orderStack.IndexOf(FORM029000));
            }
            if (this._hrsfx032000 != null)
            {
                for (int i = 0; i < this._hrsfx032000.Count; i++)
                {
                    if (this._hrsfx032000[i] != null)
                    {
                        this._hrsfx032000[i].SaveLocation();
                        // Each call appends one blank record per chart and then fills record i.
                        // Record i therefore matches chart i, while the list can hold more records
                        // than there are charts; GetSettingString reads only as many records as
                        // there are charts.
                        this._frm032000s.Add(new FormInfo());
                        // Charts are keyed by their own FormId.
                        this._frm032000s[i].GetInfoFromForm(this._hrsfx032000[i], orderStack.IndexOf(this._hrsfx032000[i].FormId));
                    }
                }
            }
            if (this._historySearching != null)
            {
                for (int i = 0; i < this._historySearching.Count; i++)
                {
                    if (this._historySearching[i] != null)
                    {
                        this._historySearching[i].SaveLocation();
                        // Writes into an existing record without adding one, so
                        // FormHistorySearchingCollection must already hold a record for each
                        // window, or this throws ArgumentOutOfRangeException.
                        this._frmHistorySearching[i].GetInfoFromForm(this._historySearching[i], orderStack.IndexOf(this._historySearching[i].FormId));
                    }
                }
            }
            if (this._autoDealing != null)
            {
                for (int i = 0; i < this._autoDealing.Count; i++)
                {
                    if (this._autoDealing[i] != null)
                    {
                        this._autoDealing[i].SaveLocation();
                        // All auto-dealing windows are ordered under the single key
                        // FORMAUTODEALING, which is also the key bringToFront moves for them.
                        // FormAutoDealingCollection needs one record per window.
                        this._frmAutoDealing[i].GetInfoFromForm(this._autoDealing[i], orderStack.IndexOf(FORMAUTODEALING));
                    }
                }
            }
            // The shared 065000 record takes PLocation for both locations and gets no order.
            // Without a window, only its _formType is set, to the FORM065000 key.
            if (_hrsfx065000 != null)
            {
                _frm065000._attachedLocation = _hrsfx065000.PLocation;
                _frm065000._detachedLocation = _hrsfx065000.PLocation;
                _frm065000._size = _hrsfx065000.Size;
                _frm065000._attached = _hrsfx065000.Attached;
                _frm065000._visibleState = _hrsfx065000.VisibleState;
                _frm065000._isOpen = _hrsfx065000.FormState != Penguin.Forms.FormState.Close;
                _frm065000._formType = _hrsfx065000.ToString();
                _frm065000._topmost = _hrsfx065000.IsTopMost;
            }
            else
            {
                _frm065000._formType = FORM065000;
            }
            if (_hrsfx060000 != null)
            {
                // A new list is built on every call, and record i is filled right after it is
                // added. The lists stay in step as long as no window entry is null.
                _frm060000 = new List<FormInfo>();
                for (int i = 0; i < _hrsfx060000.Count; i++)
                {
                    if (_hrsfx060000[i] != null)
                    {
                        _frm060000.Add(new FormInfo());
                        _frm060000[i]._attached = _hrsfx060000[i].Attached;
                        _frm060000[i]._attachedLocation = _hrsfx060000[i].PLocation;
                        _frm060000[i]._detachedLocation = _hrsfx060000[i].PLocation;
                        _frm060000[i]._size = _hrsfx060000[i].Size;
                        _frm060000[i]._visibleState = _hrsfx060000[i].VisibleState;
                        _frm060000[i]._isOpen = _hrsfx060000[i].FormState != Penguin.Forms.FormState.Close;
                        _frm060000[i]._formType = _hrsfx060000[i].ToString();
                        _frm060000[i]._topmost = _hrsfx060000[i].IsTopMost;
                    }
                }
            }
            // The same rebuild for the shared 069000 windows.
            if (_hrsfx069000 != null)
            {
                _frm069000 = new List<FormInfo>();
                for (int i = 0; i < _hrsfx069000.Count; i++)
                {
                    if (_hrsfx069000[i] != null)
                    {
                        _frm069000.Add(new FormInfo());
                        _frm069000[i]._attached = _hrsfx069000[i].Attached;
                        _frm069000[i]._attachedLocation = _hrsfx069000[i].PLocation;
                        _frm069000[i]._detachedLocation = _hrsfx069000[i].PLocation;
                        _frm069000[i]._size = _hrsfx069000[i].Size;
                        _frm069000[i]._visibleState = _hrsfx069000[i].VisibleState;
                        _frm069000[i]._isOpen = _hrsfx069000[i].FormState != Penguin.Forms.FormState.Close;
                        _frm069000[i]._formType = _hrsfx069000[i].ToString();
                        _frm069000[i]._topmost = _hrsfx069000[i].IsTopMost;
                    }
                }
            }
            // The same rebuild for the three kinds of quick-order windows.
            if (quickOrders != null)
            {
                _frm067000 = new List<FormInfo>();
                for (int i = 0; i < quickOrders.Count; i++)
                {
                    if (quickOrders[i] != null)
                    {
                        _frm067000.Add(new FormInfo());
                        _frm067000[i]._attached = quickOrders[i].Attached;
                        _frm067000[i]._attachedLocation = quickOrders[i].PLocation;
                        _frm067000[i]._detachedLocation = quickOrders[i].PLocation;
                        _frm067000[i]._size = quickOrders[i].Size;
                        _frm067000[i]._visibleState = quickOrders[i].VisibleState;
                        _frm067000[i]._isOpen = quickOrders[i].FormState != Penguin.Forms.FormState.Close;
                        _frm067000[i]._formType = quickOrders[i].ToString();
                        _frm067000[i]._topmost = quickOrders[i].IsTopMost;
                    }
                }
            }
            if (quickOrders_Horizontal != null)
            {
                _frm067001 = new List<FormInfo>();
                for (int i = 0; i < quickOrders_Horizontal.Count; i++)
                {
                    if (quickOrders_Horizontal[i] != null)
                    {
                        _frm067001.Add(new FormInfo());
                        _frm067001[i]._attached = quickOrders_Horizontal[i].Attached;
                        _frm067001[i]._attachedLocation = quickOrders_Horizontal[i].PLocation;
                        _frm067001[i]._detachedLocation = quickOrders_Horizontal[i].PLocation;
                        _frm067001[i]._size = quickOrders_Horizontal[i].Size;
                        _frm067001[i]._visibleState = quickOrders_Horizontal[i].VisibleState;
                        _frm067001[i]._isOpen = quickOrders_Horizontal[i].FormState != Penguin.Forms.FormState.Close;
                        _frm067001[i]._formType = quickOrders_Horizontal[i].ToString();
                        _frm067001[i]._topmost = quickOrders_Horizontal[i].IsTopMost;
                    }
                }
            }
            if (quickOrders_Large != null)
            {
                _frm067002 = new List<FormInfo>();
                for (int i = 0; i < quickOrders_Large.Count; i++)
                {
                    if (quickOrders_Large[i] != null)
                    {
                        _frm067002.Add(new FormInfo());
                        _frm067002[i]._attached = quickOrders_Large[i].Attached;
                        _frm067002[i]._attachedLocation = quickOrders_Large[i].PLocation;
                        _frm067002[i]._detachedLocation = quickOrders_Large[i].PLocation;
                        _frm067002[i]._size = quickOrders_Large[i].Size;
                        _frm067002[i]._visibleState = quickOrders_Large[i].VisibleState;
                        _frm067002[i]._isOpen = quickOrders_Large[i].FormState != Penguin.Forms.FormState.Close;
                        _frm067002[i]._formType = quickOrders_Large[i].ToString();
                        _frm067002[i]._topmost = quickOrders_Large[i].IsTopMost;
                    }
                }
            }
            // Refreshes the shared list-order window's record last.
            SaveListOrderSetting();
        }
        /// <summary>
        /// Replaces the shared record with a new one built from the window; without a window, the
        /// old record is kept. PLocation fills both locations, and _order stays 0.
        /// </summary>
        public static void SaveListOrderSetting()
        {
            if (_hrsfx68000 != null)
            {
                _hrsfx068000Info = new FormInfo();
                _hrsfx068000Info._attached = _hrsfx68000.Attached;
                _hrsfx068000Info._attachedLocation = _hrsfx68000.PLocation;
                _hrsfx068000Info._detachedLocation = _hrsfx68000.PLocation;
                _hrsfx068000Info._size = _hrsfx68000.Size;
                _hrsfx068000Info._visibleState = _hrsfx68000.VisibleState;
                _hrsfx068000Info._isOpen = _hrsfx68000.FormState != FormState.Close;
                _hrsfx068000Info._formType = _hrsfx68000.ToString();
                _hrsfx068000Info._topmost = _hrsfx68000.IsTopMost;
            }
        }
        /// <summary>
        /// Takes only the name. A table without a NAME entry sets the name to null.
        /// </summary>
        public void LoadFromHash(Hashtable ht)
        {
            _name = (string)ht[NAME];
        }
        /// <summary>
        /// Moves input to the end of orderStack, or appends it when it is absent. Only the first
        /// occurrence is removed, so a stack without duplicates stays without them.
        /// </summary>
        public void AddOrderForm(String input)
        {
            orderStack.Remove(input);
            orderStack.Add(input);
        }
        /// <summary>
        /// Moves the given window's key to the end of orderStack, so the next Active shows it last.
        /// Windows are matched by exact type, so a subclass does not match. Charts and history
        /// windows are matched by reference and moved under their own FormId. Auto-dealing windows
        /// all share FORMAUTODEALING. Activated is subscribed again on every call;
        /// Workspace_Activated removes the old subscription first.
        /// </summary>
        public void bringToFront(MasterForm input)
        {
            input.Activated += Workspace_Activated;
            if (input.GetType() == typeof(HRSFX020000))
            {
                orderStack.Remove(FORM020000);
                orderStack.Add(FORM020000);
            }
            if (input.GetType() == typeof(HRSFX021000))
            {
                orderStack.Remove(FORM021000);
                orderStack.Add(FORM021000);
            }
            if (input.GetType() == typeof(HRSFX022000))
            {
                orderStack.Remove(FORM022000);
                orderStack.Add(FORM022000);
            }
            if (input.GetType() == typeof(HRSFX023000))
            {
                orderStack.Remove(FORM023000);
                orderStack.Add(FORM023000);
            }
            if (input.GetType() == typeof(HRSFX024000))
            {
                orderStack.Remove(FORM024000);
                orderStack.Add(FORM024000);
            }
            if (input.GetType() == typeof(HRSFX025000))
            {
                orderStack.Remove(FORM025000);
                orderStack.Add(FORM025000);
            }
            if (input.GetType() == typeof(HRSFX026000))
            {
                orderStack.Remove(FORM026000);
                orderStack.Add(FORM026000);
            }
            if (input.GetType() == typeof(HRSFX028000))
            {
                orderStack.Remove(FORM028000);
                orderStack.Add(FORM028000);
            }
            if (input.GetType() == typeof(HRSFX029000))
            {
                orderStack.Remove(FORM029000);
                orderStack.Add(FORM029000);
            }
            // Charts are matched by reference because many share one type, and each is moved under
            // its own FormId.
            if (input.GetType() == typeof(HRSFX032000))
            {
                for (int i = 0; i < HRSFX032000Collection.Count; i++)
                {
                    if (input == HRSFX032000Collection[i])
                    {
                        orderStack.Remove(HRSFX032000Collection[i].FormId);
                        orderStack.Add(HRSFX032000Collection[i].FormId);
                    }
                }
            }
            // Only these three history types are matched; any other history window is not moved.
            if (input.GetType() == typeof(HRSFX050001) || input.GetType() == typeof(HRSFX050002) || input.GetType() == typeof(HRSFX050003))
            {
                for (int i = 0; i < HistorySearching.Count; i++)
                {
                    if (input == HistorySearching[i])
                    {
                        orderStack.Remove(HistorySearching[i].FormId);
                        orderStack.Add(HistorySearching[i].FormId);
                    }
                }
            }
            if (input.GetType() == typeof(HRSFX050005))
            {
                for (int i = 0; i < AutoDealing.Count; i++)
                {
                    if (input == AutoDealing[i])
                    {
                        orderStack.Remove(FORMAUTODEALING);
                        orderStack.Add(FORMAUTODEALING);
                    }
                }
            }
            if (input.GetType() == typeof(EconomicIndicator))
            {
                orderStack.Remove(FORM_ECONOMIC);
                orderStack.Add(FORM_ECONOMIC);

            }
        }
        /// <summary>
        /// Handles Activated for this workspace's windows. Nothing happens while isActivated is
        /// false (during Active or after hiding) or before the main window reports IsLoaded; the
        /// subscription then stays. Otherwise the handler unsubscribes and calls bringToFront,
        /// which subscribes again, so one subscription remains. Parent must be an HRSFX002000, or
        /// the cast throws.
        /// </summary>
        public void Workspace_Activated(object sender, EventArgs e)
        {
            if (isActivated && ((HRSFX002000)Parent).IsLoaded)
            {

                ((MasterForm)sender).Activated -= Workspace_Activated;
                bringToFront((MasterForm)sender);
            }
        }

        /// <summary>
        /// Builds a new record from a live window for CloneMe. The window's Location fills both the
        /// docked and the detached location, and Size the docked size; the detached size comes from
        /// DetachedInfo. _isOpen is first true and then set from FormState, so a closed window
        /// gives a closed record. PreState, FormId, the minimise point and DetachedState keep their
        /// defaults.
        /// </summary>
        private FormInfo CloneForm(MDIForm mdiForm, int order)
        {
            var tmp = new Workspace.FormInfo()
            {
                _isOpen = true,
                _attachedLocation = mdiForm.Location,
                _detachedLocation = mdiForm.Location,
                _sizeDetach = mdiForm.DetachedInfo._size,
                _size = mdiForm.Size,
                _visibleState = mdiForm.VisibleState,
                _attached = mdiForm.Attached,
                _attachedState = mdiForm.AttachedState
            };
            tmp._isOpen = mdiForm.FormState != FormState.Close;

            tmp._order = order;
            tmp._topmost = mdiForm.TopMost;
            return tmp;
        }

        /// <summary>
        /// Copies position, size and window state from srcfrm to desfrm. A docked source, or a
        /// detached one in the normal state, gives its live bounds; a detached minimised or
        /// maximised source gives RestoreBounds. Location and Size are set first, and WindowState
        /// is copied only afterwards.
        /// </summary>
        private void CorrectForm(MDIForm srcfrm, MDIForm desfrm)
        {
            if (srcfrm.Attached)
            {
                desfrm.Location = srcfrm.Location;
                desfrm.Size = srcfrm.Size;
            }
            else
            {
                if (srcfrm.WindowState == FormWindowState.Normal)
                {
                    desfrm.Location = srcfrm.Location;
                    desfrm.Size = srcfrm.Size;
                }
                else
                {
                    desfrm.Location = srcfrm.RestoreBounds.Location;
                    desfrm.Size = srcfrm.RestoreBounds.Size;
                }
                // For a minimised detached source, PreState selects the call: maximised leads to
                // UpdateMaximizePreState and normal to UpdateSizeAfterCopyMinimize. Any other
                // PreState calls neither.
                if (srcfrm.WindowState == FormWindowState.Minimized && srcfrm.PreState == (int)FormWindowState.Maximized)
                {
                    desfrm.UpdateMaximizePreState();
                }
                else if (srcfrm.WindowState == FormWindowState.Minimized && srcfrm.PreState == (int)FormWindowState.Normal)
                {
                    desfrm.UpdateSizeAfterCopyMinimize();
                }
            }
            desfrm.PreState = srcfrm.PreState;
            desfrm.WindowState = srcfrm.WindowState;
            // The top-most state and previous window state are handed on last, after WindowState.
            desfrm.UpdateMDIControlState(srcfrm.GetCurrentTopMostState(), srcfrm.GetCurrentPreWindowState());
        }
        /// <summary>
        /// Creates a new workspace named name, not added to the list, with the same windows as this
        /// one. Records are built from the live windows, then a new hidden window is created for
        /// each open record and given the source window's settings, geometry and state. The copy
        /// has its own orderStack and sync flag, and its new windows report activation to the
        /// copy's Workspace_Activated. Most window kinds are copied inside try blocks with empty
        /// catches, so a window that throws is skipped or left half set up while the rest of the
        /// copy continues.
        /// </summary>
        public Workspace CloneMe(string name)
        {
            Workspace tmp = new Workspace(name);
            tmp.IsCrosslineSync = this.IsCrosslineSync;
            // A new list, so reordering the copy leaves this workspace's order alone.
            tmp.OrderStack = new List<string>();
            tmp.OrderStack.AddRange(this.orderStack);
            // A window that is null or disposed leaves the copy with its blank record from Init,
            // whose _isOpen false means no window is created for it below.
            if (this.HRSFX02000 != null && !this.HRSFX02000.IsDisposed)
            {
                // The source record's _order is kept, not recomputed from orderStack.
                tmp.Form020000 = CloneForm(this.HRSFX02000, this.Form020000._order);
            }
            if (this.HRSFX02100 != null && !this.HRSFX02100.IsDisposed)
            {
                tmp.Form021000 = CloneForm(this.HRSFX02100, this.Form021000._order);
            }
            if (this.HRSFX02200 != null && !this.HRSFX02200.IsDisposed)
            {
                tmp.Form022000 = CloneForm(this.HRSFX02200, this.Form022000._order);
            }
            if (this.HRSFX02300 != null && !this.HRSFX02300.IsDisposed)
            {
                tmp.Form023000 = CloneForm(this.HRSFX02300, this.Form023000._order);
            }
            if (this.HRSFX02400 != null && !this.HRSFX02400.IsDisposed)
            {
                tmp.Form024000 = CloneForm(this.HRSFX02400, this.Form024000._order);
            }
            if (this.HRSFX02500 != null && !this.HRSFX02500.IsDisposed)
            {
                tmp.Form025000 = CloneForm(this.HRSFX02500, this.Form025000._order);
            }
            if (this.HRSFX02600 != null && !this.HRSFX02600.IsDisposed)
            {
                tmp.Form026000 = CloneForm(this.HRSFX02600, this.Form026000._order);
            }
            if (this.HRSFX02800 != null && !this.HRSFX02800.IsDisposed)
            {
                tmp.Form028000 = CloneForm(this.HRSFX02800, this.Form028000._order);
            }
            if (this.HRSFX02900 != null && !this.HRSFX02900.IsDisposed)
            {
                tmp.Form029000 = CloneForm(this.HRSFX02900, this.Form029000._order);
            }
            if (this.EconomicIndicator != null && !this.EconomicIndicator.IsDisposed)
            {
                tmp.FormInforEconomicIndicator = CloneForm(this.EconomicIndicator, this.FormInforEconomicIndicator._order);
            }
            // Records are built for every chart, each with _isOpen set to true, so whether a chart
            // is copied depends on the source chart's FormState below.
            if (this.HRSFX032000Collection != null && this.HRSFX032000Collection.Count > 0)
            {
                tmp.Form032000Collection = new List<FormInfo>();
                // The copy's chart list starts empty and is filled in the window loop below.
                tmp.HRSFX032000Collection = new List<HRSFX032000>();
                for (int i = 0; i < this.HRSFX032000Collection.Count; i++)
                {
                    var tmp0 = new Workspace.FormInfo();
                    tmp0._attachedLocation = this.HRSFX032000Collection[i].AttachedLocation;
                    tmp0._detachedLocation = this.HRSFX032000Collection[i].DeattachedLocation;
                    tmp0._sizeDetach = this.HRSFX032000Collection[i].DetachedInfo._size;
                    tmp0._size = this.HRSFX032000Collection[i].Size;
                    tmp0._visibleState = this.HRSFX032000Collection[i].VisibleState;
                    tmp0._attached = this.HRSFX032000Collection[i].Attached;
                    tmp0._minimizeLocation = this.HRSFX032000Collection[i].MinimizeLocation;
                    tmp0._isOpen = true;
                    // Record i of this workspace must exist for chart i; the copy takes over its
                    // order.
                    tmp0._order = this.Form032000Collection[i]._order;
                    tmp0._topmost = this.HRSFX032000Collection[i].TopMost;
                    tmp0._attachedState = this.HRSFX032000Collection[i].AttachedState;
                    tmp.Form032000Collection.Add(tmp0);


                }
            }
            // History and auto-dealing records go into the lists Init created. Their _formType
            // comes from the window's ToString and selects the class to create below.
            if (this.HistorySearching != null && this.HistorySearching.Count > 0)
            {
                for (int i = 0; i < this.HistorySearching.Count; i++)
                {
                    var tmp0 = new Workspace.FormInfo();
                    tmp0._attachedLocation = this.HistorySearching[i].Location;
                    tmp0._detachedLocation = this.HistorySearching[i].Location;
                    tmp0._sizeDetach = this.HistorySearching[i].DetachedInfo._size;
                    tmp0._size = this.HistorySearching[i].Size;
                    tmp0._visibleState = this.HistorySearching[i].VisibleState;
                    tmp0._attached = this.HistorySearching[i].Attached;
                    tmp0._attachedState = this.HistorySearching[i].AttachedState;
                    tmp0._isOpen = true;
                    tmp0._order = this.FormHistorySearchingCollection[i]._order;
                    tmp0._topmost = this.HistorySearching[i].TopMost;
                    tmp0._formType = HistorySearching[i].ToString();
                    tmp.FormHistorySearchingCollection.Add(tmp0);


                }
            }
            if (this.AutoDealing != null && this.AutoDealing.Count > 0)
            {
                for (int i = 0; i < this.AutoDealing.Count; i++)
                {
                    var tmp0 = new Workspace.FormInfo();
                    tmp0._attachedLocation = this.AutoDealing[i].Location;
                    tmp0._detachedLocation = this.AutoDealing[i].Location;
                    tmp0._sizeDetach = this.AutoDealing[i].DetachedInfo._size;
                    tmp0._size = this.AutoDealing[i].Size;
                    tmp0._visibleState = this.AutoDealing[i].VisibleState;
                    tmp0._attached = this.AutoDealing[i].Attached;
                    tmp0._attachedState = this.AutoDealing[i].AttachedState;
                    tmp0._isOpen = true;
                    tmp0._order = this.FormAutoDealingCollection[i]._order;
                    tmp0._topmost = this.AutoDealing[i].TopMost;
                    tmp0._formType = AutoDealing[i].ToString();
                    tmp.FormAutoDealingCollection.Add(tmp0);


                }
            }
            // isClone stays false in this method, so every step guarded by !isClone below copies
            // the source window's settings.
            bool isClone = false;
            if (tmp.Form032000Collection != null)
            {


                // One try covers the whole chart loop, so a failure on chart j stops the copying
                // of chart j and every later chart.
                try
                {
                    if (tmp.HRSFX032000Collection == null)
                    {
                        tmp.HRSFX032000Collection = new List<HRSFX032000>();
                    }

                    // j indexes the copy's records and the source charts together. Both lists have
                    // the same length because the records were built from the charts.
                    for (int j = 0; j < tmp.Form032000Collection.Count; j++)
                    {
                        if ((this.HRSFX032000Collection[j].FormState != FormState.Close))
                        {
                            if (tmp.Form032000Collection[j]._isOpen)
                            {
                                // New windows start hidden; ShowWd calls, as in Active, make them
                                // visible later.
                                HRSFX032000 tmp0 = new HRSFX032000();
                                tmp0.Visible = false;

                                // The chart is added to the copy's list before its FormId is set.
                                tmp.HRSFX032000Collection.Add(tmp0);
                                tmp0.FormId = this.HRSFX032000Collection[j].FormId;
                                tmp0.FontSize(FontSize);
                                tmp0.Workspace = tmp;
                                tmp0.MenuItem = new ToolStripMenuItem();
                                tmp0.MenuItem.Text = tmp0.Text;
                                // Item names are "FrmWorkspace_" + the current number of
                                // workspaces + "/" + j + "/" + FormId + "/" + GUID. The click goes
                                // to this workspace's itemChart_Click, which searches the charts
                                // of the current workspace.
                                tmp0.MenuItem.Name = "FrmWorkspace_" + Workspaces.Count.ToString() + SPLASH + j.ToString() + SPLASH + tmp0.FormId + SPLASH + tmp0.GUID;
                                tmp0.MenuItem.Click += this.itemChart_Click;
                                tmp0.MenuItemWindowManagement = new ToolStripMenuItem();
                                tmp0.MenuItemWindowManagement.Text = tmp0.Text;
                                tmp0.MenuItemWindowManagement.Name = "FrmWorkspace_" + Workspaces.Count.ToString() + SPLASH + j.ToString() + SPLASH + tmp0.FormId + SPLASH + tmp0.GUID;
                                tmp0.MenuItemWindowManagement.Click += this.itemChart_Click;
                                // Activating the copy reorders the copy's orderStack, not this
                                // workspace's.
                                tmp0.Activated += tmp.Workspace_Activated;
                                // DetachedInfo and AttachedInfo are new records filled field by
                                // field, so the copy shares no record object with the source. The
                                // detached record's _topmost comes from the window's live TopMost.
                                tmp0.DetachedInfo = new FormInfo();
                                tmp0.DetachedInfo._attached = this.HRSFX032000Collection[j].DetachedInfo._attached;
                                tmp0.DetachedInfo._attachedLocation = this.HRSFX032000Collection[j].DetachedInfo._attachedLocation;
                                tmp0.DetachedInfo._attachedState = this.HRSFX032000Collection[j].DetachedInfo._attachedState;
                                tmp0.DetachedInfo._detachedLocation = this.HRSFX032000Collection[j].DetachedInfo._detachedLocation;
                                tmp0.DetachedInfo._formType = this.HRSFX032000Collection[j].DetachedInfo._formType;
                                tmp0.DetachedInfo._isOpen = this.HRSFX032000Collection[j].DetachedInfo._isOpen;
                                tmp0.DetachedInfo._order = this.HRSFX032000Collection[j].DetachedInfo._order;
                                tmp0.DetachedInfo._size = this.HRSFX032000Collection[j].DetachedInfo._size;
                                tmp0.DetachedInfo._sizeDetach = this.HRSFX032000Collection[j].DetachedInfo._sizeDetach;
                                tmp0.DetachedInfo._topmost = this.HRSFX032000Collection[j].TopMost;
                                tmp0.DetachedInfo._visibleState = this.HRSFX032000Collection[j].DetachedInfo._visibleState;
                                tmp0.DetachedInfo.DetachedState = this.HRSFX032000Collection[j].DetachedInfo.DetachedState;
                                tmp0.AttachedInfo = new FormInfo();
                                tmp0.AttachedInfo._attached = this.HRSFX032000Collection[j].AttachedInfo._attached;
                                tmp0.AttachedInfo._attachedLocation = this.HRSFX032000Collection[j].AttachedInfo._attachedLocation;
                                tmp0.AttachedInfo._attachedState = this.HRSFX032000Collection[j].AttachedInfo._attachedState;
                                tmp0.AttachedInfo._detachedLocation = this.HRSFX032000Collection[j].AttachedInfo._detachedLocation;
                                tmp0.AttachedInfo._formType = this.HRSFX032000Collection[j].AttachedInfo._formType;
                                tmp0.AttachedInfo._isOpen = this.HRSFX032000Collection[j].AttachedInfo._isOpen;
                                tmp0.AttachedInfo._order = this.HRSFX032000Collection[j].AttachedInfo._order;
                                tmp0.AttachedInfo._size = this.HRSFX032000Collection[j].AttachedInfo._size;
                                tmp0.AttachedInfo._sizeDetach = this.HRSFX032000Collection[j].AttachedInfo._sizeDetach;
                                tmp0.AttachedInfo._topmost = this.HRSFX032000Collection[j].AttachedInfo._topmost;
                                tmp0.AttachedInfo._visibleState = this.HRSFX032000Collection[j].AttachedInfo._visibleState;
                                tmp0.AttachedInfo.DetachedState = this.HRSFX032000Collection[j].AttachedInfo.DetachedState;
                                // Plain properties are copied next; CorrectForm then sets the
                                // actual bounds and WindowState from the source.
                                tmp0.AttachedOldLocation = this.HRSFX032000Collection[j].AttachedOldLocation;
                                tmp0.AttachedOldSize = this.HRSFX032000Collection[j].AttachedOldSize;
                                tmp0.NormalLocation = this.HRSFX032000Collection[j].NormalLocation;
                                tmp0.FormState = this.HRSFX032000Collection[j].FormState;
                                tmp0.MaximumSize = this.HRSFX032000Collection[j].MaximumSize;
                                tmp0.MaximizeBox = this.HRSFX032000Collection[j].MaximizeBox;
                                tmp0.MinimizeLocation = this.HRSFX032000Collection[j].MinimizeLocation;
                                tmp0.MinimumSize = this.HRSFX032000Collection[j].MinimumSize;
                                tmp0.MinimizeBox = this.HRSFX032000Collection[j].MinimizeBox;
                                tmp0.DeattachedLocation = this.HRSFX032000Collection[j].DeattachedLocation;
                                tmp0.AttachedLocation = this.HRSFX032000Collection[j].AttachedLocation;
                                tmp0.VisibleState = this.HRSFX032000Collection[j].VisibleState;
                                tmp0.Attached = this.HRSFX032000Collection[j].Attached;
                                tmp0.AttachedState = this.HRSFX032000Collection[j].AttachedState;
                                tmp0.TopMost = this.HRSFX032000Collection[j].TopMost;
                                this.CorrectForm(this.HRSFX032000Collection[j], tmp0);
                                if (tmp0.TopMost)
                                {
                                    tmp0.ShowTopMost();
                                }
                                // For a minimised docked window (AttachedState MINIMIZE), the minimise
                                // point is taken from the location CorrectForm has just set.
                                if (tmp0.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                                {
                                    tmp0.MinimizeLocation = tmp0.Location;
                                }
                                // A detached source that is minimised gets special handling. The
                                // copy takes the detached size, goes hidden into the Normal state,
                                // records its restore location and is moved out of view to
                                // (-10000, -10000) while its template loads.
                                bool needResetMinimize = false;
                                if ((!tmp0.IsAttached && this.HRSFX032000Collection[j].WindowState == FormWindowState.Minimized))
                                {
                                    needResetMinimize = true;
                                    tmp0.Size = new Size(tmp0.DetachedInfo._size.Width, tmp0.DetachedInfo._size.Height);
                                    tmp0.Visible = false;
                                    tmp0.WindowState = FormWindowState.Normal;
                                    // RestoreBounds is read after the switch to Normal, so it
                                    // holds the location CorrectForm set.
                                    tmp0.DetachedInfo._detachedLocation = tmp0.RestoreBounds.Location;
                                    tmp0.Location = new Point(-10000, -10000);

                                }
                                // The source's locally saved template is applied when there is
                                // one; otherwise the default template is loaded.
                                var setting = this.HRSFX032000Collection[j].GetLocalSavingTemplate();

                                if (setting != null)
                                {
                                    tmp0.loadTemplateByTemplateSetting(setting);

                                }
                                else
                                {
                                    tmp0.LoadDefaultTemplate();
                                }

                                // After loading, the copy returns to the recorded location and is
                                // minimised and made visible, as the source is.
                                if (needResetMinimize)
                                {
                                    tmp0.Location = tmp0.DetachedInfo._detachedLocation;
                                    tmp0.WindowState = FormWindowState.Minimized;
                                    tmp0.Visible = true;
                                }
                                // The copy takes over the source window's Actived flag.
                                tmp0.Actived = this.HRSFX032000Collection[j].IsActived;
                            }
                        }
                    }

                }
                catch (Exception)
                {



                }
            }
            // History windows follow the same pattern. A record whose _formType names none of the
            // three classes leaves tmp0 null, the next use of tmp0 throws, and the catch ends the
            // copying of this and every later history window.
            if (tmp.FormHistorySearchingCollection != null)
            {
                try
                {
                    if (tmp.HistorySearching == null)
                    {
                        tmp.HistorySearching = new List<MDIForm>();
                    }
                    for (int j = 0; j < tmp.FormHistorySearchingCollection.Count; j++)
                    {
                        // Both the source window and the record must be open.
                        if (this.HistorySearching[j].FormState != FormState.Close && tmp.FormHistorySearchingCollection[j]._isOpen)
                        {
                            MDIForm tmp0 = null;
                            string id = "";
                            // _formType holds the window's ToString text captured above, and the
                            // class is picked by comparing it with the full type name.
                            if (tmp.FormHistorySearchingCollection[j]._formType == "Penguin.Forms.HRSFX050001")
                            {
                                tmp0 = new HRSFX050001();
                                tmp0.Activated += tmp.Workspace_Activated;
                                // id is the new window's Guid and becomes part of the
                                // window-management menu item name.
                                id = ((HRSFX050001)tmp0).Guid;
                                tmp0.DetachedInfo = new FormInfo();
                                tmp0.DetachedInfo._attached = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo._attached;
                                tmp0.DetachedInfo._attachedLocation = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo._attachedLocation;
                                tmp0.DetachedInfo._attachedState = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo._attachedState;
                                tmp0.DetachedInfo._detachedLocation = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo._detachedLocation;
                                tmp0.DetachedInfo._formType = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo._formType;
                                tmp0.DetachedInfo._isOpen = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo._isOpen;
                                tmp0.DetachedInfo._order = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo._order;
                                tmp0.DetachedInfo._size = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo._size;
                                tmp0.DetachedInfo._sizeDetach = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo._sizeDetach;
                                tmp0.DetachedInfo._topmost = ((HRSFX050001)this.HistorySearching[j]).TopMost;
                                tmp0.DetachedInfo._visibleState = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo._visibleState;
                                tmp0.DetachedInfo.DetachedState = ((HRSFX050001)this.HistorySearching[j]).DetachedInfo.DetachedState;
                                tmp0.AttachedInfo = new FormInfo();
                                tmp0.AttachedInfo._attached = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._attached;
                                tmp0.AttachedInfo._attachedLocation = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._attachedLocation;
                                tmp0.AttachedInfo._attachedState = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._attachedState;
                                tmp0.AttachedInfo._detachedLocation = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._detachedLocation;
                                tmp0.AttachedInfo._formType = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._formType;
                                tmp0.AttachedInfo._isOpen = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._isOpen;
                                tmp0.AttachedInfo._order = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._order;
                                tmp0.AttachedInfo._size = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._size;
                                tmp0.AttachedInfo._sizeDetach = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._sizeDetach;
                                tmp0.AttachedInfo._topmost = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._topmost;
                                tmp0.AttachedInfo._visibleState = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo._visibleState;
                                tmp0.AttachedInfo.DetachedState = ((HRSFX050001)this.HistorySearching[j]).AttachedInfo.DetachedState;
                                tmp0.AttachedOldLocation = ((HRSFX050001)this.HistorySearching[j]).AttachedOldLocation;
                                tmp0.AttachedOldSize = ((HRSFX050001)this.HistorySearching[j]).AttachedOldSize;
                                tmp0.NormalLocation = ((HRSFX050001)this.HistorySearching[j]).NormalLocation;
                                tmp0.FormState = ((HRSFX050001)this.HistorySearching[j]).FormState;
                                tmp0.WindowState = ((HRSFX050001)this.HistorySearching[j]).WindowState;
                                tmp0.MaximumSize = ((HRSFX050001)this.HistorySearching[j]).MaximumSize;
                                tmp0.MaximizeBox = ((HRSFX050001)this.HistorySearching[j]).MaximizeBox;
                                tmp0.MinimizeLocation = ((HRSFX050001)this.HistorySearching[j]).MinimizeLocation;
                                tmp0.MinimumSize = ((HRSFX050001)this.HistorySearching[j]).MinimumSize;
                                tmp0.MinimizeBox = ((HRSFX050001)this.HistorySearching[j]).MinimizeBox;
                                tmp0.DeattachedLocation = ((HRSFX050001)this.HistorySearching[j]).DeattachedLocation;
                                tmp0.AttachedLocation = ((HRSFX050001)this.HistorySearching[j]).AttachedLocation;
                                tmp0.VisibleState = ((HRSFX050001)this.HistorySearching[j]).VisibleState;
                                tmp0.Attached = ((HRSFX050001)this.HistorySearching[j]).Attached;
                                tmp0.AttachedState = ((HRSFX050001)this.HistorySearching[j]).AttachedState;
                                tmp0.TopMost = ((HRSFX050001)this.HistorySearching[j]).TopMost;
                                tmp0.Size = ((HRSFX050001)this.HistorySearching[j]).Size;
                                // A detached window in the normal state uses its Location, and a
                                // detached minimised one the location from RestoreBounds. A
                                // detached maximised one gets no location here and waits for
                                // CorrectForm. A docked window uses Location.
                                if (!tmp0.Attached)
                                {
                                    if (((HRSFX050001)this.HistorySearching[j]).WindowState == FormWindowState.Normal)
                                    {
                                        tmp0.Location = ((HRSFX050001)this.HistorySearching[j]).Location;
                                    }
                                    else if (((HRSFX050001)this.HistorySearching[j]).WindowState == FormWindowState.Minimized)
                                    {
                                        tmp0.Location = ((HRSFX050001)this.HistorySearching[j]).RestoreBounds.Location;
                                    }
                                }
                                else
                                {
                                    tmp0.Location = ((HRSFX050001)this.HistorySearching[j]).Location;
                                }
                                if (((HRSFX050001)tmp0).TopMost)
                                {
                                    ((HRSFX050001)tmp0).ShowTopMost();
                                }
                                if (tmp0.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                                {
                                    tmp0.MinimizeLocation = tmp0.Location;
                                }
                            }
                            // The second history class is copied the same way; the blocks differ
                            // only in the cast type.
                            if (tmp.FormHistorySearchingCollection[j]._formType == "Penguin.Forms.HRSFX050002")
                            {
                                tmp0 = new HRSFX050002();
                                tmp0.Activated += tmp.Workspace_Activated;
                                id = ((HRSFX050002)tmp0).Guid;
                                tmp0.DetachedInfo = new FormInfo();
                                tmp0.DetachedInfo._attached = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo._attached;
                                tmp0.DetachedInfo._attachedLocation = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo._attachedLocation;
                                tmp0.DetachedInfo._attachedState = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo._attachedState;
                                tmp0.DetachedInfo._detachedLocation = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo._detachedLocation;
                                tmp0.DetachedInfo._formType = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo._formType;
                                tmp0.DetachedInfo._isOpen = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo._isOpen;
                                tmp0.DetachedInfo._order = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo._order;
                                tmp0.DetachedInfo._size = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo._size;
                                tmp0.DetachedInfo._sizeDetach = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo._sizeDetach;
                                tmp0.DetachedInfo._topmost = ((HRSFX050002)this.HistorySearching[j]).TopMost;
                                tmp0.DetachedInfo._visibleState = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo._visibleState;
                                tmp0.DetachedInfo.DetachedState = ((HRSFX050002)this.HistorySearching[j]).DetachedInfo.DetachedState;
                                tmp0.AttachedInfo = new FormInfo();
                                tmp0.AttachedInfo._attached = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._attached;
                                tmp0.AttachedInfo._attachedLocation = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._attachedLocation;
                                tmp0.AttachedInfo._attachedState = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._attachedState;
                                tmp0.AttachedInfo._detachedLocation = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._detachedLocation;
                                tmp0.AttachedInfo._formType = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._formType;
                                tmp0.AttachedInfo._isOpen = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._isOpen;
                                tmp0.AttachedInfo._order = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._order;
                                tmp0.AttachedInfo._size = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._size;
                                tmp0.AttachedInfo._sizeDetach = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._sizeDetach;
                                tmp0.AttachedInfo._topmost = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._topmost;
                                tmp0.AttachedInfo._visibleState = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo._visibleState;
                                tmp0.AttachedInfo.DetachedState = ((HRSFX050002)this.HistorySearching[j]).AttachedInfo.DetachedState;
                                tmp0.AttachedOldLocation = ((HRSFX050002)this.HistorySearching[j]).AttachedOldLocation;
                                tmp0.AttachedOldSize = ((HRSFX050002)this.HistorySearching[j]).AttachedOldSize;
                                tmp0.NormalLocation = ((HRSFX050002)this.HistorySearching[j]).NormalLocation;
                                tmp0.FormState = ((HRSFX050002)this.HistorySearching[j]).FormState;
                                tmp0.WindowState = ((HRSFX050002)this.HistorySearching[j]).WindowState;
                                tmp0.MaximumSize = ((HRSFX050002)this.HistorySearching[j]).MaximumSize;
                                tmp0.MaximizeBox = ((HRSFX050002)this.HistorySearching[j]).MaximizeBox;
                                tmp0.MinimizeLocation = ((HRSFX050002)this.HistorySearching[j]).MinimizeLocation;
                                tmp0.MinimumSize = ((HRSFX050002)this.HistorySearching[j]).MinimumSize;
                                tmp0.MinimizeBox = ((HRSFX050002)this.HistorySearching[j]).MinimizeBox;
                                tmp0.DeattachedLocation = ((HRSFX050002)this.HistorySearching[j]).DeattachedLocation;
                                tmp0.AttachedLocation = ((HRSFX050002)this.HistorySearching[j]).AttachedLocation;
                                tmp0.VisibleState = ((HRSFX050002)this.HistorySearching[j]).VisibleState;
                                tmp0.Attached = ((HRSFX050002)this.HistorySearching[j]).Attached;
                                tmp0.AttachedState = ((HRSFX050002)this.HistorySearching[j]).AttachedState;
                                tmp0.TopMost = ((HRSFX050002)this.HistorySearching[j]).TopMost;
                                tmp0.Size = ((HRSFX050002)this.HistorySearching[j]).Size;
                                if (!tmp0.Attached)
                                {
                                    if (((HRSFX050002)this.HistorySearching[j]).WindowState == FormWindowState.Normal)
                                    {
                                        tmp0.Location = this.HistorySearching[j].Location;
                                    }
                                    else if (((HRSFX050002)this.HistorySearching[j]).WindowState == FormWindowState.Minimized)
                                    {
                                        tmp0.Location = this.HistorySearching[j].RestoreBounds.Location;
                                    }
                                }
                                else
                                {
                                    tmp0.Location = this.HistorySearching[j].Location;
                                }
                                if (((HRSFX050002)tmp0).TopMost)
                                {
                                    ((HRSFX050002)tmp0).ShowTopMost();
                                }
                                if (tmp0.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                                {
                                    tmp0.MinimizeLocation = tmp0.Location;
                                }
                            }
                            if (tmp.FormHistorySearchingCollection[j]._formType == "Penguin.Forms.HRSFX050003")
                            {
                                tmp0 = new HRSFX050003();
                                tmp0.Activated += tmp.Workspace_Activated;
                                id = ((HRSFX050003)tmp0).Guid;
                                tmp0.DetachedInfo = new FormInfo();
                                tmp0.DetachedInfo._attached = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo._attached;
                                tmp0.DetachedInfo._attachedLocation = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo._attachedLocation;
                                tmp0.DetachedInfo._attachedState = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo._attachedState;
                                tmp0.DetachedInfo._detachedLocation = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo._detachedLocation;
                                tmp0.DetachedInfo._formType = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo._formType;
                                tmp0.DetachedInfo._isOpen = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo._isOpen;
                                tmp0.DetachedInfo._order = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo._order;
                                tmp0.DetachedInfo._size = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo._size;
                                tmp0.DetachedInfo._sizeDetach = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo._sizeDetach;
                                tmp0.DetachedInfo._topmost = ((HRSFX050003)this.HistorySearching[j]).TopMost;
                                tmp0.DetachedInfo._visibleState = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo._visibleState;
                                tmp0.DetachedInfo.DetachedState = ((HRSFX050003)this.HistorySearching[j]).DetachedInfo.DetachedState;
                                tmp0.AttachedInfo = new FormInfo();
                                tmp0.AttachedInfo._attached = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._attached;
                                tmp0.AttachedInfo._attachedLocation = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._attachedLocation;
                                tmp0.AttachedInfo._attachedState = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._attachedState;
                                tmp0.AttachedInfo._detachedLocation = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._detachedLocation;
                                tmp0.AttachedInfo._formType = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._formType;
                                tmp0.AttachedInfo._isOpen = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._isOpen;
                                tmp0.AttachedInfo._order = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._order;
                                tmp0.AttachedInfo._size = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._size;
                                tmp0.AttachedInfo._sizeDetach = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._sizeDetach;
                                tmp0.AttachedInfo._topmost = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._topmost;
                                tmp0.AttachedInfo._visibleState = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo._visibleState;
                                tmp0.AttachedInfo.DetachedState = ((HRSFX050003)this.HistorySearching[j]).AttachedInfo.DetachedState;
                                tmp0.AttachedOldLocation = ((HRSFX050003)this.HistorySearching[j]).AttachedOldLocation;
                                tmp0.AttachedOldSize = ((HRSFX050003)this.HistorySearching[j]).AttachedOldSize;
                                tmp0.NormalLocation = ((HRSFX050003)this.HistorySearching[j]).NormalLocation;
                                tmp0.FormState = ((HRSFX050003)this.HistorySearching[j]).FormState;
                                tmp0.WindowState = ((HRSFX050003)this.HistorySearching[j]).WindowState;
                                tmp0.MaximumSize = ((HRSFX050003)this.HistorySearching[j]).MaximumSize;
                                tmp0.MaximizeBox = ((HRSFX050003)this.HistorySearching[j]).MaximizeBox;
                                tmp0.MinimizeLocation = ((HRSFX050003)this.HistorySearching[j]).MinimizeLocation;
                                tmp0.MinimumSize = ((HRSFX050003)this.HistorySearching[j]).MinimumSize;
                                tmp0.MinimizeBox = ((HRSFX050003)this.HistorySearching[j]).MinimizeBox;
                                tmp0.DeattachedLocation = ((HRSFX050003)this.HistorySearching[j]).DeattachedLocation;
                                tmp0.AttachedLocation = ((HRSFX050003)this.HistorySearching[j]).AttachedLocation;
                                tmp0.VisibleState = ((HRSFX050003)this.HistorySearching[j]).VisibleState;
                                tmp0.Attached = ((HRSFX050003)this.HistorySearching[j]).Attached;
                                tmp0.AttachedState = ((HRSFX050003)this.HistorySearching[j]).AttachedState;
                                tmp0.TopMost = ((HRSFX050003)this.HistorySearching[j]).TopMost;
                                tmp0.Size = ((HRSFX050003)this.HistorySearching[j]).Size;
                                if (!tmp0.Attached)
                                {
                                    if (((HRSFX050003)this.HistorySearching[j]).WindowState == FormWindowState.Normal)
                                    {
                                        tmp0.Location = this.HistorySearching[j].Location;
                                    }
                                    else if (((HRSFX050003)this.HistorySearching[j]).WindowState == FormWindowState.Minimized)
                                    {
                                        tmp0.Location = this.HistorySearching[j].RestoreBounds.Location;
                                    }
                                }
                                else
                                {
                                    tmp0.Location = this.HistorySearching[j].Location;
                                }
                                if (((HRSFX050003)tmp0).TopMost)
                                {
                                    ((HRSFX050003)tmp0).ShowTopMost();
                                }
                                if (tmp0.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                                {
                                    tmp0.MinimizeLocation = tmp0.Location;
                                }
                            }
                            // The window is hidden before CorrectForm sets its bounds and state.
                            tmp0.Visible = false;
                            this.CorrectForm(this.HistorySearching[j], tmp0);
                            // FormId is copied so that Active and bringToFront find the copy under
                            // the same key as the source.
                            tmp0.FormId = this.HistorySearching[j].FormId;
                            tmp.HistorySearching.Add(tmp0);
                            tmp0.FontSize(FontSize);
                            tmp0.Workspace = tmp;
                            // Menu item names are "FrmWorkspace_" + the number of workspaces + "/"
                            // + j for the main item, with the Guid placed between them for the
                            // window-management item.
                            if (!isClone)
                            {
                                tmp0.MenuItem = new ToolStripMenuItem();
                                tmp0.MenuItem.Text = tmp0.Text;
                                tmp0.MenuItem.Name = "FrmWorkspace_" + Workspaces.Count.ToString() + SPLASH + j.ToString();
                                tmp0.MenuItem.Click += this.itemChart_Click;
                                tmp0.MenuItemWindowManagement = new ToolStripMenuItem();
                                tmp0.MenuItemWindowManagement.Text = tmp0.Text;

                                tmp0.MenuItemWindowManagement.Name = "FrmWorkspace_" + Workspaces.Count.ToString() + SPLASH + id + SPLASH + j.ToString();
                                tmp0.MenuItemWindowManagement.Click += this.itemChart_Click;
                            }
                            tmp0.Actived = this.HistorySearching[j].IsActived;
                            // Each class copies the source's history settings through its own XML
                            // setting methods.
                            if (tmp0 is HRSFX050001)
                            {
                                HistorySetting _setting = ((HRSFX050001)this.HistorySearching[j]).GetXMLSetting();
                                ((HRSFX050001)tmp0).LoadXMLSetting(_setting);
                            }
                            else if (tmp0 is HRSFX050002)
                            {
                                HistorySetting _setting = ((HRSFX050002)this.HistorySearching[j]).GetXMLSetting();
                                ((HRSFX050002)tmp0).LoadXMLSetting(_setting);
                            }
                            else if (tmp0 is HRSFX050003)
                            {
                                HistorySetting _setting = ((HRSFX050003)this.HistorySearching[j]).GetXMLSetting();
                                ((HRSFX050003)tmp0).LoadXMLSetting(_setting);
                            }

                        }
                    }

                }
                catch (Exception)
                {



                }
            }
            // Auto-dealing windows are copied like history windows, but only the record's _isOpen
            // is checked, not the source's FormState, and no menu items are made.
            if (tmp.FormAutoDealingCollection != null)
            {
                try
                {
                    if (tmp.AutoDealing == null)
                    {
                        tmp.AutoDealing = new List<MDIForm>();
                    }
                    for (int j = 0; j < tmp.FormAutoDealingCollection.Count; j++)
                    {
                        if (tmp.FormAutoDealingCollection[j]._isOpen)
                        {
                            MDIForm tmp0 = null;
                            // Only records naming HRSFX050005 produce a window.
                            if (tmp.FormAutoDealingCollection[j]._formType == "Penguin.Forms.HRSFX050005")
                            {
                                tmp0 = new HRSFX050005();
                                tmp0.Activated += tmp.Workspace_Activated;
                                tmp0.DetachedInfo = new FormInfo();
                                tmp0.DetachedInfo._attached = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo._attached;
                                tmp0.DetachedInfo._attachedLocation = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo._attachedLocation;
                                tmp0.DetachedInfo._attachedState = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo._attachedState;
                                tmp0.DetachedInfo._detachedLocation = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo._detachedLocation;
                                tmp0.DetachedInfo._formType = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo._formType;
                                tmp0.DetachedInfo._isOpen = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo._isOpen;
                                tmp0.DetachedInfo._order = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo._order;
                                tmp0.DetachedInfo._size = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo._size;
                                tmp0.DetachedInfo._sizeDetach = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo._sizeDetach;
                                tmp0.DetachedInfo._topmost = ((HRSFX050005)this.AutoDealing[j]).TopMost;
                                tmp0.DetachedInfo._visibleState = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo._visibleState;
                                tmp0.DetachedInfo.DetachedState = ((HRSFX050005)this.AutoDealing[j]).DetachedInfo.DetachedState;
                                tmp0.AttachedInfo = new FormInfo();
                                tmp0.AttachedInfo._attached = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._attached;
                                tmp0.AttachedInfo._attachedLocation = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._attachedLocation;
                                tmp0.AttachedInfo._attachedState = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._attachedState;
                                tmp0.AttachedInfo._detachedLocation = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._detachedLocation;
                                tmp0.AttachedInfo._formType = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._formType;
                                tmp0.AttachedInfo._isOpen = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._isOpen;
                                tmp0.AttachedInfo._order = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._order;
                                tmp0.AttachedInfo._size = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._size;
                                tmp0.AttachedInfo._sizeDetach = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._sizeDetach;
                                tmp0.AttachedInfo._topmost = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._topmost;
                                tmp0.AttachedInfo._visibleState = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo._visibleState;
                                tmp0.AttachedInfo.DetachedState = ((HRSFX050005)this.AutoDealing[j]).AttachedInfo.DetachedState;
                                tmp0.AttachedOldLocation = ((HRSFX050005)this.AutoDealing[j]).AttachedOldLocation;
                                tmp0.AttachedOldSize = ((HRSFX050005)this.AutoDealing[j]).AttachedOldSize;
                                tmp0.NormalLocation = ((HRSFX050005)this.AutoDealing[j]).NormalLocation;
                                tmp0.FormState = ((HRSFX050005)this.AutoDealing[j]).FormState;
                                tmp0.WindowState = ((HRSFX050005)this.AutoDealing[j]).WindowState;
                                tmp0.MaximumSize = ((HRSFX050005)this.AutoDealing[j]).MaximumSize;
                                tmp0.MaximizeBox = ((HRSFX050005)this.AutoDealing[j]).MaximizeBox;
                                tmp0.MinimizeLocation = ((HRSFX050005)this.AutoDealing[j]).MinimizeLocation;
                                tmp0.MinimumSize = ((HRSFX050005)this.AutoDealing[j]).MinimumSize;
                                tmp0.MinimizeBox = ((HRSFX050005)this.AutoDealing[j]).MinimizeBox;
                                tmp0.DeattachedLocation = ((HRSFX050005)this.AutoDealing[j]).DeattachedLocation;
                                tmp0.AttachedLocation = ((HRSFX050005)this.AutoDealing[j]).AttachedLocation;
                                tmp0.VisibleState = ((HRSFX050005)this.AutoDealing[j]).VisibleState;
                                tmp0.Attached = ((HRSFX050005)this.AutoDealing[j]).Attached;
                                tmp0.AttachedState = ((HRSFX050005)this.AutoDealing[j]).AttachedState;
                                tmp0.TopMost = ((HRSFX050005)this.AutoDealing[j]).TopMost;
                                tmp0.Size = ((HRSFX050005)this.AutoDealing[j]).Size;
                                if (!tmp0.Attached)
                                {
                                    if (((HRSFX050005)this.AutoDealing[j]).WindowState == FormWindowState.Normal)
                                    {
                                        tmp0.Location = ((HRSFX050005)this.AutoDealing[j]).Location;
                                    }
                                    else if (((HRSFX050005)this.AutoDealing[j]).WindowState == FormWindowState.Minimized)
                                    {
                                        tmp0.Location = ((HRSFX050005)this.AutoDealing[j]).RestoreBounds.Location;
                                    }
                                }
                                else
                                {
                                    tmp0.Location = ((HRSFX050005)this.AutoDealing[j]).Location;
                                }
                                if (((HRSFX050005)tmp0).TopMost)
                                {
                                    ((HRSFX050005)tmp0).ShowTopMost();
                                }
                                if (((HRSFX050005)tmp0).TopMost)
                                {
                                    ((HRSFX050005)tmp0).ShowTopMost();
                                }
                                if (tmp0.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                                {
                                    tmp0.MinimizeLocation = tmp0.Location;
                                }
                            }

                            // As with history windows, a record of any other type leaves tmp0
                            // null, and the catch ends the loop.
                            tmp0.Visible = false;
                            this.CorrectForm(this.AutoDealing[j], tmp0);
                            tmp.AutoDealing.Add(tmp0);
                            tmp0.FontSize(FontSize);
                            tmp0.Workspace = tmp;
                            tmp0.Actived = this.AutoDealing[j].IsActived;
                            if (tmp0 is HRSFX050005)
                            {
                                AutoDealingSetting _setting = ((HRSFX050005)this.AutoDealing[j]).GetXmlSetting();
                                ((HRSFX050005)tmp0).LoadXmlSetting(_setting);
                            }

                        }
                    }

                }
                catch (Exception)
                {



                }
            }

            // The 065000 window is shared, so copying replaces it. A new window is placed
            // off-screen at (-1000, -1000), given the old window's settings when one exists,
            // stored as HRSFX06500, and placed from the shared record by Update.
            if (Form065000 != null)
            {
                if (Form065000._isOpen)
                {
                    HRSFX065000 tmpfrm = new HRSFX065000();
                    tmpfrm.Visible = false;
                    tmpfrm.Activated += tmp.Workspace_Activated;
                    tmpfrm.Tooltip(TooltipVisible);
                    tmpfrm.FontSize(FontSize);
                    tmpfrm.ShowInTaskbar = false;
                    tmpfrm.StartPosition = FormStartPosition.Manual;
                    tmpfrm.Location = new Point(-1000, -1000);
                    if (!isClone && HRSFX06500 != null)
                    {
                        AllCloseOrderSetting _setting = HRSFX06500.GetSetting();
                        tmpfrm.NewLoadSetting(_setting);
                    }
                    // From here on, HRSFX06500 refers to the new window, and the old one can no
                    // longer be reached through it.
                    HRSFX06500 = tmpfrm;
                    tmpfrm.Update(Form065000);
                    tmpfrm.Actived = HRSFX06500.IsActived;
                }
            }
            // For each open shared record, a new 060000 window is appended to the shared list. The
            // settings loaded into it are read from the window at index j of that list. A failure
            // stops the remaining ones.
            if (FormHRSFX060000Collection != null)
            {
                try
                {
                    if (HRSFX06000Collection == null)
                    {
                        HRSFX06000Collection = new List<HRSFX060000>();
                    }
                    for (int j = 0; j < FormHRSFX060000Collection.Count; j++)
                    {
                        if (FormHRSFX060000Collection[j]._isOpen)
                        {
                            // Each window is created for an OrderItem with orderType 1.
                            HRSFX060000 tmpfrm = new HRSFX060000(new OrderItem()
                            {
                                orderType = 1
                            });
                            tmpfrm.Visible = false;

                            tmpfrm.Activated += tmp.Workspace_Activated;
                            tmpfrm.Tooltip(TooltipVisible);
                            tmpfrm.FontSize(FontSize);
                            tmpfrm.ShowInTaskbar = false;
                            HRSFX06000Collection.Add(tmpfrm);
                            tmpfrm.Location = new Point(-1000, -1000);
                            if (!isClone)
                            {
                                OpenOrderSetting _setting = HRSFX06000Collection[j].GetSetting();
                                tmpfrm.NewLoadSetting(_setting);
                            }
                            tmpfrm.Update(FormHRSFX060000Collection[j]);
                            tmpfrm.Actived = HRSFX06000Collection[j].IsActived;
                        }
                    }

                }
                catch (Exception)
                {



                }
            }
            // The same copying for the shared 069000 windows, with their own setting type.
            if (FormHRSFX069000Collection != null)
            {
                try
                {
                    if (HRSFX06900Collection == null)
                    {
                        HRSFX06900Collection = new List<HRSFX069000>();
                    }
                    for (int j = 0; j < FormHRSFX069000Collection.Count; j++)
                    {
                        if (FormHRSFX069000Collection[j]._isOpen)
                        {
                            HRSFX069000 tmpfrm = new HRSFX069000();
                            tmpfrm.Visible = false;

                            tmpfrm.Activated += tmp.Workspace_Activated;
                            tmpfrm.Tooltip(TooltipVisible);
                            tmpfrm.FontSize(FontSize);
                            tmpfrm.ShowInTaskbar = false;
                            HRSFX06900Collection.Add(tmpfrm);
                            tmpfrm.Location = new Point(-1000, -1000);
                            if (!isClone)
                            {
                                RepeatOrderSetting _setting = HRSFX06900Collection[j].GetSetting();
                                tmpfrm.NewLoadSetting(_setting);
                            }
                            tmpfrm.Update(FormHRSFX069000Collection[j]);
                            tmpfrm.Actived = HRSFX06900Collection[j].IsActived;
                        }
                    }

                }
                catch (Exception)
                {



                }
            }
            // Quick-order windows load their own saved settings through LoadSetting instead of
            // copying them from a source window.
            if (FormHRSFX067000Collection != null)
            {
                try
                {
                    if (HRSFX06700Collection == null)
                    {
                        HRSFX06700Collection = new List<HRSFX067000>();
                    }
                    for (int j = 0; j < FormHRSFX067000Collection.Count; j++)
                    {
                        if (FormHRSFX067000Collection[j]._isOpen)
                        {
                            HRSFX067000 tmpfrm = new HRSFX067000();
                            tmpfrm.Visible = false;

                            tmpfrm.Activated += tmp.Workspace_Activated;
                            tmpfrm.Tooltip(TooltipVisible);
                            tmpfrm.FontSize(FontSize);
                            tmpfrm.ShowInTaskbar = false;
                            HRSFX06700Collection.Add(tmpfrm);
                            tmpfrm.Location = new Point(-1000, -1000);
                            if (!isClone)
                            {
                                tmpfrm.LoadSetting();
                            }
                            tmpfrm.Update(FormHRSFX067000Collection[j]);
                            tmpfrm.Actived = HRSFX06700Collection[j].IsActived;
                        }
                    }

                }
                catch (Exception)
                {



                }
            }
            // The same copying for the horizontal quick-order windows.
            if (FormHRSFX067001Collection != null)
            {
                try
                {
                    if (HRSFX067001Collection == null)
                    {
                        HRSFX067001Collection = new List<HRSFX067001>();
                    }
                    for (int j = 0; j < FormHRSFX067001Collection.Count; j++)
                    {
                        if (FormHRSFX067001Collection[j]._isOpen)
                        {
                            HRSFX067001 tmpfrm = new HRSFX067001();
                            tmpfrm.Visible = false;

                            tmpfrm.Activated += tmp.Workspace_Activated;
                            tmpfrm.Tooltip(TooltipVisible);
                            tmpfrm.FontSize(FontSize);
                            tmpfrm.ShowInTaskbar = false;
                            HRSFX067001Collection.Add(tmpfrm);
                            tmpfrm.Location = new Point(-1000, -1000);
                            if (!isClone)
                            {
                                tmpfrm.LoadSetting();
                            }
                            tmpfrm.Update(FormHRSFX067001Collection[j]);
                            tmpfrm.Actived = HRSFX067001Collection[j].IsActived;
                        }
                    }

                }
                catch (Exception)
                {



                }
            }
            // The same copying for the large quick-order windows.
            if (FormHRSFX067002Collection != null)
            {
                try
                {
                    if (HRSFX067002Collection == null)
                    {
                        HRSFX067002Collection = new List<HRSFX067002>();
                    }
                    for (int j = 0; j < FormHRSFX067002Collection.Count; j++)
                    {
                        if (FormHRSFX067002Collection[j]._isOpen)
                        {
                            HRSFX067002 tmpfrm = new HRSFX067002();
                            tmpfrm.Visible = false;

                            tmpfrm.Activated += tmp.Workspace_Activated;
                            tmpfrm.Tooltip(TooltipVisible);
                            tmpfrm.FontSize(FontSize);
                            tmpfrm.ShowInTaskbar = false;
                            HRSFX067002Collection.Add(tmpfrm);
                            tmpfrm.Location = new Point(-1000, -1000);
                            if (!isClone)
                            {
                                tmpfrm.LoadSetting();
                            }
                            tmpfrm.Update(FormHRSFX067002Collection[j]);
                            tmpfrm.Actived = HRSFX067002Collection[j].IsActived;
                        }
                    }

                }
                catch (Exception)
                {



                }
            }
            // Single windows are created from the records built at the start. The setting object
            // taken from the source window gets WorkspaceID -1 before it is loaded into the copy.
            if (tmp.Form020000 != null && tmp.Form020000._isOpen)
            {

                HRSFX020000 tmpfrm = new HRSFX020000();
                tmpfrm.Visible = false;
                tmpfrm.Activated += tmp.Workspace_Activated;
                // Assigning through the property already sets the back-reference, so the following
                // Workspace assignment repeats it.
                tmp.HRSFX02000 = tmpfrm;
                tmpfrm.Workspace = tmp;
                tmpfrm.FontSize(FontSize);
                // Actived is copied here and again at the end of the block.
                tmpfrm.Actived = this.HRSFX02000.IsActived;
                if (!isClone)
                {
                    RatePanelSetting _setting = this.HRSFX02000.GetSetting();
                    _setting.WorkspaceID = -1;
                    tmpfrm.NewLoadSetting(_setting);
                }
                tmpfrm.DetachedInfo = new FormInfo();
                tmpfrm.DetachedInfo._attached = this.HRSFX02000.DetachedInfo._attached;
                tmpfrm.DetachedInfo._attachedLocation = this.HRSFX02000.DetachedInfo._attachedLocation;
                tmpfrm.DetachedInfo._attachedState = this.HRSFX02000.DetachedInfo._attachedState;
                tmpfrm.DetachedInfo._detachedLocation = this.HRSFX02000.DetachedInfo._detachedLocation;
                tmpfrm.DetachedInfo._formType = this.HRSFX02000.DetachedInfo._formType;
                tmpfrm.DetachedInfo._isOpen = this.HRSFX02000.DetachedInfo._isOpen;
                tmpfrm.DetachedInfo._order = this.HRSFX02000.DetachedInfo._order;
                tmpfrm.DetachedInfo._size = this.HRSFX02000.DetachedInfo._size;
                tmpfrm.DetachedInfo._sizeDetach = this.HRSFX02000.DetachedInfo._sizeDetach;
                tmpfrm.DetachedInfo._topmost = this.HRSFX02000.TopMost;
                tmpfrm.DetachedInfo._visibleState = this.HRSFX02000.DetachedInfo._visibleState;
                tmpfrm.DetachedInfo.DetachedState = this.HRSFX02000.DetachedInfo.DetachedState;
                tmpfrm.AttachedInfo = new FormInfo();
                tmpfrm.AttachedInfo._attached = this.HRSFX02000.AttachedInfo._attached;
                tmpfrm.AttachedInfo._attachedLocation = this.HRSFX02000.AttachedInfo._attachedLocation;
                tmpfrm.AttachedInfo._attachedState = this.HRSFX02000.AttachedInfo._attachedState;
                tmpfrm.AttachedInfo._detachedLocation = this.HRSFX02000.AttachedInfo._detachedLocation;
                tmpfrm.AttachedInfo._formType = this.HRSFX02000.AttachedInfo._formType;
                tmpfrm.AttachedInfo._isOpen = this.HRSFX02000.AttachedInfo._isOpen;
                tmpfrm.AttachedInfo._order = this.HRSFX02000.AttachedInfo._order;
                tmpfrm.AttachedInfo._size = this.HRSFX02000.AttachedInfo._size;
                tmpfrm.AttachedInfo._sizeDetach = this.HRSFX02000.AttachedInfo._sizeDetach;
                tmpfrm.AttachedInfo._topmost = this.HRSFX02000.AttachedInfo._topmost;
                tmpfrm.AttachedInfo._visibleState = this.HRSFX02000.AttachedInfo._visibleState;
                tmpfrm.AttachedInfo.DetachedState = this.HRSFX02000.AttachedInfo.DetachedState;
                tmpfrm.AttachedOldLocation = this.HRSFX02000.AttachedOldLocation;
                tmpfrm.AttachedOldSize = this.HRSFX02000.AttachedOldSize;
                tmpfrm.NormalLocation = this.HRSFX02000.NormalLocation;
                tmpfrm.FormState = this.HRSFX02000.FormState;
                tmpfrm.WindowState = this.HRSFX02000.WindowState;
                tmpfrm.MaximumSize = this.HRSFX02000.MaximumSize;
                tmpfrm.MaximizeBox = this.HRSFX02000.MaximizeBox;
                tmpfrm.MinimizeLocation = this.HRSFX02000.MinimizeLocation;
                tmpfrm.MinimumSize = this.HRSFX02000.MinimumSize;
                tmpfrm.MinimizeBox = this.HRSFX02000.MinimizeBox;
                tmpfrm.DeattachedLocation = this.HRSFX02000.DeattachedLocation;
                tmpfrm.AttachedLocation = this.HRSFX02000.AttachedLocation;
                tmpfrm.VisibleState = this.HRSFX02000.VisibleState;
                tmpfrm.Attached = this.HRSFX02000.Attached;
                tmpfrm.AttachedState = this.HRSFX02000.AttachedState;
                tmpfrm.TopMost = this.HRSFX02000.TopMost;
                this.CorrectForm(this.HRSFX02000, tmpfrm);
                if (tmpfrm.TopMost)
                {
                    tmpfrm.ShowTopMost();
                }
                if (tmpfrm.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                {
                    tmpfrm.MinimizeLocation = tmpfrm.Location;
                }
                tmpfrm.Actived = this.HRSFX02000.IsActived;
            }
            // This block, like the 020000 one, has no try, so an exception here leaves CloneMe.
            if (tmp.Form021000 != null && tmp.Form021000._isOpen)
            {

                HRSFX021000 tmpfrm = new HRSFX021000();
                tmpfrm.Visible = false;
                tmpfrm.Activated += tmp.Workspace_Activated;
                tmpfrm.Workspace = tmp;
                tmp.HRSFX02100 = tmpfrm;
                tmpfrm.FontSize(FontSize);
                // WorkSpaceIndex is set to -1 on the copied settings before they are loaded.
                if (!isClone)
                {
                    RateListSetting _setting = this.HRSFX02100.GetXMLSetting();
                    _setting.WorkSpaceIndex = -1;
                    tmpfrm.LoadXMLSetting(_setting);
                }
                tmpfrm.DetachedInfo = new FormInfo();
                tmpfrm.DetachedInfo._attached = this.HRSFX02100.DetachedInfo._attached;
                tmpfrm.DetachedInfo._attachedLocation = this.HRSFX02100.DetachedInfo._attachedLocation;
                tmpfrm.DetachedInfo._attachedState = this.HRSFX02100.DetachedInfo._attachedState;
                tmpfrm.DetachedInfo._detachedLocation = this.HRSFX02100.DetachedInfo._detachedLocation;
                tmpfrm.DetachedInfo._formType = this.HRSFX02100.DetachedInfo._formType;
                tmpfrm.DetachedInfo._isOpen = this.HRSFX02100.DetachedInfo._isOpen;
                tmpfrm.DetachedInfo._order = this.HRSFX02100.DetachedInfo._order;
                tmpfrm.DetachedInfo._size = this.HRSFX02100.DetachedInfo._size;
                tmpfrm.DetachedInfo._sizeDetach = this.HRSFX02100.DetachedInfo._sizeDetach;
                tmpfrm.DetachedInfo._topmost = this.HRSFX02100.TopMost;
                tmpfrm.DetachedInfo._visibleState = this.HRSFX02100.DetachedInfo._visibleState;
                tmpfrm.DetachedInfo.DetachedState = this.HRSFX02100.DetachedInfo.DetachedState;
                tmpfrm.AttachedInfo = new FormInfo();
                tmpfrm.AttachedInfo._attached = this.HRSFX02100.AttachedInfo._attached;
                tmpfrm.AttachedInfo._attachedLocation = this.HRSFX02100.AttachedInfo._attachedLocation;
                tmpfrm.AttachedInfo._attachedState = this.HRSFX02100.AttachedInfo._attachedState;
                tmpfrm.AttachedInfo._detachedLocation = this.HRSFX02100.AttachedInfo._detachedLocation;
                tmpfrm.AttachedInfo._formType = this.HRSFX02100.AttachedInfo._formType;
                tmpfrm.AttachedInfo._isOpen = this.HRSFX02100.AttachedInfo._isOpen;
                tmpfrm.AttachedInfo._order = this.HRSFX02100.AttachedInfo._order;
                tmpfrm.AttachedInfo._size = this.HRSFX02100.AttachedInfo._size;
                tmpfrm.AttachedInfo._sizeDetach = this.HRSFX02100.AttachedInfo._sizeDetach;
                tmpfrm.AttachedInfo._topmost = this.HRSFX02100.AttachedInfo._topmost;
                tmpfrm.AttachedInfo._visibleState = this.HRSFX02100.AttachedInfo._visibleState;
                tmpfrm.AttachedInfo.DetachedState =HRSFX02100.AttachedInfo.DetachedState;
                tmpfrm.AttachedOldLocation = this.HRSFX02100.AttachedOldLocation;
                tmpfrm.AttachedOldSize = this.HRSFX02100.AttachedOldSize;
                tmpfrm.NormalLocation = this.HRSFX02100.NormalLocation;
                tmpfrm.FormState = this.HRSFX02100.FormState;
                tmpfrm.WindowState = this.HRSFX02100.WindowState;
                tmpfrm.MaximumSize = this.HRSFX02100.MaximumSize;
                tmpfrm.MaximizeBox = this.HRSFX02100.MaximizeBox;
                tmpfrm.MinimizeLocation = this.HRSFX02100.MinimizeLocation;
                tmpfrm.MinimumSize = this.HRSFX02100.MinimumSize;
                tmpfrm.MinimizeBox = this.HRSFX02100.MinimizeBox;
                tmpfrm.DeattachedLocation = this.HRSFX02100.DeattachedLocation;
                tmpfrm.AttachedLocation = this.HRSFX02100.AttachedLocation;
                tmpfrm.VisibleState = this.HRSFX02100.VisibleState;
                tmpfrm.Attached = this.HRSFX02100.Attached;
                tmpfrm.AttachedState = this.HRSFX02100.AttachedState;
                tmpfrm.TopMost = this.HRSFX02100.TopMost;
                this.CorrectForm(this.HRSFX02100, tmpfrm);
                if (tmpfrm.TopMost)
                {
                    tmpfrm.ShowTopMost();
                }
                if (tmpfrm.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                {
                    tmpfrm.MinimizeLocation = tmpfrm.Location;
                }
                tmpfrm.Actived = this.HRSFX02100.IsActived;
            }
            // From here on, each single window is copied inside its own try. A failure skips the
            // rest of that window's setup, and because the window is assigned to the copy before
            // its settings load, the copy may keep a half set-up window.
            if (tmp.Form022000 != null)
            {
                try
                {
                    if (tmp.Form022000._isOpen)
                    {
                        HRSFX022000 tmpfrm = new HRSFX022000();
                        tmpfrm.Visible = false;
                        tmpfrm.Activated += tmp.Workspace_Activated;
                        tmp.HRSFX02200 = tmpfrm;
                        tmpfrm.Workspace = tmp;
                        tmpfrm.FontSize(FontSize);
                        // The order list copies its settings with WorkspaceID set to -1.
                        if (!isClone)
                        {
                            OrderListSetting _setting = this.HRSFX02200.GetSetting();
                            _setting.WorkspaceID = -1;
                            tmpfrm.NewLoadSetting(_setting);
                        }
                        tmpfrm.DetachedInfo = new FormInfo();
                        tmpfrm.DetachedInfo._attached = this.HRSFX02200.DetachedInfo._attached;
                        tmpfrm.DetachedInfo._attachedLocation = this.HRSFX02200.DetachedInfo._attachedLocation;
                        tmpfrm.DetachedInfo._attachedState = this.HRSFX02200.DetachedInfo._attachedState;
                        tmpfrm.DetachedInfo._detachedLocation = this.HRSFX02200.DetachedInfo._detachedLocation;
                        tmpfrm.DetachedInfo._formType = this.HRSFX02200.DetachedInfo._formType;
                        tmpfrm.DetachedInfo._isOpen = this.HRSFX02200.DetachedInfo._isOpen;
                        tmpfrm.DetachedInfo._order = this.HRSFX02200.DetachedInfo._order;
                        tmpfrm.DetachedInfo._size = this.HRSFX02200.DetachedInfo._size;
                        tmpfrm.DetachedInfo._sizeDetach = this.HRSFX02200.DetachedInfo._sizeDetach;
                        tmpfrm.DetachedInfo._topmost = this.HRSFX02200.TopMost;
                        tmpfrm.DetachedInfo._visibleState = this.HRSFX02200.DetachedInfo._visibleState;
                        tmpfrm.DetachedInfo.DetachedState = this.HRSFX02200.DetachedInfo.DetachedState;
                        tmpfrm.AttachedInfo = new FormInfo();
                        tmpfrm.AttachedInfo._attached = this.HRSFX02200.AttachedInfo._attached;
                        tmpfrm.AttachedInfo._attachedLocation = this.HRSFX02200.AttachedInfo._attachedLocation;
                        tmpfrm.AttachedInfo._attachedState = this.HRSFX02200.AttachedInfo._attachedState;
                        tmpfrm.AttachedInfo._detachedLocation = this.HRSFX02200.AttachedInfo._detachedLocation;
                        tmpfrm.AttachedInfo._formType = this.HRSFX02200.AttachedInfo._formType;
                        tmpfrm.AttachedInfo._isOpen = this.HRSFX02200.AttachedInfo._isOpen;
                        tmpfrm.AttachedInfo._order = this.HRSFX02200.AttachedInfo._order;
                        tmpfrm.AttachedInfo._size = this.HRSFX02200.AttachedInfo._size;
                        tmpfrm.AttachedInfo._sizeDetach = this.HRSFX02200.AttachedInfo._sizeDetach;
                        tmpfrm.AttachedInfo._topmost = this.HRSFX02200.AttachedInfo._topmost;
                        tmpfrm.AttachedInfo._visibleState = this.HRSFX02200.AttachedInfo._visibleState;
                        tmpfrm.AttachedInfo.DetachedState = this.HRSFX02200.AttachedInfo.DetachedState;
                        tmpfrm.AttachedOldLocation = this.HRSFX02200.AttachedOldLocation;
                        tmpfrm.AttachedOldSize = this.HRSFX02200.AttachedOldSize;
                        tmpfrm.NormalLocation = this.HRSFX02200.NormalLocation;
                        tmpfrm.FormState = this.HRSFX02200.FormState;
                        tmpfrm.WindowState = this.HRSFX02200.WindowState;
                        tmpfrm.MaximumSize = this.HRSFX02200.MaximumSize;
                        tmpfrm.MaximizeBox = this.HRSFX02200.MaximizeBox;
                        tmpfrm.MinimizeLocation = this.HRSFX02200.MinimizeLocation;
                        tmpfrm.MinimumSize = this.HRSFX02200.MinimumSize;
                        tmpfrm.MinimizeBox = this.HRSFX02200.MinimizeBox;
                        tmpfrm.DeattachedLocation = this.HRSFX02200.DeattachedLocation;
                        tmpfrm.AttachedLocation = this.HRSFX02200.AttachedLocation;
                        tmpfrm.VisibleState = this.HRSFX02200.VisibleState;
                        tmpfrm.Attached = this.HRSFX02200.Attached;
                        tmpfrm.AttachedState = this.HRSFX02200.AttachedState;
                        tmpfrm.TopMost = this.HRSFX02200.TopMost;
                        this.CorrectForm(this.HRSFX02200, tmpfrm);
                        if (tmpfrm.TopMost)
                        {
                            tmpfrm.ShowTopMost();
                        }
                        if (tmpfrm.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                        {
                            tmpfrm.MinimizeLocation = tmpfrm.Location;
                        }
                        tmpfrm.Actived = this.HRSFX02200.IsActived;
                    }

                }
                catch (Exception)
                {



                }
            }
            // The 023000 window is copied the same way, with its own setting type.
            if (tmp.Form023000 != null)
            {
                try
                {
                    if (tmp.Form023000._isOpen)
                    {
                        HRSFX023000 tmpfrm = new HRSFX023000();
                        tmpfrm.Visible = false;
                        tmpfrm.Activated += tmp.Workspace_Activated;
                        tmp.HRSFX02300 = tmpfrm;
                        tmpfrm.Workspace = tmp;
                        tmpfrm.FontSize(FontSize);
                        // Its settings also get WorkspaceID -1 before loading.
                        if (!isClone)
                        {
                            PositionListSetting _setting = this.HRSFX02300.GetSetting();
                            _setting.WorkspaceID = -1;
                            tmpfrm.NewLoadSetting(_setting);
                        }
                        tmpfrm.DetachedInfo = new FormInfo();
                        tmpfrm.DetachedInfo._attached = this.HRSFX02300.DetachedInfo._attached;
                        tmpfrm.DetachedInfo._attachedLocation = this.HRSFX02300.DetachedInfo._attachedLocation;
                        tmpfrm.DetachedInfo._attachedState = this.HRSFX02300.DetachedInfo._attachedState;
                        tmpfrm.DetachedInfo._detachedLocation = this.HRSFX02300.DetachedInfo._detachedLocation;
                        tmpfrm.DetachedInfo._formType = this.HRSFX02300.DetachedInfo._formType;
                        tmpfrm.DetachedInfo._isOpen = this.HRSFX02300.DetachedInfo._isOpen;
                        tmpfrm.DetachedInfo._order = this.HRSFX02300.DetachedInfo._order;
                        tmpfrm.DetachedInfo._size = this.HRSFX02300.DetachedInfo._size;
                        tmpfrm.DetachedInfo._sizeDetach = this.HRSFX02300.DetachedInfo._sizeDetach;
                        tmpfrm.DetachedInfo._topmost = this.HRSFX02300.TopMost;
                        tmpfrm.DetachedInfo._visibleState = this.HRSFX02300.DetachedInfo._visibleState;
                        tmpfrm.DetachedInfo.DetachedState = this.HRSFX02300.DetachedInfo.DetachedState;
                        tmpfrm.AttachedInfo = new FormInfo();
                        tmpfrm.AttachedInfo._attached = this.HRSFX02300.AttachedInfo._attached;
                        tmpfrm.AttachedInfo._attachedLocation = this.HRSFX02300.AttachedInfo._attachedLocation;
                        tmpfrm.AttachedInfo._attachedState = this.HRSFX02300.AttachedInfo._attachedState;
                        tmpfrm.AttachedInfo._detachedLocation = this.HRSFX02300.AttachedInfo._detachedLocation;
                        tmpfrm.AttachedInfo._formType = this.HRSFX02300.AttachedInfo._formType;
                        tmpfrm.AttachedInfo._isOpen = this.HRSFX02300.AttachedInfo._isOpen;
                        tmpfrm.AttachedInfo._order = this.HRSFX02300.AttachedInfo._order;
                        tmpfrm.AttachedInfo._size = this.HRSFX02300.AttachedInfo._size;
                        tmpfrm.AttachedInfo._sizeDetach = this.HRSFX02300.AttachedInfo._sizeDetach;
                        tmpfrm.AttachedInfo._topmost = this.HRSFX02300.AttachedInfo._topmost;
                        tmpfrm.AttachedInfo._visibleState = this.HRSFX02300.AttachedInfo._visibleState;
                        tmpfrm.AttachedInfo.DetachedState = this.HRSFX02300.AttachedInfo.DetachedState;
                        tmpfrm.AttachedOldLocation = this.HRSFX02300.AttachedOldLocation;
                        tmpfrm.AttachedOldSize = this.HRSFX02300.AttachedOldSize;
                        tmpfrm.NormalLocation = this.HRSFX02300.NormalLocation;
                        tmpfrm.FormState = this.HRSFX02300.FormState;
                        tmpfrm.WindowState = this.HRSFX02300.WindowState;
                        tmpfrm.MaximumSize = this.HRSFX02300.MaximumSize;
                        tmpfrm.MaximizeBox = this.HRSFX02300.MaximizeBox;
                        tmpfrm.MinimizeLocation = this.HRSFX02300.MinimizeLocation;
                        tmpfrm.MinimumSize = this.HRSFX02300.MinimumSize;
                        tmpfrm.MinimizeBox = this.HRSFX02300.MinimizeBox;
                        tmpfrm.DeattachedLocation = this.HRSFX02300.DeattachedLocation;
                        tmpfrm.AttachedLocation = this.HRSFX02300.AttachedLocation;
                        tmpfrm.VisibleState = this.HRSFX02300.VisibleState;
                        tmpfrm.Attached = this.HRSFX02300.Attached;
                        tmpfrm.AttachedState = this.HRSFX02300.AttachedState;
                        tmpfrm.TopMost = this.HRSFX02300.TopMost;
                        this.CorrectForm(this.HRSFX02300, tmpfrm);
                        if (tmpfrm.TopMost)
                        {
                            tmpfrm.ShowTopMost();
                        }
                        if (tmpfrm.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                        {
                            tmpfrm.MinimizeLocation = tmpfrm.Location;
                        }
                        tmpfrm.Actived = this.HRSFX02300.IsActived;
                    }

                }
                catch (Exception)
                {



                }
            }
            // The 024000 window is copied the same way, through its XML settings.
            if (tmp.Form024000 != null)
            {
                try
                {
                    if (tmp.Form024000._isOpen)
                    {
                        HRSFX024000 tmpfrm = new HRSFX024000();
                        tmpfrm.Visible = false;
                        tmpfrm.Activated += tmp.Workspace_Activated;
                        tmp.HRSFX02400 = tmpfrm;
                        tmpfrm.Workspace = tmp;
                        tmpfrm.FontSize(FontSize);
                        // WorkSpaceIndex is set to -1 before the settings are loaded.
                        if (!isClone)
                        {
                            PositionSumSetting _setting = this.HRSFX02400.GetXMLSetting();
                            _setting.WorkSpaceIndex = -1;
                            tmpfrm.LoadXMLSetting(_setting);
                        }
                        tmpfrm.DetachedInfo = new FormInfo();
                        tmpfrm.DetachedInfo._attached = this.HRSFX02400.DetachedInfo._attached;
                        tmpfrm.DetachedInfo._attachedLocation = this.HRSFX02400.DetachedInfo._attachedLocation;
                        tmpfrm.DetachedInfo._attachedState = this.HRSFX02400.DetachedInfo._attachedState;
                        tmpfrm.DetachedInfo._detachedLocation = this.HRSFX02400.DetachedInfo._detachedLocation;
                        tmpfrm.DetachedInfo._formType = this.HRSFX02400.DetachedInfo._formType;
                        tmpfrm.DetachedInfo._isOpen = this.HRSFX02400.DetachedInfo._isOpen;
                        tmpfrm.DetachedInfo._order = this.HRSFX02400.DetachedInfo._order;
                        tmpfrm.DetachedInfo._size = this.HRSFX02400.DetachedInfo._size;
                        tmpfrm.DetachedInfo._sizeDetach = this.HRSFX02400.DetachedInfo._sizeDetach;
                        tmpfrm.DetachedInfo._topmost = this.HRSFX02400.TopMost;
                        tmpfrm.DetachedInfo._visibleState = this.HRSFX02400.DetachedInfo._visibleState;
                        tmpfrm.DetachedInfo.DetachedState = this.HRSFX02400.DetachedInfo.DetachedState;
                        tmpfrm.AttachedInfo = new FormInfo();
                        tmpfrm.AttachedInfo._attached = this.HRSFX02400.AttachedInfo._attached;
                        tmpfrm.AttachedInfo._attachedLocation = this.HRSFX02400.AttachedInfo._attachedLocation;
                        tmpfrm.AttachedInfo._attachedState = this.HRSFX02400.AttachedInfo._attachedState;
                        tmpfrm.AttachedInfo._detachedLocation = this.HRSFX02400.AttachedInfo._detachedLocation;
                        tmpfrm.AttachedInfo._formType = this.HRSFX02400.AttachedInfo._formType;
                        tmpfrm.AttachedInfo._isOpen = this.HRSFX02400.AttachedInfo._isOpen;
                        tmpfrm.AttachedInfo._order = this.HRSFX02400.AttachedInfo._order;
                        tmpfrm.AttachedInfo._size = this.HRSFX02400.AttachedInfo._size;
                        tmpfrm.AttachedInfo._sizeDetach = this.HRSFX02400.AttachedInfo._sizeDetach;
                        tmpfrm.AttachedInfo._topmost = this.HRSFX02400.AttachedInfo._topmost;
                        tmpfrm.AttachedInfo._visibleState = this.HRSFX02400.AttachedInfo._visibleState;
                        tmpfrm.AttachedInfo.DetachedState = this.HRSFX02400.AttachedInfo.DetachedState;
                        tmpfrm.AttachedOldLocation = this.HRSFX02400.AttachedOldLocation;
                        tmpfrm.AttachedOldSize = this.HRSFX02400.AttachedOldSize;
                        tmpfrm.NormalLocation = this.HRSFX02400.NormalLocation;
                        tmpfrm.FormState = this.HRSFX02400.FormState;
                        tmpfrm.WindowState = this.HRSFX02400.WindowState;
                        tmpfrm.MaximumSize = this.HRSFX02400.MaximumSize;
                        tmpfrm.MaximizeBox = this.HRSFX02400.MaximizeBox;
                        tmpfrm.MinimizeLocation = this.HRSFX02400.MinimizeLocation;
                        tmpfrm.MinimumSize = this.HRSFX02400.MinimumSize;
                        tmpfrm.MinimizeBox = this.HRSFX02400.MinimizeBox;
                        tmpfrm.DeattachedLocation = this.HRSFX02400.DeattachedLocation;
                        tmpfrm.AttachedLocation = this.HRSFX02400.AttachedLocation;
                        tmpfrm.VisibleState = this.HRSFX02400.VisibleState;
                        tmpfrm.Attached = this.HRSFX02400.Attached;
                        tmpfrm.AttachedState = this.HRSFX02400.AttachedState;
                        tmpfrm.TopMost = this.HRSFX02400.TopMost;
                        this.CorrectForm(this.HRSFX02400, tmpfrm);
                        if (tmpfrm.TopMost)
                        {
                            tmpfrm.ShowTopMost();
                        }
                        if (tmpfrm.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                        {
                            tmpfrm.MinimizeLocation = tmpfrm.Location;
                        }
                        tmpfrm.Actived = this.HRSFX02400.IsActived;
                    }

                }
                catch (Exception)
                {



                }
            }
            // The 025000 window is copied the same way.
            if (tmp.Form025000 != null)
            {
                try
                {
                    if (tmp.Form025000._isOpen)
                    {
                        HRSFX025000 tmpfrm = new HRSFX025000();
                        tmpfrm.Visible = false;
                        tmpfrm.Activated += tmp.Workspace_Activated;
                        tmp.HRSFX02500 = tmpfrm;
                        tmpfrm.FontSize(FontSize);
                        tmpfrm.Workspace = tmp;
                        // Its settings are loaded through LoadSetting, without any workspace index
                        // being changed.
                        if (!isClone)
                        {
                            MarginInquiryStatusSetting _setting = this.HRSFX02500.GetSetting();
                            tmpfrm.LoadSetting(_setting);
                        }
                        tmpfrm.DetachedInfo = new FormInfo();
                        tmpfrm.DetachedInfo._attached = this.HRSFX02500.DetachedInfo._attached;
                        tmpfrm.DetachedInfo._attachedLocation = this.HRSFX02500.DetachedInfo._attachedLocation;
                        tmpfrm.DetachedInfo._attachedState = this.HRSFX02500.DetachedInfo._attachedState;
                        tmpfrm.DetachedInfo._detachedLocation = this.HRSFX02500.DetachedInfo._detachedLocation;
                        tmpfrm.DetachedInfo._formType = this.HRSFX02500.DetachedInfo._formType;
                        tmpfrm.DetachedInfo._isOpen = this.HRSFX02500.DetachedInfo._isOpen;
                        tmpfrm.DetachedInfo._order = this.HRSFX02500.DetachedInfo._order;
                        tmpfrm.DetachedInfo._size = this.HRSFX02500.DetachedInfo._size;
                        tmpfrm.DetachedInfo._sizeDetach = this.HRSFX02500.DetachedInfo._sizeDetach;
                        tmpfrm.DetachedInfo._topmost = this.HRSFX02500.TopMost;
                        tmpfrm.DetachedInfo._visibleState = this.HRSFX02500.DetachedInfo._visibleState;
                        tmpfrm.DetachedInfo.DetachedState = HRSFX02500.DetachedInfo.DetachedState;
                        tmpfrm.AttachedInfo = new FormInfo();
                        tmpfrm.AttachedInfo._attached = this.HRSFX02500.AttachedInfo._attached;
                        tmpfrm.AttachedInfo._attachedLocation = this.HRSFX02500.AttachedInfo._attachedLocation;
                        tmpfrm.AttachedInfo._attachedState = this.HRSFX02500.AttachedInfo._attachedState;
                        tmpfrm.AttachedInfo._detachedLocation = this.HRSFX02500.AttachedInfo._detachedLocation;
                        tmpfrm.AttachedInfo._formType = this.HRSFX02500.AttachedInfo._formType;
                        tmpfrm.AttachedInfo._isOpen = this.HRSFX02500.AttachedInfo._isOpen;
                        tmpfrm.AttachedInfo._order = this.HRSFX02500.AttachedInfo._order;
                        tmpfrm.AttachedInfo._size = this.HRSFX02500.AttachedInfo._size;
                        tmpfrm.AttachedInfo._sizeDetach = this.HRSFX02500.AttachedInfo._sizeDetach;
                        tmpfrm.AttachedInfo._topmost = this.HRSFX02500.AttachedInfo._topmost;
                        tmpfrm.AttachedInfo._visibleState = this.HRSFX02500.AttachedInfo._visibleState;
                        tmpfrm.AttachedInfo.DetachedState = HRSFX02500.AttachedInfo.DetachedState;
                        tmpfrm.AttachedOldLocation = this.HRSFX02500.AttachedOldLocation;
                        tmpfrm.AttachedOldSize = this.HRSFX02500.AttachedOldSize;
                        tmpfrm.NormalLocation = this.HRSFX02500.NormalLocation;
                        tmpfrm.FormState = this.HRSFX02500.FormState;
                        tmpfrm.WindowState = this.HRSFX02500.WindowState;
                        tmpfrm.MaximumSize = this.HRSFX02500.MaximumSize;
                        tmpfrm.MaximizeBox = this.HRSFX02500.MaximizeBox;
                        tmpfrm.MinimizeLocation = this.HRSFX02500.MinimizeLocation;
                        tmpfrm.MinimumSize = this.HRSFX02500.MinimumSize;
                        tmpfrm.MinimizeBox = this.HRSFX02500.MinimizeBox;
                        tmpfrm.DeattachedLocation = this.HRSFX02500.DeattachedLocation;
                        tmpfrm.AttachedLocation = this.HRSFX02500.AttachedLocation;
                        tmpfrm.VisibleState = this.HRSFX02500.VisibleState;
                        tmpfrm.Attached = this.HRSFX02500.Attached;
                        tmpfrm.AttachedState = this.HRSFX02500.AttachedState;
                        tmpfrm.TopMost = this.HRSFX02500.TopMost;
                        this.CorrectForm(this.HRSFX02500, tmpfrm);
                        if (tmpfrm.TopMost)
                        {
                            tmpfrm.ShowTopMost();
                        }
                        if (tmpfrm.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                        {
                            tmpfrm.MinimizeLocation = tmpfrm.Location;
                        }
                        tmpfrm.Actived = this.HRSFX02500.IsActived;
                    }

                }
                catch (Exception)
                {



                }
            }
            // The 026000 window is copied the same way.
            if (tmp.Form026000 != null)
            {
                try
                {
                    if (tmp.Form026000._isOpen)
                    {
                        HRSFX026000 tmpfrm = new HRSFX026000();
                        tmpfrm.Visible = false;
                        tmpfrm.Activated += tmp.Workspace_Activated;
                        tmp.HRSFX02600 = tmpfrm;
                        tmpfrm.FontSize(FontSize);
                        tmpfrm.Workspace = tmp;
                        // WorkSpaceIndex is set to -1 before the XML settings are loaded.
                        if (!isClone)
                        {
                            NewsListSetting _setting = this.HRSFX02600.GetXMLSetting();
                            _setting.WorkSpaceIndex = -1;
                            tmpfrm.LoadXMLSetting(_setting);
                        }
                        tmpfrm.DetachedInfo = new FormInfo();
                        tmpfrm.DetachedInfo._attached = this.HRSFX02600.DetachedInfo._attached;
                        tmpfrm.DetachedInfo._attachedLocation = this.HRSFX02600.DetachedInfo._attachedLocation;
                        tmpfrm.DetachedInfo._attachedState = this.HRSFX02600.DetachedInfo._attachedState;
                        tmpfrm.DetachedInfo._detachedLocation = this.HRSFX02600.DetachedInfo._detachedLocation;
                        tmpfrm.DetachedInfo._formType = this.HRSFX02600.DetachedInfo._formType;
                        tmpfrm.DetachedInfo._isOpen = this.HRSFX02600.DetachedInfo._isOpen;
                        tmpfrm.DetachedInfo._order = this.HRSFX02600.DetachedInfo._order;
                        tmpfrm.DetachedInfo._size = this.HRSFX02600.DetachedInfo._size;
                        tmpfrm.DetachedInfo._sizeDetach = this.HRSFX02600.DetachedInfo._sizeDetach;
                        tmpfrm.DetachedInfo._topmost = this.HRSFX02600.TopMost;
                        tmpfrm.DetachedInfo._visibleState = this.HRSFX02600.DetachedInfo._visibleState;
                        tmpfrm.DetachedInfo.DetachedState = HRSFX02600.DetachedInfo.DetachedState;
                        tmpfrm.AttachedInfo = new FormInfo();
                        tmpfrm.AttachedInfo._attached = this.HRSFX02600.AttachedInfo._attached;
                        tmpfrm.AttachedInfo._attachedLocation = this.HRSFX02600.AttachedInfo._attachedLocation;
                        tmpfrm.AttachedInfo._attachedState = this.HRSFX02600.AttachedInfo._attachedState;
                        tmpfrm.AttachedInfo._detachedLocation = this.HRSFX02600.AttachedInfo._detachedLocation;
                        tmpfrm.AttachedInfo._formType = this.HRSFX02600.AttachedInfo._formType;
                        tmpfrm.AttachedInfo._isOpen = this.HRSFX02600.AttachedInfo._isOpen;
                        tmpfrm.AttachedInfo._order = this.HRSFX02600.AttachedInfo._order;
                        tmpfrm.AttachedInfo._size = this.HRSFX02600.AttachedInfo._size;
                        tmpfrm.AttachedInfo._sizeDetach = this.HRSFX02600.AttachedInfo._sizeDetach;
                        tmpfrm.AttachedInfo._topmost = this.HRSFX02600.AttachedInfo._topmost;
                        tmpfrm.AttachedInfo._visibleState = this.HRSFX02600.AttachedInfo._visibleState;
                        tmpfrm.AttachedInfo.DetachedState = HRSFX02600.AttachedInfo.DetachedState;
                        tmpfrm.AttachedOldLocation = this.HRSFX02600.AttachedOldLocation;
                        tmpfrm.AttachedOldSize = this.HRSFX02600.AttachedOldSize;
                        tmpfrm.NormalLocation = this.HRSFX02600.NormalLocation;
                        tmpfrm.FormState = this.HRSFX02600.FormState;
                        tmpfrm.WindowState = this.HRSFX02600.WindowState;
                        tmpfrm.MaximumSize = this.HRSFX02600.MaximumSize;
                        tmpfrm.MaximizeBox = this.HRSFX02600.MaximizeBox;
                        tmpfrm.MinimizeLocation = this.HRSFX02600.MinimizeLocation;
                        tmpfrm.MinimumSize = this.HRSFX02600.MinimumSize;
                        tmpfrm.MinimizeBox = this.HRSFX02600.MinimizeBox;
                        tmpfrm.DeattachedLocation = this.HRSFX02600.DeattachedLocation;
                        tmpfrm.AttachedLocation = this.HRSFX02600.AttachedLocation;
                        tmpfrm.VisibleState = this.HRSFX02600.VisibleState;
                        tmpfrm.Attached = this.HRSFX02600.Attached;
                        tmpfrm.AttachedState = this.HRSFX02600.AttachedState;
                        tmpfrm.TopMost = this.HRSFX02600.TopMost;
                        this.CorrectForm(this.HRSFX02600, tmpfrm);
                        if (tmpfrm.TopMost)
                        {
                            tmpfrm.ShowTopMost();
                        }
                        if (tmpfrm.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                        {
                            tmpfrm.MinimizeLocation = tmpfrm.Location;
                        }
                        tmpfrm.Actived = this.HRSFX02600.IsActived;
                    }

                }
                catch (Exception)
                {



                }
            }
            // The 028000 window is copied the same way.
            if (tmp.Form028000 != null)
            {
                try
                {
                    if (tmp.Form028000._isOpen)
                    {
                        HRSFX028000 tmpfrm = new HRSFX028000();
                        tmpfrm.Visible = false;
                        tmpfrm.Activated += tmp.Workspace_Activated;
                        tmp.HRSFX02800 = tmpfrm;
                        tmpfrm.Workspace = tmp;
                        tmpfrm.FontSize(FontSize);
                        // WorkSpaceIndex is set to -1 before the XML settings are loaded.
                        if (!isClone)
                        {
                            OperationCalendarSetting _setting = this.HRSFX02800.GetXMLSetting();
                            _setting.WorkSpaceIndex = -1;
                            tmpfrm.LoadXMLSetting(_setting);
                        }
                        tmpfrm.DetachedInfo = new FormInfo();
                        tmpfrm.DetachedInfo._attached = this.HRSFX02800.DetachedInfo._attached;
                        tmpfrm.DetachedInfo._attachedLocation = this.HRSFX02800.DetachedInfo._attachedLocation;
                        tmpfrm.DetachedInfo._attachedState = this.HRSFX02800.DetachedInfo._attachedState;
                        tmpfrm.DetachedInfo._detachedLocation = this.HRSFX02800.DetachedInfo._detachedLocation;
                        tmpfrm.DetachedInfo._formType = this.HRSFX02800.DetachedInfo._formType;
                        tmpfrm.DetachedInfo._isOpen = this.HRSFX02800.DetachedInfo._isOpen;
                        tmpfrm.DetachedInfo._order = this.HRSFX02800.DetachedInfo._order;
                        tmpfrm.DetachedInfo._size = this.HRSFX02800.DetachedInfo._size;
                        tmpfrm.DetachedInfo._sizeDetach = this.HRSFX02800.DetachedInfo._sizeDetach;
                        tmpfrm.DetachedInfo._topmost = this.HRSFX02800.TopMost;
                        tmpfrm.DetachedInfo._visibleState = this.HRSFX02800.DetachedInfo._visibleState;
                        tmpfrm.DetachedInfo.DetachedState = HRSFX02800.DetachedInfo.DetachedState;
                        tmpfrm.AttachedInfo = new FormInfo();
                        tmpfrm.AttachedInfo._attached = this.HRSFX02800.AttachedInfo._attached;
                        tmpfrm.AttachedInfo._attachedLocation = this.HRSFX02800.AttachedInfo._attachedLocation;
                        tmpfrm.AttachedInfo._attachedState = this.HRSFX02800.AttachedInfo._attachedState;
                        tmpfrm.AttachedInfo._detachedLocation = this.HRSFX02800.AttachedInfo._detachedLocation;
                        tmpfrm.AttachedInfo._formType = this.HRSFX02800.AttachedInfo._formType;
                        tmpfrm.AttachedInfo._isOpen = this.HRSFX02800.AttachedInfo._isOpen;
                        tmpfrm.AttachedInfo._order = this.HRSFX02800.AttachedInfo._order;
                        tmpfrm.AttachedInfo._size = this.HRSFX02800.AttachedInfo._size;
                        tmpfrm.AttachedInfo._sizeDetach = this.HRSFX02800.AttachedInfo._sizeDetach;
                        tmpfrm.AttachedInfo._topmost = this.HRSFX02800.AttachedInfo._topmost;
                        tmpfrm.AttachedInfo._visibleState = this.HRSFX02800.AttachedInfo._visibleState;
                        tmpfrm.AttachedInfo.DetachedState = HRSFX02800.AttachedInfo.DetachedState;
                        tmpfrm.AttachedOldLocation = this.HRSFX02800.AttachedOldLocation;
                        tmpfrm.AttachedOldSize = this.HRSFX02800.AttachedOldSize;
                        tmpfrm.NormalLocation = this.HRSFX02800.NormalLocation;
                        tmpfrm.FormState = this.HRSFX02800.FormState;
                        tmpfrm.WindowState = this.HRSFX02800.WindowState;
                        tmpfrm.MaximumSize = this.HRSFX02800.MaximumSize;
                        tmpfrm.MaximizeBox = this.HRSFX02800.MaximizeBox;
                        tmpfrm.MinimizeLocation = this.HRSFX02800.MinimizeLocation;
                        tmpfrm.MinimumSize = this.HRSFX02800.MinimumSize;
                        tmpfrm.MinimizeBox = this.HRSFX02800.MinimizeBox;
                        tmpfrm.DeattachedLocation = this.HRSFX02800.DeattachedLocation;
                        tmpfrm.AttachedLocation = this.HRSFX02800.AttachedLocation;
                        tmpfrm.VisibleState = this.HRSFX02800.VisibleState;
                        tmpfrm.Attached = this.HRSFX02800.Attached;
                        tmpfrm.AttachedState = this.HRSFX02800.AttachedState;
                        tmpfrm.TopMost = this.HRSFX02800.TopMost;
                        this.CorrectForm(this.HRSFX02800, tmpfrm);
                        if (tmpfrm.TopMost)
                        {
                            tmpfrm.ShowTopMost();
                        }
                        if (tmpfrm.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                        {
                            tmpfrm.MinimizeLocation = tmpfrm.Location;
                        }
                        tmpfrm.Actived = this.HRSFX02800.IsActived;
                    }

                }
                catch (Exception)
                {



                }
            }
            // The 029000 window is copied the same way.
            if (tmp.Form029000 != null)
            {
                try
                {
                    if (tmp.Form029000._isOpen)
                    {
                        HRSFX029000 tmpfrm = new HRSFX029000();
                        tmpfrm.Visible = false;
                        tmpfrm.Activated += tmp.Workspace_Activated;
                        tmp.HRSFX02900 = tmpfrm;
                        tmpfrm.FontSize(FontSize);
                        tmpfrm.Workspace = tmp;
                        // WorkSpaceIndex is set to -1 before the XML settings are loaded.
                        if (!isClone)
                        {
                            TradeConditionSetting _setting = this.HRSFX02900.GetXMLSetting();
                            _setting.WorkSpaceIndex = -1;
                            tmpfrm.LoadXMLSetting(_setting);
                        }
                        tmpfrm.DetachedInfo = new FormInfo();
                        tmpfrm.DetachedInfo._attached = this.HRSFX02900.DetachedInfo._attached;
                        tmpfrm.DetachedInfo._attachedLocation = this.HRSFX02900.DetachedInfo._attachedLocation;
                        tmpfrm.DetachedInfo._attachedState = this.HRSFX02900.DetachedInfo._attachedState;
                        tmpfrm.DetachedInfo._detachedLocation = this.HRSFX02900.DetachedInfo._detachedLocation;
                        tmpfrm.DetachedInfo._formType = this.HRSFX02900.DetachedInfo._formType;
                        tmpfrm.DetachedInfo._isOpen = this.HRSFX02900.DetachedInfo._isOpen;
                        tmpfrm.DetachedInfo._order = this.HRSFX02900.DetachedInfo._order;
                        tmpfrm.DetachedInfo._size = this.HRSFX02900.DetachedInfo._size;
                        tmpfrm.DetachedInfo._sizeDetach = this.HRSFX02900.DetachedInfo._sizeDetach;
                        tmpfrm.DetachedInfo._topmost = this.HRSFX02900.TopMost;
                        tmpfrm.DetachedInfo._visibleState = this.HRSFX02900.DetachedInfo._visibleState;
                        tmpfrm.DetachedInfo.DetachedState = HRSFX02900.DetachedInfo.DetachedState;
                        tmpfrm.AttachedInfo = new FormInfo();
                        tmpfrm.AttachedInfo._attached = this.HRSFX02900.AttachedInfo._attached;
                        tmpfrm.AttachedInfo._attachedLocation = this.HRSFX02900.AttachedInfo._attachedLocation;
                        tmpfrm.AttachedInfo._attachedState = this.HRSFX02900.AttachedInfo._attachedState;
                        tmpfrm.AttachedInfo._detachedLocation = this.HRSFX02900.AttachedInfo._detachedLocation;
                        tmpfrm.AttachedInfo._formType = this.HRSFX02900.AttachedInfo._formType;
                        tmpfrm.AttachedInfo._isOpen = this.HRSFX02900.AttachedInfo._isOpen;
                        tmpfrm.AttachedInfo._order = this.HRSFX02900.AttachedInfo._order;
                        tmpfrm.AttachedInfo._size = this.HRSFX02900.AttachedInfo._size;
                        tmpfrm.AttachedInfo._sizeDetach = this.HRSFX02900.AttachedInfo._sizeDetach;
                        tmpfrm.AttachedInfo._topmost = this.HRSFX02900.AttachedInfo._topmost;
                        tmpfrm.AttachedInfo._visibleState = this.HRSFX02900.AttachedInfo._visibleState;
                        tmpfrm.AttachedInfo.DetachedState = HRSFX02900.AttachedInfo.DetachedState;
                        tmpfrm.AttachedOldLocation = this.HRSFX02900.AttachedOldLocation;
                        tmpfrm.AttachedOldSize = this.HRSFX02900.AttachedOldSize;
                        tmpfrm.NormalLocation = this.HRSFX02900.NormalLocation;
                        tmpfrm.FormState = this.HRSFX02900.FormState;
                        tmpfrm.WindowState = this.HRSFX02900.WindowState;
                        tmpfrm.MaximumSize = this.HRSFX02900.MaximumSize;
                        tmpfrm.MaximizeBox = this.HRSFX02900.MaximizeBox;
                        tmpfrm.MinimizeLocation = this.HRSFX02900.MinimizeLocation;
                        tmpfrm.MinimumSize = this.HRSFX02900.MinimumSize;
                        tmpfrm.MinimizeBox = this.HRSFX02900.MinimizeBox;
                        tmpfrm.DeattachedLocation = this.HRSFX02900.DeattachedLocation;
                        tmpfrm.AttachedLocation = this.HRSFX02900.AttachedLocation;
                        tmpfrm.VisibleState = this.HRSFX02900.VisibleState;
                        tmpfrm.Attached = this.HRSFX02900.Attached;
                        tmpfrm.AttachedState = this.HRSFX02900.AttachedState;
                        tmpfrm.TopMost = this.HRSFX02900.TopMost;
                        this.CorrectForm(this.HRSFX02900, tmpfrm);
                        if (tmpfrm.TopMost)
                        {
                            tmpfrm.ShowTopMost();
                        }
                        if (tmpfrm.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                        {
                            tmpfrm.MinimizeLocation = tmpfrm.Location;
                        }
                        tmpfrm.Actived = this.HRSFX02900.IsActived;
                    }

                }
                catch (Exception)
                {



                }
            }
            // The economic indicator window is copied last, the same way.
            if (tmp.FormInforEconomicIndicator != null)
            {
                try
                {
                    if (tmp.FormInforEconomicIndicator._isOpen)
                    {
                        EconomicIndicator tmpfrm = new EconomicIndicator();
                        tmpfrm.Visible = false;
                        tmpfrm.Activated += tmp.Workspace_Activated;
                        tmp.EconomicIndicator = tmpfrm;
                        tmpfrm.FontSize(FontSize);
                        tmpfrm.Workspace = tmp;
                        // WorkSpaceIndex is set to -1 before its XML settings are loaded.
                        if (!isClone)
                        {
                            EconomicIndicatorSetting _setting = this.EconomicIndicator.GetXMLSetting();
                            _setting.WorkSpaceIndex = -1;
                            tmpfrm.LoadXMLSetting(_setting);
                        }
                        tmpfrm.DetachedInfo = new FormInfo();
                        tmpfrm.DetachedInfo._attached = this.EconomicIndicator.DetachedInfo._attached;
                        tmpfrm.DetachedInfo._attachedLocation = this.EconomicIndicator.DetachedInfo._attachedLocation;
                        tmpfrm.DetachedInfo._attachedState = this.EconomicIndicator.DetachedInfo._attachedState;
                        tmpfrm.DetachedInfo._detachedLocation = this.EconomicIndicator.DetachedInfo._detachedLocation;
                        tmpfrm.DetachedInfo._formType = this.EconomicIndicator.DetachedInfo._formType;
                        tmpfrm.DetachedInfo._isOpen = this.EconomicIndicator.DetachedInfo._isOpen;
                        tmpfrm.DetachedInfo._order = this.EconomicIndicator.DetachedInfo._order;
                        tmpfrm.DetachedInfo._size = this.EconomicIndicator.DetachedInfo._size;
                        tmpfrm.DetachedInfo._sizeDetach = this.EconomicIndicator.DetachedInfo._sizeDetach;
                        tmpfrm.DetachedInfo._topmost = this.EconomicIndicator.TopMost;
                        tmpfrm.DetachedInfo._visibleState = this.EconomicIndicator.DetachedInfo._visibleState;
                        tmpfrm.DetachedInfo.DetachedState = EconomicIndicator.DetachedInfo.DetachedState;
                        tmpfrm.AttachedInfo = new FormInfo();
                        tmpfrm.AttachedInfo._attached = this.EconomicIndicator.AttachedInfo._attached;
                        tmpfrm.AttachedInfo._attachedLocation = this.EconomicIndicator.AttachedInfo._attachedLocation;
                        tmpfrm.AttachedInfo._attachedState = this.EconomicIndicator.AttachedInfo._attachedState;
                        tmpfrm.AttachedInfo._detachedLocation = this.EconomicIndicator.AttachedInfo._detachedLocation;
                        tmpfrm.AttachedInfo._formType = this.EconomicIndicator.AttachedInfo._formType;
                        tmpfrm.AttachedInfo._isOpen = this.EconomicIndicator.AttachedInfo._isOpen;
                        tmpfrm.AttachedInfo._order = this.EconomicIndicator.AttachedInfo._order;
                        tmpfrm.AttachedInfo._size = this.EconomicIndicator.AttachedInfo._size;
                        tmpfrm.AttachedInfo._sizeDetach = this.EconomicIndicator.AttachedInfo._sizeDetach;
                        tmpfrm.AttachedInfo._topmost = this.EconomicIndicator.AttachedInfo._topmost;
                        tmpfrm.AttachedInfo._visibleState = this.EconomicIndicator.AttachedInfo._visibleState;
                        tmpfrm.AttachedInfo.DetachedState = EconomicIndicator.AttachedInfo.DetachedState;
                        tmpfrm.AttachedOldLocation = this.EconomicIndicator.AttachedOldLocation;
                        tmpfrm.AttachedOldSize = this.EconomicIndicator.AttachedOldSize;
                        tmpfrm.NormalLocation = this.EconomicIndicator.NormalLocation;
                        tmpfrm.FormState = this.EconomicIndicator.FormState;
                        tmpfrm.WindowState = this.EconomicIndicator.WindowState;
                        tmpfrm.MaximumSize = this.EconomicIndicator.MaximumSize;
                        tmpfrm.MaximizeBox = this.EconomicIndicator.MaximizeBox;
                        tmpfrm.MinimizeLocation = this.EconomicIndicator.MinimizeLocation;
                        tmpfrm.MinimumSize = this.EconomicIndicator.MinimumSize;
                        tmpfrm.MinimizeBox = this.EconomicIndicator.MinimizeBox;
                        tmpfrm.DeattachedLocation = this.EconomicIndicator.DeattachedLocation;
                        tmpfrm.AttachedLocation = this.EconomicIndicator.AttachedLocation;
                        tmpfrm.VisibleState = this.EconomicIndicator.VisibleState;
                        tmpfrm.Attached = this.EconomicIndicator.Attached;
                        tmpfrm.AttachedState = this.EconomicIndicator.AttachedState;
                        tmpfrm.TopMost = this.EconomicIndicator.TopMost;
                        this.CorrectForm(this.EconomicIndicator, tmpfrm);
                        if (tmpfrm.TopMost)
                        {
                            tmpfrm.ShowTopMost();
                        }
                        if (tmpfrm.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE)
                        {
                            tmpfrm.MinimizeLocation = tmpfrm.Location;
                        }
                        tmpfrm.Actived = this.EconomicIndicator.IsActived;
                    }

                }
                catch (Exception)
                {



                }
            }
            // The copy is returned without being added to Workspaces.
            return tmp;

        }
        #region Button form32000
        /// <summary>
        /// Handles clicks on window menu items by bringing the matching window of Current to the
        /// front; Current need not be the workspace that made the item. The root item does nothing.
        /// A name containing "_00" is looked up among the charts and any other name among the
        /// history windows. Both the main item and the window-management item match, and no match
        /// does nothing.
        /// </summary>
        private void itemChart_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tmp = (ToolStripMenuItem)sender;
            if (tmp.Name == "FrmWorkspace_Root")
            {
                return;
            }
            // The check is on the item's name only, so the naming used when items are made decides
            // which list is searched.
            if (tmp.Name.IndexOf("_00") > -1)
            {
                for (int i = 0; i < Current.HRSFX032000Collection.Count; i++)
                {
                    // ToolStripMenuItem does not override Equals, so this compares references and
                    // only the exact item object matches.
                    if (Current.HRSFX032000Collection[i].MenuItem.Equals(tmp))
                    {
                        Current.HRSFX032000Collection[i].BringToFront();
                        return;
                    }
                    else if (Current.HRSFX032000Collection[i].MenuItemWindowManagement.Equals(tmp))
                    {
                        Current.HRSFX032000Collection[i].BringToFront();
                        return;
                    }
                }
            }
            else
            {
                // The history search needs Current.HistorySearching to be set, or it throws
                // NullReferenceException.
                for (int i = 0; i < Current.HistorySearching.Count; i++)
                {
                    if (Current.HistorySearching[i].MenuItem.Equals(tmp))
                    {
                        Current.HistorySearching[i].BringToFront();
                        return;
                    }
                    else if (Current.HistorySearching[i].MenuItemWindowManagement.Equals(tmp))
                    {
                        Current.HistorySearching[i].BringToFront();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gives frm the id of the first free chart slot and adds it to the list. The prefix loses
        /// its last character for slots 1 to 9 and its last two for slots 10 and up, and then the
        /// slot number is appended. So slot 3 replaces one character with "3", and slot 12 replaces
        /// two with "12". When all 20 slots are taken the slot is 0, and the id ends in "0".
        /// </summary>
        public void AddFormToHRSFX32000Collection(HRSFX032000 frm)
        {
            int i = GetIndexForForm32000();
            if (i > 9)
            {
                frm.FormId = HRSFX032000.HRSFX032000_PRE.Remove(HRSFX032000.HRSFX032000_PRE.Length - 2) + i.ToString();
            }
            else
            {
                frm.FormId = HRSFX032000.HRSFX032000_PRE.Remove(HRSFX032000.HRSFX032000_PRE.Length - 1) + i.ToString();
            }

            this.HRSFX032000Collection.Add(frm);
        }
        /// <summary>
        /// Returns the lowest slot from 1 to 20 whose id no chart uses, or 0 when all are used. It
        /// checks each slot against every chart, so the cost grows with 20 times the number of
        /// charts.
        /// </summary>
        public int GetIndexForForm32000()
        {
            int i = 0;
            for (int j = 1; j <= MAXCHART; j++)
            {
                // Candidate ids drop the last two prefix characters and append the slot as two
                // digits, "01" to "20".
                string tmp = HRSFX032000.HRSFX032000_PRE.Remove(HRSFX032000.HRSFX032000_PRE.Length - 2) + j.ToString("00");
                bool tmp1 = false;
                for (int k = 0; k < HRSFX032000Collection.Count; k++)
                {
                    if (HRSFX032000Collection[k].FormId.Equals(tmp))
                    {
                        tmp1 = true;
                        break;
                    }
                }
                if (!tmp1)
                {
                    i = j;
                    break;
                }
            }
            return i;
        }
        /// <summary>
        /// Gives frm the first free history id, made by replacing the last character of the prefix
        /// with the slot number, and adds frm to the list. HistorySearching must already be set, or
        /// this throws NullReferenceException. When all six slots are used, the slot is 0.
        /// </summary>
        public void AddFormToHistorySearching(MDIForm frm)
        {
            int i = GetIndexForFormHistorySearching();
            frm.FormId = HRSFX050001.HRSFX050001_PRE.Remove(HRSFX050001.HRSFX050001_PRE.Length - 1) + i.ToString();
            this.HistorySearching.Add(frm);
        }
        /// <summary>
        /// Returns the lowest slot from 1 to 6 that no history window uses as its FormId, or 0 when
        /// all six are used.
        /// </summary>
        public int GetIndexForFormHistorySearching()
        {
            int i = 0;
            for (int j = 1; j <= MAXHISTORYSEARCHING; j++)
            {
                // Candidate ids replace the last prefix character with the slot number, the same
                // way AddFormToHistorySearching builds them.
                string tmp = HRSFX050001.HRSFX050001_PRE.Remove(HRSFX050001.HRSFX050001_PRE.Length - 1) + j.ToString();
                bool tmp1 = false;
                for (int k = 0; k < HistorySearching.Count; k++)
                {
                    if (HistorySearching[k].FormId.Equals(tmp))
                    {
                        tmp1 = true;
                        break;
                    }
                }
                if (!tmp1)
                {
                    i = j;
                    break;
                }
            }
            return i;
        }

        #endregion
        #endregion
    }
}
