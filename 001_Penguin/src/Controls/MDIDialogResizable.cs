using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Interface;
using Penguin.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Title bar of the order windows (OrderForm). It shows the title and the buttons trigger,
    /// display style, settings, top-most, attach/detach, minimize and close. The settings button
    /// opens a menu with the order settings and the items that a window adds (alert, comment, bold
    /// font, summary without lock). An attached order window is owned by the main window and stays
    /// in front of it; a detached one is free and may be kept top-most.
    /// </summary>
    public class MDIDialogResizable : ControlBase
    {
        /// <summary>
        /// Raised when the user switches the trigger button.
        /// </summary>
        public event EventHandler BtnTriggerStateChange;

        private Label lblTitle;
        private FlowLayoutPanel pnlButtons;
        private Button btnTrigger;
        private Button btnDisplayStyle;
        private Button btnSetting;
        private Button btnTopMost;
        private Button btnAttach;
        private Button btnMinimize;
        private Button btnClose;

        private ContextMenuStrip displayStyleContextMenu;
        private ContextMenuStrip settingContextMenu;
        private ToolStripMenuItem orderSettingItem;
        private ToolStripMenuItem alertSettingItem;
        private ToolStripMenuItem commentSettingItem;
        private ToolStripMenuItem fontBoldItem;
        private ToolStripMenuItem summaryWithoutLockItem;

        private CultureInfo _culInfo;
        private bool _attached = true;
        private bool _actived;
        private bool _isTopMost;
        private bool _btnTriggerState;
        private int _orderSettingItemOpenIndex;
        private Font _titleFont;
        private Point _dragStart;
        private bool _dragging;

        public MDIDialogResizable()
            : base()
        {
            this.Height = 22;
            _culInfo = CultureInfo.CurrentUICulture;
            _titleFont = this.Font;

            this.btnTrigger = CreateButton("▼");
            this.btnDisplayStyle = CreateButton("+");
            this.btnSetting = CreateButton("≡");
            this.btnTopMost = CreateButton("T");
            this.btnAttach = CreateButton("A");
            this.btnMinimize = CreateButton("_");
            this.btnClose = CreateButton("×");

            this.pnlButtons = new FlowLayoutPanel();
            this.pnlButtons.Dock = DockStyle.Right;
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlButtons.WrapContents = false;
            this.pnlButtons.Margin = new Padding(0);
            this.pnlButtons.Padding = new Padding(0, 1, 0, 0);
            this.pnlButtons.BackColor = Color.Transparent;
            this.pnlButtons.Controls.AddRange(new Control[] {
                this.btnTrigger, this.btnDisplayStyle, this.btnSetting, this.btnTopMost, this.btnAttach,
                this.btnMinimize, this.btnClose });

            this.lblTitle = new Label();
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.BackColor = Color.Transparent;

            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlButtons);

            this.displayStyleContextMenu = new ContextMenuStrip();
            this.settingContextMenu = new ContextMenuStrip();
            this.orderSettingItem = new ToolStripMenuItem();
            this.orderSettingItem.Click += new EventHandler(orderSettingItem_Click);
            this.settingContextMenu.Items.Add(this.orderSettingItem);

            this.btnTrigger.Visible = false;
            this.btnDisplayStyle.Visible = false;
            this.btnSetting.Visible = false;

            this.btnTrigger.Click += new EventHandler(btnTrigger_Click);
            this.btnDisplayStyle.Click += new EventHandler(btnDisplayStyle_Click);
            this.btnSetting.Click += new EventHandler(btnSetting_Click);
            this.btnTopMost.Click += new EventHandler(btnTopMost_Click);
            this.btnAttach.Click += new EventHandler(btnAttach_Click);
            this.btnMinimize.Click += new EventHandler(btnMinimize_Click);
            this.btnClose.Click += new EventHandler(btnClose_Click);
            this.lblTitle.MouseDown += new MouseEventHandler(title_MouseDown);
            this.lblTitle.MouseMove += new MouseEventHandler(title_MouseMove);
            this.lblTitle.MouseUp += new MouseEventHandler(title_MouseUp);

            ApplyLanguage(_culInfo);
            UpdateButtons();
            ApplyTheme(0);
        }

        private Button CreateButton(string text)
        {
            Button button = new Button();
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Size = new Size(18, 18);
            button.Margin = new Padding(1, 0, 1, 0);
            button.Padding = new Padding(0);
            button.Text = text;
            button.TabStop = false;
            button.UseVisualStyleBackColor = false;
            button.BackColor = Color.Transparent;
            return button;
        }

        #region Properties
        public string LabelTitle
        {
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }

        public bool Attached
        {
            get { return _attached; }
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

        public bool IsSettingButtonVisibile
        {
            get { return this.btnSetting.Visible; }
            set { this.btnSetting.Visible = value; }
        }

        public bool IsDisplayStyleButtonVisibile
        {
            get { return this.btnDisplayStyle.Visible; }
            set { this.btnDisplayStyle.Visible = value; }
        }

        public bool IsShowTriggerButton
        {
            get { return this.btnTrigger.Visible; }
            set { this.btnTrigger.Visible = value; }
        }

        public bool EnableTriggerButton
        {
            get { return this.btnTrigger.Enabled; }
            set { this.btnTrigger.Enabled = value; }
        }

        /// <summary>
        /// Whether the trigger button is switched on. Setting it does not raise
        /// BtnTriggerStateChange; only a click does.
        /// </summary>
        public bool BtnTriggerState
        {
            get { return _btnTriggerState; }
            set
            {
                _btnTriggerState = value;
                this.btnTrigger.FlatAppearance.BorderSize = value ? 1 : 0;
            }
        }

        /// <summary>
        /// Item of the order settings screen that the settings menu opens.
        /// </summary>
        public int OrderSettingItemOpenIndex
        {
            get { return _orderSettingItemOpenIndex; }
            set { _orderSettingItemOpenIndex = value; }
        }

        /// <summary>
        /// Menu of the display style button; the windows add their own items.
        /// </summary>
        public ContextMenuStrip DisplayStyleContextMenu
        {
            get { return this.displayStyleContextMenu; }
        }
        #endregion

        #region Public
        public override void ApplyLanguage(CultureInfo info)
        {
            _culInfo = info;
            this.orderSettingItem.Text = GetText("MDIDialog_OrderSetting");
            if (this.alertSettingItem != null)
            {
                this.alertSettingItem.Text = GetText("MDIDialog_AlertSetting");
            }
            if (this.commentSettingItem != null)
            {
                this.commentSettingItem.Text = GetText("MDIDialog_CommentSetting");
            }
            if (this.fontBoldItem != null)
            {
                this.fontBoldItem.Text = GetText("MDIDialog_FontBold");
            }
            if (this.summaryWithoutLockItem != null)
            {
                this.summaryWithoutLockItem.Text = GetText("MDIDialog_SummaryWithoutLock");
            }
        }

        public override void ApplyTheme(int theme)
        {
            ApplyColors();
        }

        public void UpdateTopMost(bool isTopMost)
        {
            _isTopMost = isTopMost;
            UpdateButtons();
            ApplyFormStyle();
        }

        public void UpdateAttached(bool attached)
        {
            _attached = attached;
            UpdateButtons();
            ApplyFormStyle();
        }

        /// <summary>
        /// Raises the attach button's Click, as a user click would.
        /// </summary>
        public void PerformAttachDetach()
        {
            InvokeOnClick(this.btnAttach, EventArgs.Empty);
        }

        /// <summary>
        /// Takes the focus into the title bar, so no input box of the window holds it.
        /// </summary>
        public void SetFocusControl()
        {
            this.lblTitle.Focus();
        }

        /// <summary>
        /// The title follows the window's font scale.
        /// </summary>
        public void UpdateFontSize(float ratio, bool isFontBold)
        {
            if (ratio <= 0)
            {
                return;
            }
            this.lblTitle.Font = new Font(_titleFont.FontFamily, _titleFont.Size * ratio, isFontBold ? FontStyle.Bold : FontStyle.Regular);
        }

        public void SetFontBold(bool isFontBold)
        {
            if (this.fontBoldItem != null)
            {
                this.fontBoldItem.Checked = isFontBold;
            }
        }

        /// <summary>
        /// 0 totals every position; 1 totals without the locked ones.
        /// </summary>
        public void SetSummaryType(int summaryType)
        {
            if (this.summaryWithoutLockItem != null)
            {
                this.summaryWithoutLockItem.Checked = summaryType != 0;
            }
        }

        /// <summary>
        /// Adds the alert setting item; the window handles its Click (getAlertSettingToolstrip).
        /// </summary>
        public void attachAlertSetting()
        {
            if (this.alertSettingItem == null)
            {
                this.alertSettingItem = new ToolStripMenuItem(GetText("MDIDialog_AlertSetting"));
                this.settingContextMenu.Items.Add(this.alertSettingItem);
            }
        }

        public ToolStripMenuItem getAlertSettingToolstrip()
        {
            return this.alertSettingItem;
        }

        /// <summary>
        /// Adds the item that opens the comment settings.
        /// </summary>
        public void attachCommentSetting()
        {
            if (this.commentSettingItem == null)
            {
                this.commentSettingItem = new ToolStripMenuItem(GetText("MDIDialog_CommentSetting"));
                this.commentSettingItem.Click += new EventHandler(commentSettingItem_Click);
                this.settingContextMenu.Items.Add(this.commentSettingItem);
            }
        }

        /// <summary>
        /// Adds the bold-font switch of a quick-order window (IQuickOrder.UpdateFontBold).
        /// </summary>
        public void addFontSizeToolStripItems()
        {
            if (this.fontBoldItem == null)
            {
                this.fontBoldItem = new ToolStripMenuItem(GetText("MDIDialog_FontBold"));
                this.fontBoldItem.CheckOnClick = true;
                this.fontBoldItem.Click += new EventHandler(fontBoldItem_Click);
                this.settingContextMenu.Items.Add(this.fontBoldItem);
            }
        }

        /// <summary>
        /// Adds the summary-without-lock switch of a quick-order window
        /// (IQuickOrder.ChangeSummaryType).
        /// </summary>
        public void addSummaryWithoutLockSetting()
        {
            if (this.summaryWithoutLockItem == null)
            {
                this.summaryWithoutLockItem = new ToolStripMenuItem(GetText("MDIDialog_SummaryWithoutLock"));
                this.summaryWithoutLockItem.CheckOnClick = true;
                this.summaryWithoutLockItem.Click += new EventHandler(summaryWithoutLockItem_Click);
                this.settingContextMenu.Items.Add(this.summaryWithoutLockItem);
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Menu texts of the title bar; a text that the resources do not hold stays its key.
        /// </summary>
        private string GetText(string key)
        {
            string text = Penguin.Languages.OrderSetting.ResourceManager.GetString(key, _culInfo);
            return text ?? key;
        }

        private void UpdateButtons()
        {
            // Top-most only applies to a detached window.
            this.btnTopMost.Visible = !_attached;
            this.btnTopMost.FlatAppearance.BorderSize = _isTopMost ? 1 : 0;
            this.btnAttach.Text = _attached ? "A" : "D";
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
        /// An attached order window is owned by the main window; a detached one is free and
        /// top-most when chosen.
        /// </summary>
        private void ApplyFormStyle()
        {
            Form form = FindForm();
            if (form == null || form == Workspace.Parent)
            {
                return;
            }
            form.TopMost = !_attached && _isTopMost;
            if (form.Visible)
            {
                form.Owner = _attached ? Workspace.Parent : null;
            }
        }
        #endregion

        #region Events
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ApplyFormStyle();
        }

        private void btnTrigger_Click(object sender, EventArgs e)
        {
            BtnTriggerState = !_btnTriggerState;
            if (BtnTriggerStateChange != null)
            {
                BtnTriggerStateChange(this, EventArgs.Empty);
            }
        }

        private void btnDisplayStyle_Click(object sender, EventArgs e)
        {
            this.displayStyleContextMenu.Show(this.btnDisplayStyle, new Point(0, this.btnDisplayStyle.Height));
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            this.settingContextMenu.Show(this.btnSetting, new Point(0, this.btnSetting.Height));
        }

        private void orderSettingItem_Click(object sender, EventArgs e)
        {
            Penguin.Forms.HRSFX002000 main = Workspace.Parent as Penguin.Forms.HRSFX002000;
            if (main != null)
            {
                main.OpenOrderSettingForm(FindForm() as MasterForm, _orderSettingItemOpenIndex);
            }
        }

        private void commentSettingItem_Click(object sender, EventArgs e)
        {
            Form owner = FindForm();
            HRSFX032004 commentSetting = new HRSFX032004();
            commentSetting.StartPosition = FormStartPosition.CenterParent;
            commentSetting.ShowDialog(owner);
            commentSetting.Dispose();
        }

        private void fontBoldItem_Click(object sender, EventArgs e)
        {
            IQuickOrder quickOrder = FindForm() as IQuickOrder;
            if (quickOrder != null)
            {
                quickOrder.UpdateFontBold(this.fontBoldItem.Checked);
            }
        }

        private void summaryWithoutLockItem_Click(object sender, EventArgs e)
        {
            IQuickOrder quickOrder = FindForm() as IQuickOrder;
            if (quickOrder != null)
            {
                quickOrder.ChangeSummaryType(this.summaryWithoutLockItem.Checked ? 1 : 0);
            }
        }

        private void btnTopMost_Click(object sender, EventArgs e)
        {
            UpdateTopMost(!_isTopMost);
        }

        /// <summary>
        /// Switches the window between attached and detached through OrderForm.Attached, which
        /// records the detached size and location.
        /// </summary>
        private void btnAttach_Click(object sender, EventArgs e)
        {
            OrderForm form = FindForm() as OrderForm;
            if (form == null)
            {
                return;
            }
            form.Attached = !form.Attached;
            UpdateAttached(form.Attached);
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form != null)
            {
                form.WindowState = FormWindowState.Minimized;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form != null)
            {
                form.Close();
            }
        }

        private void title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && FindForm() != null)
            {
                FindForm().Activate();
                _dragging = true;
                _dragStart = e.Location;
            }
        }

        private void title_MouseMove(object sender, MouseEventArgs e)
        {
            Form form = FindForm();
            if (_dragging && form != null && form.WindowState == FormWindowState.Normal)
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
