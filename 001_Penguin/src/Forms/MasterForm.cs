using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;

namespace Penguin.Forms
{
    /// <summary>
    /// Base of every window of the program. The interface language and the theme are read once,
    /// when the form is built. The form also carries the workspace it belongs to and the open,
    /// visible and attached state that the main window and the workspace read and write. The
    /// language, tooltip, font-size and setting hooks do nothing here; derived forms override the
    /// ones they need.
    /// </summary>
    public class MasterForm : Form
    {
        /// <summary>
        /// Values of _state, the main window's process state. The main window enters state 2 when
        /// it logs out or exits; its guards test either name.
        /// </summary>
        public enum ProcessSatus
        {
            FN_LogOut = 2,
            FN_Exit = 2
        }

        /// <summary>
        /// Values of FormState as some callers name them (FormState == 2 is a closed form).
        /// </summary>
        public enum FormStatus : byte
        {
            Closed = 2
        }

        /// <summary>
        /// FormState of a closed form, as the main window and the order windows name it.
        /// </summary>
        public static class FormStates
        {
            public const int CLOSED = Penguin.Forms.FormState.Close;
            public const int Closed = Penguin.Forms.FormState.Close;
        }

        /// <summary>
        /// Value set on FormState when a saved window is restored into a workspace.
        /// </summary>
        public enum FormState_Name
        {
            IDLE = Penguin.Forms.FormState.Open
        }

        /// <summary>
        /// State of a detached window, in the order of FormWindowState.
        /// </summary>
        public enum WindowsState
        {
            NORMAL = 0,
            MINIMIZE = 1,
            MAXIMIZE = 2
        }

        /// <summary>
        /// Culture names of the interface languages, read as MasterForm.Languages.Japan. It is a
        /// field rather than a nested type so that derived forms still reach the resource classes
        /// of Penguin.Languages by their short name.
        /// </summary>
        public static readonly LanguageNames Languages = new LanguageNames();

        public sealed class LanguageNames
        {
            public string Japan
            {
                get { return "ja-JP"; }
            }
        }

        #region Protected

        protected CultureInfo _culInfo;
        protected int _theme;
        protected bool _isAttached;
        protected int _attachedState; // 0 is Normal, 1 is Minimum, 2 is Maximum
        protected bool _active;
        protected bool _preventActivation;
        protected Point _locationMin;
        protected Point _Deattachedlocation;
        protected int _state;
        #endregion

        private Workspace _workspace;
        private int _formState;
        private int _visibleState;
        private Point _attachedLocation;
        private Point _normalLocation;
        private Size _detachedSizeForShowDialog;
        private Point _locationForShowDialog;
        private ToolStripMenuItem _menuItem;
        private ToolStripMenuItem _menuItemWindowManagement;

        public MasterForm()
            : base()
        {
            // An empty language setting falls back to Japanese.
            string lang = AppConfig.Instance.AppLanguage;
            if (string.IsNullOrEmpty(lang))
            {
                lang = Languages.Japan;
            }
            _culInfo = CultureInfo.CreateSpecificCulture(lang);
            _theme = AppConfig.Instance.Theme;
        }

        #region Properties
        public CultureInfo Culture
        {
            get { return _culInfo; }
        }

        protected CultureInfo cultureInfo
        {
            get { return _culInfo; }
        }

        public int Theme
        {
            get { return _theme; }
        }

        public Workspace Workspace
        {
            get { return _workspace; }
            set { _workspace = value; }
        }

        /// <summary>
        /// 1 while the window is open (Penguin.Forms.FormState.Open), 2 once it has closed.
        /// </summary>
        public int FormState
        {
            get { return _formState; }
            set { _formState = value; }
        }

        /// <summary>
        /// 1 while the window is shown in its workspace, 0 while it is hidden.
        /// </summary>
        public int VisibleState
        {
            get { return _visibleState; }
            set { _visibleState = value; }
        }

        public bool IsAttached
        {
            get { return _isAttached; }
        }

        public bool IsActived
        {
            get { return _active; }
        }

        /// <summary>
        /// While set, activation does not change the highlighted title bar.
        /// </summary>
        public bool PreventActivation
        {
            get { return _preventActivation; }
            set { _preventActivation = value; }
        }

        public virtual bool Actived
        {
            get { return _active; }
            set { _active = value; }
        }

        public Point MinimizeLocation
        {
            get { return _locationMin; }
            set { _locationMin = value; }
        }

        public Point DeattachedLocation
        {
            get { return _Deattachedlocation; }
            set { _Deattachedlocation = value; }
        }

        public Point AttachedLocation
        {
            get { return _attachedLocation; }
            set { _attachedLocation = value; }
        }

        public Point NormalLocation
        {
            get { return _normalLocation; }
            set { _normalLocation = value; }
        }

        /// <summary>
        /// Size and location the window takes when it is shown on its own, outside the main window.
        /// </summary>
        public Size DetachedSizeForShowDialog
        {
            get { return _detachedSizeForShowDialog; }
            set { _detachedSizeForShowDialog = value; }
        }

        public Point LocationForShowDialog
        {
            get { return _locationForShowDialog; }
            set { _locationForShowDialog = value; }
        }

        /// <summary>
        /// The window's entries in the main window's window menu and window-management menu.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return _menuItem; }
            set { _menuItem = value; }
        }

        public ToolStripMenuItem MenuItemWindowManagement
        {
            get { return _menuItemWindowManagement; }
            set { _menuItemWindowManagement = value; }
        }
        #endregion

        #region Virtual
        /// <summary>
        /// Sets the texts of the controls in the current language.
        /// </summary>
        protected virtual void setupControlsEN()
        {
        }

        public virtual void Tooltip(bool enable)
        {
        }

        public virtual void FontSize(int size)
        {
        }

        public virtual void LoadSetting()
        {
        }

        public virtual void SaveSetting()
        {
        }

        public virtual void OnTickData()
        {
        }
        #endregion

        #region Public
        public void ShowWd(bool show)
        {
            if (show)
            {
                Show();
            }
            else
            {
                Hide();
            }
        }

        /// <summary>
        /// Repaints the invalidated parts of the window at once.
        /// </summary>
        public void UpdateWindow()
        {
            Update();
        }

        /// <summary>
        /// Every call must be paired with ResumeDrawing; callers refresh the form afterwards.
        /// </summary>
        public void SuspendDrawing()
        {
            ControlBase.SuspendDrawing(this);
        }

        public void ResumeDrawing()
        {
            ControlBase.ResumeDrawing(this);
        }

        /// <summary>
        /// The window's part of the log line the main window writes when it loads the window's
        /// saved setting: the window's name.
        /// </summary>
        public string GetLogPath()
        {
            return Name;
        }
        #endregion

        #region Events
        protected override void OnActivated(EventArgs e)
        {
            _active = true;
            base.OnActivated(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            _active = false;
            base.OnDeactivate(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            _formState = Penguin.Forms.FormState.Close;
            base.OnClosed(e);
        }
        #endregion
    }
}
