using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Title bar of the windows that live in the main window (MDIForm). It shows the title and the
    /// buttons menu, display style, standard/simple display, screenshot copy and save, top-most,
    /// attach/detach, minimize, maximize/restore and close. An attached window is a borderless MDI
    /// child of the main window, and its minimize and maximize act inside the main window (a
    /// minimized window takes a slot at the bottom, see MinimizeInfo). A detached window is a
    /// top-level window with its own border and its own window state.
    /// </summary>
    public class MDIControlPanel : ControlBase
    {
        public delegate void AfterSeparateHandler();

        /// <summary>
        /// Raised after any window has been attached to or detached from the main window.
        /// </summary>
        public static event AfterSeparateHandler AfterSeparate;

        // Size of a minimized attached window, the slot size of MinimizeInfo.
        private const int MINWIDTH = 150;
        private const int MINHEIGH = 25;

        private Label lblTitle;
        private FlowLayoutPanel pnlButtons;
        private Button btnMenu;
        private Button btnDisplayStyle;
        private Button btnDisplayStandard;
        private Button btnCopySS;
        private Button btnSaveSS;
        private Button btnTopMost;
        private Button btnAttach;
        private Button btnMinimize;
        private Button btnMaximize;
        private Button btnClose;

        private ContextMenuStrip _menuStrip;
        private bool _attached;
        private bool _actived;
        private bool _isTopMost;
        private bool _menuButtonVisible;
        private bool _displayStyleButtonVisible;
        private bool _displayStandardButtonVisible;
        private bool _saveSSButtonVisible = true;
        private bool _copySSButtonVisible = true;
        private int _preWindowState = -1;
        private int _attachedWindowState = (int)TabMDI.TAB_STATE.NORMAL;
        private Size _frmSize;
        private Point _dragStart;
        private bool _dragging;

        public MDIControlPanel()
            : base()
        {
            this.Height = 20;

            this.btnMenu = CreateButton("≡");
            this.btnDisplayStyle = CreateButton("+");
            this.btnDisplayStandard = CreateButton(string.Empty);
            this.btnDisplayStandard.AutoSize = true;
            this.btnCopySS = CreateButton("C");
            this.btnSaveSS = CreateButton("S");
            this.btnTopMost = CreateButton("T");
            this.btnAttach = CreateButton("A");
            this.btnMinimize = CreateButton("_");
            this.btnMaximize = CreateButton("□");
            this.btnClose = CreateButton("×");

            this.pnlButtons = new FlowLayoutPanel();
            this.pnlButtons.Dock = DockStyle.Right;
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlButtons.WrapContents = false;
            this.pnlButtons.Margin = new Padding(0);
            this.pnlButtons.Padding = new Padding(0);
            this.pnlButtons.BackColor = Color.Transparent;
            this.pnlButtons.Controls.AddRange(new Control[] {
                this.btnDisplayStandard, this.btnDisplayStyle, this.btnMenu, this.btnCopySS, this.btnSaveSS,
                this.btnTopMost, this.btnAttach, this.btnMinimize, this.btnMaximize, this.btnClose });

            this.lblTitle = new Label();
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.BackColor = Color.Transparent;

            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlButtons);

            this.btnMenu.Click += new EventHandler(btnMenu_Click);
            this.btnCopySS.Click += new EventHandler(btnCopySS_Click);
            this.btnSaveSS.Click += new EventHandler(btnSaveSS_Click);
            this.btnTopMost.Click += new EventHandler(btnTopMost_Click);
            // The panel's own handler is added first, so a form's handler added later sees the
            // new attached state.
            this.btnAttach.Click += new EventHandler(btnAttach_Click);
            this.btnMinimize.Click += new EventHandler(btnMinimize_Click);
            this.btnMaximize.Click += new EventHandler(btnMaximize_Click);
            this.btnClose.Click += new EventHandler(btnClose_Click);
            this.lblTitle.MouseDown += new MouseEventHandler(title_MouseDown);
            this.lblTitle.MouseMove += new MouseEventHandler(title_MouseMove);
            this.lblTitle.MouseUp += new MouseEventHandler(title_MouseUp);
            this.lblTitle.DoubleClick += new EventHandler(title_DoubleClick);

            UpdateButtons();
            ApplyTheme(0);
        }

        private Button CreateButton(string text)
        {
            Button button = new Button();
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Size = new Size(18, 18);
            button.Margin = new Padding(1);
            button.Padding = new Padding(0);
            button.Text = text;
            button.TabStop = false;
            button.UseVisualStyleBackColor = false;
            button.BackColor = Color.Transparent;
            return button;
        }

        #region Properties
        public override string Text
        {
            get { return this.lblTitle.Text; }
            set
            {
                base.Text = value;
                this.lblTitle.Text = value;
            }
        }

        public bool Attached
        {
            get { return _attached; }
            set
            {
                _attached = value;
                UpdateButtons();
                ApplyFormStyle();
            }
        }

        public bool Actived
        {
            get { return _actived; }
            set
            {
                _actived = value;
                ApplyColors();
            }
        }

        public bool IsTopMost
        {
            get { return _isTopMost; }
            set
            {
                _isTopMost = value;
                UpdateButtons();
                ApplyFormStyle();
            }
        }

        public bool CurrenTopMostState
        {
            get { return _isTopMost; }
        }

        /// <summary>
        /// The top-most choice a window keeps in its saved form template (rate list and panel).
        /// </summary>
        public bool OtherTopMostSetting { get; set; }

        public int CurrenPreWindowState
        {
            get { return _preWindowState; }
        }

        /// <summary>
        /// State of the window inside its workspace, as AttachedWindowState last set it.
        /// </summary>
        public MDIAttachState AttachState
        {
            get { return (MDIAttachState)_attachedWindowState; }
        }

        public ContextMenuStrip MenuStrip
        {
            get { return _menuStrip; }
            set { _menuStrip = value; }
        }

        public bool MenuButtonVisibile
        {
            get { return _menuButtonVisible; }
            set { _menuButtonVisible = value; UpdateButtons(); }
        }

        public bool IsMenuDisplayStyleButtonVisibile
        {
            get { return _displayStyleButtonVisible; }
            set { _displayStyleButtonVisible = value; UpdateButtons(); }
        }

        public bool IsDisplayStandardButton
        {
            get { return _displayStandardButtonVisible; }
            set { _displayStandardButtonVisible = value; UpdateButtons(); }
        }

        public bool IsSaveSSButtonVisibile
        {
            get { return _saveSSButtonVisible; }
            set { _saveSSButtonVisible = value; UpdateButtons(); }
        }

        public bool IsCopySSButtonVisibile
        {
            get { return _copySSButtonVisible; }
            set { _copySSButtonVisible = value; UpdateButtons(); }
        }

        /// <summary>
        /// The buttons whose clicks the forms handle themselves.
        /// </summary>
        public Button MenuDisplayStyleButton
        {
            get { return this.btnDisplayStyle; }
        }

        public Button DisplayStandardButton
        {
            get { return this.btnDisplayStandard; }
        }

        public Button AttachButton
        {
            get { return this.btnAttach; }
        }

        public Size FrmSize
        {
            get { return _frmSize; }
            set { _frmSize = value; }
        }
        #endregion

        #region Public
        public override void ApplyTheme(int theme)
        {
            ApplyColors();
        }

        /// <summary>
        /// Sets the active flag without repainting; the next Actived assignment repaints.
        /// </summary>
        public void SetActivedValue(bool value)
        {
            _actived = value;
        }

        public void UpdateTopMost(bool isTopMost)
        {
            IsTopMost = isTopMost;
        }

        public void UpdatePreState(int preState)
        {
            _preWindowState = preState;
        }

        /// <summary>
        /// Lays an attached window out for a state of TabMDI.TAB_STATE. Leaving the normal state
        /// keeps the normal bounds in RestoreSize and RestoreLocation, and the normal state puts
        /// them back.
        /// </summary>
        public void AttachedWindowState(int state)
        {
            int oldState = _attachedWindowState;
            _attachedWindowState = state;
            UpdateButtons();
            MDIForm form = FindForm() as MDIForm;
            if (form == null || !_attached || oldState == state)
            {
                return;
            }
            if (oldState == (int)TabMDI.TAB_STATE.NORMAL)
            {
                form.RestoreSize = form.Size;
                form.RestoreLocation = form.Location;
            }
            else if (oldState == (int)TabMDI.TAB_STATE.MINIMIZE)
            {
                // A window that leaves its slot no longer holds it.
                form.ParentRect = Rectangle.Empty;
            }
            Rectangle client = GetClientRectangle();
            switch (state)
            {
                case (int)TabMDI.TAB_STATE.MINIMIZE:
                    PlaceMinimized(form, new MinimizeInfo(client.Height, client.Width), client);
                    break;
                case (int)TabMDI.TAB_STATE.MAXIMIZE:
                    form.Location = client.Location;
                    form.Size = client.Size;
                    break;
                default:
                    if (!form.RestoreSize.IsEmpty)
                    {
                        form.Size = form.RestoreSize;
                        form.Location = form.RestoreLocation;
                    }
                    break;
            }
            form.BringToFront();
        }

        /// <summary>
        /// Places a window restored as minimized in the first free slot of the given workspace.
        /// </summary>
        public void DoMinimizeInfo(int workspaceIndex, MDIForm form)
        {
            _attachedWindowState = (int)TabMDI.TAB_STATE.MINIMIZE;
            UpdateButtons();
            Rectangle client = GetClientRectangle();
            PlaceMinimized(form, new MinimizeInfo(workspaceIndex, client.Height, client.Width), client);
        }

        public void PerformRestore()
        {
            SetWindowState((int)TabMDI.TAB_STATE.NORMAL, FormWindowState.Normal);
        }

        public void PerformMinimize()
        {
            SetWindowState((int)TabMDI.TAB_STATE.MINIMIZE, FormWindowState.Minimized);
        }

        public void PerformMaximize()
        {
            SetWindowState((int)TabMDI.TAB_STATE.MAXIMIZE, FormWindowState.Maximized);
        }

        public void PerformClose()
        {
            Form form = FindForm();
            if (form != null)
            {
                form.Close();
            }
        }

        /// <summary>
        /// Raises the attach button's Click, so the forms' own handlers run as for a user click.
        /// </summary>
        public void PerformAttachDetach()
        {
            InvokeOnClick(this.btnAttach, EventArgs.Empty);
        }
        #endregion

        #region Private
        private void UpdateButtons()
        {
            this.btnMenu.Visible = _menuButtonVisible;
            this.btnDisplayStyle.Visible = _displayStyleButtonVisible;
            this.btnDisplayStandard.Visible = _displayStandardButtonVisible;
            this.btnCopySS.Visible = _copySSButtonVisible;
            this.btnSaveSS.Visible = _saveSSButtonVisible;
            // Top-most only applies to a detached window.
            this.btnTopMost.Visible = !_attached;
            this.btnTopMost.FlatAppearance.BorderSize = _isTopMost ? 1 : 0;
            this.btnAttach.Text = _attached ? "A" : "D";
            this.btnMaximize.Text = IsMaximized() ? "❐" : "□";
        }

        private bool IsMaximized()
        {
            if (_attached)
            {
                return _attachedWindowState == (int)TabMDI.TAB_STATE.MAXIMIZE;
            }
            Form form = FindForm();
            return form != null && form.WindowState == FormWindowState.Maximized;
        }

        private void ApplyColors()
        {
            this.BackColor = _actived ? ThemeStore.GetInstance().ActiveFrameColor : ThemeStore.GetInstance().InactiveFrameColor;
            this.ForeColor = ThemeStore.GetInstance().FrameTitleTextColor;
            this.lblTitle.ForeColor = this.ForeColor;
            foreach (Control button in this.pnlButtons.Controls)
            {
                button.ForeColor = this.ForeColor;
            }
            Invalidate(true);
        }

        /// <summary>
        /// An attached window has no border of its own (MDIForm draws its frame); a detached one
        /// gets a sizable border and the top-most choice.
        /// </summary>
        private void ApplyFormStyle()
        {
            MDIForm form = FindForm() as MDIForm;
            if (form == null)
            {
                return;
            }
            form.FormBorderStyle = _attached ? FormBorderStyle.None : FormBorderStyle.Sizable;
            form.TopMost = !_attached && _isTopMost;
        }

        private Rectangle GetClientRectangle()
        {
            Form parent = Workspace.Parent;
            if (parent != null)
            {
                foreach (Control control in parent.Controls)
                {
                    if (control is MdiClient)
                    {
                        return control.DisplayRectangle;
                    }
                }
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// Slots run left to right from the bottom-left corner, then one row up, as MinimizeInfo
        /// numbers them.
        /// </summary>
        private void PlaceMinimized(MDIForm form, MinimizeInfo info, Rectangle client)
        {
            int slot = info.Point1;
            int columns = client.Width / MINWIDTH;
            int x = columns > 0 ? (slot % columns) * MINWIDTH : 0;
            int row = columns > 0 ? slot / columns : slot;
            Point location = new Point(x, client.Height - MINHEIGH * (row + 1));
            form.Size = new Size(MINWIDTH, MINHEIGH);
            form.Location = location;
            form.ParentRect = client;
            form.MinimizeLocation = location;
        }

        private void SetWindowState(int attachedState, FormWindowState windowState)
        {
            MDIForm form = FindForm() as MDIForm;
            if (form == null)
            {
                return;
            }
            if (_attached)
            {
                form.AttachedState = attachedState;
            }
            else
            {
                form.WindowState = windowState;
            }
            UpdateButtons();
        }

        private void Detach(MDIForm form)
        {
            if (_attachedWindowState != (int)TabMDI.TAB_STATE.NORMAL)
            {
                form.AttachedState = (int)TabMDI.TAB_STATE.NORMAL;
            }
            form.AttachedInfo._attachedLocation = form.Location;
            form.AttachedInfo._size = form.Size;
            Point screenLocation = form.Parent != null ? form.Parent.PointToScreen(form.Location) : form.Location;
            form.MdiParent = null;
            form.Attached = false;
            // A window detached for the first time takes its designed detached size, and the
            // screen position it had inside the main window.
            if (!form.DetachedInfo._size.IsEmpty)
            {
                form.Size = form.DetachedInfo._size;
            }
            else if (!form.DetachedSizeForShowDialog.IsEmpty)
            {
                form.Size = form.DetachedSizeForShowDialog;
            }
            if (form.DetachedInfo._detachedLocation != new Point(-9999, -9999))
            {
                form.Location = form.DetachedInfo._detachedLocation;
            }
            else
            {
                form.Location = screenLocation;
            }
            form.Show();
            form.Activate();
        }

        private void Attach(MDIForm form)
        {
            if (form.WindowState != FormWindowState.Normal)
            {
                form.WindowState = FormWindowState.Normal;
            }
            form.DetachedInfo._detachedLocation = form.Location;
            form.DetachedInfo._size = form.Size;
            form.Attached = true;
            form.MdiParent = Workspace.Parent;
            if (!form.AttachedInfo._size.IsEmpty)
            {
                form.Size = form.AttachedInfo._size;
            }
            form.Location = form.AttachedInfo._attachedLocation;
            form.AttachedState = (int)TabMDI.TAB_STATE.NORMAL;
            form.Show();
            form.Activate();
        }

        private Bitmap CaptureForm()
        {
            Form form = FindForm();
            Bitmap bitmap = new Bitmap(Math.Max(form.Width, 1), Math.Max(form.Height, 1));
            form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
            return bitmap;
        }
        #endregion

        #region Events
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ApplyFormStyle();
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            if (_menuStrip != null)
            {
                _menuStrip.Show(this.btnMenu, new Point(0, this.btnMenu.Height));
            }
        }

        private void btnCopySS_Click(object sender, EventArgs e)
        {
            if (FindForm() != null)
            {
                using (Bitmap bitmap = CaptureForm())
                {
                    Clipboard.SetImage(bitmap);
                }
            }
        }

        private void btnSaveSS_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form == null)
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG (*.png)|*.png";
                dialog.FileName = form.Text + ".png";
                if (dialog.ShowDialog(form) == DialogResult.OK)
                {
                    using (Bitmap bitmap = CaptureForm())
                    {
                        bitmap.Save(dialog.FileName, ImageFormat.Png);
                    }
                }
            }
        }

        private void btnTopMost_Click(object sender, EventArgs e)
        {
            IsTopMost = !_isTopMost;
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            MDIForm form = FindForm() as MDIForm;
            if (form == null)
            {
                return;
            }
            if (form.Attached)
            {
                Detach(form);
            }
            else
            {
                Attach(form);
            }
            if (AfterSeparate != null)
            {
                AfterSeparate();
            }
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            PerformMinimize();
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            if (IsMaximized())
            {
                PerformRestore();
            }
            else
            {
                PerformMaximize();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            PerformClose();
        }

        private void title_DoubleClick(object sender, EventArgs e)
        {
            btnMaximize_Click(sender, e);
        }

        /// <summary>
        /// An attached window has no caption of its own, so it is moved by dragging the title.
        /// </summary>
        private void title_MouseDown(object sender, MouseEventArgs e)
        {
            Form form = FindForm();
            if (form != null && e.Button == MouseButtons.Left)
            {
                form.Activate();
                _dragging = _attached && _attachedWindowState == (int)TabMDI.TAB_STATE.NORMAL;
                _dragStart = e.Location;
            }
        }

        private void title_MouseMove(object sender, MouseEventArgs e)
        {
            Form form = FindForm();
            if (_dragging && form != null)
            {
                form.Location = new Point(form.Left + e.X - _dragStart.X, form.Top + e.Y - _dragStart.Y);
            }
        }

        private void title_MouseUp(object sender, MouseEventArgs e)
        {
            _dragging = false;
        }
        #endregion
    }
}
